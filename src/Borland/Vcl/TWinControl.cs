using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using System;
using System.Drawing;
using System.Windows.Forms;
namespace Borland.Vcl {
  [Borland.Delphi.TUnitName(@"Borland.Vcl.Controls")]
  public partial class TWinControl : TControl, IWinControl {
    /// <summary>
    /// How a child's alignment or anchors tie one of its dimensions to the parent's, as used by
    /// ComputeAlignedBounds.
    /// </summary>
    internal enum LayoutZone {
      None,
      Aligned,
      Anchored,
      Client
    }

    private static nint SharedWindowHandle;
    internal ushort AlignDisableCount;
    internal TBevelEdges BevelEdgeSet;
    internal TBevelCut BevelOuter2;
    internal TBevelCut BevelInner2;
    internal TBevelKind BevelKind2;
    internal TBevelWidth BevelWidth2;
    internal TBorderWidth BorderWidth2;
    internal TPadding InnerPadding;
    internal TBrush BackgroundBrush;
    internal TList DockClients;
    internal IDockManager DockManager2;
    internal TImeMode ImeMode2;
    internal string DefaultImeName;
    internal nint ParentWindowHandle;
    /// <summary>
    /// Holds windowed children only. graphicControls and childControls may be null, and the readers
    /// in this file check for that before use.
    /// </summary>
    internal TList TabOrderControls;
    internal TList graphicControls;
    internal TList childControls;
    internal int SiblingIndex;
    internal bool HasBorder;
    internal bool ContainerFlag;
    internal bool HandleVisibleFlag;
    internal bool DockBoundsStale;
    internal bool DockManagerEnabled;
    internal bool ChildrenReadNotifier;
    internal bool IsDesignTimeHost;
    internal TDockDropEvent CreateLeft;
    internal TDockOverEvent CreateTop;
    internal TNotifyEvent CreateWidth;
    internal TNotifyEvent CreateHeight;
    internal TGetSiteInfoEvent OnGetSiteInfo2;
    internal TKeyEvent KeyDownHandler;
    internal TKeyPressEvent KeyPressHandler;
    internal TKeyEvent KeyUpHandler;
    internal TUnDockEvent OnUnDock2;
    internal TAlignInsertBeforeEvent OnAlignInsertBefore2;
    internal TAlignPositionEvent OnAlignPosition2;
    internal bool AlignmentPending;
    internal TControl FocusedChild;
    internal TFNWndProc WindowProcDelegate;
    protected internal bool FDoubleBuffered;
    protected internal bool FInImeComposition;
    protected internal TPoint FDesignSize;
    protected internal THwndWrapper FHandle;
    /// <summary>
    /// Narrows the caller's size limits using the constraints of the visible children. A limit of
    /// zero means no limit, and only positive values are ever adjusted. It returns with the limits
    /// unchanged when there is no window, no child, or an empty client area. Limits are moved into
    /// client-area terms for the scan and back to outer-size terms afterwards.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ComputeAlignedBounds(ref int minWidth, ref int minHeight, ref int maxWidth, ref int maxHeight) {
      int childMinWidth = default, childMaxWidth = default, childMinHeight = default, childMaxHeight = default;
      if (!(HandleAllocated()) || ControlCount == 0) {
        return;
      }
      TRect clientRect = GetClientRect();
      AdjustClientRect(ref clientRect);
      if (Borland.Vcl.Units.Types.IsRectEmpty(clientRect)) {
        return;
      }
      int minWidthDelta, minHeightDelta, maxWidthDelta, maxHeightDelta;
      // Difference between the outer size and the adjusted client area. For example, ControlWidth
      // 200 and a client width of 180 give 20. A minWidth of 150 becomes 130 during the scan and
      // gets 20 back at the end.
      minWidthDelta = Margins.ControlWidth - (clientRect.Right - clientRect.Left);
      minHeightDelta = Margins.ControlHeight - (clientRect.Bottom - clientRect.Top);
      maxWidthDelta = Margins.ControlWidth - (clientRect.Right - clientRect.Left);
      maxHeightDelta = Margins.ControlHeight - (clientRect.Bottom - clientRect.Top);
      if (minWidth > 0) {
        minWidth = minWidth - minWidthDelta;
      }
      if (minHeight > 0) {
        minHeight = minHeight - minHeightDelta;
      }
      if (maxWidth > 0) {
        maxWidth = maxWidth - maxWidthDelta;
      }
      if (maxHeight > 0) {
        maxHeight = maxHeight - maxHeightDelta;
      }
      try {
        int largestMinWidth, largestMaxWidth, largestMinHeight, largestMaxHeight, alignedMinWidth, alignedMaxWidth, alignedMinHeight, alignedMaxHeight;
        largestMinWidth = 0;
        alignedMinWidth = 0;
        largestMaxWidth = 0;
        alignedMaxWidth = 0;
        largestMinHeight = 0;
        alignedMinHeight = 0;
        largestMaxHeight = 0;
        alignedMaxHeight = 0;
        int count = ControlCount;
        for (int i = 0; i < count; i++) {
          TControl control = get_Controls(i);
          // The && binds tighter than the ||. A child counts when it is visible, or when at design
          // time it has not opted out with csNoDesignVisible.
          if (control.Visible || (TComponentHelper.get_ComponentState(control) & TComponentState.csDesigning) != 0 && (control.ControlStyle & TControlStyle.csNoDesignVisible) == 0) {
            GetSizeConstraints(control, ref childMinWidth, ref childMinHeight, ref childMaxWidth, ref childMaxHeight);
            TWinControl.LayoutZone horizontalZone, verticalZone;
            // Top and bottom aligned children span the full client width, so their width limits
            // bind the parent's width directly. Left, right and other aligned children only add
            // their width to a running total.
            TAlign horizontalAlign = control.Align;
            if (horizontalAlign == TAlign.alTop || horizontalAlign == TAlign.alBottom) {
              horizontalZone = TWinControl.LayoutZone.Anchored;
            } else if (horizontalAlign == TAlign.alClient) {
              horizontalZone = TWinControl.LayoutZone.Client;
            } else if (horizontalAlign != TAlign.alNone) {
              horizontalZone = TWinControl.LayoutZone.Aligned;
            } else if ((control.Anchors & (TAnchors.akLeft | TAnchors.akRight)) == (TAnchors.akLeft | TAnchors.akRight)) {
              horizontalZone = TWinControl.LayoutZone.Anchored;
              if (childMinWidth > 0) {
                childMinWidth = clientRect.Right - clientRect.Left - control.Margins.ControlWidth + childMinWidth;
              }
              if (childMaxWidth > 0) {
                childMaxWidth = clientRect.Right - clientRect.Left + childMaxWidth - control.Margins.ControlWidth;
              }
            } else {
              horizontalZone = TWinControl.LayoutZone.None;
            }
            TAlign verticalAlign = control.Align;
            if (verticalAlign == TAlign.alLeft || verticalAlign == TAlign.alRight) {
              verticalZone = TWinControl.LayoutZone.Anchored;
            } else if (verticalAlign == TAlign.alClient) {
              verticalZone = TWinControl.LayoutZone.Client;
            } else if (verticalAlign != TAlign.alNone) {
              verticalZone = TWinControl.LayoutZone.Aligned;
            } else if ((control.Anchors & (TAnchors.akTop | TAnchors.akBottom)) == (TAnchors.akTop | TAnchors.akBottom)) {
              verticalZone = TWinControl.LayoutZone.Anchored;
              if (childMinHeight > 0) {
                childMinHeight = clientRect.Bottom - clientRect.Top - control.Margins.ControlHeight + childMinHeight;
              }
              if (childMaxHeight > 0) {
                childMaxHeight = clientRect.Bottom - clientRect.Top + childMaxHeight - control.Margins.ControlHeight;
              }
            } else {
              verticalZone = TWinControl.LayoutZone.None;
            }
            if (horizontalZone == TWinControl.LayoutZone.Anchored || horizontalZone == TWinControl.LayoutZone.Client) {
              if (childMinWidth > 0 && childMinWidth > minWidth) {
                minWidth = childMinWidth;
                if (minWidth > largestMinWidth) {
                  largestMinWidth = minWidth;
                }
              }
              if (childMaxWidth > 0 && childMaxWidth < maxWidth) {
                maxWidth = childMaxWidth;
                if (maxWidth > largestMaxWidth) {
                  largestMaxWidth = maxWidth;
                }
              }
            } else if (horizontalZone == TWinControl.LayoutZone.Aligned) {
              alignedMinWidth += control.Margins.ControlWidth;
              alignedMaxWidth += control.Margins.ControlWidth;
            }
            if (verticalZone == TWinControl.LayoutZone.Anchored || verticalZone == TWinControl.LayoutZone.Client) {
              if (childMinHeight > 0 && childMinHeight > minHeight) {
                minHeight = childMinHeight;
                if (minHeight > largestMinHeight) {
                  largestMinHeight = minHeight;
                }
              }
              if (childMaxHeight > 0 && childMaxHeight < maxHeight) {
                maxHeight = childMaxHeight;
                if (maxHeight > largestMaxHeight) {
                  largestMaxHeight = maxHeight;
                }
              }
            } else if (verticalZone == TWinControl.LayoutZone.Aligned) {
              alignedMinHeight += control.Margins.ControlHeight;
              alignedMaxHeight += control.Margins.ControlHeight;
            }
          }
        }
        // Combines the widest stretching minimum with the total width of side-aligned children.
        // For example, 100 plus aligned widths of 30 and 20 gives 150, which replaces minWidth
        // only if larger.
        if (largestMinWidth > 0 && largestMinWidth + alignedMinWidth > minWidth) {
          minWidth = largestMinWidth + alignedMinWidth;
        }
        if (largestMaxWidth > 0) {
          // A maxWidth of zero means unbounded, so any derived maximum replaces it.
          if (maxWidth == 0 || largestMaxWidth + alignedMaxWidth > maxWidth) {
            maxWidth = largestMaxWidth + alignedMaxWidth;
          }
        }
        if (largestMinHeight > 0 && largestMinHeight + alignedMinHeight > minHeight) {
          minHeight = largestMinHeight + alignedMinHeight;
        }
        if (largestMaxHeight > 0) {
          if (maxHeight == 0 || largestMaxHeight + alignedMaxHeight > maxHeight) {
            maxHeight = largestMaxHeight + alignedMaxHeight;
          }
        }
      } finally {
        // This runs even if a child's constraint query throws, so the caller never receives values
        // still in client-area terms. The positive tests keep zero meaning "no limit" on the way
        // out.
        if (minWidth > 0) {
          minWidth = minWidth + minWidthDelta;
        }
        if (minHeight > 0) {
          minHeight = minHeight + minHeightDelta;
        }
        if (maxWidth > 0) {
          maxWidth = maxWidth + maxWidthDelta;
        }
        if (maxHeight > 0) {
          maxHeight = maxHeight + maxHeightDelta;
        }
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void DoRealign(System.Object sender) {
      Realign();
    }
    /// <summary>
    /// True while alignment is disabled, that is, while the counter is nonzero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal bool HasExtendedFlags() {
      return (AlignDisableCount != (0));
    }
    /// <summary>
    /// Index runs over graphic controls first, then windowed children, matching CountAllControls.
    /// It must be below that count.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TControl GetControlFromLists(int index) {
      int graphicCount;
      if (graphicControls != null) {
        graphicCount = graphicControls.Count;
      } else {
        graphicCount = 0;
      }
      TControl control;
      if (index < graphicCount) {
        control = graphicControls[index] as TControl;
      } else {
        control = childControls[index - graphicCount] as TControl;
      }
      return control;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int CountAllControls() {
      int count = 0;
      if (graphicControls != null) {
        count += graphicControls.Count;
      }
      if (childControls != null) {
        count += childControls.Count;
      }
      return count;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int GetDockClientCount() {
      int count;
      if (DockClients != null) {
        count = DockClients.Count;
      } else {
        count = 0;
      }
      return count;
    }
    /// <summary>
    /// Returns null when there is no client list. With a list, the index must be in range.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TControl GetDockClient(int index) {
      TControl client;
      if (DockClients != null) {
        client = DockClients[index] as TControl;
      } else {
        client = null;
      }
      return client;
    }
    /// <summary>
    /// Creates the window first if needed, so the returned handle refers to an existing window.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: THandle]
    internal nint EnsureWindowHandle() {
      HandleNeeded();
      return WindowHandle;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal bool IsParentBackgroundSet() {
      return (ControlStyle & TControlStyle.csParentBackground) != 0;
    }
    /// <summary>
    /// IndexOf yields -1 when this control is missing from the parent's tab list. The result is
    /// truncated to short.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal TTabOrder GetTabOrderIndex() {
      TTabOrder result;
      if (ParentControl != null) {
        result = (TTabOrder)(short)ParentControl.TabOrderControls.IndexOf(this);
      } else {
        result = TTabOrder.MinValue;
      }
      return result;
    }
    /// <summary>
    /// Starts from the total and subtracts each hidden client. With no client list the result is
    /// zero.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal int CountVisibleDockClients() {
      int index;
      int count = GetDockClientCount();
      if (count > 0) {
        index = count - 1;
        if (index >= 0) {
          do {
            if (!(DockClients[index] as TControl).Visible) {
              count--;
            }
            index--;
          } while (!(index == -1));
        }
      }
      return count;
    }
    /// <summary>
    /// Windowed controls join both the child list and the tab list, while graphic controls join
    /// only their own list. A graphic control therefore never takes part in tab order. Null is
    /// ignored.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void AddChildControl(TControl control) {
      if (control != null) {
        if (control is TWinControl) {
          Borland.Vcl.Units.Controls.AddToList(ref childControls, control);
          Borland.Vcl.Units.Controls.AddToList(ref TabOrderControls, control);
        } else {
          Borland.Vcl.Units.Controls.AddToList(ref graphicControls, control);
        }
        control.ParentControl = this;
      }
    }
    /// <summary>
    /// Grows the bounds by one pixel on each side, so (10,10,50,30) becomes (9,9,51,31). The bounds
    /// are in parent coordinates, so the parent's window is invalidated. A nonzero last argument
    /// asks for the background to be erased.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void InvalidateBounds() {
      TRect bounds = BoundsRect;
      Interop.NativeMethods.InflateRect(ref bounds, 1, 1);
      Interop.NativeMethods.InvalidateRect(Parent.WindowHandle, ref bounds, (Borland.Delphi.LongBool)(-1));
    }
    /// <summary>
    /// Raises help by keyword if one is set, or by context if it is nonzero. Otherwise it repeats
    /// the request on the parent, stopping at the first control that handles it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void IsAlignWithMargins() {
      switch (HelpType) {
        case THelpType.htKeyword:
          if (Borland.Delphi.Units.System.CompareStrings(HelpKeyword, "") != 0) {
            Borland.Vcl.Units.Forms.Application.HelpKeyword(HelpKeyword);
            return;
          }
          break;
        case THelpType.htContext:
          if (HelpContext != 0) {
            Borland.Vcl.Units.Forms.Application.HelpContext(HelpContext);
            return;
          }
          break;
      }
      if (Parent != null) {
        Parent.IsAlignWithMargins();
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal bool HasOwnCtl3D() {
      return !(ParentCtl3D);
    }
    /// <summary>
    /// Returns the first later sibling that already has a window, or zero when there is none. If
    /// the control is not listed, IndexOf gives -1 and the scan starts at the first child.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: THandle]
    internal nint GetNextWindowHandle(TWinControl control) {
      int start = childControls.IndexOf(control) + 1;
      int count = childControls.Count;
      for (int index = start; index < count; index++) {
        nint handle = (childControls[index] as TWinControl).WindowHandle;
        if (handle != 0U) {
          return handle;
        }
      }
      return System.IntPtr.Zero;
    }
    /// <summary>
    /// Reads two integers inside a list in X, Y order, matching WriteDesignSize. The scaling flag
    /// records that a design size was loaded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ReadDesignSize(TReader reader) {
      reader.ReadListBegin();
      FDesignSize.X = reader.ReadInteger();
      FDesignSize.Y = reader.ReadInteger();
      ScalingState |= TScalingFlags.sfDesignSize;
      reader.ReadListEnd();
    }
    /// <summary>
    /// Control must not be null, because it is dereferenced after the list removal.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void RemoveChildControl(TControl control) {
      if (control is TWinControl) {
        Borland.Vcl.Units.Controls.RemoveFromList(ref TabOrderControls, control);
        Borland.Vcl.Units.Controls.RemoveFromList(ref childControls, control);
      } else {
        Borland.Vcl.Units.Controls.RemoveFromList(ref graphicControls, control);
      }
      control.ParentControl = null;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void DefocusInParentForm(bool removing) {
      TCustomForm form = Borland.Vcl.Units.Forms.GetParentForm(this, true);
      if (form != null) {
        form.DefocusControl(this, removing);
      }
    }
    /// <summary>
    /// Edge 0 is the outer bevel and 1 the inner; any other edge is ignored. Like the other bevel
    /// and border setters, it notifies only on an actual change.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetBevelCut(int edge, TBevelCut value) {
      switch (edge) {
        case 0:
          if (value != BevelOuter2) {
            BevelOuter2 = value;
            Perform(45115U, System.IntPtr.Zero, System.IntPtr.Zero);
          }
          break;
        case 1:
          if (value != BevelInner2) {
            BevelInner2 = value;
            Perform(45115U, System.IntPtr.Zero, System.IntPtr.Zero);
          }
          break;
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetBevelEdges(TBevelEdges value) {
      if (value != BevelEdgeSet) {
        BevelEdgeSet = value;
        Perform(45115U, System.IntPtr.Zero, System.IntPtr.Zero);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetBevelKind(TBevelKind value) {
      if (value != BevelKind2) {
        BevelKind2 = value;
        Perform(45115U, System.IntPtr.Zero, System.IntPtr.Zero);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetBevelWidth(TBevelWidth value) {
      if (value != BevelWidth2) {
        BevelWidth2 = value;
        Perform(45115U, System.IntPtr.Zero, System.IntPtr.Zero);
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetBorderWidth(TBorderWidth value) {
      if (BorderWidth2 != value) {
        BorderWidth2 = value;
        Perform(45115U, System.IntPtr.Zero, System.IntPtr.Zero);
      }
    }
    /// <summary>
    /// The field is cleared directly rather than through SetReparentNeeded, so no notification is
    /// sent for it here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetContainerFlag(bool value) {
      if (ContainerFlag != value) {
        ContainerFlag = value;
        ChildrenReadNotifier = false;
        Perform(45072U, System.IntPtr.Zero, System.IntPtr.Zero);
      }
    }
    /// <summary>
    /// At design time only the flag changes. At run time, turning off discards the client list and
    /// the manager. Turning on keeps an existing list and always creates a new manager.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetDockSiteEnabled(bool value) {
      if (value != DockManagerEnabled) {
        DockManagerEnabled = value;
        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
          Borland.Vcl.Units.Controls.RegisterDockSite(this, value);
          if (!(value)) {
            DockClients.Free();
            DockClients = null;
            DockManager2 = null;
          } else {
            if (DockClients == null) {
              DockClients = new TList();
            }
            DockManager2 = CreateDockManager();
          }
        }
      }
    }
    /// <summary>
    /// Copies the values into the existing padding object. The caller keeps its own instance and
    /// InnerPadding keeps its reference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetInnerPadding(TPadding value) {
      InnerPadding.Assign(value);
    }
    /// <summary>
    /// The notification is sent only with a parent and outside reading. During loading the flag
    /// changes silently.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetReparentNeeded(bool value) {
      if (ChildrenReadNotifier != value) {
        ChildrenReadNotifier = value;
        if (ParentControl != null && (TComponentHelper.get_ComponentState(this) & TComponentState.csReading) == 0) {
          Perform(45073U, System.IntPtr.Zero, System.IntPtr.Zero);
        }
      }
    }
    /// <summary>
    /// Applies only to a control without a parent control, and only when the value changes. A live
    /// window is reparented in place when both the old and new handles are nonzero. Otherwise the
    /// window is destroyed.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetParentWindowHandle([THandle] nint Value) {
      if (ParentControl == null && ParentWindowHandle != Value) {
        if (WindowHandle != 0U && ParentWindowHandle != 0U && Value != 0U) {
          ParentWindowHandle = Value;
          Interop.NativeMethods.SetParent(WindowHandle, Value);
          if (Borland.Vcl.Units.SysUtils.Win32MajorVersion >= 5 && Borland.Vcl.Units.SysUtils.Win32Platform == 2) {
            Perform(295U, new System.IntPtr(196611), System.IntPtr.Zero);
          }
          UpdateControlState();
        } else {
          // The recreating flag is cleared in the finally, even if destroying the handle throws.
          // The handle is destroyed before the new parent value is stored.
          UpdateRecreatingFlag(true);
          try {
            DestroyHandle();
            ParentWindowHandle = Value;
            UpdateControlState();
          } finally {
            UpdateRecreatingFlag(false);
          }
        }
      }
    }
    /// <summary>
    /// While reading state the value is only stored, and the tab list order is left untouched.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetTabOrderValue(TTabOrder value) {
      if ((ControlState & TControlState.csReadingState) != 0) {
        SiblingIndex = (short)value;
      } else {
        ApplyTabOrder(value);
      }
    }
    /// <summary>
    /// Toggles only the 0x00010000 bit in the window's style, leaving other bits as they are. The
    /// notification is sent whether or not a window exists.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetTabStopEnabled(bool value) {
      if (HasBorder != value) {
        HasBorder = value;
        if (HandleAllocated()) {
          int style = (int)(Interop.NativeMethods.GetWindowLong(WindowHandle, -16) & ~0x00010000);
          if (value) {
            style |= 0x00010000;
          }
          Interop.NativeMethods.SetWindowLong(WindowHandle, -16, style);
        }
        Perform(45096U, System.IntPtr.Zero, System.IntPtr.Zero);
      }
    }
    /// <summary>
    /// A manager is created only when turned on at run time. Turning off leaves the existing
    /// manager in place.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetDockingEnabled(bool value) {
      if (DockBoundsStale != value) {
        DockBoundsStale = value;
        if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && value) {
          DockManager2 = CreateDockManager();
        }
      }
    }
    /// <summary>
    /// The index arrives in combined numbering, with graphic controls first. It is converted to a
    /// windowed-only position and clamped. For example, with 3 graphic and 5 windowed siblings, an
    /// index of 10 becomes 7 and is then clamped to 4.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetZOrderIndex(int index) {
      if (ParentControl != null) {
        int currentIndex;
        int count;
        if (ParentControl.graphicControls != null) {
          index = index - ParentControl.graphicControls.Count;
        }
        currentIndex = ParentControl.childControls.IndexOf(this);
        if (currentIndex >= 0) {
          count = ParentControl.childControls.Count;
          if (index < 0) {
            index = 0;
          }
          if (index >= count) {
            index = count - 1;
          }
          if (index != currentIndex) {
            ParentControl.childControls.Delete(currentIndex);
            ParentControl.childControls.Insert(index, this);
          }
        }
        // The native stacking order is updated to follow the new list position.
        if (WindowHandle != 0U) {
          nint insertAfter;
          if (index == 0) {
            insertAfter = new System.IntPtr(1);
          } else if (index == (ParentControl.childControls.Count - 1)) {
            insertAfter = System.IntPtr.Zero;
          } else if (index > currentIndex) {
            insertAfter = (ParentControl.childControls[index + 1] as TWinControl).Handle;
          } else if (index < currentIndex) {
            insertAfter = (ParentControl.childControls[index] as TWinControl).Handle;
          } else {
            return;
          }
          Interop.NativeMethods.SetWindowPos(WindowHandle, insertAfter, 0, 0, 0, 0, 3U);
        }
      }
    }
    /// <summary>
    /// Clamps to the valid range and moves this control within the parent's tab list. For example,
    /// with 4 entries a value of 9 becomes 3 and -2 becomes 0. Nothing happens when this control is
    /// not in a parent's tab list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void ApplyTabOrder(TTabOrder value) {
      int currentIndex = (short)GetTabOrderIndex();
      if (currentIndex >= 0) {
        int count = ParentControl.TabOrderControls.Count;
        if ((short)value < 0) {
          value = 0;
        }
        if ((short)value >= count) {
          value = (TTabOrder)(short)(count - 1);
        }
        if ((short)value != currentIndex) {
          ParentControl.TabOrderControls.Delete(currentIndex);
          ParentControl.TabOrderControls.Insert((short)value, this);
        }
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void UpdateVisibleState() {
      // Never shown while reading or being destroyed. At design time an invisible control still
      // shows unless it is designer-hidden or has csNoDesignVisible.
      bool showing = !((!(IsVisible) || (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && (ControlState & TControlState.csDesignerHide) != 0) && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 || (ControlState & TControlState.csDesignerHide) != 0 || (ControlStyle & TControlStyle.csNoDesignVisible) != 0) || ((ControlState & TControlState.csReadingState) != 0 || (TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) != 0));
      if (showing) {
        // The window is created before the children are visited, so each child window has an
        // existing parent window.
        if (WindowHandle == 0U) {
          CreateHandle();
        }
        if (childControls != null) {
          int count = childControls.Count;
          for (int index = 0; index < count; index++) {
            (childControls[index] as TWinControl).UpdateVisibleState();
          }
        }
      }
      // The flag is set before the message is sent and rolled back if sending throws. A later call
      // then sees the mismatch and tries again.
      if (WindowHandle != 0U && HandleVisibleFlag != showing) {
        HandleVisibleFlag = showing;
        try {
          // Set only for the duration of the message and cleared in the finally, even when the
          // message throws.
          IsDesignTimeHost = true;
          try {
            Perform(45081U, System.IntPtr.Zero, System.IntPtr.Zero);
          } finally {
            IsDesignTimeHost = false;
          }
        } catch (System.Exception ex) {
          Borland.Delphi.Units.System.ExceptionObject = ex;
          HandleVisibleFlag = !(showing);
          throw;
        }
      }
    }
    /// <summary>
    /// Writes the current client bottom-right as the design size. The field order must match
    /// ReadDesignSize.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void WriteDesignSize(TWriter writer) {
      FDesignSize = ClientRect.BottomRight;
      writer.WriteListBegin();
      writer.WriteInteger(FDesignSize.X);
      writer.WriteInteger(FDesignSize.Y);
      writer.WriteListEnd();
    }
    /// <summary>
    /// At run time this asks each popup menu with a window, walking up the parent chain, and then
    /// the parent form. At design time only the application message is tried. A nonzero reply means
    /// the key was handled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal bool IsShortCutKey(ref TWMKey message) {
      if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
        TWinControl control = this;
        while (control != null) {
          TPopupMenu popupMenu = control.GetPopupMenu();
          if (popupMenu != null && popupMenu.WindowHandle != IntPtr.Zero && popupMenu.IsShortCut(ref message)) {
            return true;
          }
          control = control.Parent;
        }
        TCustomForm form = Borland.Vcl.Units.Forms.GetParentForm(this, true);
        if (form != null && form.IsShortCut(ref message)) {
          return true;
        }
      }
      bool handled = true;
      if (Borland.Vcl.Units.Controls.SendAppMessage(45078U, message.CharCode, (int)message.KeyData) == 0) {
        handled = false;
      }
      return handled;
    }
    /// <summary>
    /// The message is boxed so DispatchControlMessage can pass it to the control that owns the
    /// source window. The boxed copy is read back so that control's changes reach the caller.
    /// Unclaimed messages go to the default handler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(273)]
    public virtual void WMCommand(ref TWMCommand Message) {
      nint sourceHandle = Message.Ctl;
      System.Object boxedMessage = Message;
      bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(sourceHandle, ref boxedMessage);
      Message = boxedMessage as TWMCommand;
      if (!(handled)) {
        System.Object defaultMessage = Message;
        DefaultHandler(ref defaultMessage);
        Message = defaultMessage as TWMCommand;
      }
    }
    /// <summary>
    /// Same dispatch pattern. The source window is taken from the notification header.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(78)]
    public virtual void WMNotify(ref TWMNotify Message) {
      nint sourceHandle = Message.NMHdr.hwndFrom;
      System.Object boxedMessage = Message;
      bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(sourceHandle, ref boxedMessage);
      Message = boxedMessage as TWMNotify;
      if (!(handled)) {
        System.Object defaultMessage = Message;
        DefaultHandler(ref defaultMessage);
        Message = defaultMessage as TWMNotify;
      }
    }
    /// <summary>
    /// The palette is refreshed before the control is notified.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(21)]
    public virtual void WMSysColorChange(ref TWMNoParams Message) {
      Borland.Vcl.Units.Graphics.PaletteChanged();
      Perform(45092U, System.IntPtr.Zero, System.IntPtr.Zero);
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(276)]
    public virtual void WMHScroll(ref TWMScroll Message) {
      // Same dispatch pattern. The source is the scroll bar window carried in the message.
      nint sourceHandle = Message.ScrollBar;
      System.Object boxedMessage = Message;
      bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(sourceHandle, ref boxedMessage);
      Message = boxedMessage as TWMScroll;
      if (!(handled)) {
        System.Object defaultMessage = Message;
        DefaultHandler(ref defaultMessage);
        Message = defaultMessage as TWMScroll;
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(277)]
    public virtual void WMVScroll(ref TWMScroll Message) {
      nint sourceHandle = Message.ScrollBar;
      System.Object boxedMessage = Message;
      bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(sourceHandle, ref boxedMessage);
      Message = boxedMessage as TWMScroll;
      if (!(handled)) {
        System.Object defaultMessage = Message;
        DefaultHandler(ref defaultMessage);
        Message = defaultMessage as TWMScroll;
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(57)]
    public virtual void WMCompareItem(ref TWMCompareItem Message) {
      nint sourceHandle = Message.CompareItemStruct.hwndItem;
      System.Object boxedMessage = Message;
      bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(sourceHandle, ref boxedMessage);
      Message = boxedMessage as TWMCompareItem;
      if (!(handled)) {
        System.Object defaultMessage = Message;
        DefaultHandler(ref defaultMessage);
        Message = defaultMessage as TWMCompareItem;
      }
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(45)]
    public virtual void WMDeleteItem(ref TWMDeleteItem Message) {
      nint sourceHandle = Message.DeleteItemStruct.hwndItem;
      System.Object boxedMessage = Message;
      bool handled = Borland.Vcl.Units.Controls.DispatchControlMessage(sourceHandle, ref boxedMessage);
      Message = boxedMessage as TWMDeleteItem;
      if (!(handled)) {
        System.Object defaultMessage = Message;
        DefaultHandler(ref defaultMessage);
        Message = defaultMessage as TWMDeleteItem;
      }
    }
  }
}
