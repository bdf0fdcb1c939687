using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing;
namespace Borland.Vcl
{
  #pragma warning disable 1591

  [global::Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
  public partial class TPaintBox : TGraphicControl
  {
    #region PaintBoxFactory Class

    /// <summary>
    /// This is the factory a form designer calls to create boxes. It fixes the produced type to
    /// TPaintBox and passes the owner through.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class PaintBoxFactory : Borland.Vcl.TGraphicControl.GraphicControlFactory
    {
      public static PaintBoxFactory SharedInstance;

      #region .cctor

      [MethodImpl(MethodImplOptions.NoInlining)]
      static PaintBoxFactory()
      {
        // The runtime is initialised before the shared factory exists, so the factory constructor
        // below runs against an initialised runtime.
        Bootstrap.RuntimeInitializer.Initialize();
        // SharedInstance is assigned before the TPaintBox class constructor is forced. Code
        // reached from that constructor therefore already sees a non-null factory.
        SharedInstance = new PaintBoxFactory();
        // This guarantees TPaintBox's static setup has run once the factory type is usable.
        RuntimeHelpers.RunClassConstructor(typeof(TPaintBox).TypeHandle);
      }

      #endregion .cctor

      #region .ctor

      [MethodImpl(MethodImplOptions.NoInlining)]
      public PaintBoxFactory(): base()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        // This handle records which type the factory produces. It must stay in step with the type
        // CreateInstance returns.
        FInstanceTypeHandle = typeof(TPaintBox).TypeHandle ;
        // Instance comes from the base factory and is kept here as this factory's parent.
        FClassParent = Instance;
      }
      #endregion .ctor

      #region Overrides

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
        // Each call builds a fresh box for the given owner. Nothing is cached between calls.
        return new TPaintBox(AOwner); ;
      }

      #endregion Overrides

    }

    #endregion PaintBoxFactory Class
  }
  #pragma warning restore 1591
}

namespace Borland.Vcl
{
  using System.ComponentModel;

  #pragma warning disable 1591

  public partial class TPaintBox : TGraphicControl
  {
    /// <summary>
    /// This is the single paint callback; null means nothing is drawn at run time. Being internal,
    /// it can also be written from elsewhere in the assembly without going through the synchronized
    /// accessors below.
    /// </summary>
    internal TNotifyEvent paintHandler;

    #region Constructors

    /// <summary>
    /// The runtime must be initialised before the unit's class constructor runs. That way
    /// unit-level state exists before any TPaintBox is built.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TPaintBox()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      // This forces the ExtCtrls unit's static initialisation to run now instead of on first touch
      // of one of its members.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    /// <summary>
    /// The owner is passed straight to the base constructor. The base is responsible for
    /// registering the box with it.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TPaintBox(System.ComponentModel.Component AOwner): base(AOwner)
    {
      // This repeats the runtime initialisation per instance, so it does not depend on the static
      // constructor having run first.
      Bootstrap.RuntimeInitializer.Initialize();
      // This adds csReplicatable on top of the styles set by the base constructor without clearing
      // any of them.
      ControlStyle |= TControlStyle.csReplicatable;
      // The 105 by 105 starting size is set here in code because no DefaultValue attribute covers
      // Width or Height.
      Width = 105;
      Height = 105;
    }

    #endregion Constructors

    #region Methods

    /// <summary>
    /// Font and brush colour are copied onto the canvas first. Both the design-time outline and the
    /// user handler then start from this control's Font and Color.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void Paint()
    {
      (Canvas).Font = Font;
      (Canvas).Brush.Color = Color;
      // Only at design time is a dashed outline drawn, so an otherwise empty box stays visible on
      // the form. Because this runs before the handler, a handler at design time gets a canvas
      // with a dash pen and a clear brush. At run time it gets whatever pen and brush styles the
      // canvas already had.
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
        {
        (Canvas).Pen.Style = TPenStyle.psDash;
        (Canvas).Brush.Style = TBrushStyle.bsClear;
        (Canvas).Rectangle(0, 0, Width, Height);
        }; // if
      // With no handler this method draws nothing of its own at run time. The box only shows what
      // the handler paints.
      if (paintHandler != null)
        paintHandler(this);
    }

    #endregion Methods

    #region Properties

