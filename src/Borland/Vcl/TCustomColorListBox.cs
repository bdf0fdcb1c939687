namespace Borland.Vcl
{
    using System.Runtime.CompilerServices;
    using System;
    using Borland.Delphi;
    using System.Runtime.InteropServices;
    using System.ComponentModel;
    using Borland.Vcl.Units;


    [TUnitName("Borland.Vcl.ExtCtrls")]
    public class TCustomColorListBox : TCustomListBox
    {
        #region Nested types
        [ComVisible(false), CLSCompliant(false)]
        public class ColorListBoxFactory : TCustomListBox.ListBoxFactory
        {
            public static ColorListBoxFactory Instance138;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ColorListBoxFactory()
            {
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TCustomColorListBox).TypeHandle;
                // Links this factory to the list box factory as its class parent.
                FClassParent = TCustomListBox.ListBoxFactory.Instance137;
            }
            
            /// <summary>
            /// Creates the shared factory instance and runs the class constructor of
            /// TCustomColorListBox.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ColorListBoxFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance138 = new ColorListBoxFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TCustomColorListBox).TypeHandle);
            }
             

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                var result = new TCustomColorListBox(AOwner);
                return result;
            }

        }
        #endregion

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomColorListBox()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Units.ExtCtrls).TypeHandle);
        }

        internal TColorBoxStyle styleValue;
        internal bool populatePending;
        internal bool pickPending;
        internal TColor defaultColorValue;
        internal TColor noneColorValue;
        internal TColor selectedColorValue;
        internal TLBGetColorsEvent getColorsHandler;

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomColorListBox(Component AOwner)
			: base(AOwner)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Owner-draw fixed, so DrawItem paints every row with its swatch.
			base.Style = TListBoxStyle.lbOwnerDrawFixed;
			styleValue = TColorBoxStyle.cbStandardColors | TColorBoxStyle.cbExtendedColors | TColorBoxStyle.cbSystemColors;
			selectedColorValue = 0;
			defaultColorValue = 0;
			noneColorValue = 0;
			// Without a window handle, this only marks the list as pending.
			PopulateList();
        }

        /// <summary>
        /// Deletes the items from toIndex down to fromIndex, both inclusive, highest first, so each
        /// deletion leaves the lower indices still to be deleted unchanged. Does nothing when
        /// fromIndex is greater than toIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void DeleteItemRange([In] TCustomColorListBox listBox, [In] int fromIndex, [In] int toIndex)
        {
            int upper = toIndex;
            int stop = fromIndex;
            int index = upper;
            if (stop <= index)
            {
                stop--;
                do
                {
                    listBox.Items.Delete(index);
                    index--;
                }
                while (index != stop);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void RemoveColorItem([In] TCustomColorListBox listBox, [In] TColor color)
        {
            int index = listBox.Items.IndexOfObject(color);
            if (index != -1)
            {
                listBox.Items.Delete(index);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TColor GetColorAt(int index)
        {
            return (TColor)(Items.get_Objects(index));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string GetItemRect(int index)
        {
            return (Items.get_Strings(index));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TColor GetTopIndex()
        {
            TColor color;
            // Without a handle, the stored selection is returned. With one, the selected item's
            // colour is returned, or this value when nothing is selected.
            if (HandleAllocated())
            {
                if (ItemIndex != -1)
                {
                    color = this[ItemIndex];
                }
                else
                {
                    color = Borland.Vcl.Units.ExtCtrls.NoColorSelected;
                }
            }
            else
            {
                color = selectedColorValue;
            }
            return color;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetSelectedColor([In] TColor value)
        {
            if (HandleAllocated())
            {
                int index = Items.IndexOfObject(value);
                // An unlisted colour becomes the custom entry in slot 0. The value returned for
                // "no selection" is never stored there.
                if (((index == -1) && ((Style & TColorBoxStyle.cbCustomColor) != 0)) && (value != Borland.Vcl.Units.ExtCtrls.NoColorSelected))
                {
                    Items.set_Objects(0, value);
                    index = 0;
                }
                else
                {
                    // When the value matches the custom slot, a later item with the same colour
                    // takes precedence over slot 0.
                    if (((Style & TColorBoxStyle.cbCustomColor) != 0) && (index == 0))
                    {
                        int first = 1;
                        int i;
                        int last = Items.Count - 1;
                        i = first;
                        if (last >= i)
                        {
                            last++;
                            do
                            {
                                if (object.Equals(Items.get_Objects(i), value))
                                {
                                    index = i;
                                    break;
                                }
                                i++;
                            }
                            while (i != last);
                        }
                    }
                }
                // Setting ItemIndex to its current value would not repaint, so slot 0 is
                // invalidated to show its new swatch.
                if ((ItemIndex == 0) && (index == 0))
                {
                    Invalidate();
                }
                else
                {
                    ItemIndex = index;
                }
            }
            // Stored even without a window handle, so Selected returns it and Loaded can apply it
            // later.
            selectedColorValue = value;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void AddColorItem([In] string colorName)
        {
            int pos, last;
            TColor color = Graphics.StringToColor(colorName);
            System.Text.StringBuilder builder;
            int start;
            string displayName = default(string);
            // Pretty names come from TryGetColorName when it knows the colour. Otherwise the
            // identifier is split into words.
            if ((Style & TColorBoxStyle.cbPrettyNames) != 0)
            {
                if (!Units.ExtCtrls.TryGetColorName(color, ref displayName))
                {
                    // When the first two characters match this resource string, they are left out
                    // of the display name.
                    if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CopyStringPart(colorName, 1, 2), Strings.ResourceStrings.ResolveString(627646)) == 0)
                    {
                        start = 3;
                    }
                    else
                    {
                        start = 1;
                    }
                    builder = new System.Text.StringBuilder((colorName == null) ? 0 : colorName.Length);
                    int first = start;
                    last = (colorName == null) ? 0 : colorName.Length;
                    pos = first;
                    if (last >= pos)
                    {
                        last++;
                        do
                        {
                            // pos is 1-based, hence the -1.
                            char ch = colorName[pos - 1];
                            // Inserts a space before each ASCII capital except the first kept
                            // character. For example, "SkyBlue" becomes "Sky Blue".
                            if ((((uint)(ch - 65) <= 25) && (builder.Length > 0)))
                            {
                                builder.Append(" ");
                            }
                            builder.Append(colorName[pos - 1]);
                            pos++;
                        }
                        while (pos != last);
                    }
                    displayName = builder.ToString();
                }
            }
            else
            {
                displayName = colorName;
            }
            Items.AddObject(displayName, color);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetDefaultColor([In] TColor value)
        {
            if (value != defaultColorValue)
            {
                defaultColorValue = value;
                Invalidate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetNoneColor([In] TColor value)
        {
            if (value != noneColorValue)
            {
                noneColorValue = value;
                Invalidate();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected internal override void CreateWnd()
        {
            base.CreateWnd();
            if (populatePending)
            {
                PopulateList();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
        {
            TCanvas canvas = Canvas;
            canvas.FillRect(Rect);
            TColor oldColor = canvas.Brush.Color;
            TRect swatch = Rect;
            // The swatch is a square as wide as the row is high plus 5 pixels, from the left edge,
            // then inset by 1 pixel on each side. With a 16-pixel row starting at x = 0, it covers
            // 1 to 20.
            swatch.Right = ((Rect.Bottom - Rect.Top) + Rect.Left) + 5;
            Interop.NativeMethods.InflateRect(ref swatch, -1, -1);
            canvas.Brush.Color = this[Index];
            // These two stored values are placeholders that are painted with DefaultColorColor and
            // NoneColorColor, so the swatch follows those properties.
            if (canvas.Brush.Color == TColor.clDefault)
            {
                canvas.Brush.Color = DefaultColorColor;
            }
            else
            {
                if (canvas.Brush.Color == TColor.clNone)
                {
                    canvas.Brush.Color = NoneColorColor;
                }
            }
            canvas.FillRect(swatch);
            // The frame uses the RGB of the fill after adjustment for the draw state.
            canvas.Brush.Color = Units.ExtCtrls.AdjustColorForDraw((TColor)(Graphics.ColorToRGB(canvas.Brush.Color)), State);
            canvas.FrameRect(swatch);
            // The original brush is restored before the text is drawn, so the text background is
            // not the swatch colour.
            canvas.Brush.Color = oldColor;
            Rect.Left = swatch.Right + 5;
            // Text starts 5 pixels right of the swatch and is centred vertically with integer
            // division. A 16-pixel row with 13-pixel text starts 1 pixel down.
            canvas.TextRect(Rect, Rect.Left, Rect.Top + ((((Rect.Bottom - Rect.Top) - canvas.TextHeight(Items.get_Strings(Index)))) / 2), Items.get_Strings(Index));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void KeyDown(ref ushort Key, TShiftState Shift)
        {
            pickPending = false;
            base.KeyDown(ref Key, Shift);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void KeyPress(ref char Key)
        {
            base.KeyPress(ref Key);
            // Enter on the custom entry opens the colour dialog. OnClick fires only when a colour
            // was picked.
            if ((((Style & TColorBoxStyle.cbCustomColor) != 0)) && (Key == 13) && (ItemIndex == 0))
            {
                if (PickCustomColor())
                {
                    var clickHandler = get_OnClick();
                    if (clickHandler != null)
                    {
                        clickHandler.Invoke(this);
                    }
                }
                // Key is cleared whether or not a colour was picked, so callers see the Enter as
                // consumed.
                Key = char.MinValue;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Loaded()
        {
            base.Loaded();
            // Applies the selection stored while the window handle was missing.
            Selected = selectedColorValue;
            if (populatePending)
            {
                PopulateList();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual bool PickCustomColor()
        {
            // Expects slot 0 to hold the custom colour. The dialog opens on that colour and also
            // gets it in its custom colour list.
            TColorDialog dialog = new TColorDialog(null);
            TColor color; bool picked;
            try
            {
                color = (TColor)(Graphics.ColorToRGB((TColor)(Items.get_Objects(0))));
                dialog.Color = color;
                TStrings customColors = dialog.CustomColors;
                string format = Strings.ResourceStrings.ResolveString(627654);
                object[] args = new object[] {
            color};
                customColors.Text = SysUtils.Format(format, args);
                picked = dialog.Execute();
                // On cancel the list is left unchanged and false is returned.
                if (picked)
                {
                    Items.set_Objects(0, dialog.Color);
                    Invalidate();
                }
            }
            finally
            {
                // The dialog has no owner, so it is freed here even when Execute throws.
                dialog.Free();
            }
            return picked;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void PopulateList()
        {
            // Filling is deferred until a handle exists and loading is over. The pending flag
            // makes CreateWnd and Loaded run it again.
            if ((HandleAllocated() && ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)))
            {
                Items.BeginUpdate();
                try
                {
                    {
                        TColor selected; TColor customColor = 0;
                        // The custom colour in slot 0 is saved before Clear and reinserted at slot
                        // 0 afterwards, so repopulating keeps it.
                        if ((Style & TColorBoxStyle.cbCustomColor) != 0)
                        {
                            if (Items.Count > 0)
                            {
                                customColor = (TColor)(Items.get_Objects(0));
                            }
                        }
                        // The selection is saved before Clear and reapplied after the list is
                        // rebuilt.
                        selected = selectedColorValue;
                        Items.Clear();
                        // This is an exact match. The built-in colours are skipped only when
                        // cbCustomColors is the sole style flag.
                        if (Style != TColorBoxStyle.cbCustomColors)
                        {
                            Graphics.GetColorValues(new TGetStrProc(AddColorItem));
                            if ((Style & TColorBoxStyle.cbIncludeNone) == 0)
                            {
                                RemoveColorItem(this, TColor.clNone);
                            }
                            if ((Style & TColorBoxStyle.cbIncludeDefault) == 0)
                            {
                                RemoveColorItem(this, TColor.clDefault);
                            }
                            // Ranges are removed from the highest positions down, so removing one
                            // range never shifts the positions used by the ranges below it.
                            if ((Style & TColorBoxStyle.cbSystemColors) == 0)
                            {
                                DeleteItemRange(this, 20, Items.Count - 1);
                            }
                            if ((Style & TColorBoxStyle.cbExtendedColors) == 0)
                            {
                                DeleteItemRange(this, 16, 19);
                            }
                            if ((Style & TColorBoxStyle.cbStandardColors) == 0)
                            {
                                DeleteItemRange(this, 0, 15);
                            }
                            if ((Style & TColorBoxStyle.cbCustomColor) != 0)
                            {
                                Items.InsertObject(0, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(627680)), customColor);
                            }
                        }
                        // The host's handler may add items after the built-in list or, with
                        // cbCustomColors alone, provide the whole list.
                        if (((Style & TColorBoxStyle.cbCustomColors) != 0) && (get_OnGetColors() != null))
                        {
                            get_OnGetColors().Invoke(this, Items);
                        }
                        Selected = selected;
                    }
                }
                finally
                {
                    Items.EndUpdate();
                    // Cleared even when a step above throws, so the rebuild is not retried on the
                    // next CreateWnd or Loaded.
                    populatePending = false;
                }
            }
            else
            {
                populatePending = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetStyle(TColorBoxStyle AStyle)
        {
            if (AStyle != Style)
            {
                styleValue = AStyle;
                Enabled = !((167 & (byte)Borland.Delphi.Units.System.ShiftSetBits((byte)styleValue, 1, 0, 1, 0)) == 0);
                PopulateList();
                // After a style change rebuilds the list, the first item is selected if nothing
                // is.
                if ((Items.Count > 0) && (ItemIndex == -1))
                {
                    ItemIndex = 0;
                }
            }
        }

        [Browsable(false)]
        public TColorBoxStyle Style
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return styleValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetStyle(value);
            }
        }

        [System.Runtime.CompilerServices.IndexerName("Colors")]
        [Browsable(false)]
        public TColor this[int Index]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetColorAt(Index);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string get_ColorNames(int Index)
        {
            return GetItemRect(Index);
        }

        [Browsable(false)]
        public TColor Selected
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return GetTopIndex();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetSelectedColor(value);
            }
        }

        [Browsable(false)]
        public TColor DefaultColorColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return defaultColorValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetDefaultColor(value);
            }
        }

        [Browsable(false)]
        public TColor NoneColorColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return noneColorValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetNoneColor(value);
            }
        }

        [Browsable(false)]
        public event TLBGetColorsEvent OnGetColors
        {
            // Only one handler is kept. Adding a handler replaces the previous one.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                set_OnGetColors(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                // A handler is removed only when it is the current one. Removing any other handler
                // is ignored.
                if (get_OnGetColors() == value)
                {
                    set_OnGetColors(null);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TLBGetColorsEvent get_OnGetColors()
        {
            return getColorsHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnGetColors(TLBGetColorsEvent Value)
        {
            getColorsHandler = Value;
        }
    }

   
}
