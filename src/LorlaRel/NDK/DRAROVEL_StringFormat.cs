/*
 * Turns one variant value into text under a pattern string, with Format choosing the path by the
 * value's variant type. Numbers go through FormatVariant to FormatNumber. FormatNumber reads
 * either a standard letter with an optional digit count, or a custom pattern of up to three
 * ';'-separated sections. A custom section is parsed by ParsePattern, split into sign, integer and
 * fraction digits by SplitValue, and laid out right to left by FormatCustomNumber, NextDigit and
 * AppendChar, which share one MixedValueRecord and one CharBufferRecord passed by ref. Date values
 * go through FormatDateTime, which groups runs of one pattern letter with SwitchToken and hands
 * each finished run to an Append helper that writes into a shared DateTimeRecord. Booleans pick a
 * section with SelectSection, strings are cut by ExtractSubstring, and any exception becomes a
 * resource string.
 */
namespace LorlaRel.NDK {
   using System;
   using System.Runtime.CompilerServices;
   using System.Runtime.InteropServices;
   using App.ObjectValues;
   using CharBuffers;
   using MixedValues;

   /// <summary>
   /// Holds static formatting routines plus TObject-style members; instances carry no fields of
   /// their own, and class-level calls take a StringFormatClass reference as Self.
   /// </summary>
   [Borland.Delphi.TUnitName("LorlaRel.NDK.GisStringFormat")]
   public class DRAROVEL_StringFormat {
      /// <summary>
      /// Variant type codes as returned by Variants.VarType; GetTypeDigits, IsIntegerType and
      /// SplitValue compare against them.
      /// </summary>
      private const int VarSmallint = 2;
      private const int VarInteger = 3;
      private const int VarSingle = 4;
      private const int VarDouble = 5;
      private const int VarCurrency = 6;
      private const int VarDecimal = 14;
      private const int VarShortInt = 16;
      private const int VarByte = 17;
      private const int VarWord = 18;
      private const int VarLongWord = 19;
      private const int VarInt64 = 20;
      private const int VarUInt64 = 21;

