using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Legend of a viewer: a list of the viewer's layers (topmost first), or of its hierarchy
	/// groups, each with a caption, expand and active buttons and the symbols of its sections.
	/// The entries (LayerLegend.LegendItem) draw themselves through Renderer and handle their own
	/// mouse hits; this control holds the list, the canvas, the fonts and colours, the button
	/// images and the small WMF viewer that draws symbol previews.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlLegend")]
	public partial class DRAROVEL_ControlLegend : System.Windows.Forms.Panel, IGIS_Subscribe
	{
		// indexes of the button images, as LegendItem.Draw uses them
		internal const int IMAGE_ACTIVE = 0;
		internal const int IMAGE_INACTIVE = 1;
		internal const int IMAGE_COLLAPSED = 2;
		internal const int IMAGE_EXPANDED = 3;

		internal DRAROVEL_Viewer viewerControl;
		internal DRAROVEL_LayerAbstract layerSelected;
		internal DRAROVEL_ControlLegendMode modeValue;
		internal DRAROVEL_ControlLegendOptions optionsValue;

		/// <summary>Canvas the entries draw on: the control on screen, the printer while printing.</summary>
		internal DRAROVEL_GDI Renderer;
		/// <summary>Off-screen viewer of four one-shape layers that draws the symbol previews.</summary>
		internal DRAROVEL_ViewerWMF PreviewViewer;
		/// <summary>Images of the active, inactive, collapsed and expanded buttons.</summary>
		internal ImageList Images;
		/// <summary>Top-level entries, in drawing order.</summary>
		internal TList RootItems;
		internal LegendHierarchySync.LegendSynchronizer Synchronizer;

		internal LayerLegend.LegendItem SelectedItem;
		internal LayerLegend.LegendItem FocusedItem;
		internal LayerLegend.LegendItem HotItem;
		/// <summary>Set for a mouse press until an entry has handled it.</summary>
		internal bool HitPending;
		internal int DragStartX;
		internal int DragOffsetY;
		internal bool ActiveChanged;
		internal bool CanMove;
		internal bool MoveInGroup;
		/// <summary>Row frame drawn while an entry is dragged; empty otherwise.</summary>
		private Rectangle dragFrame;
		/// <summary>Buttons that move the selected layer; none are shown by this control.</summary>
		internal Control MoveButtons;
		internal bool PrintMode;
		internal bool IsPrinting;
		internal double printScale;

		internal Font fontTitle;
		internal Color fontTitleColor;
		internal Font fontSubtitle;
		internal Color fontSubtitleColor;
		internal Font itemFont;
		internal Color itemFontColor;
		internal Color colorSelected;
		internal Color colorSelectedFrame;

		internal DRAROVEL_LayerEvent pOnLayerActiveChange;
		internal DRAROVEL_LayerEvent pOnLayerParamsChange;
		internal DRAROVEL_LayerEvent pOnLayerSelect;
		internal DRAROVEL_HelpEvent pOnHelp;

		static DRAROVEL_ControlLegend()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlLegend).TypeHandle);
		}

		public DRAROVEL_ControlLegend() : base()
		{
			DoubleBuffered = true;
			AutoScroll = true;
			BackColor = SystemColors.Window;
			modeValue = DRAROVEL_ControlLegendMode.gisControlLegendModeLayers;
			optionsValue = DRAROVEL_ControlLegendOptions.gisControlLegendAllowMove |
			               DRAROVEL_ControlLegendOptions.gisControlLegendAllowActive |
			               DRAROVEL_ControlLegendOptions.gisControlLegendAllowExpand |
			               DRAROVEL_ControlLegendOptions.gisControlLegendAllowParams |
			               DRAROVEL_ControlLegendOptions.gisControlLegendAllowSelect;
			fontTitle = new Font(Font, FontStyle.Bold);
			fontTitleColor = SystemColors.WindowText;
			fontSubtitle = new Font(Font, FontStyle.Regular);
			fontSubtitleColor = SystemColors.WindowText;
			itemFont = new Font(Font, FontStyle.Regular);
			itemFontColor = SystemColors.WindowText;
			colorSelected = SystemColors.Highlight;
			colorSelectedFrame = SystemColors.HotTrack;

			Renderer = GisGDI.DRAROVEL_GDICreateProc(DRAROVEL_GdiType.gisGDIPLUS);
			Images = CreateButtonImages();
			RootItems = new TList();
			Synchronizer = new LegendHierarchySync.LegendSynchronizer(this);
		}

		/// <summary>
		/// Draws the four button images: a ticked and an empty check box, a plus and a minus box.
		/// </summary>
		internal static ImageList CreateButtonImages()
		{
			ImageList list = new ImageList();
			list.ImageSize = new Size(16, 16);
			list.ColorDepth = ColorDepth.Depth32Bit;
			for (int i = 0; i < 4; i++) {
				Bitmap bmp = new Bitmap(16, 16);
				using (Graphics g = Graphics.FromImage(bmp)) {
					g.Clear(Color.Transparent);
					Rectangle box = (i <= IMAGE_INACTIVE) ? new Rectangle(2, 2, 11, 11) : new Rectangle(3, 3, 9, 9);
					g.FillRectangle(Brushes.White, box);
					g.DrawRectangle(Pens.Gray, box);
					switch (i) {
						case IMAGE_ACTIVE:
							g.SmoothingMode = SmoothingMode.AntiAlias;
							using (Pen pen = new Pen(Color.Black, 2f))
								g.DrawLines(pen, new Point[] { new Point(4, 7), new Point(7, 10), new Point(11, 4) });
							break;
						case IMAGE_COLLAPSED:
							g.DrawLine(Pens.Black, 5, 7, 9, 7);
							g.DrawLine(Pens.Black, 7, 5, 7, 9);
							break;
						case IMAGE_EXPANDED:
							g.DrawLine(Pens.Black, 5, 7, 9, 7);
							break;
					}
				}
				list.Images.Add(bmp);
			}
			return list;
		}

		#region properties

		/// <summary>Viewer whose layers are listed.</summary>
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
				layerSelected = null;
				if (viewerControl != null)
					viewerControl.Subscribe(this);
				updateLayers();
			}
		}

		/// <summary>Selected layer.</summary>
		[Browsable(false)]
		public DRAROVEL_LayerAbstract GIS_Layer
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return layerSelected; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set {
				if (object.Equals(layerSelected, value))
					return;
				layerSelected = value;
				if (pOnLayerSelect != null)
					pOnLayerSelect(this, new DRAROVEL_LayerEventArgs(value));
				Invalidate();
			}
		}

		[Browsable(true)]
		public DRAROVEL_ControlLegendMode Mode
		{
			get { return modeValue; }
			set {
				if (modeValue == value)
					return;
				modeValue = value;
				updateLayers();
			}
		}

		[Browsable(true)]
		public DRAROVEL_ControlLegendOptions Options
		{
			get { return optionsValue; }
			set {
				optionsValue = value;
				updateLayers();
			}
		}

		[Browsable(true)]
		public Font FontTitle
		{
			get { return fontTitle; }
			set { fontTitle = value; updateLayers(); }
		}

		[Browsable(true)]
		public Color FontTitleColor
		{
			get { return fontTitleColor; }
			set { fontTitleColor = value; Invalidate(); }
		}

		[Browsable(true)]
		public Font FontSubtitle
		{
			get { return fontSubtitle; }
			set { fontSubtitle = value; updateLayers(); }
		}

		[Browsable(true)]
		public Color FontSubtitleColor
		{
			get { return fontSubtitleColor; }
			set { fontSubtitleColor = value; Invalidate(); }
		}

		[Browsable(true)]
		public Font ItemFont
		{
			get { return itemFont; }
			set { itemFont = value; updateLayers(); }
		}

		[Browsable(true)]
		public Color ItemFontColor
		{
			get { return itemFontColor; }
			set { itemFontColor = value; Invalidate(); }
		}

		/// <summary>Background of the selected entry.</summary>
		[Browsable(true)]
		public Color ColorSelected
		{
			get { return colorSelected; }
			set { colorSelected = value; Invalidate(); }
		}

		/// <summary>Frame of the selected entry.</summary>
		[Browsable(true)]
		public Color ColorSelectedFrame
		{
			get { return colorSelectedFrame; }
			set { colorSelectedFrame = value; Invalidate(); }
		}

		[Browsable(false)]
		public int IconWidth
		{
			get { return Images.ImageSize.Width; }
		}

		[Browsable(false)]
		public int IconHeight
		{
			get { return Images.ImageSize.Height; }
		}

		/// <summary>
		/// Map scale the legend shows its sections for: the printed scale while printing,
		/// otherwise the viewer's scale.
		/// </summary>
		[Browsable(false)]
		public double CurrentScale
		{
			get {
				if (IsPrinting)
					return printScale;
				if (viewerControl == null)
					return 0;
				return viewerControl.ScaleAsFloat;
			}
		}

		/// <summary>Help handler passed to the layer properties dialog.</summary>
		public event DRAROVEL_HelpEvent Help
		{
			add { pOnHelp = Delegate.Combine(pOnHelp, value) as DRAROVEL_HelpEvent; }
			remove { pOnHelp = Delegate.Remove(pOnHelp, value) as DRAROVEL_HelpEvent; }
		}

		/// <summary>Raised when a layer is switched on or off in the legend.</summary>
		public event DRAROVEL_LayerEvent LayerActiveChange
		{
			add { pOnLayerActiveChange = Delegate.Combine(pOnLayerActiveChange, value) as DRAROVEL_LayerEvent; }
			remove { pOnLayerActiveChange = Delegate.Remove(pOnLayerActiveChange, value) as DRAROVEL_LayerEvent; }
		}

		/// <summary>Raised when the parameters of a layer were changed through the legend.</summary>
		public event DRAROVEL_LayerEvent LayerParamsChange
		{
			add { pOnLayerParamsChange = Delegate.Combine(pOnLayerParamsChange, value) as DRAROVEL_LayerEvent; }
			remove { pOnLayerParamsChange = Delegate.Remove(pOnLayerParamsChange, value) as DRAROVEL_LayerEvent; }
		}

		/// <summary>Raised when another layer gets selected.</summary>
		public event DRAROVEL_LayerEvent LayerSelect
		{
			add { pOnLayerSelect = Delegate.Combine(pOnLayerSelect, value) as DRAROVEL_LayerEvent; }
			remove { pOnLayerSelect = Delegate.Remove(pOnLayerSelect, value) as DRAROVEL_LayerEvent; }
		}

		#endregion

		#region methods the entries use

		public bool HasOption(DRAROVEL_ControlLegendOptions _option)
		{
			return (optionsValue & _option) != 0;
		}

		internal bool ShowSubLayers()
		{
			return HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendShowSubLayers);
		}

		/// <summary>Caption of a layer: its path with ShowLayerFullPath, else its caption.</summary>
		internal string getLayerCaption(DRAROVEL_LayerAbstract _layer)
		{
			if (_layer == null)
				return "";
			if (HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendShowLayerFullPath) && !GisDefs.IsStringEmpty(_layer.Path))
				return _layer.Path;
			if (!GisDefs.IsStringEmpty(_layer.Caption))
				return _layer.Caption;
			return _layer.Name;
		}

		/// <summary>Layers hidden from the legend are listed only with ShowHiddenLayers.</summary>
		internal bool canAddLayer(DRAROVEL_LayerAbstract _layer)
		{
			if (_layer == null)
				return false;
			return !_layer.HideFromLegend || HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendShowHiddenLayers);
		}

		private int scaled(int _pixels)
		{
			int ppi = (Renderer != null) && (Renderer.Font != null) && (Renderer.Font.PixelsPerInch > 0) ? Renderer.Font.PixelsPerInch : 96;
			return (int)Math.Round(_pixels * ppi / 96.0);
		}

		/// <summary>Width of a symbol preview on the current canvas.</summary>
		internal int GetSymbolWidth()
		{
			return scaled(24);
		}

		/// <summary>Height of a symbol preview on the current canvas.</summary>
		internal int GetSymbolHeight()
		{
			return scaled(16);
		}

		/// <summary>Space between a symbol preview and its text.</summary>
		internal int GetSymbolGap()
		{
			return scaled(4);
		}

		/// <summary>Space between the buttons and the caption of an entry.</summary>
		internal int GetTextIndent()
		{
			return scaled(2);
		}

		/// <summary>
		/// Makes PreviewViewer a _width x _height WMF viewer holding a point, a line, a triangle
		/// and a rectangle layer, each with one shape; a viewer of that size is kept.
		/// </summary>
		internal void createViewerWMF(int _width, int _height)
		{
			if ((PreviewViewer != null) && (PreviewViewer.Metafile != null) &&
			    (PreviewViewer.Metafile.Width == _width) && (PreviewViewer.Metafile.Height == _height))
				return;
			if (PreviewViewer != null) {
				object obj = PreviewViewer;
				GisDefs.FreeObject(ref obj);
				PreviewViewer = null;
			}
			PreviewViewer = new DRAROVEL_ViewerWMF(Math.Max(_width, 1), Math.Max(_height, 1));
			DRAROVEL_ShapeType[] types = new DRAROVEL_ShapeType[] {
				DRAROVEL_ShapeType.gisShapeTypePoint, DRAROVEL_ShapeType.gisShapeTypeArc,
				DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_ShapeType.gisShapeTypePolygon };
			for (int i = 0; i < types.Length; i++) {
				DRAROVEL_LayerVector lv = new DRAROVEL_LayerVector();
				PreviewViewer.Add(lv);
				lv.Extent = GisDefs.GisExtent(-_width, -_height, _width, _height);
				DRAROVEL_Shape shp = lv.CreateShape(types[i]);
				shp.Lock(DRAROVEL_Lock.gisLockExtent);
				shp.AddPart();
				shp.AddPoint(GisDefs.GisPoint(0, 0));
				shp.Unlock();
			}
		}

		/// <summary>Builds the list of entries anew from the viewer and repaints.</summary>
		internal void updateLayers()
		{
			clearItems();
			if (viewerControl != null) {
				if (modeValue == DRAROVEL_ControlLegendMode.gisControlLegendModeGroups) {
					Synchronizer.RemoveStaleLayers();
					Synchronizer.SyncAllGroups();
				}
				else {
					// topmost layer first
					for (int i = viewerControl.Items.Count - 1; i >= 0; i--) {
						DRAROVEL_LayerAbstract layer = viewerControl.Items[i] as DRAROVEL_LayerAbstract;
						if (canAddLayer(layer))
							RootItems.Add(new LayerLegend.LegendItem(this, null, layer));
					}
				}
			}
			updateScrollSize();
			Invalidate();
		}

		/// <summary>True in layers mode; the synchronizer then builds no group entries.</summary>
		internal bool FlatMode
		{
			get { return modeValue == DRAROVEL_ControlLegendMode.gisControlLegendModeLayers; }
		}

		/// <summary>Refreshes the viewer after a change made in the legend, then the legend.</summary>
		internal void gisUpdate()
		{
			if (viewerControl != null)
				viewerControl.Update();
			for (int i = 0; i < RootItems.Count; i++)
				(RootItems[i] as LayerLegend.LegendItem).RebuildRecursive();
			updateScrollSize();
			Invalidate();
		}

		public void FireEventLayerParamsChange(object _sender, DRAROVEL_LayerEventArgs _e)
		{
			if (pOnLayerParamsChange != null)
				pOnLayerParamsChange(_sender, _e);
		}

		private void clearItems()
		{
			SelectedItem = null;
			FocusedItem = null;
			HotItem = null;
			for (int i = 0; i < RootItems.Count; i++)
				(RootItems[i] as LayerLegend.LegendItem).FreeSelf();
			RootItems.Clear();
		}

		private int totalHeight()
		{
			int h = 0;
			for (int i = 0; i < RootItems.Count; i++)
				h += itemHeight(RootItems[i] as LayerLegend.LegendItem);
			return h;
		}

		private static int itemHeight(LayerLegend.LegendItem _item)
		{
			if ((_item.ResolvedLayer != null) && !_item.ResolvedLayer.Collapsed)
				return _item.ExpandedHeight;
			return _item.HeaderHeight;
		}

		private void updateScrollSize()
		{
			AutoScrollMinSize = new Size(0, totalHeight());
		}

		#endregion

		#region painting, mouse, printing

		/// <summary>Draws every entry into _rect of the current Renderer canvas from _top on.</summary>
		private void drawItems(Rectangle _rect, int _top, bool _transparent)
		{
			int y = _top;
			for (int i = 0; i < RootItems.Count; i++) {
				LayerLegend.LegendItem item = RootItems[i] as LayerLegend.LegendItem;
				if (PrintMode && (item.ResolvedLayer != null) && !item.ResolvedLayer.Active)
					continue;
				item.Draw(_rect, y, _transparent);
				y += itemHeight(item);
			}
		}

		protected override void OnPaint(PaintEventArgs _e)
		{
			base.OnPaint(_e);
			bool assigned = Renderer.AssignCanvas(_e.Graphics, ClientRectangle);
			try {
				drawItems(ClientRectangle, AutoScrollPosition.Y, false);
			}
			finally {
				Renderer.ReleaseCanvas(assigned);
			}
			if (!dragFrame.IsEmpty)
				using (Pen pen = new Pen(colorSelectedFrame) { DashStyle = DashStyle.Dot })
					_e.Graphics.DrawRectangle(pen, dragFrame);
		}

		protected override void OnResize(EventArgs _e)
		{
			base.OnResize(_e);
			Invalidate();
		}

		protected override void OnMouseDown(MouseEventArgs _e)
		{
			base.OnMouseDown(_e);
			Focus();
			ActiveChanged = false;
			CanMove = false;
			hitItems(_e.Location, true);
			updateScrollSize();
			Invalidate();
		}

		/// <summary>
		/// Hands a point to the entries: the entry hit handles a click; without a click the entry
		/// under the point becomes HotItem (null when there is none).
		/// </summary>
		private void hitItems(Point _point, bool _click)
		{
			HitPending = true;
			HotItem = null;
			bool expandHit = false, activeHit = false, headerHit = false, itemHit = false;
			TPoint pt = GisDefs.GisPoint2TPoint(_point);
			int y = AutoScrollPosition.Y;
			for (int i = 0; i < RootItems.Count; i++) {
				LayerLegend.LegendItem item = RootItems[i] as LayerLegend.LegendItem;
				bool handled = item.HitTest(0, y, pt, _click, ref expandHit, ref activeHit, ref headerHit, ref itemHit);
				if (handled || !HitPending)
					break;
				y += itemHeight(item);
			}
			HitPending = false;
		}

		/// <summary>While a pressed entry that may move is dragged, a frame of its row follows the pointer.</summary>
		protected override void OnMouseMove(MouseEventArgs _e)
		{
			base.OnMouseMove(_e);
			if (!CanMove || (SelectedItem == null) || (_e.Button != MouseButtons.Left))
				return;
			dragFrame = new Rectangle(DragStartX, _e.Y + DragOffsetY, ClientSize.Width - DragStartX - 1, SelectedItem.HeaderHeight);
			Invalidate();
		}

		/// <summary>
		/// Releasing a dragged entry over another moves its layer to that entry's place in the
		/// viewer's order; with MoveInGroup only over an entry of the same group.
		/// </summary>
		protected override void OnMouseUp(MouseEventArgs _e)
		{
			base.OnMouseUp(_e);
			bool dragged = !dragFrame.IsEmpty;
			dragFrame = Rectangle.Empty;
			Invalidate();
			LayerLegend.LegendItem item = SelectedItem;
			if (!CanMove || !dragged || (item == null) || (viewerControl == null))
				return;
			CanMove = false;
			hitItems(_e.Location, false);
			LayerLegend.LegendItem target = HotItem;
			while (!MoveInGroup && (target != null) && (target.Parent != null))
				target = target.Parent;
			if ((target == null) || (target == item) || (target.Parent != item.Parent))
				return;
			DRAROVEL_LayerAbstract layer = item.ResolvedLayer, place = target.ResolvedLayer;
			if ((layer == null) || (place == null) || (viewerControl.Items.IndexOf(layer) < 0) || (viewerControl.Items.IndexOf(place) < 0))
				return;
			layer.ZOrder = place.ZOrder;
			viewerControl.Update();
			updateLayers();
		}

		/// <summary>With AllowParams, a double click opens the properties of the selected layer.</summary>
		protected override void OnDoubleClick(EventArgs _e)
		{
			base.OnDoubleClick(_e);
			if (HasOption(DRAROVEL_ControlLegendOptions.gisControlLegendAllowParams) && (layerSelected != null)) {
				if (LorlaRel.NDK.Units.GisControlLegendWinForm.GisShowLayerProperties(layerSelected, this, pOnHelp) == DialogResult.OK)
					updateLayers();
			}
		}

		public void SubscribedAfterPaint(Graphics _graphics)
		{
			SubscribedAfterPaint();
		}

		/// <summary>After a paint of the viewer the list is rebuilt when its layers have changed.</summary>
		public void SubscribedAfterPaint()
		{
			if (viewerControl == null)
				return;
			int count = 0;
			for (int i = 0; i < viewerControl.Items.Count; i++)
				if (canAddLayer(viewerControl.Items[i] as DRAROVEL_LayerAbstract))
					count++;
			if ((modeValue == DRAROVEL_ControlLegendMode.gisControlLegendModeLayers) && (count != RootItems.Count))
				updateLayers();
			else
				Invalidate();
		}

		public void SubscribedDestroy()
		{
			clearItems();
			viewerControl = null;
			layerSelected = null;
			Invalidate();
		}

		public void SubscribedOverlappedHide()
		{
		}

		public void SubscribedOverlappedUnhide()
		{
		}

		/// <summary>
		/// Prints the legend of the active layers into _rect of _canvas, as for a printout at map
		/// scale _scale.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void PrintRect(DRAROVEL_GDI _canvas, Rectangle _rect, double _scale)
		{
			DRAROVEL_GDI screen = Renderer;
			Renderer = _canvas;
			PrintMode = true;
			IsPrinting = true;
			printScale = _scale;
			try {
				for (int i = 0; i < RootItems.Count; i++)
					(RootItems[i] as LayerLegend.LegendItem).RebuildRecursive();
				drawItems(_rect, 0, true);
			}
			finally {
				Renderer = screen;
				PrintMode = false;
				IsPrinting = false;
				for (int i = 0; i < RootItems.Count; i++)
					(RootItems[i] as LayerLegend.LegendItem).RebuildRecursive();
			}
		}

		protected override void Dispose(bool _disposing)
		{
			if (_disposing) {
				if (viewerControl != null)
					viewerControl.UnSubscribe(this);
				clearItems();
				object obj = PreviewViewer;
				GisDefs.FreeObject(ref obj);
				PreviewViewer = null;
				obj = Renderer;
				GisDefs.FreeObject(ref obj);
				Renderer = null;
			}
			base.Dispose(_disposing);
		}

		#endregion

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : Borland.Delphi.ComponentClassType
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ControlLegend).TypeHandle;
			}

			public virtual object CreateInstance()
			{
				return new DRAROVEL_ControlLegend();
			}
		}
	}
}
