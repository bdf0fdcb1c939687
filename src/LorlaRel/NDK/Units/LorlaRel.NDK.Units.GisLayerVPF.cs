/*
 * Registers the VPF layer type at type initialization and supplies two item callbacks with a
 * common shape: three object arguments, a Variant item and an out flag. The class constructor
 * initializes the dependency units before calling RegisterVpfLayer. ReleaseItem frees the object
 * passed as b on each call. ActivateItem compares b's Id with the layer's activeItemId; on a match
 * it records the item's name and loads the item from its path into the layer's items.
 */
using System;
using System.IO;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using Borland.Delphi;

using GisStreams = LorlaRel.NDK.Units.GisStreams;
using GisDefs = LorlaRel.NDK.Units.GisDefs;
using GisRegistredLayers = LorlaRel.NDK.Units.GisRegistredLayers;

using LorlaRel.NDK;
using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Delphi.Units;

namespace LorlaRel.NDK.Units
{
    public sealed class GisLayerVPF
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GisLayerVPF()
        {
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVPF).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
            RegisterVpfLayer();
        }

        /// <summary>
        /// Sets c to true and then frees b through FreeObjectNotNil.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ReleaseItem([In] object a, [In] [Variant] object _aitem, [In] object b, out bool c)
		{
			c = true;
			LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(b);
		}
	
        /// <summary>
        /// c stays true for every item whose Id differs from the layer's activeItemId and becomes
        /// false only for the matching one. Example: with activeItemId 3, items with Id 1 and 2
        /// leave c true, while the item with Id 3 is loaded and sets c to false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ActivateItem([In] object a, [In] [Variant] object _aitem, [In] object b, out bool c)
		{
			c = true;
			// a must be a DRAROVEL_LayerVPF and b a VpfCatalogItem, otherwise the "as" casts yield null
			// and the access throws.
			if ((a as LorlaRel.NDK.DRAROVEL_LayerVPF).activeItemId == (b as LorlaRel.NDK.Units.VpfCatalogItem).Id)
			{
				(a as LorlaRel.NDK.DRAROVEL_LayerVPF).activeItemName = (b as LorlaRel.NDK.Units.VpfCatalogItem).Name;
				(a as LorlaRel.NDK.DRAROVEL_LayerVPF).LoadItem((b as LorlaRel.NDK.Units.VpfCatalogItem).Path, (a as LorlaRel.NDK.DRAROVEL_LayerVPF).items);
		
				// c is cleared only after LoadItem returns, so if LoadItem throws, the flag is
				// still true when the exception leaves the method.
				c = false;
			}
		}
	
        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void RegisterVpfLayer()
        {
        	// Passes the shared Instance of the VPF class-reference type to SelfRegisterLayer.
        	Unit_GisLayerVPF.SelfRegisterLayer(Unit_GisLayerVPF.UnitMetaclass.Instance);
        }
    }
}
