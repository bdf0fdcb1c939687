/*
 * Provides Delphi-style string helpers over .NET strings. These cover case-sensitive and
 * case-insensitive contains, starts, ends, replace and list lookup, substring extraction with
 * 1-based positions, buffer search with word and case options, and Soundex phonetic codes with
 * integer packings. The case-insensitive tests first try an exact match, and only if that fails do
 * they compare both strings uppercased. Each Ansi overload that takes AnsiString converts its byte
 * data with BytesToString and calls the matching string method; the replace overloads convert the
 * result back with StringToBytes. The static constructor points both resemblance delegates at
 * SoundexProc and fills the table that SoundexCode reads.
 */
namespace Borland.Vcl.Units {
    using Borland.Delphi;
    using System;
    using System.Text;
    using System.Web.UI;
    using System.Windows.Forms;
    using System.Runtime.InteropServices;


    public sealed class StrUtils {
        /// <summary>
        /// Called by ResemblesText, which returns false whenever this is null; the static
        /// constructor sets it to SoundexProc.
        /// </summary>
        public static TCompareTextProc ResemblesProc;
        /// <summary>
        /// Plays the same role for AnsiResemblesText and is a separate field, so either can be
        /// replaced without affecting the other.
        /// </summary>
        public static TCompareTextProc AnsiResemblesProc;
        /// <summary>
        /// Read only by SoundexCode at index value minus 65; its 58 entries cover character codes
        /// 65 through 122.
        /// </summary>
        internal static readonly sbyte[] SoundexCodes;

        static StrUtils () {
            // Runs first and has no body, so the assignments below do all the setup.
            InitializeStatics();
            ResemblesProc = new TCompareTextProc(SoundexProc);
            AnsiResemblesProc = new TCompareTextProc(SoundexProc);
            StrUtils.SoundexCodes = new sbyte[] { 0, 1, 2, 3, 0, 1, 2, -1, 0, 2, 2, 4, 5, 5, 0, 1, 2, 6, 2, 3, 0, 1, -1, 2, 0, 2, 0, 0, 0, 0, 0, 0, 0, 1, 2, 3, 0, 1, 2, -1, 0, 2, 2, 4, 5, 5, 0, 1, 2, 6, 2, 3, 0, 1, -1, 2, 0, 2 };
        }

        public static bool ResemblesText([In] string AText, [In] string AOther) {
            bool result = false;
            if (ResemblesProc != null) {
                result = ResemblesProc(AText, AOther);
            }
            return result;
        }

        public static bool ContainsText([In] string AText, [In] string ASubText) {
            // The exact, case-sensitive search runs first; the uppercase retry only runs when it
            // fails, so an exact hit never builds the two uppercased copies.
            bool result = ( Borland.Delphi.Units.System.Pos(ASubText, AText) > 0 );
            if (!result) {
                result = ( Borland.Delphi.Units.System.Pos(SysUtils.UpperCase(ASubText), SysUtils.UpperCase(AText)) > 0 );
            }
            return result;
        }

        public static bool ContainsStr([In] string AText, [In] string ASubText) {
            return ( Borland.Delphi.Units.System.Pos(ASubText, AText) > 0 );
        }

        public static bool StartsText([In] string ASubText, [In] string AText) {
            bool result = StartsStr(ASubText, AText);
            if (!result) {
                result = StartsStr(SysUtils.UpperCase(ASubText), SysUtils.UpperCase(AText));
            }
            return result;
        }

        public static bool StartsStr([In] string ASubText, [In] string AText) {
            // The CompareStrings test against null must pass before AText.StartsWith is called;
            // otherwise the result is false. StartsWith with a plain string argument uses the
            // current culture, and an empty ASubText matches.
            return ( ( ( Borland.Delphi.Units.System.CompareStrings(AText, null) != 0 ) && AText.StartsWith(ASubText) ) != false );
        }

        public static bool EndsText([In] string ASubText, [In] string AText) {
            bool result = EndsStr(ASubText, AText);
            if (!result) {
                result = EndsStr(SysUtils.UpperCase(ASubText), SysUtils.UpperCase(AText));
            }
            return result;
        }

