using System;
using sy = Borland.Delphi.Units.System;
using Borland.Delphi.Units;
using Borland.Delphi;
namespace Borland.Vcl.Units
{
    public sealed partial class SysUtils
    {
        /// <summary>
        /// Turns a printf-style format into one .NET composite item per specifier and appends each
        /// formatted result to Buffer. Other text is copied as is, "%%" gives a single '%', and a
        /// lone '%' at the very end is dropped. A null Format copies nothing. The return value is
        /// Buffer's whole length, so it counts any text the buffer held before the call.
        /// </summary>
        public static uint FormatBuf(
            ref System.Text.StringBuilder Buffer,
            [System.Runtime.InteropServices.In()] string Format,
            uint FmtLen,
            [System.Runtime.InteropServices.In()] object[] Args,
            System.IFormatProvider Provider)
        {
            // Result is a 1-based position in Format, so every index subtracts 1 from it.
            uint Result = 1;
            System.Text.StringBuilder SpecifierSB;
            uint FmtLenLocal;
            // NextArg is the 0-based index of the next argument that a specifier, a '*' width or a
            // '*' precision will use. If Args is too short, the array's own index exception is
            // thrown, not a format error.
            uint NextArg = 0;
            FmtLenLocal = (uint)(Format?.Length ?? 0);
            SpecifierSB = new System.Text.StringBuilder();
            if (Result <= FmtLenLocal) {
                do {
                    if (Format[(int)Result - 1] == '%') {
                        ++Result;
                        if (Result > FmtLenLocal) {
                            break;
                        }
                        if (Format[(int)Result - 1] == '%') {
                            Buffer.Append(Format[(int)Result - 1]);
                            ++Result;
                            continue;
                        }
                        // Every specifier rebuilds its item from the same resource prefix. The
                        // code below treats that prefix as three characters long.
                        SpecifierSB.Length = 0; 
                        SpecifierSB.Append(Strings.ResourceStrings.ResolveString(654296));
                        if (Format[(int)Result - 1] == '-') {
                            SpecifierSB.Append('-');
                            ++Result;
                        }
                        if (Format[(int)Result - 1] == '*') {
                            // The '*' means take the argument and use it as the length.
                            SpecifierSB.Append(Args[NextArg]);
                            ++NextArg;
                            ++Result;
                        } else {
                            // Take all digits as the field size.
                            for (; Result < FmtLenLocal && char.IsDigit(Format[(int)Result - 1]); ++Result) {
                                SpecifierSB.Append(Format[(int)Result - 1]);
                            }
                        }
                        // This is reached only after a '*' at the very end. The digit loop never
                        // moves Result past the last character, so a format that ends in digits
                        // reaches the type switch with a digit and fails there.
                        if (Result > FmtLenLocal) {
                            ThrowFormatError();
                        }
                        // ':' signals the additional index reference
                        if (Format[(int)Result - 1] == ':') {
                            // The width just read was really an index. For "%2:d", the "2" after
                            // the prefix becomes NextArg = 2 and is cut off. For "%:d", nothing
                            // follows the prefix, so counting restarts at argument 0. Later
                            // specifiers keep counting from this new NextArg.
                            ++Result; // skip the ':'

                            // There is an existing index, it must then be replaced
                            if (SpecifierSB.Length > 3) {
                                var tmpStr = SpecifierSB.ToString(3, SpecifierSB.Length - 3);
                                NextArg = (uint)int.Parse(tmpStr);
                                SpecifierSB.Length = 3;
                            } else {
                                NextArg = 0;
                            }

                            if (Format[(int)Result - 1] == '-') {
                                SpecifierSB.Append('-');
                                ++Result;
                            }
                            if (Format[(int)Result - 1] == '*') {
                                // The '*' means take the argument and use it as the length.
                                SpecifierSB.Append(Args[NextArg]);
                                ++NextArg;
                                ++Result;
                            } else {
                                // Take all digits as the field size.
                                for (; Result < FmtLenLocal && char.IsDigit(Format[(int)Result - 1]); ++Result) {
                                    SpecifierSB.Append(Format[(int)Result - 1]);
                                }
                            }
                        }

                        // No width or index text was added, so the prefix loses its third
                        // character and only its first two remain.
                        if (SpecifierSB.Length == 3) {
                            SpecifierSB.Length = 2;
                        }

                        if (Result > FmtLenLocal) {
                            ThrowFormatError();
                        }
                        uint Index;
                        int Len;
                        // Look for a precision size.
                        if (Format[(int)Result - 1] == '.') {
                            // The specifier contains a precision.
                            ++Result; // Skip the '.'

                            if (Format[(int)Result - 1] == '*') {
                                // The '*' means take the argument and use it as the precision.
                                Index = Convert.ToUInt32(Args[NextArg]);
                                // Len -1 marks a precision taken from an argument. It is appended
                                // below as a number instead of being copied from Format.
                                Len = -1;
                                ++NextArg;
                                ++Result;
                            } else {
                                // Take all digits as the precision.
                                Index = Result - 1;
                                for (; Result < FmtLenLocal && char.IsDigit(Format[(int)Result - 1]); ++Result) {
                                }

                                // Index is the 0-based position of the first precision digit, so
                                // this is the digit count. For "%.3f": after the '.', Result is 3
                                // and Index is 2; the loop stops at 'f' with Result 4; Len = 4 - 2
                                // - 1 = 1, which copies "3". A '.' with no digits gives Len 0 and
                                // no precision.
                                Len = (int)((Result - Index) - 1);
                            }
                        } else {
                            // Len 0 means nothing is appended after the type letter.
                            Index = 0;
                            Len = 0;
                        }
                        SpecifierSB.Append(':');
                        // Only the letters below are accepted. Anything else, including a leftover
                        // digit, raises a format error. E, F, G and N keep the case written, while
                        // hex output is always an uppercase 'X'.
                        switch (Format[(int)Result - 1]) {
                            case 'D':
                            case 'U':
                            case 'd':
                            case 'u':
                                SpecifierSB.Append('d');
                                break;
                            case 'E':
                            case 'F':
                            case 'G':
                            case 'N':
                            case 'e':
                            case 'f':
                            case 'g':
                            case 'n':
                                SpecifierSB.Append(Format[(int)Result - 1]);
                                break;
                            case 'X':
                            case 'x':
                                SpecifierSB.Append('X');
                                break;
                            // M maps to the .NET currency format 'c', so the Provider's currency
                            // settings apply.
                            case 'M':
                            case 'm':
                                SpecifierSB.Append('c');
                                break;
                            // Pointers print as uppercase hex, the same as X.
                            case 'P':
                            case 'p':
                                SpecifierSB.Append('X');
                                break;
                            // S adds no letter, so the argument gets its own default text.
                            case 'S':
                            case 's':
                                break;
                            default:
                                ThrowFormatError();
                                break;
                        }

                        if (Len > 0) {
                            SpecifierSB.Append(Format, (int)Index, Len);
                        } else if (Len < 0) {
                            SpecifierSB.Append(Index);
                        }

                        SpecifierSB.Append('}');
                        // A native-size integer is converted to an int or long of the same width,
                        // so the numeric format letters act on a plain integer. With 4-byte
                        // pointers the int cast keeps every bit.
                        if (Args[NextArg] is nint) {
                            if (IntPtr.Size == 4) {
                                Buffer.AppendFormat(Provider, SpecifierSB.ToString(), (int)(IntPtr)Args[NextArg]);
                            } else {
                                Buffer.AppendFormat(Provider, SpecifierSB.ToString(), (long)(IntPtr)Args[NextArg]);
                            }
                        } else {
                            Buffer.AppendFormat(Provider, SpecifierSB.ToString(), Args[NextArg]);
                        }
                        // The argument is consumed only after formatting, so any '*' or index
                        // before it has already moved or set NextArg.
                        ++NextArg;
                    } else {
                        Buffer.Append(Format[(int)Result - 1]);
                    }
                    // Steps past the type letter, or past the literal character copied above.
                    ++Result;
                } while (Result <= FmtLenLocal);
            }
            uint Result2;
            Result2 = (uint)Buffer.Length;
            return Result2;
        }
        /// <summary>
        /// The Wide variants only forward to Format, FmtStr and FormatBuf with the same arguments,
        /// and behave exactly like them.
        /// </summary>
        public static string WideFormat([System.Runtime.InteropServices.In()] string AFormat, [System.Runtime.InteropServices.In()] params object[] Args)
        {
            string Result;
            Result = Format(AFormat, Args);
            return Result;
        }

