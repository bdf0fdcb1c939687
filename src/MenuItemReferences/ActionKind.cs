/*
 * Wraps one TMenuItem reference that other code can null out, as TMenuItemStack.ClearItem does for
 * entries that match a given item. The rest of the class forwards TObject-style queries to
 * TObjectHelper, and its nested metaclass builds instances from a menu item.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace MenuItemReferences
{
    class ActionKind
    {
        /// <summary>
        /// Public and writable so that holders can detach the item. It may be null after ClearItem
        /// has run.
        /// </summary>
        public TMenuItem MenuItem;
        /// <summary>
        /// Stores the reference as given, with no null check.
        /// </summary>
        public ActionKind(TMenuItem a)
        {
            MenuItem = a;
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
        /// These static helpers receive the metaclass, not an instance, and pass it straight to
        /// TObjectHelper.
        /// </summary>
        public static string GetClassName(MenuItemReferenceClass a)
        {
            return TObjectHelper.ClassName(a);
        }

        public static bool IsClassNamed(MenuItemReferenceClass a, string b)
        {
            return TObjectHelper.ClassNameIs(a, b);
        }

        public static ComponentClassType GetClassParent(MenuItemReferenceClass a)
        {
            return TObjectHelper.ClassParent(a);
        }

        public static Type GetClassInfo(MenuItemReferenceClass a)
        {
            return TObjectHelper.ClassInfo(a);
        }

        public static bool InheritsFromClass(MenuItemReferenceClass a, ComponentClassType b)
        {
            return TObjectHelper.InheritsFrom(a, b);
        }

        public static MemberInfo FindMethodAddress(MenuItemReferenceClass a, string b)
        {
            return TObjectHelper.MethodAddress(a, b);
        }

        public static string GetMethodName(MenuItemReferenceClass a, MemberInfo b)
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

        /// <summary>
        /// Sets only the instance type handle, not FClassParent. The static helpers above take this
        /// type.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class MenuItemReferenceClass : Borland.Delphi.ComponentClassType
        {
            new public static MenuItemReferenceClass Instance;

            public MenuItemReferenceClass()
            {
                FInstanceTypeHandle = typeof(ActionKind).TypeHandle;
            }

            static MenuItemReferenceClass()
            {
                Instance = new MenuItemReferenceClass();
            }

            /// <summary>
            /// Takes the menu item because ActionKind has no parameterless constructor.
            /// </summary>
            public virtual Object CreateInstance(TMenuItem a)
            { Object Result = new ActionKind(a); return Result; }
        }
    }
}
