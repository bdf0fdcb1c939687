/*
 * Writes a single point shape into a point record. The shape's first point becomes a pixel
 * position, the record's bounds shrink to that one pixel, and the stream's symbol index is stored
 * in the flags byte. ResetPhase selects phase 2 for point shapes and 0 otherwise, then refreshes
 * the screen bounds from the stream. The nested factory creates new instances.
 */
using System;

namespace Gis.Tab.Points {
    /// <summary>
    /// Point.
    /// </summary>
    internal class PointRecord : MapRendering.TabShapeRenderer
    {
    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public PointRecord()
    {
      ObjectKey = 1;
    }

    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Write( [System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream,
                                [System.Runtime.InteropServices.In] Core.ShapeRecord record)
    {
      PointRecords.PointRecord pointRecord;
      LorlaRel.NDK.DRAROVEL_ShapePoint pointShape;
      var pixel = (default(Borland.Vcl.TPoint));
      var point = (default(LorlaRel.NDK.DRAROVEL_Point));

      // A record of any other type makes this cast throw.
      pointRecord = (PointRecords.PointRecord)(record);
      // A shape that is not a DRAROVEL_ShapePoint leaves point at its default, so the record gets the
      // pixel of a zero point instead of failing.
      pointShape = Shape as LorlaRel.NDK.DRAROVEL_ShapePoint;

      if (pointShape != null)
        point = pointShape.GetPoint(0, 0);

      pixel = stream.ToPixelPoint(point, false);

      pointRecord.Point = pixel;

      // The bounds rectangle has zero size: a pixel at (120, 45) gives the rectangle (120, 45,
      // 120, 45).
      pointRecord.NormalizeBounds( LorlaRel.NDK.Units.GisFileTAB.MakeRect(pixel.X, pixel.Y, pixel.X, pixel.Y) );

      SymbolIndex = stream.GetSymbolIndex(Symbol);
      // Only the low 8 bits of the symbol index fit in Flags, so an index of 300 is stored as 44.
      pointRecord.Flags = (byte)(SymbolIndex);
    }

    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int ResetPhase( [System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream )
    {
      // Phase 2 is chosen only for point shapes; the screen bounds are refreshed whatever the
      // type.
      if ( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint )
        Phase = 2;
      else
        Phase = 0;

      UpdateScreenBounds( stream );

      return Phase;
    }
      /// <summary>
      /// Class reference for the point record type.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class PointRecordFactory : MapRendering.TabShapeRenderer.TabShapeRendererClass
      {
          /// <summary>
          /// Custom instance
          /// </summary>
          public static PointRecord.PointRecordFactory Instance471;

          /// <inheritdoc/>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public PointRecordFactory()
          {
              // Links the factory to PointRecord and to the base renderer class.
              FInstanceTypeHandle = typeof(PointRecord).TypeHandle;
              FClassParent = MapRendering.TabShapeRenderer.TabShapeRendererClass.Instance;
          }

          /// <inheritdoc/>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override object CreateInstance()
          {
              object result;
              result = new PointRecord();
              return result;
          }

          /// <summary>
          /// <inheritdoc/>
          /// </summary>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static PointRecordFactory()
          {
              // Builds the shared instance, then makes sure PointRecord's static constructor has
              // run.
              Instance471 = new PointRecordFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PointRecord).TypeHandle);
          }
      }
      /// <summary>
      /// <inheritdoc/>
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static PointRecord()
    {
      // Runs GisFileTAB's type initializer before this class is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
    }
  }
}
