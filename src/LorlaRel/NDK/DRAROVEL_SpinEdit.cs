using System;
using System.ComponentModel;
using System.Globalization;
using System.Windows.Forms;
using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Numeric edit with up/down buttons (a DRAROVEL_UpDown that fills the control). Value is kept
	/// as text in the box: typing changes it, the buttons step it by Increment within
	/// MinVal..MaxVal (see DRAROVEL_UpDown), and Precision sets the decimals shown; numbers are
	/// written with a dot, as the dialogs read them back (DotStrToFloat). In spinSCALE
	/// mode the text is a scale "1:N" for a Value of 1/N.
	/// </summary>
	[ToolboxItem(true)]
	public class DRAROVEL_SpinEdit : UserControl
	{
		internal DRAROVEL_UpDown upDown;
		internal double minValue;
		internal double maxValue;
		internal double incrementValue;
		internal int precisionValue;
		internal DRAROVEL_SpinEditMode modeValue;
		internal double emptyScaleValue;

		static DRAROVEL_SpinEdit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlVarious).TypeHandle);
		}

		public DRAROVEL_SpinEdit() : base()
		{
			minValue = double.MinValue;
			maxValue = double.MaxValue;
			incrementValue = 1;
			precisionValue = 0;
			modeValue = DRAROVEL_SpinEditMode.spinVALUE;

			upDown = new DRAROVEL_UpDown();
			upDown.Dock = DockStyle.Fill;
			upDown.TextChanged += new EventHandler(upDownTextChanged);
			Controls.Add(upDown);
			Height = upDown.PreferredHeight;
			setValueText(0);
		}

		private void upDownTextChanged(object _sender, EventArgs _e)
		{
			OnTextChanged(_e);
		}

		/// <summary>Text of the edit box.</summary>
		[Browsable(true)]
		public override string Text
		{
			get { return upDown.Text; }
			set { upDown.Text = value; }
		}

		[Browsable(true)]
		public double MinVal
		{
			get { return minValue; }
			set { minValue = value; }
		}

		[Browsable(true)]
		public double MaxVal
		{
			get { return maxValue; }
			set { maxValue = value; }
		}

		/// <summary>Step of the up and down buttons; 0 disables them.</summary>
		[Browsable(true)]
		public double Increment
		{
			get { return incrementValue; }
			set { incrementValue = value; }
		}

		/// <summary>Number of decimals shown; the value is rewritten with the new precision.</summary>
		[Browsable(true)]
		public int Precision
		{
			get { return precisionValue; }
			set {
				double v = Value;
				precisionValue = value;
				setValueText(v);
			}
		}

		[Browsable(true)]
		public DRAROVEL_SpinEditMode Mode
		{
			get { return modeValue; }
			set {
				double v = Value;
				modeValue = value;
				setValueText(v);
			}
		}

		/// <summary>The number in the box; 0 while the text does not read as a number.</summary>
		[Browsable(true)]
		public double Value
		{
			get {
				double v;
				if (tryParse(Text, out v))
					return v;
				// An empty scale stands for the value it was set from: 0 (no lower limit) or a
				// limit beyond 1E+300 (no upper limit), as the legend's scale range uses them.
				if ((modeValue == DRAROVEL_SpinEditMode.spinSCALE) && (Text.Trim().Length == 0))
					return emptyScaleValue;
				return 0;
			}
			set { setValueText(value); }
		}

		/// <summary>The text reads as a number of the current mode within MinVal..MaxVal.</summary>
		public bool Valid()
		{
			double v;
			if (!tryParse(Text, out v))
				return false;
			return (v >= minValue) && (v <= maxValue);
		}

		private void setValueText(double _value)
		{
			emptyScaleValue = (_value > 1E+300) ? _value : 0;
			upDown.Text = formatValue(_value);
		}

		private string formatValue(double _value)
		{
			if (modeValue == DRAROVEL_SpinEditMode.spinSCALE) {
				if ((_value <= 0) || (_value > 1E+300))
					return "";
				return "1:" + formatNumber(1.0 / _value);
			}
			return formatNumber(_value);
		}

		private string formatNumber(double _value)
		{
			int prec = Math.Max(0, Math.Min(precisionValue, 15));
			string fmt = (prec == 0) ? "0" : "0." + new string('#', prec);
			return _value.ToString(fmt, CultureInfo.InvariantCulture);
		}

		private bool tryParse(string _text, out double _value)
		{
			string txt = (_text ?? "").Trim();
			_value = 0;
			if (modeValue == DRAROVEL_SpinEditMode.spinSCALE) {
				int p = txt.IndexOf(':');
				double a, b;
				if (p < 0) {
					if (!parseNumber(txt, out b) || (b <= 0))
						return false;
					_value = 1.0 / b;
					return true;
				}
				if (!parseNumber(txt.Substring(0, p), out a) || !parseNumber(txt.Substring(p + 1), out b) || (b <= 0))
					return false;
				_value = a / b;
				return true;
			}
			return parseNumber(txt, out _value);
		}

		private static bool parseNumber(string _text, out double _value)
		{
			string txt = _text.Trim();
			if (double.TryParse(txt, NumberStyles.Float, CultureInfo.InvariantCulture, out _value))
				return true;
			return double.TryParse(txt, NumberStyles.Float, CultureInfo.CurrentCulture, out _value);
		}

		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class MetaClass : ComponentClassType
		{
			public static MetaClass Instance;

			static MetaClass()
			{
				Instance = new MetaClass();
			}

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_SpinEdit).TypeHandle;
			}

			public virtual object CreateInstance()
			{
				return new DRAROVEL_SpinEdit();
			}
		}
	}
}
