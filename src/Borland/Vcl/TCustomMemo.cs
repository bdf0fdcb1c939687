/*
 * Builds a multi-line edit control on TCustomEdit and keeps its text in a MemoStrings list that
 * reads and edits the live window by messages. Word wrap, alignment and scroll bars exist only as
 * window style bits, which CreateParams takes from the StyleTables arrays. Their setters therefore
 * rebuild the window. WantTabs and WantReturns need no rebuild because they are read each time a
 * dialog code or a key press is handled.
 */
#region Imports

using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Borland.Delphi;
using Borland.Vcl.Units;
using Interop;

using MemoSupport;

#endregion

namespace Borland.Vcl
{
	using Messages = Borland.Vcl.Units.Messages;
	[TUnitName("Borland.Vcl.StdCtrls")]
	public class TCustomMemo : TCustomEdit {
		
		private const uint ES_MULTILINE = 0x4;
		private const uint ES_READONLY = 0x800;
		
		/// <summary>
		/// Owned by this memo: created in the constructor and freed in Dispose. SetLines copies
		/// into it and never replaces it.
		/// </summary>
		internal TStrings lines;
		internal TAlignment alignment;
		internal TScrollStyle scrollStyle;
		internal bool wordWrap;
		internal bool wantReturns;
		internal bool wantTabs;
		
		#region Static constructors
		
		static TCustomMemo() {
			RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
		}
		
		#endregion
		
		#region Constructors, Destructors, and Operators
		
		public TCustomMemo(System.ComponentModel.Component AOwner) : base(AOwner) {
			Width = 185;
			Height = 89;
			AutoSize = false;
			wordWrap = true;
			wantReturns = true;
			// The back-reference must be set before any list member runs, because every
			// MemoStrings member works through its Memo field.
			lines = new MemoStrings();
			((MemoStrings)lines).Memo = this;
			ParentBackground = false;
		}
		
		#endregion
		
		#region Methods
		
		[MessageMethod(135)]
		public virtual void WMGetDlgCode(ref TWMNoParams Message){
			// The default handler computes the code first. Bit 2 is then set or cleared to follow
			// wantTabs, and bit 4 is cleared when wantReturns is false. Example: 7 with both flags
			// false becomes 5, then 1.
			object msg = Message;
			DefaultHandler(ref msg);
			Message = msg as TWMNoParams;
			if (wantTabs) {
				Message.Result = THandleHelper.op_Implicit(THandleHelper.op_BitwiseOr(Message.Result, 2));
			} else {
				Message.Result = THandleHelper.op_Implicit(THandleHelper.op_BitwiseAnd(Message.Result, ~2));
			}
			if (!wantReturns) {
				Message.Result = THandleHelper.op_Implicit(THandleHelper.op_BitwiseAnd(Message.Result, ~4));
			}
		}
		
		[MessageMethod(130)]
		public virtual void WMNCDestroy(ref TWMNoParams Message){
			base.WMNCDestroy(ref Message);
		}
		
		protected internal virtual TPoint GetCaretPos(){
			TPoint result = default(TPoint);
			// X starts as the high 16 bits of the reply to message 176. Message 201 maps X to line
			// Y. Subtracting the reply to message 187 (sent with -1) makes X relative to the start
			// of its line.
			result.X = (int)(THandleHelper.op_RightShift(NativeMethods.SendMessage(Handle, 176, IntPtr.Zero, IntPtr.Zero), 16L) & 0xFFFFL);
			result.Y = (int)THandleHelper.op_Implicit(NativeMethods.SendMessage(Handle, 201, THandleHelper.op_Implicit(result.X), IntPtr.Zero));
			result.X = (int)THandleHelper.op_Subtraction(result.X, NativeMethods.SendMessage(Handle, 187, THandleHelper.op_Implicit(-1), IntPtr.Zero));
			return result;
		}
		
		protected internal virtual void SetCaretPos([In] TPoint Value){
			// Reverses GetCaretPos: Value.X is added to the start of line Value.Y and used as both
			// ends of message 177. Example: a line starting at 14 with X 3 gives 17.
			int position = (int)THandleHelper.op_Addition(NativeMethods.SendMessage(Handle, 187, THandleHelper.op_Implicit(Value.Y), IntPtr.Zero), Value.X);
			NativeMethods.SendMessage(Handle, 177, THandleHelper.op_Implicit(position), THandleHelper.op_Implicit(position));
		}
		
		protected internal override void CreateParams(ref TCreateParams Params) {
			base.CreateParams(ref Params);
			// & binds before |, so only the word-wrap bit for the current value is cleared before
			// the other bits are added. With wordWrap true, 128 is cleared. With false,
			// WordWrapStyles[0] is 0, so nothing is cleared.
			Params.Style = Params.Style & ~StyleTables.StyleTables.WordWrapStyles[wordWrap ? 1 : 0] | ES_MULTILINE | StyleTables.StyleTables.AlignmentStyles[UseRightToLeftAlignment() ? 1 : 0, (int)alignment] | StyleTables.StyleTables.ScrollStyles[(int)scrollStyle];
		}
		
