#pragma warning disable 436
namespace Borland.Vcl {
    /// <summary>
    /// Possible table names.
    /// </summary>
    public enum TTableScope : byte {
        /// <summary>
        /// Synonym names.
        /// </summary>
        tsSynonym,
        /// <summary>
        /// System table names.
        /// </summary>
        tsSysTable,
        /// <summary>
        /// Table names.
        /// </summary>
        tsTable,
        /// <summary>
        /// View names.
        /// </summary>
        tsView
    }
}
