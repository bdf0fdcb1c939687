#pragma warning disable 436
using System;

namespace Borland.Vcl
{
    /// <summary>
    /// Each member is one bit, so several explicitly defined settings combine; for example
    /// delimiter and quote char give 0x03. Zero means none were defined.
    /// </summary>
    [Serializable]
    [Flags]
    [Borland.Delphi.TSetElementType(typeof(StringDelimiterOptions))]
    public enum TStringsDefined : byte {
        /// <summary>
        /// Delimiter was defined explicitly
        /// </summary>
        sdDelimiter = 0x01,
        /// <summary>
        /// Quote Char was defined explicitly
        /// </summary>
        sdQuoteChar = 0x02,
        /// <summary>
        /// Name Value Separator was defined explicitly
        /// </summary>
        sdNameValueSeparator = 0x04,
        /// <summary>
        /// Line Break was defined explicitly
        /// </summary>
        sdLineBreak = 0x08,
        /// <summary>
        /// Strict Delimiter was defined explicitly
        /// </summary>
        sdStrictDelimiter = 0x10
    }
}
