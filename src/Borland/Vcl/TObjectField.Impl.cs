/*
 * A field whose value is made of child fields. It keeps an owned collection, allFields, and a
 * view, activeFields, through which values, kinds, constraints and child order are accessed; the
 * constructor, SetDataSet and SetParentField all point the view at the full collection. The whole
 * value reads as a variant array with one element per child and is written back element by
 * element, and its string form joins the children's texts. Moving the field to a dataset or parent
 * attaches every child to the same dataset and turns on the dataset's ObjectView. The UnNamed flag
 * is streamed through DefineProperties, and the child collection is freed on Dispose.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;
using Borland.Vcl;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.Db")]
    public class TObjectField : TField
    {
        /// <summary>
        /// The view used for value access; it refers to the same collection as allFields once the
        /// constructor, SetDataSet or SetParentField has run.
        /// </summary>
        internal TFields activeFields = null;

        /// <summary>
        /// Owned child collection, created in the constructor with a null owner and freed in
        /// Dispose.
        /// </summary>
        internal TFields allFields = null;

        internal void AttachFieldsToDataSet()
        {
            // The collection and then every child get this field's dataset; when DataSet is null
            // they all receive null.
            allFields.FDataSet = DataSet;
            for (int I = 0, last = allFields.Count - 1; I <= last; I++)
            {
                allFields[I].DataSet = DataSet;
            }
            // ObjectView is only switched on here, never switched off.
            if ((DataSet != null) && (!DataSet.ObjectView))
            {
                DataSet.ObjectView = true;
            }
        }

        internal String objectTypeName;

        internal int fieldSlot = 0;

        internal bool isUnNamed = false;

        internal void ReadUnNamed(TReader Reader)
        {
            SetUnNamed(Reader.ReadBoolean());
        }

        internal void WriteUnNamed(TWriter Writer)
        {
            Writer.WriteBoolean(UnNamed);
        }

        protected internal override void DefineProperties(TFiler Filer)
        {
            // The filer is wrapped in a holder so StoreUnNamed can read its Ancestor through a
            // reference.
            App.FilerHolders.FilerHolder holder = default (App.FilerHolders.FilerHolder);
            holder.Filer = Filer;
            base.DefineProperties(holder.Filer);
            // The property name comes from a resource string; ReadUnNamed and WriteUnNamed move
            // the boolean, and StoreUnNamed decides whether it is written at all.
            holder.Filer.DefineProperty
            (
                Strings.ResourceStrings.ResolveString(18768),
                new TReaderProc(ReadUnNamed),
                new TWriterProc(WriteUnNamed),
                StoreUnNamed(this, ref holder)
            );
        }

        protected internal override void FreeBuffers()
        {
            // Each child releases its own buffers; the base FreeBuffers is not called.
            for (int I = 0, last = allFields.Count - 1; I <= last; I++)
            {
                allFields[I].FreeBuffers();
            }
        }

        protected internal override String GetAsString()
        {
            String Result;

            // The joined child text is used only when the view is the full collection and it has
            // at least one child; otherwise the base conversion applies.
            if ((object.Equals(activeFields, allFields)) && (activeFields.Count > 0))
            {
                Result = VariantToString(GetAsVariant());
            }
            else
            {
                Result = base.GetAsString();
            }
            return Result;
        }

        [return: Variant()]
        protected internal override Object GetAsVariant()
        {
            Object Result;
            // A null field yields Null rather than an empty array.
            if (IsNull)
            {
                Result = Borland.Vcl.Units.Variants.Null();
            }
            else
            {
                // Bounds run from 0 to FieldCount - 1, so three children give a three-element
                // array filled with indices 0, 1 and 2 from GetFieldValue.
                Result = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] {0, FieldCount - 1}, 12);
                for (int I = 0, last = FieldCount - 1; I <= last; I++)
                {
                    VariantHelper.set_Items(Result, new int[] {I}, GetFieldValue(I));
                }
            }
            return Result;
        }

        protected internal override int GetDefaultWidth()
        {
            int Result;

            // Starts at 10, adds each child's default width and halves the total with integer
            // division: children of widths 8 and 12 give (10+8+12)/2 = 15, one child of 5 gives
            // 15/2 = 7, and no children leave 10.
            Result = 10;
            if (allFields.Count > 0)
            {
                for (int I = 0, last = allFields.Count - 1; I <= last; I++)
                {
                    Result = Result + allFields[I].GetDefaultWidth();
                }
                Result = Result / 2;
            }
            return Result;
        }

        protected internal int GetFieldCount()
        {
            // Counts through the Fields property, which calls the virtual GetFields, so an
            // override of GetFields also changes FieldCount.
            return this.Fields.Count;
        }

        protected internal virtual TFields GetFields()
        {
            TFields Result;
            Result = activeFields;
            return Result;
        }

        [return: Variant()]
        protected internal virtual Object GetFieldValue(int Index)
        {
            // Index goes straight to the TFields indexer with no range check here.
            return activeFields[Index].Value;
        }

        protected internal override bool GetHasConstraints()
        {
            bool Result;
            // The field reports constraints if it has its own or if any active child does; the
            // loop stops at the first child that has them.
            Result = base.GetHasConstraints();
            if (!Result)
            {
                for (int I = 0, last = activeFields.Count - 1; I <= last; I++)
                {
                    Result = activeFields[I].HasConstraints;
                    if (Result)
                    {
                        break;
                    }
                }
            }
            return Result;
        }

        protected internal override void SetChildOrder(System.ComponentModel.Component Component, int Order)
        {
            // The explicit cast throws InvalidCastException for a component that is not a TField.
            TField AField = (TField)(Component);
            // Only children in the active view are reordered; any other component is ignored.
            if (activeFields.IndexOf(AField) >= 0)
            {
                AField.Index = Order;
            }
        }

        protected internal override void SetDataSet(TDataSet ADataSet)
        {
            // The view is reset to the full collection, the base class stores the dataset, and the
            // children are then attached to the resulting DataSet.
            activeFields = allFields;
            base.SetDataSet(ADataSet);
            AttachFieldsToDataSet();
        }

        protected internal override void SetFieldKind(TFieldKind Value)
        {
            if (FieldKindValue != Value)
            {
                // With a designer, BeginDesign closes an open dataset for the change and the
                // finally block reopens it even if the assignment throws; without one,
                // CheckInactive must pass before anything changes.
                if ((DataSet != null) && (DataSet.dataSetDesigner != null))
                {
                    TDataSetDesigner designer = DataSet.Designer;
                    designer.BeginDesign();
                    try
                    {
                        // The new kind is written to this field and straight into each active
                        // child's backing field, without calling the children's SetFieldKind.
                        FieldKindValue = Value;
                        for (int I = 0, last = activeFields.Count - 1; I <= last; I++)
                        {
                            activeFields[I].FieldKindValue = Value;
                        }
                    }
                    finally
                    {
                        designer.EndDesign();
                    }
                }
                else
                {
                    CheckInactive();
                    FieldKindValue = Value;
                    for (int I = 0, last = activeFields.Count - 1; I <= last; I++)
                    {
                        activeFields[I].FieldKindValue = Value;
                    }
                }
            }
        }

        protected internal virtual void SetFieldValue(int Index, [In()] [Variant()] Object Value)
        {
            activeFields[Index].Value = Value;
        }

        protected internal override void SetParentField(TObjectField AField)
        {
            // Same sequence as SetDataSet: reset the view, let the base store the parent, then
            // attach the children.
            activeFields = allFields;
            base.SetParentField(AField);
            AttachFieldsToDataSet();
        }

        protected internal void SetUnNamed(bool Value)
        {
            isUnNamed = Value;
        }

        protected internal override void SetVarValue([In()] [Variant()] Object Value)
        {
            int count;
            // The element count is the first dimension's high bound plus one, then capped at Size:
            // an array with high bound 4 holds five elements, and with Size 3 only elements 0 to 2
            // are written and the rest are ignored.
            count = Borland.Vcl.Units.Variants.VarArrayHighBound(Value, 1) + 1;
            if (count > Size)
            {
                count = Size;
            }
            for (int I = 0, last = count - 1; I <= last; I++)
            {
                SetFieldValue(I, VariantHelper.get_Items(Value, new int[] {I}));
            }
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class ObjectFieldMetaclass : TField.FieldClassType
        {
            public static TObjectField.ObjectFieldMetaclass Instance;

            static ObjectFieldMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                Instance = new TObjectField.ObjectFieldMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(TObjectField)).TypeHandle);
            }

            public ObjectFieldMetaclass()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = (typeof(TObjectField)).TypeHandle;
                // Class-parent queries report the shared TField metaclass.
                FClassParent = TField.FieldClassType.SharedInstance;
            }

            /// <summary>
            /// Overridden to do nothing, so any size value is accepted for this field class.
            /// </summary>
            protected internal override void CheckTypeSize(int Value)
            {
            }

            public override Object CreateInstance(System.ComponentModel.Component AOwner)
            {
                Object Result = new TObjectField(AOwner);
                return Result;
            }
        }

        public TObjectField(System.ComponentModel.Component AOwner) :
            base(AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            // Every new field starts with an empty owned collection, and the view refers to it.
            allFields = new TFields(null);
            activeFields = allFields;
        }

        public override void Dispose()
        {
            if (!Disposed_)
            {
                // The base class is disposed first. FreeAndNil takes its argument by ref as
                // object, so the collection goes through an object variable and the result is cast
                // back, leaving allFields null.
                base.Dispose();
                System.Object fieldsRef = allFields;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref fieldsRef);
                allFields = fieldsRef as TFields;
                Disposed_ = true;
            }
        }

        protected internal override void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            TField Field;
            // Only children whose Owner is Root are reported, so children owned by another
            // component are not listed as Root's children.
            for (int I = 0, last = allFields.Count - 1; I <= last; I++)
            {
                Field = allFields[I];
                if (object.Equals(TComponentHelper.get_Owner(Field), Root))
                {
                    Proc.Invoke(Field);
                }
            }
        }

        [System.ComponentModel.Browsable(false)]
        public int FieldCount
        {
            get
            {
                return GetFieldCount();
            }
        }

        [System.ComponentModel.Browsable(false)]
        public TFields Fields
        {
            get
            {
                return GetFields();
            }
        }

        [System.Runtime.CompilerServices.IndexerName("FieldValues")]
        [System.ComponentModel.Browsable(false)]
        public Object this[int Index]
        {
            [return: Variant()]
            get
            {
                return GetFieldValue(Index);
            }

            [param: Variant()] [param: In()]
            set
            {
                SetFieldValue(Index, value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        public bool UnNamed
        {
            get
            {
                return isUnNamed;
            }
        }

        [System.ComponentModel.Browsable(true)]
        public String ObjectType
        {
            get
            {
                return objectTypeName;
            }
            set
            {
                objectTypeName = value;
            }
        }

        static TObjectField()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor((typeof(Borland.Vcl.Units.Db)).TypeHandle);
        }

        private static bool StoreUnNamed([In()] TObjectField Field, [In()] ref App.FilerHolders.FilerHolder Holder)
        {
            bool Result;
            // With an ancestor the flag is written only when it differs from the ancestor's;
            // without one it is written only when true.
            if (Holder.Filer.Ancestor != null)
            {
                Result = Field.UnNamed != (Holder.Filer.Ancestor as TObjectField).UnNamed;
            }
            else
            {
                Result = Field.UnNamed;
            }
            return Result;
        }

        /// <summary>
        /// Arrays are joined element by element and nested arrays are converted recursively; any
        /// non-empty result, including each nested one, is wrapped in a prefix and suffix.
        /// </summary>
        private static String VariantToString([In()] [Variant()] Object V)
        {
            int I;
            Object X;
            int highBound;
            String Result;

            Result = "";
            if (Borland.Vcl.Units.Variants.VarIsArray(V))
            {
                highBound = Borland.Vcl.Units.Variants.VarArrayHighBound(V, 1);
                String S, ss = "";
                for (I = 0; I <= highBound; I++)
                {
                    X = VariantHelper.get_Items(V, new int[]{I});
                    if (Borland.Vcl.Units.Variants.VarIsArray(X))
                    {
                        S = VariantToString(X);
                    }
                    else
                    {
                        S = Borland.Vcl.Units.Variants.VarToStr(X);
                    }
                    Result = Result + ss + S;
                    // The separator is set after the first element, so it appears only between
                    // items; it is the list separator followed by a resource string.
                    if (I == 0)
                    {
                        ss = Borland.Vcl.Units.SysUtils.ListSeparator + Strings.ResourceStrings.ResolveString(18786);
                    }
                }
            }
            else
            {
                Result = Borland.Vcl.Units.Variants.VarToStr(V);
            }
            // An empty result is returned unwrapped. For the array [1, 2], the result is prefix +
            // "1" + separator + "2" + suffix.
            if (Borland.Delphi.Units.System.CompareStrings(Result, "") != 0)
            {
                Result = Strings.ResourceStrings.ResolveString(18792) + Result + Strings.ResourceStrings.ResolveString(18798);
            }
            return Result;
        }
    }
}
