/*
 * Radio button owned by a TCustomRadioGroup. The InternalCreate constructor adds it to the group's
 * buttons list and wires its clicks to the group. Dispose takes it back out of that list. Command
 * and key handling defer to the group's CanModify and forward key events to the parent. A nested
 * class-info factory builds instances either with a plain owner or inside a group.
 */
namespace RadioGroupButtons
{
    using Bootstrap;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    internal partial class GroupRadioButton : TRadioButton
    {
        /// <summary>
        /// Set while a command notification is being handled, so a nested CNCommand on this button
        /// is ignored instead of re-entering.
        /// </summary>
        internal bool InCommand;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public GroupRadioButton(Component a) : base(a)
        {
            RuntimeInitializer.Initialize();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [MessageMethod(0xbd11)]
        public virtual void CNCommand(ref TWMCommand a)
        {
            if (!this.InCommand)
            {
                this.InCommand = true;
                try
                {
                    // Only notify codes 0 and 5 reach base handling, and only while the group
                    // allows changes; code 1, for example, is dropped.
                    if (((a.NotifyCode == 0) || (a.NotifyCode == 5)) && (Parent as TCustomRadioGroup).CanModify())
                    {
                        base.CNCommand(ref a);
                    }
                }
                catch (Exception exception)
                {
                    // The exception is exposed through ExceptionObject while the application
                    // handler runs and is then cleared, so it never leaves the message handler.
                    object obj1 = exception;
                    Borland.Delphi.Units.System.ExceptionObject = obj1;
                    Forms.Application.HandleException(this);
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                // Placed after the try/catch, so the guard is cleared both after normal handling
                // and after a handled exception.
                this.InCommand = false;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static GroupRadioButton()
        {
            RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // Disposed_ keeps a repeated Dispose from removing the button from the list twice.
            if (!Disposed_)
            {
                (TComponentHelper.get_Owner(this) as TCustomRadioGroup).buttons.Remove(this);
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Argument of the InternalCreate constructor that sets it apart from the constructor
        /// taking an owner component; its value is not read.
        /// </summary>
        public enum ButtonStyle
        {
            Default
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TIdentifier("InternalCreate")]
        public GroupRadioButton(TCustomRadioGroup a, [In] GroupRadioButton.ButtonStyle b = default(GroupRadioButton.ButtonStyle)) : base(a)
        {
            RuntimeInitializer.Initialize();
            a.buttons.Add(this);
            // New buttons start hidden, and their enabled state is copied from the group only at
            // creation.
            Visible = false;
            Enabled = a.Enabled;
            ParentShowHint = false;
            // Clicks are routed to the group's OnButtonChecked handler.
            set_OnClick(new TNotifyEvent(a.OnButtonChecked));
            Parent = a;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void KeyDown(ref ushort a, TShiftState b)
        {
            base.KeyDown(ref a, b);
            // The parent gets the same key by reference after the button, so changes it makes
            // reach the caller.
            Parent.KeyDown(ref a, b);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void KeyPress(ref char a)
        {
            base.KeyPress(ref a);
            Parent.KeyPress(ref a);
            // After both handlers run, backspace or space is cleared to '\0' when the group
            // refuses changes.
            if (((a == '\b') || (a == ' ')) && !(Parent as TCustomRadioGroup).CanModify())
            {
                a = '\0';
            }
        }

        [CLSCompliant(false), ComVisible(false)]
        public class GroupRadioButtonClassInfo : RadioButtonClassFactory
        {
            public static GroupRadioButton.GroupRadioButtonClassInfo Instance457;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GroupRadioButtonClassInfo()
            {
                RuntimeInitializer.Initialize();
                base.FInstanceTypeHandle = typeof(GroupRadioButton).TypeHandle;
                // Class parent is the radio button factory singleton Instance195.
                base.FClassParent = RadioButtonClassFactory.Instance195;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static GroupRadioButtonClassInfo()
            {
                RuntimeInitializer.Initialize();
                Instance457 = new GroupRadioButton.GroupRadioButtonClassInfo();
                // Runs GroupRadioButton's type initializer once the singleton exists.
                RuntimeHelpers.RunClassConstructor(typeof(GroupRadioButton).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner) => 
                new GroupRadioButton(AOwner);

            /// <summary>
            /// Uses the InternalCreate constructor, so the button joins the group's list.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInGroup(TCustomRadioGroup a, [In] GroupRadioButton.ButtonStyle b = default(GroupRadioButton.ButtonStyle)) => 
                new GroupRadioButton(a, b);
        }
    }
}
