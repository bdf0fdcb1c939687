namespace TabFileBounds
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Rectangle in whole (integer) coordinates, as the TAB files store them: the corner
	/// (XMin, YMin) and the corner (XMax, YMax).
	/// </summary>
	[StructLayout(LayoutKind.Sequential)]
	public struct BoundingBox
	{
		public int XMin;
		public int YMin;
		public int XMax;
		public int YMax;
	}
}
