/*
 * Connects one dataset to a list of data links, keeping a cached copy of the dataset's state and
 * passing data events on to those links and to three single-handler events. A dataset is attached
 * through SetDataSet, which calls the dataset's AddDataSource or RemoveDataSource. Links join and
 * leave through AddDataLink and RemoveDataLink, and each change makes the dataset recompute its
 * buffer count. Events come in through NotifyDataEvent: deUpdateState leads to UpdateState and
 * SetState, while the other events go to the links and then to the handlers, and only while the
 * state is not dsInactive. The remaining members pass component, persistence and class-reference
 * behaviour on to helper classes, and the nested DataSourceClass creates instances from a class
 * reference.
 */
namespace Borland.Vcl
{
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design;
    using System.ComponentModel.Design.Serialization;
    using System.Data;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Declares TDataSource as a .NET Component that also carries the VCL component contracts
    /// IVclComponent and IPersistentComponent, which it implements by delegation further down.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.Db"), RootDesignerSerializer("", "", false)]
    public class TDataSource : Component, IDisposable, IVclComponent, IPersistentComponent
    {
        /// <summary>
        /// Backing field for DataSet. SetDataSet never writes it directly, so it holds whatever the
        /// dataset's AddDataSource and RemoveDataSource calls leave here.
        /// </summary>
        internal TDataSet LinkedDataSet;
        /// <summary>
        /// Links currently attached to this source. The constructor creates it as a non-owning
        /// TObjectList, so freeing the list does not free the links.
        /// </summary>
        internal TObjectList DataLinkList;
        internal bool isEnabled;
        internal bool autoEditEnabled;
        /// <summary>
        /// The last state pushed through SetState. It can differ from DataSet.State, for example
        /// when Enabled is false, and then it stays dsInactive.
        /// </summary>
        internal TDataSetState CurrentState;
        /// <summary>
        /// Each event below has exactly one handler slot. Adding replaces the slot and removing
        /// clears it, whatever delegate is passed.
        /// </summary>
        internal TNotifyEvent StateChangeHandler;
        internal TDataChangeEvent DataChangeHandler;
        internal TNotifyEvent UpdateDataHandler;
        protected internal bool Disposed_;

        /// <summary>
        /// Forces the Db unit's class constructor to run before any TDataSource is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDataSource()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
        }

        /// <summary>
        /// Registers a link. The link is listed and its AttachedSource set first, so the dataset's
        /// buffer recount and the link's UpdateFlags both run after it is fully attached. Adding
        /// the same link twice lists it twice, and NotifyLinks would then call it twice.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddDataLink(TDataLink Field)
        {
            this.DataLinkList.Add(Field);
            Field.AttachedSource = this;
            if (this.DataSet != null)
            {
                this.DataSet.UpdateBufferCount();
            }
            Field.UpdateFlags();
        }

        /// <summary>
        /// Entry point for data events. deUpdateState is handled even while inactive, because it is
        /// how this source leaves dsInactive. Any other event is dropped entirely while
        /// CurrentState is dsInactive, so neither the links nor the handlers hear about it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NotifyDataEvent(TDataEvent TDataEvent_0, object object_0)
        {
            if (TDataEvent_0 == TDataEvent.deUpdateState)
            {
                this.UpdateState();
            }
            else if (this.CurrentState != TDataSetState.dsInactive)
            {
                // Links are notified before the user handlers, so the handlers run after the links
                // have processed the event.
                this.NotifyAllLinks(TDataEvent_0, object_0);
                switch (TDataEvent_0)
                {
                    // A field change passes the changed TField in the Info object to OnDataChange.
                    // The cast assumes the sender supplied a TField or null.
                    case TDataEvent.deFieldChange:
                        if (this.DataChangeHandler != null)
                        {
                            this.DataChangeHandler(this, (TField)object_0);
                        }
                        break;

                    // Record-level and dataset-level changes call OnDataChange with a null field,
                    // which means the change is not tied to one field.
                    case TDataEvent.deRecordChange:
                    case TDataEvent.deDataSetChange:
                    case TDataEvent.deDataSetScroll:
                    case TDataEvent.deLayoutChange:
                        if (this.DataChangeHandler != null)
                        {
                            this.DataChangeHandler(this, null);
                        }
                        break;

                    // deUpdateRecord goes to OnUpdateData. Event kinds that are not listed here
                    // reach only the links.
                    case TDataEvent.deUpdateRecord:
                        if (this.UpdateDataHandler != null)
                        {
                            this.UpdateDataHandler(this);
                        }
                        break;
                }
            }
        }

