namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Windows.Forms;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using Borland.Delphi.Units;

    [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
    public class TCustomLabeledEdit : TCustomEdit
    {
        internal TBoundLabel boundLabel;
        internal TLabelPosition labelPlacement;
        internal int spacing;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetLabelPosition([In] TLabelPosition a)
        {
            TPoint point = new TPoint();
            if (this.boundLabel != null)
            {
                this.labelPlacement = a;
                switch (a)
                {
                    case TLabelPosition.lpAbove:
                        // The label's bottom edge sits spacing pixels above the box, e.g. Top 100,
                        // label Height 13 and spacing 3 put the label at Y 84.
                        point = Borland.Vcl.Units.Types.Point(this.Left, (this.Top - this.boundLabel.Height) - this.spacing);
                        break;

                    case TLabelPosition.lpBelow:
                        point = Borland.Vcl.Units.Types.Point(this.Left, (this.Top + this.Height) + this.spacing);
                        break;

                    case TLabelPosition.lpLeft:
                        // Centres the label on the box; integer division truncates, e.g. box
                        // Height 21 and label Height 13 give an offset of 4.
                        point = Borland.Vcl.Units.Types.Point((this.Left - this.boundLabel.Width) - this.spacing, this.Top + (this.Height - this.boundLabel.Height) / 2);
                        break;

                    case TLabelPosition.lpRight:
                        point = Borland.Vcl.Units.Types.Point((this.Left + this.Width) + this.spacing, this.Top + (this.Height - this.boundLabel.Height) / 2);
                        break;
                }
                // Only the label's position changes; its width and height are kept.
                this.boundLabel.SetBounds(point.X, point.Y, this.boundLabel.Width, this.boundLabel.Height);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetLabelSpacing([In] int a)
        {
            this.spacing = a;
            // Re-places the label at once so the new gap takes effect.
            this.SetLabelPosition(this.labelPlacement);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetParent(TWinControl AParent)
        {
            base.SetParent(AParent);
            if (this.boundLabel != null)
            {
                // The label takes the same parent, so its coordinates share the box's client
                // space.
                this.boundLabel.Parent = AParent;
                this.boundLabel.Visible = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Notification(Component AComponent, TOperation Operation)
        {
            base.Notification(AComponent, Operation);
            // Drops the reference once the label is being freed, so later handlers skip it through
            // their null checks.
            if (object.Equals(AComponent, this.boundLabel) && (Operation == TOperation.opRemove))
            {
                this.boundLabel = null;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetName([In, TComponentName] string Value)
        {
            // Runs before base.SetName, so this.Name here is still the old name.
            if (((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) && (this.boundLabel != null))
            {
                // Caption follows the name only while it is empty or still equals the old name,
                // ignoring case; a caption set by hand is kept.
                if ((this.boundLabel.GetTextLen() == 0) || (Borland.Vcl.Units.SysUtils.CompareText(this.boundLabel.@Caption, this.@Name) == 0))
                {
                    this.boundLabel.@Caption = Value;
                }
            }
            // Read before base.SetName so that an empty Text can be restored once the rename is
            // done, keeping the name out of the box.
            bool flag = ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) && (Borland.Delphi.Units.System.CompareStrings(this.@Text, "") == 0);
            base.SetName(Value);
            if (flag)
            {
                this.@Text = "";
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(0xb00b)]
        public virtual void CMVisiblechanged(ref TMessage Message)
        {
            base.CMVisibleChanged(ref Message);
            if (this.boundLabel != null)
            {
                this.boundLabel.Visible = this.@Visible;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(0xb00c)]
        public virtual void CMEnabledchanged(ref TMessage Message)
        {
            base.CMEnabledChanged(ref Message);
            if (this.boundLabel != null)
            {
                this.boundLabel.@Enabled = this.@Enabled;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(0xb03c)]
        public virtual void CMBidimodechanged(ref TMessage Message)
        {
            base.CMBiDiModeChanged(ref Message);
            if (this.boundLabel != null)
            {
                this.boundLabel.@BiDiMode = this.@BiDiMode;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomLabeledEdit(Component AOwner) : base(AOwner)
        {
            // Defaults are set before the label is made, so the first placement reads them.
            this.labelPlacement = TLabelPosition.lpAbove;
            this.spacing = 3;
            this.SetupInternalLabel();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SetBounds(int ALeft, int ATop, int AWidth, int AHeight)
        {
            // The base runs first so the label is placed from the new Left, Top, Width and Height.
            base.SetBounds(ALeft, ATop, AWidth, AHeight);
            this.SetLabelPosition(this.labelPlacement);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetupInternalLabel()
        {
            if (this.boundLabel == null)
            {
                this.boundLabel = new TBoundLabel(this);
                // Registers for the label's removal notice, which makes Notification clear
                // boundLabel.
                this.boundLabel.FreeNotification(this);
                this.boundLabel.FocusControl = this;
            }
        }

        [Browsable(false)]
        public TBoundLabel EditLabel
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.boundLabel;
            }
        }

        [Browsable(false)]
        public TLabelPosition LabelPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.labelPlacement;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                this.SetLabelPosition(value);
            }
        }

        [Browsable(false)]
        public int LabelSpacing
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.spacing;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                this.SetLabelSpacing(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomLabeledEdit()
        {
            // Runs the unit's class constructor before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }


        [ComVisible(false), CLSCompliant(false)]
        public class LabeledEditClass : TCustomEdit.ClassRegistration
        {
            public static TCustomLabeledEdit.LabeledEditClass Instance152;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public LabeledEditClass()
            {
                base.@FInstanceTypeHandle = typeof(TCustomLabeledEdit).TypeHandle;
                base.@FClassParent = TCustomEdit.ClassRegistration.SharedInstance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static LabeledEditClass()
            {
                // Creates the shared registration instance before the control's own class
                // constructor runs.
                Instance152 = new TCustomLabeledEdit.LabeledEditClass();
                RuntimeHelpers.RunClassConstructor(typeof(TCustomLabeledEdit).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                object obj2 = new TCustomLabeledEdit(AOwner);
                return obj2;
            }
        }
    }
}