        public static bool EndsStr([In] string ASubText, [In] string AText) {
            // Uses the same null guard as StartsStr, then EndsWith with the current culture.
            return ( ( ( Borland.Delphi.Units.System.CompareStrings(AText, null) != 0 ) && AText.EndsWith(ASubText) ) != false );
        }

        public static string ReplaceText([In] string AText, [In] string AFromText, [In] string AToText) {
            // Combining rfIgnoreCase with rfReplaceAll replaces every occurrence regardless of
            // case; ReplaceStr below passes only rfReplaceAll.
            return SysUtils.StringReplace(AText, AFromText, AToText, TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase);
        }

        public static string ReplaceStr([In] string AText, [In] string AFromText, [In] string AToText) {
            return SysUtils.StringReplace(AText, AFromText, AToText, TReplaceFlags.rfReplaceAll);
        }

        public static bool MatchText([In] string AText, [In] params string[] AValues) {
            // True exactly when IndexText finds an entry; the trailing comparison with false does
            // not change the value.
            return ( !( IndexText(AText, AValues) == -1 ) != false );
        }

        public static bool MatchStr([In] string AText, [In] params string[] AValues) {
            return ( !( IndexStr(AText, AValues) == -1 ) != false );
        }

        public static int IndexText([In] string AText, [In] params string[] AValues) {
            int index;
            int last;
            int result = -1;
            int first = 0;
            // last becomes the final valid index, or -1 for a null or empty array, in which case
            // the guard below skips the loop and -1 is returned.
            last = ( AValues != null ? AValues.Length : 0 ) -1;
            index = first;
            if ( last >= index ) {
                // Moving last one past the final index lets the do-while, which tests after each
                // step, still check that index. For three values it checks 0, 1 and 2 and stops
                // when index reaches 3.
                last ++;
                do {
                    if (SysUtils.SameText(AText, AValues[index])) {
                        result = index;
                        // Stops at the first match, so when values repeat the lowest index wins.
                        break;
                    }
                    index ++;
                } while ( index != last );
            }
            return result;
        }

        public static int IndexStr([In] string AText, [In] params string[] AValues) {
            int index;
            int last;
            int result = -1;
            int first = 0;
            last = ( AValues != null ? AValues.Length : 0 ) -1;
            index = first;
            if ( last >= index ) {
                last ++;
                do {
                    // SameStr compares with case, unlike the SameText call in IndexText; the loop
                    // bounds work the same way.
                    if (SysUtils.SameStr(AText, AValues[index])) {
                        result = index;
                        break;
                    }
                    index ++;
                } while ( index != last );
            }
            return result;
        }

        public static bool AnsiResemblesText([In] AnsiString AText, [In] AnsiString AOther) {
            // Both AnsiString arguments become strings, and the comparison goes through
            // AnsiResemblesProc, not ResemblesProc.
            return AnsiResemblesText(Borland.Delphi.Units.System.BytesToString(AText.Data), Borland.Delphi.Units.System.BytesToString(AOther.Data));
        }

        public static bool AnsiResemblesText([In] string AText, [In] string AOther) {
            bool result = false;
            if (AnsiResemblesProc != null) {
                result = AnsiResemblesProc(AText, AOther);
            }
            return result;
        }

        public static bool AnsiContainsText([In] AnsiString AText, [In] AnsiString ASubText) {
            return ContainsText(Borland.Delphi.Units.System.BytesToString(AText.Data), Borland.Delphi.Units.System.BytesToString(ASubText.Data));
        }

        public static bool AnsiContainsText([In] string AText, [In] string ASubText) {
            return ContainsText(AText, ASubText);
        }

        public static bool AnsiStartsText([In] AnsiString ASubText, [In] AnsiString AText) {
            return StartsText(Borland.Delphi.Units.System.BytesToString(ASubText.Data), Borland.Delphi.Units.System.BytesToString(AText.Data));
        }

        public static bool AnsiStartsText([In] string ASubText, [In] string AText) {
            return StartsText(ASubText, AText);
        }

        public static bool AnsiEndsText([In] AnsiString ASubText, [In] AnsiString AText) {
            return EndsText(Borland.Delphi.Units.System.BytesToString(ASubText.Data), Borland.Delphi.Units.System.BytesToString(AText.Data));
        }

