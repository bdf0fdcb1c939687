/*
 * Supplies a metadata reader that runs column and procedure-parameter queries through the provider
 * context and wraps each result in TDBXInterbaseTypeFilterCursor, which rewrites the type-related
 * columns row by row. On each Next the cursor reads the raw type code, field type and scale from
 * the underlying storage. It maps them through MapFieldTypeToIndex to a slot in the reader's
 * lazily built thirteen-entry type table and keeps that description in CurrentDataType. The
 * overridden getters then answer the type name, data type, scale, default value and flag columns
 * from that description or adjusted stored values. SetContext has to run before the Unicode flag
 * and the identifier quote string are set, since both come from vendor properties there.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data.Units;
using Borland.Delphi;

namespace Borland.Data
{
    [TUnitName("Borland.Data.DBXInterbaseMetaDataReader")]
    public partial class TDBXInterbaseCustomMetaDataReader : TDBXBaseMetaDataReader
    {
        public partial class TDBXInterbaseTypeFilterCursor : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor
        {
            /// <summary>
            /// Holds the type codes that MapFieldTypeToIndex matches as bare numbers, for example
            /// FBlr_short is 7 and FBlr_blob is 261. The holder also forwards the object-helper
            /// members (Free, ClassType, ClassName and so on) to TObjectHelper.
            /// </summary>
            public class TDBXibase_const
            {
                public const byte FBlr_text = 14; // $E
                public const byte FBlr_text2 = 15; // $F
                public const byte FBlr_short = 7; // $7
                public const byte FBlr_long = 8; // $8
                /// <summary>
                /// MapFieldTypeToIndex returns -1 for code 9, so a row with this code gets no
                /// description and its derived columns read as null.
                /// </summary>
                public const byte FBlr_quad = 9; // $9
                /// <summary>
                /// Code 16 selects slot 7 when the field type is 2 and slot 6 otherwise, with
                /// either sign of scale.
                /// </summary>
                public const byte FBlr_int64 = 16; // $10
                public const byte FBlr_float = 10; // $A
                public const byte FBlr_double = 27; // $1B
                public const byte FBlr_d_float = 11; // $B
                public const byte FBlr_timestamp = 35; // $23
                public const byte FBlr_varying = 37; // $25
                public const byte FBlr_varying2 = 38; // $26
                /// <summary>
                /// Declared as ushort because 261 does not fit in a byte; MapFieldTypeToIndex sends
                /// it to slot 11.
                /// </summary>
                public const ushort FBlr_blob = 261; // $105
                public const byte FBlr_cstring = 40; // $28
                public const byte FBlr_cstring2 = 41; // $29
                public const byte FBlr_blob_id = 45; // $2D
                public const byte FBlr_sql_date = 12; // $C
                public const byte FBlr_sql_time = 13; // $D
                /// <summary>
                /// MapFieldTypeToIndex sends code 17 to slot 12, the last entry of the type table.
                /// </summary>
                public const byte FBlr_boolean_dtype = 17; // $11

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Free()
                {
                    TObjectHelper.Free(this);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
                public ComponentClassType ClassType()
                {
                    return TObjectHelper.ClassType(this);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [TMethodAttribute(4u)]
                public static String ClassName(ConstantsClassInfo Self)
                {
                    return TObjectHelper.ClassName(Self);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [TMethodAttribute(4u)]
                public static Boolean ClassNameIs(ConstantsClassInfo Self, [In] string Name)
                {
                    return TObjectHelper.ClassNameIs(Self, Name);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [TMethodAttribute(4u)]
                [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
                public static ComponentClassType ClassParent(ConstantsClassInfo Self)
                {
                    return TObjectHelper.ClassParent(Self);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [TMethodAttribute(4u)]
                public static Type ClassInfo(ConstantsClassInfo Self)
                {
                    return TObjectHelper.ClassInfo(Self);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [TMethodAttribute(4u)]
                public static Boolean InheritsFrom(ConstantsClassInfo Self, Borland.Delphi.ComponentClassType AClass)
                {
                    return TObjectHelper.InheritsFrom(Self, AClass);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [TMethodAttribute(4u)]
                public static System.Reflection.MemberInfo MethodAddress(ConstantsClassInfo Self, [In] string AName)
                {
                    return TObjectHelper.MethodAddress(Self, AName);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                [TMethodAttribute(4u)]
                public static String MethodName(ConstantsClassInfo Self, System.Reflection.MemberInfo ACode)
                {
                    return TObjectHelper.MethodName(Self, ACode);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public Object FieldAddress([In] string AName)
                {
                    return TObjectHelper.FieldAddress(this, AName);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public void Dispatch(ref object Message)
                {
                    TObjectHelper.Dispatch(this, ref Message);
                }

                /// <summary>
                /// Runs the runtime initializer and then forces the static constructor of the unit
                /// type DBXInterbaseMetaDataReader, so unit-level setup is finished before the
                /// holder is used.
                /// </summary>
                [MethodImpl(MethodImplOptions.NoInlining)]
                static TDBXibase_const()
                {
                    Bootstrap.RuntimeInitializer.Initialize();
                    RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInterbaseMetaDataReader).TypeHandle);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                public TDBXibase_const()
                {
                    Bootstrap.RuntimeInitializer.Initialize();
                }

                [CLSCompliant(false)]
                [ComVisible(false)]
                public class ConstantsClassInfo : Borland.Delphi.ComponentClassType
                {
                    /// <summary>
                    /// Single metaclass instance, created by the static constructor below and
                    /// shared by all callers.
                    /// </summary>
                    public static ConstantsClassInfo SharedInstance;

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public ConstantsClassInfo()
                    {
                        Bootstrap.RuntimeInitializer.Initialize();
                        // Binds this metaclass to the holder type, so class queries made through
                        // it describe TDBXibase_const.
                        FInstanceTypeHandle = typeof(Borland.Data.TDBXInterbaseCustomMetaDataReader.TDBXInterbaseTypeFilterCursor.TDBXibase_const).TypeHandle;
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    static ConstantsClassInfo()
                    {
                        Bootstrap.RuntimeInitializer.Initialize();
                        // The shared instance is created first; only then is the holder's static
                        // constructor forced, so that constructor can find SharedInstance already
                        // set.
                        SharedInstance = new ConstantsClassInfo();
                        RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXInterbaseCustomMetaDataReader.TDBXInterbaseTypeFilterCursor.TDBXibase_const).TypeHandle);
                    }

                    [MethodImpl(MethodImplOptions.NoInlining)]
                    public virtual Object CreateConstantsHolder()
                    {
                        // Each call returns a new holder; no holder is shared between calls.
                        TDBXibase_const a = new TDBXibase_const();
                        return a;
                    }
                }
            }
            [CLSCompliant(false)]
            [ComVisible(false)]
            public class CursorClassInfo : TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory
            {
                /// <summary>
                /// Single cursor factory, created once in the static constructor below.
                /// </summary>
                public static CursorClassInfo SharedInstance;

                [MethodImpl(MethodImplOptions.NoInlining)]
                public CursorClassInfo()
                {
                    Bootstrap.RuntimeInitializer.Initialize();
                    FInstanceTypeHandle = typeof(Borland.Data.TDBXInterbaseCustomMetaDataReader.TDBXInterbaseTypeFilterCursor).TypeHandle;
                    // Links this factory to the base sanitized-cursor factory as its parent class.
                    FClassParent = TDBXBaseMetaDataReader.TDBXSanitizedTableCursor.SanitizedTableCursorFactory.Instance;
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                static CursorClassInfo()
                {
                    Bootstrap.RuntimeInitializer.Initialize();
                    SharedInstance = new CursorClassInfo();
                    RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXInterbaseCustomMetaDataReader.TDBXInterbaseTypeFilterCursor).TypeHandle);
                }

                [MethodImpl(MethodImplOptions.NoInlining)]
                protected internal virtual Object CreateCursor([In] Borland.Data.TDBXInterbaseCustomMetaDataReader Provider, [In] Int32 MetadataCollectionIndex, [In] string MetadataCollectionName, [In] Borland.Data.TDBXColumnDescriptor[] Columns, [In] Borland.Data.TDBXTableStorage Cursor, [In] Int32 OrdinalTypeName, [In] Int32 OrdinalFieldType, [In] Int32 OrdinalSubType, [In] Int32 OrdinalScale, [In] Int32 OrdinalDefaultValue)
                {
                    // Arguments pass straight through in constructor order: type name, field type,
                    // subtype, scale and default value ordinals.
                    TDBXInterbaseTypeFilterCursor a = new TDBXInterbaseTypeFilterCursor(Provider, MetadataCollectionIndex, MetadataCollectionName, Columns, Cursor, OrdinalTypeName, OrdinalFieldType, OrdinalSubType, OrdinalScale, OrdinalDefaultValue);
                    return a;
                }
            }
            /// <summary>
            /// Reader that owns this cursor; its cached type table and Unicode flag are consulted
            /// for every row.
            /// </summary>
            internal TDBXInterbaseCustomMetaDataReader Owner;
            internal int OrdinalTypeName;
            /// <summary>
            /// Read in SizeColumns as the raw type code; it is not among the ordinals that
            /// CreateCursor passes.
            /// </summary>
            internal int OrdinalDataType;
            internal int OrdinalFieldType;
            internal int OrdinalSubType;
            internal int OrdinalScale;
            internal int OrdinalDefaultValue;
            /// <summary>
            /// Description for the current row, or null when the row's codes match no slot in the
            /// type table.
            /// </summary>
            internal TDBXDataTypeDescription CurrentDataType;
            /// <summary>
            /// Eight characters long, the same count GetDefaultValueText strips from a matching
            /// default value.
            /// </summary>
            internal const String DefaultValuePrefix = "DEFAULT ";

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Boolean Next()
            {
                // Cleared before advancing, so a row whose codes match no slot does not keep the
                // previous row's description, and the field stays null once the cursor runs past
                // the end.
                CurrentDataType = null;
                Boolean a;
                if (!base.Next())
                {
                    a = false;
                }
                else
                {

                    // SizeColumns runs only when the base cursor has moved onto a real row, since
                    // it reads that row's type columns.
                    SizeColumns();
                    a = true;
                }
                return a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Boolean IsNull(int Ordinal)
            {
                Boolean a;
                // The type name and every ordinal from OrdinalFieldType on are derived from
                // CurrentDataType, so they read as null when no description matched. With
                // FetchColumns' ordinals (type name 4, field type 4) that covers ordinal 4 and up,
                // while lower ordinals come from the stored row.
                if (Ordinal == OrdinalTypeName || Ordinal >= OrdinalFieldType)
                {
                    a = CurrentDataType == null;
                }
                else
                {
                    a = base.IsNull(Ordinal);
                }
                return a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override String GetString(int Ordinal)
            {
                String a;
                if (Ordinal == OrdinalTypeName)
                {
                    // Built from the description rather than read from storage.
                    a = GetTypeNameText();
                }
                else if (Ordinal == OrdinalDefaultValue)
                {
                    // Returns the stored default with any leading prefix removed.
                    a = GetDefaultValueText();
                }
                else
                {
                    a = base.GetString(Ordinal);
                }
                return a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Int32 GetInt32(int Ordinal)
            {
                Int32 a;
                if (Ordinal == OrdinalScale)
                {
                    // The stored scale can be negative, which is the case MapFieldTypeToIndex
                    // treats specially, but the column reports its magnitude, so -2 reads as 2.
                    a = System.Math.Abs((FCursor).GetAsInt32(Ordinal));
                }
                else if (Ordinal == OrdinalFieldType)
                {
                    // Reports the description's DbxDataType instead of the stored code; this needs
                    // a matched description, which IsNull reports.
                    a = CurrentDataType.DbxDataType;
                }
                else
                {
                    a = base.GetInt32(Ordinal);
                }
                return a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override Boolean GetBoolean(int Ordinal)
            {
                Boolean a;
                if (Ordinal < OrdinalFieldType)
                {
                    a = base.GetBoolean(Ordinal);
                }
                else
                {
                    // Shifts the ordinal so the first column after the field type is case 13. For
                    // example, with OrdinalFieldType 4, ordinal 5 gives 5 - 4 + 12 = 13
                    // (FixedLength), ordinal 6 gives 14 (Unicode), and ordinal 4 itself gives 12,
                    // which falls to false.
                    switch (Ordinal - OrdinalFieldType + 12)
                    {
                        case 13:
                            a = CurrentDataType.FixedLength;
                            break;
                        case 14:
                            // The Unicode flag comes from the stored subtype and the owner's
                            // setting, not from the description.
                            a = IsUnicodeSubType();
                            break;
                        case 15:
                            a = CurrentDataType.Long;
                            break;
                        case 16:
                            a = CurrentDataType.Unsigned;
                            break;
                        default:
                            a = false;
                            break;
                    }
                }
                return a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override int FindStringSize([In] int Ordinal, [In] TDBXColumnDescriptor[] SourceColumns)
            {
                int a;
                if (Ordinal == OrdinalTypeName)
                {
                    // Fixed width for the type name column, which must hold both table names and
                    // the prefix-plus-number names made by GetTypeNameText.
                    a = 32;
                }
                else
                {
                    a = base.FindStringSize(Ordinal, SourceColumns);
                }
                return a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void SizeColumns()
            {
                Int32 a;
                // The data type, field type and scale columns are read as 16-bit values straight
                // from the underlying storage.
                short b = (FCursor).GetAsInt16(OrdinalDataType);
                short c = (FCursor).GetAsInt16(OrdinalFieldType);
                short e = (FCursor).GetAsInt16(OrdinalScale);
                a = MapFieldTypeToIndex(b, c, e);
                TDBXDataTypeDescription[] f = Owner.GetCachedDataTypes();
                // Index -1 (unknown or quad code) or one past the table leaves CurrentDataType
                // null; a null table counts as length 0, so no index passes.
                if (a >= 0)
                {
                    if (a < (f != null ? f.Length : 0))
                    {
                        CurrentDataType = f[a];
                    }
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal String GetTypeNameText()
            {
                String a;
                short b;
                // Most descriptions supply their name directly; a description whose DbxDataType is
                // 3, such as slot 11 reached by code 261, instead gets a resource prefix followed
                // by the row's field-type number.
                if (CurrentDataType.DbxDataType != 3)
                {
                    a = CurrentDataType.TypeName;
                }
                else
                {
                    // Reads the raw stored field type, not the mapped DbxDataType that GetInt32
                    // reports for the same ordinal. For example, a stored value of 1 yields the
                    // prefix followed by "1".
                    b = (FCursor).GetAsInt16(OrdinalFieldType);
                    a = Strings.ResourceStrings.ResolveString(650382) + Borland.Vcl.Units.SysUtils.IntToStr(b);
                }
                return a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal Boolean IsUnicodeSubType()
            {
                short a;
                Boolean b;
                // A missing subtype is treated as not Unicode.
                if (FCursor.IsNull(OrdinalSubType))
                {
                    b = false;
                }
                else
                {
                    a = FCursor.GetAsInt16(OrdinalSubType);
                    switch (a)
                    {
                        case 0:
                            // Subtype 0 defers to the connection-wide setting made in SetContext.
                            b = Owner.UnicodeCharSetEnabled;
                            break;
                        case 3:
                        // Subtypes 3, 5 and 6 always count as Unicode, whatever the connection
                        // setting.
                        case 5:
                        case 6:
                            b = true;
                            break;
                        default:
                            b = false;
                            break;
                    }
                }
                return b;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal String GetDefaultValueText()
            {
                String a;
                String b = null;
                // A null default stays null; only a non-null value is checked for the prefix.
                if (!(FCursor).IsNull(OrdinalDefaultValue))
                {
                    b = (FCursor).GetAsString(OrdinalDefaultValue);
                    if (b.StartsWith(Strings.ResourceStrings.ResolveString(650414)))
                    {
                        // Copies from position 9 for the length minus 8 characters, dropping the
                        // first eight characters; a 20-character value leaves 12.
                        b = Borland.Delphi.Units.System.CopyStringPart(b, 9, (b != null ? b.Length : 0) - 8);
                    }
                }
                a = b;
                return a;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal int MapFieldTypeToIndex(short a, short b, short c)
            {
                int e;
                // A negative scale marks an exact numeric column: short, long, int64 and double
                // codes map to slot 6, or slot 7 when the field type is 2. For example, code 8
                // with field type 2 and scale -2 gives 7, and with field type 1 gives 6.
                if (c < 0)
                {
                    switch (a)
                    {
                        case 7:
                            return 6;
                        case 8:
                            if (b == 2)
                            {
                                return 7;
                            }
                            return 6;
                        case 16:
                            if (b == 2)
                            {
                                return 7;
                            }
                            return 6;
                        case 27:
                            return 6;
                    }
                }
                // With scale zero or positive, or for codes not handled above, each type code maps
                // to a fixed slot; for example 14 gives 0, 37 gives 1, 8 gives 2 and 7 gives 3.
                switch (a)
                {
                    case 7:
                        e = 3;
                        break;
                    case 8:
                        e = 2;
                        break;
                    case 11:
                    // Codes 11 and 27 share slot 5 when the scale is not negative.
                    case 27:
                        e = 5;
                        break;
                    case 10:
                        e = 4;
                        break;
                    case 14:
                        e = 0;
                        break;
                    case 37:
                        e = 1;
                        break;
                    case 35:
                        e = 10;
                        break;
                    case 13:
                        e = 9;
                        break;
                    case 12:
                        e = 8;
                        break;
                    case 16:
                        // Code 16 keeps the field-type split even when the scale is not negative.
                        if (b == 2)
                        {
                            e = 7;
                        }
                        else
                        {
                            e = 6;
                        }
                        break;
                    case 261:
                        e = 11;
                        break;
                    case 9:
                        // Code 9 returns -1 explicitly, the same as an unknown code, so
                        // SizeColumns leaves no description.
                        e = -1;
                        break;
                    case 17:
                        e = 12;
                        break;
                    default:
                        e = -1;
                        break;
                }
                return e;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TDBXInterbaseTypeFilterCursor()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Forces the unit type's static constructor so unit-level setup is finished before
                // any cursor is built.
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInterbaseMetaDataReader).TypeHandle);
            }
        }
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class ReaderClassInfo : TDBXBaseMetaDataReader.ReaderFactory
        {
            /// <summary>
            /// Single reader factory, created once in the static constructor below.
            /// </summary>
            public static ReaderClassInfo SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReaderClassInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(Borland.Data.TDBXInterbaseCustomMetaDataReader).TypeHandle;
                // Links this factory to the base reader factory as its parent class.
                FClassParent = TDBXBaseMetaDataReader.ReaderFactory.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ReaderClassInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                SharedInstance = new ReaderClassInfo();
                // The shared instance exists before the reader type's static constructor is
                // forced.
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXInterbaseCustomMetaDataReader).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance()
            {
                // Each call builds a new reader; SetContext still has to be called on it before
                // the quote string and Unicode flag are set.
                TDBXInterbaseCustomMetaDataReader a = new TDBXInterbaseCustomMetaDataReader();
                return a;
            }
        }
        /// <summary>
        /// Lazily built type table; GetAllDataTypes fills it on first use and Dispose frees it.
        /// </summary>
        internal TDBXDataTypeDescription[] DataTypeDescriptions2;
        /// <summary>
        /// Set in SetContext; until then it holds the default false.
        /// </summary>
        internal Boolean UnicodeCharSetEnabled;
        /// <summary>
        /// Set in SetContext to either a resource string or the empty string, and returned for
        /// prefix, suffix and quote char alike.
        /// </summary>
        internal String IdentifierQuoteChar;
        internal const byte DataTypeCode0 = 0;
        internal const byte DataTypeCode1 = 1;
        internal const byte DataTypeCode2 = 2;
        internal const byte DataTypeCode3 = 3;
        internal const byte DataTypeCode4 = 4;
        internal const byte DataTypeCode5 = 5;
        internal const byte DataTypeCode6 = 6;
        internal const byte DataTypeCode7 = 7;
        internal const byte DataTypeCode8 = 8;
        internal const byte DataTypeCode9 = 9;
        internal const byte DataTypeCode10 = 10;
        internal const byte DataTypeCode11 = 11;
        internal const byte DataTypeCode12 = 12;
        internal const byte DataTypeCode13 = 13;
        internal const String DefaultCharSetKeyword = "DEFAULT ";
        internal const String UnicodeEncodingName = "UnicodeEncoding";
        internal const String QuoteCharEnabledProperty = "QuoteCharEnabled";
        internal const byte MetaColumnCode0 = 0;
        internal const byte MetaColumnCode3 = 3;
        internal const byte MetaColumnCodeA5 = 5;
        internal const byte MetaColumnCode6 = 6;
        internal const byte MetaColumnCode4 = 4;
        internal const byte MetaColumnCode12 = 12;
        internal const byte MetaColumnCodeB5 = 5;
        internal const byte MetaColumnCode10 = 10;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // The flag makes a repeated Dispose do nothing, so the table and the base resources
            // are released only once.
            if (!Disposed_)
            {
                // The cached table is freed before the base is disposed.
                DBXPlatformUtil.FreeObjectArray(DataTypeDescriptions2);
                base.Dispose();
                Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchColumns([In] String Catalog, [In] String Schema, [In] String Table)
        {
            TDBXTableStorage a, b;
            string[] c, e;
            TDBXColumnDescriptor[] f;
            // Parameter names and values are paired by position, so index 0 of each array goes
            // together, and so on.
            c = new string[3];
            c[0] = Strings.ResourceStrings.ResolveString(162804);
            c[1] = Strings.ResourceStrings.ResolveString(162832);
            c[2] = Strings.ResourceStrings.ResolveString(162858);
            e = new string[3];
            e[0] = Catalog;
            e[1] = Schema;
            e[2] = Table;
            // The raw result is wrapped rather than returned, so the type columns are rewritten
            // per row.
            a = FContext.ExecuteQuery(SqlForColumns, c, e);
            f = TDBXMetaDataCollectionColumns.CreateColumnsColumns();
            // Collection index 7 with type name 4, field type 4, subtype 12, scale 6 and default
            // value 8; the type name and field type share ordinal 4, and GetString/GetInt32 choose
            // the behavior by method.
            b = new TDBXInterbaseTypeFilterCursor(this, 7, Strings.ResourceStrings.ResolveString(162882), f, a, 4, 4, 12, 6, 8);
            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TDBXTableStorage FetchProcedureParameters([In] String Catalog, [In] String Schema, [In] String Procedure, [In] String Parameter)
        {
            TDBXTableStorage a, b;
            string[] c, e;
            TDBXColumnDescriptor[] f;
            c = new string[4];
            c[0] = Strings.ResourceStrings.ResolveString(162900);
            c[1] = Strings.ResourceStrings.ResolveString(162928);
            c[2] = Strings.ResourceStrings.ResolveString(162954);
            c[3] = Strings.ResourceStrings.ResolveString(162986);
            e = new string[4];
            e[0] = Catalog;
            e[1] = Schema;
            e[2] = Procedure;
            e[3] = Parameter;
            // Same pattern as FetchColumns, with a fourth parameter for the parameter name.
            a = FContext.ExecuteQuery(SqlForProcedureParameters, c, e);
            f = TDBXMetaDataCollectionColumns.CreateProcedureParametersColumns();
            // Default value ordinal -1 never equals a real ordinal, so GetString never applies
            // prefix stripping to parameter rows.
            b = new TDBXInterbaseTypeFilterCursor(this, 15, Strings.ResourceStrings.ResolveString(163018), f, a, 5, 5, 10, 7, -1);
            return b;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetContext([In] TDBXProviderContext Context)
        {
            // The base context is set first; the vendor properties below are read from the same
            // context.
            base.SetContext(Context);
            // Unicode is enabled only when the vendor property compares equal (CompareStrings
            // returns 0) to the resource string.
            UnicodeCharSetEnabled = Borland.Delphi.Units.System.CompareStrings(Context.GetVendorProperty(Strings.ResourceStrings.ResolveString(163060)), Strings.ResourceStrings.ResolveString(163094)) == 0;
            // When the quote property compares equal, the quote string is a resource value;
            // otherwise it is empty, which leaves identifiers unquoted.
            IdentifierQuoteChar = Borland.Data.Units.DBXPlatformUtil.C_Conditional(Borland.Delphi.Units.System.CompareStrings(Context.GetVendorProperty(Strings.ResourceStrings.ResolveString(163106)), Strings.ResourceStrings.ResolveString(163142)) == 0, Strings.ResourceStrings.ResolveString(163154), "");
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Boolean IsDefaultCharSetUnicode()
        {
            // Reflects the value set by SetContext, or false before it runs.
            return UnicodeCharSetEnabled;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override String GetSqlIdentifierQuotePrefix()
        {
            // Prefix, suffix and quote char all return the same string, so identifiers are quoted
            // symmetrically.
            return IdentifierQuoteChar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override String GetSqlIdentifierQuoteSuffix()
        {
            return IdentifierQuoteChar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override String GetSqlIdentifierQuoteChar()
        {
            return IdentifierQuoteChar;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TDBXDataTypeDescription[] GetDataTypeDescriptions()
        {
            // Makes sure the cached table exists before it is copied.
            GetCachedDataTypes();
            int a, b;
            TDBXDataTypeDescription[] c, e;
            // Result has the same length as the cache, and an empty cache gives an empty array.
            e = new TDBXDataTypeDescription[DataTypeDescriptions2 != null ? DataTypeDescriptions2.Length : 0];
            b = e.Length - 1;
            a = 0;
            // With b set to length minus 1, the loop is skipped for an empty table; otherwise b
            // becomes the length and a runs from 0 up to it.
            if (b >= a)
            {
                b++;
                do
                {
                    // Each element is a new description made from the cached one, so callers never
                    // receive the cached array itself.
                    e[a] = new TDBXDataTypeDescription(DataTypeDescriptions2[a]);
                    a++;
                }
                while (a != b);
            }
            c = e;
            return c;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TDBXDataTypeDescription[] GetAllDataTypes()
        {
            TDBXDataTypeDescription[] a;
            // Built once and reused by every cursor on this reader until Dispose.
            if (DataTypeDescriptions2 == null)
            {
                // Entry positions are what MapFieldTypeToIndex returns, so slot 0 is what code 14
                // selects and slot 12 what code 17 selects; reordering entries would change the
                // description of every mapped row.
                DataTypeDescriptions2 = new TDBXDataTypeDescription[]
					{new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163160), 1, 32768L, Strings.ResourceStrings.ResolveString(163172), Strings.ResourceStrings.ResolveString(163194), -1, -1, (null), (null), (null), (null), 9158), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163216), 1, 32678L, Strings.ResourceStrings.ResolveString(163234), Strings.ResourceStrings.ResolveString(163262), -1, -1, (null), (null), (null), (null), 9154), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163284), 6, 10L, Strings.ResourceStrings.ResolveString(163302), (null), -1, -1, (null), (null), (null), (null), 214), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163320), 5, 5L, Strings.ResourceStrings.ResolveString(163340), (null), -1, -1, (null), (null), (null), (null), 214), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163360), 7, 53L, Strings.ResourceStrings.ResolveString(163374), Strings.ResourceStrings.ResolveString(163398), -1, -1, (null), (null), (null), (null), 196), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163420), 7, 53L, Strings.ResourceStrings.ResolveString(163456), (null), -1, -1, (null), (null), (null), (null), 196), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163492), 8, 18L, Strings.ResourceStrings.ResolveString(163510), Strings.ResourceStrings.ResolveString(163548), 18, 0, (null), (null), (null), (null), 212), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163584), 8, 18L, Strings.ResourceStrings.ResolveString(163602), Strings.ResourceStrings.ResolveString(163640), 18, 0, (null), (null), (null), (null), 726), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163676), 2, 0L, Strings.ResourceStrings.ResolveString(163688), (null), -1, -1, Strings.ResourceStrings.ResolveString(163700), Strings.ResourceStrings.ResolveString(163706), (null), (null), 198), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163712), 10, 0L, Strings.ResourceStrings.ResolveString(163724), (null), -1, -1, Strings.ResourceStrings.ResolveString(163736), Strings.ResourceStrings.ResolveString(163742), (null), (null), 196), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163748), 24, 0L, Strings.ResourceStrings.ResolveString(163770), (null), -1, -1, Strings.ResourceStrings.ResolveString(163792), Strings.ResourceStrings.ResolveString(163798), (null), (null), 198), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163804), 3, 2147483647L, Strings.ResourceStrings.ResolveString(163816), Strings.ResourceStrings.ResolveString(163828), -1, -1, Strings.ResourceStrings.ResolveString(163850), Strings.ResourceStrings.ResolveString(163856), (null), (null), 41570), new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(163862), 4, 1L, Strings.ResourceStrings.ResolveString(163880), (null), -1, -1, (null), (null), (null), (null), 710)};
            }
            a = DataTypeDescriptions2;
            return a;
        }
        [Browsable(false)]
        public Boolean DefaultCharSetUnicode
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // Delegates to the virtual IsDefaultCharSetUnicode, so an override also changes
                // this property.
                return IsDefaultCharSetUnicode();
            }
        }


        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        internal TDBXDataTypeDescription[] GetCachedDataTypes()
        {
            // Cursors reach the shared table through this method in SizeColumns.
            return GetAllDataTypes();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXInterbaseCustomMetaDataReader()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Forces the unit type's static constructor before the reader type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInterbaseMetaDataReader).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXInterbaseCustomMetaDataReader()
        {
            // Only runtime initialization happens here; the type table waits for first use and the
            // context for SetContext.
            Bootstrap.RuntimeInitializer.Initialize();
        }
    }
}