        /// <summary>
        /// Sends the event in two passes: first to non-visual links, then to links whose
        /// VisualControl is true. Example: with the list [A visual, B plain, C plain], the order is
        /// C, B, then A.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NotifyAllLinks(TDataEvent aEvent, object Info)
        {
            this.NotifyLinks(aEvent, Info, false);
            this.NotifyLinks(aEvent, Info, true);
        }

        /// <summary>
        /// Delivers the event only to links whose VisualControl flag equals Control.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void NotifyLinks(TDataEvent aEvent, object Info, bool Control)
        {
            // The walk runs from the last index down to 0. A link that removes itself from
            // DataLinkList inside DataEvent therefore does not shift the indices still to be
            // visited.
            for (int Index = this.DataLinkList.Count - 1; Index >= 0; Index += -1)
            {
                var DataLink =  this.DataLinkList[Index] as TDataLink;
                if (Control == DataLink.VisualControl)
                {
                    DataLink.DataEvent(aEvent, Info);
                }
            }
        }

        /// <summary>
        /// Undoes AddDataLink in reverse order. AttachedSource is cleared and the link is removed
        /// before UpdateFlags and the dataset's buffer recount run, so both see the link already
        /// detached. Removing a link that is not listed still clears its AttachedSource.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveDataLink(TDataLink Field)
        {
            Field.AttachedSource = null;
            this.DataLinkList.Remove(Field);
            Field.UpdateFlags();
            if (this.DataSet != null)
            {
                this.DataSet.UpdateBufferCount();
            }
        }

