using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Unit class of GisLayerBT: registers the BT layer with the layer registry.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerBT")]
	public class Unit_GisLayerBT
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SelfRegisterLayer(Unit_GisLayerBT.UnitClassRef Self)
		{
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer("BT", "Binary Terrain", DRAROVEL_LayerBT.BTLayerFactory.Instance384, ".BT",
				DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeGrid, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
				DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public Unit_GisLayerBT()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class UnitClassRef : ComponentClassType
		{
			public static Unit_GisLayerBT.UnitClassRef Instance;

			public UnitClassRef()
			{
				FInstanceTypeHandle = typeof(Unit_GisLayerBT).TypeHandle;
			}

			static UnitClassRef()
			{
				Instance = new Unit_GisLayerBT.UnitClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerBT).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new Unit_GisLayerBT();
			}
		}
	}
}