        public static bool AnsiEndsText([In] string ASubText, [In] string AText) {
            return EndsText(ASubText, AText);
        }

        public static AnsiString AnsiReplaceStr([In] AnsiString AText, [In] AnsiString AFromText, [In] AnsiString AToText) {
            AnsiString result;
            // The replacement is done on strings, and the result is converted back with
            // StringToBytes into result.Data.
            result.Data = Borland.Delphi.Units.System.StringToBytes(ReplaceStr(Borland.Delphi.Units.System.BytesToString(AText.Data), Borland.Delphi.Units.System.BytesToString(AFromText.Data), Borland.Delphi.Units.System.BytesToString(AToText.Data)));
            return result;
        }

        public static string AnsiReplaceStr([In] string AText, [In] string AFromText, [In] string AToText) {
            return ReplaceStr(AText, AFromText, AToText);
        }

        public static AnsiString AnsiReplaceText([In] AnsiString AText, [In] AnsiString AFromText, [In] AnsiString AToText) {
            AnsiString result;
            result.Data = Borland.Delphi.Units.System.StringToBytes(ReplaceText(Borland.Delphi.Units.System.BytesToString(AText.Data), Borland.Delphi.Units.System.BytesToString(AFromText.Data), Borland.Delphi.Units.System.BytesToString(AToText.Data)));
            return result;
        }

        public static string AnsiReplaceText([In] string AText, [In] string AFromText, [In] string AToText) {
            return ReplaceText(AText, AFromText, AToText);
        }

        /// <summary>
        /// Only AText is converted, since the candidate values are already strings.
        /// </summary>
        public static bool AnsiMatchText([In] AnsiString AText, [In] params string[] AValues) {
            return MatchText(Borland.Delphi.Units.System.BytesToString(AText.Data), AValues);
        }

        public static bool AnsiMatchText([In] string AText, [In] params string[] AValues) {
            return MatchText(AText, AValues);
        }

        public static int AnsiIndexText([In] AnsiString AText, [In] params string[] AValues) {
            return IndexText(Borland.Delphi.Units.System.BytesToString(AText.Data), AValues);
        }

        public static int AnsiIndexText([In] string AText, [In] params string[] AValues) {
            return IndexText(AText, AValues);
        }

        public static bool AnsiContainsStr([In] AnsiString AText, [In] AnsiString ASubText) {
            return ContainsStr(Borland.Delphi.Units.System.BytesToString(AText.Data), Borland.Delphi.Units.System.BytesToString(ASubText.Data));
        }

        public static bool AnsiContainsStr([In] string AText, [In] string ASubText) {
            return ContainsStr(AText, ASubText);
        }

        public static bool AnsiStartsStr([In] AnsiString ASubText, [In] AnsiString AText) {
            return StartsStr(Borland.Delphi.Units.System.BytesToString(ASubText.Data), Borland.Delphi.Units.System.BytesToString(AText.Data));
        }

        public static bool AnsiStartsStr([In] string ASubText, [In] string AText) {
            return StartsStr(ASubText, AText);
        }

        public static bool AnsiEndsStr([In] AnsiString ASubText, [In] AnsiString AText) {
            return EndsStr(Borland.Delphi.Units.System.BytesToString(ASubText.Data), Borland.Delphi.Units.System.BytesToString(AText.Data));
        }

        public static bool AnsiEndsStr([In] string ASubText, [In] string AText) {
            return EndsStr(ASubText, AText);
        }

        public static bool AnsiMatchStr([In] AnsiString AText, [In] params string[] AValues) {
            return MatchStr(Borland.Delphi.Units.System.BytesToString(AText.Data), AValues);
        }

        public static bool AnsiMatchStr([In] string AText, [In] params string[] AValues) {
            return MatchStr(AText, AValues);
        }

        public static int AnsiIndexStr([In] AnsiString AText, [In] params string[] AValues) {
            return IndexStr(Borland.Delphi.Units.System.BytesToString(AText.Data), AValues);
        }

        public static int AnsiIndexStr([In] string AText, [In] params string[] AValues) {
            return IndexStr(AText, AValues);
        }

