#pragma warning disable 436
using System;

namespace Borland.Vcl
{
    /// <summary>
    /// Possible string search options.
    /// </summary>
    [Serializable]
    [Flags]
    [Borland.Delphi.TSetElementType(typeof(TStringSeachOption))]
    public enum TStringSearchOptions : byte {
        /// <summary>
        /// (flag) Says if the search should go down.
        /// </summary>
        soDown = 0x01,
        /// <summary>
        /// (flag) - Says if the comparison is case sensitive.
        /// </summary>
        soMatchCase = 0x02,
        /// <summary>
        /// (flag) Says if the search should be whole word.
        /// </summary>
        soWholeWord = 0x04
    }
}
