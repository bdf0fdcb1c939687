/*
 * Holds two DRAROVEL_Point3D values, Start and End, together in one value type.
 */
using System.Runtime.InteropServices;
using Borland.Data;
using Borland.Delphi;
using LorlaRel.NDK;

namespace App.Geometry3D {
	[StructLayout(LayoutKind.Auto)]
	internal struct PointPair {
		public LorlaRel.NDK.DRAROVEL_Point3D Start;
		public LorlaRel.NDK.DRAROVEL_Point3D End;
	}
}
