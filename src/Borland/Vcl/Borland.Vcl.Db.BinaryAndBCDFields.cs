namespace Borland.Vcl {
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Vcl.Units;
  using Borland.Delphi;
  using Borland.Delphi.Units;

  /// <summary>
  /// Byte field whose stored length can be shorter than Size; StoredLength tracks the length last
  /// written.
  /// </summary>
  public class TVarBytesField: TBytesField {

  internal int StoredLength;

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override int GetDataSize() {
    // Two bytes more than Size, so the default Size of 16 gives a DataSize of 18.
    return this.Size + 2;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetAsByteArray([In] byte[] Value) {
    this.StoredLength = Value == null ?  0 : Value.Length;
    // Only a value whose length equals the whole data buffer is written directly here. Any other
    // length, including null (StoredLength 0), goes to the base setter.
    if (this.StoredLength == this.DataSize)
      if (this.DataSet.IsManaged)
                      this.SetData(Value, true);
      else {
        // The unmanaged copy lives only for the SetData call; the finally frees it even if SetData
        // throws.
        IntPtr p_ = Marshal.AllocHGlobal(this.DataSize);
        try {
          Marshal.Copy(Value, 0, p_, this.DataSize);
          this.SetData(p_, true);
        }//try
      finally {
          Marshal.FreeHGlobal(p_);
        }//finally
      }
    else
      base.SetAsByteArray(Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override byte[] GetAsByteArray() {
    byte[] Result;
    if (this.IsManaged) {
      object _Value; 
      this.GetData(out _Value, true);
      Result = (byte[])_Value;
    }
    else {
      IntPtr buffer = Marshal.AllocHGlobal(this.DataSize);
      try {
        // A field with no data yields an empty array, never null.
        if (!this.GetData(buffer, false))
          Result = new byte[0];
        else {
          // StoredLength of -1 is the constructor's sentinel for nothing stored through this field
          // yet, so the full buffer is returned; with Size 16 that is 18 bytes.
          if (this.StoredLength == -1)
            this.StoredLength = this.DataSize;
          Result = new byte[this.StoredLength];
          Marshal.Copy(buffer, Result, 0, this.StoredLength);
        }
      }
      finally {
        Marshal.FreeHGlobal(buffer);
      }
    }
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public TVarBytesField(Component AOwner): base(AOwner) {
    this.SetDataType(TFieldType.ftVarBytes);
    this.Size = 16;
    // Marks that no length has been stored yet; GetAsByteArray reads this.
    this.StoredLength = -1;
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class VarBytesFieldFactory: TBytesField.BytesFieldFactory {

  public static TVarBytesField.VarBytesFieldFactory Instance213;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public VarBytesFieldFactory() {
    this.FInstanceTypeHandle = typeof(TVarBytesField).TypeHandle;
    // Each factory points to its parent factory: VarBytes to Bytes, Bytes to Binary, Binary to the
    // shared TField instance.
    this.FClassParent = TBytesField.BytesFieldFactory.Instance118;
  }

  [MethodImpl(MethodImplOptions.NoInlining)] static VarBytesFieldFactory() {
    TVarBytesField.VarBytesFieldFactory.Instance213 = new Borland.Vcl.TVarBytesField.VarBytesFieldFactory();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override object CreateInstance(Component AOwner) {
    return new TVarBytesField(AOwner);
  }

  }

  }

  /// <summary>
  /// Fixed-length byte field whose data buffer is exactly Size bytes.
  /// </summary>
  public class TBytesField: TBinaryField {

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override int GetDataSize() {
    return this.Size;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public TBytesField(Component AOwner): base(AOwner) {
    this.SetDataType(TFieldType.ftBytes);
    this.Size = 16;
  }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class BytesFieldFactory: TBinaryField.BinaryFieldFactory {

  public static TBytesField.BytesFieldFactory Instance118;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public BytesFieldFactory() {
    this.FInstanceTypeHandle = typeof(TBytesField).TypeHandle;
    this.FClassParent = TBinaryField.BinaryFieldFactory.Instance;
  }

  [MethodImpl(MethodImplOptions.NoInlining)] static BytesFieldFactory() {
    TBytesField.BytesFieldFactory.Instance118 = new Borland.Vcl.TBytesField.BytesFieldFactory();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override object CreateInstance(Component AOwner) {
    return new TBytesField(AOwner);
  }

  }

  }

  /// <summary>
  /// Base for byte-valued fields; values move as byte arrays, and strings are converted with
  /// BytesOf and StringOf.
  /// </summary>
  public class TBinaryField: TField {

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void CopyData(IntPtr Source, IntPtr Dest) {
    // Copies exactly DataSize bytes one at a time. A DataSize of zero or less copies nothing.
    for(Int32 i = 0, last = this.DataSize - 1; i <= last; i ++) {
      Marshal.WriteByte(Dest, i, Marshal.ReadByte(Source, i));
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override string GetAsString() {
    byte[] b = this.GetAsByteArray();
    // A null or empty array gives an empty string without calling StringOf.
    return (b != null ? b.Length : 0) == 0 ? "" : Borland.Delphi.Units.System.StringOf(b);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void GetText(ref string Text, bool DisplayText) {
    Text = base.GetAsString();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: Variant()]
  protected internal override object GetAsVariant() {
    return this.GetAsByteArray();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetAsString([In] string Value) {
    // An empty string clears the field instead of storing a zero-filled array.
    if (Borland.Delphi.Units.System.CompareStrings(Value, "") == 0) {
      this.Clear();
      return ;
    }//if
    byte[] _b = Borland.Delphi.Units.System.BytesOf(Value);
    // The byte array is forced to exactly Size bytes. With Size 4, six bytes keep the first four,
    // and two bytes are followed by two zero bytes. A negative Size gives an empty array.
    if ((_b != null ? _b.Length : 0) != this.Size) {
      int newLength = this.Size < 0 ? 0 : this.Size;
      byte[] resized = new byte[newLength];
      if (this.Size > 0 && _b != null) {
        int copyLength = _b.Length > this.Size ? this.Size : _b.Length;
        if (copyLength > 0)
          Array.Copy(_b, resized, copyLength);
      }
      _b = resized;
    }//if
    this.SetAsByteArray(_b);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetText([In] string Value) {
    // Binary fields cannot be edited as text, so this always throws the error that AccessError
    // returns.
    throw this.AccessError("");
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetVarValue([In] [Variant()] object Value) {
    // Only variant arrays are accepted. An array whose element type is not byte reaches
    // SetAsByteArray as null through the as cast.
    if (Borland.Vcl.Units.Variants.VarIsArray(Value))
      this.SetAsByteArray(Value as byte[]);
    else {
      Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), ""), new object[]{ this.DisplayName}, null);
    }//else
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public TBinaryField(Component AOwner): base(AOwner) {
  }

  [DefaultValueAttribute(16)]
  [Browsable(true)]
  public new int Size {
    [MethodImpl(MethodImplOptions.NoInlining)] get { return base.Size; } [MethodImpl(MethodImplOptions.NoInlining)]  set { base.Size = value; } }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class BinaryFieldFactory: TField.FieldClassType {

  public static TBinaryField.BinaryFieldFactory Instance;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public BinaryFieldFactory() {
    this.FInstanceTypeHandle = typeof(TBinaryField).TypeHandle;
    this.FClassParent = TField.FieldClassType.SharedInstance;
  }

  [MethodImpl(MethodImplOptions.NoInlining)] static BinaryFieldFactory() {
    TBinaryField.BinaryFieldFactory.Instance = new Borland.Vcl.TBinaryField.BinaryFieldFactory();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void CheckTypeSize(int Value) {
    // A binary type of size zero is rejected.
    if (Value == 0) {
      Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), ""), null);
    }//if
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override object CreateInstance(Component AOwner) {
    return new TBinaryField(AOwner);
  }

  }

  }

  /// <summary>
  /// Decimal field held as a Currency value, with optional range limits and a display precision of
  /// 0 to 32.
  /// </summary>
  public partial class TBCDField: TNumericField {

  internal bool IsCurrency;
  internal bool HasRange;
  internal Borland.Delphi.Currency MinBound;
  internal Borland.Delphi.Currency MaxBound;
  internal int PrecisionDigits;

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetCurrencyFlag(bool a) {
    // PropertyChanged fires only on an actual change of the flag.
    if (this.IsCurrency != a) {
      this.IsCurrency = a;
      this.PropertyChanged(false);
    }//if
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetMaxValue(Borland.Delphi.Currency a) {
    this.MaxBound = a;
    this.UpdateHasRange();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetMinValue(Borland.Delphi.Currency a) {
    this.MinBound = a;
    this.UpdateHasRange();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void SetPrecision(int a) {
    // Precision may only change while the dataset is inactive. Values are clamped to 0..32, so 40
    // becomes 32 and -3 becomes 0.
    if (this.DataSet != null)
      this.DataSet.CheckInactive();
    if (a < 0)
      a = 0;
    if (a > 32)
      a = 32;
    if (this.PrecisionDigits != a) {
      this.PrecisionDigits = a;
      this.PropertyChanged(false);
    }//if
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  internal void UpdateHasRange() {
    // The range check is on only while at least one bound is nonzero. Setting just MaxValue to 100
    // leaves MinValue at 0, so -5 then fails; a range of exactly zero to zero cannot be expressed.
    this.HasRange = (this.MinBound != (Borland.Delphi.Currency)0) || (this.MaxBound != (Borland.Delphi.Currency)0);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void CopyData(IntPtr Source, IntPtr Dest) {
    // Copies one 64-bit value, the same width the unmanaged getter and setter use.
    Marshal.WriteInt64(Dest, Marshal.ReadInt64(Source));
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override TBcd GetAsBCD() {
    TBcd Result = default(TBcd);
    Borland.Delphi.Currency _V = default(Borland.Delphi.Currency);
    if (!this.GetValue(ref _V)) {
      Result = TBcd.Empty();
      Result.cmu(); }
    else {
      Result = (TBcd)_V;
      Result.cmu();
    }//else
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override Borland.Delphi.Currency GetAsCurrency() {
    Borland.Delphi.Currency Result = (Borland.Delphi.Currency)0;
    Borland.Delphi.Currency _V = default(Borland.Delphi.Currency);
    if (this.GetValue(ref _V))
      Result = _V;
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override double GetAsFloat() {
    return (double)this.GetAsCurrency();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override Int32 GetAsInteger() {
    // The currency value is rounded, not truncated, before the Int32 conversion.
    return (Int32)Borland.Delphi.Currency.op_Round(this.GetAsCurrency());
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override string GetAsString() {
    Borland.Delphi.Currency D_ = default(Borland.Delphi.Currency);
    return this.GetValue(ref D_) ? Borland.Vcl.Units.SysUtils.CurrToStrF(D_, TFloatFormat.ffGeneral, 0) : "";
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  [return: Variant()]
  protected internal override object GetAsVariant() {
    Borland.Delphi.Currency _V = default(Borland.Delphi.Currency);
    return this.GetValue(ref _V) ? _V : Borland.Vcl.Units.Variants.Null();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override Int32 GetDataSize() {
    return 34;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override Int32 GetDefaultWidth() {
    // Width is one more than Precision, so 10 gives 11. A Precision of 0 uses the inherited width.
    return this.PrecisionDigits > 0 ? this.PrecisionDigits + 1 : base.GetDefaultWidth();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void GetText(ref string Text, bool DisplayText) {
    TFloatFormat Format_ = default(TFloatFormat);
    Int32 Precision_ = default(Int32);
    string fmt_ = default(string);
    Borland.Delphi.Currency D_ = default(Borland.Delphi.Currency);
    try {
      if (this.GetValue(ref D_)) {
        // Display text uses DisplayFormat. Edit text uses EditFormat, falling back to
        // DisplayFormat when EditFormat is empty.
        fmt_ = DisplayText || Borland.Delphi.Units.System.CompareStrings(this.EditFormat, "") == 0 ? this.DisplayFormat : this.EditFormat;
        if (Borland.Delphi.Units.System.CompareStrings(fmt_, "") == 0) {
          // Currency fields show the currency format for display and a fixed format for editing,
          // both with CurrencyDecimals digits. Other fields use the general format.
          if (this.IsCurrency) {
            Format_ = DisplayText ? TFloatFormat.ffCurrency : TFloatFormat.ffFixed;
            Precision_ = Borland.Vcl.Units.SysUtils.CurrencyDecimals;
          } else {
            Format_ = TFloatFormat.ffGeneral;
            Precision_ = 0;
          }//else
          Text = Borland.Vcl.Units.SysUtils.CurrToStrF(D_, Format_, Precision_);
        }//if
        else
          Text = Borland.Vcl.Units.SysUtils.FormatCurr(fmt_, D_);
      }//if
      else
        Text = "";
    }//try
    catch (Exception) {
      // Any formatting failure becomes a resource message instead of propagating to the caller.
      Text = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), "");
    }//catch
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal bool GetValue(ref Borland.Delphi.Currency Value) {
    bool Result;
    if (this.IsManaged) {
      object _Value; 
      Result = this.GetData(out _Value, true);
      if (Result)
        Value = (Borland.Delphi.Currency)_Value; }
    else {
      // The unmanaged value is one 64-bit OLE Automation currency integer, scaled by 10,000, so
      // 12.34 is read as 123400.
      IntPtr buffer = Marshal.AllocHGlobal(8);
      try {
        Result = this.GetData(buffer, false);
        if (Result)
        Value = Borland.Delphi.Currency.FromOACurrency(Marshal.ReadInt64(buffer));
      }
      finally {
        Marshal.FreeHGlobal(buffer);
      }
    }
    return Result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetAsBCD([In] TBcd Value) {
    this.SetAsCurrency((Borland.Delphi.Currency)Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetAsCurrency(Borland.Delphi.Currency Value) {
    // Every setter of this field routes through here, so the range applies to float, integer,
    // string, BCD and variant input alike.
    if (this.HasRange && (Value < this.MinBound || Value > this.MaxBound))
      this.RangeError((double)Value, (double)this.MinBound, (double)this.MaxBound);
    if (this.DataSet.IsManaged)
      this.SetData(Value, true);
    else {
      IntPtr _p = Marshal.AllocHGlobal(8);
      try {
        Marshal.WriteInt64(_p, Value.ToOACurrency());
        this.SetData(_p, false);
      }//try
      finally {
        Marshal.FreeHGlobal(_p);
      }//finally
    }//else
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetAsFloat(double Value) {
    this.SetAsCurrency((Borland.Delphi.Currency)Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetAsInteger(Int32 Value) {
    this.SetAsCurrency((Borland.Delphi.Currency)Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetAsString([In] string Value) {
    Borland.Delphi.Currency B_;
    // An empty string clears the field rather than storing zero.
    if (Borland.Delphi.Units.System.CompareStrings(Value, "") == 0) {
      this.Clear();
      return ;
    }//if
    if (!(Borland.Vcl.Units.SysUtils.TryStrToCurr(Value, out B_)))
    {
      Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), ""), new object[]{ Value, this.DisplayName}, null);
    }//if
    this.SetAsCurrency(B_);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void SetVarValue([In] [Variant()] object Value) {
    this.SetAsCurrency((Borland.Delphi.Currency)Value);
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override bool IsValidChar(char InputChar) {
    // The current decimal separator is accepted in addition to the characters the base field
    // allows.
    bool valid = base.IsValidChar(InputChar);
    if (!valid)
      valid = Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CharToString(InputChar), Borland.Vcl.Units.SysUtils.DecimalSeparator) == 0;
    return valid;
  }

  [Browsable(false)]
  public Borland.Delphi.Currency Value {
    [MethodImpl(MethodImplOptions.NoInlining)] get { return this.GetAsCurrency(); } [MethodImpl(MethodImplOptions.NoInlining)]  set { this.SetAsCurrency(value); } }

    [DefaultValueAttribute((short)0)]
  [Browsable(true)]
  public bool currency {
    [MethodImpl(MethodImplOptions.NoInlining)] get { return this.IsCurrency; } [MethodImpl(MethodImplOptions.NoInlining)]  set { this.SetCurrencyFlag(value); } }

    [Browsable(true)]
  public Borland.Delphi.Currency MaxValue {
    [MethodImpl(MethodImplOptions.NoInlining)] get { return this.MaxBound; } [MethodImpl(MethodImplOptions.NoInlining)]  set { this.SetMaxValue(value); } }

    [Browsable(true)]
  public Borland.Delphi.Currency MinValue {
    [MethodImpl(MethodImplOptions.NoInlining)] get { return this.MinBound; } [MethodImpl(MethodImplOptions.NoInlining)]  set { this.SetMinValue(value); } }

    [Browsable(true)]
  [DefaultValueAttribute(0)]
  public int Precision {
    [MethodImpl(MethodImplOptions.NoInlining)] get { return this.PrecisionDigits; } [MethodImpl(MethodImplOptions.NoInlining)]  set { this.SetPrecision(value); } }

    [Browsable(true)]
  [DefaultValueAttribute(4)]
  public new int Size {
    [MethodImpl(MethodImplOptions.NoInlining)] get { return base.Size; } [MethodImpl(MethodImplOptions.NoInlining)]  set { base.Size = value; } }

  [ComVisible(false)]
  [CLSCompliant(false)]
  public class BCDFieldFactory: TNumericField.NumericFieldMetaclass {

  public static TBCDField.BCDFieldFactory Instance108;

  [MethodImpl(MethodImplOptions.NoInlining)]
  public BCDFieldFactory() {
    this.FInstanceTypeHandle = typeof(TBCDField).TypeHandle;
    this.FClassParent = TNumericField.NumericFieldMetaclass.Instance;
  }

  [MethodImpl(MethodImplOptions.NoInlining)] static BCDFieldFactory() {
    TBCDField.BCDFieldFactory.Instance108 = new Borland.Vcl.TBCDField.BCDFieldFactory();
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  protected internal override void CheckTypeSize(int Value) {
    // Sizes above 32 are rejected, matching the upper clamp on Precision.
    if (Value > 32) {
      Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), ""), null);
    }//if
  }

  [MethodImpl(MethodImplOptions.NoInlining)]
  public override object CreateInstance(Component AOwner) {
    return new TBCDField(AOwner);
  }

  }

  }

}
