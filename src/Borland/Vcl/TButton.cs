namespace Borland.Vcl
{
  using System;
  using System.ComponentModel;
  using Borland.Delphi;
  using Borland.Vcl;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using System.Security.Permissions;
  
  
  [TUnitName("Borland.Vcl.StdCtrls")]
  public class TButton : TButtonControl
  {
    internal bool IsDefault;
    internal bool IsCancel;
    internal bool DefaultStyleActive;
    internal TModalResult ModalResultValue;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void UpdateDefault(bool Value)
    {
      this.IsDefault = Value;
      if (this.HandleAllocated())
      {
        TCustomForm vLocalForm = Borland.Vcl.Units.Forms.GetParentForm(this, true);
        if (vLocalForm != null)
        {
          IWinControl temp_2 = vLocalForm;
          temp_2.FocusChanged(vLocalForm.ActiveControl);
        }
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [MessageMethod(45061)]
    public virtual void CMDialogKey(ref TWMKey Message)
    {
      if (((Message.CharCode == 13) && this.DefaultStyleActive) || 
        ((Message.CharCode == 27) && this.IsCancel))
      {
        if ((Borland.Vcl.Units.Forms.KeyDataToShiftState((int) Message.KeyData) == default(TShiftState)) && 
          this.CanFocus())
        {
          this.Click();
          Message.Result = new System.IntPtr(1);
          return ;
        }
      }
      {
        base.CMDialogKey(ref Message);
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [MessageMethod(45062)]
    public virtual void CMDialogChar(ref TWMKey Message)
    {
      if (Borland.Vcl.Units.Forms.IsAccel(Message.CharCode, this.Caption) && 
        this.CanFocus())
      {
        this.Click();
        Message.Result = new System.IntPtr(1);
      }
      else
      {
        {
          base.CMDialogChar(ref Message);
        }
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [MessageMethod(48401)]
    public virtual void CNCommand(ref TWMCommand Message)
    {
      if (Message.NotifyCode == 0)
      {
        this.Click();
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [MessageMethod(48437)]
    public virtual void CNCtlColorBtn(ref TWMCtlColor Message)
    {
      TThemeServices vLocalThemeServices = Borland.Vcl.Units.Themes.ThemeServices();
      if (vLocalThemeServices.ThemesEnabled)
      {
        if (this.Parent.DoubleBuffered)
        {
          Borland.Vcl.Units.Controls.PerformEraseBackground(this, Message.ChildDC);
        }
        else
        {
          vLocalThemeServices.DrawParentBackground(this.Handle, Message.ChildDC, System.IntPtr.Zero, false);
        }
        Message.Result = Interop.NativeMethods.GetStockObject(5);
      }
      else
      {
        object Message__wrap19 = Message;
        {
          (this).DefaultHandler(ref Message__wrap19);
        }
        Message = Message__wrap19 as TWMCtlColor;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    [MessageMethod(20)]
    public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
    {
      if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
      {
        Message.Result = new System.IntPtr(1);
      }
      else
      {
        object Message__wrap20 = Message;
        {
          (this).DefaultHandler(ref Message__wrap20);
        }
        Message = Message__wrap20 as TWMEraseBkgnd;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void CreateParams(ref TCreateParams Params)
    {
      base.CreateParams(ref Params);
      this.CreateSubClass(ref Params, Strings.ResourceStrings.ResolveString(630188));
      Params.Style = Params.Style | ButtonStyleTables.BitLookup.BitValues[this.IsDefault ? 1 : 0];
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    #if !NETSTANDARD
    [UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window=(UIPermissionWindow.AllWindows))]
    #endif
    protected internal override void CreateWnd()
    {
      base.CreateWnd();
      this.DefaultStyleActive = this.IsDefault;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void SetButtonStyle(bool ADefault)
    {
      if (this.HandleAllocated())
      {
        ushort temp_1;
        if (ADefault)
        {
          temp_1 = 1;
        }
        else
        {
          temp_1 = 0;
        }
        if (((Interop.NativeMethods.GetWindowLong(this.Handle, -16)) & 15L) != temp_1)
        {
          Interop.NativeMethods.SendMessage(this.Handle, 244, new System.IntPtr(temp_1), new System.IntPtr(1));
        }
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    #if !NETSTANDARD
    [UIPermission(System.Security.Permissions.SecurityAction.LinkDemand, Window=(UIPermissionWindow.AllWindows))]
    #endif
    protected internal override void FocusChanged(TWinControl NewFocusControl)
    {
      if (NewFocusControl is TButton)
      {
        this.DefaultStyleActive = object.Equals(NewFocusControl, this);
      }
      else
      {
        this.DefaultStyleActive = this.IsDefault;
      }
      this.SetButtonStyle(this.DefaultStyleActive);
      base.FocusChanged(NewFocusControl);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TButton(System.ComponentModel.Component AOwner) : 
      base(AOwner)
    {
      this.ControlStyle = TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
      this.Width = 75;
      this.Height = 25;
      this.TabStop = true;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void Click()
    {
      TCustomForm vLocalForm = Borland.Vcl.Units.Forms.GetParentForm(this, true);
      if (vLocalForm != null)
      {
        vLocalForm.ModalResult = this.ModalResultValue;
      }
      base.Click();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override bool UseRightToLeftAlignment()
    {
      return false;
    }
    
    [Browsable(true)]
    public TBasicAction Action
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Action;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Action = value;
      }
    }
    
    /// <summary>
    /// <para>property Align  default  alNone  ;  </para>
    /// </summary>
    [DefaultValue((short) (0))]
    [Browsable(true)]
    public TAlign Align
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Align;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Align = value;
      }
    }
    
    /// <summary>
    /// <para>property Anchors  default  [akLeft, akTop]  ;  </para>
    /// </summary>
    [DefaultValue((short) (3))]
    [Browsable(true)]
    public TAnchors Anchors
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Anchors;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Anchors = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_Anchors()
    {
      return base.stored_Anchors();
    }
    
    [Browsable(true)]
    public TBiDiMode BiDiMode
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.BiDiMode;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.BiDiMode = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_BiDiMode()
    {
      return base.stored_BiDiMode();
    }
    
    [Browsable(true)]
    [DefaultValue((short) (0))]
    public bool Cancel
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.IsCancel;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.IsCancel = value;
      }
    }
    
    [TCaption]
    [Browsable(true)]
    public string Caption
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: TCaption()]
      get
      {
        return base.Caption;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In()]
[param: TCaption()]
      set
      {
        base.Caption = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_Caption()
    {
      return base.stored_Caption();
    }
    
    [Browsable(true)]
    public TSizeConstraints Constraints
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Constraints;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In()]
      set
      {
        base.Constraints = value;
      }
    }
    
    [Browsable(true)]
    [DefaultValue((short) (0))]
    public bool Default
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.IsDefault;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.UpdateDefault(value);
      }
    }
    
    /// <summary>
    /// <para>property DragCursor  default  crDrag  ;  </para>
    /// </summary>
    [DefaultValue((short) (-12))]
    [Browsable(true)]
    public TCursor DragCursor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.DragCursor;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.DragCursor = value;
      }
    }
    
    /// <summary>
    /// <para>property DragKind  default  dkDrag  ;  </para>
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short) (0))]
    public TDragKind DragKind
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.DragKind;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.DragKind = value;
      }
    }
    
    /// <summary>
    /// <para>property DragMode  default  dmManual  ;  </para>
    /// </summary>
    [DefaultValue((short) (0))]
    [Browsable(true)]
    public TDragMode DragMode
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.DragMode;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.DragMode = value;
      }
    }
    
    /// <summary>
    /// <para>property Enabled  stored  stored_Enabled  default  True  ;  </para>
    /// </summary>
    [DefaultValue((short) (-1))]
    [Browsable(true)]
    public bool Enabled
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Enabled;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Enabled = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_Enabled()
    {
      return base.stored_Enabled();
    }
    
    /// <summary>
    /// <para>property Font  stored  stored_Font  ;  </para>
    /// </summary>
    [Browsable(true)]
    public TFont Font
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Font;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Font = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_Font()
    {
      return base.stored_Font();
    }
    
    [Browsable(true)]
    [DefaultValue(0)]
    public TModalResult ModalResult
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.ModalResultValue;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        this.ModalResultValue = value;
      }
    }
    
    /// <summary>
    /// <para>property ParentBiDiMode  default  True  ;  </para>
    /// </summary>
    [DefaultValue((short) (-1))]
    [Browsable(true)]
    public bool ParentBiDiMode
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.ParentBiDiMode;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.ParentBiDiMode = value;
      }
    }
    
    /// <summary>
    /// <para>property ParentFont  default  True  ;  </para>
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short) (-1))]
    public bool ParentFont
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.ParentFont;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.ParentFont = value;
      }
    }
    
    /// <summary>
    /// <para>property ParentShowHint  default  True  ;  </para>
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short) (-1))]
    public bool ParentShowHint
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.ParentShowHint;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.ParentShowHint = value;
      }
    }
    
    [Browsable(true)]
    public TPopupMenu PopupMenu
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.PopupMenu;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.PopupMenu = value;
      }
    }
    
    /// <summary>
    /// <para>property ShowHint  stored  stored_ShowHint  ;  </para>
    /// </summary>
    [Browsable(true)]
    public bool ShowHint
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.ShowHint;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.ShowHint = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_ShowHint()
    {
      return base.stored_ShowHint();
    }
    
    /// <summary>
    /// <para>property TabOrder  default  - 1  ;  </para>
    /// </summary>
    [DefaultValue((short) (-1))]
    [Browsable(true)]
    public TTabOrder TabOrder
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.TabOrder;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.TabOrder = value;
      }
    }
    
    /// <summary>
    /// <para>property TabStop  default  True  ;  </para>
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short) (-1))]
    public bool TabStop
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.TabStop;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.TabStop = value;
      }
    }
    
    /// <summary>
    /// <para>property Visible  stored  stored_Visible  default  True  ;  </para>
    /// </summary>
    [DefaultValue((short) (-1))]
    [Browsable(true)]
    public bool Visible
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Visible;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Visible = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_Visible()
    {
      return base.stored_Visible();
    }
    
    [DefaultValue((short) (0))]
    [Browsable(true)]
    public bool WordWrap
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.WordWrap;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In()]
      set
      {
        base.WordWrap = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnClick()
    {
      return base.get_OnClick();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnClick(TNotifyEvent Value)
    {
      base.set_OnClick(Value);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      return base.stored_OnClick();
    }
    
    /// <summary>
    /// <para>property OnClick stored stored_OnClick ;  </para>
    /// </summary>
    public event TNotifyEvent OnClick
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnClick += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnClick -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TContextPopupEvent get_OnContextPopup()
    {
      return base.get_OnContextPopup();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnContextPopup(TContextPopupEvent Value)
    {
      base.set_OnContextPopup(Value);
    }
    
    public event TContextPopupEvent OnContextPopup
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnContextPopup += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnContextPopup -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TDragDropEvent get_OnDragDrop()
    {
      return base.get_OnDragDrop();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnDragDrop(TDragDropEvent Value)
    {
      base.set_OnDragDrop(Value);
    }
    
    public event TDragDropEvent OnDragDrop
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnDragDrop += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnDragDrop -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TDragOverEvent get_OnDragOver()
    {
      return base.get_OnDragOver();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnDragOver(TDragOverEvent Value)
    {
      base.set_OnDragOver(Value);
    }
    
    public event TDragOverEvent OnDragOver
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnDragOver += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnDragOver -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TEndDragEvent get_OnEndDock()
    {
      return base.get_OnEndDock();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnEndDock(TEndDragEvent Value)
    {
      base.set_OnEndDock(Value);
    }
    
    public event TEndDragEvent OnEndDock
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnEndDock += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnEndDock -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TEndDragEvent get_OnEndDrag()
    {
      return base.get_OnEndDrag();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnEndDrag(TEndDragEvent Value)
    {
      base.set_OnEndDrag(Value);
    }
    
    public event TEndDragEvent OnEndDrag
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnEndDrag += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnEndDrag -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnEnter()
    {
      return base.get_OnEnter();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnEnter(TNotifyEvent Value)
    {
      base.set_OnEnter(Value);
    }
    
    public event TNotifyEvent OnEnter
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnEnter += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnEnter -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnExit()
    {
      return base.get_OnExit();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnExit(TNotifyEvent Value)
    {
      base.set_OnExit(Value);
    }
    
    public event TNotifyEvent OnExit
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnExit += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnExit -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TKeyEvent get_OnKeyDown()
    {
      return base.get_OnKeyDown();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnKeyDown(TKeyEvent Value)
    {
      base.set_OnKeyDown(Value);
    }
    
    public event TKeyEvent OnKeyDown
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnKeyDown += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnKeyDown -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TKeyPressEvent get_OnKeyPress()
    {
      return base.get_OnKeyPress();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnKeyPress(TKeyPressEvent Value)
    {
      base.set_OnKeyPress(Value);
    }
    
    public event TKeyPressEvent OnKeyPress
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnKeyPress += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnKeyPress -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TKeyEvent get_OnKeyUp()
    {
      return base.get_OnKeyUp();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnKeyUp(TKeyEvent Value)
    {
      base.set_OnKeyUp(Value);
    }
    
    public event TKeyEvent OnKeyUp
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnKeyUp += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnKeyUp -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TMouseActivateEvent get_OnMouseActivate()
    {
      return base.get_OnMouseActivate();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnMouseActivate(TMouseActivateEvent Value)
    {
      base.set_OnMouseActivate(Value);
    }
    
    public event TMouseActivateEvent OnMouseActivate
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseActivate += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseActivate -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TMouseEvent get_OnMouseDown()
    {
      return base.get_OnMouseDown();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnMouseDown(TMouseEvent Value)
    {
      base.set_OnMouseDown(Value);
    }
    
    public event TMouseEvent OnMouseDown
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseDown += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseDown -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnMouseEnter()
    {
      return base.get_OnMouseEnter();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnMouseEnter(TNotifyEvent Value)
    {
      base.set_OnMouseEnter(Value);
    }
    
    public event TNotifyEvent OnMouseEnter
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseEnter += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseEnter -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnMouseLeave()
    {
      return base.get_OnMouseLeave();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnMouseLeave(TNotifyEvent Value)
    {
      base.set_OnMouseLeave(Value);
    }
    
    public event TNotifyEvent OnMouseLeave
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseLeave += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseLeave -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TMouseMoveEvent get_OnMouseMove()
    {
      return base.get_OnMouseMove();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnMouseMove(TMouseMoveEvent Value)
    {
      base.set_OnMouseMove(Value);
    }
    
    public event TMouseMoveEvent OnMouseMove
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseMove += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseMove -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TMouseEvent get_OnMouseUp()
    {
      return base.get_OnMouseUp();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnMouseUp(TMouseEvent Value)
    {
      base.set_OnMouseUp(Value);
    }
    
    public event TMouseEvent OnMouseUp
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseUp += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseUp -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TStartDockEvent get_OnStartDock()
    {
      return base.get_OnStartDock();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnStartDock(TStartDockEvent Value)
    {
      base.set_OnStartDock(Value);
    }
    
    public event TStartDockEvent OnStartDock
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnStartDock += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnStartDock -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TStartDragEvent get_OnStartDrag()
    {
      return base.get_OnStartDrag();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnStartDrag(TStartDragEvent Value)
    {
      base.set_OnStartDrag(Value);
    }
    
    public event TStartDragEvent OnStartDrag
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnStartDrag += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnStartDrag -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TButton()
    {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
    }
    
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ClassInfo2 : TButtonControl.ButtonControlClassInfo
    {
      public static TButton.ClassInfo2 Instance116;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public ClassInfo2()
      {
        FInstanceTypeHandle = typeof(TButton).TypeHandle;
        FClassParent = TButtonControl.ButtonControlClassInfo.Instance115;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      static ClassInfo2()
      {
        TButton.ClassInfo2.Instance116 = new TButton.ClassInfo2();
        RuntimeHelpers.RunClassConstructor(typeof(TButton).TypeHandle);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
        object result = new TButton(AOwner);
        return result;
      }
    }
  }
}
