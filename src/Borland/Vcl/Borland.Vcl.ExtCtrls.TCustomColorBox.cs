using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
	public class TCustomColorBox : TCustomComboBox
	{
	    internal const TColor NoColorSelected = (TColor)(-16777216);
		
	    internal TColorBoxStyle StyleValue2;
		
	    internal bool PopulatePending;
		
	    internal bool DropDownClosed;
		
	    internal TColor DefaultColor;
		
	    internal TColor NoneColor;
		
	    internal TColor LastSelected;
		
	    internal TGetColorsEvent GetColorsHandler;
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TColor GetColor(int a)
	    {
	        TColor b = TColor.clBlack;
	        b = (TColor)Items.get_Objects(a);
	        return b;
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal string GetColorName(int a)
		{
		    string b = null;
		    b = Items.get_Strings(a);
	        return b;
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TColor GetSelectedColor()
	    {
	        TColor a = TColor.clBlack;
	        // Without a handle the list may not be populated, so the last requested color is
	        // returned instead of reading Items.
	        if (HandleAllocated())
	        {
	            if (ItemIndex != -1)
	            {
	                a = this[ItemIndex];
	            }
	            else
	            {
	                // Returned when a handle exists but no entry is selected.
	                a = NoColorSelected;
	            }
	        }
	        else
	        {
	            a = LastSelected;
	        }
	        return a;
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetSelectedColor(
			[System.Runtime.InteropServices.In] TColor a
		)
	    {
	        int b = 0;
	        int c = 0;
	        if (HandleAllocated())
	        {
	            b = FindColorIndex(a);
	            // An unlisted color goes into the custom slot at 0. NoColorSelected is never
	            // stored there, so it just leads to ItemIndex -1.
	            if (b == -1 && (Style & TColorBoxStyle.cbCustomColor) != 0 && a != NoColorSelected)
	            {
	                Items.set_Objects(0, a);
	                b = 0;
	            }
	            else if ((Style & TColorBoxStyle.cbCustomColor) != 0 && b == 0)
	            {
	                var e = Items.Count - 1;
	                var f = 1;
	                c = f;
	                if (e >= c)
	                {
	                    e ++;
	                    do
	                    {
	                        if (object.Equals(Items.get_Objects(c), a))
	                        {
	                            b = c;
	                            break;
	                        }
	                        c ++;
	                    }
	                    while (c != e)                    ;
	                }
	            }
	            // The index does not change, but the custom slot's color may have, so only a
	            // repaint is needed.
	            if (ItemIndex == 0 && b == 0)
	            {
	                Invalidate();
	            }
	            else
	            {
	                ItemIndex = b;
	            }
	        }
	        // Updated even without a window handle. Loaded and PopulateList restore the selection
	        // from this value once the list exists.
	        LastSelected = a;
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AddColorName(
			[System.Runtime.InteropServices.In] string a
		)
	    {
	        int b = 0;
	        TColor e = Borland.Vcl.Units.Graphics.StringToColor(a);
	        int f = 0;
	        string h = null;
	        if ((Style & TColorBoxStyle.cbPrettyNames) != 0)
	        {
	            if( !Borland.Vcl.Units.ExtCtrls.TryGetColorName(e, ref h) )
	            {
	                // A name with no known pretty form has a two-character prefix skipped when it
	                // matches the resource string. Copying then starts at 1-based position 3
	                // instead of 1.
	                if (Borland.Delphi.Units.System.CompareStrings(Borland.Delphi.Units.System.CopyStringPart(a, 1, 2), Strings.ResourceStrings.ResolveString(627200)) == 0)
	                {
	                    f = 3;
	                }
	                else
	                {
	                    f = 1;
	                }
	                h = "";
	                int i = 0;
	                int l = f;
	                var c = a?.Length ?? 0;
	                b = l;
	                if (c >= b)
	                {
	                    c ++;
	                    do
	                    {
	                        // b is a 1-based position, as in CopyStringPart, so the character is
	                        // read at b - 1.
	                        i = a[b - 1];
	                        // A separator goes before each capital letter except at the start of
	                        // the output, which splits run-together words.
	                        if ((i >= Convert.ToInt32('A')) && (i <= Convert.ToInt32('Z')) && Borland.Delphi.Units.System.CompareStrings(h, "") != 0)
	                        {
	                            h = h + Strings.ResourceStrings.ResolveString(627208);
	                        }
	                        h = h + Borland.Delphi.Units.System.CharToString(a[b - 1]);
	                        b ++;
	                    }
	                    while( b != c )                    ;
	                }
	            }
	        }
	        else
	        {
	            h = a;
	        }
	        Items.AddObject(h, e);
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetDefaultColor(
			[System.Runtime.InteropServices.In] TColor a
		)
	    {
	        // Repaints only on an actual change.
	        if (a != DefaultColor)
	        {
	            DefaultColor = a;
	            Invalidate();
	        }
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetNoneColor(
			[System.Runtime.InteropServices.In] TColor a
		)
	    {
	        if (a != NoneColor)
	        {
	            NoneColor = a;
	            Invalidate();
	        }
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int FindColorIndex(
			[System.Runtime.InteropServices.In] TColor a
		)
	    {
	        int b = 0;
	        int c = 0;
	        int e = -1;
	        int f = 0;
	        c = Items.Count - 1;
	        b = f;
	        if (c >= b)
	        {
	            c ++;
	            do
	            {
	                // Every item's object is cast to TColor. Entries added by an OnGetColors
	                // handler must hold TColor values too. Returns the first match, or -1 when
	                // there is none or the list is empty.
	                if (a == (TColor)Items.get_Objects(b))
	                {
	                    e = b;
	                    break;
	                }
	                b ++;
	            }
	            while (b != c)            ;
	        }
	        return e;
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void CloseUp()
	    {
	        base.CloseUp();
	        // Marks the next Select as coming from the drop-down, which lets it open the color
	        // dialog.
	        DropDownClosed = true;
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    [System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
		protected internal override void CreateWnd()
	    {
	        base.CreateWnd();
	        if (PopulatePending)
	        {
	            PopulateList();
	        }
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void DrawItem(
			int Index,
			TRect Rect,
			TOwnerDrawState State
		)
	    {
	        TCanvas a = Canvas;
	        a.FillRect(Rect);
	        TColor b = a.Brush.Color;
	        TRect c = Rect;
	        // The swatch is a square as wide as the row is high, then inset by 1 on each side. A
	        // 16-pixel row gives a 14x14 swatch, and the text starts 5 pixels to its right.
	        c.Right = (c.Bottom - c.Top) + c.Left;
	        Interop.NativeMethods.InflateRect(ref c, -1, -1);
	        a.Brush.Color = this[Index];
	        // The sentinel Default and None entries are painted with the configurable
	        // DefaultColorColor and NoneColorColor instead of their own values.
	        if (a.Brush.Color == TColor.clDefault)
	        {
	            a.Brush.Color = DefaultColorColor;
	        }
	        else if (a.Brush.Color == TColor.clNone)
	        {
	            a.Brush.Color = NoneColorColor;
	        }
	        
	        a.FillRect(c);
	        // The frame color is derived from the fill's RGB value and the draw state, so the
	        // outline stays visible on the swatch.
	        a.Brush.Color = Borland.Vcl.Units.ExtCtrls.AdjustColorForDraw((TColor)Borland.Vcl.Units.Graphics.ColorToRGB( a.Brush.Color ), State);
	        a.FrameRect(c);
	        // The original brush is restored before drawing text, so the text background matches
	        // the row fill, not the swatch.
	        a.Brush.Color = b;
	        Rect.Left = c.Right + 5;
	        // The text is centered vertically: top = Rect.Top + (row height - text height) / 2.
	        a.TextRect(Rect, Rect.Left, Rect.Top + (((Rect.Bottom - Rect.Top) - a.TextHeight(Items.get_Strings(Index))) / 2), Items.get_Strings(Index));
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void KeyDown(
			ref ushort Key,
			TShiftState Shift
		)
	    {
	        // A keyboard change clears the flag, so only a selection made by closing the drop-down
	        // can open the color dialog in Select.
	        DropDownClosed = false;
	        base.KeyDown(ref Key, Shift);
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void KeyPress(
			ref char Key
		)
	    {
	        base.KeyPress(ref Key);
	        if ((Style & TColorBoxStyle.cbCustomColor) != 0)
	        {
	            // Enter on the custom entry opens the dialog. OnSelect fires only if a color was
	            // accepted, and the key is swallowed either way.
	            if (Key == 13 && ItemIndex == 0)
	            {
	                if (PickCustomColor() && get_OnSelect() != null)
	                {
	                    get_OnSelect()(this);
	                }
	                Key = '\0';
	            }
	        }
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Loaded()
	    {
	        base.Loaded();
	        // Applies the color streamed in while loading, before any pending population runs.
	        Selected = LastSelected;
	        if (PopulatePending)
	        {
	            PopulateList();
	        }
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual bool PickCustomColor()
	    {
	        bool a = false;
	        TColorDialog b = new TColorDialog(null);
	        TColor c = 0;
	        try
	        {
	            // The dialog is seeded with the custom slot's color converted to RGB, which is
	            // also placed into the dialog's custom colors.
	            c = (TColor)Borland.Vcl.Units.Graphics.ColorToRGB((TColor)Items.get_Objects(0));
	            b.Color = c;
	            b.CustomColors.Text = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(627214), new object[]{Convert.ToInt32((int)c)});
	            a = b.Execute();
	            if (a)
	            {
	                // Only an accepted dialog changes the custom slot. The repaint shows the new
	                // swatch.
	                Items.set_Objects(0, b.Color);
	                Invalidate();
	            }
	        }
	        finally
	        {
	            // The dialog is freed even if Execute throws.
	            b.Free();
	        }
	        return a;
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void PopulateList()
	    {
	        if (HandleAllocated() && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0)
	        {
	            Items.BeginUpdate();
	            try
	            {
	                TColor a = TColor.clDefault;
	                TColor b = TColor.clBlack;
	                if ((Style & TColorBoxStyle.cbCustomColor) != 0 && Items.Count > 0)
	                {
	                    b = (TColor)Items.get_Objects(0);
	                }
	                a = LastSelected;
	                Items.Clear();
	                // Exactly cbCustomColors skips the built-in list, leaving only the host's
	                // OnGetColors entries. Combined with other flags, the host's entries are
	                // appended after the built-in ones.
	                if (Style != TColorBoxStyle.cbCustomColors)
	                {
	                    Borland.Vcl.Units.Graphics.GetColorValues(new TGetStrProc(AddColorName));
	                    if ((Style & TColorBoxStyle.cbIncludeNone) == 0)
	                    {
	                        RemoveColor(this, TColor.clNone);
	                    }
	                    if ((Style & TColorBoxStyle.cbIncludeDefault) == 0)
	                    {
	                        RemoveColor(this, TColor.clDefault);
	                    }
	                    if ((Style & TColorBoxStyle.cbSystemColors) == 0)
	                    {
	                        // Deletions run from the highest indices down, so indices 0 to 19
	                        // still mean the same entries when the later ranges are removed. With
	                        // 20 or fewer items, this range is empty and nothing is deleted.
	                        DeleteColorRange(this, 20, Items.Count - 1);
	                    }
	                    if ((Style & TColorBoxStyle.cbExtendedColors) == 0)
	                    {
	                        DeleteColorRange(this, 16, 19);
	                    }
	                    if ((Style & TColorBoxStyle.cbStandardColors) == 0)
	                    {
	                        DeleteColorRange(this, 0, 15);
	                    }
	                    if ((Style & TColorBoxStyle.cbCustomColor) != 0)
	                    {
	                        Items.InsertObject(0, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(627240)), b);
	                    }
	                }
	                if ((Style & TColorBoxStyle.cbCustomColors) != 0)
	                {
	                    if (get_OnGetColors() != null)
	                    {
	                        get_OnGetColors()(this, Items);
	                    }
	                }
	                Selected = a;
	            }
	            finally
	            {
	                Items.EndUpdate();
	                PopulatePending = false;
	            }
	        }
	        else
	        {
	            // Without a handle, or while loading, the work is deferred. CreateWnd and Loaded
	            // run it again when this flag is set.
	            PopulatePending = true;
	        }
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Select()
	    {
	        if (DropDownClosed)
	        {
	            DropDownClosed = false;
	            // If the dialog is cancelled, base.Select is skipped, so OnSelect does not fire
	            // for a custom color the user did not pick.
	            if ((Style & TColorBoxStyle.cbCustomColor) != 0 && ItemIndex == 0 && !PickCustomColor())
	            {
	                return ;
	            }
	        }
	        base.Select();
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetStyle(
			TColorBoxStyle AStyle
		)
	    {
	        if (AStyle != Style)
	        {
	            // Enabled is recomputed from the new style bits on every style change.
	            StyleValue2 = AStyle;
	            Enabled = (167 & (byte)Borland.Delphi.Units.System.ShiftSetBits((byte)StyleValue2, 1, 0, 1, 0)) != 0;
	            PopulateList();
	            // After a style change the first entry is selected if nothing is, so the box never
	            // shows a populated list with no selection.
	            if (Items.Count > 0 && ItemIndex == -1)
	            {
	                ItemIndex = 0;
	            }
	        }
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCustomColorBox(
			Component AOwner
		) : base(AOwner)
	    {
	        // Owner drawing is required for DrawItem to paint swatches.
	        base.Style = TComboBoxStyle.csOwnerDrawFixed;
	        StyleValue2 = TColorBoxStyle.cbStandardColors | TColorBoxStyle.cbExtendedColors | TColorBoxStyle.cbSystemColors;
	        LastSelected = TColor.clBlack;
	        DefaultColor = TColor.clBlack;
	        NoneColor = TColor.clBlack;
	        // A window handle does not exist yet here, so this normally just sets PopulatePending.
	        PopulateList();
	    }
		
		[System.ComponentModel.Browsable(false)]
	    public TColorBoxStyle Style
	    {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        get
	        {
	            TColorBoxStyle a;
	            a = StyleValue2;
	            return a;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        set { SetStyle(value); }
	    }
		
		/// <summary>
		/// Define color list.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Colors")]
		[System.ComponentModel.Browsable(false)]
	    public TColor this[int Index]
	    {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        get
	        {
	            TColor a;
	            a = GetColor(Index);
	            return a;
	        }
	    }
		
		/// <summary>
		/// Define color list.
		/// </summary>
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[System.Runtime.CompilerServices.SpecialName]
		public string get_ColorNames(
			int Index
		)
	    {
	        string a;
	        a = GetColorName(Index);
	        return a;
	    }
		
		/// <summary>
		/// Define selected color.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
	    public TColor Selected
	    {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        get
	        {
	            TColor a;
	            a = GetSelectedColor();
	            return a;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        [param: System.Runtime.InteropServices.In]
	        set { SetSelectedColor(value); }
	    }
		
		/// <summary>
		/// Defines color used for Default color.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
	    public TColor DefaultColorColor
	    {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        get
	        {
	            TColor a;
	            a = DefaultColor;
	            return a;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        [param: System.Runtime.InteropServices.In]
	        set { SetDefaultColor(value); }
	    }
		
		/// <summary>
		/// Define the color used for "None" in the list box portion of the color box.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
	    public TColor NoneColorColor
	    {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        get
	        {
	            TColor a;
	            a = NoneColor;
	            return a;
	        }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	        [param: System.Runtime.InteropServices.In]
	        set { SetNoneColor(value); }
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public TGetColorsEvent get_OnGetColors()
	    {
	        TGetColorsEvent a = null;
	        a = GetColorsHandler;
	        return a;
	    }
		
	    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_OnGetColors(TGetColorsEvent Value)
	    {
	        GetColorsHandler = Value;
	    }
		
		[System.ComponentModel.Browsable(false)]
		public event TGetColorsEvent OnGetColors
	    {
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	        add { set_OnGetColors(value); }
	        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	        remove { if (get_OnGetColors() == value) set_OnGetColors(null); }
	    }
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
	    public class ColorBoxClassInfo : TCustomComboBox.ComboBoxClassFactory
		{
			public static TCustomColorBox.ColorBoxClassInfo Instance135;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ColorBoxClassInfo()
			{
			    this.FInstanceTypeHandle = typeof(TCustomColorBox).TypeHandle;
			    this.FClassParent = TCustomComboBox.ComboBoxClassFactory.Instance134;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ColorBoxClassInfo()
			{
			    // Creating the instance and then running TCustomColorBox's static constructor
			    // forces the ExtCtrls unit to initialize before any box is created.
			    Instance135 = new TCustomColorBox.ColorBoxClassInfo();
			    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomColorBox).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
			    object a = null;
			    a = new TCustomColorBox(AOwner);
			    return a;
			}
	    }
	    
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCustomColorBox()
		{
		    global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void DeleteColorRange(
			[System.Runtime.InteropServices.In] TCustomColorBox a,
			[System.Runtime.InteropServices.In] int b,
			[System.Runtime.InteropServices.In] int c
		)
		{
		    int f = 0;
		    int e = 0;
		    int h = 0;
		    h = c;
		    e = b;
		    f = h;
		    if (e <= f)
		    {
		        e --;
		        // Deletes from the last index back to the first, so each Delete leaves the
		        // remaining lower indices valid. For b=16, c=19 it deletes 19, 18, 17, 16. When b
		        // > c nothing is deleted.
		        do
		        {
		            a.Items.Delete(f);
		            f --;
		        }
		        while( f != e )        ;
		    }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void RemoveColor(
			[System.Runtime.InteropServices.In] TCustomColorBox a,
			[System.Runtime.InteropServices.In] TColor b
		)
		{
		    int c = a.FindColorIndex(b);
		    if (c != -1)
		    {
		        a.Items.Delete(c);
		    }
		}
	}
}
