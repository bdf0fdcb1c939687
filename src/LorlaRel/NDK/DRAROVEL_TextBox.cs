/*
 * Text box control, kept out of the designer toolbox, that lets outside code push a key event
 * through its own key handling; it also carries a descriptor that builds new instances on request.
 */
using System ;
using System.Windows.Forms ;
using System.Xml.Serialization ;
using System.ComponentModel ;
using Borland.Delphi ;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    [ToolboxItem(false)]
    public class DRAROVEL_TextBox : TextBox
    {
        /// <summary>
        /// Calls the protected OnKeyDown, so the box's KeyDown handlers run as if the key were
        /// typed and can set Handled on the passed-in args.
        /// </summary>
        public void KeyDownEx( KeyEventArgs _e )
        {
            OnKeyDown( _e );
        }

        [CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class TextBoxClassInfo : ComponentClassType
        {
            static public TextBoxClassInfo Instance ;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public TextBoxClassInfo() { FInstanceTypeHandle = typeof(DRAROVEL_TextBox).TypeHandle ; }

            static TextBoxClassInfo()
            {
                Instance = new TextBoxClassInfo() ;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object objectcls = new DRAROVEL_TextBox();
                return objectcls;
            }
        }
    }
}
