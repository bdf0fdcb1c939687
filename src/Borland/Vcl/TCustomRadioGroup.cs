namespace Borland.Vcl
{
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// Group box holding one option button per string in itemStrings, kept in buttons in item
    /// order. selectedIndex is -1 when nothing is chosen, otherwise the index of the checked
    /// button.
    /// </summary>
    [TUnitName("Borland.Vcl.ExtCtrls")]
    public class TCustomRadioGroup : TCustomGroupBox
    {
        internal TList buttons;
        internal TStrings itemStrings;
        internal int selectedIndex;
        internal int columnCount;
        internal bool isLoading;
        internal bool isUpdating;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TRadioButton GetButton(int index)
        {
            return this.buttons[index] as TRadioButton;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ArrangeButtons()
        {
            // With no buttons, rowCount below would be 0 and the divisions would fail. Layout is
            // also skipped while streaming; ReadState and Loaded lay out again afterwards.
            if (((this.buttons.Count != 0) && !this.isLoading))
            {
                RadioGroupButtons.GroupRadioButton button;
                int index;
                int buttonWidth;
                int buttonHeight;
                int left;
                int rowCount;
                int topMargin;
                // The caption line's height is read from the control font selected into a screen
                // DC. The previous font is selected back before the DC is given up.
                global::System.IntPtr dc = Interop.NativeMethods.GetDC(global::System.IntPtr.Zero);
                global::System.IntPtr oldFont = Interop.NativeMethods.SelectObject(dc, this.Font.Handle);
                tagTEXTMETRIC metrics;
                Interop.NativeMethods.GetTextMetrics(dc, out metrics);
                Interop.NativeMethods.SelectObject(dc, oldFont);
                Interop.NativeMethods.ReleaseDC(global::System.IntPtr.Zero, dc);
                // Rows are the ceiling of Count / columnCount, e.g. 5 buttons in 2 columns: (5 + 2
                // - 1) / 2 = 3 rows. columnCount is at least 1 (constructor, SetColumns).
                left = (this.buttons.Count + this.columnCount) - 1;
                rowCount = left / this.columnCount;
                // Example: Width 185, Height 105, tmHeight 13, 2 columns, 3 rows gives width
                // (185-10)/2 = 87, usable height 87 and row height 29. The leftover height (87 % 3
                // = 0) is split to centre the rows, so topMargin = 14.
                buttonWidth = (this.Width - 10) / this.columnCount;
                index = (this.Height - metrics.tmHeight) - 5;
                buttonHeight = index / rowCount;
                topMargin = (metrics.tmHeight + 1) + (index % rowCount) / 2;
                // All moves are queued and applied together when the batch ends.
                global::System.IntPtr winPosInfo = Interop.NativeMethods.BeginDeferWindowPos(this.buttons.Count);
                try
                {
                    int first = 0;
                    int last = this.buttons.Count - 1;
                    index = first;
                    if (last >= index)
                    {
                        last++;
                        do
                        {
                            button = this.buttons[index] as RadioGroupButtons.GroupRadioButton;
                            button.BiDiMode = this.BiDiMode;
                            // Buttons fill column by column. With 3 rows, button 4 sits in column
                            // 1, row 1: left 87 + 8 = 95, top 29 + 14 = 43.
                            left = ((index / rowCount) * buttonWidth) + 8;
                            if (button.UseRightToLeftAlignment())
                            {
                                // Right-to-left buttons are mirrored against the client width.
                                left = (this.ClientWidth - left) - buttonWidth;
                            }
                            // DeferWindowPos returns the handle to use for the next call, so it
                            // must be stored back.
                            winPosInfo = Interop.NativeMethods.DeferWindowPos(winPosInfo, button.Handle, global::System.IntPtr.Zero, left, ((index % rowCount) * buttonHeight) + topMargin, buttonWidth, buttonHeight, 20u);
                            button.Visible = true;
                            index++;
                        }
                        while (index != last);
                    }
                }
                finally
                {
                    // Ends the batch even if a button throws part way through.
                    Interop.NativeMethods.EndDeferWindowPos(winPosInfo);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnButtonChecked(object sender)
        {
            // Checks made by SyncButtonCaptions itself set isUpdating, so they do not raise
            // Changed or Click.
            if (!this.isUpdating)
            {
                // IndexOf gives -1 if sender is not one of this group's buttons.
                this.selectedIndex = this.buttons.IndexOf(sender);
                this.Changed();
                this.Click();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnItemsChanged(object sender)
        {
            if (!this.isLoading)
            {
                // Keeps the selection inside the shrunken list; an empty list leaves -1.
                if (this.selectedIndex >= this.itemStrings.Count)
                {
                    this.selectedIndex = this.itemStrings.Count - 1;
                }
                this.SyncButtonCaptions();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetButtonCount(int count)
        {
            // These loops end only if constructing a GroupRadioButton adds it to buttons and Free
            // removes it.
            while (this.buttons.Count < count)
            {
                new RadioGroupButtons.GroupRadioButton(this, default(RadioGroupButtons.GroupRadioButton.ButtonStyle));
            }
            while (this.buttons.Count > count)
            {
                (this.buttons.Last() as RadioGroupButtons.GroupRadioButton).Free();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetColumns(int value)
        {
            // Clamped to 1..16; at least 1 keeps the divisions in ArrangeButtons valid.
            if (value < 1)
            {
                value = 1;
            }
            if (value > 0x10)
            {
                value = 0x10;
            }
            // An unchanged value causes no relayout or repaint.
            if (this.columnCount != value)
            {
                this.columnCount = value;
                this.ArrangeButtons();
                this.Invalidate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetItemIndex(int value)
        {
            // While streaming, buttons may not exist yet, so the value is stored unclamped and
            // applied by SyncButtonCaptions after loading.
            if (this.isLoading)
            {
                this.selectedIndex = value;
            }
            else
            {
                // Clamped to -1..Count-1, with -1 meaning no selection.
                if (value < -1)
                {
                    value = -1;
                }
                if (value >= this.buttons.Count)
                {
                    value = this.buttons.Count - 1;
                }
                if (this.selectedIndex != value)
                {
                    // The old button is unchecked before the new one is checked.
                    if (this.selectedIndex >= 0)
                    {
                        (this.buttons[this.selectedIndex] as RadioGroupButtons.GroupRadioButton).Checked = false;
                    }
                    this.selectedIndex = value;
                    if (this.selectedIndex >= 0)
                    {
                        (this.buttons[this.selectedIndex] as RadioGroupButtons.GroupRadioButton).Checked = true;
                    }
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetItems(TStrings value)
        {
            // Copies into the owned list instead of replacing it, so the OnChange hook set in the
            // constructor stays attached.
            this.itemStrings.Assign(value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SyncButtonCaptions()
        {
            // The button count is matched to the items first, so every index in the loop below
            // exists.
            this.SetButtonCount(this.itemStrings.Count);
            int first = 0;
            int last = this.buttons.Count - 1;
            int index = first;
            if (last >= index)
            {
                last++;
                do
                {
                    (this.buttons[index] as RadioGroupButtons.GroupRadioButton).Caption = this.itemStrings.get_Strings(index);
                    index++;
                }
                while (index != last);
            }
            if (this.selectedIndex >= 0)
            {
                // isUpdating stops OnButtonChecked from treating this as a user choice.
                this.isUpdating = true;
                (this.buttons[this.selectedIndex] as RadioGroupButtons.GroupRadioButton).Checked = true;
                this.isUpdating = false;
            }
            this.ArrangeButtons();
            this.Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(45068)]
        public virtual void CMEnabledChanged(ref TMessage Message)
        {
            // Each button follows the group's enabled state.
            base.CMEnabledChanged(ref Message);
            int first = 0;
            int last = this.buttons.Count - 1;
            int index = first;
            if (last >= index)
            {
                last++;
                do
                {
                    (this.buttons[index] as RadioGroupButtons.GroupRadioButton).Enabled = this.Enabled;
                    index++;
                }
                while (index != last);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(45070)]
        public virtual void CMFontChanged(ref TMessage Message)
        {
            base.CMFontChanged(ref Message);
            this.ArrangeButtons();
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(5)]
        public virtual void WMSize(ref TWMSize Message)
        {
            base.WMSize(ref Message);
            this.ArrangeButtons();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Loaded()
        {
            base.Loaded();
            this.ArrangeButtons();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ReadState(TReader Reader)
        {
            // Blocks layout and selection clamping while properties stream in, then syncs
            // everything once.
            this.isLoading = true;
            base.ReadState(Reader);
            this.isLoading = false;
            this.SyncButtonCaptions();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool CanModify()
        {
            return true;
        }

        protected internal int Columns
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.columnCount;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetColumns(value);
            }
        }

        protected internal int ItemIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.selectedIndex;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetItemIndex(value);
            }
        }

        protected internal TStrings Items
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.itemStrings;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                this.SetItems(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomRadioGroup(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            this.ControlStyle = TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csParentBackground;
            this.buttons = new TList();
            this.itemStrings = new TStringList();
            (this.itemStrings as TStringList).OnChange = new TNotifyEvent(this.OnItemsChanged);
            // No selection at start; one column keeps the layout divisions valid.
            this.selectedIndex = -1;
            this.columnCount = 1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            if (!this.Disposed_)
            {
                // Buttons are freed while the list still exists, and OnChange is detached before
                // the strings are freed so no callback reaches a half-disposed group.
                this.SetButtonCount(0);
                (this.itemStrings as TStringList).OnChange = null;
                this.itemStrings.Free();
                this.buttons.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void FlipChildren(bool AllLevels)
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining), UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        protected internal override void GetChildren(TGetChildProc Proc, global::System.ComponentModel.Component Root)
        {
        }

        /// <summary>
        /// Read-only access to the button at Index.
        /// </summary>
        [Browsable(false), IndexerName("Buttons")]
        public TRadioButton this[int Index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return this.GetButton(Index);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomRadioGroup()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class RadioGroupClassInfo : TCustomGroupBox.GroupBoxClassInfo
        {
            public static TCustomRadioGroup.RadioGroupClassInfo Instance154;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public RadioGroupClassInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TCustomRadioGroup).TypeHandle;
                // Chains this class info to the group box class info.
                this.FClassParent = TCustomGroupBox.GroupBoxClassInfo.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static RadioGroupClassInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                TCustomRadioGroup.RadioGroupClassInfo.Instance154 = new TCustomRadioGroup.RadioGroupClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TCustomRadioGroup).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(global::System.ComponentModel.Component AOwner)
            {
                object instance = new TCustomRadioGroup(AOwner);
                return instance;
            }
        }
    }
}
