/*
 * Defines ten string constants, each equal to its own name, on a class that carries a Delphi-style
 * object interface. Every method forwards to TObjectHelper. Instance methods pass this object,
 * while the static class methods pass a MetaDataCommandsExClassInfo object as Self. Touching the
 * class-info type creates its Instance singleton and then runs the TDBXMetaDataCommandsEx static
 * constructor. That constructor in turn runs DBXCommon's, so the three initializers fire in a
 * fixed nested order.
 */
using Borland.Data.Units;
using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

namespace Borland.Data
{
    [TUnitName("Borland.Data.DBXCommon")]
    public class TDBXMetaDataCommandsEx
    {
        /// <summary>
        /// Because these are const, their values are baked into callers; using them does not load
        /// or initialize this class.
        /// </summary>
        public const string GetViews = "GetViews";
        public const string GetSynonyms = "GetSynonyms";
        public const string GetCatalogs = "GetCatalogs";
        public const string GetSchemas = "GetSchemas";
        public const string GetProcedureSources = "GetProcedureSources";
        public const string GetPackageProcedures = "GetPackageProcedures";
        public const string GetPackageProcedureParameters = "GetPackageProcedureParameters";
        public const string GetPackageSources = "GetPackageSources";
        public const string GetRoles = "GetRoles";
        public const string GetReservedWords = "GetReservedWords";

        static TDBXMetaDataCommandsEx()
        {
            // Runs the DBXCommon type initializer ahead of any first instance creation or static
            // method call on this class; a second call has no effect.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
        }

        public TDBXMetaDataCommandsEx()
        {
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// The class reference returned is typed as ComponentClassType, the same base the nested
        /// class-info type derives from.
        /// </summary>
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Static, with the class-info object as Self, so it can be called without creating a
        /// TDBXMetaDataCommandsEx.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(MetaDataCommandsExClassInfo Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaDataCommandsExClassInfo Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(MetaDataCommandsExClassInfo Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(MetaDataCommandsExClassInfo Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaDataCommandsExClassInfo Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaDataCommandsExClassInfo Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(MetaDataCommandsExClassInfo Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// The ref parameter lets TObjectHelper swap in a different Message object that the caller
        /// then holds.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class MetaDataCommandsExClassInfo : ComponentClassType
        {
            public MetaDataCommandsExClassInfo()
            {
                // Records the outer type's handle in the inherited FInstanceTypeHandle field,
                // linking this class-info to TDBXMetaDataCommandsEx.
                this.FInstanceTypeHandle = typeof(TDBXMetaDataCommandsEx).TypeHandle;
            }

            static MetaDataCommandsExClassInfo()
            {
                // Instance is assigned before the outer class constructor runs, so it is already
                // non-null by the time that constructor executes.
                TDBXMetaDataCommandsEx.MetaDataCommandsExClassInfo.Instance = new TDBXMetaDataCommandsEx.MetaDataCommandsExClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataCommandsEx).TypeHandle);
            }

            public static MetaDataCommandsExClassInfo Instance;

            /// <summary>
            /// Returns a freshly created TDBXMetaDataCommandsEx as object on every call; the
            /// singleton is not reused.
            /// </summary>
            public virtual object NewInstance()
            {
                object a = new TDBXMetaDataCommandsEx();
                return a;
            }
        }
    }
}
