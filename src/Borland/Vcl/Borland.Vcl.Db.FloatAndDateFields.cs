using Borland.Delphi;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public partial class TFloatField : Borland.Vcl.TNumericField
	{

		// Fields
		internal bool isCurrency;

		internal bool hasRange;

		internal int precisionDigits;

		internal double rangeMin;

		internal double rangeMax;

		// Nested Types
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class FloatFieldFactory : Borland.Vcl.TNumericField.NumericFieldMetaclass
		{

			public static Borland.Vcl.TFloatField.FloatFieldFactory Instance148;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FloatFieldFactory() : base()
			{
				// The handle ties this factory to the type it creates, and FClassParent links it
				// to the parent factory. This forms a chain that mirrors the field class
				// hierarchy.
				base.FInstanceTypeHandle = typeof(Borland.Vcl.TFloatField).TypeHandle;
				base.FClassParent = Borland.Vcl.TNumericField.NumericFieldMetaclass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static FloatFieldFactory()
			{
				// The singleton is created first and the field type's class constructor is run
				// after it. The Db unit is then initialized before any instance is created through
				// this factory.
				Borland.Vcl.TFloatField.FloatFieldFactory.Instance148 = new Borland.Vcl.TFloatField.FloatFieldFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TFloatField).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new Borland.Vcl.TFloatField(AOwner);
			}

		}

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCurrency(bool a)
		{
			// PropertyChanged fires only on an actual change, so reassigning the same value is
			// free.
			if (this.isCurrency != a)
			{
				this.isCurrency = a;
				this.PropertyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMaxValue(double a)
		{
			this.rangeMax = a;
			this.UpdateRangeCheck();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMinValue(double a)
		{
			this.rangeMin = a;
			this.UpdateRangeCheck();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPrecision(int a)
		{
			// Precision is clamped to 2..15 before it is compared, so 1 is stored as 2 and 20 as
			// 15. Setting an out-of-range value that clamps to the current one raises no change
			// notification.
			if (a < 2)
			{
				a = 2;
			}
			if (a > 15)
			{
				a = 15;
			}
			if (this.precisionDigits != a)
			{
				this.precisionDigits = a;
				this.PropertyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateRangeCheck()
		{
			// A range check is active only while at least one bound is nonzero, so MinValue =
			// MaxValue = 0 turns it off. Min -5 with Max 0 checks against [-5, 0], but a range of
			// exactly [0, 0] cannot be enforced.
			this.hasRange = this.rangeMin != 0.0 || this.rangeMax != 0.0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override double GetAsFloat()
		{
			if (this.IsManaged)
			{
				object obj;
				this.GetData(out obj, true);
				return Convert.ToDouble(obj);
			}
			// The 8-byte buffer matches GetDataSize and holds the raw bit pattern of the double.
			// The finally block frees it on every path, including the early return.
			IntPtr hGlobal = Marshal.AllocHGlobal(8);
			try
			{
				if (this.GetData(hGlobal, true))
				{
					return BitConverter.Int64BitsToDouble(Marshal.ReadInt64(hGlobal));
				}
				else
				{
					// No stored data gives 0.0 here, "" from AsString and Null from AsVariant.
					return 0.0;
				}
			}
			finally
			{
				Marshal.FreeHGlobal(hGlobal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetAsInteger()
		{
			// Math.Round rounds halves to even by default, so 2.5 gives 2 and 3.5 gives 4. The
			// checked conversion to long throws OverflowException for NaN, infinity or values
			// outside the long range.
			return (int)checked((long)Math.Round(this.GetAsFloat()));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetAsString()
		{
			if (this.IsManaged)
			{
				object obj;
				this.GetData(out obj, true);
				return Convert.ToString(obj);
			}
			IntPtr hGlobal = Marshal.AllocHGlobal(8);
			try
			{
				string result;
				if (this.GetData(hGlobal, true))
				{
					double num = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(hGlobal));
					// AsString formats with 15 general digits and ignores Precision and any
					// display format.
					string text = Borland.Vcl.Units.SysUtils.FloatToStrF(num, TFloatFormat.ffGeneral, 15, 0);
					result = text;
				}
				else
				{
					result = "";
				}
				return result;
			}
			finally
			{
				Marshal.FreeHGlobal(hGlobal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal override object GetAsVariant()
		{
			if (this.IsManaged)
			{
				object result;
				this.GetData(out result, true);
				return result;
			}
			IntPtr hGlobal = Marshal.AllocHGlobal(8);
			try
			{
				object result;
				if (this.GetData(hGlobal, true))
				{
					result = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(hGlobal));
				}
				else
				{
					result = Borland.Vcl.Units.Variants.Null();
				}
				return result;
			}
			finally
			{
				Marshal.FreeHGlobal(hGlobal);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			return 8;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			string text;
			// When EditFormat is empty, edit text falls back to the display format rather than to
			// an unformatted value.
			if (DisplayText || Borland.Delphi.Units.System.CompareStrings(this.EditFormat, "") == 0)
			{
				text = base.DisplayFormatText;
			}
			else
			{
				text = base.EditFormatText;
			}
			if (this.IsManaged)
			{
				object obj;
				if (this.GetData(out obj, true))
				{
					double asFloat = Convert.ToDouble(obj);
					Text = Borland.Vcl.Units.Db.FormatFloatValue(asFloat, text, this.precisionDigits, this.isCurrency, DisplayText);
				}
				else
				{
					Text = "";
				}
			}
			else
			{
				IntPtr hGlobal = Marshal.AllocHGlobal(8);
				try
				{
					if (this.GetData(hGlobal, true))
					{
						double asFloat = BitConverter.Int64BitsToDouble(Marshal.ReadInt64(hGlobal));
						Text = Borland.Vcl.Units.Db.FormatFloatValue(asFloat, text, this.precisionDigits, this.isCurrency, DisplayText);
					}
					else
					{
						Text = "";
					}
				}
				finally
				{
					Marshal.FreeHGlobal(hGlobal);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsFloat(double Value)
		{
			// The range check runs before anything is stored. SetAsInteger, SetAsString,
			// SetVarValue and Value all funnel through here, so every write path is checked.
			if (this.hasRange && (Value < this.rangeMin || Value > this.rangeMax))
			{
				base.RangeError(Value, this.rangeMin, this.rangeMax);
			}
			if (this.DataSet.IsManaged)
			{
				this.SetData(Value, true);
			}
			else
			{
				IntPtr hGlobal = Marshal.AllocHGlobal(8);
				try
				{
					// The double is written as its 64-bit pattern, the same form GetAsFloat reads
					// back with Int64BitsToDouble.
					Marshal.WriteInt64(hGlobal, BitConverter.DoubleToInt64Bits(Value));
					this.SetData(hGlobal, true);
				}
				finally
				{
					Marshal.FreeHGlobal(hGlobal);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsInteger(int Value)
		{
			this.SetAsFloat(Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsString([In()] string Value)
		{
			// An empty string clears the field to null rather than storing 0.
			if (Borland.Delphi.Units.System.CompareStrings(Value, "") == 0)
			{
				this.Clear();
			}
			else
			{
				double d;
				// A failed parse raises a database error naming the rejected text and the field's
				// DisplayName. The value is not stored.
				if (!Borland.Vcl.Units.SysUtils.TryStrToFloat(Value, out d))
				{
					string text = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(22548));
					Borland.Vcl.Units.Db.DatabaseErrorFmt(text, new object[2]
					{
						Value,
						this.DisplayName
					}, null);
				}
				this.SetAsFloat(d);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetVarValue([In()] [Variant()] object Value)
		{
			this.SetAsFloat(Convert.ToDouble(Value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override bool IsValidChar(char InputChar)
		{
			bool flag = base.IsValidChar(InputChar);
			if (!flag)
			{
				// The decimal separator is accepted on top of the characters the base class
				// allows. It is compared as a one-character string because DecimalSeparator is a
				// string.
				flag = Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CharToString(InputChar), Borland.Vcl.Units.SysUtils.DecimalSeparator) == 0;
			}
			return flag;
		}


		// Properties
		[System.ComponentModel.Browsable(false)]
		public double Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GetAsFloat();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.SetAsFloat(value);
			}
		}

		/// <summary>
		/// False is the streamed default for a plain float field. TCurrencyField redeclares the
		/// property with true.
		/// </summary>
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool currency
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.isCurrency;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.SetCurrency(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double MaxValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.rangeMax;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.SetMaxValue(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public double MinValue
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.rangeMin;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.SetMinValue(value);
			}
		}

		/// <summary>
		/// Matches the upper clamp in SetPrecision.
		/// </summary>
		[System.ComponentModel.DefaultValue(15)]
		[System.ComponentModel.Browsable(true)]
		public int Precision
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.precisionDigits;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.SetPrecision(value);
			}
		}

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TFloatField()
		{
			// Runs the Db unit's class constructor before any member of this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}

	}

	/// <summary>
	/// A float field typed ftCurrency that starts with currency formatting on. It adds no storage
	/// of its own.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public class TCurrencyField : Borland.Vcl.TFloatField
	{

		// Nested Types
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class CurrencyFieldFactory : Borland.Vcl.TFloatField.FloatFieldFactory
		{

			public static Borland.Vcl.TCurrencyField.CurrencyFieldFactory Instance149;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public CurrencyFieldFactory() : base()
			{
				base.FInstanceTypeHandle = typeof(Borland.Vcl.TCurrencyField).TypeHandle;
				base.FClassParent = Borland.Vcl.TFloatField.FloatFieldFactory.Instance148;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static CurrencyFieldFactory()
			{
				Borland.Vcl.TCurrencyField.CurrencyFieldFactory.Instance149 = new Borland.Vcl.TCurrencyField.CurrencyFieldFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCurrencyField).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new Borland.Vcl.TCurrencyField(AOwner);
			}

		}

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCurrencyField(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			// The isCurrency field is set directly, so construction raises no PropertyChanged.
			// This matches the DefaultValue of -1 (true) on the redeclared currency property.
			this.SetDataType(Borland.Vcl.TFieldType.ftCurrency);
			this.isCurrency = true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCurrencyField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}


		// Properties
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool currency
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.currency;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.currency = value;
			}
		}

	}

	/// <summary>
	/// A date-time field typed ftDate. Parsing and default text use the short date format.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public class TDateField : Borland.Vcl.TDateTimeField
	{

		// Nested Types
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DateFieldFactory : Borland.Vcl.TDateTimeField.DateTimeFieldFactory
		{

			public static Borland.Vcl.TDateField.DateFieldFactory Instance157;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DateFieldFactory() : base()
			{
				base.FInstanceTypeHandle = typeof(Borland.Vcl.TDateField).TypeHandle;
				base.FClassParent = Borland.Vcl.TDateTimeField.DateTimeFieldFactory.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DateFieldFactory()
			{
				Borland.Vcl.TDateField.DateFieldFactory.Instance157 = new Borland.Vcl.TDateField.DateFieldFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TDateField).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new Borland.Vcl.TDateField(AOwner);
			}

		}

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			// The date field reports a 4-byte data size. Reads, writes and CopyData in
			// TDateTimeField still move a full 64-bit value.
			return 4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDateField(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.SetDataType(Borland.Vcl.TFieldType.ftDate);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDateField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}
	}

	/// <summary>
	/// Holds a date-time as a double: the managed path converts from object, the unmanaged path
	/// reads a 64-bit pattern.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public class TDateTimeField : Borland.Vcl.TField
	{

		// Fields
		internal string displayFormatText;

		// Nested Types
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DateTimeFieldFactory : Borland.Vcl.TField.FieldClassType
		{
			public static Borland.Vcl.TDateTimeField.DateTimeFieldFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DateTimeFieldFactory() : base()
			{
				base.FInstanceTypeHandle = typeof(Borland.Vcl.TDateTimeField).TypeHandle;
				base.FClassParent = Borland.Vcl.TField.FieldClassType.SharedInstance;
			}


			[MethodImpl(MethodImplOptions.NoInlining)]
			static DateTimeFieldFactory()
			{
				Borland.Vcl.TDateTimeField.DateTimeFieldFactory.Instance = new Borland.Vcl.TDateTimeField.DateTimeFieldFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TDateTimeField).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new Borland.Vcl.TDateTimeField(AOwner);
			}

		}

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal unsafe bool TryGetDateTime(ref Borland.Delphi.TDateTime a)
		{
			// Returns false when the field holds no data, and leaves a unchanged in that case.
			if (this.IsManaged)
			{
				object obj;
				bool flag = this.GetData(out obj, true);
				if (flag)
				{
					a = (Borland.Delphi.TDateTime)Convert.ToDouble(obj);
				}
				return flag;
			}
			IntPtr hGlobal = Marshal.AllocHGlobal(sizeof(Borland.Delphi.TDateTime));
			bool result;
			try
			{
				// This read passes false as the second argument, and SetAsDateTime writes with
				// false too, so both directions use the same buffer layout. The float field passes
				// true.
				bool flag2 = this.GetData(hGlobal, false);
				if (flag2)
				{
					a = (Borland.Delphi.TDateTime)BitConverter.Int64BitsToDouble(Marshal.ReadInt64(hGlobal));
				}
				result = flag2;
			}
			finally
			{
				Marshal.FreeHGlobal(hGlobal);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDisplayFormat([In()] string a)
		{
			// A change notification is sent only when the format text actually differs.
			if (Borland.Delphi.Units.System.CompareStrings(this.displayFormatText, a) != 0)
			{
				this.displayFormatText = a;
				this.PropertyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CopyData(IntPtr Source, IntPtr Dest)
		{
			// Exactly 8 bytes are copied, whatever DataSize reports.
			Marshal.WriteInt64(Dest, Marshal.ReadInt64(Source));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Borland.Delphi.TDateTime GetAsDateTime()
		{
			Borland.Delphi.TDateTime dateTime = default(Borland.Delphi.TDateTime);
			// A null field reads as 0 through AsDateTime, AsFloat and Value. Only AsVariant (Null)
			// and GetText ("") tell null apart from zero.
			if (!this.TryGetDateTime(ref dateTime))
			{
				dateTime = (Borland.Delphi.TDateTime)0;
			}
			return dateTime;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override double GetAsFloat()
		{
			return (double)this.GetAsDateTime();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetAsString()
		{
			string text = default(string);
			// AsString uses the edit text (DisplayText false), so DisplayFormat never affects it.
			this.GetText(ref text, false);
			return text;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant()]
		protected internal override object GetAsVariant()
		{
			Borland.Delphi.TDateTime dateTime = default(Borland.Delphi.TDateTime);
			if (this.TryGetDateTime(ref dateTime))
			{
				object result = dateTime;
				return result;
			}
			else
			{
				return Borland.Vcl.Units.Variants.Null();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override unsafe int GetDataSize()
		{
			return sizeof(Borland.Delphi.TDateTime);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDefaultWidth()
		{
			// The default width is twice the data size plus 2. A 4-byte date or time field gets
			// 10, an 8-byte value 18.
			return (this.DataSize << 1) + 2;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			string format = default(string);
			Borland.Delphi.TDateTime dateTime = default(Borland.Delphi.TDateTime);
			if (this.TryGetDateTime(ref dateTime))
			{
				// DisplayFormat applies only to display text. Edit text and AsString always use
				// the locale formats chosen below.
				if (DisplayText && Borland.Delphi.Units.System.CompareStrings(this.displayFormatText, "") != 0)
				{
					format = this.displayFormatText;
				}
				else
				{
					switch (this.DataType)
					{
						case TFieldType.ftDate:
						{
							format = Borland.Vcl.Units.SysUtils.ShortDateFormat;
							break;
						}
						case TFieldType.ftTime:
						{
							format = Borland.Vcl.Units.SysUtils.LongTimeFormat;
							break;
						}
						case TFieldType.ftDateTime:
						{
							// A date-time whose time part is zero is shown with the short date
							// format. With any other time, or any other data type, format stays
							// unset when DateTimeToString is called.
							if (dateTime.Time() == (Borland.Delphi.TDateTime)0)
							{
								format = Borland.Vcl.Units.SysUtils.ShortDateFormat;
							}
							break;
						}
					}
				}
				Borland.Vcl.Units.SysUtils.DateTimeToString(ref Text, format, dateTime);
			}
			else
			{
				Text = "";
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override unsafe void SetAsDateTime(Borland.Delphi.TDateTime Value)
		{
			if (this.DataSet.IsManaged)
			{
				this.SetData(Value, true);
			}
			else
			{
				IntPtr hGlobal = Marshal.AllocHGlobal(sizeof(Borland.Delphi.TDateTime));
				try
				{
					Marshal.WriteInt64(hGlobal, BitConverter.DoubleToInt64Bits((double)Value));
					this.SetData(hGlobal, false);
				}
				finally
				{
					Marshal.FreeHGlobal(hGlobal);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsFloat(double Value)
		{
			this.SetAsDateTime((Borland.Delphi.TDateTime)Value);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAsString([In()] string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(Value, "") == 0)
			{
				this.Clear();
			}
			else
			{
				Borland.Delphi.TDateTime dateTime;
				// The parser follows the data type: date-only for ftDate, time-only for ftTime,
				// full date-time for everything else. Parse errors come from those calls and
				// nothing is stored.
				switch (this.DataType)
				{
					case TFieldType.ftDate:
					{
						dateTime = Borland.Vcl.Units.SysUtils.StrToDate(Value);
						break;
					}
					case TFieldType.ftTime:
					{
						dateTime = Borland.Vcl.Units.SysUtils.StrToTime(Value);
						break;
					}
					default:
					{
						dateTime = Borland.Vcl.Units.SysUtils.StrToDateTime(Value);
						break;
					}
				}
				this.SetAsDateTime(dateTime);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetVarValue([In()] [Variant()] object Value)
		{
			this.SetAsDateTime((Borland.Delphi.TDateTime)Convert.ToDouble(Value));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDateTimeField(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.SetDataType(Borland.Vcl.TFieldType.ftDateTime);
		}


		// Properties
		[System.ComponentModel.Browsable(false)]
		public Borland.Delphi.TDateTime Value
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GetAsDateTime();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.SetAsDateTime(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		public string DisplayFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.displayFormatText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			set
			{
				this.SetDisplayFormat(value);
			}
		}

		[TEditMask()]
		[System.ComponentModel.Browsable(true)]
		public string EditMask
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TEditMask()]
			get
			{
				return base.EditMask;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In()]
			[param: TEditMask()]
			set
			{
				base.EditMask = value;
			}
		}

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDateTimeField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}

	}

	/// <summary>
	/// A date-time field typed ftTime. Parsing and default text use the long time format.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Db")]
	public class TTimeField : Borland.Vcl.TDateTimeField
	{
		// Nested Types
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class TimeFieldFactory : Borland.Vcl.TDateTimeField.DateTimeFieldFactory
		{

			public static Borland.Vcl.TTimeField.TimeFieldFactory Instance212;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TimeFieldFactory() : base()
			{
				base.FInstanceTypeHandle = typeof(Borland.Vcl.TTimeField).TypeHandle;
				base.FClassParent = Borland.Vcl.TDateTimeField.DateTimeFieldFactory.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TimeFieldFactory()
			{
				Borland.Vcl.TTimeField.TimeFieldFactory.Instance212 = new Borland.Vcl.TTimeField.TimeFieldFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TTimeField).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				return new Borland.Vcl.TTimeField(AOwner);
			}

		}

		// Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int GetDataSize()
		{
			// As with TDateField, the reported size is 4 bytes while the value moved in and out is
			// 64-bit.
			return 4;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TTimeField(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			this.SetDataType(Borland.Vcl.TFieldType.ftTime);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TTimeField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}

	}
}
