/*
 * Collects in one struct a DRAROVEL_FileIMG_Ehfa_Entry, its name, a second ParentEntry, a
 * DRAROVEL_FileIMG_Edms_State, a level, an ImgDataPointer mode, a byte array that copies share,
 * type, layer and unit strings, a validity flag, two forms of projection parameters and an index.
 */
namespace ImgEntryModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ImgEntryState
    {
        public LorlaRel.NDK.DRAROVEL_FileIMG_Ehfa_Entry Entry;
        public String EntryName;
        public LorlaRel.NDK.DRAROVEL_FileIMG_Ehfa_Entry ParentEntry;
        public LorlaRel.NDK.DRAROVEL_FileIMG_Edms_State State;
        public Int32 Level;
        public ImgDataPointer Mode;
        public Byte[] Data;
        public String TypeName;
        public String LayerName;
        public String Unit;
        public Boolean IsValid;
        public LorlaRel.NDK.DRAROVEL_FileIMG_Eprj_ProParameters ProjectionParams;
        public LorlaRel.NDK.DRAROVEL_CSProjParameters CoordinateSystem;
        public Int32 Index;
    }
}
