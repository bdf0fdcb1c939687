/*
 * Registers the GPX vector layer with the layer registry and exposes class metadata for this unit.
 * A nested class-reference type keeps a singleton Instance, built in its static constructor, and
 * its CreateInstance makes new unit objects. The static methods take that class reference as Self,
 * and most of the other members forward straight to TObjectHelper. Each constructor and static
 * constructor here calls RuntimeInitializer.Initialize first, and two of the static constructors
 * then force another type's static constructor to run.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using System.IO;
using Borland.Delphi;
using LorlaRel.NDK;

namespace LorlaRel.NDK {
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerGPX")]
	public class Unit_GisLayerGPX
	{
		
		[CLSCompliant(false), ComVisible(false)]
		public class GisLayerGpxClass : ComponentClassType
		{
			/// <summary>
			/// Assigned once, by the static constructor below.
			/// </summary>
			public static Unit_GisLayerGPX.GisLayerGpxClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public GisLayerGpxClass() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Stores the outer unit's type handle in the inherited FInstanceTypeHandle field,
				// so this class reference describes Unit_GisLayerGPX rather than the nested class.
				this.FInstanceTypeHandle = typeof(Unit_GisLayerGPX).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static GisLayerGpxClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is assigned before the outer type's static constructor is forced, so it
				// is already non-null if that constructor reads it.
				Unit_GisLayerGPX.GisLayerGpxClass.Instance = new Unit_GisLayerGPX.GisLayerGpxClass();
				RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerGPX).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Each call returns a new unit object typed as object, so callers must cast it.
				System.Object a = new Unit_GisLayerGPX();
				return a;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static void SelfRegisterLayer(Unit_GisLayerGPX.GisLayerGpxClass Self)
		{
			// Passes three resource-resolved strings, the GPX layer factory singleton, the vector
			// layer type and the local format type, plus read, write and create combined as bit
			// flags and a final true.
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(
				Strings.ResourceStrings.ResolveString(330094),
				Strings.ResourceStrings.ResolveString(330110),
				DRAROVEL_LayerGPX.GpxLayerFactory.Instance,
				Strings.ResourceStrings.ResolveString(330152),
				DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,
				DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
				DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate,
				true);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Instance members like this one pass this to the matching TObjectHelper method.
			TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string ClassName(Unit_GisLayerGPX.GisLayerGpxClass Self)
		{
			// Static members like this one pass the class reference Self to TObjectHelper instead
			// of an instance.
			return TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(Unit_GisLayerGPX.GisLayerGpxClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(Unit_GisLayerGPX.GisLayerGpxClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(Unit_GisLayerGPX.GisLayerGpxClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(Unit_GisLayerGPX.GisLayerGpxClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(Unit_GisLayerGPX.GisLayerGpxClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(Unit_GisLayerGPX.GisLayerGpxClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Unit_GisLayerGPX()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the static constructor of LorlaRel.NDK.Units.GisLayerGPX to run once runtime
			// initialization is done, so its static setup is in place before this unit is used.
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGPX).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Unit_GisLayerGPX()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
}
