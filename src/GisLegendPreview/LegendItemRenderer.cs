/*
 * Builds and paints one legend row: a small symbol image and a text label for a layer or one of
 * its parameter sections. The constructor runs ComputeLayout. It checks the section's zoom and
 * scale range, redraws the symbol through the legend's shared PreviewViewer into MetafileImage via
 * RenderSymbol, and measures the row height. PaintItem later draws that image and the label at a
 * given position. PrepareSymbolShapes, RenderSymbol and the two Apply methods all change the
 * legend's PreviewViewer, so the viewer's state always reflects the last item laid out. The nested
 * PreviewClass and the static helpers give Delphi-style class-reference access to the type, and
 * Dispose frees the metafile once.
 */
using System;
using System.Reflection;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;
using LorlaRel.NDK;
namespace GisLegendPreview{
	using Bootstrap;
	using Strings;
	using LayerLegend;
	using App.LayerSections;
	/// <summary>
	/// Holds one legend row's inputs and results; ItemHeight and MetafileImage mean something only
	/// after ComputeLayout, which the constructor calls.
	/// </summary>
	internal class LegendItemRenderer
		: IDisposable
	{
		/// <summary>
		/// clip box result for an empty region;
		/// </summary>
		private const int NullRegion = 1;

		/// <summary>
		/// Class-reference type for LegendItemRenderer; the static constructor makes its single
		/// shared Instance, and CreateInstance builds renderers through it.
		/// </summary>
		[CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class PreviewClass
			: ComponentClassType
		{
			public static LegendItemRenderer.PreviewClass Instance;
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PreviewClass
				()
			{
				RuntimeInitializer.Initialize();
				// Records LegendItemRenderer as the instance type this class reference describes.
				this.FInstanceTypeHandle = typeof(LegendItemRenderer).TypeHandle;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PreviewClass
				()
			{
				RuntimeInitializer.Initialize();
				LegendItemRenderer.PreviewClass.Instance = new LegendItemRenderer.PreviewClass();
				// Forces LegendItemRenderer's static constructor to run, which in turn runs the
				// GisControlLegend class constructor.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LegendItemRenderer).TypeHandle);
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance
				([global::System.Runtime.InteropServices.In()] LegendItem context, [global::System.Runtime.InteropServices.In()] int itemIndex, [global::System.Runtime.InteropServices.In()] int legendIndex, [global::System.Runtime.InteropServices.In()] int chartIndex, [global::System.Runtime.InteropServices.In()] int layerKind)
			{
				// Construction runs ComputeLayout at once, so the returned object already has its
				// symbol drawn and its height measured, using the legend's PreviewViewer.
				object result = new LegendItemRenderer
					(context, itemIndex, legendIndex, chartIndex, layerKind);
				return result;
			}
		}

		/// <summary>
		/// line of legend description;
		/// </summary>
		internal LegendItem Context;
		/// <summary>
		/// params section index;
		/// </summary>
		internal int ItemIndex;
		/// <summary>
		/// legend number for THEMATIC and TABLEITEM layer kind;
		/// </summary>
		internal int LegendIndex;
		/// <summary>
		/// variant number for THEMATIC and TABLEITEM layer kind;
		/// </summary>
		internal int ChartIndex;
		/// <summary>
		/// symbol shape variant;
		/// </summary>
		internal int LayerKind;
		/// <summary>
		/// bitmap height;
		/// </summary>
		internal int ItemHeight;
		/// <summary>
		/// symbol bitmap;
		/// </summary>
		internal DRAROVEL_Metafile MetafileImage;
		/// <summary>
		/// symbol label;
		/// </summary>
		internal string LegendText;
		/// <summary>
		/// Destroy;
		/// </summary>
		protected internal bool IsDisposed;
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public LegendItemRenderer
			([global::System.Runtime.InteropServices.In()] LegendItem context, [global::System.Runtime.InteropServices.In()] int itemIndex, [global::System.Runtime.InteropServices.In()] int legendIndex, [global::System.Runtime.InteropServices.In()] int chartIndex, [global::System.Runtime.InteropServices.In()] int layerKind)
			: base
			()
		{
			RuntimeInitializer.Initialize();
			this.Context = context;
			this.ItemIndex = itemIndex;
			this.LegendIndex = legendIndex;
			this.ChartIndex = chartIndex;
			this.LayerKind = layerKind;
			// Layout runs last, after every index is stored, because RenderSymbol and
			// ApplyVectorSection read them.
			this.ComputeLayout();
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose
			()
		{
			// The flag makes repeated Dispose calls free the metafile only once.
			if (!this.IsDisposed)
			{
				// The metafile goes through an object variable because FreeObject takes its
				// argument by ref; the result is written back into MetafileImage.
				object metafileObject = this.MetafileImage;
				GisDefs.FreeObject(ref metafileObject);
				this.MetafileImage = metafileObject as DRAROVEL_Metafile;
				this.IsDisposed = true;
			}
		}

		/// <summary>
		/// calculates metrics;
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ComputeLayout
			()
		{
			LayerSectionPair pair = default(LayerSectionPair);
			// Shapes on the shared PreviewViewer are rebuilt for every item before any early
			// return, so the viewer is set up even when this item turns out to be out of range.
			PrepareSymbolShapes
				(this);
			// ItemHeight stays 0 on every early return below, and also when ResolvedLayer is null.
			this.ItemHeight = 0;
			{
				DRAROVEL_LayerAbstract layer = this.Context.ResolvedLayer;
				if (layer != null)
				{
					double level;
					// Kind 0 uses the layer's main Params and checks only the scale range; any
					// other kind checks the section at ItemIndex against both the viewer zoom and
					// the legend scale.
					if (this.LayerKind != 0)
					{
						DRAROVEL_ParamsSection params___ = layer.ParamsList[this.ItemIndex];
						level = layer.Viewer.ZoomEx;
						// Bounds are inclusive: a zoom equal to MinZoom or MaxZoom passes.
						if ((level < params___.MinZoom) || (level > params___.MaxZoom))
						{
							return;
						}
						level = this.Context.Legend.CurrentScale;
						if ((level < params___.MinScale) || (level > params___.MaxScale))
						{
							return;
						}
						// The label comes from the section here; ApplyVectorSection or
						// ApplyGridZone may overwrite it during RenderSymbol.
						this.LegendText = params___.Legend;
					}
					else
					{
						DRAROVEL_ParamsSection params___ = this.Context.Layer.Params;
						level = this.Context.Legend.CurrentScale;
						if ((level < params___.MinScale) || (level > params___.MaxScale))
						{
							return;
						}
					}
					// The metafile is created on first use and reused on later layouts;
					// RenderSymbol assigns into it and needs it to exist.
					if (this.MetafileImage == null)
					{
						this.MetafileImage = new DRAROVEL_Metafile();
					}
					RenderSymbol
						(this, ref pair);
					{
						DRAROVEL_Metafile metafile = this.MetafileImage;
						if (metafile != null)
						{
							this.ItemHeight = metafile.Height;
						}
					}
					// The subtitle font, its colour and the layer's charset are set before
					// measuring so that TextHeight uses them.
					DRAROVEL_ControlLegend legend = this.Context.Legend;
					legend.Renderer.Font.Assign(legend.FontSubtitle);
					legend.Renderer.Font.Color = legend.FontSubtitleColor;
					if (this.Context.ResolvedLayer != null)
					{
						legend.Renderer.Font.GdiCharset = this.Context.ResolvedLayer.GdiCharset;
					}
					bool canvasAssigned = false;
					// When the renderer has no canvas, one is borrowed from the legend control for
					// measuring; canvasAssigned tells ReleaseCanvas whether this method attached
					// it.
					if (!legend.Renderer.AssignedCanvasEx)
					{
						canvasAssigned = legend.Renderer.AssignCanvas(legend.CreateGraphics(), legend.ClientRectangle);
					}
					try
					{
						int bitmapHeight = this.ItemHeight;
						// Row height is the taller of image and text plus one pixel; a 16-pixel
						// metafile and 14-pixel text give 17.
						int maxHeight = Math.Max(bitmapHeight, legend.Renderer.TextHeight(this.LegendText));
						this.ItemHeight = maxHeight + 1;
					}
					finally
					{
						legend.Renderer.ReleaseCanvas(canvasAssigned);
					}
				}
			}
		}

		/// <summary>
		/// draws bitmap and text;
		/// </summary>
		/// <param name="left">;
		/// bitmap left position;
		/// </param>
		/// <param name="top">;
		/// bitmap top position;
		/// </param>
		/// <param name="rect">;
		/// description rectangle;
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void PaintItem
			([global::System.Runtime.InteropServices.In()] int left, [global::System.Runtime.InteropServices.In()] int top, [global::System.Runtime.InteropServices.In()] System.Drawing.Rectangle rect)
		{
			// Font setup mirrors ComputeLayout, so the vertical centring of the text below uses
			// the same subtitle font that set ItemHeight.
			DRAROVEL_ControlLegend legend = this.Context.Legend;
			legend.Renderer.Font.Assign(legend.FontSubtitle);
			legend.Renderer.Font.Color = legend.FontSubtitleColor;
			if (this.Context.ResolvedLayer != null)
			{
				legend.Renderer.Font.GdiCharset = this.Context.ResolvedLayer.GdiCharset;
			}
			int posX = left;
			int posY;
			// Without a metafile no image is drawn, and the text starts at left.
			if (this.MetafileImage != null)
			{
				// Centres the image vertically in the row; with ItemHeight 17 and a 16-pixel image
				// the offset is (17 - 16) / 2 = 0 by integer division.
				posY = top + ((this.ItemHeight - this.MetafileImage.Height) / 2);
				Borland.Vcl.TRect savedClip = default(Borland.Vcl.TRect);
				// Saves the current clip box so the finally block can restore it after clipping to
				// rect.
				legend.Renderer.GetClipBox(ref savedClip);
				try
				{
					legend.Renderer.SetClipRect(rect);
					Borland.Vcl.TRect clipBox = default(Borland.Vcl.TRect);
					// If clipping to rect leaves an empty region, the method returns here; the
					// finally block restores the saved clip, and neither image nor text is drawn.
					if (legend.Renderer.GetClipBox(ref clipBox) == NullRegion)
					{
						global::Borland.Delphi.Units.System.ExceptionObject = null;
						return;
					}
					// Lock and Unlock bracket the draw call, and Unlock runs even if drawing
					// throws.
					legend.Renderer.Lock();
					try
					{
						// Printing passes the raw metafile to Print; screen output uses Draw with
						// the legend's back colour.
						if (legend.IsPrinting)
						{
							legend.Renderer.Print(posX, posY, this.MetafileImage.Metafile);
						}
						else
						{
							legend.Renderer.Draw(posX, posY, this.MetafileImage, this.Context.Legend.BackColor);
						}
					}
					finally
					{
						legend.Renderer.Unlock();
					}
				}
				finally
				{
					// Restores the clip saved above, converting the Vcl rectangle back to a
					// drawing rectangle.
					legend.Renderer.SetClipRect(GisDefs.ConvertRect(savedClip.Left, savedClip.Top, savedClip.Right, savedClip.Bottom));
				}
				// The text starts after the image width plus the legend's symbol gap.
				posX += (this.MetafileImage.Width + legend.GetSymbolGap());
			}
			// Text centring is computed while the subtitle font is still set; the item font is
			// assigned only afterwards, for drawing.
			posY = top + ((this.ItemHeight - legend.Renderer.TextHeight(this.LegendText)) / 2);
			legend.Renderer.Font.Assign(legend.ItemFont);
			legend.Renderer.Font.Color = legend.ItemFontColor;
			if (this.Context.ResolvedLayer != null)
			{
				legend.Renderer.Font.GdiCharset = this.Context.ResolvedLayer.GdiCharset;
			}
			// The clip is set to rect again for the text, because the saved clip was restored
			// above.
			legend.Renderer.SetClipRect(rect);
			// A clear brush keeps TextOut from filling the text background; the solid style is
			// restored afterwards.
			legend.Renderer.Brush.Style = DRAROVEL_BrushStyle.gisBsClear;
			legend.Renderer.TextOut(posX, posY, this.LegendText);
			legend.Renderer.Brush.Style = DRAROVEL_BrushStyle.gisBsSolid;
		}
		/// <summary>
		/// <para>
		/// height of the bitmap
		/// </para>
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public int LegendHeight
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Includes the extra pixel added by ComputeLayout, and is 0 when the item was out
				// of range or had no resolved layer.
				return this.ItemHeight;
			}
		}

		/// <summary>
		/// Destroys an object instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ReleaseObject
			()
		{
			// Delphi-style Free for this instance; it is separate from the Dispose logic above.
			Borland.Delphi.TObjectHelper.Free
				(this);
		}

		/// <summary>
		/// Gets type of a class instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType
			()
		{
			return Borland.Delphi.TObjectHelper.ClassType
				(this);
		}

		/// <summary>
		/// Gets class name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4)]
		public static string GetClassName
			(LegendItemRenderer.PreviewClass cls)
		{
			// The static helpers from here on work on a class reference such as
			// PreviewClass.Instance, not on a renderer instance.
			return Borland.Delphi.TObjectHelper.ClassName(cls);
		}

		/// <summary>
		/// Compares class name with the specified value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4)]
		public static bool IsClassNamed
			(LegendItemRenderer.PreviewClass cls, [global::System.Runtime.InteropServices.In()] string name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(cls, name);
		}

		/// <summary>
		/// Gets parent class.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetParentClass
			(LegendItemRenderer.PreviewClass cls)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(cls);
		}

		/// <summary>
		/// Gets type information.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4)]
		public static System.Type GetClassInfo
			(LegendItemRenderer.PreviewClass cls)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(cls);
		}

		/// <summary>
		/// Checks if object is of specified type.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom
			(LegendItemRenderer.PreviewClass cls, Borland.Delphi.ComponentClassType parent)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(cls, parent);
		}

