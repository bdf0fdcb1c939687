#pragma warning disable 1717
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    /// <summary>
    ///   TNamedItem
    /// </summary>
    [TUnitName("Borland.Vcl.Db")]
    public class TNamedItem : TCollectionItem
    {

        /// <summary>
        /// Backing store for both Name and GetDisplayName.
        /// </summary>
        internal string DisplayNameValue;

        /// <summary>
        ///   GetDisplayName
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string GetDisplayName()
        {
            string result;

            result = DisplayNameValue;

            return result;
        }

        /// <summary>
        ///   SetDisplayName
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetDisplayName([In] string Value)
        {
            // The duplicate check runs only for a non-empty name that differs case-insensitively
            // from the current one, and only inside a TDefCollection. Empty names are never
            // checked, and changing only the case of the current name never fails. On a match,
            // DatabaseErrorFmt raises with the name and the collection class name, so the name is
            // not stored.
            if ((Borland.Delphi.Units.System.CompareStrings(Value, "") != 0) && ((Borland.Vcl.Units.SysUtils.CompareText(Value, DisplayNameValue) != 0) && (Collection is TDefCollection)) && ((Collection as TDefCollection).IndexOf(Value) >= 0))
                Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), Strings.ResourceStrings.ResolveString(18554)), new object[2] {Value, TCollection.ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(Collection) as TCollection.TCollectionMetaclass)}, null);
            // The local copy is set before the base call, so anything the base call triggers
            // already sees the new name.
            DisplayNameValue = Value;
            base.SetDisplayName(Value);
            return;
        }

        /// <summary>
        ///   Name
        /// </summary>
        [BrowsableAttribute(true)]
        public string Name
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                string result;

                result = DisplayNameValue;

                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetDisplayName(value);
            }
        }

        /// <summary>
        ///   Create
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TNamedItem(TCollection Collection)
            : base(Collection)
        {
            return;
        }

        /// <summary>
        ///   Метакласс для TNamedItem
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class NamedItemFactory : TCollectionItem.CollectionItemFactory
        {
            /// <summary>
            ///   Экземпляр метакласса
            /// </summary>
            public static NamedItemFactory Instance161 = new NamedItemFactory();

            /// <summary>
            ///   Create
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public NamedItemFactory()
            {
                FInstanceTypeHandle = typeof(TNamedItem).TypeHandle;
                FClassParent = TCollectionItem.CollectionItemFactory.Instance;
                return;
            }

            /// <summary>
            ///   Create
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(TCollection Collection)
            {
                object result;

                result = new TNamedItem(Collection);

                return result;
            }
        }
    }

    /// <summary>
    ///   TFieldDef
    /// </summary>
    [TUnitName("Borland.Vcl.Db")]
    public partial class TFieldDef : TNamedItem
    {

        internal TFieldDefs ChildDefsStore;

        internal int PrecisionValue;

        internal int FieldNoValue;

        internal int SizeValue;

        internal bool InternalCalcValue;

        internal TFieldType DataTypeValue;

        internal TFieldAttributes AttributesValue;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TField BuildField(Component owner, [DefaultParameterValue(null)]TObjectField parentField, [DefaultParameterValue("")]string fieldName)
        {
            TField field;

            TField.FieldClassType fieldClass;

            MemberInfo propInfo;

            // A null field class raises an error that names this definition. GetFieldClass gives
            // null outside a TFieldDefs or when the dataset has no class for DataType.
            fieldClass = this.GetFieldClass();
            if (fieldClass == null)
                Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(18630)), new object[1] {Name}, null);

            // Every step after creation is inside the try block, so a failure frees the partly
            // built field and rethrows. The caller never gets a half-configured field.
            field = fieldClass.CreateInstance(owner) as TField;
            try
            {
                // Size is the computed value, so a definition with children and a stored size of 0
                // passes its child count.
                field.Size = Size;
                // An empty fieldName falls back to this definition's Name. Array elements pass a
                // generated name here.
                if (Borland.Delphi.Units.System.CompareStrings(fieldName, "") != 0)
                    field.FieldName = fieldName;
                else
                    field.FieldName = Name;
                field.Required = ((Attributes & TFieldAttributes.faRequired) != 0);
                field.ReadOnly = ((Attributes & TFieldAttributes.faReadonly) != 0);
                field.SetFieldType(DataType);
                // Precision is applied through reflection only when it is non-zero, and only if
                // the field class exposes the property named by the resolved resource string.
                // Other classes skip it without error.
                if (Precision != 0)
                {
                    propInfo = Borland.Vcl.Units.TypInfo.GetPropInfo(field, Strings.ResourceStrings.ResolveString(18710), default(TTypeKinds));
                    if (propInfo != null)
                        Borland.Vcl.Units.TypInfo.SetOrdProp(field, propInfo, Precision);
                }

                // A nested field is attached to its parent field. Only top-level fields get
                // DataSet and BaseFieldNo.
                if (parentField != null)
                    field.ParentField = parentField;
                else
                {
                    field.DataSet = (Collection as TFieldDefs).DataSet;
                    field.BaseFieldNo = FieldNo;
                }

                // The fixed-length flag comes from faFixed or ftFixedChar, but only TStringField
                // fields take it.
                if (((Attributes & TFieldAttributes.faFixed) != 0) || (this.DataType == TFieldType.ftFixedChar))
                {
                    if (field is TStringField)
                        (field as TStringField).FixedChar = true;
                }

                if (this.InternalCalcField)
                    field.FieldKind = TFieldKind.fkInternalCalc;
                // faUnNamed is applied only to object fields.
                if (((Attributes & TFieldAttributes.faUnNamed) != 0) && (field is TObjectField))
                    (field as TObjectField).SetUnNamed(true);
            }
            catch (System.Exception ex)
            {
                Borland.Delphi.Units.System.ExceptionObject = ex;
                field.Free();
                throw;
            }

            return field;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TFieldDefs EnsureChildDefs()
        {
            TFieldDefs result;

            // Created on first access and owned by this definition. Reading ChildDefs therefore
            // always allocates, so use HasChildDefs to test without allocating.
            if (this.ChildDefsStore == null)
                this.ChildDefsStore = new TFieldDefs(this);
            result = this.ChildDefsStore;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TField.FieldClassType GetFieldClass()
        {
            TField.FieldClassType result;

            if (this.Collection is TFieldDefs)
                result = (this.Collection as TFieldDefs).DataSet.GetFieldClass(DataType);
            else
                result = null;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ComputeFieldNo()
        {
            int result;

            // A positive stored number wins. Otherwise the number is the 1-based position, so
            // Index 0 gives 1. A stored 0 or a negative value means use the position.
            if (this.FieldNoValue > 0)
                result = this.FieldNoValue;
            else
                result = this.Index + 1;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TFieldDef GetParentDef()
        {
            TFieldDef result;

            result = (this.Collection as TFieldDefs).ParentDef;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsRequired()
        {
            bool result;

            result = (this.Attributes & TFieldAttributes.faRequired) != 0;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ComputeSize()
        {
            int result;

            // A stored size of 0 with children reports the child count: three children and size 0
            // give 3. A non-zero stored size always wins.
            if (this.HasChildDefs() && (this.SizeValue == 0))
                result = this.ChildDefsStore.Count;
            else
                result = this.SizeValue;

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadRequired(TReader reader)
        {
            // Converts the streamed boolean registered in DefineProperties into the faRequired
            // bit.
            this.SetRequired(reader.ReadBoolean());
            return;
        }

        /// <summary>
        ///   SetAttributes
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetAttributes(TFieldAttributes value)
        {
            this.AttributesValue = value;
            // Changed(false) notifies the owning collection of this item's change.
            this.Changed(false);
            return;
        }

        /// <summary>
        ///   SetChildDefs
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetChildDefs(TFieldDefs value)
        {
            // Copies the contents of value into this definition's own ChildDefs, creating it first
            // if needed. The passed collection is not kept.
            ChildDefs.Assign(value);
            return;
        }

        /// <summary>
        ///   SetDataType
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetDataType(TFieldType value)
        {
            this.DataTypeValue = value;
            // A new data type resets Precision to 0 and Size to that type's entry in
            // FieldTypeCodes. Set DataType before Size and Precision, as Assign does.
            this.PrecisionValue = 0;
            this.SizeValue = Borland.Vcl.Units.Db.FieldTypeCodes[(int)value];
            this.Changed(false);
            return;
        }

        /// <summary>
        ///   SetPrecision
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetPrecision(int value)
        {
            this.PrecisionValue = value;
            this.Changed(false);
            return;
        }

        /// <summary>
        ///   SetRequired
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRequired(bool value)
        {
            // Required exists only as the faRequired bit. The change goes through the Attributes
            // setter, so Changed fires.
            if (value)
                this.Attributes = this.Attributes | TFieldAttributes.faRequired;
            else
                this.Attributes = this.Attributes & ~TFieldAttributes.faRequired;
            return;
        }

        /// <summary>
        ///   SetSize
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSize(int value)
        {
            TField.FieldClassType fieldClass;

            // With child definitions, Size is derived from their count and assignments are
            // ignored. The exception is ftArray, where Size is the element count CreateField uses.
            if (this.HasChildDefs() == false || this.DataType == TFieldType.ftArray)
            {
                this.SizeValue = value;
                this.Changed(false);
                // The size check runs after the value is stored and Changed has fired, and only
                // for a non-zero size with a known field class.
                fieldClass = this.FieldClass;
                if ((fieldClass != null) && (this.Size != 0))
                    fieldClass.CheckTypeSize(this.Size);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DefineProperties(TFiler Filer)
        {
            base.DefineProperties(Filer);
            // Only a reader is registered, so this property is read when present in a stream but
            // never written. Its value lands in Required.
            Filer.DefineProperty(Strings.ResourceStrings.ResolveString(18732), new TReaderProc(this.ReadRequired), null, false);
            return;
        }

        /// <summary>
        ///   Destroy
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            object childDefs;

            if (!Disposed_)
            {
                // Guarded by Disposed_, so a second call does nothing. The base class is disposed
                // before the child definitions are freed and the reference is cleared.
                base.Dispose();
                childDefs = this.ChildDefsStore;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref childDefs);
                this.ChildDefsStore = childDefs as TFieldDefs;
                Disposed_ = true;
            }
        }

        /// <summary>
        ///   AddChild
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFieldDef AddChild()
        {
            TFieldDef result;

            result = ChildDefs.AddFieldDef();

            return result;
        }

        /// <summary>
        ///   Assign
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Assign(MarshalByRefObject Source)
        {
            TFieldDef fieldDef;

            TFieldDef child;
            int index;
            if (Source is TFieldDef)
            {
                // BeginUpdate and EndUpdate are paired through finally, so the collection is
                // released even if copying throws. Without a collection both calls are skipped.
                if (Collection != null)
                    Collection.BeginUpdate();
                try
                {
                    fieldDef = Source as TFieldDef;
                    // Name is copied first, so a duplicate name raises before anything else
                    // changes. DataType must come before Size and Precision because SetDataType
                    // resets both.
                    Name = fieldDef.Name;
                    DataType = fieldDef.DataType;
                    // This reads the source's computed Size. A source with children and a stored
                    // size of 0 yields its child count.
                    Size = fieldDef.Size;
                    Precision = fieldDef.Precision;
                    Attributes = fieldDef.Attributes;
                    InternalCalcField = fieldDef.InternalCalcField;
                    // Existing children are dropped, then each source child is deep-copied through
                    // a recursive Assign.
                    if (this.HasChildDefs())
                        this.ChildDefs.Clear();
                    if (fieldDef.HasChildDefs())
                    {
                        for (index = 0; index < fieldDef.ChildDefs.Count; index++)
                        {
                            child = this.AddChild();
                            child.Assign(fieldDef.ChildDefs[index]);
                        }
                    }
                }
                finally
                {
                    if (Collection != null)
                        Collection.EndUpdate();
                }
            }
            else
                base.Assign(Source);

            return;
        }

        /// <summary>
        ///   CreateField
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TField CreateField(Component Owner, [DefaultParameterValue(null)]TObjectField ParentField, [In, DefaultParameterValue("")]string FieldName, [DefaultParameterValue(true)]bool CreateChildren)
        {
            TField result;

            int count;
            int index;

            // The parent field is built first because child fields are created with it as
            // ParentField. Children get no owner component.
            result = this.BuildField(Owner, ParentField, FieldName);
            if (CreateChildren && HasChildDefs())
            {
                // An array uses only ChildDefs[0] as the element template. It creates Size element
                // fields, or a single one when the dataset uses SparseArrays. With Size 3 that
                // gives indices 0, 1 and 2, each named by formatting the parent field name with
                // the index.
                if (this.DataType == TFieldType.ftArray)
                {
                    if ((Collection as TFieldDefs).DataSet.SparseArrays)
                        count = 1;
                    else
                        count = Size;
                    for (index = 0; index < count; index++)
                        this.ChildDefs[0].CreateField(null, result as TObjectField, Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(18752), new object[2] {result.FieldName, index}), true);
                }
                else
                {
                    // Any other type gets one field per child definition, each under its own name,
                    // and grandchildren are created recursively.
                    count = this.ChildDefs.Count;
                    for (index = 0; index < count; index++)
                        this.ChildDefs[index].CreateField(null, result as TObjectField, "", true);
                }
            }

            return result;
        }

        /// <summary>
        ///   HasChildDefs
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool HasChildDefs()
        {
            bool result;
            int flag;

            // Tests the stored collection directly so that checking never allocates ChildDefs.
            if ((this.ChildDefsStore != null) && (this.ChildDefsStore.Count > 0))
                flag = 1;
            else
                flag = 0;
            result = flag != 0;

            return result;
        }

        /// <summary>
        ///   FieldClass
        /// </summary>
        [BrowsableAttribute(false)]
        public TField.FieldClassType FieldClass
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TField.FieldClassType result;

                result = this.GetFieldClass();

                return result;
            }
        }

        /// <summary>
        ///   FieldNo
        /// </summary>
        [BrowsableAttribute(false)]
        public int FieldNo
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int result;

                // The value is computed on each read, so it follows Index while no positive number
                // is stored.
                result = this.ComputeFieldNo();

                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.FieldNoValue = value;
            }
        }

        /// <summary>
        ///   stored_FieldNo
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_FieldNo()
        {
            bool result;

            // FieldNo is never streamed.
            result = false;

            return result;
        }

        /// <summary>
        ///   InternalCalcField
        /// </summary>
        [BrowsableAttribute(false)]
        public bool InternalCalcField
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result;

                result = this.InternalCalcValue;

                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.InternalCalcValue = value;
            }
        }

        /// <summary>
        ///   ParentDef
        /// </summary>
        [BrowsableAttribute(false)]
        public TFieldDef ParentDef
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TFieldDef result;

                result = this.GetParentDef();

                return result;
            }
        }

        /// <summary>
        ///   Required
        /// </summary>
        [BrowsableAttribute(false)]
        public bool Required
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool result;

                result = this.IsRequired();

                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetRequired(value);
            }
        }

        /// <summary>
        ///   Attributes
        /// </summary>
        [DefaultValueAttribute((short)0)]
        [BrowsableAttribute(true)]
        public TFieldAttributes Attributes
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TFieldAttributes result;

                result = this.AttributesValue;

                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetAttributes(value);
            }
        }

        /// <summary>
        ///   ChildDefs
        /// </summary>
        [BrowsableAttribute(true)]
        public TFieldDefs ChildDefs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TFieldDefs result;

                result = this.EnsureChildDefs();

                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetChildDefs(value);
            }
        }

        /// <summary>
        ///   stored_ChildDefs
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_ChildDefs()
        {
            bool result;

            // ChildDefs is streamed only when it holds at least one definition.
            result = this.HasChildDefs();

            return result;
        }

        /// <summary>
        ///   DataType
        /// </summary>
        [DefaultValueAttribute((short)0)]
        [BrowsableAttribute(true)]
        public TFieldType DataType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TFieldType result;

                result = this.DataTypeValue;

                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetDataType(value);
            }
        }

        /// <summary>
        ///   Precision
        /// </summary>
        [BrowsableAttribute(true)]
        [DefaultValueAttribute(0)]
        public int Precision
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int result;

                result = this.PrecisionValue;

                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetPrecision(value);
            }
        }

        /// <summary>
        ///   Size
        /// </summary>
        [DefaultValueAttribute(0)]
        [BrowsableAttribute(true)]
        public int Size
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int result;

                result = this.ComputeSize();

                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetSize(value);
            }
        }

        /// <summary>
        ///   Create
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFieldDef(TCollection Collection)
            : base(Collection)
        {
            return;
        }

        /// <summary>
        /// Adds a field definition with its name, type, size, required flag and field number to
        /// Owner. The name is stored without the duplicate check of Name's setter, as the
        /// definitions are built from the data set's own metadata.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFieldDef(TFieldDefs Owner, [In] string Name, TFieldType DataType, int Size, bool Required, int FieldNo)
            : base(Owner)
        {
            DisplayNameValue = Name;
            DataTypeValue = DataType;
            SizeValue = Size;
            if (Required)
                AttributesValue |= TFieldAttributes.faRequired;
            FieldNoValue = FieldNo;
        }

        /// <summary>
        ///   Метакласс для TFieldDef
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class FieldDefFactory : TNamedItem.NamedItemFactory
        {
            /// <summary>
            ///   Экземпляр метакласса
            /// </summary>
            public static FieldDefFactory Instance162 = new FieldDefFactory();

            /// <summary>
            ///   Create
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FieldDefFactory()
            {
                FInstanceTypeHandle = typeof(TFieldDef).TypeHandle;
                // The parent metaclass is TNamedItem's, matching the class hierarchy.
                FClassParent = TNamedItem.NamedItemFactory.Instance161;
                return;
            }

            /// <summary>
            ///   Create
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateFieldDef(TFieldDefs Owner, [In]string Name, TFieldType DataType, int Size, bool Required, int FieldNo)
            {
                object result;

                result = new TFieldDef(Owner, Name, DataType, Size, Required, FieldNo);

                return result;
            }

            /// <summary>
            ///   Create
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(TCollection Collection)
            {
                object result;

                // This factory produces the items a TFieldDefs collection creates, and it uses the
                // plain collection constructor.
                result = new TFieldDef(Collection);

                return result;
            }
        }
    }
}
