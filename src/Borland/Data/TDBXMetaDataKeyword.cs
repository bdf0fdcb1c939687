/*
 * Provides two string constants, PrimaryKey and ForeignKey, each equal to its own name, on a
 * Delphi-style object class. All of the class's methods are one-line forwards to TObjectHelper.
 * Class-level calls take the nested MetaDataKeywordClassInfo singleton as Self. That singleton's
 * static constructor creates Instance and then initializes this class, which first initializes
 * DBXCommon.
 */
using Borland.Data.Units;
using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

namespace Borland.Data
{
    [TUnitName("Borland.Data.DBXCommon")]
    public class TDBXMetaDataKeyword
    {
        /// <summary>
        /// Constants are inlined into callers at compile time, so reading them does not run the
        /// static constructor.
        /// </summary>
        public const string PrimaryKey = "PrimaryKey";
        public const string ForeignKey = "ForeignKey";

        static TDBXMetaDataKeyword()
        {
            // Ensures DBXCommon's type initializer has run before this class is used in any way
            // other than reading its constants.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXCommon).TypeHandle);
        }

        public TDBXMetaDataKeyword()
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
        /// Called with the class-info object rather than an instance, mirroring a class method; the
        /// result comes straight from TObjectHelper.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string ClassName(MetaDataKeywordClassInfo Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(MetaDataKeywordClassInfo Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(MetaDataKeywordClassInfo Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static Type ClassInfo(MetaDataKeywordClassInfo Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(MetaDataKeywordClassInfo Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(MetaDataKeywordClassInfo Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(MetaDataKeywordClassInfo Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Passing Message by ref means TObjectHelper may reassign it, and the caller keeps the new
        /// value.
        /// </summary>
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class MetaDataKeywordClassInfo : ComponentClassType
        {
            public MetaDataKeywordClassInfo()
            {
                // Sets the inherited FInstanceTypeHandle to TDBXMetaDataKeyword, so this
                // class-info describes that type.
                this.FInstanceTypeHandle = typeof(TDBXMetaDataKeyword).TypeHandle;
            }

            static MetaDataKeywordClassInfo()
            {
                // Storing Instance before initializing the outer type guarantees that the
                // singleton is already set during that initialization.
                TDBXMetaDataKeyword.MetaDataKeywordClassInfo.Instance = new TDBXMetaDataKeyword.MetaDataKeywordClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataKeyword).TypeHandle);
            }

            public static MetaDataKeywordClassInfo Instance;

            /// <summary>
            /// Creates a new TDBXMetaDataKeyword on each call and returns it as object.
            /// </summary>
            public virtual object NewInstance()
            {
                object a = new TDBXMetaDataKeyword();
                return a;
            }
        }
    }
}
