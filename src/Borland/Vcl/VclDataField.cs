/*
 * Implements integer, unsigned 16-bit and boolean data-set fields that convert a stored record
 * value to and from integers, floats, strings, variants and display text. Reads go through a fetch
 * routine that either takes a boxed object from GetData when the field is managed, or copies raw
 * bytes out of a temporary unmanaged buffer sized to match GetDataSize. Writes mirror this through
 * SetData. Integer writes are range-checked first, against MinValue/MaxValue when either is
 * nonzero and otherwise against the type's base limits. Each field type has a nested factory whose
 * singleton links to its parent type's factory and creates field instances for an owner.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace Borland.Vcl
{
	using Db = Borland.Vcl.Units.Db;
	using Variants = Borland.Vcl.Units.Variants;
	using DBConsts = Borland.Vcl.Units.DBConsts;
	using SysUtils = Borland.Vcl.Units.SysUtils;
	using Borland.Delphi;
	[TUnitName("Borland.Vcl.Db")]
	public partial class TIntegerField : TNumericField
	{
		
		/// <summary>
		/// Creates TIntegerField instances for an owner; its singleton is the parent that
		/// TWordField's factory links to, forming a chain up to the numeric-field factory.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class IntegerFieldFactory : TNumericField.NumericFieldMetaclass
		{
			/// <summary>
			/// Singleton assigned by the static constructor below.
			/// </summary>
			public static Borland.Vcl.TIntegerField.IntegerFieldFactory Instance107;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public IntegerFieldFactory()
				: base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Records which field type this factory produces and which factory stands one
				// level up.
				FInstanceTypeHandle = typeof(TIntegerField).TypeHandle;
				FClassParent = TNumericField.NumericFieldMetaclass.Instance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static IntegerFieldFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance107 = new Borland.Vcl.TIntegerField.IntegerFieldFactory();
				// Forces TIntegerField's static constructor, which in turn initializes the Db unit
				// before any field is built.
				RuntimeHelpers.RunClassConstructor(typeof(TIntegerField).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TIntegerField(AOwner);
			}
		}
		/// <summary>
		/// Type-level limits used when no user limit is set; TWordField sets them to 0 and 65535.
		/// </summary>
		internal int BaseMin;
		internal int BaseMax;
		/// <summary>
		/// User limits behind MinValue/MaxValue; both left at zero means no user range, so the base
		/// limits apply.
		/// </summary>
		internal int MinOverride;
		internal int MaxOverride;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CheckRange(int value, int min, int max)
		{
			if (value < min || value > max)
			{
				RangeError(value, min, max);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMaxLimit(int value)
		{
			// A new limit must itself lie inside the base range; it is not compared with the
			// opposite user limit.
			CheckRange(value, BaseMin, BaseMax);
			MaxOverride = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMinLimit(int value)
		{
			CheckRange(value, BaseMin, BaseMax);
			MinOverride = value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override double GetAsFloat()
		{
			// Every int converts exactly to double, so a null field reads as 0.0.
			double result = GetAsInteger();
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetAsInteger()
		{
			int result = 0;
			// A null field reads as 0, so callers cannot tell null from a stored zero here.
			if (!GetValue(ref result))
			{
				result = 0;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetAsString()
		{
			string result;
			int value = 0;
			if (GetValue(ref value))
			{
				result = Convert.ToString(value);
			}
			else
			{
				// A null field reads as an empty string.
				result = "";
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal override object GetAsVariant()
		{
			object result;
			int value = 0;
			if (GetValue(ref value))
			{
				result = VariantHelper.op_Implicit(value);
			}
			else
			{
				// A null field yields a variant Null rather than 0, unlike GetAsInteger.
				result = Variants.Null();
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			// Four bytes, matching the Int32 buffer used by GetValue and SetAsInteger.
			return 4;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			int value = 0;
			if (GetValue(ref value))
			{
				string format;
				// Display text, or editing with no edit format, uses the display format; editing
				// with an edit format uses that instead.
				if (DisplayText || Borland.Delphi.Units.System.CompareStrings(base.EditFormatText, "") == 0)
				{
					format = base.DisplayFormatText;
				}
				else
				{
					format = base.EditFormatText;
				}
				if (Borland.Delphi.Units.System.CompareStrings(format, "") == 0)
				{
					Text = Convert.ToString(value);
				}
				else
				{
					// The integer is widened to double and formatted with the chosen float format
					// string.
					Text = SysUtils.FormatFloat(format, value);
				}
			}
			else
			{
				Text = "";
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool GetValue(ref int Value)
		{
			bool result;
			IntPtr buffer;
			if (IsManaged)
			{
				object data;
				// Managed fields get a boxed value that is converted to int through the variant
				// helper.
				result = GetData(out data, true);
				if (result)
				{
					Value = VariantHelper.op_Implicit(data);
				}
			}
			else
			{
				// Unmanaged fields copy the record bytes into a scratch buffer that is freed even
				// if GetData throws.
				buffer = Marshal.AllocHGlobal(sizeof(int));
				try
				{
					result = GetData(buffer, true);
					if (result)
					{
						Value = Marshal.ReadInt32(buffer);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsFloat(double Value)
		{
			// Math.Round rounds halves to even (2.5 becomes 2, 3.5 becomes 4), and the checked
			// conversion to long throws OverflowException for NaN or values outside long's range.
			SetAsInteger((int)checked((long)Math.Round(Value)));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsInteger(int Value)
		{
			IntPtr buffer;
			// Example: MinValue 0 and MaxValue 100 make 150 fail; with both at zero a word field
			// accepts 0..65535.
			if (MinOverride != 0 || MaxOverride != 0)
			{
				CheckRange(Value, MinOverride, MaxOverride);
			}
			else
			{
				CheckRange(Value, BaseMin, BaseMax);
			}
			// The store mode is read from the data set here, while reads check the field's own
			// IsManaged.
			if (DataSet.IsManaged)
			{
				SetData(VariantHelper.op_Implicit(Value), true);
			}
			else
			{
				buffer = Marshal.AllocHGlobal(4);
				try
				{
					Marshal.WriteInt32(buffer, Value);
					SetData(buffer, true);
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsString([System.Runtime.InteropServices.In()] string Value)
		{
			// An empty string sets the field to null instead of attempting a parse.
			if (Borland.Delphi.Units.System.CompareStrings(Value, "") == 0)
			{
				Clear();
			}
			else
			{
				int value;
				// Unparsable text is reported through the formatted database error, with the text
				// and DisplayName as its arguments.
				if (!SysUtils.TryStrToInt(Value, out value))
				{
					Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(22246)), new object[] { Value, DisplayName }, null);
				}
				SetAsInteger(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetVarValue([System.Runtime.InteropServices.In(), Variant()] object Value)
		{
			SetAsInteger(VariantHelper.op_Implicit(Value));
		}
		[Browsable(false)]
		public int Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsInteger();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsInteger(value);
			}
		}
		[DefaultValue(0), Browsable(true)]
		public int MaxValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return MaxOverride;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetMaxLimit(value);
			}
		}
		[DefaultValue(0), Browsable(true)]
		public int MinValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return MinOverride;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetMinLimit(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TIntegerField()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}
	}
}
namespace Borland.Vcl
{
	using Db = Borland.Vcl.Units.Db;
	using Variants = Borland.Vcl.Units.Variants;
	using Borland.Delphi;
	[TUnitName("Borland.Vcl.Db")]
	public class TWordField : TIntegerField
	{
		
		[CLSCompliant(false), ComVisible(false)]
		public class WordFieldFactory : TIntegerField.IntegerFieldFactory
		{
			public static Borland.Vcl.TWordField.WordFieldFactory Instance223;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public WordFieldFactory()
				: base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TWordField).TypeHandle;
				FClassParent = TIntegerField.IntegerFieldFactory.Instance107;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static WordFieldFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance223 = new Borland.Vcl.TWordField.WordFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TWordField).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TWordField(AOwner);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			// Two bytes, matching the Int16 buffers used by this class's reads and writes.
			return 2;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsInteger(int Value)
		{
			IntPtr buffer;
			if (MinOverride != 0 || MaxOverride != 0)
			{
				CheckRange(Value, MinOverride, MaxOverride);
			}
			else
			{
				CheckRange(Value, BaseMin, BaseMax);
			}
			if (DataSet.IsManaged)
			{
				SetData(VariantHelper.op_Implicit(Value), true);
			}
			else
			{
				buffer = Marshal.AllocHGlobal(2);
				try
				{
					// After the range check, the value fits in 0..65535; casting through ushort
					// stores its low 16 bits, so 65535 is written as the short -1.
					Marshal.WriteInt16(buffer, (short)(ushort)Value);
					SetData(buffer, true);
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool GetValue(ref int Value)
		{
			bool result;
			IntPtr buffer;
			if (IsManaged)
			{
				object data;
				result = GetData(out data, true);
				if (result)
				{
					Value = VariantHelper.op_Implicit(data);
				}
			}
			else
			{
				buffer = Marshal.AllocHGlobal(2);
				try
				{
					result = GetData(buffer, true);
					if (result)
					{
						// The short is reinterpreted as unsigned, so stored bits for -1 come back
						// as 65535 rather than a negative number.
						Value = (ushort)Marshal.ReadInt16(buffer);
					}
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TWordField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Only the base limits are set here, so every word field starts with the range
			// 0..65535.
			SetDataType(TFieldType.ftWord);
			BaseMin = 0;
			BaseMax = 65535;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TWordField()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}
	}
}
namespace Borland.Vcl
{
	using Db = Borland.Vcl.Units.Db;
	using Variants = Borland.Vcl.Units.Variants;
	using DBConsts = Borland.Vcl.Units.DBConsts;
	using SysUtils = Borland.Vcl.Units.SysUtils;
	using Borland.Delphi;
	[TUnitName("Borland.Vcl.Db")]
	public class TBooleanField : TField
	{
		
		/// <summary>
		/// Creates TBooleanField instances; its parent is the shared base field factory.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class BooleanFieldFactory : TField.FieldClassType
		{
			public static Borland.Vcl.TBooleanField.BooleanFieldFactory Instance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public BooleanFieldFactory()
				: base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TBooleanField).TypeHandle;
				FClassParent = TField.FieldClassType.SharedInstance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static BooleanFieldFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new Borland.Vcl.TBooleanField.BooleanFieldFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TBooleanField).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new TBooleanField(AOwner);
			}
		}
		/// <summary>
		/// Last text given to DisplayValues; used to skip reparsing identical text.
		/// </summary>
		internal string DisplayValuesText;
		/// <summary>
		/// Index 0 holds the false label and index 1 the true label; both reads and writes index it
		/// with false as 0 and true as 1.
		/// </summary>
		internal string[] BooleanLabels;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDefaultLabels()
		{
			// Both default labels come from the DBConsts resource strings.
			BooleanLabels[0] = Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(22332));
			BooleanLabels[1] = Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(22398));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ParseDisplayValues([System.Runtime.InteropServices.In()] string text)
		{
			int separatorPos;
			// Reassigning the same text does nothing, so PropertyChanged fires only on a real
			// change.
			if (Borland.Delphi.Units.System.CompareStrings(DisplayValuesText, text) != 0)
			{
				DisplayValuesText = text;
				if (Borland.Delphi.Units.System.CompareStrings(text, "") == 0)
				{
					SetDefaultLabels();
				}
				else
				{
					// Text before the separator becomes the true label and text after it the false
					// label.
					separatorPos = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(22462), text);
					if (separatorPos == 0)
					{
						// With no separator the position is treated as 256, so the whole text, up
						// to 255 characters, becomes the true label and the false label is copied
						// from position 257.
						separatorPos = 256;
					}
					BooleanLabels[0] = Borland.Delphi.Units.System.CopyStringPart(text, separatorPos + 1, 255);
					BooleanLabels[1] = Borland.Delphi.Units.System.CopyStringPart(text, 1, separatorPos - 1);
				}
				// Runs after the labels are updated, so the change notification sees the new
				// labels.
				PropertyChanged(true);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool GetAsBoolean()
		{
			bool result;
			IntPtr buffer;
			object data;
			// Managed fields convert the boxed value directly.
			if (IsManaged)
			{
				GetData(out data, true);
				result = VariantHelper.op_Implicit(data);
			}
			else
			{
				buffer = Marshal.AllocHGlobal(2);
				try
				{
					if (GetData(buffer, true))
					{
						// Unmanaged storage is a 16-bit flag where any nonzero value means true; a
						// null field reads as false.
						result = Marshal.ReadInt16(buffer) != 0;
					}
					else
					{
						result = false;
					}
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetAsString()
		{
			string result;
			IntPtr buffer;
			object data;
			if (IsManaged)
			{
				if (GetData(out data, true))
				{
					bool value = VariantHelper.op_Implicit(data);
					// The boolean selects the label, so a stored true yields BooleanLabels[1].
					result = BooleanLabels[value ? 1 : 0];
				}
				else
				{
					result = "";
				}
			}
			else
			{
				buffer = Marshal.AllocHGlobal(2);
				try
				{
					if (GetData(buffer, true))
					{
						result = BooleanLabels[Marshal.ReadInt16(buffer) != 0 ? 1 : 0];
					}
					else
					{
						result = "";
					}
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal override object GetAsVariant()
		{
			object result;
			IntPtr buffer;
			if (IsManaged)
			{
				GetData(out result, true);
			}
			else
			{
				buffer = Marshal.AllocHGlobal(2);
				try
				{
					if (GetData(buffer, true))
					{
						result = VariantHelper.op_Implicit(Marshal.ReadInt16(buffer) != 0);
					}
					else
					{
						result = Variants.Null();
					}
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			return 2;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDefaultWidth()
		{
			// Returns the length of the longer label, counting a null label as 0; on a tie it
			// takes the true label's length.
			int result;
			string falseLabel = BooleanLabels[0];
			string trueLabel = BooleanLabels[1];
			if (((falseLabel != null) ? falseLabel.Length : 0) > ((trueLabel != null) ? trueLabel.Length : 0))
			{
				string label = BooleanLabels[0];
				result = (label != null) ? label.Length : 0;
			}
			else
			{
				string label = BooleanLabels[1];
				result = (label != null) ? label.Length : 0;
			}
			return result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsBoolean(bool Value)
		{
			IntPtr buffer;
			if (DataSet.IsManaged)
			{
				SetData(VariantHelper.op_Implicit(Value), true);
			}
			else
			{
				buffer = Marshal.AllocHGlobal(2);
				try
				{
					// Writes exactly 1 or 0 into the two-byte buffer.
					if (Value)
					{
						Marshal.WriteInt16(buffer, 1);
					}
					else
					{
						Marshal.WriteInt16(buffer, 0);
					}
					SetData(buffer, true);
				}
				finally
				{
					Marshal.FreeHGlobal(buffer);
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsString([System.Runtime.InteropServices.In()] string Value)
		{
			int length;
			string falsePrefix;
			string truePrefix;
			bool isFalse;
			bool isTrue;
			// A null input counts as length zero, like an empty string.
			length = Value?.Length ?? 0;
			if (length == 0)
			{
				string falseLabel = BooleanLabels[0];
				// An empty false label lets empty input mean false; failing that, an empty true
				// label lets it mean true; otherwise empty input sets null.
				if ((falseLabel?.Length ?? 0) == 0)
				{
					SetAsBoolean(false);
				}
				else
				{
					string trueLabel = BooleanLabels[1];
					if ((trueLabel?.Length ?? 0) == 0)
					{
						SetAsBoolean(true);
					}
					else
					{
						Clear();
					}
				}
			}
			else
			{
				// The input is matched case-insensitively against the label prefix of the same
				// length. With labels False/True, "f" gives false and "TR" gives true; "x" or
				// "Falsey" matches neither and is reported as an error.
				falsePrefix = Borland.Delphi.Units.System.CopyStringPart(BooleanLabels[0], 1, length);
				isFalse = SysUtils.CompareText(Value, falsePrefix) == 0;
				// The false label is tested first, so input that prefixes both labels sets false.
				if (isFalse)
				{
					SetAsBoolean(false);
				}
				else
				{
					truePrefix = Borland.Delphi.Units.System.CopyStringPart(BooleanLabels[1], 1, length);
					isTrue = SysUtils.CompareText(Value, truePrefix) == 0;
					if (isTrue)
					{
						SetAsBoolean(true);
					}
					else
					{
						Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(22468)), new object[] { Value, DisplayName }, null);
					}
				}
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetVarValue([System.Runtime.InteropServices.In(), Variant()] object Value)
		{
			// Variants are converted to bool through the variant helper and stored through the
			// same path as SetAsBoolean.
			SetAsBoolean(VariantHelper.op_Implicit(Value));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TBooleanField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// The label array must exist before SetDefaultLabels fills it.
			BooleanLabels = new string[2];
			SetDataType(TFieldType.ftBoolean);
			SetDefaultLabels();
		}
		[Browsable(false)]
		public bool Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetAsBoolean();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetAsBoolean(value);
			}
		}
		[Browsable(true)]
		public string DisplayValues
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return DisplayValuesText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In()]
			set
			{
				ParseDisplayValues(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TBooleanField()
		{
			// Makes sure the Db unit's static state exists before any boolean field is used.
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Db).TypeHandle);
		}
	}
}
