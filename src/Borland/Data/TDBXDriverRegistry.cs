using Borland.Delphi;
using Borland.Vcl;
using DelphiSystem = Borland.Delphi.Units.System;
using SysUtils = Borland.Vcl.Units.SysUtils;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Data
{
    /// <summary>
    /// Shared driver registry. LoaderNames maps each loader name to its loader object, and
    /// DriverList holds the loaded drivers. Every change to either list is made while holding the
    /// DriverList lock.
    /// </summary>
    [TUnitName("Borland.Data.DBXCommon")]
    public class TDBXDriverRegistry : System.IDisposable
    {
        internal static TDBXDriverRegistry Instance;
        internal TStringList LoaderNames;
        /// <summary>
        /// Incremented once per RegisterLoader call, before the duplicate check, so a rejected
        /// registration still counts.
        /// </summary>
        internal int ChangeCount;
        internal TThreadList DriverList;
        protected internal bool Disposed_;

        #region TDBXDriverRegistry class constructors
        [System.CLSCompliant(false), ComVisible(false)]
        public class TDBXDriverRegistryClass : ComponentClassType
        {
            public static TDBXDriverRegistryClass Singleton;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public TDBXDriverRegistryClass() : base()
            {
                this.FInstanceTypeHandle = typeof(TDBXDriverRegistry).TypeHandle;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            static TDBXDriverRegistryClass()
            {
                Singleton = new TDBXDriverRegistry.TDBXDriverRegistryClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDriverRegistry).TypeHandle);
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object NewInstance()
            {
                object Result = new TDBXDriverRegistry();
                return Result;
            }
        }
        #endregion
        
        #region TDBXDriverRegistry Class
        /// <summary>
        /// Case-insensitive linear search (SameText) by driver name. Returns the first matching
        /// index, or -1 when there is no match or the list is empty. Every entry must be a
        /// TDBXDriver.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int FindDriverIndex(TList ADrivers, [In]string AName)
        {
            TDBXDriver Driver;
            int Result;
            int i;
            int k;
            int i_ = -1;
            i = 0;
            // k ends up as Count and serves as the exclusive bound. The guard is needed because
            // do-while runs at least once. Example: Count 3 gives k 2, then 3, and i visits 0, 1
            // and 2.
            k = (ADrivers.Count - 1);
            if (k >= i)
            {
                k = (k + 1);
                do
                {
                    Driver = (ADrivers[i] as TDBXDriver);
                    if (SysUtils.SameText(Driver.DriverName, AName))
                    {
                        i_ = i;
                        break;
                    }
                    i = (i + 1);
                } while (i != k);
            }
            Result = i_;
            return Result;
        }
        /// <summary>
        /// Deletes and frees every driver whose FDriverLoader is ALoader. The index advances only
        /// when nothing was deleted, because Delete shifts the next entry into slot i. Example:
        /// [A(L), B(L), C(M)] with L removes A and B at index 0 and keeps C.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveDriversForLoader(TDBXDriverLoader ALoader)
        {
            TList Drivers;
            int i = default;
            // UnloadAllLoaders calls this while already holding the same lock, so this nested
            // LockList must be re-entrant for the calling thread.
            Drivers = DriverList.LockList();
            try
            {
                i = 0;
                while (i < Drivers.Count)
                {
                    TDBXDriver Driver = (Drivers[i] as TDBXDriver);
                    if (object.Equals(Driver.FDriverLoader, ALoader))
                    {
                        Drivers.Delete(i);
                        Driver.Free();
                    }
                    else
                    {
                        i = (i + 1);
                    }
                }
            }
            finally
            {
                DriverList.UnlockList();
            }
        }
        /// <summary>
        /// Tears loaders down from last registered to first. Each loader's drivers are removed and
        /// freed before the loader itself is freed, so no remaining driver points at a freed
        /// loader. An empty LoaderNames does nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UnloadAllLoaders()
        {
            DriverList.LockList();
            try
            {
                // Always works on the last entry, so deleting it never shifts an index still to be
                // visited.
                while (LoaderNames.Count > 0)
                {
                    RemoveDriversForLoader(LoaderNames.get_Objects(LoaderNames.Count - 1) as TDBXDriverLoader);
                    TObjectHelper.Free(LoaderNames.get_Objects(LoaderNames.Count - 1));
                    LoaderNames.Delete(LoaderNames.Count - 1);
                }
            }
            finally
            {
                DriverList.UnlockList();
            }
        }
        /// <summary>
        /// Throws TDBXError 22 when AName is already registered. Only after that check is
        /// FLoaderName set to AName and the pair added.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RegisterLoader([In]string AName, TDBXDriverLoader ALoader)
        {
            int i;
            ChangeCount = (ChangeCount + 1);
            DriverList.LockList();
            try
            {
                i = LoaderNames.IndexOf(AName);
                if (i >= 0)
                {
                    throw new TDBXError(22, Strings.ResourceStrings.ResolveString(66036) + AName);
                }
                ALoader.FLoaderName = AName;
                LoaderNames.AddObject(ALoader.FLoaderName, ALoader);
            }
            finally
            {
                DriverList.UnlockList();
            }
        }
        /// <summary>
        /// Tries loaders in registration order, and the first non-null driver wins. ADrivers must
        /// be the list already locked by the caller. Returns null when there are no loaders or none
        /// of them loads the definition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXDriver LoadDriverFromLoaders(TDBXDriverDef ADef, TList ADrivers)
        {
            TDBXDriver Result;
            TDBXDriver ResultDriver = default;
            int i;
            int j;
            TDBXDriverLoader Loader = default;
            Result = null;
            ResultDriver = null;
            j = 0;
            i = (LoaderNames.Count - 1);
            if (i >= j)
            {
                i = (i + 1);
                do
                {
                    Loader = LoaderNames.get_Objects(j) as TDBXDriverLoader;
                    ResultDriver = Loader.Load(ADef);
                    if (ResultDriver != null)
                    {
                        // This back-reference is what RemoveDriversForLoader matches on when a
                        // loader is unloaded.
                        ResultDriver.FDriverLoader = Loader;
                        ResultDriver.SetDriverName(ADef.FDriverName);
                        ResultDriver.SetDriverProperties(ADef.FDriverProperties);
                        string Factory;
                        string MetaDataFactory;
                        Factory = 
                          Borland.Data.Units.DBXCommon.ResolveDriverClass(ADef, Strings.ResourceStrings.ResolveString(66096), Strings.ResourceStrings.ResolveString(66112), Strings.ResourceStrings.ResolveString(66124), Strings.ResourceStrings.ResolveString(66096), out MetaDataFactory);
                        // The same resource string is passed as the second and fifth argument of
                        // ResolveDriverClass. The metadata factory is loaded only when the
                        // resolved factory differs from it, and that call needs the driver to be a
                        // TDBXDriverEx.
                        if (DelphiSystem.CompareStrings(Factory, Strings.ResourceStrings.ResolveString(66096)) != 0)
                        {
                            (ResultDriver as TDBXDriverEx).LoadMetaDataCommandFactory(Factory, MetaDataFactory);
                        }
                        ADrivers.Add(ResultDriver);
                        break;
                    }
                    j = (j + 1);
                } while (j != i);
            }
            Result = ResultDriver;
            return Result;
        }
        /// <summary>
        /// Lookup order: an already loaded driver by name, then the registered loaders, then a
        /// loader class resolved through ResolveDriverClass. That class is created from the shared
        /// class registry, registered, and the loaders are asked again. ADef's properties are
        /// applied to the returned driver even when it was already loaded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXDriver GetDriver(TDBXDriverDef ADef)
        {
            TDBXDriver ResultDriver = default;
            TDBXDriver Result;
            int i;
            TList Drivers = DriverList.LockList();
            TClassRegistry ClassRegistry = default;
            string Result2 = default;
            string s3 = default;
            try
            {
                i = FindDriverIndex(Drivers, ADef.FDriverName);
                if (i < 0)
                {
                    ResultDriver = LoadDriverFromLoaders(ADef, Drivers);
                    if (ResultDriver == null)
                    {
                        ClassRegistry = TClassRegistry.GetClassRegistry(TClassRegistry.ClassRegistryMetaclass.SharedMetaclass);
                        Result2 = Borland.Data.Units.DBXCommon.ResolveDriverClass(ADef, Strings.ResourceStrings.ResolveString(66144), "Borland.Data.TDBXDynalinkDriverLoader", Strings.ResourceStrings.ResolveString(66188), Strings.ResourceStrings.ResolveString(66220), out s3);
                        if (ClassRegistry.HasClass(Result2))
                        {
                            TDBXDriverLoader Loader = ClassRegistry.CreateInstance(Result2) as TDBXDriverLoader;
                            RegisterLoader(Result2, Loader);
                            ResultDriver = LoadDriverFromLoaders(ADef, Drivers);
                        }
                    }
                    // Searches again by name, so the result always comes from the list entry and
                    // not from the value returned by the loader.
                    i = FindDriverIndex(Drivers, ADef.FDriverName);
                }
                // Cleared so that only an entry found at index i is returned.
                ResultDriver = null;
                if (i >= 0)
                {
                    ResultDriver = (Drivers[i] as TDBXDriver);
                    ResultDriver.SetDriverProperties(ADef.FDriverProperties);
                }
              
            }
            finally
            {
                DriverList.UnlockList();
            }

            // Reported only after the lock is released. s3 is set only when the default-loader
            // branch ran; otherwise null is passed as the detail.
            if (ResultDriver == null)
            {
                RaiseDriverNotFound(ADef, s3);
            }
            Result = ResultDriver;
            return Result;
        }
        /// <summary>
        /// Reports error 22 through the definition's context. The message is formatted from the
        /// driver name, the assembly-name property and ADetail, in that order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RaiseDriverNotFound(TDBXDriverDef ADef, string ADetail)
        {
            TDBXContext Ctxt = ADef.FDBXContext;
            ADef.FDriverProperties.GetRequiredValue(Strings.ResourceStrings.ResolveString(66420));
            string sDriverAssemblyName = ADef.FDriverProperties.GetRequiredValue(Strings.ResourceStrings.ResolveString(66464));

            Ctxt.Error(22, SysUtils.WideFormat(DelphiSystem.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(66488)), new object[3] { ADef.FDriverName, sDriverAssemblyName, ADetail }));
        }
        /// <summary>
        /// Removes a driver by its name. An unknown name raises an assertion, and the separate i
        /// &gt; -1 check means nothing is deleted even if that call returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RemoveDriver(TDBXDriver ADriver)
        {
            int i;
            TList Drivers;
            Drivers = DriverList.LockList();
            try
            {
                i = FindDriverIndex(Drivers, ADriver.DriverName);
                if (i <= -1)
                {
                    DelphiSystem.RaiseAssertionFailed(Strings.ResourceStrings.ResolveString(66570), Strings.ResourceStrings.ResolveString(66608), 4729);
                }
                if (i > -1)
                {
                    // The list entry goes first, then the driver is closed and freed, all while
                    // the lock is held.
                    Drivers.Delete(i);
                    ADriver.Close();
                    ADriver.Free();
                }

            }
            finally
            {
                DriverList.UnlockList();
            }
        }
        /// <summary>
        /// Closes every driver but leaves each one in the list and unfreed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CloseAllDrivers()
        {
            int i;
            TList Drivers = DriverList.LockList();
            try
            {
                for (i = 0; i < Drivers.Count; i++)
                {
                    TDBXDriver Driver = (Drivers[i] as TDBXDriver);
                    Driver.Close();
                }
            }
            finally
            {
                DriverList.UnlockList();
            }
        }
        #region TDBXDriverRegistry()
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXDriverRegistry()
        {
            // Runs the DBXCommon unit's initialization before this type is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TDBXDriverRegistry()
        {
            LoaderNames = new TStringList();
            DriverList = new TThreadList();
        }
        #endregion
        #region Dispose()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            // A second call does nothing. Loaders and their drivers are released first, because
            // UnloadAllLoaders needs both lists still present.
            if (!Disposed_)
            {
                UnloadAllLoaders();
                System.Object TempIDisposable;
                // A ref argument must match the parameter type exactly, so each field goes through
                // an object variable. The value FreeAndNil leaves there is then written back into
                // the field.
                TempIDisposable = LoaderNames;
                SysUtils.FreeAndNil(ref TempIDisposable);
                LoaderNames = TempIDisposable as TStringList;
                TempIDisposable = DriverList;
                SysUtils.FreeAndNil(ref TempIDisposable);
                DriverList = TempIDisposable as TThreadList;
                Disposed_ = true;
            }
        }
        #endregion
        #region Free()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        #endregion
        #region ClassType()
        [return: TAliasType(typeof(ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        public ComponentClassType ClassType()
        {
            return TObjectHelper.ClassType(this);
        }
        #endregion
        #region ClassName()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string ClassName(TDBXDriverRegistry.TDBXDriverRegistryClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }
        #endregion
        #region ClassNameIs()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool ClassNameIs(TDBXDriverRegistry.TDBXDriverRegistryClass Self, [In]string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }
        #endregion
        #region ClassParent()
        [return: TAliasType(typeof(ComponentClassType))]
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static ComponentClassType ClassParent(TDBXDriverRegistry.TDBXDriverRegistryClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }
        #endregion
        #region ClassInfo()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Type ClassInfo(TDBXDriverRegistry.TDBXDriverRegistryClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }
        #endregion
        #region InheritsFrom()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static bool InheritsFrom(TDBXDriverRegistry.TDBXDriverRegistryClass Self, ComponentClassType AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }
        #endregion
        #region MethodAddress()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TDBXDriverRegistry.TDBXDriverRegistryClass Self, [In]string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }
        #endregion
        #region MethodName()
        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4u)]
        public static string MethodName(TDBXDriverRegistry.TDBXDriverRegistryClass Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }
        #endregion
        #region FieldAddress()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public object FieldAddress([In]string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }
        #endregion
        #region Dispatch()
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion
        #endregion
    }
}
