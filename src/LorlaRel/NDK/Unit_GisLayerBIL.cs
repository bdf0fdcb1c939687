using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Unit class of GisLayerBIL: registers the BIL layer with the layer registry.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerBIL")]
	public class Unit_GisLayerBIL
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SelfRegisterLayer(Unit_GisLayerBIL.UnitClassRef Self)
		{
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer("BIL", "Band Interleaved by Line", DRAROVEL_LayerBIL.BilLayerFactory.Instance383, ".BIL",
				DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
				DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public Unit_GisLayerBIL()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class UnitClassRef : ComponentClassType
		{
			public static Unit_GisLayerBIL.UnitClassRef Instance;

			public UnitClassRef()
			{
				FInstanceTypeHandle = typeof(Unit_GisLayerBIL).TypeHandle;
			}

			static UnitClassRef()
			{
				Instance = new Unit_GisLayerBIL.UnitClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerBIL).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new Unit_GisLayerBIL();
			}
		}
	}
}
