using System;
using Borland.Delphi;
using Interop;
using StaticTextTables;
using Strings;


namespace Borland.Vcl
{
	#region =========================================================================
    // TCustomStaticText = class(TWinControl)
    /// <summary>
    ///   Custom static text control.
    /// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
	public class TCustomStaticText : TWinControl {
		#region /// <summary> ::: (136) Fields ::: </summary>
		internal TAlignment textAlignment;
		internal bool autoSize;
		internal TStaticBorderStyle borderStyle;
		internal TWinControl focusControl;
		internal bool showAccelChar;
		#endregion /// <summary> ::: (136) Fields ::: </summary>
		
		#region //-------------------------------------------------------------------------
        // Procedure TCustomStaticText.CNCtlColorStatic
        /// <summary>
        /// For static messages (TLabel)
        /// </summary>
		[
		MessageMethod(48440/*CN_BASE + WM_CTLCOLORSTATIC*/)
		]
		public virtual void CNCtlColorStatic(ref TWMCtlColor Message) {
            // The themed, transparent path paints the parent's background into the child DC and
            // returns a stock brush, so the static control does not fill its own background over
            // it. Transparent is read at paint time, so toggling it needs only a repaint.
            TThemeServices ts = Borland.Vcl.Units.Themes.ThemeServices();
            if (ts.ThemesEnabled && Transparent) {
                NativeMethods.SetBkMode(Message.ChildDC, 1);
                ts.DrawParentBackground(Handle, Message.ChildDC, IntPtr.Zero, false);
                Message.Result = NativeMethods.GetStockObject(5);
            } else {
                // DefaultHandler takes a ref object, so the message goes through an object
                // variable and is assigned back, keeping whatever Result the default handling
                // sets.
                object msg = Message;
                DefaultHandler(ref msg);
                Message = msg as TWMCtlColor;
            }
        } // CNCtlColorStatic

		#endregion //CNCtlColorStatic

		#region //-------------------------------------------------------------------------
        // Procedure TCustomStaticText.CMDialogChar
        /// <summary>
        /// Message handler for CMDialogChar-messages
        /// </summary>
		[
		MessageMethod(45062/*CM_DIALOGCHAR*/)
		]
		public virtual void CMDialogChar(ref TWMKey Message) {
            // FocusControl is checked for null before CanFocus is called on it. The accelerator
            // only counts when ShowAccelChar is on and the caption's prefixed character matches.
            if (FocusControl != null && Enabled && ShowAccelChar && Borland.Vcl.Units.Forms.IsAccel(Message.CharCode, Caption) && FocusControl.CanFocus()) {
                FocusControl.SetFocus();
                // A non-zero Result marks the key as handled. When any check fails, Result stays
                // untouched so other controls can still claim the character.
                Message.Result = (IntPtr)1;
            }
        } // CMDialogChar

		#endregion //CMDialogChar

		#region //-------------------------------------------------------------------------
        // Procedure TCustomStaticText.CMFontChanged
        /// <summary>
        /// Message handler for CMFontChanged-messages
        /// </summary>
		[
		MessageMethod(45070/*CM_FONTCHANGED*/)
		]
		public virtual void CMFontChanged(ref TMessage Message) {
            // The base handler runs first so the new font is in place before the caption is
            // measured.
            base.CMFontChanged(ref Message);
            UpdateAutoSize();
        } // CMFontChanged

		#endregion //CMFontChanged

		#region //-------------------------------------------------------------------------
        // Procedure TCustomStaticText.CMTextChanged
        /// <summary>
        /// Message handler for CMTextChanged-messages
        /// </summary>
		[
		MessageMethod(45074/*CM_TEXTCHANGED*/)
		]
		public virtual void CMTextChanged(ref TMessage Message) {
            // The base handler runs first so Caption already holds the new text when it is
            // measured.
            base.CMTextChanged(ref Message);
            UpdateAutoSize();
            // The repaint is needed even when AutoSize leaves the bounds unchanged, because the
            // text itself differs.
            Invalidate();
        } // CMTextChanged

		#endregion //CMTextChanged

