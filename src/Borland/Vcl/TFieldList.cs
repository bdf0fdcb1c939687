namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [TUnitName("Borland.Vcl.Db")]
    public class TFieldList : TFlatList
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TField GetFieldAt(int index)
        {
            // The list is rebuilt lazily. The first indexed read after it is marked stale refills
            // it from the dataset's fields, so a stale list is never read.
            if (!this.Updated)
            {
                this.Update();
            }
            return (this.get_Objects(index) as TField);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void UpdateList()
        {
            AddFields(this, this.DataSet.fieldStore);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TField FieldByName([In] string Name)
        {
            // Differs from Find only in the flag passed to FindItem.
            return (TField) this.FindItem(Name, true);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TField Find([In] string Name)
        {
            return (TField) this.FindItem(Name, false);
        }

        [IndexerName("Fields"), Browsable(false)]
        public TField this[int Index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetFieldAt(Index);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TFieldList()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TFieldList(TDataSet ADataSet) : base(ADataSet)
        {
            Bootstrap.RuntimeInitializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddFields([In] TFieldList list, [In] TFields fields)
        {
            TField field;
            for (int i = 0; i < fields.FList.Count; i++)
            {
                field = fields[i];
                // Entries are keyed by FullName, and FieldByName and Find search on that key.
                list.AddObject(field.FullName, field);
                TFieldType dataType = field.DataType;
                // Types from ftADT up to but not including ftReference hold child fields. The
                // children are appended right after their parent, so nested fields are reachable
                // by name too.
                if ((dataType >= TFieldType.ftADT) && (dataType < TFieldType.ftReference))
                {
                    AddFields(list, (field as TObjectField).allFields);
                }
            }
        }

        [ComVisible(false), CLSCompliant(false)]
        public class FieldListFactory : TFlatList.FlatListFactory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FieldListFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TFieldList).TypeHandle;
                this.FClassParent = TFlatList.FlatListFactory.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static FieldListFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Instance164 is assigned before TFieldList's static constructor is forced to run.
                Instance164 = new TFieldList.FieldListFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TFieldList).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(TDataSet ADataSet)
            {
                return new TFieldList(ADataSet);
            }

            public static TFieldList.FieldListFactory Instance164;
        }
    }
}
