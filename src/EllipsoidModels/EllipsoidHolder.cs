/*
 * Struct carrying one DRAROVEL_CSEllipsoidList in its EllipsoidList field.
 */
namespace EllipsoidModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct EllipsoidHolder
    {
        public LorlaRel.NDK.DRAROVEL_CSEllipsoidList EllipsoidList;
    }
}
