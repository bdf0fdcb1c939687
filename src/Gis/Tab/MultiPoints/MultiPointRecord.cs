/*
 * Writes a multipoint shape into a region record of a TAB storage stream and caches the shape's
 * first point. Write casts the record and streams every point as pixel coordinates into the
 * stream's overflow block. It records where those points start and how many bytes they took, then
 * fills in bounds, origin, first-point position and symbol index. ResetPhase picks the phase from
 * the shape type and runs CheckVisibility. TryGetFirstPoint keeps the first point it finds, so
 * later calls return that point even if Shape changes, and the nested factory creates new
 * instances.
 */
using System;

namespace Gis.Tab.MultiPoints {
    /// <summary>
    /// MultiPoint Shape.
    /// </summary>
    internal class MultiPointRecord : MapRendering.TabShapeRenderer
  {
    /// <summary>
    /// Set once TryGetFirstPoint has found a point; nothing in this class clears it afterwards.
    /// </summary>
    internal bool HasFirstPoint;
    /// <summary>
    /// Copy of the shape's first point, meaningful only while HasFirstPoint is true.
    /// </summary>
    internal LorlaRel.NDK.DRAROVEL_Point FirstPoint;
    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public MultiPointRecord()
    {
      HasFirstPoint = false;
      ObjectKey = 10;
    }

    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Write( [System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream,
                                [System.Runtime.InteropServices.In] Core.ShapeRecord record)
    {
      RegionRecords.RegionRecord region;
      int index, lastIndex;
      Storage.PointBlocks.PointBoundsBlock block;
      Borland.Vcl.TPoint pixel, firstPixel = default(Borland.Vcl.TPoint);
      LorlaRel.NDK.DRAROVEL_ShapeMultiPoint multiPoint;
      LorlaRel.NDK.DRAROVEL_Point point;

      // The caller must pass a RegionRecord and Shape must be a DRAROVEL_ShapeMultiPoint, or the casts
      // throw.
      region = (RegionRecords.RegionRecord)record;

      multiPoint = ( LorlaRel.NDK.DRAROVEL_ShapeMultiPoint )(Shape);
      // Subtype holds the point count, which also bounds the loop below; with zero points the loop
      // body never runs.
      region.Subtype = multiPoint.GetNumPoints();

      bool compact = record.IsCompactKind();

      block = stream.Overflow;
      // The block bounds are reset before its position is stored in RecordType2, so the record
      // points at where this shape's coordinates begin.
      block.ResetBlockBounds();
      ((region)).RecordType2 = block.GetAbsolutePosition();

      // The block gets Center as its last point before any of the shape's points are added, and
      // each AddPoint call below passes the compact flag read from the record.
      block.SetLastPoint(Center);

      for (index = 0, lastIndex = region.Subtype - 1; index <= lastIndex; index++)
      {
        // Points are read from part 0 only.
        point = multiPoint.GetPoint(0, index);

        pixel = stream.ToPixelPoint(point, false);
        if (index == 0)
        {
          // Left and Top set from the first pixel here are overwritten after the loop by the pixel
          // of the cached first point.
          region.Left = pixel.X;
          region.Top = pixel.Y;
        }

        block.AddPoint(pixel, compact);
      }

      // RecordSize is read after the loop, so it reflects the bytes the points added to the block.
      region.Origin = Center;
      ((region)).RecordSize = (uint)block.BytesWritten;

      region.NormalizeBounds( ScreenBounds );

      LorlaRel.NDK.DRAROVEL_Point firstPoint = new LorlaRel.NDK.DRAROVEL_Point() ;
      // When TryGetFirstPoint returns -1, firstPixel keeps its default and Left and Top become 0.
      if( TryGetFirstPoint( ref firstPoint ) != -1 ) {
        firstPixel = stream.ToPixelPoint( firstPoint, false );
      }
      region.Left = firstPixel.X;
      region.Top = firstPixel.Y;

      SymbolIndex = stream.GetSymbolIndex(Symbol);
      // The cast keeps only the low 8 bits, so a symbol index of 300 is stored as 44.
      region.Flags = (byte)(SymbolIndex);
    }

    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int ResetPhase( [System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream )
    {
      // Phase 53 marks a multipoint shape and any other shape type yields 0; CheckVisibility runs
      // in both cases.
      if ( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeMultiPoint )
        Phase = 53;
      else
        Phase = 0;

      CheckVisibility( stream );

      return Phase;
    }

    /// <summary>
    /// Get first point position.
    /// </summary>
    /// <param name="point">
    /// first point
    /// </param>
    /// <returns>
    /// -1 if no point exists, 0 otherwise
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public int TryGetFirstPoint( ref LorlaRel.NDK.DRAROVEL_Point point )
    {
      int count;
      LorlaRel.NDK.DRAROVEL_Point first = default(LorlaRel.NDK.DRAROVEL_Point);

      // A null Shape counts as zero points.
      if (Shape != null)
      {
        count = Shape.GetNumPoints();
        if (count > 0)
          first = Shape.GetPoint(0, 0);
      }
      else
        count = 0;

      // Caches only the first time a point is found; a point cached earlier wins over the current
      // Shape.
      if (!HasFirstPoint && count > 0)
      {
        FirstPoint = first;
        HasFirstPoint = true;
      }

      int result;
      if (!HasFirstPoint)
        result = -1;
      else
      {
        point = FirstPoint;
        result = 0;
      }

      return result; 
    }
      /// <summary>
      /// Class reference for the multipoint record type.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class MultiPointRecordFactory : MapRendering.TabShapeRenderer.TabShapeRendererClass
      {
          /// <summary>
          /// Custom instance
          /// </summary>
          public static MultiPointRecord.MultiPointRecordFactory Instance465;

          /// <inheritdoc/>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public MultiPointRecordFactory()
          {
              // Links the factory to the record type it creates and to the base renderer class.
              FInstanceTypeHandle = typeof(MultiPointRecord).TypeHandle;
              FClassParent = MapRendering.TabShapeRenderer.TabShapeRendererClass.Instance;
          }

          /// <inheritdoc/>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override object CreateInstance()
          {
              object result;
              result = new MultiPointRecord();
              return result;
          }

          /// <summary>
          /// <inheritdoc/>
          /// </summary>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static MultiPointRecordFactory()
          {
              // Builds the shared instance, then makes sure MultiPointRecord's static constructor
              // has run.
              Instance465 = new MultiPointRecordFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MultiPointRecord).TypeHandle);
          }
      }

      /// <summary>
      /// <inheritdoc/>
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static MultiPointRecord()
    {
      // Runs GisFileTAB's type initializer before this class is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
    }
  }
}