        public static string DupeString([In] string AText, int ACount) {
            // The capacity is set to the final length up front. For example, DupeString("ab", 3)
            // reserves 6 chars and returns "ababab".
            System.Text.StringBuilder builder = new System.Text.StringBuilder(( AText != null ? AText.Length : 0 ) * ACount);
            // A count of zero skips the loop and returns an empty string.
            if ( ACount > 0 ) {
                do {
                    builder.Append(AText);
                    ACount --;
                } while ( ACount > 0 );
            }
            return builder.ToString();
        }

        public static string ReverseString([In] string AText) {
            int index;
            System.Text.StringBuilder builder = new System.Text.StringBuilder(( AText != null ? AText.Length : 0 ));
            // index starts at the length and walks down to 1, appending the char at index - 1, so
            // "abc" yields "cba"; null or empty text returns an empty string.
            index = ( AText != null ? AText.Length : 0 );
            if (index >= 1) {
                do {
                    builder.Append(AText[index -1]);
                    index --;
                } while ( index != 0 );
            }
            return builder.ToString();
        }

        public static string AnsiReverseString([In] string AText) {
            return ReverseString(AText);
        }

        public static string StuffString([In] string AText, uint AStart, uint ALength, [In] string ASubText) {
            // AStart is 1-based: the text before AStart is kept, ALength chars from AStart are
            // dropped, and ASubText goes in their place. For "abcdef", AStart 2, ALength 3 and
            // "XY", the parts are "a", "XY" and the copy from position 5, "ef", giving "aXYef".
            return Borland.Delphi.Units.System.CopyStringPart(AText, 1, (int) ( AStart -1 )) + ASubText + Borland.Delphi.Units.System.CopyStringPart(AText, (int) ( AStart + ALength ), Int32.MaxValue);
        }

        public static string RandomFrom([In] params string[] AValues) {
            // Random is called with the array length and its result is used as a 0-based index;
            // the -1 + 1 and + 0 terms cancel out.
            return AValues[( Borland.Delphi.Units.System.Random(( AValues != null ? AValues.Length : 0 ) -1 + 1) ) + 0];
        }

        /// <summary>
        /// AFalse defaults to an empty string, so a call without it returns "" when AValue is
        /// false.
        /// </summary>
        public static string IfThen(bool AValue, [In] string ATrue, string AFalse = "") {
            string result;
            if (AValue) {
                result = ATrue;
            } else {
                result = AFalse;
            }
            return result;
        }

        public static string LeftStr([In] string AText, int ACount) {
            return Borland.Delphi.Units.System.CopyStringPart(AText, 1, ACount);
        }

        public static string RightStr([In] string AText, int ACount) {
            // The start is length + 1 - ACount, so for "abcdef" and ACount 2 the copy starts at
            // position 5 and returns "ef".
            return Borland.Delphi.Units.System.CopyStringPart(AText, ( ( AText != null ? AText.Length : 0 ) + 1 ) - ACount, ACount);
        }

        public static string MidStr([In] string AText, int AStart, int ACount) {
            return Borland.Delphi.Units.System.CopyStringPart(AText, AStart, ACount);
        }

        /// <summary>
        /// Makes the same CopyStringPart call as LeftStr, so the byte count is used as a char
        /// count; RightBStr and MidBStr mirror RightStr and MidStr the same way.
        /// </summary>
        public static string LeftBStr([In] string AText, int AByteCount) {
            return Borland.Delphi.Units.System.CopyStringPart(AText, 1, AByteCount);
        }

        public static string RightBStr([In] string AText, int AByteCount) {
            return Borland.Delphi.Units.System.CopyStringPart(AText, ( ( AText != null ? AText.Length : 0 ) + 1 ) - AByteCount, AByteCount);
        }

        public static string MidBStr([In] string AText, int AByteStart, int AByteCount) {
            return Borland.Delphi.Units.System.CopyStringPart(AText, AByteStart, AByteCount);
        }

        /// <summary>
        /// Passes straight to LeftStr, just as the two Ansi variants below pass to RightStr and
        /// MidStr.
        /// </summary>
        public static string AnsiLeftStr([In] string AText, int ACount) {
            return LeftStr(AText, ACount);
        }

        public static string AnsiRightStr([In] string AText, int ACount) {
            return RightStr(AText, ACount);
        }

