namespace Borland.Vcl
{
[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
public struct TFormatSettings
{
    #pragma warning disable 0649
    public byte CurrencyFormat ;
    public byte NegCurrFormat ;
    public string ThousandSeparator ;
    public string DecimalSeparator ;
    public byte CurrencyDecimals ;
    public string DateSeparator ;
    public string TimeSeparator ;
    public string ListSeparator ;
    public string CurrencyString ;
    public string ShortDateFormat ;
    public string LongDateFormat ;
    public string TimeAMString ;
    public string TimePMString ;
    public string ShortTimeFormat ;
    public string LongTimeFormat ;
    public string[] ShortMonthNames ;
    public string[] LongMonthNames ;
    public string[] ShortDayNames ;
    public string[] LongDayNames ;
    public ushort TwoDigitYearCenturyWindow ;
    #pragma warning restore 0649
    /// <summary>
    /// A default struct leaves all four name arrays null, so call this before filling them: month
    /// arrays get 12 slots and day arrays get 7.
    /// </summary>
    public void __Initialize__(){ShortMonthNames=new string[12];LongMonthNames=new string[12];ShortDayNames=new string[7];LongDayNames=new string[7];}
    /// <summary>
    /// Copying the struct copies only the array references. Cloning gives this copy its own arrays,
    /// so later edits do not reach other copies. The arrays must be non-null first, or Clone
    /// throws.
    /// </summary>
    public void CloneNameArrays()
    {
      ShortMonthNames = (string[] )ShortMonthNames.Clone( );
      LongMonthNames = (string[] )LongMonthNames.Clone( );
      ShortDayNames = (string[] )ShortDayNames.Clone( );
      LongDayNames = (string[] )LongDayNames.Clone( );
    }

}
}
