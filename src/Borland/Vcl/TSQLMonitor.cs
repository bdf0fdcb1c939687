/*
 * Collects SQL trace messages from a TSQLConnection into a string list, and can forward them to
 * event handlers and save them to a file. When Active is set to true with a connection assigned,
 * InvokeCallBack is installed as the connection's trace event. Each message then goes through
 * Trace (OnTrace), is added to the list while under MaxTraceCount, is passed to OnLogTrace, and is
 * saved when AutoSave and FileName are set. SetSQLConnection and SwitchConnection keep the
 * connection registration and the active state in step, and SetActive holds back a streamed Active
 * value until SetStreamedActive applies it. Most other members forward component and object
 * behaviour to TComponentHelper, TPersistentHelper and TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data;

namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.SqlExpr")]
    public class TSQLMonitor : Component, IDisposable, IVclComponent, IPersistentComponent
    {
        internal bool active;
        internal bool autoSave;
        internal string fileName;
        /// <summary>
        /// While true, SetSQLConnection skips UnregisterMonitor on the outgoing connection; only
        /// SwitchConnection sets it, and only for the length of that call.
        /// </summary>
        internal bool switchingConnection;
        /// <summary>
        /// Cap on lines added to traceStrings; -1 means no cap. Any other negative value blocks
        /// every add, because the count is never below it: with -2, GetTraceCount() &lt; -2 is
        /// false even for an empty list.
        /// </summary>
        internal int maxTraceCount;
        /// <summary>
        /// A single handler, not a multicast list: the OnTrace add accessor replaces whatever was
        /// stored before.
        /// </summary>
        internal TTraceEvent onTrace;
        internal TTraceLogEvent onLogTrace;
        internal TSQLConnection sqlConnection;
        /// <summary>
        /// Holds an Active value assigned while the component is in csReading state, so activation
        /// waits until SetStreamedActive runs.
        /// </summary>
        internal bool streamedActive;
        /// <summary>
        /// Mask tested against each message's TraceFlag in InvokeCallBack to form the initial
        /// logging decision.
        /// </summary>
        internal int traceFlags;
        /// <summary>
        /// Owned by the monitor: created in the constructor and freed in Dispose; the TraceList
        /// setter copies into it rather than replacing it.
        /// </summary>
        internal TStrings traceStrings;
        /// <summary>
        /// Makes Dispose run its teardown once; later calls do nothing.
        /// </summary>
        protected internal bool Disposed_;

        public TSQLMonitor(Component AOwner)
        {
            // The list and the -1 cap are set before the component is registered with its owner.
            traceStrings = new TStringList();
            maxTraceCount = -1;
            TComponentHelper.Create(this, AOwner);
        }

        /// <summary>
        /// The order matters: deactivating first makes DeactivateSafely inside
        /// SetSQLConnection(null) a no-op, so detaching cannot raise the runtime error. The
        /// connection then unregisters this monitor before the base teardown and before the trace
        /// list is freed.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                if (active)
                {
                    SetActive(false);
                }
                SetSQLConnection(null);
                base.Dispose();
                // FreeAndNil takes its argument by ref as object, so the list goes through a local
                // and the result (null after freeing) is cast back into the field.
                object strings = traceStrings;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref strings);
                traceStrings = strings as TStrings;
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Used before changing connection: deactivation is allowed only while designing or
        /// loading. At run time an active monitor raises a database error here, so callers must
        /// turn Active off first, as SwitchConnection and Dispose do.
        /// </summary>
        internal void DeactivateSafely()
        {
            if (active)
            {
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 || (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0)
                    SetActive(false);
                else
                    Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(307568)), this);
            }
        }

        /// <summary>
        /// Counts the lines currently held, including any loaded from a file or assigned through
        /// TraceList, not just messages added by tracing.
        /// </summary>
        internal int GetTraceCount()
        {
            return traceStrings.Count;
        }

        /// <summary>
        /// Trace callback installed on the connection by UpdateTraceCallBack. It always returns
        /// cbrUSEDEF, so the result never depends on the logging decision. Nothing is done while
        /// the component is being destroyed.
        /// </summary>
        protected internal CBRType InvokeCallBack(TDBXTraceInfo TraceInfo)
        {
            CBRType result = CBRType.cbrUSEDEF;
            bool LogTrace = false;
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
            {
                // The initial decision is true only when the message's flag shares no bits with
                // traceFlags: with traceFlags 6, TraceFlag 4 gives 4 & 6 = 4, so false, while
                // TraceFlag 1 gives 0, so true. The OnTrace handler may then change it.
                LogTrace = ((TraceInfo.TraceFlag & traceFlags) == 0);
                Trace(TraceInfo, ref LogTrace);
                if (LogTrace)
                {
                    string MessageString = TraceInfo.Message;
                    // The cap applies only to adding the line; once it is reached, OnLogTrace and
                    // AutoSave still run for each further message.
                    if (maxTraceCount == -1 || GetTraceCount() < maxTraceCount)
                        traceStrings.Add(MessageString);
                    if (onLogTrace != null)
                        onLogTrace(this, TraceInfo);
                    // Passing an empty name makes SaveToFile fall back to fileName, so the whole
                    // list is rewritten to that file after each logged message.
                    if (autoSave && !string.IsNullOrEmpty(fileName))
                        SaveToFile("");
                }
            }
            return result;
        }

        /// <summary>
        /// Chooses the file in this order: the argument if non-empty, else FileName, else a
        /// database error. Loading goes through the list's own LoadFromFile, so the list's contents
        /// come from the file.
        /// </summary>
        public void LoadFromFile(string AFileName)
        {
            if (!string.IsNullOrEmpty(AFileName))
                traceStrings.LoadFromFile(AFileName);
            else if (!string.IsNullOrEmpty(fileName))
                traceStrings.LoadFromFile(fileName);
            else
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(307812)), null);
        }

        /// <summary>
        /// Uses the same order as LoadFromFile: the argument, then FileName, otherwise a database
        /// error; an empty argument is how InvokeCallBack's AutoSave reaches FileName.
        /// </summary>
        public void SaveToFile(string AFileName)
        {
            if (!string.IsNullOrEmpty(AFileName))
                traceStrings.SaveToFile(AFileName);
            else if (!string.IsNullOrEmpty(fileName))
                traceStrings.SaveToFile(fileName);
            else
                Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(307886)), null);
        }

        /// <summary>
        /// Does nothing when the value is unchanged. While reading from a stream it only records
        /// the value. Outside destruction it needs a connection. During destruction with no
        /// connection it only updates the flag.
        /// </summary>
        protected internal void SetActive(bool Value)
        {
            if (active != Value)
            {
                if ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) != 0)
                    streamedActive = Value;
                else
                if (sqlConnection == null && (TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) == 0)
                    Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(307642)), null);
                else
                {
                    // When activating with a FileName that does not exist yet, an empty file is
                    // created and closed at once; if creation returns null, a formatted database
                    // error names the file and active stays unchanged.
                    if (Value && !string.IsNullOrEmpty(FileName))
                        if (!Borland.Vcl.Units.SysUtils.FileExists(FileName))
                        {
                            System.IO.FileStream F = Borland.Vcl.Units.SysUtils.FileCreate(FileName);
                            if (F == null)
                                Borland.Vcl.Units.Db.DatabaseErrorFmt(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(307732)), new object[] { FileName }, null);
                            else
                                Borland.Vcl.Units.SysUtils.FileClose(F);
                        }
                    // Activating attaches InvokeCallBack through UpdateTraceCallBack, and
                    // deactivating clears the connection's trace event; active is updated only
                    // after these succeed.
                    if (sqlConnection != null)
                    {
                        if (Value)
                            UpdateTraceCallBack();
                        else
                            sqlConnection.SetTraceEvent(null);
                    }
                    active = Value;
                }
            }
        }

        /// <summary>
        /// Returns false whatever the list holds.
        /// </summary>
        public bool stored_TraceList()
        {
            return false;
        }

        /// <summary>
        /// Only stores the name; it is read when the monitor is next activated, loaded, saved or
        /// autosaved.
        /// </summary>
        protected internal void SetFileName(string Value)
        {
            fileName = Value;
        }

        /// <summary>
        /// Replaces the connection while keeping the active state. The old Active value is
        /// captured, the monitor is deactivated (which raises at run time if active), the old
        /// connection is unregistered unless a switch is in progress, and the new one is
        /// registered. Active is then restored through SetActive, which installs the callback on
        /// the new connection.
        /// </summary>
        protected internal void SetSQLConnection(TSQLConnection Value)
        {
            if (Value != SQLConnection)
            {
                bool OldActive = Active;
                DeactivateSafely();
                if (sqlConnection != null && !switchingConnection)
                    SQLConnection.UnregisterMonitor(this);
                sqlConnection = Value;
                if (sqlConnection != null)
                {
                    sqlConnection.RegisterMonitor(this);
                    // Restored only when there is a new connection; assigning null leaves the
                    // monitor inactive.
                    Active = OldActive;
                }
            }
        }

        /// <summary>
        /// Applies a value deferred by SetActive during streaming; only true is applied, because a
        /// streamed false needs no action.
        /// </summary>
        protected internal void SetStreamedActive()
        {
            if (streamedActive)
                SetActive(true);
        }

        /// <summary>
        /// Copies Value's lines into the existing list instead of taking the reference, so the
        /// monitor keeps owning its own list. BeginUpdate and EndUpdate are paired in try/finally
        /// so the update count stays balanced even if Assign throws.
        /// </summary>
        protected internal void SetTraceList(TStrings Value)
        {
            if (traceStrings != Value)
            {
                traceStrings.BeginUpdate();
                try
                {
                    traceStrings.Assign(Value);
                }
                finally
                {
                    traceStrings.EndUpdate();
                }
            }
        }

        /// <summary>
        /// Moves the monitor to another connection. It deactivates first so DeactivateSafely inside
        /// SetSQLConnection does not raise at run time. The old connection is not unregistered
        /// while the flag is set. The monitor is reactivated only when a new connection is given.
        /// </summary>
        protected internal void SwitchConnection(TSQLConnection Value)
        {
            switchingConnection = true;
            bool OldActive = Active;
            if (OldActive)
                SetActive(false);
            SQLConnection = Value;
            if (OldActive && Value != null)
                SetActive(true);
            switchingConnection = false;
        }

        /// <summary>
        /// Raises OnTrace for every message with its logging decision, which the handler may
        /// change.
        /// </summary>
        protected internal virtual void Trace(TDBXTraceInfo TraceInfo, ref bool LogTrace)
        {
            if (onTrace != null)
                onTrace(this, TraceInfo, ref LogTrace);
        }

        /// <summary>
        /// Installs InvokeCallBack only when the connection has an underlying DBXConnection;
        /// otherwise it clears the trace event, so activating before that connection exists leaves
        /// tracing off.
        /// </summary>
        protected internal void UpdateTraceCallBack()
        {
            if (sqlConnection != null)
            {
                if (sqlConnection.DBXConnection != null)
                    sqlConnection.SetTraceEvent(new TDBXTraceEvent(InvokeCallBack));
                else
                    sqlConnection.SetTraceEvent(null);
            }
        }

        /// <summary>
        /// Setting -1 removes the cap; lowering it does not trim lines already in the list.
        /// </summary>
        [Browsable(false)]
        public int MaxTraceCount
        {
            get { return maxTraceCount; }
            set { maxTraceCount = value; }
        }

        [Browsable(false)]
        public int TraceCount
        {
            get { return GetTraceCount(); }
        }

        /// <summary>
        /// Both the getter and the setter go through the field and SetActive, so setting Active
        /// runs the connection and file checks and may raise.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool Active
        {
            get { return active; }
            set { SetActive(value); }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
        public bool AutoSave
        {
            get { return autoSave; }
            set { autoSave = value; }
        }

        [Browsable(true)]
        public string FileName
        {
            get { return fileName; }
            set { SetFileName(value); }
        }

        /// <summary>
        /// Synchronized locks on this instance, so the get, set and the event accessors below are
        /// serialized against one another.
        /// </summary>
        [MethodImpl(MethodImplOptions.Synchronized)]
        public TTraceLogEvent get_OnLogTrace()
        {
            return onLogTrace;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnLogTrace(TTraceLogEvent Value)
        {
            onLogTrace = Value;
        }

        /// <summary>
        /// add replaces any existing handler, so only the last one added is called. remove clears
        /// it only when the given delegate equals the stored one.
        /// </summary>
        public event TTraceLogEvent OnLogTrace
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnLogTrace(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (onLogTrace == value)
                    set_OnLogTrace(null);
            }
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public TTraceEvent get_OnTrace()
        {
            return onTrace;
        }

        [MethodImpl(MethodImplOptions.Synchronized)]
        public void set_OnTrace(TTraceEvent Value)
        {
            onTrace = Value;
        }

        /// <summary>
        /// Same single-handler rule as OnLogTrace: add overwrites, and remove clears only on a
        /// match.
        /// </summary>
        public event TTraceEvent OnTrace
        {
            [MethodImpl(MethodImplOptions.Synchronized)]
            add { set_OnTrace(value); }
            [MethodImpl(MethodImplOptions.Synchronized)]
            remove
            {
                if (onTrace == value)
                    set_OnTrace(null);
            }
        }

        /// <summary>
        /// Reading returns the monitor's own list; writing copies the given lines through
        /// SetTraceList.
        /// </summary>
        [Browsable(true)]
        public TStrings TraceList
        {
            get { return traceStrings; }
            set { SetTraceList(value); }
        }

        /// <summary>
        /// Assigning goes through SetSQLConnection, so at run time it raises if the monitor is
        /// active.
        /// </summary>
        [Browsable(true)]
        public TSQLConnection SQLConnection
        {
            get { return sqlConnection; }
            set { SetSQLConnection(value); }
        }

        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        [return: TComponentName]
        public string get_Name()
        {
            return GetName();
        }

        protected internal virtual void SetName([TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        /// <summary>
        /// Explicit interface members like this one forward to the protected virtual methods, so
        /// overrides in subclasses are also reached through interface calls.
        /// </summary>
        void IVclComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        public void set_Name([TComponentName] string NewName)
        {
            SetName(NewName);
        }

        public bool stored_Name()
        {
            return TComponentHelper.stored_Name(this);
        }

        [return: Variant]
        protected internal object GetTag()
        {
            return TComponentHelper.GetTag(this);
        }

        [Browsable(true)]
        [Variant]
        public object Tag
        {
            [return: Variant]
            get { return GetTag(); }
            [param: Variant]
            set { SetTag(value); }
        }

        protected internal void SetTag([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        protected internal void ChangeName([TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void IPersistentComponent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
        }

        void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
        {
            this.GetChildren(Proc, Root);
        }

        protected internal virtual Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        Component IVclComponent.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        protected internal virtual Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        Component IVclComponent.GetChildParent()
        {
            return this.GetChildParent();
        }

        protected internal virtual MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistentComponent.GetOwner()
        {
            return this.GetOwner();
        }

        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        protected internal void HandleDisposed(object Sender, EventArgs Args)
        {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        protected internal virtual void Loaded()
        {
            TComponentHelper.Loaded(this);
        }

        void IVclComponent.Loaded()
        {
            this.Loaded();
        }

        protected internal virtual void Notification(Component AComponent, TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void IVclComponent.Notification(Component AComponent, TOperation Operation)
        {
            this.Notification(AComponent, Operation);
        }

        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void IVclComponent.PaletteCreated()
        {
            this.PaletteCreated();
        }

        protected internal virtual void ReadState(TReader Reader)
        {
            TComponentHelper.ReadState(this, Reader);
        }

        void IVclComponent.ReadState(TReader Reader)
        {
            this.ReadState(Reader);
        }

        protected internal void SetAncestor(bool Value)
        {
            TComponentHelper.SetAncestor(this, Value);
        }

        protected internal void SetDesigning(bool Value, bool SetChildren = true)
        {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        protected internal void SetInline(bool Value)
        {
            TComponentHelper.SetInline(this, Value);
        }

        protected internal void SetDesignInstance(bool Value)
        {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        protected internal virtual void SetChildOrder(Component Child, int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void IVclComponent.SetChildOrder(Component Child, int Order)
        {
            this.SetChildOrder(Child, Order);
        }

        protected internal virtual void Updating()
        {
            TComponentHelper.Updating(this);
        }

        void IVclComponent.Updating()
        {
            this.Updating();
        }

        protected internal virtual void Updated()
        {
            TComponentHelper.Updated(this);
        }

        void IVclComponent.Updated()
        {
            this.Updated();
        }

        protected internal virtual void ValidateRename(Component AComponent, string CurName, string NewName)
        {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        protected internal virtual void ValidateContainer(Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void IVclComponent.ValidateContainer(Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        protected internal virtual void ValidateInsert(Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void IVclComponent.ValidateInsert(Component AComponent)
        {
            this.ValidateInsert(AComponent);
        }

        protected internal virtual void WriteState(TWriter Writer)
        {
            TComponentHelper.WriteState(this, Writer);
        }

        void IVclComponent.WriteState(TWriter Writer)
        {
            this.WriteState(Writer);
        }

        public void DestroyComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        public void Destroying()
        {
            TComponentHelper.Destroying(this);
        }

        public virtual bool ExecuteAction(TBasicAction Action)
        {
            return TComponentHelper.ExecuteAction(this, Action);
        }

        public Component FindComponent(string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        public void FreeNotification(Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        public void RemoveFreeNotification(Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        public virtual Component GetParentComponent()
        {
            return TComponentHelper.GetParentComponent(this);
        }

        public virtual string GetNamePath()
        {
            return TComponentHelper.GetNamePath(this);
        }

        public virtual bool HasParent()
        {
            return TComponentHelper.HasParent(this);
        }

        public void InsertComponent(Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        public void RemoveComponent(Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        public virtual void SetParentComponent(Component Value)
        {
            TComponentHelper.SetParentComponent(this, Value);
        }

        public void SetSubComponent(bool IsSubComponent)
        {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        public virtual bool UpdateAction(TBasicAction Action)
        {
            return TComponentHelper.UpdateAction(this, Action);
        }

        public bool IsImplementorOf([Borland.Delphi.IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        public bool ReferenceInterface([Borland.Delphi.IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        public static void ChangeComponentName(Component Instance, string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        public static void SetComponentParent(Component Instance, Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        protected internal virtual void AssignTo(MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        public virtual void Assign(MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(SqlMonitorMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(SqlMonitorMetaclass Self, string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(SqlMonitorMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static Type ClassInfo(SqlMonitorMetaclass Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(SqlMonitorMetaclass Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(SqlMonitorMetaclass Self, string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(SqlMonitorMetaclass Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress(string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the Borland.Vcl.Units.SqlExpr class constructor before this type is first used.
        /// </summary>
        static TSQLMonitor()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SqlExpr).TypeHandle);
        }

        /// <summary>
        /// Class-reference object for TSQLMonitor; its static members give it one shared Instance.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class SqlMonitorMetaclass : Borland.Delphi.ComponentClassType
        {
            public static SqlMonitorMetaclass Instance;

            /// <summary>
            /// Stores TSQLMonitor's type handle so the base class knows the type this metaclass
            /// describes.
            /// </summary>
            public SqlMonitorMetaclass()
            {
                FInstanceTypeHandle = typeof(TSQLMonitor).TypeHandle;
            }

            /// <summary>
            /// Creates the shared Instance, then makes sure TSQLMonitor's own static constructor,
            /// and through it the SqlExpr unit's, has run.
            /// </summary>
            static SqlMonitorMetaclass()
            {
                Instance = new SqlMonitorMetaclass();
                RuntimeHelpers.RunClassConstructor(typeof(TSQLMonitor).TypeHandle);
            }

            /// <summary>
            /// Creates a new monitor owned by AOwner through the public constructor, returned as
            /// object.
            /// </summary>
            public virtual object CreateInstance(Component AOwner)
            {
                return new TSQLMonitor(AOwner);
            }

            protected internal virtual void UpdateRegistry(bool Register, string ClassID, string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }
    }
}
