/*
 * Registers a pixel-based TIFF layer format with the layer registry and gives the unit a
 * Delphi-style class reference. SelfRegisterLayer passes the registry a fixed name, a description,
 * a layer class and the read, write and create flags. The other instance and class members forward
 * to TObjectHelper, passing either this or the class-type object Self. GisLayerTiffClassType is a
 * class-type object: its static Instance is built once, it records Unit_GisLayerTIFF as the type
 * it describes, and it makes new instances through CreateInstance. The static constructors chain,
 * so the first use of either type also initializes the GisLayerTIFF unit.
 */
#pragma warning disable 1591
using System;
using LorlaRel.NDK;
using Borland.Delphi;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Layer for TIFF files.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerTIFF")]
	public class Unit_GisLayerTIFF
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static void SelfRegisterLayer(
			LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType Self
		)
		{
			// The class given to the registry is TiffLayerClass.Instance419, not Self. The three
			// operation flags are combined with bitwise OR into one value, so the entry is marked
			// readable, writable and creatable at once. Dropping a flag removes that operation
			// from the registration.
			LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(
				"LorlaRel TIFF", 
				"TIFF Layer file", 
				LorlaRel.NDK.DRAROVEL_LayerTIFF.TiffLayerClass.Instance419, 
				"Layer", 
				LorlaRel.NDK.DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel, 
				LorlaRel.NDK.DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, 
				LorlaRel.NDK.DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | LorlaRel.NDK.DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | LorlaRel.NDK.DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, 
				true
			);
		} /* SelfRegisterLayer */
		
		/// <summary>
		/// Destroy an instance of a class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free(
			)
		{
			// Destruction is delegated to TObjectHelper with this instance. Every instance member
			// here follows the same pattern.
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Class Type.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType(
			)
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Class Name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(
			LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType Self)
		{
			// Class-level members take the class-type object Self instead of an instance, so they
			// work without creating a Unit_GisLayerTIFF.
			return TObjectHelper.ClassName(Self);
		}

		/// <summary>
		/// Is Class similar to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(
			LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType Self, 
			[
				System.Runtime.InteropServices.In]
			string Name
		)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		/// <summary>
		/// Class Parent.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(
			LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType Self
		)
		{
			return TObjectHelper.ClassParent(Self);
		}

		/// <summary>
		/// Class Info.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static global::System.Type ClassInfo(
			LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType Self
		)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		/// <summary>
		/// Inherits From Class.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(
			LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType Self, 
			ComponentClassType AClass
		)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		/// Method Address.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static global::System.Reflection.MemberInfo MethodAddress(
			LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType Self, 
			[
				System.Runtime.InteropServices.In]
			string AName
		)
		{
			// The member is looked up by the string AName through TObjectHelper and returned as a
			// reflection MemberInfo.
			return TObjectHelper.MethodAddress(Self, AName);
		}

		/// <summary>
		/// Method Name.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(
			LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType Self, 
			System.Reflection.MemberInfo ACode
		)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		/// <summary>
		/// Field Address.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress(
			[
				System.Runtime.InteropServices.In]
			string AName
		)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Dispatch method.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(
			ref object Message)
		{
			// Message is passed by reference, so TObjectHelper.Dispatch can replace the caller's
			// value.
			TObjectHelper.Dispatch(this, ref Message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Unit_GisLayerTIFF()
		{
			// Running the GisLayerTIFF unit's class constructor here means the first use of this
			// type also initializes that unit. RunClassConstructor runs a static constructor at
			// most once, so repeated or nested triggers do not run it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof( LorlaRel.NDK.Units.GisLayerTIFF ).TypeHandle
			);
		}

		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class GisLayerTiffClassType
			: Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Shared class-type object, assigned once by the static constructor below.
			/// </summary>
			public static LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType Instance;

			/// <summary>
			/// Create an instance of a class.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public GisLayerTiffClassType()
			{
				// Links this class-type object to the instance type it describes,
				// Unit_GisLayerTIFF.
				FInstanceTypeHandle = typeof( Unit_GisLayerTIFF ). TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static GisLayerTiffClassType()
			{
				// Instance is assigned before Unit_GisLayerTIFF's static constructor is triggered,
				// so code reached through that chain on this thread finds Instance already set.
				Instance = new LorlaRel.NDK.Unit_GisLayerTIFF.GisLayerTiffClassType();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof( Unit_GisLayerTIFF ).TypeHandle
				);
			}
			
			/// <summary>
			/// Create new instance.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(
			)
			{
				// Each call builds a new Unit_GisLayerTIFF and returns it typed as object, so
				// callers must cast it to use its members.
				Unit_GisLayerTIFF result = new Unit_GisLayerTIFF();
				return result;
			}
		}
	}
}
#pragma warning restore 1591
