/*
 * Provides reset helpers for path-search records and the setup for the shortest-path unit. The
 * static constructor forces the class constructors of the library and Gis units it depends on, in
 * a fixed order, and only then calls InitializeShortestPath. ResetPathNode returns a node to its
 * starting values: no parent, a very large weight and a default state. ResetPathFlags clears a
 * single dirty flag. Neither helper reads or writes state shared with the rest of the class. A
 * private nested class declares fields of the link, link-cost and link-type event types and the
 * path types.
 */
namespace LorlaRel.NDK.Units
{
	public sealed class GisShortestPath
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisShortestPath()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisShortestPath).TypeHandle);
			// Each forced type's static constructor runs at most once per application domain, so
			// listing it here again is harmless. The library units come first, then the viewer,
			// vector-layer, definitions, R-tree and resource units.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRTree).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
			// Called last, once every listed dependency is initialized. Its body is empty, so
			// nothing further happens.
			LorlaRel.NDK.Units.GisShortestPath.InitializeShortestPath();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResetPathNode([System.Runtime.InteropServices.In] ShortestPathNodes.ShapeBuffer node)
		{
			node.Parent = null;
			// 1.7e+308 is just below the largest double, so any finite cost compared against it
			// with less-than comes out smaller.
			node.Weight = 1.7e+308;
			// Sets the state to the default value of the NodeState type.
			node.Path = default(ShortestPathNodes.NodeState);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void ResetPathFlags([System.Runtime.InteropServices.In] ShapeLookup.ObjectTypeHelper item)
		{
			item.IsDirty = false;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeShortestPath()
		{
		}

		private sealed class ShortestPathEventHolder
		{
			// Fields
			private DRAROVEL_LinkEventArgs linkEventArgs;
			private DRAROVEL_LinkEvent linkEvent;
			private DRAROVEL_LinkCostEventArgs linkCostEventArgs;
			private DRAROVEL_LinkCostEvent linkCostEvent;
			private DRAROVEL_LinkTypeEventArgs linkTypeEventArgs;
			private DRAROVEL_LinkTypeEvent linkTypeEvent;
			private DRAROVEL_ShortestPathLink link;
			private DRAROVEL_ShortestPath shortestPath;
		}
	}
}
