/*
 * Registers a CSV vector layer with the layer registry and offers object-style helpers that pass
 * straight to TObjectHelper. Loading runs as a chain. First use of UnitMetaclass runs its static
 * constructor, which builds the shared Instance and then forces this class's static constructor.
 * That constructor in turn forces the static constructor of Units.GisLayerCSV. SelfRegisterLayer
 * ignores its Self argument and sends the same fixed values to RegisterLayer on every call.
 */
using System;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
namespace LorlaRel.NDK
{
[TUnitName("LorlaRel.NDK.GisLayerCSV")]
    public class Unit_GisLayerCSV
    {
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class UnitMetaclass : ComponentClassType
        {
            /// <summary>
            /// Instance is assigned before the unit's static constructor is forced, so code reached
            /// from that constructor finds Instance set rather than null.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static UnitMetaclass()
            {
                Instance = new UnitMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerCSV).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public UnitMetaclass()
            {
                // Ties this metaclass to Unit_GisLayerCSV rather than to UnitMetaclass itself, so
                // the class queries below report on the unit type.
                FInstanceTypeHandle = typeof(Unit_GisLayerCSV).TypeHandle; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() { object unit = new Unit_GisLayerCSV(); return unit; }
            /// <summary>
            /// Shared metaclass, set once by the static constructor above.
            /// </summary>
            public static Unit_GisLayerCSV.UnitMetaclass Instance;
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static void SelfRegisterLayer(UnitMetaclass Self)
        {
            // The three strings are looked up by numeric id in the resource table. The factory is
            // passed as its shared Instance, so every registration shares one factory. The
            // operation flags are combined with bitwise OR, so the entry declares read, write and
            // create together. What RegisterLayer does with a repeated registration is decided
            // inside the registry.
            LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(315104), Strings.ResourceStrings.ResolveString(315120), DRAROVEL_LayerCSV.CsvLayerFactory.Instance, Strings.ResourceStrings.ResolveString(315204), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, true);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Release is left entirely to TObjectHelper, since this class holds no fields of its
            // own.
            Borland.Delphi.TObjectHelper.Free(this);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string ClassName(UnitMetaclass Self)
        {
            // This and the class-level queries below pass the metaclass, not an instance, so they
            // work without creating a unit object.
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool ClassNameIs(UnitMetaclass Self, [In]string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(UnitMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static System.Type ClassInfo(UnitMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool InheritsFrom(UnitMetaclass Self, ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(UnitMetaclass Self, [In]string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string MethodName(UnitMetaclass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public object FieldAddress([In]string AName)
        {
            // Looks a field up by name on this instance; the result comes back untyped as object.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        static Unit_GisLayerCSV()
        {
            // Forcing this constructor makes the GisLayerCSV unit's static state ready before
            // anything in this wrapper is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerCSV).TypeHandle);
        }
        /// <summary>
        /// Empty because all setup happens in the static constructors; CreateInstance relies on
        /// this constructor.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public Unit_GisLayerCSV()
        {
        }
    }

}
