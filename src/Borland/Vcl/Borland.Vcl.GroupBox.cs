namespace Borland.Vcl
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl.Units;
    using System.ComponentModel;

    /// <summary>
    /// Group box control that republishes base layout, appearance, docking, drag and mouse members.
    /// Its unit name is the StdCtrls unit, the same one whose class constructor is forced below.
    /// </summary>
    [Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
    public class TGroupBox : TCustomGroupBox
    {
        /// <summary>
        /// Runs once per application domain, before first use of TGroupBox. The factory's class
        /// constructor also forces it, so either entry point leads here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TGroupBox()
        {
            // Forces the StdCtrls unit type's class constructor to finish before any TGroupBox
            // member is used. The unit-level setup it does is then complete when the first group
            // box is built. The runtime runs a class constructor at most once, so this call does
            // nothing once that has happened. If that constructor throws, the failure surfaces
            // here as a TypeInitializationException, and TGroupBox itself becomes unusable.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        }

        /// <summary>
        /// Adds nothing beyond the base constructor. All setup for the owner happens there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TGroupBox(System.ComponentModel.Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Each property in this class redeclares a base member without override, so it hides that
        /// member rather than overriding it. A call through a TCustomGroupBox reference goes
        /// straight to the base member and skips this wrapper and its attributes. Only code typed
        /// as TGroupBox, or reflection over TGroupBox, sees them. Browsable(true) is what puts each
        /// property in property browsers.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public TAlign Align
        {
            // NoInlining keeps every accessor a real call that the JIT never folds into its
            // caller. Each one therefore appears as its own frame in stack traces and profiles.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Align;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Align = value;
                return;
            }
        }

        [DefaultValue((short)3)]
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
                return;
            }
        }

        /// <summary>
        /// Returns the base decision unchanged. Like the properties, this hides the base method
        /// rather than overriding it. Only callers holding a TGroupBox reference reach this
        /// wrapper; base-typed callers call the base method directly.
        /// </summary>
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
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_BiDiMode()
        {
            return base.stored_BiDiMode();
        }

        /// <summary>
        /// TCaption sits on the property, the getter's return value and the setter's parameter
        /// alike. Keep the three in step when changing it.
        /// </summary>
        [Browsable(true)]
        [TCaption]
        public string Caption
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TCaption]
            get
            {
                return base.Caption;
            }

            // The In marker on the value parameter matters only when the call is marshaled.
            // Ordinary managed callers pass the string as usual.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            [param: TCaption]
            set
            {
                base.Caption = value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Caption()
        {
            return base.stored_Caption();
        }

        [DefaultValue(-16777211)]
        [Browsable(true)]
        public TColor Color
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Color;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Color = value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Color()
        {
            return base.stored_Color();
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
            [param: In]
            set
            {
                base.Constraints = value;
                return;
            }
        }

        [Browsable(true)]
        public bool Ctl3D
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Ctl3D;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Ctl3D = value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
        public bool DockSite
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.DockSite;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.DockSite = value;
                return;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-12))]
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
                return;
            }
        }

        [DefaultValue((short)0)]
        [Browsable(true)]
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
                return;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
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
                return;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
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
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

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
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Font()
        {
            return base.stored_Font();
        }

        [Browsable(true)]
        public TPadding Padding
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.Padding;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                base.Padding = value;
                return;
            }
        }

        [DefaultValue((short)(-1))]
        [Browsable(true)]
        public bool ParentBackground
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ParentBackground;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParentBackground = value;
                return;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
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
                return;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool ParentColor
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ParentColor;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParentColor = value;
                return;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public bool ParentCtl3D
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return base.ParentCtl3D;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParentCtl3D = value;
                return;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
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
                return;
            }
        }

        [DefaultValue((short)(-1))]
        [Browsable(true)]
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
                return;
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
                return;
            }
        }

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
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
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
                return;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)0)]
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
                return;
            }
        }

        [Browsable(true)]
        [DefaultValue((short)(-1))]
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
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// Every event from here on stores no handlers of its own. Add and remove forward to the
        /// same-named base event, so the handler list lives in the base. As with the properties,
        /// these events hide the base ones. Subscribing through a base-typed reference bypasses
        /// these accessors.
        /// </summary>
        public event TAlignInsertBeforeEvent OnAlignInsertBefore
        {
            // Synchronized makes each accessor take a lock on this instance for the length of the
            // call. Concurrent subscriptions made through TGroupBox are serialized. Any other code
            // that locks on the control object contends with them.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnAlignInsertBefore += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAlignInsertBefore -= value;
                return;
            }
        }

        /// <summary>
        /// Exposes the current handler as a single delegate value, alongside += and -=. It is read
        /// through the base method while holding the instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TAlignInsertBeforeEvent get_OnAlignInsertBefore()
        {
            return base.get_OnAlignInsertBefore();
        }

        /// <summary>
        /// Passes the delegate straight to the base setter. Whether it replaces or combines with
        /// handlers attached through += is decided by that base method. The call runs under the
        /// same instance lock as the add and remove accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnAlignInsertBefore(TAlignInsertBeforeEvent Value)
        {
            base.set_OnAlignInsertBefore(Value);
            return;
        }

        public event TAlignPositionEvent OnAlignPosition
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnAlignPosition += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnAlignPosition -= value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TAlignPositionEvent get_OnAlignPosition()
        {
            return base.get_OnAlignPosition();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnAlignPosition(TAlignPositionEvent Value)
        {
            base.set_OnAlignPosition(Value);
            return;
        }

        public event TNotifyEvent OnClick
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnClick += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClick -= value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnClick()
        {
            return base.get_OnClick();
        }

        /// <summary>
        /// OnClick is the only event here with a stored_ wrapper. It forwards under the instance
        /// lock like the other accessors.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnClick(TNotifyEvent Value)
        {
            base.set_OnClick(Value);
            return;
        }

        public event TContextPopupEvent OnContextPopup
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnContextPopup += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnContextPopup -= value;
                return;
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
            return;
        }

        public event TNotifyEvent OnDblClick
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDblClick += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDblClick -= value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TNotifyEvent get_OnDblClick()
        {
            return base.get_OnDblClick();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnDblClick(TNotifyEvent Value)
        {
            base.set_OnDblClick(Value);
            return;
        }

        public event TDragDropEvent OnDragDrop
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDragDrop += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDragDrop -= value;
                return;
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
            return;
        }

        public event TDockDropEvent OnDockDrop
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDockDrop += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDockDrop -= value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDockDropEvent get_OnDockDrop()
        {
            return base.get_OnDockDrop();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnDockDrop(TDockDropEvent Value)
        {
            base.set_OnDockDrop(Value);
            return;
        }

        public event TDockOverEvent OnDockOver
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDockOver += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDockOver -= value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TDockOverEvent get_OnDockOver()
        {
            return base.get_OnDockOver();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnDockOver(TDockOverEvent Value)
        {
            base.set_OnDockOver(Value);
            return;
        }

        public event TDragOverEvent OnDragOver
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDragOver += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDragOver -= value;
                return;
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
            return;
        }

        public event TEndDragEvent OnEndDock
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnEndDock += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnEndDock -= value;
                return;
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
            return;
        }

        public event TEndDragEvent OnEndDrag
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnEndDrag += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnEndDrag -= value;
                return;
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
            return;
        }

        public event TNotifyEvent OnEnter
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnEnter += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnEnter -= value;
                return;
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
            return;
        }

        public event TNotifyEvent OnExit
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnExit += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnExit -= value;
                return;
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
            return;
        }

        public event TGetSiteInfoEvent OnGetSiteInfo
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnGetSiteInfo += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnGetSiteInfo -= value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TGetSiteInfoEvent get_OnGetSiteInfo()
        {
            return base.get_OnGetSiteInfo();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnGetSiteInfo(TGetSiteInfoEvent Value)
        {
            base.set_OnGetSiteInfo(Value);
            return;
        }

        public event TMouseActivateEvent OnMouseActivate
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseActivate += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseActivate -= value;
                return;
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
            return;
        }

        public event TMouseEvent OnMouseDown
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseDown += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseDown -= value;
                return;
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
            return;
        }

        public event TNotifyEvent OnMouseEnter
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseEnter += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseEnter -= value;
                return;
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
            return;
        }

        public event TNotifyEvent OnMouseLeave
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseLeave += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseLeave -= value;
                return;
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
            return;
        }

        public event TMouseMoveEvent OnMouseMove
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseMove += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseMove -= value;
                return;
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
            return;
        }

        public event TMouseEvent OnMouseUp
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseUp += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseUp -= value;
                return;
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
            return;
        }

        public event TStartDockEvent OnStartDock
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnStartDock += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnStartDock -= value;
                return;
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
            return;
        }

        public event TStartDragEvent OnStartDrag
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnStartDrag += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnStartDrag -= value;
                return;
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
            return;
        }

        public event TUnDockEvent OnUnDock
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnUnDock += value;
                return;
            }

            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnUnDock -= value;
                return;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public TUnDockEvent get_OnUnDock()
        {
            return base.get_OnUnDock();
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public void set_OnUnDock(TUnDockEvent Value)
        {
            base.set_OnUnDock(Value);
            return;
        }

        /// <summary>
        /// Class info for TGroupBox. It records the instance type and its parent class info, and
        /// builds new controls for a given owner. ComVisible(false) keeps it out of COM type
        /// export.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class GroupBoxFactory : TCustomGroupBox.GroupBoxClassInfo
        {
            /// <summary>
            /// Filled once by the class constructor below. The instance constructor never touches
            /// it, so creating extra factories does not replace it.
            /// </summary>
            public static TGroupBox.GroupBoxFactory Instance169;

            /// <summary>
            /// Each instance describes TGroupBox. The shared instance is the one the class
            /// constructor puts in Instance169.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GroupBoxFactory()
            {
                // Records the concrete type this class info describes. It is kept equal to the
                // type CreateInstance builds, so the recorded type and the created object agree.
                this.FInstanceTypeHandle = typeof(TGroupBox).TypeHandle;
                // Points the parent link at the base class's shared class info, matching TGroupBox
                // deriving from TCustomGroupBox. Reading GroupBoxClassInfo.Instance here can
                // trigger that class's own static initialization first.
                this.FClassParent = TCustomGroupBox.GroupBoxClassInfo.Instance;
            }

            /// <summary>
            /// Runs once per application domain, on first use of GroupBoxFactory. It creates the
            /// shared factory and then pulls in TGroupBox's static setup.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static GroupBoxFactory()
            {
                // The singleton is stored before TGroupBox's class constructor is forced. Any code
                // on this thread that reads Instance169 while that chain runs (TGroupBox, then the
                // StdCtrls unit) therefore already sees the factory and not null. The runtime lets
                // a thread re-enter a class whose constructor is still running, and that thread
                // sees whatever has been assigned so far. Moving this line below the next one
                // gives up that guarantee.
                Borland.Vcl.TGroupBox.GroupBoxFactory.Instance169 = new TGroupBox.GroupBoxFactory();
                // Using GroupBoxFactory alone would not run TGroupBox's class constructor. This
                // call ties the two together, so creating instances through the factory also
                // guarantees the StdCtrls unit setup has run.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGroupBox).TypeHandle);
            }

            /// <summary>
            /// Factory hook for the class-info chain. Given an owner, it returns a new control of
            /// the type recorded in FInstanceTypeHandle.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                // Builds a fresh TGroupBox on every call, and nothing is cached or reused. AOwner
                // goes straight to the constructor, so ownership, and what a null owner means, is
                // decided there. The result is typed as object, so callers cast.
                object result = new Borland.Vcl.TGroupBox(AOwner);
                return result;
            }
        }
    }
}