        public static string AnsiMidStr([In] string AText, int AStart, int ACount) {
            return MidStr(AText, AStart, ACount);
        }

        /// <summary>
        /// Returns true when value lies outside '0'-'9', 'A'-'Z' and 'a'-'z', that is, for
        /// characters that are not ASCII letters or digits. SkipNonWordChars and the whole-word
        /// test in SearchBuf rely on this meaning.
        /// </summary>
        internal static bool IsAlphaNumeric([In] char value) {
            int kind;
            if ( value < '0' || ( value > '9' && ( value < 'A' || ( value > 'Z' && ( value < 'a' || value > 'z' ) ) ) ) ) {
                kind = 0;
            } else {
                kind = 1;
            }
            return ( kind == 0 );
        }

        public static int SearchBuf(string Buf, int SelStart, int SelLength, string SearchString, TStringSearchOptions Options = TStringSearchOptions.soDown) {
            // Converts the 1-based SelStart to the 0-based offset used by the char[] overload,
            // then adds 1 to a found offset. A miss stays -1 rather than becoming 0.
            int result = SearchBuf(CharArrayOf(Buf), ( Buf != null ? Buf.Length : 0 ), ( SelStart -1 ), SelLength, SearchString, Options);
            if ( result >= 0 ) {
                result ++;
            }
            return result;
        }

        internal static char FoldCase([In] char value, TStringSearchOptions options) {
            char result;
            // Without soMatchCase, the buffer char is uppercased here to match the SearchString
            // that SearchBuf uppercases once before its loop.
            if ( ( options & TStringSearchOptions.soMatchCase ) == 0 ) {
                result = Borland.Delphi.Units.System.UpCase(value);
            } else {
                result = value;
            }
            return result;
        }

        /// <summary>
        /// Moves index one step of direction at a time, decrementing remaining for each step, and
        /// returns whether any positions remain.
        /// </summary>
        internal static bool SkipNonWordChars([In] char[] buf, ref int index, ref int remaining, ref sbyte direction) {
            // Going forward, this loop skips the rest of the current word (chars for which
            // IsAlphaNumeric is false); going backward, it skips non-word chars.
            while ( remaining > 0 && ( ( direction == 1 ) ^ IsAlphaNumeric(buf[index]) ) ) {
                index += direction;
                remaining --;
            }
            // Going forward, this skips the following non-word chars so index rests on the start
            // of the next word; going backward, it skips the word's chars and stops one position
            // before them.
            while ( remaining > 0 && ( ( direction == -1 ) ^ IsAlphaNumeric(buf[index]) ) ) {
                index += direction;
                remaining --;
            }
            bool result = remaining > 0;
            // Going backward, the loops end one position before the word start, so index and
            // remaining are stepped back by one to land on the word's first char.
            if ( direction == -1 ) {
                index -= direction;
                remaining ++;
            }
            return result;
        }

