namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;
    using System.Windows.Forms;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl.Units;

    /// <summary>
    /// Base for edit actions bound to a TCustomEdit. When Control is null, the action serves
    /// whichever focused edit it is asked about.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.StdActns")]
    public class TEditAction : TAction
    {
        internal TCustomEdit targetControl;

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TEditAction()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdActns).TypeHandle);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TEditAction(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Assigning the same control again does nothing. A new non-null control is asked for free
        /// notification, so Notification below can clear the reference when that control is
        /// destroyed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetControl(TCustomEdit value)
        {
            if (!object.Equals(value, this.targetControl))
            {
                this.targetControl = value;
                if (value != null)
                {
                    value.FreeNotification(this);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual TCustomEdit GetControl(object Target) => 
            (TCustomEdit) Target;

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Notification(global::System.ComponentModel.Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // Clearing Control on removal stops the action from keeping a destroyed edit box as
            // its target.
            if (Operation == TOperation.opRemove && object.Equals(AComponent, this.Control))
            {
                this.Control = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // This guard makes a repeated Dispose a no-op. The flag is set only after base.Dispose
            // has completed.
            if (!this.Disposed_)
            {
                if (this.targetControl != null)
                {
                    // Unregisters so the control no longer sends removal notices to this action
                    // once it is gone.
                    this.targetControl.RemoveFreeNotification(this);
                }
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool HandlesTarget(object Target)
        {
            // With Control set, only that exact control qualifies; with Control null, any
            // TCustomEdit does. In both cases the target must also have focus.
            bool isTarget = (this.Control != null && object.Equals(Target, this.Control))
                || (this.Control == null && Target is TCustomEdit);
            return isTarget && (Target as TCustomEdit).Focused();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void UpdateTarget(object Target)
        {
            // Cut needs a selection and a writable box; copy needs only a selection. For example,
            // SelLength 0 disables both. Other subclasses keep their current Enabled state.
            if (this is TEditCut)
            {
                this.Enabled = this.GetControl(Target).SelLength > 0 && !this.GetControl(Target).ReadOnly;
            }
            else if (this is TEditCopy)
            {
                this.Enabled = this.GetControl(Target).SelLength > 0;
            }
        }

        [Browsable(false)]
        public TCustomEdit Control
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get => 
                this.targetControl;
            [MethodImpl(MethodImplOptions.NoInlining)]
            set => 
                this.SetControl(value);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class EditActionFactory : TAction.ActionFactory
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            static EditActionFactory()
            {
                TEditAction.EditActionFactory.Instance = new TEditAction.EditActionFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TEditAction).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public EditActionFactory()
            {
                this.FInstanceTypeHandle = typeof(TEditAction).TypeHandle;
                this.FClassParent = TAction.ActionFactory.ActionFactoryInstance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(global::System.ComponentModel.Component AOwner) => 
                new TEditAction(AOwner);

            public static TEditAction.EditActionFactory Instance;
        }
    }
}
