/*
 * Defines a tightly packed record that holds an ordinal, a scale and an anchor point. It also
 * defines a base object class, a point list built on Borland.Vcl.TObjectList, and the PointItem
 * wrapper that the list stores. Points enter the list through Add or Insert, which wrap each one
 * in a new PointItem, and the Items indexer reads and writes the X and Y of that wrapper. The
 * static constructors of PointRecord, ObjectBase, DRAROVEL_PointList and PointItem first force the
 * GisTopology or GisDefs unit class to initialise. Each nested metaclass creates its shared
 * Instance and then runs its outer type's class constructor.
 */
namespace PackedRecords {
    /// <summary>
    /// Sequential layout with Pack = 1 places Ordinal, Scale and Anchor in declaration order with
    /// no padding, so the 8-byte Scale starts at offset 4, right after the 4-byte int, instead of
    /// being aligned to offset 8.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
    internal struct PointRecord {
        public int Ordinal;
        public double Scale;
        public LorlaRel.NDK.DRAROVEL_Point Anchor;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static PointRecord() {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTopology).TypeHandle);
        }
    }
}
namespace TopologyNodes {
    /// <summary>
    /// Instance members act on this object, while the static query members take an ObjectMetaclass,
    /// so they can be asked of a class reference without creating an object; every member delegates
    /// to Borland.Delphi.TObjectHelper.
    /// </summary>
    internal class ObjectBase {
        public LorlaRel.NDK.DRAROVEL_Point Location;
        public bool IsFrozen;
        public bool IsOwned;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Destroy() {
            // Destroy releases nothing itself; it hands this object to TObjectHelper.Free.
            Borland.Delphi.TObjectHelper.Free(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string GetClassName(ObjectBase.ObjectMetaclass AClass) {
            return Borland.Delphi.TObjectHelper.ClassName(AClass);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool IsClassNamed(ObjectBase.ObjectMetaclass AClass, [System.Runtime.InteropServices.In] string AName) {
            // Compares the metaclass's class name with AName through TObjectHelper.ClassNameIs.
            return Borland.Delphi.TObjectHelper.ClassNameIs(AClass, AName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(ObjectBase.ObjectMetaclass AClass) {
            // Yields the parent class reference of AClass as TObjectHelper reports it.
            return Borland.Delphi.TObjectHelper.ClassParent(AClass);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type GetClassInfo(ObjectBase.ObjectMetaclass AClass) {
            return Borland.Delphi.TObjectHelper.ClassInfo(AClass);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(ObjectBase.ObjectMetaclass AClass, Borland.Delphi.ComponentClassType AParent) {
            // Tests whether AClass derives from AParent through TObjectHelper.InheritsFrom.
            return Borland.Delphi.TObjectHelper.InheritsFrom(AClass, AParent);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo GetMethodAddress(ObjectBase.ObjectMetaclass AClass, [System.Runtime.InteropServices.In] string AName) {
            // The method is looked up by name and returned as a reflection MemberInfo, not a raw
            // address; GetMethodName accepts that MemberInfo to map it back to a name.
            return Borland.Delphi.TObjectHelper.MethodAddress(AClass, AName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string GetMethodName(ObjectBase.ObjectMetaclass AClass, System.Reflection.MemberInfo AMethod) {
            return Borland.Delphi.TObjectHelper.MethodName(AClass, AMethod);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetFieldAddress([System.Runtime.InteropServices.In] string AName) {
            // The named field comes back as a plain object, so callers must cast it to the type
            // they expect.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object AMessage) {
            // AMessage is passed by reference, so any replacement the helper makes to the message
            // object reaches the caller.
            Borland.Delphi.TObjectHelper.Dispatch(this, ref AMessage);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static ObjectBase() {
            // Forces GisTopology initialisation before ObjectBase is used, matching PointRecord.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTopology).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public ObjectBase() {
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ObjectMetaclass : Borland.Delphi.ComponentClassType {
            public static ObjectBase.ObjectMetaclass Instance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public ObjectMetaclass() {
                // Binds this metaclass to ObjectBase; unlike PointListClass, no FClassParent is
                // assigned here.
                FInstanceTypeHandle = typeof(ObjectBase).TypeHandle;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static ObjectMetaclass() {
                // Instance is assigned before ObjectBase's class constructor runs, so it is
                // already non-null when that constructor, and the GisTopology one it triggers,
                // executes.
                Instance = new ObjectBase.ObjectMetaclass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ObjectBase).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
                // Builds an ObjectBase through its parameterless constructor and returns it typed
                // as object.
                object res = new ObjectBase();
                return res;
            }
        }
    }
}
namespace LorlaRel.NDK {
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
    public class DRAROVEL_PointList : Borland.Vcl.TObjectList {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal DRAROVEL_Point getItem([System.Runtime.InteropServices.In] int _index) {
            // The slot is cast with as, so if it holds anything other than a PointItem the cast
            // yields null and reading .Point throws NullReferenceException; an index out of range
            // fails in the base indexer first.
            return (base[_index] as PointItems.PointItem).Point;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void setItem([System.Runtime.InteropServices.In] int _index, [System.Runtime.InteropServices.In] DRAROVEL_Point _val) {
            // Only X and Y are copied from _val into the stored point, and the result is written
            // back to the item; for example, a stored point (1, 2) set with (5, 6) becomes (5, 6),
            // while any other fields of the stored point keep their old values.
            DRAROVEL_Point pt = (base[_index] as PointItems.PointItem).Point;
            pt.X = _val.X;
            pt.Y = _val.Y;
            (base[_index] as PointItems.PointItem).Point = pt;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose() {
            // Disposed_ makes a second Dispose call do nothing; the list is cleared while still
            // live, the base is disposed, and only then is the flag set.
            if (!Disposed_) {
                Clear();
                base.Dispose();
                Disposed_ = true;
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int Add([System.Runtime.InteropServices.In] DRAROVEL_Point _val) {
            // The argument is a PointItem, not a DRAROVEL_Point, so this call goes to the inherited
            // Add rather than back into this overload. The returned index comes from the base
            // list.
            return Add(new PointItems.PointItem(_val));
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Insert([System.Runtime.InteropServices.In] int _index, [System.Runtime.InteropServices.In] DRAROVEL_Point _val) {
            // As with Add, the PointItem argument routes this call to the inherited Insert at
            // _index rather than back into this overload; each call wraps the point in a fresh
            // PointItem.
            Insert(_index, new PointItems.PointItem(_val));
        }
        /// <summary>
        /// IndexerName exposes the indexer as Items to other .NET languages and Browsable(false)
        /// hides it from property browsers; reads go through getItem and writes through setItem.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_Point this[[System.Runtime.InteropServices.In] int _index] {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return getItem(_index);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                setItem(_index, value);
            }
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_PointList() {
            // Forces GisDefs initialisation before the list type is used, the same unit PointItem
            // depends on.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_PointList() {
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_PointList(bool AOwnsObjects) : base(AOwnsObjects) {
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class PointListClass : Borland.Vcl.TObjectList.ObjectListMetaclass {
            public static DRAROVEL_PointList.PointListClass Instance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PointListClass() {
                // Ties this metaclass to DRAROVEL_PointList and records its parent class reference.
                FInstanceTypeHandle = typeof(DRAROVEL_PointList).TypeHandle;
                FClassParent = Borland.Vcl.TObjectList.ObjectListMetaclass.Instance;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PointListClass() {
                // Same order as the other metaclasses: Instance exists before DRAROVEL_PointList's
                // class constructor, and through it GisDefs, is run.
                Instance = new DRAROVEL_PointList.PointListClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_PointList).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance() {
                // Mirrors the parameterless list constructor.
                object res = new DRAROVEL_PointList();
                return res;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(bool AOwnsObjects) {
                // Mirrors the owning-flag constructor, forwarding AOwnsObjects unchanged.
                object res = new DRAROVEL_PointList(AOwnsObjects);
                return res;
            }
        }
    }
}
namespace PointItems {
    /// <summary>
    /// A single owned point entry stored in DRAROVEL_PointList.
    /// </summary>
    internal class PointItem {
        /// <summary>
        /// Only X and Y are ever assigned by this class; any other fields of the point stay at
        /// their default values unless set elsewhere.
        /// </summary>
        public LorlaRel.NDK.DRAROVEL_Point Point;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PointItem([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point APoint) {
            // X and Y are copied one by one rather than the whole point being assigned; setItem in
            // the list follows the same two-field rule.
            Point.X = APoint.X;
            Point.Y = APoint.Y;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Destroy() {
            // Like ObjectBase.Destroy, freeing is delegated to TObjectHelper.Free.
            Borland.Delphi.TObjectHelper.Free(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType() {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string GetClassName(PointItem.PointItemClass AClass) {
            // Static queries below take a PointItemClass reference and forward to TObjectHelper
            // exactly as ObjectBase's do.
            return Borland.Delphi.TObjectHelper.ClassName(AClass);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool IsClassNamed(PointItem.PointItemClass AClass, [System.Runtime.InteropServices.In] string AName) {
            return Borland.Delphi.TObjectHelper.ClassNameIs(AClass, AName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(PointItem.PointItemClass AClass) {
            return Borland.Delphi.TObjectHelper.ClassParent(AClass);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type GetClassInfo(PointItem.PointItemClass AClass) {
            return Borland.Delphi.TObjectHelper.ClassInfo(AClass);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(PointItem.PointItemClass AClass, Borland.Delphi.ComponentClassType AParent) {
            return Borland.Delphi.TObjectHelper.InheritsFrom(AClass, AParent);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo GetMethodAddress(PointItem.PointItemClass AClass, [System.Runtime.InteropServices.In] string AName) {
            return Borland.Delphi.TObjectHelper.MethodAddress(AClass, AName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(4u)]
        public static string GetMethodName(PointItem.PointItemClass AClass, System.Reflection.MemberInfo AMethod) {
            return Borland.Delphi.TObjectHelper.MethodName(AClass, AMethod);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetFieldAddress([System.Runtime.InteropServices.In] string AName) {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Dispatch(ref object AMessage) {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref AMessage);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static PointItem() {
            // Forces GisDefs initialisation before PointItem is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
        }
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class PointItemClass : Borland.Delphi.ComponentClassType {
            public static PointItem.PointItemClass Instance;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PointItemClass() {
                FInstanceTypeHandle = typeof(PointItem).TypeHandle;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PointItemClass() {
                // Instance is created before PointItem's class constructor, and through it GisDefs
                // initialisation, is triggered.
                Instance = new PointItem.PointItemClass();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PointItem).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point APoint) {
                object res = new PointItem(APoint);
                return res;
            }
        }
    }
}
