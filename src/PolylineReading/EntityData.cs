using System.Runtime.InteropServices;

namespace PolylineReading
{
	/// <summary>
	/// Attributes of one DXF line entity gathered while its groups are read: handle (group 5),
	/// drawing layer (8), colour number (62), line type (6), line weight text (370) and
	/// thickness (39).
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct EntityData
	{
		public string Name;
		public string LayerName;
		public int Color;
		public double Distance;
		public string LineType;
		public string Code;
	}
}
