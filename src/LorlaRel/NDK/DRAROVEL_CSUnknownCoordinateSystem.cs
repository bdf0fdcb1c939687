namespace LorlaRel.NDK
{
	/// <summary>
	///   Coordinate system of data whose system is not known. Its EPSG code is 0, so conversions
	///   to or from it leave coordinates as they are; GisCsSystems.CSUnknownCoordinateSystem
	///   hands out the shared instance.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsSystems")]
	public class DRAROVEL_CSUnknownCoordinateSystem : DRAROVEL_CSCoordinateSystem
	{
		/// <summary>
		///   Creates the system with EPSG 0 and the WKT name UNKNOWN.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSUnknownCoordinateSystem() : base(0, "UNKNOWN")
		{
		}
	}
}
