/*
 * Exposes a unit-level class and its class reference, and registers the OSM layer class with the
 * layer registry. Loading the class reference runs its static constructor, which builds the shared
 * reference and then forces this class's static constructor, which in turn runs the static
 * constructor of the GisLayerOSM unit type. SelfRegisterLayer sends the layer class, three
 * resolved resource strings and its capability values to GisRegistredLayers. The remaining members
 * forward object and class queries to TObjectHelper, passing either this instance or a class
 * reference.
 */
namespace LorlaRel.NDK
{
	using System.Runtime.InteropServices;
	using LorlaRel.NDK.Units;
	using Borland.Delphi;
	[TUnitName(@"LorlaRel.NDK.GisLayerOSM")]
	public class Unit_GisLayerOSM
	{
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ClassReference : ComponentClassType
		{
			/// <summary>
			/// Set once by the static constructor, so it is non-null as soon as the ClassReference
			/// type has been initialized.
			/// </summary>
			public static Unit_GisLayerOSM.ClassReference SharedInstance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ClassReference() : base()
			{
				// The stored type handle makes this reference describe Unit_GisLayerOSM rather
				// than ClassReference itself.
				FInstanceTypeHandle = typeof(Unit_GisLayerOSM).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ClassReference()
			{
				// The shared reference is assigned before the outer class is initialized, so
				// SharedInstance is already set if that initialization reaches it.
				SharedInstance = new Unit_GisLayerOSM.ClassReference();
				// Runs Unit_GisLayerOSM's static constructor now, which in turn forces
				// GisLayerOSM's static constructor.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerOSM).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance;
				// Each call returns a new, separate unit object; nothing is cached.
				instance = new Unit_GisLayerOSM();
				return instance;
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static void SelfRegisterLayer(ClassReference Self)
		{
			// The layer class comes from the OSM layer's singleton Instance, so every registration
			// passes the same class info object.
			DRAROVEL_LayerAbstract.LayerAbstractClassInfo layerClass = DRAROVEL_LayerOSM.OsmLayerClass.Instance;
			DRAROVEL_RegisteredLayerType layerType = DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector;
			DRAROVEL_RegisteredFormatType formatType = DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal;
			// Only the read operation is declared, so the registry is given no write capability
			// for this layer.
			DRAROVEL_RegisteredOperations operations = DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead;
			var flag = false;
			// The three strings are looked up by numeric resource id each time this runs, and the
			// trailing argument is passed as false.
			GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(331874), Strings.ResourceStrings.ResolveString(331890), ((layerClass)), Strings.ResourceStrings.ResolveString(331934), layerType, formatType, operations, flag);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Releasing is left entirely to TObjectHelper.
			TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(ClassReference Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(ClassReference Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ClassReference Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Type ClassInfo(ClassReference Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(ClassReference Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ClassReference Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(ClassReference Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Unit_GisLayerOSM()
		{
			// Initializes the GisLayerOSM unit type before this class is used, so its setup is
			// complete by the time registration runs.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerOSM).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Unit_GisLayerOSM() : base()
		{
		}

	}
}
