using System;
using System.Windows.Forms;
using System.Drawing;

using Borland.Delphi;

namespace Borland.Vcl
{
    [TUnitName("Borland.Vcl.Controls")]
    public class TDockTree : IDockManager, IDisposable
    {
		private const int WM_SETCURSOR = 0x0020;
		private const int WM_MOUSEMOVE = 0x0200;
		private const int WM_LBUTTONDOWN = 0x0201;
		private const int WM_LBUTTONUP = 0x0202;
		private const int WM_LBUTTONDBLCLK = 0x0203;
		private const int WM_RBUTTONDOWN = 0x0204;
		private const int WM_RBUTTONUP = 0x0205;
		private const int WM_RBUTTONDBLCLK = 0x0206;
		private const int CM_HINTSHOW = 45360;
		private const int CM_DOCKNOTIFICATION = 45378;
		private const uint CM_VISIBLECHANGED = 45067;
		private const int PM_NOREMOVE = 0;
		private const int HTCLIENT = 1;
		private const uint PATINVERT = 0x005A0049;
		private const uint DCX_CACHE = 0x0002;
		private const uint DCX_CLIPSIBLINGS = 0x0010;
		private const uint DCX_LOCKWINDOWUPDATE = 0x0400;
		private const uint DFC_CAPTION = 1;
		private const uint DFCS_CAPTIONCLOSE = 0;

		internal int SplitterWidth;
		internal TBrush SplitterBrush;
		internal TWinControl FDockSite;
		internal int CaptionHeight;
		internal bool IsHorizontalDock;
		internal TRect LastClientRect;
		internal TWndMethod PreviousWndProc;
		internal TDockZone ReplacingZone;
		internal double ScaleFactor;
		internal TDockOrientation ResizeOrientation;
		internal int NewZoneHalfSize;
		internal TPoint DragPoint;
		internal IntPtr DragWindowDc;
		internal IntPtr DragWindowHandle;
		internal TDockZone SizingZone;
		internal TDockZone RootZone;
		internal int RootZoneSize;
		internal int UpdateLevel;
		internal int StreamSignature;
		internal bool UseRelativeSizes;
		protected internal bool Disposed_;
        
		internal void UpdateDockedControl( TControl a ,bool b){
			TDockZone c;
			c = FindZoneForControl(a);
			if ( c != null) {
				if (b) {
					ShowZone(this,c);
				}
				else {
					HideZone(this,c);
				}
				FDockSite.Invalidate();
			}
			else {
				// A control that becomes visible without a zone is inserted next to whatever zone
				// lies at its top-left corner.
				if (b) {
					TControl e;
					TDockZone f;
					int h;
					f = FindZoneAtPoint(Borland.Vcl.Units.Types.Point(a.Left, a.Top), out h);
					if ( f != null) {
						e = f.Control;
					}
					else {
						e = null;
					}
					InsertControl(a, GetInsertAlign(a, e), e);
				}
			}
		}
        
		/// <summary>
		/// Sizes are stored in hundredths of a percent, so 10000 is the whole reference.
		/// PercentOfSize(2500, 1920) = 480.
		/// </summary>
		internal int PercentOfSize(  int a ,  int b){
			int c;
			c = (int)checked((long)Math.Round(a / 10000.0 * b));
			return c;
		}
        
		/// <summary>
		/// This is the inverse of PercentOfSize: SizeToPercent(480, 1920) = 2500. A zero reference
		/// gives 0 instead of dividing by zero.
		/// </summary>
		internal int SizeToPercent(  int a ,  int b){
			int c;
			if (b != 0) {
				c = (int)checked((long)Math.Round(a / (double)b * 10000.0));
			}
			else {
				c = 0;
			}
			return c;
		}
        
		/// <summary>
		/// PATINVERT XORs the pattern, so drawing the same frame twice erases it. Every draw must
		/// be paired with a second draw at the same DragPoint.
		/// </summary>
		internal void DrawSplitterFrame(){
			TRect a = default(TRect);
			if ( SizingZone != null) {
				if (SizingZone.Parent.Orientation == TDockOrientation.doHorizontal) {
					a.Left = SizingZone.Left;
					a.Top = DragPoint.Y - SplitterWidth / 2;
					a.Right = a.Left + SizingZone.Width;
					a.Bottom = a.Top + SplitterWidth;
				}
				else {
					a.Left = DragPoint.X - SplitterWidth / 2;
					a.Top = SizingZone.Top;
					a.Right = a.Left + SplitterWidth;
					a.Bottom = a.Top + SizingZone.Height;
				}
				IntPtr b;
				b = Interop.NativeMethods.SelectObject(DragWindowDc, SplitterBrush.Handle);
				Interop.NativeMethods.PatBlt(DragWindowDc, a.Left, a.Top, a.Right - a.Left, a.Bottom - a.Top, PATINVERT);
				Interop.NativeMethods.SelectObject(DragWindowDc, b);
			}
		}
        
		internal TDockZone FindZoneForControl( TControl a){
			App.DockZoneSearch.DockPair b = default(App.DockZoneSearch.DockPair);
			b.Control = a;
			b.Zone = null;
			if ((b.Control != null) && (RootZone != null)) {
				SearchZone(ref b, RootZone);
			}
			return b.Zone;
		}
        
		internal void ForEachZone( TDockZone a ,TForEachZoneProc b){
			ZoneCallbackModels.ZoneCallbackHolder c = default(ZoneCallbackModels.ZoneCallbackHolder);
			c.ZoneProc = b;
			if ( a == null) {
				a = RootZone;
			}
			VisitZone(ref c, a);
		}
        
		/// <summary>
		/// The upper limit is the next sibling's limit, or the zone's own end when it has no next
		/// sibling. FindMinLimit then lowers it to the nearest larger limit of any visible zone
		/// split the same way.
		/// </summary>
		internal int GetZoneUpperLimit( TDockZone a){
			App.DockZoneLimits.DockInfo b = default(App.DockZoneLimits.DockInfo);
			b.Zone = a;
			if ( b.Zone.NextSibling != null) {
				b.Position = b.Zone.NextSibling.ZoneLimit;
			}
			else {
				b.Position = b.Zone.ZoneLimit + b.Zone.LimitSize;
			}
			FindMinLimit(ref b, RootZone.FirstChild);
			return b.Position;
		}
        
		/// <summary>
		/// When b is null, the whole tree is wrapped in a new root. The old root's limit and
		/// RootZoneSize swap roles because the orientation changes.
		/// </summary>
		internal void InsertNewParent( TDockZone a ,TDockZone b ,TDockOrientation c ,bool e){
			TDockZone f;
			f = new TDockZone(this);
			f.Orientation = c;
			if ( b == null) {
				f.ZoneLimit = RootZoneSize;
				RootZoneSize = RootZone.ZoneLimit;
				ResizeOrientation = c;
				// Limits along the new orientation are halved so the existing layout fits in one
				// half. With a root limit of 400, a child ending at 400 ends at 200.
				ScaleFactor = 0.5;
				if (e) {
					f.FirstChild = RootZone;
					RootZone.Parent = f;
					RootZone.NextSibling = a;
					a.PrevSibling = RootZone;
					a.Parent = f;
					RootZone = f;
					ForEachZone(f.FirstChild,new TForEachZoneProc(ScaleZoneLimit));
				}
				else {
					f.FirstChild = a;
					RootZone.Parent = f;
					RootZone.PrevSibling = a;
					a.NextSibling = RootZone;
					a.Parent = f;
					RootZone = f;
					ForEachZone(f.FirstChild,new TForEachZoneProc(ScaleZoneLimit));
					NewZoneHalfSize = RootZone.ZoneLimit / 2;
					// When a goes first, the halved layout is shifted into the second half (200
					// becomes 400 again), and a takes the first half.
					ForEachZone(f.FirstChild,new TForEachZoneProc(GrowZoneLimit));
					a.ZoneLimit = RootZone.ZoneLimit / 2;
				}
				ForEachZone(null,new TForEachZoneProc(UpdateZone));
			}
			else {
				f.ZoneLimit = b.ZoneLimit;
				f.Parent = b.Parent;
				f.PrevSibling = b.PrevSibling;
				if ( f.PrevSibling != null) {
					f.PrevSibling.NextSibling = f;
				}
				f.NextSibling = b.NextSibling;
				if ( f.NextSibling != null) {
					f.NextSibling.PrevSibling = f;
				}
				if (object.Equals(f.Parent.FirstChild, b)) {
					f.Parent.FirstChild = f;
				}
				a.Parent = f;
				b.Parent = f;
				if (e) {
					f.FirstChild = b;
					b.PrevSibling = null;
					b.NextSibling = a;
					a.PrevSibling = b;
				}
				else {
					f.FirstChild = a;
					b.PrevSibling = a;
					b.NextSibling = null;
					a.NextSibling = b;
				}
			}
			f.ResetChildren();
			f.ResetZoneLimits();
			ForEachZone(null,new TForEachZoneProc(UpdateZone));
		}
        
