#pragma warning disable 436
namespace Borland.Vcl
{
    /// <summary>
    /// The possible options.
    /// </summary>
    public enum TStringSeachOption : byte {
        /// <summary>
        /// Says if the search should go down.
        /// </summary>
        soDown,
        /// <summary>
        /// Says if the comparison is case sensitive.
        /// </summary>
        soMatchCase,
        /// <summary>
        /// Says if the search should be whole word.
        /// </summary>
        soWholeWord
    }
}
