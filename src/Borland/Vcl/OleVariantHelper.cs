using Borland.Delphi;
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
namespace Borland.Vcl
{
	/// <summary>
	/// Class helper that gives OleVariant values indexing, arithmetic, logical, shift, comparison
	/// and conversion operators. Each operator converts its operands to Variant, lets VariantHelper
	/// do the work, and converts the result back to OleVariant, so OleVariant results follow the
	/// same rules as Variant ones.
	/// </summary>
	[ComVisible(false)]
	[TClassHelper(typeof(Borland.Vcl.OleVariant))]
	[CLSCompliant(false)]
	[DefaultMember("Items")]
	[TUnitName("Borland.Vcl.Variants")]
	public class OleVariantHelper : TClassHelperBase
	{
		/// <summary>
		/// Reads one element using one index per dimension. VariantHelper performs the lookup,
		/// including any index checks, and the element is returned as an OleVariant.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object get_Items([OleVariant] object @Self, [In] params int[] @AIndices)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.get_Items(Self, AIndices));
			return result;
		}
		
		/// <summary>
		/// AIndices is not params here because AValue must come last. The value is converted to
		/// Variant before it is stored through VariantHelper.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static void set_Items([OleVariant] object @Self, [In] int[] @AIndices, [In, OleVariant] object @AValue)
		{
			VariantHelper.set_Items(Self, AIndices, ToVariant(AValue));
		}
		
		/// <summary>
		/// Unlike the other unary operators, the operand is explicitly converted to Variant first
		/// and held in a local. The local is both the argument and the target of
		/// VariantHelper.op_Increment before the result is converted back.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Increment([In, OleVariant] object @AValue)
		{
			object result = default(object);
			object LTemp0 = default(object);
			LTemp0 = ToVariant(AValue);
			LTemp0 = VariantHelper.op_Increment(LTemp0);
			result = FromVariant(LTemp0);
			return result;
		}
		
		/// <summary>
		/// Follows the same sequence as op_Increment: convert to Variant, apply VariantHelper, then
		/// convert back to OleVariant.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Decrement([In, OleVariant] object @AValue)
		{
			object result = default(object);
			object LTemp0 = default(object);
			LTemp0 = ToVariant(AValue);
			LTemp0 = VariantHelper.op_Decrement(LTemp0);
			result = FromVariant(LTemp0);
			return result;
		}
		
