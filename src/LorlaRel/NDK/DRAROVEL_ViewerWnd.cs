using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Viewer shown in a window: it paints the map whenever the window is painted and repaints it
	/// when resized. The left mouse button works by Mode.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisViewerWnd")]
	public class DRAROVEL_ViewerWnd : DRAROVEL_Viewer
	{
		internal bool autoCenter;
		internal DRAROVEL_ViewerMode modeValue;

		/// <summary>Where the left button went down, and where the mouse was last seen while held.</summary>
		internal System.Drawing.Point mouseStart;
		internal System.Drawing.Point mouseLast;
		internal bool mouseDown;

		static DRAROVEL_ViewerWnd()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewerWnd).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ViewerWnd() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ViewerWnd(IContainer Container) : base(Container)
		{
		}

		/// <summary>
		/// When set, the map follows the point being edited: the editor moves the viewport after
		/// each committed drag.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(false)]
		public bool AutoCenter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return autoCenter; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { autoCenter = value; }
		}

		/// <summary>
		/// What the left mouse button does: gisSelect selects or deselects the shape under the
		/// cursor, gisDrag moves the map with the mouse, gisZoom zooms in twice on a click or to the
		/// dragged rectangle, gisEdit hands the mouse to the Editor while it edits a shape. With the
		/// other modes the mouse is left to the program.
		/// </summary>
		[Browsable(true)]
		[DefaultValue(DRAROVEL_ViewerMode.gisSelect)]
		public DRAROVEL_ViewerMode Mode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return modeValue; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { modeValue = value; }
		}

		protected override void OnMouseDown(MouseEventArgs _e)
		{
			base.OnMouseDown(_e);
			if ((_e.Button != MouseButtons.Left) || IsEmpty)
				return;
			mouseDown = true;
			mouseStart = _e.Location;
			mouseLast = _e.Location;
			if ((modeValue == DRAROVEL_ViewerMode.gisEdit) && Editor.InEdit)
				Editor.MouseBegin(_e.Location, (ModifierKeys & Keys.Control) == Keys.Control);
		}

		protected override void OnMouseMove(MouseEventArgs _e)
		{
			base.OnMouseMove(_e);
			if (!mouseDown)
				return;
			if (modeValue == DRAROVEL_ViewerMode.gisDrag) {
				// the map follows the mouse: the viewport moves the other way
				int dx = mouseLast.X - _e.X;
				int dy = mouseLast.Y - _e.Y;
				MoveViewport(ref dx, ref dy);
				Invalidate();
			}
			else if ((modeValue == DRAROVEL_ViewerMode.gisEdit) && Editor.InEdit)
				Editor.MouseMove(_e.Location);
			mouseLast = _e.Location;
		}

		protected override void OnMouseUp(MouseEventArgs _e)
		{
			base.OnMouseUp(_e);
			if (!mouseDown || (_e.Button != MouseButtons.Left))
				return;
			mouseDown = false;
			System.Drawing.Rectangle rct = System.Drawing.Rectangle.FromLTRB(Math.Min(mouseStart.X, _e.X), Math.Min(mouseStart.Y, _e.Y),
				Math.Max(mouseStart.X, _e.X), Math.Max(mouseStart.Y, _e.Y));
			switch (modeValue) {
				case DRAROVEL_ViewerMode.gisSelect:
					// a shape within 5 pixels of the cursor
					DRAROVEL_Shape shp = Locate(ScreenToMap(_e.Location), 5 / Zoom) as DRAROVEL_Shape;
					if (shp != null) {
						shp.IsSelected = !shp.IsSelected;
						shp.Invalidate();
					}
					break;
				case DRAROVEL_ViewerMode.gisZoom:
					// a rectangle of a few pixels counts as a click
					if ((rct.Width > 4) && (rct.Height > 4))
						VisibleExtent = ScreenToMapRect(rct);
					else {
						DRAROVEL_Point ptg = ScreenToMap(_e.Location);
						Zoom = Zoom * 2;
						CenterViewport(ptg);
					}
					Invalidate();
					break;
				case DRAROVEL_ViewerMode.gisEdit:
					if (Editor.InEdit)
						Editor.MouseEnd(_e.Location);
					break;
			}
		}

		/// <summary>Paints the map into the window.</summary>
		protected override void OnPaint(PaintEventArgs _e)
		{
			PaintFull(_e);
		}

		/// <summary>A new size shows a new part of the map: keep the centre and repaint.</summary>
		protected override void OnResize(EventArgs _e)
		{
			base.OnResize(_e);
			Reposition();
			Invalidate();
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : DRAROVEL_Viewer.ViewerFactory
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ViewerWnd).TypeHandle;
				FClassParent = DRAROVEL_Viewer.ViewerFactory.Instance436;
			}

			public override object Create()
			{
				return new DRAROVEL_ViewerWnd();
			}

			public override object Create(IContainer Container)
			{
				return new DRAROVEL_ViewerWnd(Container);
			}
		}
	}
}
