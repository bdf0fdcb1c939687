/*
 * Registers the LandXML layer with the shared layer registry and supplies the class-reference
 * helpers the unit type needs. SelfRegisterLayer passes the layer's metaclass singleton together
 * with the display name, file filter and the .LandXML and .xml extensions, marking the format as a
 * local vector source that supports reading. The instance and static helpers each forward to
 * TObjectHelper, and UnitMetaclass holds a single Instance, built in its static constructor, that
 * creates Unit_GisLayerLandXML objects.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Web.UI;
	using System.Windows.Forms;
	using Borland.Delphi;

	[TUnitName("LorlaRel.NDK.GisLayerLandXML")]
	public class Unit_GisLayerLandXML
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SelfRegisterLayer(Unit_GisLayerLandXML.UnitMetaclass Self)
		{
			// Extensions are given as one semicolon-separated string; the metaclass Instance is
			// what the registry holds to create layers for matching files.
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer("LandXML Format Files", "LandXML (*.xml)", DRAROVEL_LayerLandXML.LayerLandXmlMetaclass.Instance, ".LandXML;.xml", LorlaRel.NDK.DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, LorlaRel.NDK.DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, LorlaRel.NDK.DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Static helpers take the metaclass as Self, so they work on the class reference and need
		/// no instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ClassName(Unit_GisLayerLandXML.UnitMetaclass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(Unit_GisLayerLandXML.UnitMetaclass Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static ComponentClassType ClassParent(Unit_GisLayerLandXML.UnitMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type ClassInfo(Unit_GisLayerLandXML.UnitMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(Unit_GisLayerLandXML.UnitMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(Unit_GisLayerLandXML.UnitMetaclass Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MethodName(Unit_GisLayerLandXML.UnitMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static Unit_GisLayerLandXML()
		{
			// Forces the unit's initialization to run the first time this type is touched.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerLandXML).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public Unit_GisLayerLandXML()
		{
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class UnitMetaclass : ComponentClassType
		{
			public static Unit_GisLayerLandXML.UnitMetaclass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public UnitMetaclass()
			{
				FInstanceTypeHandle = typeof(Unit_GisLayerLandXML).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static UnitMetaclass()
			{
				Instance = new Unit_GisLayerLandXML.UnitMetaclass();
				// The singleton is assigned before the unit type's static constructor is forced,
				// so that constructor can already see Instance.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerLandXML).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object Result = new Unit_GisLayerLandXML();
				return Result;
			}
		}
	}
}