		/// <summary>
		/// Gets address of the object method.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo FindMethodAddress
			(LegendItemRenderer.PreviewClass cls, [global::System.Runtime.InteropServices.In()] string name)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(cls, name);
		}

		/// <summary>
		/// Gets name of object method which address matches specified value.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethodAttribute(4)]
		public static string GetMethodName
			(LegendItemRenderer.PreviewClass cls, System.Reflection.MemberInfo address)
		{
			return Borland.Delphi.TObjectHelper.MethodName(cls, address);
		}

		/// <summary>
		/// Gets address of the object field.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress
			([global::System.Runtime.InteropServices.In()] string name)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress
				(this, name);
		}

		/// <summary>
		/// Dispatches method calls at the object instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DispatchMessage
			(ref object message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static LegendItemRenderer
			()
		{
			RuntimeInitializer.Initialize();
			// Runs the GisControlLegend class constructor before any renderer code, so that unit's
			// setup is complete first.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlLegend).TypeHandle);
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void PrepareSymbolShapes
			([global::System.Runtime.InteropServices.In()] LegendItemRenderer item)
		{
			DRAROVEL_Shape shp___;
			int x = default(int), y = default(int);
			DRAROVEL_ControlLegend legend = item.Context.Legend;
			// x and y come from the legend's symbol width and height; the shapes below span -x..x
			// and -y..y around the origin.
			x = legend.GetSymbolWidth();
			y = legend.GetSymbolHeight();
			// createViewerWMF(x, y) is called on every layout, before the viewer's layers are
			// used.
			legend.createViewerWMF(x, y);
			legend.PreviewViewer.Canvas.Font.PixelsPerInch = legend.Renderer.Font.PixelsPerInch;
			{
				// Layer 1 gets a two-point line from (-x,-y) to (x,y), a diagonal across the
				// symbol box.
				DRAROVEL_LayerVector lyr = legend.PreviewViewer.Items[1] as DRAROVEL_LayerVector;
				shp___ = lyr.GetShape(1);
				shp___.Reset();
				// Each shape is reset and then edited between Lock(gisLockExtent) and Unlock.
				shp___.Lock(DRAROVEL_Lock.gisLockExtent);
				shp___.AddPart();
				shp___.AddPoint(GisDefs.GisPoint(-x, -y));
				shp___.AddPoint(GisDefs.GisPoint(x, y));
				shp___.Unlock();
			}
			{
				// Layer 2 gets the path (-x,-y), (x,y), (x,-y), (-x,-y): a right triangle whose
				// last point repeats the first to close it.
				DRAROVEL_LayerVector lyr = legend.PreviewViewer.Items[2] as DRAROVEL_LayerVector;
				shp___ = lyr.GetShape(1);
				shp___.Reset();
				shp___.Lock(DRAROVEL_Lock.gisLockExtent);
				shp___.AddPart();
				shp___.AddPoint(GisDefs.GisPoint(-x, -y));
				shp___.AddPoint(GisDefs.GisPoint(x, y));
				shp___.AddPoint(GisDefs.GisPoint(x, -y));
				shp___.AddPoint(GisDefs.GisPoint(-x, -y));
				shp___.Unlock();
			}
			{
				// Layer 3 gets the four corners of the box, with the first corner repeated to
				// close the rectangle.
				DRAROVEL_LayerVector lyr = legend.PreviewViewer.Items[3] as DRAROVEL_LayerVector;
				shp___ = lyr.GetShape(1);
				shp___.Reset();
				shp___.Lock(DRAROVEL_Lock.gisLockExtent);
				shp___.AddPart();
				shp___.AddPoint(GisDefs.GisPoint(-x, -y));
				shp___.AddPoint(GisDefs.GisPoint(-x, y));
				shp___.AddPoint(GisDefs.GisPoint(x, y));
				shp___.AddPoint(GisDefs.GisPoint(x, -y));
				shp___.AddPoint(GisDefs.GisPoint(-x, -y));
				shp___.Unlock();
			}
			// The view is fitted to all shapes before it is recentred on (0,0) and scaled, so the
			// zoom factor applies to the fitted zoom, not to whatever zoom the last item left.
			legend.PreviewViewer.FullExtent();
			legend.PreviewViewer.CenterPtg = GisDefs.GisPoint(0, 0);
			legend.PreviewViewer.Zoom = legend.PreviewViewer.Zoom * 20000;
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ApplyVectorSection
			([global::System.Runtime.InteropServices.In()] LegendItemRenderer item, [global::System.Runtime.InteropServices.In()] ref LayerSectionPair pair)
		{
			// Copies the section at ItemIndex from Context.Layer, not from ResolvedLayer, which
			// ComputeLayout used for the range check.
			pair.Layer.Params.Assign(item.Context.Layer.ParamsList[item.ItemIndex]);
			pair.Layer.Params.Query = "";
			// Zoom and scale limits are opened to 0..1.7e308, and the query and label fields are
			// cleared, so the preview viewer draws the symbol whatever its own zoom; labels stay
			// off unless LayerKind 5 sets a value below.
			pair.Layer.Params.MinZoom = 0;
			pair.Layer.Params.MinScale = 0;
			pair.Layer.Params.MaxZoom = 1.7e+308;
			pair.Layer.Params.MaxScale = 1.7e+308;
			pair.Layer.Params.Labels.Field = "";
			pair.Layer.Params.Labels.Value = "";
			pair.Layer.Params.Labels.Allocator = false;
			// For a non-zero LegendIndex, LegendInfo fills a temporary section vector for that
			// legend; the vector is copied back into the layer params and freed, and its Legend
			// becomes the label.
			if (item.LegendIndex != 0)
			{
				pair.ParamsSections = new DRAROVEL_ParamsSectionVector();
				pair.ParamsSections.Assign(pair.Layer.Params);
				pair.Layer.LegendInfo(item.LegendIndex, pair.ParamsSections);
				pair.Layer.Params.Assign(pair.ParamsSections);
				pair.ParamsSections.Free();
				item.LegendText = pair.Layer.Params.Legend;
			}
			int i;
			if (item.ChartIndex != 0)
			{
				int lastIndex;
				int en = 0;
				string chartLegend = pair.Layer.Params.Chart.Legend;
				// With no LegendIndex, the label is cut from Chart.Legend, whose entries are
				// separated by ':'; the scan uses a 1-based i up to length + 1.
				if (item.LegendIndex == 0)
				{
					item.LegendText = "";
					i = 1;
					lastIndex = (chartLegend == null ? 0 : chartLegend.Length);
					if (lastIndex >= i)
					{
						lastIndex += 1;
						do
						{
							if (chartLegend[i - 1] == ':')
							{
								// Segments are counted from 0. For "A:B:C" and ChartIndex 1, 'A'
								// is collected and dropped at the first ':' (en becomes 1), then
								// 'B' is kept when the second ':' matches. A ChartIndex past the
								// last ':' yields the last segment, and an empty Chart.Legend
								// yields an empty label.
								if (en == item.ChartIndex)
								{
									break;
								}
								else
								{
									item.LegendText = "";
									en = en + 1;
								}
							}
							else
							{
								item.LegendText = item.LegendText + Borland.Delphi.Units.System.CharToString(chartLegend[i - 1]);
							}
							i++;
						}
						while (i != lastIndex);
					}
				}
				// The chart render string is built from resource strings over eight passes (i =
				// 1..8). The extra piece goes in only on the pass where i equals ChartIndex - 1,
				// so for ChartIndex 3 it lands in the second pass, and for ChartIndex 1 or above 9
				// it is never added.
				string chartParams = ResourceStrings.ResolveString(614490);
				i = 1;
				do
				{
					if ((item.ChartIndex - 1) == i)
					{
						chartParams += ResourceStrings.ResolveString(614498);
					}
					chartParams += ResourceStrings.ResolveString(614504);
					i++;
				}
				while (i != 9);
				pair.Layer.Params.Marker.Size = 0;
				// Chart style 0 gets one more resource string appended to the render definition.
				if ((int)(pair.Layer.Params.Chart.Style) == 0)
				{
					pair.Layer.Params.Render.Chart = chartParams + ResourceStrings.ResolveString(614510);
				}
				else
				{
					pair.Layer.Params.Render.Chart = chartParams;
				}
				// Only that exact Chart.Size value is replaced, by the negated symbol height minus
				// 2; a symbol height of 16 gives -14.
				if (pair.Layer.Params.Chart.Size == -268435455)
				{
					pair.Layer.Params.Chart.Size = -(item.Context.Legend.GetSymbolHeight() - 2);
				}
			}
			else
			{
				// Chart size is zeroed for items with no chart index, whatever the copied section
				// held.
				pair.Layer.Params.Chart.Size = 0;
			}
			// Kind 5 zeroes every line, area, marker and chart size and shows a centred default
			// label instead, with its font sized to the legend symbol height.
			if (item.LayerKind == 5)
			{
				DRAROVEL_ParamsSectionVector prms___ = pair.Layer.Params;
				prms___.Line.Width = 0;
				prms___.Line.OutlineWidth = 0;
				prms___.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
				prms___.Area.OutlineWidth = 0;
				prms___.Marker.Size = 0;
				prms___.Marker.OutlineWidth = 0;
				prms___.Chart.Size = 0;
				prms___.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter;
				// Follow alignment is replaced by single alignment with a clear, outline-free
				// label background; other alignments are kept as they are.
				if (prms___.Labels.Alignment == DRAROVEL_LabelAlignment.gisLabelAlignmentFollow)
				{
					prms___.Labels.Alignment = DRAROVEL_LabelAlignment.gisLabelAlignmentSingle;
					prms___.Labels.Pattern = DRAROVEL_BrushStyle.gisBsClear;
					prms___.Labels.OutlineWidth = 0;
				}
				prms___.Labels.Value = GisResource.GIS_RS_LEGEND_TEXT_DEFAULTLABEL;
				float fontSize = item.Context.Legend.Renderer.AdjustFontSize(pair.Layer.Params.Labels.Font.Size, item.Context.Legend.GetSymbolHeight());
				pair.Layer.Params.Labels.AssignSizeToFont(fontSize);
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ApplyGridZone
			([global::System.Runtime.InteropServices.In()] LegendItemRenderer item, [global::System.Runtime.InteropServices.In()] ref LayerSectionPair pair)
		{
			// Takes the layer's main Params, not ParamsList, because ItemIndex picks the altitude
			// zone entry below instead; limits and labels are reset as in ApplyVectorSection.
			pair.Layer.Params.Assign(item.Context.Layer.Params);
			pair.Layer.Params.Query = "";
			pair.Layer.Params.MinZoom = 0;
			pair.Layer.Params.MinScale = 0;
			pair.Layer.Params.MaxZoom = 1.7e+308;
			pair.Layer.Params.MaxScale = 1.7e+308;
			pair.Layer.Params.Labels.Field = "";
			pair.Layer.Params.Labels.Value = "";
			pair.Layer.Params.Labels.Allocator = false;
			string strZonesParameter;
			DRAROVEL_Tokenizer tokenizer = null;
			// The cast assumes a pixel layer; RenderSymbol calls this only after checking
			// IsGridImage on a DRAROVEL_LayerPixel.
			strZonesParameter = (item.Context.Layer as DRAROVEL_LayerPixel).Params.Pixel.AltitudeMapZones[item.ItemIndex];
			tokenizer = new DRAROVEL_Tokenizer();
			try
			{
				tokenizer.ExecuteEx(strZonesParameter);
				// Token 2 (the third) gives the area colour, with white passed to ParamColor as
				// the fallback; with fewer than three tokens, the copied area colour is kept.
				if (tokenizer.Result.Count > 2)
				{
					pair.Layer.Params.Area.Color = GisDefs.ConvertColor(GisParams.ParamColor(tokenizer.Result[2], Borland.Vcl.TColor.clWhite));
				}
				// Token 3 becomes the label; when it is missing, the label is emptied so no
				// earlier text remains.
				if (tokenizer.Result.Count > 3)
				{
					item.LegendText = tokenizer.Result[3];
				}
				else
				{
					item.LegendText = "";
				}
			}
			finally
			{
				// The tokenizer is freed even if parsing throws.
				tokenizer.Free();
			}
		}
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void RenderSymbol
			([global::System.Runtime.InteropServices.In()] LegendItemRenderer item, [global::System.Runtime.InteropServices.In()] ref LayerSectionPair pair)
		{
			// All four preview layers are switched off first, so only the layer chosen below is
			// drawn.
			pair.Layer = item.Context.Legend.PreviewViewer.Items[0] as DRAROVEL_LayerVector;
			pair.Layer.Active = false;
			pair.Layer = item.Context.Legend.PreviewViewer.Items[1] as DRAROVEL_LayerVector;
			pair.Layer.Active = false;
			pair.Layer = item.Context.Legend.PreviewViewer.Items[2] as DRAROVEL_LayerVector;
			pair.Layer.Active = false;
			pair.Layer = item.Context.Legend.PreviewViewer.Items[3] as DRAROVEL_LayerVector;
			pair.Layer.Active = false;
			// Kind 0 draws the rectangle on layer 3, kind 2 the diagonal line on layer 1, and kind
			// 3 the triangle on layer 2; kinds 1, 4 and 5 and any other value use layer 0, which
			// PrepareSymbolShapes does not touch.
			switch (item.LayerKind)
			{
				case 0:
				{
					pair.Layer = item.Context.Legend.PreviewViewer.Items[3] as DRAROVEL_LayerVector;
					break;
				}
				case 1:
				{
					pair.Layer = item.Context.Legend.PreviewViewer.Items[0] as DRAROVEL_LayerVector;
					break;
				}
				case 2:
				{
					pair.Layer = item.Context.Legend.PreviewViewer.Items[1] as DRAROVEL_LayerVector;
					break;
				}
				case 3:
				{
					pair.Layer = item.Context.Legend.PreviewViewer.Items[2] as DRAROVEL_LayerVector;
					break;
				}
				case 4:
				{
					pair.Layer = item.Context.Legend.PreviewViewer.Items[0] as DRAROVEL_LayerVector;
					break;
				}
				case 5:
				{
					pair.Layer = item.Context.Legend.PreviewViewer.Items[0] as DRAROVEL_LayerVector;
					break;
				}
				default:
				{
					pair.Layer = item.Context.Legend.PreviewViewer.Items[0] as DRAROVEL_LayerVector;
					break;
				}
			}
			pair.Layer.Active = true;
			// Vector layers copy a params section and grid pixel layers copy a zone; any other
			// layer keeps whatever params the chosen preview layer already had.
			if (item.Context.Layer is DRAROVEL_LayerVector)
			{
				ApplyVectorSection
					(item, ref pair);
			}
			else
			{
				if ((item.Context.Layer is DRAROVEL_LayerPixel) && (item.Context.Layer as DRAROVEL_LayerPixel).IsGridImage)
				{
					ApplyGridZone
						(item, ref pair);
				}
			}
			// Resolution and background are copied from the legend before Draw, so the image uses
			// the legend's pixels per inch and back colour.
			item.Context.Legend.PreviewViewer.Canvas.Font.PixelsPerInch = item.Context.Legend.Renderer.Font.PixelsPerInch;
			item.Context.Legend.PreviewViewer.BackColor = item.Context.Legend.BackColor;
			item.Context.Legend.PreviewViewer.Draw();
			// The viewer's metafile is copied into this item's own MetafileImage, which must
			// already exist; the viewer is then left for the next item to reuse.
			item.MetafileImage.Assign(item.Context.Legend.PreviewViewer.Metafile);
		}
	}
}
