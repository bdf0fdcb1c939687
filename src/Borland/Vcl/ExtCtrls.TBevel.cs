/*
 * A graphic control that paints a bevel on its canvas: a box, a two-tone frame, or a double line
 * along one edge, in lowered or raised style. Style and shape live in two fields; their setters
 * store a new value and call Invalidate only when it differs, so the next Paint redraws. Paint
 * picks a shadow/highlight colour pair from the style, then switches on the shape and calls
 * DrawBevelRect or DrawLine. The other public properties just pass through to the base control,
 * and a nested factory builds instances for an owner.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl.Units;
using Colors;

namespace Borland.Vcl
{
  [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
  public class TBevel : TGraphicControl
  {
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TBevel()
    {
      // Forces the unit's class constructor to run before TBevel is first used, so unit-level
      // setup comes first.
      RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    internal TBevelStyle bevelStyle;

    internal TBevelShape bevelShape;

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void DrawBevelRect([In] ref ColorPair colors, [In] TBevel bevel, [In] TRect rect)
    {
      // Paints the left and top edges in Foreground and the right and bottom edges in Background.
      // The two polylines share the top-right and bottom-left corners. Right and Bottom are used
      // as given, so callers pass Width-1 or Height-1 to reach the last pixel.
      TCanvas canvas = bevel.Canvas;
      canvas.Pen.Color = colors.Foreground;
      canvas.Polyline(new TPoint[] { Vcl.Units.Types.Point(rect.Left, rect.Bottom), Vcl.Units.Types.Point(rect.Left, rect.Top), Vcl.Units.Types.Point(rect.Right, rect.Top) });
      canvas.Pen.Color = colors.Background;
      canvas.Polyline(new TPoint[] { Vcl.Units.Types.Point(rect.Right, rect.Top), Vcl.Units.Types.Point(rect.Right, rect.Bottom), Vcl.Units.Types.Point(rect.Left, rect.Bottom) });
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void DrawLine([In] TBevel bevel, TColor color, int x1, int y1, int x2, int y2)
    {
      // Draws one segment from (x1,y1) to (x2,y2) in the given colour, using the canvas's current
      // pen width and style.
      TCanvas canvas = bevel.Canvas;
      canvas.Pen.Color = color;
      canvas.MoveTo(x1, y1);
      canvas.LineTo(x2, y2);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void SetStyle(TBevelStyle value)
    {
      // Skips the repaint when the value is unchanged; SetShape below follows the same rule.
      if (value != bevelStyle)
      {
        bevelStyle = value;
        Invalidate();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void SetShape(TBevelShape value)
    {
      if (value != bevelShape)
      {
        bevelShape = value;
        Invalidate();
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void Paint()
    {
      ColorPair colors;
      TCanvas canvas = Canvas;
      // At design time a spacer is drawn as a dotted XOR outline with a clear brush so it stays
      // visible, and Paint returns without drawing a bevel. At run time bsSpacer matches no case
      // in the switch, so nothing is drawn.
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
      {
        if (bevelShape == TBevelShape.bsSpacer)
        {
          canvas.Pen.Style = TPenStyle.psDot;
          canvas.Pen.Mode = TPenMode.pmXor;
          canvas.Pen.Color = (TColor) 0x00FFD8CE;
          canvas.Brush.Style = TBrushStyle.bsClear;
          canvas.Rectangle(0, 0, ClientWidth, ClientHeight);
          return;
        }

        // Other shapes at design time get a solid copy-mode pen instead of the dotted XOR pen used
        // for spacers.
        canvas.Pen.Style = TPenStyle.psSolid;
        canvas.Pen.Mode = TPenMode.pmCopy;
        canvas.Pen.Color = TColor.clBlack;
        canvas.Brush.Style = TBrushStyle.bsSolid;
      }

      canvas.Pen.Width = 1;
      // Lowered puts the shadow on the top-left and the highlight on the bottom-right. Any other
      // style is painted as raised, with the colours swapped.
      if (bevelStyle == TBevelStyle.bsLowered)
      {
        colors.Foreground = Borland.Vcl.Units.Graphics.clBtnShadow;
        colors.Background = Borland.Vcl.Units.Graphics.clBtnHighlight;
      }
      else
      {
        colors.Foreground = Borland.Vcl.Units.Graphics.clBtnHighlight;
        colors.Background = Borland.Vcl.Units.Graphics.clBtnShadow;
      }

      switch (bevelShape)
      {
        case TBevelShape.bsBox:
          // For Width 50 the rectangle runs from 0 to 49, so the edges land on the outermost
          // pixels.
          DrawBevelRect(ref colors, this, Vcl.Units.Types.Rect(0, 0, Width - 1, Height - 1));
          break;
        case TBevelShape.bsFrame:
          // Each pass draws one whole rectangle in a single colour. The first pass draws
          // (1,1)-(W-1,H-1) in the second colour; the second draws (0,0)-(W-2,H-2) in the first
          // colour. For a lowered 50x50 bevel that gives a shadow square over 0..48 and a
          // highlight square over 1..49.
          TColor temp = colors.Foreground;
          colors.Foreground = colors.Background;
          DrawBevelRect(ref colors, this, Vcl.Units.Types.Rect(1, 1, Width - 1, Height - 1));
          colors.Background = temp;
          colors.Foreground = temp;
          DrawBevelRect(ref colors, this, Vcl.Units.Types.Rect(0, 0, Width - 2, Height - 2));
          break;
        case TBevelShape.bsTopLine:
          // The first colour goes on row 0 and the second on row 1. The bottom, left and right
          // cases mirror this at rows H-2/H-1 and columns 0/1 or W-2/W-1.
          DrawLine(this, colors.Foreground, 0, 0, Width, 0);
          DrawLine(this, colors.Background, 0, 1, Width, 1);
          break;
        case TBevelShape.bsBottomLine:
          DrawLine(this, colors.Foreground, 0, Height - 2, Width, Height - 2);
          DrawLine(this, colors.Background, 0, Height - 1, Width, Height - 1);
          break;
        case TBevelShape.bsLeftLine:
          DrawLine(this, colors.Foreground, 0, 0, 0, Height);
          DrawLine(this, colors.Background, 1, 0, 1, Height);
          break;
        case TBevelShape.bsRightLine:
          DrawLine(this, colors.Foreground, Width - 2, 0, Width - 2, Height);
          DrawLine(this, colors.Background, Width - 1, 0, Width - 1, Height);
          break;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public TBevel(System.ComponentModel.Component AOwner)
      : base(AOwner)
    {
      // New bevels start as a lowered 50x50 box. csReplicatable is added to the inherited control
      // style flags.
      ControlStyle |= TControlStyle.csReplicatable;
      bevelStyle = TBevelStyle.bsLowered;
      bevelShape = TBevelShape.bsBox;
      Width = 50;
      Height = 50;
    }

    /// <summary>
    /// Align and the properties below re-expose base members as browsable, with designer default
    /// values. Their getters and setters go straight to the base class.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short) (0))]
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

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short) (3))]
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

    /// <summary>
    /// Passes to the base class the decision on whether Anchors needs storing; stored_ShowHint and
    /// stored_Visible do the same.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool stored_Anchors()
    {
      return base.stored_Anchors();
    }

    [System.ComponentModel.Browsable(true)]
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
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short) (-1))]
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

    /// <summary>
    /// The setter goes through SetShape so that a change triggers a repaint; Style does the same
    /// through SetStyle.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short) (0))]
    public TBevelShape Shape
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return bevelShape;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        SetShape(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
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

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short) (0))]
    public TBevelStyle Style
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return bevelStyle;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        SetStyle(value);
      }
    }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short) (-1))]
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

    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public class BevelClassInfo : TGraphicControl.GraphicControlFactory
    {
      public static BevelClassInfo Instance109;
      [MethodImpl(MethodImplOptions.NoInlining)]
      public BevelClassInfo()
      {
        FInstanceTypeHandle = typeof (TBevel).TypeHandle;
        FClassParent = TGraphicControl.GraphicControlFactory.Instance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static BevelClassInfo()
      {
        // Creates the single Instance109 object, then makes sure TBevel's own static setup has
        // run.
        Instance109 = new BevelClassInfo();
        RuntimeHelpers.RunClassConstructor(typeof (TBevel).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Object CreateInstance(System.ComponentModel.Component AOwner)
      {
        // Creates a bevel with the constructor defaults for the given owner.
        Object Result = new TBevel(AOwner);
        return Result;
      }
    }
  }
}
