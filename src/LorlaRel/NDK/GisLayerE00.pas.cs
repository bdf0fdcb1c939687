/*
 * Registers an E00 layer with the shared layer registry and gives the Unit_GisLayerE00 unit type
 * the runtime plumbing it needs. SelfRegisterLayer passes the shared LayerE00Factory instance to
 * RegisterLayer as a local vector format with read access. The nested LayerMetaclass is a class
 * reference that holds one default instance and can build new unit objects. The remaining members
 * forward to TObjectHelper, passing either this or the metaclass as the target. Every constructor
 * first calls RuntimeInitializer.Initialize, and the static ones also force a related type's class
 * constructor to run.
 */
using System;

namespace LorlaRel.NDK
{
	using System.Reflection;
	using System.Runtime.InteropServices;

	using Borland.Vcl;
	using Borland.Delphi;
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;

	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerE00")]
	public class Unit_GisLayerE00
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static void  SelfRegisterLayer(Unit_GisLayerE00.LayerMetaclass Self)
		{
			// Self is never read, so registration depends only on the factory singleton and fixed
			// arguments. The three names come from the resource table by numeric ID, and the final
			// true is passed through to RegisterLayer unchanged.
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(315650), Strings.ResourceStrings.ResolveString(315666), DRAROVEL_LayerE00.LayerE00Factory.Instance, Strings.ResourceStrings.ResolveString(315712), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void  Free()
		{
			// Instance-level helpers such as this one pass this, while the static members further
			// down take the metaclass as Self, so they work without any unit instance.
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static string  ClassName(Unit_GisLayerE00.LayerMetaclass Self)
		{
			// Class-level queries like this one answer for the type the metaclass stands for, so a
			// caller needs only LayerMetaclass.DefaultInstance.
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(Unit_GisLayerE00.LayerMetaclass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(Unit_GisLayerE00.LayerMetaclass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Type ClassInfo(Unit_GisLayerE00.LayerMetaclass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(Unit_GisLayerE00.LayerMetaclass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static MemberInfo MethodAddress(Unit_GisLayerE00.LayerMetaclass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static string  MethodName(Unit_GisLayerE00.LayerMetaclass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			// The lookup is by name on this instance and returns an Object, not a typed field.
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void  Dispatch(ref System.Object Message)
		{
			// Message is passed by reference, so a handler reached through Dispatch can replace
			// it.
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Unit_GisLayerE00()
		{
			// Initialize runs before the Units.GisLayerE00 class constructor is forced, so that
			// type's static setup finds the runtime ready. RunClassConstructor runs a static
			// constructor at most once, so reaching it again does nothing.
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerE00).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Unit_GisLayerE00()
		{
			// Initialize is called on every construction as well as in the static constructor.
			Bootstrap.RuntimeInitializer.Initialize();
		}
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class LayerMetaclass:ComponentClassType
		{

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static LayerMetaclass()
			{
				// The order is: initialize, set DefaultInstance, then force Unit_GisLayerE00's
				// static constructor, which in turn forces the Units.GisLayerE00 one. As a result,
				// DefaultInstance is already set when those run.
				Bootstrap.RuntimeInitializer.Initialize();
                DefaultInstance = new LayerMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerE00).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayerMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// This handle ties the metaclass to Unit_GisLayerE00, the same type that
				// CreateInstance builds.
				FInstanceTypeHandle = typeof(Unit_GisLayerE00).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				// Each call returns a new object typed only as Object. Its constructor calls
				// Initialize.
				System.Object instance = new Unit_GisLayerE00();
				return instance;
			}
			/// <summary>
			/// This is set once by the static constructor. It is public and not readonly, so other
			/// code can replace it.
			/// </summary>
			public static Unit_GisLayerE00.LayerMetaclass DefaultInstance;
		}
	}
}
