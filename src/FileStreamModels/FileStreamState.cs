/*
 * Groups a string array of Lines with a DRAROVEL_BufferedFileStream and a FileName string in one
 * struct.
 */
namespace FileStreamModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct FileStreamState
    {
        public String[] Lines;
        public LorlaRel.NDK.DRAROVEL_BufferedFileStream File;
        public String FileName;
    }
}
