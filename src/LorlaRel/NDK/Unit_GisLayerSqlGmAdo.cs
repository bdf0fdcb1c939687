/*
 * Provides the unit-level type for the layer: its own class-info object, the routine that
 * registers the layer, and TObject-style members that all forward to TObjectHelper.
 * SelfRegisterLayer hands DRAROVEL_LayerSqlGmAdo's class info to GisRegistredLayers, declaring it
 * a vector layer of server format that supports read, write and create. The static methods take
 * the class-info object explicitly as Self, while the instance members pass this. Both static
 * constructors run the GisLayerSqlGmAdo units type's constructor.
 */
namespace LorlaRel.NDK
{
	using System;
	using Borland.Delphi;
	using LorlaRel.NDK.Units;
	
	#pragma warning disable 1591
	
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlGmAdo")]
	public class Unit_GisLayerSqlGmAdo
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class LayerSqlGmAdoUnitClass : ComponentClassType
		{
			/// <summary>
			/// Single instance, assigned in the static constructor before the unit type's own
			/// static constructor is forced to run.
			/// </summary>
			public static LayerSqlGmAdoUnitClass UnitClassInstance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LayerSqlGmAdoUnitClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				UnitClassInstance = new LayerSqlGmAdoUnitClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerSqlGmAdo).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayerSqlGmAdoUnitClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Links this class info to Unit_GisLayerSqlGmAdo, the type that NewInstance
				// creates.
				FInstanceTypeHandle = typeof(Unit_GisLayerSqlGmAdo).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object NewInstance()
			{
				return new Unit_GisLayerSqlGmAdo();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static void SelfRegisterLayer(LayerSqlGmAdoUnitClass Self)
		{
			// The registry receives three resource strings, the layer class info through which it
			// can call CreateInstance, and the operations as one flag set combining Read, Write
			// and Create. Reading LayerClassInstance here runs LayerSqlGmAdoClass's static
			// constructor if it has not run yet.
			GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(427276),Strings.ResourceStrings.ResolveString(427296),DRAROVEL_LayerSqlGmAdo.LayerSqlGmAdoClass.LayerClassInstance,Strings.ResourceStrings.ResolveString(427336),DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector,DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,(DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead|DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite) | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate,true);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Free and the other instance members below forward this to TObjectHelper unchanged.
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(LayerSqlGmAdoUnitClass Self)
		{
			// The static helpers take the class-info object as Self, so they answer for the class
			// without needing an instance.
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(LayerSqlGmAdoUnitClass Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self,Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static ComponentClassType ClassParent(LayerSqlGmAdoUnitClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(LayerSqlGmAdoUnitClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(LayerSqlGmAdoUnitClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self,AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(LayerSqlGmAdoUnitClass Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self,AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(LayerSqlGmAdoUnitClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self,ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this,AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this,ref Message);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Unit_GisLayerSqlGmAdo()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Runs the same units type constructor as DRAROVEL_LayerSqlGmAdo's static constructor.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlGmAdo).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Unit_GisLayerSqlGmAdo()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
	#pragma warning restore 1591
}