		#region //-------------------------------------------------------------------------
        // Procedure TCustomStaticText.AdjustBounds
        /// <summary>
        /// Adjust the text boundaries
        /// </summary>
		internal void UpdateAutoSize() {
            // Sizing is skipped while the component is being read from a stream, since font and
            // caption may be only partly loaded then. Loaded calls this again once reading ends.
            if ((TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0 && autoSize) {
                // A screen DC is used so measuring works before this control has a window handle.
                // The finally block always releases it.
                IntPtr canvas = NativeMethods.GetDC(IntPtr.Zero);
                TSize size;
                try {
                    // The control's font is selected so the extent uses it. The previous font is
                    // put back before the DC is released.
                    IntPtr inner_canvas__Font = NativeMethods.SelectObject(canvas, Font.Handle);
                    // A null caption is measured with length 0.
                    NativeMethods.GetTextExtentPoint32(canvas, Caption, ((Caption != null) ? Caption.Length : 0), out size);
                    NativeMethods.SelectObject(canvas, inner_canvas__Font);
                } finally {
                    NativeMethods.ReleaseDC(IntPtr.Zero, canvas);
                }
                // Left and Top are kept; each size gets four times a system metric added. For
                // example, with both metrics at 1, a caption measuring 100 by 13 gives bounds of
                // 104 by 17.
                SetBounds(Left, Top, size.ExtentX + (NativeMethods.GetSystemMetrics(5) << 2), size.ExtentY + (NativeMethods.GetSystemMetrics(6) << 2));
            }
        } // AdjustBounds

		#endregion //AdjustBounds

		#region /// <summary> ::: (192) Property setters ::: </summary>
		/// See Alignment for more info
		internal void SetTextAlignment(TAlignment Value) {
            // These bits go into the window style in CreateParams, so a change only takes effect
            // by recreating the window. Equal values return early to avoid needless recreation.
            if (textAlignment != Value) {
                textAlignment = Value;
                RecreateWnd();
            }
        } // SetAlignment

		/// See AutoSize for more info
		protected internal override void SetAutoSize(bool Value) {
            if (autoSize != Value) {
                autoSize = Value;
                // Turning AutoSize off keeps the current bounds; only turning it on resizes at
                // once.
                if (Value) UpdateAutoSize();
            }
        } // SetAutoSize

		/// <summary>
		///   Determines the type of borders for the static text component.
		/// </summary>
		internal void SetBorderStyle(TStaticBorderStyle Value) {
            // The border style is baked into the window style at creation, hence RecreateWnd on
            // change.
            if (borderStyle != Value) {
                borderStyle = Value;
                RecreateWnd();
            }
        } // SetBorderStyle

		/// <summary>
		///   Focus control of the accelerator used by the static text component.
		/// </summary>
		/// <remarks>
		///   <para>
		///     By setting <b>FocusControl</b> property to an appropriate control
		///     (that is, a control in the same form or dialog box), you create a link between the static text
		///     component and that control. When an accelerator is pressed that matches a character in the Caption
		///     in the static text component, the focus will be set to the linked control.
		///   </para>
		///   <para>
		///     For example, you might want to place a static text component labeled "Type &amp;your name:" next to an
		///     edit control that asks the user for a name. You would then set the <b>FocusControl</b> property of the
		///     static text component to the edit control. When the form is shown, the edit control is given the initial
		///     focus. Pressing Alt + Y sets the focus to the edit control, but the static text component does not get the
		///     focus because it never gets it under any circumstances.
		///   </para>
		/// </remarks>
		internal void SetFocusControl(TWinControl Value) {
            focusControl = Value;
            // FreeNotification makes Notification run when the linked control is removed, so the
            // field can be cleared. Assigning null registers nothing.
            if (Value != null) Value.FreeNotification(this);
        } // SetFocusControl

		/// <summary>
		///   Determines whether the static text component recognizes the ampersand as an accelerator character.
		/// </summary>
		/// <remarks>
		///   <para>
		///     To display an underline under a character in the Caption, precede that character by an ampersand (&amp;).
		///     The underlined character becomes the accelerator for the component if <b>ShowAccelChar</b> is True
		///     (checked).
		///   </para>
		///   <para>
		///     When <b>ShowAccelChar</b> is False, ampersands in the Caption are displayed as they are.
		///   </para>
		/// </remarks>
		internal void SetShowAccelChar(bool Value) {
            // The prefix flag is a creation-time style bit set in CreateParams, so the window is
            // recreated.
            if (showAccelChar != Value) {
                showAccelChar = Value;
                RecreateWnd();
            }
        } // SetShowAccelChar

		/// <summary>
		///   Determines whether static text has a transparent background.
		/// </summary>
		/// <remarks>
		///   <para>
		///     When using on a Windows-themed form, text displayed on a static text component might be hard to read with the
		///     default background. To use the background of a texture or image, you can make the static text component
		///     transparent by setting its <b>Transparent</b> property to True.
		///   </para>
		/// </remarks>
		internal void SetTransparent([System.Runtime.InteropServices.In] bool Value) {
            // There is no separate field: transparency is stored only as the absence of csOpaque
            // in ControlStyle.
            if (Transparent != Value) {
                if (Value) ControlStyle = ControlStyle & ~TControlStyle.csOpaque;
                else ControlStyle = ControlStyle | TControlStyle.csOpaque;
                Invalidate();
            }
        } // SetTransparent

		#endregion /// <summary> ::: (192) Property setters ::: </summary>

		#region /// <summary> ::: (193) Property checkers ::: </summary>
		/// <summary>
		///   Determines whether static text has a transparent background.
		/// </summary>
		/// <remarks>
		///   <para>
		///     When using on a Windows-themed form, text displayed on a static text component might be hard to read with the
		///     default background. To use the background of a texture or image, you can make the static text component
		///     transparent by setting its <b>Transparent</b> property to True.
		///   </para>
		/// </remarks>
		internal bool IsTransparent() {
            // The constructor's style set leaves out csOpaque, so a new instance starts out
            // transparent.
            return (ControlStyle & TControlStyle.csOpaque) == 0;
        } // IsTransparent

		#endregion /// <summary> ::: (193) Property checkers ::: </summary>

		#region /// <summary> ::: (194) Protected and Internal methods ::: </summary>
		/// See <see cref="TWinControl.CreateParams">TWinControl.CreateParams</see>
		protected internal override void CreateParams(ref TCreateParams Params) {
            base.CreateParams(ref Params);
            CreateSubClass(ref Params, ResourceStrings.ResolveString(630730));
            // The alignment row is chosen by right-to-left use and the column by the TAlignment
            // ordinal. The border entry is indexed by the TStaticBorderStyle ordinal, so both
            // enums must stay within their table's bounds and in table order.
            Params.Style = Params.Style | 256u | AlignmentTables.AlignmentStyles[(UseRightToLeftAlignment()) ? 1 : 0, (int)(textAlignment)] | AlignmentTables.BorderStyles[(int)(borderStyle)];
            // This flag is only added when ShowAccelChar is off, so ampersands then show as plain
            // text.
            if (!showAccelChar) Params.Style |= 128;
            Params.WindowClass.style = Params.WindowClass.style & ~1u;
        } // CreateParams

		/// See TComponent.Loaded
		protected internal override void Loaded() {
            base.Loaded();
            // This repeats the sizing that UpdateAutoSize skipped while csReading was set.
            UpdateAutoSize();
        } // Loaded

		/// See TComponent.Notification
		protected internal override void Notification(System.ComponentModel.Component AComponent, TOperation Operation) {
            base.Notification(AComponent, Operation);
            // The link is cleared when the linked control is removed, so CMDialogChar never calls
            // into a freed control.
            if (Operation == TOperation.opRemove && object.Equals((AComponent), (focusControl))) focusControl = null;
        } // Notification

		#endregion /// <summary> ::: (194) Protected and Internal methods ::: </summary>

		#region /// <summary> ::: (195) Class Constructors and Destructors ::: </summary>
		/// See <see cref="TWinControl.Create">TWinControl.Create(TComponent)</see>
		public TCustomStaticText(System.ComponentModel.Component AOwner)
			: base(AOwner)	{
            // The whole style set is replaced here rather than extended.
            ControlStyle = TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csReplicatable;
            Width = 65;
            Height = 17;
            // autoSize is set before the call below, so the 65 by 17 default survives only when
            // sizing is skipped during streaming.
            autoSize = true;
            showAccelChar = true;
            UpdateAutoSize();
        } // Create

		#endregion /// <summary> ::: (195) Class Constructors and Destructors ::: </summary>

		#region /// <summary> ::: (197) Properties ::: </summary>
		///	<summary>
		///   Determines the alignment of text within the component's client rectangle.
		/// </summary>
		/// <remarks>
		///   <para>
		///     <b>Alignment</b> has no effect on the static text component's client rectangle, only to the Caption.
		///   </para>
		/// </remarks>
		///	<see cref='TAlignment'>TAlignment</see>
		///	<seealso cref='TAlignment'>TAlignment</seealso>
		protected internal TAlignment Alignment { 
			get { 
				return textAlignment; 
			} 
			// getter{} 

			set { 
				SetTextAlignment(value); 
			} 
			// setter{} 
		}
		/// <summary>
		///   Determines whether the client area is sized to accommodate the boundaries of the Caption.
		/// </summary>
		/// <remarks>
		///   <para>
		///     Set <b>AutoSize</b> to True (checked) to resize the static text component to its minimum requirements to
		///     display the caption. If a static text component is allowed to size itself automatically, it will
		///     resize to accommodate longer or shorter captions.
		///   </para>
		/// </remarks>
		protected internal bool AutoSize { 
			get { 
				return autoSize; 
			} 
			// getter{} 

			set { 
				SetAutoSize(value); 
			} 
			// setter{} 
		}
		/// <summary>
		///   Determines the type of borders for the static text component.
		/// </summary>
		///	<see cref='TStaticBorderStyle'>TStaticBorderStyle</see>
		///	<seealso cref='TStaticBorderStyle'>TStaticBorderStyle</seealso>
		protected internal TStaticBorderStyle BorderStyle { 
			get { 
				return borderStyle; 
			} 
			// getter{} 

			set { 
				SetBorderStyle(value); 
			} 
			// setter{} 
		}
		/// <summary>
		///   Focus control of the accelerator used by the static text component.
		/// </summary>
		/// <remarks>
		///   <para>
		///     By setting <b>FocusControl</b> property to an appropriate control
		///     (that is, a control in the same form or dialog box), you create a link between the static text
		///     component and that control. When an accelerator is pressed that matches a character in the Caption
		///     in the static text component, the focus will be set to the linked control.
		///   </para>
		///   <para>
		///     For example, you might want to place a static text component labeled "Type &amp;your name:" next to an
		///     edit control that asks the user for a name. You would then set the <b>FocusControl</b> property of the
		///     static text component to the edit control. When the form is shown, the edit control is given the initial
		///     focus. Pressing Alt + Y sets the focus to the edit control, but the static text component does not get the
		///     focus because it never gets it under any circumstances.
		///   </para>
		/// </remarks>
		protected internal TWinControl FocusControl { 
			get { 
				return focusControl; 
			} 
			// getter{} 

			set { 
				SetFocusControl(value); 
			} 
			// setter{} 
		}
		/// <summary>
		///   Determines whether the static text component recognizes the ampersand as an accelerator character.
		/// </summary>
		/// <remarks>
		///   <para>
		///     To display an underline under a character in the Caption, precede that character by an ampersand (&amp;).
		///     The underlined character becomes the accelerator for the component if <b>ShowAccelChar</b> is True
		///     (checked).
		///   </para>
		///   <para>
		///     When <b>ShowAccelChar</b> is False, ampersands in the Caption are displayed as they are.
		///   </para>
		/// </remarks>
		protected internal bool ShowAccelChar { 
			get { 
				return showAccelChar; 
			} 
			// getter{} 

			set { 
				SetShowAccelChar(value); 
			} 
			// setter{} 
		}
		/// <summary>
		///   Determines whether static text has a transparent background.
		/// </summary>
		/// <remarks>
		///   <para>
		///     When using on a Windows-themed form, text displayed on a static text component might be hard to read with the
		///     default background. To use the background of a texture or image, you can make the static text component
		///     transparent by setting its <b>Transparent</b> property to True.
		///   </para>
		/// </remarks>
		protected internal bool Transparent { 
			get { 
				return IsTransparent(); 
			} 
			// getter{} 

			[param: System.Runtime.InteropServices.In]
			set { 
				SetTransparent(value); 
			} 
			// setter{} 
		}

		#endregion /// <summary> ::: (197) Properties ::: </summary>

		#region /// <summary> ::: (199) Class type definition ::: </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class StaticTextFactory: TWinControl.ControlFactory {
			/// <summary>
			/// This is the shared factory instance. Its parent link points at the TWinControl
			/// factory, and CreateInstance always builds a TCustomStaticText for the given owner.
			/// </summary>
			public static StaticTextFactory Instance155 = new StaticTextFactory();
			public StaticTextFactory() {
				FInstanceTypeHandle = typeof(TCustomStaticText).TypeHandle;
				FClassParent = TWinControl.ControlFactory.Instance;
			}
			public override object CreateInstance(System.ComponentModel.Component AOwner) {
				return new TCustomStaticText(AOwner);
			}
		} // class StaticTextFactory
		#endregion /// <summary> ::: (199) Class type definition ::: </summary>
	} // class TCustomStaticText
	#endregion // TCustomStaticText = class(TWinControl)

} // namespace Borland.Vcl
