/*
 * Struct carrying one DRAROVEL_CSProjParameters value in its ProjectionParameters field.
 */
namespace ProjectionModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ProjectionHolder
    {
        public LorlaRel.NDK.DRAROVEL_CSProjParameters ProjectionParameters;
    }
}