		/// <summary>
		/// When b is null, the zone attaches at the start or end of the root's children. A true c
		/// places it after b.
		/// </summary>
		internal void AttachZone( TDockZone a ,TDockZone b ,bool c){
			if ( b == null) {
				b = RootZone.FirstChild;
				if (c) {
					while (b.NextSibling != null) {
						b = b.NextSibling;
					}
				}
			}
			if (c) {
				a.Parent = b.Parent;
				a.PrevSibling = b;
				a.NextSibling = b.NextSibling;
				if ( a.NextSibling != null) {
					a.NextSibling.PrevSibling = a;
				}
				b.NextSibling = a;
			}
			else {
				a.NextSibling = b;
				a.PrevSibling = b.PrevSibling;
				if ( a.PrevSibling != null) {
					a.PrevSibling.NextSibling = a;
				}
				b.PrevSibling = a;
				a.Parent = b.Parent;
				if (object.Equals(a.Parent.FirstChild, b)) {
					a.Parent.FirstChild = a;
				}
			}
			b.Parent.ResetChildren();
			b.Parent.ResetZoneLimits();
		}
        
		/// <summary>
		/// Flag 1 means the point is on the body of a control docked here. A point on a control
		/// hosted elsewhere returns null with flag 0. Only empty areas are hit-tested for splitters
		/// and captions.
		/// </summary>
		internal TDockZone FindZoneAtPoint( TPoint a , out int b){
			TControl e;
			App.Docking.DockInfo c = default(App.Docking.DockInfo);
			c.Origin = a;
			c.DockZone = null;
			b = 0;

			e = FindControlAtPos(c.Origin);
			if ((e != null) && object.Equals(e.HostDockSite, FDockSite)) {
				c.DockZone = FindZoneForControl(e);
				if ( c.DockZone != null) {
					b = 1;
				}
			}
			else {
				if ((RootZone.FirstVisibleChild() != null) && (e == null)) {
					HitTestZone(ref b, this, ref c, RootZone.FirstVisibleChild());
				}
			}
			return c.DockZone;
		}
        
		/// <summary>
		/// This frees the zone's descendants, unlinks it from its siblings and clears RootZone when
		/// the root itself is deleted.
		/// </summary>
		internal void DeleteZone( TDockZone a){
			if ( a != null) {
				if ( a.FirstChild != null) {
					FreeZoneTree(a.FirstChild);
				}
				if ( a.PrevSibling != null) {
					a.PrevSibling.NextSibling = a.NextSibling;
				}
				else {
					if ( a.Parent != null) {
						a.Parent.FirstChild = a.NextSibling;
					}
				}
				if ( a.NextSibling != null) {
					a.NextSibling.PrevSibling = a.PrevSibling;
				}
				if (object.Equals(a, RootZone)) {
					RootZone = null;
				}
				a.Free();
			}
		}
        
