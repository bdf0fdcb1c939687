namespace Borland.Data
{
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    /// <summary>
    /// String-keyed object table built on Hashtable. Keys are compared exactly as given, so callers
    /// wanting case-insensitive lookup must normalize keys first, as the scanner does by
    /// lowercasing.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Data.DBXPlatformUtil")]
    public class TDBXObjectStore : System.Collections.Hashtable
    {
        #region TDBXObjectStore

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal object GetObject([In] string Name)
        {
            // Hashtable returns null for a key that is not present, so a missing entry and a
            // stored null look the same. A null Name throws ArgumentNullException.
            return base[Name];
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetObject([In] string Name, [In] object Value)
        {
            // Hashtable's indexer setter replaces an existing entry instead of throwing on a
            // duplicate key.
            base[Name] = (Value);
        }

        /// <include file="..\..\DocComments.xml" path="/TDBXObjectStore.Objects/*"/>
        [property: System.Runtime.CompilerServices.IndexerName("Objects"), Browsable(false)]
        public object this[[In] string Name]
        {
            // IndexerName makes this indexer appear as "Objects" to languages that use named
            // indexed properties.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return GetObject(Name);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                SetObject(Name, value);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TDBXObjectStore()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            // Runs the DBXPlatformUtil unit's type initializer before any store is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
        }

        #region TDBXObjectStore.Class_Create

        [global::System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class ObjectStoreClass : global::Borland.Delphi.ComponentClassType
        {
            public static TDBXObjectStore.ObjectStoreClass Instance;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ObjectStoreClass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(TDBXObjectStore).TypeHandle;
            }

            #endregion

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ObjectStoreClass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                // The shared class object is built once, in the type initializer, before
                // TDBXObjectStore's own initializer is forced to run.
                Instance = new Borland.Data.TDBXObjectStore.ObjectStoreClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.TDBXObjectStore).TypeHandle);
            }

            #region TDBXObjectStore.Class_Create

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create()
            {
                object v2 = new TDBXObjectStore();
                return v2;
            }
        }

        #endregion

        #endregion

    }
}

namespace EqualityComparers
{
    using global::System;
    using global::System.Collections;
    using global::System.ComponentModel;
    using global::System.Globalization;
    using global::System.Reflection;
    using global::System.Resources;
    using global::System.Runtime.CompilerServices;
    using global::System.Runtime.InteropServices;
    using Borland.Data;
    using Borland.Delphi;

    /// <summary>
    /// Defers equality and hashing to the objects' own Equals and GetHashCode. The results are
    /// consistent only as long as those two overrides agree with each other.
    /// </summary>
    internal class ObjectEqualityComparer : global::System.Collections.IEqualityComparer
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool Equals(object x, object y)
        {
            // x must be non-null. y may be null and is passed straight to x.Equals.
            var xx = (x);
            return xx.Equals(y);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetHashCode(object x)
        {
            // Must stay in step with Equals: objects that compare equal there have to return equal
            // hash codes here.
            var xx = (x);
            return xx.GetHashCode();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FreeInstance()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string GetClassName(ObjectHelperClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool ClassNameIs(ObjectHelperClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static ComponentClassType GetClassParent(ObjectHelperClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static global::System.Type GetClassInfo(ObjectHelperClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool InheritsFromClass(ObjectHelperClass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static MemberInfo GetMethodAddress(ObjectHelperClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string GetMethodName(ObjectHelperClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static ObjectEqualityComparer()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
            // Runs the DBXPlatformUtil unit's type initializer before the comparer is used.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
        }

        [global::System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class ObjectHelperClass : global::Borland.Delphi.ComponentClassType
        {
            public static ObjectEqualityComparer.ObjectHelperClass Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ObjectHelperClass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                FInstanceTypeHandle = typeof(ObjectEqualityComparer).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ObjectHelperClass()
            {
                global::Bootstrap.RuntimeInitializer.Initialize();
                // Instance is set before the comparer's type initializer is forced to run.
                Instance = new ObjectEqualityComparer.ObjectHelperClass();
                RuntimeHelpers.RunClassConstructor(typeof(ObjectEqualityComparer).TypeHandle);
            }

            #region ObjectEqualityComparer.Class_create

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create()
            {
                object v2 = new ObjectEqualityComparer();
                return v2;
            }
        }

        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        public ObjectEqualityComparer()
        {
            global::Bootstrap.RuntimeInitializer.Initialize();
        }
    }
}
