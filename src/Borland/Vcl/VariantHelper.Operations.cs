using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.ExceptionServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// The working parts of VariantHelper that its operators, conversions and comparisons rest
	/// on: the behaviour switches, the custom type table, the classification of operands into
	/// simple types, the widening chains of each operation (Int32, Int64, Decimal, Double; UInt32,
	/// UInt64, Decimal), the lookup of operator methods on object values, and the conversions
	/// into and out of Variant.
	/// </summary>
	public partial class VariantHelper
	{
		/// <summary>When set, an operation with a Null operand raises instead of giving Null.</summary>
		public static bool NullStrictOperations;
		/// <summary>How = and &lt;&gt; treat Null operands.</summary>
		public static TNullCompareRule NullEqualityRule;
		/// <summary>How &lt;, &lt;=, &gt; and &gt;= treat Null operands.</summary>
		public static TNullCompareRule NullMagnitudeRule;
		/// <summary>The text VarToStr gives for Null.</summary>
		public static string NullAsStringValue;
		/// <summary>When set, converting Null to a simple type raises instead of giving zero.</summary>
		public static bool NullStrictConvert;
		public static TBooleanToStringRule BooleanToStringRule;
		/// <summary>The ordinal value True converts to (-1 by default, 1 also used).</summary>
		public static int BooleanTrueAsOrdinalValue;
		/// <summary>Registered custom variant types; slot I has the type code I + 256.</summary>
		internal static Type[] CustomTypes;
		/// <summary>Highest used slot of CustomTypes, -1 when none is registered.</summary>
		internal static int CachedOrdinal;
		internal static TMultiReadExclusiveWriteSynchronizer CustomTypesLock;

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int BooleanAsInteger(bool AValue)
		{
			return AValue ? BooleanTrueAsOrdinalValue : 0;
		}

		/// <summary>
		/// The simple type of one value; its var type code goes to AVarType. Arrays cannot take
		/// part in operations; registered custom types count as objects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TSimpleType FindSimpleType([In][Variant] object AValue, out int AVarType)
		{
			AVarType = VarType(AValue);
			if (AVarType >= Variants.varFirst && AVarType <= Variants.varLast)
				return Variants.SimpleTypeByVarType[AVarType];
			if ((AVarType & Variants.varArray) != 0)
				return TSimpleType.stErr;
			return TSimpleType.stObj;
		}

		/// <summary>The simple type an operation on the two values is carried out in.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TSimpleType FindSimpleType([In][Variant] object ALeft, [In][Variant] object ARight, out int ALeftType, out int ARightType)
		{
			TSimpleType LLeft = FindSimpleType(ALeft, out ALeftType);
			TSimpleType LRight = FindSimpleType(ARight, out ARightType);
			return Variants.CoercionTable[(int)LLeft, (int)LRight];
		}

		/// <summary>
		/// Decides whether a failure met in a conversion or operation is turned into the variant
		/// error of the caller. An error that already is a variant error is passed on as it is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HandleExceptionTranslation(Exception E, int AType)
		{
			if (E is EVariantError)
				ExceptionDispatchInfo.Capture(E).Throw();
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool HandleExceptionTranslation(Exception E, int ALeftType, int ARightType)
		{
			return HandleExceptionTranslation(E, ALeftType);
		}

		internal static Type SafeGetType(object AValue)
		{
			return AValue != null ? AValue.GetType() : typeof(object);
		}

		/// <summary>Last resort of CopyAsSystemType: the framework's own conversion.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static object ConvertToType([In][Variant] object AValue, Type ASystemType)
		{
			if (AValue == null || ASystemType == null || ASystemType.IsInstanceOfType(AValue))
				return AValue;
			return Convert.ChangeType(AValue, ASystemType);
		}

		/// <summary>A value (a string, an object) as the number it stands for.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static double AsNumber([In][Variant] object AValue)
		{
			return ToDouble(AValue);
		}

		// ---- Operator methods of object values ----------------------------------------------------

		/// <summary>
		/// Looks on the types of both operands for a public static method of one of the names
		/// taking the two operands, and calls it. A failure in that method is reported as an
		/// invoke error.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FindBinaryMethodInvoke([In][Variant] object ALeft, [In][Variant] object ARight, string[] AMethodNames, out object AResult)
		{
			AResult = Unassigned();
			Type[] LArgTypes = new Type[] { SafeGetType(ALeft), SafeGetType(ARight) };
			foreach (Type LType in LArgTypes)
			{
				foreach (string LName in AMethodNames)
				{
					MethodInfo LMethod = LType.GetMethod(LName, BindingFlags.Public | BindingFlags.Static, null, LArgTypes, null);
					if (LMethod != null)
					{
						try
						{
							AResult = LMethod.Invoke(null, new object[] { ALeft, ARight });
						}
						catch (TargetInvocationException E)
						{
							Borland.Delphi.Units.System.ExceptionObject = E;
							UnhandledInvokeException(E.InnerException ?? E, LName, ALeft, ARight);
							Borland.Delphi.Units.System.ExceptionObject = null;
						}
						return true;
					}
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FindBinaryMethodInvoke([In][Variant] object ALeft, [In][Variant] object ARight, string[] AMethodNames, out bool AResult)
		{
			object LResult;
			bool Result = FindBinaryMethodInvoke(ALeft, ARight, AMethodNames, out LResult);
			AResult = Result && ToBoolean(LResult);
			return Result;
		}

		/// <summary>Calls a public static method of one of the names on the value's own class.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FindClassInvoke([In][Variant] object AValue, string[] AMethodNames, object[] AArgs, out object AResult)
		{
			AResult = Unassigned();
			Type LType = SafeGetType(AValue);
			Type[] LArgTypes = Array.ConvertAll(AArgs, SafeGetType);
			foreach (string LName in AMethodNames)
			{
				MethodInfo LMethod = LType.GetMethod(LName, BindingFlags.Public | BindingFlags.Static, null, LArgTypes, null);
				if (LMethod != null)
				{
					try
					{
						AResult = LMethod.Invoke(null, AArgs);
					}
					catch (TargetInvocationException E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E;
						UnhandledInvokeException(E.InnerException ?? E, LName, AValue);
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>Calls a public instance method of one of the names on the value, giving a Boolean.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FindObjectInvoke([In][Variant] object AValue, string[] AMethodNames, object[] AArgs, out bool AResult)
		{
			AResult = false;
			if (AValue == null)
				return false;
			Type[] LArgTypes = Array.ConvertAll(AArgs, SafeGetType);
			foreach (string LName in AMethodNames)
			{
				MethodInfo LMethod = AValue.GetType().GetMethod(LName, BindingFlags.Public | BindingFlags.Instance, null, LArgTypes, null);
				if (LMethod != null)
				{
					try
					{
						AResult = ToBoolean(LMethod.Invoke(AValue, AArgs));
					}
					catch (TargetInvocationException E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E;
						UnhandledInvokeException(E.InnerException ?? E, LName, AValue);
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Two values of one comparable class are ordered by their own comparison.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool FindUnifiedCompare([In][Variant] object ALeft, [In][Variant] object ARight, out TVariantRelationship ARelationship)
		{
			ARelationship = TVariantRelationship.vrNotEqual;
			IComparable LLeft = ALeft as IComparable;
			if (LLeft == null || ARight == null || ALeft.GetType() != ARight.GetType())
				return false;
			int LCompare = LLeft.CompareTo(ARight);
			if (LCompare < 0)
				ARelationship = TVariantRelationship.vrLessThan;
			else if (LCompare > 0)
				ARelationship = TVariantRelationship.vrGreaterThan;
			else
				ARelationship = TVariantRelationship.vrEqual;
			return true;
		}

		// ---- Comparison operators ------------------------------------------------------------------

		/// <summary>
		/// The outcome of an ordering test with a Null operand: under ncrLoose Null sorts before
		/// every other value and equals Null; under ncrStrict every such test is false.
		/// </summary>
		private static bool NullOrdering(string AOperation, int ALeftType, int ARightType, bool ALeftNullFirst, bool AOrEqual)
		{
			bool Result = false;
			if (NullMagnitudeRule == TNullCompareRule.ncrError)
				VarInvalidNullOpError(AOperation);
			else if (NullMagnitudeRule == TNullCompareRule.ncrLoose)
			{
				bool LLeftNull = ALeftType == Variants.varNull;
				bool LRightNull = ARightType == Variants.varNull;
				if (LLeftNull && LRightNull)
					Result = AOrEqual;
				else
					Result = ALeftNullFirst ? LLeftNull : LRightNull;
			}
			return Result;
		}

		private delegate bool TOrderTest(object ALeft, object ARight);

		/// <summary>
		/// Shared body of the four ordering operators; ATests holds the chains for Int32, UInt32,
		/// Int64, UInt64, Decimal and Double, and ADateTest compares two dates.
		/// </summary>
		private static bool Order(object ALeft, object ARight, string AOperation, bool ALess, bool AOrEqual, TOrderTest[] ATests, Func<DateTime, DateTime, bool> ADateTest)
		{
			bool Result = false;
			int LLeftType;
			int LRightType;
			switch (FindSimpleType(ALeft, ARight, out LLeftType, out LRightType))
			{
				case TSimpleType.stErr:
					VarInvalidOpError(AOperation, LLeftType, LRightType);
					break;
				case TSimpleType.stEmp:
					// Only two empty values get here; they are equal.
					Result = AOrEqual;
					break;
				case TSimpleType.stNul:
					Result = NullOrdering(AOperation, LLeftType, LRightType, ALess, AOrEqual);
					break;
				case TSimpleType.stBoo:
				case TSimpleType.stI32:
					Result = ATests[0](ALeft, ARight);
					break;
				case TSimpleType.stU32:
					Result = ATests[1](ALeft, ARight);
					break;
				case TSimpleType.stI64:
					Result = ATests[2](ALeft, ARight);
					break;
				case TSimpleType.stU64:
					Result = ATests[3](ALeft, ARight);
					break;
				case TSimpleType.stDec:
					Result = ATests[4](ALeft, ARight);
					break;
				case TSimpleType.stDtm:
					try
					{
						Result = ADateTest(ToDateTime(ALeft), ToDateTime(ARight));
					}
					catch (Exception E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E;
						Result = ATests[5](ALeft, ARight);
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					break;
				case TSimpleType.stDbl:
				case TSimpleType.stStr:
					Result = ATests[5](ALeft, ARight);
					break;
				case TSimpleType.stObj:
					TVariantRelationship LRelationship;
					if (FindUnifiedCompare(ALeft, ARight, out LRelationship))
						Result = (LRelationship == TVariantRelationship.vrEqual && AOrEqual)
							|| (LRelationship == (ALess ? TVariantRelationship.vrLessThan : TVariantRelationship.vrGreaterThan));
					else if (!FindBinaryMethodInvoke(ALeft, ARight, new string[] { AOperation }, out Result))
						Result = ATests[5](ALeft, ARight);
					break;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool op_LessThan([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			return Order(ALeft, ARight, "op_LessThan", true, false,
				new TOrderTest[] { LessThanInt32, LessThanUInt32, LessThanInt64, LessThanUInt64, LessThanDecimal, LessThanDouble },
				delegate(DateTime L, DateTime R) { return L < R; });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool op_LessThanOrEqual([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			return Order(ALeft, ARight, "op_LessThanOrEqual", true, true,
				new TOrderTest[] { LessOrEqualInt32, LessOrEqualUInt32, LessOrEqualInt64, LessOrEqualUInt64, LessOrEqualDecimal, LessOrEqualDouble },
				delegate(DateTime L, DateTime R) { return L <= R; });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool op_GreaterThan([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			return Order(ALeft, ARight, "op_GreaterThan", false, false,
				new TOrderTest[] { GreaterThanInt32, GreaterThanUInt32, GreaterThanInt64, GreaterThanUInt64, GreaterThanDecimal, GreaterThanDouble },
				delegate(DateTime L, DateTime R) { return L > R; });
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool op_GreaterThanOrEqual([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			return Order(ALeft, ARight, "op_GreaterThanOrEqual", false, true,
				new TOrderTest[] { GreaterOrEqualInt32, GreaterOrEqualUInt32, GreaterOrEqualInt64, GreaterOrEqualUInt64, GreaterOrEqualDecimal, GreaterOrEqualDouble },
				delegate(DateTime L, DateTime R) { return L >= R; });
		}

		/// <summary>
		/// The converse of op_Equality: the same classification and the same Null rule, with the
		/// not-equal chains.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
		public static bool op_Inequality([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result = false;
			int LLeftType;
			int LRightType;
			switch (FindSimpleType(ALeft, ARight, out LLeftType, out LRightType))
			{
				case TSimpleType.stErr:
					VarInvalidOpError("op_Inequality", LLeftType, LRightType);
					break;
				case TSimpleType.stEmp:
					Result = !((LLeftType == 0) && (LRightType == 0));
					break;
				case TSimpleType.stNul:
					Result = true;
					if (NullEqualityRule == TNullCompareRule.ncrError)
						VarInvalidNullOpError("op_Inequality");
					else if (NullEqualityRule == TNullCompareRule.ncrLoose)
						Result = !((LLeftType == 1) && (LRightType == 1));
					break;
				case TSimpleType.stBoo:
					try
					{
						Result = ToBoolean(ALeft) != ToBoolean(ARight);
					}
					catch (Exception E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E;
						Result = NotEqualInt32(ALeft, ARight);
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					break;
				case TSimpleType.stI32:
					Result = NotEqualInt32(ALeft, ARight);
					break;
				case TSimpleType.stU32:
					Result = NotEqualUInt32(ALeft, ARight);
					break;
				case TSimpleType.stI64:
					Result = NotEqualInt64(ALeft, ARight);
					break;
				case TSimpleType.stU64:
					Result = NotEqualUInt64(ALeft, ARight);
					break;
				case TSimpleType.stDec:
					Result = NotEqualDecimal(ALeft, ARight);
					break;
				case TSimpleType.stDtm:
					try
					{
						Result = ToDateTime(ALeft) != ToDateTime(ARight);
					}
					catch (Exception E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E;
						Result = NotEqualDouble(ALeft, ARight);
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					break;
				case TSimpleType.stDbl:
				case TSimpleType.stStr:
					Result = NotEqualDouble(ALeft, ARight);
					break;
				case TSimpleType.stObj:
					Result = !op_Equality(ALeft, ARight);
					break;
			}
			return Result;
		}

		// ---- Last stages of the chains --------------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AddString([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			return ToString(ALeft) + ToString(ARight);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EqualsString([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = Borland.Delphi.Units.System.CompareStrings(ToString(ALeft), ToString(ARight)) == 0;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				UnhandledOperationException(E, "op_Equality", ALeft, ARight);
				Result = false;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool NotEqualString([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = Borland.Delphi.Units.System.CompareStrings(ToString(ALeft), ToString(ARight)) != 0;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				UnhandledOperationException(E, "op_Inequality", ALeft, ARight);
				Result = false;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		/// <summary>The complement keeps the width of a ShortInt or SmallInt operand.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object NotInt32([In][Variant] object AValue, int AVarType)
		{
			if (AVarType == Variants.varShortInt)
				return (sbyte)~ToSByte(AValue);
			if (AVarType == Variants.varSmallInt)
				return (short)~ToInt16(AValue);
			return ~ToInt32(AValue);
		}

		/// <summary>The complement keeps the width of a Byte or Word operand.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object NotUInt32([In][Variant] object AValue, int AVarType)
		{
			if (AVarType == Variants.varByte)
				return (byte)~ToByte(AValue);
			if (AVarType == Variants.varWord)
				return (ushort)~ToUInt16(AValue);
			return ~ToUInt32(AValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object NotInt64([In][Variant] object AValue)
		{
			return ~ToInt64(AValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object NotUInt64([In][Variant] object AValue)
		{
			return ~ToUInt64(AValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object NotBoolean([In][Variant] object AValue)
		{
			return !ToBoolean(AValue);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AddInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToInt32(ALeft) + ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = AddInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AddUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToUInt32(ALeft) + ToUInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = AddUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AddInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToInt64(ALeft) + ToInt64(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = AddDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AddUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToUInt64(ALeft) + ToUInt64(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = AddDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AddDecimal([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToDecimal(ALeft) + ToDecimal(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = AddDouble(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AddDouble([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToDouble(ALeft) + ToDouble(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object SubtractInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToInt32(ALeft) - ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = SubtractInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object SubtractUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToUInt32(ALeft) - ToUInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = SubtractUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object SubtractInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToInt64(ALeft) - ToInt64(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = SubtractDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object SubtractUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToUInt64(ALeft) - ToUInt64(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = SubtractDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object SubtractDecimal([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToDecimal(ALeft) - ToDecimal(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = SubtractDouble(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object SubtractDouble([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToDouble(ALeft) - ToDouble(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object MultiplyInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToInt32(ALeft) * ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = MultiplyInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object MultiplyUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToUInt32(ALeft) * ToUInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = MultiplyUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object MultiplyInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToInt64(ALeft) * ToInt64(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = MultiplyDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object MultiplyUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToUInt64(ALeft) * ToUInt64(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = MultiplyDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object MultiplyDecimal([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = checked(ToDecimal(ALeft) * ToDecimal(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = MultiplyDouble(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object MultiplyDouble([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToDouble(ALeft) * ToDouble(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object DivideInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				int LRight = ToInt32(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = (ToInt32(ALeft) / (double)LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = DivideInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object DivideUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				uint LRight = ToUInt32(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = (ToUInt32(ALeft) / (double)LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = DivideUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object DivideInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				long LRight = ToInt64(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = (ToInt64(ALeft) / (double)LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = DivideDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object DivideUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				ulong LRight = ToUInt64(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = (ToUInt64(ALeft) / (double)LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = DivideDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object DivideDecimal([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				decimal LRight = ToDecimal(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = (ToDecimal(ALeft) / LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = DivideDouble(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object DivideDouble([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			double LRight = ToDouble(ARight);
			if (LRight == 0)
				VarDivideByZeroError();
			Result = ((double)ToDouble(ALeft) / (double)LRight);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object IntDivideInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				int LRight = ToInt32(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = checked(ToInt32(ALeft) / LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = IntDivideInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object IntDivideUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				uint LRight = ToUInt32(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = checked(ToUInt32(ALeft) / LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = IntDivideUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object IntDivideInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				long LRight = ToInt64(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = checked(ToInt64(ALeft) / LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = IntDivideDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object IntDivideUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				ulong LRight = ToUInt64(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = checked(ToUInt64(ALeft) / LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = IntDivideDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object IntDivideDecimal([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				decimal LRight = ToDecimal(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = decimal.Truncate(ToDecimal(ALeft) / LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = IntDivideDouble(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object IntDivideDouble([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			double LRight = ToDouble(ARight);
			if (LRight == 0)
				VarDivideByZeroError();
			Result = checked((long)System.Math.Truncate(ToDouble(ALeft) / LRight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ModulusInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				int LRight = ToInt32(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = checked(ToInt32(ALeft) % LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ModulusInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ModulusUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				uint LRight = ToUInt32(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = checked(ToUInt32(ALeft) % LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ModulusUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ModulusInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				long LRight = ToInt64(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = checked(ToInt64(ALeft) % LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ModulusDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ModulusUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				ulong LRight = ToUInt64(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = checked(ToUInt64(ALeft) % LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ModulusDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ModulusDecimal([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				decimal LRight = ToDecimal(ARight);
				if (LRight == 0)
					VarDivideByZeroError();
				Result = (ToDecimal(ALeft) % LRight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ModulusDouble(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ModulusDouble([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			double LRight = ToDouble(ARight);
			if (LRight == 0)
				VarDivideByZeroError();
			Result = (ToDouble(ALeft) % LRight);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AndBoolean([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToBoolean(ALeft) & ToBoolean(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AndInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToInt32(ALeft) & ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = AndInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AndUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt32(ALeft) & ToUInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = AndUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AndInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToInt64(ALeft) & ToInt64(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object AndUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt64(ALeft) & ToUInt64(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = AndInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object OrBoolean([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToBoolean(ALeft) | ToBoolean(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object OrInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToInt32(ALeft) | ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = OrInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object OrUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt32(ALeft) | ToUInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = OrUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object OrInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToInt64(ALeft) | ToInt64(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object OrUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt64(ALeft) | ToUInt64(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = OrInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object XorBoolean([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToBoolean(ALeft) ^ ToBoolean(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object XorInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToInt32(ALeft) ^ ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = XorInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object XorUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt32(ALeft) ^ ToUInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = XorUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object XorInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToInt64(ALeft) ^ ToInt64(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object XorUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt64(ALeft) ^ ToUInt64(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = XorInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ShiftLeftInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToInt32(ALeft) << ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ShiftLeftInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ShiftLeftUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt32(ALeft) << ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ShiftLeftUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ShiftLeftInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToInt64(ALeft) << ToInt32(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ShiftLeftUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt64(ALeft) << ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ShiftLeftInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ShiftRightInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToInt32(ALeft) >> ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ShiftRightInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ShiftRightUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt32(ALeft) >> ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ShiftRightUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ShiftRightInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			Result = (ToInt64(ALeft) >> ToInt32(ARight));
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static object ShiftRightUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			object Result;
			try
			{
				Result = (ToUInt64(ALeft) >> ToInt32(ARight));
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = ShiftRightInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EqualsInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = ToInt32(ALeft) == ToInt32(ARight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = EqualsInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EqualsUInt32([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = ToUInt32(ALeft) == ToUInt32(ARight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = EqualsUInt64(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EqualsInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = ToInt64(ALeft) == ToInt64(ARight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = EqualsDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EqualsUInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = ToUInt64(ALeft) == ToUInt64(ARight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = EqualsDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EqualsDecimal([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = ToDecimal(ALeft) == ToDecimal(ARight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = EqualsDouble(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool EqualsDouble([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = ToDouble(ALeft) == ToDouble(ARight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = EqualsString(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool NotEqualInt64([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = ToInt64(ALeft) != ToInt64(ARight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = NotEqualDecimal(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool NotEqualDecimal([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = ToDecimal(ALeft) != ToDecimal(ARight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = NotEqualDouble(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool NotEqualDouble([In][Variant] object ALeft, [In][Variant] object ARight)
		{
			bool Result;
			try
			{
				Result = ToDouble(ALeft) != ToDouble(ARight);
			}
			catch (DivideByZeroException)
			{
				throw;
			}
			catch (Exception E)
			{
				Borland.Delphi.Units.System.ExceptionObject = E;
				Result = NotEqualString(ALeft, ARight);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return Result;
		}

		// ---- Conversions out of Variant ---------------------------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethod(0x26)]
		public static int ToInt32([In] object AObject)
		{
			int result = 0;
			try
			{
				switch (VarTypeOfObject(AObject))
				{
					case 0:
						break;
					case 1:
						if (VariantHelper.NullStrictConvert)
							VarTypeNullCastError(3);
						break;
					case 2:
						result = (short)AObject;
						break;
					case 3:
						result = (int)AObject;
						break;
					case 4:
						// Rounds to even, like the other integer conversions; out of range raises.
						result = checked((int)System.Math.Round((double)((float)AObject)));
						break;
					case 5:
						result = checked((int)System.Math.Round((double)AObject));
						break;
					case 6:
						result = checked((int)Currency.op_Round((Currency)AObject));
						break;
					case 7:
						result = checked((int)TDateTime.op_Round((TDateTime)AObject));
						break;
					case 8:
						result = ParseInt32(AObject as string);
						break;
					case 11:
						result = BooleanAsInteger((bool)AObject);
						break;
					case 14:
						// Truncates toward zero, like decimal.ToInt64 in ToInt64.
						result = decimal.ToInt32((decimal)AObject);
						break;
					case 16:
						result = (sbyte)AObject;
						break;
					case 17:
						result = (byte)AObject;
						break;
					case 18:
						result = (ushort)AObject;
						break;
					case 19:
						result = checked((int)(uint)AObject);
						break;
					case 20:
						result = checked((int)(long)AObject);
						break;
					case 21:
						result = checked((int)(ulong)AObject);
						break;
					case 0x16:
						result = ParseInt32(Borland.Delphi.Units.System.CharToString((char)AObject));
						break;
					case 0x17:
						result = checked((int)System.Math.Round(((DateTime)AObject).ToOADate()));
						break;
					default:
						result = System.Convert.ToInt32(AObject);
						break;
				}
			}
			catch (Exception exception)
			{
				Borland.Delphi.Units.System.ExceptionObject = exception;
				UnhandledConversionException(exception, VarTypeOfObject(AObject), 3);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethod(0x26)]
		public static short ToInt16([In] object AObject)
		{
			short result = 0;
			try
			{
				int value = VariantHelper.ToInt32(AObject);
				if (value < short.MinValue || value > short.MaxValue)
					throw (Exception)Borland.Delphi.Units.System.CreateRangeError();
				result = (short)value;
			}
			catch (Exception exception)
			{
				Borland.Delphi.Units.System.ExceptionObject = exception;
				UnhandledConversionException(exception, VarTypeOfObject(AObject), 2);
				result = 0;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static AnsiString ToAnsiString([In] object AObject)
		{
			return ToString(AObject);
		}

		/// <summary>Only Null converts to DBNull.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static DBNull ToDBNull([In] object AObject)
		{
			if (!(AObject is DBNull))
				VarTypeCastError(VarTypeOfObject(AObject), Variants.varNull);
			return AObject as DBNull;
		}

		// ---- Conversions into Variant: the value itself, boxed ---------------------------------------

		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] DBNull AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] short AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] int AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] float AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] double AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] DateTime AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] string AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] bool AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] decimal AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] sbyte AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] byte AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] ushort AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] uint AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] long AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] ulong AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] char AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] TDateTime AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] Currency AValue) { return AValue; }
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] byte[] AValue) { return AValue; }
		/// <summary>An AnsiString is held as the string it stands for.</summary>
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		[return: Variant]
		public static object op_Implicit([In] AnsiString AValue) { return AValue.ToString(); }

		/// <summary>
		/// Conversion out of Variant: the result converts implicitly to the type it is assigned
		/// to (int, double, string, ...) through the matching To method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining), SpecialName]
		public static VariantCast op_Implicit([In][Variant] object AValue)
		{
			return new VariantCast(AValue);
		}
	}
}
