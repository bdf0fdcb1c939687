/*
 * Writes a text label into a style record of a TAB storage stream. The label's bytes go to the
 * stream's overflow block, and the record receives their offset and length, the angle, alignment
 * and colors split into bytes. It also gets the pixel bounds of the rotated text box, the label
 * centre, the height and the font and pen indexes. SetStyle stores the style values and label
 * text, then UpdateScreenBounds rebuilds Extent from a box anchored at the shape's first point and
 * rotated by Angle. GetCenter derives the centre from that Extent once and caches it, and
 * ResetPhase chooses phase 17 for point shapes.
 */
using System;

namespace Gis.Tab.Records {
    /// <summary>
    /// MapInfo text label object.
    /// </summary>
    internal class PointLabelRecord : MapRendering.TabShapeRenderer
    {
    #region private
    /// <summary>
    /// Text.
    /// </summary>
    protected internal byte[] LabelBytes;

    /// <summary>
    /// Angle.
    /// </summary>
    protected internal double Angle;

    /// <summary>
    /// Height.
    /// </summary>
    protected internal double Height;

    /// <summary>
    /// Width.
    /// </summary>
    protected internal double Width;

    /// <summary>
    /// Centre.
    /// </summary>
    protected internal LorlaRel.NDK.DRAROVEL_Point Center2;

    protected internal double LineColorGreen;

    /// <summary>
    /// Specify if label centre already readed.
    /// </summary>
    protected internal bool IsCenterValid;

    /// <summary>
    /// Text color.
    /// </summary>
    protected internal int FillColor;

    /// <summary>
    /// Arrow color.
    /// </summary>
    protected internal int LineColor;

    /// <summary>
    /// Style.
    /// </summary>
    protected internal short StyleFlags;

    /// <summary>
    /// Copied as is into style.Count by Write; starts at 0.
    /// </summary>
    protected internal short Alignment;
    #endregion private

    #region override constructors
    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public PointLabelRecord()
    {
      LabelBytes=null;
      Angle=0.0;
      Height=0.0;
      Center2 = LorlaRel.NDK.Units.GisDefs.GisPoint(0.0,0.0);
      IsCenterValid=false;
      FillColor=0;
      LineColor=0xffffff;
      StyleFlags=0;
      Alignment=0;
      Width=0.0;
      ObjectKey = 4;
    }
    #endregion override constructors

