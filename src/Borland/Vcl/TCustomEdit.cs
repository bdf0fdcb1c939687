namespace Borland.Vcl {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security.Permissions;
	using System.ComponentModel;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	///  <summary>
	/// Implements input controls.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
	public class TCustomEdit : TWinControl {
	    
		/// <summary>
		/// Property values live in these fields so they hold while no window exists. The Saved
		/// fields carry window state across window recreation.
		/// </summary>
		internal int MaxLengthValue; // MaxLength
		internal TBorderStyle BorderStyleValue;  // BorderStyle
		internal char PasswordCharValue; // PasswordChar
		internal bool ReadOnlyValue;  // ReadOnly
		internal bool AutoSizeValue;  // AutoSize
		internal bool AutoSelectValue;  // AutoSelect
		internal bool HideSelectionValue;  // HideSelection
		internal bool OemConvertValue;  // OEMConvert
		internal TEditCharCase CharCaseValue;  // CharCase
		internal bool SuppressChange; // UpdatingWindow
		internal bool SavedModified;
		internal TNotifyEvent OnChangeHandler; // OnChange
		internal int SavedSelLength; // FSelLength
		internal int SavedSelStart; // FSelStart
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AdjustHeight() {
			int extra;
			IntPtr dc;
			tagTEXTMETRIC metrics;
			tagTEXTMETRIC sysMetrics;
			IntPtr saveFont;
			dc = Interop.NativeMethods.GetDC(IntPtr.Zero);
			try {
				Interop.NativeMethods.GetTextMetrics(dc, out sysMetrics);
				// The control font is selected into the screen DC only to measure it, and is
				// selected back out before the DC is released.
				saveFont = Interop.NativeMethods.SelectObject(dc, Font.Handle);
				Interop.NativeMethods.GetTextMetrics(dc, out metrics);
				Interop.NativeMethods.SelectObject(dc, saveFont);
			}
			finally {
				Interop.NativeMethods.ReleaseDC(IntPtr.Zero, dc);
			}
			if (Borland.Vcl.Units.Controls.NewStyleControls) {
				if (Ctl3D) {
					// Worked numbers with SM_CYBORDER 1 and a font tmHeight of 13: a 3D border
					// gives 13 + 8 = 21, a flat one 13 + 6 = 19.
					extra = 2 * 4;
				}
				else {
					extra = 3 * 2;
				}
				extra = extra * Interop.NativeMethods.GetSystemMetrics(6);
			}
			else {
				// Old style takes the smaller of the system and control font heights, adds a
				// quarter of it and four border heights. System 16 and font 13 give 13/4 + 4 = 7,
				// so a height of 20.
				extra = sysMetrics.tmHeight;
				if (extra > metrics.tmHeight) {
					extra = metrics.tmHeight;
				}
				extra = (extra / 4) + (Interop.NativeMethods.GetSystemMetrics(6) << 2);
			}
			Height = metrics.tmHeight + extra;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool GetModified() {
			bool Result = false;
			Result = SavedModified;
			// EM_GETMODIFY asks the window. SavedModified answers only while no window exists.
			if (HandleAllocated()) {
				Result = (THandleHelper.op_Inequality(Interop.NativeMethods.SendMessage(Handle, 184, IntPtr.Zero, IntPtr.Zero), 0L));
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool GetCanUndo() {
			bool Result = false;
			Result = false;
			// Without a window there is nothing to undo.
			if (HandleAllocated()) {
				Result = THandleHelper.op_Inequality(Interop.NativeMethods.SendMessage(Handle, 198, IntPtr.Zero, IntPtr.Zero), 0L);
			}
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetBorderStyle(TBorderStyle a) {
			if (BorderStyleValue != a) {
				BorderStyleValue = a;
				// The fixed-height state is updated before the window is rebuilt with the new
				// border.
				UpdateFixedHeight();
				RecreateWnd();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCharCase(TEditCharCase a) {
			if (CharCaseValue != a) {
				CharCaseValue = a;
				RecreateWnd();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetHideSelection(bool a) {
			if (HideSelectionValue != a) {
				HideSelectionValue = a;
				RecreateWnd();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetMaxLength(int a) {
			if (MaxLengthValue != a) {
				MaxLengthValue = a;
				if (HandleAllocated()) {
					// Without a window the value is only stored, and CreateWnd applies it.
					// EM_LIMITTEXT with 0 sets the control's largest limit.
					DoSetMaxLength(a);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetModified(bool a) {
			if (HandleAllocated()) {
				// With a window this sends EM_SETMODIFY. Otherwise the flag waits in SavedModified
				// until CreateWnd.
				Interop.NativeMethods.SendMessage(Handle, 185, ((IntPtr)((a ? (byte)1 : (byte)0))), IntPtr.Zero);
			}
			else {
				SavedModified = a;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetOemConvert(bool a) {
			if (OemConvertValue != a) {
				OemConvertValue = a;
				RecreateWnd();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetPasswordChar(char a) {
			if (PasswordCharValue != a) {
				PasswordCharValue = a;
				if (HandleAllocated()) {
					// Character 0 turns masking off. The text is reassigned so it is shown again
					// under the new mask.
					Interop.NativeMethods.SendMessage(Handle, 204, ((IntPtr)PasswordCharValue), IntPtr.Zero);
					SetTextBuf(Text);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetReadOnly(bool a) {
			if (ReadOnlyValue != a) {
				ReadOnlyValue = a;
				if (HandleAllocated()) {
					Interop.NativeMethods.SendMessage(Handle, 207, ((IntPtr)((a ? (sbyte)1 : (sbyte)0))), IntPtr.Zero);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateFixedHeight() {
			// Height is fixed only for an auto-sized control with a single border. Otherwise the
			// control may be sized freely.
			if (AutoSizeValue && (BorderStyle == TBorderStyle.bsSingle)) {
				ControlStyle |= (TControlStyle.csFixedHeight);
				AdjustHeight();
			}
			else {
				ControlStyle = ControlStyle & ~(TControlStyle.csFixedHeight);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.MessageMethod(48)]
		public virtual void WMSetFont(ref TWMSetFont Message) {
			object o;
			TCustomEdit me = this;
			o = Message;
			me.DefaultHandler(ref o);
			Message = (o as TWMSetFont);
			// GWL_STYLE bit 4 is ES_MULTILINE. For single-line controls, EM_SETMARGINS with both
			// margin flags and a zero value clears the left and right margins after the default
			// font handling.
			if ((Borland.Vcl.Units.Controls.NewStyleControls && (THandleHelper.op_BitwiseAnd(Interop.NativeMethods.GetWindowLong(Handle, -16), 4L) == 0L))) {
				Interop.NativeMethods.SendMessage(Handle, Borland.Vcl.Units.Messages.EM_SETMARGINS, ((IntPtr)3), IntPtr.Zero);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.MessageMethod(45072)]
		public virtual void CMCtl3DChanged(ref TMessage Message) {
			if ((Borland.Vcl.Units.Controls.NewStyleControls && (BorderStyleValue == TBorderStyle.bsSingle))) {
				// The 3D setting changes both the border drawing and the height formula in
				// AdjustHeight.
				UpdateFixedHeight();
				RecreateWnd();
			}
			base.CMCtl3DChanged(ref Message );
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.MessageMethod(45082)]
		public virtual void CMEnter(ref TWMNoParams Message) {
			// Skipped when focus came from a left-button click, so the caret placed by the click
			// is kept. Also skipped for multiline controls.
			if ((AutoSelect && (ControlState & TControlState.csLButtonDown) == 0 && (THandleHelper.op_BitwiseAnd(Interop.NativeMethods.GetWindowLong(Handle, -16), 4L) == 0L))) {
				SelectAll();
			}
			base.CMEnter(ref Message );
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.MessageMethod(45070)]
		public virtual void CMFontChanged(ref TMessage Message) {
			base.CMFontChanged(ref Message );
			if ((ControlStyle & TControlStyle.csFixedHeight) != 0) {
				// Height is adjusted unless the control is both being designed and loading.
				if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 || (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) {
					AdjustHeight();
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.MessageMethod(48401)]
		public virtual void CNCommand(ref TWMCommand Message) {
			// 0x0300 is EN_CHANGE. It is ignored while CreateWnd holds SuppressChange.
			if (Message.NotifyCode == 0x0300) {
				if (SuppressChange == false) {
					Change();
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.MessageMethod(45074)]
		public virtual void CMTextChanged(ref TMessage Message) {
			base.CMTextChanged(ref Message );
			// A single-line control with a handle gets EN_CHANGE through CNCommand instead.
			// Without a handle no notification comes, and a multiline edit control does not send
			// EN_CHANGE for text set by WM_SETTEXT, so Change is raised here.
			if ((!HandleAllocated() || (THandleHelper.op_BitwiseAnd(Interop.NativeMethods.GetWindowLong(Handle, -16), 4L) != 0L))) {
				Change();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.MessageMethod(123)]
		public virtual void WMContextMenu(ref TWMContextMenu Message) {
			SetFocus();
			base.WMContextMenu(ref Message );
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Change() {
			Changed();
			if (OnChangeHandler != null) {
				OnChangeHandler(this);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CreateParams(ref TCreateParams Params) {
			base.CreateParams(ref Params );
			CreateSubClass(ref Params, "EDIT");
			// 192 is ES_AUTOHSCROLL | ES_AUTOVSCROLL. Each table is indexed by 0 or 1 from a flag,
			// or by the enum ordinal for border style and letter case.
			Params.Style = Params.Style | 192u | Borland.Vcl.Units.StdCtrls.WindowFlagValues[((int)BorderStyleValue)] | Bitmasks.BitMaskTables.PasswordMask[PasswordCharValue != ((char)0) ? 1 : 0] | Bitmasks.BitMaskTables.ReadOnlyMask[ReadOnlyValue ? 1 : 0] | Bitmasks.BitMaskTables.MaskTriple[((int)CharCaseValue)] | Bitmasks.BitMaskTables.MaskPair256[HideSelectionValue ? 1 : 0] | Bitmasks.BitMaskTables.MaskPair1024[OemConvertValue ? 1 : 0];
			// A 3D single border replaces WS_BORDER with the sunken WS_EX_CLIENTEDGE edge.
			if (Borland.Vcl.Units.Controls.NewStyleControls && Ctl3D && BorderStyleValue == TBorderStyle.bsSingle) {
				Params.Style = Params.Style & ~(0x00800000u);
				Params.ExStyle = Params.ExStyle | 0x00000200u;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
		protected internal override void CreateWindowHandle([In]TCreateParams Params) {
			// On a Far East locale outside the NT platform, the window is created without
			// ES_READONLY. Read-only is applied afterwards with EM_SETREADONLY, and only if
			// creation produced a handle.
			if (Borland.Vcl.Units.SysUtils.SysLocale.FarEast && Borland.Vcl.Units.SysUtils.Win32Platform != 2 && (Params.Style & 0x0800u) != 0u) {
				Params.Style = Params.Style & ~(0x0800u);
				base.CreateWindowHandle(Params);
				if (THandleHelper.op_Inequality(WindowHandle, 0L)) {
					Interop.NativeMethods.SendMessage(WindowHandle, 207, ((IntPtr)((byte)1)), IntPtr.Zero);
				}
			}
			else {
				base.CreateWindowHandle(Params);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
		protected internal override void CreateWnd() {
			// Blocks OnChange while the window is created and its text set, so recreation does not
			// report a change. The finally clears the flag even if creation throws.
			SuppressChange = true;
			try {
				base.CreateWnd();
			}
			finally {
				SuppressChange = false;
			}
			// Settings held in fields while there was no window are pushed into the new one.
			DoSetMaxLength(MaxLengthValue);
			Modified = SavedModified;
			if (PasswordCharValue != 0) {
				Interop.NativeMethods.SendMessage(Handle, 204, ((IntPtr)PasswordCharValue), IntPtr.Zero);
			}
			// Start must be restored before length, because SetSelLength reads the current start
			// and adds the length to it.
			if (SavedSelStart != -1) {
				SelStart = SavedSelStart;
				// -1 marks nothing to restore. It is also the idle value that the glass painting
				// in DefaultHandler waits for.
				SavedSelStart = -1;
			}
			if (SavedSelLength != -1) {
				SelLength = SavedSelLength;
			}
			UpdateFixedHeight();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void DestroyWnd() {
			// Read before base.DestroyWnd, because these getters query the window and the values
			// go with it.
			SavedModified = Modified;
			SavedSelLength = SelLength;
			SavedSelStart = SelStart;
			base.DestroyWnd();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoSetMaxLength(int Value) {
			Interop.NativeMethods.SendMessage(Handle, 197, ((IntPtr)Value), IntPtr.Zero);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int GetSelLength() {
			TSelection selection = default(TSelection);
			SendGetSel(ref selection.StartPos, ref selection.EndPos);
			return selection.EndPos - selection.StartPos;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int GetSelStart() {
			int Result = 0;
			int selEnd = 0;
			SendGetSel(ref Result, ref selEnd);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual string GetSelText() {
			string Result = null;
			int selStart = 0;
			int selEnd = 0;
			SendGetSel(ref selStart, ref selEnd);
			// CopyStringPart is 1-based, hence the +1. selStart 2 and selEnd 5 give characters 3
			// to 5.
			Result = Borland.Delphi.Units.System.CopyStringPart(Text, selStart + 1, selEnd - selStart);
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetAutoSize(bool Value) {
			if (AutoSizeValue != Value) {
				AutoSizeValue = Value;
				UpdateFixedHeight();
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetSelLength(int Value) {
			TSelection selection = default(TSelection);
			SendGetSel(ref selection.StartPos, ref selection.EndPos);
			// The start is kept and only the end moves. EM_SCROLLCARET then brings the caret into
			// view.
			selection.EndPos = selection.StartPos + Value;
			Interop.NativeMethods.SendMessage(Handle, 177, ((IntPtr)selection.StartPos), ((IntPtr)selection.EndPos));
			Interop.NativeMethods.SendMessage(Handle, 183, IntPtr.Zero, IntPtr.Zero);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetSelStart(int Value) {
			// Start and end are both Value, which collapses the selection to a caret.
			Interop.NativeMethods.SendMessage(Handle, 177, ((IntPtr)Value), ((IntPtr)Value));
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SendGetSel(ref int SelStart, ref int SelEnd) {
			Borland.Vcl.Units.Messages.SendGetIntMessage(Handle, 176, ref SelStart, ref SelEnd);
			// On a Far East system with single-byte default chars, EM_GETSEL reports byte offsets,
			// and one character may take two bytes. Counting the characters in the first N bytes
			// turns a byte offset into a character offset. For example, two double-byte characters
			// followed by "ab" with byte offset 4 gives 2.
			if (Borland.Vcl.Units.SysUtils.SysLocale.FarEast && Marshal.SystemDefaultCharSize == 1) {
				string startText = null;
				string endText = null;
				AnsiString ansiText = new AnsiString();
				ansiText.Data = Borland.Delphi.Units.System.StringToBytes(Text);
				{
					startText = Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.CopyBytesPart(ansiText.Data, 1, SelStart));
					SelStart = (null == startText) ? 0 : startText.Length;
				}
				{
					endText = Borland.Delphi.Units.System.BytesToString(Borland.Delphi.Units.System.CopyBytesPart(ansiText.Data, 1, SelEnd));
					SelEnd = (null == endText) ? 0 : endText.Length;
				}
			}
		}
		
		protected internal bool AutoSelect {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result = false;
				Result = AutoSelectValue;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				AutoSelectValue = value;
			}
		}
		
		protected internal bool AutoSize {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result = false;
				Result = AutoSizeValue;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetAutoSize(value);
			}
		}
		
		protected internal TBorderStyle BorderStyle {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				TBorderStyle Result = default(TBorderStyle);
				Result = BorderStyleValue;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetBorderStyle(value);
			}
		}
		
		protected internal TEditCharCase CharCase {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				TEditCharCase Result = default(TEditCharCase);
				Result = CharCaseValue;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetCharCase(value);
			}
		}
		
		protected internal bool HideSelection {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result = false;
				Result = HideSelectionValue;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetHideSelection(value);
			}
		}
		
		protected internal int MaxLength {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				int Result = 0;
				Result = MaxLengthValue;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetMaxLength(value);
			}
		}
		
		protected internal bool OEMConvert {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result = false;
				Result = OemConvertValue;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetOemConvert(value);
			}
		}
		
		protected internal char PasswordChar {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				char Result = '\0';
				Result = PasswordCharValue;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetPasswordChar(value);
			}
		}
		
		protected internal bool ParentColor {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result = false;
				Result = base.ParentColor;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				base.ParentColor = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnChange() {
			return OnChangeHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnChange(TNotifyEvent Value) {
			OnChangeHandler = Value;
		}
		
		[Browsable(false)]
		protected internal event TNotifyEvent OnChange {
			// Only one handler is kept. Adding one replaces the current one, and remove does
			// nothing.
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add {
				set_OnChange(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove {}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomEdit(System.ComponentModel.Component AOwner) : base(AOwner) {
			if (Borland.Vcl.Units.Controls.NewStyleControls) {
				ControlStyle = TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csFixedHeight | TControlStyle.csPannable;
			}
			else {
				ControlStyle = TControlStyle.csClickEvents | TControlStyle.csFramed | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csFixedHeight | TControlStyle.csPannable;
			}
			Width = 121;
			Height = 25;
			TabStop = true;
			ParentColor = false;
			BorderStyleValue = TBorderStyle.bsSingle;
			AutoSizeValue = true;
			AutoSelectValue = true;
			HideSelectionValue = true;
			// Height is fitted to the font after the defaults above, which make the control
			// auto-sized with a single border.
			AdjustHeight();
			// -1 means there is no selection to restore when a window is created.
			SavedSelLength = -1;
			SavedSelStart = -1;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Clear() {
			Interop.NativeMethods.SetWindowText(Handle, "");
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearSelection() {
			Interop.NativeMethods.SendMessage(Handle, 771, IntPtr.Zero, IntPtr.Zero);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CopyToClipboard() {
			Interop.NativeMethods.SendMessage(Handle, 769, IntPtr.Zero, IntPtr.Zero);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void CutToClipboard() {
			Interop.NativeMethods.SendMessage(Handle, 768, IntPtr.Zero, IntPtr.Zero);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void DefaultHandler(ref Object Message) {
			TCustomForm parentForm;
			TWMSetFocus focusMessage;
			IntPtr dc;
			TMessage unwrapped;
			unwrapped = Borland.Vcl.Units.Messages.UnwrapMessage(Message);
			switch (unwrapped.Msg) {
				case Borland.Vcl.Units.Messages.WM_SETFOCUS:
					if (Borland.Vcl.Units.SysUtils.Win32Platform == 1) {
						// On the Windows 9x platform, a previous-focus handle that no longer names
						// a window is replaced by zero.
						focusMessage = new TWMSetFocus(unwrapped);
						if ((int)Interop.NativeMethods.IsWindow(focusMessage.FocusedWnd) == 0) {
							focusMessage.FocusedWnd = IntPtr.Zero;
						}
					}
					break;
				case 48435:
					// SavedSelStart doubles as a pending flag here. -1 means idle and 0 means a
					// buffered repaint is already posted, so at most one repaint is queued, and
					// none while a selection still waits to be restored after window recreation.
					if (DoubleBuffered && Compositing.Dwm.DwmApi.IsAeroEnabled() && SavedSelStart == -1) {
						parentForm = Borland.Vcl.Units.Forms.GetParentForm(this, true);
						if ((parentForm != null) && parentForm.GlassFrame.FrameExtended() == true && (parentForm.GlassFrame.IntersectsControl(this))) {
							SavedSelStart = 0;
							// The repaint is deferred by posting, so it runs after the current
							// color notification has been answered.
							Interop.NativeMethods.PostMessage(Handle, 45133, IntPtr.Zero, IntPtr.Zero);
						}
					}
					break;
				case 45133:
					if (SavedSelStart == 0) {
						dc = Interop.NativeMethods.GetDC(Handle);
						try {
							PaintClientBuffered(this, dc, ClientRect);
						}
						finally {
							// Reset in finally so a failed paint still leaves the flag idle and
							// later notifications can queue another repaint.
							SavedSelStart = -1;
							Interop.NativeMethods.ReleaseDC(Handle, dc);
						}
					}
					break;
			}
			base.DefaultHandler(ref Message );
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand, Clipboard = UIPermissionClipboard.AllClipboard)]
		public void PasteFromClipboard() {
			Interop.NativeMethods.SendMessage(Handle, 770, IntPtr.Zero, IntPtr.Zero);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Undo() {
			Interop.NativeMethods.SendMessage(Handle, 772, IntPtr.Zero, IntPtr.Zero);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ClearUndo() {
			Interop.NativeMethods.SendMessage(Handle, 205, IntPtr.Zero, IntPtr.Zero);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSelText([In]string Value) {
			// Null is sent as empty text, which deletes the selection. EM_REPLACESEL with wParam 0
			// marks the replacement as not undoable.
			if (Value == null) {
				Borland.Vcl.Units.Messages.SendTextMessage(Handle, 194, IntPtr.Zero, "");
			}
			else {
				Borland.Vcl.Units.Messages.SendTextMessage(Handle, 194, IntPtr.Zero, Value);
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SelectAll() {
			// Start 0 with end -1 selects all text.
			Interop.NativeMethods.SendMessage(Handle, 177, IntPtr.Zero, ((IntPtr)(-1)));
		}
		
		[Browsable(false)]
		public bool CanUndo {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result = false;
				Result = GetCanUndo();
				return Result;
			}
		}
		
		[Browsable(false)]
		public bool Modified {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result = false;
				Result = GetModified();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetModified(value);
			}
		}
		
		[Browsable(false)]
		public bool ReadOnly {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result = false;
				Result = ReadOnlyValue;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetReadOnly(value);
			}
		}
		
		[Browsable(false)]
		public int SelLength {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				int Result = 0;
				Result = GetSelLength();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetSelLength(value);
			}
		}
		
		[Browsable(false)]
		public int SelStart {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				int Result = 0;
				Result = GetSelStart();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				SetSelStart(value);
			}
		}
		
		[Browsable(false)]
		public string SelText {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				string Result = null;
				Result = GetSelText();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set {
				SetSelText(value);
			}
		}
		
		[TCaption]
		[Browsable(false)]
		public new string Text {
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TCaption]
			get {
				string Result = null;
				Result = base.Text;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: TCaption]
			set {
				base.Text = value;
			}
		}
		
		[DefaultValue((short)-1)]
		[Browsable(true)]
		public new bool TabStop {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				bool Result = false;
				Result = base.TabStop;
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				base.TabStop = value;
			}
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class ClassRegistration : TWinControl.ControlFactory {
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ClassRegistration() : base() {
				FInstanceTypeHandle = typeof(TCustomEdit).TypeHandle;
				FClassParent = TWinControl.ControlFactory.Instance;
			}
			
			public static TCustomEdit.ClassRegistration SharedInstance = new TCustomEdit.ClassRegistration();
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ClassRegistration() {
				RuntimeHelpers.RunClassConstructor(typeof(TCustomEdit).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateInstance(System.ComponentModel.Component AOwner) {
				return new TCustomEdit(AOwner);
			}
			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomEdit() {
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void PaintClientBuffered([In] TCustomEdit a, [THandle] IntPtr DC, TRect b) {
			IntPtr paintBuffer;
			IntPtr bufferDC = IntPtr.Zero;
			paintBuffer = Gdi.MarginsLoader.BeginBufferedPaintChecked(DC, ref b, 2, IntPtr.Zero, ref bufferDC);
			try {
				// WM_PRINTCLIENT with PRF_CLIENT (4) makes the control draw its client area into
				// the buffer DC.
				Interop.NativeMethods.SendMessage(a.Handle, Borland.Vcl.Units.Messages.WM_PRINTCLIENT, bufferDC, ((IntPtr)4));
				// Every pixel's alpha is set to 255 so the text and background show opaque over
				// the glass frame.
				Gdi.MarginsLoader.BufferedPaintSetAlphaChecked(paintBuffer, b, 255);
			}
			finally {
				// Passing true copies the buffer to the target DC before it is freed.
				Gdi.MarginsLoader.EndBufferedPaintChecked(paintBuffer, ((LongBool)(-1)));
			}
		}
		
	}
	
}
