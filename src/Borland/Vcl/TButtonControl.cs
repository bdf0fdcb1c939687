namespace Borland.Vcl
{
    using Bootstrap;
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("Borland.Vcl.StdCtrls")]
    public class TButtonControl : TWinControl
    {
        internal bool ClickGuard;
        internal bool WordWrapFlag;

        /// <summary>
        /// True when there is no action link, or the link does not currently own Checked.
        /// stored_Checked uses it so Checked is persisted only when no action supplies it. Any link
        /// is assumed to be a TButtonActionLink, the class GetActionLinkClass returns.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsCheckedUnlinked() => 
            ((ActionLink == null) || ((ActionLink as TButtonActionLink).IsCheckedLinked() == false));

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TButtonControl(Component AOwner) : base(AOwner)
        {
            RuntimeInitializer.Initialize();
            // The IME starts disabled only on a Far East locale when Win32Platform is 2.
            if (Units.SysUtils.SysLocale.FarEast && (Units.SysUtils.Win32Platform == 2))
            {
                ImeMode = TImeMode.imDisable;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ActionChange(object Sender, bool CheckDefaults)
        {
            base.ActionChange(Sender, CheckDefaults);
            if (Sender is TCustomAction)
            {
                TCustomAction a = Sender as TCustomAction;
                // With CheckDefaults set, the action's value is copied only while Checked is still
                // false. A button already checked is not cleared by the action.
                if (!CheckDefaults || !Checked)
                {
                    Checked = a.Checked;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(0xbd38)]
        public virtual void CNCtlColorStatic(ref TWMCtlColor Message)
        {
            TThemeServices services = Units.Themes.ThemeServices();
            if (Units.Themes.ThemeControl(this))
            {
                // A double-buffered parent erases into the child DC itself. Otherwise theme
                // services paint the parent background under the control.
                if (Parent.DoubleBuffered)
                {
                    Units.Controls.PerformEraseBackground(this, Message.ChildDC);
                }
                else
                {
                    services.DrawParentBackground(Handle, Message.ChildDC, IntPtr.Zero, false);
                }
                // The message must return a brush handle. The background has already been drawn
                // above, and stock object 5 is what goes back.
                Message.Result = Interop.NativeMethods.GetStockObject(5);
            }
            else
            {
                // DefaultHandler takes a ref object, so the message goes through an object
                // variable and is copied back. Without the copy, any Result it sets would be lost.
                object obj2 = Message;
                DefaultHandler(ref obj2);
                Message = obj2 as TWMCtlColor;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(20)]
        public virtual void WMEraseBkGnd(ref TWMEraseBkgnd Message)
        {
            if (Units.Themes.ThemeServices().ThemesEnabled)
            {
                // Reports the erase as done, so no default erase paints over the themed
                // background.
                Message.Result = THandleHelper.op_Implicit((byte)1);
            }
            else
            {
                base.WMEraseBkgnd(ref Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateParams(ref TCreateParams Params)
        {
            base.CreateParams(ref Params);
            if (WordWrapFlag)
            {
                // The style bit is read only when the window is created. That is why changing
                // WordWrap must recreate the window.
                Params.Style |= 0x2000;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(TControlActionLink.ActionLinkClass))]
        protected internal override TControlActionLink.ActionLinkClass GetActionLinkClass() => 
            TButtonActionLink.ActionLinkClassInfo.Instance117;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool GetChecked() => 
            false;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ApplyWordWrap([In] bool a)
        {
            // RecreateWnd reruns CreateParams, which adds or drops the style bit. It is skipped
            // when the value is unchanged.
            if (WordWrapFlag != a)
            {
                WordWrapFlag = a;
                RecreateWnd();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TButtonControl()
        {
            RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Units.StdCtrls).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetChecked(bool Value)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void WndProc(ref TMessage Message)
        {
            switch (Message.Msg)
            {
                case Borland.Vcl.Units.Messages.WM_LBUTTONDOWN:
                case Borland.Vcl.Units.Messages.WM_LBUTTONDBLCLK:
                    // At run time, an unfocused button takes focus before it handles either of
                    // these messages. ClickGuard is set during SetFocus, so a command notification
                    // raised by the focus change is dropped. If focus is still elsewhere
                    // afterwards, the message is discarded and no click happens.
                    if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) && !Focused())
                    {
                        ClickGuard = true;
                        Interop.NativeMethods.SetFocus(Handle);
                        ClickGuard = false;
                        if (!Focused())
                        {
                            return;
                        }
                    }
                    break;

                case 0xbd11:
                    // 0xbd11 is the command notification (GroupRadioButton binds CNCommand to it).
                    // It is swallowed while ClickGuard is set, both during the focus step and
                    // while an action link writes Checked.
                    if (ClickGuard)
                    {
                        return;
                    }
                    break;
            }
            base.WndProc(ref Message);
        }

        /// <summary>
        /// Routed through the virtual GetChecked and SetChecked so descendants hold the real state.
        /// </summary>
        protected internal bool Checked
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.GetChecked();
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetChecked(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool stored_Checked() => 
            IsCheckedUnlinked();

        protected internal bool ClicksDisabled
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.ClickGuard;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.ClickGuard = value;
            }
        }

        protected internal bool WordWrap
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.WordWrapFlag;
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                this.ApplyWordWrap(value);
            }
        }

        [CLSCompliant(false), ComVisible(false)]
        public class ButtonControlClassInfo : TWinControl.ControlFactory
        {
            public static TButtonControl.ButtonControlClassInfo Instance115;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public ButtonControlClassInfo()
            {
                RuntimeInitializer.Initialize();
                base.FInstanceTypeHandle = typeof(TButtonControl).TypeHandle;
                base.FClassParent = TWinControl.ControlFactory.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static ButtonControlClassInfo()
            {
                RuntimeInitializer.Initialize();
                // The single factory instance is created here. FClassParent chains it to the
                // TWinControl factory.
                Instance115 = new TButtonControl.ButtonControlClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TButtonControl).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner) => 
                new TButtonControl(AOwner);
        }
    }
}
