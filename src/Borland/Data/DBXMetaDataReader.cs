namespace Borland.Data {
    using System;

                [Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataReader")]
    public class TDBXDataTypeDescription
    {
        internal string typeName;
        internal int dataType;
        internal long columnSize;
        internal int flags;
        internal string maximumVersion;
        internal string minimumVersion;
        internal string createFormat;
        internal string createParameters;
        internal string literalPrefix;
        internal string literalSuffix;
        internal int maximumScale;
        internal int minimumScale;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDBXDataTypeDescription([System.Runtime.InteropServices.In] string TypeName, [System.Runtime.InteropServices.In] int DataType, [System.Runtime.InteropServices.In] long ColumnSize, [System.Runtime.InteropServices.In] string CreateFormat, [System.Runtime.InteropServices.In] string CreateParams, [System.Runtime.InteropServices.In] int MaxScale, [System.Runtime.InteropServices.In] int MinScale, [System.Runtime.InteropServices.In] string LiteralPrefix, [System.Runtime.InteropServices.In] string LiteralSuffix, [System.Runtime.InteropServices.In] string MaxVersion, [System.Runtime.InteropServices.In] string MinVersion, [System.Runtime.InteropServices.In] int Flags)
    {
            // Fields are assigned in a different order from the parameters. Each assignment is
            // independent, so the order does not matter. Callers must keep the parameter order:
            // MaxScale precedes MinScale and MaxVersion precedes MinVersion. Swapping two ints or
            // two strings still compiles.
            typeName = TypeName;
            dataType = DataType;
            columnSize = ColumnSize;
            // Version limits are kept as the strings given. Nothing here parses them or checks
            // that the minimum does not exceed the maximum. The same applies to the two scales.
            maximumVersion = MaxVersion;
            minimumVersion = MinVersion;
            flags = Flags;
            createFormat = CreateFormat;
            createParameters = CreateParams;
            literalPrefix = LiteralPrefix;
            literalSuffix = LiteralSuffix;
            maximumScale = MaxScale;
            minimumScale = MinScale;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDBXDataTypeDescription(TDBXDataTypeDescription Original)
    {
            // Every field is copied one by one. A field added to the class must also be added
            // here, or copies silently get its default. A null Original throws
            // NullReferenceException on the first field read.
            typeName = Original.typeName;
            dataType = Original.dataType;
            columnSize = Original.columnSize;
            maximumVersion = Original.maximumVersion;
            minimumVersion = Original.minimumVersion;
            // flags is a value type, so a later SetUnicodeOptionSupported on the copy does not
            // affect Original. The strings are shared references, but strings are immutable.
            flags = Original.flags;
            createFormat = Original.createFormat;
            createParameters = Original.createParameters;
            literalPrefix = Original.literalPrefix;
            literalSuffix = Original.literalSuffix;
            maximumScale = Original.maximumScale;
            minimumScale = Original.minimumScale;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public string GetDataType([System.Runtime.InteropServices.In] TDBXPlatformTypeNames TypeNames)
    {
            string Result = default(string);
            // The result depends on the Unsigned bit (512) as well as dataType. Two descriptions
            // with the same DbxDataType can therefore map to different platform type names.
            Result = TypeNames.GetPlatformTypeName(dataType, this.Unsigned);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsAutoIncrementable()
    {
            bool Result = default(bool);
            // Each accessor below tests exactly one bit, so any combination of capabilities can be
            // set independently through Flags.
            Result = HasFlag(1);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsBestMatch()
    {
            bool Result = default(bool);
            Result = HasFlag(2);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsCaseSensitive()
    {
            bool Result = default(bool);
            Result = HasFlag(8);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsFixedLength()
    {
            bool Result = default(bool);
            Result = HasFlag(4);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsFixedPrecisionScale()
    {
            bool Result = default(bool);
            Result = HasFlag(16);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsLong()
    {
            bool Result = default(bool);
            Result = HasFlag(32);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsNullable()
    {
            bool Result = default(bool);
            Result = HasFlag(64);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsSearchable()
    {
            bool Result = default(bool);
            Result = HasFlag(128);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsSearchableWithLike()
    {
            bool Result = default(bool);
            Result = HasFlag(256);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsUnsigned()
    {
            bool Result = default(bool);
            Result = HasFlag(512);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsUnicode()
    {
            bool Result = default(bool);
            Result = HasFlag(4096);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsUnicodeOptionSupported()
    {
            bool Result = default(bool);
            Result = HasFlag(8192);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void SetUnicodeOptionSupported(bool Supported)
    {
            // This is the only flag that can change after construction. Every other capability bit
            // is fixed by the Flags argument or by the copy source.
            SetFlag(Supported, 8192);
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsUnsignedOptionSupported()
    {
            bool Result = default(bool);
            Result = HasFlag(16384);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsStringOptionSupported()
    {
            bool Result = default(bool);
            Result = HasFlag(32768);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsLongOptionSupported()
    {
            bool Result = default(bool);
            Result = HasFlag(65536);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal short GetMaximumScale()
    {
            short Result = default(short);
            // The stored int is narrowed to short. Values outside -32768..32767 do not survive; in
            // an unchecked context 40000 comes back as -25536. The constructors accept any int, so
            // the range is only enforced by what callers pass.
            Result = (short)maximumScale;
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal short GetMinimumScale()
    {
            short Result = default(short);
            // Same narrowing as GetMaximumScale: only values within the short range come back
            // unchanged.
            Result = (short)minimumScale;
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsConcurrencyType()
    {
            bool Result = default(bool);
            Result = HasFlag(1024);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool IsLiteralSupported()
    {
            bool Result = default(bool);
            Result = HasFlag(2048);
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal bool HasFlag(int flag)
    {
            bool Result = default(bool);
            // All bits of the mask must be set, not just any one of them. With flags = 580 (4 + 64
            // + 512), HasFlag(64) is true but HasFlag(64 | 1) is false. A mask of 0 always returns
            // true.
            Result = (flags & flag) == flag;
            return Result;
    }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetFlag(bool enabled, int flag)
    {
            if ( enabled)
            {
                // Setting is idempotent: OR-ing a bit that is already present changes nothing.
                flags |= flag;
            }
            else
            {
                // Clears every bit in the mask and leaves all other bits untouched. With flags =
                // 8256 (8192 + 64), SetFlag(false, 8192) leaves 64.
                flags &= ~flag;
            }
    }

        /// <summary>
        /// Browsable(false) hides each of these read-only views from the design-time property grid.
        /// They still work normally at run time.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public string TypeName
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                string Result = default(string);
                Result = typeName;
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int DbxDataType
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                int Result = default(int);
                Result = dataType;
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public long ColumnSize
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                long Result = default(long);
                Result = columnSize;
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CreateFormat
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                string Result = default(string);
                Result = createFormat;
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string CreateParameters
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                string Result = default(string);
                Result = createParameters;
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool AutoIncrementable
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsAutoIncrementable();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool BestMatch
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsBestMatch();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool CaseSensitive
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsCaseSensitive();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool FixedLength
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsFixedLength();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool FixedPrecisionScale
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsFixedPrecisionScale();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Long
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsLong();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Nullable
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsNullable();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Searchable
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsSearchable();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool SearchableWithLike
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsSearchableWithLike();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Unsigned
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsUnsigned();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool Unicode
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsUnicode();
                return Result;
            }
        }

        /// <summary>
        /// The only property with a setter. Assigning it changes just bit 8192 of the flags.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool UnicodeOptionSupported
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsUnicodeOptionSupported();
                return Result;
            }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set
            {
                SetUnicodeOptionSupported(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool UnsignedOptionSupported
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsUnsignedOptionSupported();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool StringOptionSupported
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsStringOptionSupported();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool LongOptionSupported
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsLongOptionSupported();
                return Result;
            }
        }

        /// <summary>
        /// Exposes the narrowed short value, so the same range rule as GetMaximumScale applies.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public short MaximumScale
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                short Result = default(short);
                Result = GetMaximumScale();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public short MinimumScale
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                short Result = default(short);
                Result = GetMinimumScale();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool ConcurrencyType
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsConcurrencyType();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string MaximumVersion
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                string Result = default(string);
                Result = maximumVersion;
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string MinimumVersion
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                string Result = default(string);
                Result = minimumVersion;
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool LiteralSupported
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                bool Result = default(bool);
                Result = IsLiteralSupported();
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string LiteralPrefix
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                string Result = default(string);
                Result = literalPrefix;
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        public string LiteralSuffix
        {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
            {
                string Result = default(string);
                Result = literalSuffix;
                return Result;
            }
        }
    
                /// <summary>
                /// Forwards to the runtime's object helper, so release behaviour matches other
                /// objects handled by that helper.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
                public class DataTypeDescriptionClass : Borland.Delphi.ComponentClassType
        {
            public static Borland.Data.TDBXDataTypeDescription.DataTypeDescriptionClass Instance;
        
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public DataTypeDescriptionClass()
            {
                // Links this class reference to the instance type it creates and describes.
                this.FInstanceTypeHandle = typeof(TDBXDataTypeDescription).TypeHandle;
            }
            
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static DataTypeDescriptionClass()
            {
                Instance = new DataTypeDescriptionClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDataTypeDescription).TypeHandle);
            }
                    
                    /// <summary>
                    /// The parameter order must stay identical to the twelve-argument constructor,
                    /// because every value is passed straight through by position.
                    /// </summary>
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create([System.Runtime.InteropServices.In] string TypeName, [System.Runtime.InteropServices.In] int DataType, [System.Runtime.InteropServices.In] long ColumnSize, [System.Runtime.InteropServices.In] string CreateFormat, [System.Runtime.InteropServices.In] string CreateParams, [System.Runtime.InteropServices.In] int MaxScale, [System.Runtime.InteropServices.In] int MinScale, [System.Runtime.InteropServices.In] string LiteralPrefix, [System.Runtime.InteropServices.In] string LiteralSuffix, [System.Runtime.InteropServices.In] string MaxVersion, [System.Runtime.InteropServices.In] string MinVersion, [System.Runtime.InteropServices.In] int Flags)
            {
                object Result = new TDBXDataTypeDescription(TypeName, DataType, ColumnSize, CreateFormat, CreateParams, MaxScale, MinScale, LiteralPrefix, LiteralSuffix, MaxVersion, MinVersion, Flags);
                return Result;
            }
            
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(TDBXDataTypeDescription Original)
            {
                object Result = new TDBXDataTypeDescription(Original);
                return Result;
            }
            
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create()
            {
                // Yields the all-default instance: null strings, zero sizes and no capability
                // bits.
                object Result = new TDBXDataTypeDescription();
                return Result;
            }
        }
        
                /// <summary>
                /// Class-level operations take the class reference as Self instead of an instance.
                /// They can therefore be called on DataTypeDescriptionClass.Instance without
                /// creating a description.
                /// </summary>
                [Borland.Delphi.TMethod(4u)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string ClassName(Borland.Data.TDBXDataTypeDescription.DataTypeDescriptionClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }
        
                [Borland.Delphi.TMethod(4u)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(Borland.Data.TDBXDataTypeDescription.DataTypeDescriptionClass Self, [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }
        
                [Borland.Delphi.TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static Borland.Delphi.ComponentClassType ClassParent(Borland.Data.TDBXDataTypeDescription.DataTypeDescriptionClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }
        
                [Borland.Delphi.TMethod(4u)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Type ClassInfo(Borland.Data.TDBXDataTypeDescription.DataTypeDescriptionClass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }
        
                [Borland.Delphi.TMethod(4u)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(Borland.Data.TDBXDataTypeDescription.DataTypeDescriptionClass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }
        
                [Borland.Delphi.TMethod(4u)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Data.TDBXDataTypeDescription.DataTypeDescriptionClass Self, [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }
        
                [Borland.Delphi.TMethod(4u)]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static string MethodName(Borland.Data.TDBXDataTypeDescription.DataTypeDescriptionClass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }
        
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }
        
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXDataTypeDescription()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
        }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDBXDataTypeDescription()
        {
    }
    } // TDBXDataTypeDescription
} // Borland.Data


namespace Borland.Data {
    using System;

                [System.Serializable]
    [Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataError")]
    public class TDBXMetaDataError : Borland.Data.TDBXError
    {
        /// <summary>
        /// Every error built from a message alone carries the same fixed code, 30. Use the
        /// two-argument constructor when a different code is needed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDBXMetaDataError([System.Runtime.InteropServices.In] string Message) : base(30, Message)
    {
    }

        /// <summary>
        /// Used only when deserializing. The base restores the stored state from Info, so nothing
        /// extra is read here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal TDBXMetaDataError(System.Runtime.Serialization.SerializationInfo Info, System.Runtime.Serialization.StreamingContext Context) : base(Info, Context)
    {
    }

                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXMetaDataError()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataError).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDBXMetaDataError(int ErrorCode, [System.Runtime.InteropServices.In] string ErrorMessage) : base(ErrorCode, ErrorMessage)
    {
    }

        /// <summary>
        /// Relies on the base parameterless constructor, so code and message are whatever that base
        /// assigns.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDBXMetaDataError()
    {
    }
    
                /// <summary>
                /// Keeps the underlying exception as InnerException so the original failure stays
                /// visible to callers.
                /// </summary>
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TDBXMetaDataError(string message, System.Exception innerException): base(message, innerException)
        {
        }
    
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
                public class MetaDataErrorClass : Borland.Data.TDBXError.TDBXErrorClass
        {
            public static Borland.Data.TDBXMetaDataError.MetaDataErrorClass Instance;
        
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public MetaDataErrorClass()
            {
                this.FInstanceTypeHandle = typeof(TDBXMetaDataError).TypeHandle;
                // Points the parent link at the base error's class reference. Ancestry queries on
                // this class therefore continue through TDBXError rather than stopping here.
                this.FClassParent = Borland.Data.TDBXError.TDBXErrorClass.Instance;
            }
            
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static MetaDataErrorClass()
            {
                // As with DataTypeDescriptionClass, Instance is set before the error type's static
                // constructor is forced. Anything reached from there can already use it.
                Instance = new MetaDataErrorClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataError).TypeHandle);
            }
                    
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create([System.Runtime.InteropServices.In] string Message)
            {
                object Result = new TDBXMetaDataError(Message);
                return Result;
            }
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            protected internal virtual object Create(System.Runtime.Serialization.SerializationInfo Info, System.Runtime.Serialization.StreamingContext Context)
            {
                object Result = new TDBXMetaDataError(Info, Context);
                return Result;
            }
            
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(int ErrorCode, [System.Runtime.InteropServices.In] string ErrorMessage)
            {
                object Result = new TDBXMetaDataError(ErrorCode, ErrorMessage);
                return Result;
            }
            
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create()
            {
                object Result = new TDBXMetaDataError();
                return Result;
            }
            
                    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(string message, System.Exception innerException)
            {
                object Result = new TDBXMetaDataError(message, innerException);
                return Result;
            }
        }
    
    } // TDBXMetaDataError
} // Borland.Data
