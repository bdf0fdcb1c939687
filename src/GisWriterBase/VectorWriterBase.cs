/*
 * Base for vector writers, turning each DRAROVEL_Shape into a TabShapeRenderer styled for output.
 * Subclasses supply Open and Close and may override SetBounds and WriteShape, which do nothing
 * here. ConvertShape picks a renderer class by shape type and attaches the shape. It then copies
 * marker, line or area styling using three private helpers. ConvertBrushStyle and ConvertPenStyle
 * map VCL styles to numeric pattern codes, and ToPixels rescales sizes and widths. The nested
 * factory registers the type but returns no instance.
 */
using GisWriterBase;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;

namespace GisWriterBase
{
	internal abstract class VectorWriterBase : LorlaRel.NDK.DRAROVEL_LayerVector
	{
		protected internal int Version;

		/// <summary>
		/// Renderer for the shape in progress. TabWriter's Close frees it.
		/// </summary>
		protected internal MapRendering.TabShapeRenderer CurrentShape;

		/// <summary>
		/// TabWriter's Open fills this from the resource table, and its Close clears it.
		/// </summary>
		protected internal string Description;

		/// <summary>
		/// Set by TabWriter's SetBounds once an extent has been forwarded to the stream.
		/// </summary>
		protected internal bool ExtentChanged;

		protected internal string Remarks;

