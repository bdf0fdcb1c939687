/*
 * Keeps a list of window entries, each pairing a control with the handle of its outermost ancestor
 * window, and picks which listed control sits highest on the desktop. AddControl walks each
 * control up to its top-level window with GetTopParent, and uses TryFindIndex so that entries
 * sharing a top window stay next to each other. GetTopControl searches the desktop's window order
 * from the top, using TryFindIndex to match each window against the stored handles. A factory
 * singleton builds instances.
 */
using Borland.Delphi;
using System;

namespace ChildWindowLists
{
    /// <summary>
    /// Delphi class TList_1TWinControl
    /// </summary>
    internal class ChildWindowList : Borland.Vcl.TList
    {
        /// <summary>
        /// Static constructor.
        /// </summary>
        static ChildWindowList()
        {
            // Runs the Controls unit's static initialization before any list of this kind is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
        /// <summary>
        /// Procedure Add
        /// </summary>
        public void AddControl(Borland.Vcl.TWinControl ParentWnd)
        {
            ControlHolders.ControlHolder LParent;
            LParent.Control = ParentWnd;
            WindowEntries.WindowEntry Wnd;
            Wnd.Control = LParent.Control;
            // The entry is keyed by the outermost ancestor, not the control's own handle. For
            // example, a control inside a panel on a form with no parent is keyed by the form's
            // handle.
            Wnd.Handle = GetTopParent(ref LParent);
            WindowEntries.WindowEntry List;
            int I = 0;
            // Entries with the same top-level handle are grouped, and TryFindIndex yields the
            // first one of that group. Duplicate controls are not rejected.
            if (this.TryFindIndex(Wnd.Handle, ref I))
            {
                List = ((WindowEntries.WindowEntry)(this[I]));
                // If the found entry's control is a child of the new control, the new entry goes
                // just after it; otherwise it goes in front of it.
                if ((int) Interop.NativeMethods.IsChild(Wnd.Control.Handle, List.Control.Handle) != 0)
                    I++;
                this.Insert(I, Wnd);
            }
            else
                this.Add(Wnd);
        }
        /// <summary>
        /// Function IndexOfAncestor
        /// </summary>
        /// <returns>
        /// Boolean
        /// </returns>
        public bool TryFindIndex([Borland.Vcl.THandle] System.IntPtr ParentWnd, ref int I)
        {
            bool Result;
            I = 0;
            Result = false;
            while (I < Count)
            {
                Result = ((WindowEntries.WindowEntry)(this[I])).Handle == ParentWnd;
                if (Result)
                    break;
                I = I + 1;
            }
            return  Result;
        }
        /// <summary>
        /// Function TopParent
        /// </summary>
        /// <returns>
        /// TWinControl
        /// </returns>
        public Borland.Vcl.TWinControl GetTopControl()
        {
            Borland.Vcl.TWinControl Result;
            int I = 0;
            System.IntPtr Wnd;
            System.IntPtr Next;
            Result = null;
            if (Count != 0)
            {
                // A single entry is returned directly without asking the window manager about
                // window order.
                if (Count == 1)
                {
                    WindowEntries.WindowEntry Item = ((WindowEntries.WindowEntry)(this[0]));
                    Result = Item.Control;
                }
                else
                {
                    // Starts at the first window below the desktop and steps along with GetWindow2
                    // until a window matches a stored top-level handle or the handle becomes zero.
                    // If nothing matches, the result stays null.
                    Wnd = Interop.NativeMethods.GetDesktopWindow();
                    Next = Interop.NativeMethods.GetTopWindow(Wnd);
                    while ((Result == null) && (Borland.Vcl.THandleHelper.op_Inequality(Next, 0L)))
                    {
                        if (this.TryFindIndex(Next, ref I))
                            Result = ((WindowEntries.WindowEntry)(List[I])).Control;
                        else
                            Next = Interop.NativeMethods.GetWindow2(Next, 2u);
                    }
                }
            }
            return  Result;
        }
        /// <summary>
        /// Function GetTopParent
        /// </summary>
        /// <returns>
        /// THandle
        /// </returns>
        [return: Borland.Vcl.THandle]
        private static System.IntPtr GetTopParent([System.Runtime.InteropServices.In] ref ControlHolders.ControlHolder ParentWnd)
        {
            System.IntPtr Result;
            // Begins with the control's own handle, so a control with no parent returns itself.
            Result = ParentWnd.Control.Handle;
            System.IntPtr WndParent = ParentWnd.Control.Handle;
            while (Borland.Vcl.THandleHelper.op_Inequality(WndParent, 0L))
            {
                Result = WndParent;
                // Climbs until GetParent yields zero; Result keeps the last nonzero handle, which
                // is the outermost ancestor.
                WndParent = Interop.NativeMethods.GetParent(WndParent);
            }
            return  Result;
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class ChildWindowListFactory : Borland.Vcl.TList.TListMetaclass
        {
            public static ChildWindowList.ChildWindowListFactory Instance260;
            /// <summary>
            /// Creates the type and initializes all type specific data.
            /// </summary>
            public ChildWindowListFactory() : 
                    base()
            {
                FInstanceTypeHandle = typeof(ChildWindowList).TypeHandle;
                FClassParent = Borland.Vcl.TList.TListMetaclass.Instance;
            }
            /// <summary>
            /// Static constructor.
            /// </summary>
            static ChildWindowListFactory()
            {
                // Creates the shared factory, then forces the list class's static constructor so
                // the Controls unit is initialized too.
                Instance260 = new ChildWindowList.ChildWindowListFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChildWindowList).TypeHandle);
            }
            /// <summary>
            /// Create an instance of TList_1TWinControl
            /// </summary>
            /// <returns></returns>
            public virtual object CreateInstance()
            {
                System.Object Result = new ChildWindowList();
                return Result;
            }
        }
    }
}
namespace WindowEntries
{
    /// <summary>
    /// Pairs a control with the handle of its top-level window
    /// </summary>
    [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Auto)]
    internal struct WindowEntry
    {
        public Borland.Vcl.TWinControl Control;
        /// <summary>
        /// The outermost ancestor handle from GetTopParent. It is the key both for grouping in
        /// AddControl and for matching desktop windows in GetTopControl.
        /// </summary>
        public System.IntPtr Handle;
        /// <summary>
        /// Static constructor.
        /// </summary>
        static WindowEntry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
        }
    }
}