        public static int SearchBuf([In] char[] Buf, int BufLen, int SelStart, int SelLength, string SearchString, TStringSearchOptions Options = TStringSearchOptions.soDown) {
            int matched;
            int result = -1;
            if ( BufLen > 0 ) {
                int remaining;
                sbyte direction;
                // soDown searches forward from the end of the selection, so the selected text
                // itself is not found again.
                if ( ( Options & TStringSearchOptions.soDown ) != 0 ) {
                    direction = 1;
                    SelStart += SelLength;
                    // remaining is the number of start offsets where the whole SearchString still
                    // fits. For example, BufLen 10, SelStart 2, SelLength 0 and a 3-char string
                    // give 10 - 2 - 3 + 1 = 6 offsets, 2 to 7.
                    remaining = BufLen - SelStart - ( SearchString != null ? SearchString.Length : 0 ) + 1;
                    // A negative count means the string cannot fit after the selection, and the
                    // second test rejects a start that would run past BufLen; both return -1.
                    if ( remaining < 0 || SelStart + remaining > BufLen ) {
                        return result;
                    }
                } else {
                    direction = -1;
                    // Going backward, the first candidate lies SearchString's length before
                    // SelStart, and every offset from there down to 0 is tried, hence remaining =
                    // SelStart + 1.
                    SelStart -= ( SearchString != null ? SearchString.Length : 0 );
                    remaining = SelStart + 1;
                }
                // A start outside the buffer, such as a negative SelStart from a backward search
                // too near the front, skips the search and leaves -1.
                if ( SelStart >= 0 && SelStart < BufLen ) {
                    result = SelStart;
                    if ( ( Options & TStringSearchOptions.soMatchCase ) == 0 ) {
                        // Uppercasing once here lets FoldCase uppercase only the buffer side
                        // during each comparison.
                        SearchString = SysUtils.UpperCase(SearchString);
                    }
                    if ( remaining > 0 ) {
                        do {
                            // With soWholeWord, every candidate after the first is moved to a word
                            // start by SkipNonWordChars, while the first offset is tried as it
                            // stands. If no positions remain, the search ends with -1.
                            if ( ( ( Options & TStringSearchOptions.soWholeWord ) != 0 && result != SelStart ) && !SkipNonWordChars(Buf, ref result, ref remaining, ref direction) ) {
                                break;
                            }
                            matched = 0;
                            // matched counts equal chars from offset result. The loop exits on a
                            // mismatch or through the return or break below once the full length
                            // matches.
                            while (FoldCase(Buf[result + matched], Options) == SearchString[matched]) {
                                matched ++;
                                if ( matched >= ( SearchString != null ? SearchString.Length : 0 ) ) {
                                    // A full match is returned unless soWholeWord is set and the
                                    // char right after it is a word char; a match that ends the
                                    // buffer, or one found when remaining is 0, is accepted.
                                    if ( ( ( ( Options & TStringSearchOptions.soWholeWord ) == 0 || remaining == 0 ) || result + matched >= BufLen || IsAlphaNumeric(Buf[result + matched]) ) ) {
                                        return result;
                                    }
                                    // The match is followed by a word char, so this offset is
                                    // dropped and the search moves on.
                                    break;
                                }
                            }
                            result += direction;
                            remaining --;
                        } while ( remaining > 0 );
                    }
                    // Reached when every position fails; result still holds the last offset tried,
                    // so it is reset.
                    result = -1;
                }
            }
            return result;
        }

        public static int PosEx([In] string SubStr, [In] string S, int Offset = 1) {
            int result;
            // Offset is 1-based: zero or negative, past the end, or an S that compares equal to
            // null all give 0. Otherwise IndexOf searches ordinally from Offset - 1, and adding 1
            // turns a miss of -1 into 0. For example, PosEx("b", "abcb", 3) searches from index 2,
            // finds 3 and returns 4.
            if (((Offset <= 0) || (Borland.Delphi.Units.System.CompareStrings(S, null) == 0) || (Offset > ( S != null ? S.Length : 0 )))) result = 0;
            else result = (S.IndexOf(SubStr, (Offset - 1), StringComparison.Ordinal) + 1);
            return result;
        }

        public static int PosEx([In] AnsiString SubStr, [In] AnsiString S, int Offset = 1) {
            int subIndex;
            int subEnd;
            int index;
            int last;
            byte first;
            byte[] subData = SubStr.Data;
            int subLength = ( subData != null ? subData.Length : 0 );
            byte[] data = S.Data;
            int length = ( data != null ? data.Length : 0 );
            // Returns 0 for empty data, an empty SubStr, or an Offset outside 1 to length.
            if ( ( ( length == 0 || subLength == 0 ) || Offset < 1 ) || Offset > length ) {
                return 0;
            }
            // Each start position is screened by its first byte before the full comparison.
            first = subData[0];
            // last is the final 1-based start where SubStr still fits; if it is below Offset, the
            // loop is skipped and 0 is returned.
            last = ( length - subLength + 1 );
            index = Offset;
            if (last >= index) {
                last ++;
                do {
                    if (data[index - 1] == first) {
                        subEnd = subLength;
                        subIndex = 1;
                        if (subEnd >= subIndex) {
                            subEnd ++;
                            do {
                                // index and subIndex are 1-based, so index + subIndex - 2 is the
                                // 0-based data offset. For "abcb" and "cb" from Offset 1, index 3
                                // matches 'c' at data[2] and 'b' at data[3], so 3 is returned.
                                if (data[index + subIndex - 2] != subData[subIndex - 1]) {
                                    break;
                                }
                                if (subIndex == subLength) {
                                    return index;
                                }
                                subIndex ++;
                            } while ( subIndex != subEnd );
                        }
                    }
                    index ++;
                } while ( index != last );
            }
            return 0;
        }

