/*
 * Groups a DRAROVEL_Point array, a separate Anchor point and an integer VertexCount as one value.
 */
using LorlaRel.NDK;
using System.Runtime.InteropServices;

namespace App.PointPaths {
	[StructLayout(LayoutKind.Auto)]
	internal struct PointPath {
		public LorlaRel.NDK.DRAROVEL_Point[] Vertices;
		public LorlaRel.NDK.DRAROVEL_Point Anchor;
		public int VertexCount;
	}
}
