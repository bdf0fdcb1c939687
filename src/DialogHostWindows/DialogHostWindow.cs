/*
 * Provides a window control that hosts a common dialog and passes window messages on to it.
 * CreateParams sets fixed style bits and uses ParentHandle as the window's parent. WndProc lets
 * the base class handle each message first. It then offers messages that still lack a result to
 * the dialog's MessageHook, and sends an unanswered focus message on to the parent. The nested
 * factory links the type into the control factory chain and builds instances on request.
 */
namespace DialogHostWindows
{
    internal class DialogHostWindow : Borland.Vcl.TWinControl
    {
        /// <summary>
        /// Dialog whose MessageHook sees messages the base handler left with a zero result; null
        /// skips the hook.
        /// </summary>
        internal Borland.Vcl.TCommonDialog CommonDialog;
        /// <summary>
        /// Handle written into WndParent at creation; zero turns off focus forwarding in WndProc.
        /// </summary>
        internal nint ParentHandle;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(45089)]
        public virtual void CMRelease(ref object a)
        {
            this.Free();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void CreateParams(ref Borland.Vcl.TCreateParams a)
        {
            // Base parameters are filled first so the style and parent set below override them.
            base.CreateParams(ref a);
            a.Style = 2415919104u;
            a.WndParent = this.ParentHandle;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void WndProc(ref Borland.Vcl.TMessage a)
        {
            base.WndProc(ref a);
            // A zero Result means nothing has handled the message yet. The message number
            // CMRelease handles is never passed to the hook.
            if (Borland.Vcl.THandleHelper.op_Equality(a.Result, 0L) && (a.Msg != 45089) && (this.CommonDialog != null))
            {
                // A true return from the hook sets Result to 1. That marks the message as handled
                // and also skips the focus forwarding below.
                a.Result = Borland.Vcl.THandleHelper.op_Implicit(this.CommonDialog.MessageHook(ref a) ? 1 : 0);
            }
            if (Borland.Vcl.THandleHelper.op_Equality(a.Result, 0L) && (a.Msg == Borland.Vcl.Units.Messages.WM_SETFOCUS) && Borland.Vcl.THandleHelper.op_Inequality(this.ParentHandle, 0L))
            {
                // The parent's reply becomes this message's result.
                a.Result = Interop.NativeMethods.SendMessage(this.ParentHandle, 7u, a.WParam, a.LParam);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DialogHostWindow()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DialogHostWindow(System.ComponentModel.Component a) : 
                base(a)
        {
        }

        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class Factory2 : Borland.Vcl.TWinControl.ControlFactory
        {
            public static DialogHostWindow.Factory2 Instance451;

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public Factory2()
            {
                this.FInstanceTypeHandle = typeof(DialogHostWindow).TypeHandle;
                // Chains this factory to the base control factory as its parent class.
                this.FClassParent = Borland.Vcl.TWinControl.ControlFactory.Instance;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static Factory2()
            {
                // The single shared factory exists before the control type's static constructor
                // runs.
                DialogHostWindow.Factory2.Instance451 = new DialogHostWindow.Factory2();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DialogHostWindows.DialogHostWindow).TypeHandle);
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component a)
            {
                object b = new DialogHostWindow(a);
                return b;
            }
        }
    }
}
