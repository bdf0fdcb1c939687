using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public class TLookupListEntry
	{
		internal object key;

		internal object entryValue;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TLookupListEntry([In] [Variant] object AKey, [In] [Variant] object AValue)
		{
			Key = AKey;
			Value = AValue;
		}

		[Browsable(false)]
		[Variant]
		public object Key
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return key;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant]
			set
			{
				key = value;
			}
		}

		[Browsable(false)]
		[Variant]
		public object Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return entryValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant]
			set
			{
				entryValue = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(LookupListEntryClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(LookupListEntryClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(LookupListEntryClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(LookupListEntryClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(LookupListEntryClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(LookupListEntryClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(LookupListEntryClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TLookupListEntry()
		{
			// This runs the Db unit's class constructor first, so unit-level state it sets up is
			// ready before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class LookupListEntryClass : ComponentClassType
		{
			public static LookupListEntryClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public LookupListEntryClass()
			{
				FInstanceTypeHandle = typeof(TLookupListEntry).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static LookupListEntryClass()
			{
				// Instance is assigned before the entry type's class constructor runs.
				Instance = new LookupListEntryClass();
				RuntimeHelpers.RunClassConstructor(typeof(TLookupListEntry).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] [Variant] object AKey, [In] [Variant] object AValue)
			{
				// This always creates a new entry holding the given key and value.
				object result = new TLookupListEntry(AKey, AValue);
				return result;
			}
		}
	}

	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public partial class TStringField : TField
	{
		internal bool fixedChar;

		internal bool transliterate;

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TBcd GetAsBCD()
		{
			TBcd result = default(TBcd);
			result.__Initialize__();
			result = TBcd.Parse(GetAsString());
			result.cmu();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool GetAsBoolean()
		{
			bool result;
			string text = GetAsString();
			// Only the first character counts, in either case. "Yes" and "true" read as true. "1",
			// "N" and an empty or null field read as false.
			result = text != null && text.Length > 0
				&& (text[0] == 'T' || text[0] == 'Y' || text[0] == 't' || text[0] == 'y');
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDateTime GetAsDateTime()
		{
			// The parsing getters work on GetAsString, so a null field reaches them as an empty
			// string, not as null.
			return SysUtils.StrToDateTime(GetAsString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override double GetAsFloat()
		{
			return SysUtils.StrToFloat(GetAsString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetAsInteger()
		{
			return SysUtils.StrToInt(GetAsString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TSQLTimeStamp GetAsSqlTimeStamp()
		{
			return TSQLTimeStamp.Parse(GetAsString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetAsString()
		{
			string Value = default(string);
			// A null field reads as an empty string here. GetAsVariant returns Null instead, so
			// only the variant form tells null apart from empty.
			if (!GetValue(ref Value))
			{
				Value = "";
			}
			return Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal override object GetAsVariant()
		{
			object result;
			string Value = default(string);
			if (GetValue(ref Value))
			{
				result = Value;
			}
			else
			{
				result = Variants.Null();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			// This is one byte more than Size, so the default Size 20 gives 21. It matches the
			// Size + 1 buffer that SetAsString writes for ordinary fields.
			return Size + 1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDefaultWidth()
		{
			return Size;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			// The mask applies only to display text with a non-empty mask. Edit text stays the raw
			// stored string.
			if (DisplayText && Borland.Delphi.Units.System.CompareStrings(EditMaskPtr, "") != 0)
			{
				Text = MaskUtils.FormatMaskText(EditMaskPtr, GetAsString());
			}
			else
			{
				Text = GetAsString();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsBCD([In] TBcd Value)
		{
			SetAsString(Value.ToString());
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsBoolean(bool Value)
		{
			// True reads ParamBuffers[1] and false reads ParamBuffers[0].
			SetAsString(Borland.Delphi.Units.System.ShortStringToString(Db.ParamBuffers[Value ? 1 : 0]));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsDateTime(TDateTime Value)
		{
			SetAsString(SysUtils.DateTimeToStr(Value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsFloat(double Value)
		{
			// This uses general format with 15 significant digits, so 1.0 / 3 is stored as
			// "0.333333333333333".
			SetAsString(SysUtils.FloatToStrF(Value, TFloatFormat.ffGeneral, 15, 0));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsInteger(int Value)
		{
			SetAsString(Convert.ToString(Value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsSQLTimeStamp([In] TSQLTimeStamp Value)
		{
			SetAsString(Value.ToString(""));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsString([In] string Value)
		{
			int size;
			IntPtr ptr;
			string text = default(string);
			// When Transliterate is on, the dataset's Translate converts the value before it is
			// turned into bytes.
			if (Transliterate)
			{
				DataSet.Translate(Value, ref text, true);
			}
			else
			{
				text = Value;
			}
			// Managed datasets take the string as an object and skip the byte buffer entirely.
			if (DataSet.IsManaged)
			{
				SetData(Value, true);
				return;
			}
			byte[] b = Borland.Delphi.Units.System.BytesOf(text);
			// Fields above 8192 bytes get a buffer sized to the text. Smaller fields always get
			// Size + 1 bytes. For Size 20 and text "abc", that is 21 bytes: "abc" followed by 18
			// zero bytes. Longer text is cut to Size + 1 bytes.
			size = ((DataSize > 8192) ? ((b == null) ? 0 : b.Length) : Size);
			Array.Resize(ref b, size + 1);
			// The unmanaged copy is freed in the finally block as soon as SetData returns, even
			// when it throws. SetData must therefore not keep the pointer.
			ptr = Marshal.AllocHGlobal(size + 1);
			Marshal.Copy(b, 0, ptr, size + 1);
			try
			{
				SetData(ptr, true);
			}
			finally
			{
				Marshal.FreeHGlobal(ptr);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetVarValue([In] [Variant] object Value)
		{
			SetAsString(VariantHelper.op_Implicit(Value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TStringField(Component AOwner)
		: base(AOwner)
		{
			SetDataType(TFieldType.ftString);
			// A zero Size is replaced by 20, which agrees with the DefaultValue on Size.
			if (Size == 0)
			{
				SizeValue = 20;
			}
			// New fields transliterate by default.
			Transliterate = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsValidChar(char InputChar)
		{
			bool result = base.IsValidChar(InputChar);
			// On Far East locales, any character above U+00FF is accepted even when the base check
			// rejects it.
			if (!result && SysUtils.SysLocale.FarEast)
			{
				result = InputChar > '\u00ff';
			}
			return result;
		}

		[Browsable(false)]
		public string Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsString();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetAsString(value);
			}
		}

		[Browsable(true)]
		[TEditMask]
		public new string EditMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TEditMask]
			get
			{
				return base.EditMask;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: TEditMask]
			set
			{
				base.EditMask = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool FixedChar
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fixedChar;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				fixedChar = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(20)]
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
		}

		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public bool Transliterate
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return transliterate;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				transliterate = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TStringField()
		{
			// This runs the Db unit's class constructor first, so unit-level state such as
			// ParamBuffers is set up before any field converts values.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class StringFieldClass : FieldClassType
		{
			public static StringFieldClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public StringFieldClass()
			{
				FInstanceTypeHandle = typeof(TStringField).TypeHandle;
				// The parent metaclass is the shared TField metaclass, which ClassParent-style
				// walks follow.
				FClassParent = FieldClassType.SharedInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static StringFieldClass()
			{
				// Instance is assigned before TStringField's class constructor runs.
				Instance = new StringFieldClass();
				RuntimeHelpers.RunClassConstructor(typeof(TStringField).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override void CheckTypeSize(int Value)
			{
				// Only a negative size raises a database error. Zero and positive sizes pass.
				if (Value < 0)
				{
					Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(647502)), null);
				}
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object result = new TStringField(AOwner);
				return result;
			}
		}
	}
}
