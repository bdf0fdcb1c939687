/*
 * Declares a sequential, 8-byte-packed segment of two points whose static constructor first forces
 * the GisDefs initializer.
 */
using System.Runtime.CompilerServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	public struct DRAROVEL_Line
	{
		 public DRAROVEL_Point A;
		 public DRAROVEL_Point B;

		static DRAROVEL_Line(
		)
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}
	}
}
