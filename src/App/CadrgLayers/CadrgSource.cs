/*
 * Bundles a Borland.Vcl.TList, a DRAROVEL_FileCADRG_Sublayer and a DRAROVEL_FileCADRG_Map in one
 * value type.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
using LorlaRel.NDK;

namespace App.CadrgLayers {
	[StructLayout(LayoutKind.Auto)]
	internal struct CadrgSource {
		public Borland.Vcl.TList Items;
		public LorlaRel.NDK.DRAROVEL_FileCADRG_Sublayer Sublayer;
		public LorlaRel.NDK.DRAROVEL_FileCADRG_Map Map;
	}
}
