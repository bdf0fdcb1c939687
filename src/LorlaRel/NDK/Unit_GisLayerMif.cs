using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Unit class of GisLayerMIF: registers the MIF layer with the layer registry.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerMIF")]
	public class Unit_GisLayerMif
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SelfRegisterLayer(Unit_GisLayerMif.UnitClassRef Self)
		{
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer("MIF", "MapInfo Interchange Format", DRAROVEL_LayerMIF.MifLayerClass.Instance, ".MIF",
				DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
				DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public Unit_GisLayerMif()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class UnitClassRef : ComponentClassType
		{
			public static Unit_GisLayerMif.UnitClassRef Instance;

			public UnitClassRef()
			{
				FInstanceTypeHandle = typeof(Unit_GisLayerMif).TypeHandle;
			}

			static UnitClassRef()
			{
				Instance = new Unit_GisLayerMif.UnitClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerMif).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new Unit_GisLayerMif();
			}
		}
	}
}