        internal static int SoundexCode(int value) {
            int result = 0;
            // Values outside 65 to 122 get 0, the same as a table entry of 0, so they add no digit
            // but do reset previousCode in Soundex.
            if ( value >= 65 && value <= 122 ) {
                result = StrUtils.SoundexCodes[( value - 65 )];
            }
            return result;
        }

        public static string Soundex([In] string AText, TSoundexLength ALength = TSoundexLength.slLong) {
            int code;
            int last;
            int index;
            int previousCode;
            string result = "";
            if (( AText != null ? AText.Length : 0 ) != 0) {
                // The first char is kept uppercased, and its own code seeds previousCode, so a
                // following char with the same code adds no digit.
                result = Borland.Delphi.Units.System.CharToString(Borland.Delphi.Units.System.UpCase(AText[0]));
                previousCode = SoundexCode(AText[0]);
                int start = ( 2 );
                last = AText.Length;
                index = start;
                if ( last >= index ) {
                    last ++;
                    do {
                        code = SoundexCode(AText[index - 1]);
                        // A digit is added only for a positive code that differs from the previous
                        // one, so runs of the same code collapse to one digit.
                        if ( code > 0 && code != previousCode ) {
                            result += SysUtils.IntToStr(code);
                            // Stops as soon as the code reaches the requested length; ALength's
                            // enum value is used directly as a char count.
                            if ( result.Length == (int) ( ALength ) ) {
                                break;
                            }
                        }
                        // A -1 code leaves previousCode unchanged, so equal codes on both sides of
                        // such a char still collapse. A 0 code resets it, so the same digit can
                        // appear again afterward.
                        if ( code != -1 ) {
                            previousCode = code;
                        }
                        index ++;
                    } while ( index != last );
                }
                if ( result.Length < (int) ( ALength ) ) {
                    // Short codes are padded with '0': "000" repeated ALength times has at least
                    // ALength chars, and the copy cuts the result back to exactly ALength.
                    result = Borland.Delphi.Units.System.CopyStringPart(result + ( DupeString("000", (int) ( ALength ) )), 1, (int) ( ALength ));
                }
            }
            return result;
        }

        public static int SoundexInt([In] string AText, TSoundexIntLength ALength = TSoundexIntLength.silLong) {
            int result;
            int last;
            int index;
            string code = Soundex(AText, (TSoundexLength) ( (byte) ALength ));
            // Packs the code in mixed radix: the first letter as its offset from 'A', the first
            // digit in base 26, later digits in base 7, and finally the length in base 9, which
            // tells DecodeSoundexInt how many places to unpack.
            result = code[0] -65;
            if ((byte) ( ALength ) > 1 ) {
                result = result * 26 + SysUtils.StrToInt(Borland.Delphi.Units.System.CharToString(code[1]));
                int start = ( 3 );
                last = (byte) ( ALength );
                index = start;
                if (last >= index) {
                    last ++;
                    do {
                        result = result * 7 + SysUtils.StrToInt(Borland.Delphi.Units.System.CharToString(code[index - 1]));
                        index ++;
                    } while ( index != last );
                }
            }
            // For a code "B123" with a length value of 4, the steps are 1, then 1*26+1 = 27,
            // 27*7+2 = 191, 191*7+3 = 1340, and 1340*9+4 = 12064.
            result = result * 9 + (byte) ( ALength );
            return result;
        }

        public static string DecodeSoundexInt(int AValue) {
            int counter;
            int length;
            string result = "";
            // Unpacks in reverse of SoundexInt. For 12064, the remainder by 9 gives length 4, then
            // 1340 yields the digits 3 and 2, then 27 % 26 = 1, and the remaining 1 gives 'B',
            // producing "B123".
            length = AValue % 9;
            AValue /= 9;
            counter = length;
            // Only lengths of 3 or more have base-7 places; the loop runs length - 2 times.
            if ( counter >= 3 ) {
                do {
                    result = SysUtils.IntToStr(AValue % 7) + result;
                    AValue /= 7;
                    counter --;
                } while ( counter != 2 );
            }
            // A length-1 code stored only the letter, so no base-26 place is read.
            if ( length > 1 ) {
                result = SysUtils.IntToStr(AValue % 26) + result;
                AValue /= 26;
            }
            result = Borland.Delphi.Units.System.CharToString((char) ( AValue + 65 )) + result;
            return result;
        }