		internal void RemoveZone( TDockZone a){
			int b;
			TDockZone c;
			if ( a == null) {
				throw new System.Exception( Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts),"@SConNoDock@1")  +                    Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts),"@SConTryAgain@1"));
			}
			if ( a.Control == null) {
				throw new System.Exception( Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts),"@SConNoClientToUndock@1")  +                    Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts),"@SConTryAgain@1"));
			}
			// Removal depends on the sibling count. A lone child empties the root. With two
			// children, the survivor replaces their parent. With more, the neighbours close the
			// gap.
			b = a.Parent.ChildCount;
			if (b == 1) {
				RootZone.FirstChild = null;
				RootZone.Orientation = TDockOrientation.doNoOrient;
			}
			else {
				if (b == 2) {
					if ( a.PrevSibling == null) {
						c = a.NextSibling;
					}
					else {
						c = a.PrevSibling;
					}
					if ( c.Control != null) {
						// A surviving control zone under the root becomes the sole child spanning
						// the root. Deeper down, the parent takes over its control instead.
						if (a.Parent.Equals(RootZone)) {
							RootZone.FirstChild = c;
							c.PrevSibling = null;
							c.NextSibling = null;
							c.ZoneLimit = RootZone.LimitSize;
							c.Update();
						}
						else {
							a.Parent.Orientation = TDockOrientation.doNoOrient;
							a.Parent.Control = c.Control;
							a.Parent.FirstChild = null;
							c.Free();
						}
						ForEachZone(a.Parent,new TForEachZoneProc(UpdateZone));
					}
					else {
						// A surviving container under the root becomes the new root. Its limit is
						// stretched to RootZoneSize and the two values swap, as in
						// InsertNewParent.
						if (a.Parent.Equals(RootZone)) {
							c.ExpandZoneLimit(RootZoneSize);
							RootZoneSize = RootZone.ZoneLimit;
							RootZone.Free();
							RootZone = c;
							c.NextSibling = null;
							c.PrevSibling = null;
							c.Parent = null;
							UpdateAll();
						}
						else {
							// The survivor's children are spliced into the grandparent in place of
							// the parent, and the parent and the survivor are freed.
							if ( c.FirstChild != null) {
								c.FirstChild.PrevSibling = a.Parent.PrevSibling;
								if ( c.FirstChild.PrevSibling == null) {
									a.Parent.Parent.FirstChild = c.FirstChild;
								}
								else {
									c.FirstChild.PrevSibling.NextSibling = c.FirstChild;
								}
								TDockZone e;
								e = c.FirstChild;
								e.Parent = a.Parent.Parent;
								if ( e.NextSibling != null) {
									do {
										e = e.NextSibling;
										e.Parent = a.Parent.Parent;
									} while (!( e.NextSibling == null));
								}
								e.NextSibling = a.Parent.NextSibling;
								if ( e.NextSibling != null) {
									e.NextSibling.PrevSibling = e;
								}
								ForEachZone(e.Parent,new TForEachZoneProc(UpdateZone));
								a.Parent.Free();
								c.Free();
							}
							else {
								c.Parent.FirstChild = null;
								c.Free();
							}
						}
					}
				}
				else {
					if ( a.PrevSibling == null) {
						a.Parent.FirstChild = a.NextSibling;
						a.NextSibling.PrevSibling = null;
						a.NextSibling.Update();
					}
					else {
						a.PrevSibling.NextSibling = a.NextSibling;
						if ( a.NextSibling != null) {
							a.NextSibling.PrevSibling = a.PrevSibling;
						}
						// The previous sibling grows to cover the removed zone's span.
						a.PrevSibling.ExpandZoneLimit(a.ZoneLimit);
						a.PrevSibling.Update();
					}
					ForEachZone(a.Parent,new TForEachZoneProc(UpdateZone));
				}
			}
			a.Free();
		}
        
		internal void ScaleZoneLimit( TDockZone a){
			if (a != null && a != null) {
				if (a.Parent.Orientation == ResizeOrientation) {
					a.ZoneLimit = (int)checked((long)Math.Round(a.ZoneLimit * ScaleFactor));
				}
			}
		}
        
		internal void FitZoneToSite( TDockZone a){
			if ( a == null) {
				a = RootZone.FirstChild;
			}
			FitZoneLimits(this, a);
			FDockSite.Invalidate();
		}
        
		internal void GrowZoneLimit( TDockZone a){
			if (a != null && ! (object.Equals(a, RootZone)) && a.Parent.Orientation == ResizeOrientation) {
				a.ZoneLimit = a.ZoneLimit + NewZoneHalfSize;
			}
		}
        
		internal void BeginSplitterDrag( TDockZone a ,TPoint b){
			SizingZone = a;
			Borland.Vcl.Units.Controls.Mouse.Capture = FDockSite.Handle;
			DragWindowHandle = FDockSite.Handle;
			DragWindowDc = Interop.NativeMethods.GetDCEx(DragWindowHandle, IntPtr.Zero, DCX_CACHE | DCX_CLIPSIBLINGS | DCX_LOCKWINDOWUPDATE);
			DragPoint = b;
			DrawSplitterFrame();
		}
        
		internal void EndSplitterDrag(){
			Borland.Vcl.Units.Controls.Mouse.Capture = System.IntPtr.Zero;
			// This XOR draw erases the last frame, and it must happen before the DC is released.
			DrawSplitterFrame();
			Interop.NativeMethods.ReleaseDC(DragWindowHandle, DragWindowDc);
			// The frame is centred on DragPoint, and ZoneLimit is the far edge of the splitter.
			// With SplitterWidth 4 and DragPoint.Y 100, the frame covers 98..102 and ZoneLimit
			// becomes 102.
			if (SizingZone.Parent.Orientation == TDockOrientation.doHorizontal) {
				SizingZone.ZoneLimit = DragPoint.Y + SplitterWidth / 2;
			}
			else {
				SizingZone.ZoneLimit = DragPoint.X + SplitterWidth / 2;
			}
			FitZoneToSite(SizingZone.Parent);
			ForEachZone(SizingZone.Parent,new TForEachZoneProc(UpdateZone));
			SizingZone = null;
		}
        
		/// <summary>
		/// Zone updates are suppressed inside BeginUpdate/EndUpdate, and EndUpdate refreshes
		/// everything once.
		/// </summary>
		internal void UpdateZone( TDockZone a){
			if (UpdateLevel == 0) {
				a.Update();
			}
		}
        
		internal void DispatchWndProc( ref TMessage a){
			WndProc(ref a);
		}
        
		/// <summary>
		/// The 12 pixels reserved for the caption equal the default CaptionHeight. They sit on the
		/// left for top and bottom aligned sites and on the top otherwise.
		/// </summary>
		protected internal virtual void AdjustDockRect( TControl Control, ref TRect ARect){
			TAlign a;
			a = FDockSite.Align;
			if (a >= TAlign.alTop && a <= TAlign.alBottom) {
				ARect.Left = ARect.Left + 12;
			}
			else {
				ARect.Top = ARect.Top + 12;
			}
		}
        
		protected internal virtual void AdjustFrameRect( TControl Control, ref TRect ARect){
			int a;
			ARect.Left = ARect.Left - 2 * (ARect.Left - Control.Left);
			ARect.Top = ARect.Top - 2 * (ARect.Top - Control.Top);
			ARect.Right = ARect.Right - 2 * (Control.Width - (ARect.Right - ARect.Left));
			a = 2 * (Control.Height - (ARect.Bottom - ARect.Top));
			if (a > 0) {
				ARect.Bottom = ARect.Bottom - a;
			}
		}
        
		protected internal void BeginUpdate(){
			UpdateLevel = UpdateLevel + 1;
		}

		void IDockManager.BeginUpdate()
		{
			this.BeginUpdate();
		}
        
		protected internal void EndUpdate(){
			UpdateLevel = UpdateLevel - 1;
			// The count never stays below zero, so an extra EndUpdate only triggers a refresh.
			if (UpdateLevel <= 0) {
				UpdateLevel = 0;
				UpdateAll();
			}
		}

		void IDockManager.EndUpdate()
		{
			this.EndUpdate();
		}
        
		protected internal TControl FindControlAtPos( TPoint Pos){
			TControl a;
			int b;
			for (b = FDockSite.ControlCount - 1; b >= 0; b--) {
				a = FDockSite.get_Controls(b);
				if ((a.Visible) && (! (a is TWinControl) || (a is TWinControl && ((TWinControl) a).Showing))) {
					TPoint c;
					c = Borland.Vcl.Units.Types.Point(Pos.X - a.Left, Pos.Y - a.Top);
					if (Borland.Vcl.Units.Types.PtInRect(a.ClientRect, c)) {
						return a;
					}
				}
			}
			return null;
		}
        
		protected internal void GetControlBounds( TControl Control, out TRect CtlBounds){
			TDockZone a;
			a = FindZoneForControl(Control);
			if (a == null) {
				CtlBounds.Left = 0;
				CtlBounds.Right = 0;
				CtlBounds.Top = 0;
				CtlBounds.Bottom = 0;
			}
			else {
				CtlBounds = Borland.Vcl.Units.Types.Bounds(a.Left, a.Top, a.Width, a.Height);
			}
		}

		void IDockManager.GetControlBounds(TControl Control, out TRect CtlBounds)
		{
			this.GetControlBounds(Control, out CtlBounds);
		}
        
		protected internal virtual TControl HitTest( TPoint MousePos, out int HTFlag){
			TDockZone a;
			TControl b;
			a = FindZoneAtPoint(MousePos, out HTFlag);
			if ( a != null) {
				b = a.Control;
			}
			else {
				b = null;
			}
			return b;
		}
        
		protected internal virtual void InsertControl( TControl Control, TAlign InsertAt, TControl DropCtl){
			TDockZone a;
			TDockOrientation b;
			TDockZone c;
			int e;
			TDockOrientation f;
			// Invisible controls get no zone. They are inserted later through UpdateDockedControl
			// when they become visible.
			if (Control.Visible) {
				// During a replacement the existing zone is reused, so the layout is kept.
				if ( ReplacingZone != null) {
					ReplacingZone.Control = Control;
					ReplacingZone.Update();
				}
				else {
					if (RootZone.FirstChild == null) {
						int h;
						TRect i;
						i = FDockSite.ClientRect;
						FDockSite.AdjustClientRect( ref i);
						e = i.Right - i.Left;
						h = i.Bottom - i.Top;
						// An auto-sized site may measure zero, so the control's undock size is
						// used for that dimension.
						if (FDockSite.AutoSize) {
							if (e == 0) {
								e = Control.UndockWidth;
							}
							if (h == 0) {
								h = Control.UndockHeight;
							}
						}
						i = Borland.Vcl.Units.Types.Bounds(i.Left, i.Top, e, h);
						AdjustDockRect(Control, ref i);
						Control.BoundsRect = i;
						a = new TDockZone(this);
						RootZone.FirstChild = a;
						a.Parent = RootZone;
						a.Control = Control;
					}
					else {
						if (InsertAt == TAlign.alNone || InsertAt == TAlign.alClient) {
							InsertAt = TAlign.alRight;
						}
						// A control that is already docked is removed first, so inserting it again
						// moves it.
						a = FindZoneForControl(Control);
						if ( a != null) {
							RemoveZone(a);
						}
						c = FindZoneForControl(DropCtl);
						b = DockOrientationTables.DockOrientationLookup.AlignOrientations[(int)InsertAt];
						// With one child, the root takes the new orientation and its sizes from
						// that child's extents.
						if (RootZone.ChildCount == 1) {
							RootZone.Orientation = b;
							switch (b) {
								case TDockOrientation.doHorizontal :
									RootZone.ZoneLimit = RootZone.FirstChild.Width;
									RootZoneSize = RootZone.FirstChild.Height;
									break;
								case TDockOrientation.doVertical :
									RootZone.ZoneLimit = RootZone.FirstChild.Height;
									RootZoneSize = RootZone.FirstChild.Width;
									break;
							}
						}
						a = new TDockZone(this);
						a.Control = Control;
						if (c != null) {
							f = c.Parent.Orientation;
						}
						else {
							f = RootZone.Orientation;
						}
						if (b == TDockOrientation.doNoOrient) {
							b = f;
						}
						// The same orientation as the target's group makes the control a sibling.
						// A different orientation needs a new parent zone.
						if (b == f) {
							AttachZone(a, c,DockOrientationTables.DockOrientationLookup.AlignAtEnd[(int)InsertAt]);
						}
						else {
							InsertNewParent(a, c, b,DockOrientationTables.DockOrientationLookup.AlignAtEnd[(int)InsertAt]);
						}
					}
				}
				FDockSite.Invalidate();
			}
		}

		void IDockManager.InsertControl(TControl Control, TAlign InsertAt, TControl DropCtl)
		{
			this.InsertControl(Control, InsertAt, DropCtl);
		}
        
		protected internal virtual void LoadFromStream( TStream Stream){
			App.StreamHolders.StreamHolder a = default(App.StreamHolders.StreamHolder);
			a.Stream = Stream;
			// DeleteZone clears RootZone, so from here until the finally block the tree has no
			// root.
			DeleteZone(RootZone);
			int d;
			int e;
			string f = "";
			TControl h = null;
			int i = 0, l = 0, n = 0;
			TDockZone o;
			TDockZone p;
			bool r;
			TDockOrientation s;
			TDockZone t;
			TDockZone v;
			byte w = 0;
			int x;
			int y;
			r = UseRelativeSizes;
			BeginUpdate();
			try {
				a.Stream.Read(ref l, 4);
				// A stream with this leading value has no flag bytes. Its sizes are absolute and
				// the root orientation stays doNoOrient.
				if (l == 262144) {
					UseRelativeSizes = false;
					s = TDockOrientation.doNoOrient;
				}
				else {
					if (l == StreamSignature) {
						a.Stream.Read(ref w, 1);
						UseRelativeSizes = w != 0;
						a.Stream.Read(ref w, 1);
						s = (TDockOrientation) w;
					}
					else {
						throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts),"@SDockStreamVersion@1") , new object[]{StreamSignature, l});
					}
				}
				a.Stream.Read(ref n, 4);
				// Hidden clients are docked invisibly before any zone is read, so those controls
				// already belong to this site when the layout refers to them by name.
				for (y = 0; y <= n - 1; y++) {
					ReadControlName(ref a, ref f);
					if (Borland.Delphi.Units.System.CompareStrings(f , "" ) != 0) {
						FDockSite.ReloadDockedControl( f, ref h);
						if ( h != null) {
							h.Visible = false;
							h.ManualDock(FDockSite, null, TAlign.alNone);
						}
					}
				}
				a.Stream.Read(ref RootZoneSize, 4);
				if (UseRelativeSizes) {
					RootZoneSize = PercentOfSize(RootZoneSize, ReferenceFromOrient(s));
				}

				e = 0;
                t = null;
                // Zones are stored in pre-order, each tagged with its depth. Depth 0 is the root.
                // The same depth as the previous zone makes a sibling, one level deeper makes its
                // first child, and a shallower depth climbs (previous depth minus new depth)
                // parents before attaching as a sibling. For example, depths 0,1,2,2,1 give root,
                // A under root, B under A, C after B, then a zone after A.
                while (true) {
                    a.Stream.Read(ref i, 4);
                    if (i == Borland.Vcl.Units.Controls.DefaultCursorIndex) {
                        break;
                    }
                    o = new TDockZone(this);
                    a.Stream.Read(ref w, 1);
                    o.Orientation = (TDockOrientation)w;
                    a.Stream.Read(ref o.StoredZoneLimit, 4);
                    if (UseRelativeSizes) {
                        o.StoredZoneLimit = PercentOfSize(o.StoredZoneLimit, ReferenceFromOrient(o.Orientation));
                    }
                    ReadControlName(ref a, ref f);
                    // A zone whose named control cannot be docked is dropped, and e and t keep
                    // their values. The next zone therefore attaches relative to the last zone
                    // that was kept.
                    if (Borland.Delphi.Units.System.CompareStrings(f, "") != 0 && !o.DockNamedControl(f)) {
                        o.Free();
                    }
                    else {
                        if (i == 0) {
                            RootZone = o;
                        }
                        else {
                            if (i == e) {
                                // A container zone with no control that is followed by a sibling
                                // is discarded, and the new zone links to the zone before it.
                                if (t.PrevSibling != null && t.Control == null) {
                                    v = t;
                                    t = t.PrevSibling;
                                    v.Free();
                                }
                                t.NextSibling = o;
                                o.PrevSibling = t;
                                o.Parent = t.Parent;
                            }
                            else {
                                if (i > e) {
                                    t.FirstChild = o;
                                    o.Parent = t;
                                }
                                else {
                                    if (i < e) {
                                        p = t;
                                        x = e - i;
                                        for (d = 1; d <= x; d++) {
                                            p = p.Parent;
                                        }
                                        p.NextSibling = o;
                                        o.PrevSibling = p;
                                        o.Parent = p.Parent;
                                    }
                                }
                            }
                        }
                        e = i;
                        t = o;
                    }
                }
			}
            finally {
				// The relative-size flag read from the stream applies only while reading. RootZone
				// is never left null, even when reading throws.
				UseRelativeSizes = r;
				if (RootZone == null) {
					RootZone = new TDockZone(this);
				}
				EndUpdate();
			}
		}

		void IDockManager.LoadFromStream(TStream Stream)
		{
			this.LoadFromStream(Stream);
		}
        
		protected internal virtual void MouseDown( TMouseButton Button, TShiftState Shift, int X, int Y, ref bool Handled){
			if (Button == TMouseButton.mbLeft) {
				TDockZone a;
				int b;
				if ((Shift & TShiftState.ssDouble) != 0) {
					a = FindZoneAtPoint(Borland.Vcl.Units.Types.Point(X, Y), out b);
					if (a != null && a.Control != null && b == 2) {
						// CancelDrag comes first because the first click of the double-click may
						// have started a dock drag.
						Borland.Vcl.Units.Controls.CancelDrag();
						a.Control.ManualDock(null, null, TAlign.alTop);
					}
				}
				else {
					a = FindZoneAtPoint(Borland.Vcl.Units.Types.Point(X, Y), out b);
					if ( a != null) {
						if (b == 18) {
							BeginSplitterDrag(a, Borland.Vcl.Units.Types.Point(X, Y));
						}
						else {
							if (b == 2) {
								tagMSG c;
								// Focus is skipped while a double-click is already queued, because
								// the double-click will undock the control.
								if ((int)Interop.NativeMethods.PeekMessage(out c, FDockSite.Handle, WM_LBUTTONDBLCLK, WM_LBUTTONDBLCLK, PM_NOREMOVE) == 0 && (a.Control is TWinControl)) {
									((TWinControl) a.Control).SetFocus();
								}
								if (a.Control.DragKind == TDragKind.dkDock && a.Control.DragMode == TDragMode.dmAutomatic) {
									a.Control.BeginDrag(false, -1);
								}
								Handled = true;
							}
						}
					}
				}
			}
		}
        
		protected internal virtual void MouseMove( TShiftState Shift, int X, int Y, ref bool Handled){
			// The frame is erased at the old point before DragPoint changes. Reversing these steps
			// would leave stale bars on the site.
			if ( SizingZone != null) {
				DrawSplitterFrame();
				DragPoint = Borland.Vcl.Units.Types.Point(X, Y);
				ClampDragPoint(this);
				DrawSplitterFrame();
			}
		}
        
		protected internal virtual void MouseUp( TMouseButton Button, TShiftState Shift, int X, int Y, ref bool Handled){
			TDockZone a;
			int b;
			if (Button == TMouseButton.mbLeft) {
				if (SizingZone == null) {
					a = FindZoneAtPoint(Borland.Vcl.Units.Types.Point(X, Y), out b);
					if (a != null && b == 20) {
						// Forms are asked to close through Close, and other controls are only
						// hidden.
						if (a.Control is TCustomForm) {
							((TCustomForm) a.Control).Close();
						}
						else {
							a.Control.Visible = false;
						}
					}
				}
				else {
					EndSplitterDrag();
				}
			}
		}
        
		protected internal virtual void PaintDockFrame( TCanvas Canvas, TControl Control, TRect ARect){
			TAlign a;
			a = FDockSite.Align;
			// The constructor sets IsHorizontalDock false for sites aligned top or bottom. This
			// branch therefore draws the caption down the left side, where ZoneCaptionHitTest
			// looks for it.
			if (a >= TAlign.alTop && a <= TAlign.alBottom) {
				DrawCloseButton(Canvas, this, ARect.Left + 1, ARect.Top + 1);
				if ( Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled) {
					DrawThemedGrabber(Canvas, TThemedRebar.trGripperVert, ARect.Left + 1, ARect.Top + CaptionHeight + 1, ARect.Left + 10, ARect.Bottom - 2);
				}
				else {
					DrawGrabberLine(Canvas, ARect.Left + 3, ARect.Top + CaptionHeight + 1, ARect.Left + 5, ARect.Bottom - 2);
					DrawGrabberLine(Canvas, ARect.Left + 6, ARect.Top + CaptionHeight + 1, ARect.Left + 8, ARect.Bottom - 2);
				}
			}
			else {
				DrawCloseButton(Canvas, this, ARect.Right - CaptionHeight + 1, ARect.Top + 1);
				if ( Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled) {
					DrawThemedGrabber(Canvas, TThemedRebar.trGripper, ARect.Left + 2, ARect.Top + 1, ARect.Right - CaptionHeight - 2, ARect.Top + 10);
				}
				else {
					DrawGrabberLine(Canvas, ARect.Left + 2, ARect.Top + 3, ARect.Right - CaptionHeight - 2, ARect.Top + 5);
					DrawGrabberLine(Canvas, ARect.Left + 2, ARect.Top + 6, ARect.Right - CaptionHeight - 2, ARect.Top + 8);
				}
			}
		}
        
		/// <summary>
		/// With fewer than two visible clients or no oriented target, the preview is the whole
		/// site, halved toward DropAlign if a client exists. Otherwise it is half of DropCtl: a
		/// target 200 wide at Left 0 with alRight gives Left 100 and width 100.
		/// </summary>
		protected internal virtual void PositionDockRect( TControl Client, TControl DropCtl, TAlign DropAlign, ref TRect DockRect){
			int a;
			a = FDockSite.VisibleDockClientCount;
			if (DropCtl == null || DropCtl.DockOrientation == TDockOrientation.doNoOrient || a < 2) {
				DockRect = Borland.Vcl.Units.Types.Rect(0, 0, FDockSite.ClientWidth, FDockSite.ClientHeight);
				if (a > 0) {
					switch (DropAlign) {
						case TAlign.alLeft :
							DockRect.Right = DockRect.Right / 2;
							break;
						case TAlign.alRight :
							DockRect.Left = DockRect.Right / 2;
							break;
						case TAlign.alTop :
							DockRect.Bottom = DockRect.Bottom / 2;
							break;
						case TAlign.alBottom :
							DockRect.Top = DockRect.Bottom / 2;
							break;
					}
				}
			}
			else {
				int b;
				int c;
				int e = DropCtl.Left;
				int f = DropCtl.Top;
				b = DropCtl.Width;
				c = DropCtl.Height;
				if (DropAlign >= TAlign.alLeft && DropAlign <= TAlign.alRight) {
					b = DropCtl.Width / 2;
				}
				else {
					if (DropAlign >= TAlign.alTop && DropAlign <= TAlign.alBottom) {
						c = DropCtl.Height / 2;
					}
				}
				if (DropAlign == TAlign.alRight) {
					e = e + b;
				}
				else {
					if (DropAlign == TAlign.alBottom) {
						f = f + c;
					}
				}
				DockRect = Borland.Vcl.Units.Types.Bounds(e, f, b, c);
			}
			// The two corners are converted from site coordinates to screen coordinates.
			Interop.NativeMethods.MapWindowPoints(FDockSite.Handle, System.IntPtr.Zero, ref DockRect, 2u);
		}

		void IDockManager.PositionDockRect(TControl Client, TControl DropCtl, TAlign DropAlign, ref TRect DockRect)
		{
			this.PositionDockRect(Client, DropCtl, DropAlign, ref DockRect);
		}
        
		/// <summary>
		/// Relative sizes are measured against the primary monitor, so a saved layout scales to the
		/// screen it is loaded on.
		/// </summary>
		protected internal virtual int ReferenceFromOrient( TDockOrientation Orient){
			int a;
			if (Orient == TDockOrientation.doHorizontal) {
				a = Borland.Vcl.Units.Forms.Screen.PrimaryMonitor.Width;
			}
			else {
				a = Borland.Vcl.Units.Forms.Screen.PrimaryMonitor.Height;
			}
			return a;
		}
        
		protected internal virtual void RemoveControl( TControl Control){
			TDockZone a;
			a = FindZoneForControl(Control);
			if ( a != null) {
				if (a.Equals(ReplacingZone)) {
					a.Control = null;
				}
				else {
					RemoveZone(a);
				}
				Control.DockOrientation = TDockOrientation.doNoOrient;
				FDockSite.Invalidate();
			}
		}

		void IDockManager.RemoveControl(TControl Control)
		{
			this.RemoveControl(Control);
		}
        
		/// <summary>
		/// Layout: signature, relative flag byte, root orientation byte, count and names of hidden
		/// named clients, root size, the zones from WriteZone, then DefaultCursorIndex as the end
		/// marker. LoadFromStream reads the fields in this order.
		/// </summary>
		protected internal virtual void SaveToStream( TStream Stream){
			global::StreamHolders.StreamHolder a = default(global::StreamHolders.StreamHolder);
			a.Stream = Stream;
			a.Stream.Write(StreamSignature, 4);
			int b;
			TControl c;
			int f;
			byte[] h = new byte[1];
			TStringList i;
			int l;
			h[0] = (byte)(UseRelativeSizes ? 1 : 0);
			a.Stream.Write(h, 1);
			h[0] = (byte)RootZone.Orientation;
			a.Stream.Write(h, 1);
			i = new TStringList();
			try {
				for (b = 0; b <= FDockSite.DockClientCount - 1; b++) {
					c = FDockSite[b];
					if (! (c.Visible) && Borland.Delphi.Units.System.CompareStrings(c.Name,"") != 0) {
						i.Add(c.Name);
					}
				}
				f = i.Count;
				a.Stream.Write(f, 4);
				for (l = 0; l <= f - 1; l++) {
					WriteControlName(ref a, i.get_Strings(l));
				}
			}
            finally {
				i.Free();
			}
			if (UseRelativeSizes) {
				b = SizeToPercent(RootZoneSize, ReferenceFromOrient(RootZone.Orientation));
			}
			else {
				b = RootZoneSize;
			}
			a.Stream.Write(b, 4);
			WriteZone(ref a, this, RootZone, 0);
			a.Stream.Write(Borland.Vcl.Units.Controls.DefaultCursorIndex, 4);
		}

		void IDockManager.SaveToStream(TStream Stream)
		{
			this.SaveToStream(Stream);
		}
        
		protected internal void SetReplacingControl( TControl Control){
			ReplacingZone = FindZoneForControl(Control);
		}

		void IDockManager.SetReplacingControl(TControl Control)
		{
			this.SetReplacingControl(Control);
		}
        
		protected internal virtual void ShowHint( TPoint CursorPos, ref TRect CursorRect, ref string HintStr){
			TControl a;
			int b;
			a = HitTest(CursorPos, out b);
			// No hint is shown over a splitter. Captions and close buttons show the control's
			// Caption.
			if (b == 18) {
				HintStr = "";
			}
			else {
				if ( a != null) {
					if (b == 2 || b == 20) {
						TRect c;
						c = a.BoundsRect;
						AdjustDockRect(a, ref c);
						c.Left = c.Left - 2 * (c.Left - a.Left);
						c.Top = c.Top - 2 * (c.Top - a.Top);
						c.Right = c.Right - 2 * (a.Width - (c.Right - c.Left));
						c.Bottom = c.Bottom - 2 * (a.Height - (c.Bottom - c.Top));
						HintStr = a.Caption;
						CursorRect = c;
					}
				}
			}
		}
        
		protected internal virtual void ResetBounds( bool Force){
			TRect a;
			// Nothing is done while loading, during a replacement, or with no visible clients.
			// Force skips the unchanged-rectangle check.
			if ((TComponentHelper.get_ComponentState(FDockSite) & TComponentState.csLoading) == 0 && ReplacingZone == null && RootZone != null && FDockSite.VisibleDockClientCount > 0) {
				a = FDockSite.ClientRect;
				FDockSite.AdjustClientRect(ref a);
				if (Force || (!Borland.Vcl.Units.Types.EqualRect(a, LastClientRect))) {
					LastClientRect = a;
					// ZoneLimit runs along the root's orientation and RootZoneSize across it.
					switch (RootZone.Orientation) {
						case TDockOrientation.doHorizontal :
							RootZone.ZoneLimit = a.Right - a.Left;
							RootZoneSize = a.Bottom - a.Top;
							break;
						case TDockOrientation.doVertical :
							RootZone.ZoneLimit = a.Bottom - a.Top;
							RootZoneSize = a.Right - a.Left;
							break;
					}
					if (FDockSite.DockClientCount > 0) {
						FitZoneToSite(null);
						if (UpdateLevel == 0) {
							ForEachZone(null,new TForEachZoneProc(UpdateZone));
						}
					}
				}
			}
		}

		void IDockManager.ResetBounds(bool Force)
		{
			this.ResetBounds(Force);
		}
        
		protected internal void UpdateAll(){
			if (UpdateLevel == 0 && FDockSite.DockClientCount > 0) {
				ForEachZone(null,new TForEachZoneProc(UpdateZone));
			}
		}
        
		[System.Security.Permissions.SecurityPermission(System.Security.Permissions.SecurityAction.InheritanceDemand, UnmanagedCode = true)]
		protected internal virtual void WndProc( ref TMessage Message){
			TWMMouse c;
			TWMMouse e;
			TWMMouse f;
			TWMMouse h;
			TDockZone i;
			TPoint l;
			int n;
			TWMMouse u;
			TWMMouse v;
			TWMMouse y;
			TWMSetCursor z;
			TCMHintInfo @as;
			bool Handled = false;
			TRect o;
			THintInfo p;
			string q;
			TCMDockNotification r;
			TDockNotifyRec s;
			TDockNotifyRec t;
			switch (Message.Msg) {
                    case WM_MOUSEMOVE :
					u = (TWMMouse)Message;
					MouseMove(Borland.Vcl.Units.Forms.KeysToShiftState((System.UInt16)u.Keys), u.XPos, u.YPos, ref Handled);
					break;
                    case WM_LBUTTONDBLCLK :
					v = (TWMMouse)Message;
					MouseDown(TMouseButton.mbLeft,Borland.Vcl.Units.Forms.KeysToShiftState((System.UInt16)v.Keys) | TShiftState.ssDouble, v.XPos, v.YPos, ref Handled);
					break;
                    case WM_RBUTTONDBLCLK :
					c = (TWMMouse)Message;
					MouseDown(TMouseButton.mbRight,Borland.Vcl.Units.Forms.KeysToShiftState((System.UInt16)c.Keys) | TShiftState.ssDouble, c.XPos, c.YPos, ref Handled);
					break;
                    case WM_LBUTTONDOWN :
					e = (TWMMouse)Message;
					MouseDown(TMouseButton.mbLeft,Borland.Vcl.Units.Forms.KeysToShiftState((System.UInt16)e.Keys), e.XPos, e.YPos, ref Handled);
					break;
                    case WM_RBUTTONDOWN :
					f = (TWMMouse)Message;
					MouseDown(TMouseButton.mbRight,Borland.Vcl.Units.Forms.KeysToShiftState((System.UInt16)f.Keys), f.XPos, f.YPos, ref Handled);
					break;
                    case WM_LBUTTONUP :
					h = (TWMMouse)Message;
					MouseUp(TMouseButton.mbLeft,Borland.Vcl.Units.Forms.KeysToShiftState((System.UInt16)h.Keys), h.XPos, h.YPos, ref Handled);
					break;
                    case WM_RBUTTONUP :
					y = (TWMMouse)Message;
					MouseUp(TMouseButton.mbRight,Borland.Vcl.Units.Forms.KeysToShiftState((System.UInt16)y.Keys), y.XPos, y.YPos, ref Handled);
					break;
                    case WM_SETCURSOR :
					Interop.NativeMethods.GetCursorPos(out l);
					l = FDockSite.ScreenToClient(l);
					z = (TWMSetCursor)Message;
					// The cursor is replaced only over a splitter in the site's own client area.
					// Result 1 tells Windows the cursor has been set.
					if (z.HitTest == HTCLIENT && z.CursorWnd == FDockSite.Handle && FDockSite.VisibleDockClientCount > 0) {
						i = FindZoneAtPoint(l, out n);
						if (i != null && n == 18) {
							Interop.NativeMethods.SetCursor(Borland.Vcl.Units.Forms.Screen.get_Cursors((short)CursorTables.CursorLookup.OrientationCursors[(int)i.Parent.Orientation]));
							Message.Result = new IntPtr(1);
							Handled = true;
						}
					}
					break;
                    // The previous window procedure runs first. The hint is filled in only if it
                    // left Result zero. Setting Handled stops a second call below.
                    case CM_HINTSHOW :
					@as = new TCMHintInfo(Message);
					if (PreviousWndProc != null)
					{
						PreviousWndProc.Invoke(ref Message);
					}
					if (Message.Result == IntPtr.Zero)
					{
                        p = @as.HintInfo;
                        o = p.CursorRect;
                        q = p.HintStr;
                        ShowHint(@as.HintInfo.CursorPos, ref o, ref q);
                        p.CursorRect = o;
                        p.HintStr = q;
                        @as.HintInfo = p;
                    }
                    Handled = true;
					break;
                    case CM_DOCKNOTIFICATION :
					r = (TCMDockNotification)Message;
					s = r.NotifyRec;
					if (s.ClientMsg == CM_VISIBLECHANGED) {
						TControl client = r.Client;
						t = r.NotifyRec;
						// A nonzero WParam means the client became visible.
						UpdateDockedControl(client, t.MsgWParam != IntPtr.Zero);
                    }
					break;
				}
			// Messages not handled here reach the site's original window procedure.
			if (!Handled && PreviousWndProc != null)
			{
				PreviousWndProc.Invoke(ref Message);
			}
		}
        
		protected internal virtual bool ZoneCaptionHitTest( TDockZone Zone, TPoint MousePos, ref int HTFlag){
			int a;
			int b;
			bool c = false;
			a = Zone.Top;
			b = Zone.Left;
			// The close-button area is the last 15 pixels of the caption strip, at the control's
			// right edge when docking horizontally and at its top edge otherwise. It gives flag
			// 20, and the rest of the caption gives 2.
			if (IsHorizontalDock) {
				if (MousePos.Y >= a && MousePos.Y <= a + CaptionHeight && MousePos.X >= b && MousePos.X <= b + Zone.Width) {
					TControl d;
					c = true;
					d = Zone.Control;
					if (MousePos.X > d.Left + d.Width - 15) {
						HTFlag = 20;
					}
					else {
						HTFlag = 2;
					}
				}
			}
			else {
				if (MousePos.X >= b && MousePos.X <= b + CaptionHeight && MousePos.Y >= a && MousePos.Y <= a + Zone.Height) {
					c = true;
					if (MousePos.Y < Zone.Control.Top + 15) {
						HTFlag = 20;
					}
					else {
						HTFlag = 2;
					}
				}
			}
			return c;
		}
		
		protected internal TWinControl DockSite
		{
			get
			{
				TWinControl result;
				result = FDockSite;
				return result;
			}
			set
			{
				FDockSite = value;
			}
		}
		
		protected internal bool RelativeSizes
		{
			get
			{
				bool result;
				result = UseRelativeSizes;
				return result;
			}
			set
			{
				UseRelativeSizes = value;
			}
		}
		
		protected internal TDockZone TopZone
		{
			get
			{
				TDockZone result;
				result = RootZone;
				return result;
			}
		}
		
		public TDockTree( TWinControl DockSite)
		{
			SplitterWidth = 4;
			FDockSite = DockSite;
			StreamSignature = 524288;
			CaptionHeight = 12;
			TDockOrientation e;
			int f;
			if (DockSite.Align == TAlign.alTop || DockSite.Align== TAlign.alBottom) {
				e = TDockOrientation.doVertical;
			}
			else {
				e = TDockOrientation.doHorizontal;
			}
			IsHorizontalDock = e == TDockOrientation.doHorizontal;
			RootZone = new TDockZone(this);
			SplitterBrush = new TBrush();
			SplitterBrush.Bitmap = Borland.Vcl.Units.Graphics.AllocPatternBitmap(TColor.clBlack, TColor.clWhite);
			// The existing children are docked inside one update block, so zones are refreshed
			// once at the end.
			BeginUpdate();
			try {
				for (f = 0; f <= DockSite.ControlCount - 1; f++) {
					InsertControl(DockSite.get_Controls(f), TAlign.alLeft, null);
				}
				RootZone.ResetChildren();
			}
			finally {
				EndUpdate();
			}
			// The window procedure is hooked only at run time. Dispose restores the saved one.
			if ((TComponentHelper.get_ComponentState(DockSite) & TComponentState.csDesigning) == 0) {
				PreviousWndProc = FDockSite.get_WindowProc();
				FDockSite.set_WindowProc(new TWndMethod(DispatchWndProc));
			}
		}

