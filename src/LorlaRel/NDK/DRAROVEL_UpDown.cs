/*
 * Spin arrows for a DRAROVEL_SpinEdit. Each press steps the parent's numeric Value by its
 * Increment, snaps it to a multiple of Increment and keeps it between MinVal and MaxVal, instead
 * of moving through DomainUpDown items.
 */
using System;
using System.Windows.Forms;
using System.Xml.Serialization;
using System.ComponentModel;
using Borland.Delphi;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    [ToolboxItem(false)]
    public class DRAROVEL_UpDown : DomainUpDown
    {
        /// <summary>
        /// The parent must be a DRAROVEL_SpinEdit, or the cast gives null and the call throws. With
        /// Increment 0 nothing changes, which also keeps 1/Increment from dividing by zero.
        /// Example: Increment 0.5 gives id 2, and Value 1.3 becomes round(2.6 + 1) / 2 = 2.0.
        /// </summary>
        public override void UpButton()
        {
            if ((Parent as DRAROVEL_SpinEdit).Increment != 0)
            {
                double c;
                double id;
                id = 1.0 / (Parent as DRAROVEL_SpinEdit).Increment;
                c = Math.Round((Parent as DRAROVEL_SpinEdit).Value * id + 1.0) / id;
                // MinVal is checked before MaxVal, so if MinVal exceeds MaxVal the result ends at
                // MaxVal.
                if (c < (Parent as DRAROVEL_SpinEdit).MinVal)
                    c = (Parent as DRAROVEL_SpinEdit).MinVal;
                if (c > (Parent as DRAROVEL_SpinEdit).MaxVal)
                    c = (Parent as DRAROVEL_SpinEdit).MaxVal;
                (Parent as DRAROVEL_SpinEdit).Value = c;
            }
        }

        public override void DownButton()
        {
            if ((Parent as DRAROVEL_SpinEdit).Increment != 0)
            {
                double c;
                double id;
                id = 1.0 / (Parent as DRAROVEL_SpinEdit).Increment;
                // Same as UpButton but one step lower: Value 1.3 with Increment 0.5 becomes
                // round(2.6 - 1) / 2 = 1.0.
                c = Math.Round((Parent as DRAROVEL_SpinEdit).Value * id - 1.0) / id;
                if (c < (Parent as DRAROVEL_SpinEdit).MinVal)
                    c = (Parent as DRAROVEL_SpinEdit).MinVal;
                if (c > (Parent as DRAROVEL_SpinEdit).MaxVal)
                    c = (Parent as DRAROVEL_SpinEdit).MaxVal;
                (Parent as DRAROVEL_SpinEdit).Value = c;
            }
        }

        public void KeyDownEx( KeyEventArgs _e )
        {
            OnKeyDown( _e );
        }

        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class UpDownClassInfo : ComponentClassType
        {
            static public UpDownClassInfo Instance ;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public UpDownClassInfo() { FInstanceTypeHandle = typeof(DRAROVEL_UpDown).TypeHandle ; }

            static UpDownClassInfo()
            {
                Instance = new UpDownClassInfo() ;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object objectcls = new DRAROVEL_UpDown();
                return objectcls;
            }
        }
    }
}
