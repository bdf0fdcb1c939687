using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK.Units
{
    /// <summary>
    /// SQL text helpers of the SQL layers: macro expansion and the {#...#} tokens that a
    /// database cannot evaluate. Quoted literals ('...', with '' inside) are never touched.
    /// </summary>
    public sealed partial class GisDefs
    {
        /// <summary>
        /// Character that starts a date macro in an SQL text.
        /// </summary>
        internal const char SQL_MACRO_MARKER = '#';

        /// <summary>
        /// Character that opens a token ({#NAME#}); tokens are left for ReplaceSQLToken.
        /// </summary>
        internal const char SQL_TOKEN_OPEN = '{';

        /// <summary>
        /// Character that closes a token.
        /// </summary>
        internal const char SQL_TOKEN_CLOSE = '}';

        /// <summary>
        /// Expands the date macros of an SQL text: each marker followed by a macro name (and its
        /// argument list) is replaced by the date text in the format the dialect list gives
        /// (see ProcessDateMacro). Quoted literals and {#...#} tokens are copied unchanged.
        /// </summary>
        /// <param name="_sql">
        /// SQL text
        /// </param>
        /// <param name="_list">
        /// dialect list (name=value); may be null, then the default formats are used
        /// </param>
        /// <returns>
        /// expanded text
        /// </returns>
        /// <remarks>
        /// An unknown macro name raises EAbort (through Abort).
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ExpandSQLMacros(
            [In] string _sql,
            [In] Borland.Vcl.TStringList _list
        )
        {
            StringHolders.StringBuilderState a = default(StringHolders.StringBuilderState);
            a.Text = _sql;
            a.Length = StringFirst();
            a.Buffer = new System.Text.StringBuilder();
            a.Lines = _list ?? new Borland.Vcl.TStringList();
            a.Separator = SQL_MACRO_MARKER;

            while (!IsAtEnd(ref a))
            {
                char ch = PeekChar(ref a);
                if (ch == '\'')
                {
                    CopyQuotedString(ref a);
                }
                else if ((ch == SQL_TOKEN_OPEN) && (a.Length < StringLast(a.Text)) &&
                         (a.Text[a.Length] == SQL_MACRO_MARKER))
                {
                    // A token is copied as it stands, up to and including its closing brace.
                    while (!IsAtEnd(ref a))
                    {
                        ch = ReadChar(ref a);
                        AppendText(ref a, Borland.Delphi.Units.System.CharToString(ch));
                        if (ch == SQL_TOKEN_CLOSE)
                            break;
                    }
                }
                else if (ch == a.Separator)
                {
                    ProcessDateMacro(ref a);
                }
                else
                {
                    CopyChar(ref a);
                }
            }

            return a.Buffer.ToString();
        }

        /// <summary>
        /// Replaces every _token in an SQL text (outside quoted literals, case ignored) with
        /// _value.
        /// </summary>
        /// <param name="_sql">
        /// SQL text
        /// </param>
        /// <param name="_token">
        /// token, like {#GUID#}
        /// </param>
        /// <param name="_value">
        /// text put in place of the token
        /// </param>
        /// <returns>
        /// text with the token replaced
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ReplaceSQLToken(
            [In] string _sql,
            [In] string _token,
            [In] string _value
        )
        {
            if (IsStringEmpty(_token))
                return _sql;

            StringHolders.StringBuilderState a = default(StringHolders.StringBuilderState);
            a.Text = _sql;
            a.Length = StringFirst();
            a.Buffer = new System.Text.StringBuilder();

            while (!IsAtEnd(ref a))
            {
                if (PeekChar(ref a) == '\'')
                {
                    CopyQuotedString(ref a);
                }
                else if (string.Compare(a.Text, a.Length - 1, _token, 0, _token.Length,
                                        StringComparison.OrdinalIgnoreCase) == 0)
                {
                    AppendText(ref a, _value);
                    a.Length += _token.Length;
                }
                else
                {
                    CopyChar(ref a);
                }
            }

            return a.Buffer.ToString();
        }

        /// <summary>
        /// Tells whether an SQL text still holds a token starting with _token (outside quoted
        /// literals, case ignored); such a text cannot be sent to the database as it is.
        /// </summary>
        /// <param name="_sql">
        /// SQL text
        /// </param>
        /// <param name="_token">
        /// token start, like {#
        /// </param>
        /// <returns>
        /// True if a token was found
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool TestSQLTokens(
            [In] string _sql,
            [In] string _token
        )
        {
            if (IsStringEmpty(_token))
                return false;

            Options.OptionRecord a = default(Options.OptionRecord);
            a.Name = _sql;
            a.Flags = StringFirst();
            a.IsChecked = false;

            while (!IsAtEnd(ref a))
            {
                if (PeekPrevChar(ref a) == '\'')
                {
                    SkipQuotedString(ref a);
                }
                else if (string.Compare(a.Name, a.Flags - 1, _token, 0, _token.Length,
                                        StringComparison.OrdinalIgnoreCase) == 0)
                {
                    a.IsChecked = true;
                    break;
                }
                else
                {
                    SkipChar(ref a);
                }
            }

            return a.IsChecked;
        }
    }
}
