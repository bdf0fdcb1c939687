/*
 * Defines two record objects on the shared base classes: a page cache holding a name and a page
 * index, and the index it points to, which holds a title, a key and two sorted string lists. Each
 * class has a nested factory whose static constructor builds a single `Instance` describing the
 * class and can produce new objects through `CreateInstance`. A `PageIndex` starts with null
 * lists, so `InitializeLists` must run before `Names` or `Groups` are used. Its teardown releases
 * both lists, along with any lists stored as objects inside `Groups`.
 */
using System;
using System.Windows.Forms;
using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace PageCaching {
  // CLASS_DECLARATION
  internal class PageCache : DRAROVEL_BaseObject {
    // **** FIELDS AND PROPERTIES ****
    public PageIndexing.PageIndex Index = null;
    public string Name = null;

    // CONSTRUCTOR
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public PageCache() : base() {
      #region Code
      
      #endregion Code
    }

    // **** METHODS - eventually in class ****
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void doDestroy() {
      #region Code
      
      #endregion Code
    }

    // STATIC CONSTRUCTOR
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static PageCache() {
      // Runs the `GisAddressMatching` class constructor before any `PageCache` is used, so that
      // unit's static state is ready first.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
        typeof( LorlaRel.NDK.Units.GisAddressMatching ).TypeHandle);
    }
    // **** NESTED CLASSES (OBJECTS) ****
    // CLASS_DESCRIPTOR
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class Factory : DRAROVEL_BaseObject.BaseObjectClassInfo {
      #region -> Fields

      /// <summary>
      /// Set once by the static constructor below; holds the single descriptor for `PageCache`.
      /// </summary>
      public static PageCache.Factory Instance = null;
      #endregion Fields

      // CONSTRUCTOR
      #region -> Constructor
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public Factory() : base() {
        #region Code
        // Records which concrete type this descriptor stands for.
        FInstanceTypeHandle = typeof( PageCache ).TypeHandle;
        // Links the descriptor to the base object's descriptor, forming the class parent chain.
        FClassParent = DRAROVEL_BaseObject.BaseObjectClassInfo.BaseObjectClassInstance;
        #endregion Code
      }
      #endregion Constructor

      #region -> Static constructor
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static Factory() {
        // `Instance` is assigned before `PageCache`'s class constructor is forced to run, so code
        // triggered from there already sees it set.
        Instance = new PageCache.Factory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          typeof( PageCache ).TypeHandle);
      }
      #endregion Static constructor

      #region -> Protected, Public

      #region ->  newInstance
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance() {
        #region Code
        // Uses the parameterless constructor, so `Index` and `Name` come back null and must be set
        // by the caller.
        var retobj = new PageCache();
        return retobj;
        #endregion Code
      }
      #endregion END newInstance

      #endregion END Protected, Public

    } // END CLASS Factory
  } // END CLASS PageCache
} // END NAMESPACE PageCaching

namespace PageIndexing {
  // CLASS_DECLARATION
  internal class PageIndex : DRAROVEL_BaseObjectDisposable {
    // **** FIELDS AND PROPERTIES ****
    public string Title = null;
    public string Key = null;
    /// <summary>
    /// Null until `InitializeLists` runs; afterwards it is sorted and ignores duplicates.
    /// </summary>
    public TStringList Names = null;
    /// <summary>
    /// Each entry may carry a `TStringList` as its object, and `FreeLists` releases those child
    /// lists together with this one.
    /// </summary>
    public TStringList Groups = null;

    // CONSTRUCTOR
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public PageIndex() : base() {
      #region Code
      
      #endregion Code
    }

    // **** METHODS - eventually in class ****
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void doDestroy() {
      #region Code
      // Teardown releases both lists; `FreeLists` checks for null, so this also works on an index
      // whose lists were never created.
      FreeLists();
      #endregion Code
    }

    #region ->  InitializeLists
    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void InitializeLists() {
      #region Code
      Names = new Borland.Vcl.TStringList();
      // With `Sorted` set, strings are kept in order, and together with `dupIgnore` adding a
      // string that is already present has no effect, so each name appears at most once.
      Names.Sorted = true;
      Names.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;

      Groups = new Borland.Vcl.TStringList();
      Groups.Sorted = true;
      Groups.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
      #endregion Code
    }
    #endregion END InitializeLists

    #region ->  FreeLists
    [System.Runtime.CompilerServices.MethodImpl(
      System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void FreeLists() {
      #region Code
      if( Names != null ) {
          {
            // `FreeObject` takes an `object` by reference, so the field is copied into a local,
            // passed, and whatever is left in the reference is cast back into `Names`.
            object namesObj = Names;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref namesObj );
            Names = ((Borland.Vcl.TStringList)( namesObj ));
          }
      }

      if( Groups != null ) {
        // Walks every index in `Groups`: for Count 3, last becomes 2 and then 3, and i visits 0, 1
        // and 2; for Count 0, last is -1 and the loop is skipped.
        int first = 0;
        int last = Groups.Count - 1;
        int i = first;
        if( last >= i ) {
          // `last` is raised to Count so the do-while can stop on `i != last` after handling the
          // final index.
          ++last;
          do
          {
            // The `as` cast passes null for any slot whose object is not a `TStringList`.
            LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil( Groups.get_Objects(i) as Borland.Vcl.TStringList);
            ++i;
          }
          while( i != last);
        }
        {
          // The child lists are released before their container, because they are read out of
          // `Groups` through `get_Objects`.
          object groupsObj = Groups;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref groupsObj );
          Groups = ((Borland.Vcl.TStringList)( groupsObj ));
        }
      }
      #endregion Code
    }
    #endregion END FreeLists

    #region Static constructor
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static PageIndex() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
        typeof( LorlaRel.NDK.Units.GisAddressMatching ).TypeHandle);
    }
    #endregion Static constructor

    // **** NESTED CLASSES (OBJECTS) - eventually in class ****
    // CLASS_DESCRIPTOR
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class IndexFactory : DRAROVEL_BaseObjectDisposable.DisposableClassInfo {
      #region -> Fields

      /// <summary>
      /// Set once by the static constructor below; holds the single descriptor for `PageIndex`.
      /// </summary>
      public static PageIndex.IndexFactory Instance = null;
      #endregion Fields

      // CONSTRUCTOR
      #region -> Constructor
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public IndexFactory() : base() {
        #region Code
        FInstanceTypeHandle = typeof( PageIndex ).TypeHandle;
        // The parent is the disposable base descriptor, which matches `PageIndex` deriving from
        // the disposable base object.
        FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
        #endregion Code
      }
      #endregion Constructor

      #region -> Static constructor
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static IndexFactory() {
        // As with the cache factory, `Instance` exists before `PageIndex`'s class constructor
        // runs.
        Instance = new PageIndex.IndexFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
          typeof( PageIndex ).TypeHandle);
      }
      #endregion Static constructor

      #region -> Protected, Public

      #region ->  newInstance
      [System.Runtime.CompilerServices.MethodImpl(
        System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance() {
        #region Code
        // The returned index has null lists until the caller invokes `InitializeLists`.
        var retobj = new PageIndex();
        return retobj;
        #endregion Code
      }
      #endregion END newInstance

      #endregion END Protected, Public

    } // END CLASS IndexFactory
  } // END CLASS PageIndex
} // END NAMESPACE PageIndexing
