/*
 * Registers the DGN layer with the layer registry and exposes TObjectHelper's object services for
 * this unit. SelfRegisterLayer passes LayerDGNClassInfo.SharedInstance to
 * GisRegistredLayers.RegisterLayer as a vector, local-format layer type with the read operation.
 * The other members pass straight to TObjectHelper; the static ones take a UnitClassRef as Self in
 * place of an instance. Loading is chained: UnitClassRef's static constructor builds its
 * SharedInstance and then forces this class's static constructor. That constructor runs the
 * bootstrap initializer and then the static constructor of LorlaRel.NDK.Units.GisLayerDGN.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Microsoft.Win32;
using Borland.Delphi;
using LorlaRel.NDK;
namespace LorlaRel.NDK
{
    /// <summary>
    /// TUnitName links this class to the unit name LorlaRel.NDK.GisLayerDGN, the same name as the
    /// Units.GisLayerDGN type whose class constructor is forced below.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerDGN")]
    public class Unit_GisLayerDGN
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static void SelfRegisterLayer(Unit_GisLayerDGN.UnitClassRef Self)
        {
            // The three text arguments are looked up by numeric id through
            // ResourceStrings.ResolveString on every call, so their values come from the resource
            // table and not from this file. The layer type, format type, operation and the final
            // true are passed to RegisterLayer unchanged.
            LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(316232), Strings.ResourceStrings.ResolveString(316248), DRAROVEL_LayerDGN.LayerDGNClassInfo.SharedInstance, Strings.ResourceStrings.ResolveString(316304), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead, true);
        }
        /// <summary>Release management resources.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        /// <summary>Returns the object type. Same as typeof(TMyClass).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        /// <summary>Returns the object name (not a full namespace).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(Unit_GisLayerDGN.UnitClassRef Self)
        {
            // Self is a class reference, not an instance, so the name comes from whatever class
            // Self describes.
            return TObjectHelper.ClassName(Self);
        }
        /// <summary>Checks the object name.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(Unit_GisLayerDGN.UnitClassRef Self, [System.Runtime.InteropServices.In()] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        /// <summary>Returns object parent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(Unit_GisLayerDGN.UnitClassRef Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        /// <summary>Returns runtime class information.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(Unit_GisLayerDGN.UnitClassRef Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        /// <summary>Checks class inheritance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(Unit_GisLayerDGN.UnitClassRef Self, Borland.Delphi.ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        /// <summary>Returns a fully qualified procedure/function handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static MemberInfo MethodAddress(Unit_GisLayerDGN.UnitClassRef Self, [System.Runtime.InteropServices.In()] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        /// <summary>Returns a method name as a string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(Unit_GisLayerDGN.UnitClassRef Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        /// <summary>Returns a fully qualified field handle.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In()] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        /// <summary>Method is used to dispatch messages.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            // Message is passed by reference, so if a handler reached through
            // TObjectHelper.Dispatch replaces it, the caller sees the new value.
            TObjectHelper.Dispatch(this, ref Message);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static Unit_GisLayerDGN()
        {
            // The bootstrap runs before the GisLayerDGN unit's class constructor is forced, so
            // that unit's static setup starts on an initialized runtime. RunClassConstructor does
            // nothing if that constructor has already run.
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerDGN).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Unit_GisLayerDGN()
        {
            // The instance constructor repeats the Initialize call made in the static constructor
            // and sets no fields of its own.
            Bootstrap.RuntimeInitializer.Initialize();
        }
        /// <summary>
        /// A class reference for Unit_GisLayerDGN. It records the type handle of the class it
        /// describes and can create instances of it. A UnitClassRef, such as SharedInstance, is
        /// what the static members above take as Self.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class UnitClassRef : Borland.Delphi.ComponentClassType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public UnitClassRef()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // FInstanceTypeHandle is inherited from ComponentClassType and points at
                // Unit_GisLayerDGN, not at this nested class.
                this.FInstanceTypeHandle = typeof(Unit_GisLayerDGN).TypeHandle;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static UnitClassRef()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // SharedInstance is assigned before the outer class constructor is forced. Code
                // reached from that constructor that reads SharedInstance therefore finds it set,
                // not null.
                Unit_GisLayerDGN.UnitClassRef.SharedInstance = new Unit_GisLayerDGN.UnitClassRef();
                // Forcing the outer static constructor here means that any first use of
                // UnitClassRef also starts the bootstrap and the GisLayerDGN unit's class
                // constructor.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerDGN).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Each call builds a new Unit_GisLayerDGN, running its Initialize call, and
                // returns it typed as object.
                object result = new Unit_GisLayerDGN();
                return result;
            }
            /// <summary>
            /// Set by the static constructor above to a new UnitClassRef; it is public and
            /// writable.
            /// </summary>
            public static Unit_GisLayerDGN.UnitClassRef SharedInstance;
        }
    }
}