        public static string WideFormat([System.Runtime.InteropServices.In()] string AFormat, [System.Runtime.InteropServices.In()] object[] Args, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            string Result;
            Result = Format(AFormat, Args, FormatSettings);
            return Result;
        }

        public static string WideFormat([System.Runtime.InteropServices.In()] string AFormat, [System.Runtime.InteropServices.In()] object[] Args, System.IFormatProvider Provider)
        {
            string Result;
            Result = Format(AFormat, Args, Provider);
            return Result;
        }
        public static void WideFmtStr(
            ref string AResult,
            [System.Runtime.InteropServices.In()] string AFormat,
            [System.Runtime.InteropServices.In()] params object[] Args)
        {
            FmtStr(ref AResult, AFormat, Args);
        }
        public static void WideFmtStr(
            ref string AResult,
            [System.Runtime.InteropServices.In()] string AFormat,
            [System.Runtime.InteropServices.In()] object[] Args,
            [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            FmtStr(ref AResult, AFormat, Args, FormatSettings);
        }
        public static void WideFmtStr(
            ref string AResult,
            [System.Runtime.InteropServices.In()] string AFormat,
            [System.Runtime.InteropServices.In()] object[] Args,
            System.IFormatProvider Provider)
        {
            FmtStr(ref AResult, AFormat, Args, Provider);
        }
        public static uint WideFormatBuf(
            ref System.Text.StringBuilder ABuffer,
            [System.Runtime.InteropServices.In()] string AFormat,
            uint AFmtLen,
            [System.Runtime.InteropServices.In()] params object[] Args)
        {
            uint Result;
            Result = FormatBuf(ref ABuffer, AFormat, AFmtLen, Args);
            return Result;
        }
        public static uint WideFormatBuf(
            ref System.Text.StringBuilder ABuffer,
            [System.Runtime.InteropServices.In()] string AFormat,
            uint AFmtLen,
            [System.Runtime.InteropServices.In()] object[] Args,
            [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            uint Result;
            Result = FormatBuf(ref ABuffer, AFormat, AFmtLen, Args, FormatSettings);
            return Result;
        }
        public static uint WideFormatBuf(
            ref System.Text.StringBuilder ABuffer,
            [System.Runtime.InteropServices.In()] string AFormat,
            uint AFmtLen,
            [System.Runtime.InteropServices.In()] object[] Args,
            System.IFormatProvider Provider)
        {
            uint Result;
            Result = FormatBuf(ref ABuffer, AFormat, AFmtLen, Args, Provider);
            return Result;
        }
        /// <summary>
        /// Text that fails to parse goes to RaiseConvertError with S as the message argument, so
        /// the caller gets an exception instead of a value.
        /// </summary>
        [return: Borland.Delphi.Extended()]
        public static double StrToFloat([System.Runtime.InteropServices.In()] string S)
        {
            double Result;
            double TempResult;
            if (!TryStrToFloat(S, out TempResult)) {
                RaiseConvertError(sy.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(654306)), new object[] { S });
            }
            Result = TempResult;
            return Result;
        }
        [return: Borland.Delphi.Extended()]
        public static double StrToFloat([System.Runtime.InteropServices.In()] string S, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            double Result;
            double TempResult;
            if (!TryStrToFloat(S, out TempResult, FormatSettings)) {
                RaiseConvertError(sy.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(654378)), new object[] { S });
            }
            Result = TempResult;
            return Result;
        }
        [return: Borland.Delphi.Extended()]
        public static double StrToFloat([System.Runtime.InteropServices.In()] string S, System.IFormatProvider Provider)
        {
            double Result;
            double TempResult;
            if (!TryStrToFloat(S, out TempResult, Provider)) {
                RaiseConvertError(sy.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(654450)), new object[] { S });
            }
            Result = TempResult;
            return Result;
        }
        /// <summary>
        /// Any text TryStrToFloat rejects, including null or empty, yields Default. Bad input never
        /// raises an exception here.
        /// </summary>
        [return: Borland.Delphi.Extended()]
        public static double StrToFloatDef([System.Runtime.InteropServices.In()] string S, [System.Runtime.InteropServices.In()][Borland.Delphi.Extended()] double Default)
        {
            double Result;
            double TempResult;
            if (TryStrToFloat(S, out TempResult)) {
                Result = TempResult;
            } else {
                Result = Default;
            }
            return Result;
        }
        [return: Borland.Delphi.Extended()]
        public static double StrToFloatDef([System.Runtime.InteropServices.In()] string S, [System.Runtime.InteropServices.In()][Borland.Delphi.Extended()] double Default, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            double Result;
            double TempResult;
            if (TryStrToFloat(S, out TempResult, FormatSettings)) {
                Result = TempResult;
            } else {
                Result = Default;
            }
            return Result;
        }
        [return: Borland.Delphi.Extended()]
        public static double StrToFloatDef([System.Runtime.InteropServices.In()] string S, [System.Runtime.InteropServices.In()][Borland.Delphi.Extended()] double Default, System.IFormatProvider Provider)
        {
            double Result;
            double TempResult;
            if (TryStrToFloat(S, out TempResult, Provider)) {
                Result = TempResult;
            } else {
                Result = Default;
            }
            return Result;
        }
        public static bool TryStrToFloat([System.Runtime.InteropServices.In()] string S, out double Value)
        {
            // The culture's NumberFormat may be read-only and is shared by the thread. Cloning
            // gives a writable copy that ApplyGlobalFormatSettings can change without touching the
            // culture itself.
            System.Globalization.NumberFormatInfo SrcFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
            ApplyGlobalFormatSettings(SrcFormat, false);
            bool Result;
            Result = TryStrToFloat(S, out Value, SrcFormat);
            return Result;
        }
        public static bool TryStrToFloat([System.Runtime.InteropServices.In()] string S, out double Value, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            // Same cloning reason as above; here the caller's settings are applied to the copy
            // instead of the global ones.
            System.Globalization.NumberFormatInfo SrcFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
            ApplyFormatSettings(SrcFormat, false, FormatSettings);
            bool Result;
            Result = TryStrToFloat(S, out Value, SrcFormat);
            return Result;
        }
        public static bool TryStrToFloat([System.Runtime.InteropServices.In()] string S, out double Value, System.IFormatProvider Provider)
        {
            bool Result;
            // NumberStyles.Float accepts surrounding whitespace, a leading sign, a decimal
            // separator and an exponent, but no thousands separators. So "1,000.5" fails even
            // where ',' is the group separator. A null Provider means the current culture.
            Result = double.TryParse(S, System.Globalization.NumberStyles.Float, Provider, out Value);
            return Result;
        }
        public static bool TryStrToFloat([System.Runtime.InteropServices.In()] string S, out float Value)
        {
            bool Result;
            double TempResult;
            Result = TryStrToFloat(S, out TempResult);
            float TempValue = default;
            Value = default;
            if (Result) {
                // Narrowing can leave the float range. "1e39" parses as a double but becomes
                // infinity as a float, so this throws OverflowException instead of returning
                // false. A NaN or infinity parsed from text throws the same way. When parsing
                // fails, Value stays 0.
                Value = !float.IsNaN(TempValue = (float)TempResult) && !float.IsInfinity(TempValue) ? TempValue : throw new OverflowException();
            }
            return Result;
        }
        /// <summary>
        /// Same narrowing check as the overload above; only the source of the settings differs.
        /// </summary>
        public static bool TryStrToFloat([System.Runtime.InteropServices.In()] string S, out float Value, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            bool Result;
            double TempResult;
            Result = TryStrToFloat(S, out TempResult, FormatSettings);
            float TempValue = default;
            Value = default;
            if (Result) {
                Value = !float.IsNaN(TempValue = (float)TempResult) && !float.IsInfinity(TempValue) ? TempValue : throw new OverflowException();
            }
            return Result;
        }
        public static bool TryStrToFloat([System.Runtime.InteropServices.In()] string S, out float Value, System.IFormatProvider Provider)
        {
            bool Result;
            double TempResult;
            Result = TryStrToFloat(S, out TempResult, Provider);
            float TempValue = default;
            Value = default;
            if (Result) {
                Value = !float.IsNaN(TempValue = (float)TempResult) && !float.IsInfinity(TempValue) ? TempValue : throw new OverflowException();
            }
            return Result;
        }
        public static Currency StrToCurr([System.Runtime.InteropServices.In()] string S)
        {
            Currency Result;
            if (!TryStrToCurr(S, out Result)) {
                RaiseConvertError(sy.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(654522)), new object[] { S });
            }
            return Result;
        }
        public static Currency StrToCurr([System.Runtime.InteropServices.In()] string S, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            Currency Result;
            if (!TryStrToCurr(S, out Result, FormatSettings)) {
                RaiseConvertError(sy.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(654594)), new object[] { S });
            }
            return Result;
        }
        public static Currency StrToCurr([System.Runtime.InteropServices.In()] string S, System.IFormatProvider Provider)
        {
            Currency Result;
            if (!TryStrToCurr(S, out Result, Provider)) {
                RaiseConvertError(sy.LoadResStringForType(typeof(SysConst), Strings.ResourceStrings.ResolveString(654666)), new object[] { S });
            }
            return Result;
        }
        public static Currency StrToCurrDef([System.Runtime.InteropServices.In()] string S, [System.Runtime.InteropServices.In()] Currency Default)
        {
            Currency Result;
            // Whatever the failed parse left in Result is thrown away in favour of Default.
            if (!TryStrToCurr(S, out Result)) {
                Result = Default;
            }
            return Result;
        }
        public static Currency StrToCurrDef([System.Runtime.InteropServices.In()] string S, [System.Runtime.InteropServices.In()] Currency Default, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            Currency Result;
            if (!TryStrToCurr(S, out Result, FormatSettings)) {
                Result = Default;
            }
            return Result;
        }
        public static Currency StrToCurrDef([System.Runtime.InteropServices.In()] string S, [System.Runtime.InteropServices.In()] Currency Default, System.IFormatProvider Provider)
        {
            Currency Result;
            if (!TryStrToCurr(S, out Result, Provider)) {
                Result = Default;
            }
            return Result;
        }
        public static bool TryStrToCurr([System.Runtime.InteropServices.In()] string S, out Currency Value)
        {
            // Cloned for the same reason as in TryStrToFloat, so the thread's culture is never
            // changed.
            System.Globalization.NumberFormatInfo SrcFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
            ApplyGlobalFormatSettings(SrcFormat, false);
            bool Result;
            Result = TryStrToCurr(S, out Value, SrcFormat);
            return Result;
        }
        public static bool TryStrToCurr([System.Runtime.InteropServices.In()] string S, out Currency Value, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            System.Globalization.NumberFormatInfo SrcFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
            ApplyFormatSettings(SrcFormat, false, FormatSettings);
            bool Result;
            Result = TryStrToCurr(S, out Value, SrcFormat);
            return Result;
        }
        public static bool TryStrToCurr([System.Runtime.InteropServices.In()] string S, out Currency Value, System.IFormatProvider Provider)
        {
            bool Result;
            // Uses the same Float style as the floating-point parse, so currency text is read with
            // the same style flags.
            Result = Currency.TryParse(S, System.Globalization.NumberStyles.Float, Provider, out Value);
            return Result;
        }
        /// <summary>
        /// CurrFormat decides where the symbol goes. Cases 0 and 2 pass the symbol before the
        /// value, and 1 and 3 pass it after. Any other value returns null.
        /// </summary>
        public static string AddCurrencySymbol([System.Runtime.InteropServices.In()] string Value, [System.Runtime.InteropServices.In()] string CurrSymbol, byte CurrFormat)
        {
            string Result = default;
            switch (CurrFormat) {
                case 0:
                    Result = Format(Strings.ResourceStrings.ResolveString(654738), CurrSymbol, Value);
                    break;
                case 1:
                    Result = Format(Strings.ResourceStrings.ResolveString(654750), Value, CurrSymbol);
                    break;
                case 2:
                    Result = Format(Strings.ResourceStrings.ResolveString(654762), CurrSymbol, Value);
                    break;
                case 3:
                    Result = Format(Strings.ResourceStrings.ResolveString(654776), Value, CurrSymbol);
                    break;
            }
            return Result;
        }
        public static string AddCurrencySymbol([System.Runtime.InteropServices.In()] string Value, System.IFormatProvider Provider)
        {
            // If Provider is null or gives no NumberFormatInfo, this falls back to the global
            // CurrencyString and CurrencyFormat. .NET positive currency patterns run from 0 to 3,
            // matching the cases above.
            System.Globalization.NumberFormatInfo FP = Provider?.GetFormat(typeof(System.Globalization.NumberFormatInfo)) as System.Globalization.NumberFormatInfo;
            string Result;
            if (FP != null) {
                Result = AddCurrencySymbol(Value, FP.CurrencySymbol, (byte)FP.CurrencyPositivePattern);
            } else {
                Result = AddCurrencySymbol(Value, CurrencyString, CurrencyFormat);
            }
            return Result;
        }
        /// <summary>
        /// Cases 0 to 15 follow the .NET negative currency pattern numbers. Each case passes the
        /// symbol and value in its own order, and values outside 0 to 15 return null.
        /// </summary>
        public static string AddNegCurrencySymbol([System.Runtime.InteropServices.In()] string Value, [System.Runtime.InteropServices.In()] string CurrSymbol, byte CurrFormat)
        {
            string Result = default;
            switch (CurrFormat) {
                case 0:
                    Result = Format(Strings.ResourceStrings.ResolveString(654790), CurrSymbol, Value);
                    break;
                case 1:
                    Result = Format(Strings.ResourceStrings.ResolveString(654806), CurrSymbol, Value);
                    break;
                case 2:
                    Result = Format(Strings.ResourceStrings.ResolveString(654820), CurrSymbol, Value);
                    break;
                case 3:
                    Result = Format(Strings.ResourceStrings.ResolveString(654834), CurrSymbol, Value);
                    break;
                case 4:
                    Result = Format(Strings.ResourceStrings.ResolveString(654848), Value, CurrSymbol);
                    break;
                case 5:
                    Result = Format(Strings.ResourceStrings.ResolveString(654864), Value, CurrSymbol);
                    break;
                case 6:
                    Result = Format(Strings.ResourceStrings.ResolveString(654878), Value, CurrSymbol);
                    break;
                case 7:
                    Result = Format(Strings.ResourceStrings.ResolveString(654892), Value, CurrSymbol);
                    break;
                case 8:
                    Result = Format(Strings.ResourceStrings.ResolveString(654906), Value, CurrSymbol);
                    break;
                case 9:
                    Result = Format(Strings.ResourceStrings.ResolveString(654922), CurrSymbol, Value);
                    break;
                case 10:
                    Result = Format(Strings.ResourceStrings.ResolveString(654938), Value, CurrSymbol);
                    break;
                case 11:
                    Result = Format(Strings.ResourceStrings.ResolveString(654954), CurrSymbol, Value);
                    break;
                case 12:
                    Result = Format(Strings.ResourceStrings.ResolveString(654970), CurrSymbol, Value);
                    break;
                case 13:
                    Result = Format(Strings.ResourceStrings.ResolveString(654984), Value, CurrSymbol);
                    break;
                case 14:
                    Result = Format(Strings.ResourceStrings.ResolveString(655000), CurrSymbol, Value);
                    break;
                case 15:
                    Result = Format(Strings.ResourceStrings.ResolveString(655020), Value, CurrSymbol);
                    break;
            }
            return Result;
        }
        public static string AddNegCurrencySymbol([System.Runtime.InteropServices.In()] string Value, System.IFormatProvider Provider)
        {
            System.Globalization.NumberFormatInfo FP = Provider?.GetFormat(typeof(System.Globalization.NumberFormatInfo)) as System.Globalization.NumberFormatInfo;
            string Result;
            if (FP != null) {
                // The pattern number is narrowed to a byte. Any number without a case above
                // returns null.
                Result = AddNegCurrencySymbol(Value, FP.CurrencySymbol, (byte)FP.CurrencyNegativePattern);
            } else {
                Result = AddNegCurrencySymbol(Value, CurrencyString, NegCurrFormat);
            }
            return Result;
        }
        public static string FloatToStr([Borland.Delphi.Extended()] double Value)
        {
            string Result;
            // Uses general format with precision 15 and digits 0.
            Result = FloatToStrF(Value, TFloatFormat.ffGeneral, 15, 0);
            return Result;
        }
        public static string FloatToStr([Borland.Delphi.Extended()] double Value, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            string Result;
            Result = FloatToStrF(Value, TFloatFormat.ffGeneral, 15, 0, FormatSettings);
            return Result;
        }
        public static string FloatToStr([Borland.Delphi.Extended()] double Value, System.IFormatProvider Provider)
        {
            string Result;
            Result = FloatToStrF(Value, TFloatFormat.ffGeneral, 15, 0, Provider);
            return Result;
        }
        public static string FloatToStrF([Borland.Delphi.Extended()] double Value, TFloatFormat Format, int Precision, int Digits)
        {
            // The culture's format is cloned so the thread's culture is never changed. Here true
            // is passed to ApplyGlobalFormatSettings, where the parsing routines pass false.
            System.Globalization.NumberFormatInfo DstFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
            ApplyGlobalFormatSettings(DstFormat, true);
            string Result;
            Result = FloatToStrF(Value, Format, Precision, Digits, DstFormat);
            return Result;
        }
        public static string FloatToStrF([Borland.Delphi.Extended()] double Value, TFloatFormat Format, int Precision, int Digits, [System.Runtime.InteropServices.In()] TFormatSettings FormatSettings)
        {
            System.Globalization.NumberFormatInfo DstFormat = System.Threading.Thread.CurrentThread.CurrentCulture.NumberFormat.Clone() as System.Globalization.NumberFormatInfo;
            ApplyFormatSettings(DstFormat, true, FormatSettings);
            string Result;
            Result = FloatToStrF(Value, Format, Precision, Digits, DstFormat);
            return Result;
        }
    }
}
