/*
 * Keeps a stack of ActionKind entries and lets one menu item be detached from all of them at once,
 * while the nested metaclass gives the stack type a single shared class instance.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using MenuItemReferences;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.Menus")]
    public class TMenuItemStack : TStack
    {
        /// <summary>
        /// Nulls the MenuItem of every entry that refers to AItem instead of removing the entry, so
        /// the stack's count and positions stay unchanged. Every entry in List must be an
        /// ActionKind.
        /// </summary>
        public void ClearItem(TMenuItem AItem)
        {
            int i;
            ActionKind reference;

            for (i = 0; i < List.Count; i++)
            {
                reference = List[i] as ActionKind;
                if (object.Equals(reference.MenuItem, AItem))
                    reference.MenuItem = null;
            }
        }

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TMenuItemStackClass : TStack.TStackClass
        {
            public static TMenuItemStackClass Instance182;

            public TMenuItemStackClass()
            {
                FInstanceTypeHandle = typeof(TMenuItemStack).TypeHandle;
                FClassParent = TStack.TStackClass.Instance;
            }

            static TMenuItemStackClass()
            {
                Instance182 = new TMenuItemStackClass();
            }

            public virtual object CreateInstance()
            { object Result = new TMenuItemStack(); return Result; }
        }
    }
}
