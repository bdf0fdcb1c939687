namespace Borland.Vcl
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	
	
	[TUnitName("Borland.Vcl.Db")]
	public class TAutoIncField : TIntegerField
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TAutoIncField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftAutoInc);
		}
		
		[method: MethodImpl(MethodImplOptions.NoInlining)]
		static TAutoIncField()
		{
			// This makes sure the Db unit's static state is initialized before any instance of
			// this type exists.
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Db).TypeHandle);
		}
		
		[ComVisible(false), CLSCompliant(false)]
		public class AutoIncFactory : TIntegerField.IntegerFieldFactory
		{
			
			public static AutoIncFactory AutoIncFieldInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public AutoIncFactory()
			{
				FInstanceTypeHandle = typeof (TAutoIncField).TypeHandle;
				// The parent link lets factory lookups walk up to the integer field factory.
				FClassParent = TIntegerField.IntegerFieldFactory.Instance107;
			}
			
			[method: MethodImpl(MethodImplOptions.NoInlining)]
			static AutoIncFactory()
			{
				// The shared factory is created before the field class's static constructor is
				// forced to run.
				AutoIncFieldInstance = new AutoIncFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TAutoIncField).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object a = new TAutoIncField(AOwner);
				return a;
			}
		} // AutoIncFactory
	} // TAutoIncField
	
	
	[TUnitName("Borland.Vcl.Db")]
	public class TMemoField : TBlobField
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TMemoField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftMemo);
			// Memo text is transliterated unless this is switched off.
			Transliterate = true;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsValidChar(char InputChar)
		{
			bool result = base.IsValidChar(InputChar);
			// In Far East locales, characters above 255 are accepted even when the base check
			// rejects them.
			if (!result && Borland.Vcl.Units.SysUtils.SysLocale.FarEast)
			{
				result = InputChar > 255u;
			}
			return result;
		}
		
		[Browsable(true)]
		[DefaultValue((short) -1)]
		public new bool Transliterate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Transliterate;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Transliterate = value;
			}
		} // Transliterate
		
		[method: MethodImpl(MethodImplOptions.NoInlining)]
		static TMemoField()
		{
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Db).TypeHandle);
		}
		
		[ComVisible(false), CLSCompliant(false)]
		public class MemoFactory : TBlobField.BlobFieldFactory
		{
			
			public static MemoFactory MemoFieldInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public MemoFactory()
			{
				FInstanceTypeHandle = typeof (TMemoField).TypeHandle;
				FClassParent = TBlobField.BlobFieldFactory.Instance;
			}
			
			[method: MethodImpl(MethodImplOptions.NoInlining)]
			static MemoFactory()
			{
				MemoFieldInstance = new MemoFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TMemoField).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object a = new TMemoField(AOwner);
				return a;
			}
		} // MemoFactory
	} // TMemoField
	
	
	[TUnitName("Borland.Vcl.Db")]
	public class TGraphicField : TBlobField
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TGraphicField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftGraphic);
		}
		
		[method: MethodImpl(MethodImplOptions.NoInlining)]
		static TGraphicField()
		{
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Db).TypeHandle);
		}
		
		[ComVisible(false), CLSCompliant(false)]
		public class GraphicFactory : TBlobField.BlobFieldFactory
		{
			
			public static GraphicFactory GraphicFieldInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public GraphicFactory()
			{
				FInstanceTypeHandle = typeof (TGraphicField).TypeHandle;
				FClassParent = TBlobField.BlobFieldFactory.Instance;
			}
			
			[method: MethodImpl(MethodImplOptions.NoInlining)]
			static GraphicFactory()
			{
				GraphicFieldInstance = new GraphicFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TGraphicField).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object a = new TGraphicField(AOwner);
				return a;
			}
		} // GraphicFactory
	} // TGraphicField
	
	
	[TUnitName("Borland.Vcl.Db")]
	public class TWideStringField : TStringField
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CopyData(IntPtr Source, IntPtr Dest)
		{
			// Source must be zero-terminated. Dest must hold at least as many 16-bit units as
			// Source, terminator included, because the terminator is written before the loop
			// stops.
			int index = 0;
			short num;
			do
			{
				num = Marshal.ReadInt16(Source, 2 * index);
				Marshal.WriteInt16(Dest, 2 * index, num);
				index++;
			}
			while (num != 0);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetAsString()
		{
			return GetAsWideString();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal override object GetAsVariant()
		{
			object result = default;
			if (IsManaged)
			{
				GetData(out object data, false);
				result = data;
			}
			else
			{
				IntPtr dest = Marshal.AllocHGlobal((Size + 1) << 1);
				try
				{
					if (GetData(dest, false))
					{
						result = Marshal.PtrToStringUni(dest);
					}
					else
					{
						// An empty field reads as a variant Null here, whereas GetAsWideString
						// returns an empty string.
						result = Borland.Vcl.Units.Variants.Null();
					}
				}
				finally
				{
					Marshal.FreeHGlobal(dest);
				}
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string GetAsWideString()
		{
			string result = default;
			if (IsManaged)
			{
				GetData(out object value, false);
				result = Convert.ToString(value);
			}
			else
			{
				IntPtr dest = Marshal.AllocHGlobal((Size + 1) << 1);
				try
				{
					if (GetData(dest, false))
					{
						result = Marshal.PtrToStringUni(dest);
					}
					else
					{
						result = "";
					}
				}
				finally
				{
					Marshal.FreeHGlobal(dest);
				}
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			int result;
			// This is two bytes per character plus a two-byte zero terminator. A Size of 20 gives
			// 42 bytes. The native buffers in the getters are allocated with this same formula.
			result = (Size + 1) << 1;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsString([In] string Value)
		{
			SetAsWideString(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetVarValue([In] [Variant] object Value)
		{
			// Convert.ToString turns a null reference into an empty string, so a null value is
			// stored as empty text.
			SetAsWideString(Convert.ToString(Value));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetAsWideString([In] string Value)
		{
			if (DataSet.IsManaged)
			{
				SetData(Value, true);
			}
			else
			{
				int length = Value == null ? 0 : Value.Length;
				byte[] bytes;
				// Text longer than Size is cut to Size characters, so the bytes written never
				// exceed GetDataSize.
				if (length > Size)
				{
					bytes = Borland.Delphi.Units.System.WideBytesOf(Borland.Delphi.Units.System.CopyStringPart(Value, 1, Size));
				}
				else
				{
					bytes = Borland.Delphi.Units.System.WideBytesOf(Value);
				}
				// If no bytes come back, the buffer holds only the zero terminator, which stores
				// an empty string.
				int byteCount = bytes == null ? 0 : bytes.Length;
				// room for the two-byte terminator
				byte[] buffer = new byte[byteCount + 2];
				if (byteCount > 0)
				{
					Array.Copy(bytes, buffer, byteCount);
				}
				IntPtr intPtr = Marshal.AllocHGlobal(buffer.Length);
				try
				{
					Marshal.Copy(buffer, 0, intPtr, buffer.Length);
					SetData(intPtr, false);
				}
				finally
				{
					Marshal.FreeHGlobal(intPtr);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWideStringField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftWideString);
		}
		
		[Browsable(false)]
		public new string Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsWideString();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetAsWideString(value);
			}
		} // Value
		
		[method: MethodImpl(MethodImplOptions.NoInlining)]
		static TWideStringField()
		{
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Db).TypeHandle);
		}
		
		[ComVisible(false), CLSCompliant(false)]
		public class WideStringFactory : TStringField.StringFieldClass
		{
			
			public static WideStringFactory WideStringFieldInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WideStringFactory()
			{
				FInstanceTypeHandle = typeof (TWideStringField).TypeHandle;
				FClassParent = TStringField.StringFieldClass.Instance;
			}
			
			[method: MethodImpl(MethodImplOptions.NoInlining)]
			static WideStringFactory()
			{
				WideStringFieldInstance = new WideStringFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TWideStringField).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override void CheckTypeSize(int Value)
			{
				// Zero is accepted as a size. Only negative values raise a database error.
				if (Value < 0)
				{
					Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof (Borland.Vcl.Units.DBConsts), "0xYkSZ0Hkjn45i.pjif"), null);
				}
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object a = new TWideStringField(AOwner);
				return a;
			}
		} // WideStringFactory
	} // TWideStringField
	
	
	[TUnitName("Borland.Vcl.Db")]
	public partial class TLargeintField : TNumericField
	{
		internal long minimumValue;
		
		internal long maximumValue;
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CheckRange(long a, long b, long c)
		{
			// Both bounds are inclusive. The values are widened to double only to build the error.
			if (a < b || a > c)
			{
				// RangeError receives the value followed by the lower and upper bounds.
				RangeError(a, b, c);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override double GetAsFloat()
		{
			double result;
			// A double holds integers exactly only up to 2^53. Larger values, such as
			// 9007199254740993, come back rounded.
			result = GetAsLargeint();
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetAsInteger()
		{
			int result;
			long value = default;
			if (GetValue(ref value))
			{
				// The cast is unchecked, so only the low 32 bits survive. For example, 4294967297
				// comes back as 1.
				result = (int) value;
			}
			else
			{
				result = 0;
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal long GetAsLargeint()
		{
			long result = default;
			if (!GetValue(ref result))
			{
				result = 0L;
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetAsString()
		{
			string result;
			long value = default;
			if (GetValue(ref value))
			{
				result = Convert.ToString(value);
			}
			else
			{
				result = "";
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal override object GetAsVariant()
		{
			object result;
			if (IsNull)
			{
				result = Borland.Vcl.Units.Variants.Null();
			}
			else
			{
				result = GetAsLargeint();
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			// This is eight bytes for a 64-bit integer, matching the native buffers allocated in
			// GetValue and SetAsLargeint.
			return 8;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDefaultWidth()
		{
			return 15;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			long value = default;
			if (GetValue(ref value))
			{
				string text;
				// Display text, or an empty edit format, falls back to the display format. If that
				// is also empty, the plain decimal form is used.
				if (DisplayText || Borland.Delphi.Units.System.CompareStrings(EditFormatText, "") == 0)
				{
					text = DisplayFormatText;
				}
				else
				{
					text = EditFormatText;
				}
				if (Borland.Delphi.Units.System.CompareStrings(text, "") == 0)
				{
					Text = Convert.ToString(value);
				}
				else
				{
					// The value passes through a double here, so the same 2^53 precision limit
					// applies to formatted text.
					Text = Borland.Vcl.Units.SysUtils.FormatFloat(text, value);
				}
			}
			else
			{
				Text = "";
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool GetValue(ref long Value)
		{
			bool result;
			if (IsManaged)
			{
				result = GetData(out object data, true);
				if (result)
				{
					Value = Convert.ToInt64(data);
				}
			}
			else
			{
				IntPtr dest = Marshal.AllocHGlobal(8);
				try
				{
					result = GetData(dest, true);
					if (result)
					{
						Value = Marshal.ReadInt64(dest);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(dest);
				}
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsFloat(double Value)
		{
			// Math.Round rounds halves to even, so 2.5 stores 2 and 3.5 stores 4. The checked cast
			// raises an overflow error for values outside the long range.
			SetAsLargeint(checked ((long) global::System.Math.Round(Value)));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsInteger(int Value)
		{
			SetAsLargeint(Value);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetAsLargeint(long Value)
		{
			// Range checking is skipped while both MinValue and MaxValue are 0, so the default
			// pair means no limit. With MinValue 0 and MaxValue 100, setting 150 fails, while 0
			// and 100 both pass because the bounds are inclusive.
			if (minimumValue != 0L || maximumValue != 0L)
			{
				CheckRange(Value, minimumValue, maximumValue);
			}
			if (DataSet.IsManaged)
			{
				SetData(Value, true);
			}
			else
			{
				IntPtr intPtr = Marshal.AllocHGlobal(8);
				try
				{
					Marshal.WriteInt64(intPtr, Value);
					SetData(intPtr, true);
				}
				finally
				{
					Marshal.FreeHGlobal(intPtr);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsString([In] string Value)
		{
			// An empty string clears the field to null rather than being parsed.
			if (Borland.Delphi.Units.System.CompareStrings(Value, "") == 0)
			{
				Clear();
			}
			else
			{
				// Any exception raised in this block, including one from the range check in
				// SetAsLargeint, is reported with the message that names the text and the field's
				// DisplayName.
				try
				{
					SetAsLargeint(Convert.ToInt64(Value));
				}
				catch (Exception e)
				{
					object obj = e;
					Borland.Delphi.Units.System.ExceptionObject = obj;
					string text = Borland.Delphi.Units.System.LoadResStringForType(typeof (Borland.Vcl.Units.DBConsts), "0xYkSZ0Hkjn45i.pjjg");
					object[] array = new object[2];
					array[0] = Value;
					array[1] = base.DisplayName;
					Borland.Vcl.Units.Db.DatabaseErrorFmt(text, array, null);
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetVarValue([In] [Variant] object Value)
		{
			// Convert.ToInt64 returns 0 for a null reference, and doubles are rounded to even
			// before the range check.
			SetAsLargeint(Convert.ToInt64(Value));
		}
		
		[Browsable(false)]
		public long AsLargeInt
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsLargeint();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsLargeint(value);
			}
		} // AsLargeInt
		
		[Browsable(false)]
		public long Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsLargeint();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsLargeint(value);
			}
		} // Value
		
		[Browsable(true)]
		[DefaultValue(0L)]
		public long MaxValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return maximumValue;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				maximumValue = value;
			}
		} // MaxValue
		
		[Browsable(true)]
		[DefaultValue(0L)]
		public long MinValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return minimumValue;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				minimumValue = value;
			}
		} // MinValue
		
		[method: MethodImpl(MethodImplOptions.NoInlining)]
		static TLargeintField()
		{
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Db).TypeHandle);
		}
		
		[ComVisible(false), CLSCompliant(false)]
		public class LargeintFactory : TNumericField.NumericFieldMetaclass
		{
			
			public static LargeintFactory LargeintFieldInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public LargeintFactory()
			{
				FInstanceTypeHandle = typeof (TLargeintField).TypeHandle;
				FClassParent = TNumericField.NumericFieldMetaclass.Instance;
			}
			
			[method: MethodImpl(MethodImplOptions.NoInlining)]
			static LargeintFactory()
			{
				LargeintFieldInstance = new LargeintFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TLargeintField).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object a = new TLargeintField(AOwner);
				return a;
			}
		} // LargeintFactory
	} // TLargeintField
	
	
	[TUnitName("Borland.Vcl.Db")]
	public class TADTField : TObjectField
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ClearSizeCache(object a)
		{
			// The sender is ignored. Any change notification simply invalidates the cache.
			fieldSlot = 0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetSize()
		{
			// A fieldSlot of 0 means the count is not cached yet. It is cleared whenever the child
			// list changes.
			if (fieldSlot == 0)
			{
				// This counts nested fields recursively. Three children, one of which is an ADT
				// with two children, give 5.
				AddFieldCount(activeFields, ref fieldSlot);
			}
			return fieldSlot;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TADTField(Component AOwner) : base(AOwner)
		{
			// The cached size is dropped whenever the child field list changes, so GetSize
			// recounts on its next call.
			activeFields.OnChange = new TNotifyEvent(ClearSizeCache);
			SetDataType(TFieldType.ftADT);
		}
		
		[method: MethodImpl(MethodImplOptions.NoInlining)]
		static TADTField()
		{
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Db).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddFieldCount(TFields a, ref int b)
		{
			// Direct children are counted before the recursion. Any child whose DataType is ftADT
			// must be a TADTField, or the cast fails.
			b = b + a.Count;
			int last = a.Count - 1;
			for (int index = 0; index <= last; index++)
			{
				if (a[index].DataType == TFieldType.ftADT)
				{
					AddFieldCount(((TADTField) a[index]).Fields, ref b);
				}
			}
		}
		
		[ComVisible(false), CLSCompliant(false)]
		public class ADTFactory : TObjectField.ObjectFieldMetaclass
		{
			
			public static ADTFactory ADTFieldInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ADTFactory()
			{
				FInstanceTypeHandle = typeof (TADTField).TypeHandle;
				FClassParent = TObjectField.ObjectFieldMetaclass.Instance;
			}
			
			[method: MethodImpl(MethodImplOptions.NoInlining)]
			static ADTFactory()
			{
				ADTFieldInstance = new ADTFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TADTField).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object a = new TADTField(AOwner);
				return a;
			}
		} // ADTFactory
	} // TADTField
	
	
	[TUnitName("Borland.Vcl.Db")]
	public class TArrayField : TObjectField
	{
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void Bind(bool Binding)
		{
			base.Bind(Binding);
			// SizeValue reaches the child field list only after the base binding has run, and only
			// when the dataset uses sparse arrays.
			if (DataSet.SparseArrays)
			{
				activeFields.SparseFields = SizeValue;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetSize(int Value)
		{
			// CheckInactive runs before the assignment, so a rejected call leaves SizeValue
			// unchanged.
			CheckInactive();
			SizeValue = Value;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TArrayField(Component AOwner) : base(AOwner)
		{
			SetDataType(TFieldType.ftArray);
			// A new array field starts with 10 elements.
			Size = 10;
		}
		
		[Browsable(false)]
		public new int Size
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Size;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Size = value;
			}
		} // Size
		
		[method: MethodImpl(MethodImplOptions.NoInlining)]
		static TArrayField()
		{
			RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.Db).TypeHandle);
		}
		
		[ComVisible(false), CLSCompliant(false)]
		public class ArrayFactory : TObjectField.ObjectFieldMetaclass
		{
			
			public static ArrayFactory ArrayFieldInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ArrayFactory()
			{
				FInstanceTypeHandle = typeof (TArrayField).TypeHandle;
				FClassParent = TObjectField.ObjectFieldMetaclass.Instance;
			}
			
			[method: MethodImpl(MethodImplOptions.NoInlining)]
			static ArrayFactory()
			{
				ArrayFieldInstance = new ArrayFactory();
				RuntimeHelpers.RunClassConstructor(typeof (TArrayField).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object a = new TArrayField(AOwner);
				return a;
			}
		} // ArrayFactory
	} // TArrayField
}
