/*
 * Wraps byte arrays in the string structs AnsiString and ShortString and defines attributes that
 * record an Int32 subrange or a short-string size. Each attribute has a nested metaclass,
 * reachable through its SharedInstance, whose CreateInstance builds the attribute from the same
 * arguments as the constructor. AnsiString keeps its text only in Data and passes decoding,
 * comparison, concatenation and indexed writes to helpers on Borland.Delphi.Units.System. Static
 * constructors chain through RunClassConstructor, so initialising a metaclass first initialises
 * its attribute, and the attributes and AnsiString initialise Borland.Delphi.Units.System.
 */
using System;
using System.Runtime.InteropServices;

namespace Borland.Delphi
{
	#region TInt32SubrangeAttribute
	[AttributeUsage(System.AttributeTargets.Enum)]
	[TUnitName("Borland.Delphi.System")]
	public class TInt32SubrangeAttribute: TSubrangeAttribute
	{
		#region type Int32SubrangeAttributeMetaclass

		/// <summary>
		/// Factory object for TInt32SubrangeAttribute, so code that holds only the metaclass can
		/// still build attributes through CreateInstance.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class Int32SubrangeAttributeMetaclass: Borland.Delphi.TSubrangeAttribute.SubrangeAttributeFactory
		{
			public static Int32SubrangeAttributeMetaclass SharedInstance = new Int32SubrangeAttributeMetaclass();
			public virtual object CreateInstance(int AMinValue, int AMaxValue, System.Type ABaseType)
			{
				TInt32SubrangeAttribute Result = new TInt32SubrangeAttribute(AMinValue, AMaxValue, ABaseType);
				return Result;
			}
			public Int32SubrangeAttributeMetaclass()
			{
				FInstanceTypeHandle = typeof(TInt32SubrangeAttribute).TypeHandle;
				// Links this factory to the base subrange factory as its parent, matching
				// TInt32SubrangeAttribute deriving from TSubrangeAttribute.
				FClassParent = TSubrangeAttribute.SubrangeAttributeFactory.Instance;
			}
			/// <summary>
			/// Runs the attribute's static constructor first, which in turn initialises
			/// Borland.Delphi.Units.System, so both are ready before this factory is used.
			/// </summary>
			static Int32SubrangeAttributeMetaclass()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TInt32SubrangeAttribute).TypeHandle);
			}
		}

		#endregion Int32SubrangeAttributeMetaclass

		/// <summary>
		/// Set only by the constructor and exposed read-only through the properties below, so an
		/// attribute's bounds cannot change after creation.
		/// </summary>
		private int FMinValue = 0;

		private int FMaxValue = 0;

		private System.Type FBaseType = null;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TInt32SubrangeAttribute(int AMinValue, int AMaxValue, System.Type ABaseType) : base()
		{
			FMinValue = AMinValue;
			FMaxValue = AMaxValue;
			FBaseType = ABaseType;
		}


		[System.ComponentModel.Browsable(false)]
		public int MinValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return FMinValue;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public int MaxValue
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return FMaxValue;
			}
		}


		[System.ComponentModel.Browsable(false)]
		public System.Type BaseType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return FBaseType;
			}
		}


		static TInt32SubrangeAttribute()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
	}
	#endregion TInt32SubrangeAttribute

	#region AnsiString
	/// <summary>
	/// Value type whose only state is the Data reference; copying the struct copies the reference,
	/// so copies share one array until an operation assigns a new one.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct AnsiString: System.IFormattable, System.IComparable, IConvertible
	{

		/// <summary>
		/// Null in default(AnsiString); the helpers receive it unchanged.
		/// </summary>
		public byte[] Data;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public AnsiString(byte[] AData)
		{
			this.Data = AData;
		}


		public override string ToString()
		{
			return Borland.Delphi.Units.System.BytesToString(this.Data);
		}


		/// <summary>
		/// Indexes from 1: s[1] reads Data[0] and s[Length()] reads the last byte. The getter reads
		/// the array directly, so index 0 or past the end throws IndexOutOfRangeException.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Chars")]
		public AnsiChar this[int At]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return (AnsiChar)(this.Data[At - 1]);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Data is passed by ref, so SetByteAt may store a different array in it; At is
				// handed on unchanged, still 1-based.
				Borland.Delphi.Units.System.SetByteAt(ref this.Data, At, value);
			}
		}


		public int Length()
		{
			return Borland.Delphi.Units.System.ByteArrayLength(this.Data);
		}


		/// <summary>
		/// Only the new result's Data is assigned here; both operands keep their own arrays.
		/// </summary>
		public static AnsiString operator +([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right)
		{
			AnsiString Result = default(AnsiString);
			Result.Data = Borland.Delphi.Units.System.ConcatBytes(Left.Data, Right.Data);
			return Result;
		}


		/// <summary>
		/// Each relational operator turns both operands into byte[] through the implicit conversion
		/// below, which yields Data, and tests the sign of CompareByteArrays; Left &lt; Right holds
		/// when it returns a negative number.
		/// </summary>
		public static bool operator ==([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right)
		{
			return Borland.Delphi.Units.System.CompareByteArrays((byte[])Left, (byte[])Right) == 0;
		}


		public static bool operator !=([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right)
		{
			return Borland.Delphi.Units.System.CompareByteArrays((byte[])Left, (byte[])Right) != 0;
		}


		public static bool operator <([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right)
		{
			return Borland.Delphi.Units.System.CompareByteArrays((byte[])Left, (byte[])Right) < 0;
		}


		public static bool operator <=([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right)
		{
			return Borland.Delphi.Units.System.CompareByteArrays((byte[])Left, (byte[])Right) <= 0;
		}


		public static bool operator >([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right)
		{
			return Borland.Delphi.Units.System.CompareByteArrays((byte[])Left, (byte[])Right) > 0;
		}


		public static bool operator >=([System.Runtime.InteropServices.In] AnsiString Left, [System.Runtime.InteropServices.In] AnsiString Right)
		{
			return Borland.Delphi.Units.System.CompareByteArrays((byte[])Left, (byte[])Right) >= 0;
		}


		/// <summary>
		/// The string, char and AnsiChar conversions each use a different helper to build Data; the
		/// two byte[] conversions share the array instead of copying it.
		/// </summary>
		public static implicit operator AnsiString(string Value)
		{
			AnsiString Result = default(AnsiString);
			Result.Data = Borland.Delphi.Units.System.StringToBytes(Value);
			return Result;
		}


		public static implicit operator AnsiString(char Value)
		{
			AnsiString Result = default(AnsiString);
			Result.Data = Borland.Delphi.Units.System.CharToAnsiBytes(Value);
			return Result;
		}


		public static implicit operator AnsiString(AnsiChar Value)
		{
			AnsiString Result = default(AnsiString);
			Result.Data = Borland.Delphi.Units.System.CharToBytes(Value);
			return Result;
		}


		public static implicit operator AnsiString(byte[] Value)
		{
			AnsiString Result = default(AnsiString);
			Result.Data = Value;
			return Result;
		}


		public static implicit operator string(AnsiString Value)
		{
			return Borland.Delphi.Units.System.BytesToString(Value.Data);
		}


		public static implicit operator byte[](AnsiString Value)
		{
			return Value.Data;
		}


		public string ToString(string AFormat, System.IFormatProvider AProvider)
		{
			string s = ToString();
			// A null format returns the decoded text unchanged; otherwise the text is the sole
			// format argument, so AFormat "<{0}>" on text "ab" gives "<ab>", while a format using
			// {1} throws FormatException.
			if (AFormat != null)
			{
				Object[] args = new Object[1]{s};
				s = string.Format(AProvider, AFormat, args);
			}
			return s;
		}


		public int CompareTo(object AValue)
		{
			int Result;
			// Only another AnsiString is compared; null or any other type, a plain string
			// included, takes the error branch.
			if (AValue is AnsiString)
				Result = Borland.Delphi.Units.System.CompareByteArrays(this.Data, ((AnsiString)AValue).Data);
			else
			{
				Borland.Delphi.Units.System.InvalidCastError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Delphi.Units.System), global::Strings.ResourceStrings.ResolveString(6478)));
				Result = 0;
			}
			return Result;
		}


		public TypeCode GetTypeCode()
		{
			return TypeCode.Object;
		}


		/// <summary>
		/// Each numeric, date and Boolean conversion decodes the bytes and parses the text with
		/// System.Convert's string overload, which uses the current culture rather than AProvider;
		/// text "42" becomes 42, and "abc" throws FormatException.
		/// </summary>
		public short ToInt16(IFormatProvider AProvider)
		{
			return System.Convert.ToInt16(ToString(AProvider));
		}


		public int ToInt32(IFormatProvider AProvider)
		{
			return System.Convert.ToInt32(ToString(AProvider));
		}


		public float ToSingle(IFormatProvider AProvider)
		{
			return System.Convert.ToSingle(ToString(AProvider));
		}


		public double ToDouble(IFormatProvider AProvider)
		{
			return System.Convert.ToDouble(ToString(AProvider));
		}


		public System.DateTime ToDateTime(IFormatProvider AProvider)
		{
			return System.Convert.ToDateTime(ToString(AProvider));
		}


		public bool ToBoolean(IFormatProvider AProvider)
		{
			return System.Convert.ToBoolean(ToString(AProvider));
		}


		public decimal ToDecimal(IFormatProvider AProvider)
		{
			return System.Convert.ToDecimal(ToString(AProvider));
		}


		public sbyte ToSByte(IFormatProvider AProvider)
		{
			return System.Convert.ToSByte(ToString(AProvider));
		}


		public byte ToByte(IFormatProvider AProvider)
		{
			return System.Convert.ToByte(ToString(AProvider));
		}


		public ushort ToUInt16(IFormatProvider AProvider)
		{
			return System.Convert.ToUInt16(ToString(AProvider));
		}


		public uint ToUInt32(IFormatProvider AProvider)
		{
			return System.Convert.ToUInt32(ToString(AProvider));
		}


		public long ToInt64(IFormatProvider AProvider)
		{
			return System.Convert.ToInt64(ToString(AProvider));
		}


		public ulong ToUInt64(IFormatProvider AProvider)
		{
			return System.Convert.ToUInt64(ToString(AProvider));
		}


		public string ToString(IFormatProvider AProvider)
		{
			return ToString().ToString(AProvider);
		}


		/// <summary>
		/// Succeeds only when the decoded text is exactly one character: "a" gives 'a', while "ab"
		/// or empty text throws FormatException.
		/// </summary>
		public char ToChar(IFormatProvider AProvider)
		{
			return System.Convert.ToChar(ToString(AProvider));
		}


		/// <summary>
		/// Unlike the ToXxx methods, ChangeType receives AProvider, so the target parse uses that
		/// provider.
		/// </summary>
		public object ToType(Type AType, IFormatProvider AProvider)
		{
			return System.Convert.ChangeType(ToString(AProvider), AType, AProvider);
		}


		static AnsiString()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
	}
	#endregion AnsiString

	#region ShortString
	/// <summary>
	/// Holds only Data like AnsiString and shares it through the byte[] conversions, but has no
	/// indexer, operators or comparison, and decodes through ShortStringToString instead of
	/// BytesToString.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	public struct ShortString: System.IFormattable
	{

		public byte[] Data;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ShortString(byte[] Value)
		{
			this.Data = Value;
		}


		public static implicit operator ShortString(byte[] Value)
		{
			ShortString Result = default(ShortString);
			Result.Data = Value;
			return Result;
		}


		public static implicit operator byte[](ShortString Value)
		{
			return Value.Data;
		}


		public override string ToString()
		{
			return Borland.Delphi.Units.System.ShortStringToString(this.Data);
		}


		/// <summary>
		/// Formats the raw bytes through FormatBytes rather than via ToString(), so that helper
		/// alone handles a null AFormat.
		/// </summary>
		public string ToString(string AFormat, IFormatProvider AProvider)
		{
			return Borland.Delphi.Units.System.FormatBytes(this.Data, AFormat, AProvider);
		}
	}
	#endregion ShortString

	#region TShortStringAttribute
	[AttributeUsage(System.AttributeTargets.Struct)]
	[TUnitName("Borland.Delphi.System")]
	public class TShortStringAttribute: System.Attribute
	{
		#region type ShortStringAttributeMetaclass

		/// <summary>
		/// Assigns only the instance type handle; unlike the subrange factory, it sets no parent
		/// factory.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ShortStringAttributeMetaclass: ComponentClassType
		{
			public static ShortStringAttributeMetaclass SharedInstance = new ShortStringAttributeMetaclass();
			public virtual object CreateInstance(byte Size)
			{
				TShortStringAttribute Result = new TShortStringAttribute(Size);
				return Result;
			}
			public ShortStringAttributeMetaclass()
			{
				FInstanceTypeHandle = typeof(TShortStringAttribute).TypeHandle;
			}
			static ShortStringAttributeMetaclass()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TShortStringAttribute).TypeHandle);
			}
		}

		#endregion ShortStringAttributeMetaclass

		/// <summary>
		/// Fixed by the constructor; being a byte, a size ranges from 0 to 255.
		/// </summary>
		private byte FSize = 0;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TShortStringAttribute(byte Size) : base()
		{
			FSize = Size;
		}


		[System.ComponentModel.Browsable(false)]
		public byte Size
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return FSize;
			}
		}


		/// <summary>
		/// Initialises Borland.Delphi.Units.System along with this attribute type.
		/// </summary>
		static TShortStringAttribute()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		}
	}
	#endregion TShortStringAttribute
}
