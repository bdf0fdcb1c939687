/*
 * Struct carrying one DRAROVEL_ParamsSectionVector in its Sections field.
 */
namespace ParamsSectionModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct ParamsSectionHolder
    {
        public LorlaRel.NDK.DRAROVEL_ParamsSectionVector Sections;
    }
}
