/*
 * Appends a menu item to a native menu handle through a callback-style method. TObject-style
 * helpers forward to TObjectHelper, and a metaclass creates instances. HandlerPointer and
 * IncludeFlag must be set before ApplyToItem is called, because it reads both fields for every
 * item.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MenuItemHandlers
{
    /// <summary>
    /// Carries the menu handle and right-to-left flag that each visited menu item is appended with.
    /// </summary>
    class MenuItemHandler
    {
        public IntPtr HandlerPointer;
        public bool IncludeFlag;
        /// <summary>
        /// Passes the stored handle and flag to AppendTo and returns false no matter which item was
        /// appended.
        /// </summary>
        public bool ApplyToItem(TMenuItem a)
        {
            a.AppendTo(HandlerPointer, IncludeFlag);

            bool Result;
            Result = false;
            return Result;
        }

        public void ReleaseInstance()
        {
            TObjectHelper.Free(this);
        }

        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        /// <summary>
        /// These static helpers take the metaclass rather than an instance and pass it unchanged to
        /// TObjectHelper.
        /// </summary>
        public static string GetClassName(MenuItemHandlerClass a)
        {
            return TObjectHelper.ClassName(a);
        }

        public static bool IsClassNamed(MenuItemHandlerClass a, string b)
        {
            return TObjectHelper.ClassNameIs(a, b);
        }

        public static ComponentClassType GetClassParent(MenuItemHandlerClass a)
        {
            return TObjectHelper.ClassParent(a);
        }

        public static Type GetClassInfo(MenuItemHandlerClass a)
        {
            return TObjectHelper.ClassInfo(a);
        }

        public static bool InheritsFromClass(MenuItemHandlerClass a, ComponentClassType b)
        {
            return TObjectHelper.InheritsFrom(a, b);
        }

        public static MemberInfo FindMethodAddress(MenuItemHandlerClass a, string b)
        {
            return TObjectHelper.MethodAddress(a, b);
        }

        public static string GetMethodName(MenuItemHandlerClass a, MemberInfo b)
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

        public MenuItemHandler()
        {
        }

        /// <summary>
        /// Unlike TStackClass, this metaclass sets only the instance type handle and never assigns
        /// FClassParent.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MenuItemHandlerClass : Borland.Delphi.ComponentClassType
        {
            /// <summary>
            /// Hides the base Instance. The static constructor fills it once with the single
            /// metaclass object.
            /// </summary>
            new public static MenuItemHandlerClass Instance;

            public MenuItemHandlerClass()
            {
                FInstanceTypeHandle = typeof(MenuItemHandler).TypeHandle;
            }

            static MenuItemHandlerClass()
            {
                Instance = new MenuItemHandlerClass();
            }

            public virtual Object CreateInstance()
            {
                Object Result;
                Result = new MenuItemHandler();
                return Result;
            }
        }
    }
}