        public static ushort SoundexWord([In] string AText) {
            ushort result;
            // Packs the first four chars of this code like SoundexInt but without the length
            // place: the letter, then one base-26 and two base-7 places.
            string code = Soundex(AText, TSoundexLength.slLong);
            result = (ushort) ( code[0] -65 );
            result = (ushort) ( result * 26 + SysUtils.StrToInt(Borland.Delphi.Units.System.CharToString(code[1])) );
            result = (ushort) ( result * 7 + SysUtils.StrToInt(Borland.Delphi.Units.System.CharToString(code[2])) );
            result = (ushort) ( result * 7 + SysUtils.StrToInt(Borland.Delphi.Units.System.CharToString(code[3])) );
            return result;
        }

        public static string DecodeSoundexWord(ushort AValue) {
            string result = default(string);
            // Reverses SoundexWord from the lowest place up: two base-7 digits, one base-26 digit,
            // then the rest as an offset from 'A'.
            result = SysUtils.IntToStr(( AValue % 7 )) + result;
            AValue = (ushort) ( AValue / 7 );
            result = SysUtils.IntToStr(( AValue % 7 )) + result;
            AValue = (ushort) ( AValue / 7 );
            result = SysUtils.IntToStr(( AValue % 26 )) + result;
            AValue = (ushort) ( AValue / 26 );
            result = Borland.Delphi.Units.System.CharToString((char) ( AValue + 65 )) + result;
            return result;
        }

        public static bool SoundexSimilar([In] string AText, [In] string AOther, TSoundexLength ALength = TSoundexLength.slLong) {
            // Texts count as similar exactly when their codes are equal at the given length.
            return Borland.Delphi.Units.System.CompareStrings(Soundex(AText, ALength), Soundex(AOther, ALength)) == 0;
        }

        public static int SoundexCompare([In] string AText, [In] string AOther, TSoundexLength ALength = TSoundexLength.slLong) {
            // The sign follows AnsiCompareStr on the two code strings, not on the original texts.
            return SysUtils.AnsiCompareStr(Soundex(AText, ALength), Soundex(AOther, ALength));
        }

        public static bool SoundexProc([In] string AText, [In] string AOther) {
            // Has the TCompareTextProc shape that the static constructor installs in both
            // resemblance delegates, with the length fixed at slLong.
            return SoundexSimilar(AText, AOther, TSoundexLength.slLong);
        }

        public static char[] CharArrayOf([In] string AText) {
            char[] result;
            // Text that compares equal to null gives an empty array instead of a ToCharArray call,
            // so the search overload never receives null.
            if (Borland.Delphi.Units.System.CompareStrings(AText, null) != 0) {
                result = AText.ToCharArray();
            } else {
                result = new char[0];
            }
            return result;
        }

        public static int FindDelimiter([In] string Delimiters, [In] string S) {
            return FindDelimiter(Delimiters, S, 1);
        }

        public static int FindDelimiter([In] string Delimiters, [In] string S, int Offset) {
            int result;
            if (Borland.Delphi.Units.System.CompareStrings(S, null) != 0) {
                // Offsets below 1 are raised to 1, so IndexOfAny gets a non-negative start.
                if ( Offset < 1 ) {
                    Offset = 1;
                }
                // The 0-based IndexOfAny result plus 1 gives a 1-based position, and a miss of -1
                // becomes 0. For example, ",;" in "a;b,c" finds ';' at index 1 and returns 2.
                result = S.IndexOfAny(CharArrayOf(Delimiters), ( Offset - 1 )) + 1;
            } else {
                result = 0;
            }
            return result;
        }

        /// <summary>
        /// Has no body; the static constructor calls it before assigning the delegates and the
        /// table.
        /// </summary>
        public static void InitializeStatics() {
        }
    }
}
