/*
 * Draws one of six outline shapes (rectangle, square, rounded rectangle, rounded square, ellipse
 * or circle) with a pen and a brush that the control owns. The constructor creates the pen and
 * brush and hooks both OnChange events to StyleChanged, so any change to them invalidates the
 * control; changing Shape invalidates only when the value really differs. Paint puts the owned pen
 * and brush on the canvas, shrinks the bounding box by the pen width, squares and centers it for
 * the square and circle kinds, and then calls one canvas drawing method. A nested descriptor class
 * acts as a factory that builds TShape instances for an owner. The remaining properties and events
 * re-declare inherited members so they can carry designer attributes, and each forwards straight
 * to the base class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;

namespace Borland.Vcl
{
  using System.Runtime.CompilerServices;

  /// <summary>
  /// Graphic control whose whole appearance comes from the Shape, Pen and Brush properties; it owns
  /// its pen and brush and releases them in Dispose.
  /// </summary>
  [TUnitName("Borland.Vcl.ExtCtrls")]
  public class TShape : TGraphicControl
  {
    /// <summary>
    /// The Disposed_ guard makes a second call do nothing. The pen and brush are freed before
    /// base.Dispose runs, and the flag is set only after base.Dispose returns, so if base disposal
    /// throws, a later call will run the whole sequence again.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Dispose()
    {
      if (!Disposed_)
      {
        pen.Free();
        brush.Free();
        base.Dispose();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Factory descriptor for TShape that chains to the graphic control factory as its parent and
    /// builds instances through CreateInstance.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class ShapeClassDescriptor : TGraphicControl.GraphicControlFactory
    {

      #region Static Fields

      /// <summary>
      /// Holds the one descriptor built by the static constructor below; later code reads it from
      /// here.
      /// </summary>
      public static Borland.Vcl.TShape.ShapeClassDescriptor Instance204;

      #endregion Static Fields

      #region Constructors

      [MethodImpl(MethodImplOptions.NoInlining)]
      public ShapeClassDescriptor()
      {
        // Records which runtime type this descriptor produces and links it to the parent
        // descriptor instance, forming a chain up the control hierarchy.
        FInstanceTypeHandle = typeof(Borland.Vcl.TShape).TypeHandle;
        FClassParent = Borland.Vcl.TGraphicControl.GraphicControlFactory.Instance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static ShapeClassDescriptor()
      {
        // The descriptor is stored first, then TShape's static constructor is forced to run, which
        // in turn runs the ExtCtrls unit's class constructor, so the unit is initialized once this
        // descriptor is used.
        Instance204 = new Borland.Vcl.TShape.ShapeClassDescriptor();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TShape).TypeHandle);
      }

      #endregion Constructors

      #region Methods

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Object CreateInstance(System.ComponentModel.Component AOwner)
      {
      	Object Result;
        // The owner is passed unchanged to the TShape constructor, which gives the control its
        // default size, pen and brush.
        Result = new Borland.Vcl.TShape(AOwner);
        return Result;
      }

      #endregion Methods
    };//class

    #region Fields

    /// <summary>
    /// Owned pen; its OnChange is wired to StyleChanged in the constructor, and Dispose frees it.
    /// </summary>
    internal Borland.Vcl.TPen pen;
    /// <summary>
    /// Owned brush, wired and freed the same way as the pen.
    /// </summary>
    internal Borland.Vcl.TBrush brush;
    /// <summary>
    /// Current shape kind; Paint reads it twice, once to decide on squaring and once to pick the
    /// drawing call.
    /// </summary>
    internal Borland.Vcl.TShapeType shapeType;

    #endregion Fields

    #region Methods

    /// <summary>
    /// Copies the settings of a into the owned brush instead of replacing the reference, so the
    /// object that carries the StyleChanged handler stays in place.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void SetBrush(Borland.Vcl.TBrush a)
    {
      brush.Assign(a);
    }

    /// <summary>
    /// Copies the settings of a into the owned pen through Assign, keeping the pen that carries the
    /// StyleChanged handler.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void SetPen(Borland.Vcl.TPen a)
    {
      pen.Assign(a);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void SetShapeType(Borland.Vcl.TShapeType a)
    {
      // Repaints only on a real change, so assigning the same shape again costs no redraw.
      if (shapeType != a)
      {
        shapeType = a;
        Invalidate();
      };
    }

    /// <summary>
    /// Computes a pen-aware bounding box and draws one shape in it. Example with Width 65, Height
    /// 40 and pen width 1: the offsets are 0 and 0, the box is 65 by 40, and a circle becomes
    /// Ellipse(12, 0, 52, 40).
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void Paint()
    {
      Borland.Vcl.TCanvas VarCanvas;
      int VardWidth, VardHeight;
      Borland.Vcl.TShapeType currentShape;
      VarCanvas = Canvas;
      // The canvas takes the control's own pen and brush, so every Pen.Width read below is the
      // owned pen's width.
      VarCanvas.Pen = pen;
      VarCanvas.Brush = brush;
      {
        int VarPenWidth, VarTemp, shortSide, size;
        // Left and top offsets start at half the pen width (integer division), so the outline is
        // pulled in from the control edges. A pen width of 3 gives 1, and a width of 1 gives 0.
        VarPenWidth = VarCanvas.Pen.Width / 2;
        VarTemp = VarPenWidth;
        // The drawable extent is the control size minus the pen width plus one. Width 65 with pen
        // width 3 gives 63.
        VardWidth = Width - VarCanvas.Pen.Width + 1;
        VardHeight = Height - VarCanvas.Pen.Width + 1;
        // With a zero pen width the formula above gives one more than the control size (65 becomes
        // 66), so both extents are cut back by one.
        if (VarCanvas.Pen.Width == 0)
        {
          VardWidth--;
          VardHeight--;
        };
        // The shorter side decides the square size and also, through size, the corner rounding for
        // both rounded kinds.
        if (VardWidth < VardHeight)
          shortSide = VardWidth;
        else
          shortSide = VardHeight;
        size = shortSide;
        currentShape = shapeType;
        // For the square and circle kinds only, the box is cut to a square of the shorter side and
        // centered along the longer axis. The rectangle kinds keep the full box.
        switch (currentShape)
        {
          case Borland.Vcl.TShapeType.stSquare :
          case Borland.Vcl.TShapeType.stRoundSquare :
          case Borland.Vcl.TShapeType.stCircle :
            // Half of the unused length is added to the offset. With a 65 by 40 box that is
            // (65-40)/2 = 12, and because of integer division an odd leftover pixel ends up on the
            // right or bottom.
            VarPenWidth = VarPenWidth + (VardWidth - size) / 2;
            VarTemp = VarTemp + (VardHeight - size) / 2;
            VardWidth = size;
            VardHeight = size;
            break;
        };
        currentShape = shapeType;
        // Picks the drawing call. The square kinds share a case with their rectangle kinds because
        // the box was already squared above; a shape value not listed here draws nothing.
        switch (currentShape)
        {
          case Borland.Vcl.TShapeType.stRectangle :
          case Borland.Vcl.TShapeType.stSquare :
            // The right and bottom coordinates are the offset plus the extent, so the box from
            // above is passed as left, top, right, bottom.
            VarCanvas.Rectangle(VarPenWidth, VarTemp, VarPenWidth + VardWidth, VarTemp + VardHeight);
            break;
          case Borland.Vcl.TShapeType.stRoundRect :
          case Borland.Vcl.TShapeType.stRoundSquare :
            // The corner ellipse is a quarter of the shorter side in both directions. A shorter
            // side of 40 gives 10 by 10 corners, even for a non-square rounded rectangle.
            VarCanvas.RoundRect(VarPenWidth, VarTemp, VarPenWidth + VardWidth, VarTemp + VardHeight, size / 4, size / 4);
            break;
          case Borland.Vcl.TShapeType.stCircle :
          case Borland.Vcl.TShapeType.stEllipse :
            VarCanvas.Ellipse(VarPenWidth, VarTemp, VarPenWidth + VardWidth, VarTemp + VardHeight);
            break;
        };
      }
    }

    #endregion Methods

    #region Constructors

    /// <summary>
    /// Builds a 65 by 65 control with fresh pen and brush objects. Shape keeps the enum's default
    /// value until it is set.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TShape
    (
      System.ComponentModel.Component AOwner
    )
        : base(AOwner)
    {
      // Adds csReplicatable to the style flags the base class set, keeping the other flags.
      ControlStyle = ControlStyle | TControlStyle.csReplicatable;
      Width = 65;
      Height = 65;
      // Each style object has its OnChange handler set right after it is created, so a later
      // change to a pen or brush property (color, width and so on) leads to a repaint through
      // StyleChanged.
      pen = new Borland.Vcl.TPen();
      pen.set_OnChange(new TNotifyEvent(StyleChanged));
      brush = new Borland.Vcl.TBrush();
      brush.set_OnChange(new TNotifyEvent(StyleChanged));
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Shared OnChange handler for the pen and brush; Sender is ignored and the whole control is
    /// invalidated.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void StyleChanged
    (
      Object Sender
    )
    {
      Invalidate();
    }

    #endregion Methods

    #region Properties

    /// <summary>
    /// Re-declared with new only to attach Browsable and DefaultValue; get and set go straight to
    /// the base property. The same pattern repeats for the inherited properties below.
    /// </summary>
    [DefaultValue((short)0)]
    [Browsable(true)]
    public new TAlign Align
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.Align; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.Align = value; }
    }

    [DefaultValue((short)3)]
    [Browsable(true)]
    public new TAnchors Anchors
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.Anchors; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.Anchors = value; }
    }
    // StoredProc

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_Anchors()
    {
      return base.stored_Anchors();
    }

    /// <summary>
    /// Reads return the owned brush itself; writes copy through SetBrush, so the caller's brush
    /// object is never kept.
    /// </summary>
    [Browsable(true)]
    public TBrush Brush
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return brush; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { SetBrush(value); }
    }

    [DefaultValue((short)(-12))]
    [Browsable(true)]
    public new TCursor DragCursor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.DragCursor; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.DragCursor = value; }
    }

    /// <summary>
    /// DragKind forwards to the base with a DefaultValue for the designer, like the neighboring
    /// drag properties.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)0)]
    public new TDragKind DragKind
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.DragKind; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.DragKind = value; }
    }

    [DefaultValue((short)0)]
    [Browsable(true)]
    public new TDragMode DragMode
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.DragMode; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.DragMode = value; }
    }

    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public new bool Enabled
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.Enabled; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.Enabled = value; }
    }
    // StoredProc

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_Enabled()
    {
      return base.stored_Enabled();
    }

    /// <summary>
    /// Size constraints come from the base and are only re-exposed here as browsable.
    /// </summary>
    [Browsable(true)]
    public new TSizeConstraints Constraints
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.Constraints; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.Constraints = value; }
    }

    [Browsable(true)]
    [DefaultValue((short)(-1))]
    public new bool ParentShowHint
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.ParentShowHint; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.ParentShowHint = value; }
    }

    /// <summary>
    /// Like Brush, reads give the owned pen and writes copy settings through SetPen.
    /// </summary>
    [Browsable(true)]
    public TPen Pen
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return pen; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { SetPen(value); }
    }

    /// <summary>
    /// Writes go through SetShapeType, so a repaint happens only when the kind really changes.
    /// </summary>
    [Browsable(true)]
    [DefaultValue((short)0)]
    public TShapeType Shape
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return shapeType; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { SetShapeType(value); }
    }

    [Browsable(true)]
    public new bool ShowHint
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.ShowHint; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.ShowHint = value; }
    }
    // StoredProc

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_ShowHint()
    {
      return base.stored_ShowHint();
    }

    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public new bool Visible
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get { return base.Visible; }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set { base.Visible = value; }
    }
    // StoredProc

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_Visible()
    {
      return base.stored_Visible();
    }

    #endregion Properties

    #region Events

    /// <summary>
    /// Each event in this region has a get/set accessor pair plus an event whose add and remove
    /// forward to the base. Synchronized makes every such instance method lock on this object while
    /// it runs.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TContextPopupEvent get_OnContextPopup()
    {
      TContextPopupEvent Value;
      Value = base.get_OnContextPopup();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnContextPopup(TContextPopupEvent Value)
    {
      base.set_OnContextPopup(Value);
    }

    /// <summary>
    /// Adding or removing a handler here changes the base class's OnContextPopup handler list
    /// directly; this class keeps no handler list of its own.
    /// </summary>
    new public event TContextPopupEvent OnContextPopup
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnContextPopup += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnContextPopup -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TDragDropEvent get_OnDragDrop()
    {
      TDragDropEvent Value;
      Value = base.get_OnDragDrop();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnDragDrop(TDragDropEvent Value)
    {
      base.set_OnDragDrop(Value);
    }

    /// <summary>
    /// Drag-drop handlers are stored and raised by the base class; this wrapper only forwards.
    /// </summary>
    new public event TDragDropEvent OnDragDrop
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnDragDrop += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnDragDrop -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TDragOverEvent get_OnDragOver()
    {
      TDragOverEvent Value;
      Value = base.get_OnDragOver();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnDragOver(TDragOverEvent Value)
    {
      base.set_OnDragOver(Value);
    }

    new public event TDragOverEvent OnDragOver
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnDragOver += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnDragOver -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TEndDragEvent get_OnEndDock()
    {
      TEndDragEvent Value;
      Value = base.get_OnEndDock();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnEndDock(TEndDragEvent Value)
    {
      base.set_OnEndDock(Value);
    }

    /// <summary>
    /// OnEndDock uses the same delegate type as OnEndDrag, and both forward to their base
    /// counterparts.
    /// </summary>
    new public event TEndDragEvent OnEndDock
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnEndDock += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnEndDock -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TEndDragEvent get_OnEndDrag()
    {
      TEndDragEvent Value;
      Value = base.get_OnEndDrag();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnEndDrag(TEndDragEvent Value)
    {
      base.set_OnEndDrag(Value);
    }

    new public event TEndDragEvent OnEndDrag
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnEndDrag += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnEndDrag -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TMouseActivateEvent get_OnMouseActivate()
    {
      TMouseActivateEvent Value;
      Value = base.get_OnMouseActivate();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnMouseActivate(TMouseActivateEvent Value)
    {
      base.set_OnMouseActivate(Value);
    }

    /// <summary>
    /// Mouse activation handlers forward to the base just like the plain mouse events that follow.
    /// </summary>
    new public event TMouseActivateEvent OnMouseActivate
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseActivate += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseActivate -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TMouseEvent get_OnMouseDown()
    {
      TMouseEvent Value;
      Value = base.get_OnMouseDown();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnMouseDown(TMouseEvent Value)
    {
      base.set_OnMouseDown(Value);
    }

    new public event TMouseEvent OnMouseDown
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseDown += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseDown -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TNotifyEvent get_OnMouseEnter()
    {
      TNotifyEvent Value;
      Value = base.get_OnMouseEnter();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnMouseEnter(TNotifyEvent Value)
    {
      base.set_OnMouseEnter(Value);
    }

    /// <summary>
    /// OnMouseEnter and OnMouseLeave use the plain notify delegate, so handlers receive only the
    /// sender.
    /// </summary>
    new public event TNotifyEvent OnMouseEnter
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseEnter += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseEnter -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TNotifyEvent get_OnMouseLeave()
    {
      TNotifyEvent Value;
      Value = base.get_OnMouseLeave();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnMouseLeave(TNotifyEvent Value)
    {
      base.set_OnMouseLeave(Value);
    }

    new public event TNotifyEvent OnMouseLeave
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseLeave += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseLeave -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TMouseMoveEvent get_OnMouseMove()
    {
      TMouseMoveEvent Value;
      Value = base.get_OnMouseMove();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnMouseMove(TMouseMoveEvent Value)
    {
      base.set_OnMouseMove(Value);
    }

    /// <summary>
    /// Mouse move handlers are forwarded to the base with the same locking as the other events.
    /// </summary>
    new public event TMouseMoveEvent OnMouseMove
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseMove += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseMove -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TMouseEvent get_OnMouseUp()
    {
      TMouseEvent Value;
      Value = base.get_OnMouseUp();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnMouseUp(TMouseEvent Value)
    {
      base.set_OnMouseUp(Value);
    }

    new public event TMouseEvent OnMouseUp
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnMouseUp += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnMouseUp -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TStartDockEvent get_OnStartDock()
    {
      TStartDockEvent Value;
      Value = base.get_OnStartDock();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnStartDock(TStartDockEvent Value)
    {
      base.set_OnStartDock(Value);
    }

    /// <summary>
    /// Dock start handlers forward to the base class's OnStartDock.
    /// </summary>
    new public event TStartDockEvent OnStartDock
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnStartDock += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnStartDock -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public TStartDragEvent get_OnStartDrag()
    {
      TStartDragEvent Value;
      Value = base.get_OnStartDrag();
      return Value;
    }

    [MethodImpl(MethodImplOptions.NoInlining |
                MethodImplOptions.Synchronized)]
    new public void set_OnStartDrag(TStartDragEvent Value)
    {
      base.set_OnStartDrag(Value);
    }

    /// <summary>
    /// Drag start handlers forward to the base class's OnStartDrag; this is the last forwarded
    /// event.
    /// </summary>
    new public event TStartDragEvent OnStartDrag
    {
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      add
      {
        base.OnStartDrag += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining |
                  MethodImplOptions.Synchronized)]
      remove
      {
        base.OnStartDrag -= value;
      }
    }

    #endregion Events

    #region Static Constructors

    /// <summary>
    /// Makes the ExtCtrls unit's class constructor run before TShape is first used, whether TShape
    /// is reached directly or through the descriptor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TShape()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    #endregion Static Constructors
  };//class

}//namespace
