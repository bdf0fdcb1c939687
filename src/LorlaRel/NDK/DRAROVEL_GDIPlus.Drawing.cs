/*
 * Draws GIS primitives and images onto a GDI+ Graphics object, using pen and brush wrappers,
 * transform state, an optional current path and optional metafile or bitmap targets that all come
 * from the DRAROVEL_GDI base. SetSymbolLinePen and SetFillBrush configure the pen and brush
 * wrappers. Each shape method converts TPoint coordinates through GisDefs.ConvertPoint, asks the
 * wrappers for a System.Drawing pen or brush, and draws only the parts whose pen or brush is
 * non-null. SetTransformation saves Graphics.Transform before translating and rotating, and
 * ResetTransformation restores that saved matrix, so the two calls must be paired. The image
 * overloads choose a path from FMetafile and FBitmap, and StretchDraw goes through a temporary
 * 24-bit DIB whose background colour is marked transparent before a VCL canvas bound to Handle
 * scales it.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Runtime;
    using System.Drawing;
    using System.Windows.Forms;
    using System.CodeDom;
    using System.CodeDom.Compiler;
    using System.Drawing.Imaging;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;
    using System.Drawing.Drawing2D;

    #region DRAROVEL_GDIPlus

    /// <summary>
    ///   GDIPlus wrapper.
    /// </summary>
    public partial class DRAROVEL_GDIPlus : LorlaRel.NDK.DRAROVEL_GDI
    {
        #region DRAROVEL_GDIPlus_Methods

        /// <summary>
        /// Prepare Pen for drawing.
        /// </summary>
        /// <param name="_color">
        /// _color
        /// </param>
        /// <param name="_width">
        /// _width
        /// </param>
        /// <param name="_size">
        /// _size
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void SetSymbolLinePen([In] System.Drawing.Color _color, [In] System.Int32 _width, [In] System.Int32 _size)
        {
            // The pen gets a log brush with style 0, a zero hatch handle and the requested colour,
            // and it also gets the same colour and the given width directly.
            LorlaRel.NDK.DRAROVEL_LogBrush _logb;
            _logb = new DRAROVEL_LogBrush();
            _logb.hatch = System.IntPtr.Zero;
            _logb.style = 0u;
            _logb.color = _color;
            pen.LogBrush = _logb;
            pen.Color = _color;
            pen.Width = _width;
            // The end cap value 512 stays in effect until Polygon, PolygonEx or PolyPolygonEx set
            // EndCap to 0. After that only another call to this method sets it back to 512.
            pen.EndCap = 512;
            // _size only decides whether the pen is visible. Zero gives the clear style and any
            // other value, negative ones included, gives the solid style. It never changes the
            // width.
            if (_size == 0)
                pen.Style = DRAROVEL_PenStyle.gisPsClear;
            else
                pen.Style = DRAROVEL_PenStyle.gisPsSolid;
        }

        /// <summary>
        /// Properties for drawing brush.
        /// </summary>
        /// <param name="_color">
        /// _color
        /// </param>
        /// <param name="_bitmap">
        /// _bitmap 
        /// </param>
        /// <param name="_pattern">
        /// _pattern
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void SetFillBrush([In] System.Drawing.Color _color, [In] System.Drawing.Bitmap _bitmap, [In] LorlaRel.NDK.DRAROVEL_BrushStyle _pattern)
        {
            // A non-null bitmap is assigned to brush.Bitmap and leaves Style as it was. Only when
            // the bitmap is null is _pattern applied.
            if (_bitmap != null)
                brush.Bitmap = _bitmap;
            else
				brush.Style = _pattern;
            // The colour is set on both branches, so a bitmap brush still carries the given
            // colour.
            brush.Color = _color;
        }

        /// <summary>
        /// Parameters for Graphics transformation.
        /// </summary>
        /// <param name="_angle">
        /// transformation angle
        /// </param>
        /// <param name="_dx">
        /// transformation X offset
        /// </param>
        /// <param name="_dy">
        /// transformation Y offset
        /// </param>
        /// <returns>
        /// true if Ok
        /// </returns>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override System.Boolean SetTransformation([In] System.Double _angle, [In] System.Int32 _dx, [In] System.Int32 _dy)
        {
            // No step can set a failure result, so the method returns true whenever it returns at
            // all.
            System.Boolean Result = false;
            // The current matrix is saved before it changes so that ResetTransformation can
            // restore it. A second call before a reset overwrites the saved matrix with the
            // already translated and rotated one, so the reset then returns only to the state left
            // by the first call.
            TransformMatrix = Graphics.Transform;
            // With GDI+'s default prepend order, the rotation added next is applied in the
            // translated space. Points are therefore rotated about the original-space point (_dx,
            // _dy).
            Graphics.TranslateTransform(_dx, _dy);
            // _angle is in radians and is converted to the degrees GDI+ expects. For example, PI/2
            // becomes 90 degrees, which is a clockwise turn on screen.
            Graphics.RotateTransform(((float)(_angle * 180 / System.Math.PI)));
            Result = true;
            return Result;
        }

        /// <summary>
        /// Restores transformation.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void ResetTransformation()
        {
            // This depends on an earlier SetTransformation call having stored the matrix in
            // TransformMatrix.
            Graphics.Transform = TransformMatrix;
        }

        /// <summary>
        /// Draws a series of line segments by connecting the points in the specified array.
        /// </summary>
        /// <param name="_points">
        /// array of points
        /// </param>
        /// <param name="_count">
        /// point count
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Polyline([In] Borland.Vcl.TPoint[] _points, [In] System.Int32 _count)
        {
            System.Int32 I = 0;
            System.Drawing.Pen OldPen = null;
            System.Drawing.Point[] Points = null;
            // Fewer than two points draw nothing, because a line sequence needs at least two
            // vertices.
            if (_count >= 2)
            {
                Points = new System.Drawing.Point[_count];
                {
                    for (I = 0; I <= _count - 1; I++)
                    {
                        // Only the first _count entries are read, so _points must hold at least
                        // _count elements.
                        Points[I] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(_points[I].X, _points[I].Y);
                    }
                }
                // The pen is selected even when a path is active. Its result is used only for
                // direct drawing.
                OldPen = pen.SelectPenEx();
                // While CurrentPath is set, the lines are appended to that path and not drawn now.
                // PolylineEx and the PolyPolyline methods do not check the path.
                if (CurrentPath != null)
                    CurrentPath.AddLines(Points);
                else
					if (OldPen != null)
						Graphics.DrawLines(OldPen, Points);
            }
        }

        /// <summary>
        /// Draws a set of line segments.
        /// </summary>
        /// <param name="_points">
        /// array of points
        /// </param>
        /// <param name="_part">
        /// start index
        /// </param>
        /// <param name="_count">
        /// point count
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void PolylineEx([In] Borland.Vcl.TPoint[] _points, [In] System.Int32 _part, [In] System.Int32 _count)
        {
            System.Int32 I = 0;
            System.Drawing.Pen OldPen = null;
            System.Drawing.Point[] Points = null;
            if (_count >= 2)
            {
                Points = new System.Drawing.Point[_count];
                {
                    for (I = 0; I <= _count - 1; I++)
                    {
                        // The points are taken from the window that starts at _part. For example,
                        // _part 3 with _count 4 reads entries 3 to 6.
                        Points[I] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(_points[_part + I].X, _points[_part + I].Y);
                    }
                }
                OldPen = pen.SelectPenEx();
                // This always draws directly and ignores CurrentPath.
                if (OldPen != null)
                    Graphics.DrawLines(OldPen, Points);
            }
        }

        /// <summary>
        /// Draws a set of line segments.
        /// </summary>
        /// <param name="_points">
        /// array of points
        /// </param>
        /// <param name="_parts">
        /// array of polygon parts
        /// </param>
        /// <param name="_count">
        /// part count
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void PolyPolylineEx([In] Borland.Vcl.TPoint[] _points, [In] System.Int32[] _parts, [In] System.Int32 _count)
        {
            System.Int32 I = 0;
            System.Int32 sRun = 0;
            System.Int32 I_1 = 0;
            System.Drawing.Pen OldPen = null;
            System.Drawing.Point[] Points = null;
            // _parts holds a point count for each part, and the parts lie back to back in _points.
            // _count is the number of parts, not the number of points.
            if (_count != 0)
            {
                // One pen, from SelectPenEx, is selected for every part. When it is null, no part
                // is drawn.
                OldPen = pen.SelectPenEx();
                if (OldPen != null)
                {
                    sRun = 0;
                    {
                        I_1 = 0;
                        for (; I_1 <= _count - 1; ++I_1)
                        {
                            // Parts with zero or one point are skipped because they cannot form a
                            // line.
                            if (_parts[I_1] > 1)
                            {
                                Points = new System.Drawing.Point[_parts[I_1]];
                                {
                                    for (I = 0; I <= _parts[I_1] - 1; I++)
                                    {
                                        Points[I] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(_points[sRun + I].X, _points[sRun + I].Y);
                                    }
                                }
                                Graphics.DrawLines(OldPen, Points);
                            }
                            // The offset advances even for skipped parts so that later parts stay
                            // aligned. For example, parts {1, 3, 2} skip point 0, draw points 1 to
                            // 3, then draw points 4 to 5.
                            sRun += _parts[I_1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws a set of line segments.
        /// </summary>
        /// <param name="_points">
        /// array of points
        /// </param>
        /// <param name="_parts">
        /// array of polygon parts
        /// </param>
        /// <param name="_count">
        /// part count
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void PolyPolyline([In] Borland.Vcl.TPoint[] _points, [In] System.Int32[] _parts, [In] System.Int32 _count)
        {
            System.Int32 I = 0;
            System.Int32 sRun = 0;
            System.Int32 I_1 = 0;
            System.Drawing.Pen OldPen = null;
            System.Drawing.Point[] Points = null;
            if (_count != 0)
            {
                // This matches PolyPolylineEx step for step except that the pen comes from
                // SelectPen and not SelectPenEx.
                OldPen = pen.SelectPen();
                if (OldPen != null)
                {
                    sRun = 0;
                    {
                        I_1 = 0;
                        for (; I_1 <= _count - 1; ++I_1)
                        {
                            if (_parts[I_1] > 1)
                            {
                                Points = new System.Drawing.Point[_parts[I_1]];
                                {
                                    for (I = 0; I <= _parts[I_1] - 1; I++)
                                    {
                                        Points[I] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(_points[sRun + I].X, _points[sRun + I].Y);
                                    }
                                }
                                Graphics.DrawLines(OldPen, Points);
                            }
                            sRun += _parts[I_1];
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Draws the borders of a series of closed polygons according to points and polygons parts.
        /// </summary>
        /// <param name="_points">
        /// array of points
        /// </param>
        /// <param name="_parts">
        /// array of polygon parts
        /// </param>
        /// <param name="_count">
        /// part count
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public void PolyPolygonEx([In] Borland.Vcl.TPoint[] _points, [In] System.Int32[] _parts, [In] System.Int32 _count)
        {
            System.Int32 I = 0;
            System.Int32 _points_count = 0;
            // The end cap is cleared before any part is drawn. PolygonEx clears it again for each
            // part, and it stays 0 after this call returns.
            pen.EndCap = 0;
            // A _count of zero or less draws nothing. Parts with fewer than three points are
            // ignored by PolygonEx but still advance the running index.
            for (I = 0; I <= _count - 1; I++)
            {
                // Each part is drawn as its own closed polygon starting at the running index.
                // For example, parts {4, 5} draw points 0 to 3, then points 4 to 8.
                PolygonEx(_points, _points_count, _parts[I]);
                _points_count += _parts[I];
            }
        }

        /// <summary>
        /// Draw rectangle.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Rectangle([In] System.Drawing.Rectangle _rect)
        {
            // A System.Drawing.Rectangle supplies Right as X + Width and Bottom as Y + Height. The
            // four-edge overload receives corner coordinates, not a size.
            Rectangle(_rect.Left, _rect.Top, _rect.Right, _rect.Bottom);
        }

        /// <summary>
        /// Draw rectangle.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Rectangle([In] Borland.Vcl.TRect _rect)
        {
            // The VCL rectangle already stores its four edges, so they are forwarded unchanged.
            Rectangle(_rect.Left, _rect.Top, _rect.Right, _rect.Bottom);
        }

        /// <summary>
        /// Draw rectangle.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Rectangle([In] System.Int32 _x1, [In] System.Int32 _y1, [In] System.Int32 _x2, [In] System.Int32 _y2)
        {
            // Both the pen and the brush are selected first. The fill is painted before the
            // outline so the border stays on top, and a null pen or brush simply skips its part.
            System.Drawing.Pen OldPen = pen.SelectPen();
            System.Drawing.Brush OldBrush = brush.SelectBrush();
            if (OldBrush != null)
                Graphics.FillRectangle(OldBrush, LorlaRel.NDK.Units.GisDefs.ConvertRect(_x1, _y1, _x2, _y2));
            if (OldPen != null)
                Graphics.DrawRectangle(OldPen,LorlaRel.NDK.Units.GisDefs.ConvertRect(_x1, _y1, _x2, _y2));
        }

        /// <summary>
        /// Draw ellipse.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Ellipse([In] System.Int32 _x1, [In] System.Int32 _y1, [In] System.Int32 _x2, [In] System.Int32 _y2)
        {
            // Width and height come from the corner differences, and the coordinates are not
            // passed through ConvertPoint. For example, (10, 20, 50, 40) gives a 40 by 20 box with
            // its top-left corner at (10, 20).
            System.Drawing.Pen OldPen = pen.SelectPen();
            System.Drawing.Brush OldBrush = brush.SelectBrush();
            if (OldBrush != null)
                Graphics.FillEllipse(OldBrush,_x1, _y1, _x2 - _x1, _y2 - _y1);
            if (OldPen != null)
                Graphics.DrawEllipse(OldPen,_x1, _y1, _x2 - _x1, _y2 - _y1);
        }

        /// <summary>
        /// Draws a polygon.
        /// </summary>
        /// <param name="_points">
        /// array of points
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Polygon([In] params Borland.Vcl.TPoint[] _points)
        {
            // A null array is forwarded with a count of 0, which the count check below turns into
            // a no-op.
            Polygon(_points, (_points == null) ? 0 : _points.Length);
        }

        /// <summary>
        /// Draws a polygon.
        /// </summary>
        /// <param name="_points">
        /// array of points
        /// </param>
        /// <param name="_count">
        /// point count
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Polygon([In] Borland.Vcl.TPoint[] _points, [In] System.Int32 _count)
        {
            System.Int32 I = 0;
            System.Drawing.Pen OldPen = null;
            System.Drawing.Brush OldBrush = null;
            System.Drawing.Point[] Points = null;
            // A polygon needs at least three points. Smaller counts draw nothing and leave the end
            // cap untouched.
            if (_count >= 3)
            {
                // The end cap is set to 0 before the pen is selected, and it remains 0 after this
                // call.
                pen.EndCap = 0;
                OldPen = pen.SelectPen();
                OldBrush = brush.SelectBrush();
                Points = new System.Drawing.Point[_count];
                {
                    for (I = 0; I <= _count - 1; I++)
                    {
                        Points[I] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(_points[I].X, _points[I].Y);
                    }
                }
                // The fill comes first so the outline drawn afterwards is not covered by it.
                if (OldBrush != null)
                    Graphics.FillPolygon(OldBrush, Points);
                if (OldPen != null)
                    Graphics.DrawPolygon(OldPen, Points);
            }
        }

        /// <summary>
        /// Draws the borders of a closed polygon with points represented by the vertices of a specified array.
        /// </summary>
        /// <param name="_points">
        /// array of points
        /// </param>
        /// <param name="_part">
        /// start index
        /// </param>
        /// <param name="_count">
        /// point count
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void PolygonEx([In] Borland.Vcl.TPoint[] _points, [In] System.Int32 _part, [In] System.Int32 _count)
        {
            System.Int32 I = 0;
            System.Drawing.Pen OldPen = null;
            System.Drawing.Brush OldBrush = null;
            System.Drawing.Point[] Points = null;
            if (_count >= 3)
            {
                Points = new System.Drawing.Point[_count];
                {
                    for (I = 0; I <= _count - 1; I++)
                    {
                        // The vertices are read from _points[_part] through _points[_part + _count
                        // - 1]. PolyPolygonEx relies on this to draw each part from its running
                        // offset.
                        Points[I] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(_points[_part + I].X, _points[_part + I].Y);
                    }
                }
                pen.EndCap = 0;
                // Unlike Polygon, this selects the pen through SelectPenEx. Neither method
                // consults CurrentPath.
                OldPen = pen.SelectPenEx();
                OldBrush = brush.SelectBrush();
                if (OldBrush != null)
                    Graphics.FillPolygon(OldBrush, Points);
                if (OldPen != null)
                    Graphics.DrawPolygon(OldPen, Points);
            }
        }

        /// <summary>
        /// Draws a pie.
        /// </summary>
        /// <param name="_center_x">
        /// center X
        /// </param>
        /// <param name="_center_y">
        /// center Y
        /// </param>
        /// <param name="_size">
        /// pie size
        /// </param>
        /// <param name="_start">
        /// start angle
        /// </param>
        /// <param name="_stop">
        /// stop angle
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Pie([In] System.Int32 _center_x, [In] System.Int32 _center_y, [In] System.Int32 _size, [In] System.Double _start, [In] System.Double _stop)
        {
            System.Drawing.Pen OldPen = null;
            System.Drawing.Brush OldBrush = null;
            System.Int32 lStart = 0;
            System.Int32 lStop = 0;
            // The bounding square is built from the centre and half the size using integer
            // division, so an odd size loses one pixel. For example, centre 50 with size 11 gives
            // edges 45 and 55, a width of 10.
            Borland.Vcl.TPoint TL = Borland.Vcl.Units.Types.Point(_center_x - _size / 2, _center_y - _size / 2);
            Borland.Vcl.TPoint BR = Borland.Vcl.Units.Types.Point(_center_x + _size / 2, _center_y + _size / 2);
            // The start angle is converted from radians to degrees, rounded, and shifted by -90.
            // GDI+ measures angles clockwise from the positive x axis, so a start of 0 radians
            // becomes -90 degrees, which points straight up.
            lStart = (System.Int32)((System.Int64)System.Math.Round(_start * 180 / System.Math.PI) - 90);
            // The sweep is the rounded difference between the stop and start angles in degrees.
            // For example, a start of PI/2 and a stop of PI give a sweep of 90, and a positive
            // sweep runs clockwise.
            lStop = (System.Int32)(System.Int64)System.Math.Round((_stop - _start) * 180 / System.Math.PI);
            OldPen = pen.SelectPen();
            OldBrush = brush.SelectBrush();
            // The fill is painted before the outline, and each is skipped when its pen or brush is
            // null.
            if (OldBrush != null)
                Graphics.FillPie(OldBrush, TL.X, TL.Y, BR.X - TL.X, BR.Y - TL.Y, lStart, lStop);
            if (OldPen != null)
                Graphics.DrawPie(OldPen, TL.X, TL.Y, BR.X - TL.X, BR.Y - TL.Y, lStart, lStop);
        }

        /// <summary>
        /// Draws a specified portion of the specified Graphic object at a specified location.
        /// </summary>
        /// <param name="_x">
        /// X location
        /// </param>
        /// <param name="_y">
        /// Y location
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Draw([In] System.Int32 _x, [In] System.Int32 _y, [In] System.Drawing.Rectangle _rect, [In] Borland.Vcl.TGraphic _graphic)
        {
            // This overload draws only when a metafile target exists. Otherwise the call does
            // nothing.
            if (FMetafile != null)
            {
                // _graphic must be a TBitmap. Any other type makes the as cast yield null, and the
                // handle access on the next line then fails.
                Borland.Vcl.TBitmap b = _graphic as Borland.Vcl.TBitmap;
                System.Drawing.Bitmap map = System.Drawing.Image.FromHbitmap(((IntPtr)((int)(IntPtr)b.Handle)));
                // In automatic mode the colour of the bottom-left pixel, at (0, Height - 1),
                // becomes transparent. Otherwise the bitmap's own TransparentColor is used.
                if (b.Transparent)
                {
                    if (b.TransparentMode == Borland.Vcl.TTransparentMode.tmAuto)
                        map.MakeTransparent(LorlaRel.NDK.Units.GisDefs.ConvertColor(b.Canvas[0, b.Height - 1]));
                    else
                        map.MakeTransparent(LorlaRel.NDK.Units.GisDefs.ConvertColor(((Borland.Vcl.TBitmap)_graphic).TransparentColor));
                }
                try
                {
                    // Only the _rect portion of the source, measured in pixels, is drawn at (_x,
                    // _y). These coordinates are not passed through ConvertPoint.
                    Graphics.DrawImage(map, _x, _y, _rect, System.Drawing.GraphicsUnit.Pixel);
                }
                finally
                {
                    // FreeObject takes an Object by ref, so the bitmap goes through a temporary
                    // and is cast back. The finally block releases it even when DrawImage throws.
                    Object A_1_d = map;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_1_d);
                    map = A_1_d as System.Drawing.Bitmap;
                }
            }
        }

        /// <summary>
        /// Draws a specified portion of the specified Image object at a specified location.
        /// </summary>
        /// <param name="_x">
        /// X location
        /// </param>
        /// <param name="_y">
        /// Y location
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Draw([In] System.Int32 _x, [In] System.Int32 _y, [In] System.Drawing.Image _image)
        {
            // PageUnit is switched to pixels and left that way, so later drawing on the same
            // Graphics also uses pixel units.
            Graphics.PageUnit = System.Drawing.GraphicsUnit.Pixel;
            Graphics.DrawImage(_image,LorlaRel.NDK.Units.GisDefs.ConvertPoint(_x,_y));
        }

        /// <summary>
        /// Draws a specified portion of the specified Image object at a specified location.
        /// </summary>
        /// <param name="_x">
        /// X location
        /// </param>
        /// <param name="_y">
        /// Y location
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Draw([In] System.Int32 _x, [In] System.Int32 _y, [In] System.Windows.Forms.ImageList _images, [In] System.Int32 _index)
        {
            // When no Graphics exists but a backing bitmap does, a Graphics is created on FBitmap
            // and the image list draws straight into that bitmap's pixels.
            if ((Graphics == null) && (FBitmap != null))
            {
                System.Drawing.Bitmap bmp = FBitmap;
                try
                {
                    System.Drawing.Graphics g = System.Drawing.Graphics.FromImage(bmp);
                    try
                    {
                        _images.Draw(g, _x, _y, _index);
                    }
                    finally
                    {
                        g = null;
                    }
                    Borland.Vcl.TBitmap b = new Borland.Vcl.TBitmap();
                    try
                    {
                        b.Handle = bmp.GetHbitmap();
                    }
                    finally
                    {
                        Object A_2_d = b;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_2_d);
                        b = A_2_d as Borland.Vcl.TBitmap;
                    }
                }
                finally
                {
                    bmp = null;
                }
            }
            else
            {
                // When a Graphics exists, the image is drawn there at the raw (_x, _y) without
                // point conversion.
                _images.Draw(Graphics, _x, _y, _index);
            }
        }

        /// <summary>
        /// Draws the specified Graphic object at a specified location.
        /// </summary>
        /// <param name="_x">
        /// X location
        /// </param>
        /// <param name="_y">
        /// Y location
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Draw([In] System.Int32 _x, [In] System.Int32 _y, [In] Borland.Vcl.TGraphic _graphic)
        {
            Borland.Vcl.TBitmap lbmp = null;
            Borland.Vcl.TMetafile lmetafile = null;
            Borland.Vcl.TRect lR = new Borland.Vcl.TRect();
            System.Drawing.Bitmap bmp = null;
            // The target is chosen in order: the metafile first, then the backing bitmap, and only
            // when neither exists a direct metafile playback or a bitmap drawn from its HBITMAP.
            if (FMetafile != null)
            {
                lbmp = _graphic as Borland.Vcl.TBitmap;
                // The VCL bitmap is converted to a System.Drawing.Bitmap so that the transparency
                // below applies to a GDI+ image.
                bmp = lbmp.ConvertToBitmap();
                if (lbmp.Transparent)
                {
                    // The same transparency rule applies here: the bottom-left pixel in automatic
                    // mode, otherwise TransparentColor.
                    if (lbmp.TransparentMode == Borland.Vcl.TTransparentMode.tmAuto)
                        bmp.MakeTransparent(LorlaRel.NDK.Units.GisDefs.ConvertColor(lbmp.Canvas[0, lbmp.Height - 1]));
                    else
                        bmp.MakeTransparent(LorlaRel.NDK.Units.GisDefs.ConvertColor(((Borland.Vcl.TBitmap)_graphic).TransparentColor));
                }
                try
                {
                    Graphics.DrawImage(bmp,LorlaRel.NDK.Units.GisDefs.ConvertPoint(_x,_y));
                }
                finally
                {
                    // The converted bitmap is released in finally, whether or not drawing
                    // succeeded.
                    Object A_3_d = bmp;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_3_d);
                    bmp = A_3_d as System.Drawing.Bitmap;
                }
            }
            else
                if (FBitmap != null)
                {
                    lbmp = _graphic as Borland.Vcl.TBitmap;
                    // This branch repeats the metafile branch exactly and is taken only when
                    // FMetafile is null and FBitmap is set.
                    bmp = lbmp.ConvertToBitmap();
                    if (lbmp.Transparent)
                    {
                        if (lbmp.TransparentMode == Borland.Vcl.TTransparentMode.tmAuto)
                            bmp.MakeTransparent(LorlaRel.NDK.Units.GisDefs.ConvertColor(lbmp.Canvas[0, lbmp.Height - 1]));
                        else
                            bmp.MakeTransparent(LorlaRel.NDK.Units.GisDefs.ConvertColor(((Borland.Vcl.TBitmap)_graphic).TransparentColor));
                    }
                    try
                    {
                        Graphics.DrawImage(bmp, LorlaRel.NDK.Units.GisDefs.ConvertPoint(_x, _y));
                    }
                    finally
                    {
                        Object A_4_d = bmp;
                        LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_4_d);
                        bmp = A_4_d as System.Drawing.Bitmap;
                    }
                }
                else
                    if (_graphic is Borland.Vcl.TMetafile)
                    {
                        // With no metafile or bitmap target, an enhanced metafile is played
                        // straight onto this object's Handle.
                        lmetafile = _graphic as Borland.Vcl.TMetafile;
                        // The destination rectangle starts at (_x, _y) and takes the metafile's
                        // size. For example, x 10 with a width of 100 gives Left 10 and Right 110.
                        lR.Left = _x;
                        lR.Top = _y;
                        lR.Right = _x + lmetafile.Width;
                        lR.Bottom = _y + lmetafile.Height;
                        Interop.NativeMethods.PlayEnhMetaFile((IntPtr)((int)this.Handle), lmetafile.Handle, ref lR);
                    }
                    else
                    {
                        // Any graphic that is not a metafile is treated as a TBitmap and wrapped
                        // through its HBITMAP, as the rectangle overload does.
                        lbmp = _graphic as Borland.Vcl.TBitmap;
                        bmp = System.Drawing.Image.FromHbitmap(((IntPtr)((int)(IntPtr)lbmp.Handle)));
                        if (lbmp.Transparent)
                        {
                            if (lbmp.TransparentMode == Borland.Vcl.TTransparentMode.tmAuto)
                                bmp.MakeTransparent(LorlaRel.NDK.Units.GisDefs.ConvertColor(lbmp.Canvas[0, lbmp.Height - 1]));
                            else
                                bmp.MakeTransparent(LorlaRel.NDK.Units.GisDefs.ConvertColor(((Borland.Vcl.TBitmap)_graphic).TransparentColor));
                        }
                        try
                        {
                            Graphics.DrawImage(bmp,LorlaRel.NDK.Units.GisDefs.ConvertPoint(_x,_y));
                        }
                        finally
                        {
                            Object A_5_d = bmp;
                            LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_5_d);
                            bmp = A_5_d as System.Drawing.Bitmap;
                        }
                    }
        }

        /// <summary>
        /// Draws a specified portion of the specified Metafile object with specified UniColor at a specified location.
        /// </summary>
        /// <param name="_x">
        /// X location
        /// </param>
        /// <param name="_y">
        /// Y location
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void Draw([In] System.Int32 _x, [In] System.Int32 _y, [In] LorlaRel.NDK.DRAROVEL_Metafile _metafile, [In] System.Drawing.Color _color)
        {
            // The _color argument is not used. Only the wrapped metafile is forwarded for drawing
            // at (_x, _y).
            Draw(_x, _y, _metafile.Metafile);
        }

        /// <summary>
        /// Stretches the specified NDK.DRAROVEL_Graphics object to fit the specified portion of the NDK.DRAROVEL_Graphics.png image.
        /// </summary>
        /// <param name="_rect">
        /// rectangle return
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void StretchDraw([In] System.Drawing.Rectangle _rect, [In] Borland.Vcl.TGraphic _graphic)
        {
            // Right and Bottom derive from X + Width and Y + Height, so the four-edge overload
            // receives corners.
            StretchDraw(_rect.Left, _rect.Top, _rect.Right, _rect.Bottom, _graphic);
        }

        /// <summary>
        /// Stretches the specified NDK.DRAROVEL_Graphics object to fit the specified portion of the NDK.DRAROVEL_Graphics.png image.
        /// </summary>
        /// <param name="_rect">
        /// rectangle return
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void StretchDraw([In] Borland.Vcl.TRect _rect, [In] Borland.Vcl.TGraphic _graphic)
        {
            StretchDraw(_rect.Left, _rect.Top, _rect.Right, _rect.Bottom, _graphic);
        }

        /// <summary>
        /// Stretches the specified NDK.DRAROVEL_Graphics object to fit the specified portion of the NDK.DRAROVEL_Graphics.png image.
        /// </summary>
        /// <param name="_left">
        /// left edge
        /// </param>
        /// <param name="_top">
        /// top edge
        /// </param>
        /// <param name="_right">
        /// rigth edge
        /// </param>
        /// <param name="_bottom">
        /// bottom edge
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void StretchDraw([In] System.Int32 _left, [In] System.Int32 _top, [In] System.Int32 _right, [In] System.Int32 _bottom, [In] Borland.Vcl.TGraphic _graphic)
        {
            // The graphic is first rendered into a temporary DIB of its own size. For a metafile
            // the size comes from the GisMetafileWidth and GisMetafileHeight helpers, and for
            // anything else from Width and Height.
            Borland.Vcl.TBitmap lbmp = new Borland.Vcl.TBitmap();
            lbmp.HandleType = Borland.Vcl.TBitmapHandleType.bmDIB;
            if (_graphic is Borland.Vcl.TMetafile)
            {
                lbmp.Width = LorlaRel.NDK.Units.GisDefs.GisMetafileWidth((Borland.Vcl.TMetafile)_graphic);
                lbmp.Height = LorlaRel.NDK.Units.GisDefs.GisMetafileHeight((Borland.Vcl.TMetafile)_graphic);
            }
            else
            {
                lbmp.Width = _graphic.Width;
                lbmp.Height = _graphic.Height;
            }
            // A 24-bit format fixes the background fill below to one exact RGB value, which the
            // transparency test can then match.
            lbmp.PixelFormat = Borland.Vcl.TPixelFormat.pf24bit;
            // The background is filled with colour 67606, and that same value becomes
            // TransparentColor further down. Areas the graphic does not paint therefore drop out
            // when the bitmap is stretched onto the target.
            lbmp.Canvas.Brush.Color = ((Borland.Vcl.TColor)67606);
            lbmp.Canvas.FillRect(lbmp.Canvas.ClipRect);
            // A metafile is scaled to fill the bitmap. Other graphics are drawn at the origin
            // unscaled, because the bitmap already has their size.
            if (_graphic is Borland.Vcl.TMetafile)
                lbmp.Canvas.StretchDraw(Borland.Vcl.Units.Types.Rect(0, 0, lbmp.Width, lbmp.Height), _graphic);
            else
                lbmp.Canvas.Draw(0, 0, _graphic);
            lbmp.TransparentColor = ((Borland.Vcl.TColor)67606);
            lbmp.Transparent = true;
            try
            {
                // A VCL canvas is bound to this object's Handle so that its StretchDraw scales the
                // temporary bitmap into the rectangle from (_left, _top) to (_right, _bottom).
                Borland.Vcl.TCanvas c = new Borland.Vcl.TCanvas();
                try
                {
                    c.Handle = (IntPtr)((int)this.Handle);
                    c.StretchDraw(Borland.Vcl.Units.Types.Rect(_left, _top, _right, _bottom), lbmp);
                }
                finally
                {
                    // The nested finally blocks free the canvas first and then the bitmap, and
                    // both run even when drawing throws.
                    Object A_7_d = c;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_7_d);
                    c = A_7_d as Borland.Vcl.TCanvas;
                }
            }
            finally
            {
                Object A_8_d = lbmp;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_8_d);
                lbmp = A_8_d as Borland.Vcl.TBitmap;
            }
        }

        /// <summary>
        /// Stretches the specified NDK.DRAROVEL_Graphics object to fit the specified portion of the NDK.DRAROVEL_Graphics.png image.
        /// </summary>
        /// <param name="_rect">
        /// rectangle return
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void StretchDraw([In] Borland.Vcl.TRect _rect, [In] Borland.Vcl.TGraphic _graphic, [In] System.Double _angle, [In] System.Int32 _dx, [In] System.Int32 _dy)
        {
            // TransformState carries the offset, the angle and, further down, the canvas. It is
            // passed by ref to BeginRotation and EndRotation so that both see the same state.
            App.CanvasRotations.TransformState Locals = default(App.CanvasRotations.TransformState);
            Locals.OffsetY = _dy;
            Locals.OffsetX = _dx;
            Locals.Angle = _angle;
            Borland.Vcl.TBitmap lbmp = new Borland.Vcl.TBitmap();
            lbmp.HandleType = Borland.Vcl.TBitmapHandleType.bmDIB;
            if (_graphic is Borland.Vcl.TMetafile)
            {
                lbmp.Width = LorlaRel.NDK.Units.GisDefs.GisMetafileWidth((Borland.Vcl.TMetafile)_graphic);
                lbmp.Height = LorlaRel.NDK.Units.GisDefs.GisMetafileHeight((Borland.Vcl.TMetafile)_graphic);
            }
            else
            {
                lbmp.Width = _graphic.Width;
                lbmp.Height = _graphic.Height;
            }
            lbmp.PixelFormat = Borland.Vcl.TPixelFormat.pf24bit;
            // The same background colour, 67606, is used as the transparent key, exactly as in the
            // unrotated StretchDraw.
            lbmp.Canvas.Brush.Color = ((Borland.Vcl.TColor)67606);
            lbmp.Canvas.FillRect(lbmp.Canvas.ClipRect);
            if (_graphic is Borland.Vcl.TMetafile)
                lbmp.Canvas.StretchDraw(Borland.Vcl.Units.Types.Rect(0, 0, lbmp.Width, lbmp.Height), _graphic);
            else
                lbmp.Canvas.Draw(0, 0, _graphic);
            lbmp.TransparentColor = ((Borland.Vcl.TColor)67606);
            lbmp.Transparent = true;
            try
            {
                Locals.Canvas = new Borland.Vcl.TCanvas();
                try
                {
                    // The canvas handle must be set before BeginRotation, because the rotation
                    // works on the canvas stored in Locals.
                    Locals.Canvas.Handle = (IntPtr)((int)this.Handle);
                    // EndRotation sits in a finally block, so the rotation set up here is undone
                    // even when StretchDraw throws.
                    BeginRotation(ref Locals);
                    try
                    {
                        // The canvas is locked only for the single stretch call and unlocked in
                        // finally.
                        Locals.Canvas.Lock();
                        try
                        {
                            Locals.Canvas.StretchDraw(_rect, lbmp);
                        }
                        finally
                        {
                            Locals.Canvas.Unlock();
                        }
                    }
                    finally
                    {
                        EndRotation(ref Locals);
                    }
                }
                finally
                {
                    // The canvas is freed after the rotation has ended, and the temporary bitmap
                    // is freed last in the outer finally.
                    Object A_10_d = Locals.Canvas;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_10_d);
                    Locals.Canvas = A_10_d as Borland.Vcl.TCanvas;
                }
            }
            finally
            {
                Object A_11_d = lbmp;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_11_d);
                lbmp = A_11_d as Borland.Vcl.TBitmap;
            }
        }

        /// <summary>
        /// Stretches the specified NDK.DRAROVEL_Graphics object to fit the specified portion of the NDK.DRAROVEL_Graphics.png image.
        /// </summary>
        /// <param name="_rect">
        /// rectangle return
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void StretchDrawEx([In] Borland.Vcl.TRect _rect, [In] Borland.Vcl.TGraphic _graphic, [In] System.Double _angle, [In] System.Int32 _dx, [In] System.Int32 _dy)
        {
            // The call is forwarded unchanged, so it behaves the same as the rotated StretchDraw.
            StretchDraw(_rect, _graphic, _angle, _dx, _dy);
        }

        /// <summary>
        /// Stretches the specified object to fit the specified portion of the NDK.DRAROVEL_Graphics.png image.
        /// </summary>
        /// <param name="_rect">
        /// rectangle return
        /// </param>
        /// <param name="_color">
        /// transparent color
        /// </param>
        [MethodImplAttribute(MethodImplOptions.NoInlining)]
        public override void StretchDrawOnCanvas([In] Borland.Vcl.TRect _rect, [In] System.Object _bitmap, [In] System.Drawing.Color _color)
        {
            // _bitmap must be a System.Drawing.Bitmap. Any other type gives null from the as cast,
            // and the next line then fails.
            System.Drawing.Bitmap bmp = _bitmap as System.Drawing.Bitmap;
            // The composite bitmap takes the source's dimensions, not the size of _rect or of the
            // clip rectangle.
            System.Drawing.Bitmap nbmp = new System.Drawing.Bitmap(bmp.Width, bmp.Height);
            try
            {
                System.Drawing.Graphics ngraph = System.Drawing.Graphics.FromImage(nbmp);
                try
                {
                    // The ClipRect area of the new bitmap is filled solid with _color, which
                    // places that colour behind the image rather than making it transparent.
                    ngraph.FillRectangle(new SolidBrush(_color),
                                                  new System.Drawing.RectangleF(
                                                                                ClipRect.Left,
                                                                                ClipRect.Top,
                                                                                ClipRect.Width,
                                                                                ClipRect.Height));
                    // The source is scaled into _rect inside the composite, with _rect's corners
                    // converted through ConvertRect.
                    ngraph.DrawImage(bmp,LorlaRel.NDK.Units.GisDefs.ConvertRect(_rect.Left, _rect.Top, _rect.Right, _rect.Bottom));
                }
                finally
                {
                    // The temporary Graphics is released before the composite is drawn, so it is
                    // no longer attached to nbmp.
                    Object A_12_d = ngraph;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_12_d);
                    ngraph = A_12_d as System.Drawing.Graphics;
                }
                // The whole composite, including the filled background, is drawn at (0, 0) of the
                // current Graphics at its own size.
                Graphics.DrawImage(nbmp, 0, 0);
            }
            finally
            {
                Object A_13_d = nbmp;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref A_13_d);
                nbmp = A_13_d as System.Drawing.Bitmap;
            }
        }

        #endregion DRAROVEL_GDIPlus_Methods
    }

    #endregion DRAROVEL_GDIPlus
}
