namespace LorlaRel.NDK {
    /// <summary>
    /// What DRAROVEL_FileTAB.Prerecognize found in the "Type" line of a TAB file's definition; the
    /// values are the RecognizedType codes parseCharset sets.
    /// </summary>
    public enum DRAROVEL_FileTABPrerecognition {
        /// <summary>No known type keyword: a view or other table without own data.</summary>
        TAB_VIEW = 0,
        /// <summary>Native table: the attributes are in the DAT file, read as DBF.</summary>
        TAB_DBF = 1,
        /// <summary>Table on a DBF file: the attributes are read from the DBF file.</summary>
        MDB_TAB = 2,
        /// <summary>Linked table (indented definition): the attributes come through ADO.</summary>
        TAB_MDB = 3,
        /// <summary>Raster table: scanning stops at the type line.</summary>
        Raster = 4
    }
}
