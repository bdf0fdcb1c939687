namespace Borland.Vcl {
using System;
using System.ComponentModel;
using System.ComponentModel.Design.Serialization;
using System.Drawing;
using System.Drawing.Design;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;

  ///<summary>
  /// TControl is the base class for all the controls having a visual interface - it is never directly
  /// used in a typical application.
  ///</summary>
  /// <remarks>
  /// <para>
  /// TControl implements the basic behavior for a visual control, such as setting the position
  /// and dimensions of the control (<see cref="Left">Left</see>, <see cref="Top">Top</see>, <see cref="Width">Width</see>, <see cref="Height">Height</see> properties)
  /// and selecting the type of cursor to display when the mouse pointer is over the control
  /// (<see cref="Cursor">Cursor</see> property).
  /// </para>
  /// <para>
  /// In a typical application, you don't use TControl, rather you use one of its descendants.
  /// </para>
  /// </remarks>
  public partial class TControl : System.ComponentModel.Component, System.IDisposable, IControl, IPersistentComponent, IVclComponent {

    /// <summary>
    /// Sends a message whose LParam is a structure. The object is copied into unmanaged memory,
    /// sent, and the receiver's changes are copied back. Like the other Perform overloads, this one
    /// carries a link demand for UIPermission with AllWindows, so each direct caller must hold that
    /// permission when the call is linked.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining), System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
    [return: THandle]
    public IntPtr Perform(UInt32 Msg, [THandle] IntPtr WParam, ref object LParam) {
      IntPtr tmp, bstr;

      // The buffer is exactly the unmanaged size of the object's marshalled layout. A null LParam
      // throws here, before any memory is allocated.
      bstr = Marshal.AllocHGlobal(Marshal.SizeOf(LParam));
      try {
        // fDeleteOld is false because the buffer is freshly allocated and holds no earlier
        // structure whose sub-allocations would need freeing.
        Marshal.StructureToPtr(LParam, bstr, false);
        tmp = this.Perform(Msg, WParam, bstr);
        // LParam is replaced by a new object read from the buffer after the message returns. The
        // caller sees the receiver's changes through the ref parameter, but the instance
        // originally passed in is not updated.
        LParam = Marshal.PtrToStructure(bstr, LParam.GetType());
      } finally {
        // Frees any unmanaged memory owned by fields of the marshalled structure, such as strings
        // marshalled as pointers. It runs after the read-back, so the copy is taken before that
        // memory goes away. The buffer itself is released only afterwards.
        Marshal.DestroyStructure(bstr, LParam.GetType());
        Marshal.FreeHGlobal(bstr);
      }
      return tmp;
    }

    /// <summary>
    /// Sends a message whose LParam points to a null-terminated copy of the string in the
    /// platform's default character set. The receiver may only read the text, because nothing is
    /// copied back.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining), System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
    [return: THandle]
    public IntPtr Perform(UInt32 Msg, [THandle] IntPtr WParam, String LParam) {
      IntPtr tmp;
      IntPtr bstr;

      // A null string gives a zero pointer, so the message is sent with LParam zero. Freeing that
      // zero pointer in the finally block does nothing.
      bstr = Marshal.StringToHGlobalAuto(LParam);
		try{
	      tmp = this.Perform(Msg,WParam,bstr);
      } finally {
        Marshal.FreeHGlobal(bstr);
      }
      return tmp;      
    }
    
    /// <summary>
    /// Sends a message that fills a caller-supplied text buffer and returns the text through
    /// LParam. BufLen is the capacity in characters, not bytes. Whatever LParam holds on entry is
    /// ignored and overwritten.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining), System.Security.Permissions.UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
    [return: THandle]
    public IntPtr Perform(UInt32 Msg, [THandle] IntPtr WParam, ref String LParam, UInt32 BufLen, [DefaultParameterValue(false)] bool ResultIsLen) {
      IntPtr tmp;
      IntPtr bstr;

      // The size in bytes is the capacity times the system's default character size. For example,
      // BufLen 256 with 2-byte characters allocates 512 bytes.
      bstr = Marshal.AllocHGlobal((int)(BufLen * Marshal.SystemDefaultCharSize));
		try {
	      // For messages that read the buffer capacity from the first word of the buffer itself,
	      // the capacity is stored there before sending. Only the low 16 bits of BufLen are
	      // written. For example, 70000 is stored as 4464.
	      Marshal.WriteInt16(bstr,0, (short)BufLen);
	      tmp = this.Perform(Msg, WParam, bstr);

         // With ResultIsLen, the message result is taken as the number of characters written, so
         // exactly that many characters are read and no terminator is needed. For example, a
         // result of 5 yields a 5-character string.
         if (ResultIsLen) {
            LParam = Marshal.PtrToStringAuto(bstr, (int)tmp);
         } else {
            // Without ResultIsLen, the text is read up to the first null character, and the
            // message result is returned unchanged.
            LParam = Marshal.PtrToStringAuto(bstr);
         }
      } finally {
        Marshal.FreeHGlobal(bstr);
      }
      return tmp;      
    }

    /// <summary>
    /// Sets the control's text through the window procedure rather than a property. Afterwards it
    /// sends a second message with both parameters zero.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public void SetTextBuf(String Buffer) {
      this.Perform(Borland.Vcl.Units.Messages.WM_SETTEXT, IntPtr.Zero, Buffer);
      // Sent only after WM_SETTEXT has returned, so it always follows the text change.
      this.Perform(0xB012u, IntPtr.Zero, IntPtr.Zero);
    }

    [Browsable(false)]
    /// <summary>
    /// The action associated with the control.
    /// </summary>
    public TBasicAction Action {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.GetAction();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetAction(value);
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The Align property specifies whether and how a control should be automatically positioned and sized within its container. 
    /// </summary>
    public TAlign Align {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.AlignValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetAlign(value);
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The Anchors property specifies which sides of its container a control is bound to. 
    /// </summary>
    public TAnchors Anchors {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.Anchors2;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetAnchors(value);
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_Anchors() {
      return this.HasCustomAnchors();
    }

    [Browsable(false)]
    /// <summary>
    /// The BiDiMode property specifies the bidirectional mode used by the control. 
    /// </summary>
    public TBiDiMode BiDiMode {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.BiDiModeValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetBiDiMode(value);
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_BiDiMode() {
      return this.ShouldStoreBiDiMode();
    }
    
    [Browsable(false)]
    /// <summary>
    /// The BoundsRect property specifies the position and dimensions of the bounding rectangle of the control. 
    /// </summary>
    public TRect BoundsRect {
      // Computed on every read rather than cached, so it always reflects the current bounds.
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.CalcBoundsRect();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      [param: In]
      set {
        this.SetBoundsRect(value);
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The height of the control's client area, usually set at runtime.
    /// </summary>
    public int ClientHeight {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.GetClientBottom();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetClientHeight(value);
      }
    }

    /// <summary>
    /// Always reports false, so ClientHeight is never treated as a stored value.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_ClientHeight() {
      return false;
    }

    [Browsable(false)]
    /// <summary>
    /// Returns the location of the client area's upper left corner in screen coordinates.
    /// </summary>
    public TPoint ClientOrigin {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.GetClientOrigin();
      }
    }

    [Browsable(false)]
    /// <summary>
    /// Returns the rectangle of the control's client area. 
    /// </summary>
    public TRect ClientRect {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.GetClientRect();
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The width of the control's client area, usually set at runtime.
    /// </summary>
    public int ClientWidth {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.GetClientRight();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetClientWidth(value);
      }
    }

    /// <summary>
    /// Always reports false, so ClientWidth is never treated as a stored value.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_ClientWidth() {
      return false;
    }
    
    [Browsable(false)]
    public TSizeConstraints Constraints {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get { 
        return this.ConstraintsStorage;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      [param: In]
      set {
        this.SetConstraints(value);
      }
    }
    
    [Browsable(false)]
    public TControlState ControlState {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get { 
        return this.ControlStateValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set { 
        this.ControlStateValue = value;
      }
    }
    
    [Browsable(false)]
    public TControlStyle ControlStyle {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.ControlStyleValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.ControlStyleValue = value;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The DockOrientation property determines the orientation of floating (docked) windows.
    /// </summary>
    public TDockOrientation DockOrientation {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get { 
        return this.DockOrientationValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.DockOrientationValue = value;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The used Left of the control when it is aligned on or linked to another control. 
    /// This may be different to the Left property.
    /// </summary>
    public int ExplicitLeft {
      // Read-only here. The value is whatever the control last recorded as its explicit left,
      // which can differ from Left while the control is aligned.
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.FExplicitLeft;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The used Top of the control when it is aligned on or linked to another control. 
    /// This may be different to the Top property.
    /// </summary>
    public int ExplicitTop {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get { 
        return this.FExplicitTop;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The used Width of the control when it is aligned on or linked to another control. 
    /// This may be different to the Width property.
    /// </summary>
    public int ExplicitWidth {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.FExplicitWidth;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The used Height of the control when it is aligned on or linked to another control. 
    /// This may be different to the Height property.
    /// </summary>
    public int ExplicitHeight {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.FExplicitHeight;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// Indicates if the control is floating (docked).
    /// </summary>
    public bool Floating {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.GetFloating();
      }
    }

    [Browsable(false)]
    [Borland.Delphi.TAliasType(typeof(TWinControl.ControlFactory))]
    /// <summary>
    /// The class type of the control's host docking site when the control is floating or docking.
    /// </summary>
    public TWinControl.ControlFactory FloatingDockSiteClass {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      [return: Borland.Delphi.TAliasType(typeof(TWinControl.ControlFactory))]
      get { 
        return this.GetFloatingDockSiteClass();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      [param: Borland.Delphi.TAliasType(typeof(TWinControl.ControlFactory))]
      set {
        this.FloatingDockSiteClassValue = value;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The HostDockSite property indicates the control that is the host for the window.
    /// </summary>
    public TWinControl HostDockSite {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.hostDockSiteValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.DockToControl(value);
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The width of the control when docked as a left or right window.
    /// </summary>
    public int LRDockWidth {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get { 
        return this.GetDockedWidth();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.LRDockWidthValue = value;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// Determines whether hints associated with the control appear when the mouse pointer rests over it.
    /// </summary>
    public bool ShowHint {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.ShowHintEnabled;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetParentFont(value);
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_ShowHint() {
      return this.ShouldStoreShowHint();
    }

    [Browsable(false)]
    /// <summary>
    /// The height of the control when toolbar docked.
    /// </summary>
    public int TBDockHeight {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get { 
        return this.GetDockedHeight();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.TBDockHeightValue = value;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The height of the floating (docked) window. 
    /// </summary>
    public int UndockHeight {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.GetDockHeight();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.UndockHeightValue = value;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// The width of the floating (docked) window.
    /// </summary>
    public int UndockWidth {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get { 
        return this.GetDockWidth();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.UndockWidthValue = value;
      }
    }

    [Browsable(false)]
    /// <summary>
    /// Determines whether a control appears on the form or any containing controls.
    /// </summary>
    public bool Visible {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.IsVisible;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetVisibleInternal(value);
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_Visible() {
      return this.ShouldStoreVisible();
    }

    /// <summary>
    /// The accessors are synchronized on this instance, so reading and replacing the window method
    /// never interleave between threads.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TWndMethod get_WindowProc() {
      return this.windowProc;
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_WindowProc(TWndMethod Value) {
      this.windowProc = Value;
    }

    /// <summary>
    /// The control holds a single window method rather than a list of handlers.
    /// </summary>
    [Browsable(false)]
    public event TWndMethod WindowProc {
      [MethodImplAttribute(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add {
        // Each add replaces the current window method instead of combining with it. After two
        // adds, only the second handler is kept.
        this.set_WindowProc(value);
      }
      remove {
      }
    }

    [Browsable(false)]
    /// <summary>
    /// Specifies the color of the control.
    /// </summary>
    public TColor Color {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.ColorStorage;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetColor(value);
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)] 
    public bool stored_Color() {
      return this.ShouldStoreColor();
    }
    
    [Browsable(false)]
    /// <summary>
    /// The Font property accesses the font properties of the control. 
    /// </summary>
    public TFont Font {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.GetFont();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetFont(value);
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_Font() {
      return this.ShouldStoreFont();
    }

    [System.ComponentModel.Browsable(true)]
    /// <summary>
    /// The AlignWithMargins property specifies whether the Align and Anchors properties of the control take the margins into account.
    /// </summary>
    [System.ComponentModel.DefaultValue((short)0)]
    public bool AlignWithMargins {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.IsAlignWithMargins();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetAlignWithMargins(value);
      }
    }

    /// <summary>
    /// Reads come straight from the stored bounds; writes go through SetLeft so that any
    /// repositioning logic runs.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    /// <summary>
    /// The distance from the container's left edge to the control's left edge.
    /// </summary>
    public int Left {
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      get {
        return this.boundsLeft;
      }

      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetLeft(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    /// <summary>
    /// The distance from the container's top edge to the control's top edge.
    /// </summary>
    public int Top {
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      get {
        return this.boundsTop;
      }

      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      set { 
        this.SetTop(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    /// <summary>
    /// The Width property specifies the width of the control. 
    /// </summary>
    public int Width {
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      get {
        return this.boundsWidth;
      }
      // Width is written through SetExplicitWidth, unlike Left, Top and Height, which use SetLeft,
      // SetTop and SetHeight.
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      set {
        this.SetExplicitWidth(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    /// <summary>
    /// The Height property specifies the height of the control. 
    /// </summary>
    public int Height {
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      get {
        return this.boundsHeight;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      set {
        this.SetHeight(value);
      }
    }

    [System.ComponentModel.Browsable(true), System.ComponentModel.DefaultValue((short)0)]
    /// <summary>
    /// Type of cursor to display when the mouse pointer is over the control
    /// </summary>
    public TCursor Cursor {
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      get {
        return this.CursorValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      set {
        this.SetCursor(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    /// <summary>
    /// The text of the optional hint that is displayed for the control. 
    /// </summary>
    public string Hint {
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      get {
        return this.HintText;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      set {
        this.HintText = value;
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_Hint() {
      return this.ShouldStoreHint();
    }

    [System.ComponentModel.DefaultValue((short)1), System.ComponentModel.Browsable(true)]
    public THelpType HelpType {
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      get {
        return this.HelpTypeValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      set {
        this.HelpTypeValue = value;
      }
    }

    [System.ComponentModel.Browsable(true)]
    /// <summary>
    /// The help keyword of the control.
    /// </summary>
    public string HelpKeyword {
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      get {
        return this.HelpKeywordValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      [param: In]
      set {
        this.SetHelpKeyword(value);
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_HelpKeyword() {
      return this.ShouldStoreHelpContext();
    }

    [System.ComponentModel.DefaultValue(0), System.ComponentModel.Browsable(true)]
    /// <summary>
    /// The help context ID of the control.
    /// </summary>
    public THelpContext HelpContext {
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      get {
        return this.HelpContextValue;
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      [param: In]
      set {
        this.SetHelpContext(value);
      }
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_HelpContext() {
      return this.ShouldStoreHelpContext();
    }

    [System.ComponentModel.Browsable(true)]
    /// <summary>
    /// The Margins property specifies the distance between this control and its adjacent aligned controls or its container. 
    /// </summary>
    public TMargins Margins {
      [MethodImplAttribute(MethodImplOptions.NoInlining)] 
      get {
        return this.MarginsStorage;
      }

      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      [param: In]
      set {
        this.SetMargins(value);
      }
    }

    /// <summary>
    /// Naming, tagging and designer state are kept by TComponentHelper for this control, not in
    /// fields of this class. The members below only forward to it, passing this as the component.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)][return: TComponentName()]
    protected internal string GetName() {
      return TComponentHelper.GetName(this);
    }

    public string Name {
      [MethodImplAttribute(MethodImplOptions.NoInlining)][return: TComponentName()]
      get {
        return this.GetName();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)][param: In, TComponentName]
      set {
        this.SetName(value);
      }
    }

    void IVclComponent.set_Name(string Value) {
      this.SetName(Value);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    public bool stored_Name() {
      return TComponentHelper.stored_Name(this);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)][return: Variant()]
    protected internal object GetTag() {
      return TComponentHelper.GetTag(this);
    }

    /// <summary>
    /// Tag holds any object and is read and written through TComponentHelper, so it shares storage
    /// with other components handled by the helper.
    /// </summary>
    [Variant(), System.ComponentModel.Browsable(true)]
    public object Tag {
      [MethodImplAttribute(MethodImplOptions.NoInlining)][return: Variant()]
      get {
        return this.GetTag();
      }
      [MethodImplAttribute(MethodImplOptions.NoInlining)]
      [param: Variant()]
      set {
        this.SetTag(value);
      }

    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal void SetTag([Variant] object Value) {
      TComponentHelper.SetTag(this, Value);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal void ChangeName([In, TComponentName] string NewName) {
      TComponentHelper.ChangeName(this, NewName);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
      TComponentHelper.GetChildren(this, Proc, Root);
    }

    /// <summary>
    /// The explicit interface member forwards to the protected virtual method. A descendant's
    /// override is therefore reached when the control is called through IVclComponent, not only
    /// through TControl.
    /// </summary>
    void IVclComponent.GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
      this.GetChildren(Proc, Root);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual System.ComponentModel.Component GetChildOwner() {
      return TComponentHelper.GetChildOwner(this);
    }

    /// <summary>
    /// Forwards to the virtual method so that overrides in descendants apply through the interface.
    /// </summary>
    System.ComponentModel.Component IVclComponent.GetChildOwner() {
      return this.GetChildOwner();
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual System.ComponentModel.Component GetChildParent() {
      return TComponentHelper.GetChildParent(this);
    }

    /// <summary>
    /// Forwards to the virtual method so that overrides in descendants apply through the interface.
    /// </summary>
    System.ComponentModel.Component IVclComponent.GetChildParent() {
      return this.GetChildParent();
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual System.MarshalByRefObject GetOwner() {
      return TComponentHelper.GetOwner(this);
    }

    /// <summary>
    /// Forwards to the virtual method so that overrides in descendants apply through
    /// IPersistentComponent.
    /// </summary>
    System.MarshalByRefObject IPersistentComponent.GetOwner() {
      return this.GetOwner();
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal TComponentSite GetSiteObject() {
      return TComponentHelper.GetSiteObject(this);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal void HandleDisposed(object Sender, EventArgs Args) {
      TComponentHelper.HandleDisposed(this, Sender, Args);
    }
    
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual void PaletteCreated() {
      TComponentHelper.PaletteCreated(this);
    }

    void IVclComponent.PaletteCreated() {
      this.PaletteCreated();
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal void SetAncestor(bool Value) {
      TComponentHelper.SetAncestor(this, Value);
    }

    /// <summary>
    /// SetChildren defaults to true for callers that honour the default parameter value, so the
    /// designing flag is passed on to children unless false is given.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)] bool SetChildren) {
      TComponentHelper.SetDesigning(this, Value, SetChildren);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal void SetInline(bool Value) {
      TComponentHelper.SetInline(this, Value);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal void SetDesignInstance(bool Value) {
      TComponentHelper.SetDesignInstance(this, Value);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual void SetChildOrder(System.ComponentModel.Component Child, int Order) {
      TComponentHelper.SetChildOrder(this, Child, Order);
    }

    /// <summary>
    /// Forwards to the virtual method so that a descendant's child ordering is used through the
    /// interface.
    /// </summary>
    void IVclComponent.SetChildOrder(System.ComponentModel.Component Child, int Order) {
      this.SetChildOrder(Child, Order);
    }

    /// <summary>
    /// Updating and Updated are meant to be called as a pair around a batch of changes. Both
    /// forward to the helper, and descendants may override either one.
    /// </summary>
    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual void Updating() { 
      TComponentHelper.Updating(this);
    }

    void IVclComponent.Updating() {
      this.Updating();
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual void Updated() {
      TComponentHelper.Updated(this);
    }

    void IVclComponent.Updated() {
      this.Updated();
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual void ValidateRename(System.ComponentModel.Component AComponent, [In] string CurName, [In] string NewName) {
      TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
    }

    /// <summary>
    /// Forwards to the virtual method so that a descendant's rename validation also runs when
    /// called through IVclComponent.
    /// </summary>
    void IVclComponent.ValidateRename(System.ComponentModel.Component AComponent, string CurName, string NewName) {
      this.ValidateRename(AComponent, CurName, NewName);
    }

    [MethodImplAttribute(MethodImplOptions.NoInlining)]
    protected internal virtual void ValidateContainer(System.ComponentModel.Component AComponent) {
      TComponentHelper.ValidateContainer(this, AComponent);
    }

    /// <summary>
    /// Forwards to the virtual method so that a descendant's container checks also run when called
    /// through IVclComponent.
    /// </summary>
    void IVclComponent.ValidateContainer(System.ComponentModel.Component AComponent) {
      this.ValidateContainer(AComponent);
    }
  }

}