		public abstract int Open([System.Runtime.InteropServices.In] string path);
		public abstract void Close();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public VectorWriterBase()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				base.Dispose();
				Disposed_ = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void SetBounds(ref LorlaRel.NDK.DRAROVEL_Extent extent)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void WriteShape([System.Runtime.InteropServices.In] MapRendering.TabShapeRenderer renderer)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public MapRendering.TabShapeRenderer ConvertShape([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape shape)
		{
			MapRendering.TabShapeRenderer result;
			double angle;
			double dAngle;
			Gis.Tab.Records.PointLabelRecord labelRecord;
			LorlaRel.NDK.DRAROVEL_ShapeType shapeType = shape.ShapeType;
			// Unknown, deleted, complex, null and any unlisted types all get a bare
			// TabShapeRenderer. They also receive no styling below.
			switch (shapeType)
			{
				case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeUnknown:
				{
					result = new MapRendering.TabShapeRenderer
					();
					break;
				}
				case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeDeleted:
				{
					result = new MapRendering.TabShapeRenderer
					();
					break;
				}
				case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint:
				{
					// A point with a non-empty label gets a PointLabelRecord so label styling can
					// be applied later. An unlabelled point gets a plain PointRecord.
					if (Borland.Delphi.Units.System.CompareStrings(shape.GetLabel(), "")
						 != 0)
					{
						result = new Gis.Tab.Records.PointLabelRecord
							();
					}
					else
					{
						result = new
							Gis.Tab.Points.PointRecord
							();
					}
					break;
				}
				case
					LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
				{
					result = new
						Gis.Tab.MultiPoints.MultiPointRecord
						();
					break;
				}
				case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc:
				{
					// Arcs and polygons use dedicated writer classes that are still assigned to a
					// TabShapeRenderer result.
					result = new ArcWriting.ArcShapeWriter
					();
					break;
				}
				case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon:
				{
					result = new PolygonWriting.PolygonShapeWriter
					();
					break;
				}
				case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeComplex:
				{
					result = new MapRendering.TabShapeRenderer
					();
					break;
				}
				case LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeNull:
				{
					result = new MapRendering.TabShapeRenderer
					();
					break;
				}
				default:
				{
					result = new MapRendering.TabShapeRenderer
					();
					break;
				}
			}
			result.Shape = shape;
			// The shape type is read again here to choose which group of style setters applies.
			LorlaRel.NDK.DRAROVEL_ShapeType styleType = shape.ShapeType;
			if (styleType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint
				|| styleType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
			{
				// Every point and multipoint gets symbol number 0x20. Size and colour come from
				// the shape's marker parameters.
				result.SetSymbolNo(0x20);
				result.SetSymbolSize((ushort)ToPixels(shape.Params.Marker.Size));
				result.SetSymbolColor((int)LorlaRel.NDK.Units.GisDefs.ConvertColor(
					shape.Params.Marker.Color));
				// The cast is null for multipoints and unlabelled points, so only labelled points
				// reach SetStyle.
				labelRecord = result as Gis.Tab.Records.PointLabelRecord;
				if (labelRecord != null
					&& Borland.Delphi.Units.System.CompareStrings(shape.GetLabel(), "") != 0)
				{
					angle = shape.Layer.Params.Labels.Rotate;
					// The layer's label rotation is taken as radians and converted to degrees. For
					// example, π/2 gives 90.
					dAngle = angle * 360d / (2 * System.Math.PI);
					// The label colour is converted and resolved to RGB, and the shape itself is
					// passed last.
					labelRecord.SetStyle(
						dAngle, 0.1, 0, Borland.Vcl.Units.Graphics.ColorToRGB(
						LorlaRel.NDK.Units.GisDefs.ConvertColor(shape.Layer.Params.Labels
						.FontColor)), 0, -1, -1, -1, shape);
				}
			}
			else if (styleType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc)
			{
				// Arcs use only pen settings, taken from the shape's line parameters.
				result.SetPenColor((int)LorlaRel.NDK.Units.GisDefs.ConvertColor(shape
					.Params.Line.Color));
				result.SetPenPattern((byte)ConvertPenStyle((Borland.Vcl.TPenStyle)shape.Params
					.Line.Style));
				result.SetPenWidth(ToPixels(shape.Params.Line.Width));
			}
			else if (styleType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon)
			{
				// The foreground and background brush colours both come from Area.Color, and
				// transparency is fixed at 0.
				result.SetBrushForeColor((int)LorlaRel.NDK.Units.GisDefs.ConvertColor(
					shape.Params.Area.Color));
				result.SetBrushBackColor((int)LorlaRel.NDK.Units.GisDefs.ConvertColor(shape
					.Params.Area.Color));
				result.SetBrushFillPattern((byte)ConvertBrushStyle((Borland.Vcl.TBrushStyle)shape.Params.Area
					.Pattern));
				result.SetBrushTransparency(0);
				// The polygon outline is set through the same pen setters that arcs use.
				result.SetPenColor((int)LorlaRel.NDK.Units.GisDefs.ConvertColor(
					shape.Params.Area.OutlineColor));
				result.SetPenPattern((byte)ConvertPenStyle((Borland.Vcl.TPenStyle)shape.Params
					.Area.OutlineStyle));
				result.SetPenWidth(ToPixels(shape.Params.Area.OutlineWidth));
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static VectorWriterBase()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB)
				.TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int ConvertBrushStyle([System.Runtime.InteropServices.In] Borland
			.Vcl.TBrushStyle style)
		{
			int result;
			// bsClear through bsDiagCross map to 1 through 8 in declaration order. Any other value
			// gives 0.
			switch (style)
			{
				case Borland.Vcl.TBrushStyle.bsClear:
				{
					result = 1;
					break;
				}
				case Borland.Vcl.TBrushStyle.bsSolid:
				{
					result = 2;
					break;
				}
				case Borland.Vcl.TBrushStyle.bsHorizontal:
				{
					result = 3;
					break;
				}
				case Borland.Vcl.TBrushStyle.bsVertical:
				{
					result = 4;
					break;
				}
				case Borland.Vcl.TBrushStyle.bsBDiagonal:
				{
					result = 5;
					break;
				}
				case Borland.Vcl.TBrushStyle.bsFDiagonal:
				{
					result = 6;
					break;
				}
				case Borland.Vcl.TBrushStyle.bsCross:
				{
					result = 7;
					break;
				}
				case Borland.Vcl.TBrushStyle.bsDiagCross:
				{
					result = 8;
					break;
				}
				default:
				{
					result = 0;
					break;
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int ConvertPenStyle([System.Runtime.InteropServices.In] Borland
			.Vcl.TPenStyle style)
		{
			int result;
			// Solid gives 2, dot 3, dash 5, dash-dot 14, dash-dot-dot 20, and clear 1. Any other
			// style gives 0.
			switch (style)
			{
				case Borland.Vcl.TPenStyle.psSolid:
				{
					result = 2;
					break;
				}
				case Borland.Vcl.TPenStyle.psDot:
				{
					result = 3;
					break;
				}
				case Borland.Vcl.TPenStyle.psDash:
				{
					result = 5;
					break;
				}
				case Borland.Vcl.TPenStyle.psDashDot:
				{
					result = 0xE;
					break;
				}
				case Borland.Vcl.TPenStyle.psDashDotDot:
				{
					result = 0x14;
					break;
				}
				case Borland.Vcl.TPenStyle.psClear:
				{
					result = 1;
					break;
				}
				default:
				{
					result = 0;
					break;
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int ToPixels([System.Runtime.InteropServices.In] int width)
		{
			int result;
			double d;
			// A negative input is returned negated, so -3 gives 3.
			if (width < 0)
			{
				result = -width;
			}
			else if (width > 0)
			{
				// A positive input is scaled by 96/1440. For example, 300 gives 28800, and
				// 28800/1440 = 20. Inputs from 1 to 15 do not exceed 1440 and yield 1, so a
				// positive size never becomes 0.
				d = 1d * width * 0x60;
				if (d > 1440f)
				{
					// Math.Round cannot meet a .5 tie here, because width/15 never has a
					// fractional part of exactly 0.5 for an integer width.
					result = (int)(long)System.Math.Round(d / 1440d);
				}
				else
				{
					result = 1;
				}
			}
			else
			{
				// Zero stays 0, the only input that returns 0.
				result = 0;
			}
			return result;
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class VectorWriterBaseFactory : LorlaRel.NDK.DRAROVEL_LayerVector.LayerVectorClass
		{
			public static VectorWriterBase.VectorWriterBaseFactory Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices
				.MethodImplOptions.NoInlining)]
			public VectorWriterBaseFactory()
			{
				// Registers the abstract writer type under the layer vector class factory.
				FInstanceTypeHandle = typeof(VectorWriterBase).TypeHandle;
				FClassParent = LorlaRel.NDK.DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static VectorWriterBaseFactory()
			{
				Instance = new VectorWriterBase.VectorWriterBaseFactory
				();
				// The singleton is created before VectorWriterBase's static constructor is forced
				// to run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(VectorWriterBase)
					.TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object result;
				// Returns null because the abstract base cannot be instantiated. Concrete writers
				// come from subclass factories such as TabWriterFactory.
				result = null;
				return result;
			}
		}
	}
}
