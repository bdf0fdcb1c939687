using Borland.Delphi;
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Reflection;

namespace Borland.Data
{
    /// <summary>
    /// Abstract base for a provider's metadata reader. Each public property below only forwards to
    /// one of the abstract members, so the provider's override alone decides the value and what
    /// happens on null or unsupported input.
    /// </summary>
    [TUnitName("Borland.Data.DBXMetaDataReader")]
    public abstract class TDBXMetaDataReader
    {
        /// <summary>
        /// Both fetch methods take a metadata command string and return the result as table
        /// storage. Which rows come back, and whether an unknown command fails or returns empty, is
        /// up to the override.
        /// </summary>
        public abstract TDBXTableStorage FetchCollection([In] string MetaDataCommand);
        public abstract TDBXTableStorage FetchCollectionWithStorage([In] string MetaDataCommand);
        protected internal abstract void SetContext([In] TDBXProviderContext Context);
        protected internal abstract TDBXProviderContext GetContext();
        protected internal abstract string GetProductName();
        protected internal abstract string GetVersion();
        protected internal abstract void SetVersion([In] string Version);
        /// <summary>
        /// The prefix and suffix are exposed apart from the single quote character, so a provider
        /// can report different opening and closing quote strings.
        /// </summary>
        protected internal abstract string GetSqlIdentifierQuotePrefix();
        protected internal abstract string GetSqlIdentifierQuoteSuffix();
        protected internal abstract bool IsLowerCaseIdentifiersSupported();
        protected internal abstract bool IsUpperCaseIdentifiersSupported();
        protected internal abstract bool IsQuotedIdentifiersSupported();
        protected internal abstract bool IsDescendingIndexSupported();
        protected internal abstract bool IsDescendingIndexColumnsSupported();
        protected internal abstract string GetSqlIdentifierQuoteChar();
        protected internal abstract string GetSqlProcedureQuoteChar();
        protected internal abstract bool IsMultipleCommandsSupported();
        protected internal abstract bool IsTransactionsSupported();
        protected internal abstract bool IsNestedTransactionsSupported();
        protected internal abstract bool IsSetRowSizeSupported();
        /// <summary>
        /// The setter hands the context to SetContext unchanged. The getter returns whatever
        /// GetContext holds, which may differ from what was set if the override changes it.
        /// </summary>
        [Browsable(false)]
        public TDBXProviderContext Context
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetContext();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                this.SetContext(value);
            }
        }
        [Browsable(false)]
        public string ProductName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetProductName();
            }
        }
        [Browsable(false)]
        public string Version
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetVersion();
            }
            // Version can be set as well as read. ProductName below has no setter, so it can only
            // be read.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                this.SetVersion(value);
            }
        }
        [Browsable(false)]
        public string SqlIdentifierQuotePrefix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetSqlIdentifierQuotePrefix();
            }
        }
        [Browsable(false)]
        public string SqlIdentifierQuoteSuffix
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetSqlIdentifierQuoteSuffix();
            }
        }
        [Browsable(false)]
        public bool LowerCaseIdentifiersSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsLowerCaseIdentifiersSupported();
            }
        }
        [Browsable(false)]
        public bool UpperCaseIdentifiersSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsUpperCaseIdentifiersSupported();
            }
        }
        [Browsable(false)]
        public bool QuotedIdentifiersSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsQuotedIdentifiersSupported();
            }
        }
        [Browsable(false)]
        public bool DescendingIndexSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsDescendingIndexSupported();
            }
        }
        [Browsable(false)]
        public bool DescendingIndexColumnsSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsDescendingIndexColumnsSupported();
            }
        }
        [Browsable(false)]
        public string SqlIdentifierQuoteChar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetSqlIdentifierQuoteChar();
            }
        }
        [Browsable(false)]
        public string SqlProcedureQuoteChar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetSqlProcedureQuoteChar();
            }
        }
        [Browsable(false)]
        public bool MultipleCommandsSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsMultipleCommandsSupported();
            }
        }
        [Browsable(false)]
        public bool TransactionsSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsTransactionsSupported();
            }
        }
        [Browsable(false)]
        public bool NestedTransactionsSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsNestedTransactionsSupported();
            }
        }
        [Browsable(false)]
        public bool SetRowSizeSupported
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.IsSetRowSizeSupported();
            }
        }
        /// <summary>
        /// Frees the object through the runtime helper instead of any logic in this type.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        /// <summary>
        /// Returns the runtime class descriptor for the object's actual type, which may be a
        /// derived reader rather than this abstract base.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        /// <summary>
        /// The class-level methods below are static and take the descriptor as Self. They can be
        /// called without any reader instance, and they delegate entirely to the runtime helper.
        /// </summary>
        [TMethodAttribute(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ClassName(MetaDataReaderClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        [TMethodAttribute(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(MetaDataReaderClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        [TMethodAttribute(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(MetaDataReaderClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        [TMethodAttribute(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static Type ClassInfo(MetaDataReaderClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        [TMethodAttribute(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(MetaDataReaderClass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        [TMethodAttribute(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MemberInfo MethodAddress(MetaDataReaderClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        [TMethodAttribute(4)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MethodName(MetaDataReaderClass Self, MemberInfo ACode)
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
        /// <summary>
        /// Forces the unit type's static initialization to run before any member of this class is
        /// used. RunClassConstructor does nothing if that initializer has already run.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXMetaDataReader()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXMetaDataReader()
        {
        }
        /// <summary>
        /// Runtime class descriptor for TDBXMetaDataReader, used where the runtime handles types as
        /// objects.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class MetaDataReaderClass : ComponentClassType
        {
            public static MetaDataReaderClass ReaderClassInstance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public MetaDataReaderClass()
            {
                // The descriptor points at the abstract base type, not at any concrete reader.
                this.FInstanceTypeHandle = typeof(TDBXMetaDataReader).TypeHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static MetaDataReaderClass()
            {
                // The shared instance is assigned before the outer class is initialized, so it is
                // already set when that initialization runs.
                MetaDataReaderClass.ReaderClassInstance = new MetaDataReaderClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataReader).TypeHandle);
            }
            /// <summary>
            /// Always returns null because TDBXMetaDataReader is abstract and cannot be
            /// instantiated. The method is virtual so a descriptor for a concrete reader can
            /// override it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateObject()
            {
                return null;
            }
        }
    }
}
