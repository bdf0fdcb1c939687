using System;
using System.Runtime.CompilerServices;

namespace Rendering
{
	internal partial class RasterReprojector
	{
		/// <summary>
		/// Builds the two affine maps TryMapPoint uses, from output-cell units (targetQuad) to
		/// source-buffer units (sourceQuad). Both triangles share the corner
		/// triangleIndexA[0] = triangleIndexB[0], so both maps are taken around it: sourceOrigin
		/// is that corner in targetQuad and targetOrigin the same corner in sourceQuad.
		/// forwardMatrix maps triangle B, inverseMatrix triangle A; each sends the triangle's
		/// other two corners exactly onto their source positions.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ComputeTransformMatrices ()
		{
			int shared = this.triangleIndexB[0];
			this.sourceOrigin = this.targetQuad[shared];
			this.targetOrigin = this.sourceQuad[shared];
			RasterReprojector.SolveTriangleMap(this, this.triangleIndexB, this.forwardMatrix);
			RasterReprojector.SolveTriangleMap(this, this.triangleIndexA, this.inverseMatrix);
		}

		/// <summary>
		/// Fills matrix with M = S * T^-1, where the columns of T are the triangle's edges from its
		/// first corner in targetQuad and the columns of S the same edges in sourceQuad.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SolveTriangleMap (RasterReprojector reprojector, int[] triangle, double[][] matrix)
		{
			LorlaRel.NDK.DRAROVEL_Point t0 = reprojector.targetQuad[triangle[0]];
			LorlaRel.NDK.DRAROVEL_Point t1 = reprojector.targetQuad[triangle[1]];
			LorlaRel.NDK.DRAROVEL_Point t2 = reprojector.targetQuad[triangle[2]];
			LorlaRel.NDK.DRAROVEL_Point s0 = reprojector.sourceQuad[triangle[0]];
			LorlaRel.NDK.DRAROVEL_Point s1 = reprojector.sourceQuad[triangle[1]];
			LorlaRel.NDK.DRAROVEL_Point s2 = reprojector.sourceQuad[triangle[2]];
			double a = t1.X - t0.X;
			double b = t1.Y - t0.Y;
			double c = t2.X - t0.X;
			double d = t2.Y - t0.Y;
			// Twice the triangle's signed area; NormalizeQuad only keeps splits where it is not 0.
			double det = a * d - c * b;
			double sx1 = s1.X - s0.X;
			double sy1 = s1.Y - s0.Y;
			double sx2 = s2.X - s0.X;
			double sy2 = s2.Y - s0.Y;
			matrix[0][0] = (sx1 * d - sx2 * b) / det;
			matrix[0][1] = (sx2 * a - sx1 * c) / det;
			matrix[1][0] = (sy1 * d - sy2 * b) / det;
			matrix[1][1] = (sy2 * a - sy1 * c) / det;
		}
	}
}
