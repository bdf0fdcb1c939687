namespace LorlaRel.NDK
{
	/// <summary>
	///   Area of use of coordinate systems and transformations: an EPSG code and the area's name.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]
	public class DRAROVEL_CSArea : DRAROVEL_CSAbstract
	{
		internal string AreaName;

		/// <summary>
		///   Creates an area; DRAROVEL_CSAreaList.Add passes an empty WKT and sets Name afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_CSArea([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt) : base(_epsg, _wkt)
		{
			AreaName = "";
		}

		/// <summary>
		///   Name of the area.
		/// </summary>
		public string Name
		{
			get { return AreaName; }
			set { AreaName = value; }
		}
	}
}
