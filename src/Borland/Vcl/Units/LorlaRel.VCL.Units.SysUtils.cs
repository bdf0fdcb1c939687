/*
 * Provides string helpers for a partial class: wrapping text at break characters, converting
 * between integers and strings, replacing substrings, parsing and printing booleans, and
 * formatting with number settings. Each StrToX parser has a throwing form, a form with a default
 * and a Try form, all built on one parse call that reports failure through an error code. Boolean
 * parsing and printing read the shared TrueBoolStrs and FalseBoolStrs tables, which InitBoolStrs
 * fills on demand before they are read. The Format, FmtStr and FormatBuf overloads pass one call
 * down to a FormatBuf that takes a NumberFormatInfo. That NumberFormatInfo is a clone of the
 * thread's culture, patched first from the global settings or a given TFormatSettings.
 */
namespace Borland.Vcl.Units
{
    using global::System;
    using global::System.Globalization;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using global::System.Text;
    using global::System.Threading;
    using global::Borland.Delphi;
    using global::Borland.Delphi.Units;

public sealed partial class SysUtils
{
#region Methods

    /// <summary>
    /// Scans Line once with 1-based indexes, splits it at the last break character before column
    /// MaxCol, and inserts BreakStr at each split. Pass counts the characters since the last split,
    /// LFPos marks the latest split point and OutPos is where the next unwritten text starts.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string WrapText([In] string Line, [In] string BreakStr, [In] char[] BreakChars, int MaxCol)
    {
        int i;
        char ch;
        int LFPos;
        string WrapText;
        int LineLen;
        int BreakLen;
        int OutPos;
        int Pass;
        char QuoteChar;
        bool ExistingBreak;
        i = 1;
        ExistingBreak = false;
        QuoteChar = ' ';
        Pass = 1;
        LFPos = 0;
        OutPos = 1;
        if (Line != null)
            LineLen = Line.Length;
        else
            LineLen = 0;
        if (BreakStr != null)
            BreakLen = BreakStr.Length;
        else
            BreakLen = 0;
        // Capacity guesses one BreakStr per MaxCol characters, e.g. 100 characters, MaxCol 45 and
        // a two-character BreakStr give 100 + 2 * 2 = 104.
        StringBuilder Builder = new StringBuilder(LineLen + BreakLen * ((LineLen - 1) / MaxCol));
        if (i <= LineLen)
        {
            do
            {
                ch = Line[i - 1];
                // Only the first character of BreakStr is compared here, and the full match is
                // checked next.
                if (ch == BreakStr[1 - 1])
                {
                    if (QuoteChar == ' ')
                    {
                        // A BreakStr already in the text outside quotes is kept as it stands and
                        // forces a split right after it, without adding another BreakStr.
                        ExistingBreak = string.CompareOrdinal(BreakStr, 0, Line, i - 1, BreakLen) == 0;
                        if (ExistingBreak)
                        {
                            // Moves i to the last character of the existing break so the split
                            // point falls after the whole BreakStr.
                            i = i + BreakLen - 1;
                            LFPos = i;
                        }
                    }
                }
                else if (ContainsChar(ch, BreakChars))
                {
                    // Break characters inside a quoted span are ignored, so quoted text is never
                    // split.
                    if (QuoteChar == ' ')
                        LFPos = i;
                }
                else if (ch == '\'' || ch == '"')
                {
                    // A quote only closes the quote that opened the span, so a double quote inside
                    // single quotes is plain text.
                    if (ch == QuoteChar)
                        QuoteChar = ' ';
                    else if (QuoteChar == ' ')
                        QuoteChar = ch;
                }
                i = i + 1;
                Pass = Pass + 1;
                // No split is made while a quoted span is open, even when Pass is past MaxCol.
                if (QuoteChar != '\'' && QuoteChar != '"')
                {
                    // A split needs a break point after the last output position, so a run longer
                    // than MaxCol with no break character stays on one line.
                    if (ExistingBreak || Pass > MaxCol && LFPos > OutPos)
                    {
                        // Characters scanned after the break point carry into the new line: a
                        // break at LFPos 3 found when i is 5 leaves Pass at 2.
                        Pass = i - LFPos;
                        // Writes everything from OutPos through the break character itself, so the
                        // break character ends the line.
                        Builder.Append(Line, OutPos - 1, LFPos - OutPos + 1);
                        if (ch != '\'' && ch != '"' && i <= LineLen)
                        {
                            // Skips further break characters, and any two-character run equal to
                            // the resource text, so the next line does not start with them.
                            do
                            {
                                if (ContainsChar(Line[i - 1], BreakChars))
                                    i = i + 1;
                                else if (string.CompareOrdinal(Strings.ResourceStrings.ResolveString(653726), 0, Line, i - 1, 2) == 0)
                                    i = i + 2;
                                else
                                    break;
                            } while (i <= LineLen);
                        }

                        // No BreakStr is added after an existing break, or when at most one
                        // character remains.
                        if (!ExistingBreak && i < LineLen)
                            Builder.Append(BreakStr);
                        // The next line starts just after the break point.
                        LFPos = LFPos + 1;
                        OutPos = LFPos;
                        ExistingBreak = false;
                    }
                }
            } while (i <= LineLen);
        }

        // Writes the text after the last split, or the whole line if no split was made.
        if (OutPos <= LineLen)
            Builder.Append(Line, OutPos - 1, LineLen - OutPos + 1);
        WrapText = Builder.ToString();
        return WrapText;
    }