    /// <summary>
    /// Canvas is hidden from the property grid because it is only a drawing surface for paint code,
    /// not a setting to store.
    /// </summary>
    [Browsable(false)]
    public TCanvas Canvas { [MethodImpl(MethodImplOptions.NoInlining)] get 
    {      
      // This returns the base canvas itself, so changes made in a handler persist into later
      // paints.
      return base.Canvas;
    } }

    /// <summary>
    /// From here on, the properties are redeclared with new only to mark them Browsable. Each one
    /// just forwards to the base, so get and set behaviour is exactly the base class's.
    /// </summary>
    [ DefaultValue((short)0) ]
    [Browsable(true)]
    public new TAlign Align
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
    [ DefaultValue((short)3) ]
    [Browsable(true)]
    public new TAnchors Anchors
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

    /// <summary>
    /// This forwards the base class's stored decision for Anchors unchanged.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public new bool stored_Anchors()
    {
      return base.stored_Anchors();
    }

    /// <summary>
    /// The DefaultValue here is the designer default for Color as given. Changing it alters which
    /// values the designer treats as default.
    /// </summary>
    [ DefaultValue(unchecked((int)0xFF000005)) ]
    [Browsable(true)]
    public new TColor Color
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
      }
    }
    /// <summary>
    /// This forwards the base class's stored decision for Color.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public new bool stored_Color()
    {
      return base.stored_Color();
    }

    /// <summary>
    /// The setter passes the object through unchanged. Whether it copies or keeps the reference is
    /// up to the base.
    /// </summary>
    [Browsable(true)]
    public new TSizeConstraints Constraints
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Constraints;
      }
      [param: In]
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Constraints = value;
      }
    }

    [ DefaultValue((short)(-12)) ]
    [Browsable(true)]
    public new TCursor DragCursor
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
    [ DefaultValue((short)0) ]
    [Browsable(true)]
    public new TDragKind DragKind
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
    [ DefaultValue((short)0) ]
    [Browsable(true)]
    public new TDragMode DragMode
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
    [ DefaultValue((short)(-1)) ]
    [Browsable(true)]
    public new bool Enabled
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
    public new bool stored_Enabled()
    {
      return base.stored_Enabled();
    }

    [Browsable(true)]
    public new TFont Font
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
    public new bool stored_Font()
    {
      return base.stored_Font();
    }

    [ DefaultValue((short)(-1)) ]
    [Browsable(true)]
    public new bool ParentColor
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
      }
    }
    [ DefaultValue((short)(-1)) ]
    [Browsable(true)]
    public new bool ParentFont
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
    [ DefaultValue((short)(-1)) ]
    [Browsable(true)]
    public new bool ParentShowHint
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
    public new TPopupMenu PopupMenu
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

    [Browsable(true)]
    public new bool ShowHint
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
    public new bool stored_ShowHint()
    {
      return base.stored_ShowHint();
    }

    [ DefaultValue((short)(-1)) ]
    [Browsable(true)]
    public new bool Visible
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
    public new bool stored_Visible()
    {
      return base.stored_Visible();
    }

    #endregion Properties

    #region Events

    /// <summary>
    /// The event wrappers below expose base events under this type. Each getter, setter and
    /// add/remove forwards to the base, with the instance lock held for the call.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnClick()
    {
      return base.get_OnClick();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnClick(TNotifyEvent Value)
    {
      base.set_OnClick(Value);
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new bool stored_OnClick()
    {
      return base.stored_OnClick();
    }
    /// <summary>
    /// Unlike OnPaint, this event and the other forwarded events keep whatever add/remove semantics
    /// the base class gives them.
    /// </summary>
    public new event TNotifyEvent OnClick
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
    public new TContextPopupEvent get_OnContextPopup()
    {
      return base.get_OnContextPopup();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnContextPopup(TContextPopupEvent Value)
    {
      base.set_OnContextPopup(Value);
    }
    public new event TContextPopupEvent OnContextPopup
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
    public new TNotifyEvent get_OnDblClick()
    {
      return base.get_OnDblClick();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnDblClick(TNotifyEvent Value)
    {
      base.set_OnDblClick(Value);
    }
    public new event TNotifyEvent OnDblClick
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnDblClick += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnDblClick -= value;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TDragDropEvent get_OnDragDrop()
    {
      return base.get_OnDragDrop();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnDragDrop(TDragDropEvent Value)
    {
      base.set_OnDragDrop(Value);
    }
    public new event TDragDropEvent OnDragDrop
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
    public new TDragOverEvent get_OnDragOver()
    {
      return base.get_OnDragOver();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnDragOver(TDragOverEvent Value)
    {
      base.set_OnDragOver(Value);
    }
    public new event TDragOverEvent OnDragOver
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
    public new TEndDragEvent get_OnEndDock()
    {
      return base.get_OnEndDock();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnEndDock(TEndDragEvent Value)
    {
      base.set_OnEndDock(Value);
    }
    public new event TEndDragEvent OnEndDock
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
    public new TEndDragEvent get_OnEndDrag()
    {
      return base.get_OnEndDrag();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnEndDrag(TEndDragEvent Value)
    {
      base.set_OnEndDrag(Value);
    }
    public new event TEndDragEvent OnEndDrag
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
    public new TMouseActivateEvent get_OnMouseActivate()
    {
      return base.get_OnMouseActivate();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseActivate(TMouseActivateEvent Value)
    {
      base.set_OnMouseActivate(Value);
    }
    public new event TMouseActivateEvent OnMouseActivate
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
    public new TMouseEvent get_OnMouseDown()
    {
      return base.get_OnMouseDown();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseDown(TMouseEvent Value)
    {
      base.set_OnMouseDown(Value);
    }
    public new event TMouseEvent OnMouseDown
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
    public new TNotifyEvent get_OnMouseEnter()
    {
      return base.get_OnMouseEnter();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseEnter(TNotifyEvent Value)
    {
      base.set_OnMouseEnter(Value);
    }
    public new event TNotifyEvent OnMouseEnter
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
    public new TNotifyEvent get_OnMouseLeave()
    {
      return base.get_OnMouseLeave();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseLeave(TNotifyEvent Value)
    {
      base.set_OnMouseLeave(Value);
    }
    public new event TNotifyEvent OnMouseLeave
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
    public new TMouseMoveEvent get_OnMouseMove()
    {
      return base.get_OnMouseMove();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseMove(TMouseMoveEvent Value)
    {
      base.set_OnMouseMove(Value);
    }
    public new event TMouseMoveEvent OnMouseMove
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
    public new TMouseEvent get_OnMouseUp()
    {
      return base.get_OnMouseUp();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseUp(TMouseEvent Value)
    {
      base.set_OnMouseUp(Value);
    }
    public new event TMouseEvent OnMouseUp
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

    /// <summary>
    /// Synchronized locks on the instance for the whole call. The paint accessors and all event
    /// accessors on the same box are therefore serialized against each other.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public TNotifyEvent get_OnPaint()
    {
      return paintHandler;
    }
    /// <summary>
    /// This is a plain assignment, so null clears the handler and any previous handler is dropped
    /// without notice.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public void set_OnPaint(TNotifyEvent Value)
    {
      paintHandler = Value;
    }
    /// <summary>
    /// OnPaint is not a multicast event. It holds exactly one handler in paintHandler, and adding a
    /// handler replaces whatever was there. If two different handlers subscribe, only the second is
    /// ever called.
    /// </summary>
    public event TNotifyEvent OnPaint
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        // Adding goes through set_OnPaint and so overwrites rather than combines.
        set_OnPaint(value);
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        // Removing a delegate that is not the current handler does nothing. This way a late
        // unsubscribe cannot drop a handler that has since replaced it. The comparison uses
        // delegate equality, so an equal delegate for the same target and method also clears it.
        if (paintHandler == value)
          set_OnPaint(null);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TStartDockEvent get_OnStartDock()
    {
      return base.get_OnStartDock();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnStartDock(TStartDockEvent Value)
    {
      base.set_OnStartDock(Value);
    }
    public new event TStartDockEvent OnStartDock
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
    public new TStartDragEvent get_OnStartDrag()
    {
      return base.get_OnStartDrag();
    }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnStartDrag(TStartDragEvent Value)
    {
      base.set_OnStartDrag(Value);
    }
    public new event TStartDragEvent OnStartDrag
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
    #endregion Events
  }
  #pragma warning restore 1591
}
