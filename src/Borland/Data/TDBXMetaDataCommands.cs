/*
 * Defines twelve public string constants, each equal to its own name, wrapped in a Delphi-style
 * object shell. The shell's members are thin wrappers around TObjectHelper. Instance members pass
 * this object, while the static class methods take the nested MetaDataCommandsClassInfo singleton
 * as Self. Initialization is chained: the class-info static constructor creates its singleton,
 * then initializes TDBXMetaDataCommands, whose own static constructor then initializes DBXCommon.
 */
using Borland.Data.Units;
using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

namespace Borland.Data
{
    [TUnitName("Borland.Data.DBXCommon")]
    public class TDBXMetaDataCommands
    {
        /// <summary>
        /// As const fields, these are inlined at each use, so code that only reads them never runs
        /// this class's static constructor.
        /// </summary>
        public const string GetDatabase = "GetDatabase";
        public const string GetDataTypes = "GetDataTypes";
        public const string GetTables = "GetTables";
        public const string GetColumns = "GetColumns";
        public const string GetForeignKeys = "GetForeignKeys";
        public const string GetForeignKeyColumns = "GetForeignKeyColumns";
        public const string GetIndexes = "GetIndexes";
        public const string GetIndexColumns = "GetIndexColumns";
        public const string GetPackages = "GetPackages";
        public const string GetProcedures = "GetProcedures";
        public const string GetProcedureParameters = "GetProcedureParameters";
        public const string GetUsers = "GetUsers";

        static TDBXMetaDataCommands()
        {
            // Makes sure DBXCommon's static state is initialized before this class is instantiated
            // or any of its static methods is called. RunClassConstructor does nothing if that
            // initializer has already run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
        }

        public TDBXMetaDataCommands()
        {
        }

        /// <summary>
        /// Lifetime handling is left entirely to TObjectHelper; the class holds no instance fields
        /// of its own to release.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// Self is the class-info object standing in for a class reference, which is why these
        /// methods are static and do not need an instance.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(MetaDataCommandsClassInfo Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaDataCommandsClassInfo Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(MetaDataCommandsClassInfo Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(MetaDataCommandsClassInfo Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaDataCommandsClassInfo Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaDataCommandsClassInfo Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(MetaDataCommandsClassInfo Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// The field is looked up by its name string on this instance, with the lookup done by
        /// TObjectHelper.
        /// </summary>
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class MetaDataCommandsClassInfo : ComponentClassType
        {
            public MetaDataCommandsClassInfo()
            {
                // FInstanceTypeHandle comes from ComponentClassType; setting it here binds this
                // class-info object to TDBXMetaDataCommands.
                this.FInstanceTypeHandle = typeof(TDBXMetaDataCommands).TypeHandle;
            }

            static MetaDataCommandsClassInfo()
            {
                // The singleton is stored first and the outer type initialized second. Any code
                // run during that second step that reads Instance therefore already finds it
                // assigned.
                TDBXMetaDataCommands.MetaDataCommandsClassInfo.Instance = new TDBXMetaDataCommands.MetaDataCommandsClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataCommands).TypeHandle);
            }

            public static MetaDataCommandsClassInfo Instance;

            /// <summary>
            /// Virtual, so a derived class-info can build a different object; here it returns a new
            /// TDBXMetaDataCommands every call.
            /// </summary>
            public virtual object NewInstance()
            {
                object a = new TDBXMetaDataCommands();
                return a;
            }
        }
    }
}
