using Borland.Delphi;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Summary field whose value is never stored in a record. Every read asks the owning data set
	/// through GetAggregateValue, so DataSet must be set before reading.
	/// </summary>
	[TUnitName("Borland.Vcl.Db")]
	public class TAggregateField : Borland.Vcl.TField
	{
		internal bool activeState;

		internal bool currencyEnabled;

		internal string displayName;

		internal string displayFormat;

		internal string expression;

		internal int groupingLevel;

		internal string indexName;

		internal object handle;

		internal int precision;

		internal TFieldType resultType;

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class AggregateFieldTypeInfo : Borland.Vcl.TField.FieldClassType
		{
			public static Borland.Vcl.TAggregateField.AggregateFieldTypeInfo Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public AggregateFieldTypeInfo()
			{
				base.FInstanceTypeHandle = typeof(Borland.Vcl.TAggregateField).TypeHandle;
				base.FClassParent = Borland.Vcl.TField.FieldClassType.SharedInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object result = new Borland.Vcl.TAggregateField(AOwner);
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static AggregateFieldTypeInfo()
			{
				Borland.Vcl.TAggregateField.AggregateFieldTypeInfo.Instance = new Borland.Vcl.TAggregateField.AggregateFieldTypeInfo();
				// Runs the field's class constructor too, which in turn runs the unit's, before
				// the metaclass instance is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TAggregateField).TypeHandle);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual internal void SetHandle(object Value)
		{
			handle = Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetActive(bool value)
		{
			if (value != activeState)
			{
				activeState = value;
				try
				{
					Reset();
				}
				catch (Exception caught)
				{
					object exceptionObject = caught;
					Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
					// On failure the field ends inactive whichever way it was being switched, not
					// at its previous state, and the exception still propagates.
					activeState = false;
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		virtual internal object GetHandle()
		{
			return handle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetGroupingLevel(int value)
		{
			// Definition setters set the new value first so Reset sees it, and put back the
			// previous value if Reset throws. The field never keeps a grouping level, index or
			// expression the data set rejected.
			if (value != groupingLevel)
			{
				int previous = groupingLevel;
				try
				{
					groupingLevel = value;
					Reset();
				}
				catch (Exception caught)
				{
					object exceptionObject = caught;
					Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
					groupingLevel = previous;
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetIndexName(string value)
		{
			string previous = null;
			if (Borland.Delphi.Units.System.CompareStrings(value, indexName) != 0)
			{
				try
				{
					previous = indexName;
					indexName = value;
					Reset();
				}
				catch (Exception caught)
				{
					object exceptionObject = caught;
					Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
					indexName = previous;
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetExpression(string value)
		{
			string previous = null;
			if (Borland.Delphi.Units.System.CompareStrings(value, expression) != 0)
			{
				try
				{
					previous = expression;
					expression = value;
					Reset();
				}
				catch (Exception caught)
				{
					object exceptionObject = caught;
					Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
					expression = previous;
					throw;
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPrecision(int value)
		{
			// Precision is clamped to 2..15 before the comparison, so 20 is stored as 15 and 0 as
			// 2. A change is reported only if the clamped value differs.
			if (value < 2)
			{
				value = 2;
			}
			if (value > 15)
			{
				value = 15;
			}
			if (precision != value)
			{
				precision = value;
				// Precision, currency and display format only affect how the value is shown, so
				// they raise a property change instead of calling Reset.
				PropertyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCurrency(bool value)
		{
			if (currencyEnabled != value)
			{
				currencyEnabled = value;
				PropertyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetAsString()
		{
			return Variants.VarToStr(DataSet.GetAggregateValue(this));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal override object GetAsVariant()
		{
			return DataSet.GetAggregateValue(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void GetText(ref string Text, bool DisplayText)
		{
			string formatString = null;
			// Text stays empty when the aggregate is null.
			Text = "";
			object aggregateValue = DataSet.GetAggregateValue(this);
			if (!Variants.VarIsNull(aggregateValue))
			{
				TFieldType fieldType = resultType;
				// Relies on the enum order: ftFloat through ftBCD, plus ftFMTBcd, count as
				// numeric.
				if ((fieldType >= TFieldType.ftFloat && fieldType <= TFieldType.ftBCD) || fieldType == TFieldType.ftFMTBcd)
				{
					if (DisplayText)
					{
						// The display format is used only for display text, so edit text always
						// takes the default formatting below.
						formatString = displayFormat;
					}
					if (Borland.Delphi.Units.System.CompareStrings(formatString, "") == 0)
					{
						TFloatFormat format;
						int digits;
						// Currency values use currency format for display and fixed format for
						// editing, both with the system currency decimals. Other numbers use
						// general format with Precision significant digits.
						if (currencyEnabled)
						{
							if (DisplayText)
							{
								format = TFloatFormat.ffCurrency;
							}
							else
							{
								format = TFloatFormat.ffFixed;
							}
							digits = SysUtils.CurrencyDecimals;
						}
						else
						{
							format = TFloatFormat.ffGeneral;
							digits = 0;
						}
						Text = SysUtils.FloatToStrF(Convert.ToDouble(aggregateValue), format, precision, digits);
					}
					else
					{
						Text = SysUtils.FormatFloat(formatString, Convert.ToDouble(aggregateValue));
					}
				}
				else if (fieldType >= TFieldType.ftDate && fieldType <= TFieldType.ftDateTime)
				{
					// A non-empty display format wins only for display text. Otherwise the default
					// depends on DataType.
					if (DisplayText && Borland.Delphi.Units.System.CompareStrings(displayFormat, "") != 0)
					{
						formatString = displayFormat;
					}
					else
					{
						switch (DataType)
						{
						case TFieldType.ftDate:
							formatString = SysUtils.ShortDateFormat;
							break;
						case TFieldType.ftTime:
							formatString = SysUtils.LongTimeFormat;
							break;
						case TFieldType.ftDateTime:
						{
							TDateTime dateTime = (TDateTime)aggregateValue;
							// A date-time whose time part is exactly zero is shown with the short
							// date format.
							if (dateTime.Time() == 0.0)
							{
								formatString = SysUtils.ShortDateFormat;
							}
							break;
						}
						}
					}
					SysUtils.DateTimeToString(ref Text, formatString, Convert.ToDateTime(aggregateValue));
				}
				else
				{
					Text = Variants.VarToStr(aggregateValue);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void Reset()
		{
			// Does nothing without a data set or while the field is loading, so properties
			// streamed in at load time do not touch the data set.
			if (DataSet != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
			{
				// With a designer attached, the aggregate is rebuilt inside BeginDesign/EndDesign,
				// and EndDesign runs even if ResetAggField throws. Without one, CheckInactive
				// requires the data set to be closed for the definition to change.
				if (DataSet.dataSetDesigner != null)
				{
					DataSet.Designer.BeginDesign();
					try
					{
						DataSet.ResetAggField(this);
					}
					finally
					{
						DataSet.Designer.EndDesign();
					}
				}
				else
				{
					DataSet.CheckInactive();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDisplayFormat([In] string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(displayFormat, Value) != 0)
			{
				displayFormat = Value;
				PropertyChanged(false);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TAggregateField(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			// New fields start hidden, of unknown type, as aggregate kind, with precision 15 to
			// match the DefaultValue on Precision.
			SetDataType(TFieldType.ftUnknown);
			VisibleFlag = false;
			FieldKindValue = TFieldKind.fkAggregate;
			precision = 15;
		}

		[Browsable(false)]
		public object Handle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetHandle();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetHandle(value);
			}
		}

		[Browsable(false)]
		public TFieldType ResultType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return resultType;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Stored without Reset. This value picks the numeric, date or plain branch in
				// GetText.
				resultType = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool Active
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return activeState;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetActive(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public bool currency
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return currencyEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetCurrency(value);
			}
		}

		[Browsable(true)]
		public string DisplayName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return displayName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				// Stored directly, with no property change raised.
				displayName = value;
			}
		}

		[Browsable(true)]
		public string DisplayFormat
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return displayFormat;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetDisplayFormat(value);
			}
		}

		[Browsable(true)]
		public string Expression
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return expression;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetExpression(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)4)]
		new public TFieldKind FieldKind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.FieldKind;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.FieldKind = value;
			}
		}

		[Browsable(true)]
		[DefaultValue(0)]
		public int GroupingLevel
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return groupingLevel;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetGroupingLevel(value);
			}
		}

		[Browsable(true)]
		public string IndexName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return indexName;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetIndexName(value);
			}
		}

		[Browsable(true)]
		[DefaultValue(15)]
		public int Precision
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return precision;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetPrecision(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		new public bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Visible;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Visible = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TAggregateField()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}
	}
}
