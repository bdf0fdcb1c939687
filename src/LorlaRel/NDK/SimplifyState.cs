using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
	/// <summary>
	/// State of DRAROVEL_Shape.Simplify: the tolerance and its square, the shape being built, and
	/// the working vertices of the part in hand with a keep flag for each (non-zero = kept).
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct SimplifyState
	{
		public double Tolerance;
		public double SquaredTolerance;
		public DRAROVEL_Shape Output;
		public DRAROVEL_Point[] Points2D;
		public DRAROVEL_Point3D[] Points3D;
		public byte[] Keep;
	}
}
