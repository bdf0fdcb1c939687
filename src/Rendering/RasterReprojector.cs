/*
 * Reprojects a raster layer into a float grid, an RGB byte buffer, an alpha buffer or a 24-bit
 * bitmap whose extent is given in the viewer's coordinates. Each Resample method first calls
 * ComputeGridLayout, which fixes the source window, the pixel block to read, the output cell size
 * and how many strips the window is cut into. It then reads the source block once and walks the
 * window as a lattice of small overlapping quads. PrepareQuad projects each quad's corners,
 * repairs or rejects folded quads through NormalizeQuad and picks the output cells the quad
 * covers. TryMapPoint sends each such cell back to a source position, whose four neighbouring
 * source cells are blended bilinearly. All steps share instance fields that are rewritten on every
 * call, so the layout must run before any quad is prepared and calls on one instance must not
 * overlap.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace Rendering
{
	internal partial class RasterReprojector
	{
		/// <summary>
		/// Class reference object for RasterReprojector: it records RasterReprojector's type handle
		/// and builds instances from a layer through CreateInstance.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ReprojectorClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Single shared class reference, created by the static constructor below.
			/// </summary>
			public static ReprojectorClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReprojectorClass ()
				: base ()
			{
				// FInstanceTypeHandle is inherited from ComponentClassType; setting it here ties
				// this class reference to RasterReprojector.
				FInstanceTypeHandle = typeof( RasterReprojector ).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ReprojectorClass ()
			{
				// Instance exists before RasterReprojector's own type initializer is forced to run
				// on the next line.
				Instance = new ReprojectorClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( RasterReprojector ).TypeHandle);
			}

			/// <summary>
			/// Builds a reprojector bound to the given layer; the constructor reads the layer's
			/// transparent colour and rotation flag at this moment, not later.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance ([In] LorlaRel.NDK.DRAROVEL_LayerPixel layer)
			{
				object result = new RasterReprojector(layer);
				return result;
			}
		}

		/// <summary>
		/// Colour copied from the layer at construction; when its rgbReserved byte is 255 the RGB
		/// and bitmap paths treat it as active transparency.
		/// </summary>
		internal Borland.Vcl.tagRGBQUAD transparentColor;

		/// <summary>
		/// Offset added to the 2x2 matrix product in TryMapPoint.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_Point targetOrigin;

		/// <summary>
		/// Offset subtracted from the output-cell point in TryMapPoint before a matrix is applied.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_Point sourceOrigin;

		internal double spareValueA;

		internal double spareValueB;

		internal double spareValueC;

		internal double spareValueD;

		internal double spareValueE;

		internal double spareValueF;

		internal double spareValueG;

		internal double spareValueH;

		internal double spareValueI;

		/// <summary>
		/// Corners of the current quad, first in layer coordinates and, once PrepareQuad succeeds,
		/// in fractional source cells measured from sourceExtents[0].
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_Point[] sourceQuad;

		/// <summary>
		/// Projected corners of the current quad; once PrepareQuad succeeds they are in output-cell
		/// units measured from the quad's bounding-box minimum.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_Point[] targetQuad;

		/// <summary>
		/// Corner indices of the two triangles that split the quad along one diagonal, set by
		/// NormalizeQuad; TryMapPoint tests triangle B first and uses forwardMatrix for it, and
		/// uses inverseMatrix for triangle A.
		/// </summary>
		internal int[] triangleIndexA;

		internal int[] triangleIndexB;

		/// <summary>
		/// Matrix TryMapPoint applies to points inside triangle A; allocated in the constructor as
		/// two rows of two.
		/// </summary>
		internal double[][] inverseMatrix;

		/// <summary>
		/// Matrix TryMapPoint applies to points inside triangle B.
		/// </summary>
		internal double[][] forwardMatrix;

		/// <summary>
		/// Layer that supplies extents, projections and pixel data; set once in the constructor.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_LayerPixel sourceLayer;

		/// <summary>
		/// Copied from the layer's baseRotation; when true, points and extents pass through the
		/// layer's base rotation before projection and after unprojection.
		/// </summary>
		internal bool isRotated;

		/// <summary>
		/// Source pixel rectangle read for sourceExtents[0], inclusive at both ends, rescaled by
		/// extZoom when the layer reads below full scale.
		/// </summary>
		internal Borland.Vcl.TRect cellRect;

		/// <summary>
		/// Size of the fetched source block in cells after the zoom cap in ComputeGridLayout; also
		/// the bounds for every source index in the Resample loops.
		/// </summary>
		internal int cellColumns;

		internal int cellRows;

		/// <summary>
		/// Number of cuts across the source window; the quad lattice has one more row and one more
		/// column than these counts.
		/// </summary>
		internal int rowSubdivisions;

		internal int columnSubdivisions;

		/// <summary>
		/// Size of one lattice strip in layer units.
		/// </summary>
		internal double cellStepX;

		internal double cellStepY;

		/// <summary>
		/// Source windows in layer coordinates; index 1 is a copy shifted by 360 when the viewer's
		/// projection has a non-zero central meridian.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_Extent[] sourceExtents;

		/// <summary>
		/// Holds source cells per layer unit only until late in ComputeGridLayout, which replaces
		/// it with layer units per fetched cell; PrepareQuad and the lattice expansion use the
		/// second meaning.
		/// </summary>
		internal double pixelsPerUnitX;

		internal double pixelsPerUnitY;

		/// <summary>
		/// Extent asked for by the caller in viewer coordinates; PrepareQuad skips quads whose
		/// projected bounds miss it.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_Extent requestedExtent;

		/// <summary>
		/// Viewer units covered by one output column and one output row.
		/// </summary>
		internal double unitsPerColumn;

		internal double unitsPerRow;

		/// <summary>
		/// Lower-left corner of the output grid in viewer units, finally taken from the grid
		/// extent.
		/// </summary>
		internal double gridOriginX;

		internal double gridOriginY;

		/// <summary>
		/// Highest grid row and column index; the Resample methods preset them to height - 1 and
		/// width - 1 and ComputeGridLayout may replace them with the grid extent's span.
		/// </summary>
		internal int lastOutputRow;

		internal int lastOutputColumn;

		/// <summary>
		/// Size of one output cell in viewer units inside the current quad's bounding box;
		/// PrepareQuad rejects the quad when either is below 1E-07.
		/// </summary>
		internal double subCellWidth;

		internal double subCellHeight;

		/// <summary>
		/// Output position of the sample being written; rewritten for every sample.
		/// </summary>
		internal int destRow;

		internal int destColumn;

		/// <summary>
		/// Shift from grid indices to caller indices: the caller's column is the grid column minus
		/// columnOffset, and likewise for rows.
		/// </summary>
		internal int columnOffset;

		internal int rowOffset;

		/// <summary>
		/// Byte length of one padded 24-bit row of the fetched source block.
		/// </summary>
		internal int rowStride;

		/// <summary>
		/// Byte length of one padded 24-bit row of the caller's colour output.
		/// </summary>
		internal int bitmapStride;

		/// <summary>
		/// Inclusive range of grid rows and columns, clamped to the last output index, that the
		/// current quad's projected bounds cover.
		/// </summary>
		internal int firstRow;

		internal int lastRow;

		internal int firstColumnIndex;

		internal int lastColumnIndex;

		/// <summary>
		/// Set by each ProjectPoint call when a projected coordinate lies beyond plus or minus
		/// 1E+30.
		/// </summary>
		public bool IsOutOfRange;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static RasterReprojector ()
		{
			// Forces the GisLayerPixel type initializer to run before this class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( LorlaRel.NDK.Units.GisLayerPixel ).TypeHandle);
		}

		/// <summary>
		/// Moves a source corner toward another corner in 1/20 steps until its projection lands on
		/// the same side as the trial point by IsSameSide, then stores that projection in
		/// targetQuad. Twenty trial points are tried, the first one step in and the last on the
		/// target corner itself; if none passes, targetQuad keeps its old value, and sourceQuad is
		/// not changed. Example: corner (0,0) toward (10,0) tries X 0.5, 1.0 and so on up to 10.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void RelocateCorner ([In] RasterReprojector reprojector, int cornerIndex, int towardsIndex)
		{
			int steps = 20;
			LorlaRel.NDK.DRAROVEL_Point point = reprojector.sourceQuad[cornerIndex];
			LorlaRel.NDK.DRAROVEL_Point towards = reprojector.sourceQuad[towardsIndex];
			double stepX = (towards.X - point.X) / steps;
			double stepY = (towards.Y - point.Y) / steps;
			steps--;
			point.X += stepX;
			point.Y += stepY;
			for (int attempt = 0; attempt <= steps; attempt++)
			{
				LorlaRel.NDK.DRAROVEL_Point projected = reprojector.ProjectPoint(point);
				if (reprojector.IsSameSide(point, projected))
				{
					reprojector.targetQuad[cornerIndex] = projected;
					break;
				}
				point.X += stepX;
				point.Y += stepY;
			}
		}

		/// <summary>
		/// Twice the signed area of the triangle first, second, third: positive when third lies
		/// left of the line from first to second, negative to the right, zero when the three are in
		/// line. Example: (0,0), (1,0), (0,1) gives 1*1 - 0*0 = 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal double Orientation ([In] LorlaRel.NDK.DRAROVEL_Point first, [In] LorlaRel.NDK.DRAROVEL_Point second, [In] LorlaRel.NDK.DRAROVEL_Point third)
		{
			return (second.X - first.X) * (third.Y - first.Y) - (third.X - first.X) * (second.Y - first.Y);
		}

		/// <summary>
		/// Reports whether a source point and its projection lie on the same side of the line x = 0
		/// and of that line's projected image. The source side reduces to minus the point's X, so
		/// (5,2) gives -5; the signs must match, and zero on both sides also counts. The line's two
		/// points are projected on every call, which overwrites IsOutOfRange.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool IsSameSide ([In] LorlaRel.NDK.DRAROVEL_Point sourcePoint, [In] LorlaRel.NDK.DRAROVEL_Point projectedPoint)
		{
			LorlaRel.NDK.DRAROVEL_Point lineStart = LorlaRel.NDK.Units.GisDefs.GisPoint(0.0, 0.0);
			LorlaRel.NDK.DRAROVEL_Point lineEnd = LorlaRel.NDK.Units.GisDefs.GisPoint(0.0, 1.0);
			LorlaRel.NDK.DRAROVEL_Point projectedStart = this.ProjectPoint(lineStart);
			LorlaRel.NDK.DRAROVEL_Point projectedEnd = this.ProjectPoint(lineEnd);
			double sourceSide = this.Orientation(lineStart, lineEnd, sourcePoint);
			double projectedSide = this.Orientation(projectedStart, projectedEnd, projectedPoint);
			bool result;
			if (Math.Sign(sourceSide) == Math.Sign(projectedSide))
			{
				result = true;
			}
			else
			{
				result = false;
			}
			return result;
		}

		/// <summary>
		/// Makes the projected quad usable and picks the diagonal that splits it into triangles A
		/// and B. Returns false when no corner keeps its side, or when the halves on diagonal 0-2
		/// differ in area and the halves on diagonal 1-3 do not both have the required winding. Of
		/// two usable diagonals, the one whose halves are closer in area wins.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool NormalizeQuad ()
		{
			bool[] sameSide = new bool[4];
			// Both values are positive when 0,1,2 and 2,3,0 turn right; the lattice builds corners
			// lower-left, upper-left, upper-right, lower-right, which turn right with Y up.
			double firstArea = -this.Orientation(this.targetQuad[0], this.targetQuad[1], this.targetQuad[2]);
			double secondArea = -this.Orientation(this.targetQuad[2], this.targetQuad[3], this.targetQuad[0]);
			double ratio;
			// ratio is the smaller area over the larger, so 1 means equal halves; areas 4 and 1
			// give 0.25.
			if (firstArea > 0.0 && secondArea > 0.0)
			{
				if (firstArea >= secondArea)
				{
					ratio = secondArea / firstArea;
				}
				else
				{
					ratio = firstArea / secondArea;
				}
			}
			else
			{
				// At least one corner must keep its side so the others can be relocated toward it.
				int sameSideCount = 0;
				for (int index = 0; index < 4; index++)
				{
					sameSide[index] = this.IsSameSide(this.sourceQuad[index], this.targetQuad[index]);
					if (sameSide[index])
					{
						sameSideCount++;
					}
				}
				if (sameSideCount == 0)
				{
					return false;
				}
				// Each bad corner is pulled toward an adjacent good corner first, checking its two
				// neighbours in a fixed order, and toward the opposite corner only when neither
				// neighbour is good; the sameSide flags are not recomputed after a corner is
				// repaired.
				if (!sameSide[0])
				{
					if (sameSide[3])
					{
						RasterReprojector.RelocateCorner(this, 0, 3);
					}
					else if (sameSide[1])
					{
						RasterReprojector.RelocateCorner(this, 0, 1);
					}
					else
					{
						RasterReprojector.RelocateCorner(this, 0, 2);
					}
				}
				if (!sameSide[1])
				{
					if (sameSide[2])
					{
						RasterReprojector.RelocateCorner(this, 1, 2);
					}
					else if (sameSide[0])
					{
						RasterReprojector.RelocateCorner(this, 1, 0);
					}
					else
					{
						RasterReprojector.RelocateCorner(this, 1, 3);
					}
				}
				if (!sameSide[2])
				{
					if (sameSide[1])
					{
						RasterReprojector.RelocateCorner(this, 2, 1);
					}
					else if (sameSide[3])
					{
						RasterReprojector.RelocateCorner(this, 2, 3);
					}
					else
					{
						RasterReprojector.RelocateCorner(this, 2, 0);
					}
				}
				if (!sameSide[3])
				{
					if (sameSide[0])
					{
						RasterReprojector.RelocateCorner(this, 3, 0);
					}
					else if (sameSide[2])
					{
						RasterReprojector.RelocateCorner(this, 3, 2);
					}
					else
					{
						RasterReprojector.RelocateCorner(this, 3, 1);
					}
				}
				firstArea = -this.Orientation(this.targetQuad[0], this.targetQuad[1], this.targetQuad[2]);
				secondArea = -this.Orientation(this.targetQuad[2], this.targetQuad[3], this.targetQuad[0]);
				// After relocation both areas must exceed 1E-12; otherwise ratio -1 makes the test
				// below try diagonal 1-3, which then wins whenever its halves are positive.
				if (firstArea > 1E-12 && secondArea > 1E-12)
				{
					if (firstArea >= secondArea)
					{
						ratio = secondArea / firstArea;
					}
					else
					{
						ratio = firstArea / secondArea;
					}
				}
				else
				{
					ratio = -1.0;
				}
			}
			int split = 0;
			// When the halves are not already equal, diagonal 1-3 is measured too. Example: 0-2
			// halves of 4 and 1 give 0.25 and 1-3 halves of 3 and 2 give about 0.67, so split
			// becomes 1.
			if (1.0 - ratio > 1E-12)
			{
				double thirdArea = -this.Orientation(this.targetQuad[1], this.targetQuad[2], this.targetQuad[3]);
				double fourthArea = -this.Orientation(this.targetQuad[3], this.targetQuad[0], this.targetQuad[1]);
				double alternativeRatio;
				if (thirdArea > 0.0 && fourthArea > 0.0)
				{
					if (thirdArea >= fourthArea)
					{
						alternativeRatio = fourthArea / thirdArea;
					}
					else
					{
						alternativeRatio = thirdArea / fourthArea;
					}
				}
				else
				{
					// Diagonal 1-3 must give two positive areas here, even when diagonal 0-2 was
					// usable.
					return false;
				}
				if (ratio < alternativeRatio)
				{
					split = 1;
				}
			}
			// Triangle B is listed so its orientation is positive and triangle A so it is
			// negative, which the opposite sign tests in TryMapPoint rely on; both triangles
			// contain the chosen diagonal.
			switch (split)
			{
			case 0:
				this.triangleIndexA[0] = 0;
				this.triangleIndexA[1] = 2;
				this.triangleIndexA[2] = 3;
				this.triangleIndexB[0] = 0;
				this.triangleIndexB[1] = 2;
				this.triangleIndexB[2] = 1;
				break;
			case 1:
				this.triangleIndexA[0] = 1;
				this.triangleIndexA[1] = 3;
				this.triangleIndexA[2] = 0;
				this.triangleIndexB[0] = 1;
				this.triangleIndexB[1] = 3;
				this.triangleIndexB[2] = 2;
				break;
			}
			return true;
		}

		/// <summary>
		/// Loads one lattice quad and prepares the mapping for it. It projects the four corners,
		/// stopping at the first one flagged by IsOutOfRange, normalizes the quad, and rejects it
		/// when its projected bounds miss requestedExtent or an output cell inside it would be
		/// thinner than 1E-07 units. On success both quads are rescaled to cell units, the
		/// transform matrices are computed, and firstRow to lastRow and firstColumnIndex to
		/// lastColumnIndex name the grid cells to visit.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool PrepareQuad (LorlaRel.NDK.DRAROVEL_Point[] points)
		{
			if (points != null)
			{
				points = (LorlaRel.NDK.DRAROVEL_Point[])points.Clone();
			}
			// Only the first four points are taken; the Resample methods reuse one quad array for
			// every lattice cell.
			System.Array.Copy(points, this.sourceQuad, 4);
			bool result = false;
			// Each corner is checked right after its own projection because ProjectPoint clears
			// IsOutOfRange on every call.
			this.targetQuad[0] = this.ProjectPoint(this.sourceQuad[0]);
			if (this.IsOutOfRange)
			{
				return result;
			}
			this.targetQuad[1] = this.ProjectPoint(this.sourceQuad[1]);
			if (this.IsOutOfRange)
			{
				return result;
			}
			this.targetQuad[2] = this.ProjectPoint(this.sourceQuad[2]);
			if (this.IsOutOfRange)
			{
				return result;
			}
			this.targetQuad[3] = this.ProjectPoint(this.sourceQuad[3]);
			if (this.IsOutOfRange || !this.NormalizeQuad())
			{
				return result;
			}
			// Bounding box of the projected corners; a value below the current minimum cannot also
			// exceed the maximum, so the else branches lose nothing.
			double minX = this.targetQuad[0].X;
			double maxX = this.targetQuad[0].X;
			double minY = this.targetQuad[0].Y;
			double maxY = this.targetQuad[0].Y;
			for (int index = 1; index < 4; index++)
			{
				if (minX > this.targetQuad[index].X)
				{
					minX = this.targetQuad[index].X;
				}
				else if (maxX < this.targetQuad[index].X)
				{
					maxX = this.targetQuad[index].X;
				}
				if (minY > this.targetQuad[index].Y)
				{
					minY = this.targetQuad[index].Y;
				}
				else if (maxY < this.targetQuad[index].Y)
				{
					maxY = this.targetQuad[index].Y;
				}
			}
			// The comparisons are strict, so a quad touching the requested extent only along an
			// edge is also rejected.
			if (minX >= this.requestedExtent.XMax || minY >= this.requestedExtent.YMax || maxX <= this.requestedExtent.XMin || maxY <= this.requestedExtent.YMin)
			{
				return result;
			}
			// Rows truncate each term separately while the bottom edge and columns round. Example
			// with unitsPerRow 10 and gridOriginY 1000: minY 1034 gives 103 - 100 = 3, and maxY
			// 1066 gives round(106.6) - round(100) = 7.
			this.firstRow = (int)(Borland.Delphi.Units.System.TruncToInt64(minY / this.unitsPerRow) - Borland.Delphi.Units.System.TruncToInt64(this.gridOriginY / this.unitsPerRow));
			if (this.firstRow < 0)
			{
				this.firstRow = 0;
			}
			else if (this.firstRow > this.lastOutputRow)
			{
				this.firstRow = this.lastOutputRow;
			}
			this.lastRow = (int)((long)Math.Round(maxY / this.unitsPerRow) - (long)Math.Round(this.gridOriginY / this.unitsPerRow));
			if (this.lastRow < 0)
			{
				this.lastRow = 0;
			}
			else if (this.lastRow > this.lastOutputRow)
			{
				this.lastRow = this.lastOutputRow;
			}
			// Example: gridOriginX 500, unitsPerColumn 10 and minX 534 give round(3.4) = 3.
			this.firstColumnIndex = (int)(long)Math.Round((minX - this.gridOriginX) / this.unitsPerColumn);
			if (this.firstColumnIndex < 0)
			{
				this.firstColumnIndex = 0;
			}
			else if (this.firstColumnIndex > this.lastOutputColumn)
			{
				this.firstColumnIndex = this.lastOutputColumn;
			}
			this.lastColumnIndex = (int)(long)Math.Round((maxX - this.gridOriginX) / this.unitsPerColumn);
			if (this.lastColumnIndex < 0)
			{
				this.lastColumnIndex = 0;
			}
			else if (this.lastColumnIndex > this.lastOutputColumn)
			{
				this.lastColumnIndex = this.lastOutputColumn;
			}
			// If clamping left the last index before the first, the width is spread over first -
			// last + 1 cells instead.
			if (this.lastColumnIndex < this.firstColumnIndex)
			{
				this.subCellWidth = (maxX - minX) / (this.firstColumnIndex - this.lastColumnIndex + 1);
			}
			else
			{
				// This is the width of one output cell in the quad's units; the two indices are the
				// rounded column edges at minX and maxX. For example, bounds 100..130 from edge 3
				// to edge 6 give 10.
				this.subCellWidth = (maxX - minX) / Math.Max(1, this.lastColumnIndex - this.firstColumnIndex);
			}
			if (this.lastRow < this.firstRow)
			{
				this.subCellHeight = (maxY - minY) / (this.firstRow - this.lastRow + 1);
			}
			else
			{
				// Same rule for rows; Math.Max(1, ...) keeps a single-row span from dividing by
				// zero.
				this.subCellHeight = (maxY - minY) / Math.Max(1, this.lastRow - this.firstRow);
			}
			if (!(this.subCellWidth < 1E-07) && !(this.subCellHeight < 1E-07))
			{
				int extentIndex = 0;
				for (int index = 0; index < 4; index++)
				{
					// Turns layer coordinates into fractional source cells: pixelsPerUnitX now
					// holds layer units per fetched cell, so with XMin 500 and 2 units per cell, X
					// 540 becomes 20.
					this.sourceQuad[index].X = (this.sourceQuad[index].X - this.sourceExtents[extentIndex].XMin) / this.pixelsPerUnitX;
					this.sourceQuad[index].Y = (this.sourceQuad[index].Y - this.sourceExtents[extentIndex].YMin) / this.pixelsPerUnitY;
				}
				for (int index = 0; index < 4; index++)
				{
					// Turns viewer coordinates into fractional output cells from the bounding-box
					// minimum, the same origin the cellPoint values in the Resample loops use.
					this.targetQuad[index].X = (this.targetQuad[index].X - minX) / this.subCellWidth;
					this.targetQuad[index].Y = (this.targetQuad[index].Y - minY) / this.subCellHeight;
				}
				result = true;
				// Called only after both quads are rescaled and the triangles are chosen.
				this.ComputeTransformMatrices();
			}
			return result;
		}

		/// <summary>
		/// Works out, for one call, the source window, the pixel block to read and the output grid.
		/// It returns early, leaving earlier field values in place, when the layer extent has zero
		/// width or height, when width or height is not positive, when a grid unit size is zero, or
		/// when the fetched block has no rows or columns. width and height are only read here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ComputeGridLayout ([In] LorlaRel.NDK.DRAROVEL_Extent extent, ref int width, ref int height)
		{
			LorlaRel.NDK.DRAROVEL_Extent layerExtent = this.sourceLayer.Extent;
			if (Borland.Vcl.Units.Math.SameValue(layerExtent.YMax, layerExtent.YMin, 0.0) || Borland.Vcl.Units.Math.SameValue(layerExtent.XMax, layerExtent.XMin, 0.0))
			{
				return;
			}
			LorlaRel.NDK.DRAROVEL_Extent projectedExtent = this.sourceLayer.ProjectedExtent;
			if (height <= 0 || width <= 0)
			{
				return;
			}
			bool reproject;
			// Source and output differ when both coordinate systems have an EPSG code above 0 and
			// the codes differ, or when the layer has a base rotation; otherwise the view extent
			// is used as the source window directly.
			if ((this.sourceLayer.CS.EPSG > 0 && this.sourceLayer.Viewer.CS.EPSG > 0 && this.sourceLayer.CS.EPSG != this.sourceLayer.Viewer.CS.EPSG) || this.isRotated)
			{
				reproject = true;
			}
			else
			{
				reproject = false;
			}
			bool viewerRotated = this.sourceLayer.Viewer.RotationAngle != 0f;
			double scaleY = -this.sourceLayer.scaleY;
			double scaleX = this.sourceLayer.scaleX;
			this.requestedExtent = extent;
			// Requested extent as a pixel rectangle of the projected layer: left and top are
			// truncated while right and bottom get 0.4999 added before rounding, which rounds most
			// fractions upward. Example: 12.3 becomes 13 and 12.0 stays 12.
			Borland.Vcl.TRect requestedRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx((int)Borland.Delphi.Units.System.TruncToInt64((this.requestedExtent.XMin - projectedExtent.XMin) / scaleX), (int)Borland.Delphi.Units.System.TruncToInt64((projectedExtent.YMax - this.requestedExtent.YMax) / scaleY), (int)(long)Math.Round((this.requestedExtent.XMax - projectedExtent.XMin) / scaleX + 0.4999), (int)(long)Math.Round((projectedExtent.YMax - this.requestedExtent.YMin) / scaleY + 0.4999));
			// Output pixels per requested source pixel, capped at 1 so the block never holds more
			// cells than the source has over the window. Example: 800 output columns for a
			// 2000-pixel rectangle give 0.4.
			double zoomX = 1.0 * width / (requestedRect.Right - requestedRect.Left);
			double zoomY = 1.0 * height / (requestedRect.Bottom - requestedRect.Top);
			if (zoomX > 1.0)
			{
				zoomX = 1.0;
			}
			if (zoomY > 1.0)
			{
				zoomY = 1.0;
			}
			LorlaRel.NDK.DRAROVEL_Extent viewExtent;
			if (!viewerRotated)
			{
				viewExtent = this.requestedExtent;
			}
			else
			{
				// With a rotated viewer, the unrotated form of the request is clipped to the
				// layer's base projected extent.
				viewExtent = this.sourceLayer.Viewer.UnrotatedExtent(this.requestedExtent);
				viewExtent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(viewExtent, this.sourceLayer.baseProjectedExtent);
			}
			// One cut per 10 output columns and per 3 output rows. Example: 800 by 600 gives 80
			// and 200 cuts, so the lattice is 81 by 201 quads.
			this.columnSubdivisions = (int)(long)Math.Round(1.0 * width / 10.0);
			this.rowSubdivisions = (int)(long)Math.Round(1.0 * height / 3.0);
			int extentIndex = 0;
			int lastExtentIndex = 0;
			if (reproject)
			{
				// The view extent is converted through ToViewerExtent, which also undoes the base
				// rotation when isRotated is set.
				this.sourceExtents[0] = this.ToViewerExtent(viewExtent);
				LorlaRel.NDK.DRAROVEL_CSCoordinateSystem viewerSystem = LorlaRel.NDK.Units.GisCsSystems.CSProjectedCoordinateSystemList().ByEPSG(this.sourceLayer.Viewer.CS.EPSG);
				double centralMeridian = 0.0;
				double wrapLimit = 0.0;
				if (viewerSystem is LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystem)
				{
					LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystem projectedSystem = viewerSystem as LorlaRel.NDK.DRAROVEL_CSProjectedCoordinateSystem;
					if (projectedSystem.Projection.CentralMeridian != 0.0 && Math.Abs(layerExtent.XMin) <= 189.0 && Math.Abs(layerExtent.XMax) <= 189.0)
					{
						// CentralMeridian is converted from radians to degrees; this branch runs
						// only for a non-zero meridian when both layer X limits lie within 189 of
						// zero.
						centralMeridian = projectedSystem.Projection.CentralMeridian * 180.0 / Math.PI;
						// The second window is the first shifted by 360 toward the sign opposite
						// the meridian's, and it is counted only if it still reaches the layer
						// extent.
						this.sourceExtents[1] = this.sourceExtents[0];
						if (centralMeridian > 0.0)
						{
							this.sourceExtents[1].XMin = this.sourceExtents[1].XMin - 360.0;
							this.sourceExtents[1].XMax = this.sourceExtents[1].XMax - 360.0;
							wrapLimit = centralMeridian - 180.0001;
							if (this.sourceExtents[1].XMax > layerExtent.XMin)
							{
								lastExtentIndex++;
							}
						}
						else
						{
							this.sourceExtents[1].XMin = this.sourceExtents[1].XMin + 360.0;
							this.sourceExtents[1].XMax = this.sourceExtents[1].XMax + 360.0;
							wrapLimit = centralMeridian + 180.0001;
							if (this.sourceExtents[1].XMin < layerExtent.XMax)
							{
								lastExtentIndex++;
							}
						}
					}
				}
				for (int index = 0; index <= lastExtentIndex; index++)
				{
					// Each counted window grows by 10% of its size on every side; a width of 40
					// becomes 48.
					double marginX = 0.1 * (this.sourceExtents[index].XMax - this.sourceExtents[index].XMin);
					double marginY = 0.1 * (this.sourceExtents[index].YMax - this.sourceExtents[index].YMin);
					this.sourceExtents[index].XMin = this.sourceExtents[index].XMin - marginX;
					this.sourceExtents[index].XMax = this.sourceExtents[index].XMax + marginX;
					this.sourceExtents[index].YMin = this.sourceExtents[index].YMin - marginY;
					this.sourceExtents[index].YMax = this.sourceExtents[index].YMax + marginY;
					// The main window is held within 180 of the central meridian and the shifted
					// one stops at wrapLimit on its side; every window is then clipped to the
					// layer extent.
					if (centralMeridian != 0.0)
					{
						if (index == 0)
						{
							if (this.sourceExtents[index].XMin < centralMeridian - 180.0)
							{
								this.sourceExtents[index].XMin = centralMeridian - 180.0;
							}
							if (this.sourceExtents[index].XMax > centralMeridian + 180.0)
							{
								this.sourceExtents[index].XMax = centralMeridian + 180.0;
							}
						}
						else if (centralMeridian > 0.0)
						{
							if (this.sourceExtents[index].XMax > wrapLimit)
							{
								this.sourceExtents[index].XMax = wrapLimit;
							}
						}
						else if (this.sourceExtents[index].XMin < wrapLimit)
						{
							this.sourceExtents[index].XMin = wrapLimit;
						}
					}
					this.sourceExtents[index] = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(layerExtent, this.sourceExtents[index]);
				}
			}
			else
			{
				this.sourceExtents[0] = viewExtent;
			}
			// Example: a requested width of 8000 units over 800 columns gives 10 units per column.
			this.unitsPerColumn = (this.requestedExtent.XMax - this.requestedExtent.XMin) / width;
			this.unitsPerRow = (this.requestedExtent.YMax - this.requestedExtent.YMin) / height;
			this.gridOriginX = this.requestedExtent.XMin;
			this.gridOriginY = this.requestedExtent.YMin;
			this.rowOffset = 0;
			LorlaRel.NDK.DRAROVEL_Extent baseExtent;
			if (reproject)
			{
				// The clipped source window goes back through ToBaseExtent and is clipped to the
				// layer's base projected extent; this, rotated when the viewer is, becomes the
				// grid extent whose minimum replaces the origin set just above.
				baseExtent = this.ToBaseExtent(this.sourceExtents[extentIndex]);
				baseExtent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(baseExtent, this.sourceLayer.baseProjectedExtent);
			}
			else
			{
				baseExtent = this.sourceExtents[extentIndex];
			}
			LorlaRel.NDK.DRAROVEL_Extent gridExtent;
			if (viewerRotated)
			{
				gridExtent = this.sourceLayer.Viewer.RotatedExtent(baseExtent);
				gridExtent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(gridExtent, projectedExtent);
			}
			else
			{
				gridExtent = baseExtent;
			}
			this.gridOriginX = gridExtent.XMin;
			this.gridOriginY = gridExtent.YMin;
			LorlaRel.NDK.DRAROVEL_Extent cellExtent = this.sourceExtents[extentIndex];
			// Source cells per layer unit from the layer's full cell size; used only to place
			// cellRect and size the block before being replaced further down.
			this.pixelsPerUnitY = this.sourceLayer.baseCellHeight / (layerExtent.YMax - layerExtent.YMin);
			this.pixelsPerUnitX = this.sourceLayer.baseCellWidth / (layerExtent.XMax - layerExtent.XMin);
			// Pixel rectangle of the window in the layer's own cells, counted from the top-left,
			// with right and bottom made inclusive by the minus 1.
			this.cellRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx((int)Borland.Delphi.Units.System.TruncToInt64((cellExtent.XMin - layerExtent.XMin) * this.pixelsPerUnitX), (int)Borland.Delphi.Units.System.TruncToInt64((layerExtent.YMax - cellExtent.YMax) * this.pixelsPerUnitY), (int)((long)Math.Round((cellExtent.XMax - layerExtent.XMin) * this.pixelsPerUnitX) - 1L), (int)((long)Math.Round((layerExtent.YMax - cellExtent.YMin) * this.pixelsPerUnitY) - 1L));
			// Example: a window 500 source cells wide at zoomX 0.4 is fetched as 200 columns.
			this.cellColumns = (int)(long)Math.Round((cellExtent.XMax - cellExtent.XMin) * this.pixelsPerUnitX * zoomX);
			this.cellRows = (int)(long)Math.Round((cellExtent.YMax - cellExtent.YMin) * this.pixelsPerUnitY * zoomY);
			// rowOffset stays 0 from above on this return, while columnOffset keeps its earlier
			// value.
			if (Borland.Vcl.Units.Math.SameValue(this.unitsPerColumn, 0.0, 0.0) || Borland.Vcl.Units.Math.SameValue(this.unitsPerRow, 0.0, 0.0))
			{
				return;
			}
			// Offsets between the grid extent and the requested extent in output cells; the
			// Resample methods subtract them to get caller indices.
			this.columnOffset = (int)(long)Math.Round((this.requestedExtent.XMin - gridExtent.XMin) / this.unitsPerColumn);
			this.rowOffset = (int)(Borland.Delphi.Units.System.TruncToInt64(this.requestedExtent.YMin / this.unitsPerRow) - Borland.Delphi.Units.System.TruncToInt64(gridExtent.YMin / this.unitsPerRow));
			if (this.rowSubdivisions + 1 == 0 || this.columnSubdivisions + 1 == 0)
			{
				return;
			}
			// Dividing by count + 1 gives count + 1 equal strips; a 1000-unit window with 80 cuts
			// gives strips of 1000/81 units.
			this.cellStepY = (cellExtent.YMax - cellExtent.YMin) / (this.rowSubdivisions + 1);
			this.cellStepX = (cellExtent.XMax - cellExtent.XMin) / (this.columnSubdivisions + 1);
			if (this.cellRows == 0 || this.cellColumns == 0)
			{
				return;
			}
			// From here pixelsPerUnitX and pixelsPerUnitY hold layer units per fetched cell, the
			// meaning PrepareQuad and the lattice expansion use.
			this.pixelsPerUnitY = (cellExtent.YMax - cellExtent.YMin) / this.cellRows;
			this.pixelsPerUnitX = (cellExtent.XMax - cellExtent.XMin) / this.cellColumns;
			// The grid span in output cells replaces the height - 1 and width - 1 limits the
			// caller preset and bounds the row and column clamps in PrepareQuad.
			this.lastOutputRow = (int)(long)Math.Round((gridExtent.YMax - gridExtent.YMin) / this.unitsPerRow);
			this.lastOutputColumn = (int)(long)Math.Round((gridExtent.XMax - gridExtent.XMin) / this.unitsPerColumn);
			// (cellColumns + 1) * 3 / 4 * 4 rounds 3 * cellColumns up to a multiple of 4: 5
			// columns give 16 bytes and 4 columns give 12.
			this.rowStride = (this.cellColumns - 1 + 2) * 3 / 4 << 2;
			// workSrcRect is saved before setFileScale and put back after it, so the layer's
			// workSrcRect is the same after this step.
			Borland.Vcl.TRect workSrcRect = this.sourceLayer.workSrcRect;
			this.sourceLayer.extZoom = this.sourceLayer.setFileScale(this.cellColumns, this.cellRect.Right - this.cellRect.Left + 1);
			this.sourceLayer.workSrcRect = workSrcRect;
			// When the layer reads at reduced scale, cellRect is scaled by extZoom; a rectangle
			// ending on the layer's last cell has its right edge truncated rather than rounded.
			if (this.sourceLayer.extZoom < 1f)
			{
				if (this.cellRect.Right == this.sourceLayer.baseCellWidth - 1)
				{
					this.cellRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx((int)Borland.Delphi.Units.System.TruncToInt64(this.cellRect.Left * this.sourceLayer.extZoom), (int)Borland.Delphi.Units.System.TruncToInt64(this.cellRect.Top * this.sourceLayer.extZoom), (int)Borland.Delphi.Units.System.TruncToInt64(this.cellRect.Right * this.sourceLayer.extZoom), (int)(long)Math.Round(this.cellRect.Bottom * this.sourceLayer.extZoom));
				}
				else
				{
					this.cellRect = LorlaRel.NDK.Units.GisDefs.ConvertRectEx((int)Borland.Delphi.Units.System.TruncToInt64(this.cellRect.Left * this.sourceLayer.extZoom), (int)Borland.Delphi.Units.System.TruncToInt64(this.cellRect.Top * this.sourceLayer.extZoom), (int)(long)Math.Round(this.cellRect.Right * this.sourceLayer.extZoom), (int)(long)Math.Round(this.cellRect.Bottom * this.sourceLayer.extZoom));
				}
			}
		}

		/// <summary>
		/// Maps a point in output-cell units back to a fractional source cell. It is tested against
		/// triangle B first, where every edge orientation must be at least 0, then against triangle
		/// A, where every one must be at most 0; points on an edge count as inside, and a point on
		/// the shared diagonal is handled by B. Inside a triangle, the point is shifted by
		/// sourceOrigin, multiplied by that triangle's matrix and shifted by targetOrigin. Returns
		/// false, leaving mapped unchanged, when the point is in neither triangle.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool TryMapPoint ([In] LorlaRel.NDK.DRAROVEL_Point point, ref LorlaRel.NDK.DRAROVEL_Point mapped)
		{
			bool result = true;
			LorlaRel.NDK.DRAROVEL_Point local = point;
			LorlaRel.NDK.DRAROVEL_Point edgeStart;
			LorlaRel.NDK.DRAROVEL_Point edgeEnd;
			for (int index = 0; index < 3; index++)
			{
				edgeStart = this.targetQuad[this.triangleIndexB[index]];
				if (index < 2)
				{
					edgeEnd = this.targetQuad[this.triangleIndexB[index + 1]];
				}
				else
				{
					edgeEnd = this.targetQuad[this.triangleIndexB[0]];
				}
				if (this.Orientation(edgeStart, edgeEnd, local) < 0.0)
				{
					result = false;
					break;
				}
			}
			if (result)
			{
				local.X -= this.sourceOrigin.X;
				local.Y -= this.sourceOrigin.Y;
				mapped.X = local.X * this.forwardMatrix[0][0] + local.Y * this.forwardMatrix[0][1] + this.targetOrigin.X;
				mapped.Y = local.X * this.forwardMatrix[1][0] + local.Y * this.forwardMatrix[1][1] + this.targetOrigin.Y;
				return result;
			}
			result = true;
			for (int index = 0; index < 3; index++)
			{
				edgeStart = this.targetQuad[this.triangleIndexA[index]];
				if (index < 2)
				{
					edgeEnd = this.targetQuad[this.triangleIndexA[index + 1]];
				}
				else
				{
					edgeEnd = this.targetQuad[this.triangleIndexA[0]];
				}
				if (this.Orientation(edgeStart, edgeEnd, local) > 0.0)
				{
					result = false;
					break;
				}
			}
			if (result)
			{
				local.X -= this.sourceOrigin.X;
				local.Y -= this.sourceOrigin.Y;
				mapped.X = local.X * this.inverseMatrix[0][0] + local.Y * this.inverseMatrix[0][1] + this.targetOrigin.X;
				mapped.Y = local.X * this.inverseMatrix[1][0] + local.Y * this.inverseMatrix[1][1] + this.targetOrigin.Y;
			}
			return result;
		}

		/// <summary>
		/// Converts an extent by calling ExtentFromCS on the viewer's system with the layer's
		/// system as argument, then applies the layer's base rotation when isRotated is set;
		/// ComputeGridLayout uses it to carry the clipped source window back to the grid's
		/// coordinates.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal LorlaRel.NDK.DRAROVEL_Extent ToBaseExtent ([In] LorlaRel.NDK.DRAROVEL_Extent extent)
		{
			LorlaRel.NDK.DRAROVEL_Extent result;
			LorlaRel.NDK.DRAROVEL_Extent converted = this.sourceLayer.Viewer.CS.ExtentFromCS(this.sourceLayer.CS, extent);
			if (this.isRotated)
			{
				result = this.sourceLayer.baseRotatedExtent(converted);
			}
			else
			{
				result = converted;
			}
			return result;
		}

		/// <summary>
		/// Counterpart of ToBaseExtent: ExtentFromCS is called on the layer's system with the
		/// viewer's system as argument, and the base rotation is undone rather than applied.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal LorlaRel.NDK.DRAROVEL_Extent ToViewerExtent ([In] LorlaRel.NDK.DRAROVEL_Extent extent)
		{
			LorlaRel.NDK.DRAROVEL_Extent result;
			LorlaRel.NDK.DRAROVEL_Extent converted = this.sourceLayer.CS.ExtentFromCS(this.sourceLayer.Viewer.CS, extent);
			if (this.isRotated)
			{
				result = this.sourceLayer.baseUnrotatedExtent(converted);
			}
			else
			{
				result = converted;
			}
			return result;
		}

		/// <summary>
		/// Sends a layer point to viewer coordinates: base rotation first when isRotated, then the
		/// layer's Project. IsOutOfRange is cleared on entry and set when either coordinate of the
		/// result lies beyond plus or minus 1E+30, so it describes the latest call only.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal LorlaRel.NDK.DRAROVEL_Point ProjectPoint ([In] LorlaRel.NDK.DRAROVEL_Point point)
		{
			this.IsOutOfRange = false;
			LorlaRel.NDK.DRAROVEL_Point projected = point;
			if (this.isRotated)
			{
				projected = this.sourceLayer.basePointRot(projected);
			}
			projected = this.sourceLayer.Project(projected);
			if (projected.X > 1E+30 || projected.Y > 1E+30)
			{
				this.IsOutOfRange = true;
			}
			else if (projected.X < -1E+30 || projected.Y < -1E+30)
			{
				this.IsOutOfRange = true;
			}
			return projected;
		}

		/// <summary>
		/// Reverse order of ProjectPoint: the layer's Unproject first, then the base rotation is
		/// removed; IsOutOfRange is not touched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal LorlaRel.NDK.DRAROVEL_Point UnprojectPoint ([In] LorlaRel.NDK.DRAROVEL_Point point)
		{
			LorlaRel.NDK.DRAROVEL_Point result = this.sourceLayer.Unproject(point);
			if (this.isRotated)
			{
				result = this.sourceLayer.basePointUnRot(result);
			}
			return result;
		}

		/// <summary>
		/// Fills the float grid with resampled layer values. After ComputeGridLayout it reads a
		/// cellRows by cellColumns block for sourceExtents[0], then for each lattice quad visits
		/// the output cells PrepareQuad picks and writes a bilinear blend of four source cells into
		/// each one TryMapPoint reaches. Output rows are flipped so grid row 0 lands in the last
		/// row of grid, and cells no quad reaches keep their previous value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ResampleGrid ([In] float[][] grid, [In] LorlaRel.NDK.DRAROVEL_Extent extent, ref int width, ref int height)
		{
			LorlaRel.NDK.DRAROVEL_Point[] quad = new LorlaRel.NDK.DRAROVEL_Point[4];
			LorlaRel.NDK.DRAROVEL_Point cellPoint = new LorlaRel.NDK.DRAROVEL_Point();
			LorlaRel.NDK.DRAROVEL_Point sourcePoint = new LorlaRel.NDK.DRAROVEL_Point();
			// These limits stay in force if ComputeGridLayout returns before setting its own.
			this.lastOutputRow = height - 1;
			this.lastOutputColumn = width - 1;
			this.ComputeGridLayout(extent, ref width, ref height);
			int rows = this.cellRows;
			int columns = this.cellColumns;
			// A negative count from the layout gives an empty array instead of an exception.
			float[][] sourceGrid = new float[rows < 0 ? 0 : rows][];
			for (int row = 0; row < rows; row++)
			{
				sourceGrid[row] = new float[columns < 0 ? 0 : columns];
			}
			int extentIndex = 0;
			this.sourceLayer.setFileView(this.cellRect);
			this.sourceLayer.getGridData(this.sourceExtents[extentIndex], sourceGrid);
			// Lattice walk: corners 0 to 3 are lower-left, upper-left, upper-right and lower-right
			// of strip subRow, subColumn. Interior edges are pushed out by one source cell so
			// neighbouring quads overlap and no output cell falls between them; upper and right
			// edges are capped at the window's maximum. Example: with XMin 0, cellStepX 50 and 2
			// units per cell, subColumn 1 spans X 48 to 102.
			for (int subRow = 0; subRow <= this.rowSubdivisions; subRow++)
			{
				for (int subColumn = 0; subColumn <= this.columnSubdivisions; subColumn++)
				{
					quad[0].X = subColumn * this.cellStepX + this.sourceExtents[extentIndex].XMin;
					if (subColumn > 0)
					{
						quad[0].X -= this.pixelsPerUnitX;
					}
					quad[0].Y = this.sourceExtents[extentIndex].YMin + subRow * this.cellStepY;
					if (subRow > 0)
					{
						quad[0].Y -= this.pixelsPerUnitY;
					}
					quad[1].X = quad[0].X;
					quad[1].Y = this.sourceExtents[extentIndex].YMin + (subRow + 1) * this.cellStepY;
					if (subRow < this.rowSubdivisions)
					{
						quad[1].Y += this.pixelsPerUnitY;
					}
					if (quad[1].Y > this.sourceExtents[extentIndex].YMax)
					{
						quad[1].Y = this.sourceExtents[extentIndex].YMax;
					}
					quad[2].X = (subColumn + 1) * this.cellStepX + this.sourceExtents[extentIndex].XMin;
					if (subColumn < this.columnSubdivisions)
					{
						quad[2].X += this.pixelsPerUnitX;
					}
					if (quad[2].X > this.sourceExtents[extentIndex].XMax)
					{
						quad[2].X = this.sourceExtents[extentIndex].XMax;
					}
					quad[2].Y = quad[1].Y;
					quad[3].X = quad[2].X;
					quad[3].Y = quad[0].Y;
					if (!this.PrepareQuad(quad))
					{
						continue;
					}
					// cellPoint measures each visited grid cell from firstRow and
					// firstColumnIndex, the same origin PrepareQuad gave targetQuad.
					for (int row = this.firstRow; row <= this.lastRow; row++)
					{
						// Grid rows count up from the grid origin while the output is filled from
						// its last row: with height 600 and rowOffset 0, row 0 goes to 599.
						this.destRow = height - (row - this.rowOffset) - 1;
						if (this.destRow < 0 || this.destRow >= height)
						{
							continue;
						}
						cellPoint.Y = row - this.firstRow;
						for (int column = this.firstColumnIndex; column <= this.lastColumnIndex; column++)
						{
							cellPoint.X = column - this.firstColumnIndex;
							if (!this.TryMapPoint(cellPoint, ref sourcePoint))
							{
								continue;
							}
							// sourcePoint.Y counts up from the window's minimum Y, so it is
							// flipped into a row index counted from the other end. Example:
							// cellRows 100 and Y 10.3 give row 100 - 10 - 1 = 89.
							int sourceRow = (int)(this.cellRows - (long)Math.Round(sourcePoint.Y) - 1L);
							int sourceColumn = (int)(long)Math.Round(sourcePoint.X);
							if (sourceRow < 0 || sourceRow >= this.cellRows || sourceColumn < 0 || sourceColumn >= this.cellColumns)
							{
								continue;
							}
							this.destColumn = column - this.columnOffset;
							if (this.destColumn < 0 || this.destColumn >= width || this.destRow >= height)
							{
								continue;
							}
							// rowFraction reduces to Y minus its rounded value: Y 10.3 gives 0.3,
							// so the neighbour is row 88 with weights 0.7 and 0.3. columnFraction
							// is the rounded X minus X: X 20.3 gives -0.3, neighbour column 21,
							// weights 0.7 and 0.3.
							double rowFraction = sourceRow + sourcePoint.Y - this.cellRows + 1.0;
							double columnFraction = sourceColumn - sourcePoint.X;
							int neighbourRow;
							double rowNear;
							double rowFar;
							// At the block's edge the neighbour falls back to the same cell with
							// full weight, so no index leaves the array.
							if (rowFraction > 0.0)
							{
								neighbourRow = sourceRow - 1;
								if (neighbourRow < 0)
								{
									neighbourRow = sourceRow;
									rowNear = 1.0;
									rowFar = 0.0;
								}
								else
								{
									rowNear = 1.0 - rowFraction;
									rowFar = rowFraction;
								}
							}
							else if (rowFraction < 0.0)
							{
								neighbourRow = sourceRow + 1;
								if (neighbourRow >= this.cellRows)
								{
									neighbourRow = sourceRow;
									rowNear = 1.0;
									rowFar = 0.0;
								}
								else
								{
									rowNear = 1.0 + rowFraction;
									rowFar = -rowFraction;
								}
							}
							else
							{
								neighbourRow = sourceRow;
								rowNear = 1.0;
								rowFar = 0.0;
							}
							int neighbourColumn;
							double columnNear;
							double columnFar;
							if (columnFraction > 0.0)
							{
								neighbourColumn = sourceColumn - 1;
								if (neighbourColumn < 0)
								{
									neighbourColumn = sourceColumn;
									columnNear = 1.0;
									columnFar = 0.0;
								}
								else
								{
									columnNear = 1.0 - columnFraction;
									columnFar = columnFraction;
								}
							}
							else if (columnFraction < 0.0)
							{
								neighbourColumn = sourceColumn + 1;
								if (neighbourColumn >= this.cellColumns)
								{
									neighbourColumn = sourceColumn;
									columnNear = 1.0;
									columnFar = 0.0;
								}
								else
								{
									columnNear = 1.0 + columnFraction;
									columnFar = -columnFraction;
								}
							}
							else
							{
								neighbourColumn = sourceColumn;
								columnNear = 1.0;
								columnFar = 0.0;
							}
							// Bilinear weights; they sum to 1 because each axis pair does.
							double weightSame = columnNear * rowNear;
							double weightNextColumn = columnFar * rowNear;
							double weightNextRow = rowFar * columnNear;
							double weightDiagonal = rowFar * columnFar;
							double missingWeight = 0.0;
							// A cell holding exactly 32768 gives its weight to the other three in
							// proportion to theirs, keeping the total at 1, and the output cell is
							// skipped once the weight given away passes 0.5. Example: weights
							// 0.49, 0.21, 0.21, 0.09 with the first cell at 32768 become 0, about
							// 0.41, 0.41 and 0.18, and the value is still written.
							if (sourceGrid[sourceRow][sourceColumn] == 32768f && weightSame > 0.0)
							{
								double others = weightNextColumn + weightNextRow + weightDiagonal;
								if (others > 0.0)
								{
									double share = weightSame / others;
									weightNextColumn += share * weightNextColumn;
									weightNextRow += share * weightNextRow;
									weightDiagonal += share * weightDiagonal;
								}
								missingWeight += weightSame;
								// With weightSame at 1 the others are 0, so missingWeight reaches
								// 1 and the cell is skipped.
								if (missingWeight > 0.5)
								{
									continue;
								}
								weightSame = 0.0;
							}
							// The same treatment follows for the column, row and diagonal
							// neighbours, each using the weights as already adjusted above.
							if (sourceGrid[sourceRow][neighbourColumn] == 32768f && weightNextColumn > 0.0)
							{
								double others = weightSame + weightNextRow + weightDiagonal;
								if (others > 0.0)
								{
									double share = weightNextColumn / others;
									weightSame += share * weightSame;
									weightNextRow += share * weightNextRow;
									weightDiagonal += share * weightDiagonal;
								}
								missingWeight += weightNextColumn;
								if (missingWeight > 0.5)
								{
									continue;
								}
								weightNextColumn = 0.0;
							}
							if (sourceGrid[neighbourRow][sourceColumn] == 32768f && weightNextRow > 0.0)
							{
								double others = weightSame + weightNextColumn + weightDiagonal;
								if (others > 0.0)
								{
									double share = weightNextRow / others;
									weightSame += share * weightSame;
									weightNextColumn += share * weightNextColumn;
									weightDiagonal += share * weightDiagonal;
								}
								missingWeight += weightNextRow;
								if (missingWeight > 0.5)
								{
									continue;
								}
								weightNextRow = 0.0;
							}
							if (sourceGrid[neighbourRow][neighbourColumn] == 32768f && weightDiagonal > 0.0)
							{
								double others = weightSame + weightNextColumn + weightNextRow;
								if (others > 0.0)
								{
									double share = weightDiagonal / others;
									weightSame += share * weightSame;
									weightNextColumn += share * weightNextColumn;
									weightNextRow += share * weightNextRow;
								}
								missingWeight += weightDiagonal;
								if (missingWeight > 0.5)
								{
									continue;
								}
								weightDiagonal = 0.0;
							}
							// Every path that skips this write leaves grid[destRow][destColumn] as
							// it was.
							grid[this.destRow][this.destColumn] = (float)(sourceGrid[sourceRow][sourceColumn] * weightSame
								+ sourceGrid[sourceRow][neighbourColumn] * weightNextColumn
								+ sourceGrid[neighbourRow][sourceColumn] * weightNextRow
								+ sourceGrid[neighbourRow][neighbourColumn] * weightDiagonal);
						}
					}
				}
			}
		}

		/// <summary>
		/// Fills a 24-bit byte buffer with resampled layer colours. Each row of buffer is
		/// bitmapStride bytes, and the first 3 * width bytes of every row are zeroed before the
		/// layout runs. Rows are written in grid order without flipping, and each channel is a
		/// rounded bilinear blend clamped at 255.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ResampleRgbBuffer ([In] byte[] buffer, [In] LorlaRel.NDK.DRAROVEL_Extent extent, ref int width, ref int height)
		{
			LorlaRel.NDK.DRAROVEL_Point[] quad = new LorlaRel.NDK.DRAROVEL_Point[4];
			LorlaRel.NDK.DRAROVEL_Point cellPoint = new LorlaRel.NDK.DRAROVEL_Point();
			LorlaRel.NDK.DRAROVEL_Point sourcePoint = new LorlaRel.NDK.DRAROVEL_Point();
			this.lastOutputRow = height - 1;
			this.lastOutputColumn = width - 1;
			// Same padded row formula as rowStride, for the output width: 801 columns give 2404
			// bytes.
			this.bitmapStride = (width + 1) * 3 / 4 << 2;
			byte[] output = buffer;
			int lastByte = 3 * width - 1;
			for (int row = 0; row <= this.lastOutputRow; row++)
			{
				int rowStart = row * this.bitmapStride;
				for (int index = 0; index <= lastByte; index++)
				{
					output[rowStart + index] = 0;
				}
			}
			this.ComputeGridLayout(extent, ref width, ref height);
			// The block holds cellRows rows of rowStride bytes plus four bytes per column of
			// cellRect as extra room.
			int bufferSize = this.rowStride * this.cellRows + (this.cellRect.Right - this.cellRect.Left + 1 << 2);
			byte[] sourcePixels = new byte[bufferSize < 0 ? 0 : bufferSize];
			int extentIndex = 0;
			this.sourceLayer.setFileView(this.cellRect);
			this.sourceLayer.cutBitmapExt(ref sourcePixels, this.cellRect, this.cellRows, this.cellColumns);
			// With transparency active, a source pixel whose blue, green and red bytes are all
			// marked in the layer's per-channel tables is set to 0, the value the output was
			// cleared to.
			if (this.transparentColor.rgbReserved == 255)
			{
				for (int row = 0; row <= this.cellRows - 1; row++)
				{
					int rowStart = row * this.rowStride;
					for (int column = 0; column <= this.cellColumns - 1; column++)
					{
						int pixel = rowStart + 3 * column;
						if (this.sourceLayer.blueTransp[sourcePixels[pixel + 0]] && this.sourceLayer.greenTransp[sourcePixels[pixel + 1]] && this.sourceLayer.redTransp[sourcePixels[pixel + 2]])
						{
							sourcePixels[pixel + 0] = 0;
							sourcePixels[pixel + 1] = 0;
							sourcePixels[pixel + 2] = 0;
						}
					}
				}
			}
			// Same lattice as in ResampleGrid.
			for (int subRow = 0; subRow <= this.rowSubdivisions; subRow++)
			{
				for (int subColumn = 0; subColumn <= this.columnSubdivisions; subColumn++)
				{
					quad[0].X = subColumn * this.cellStepX + this.sourceExtents[extentIndex].XMin;
					if (subColumn > 0)
					{
						quad[0].X -= this.pixelsPerUnitX;
					}
					quad[0].Y = this.sourceExtents[extentIndex].YMin + subRow * this.cellStepY;
					if (subRow > 0)
					{
						quad[0].Y -= this.pixelsPerUnitY;
					}
					quad[1].X = quad[0].X;
					quad[1].Y = this.sourceExtents[extentIndex].YMin + (subRow + 1) * this.cellStepY;
					if (subRow < this.rowSubdivisions)
					{
						quad[1].Y += this.pixelsPerUnitY;
					}
					if (quad[1].Y > this.sourceExtents[extentIndex].YMax)
					{
						quad[1].Y = this.sourceExtents[extentIndex].YMax;
					}
					quad[2].X = (subColumn + 1) * this.cellStepX + this.sourceExtents[extentIndex].XMin;
					if (subColumn < this.columnSubdivisions)
					{
						quad[2].X += this.pixelsPerUnitX;
					}
					if (quad[2].X > this.sourceExtents[extentIndex].XMax)
					{
						quad[2].X = this.sourceExtents[extentIndex].XMax;
					}
					quad[2].Y = quad[1].Y;
					quad[3].X = quad[2].X;
					quad[3].Y = quad[0].Y;
					if (!this.PrepareQuad(quad))
					{
						continue;
					}
					for (int row = this.firstRow; row <= this.lastRow; row++)
					{
						// Unlike ResampleGrid and ResampleBitmap, the output row is not flipped
						// here.
						this.destRow = row - this.rowOffset;
						if (this.destRow < 0 || this.destRow >= height)
						{
							continue;
						}
						int outputRowStart = this.destRow * this.bitmapStride;
						cellPoint.Y = row - this.firstRow;
						for (int column = this.firstColumnIndex; column <= this.lastColumnIndex; column++)
						{
							cellPoint.X = column - this.firstColumnIndex;
							if (!this.TryMapPoint(cellPoint, ref sourcePoint))
							{
								continue;
							}
							// The source row is not flipped either, so rowFraction is the rounded
							// Y minus Y, the same form as the column case: Y 10.3 gives row 10 and
							// neighbour 11.
							int sourceRow = (int)(long)Math.Round(sourcePoint.Y);
							int sourceColumn = (int)(long)Math.Round(sourcePoint.X);
							if (sourceRow < 0 || sourceRow >= this.cellRows || sourceColumn < 0 || sourceColumn >= this.cellColumns)
							{
								continue;
							}
							this.destColumn = column - this.columnOffset;
							if (this.destColumn < 0 || this.destColumn >= width || this.destRow >= height)
							{
								continue;
							}
							double rowFraction = sourceRow - sourcePoint.Y;
							double columnFraction = sourceColumn - sourcePoint.X;
							int neighbourRow;
							double rowNear;
							double rowFar;
							if (rowFraction > 0.0)
							{
								neighbourRow = sourceRow - 1;
								if (neighbourRow < 0)
								{
									neighbourRow = sourceRow;
									rowNear = 1.0;
									rowFar = 0.0;
								}
								else
								{
									rowNear = 1.0 - rowFraction;
									rowFar = rowFraction;
								}
							}
							else if (rowFraction < 0.0)
							{
								neighbourRow = sourceRow + 1;
								if (neighbourRow >= this.cellRows)
								{
									neighbourRow = sourceRow;
									rowNear = 1.0;
									rowFar = 0.0;
								}
								else
								{
									rowNear = 1.0 + rowFraction;
									rowFar = -rowFraction;
								}
							}
							else
							{
								neighbourRow = sourceRow;
								rowNear = 1.0;
								rowFar = 0.0;
							}
							int neighbourColumn;
							double columnNear;
							double columnFar;
							if (columnFraction > 0.0)
							{
								neighbourColumn = sourceColumn - 1;
								if (neighbourColumn < 0)
								{
									neighbourColumn = sourceColumn;
									columnNear = 1.0;
									columnFar = 0.0;
								}
								else
								{
									columnNear = 1.0 - columnFraction;
									columnFar = columnFraction;
								}
							}
							else if (columnFraction < 0.0)
							{
								neighbourColumn = sourceColumn + 1;
								if (neighbourColumn >= this.cellColumns)
								{
									neighbourColumn = sourceColumn;
									columnNear = 1.0;
									columnFar = 0.0;
								}
								else
								{
									columnNear = 1.0 + columnFraction;
									columnFar = -columnFraction;
								}
							}
							else
							{
								neighbourColumn = sourceColumn;
								columnNear = 1.0;
								columnFar = 0.0;
							}
							double weightSame = columnNear * rowNear;
							double weightNextColumn = columnFar * rowNear;
							double weightNextRow = rowFar * columnNear;
							double weightDiagonal = rowFar * columnFar;
							// Byte offsets of the four source pixels in the padded block.
							int offsetSame = sourceRow * this.rowStride + 3 * sourceColumn;
							int offsetNextColumn = sourceRow * this.rowStride + 3 * neighbourColumn;
							int offsetNextRow = neighbourRow * this.rowStride + 3 * sourceColumn;
							int offsetDiagonal = neighbourRow * this.rowStride + 3 * neighbourColumn;
							for (int channel = 0; channel < 3; channel++)
							{
								// With weights non-negative and summing to 1 the blend stays
								// within 0 to 255 apart from rounding; the clamp guards the top
								// end.
								int value = (int)(long)Math.Round(sourcePixels[offsetSame + channel] * weightSame + sourcePixels[offsetNextColumn + channel] * weightNextColumn + sourcePixels[offsetNextRow + channel] * weightNextRow + sourcePixels[offsetDiagonal + channel] * weightDiagonal);
								if (value > 255)
								{
									value = 255;
								}
								output[outputRowStart + 3 * this.destColumn + channel] = (byte)value;
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Like ResampleRgbBuffer, but also blends one alpha byte per pixel. The array held in the
		/// layer's alphaBuffer on entry is the alpha output: its first width * height bytes are
		/// zeroed, its rows are width bytes without padding, and it is put back into alphaBuffer at
		/// the end. While the block is read and sampled, alphaBuffer holds a fresh array of
		/// bufferSize / 3 bytes, read as cellColumns bytes per row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ResampleAlphaBuffer ([In] byte[] buffer, [In] LorlaRel.NDK.DRAROVEL_Extent extent, ref int width, ref int height)
		{
			LorlaRel.NDK.DRAROVEL_Point[] quad = new LorlaRel.NDK.DRAROVEL_Point[4];
			LorlaRel.NDK.DRAROVEL_Point cellPoint = new LorlaRel.NDK.DRAROVEL_Point();
			LorlaRel.NDK.DRAROVEL_Point sourcePoint = new LorlaRel.NDK.DRAROVEL_Point();
			this.lastOutputRow = height - 1;
			this.lastOutputColumn = width - 1;
			// bitmapStride applies to buffer, the colour output; alpha rows use width instead.
			this.bitmapStride = (width + 1) * 3 / 4 << 2;
			byte[] alphaOutput = this.sourceLayer.alphaBuffer;
			for (int row = 0; row <= this.lastOutputRow; row++)
			{
				int rowStart = row * width;
				for (int column = 0; column <= this.lastOutputColumn; column++)
				{
					alphaOutput[rowStart + column] = 0;
				}
			}
			this.ComputeGridLayout(extent, ref width, ref height);
			int bufferSize = this.rowStride * this.cellRows + (this.cellRect.Right - this.cellRect.Left + 1 << 2);
			// bufferSize / 3 is at least cellRows * cellColumns because rowStride is at least 3 *
			// cellColumns, so every alpha index below fits.
			int alphaSize = bufferSize / 3;
			byte[] sourceAlpha = new byte[alphaSize < 0 ? 0 : alphaSize];
			// Installed before cutBitmapExt is called and replaced by the caller's array only
			// after the lattice walk.
			this.sourceLayer.alphaBuffer = sourceAlpha;
			byte[] sourcePixels = new byte[bufferSize < 0 ? 0 : bufferSize];
			byte[] output = buffer;
			int extentIndex = 0;
			this.sourceLayer.setFileView(this.cellRect);
			this.sourceLayer.cutBitmapExt(ref sourcePixels, this.cellRect, this.cellRows, this.cellColumns);
			// Same lattice as in ResampleGrid, with rows not flipped as in ResampleRgbBuffer.
			for (int subRow = 0; subRow <= this.rowSubdivisions; subRow++)
			{
				for (int subColumn = 0; subColumn <= this.columnSubdivisions; subColumn++)
				{
					quad[0].X = subColumn * this.cellStepX + this.sourceExtents[extentIndex].XMin;
					if (subColumn > 0)
					{
						quad[0].X -= this.pixelsPerUnitX;
					}
					quad[0].Y = this.sourceExtents[extentIndex].YMin + subRow * this.cellStepY;
					if (subRow > 0)
					{
						quad[0].Y -= this.pixelsPerUnitY;
					}
					quad[1].X = quad[0].X;
					quad[1].Y = this.sourceExtents[extentIndex].YMin + (subRow + 1) * this.cellStepY;
					if (subRow < this.rowSubdivisions)
					{
						quad[1].Y += this.pixelsPerUnitY;
					}
					if (quad[1].Y > this.sourceExtents[extentIndex].YMax)
					{
						quad[1].Y = this.sourceExtents[extentIndex].YMax;
					}
					quad[2].X = (subColumn + 1) * this.cellStepX + this.sourceExtents[extentIndex].XMin;
					if (subColumn < this.columnSubdivisions)
					{
						quad[2].X += this.pixelsPerUnitX;
					}
					if (quad[2].X > this.sourceExtents[extentIndex].XMax)
					{
						quad[2].X = this.sourceExtents[extentIndex].XMax;
					}
					quad[2].Y = quad[1].Y;
					quad[3].X = quad[2].X;
					quad[3].Y = quad[0].Y;
					if (!this.PrepareQuad(quad))
					{
						continue;
					}
					for (int row = this.firstRow; row <= this.lastRow; row++)
					{
						this.destRow = row - this.rowOffset;
						if (this.destRow < 0 || this.destRow >= height)
						{
							continue;
						}
						int outputRowStart = this.destRow * this.bitmapStride;
						int alphaRowStart = this.destRow * width;
						cellPoint.Y = row - this.firstRow;
						for (int column = this.firstColumnIndex; column <= this.lastColumnIndex; column++)
						{
							cellPoint.X = column - this.firstColumnIndex;
							if (!this.TryMapPoint(cellPoint, ref sourcePoint))
							{
								continue;
							}
							int sourceRow = (int)(long)Math.Round(sourcePoint.Y);
							int sourceColumn = (int)(long)Math.Round(sourcePoint.X);
							if (sourceRow < 0 || sourceRow >= this.cellRows || sourceColumn < 0 || sourceColumn >= this.cellColumns)
							{
								continue;
							}
							this.destColumn = column - this.columnOffset;
							if (this.destColumn < 0 || this.destColumn >= width || this.destRow >= height)
							{
								continue;
							}
							double rowFraction = sourceRow - sourcePoint.Y;
							double columnFraction = sourceColumn - sourcePoint.X;
							int neighbourRow;
							double rowNear;
							double rowFar;
							if (rowFraction > 0.0)
							{
								neighbourRow = sourceRow - 1;
								if (neighbourRow < 0)
								{
									neighbourRow = sourceRow;
									rowNear = 1.0;
									rowFar = 0.0;
								}
								else
								{
									rowNear = 1.0 - rowFraction;
									rowFar = rowFraction;
								}
							}
							else if (rowFraction < 0.0)
							{
								neighbourRow = sourceRow + 1;
								if (neighbourRow >= this.cellRows)
								{
									neighbourRow = sourceRow;
									rowNear = 1.0;
									rowFar = 0.0;
								}
								else
								{
									rowNear = 1.0 + rowFraction;
									rowFar = -rowFraction;
								}
							}
							else
							{
								neighbourRow = sourceRow;
								rowNear = 1.0;
								rowFar = 0.0;
							}
							int neighbourColumn;
							double columnNear;
							double columnFar;
							if (columnFraction > 0.0)
							{
								neighbourColumn = sourceColumn - 1;
								if (neighbourColumn < 0)
								{
									neighbourColumn = sourceColumn;
									columnNear = 1.0;
									columnFar = 0.0;
								}
								else
								{
									columnNear = 1.0 - columnFraction;
									columnFar = columnFraction;
								}
							}
							else if (columnFraction < 0.0)
							{
								neighbourColumn = sourceColumn + 1;
								if (neighbourColumn >= this.cellColumns)
								{
									neighbourColumn = sourceColumn;
									columnNear = 1.0;
									columnFar = 0.0;
								}
								else
								{
									columnNear = 1.0 + columnFraction;
									columnFar = -columnFraction;
								}
							}
							else
							{
								neighbourColumn = sourceColumn;
								columnNear = 1.0;
								columnFar = 0.0;
							}
							double weightSame = columnNear * rowNear;
							double weightNextColumn = columnFar * rowNear;
							double weightNextRow = rowFar * columnNear;
							double weightDiagonal = rowFar * columnFar;
							int offsetSame = sourceRow * this.rowStride + 3 * sourceColumn;
							int offsetNextColumn = sourceRow * this.rowStride + 3 * neighbourColumn;
							int offsetNextRow = neighbourRow * this.rowStride + 3 * sourceColumn;
							int offsetDiagonal = neighbourRow * this.rowStride + 3 * neighbourColumn;
							// Alpha indices use cellColumns bytes per row, unlike the padded
							// colour offsets above.
							int alphaSame = sourceRow * this.cellColumns + sourceColumn;
							int alphaNextColumn = sourceRow * this.cellColumns + neighbourColumn;
							int alphaNextRow = neighbourRow * this.cellColumns + sourceColumn;
							int alphaDiagonal = neighbourRow * this.cellColumns + neighbourColumn;
							// Alpha is blended with the same four weights as the colours and
							// clamped the same way.
							ushort alpha = (ushort)(long)Math.Round(sourceAlpha[alphaSame] * weightSame + sourceAlpha[alphaNextColumn] * weightNextColumn + sourceAlpha[alphaNextRow] * weightNextRow + sourceAlpha[alphaDiagonal] * weightDiagonal);
							if (alpha > 255)
							{
								alpha = 255;
							}
							alphaOutput[alphaRowStart + this.destColumn] = (byte)alpha;
							for (int channel = 0; channel < 3; channel++)
							{
								int value = (int)(long)Math.Round(sourcePixels[offsetSame + channel] * weightSame + sourcePixels[offsetNextColumn + channel] * weightNextColumn + sourcePixels[offsetNextRow + channel] * weightNextRow + sourcePixels[offsetDiagonal + channel] * weightDiagonal);
								if (value > 255)
								{
									value = 255;
								}
								output[outputRowStart + 3 * this.destColumn + channel] = (byte)value;
							}
						}
					}
				}
			}
			// Gives the layer back the array it held on entry, now carrying the blended alpha.
			this.sourceLayer.alphaBuffer = alphaOutput;
		}

		/// <summary>
		/// Draws the reprojected layer into a 24-bit bitmap. The output is first filled with the
		/// transparent colour or with black; the layer's DrawExtent then renders sourceExtents[0]
		/// into a temporary cellColumns by cellRows bitmap, which is sampled quad by quad and freed
		/// at the end. Scanline pointers of both bitmaps are taken once, and bytes are read and
		/// written through Marshal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ResampleBitmap ([In] TBitmap bitmap, [In] LorlaRel.NDK.DRAROVEL_Extent extent, ref int width, ref int height)
		{
			LorlaRel.NDK.DRAROVEL_Point[] quad = new LorlaRel.NDK.DRAROVEL_Point[4];
			LorlaRel.NDK.DRAROVEL_Point cellPoint = new LorlaRel.NDK.DRAROVEL_Point();
			LorlaRel.NDK.DRAROVEL_Point sourcePoint = new LorlaRel.NDK.DRAROVEL_Point();
			this.lastOutputRow = height - 1;
			this.lastOutputColumn = width - 1;
			IntPtr[] outputLines = new IntPtr[height < 0 ? 0 : height];
			this.bitmapStride = (width + 1) * 3 / 4 << 2;
			// When the layer has no active transparent colour, black with rgbReserved 255 becomes
			// the transparent colour both here and on the layer.
			if (this.sourceLayer.internalTransparentColor.rgbReserved != 255)
			{
				this.transparentColor.rgbReserved = 255;
				this.transparentColor.rgbBlue = 0;
				this.transparentColor.rgbGreen = 0;
				this.transparentColor.rgbRed = 0;
				this.sourceLayer.internalTransparentColor = this.transparentColor;
			}
			TBitmap outputBitmap = bitmap;
			if (this.transparentColor.rgbReserved == 255)
			{
				for (int row = 0; row <= this.lastOutputRow; row++)
				{
					// Each scanline pointer is cached for the writes below; pixels are written as
					// blue, green, red.
					outputLines[row] = outputBitmap[row];
					IntPtr line = outputLines[row];
					int offset = 0;
					for (int column = 0; column <= this.lastOutputColumn; column++)
					{
						Marshal.WriteByte(line, offset, this.transparentColor.rgbBlue);
						offset++;
						Marshal.WriteByte(line, offset, this.transparentColor.rgbGreen);
						offset++;
						Marshal.WriteByte(line, offset, this.transparentColor.rgbRed);
						offset++;
					}
				}
			}
			else
			{
				// Here the output is cleared to black and the layer's transparent colour is marked
				// active.
				this.sourceLayer.internalTransparentColor.rgbReserved = 255;
				for (int row = 0; row <= this.lastOutputRow; row++)
				{
					outputLines[row] = outputBitmap[row];
					IntPtr line = outputLines[row];
					int offset = 0;
					for (int column = 0; column <= this.lastOutputColumn; column++)
					{
						Marshal.WriteByte(line, offset, 0);
						offset++;
						Marshal.WriteByte(line, offset, 0);
						offset++;
						Marshal.WriteByte(line, offset, 0);
						offset++;
					}
				}
			}
			this.ComputeGridLayout(extent, ref width, ref height);
			// Temporary source bitmap sized to the fetched block, in the 24-bit format the byte
			// offsets below assume.
			TBitmap sourceBitmap = new TBitmap();
			sourceBitmap.Width = this.cellColumns;
			sourceBitmap.Height = this.cellRows;
			sourceBitmap.PixelFormat = Borland.Vcl.TPixelFormat.pf24bit;
			IntPtr[] sourceLines = new IntPtr[this.cellRows < 0 ? 0 : this.cellRows];
			int extentIndex = 0;
			this.sourceLayer.setFileView(this.cellRect);
			this.sourceLayer.DrawExtent(this.sourceExtents[extentIndex], sourceBitmap);
			for (int row = 0; row <= this.cellRows - 1; row++)
			{
				sourceLines[row] = sourceBitmap[row];
			}
			for (int subRow = 0; subRow <= this.rowSubdivisions; subRow++)
			{
				for (int subColumn = 0; subColumn <= this.columnSubdivisions; subColumn++)
				{
					quad[0].X = subColumn * this.cellStepX + this.sourceExtents[extentIndex].XMin;
					if (subColumn > 0)
					{
						quad[0].X -= this.pixelsPerUnitX;
					}
					quad[0].Y = this.sourceExtents[extentIndex].YMin + subRow * this.cellStepY;
					if (subRow > 0)
					{
						quad[0].Y -= this.pixelsPerUnitY;
					}
					quad[1].X = quad[0].X;
					quad[1].Y = this.sourceExtents[extentIndex].YMin + (subRow + 1) * this.cellStepY;
					if (subRow < this.rowSubdivisions)
					{
						quad[1].Y += this.pixelsPerUnitY;
					}
					if (quad[1].Y > this.sourceExtents[extentIndex].YMax)
					{
						quad[1].Y = this.sourceExtents[extentIndex].YMax;
					}
					quad[2].X = (subColumn + 1) * this.cellStepX + this.sourceExtents[extentIndex].XMin;
					if (subColumn < this.columnSubdivisions)
					{
						quad[2].X += this.pixelsPerUnitX;
					}
					if (quad[2].X > this.sourceExtents[extentIndex].XMax)
					{
						quad[2].X = this.sourceExtents[extentIndex].XMax;
					}
					quad[2].Y = quad[1].Y;
					quad[3].X = quad[2].X;
					quad[3].Y = quad[0].Y;
					if (!this.PrepareQuad(quad))
					{
						continue;
					}
					for (int row = this.firstRow; row <= this.lastRow; row++)
					{
						this.destRow = row - this.rowOffset;
						if (this.destRow < 0 || this.destRow >= height)
						{
							continue;
						}
						// destRow counts up from the grid bottom while the cached lines are used
						// from the other end, so destRow 0 goes to line height - 1.
						IntPtr outputLine = outputLines[height - this.destRow - 1];
						cellPoint.Y = row - this.firstRow;
						for (int column = this.firstColumnIndex; column <= this.lastColumnIndex; column++)
						{
							cellPoint.X = column - this.firstColumnIndex;
							if (!this.TryMapPoint(cellPoint, ref sourcePoint))
							{
								continue;
							}
							// Source rows are flipped as in ResampleGrid, and rowFraction again
							// reduces to Y minus its rounded value.
							int sourceRow = (int)(this.cellRows - (long)Math.Round(sourcePoint.Y) - 1L);
							int sourceColumn = (int)(long)Math.Round(sourcePoint.X);
							if (sourceRow < 0 || sourceRow >= this.cellRows || sourceColumn < 0 || sourceColumn >= this.cellColumns)
							{
								continue;
							}
							this.destColumn = column - this.columnOffset;
							if (this.destColumn < 0 || this.destColumn >= width || this.destRow >= height)
							{
								continue;
							}
							double rowFraction = sourceRow + sourcePoint.Y - this.cellRows + 1.0;
							double columnFraction = sourceColumn - sourcePoint.X;
							int neighbourRow;
							double rowNear;
							double rowFar;
							if (rowFraction > 0.0)
							{
								neighbourRow = sourceRow - 1;
								if (neighbourRow < 0)
								{
									neighbourRow = sourceRow;
									rowNear = 1.0;
									rowFar = 0.0;
								}
								else
								{
									rowNear = 1.0 - rowFraction;
									rowFar = rowFraction;
								}
							}
							else if (rowFraction < 0.0)
							{
								neighbourRow = sourceRow + 1;
								if (neighbourRow >= this.cellRows)
								{
									neighbourRow = sourceRow;
									rowNear = 1.0;
									rowFar = 0.0;
								}
								else
								{
									rowNear = 1.0 + rowFraction;
									rowFar = -rowFraction;
								}
							}
							else
							{
								neighbourRow = sourceRow;
								rowNear = 1.0;
								rowFar = 0.0;
							}
							int neighbourColumn;
							double columnNear;
							double columnFar;
							if (columnFraction > 0.0)
							{
								neighbourColumn = sourceColumn - 1;
								if (neighbourColumn < 0)
								{
									neighbourColumn = sourceColumn;
									columnNear = 1.0;
									columnFar = 0.0;
								}
								else
								{
									columnNear = 1.0 - columnFraction;
									columnFar = columnFraction;
								}
							}
							else if (columnFraction < 0.0)
							{
								neighbourColumn = sourceColumn + 1;
								if (neighbourColumn >= this.cellColumns)
								{
									neighbourColumn = sourceColumn;
									columnNear = 1.0;
									columnFar = 0.0;
								}
								else
								{
									columnNear = 1.0 + columnFraction;
									columnFar = -columnFraction;
								}
							}
							else
							{
								neighbourColumn = sourceColumn;
								columnNear = 1.0;
								columnFar = 0.0;
							}
							double weightSame = columnNear * rowNear;
							double weightNextColumn = columnFar * rowNear;
							double weightNextRow = rowFar * columnNear;
							double weightDiagonal = rowFar * columnFar;
							// Byte offsets within a scanline; the neighbour row reuses them
							// through neighbourLine.
							int offsetSame = 3 * sourceColumn;
							int offsetNext = 3 * neighbourColumn;
							IntPtr line = sourceLines[sourceRow];
							IntPtr neighbourLine = sourceLines[neighbourRow];
							for (int channel = 0; channel < 3; channel++)
							{
								int value = (int)(long)Math.Round(Marshal.ReadByte(line, offsetSame + channel) * weightSame + Marshal.ReadByte(line, offsetNext + channel) * weightNextColumn + Marshal.ReadByte(neighbourLine, offsetSame + channel) * weightNextRow + Marshal.ReadByte(neighbourLine, offsetNext + channel) * weightDiagonal);
								if (value > 255)
								{
									value = 255;
								}
								Marshal.WriteByte(outputLine, 3 * this.destColumn + channel, (byte)value);
							}
						}
					}
				}
			}
			// The temporary bitmap is released through FreeObject, which takes its argument by
			// reference.
			object bitmapObject = sourceBitmap;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref bitmapObject);
		}

		/// <summary>
		/// Allocates the fixed-size work arrays: four corners per quad, three indices per triangle,
		/// two 2x2 matrices and two source windows. The transparent colour and rotation flag are
		/// read from the layer once, here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public RasterReprojector ([In] LorlaRel.NDK.DRAROVEL_LayerPixel layer)
		{
			this.sourceQuad = new LorlaRel.NDK.DRAROVEL_Point[4];
			this.targetQuad = new LorlaRel.NDK.DRAROVEL_Point[4];
			this.triangleIndexA = new int[3];
			this.triangleIndexB = new int[3];
			this.inverseMatrix = new double[2][];
			for (int index = 0; index < 2; index++)
			{
				this.inverseMatrix[index] = new double[2];
			}
			this.forwardMatrix = new double[2][];
			for (int index = 0; index < 2; index++)
			{
				this.forwardMatrix[index] = new double[2];
			}
			this.sourceExtents = new LorlaRel.NDK.DRAROVEL_Extent[2];
			this.sourceLayer = layer;
			this.transparentColor = this.sourceLayer.internalTransparentColor;
			this.isRotated = this.sourceLayer.baseRotation;
		}

		/// <summary>
		/// Releases the instance through the Delphi object helper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Destroy ()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		/// <summary>
		/// This and the members below forward class and object queries to TObjectHelper, passing
		/// either this instance or a ReprojectorClass reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Borland.Delphi.ComponentClassType GetClassType ()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetClassName (ReprojectorClass classRef)
		{
			return Borland.Delphi.TObjectHelper.ClassName(classRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool IsClassNamed (ReprojectorClass classRef, [In] string name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType GetClassParent (ReprojectorClass classRef)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(classRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.Type GetClassInfo (ReprojectorClass classRef)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(classRef);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InheritsFromClass (ReprojectorClass classRef, Borland.Delphi.ComponentClassType parentClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(classRef, parentClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MemberInfo FindMethodAddress (ReprojectorClass classRef, [In] string name)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(classRef, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMethodName (ReprojectorClass classRef, MemberInfo method)
		{
			return Borland.Delphi.TObjectHelper.MethodName(classRef, method);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress ([In] string name)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
		}

		/// <summary>
		/// Hands message to TObjectHelper.Dispatch for this object, passing it by reference.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage (ref object message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}
	}
}
