/*
 * Wraps one DRAROVEL_CSUnitsList value as the only field of a struct.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct UnitsHolder
{
   public DRAROVEL_CSUnitsList Units;
}
