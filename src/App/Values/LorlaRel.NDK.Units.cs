/*
 * Wraps single values in small classes and keeps LorlaRel.NDK.DRAROVEL_Point entries in an ordered
 * object list. IntValueBox, PointBox and StringRecord each hold plain data and route Release and
 * their class-level queries to Borland.Delphi.TObjectHelper. Each one has a nested factory that
 * inherits ComponentClassType, stands in as its class reference and builds instances through
 * CreateInstance. PointPath keeps its PointModel.PointItem entries sorted by X and then Y, which
 * lets FillValuesAtPoint stop scanning early. Every static constructor here first runs the static
 * constructor of LorlaRel.NDK.Units.GisGeocoding, so touching any of these types initializes that
 * class.
 */
using System;
namespace App.Values
{
#region IntValueBox
    /// <summary>
    /// Holds one int in a class instance, so the value can travel as a reference-typed object; the
    /// rest of the class reaches the Delphi object helpers.
    /// </summary>
    internal class IntValueBox
    {
        /// <summary>
        /// Public and writable with no checks, so any holder of the box can change the stored int
        /// after construction.
        /// </summary>
        public int Value;
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public IntValueBox([System.Runtime.InteropServices.In] int value) : base()
        {
            Value = value;
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Release()
        {
            // Freeing goes through TObjectHelper.Free rather than code in this class; the class
            // holds only an int, so nothing has to be cleared beforehand.
            Borland.Delphi.TObjectHelper.Free(this);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType()
        {
            // Asks TObjectHelper for the class reference of this instance, the same kind of
            // ComponentClassType object that IntValueBoxFactory represents.
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
    
        /// <summary>
        /// Acts as the class reference for IntValueBox; the static query methods below take an
        /// instance of it in place of a type.
        /// </summary>
        [System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public class IntValueBoxFactory : Borland.Delphi.ComponentClassType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public IntValueBoxFactory() : base()
            {
                // Binds this class reference to IntValueBox, and TObjectHelper works from this
                // handle when it answers queries made through the factory.
                FInstanceTypeHandle = typeof(IntValueBox).TypeHandle;
            }
    
            /// <summary>
            /// One shared factory, filled in by the static constructor below; code should use it
            /// rather than making new factories.
            /// </summary>
            public static IntValueBox.IntValueBoxFactory Instance;
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static IntValueBoxFactory()
            {
                // Instance is assigned before IntValueBox's own static constructor runs, so it is
                // already set when that initialization chain reaches GisGeocoding.
                Instance = new IntValueBox.IntValueBoxFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IntValueBox).TypeHandle);
            }
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([System.Runtime.InteropServices.In] int value)
            {
                // Returned as object, so callers must cast to IntValueBox to read Value.
                object result = new IntValueBox(value);
                return result;
            }
        }
    
        /// <summary>
        /// Each class-level query below forwards its factory argument unchanged to TObjectHelper
        /// and reads no instance data; pass IntValueBoxFactory.Instance as classRef.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string GetClassName(IntValueBox.IntValueBoxFactory classRef)
        {
            return Borland.Delphi.TObjectHelper.ClassName(classRef);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static bool IsClassNamed(IntValueBox.IntValueBoxFactory classRef, [System.Runtime.InteropServices.In] string name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(IntValueBox.IntValueBoxFactory classRef)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(classRef);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Type GetClassInfo(IntValueBox.IntValueBoxFactory classRef)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(classRef);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static bool IsSubclassOf(IntValueBox.IntValueBoxFactory classRef, Borland.Delphi.ComponentClassType parentClass)
        {
            // True when the class behind classRef inherits from parentClass, as
            // TObjectHelper.InheritsFrom decides.
            return Borland.Delphi.TObjectHelper.InheritsFrom(classRef, parentClass);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Reflection.MemberInfo GetMethodAddress(IntValueBox.IntValueBoxFactory classRef, [System.Runtime.InteropServices.In] string name)
        {
            // Looks up a method by name and returns it as reflection MemberInfo; GetMethodName
            // below does the reverse lookup.
            return Borland.Delphi.TObjectHelper.MethodAddress(classRef, name);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string GetMethodName(IntValueBox.IntValueBoxFactory classRef, System.Reflection.MemberInfo method)
        {
            return Borland.Delphi.TObjectHelper.MethodName(classRef, method);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetFieldAddress([System.Runtime.InteropServices.In] string name)
        {
            // Unlike the static queries, this acts on the instance itself and returns whatever
            // TObjectHelper.FieldAddress finds under that field name.
            return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object message)
        {
            // The message is passed by ref, so anything TObjectHelper.Dispatch stores in it is
            // seen by the caller.
            Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static IntValueBox()
        {
            // Forces GisGeocoding's static constructor to run before IntValueBox is used;
            // IntValueBoxFactory triggers this chain as well.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGeocoding).TypeHandle);
        }
    }
#endregion
}
namespace App.PointBoxes
{
#region PointBox
    /// <summary>
    /// Wraps a DRAROVEL_Point in a class instance so it can be kept in object lists and freed with
    /// Release.
    /// </summary>
    internal class PointBox
    {
        /// <summary>
        /// Public and writable; the struct given to the constructor is stored in the box as it
        /// stands.
        /// </summary>
        public LorlaRel.NDK.DRAROVEL_Point Point;
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PointBox([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point point) : base()
        {
            Point = point;
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Release()
        {
            // Freeing the box goes through TObjectHelper.Free, the same as for the other wrapper
            // classes in this file.
            Borland.Delphi.TObjectHelper.Free(this);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
    
        [System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public class PointBoxFactory : Borland.Delphi.ComponentClassType
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PointBoxFactory() : base()
            {
                // Binds PointBoxFactory to PointBox; unlike PointPathFactory, it does not set
                // FClassParent here.
                FInstanceTypeHandle = typeof(PointBox).TypeHandle;
            }
    
            public static PointBox.PointBoxFactory Instance;
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PointBoxFactory()
            {
                // Creates the shared factory and then runs PointBox's static constructor, which in
                // turn runs GisGeocoding's.
                Instance = new PointBox.PointBoxFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PointBox).TypeHandle);
            }
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point point)
            {
                // The point is copied into the new box, and the result is typed as object, so
                // callers cast it back to PointBox.
                object result = new PointBox(point);
                return result;
            }
        }
    
        /// <summary>
        /// Like the IntValueBox queries, these static members take PointBoxFactory.Instance as the
        /// class reference and forward it to TObjectHelper.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string GetClassName(PointBox.PointBoxFactory classRef)
        {
            return Borland.Delphi.TObjectHelper.ClassName(classRef);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static bool IsClassNamed(PointBox.PointBoxFactory classRef, [System.Runtime.InteropServices.In] string name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(PointBox.PointBoxFactory classRef)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(classRef);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Type GetClassInfo(PointBox.PointBoxFactory classRef)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(classRef);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static bool IsSubclassOf(PointBox.PointBoxFactory classRef, Borland.Delphi.ComponentClassType parentClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(classRef, parentClass);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Reflection.MemberInfo GetMethodAddress(PointBox.PointBoxFactory classRef, [System.Runtime.InteropServices.In] string name)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(classRef, name);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string GetMethodName(PointBox.PointBoxFactory classRef, System.Reflection.MemberInfo method)
        {
            return Borland.Delphi.TObjectHelper.MethodName(classRef, method);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetFieldAddress([System.Runtime.InteropServices.In] string name)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static PointBox()
        {
            // Makes GisGeocoding's static initialization run before PointBox is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGeocoding).TypeHandle);
        }
    }
#endregion
}
namespace GeocodingMappings
{
#region StringRecord
    /// <summary>
    /// A plain holder for five independent strings, with no constructor arguments and no checks on
    /// what is stored.
    /// </summary>
    internal class StringRecord
    {
        /// <summary>
        /// All five text fields start as null until a caller assigns them, because the constructor
        /// sets none of them.
        /// </summary>
        public string FirstText;
    
        public string SecondText;
    
        public string ThirdText;
    
        public string FourthText;
    
        public string FifthText;
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Release()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public Borland.Delphi.ComponentClassType GetClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }
    
        [System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public class StringRecordFactory : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Shared class reference for StringRecord, assigned once in the static constructor
            /// below.
            /// </summary>
            public static StringRecord.StringRecordFactory Instance;
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public StringRecordFactory() : base()
            {
                // Binds StringRecordFactory to StringRecord so that TObjectHelper queries made
                // through it describe that type.
                FInstanceTypeHandle = typeof(StringRecord).TypeHandle;
            }
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static StringRecordFactory()
            {
                // Same order as the other factories: Instance first, then StringRecord's static
                // constructor, which runs GisGeocoding's.
                Instance = new StringRecord.StringRecordFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(StringRecord).TypeHandle);
            }
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Takes no arguments, so the record it returns has all five text fields set to
                // null.
                object result = new StringRecord();
                return result;
            }
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string GetClassName(StringRecord.StringRecordFactory classRef)
        {
            return Borland.Delphi.TObjectHelper.ClassName(classRef);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static bool IsClassNamed(StringRecord.StringRecordFactory classRef, [System.Runtime.InteropServices.In] string name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
        public static Borland.Delphi.ComponentClassType GetClassParent(StringRecord.StringRecordFactory classRef)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(classRef);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Type GetClassInfo(StringRecord.StringRecordFactory classRef)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(classRef);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static bool IsSubclassOf(StringRecord.StringRecordFactory classRef, Borland.Delphi.ComponentClassType parentClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(classRef, parentClass);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static System.Reflection.MemberInfo GetMethodAddress(StringRecord.StringRecordFactory classRef, [System.Runtime.InteropServices.In] string name)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(classRef, name);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.TMethodAttribute(0x4)]
        public static string GetMethodName(StringRecord.StringRecordFactory classRef, System.Reflection.MemberInfo method)
        {
            return Borland.Delphi.TObjectHelper.MethodName(classRef, method);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public object GetFieldAddress([System.Runtime.InteropServices.In] string name)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static StringRecord()
        {
            // Runs GisGeocoding's static constructor before StringRecord is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGeocoding).TypeHandle);
        }
    
        /// <summary>
        /// Leaves every text field null and only calls the base constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public StringRecord() : base()
        {
        }
    }
#endregion
}
namespace App.Paths
{
#region PointPath
    /// <summary>
    /// An object list of PointModel.PointItem entries kept in ascending order by Point.X, then
    /// Point.Y. New entries at equal coordinates are inserted in front of existing ones, and
    /// FillValuesAtPoint depends on this order.
    /// </summary>
    internal class PointPath : Borland.Vcl.TObjectList
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void AddOrderedPoint([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point point, [System.Runtime.InteropServices.In] int index)
        {
            // insertAt starts at -1, meaning append at the end. A position of 0 or more means
            // insert there, and -2 means the entry already exists and nothing is added.
            PointModel.PointItem item = null;
            int i;
            int last;
            int insertAt = -1;
            int first = 0;
            last = Count - 1;
            i = first;
            // An empty list skips the scan, so insertAt stays -1 and the new item is appended as
            // the first entry.
            if (last >= i)
            {
                // Changes last into an exclusive bound (Count), so the do-while visits indexes 0
                // through Count-1.
                last++;
                do
                {
                    // Every entry must be a PointItem: the as-cast yields null for any other
                    // object, and reading item.Point would then throw NullReferenceException.
                    item = this[i] as PointModel.PointItem;
                    // Entries with a smaller X come before the new point, so the loop moves past
                    // them.
                    if (!(item.Point.X < point.X))
                    {
                        // Reached when item.X >= point.X; this branch is taken when item.X is
                        // greater, or when the X values are equal and item.Y >= point.Y, which
                        // means the item does not sort before the point.
                        if ((item.Point.X != point.X) || !(item.Point.Y < point.Y))
                        {
                            // Only the first entry that is not smaller than the point is compared.
                            // If an earlier-added entry with the same coordinates and index sits
                            // behind a newer one with a different index, a second copy is added.
                            if ((item.Index == index) && (item.Point.X == point.X) && (item.Point.Y == point.Y))
                            {
                                // Same coordinates and the same index mean the pair is already
                                // present; -2 stops the scan and blocks the insert below.
                                insertAt = -2;
                                break;
                            }
                            else
                            {
                                // Example: for a list (1,5),(2,3),(2,7) and a new point (2,4), the
                                // first two entries sort lower, (2,7) is the first that does not,
                                // and insertAt becomes 2.
                                insertAt = i;
                                break;
                            }
                        }
                    }
                    i++;
                } while (i != last);
            }
            // Both -1 (no larger entry, so append) and indexes 0 or above lead to an insert; only
            // -2 does not.
            if (insertAt > -2)
            {
                // The new PointItem is created only after the scan, so a duplicate leaves no new
                // object behind.
                item = new PointModel.PointItem(point, index);
                if (insertAt < 0)
                {
                    Add(item);
                }
                else
                {
                    // Inserting before the first entry that does not sort lower keeps the X-then-Y
                    // order. An equal point goes in front of its existing matches.
                    Insert(insertAt, item);
                }
            }
        }
    
        /// <summary>
        /// Adds to values the Index, as text, of every entry whose coordinates equal point.
        /// Existing lines in values are kept, and matches are appended in list order.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void FillValuesAtPoint([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Point point, ref Borland.Vcl.TStrings values)
        {
            PointModel.PointItem item = null;
            int last;
            int i;
            int first = 0;
            last = Count - 1;
            i = first;
            if (last >= i)
            {
                last++;
                do
                {
                    item = this[i] as PointModel.PointItem;
                    // Entries with a smaller X come before any match and are skipped.
                    if (!(item.Point.X < point.X))
                    {
                        // Because the list is sorted by X first, the first entry with a larger X
                        // means no later entry can match, so the scan stops there.
                        if (item.Point.X > point.X)
                        {
                            break;
                        }
                        // With X equal, entries with a different Y are passed over but do not end
                        // the scan; only a larger X does.
                        if (!(item.Point.Y < point.Y))
                        {
                            // Example: for entries (2,3,#7),(2,3,#4),(2,8,#1),(3,3,#9) and point
                            // (2,3), "7" and "4" are added, (2,8) is passed over, and (3,3) ends
                            // the loop.
                            if (item.Point.Y == point.Y)
                            {
                                int index = item.Index;
                                // Converts the int index to its decimal text with Convert.ToString
                                // before it is added to the string list.
                                string text = System.Convert.ToString(index);
                                values.Add(text);
                            }
                        }
                    }
                    i++;
                } while (i != last);
            }
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static PointPath()
        {
            // Runs GisGeocoding's static constructor before PointPath is first used, just as the
            // wrapper classes do.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGeocoding).TypeHandle);
        }
    
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PointPath() : base()
        {
        }
    
        /// <summary>
        /// ownsObjects goes straight to TObjectList; the parameterless constructor above leaves it
        /// at TObjectList's default.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public PointPath([System.Runtime.InteropServices.In] bool ownsObjects) : base(ownsObjects)
        {
        }
    
        /// <summary>
        /// Class reference for PointPath, derived from TObjectList's metaclass rather than directly
        /// from ComponentClassType.
        /// </summary>
        [System.CLSCompliant(false)][System.Runtime.InteropServices.ComVisible(false)]public class PointPathFactory : Borland.Vcl.TObjectList.ObjectListMetaclass
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public PointPathFactory() : base()
            {
                FInstanceTypeHandle = typeof(PointPath).TypeHandle;
                // Unlike the other factories here, this one links its class parent to
                // TObjectList's metaclass instance, so class-parent queries lead from PointPath to
                // TObjectList.
                FClassParent = Borland.Vcl.TObjectList.ObjectListMetaclass.Instance;
            }
    
            public static PointPath.PointPathFactory Instance;
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PointPathFactory()
            {
                Instance = new PointPath.PointPathFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PointPath).TypeHandle);
            }
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                // Returns a PointPath built with the parameterless constructor, typed as object.
                object result = new PointPath();
                return result;
            }
    
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance([System.Runtime.InteropServices.In] bool ownsObjects)
            {
                // Lets the caller choose list ownership when building a PointPath through the
                // factory rather than through a direct constructor call.
                object result = new PointPath(ownsObjects);
                return result;
            }
        }
    }
    #endregion
}
