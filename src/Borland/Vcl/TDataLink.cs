namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security;

    [TUnitName("Borland.Vcl.Db")]
    public class TDataLink : MarshalByRefObject, IDisposable, IPersistentComponent
    {
        internal TDataSource AttachedSource;
        internal TDataLink ParentLink;
        /// <summary>
        /// BufferSlots is the number of records in the window. RecordOffset is the dataset buffer
        /// index shown in slot 0, and it is kept at 0 while inactive.
        /// </summary>
        internal int BufferSlots;
        internal int RecordOffset;
        internal bool ReadOnlyState;
        internal bool ActiveFlag;
        internal bool VisualState;
        internal bool EditingFlag;
        internal bool UpdatingRecord;
        internal bool SourceFixedFlag;
        protected internal bool Disposed_;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDataSet GetDataSet()
        {
            // Yields null when no source is attached. DataSet users such as GetBOF, GetEOF and
            // MoveBy need a source with a dataset.
            if (this.DataSource != null)
            {
                return this.DataSource.DataSet;
            }
            return null;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetActive(bool value)
        {
            if (this.ActiveFlag != value)
            {
                // Only a real change is acted on. Activating clamps the offset to the dataset's
                // buffers, and deactivating resets it to 0. ActiveChanged runs after both updates.
                this.ActiveFlag = value;
                if (value)
                {
                    this.ClampRecordOffset();
                }
                else
                {
                    this.RecordOffset = 0;
                }
                this.ActiveChanged();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetDataSource(TDataSource value)
        {
            // Setting the same source again is a no-op.
            if (!object.Equals(this.AttachedSource, value))
            {
                // A fixed source raises DatabaseError before anything is detached, so the link
                // stays attached to its current source.
                if (this.SourceFixedFlag)
                {
                    Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(20128)), this.AttachedSource);
                }
                if (this.AttachedSource != null)
                {
                    // The old source is detached before the new one attaches. AttachedSource is
                    // not assigned in this method.
                    this.AttachedSource.RemoveDataLink(this);
                }
                if (value != null)
                {
                    value.AddDataLink(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetEditing(bool value)
        {
            if (this.EditingFlag != value)
            {
                this.EditingFlag = value;
                this.EditingChanged();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetReadOnly(bool value)
        {
            // Read-only only changes Editing, so the flags are recomputed from the source state.
            if (this.ReadOnlyState != value)
            {
                this.ReadOnlyState = value;
                this.UpdateFlags();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ClampRecordOffset()
        {
            // Window rule: with c = currentBufferIndex and b = BufferSlots, RecordOffset must be
            // at least c - b + 1, so the current record fits in the last slot. It must be at most
            // min(bufferedRecordCount - b, c), so the current record is not before the window. Example: c=5,
            // b=3, bufferedRecordCount=10 gives a range of 3..5.
            int minOffset = (this.DataSet.currentBufferIndex - this.BufferSlots) + 1;
            if (minOffset < 0)
            {
                minOffset = 0;
            }
            int maxOffset = this.DataSet.bufferedRecordCount - this.BufferSlots;
            if (maxOffset < 0)
            {
                maxOffset = 0;
            }
            if (maxOffset > this.DataSet.currentBufferIndex)
            {
                maxOffset = this.DataSet.currentBufferIndex;
            }
            if (this.RecordOffset < minOffset)
            {
                this.RecordOffset = minOffset;
            }
            if (this.RecordOffset > maxOffset)
            {
                this.RecordOffset = maxOffset;
            }
            // Final one-step pull back. Example, same numbers: an offset of 5 leaves the current
            // record in slot 0, which is below b-1=2, so the offset becomes 4. An offset of 3 puts
            // it in slot 2 and stays.
            if ((this.RecordOffset != 0) && ((this.DataSet.currentBufferIndex - this.RecordOffset) < (this.BufferSlots - 1)))
            {
                this.RecordOffset--;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateFlags()
        {
            bool isActive;
            // Active means a source is attached and its state is not dsInactive.
            if ((this.DataSource == null) || (this.DataSource.State == TDataSetState.dsInactive))
            {
                isActive = false;
            }
            else
            {
                isActive = true;
            }
            // SetActive runs before SetEditing, so ActiveChanged fires before EditingChanged.
            this.SetActive(isActive);
            bool isEditing = false;
            if (this.DataSource != null)
            {
                TDataSetState state = this.DataSource.State;
                // Relies on the enum order: every state from dsEdit through dsSetKey counts as
                // editing unless the link is read-only.
                if ((state >= TDataSetState.dsEdit) && (state <= TDataSetState.dsSetKey) && !this.ReadOnlyState)
                {
                    isEditing = true;
                }
            }
            this.SetEditing(isEditing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ActiveChanged()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CheckBrowseMode()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DataEvent(TDataEvent Event, object Info)
        {
            // State updates are handled even while inactive, because this is how the link becomes
            // active. Every other event is ignored until ActiveFlag is set.
            if (Event == TDataEvent.deUpdateState)
            {
                this.UpdateFlags();
            }
            else if (this.ActiveFlag)
            {
                switch (Event)
                {
                    case TDataEvent.deFieldChange:
                    case TDataEvent.deRecordChange:
                        // Suppressed while UpdateRecord runs, so that UpdateData writing into the
                        // fields does not echo back as RecordChanged.
                        if (!this.UpdatingRecord)
                        {
                            this.RecordChanged((TField) Info);
                        }
                        return;

                    case TDataEvent.deDataSetChange:
                    case TDataEvent.deDataSetScroll:
                    case TDataEvent.deLayoutChange:
                    {
                        int distance = 0;
                        // In dsSetKey the offset is left alone and distance stays 0, so
                        // DataSetScrolled receives 0.
                        if (this.DataSource.State != TDataSetState.dsSetKey)
                        {
                            int currentIndex = this.DataSource.DataSet.currentBufferIndex;
                            // For scroll, change and layout events, Info is an integer shift added
                            // to the offset. The window then moves by the smallest distance that
                            // brings the current buffer back into view. Example: RecordOffset 2,
                            // Info -1, BufferSlots 4 gives slots 1..4. Current 6 gives distance 2
                            // and offset 3.
                            int firstVisible = this.RecordOffset + ((int) Info);
                            int lastVisible = (firstVisible + this.BufferSlots) - 1;
                            if (currentIndex > lastVisible)
                            {
                                distance = currentIndex - lastVisible;
                            }
                            else if (currentIndex < firstVisible)
                            {
                                distance = currentIndex - firstVisible;
                            }
                            this.RecordOffset = firstVisible + distance;
                        }
                        switch (Event)
                        {
                            case TDataEvent.deDataSetChange:
                                this.DataSetChanged();
                                break;

                            case TDataEvent.deDataSetScroll:
                                this.DataSetScrolled(distance);
                                break;

                            case TDataEvent.deLayoutChange:
                                this.LayoutChanged();
                                break;
                        }
                        return;
                    }
                    case TDataEvent.deUpdateRecord:
                        this.UpdateRecord();
                        return;

                    case TDataEvent.deCheckBrowseMode:
                        this.CheckBrowseMode();
                        return;

                    // Breaks out of the switch, unlike the other cases which return, so that only
                    // this event reaches FocusControl.
                    case TDataEvent.deFocusControl:
                        break;

                    default:
                        return;
                }
                this.FocusControl((TField) Info);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DataSetChanged()
        {
            this.RecordChanged(null);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DataSetScrolled(int Distance)
        {
            this.DataSetChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void EditingChanged()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void FocusControl([In] TField Field)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetActiveRecord()
        {
            // Slot of the current record within the window. In dsSetKey it is always 0. An
            // attached source is required.
            if (this.DataSource.State == TDataSetState.dsSetKey)
            {
                return 0;
            }
            return (this.DataSource.DataSet.currentBufferIndex - this.RecordOffset);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool GetBOF()
        {
            return this.DataSet.Bof;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetBufferCount()
        {
            return this.BufferSlots;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool GetEOF()
        {
            return this.DataSet.Eof;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int GetRecordCount()
        {
            // In dsSetKey it is always 1. Otherwise bufferedRecordCount is capped at BufferSlots. Example:
            // 10 with 3 slots gives 3.
            if (this.DataSource.State == TDataSetState.dsSetKey)
            {
                return 1;
            }
            int num = this.DataSource.DataSet.bufferedRecordCount;
            if (num > this.BufferSlots)
            {
                num = this.BufferSlots;
            }
            return num;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void LayoutChanged()
        {
            this.DataSetChanged();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual int MoveBy(int Distance)
        {
            return this.DataSet.MoveBy(Distance);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void RecordChanged(TField Field)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetActiveRecord(int Value)
        {
            // Maps a window slot back to a dataset buffer index, the inverse of GetActiveRecord.
            // Ignored in dsSetKey.
            if (this.DataSource.State != TDataSetState.dsSetKey)
            {
                this.DataSource.DataSet.currentBufferIndex = Value + this.RecordOffset;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetBufferCount(int Value)
        {
            if (this.BufferSlots != Value)
            {
                this.BufferSlots = Value;
                if (this.Active)
                {
                    // Clamped before UpdateBufferCount so the dataset sees an offset valid for the
                    // new size. Clamped again afterwards against the buffer state that call
                    // leaves.
                    this.ClampRecordOffset();
                    this.DataSet.UpdateBufferCount();
                    this.ClampRecordOffset();
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void UpdateData()
        {
        }

        protected internal bool VisualControl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.VisualState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.VisualState = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDataLink()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            TPersistentHelper.Create(this);
            // The window starts at one record.
            this.BufferSlots = 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                // The flags are cleared directly, so ActiveChanged and EditingChanged are not
                // raised during disposal.
                this.ActiveFlag = false;
                this.EditingFlag = false;
                // Cleared before detaching so that SetDataSource(null) does not raise the
                // fixed-source error.
                this.SourceFixedFlag = false;
                this.SetDataSource(null);
                // Set last. Repeat calls then skip the whole body.
                this.Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Edit()
        {
            // Nothing is requested when the link is read-only or has no source. The result is
            // EditingFlag as it stands after the request.
            if (!this.ReadOnlyState && (this.DataSource != null))
            {
                this.DataSource.Edit();
            }
            return this.EditingFlag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ExecuteAction(TBasicAction Action)
        {
            if (Action.HandlesTarget(this.DataSource))
            {
                Action.ExecuteTarget(this.DataSource);
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool UpdateAction(TBasicAction Action)
        {
            if (Action.HandlesTarget(this.DataSource))
            {
                Action.UpdateTarget(this.DataSource);
                return true;
            }
            return false;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UpdateRecord()
        {
            this.UpdatingRecord = true;
            // The finally block clears UpdatingRecord even if UpdateData throws, so record-change
            // events are not left blocked.
            try
            {
                this.UpdateData();
            }
            finally
            {
                this.UpdatingRecord = false;
            }
        }

        [Browsable(false)]
        public bool Active
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ActiveFlag;
            }
        }

        [Browsable(false)]
        public int ActiveRecord
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetActiveRecord();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetActiveRecord(value);
            }
        }

        [Browsable(false)]
        public bool BOF
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetBOF();
            }
        }

        [Browsable(false)]
        public int BufferCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.BufferSlots;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetBufferCount(value);
            }
        }

        [Browsable(false)]
        public TDataSet DataSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetDataSet();
            }
        }

        [Browsable(false)]
        public TDataSource DataSource
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.AttachedSource;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetDataSource(value);
            }
        }

        [Browsable(false)]
        public bool DataSourceFixed
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.SourceFixedFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Only stores the flag. While it is set, SetDataSource refuses any different
                // source.
                this.SourceFixedFlag = value;
            }
        }

        [Browsable(false)]
        public bool Editing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.EditingFlag;
            }
        }

        [Browsable(false)]
        public bool Eof
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetEOF();
            }
        }

        [Browsable(false)]
        public bool ReadOnly
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.ReadOnlyState;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetReadOnly(value);
            }
        }

        [Browsable(false)]
        public int RecordCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetRecordCount();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TPersistentHelper.DefineProperties(this, Filer);
        }

        void IPersistentComponent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TPersistentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistentComponent.GetOwner()
        {
            return this.GetOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetNamePath()
        {
            return TPersistentHelper.GetNamePath(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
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

        [TMethod(Borland.Delphi.TMethodKind.ClassMethod), MethodImpl(MethodImplOptions.NoInlining)]
        public static string ClassName(DataLinkFactory Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(Borland.Delphi.TMethodKind.ClassMethod), MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(DataLinkFactory Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(DataLinkFactory Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(Borland.Delphi.TMethodKind.ClassMethod), MethodImpl(MethodImplOptions.NoInlining)]
        public static Type ClassInfo(DataLinkFactory Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static bool InheritsFrom(DataLinkFactory Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static MemberInfo MethodAddress(DataLinkFactory Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(Borland.Delphi.TMethodKind.ClassMethod)]
        public static string MethodName(DataLinkFactory Self, MemberInfo ACode)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDataLink()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class DataLinkFactory : ComponentClassType
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DataLinkFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TDataLink).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DataLinkFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                // Instance is assigned before TDataLink's static constructor is forced to run.
                Instance = new TDataLink.DataLinkFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDataLink).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create()
            {
                return new TDataLink();
            }

            public static TDataLink.DataLinkFactory Instance;
        }
    }
}
