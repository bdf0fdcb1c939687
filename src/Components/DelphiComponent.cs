/*
 * Makes a .NET Component behave as a VCL-style component. Almost every member is a thin forwarder
 * that passes this instance, or a ComponentFactory class reference, to TComponentHelper,
 * TPersistentHelper or TObjectHelper, and those helpers do the actual work. Members of
 * IVclComponent and IPersistentComponent are implemented explicitly and route into protected
 * virtual methods, so a subclass override is reached whether a call arrives through an interface
 * or through the class. The nested ComponentFactory serves as the class reference and creates
 * instances with or without an owner. The only state held here is a single remove-notification
 * callback, which Notification invokes before handing off to the helper.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Components
{
    /// <summary>
    /// Apart from removeNotifyHandler, this type keeps no fields of its own. Name, tag, owner,
    /// children and the design-time flags are read and written only through helper calls that take
    /// this instance.
    /// </summary>
    internal class DelphiComponent : Component, IVclComponent, IPersistentComponent
    {
        /// <summary>
        /// Class reference for DelphiComponent: it records DelphiComponent's type handle and builds
        /// instances. The static class-information methods further down take it as their classRef
        /// argument.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ComponentFactory : ComponentClassType
        {
            /// <summary>
            /// Shared class reference, assigned once by the static constructor below.
            /// </summary>
            public static ComponentFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ComponentFactory()
            {
                // Storing DelphiComponent's type handle in the inherited FInstanceTypeHandle field
                // is what binds this class reference to DelphiComponent rather than to its own
                // type.
                base.FInstanceTypeHandle = typeof(DelphiComponent).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ComponentFactory()
            {
                // Instance is assigned before DelphiComponent's class constructor is forced to
                // run, and that constructor in turn runs the Contnrs class constructor. Once this
                // static constructor finishes, Instance is therefore non-null and both dependent
                // types are initialized.
                Instance = new ComponentFactory();
                RuntimeHelpers.RunClassConstructor(typeof(DelphiComponent).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void UpdateRegistry(bool register, [In] string classId, [In] string progId)
            {
                // Passes this class reference, the register flag and both identifiers through to
                // TComponentHelper unchanged.
                TComponentHelper.UpdateRegistry(this, register, classId, progId);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstanceFor(Component owner)
            {
                // Uses the owner constructor, the only constructor that calls
                // TComponentHelper.Create.
                object instance = new DelphiComponent(owner);
                return instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // The parameterless constructor has an empty body, so an instance made here skips
                // TComponentHelper.Create and is given no owner.
                object instance = new DelphiComponent();
                return instance;
            }
        }

        /// <summary>
        /// Holds at most one callback. The RemoveNotify event replaces this value instead of
        /// combining delegates, so a second subscriber displaces the first.
        /// </summary>
        internal EventCallbacks.ComponentEventCallback removeNotifyHandler;

        /// <summary>
        /// When the operation is opRemove and a callback is set, the callback runs first with this
        /// component as sender and the affected component as argument. Only then is
        /// TComponentHelper.Notification called. Any other operation skips the callback. An
        /// exception thrown by the callback propagates and prevents the helper call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Notification(Component component, TOperation operation)
        {
            if (operation == TOperation.opRemove && this.removeNotifyHandler != null)
            {
                this.removeNotifyHandler(this, component);
            }
            TComponentHelper.Notification(this, component, operation);
        }

        /// <summary>
        /// Routes interface calls into the virtual method, so an override in a subclass also
        /// receives notifications that arrive through IVclComponent.
        /// </summary>
        void IVclComponent.Notification(Component component, TOperation operation)
        {
            this.Notification(component, operation);
        }

        /// <summary>
        /// Synchronized takes the instance lock for the duration of the call, so this getter does
        /// not interleave with the setter or the event accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public EventCallbacks.ComponentEventCallback GetRemoveNotifyHandler()
        {
            return this.removeNotifyHandler;
        }

        /// <summary>
        /// Overwrites whatever handler was stored; passing null clears it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void SetRemoveNotifyHandler(EventCallbacks.ComponentEventCallback handler)
        {
            this.removeNotifyHandler = handler;
        }
        
        /// <summary>
        /// Single-handler event. add stores value in place of any existing handler. remove clears
        /// the field only when the given delegate equals the stored one. For example, after add(A)
        /// then add(B), calling remove(A) leaves B in place. Browsable(false) hides the event from
        /// property browsers.
        /// </summary>
        [Browsable(false)]
        public event EventCallbacks.ComponentEventCallback RemoveNotify
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                this.SetRemoveNotifyHandler(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                // Delegate equality compares target and method, so a separately created delegate
                // for the same method and target also matches and clears the handler.
                if (this.removeNotifyHandler == value)
                {
                    this.SetRemoveNotifyHandler(null);
                }
            }
        }

        /// <summary>
        /// Every read of the name goes through TComponentHelper.GetName; ComponentName adds nothing
        /// on top of this.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        protected internal string FetchComponentName()
        {
            return TComponentHelper.GetName(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        [return: TComponentName]
        public string ComponentName()
        {
            return this.FetchComponentName();
        }

        /// <summary>
        /// set_Name and IVclComponent.SetName both end here, so an override intercepts renames from
        /// those two paths. ChangeName and RenameComponent call different helper methods and bypass
        /// it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetName([In] [TComponentName] string NewName)
        {
            TComponentHelper.SetName(this, NewName);
        }

        void IVclComponent.SetName(string NewName)
        {
            this.SetName(NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [SpecialName]
        public void set_Name([In] [TComponentName] string NewName)
        {
            this.SetName(NewName);
        }

        /// <summary>
        /// Reports whether Name should be written when streaming, as decided by
        /// TComponentHelper.stored_Name.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsNameStored()
        {
            return TComponentHelper.stored_Name(this);
        }

        /// <summary>
        /// The tag is an untyped object marked Variant. The property, GetTagValue and SetTagValue
        /// all pass it to TComponentHelper without any conversion here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal object GetTagValue()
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
                return this.GetTagValue();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: Variant]
            set
            {
                this.SetTagValue(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetTagValue([Variant] object Value)
        {
            TComponentHelper.SetTag(this, Value);
        }

        /// <summary>
        /// Calls TComponentHelper.ChangeName directly, not the virtual SetName, so SetName
        /// overrides are not involved.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeName([In] [TComponentName] string NewName)
        {
            TComponentHelper.ChangeName(this, NewName);
        }

        /// <summary>
        /// Override point for additional streamed properties. The IPersistentComponent member below
        /// routes here, so the override also applies to calls made through that interface.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefineProperties(TFiler filer)
        {
            TComponentHelper.DefineProperties(this, filer);
        }

        void IPersistentComponent.DefineProperties(TFiler filer)
        {
            this.DefineProperties(filer);
        }

        /// <summary>
        /// Hands proc and root to TComponentHelper, which performs the enumeration. Overriding this
        /// method changes what is reported both directly and through IVclComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void GetChildren(TGetChildProc proc, Component root)
        {
            TComponentHelper.GetChildren(this, proc, root);
        }

        void IVclComponent.GetChildren(TGetChildProc proc, Component root)
        {
            this.GetChildren(proc, root);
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

        /// <summary>
        /// Returns the owner typed as MarshalByRefObject, the type IPersistentComponent.GetOwner
        /// declares.
        /// </summary>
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
        protected internal TComponentSite GetComponentSite()
        {
            return TComponentHelper.GetSiteObject(this);
        }

        /// <summary>
        /// The (object, EventArgs) signature matches EventHandler, so this method can be attached
        /// to a Disposed event. The handling itself is done by TComponentHelper.HandleDisposed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void OnDisposed(object sender, EventArgs e)
        {
            TComponentHelper.HandleDisposed(this, sender, e);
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
        protected internal virtual void PaletteCreated()
        {
            TComponentHelper.PaletteCreated(this);
        }

        void IVclComponent.PaletteCreated()
        {
            this.PaletteCreated();
        }

        /// <summary>
        /// Streaming-in hook, paired in purpose with WriteState. Both are virtual and both have
        /// IVclComponent forwarders.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ReadState(TReader reader)
        {
            TComponentHelper.ReadState(this, reader);
        }

        void IVclComponent.ReadState(TReader reader)
        {
            this.ReadState(reader);
        }

        /// <summary>
        /// This setter and the three flag setters that follow are non-virtual and are not on any
        /// interface, so subclasses cannot intercept them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAncestorFlag(bool value)
        {
            TComponentHelper.SetAncestor(this, value);
        }

        /// <summary>
        /// DefaultParameterValue declares true as the default value of setChildren.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesigningMode(bool value, [DefaultParameterValue(true)] bool setChildren)
        {
            TComponentHelper.SetDesigning(this, value, setChildren);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetInlineFlag(bool value)
        {
            TComponentHelper.SetInline(this, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesignInstanceFlag(bool value)
        {
            TComponentHelper.SetDesignInstance(this, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetChildOrder(Component child, int order)
        {
            TComponentHelper.SetChildOrder(this, child, order);
        }

        void IVclComponent.SetChildOrder(Component child, int order)
        {
            this.SetChildOrder(child, order);
        }

        /// <summary>
        /// Updating and Updated are separate virtual hooks with separate helper calls; nothing in
        /// this class ties one call to the other.
        /// </summary>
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

        /// <summary>
        /// None of the validation hooks catches exceptions, so whatever TComponentHelper raises for
        /// a rejected rename, container or insert reaches the caller unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateRename(Component component, [In] string currentName, [In] string newName)
        {
            TComponentHelper.ValidateRename(this, component, currentName, newName);
        }

        void IVclComponent.ValidateRename(Component component, string currentName, string newName)
        {
            this.ValidateRename(component, currentName, newName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateContainer(Component component)
        {
            TComponentHelper.ValidateContainer(this, component);
        }

        void IVclComponent.ValidateContainer(Component component)
        {
            this.ValidateContainer(component);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateInsert(Component component)
        {
            TComponentHelper.ValidateInsert(this, component);
        }

        void IVclComponent.ValidateInsert(Component component)
        {
            this.ValidateInsert(component);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void WriteState(TWriter writer)
        {
            TComponentHelper.WriteState(this, writer);
        }

        void IVclComponent.WriteState(TWriter writer)
        {
            this.WriteState(writer);
        }

        /// <summary>
        /// The base Component constructor runs first, then TComponentHelper.Create receives this
        /// instance together with owner.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DelphiComponent(Component owner)
        {
            TComponentHelper.Create(this, owner);
        }

        /// <summary>
        /// DestroyOwnedComponents and SignalDestroying act on this instance only through
        /// TComponentHelper and keep no local record of having been called.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DestroyOwnedComponents()
        {
            TComponentHelper.DestroyComponents(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SignalDestroying()
        {
            TComponentHelper.Destroying(this);
        }

        /// <summary>
        /// The helper's result is returned as is; ExecuteAction and UpdateAction are virtual, so
        /// subclasses can replace that decision.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ExecuteAction(TBasicAction action)
        {
            return TComponentHelper.ExecuteAction(this, action);
        }

        /// <summary>
        /// The lookup is done entirely by TComponentHelper.FindComponent, and its result is
        /// returned without checking.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Component FindComponentByName([In] string name)
        {
            return TComponentHelper.FindComponent(this, name);
        }

        /// <summary>
        /// AddFreeNotification and RemoveFreeNotificationTarget map to
        /// TComponentHelper.FreeNotification and RemoveFreeNotification respectively.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddFreeNotification(Component component)
        {
            TComponentHelper.FreeNotification(this, component);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFreeNotificationTarget(Component component)
        {
            TComponentHelper.RemoveFreeNotification(this, component);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComponentEnumerator GetComponentEnumerator()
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

        /// <summary>
        /// InsertChildComponent and RemoveChildComponent map to TComponentHelper.InsertComponent
        /// and RemoveComponent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void InsertChildComponent(Component component)
        {
            TComponentHelper.InsertComponent(this, component);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveChildComponent(Component component)
        {
            TComponentHelper.RemoveComponent(this, component);
        }

        /// <summary>
        /// Virtual instance form that acts on this component. The static SetParentOf below can
        /// instead act on any Component.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetParentComponent(Component parent)
        {
            TComponentHelper.SetParentComponent(this, parent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSubComponentFlag(bool value)
        {
            TComponentHelper.SetSubComponent(this, value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool UpdateAction(TBasicAction action)
        {
            return TComponentHelper.UpdateAction(this, action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsImplementorOf([In] [IInterface] object I)
        {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool SetInterfaceReference([In] [IInterface] object I, TOperation operation)
        {
            return TComponentHelper.ReferenceInterface(this, I, operation);
        }

        /// <summary>
        /// Static, so it renames any Component through TComponentHelper.ChangeComponentName without
        /// going through any SetName override.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void RenameComponent(Component component, [In] string name)
        {
            TComponentHelper.ChangeComponentName(component, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetParentOf(Component component, Component parent)
        {
            TComponentHelper.SetComponentParent(component, parent);
        }

        /// <summary>
        /// AssignTo is reached both directly and through IPersistentComponent, and Assign is public
        /// and virtual. Both delegate to TPersistentHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void AssignTo(MarshalByRefObject dest)
        {
            TPersistentHelper.AssignTo(this, dest);
        }

        void IPersistentComponent.AssignTo(MarshalByRefObject dest)
        {
            this.AssignTo(dest);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Assign(MarshalByRefObject source)
        {
            TPersistentHelper.Assign(this, source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDesignerNotify GetRootDesigner()
        {
            return TPersistentHelper.GetRootDesigner(this);
        }

        /// <summary>
        /// Hands this instance to TObjectHelper.Free. Nothing in this class checks for use after
        /// that call.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ReleaseInstance()
        {
            TObjectHelper.Free(this);
        }

        /// <summary>
        /// Returns the ComponentClassType that TObjectHelper reports for this instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// This method and the other static class-information methods answer questions about the
        /// class that classRef stands for, not about any instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string GetClassName(ComponentFactory classRef)
        {
            return TObjectHelper.ClassName(classRef);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool IsClassNamed(ComponentFactory classRef, [In] string name)
        {
            return TObjectHelper.ClassNameIs(classRef, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(ComponentFactory classRef)
        {
            return TObjectHelper.ClassParent(classRef);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static Type GetClassInfo(ComponentFactory classRef)
        {
            return TObjectHelper.ClassInfo(classRef);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool InheritsFromClass(ComponentFactory classRef, ComponentClassType ancestor)
        {
            return TObjectHelper.InheritsFrom(classRef, ancestor);
        }

        /// <summary>
        /// Returns a reflection MemberInfo rather than an address, and GetMethodName accepts the
        /// same kind of value back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Reflection.MemberInfo GetMethodAddress(ComponentFactory classRef, [In] string name)
        {
            return TObjectHelper.MethodAddress(classRef, name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string GetMethodName(ComponentFactory classRef, System.Reflection.MemberInfo method)
        {
            return TObjectHelper.MethodName(classRef, method);
        }

        /// <summary>
        /// The field is looked up by name through TObjectHelper.FieldAddress, and the result is
        /// returned as a plain object.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress([In] string name)
        {
            return TObjectHelper.FieldAddress(this, name);
        }

        /// <summary>
        /// message is passed by reference, so the helper can replace the value the caller sees
        /// after the call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object message)
        {
            TObjectHelper.Dispatch(this, ref message);
        }

        /// <summary>
        /// Makes sure the Contnrs class constructor has run before any static member or instance of
        /// this class is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DelphiComponent()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
        }

        /// <summary>
        /// Leaves the instance without TComponentHelper.Create or an owner.
        /// ComponentFactory.CreateInstance builds instances through this constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DelphiComponent()
        {
        }
    }
}
