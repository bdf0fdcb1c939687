using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
    /// <summary>
    /// Field that holds a reference to a row in another table. Its value is exposed as a byte
    /// array, and it can be assigned from a dataset.
    /// </summary>
    public class TReferenceField : TDataSetField
    {
        internal string referenceTableName;

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal override object GetAsVariant()
        {
            object result;
            // The raw bytes are wrapped as a variant without conversion, so readers get back
            // exactly what SetAsByteArray stored.
            result = VariantHelper.op_Implicit(GetAsByteArray());
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int GetDataSize()
        {
            int result;
            // The data size is two bytes larger than Size. For example, Size 10 gives a data size
            // of 12. Keep this in step with any code that lays out record buffers for this field.
            result = SizeValue + 2;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetVarValue(
            [System.Runtime.InteropServices.In][Variant] object Value
        )
        {
            // Only a byte array is accepted. Any other value, including null (which is not a
            // byte[]), is reported as a database error naming the field.
            if (Value is byte[])
            {
                SetAsByteArray(Value as byte[]);
            }
            else
            {
                string message;
                message = Borland.Delphi.Units.System.LoadResStringForType(
                    typeof(Borland.Vcl.Units.DBConsts),
                    Strings.ResourceStrings.ResolveString(22716)
                );
                object[] args = new object[] { DisplayName };
                Borland.Vcl.Units.Db.DatabaseErrorFmt(message, args, null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TReferenceField(Component AOwner)
            : base(AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            SetDataType(TFieldType.ftReference);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Assign(MarshalByRefObject Source)
        {
            // When the source is a dataset, its first field is copied, so that dataset needs at
            // least one field. Any other source goes to the normal field assignment.
            if (Source is TDataSet)
            {
                base.Assign((Source as TDataSet).Fields[0]);
            }
            else
            {
                base.Assign(Source);
            }
        }

        [Browsable(true)]
        public string ReferenceTableName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return referenceTableName; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { referenceTableName = value; }
        }

        [Browsable(true), DefaultValue(0)]
        public int Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return base.Size; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set { base.Size = value; }
        }

        /// <summary>
        /// Makes sure the Db unit's class constructor has run before this type is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TReferenceField()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ReferenceFieldFactory : TDataSetField.DataSetFieldFactory
        {
            public static ReferenceFieldFactory Instance197;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ReferenceFieldFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TReferenceField).TypeHandle;
                FClassParent = TDataSetField.DataSetFieldFactory.Instance156;
            }

            /// <summary>
            /// The singleton is assigned before the field's class constructor is forced to run, so
            /// Instance197 is set by the time that code executes.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ReferenceFieldFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance197 = new ReferenceFieldFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TReferenceField).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                object result;
                result = new TReferenceField(AOwner);
                return result;
            }
        }
    }

    /// <summary>
    /// Text field that stores a GUID as its string form, with a fixed size of 38.
    /// </summary>
    public class TGuidField : TStringField
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Guid GetAsGuid()
        {
            Guid result;
            string text;
            text = GetAsString();
            // Empty text is not passed to the Guid constructor, which throws on an empty string.
            // Instead a GUID built from a resource string is returned.
            if (Borland.Delphi.Units.System.CompareStrings(text, "") != 0)
            {
                result = new Guid(text);
            }
            else
            {
                result = new Guid(Strings.ResourceStrings.ResolveString(22802));
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int GetDefaultWidth()
        {
            int result;
            // Keep this width in step with Size in the constructor and the check in CheckTypeSize,
            // which all use 38.
            result = 38;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAsGuid([System.Runtime.InteropServices.In] Guid Value)
        {
            Guid guid = Value;
            string text;
            // Guid.ToString() gives the 36-character hyphenated form, which fits within the
            // 38-character size.
            text = guid.ToString();
            SetAsString(text);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TGuidField(Component AOwner)
            : base(AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            Size = 38;
            SetDataType(TFieldType.ftGuid);
        }

        [Browsable(false)]
        public Guid AsGuid
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetAsGuid(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set { SetAsGuid(value); }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TGuidField()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class GuidFieldFactory : TStringField.StringFieldClass
        {
            public static GuidFieldFactory Instance170;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GuidFieldFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TGuidField).TypeHandle;
                FClassParent = TStringField.StringFieldClass.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static GuidFieldFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance170 = new GuidFieldFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TGuidField).TypeHandle);
            }

            /// <summary>
            /// Any size other than 38 is reported as a database error, so this field type cannot be
            /// given a different length.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal override void CheckTypeSize(int Value)
            {
                if (Value != 38)
                {
                    Borland.Vcl.Units.Db.DatabaseError(
                        Borland.Delphi.Units.System.LoadResStringForType(
                            typeof(Borland.Vcl.Units.DBConsts),
                            Strings.ResourceStrings.ResolveString(647902)
                        ),
                        null
                    );
                }
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                object result;
                result = new TGuidField(AOwner);
                return result;
            }
        }
    }

    /// <summary>
    /// Field that holds a TSQLTimeStamp. A missing value reads as an empty stamp, a zero date-time,
    /// an empty string or a Null variant, depending on which getter is used.
    /// </summary>
    public class TSQLTimeStampField : TField
    {
        internal string displayFormat;

        /// <summary>
        /// Returns false when the field has no data. In that case timeStamp is left as the caller
        /// passed it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool TryGetData(ref TSQLTimeStamp timeStamp)
        {
            bool found;
            IntPtr buffer;
            // Managed datasets hand the value over as an object. Others copy it into a native
            // buffer sized to the marshalled struct.
            if (IsManaged)
            {
                object data;
                found = GetData(out data, true);
                if (found)
                {
                    timeStamp = TSQLTimeStamp.op_Implicit(data);
                }
            }
            else
            {
                buffer = System.Runtime.InteropServices.Marshal.AllocHGlobal(
                    System.Runtime.InteropServices.Marshal.SizeOf(typeof(TSQLTimeStamp))
                );
                try
                {
                    found = GetData(buffer, false);
                    if (found)
                    {
                        timeStamp = (TSQLTimeStamp)
                            System.Runtime.InteropServices.Marshal.PtrToStructure(
                                buffer,
                                typeof(TSQLTimeStamp)
                            );
                    }
                }
                finally
                {
                    // The native buffer is freed even if GetData throws, so each read allocates
                    // and releases exactly one block.
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                }
            }
            return found;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyDisplayFormat(
            [System.Runtime.InteropServices.In] string format
        )
        {
            // The format is only changed, and PropertyChanged only raised, when the new format
            // differs from the current one. Setting the same format does nothing.
            if (Borland.Delphi.Units.System.CompareStrings(displayFormat, format) != 0)
            {
                displayFormat = format;
                PropertyChanged(false);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CopyData(IntPtr Source, IntPtr Dest)
        {
            // Copies exactly SizeOf(TSQLTimeStamp) bytes one at a time. If the size were zero,
            // nothing would be copied.
            int first = 0;
            int index;
            int last = System.Runtime.InteropServices.Marshal.SizeOf(
                typeof(TSQLTimeStamp)
            ) - 1;
            index = first;
            if (last >= index)
            {
                // The loop below tests for inequality, so the bound is moved one past the last
                // index. For example, a size of 16 copies bytes 0 through 15.
                last++;
                do
                {
                    System.Runtime.InteropServices.Marshal.WriteByte(
                        Dest,
                        index,
                        System.Runtime.InteropServices.Marshal.ReadByte(Source, index)
                    );
                    index++;
                } while (index != last);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TSQLTimeStamp GetAsSqlTimeStamp()
        {
            TSQLTimeStamp result = default;
            if (!TryGetData(ref result))
            {
                // A field with no data reads as the empty stamp, not as an error.
                result = TSQLTimeStamp.Empty();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TDateTime GetAsDateTime()
        {
            TDateTime result;
            TSQLTimeStamp timeStamp = default;
            if (!TryGetData(ref timeStamp))
            {
                // A field with no data reads as date-time 0. SetAsDateTime treats 0 as "clear", so
                // the two directions match.
                result = (TDateTime)0;
            }
            else
            {
                result = (TDateTime)timeStamp;
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override double GetAsFloat()
        {
            return (double)GetAsDateTime();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string GetAsString()
        {
            string result = default;
            GetText(ref result, false);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal override object GetAsVariant()
        {
            object result;
            TSQLTimeStamp timeStamp = default;
            if (TryGetData(ref timeStamp))
            {
                result = Borland.Vcl.Units.SqlTimSt.VarSQLTimeStampCreate(timeStamp);
            }
            else
            {
                // A field with no data reads as a Null variant, not as an empty stamp.
                result = Borland.Vcl.Units.Variants.Null();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override unsafe int GetDataSize()
        {
            int result;
            // The data size is the managed size of the struct. CopyData and the native buffers use
            // Marshal.SizeOf for the same struct.
            result = sizeof(TSQLTimeStamp);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int GetDefaultWidth()
        {
            int result;
            // The default width is twice the data size plus 2. For example, a data size of 16
            // gives 34.
            result = (DataSize << 1) + 2;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void GetText(
            ref string Text,
            bool DisplayText
        )
        {
            string format;
            TSQLTimeStamp timeStamp = default;
            if (
                TryGetData(ref timeStamp)
            )
            {
                // DisplayFormat is used only for display text, and only when it is not empty. Edit
                // text always uses the default format.
                if (DisplayText && (Borland.Delphi.Units.System.CompareStrings(displayFormat, "") != 0))
                {
                    format = displayFormat;
                }
                else
                {
                    format = "";
                }
                Text = timeStamp.ToString(format);
            }
            else
            {
                // A field with no data shows as empty text. SetAsString treats empty text as
                // "clear", so the two directions match.
                Text = "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetAsSQLTimeStamp(
            [System.Runtime.InteropServices.In] TSQLTimeStamp Value
        )
        {
            // This checks the dataset's IsManaged flag, while TryGetData checks the field's own
            // IsManaged flag.
            if (DataSet.IsManaged)
            {
                SetData(Value, true);
            }
            else
            {
                IntPtr buffer =
                    System.Runtime.InteropServices.Marshal.AllocHGlobal(
                        System.Runtime.InteropServices.Marshal.SizeOf(typeof(TSQLTimeStamp))
                    );
                try
                {
                    System.Runtime.InteropServices.Marshal.StructureToPtr(
                        (object)Value,
                        buffer,
                        false
                    );
                    // The struct is marshalled into a temporary native block, which is released in
                    // finally once SetData returns or throws.
                    SetData(buffer, false);
                }
                finally
                {
                    System.Runtime.InteropServices.Marshal.FreeHGlobal(buffer);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetAsDateTime(
            TDateTime Value
        )
        {
            // A date-time of exactly 0 clears the field instead of storing a stamp.
            if ((double)Value == 0.0)
            {
                Clear();
            }
            else
            {
                SetAsSQLTimeStamp((TSQLTimeStamp)Value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetAsFloat(double Value)
        {
            SetAsDateTime((TDateTime)Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetAsString(
            [System.Runtime.InteropServices.In] string Value
        )
        {
            // Empty text clears the field. Any other text must be accepted by TSQLTimeStamp.Parse.
            if (Borland.Delphi.Units.System.CompareStrings(Value, "") == 0)
            {
                Clear();
            }
            else
            {
                SetAsSQLTimeStamp(TSQLTimeStamp.Parse(Value));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetVarValue(
            [System.Runtime.InteropServices.In][Variant] object Value
        )
        {
            // An unassigned variant is reported as a database error instead of being converted.
            if (Borland.Vcl.Units.Variants.VarIsClear(Value))
            {
                Borland.Vcl.Units.Db.DatabaseError(
                    Borland.Delphi.Units.System.LoadResStringForType(
                        typeof(Borland.Vcl.Units.DBConsts),
                        Strings.ResourceStrings.ResolveString(22878)
                    ),
                    null
                );
            }
            SetAsSQLTimeStamp(TSQLTimeStamp.op_Implicit(Value));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TSQLTimeStampField(Component AOwner)
            : base(AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            SetDataType(TFieldType.ftTimeStamp);
        }

        [Browsable(false)]
        public TSQLTimeStamp Value
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return GetAsSqlTimeStamp(); }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set { SetAsSQLTimeStamp(value); }
        }

        [Browsable(true)]
        public string DisplayFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get { return displayFormat; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set { ApplyDisplayFormat(value); }
        }

        [Browsable(true)]
        [TEditMask]
        public string EditMask
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TEditMask]
            get { return base.EditMask; }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            [param: TEditMask]
            set { base.EditMask = value; }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TSQLTimeStampField()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class SqlTimeStampFieldFactory : TField.FieldClassType
        {
            public static SqlTimeStampFieldFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SqlTimeStampFieldFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TSQLTimeStampField).TypeHandle;
                FClassParent = TField.FieldClassType.SharedInstance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static SqlTimeStampFieldFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new SqlTimeStampFieldFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TSQLTimeStampField).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                object result;
                result = new TSQLTimeStampField(AOwner);
                return result;
            }
        }
    }

    /// <summary>
    /// Blob field that holds Unicode text. GetAsString and SetAsString convert through WideStringOf
    /// and WideBytesOf.
    /// </summary>
    public class TWideMemoField : TBlobField
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal override void SaveToStrings(
            TStrings Strings
        )
        {
            TStream stream =
                DataSet.CreateBlobStream(this, TBlobStreamMode.bmRead);
            try
            {
                // The blob bytes are read as UTF-16 (Encoding.Unicode). The stream is freed even
                // if loading fails.
                Strings.LoadFromStream(stream, System.Text.Encoding.Unicode);
            }
            finally
            {
                stream.Free();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string GetAsString()
        {
            string result;
            TStream stream =
                DataSet.CreateBlobStream(
                    this,
                    TBlobStreamMode.bmRead
                );
            int size;
            try
            {
                size = (int)stream.Size;
                // A negative stream size gives an empty buffer, so the array allocation itself
                // never fails on it.
                byte[] buffer = new byte[size < 0 ? 0 : size];
                stream.ReadBuffer(
                    buffer,
                    size
                );
                result = Borland.Delphi.Units.System.WideStringOf(buffer);
            }
            finally
            {
                stream.Free();
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetAsString(
            [System.Runtime.InteropServices.In] string Value
        )
        {
            // Opening the blob in write mode means the bytes written below make up the new
            // contents.
            TStream stream =
                DataSet.CreateBlobStream(
                    this,
                    TBlobStreamMode.bmWrite
                );

            try
            {
                byte[] bytes = Borland.Delphi.Units.System.WideBytesOf(Value);
                // A null result from WideBytesOf writes zero bytes.
                stream.WriteBuffer(
                    bytes,
                    bytes != null ? bytes.Length : 0
                );
            }
            finally
            {
                stream.Free();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TWideMemoField(Component AOwner)
            : base(AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            SetDataType(TFieldType.ftWideMemo);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool IsValidChar(
            char InputChar
        )
        {
            bool valid = base.IsValidChar(InputChar);
            // In a Far East locale, characters above 255 are also accepted when the base check
            // rejects them.
            if (!valid && Borland.Vcl.Units.SysUtils.SysLocale.FarEast)
            {
                valid = InputChar > 255;
            }
            return valid;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TWideMemoField()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class WideMemoFieldFactory : TBlobField.BlobFieldFactory
        {
            public static WideMemoFieldFactory Instance215;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public WideMemoFieldFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TWideMemoField).TypeHandle;
                FClassParent = TBlobField.BlobFieldFactory.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static WideMemoFieldFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance215 = new WideMemoFieldFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TWideMemoField).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                object result;
                result = new TWideMemoField(AOwner);
                return result;
            }
        }
    }
}

namespace UniqueTypeModifiers
{
    internal class UniqueTypeModifier : TUniqueTypeModifier
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public UniqueTypeModifier()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }
    }
}

namespace ScreenApplicationHost
{
    /// <summary>
    /// Minimal screen and application object for the Db unit. It only stores a cursor and a title.
    /// </summary>
    internal class DbScreenApplication
        : Borland.Vcl.IDBScreen,
        Borland.Vcl.IDBApplication
    {
        public TDBScreenCursor ScreenCursor;
        public string Title;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBScreenCursor GetCursor()
        {
            TDBScreenCursor cursor;
            cursor = ScreenCursor;
            return cursor;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetCursor(
            TDBScreenCursor a
        )
        {
            ScreenCursor = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string GetTitle()
        {
            return Title;
        }

        /// <summary>
        /// Does nothing. Callers that expect pending messages to be handled will see no effect.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessMessages()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetTitle(
            [System.Runtime.InteropServices.In] string a
        )
        {
            Title = a;
        }

        /// <summary>
        /// Frees this object, so it must not be used after Release.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Release()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The static class-level helpers below forward to TObjectHelper, with the class reference
        /// passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string GetClassName(
            DbScreenApplicationClass a
        )
        {
            return TObjectHelper.ClassName(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(
            DbScreenApplicationClass a,
            [System.Runtime.InteropServices.In] string b
        )
        {
            return TObjectHelper.ClassNameIs(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(
            DbScreenApplicationClass a
        )
        {
            return TObjectHelper.ClassParent(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Type GetClassInfo(
            DbScreenApplicationClass a
        )
        {
            return TObjectHelper.ClassInfo(a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool InheritsFrom(
            DbScreenApplicationClass a,
            ComponentClassType b
        )
        {
            return TObjectHelper.InheritsFrom(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo GetMethodAddress(
            DbScreenApplicationClass a,
            [System.Runtime.InteropServices.In] string b
        )
        {
            return TObjectHelper.MethodAddress(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static string GetMethodName(
            DbScreenApplicationClass a,
            System.Reflection.MemberInfo b
        )
        {
            return TObjectHelper.MethodName(a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress(
            [System.Runtime.InteropServices.In] string a
        )
        {
            return TObjectHelper.FieldAddress(this, a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object a)
        {
            TObjectHelper.Dispatch(this, ref a);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DbScreenApplication()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DbScreenApplication()
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class DbScreenApplicationClass
            : ComponentClassType
        {
            public static DbScreenApplicationClass Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DbScreenApplicationClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(DbScreenApplication).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DbScreenApplicationClass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // The singleton is assigned before DbScreenApplication's class constructor is
                // forced to run.
                Instance = new DbScreenApplicationClass();
                RuntimeHelpers.RunClassConstructor(typeof(DbScreenApplication).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result;
                result = new DbScreenApplication();
                return result;
            }
        }
    }
}
