/*
 * Groups a DRAROVEL_CSUnitsType with a Double Factor, an IsDefault flag, and Name and Code
 * strings.
 */
namespace UnitsModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct UnitsState
    {
        public LorlaRel.NDK.DRAROVEL_CSUnitsType UnitsType;
        public Double Factor;
        public Boolean IsDefault;
        public System.String Name;
        public System.String Code;
    }
}
