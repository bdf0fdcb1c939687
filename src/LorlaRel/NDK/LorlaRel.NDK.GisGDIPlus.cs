/*
 * Provides GDI+ and Win32 GDI drawing helpers for the DRAROVEL_GDIPlus canvas. Public properties
 * expose the canvas bitmap, metafile and two selection regions. Most private static helpers
 * convert TPoint arrays to System.Drawing points, then either add them to canvas.CurrentPath or
 * paint them into the bitmaps held in canvas.SelectionState. Those painting helpers create a
 * Graphics and pen or brush per call, free them through GisDefs.FreeObject, and mark the buffer
 * IsSolid. The handle helpers build native pens and brushes, select them into canvas.Handle, and
 * store the new and previously selected handles so the caller can restore and delete them.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Drawing.Imaging;
using System.Drawing.Printing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	public partial class DRAROVEL_GDIPlus : DRAROVEL_GDI
	{
		/// <summary>
		/// Hidden from the designer property grid; returns the FBitmap field directly.
		/// </summary>
		[Browsable(false)]
		public Bitmap Bitmap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return FBitmap;
			}
		}
		/// <summary>
		/// Built on each read by getMetafile.
		/// </summary>
		[Browsable(false)]
		public Metafile Metafile
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return getMetafile();
			}
		}
		/// <summary>
		/// Maps onto the inherited ClipRegion2 field, so setting it replaces that region object
		/// without freeing the old one here.
		/// </summary>
		[Browsable(false)]
		public Region RegionSelectedFull
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ClipRegion2;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ClipRegion2 = value;
			}
		}
		/// <summary>
		/// Maps onto ExtraRegion; like RegionSelectedFull, it only stores the reference given.
		/// </summary>
		[Browsable(false)]
		public Region RegionSelectedInside
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return ExtraRegion;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				ExtraRegion = value;
			}
		}
		/// <summary>
		/// Forces GisGDI's static initialization to run before this class is used, since the pen
		/// helpers below index GisGDI.SequentialIndices and GisGDI.PermutationTable.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_GDIPlus()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGDI).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static char GetSpaceChar()
		{
			return ' ';
		}

		/// <summary>
		/// Rounds the font's line spacing in the canvas Graphics units to an int; Math.Round uses
		/// round-half-to-even, so 12.5 gives 12.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int GetTextHeight([In] DRAROVEL_GDIPlus canvas, [In] ref global::Gis.FontSettings.FontHolder font)
		{
			return (int)(long)global::System.Math.Round((double)font.TextFont.GetHeight(canvas.Graphics));
		}

		/// <summary>
		/// Scales the rounded text height by the family's ascent share of ascent plus descent. The
		/// style flags are rebuilt from canvas.FontObject.Style, not from font.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int GetFontAscent([In] ref global::Gis.FontSettings.FontHolder font, [In] DRAROVEL_GDIPlus canvas)
		{
			FontStyle style = LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle((FontStyle)0);
			if ((canvas.FontObject.Style & TFontStyles.fsBold) != 0)
			{
				style |= LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle(FontStyle.Bold);
			}
			if ((canvas.FontObject.Style & TFontStyles.fsItalic) != 0)
			{
				style |= LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle(FontStyle.Italic);
			}
			if ((canvas.FontObject.Style & TFontStyles.fsUnderline) != 0)
			{
				style |= LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle(FontStyle.Underline);
			}
			if ((canvas.FontObject.Style & TFontStyles.fsStrikeOut) != 0)
			{
				style |= LorlaRel.NDK.Units.GisGDIPlusTypes.ConvertGdipFontStyle(FontStyle.Strikeout);
			}
			FontFamily family = font.TextFont.FontFamily;
			// All operands are ints, so the division truncates: with cell ascent 1500, descent 500
			// and height 23, the result is 1500*23/2000 = 17, not 17.25.
			return global::System.Convert.ToInt32(family.GetCellAscent(style) * LorlaRel.NDK.DRAROVEL_GDIPlus.GetTextHeight(canvas, ref font) / (family.GetCellAscent(style) + family.GetCellDescent(style)));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool GetFalse()
		{
			return false;
		}

		/// <summary>
		/// Does nothing when Angle is 0, which keeps ordinary text on the unrotated path;
		/// EndRotation checks the same condition, so both must receive the same state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void BeginRotation([In] ref global::App.CanvasRotations.TransformState state)
		{
			if (state.Angle != 0f)
			{
				// Keeps the previous graphics mode and world transform in state so EndRotation can
				// put them back.
				state.Mode = global::Interop.NativeMethods.SetGraphicsMode(state.Canvas.Handle, 2);
				global::Interop.NativeMethods.GetWorldTransform(state.Canvas.Handle, out state.Transform);
				// Angle is passed to Math.Sin and Math.Cos as radians. For pi/2, cos is 0 and sin
				// is 1, giving eM12 = 1 and eM21 = -1, a quarter-turn about the offset point.
				double sin = global::System.Math.Sin((double)state.Angle);
				double cos = global::System.Math.Cos((double)state.Angle);
				tagXFORM xform;
				xform.eM11 = (float)cos;
				xform.eM22 = (float)cos;
				xform.eM12 = (float)sin;
				xform.eM21 = (float)-sin;
				xform.eDx = (float)(double)state.OffsetX;
				xform.eDy = (float)(double)state.OffsetY;
				global::Interop.NativeMethods.SetWorldTransform(state.Canvas.Handle, ref xform);
			}
		}

		/// <summary>
		/// Restores the transform before the graphics mode, reversing the order BeginRotation used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void EndRotation([In] ref global::App.CanvasRotations.TransformState state)
		{
			if (state.Angle != 0f)
			{
				global::Interop.NativeMethods.SetWorldTransform(state.Canvas.Handle, ref state.Transform);
				global::Interop.NativeMethods.SetGraphicsMode(state.Canvas.Handle, state.Mode);
			}
		}

		/// <summary>
		/// Only Bitmap pictures are drawn; any other Image type is silently skipped. PageUnit stays
		/// set to Pixel after the call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawBitmap([In] DRAROVEL_GDIPlus canvas, [In] ref ImageHolder image, [In] int x, [In] int y)
		{
			if (image.Picture is Bitmap)
			{
				canvas.Graphics.PageUnit = GraphicsUnit.Pixel;
				canvas.Graphics.DrawImage(image.Picture, LorlaRel.NDK.Units.GisDefs.ConvertPoint(x, y));
			}
		}

		/// <summary>
		/// Thin wrapper that returns the native CombineRgn result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static int CombineRegion([In] [THandle] IntPtr destination, [In] [THandle] IntPtr source1, [In] [THandle] IntPtr source2, [In] int mode)
		{
			return global::Interop.NativeMethods.CombineRgn(destination, source1, source2, mode);
		}

		/// <summary>
		/// Paths need at least two points for a line, so a count of 0 or 1 adds nothing; only the
		/// first count entries of points are read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddPolyline([In] DRAROVEL_GDIPlus canvas, [In] TPoint[] points, [In] int count)
		{
			if (count >= 2)
			{
				global::System.Drawing.Point[] converted = new global::System.Drawing.Point[count];
				for (int index = 0; index < count; index++)
				{
					converted[index] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(points[index].X, points[index].Y);
				}
				canvas.CurrentPath.AddLines(converted);
			}
		}

		/// <summary>
		/// A white focus colour is replaced by red; any other colour is used as given. The clear
		/// brush leaves the interior unpainted, so only a 1-pixel dotted outline is drawn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawFocusRect([In] DRAROVEL_GDIPlus canvas, [In] ref global::ColorRectModels.ColorRect focus)
		{
			if (LorlaRel.NDK.Units.GisDefs.ConvertColor(focus.Color) == TColor.clWhite)
			{
				canvas.pen.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor(TColor.clRed);
			}
			else
			{
				canvas.pen.Color = focus.Color;
			}
			canvas.pen.Style = DRAROVEL_PenStyle.gisPsDot;
			canvas.pen.Width = 1;
			canvas.brush.Style = DRAROVEL_BrushStyle.gisBsClear;
			canvas.Rectangle(focus.Bounds);
		}

		/// <summary>
		/// Returns without drawing when no texture exists. A white fill colour is swapped for the
		/// buffer colour.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void FillRect2([In] ref global::ColorRectModels.ColorRect fill, [In] DRAROVEL_GDIPlus canvas, TRect rect)
		{
			ref DRAROVEL_GDIPlus.CanvasBuffer buffer = ref canvas.SelectionState;
			if (buffer.Texture == null)
			{
				return;
			}
			SolidBrush fillBrush = new global::System.Drawing.SolidBrush(
				fill.Color.ToArgb() == global::System.Drawing.Color.White.ToArgb() ? buffer.Color : fill.Color);
			Graphics graphics = global::System.Drawing.Graphics.FromImage(buffer.Texture);
			if (buffer.IsCached)
			{
				graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			}
			try
			{
				// Insets the rectangle by one pixel on each side; for Left 10 and Right 20 it
				// fills x 11 to 18. Widths of 2 or less are clamped to 1.
				int width = global::System.Math.Max(rect.Right - rect.Left - 2, 1);
				int height = global::System.Math.Max(rect.Bottom - rect.Top - 2, 1);
				graphics.FillRectangle(fillBrush, rect.Left + 1, rect.Top + 1, width, height);
			}
			finally
			{
				// Frees the Graphics and brush even if FillRectangle throws, but IsSolid is set
				// only when drawing completes.
				object graphicsObject = graphics;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref graphicsObject);
				object brushObject = fillBrush;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref brushObject);
			}
			buffer.IsSolid = true;
		}

		/// <summary>
		/// Copies count points starting at index start, so start + count must stay within points. A
		/// negative count gives an empty array and the loop is skipped.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawPolyline([In] DRAROVEL_GDIPlus canvas, [In] TPoint[] points, [In] int start, [In] int count)
		{
			ref DRAROVEL_GDIPlus.CanvasBuffer buffer = ref canvas.SelectionState;
			if (buffer.Texture == null)
			{
				return;
			}
			global::System.Drawing.Point[] converted = new global::System.Drawing.Point[global::System.Math.Max(count, 0)];
			for (int index = 0; index < count; index++)
			{
				converted[index] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(points[start + index].X, points[start + index].Y);
			}
			// Dash style, caps and join come from the buffer's PenStyle, Style and Hatch fields
			// through the canvas converters, with both caps matching.
			Pen linePen = new global::System.Drawing.Pen(buffer.Color, buffer.Width);
			linePen.DashStyle = canvas.ToDashStyle(buffer.PenStyle);
			linePen.EndCap = canvas.ToLineCap(buffer.Style);
			linePen.StartCap = linePen.EndCap;
			linePen.LineJoin = canvas.ToLineJoin(buffer.Hatch);
			Graphics graphics = global::System.Drawing.Graphics.FromImage(buffer.Texture);
			if (buffer.IsCached)
			{
				graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			}
			try
			{
				graphics.DrawLines(linePen, converted);
			}
			finally
			{
				object graphicsObject = graphics;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref graphicsObject);
				object penObject = linePen;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref penObject);
			}
			buffer.IsSolid = true;
		}

		/// <summary>
		/// Performs the same stroke as DrawPolyline, with the point count clamped to zero before
		/// the loop instead of in the allocation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawPolylineLayer([In] DRAROVEL_GDIPlus canvas, [In] TPoint[] points, [In] int start, [In] int count)
		{
			ref DRAROVEL_GDIPlus.CanvasBuffer layer = ref canvas.SelectionState;
			if (layer.Texture == null)
			{
				return;
			}
			int size = count < 0 ? 0 : count;
			global::System.Drawing.Point[] vertices = new global::System.Drawing.Point[size];
			for (int vertex = 0; vertex < size; vertex++)
			{
				TPoint source = points[start + vertex];
				vertices[vertex] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(source.X, source.Y);
			}
			Pen strokePen = new global::System.Drawing.Pen(layer.Color, layer.Width);
			strokePen.DashStyle = canvas.ToDashStyle(layer.PenStyle);
			strokePen.EndCap = canvas.ToLineCap(layer.Style);
			strokePen.StartCap = strokePen.EndCap;
			strokePen.LineJoin = canvas.ToLineJoin(layer.Hatch);
			Graphics target = global::System.Drawing.Graphics.FromImage(layer.Texture);
			if (layer.IsCached)
			{
				target.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			}
			try
			{
				target.DrawLines(strokePen, vertices);
			}
			finally
			{
				object targetObject = target;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref targetObject);
				object strokeObject = strokePen;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref strokeObject);
			}
			layer.IsSolid = true;
		}

		/// <summary>
		/// Draws the shape twice: in the buffer colour into Texture, then in white into
		/// PatternBitmap, so both bitmaps receive the same outline and fill area.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void DrawPolygonFilled([In] DRAROVEL_GDIPlus canvas, [In] TPoint[] points, [In] int start, [In] int count)
		{
			ref DRAROVEL_GDIPlus.CanvasBuffer buffer = ref canvas.SelectionState;
			if (buffer.Texture == null)
			{
				return;
			}
			global::System.Drawing.Point[] converted = new global::System.Drawing.Point[global::System.Math.Max(count, 0)];
			for (int index = 0; index < count; index++)
			{
				converted[index] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(points[start + index].X, points[start + index].Y);
			}

			SolidBrush fillBrush = new global::System.Drawing.SolidBrush(buffer.Color);
			Pen outlinePen = new global::System.Drawing.Pen(buffer.Color, buffer.Width);
			outlinePen.DashStyle = canvas.ToDashStyle(buffer.PenStyle);
			outlinePen.EndCap = canvas.ToLineCap(buffer.Style);
			outlinePen.StartCap = outlinePen.EndCap;
			outlinePen.LineJoin = canvas.ToLineJoin(buffer.Hatch);
			Graphics graphics = global::System.Drawing.Graphics.FromImage(buffer.Texture);
			if (buffer.IsCached)
			{
				graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			}
			try
			{
				// The outline is drawn before the fill, so the fill covers the inner half of the
				// pen stroke.
				graphics.DrawPolygon(outlinePen, converted);
				graphics.FillPolygon(fillBrush, converted);
			}
			finally
			{
				object graphicsObject = graphics;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref graphicsObject);
				object penObject = outlinePen;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref penObject);
				object brushObject = fillBrush;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref brushObject);
			}

			// New pen and brush objects are created because the first pair was freed in the
			// preceding finally block.
			fillBrush = new global::System.Drawing.SolidBrush(global::System.Drawing.Color.White);
			outlinePen = new global::System.Drawing.Pen(global::System.Drawing.Color.White, buffer.Width);
			outlinePen.DashStyle = canvas.ToDashStyle(buffer.PenStyle);
			outlinePen.EndCap = canvas.ToLineCap(buffer.Style);
			outlinePen.StartCap = outlinePen.EndCap;
			outlinePen.LineJoin = canvas.ToLineJoin(buffer.Hatch);
			graphics = global::System.Drawing.Graphics.FromImage(buffer.PatternBitmap);
			if (buffer.IsCached)
			{
				graphics.SmoothingMode = global::System.Drawing.Drawing2D.SmoothingMode.AntiAlias;
			}
			try
			{
				graphics.DrawPolygon(outlinePen, converted);
				graphics.FillPolygon(fillBrush, converted);
			}
			finally
			{
				object graphicsObject = graphics;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref graphicsObject);
				object penObject = outlinePen;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref penObject);
				object brushObject = fillBrush;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref brushObject);
			}
			buffer.IsSolid = true;
		}

		/// <summary>
		/// Adds a closed figure to CurrentPath without painting; a negative count yields an empty
		/// point array.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddPolygonPath([In] DRAROVEL_GDIPlus canvas, [In] TPoint[] points, [In] int start, [In] int count)
		{
			global::System.Drawing.Point[] converted = new global::System.Drawing.Point[global::System.Math.Max(count, 0)];
			for (int index = 0; index < count; index++)
			{
				converted[index] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(points[start + index].X, points[start + index].Y);
			}
			canvas.CurrentPath.AddPolygon(converted);
		}

		/// <summary>
		/// Same result as AddPolygonPath, reading each TPoint once into a local.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void AddPolygonShape([In] DRAROVEL_GDIPlus canvas, [In] TPoint[] points, [In] int start, [In] int count)
		{
			int size = count < 0 ? 0 : count;
			global::System.Drawing.Point[] vertices = new global::System.Drawing.Point[size];
			for (int vertex = 0; vertex < size; vertex++)
			{
				TPoint source = points[start + vertex];
				vertices[vertex] = LorlaRel.NDK.Units.GisDefs.ConvertPoint(source.X, source.Y);
			}
			canvas.CurrentPath.AddPolygon(vertices);
		}

		/// <summary>
		/// Turns CurrentPath into a region and merges it into canvas.SelectionRegion. The bounds
		/// are measured with a Graphics built on SelectionState.Texture, so that texture must
		/// exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void UpdateClipRegion([In] DRAROVEL_GDIPlus canvas, [In] int mode)
		{
			Region pathRegion = new global::System.Drawing.Region(canvas.CurrentPath);
			try
			{
				RectangleF bounds;
				Graphics graphics = global::System.Drawing.Graphics.FromImage(canvas.SelectionState.Texture);
				try
				{
					bounds = pathRegion.GetBounds(graphics);
				}
				finally
				{
					object graphicsObject = graphics;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref graphicsObject);
				}
				// A path with zero-size bounds changes nothing; the pending exception object is
				// cleared and the finally block frees pathRegion.
				if (bounds.Left == bounds.Right && bounds.Top == bounds.Bottom)
				{
					global::Borland.Delphi.Units.System.ExceptionObject = null;
					return;
				}
				// The first region is handed over to SelectionRegion, and pathRegion is nulled so
				// the finally block does not free it.
				if (canvas.SelectionRegion == null)
				{
					canvas.SelectionRegion = pathRegion;
					pathRegion = null;
				}
				else if (mode == 1)
				{
					Region combined = canvas.CombineRegions(canvas.SelectionRegion, pathRegion);
					object previous = canvas.SelectionRegion;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref previous);
					canvas.SelectionRegion = combined;
				}
				else
				{
					canvas.SelectionRegion.Xor(pathRegion);
				}
			}
			finally
			{
				if (pathRegion != null)
				{
					object regionObject = pathRegion;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref regionObject);
				}
			}
		}

		/// <summary>
		/// handles.First receives the new pen and handles.Second the object it displaced in the
		/// device context, which the caller needs in order to restore the context.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreatePenHandle([In] ref global::HandleQuadModels.HandleQuad handles, [In] DRAROVEL_GDIPlus canvas)
		{
			// Combines a fixed flag with the GisGDI index mapped from the pen style and the pen's
			// end cap into one extended pen style.
			int penStyle = 65536 | LorlaRel.NDK.Units.GisGDI.SequentialIndices[(int)canvas.pen.Style] | canvas.pen.EndCap;
			DRAROVEL_LogBrush penBrush = canvas.pen.LogBrush;
			// A zero pen width or brush style 1 takes the first branch; a solid-style brush with
			// pen style 0 and width 1 takes the simple CreatePen branch; everything else goes
			// through ExtCreatePen with the full style, width and brush.
			if (penBrush.style == 1u || canvas.pen.Width == 0)
			{
				handles.First = global::Borland.Vcl.THandleHelper.op_Implicit(global::Interop.NativeMethods.CreatePen(5, 1, 0u));
			}
			else if (penBrush.style == 0u && canvas.pen.Style == 0 && canvas.pen.Width == 1)
			{
				handles.First = global::Borland.Vcl.THandleHelper.op_Implicit(global::Interop.NativeMethods.CreatePen(0, 1, (uint)(int)LorlaRel.NDK.Units.GisDefs.GisSafeColor(penBrush.color)));
			}
			else
			{
				tagLOGBRUSH logBrush;
				logBrush.lbColor = (uint)(int)LorlaRel.NDK.Units.GisDefs.GisSafeColor(LorlaRel.NDK.Units.GisDefs.ConvertColor(penBrush.color));
				logBrush.lbStyle = penBrush.style;
				logBrush.lbHatch = penBrush.hatch;
				handles.First = global::Borland.Vcl.THandleHelper.op_Implicit(global::Interop.NativeMethods.ExtCreatePen((uint)penStyle, (uint)canvas.pen.Width, ref logBrush, 0u, IntPtr.Zero));
			}
			handles.Second = global::Borland.Vcl.THandleHelper.op_Implicit(global::Interop.NativeMethods.SelectObject(global::Borland.Vcl.THandleHelper.op_Implicit((int)canvas.Handle), handles.First));
			// The raster operation is looked up from the pen mode, so pen.Mode must be a valid
			// index into PermutationTable.
			global::Interop.NativeMethods.SetROP2(global::Borland.Vcl.THandleHelper.op_Implicit((int)canvas.Handle), LorlaRel.NDK.Units.GisGDI.PermutationTable[(int)canvas.pen.Mode]);
		}

		/// <summary>
		/// Stores the new brush in handles.Third and the displaced object in handles.Fourth,
		/// mirroring the pen pair in CreatePenHandle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void CreateBrushHandle([In] ref global::HandleQuadModels.HandleQuad handles, [In] DRAROVEL_GDIPlus canvas)
		{
			global::App.Brushes.BrushHolder holder = default(global::App.Brushes.BrushHolder);
			LorlaRel.NDK.DRAROVEL_GDIPlus.FillLogBrush(canvas, ref holder);
			handles.Third = global::Borland.Vcl.THandleHelper.op_Implicit(global::Interop.NativeMethods.CreateBrushIndirect(ref holder.Brush));
			handles.Fourth = global::Borland.Vcl.THandleHelper.op_Implicit(global::Interop.NativeMethods.SelectObject(global::Borland.Vcl.THandleHelper.op_Implicit((int)canvas.Handle), handles.Third));
		}

		/// <summary>
		/// The colour passes through GisSafeColor and ColorToRGB before it reaches the native
		/// struct; hatch is always zero, so only the style and colour vary.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void FillLogBrush([In] DRAROVEL_GDIPlus canvas, [In] ref global::App.Brushes.BrushHolder holder)
		{
			holder.Brush.lbStyle = (byte)canvas.brush.Style;
			holder.Brush.lbColor = (uint)global::Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.GisSafeColor(canvas.brush.Color));
			holder.Brush.lbHatch = IntPtr.Zero;
		}

		/// <summary>
		/// Builds the pen from a LOGPEN filled by FillLogPen instead of the extended path, then
		/// applies the same raster operation lookup as CreatePenHandle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void SetPenHandle([In] ref global::HandleSetModels.HandleSet handles, [In] DRAROVEL_GDIPlus canvas)
		{
			global::PenStyles.PenStyleHolder holder = default(global::PenStyles.PenStyleHolder);
			LorlaRel.NDK.DRAROVEL_GDIPlus.FillLogPen(canvas, ref holder);
			handles.First = global::Borland.Vcl.THandleHelper.op_Implicit(global::Interop.NativeMethods.CreatePenIndirect(ref holder.Pen));
			handles.Second = global::Borland.Vcl.THandleHelper.op_Implicit(global::Interop.NativeMethods.SelectObject(global::Borland.Vcl.THandleHelper.op_Implicit((int)canvas.Handle), handles.First));
			global::Interop.NativeMethods.SetROP2(global::Borland.Vcl.THandleHelper.op_Implicit((int)canvas.Handle), LorlaRel.NDK.Units.GisGDI.PermutationTable[(int)canvas.pen.Mode]);
		}
	}
}