    /// <summary>
    /// Widens each AnsiChar to a char through its byte value, so codes 0 to 255 map to the same
    /// char codes, then calls the string overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string WrapText([In] Borland.Delphi.AnsiString Line, [In] Borland.Delphi.AnsiString BreakStr, [In] Borland.Delphi.AnsiChar[] BreakChars, int MaxCol)
    {
        string Result;
        // A null BreakChars array becomes an empty array, so no break characters apply.
        char[] LBreakChars = new char[BreakChars != null ? BreakChars.Length : 0];
        for (int i = 0; i < LBreakChars.Length; i++)
            LBreakChars[i] = unchecked((char)((byte)BreakChars[i]));

        Result = WrapText(System.BytesToString(Line.Data), System.BytesToString(BreakStr.Data), LBreakChars, MaxCol);
        return Result;
    }

    /// <summary>
    /// Calls the main overload with BreakStr and the break characters taken from resource strings.
    /// MaxCol defaults to 45.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string WrapText([In] string Line, [DefaultParameterValue(45)] int MaxCol)
    {
        string Result;
        Result = WrapText(Line, Strings.ResourceStrings.ResolveString(653734), StrUtils.CharArrayOf(Strings.ResourceStrings.ResolveString(653742)), MaxCol);
        return Result;
    }

    /// <summary>
    /// Frees the object through TObjectHelper.Free and then clears the caller's variable, so the
    /// reference cannot be used after the free.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FreeAndNil(ref object Obj)
    {
        TObjectHelper.Free(Obj);
        Obj = null;
    }

