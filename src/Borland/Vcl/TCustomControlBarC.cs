/*
 * Lays out child controls as bands arranged in rows, and lets the user drag those bands around
 * with the mouse. The layout lives in DockPositions, a list of TDockPos entries kept in row order;
 * an entry whose Break is set starts a new row. A control that spans several rows gets
 * continuation entries, linked through Parent and SubItem. ArrangeRows matches children to their
 * entries and sends unplaced or moved controls through PlaceControl and AddDockPosition, which
 * choose a row and insert the entry. MouseDown, MouseMove and MouseUp drag a band, using
 * DraggedControl and DragOffset, and StickControls commits the positions afterwards. WMEraseBkgnd
 * and PaintControlFrame draw the tiled background and each band's frame, gradient and grabber.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using App.Docking.States;
using CanvasRects;
using DockModels;
using Interop;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
	public partial class TCustomControlBar : TCustomControl
	{
		/// <summary>
		/// Win32 window class styles that CreateParams clears, so resizing the bar does not force a
		/// redraw of the whole window.
		/// </summary>
		private const uint CS_VREDRAW = 1;
		private const uint CS_HREDRAW = 2;

		internal bool LayoutPending;
		internal bool AutoDrag2;
		internal bool AutoDockEnabled;
		/// <summary>
		/// Backing field for CornerEdge; PaintControlFrame uses its integer value as the length cut
		/// off each corner of a rounded band outline.
		/// </summary>
		internal TCornerEdge CornerEdgeValue;
		/// <summary>
		/// Holds the control whose entry RemoveDockPosition last removed. When that same control is
		/// then pressed or released in a band drag, MouseDown or MouseUp clears this field instead
		/// of calling StickControls.
		/// </summary>
		internal TControl StickyControl;
		/// <summary>
		/// Holds the control whose band is being moved. MouseDown sets it once OnBeginBandMove
		/// allows the move, and DockOver sets it for an auto-docked floating control. MouseUp,
		/// ControlListChange and ResetDockPositions clear it.
		/// </summary>
		internal TControl DraggedControl;
		/// <summary>
		/// Offset from the mouse point to the band's top-left, taken at MouseDown from TempPos.
		/// Example: TempPos (10,26) with a press at (15,30) gives (-5,-4); a later mouse point of
		/// (40,30) puts the band at (35,26).
		/// </summary>
		internal TPoint DragOffset;
		/// <summary>
		/// Set while WMEraseBkgnd draws the picture tiles. OnPictureChanged and DoPaletteChange use
		/// it to choose immediate work over deferred work.
		/// </summary>
		internal bool IsPainting;
		internal TBandDrawingStyle DrawStyle;
		internal bool DockingDisabled;
		internal TGradientDirection GradientDirectionValue;
		internal TColor GradientEndColorValue;
		internal TColor GradientStartColorValue;
		/// <summary>
		/// TList of TDockPos in row order; each entry with Break set begins a new row. Continuation
		/// entries of a multi-row band point back to their head through Parent.
		/// </summary>
		internal TList DockPositions;
		internal TPicture BackPicture;
		/// <summary>
		/// Height of one row. PlaceControl snaps to it, and AddDockPosition uses it as the band
		/// height when RowSnap is on.
		/// </summary>
		internal TRowSize RowSizeValue;
		internal bool RowSnapEnabled;
		/// <summary>
		/// Each handler field holds at most one delegate; the matching event's add accessor
		/// replaces it rather than chaining onto it.
		/// </summary>
		internal TBandDragEvent BandDragHandler;
		internal TBandInfoEvent BandInfoHandler;
		internal TBandMoveEvent BandMoveHandler;
		internal TBandPaintEvent BandPaintHandler;
		internal TBeginBandMoveEvent BeginBandMoveHandler;
		internal TEndBandMoveEvent EndBandMoveHandler;
		internal TNotifyEvent PaintHandler;
		
		/// <summary>
		/// Runs the ExtCtrls unit's class constructor before this type is used, because this class
		/// reads that unit's shared values, such as defaultInsets.
		/// </summary>
		static TCustomControlBar()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
		}
		
		/// <summary>
		/// Works on the parent chain of dockPos. If the direct parent's TempPos.X or TempWidth
		/// differs from position.X or width, it writes both values to that parent and to every
		/// ancestor above it, leaves holder.DockPosition on the topmost one, and returns true.
		/// Otherwise nothing changes and it returns false. Example: for C→B→A with B.TempPos.X 10
		/// and a given X of 20, B and A both get 20 and holder ends at A.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool PropagateParentPosition([In] ref DockHolder holder, TDockPos dockPos, [In] TPoint position, int width)
		{
			bool changed;
			if (dockPos.Parent != null && (position.X != dockPos.Parent.TempPos.X || width != dockPos.Parent.TempWidth))
			{
				dockPos = dockPos.Parent;
				do
				{
					dockPos.TempPos.X = position.X;
					dockPos.TempWidth = width;
					holder.DockPosition = dockPos;
					dockPos = dockPos.Parent;
				} while (dockPos != null);
				changed = true;
			}
			else
			{
				changed = false;
			}
			return changed;
		}

		/// <summary>
		/// Keeps list ordered by Top, then by Left, inserting before the first control that lies
		/// lower, or on the same Top but further right. Example: with tops [0,26] and the second at
		/// Left 40, a control at Top 26, Left 5 goes in at index 1. Equal Top and Left go after the
		/// existing entry; an empty list simply gets the control appended.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void InsertSorted(TList list, TControl control)
		{
			for (int index = 0; index < list.Count; index++)
			{
				TControl current = list[index] as TControl;
				if ((control.Top < current.Top) || (control.Top == current.Top && control.Left < current.Left))
				{
					list.Insert(index, control);
					return;
				}
			}
			list.Add(control);
		}

		/// <summary>
		/// Grows the array by one element and stores value in the new last slot; a null array
		/// counts as empty. Each call copies the whole array, so n appends cost O(n²).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AppendInt(ref int[] values, int value)
		{
			int count = values != null ? values.Length : 0;
			int[] grown = new int[count + 1];
			if (values != null && count > 0)
			{
				System.Array.Copy(values, grown, count);
			}
			values = grown;
			values[count] = value;
		}

		/// <summary>
		/// Same one-element growth as AppendInt, for bool arrays.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AppendBool(ref bool[] values, bool value)
		{
			int count = values != null ? values.Length : 0;
			bool[] grown = new bool[count + 1];
			if (values != null && count > 0)
			{
				System.Array.Copy(values, grown, count);
			}
			values = grown;
			values[count] = value;
		}

		/// <summary>
		/// Creates the TDockPos for state.Host from state.Bounds and inserts it at state.Order. If
		/// the new band still has rows left to span (MinWidth above 1), it moves one RowSize lower
		/// and calls PlaceControl again, with the new entry as parent. Example: a row count of 3
		/// yields three entries whose tops are T, T+RowSize and T+2·RowSize, each later one a child
		/// of the one before.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddDockPosition([In] ref int[] heights, [In] ref int[] indices, [In] ref bool[] breaks, [In] TCustomControlBar bar, [In] ref DockState state)
		{
			// Index 0 is the head of the first row, so a band inserted there always starts a row.
			if (state.Order == 0)
			{
				state.IsFloating = true;
			}
			TDockPos dockPos;
			// When the new band heads a row and PlaceControl put it inside an existing row
			// (AutoHide false), the band it is placed before loses its Break. This keeps that row
			// as one row headed by the new band.
			if (state.Size != state.Order || state.IsVisible)
			{
				if ((state.IsFloating && state.Order < bar.DockPositions.Count))
				{
					dockPos = bar.DockPositions[state.Order] as TDockPos;
					if ((!state.AutoHide && dockPos.Break))
					{
						dockPos.Break = false;
						dockPos.TempBreak = false;
					}
				}
			}
			int height;
			// With RowSnap every band is exactly one RowSize tall; otherwise it keeps its bounds'
			// height.
			if (bar.RowSnap)
			{
				height = (int)bar.RowSize;
			}
			else
			{
				height = state.Bounds.Bottom - state.Bounds.Top;
			}
			dockPos = ExtCtrls.CreateDockPos(state.Host, state.IsFloating, state.IsLocked, state.Bounds.TopLeft, state.Bounds.Right - state.Bounds.Left, height, state.Position, state.Margin, state.MinWidth);
			// Links the parent to this continuation through SubItem. ArrangeRows walks this chain
			// to collect every row of a multi-row band.
			if (state.Position != null)
			{
				state.Position.SubItem = dockPos;
			}
			// Insert shifts the entries from Order onward, so their indices grow by one.
			bar.DockPositions.Insert(state.Order, dockPos);
			// MinWidth carries the remaining row count and MinHeight the preferred width. They are
			// handed back to PlaceControl as ARowCount and APreferredSize, so the handler is not
			// asked again.
			if (state.MinWidth > 1)
			{
				state.MinWidth -= 1;
				state.Bounds.Top += (int)bar.RowSize;
				bar.PlaceControl(state.Host, state.Bounds, ref breaks, ref indices, ref heights, dockPos, false, state.Margin, state.MinHeight, state.MinWidth, false);
			}
		}

		/// <summary>
		/// Gives AControl a band (a dock position) in the bar's row order, where ARect, its wanted
		/// bounds, lies. The first band of a control asks GetControlInfo (OnBandInfo) for the
		/// band's insets, preferred width and the number of rows it spans (APreferredSize and
		/// ARowCount below zero mean "not asked yet"). The band joins the row whose height holds
		/// the middle of the band, after the bands that start left of it; a band that is not
		/// inside any row starts a new row, above the first row it lies over or at the end. With
		/// RowSnap the band's top is snapped to a multiple of RowSize. A band that spans more rows
		/// continues, through AddDockPosition, one row lower with AParent as its parent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void PlaceControl(TControl AControl, TRect ARect, ref bool[] Breaks, ref int[] Indices, ref int[] Heights, TDockPos AParent, bool BreakInserted, TRect AInsets, int APreferredSize, int ARowCount, bool AMoved)
		{
			// A negative ARowCount marks the first band of a control. The preferred width defaults
			// to the rectangle's width and the row count to 1 before OnBandInfo may change them.
			if (ARowCount < 0)
			{
				APreferredSize = ARect.Right - ARect.Left;
				ARowCount = 1;
				GetControlInfo(AControl, ref AInsets, ref APreferredSize, ref ARowCount);
			}
			// The band's size includes the insets around the control; its top-left is moved out by
			// the left and top insets and clamped at 0.
			int bandWidth = APreferredSize + AInsets.Left + AInsets.Right;
			int bandHeight = ARect.Bottom - ARect.Top + AInsets.Top + AInsets.Bottom;
			TPoint topLeft;
			topLeft.X = System.Math.Max(0, ARect.Left - AInsets.Left);
			topLeft.Y = System.Math.Max(0, ARect.Top - AInsets.Top);
			// Rounds to the nearest multiple of RowSize. Example with 26: Y 40 gives (40+13)/26·26
			// = 52, and Y 38 gives 51/26·26 = 26.
			if (RowSnap && (int)RowSize > 0)
				topLeft.Y = (topLeft.Y + (int)RowSize / 2) / (int)RowSize * (int)RowSize;
			int middle = topLeft.Y + bandHeight / 2;

			// Defaults for a band that lies below every row: appended at the end, starting a new
			// row, with no break taken from another band.
			int order = DockPositions.Count;
			bool startsRow = true;
			bool keepNextBreak = true;
			int index = 0;
			while (index < DockPositions.Count)
			{
				// The row runs from the band at index up to the next band that breaks.
				int rowStart = index;
				TDockPos first = DockPositions[rowStart] as TDockPos;
				// A row's vertical extent runs from its first band's top to the lowest bottom of
				// any band in it.
				int rowTop = first.Pos.Y;
				int rowBottom = rowTop + first.Height;
				index++;
				while (index < DockPositions.Count && !(DockPositions[index] as TDockPos).Break)
				{
					TDockPos other = DockPositions[index] as TDockPos;
					rowBottom = System.Math.Max(rowBottom, other.Pos.Y + other.Height);
					index++;
				}
				// Example: rows at 0–26 and 26–52 and a band of height 26 snapped to 26 give
				// middle 39. The first row is skipped, and the second row contains 39.
				if (middle < rowTop)
				{
					// Above this row: the band starts a row of its own in front of it.
					order = rowStart;
					break;
				}
				if (middle < rowBottom)
				{
					// Inside the row, the band goes before the first band whose Pos.X lies right
					// of its own left edge, or after the row's last band if there is none.
					order = index;
					for (int i = rowStart; i < index; i++)
					{
						if ((DockPositions[i] as TDockPos).Pos.X > topLeft.X)
						{
							order = i;
							break;
						}
					}
					// Placed first in the row, the band takes over the row's break.
					startsRow = order == rowStart;
					keepNextBreak = false;
					break;
				}
			}

			// DockState carries PlaceControl's results into AddDockPosition: IsFloating means
			// "heads a row", AutoHide means "keep the next band's break", and Size is the entry
			// count before insertion.
			DockState state = default(DockState);
			state.Order = order;
			state.IsFloating = startsRow;
			state.Size = DockPositions.Count;
			state.IsVisible = true;
			state.AutoHide = keepNextBreak;
			state.Bounds = Borland.Vcl.Units.Types.Rect(topLeft.X, topLeft.Y, topLeft.X + bandWidth, topLeft.Y + bandHeight);
			state.Host = AControl;
			// A band is counted as shown when its control is visible or the bar is being designed.
			state.IsLocked = AControl.Visible || (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0;
			state.Position = AParent;
			state.Margin = AInsets;
			state.MinWidth = ARowCount;
			state.MinHeight = APreferredSize;
			AddDockPosition(ref Heights, ref Indices, ref Breaks, this, ref state);
		}

		/// <summary>
		/// Draws a raised grabber in frame.Rect, with the highlight colour on the top and left
		/// edges and the shadow colour on the right and bottom edges. The left edge runs one pixel
		/// past Bottom.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawGrabber([In] ref CanvasRect frame)
		{
			frame.Canvas.Pen.Color = Borland.Vcl.Units.Graphics.clBtnHighlight;
			frame.Canvas.MoveTo(frame.Rect.Left + 2, frame.Rect.Top);
			frame.Canvas.LineTo(frame.Rect.Left, frame.Rect.Top);
			frame.Canvas.LineTo(frame.Rect.Left, frame.Rect.Bottom + 1);
			frame.Canvas.Pen.Color = Borland.Vcl.Units.Graphics.clBtnShadow;
			frame.Canvas.MoveTo(frame.Rect.Right, frame.Rect.Top);
			frame.Canvas.LineTo(frame.Rect.Right, frame.Rect.Bottom);
			frame.Canvas.LineTo(frame.Rect.Left, frame.Rect.Bottom);
		}

		/// <summary>
		/// Frees every entry from last to first, empties the list, forgets the dragged and sticky
		/// controls, and then realigns with no moved control, so that the layout is built anew from
		/// the children.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void ResetDockPositions([In] TCustomControlBar bar)
		{
			for (int index = bar.DockPositions.Count - 1; index >= 0; index--)
			{
				(bar.DockPositions[index] as TDockPos).Free();
			}
			bar.DockPositions.Clear();
			bar.DraggedControl = null;
			bar.StickyControl = null;
			bar.RealignControls(null);
		}

		/// <summary>
		/// True when the end colour differs from the constructor's default (button face shadowed by
		/// -25); stored_GradientEndColor returns this answer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasCustomGradientEndColor()
		{
			return this.GradientEndColorValue != GraphUtil.GetShadowColor(Borland.Vcl.Units.Graphics.clBtnFace, -25);
		}

		/// <summary>
		/// Does nothing before the window handle exists or while the bar is being destroyed.
		/// AlignControls runs inside a DisableAlign/EnableAlign bracket.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RealignControls(TControl control)
		{
			if (!HandleAllocated() || (TComponentHelper.get_ComponentState(this) & TComponentState.csDestroying) != 0)
			{
				return;
			}
			DisableAlign();
			try
			{
				TRect clientRect = GetClientRect();
				AlignControls(control, ref clientRect);
			}
			finally
			{
				// Clearing csAlignmentNeeded before EnableAlign keeps alignment requests raised
				// during this pass from starting a second pass.
				ControlState = ControlState & ~TControlState.csAlignmentNeeded;
				EnableAlign();
			}
		}

		/// <summary>
		/// Change handler of the background picture, wired in the constructor. During painting it
		/// applies a changed palette and updates at once; outside painting it invalidates so the
		/// next paint picks up the change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void OnPictureChanged([In] Object sender)
		{
			if (this.Picture.Graphic != null && DoPaletteChange() && this.IsPainting)
			{
				Update();
			}
			if (!this.IsPainting)
			{
				Invalidate();
			}
		}

		/// <summary>
		/// Copies value into the bar's own picture object, so the caller keeps its own instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void AssignPicture([In] TPicture value)
		{
			this.BackPicture.Assign(value);
		}

		/// <summary>
		/// Stores the new row size only when it differs. The value takes effect the next time
		/// PlaceControl runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetRowSize(TRowSize value)
		{
			if (value != this.RowSize)
			{
				this.RowSizeValue = value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetRowSnap(bool value)
		{
			if (value != this.RowSnap)
			{
				this.RowSnapEnabled = value;
			}
		}

		/// <summary>
		/// Remembers control as StickyControl and removes the first entry that belongs to it. If
		/// that entry started a row and another entry follows, the follower inherits Break, so the
		/// rest of the row stays a row of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void RemoveDockPosition(TControl control)
		{
			this.StickyControl = control;
			for (int index = 0; index < this.DockPositions.Count; index++)
			{
				TDockPos dockPos = this.DockPositions[index] as TDockPos;
				if (object.Equals(dockPos.Control, control))
				{
					if (dockPos.Break && index < this.DockPositions.Count - 1)
					{
						(this.DockPositions[index + 1] as TDockPos).Break = true;
					}
					ExtCtrls.FreeDockPosList(this.DockPositions, dockPos);
					break;
				}
			}
		}

		/// <summary>
		/// Rebuilds the layout against the current children. Each child's head entry gets its
		/// Visible flag updated. At design time with no control given, every existing entry is
		/// freed so that all children are placed again. The entry chain of control is recorded and
		/// removed, then re-placed last with AMoved true. Children without an entry are placed
		/// first, in top-then-left order. Returns true when control had no entry, meaning it is
		/// new.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ArrangeRows(TControl control)
		{
			int index;
			TDockPos nextPos;
			TControl child;
			bool added = false;
			int i, dockIndex, movedIndex;
			bool isBreak, found;
			TList pending;
			TRect movedRect = default(TRect), childRect;
			bool visibilityChanged, visible;
			TDockPos movedPos, followingPos;
			bool breakInserted = false;
			pending = new TList();
			bool[] breaks = null;
			int[] indices = null, heights = null;
			try
			{
				pending.Capacity = ControlCount;
				movedIndex = -1;
				visibilityChanged = false;
				int controlCount = ControlCount;
				for (i = 0; i < controlCount; i++)
				{
					child = this.get_Controls(i);
					// At design time every child counts as visible, so hidden controls keep their
					// bands.
					visible = (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 || child.Visible;
					found = false;
					for (index = 0; index < this.DockPositions.Count; index++)
					{
						TDockPos dockPos = this.DockPositions[index] as TDockPos;
						// Only head entries are matched; continuation entries share the same
						// control.
						if (dockPos.Parent == null && object.Equals(dockPos.Control, child))
						{
							visibilityChanged = visibilityChanged || dockPos.Visible != visible;
							dockPos.Visible = visible;
							found = true;
							break;
						}
					}
					if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 && found)
					{
						if (control == null)
						{
							found = false;
							ExtCtrls.FreeDockPosList(this.DockPositions, this.DockPositions[index] as TDockPos);
						}
					}
					if ((found && object.Equals(child, control)))
					{
						movedIndex = index;
						movedPos = this.DockPositions[index] as TDockPos;
						AppendInt(ref heights, movedPos.Insets.Top + movedPos.Insets.Bottom);
						// While a drag is active, the rectangle comes from the entry that
						// MouseMove moved, minus the insets, rather than from the control's
						// current bounds.
						if (DraggedControl != null)
						{
							movedRect = Borland.Vcl.Units.Types.Rect(movedPos.Pos.X + movedPos.Insets.Left, movedPos.Pos.Y + movedPos.Insets.Top, movedPos.Pos.X + movedPos.Width - movedPos.Insets.Right, movedPos.Pos.Y + movedPos.Insets.Top + movedPos.Control.Height);
						}
						else
						{
							movedRect = movedPos.Control.BoundsRect;
						}
						// If the moved band headed its row, the next entry takes over Break (and
						// TempBreak, which StickControls copies into Break), so the remaining
						// bands keep their row once this one is removed.
						isBreak = movedPos.Break;
						if (isBreak && index + 1 < this.DockPositions.Count)
						{
							nextPos = this.DockPositions[index + 1] as TDockPos;
							if (!nextPos.Break)
							{
								nextPos.Break = true;
								nextPos.TempBreak = true;
								breakInserted = true;
							}
						}
						AppendBool(ref breaks, isBreak);
						AppendInt(ref indices, index);
						// Walks the continuation chain, recording each row's break flag, list
						// index and inset height, and handing breaks to the entries after them in
						// the same way.
						nextPos = movedPos.SubItem;
						while (nextPos != null)
						{
							AppendBool(ref breaks, nextPos.Break);
							dockIndex = this.DockPositions.IndexOf(nextPos);
							AppendInt(ref indices, dockIndex);
							AppendInt(ref heights, nextPos.Insets.Top + nextPos.Insets.Bottom);
							if ((nextPos.Break && dockIndex + 1 < this.DockPositions.Count))
							{
								followingPos = this.DockPositions[dockIndex + 1] as TDockPos;
								if (!followingPos.Break)
								{
									followingPos.Break = true;
								}
							}
							nextPos = nextPos.SubItem;
						}
						ExtCtrls.FreeDockPosList(this.DockPositions, movedPos);
					}
					else
					{
						if (!found)
						{
							if (object.Equals(child, control))
							{
								added = true;
							}
							InsertSorted(pending, child);
						}
					}
				}
				// New children go first, in top-left order from InsertSorted, so that each of them
				// sees the rows placed before it.
				for (i = 0; i < pending.Count; i++)
				{
					childRect = (pending[i] as TControl).BoundsRect;
					PlaceControl(pending[i] as TControl, childRect, ref breaks, ref indices, ref heights, null, breakInserted, Borland.Vcl.Units.ExtCtrls.defaultInsets, -1, -1, false);
				}
				if (movedIndex >= 0)
				{
					// The moved control is placed last, against the rows already settled.
					PlaceControl(control, movedRect, ref breaks, ref indices, ref heights, null, breakInserted, Borland.Vcl.Units.ExtCtrls.defaultInsets, -1, -1, true);
				}
				if (visibilityChanged)
				{
					Invalidate();
				}
			}
			finally
			{
				pending.Free();
			}
			return added;
		}

		/// <summary>
		/// Stores the corner size and repaints when it changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCornerEdge(TCornerEdge value)
		{
			if (value != this.CornerEdgeValue)
			{
				this.CornerEdgeValue = value;
				this.Repaint();
			}
		}

		/// <summary>
		/// Repaints only once a handle exists, so the constructor can set the default through this
		/// setter without painting.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetGradientStartColor(TColor value)
		{
			if (value != this.GradientStartColorValue)
			{
				this.GradientStartColorValue = value;
				if (HandleAllocated())
				{
					this.Repaint();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetGradientEndColor(TColor value)
		{
			if (value != this.GradientEndColorValue)
			{
				this.GradientEndColorValue = value;
				if (HandleAllocated())
				{
					this.Repaint();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetGradientDirection(TGradientDirection value)
		{
			if (value != this.GradientDirectionValue)
			{
				this.GradientDirectionValue = value;
				if (HandleAllocated())
				{
					this.Repaint();
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetDrawingStyle([In] TBandDrawingStyle value)
		{
			if (value != this.DrawStyle)
			{
				this.DrawStyle = value;
				if (HandleAllocated())
				{
					this.Repaint();
				}
			}
		}

		/// <summary>
		/// Returns the head entry (Parent null) of control, or null if the control has none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TDockPos FindDockPosition(TControl control)
		{
			for (int index = 0; index < this.DockPositions.Count; index++)
			{
				TDockPos dockPos = this.DockPositions[index] as TDockPos;
				if (dockPos.Parent == null && object.Equals(dockPos.Control, control))
				{
					return this.DockPositions[index] as TDockPos;
				}
			}
			return null;
		}

		/// <summary>
		/// Computes 1 while a band is being dragged or when the point lies on a band, and 0
		/// otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45084)]
		public virtual void CMDesignHitTest(ref TWMMouse Message)
		{
			TWMMouse mouse = Message;
			mouse.Result = (this.DraggedControl != null || this.HitTest(Message.XPos, Message.YPos) != null) ? new IntPtr(1) : IntPtr.Zero;
		}

		/// <summary>
		/// After the base handling, the key with code 17 pressed at run time, with AutoDrag on and
		/// a band under drag, switches to a drag of that control. The cursor's screen position is
		/// mapped into the bar's client coordinates before the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(48384)]
		public virtual void CNKeyDown(ref TWMKey Message)
		{
			base.CNKeyDown(ref Message);
			if (Message.CharCode == 17 && (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && AutoDrag && DraggedControl != null)
			{
				TDockPos dockPos = FindDockPosition(DraggedControl);
				if (dockPos != null)
				{
					if (dockPos.Control != null)
					{
						TPoint cursor;
						NativeMethods.GetCursorPos(out cursor);
						NativeMethods.MapWindowPoints(IntPtr.Zero, Handle, ref cursor, 1u);
						DragControl(dockPos.Control, cursor.X, cursor.Y, true);
					}
				}
			}
		}

		/// <summary>
		/// Draws through the message's device context when one is given, and detaches it
		/// afterwards. With a picture, result 1 reports the background as erased; without one, the
		/// client area is filled with Color and the base handler runs.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(20)]
		public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
		{
			if (Message.DeviceContext != IntPtr.Zero)
			{
				this.Canvas.Handle = Message.DeviceContext;
			}
			if (this.Picture.Graphic != null)
			{
				try
				{
					TRect client = ClientRect;
					bool wasPainting = this.IsPainting;
					this.IsPainting = true;
					try
					{
						// The bounds use <= so a partial tile also covers the right and bottom
						// edges. Example: a client 250 wide with a 100-wide picture gives columns
						// 2, drawn at 0, 100 and 200.
						int columns = (client.Right - client.Left) / Picture.Width;
						for (int column = 0; column <= columns; column++)
						{
							int rows = (client.Bottom - client.Top) / Picture.Height;
							for (int row = 0; row <= rows; row++)
							{
								Canvas.Draw(column * Picture.Width, row * Picture.Height, Picture.Graphic);
							}
						}
					}
					finally
					{
						this.IsPainting = wasPainting;
					}
				}
				finally
				{
					if (Message.DeviceContext != IntPtr.Zero)
					{
						this.Canvas.Handle = IntPtr.Zero;
					}
					Message.Result = new IntPtr(1);
				}
			}
			else
			{
				this.Canvas.Brush.Color = this.Color;
				this.Canvas.Brush.Style = TBrushStyle.bsSolid;
				this.Canvas.FillRect(ClientRect);
				base.WMEraseBkgnd(ref Message);
			}
		}

		/// <summary>
		/// Always allows the new size. Once a handle exists, it computes the extent needed along
		/// the axis the bar grows on. With Align left or right that is the width, otherwise the
		/// height: the furthest edge of any shown head band (its TempPos plus control size plus
		/// insets) plus the non-client border. At design time with no children it leaves the sizes
		/// alone.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool CanAutoSize(ref int NewWidth, ref int NewHeight)
		{
			TDockPos dockPos;
			bool result = true;
			if (HandleAllocated())
			{
				bool designing = (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0;
				if (!designing || ControlCount > 0)
				{
					TAlign align = Align;
					if (align == TAlign.alLeft || align == TAlign.alRight)
					{
						NewWidth = 0;
						for (int index = 0; index < this.DockPositions.Count; index++)
						{
							dockPos = this.DockPositions[index] as TDockPos;
							if (dockPos.Parent == null)
							{
								if (designing || dockPos.Control.Visible)
								{
									if (dockPos.TempPos.X + dockPos.Control.Width + dockPos.Insets.Left + dockPos.Insets.Right > NewWidth)
									{
										NewWidth = dockPos.TempPos.X + dockPos.Control.Width + dockPos.Insets.Left + dockPos.Insets.Right;
									}
								}
							}
						}
						NewWidth = NewWidth + (Width - ClientWidth);
					}
					else
					{
						NewHeight = 0;
						for (int index = 0; index < this.DockPositions.Count; index++)
						{
							dockPos = this.DockPositions[index] as TDockPos;
							if (dockPos.Parent == null)
							{
								if (designing || dockPos.Control.Visible)
								{
									if (dockPos.TempPos.Y + dockPos.Control.Height + dockPos.Insets.Top + dockPos.Insets.Bottom > NewHeight)
									{
										NewHeight = dockPos.TempPos.Y + dockPos.Control.Height + dockPos.Insets.Top + dockPos.Insets.Bottom;
									}
								}
							}
						}
						// Example: bands at TempPos.Y 0 and 26 with controls 22 high and insets
						// 2+2 give 26+22+4 = 52; with a border of Height−ClientHeight = 4 the
						// result is 56.
						NewHeight = NewHeight + (Height - ClientHeight);
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// A zero WParam also invalidates each child, so children repaint together with the band
		/// frames drawn around them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45108)]
		public virtual void CMInvalidate(ref TMessage Message)
		{
			if (Message.WParam == IntPtr.Zero)
			{
				int count = this.ControlCount;
				for (int index = 0; index < count; index++)
				{
					get_Controls(index).Invalidate();
				}
			}
			base.CMInvalidate(ref Message);
		}
		
		/// <summary>
		/// Removes the vertical and horizontal redraw class styles from the window class the base
		/// set up.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override unsafe void CreateParams(ref TCreateParams Params)
		{
			base.CreateParams(ref Params);
			fixed (TWndClassInfo* classInfo = &Params.WindowClass)
			{
				(*classInfo).style &= ~(CS_VREDRAW | CS_HREDRAW);
			}
		}

		/// <summary>
		/// Raises OnBandMove, which may change ARect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoBandMove(TControl Control, ref TRect ARect)
		{
			if (this.BandMoveHandler != null)
			{
				this.BandMoveHandler(this, Control, ref ARect);
			}
		}
		
		/// <summary>
		/// Raises OnBandPaint, which may change the rectangle and the painting options before
		/// PaintControlFrame draws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoBandPaint(TControl Control, TCanvas Canvas, ref TRect ARect, ref TBandPaintOptions Options)
		{
			if (BandPaintHandler != null)
			{
				BandPaintHandler(this, Control, Canvas, ref ARect, ref Options);
			}
		}
		
		/// <summary>
		/// Allows the move unless OnBeginBandMove sets the flag to false; MouseDown starts a band
		/// move only when this returns true.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool DoBeginBandMove(TControl Control)
		{
			bool allowMove = true;
			if (BeginBandMoveHandler != null)
			{
				BeginBandMoveHandler(this, Control, ref allowMove);
			}
			return allowMove;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoEndBandMove(TControl Control)
		{
			if (EndBandMoveHandler != null)
			{
				EndBandMoveHandler(this, Control);
			}
		}
		
		/// <summary>
		/// When a floating control enters the bar during a dock drag, with AutoDrag and AutoDock
		/// on, the bar takes it as the dragged control. It ends that drag and posts message 513 to
		/// its own window, with wParam 1 and lParam packing Left into the low 16 bits and Top into
		/// the high 16 bits. Example: Left 10, Top 3 gives 196618.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void DockOver(TDragDockObject Source, int X, int Y, TDragState State, ref bool Accept)
		{
			base.DockOver(Source, X, Y, State, ref Accept);
			if (AutoDrag && Accept && State == TDragState.dsDragEnter)
			{
				if (AutoDock && Source.Control.Floating)
				{
					DraggedControl = Source.Control;
					DraggedControl.EndDrag(true);
					int position = (ushort)DraggedControl.Left | ((ushort)DraggedControl.Top << 16);
					NativeMethods.PostMessage(Handle, 513u, new IntPtr(1), new IntPtr(position));
				}
			}
		}
		
		/// <summary>
		/// Acts only when the bar is visible, not loading, and the picture's graphic has a modified
		/// palette. Without a palette it just clears the flag. Otherwise it sends message 783 to
		/// the active parent form (sent at once while painting, posted otherwise), clears the flag
		/// and returns true. An inactive form leaves the flag set, so a later call tries again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool DoPaletteChange()
		{
			TGraphic graphic;
			TCustomForm form;
			bool changed = false;
			graphic = this.Picture.Graphic;
			if (Visible && (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && graphic != null && graphic.PaletteModified)
			{
				if (graphic.Palette == IntPtr.Zero)
				{
					graphic.PaletteModified = false;
				}
				else
				{
					form = Borland.Vcl.Units.Forms.GetParentForm(this, true);
					if (form != null && form.Active && form.HandleAllocated())
					{
						if (this.IsPainting)
						{
							form.Perform(783u, IntPtr.Zero, IntPtr.Zero);
						}
						else
						{
							NativeMethods.PostMessage(form.Handle, 783u, IntPtr.Zero, IntPtr.Zero);
						}
						changed = true;
						graphic.PaletteModified = false;
					}
				}
			}
			return changed;
		}
		
		/// <summary>
		/// OnBandDrag may veto the drag; if it is allowed, the control starts dragging at once
		/// through BeginDrag(true, -1). The return value tells MouseDown and MouseMove whether the
		/// drag took over.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool DragControl(TControl AControl, int X, int Y, [Optional, DefaultParameterValue(false)] bool KeepCapture)
		{
			bool allowDrag = true;
			if (AControl != null && (BandDragHandler != null))
			{
				BandDragHandler(this, AControl, ref allowDrag);
			}
			if (allowDrag)
			{
				AControl.BeginDrag(true, -1);
			}
			return allowDrag;
		}
		
		/// <summary>
		/// A RowCount of 0 becomes 1 before OnBandInfo, which may then change the insets, the
		/// preferred width and the row count.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetControlInfo(TControl AControl, ref TRect Insets, ref int PreferredSize, ref int RowCount)
		{
			if (RowCount == 0)
			{
				RowCount = 1;
			}
			if (BandInfoHandler != null)
			{
				BandInfoHandler(this, AControl, ref Insets, ref PreferredSize, ref RowCount);
			}
		}
		
		/// <summary>
		/// Returns the background picture's palette, or zero when no graphic is loaded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: THandle]
		protected internal override IntPtr GetPalette()
		{
			IntPtr palette = IntPtr.Zero;
			if (BackPicture.Graphic != null)
			{
				palette = BackPicture.Graphic.Palette;
			}
			return palette;
		}
		
		/// <summary>
		/// DockingDisabled forces CanDock to false; otherwise the base's answer stands.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void GetSiteInfo(TControl Client, ref TRect InfluenceRect, TPoint MousePos, ref bool CanDock)
		{
			base.GetSiteInfo(Client, ref InfluenceRect, MousePos, ref CanDock);
			CanDock = !CanDock || DockingDisabled ? false : true;
		}
		
		/// <summary>
		/// The dock position whose band (Pos, Width and Height) contains the point, among those of
		/// controls that are shown (or designed); null when the point is on no band.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal object DockPosAt(int X, int Y)
		{
			// The first match in list order wins; continuation entries count too, because they
			// carry the same control. Bounds are half-open: X equal to Pos.X + Width is outside.
			for (int index = 0; index < DockPositions.Count; index++)
			{
				TDockPos dockPos = DockPositions[index] as TDockPos;
				if (dockPos.Control.Visible || (TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0)
				{
					if (X >= dockPos.Pos.X && X < dockPos.Pos.X + dockPos.Width && Y >= dockPos.Pos.Y && Y < dockPos.Pos.Y + dockPos.Height)
						return dockPos;
				}
			}
			return null;
		}

		/// <summary>
		/// Returns the control whose band, or any row of it, lies under the point, or null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TControl HitTest(int X, int Y)
		{
			TDockPos dockPos = DockPosAt(X, Y) as TDockPos;
			return dockPos != null ? dockPos.Control : null;
		}
		
		/// <summary>
		/// Works only while the mouse is captured. The layout is rebuilt first, and the band is
		/// then looked up under the press point.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void MouseDown(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			base.MouseDown(Button, Shift, X, Y);
			TDockPos dockPos;
			if (MouseCapture)
			{
				ResetDockPositions(this);
				if (DraggedControl != null)
				{
					dockPos = FindDockPosition(DraggedControl);
				}
				else
				{
					dockPos = DockPosAt(X, Y) as TDockPos;
				}
				if (dockPos != null)
				{
					// Plain presses always go on to a band move, and so does any press at design
					// time. A run-time double-click first offers the control to DragControl and
					// starts a band move only if that drag is refused.
					if ((Shift & TShiftState.ssDouble) == 0 || ((!AutoDrag && (Shift & TShiftState.ssDouble) == 0) || ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0 || !DragControl(dockPos.Control, X, Y, false))))
					{
						if (DoBeginBandMove(dockPos.Control))
						{
							DraggedControl = dockPos.Control;
							// Pressing the control that was just removed only clears
							// StickyControl; any other press first commits all current positions
							// through StickControls.
							if (object.Equals(StickyControl, DraggedControl))
							{
								StickyControl = null;
							}
							else
							{
								StickControls();
							}
							DragOffset = Borland.Vcl.Units.Types.Point(dockPos.TempPos.X - X, dockPos.TempPos.Y - Y);
						}
					}
				}
			}
		}
		
		/// <summary>
		/// Moves the dragged control's head entry to the mouse point plus DragOffset, and sets
		/// TempPos and TempWidth (control width plus insets) to match.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void MouseMove(TShiftState Shift, int X, int Y)
		{
			base.MouseMove(Shift, X, Y);
			if (MouseCapture && DraggedControl != null)
			{
				TDockPos dockPos = FindDockPosition(DraggedControl);
				if (dockPos != null)
				{
					dockPos.Pos.X = X + DragOffset.X;
					dockPos.Pos.Y = Y + DragOffset.Y;
					dockPos.TempPos = dockPos.Pos;
					dockPos.TempWidth = dockPos.Control.Width + dockPos.Insets.Left + dockPos.Insets.Right;
					if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && AutoDrag)
					{
						// The margin is the control's height. Example: with a height of 22 and
						// ClientWidth 300, a band left of -22 or right of 322 is offered to
						// DragControl; if accepted, the realign is skipped.
						int margin = dockPos.Control.Height;
						if ((dockPos.Pos.X < -margin || dockPos.Pos.Y < -margin || dockPos.Pos.X > ClientWidth + margin || dockPos.Pos.Y > ClientHeight + margin) && DragControl(dockPos.Control, X, Y, true))
						{
							return;
						}
					}
					RealignControls(dockPos.Control);
				}
			}
		}
		
		/// <summary>
		/// DraggedControl is cleared before StickControls and OnEndBandMove run, so handlers
		/// already see no drag in progress; the base handler runs last.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void MouseUp(TMouseButton Button, TShiftState Shift, int X, int Y)
		{
			if (DraggedControl != null)
			{
				TControl control = DraggedControl;
				DraggedControl = null;
				if (object.Equals(StickyControl, control))
				{
					StickyControl = null;
				}
				else
				{
					StickControls();
				}
				DoEndBandMove(control);
			}
			base.MouseUp(Button, Shift, X, Y);
		}
		
		/// <summary>
		/// The defaults depend on DrawingStyle; OnBandPaint may then change them. The steps run in
		/// order: frame edge, rounded clip path, two-layer gradient, grabber.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void PaintControlFrame(TCanvas Canvas, TControl AControl, ref TRect ARect)
		{
			CanvasRect frame = new CanvasRect();
			frame.Canvas = Canvas;
			TBandPaintOptions options;
			if (DrawStyle == TBandDrawingStyle.dsGradient)
			{
				options = TBandPaintOptions.bpoGrabber | TBandPaintOptions.bpoGradient | TBandPaintOptions.bpoRoundRect;
			}
			else
			{
				options = TBandPaintOptions.bpoGrabber | TBandPaintOptions.bpoFrame;
			}
			DoBandPaint(AControl, frame.Canvas, ref ARect, ref options);
			if ((options & TBandPaintOptions.bpoFrame) != 0)
			{
				NativeMethods.DrawEdge(frame.Canvas.Handle, ref ARect, 4u, 15u);
			}
			if ((options & TBandPaintOptions.bpoRoundRect) != 0)
			{
				NativeMethods.BeginPath(frame.Canvas.Handle);
				TCanvas outline = frame.Canvas;
				// Nine points trace an octagon that returns to its start, cutting CornerEdge off
				// every corner. Example: with a value of 5 and rect (0,0,100,30) the points are
				// (5,0),(95,0),(100,5),(100,25),(95,30),(5,30),(0,25),(0,5),(5,0).
				TPoint[] corners = new TPoint[9];
				corners[0] = Borland.Vcl.Units.Types.Point(ARect.Left + (int)CornerEdge, ARect.Top);
				corners[1] = Borland.Vcl.Units.Types.Point(ARect.Right - (int)CornerEdge, ARect.Top);
				corners[2] = Borland.Vcl.Units.Types.Point(ARect.Right, ARect.Top + (int)CornerEdge);
				corners[3] = Borland.Vcl.Units.Types.Point(ARect.Right, ARect.Bottom - (int)CornerEdge);
				corners[4] = Borland.Vcl.Units.Types.Point(ARect.Right - (int)CornerEdge, ARect.Bottom);
				corners[5] = Borland.Vcl.Units.Types.Point(ARect.Left + (int)CornerEdge, ARect.Bottom);
				corners[6] = Borland.Vcl.Units.Types.Point(ARect.Left, ARect.Bottom - (int)CornerEdge);
				corners[7] = Borland.Vcl.Units.Types.Point(ARect.Left, ARect.Top + (int)CornerEdge);
				corners[8] = Borland.Vcl.Units.Types.Point(ARect.Left + (int)CornerEdge, ARect.Top);
				outline.Polyline(corners);
				NativeMethods.EndPath(frame.Canvas.Handle);
				NativeMethods.SelectClipPath(frame.Canvas.Handle, 5);
			}
			if ((options & TBandPaintOptions.bpoGradient) != 0)
			{
				// The outer fill uses a lightened start colour and a darkened end colour. The
				// inner fill, inset by the pen width, uses the plain colours, which leaves a
				// border of the outer fill.
				GraphUtil.GradientFillCanvas(frame.Canvas, GraphUtil.GetHighLightColor(GradientStartColor, 19), GraphUtil.GetShadowColor(GradientEndColor, -50), ARect, GradientDirection);
				frame.Rect = ARect;
				NativeMethods.InflateRect(ref frame.Rect, -frame.Canvas.Pen.Width, -frame.Canvas.Pen.Width);
				GraphUtil.GradientFillCanvas(frame.Canvas, GradientStartColor, GradientEndColor, frame.Rect, GradientDirection);
			}
			if ((options & TBandPaintOptions.bpoGrabber) != 0)
			{
				// With themes, the rebar gripper element is drawn 5 pixels wide from Left+2;
				// without them, DrawGrabber draws a 2-pixel bar from Left+3.
				if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
				{
					TThemedElementDetails details = Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(TThemedRebar.trGripper);
					frame.Rect = Borland.Vcl.Units.Types.Rect(ARect.Left + 2, ARect.Top + 2, ARect.Left + 5 + 2, ARect.Bottom - 3);
					Borland.Vcl.Units.Themes.ThemeServices().DrawElement(frame.Canvas.Handle, details, frame.Rect);
				}
				else
				{
					frame.Rect = Borland.Vcl.Units.Types.Rect(ARect.Left + 3, ARect.Top + 2, ARect.Left + 3 + 2, ARect.Bottom - 3);
					DrawGrabber(ref frame);
				}
			}
		}
		
		/// <summary>
		/// When a child leaves the bar, its drag ends, its entry is removed, the bar resizes itself
		/// if AutoSize is on, and it repaints. Insertions are left to the base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void ControlListChange(bool Inserting, TControl Child)
		{
			base.ControlListChange(Inserting, Child);
			if (!Inserting)
			{
				if (object.Equals(Child, DraggedControl))
				{
					DraggedControl = null;
				}
				RemoveDockPosition(Child);
				if (AutoSize)
				{
					AdjustSize();
				}
				Invalidate();
			}
		}
		
		/// <summary>
		/// Redeclares the inherited property as protected internal; both accessors pass straight to
		/// the base.
		/// </summary>
		protected internal new bool AutoSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.AutoSize;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.AutoSize = value;
			}
		}
		
		protected internal new TBevelKind BevelKind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.BevelKind;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.BevelKind = value;
			}
		}
		
		protected internal new bool DockSite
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
		
		/// <summary>
		/// Writes go through SetCornerEdge so a change repaints.
		/// </summary>
		protected internal TCornerEdge CornerEdge
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.CornerEdgeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetCornerEdge(value);
			}
		}
		
		protected internal TGradientDirection GradientDirection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GradientDirectionValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetGradientDirection(value);
			}
		}
		
		protected internal TColor GradientEndColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GradientEndColorValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetGradientEndColor(value);
			}
		}
		
		protected internal TColor GradientStartColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.GradientStartColorValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetGradientStartColor(value);
			}
		}
		
		/// <summary>
		/// Tells streaming whether GradientEndColor differs from its default.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal bool stored_GradientEndColor()
		{
			return HasCustomGradientEndColor();
		}
		
		protected internal TBandDrawingStyle DrawingStyle
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.DrawStyle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetDrawingStyle(value);
			}
		}
		
		/// <summary>
		/// Reading returns the bar's own picture; writing copies into it through AssignPicture.
		/// </summary>
		[Browsable(false)]
		public TPicture Picture
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return BackPicture;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				AssignPicture(value);
			}
		}
		
		protected internal bool RowSnap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.RowSnapEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetRowSnap(value);
			}
		}
		
		protected internal TRowSize RowSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.RowSizeValue;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				SetRowSize(value);
			}
		}
		
		/// <summary>
		/// Checked by DockOver before it takes over a floating control.
		/// </summary>
		protected internal bool AutoDock
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.AutoDockEnabled;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.AutoDockEnabled = value;
			}
		}
		
		/// <summary>
		/// Enables handing a band over to a real drag from MouseDown, MouseMove, CNKeyDown and
		/// DockOver.
		/// </summary>
		protected internal bool AutoDrag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.AutoDrag2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				this.AutoDrag2 = value;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TBandDragEvent get_OnBandDrag()
		{
			return BandDragHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnBandDrag(TBandDragEvent Value)
		{
			this.BandDragHandler = Value;
		}
		
		/// <summary>
		/// Single-handler event: add replaces any handler already set, and remove clears it only
		/// when given the same delegate. Accessors lock the instance.
		/// </summary>
		[Browsable(false)]
		protected internal event TBandDragEvent OnBandDrag
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnBandDrag(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (BandDragHandler == value)
				{
					set_OnBandDrag(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TBandInfoEvent get_OnBandInfo()
		{
			return BandInfoHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnBandInfo(TBandInfoEvent Value)
		{
			this.BandInfoHandler = Value;
		}
		
		/// <summary>
		/// Same single-handler behaviour as OnBandDrag; GetControlInfo calls the handler.
		/// </summary>
		[Browsable(false)]
		protected internal event TBandInfoEvent OnBandInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnBandInfo(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (BandInfoHandler == value)
				{
					set_OnBandInfo(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TBandMoveEvent get_OnBandMove()
		{
			return BandMoveHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnBandMove(TBandMoveEvent Value)
		{
			this.BandMoveHandler = Value;
		}
		
		/// <summary>
		/// Same single-handler behaviour; DoBandMove calls the handler.
		/// </summary>
		[Browsable(false)]
		protected internal event TBandMoveEvent OnBandMove
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnBandMove(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (BandMoveHandler == value)
				{
					set_OnBandMove(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TBandPaintEvent get_OnBandPaint()
		{
			return BandPaintHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnBandPaint(TBandPaintEvent Value)
		{
			this.BandPaintHandler = Value;
		}
		
		/// <summary>
		/// Same single-handler behaviour; DoBandPaint calls the handler.
		/// </summary>
		[Browsable(false)]
		protected internal event TBandPaintEvent OnBandPaint
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnBandPaint(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (BandPaintHandler == value)
				{
					set_OnBandPaint(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TBeginBandMoveEvent get_OnBeginBandMove()
		{
			return BeginBandMoveHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnBeginBandMove(TBeginBandMoveEvent Value)
		{
			this.BeginBandMoveHandler = Value;
		}
		
		/// <summary>
		/// Same single-handler behaviour; DoBeginBandMove calls the handler.
		/// </summary>
		[Browsable(false)]
		protected internal event TBeginBandMoveEvent OnBeginBandMove
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnBeginBandMove(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (BeginBandMoveHandler == value)
				{
					set_OnBeginBandMove(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TEndBandMoveEvent get_OnEndBandMove()
		{
			return EndBandMoveHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnEndBandMove(TEndBandMoveEvent Value)
		{
			this.EndBandMoveHandler = Value;
		}
		
		/// <summary>
		/// Same single-handler behaviour; DoEndBandMove calls the handler.
		/// </summary>
		[Browsable(false)]
		protected internal event TEndBandMoveEvent OnEndBandMove
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnEndBandMove(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (EndBandMoveHandler == value)
				{
					set_OnEndBandMove(null);
				}
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal TNotifyEvent get_OnPaint()
		{
			return PaintHandler;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		protected internal void set_OnPaint(TNotifyEvent Value)
		{
			this.PaintHandler = Value;
		}
		
		[Browsable(false)]
		protected internal event TNotifyEvent OnPaint
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnPaint(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (PaintHandler == value)
				{
					set_OnPaint(null);
				}
			}
		}
		
		/// <summary>
		/// Sets the defaults: a 100×50 bar with 26-pixel rows and snapping, AutoDrag and AutoDock
		/// on, a vertical gradient and medium corners. The picture's change notifications are wired
		/// to OnPictureChanged. The gradient setters run before any handle exists, so they do not
		/// repaint.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TCustomControlBar(Component AOwner) : base(AOwner)
		{
			ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csOpaque | TControlStyle.csDoubleClicks | TControlStyle.csParentBackground;
			Width = 100;
			Height = 50;
			AutoDrag2 = true;
			AutoDockEnabled = true;
			DrawStyle = TBandDrawingStyle.dsNormal;
			DockPositions = new TList();
			BackPicture = new TPicture();
			BackPicture.set_OnChange(OnPictureChanged);
			RowSizeValue = (TRowSize)26;
			RowSnapEnabled = true;
			BevelKind = TBevelKind.bkTile;
			DoubleBuffered = true;
			DockSite = true;
			GradientStartColor = Borland.Vcl.Units.Graphics.clWindow;
			GradientEndColor = GraphUtil.GetShadowColor(Borland.Vcl.Units.Graphics.clBtnFace, -25);
			GradientDirection = TGradientDirection.gdVertical;
			CornerEdge = TCornerEdge.ceMedium;
		}

		/// <summary>
		/// Runs once, guarded by Disposed_. It frees every entry, then the list and the picture,
		/// before the base disposes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				int count = this.DockPositions.Count;
				for (int index = 0; index < count; index++)
				{
					if (DockPositions[index] != null)
					{
						(DockPositions[index] as TDockPos).Free();
					}
				}
				DockPositions.Free();
				BackPicture.Free();
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Does nothing, so the band layout is never mirrored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void FlipChildren(bool AllLevels)
		{
		}
		
		/// <summary>
		/// Commits the current layout into each entry. Heads take the control's top-left minus the
		/// insets, and continuations sit directly under their parent's Pos and Height. Every
		/// entry's width becomes the control width plus insets, and Break takes TempBreak.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void StickControls()
		{
			int count = DockPositions.Count;
			for (int index = 0; index < count; index++)
			{
				if (DockPositions[index] != null)
				{
					TDockPos dockPos = DockPositions[index] as TDockPos;
					if (dockPos.Parent != null)
					{
						dockPos.Pos = Borland.Vcl.Units.Types.Point(dockPos.Parent.Pos.X, dockPos.Parent.Pos.Y + dockPos.Parent.Height);
					}
					else
					{
						dockPos.Pos = dockPos.Control.BoundsRect.TopLeft;
						dockPos.Pos.X -= dockPos.Insets.Left;
						dockPos.Pos.Y -= dockPos.Insets.Top;
					}
					dockPos.Width = dockPos.Control.Width + dockPos.Insets.Left + dockPos.Insets.Right;
					dockPos.Break = dockPos.TempBreak;
				}
			}
		}

		/// <summary>
		/// Class metadata for TCustomControlBar, chained to the TCustomControl metadata as its
		/// parent.
		/// </summary>
		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public class ControlBarClassInfo : TCustomControl.ControlClassInfo
		{
			public static ControlBarClassInfo Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ControlBarClassInfo() : base()
			{
				FInstanceTypeHandle = typeof(TCustomControlBar).TypeHandle;
				FClassParent = TCustomControl.ControlClassInfo.Instance;
			}

			/// <summary>
			/// Creates the shared Instance and makes sure TCustomControlBar's own class constructor
			/// has run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ControlBarClassInfo()
			{
				Instance = new ControlBarClassInfo();
				RuntimeHelpers.RunClassConstructor(typeof(TCustomControlBar).TypeHandle);
			}

			/// <summary>
			/// Builds a new bar owned by AOwner.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance(Component AOwner)
			{
				object instance = new TCustomControlBar(AOwner);
				return instance;
			}
		}
	}
}
