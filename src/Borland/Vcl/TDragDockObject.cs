/*
 * Represents a drag that docks a control. It keeps the candidate dock rectangle, the alignment,
 * the control being dropped on, the rectangle to erase, a floating flag, and a brush for the dock
 * frame. Drawing, erasing and ending the drag are delegated to the dragged control, and the end
 * goes to DoEndDock rather than DoEndDrag. AdjustDockRect moves the dock rectangle so the current
 * drag point sits on or inside it. The object owns its brush, and Dispose frees it.
 */
using System;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public class TDragDockObject : TBaseDragControlObject, System.IDisposable
	{
		internal TBrush DockBrush;
		internal TRect CurrentDockRect;
		internal TAlign DockAlign;
		internal TControl DropControl;
		internal TRect EraseRect;
		internal bool IsFloating;
		/// <summary>
		/// Set by Dispose so the brush is freed only once.
		/// </summary>
		protected internal bool Disposed_;
		
		internal void AssignBrush(TBrush a)
		{
			// Copies the brush's settings into the owned brush instead of storing the caller's
			// brush, so Dispose frees only the object's own brush.
			DockBrush.Assign(a);
		}
		
		/// <summary>
		/// Offsets are measured against ARect but applied to CurrentDockRect. For example, with
		/// ARect.Left=100, Right=200 and DragPosition.X=50, the candidates are 50 and 150, so a=50.
		/// The rectangle then moves 50 left and its left edge lands on the drag point. A point
		/// already inside the range gives 0 and no move.
		/// </summary>
		protected internal virtual void AdjustDockRect(TRect ARect)
		{
			int a;
			if (ARect.Left > DragPosition.X || ARect.Right < DragPosition.X)
			{
				a = ClosestOffset(ARect.Left - DragPosition.X, ARect.Right - DragPosition.X);
			}
			else
			{
				a = 0;
			}
			int b;
			if (ARect.Top > DragPosition.Y || ARect.Bottom < DragPosition.Y)
			{
				b = ClosestOffset(ARect.Top - DragPosition.Y, ARect.Bottom - DragPosition.Y);
			}
			else
			{
				b = 0;
			}
			if (a != 0 || b != 0)
			{
				Borland.Vcl.Units.Types.OffsetRect(ref CurrentDockRect, -a, -b);
			}
		}
		
		protected internal virtual void DrawDragDockImage()
		{
			DragControl.DrawDragDockImage(this);
		}
		
		protected internal override void EndDrag(object Target, int X, int Y)
		{
			// Replaces the base behaviour: it calls DoEndDock and has no null check on
			// DragControl.
			DragControl.DoEndDock(Target, X, Y);
		}
		
		protected internal virtual void EraseDragDockImage()
		{
			DragControl.EraseDragDockImage(this);
		}
		
		protected internal override TCursor GetDragCursor(bool Accepted, int X, int Y)
		{
			// Returns the default cursor whether or not the drop is accepted.
			return TCursor.crDefault;
		}
		
		protected internal virtual int GetFrameWidth()
		{
			return 4;
		}
		
		protected internal virtual bool GetEraseWhenMoving()
		{
			return true;
		}
		
		public TDragDockObject(TControl AControl) : base(AControl)
		{
			// For dock drags, a right-click cancels by default.
			RightClickCancels = true;
			DockBrush = new TBrush();
			// Fills the frame brush with a two-colour black/white pattern bitmap.
			DockBrush.Bitmap = Borland.Vcl.Units.Graphics.AllocPatternBitmap(TColor.clBlack, TColor.clWhite);
		}
		
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				DockBrush.Free();
				Disposed_ = true;
			}
		}
		
		public override void Assign(TDragObject Source)
		{
			base.Assign(Source);
			if (Source is TDragDockObject)
			{
				DockAlign = ((TDragDockObject) Source).DockAlign;
				DropControl = ((TDragDockObject) Source).DropControl;
				IsFloating = ((TDragDockObject) Source).IsFloating;
				CurrentDockRect = ((TDragDockObject) Source).CurrentDockRect;
				EraseRect = ((TDragDockObject) Source).EraseRect;
				// The brush is copied by its settings; the reference is not shared.
				DockBrush.Assign(((TDragDockObject) Source).DockBrush);
			}
		}
		
		[System.ComponentModel.Browsable(false)]
		public TBrush Brush
		{
			get
			{
				return DockBrush;
			}
			set
			{
				// Assigning the property copies into the existing brush and keeps ownership here.
				AssignBrush(value);
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TRect DockRect
		{
			get
			{
				return CurrentDockRect;
			}
			set
			{
				CurrentDockRect = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TAlign DropAlign
		{
			get
			{
				return DockAlign;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TControl DropOnControl
		{
			get
			{
				return DropControl;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TRect EraseDockRect
		{
			get
			{
				return EraseRect;
			}
			set
			{
				EraseRect = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool EraseWhenMoving
		{
			get
			{
				return GetEraseWhenMoving();
			}
		}
		[System.ComponentModel.Browsable(false)]
		public bool Floating
		{
			get
			{
				return IsFloating;
			}
			set
			{
				IsFloating = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public int FrameWidth
		{
			get
			{
				return GetFrameWidth();
			}
		}

		static TDragDockObject()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		}
		
		private static int ClosestOffset(int a, int b)
		{
			int c;
			// Returns whichever offset has the smaller magnitude, and on a tie returns b. For
			// example, a=-5 and b=5 gives 5.
			if (System.Math.Abs(a) < System.Math.Abs(b))
			{
				c = a;
			}
			else
			{
				c = b;
			}
			return c;
		}

		[System.Runtime.InteropServices.ComVisible(false), CLSCompliant(false)]
		public class DockObjectFactory : TBaseDragControlObject.BaseDragControlFactory
		{
			public static DockObjectFactory DefaultDockObjectFactory;
			
			public DockObjectFactory() : base()
			{
				FInstanceTypeHandle = typeof(TDragDockObject).TypeHandle;
				// Chains the parent link to the control-drag factory, which matches the class's
				// base type.
				FClassParent = TBaseDragControlObject.BaseDragControlFactory.DefaultBaseFactory;
			}

			static DockObjectFactory()
			{
				DefaultDockObjectFactory = new DockObjectFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDragDockObject).TypeHandle);
			}
			
			public override object CreateObject(TControl AControl)
			{
				// Builds a dock drag object for the given control.
				object a = new TDragDockObject(AControl);
				return a;
			}
		}
	}
}
