using System.Runtime.CompilerServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// A 3D segment from A to B; the 3D counterpart of DRAROVEL_Line.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	public struct DRAROVEL_Line3D
	{
		public DRAROVEL_Point3D A;
		public DRAROVEL_Point3D B;

		/// <summary>
		/// Runs the GisDefs class constructor before this type is first used.
		/// </summary>
		static DRAROVEL_Line3D()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}
	}
}
