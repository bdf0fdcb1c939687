namespace LorlaRel.NDK.Units
{
	using System.Runtime.InteropServices;
	using System.Text;

	public sealed partial class GisGeometryFactory
	{
		/// <summary>
		/// State of a polygon being written as WKB: the shape, its part count, the bytes and the
		/// write position, the size of the ring being written and the WKB type and byte order.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct PolygonWriteState
		{
			public DRAROVEL_Shape Shape;
			public uint PartCount;
			public uint TotalSize;
			public byte[] Buffer;
			public int Position;
			public uint PartSize;
			public uint WkbType;
			public byte ByteOrder;
		}

		/// <summary>
		/// State of a polygon being written as text: the shape, its part count and the text.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct WKBParam
		{
			public DRAROVEL_Shape fShape;
			public uint parts;
			public StringBuilder sb;
		}
	}
}