    /// <summary>
    /// Accepts an ASCII letter or underscore first, then ASCII letters, digits and underscores.
    /// With AllowDots any dot is also accepted after the first character, so "a.b" and "a..b." pass
    /// but ".a" and "1a" fail.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsValidIdent([In] string Ident, [DefaultParameterValue(false)] bool AllowDots)
    {
        int Len = Ident?.Length ?? 0;
        if (Len == 0)
            return false;
        char First = Ident[0];
        // The check on '_' works because its code lies between 'Z' and 'a', above the 'A' lower
        // bound.
        if (!(First >= 'A' && (First <= 'Z' || First == '_' || First >= 'a' && First <= 'z')))
            return false;
        // Index runs from 2 to Len in 1-based terms, so it reads Ident[1] through the last
        // character.
        for (int Index = 2; Index <= Len; Index++)
        {
            char Ch = Ident[Index - 1];
            if (AllowDots && Ch == '.')
                continue;
            if (Ch < '0' || Ch > '9' && (Ch < 'A' || Ch > 'Z' && Ch != '_' && (Ch < 'a' || Ch > 'z')))
                return false;
        }

        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string IntToStr(int Value)
    {
        string IntToStr;
        IntToStr = Convert.ToString(Value);
        return IntToStr;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string IntToStr(long Value)
    {
        string IntToStr;
        IntToStr = Convert.ToString(Value);
        return IntToStr;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string UIntToStr(uint Value)
    {
        string UIntToStr;
        UIntToStr = Convert.ToString(Value);
        return UIntToStr;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string UIntToStr(ulong Value)
    {
        string UIntToStr;
        UIntToStr = Convert.ToString(Value);
        return UIntToStr;
    }

    /// <summary>
    /// Passes Digits before Value, so the resource format string must take its arguments in that
    /// order.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string IntToHex(int Value, int Digits)
    {
        string IntToHex = null;
        string Fmt = Strings.ResourceStrings.ResolveString(653752);
        object[] FmtArgs = new object[2];
        FmtArgs[0] = Digits;
        FmtArgs[1] = Value;
        FmtStr(ref IntToHex, Fmt, FmtArgs);
        return IntToHex;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string IntToHex(long Value, int Digits)
    {
        string IntToHex = null;
        string Fmt = Strings.ResourceStrings.ResolveString(653764);
        object[] FmtArgs = new object[2];
        FmtArgs[0] = Digits;
        FmtArgs[1] = Value;
        FmtStr(ref IntToHex, Fmt, FmtArgs);
        return IntToHex;
    }

    /// <summary>
    /// ParseInt32 sets E to a nonzero value on failure, and the converted error then carries S as
    /// its argument.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int StrToInt([In] string S)
    {
        int StrToInt;
        int E = 0;
        StrToInt = System.ParseInt32(S, ref E);
        if (E != 0)
            RaiseConvertError(System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(653776)), new object[] { S });
        return StrToInt;
    }

    /// <summary>
    /// On failure the out value from TryStrToInt is replaced with Default.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static int StrToIntDef([In] string S, int Default)
    {
        int StrToIntDef;
        if (!TryStrToInt(S, out StrToIntDef))
            StrToIntDef = Default;
        return StrToIntDef;
    }

    /// <summary>
    /// Value holds whatever ParseInt32 returned even when the result is false, so callers should
    /// only read it on success.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TryStrToInt([In] string S, out int Value)
    {
        bool TryStrToInt;
        int E = 0;
        Value = System.ParseInt32(S, ref E);
        TryStrToInt = E == 0;
        return TryStrToInt;
    }

    /// <summary>
    /// Works like StrToInt but parses an unsigned 32-bit value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static uint StrToLongWord([In] string S)
    {
        uint StrToLongWord;
        int E = 0;
        StrToLongWord = System.ParseUInt32(S, ref E);
        if (E != 0)
            RaiseConvertError(System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(653852)), new object[] { S });
        return StrToLongWord;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static uint StrToLongWordDef([In] string S, uint Default)
    {
        uint StrToLongWordDef;
        if (!TryStrToLongWord(S, out StrToLongWordDef))
            StrToLongWordDef = Default;
        return StrToLongWordDef;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TryStrToLongWord([In] string S, out uint Value)
    {
        bool TryStrToLongWord;
        int E = 0;
        Value = System.ParseUInt32(S, ref E);
        TryStrToLongWord = E == 0;
        return TryStrToLongWord;
    }

    /// <summary>
    /// Works like StrToInt but parses a 64-bit value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static long StrToInt64([In] string S)
    {
        long StrToInt64;
        int E = 0;
        StrToInt64 = System.ParseInt64(S, ref E);
        if (E != 0)
            RaiseConvertError(System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(653928)), new object[] { S });
        return StrToInt64;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static long StrToInt64Def([In] string S, [In] long Default)
    {
        long StrToInt64Def;
        if (!TryStrToInt64(S, out StrToInt64Def))
            StrToInt64Def = Default;
        return StrToInt64Def;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TryStrToInt64([In] string S, out long Value)
    {
        bool TryStrToInt64;
        int E = 0;
        Value = System.ParseInt64(S, ref E);
        TryStrToInt64 = E == 0;
        return TryStrToInt64;
    }

    /// <summary>
    /// Works like StrToInt but parses an unsigned 64-bit value.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ulong StrToUInt64([In] string S)
    {
        ulong StrToUInt64;
        int E = 0;
        StrToUInt64 = System.ParseUInt64(S, ref E);
        if (E != 0)
            RaiseConvertError(System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(654004)), new object[] { S });
        return StrToUInt64;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ulong StrToUInt64Def([In] string S, [In] ulong Default)
    {
        ulong StrToUInt64Def;
        if (!TryStrToUInt64(S, out StrToUInt64Def))
            StrToUInt64Def = Default;
        return StrToUInt64Def;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TryStrToUInt64([In] string S, out ulong Value)
    {
        bool TryStrToUInt64;
        int E = 0;
        Value = System.ParseUInt64(S, ref E);
        TryStrToUInt64 = E == 0;
        return TryStrToUInt64;
    }

    /// <summary>
    /// Searches SearchStr but copies text from S, cutting both strings at the same positions so the
    /// two stay aligned. With rfIgnoreCase both are uppercased copies of the inputs, and a null
    /// input becomes an empty string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string StringReplace([In] string S, [In] string OldPattern, [In] string NewPattern, TReplaceFlags Flags)
    {
        int SearchLength;
        StringBuilder Result;
        string SearchStr, Srch, StringReplace;
        if ((Flags & TReplaceFlags.rfIgnoreCase) != 0)
        {
            if (System.CompareStrings(S, null) != 0)
                SearchStr = S.ToUpper();
            else
                SearchStr = "";
            if (System.CompareStrings(OldPattern, null) != 0)
                Srch = OldPattern.ToUpper();
            else
                Srch = "";
        }
        else
        {
            SearchStr = S;
            Srch = OldPattern;
        }

        // Example with rfReplaceAll: "aXbXc", "X" to "-" finds Pos 2 and emits "a-" with S left as
        // "bXc". It then emits "b-", then finds no match and appends "c", giving "a-b-c".
        Result = new StringBuilder();
        while (System.CompareStrings(SearchStr, "") != 0)
        {
            // Pos is 1-based and returns 0 when there is no match. An empty S skips the loop and
            // yields an empty result.
            SearchLength = System.Pos(Srch, SearchStr);
            if (SearchLength == 0)
            {
                Result.Append(S);
                break;
            }

            // Appends the SearchLength - 1 characters before the match.
            Result.Append(S, 0, SearchLength - 1);
            Result.Append(NewPattern);
            // Drops the matched text from S by OldPattern's length. The tail is appended at once
            // if only the first match is replaced.
            S = System.CopyStringPart(S, SearchLength + (OldPattern?.Length ?? 0), int.MaxValue);
            if ((Flags & TReplaceFlags.rfReplaceAll) == 0)
            {
                Result.Append(S);
                break;
            }

            // Trims SearchStr by the same amount as S, so the next Pos result is still valid as an
            // index into S.
            SearchStr = System.CopyStringPart(SearchStr, SearchLength + (Srch?.Length ?? 0), int.MaxValue);
        }

        StringReplace = Result.ToString();
        return StringReplace;
    }

    /// <summary>
    /// Fills the true and false tables only when they are null or empty, so tables set beforehand
    /// are kept. Each table gets a word and a one-character form taken from the first character of
    /// a resource string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void InitBoolStrs()
    {
        if ((TrueBoolStrs != null ? TrueBoolStrs.Length : 0) == 0)
        {
            TrueBoolStrs = new string[2];
            TrueBoolStrs[0] = Strings.ResourceStrings.ResolveString(654080);
            TrueBoolStrs[1] = System.CharToString(Strings.ResourceStrings.ResolveString(654092)[0]);
        }

        if ((FalseBoolStrs != null ? FalseBoolStrs.Length : 0) == 0)
        {
            FalseBoolStrs = new string[2];
            FalseBoolStrs[0] = Strings.ResourceStrings.ResolveString(654104);
            FalseBoolStrs[1] = System.CharToString(Strings.ResourceStrings.ResolveString(654118)[0]);
        }
    }

    /// <summary>
    /// Throws a conversion error naming S when neither a number nor a table entry matches.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool StrToBool([In] string S, [DefaultParameterValue(false)] bool StrOnlyTest)
    {
        bool StrToBool;
        if (!TryStrToBool(S, out StrToBool, StrOnlyTest))
            RaiseConvertError(System.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(654132)), new object[] { S });
        return StrToBool;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool StrToBoolDef([In] string S, [In] bool Default, [DefaultParameterValue(false)] bool StrOnlyTest)
    {
        bool StrToBoolDef;
        if (!TryStrToBool(S, out StrToBoolDef, StrOnlyTest))
            StrToBoolDef = Default;
        return StrToBoolDef;
    }

    /// <summary>
    /// Compares Holder.Caption with each item using WideCompareText and stops at the first equal
    /// one. A null Items array gives false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static bool ContainsText([In] ref global::LabelHolder Holder, [In] params string[] Items)
    {
        bool Found = false;
        int Count = Items != null ? Items.Length : 0;
        for (int Index = 0; Index < Count; Index++)
        {
            if (WideCompareText(Holder.Caption, Items[Index]) == 0)
            {
                Found = true;
                break;
            }
        }

        return Found;
    }

    /// <summary>
    /// Unless StrOnlyTest is set, any text that parses as a number is accepted first: "0" gives
    /// false and "2.5" or "-1" give true. Other text is matched against the true table, then the
    /// false table. Value stays false on failure.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool TryStrToBool([In] string S, out bool Value, [DefaultParameterValue(false)] bool StrOnlyTest)
    {
        global::LabelHolder Holder = new global::LabelHolder();
        Holder.Caption = S;
        bool TryStrToBool;
        Value = false;
        if (!StrOnlyTest)
        {
            double LDouble;
            TryStrToBool = TryStrToFloat(Holder.Caption, out LDouble);
            if (TryStrToBool)
            {
                Value = !(LDouble == 0);
                return TryStrToBool;
            }
        }

        // The tables must be filled before ContainsText reads them.
        InitBoolStrs();
        TryStrToBool = ContainsText(ref Holder, TrueBoolStrs);
        if (TryStrToBool)
        {
            Value = true;
        }
        else
        {
            TryStrToBool = ContainsText(ref Holder, FalseBoolStrs);
            if (TryStrToBool)
            {
                Value = false;
            }
        }

        return TryStrToBool;
    }

    /// <summary>
    /// With UseBoolStrs the first entry of the true or false table is returned. Otherwise
    /// DefaultBoolStrs is read at index 1 for true and 0 for false.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string BoolToStr(bool B, [DefaultParameterValue(false)] bool UseBoolStrs)
    {
        string BoolToStr;
        if (UseBoolStrs)
        {
            InitBoolStrs();
            if (B)
                BoolToStr = TrueBoolStrs[0];
            else
                BoolToStr = FalseBoolStrs[0];
        }
        else
            BoolToStr = DefaultBoolStrs[B ? 1 : 0];
        return BoolToStr;
    }

    /// <summary>
    /// Each Format overload returns the text that the matching FmtStr overload builds.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string Format([In] string Format, [In] params object[] Args)
    {
        string Result = null;
        FmtStr(ref Result, Format, Args);
        return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string Format([In] string Format, [In] object[] Args, [In] TFormatSettings FormatSettings)
    {
        string Result = null;
        FmtStr(ref Result, Format, Args, FormatSettings);
        return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string Format([In] string Format, [In] object[] Args, IFormatProvider Provider)
    {
        string Result = null;
        FmtStr(ref Result, Format, Args, Provider);
        return Result;
    }

    /// <summary>
    /// Sizes the buffer at twice the format length and passes that length on. A null format is
    /// treated as length 0.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FmtStr(ref string Result, [In] string Format, [In] params object[] Args)
    {
        StringBuilder Buffer = new StringBuilder((Format?.Length ?? 0) << 1);
        FormatBuf(ref Buffer, Format, (uint)(Format?.Length ?? 0), Args);
        Result = Buffer.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FmtStr(ref string Result, [In] string Format, [In] object[] Args, [In] TFormatSettings FormatSettings)
    {
        StringBuilder Buffer = new StringBuilder((Format?.Length ?? 0) << 1);
        FormatBuf(ref Buffer, Format, (uint)(Format?.Length ?? 0), Args, FormatSettings);
        Result = Buffer.ToString();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static void FmtStr(ref string Result, [In] string Format, [In] object[] Args, IFormatProvider Provider)
    {
        StringBuilder Buffer = new StringBuilder((Format?.Length ?? 0) << 1);
        FormatBuf(ref Buffer, Format, (uint)(Format?.Length ?? 0), Args, Provider);
        Result = Buffer.ToString();
    }

    /// <summary>
    /// Copies the global decimal and thousand separators, and with SetCurrencySymbol the currency
    /// symbol and patterns, into NumberFormat. Each field is assigned only when it differs.
    /// NumberFormat must be writable, such as a clone.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ApplyGlobalFormatSettings(NumberFormatInfo NumberFormat, bool SetCurrencySymbol)
    {
        if (System.CompareStrings(NumberFormat.CurrencyDecimalSeparator, DecimalSeparator) != 0)
            NumberFormat.CurrencyDecimalSeparator = DecimalSeparator;
        if (System.CompareStrings(NumberFormat.CurrencyGroupSeparator, ThousandSeparator) != 0)
            NumberFormat.CurrencyGroupSeparator = ThousandSeparator;
        if (System.CompareStrings(NumberFormat.NumberDecimalSeparator, DecimalSeparator) != 0)
            NumberFormat.NumberDecimalSeparator = DecimalSeparator;
        if (System.CompareStrings(NumberFormat.NumberGroupSeparator, ThousandSeparator) != 0)
            NumberFormat.NumberGroupSeparator = ThousandSeparator;
        if (SetCurrencySymbol)
        {
            if (System.CompareStrings(NumberFormat.CurrencySymbol, CurrencyString) != 0)
                NumberFormat.CurrencySymbol = CurrencyString;
            // NumberFormatInfo rejects pattern numbers outside its allowed range with
            // ArgumentOutOfRangeException, so CurrencyFormat and NegCurrFormat must be valid .NET
            // pattern values.
            if (NumberFormat.CurrencyPositivePattern != CurrencyFormat)
                NumberFormat.CurrencyPositivePattern = CurrencyFormat;
            if (NumberFormat.CurrencyNegativePattern != NegCurrFormat)
                NumberFormat.CurrencyNegativePattern = NegCurrFormat;
        }
    }

    /// <summary>
    /// Same as ApplyGlobalFormatSettings, but takes its values from FormatSettings instead of the
    /// global variables.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ApplyFormatSettings(NumberFormatInfo NumberFormat, bool SetCurrencySymbol, [In] TFormatSettings FormatSettings)
    {
        if (System.CompareStrings(NumberFormat.CurrencyDecimalSeparator, FormatSettings.DecimalSeparator) != 0)
            NumberFormat.CurrencyDecimalSeparator = FormatSettings.DecimalSeparator;
        if (System.CompareStrings(NumberFormat.CurrencyGroupSeparator, FormatSettings.ThousandSeparator) != 0)
            NumberFormat.CurrencyGroupSeparator = FormatSettings.ThousandSeparator;
        if (System.CompareStrings(NumberFormat.NumberDecimalSeparator, FormatSettings.DecimalSeparator) != 0)
            NumberFormat.NumberDecimalSeparator = FormatSettings.DecimalSeparator;
        if (System.CompareStrings(NumberFormat.NumberGroupSeparator, FormatSettings.ThousandSeparator) != 0)
            NumberFormat.NumberGroupSeparator = FormatSettings.ThousandSeparator;
        if (SetCurrencySymbol)
        {
            if (System.CompareStrings(NumberFormat.CurrencySymbol, FormatSettings.CurrencyString) != 0)
                NumberFormat.CurrencySymbol = FormatSettings.CurrencyString;
            if (NumberFormat.CurrencyPositivePattern != FormatSettings.CurrencyFormat)
                NumberFormat.CurrencyPositivePattern = FormatSettings.CurrencyFormat;
            if (NumberFormat.CurrencyNegativePattern != FormatSettings.NegCurrFormat)
                NumberFormat.CurrencyNegativePattern = FormatSettings.NegCurrFormat;
        }
    }

    /// <summary>
    /// Clones the current thread culture's NumberFormat, so patching it leaves the thread's culture
    /// unchanged. Applies the global settings, including currency, and then calls the provider
    /// overload.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static uint FormatBuf(ref StringBuilder Buffer, [In] string Format, uint FmtLen, [In] params object[] Args)
    {
        NumberFormatInfo NumberFormat;
        uint Result;
        NumberFormat = Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
        ApplyGlobalFormatSettings(NumberFormat, true);
        // Returns what the provider overload returns.
        Result = FormatBuf(ref Buffer, Format, FmtLen, Args, NumberFormat);
        return Result;
    }

    /// <summary>
    /// Same as the overload above, but patches the clone from FormatSettings.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static uint FormatBuf(ref StringBuilder Buffer, [In] string Format, uint FmtLen, [In] object[] Args, [In] TFormatSettings FormatSettings)
    {
        NumberFormatInfo NumberFormat;
        uint Result;
        NumberFormat = Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as NumberFormatInfo;
        ApplyFormatSettings(NumberFormat, true, FormatSettings);
        Result = FormatBuf(ref Buffer, Format, FmtLen, Args, NumberFormat);
        return Result;
    }

    /// <summary>
    /// Throws a FormatException whose message is loaded from a resource.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal static void ThrowFormatError()
    {
        throw new FormatException(System.LoadResStringForType(typeof(System), Strings.ResourceStrings.ResolveString(654208)));
    }
#endregion
}
}
