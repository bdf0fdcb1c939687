/*
 * Provides two sort comparisons for triangulation data; both order points by Y and then by X.
 * CompareKeyPoints compares the locations of two Voronoi sites. ComparePointValues compares the
 * first vertex of two Delaunay triangles. Each returns -1, 1 or 0. The static constructor forces
 * the class constructors of the listed units, then calls an empty InitializeTriangulation. A
 * private nested class declares a Voronoi layer field and a Delaunay layer field.
 */
namespace LorlaRel.NDK.Units
{
	public sealed class GisTriangulation
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisTriangulation()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTriangulation).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
			LorlaRel.NDK.Units.GisTriangulation.InitializeTriangulation();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CompareKeyPoints(System.Object left, System.Object right)
		{
			int result;
			// The as casts yield null for any argument that is not a Site, and reading Location on
			// null throws NullReferenceException. So only Site objects may be passed to this
			// method.
			VoronoiSites.Site leftSite = left as VoronoiSites.Site;
			VoronoiSites.Site rightSite = right as VoronoiSites.Site;
			LorlaRel.NDK.DRAROVEL_Point3D leftPoint = leftSite.Location;
			LorlaRel.NDK.DRAROVEL_Point3D rightPoint = rightSite.Location;
			// Y decides first and X only breaks ties. For example, (2,5) and (1,5) share Y=5, so X
			// gives 2>1 and the result is 1. For (0,3) against (9,4), Y alone gives -1.
			if (leftPoint.Y < rightPoint.Y)
			{
				result = -1;
			}
			else if (leftPoint.Y > rightPoint.Y)
			{
				result = 1;
			}
			else if (leftPoint.X < rightPoint.X)
			{
				result = -1;
			}
			else if (leftPoint.X > rightPoint.X)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ComparePointValues(System.Object left, System.Object right)
		{
			int result;
			Delaunay.DelaunayTriangle leftTriangle = left as Delaunay.DelaunayTriangle;
			Delaunay.DelaunayTriangle rightTriangle = right as Delaunay.DelaunayTriangle;
			// Only Vertex1 takes part in the comparison. Two triangles that share that vertex
			// compare equal and return 0, whatever their other vertices are.
			LorlaRel.NDK.DRAROVEL_Point3D leftPoint = leftTriangle.Vertex1;
			LorlaRel.NDK.DRAROVEL_Point3D rightPoint = rightTriangle.Vertex1;
			if (leftPoint.Y < rightPoint.Y)
			{
				result = -1;
			}
			else if (leftPoint.Y > rightPoint.Y)
			{
				result = 1;
			}
			else if (leftPoint.X < rightPoint.X)
			{
				result = -1;
			}
			else if (leftPoint.X > rightPoint.X)
			{
				result = 1;
			}
			else
			{
				result = 0;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeTriangulation()
		{
		}

		private sealed class TriangulationLayerHolder
		{
			// Fields
			private DRAROVEL_LayerVoronoi voronoiLayer;
			private DRAROVEL_LayerDelaunay delaunayLayer;
		}
	}
}
