/*
 * Holds six "Dbx."-prefixed string constants inside a Delphi-style object shell. Instance methods
 * pass this object to TObjectHelper, and the static class methods pass the nested
 * CommandTypesClassInfo singleton instead. When the type initializes, it first runs the DBXCommon
 * type initializer. CommandTypesClassInfo builds its singleton and then initializes the outer
 * type, so every path through the class-info object leaves DBXCommon set up.
 */
using Borland.Data.Units;
using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

namespace Borland.Data
{
    [TUnitName("Borland.Data.DBXCommon")]
    public class TDBXCommandTypes
    {
        /// <summary>
        /// These are const, so each value is copied into the calling code when it is compiled.
        /// Reading one therefore never triggers the static constructor below.
        /// </summary>
        public const string DbxSQL = "Dbx.SQL";
        public const string DbxStoredProcedure = "Dbx.StoredProcedure";
        public const string DbxTable = "Dbx.Table";
        public const string DbxMetaData = "Dbx.MetaData";
        public const string DbxCommand = "Dbx.Command";
        public const string DbxPool = "Dbx.Pool";

        static TDBXCommandTypes()
        {
            // RunClassConstructor runs DBXCommon's type initializer once per domain, before any
            // instance or non-const static member of this class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
        }

        public TDBXCommandTypes()
        {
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

        /// <summary>
        /// Class-level methods take the class-info object as Self in place of an instance, and
        /// forward it unchanged to TObjectHelper.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(CommandTypesClassInfo Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(CommandTypesClassInfo Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(CommandTypesClassInfo Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(CommandTypesClassInfo Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(CommandTypesClassInfo Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(CommandTypesClassInfo Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(CommandTypesClassInfo Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Message is passed by reference, so any replacement made by TObjectHelper is visible to
        /// the caller.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class CommandTypesClassInfo : ComponentClassType
        {
            public CommandTypesClassInfo()
            {
                this.FInstanceTypeHandle = typeof(TDBXCommandTypes).TypeHandle;
            }

            static CommandTypesClassInfo()
            {
                // Instance is set before the outer type is initialized, so anything run by that
                // initializer already sees a non-null singleton.
                TDBXCommandTypes.CommandTypesClassInfo.Instance = new TDBXCommandTypes.CommandTypesClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXCommandTypes).TypeHandle);
            }

            public static CommandTypesClassInfo Instance;

            /// <summary>
            /// Each call builds a new TDBXCommandTypes typed as object, separate from the shared
            /// Instance.
            /// </summary>
            public virtual object NewInstance()
            {
                object a = new TDBXCommandTypes();
                return a;
            }
        }
    }
}
