using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Unit class of GisLayerTiger: registers the TIGER layer with the layer registry.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerTiger")]
	public class Unit_GisLayerTiger
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SelfRegisterLayer(Unit_GisLayerTiger.UnitClassRef Self)
		{
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer("TIGER", "TIGER/Line", DRAROVEL_LayerTiger.ClassFactory.Instance, ".RT1",
				DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
				DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public Unit_GisLayerTiger()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class UnitClassRef : ComponentClassType
		{
			public static Unit_GisLayerTiger.UnitClassRef Instance;

			public UnitClassRef()
			{
				FInstanceTypeHandle = typeof(Unit_GisLayerTiger).TypeHandle;
			}

			static UnitClassRef()
			{
				Instance = new Unit_GisLayerTiger.UnitClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerTiger).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new Unit_GisLayerTiger();
			}
		}
	}
}