		[UIPermission(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows)]
		protected internal override void CreateWindowHandle([In] TCreateParams Params) {
			// With a FarEast locale, Win32Platform not 2 and ES_READONLY requested, the window is
			// created without that flag, and message 207 with 1 is sent once the handle is
			// nonzero.
			if (SysUtils.SysLocale.FarEast && SysUtils.Win32Platform != 2 && (Params.Style & ES_READONLY) != 0) {
				WindowHandle = NativeMethods.CreateWindowEx(Params.ExStyle, Params.WinClassName, "", Params.Style & ~ES_READONLY, Params.X, Params.Y, Params.Width, Params.Height, Params.WndParent, IntPtr.Zero, WinUtils.HInstance(), Params.Param);
				if (THandleHelper.op_Inequality(WindowHandle, 0L)) {
					NativeMethods.SendMessage(WindowHandle, 207, THandleHelper.op_Implicit((byte)1), IntPtr.Zero);
				}
			} else {
				WindowHandle = NativeMethods.CreateWindowEx(Params.ExStyle, Params.WinClassName, "", Params.Style, Params.X, Params.Y, Params.Width, Params.Height, Params.WndParent, IntPtr.Zero, WinUtils.HInstance(), Params.Param);
			}
			// CreateWindowEx always gets an empty title, so the caption is sent afterwards in both
			// branches.
			Messages.SendTextMessage(WindowHandle, 12, IntPtr.Zero, Params.Caption);
		}
		
		protected internal override void KeyPress(ref char Key) {
			base.KeyPress(ref Key);
			// This runs after base.KeyPress, so the base still sees the carriage return before it
			// becomes #0.
			if (Key == '\x000d' && !wantReturns) {
				Key = '\x0000';
			}
		}
		
		protected internal override void Loaded() {
			base.Loaded();
			Modified = false;
		}
		
		protected internal void SetAlignment(TAlignment Value){
			// The window is recreated only when the value actually changes; the same applies to
			// SetScrollBars and SetWordWrap.
			if (alignment != Value) {
				alignment = Value;
				RecreateWnd();
			}
		}
		
		protected internal void SetLines(TStrings Value){
			lines.Assign(Value);
		}
		
		protected internal void SetScrollBars(TScrollStyle Value){
			if (scrollStyle != Value) {
				scrollStyle = Value;
				RecreateWnd();
			}
		}
		
		protected internal void SetWordWrap(bool Value){
			if (Value != wordWrap) {
				wordWrap = Value;
				RecreateWnd();
			}
		}
		
		public override void Dispose() {
			// The Disposed_ guard makes a repeat call do nothing.
			if (!Disposed_) {
				lines.Free();
				base.Dispose();
				Disposed_=true;
			}
		}
		
		public override TAlignment GetControlsAlignment(){
			TAlignment result = default(TAlignment);
			result = alignment;
			return result;
		}
		
		#endregion
		
		#region Properties
		
		[Browsable(false)]
		public TPoint CaretPos {
			get {
				TPoint result = default(TPoint);
				result = GetCaretPos();
				return result;
			}
			[param: In]
			set {
				SetCaretPos(value);
			}
		}
		
		protected internal TAlignment Alignment {
			get {
				TAlignment result = default(TAlignment);
				result = alignment;
				return result;
			}
			set {
				SetAlignment(value);
			}
		}
		
		[Browsable(false)]
		public TStrings Lines {
			get {
				TStrings result = default(TStrings);
				result = lines;
				return result;
			}
			set {
				SetLines(value);
			}
		}
		
		protected internal TScrollStyle ScrollBars {
			get {
				TScrollStyle result = default(TScrollStyle);
				result = scrollStyle;
				return result;
			}
			set {
				SetScrollBars(value);
			}
		}
		
		protected internal bool WantReturns {
			get {
				bool result = false;
				result = wantReturns;
				return result;
			}
			set {
				wantReturns = value;
			}
		}
		
		protected internal bool WantTabs {
			get {
				bool result = false;
				result = wantTabs;
				return result;
			}
			set {
				wantTabs = value;
			}
		}
		
		protected internal bool WordWrap {
			get {
				bool result = false;
				result = wordWrap;
				return result;
			}
			set {
				SetWordWrap(value);
			}
		}
		
		#endregion
		
		#region Classes
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MemoClassInfo : TCustomEdit.ClassRegistration {
			public static TCustomMemo.MemoClassInfo Instance153;
			
			#region Static constructors
			
			static MemoClassInfo() {
				Instance153 = new TCustomMemo.MemoClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomMemo).TypeHandle);
			}
			
			#endregion
			
			#region Constructors, Destructors, and Operators
			
			public MemoClassInfo() : base() {
				FInstanceTypeHandle = typeof(TCustomMemo).TypeHandle;
				// Links this registration to TCustomEdit's shared registration as its parent.
				FClassParent = TCustomEdit.ClassRegistration.SharedInstance;
			}
			
			#endregion
			
			#region Methods
			
			public override object CreateInstance(System.ComponentModel.Component AOwner) {
				object result = default(object);
				result = new TCustomMemo(AOwner);
				return result;
			}
			
			#endregion
		}
		
		#endregion
	}
}
