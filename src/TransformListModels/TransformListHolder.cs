/*
 * Struct carrying one DRAROVEL_CSTransformList in its TransformList field.
 */
namespace TransformListModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct TransformListHolder
    {
        public LorlaRel.NDK.DRAROVEL_CSTransformList TransformList;
    }
}
