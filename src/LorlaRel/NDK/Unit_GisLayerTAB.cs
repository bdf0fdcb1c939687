/*
 * Registers the TAB vector layer with the layer registry and gives that unit Delphi-style class
 * members. SelfRegisterLayer passes GisRegistredLayers three resource strings, the TAB layer's
 * factory, and the layer's kind, format locality and supported operations. The static constructor
 * makes the GisLayerTAB unit's own static setup run first, and the nested factory's static
 * constructor in turn runs this class's, so using the factory triggers both.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.Reflection;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using LorlaRel.NDK.Units;

	[TUnitName("LorlaRel.NDK.GisLayerTAB")]
	public class Unit_GisLayerTAB 
	{
		/// <summary>
		/// Registers the TAB format as a local vector layer; the three resource ids are resolved to
		/// strings at call time, and the operations mask works out to Read | Write | Create, since
		/// Write is ORed in twice and OR ignores the repeat.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static void SelfRegisterLayer(LayerTabRegistrationFactory Self)
		{
			GisRegistredLayers.RegisterLayer((Strings.ResourceStrings.ResolveString(619348)), (Strings.ResourceStrings.ResolveString(619364)), DRAROVEL_LayerTAB.LayerTabFactory.Instance, (Strings.ResourceStrings.ResolveString(619410)), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, (DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | (DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate)), true);
		}

		/// <summary>
		/// Runs the GisLayerTAB unit type's static constructor before this class is first used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static Unit_GisLayerTAB()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerTAB).TypeHandle);
		}

		/// <summary>
		/// Class reference for this unit type, passed as Self to the static wrappers;
		/// CreateInstance returns a new Unit_GisLayerTAB.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class LayerTabRegistrationFactory : Borland.Delphi.ComponentClassType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public LayerTabRegistrationFactory()
			{
				FInstanceTypeHandle = typeof(Unit_GisLayerTAB).TypeHandle;
			}

            /// <summary>
            /// Runs the outer class's static constructor, and with it the unit's, before the
            /// factory is used.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static LayerTabRegistrationFactory()
            {
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerTAB).TypeHandle);
            }

			/// <summary>
			/// Single shared factory, created once with the type.
			/// </summary>
			public static LayerTabRegistrationFactory SharedInstance = new LayerTabRegistrationFactory();

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result = new Unit_GisLayerTAB();
                return result;
            }
		}

		/// <summary>
		/// TObject-style members forwarding to TObjectHelper; the static ones take the factory as
		/// the class reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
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
		public static string ClassName(LayerTabRegistrationFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(LayerTabRegistrationFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(LayerTabRegistrationFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(LayerTabRegistrationFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(LayerTabRegistrationFactory Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(LayerTabRegistrationFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethodAttribute(4u)]
		public static string MethodName(LayerTabRegistrationFactory Self, MemberInfo ACode)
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
	}
}