#region IDisposable Members

public virtual void Dispose()
{
if(Disposed_) return;
	if (! (PreviousWndProc == null)) {
		FDockSite.set_WindowProc(PreviousWndProc);
		PreviousWndProc = null;
	}
	DeleteZone(RootZone);
	SplitterBrush.Free();
	Disposed_= true;
}

#endregion

		
		public virtual void PaintSite( IntPtr DC)
		{
			TControl a;
			int b;
			TControlCanvas c;
			c = new TControlCanvas();
			try {
				c.Control = FDockSite;
				c.Lock();
				try {
					c.Handle = DC;
					try {
						for (b = 0; b <= FDockSite.ControlCount - 1; b++) {
							a = FDockSite.get_Controls(b);
							if (a.Visible && object.Equals(a.HostDockSite, FDockSite)) {
								TRect d = a.BoundsRect;
								AdjustDockRect(a, ref d);
								AdjustFrameRect(a, ref d);
								PaintDockFrame(c, a, d);
							}
						}
					}
                    finally {
						// The handle is cleared before Unlock and Free, so the canvas does not
						// keep a DC that belongs to the caller.
						c.Handle = System.IntPtr.Zero;
					}
				}
                finally {
					c.Unlock();
				}
			}
            finally {
				c.Free();
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(TDockTree.DockTreeFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TDockTree.DockTreeFactory Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static ComponentClassType ClassParent(TDockTree.DockTreeFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static System.Type ClassInfo(TDockTree.DockTreeFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TDockTree.DockTreeFactory Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(TDockTree.DockTreeFactory Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(TDockTree.DockTreeFactory Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}


		public class DockTreeFactory : ComponentClassType
		{
			public static TDockTree.DockTreeFactory Instance = new TDockTree.DockTreeFactory();

			public DockTreeFactory()
			{
				this.FInstanceTypeHandle = typeof(TDockTree).TypeHandle;
			}

			public virtual object CreateDockTree( TWinControl DockSite)
			{
				object result;
				result = new TDockTree(DockSite);
				return result;
			}
		}

		/// <summary>
		/// This returns the first zone whose Control equals the given one. FindZoneForControl never
		/// searches for null, so empty zones are never matched.
		/// </summary>
		private static void SearchZone(ref App.DockZoneSearch.DockPair a, TDockZone b)
		{
			if (object.Equals(b.Control, a.Control)) {
				a.Zone = b;
			}
			else {
				if (a.Zone == null && b.NextSibling != null) {
					SearchZone(ref a, b.NextSibling);
				}
				if (a.Zone == null && b.FirstChild != null) {
					SearchZone(ref a, b.FirstChild);
				}
			}
		}

		/// <summary>
		/// ForEachZone, like this visit, covers the start zone, every later sibling and all their
		/// descendants, not just the start zone's subtree.
		/// </summary>
		private static void VisitZone(ref ZoneCallbackModels.ZoneCallbackHolder a, TDockZone b)
		{
			a.ZoneProc(b);
			if(b.NextSibling != null)
				VisitZone(ref a, b.NextSibling);
			if(b.FirstChild != null)
				VisitZone(ref a, b.FirstChild);
		}

		private static void HitTestZone(ref int a, TDockTree b, ref App.Docking.DockInfo c, TDockZone f){
			// The splitter band is the SplitterWidth pixels ending at ZoneLimit. It is tested
			// before the caption, and the search stops at the first hit.
			if (f.Parent.Orientation == TDockOrientation.doHorizontal && c.Origin.Y <= f.ZoneLimit && c.Origin.Y >= f.ZoneLimit - b.SplitterWidth) {
				a = 18;
				c.DockZone = f;
			}
			else {
				if (f.Parent.Orientation == TDockOrientation.doVertical && c.Origin.X <= f.ZoneLimit && c.Origin.X >= f.ZoneLimit - b.SplitterWidth) {
					a = 18;
					c.DockZone = f;
				}
				else {
					if (( f.Control != null) && b.ZoneCaptionHitTest(f, c.Origin, ref a)) {
						c.DockZone = f;
					}
				}
			}
			if ( c.DockZone == null && f.NextVisible() != null) {
				HitTestZone(ref a, b, ref c, f.NextVisible());
			}
			if ( c.DockZone == null && f.FirstVisibleChild() != null) {
				HitTestZone(ref a, b, ref c, f.FirstVisibleChild());
			}
		}
		
		/// <summary>
		/// Names are stored as a 4-byte length followed by that many bytes. A length of 0 or less
		/// yields an empty name.
		/// </summary>
		private static void ReadControlName(ref App.StreamHolders.StreamHolder a, ref string b)
		{
			b = "";
			int c = 0;
			a.Stream.Read(ref c, 4);
			if (c > 0) {
				byte[] e = new byte[c];
				a.Stream.Read(ref e, c);
				b = Borland.Delphi.Units.System.StringOf(e);
			}
		}
		
		private static void DrawCloseButton(TCanvas a, TDockTree b, int c, int d)
		{
			TRect e;
			TThemedElementDetails f;
			e = Borland.Vcl.Units.Types.Rect(c, d, c + b.CaptionHeight - 2, d + b.CaptionHeight - 2);
			if (Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled) {
				f = Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(TThemedWindow.twCloseButtonNormal);
				Borland.Vcl.Units.Themes.ThemeServices().DrawElement(a.Handle, f, e, System.IntPtr.Zero);
			}
			else {
				Interop.NativeMethods.DrawFrameControl(a.Handle, ref e, DFC_CAPTION, DFCS_CAPTIONCLOSE);
			}
		}
		
		private static void DrawGrabberLine(TCanvas a, int b, int c, int d, int e)
		{
			a.Pen.Color = Borland.Vcl.Units.Graphics.clBtnHighlight ;
			a.MoveTo(d, c);
			a.LineTo(b, c);
			a.LineTo(b, e);
			a.Pen.Color = Borland.Vcl.Units.Graphics.clBtnShadow;
			a.LineTo(d, e);
			a.LineTo(d, c - 1);
		}
		
		private static void DrawThemedGrabber(TCanvas a, TThemedRebar b, int c, int d, int e, int f)
		{
			TRect g;
			TThemedElementDetails h;
			g = Borland.Vcl.Units.Types.Rect(c, d, e, f);
			h = Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(b);
			Borland.Vcl.Units.Themes.ThemeServices().DrawElement(a.Handle, h, g);
		}

		/// <summary>
		/// This frees the later siblings as well. DeleteZone passes FirstChild so that all children
		/// go.
		/// </summary>
		private static void FreeZoneTree(TDockZone a)
		{
			if (a.NextSibling != null) {
				FreeZoneTree(a.NextSibling);
			}
			if (a.FirstChild != null) {
				FreeZoneTree(a.FirstChild);
			}
			a.Free();
		}

		private static void WriteControlName(ref global::StreamHolders.StreamHolder a, string b)
		{
			int c;
			byte[] e = Borland.Delphi.Units.System.BytesOf(b);
			c = e != null ? e.Length : 0;
			a.Stream.Write(c, 4);
			if (c > 0) {
				a.Stream.Write(e, c);
			}
		}

		private static void WriteZone(ref global::StreamHolders.StreamHolder a, TDockTree b, TDockZone c, int e)
		{
			// Empty leaf zones are not written, except the root. Their children and siblings are
			// still visited, with the same depth numbering.
			if (object.Equals(c, b.RootZone) || c.FirstChild != null || c.Control != null) {
				a.Stream.Write(e, 4);
				int f;
				int h = (byte)c.Orientation;
				a.Stream.Write(h, 1);
				if (b.UseRelativeSizes) {
					f = b.SizeToPercent(c.StoredZoneLimit, b.ReferenceFromOrient(c.Orientation));
				}
				else {
					f = c.StoredZoneLimit;
				}
				a.Stream.Write(f, 4);
				WriteControlName(ref a, c.GetControlName());
			}
			if (c.FirstChild != null) {
				WriteZone(ref a, b, c.FirstChild, e + 1);
			}
			if (c.NextSibling != null) {
				WriteZone(ref a, b, c.NextSibling, e);
			}
		}
		
		private static void ShowZone(TDockTree a, TDockZone b)
		{
			// A parent that is now becoming visible again is restored first.
			if (b.Parent != null && (! (b.Parent.Equals(a.RootZone))) && b.Parent.VisibleChildCount == 1) {
				ShowZone(a, b.Parent);
			}
			bool c;
			if (b.Parent.VisibleChildCount == 1 || b.SpareCounter == 0) {
				c = true;
			}
			else {
				c = false;
				TDockZone d;
				int e;
				// The minimum a neighbour may keep is CaptionHeight + SplitterWidth + 14, which is
				// 30 with the defaults. Below that the parent's children are reset instead.
				e = a.CaptionHeight + a.SplitterWidth + 14;
				if (b.PrevVisible() != null) {
					d = b.PrevVisible();
					if (d.ZoneLimit - d.LimitBegin - b.SpareCounter < e) {
						c = true;
					}
					else {
						// The previous zone gives up SpareCounter pixels, and this zone ends where
						// it used to end. If d ended at 300 with a spare of 100, d ends at 200 and
						// this zone at 300.
						d.ZoneLimit = d.ZoneLimit - b.SpareCounter;
						b.ZoneLimit = d.ZoneLimit + b.SpareCounter;
						b.PrevVisible().ResetZoneLimits();
					}
				}
				else {
					if (b.NextVisible() != null) {
						if (b.NextVisible().ZoneLimit - b.SpareCounter < e) {
							c = true;
						}
						else {
							b.ZoneLimit = b.LimitBegin + b.SpareCounter;
							b.NextVisible().ResetZoneLimits();
						}
					}
				}
			}
			if (c) {
				b.Parent.ResetChildren();
			}
			a.ForEachZone(b.Parent,new TForEachZoneProc(a.UpdateZone));
		}
		
		/// <summary>
		/// The default is alRight. alTop applies when the control starts at or above the target,
		/// ends above its bottom and reaches its right edge, and alLeft is the same test turned
		/// sideways. alBottom applies when its top lies in the target's lower half.
		/// </summary>
		private static TAlign GetInsertAlign(TControl a, TControl b)
		{
			TAlign c;
			TRect d;
			TRect e;
			c = TAlign.alRight;
			if (b != null) {
				d = a.BoundsRect;
				e = b.BoundsRect;
				if (d.Top <= e.Top && d.Bottom < e.Bottom && d.Right >= e.Right) {
					c = TAlign.alTop;
				}
				else {
					if (d.Left <= e.Left && d.Right < e.Right && d.Bottom >= e.Bottom) {
						c = TAlign.alLeft;
					}
					else {
						if (d.Top >= (e.Top + e.Bottom) / 2) {
							c = TAlign.alBottom;
						}
					}
				}
			}
			return c;
		}
		
		/// <summary>
		/// The splitter cannot come closer than CaptionHeight to the zone's start or to its upper
		/// limit. With Top 50 and CaptionHeight 12, DragPoint.Y is at least 62.
		/// </summary>
		private static void ClampDragPoint(TDockTree a)
		{
			int b;
			int c;
			c = a.CaptionHeight;
			if (a.SizingZone.Parent.Orientation == TDockOrientation.doHorizontal) {
				b = a.SizingZone.Top + c;
				if (a.DragPoint.Y <= b)
					a.DragPoint.Y = b;
				b = a.GetZoneUpperLimit(a.SizingZone) - c;
				if (a.DragPoint.Y >= b)
					a.DragPoint.Y = b;
			}
			else {
				b = a.SizingZone.Left + c;
				if (a.DragPoint.X <= b)
					a.DragPoint.X = b;
				b = a.GetZoneUpperLimit(a.SizingZone) - c;
				if (a.DragPoint.X >= b)
					a.DragPoint.X = b;
			}
		}
		
		private static void HideZone(TDockTree a, TDockZone b)
		{
			if (Borland.Vcl.Units.Controls.HasZoneOrientation(b)) {
				// SpareCounter remembers the zone's size so ShowZone can give it back. Zones that
				// cannot be resized remember 0.
				b.SpareCounter = b.StoredZoneLimit - b.LimitBegin;
			}
			else {
				b.SpareCounter = 0;
			}
			// A parent that has no visible children left is hidden too.
			if (b.Parent != null && (! (b.Parent.Visible))) {
				HideZone(a, b.Parent);
			}
			if (b.PrevVisible() != null) {
				b.PrevVisible().ExpandZoneLimit(b.StoredZoneLimit);
			}
			a.ForEachZone(b.Parent,new TForEachZoneProc(a.UpdateZone));
		}
		
		/// <summary>
		/// The last visible zone in each group is stretched to the far edge. Under the root that
		/// edge is RootZoneSize, and deeper it is the grandparent's limit.
		/// </summary>
		private static void FitZoneLimits(TDockTree a, TDockZone b)
		{
			if (b != null) {
				if (b.NextVisible() == null && (! (b.Equals(a.RootZone))) && b.Visible) {
					if (object.Equals(b.Parent, a.RootZone)) {
						b.ZoneLimit = a.RootZoneSize;
					}
					else {
						b.ZoneLimit = b.Parent.Parent.ZoneLimit;
					}
				}
				FitZoneLimits(a, b.FirstVisibleChild());
				FitZoneLimits(a, b.NextVisible());
			}
		}

		private static void FindMinLimit(ref App.DockZoneLimits.DockInfo a, TDockZone b)
		{
			if(!object.Equals(b, a.Zone) && b.Parent.Orientation == a.Zone.Parent.Orientation && b.ZoneLimit > a.Zone.ZoneLimit && ((b.Control == null) || (b.Control != null && (b.Control.Visible == true))))
			{
				a.Position = System.Math.Min(a.Position, b.ZoneLimit);
			}
			
			if(b.NextSibling != null)
				FindMinLimit(ref a, b.NextSibling);
			if(b.FirstChild != null)
				FindMinLimit(ref a, b.FirstChild);
		}
	}
}
