/*
 * Links a holder to one TCustomImageList so the holder can be notified of changes through a single
 * TNotifyEvent handler. Change invokes that handler with Sender as the argument, and Dispose
 * detaches the link from Sender once. The nested ChangeLinkMeta class is a class reference that
 * can create TChangeLink instances, and the static class functions forward class-level queries to
 * TObjectHelper with that reference as Self. The static constructors chain, so the ImgList unit's
 * class constructor runs before this type is used.
 */
using System;
using System.Reflection;
namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.ImgList")]
    public class TChangeLink : System.IDisposable
    {
        /// <summary>
        /// Backing store for Sender; it is read by Change and Dispose and stays null until Sender
        /// is assigned.
        /// </summary>
        internal TCustomImageList senderList;
        /// <summary>
        /// The single handler slot; it holds at most one delegate at a time.
        /// </summary>
        internal TNotifyEvent onChange;
        /// <summary>
        /// Set only after unregistering succeeds, so later Dispose calls do nothing. If
        /// UnRegisterChanges throws, this stays false and a later call tries again.
        /// </summary>
        protected internal bool Disposed_;
        /// <summary>
        /// Idempotent teardown: the link leaves its Sender's registration once, and with no Sender
        /// it is only marked disposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // A link that was never attached, with Sender null, has nothing to unregister
                // from.
                if (this.Sender != null)
                {
                    this.Sender.UnRegisterChanges(this);
                }
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Invoked to signal a change; with no handler set this is a no-op. The getter is read
        /// twice, and each read takes the instance lock separately.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public virtual void Change()
        {
            if (this.get_OnChange() != null)
            {
                // The handler receives the image list, not this link, and that argument is null
                // when Sender was never set.
                this.get_OnChange()(this.Sender);
            }
        }

        /// <summary>
        /// Synchronized on an instance method locks on this object, so the getter and setter do not
        /// race with each other or with the event accessors.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnChange()
        {
            return onChange;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnChange(Borland.Vcl.TNotifyEvent Value)
        {
            onChange = Value;
        }

        /// <summary>
        /// Event syntax over the single slot: add replaces any existing handler instead of
        /// combining. For example, adding A and then B leaves only B.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public event TNotifyEvent OnChange
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnChange(value);
            }

            // Removal clears the slot only if the given delegate equals the stored one. Removing A
            // after B was added leaves B in place.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnChange() == value)
                {
                    set_OnChange(null);
                }
            }
        }

        /// <summary>
        /// The image list this link belongs to; Change passes it to the handler and Dispose
        /// unregisters from it. Setting it does not register the link with that list.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TCustomImageList Sender
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return senderList;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                senderList = value;
            }
        }

        /// <summary>
        /// Class reference for TChangeLink. Its constructor records TChangeLink's type handle, and
        /// it is passed as Self to the static class functions below.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ChangeLinkMeta : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Shared reference created by the static constructor; all instances of the meta class
            /// describe the same type.
            /// </summary>
            public static Borland.Vcl.TChangeLink.ChangeLinkMeta MetaInstance;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ChangeLinkMeta() : 
                    base()
            {
                FInstanceTypeHandle = typeof(TChangeLink).TypeHandle;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ChangeLinkMeta()
            {
                // The instance is created first, so it already exists when the TChangeLink type
                // initializer runs on the next line.
                MetaInstance = new Borland.Vcl.TChangeLink.ChangeLinkMeta();
                // Forces TChangeLink's static constructor, which in turn runs ImgList's, so
                // touching the meta class alone still initializes the unit.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TChangeLink).TypeHandle);
            }

            /// <summary>
            /// Creates a new link with no Sender and no handler; the caller must assign both before
            /// Change or Dispose does anything useful.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object toReturn = new TChangeLink();
                return toReturn;
            }
        }

        /// <summary>
        /// Release goes through TObjectHelper rather than calling Dispose directly on this object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// The class functions from here on take the meta reference as Self and return whatever
        /// TObjectHelper computes for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkClassFunction)]
        public static string ClassName(Borland.Vcl.TChangeLink.ChangeLinkMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkClassFunction)]
        public static bool ClassNameIs(Borland.Vcl.TChangeLink.ChangeLinkMeta Self, [System.Runtime.InteropServices.In]string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkClassFunction)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType ClassParent(Borland.Vcl.TChangeLink.ChangeLinkMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkClassFunction)]
        public static System.Type ClassInfo(Borland.Vcl.TChangeLink.ChangeLinkMeta Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkClassFunction)]
        public static bool InheritsFrom(Borland.Vcl.TChangeLink.ChangeLinkMeta Self, Borland.Delphi.ComponentClassType AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkClassFunction)]
        public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.TChangeLink.ChangeLinkMeta Self, [System.Runtime.InteropServices.In]string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(Borland.Delphi.MethodKind.mkClassFunction)]
        public static string MethodName(Borland.Vcl.TChangeLink.ChangeLinkMeta Self, System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// Looks up a member by name on this instance via TObjectHelper, unlike the static
        /// functions above, which work on the class reference.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object FieldAddress([System.Runtime.InteropServices.In]string AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        /// <summary>
        /// Message is passed by ref, so TObjectHelper.Dispatch can replace the caller's object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the ImgList unit's class constructor before any TChangeLink static or instance
        /// member is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TChangeLink()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ImgList).TypeHandle);
        }

        /// <summary>
        /// The parameterless constructor leaves every field at its default: no Sender, no handler,
        /// not disposed.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TChangeLink() : 
                base()
        {
        }
    }
}