		/// <summary>
		/// Unary operators pass the operand straight to VariantHelper, since the
		/// OleVariant-to-Variant step does not change the value. Only the result is converted back.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Trunc([In, OleVariant] object @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Trunc(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Round([In, OleVariant] object @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Round(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_UnaryNegation([In, OleVariant] object @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_UnaryNegation(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_UnaryPlus([In, OleVariant] object @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_UnaryPlus(AValue));
			return result;
		}
		
		/// <summary>
		/// Binary arithmetic, logical and shift operators all share one shape: both operands go to
		/// VariantHelper unchanged and the result is wrapped as OleVariant. Type promotion,
		/// overflow and division by zero are handled by VariantHelper.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Addition([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Addition(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Subtraction([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Subtraction(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Multiply([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Multiply(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Division([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Division(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_IntDivide([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_IntDivide(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Modulus([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Modulus(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_LogicalNot([In, OleVariant] object @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_LogicalNot(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_LogicalAnd([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_LogicalAnd(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_LogicalOr([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_LogicalOr(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_ExclusiveOr([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_ExclusiveOr(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_LeftShift([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_LeftShift(ALeft, ARight));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_RightShift([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_RightShift(ALeft, ARight));
			return result;
		}
		
		/// <summary>
		/// Comparisons return a plain bool straight from VariantHelper, so no conversion back to
		/// OleVariant is needed.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool op_Equality([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			bool result = default(bool);
			result = VariantHelper.op_Equality(ALeft, ARight);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool op_Inequality([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			bool result = default(bool);
			result = VariantHelper.op_Inequality(ALeft, ARight);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool op_LessThan([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			bool result = default(bool);
			result = VariantHelper.op_LessThan(ALeft, ARight);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool op_LessThanOrEqual([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			bool result = default(bool);
			result = VariantHelper.op_LessThanOrEqual(ALeft, ARight);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool op_GreaterThan([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			bool result = default(bool);
			result = VariantHelper.op_GreaterThan(ALeft, ARight);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool op_GreaterThanOrEqual([In, OleVariant] object @ALeft, [In, OleVariant] object @ARight)
		{
			bool result = default(bool);
			result = VariantHelper.op_GreaterThanOrEqual(ALeft, ARight);
			return result;
		}
		
		/// <summary>
		/// DBNull is cast to object and returned by an identity conversion, so the OleVariant holds
		/// the DBNull instance itself. VariantHelper is not used on this path.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] System.DBNull @AValue)
		{
			object result = default(object);
			result = FromVariant(AValue);
			return result;
		}
		
		/// <summary>
		/// Numeric, string, bool, char and byte-array inputs go through VariantHelper.op_Implicit
		/// so they get its Variant representation. They are then relabelled as OleVariant.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] short @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] int @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] float @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] double @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		/// <summary>
		/// DateTime is boxed and returned unchanged rather than converted by VariantHelper, so the
		/// OleVariant holds a boxed System.DateTime.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] System.DateTime @AValue)
		{
			object result = default(object);
			result = FromVariant(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] string @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] bool @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		/// <summary>
		/// decimal is boxed and returned unchanged in the same way as DateTime.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] decimal @AValue)
		{
			object result = default(object);
			result = FromVariant(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] sbyte @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] byte @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] ushort @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] uint @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] long @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] ulong @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] char @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		/// <summary>
		/// TDateTime is boxed as is, so it stays a TDateTime value and is not turned into
		/// System.DateTime or double.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] Borland.Delphi.TDateTime @AValue)
		{
			object result = default(object);
			result = FromVariant(AValue);
			return result;
		}
		
		/// <summary>
		/// Currency is boxed as is and keeps its own type inside the OleVariant.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] Borland.Delphi.Currency @AValue)
		{
			object result = default(object);
			result = FromVariant(AValue);
			return result;
		}
		
		/// <summary>
		/// The Extended form of the double conversion (named apart, since only the attribute tells
		/// it from the plain double one). It goes through VariantHelper's double conversion.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object FromExtended([In, Extended] double @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] byte[] @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object op_Implicit([In] Borland.Delphi.AnsiString @AValue)
		{
			object result = default(object);
			result = FromVariant(VariantHelper.op_Implicit(AValue));
			return result;
		}
		
		/// <summary>
		/// Every conversion out of OleVariant hands the value to VariantHelper unchanged. What
		/// happens on an incompatible type or an out-of-range value, such as 300 into a byte, is
		/// decided there.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static System.DBNull ToDBNull([In, OleVariant] object @AValue)
		{
			System.DBNull result = default(System.DBNull);
			result = VariantHelper.ToDBNull(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static short ToInt16([In, OleVariant] object @AValue)
		{
			short result = default(short);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static int ToInt32([In, OleVariant] object @AValue)
		{
			int result = default(int);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static float ToSingle([In, OleVariant] object @AValue)
		{
			float result = default(float);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static double ToDouble([In, OleVariant] object @AValue)
		{
			double result = default(double);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static System.DateTime ToDateTime([In, OleVariant] object @AValue)
		{
			System.DateTime result = default(System.DateTime);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static string ToString([In, OleVariant] object @AValue)
		{
			string result = default(string);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ToBoolean([In, OleVariant] object @AValue)
		{
			bool result = default(bool);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static decimal ToDecimal([In, OleVariant] object @AValue)
		{
			decimal result = default(decimal);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static sbyte ToSByte([In, OleVariant] object @AValue)
		{
			sbyte result = default(sbyte);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static byte ToByte([In, OleVariant] object @AValue)
		{
			byte result = default(byte);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static ushort ToUInt16([In, OleVariant] object @AValue)
		{
			ushort result = default(ushort);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static uint ToUInt32([In, OleVariant] object @AValue)
		{
			uint result = default(uint);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static long ToInt64([In, OleVariant] object @AValue)
		{
			long result = default(long);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static ulong ToUInt64([In, OleVariant] object @AValue)
		{
			ulong result = default(ulong);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static char ToChar([In, OleVariant] object @AValue)
		{
			char result = default(char);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.TDateTime ToTDateTime([In, OleVariant] object @AValue)
		{
			Borland.Delphi.TDateTime result = default(Borland.Delphi.TDateTime);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.Currency ToCurrency([In, OleVariant] object @AValue)
		{
			Borland.Delphi.Currency result = default(Borland.Delphi.Currency);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		/// <summary>
		/// Extended result counterpart of the double conversion. As on the way in, only the return
		/// attribute distinguishes it.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: Extended]
		public static double ToExtended([In, OleVariant] object @AValue)
		{
			double result = default(double);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		/// <summary>
		/// Byte-array extraction is delegated to VariantHelper unchanged.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static byte[] ToBytes([In, OleVariant] object @AValue)
		{
			byte[] result = default(byte[]);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.AnsiString ToAnsiString([In, OleVariant] object @AValue)
		{
			Borland.Delphi.AnsiString result = default(Borland.Delphi.AnsiString);
			result = VariantHelper.op_Implicit(AValue);
			return result;
		}
		
		/// <summary>
		/// Converting OleVariant to Variant returns the same reference with no copy or type change,
		/// so every round trip through Variant in this class leaves the runtime value as it was.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		public static object ToVariant([In, OleVariant] object @AValue)
		{
			object result = default(object);
			result = AValue;
			return result;
		}
		
		/// <summary>
		/// Converting Variant to OleVariant also returns the reference unchanged. Any rule about
		/// which kinds of value an OleVariant may hold is not applied here.
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public static object FromVariant([In, Variant] object @AValue)
		{
			object result = default(object);
			result = AValue;
			return result;
		}
		
		/// <summary>
		/// Conversion out of OleVariant into a typed slot: the result converts implicitly to the
		/// slot's type through VariantHelper (see VariantCast).
		/// </summary>
		[TMethod(32u), MethodImpl(MethodImplOptions.NoInlining)]
		public static VariantCast op_Implicit([In, OleVariant] object @AValue)
		{
			return new VariantCast(AValue);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public OleVariantHelper()
         : base()
		{
		}
		
		/// <summary>
		/// Instance form of set_Items that writes into FInstance.
		/// </summary>
		[TMethod(129u), MethodImpl(MethodImplOptions.NoInlining)]
		public void SetIndexedValue([In] int[] @AIndices, [In, OleVariant] object @AValue)
		{
			set_Items(FInstance, AIndices, AValue);
		}
		
		/// <summary>
		/// Instance form of get_Items that reads from FInstance with the given indices.
		/// </summary>
		[TMethod(129u), MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		public object GetIndexedValue([In] params int[] @AIndices)
		{
			object result = default(object);
			result = get_Items(FInstance, AIndices);
			return result;
		}
		
	} /* class OleVariantHelper */
} /* namespace Borland.Vcl */
