/*
 * Struct carrying one DRAROVEL_CSDatumList in its DatumList field.
 */
namespace DatumListModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct DatumListHolder
    {
        public LorlaRel.NDK.DRAROVEL_CSDatumList DatumList;
    }
}
