/*
 * Wraps one DRAROVEL_CSProjectedCoordinateSystemList field, ProjectedSystems, in a value type with
 * automatic layout.
 */
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace App.Projections {
	[StructLayout(LayoutKind.Auto)]
	internal struct ProjectionHolder {
		public LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystemList ProjectedSystems;
	}
}