    #region public override events
    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Write( [System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream,
                                [System.Runtime.InteropServices.In] Core.ShapeRecord record)
    {
      StyleRecords.StyleRecord style;
      Storage.PointBlocks.PointBoundsBlock block;
      int labelLength, labelOffset;
      Borland.Vcl.TPoint anchor;
      TabFileBounds.BoundingBox bounds = default(TabFileBounds.BoundingBox);
      LorlaRel.NDK.DRAROVEL_Extent extent;
      Borland.Vcl.TPoint pixel, screen;
      uint fillBits0;
      byte fillByte0;
      uint fillBits1;
      byte fillByte1;
      uint fillBits2;
      byte fillByte2;
      uint lineBits0;
      byte lineByte0;
      uint lineBits1;
      byte lineByte1;
      uint lineBits2;
      byte lineByte2;

      anchor = stream.ToPixelPoint( Shape.GetPoint(0,0), false);

      block = stream.Overflow;
      block.ResetBlockBounds();
      // The position is taken after the reset and before the label bytes are written, so it is the
      // label's start offset.
      labelOffset=block.GetAbsolutePosition();

      byte[] label = LabelBytes;
      labelLength = label!=null ? label.Length : 0;

      // Without label bytes, the offset is set to 0 and nothing goes into the block.
      if (labelLength > 0)
        block.WriteBytes(labelLength, LabelBytes);
      else
        labelOffset=0;

      // The record must be a StyleRecord or this cast throws.
      style = (StyleRecords.StyleRecord)(record);
      (( style )).RecordType2=labelOffset ;
      (( style )).RecordSize=(uint)(labelLength);

      style.Layer=StyleFlags ;
      // Stored in tenths of a degree with Math.Round's default round-to-even: an angle of 45.25
      // gives 452.5, which rounds to 452.
      style.Weight=(int) ( Math.Round(Angle * 10.0) );
      style.Count=Alignment ;

      // Each color is split into its three low bytes and the top byte is dropped: FillColor
      // 0x00332211 gives Visible 0x11, Locked 0x22 and Hidden 0x33.
      fillBits0 = (uint)( FillColor );
      fillByte0 = (byte)( fillBits0        );
      style.Visible=fillByte0 ;
      fillBits1 = (uint)( FillColor );
      fillByte1 = (byte)( fillBits1 >> 8   );
      style.Locked=fillByte1 ;
      fillBits2 = (uint)( FillColor );
      fillByte2 = (byte)( fillBits2 >> 16  );
      style.Hidden=fillByte2 ;

      lineBits0 = (uint)( LineColor );
      lineByte0 = (byte)( lineBits0       );
      style.Pattern=lineByte0 ;
      lineBits1 = (uint)( LineColor );
      lineByte1 = (byte)( lineBits1 >> 8 );
      style.Transparency=lineByte1 ;
      lineBits2 = (uint)( LineColor );
      lineByte2 = (byte)( lineBits2 >> 16);
      style.Opacity=lineByte2 ;

      // Passing null refreshes only Extent and leaves ScreenBounds alone; the pixel bounds are
      // built below from the two Extent corners instead.
      UpdateScreenBounds( null );
      extent = Extent;

      pixel = stream.ToPixelPoint( LorlaRel.NDK.Units.GisDefs.GisPoint(extent.XMin,extent.YMin), false);
      bounds.XMin= pixel.X;
      bounds.YMin = pixel.Y ;
      pixel = stream.ToPixelPoint( LorlaRel.NDK.Units.GisDefs.GisPoint(extent.XMax,extent.YMax), false);
      bounds.XMax= pixel.X;
      bounds.YMax = pixel.Y ;

      // Must follow the Extent refresh above, since the first call computes Center2 from Extent;
      // the return value is not needed because Center2 is read directly.
      GetCenter();
      pixel = stream.ToPixelPoint(Center2, false);
      style.PointX=pixel.X ;
      style.PointY=pixel.Y ;

      // Height becomes a screen distance by converting the point (0, Height) and keeping its Y.
      screen = stream.ToScreenPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(0,Height));
      style.Height = screen.Y;
      FontIndex = stream.GetFontIndex(Font);
      // Font and pen indexes are truncated to one byte, here and in Priority below.
      style.Symbol= (byte)(FontIndex) ;

      style.NormalizeBounds(bounds);
      LineFlags = stream.GetPenIndex(Pen);
      style.Priority = (byte)( LineFlags );
    }

    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int ResetPhase( [System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream )
    {
      // Phase 17 for point shapes and 0 otherwise; the screen bounds are refreshed with the stream
      // in either case.
      if ( Shape.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint )
        Phase = 17;
      else
        Phase = 0;

      UpdateScreenBounds( stream );

      return Phase;
    }
    #endregion public override events

    #region protected internal methods
    /// <summary>
    /// Get label centre.
    /// </summary>
    /// <returns>
    /// point
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public LorlaRel.NDK.DRAROVEL_Point GetCenter()
    {
      LorlaRel.NDK.DRAROVEL_Point point;
      LorlaRel.NDK.DRAROVEL_Extent extent;

      // Computed only on the first call: an Extent from (0, 0) to (10, 4) gives a centre of (5,
      // 2), and later Extent changes are ignored.
      if (!IsCenterValid) {
        // UpdateScreenBounds with null updates Extent without needing a stream.
        UpdateScreenBounds(null);
        extent = Extent;
        Center2.X = ( extent.XMin + extent.XMax ) / 2;
        Center2.Y = ( extent.YMin + extent.YMax ) / 2;
        IsCenterValid = true;
      }

      point = Center2;

      return point;
    }
    #endregion protected internal methods

    #region public methods
    /// <summary>
    /// Set label style.
    /// </summary>
    /// <param name="angle">
    /// rotation
    /// </param>
    /// <param name="height">
    /// height
    /// </param>
    /// <param name="width">
    /// width
    /// </param>
    /// <param name="textColor">
    /// text color
    /// </param>
    /// <param name="arrowColor">
    /// arrow color
    /// </param>
    /// <param name="alignment">
    /// alignment
    /// </param>
    /// <param name="shieldColor">
    /// shield color
    /// </param>
    /// <param name="fixedShieldColor">
    /// fixed shield color
    /// </param>
    /// <param name="shape">
    /// shape
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void SetStyle([System.Runtime.InteropServices.In] double angle,
                          [System.Runtime.InteropServices.In] double height,
                          [System.Runtime.InteropServices.In] double width,
                          [System.Runtime.InteropServices.In] int textColor,
                          [System.Runtime.InteropServices.In] int arrowColor,
                          [System.Runtime.InteropServices.In] int alignment,
                          [System.Runtime.InteropServices.In] int shieldColor,
                          [System.Runtime.InteropServices.In] int fixedShieldColor,
                          [System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape shape)
    {
      Angle=angle;
      Height=height;
      Width=width;
      FillColor=textColor;
      LineColor=arrowColor;
      // Clears bits 512 and 1024 (mask 1536) before setting one of them: alignment 1 sets 512, 2
      // sets 1024, and any other value leaves both clear.
      StyleFlags&=(~1536);
      if (alignment == 1)
        StyleFlags|=512;
      else if (alignment == 2)
        StyleFlags|=1024;

      // Also clears bits 2048 and 4096 (6144), then bits 8192 and 16384 (24576).
      StyleFlags&=(~6144);
      StyleFlags&=(~24576);

      // The label text comes from the shape argument, while the bounds below are built from the
      // Shape property.
      LabelBytes=LorlaRel.NDK.Units.GisDefs.ConvertAnsiString( shape.GetLabel() );
      // Recomputes Extent with the new angle, size and text; when Width is 0, this also fixes an
      // estimated width into Width.
      UpdateScreenBounds( null );
    }
    #endregion public methods

    #region public override methods
    /// <inheritdoc/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void UpdateScreenBounds( [System.Runtime.InteropServices.In] TabFileStorage.TabFileStream stream )
    {
      int index;
      double originX, originY, rotatedX, sinAngle, cosAngle, rotatedY;
      double[] cornersX = new double[4];
      double[] cornersY = new double[4];
      LorlaRel.NDK.DRAROVEL_Point origin;

      // The shape's first point is the lower-left corner of the unrotated box and the pivot of the
      // rotation.
      origin = Shape.GetPoint(0,0);
      originX=origin.X;
      originY=origin.Y;
      // Angle is in degrees; multiplying by pi/180 gives radians.
      sinAngle = Borland.Delphi.Units.System.Sin( Math.PI * ( Angle / 180.0 ) ) ;
      cosAngle = Borland.Delphi.Units.System.Cos( Math.PI * ( Angle / 180.0 ) ) ;

      Borland.Vcl.TPoint pixel;

      // The estimate is stored in Width, so it stays for later calls: Height 10 with 5 label bytes
      // gives 0.6 * 10 * 5 = 30. With no label, Width stays 0 and the box has zero width.
      if (Width == 0)
      {
        byte[] label = LabelBytes;
        if ( (label!=null ? label.Length : 0) > 0)
          Width = ( 0.6 * Height ) * ( LabelBytes!=null ? LabelBytes.Length : 0 );
      }

      cornersX[0] = originX         ; cornersY[0] = originY          ;
      cornersX[1] = originX+Width   ; cornersY[1] = originY          ;
      cornersX[2] = originX+Width   ; cornersY[2] = originY+Height   ;
      cornersX[3] = originX         ; cornersY[3] = originY+Height   ;

      // Extent starts as the origin point alone, and the loop then widens it to take in every
      // rotated corner.
      NormalizeExtent( LorlaRel.NDK.Units.GisDefs.GisExtent(originX,originY,originX,originY) );

      index = 0;
      // Each corner is rotated about the origin with the standard 2D rotation: at Angle 90, Width
      // 30 and Height 10 from origin (0, 0), the corners map to (0, 0), (0, 30), (-10, 30) and
      // (-10, 0), up to floating-point rounding, giving an Extent from (-10, 0) to (0, 30).
      do {
        rotatedX = originX + ( ( cornersX[index] - originX ) * cosAngle ) - ( ( cornersY[index] - originY ) * sinAngle );
        rotatedY = originY + ( ( cornersX[index] - originX ) * sinAngle ) + ( ( cornersY[index] - originY ) * cosAngle );

        if (rotatedX < Extent.XMin) Extent.XMin = rotatedX ;
        if (rotatedX > Extent.XMax) Extent.XMax = rotatedX ;
        if (rotatedY < Extent.YMin) Extent.YMin = rotatedY ;
        if (rotatedY > Extent.YMax) Extent.YMax = rotatedY ;

        index = index + 1;
      } while ( index!=4 );

      // With a null stream, only Extent changes and ScreenBounds keeps its previous value.
      if (stream != null) {
        pixel = stream.ToPixelPoint( LorlaRel.NDK.Units.GisDefs.GisPoint(Extent.XMin,Extent.YMin), false);
        ScreenBounds.XMin= pixel.X ;
        ScreenBounds.YMin = pixel.Y ;
        pixel = stream.ToPixelPoint( LorlaRel.NDK.Units.GisDefs.GisPoint(Extent.XMax,Extent.YMax), false);
        ScreenBounds.XMax= pixel.X ;
        ScreenBounds.YMax = pixel.Y ;
      }
    }
    #endregion public override methods

      #region definitions
      /// <summary>
      /// Class reference for the text label record type.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class PointLabelFactory : MapRendering.TabShapeRenderer.TabShapeRendererClass
      {
          /// <summary>
          /// Custom instance
          /// </summary>
          public static PointLabelRecord.PointLabelFactory Instance61;

          /// <inheritdoc/>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public PointLabelFactory()
          {
              // Links the factory to PointLabelRecord and to the base renderer class.
              FInstanceTypeHandle = typeof(PointLabelRecord).TypeHandle;
              FClassParent = MapRendering.TabShapeRenderer.TabShapeRendererClass.Instance;
          }

          /// <inheritdoc/>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override object CreateInstance()
          {
              object result;
              result = new PointLabelRecord();

              return result;
          }

          /// <summary>
          /// <inheritdoc/>
          /// </summary>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static PointLabelFactory()
          {
              // Builds the shared instance, then makes sure PointLabelRecord's static constructor
              // has run.
              Instance61 = new PointLabelFactory();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PointLabelRecord).TypeHandle);
          }
      }
      #endregion definitions

      /// <summary>
      /// <inheritdoc/>
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static PointLabelRecord()
    {
      // Runs GisFileTAB's type initializer before this class is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
    }
  }
}
