/*
 * Carries one DRAROVEL_ShapeArc alongside a TList, so both travel together as a single struct
 * value.
 */
namespace ArcListModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ArcListState
    {
        public LorlaRel.NDK.DRAROVEL_ShapeArc Arc;
        public Borland.Vcl.TList Arcs;
    }
}
