namespace Borland.Vcl {
using Borland.Delphi;
using Borland.Vcl.Units;
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using FlowTables;

/// <summary>
/// <para>
///For internal use only.
/// </para>
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
public class TCustomFlowPanel : TCustomPanel {
  internal TObjectList childControls;
  internal bool autoWrap;
  internal TFlowStyle flowStyle;
  
  internal void SetAutoWrap(bool value) {
{
    // Realign only on a real change.
    if (autoWrap != value) { // area9
      autoWrap = value;
      Realign();
    } //endif area9
  }
}
  
  internal void SetFlowStyle(TFlowStyle value) {
{
    if (flowStyle != value) { // area10
      flowStyle = value;
      Realign();
    } //endif area10
  }
}
  
  protected internal override void AlignControls(TControl AControl, ref TRect Rect) {
{
    TControl ctl;
    int vOffs, hOffs, maxHOffs, maxVOffs, i, cnt;
    TPoint pt = new TPoint();
    TSize size = new TSize();
    if (ControlCount > 0) { // area3
      vOffs = 0; // area4
      hOffs = 0; // area4
      AdjustClientRect(ref Rect);
      if (AutoSize) { // area5
        // With AutoSize, lay out against the explicit size minus the border rather than the
        // current auto-sized bounds. Example: Width 200, client width 180 and ExplicitWidth 300
        // give a client width of 280.
        Rect = Borland.Vcl.Units.Types.Rect(Rect.Left, Rect.Top, Rect.Left + (ExplicitWidth - (Width - (Rect.Right - Rect.Left))), Rect.Top + (ExplicitHeight - (Height - (Rect.Bottom - Rect.Top))));
      } //endif area5
      switch (FlowStyle) { // area6
        case TFlowStyle.fsLeftRightTopBottom: case TFlowStyle.fsTopBottomLeftRight: 
          pt = Rect.TopLeft;
          break;
        case TFlowStyle.fsRightLeftTopBottom: case TFlowStyle.fsTopBottomRightLeft: 
          pt = Borland.Vcl.Units.Types.Point(Rect.Right, Rect.Top);
          break;
        case TFlowStyle.fsLeftRightBottomTop: case TFlowStyle.fsBottomTopLeftRight: 
          pt = Borland.Vcl.Units.Types.Point(Rect.Left, Rect.Bottom);
          break;
        case TFlowStyle.fsRightLeftBottomTop: case TFlowStyle.fsBottomTopRightLeft: 
          pt = Rect.BottomRight;
          break;
      }
      // When AControl is being inserted and is not yet in childControls, the loop runs one extra
      // pass with i == Count, which lays AControl out last.
      if ((AControl != null) && (childControls.IndexOf(AControl) == -1)) { // area7
        cnt = childControls.Count;
      } else { // area7
        cnt = childControls.Count - 1;
      } //endif area7
      for (i = 0; i <= cnt; i++) { // area7
        if (i < childControls.Count) { // area8
          ctl = childControls[i] as TControl;
        } else if (AControl != null) { // area8
          ctl = AControl;
        } else { // area8
          break;
        } //endif area8
        // Hidden controls take no space and are not moved, except at design time.
        if ((ctl == null || ctl.Visible) || ((ComponentState & TComponentState.csDesigning) != 0)) { // area8
          size.ExtentX = ctl.Margins.ControlWidth;
          size.ExtentY = ctl.Margins.ControlHeight;
          switch (FlowStyle) { // area9
            case TFlowStyle.fsLeftRightTopBottom: case TFlowStyle.fsLeftRightBottomTop: 
              // vOffs > 0 means the row already holds a control. A control wider than the row is
              // then placed rather than opening an empty row. vOffs is the tallest height in the
              // row and becomes the row step.
              if ((vOffs > 0) && (pt.X + size.ExtentX >= Rect.Right) && AutoWrap) { // area10
                pt.Y += vOffs * FlowDeltas.DirectionY[(int)FlowStyle];
                vOffs = 0;
                pt.X = Rect.Left;
              } //endif area10
              break;
            case TFlowStyle.fsRightLeftTopBottom: case TFlowStyle.fsRightLeftBottomTop: 
              // Here pt marks the right edge of the next slot, so the width is subtracted before
              // placing. These styles advance pt here rather than after placement.
              pt.X -= size.ExtentX;
              if ((vOffs > 0) && (pt.X <= 0) && AutoWrap) { // area10
                pt.Y += vOffs * FlowDeltas.DirectionY[(int)FlowStyle];
                vOffs = 0;
                pt.X = Rect.Right - size.ExtentX;
              } //endif area10
              break;
            case TFlowStyle.fsTopBottomLeftRight: case TFlowStyle.fsTopBottomRightLeft: 
              // Same rule as rows, by column. hOffs is the widest control in the column and
              // becomes the column step.
              if ((hOffs > 0) && (pt.Y + size.ExtentY >= Rect.Bottom) && AutoWrap) { // area10
                pt.X += hOffs * FlowDeltas.DirectionX[(int)FlowStyle];
                hOffs = 0;
                pt.Y = Rect.Top;
              } //endif area10
              break;
            case TFlowStyle.fsBottomTopLeftRight: case TFlowStyle.fsBottomTopRightLeft: 
              pt.Y -= size.ExtentY;
              if ((hOffs > 0) && (pt.Y <= 0) && AutoWrap) { // area10
                pt.X += hOffs * FlowDeltas.DirectionX[(int)FlowStyle];
                hOffs = 0;
                pt.Y = Rect.Bottom - size.ExtentY;
              } //endif area10
              break;
          }
          // Where the offset entry is -1, pt is the far edge of the slot, so the control is
          // shifted back by its own height or width.
          maxVOffs = FlowDeltas.OffsetY[(int)FlowStyle] * size.ExtentY;
          maxHOffs = FlowDeltas.OffsetX[(int)FlowStyle] * size.ExtentX;
          if (size.ExtentY > vOffs) { // area9
            vOffs = size.ExtentY;
          } //endif area9
          if (size.ExtentX > hOffs) { // area9
            hOffs = size.ExtentX;
          } //endif area9
          ctl.Margins.SetControlBounds(pt.X + maxHOffs, pt.Y + maxVOffs, size.ExtentX, size.ExtentY,false);
          // Only the styles that grow from the left or the top advance after placement. The others
          // already moved pt before it.
          switch (FlowStyle) { // area9
            case TFlowStyle.fsLeftRightTopBottom: case TFlowStyle.fsLeftRightBottomTop: 
              pt.X += size.ExtentX * FlowDeltas.DirectionX[(int)FlowStyle];
              break;
            case TFlowStyle.fsTopBottomLeftRight: case TFlowStyle.fsTopBottomRightLeft: 
              pt.Y += size.ExtentY * FlowDeltas.DirectionY[(int)FlowStyle];
              break;
          }
        } //endif area8
      } //endfor
      ControlsAligned();
    } //endif area3
    // AdjustSize runs only while the panel is showing.
    if (Showing) { // area3
      AdjustSize();
    } //endif area3
  }
}
  
