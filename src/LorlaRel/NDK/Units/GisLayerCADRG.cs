/*
 * Registers CADRG data sets as a read-only pixel layer and provides a comparer that orders CADRG
 * pixel layers by scale. The static constructor first forces the class constructors of the units
 * it needs, GisFileCADRG among them. It then calls RegisterCadrgLayer, which hands the name, the
 * extension and the layer flags to GisRegistredLayers.RegisterLayer.
 */
namespace LorlaRel.NDK.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Bootstrap;
    using CadrgRendering;

    public sealed class GisLayerCADRG
	{
        public const  byte SCALE_GAP_PERCENTAGE = 10;
        
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerCADRG()
		{
			RuntimeInitializer.Initialize();
			// Dependencies are forced in this order so the registry is initialized before
			// RegisterCadrgLayer runs.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerCADRG).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileCADRG).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);

			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);

			RegisterCadrgLayer();
		}

		/// <summary>
		/// Orders by scaleX, largest first: it returns 0 when equal, 1 when left is smaller and -1
		/// when left is larger. Example: scaleX 2 against 5 returns 1, so a sort using this
		/// comparer puts the layer with 5 first. Both arguments must be CadrgPixelLayer instances;
		/// otherwise the as casts give null and the scaleX read throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int CompareByScale(object _left, object _right)
		{
			CadrgPixelLayer left = _left as CadrgPixelLayer;
			CadrgPixelLayer right = _right as CadrgPixelLayer;
			
			int result;
			if (left.scaleX == right.scaleX)
				result = 0;
			else
				if (left.scaleX < right.scaleX)
				result = 1;
			else
				result = -1;
			
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterCadrgLayer()
		{
			// A CADRG data set is opened by its table of contents (A.TOC). This reader is
			// registered as read-only and local.
			GisRegistredLayers.RegisterLayer("CADRG", "CADRG", DRAROVEL_LayerCADRG.LayerCADRGClassInfo.Instance385, ".TOC", DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
			
		}
	}
}
