using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Fields of the viewer, and the get/set methods its properties name, read back from the
	/// other parts of the class: every field here is set or read by name in them.
	/// </summary>
	public partial class DRAROVEL_Viewer : DRAROVEL_BaseControl, IDisposable
	{
		#region Fields

		/// <summary>Charset of the print fonts made in doCreate (DEFAULT_CHARSET).</summary>
		protected internal const byte DefaultCharSet = 1;

		protected internal bool Disposed_;
		protected internal bool uponDestroy;
		protected internal int iUponSave;
		protected internal bool CoordinateSystemChanged;

		// layers, subscribers, hierarchy, editor
		protected internal TObjectList itemList;
		protected internal TInterfaceList lstSubscribers;
		protected internal DRAROVEL_HierarchyManager Hierarchy3;
		protected internal DRAROVEL_Editor Editor2;
		protected internal DRAROVEL_LabelsArea LabelsReg;
		protected internal DRAROVEL_IniProject activeIniProject;
		protected internal string projectNameText = "";
		protected internal DRAROVEL_CSCoordinateSystem viewerCS;

		// busy and hourglass state
		protected internal TStringList BusyStates;
		protected internal HourglassData hourglassState;
		protected internal int MaxProgress2;
		protected internal bool IsHourglassShown;

		// devices and canvases
		protected internal DRAROVEL_Device currentDevice;
		protected internal DRAROVEL_Device SavedDevice;
		protected internal DRAROVEL_Device PreTransparentDevice;
		protected internal DRAROVEL_GdiType GdiType;
		protected internal DRAROVEL_GDI ScreenGdi;
		protected internal DRAROVEL_GDI GhostCanvas;
		protected internal DRAROVEL_GDI BitmapCanvas;
		protected internal DRAROVEL_GDI MetafileGdi;
		protected internal DRAROVEL_GDI LabelsCache;
		protected internal DRAROVEL_GDI ChartCache;
		protected internal DRAROVEL_GDI TransparencyCanvas;
		protected internal DRAROVEL_GDI ActiveDeviceCanvas;
		protected internal DRAROVEL_Metafile Metafile2;
		protected internal DRAROVEL_FilePixel BigImage;
		protected internal DRAROVEL_Printer CurrentPrinter;
		protected internal bool pdfPrint;
		protected internal TPoint printSize;
		protected internal TPoint printShift;

		// painting state
		protected internal int GhostPaintCount;
		protected internal bool DrawPending;
		protected internal bool MinimumPaintActive;
		protected internal DRAROVEL_DrawMode CurrentDrawMode;
		protected internal int FCachedControl;
		internal CachedViewState DeferredState;
		protected internal PaintState lastPaint;
		protected internal PaintSettings oldProperties;
		protected internal DRAROVEL_Extent fullDrawExtent;
		protected internal DRAROVEL_Extent oldGhostExtent;
		protected internal bool PaintEnabled;
		protected internal bool NeedsRecalc;
		protected internal bool UseBufferedPaint;
		protected internal bool IsLoading;
		protected internal bool IsFrozen;
		protected internal bool IsTransparent;
		protected internal Color TransparentColor;

		/// <summary>Screen points, part sizes and hole flags of the shape being drawn.</summary>
		protected internal TPoint[] DrawBuf;
		protected internal int[] PartsBuf;
		protected internal byte[] HolesBuf;

		// extent, zoom, viewport and rotation
		protected internal DRAROVEL_Extent currentExtent;
		protected internal DRAROVEL_Extent RestrictedExtentValue;
		protected internal double ZoomScale;
		protected internal double temporaryScale;
		protected internal DRAROVEL_Point CurrentViewport;
		protected internal DRAROVEL_Point originalViewport;
		protected internal Point screenOrigin;
		protected internal DRAROVEL_Point centerPoint;
		protected internal double RotationAngleValue;
		protected internal DRAROVEL_Point RotationPoint2;
		protected internal double rotateSin;
		protected internal double rotateCos;
		protected internal double unrotateSin;
		protected internal double unrotateCos;
		protected internal int BigExtentMarginValue;
		protected internal bool RestrictDrag;

		// property values
		protected internal string CopyrightValue = "";
		protected internal string DefaultTitle;
		protected internal bool InterruptByEscValue = true;
		protected internal bool CachedPaintValue = true;
		protected internal bool OldCachedPaintValue;
		protected internal bool IncrementalPaintFlag;
		protected internal bool FullPaintFlag;
		protected internal Color BackColorValue;
		protected internal TColor oldColor;
		protected internal int SelectionWidthValue = 100;
		protected internal bool SelectionOutlineOnlyValue;
		protected internal Bitmap SelectionPatternBitmap;
		protected internal Color SelectionColorValue = Color.Red;
		protected internal int SelectionTransparencyValue;
		protected internal int CodePageValue;
		protected internal int OutCodePageValue;
		protected internal byte GdiCharsetValue = DefaultCharSet;
		protected internal DRAROVEL_MultiUser MultiUserModeValue;
		protected internal bool UseRTreeValue;
		protected internal int PrinterTileSize2;
		protected internal bool PrinterModeDraftValue;
		protected internal bool PrinterModeForceBitmapValue;
		protected internal string PrintTitleText = "";
		protected internal string PrintSubtitleText = "";
		protected internal string PrintFooterText = "";
		protected internal Font PrintTitleFont2;
		protected internal Font PrintSubtitleFont2;
		protected internal Font PrintFooterFont2;
		protected internal Color PrintTitleFontColorValue;
		protected internal Color PrintSubtitleFontColorValue;
		protected internal Color PrintFooterFontColorValue;

		// event handlers
		protected internal EventHandler FOnExtentChange;
		protected internal EventHandler FOnZoomChange;
		protected internal EventHandler FOnVisibleExtentChange;
		protected internal DRAROVEL_PaintExceptionEvent FOnPaintException;
		protected internal System.Windows.Forms.PaintEventHandler FOnBeforePaint;
		protected internal System.Windows.Forms.PaintEventHandler FOnAfterPaint;
		protected internal System.Windows.Forms.PaintEventHandler FOnPaint;
		protected internal DRAROVEL_PrintEvent FOnBeforePrint;
		protected internal DRAROVEL_PrintEvent FOnAfterPrint;
		protected internal DRAROVEL_PrintPageEvent FOnPrintPage;
		protected internal DRAROVEL_BusyEvent FOnBusy;
		protected internal DRAROVEL_LayerEvent FOnLayerAdd;
		protected internal DRAROVEL_LayerEvent FOnLayerDelete;
		protected internal DRAROVEL_TemplateProducerEvent FOnPassword;

		#endregion

		#region Property methods

		/// <summary>A paint, or an export that holds the ghost counter, is running.</summary>
		protected internal virtual bool getInPaint() {
			return GhostPaintCount > 0;
		}

		/// <summary>
		/// Drawing goes to the window, directly or through the ghost, label, chart or transparency
		/// canvas that stands in for it.
		/// </summary>
		protected internal virtual bool getInScreenContext() {
			return (Device == DRAROVEL_Device.gisDeviceWindow) ||
			       (DeviceOld == DRAROVEL_Device.gisDeviceWindow);
		}

		protected internal virtual bool getIsBusy() {
			return (BusyStates != null) && (BusyStates.Count > 0);
		}

		/// <summary>Text of the innermost BusyPrepare; empty when not busy.</summary>
		protected internal virtual string getBusyText() {
			if (!getIsBusy())
				return "";
			return BusyStates[BusyStates.Count - 1];
		}

		/// <summary>Number of nested BusyPrepare calls still open.</summary>
		protected internal virtual int getBusyLevel() {
			if (BusyStates == null)
				return 0;
			return BusyStates.Count;
		}

		/// <summary>No layer, or no layer with a world extent.</summary>
		protected internal virtual bool getIsEmpty() {
			return (itemList == null) || (itemList.Count == 0) || GisDefs.GisIsNoWorld(currentExtent);
		}

		/// <summary>Lock was called more often than Unlock.</summary>
		protected internal virtual bool getIsLocked() {
			return DeferredState.PaintCount > 0;
		}

		/// <summary>The canvas that stands for the current device.</summary>
		protected internal virtual DRAROVEL_GDI getCanvas() {
			switch (Device) {
				case DRAROVEL_Device.gisDeviceWindow      : return ScreenGdi;
				case DRAROVEL_Device.gisDeviceDC          : return ActiveDeviceCanvas;
				case DRAROVEL_Device.gisDeviceBitmap      : return BitmapCanvas;
				case DRAROVEL_Device.gisDeviceMetafile    : return MetafileGdi;
				case DRAROVEL_Device.gisDeviceGhost       : return GhostCanvas;
				case DRAROVEL_Device.gisDeviceBigImage    : return GhostCanvas;
				case DRAROVEL_Device.gisDeviceGhostLabel  : return LabelsCache;
				case DRAROVEL_Device.gisDeviceGhostChart  : return ChartCache;
				case DRAROVEL_Device.gisDeviceTransparent : return TransparencyCanvas;
				default                                   : return ScreenGdi;
			}
		}

		/// <summary>Bitmap of the ghost canvas that cached painting draws into.</summary>
		protected internal virtual Bitmap getDeviceGhostBitmap() {
			if (GhostCanvas == null)
				return null;
			return GhostCanvas.NativeBitmap;
		}

		/// <summary>Clip rectangle of the current device as drawn on it, print shift included.</summary>
		protected internal System.Drawing.Rectangle getClipRect() {
			return getClipRect(true);
		}

		protected internal virtual int getClientWidth() {
			return GetDeviceWidth(this, Device);
		}

		protected internal virtual int getClientHeight() {
			return GetDeviceHeight(this, Device);
		}

		/// <summary>Moves the map so that _value is in the middle of the control.</summary>
		protected internal virtual void setCenter(DRAROVEL_Point _value) {
			centerPoint = _value;
			Reposition();
		}

		/// <summary>
		/// Sets pixels per map unit and keeps CenterPtg in the middle of the control.
		/// </summary>
		protected internal virtual void setZoom(double _value) {
			ZoomScale = _value;
			Reposition();
		}

		/// <summary>Pixels per inch of the current canvas; 96 (a screen) when it tells none.</summary>
		private int canvasPpi() {
			DRAROVEL_GDI cnv = Canvas;
			if ((cnv != null) && (cnv.Font != null) && (cnv.Font.PixelsPerInch > 0))
				return cnv.Font.PixelsPerInch;
			return 96;
		}

		/// <summary>
		/// Resolution of the current canvas against the 96 ppi of a screen: 1 on a screen, 6.25
		/// on a 600 dpi printer.
		/// </summary>
		private double deviceResolutionFactor() {
			return canvasPpi() / 96.0;
		}

		/// <summary>Zoom as on a 96 ppi screen, so it does not change with the output device.</summary>
		protected internal virtual double getZoomEx() {
			return Zoom / deviceResolutionFactor();
		}

		protected internal virtual void setZoomEx(double _value) {
			Zoom = _value * deviceResolutionFactor();
		}

		/// <summary>Metres in one map unit of the viewer's coordinate system.</summary>
		private double mapUnitsToMeters() {
			DRAROVEL_CSCoordinateSystem cs = CS;
			if (cs is DRAROVEL_CSProjectedCoordinateSystem) {
				DRAROVEL_CSUnits units = (cs as DRAROVEL_CSProjectedCoordinateSystem).Units;
				if ((units != null) && (units.Factor > 0))
					return units.Factor;
			}
			else if (cs is DRAROVEL_CSGeographicCoordinateSystem) {
				// one degree along the equator of WGS84
				return 2 * Math.PI * 6378137.0 / 360.0;
			}
			return 1.0;
		}

		/// <summary>Map scale for one unit of Zoom on the current canvas (paper metres per map unit per pixel).</summary>
		private double scalePerZoom() {
			return 0.0254 / canvasPpi() / mapUnitsToMeters();
		}

		/// <summary>
		/// Map scale as a fraction: paper distance over ground distance, 0.001 for 1:1000.
		/// </summary>
		protected internal virtual double getScale() {
			return ZoomScale * scalePerZoom();
		}

		protected internal virtual void setScale(double _value) {
			Zoom = _value / scalePerZoom();
		}

		/// <summary>Scale as "1:N".</summary>
		protected internal virtual string getScaleAsText() {
			double scale = getScale();
			if (scale <= 0)
				return "";
			return "1:" + Math.Round(1.0 / scale).ToString(System.Globalization.CultureInfo.InvariantCulture);
		}

		/// <summary>
		/// Takes "1:N", "A:B" or a plain "N" (the denominator); separators may be surrounded by
		/// spaces and thousands may be grouped with spaces.
		/// </summary>
		protected internal virtual void setScaleAsText(string _value) {
			string txt = (_value ?? "").Replace(" ", "").Replace("\u00a0", "");
			string[] parts = txt.Split(':');
			double a, b;
			System.Globalization.NumberStyles st = System.Globalization.NumberStyles.Float;
			System.Globalization.CultureInfo inv = System.Globalization.CultureInfo.InvariantCulture;
			if (parts.Length == 2) {
				if (!double.TryParse(parts[0].Replace(',', '.'), st, inv, out a) ||
				    !double.TryParse(parts[1].Replace(',', '.'), st, inv, out b) || (a <= 0) || (b <= 0))
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_BAD_CALL, _value, 0);
				setScale(a / b);
			}
			else {
				if (!double.TryParse(txt.Replace(',', '.'), st, inv, out b) || (b <= 0))
					throw new EGIS_Exception(GisResource.GIS_RS_ERR_BAD_CALL, _value, 0);
				setScale(1.0 / b);
			}
		}

		/// <summary>
		/// Switches the graphic engine: every canvas of the viewer is made anew for the new type.
		/// </summary>
		protected internal virtual void setGdiType(DRAROVEL_GdiType _value) {
			object obj;
			Bitmap bmp = null;

			if ((_value == GdiType) && (ScreenGdi != null))
				return;

			if (BitmapCanvas != null)
				bmp = BitmapCanvas.NativeBitmap;

			obj = ScreenGdi;          GisDefs.FreeObject(ref obj); ScreenGdi = null;
			obj = GhostCanvas;        GisDefs.FreeObject(ref obj); GhostCanvas = null;
			obj = LabelsCache;        GisDefs.FreeObject(ref obj); LabelsCache = null;
			obj = ChartCache;         GisDefs.FreeObject(ref obj); ChartCache = null;
			obj = TransparencyCanvas; GisDefs.FreeObject(ref obj); TransparencyCanvas = null;

			GdiType = _value;

			ScreenGdi          = GisGDI.DRAROVEL_GDICreateProc(GdiType);
			GhostCanvas        = GisGDI.DRAROVEL_GDICreateOnBitmapProc(GdiType);
			LabelsCache        = GisGDI.DRAROVEL_GDICreateOnBitmapProc(GdiType);
			ChartCache         = GisGDI.DRAROVEL_GDICreateOnBitmapProc(GdiType);
			TransparencyCanvas = GisGDI.DRAROVEL_GDICreateTransparentProc(GdiType);

			// a bitmap viewer keeps drawing into the same bitmap with the new engine
			if (bmp != null)
				setDeviceBitmap(bmp);
		}

		protected internal virtual void setOutCodePage(int _value) {
			OutCodePageValue = _value;
			if (ProjectFile != null)
				ProjectFile.GisCodePage = _value;
		}

		/// <summary>Setter of read-only designer properties: the value is dropped.</summary>
		protected internal virtual void setNothing(string _value) {
		}

		/// <summary>Draws from now on into _bitmap through a canvas of the current engine.</summary>
		protected internal virtual void setDeviceBitmap(Bitmap _bitmap) {
			object obj = BitmapCanvas;
			DRAROVEL_GDI old = BitmapCanvas;
			BitmapCanvas = GisGDI.DRAROVEL_GDICreateOnBitmapProc(GdiType, _bitmap);
			if (old != null)
				GisDefs.FreeObject(ref obj);
		}

		/// <summary>
		/// PrintPage handler of the print job run by Print: the PrintPage event draws the page when
		/// it is set; otherwise title, subtitle, the map and the footer are printed in the margins.
		/// </summary>
		protected internal virtual void EventBeforePrint(object _sender, System.Drawing.Printing.PrintPageEventArgs _e) {
			Graphics g = _e.Graphics;
			g.PageUnit = GraphicsUnit.Pixel;
			float dpiX = g.DpiX;
			float dpiY = g.DpiY;
			// margins come in hundredths of an inch
			Rectangle area = Rectangle.FromLTRB(
				(int)Math.Round(_e.MarginBounds.Left * dpiX / 100f),
				(int)Math.Round(_e.MarginBounds.Top * dpiY / 100f),
				(int)Math.Round(_e.MarginBounds.Right * dpiX / 100f),
				(int)Math.Round(_e.MarginBounds.Bottom * dpiY / 100f));

			DRAROVEL_GDI cnv = GisGDI.DRAROVEL_GDICreateProc(GdiType, g, area);
			if (cnv == null)
				return;
			cnv.Font.PixelsPerInch = (int)Math.Round(dpiX);
			DRAROVEL_PrintPageEventArgs args = new DRAROVEL_PrintPageEventArgs(CurrentPrinter, cnv, true);
			try {
				if (FOnPrintPage != null) {
					FOnPrintPage(this, args);
				}
				else {
					int top = area.Top;
					int bottom = area.Bottom;
					top += printText(g, PrintTitleText, PrintTitleFont2, PrintTitleFontColorValue, area, top, false);
					top += printText(g, PrintSubtitleText, PrintSubtitleFont2, PrintSubtitleFontColorValue, area, top, false);
					bottom -= printText(g, PrintFooterText, PrintFooterFont2, PrintFooterFontColorValue, area, bottom, true);
					if (bottom > top) {
						double scale = 0;
						PrintDC(cnv, Rectangle.FromLTRB(area.Left, top, area.Right, bottom), VisibleExtent, ref scale);
					}
				}
				_e.HasMorePages = !args.LastPage;
			}
			finally {
				object obj = cnv;
				GisDefs.FreeObject(ref obj);
			}
		}

		/// <summary>
		/// One line of centred text at _y (its top, or its bottom when _above); returns the height
		/// used, 0 for an empty text.
		/// </summary>
		private static int printText(Graphics _g, string _text, Font _font, Color _color, Rectangle _area, int _y, bool _above) {
			if (GisDefs.IsStringEmpty(_text) || (_font == null))
				return 0;
			SizeF sz = _g.MeasureString(_text, _font);
			int h = (int)Math.Ceiling(sz.Height);
			RectangleF rct = new RectangleF(_area.Left, _above ? _y - h : _y, _area.Width, h);
			using (SolidBrush brush = new SolidBrush(_color))
			using (StringFormat fmt = new StringFormat()) {
				fmt.Alignment = StringAlignment.Center;
				_g.DrawString(_text, _font, brush, rct, fmt);
			}
			return h;
		}

		#endregion
	}
}
