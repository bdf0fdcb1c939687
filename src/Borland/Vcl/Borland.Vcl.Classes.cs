#pragma warning disable 1717
namespace Borland.Vcl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;

    /// <summary>
    ///   TOwnedCollection
    /// </summary>
    [TUnitName("Borland.Vcl.Classes")]
    public class TOwnedCollection : TCollection
    {

        /// <summary>
        /// Owner reported by GetOwner. Only the constructor assigns it in this class, and it may be
        /// null.
        /// </summary>
        internal MarshalByRefObject OwnerObject;

        /// <summary>
        ///   GetOwner
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override MarshalByRefObject GetOwner()
        {
            MarshalByRefObject result;

            result = OwnerObject;

            return result;
        }

        /// <summary>
        ///   Create
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TOwnedCollection(MarshalByRefObject AOwner, TCollectionItem.CollectionItemFactory ItemClass)
            : base(ItemClass)
        {
            // The owner is stored after the base constructor has run, so GetOwner returns null
            // while the base constructor is still running.
            OwnerObject = AOwner;
            return;
        }

        /// <summary>
        ///   Метакласс для TOwnedCollection
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class OwnedCollectionFactory : TCollection.TCollectionMetaclass
        {
            /// <summary>
            ///   Экземпляр метакласса
            /// </summary>
            public static OwnedCollectionFactory Instance127 = new OwnedCollectionFactory();

            /// <summary>
            ///   Create
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public OwnedCollectionFactory()
            {
                // Metaclass record: the type it creates and its parent metaclass, TCollection's.
                FInstanceTypeHandle = typeof(TOwnedCollection).TypeHandle;
                FClassParent = TCollection.TCollectionMetaclass.Instance;
                return;
            }

            /// <summary>
            ///   Create
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateCollection(MarshalByRefObject AOwner, TCollectionItem.CollectionItemFactory ItemClass)
            {
                object result;

                // The kind of items the collection holds comes from ItemClass, not from this
                // factory.
                result = new TOwnedCollection(AOwner, ItemClass);

                return result;
            }
        }
    }
}