      /// <summary>
      /// Runs the static constructor of Units.GisStringFormat first, so that type's static
      /// initialisation has happened before this class is used.
      /// </summary>
      static DRAROVEL_StringFormat() {
         RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStringFormat).TypeHandle);
      }

      internal static string FormatVariant([In] string _format, [In] [Borland.Vcl.Variant] object _value) {
         // A fresh record per call: FormatNumber and its helpers store the parsed pattern and
         // split digits in it, so no state carries over between calls. Value keeps the original
         // value for SplitValue's type check, even when a section is later formatted with an
         // absolute value or zero.
         MixedValueRecord values = default(MixedValueRecord);
         values.Value = _value;
         return FormatNumber(ref values, _format, values.Value);
      }

      /// <summary>
      /// <para>Format one DateTime value using format pattern.	</para>
      /// </summary>
      /// <param name="_format">
      /// <para>format pattern</para>
      /// </param>
      /// <param name="_value">
      /// <para>value to be converted using format pattern</para>
      /// </param>
      /// <returns>
      /// <para>text representing value using pattern</para>
      /// </returns>
      internal static string FormatDateTime([In] string _format, [In] Borland.Delphi.TDateTime _value) {
         // DecodeDate and DecodeTime fill these fields in argument order, so the names are
         // shifted: Month gets the year, Day the month, Hour the day, Minute the hour, Second the
         // minute, Millisecond the second and Year the milliseconds. The Append helpers read them
         // that way.
         DateTimeRecord state = default(DateTimeRecord);
         state.Timestamp = _value;
         state.Name = "";
         Borland.Vcl.Units.SysUtils.DecodeDate(state.Timestamp, ref state.Month, ref state.Day, ref state.Hour);
         Borland.Vcl.Units.SysUtils.DecodeTime(state.Timestamp, ref state.Minute, ref state.Second, ref state.Millisecond, ref state.Year);
         // Offset is the letter token whose run is pending (0 for none or a literal) and Id is how
         // many characters that run has; SwitchToken keeps both up to date.
         state.Offset = 0;
         state.Id = 0;
         // A null or empty format skips the loop and returns an empty string.
         int length = _format?.Length ?? 0;
         // Consecutive equal letters extend one run. Example: "dd/MM" gives a 'd' run of 2,
         // flushed by AppendDay when '/' arrives; then '/' is copied, and an 'M' run of 2 is
         // flushed by the final call. SwitchToken has no output for tokens 4, 7 and 13 ('g', 'K',
         // 'z'), so those letters add nothing.
         for (int position = 1; position <= length; position++) {
            switch (_format[position - 1]) {
            case 'd': SwitchToken(ref state, 1); break;
            case 'f': SwitchToken(ref state, 2); break;
            case 'F': SwitchToken(ref state, 3); break;
            case 'g': SwitchToken(ref state, 4); break;
            case 'h': SwitchToken(ref state, 5); break;
            case 'H': SwitchToken(ref state, 6); break;
            case 'K': SwitchToken(ref state, 7); break;
            case 'm': SwitchToken(ref state, 8); break;
            case 'M': SwitchToken(ref state, 9); break;
            case 's': SwitchToken(ref state, 10); break;
            case 't': SwitchToken(ref state, 11); break;
            case 'y': SwitchToken(ref state, 12); break;
            case 'z': SwitchToken(ref state, 13); break;
            default:
               // Flushes any pending run before the literal is appended, which keeps the output in
               // pattern order.
               SwitchToken(ref state, 0);
               state.Name = state.Name + Borland.Delphi.Units.System.CharToString(_format[position - 1]);
               break;
            }
         }
         // Flushes the last run; without it a pattern ending in a letter would lose that part.
         SwitchToken(ref state, 0);
         return state.Name;
      }

      /// <summary>
      /// <para>Format one text value use format pattern</para>
      /// </summary>
      /// <param name="_format">
      /// <para>format pattern</para>
      /// </param>
      /// <param name="_value">
      /// <para>value to be converted using format pattern</para>
      /// </param>
      /// <returns>
      /// <para>text representing value using pattern</para>
      /// </returns>
      internal static string ExtractSubstring([In] string _format, [In] string _value) {
         char ch;
         string result;
         // Format grammar: digits before the first '$', 'S' or 's' form the start index, and
         // digits after it form the end index. A '-' flips the sign of whichever index is being
         // read, and 'S' or 's' also request upper or lower case. Indices are 1-based and the end
         // is inclusive.
         int startIndex = 0;
         int startSign = 1;
         int endIndex = 0;
         int endSign = 1;
         bool isLiteral = false;
         bool toLower = false;
         bool toUpper = false;
         bool inStart = true;
         int first = LorlaRel.NDK.Units.GisDefs.StringFirst();
         int last = LorlaRel.NDK.Units.GisDefs.StringLast(_format);
         // Stops at the first character outside that grammar; the whole format is then returned
         // unchanged as literal text.
         for (int position = first; position <= last && !isLiteral; position++) {
            ch = _format[position - 1];
            switch (ch) {
            case '$':
               inStart = false;
               break;
            case 'S':
               toUpper = true;
               inStart = false;
               break;
            case 's':
               toLower = true;
               inStart = false;
               break;
            case '-':
               if (inStart)
                  startSign = startSign * -1;
               else
                  endSign = endSign * -1;
               break;
            default:
               if (ch >= '0' && ch <= '9') {
                  if (inStart)
                     startIndex = startIndex * 10 + (ch - '0');
                  else
                     endIndex = endIndex * 10 + (ch - '0');
               } else
                  isLiteral = true;
               break;
            }
         }
         if (isLiteral)
            result = _format;
         else {
            // If either index is missing, the whole value is taken (1 to 8192), with any signs
            // still applied afterwards.
            if (startIndex == 0 || endIndex == 0) {
               startIndex = 1;
               endIndex = 8192;
            }
            // Negative indices count from the end, so -1 is the last character.
            startIndex = startIndex * startSign;
            endIndex = endIndex * endSign;
            int length = _value?.Length ?? 0;
            // Example with "abcdef" (length 6) and format "-3$-1": start = 6 - 3 + 1 = 4 and count
            // = 6 - 1 + 1 - 4 + 1 = 3, giving "def". With "2$4", start is 2 and count 3, giving
            // "bcd".
            int start;
            if (startIndex > 0)
               start = startIndex;
            else
               start = length + startIndex + 1;
            int count;
            if (endIndex > 0)
               count = endIndex - start + 1;
            else
               count = length + endIndex + 1 - start + 1;
            // A start before the first character is clamped to 1, and the positions that lay
            // before it are taken off the count.
            if (start <= 0) {
               count = count + start - 1;
               start = 1;
            }
            // An end before the start yields an empty string.
            if (count <= 0)
               result = "";
            else {
               // Shifts the 1-based start by StringFirst() - 1 before the copy.
               start = start + LorlaRel.NDK.Units.GisDefs.StringFirst() - 1;
               // When both 'S' and 's' appear, upper case wins.
               if (toUpper)
                  result = Borland.Vcl.Units.SysUtils.WideUpperCase(Borland.Delphi.Units.System.CopyStringPart(_value, start, count));
               else if (toLower)
                  result = Borland.Vcl.Units.SysUtils.WideLowerCase(Borland.Delphi.Units.System.CopyStringPart(_value, start, count));
               else
                  result = Borland.Delphi.Units.System.CopyStringPart(_value, start, count);
            }
         }
         return result;
      }

      internal static string SelectSection([In] string _format, [In] bool _value) {
         // Splits at the first ';': the characters before it form the section returned for true,
         // and everything after it, later ';' included, forms the section for false. Example:
         // "Yes;No" returns "Yes" for true and "No" for false. An empty section keeps start -1 and
         // length 0.
         int firstStart = -1;
         int firstLength = 0;
         int secondStart = -1;
         int secondLength = 0;
         bool inFirst = true;
         int first = LorlaRel.NDK.Units.GisDefs.StringFirst();
         int last = LorlaRel.NDK.Units.GisDefs.StringLast(_format);
         for (int position = first; position <= last; position++) {
            char ch = _format[position - 1];
            if (ch == ';') {
               if (inFirst)
                  inFirst = false;
               else
                  secondLength++;
            } else if (inFirst) {
               // The start is the first character seen in a section; each section is one unbroken
               // run, so counting its characters gives its length.
               if (firstStart == -1)
                  firstStart = position;
               firstLength++;
            } else {
               if (secondStart == -1)
                  secondStart = position;
               secondLength++;
            }
         }
         if (_value)
            return Borland.Delphi.Units.System.CopyStringPart(_format, firstStart, firstLength);
         return Borland.Delphi.Units.System.CopyStringPart(_format, secondStart, secondLength);
      }

      public static string Format([In] string _format, [In] [Borland.Vcl.Variant] object _value) {
         string result = null;
         // Any exception from conversion or formatting, such as a value Convert cannot turn into
         // the required type, is caught and replaced by resource string 311956; ExceptionObject is
         // set only while that string is resolved.
         try {
            // An empty format returns the value's default string form instead of formatting it.
            if (Borland.Delphi.Units.System.CompareStrings(_format, "") == 0) {
               result = LorlaRel.NDK.Units.GisDefs.GetVariantAsString(_value);
            } else {
               DRAROVEL_VariantType varType = LorlaRel.NDK.Units.GisDefs.GetVariantType(_value);
               // Variant types not listed here leave the result null.
               switch (varType) {
               case DRAROVEL_VariantType.gisVarInt:
               case DRAROVEL_VariantType.gisVarUInt:
               case DRAROVEL_VariantType.gisVarFloat:
                  result = FormatVariant(_format, _value);
                  break;
               case DRAROVEL_VariantType.gisVarInt64:
               case DRAROVEL_VariantType.gisVarUInt64:
                  // Both 64-bit kinds are passed on as a long, so an unsigned value above
                  // long.MaxValue makes Convert.ToInt64 throw and ends in the error string.
                  long longValue = Convert.ToInt64(_value);
                  result = FormatVariant(_format, longValue);
                  break;
               case DRAROVEL_VariantType.gisVarFixed:
                  // Fixed-point values are formatted as a double.
                  result = FormatVariant(_format, Convert.ToDouble(_value));
                  break;
               case DRAROVEL_VariantType.gisVarDateTime:
                  // Converted to DateTime, then to TDateTime by the assignment.
                  Borland.Delphi.TDateTime dateValue = Convert.ToDateTime(_value);
                  result = FormatDateTime(_format, dateValue);
                  break;
               case DRAROVEL_VariantType.gisVarBoolean:
                  // Booleans choose between the two ';'-sections of the format.
                  result = SelectSection(_format, LorlaRel.NDK.Units.GisDefs.VarToBoolean(_value));
                  break;
               case DRAROVEL_VariantType.gisVarAnsiString:
               case DRAROVEL_VariantType.gisVarWideString:
                  // Strings are cut and optionally recased following ExtractSubstring's index
                  // grammar.
                  result = ExtractSubstring(_format, LorlaRel.NDK.Units.GisDefs.VarToString(_value));
                  break;
               }
            }
         } catch (Exception ex) {
            Borland.Delphi.Units.System.ExceptionObject = ex;
            result = global::Strings.ResourceStrings.ResolveString(311956);
            Borland.Delphi.Units.System.ExceptionObject = null;
         }
         return result;
      }

      /// <summary>
      /// This and the members below forward to TObjectHelper, passing this instance or the class
      /// reference Self, to provide the TObject-style interface.
      /// </summary>
      public void Free() {
         Borland.Delphi.TObjectHelper.Free(this);
      }

      [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public Borland.Delphi.ComponentClassType ClassType() {
         return Borland.Delphi.TObjectHelper.ClassType(this);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static string ClassName(DRAROVEL_StringFormat.StringFormatClass Self) {
         return Borland.Delphi.TObjectHelper.ClassName(Self);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static bool ClassNameIs(DRAROVEL_StringFormat.StringFormatClass Self, [In] string Name) {
         return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
      public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_StringFormat.StringFormatClass Self) {
         return Borland.Delphi.TObjectHelper.ClassParent(Self);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static Type ClassInfo(DRAROVEL_StringFormat.StringFormatClass Self) {
         return Borland.Delphi.TObjectHelper.ClassInfo(Self);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static bool InheritsFrom(DRAROVEL_StringFormat.StringFormatClass Self, Borland.Delphi.ComponentClassType AClass) {
         return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_StringFormat.StringFormatClass Self, [In] string AName) {
         return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
      }

      [Borland.Delphi.TMethodAttribute(4u)]
      public static string MethodName(DRAROVEL_StringFormat.StringFormatClass Self, System.Reflection.MemberInfo ACode) {
         return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
      }

      public object FieldAddress([In] string AName) {
         return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
      }

      public void Dispatch(ref object Message) {
         Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
      }

      /// <summary>
      /// Counts placeholders: Start before the first '.', End after it. Length is the
      /// 1-based position of the first '0', or 1024 when the mask has none.
      /// </summary>
      private static void ParsePattern([In] ref MixedValueRecord values, string pattern) {
         // Label keeps the pattern for FormatCustomNumber's backward scan. Example: "#,##0.00"
         // gives Start 4, End 2 and Length 5; ',' and any other character leave the counts
         // unchanged.
         values.Label = pattern;
         values.Start = 0;
         values.End = 0;
         values.Length = 1024;
         bool afterSeparator = false;
         int count = values.Label?.Length ?? 0;
         for (int position = 1; position <= count; position++) {
            switch (values.Label[position - 1]) {
            case '#':
               if (afterSeparator)
                  values.End = values.End + 1;
               else
                  values.Start = values.Start + 1;
               break;
            case '0':
               if (afterSeparator)
                  values.End = values.End + 1;
               else
                  values.Start = values.Start + 1;
               // Only the first '0' is recorded, because Length stays 1024 until one is seen.
               if (values.Length == 1024)
                  values.Length = position;
               break;
            case ',':
               break;
            case '.':
               afterSeparator = true;
               break;
            }
         }
      }

      private static void SplitValue([In] ref MixedValueRecord values, [In] [Borland.Vcl.Variant] object _custom_value) {
         // Rounds to End decimal places, so with End 2 the value 3.14159 becomes 3.14.
         values.Ratio = Borland.Vcl.Units.Math.RoundTo(Convert.ToDouble(_custom_value), (Borland.Vcl.TRoundToRange)(-values.End));
         string text;
         // The type check uses the original value in values.Value, not the argument, which may be
         // an absolute value or zero. Doubles are printed through resource pattern 311966 with the
         // rounded Ratio. Other types are rounded to a whole number and printed with up to 15
         // significant digits, followed by resource string 311980.
         if (Borland.Vcl.Units.Variants.VarType(values.Value) == VarDouble) {
            string pattern = global::Strings.ResourceStrings.ResolveString(311966);
            text = Borland.Vcl.Units.SysUtils.Format(pattern, new object[] { values.Ratio });
         } else {
            double rounded = Math.Round(Convert.ToDouble(_custom_value));
            text = Borland.Vcl.Units.SysUtils.FloatToStrF(rounded, Borland.Vcl.TFloatFormat.ffGeneral, 15, 0)
               + global::Strings.ResourceStrings.ResolveString(311980);
         }
         // Scans up to the first ',' or '.': signPosition ends at the last '+' or '-' before it,
         // and separatorPosition ends at the separator itself, or stays 1024 when there is none.
         int signPosition = 0;
         int separatorPosition = 1024;
         int length = text?.Length ?? 0;
         for (int position = 1; position <= length; position++) {
            char ch = text[position - 1];
            if (ch == '+' || ch == '-')
               signPosition = position;
            else if (ch == ',' || ch == '.') {
               separatorPosition = position;
               break;
            }
         }
         // Separator holds the sign character, or '\0' when there is none, which AppendChar later
         // drops.
         if (signPosition > 0)
            values.Separator = text[signPosition - 1];
         else
            values.Separator = '\0';
         // Example: for text "-12.35" with End 2, the sign is at 1 and the separator at 4, so
         // Prefix is "12" and Suffix is "35". Suffix is limited to End characters.
         values.Prefix = Borland.Delphi.Units.System.CopyStringPart(text, signPosition + 1, separatorPosition - signPosition - 1);
         values.Suffix = Borland.Delphi.Units.System.CopyStringPart(text, separatorPosition + 1, Math.Min(1024, values.End));
         // IsEnabled is false only when Prefix equals resource string 312020; FormatCustomNumber
         // then leaves out integer '#' digits until some digit has been written.
         values.IsEnabled = Borland.Delphi.Units.System.CompareStrings(values.Prefix, global::Strings.ResourceStrings.ResolveString(312020)) != 0;
      }

      private static string FormatCustomNumber([In] ref MixedValueRecord values, [In] string pattern, [In] [Borland.Vcl.Variant] object _custom_value) {
         // Trace for pattern "0.00" with Prefix "3" and Suffix "14": the last '0' takes '4' and
         // the next takes '1'. The '.' is written because a fraction digit was, and the first '0'
         // takes '3'. Reversing "41.3" yields "3.14".
         ParsePattern(ref values, pattern);
         SplitValue(ref values, _custom_value);
         // Output is built backwards in a 1024-character buffer and reversed at the end. Length is
         // the index of the last written character, -1 when empty. End counts Prefix digits still
         // to place and Start counts Suffix digits. IsEscaped starts true when the pattern has
         // fraction placeholders and is cleared by NextDigit when the last Suffix digit is taken.
         CharBufferRecord buffer = default(CharBufferRecord);
         buffer.Buffer = new char[1024];
         buffer.Length = -1;
         buffer.End = values.Prefix?.Length ?? 0;
         buffer.Start = values.Suffix?.Length ?? 0;
         buffer.IsEscaped = values.End > 0;
         bool started = false;
         // remaining counts unfilled placeholders, so that leftover integer digits and the sign
         // can be written right after the leftmost placeholder.
         int remaining = values.Start + values.End;
         int position = values.Label?.Length ?? 0;
         char digit;
         // The pattern is read right to left, so digits are taken from the least significant end.
         while (position >= 1) {
            char patternChar = values.Label[position - 1];
            switch (patternChar) {
            case '#':
               // In the fraction phase '#' drops zeros on the right until a non-zero digit is
               // written; after that every digit is kept. Example: "0.##" with Suffix "50" drops
               // the '0', then writes '5' and the point, giving "N.5" where N is the integer
               // digit.
               if (buffer.IsEscaped) {
                  digit = NextDigit(ref values, ref buffer);
                  if (digit != '0' || started) {
                     started = true;
                     AppendChar(ref buffer, digit);
                  }
               } else {
                  digit = NextDigit(ref values, ref buffer);
                  // In the integer phase an exhausted '#' becomes '0' only when it lies to the
                  // right of the pattern's first '0'; otherwise the '\0' is dropped.
                  if (digit == '\0' && position > values.Length)
                     digit = '0';
                  if (started || values.IsEnabled)
                     AppendChar(ref buffer, digit);
               }
               remaining--;
               break;
            case '0':
               // '0' always writes a digit, padding with '0' once the integer digits run out.
               if (buffer.IsEscaped) {
                  started = true;
                  digit = NextDigit(ref values, ref buffer);
                  AppendChar(ref buffer, digit);
               } else {
                  digit = NextDigit(ref values, ref buffer);
                  if (digit == '\0')
                     digit = '0';
                  AppendChar(ref buffer, digit);
               }
               remaining--;
               break;
            case '.':
               // The point is written only after a fractional digit. ',' falls to the default
               // branch and is copied as text.
               if (started)
                  AppendChar(ref buffer, '.');
               break;
            default:
               AppendChar(ref buffer, patternChar);
               break;
            }
            // Once the leftmost placeholder is filled, every integer digit still left is written,
            // so wide numbers are not cut to the pattern, and then the sign is written. remaining
            // drops to -1 so this runs once. Literals further left then come before the sign in
            // the result.
            if (remaining == 0 && values.Start + values.End > 0) {
               while (true) {
                  digit = NextDigit(ref values, ref buffer);
                  if (digit == '\0')
                     break;
                  AppendChar(ref buffer, digit);
               }
               AppendChar(ref buffer, values.Separator);
               remaining--;
            }
            position--;
         }
         // An empty buffer (Length -1) gives a zero-length array and an empty string.
         char[] chars = new char[buffer.Length + 1];
         Array.Copy(buffer.Buffer, chars, chars.Length);
         Array.Reverse(chars);
         return new string(chars);
      }

      private static char NextDigit([In] ref MixedValueRecord values, [In] ref CharBufferRecord buffer) {
         char result;
         // Hands out digits from the right: first from Suffix, last character first, then from
         // Prefix, then '\0' once both are used up. Taking the last Suffix digit ends the fraction
         // phase by clearing IsEscaped.
         if (buffer.Start > 0) {
            result = values.Suffix[buffer.Start - 1];
            buffer.Start = buffer.Start - 1;
            buffer.IsEscaped = buffer.Start > 0;
         } else if (buffer.End > 0) {
            result = values.Prefix[buffer.End - 1];
            buffer.End = buffer.End - 1;
         } else
            result = '\0';
         return result;
      }

      private static void AppendChar([In] ref CharBufferRecord buffer, [In] char value) {
         // '\0' is never stored, so callers can pass a missing digit or sign without checking.
         if (value != '\0') {
            buffer.Length = buffer.Length + 1;
            buffer.Buffer[buffer.Length] = value;
         }
      }

      private static string FormatNumber([In] ref MixedValueRecord values, [In] string pattern, [Borland.Vcl.Variant] object _value) {
         string result = null;
         ObjectHolder holder = default(ObjectHolder);
         holder.Value = _value;
         // A state machine: state 1 reads a standard specifier letter and its default digit count,
         // 2 checks for a following digit, and 3 reads the digit count. States 4 and 5 scan a
         // custom pattern for ';' section breaks. A pattern stays standard only when it is wholly
         // a letter plus optional digits; any further character moves to state 4, which resets
         // kind to 0. Example: "N3" gives kind 8 with 3 digits, while "N3x" becomes a custom
         // pattern.
         int position = 1;
         int state = 1;
         int kind = 0;
         int digits = 0;
         int secondSection = 1024;
         int thirdSection = 1024;
         int length = pattern?.Length ?? 0;
         while (position <= length) {
            char ch = pattern[position - 1];
            switch (state) {
            case 1:
               // 'E', 'G' and 'X' are case-sensitive and set the case of the output; the other
               // letters accept either case.
               switch (ch) {
               case 'C':
               case 'c':
                  kind = 1;
                  digits = 2;
                  break;
               case 'D':
               case 'd':
                  kind = 2;
                  digits = 0;
                  break;
               case 'E':
                  kind = 3;
                  digits = 6;
                  break;
               case 'e':
                  kind = 4;
                  digits = 6;
                  break;
               case 'F':
               case 'f':
                  kind = 5;
                  digits = 2;
                  break;
               case 'G':
                  kind = 6;
                  digits = GetTypeDigits(ref holder);
                  break;
               case 'g':
                  kind = 7;
                  digits = GetTypeDigits(ref holder);
                  break;
               case 'N':
               case 'n':
                  kind = 8;
                  digits = 2;
                  break;
               case 'P':
               case 'p':
                  kind = 9;
                  digits = 2;
                  break;
               case 'R':
               case 'r':
                  kind = 10;
                  break;
               case 'X':
                  kind = 11;
                  digits = 0;
                  break;
               case 'x':
                  kind = 12;
                  digits = 0;
                  break;
               default:
                  state = 4;
                  break;
               }
               if (state == 1) {
                  position++;
                  state = 2;
               }
               break;
            case 2:
               // The position is not advanced, so state 3 reads this same digit.
               if (ch >= '0' && ch <= '9') {
                  digits = 0;
                  state = 3;
               } else
                  state = 4;
               break;
            case 3:
               if (ch >= '0' && ch <= '9') {
                  digits = digits * 10 + (ch - '0');
                  position++;
               } else
                  state = 4;
               break;
            case 4:
               kind = 0;
               // secondSection and thirdSection are 1-based positions just after the first and a
               // later ';'. Each further ';' in state 5 moves thirdSection again, so the last one
               // counts.
               if (ch == ';') {
                  secondSection = position + 1;
                  state = 5;
               }
               position++;
               break;
            case 5:
               kind = 0;
               if (ch == ';') {
                  thirdSection = position + 1;
                  state = 5;
               }
               position++;
               break;
            }
         }
         long number;
         string text;
         switch (kind) {
         case 0:
            // With three sections, positive values use the first, negative ones the second with
            // the absolute value, and zero the third.
            if (thirdSection < 1024) {
               if (Convert.ToDouble(holder.Value) > 0)
                  result = FormatCustomNumber(ref values, Borland.Delphi.Units.System.CopyStringPart(pattern, 1, secondSection - 2), holder.Value);
               else if (Convert.ToDouble(holder.Value) < 0)
                  result = FormatCustomNumber(ref values, Borland.Delphi.Units.System.CopyStringPart(pattern, secondSection, thirdSection - secondSection - 1), Math.Abs(Convert.ToDouble(holder.Value)));
               else
                  result = FormatCustomNumber(ref values, Borland.Delphi.Units.System.CopyStringPart(pattern, thirdSection, 1024), (sbyte)0);
            } else if (secondSection < 1024) {
               // With two sections, zero and positive values use the first and negative ones the
               // second with the absolute value. Example: "#,##0;(#,##0)" gives secondSection 7,
               // so copying 5 characters from 1 yields "#,##0", and -5 is laid out in "(#,##0)" as
               // 5, so no '-' is written.
               if (Convert.ToDouble(holder.Value) >= 0)
                  result = FormatCustomNumber(ref values, Borland.Delphi.Units.System.CopyStringPart(pattern, 1, secondSection - 2), holder.Value);
               else
                  result = FormatCustomNumber(ref values, Borland.Delphi.Units.System.CopyStringPart(pattern, secondSection, 1024), Math.Abs(Convert.ToDouble(holder.Value)));
            } else
               result = FormatCustomNumber(ref values, pattern, holder.Value);
            break;
         case 1:
            // Here and below, FloatToStrF does the work, with digits as the decimal places or
            // precision.
            result = Borland.Vcl.Units.SysUtils.FloatToStrF(Convert.ToDouble(holder.Value), Borland.Vcl.TFloatFormat.ffCurrency, 100, digits);
            break;
         case 2:
            // Zero-pads the magnitude to digits characters using a run of zeros from IntToHex(0,
            // digits). Example: "D5" with 42 gives padding "000" and "00042", and a negative value
            // is prefixed with resource string 312026. When the number is already wide enough, the
            // plain Int64 text is kept.
            number = Convert.ToInt64(holder.Value);
            result = Convert.ToString(number);
            string absolute = Convert.ToString(Math.Abs(number));
            int absoluteLength = absolute?.Length ?? 0;
            if (digits > absoluteLength) {
               string zeros = Borland.Vcl.Units.SysUtils.IntToHex(0, digits);
               string padding = Borland.Delphi.Units.System.CopyStringPart(zeros, 1, digits - absoluteLength);
               if (Convert.ToDouble(holder.Value) < 0)
                  result = global::Strings.ResourceStrings.ResolveString(312026) + padding + absolute;
               else
                  result = padding + absolute;
            }
            break;
         case 3:
            // Precision is digits + 1 significant digits, one of them before the point, with three
            // exponent digits; 'E' uppercases the text and 'e' lowercases it.
            text = Borland.Vcl.Units.SysUtils.FloatToStrF(Convert.ToDouble(holder.Value), Borland.Vcl.TFloatFormat.ffExponent, digits + 1, 3);
            result = string.IsNullOrEmpty(text) ? "" : text.ToUpper();
            break;
         case 4:
            text = Borland.Vcl.Units.SysUtils.FloatToStrF(Convert.ToDouble(holder.Value), Borland.Vcl.TFloatFormat.ffExponent, digits + 1, 3);
            result = string.IsNullOrEmpty(text) ? "" : text.ToLower();
            break;
         case 5:
            result = Borland.Vcl.Units.SysUtils.FloatToStrF(Convert.ToDouble(holder.Value), Borland.Vcl.TFloatFormat.ffFixed, 100, digits);
            break;
         case 6:
            // Integer variants print in full unless they are longer than digits; then they fall
            // back to general format with that precision. Example: a Byte gets 3 from
            // GetTypeDigits, so 255 stays "255".
            if (IsIntegerType(ref holder)) {
               number = Convert.ToInt64(holder.Value);
               result = Convert.ToString(number);
               if ((result?.Length ?? 0) > digits) {
                  text = Borland.Vcl.Units.SysUtils.FloatToStrF(number, Borland.Vcl.TFloatFormat.ffGeneral, digits, 3);
                  result = string.IsNullOrEmpty(text) ? "" : text.ToUpper();
               }
            } else {
               text = Borland.Vcl.Units.SysUtils.FloatToStrF(Convert.ToDouble(holder.Value), Borland.Vcl.TFloatFormat.ffGeneral, digits, 3);
               result = string.IsNullOrEmpty(text) ? "" : text.ToUpper();
            }
            break;
         case 7:
            if (IsIntegerType(ref holder)) {
               number = Convert.ToInt64(holder.Value);
               result = Convert.ToString(number);
               if ((result?.Length ?? 0) > digits) {
                  text = Borland.Vcl.Units.SysUtils.FloatToStrF(number, Borland.Vcl.TFloatFormat.ffGeneral, digits, 3);
                  result = string.IsNullOrEmpty(text) ? "" : text.ToLower();
               }
            } else {
               text = Borland.Vcl.Units.SysUtils.FloatToStrF(Convert.ToDouble(holder.Value), Borland.Vcl.TFloatFormat.ffGeneral, digits, 3);
               result = string.IsNullOrEmpty(text) ? "" : text.ToLower();
            }
            break;
         case 8:
            result = Borland.Vcl.Units.SysUtils.FloatToStrF(Convert.ToDouble(holder.Value), Borland.Vcl.TFloatFormat.ffNumber, 100, digits);
            break;
         case 9:
            // Multiplies by 100 and formats as a number; no percent sign is added here.
            result = Borland.Vcl.Units.SysUtils.FloatToStrF(Convert.ToDouble(holder.Value) * 100, Borland.Vcl.TFloatFormat.ffNumber, 100, digits);
            break;
         case 10:
            // General format with 15 significant digits, independent of digits.
            result = Borland.Vcl.Units.SysUtils.FloatToStrF(Convert.ToDouble(holder.Value), Borland.Vcl.TFloatFormat.ffGeneral, 15, 0);
            break;
         case 11:
            number = Convert.ToInt64(holder.Value);
            // digits is the minimum hex width; 'X' and 'x' pick the letter case.
            text = Borland.Vcl.Units.SysUtils.IntToHex(number, digits);
            result = string.IsNullOrEmpty(text) ? "" : text.ToUpper();
            break;
         case 12:
            number = Convert.ToInt64(holder.Value);
            text = Borland.Vcl.Units.SysUtils.IntToHex(number, digits);
            result = string.IsNullOrEmpty(text) ? "" : text.ToLower();
            break;
         }
         return result;
      }

      private static int GetTypeDigits([In] ref ObjectHolder holder) {
         // Default precision for 'G' and 'g' by variant type, with 10 for any type not listed.
         int varType = Borland.Vcl.Units.Variants.VarType(holder.Value);
         switch (varType) {
         case VarWord: return 5;
         case VarLongWord: return 10;
         case VarByte: return 3;
         case VarCurrency: return 15;
         case VarShortInt: return 3;
         case VarSmallint: return 5;
         case VarInteger: return 10;
         case VarInt64: return 19;
         case VarUInt64: return 20;
         case VarSingle: return 7;
         case VarDouble: return 15;
         case VarDecimal: return 29;
         default: return 10;
         }
      }

      private static bool IsIntegerType([In] ref ObjectHolder holder) {
         // True only for the integer variant codes, which lets 'G' and 'g' print integers without
         // rounding.
         int varType = Borland.Vcl.Units.Variants.VarType(holder.Value);
         switch (varType) {
         case VarWord:
         case VarLongWord:
         case VarByte:
         case VarShortInt:
         case VarSmallint:
         case VarInteger:
         case VarInt64:
         case VarUInt64:
            return true;
         default:
            return false;
         }
      }

      private static void AppendDay([In] ref DateTimeRecord state) {
         string text = null;
         string pattern;
         // Id is the length of the 'd' run: lengths 1 to 3 each pick a resource pattern, and 4 or
         // more share the last one; DateTimeToString renders that pattern for the timestamp.
         switch (state.Id) {
         case 1: pattern = global::Strings.ResourceStrings.ResolveString(312032); break;
         case 2: pattern = global::Strings.ResourceStrings.ResolveString(312038); break;
         case 3: pattern = global::Strings.ResourceStrings.ResolveString(312046); break;
         default: pattern = global::Strings.ResourceStrings.ResolveString(312056); break;
         }
         Borland.Vcl.Units.SysUtils.DateTimeToString(ref text, pattern, state.Timestamp);
         state.Name = state.Name + text;
      }

      private static void AppendFraction([In] ref DateTimeRecord state) {
         // Year holds the milliseconds. The first Id characters, at most 7, of that number padded
         // to three digits and followed by a resource string are kept.
         string text = state.Year.ToString("000") + global::Strings.ResourceStrings.ResolveString(312068);
         // Example: 45 ms becomes "045", and a run of 2 keeps "04".
         int count = state.Id >= 1 && state.Id <= 6 ? state.Id : 7;
         state.Name = state.Name + Borland.Delphi.Units.System.CopyStringPart(text, 1, count);
      }

      private static void AppendFractionDecoded([In] ref DateTimeRecord state) {
         // Re-decodes the timestamp so Year again holds the milliseconds; unlike AppendFraction,
         // the number is not padded. Example: 123 ms with a run of 2 gives "12".
         Borland.Vcl.Units.SysUtils.DecodeDate(state.Timestamp, ref state.Month, ref state.Day, ref state.Hour);
         Borland.Vcl.Units.SysUtils.DecodeTime(state.Timestamp, ref state.Minute, ref state.Second, ref state.Millisecond, ref state.Year);
         string text = Convert.ToString(state.Year);
         int count = state.Id >= 1 && state.Id <= 6 ? state.Id : 7;
         state.Name = state.Name + Borland.Delphi.Units.System.CopyStringPart(text, 1, count);
      }

      private static void AppendHour12([In] ref DateTimeRecord state) {
         int hour;
         // Minute holds the hour of day here: 0 becomes 12 and 13 to 23 lose 12, so 15 gives 3.
         if (state.Minute > 12)
            hour = state.Minute - 12;
         else if (state.Minute == 0)
            hour = 12;
         else
            hour = state.Minute;
         string text = Convert.ToString(hour);
         // A single 'h' writes the bare hour; longer runs put resource string 312086 before a
         // one-digit hour.
         if (state.Id == 1)
            state.Name = state.Name + text;
         else if ((text?.Length ?? 0) == 1)
            state.Name = state.Name + global::Strings.ResourceStrings.ResolveString(312086) + text;
         else
            state.Name = state.Name + text;
      }

      private static void AppendHour24([In] ref DateTimeRecord state) {
         // Minute holds the 0 to 23 hour; as in AppendHour12, a run longer than 1 prefixes a
         // one-digit hour, here with resource string 312092.
         string text = Convert.ToString(state.Minute);
         if (state.Id == 1)
            state.Name = state.Name + text;
         else if ((text?.Length ?? 0) == 1)
            state.Name = state.Name + global::Strings.ResourceStrings.ResolveString(312092) + text;
         else
            state.Name = state.Name + text;
      }

      private static void AppendMinute([In] ref DateTimeRecord state) {
         string text = null;
         string pattern;
         // 'm' always means minutes here; a run of 1 and a longer run select different resource
         // patterns for DateTimeToString.
         if (state.Id == 1)
            pattern = global::Strings.ResourceStrings.ResolveString(312098);
         else
            pattern = global::Strings.ResourceStrings.ResolveString(312104);
         Borland.Vcl.Units.SysUtils.DateTimeToString(ref text, pattern, state.Timestamp);
         state.Name = state.Name + text;
      }

      private static void AppendMonth([In] ref DateTimeRecord state) {
         string text = null;
         string pattern;
         // As with days, 'M' run lengths 1 to 3 each have a pattern and longer runs share one.
         switch (state.Id) {
         case 1: pattern = global::Strings.ResourceStrings.ResolveString(312112); break;
         case 2: pattern = global::Strings.ResourceStrings.ResolveString(312118); break;
         case 3: pattern = global::Strings.ResourceStrings.ResolveString(312126); break;
         default: pattern = global::Strings.ResourceStrings.ResolveString(312136); break;
         }
         Borland.Vcl.Units.SysUtils.DateTimeToString(ref text, pattern, state.Timestamp);
         state.Name = state.Name + text;
      }

      private static void AppendSecond([In] ref DateTimeRecord state) {
         string text = null;
         string pattern;
         // The same choice as AppendMinute, applied to the 's' run.
         if (state.Id == 1)
            pattern = global::Strings.ResourceStrings.ResolveString(312148);
         else
            pattern = global::Strings.ResourceStrings.ResolveString(312154);
         Borland.Vcl.Units.SysUtils.DateTimeToString(ref text, pattern, state.Timestamp);
         state.Name = state.Name + text;
      }

      private static void AppendTimeMarker([In] ref DateTimeRecord state) {
         string text = null;
         Borland.Vcl.Units.SysUtils.DateTimeToString(ref text, global::Strings.ResourceStrings.ResolveString(312162), state.Timestamp);
         // A single 't' keeps only the first character of the rendered marker.
         if (state.Id == 1)
            state.Name = state.Name + Borland.Delphi.Units.System.CopyStringPart(text, 1, 1);
         else
            state.Name = state.Name + text;
      }

      private static void AppendYear([In] ref DateTimeRecord state) {
         // Month holds the year here. A single 'y' prints years below 10 as one digit; larger
         // years go through a resource pattern.
         if (state.Id == 1) {
            if (state.Month < 10) {
               state.Name = state.Name + Convert.ToString(state.Month);
            } else {
               string text = null;
               Borland.Vcl.Units.SysUtils.DateTimeToString(ref text, global::Strings.ResourceStrings.ResolveString(312174), state.Timestamp);
               state.Name = state.Name + text;
            }
         } else {
            // Longer runs keep the last Id characters of resource string 312180 followed by the
            // year. Example: a run of 2 on year 2024 yields "24", and a run of 4 yields "2024".
            string text = global::Strings.ResourceStrings.ResolveString(312180) + Convert.ToString(state.Month);
            state.Name = state.Name + Borland.Delphi.Units.System.CopyStringPart(text, (text?.Length ?? 0) - state.Id + 1, 1024);
         }
      }

      private static void SwitchToken([In] ref DateTimeRecord state, [In] int token) {
         // When the token changes, the pending run is written by its Append helper, using Id as
         // its length, and Id restarts. Offsets 0, 4, 7 and 13 write nothing. For the same token
         // only Id grows, so "yyyy" reaches Id 4 before the flush.
         if (state.Offset != token) {
            switch (state.Offset) {
            case 1: AppendDay(ref state); break;
            case 2: AppendFraction(ref state); break;
            case 3: AppendFractionDecoded(ref state); break;
            case 5: AppendHour12(ref state); break;
            case 6: AppendHour24(ref state); break;
            case 8: AppendMinute(ref state); break;
            case 9: AppendMonth(ref state); break;
            case 10: AppendSecond(ref state); break;
            case 11: AppendTimeMarker(ref state); break;
            case 12: AppendYear(ref state); break;
            }
            state.Id = 0;
         }
         state.Offset = token;
         state.Id = state.Id + 1;
      }

      /// <summary>
      /// Class-reference object for DRAROVEL_StringFormat, passed as Self to the static
      /// TObject-style members.
      /// </summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class StringFormatClass : Borland.Delphi.ComponentClassType {
         /// <summary>
         /// Created once by the static constructor.
         /// </summary>
         public static DRAROVEL_StringFormat.StringFormatClass SharedInstance;

         public StringFormatClass() {
            // Ties this class reference to DRAROVEL_StringFormat instances.
            FInstanceTypeHandle = typeof(DRAROVEL_StringFormat).TypeHandle;
         }

         static StringFormatClass() {
            SharedInstance = new DRAROVEL_StringFormat.StringFormatClass();
            // Also runs the outer class's static constructor, so Units.GisStringFormat is
            // initialised even when the class is first reached through this reference.
            RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_StringFormat).TypeHandle);
         }

         public virtual object CreateInstance() {
            // Makes a new instance; the formatter keeps no instance state.
            object instance = new DRAROVEL_StringFormat();
            return instance;
         }
      }
   }
}
