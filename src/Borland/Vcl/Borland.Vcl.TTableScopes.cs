#pragma warning disable 436
using System;
namespace Borland.Vcl {
    /// <summary>
    /// Set of table names.
    /// </summary>
    [Serializable]
    [Flags]
    [Borland.Delphi.TSetElementType(typeof(TTableScope))]
    public enum TTableScopes : byte {
        /// <summary>
        /// Returns synonym names.
        /// </summary>
        tsSynonym = 0x01,
        /// <summary>
        /// Returns system table names.
        /// </summary>
        tsSysTable = 0x02,
        /// <summary>
        /// Returns table names.
        /// </summary>
        tsTable = 0x04,
        /// <summary>
        /// Returns view names.
        /// </summary>
        tsView = 0x08
    }
}
