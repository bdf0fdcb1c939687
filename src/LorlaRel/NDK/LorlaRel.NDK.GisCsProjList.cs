namespace LorlaRel.NDK
{
	#region Namespace

	using VCL = Borland.Vcl ;
	using NDK = LorlaRel.NDK ;

	using LorlaRel.NDK.Units;
	#endregion

	/// <summary>
	///   Projection parameters.
	/// </summary>
	[System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
	public struct DRAROVEL_CSProjParameters
	{
		/// <summary>
		///   Central meridian.
		/// </summary>
		public double       CentralMeridian      ;
		/// <summary>
		///   Latitude of origin.
		/// </summary>
		public double       LatitudeOfOrigin     ;
		/// <summary>
		///   False easting.
		/// </summary>
		public double       FalseEasting         ;
		/// <summary>
		///   False northing.
		/// </summary>
		public double       FalseNorthing        ;
		/// <summary>
		///   First standard parallel.
		/// </summary>
		public double       StandardParallel_1   ;
		/// <summary>
		///   Second standard parallel.
		/// </summary>
		public double       StandardParallel_2   ;
		/// <summary>
		///   First pseudo standard parallel.
		/// </summary>
		public double       PseudoStandardParallel_1 ;
		/// <summary>
		///   Zone.
		/// </summary>
		public int          Zone                 ;
		/// <summary>
		///   Scale factor.
		/// </summary>
		public double       ScaleFactor          ;
		/// <summary>
		///   Longitude of center.
		/// </summary>
		public double       LongitudeOfCenter    ;
		/// <summary>
		///   Latitude of center.
		/// </summary>
		public double       LatitudeOfCenter     ;
		/// <summary>
		///   Azimuth.
		/// </summary>
		public double       Azimuth              ;
		/// <summary>
		///   Longitude of first point.
		/// </summary>
		public double       LongitudeOfPoint_1   ;
		/// <summary>
		///   Latitude of first point.
		/// </summary>
		public double       LatitudeOfPoint_1    ;
		/// <summary>
		///   Longitude of second point.
		/// </summary>
		public double       LongitudeOfPoint_2   ;
		/// <summary>
		///   Latitude of second point.
		/// </summary>
		public double       LatitudeOfPoint_2    ;
		/// <summary>
		///   X scale.
		/// </summary>
		public double       XScale               ;
		/// <summary>
		///   Y scale.
		/// </summary>
		public double       YScale               ;
		/// <summary>
		///   XY plane rotation.
		/// </summary>
		public double       XYPlaneRotation      ;
	};
}
