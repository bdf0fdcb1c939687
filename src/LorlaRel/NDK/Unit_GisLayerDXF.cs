using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Unit class of GisLayerDXF: registers the DXF layer with the layer registry.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerDXF")]
	public class Unit_GisLayerDXF
	{
		/// <summary>
		/// Registers DXF files as a local vector format that can be read, written and created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SelfRegisterLayer(Unit_GisLayerDXF.UnitClassRef Self)
		{
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer("DXF", "AutoCAD DXF", DRAROVEL_LayerDXF.LayerDXFClass.Instance, ".DXF",
				DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
				DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite |
				DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		static Unit_GisLayerDXF()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerDXF).TypeHandle);
		}

		public Unit_GisLayerDXF()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class UnitClassRef : ComponentClassType
		{
			public static Unit_GisLayerDXF.UnitClassRef SharedInstance;

			public UnitClassRef()
			{
				FInstanceTypeHandle = typeof(Unit_GisLayerDXF).TypeHandle;
			}

			static UnitClassRef()
			{
				SharedInstance = new Unit_GisLayerDXF.UnitClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerDXF).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new Unit_GisLayerDXF();
			}
		}
	}
}
