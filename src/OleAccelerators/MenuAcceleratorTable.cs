/*
 * Builds a native accelerator table from the menu items whose GroupIndex appears in GroupIndexes.
 * CollectAccelerators hands the menu and its Merged menu to Menus.MergeMenuGroups twice, with
 * VisitMenuItem as the callback. The first pass runs with CollectPhase at -1. Only if
 * AcceleratorCount is then nonzero does a second pass run, with CollectPhase at 0 and Accelerators
 * sized to that count. The filled array then becomes AcceleratorHandle.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace OleAccelerators
{
    partial class MenuAcceleratorTable
    {
        /// <summary>
        /// The group indexes to match. When this is null or empty, no item is matched.
        /// </summary>
        public int[] GroupIndexes;
        public int AcceleratorCount;
        public tagACCEL[] Accelerators;
        /// <summary>
        /// Holds -1 during the first pass and 0 during the second, and is set before each
        /// traversal.
        /// </summary>
        public int CollectPhase;
        /// <summary>
        /// Stays IntPtr.Zero unless the second pass ran and a table was created.
        /// </summary>
        public IntPtr AcceleratorHandle;
        public bool VisitMenuItem(TMenuItem a)
        {
            int b, i;

            bool Result;
            {
                // b starts as the last valid index, or -1 when GroupIndexes is null or empty,
                // which skips the loop.
                b = (GroupIndexes != null ? (GroupIndexes.Length) : (0)) - 1;
                i = 0;
                if (b >= i)
                {
                    // Turns b into the exclusive bound for the do-while. For example, with
                    // GroupIndexes {0, 2} and an item whose GroupIndex is 2, i=0 misses, i=1
                    // matches, and the loop stops.
                    b++;
                    do
                    {
                        if (a.GroupIndex == GroupIndexes[i])
                        {
                            AddAccelerator(a);
                            // Stopping at the first match adds an item at most once, even if its
                            // GroupIndex appears twice in the list.
                            break;
                        }

                        i++;
                    }
                    while (!(i == b));
                }
                // The result is always false, whatever matched.
                Result = false;
            }
            return Result;
        }

        public void CollectAccelerators(TMenuItem AMenuItem)
        {
            // Resetting the count and the phase makes the first pass start from zero.
            AcceleratorCount = 0;
            CollectPhase = -1;
            Menus.MergeMenuGroups(new MenuItemPredicate(VisitMenuItem), AMenuItem.Merged, AMenuItem);
            // Cleared before the check, so an empty result leaves no earlier handle behind.
            AcceleratorHandle = IntPtr.Zero;
            if (AcceleratorCount != 0)
            {
                // Sizes the array to exactly AcceleratorCount and keeps any earlier entries up to
                // that length.
                tagACCEL[] resized = new tagACCEL[System.Math.Max(AcceleratorCount, 0)];
                if (Accelerators != null && AcceleratorCount > 0)
                    Array.Copy(Accelerators, resized, System.Math.Min(Accelerators.Length, AcceleratorCount));
                Accelerators = resized;
                CollectPhase = 0;
                Menus.MergeMenuGroups(new MenuItemPredicate(VisitMenuItem), AMenuItem.Merged, AMenuItem);
                AcceleratorHandle = Interop.NativeMethods.CreateAcceleratorTable(Accelerators, AcceleratorCount);
            }
        }

        public void ReleaseInstance()
        {
            TObjectHelper.Free(this);
        }

        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string GetClassName(MenuAcceleratorTableClass a)
        {
            return TObjectHelper.ClassName(a);
        }

        public static bool IsClassNamed(MenuAcceleratorTableClass a, string b)
        {
            return TObjectHelper.ClassNameIs(a, b);
        }

        public static ComponentClassType GetClassParent(MenuAcceleratorTableClass a)
        {
            return TObjectHelper.ClassParent(a);
        }

        public static Type GetClassInfo(MenuAcceleratorTableClass a)
        {
            return TObjectHelper.ClassInfo(a);
        }

        public static bool InheritsFromClass(MenuAcceleratorTableClass a, ComponentClassType b)
        {
            return TObjectHelper.InheritsFrom(a, b);
        }

        public static MemberInfo FindMethodAddress(MenuAcceleratorTableClass a, string b)
        {
            return TObjectHelper.MethodAddress(a, b);
        }

        public static string GetMethodName(MenuAcceleratorTableClass a, MemberInfo b)
        {
            return TObjectHelper.MethodName(a, b);
        }

        public object GetFieldAddress(string a)
        {
            return TObjectHelper.FieldAddress(this, a);
        }

        public void DispatchMessage(ref Object a)
        {
            TObjectHelper.Dispatch(this, ref a);
        }

        public MenuAcceleratorTable()
        {
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MenuAcceleratorTableClass : Borland.Delphi.ComponentClassType
        {
            new public static MenuAcceleratorTableClass Instance;

            public MenuAcceleratorTableClass()
            {
                FInstanceTypeHandle = typeof(MenuAcceleratorTable).TypeHandle;
            }

            static MenuAcceleratorTableClass()
            {
                Instance = new MenuAcceleratorTableClass();
            }

            public virtual Object CreateInstance()
            {
                Object Result;
                Result = new MenuAcceleratorTable();
                return Result;
            }
        }
    }
}
