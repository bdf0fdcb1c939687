/*
 * Registers an SQL ADO vector layer type with the layer registry and exposes class-level helpers
 * that forward directly to TObjectHelper, keeping no state of their own. The static constructors
 * chain so that first touching either the unit class or its nested class-info type forces the
 * GisLayerSqlAdo unit's class constructor to run. The class-info singleton is assigned before the
 * outer class constructor is forced to run.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using LorlaRel.NDK;
using Borland.Delphi;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    [TUnitName("LorlaRel.NDK.GisLayerSqlAdo")]
    public class Unit_GisLayerSqlAdo
    {
        [TMethod(4u)]
        public static void SelfRegisterLayer(LorlaRel.NDK.Unit_GisLayerSqlAdo.GisLayerSqlAdoClassInfo Self)
        {
            // Registers under the name and description shown, with a "*" pattern, marking the
            // format as a server-backed vector source that supports reading, writing and creating,
            // with AdoLayerClassInfo.Instance401 as the layer class and true as the final
            // argument.
            GisRegistredLayers.RegisterLayer(@"SQLADO (*)", @"SQLADO Layers", DRAROVEL_LayerSqlAdo.AdoLayerClassInfo.Instance401, @"*", DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate, true);
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(LorlaRel.NDK.Unit_GisLayerSqlAdo.GisLayerSqlAdoClassInfo Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(LorlaRel.NDK.Unit_GisLayerSqlAdo.GisLayerSqlAdoClassInfo Self, [In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(LorlaRel.NDK.Unit_GisLayerSqlAdo.GisLayerSqlAdoClassInfo Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static Type ClassInfo(LorlaRel.NDK.Unit_GisLayerSqlAdo.GisLayerSqlAdoClassInfo Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(LorlaRel.NDK.Unit_GisLayerSqlAdo.GisLayerSqlAdoClassInfo Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(LorlaRel.NDK.Unit_GisLayerSqlAdo.GisLayerSqlAdoClassInfo Self, [In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(LorlaRel.NDK.Unit_GisLayerSqlAdo.GisLayerSqlAdoClassInfo Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        static Unit_GisLayerSqlAdo()
        {
            // Forces the GisLayerSqlAdo unit's static initialization on first use of this class,
            // so that setup is in place before any member here runs.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlAdo).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class GisLayerSqlAdoClassInfo : ComponentClassType
        {
            public static GisLayerSqlAdoClassInfo Instance;
            
            public GisLayerSqlAdoClassInfo()
            {
                // Records the outer unit type's handle as the type this class-info object
                // describes.
                FInstanceTypeHandle = typeof(Unit_GisLayerSqlAdo).TypeHandle;
            }

            static GisLayerSqlAdoClassInfo()
            {
                // Instance is set first, so it is already available when the next line forces the
                // outer class constructor to run.
                Instance = new GisLayerSqlAdoClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerSqlAdo).TypeHandle);
            }
            
            public virtual object CreateInstance()
            {
                // Each call builds a new unit object; nothing is cached.
                return new Unit_GisLayerSqlAdo();
            }
        }
    }
}
