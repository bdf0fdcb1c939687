namespace Borland.Vcl
{
using System;
using WordWrapTables;
using Gdi;
using EllipsisTables;
using Compositing.Dwm;
using LabelTables;

/// <summary>
/// Label control whose caption is measured and drawn through Win32 DrawText, or themed text when on
/// an extended glass frame.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
public class TCustomLabel : TGraphicControl
{
	/// <summary>
	/// Factory the component system uses to create TCustomLabel instances for an owner.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible(false)]
	[System.CLSCompliant(false)]
	public class ClassFactory : TGraphicControl.GraphicControlFactory
	{
		public static TCustomLabel.ClassFactory Instance111;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClassFactory() : base()
		{
			this.FInstanceTypeHandle = typeof(TCustomLabel).TypeHandle;
			this.FClassParent = TGraphicControl.GraphicControlFactory.Instance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ClassFactory()
		{
			// The shared instance is created before TCustomLabel's own class constructor is forced
			// to run.
			Instance111 = new TCustomLabel.ClassFactory();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomLabel).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object CreateInstance(System.ComponentModel.Component AOwner)
		{
			object ReturnValue = new Borland.Vcl.TCustomLabel(AOwner);
			return ReturnValue;
		}
	} 

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static TCustomLabel()
	{
		// Forces the StdCtrls unit's class constructor to run before any label is used.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal bool GetTransparent()
	{
		// Transparent simply means csOpaque is clear, so the style flag is the only state behind
		// the property.
		return !((ControlStyle & TControlStyle.csOpaque) != 0);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetAlignment(Borland.Vcl.TAlignment a)
	{
		if (this.alignment != a)
		{
			this.alignment = a;
			Invalidate();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetEllipsisPosition(Borland.Vcl.TEllipsisPosition a)
	{
		if (this.ellipsisPosition != a)
		{
			this.ellipsisPosition = a;
			// Ellipsis is applied only when autoSize is off (see DoDrawText), so choosing one
			// switches sizing off and keeps the current bounds.
			this.autoSize = false;
			Invalidate();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetFocusControl(Borland.Vcl.TWinControl a)
	{
		this.focusControl = a;
		// Registers for removal notice so Notification can clear the link when that control goes
		// away.
		a?.FreeNotification(this);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetShowAccelChar(bool a)
	{
		if (this.showAccelChar != a)
		{
			this.showAccelChar = a;
			Invalidate();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetTransparent(bool a)
	{
		if (Transparent != a)
		{
			if (a)
			{
				ControlStyle = ControlStyle & ~Borland.Vcl.TControlStyle.csOpaque;
			}
			else
			{
				ControlStyle = ControlStyle | Borland.Vcl.TControlStyle.csOpaque;
			}
			Invalidate();
		}
		// Set even when the value is unchanged, so any explicit assignment makes
		// stored_Transparent report true.
		this.transparentSet = true;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetLayout(Borland.Vcl.TTextLayout a)
	{
		if (this.layout != a)
		{
			this.layout = a;
			Invalidate();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetWordWrap(bool a)
	{
		if (this.wordWrap != a)
		{
			this.wordWrap = a;
			// The autosized bounds depend on wrapping, so they are recomputed before the repaint.
			AdjustBounds();
			Invalidate();
		}
	}

	internal bool autoSize;
	internal Borland.Vcl.TAlignment alignment;

	protected internal Borland.Vcl.TAlignment Alignment
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return alignment;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			SetAlignment(value);
		}
	} 

	protected internal bool AutoSize
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return autoSize;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			SetAutoSize(value);
		}
	} 

	internal TEllipsisPosition ellipsisPosition;

	protected internal TEllipsisPosition EllipsisPosition
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return ellipsisPosition;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			SetEllipsisPosition(value);
		}
	} 

	internal Borland.Vcl.TWinControl focusControl;

	protected internal Borland.Vcl.TWinControl FocusControl
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return focusControl;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			SetFocusControl(value);
		}
	} 

	internal bool showAccelChar;

	protected internal bool ShowAccelChar
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return showAccelChar;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			SetShowAccelChar(value);
		}
	} 

	protected internal bool Transparent
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return GetTransparent();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			SetTransparent(value);
		}
	} 

	internal bool transparentSet;

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal bool stored_Transparent()
	{
		return this.transparentSet;
	}

	internal Borland.Vcl.TTextLayout layout;

	protected internal Borland.Vcl.TTextLayout Layout
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return layout;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			SetLayout(value);
		}
	} 

	internal bool wordWrap;

	protected internal bool WordWrap
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return wordWrap;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
			SetWordWrap(value);
		}
	} 

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public TCustomLabel(System.ComponentModel.Component AOwner) : base(AOwner)
	{
		// transparentSet stays false here, so this theme-dependent default is not reported as
		// stored by stored_Transparent.
		ControlStyle = (ControlStyle | Borland.Vcl.TControlStyle.csReplicatable);
		Width = 65;
		Height = 17;
		autoSize = true;
		showAccelChar = true;
		if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
		{
			ControlStyle = ControlStyle & ~Borland.Vcl.TControlStyle.csOpaque;
		}
		else
		{
			ControlStyle |= TControlStyle.csOpaque;
		}
	}

	[Borland.Vcl.TCaption]
	[System.ComponentModel.Browsable(false)]
	public new string Caption
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.TCaption]
		get
		{
			return base.Caption;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In]
		[param: Borland.Vcl.TCaption]
		set
		{
			base.Caption = value;
		}
	} 

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_Caption()
	{
		return base.stored_Caption();
	}

	[System.ComponentModel.Browsable(false)]
	public new Borland.Vcl.TCanvas Canvas
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
			return base.Canvas;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal virtual void AdjustBounds()
	{
		// Skipped while properties are being read; Loaded calls this again once reading ends.
		if ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0)
		{
			if (autoSize)
			{
				int X;
				nint DC;
				TRect Rect = ClientRect;
				// Measures against the screen DC, so sizing works before the label's parent has a
				// window handle.
				DC = Interop.NativeMethods.GetDC(IntPtr.Zero);
				try
				{
					Canvas.Handle = DC;
					// 1088 is DT_EXPANDTABS with DT_CALCRECT, so this measures without painting;
					// the table adds DT_WORDBREAK only when wrapping.
					DoDrawText(ref Rect, 1088 | WordWrapTables.WordWrapFlags.Values[(wordWrap ? 1 : 0)]);
		
					// Detached before ReleaseDC so the canvas never holds a released DC.
					Canvas.Handle = IntPtr.Zero;
				}
				finally
				{
					Interop.NativeMethods.ReleaseDC(IntPtr.Zero, DC);
				}
				X = Left;
				Borland.Vcl.TAlignment Alignment = alignment;
				if (UseRightToLeftAlignment())
				{
					// Under right-to-left reading the alignment is mirrored before deciding which
					// edge stays fixed.
					Borland.Vcl.Units.Controls.ChangeBiDiModeAlignment(ref Alignment);
				}
				if (Alignment == Borland.Vcl.TAlignment.taRightJustify)
				{
					// Keeps the right edge in place. Left 10, Width 65, measured width 40 gives X
					// = 35, and the right edge stays at 75.
					X += Width - Rect.Right;
				}
				SetBounds(X, Top, Rect.Right, Rect.Bottom);
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal virtual void DoDrawText(ref Borland.Vcl.TRect Rect, int Flags)
	{
		int W;
		int ka;
		string P;
		P = GetLabelText();
		// 1024 is DT_CALCRECT, set only when measuring.
		if ((Flags & 1024) != 0)
		{
			// An empty caption, or a lone '&' that prefix processing would swallow, gets text
			// appended so the measurement is not taken on nothing.
			if (Borland.Delphi.Units.System.CompareStrings(P, "") == 0 || showAccelChar && P[0] == 38 && P?.Length == 1)
			{
				P += Strings.ResourceStrings.ResolveString(627154);
			}
		}
		if (!showAccelChar)
		{
			// DT_NOPREFIX: '&' is drawn literally and no character is underlined.
			Flags = Flags | 2048;
		}
		Flags = DrawTextBiDiModeFlags(Flags);
		Canvas.Font = Font;
		if (ellipsisPosition != TEllipsisPosition.epNone)
		{
			if (!autoSize)
			{
				string p;
				p = P;
				// Clears bit 64, the DT_EXPANDTABS that callers pass, whenever an ellipsis flag is
				// applied.
				Flags = Flags & -65;
				// Indexed by the TEllipsisPosition ordinal.
				Flags = Flags | EllipsisTables.EllipsisFlags.Values[(int)ellipsisPosition];
				if (wordWrap)
				{
					TRect R;
					switch (ellipsisPosition)
					{
						case TEllipsisPosition.epEndEllipsis:
						case TEllipsisPosition.epWordEllipsis:
							// With wrapping, text is trimmed until it fits the client height or is
							// a single font height tall. Room for the suffix is reserved from the
							// width on each pass.
							for (; ; )
							{
								R = Rect;
								R.Right = R.Right - Canvas.TextWidth(Strings.ResourceStrings.ResolveString(627160));
								Interop.NativeMethods.DrawText(Canvas.Handle, p, p?.Length ?? 0, ref R, (uint)(Flags | 1024));
								ka = R.Bottom - R.Top;
								if (ka > ClientHeight && ka > Canvas.Font.Height)
								{
									// With no delimiter, one character is dropped per pass. Length
									// 10 with the last delimiter at 6 keeps the first 5
									// characters.
									W = Borland.Vcl.Units.SysUtils.LastDelimiter(Strings.ResourceStrings.ResolveString(627170), P);
									if (W == 0)
									{
										W = P?.Length ?? 0;
									}
									W--;
									P = Borland.Delphi.Units.System.CopyStringPart(P, 1, W);
									p = P + Strings.ResourceStrings.ResolveString(627178);
									// Stops once the text is trimmed away completely.
									if (Borland.Delphi.Units.System.CompareStrings(P, "") == 0)
									{
										break;
									}
								}
								else
								{
									break;
								}
							}
							break;
					}
				}
				if (Borland.Delphi.Units.System.CompareStrings(P, "") != 0)
				{
					// p holds the trimmed text plus suffix, or the unchanged caption when no
					// trimming happened.
					P = p;
				}
			}
		}
		if (!Enabled)
		{
			// Disabled text is drawn twice: first one pixel down and right in one system color,
			// then in place in another. Rect is restored before the second pass, so a measurement
			// comes from that pass.
			Borland.Vcl.Units.Types.OffsetRect(ref Rect, 1, 1);
			Canvas.Font.Color = Borland.Vcl.Units.Graphics.clBtnHighlight;
			Borland.Vcl.TCustomLabel.DrawLabelText(this, Canvas.Handle, P, P?.Length ?? 0, ref Rect, (uint)Flags);
			Borland.Vcl.Units.Types.OffsetRect(ref Rect, -1, -1);
			Canvas.Font.Color = Borland.Vcl.Units.Graphics.clBtnShadow;
			Borland.Vcl.TCustomLabel.DrawLabelText(this, Canvas.Handle, P, P?.Length ?? 0, ref Rect, (uint)Flags);
		}
		else
		{
			Borland.Vcl.TCustomLabel.DrawLabelText(this, Canvas.Handle, P, P?.Length ?? 0, ref Rect, (uint)Flags);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal virtual string GetLabelText()
	{
		return Caption;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void Loaded()
	{
		base.Loaded();
		AdjustBounds();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation)
	{
		base.Notification(AComponent, Operation);
		if ((Operation == Borland.Vcl.TOperation.opRemove) && object.Equals(AComponent, focusControl))
		{
			// Drops the link so the label keeps no reference to a removed control.
			focusControl = null;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void Paint()
	{
		// Glass drawing applies only with themes, desktop composition, outside design time, and on
		// a form whose extended frame overlaps this label.
		bool UseGlass = Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled && Compositing.Dwm.DwmApi.IsAeroEnabled() && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0;
		if (UseGlass)
		{
			TCustomForm Form = Borland.Vcl.Units.Forms.GetParentForm(this, true);
			UseGlass = Form != null && Form.GlassFrame.FrameExtended() && Form.GlassFrame.IntersectsControl(this);
		}
		TCanvas ACanvas = Canvas;
		TRect R = ClientRect;
		if (!Transparent)
		{
			ACanvas.Brush.Color = Color;
			ACanvas.Brush.Style = TBrushStyle.bsSolid;
			if (!UseGlass)
			{
				ACanvas.FillRect(R);
			}
			else
			{
				Borland.Vcl.Units.StdCtrls.DrawWithClipRegion(Canvas, R);
			}
		}
		else if (UseGlass)
		{
			// The stock black brush on a composited glass area shows as the glass itself, so the
			// transparent label still clears its area.
			Interop.NativeMethods.FillRect(ACanvas.Handle, ref R, Interop.NativeMethods.GetStockObject(4));
		}
		// Text is drawn with a clear brush so glyph backgrounds never overwrite the fill.
		ACanvas.Brush.Style = TBrushStyle.bsClear;
		// 64 is DT_EXPANDTABS; alignment and word-wrap bits come from the tables, indexed by
		// ordinal.
		int DrawStyle = 64 | LabelTables.AlignmentFlags.WordWraps[wordWrap ? 1 : 0] | LabelTables.AlignmentFlags.Alignments[(int)alignment];
		if (layout != TTextLayout.tlTop)
		{
			TRect CalcRect = R;
			// Measures on a copy so only the vertical offset changes R. Height 40 with text height
			// 16 shifts by 24 for bottom, or 12 for center.
			DoDrawText(ref CalcRect, DrawStyle | 1024);
			if (layout == TTextLayout.tlBottom)
			{
				Borland.Vcl.Units.Types.OffsetRect(ref R, 0, Height - CalcRect.Bottom);
			}
			else
			{
				// Integer division rounds down, so an odd gap of 25 shifts by 12.
				Borland.Vcl.Units.Types.OffsetRect(ref R, 0, (Height - CalcRect.Bottom) / 2);
			}
		}
		DoDrawText(ref R, DrawStyle);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void SetAutoSize(bool Value)
	{
		if (autoSize != Value)
		{
			autoSize = Value;
			// Ellipsis and autosize exclude each other. This clears the ellipsis without calling
			// SetEllipsisPosition, which would turn autoSize off again.
			ellipsisPosition = TEllipsisPosition.epNone;
			AdjustBounds();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[Borland.Delphi.MessageMethod(45074)]
	public virtual void CMTextChanged(ref TMessage Message)
	{
		Invalidate();
		AdjustBounds();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[Borland.Delphi.MessageMethod(45070)]
	public virtual void CMFontChanged(ref TMessage Message)
	{
		// The base handler runs first so measuring uses the new font.
		base.CMFontChanged(ref Message);
		AdjustBounds();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[Borland.Delphi.MessageMethod(45062)]
	public virtual void CMDialogChar(ref TWMKey Message)
	{
		if ((focusControl != null) && Enabled && ShowAccelChar && Borland.Vcl.Units.Forms.IsAccel(Message.CharCode, Caption))
		{
			Borland.Vcl.TWinControl FocusControl = focusControl;
			if (FocusControl.CanFocus())
			{
				FocusControl.SetFocus();
				// Marks the key handled only when focus actually moved; otherwise the result is
				// left for other controls.
				Message.Result = Borland.Vcl.THandleHelper.op_Implicit((byte)1);
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static void DrawThemedText([System.Runtime.InteropServices.In] TCustomLabel Control, [Borland.Vcl.THandle] nint DC, [System.Runtime.InteropServices.In] string Text, int TextLength, ref TRect Rect, uint Flags)
	{
		DTTOPTS Options = default(DTTOPTS);
		// DrawThemeTextEx requires dwSize to be filled in.
		Options.dwSize = (uint)System.Runtime.InteropServices.Marshal.SizeOf(typeof(DTTOPTS));
		// 8193 is DTT_COMPOSITED with DTT_TEXTCOLOR, which makes crText take effect.
		Options.dwFlags = 8193u;
		if ((Flags & 1024u) == 1024u)
		{
			// DTT_CALCRECT mirrors DT_CALCRECT so themed measuring still returns the rectangle
			// instead of drawing.
			Options.dwFlags = Options.dwFlags | 512u;
		}
		// Taken from the canvas font so the disabled-state colors set in DoDrawText carry through.
		Options.crText = (uint)Borland.Vcl.Units.Graphics.ColorToRGB(Control.Canvas.Font.Color);
		TThemedElementDetails Details = Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(TThemedEdit.teEditTextNormal);
		Gdi.MarginsLoader.DrawThemeTextExChecked(Borland.Vcl.Units.Themes.ThemeServices()[TThemedElement.teEdit], DC, Details.Part, Details.State, Text, TextLength, Flags, ref Rect, ref Options);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static void DrawLabelText([System.Runtime.InteropServices.In] TCustomLabel Control, [Borland.Vcl.THandle] nint DC, [System.Runtime.InteropServices.In] string Text, int TextLength, ref TRect Rect, uint Flags)
	{
		// Same glass test as Paint, repeated for every draw and measure call.
		bool UseGlass = Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled && Compositing.Dwm.DwmApi.IsAeroEnabled() && (TComponentHelper.get_ComponentState(Control) & TComponentState.csDesigning) == 0;
		if (UseGlass)
		{
			TCustomForm Form = Borland.Vcl.Units.Forms.GetParentForm(Control, true);
			UseGlass = Form != null && Form.GlassFrame.FrameExtended() && Form.GlassFrame.IntersectsControl(Control);
		}
		if (UseGlass)
		{
			DrawThemedText(Control, DC, Text, TextLength, ref Rect, Flags);
		}
		else
		{
			Interop.NativeMethods.DrawText(DC, Text, TextLength, ref Rect, Flags);
		}
	}
}
}