  protected internal override void ControlListChanging(bool Inserting, TControl Child, TWinControl AParent) {
{
    base.ControlListChanging(Inserting, Child, AParent);
    // Any removal, or an insertion into another parent, drops the child. The IndexOf check keeps
    // entries unique and the list in insertion order.
    if (Inserting && object.Equals(AParent, this)) { // area3
      if (childControls.IndexOf(Child) < 0) { // area4
        childControls.Add(Child);
      } //endif area4
    } else { // area3
      childControls.Remove(Child);
    } //endif area3
  }
}
  
  public TCustomFlowPanel(System.ComponentModel.Component AOwner) : base(AOwner) {
    autoWrap = true;
    // With false, the list does not own the children, so freeing it in Dispose leaves the controls
    // alive.
    childControls = new TObjectList(false);
  }
  
  public override void Dispose() {
{
    // Disposed_ makes repeat calls no-ops.
    if (!Disposed_) { // area2
      childControls.Free();
      base.Dispose();
      Disposed_ = true;
    } //endif area2
  }
}
  
  [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window=System.Security.Permissions.UIPermissionWindow.AllWindows)]
  protected internal override void GetChildren(TGetChildProc Proc, System.ComponentModel.Component Root) {
{
    TControl child;
    // Children are passed to Proc in flow order, and only those owned by Root are passed.
    for (int i = 0, stop = childControls.Count - 1; i <= stop; i++) { // area3
      child = childControls[i] as TControl;
      if (object.Equals(TComponentHelper.get_Owner(child), Root)) { // area4
        Proc.Invoke(child);
      } //endif area4
    } //endfor
  }
}
  
