/*
 * Implements the basic action component: it stores single OnExecute, OnUpdate and OnChange
 * handlers and keeps a list of TBasicActionLink clients that point back to it while registered.
 * Setting OnExecute first pushes the new handler to every registered link and then fires OnChange.
 * An optional ActionComponent is watched through free notification, and Notification clears the
 * reference when that component is removed. Dispose unregisters every link before freeing the
 * client list. Apart from the static constructor, members from GetName onward forward, directly or
 * through a sibling method, to TComponentHelper, TPersistentHelper or TObjectHelper.
 */
namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using _di_IInterface = Borland.Delphi.IInterface;
    using Classes = Borland.Vcl.Units.Classes;

    [TUnitName(@"Borland.Vcl.Classes")]
    [RootDesignerSerializer(@"", @"", false)]
    [ToolboxItem(false)]
    public partial class TBasicAction : Component, System.IDisposable, IVclComponent, IPersistentComponent
    {
        /// <summary>
        /// Component recorded as having invoked the action; changed only through SetActionComponent
        /// so free-notification registration follows the current value.
        /// </summary>
        internal Component ActionComp;
        /// <summary>
        /// Holds at most one delegate: the OnChange add accessor replaces it rather than combining
        /// handlers.
        /// </summary>
        internal TNotifyEvent ChangeHandler;
        internal TNotifyEvent ExecuteHandler;
        internal TNotifyEvent UpdateHandler;
        /// <summary>
        /// Registered TBasicActionLink objects, each with its FAction pointing back here. Created
        /// in the constructor; freed and set to null in Dispose.
        /// </summary>
        protected internal TList FClients;
        /// <summary>
        /// Set at the end of Dispose so a second Dispose call does nothing.
        /// </summary>
        protected internal bool Disposed_;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetActionComponent([In] Component a)
        {
            // Skipping an unchanged value avoids removing and re-adding the same free-notification
            // registration.
            if (!object.Equals(ActionComp, a))
            {
                if (ActionComp != null)
                {
                    // Unhooks the old component so its later removal no longer calls this action's
                    // Notification.
                    TComponentHelper.RemoveFreeNotification(ActionComp, this);
                }

                ActionComp = a;
                if (ActionComp != null)
                {
                    // Registers for notification so Notification can clear ActionComp when this
                    // component is removed.
                    TComponentHelper.FreeNotification(ActionComp, this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Change()
        {
            // A no-op when no OnChange handler is assigned.
            if (ChangeHandler != null)
            {
                ChangeHandler(this);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetOnExecute(TNotifyEvent Value)
        {
            int i;
            int stop;

            {
                // Pascal-style for loop: stop starts at Count-1, is bumped to Count, and the body
                // runs for i = 0 .. Count-1. With 3 clients, stop becomes 3 and i takes 0, 1, 2;
                // with an empty list the body is skipped.
                stop = FClients.Count - 1;
                i = 0;
                if (stop >= i)
                {
                    stop = stop + 1;
                    do
                    {
                        (FClients[i] as TBasicActionLink).SetOnExecute(Value);
                        i = i + 1;
                    }
                    while (!(i == stop));
                }
            }

            // The links are updated before the handler is stored and Change fires, so OnChange
            // listeners see the links already carrying the new handler.
            ExecuteHandler = Value;
            Change();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TNotifyEvent get_OnChange()
        {
            TNotifyEvent result;
            // The Synchronized attribute already locks this instance; the inner lock re-enters the
            // same monitor.
            lock (this)
            {
                result = ChangeHandler;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnChange(TNotifyEvent Value)
        {
            lock (this)
            {
                ChangeHandler = Value;
            }
        }

        [Browsable(false)]
        protected internal event TNotifyEvent OnChange
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                // Replaces the stored handler rather than combining: adding A then B leaves only
                // B, and removing A afterwards leaves B in place because the remove accessor
                // clears only on an exact match.
                set_OnChange(value);
            }
            remove
            {
                if (get_OnChange() == value)
                {
                    set_OnChange(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            // Base component handling runs first; the action then drops its own reference if the
            // removed component is its ActionComponent.
            TComponentHelper.Notification(this, AComponent, Operation);
            if ((Operation == TOperation.opRemove) && object.Equals(AComponent, this.ActionComponent))
            {
                // Cleared directly rather than through SetActionComponent, so no
                // RemoveFreeNotification call is made on the component being removed.
                ActionComp = null;
            }
        }

        /// <summary>Implements IVclComponent.Notification</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.Notification(Component AComponent, TOperation Operation)
        {
            // Like the other explicit interface members here, this routes through the virtual
            // method so a descendant's override is the one called.
            this.Notification(AComponent, Operation);
        }

        protected internal TList Clients
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TList result;
                result = FClients;
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                FClients = value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TBasicAction([In] Component AOwner)
        {
            // Owner wiring is done by the helper before the client list exists; the list must be
            // created here so RegisterChanges works right after construction.
            TComponentHelper.Create(this, AOwner);
            FClients = new TList();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // Guard makes repeated Dispose calls harmless once Disposed_ is set.
            if (!Disposed_)
            {
                base.Dispose();
                if (this.ActionComponent != null)
                {
                    // Stops notifications from the action component now that this action is being
                    // torn down.
                    TComponentHelper.RemoveFreeNotification(this.ActionComponent, this);
                }

                if (FClients != null)
                {
                    // Each pass unregisters the last link; UnRegisterChanges nulls that link's
                    // FAction and deletes it, so Count drops by one per pass. Two links take two
                    // passes, and a null list skips the loop.
                    while (FClients.Count > 0)
                    {
                        UnRegisterChanges(FClients.Last() as TBasicActionLink);
                    }
                }

                // FreeAndNil takes an object by ref, so the list goes through a local object
                // variable and the result, null after freeing, is cast back into FClients.
                object vda = FClients;
                SysUtils.FreeAndNil(ref vda);
                FClients = vda as TList;
                Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool HandlesTarget(object Target)
        {
            bool result;

            // The base action handles no target; callers get false here.
            result = false;
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void UpdateTarget(object Target)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void ExecuteTarget(object Target)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Execute()
        {
            bool result;
            // The result reports whether a handler was run: true only when OnExecute is assigned,
            // false otherwise with no other action taken.
            if (ExecuteHandler != null)
            {
                ExecuteHandler(this);
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RegisterChanges(TBasicActionLink Value)
        {
            // The back-reference is set before adding, and there is no duplicate check: a link
            // registered twice appears twice and needs two UnRegisterChanges calls.
            Value.FAction = this;
            FClients.Add(Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void UnRegisterChanges(TBasicActionLink Value)
        {
            int i;
            int stop;

            // Same for-loop shape as SetOnExecute. Only the first matching entry is removed; with
            // clients [A, B, C] and Value B, the match at i = 1 nulls B's FAction and the list
            // becomes [A, C].
            i = 0;
            {
                stop = FClients.Count - 1;
                if (stop >= i)
                {
                    stop = stop + 1;
                    do
                    {
                        // If Value is not in the list, nothing changes and its FAction is left as
                        // it was.
                        if (object.Equals(FClients[i], Value))
                        {
                            Value.FAction = null;
                            FClients.Delete(i);
                            // Leaves the loop at once, since deleting shifts later entries down
                            // and stop is no longer valid.
                            break;
                        }

                        i = i + 1;
                    }
                    while (!(i == stop));
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool Update()
        {
            bool result;
            // Same pattern as Execute: returns true only when an OnUpdate handler exists to run.
            if (UpdateHandler != null)
            {
                UpdateHandler(this);
                result = true;
            }
            else
            {
                result = false;
            }

            return result;
        }

        [Browsable(false)]
        public Component ActionComponent
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Component result;
                result = ActionComp;
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                // Goes through SetActionComponent so free-notification registration moves with the
                // value.
                SetActionComponent(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnExecute()
        {
            TNotifyEvent result;
            lock (this)
            {
                result = ExecuteHandler;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnExecute(TNotifyEvent Value)
        {
            // Unlike the OnChange and OnUpdate setters, this path also updates every registered
            // link and fires Change.
            SetOnExecute(Value);
        }

        [Browsable(false)]
        public event TNotifyEvent OnExecute
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                // Replaces the single handler; the link propagation and Change notification in
                // SetOnExecute run on every add.
                set_OnExecute(value);
            }
            remove
            {
                if (get_OnExecute() == value)
                {
                    // Clearing also goes through SetOnExecute, so links receive null and Change
                    // fires.
                    set_OnExecute(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnUpdate()
        {
            TNotifyEvent result;
            lock (this)
            {
                result = UpdateHandler;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnUpdate(TNotifyEvent Value)
        {
            // Stores the handler only; registered links are not told and Change is not fired.
            lock (this)
            {
                UpdateHandler = Value;
            }
        }

        [Browsable(false)]
        public event TNotifyEvent OnUpdate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                // Replaces any handler already stored, as the other event add accessors here do.
                set_OnUpdate(value);
            }
            remove
            {
                if (get_OnUpdate() == value)
                {
                    set_OnUpdate(null);
                }
            }
        }

        /// <summary>
        /// Name and the members after it keep their state in TComponentHelper, passing this as the
        /// instance they act on.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        public string get_Name()
        {
            string result;
            // Routes through GetName, so reads and writes of Name both go through the helper.
            result = this.GetName();
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetName(
            [In][TComponentName] string NewName
        )
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>Implements IVclComponent.SetName</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void set_Name([In][TComponentName] string NewName)
        {
            // Goes through the virtual SetName, so an override also applies to property writes.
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

        [Variant]
        [Browsable(true)]
        public object Tag
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: Variant]
            get
            {
                object result;
                result = this.GetTag();
                return result;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: Variant]
            set
            {
                // Value is stored by TComponentHelper, not in a field of this class.
                this.SetTag(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeName([In][TComponentName] string NewName)
        {
            // Forwards to the helper's ChangeName, which is separate from SetName.
            TComponentHelper.ChangeName(this, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        /// <summary>Implements IPersistentComponent.DefineProperties</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IPersistentComponent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        /// <summary>Implements IVclComponent.GetChildren</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        /// <summary>Implements IVclComponent.GetChildOwner</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Component IVclComponent.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        /// <summary>Implements IVclComponent.GetChildParent</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        Component IVclComponent.GetChildParent()
        {
            return this.GetChildParent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual MarshalByRefObject GetOwner()
        {
            // Forwards to TComponentHelper and returns its result unchanged.
            return TComponentHelper.GetOwner(this);
        }

        /// <summary>Implements IPersistentComponent.GetOwner</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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
        protected internal void HandleDisposed([In] object Sender, [In] EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Loaded()
        {
            // Called after the component is read from a stream; the base behaviour is the
            // helper's.
            TComponentHelper.Loaded(this);
        }

        /// <summary>Implements IVclComponent.Loaded</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.Loaded()
        {
            this.Loaded();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        /// <summary>Implements IVclComponent.PaletteCreated</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.PaletteCreated()
        {
            this.PaletteCreated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        /// <summary>Implements IVclComponent.ReadState</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren)
        {
            // SetChildren defaults to true when the caller omits it.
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

        /// <summary>Implements IVclComponent.SetChildOrder</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        /// <summary>Implements IVclComponent.Updating</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.Updating()
        {
            this.Updating();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        /// <summary>Implements IVclComponent.Updated</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.Updated()
        {
            this.Updated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateRename(
            Component AComponent,
            [In] string CurName,
            [In] string NewName
        )
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        /// <summary>Implements IVclComponent.ValidateRename</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        /// <summary>Implements IVclComponent.ValidateContainer</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.ValidateContainer(Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        /// <summary>Implements IVclComponent.ValidateInsert</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.ValidateInsert(Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        /// <summary>Implements IVclComponent.WriteState</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        void IVclComponent.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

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
            // Forwards to TComponentHelper; the component-level ExecuteAction is separate from
            // this action's Execute.
            return TComponentHelper.ExecuteAction(this, Action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Component FindComponent(
            [In] string AName
        )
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
            // Likewise forwards; separate from this action's own Update method.
            return TComponentHelper.UpdateAction(this, Action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsImplementorOf(
            [In][_di_IInterface] object I
        )
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReferenceInterface(
            [In][_di_IInterface] object I,
            TOperation Operation
        )
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChangeComponentName(Component Instance, [In] string NewName)
        {
            // Static form acting on any component passed in, not on this action.
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            // The persistence members use TPersistentHelper rather than TComponentHelper.
            TPersistentHelper.AssignTo(this, Dest);
        }

        /// <summary>Implements IPersistentComponent.AssignTo</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            // Forwards to TObjectHelper.
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType ClassType()
        {
            // Returns the runtime class reference from TObjectHelper, typed as the general
            // ComponentClassType.
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string ClassName(ActionClassType Self)
        {
            // Class-level members take the metaclass as an explicit Self argument instead of
            // running on an instance.
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool ClassNameIs(ActionClassType Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType ClassParent(ActionClassType Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static Type ClassInfo(ActionClassType Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static bool InheritsFrom(ActionClassType Self, ComponentClassType AClass)
        {
            // AClass can be any ComponentClassType; the check itself is done by TObjectHelper.
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static System.Reflection.MemberInfo MethodAddress(ActionClassType Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4)]
        public static string MethodName(ActionClassType Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            // Looks up a field by name through TObjectHelper and returns it as a plain object.
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            // Message is passed by ref, so the handler reached through TObjectHelper can replace
            // it.
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TBasicAction()
        {
            // Makes sure the Classes unit's type initializer has run before this class is first
            // used.
            RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
        }
    }
}
