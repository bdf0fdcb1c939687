/*
 * Keeps a list of components that drops each member on its own once that component is freed.
 * Notify hooks every add, extract and delete: added items are registered with a shared notifier
 * component, and removed items are unregistered. When a registered component goes away, the
 * notifier calls HandleFreeNotify, which extracts it from the list. The typed members only narrow
 * the base list's object API to Component, and ListFactory builds instances for code that creates
 * lists through a metaclass.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using Borland.Vcl;
using Borland.Delphi;
using Components;
using EventCallbacks;

namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.Contnrs")]
    public class TComponentList : TObjectList
    {
        /// <summary>
        /// Made on the first Notify call and shared by all items; every watched component reports
        /// its removal to this one object.
        /// </summary>
        internal System.ComponentModel.Component FreeNotifier;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Notify(Object Instance,
            TListNotification Action)
        {

            /// FOwnerRemovedNotifier:
            if (FreeNotifier == null)
            {
                // Made lazily, so a list that never gets a notification allocates no notifier; its
                // remove handler routes each free notification back into this list.
                FreeNotifier = new DelphiComponent(null);
                (FreeNotifier as DelphiComponent).SetRemoveNotifyHandler(new ComponentEventCallback(HandleFreeNotify));
            }

            switch (Action)
            {
                case TListNotification.lnAdded:

                    // Null entries get no registration.
                    if (Instance != null)
                        TComponentHelper.FreeNotification(Instance as System.ComponentModel.Component, FreeNotifier);

                    break;

                // Extraction and deletion both detach the item, so a component that has left the
                // list no longer calls back into it.
                case TListNotification.lnExtracted:
                case TListNotification.lnDeleted:
                    if (Instance != null)
                        TComponentHelper.RemoveFreeNotification(Instance as System.ComponentModel.Component, FreeNotifier);

                    break;
            }

            // The base notification runs after registration, so the item is already watched when
            // base handling happens.
            base.Notify(Instance, Action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal System.ComponentModel.Component GetItems(Int32 Index)
        {
            // A stored object that is not a Component comes back as null rather than throwing.
            return base[Index] as System.ComponentModel.Component;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetItems(Int32 Index, System.ComponentModel.Component AComponent)
        {
            base[Index] = AComponent;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void HandleFreeNotify(Object Sender, System.ComponentModel.Component AComponent)
        {
            // Taking the freed component out by Extract raises an extraction notification, and
            // Notify then detaches it.
            Extract(AComponent);
        }

		[MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // The flag makes a repeated Dispose a no-op.
            if (!Disposed_)
            {
                base.Dispose();
                // Freed after base disposal, so any Notify calls during base disposal still find
                // the notifier.
                TObjectHelper.Free(FreeNotifier);
                Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TComponentList()
        {
            // Forces the Contnrs unit's static setup to run before this class is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Add(System.ComponentModel.Component AComponent)
        {
            return base.Add(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.ComponentModel.Component Extract(System.ComponentModel.Component Item)
        {
            return base.Extract(Item) as System.ComponentModel.Component;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int Remove(System.ComponentModel.Component AComponent)
        {
            return base.Remove(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int IndexOf(System.ComponentModel.Component AComponent)
        {
            return base.IndexOf(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.ComponentModel.Component First()
        {
            return base.First() as System.ComponentModel.Component;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public System.ComponentModel.Component Last()
        {
            return base.Last() as System.ComponentModel.Component;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Insert(Int32 Index, System.ComponentModel.Component AComponent)
        {
            base.Insert(Index, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComponentList()
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComponentList(bool AOwnsObjects) : base(AOwnsObjects)
        {
        }
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class ListFactory : TObjectList.ObjectListMetaclass
        {
            /// <summary>
            /// Single factory set up by the static constructor.
            /// </summary>
            public static TComponentList.ListFactory SharedInstance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ListFactory()
            {
                // The shared factory is assigned first, then TComponentList's own static setup is
                // forced.
                SharedInstance = new TComponentList.ListFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TComponentList).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ListFactory()
            {
                // Records the type this factory produces and links it to the TObjectList factory
                // as its parent.
                FInstanceTypeHandle = typeof(TComponentList).TypeHandle;
                FClassParent = TObjectList.ObjectListMetaclass.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateList()
            {
                Object hkxsrmu = new TComponentList();
                return hkxsrmu;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateList(bool AOwnsObjects)
            {
                // The ownership flag goes to the base list; it decides whether the list owns its
                // items.
                Object hkxsrmu = new TComponentList(AOwnsObjects);
                return hkxsrmu;
            }
        }

        /// <summary>
        /// Shown to other .NET languages as Items and hidden from the designer's property browser.
        /// </summary>
        [IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public System.ComponentModel.Component this[Int32 Index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetItems(Index);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetItems(Index, value);
            }
        }
    }
}
