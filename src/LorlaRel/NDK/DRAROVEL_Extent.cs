namespace LorlaRel.NDK
{
	/// <summary>
	/// Rectangle in map units: the lower-left (XMin, YMin) and the upper-right (XMax, YMax) corner.
	/// The fields lie in the order the files store them: XMin, YMin, XMax, YMax, 8 bytes each.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	public struct DRAROVEL_Extent
	{
		public double XMin;
		public double YMin;
		public double XMax;
		public double YMax;

		static DRAROVEL_Extent()
		{
			// Forces the GisDefs type initializer to run first, so the shared definitions exist
			// before any extent is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}
	}

	/// <summary>
	/// Box in map units: the extent with a Z range added.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	public struct DRAROVEL_Extent3D
	{
		public double XMin;
		public double YMin;
		public double ZMin;
		public double XMax;
		public double YMax;
		public double ZMax;

		static DRAROVEL_Extent3D()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		}
	}
}
