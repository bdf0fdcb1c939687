using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Delphi.Units;
using System;

namespace Borland.Vcl.Units
{
    /// <summary>
    /// Helpers for edit masks. A mask is the pattern text, optionally followed by up to two fields
    /// separated by MaskFieldSeparator: a save-literals flag and a blank character, as in
    /// "!99/99;0;_". Mask offsets are 1-based string positions throughout.
    /// </summary>
    public sealed class MaskUtils
    {
        public const char mDirLiteral = '\\';

        public const char mDirUpperCase = '>';

        public const char mDirLowerCase = '<';

        public const char mDirReverse = '!';

        /// <summary>
        /// L = a-zA-Z
        /// l = a-zA-Z and blank
        /// </summary>
        public const char mMskAlpha = 'L';

        public const char mMskAlphaOpt = 'l';

        /// <summary>
        /// A = a-zA-Z0-9
        /// a = a-zA-Z0-9 and blank
        /// </summary>
        public const char mMskAlphaNum = 'A';

        public const char mMskAlphaNumOpt = 'a';

        /// <summary>
        /// C = all ASCII
        /// c = all ASCII and blank
        /// </summary>
        public const char mMskAscii = 'C';

        public const char mMskAsciiOpt = 'c';

        /// <summary>
        /// 0 = 0-9
        /// 9 = 0-9 and blank
        /// </summary>
        public const char mMskNumeric = '0';

        public const char mMskNumericOpt = '9';

        public const char mMskNumSymOpt = '#';

        public const char mMskTimeSeparator = ':';

        public const char mMskDateSeparator = '/';

