using System.Runtime.InteropServices;

namespace FileFilters
{
	/// <summary>
	/// Working state of GisRegistredLayers.GisSupportedFiles: the dialog filter lines, the format
	/// list, the drivers already listed and the extension lists gathered per file type.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct FilterBuffer
	{
		public Borland.Vcl.TStringList Filters;
		public Borland.Vcl.TStringList FormatList;
		public Borland.Vcl.TStringList DriverNames;
		public LorlaRel.NDK.DRAROVEL_RegistredLayer CurrentLayer;
		public string ProjectExtensions;
		public string VectorExtensions;
		public string PixelExtensions;
		public string GridExtensions;
		public string AllExtensions;
		public string CommonExtensions;
	}
}
