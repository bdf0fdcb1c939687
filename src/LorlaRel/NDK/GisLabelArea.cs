/*
 * Tracks which areas labels already occupy and which label texts were already seen, so label
 * drawing can skip overlapping or repeated labels; it also measures and draws text through a GDI
 * wrapper. A labels-area object holds a viewer reference, a sorted list of label strings and an
 * extent list that is created on first use. Reset empties both between passes, and Dispose frees
 * them once. Allocate decides whether a rectangle may be claimed, and AllocateEx reduces four
 * corner points to a rectangle first. A separate event-args type carries a shape, label position,
 * point and rectangle, and both types have metaclass helpers that construct instances.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK {

  public class DRAROVEL_LabelsArea : IDisposable {
    internal object Viewer;
    /// <summary>
    /// Sorted label texts; Find on it locates a text by binary search.
    /// </summary>
    internal TStringList DuplicatedLabels;
    /// <summary>
    /// Claimed label rectangles, created by the first call to Allocate that gets past the
    /// visible-extent check, so Reset and Dispose must check it for null.
    /// </summary>
    internal TList AllocatedExtents;
    /// <summary>
    /// Set by Dispose so that a second call frees nothing twice; Reset does not consult it.
    /// </summary>
    protected internal bool Disposed_;

    public DRAROVEL_LabelsArea(object _viewer) {
      Viewer = _viewer;
      DuplicatedLabels = new TStringList();
      // Sorting is required for Find to work, and dupIgnore makes Add skip a text that is already
      // present.
      DuplicatedLabels.Sorted = true;
      DuplicatedLabels.Duplicates = TDuplicates.dupIgnore;
    }

    public virtual void Dispose() {
      if (!Disposed_) {
        DuplicatedLabels.Free();
        if (AllocatedExtents != null) {
          AllocatedExtents.Free();
        }
        Disposed_ = true;
      }
    }

    public void Reset() {
      DuplicatedLabels.Clear();
      if (AllocatedExtents != null) {
        AllocatedExtents.Clear();
      }
    }

    public bool IsDuplicated(string _label) {
      int index = 0;
      // Find's index output is discarded; only the found/not-found result matters.
      return DuplicatedLabels.Find(_label, ref index);
    }

    public void AddDuplicated(string _label) {
      int index = 0;
      // The Find check is redundant with dupIgnore but keeps Add from being called for known
      // texts.
      if (!DuplicatedLabels.Find(_label, ref index)) {
        DuplicatedLabels.Add(_label);
      }
    }

    public bool Allocate(DRAROVEL_Extent _rect) {
      // Viewer must be a DRAROVEL_Viewer here, because its paint state and zoom are read below.
      DRAROVEL_Viewer viewer = Viewer as DRAROVEL_Viewer;
      // During a full, non-incremental paint, the rectangle is rejected when GisIsContainExtent
      // returns false for it and the visible extent; incremental or partial paints skip this
      // check.
      if (viewer.FullPaint && !viewer.InIncrementalPaint &&
          !GisDefs.GisIsContainExtent(_rect, viewer.VisibleExtent)) {
        return false;
      }

      if (AllocatedExtents == null) {
        AllocatedExtents = new TList();
      }

      // Only the first claimed extent that overlaps decides the result; later extents are not
      // examined.
      for (int i = 0; i < AllocatedExtents.Count; i++) {
        DRAROVEL_Extent ext = (DRAROVEL_Extent)AllocatedExtents[i];
        // The separation tests use strict comparisons, so rectangles that merely touch at an edge
        // count as overlapping.
        if (_rect.XMax < ext.XMin || _rect.XMin > ext.XMax ||
            _rect.YMax < ext.YMin || _rect.YMin > ext.YMax) {
          continue;
        }

        // The matching tolerance shrinks as zoom grows: with Zoom 2 it is 0.25, so an edge
        // differing by 0.3 makes the overlap a rejection.
        double tolerance = 0.5 / viewer.Zoom;
        if (Math.Abs(_rect.XMin - ext.XMin) <= tolerance &&
            Math.Abs(_rect.XMax - ext.XMax) <= tolerance &&
            Math.Abs(_rect.YMin - ext.YMin) <= tolerance &&
            Math.Abs(_rect.YMax - ext.YMax) <= tolerance) {
          // A near-identical rectangle is accepted without being added again, so repeated claims
          // of the same spot succeed.
          return true;
        }
        return false;
      }

      // No overlap was found, so the rectangle is recorded and later overlapping claims will fail.
      AllocatedExtents.Add(_rect);
      return true;
    }

    public bool AllocateEx(DRAROVEL_Point _ptgA,
                           DRAROVEL_Point _ptgB,
                           DRAROVEL_Point _ptgC,
                           DRAROVEL_Point _ptgD) {
      // Builds the axis-aligned bounding box of the four points, e.g. (0,0), (2,1), (1,3), (-1,2)
      // give X from -1 to 2 and Y from 0 to 3.
      DRAROVEL_Extent ext = new DRAROVEL_Extent();
      ext.XMin = Math.Min(Math.Min(_ptgA.X, _ptgB.X), Math.Min(_ptgC.X, _ptgD.X));
      ext.XMax = Math.Max(Math.Max(_ptgA.X, _ptgB.X), Math.Max(_ptgC.X, _ptgD.X));
      ext.YMin = Math.Min(Math.Min(_ptgA.Y, _ptgB.Y), Math.Min(_ptgC.Y, _ptgD.Y));
      ext.YMax = Math.Max(Math.Max(_ptgA.Y, _ptgB.Y), Math.Max(_ptgC.Y, _ptgD.Y));
      return Allocate(ext);
    }

    /// <summary>
    /// Maps the three alignments to the codes 1, 2 and 3 that DrawText receives; any other value
    /// gives 0.
    /// </summary>
    private static int AlignmentFlags(DRAROVEL_LabelAlignment _alignment) {
      switch (_alignment) {
        case DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify:
          return 1;
        case DRAROVEL_LabelAlignment.gisLabelAlignmentCenter:
          return 2;
        case DRAROVEL_LabelAlignment.gisLabelAlignmentRightJustify:
          return 3;
        default:
          return 0;
      }
    }

    public TPoint TextExtent(DRAROVEL_GDI _canvas,
                             string _text,
                             TPoint _rbp,
                             DRAROVEL_LabelAlignment _alignment) {
      int flags = AlignmentFlags(_alignment);
      // The measuring rectangle starts at the origin and is bounded by _rbp; DrawText may change
      // it through ref.
      TRect rect = GisDefs.ConvertRectEx(0, 0, _rbp.X, _rbp.Y);
      _canvas.DrawText(_text, ref rect, flags, 0d, false, false);
      TPoint result = new TPoint();
      // Width and height are counted inclusively, so Left 0 and Right 49 give X = 50.
      result.X = rect.Right - rect.Left + 1;
      result.Y = rect.Bottom - rect.Top + 1;
      return result;
    }

    public TRect TextOut(DRAROVEL_GDI _canvas,
                         string _text,
                         TRect _rect,
                         bool _shadow,
                         DRAROVEL_LabelAlignment _alignment) {
      int flags = AlignmentFlags(_alignment);
      TRect rect = _rect;
      // Draws inside a copy of _rect with the shadow option; the returned rectangle is whatever
      // DrawText leaves in that copy.
      _canvas.DrawText(_text, ref rect, flags, 0d, _shadow, true);
      return rect;
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public void Free() {
      Borland.Delphi.TObjectHelper.Free(this);
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public ComponentClassType ClassType() {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public static string ClassName(LabelsAreaMetaclass Self) {
      return Borland.Delphi.TObjectHelper.ClassName(Self);
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public static bool ClassNameIs(LabelsAreaMetaclass Self, string Name) {
      return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public static ComponentClassType ClassParent(LabelsAreaMetaclass Self) {
      return Borland.Delphi.TObjectHelper.ClassParent(Self);
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public static Type ClassInfo(LabelsAreaMetaclass Self) {
      return Borland.Delphi.TObjectHelper.ClassInfo(Self);
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public static bool InheritsFrom(LabelsAreaMetaclass Self, ComponentClassType AClass) {
      return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public static MemberInfo MethodAddress(LabelsAreaMetaclass Self, string AName) {
      return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public static string MethodName(LabelsAreaMetaclass Self, MemberInfo ACode) {
      return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
    }

    /// <summary>Backward Delphi compatibility method. Should not be used.</summary>
    public object FieldAddress(string AName) {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
    }

    /// <summary>
    /// Forwards the message to the Delphi helper, which may replace it through ref.
    /// </summary>
    public void Dispatch(ref object Message) {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
    }

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class LabelsAreaMetaclass : ComponentClassType {
      public static LabelsAreaMetaclass Instance = new LabelsAreaMetaclass();

      public LabelsAreaMetaclass() {
        // Binds the metaclass to the labels-area type so the helper routines can resolve it.
        FInstanceTypeHandle = typeof(DRAROVEL_LabelsArea).TypeHandle;
      }

      /// <summary>
      /// Creates a labels area for the given viewer, which Allocate later requires to be a
      /// DRAROVEL_Viewer.
      /// </summary>
      public virtual object CreateInstance(object _viewer) {
        return new DRAROVEL_LabelsArea(_viewer);
      }
    }
  }

  /// <summary>
  ///   Label Positions.
  /// </summary>
  public class DRAROVEL_ShapePosEventArgs : EventArgs {
    internal DRAROVEL_Shape ShapeRef;
    internal DRAROVEL_LabelPositions LabelPosition;
    internal System.Drawing.Point ClickPoint;
    internal System.Drawing.Rectangle Bounds;

    public DRAROVEL_ShapePosEventArgs(DRAROVEL_Shape _shape,
                                  DRAROVEL_LabelPositions _pos,
                                  System.Drawing.Point _pt,
                                  System.Drawing.Rectangle _rct) {
      ShapeRef = _shape;
      LabelPosition = _pos;
      ClickPoint = _pt;
      Bounds = _rct;
    }

    /// <summary>
    ///   Shape in edition.
    /// </summary>
    [Browsable(false)]
    public DRAROVEL_Shape Shape {
      get { return ShapeRef; }
    }

    /// <summary>
    ///   Label position.
    /// </summary>
    [Browsable(false)]
    public DRAROVEL_LabelPositions Pos {
      get { return LabelPosition; }
    }

    /// <summary>
    ///   Point in viewer.
    /// </summary>
    [Browsable(false)]
    public System.Drawing.Point Point {
      get { return ClickPoint; }
      // Point is the only property with a setter, so an event handler can change the point while
      // shape, position and rectangle stay fixed.
      set { ClickPoint = value; }
    }

    /// <summary>
    ///   Rectangle in viewer.
    /// </summary>
    [Browsable(false)]
    public System.Drawing.Rectangle Rect {
      get { return Bounds; }
    }

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class ShapePosEventArgsMetaclass : ComponentClassType {
      public static ShapePosEventArgsMetaclass Instance = new ShapePosEventArgsMetaclass();

      public ShapePosEventArgsMetaclass() {
        // Binds the metaclass to the event-args type, the same way as the labels-area metaclass.
        FInstanceTypeHandle = typeof(DRAROVEL_ShapePosEventArgs).TypeHandle;
      }

      public virtual object CreateInstance(DRAROVEL_Shape _shape,
                                           DRAROVEL_LabelPositions _pos,
                                           System.Drawing.Point _pt,
                                           System.Drawing.Rectangle _rct) {
        // Passes all four values straight to the constructor without checking them.
        return new DRAROVEL_ShapePosEventArgs(_shape, _pos, _pt, _rct);
      }
    }
  }
}
