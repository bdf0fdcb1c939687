using System;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Scale bar of a viewer: a bar of two segments whose length is a round ground distance
	/// (1, 2 or 5 times a power of ten, in m or km) that fits the control, labelled with that
	/// distance. It repaints after each paint of GIS_Viewer. PrepareEvent is told the distance
	/// before it is drawn.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlScale")]
	public partial class DRAROVEL_ControlScale : System.Windows.Forms.Panel, IGIS_Subscribe
	{
		internal DRAROVEL_Viewer viewerControl;
		internal DRAROVEL_ControlScalePrepareEvent prepareEvent;

		static DRAROVEL_ControlScale()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlScale).TypeHandle);
		}

		public DRAROVEL_ControlScale() : base()
		{
			DoubleBuffered = true;
			Width = 200;
			Height = 40;
		}

		/// <summary>Viewer whose scale is shown.</summary>
		[Browsable(true)]
		public DRAROVEL_Viewer GIS_Viewer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return viewerControl; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				if (object.Equals(viewerControl, value))
					return;
				if (viewerControl != null)
					viewerControl.UnSubscribe(this);
				viewerControl = value;
				if (viewerControl != null)
					viewerControl.Subscribe(this);
				Invalidate();
			}
		}

		/// <summary>Called before drawing with the measured distance; the handler may read it.</summary>
		public event DRAROVEL_ControlScalePrepareEvent PrepareEvent
		{
			add { prepareEvent = Delegate.Combine(prepareEvent, value) as DRAROVEL_ControlScalePrepareEvent; }
			remove { prepareEvent = Delegate.Remove(prepareEvent, value) as DRAROVEL_ControlScalePrepareEvent; }
		}

		public void SubscribedAfterPaint(Graphics _graphics)
		{
			Invalidate();
		}

		public void SubscribedAfterPaint()
		{
			Invalidate();
		}

		public void SubscribedOverlappedHide()
		{
		}

		public void SubscribedOverlappedUnhide()
		{
		}

		public void SubscribedDestroy()
		{
			viewerControl = null;
			Invalidate();
		}

		/// <summary>
		/// Bar length for a map scale (paper / ground) on a device of _ppi pixels per inch, at most
		/// _maxPixels long: returns the pixel length and sets _meters to the ground distance.
		/// </summary>
		internal static int ComputeBar(double _scale, int _ppi, int _maxPixels, out double _meters)
		{
			_meters = 0;
			if ((_scale <= 0) || (_ppi <= 0) || (_maxPixels <= 0))
				return 0;
			// ground metres for one device pixel
			double metersPerPixel = 0.0254 / _ppi / _scale;
			double maxMeters = _maxPixels * metersPerPixel;
			double pow = Math.Pow(10, Math.Floor(Math.Log10(maxMeters)));
			double nice = pow;
			if (5 * pow <= maxMeters)
				nice = 5 * pow;
			else if (2 * pow <= maxMeters)
				nice = 2 * pow;
			_meters = nice;
			return (int)Math.Round(nice / metersPerPixel);
		}

		/// <summary>Distance as text with its unit: below 1000 m in m, else in km.</summary>
		internal static string DistanceText(double _meters, out double _value, out string _units)
		{
			if (_meters >= 1000) {
				_value = _meters / 1000;
				_units = "km";
			}
			else {
				_value = _meters;
				_units = "m";
			}
			return _value.ToString("0.###", System.Globalization.CultureInfo.CurrentCulture) + " " + _units;
		}

		/// <summary>Raises PrepareEvent for a bar from _ptA to _ptB of _meters.</summary>
		private void firePrepare(DRAROVEL_Point _ptA, DRAROVEL_Point _ptB, double _distance, string _units)
		{
			if (prepareEvent != null)
				prepareEvent(this, new DRAROVEL_ControlScaleEventArgs(_ptA, _ptB, _distance, _units));
		}

		protected override void OnPaint(PaintEventArgs _e)
		{
			base.OnPaint(_e);
			if ((viewerControl == null) || viewerControl.IsEmpty)
				return;
			Graphics g = _e.Graphics;
			int ppi = (int)Math.Round(g.DpiX);
			double meters;
			int margin = 8;
			int len = ComputeBar(viewerControl.ScaleAsFloat, ppi, ClientSize.Width - 2 * margin, out meters);
			if (len <= 0)
				return;
			double value;
			string units;
			string text = DistanceText(meters, out value, out units);
			DRAROVEL_Point ptA = viewerControl.ScreenToMap(new Point(0, 0));
			DRAROVEL_Point ptB = viewerControl.ScreenToMap(new Point(len, 0));
			firePrepare(ptA, ptB, value, units);

			int barHeight = Math.Max(4, ClientSize.Height / 5);
			int top = ClientSize.Height - barHeight - margin;
			using (SolidBrush brush = new SolidBrush(ForeColor))
			using (Pen pen = new Pen(ForeColor)) {
				SizeF sz = g.MeasureString(text, Font);
				g.DrawString(text, Font, brush, margin + (len - sz.Width) / 2, Math.Max(0, top - sz.Height - 2));
				g.FillRectangle(brush, margin, top, len / 2, barHeight);
				g.DrawRectangle(pen, margin, top, len, barHeight);
			}
		}

		/// <summary>
		/// Prints the bar into _rect of _canvas for a printout at the map scale _scale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PrintRect(DRAROVEL_GDI _canvas, Rectangle _rect, double _scale)
		{
			double meters;
			int len = ComputeBar(_scale, _canvas.Font.PixelsPerInch, _rect.Width, out meters);
			if (len <= 0)
				return;
			double value;
			string units;
			string text = DistanceText(meters, out value, out units);
			firePrepare(new DRAROVEL_Point(), new DRAROVEL_Point(), value, units);

			int th = _canvas.TextHeight(text);
			int barHeight = Math.Max(2, Math.Min(_rect.Height - th, _rect.Height / 3));
			int top = _rect.Bottom - barHeight;
			_canvas.Font.Color = ForeColor;
			_canvas.TextOut(_rect.Left + (len - _canvas.TextWidth(text)) / 2, Math.Max(_rect.Top, top - th), text);
			_canvas.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
			_canvas.Brush.Color = ForeColor;
			_canvas.FillRect(new Rectangle(_rect.Left, top, len / 2, barHeight));
			_canvas.Pen.Style = DRAROVEL_PenStyle.gisPsSolid;
			_canvas.Pen.Color = ForeColor;
			_canvas.FrameRect(new Rectangle(_rect.Left, top, len, barHeight), ForeColor);
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : Borland.Delphi.ComponentClassType
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ControlScale).TypeHandle;
			}

			public virtual object CreateInstance()
			{
				return new DRAROVEL_ControlScale();
			}
		}
	}
}
