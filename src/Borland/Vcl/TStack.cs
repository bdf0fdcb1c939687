/*
 * Provides a stack built on TOrderedList whose pushes append to the end of the inherited List,
 * paired with a metaclass that creates TStack instances.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.Contnrs")]
    public class TStack : TOrderedList
    {
        /// <summary>
        /// Appends to the end, so the most recently pushed item has the highest index.
        /// </summary>
        protected internal override void PushItem(object AItem)
        {
            List.Add(AItem);
        }

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class TStackClass : TOrderedList.OrderedListMetaclass
        {
            public static TStackClass Instance;

            public TStackClass()
            {
                FInstanceTypeHandle = typeof(TStack).TypeHandle;
                // Links this metaclass to the ordered-list metaclass as its parent.
                FClassParent = TOrderedList.OrderedListMetaclass.Instance;
            }

            static TStackClass()
            {
                Instance = new TStackClass();
            }

            public virtual object CreateInstance()
            { object Result = new TStack(); return Result; }
        }
    }
}