        /// <summary>
        /// Links this source to a dataset. The request is rejected when IsLinkedTo finds that the
        /// dataset's chain of sources leads back here, because such a link would form a loop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetDataSet(TDataSet value)
        {
            if (this.IsLinkedTo(value))
            {
                // The message is loaded from DBConsts resources and reported through DatabaseError
                // with this source as the component.
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), global::Strings.ResourceStrings.ResolveString(20208)), this);
            }
            // The old dataset is detached before the new one is attached. Setting the same dataset
            // again therefore removes it and adds it back, and setting null only detaches.
            if (this.LinkedDataSet != null)
            {
                this.LinkedDataSet.RemoveDataSource(this);
            }
            if (value != null)
            {
                value.AddDataSource(this);
            }
        }

        /// <summary>
        /// Stores the flag and then recomputes the state right away. Disabling drops the state to
        /// dsInactive, and enabling picks up DataSet.State again.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetEnabled(bool value)
        {
            this.isEnabled = value;
            this.UpdateState();
        }

        /// <summary>
        /// Changes the cached state and announces the change. Nothing happens when the value is the
        /// same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetState(TDataSetState value)
        {
            if (this.CurrentState != value)
            {
                TDataSetState oldState = this.CurrentState;
                this.CurrentState = value;
                // Links always learn of the new state, even while the component is being
                // destroyed. After that, the user handlers run only if csDestroying is not set.
                this.NotifyAllLinks(TDataEvent.deUpdateState, null);
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
                {
                    if (this.StateChangeHandler != null)
                    {
                        this.StateChangeHandler(this);
                    }
                    // OnDataChange(null) fires only when leaving dsInactive, so handlers get one
                    // data refresh when data first becomes available. Example: dsInactive to
                    // dsBrowse fires OnStateChange and then OnDataChange, while dsBrowse to dsEdit
                    // fires only OnStateChange.
                    if (oldState == TDataSetState.dsInactive)
                    {
                        if (this.DataChangeHandler != null)
                        {
                            this.DataChangeHandler(this, null);
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Works out the state this source should report. Example: with Enabled false, or with no
        /// DataSet, the state is dsInactive even if the dataset is in dsBrowse.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateState()
        {
            if (this.Enabled && this.DataSet != null)
            {
                this.SetState(this.DataSet.State);
            }
            else
            {
                this.SetState(TDataSetState.dsInactive);
            }
        }

        /// <summary>
        /// Exposes the live link list itself, not a copy, so changes made through it bypass
        /// AddDataLink and RemoveDataLink.
        /// </summary>
        protected internal TObjectList DataLinks
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.DataLinkList;
            }
        }

        /// <summary>
        /// Runs TComponentHelper.Create first, so owner registration happens before the fields are
        /// set. It then sets Enabled and AutoEdit to true and makes sure the Db units are
        /// initialised.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDataSource(Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            this.DataLinkList = new TObjectList(false);
            this.isEnabled = true;
            this.autoEditEnabled = true;
            Borland.Vcl.Units.Db.InitializeUnits();
        }

        /// <summary>
        /// Tears down once. Disposed_ makes later calls do nothing, and it is set only after
        /// base.Dispose returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            object Temp1;
            if (!this.Disposed_)
            {
                // The state handler is cleared before the dataset is detached, so any state change
                // reached during teardown finds no OnStateChange handler to call.
                this.StateChangeHandler = null;
                this.SetDataSet(null);
                if (this.DataLinkList != null)
                {
                    // Links are removed from the end through RemoveDataLink, so each one has its
                    // AttachedSource cleared and its flags updated, not just dropped from the
                    // list.
                    while (this.DataLinkList.Count > 0)
                    {
                        this.RemoveDataLink((TDataLink) this.DataLinkList.Last());
                    }
                    // FreeAndNil needs a ref object, so the list goes through Temp1 and is then
                    // cast back. This leaves DataLinkList null after the free.
                    Temp1 = this.DataLinkList;
                    Borland.Vcl.Units.SysUtils.FreeAndNil(ref Temp1);
                    this.DataLinkList = Temp1 as TObjectList;
                }
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Puts the dataset into edit mode only when AutoEdit is on and the cached state is
        /// dsBrowse. In any other state, such as dsEdit, dsInsert or dsInactive, it does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Edit()
        {
            if (this.AutoEdit && (this.State == TDataSetState.dsBrowse))
            {
                this.DataSet.Edit();
            }
        }

        /// <summary>
        /// Reports whether following DataSet's chain of sources reaches this source. Example:
        /// DataSet D1 has source S2, S2.DataSet is D2, and D2's source is this source, so the
        /// result is true. A null DataSet gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLinkedTo(TDataSet DataSet)
        {
            TDataSource Temp1;
            while (DataSet != null)
            {
                // A nested dataset also counts as linked when the dataset owning its DataSetField
                // takes its data from this source.
                if ((DataSet.DataSetField != null) && object.Equals(DataSet.DataSetField.DataSet.GetDataSource(), this))
                {
                    return true;
                }
                // The walk stops with false at the first dataset that has no data source.
                Temp1 = DataSet.GetDataSource();
                if (Temp1 == null)
                {
                    break;
                }
                if (object.Equals(Temp1, this))
                {
                    return true;
                }
                DataSet = Temp1.DataSet;
            }
            return false;
        }

        /// <summary>
        /// Returns the cached state, not DataSet.State, so it reads dsInactive while disabled or
        /// unlinked.
        /// </summary>
        [Browsable(false)]
        public TDataSetState State
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.CurrentState;
            }
        }

        /// <summary>
        /// Only Edit reads this flag within this class. Setting it does not change the state.
        /// </summary>
        [Browsable(true), DefaultValue((short) -1)]
        public bool AutoEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.autoEditEnabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.autoEditEnabled = value;
            }
        }

        /// <summary>
        /// Writing the property goes through SetDataSet, which may reject a dataset that would form
        /// a loop.
        /// </summary>
        [Browsable(true)]
        public TDataSet DataSet
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.LinkedDataSet;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetDataSet(value);
            }
        }

        /// <summary>
        /// Writing the property recomputes State at once through SetEnabled.
        /// </summary>
        [Browsable(true), DefaultValue((short) -1)]
        public bool Enabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.isEnabled;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetEnabled(value);
            }
        }

        /// <summary>
        /// Raised by SetState after the links have been told of a state change. Adding stores the
        /// new handler in place of any earlier one.
        /// </summary>
        public event TNotifyEvent OnStateChange
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add
            {
                this.set_OnStateChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove
            {
                // Removing clears the slot even if the delegate passed is not the stored one.
                this.set_OnStateChange(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TNotifyEvent get_OnStateChange()
        {
            return this.StateChangeHandler;
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnStateChange(TNotifyEvent Value)
        {
            this.StateChangeHandler = Value;
        }

        /// <summary>
        /// Raised with a TField for field changes, or with null for record, dataset, scroll and
        /// layout changes and when the state leaves dsInactive.
        /// </summary>
        public event TDataChangeEvent OnDataChange
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add
            {
                this.set_OnDataChange(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove
            {
                this.set_OnDataChange(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TDataChangeEvent get_OnDataChange()
        {
            return this.DataChangeHandler;
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnDataChange(TDataChangeEvent Value)
        {
            this.DataChangeHandler = Value;
        }

        /// <summary>
        /// Raised for deUpdateRecord events, and only while the state is not dsInactive.
        /// </summary>
        public event TNotifyEvent OnUpdateData
        {
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            add
            {
                this.set_OnUpdateData(value);
            }
            [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
            remove
            {
                this.set_OnUpdateData(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public TNotifyEvent get_OnUpdateData()
        {
            return this.UpdateDataHandler;
        }

        [MethodImpl(MethodImplOptions.Synchronized | MethodImplOptions.NoInlining)]
        public void set_OnUpdateData(TNotifyEvent Value)
        {
            this.UpdateDataHandler = Value;
        }

        /// <summary>
        /// From here to SetComponentParent, each member hands its work to TComponentHelper, passing
        /// this instance or the given component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        /// <summary>
        /// get_Name and set_Name give accessor-style entry points to the name, and both go through
        /// the virtual GetName and SetName paths.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        public string get_Name()
        {
            return this.GetName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetName([In, TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// The explicit IVclComponent and IPersistentComponent implementations call the protected
        /// virtual methods. Subclass overrides therefore also take effect when the component is
        /// reached through those interfaces.
        /// </summary>
        void IVclComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void set_Name([In, TComponentName] string NewName)
        {
            this.SetName(NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Tag is stored by TComponentHelper, not in a field of this class.
        /// </summary>
        [Variant, Browsable(true)]
        public object Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: Variant]
            get
            {
                return this.GetTag();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: Variant]
            set
            {
                this.SetTag(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeName([In, TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void IPersistentComponent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        Component IVclComponent.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        Component IVclComponent.GetChildParent()
        {
            return this.GetChildParent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistentComponent.GetOwner()
        {
            return this.GetOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void IVclComponent.Loaded()
        {
            this.Loaded();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void IVclComponent.Notification(Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void IVclComponent.PaletteCreated()
        {
            this.PaletteCreated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void IVclComponent.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        /// <summary>
        /// SetChildren defaults to true, which passes the design flag on to child components.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetChildOrder(Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void IVclComponent.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void IVclComponent.Updating()
        {
            this.Updating();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void IVclComponent.Updated()
        {
            this.Updated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void IVclComponent.ValidateContainer(Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void IVclComponent.ValidateInsert(Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void IVclComponent.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        /// <summary>
        /// The public component operations below are simple pass-throughs to TComponentHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Component FindComponent([In] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FreeNotification(Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFreeNotification(Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertComponent(Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveComponent(Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetParentComponent(Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsImplementorOf([In, Borland.Delphi.IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReferenceInterface([In, Borland.Delphi.IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        /// <summary>
        /// Static helpers that act on any Component instance given to them, not on this one.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChangeComponentName(Component Instance, [In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        /// <summary>
        /// AssignTo, Assign and GetRootDesigner go through TPersistentHelper, and the object-level
        /// members below go through TObjectHelper.
        /// </summary>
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
        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Free releases the object through TObjectHelper, which is separate from calling Dispose
        /// directly.
        /// </summary>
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

        /// <summary>
        /// These static methods take a DataSourceClass class reference as Self, so they can answer
        /// class-level questions without needing an instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string ClassName(DataSourceClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool ClassNameIs(DataSourceClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(DataSourceClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static Type ClassInfo(DataSourceClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static bool InheritsFrom(DataSourceClass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static MemberInfo MethodAddress(DataSourceClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining), TMethod(4)]
        public static string MethodName(DataSourceClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// FieldAddress and Dispatch act on this instance through TObjectHelper.
        /// </summary>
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
        /// Class-reference type for TDataSource. It stores TDataSource's type handle so that code
        /// holding only the class reference can work with the type and create components.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class DataSourceClass : ComponentClassType
        {
            /// <summary>
            /// A shared instance built by the static constructor.
            /// </summary>
            public static DataSourceClass Prototype;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public DataSourceClass()
            {
                this.FInstanceTypeHandle = typeof(TDataSource).TypeHandle;
            }

            /// <summary>
            /// Creates Prototype before running TDataSource's class constructor, which in turn runs
            /// the Db unit's class constructor.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static DataSourceClass()
            {
                Prototype = new DataSourceClass();
                RuntimeHelpers.RunClassConstructor(typeof(TDataSource).TypeHandle);
            }

            /// <summary>
            /// Creates a new TDataSource owned by AOwner. The result is returned as object, so
            /// callers cast it to use it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateComponent(Component AOwner)
            {
                TDataSource instance = new TDataSource(AOwner);
                return instance;
            }

            /// <summary>
            /// Registry updates for the class go through TComponentHelper, with Register choosing
            /// between adding and removing the entry.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
