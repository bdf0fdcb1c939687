namespace Borland.Vcl
{
  using System;
  using System.Reflection;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using Borland.Delphi;
  using Borland.Vcl;

  /// <summary>
  /// Non-visual container whose design offset and size are streamed as custom properties, which
  /// joins the global data module registry when built. Unless it is designing, or is the base class
  /// itself, it loads its inherited state and raises OnCreate.
  /// </summary>
  [System.ComponentModel.ToolboxItem(false)]
  [System.ComponentModel.Design.Serialization.RootDesignerSerializerAttribute("Microsoft.VSDesigner.Serialization.CodeDomDesignerSerializer, Microsoft.VSDesigner", "System.ComponentModel.Design.Serialization.CodeDomSerializer, System.Design", false)]
    /// <summary>Base class for the Delphi.NET VCL data module component</summary>
    [TUnitName("Borland.Vcl.Classes")]
    public class TDataModule : System.ComponentModel.Component, System.IDisposable, IVclComponent, IPersistentComponent
    {
        /// <summary>
        /// X holds the width and Y the height. Both are streamed only through the custom properties
        /// defined in DefineProperties.
        /// </summary>
        internal TPoint designSize;
        internal TPoint designOffset;
        internal global::Borland.Vcl.TNotifyEvent createHandler;
        internal global::Borland.Vcl.TNotifyEvent destroyHandler;
        /// <summary>
        /// Set only after a complete Dispose, so later calls to Dispose do nothing.
        /// </summary>
        protected internal bool Disposed_ = false;

        /// <summary>
        /// Accepts this identifier when it appears in a stream and discards the value.
        /// DefineProperties registers no writer for it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadAncestorIdent(TReader reader)
        {
            reader.ReadIdent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadDesignSizeHeight(TReader reader)
        {
            this.designSize.Y = reader.ReadInteger();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadDesignOffsetX(TReader reader)
        {
            this.designOffset.X = reader.ReadInteger();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadDesignOffsetY(TReader reader)
        {
            this.designOffset.Y = reader.ReadInteger();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadDesignSizeWidth(TReader reader)
        {
            this.designSize.X = reader.ReadInteger();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteDesignSizeWidth(TWriter writer)
        {
            writer.WriteInteger(this.designSize.X);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteDesignOffsetX(TWriter writer)
        {
            writer.WriteInteger(this.designOffset.X);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteDesignOffsetY(TWriter writer)
        {
            writer.WriteInteger(this.designOffset.Y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteDesignSizeHeight(TWriter writer)
        {
            writer.WriteInteger(this.designSize.Y);
        }

        /// <summary>
        /// Raises OnCreate. An exception from the handler is exposed through ExceptionObject while
        /// HandleCreateException decides whether it may be swallowed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>Executes the component's OnCreate event.</summary>
    protected internal virtual void DoCreate()
        {
            // With no handler assigned, nothing runs and no exception handling is involved.
            if (this.createHandler != null)
            {
                try
                {
                    this.createHandler(this);
                }
                catch (System.Exception exception)
                {
                    // Publish the exception first, so the application handler called from
                    // HandleCreateException can see which exception it is handling.
                    Borland.Delphi.Units.System.ExceptionObject = exception;
                    // A bare throw keeps the original stack trace. This path is taken when no
                    // application-wide handler is installed.
                    if (!this.HandleCreateException())
                        throw;
                    // Reached only when the exception was handled, so the slot is cleared only on
                    // that path.
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
        }

        /// <summary>
        /// Raises OnDestroy. Unlike DoCreate, an exception from the handler never leaves this
        /// method: it goes to the application handler if one is installed, and is otherwise
        /// dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>Executes the component's OnDestroy event.</summary>
    protected internal virtual void DoDestroy()
        {
            if (this.destroyHandler != null)
            {
                try
                {
                    this.destroyHandler(this);
                }
                catch (System.Exception exception)
                {
                    Borland.Delphi.Units.System.ExceptionObject = exception;
                    if (Borland.Vcl.Units.Classes.ApplicationHandleException != null)
                        Borland.Vcl.Units.Classes.ApplicationHandleException(this);
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
        }

        /// <summary>
        /// Adds the design size and offset to the stream. Each is written only where it differs
        /// from the ancestor, or from the default when there is no ancestor. Property names come
        /// from the string resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefineProperties(TFiler Filer)
        {
            TComponentHelper.DefineProperties(this, Filer);
            // The holder carries the ancestor into each ShouldWrite check. It stays null when
            // Filer.Ancestor is null or is not a TDataModule.
            DataModuleModels.DataModuleHolder holder;
            holder.DataModule = Filer.Ancestor as TDataModule;
            Filer.DefineProperty(global::Strings.ResourceStrings.ResolveString(26410), new TReaderProc(this.ReadDesignSizeHeight), new TWriterProc(this.WriteDesignSizeHeight), Borland.Vcl.TDataModule.ShouldWriteDesignSizeHeight(this, ref holder));
            Filer.DefineProperty(global::Strings.ResourceStrings.ResolveString(26426), new TReaderProc(this.ReadDesignOffsetX), new TWriterProc(this.WriteDesignOffsetX), Borland.Vcl.TDataModule.ShouldWriteDesignOffsetX(this, ref holder));
            // Read-only entry: no writer and stored is false, so it is accepted on load but never
            // emitted.
            Filer.DefineProperty(global::Strings.ResourceStrings.ResolveString(26462), new TReaderProc(this.ReadAncestorIdent), null, false);
            Filer.DefineProperty(global::Strings.ResourceStrings.ResolveString(26494), new TReaderProc(this.ReadDesignOffsetY), new TWriterProc(this.WriteDesignOffsetY), Borland.Vcl.TDataModule.ShouldWriteDesignOffsetY(this, ref holder));
            Filer.DefineProperty(global::Strings.ResourceStrings.ResolveString(26526), new TReaderProc(this.ReadDesignSizeWidth), new TWriterProc(this.WriteDesignSizeWidth), Borland.Vcl.TDataModule.ShouldWriteDesignSizeWidth(this, ref holder));
        }
        void IPersistentComponent.DefineProperties(TFiler Filer)
        {
            this.DefineProperties(Filer);
        }

        /// <summary>
        /// Returns true only after passing the exception to the installed application handler.
        /// False makes DoCreate rethrow it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>Handles an exception raised by the OnCreate event.</summary>
    /// <returns>True if handled.</returns>
    protected internal virtual bool HandleCreateException()
        {
            if (Borland.Vcl.Units.Classes.ApplicationHandleException != null)
            {
                Borland.Vcl.Units.Classes.ApplicationHandleException(this);
                return true;
            }
            return false;
        }

        /// <summary>
        /// Streaming constructor. It registers the module and, for descendant classes at run time,
        /// loads their stored state before OnCreate fires. All of this runs under the global
        /// namespace writer lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>Constructs an instance of the class.</summary>
    /// <param name="AOwner">Sets the Owner property value.</param>
    public TDataModule(System.ComponentModel.Component AOwner)
        {
            TComponentHelper.Create(this, AOwner);
            // Registration and resource loading are done under the writer lock, so other users of
            // the global namespace never see a half-loaded module. int.MaxValue makes the wait
            // effectively unbounded.
            System.Threading.LockCookie cookie = Borland.Vcl.Units.Classes.GlobalNameSpace.UpgradeToWriterLock(int.MaxValue);
            try
            {
                // Registration happens before the stored state is loaded, so a module whose load
                // fails has already been added to the registry.
                if (Borland.Vcl.Units.Classes.AddDataModule != null)
                    Borland.Vcl.Units.Classes.AddDataModule(this);
                // The base class has no stored state to load, and a designing instance is filled
                // in by the designer. Both cases skip the load and OnCreate.
                if (!object.Equals(this.ClassType(), TDataModule.DataModuleClass.ClassRef) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0))
                {
                    // A false result means no stored state exists for this class. The constructor
                    // then throws EResNotFound, formatted with the class name, and OnCreate is not
                    // raised.
                    if (!Borland.Vcl.Units.Classes.InitInheritedComponent(this, TDataModule.DataModuleClass.ClassRef))
                    {
                        EResNotFound.EResNotFoundClassRef classRef = EResNotFound.EResNotFoundClassRef.SharedInstance;
                        string message = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), global::Strings.ResourceStrings.ResolveString(26540));
                        object[] args = new object[1]{ClassName(Borland.Delphi.Units.System.GetObjectClassInfo(this) as TDataModule.DataModuleClass)};
                        throw EResNotFound.CreateFmt(classRef, message, args);
                    }
                    // OnCreate fires only after the inherited state has loaded, so the handler
                    // sees the streamed components and properties.
                    this.DoCreate();
                }
            }
            finally
            {
                // Runs even when the load or OnCreate throws, so a failed construction never
                // leaves the writer lock held.
                Borland.Vcl.Units.Classes.GlobalNameSpace.DowngradeFromWriterLock(ref cookie);
            }
        }

        /// <summary>
        /// CreateNew constructor. It takes no lock, loads no stored state and never raises
        /// OnCreate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>Constructs an instance of the class.</summary>
    /// <param name="AOwner">Sets the Owner property value.</param>
    /// <param name="Dummy">Leave this parameter as default.</param>
    /// <param name="flags">Leave this parameter as default.</param>
    [TIdentifier("CreateNew")]
        public TDataModule(System.ComponentModel.Component AOwner,[DefaultParameterValue(0)] int Dummy,[DefaultParameterValue(TDataModule.DataModuleFlags.None)][In] TDataModule.DataModuleFlags flags)
        {
            TComponentHelper.Create(this, AOwner);
            if (Borland.Vcl.Units.Classes.AddDataModule != null)
            {
                // A negative Dummy builds the module without adding it to the registry, even when
                // the hook is set.
                if (Dummy >= 0)
                    Borland.Vcl.Units.Classes.AddDataModule(this);
            }
        }

        /// <summary>
        /// Raises OnDestroy, removes the module from the registry and disposes the base component,
        /// all under the writer lock. Each step runs at most once per instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>Releases the instance of the class.</summary>
    /// <remarks>
    /// Executes the component's OnDestroy event.
    /// </remarks>
    public virtual void Dispose()
        {
            if (!this.Disposed_)
            {
                System.Threading.LockCookie cookie = Borland.Vcl.Units.Classes.GlobalNameSpace.UpgradeToWriterLock(int.MaxValue);
                try
                {
                    // OnDestroy runs first, while the module is still registered and not yet
                    // disposed. It cannot throw out of here, because DoDestroy absorbs handler
                    // exceptions.
                    this.DoDestroy();
                    if (Borland.Vcl.Units.Classes.RemoveDataModule != null)
                        Borland.Vcl.Units.Classes.RemoveDataModule(this);
                    // If this throws, the lock is still released, but Disposed_ stays false, so a
                    // later call runs the whole sequence again.
                    base.Dispose();
                }
                finally
                {
                    Borland.Vcl.Units.Classes.GlobalNameSpace.DowngradeFromWriterLock(ref cookie);
                }
                // Set only after the lock is released and every step has succeeded.
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Adds one extra step to the base enumeration. When this module is the root, every owned
        /// component with no parent is also passed to Proc.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void GetChildren(TGetChildProc Proc,System.ComponentModel.Component Root)
        {
            TComponentHelper.GetChildren(this, Proc, Root);
            if (object.Equals(Root, this))
            {
                int first = 0;
                // Walks owned components from index 0 to ComponentCount - 1. With no components,
                // last is -1 and the loop body never runs.
                for (int index = first, last = TComponentHelper.get_ComponentCount(this) - 1; index <= last; index++)
                {
                    System.ComponentModel.Component child = TComponentHelper.get_Components(this, index);
                    // Components that have a parent are skipped here.
                    if (!(Borland.Delphi.Units.System.ObjectAsHelper(child, typeof(TComponentHelper)) as IVclComponent).HasParent())
                        Proc(child);
                }
            }
        }

        /// <summary>Gets or sets the design-time offset of the data module.</summary>
        [System.ComponentModel.Browsable(false)]
        public TPoint DesignOffset
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.designOffset;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.designOffset = value;
            }
        }

        /// <summary>Gets or sets the design-time size of the data module.</summary>
        [System.ComponentModel.Browsable(false)]
        public TPoint DesignSize
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.designSize;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.designSize = value;
            }
        }

        /// <summary>Occurs when its instance is created.</summary>
        /// <remarks>
        /// You can implement the OnCreate event to perform any final object initialization task you deem necessary.
        /// </remarks>
        public event Borland.Vcl.TNotifyEvent OnCreate
        {
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnCreate(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            remove
            {
                // Clears the handler regardless of which delegate is passed.
                this.set_OnCreate(null);
            }
        }

        /// <summary>
        /// Synchronized locks on the instance, so reads and writes of the handler do not overlap
        /// with each other.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
        public global::Borland.Vcl.TNotifyEvent get_OnCreate()
        {
            return this.createHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
        public void set_OnCreate(global::Borland.Vcl.TNotifyEvent Value)
        {
            this.createHandler = Value;
        }

        /// <summary>Occurs before an instance is destroyed.</summary>
        /// <remarks>
        /// You can implement the OnDestroy event to perform any cleanup code needed when destroying the instance.
        /// </remarks>
        public event Borland.Vcl.TNotifyEvent OnDestroy
        {
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            add
            {
                this.set_OnDestroy(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
            remove
            {
                this.set_OnDestroy(null);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
        public global::Borland.Vcl.TNotifyEvent get_OnDestroy()
        {
            return this.destroyHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)]
        public void set_OnDestroy(global::Borland.Vcl.TNotifyEvent Value)
        {
            this.destroyHandler = Value;
        }

        /// <summary>Determines the name of an instance.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        protected internal string GetName()
        {
            return TComponentHelper.GetName(this);
        }

        /// <summary>Retrieves the Name property value.</summary>
        [return: TComponentName]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string get_Name()
        {
            return this.GetName();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetName([TComponentName][In] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        void IVclComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        /// <summary>Assigns a new name to the instance.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void set_Name([TComponentName][In] string NewName)
        {
            this.SetName(NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  bool stored_Name ()
        {
          return TComponentHelper.stored_Name(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
    /// <summary>Returns the object stored in the Tag property.</summary>
    [return: Variant]
        protected internal  object GetTag()
        {
          return TComponentHelper.GetTag(this);
        }

        /// <summary>
        /// Provides information that defines the component.
        /// Data is not used by the component, but it's intended for use by it's users.
        /// </summary>
        [Variant]
    [System.ComponentModel.Browsable(true)]
        public  object Tag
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
        protected internal void ChangeName([TComponentName][In] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual System.ComponentModel.Component GetChildOwner()
        {
            return TComponentHelper.GetChildOwner(this);
        }

        System.ComponentModel.Component IVclComponent.GetChildOwner()
        {
            return this.GetChildOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual System.ComponentModel.Component GetChildParent()
        {
            return TComponentHelper.GetChildParent(this);
        }

        System.ComponentModel.Component IVclComponent.GetChildParent()
        {
            return this.GetChildParent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual System.MarshalByRefObject GetOwner()
        {
            return TComponentHelper.GetOwner(this);
        }

        System.MarshalByRefObject IPersistentComponent.GetOwner()
        {
            return this.GetOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TComponentSite GetSiteObject()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void HandleDisposed(object Sender,EventArgs Args)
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
        protected internal virtual void Notification(System.ComponentModel.Component AComponent,TOperation Operation)
        {
            TComponentHelper.Notification(this, AComponent, Operation);
        }

        void IVclComponent.Notification(System.ComponentModel.Component AComponent,TOperation Operation)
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

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesigning(bool Value,[DefaultParameterValue(true)] bool SetChildren)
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
        protected internal virtual void SetChildOrder(System.ComponentModel.Component Child,int Order)
        {
            TComponentHelper.SetChildOrder(this, Child, Order);
        }

        void IVclComponent.SetChildOrder(System.ComponentModel.Component Child,int Order)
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
        protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent,[In] string CurName,[In] string NewName)
        {
            TComponentHelper.ValidateRename(this,AComponent,CurName,NewName);
        }

        void IVclComponent.ValidateRename(System.ComponentModel.Component AComponent,string CurName,string NewName)
        {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent)
        {
            this.ValidateContainer(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateInsert(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void IVclComponent.ValidateInsert(System.ComponentModel.Component AComponent)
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
        public System.ComponentModel.Component FindComponent([In] string AName)
        {
            return TComponentHelper.FindComponent(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFreeNotification(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComponentEnumerator GetEnumerator()
        {
            return TComponentHelper.GetEnumerator(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual System.ComponentModel.Component GetParentComponent()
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
        public void InsertComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveComponent(System.ComponentModel.Component AComponent)
        {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetParentComponent(System.ComponentModel.Component Value)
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
        public bool IsImplementorOf([In][IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReferenceInterface([In][IInterface] object I, TOperation Operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChangeComponentName(System.ComponentModel.Component Instance,[In] string NewName)
        {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetComponentParent(System.ComponentModel.Component Instance,System.ComponentModel.Component Parent)
        {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
        {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
        {
            this.AssignTo(Dest);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Assign(System.MarshalByRefObject Source)
        {
            TPersistentHelper.Assign(this, Source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>Frees an instance.</summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        ///<summary>Returns the runtime type information of the object.</summary>
        [return: TAliasType(typeof(ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>Returns the simple name of an object class.</summary>
        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string ClassName(TDataModule.DataModuleClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        /// <summary>Checks whether the class has the specified name.</summary>
        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool ClassNameIs(TDataModule.DataModuleClass Self,[In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        /// <summary>
        /// Returns the parent class for a specified class.
        /// </summary>
        [return: TAliasType(typeof(ComponentClassType))]
        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static ComponentClassType ClassParent(TDataModule.DataModuleClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        /// <summary>
        /// Returns a reference to the class metadata for a specified class.
        /// </summary>
        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static System.Type ClassInfo(TDataModule.DataModuleClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        /// <summary>Checks whether an object's class inherits from a specified class.</summary>
        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static bool InheritsFrom(TDataModule.DataModuleClass Self,ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        /// <summary>Return the method reference for the specified method name.</summary>
        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static MemberInfo MethodAddress(TDataModule.DataModuleClass Self,[In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        /// <summary>
        /// Returns the method name given its code.
        /// </summary>
        /// <remarks>
        /// To get the name of a method given its code address, use the class function MethodName. ACode is the method address, which can be determined from the method identifier.
        /// </remarks>
        [TMethod(4u)]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string MethodName(TDataModule.DataModuleClass Self,MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Returns a pointer to a specified field.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Calls the correct message-handling method in response to a message.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Forces the Classes unit's static initialization to run before any data module is used.
        /// The registry hooks, the namespace lock and the exception handler read by the
        /// constructors and Dispose come from there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDataModule()
        {
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
        }

        /// <summary>
        /// Width is written if it differs from the ancestor's. With no ancestor it is always
        /// written. For example, with an ancestor width of 300, a width of 300 is skipped and a
        /// width of 320 is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ShouldWriteDesignSizeWidth([In] TDataModule module,[In] ref DataModuleModels.DataModuleHolder holder)
        {
            bool result = true;
            if (holder.DataModule != null)
                result = module.designSize.X != holder.DataModule.designSize.X;
            return result;
        }

        /// <summary>
        /// With an ancestor, the offset X is written when it differs from the ancestor's. Without
        /// one, it is written only when non-zero: 0 is skipped and 40 is written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ShouldWriteDesignOffsetX([In] TDataModule module,[In] ref DataModuleModels.DataModuleHolder holder)
        {
            bool result;
            if (holder.DataModule != null)
                result = module.designOffset.X != holder.DataModule.designOffset.X;
            else
                result = module.designOffset.X != 0;
            return result;
        }

        /// <summary>
        /// Same rule as ShouldWriteDesignOffsetX, applied to Y: with no ancestor, a Y of 0 is never
        /// written.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ShouldWriteDesignOffsetY([In] TDataModule module,[In] ref DataModuleModels.DataModuleHolder holder)
        {
            bool result;
            if (holder.DataModule != null)
                result = module.designOffset.Y != holder.DataModule.designOffset.Y;
            else
                result = module.designOffset.Y != 0;
            return result;
        }

        /// <summary>
        /// Height follows the width rule. With no ancestor it is always written, even when it is 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ShouldWriteDesignSizeHeight([In] TDataModule module,[In] ref DataModuleModels.DataModuleHolder holder)
        {
            bool result = true;
            if (holder.DataModule != null)
                result = module.designSize.Y != holder.DataModule.designSize.Y;
            return result;
        }

        /// <summary>Reference to the standard class type for the TDataModule class.</summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class DataModuleClass : ComponentClassType
        {
            /// <summary>Reference to the standard class type instance.</summary>
            public static DataModuleClass ClassRef;

            /// <summary>
            /// Every instance of this class describes TDataModule itself. ClassRef is the one the
            /// constructor compares against to detect the base class.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DataModuleClass()
            {
                FInstanceTypeHandle = typeof(TDataModule).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static DataModuleClass()
            {
              // ClassRef is assigned before TDataModule's static constructor is forced. Code in
              // that initialization chain that reads ClassRef therefore sees it set.
              ClassRef = new DataModuleClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDataModule).TypeHandle);
            }
            /// <summary>
            /// Goes through the streaming constructor, so for descendant classes the stored state
            /// is loaded and OnCreate is raised.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object result = new TDataModule(AOwner);
                return result;
            }

            /// <summary>
            /// Goes through CreateNew, so no stored state is loaded and OnCreate is not raised.
            /// Dummy is passed through unchanged, including its effect on registration.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstanceWithFlags(System.ComponentModel.Component AOwner,[DefaultParameterValue(0)] int Dummy,[DefaultParameterValue(TDataModule.DataModuleFlags.None)][In] TDataModule.DataModuleFlags flags)
            {
                object result = new TDataModule(AOwner, Dummy, flags);
                return result;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void UpdateRegistry(bool Register,[In] string ClassID,[In] string ProgID)
            {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }

        /// <summary>Arguments used by the constructors for the type CreateNew to allow overload resolution.</summary>
        public enum DataModuleFlags : byte
        {
            /// <summary>A constant to mark that an argument of this enum type was not passed.</summary>
            None = 0
        }
    }
}
