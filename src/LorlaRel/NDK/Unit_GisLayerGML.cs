using System;
using System.Runtime.CompilerServices;

using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Unit class of GisLayerGML: registers the GML layer with the layer registry.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerGML")]
	public class Unit_GisLayerGML
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SelfRegisterLayer(Unit_GisLayerGML.UnitClassRef Self)
		{
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer("GML", "Geography Markup Language", DRAROVEL_LayerGML.LayerGMLClass.Instance, ".GML",
				DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
				DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public Unit_GisLayerGML()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class UnitClassRef : ComponentClassType
		{
			public static Unit_GisLayerGML.UnitClassRef Instance;

			public UnitClassRef()
			{
				FInstanceTypeHandle = typeof(Unit_GisLayerGML).TypeHandle;
			}

			static UnitClassRef()
			{
				Instance = new Unit_GisLayerGML.UnitClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerGML).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new Unit_GisLayerGML();
			}
		}
	}
}
