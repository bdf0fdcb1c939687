/*
 * Registers a vector layer class with the layer registry and makes this unit's class-level queries
 * available by forwarding them to TObjectHelper. The static constructor initializes the runtime
 * and then forces the GisLayerSHP unit type's class constructor to run. The nested UnitClassRef is
 * the class reference passed as Self. It keeps a single shared Instance and creates new unit
 * objects on request.
 */
using Borland.Delphi;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK
{
    [TUnitName("LorlaRel.NDK.GisLayerSHP")]
    public class Unit_GisLayerShp
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static void SelfRegisterLayer(Unit_GisLayerShp.UnitClassRef Self)
        {
            // The registration passes three resolved resource strings and the ShpLayerClassRef
            // singleton. It also marks the layer as a vector type in a local format. The
            // operations flags are OR-ed together so that write, read, create and merge are all
            // allowed at once.
            LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(312862), Strings.ResourceStrings.ResolveString(312878), DRAROVEL_LayerSHP.ShpLayerClassRef.Instance, Strings.ResourceStrings.ResolveString(312920), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeMerge, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Freeing is left to TObjectHelper; this method adds no cleanup of its own.
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            // Returns the runtime class reference for this object, as reported by TObjectHelper.
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static string ClassName(Unit_GisLayerShp.UnitClassRef Self)
        {
            // Class-level queries like this take the class reference Self rather than an instance,
            // so they work without creating a unit object.
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static bool ClassNameIs(Unit_GisLayerShp.UnitClassRef Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(Unit_GisLayerShp.UnitClassRef Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static Type ClassInfo(Unit_GisLayerShp.UnitClassRef Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static bool InheritsFrom(Unit_GisLayerShp.UnitClassRef Self, ComponentClassType AClass)
        {
            // True when Self's class is AClass or descends from it, as decided by TObjectHelper.
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static System.Reflection.MemberInfo MethodAddress(Unit_GisLayerShp.UnitClassRef Self, [In] string AName)
        {
            // Looks up a method by name on Self's class and returns its reflection member.
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public static string MethodName(Unit_GisLayerShp.UnitClassRef Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            // Looks up a field of this instance by name through TObjectHelper.
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            // Message is passed by reference, so the handler reached through TObjectHelper can
            // change it and the caller sees the change.
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static Unit_GisLayerShp()
        {
            // The runtime must be initialized before the GisLayerSHP class constructor is forced
            // to run. Touching this class therefore always triggers that unit's static setup.
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSHP).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Unit_GisLayerShp()
        {
            // Each new instance also calls the runtime initializer before any other work.
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class UnitClassRef : ComponentClassType
        {
            /// <summary>
            /// Assigned once, in the static constructor below.
            /// </summary>
            public static Unit_GisLayerShp.UnitClassRef Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public UnitClassRef()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Links this class reference to the Unit_GisLayerShp type.
                FInstanceTypeHandle = typeof(LorlaRel.NDK.Unit_GisLayerShp).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static UnitClassRef()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new global::LorlaRel.NDK.Unit_GisLayerShp.UnitClassRef();
                // Instance is assigned before the unit's class constructor is forced to run, so it
                // is already set when that static setup runs.
                RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Unit_GisLayerShp).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Each call builds a new unit object, returned typed as object.
                object result = new LorlaRel.NDK.Unit_GisLayerShp();
                return result;
            }
        }
    }
}