        static MaskUtils()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.MaskUtils).TypeHandle);
            // Forces SysUtils to initialize before any helper here reads its date and time
            // separators.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            InitializeMaskUtils();
        }

        /// <summary>
        /// These three are mutable statics read by every helper below, so changing one affects
        /// every mask processed afterwards.
        /// </summary>
        public static char DefaultBlank = '_';
        public static char MaskFieldSeparator = ';';
        /// <summary>
        /// A save-literals field equal to this character makes MaskGetMaskSave return false.
        /// </summary>
        public static char MaskNoSave = '0';

        /// <summary>
        /// Function to test for a directive, literal, or mask character.
        /// </summary>
        public static TMaskCharType MaskGetCharType([In] string EditMask, int MaskOffset)
        {
            // Classifies the character at the 1-based MaskOffset. Offsets past the end, and any
            // offset into a null mask, give mcNone. An offset below 1 on a non-empty mask indexes
            // before the start and throws. Characters not matched below stay mcLiteral.
            TMaskCharType result = TMaskCharType.mcLiteral;
            char MaskChar = '\0';
            if (MaskOffset <= (EditMask != null ? EditMask.Length : 0))
            {
                MaskChar = EditMask[MaskOffset - 1];
            }
            if (MaskOffset > (EditMask != null ? EditMask.Length : 0))
            {
                result = TMaskCharType.mcNone;
                return result;
            }
            // The escape test runs before every other rule, so an escaped ';', '!' or mask
            // character is literal. Only two characters back are inspected. With two backslashes
            // followed by 0, the first backslash escapes the second, so the 0 stays a mask
            // character.
            if (MaskOffset > 1)
            {
                if (EditMask[MaskOffset - 1 - 1] == '\\')
                {
                    if (MaskOffset <= 2 || EditMask[MaskOffset - 2 - 1] != '\\')
                    {
                        result = TMaskCharType.mcLiteral;
                        return result;
                    }
                }
            }
            // A separator counts only within the last four positions. In "!99/99;0;_" (length 10),
            // positions 7 to 10 qualify, so the ';' at 7 and 9 are separators, while a ';' earlier
            // in a mask is an ordinary literal.
            if (MaskChar == MaskFieldSeparator)
            {
                if ((EditMask != null ? EditMask.Length : 0) >= 4)
                {
                    if (MaskOffset > (EditMask != null ? EditMask.Length : 0) - 4)
                    {
                        result = TMaskCharType.mcFieldSeparator;
                        return result;
                    }
                }
            }
            // Inside that tail, the character right after an unescaped separator is a field value
            // whatever it is, such as the '0' at 8 and the '_' at 10.
            if ((EditMask != null ? EditMask.Length : 0) >= 4)
            {
                if (MaskOffset > (EditMask != null ? EditMask.Length : 0) - 4 && MaskOffset > 1 && EditMask[MaskOffset - 1 - 1] == MaskFieldSeparator)
                {
                    if (MaskOffset <= 2 || EditMask[MaskOffset - 2 - 1] != '\\')
                    {
                        result = TMaskCharType.mcField;
                        return result;
                    }
                }
            }
            // '/' and ':' are kept in internal form and become the user's separators only through
            // MaskIntlLiteralToChar.
            if (MaskChar == '/' || MaskChar == ':')
            {
                result = TMaskCharType.mcIntlLiteral;
            }
            else
            {
                switch (MaskChar)
                {
                    case '!':
                    case '<':
                    case '>':
                    case '\\':
                        result = TMaskCharType.mcDirective;
                        break;

                    default:
                        switch (MaskChar)
                        {
                            case '#':
                            case '9':
                            case 'a':
                            case 'c':
                            case 'l':
                                result = TMaskCharType.mcMaskOpt;
                                break;

                            default:
                                switch (MaskChar)
                                {
                                    case '0':
                                    case 'A':
                                    case 'C':
                                    case 'L':
                                        result = TMaskCharType.mcMask;
                                        break;
                                }
                                break;
                        }
                        break;
                }
            }
            return result;
        }

        /// <summary>
        /// Function to check the mask directives.
        /// </summary>
        public static TMaskDirectives MaskGetCurrentDirectives([In] string EditMask, int MaskOffset)
        {
            // Scans the whole mask. A '!' at any position sets mdReverseDir regardless of
            // MaskOffset. '>' and '<' count only before MaskOffset, and the last one seen wins.
            // The pair "<>" cancels case conversion because that '>' clears lowercase without
            // setting uppercase.
            int i;
            char MaskChar;
            int Range;
            TMaskDirectives result = 0;
            int StartRange = 1;
            Range = EditMask != null ? EditMask.Length : 0;
            i = StartRange;
            if (Range >= i)
            {
                Range++;
                do
                {
                    MaskChar = EditMask[i - 1];
                    if (MaskChar == '!')
                    {
                        result |= TMaskDirectives.mdReverseDir;
                    }
                    else if (MaskChar == '>' && i < MaskOffset)
                    {
                        result &= ~TMaskDirectives.mdLowerCase;
                        if (i <= 1 || EditMask[i - 1 - 1] != '<')
                        {
                            result |= TMaskDirectives.mdUpperCase;
                        }
                    }
                    else if (MaskChar == '<' && i < MaskOffset)
                    {
                        result &= ~TMaskDirectives.mdUpperCase;
                        result |= TMaskDirectives.mdLowerCase;
                    }
                    i++;
                } while (i != Range);
            }
            // mdLiteralChar describes the character at MaskOffset itself, not the directives
            // before it.
            if (MaskGetCharType(EditMask, MaskOffset) == TMaskCharType.mcLiteral)
            {
                result |= TMaskDirectives.mdLiteralChar;
            }
            return result;
        }

        /// <summary>
        /// Converts internal TMaskChar.mcIntlLiteral into equvalent (user) system version.
        /// </summary>
        public static char MaskIntlLiteralToChar(char IChar)
        {
            // Only the first character of each SysUtils separator is used. Every other character
            // comes back unchanged.
            char result = IChar;
            if (IChar == '/')
            {
                result = SysUtils.DateSeparator[0];
            }
            else if (IChar == ':')
            {
                result = SysUtils.TimeSeparator[0];
            }

            return result;
        }

        /// <summary>
        /// This function formats text appropriately using the input mask.
        /// </summary>
        public static string MaskDoFormatText([In] string EditMask, [In] string Value, char Blank)
        {
            int i;
            TMaskCharType MaskChar;
            int EditPos, TempRange;
            string result = Value;
            TMaskDirectives MaskDir;
            int low;

            // Value holds only user characters. Literals from the mask are inserted and missing
            // positions are filled with Blank. Only mdReverseDir is used here, so case directives
            // are not applied. Directive and field-section characters are neither literal nor
            // mask, so they are skipped.
            MaskDir = MaskGetCurrentDirectives(EditMask, 1);
            if ((MaskDir & (TMaskDirectives.mdReverseDir)) == 0)
            {
                // Left to right, EditPos is the 1-based insert point. Mask "99/99" with "1231"
                // gives "12/31". With "12", the two missing digits become blanks after "12/".
                // Value characters beyond the mask stay at the end.
                EditPos = 1;
                int StartRange = 1;
                TempRange = EditMask != null ? EditMask.Length : 0;
                i = StartRange;

                if (TempRange >= i)
                {
                    TempRange++;
                    do
                    {
                        MaskChar = MaskGetCharType(EditMask, i);
                        if (MaskChar == TMaskCharType.mcLiteral || MaskChar == TMaskCharType.mcIntlLiteral)
                        {
                            result = Borland.Delphi.Units.System.CopyStringPart(result, 1, EditPos - 1) + Borland.Delphi.Units.System.CharToString(MaskIntlLiteralToChar(EditMask[i - 1])) + Borland.Delphi.Units.System.CopyStringPart(result, EditPos, (result != null ? result.Length : 0) - EditPos + 1);
                            EditPos++;
                        }
                        else if (MaskChar == TMaskCharType.mcMask || MaskChar == TMaskCharType.mcMaskOpt)
                        {
                            if (EditPos > (result != null ? result.Length : 0))
                            {
                                result += Borland.Delphi.Units.System.CharToString(Blank);
                            }
                            EditPos++;
                        }
                        i++;
                    } while (i != TempRange);
                }
            }
            else
            {
                // A reverse mask is walked from its last position and consumes value characters
                // from the right, so short input is right-aligned. Mask "!99/99" with "31" gives
                // two blanks, then '/', then "31".
                EditPos = result != null ? result.Length : 0;
                int StartRange = 0;
                int Range = (EditMask != null ? EditMask.Length : 0) - 1;
                low = StartRange;
                if (Range >= low)
                {
                    Range++;
                    do
                    {
                        i = (EditMask != null ? EditMask.Length : 0) - low;
                        MaskChar = MaskGetCharType(EditMask, i);
                        if (MaskChar == TMaskCharType.mcLiteral || MaskChar == TMaskCharType.mcIntlLiteral)
                        {
                            // The literal goes right after EditPos, to the right of the value
                            // characters not yet consumed.
                            result = Borland.Delphi.Units.System.CopyStringPart(result, 1, EditPos) + Borland.Delphi.Units.System.CharToString(MaskIntlLiteralToChar(EditMask[i - 1])) + Borland.Delphi.Units.System.CopyStringPart(result, EditPos + 1, (result != null ? result.Length : 0) - EditPos);
                        }
                        else if (MaskChar == TMaskCharType.mcMask || MaskChar == TMaskCharType.mcMaskOpt)
                        {
                            if (EditPos >= 1)
                            {
                                EditPos--;
                            }
                            else
                            {
                                // Once the value is used up, remaining mask positions are padded
                                // at the front.
                                result = Borland.Delphi.Units.System.CharToString(Blank) + result;
                            }
                        }
                        low++;
                    } while (low != Range);
                }
            }

            return result;
        }

        /// <summary>
        /// Returns whether the current mask save literal.
        /// </summary>
        public static bool MaskGetMaskSave([In] string EditMask)
        {
            // Returns false only when the save-literals field equals MaskNoSave. It returns true
            // for masks shorter than 4, masks with no separator in the tail, and masks whose
            // separator is the last character.
            int i;
            int P1, P2;
            bool result = true;
            if ((EditMask != null ? EditMask.Length : 0) >= 4)
            {
                P2 = -1;
                P1 = -1;
                i = EditMask != null ? EditMask.Length : 0;
                // Scans the tail right to left. The first separator found becomes P2 and the
                // second becomes P1, the separator that precedes the save field. In "!99/99;0;_",
                // P2 is 9 and P1 is 7, and the '0' at 8 gives false.
                do
                {
                    if (TMaskCharType.mcFieldSeparator == MaskGetCharType(EditMask, i))
                    {
                        if (P2 < 0)
                        {
                            P2 = i;
                        }
                        else
                        {
                            P1 = i;
                        }
                    }
                    i--;
                    if (i > 0)
                    {
                        if (i >= (EditMask != null ? EditMask.Length : 0) - 4)
                        {
                            continue;
                        }
                    }
                    break;
                } while (P1 < 0);

                if (P1 < 0)
                {
                    // With a single separator, as in "99/99;0", that separator precedes the save
                    // field.
                    P1 = P2;
                }
                if (P1 > 0)
                {
                    if (P1 != (EditMask != null ? EditMask.Length : 0))
                    {
                        result = !(EditMask[P1 + 1 - 1] == MaskNoSave);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// This function extracts the mask blank char from the input mask.
        /// </summary>
        public static char MaskGetMaskBlank([In] string EditMask)
        {
            // The blank is the mask's last character. It is used only when the second-to-last
            // position is a separator and another separator sits one or two places before it.
            // "99;1;*" gives '*'; any other shape gives DefaultBlank.
            char result = DefaultBlank;
            if ((EditMask != null ? EditMask.Length : 0) >= 4)
            {
                if (TMaskCharType.mcFieldSeparator == MaskGetCharType(EditMask, (EditMask != null ? EditMask.Length : 0) - 1))
                {
                    if (TMaskCharType.mcFieldSeparator == MaskGetCharType(EditMask, (EditMask != null ? EditMask.Length : 0) - 2) || TMaskCharType.mcFieldSeparator == MaskGetCharType(EditMask, (EditMask != null ? EditMask.Length : 0) - 3))
                    {
                        result = EditMask[(EditMask != null ? EditMask.Length : 0) - 1];
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the size (# of fields - 1) of the specified mask.
        /// </summary>
        public static int MaskGetFldSeparator([In] string EditMask)
        {
            int i, Range;
            // Returns the 1-based position of the first separator within the last four characters.
            // It returns -1 when there is none or the mask is shorter than 4. "!99/99;0;_" gives
            // 7.
            int result = -1;
            if ((EditMask != null ? EditMask.Length : 0) >= 4)
            {
                int StartRange = (EditMask != null ? EditMask.Length : 0) - 3;
                Range = EditMask != null ? EditMask.Length : 0;
                i = StartRange;
                if (Range >= i)
                {
                    Range++;
                    do
                    {
                        if (MaskGetCharType(EditMask, i) == TMaskCharType.mcFieldSeparator)
                        {
                            result = i;
                            break;
                        }
                        i++;
                    } while (i != Range);
                }
            }
            return result;
        }

        /// <summary>
        /// This function deletes all directive and field separator characters
        /// from the mask up to the passed in mask offset and returns that.
        /// The returned string formats like the text in the edit control.
        /// </summary>
        /// <param name="EditMask">Original mask.</param>
        /// <param name="MaskOffset">Mask offset to stop at.</param>
        /// <returns></returns>
        internal static string GetLiteralText([In] string EditMask, int MaskOffset)
        {
            // Keeps mask and literal characters in positions 1 to MaskOffset and drops directives,
            // separators and field values. An escaping backslash counts as a directive, so only
            // the escaped character survives. MaskOffset must not exceed the mask length, because
            // every position up to it is indexed. Below 1 the result is empty.
            int i;
            string result = "";
            {
                int StartRange = 1;
                int Range = MaskOffset;
                i = StartRange;
                if (Range >= i)
                {
                    Range++;

                    do
                    {
                        TMaskCharType MaskChar = MaskGetCharType(EditMask, i);
                        if (MaskChar != TMaskCharType.mcDirective)
                        {
                            if (MaskChar != TMaskCharType.mcFieldSeparator && MaskChar != TMaskCharType.mcField)
                            {
                                result += Borland.Delphi.Units.System.CharToString(EditMask[i - 1]);
                            }
                        }
                        i++;
                    } while (i != Range);
                }
            }
            return result;
        }

        /// <summary>
        /// This function takes the input mask offset and converts it to equivilent
        /// character offset (taking out intl form, directives, and field separaters).
        /// </summary>
        public static int MaskOffsetToOffset([In] string EditMask, int MaskOffset)
        {
            int result;
            // The text offset is that text's length. For "!99/99;0;_" at offset 10 it is 5, the
            // length of "99/99".
            result = (GetLiteralText(EditMask, MaskOffset) != null ? GetLiteralText(EditMask, MaskOffset).Length : 0);
            return result;
        }

        /// <summary>
        /// This function takes the input mask offset and converts it to equivilent
        /// character offset (taking out intl form, directives, and field separaters).
        /// </summary>
        public static int MaskOffsetToWideOffset([In] string EditMask, int MaskOffset)
        {
            int result;
            result = (GetLiteralText(EditMask, MaskOffset) != null ? GetLiteralText(EditMask, MaskOffset).Length : 0);
            return result;
        }

        /// <summary>
        /// This function takes the current offset and finds the equivilent Mask
        /// Offset (the reverse of above function), skipping over all directive,
        /// literal, and field separator characters.
        ///
        /// Offset is zero based and MaskOffset is a string index.
        /// </summary>
        public static int OffsetToMaskOffset([In] string EditMask, int Offset)
        {
            // Offset is 0-based and the result is a 1-based mask position. Only directives are
            // skipped while counting, so field-section characters still use up an offset. Offsets
            // beyond the text length give -1. For "!99/99", offset 2 maps to 4, the '/'. Offset 5,
            // one past the last character, runs off the end and gives the mask length, 6.
            int TempOffset, result;
            int TempOffset2 = MaskOffsetToOffset(EditMask, (EditMask != null ? EditMask.Length : 0));
            if (Offset > TempOffset2)
            {
                result = -1;
            }
            else
            {
                {
                    result = 0;
                    TempOffset = Offset;
                    int StartRange = 1;
                    int Range = (EditMask != null ? EditMask.Length : 0);
                    TempOffset2 = StartRange;
                    if (Range >= TempOffset2)
                    {
                        Range++;

                        do
                        {
                            result = result + 1;
                            if (TMaskCharType.mcDirective != MaskGetCharType(EditMask, TempOffset2))
                            {
                                TempOffset--;
                                if (TempOffset < 0)
                                {
                                    break;
                                }
                            }
                            TempOffset2++;
                        } while (TempOffset2 != Range);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Checks to see whether the offset is a literal char out of the mask.
        /// NOTE: It assumes that the offset is a character index, so only counts
        ///       textual chars against Offset, but works with the mask.
        /// </summary>
        public static bool IsLiteralChar([In] string EditMask, int Offset)
        {
            int MaskOffset;
            bool result = false;
            MaskOffset = OffsetToMaskOffset(EditMask, Offset);
            // -1 means the offset lies past the formatted text, which is never reported as
            // literal.
            if (MaskOffset >= 0)
            {
                TMaskCharType MaskChar;
                MaskChar = MaskGetCharType(EditMask, MaskOffset);
                if (MaskChar == TMaskCharType.mcLiteral || MaskChar == TMaskCharType.mcIntlLiteral)
                {
                    result = true;
                }
            }
            return result;
        }

        /// <summary>
        /// Pads or trims the text in the range so that it fits the given scope,
        /// using the blank character for padding.
        /// </summary>
        internal static string AdjustValueToMask([In] string EditMask, [In] string Value, int StartPos, int EndPos, int Scope, char Blank)
        {
            int i, j, SplitPos;
            TMaskDirectives MaskDir;
            string result;
            // StartPos and EndPos are 1-based and the segment is [StartPos, EndPos), so its length
            // is EndPos - StartPos. Scope is the length it must end with, and text outside the
            // segment is kept.
            if (EndPos - StartPos < Scope)
            {
                MaskDir = MaskGetCurrentDirectives(EditMask, 1);
                // Padding goes at the end of the segment, or at its start for a reverse mask.
                // Value "1/" with StartPos 1, EndPos 2, Scope 2 and Blank '_' becomes "1_/", or
                // "_1/" when reversed.
                SplitPos = EndPos - 1;
                if ((MaskDir & TMaskDirectives.mdReverseDir) != 0)
                {
                    SplitPos = StartPos - 1;
                }
                result = Borland.Delphi.Units.System.CopyStringPart(Value, 1, SplitPos);
                int StartRange = 1;
                i = Scope - (EndPos - StartPos);
                j = StartRange;
                int TempRange = i;
                int TempRange2 = j;
                // i becomes the blank count, Scope minus the segment length, which this branch
                // guarantees is at least 1.
                i = i - j + 1;
                if (TempRange >= TempRange2)
                {
                    do
                    {
                        result += Borland.Delphi.Units.System.CharToString(Blank);
                        i--;
                    } while (i != 0);
                }
                result += Borland.Delphi.Units.System.CopyStringPart(Value, SplitPos + 1, Value != null ? Value.Length : 0);
            }
            else if (EndPos - StartPos > Scope)
            {
                MaskDir = MaskGetCurrentDirectives(EditMask, 1);
                if ((MaskDir & TMaskDirectives.mdReverseDir) != 0)
                {
                    // When the segment is too long, a reverse mask keeps its last Scope characters
                    // and a normal mask keeps its first. "123/" with StartPos 1, EndPos 4 and
                    // Scope 2 gives "23/" reversed, "12/" otherwise.
                    result = Borland.Delphi.Units.System.CopyStringPart(Value, 1, StartPos - 1) + Borland.Delphi.Units.System.CopyStringPart(Value, EndPos - Scope, Value != null ? Value.Length : 0);
                }
                else
                {
                    result = Borland.Delphi.Units.System.CopyStringPart(Value, 1, StartPos + Scope - 1) + Borland.Delphi.Units.System.CopyStringPart(Value, EndPos, Value != null ? Value.Length : 0);
                }
            }
            else
            {
                result = Value;
            }
            return result;
        }

        /// <summary>
        /// This function Fix the internal literal (internal form is stored in \, and
        /// pad the value as it would appear in the edit control.  Handles False field
        /// seperators (i.e. one fill in the optional portion) and False directives (i.e.
        /// \\).
        /// </summary>
        public static string PadInputLiterals([In] string EditMask, [In] string Value, char Blank)
        {
            // Value already contains the literals saved with the text. Each segment before a
            // literal is padded or trimmed to the number of mask positions it must fill, and the
            // tail is fitted to the total text length. The result then lines up with the mask
            // position by position.
            int i, j, TempI;
            int StringPos, MaskPos;
            TMaskCharType MaskChar;
            int StartRange;
            int MaskLen, Range;
            string result;
            StringPos = 0;
            result = Value;
            StartRange = 1;
            MaskLen = EditMask != null ? EditMask.Length : 0;
            MaskPos = StartRange;
            if (MaskLen >= MaskPos)
            {
                MaskLen++;
                do
                {
                    MaskChar = MaskGetCharType(EditMask, MaskPos);
                    if (MaskChar == TMaskCharType.mcLiteral || MaskChar == TMaskCharType.mcIntlLiteral)
                    {
                        // Range is the 1-based text position this literal must occupy.
                        Range = MaskOffsetToOffset(EditMask, MaskPos);
                        TempI = (result != null ? result.Length : 0) + 1;
                        int StartRange2 = StringPos + 1;
                        int TempRange = result != null ? result.Length : 0;
                        i = StartRange2;
                        if (TempRange >= i)
                        {
                            TempRange++;
                            do
                            {
                                // The search starts just after the previous literal and looks for
                                // this literal's displayed form. The first match ends the segment.
                                if (result[i - 1] == MaskIntlLiteralToChar(EditMask[MaskPos - 1]))
                                {
                                    TempI = i;
                                    break;
                                }
                                i++;
                            } while (i != TempRange);
                        }
                        // A literal missing from Value is appended, so its segment runs to the end
                        // of the current text.
                        if (TempI > (result != null ? result.Length : 0))
                        {
                            result += Borland.Delphi.Units.System.CharToString(EditMask[MaskPos - 1]);
                        }
                        // Scope excludes the literal itself. Mask "99/99" with "1/2" finds '/' at
                        // 2 and pads the one-character segment to two, giving "1 /2". The tail
                        // pass then pads "2" to two, for a length of 5.
                        result = AdjustValueToMask(EditMask, result, StringPos + 1, TempI, Range - (StringPos + 1), Blank);
                        StringPos = Range;
                    }
                    MaskPos++;
                } while (MaskPos != MaskLen);
            }
            Range = MaskOffsetToOffset(EditMask, EditMask != null ? EditMask.Length : 0);
            if ((result != null ? result.Length : 0) != Range)
            {
                result = AdjustValueToMask(EditMask, result, StringPos + 1, (result != null ? result.Length : 0) + 1, Range - StringPos, Blank);
            }
            int StartRange3 = 1;
            int TempRange2 = result != null ? result.Length : 0;
            j = StartRange3;
            if (TempRange2 >= j)
            {
                TempRange2++;
                do
                {
                    // Spaces become Blank except where the mask has a literal. IsLiteralChar takes
                    // a 0-based offset, hence j - 1.
                    if (result[j - 1] == ' ' && !IsLiteralChar(EditMask, j - 1))
                    {
                        Borland.Delphi.Units.System.SetCharAt(ref result, j - 1, Blank);
                    }
                    j++;
                } while (j != TempRange2);
            }
            return result;
        }

        /// <summary>
        /// This function formats text appropriately returns it.
        /// </summary>
        public static string FormatMaskText([In] string EditMask, [In] string Value)
        {
            string result;
            // When the mask saves literals, Value is expected to contain them and is aligned.
            // Otherwise it holds only user characters and the literals are inserted. Both paths
            // pad with spaces.
            if (MaskGetMaskSave(EditMask))
            {
                result = PadInputLiterals(EditMask, Value, ' ');
            }
            else
            {
                result = MaskDoFormatText(EditMask, Value, ' ');
            }
            return result;
        }
        public static void InitializeMaskUtils()
        {
        }
    }
}
