/*
 * Groups two doubles, a geographic flag and a zone string in one value type.
 */
using System.Runtime.InteropServices;

namespace App.Coordinates {
	[StructLayout(LayoutKind.Auto)]
	internal struct CoordinateHolder {
		public double Easting;
		public double Northing;
		public bool IsGeographic;
		public string Zone;
	}
}
