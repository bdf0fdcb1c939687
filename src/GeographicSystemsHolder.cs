/*
 * Wraps one DRAROVEL_CSGeographicCoordinateSystemList value as its only field.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

[StructLayout (LayoutKind.Auto)]
internal struct GeographicSystemsHolder
{
   public DRAROVEL_CSGeographicCoordinateSystemList Systems;
}
