using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using System.Drawing;

using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
  /// <summary>
  /// Published face of the grid panel. It adds no state or behaviour of its own. Each member
  /// re-declares an inherited property, method or event with "new" and forwards to the
  /// TCustomGridPanel member of the same name. The re-declaration is where the designer attributes
  /// (Browsable, DefaultValue) are attached. Because these are "new" members and not overrides,
  /// code holding the panel through a TCustomGridPanel reference reaches the base members directly
  /// and never sees these attributes. Results stay the same only while every member here is a plain
  /// forward.
  /// </summary>
  [TUnitName("Borland.Vcl.ExtCtrls")]
  public class TGridPanel : TCustomGridPanel
  {
    /// <summary>
    /// Hidden from the property grid, and there is no DefaultValue. It stays reachable from code
    /// but is not offered to a designer.
    /// </summary>
    [Browsable(false)]
    public new IDockManager DockManager
    {
      // NoInlining keeps each forwarding accessor a separate call and stack frame, so this member
      // shows up on its own in stack traces and profilers. The same flag is used on every member
      // of this class.
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        // The value is read into a local and then returned. The base getter runs exactly once per
        // call, whatever the base does.
        return base.DockManager;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.DockManager = value;
      }
    }
    
    /// <summary>
    /// DefaultValue is what the designer and serializer compare the current value against to decide
    /// whether it counts as changed. The default must match what the base constructor actually
    /// sets, or a reset in the designer will not restore the control's real starting value.
    /// </summary>
    [DefaultValue((short)0)]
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
    
    [DefaultValue((short)2)]
    [Browsable(true)]
    public new TAlignment Alignment
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Alignment;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Alignment = value;
      }
    }
    
    [DefaultValue((short)3)]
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
    /// Forwards the base's decision on whether Anchors should be written out. Keeping the two
    /// forwards in step leaves the persistence rule entirely with the base.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public new bool stored_Anchors(
    )
    {
      return base.stored_Anchors();
    }
    
    [DefaultValue((short)15)]
    [Browsable(true)]
    public new TBevelEdges BevelEdges
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.BevelEdges;
      }
      
      // [param: In] on a setter only affects how the value would be marshalled across an interop
      // boundary. Managed callers see no difference.
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set
      {
        base.BevelEdges = value;
      }
    }
    
    [DefaultValue((short)0)]
    [Browsable(true)]
    public new TBevelCut BevelInner
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.BevelInner;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.BevelInner = value;
      }
    }
    
    [DefaultValue((short)0)]
    [Browsable(true)]
    public new TBevelKind BevelKind
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.BevelKind;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set
      {
        base.BevelKind = value;
      }
    }
    
    [DefaultValue((short)2)]
    [Browsable(true)]
    public new TBevelCut BevelOuter
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.BevelOuter;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.BevelOuter = value;
      }
    }
    
    /// <summary>
    /// This default is an int while the neighbouring enum defaults are shorts. The attribute
    /// records whatever type is written here, so keep the literal as it stands.
    /// </summary>
    [DefaultValue(1)]
    [Browsable(true)]
    public new TBevelWidth BevelWidth
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.BevelWidth;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.BevelWidth = value;
      }
    }
    
    [Browsable(true)]
    public new TBiDiMode BiDiMode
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
    
    /// <summary>
    /// Each stored_ method here only returns the base result, so this class never changes which
    /// values get persisted.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public new bool stored_BiDiMode(
    )
    {
      return base.stored_BiDiMode();
    }
    
    [DefaultValue(0)]
    [Browsable(true)]
    public new TBorderWidth BorderWidth
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.BorderWidth;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.BorderWidth = value;
      }
    }
    
    [DefaultValue((short)0)]
    [Browsable(true)]
    public new TBorderStyle BorderStyle
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.BorderStyle;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.BorderStyle = value;
      }
    }
    
    /// <summary>
    /// TCaption is carried on the property, the getter's return value and the setter's parameter.
    /// Anything that reads the attribute finds it on all three.
    /// </summary>
    [Browsable(true)]
    [TCaption]
    public new string Caption
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: TCaption]
      get
      {
        return base.Caption;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      [param: TCaption]
      set
      {
        base.Caption = value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public new bool stored_Caption(
    )
    {
      return base.stored_Caption();
    }
    
    /// <summary>
    /// Leave this literal exactly as written. It has to match the colour the base sets at
    /// construction for the designer's "is default" check to hold.
    /// </summary>
    [DefaultValue(-16777201)]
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
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public new bool stored_Color(
    )
    {
      return base.stored_Color();
    }
    
    /// <summary>
    /// The setter hands the given collection straight to the base. Whatever the base does with it,
    /// this class keeps no reference of its own.
    /// </summary>
    [Browsable(true)]
    public new TColumnCollection ColumnCollection
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.ColumnCollection;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set
      {
        base.ColumnCollection = value;
      }
    }
    
    /// <summary>
    /// Constraints, ControlCollection, Padding and RowCollection have no DefaultValue. The designer
    /// therefore cannot treat them as at default by comparison and relies on the base for
    /// persistence.
    /// </summary>
    [Browsable(true)]
    public new TSizeConstraints Constraints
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
    
    [Browsable(true)]
    public new TControlCollection ControlCollection
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.ControlCollection;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set
      {
        base.ControlCollection = value;
      }
    }
    
    [Browsable(true)]
    public new bool Ctl3D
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
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public new bool stored_Ctl3D(
    )
    {
      return base.stored_Ctl3D();
    }
    
    /// <summary>
    /// UseDockManager and DockSite are separate flags. This class sets neither, so their starting
    /// values come only from the base constructor.
    /// </summary>
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public new bool UseDockManager
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.UseDockManager;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.UseDockManager = value;
      }
    }
    
    [DefaultValue((short)0)]
    [Browsable(true)]
    public new bool DockSite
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
      }
    }
    
    [DefaultValue((short)(-12))]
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
    
    [DefaultValue((short)0)]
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
    
    [DefaultValue((short)0)]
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
    
    [DefaultValue((short)(-1))]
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
    public new bool stored_Enabled(
    )
    {
      return base.stored_Enabled();
    }
    
    [DefaultValue((short)0)]
    [Browsable(true)]
    public new TExpandStyle ExpandStyle
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.ExpandStyle;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.ExpandStyle = value;
      }
    }
    
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public new bool FullRepaint
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.FullRepaint;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.FullRepaint = value;
      }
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
    public new bool stored_Font(
    )
    {
      return base.stored_Font();
    }
    
    /// <summary>
    /// Locked is forwarded unchanged. Any effect it has on layout or painting lives entirely in the
    /// base.
    /// </summary>
    [DefaultValue((short)0)]
    [Browsable(true)]
    public new bool Locked
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.Locked;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      set
      {
        base.Locked = value;
      }
    }
    
    [Browsable(true)]
    public new TPadding Padding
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
      }
    }
    
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public new bool ParentBiDiMode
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
    
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public new bool ParentBackground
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
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public new bool stored_ParentBackground(
    )
    {
      return base.stored_ParentBackground();
    }
    
    [DefaultValue((short)0)]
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
    
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public new bool ParentCtl3D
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
      }
    }
    
    [DefaultValue((short)(-1))]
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
    
    [DefaultValue((short)(-1))]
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
    
    /// <summary>
    /// RowCollection mirrors ColumnCollection. Both forward without validation, so any limit on row
    /// or column count is applied by the base.
    /// </summary>
    [Browsable(true)]
    public new TRowCollection RowCollection
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.RowCollection;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set
      {
        base.RowCollection = value;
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
    public new bool stored_ShowHint(
    )
    {
      return base.stored_ShowHint();
    }
    
    [DefaultValue((short)(-1))]
    [Browsable(true)]
    public new TTabOrder TabOrder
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
    
    [DefaultValue((short)0)]
    [Browsable(true)]
    public new bool TabStop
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
    
    [DefaultValue((short)2)]
    [Browsable(true)]
    public new TVerticalAlignment VerticalAlignment
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return base.VerticalAlignment;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set
      {
        base.VerticalAlignment = value;
      }
    }
    
    [DefaultValue((short)(-1))]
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
    public new bool stored_Visible(
    )
    {
      return base.stored_Visible();
    }
    
    /// <summary>
    /// Synchronized takes the monitor on this instance for the whole call. Every get_, set_, add
    /// and remove member for events in this class shares that one lock. A handler being added on
    /// one thread therefore blocks a read of any other event on the same panel until it finishes.
    /// The lock is reentrant, so a call from inside another synchronized member does not deadlock.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TAlignInsertBeforeEvent get_OnAlignInsertBefore(
    )
    {
      return base.get_OnAlignInsertBefore();
    }
    
    /// <summary>
    /// Gives a second way to reach the handler that the matching event accessors reach. Both routes
    /// forward to the base, so they act on whatever handler storage the base keeps, and this class
    /// holds none of its own.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnAlignInsertBefore(
      TAlignInsertBeforeEvent Value
    )
    {
      base.set_OnAlignInsertBefore(Value);
    }
    
    /// <summary>
    /// The add and remove accessors take the same instance lock as get_ and set_. Subscribing and
    /// reading are serialised with each other.
    /// </summary>
    public new event TAlignInsertBeforeEvent OnAlignInsertBefore
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        // Subscription is delegated to the base event, so handlers registered through this class
        // and through a base reference end up in the same place.
        base.OnAlignInsertBefore += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnAlignInsertBefore -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TAlignPositionEvent get_OnAlignPosition(
    )
    {
      return base.get_OnAlignPosition();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnAlignPosition(
      TAlignPositionEvent Value
    )
    {
      base.set_OnAlignPosition(Value);
    }
    
    public new event TAlignPositionEvent OnAlignPosition
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnAlignPosition += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnAlignPosition -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TCanResizeEvent get_OnCanResize(
    )
    {
      return base.get_OnCanResize();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnCanResize(
      TCanResizeEvent Value
    )
    {
      base.set_OnCanResize(Value);
    }
    
    public new event TCanResizeEvent OnCanResize
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnCanResize += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnCanResize -= value;
      }
    }
    
    /// <summary>
    /// OnClick is the only event here with a stored_ method. Its persistence decision comes from
    /// the base, like the property ones.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnClick(
    )
    {
      return base.get_OnClick();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnClick(
      TNotifyEvent Value
    )
    {
      base.set_OnClick(Value);
    }
    
    /// <summary>
    /// Runs under the same instance lock as the OnClick accessors. A persistence check is never
    /// interleaved with a handler change on another thread.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new bool stored_OnClick(
    )
    {
      return base.stored_OnClick();
    }
    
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
    public new TConstrainedResizeEvent get_OnConstrainedResize(
    )
    {
      return base.get_OnConstrainedResize();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnConstrainedResize(
      TConstrainedResizeEvent Value
    )
    {
      base.set_OnConstrainedResize(Value);
    }
    
    public new event TConstrainedResizeEvent OnConstrainedResize
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnConstrainedResize += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnConstrainedResize -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TContextPopupEvent get_OnContextPopup(
    )
    {
      return base.get_OnContextPopup();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnContextPopup(
      TContextPopupEvent Value
    )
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
    public new TDockDropEvent get_OnDockDrop(
    )
    {
      return base.get_OnDockDrop();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnDockDrop(
      TDockDropEvent Value
    )
    {
      base.set_OnDockDrop(Value);
    }
    
    public new event TDockDropEvent OnDockDrop
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnDockDrop += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnDockDrop -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TDockOverEvent get_OnDockOver(
    )
    {
      return base.get_OnDockOver();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnDockOver(
      TDockOverEvent Value
    )
    {
      base.set_OnDockOver(Value);
    }
    
    public new event TDockOverEvent OnDockOver
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnDockOver += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnDockOver -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnDblClick(
    )
    {
      return base.get_OnDblClick();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnDblClick(
      TNotifyEvent Value
    )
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
    public new TDragDropEvent get_OnDragDrop(
    )
    {
      return base.get_OnDragDrop();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnDragDrop(
      TDragDropEvent Value
    )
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
    public new TDragOverEvent get_OnDragOver(
    )
    {
      return base.get_OnDragOver();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnDragOver(
      TDragOverEvent Value
    )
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
    public new TEndDragEvent get_OnEndDock(
    )
    {
      return base.get_OnEndDock();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnEndDock(
      TEndDragEvent Value
    )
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
    public new TEndDragEvent get_OnEndDrag(
    )
    {
      return base.get_OnEndDrag();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnEndDrag(
      TEndDragEvent Value
    )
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
    public new TNotifyEvent get_OnEnter(
    )
    {
      return base.get_OnEnter();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnEnter(
      TNotifyEvent Value
    )
    {
      base.set_OnEnter(Value);
    }
    
    public new event TNotifyEvent OnEnter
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
    public new TNotifyEvent get_OnExit(
    )
    {
      return base.get_OnExit();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnExit(
      TNotifyEvent Value
    )
    {
      base.set_OnExit(Value);
    }
    
    public new event TNotifyEvent OnExit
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
    public new TGetSiteInfoEvent get_OnGetSiteInfo(
    )
    {
      return base.get_OnGetSiteInfo();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnGetSiteInfo(
      TGetSiteInfoEvent Value
    )
    {
      base.set_OnGetSiteInfo(Value);
    }
    
    public new event TGetSiteInfoEvent OnGetSiteInfo
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnGetSiteInfo += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnGetSiteInfo -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TMouseActivateEvent get_OnMouseActivate(
    )
    {
      return base.get_OnMouseActivate();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseActivate(
      TMouseActivateEvent Value
    )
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
    public new TMouseEvent get_OnMouseDown(
    )
    {
      return base.get_OnMouseDown();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseDown(
      TMouseEvent Value
    )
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
    public new TNotifyEvent get_OnMouseEnter(
    )
    {
      return base.get_OnMouseEnter();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseEnter(
      TNotifyEvent Value
    )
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
    public new TNotifyEvent get_OnMouseLeave(
    )
    {
      return base.get_OnMouseLeave();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseLeave(
      TNotifyEvent Value
    )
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
    public new TMouseMoveEvent get_OnMouseMove(
    )
    {
      return base.get_OnMouseMove();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseMove(
      TMouseMoveEvent Value
    )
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
    public new TMouseEvent get_OnMouseUp(
    )
    {
      return base.get_OnMouseUp();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnMouseUp(
      TMouseEvent Value
    )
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
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TNotifyEvent get_OnResize(
    )
    {
      return base.get_OnResize();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnResize(
      TNotifyEvent Value
    )
    {
      base.set_OnResize(Value);
    }
    
    public new event TNotifyEvent OnResize
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnResize += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnResize -= value;
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TStartDockEvent get_OnStartDock(
    )
    {
      return base.get_OnStartDock();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnStartDock(
      TStartDockEvent Value
    )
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
    public new TStartDragEvent get_OnStartDrag(
    )
    {
      return base.get_OnStartDrag();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnStartDrag(
      TStartDragEvent Value
    )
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
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new TUnDockEvent get_OnUnDock(
    )
    {
      return base.get_OnUnDock();
    }
    
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
    public new void set_OnUnDock(
      TUnDockEvent Value
    )
    {
      base.set_OnUnDock(Value);
    }
    
    public new event TUnDockEvent OnUnDock
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add
      {
        base.OnUnDock += value;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove
      {
        base.OnUnDock -= value;
      }
    }
    
    /// <summary>
    /// Static constructor. It runs once per application domain, before the first use of the type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TGridPanel(
    )
    {
      // Forces the ExtCtrls unit's type initializer to run before any panel is built. Unit-level
      // setup the base classes depend on is therefore in place first. RunClassConstructor does
      // nothing if that initializer has already run.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }
    
    /// <summary>
    /// The owner is passed straight to the base constructor. This class does no checking of its
    /// own, so any null-owner handling is the base's.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TGridPanel(
      System.ComponentModel.Component AOwner
    ) : base(AOwner)
    {
    }
    
    /// <summary>
    /// Factory the framework uses to create panels by class. ComVisible(false) keeps it out of COM
    /// type export. CLSCompliant(false) marks it as outside the CLS rules, which suits its
    /// non-CLS-compliant base.
    /// </summary>
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class GridPanelFactory : TCustomGridPanel.GridPanelClassInfo
    {
      /// <summary>
      /// Holds the single factory made by the static constructor. It is a public writable field, so
      /// the static constructor's assignment is the only one this class guarantees.
      /// </summary>
      public static TGridPanel.GridPanelFactory SharedInstance;
      
      /// <summary>
      /// The two base fields set here describe the class this factory produces and where it sits
      /// under its parent class. Both must be set before the factory is used.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public GridPanelFactory(
      )
      {
        // Ties the factory to TGridPanel. The base reads this handle to know which type
        // CreateInstance stands for.
        base.FInstanceTypeHandle = typeof(TGridPanel).TypeHandle;
        // Links to the parent class's descriptor. Reading Instance151 makes that class's static
        // setup run first if it has not already.
        base.FClassParent = TCustomGridPanel.GridPanelClassInfo.Instance151;
      }
      
      /// <summary>
      /// Runs once per application domain, on first touch of the factory type.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static GridPanelFactory(
      )
      {
        // The shared instance is created before TGridPanel's type initializer is forced. Code
        // running during that initializer that reads SharedInstance therefore already finds it
        // set.
        TGridPanel.GridPanelFactory.SharedInstance = new TGridPanel.GridPanelFactory();
        // Makes sure TGridPanel's static constructor, and through it the ExtCtrls unit setup, has
        // run before the factory hands out any panel.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TGridPanel).TypeHandle);
      }
      
      /// <summary>
      /// Builds a fresh panel on every call. Nothing is cached or pooled, and the owner goes
      /// straight to the TGridPanel constructor.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateInstance(
        System.ComponentModel.Component AOwner
      )
      {
        // The result is typed object to match the base signature. Callers cast it back to
        // TGridPanel.
        object Result = new TGridPanel(AOwner);
        return Result;
      }
    }
  }
}