  public int GetControlIndex(TControl AControl) {
    int Result = 0;
    Result = childControls.IndexOf(AControl);
    return Result;
  }
  
  public void SetControlIndex(TControl AControl, int Index) {
{
    int currentIndex;
    currentIndex = GetControlIndex(AControl);
    // An unknown control, an unchanged index or an index past the end does nothing, and no realign
    // happens.
    if ((currentIndex > -1) && (currentIndex != Index) && (Index < childControls.Count)) { // area3
      childControls.Move(currentIndex, Index);
      Realign();
    } //endif area3
  }
}
  
  [System.ComponentModel.Browsable(false)]
	public bool AutoWrap {
		
		get {
      bool Result = false;
			Result = autoWrap;
		  return Result;
    }
    set {
      SetAutoWrap(value);
    }
	}

  [System.ComponentModel.Browsable(false)]
	public TFlowStyle FlowStyle {
		
		get {
      TFlowStyle Result = TFlowStyle.fsLeftRightTopBottom;
			Result = flowStyle;
		  return Result;
    }
    set {
      SetFlowStyle(value);
    }
	}
  
  /// <summary>
  /// <para>
  /// Class initialization code
  /// </para>
  /// </summary>
  static TCustomFlowPanel() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
  }
  
  /// <summary>
  /// <para>
  ///For internal use only.
  /// </para>
  /// </summary>
  [System.CLSCompliant(false)]
  [System.Runtime.InteropServices.ComVisible(false)]
  public class FlowPanelClassInfo : TCustomPanel.PanelFactory {
    
    public static TCustomFlowPanel.FlowPanelClassInfo Instance150;
    
    /// <summary>
    /// <para>
    /// Class initialization code
    /// </para>
    /// </summary>
    static FlowPanelClassInfo() {
      Instance150 = new TCustomFlowPanel.FlowPanelClassInfo();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomFlowPanel).TypeHandle);
    }
    
    public FlowPanelClassInfo () {
      FInstanceTypeHandle = typeof(Borland.Vcl.TCustomFlowPanel).TypeHandle;
      FClassParent = TCustomPanel.PanelFactory.Instance;
    }
    
    public override System.Object CreateInstance(System.ComponentModel.Component AOwner) {
      System.Object Result = null;
      Result = new TCustomFlowPanel(AOwner);
      return Result;
    }
  }
}

}
namespace FlowTables {
using System;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;

/// <summary>
/// <para>
///For internal use only.
/// </para>
/// </summary>
[System.Runtime.InteropServices.StructLayout(LayoutKind.Sequential, Size=1, Pack=1)]
internal struct FlowDeltas {
  /// <summary>
  /// The four tables are indexed by (int)FlowStyle, so each needs one entry per TFlowStyle value,
  /// in declaration order. Entries are sign multipliers (1, -1 or 0) applied to control sizes.
  /// </summary>
  internal static readonly int[] DirectionX;
  internal static readonly int[] DirectionY;
  internal static readonly int[] OffsetY;
  internal static readonly int[] OffsetX;
  
  static FlowDeltas() {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    DirectionX = new int[]{1, -1,1,-1,1,1,-1,-1};
    DirectionY = new int[]{1,1,-1,-1,1,-1,1,-1};
    OffsetY = new int[]{0,0,-1,-1,0,0,0,0};
    OffsetX = new int[]{0,0,0,0,0,0,-1,-1};
  }
}

}
