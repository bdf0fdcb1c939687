namespace Borland.Data
{
    using System;
    using System.Data;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using Borland.Delphi;
    using Borland.Data.Units;
    using Borland.Vcl.Units;
    using Unit = Borland.Data.Units.DBXPlatformUtil;

    [global::Borland.Delphi.TUnitName("Borland.Data.DBXPlatformUtil")]
    public class TDBXInt32Object : IDisposable
    {
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
        public class Int32ObjectMetaclass : ComponentClassType
        {
            public static TDBXInt32Object.Int32ObjectMetaclass Instance;

            public Int32ObjectMetaclass() : base()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TDBXInt32Object).TypeHandle;
            }

            /// <summary>
            /// Instance is assigned before the outer type's static constructor is forced to run, so
            /// code that constructor triggers already sees it.
            /// </summary>
            static Int32ObjectMetaclass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                Instance = new TDBXInt32Object.Int32ObjectMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXInt32Object).TypeHandle);
            }

            public virtual object CreateInstance([global::System.Runtime.InteropServices.In] int Value)
            {
                object result = default(object);
                result = new TDBXInt32Object(Value);
                return result;
            }
        }

        protected internal bool Disposed_;
        internal int StoredValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXInt32Object([global::System.Runtime.InteropServices.In] int Value)
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            this.StoredValue = Value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!this.Disposed_) {
                this.Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IntValue()
        {
            int result = default(int);
            result = this.StoredValue;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static string ClassName(TDBXInt32Object.Int32ObjectMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static bool ClassNameIs(TDBXInt32Object.Int32ObjectMetaclass Self, [global::System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TDBXInt32Object.Int32ObjectMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static Type ClassInfo(TDBXInt32Object.Int32ObjectMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static bool InheritsFrom(TDBXInt32Object.Int32ObjectMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static MemberInfo MethodAddress(TDBXInt32Object.Int32ObjectMetaclass Self, [global::System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static string MethodName(TDBXInt32Object.Int32ObjectMetaclass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXInt32Object()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
        }
    }

    [global::Borland.Delphi.TUnitName("Borland.Data.DBXMetaDataUtil")]
    public class TDBXMetaDataUtil
    {
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
        public class MetaDataUtilMetaclass : ComponentClassType
        {
            public static TDBXMetaDataUtil.MetaDataUtilMetaclass Instance;

            public MetaDataUtilMetaclass() : base()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TDBXMetaDataUtil).TypeHandle;
            }

            static MetaDataUtilMetaclass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                Instance = new TDBXMetaDataUtil.MetaDataUtilMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXMetaDataUtil).TypeHandle);
            }

            public virtual object CreateInstance()
            {
                object result = default(object);
                result = new TDBXMetaDataUtil();
                return result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXMetaDataUtil()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
        }

        /// <summary>
        /// Wraps the identifier in prefix and suffix when it holds no suffix text. Otherwise it
        /// wraps it in QuoteChar and doubles every QuoteChar inside, so a suffix inside the name
        /// cannot end it early. UnquotedIdentifier reverses this. With prefix "[", suffix "]" and
        /// QuoteChar '"', ab becomes [ab] and a"b]c becomes "a""b]c".
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string QuoteIdentifier([global::System.Runtime.InteropServices.In] string UnquotedIdentifier, [global::System.Runtime.InteropServices.In] string QuoteChar, [global::System.Runtime.InteropServices.In] string QuotePrefix, [global::System.Runtime.InteropServices.In] string QuoteSuffix)
        {
            string result = default(string);
            int num = 0;
            int i = 0;
            StringBuilder StringBuil = new StringBuilder();
            try
            {
                // UnquotedIdentifier and QuoteSuffix must not be null, because IndexOf throws
                // before the length test below runs. An empty suffix is found at index 0 but still
                // takes the prefix branch through the length test.
                i = UnquotedIdentifier.IndexOf(QuoteSuffix);
                if (i < 0 || (QuoteSuffix == null ? 0 : QuoteSuffix.Length) == 0) {
                    StringBuil.Append(QuotePrefix);
                    StringBuil.Append(UnquotedIdentifier);
                    StringBuil.Append(QuoteSuffix);
                } else {
                    StringBuil.Append(QuoteChar);
                    num = 0;
                    i = UnquotedIdentifier.IndexOf(QuoteChar);
                    // With an empty QuoteChar no doubling happens, and the identifier comes back
                    // bare between two empty quotes.
                    if ((QuoteChar == null ? 0 : QuoteChar.Length) > 0 && i >= 0) {
                        // CopyStringPart takes a 1-based start and a count, so num + 1 starts at
                        // the 0-based position num. Each pass copies up to and including the found
                        // QuoteChar, appends one more to double it, and resumes the search after
                        // it.
                        do {
                            i = i + 1;
                            StringBuil.Append(Borland.Delphi.Units.System.CopyStringPart(UnquotedIdentifier, num + 1, i - num));
                            StringBuil.Append(QuoteChar);
                            num = i;
                            i = UnquotedIdentifier.IndexOf(QuoteChar, num);
                        } while (i >= 0);
                    }
                    // Copies the tail after the last QuoteChar; when none occurs, num is 0 and the
                    // whole identifier is copied.
                    StringBuil.Append(Borland.Delphi.Units.System.CopyStringPart(UnquotedIdentifier, num + 1, (UnquotedIdentifier == null ? 0 : UnquotedIdentifier.Length) - num));
                    StringBuil.Append(QuoteChar);
                }
                result = StringBuil.ToString();
            } finally {
                // The result string is taken before the builder is released, so clearing it here
                // does not affect the return value.
                object tmpRefParam0 = StringBuil;
                SysUtils.FreeAndNil(ref tmpRefParam0);
                StringBuil = tmpRefParam0 as StringBuilder;
            }
            return result;
        }

        /// <summary>
        /// Strips prefix and suffix, or a QuoteChar pair, then collapses doubled QuoteChars. With
        /// prefix "[", suffix "]" and QuoteChar '"', "a""b]c" comes back as a"b]c. If prefix and
        /// suffix are both empty, the first test always passes and the text is returned whole.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string UnquotedIdentifier([global::System.Runtime.InteropServices.In] string QuotedIdentifier, [global::System.Runtime.InteropServices.In] string QuoteChar, [global::System.Runtime.InteropServices.In] string QuotePrefix, [global::System.Runtime.InteropServices.In] string QuoteSuffix)
        {
            string result = default(string);
            string s = null;
            s = QuotedIdentifier;
            // QuotedIdentifier, QuotePrefix and QuoteSuffix must not be null, since StartsWith and
            // EndsWith throw on null. The prefix form is tried first, so a name matching both
            // forms is treated as prefix-quoted.
            if (s.StartsWith(QuotePrefix) && s.EndsWith(QuoteSuffix)) {
                s = Borland.Delphi.Units.System.CopyStringPart(s, (QuotePrefix == null ? 0 : QuotePrefix.Length) + 1, (s == null ? 0 : s.Length) - (QuoteSuffix == null ? 0 : QuoteSuffix.Length) - (QuotePrefix == null ? 0 : QuotePrefix.Length));
            } else if ((QuoteChar == null ? 0 : QuoteChar.Length) > 0 && s.StartsWith(QuoteChar) && s.EndsWith(QuoteChar)) {
                s = Borland.Delphi.Units.System.CopyStringPart(s, (QuotePrefix == null ? 0 : QuotePrefix.Length) + 1, (s == null ? 0 : s.Length) - (QuoteSuffix == null ? 0 : QuoteSuffix.Length) - (QuotePrefix == null ? 0 : QuotePrefix.Length));
                string QuoteChars = null;
                QuoteChars = QuoteChar + QuoteChar;
                int i = s.IndexOf(QuoteChars);
                if (i >= 0) {
                    StringBuilder StringBuil = new StringBuilder();
                    try {
                        int num = 0;
                        if (i >= 0) {
                            // Each pass copies the text before a doubled pair, emits one QuoteChar
                            // and skips both characters of the pair. So "" becomes " and """"
                            // becomes "".
                            do {
                                StringBuil.Append(Borland.Delphi.Units.System.CopyStringPart(s, num + 1, i - num));
                                StringBuil.Append(QuoteChar);
                                num = i + (QuoteChars == null ? 0 : QuoteChars.Length);
                                i = s.IndexOf(QuoteChars, num);
                            } while (i >= 0);
                        }
                        StringBuil.Append(Borland.Delphi.Units.System.CopyStringPart(s, num + 1, (s == null ? 0 : s.Length) - num));
                        s = StringBuil.ToString();
                    } finally {
                        object tmpRefParam0 = StringBuil;
                        SysUtils.FreeAndNil(ref tmpRefParam0);
                        StringBuil = tmpRefParam0 as StringBuilder;
                    }
                }
            }
            result = s;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static string ClassName(TDBXMetaDataUtil.MetaDataUtilMetaclass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static bool ClassNameIs(TDBXMetaDataUtil.MetaDataUtilMetaclass Self, [global::System.Runtime.InteropServices.In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(TDBXMetaDataUtil.MetaDataUtilMetaclass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static Type ClassInfo(TDBXMetaDataUtil.MetaDataUtilMetaclass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static bool InheritsFrom(TDBXMetaDataUtil.MetaDataUtilMetaclass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static MemberInfo MethodAddress(TDBXMetaDataUtil.MetaDataUtilMetaclass Self, [global::System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4U)]
        public static string MethodName(TDBXMetaDataUtil.MetaDataUtilMetaclass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([global::System.Runtime.InteropServices.In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXMetaDataUtil()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataUtil).TypeHandle);
        }
    }

    [global::Borland.Delphi.TUnitName("Borland.Data.DBXReaderTableStorage")]
    public class TDBXReaderTableStorage : TDBXDefaultTableStorage, IDisposable
    {
        [global::System.Runtime.InteropServices.ComVisible(false)]
        [global::System.CLSCompliant(false)]
        public class ReaderTableStorageMetaclass : TDBXDefaultTableStorage.DefaultTableStorageFactory
        {
            public static TDBXReaderTableStorage.ReaderTableStorageMetaclass Instance79;

            public ReaderTableStorageMetaclass() : base()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TDBXReaderTableStorage).TypeHandle;
                this.FClassParent = TDBXDefaultTableStorage.DefaultTableStorageFactory.Instance65;
            }

            static ReaderTableStorageMetaclass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                Instance79 = new TDBXReaderTableStorage.ReaderTableStorageMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXReaderTableStorage).TypeHandle);
            }

            public virtual object CreateInstance(TDBXCommand Command, TDBXReader Reader)
            {
                object result = default(object);
                result = new TDBXReaderTableStorage(Command, Reader);
                return result;
            }
        }

        protected internal bool Disposed_;
        internal TDBXCommand Command2;
        internal TDBXReader Reader;
        internal TDBXColumnDescriptor[] Columns;
        internal bool NextCalled;

        /// <summary>
        /// No null checks; a null reader fails on the first Next or value read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXReaderTableStorage(TDBXCommand Command, TDBXReader Reader)
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            this.Command2 = Command;
            this.Reader = Reader;
        }

        /// <summary>
        /// Runs its body once; FreeAndNil leaves Command2 and Reader null afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!this.Disposed_) {
                object tmpRefParam0 = this.Command2;
                SysUtils.FreeAndNil(ref tmpRefParam0);
                this.Command2 = tmpRefParam0 as TDBXCommand;
                object tmpRefParam1 = this.Reader;
                SysUtils.FreeAndNil(ref tmpRefParam1);
                this.Reader = tmpRefParam1 as TDBXReader;
                Unit.FreeObjectArray(this.Columns);
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// The reader cannot rewind, so this throws once Next has run; before that it does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void BeforeFirst()
        {
            if (this.NextCalled) {
                throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Unit), global::Strings.ResourceStrings.ResolveString(84510)));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool Next()
        {
            bool result = default(bool);
            // Set before the read so that BeforeFirst refuses even when Next throws or returns
            // false.
            this.NextCalled = true;
            result = this.Reader.Next();
            return result;
        }

        /// <summary>
        /// Frees only the reader; the command stays until Dispose. Any row access after Close fails
        /// because Reader is null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Close()
        {
            object tmpRefParam0 = this.Reader;
            SysUtils.FreeAndNil(ref tmpRefParam0);
            this.Reader = tmpRefParam0 as TDBXReader;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override short GetInt16(int Ordinal)
        {
            short result = default(short);
            result = this.Reader.get_Value(Ordinal).GetInt16();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetInt32(int Ordinal)
        {
            int result = default(int);
            result = this.Reader.get_Value(Ordinal).GetInt32();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long GetInt64(int Ordinal)
        {
            long result = 0;
            result = this.Reader.get_Value(Ordinal).GetInt64();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetBoolean(int Ordinal)
        {
            bool result = default(bool);
            result = this.Reader.get_Value(Ordinal).GetBoolean();
            return result;
        }

        /// <summary>
        /// Wide-string values are read as wide strings; every other value type is read through
        /// GetAnsiString.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetString(int Ordinal)
        {
            string result = default(string);
            TDBXValue Val = null;
            Val = this.Reader.get_Value(Ordinal);
            if (Val is TDBXWideStringValue) {
                result = Val.GetWideString();
            } else {
                result = Val.GetAnsiString();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override object GetDecimal(int Ordinal)
        {
            object result = default(object);
            result = new TBcdObject(this.Reader.get_Value(Ordinal).GetBcd());
            return result;
        }

        /// <summary>
        /// The column's declared data type chooses the getter, and types outside the listed codes
        /// throw. The casts from the 32- and 64-bit getters keep only the low 16 bits in an
        /// unchecked context: 70000 becomes 4464.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override short GetAsInt16(int Ordinal)
        {
            short result = default(short);
            switch (this.Reader[Ordinal].DataType)
            {
                case 5:
                    result = this.Reader.get_Value(Ordinal).GetInt16();
                    break;

                case 6:
                    result = (short)this.Reader.get_Value(Ordinal).GetInt32();
                    break;

                case 18:
                    result = (short)this.Reader.get_Value(Ordinal).GetInt64();
                    break;

                default:
                    throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Unit), global::Strings.ResourceStrings.ResolveString(84614)));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetAsInt32(int Ordinal)
        {
            int result = default(int);
            switch (this.Reader[Ordinal].DataType)
            {
                case 5:
                    result = this.Reader.get_Value(Ordinal).GetInt16();
                    break;

                case 6:
                    result = this.Reader.get_Value(Ordinal).GetInt32();
                    break;

                case 18:
                    // Same narrowing as in GetAsInt16: a 64-bit value of 4294967297 becomes 1.
                    result = (int)this.Reader.get_Value(Ordinal).GetInt64();
                    break;

                case 8:
                    result = FMTBcd.BcdToInteger(this.Reader.get_Value(Ordinal).GetBcd(), false);
                    break;

                default:
                    throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Unit), global::Strings.ResourceStrings.ResolveString(84718)));
            }
            return result;
        }

        /// <summary>
        /// Decimal columns fall to the default and throw here, though GetAsInt32 accepts them. The
        /// 16- and 32-bit values widen without loss.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override long GetAsInt64(int Ordinal)
        {
            long result = 0;
            switch (this.Reader[Ordinal].DataType)
            {
                case 5:
                    result = this.Reader.get_Value(Ordinal).GetInt16();
                    break;

                case 6:
                    result = this.Reader.get_Value(Ordinal).GetInt32();
                    break;

                case 18:
                    result = this.Reader.get_Value(Ordinal).GetInt64();
                    break;

                default:
                    throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Unit), global::Strings.ResourceStrings.ResolveString(84822)));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool GetAsBoolean(int Ordinal)
        {
            bool result = default(bool);
            switch (this.Reader[Ordinal].DataType)
            {
                case 4:
                    result = this.Reader.get_Value(Ordinal).GetBoolean();
                    break;

                case 5:
                    result = this.Reader.get_Value(Ordinal).GetInt16() != 0;
                    break;

                case 6:
                    result = this.Reader.get_Value(Ordinal).GetInt32() != 0;
                    break;

                case 18:
                    result = this.Reader.get_Value(Ordinal).GetInt64() != 0;
                    break;

                // A decimal counts as true when its text form differs from the resource string it
                // is compared with. The test is on text, not on numeric value.
                case 8:
                    result = Borland.Delphi.Units.System.CompareStrings(FMTBcd.BcdToStr(this.Reader.get_Value(Ordinal).GetBcd()), global::Strings.ResourceStrings.ResolveString(84926)) != 0;
                    break;

                default:
                    throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Unit), global::Strings.ResourceStrings.ResolveString(84932)));
            }
            return result;
        }

        /// <summary>
        /// The declared data type chooses the getter. Code 3 is accepted only with the two subtypes
        /// listed, and every other type or subtype throws.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string GetAsString(int Ordinal)
        {
            string result = default(string);
            switch (this.Reader[Ordinal].DataType)
            {
                case 1:
                    result = this.Reader.get_Value(Ordinal).GetAnsiString();
                    break;

                case 26:
                    result = this.Reader.get_Value(Ordinal).GetWideString();
                    break;

                case 3:
                    if (this.Reader[Ordinal].SubType == 22) {
                        result = this.Reader.get_Value(Ordinal).GetAnsiString();
                    } else if (this.Reader[Ordinal].SubType == 32) {
                        result = this.Reader.get_Value(Ordinal).GetWideString();
                    } else {
                        throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Unit), global::Strings.ResourceStrings.ResolveString(85036)));
                    }
                    break;

                default:
                    throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Unit), global::Strings.ResourceStrings.ResolveString(85140)));
            }
            // Applies after every accepted type: subtype 31 drops trailing spaces and control
            // characters, so padded values come back without their padding.
            if (this.Reader[Ordinal].SubType == 31) {
                result = SysUtils.TrimRight(result);
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsNull(int Ordinal)
        {
            bool result = default(bool);
            result = this.Reader.get_Value(Ordinal).IsNull();
            return result;
        }

        /// <summary>
        /// Built once from the reader's metadata and cached until Dispose frees it. A negative
        /// ColumnCount yields an empty array.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TDBXColumnDescriptor[] GetColumns()
        {
            TDBXColumnDescriptor[] result = default(TDBXColumnDescriptor[]);
            int Index = 0;
            TDBXValueType Col = null;
            if (this.Columns == null) {
                int ColumnCount = this.Reader.ColumnCount;
                this.Columns = new TDBXColumnDescriptor[ColumnCount < 0 ? 0 : ColumnCount];
                for (Index = 0; Index < this.Columns.Length; Index = Index + 1) {
                    Col = this.Reader[Index];
                    this.Columns[Index] = new TDBXColumnDescriptor(Col.Name, Col.DataType, (int)(Col.Precision));
                }
            }
            result = this.Columns;
            return result;
        }

        /// <summary>
        /// The reader stays owned here and is still freed by Close or Dispose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override object GetStorage()
        {
            object result = default(object);
            result = this.Reader;
            return result;
        }

        /// <summary>
        /// Hands the command to the caller and clears the field, so Dispose no longer frees it. A
        /// second call returns null.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override object GetCommand()
        {
            object result = default(object);
            result = this.Command2;
            this.Command2 = null;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXReaderTableStorage()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXReaderTableStorage).TypeHandle);
        }
    }
}
