using System ;
using System.Threading ;
using System.ComponentModel;
using System.Runtime.InteropServices ;

using System.Drawing ;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using System.Windows.Forms;

using Borland.Vcl ;
using Borland.Delphi ;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Abstract drawing device shared by all renderers. Apart from Dispose and a few stored fields,
	/// every operation is abstract. The behaviour of each call, including what happens when no
	/// canvas is assigned, is set by the subclass.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisGDI")]
	public abstract class DRAROVEL_GDI : IDisposable
	{
		#region fields
		/// <summary>
		/// Backing field for ZoomingColor. The base only stores it and never reads it itself.
		/// </summary>
		protected internal TColor FZoomingColor ;
		/// <summary>
		/// Backing field for NativeBitmap, which reads it directly rather than through an abstract
		/// getter. Dispose sets it to null.
		/// </summary>
		protected internal Bitmap FNativeBitmap ;
		/// <summary>
		/// Released through GisDefs.FreeObject on Dispose. The VclBitmap property does not read
		/// this field; it goes through getVclBitmap.
		/// </summary>
		protected internal TBitmap FVclBitmap ;
		/// <summary>
		/// Exposed read-only by AdjustFactor. The base never writes it, so it stays at the float
		/// default of 0 until a subclass or code in the same assembly assigns it.
		/// </summary>
		protected internal float FAdjustFactor ;
		/// <summary>
		/// Set once, at the end of a successful Dispose; it is what makes repeated Dispose calls do
		/// nothing.
		/// </summary>
		protected internal bool Disposed_ ;

		#endregion fields

		/// <summary>
		///   Default constructor
		/// </summary>
		public DRAROVEL_GDI()
			: base()
		{
			// Reference fields already start null; these lines only make the starting state
			// explicit. Until something assigns FNativeBitmap, NativeBitmap returns null.
			FNativeBitmap = null; 
			FVclBitmap = null; 
		}
		/// <summary>
		/// Virtual so a subclass can release its own resources too. An override that does not call
		/// this base version leaves FVclBitmap held and Disposed_ false.
		/// </summary>
		public virtual void Dispose()
		{
			// This guard makes Dispose safe to call more than once: after one complete run, every
			// later call does nothing.
			if (!Disposed_)
				{
					// Clears the reference, so NativeBitmap returns null from here on.
					FNativeBitmap = null ;
					// FreeObject takes its argument by ref as object, and a typed field cannot be
					// passed as ref object directly. So the bitmap goes through this local and is
					// written back afterwards.
					object vclBitmap = FVclBitmap ;
					GisDefs.FreeObject( ref vclBitmap ) ;
					// The field takes whatever FreeObject left in the local. The as cast turns
					// null, or anything that is not a TBitmap, into null instead of throwing.
					FVclBitmap = vclBitmap as TBitmap ;
					// The flag is set only after the release step returns. If FreeObject throws,
					// Disposed_ stays false and a later Dispose call runs the release again, with
					// FNativeBitmap already null by then.
					Disposed_ = true ;
				} ;
		}
		/// <summary>
		/// Accessors behind the public properties at the end of the class. Each property forwards
		/// straight to one of these, with no checks or caching of its own.
		/// </summary>
		protected internal abstract Graphics getCanvas() ;
		/// <summary>
		/// Backs the Canvas setter; what assigning a Graphics does, or assigning null, is up to the
		/// subclass.
		/// </summary>
		protected internal abstract void setCanvas([In] Graphics _value) ;
		/// <summary>
		/// These three checks back AssignedGraphics, AssignedCanvas and AssignedCanvasEx, which
		/// callers can test before drawing.
		/// </summary>
		protected internal abstract bool getAssignedGraphics() ;
		protected internal abstract bool getAssignedCanvas() ;
		protected internal abstract bool getAssignedCanvasEx() ;
		/// <summary>
		/// Backs the Handle property.
		/// </summary>
		protected internal abstract IntPtr getHandle() ;
		/// <summary>
		/// Backs the read-only ClipRect property; there is no matching setter here, and SetClipRect
		/// is the separate abstract method for changing it.
		/// </summary>
		protected internal abstract Rectangle getClipRect() ;
		protected internal abstract DRAROVEL_Pen getPen() ;
		protected internal abstract DRAROVEL_Brush getBrush() ;
		protected internal abstract DRAROVEL_Font getFont() ;
		/// <summary>
		/// Width and height accessors back the read-write Width and Height properties.
		/// </summary>
		protected internal abstract int getWidth() ;
		protected internal abstract void setWidth([In] int _width) ;
		protected internal abstract int getHeight() ;
		protected internal abstract void setHeight([In] int _height) ;
		/// <summary>
		/// Returned as object, so its concrete type depends on the subclass and callers must cast.
		/// </summary>
		protected internal abstract object getInternalBitmap() ;
		/// <summary>
		/// The VclBitmap property reads through this method, not FVclBitmap, so the two need not
		/// hold the same bitmap.
		/// </summary>
		protected internal abstract Borland.Vcl.TBitmap getVclBitmap();
		/// <summary>
		/// Backs the read-only BitmapSelection property.
		/// </summary>
		protected internal abstract Bitmap getBitmapSelection();

		/// <summary>
		///   Test graphic canvas status.
		/// </summary>
		/// <returns>
		///   <c>True</c> if <c>Canvas</c> property is available; <c>False</c> otherwise.
		/// </returns>
		public abstract bool TestCanvas() ;

		/// <summary>
		///   Assign new Graphics with clipping rectangle and clear selection graphic buffer.
		/// </summary>
		/// <param name="_graphics">
		///   graphics control
		/// </param>
		/// <param name="_clipRect">
		///   rectangle area to be clipped
		/// </param>
		/// <returns>
		///   <c>True</c> if new <c>Canvas</c> property is available; <c>False</c> otherwise.
		/// </returns>
        public abstract bool AssignCanvas([In] Graphics _graphics, [In] Rectangle _clipRect);

		/// <summary>
		///   Assign new Graphics.
		/// </summary>
		/// <param name="_graphics">
		///   graphics control
		/// </param>
		/// <returns>
		///   <c>True</c> if new <c>Canvas</c> property is available; <c>False</c> otherwise.
		/// </returns>
        public abstract bool AssignBitmapCanvas([In] Graphics _graphics);

		/// <summary>
		///   Assign new Graphics. Selection remains.
		/// </summary>
		/// <param name="_graphics">
		///   graphics control
		/// </param>
		/// <param name="_clipRect">
		///   rectangle area to be clipped
		/// </param>
		/// <returns>
		///   <c>True</c> if new <c>Canvas</c> property is available; <c>False</c> otherwise.
		/// </returns>
        public abstract bool AssignCanvasEx([In] Graphics _graphics, [In] Rectangle _clipRect);

		/// <summary>
		/// Release graphic canvas
		/// </summary>
		/// <param name="_canvas_set">
		/// if <c>False</c> release canvas handle without Canvas touch.
		/// </param>
        public abstract void ReleaseCanvas([In] bool _canvas_set);

		/// <summary>
		/// Release bitmap graphic canvas
		/// </summary>
		/// <param name="_canvas_set">
		/// if <c>False</c> release canvas handle without Canvas touch.
		/// </param>
        public abstract void ReleaseBitmapCanvas([In] bool _canvas_set);

		/// <summary>
		///   Set background drawing mode.
		/// </summary>
		/// <param name="_bkMode">
		///   new mode
		/// </param>
		/// <returns>
		///   previous set mode
		/// </returns>
        public abstract int SetBkMode([In] int _bkMode);

		/// <summary>
		///   Set pen and brush to default.
		/// </summary>
        public abstract void ResetBrushAndPen();

		/// <summary>
		/// Set the text-alignment settings for the canvas.
		/// </summary>
		/// <param name="_flags">
		/// <a href="par_GIS_TextAlign.html">Text-alignment style flags</a>
		/// </param>
		/// <returns>
		/// 	Earlier text-alignment settings.
		/// </returns>
        public abstract int SetTextAlign([In] int _flags);

		/// <summary>
		/// Set the text-alignment settings for the highlight usage canvas.
		/// </summary>
		/// <param name="_flags">
		/// <a href="par_GIS_TextAlign.html">Text-alignment style flags</a>
		/// </param>
		/// <returns>
		/// Earlier text-alignment settings.
		/// </returns>
        public abstract int SetHtmlTextAlign([In] int _flags);

		/// <summary>
		/// Set polygon filling mode.
		/// </summary>
		/// <param name="_polyFillMode">
		/// new mode
		/// </param>
		/// <returns>
		/// earlier set mode
		/// </returns>
        public abstract int SetPolyFillMode([In] int _polyFillMode);

		/// <summary>
		/// Set brush origin for screen drawing.
		/// </summary>
		/// <param name="_x">
		/// X offset value
		/// </param>
		/// <param name="_y">
		/// Y offset value
		/// </param>
        public abstract void SetBrushOrgEx([In] int _x, [In] int _y);

		/// <summary>
		/// Recover metrics for current font
		/// </summary>
		/// <param name="_break_char">
		/// recovered default break character
		/// </param>
		/// <param name="_height">
		/// recovered font height
		/// </param>
		/// <param name="_ascent">
		/// recovered ascent value
		/// </param>
		/// <param name="_true_type">
		/// recovered true type font flag
		/// </param>
		/// <returns>
		/// <c>True if successful</c>
		/// </returns>
        public abstract bool GetTextMetrics(ref char _break_char, ref int _height, ref int _ascent, ref bool _true_type);

		/// <summary>
		/// Return size of specify string.
		/// </summary>
		/// <param name="_str">
		/// string to be calculated
		/// </param>
		/// <returns>
		/// size structure
		/// <c>Cx</c> will have text width and <c>Cy</c> its height.
		/// </returns>
        public abstract TSize GetTextExtent([In] string _str);

		/// <summary>
		/// Return height of specify string.
		/// </summary>
		/// <param name="_str">
		/// string to be calculated
		/// </param>
		/// <returns>
		/// string height
		/// </returns>
        public abstract int TextHeight([In] string _str);

		/// <summary>
		/// Return width of specify string.
		/// </summary>
		/// <param name="_str">
		/// string to be calculated
		/// </param>
		/// <returns>
		/// string width
		/// </returns>
        public abstract int TextWidth([In] string _str);

		/// <summary>
		/// Draw text.
		/// </summary>
		/// <param name="_x">
		/// start x postion on the screen coordinates
		/// </param>
		/// <param name="_y">
		/// start y postion on the screen coordinates
		/// </param>
		/// <param name="_text">
		/// text to be drawn
		/// </param>
        public abstract void TextOut([In] int _x, [In] int _y, [In] string _text);

		/// <summary>
		/// Draw text into rectangle.
		/// </summary>
		/// <param name="_rect">
		/// rectangle
		/// </param>
		/// <param name="_x">
		/// start x postion on the screen coordinates
		/// </param>
		/// <param name="_y">
		/// start y postion on the screen coordinates
		/// </param>
		/// <param name="_text">
		/// text to be drawn
		/// </param>
        public abstract void TextRect([In] Rectangle _rect, [In] int _x, [In] int _y, [In] string _text);

		/// <summary>
		/// Draw text into rectangle.
		/// </summary>
		/// <param name="_rect">
		/// rectangle
		/// </param>
		/// <param name="_x">
		/// start x postion on the screen coordinates
		/// </param>
		/// <param name="_y">
		/// start y postion on the screen coordinates
		/// </param>
		/// <param name="_text">
		/// text to be drawn
		/// </param>
        public abstract void TextRect([In] TRect _rect, [In] int _x, [In] int _y, [In] string _text);

		/// <summary>
		/// Draw text into rectangle.
		/// </summary>
		/// <param name="_left">
		/// left x postion on the screen coordinates
		/// </param>
		/// <param name="_top">
		/// top y postion on the screen coordinates
		/// </param>
		/// <param name="_right">
		/// right x postion on the screen coordinates
		/// </param>
		/// <param name="_bottom">
		/// bottom y postion on the screen coordinates
		/// </param>
		/// <param name="_x">
		/// start x postion on the screen coordinates
		/// </param>
		/// <param name="_y">
		/// start y postion on the screen coordinates
		/// </param>
		/// <param name="_text">
		/// text to be drawn
		/// </param>
        public abstract void TextRect([In] int _left, [In] int _top, [In] int _right, [In] int _bottom, [In] int _x, [In] int _y, [In] string _text);

		/// <summary>
		/// Draw text in a rectangle area.
		/// </summary>
		/// <param name="_txt">
		/// string to be drawn
		/// </param>
		/// <param name="_rect">
		/// destination rectangle
		/// </param>
		/// <param name="_align">
		/// text alignment in rectangle
		/// </param>
		/// <param name="_angle">
		/// text rotation in degrees
		/// </param>
		/// <param name="_shadow">
		///  if True draw in shadow mode
		/// </param>
		/// <param name="_draw">
		///  if False just calculate a size without actual drawing
		/// </param>
        public abstract void DrawText([In] string _txt, ref TRect _rect, [In] int _align, [In] double _angle, [In] bool _shadow, [In] bool _draw);
		
		/// <summary>
		/// Fill rectangle.
		/// </summary>
		/// <param name="_rect">
		/// destination rectangle
		/// </param>
        public abstract void FillRect([In] Rectangle _rect);

		/// <summary>
		/// Frame square using an Color.
		/// </summary>
		/// <param name="_rect">
		/// destination rectangle
		/// </param>
		/// <param name="_color">
		/// frame color
		/// </param>
        public abstract void FrameRect([In] Rectangle _rect, [In] Color _color);

		/// <summary>
		/// Frame square using current Pen color;.
		/// </summary>
		/// <param name="_rect">
		/// destination rectangle
		/// </param>
        public abstract void FrameRect([In] Rectangle _rect);

		/// <summary>
		/// Set pen for lines.
		/// </summary>
		/// <param name="_color">
		/// Color of lines
		/// </param>
		/// <param name="_style">
		/// Type of lines
		/// </param>
		/// <param name="_bitmap">
		/// Fill bitmap for lines
		/// </param>
		/// <param name="_pattern">
		/// Fill pattern for lines
		/// </param>
		/// <param name="_width">
		/// Width of lines in pixels.
		/// </param>
        public abstract void SetLinePen([In] Color _color, [In] DRAROVEL_PenStyle _style, [In] Bitmap _bitmap, [In] DRAROVEL_BrushStyle _pattern, [In] int _width);

		/// <summary>
		/// Set pen for lines.
		/// </summary>
		/// <param name="_color">
		/// Color of lines
		/// </param>
		/// <param name="_style">
		/// Type of lines
		/// </param>
		/// <param name="_bitmap">
		/// Fill bitmap for lines
		/// </param>
		/// <param name="_pattern">
		/// Fill pattern for lines
		/// </param>
		/// <param name="_width">
		/// Width of lines in pixels
		/// </param>
		/// <param name="_outlineWidth">
		/// Width of outline in pixels
		/// </param>
        public abstract void SetLinePen([In] Color _color, [In] DRAROVEL_PenStyle _style, [In] Bitmap _bitmap, [In] DRAROVEL_BrushStyle _pattern, [In] int _width, [In] int _outlineWidth);

		/// <summary>
		/// Set pen for outlines.
		/// </summary>
		/// <param name="_outlineColor">
		/// Color of outline
		/// </param>
		/// <param name="_outlineStyle">
		/// Type of outline
		/// </param>
		/// <param name="_outlineBitmap">
		/// Type of outline (a bitmap if used)
		/// </param>
		/// <param name="_outlinePattern">
		/// Type of outline (a pattern if used)
		/// </param>
		/// <param name="_width">
		/// Width of outline
		/// </param>
        public abstract void SetOutlinePen([In] Color _outlineColor, [In] DRAROVEL_PenStyle _outlineStyle, [In] Bitmap _outlineBitmap, [In] DRAROVEL_BrushStyle _outlinePattern, [In] int _width);

		/// <summary>
		/// Set pen for a selection outlines.
		/// </summary>
		/// <param name="_width">
		/// Width of outline
		/// </param>
		/// <param name="_style">
		/// Style of outline
		/// </param>
        public abstract void SetSelectionPen([In] int _width, [In] DRAROVEL_PenStyle _style);

		/// <summary>
		/// Set pen to be used for symbol lines.
		/// </summary>
		/// <param name="_color">
		/// Color of line
		/// </param>
		/// <param name="_width">
		/// Width of line
		/// </param>
		/// <param name="_size">
		/// Size of symbol
		/// </param>
        public abstract void SetSymbolLinePen([In] Color _color, [In] int _width, [In] int _size);

		/// <summary>
		/// Set brush for all kind of filling.
		/// </summary>
		/// <param name="_color">
		/// Color of filling
		/// </param>
		/// <param name="_bitmap">
		/// Fill bitmap
		/// </param>
		/// <param name="_pattern">
		/// Fill pattern
		/// </param>
        public abstract void SetFillBrush([In] Color _color, [In] Bitmap _bitmap, [In] DRAROVEL_BrushStyle _pattern);

		/// <summary>
		/// Makes specified matrix as the world transformation matrix of the current device context.
		/// </summary>
		/// <param name="_angle">
		/// Angle of rotation
		/// </param>
		/// <param name="_dx">
		/// Xoffset
		/// </param>
		/// <param name="_dy">
		/// Yoffset
		/// </param>
        public abstract bool SetTransformation([In] double _angle, [In] int _dx, [In] int _dy);

		/// <summary>
		/// Restore spaces context to initial.
		/// </summary>
        public abstract void ResetTransformation();

		/// <summary>
		/// Draw a line between specified points.
		/// </summary>
		/// <param name="_points">
		/// Points array.
		/// </param>
		/// <param name="_count">
		/// Number of points.
		/// </param>
        public abstract void Polyline([In] TPoint[] _points, [In] int _count);

		/// <summary>
		/// Draw a line between specified part of points.
		/// </summary>
		/// <param name="_points">
		/// Points array.
		/// </param>
		/// <param name="_part">
		/// parts to draw
		/// </param>
		/// <param name="_count">
		/// Number of max point to draw.
		/// </param>
        public abstract void PolylineEx([In] TPoint[] _points, [In] int _part, [In] int _count);

		/// <summary>
		/// Draw multiline line between specified points.
		/// </summary>
		/// <param name="_points">
		/// Points array.
		/// </param>
		/// <param name="_parts">
		/// Parts array.
		/// </param>
		/// <param name="_count">
		/// Number of parts.
		/// </param>
        public abstract void PolyPolyline([In] TPoint[] _points, [In] int[] _parts, [In] int _count);

		/// <summary>
		/// Draw rectangle and fill it with current brush.
		/// </summary>
		/// <param name="_rect">
		/// A rectangle coordinates.
		/// </param>
        public abstract void Rectangle([In] Rectangle _rect);

		/// <summary>
		/// Draw rectangle and fill it with current brush.
		/// </summary>
		/// <param name="_rect">
		/// A rectangle coordinates.
		/// </param>
        public abstract void Rectangle([In] TRect _rect);

		/// <summary>
		/// Draw rectangle and fill it with current brush.
		/// </summary>
		/// <param name="_x1">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_y1">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_x2">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_y2">
		/// Rectangle bottom coordinate.
		/// </param>
        public abstract void Rectangle([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// Draw ellipse and fill it with current brush.
		/// </summary>
		/// <param name="_x1">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_y1">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_x2">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_y2">
		/// Rectangle bottom coordinate.
		/// </param>
        public abstract void Ellipse([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// Draw polygon and fill it with current brush.
		/// </summary>
		/// <param name="_points">
		/// Points array.
		/// </param>
        public abstract void Polygon([In] params TPoint[] _points);

		/// <summary>
		/// Draw polygon and fill it with current brush.
		/// </summary>
		/// <param name="_points">
		/// Points array.
		/// </param>
		/// <param name="_count">
		/// Number of points.
		/// </param>
        public abstract void Polygon([In] TPoint[] _points, [In] int _count);

		/// <summary>
		/// Draw polygon with multiple parts and fill it with current brush.
		/// </summary>
		/// <param name="_points">
		/// Points array.
		/// </param>
		/// <param name="_part">
		/// part of the polygon
		/// </param>
		/// <param name="_count">
		/// Number of points.
		/// </param>
        public abstract void PolygonEx([In] TPoint[] _points, [In] int _part, [In] int _count);

		/// <summary>
		/// Draw pie and fill it with current brush.
		/// </summary>
		/// <param name="_center_x">
		/// Center X position
		/// </param>
		/// <param name="_center_y">
		/// Center Y position
		/// </param>
		/// <param name="_size">
		/// Pie Size (radius)
		/// </param>
		/// <param name="_start">
		/// Start angle to draw (in degrees)
		/// </param>
		/// <param name="_stop">
		/// Stop angle to draw (in degrees)
		/// </param>
        public abstract void Pie([In] int _center_x, [In] int _center_y, [In] int _size, [In] double _start, [In] double _stop);

		/// <summary>
		/// Draw graphic at specified coordinates.
		/// </summary>
		/// <param name="_x">
		/// Left coordinate.
		/// </param>
		/// <param name="_y">
		/// Top coordinate.
		/// </param>
		/// <param name="_rect">
		/// Rectangle area to be drawn.
		/// </param>
		/// <param name="_graphic">
		/// Graphic to be drawn.
		/// </param>
        public abstract void Draw([In] int _x, [In] int _y, [In] Rectangle _rect, [In] TGraphic _graphic);

		/// <summary>
		/// Draw image at specified coordinates.
		/// </summary>
		/// <param name="_x">
		/// Left coordinate.
		/// </param>
		/// <param name="_y">
		/// Top coordinate.
		/// </param>
		/// <param name="_image">
		/// Image to be drawn.
		/// </param>
        public abstract void Draw([In] int _x, [In] int _y, [In] Image _image);

		/// <summary>
		/// Draw bitmap image at specified coordinates.
		/// </summary>
		/// <param name="_x">
		/// Left coordinate.
		/// </param>
		/// <param name="_y">
		/// Top coordinate.
		/// </param>
		/// <param name="_images">
		/// ImageList to be drawn.
		/// </param>
		/// <param name="_index">
		/// Index of image in list.
		/// </param>
        public abstract void Draw([In] int _x, [In] int _y, [In] ImageList _images, [In] int _index);

		/// <summary>
		/// Draw graphic at specified coordinates.
		/// </summary>
		/// <param name="_x">
		/// Left coordinate.
		/// </param>
		/// <param name="_y">
		/// Top coordinate.
		/// </param>
		/// <param name="_graphic">
		/// Graphic to be drawn.
		/// </param>
        public abstract void Draw([In] int _x, [In] int _y, [In] TGraphic _graphic);

		/// <summary>
		/// Draw metafile at specified coordinates.
		/// </summary>
		/// <param name="_x">
		/// Left coordinate.
		/// </param>
		/// <param name="_y">
		/// Top coordinate.
		/// </param>
		/// <param name="_metafile">
		/// Metafile to be drawn.
		/// </param>
		/// <param name="_color">
		/// Metafile symbol color.
		/// </param>
        public abstract void Draw([In] int _x, [In] int _y, [In] DRAROVEL_Metafile _metafile, [In] Color _color);

		/// <summary>
		/// Draw and stretch graphic at specified coordinates.
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area to be drawn.
		/// </param>
		/// <param name="_graphic">
		/// Graphic to be drawn.
		/// </param>
        public abstract void StretchDraw([In] Rectangle _rect, [In] TGraphic _graphic);

		/// <summary>
		/// Draw and stretch graphic at specified coordinates.
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area to be drawn.
		/// </param>
		/// <param name="_graphic">
		/// Graphic to be drawn.
		/// </param>
        public abstract void StretchDraw([In] TRect _rect, [In] TGraphic _graphic);

		/// <summary>
		/// Draw and stretch graphic at specified coordinates.
		/// </summary>
		/// <param name="_left">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_top">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_right">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_bottom">
		/// Rectangle bottom coordinate.
		/// </param>
		/// <param name="_graphic">
		/// Graphic to be drawn.
		/// </param>
        public abstract void StretchDraw([In] int _left, [In] int _top, [In] int _right, [In] int _bottom, [In] TGraphic _graphic);

		/// <summary>
		/// Draw and stretch graphic at specified coordinates.
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area to be drawn.
		/// </param>
		/// <param name="_graphic">
		/// Graphic to be drawn.
		/// </param>
		/// <param name="_angle">
		/// Clockwise rotation in degrees
		/// </param>
		/// <param name="_dx">
		/// displacement in the X direction in pixels
		/// </param>
		/// <param name="_dy">
		/// displacement in the Y direction in pixels
		/// </param>
        public abstract void StretchDraw([In] TRect _rect, [In] TGraphic _graphic, [In] double _angle, [In] int _dx, [In] int _dy);

		/// <summary>
		/// Draw and stretch graphic at specified coordinates.
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area to be drawn.
		/// </param>
		/// <param name="_graphic">
		/// Graphic to be drawn.
		/// </param>
		/// <param name="_angle">
		/// Clockwise rotation in degrees
		/// </param>
		/// <param name="_dx">
		/// displacement in the X direction in pixels
		/// </param>
		/// <param name="_dy">
		/// displacement in the Y direction in pixels
		/// </param>
        public abstract void StretchDrawEx([In] TRect _rect, [In] TGraphic _graphic, [In] double _angle, [In] int _dx, [In] int _dy);

		/// <summary>
		///   Stretch draw a bitmap on canvas.
		/// </summary>
		/// <param name="_rect">
		///   rectngle to draw in
		/// </param>
		/// <param name="_bitmap">
		///   bitmap to be draw
		/// </param>
		/// <param name="_color">
		///   bitmap color to be drawn
		/// </param>
        public abstract void StretchDrawOnCanvas([In] TRect _rect, [In] Object _bitmap, [In] Color _color);

		/// <summary>
		///   Draw and stretch graphic at specified coordinates.
		/// </summary>
		/// <param name="_rect">
		///   Rectangle area to be drawn.
		/// </param>
		/// <param name="_graphic">
		///   Graphic to be drawn.
		/// </param>
        public abstract void StretchDrawSimple([In] Rectangle _rect, [In] TGraphic _graphic);

		/// <summary>
		///   Adjust font size to make the text height as close as possible to the desired height
		/// </summary>
		/// <param name="_size">
		///   font size to be used
		/// </param>
		/// <param name="_height">
		///   desired text height
		/// </param>
        public abstract float AdjustFontSize([In] float _size, [In] int _height);

		/// <summary>
		/// Print out image with provided upper left corner
		/// </summary>
		/// <param name="_x">
		/// left-hand screen coordinate of image's upper left corner
		/// </param>
		/// <param name="_y">
		/// top screen coordinate of image's upper left corner
		/// </param>
		/// <param name="_image">
		/// image to be printout
		/// </param>
        public abstract void Print([In] int _x, [In] int _y, [In] Image _image);

		/// <summary>
		/// Create outer rectangle region and select it drawing.
		/// </summary>
		/// <param name="_x1">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_y1">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_x2">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_y2">
		/// Rectangle bottom coordinate.
		/// </param>
        public abstract void CreateRectOutRgn([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// Excludes rectangular region from the current outer region.
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area to be drawn.
		/// </param>
        public abstract void SetOutRgn([In] Rectangle _rect);

		/// <summary>
		/// Fill cutted outer region.
		/// </summary>
        public abstract void FillOutRgn();

		/// <summary>
		/// Restore drawing to whole client area.
		/// </summary>
        public abstract void DeleteOutRgn();

		/// <summary>
		/// Delete clip rgn.
		/// </summary>
        public abstract void ResetClipRgn();

		/// <summary>
		/// Set clip rgn.
		/// </summary>
		/// <param name="_rect">
		/// clip
		/// </param>
        public abstract void SetClipRgn([In] Rectangle _rect);

		/// <summary>
		/// Check if clip rgn.
		/// </summary>
        public abstract bool IsClipRgn();

		/// <summary>
		/// Create rectangle clipping region
		/// </summary>
		/// <param name="_x1">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_y1">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_x2">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_y2">
		/// Rectangle bottom coordinate.
		/// </param>
        public abstract void CreateRectClipRgn([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// Fill clipping rectangle.
		/// </summary>
		/// <param name="_rect">
		/// A rectangle to fill.
		/// </param>
		/// <param name="_image">
		/// Image to be used as brush.
		/// </param>
        public abstract void FillClipRgn([In] Rectangle _rect, [In] Image _image);
		
		/// <summary>
		/// Restore clipping.
		/// </summary>
        public abstract void DeleteClipRgn();

		/// <summary>
		/// Set printing ghost clip.
		/// </summary>
        public abstract void SetPrintGhostClip();

		/// <summary>
		/// Reset printing ghost clip.
		/// </summary>
        public abstract void ResetPrintGhostClip();

		/// <summary>
		/// Change the current graphical position.
		/// </summary>
		/// <param name="_x">
		/// X coordinate.
		/// </param>
		/// <param name="_y">
		/// Y coordinate.
		/// </param>
        public abstract void MoveTo([In] int _x, [In] int _y);

		/// <summary>
		/// Draw a line segment from the current graphical position to the specified graphical position.
		/// </summary>
		/// <param name="_x">
		/// X coordinate.
		/// </param>
		/// <param name="_y">
		/// Y coordinate.
		/// </param>
        public abstract void LineTo([In] int _x, [In] int _y);

		/// <summary>
		/// Draw a line to a specified endpoint but without last endpoint
		/// </summary>
		/// <param name="_x">
		/// X coordinate.
		/// </param>
		/// <param name="_y">
		/// Y coordinate.
		/// </param>
        public abstract void LineToEx([In] int _x, [In] int _y);

		/// <summary>
		/// Copy data from one context to another.
		/// </summary>
		/// <param name="_dest">
		/// Destination rectangle.
		/// </param>
		/// <param name="_canvas">
		/// Source context.
		/// </param>
		/// <param name="_src">
		/// Source rectangle.
		/// </param>
		/// <param name="_free">
		/// Free flag.
		/// </param>
        public abstract void CopyRect([In] TRect _dest, [In] DRAROVEL_GDI _canvas, [In] TRect _src, [In] bool _free);
		
		/// <summary>
		/// Create all structures for selection drawing.
		/// </summary>
		/// <param name="_color">
		/// Selection color.
		/// </param>
		/// <param name="_pattern">
		/// Selection fill pattern.
		/// </param>
		/// <param name="_selectionOutlineOnly">
		/// if set to <c>true</c> only outline is selected.
		/// </param>
        public abstract void InitSelection([In] Color _color, [In] Bitmap _pattern, [In] bool _selectionOutlineOnly);

		/// <summary>
		/// Finish selection drawing. Dispose all selection structures.
		/// </summary>
        public abstract void FinishSelection();

		/// <summary>
		/// Open a new path using the device context. Mimic GDI32 (Windows version only) BeginPath
		/// </summary>
        public abstract void BeginPath();

		/// <summary>
		/// Close an open path. Mimic GDI32 (Windows version only) EndPath
		/// </summary>
        public abstract void EndPath();

		/// <summary>
		/// Draw the outline of an open path using the current device context pen. Mimic GDI32 (Windows version only) StrokePath
		/// </summary>
        public abstract bool StrokePath();

		/// <summary>
		/// Widen either the current path according to the current pen and expand or buffer the existing outline of a path in a device context.
		/// </summary>
        public abstract void WidenPath();

		/// <summary>
		/// Convert current path to region. Mimic GDI32 (Windows version only) PathToRegion
		/// </summary>
		/// <param name="_winding">
		/// Winding value.
		/// </param>
        public abstract void PolygonPathToRegion([In] int _winding);

		/// <summary>
		/// Convert current path to region. Only for selection usage. Mimic GDI32 (Windows version only) PathToRegion
		/// </summary>
		/// <param name="_winding">
		/// Winding value.
		/// </param>
        public abstract void SelectionPolygonPathToRegion([In] int _winding);

		/// <summary>
		/// Convert current path to region. Only for selection usage. Mimic GDI32 (Windows version only) PathToRegion
		/// </summary>
		/// <param name="_outlinewidth">
		/// outline width in pixels
		/// </param>
		/// <param name="_markselected">
		/// if True use selection region otherwise everything but selection
		/// </param>
		/// <param name="_x">
		/// X coordinate of a click
		/// </param>
		/// <param name="_y">
		/// Y coordinate of a click
		/// </param>
        public abstract void SelectionPolygonOutlinePathToRegion([In] int _outlinewidth, [In] bool _markselected, [In] int _x, [In] int _y);

		/// <summary>
		/// Convert current path to region. Only for selection usage. Mimic GDI32 (Windows version only) PathToRegion
		/// </summary>
		/// <param name="_width">
		/// point/line width in pixels
		/// </param>
		/// <param name="_x">
		/// X coordinate of a click
		/// </param>
		/// <param name="_y">
		/// Y coordinate of a click
		/// </param>
        public abstract void SelectionArcPathToRegion([In] int _width, [In] int _x, [In] int _y);

		/// <summary>
		/// Convert current path to point. Only for selection usage. Mimic GDI32 (Windows version only) PathToRegion
		/// </summary>
		/// <param name="_selectionOutlineOnly">
		/// if set to <c>true</c> [selection outline only].
		/// </param>
        public abstract void SelectionPointPathToRegion([In] bool _selectionOutlineOnly);

		/// <summary>
		/// Draw rectangle selection using provided color.
		/// </summary>
		/// <param name="_rect">
		/// clip
		/// </param>
		/// <param name="_color">
		/// Selection color.
		/// </param>
		/// <param name="_selectionOutlineOnly">
		/// if set to <c>true</c> only outline is selected.
		/// </param>
        public abstract void DrawSelectionRectangle([In] TRect _rect, [In] Color _color, [In] bool _selectionOutlineOnly);

		/// <summary>
		/// Draw polyline selection.
		/// </summary>
		/// <param name="_points">
		/// Points to draw.
		/// </param>
		/// <param name="_part">
		/// part to be drawn
		/// </param>
		/// <param name="_count">
		/// Max number of points to draw.
		/// </param>
		/// <param name="_width">
		/// Line width in pixels
		/// </param>
        public abstract void DrawSelectionPolylineEx([In] TPoint[] _points, [In] int _part, [In] int _count, [In] int _width);

		/// <summary>
		/// Draw polyline selection using outline region selection mode
		/// </summary>
		/// <param name="_points">
		/// Points to draw.
		/// </param>
		/// <param name="_part">
		/// part to be drawn
		/// </param>
		/// <param name="_count">
		/// Max number of points to draw.
		/// </param>
		/// <param name="_outlinewidth">
		/// outline width in pixels
		/// </param>
		/// <param name="_markselected">
		/// if True use selection region otherwise everything but selection
		/// </param>
        public abstract void DrawSelectionPolylineEx([In] TPoint[] _points, [In] int _part, [In] int _count, [In] int _outlinewidth, [In] bool _markselected);

		/// <summary>
		/// Draw polygon selection using outline region selection mode.
		/// </summary>
		/// <param name="_points">
		/// Points to draw.
		/// </param>
		/// <param name="_part">
		/// part to be drawn
		/// </param>
		/// <param name="_count">
		/// Max number of points to draw.
		/// </param>
		/// <param name="_winding">
		/// Winding value
		/// </param>
		/// <param name="_markselected">
		/// if True use selection region otherwise everything but selection
		/// </param>
        public abstract void DrawSelectionPolygonEx([In] TPoint[] _points, [In] int _part, [In] int _count, [In] int _winding, [In] bool _markselected);
		
		/// <summary>
		/// Create other selection region.
		/// </summary>
        public abstract void CreateSelectionRegion();

		/// <summary>
		/// Draw selection over other selection region.
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area to be drawn.
		/// </param>
        public abstract void DrawSelectionRegion([In] Rectangle _rect);

		/// <summary>
		/// Clear all drawing for selected region.
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area to be drawn.
		/// </param>
        public abstract void DeleteSelectionRegion([In] Rectangle _rect);

		/// <summary>
		/// Test if polygon is visible and draw it with correct brush.
		/// </summary>
		/// <param name="_points">
		/// Points array.
		/// </param>
		/// <param name="_part">
		/// part of the polygon
		/// </param>
		/// <param name="_count">
		/// Number of points.
		/// </param>
		/// <param name="_winding">
		/// Winding value
		/// </param>
        public abstract void DrawPolygonWithRegions([In] TPoint[] _points, [In] int _part, [In] int _count, [In] int _winding);

		/// <summary>
		/// Test if polygon is visible and select it.
		/// </summary>
		/// <param name="_points">
		/// Points array.
		/// </param>
		/// <param name="_part">
		/// part of the polygon
		/// </param>
		/// <param name="_count">
		/// Number of points.
		/// </param>
		/// <param name="_winding">
		/// Winding value.
		/// </param>
        public abstract void SelectPolygonWithRegions([In] TPoint[] _points, [In] int _part, [In] int _count, [In] int _winding);

		/// <summary>
		/// Invalidates the client area within the specified rectangle and sends a WM_PAINT message to the window.
		/// </summary>
		/// <param name="_handle">
		/// A handle to the window whose update region is to be modified.
		/// </param>
		/// <param name="_rect">
		/// A pointer to a RECT structure that contains the client coordinates of the rectangle to be added to the update region.
		/// </param>
		/// <param name="_erase">
		/// Erase flag
		/// </param>
        public abstract bool InvalidateRect([In] IntPtr _handle, [In] TRect _rect, [In] bool _erase);

		/// <summary>
		/// Invalidates the client area within the specified rectangle and sends a WM_PAINT message to the window.
		/// </summary>
		/// <param name="_handle">
		/// A handle to the window whose update region is to be modified.
		/// </param>
		/// <param name="_erase">
		/// Erase flag
		/// </param>
        public abstract bool InvalidateRect([In] IntPtr _handle, [In] bool _erase);

		/// <summary>
		/// Actually draw selection.
		/// </summary>
        public abstract bool DrawSelection();

		/// <summary>
		/// Actually draw nonselection instead of selection
		/// </summary>
        public abstract bool DrawSelectionEx();

		/// <summary>
		/// Fill selection region with brush.
		/// </summary>
		/// <param name="_color">
		/// Color to fill region.
		/// </param>
        public abstract void FillSelection([In] Color _color);

		/// <summary>
		/// Fill selection region with brush.
		/// </summary>
		/// <param name="_pattern">
		/// Pattern to fill region.
		/// </param>
		/// <param name="_rect">
		/// Rectangle for regions.
		/// </param>
		/// <param name="_set_clip_rgn">
		/// Internal use
		/// </param>
        public abstract void FillSelection([In] Bitmap _pattern, [In] TRect _rect, [In] bool _set_clip_rgn);

		/// <summary>
		/// Restore original drawing after selection.
		/// </summary>
        public abstract void ResetSelection();

		/// <summary>
		/// Build OutlineRegion or remove point, line or arc selection if mouse dragging
		/// </summary>
		/// <param name="_selectionOutlineOnly">
		/// if set to <c>true</c> only outline is selected.
		/// </param>
        public abstract void BuildSelectionRegion([In] bool _selectionOutlineOnly);

		/// <summary>
		/// Build OutlineRegion or remove point, line or arc selection if mouse dragging
		/// </summary>
		/// <param name="_selectionOutlineOnly">
		/// if set to <c>true</c> only outline is selected.
		/// </param>
		/// <param name="_full">
		/// if True then set full clip region
		/// </param>
        public abstract void BuildSelectionRegion([In] bool _selectionOutlineOnly, [In] bool _full);

		/// <summary>
		/// Restore drawing to whole client area.
		/// </summary>
        public abstract void ResetClip();

		/// <summary>
		/// Create and set a new clip rectangle region.
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area.
		/// </param>
        public abstract void SetClip([In] Rectangle _rect);

		/// <summary>
		/// Create and set a new EX clip rectangle region.
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area.
		/// </param>
        public abstract void SetClipEx([In] Rectangle _rect);

		/// <summary>
		/// Do the intersection with clip rectangle
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area.
		/// </param>
        public abstract void IntersectClip([In] Rectangle _rect);

		/// <summary>
		/// Do the intersection with clip rectangle EX
		/// </summary>
		/// <param name="_rect">
		/// Rectangle area.
		/// </param>
        public abstract void IntersectClipEx([In] Rectangle _rect);

		/// <summary>
		/// Retrieve the dimensions of the bounding rectangle of the current clipping boundary in logical units.
		/// </summary>
		/// <param name="_rect">
		/// A pointer to receive dimensions.
		/// </param>
		/// <returns>
		/// Region type.
		/// </returns>
        public abstract int GetClipBox(ref TRect _rect);

		/// <summary>
		/// Retrieve the dimensions of the bounding rectangle of the current clipping boundary in logical units.
		/// </summary>
		/// <param name="_rect">
		/// A pointer to receive dimensions.
		/// </param>
		/// <returns>
		/// Region type.
		/// </returns>
        public abstract int GetClipBoxEx(ref TRect _rect);

		/// <summary>
		/// Direct access to bounding rectangle in logical units.
		/// </summary>
		/// <param name="_clip">
		/// A pointer to dimensions.
		/// </param>
        public abstract void SetClipRect([In] Rectangle _clip);

		/// <summary>
		/// Retrieve the dimensions of the bounding rectangle of the specified region.
		/// </summary>
		/// <param name="_rgn">
		/// A handle to the region whose bounding rectangle is to be obtained.
		/// </param>
		/// <param name="_rect">
		/// A pointer to a RECT structure that receives the bounding rectangle coordinates in logical units.
		/// </param>
		/// <returns>
		/// The return value specifies the region's complexity and can be one of the following values.
		/// </returns>
        public abstract int GetRgnBox([In][THandle] IntPtr _rgn, out TRect _rect);

		/// <summary>
		/// Lock control and prevent from selection drawing.
		/// </summary>
        public abstract void Lock();

		/// <summary>
		/// Unlock control.
		/// </summary>
        public abstract void Unlock();

		/// <summary>
		/// Start zooming.
		/// </summary>
        public abstract void StartZooming();

		/// <summary>
		/// Draw zooming frame using zooming object.
		/// </summary>
		/// <param name="_x1">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_y1">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_x2">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_y2">
		/// Rectangle bottom coordinate.
		/// </param>
        public abstract void DrawRectangleFrame([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// Draw zooming Ellipse frame using zooming object.
		/// </summary>
		/// <param name="_x1">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_y1">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_x2">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_y2">
		/// Rectangle bottom coordinate.
		/// </param>
        public abstract void DrawEllipseFrame([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// Draw zooming line frame using zooming object.
		/// </summary>
		/// <param name="_x1">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_y1">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_x2">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_y2">
		/// Rectangle bottom coordinate.
		/// </param>
        public abstract void DrawLineFrame([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// Draw zooming frame using zooming object.
		/// </summary>
		/// <param name="_x1">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_y1">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_x2">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_y2">
		/// Rectangle bottom coordinate.
		/// </param>
        public abstract void DrawZoomingFrame([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// Hide zooming frame using zooming object.
		/// </summary>
		/// <param name="_x1">
		/// Rectangle left coordinate.
		/// </param>
		/// <param name="_y1">
		/// Rectangle top coordinate.
		/// </param>
		/// <param name="_x2">
		/// Rectangle right coordinate.
		/// </param>
		/// <param name="_y2">
		/// Rectangle bottom coordinate.
		/// </param>
        public abstract void HideZoomingFrame([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// Draw ZoomingLine.
		/// </summary>
		/// <param name="_x1">
		/// X1 coordinate.
		/// </param>
		/// <param name="_y1">
		/// Y1 coordinate.
		/// </param>
		/// <param name="_x2">
		/// X2 coordinate.
		/// </param>
		/// <param name="_y2">
		/// Y2 coordinate.
		/// </param>
        public abstract void DrawZoomingLine([In] int _x1, [In] int _y1, [In] int _x2, [In] int _y2);

		/// <summary>
		/// The StretchDIBits function copies the color data for a rectangle of pixels in a DIB, JPEG, or PNG image to the specified destination rectangle.
		/// </summary>
		/// <param name="_destX">
		/// X-coordinate of the upper-left corner of the destination rectangle.
		/// </param>
		/// <param name="_destY">
		/// Y-coordinate of the upper-left corner of the destination rectangle.
		/// </param>
		/// <param name="_destWidth">
		/// Width, in logical units, of the destination rectangle.
		/// </param>
		/// <param name="_destHeight">
		/// Height, in logical units, of the destination rectangle.
		/// </param>
		/// <param name="_srcX">
		/// X-coordinate of the lower-left corner of the source rectangle.
		/// </param>
		/// <param name="_srcY">
		/// Y-coordinate of the lower-left corner of the source rectangle.
		/// </param>
		/// <param name="_srcWidth">
		/// Width, in pixels, of the source rectangle.
		/// </param>
		/// <param name="_srcHeight">
		/// Height, in pixels, of the source rectangle.
		/// </param>
		/// <param name="_bits">
		/// Pointer to the color data stored as an array of bytes. This array must be in bottom-up order.
		/// </param>
		/// <param name="_bitsInfo">
		/// BITMAPINFOHEADER.
		/// </param>
		/// <param name="_usage">
		/// Indicates whether the bmiColors member contains explicit red, green, blue (RGB) values or palette indexes.
		/// </param>
		/// <param name="_rop">
		/// Raster-operation code. These codes define how the color data for the source rectangle is to be combined with the color data for the destination rectangle to achieve the final color.
		/// </param>
		/// <returns>
		/// If the function succeeds, the return value is the number of scan lines copied.
		/// </returns>
        public abstract int StretchDIBits([In] int _destX, [In] int _destY, [In] int _destWidth, [In] int _destHeight, [In] int _srcX, [In] int _srcY, [In] int _srcWidth, [In] int _srcHeight, [In] byte[] _bits,[In] IntPtr _bitsInfo, [In] uint _usage, [In] uint _rop);

		/// <summary>
		/// Draw editing lines for reshape.
		/// </summary>
		/// <param name="_points">
		/// Points array.
		/// </param>
		/// <param name="_parts">
		/// Parts array.
		/// </param>
		/// <param name="_count">
		/// Number of parts.
		/// </param>
        public abstract void DrawEditingLines([In] TPoint[] _points, [In] int[] _parts, [In] int _count);

		/// <summary>
		/// Get bitmap.
		/// </summary>
		public abstract Borland.Vcl.TBitmap GetBitmap();

		/// <summary>
		/// Release bitmap.
		/// </summary>
		/// <param name="_bitmap">
		/// bitmap to be released
		/// </param>
		public abstract void ReleaseBitmap(Borland.Vcl.TBitmap _bitmap);

		/// <summary>
		/// Create selection canvas
		/// </summary>
		public abstract Borland.Vcl.TBitmap StartBitmapEdition();

		/// <summary>
		/// Release and restore selection canvas
		/// </summary>
		public abstract void SaveBitmap(Borland.Vcl.TBitmap _bitmap);

		/// <summary>
		/// Return HBITMAP of transparent layer.
		/// </summary>
		public abstract IntPtr GetHBitmap() ;

		/// <summary>
		/// Create ghost bitmaps.
		/// </summary>
		/// <param name="_device">
		/// graphical data source of the ghost bitmaps
		/// </param>
		/// <param name="_clientWidth">
		/// dest bitmap width
		/// </param>
		/// <param name="_clientHeight">
		/// dest bitmap height
		/// </param>
		/// <param name="_oldExtent">
		/// viewport extent of source
		/// </param>
		/// <param name="_extent">
		/// viewport extent of destination
		/// </param>
		/// <returns>
		/// <c>True</c> if ghost bitmap is created.
		/// </returns>
		public abstract bool PrepareGhostDevice(DRAROVEL_GDI _device, int _clientWidth, int _clientHeight, DRAROVEL_Extent _oldExtent, DRAROVEL_Extent _extent);

		/// <summary>
		/// Release ghost bitmaps.
		/// </summary>
		public abstract void CleanGhostDevice();

		/// <summary>
		/// Copy GDI canvas into Native bitmap
		/// </summary>
		public abstract void CopyToNative() ;

		/// <summary>
		///   Set ghost bitmap properties.
		/// </summary>
		/// <param name="_width">
		///   width in pixels
		/// </param>
		/// <param name="_height">
		///   height in pixels
		/// </param>
		public abstract void SetGhostFormat([In] int _width, [In] int _height);

		/// <summary>
		/// Draw ghost transparent layer.
		/// </summary>
		/// <param name="_device">
		/// graphical data source of the ghost bitmaps
		/// </param>
		/// <param name="_factorA">
		/// Transparency factor
		/// </param>
		/// <param name="_factorB">
		/// Transparency factor
		/// </param>
		public abstract void LockTransparent(DRAROVEL_GDI _device, [In] int _factorA, [In] int _factorB);

		/// <summary>
		/// Restore from transparent layer.
		/// </summary>
		/// <param name="_device">
		/// graphical data source of the ghost bitmaps
		/// </param>
		public abstract void UnlockTransparent(DRAROVEL_GDI _device);

		/// <summary>
		/// Prepare cache canvas.
		/// </summary>
		/// <param name="_device">
		/// graphical data source of the ghost bitmaps
		/// </param>
		public abstract void PrepareCache(DRAROVEL_GDI _device);

		/// <summary>
		/// Release cache canvas.
		/// </summary>
		/// <param name="_device">
		/// graphical data source of the ghost bitmaps
		/// </param>
		public abstract void PostCache(DRAROVEL_GDI _device);

		/// <summary>
		/// Lock cache canvas and enable using.
		/// </summary>
		/// <param name="_device">
		/// graphical data source of the ghost bitmaps
		/// </param>
		public abstract void LockCache(DRAROVEL_GDI _device);

		/// <summary>
		/// Initialize copy cache.
		/// </summary>
		public abstract void InitCopyCache([In] Graphics _graphics);

		/// <summary>
		/// Assign cache canvas mode.
		/// </summary>
		public abstract void AssignCopyCache([In] bool _assign);

		#region properties

		/// <summary>
		/// Browsable(false) keeps this property, and every other property below that carries it,
		/// out of designer property grids.
		/// </summary>
		[Browsable(false)]
		public Graphics Canvas
		{
			get { return getCanvas() ; }
			// [param: In] applies to the setter's value parameter and mirrors the [In] on
			// setCanvas. It only affects interop marshaling, not ordinary managed calls.
			[param: In]
			set { setCanvas( value ) ; }
		}

		[Browsable(false)]
		public bool AssignedGraphics
		{
			get { return getAssignedGraphics() ; }
		}

		[Browsable(false)]
		public bool AssignedCanvas
		{
			get { return getAssignedCanvas() ; }
		}

		[Browsable(false)]
		public bool AssignedCanvasEx
		{
			get { return getAssignedCanvasEx() ; }
		}

		[Browsable(false)]
		public DRAROVEL_Pen Pen
		{
			get { return getPen() ; }
		}

		[Browsable(false)]
		public DRAROVEL_Brush Brush
		{
			get { return getBrush() ; }
		}

		[Browsable(false)]
		public DRAROVEL_Font Font
		{
			get { return getFont() ; }
		}

		[Browsable(false)]
		public Rectangle ClipRect
		{
			get { return getClipRect() ; }
		}

		[Browsable(false)]
		public IntPtr Handle
		{
			get { return getHandle() ; }
		}

		[Browsable(false)]
		public object InternalBitmap
		{
			// Typed as object, so the concrete bitmap type depends on the subclass.
			get { return getInternalBitmap() ; }
		}

		[Browsable(false)]
		public Bitmap NativeBitmap
		{
			// Reads the field directly rather than through an abstract getter. It returns null
			// before anything assigns the bitmap and after Dispose.
			get { return FNativeBitmap ; }
		}

		[Browsable(false)]
		public Borland.Vcl.TBitmap VclBitmap
		{
			// Goes through getVclBitmap, so it may return a different bitmap than the one Dispose
			// releases from FVclBitmap.
			get { return getVclBitmap() ; }
		}

		[Browsable(false)]
		public int Width
		{
			// The setter only forwards to setWidth; any resizing that follows is decided by the
			// subclass.
			get { return getWidth() ; }
			[param: In]
			set { setWidth( value ) ; }
		}

		[Browsable(false)]
		public int Height
		{
			// The setter only forwards to setHeight; any resizing that follows is decided by the
			// subclass.
			get { return getHeight() ; }
			[param: In]
			set { setHeight( value ) ; }
		}

		[Browsable(false)]
		public TColor ZoomingColor
		{
			// Plain stored value: the base neither checks it nor redraws anything when it changes.
			get { return FZoomingColor ; }
			set { FZoomingColor = value ; }
		}

		[Browsable(false)]
		public Bitmap BitmapSelection
		{
			get { return getBitmapSelection() ; }
		}

		[Browsable(false)]
		public float AdjustFactor
		{
			// No setter, so this changes only through FAdjustFactor, from a subclass or from code
			// in the same assembly.
			get { return FAdjustFactor ; }
		}

		#endregion properties

		/// <summary>
		/// Class reference of the abstract canvas; the engines' factories name it as their parent.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class GdiMetaclass : Borland.Delphi.ComponentClassType
		{
			public static GdiMetaclass MetaclassInstance;

			static GdiMetaclass()
			{
				MetaclassInstance = new GdiMetaclass();
			}

			public GdiMetaclass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_GDI).TypeHandle;
			}
		}
	}
}
