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
      bool result = false;
      return result;
    }
    
    [Browsable(true)]
    public TBasicAction Action
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        TBasicAction result = base.Action;
        return result;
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
        TAlign result = base.Align;
        return result;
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
        TAnchors result = base.Anchors;
        return result;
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
      bool result = base.stored_Anchors();
      return result;
    }
    
    [Browsable(true)]
    public TBiDiMode BiDiMode
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        TBiDiMode result = base.BiDiMode;
        return result;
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
      bool result = base.stored_BiDiMode();
      return result;
    }
    
    [Browsable(true)]
    [DefaultValue((short) (0))]
    public bool Cancel
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        bool result = this.IsCancel;
        return result;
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
        string result = base.Caption;
        return result;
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
      bool result = base.stored_Caption();
      return result;
    }
    
    [Browsable(true)]
    public TSizeConstraints Constraints
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        TSizeConstraints result = base.Constraints;
        return result;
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
        bool result = this.IsDefault;
        return result;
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
        TCursor result = base.DragCursor;
        return result;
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
        TDragKind result = base.DragKind;
        return result;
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
        TDragMode result = base.DragMode;
        return result;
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
        bool result = base.Enabled;
        return result;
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
      bool result = base.stored_Enabled();
      return result;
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
        TFont result = base.Font;
        return result;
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
      bool result = base.stored_Font();
      return result;
    }
    
    [Browsable(true)]
    [DefaultValue(0)]
    public TModalResult ModalResult
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        TModalResult result = this.ModalResultValue;
        return result;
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
        bool result = base.ParentBiDiMode;
        return result;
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
        bool result = base.ParentFont;
        return result;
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
        bool result = base.ParentShowHint;
        return result;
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
        TPopupMenu result = base.PopupMenu;
        return result;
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
        bool result = base.ShowHint;
        return result;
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
      bool result = base.stored_ShowHint();
      return result;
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
        TTabOrder result = base.TabOrder;
        return result;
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
        bool result = base.TabStop;
        return result;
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
        bool result = base.Visible;
        return result;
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
      bool result = base.stored_Visible();
      return result;
    }
    
    [DefaultValue((short) (0))]
    [Browsable(true)]
    public bool WordWrap
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        bool result = base.WordWrap;
        return result;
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
      TNotifyEvent result = base.get_OnClick();
      return result;
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnClick(TNotifyEvent Value)
    {
      base.set_OnClick(Value);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public bool stored_OnClick()
    {
      bool result = base.stored_OnClick();
      return result;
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
      TContextPopupEvent result = base.get_OnContextPopup();
      return result;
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
      TDragDropEvent result = base.get_OnDragDrop();
      return result;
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
      TDragOverEvent result = base.get_OnDragOver();
      return result;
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
      TEndDragEvent result = base.get_OnEndDock();
      return result;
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
      TEndDragEvent result = base.get_OnEndDrag();
      return result;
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
      TNotifyEvent result = base.get_OnEnter();
      return result;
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
      TNotifyEvent result = base.get_OnExit();
      return result;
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
      TKeyEvent result = base.get_OnKeyDown();
      return result;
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
      TKeyPressEvent result = base.get_OnKeyPress();
      return result;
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
      TKeyEvent result = base.get_OnKeyUp();
      return result;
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
      TMouseActivateEvent result = base.get_OnMouseActivate();
      return result;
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
      TMouseEvent result = base.get_OnMouseDown();
      return result;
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
      TNotifyEvent result = base.get_OnMouseEnter();
      return result;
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
      TNotifyEvent result = base.get_OnMouseLeave();
      return result;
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
      TMouseMoveEvent result = base.get_OnMouseMove();
      return result;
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
      TMouseEvent result = base.get_OnMouseUp();
      return result;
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
      TStartDockEvent result = base.get_OnStartDock();
      return result;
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
      TStartDragEvent result = base.get_OnStartDrag();
      return result;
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
