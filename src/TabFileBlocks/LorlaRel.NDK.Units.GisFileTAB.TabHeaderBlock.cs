/*
 * Keeps the fields of a TAB file header block in memory, turns map coordinates into clamped
 * integer screen coordinates and back, and writes the header into the block buffer. SetExtent
 * fixes the scale and offset that MapToScreen and ScreenToMap both use, so it must run before
 * coordinates are converted. MapToScreen records any clamping in ClipOccurred, which stays set
 * until it is assigned again. CommitToFile writes the fields in a fixed order after a 58-byte
 * table and a marker at offset 256, then hands over to the base class. HeaderBlockInfo is the
 * class descriptor that builds instances of this block.
 */
namespace TabFileBlocks
{
    using System ;
    using System.Runtime.InteropServices ;
    using System.Runtime.CompilerServices ;
    using System.Windows.Forms ;
    using Borland.Vcl ;
    using LorlaRel.NDK ;
    using LorlaRel.NDK.Units ;

    /// <summary>
    /// Header block whose scalar fields mirror the header layout written by CommitToFile;
    /// projection details live in the Projection struct.
    /// </summary>
    internal class TabHeaderBlock : Binary.BlockStream
    {

        #region Fields
        /// <summary>
        /// Struct holding two arrays; the constructor allocates them before any element is set.
        /// </summary>
        protected internal TabFileStructs.ProjectionState Projection ;
        public ushort HeaderSize ;
        public ushort BlockSize ;
        public double UnitScale ;
        public int    MaxScreenX ;
        public int    MaxScreenY ;
        public int    MinScreenX ;
        public int    MinScreenY ;
        /// <summary>
        /// Set by MapToScreen when a coordinate was clamped and ignoreClip was false; nothing here
        /// clears it except the constructor.
        /// </summary>
        public bool   ClipOccurred ;
        public int    ObjectCount ;
        public int    IndexCount ;
        public int    PartCount ;
        public int    LabelCount ;
        public int    PenCount ;
        public int    OffsetCount ;
        public int    SymbolCount ;
        public int    FontCount ;
        public byte   DefaultLayer ;
        public byte   ColorIndex ;
        public byte   Precision ;
        public byte   Rotation ;
        public byte   FillPattern ;
        public byte   Marker ;
        public byte   DisplayMode ;
        public byte   Smoothing ;
        public byte   Transparency ;
        public byte   Visibility ;
        public ushort RecordCount ;
        /// <summary>
        /// ScaleX, ScaleY, OffsetX and OffsetY define screen = map * scale + offset, with the sign
        /// flips chosen by Rotation.
        /// </summary>
        public double ScaleX ;
        public double ScaleY ;
        public double OffsetX ;
        public double OffsetY ;
        #endregion

        #region Constructors

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TabHeaderBlock(
            [In] [DefaultParameterValue( BlockModes.AccessMode.NONE )]
            BlockModes.AccessMode mode,
            [In] [DefaultParameterValue( true )]
            bool autoFree
        )
            : 
            base( mode, true ) 

        {
           // Must run first, because the loops below index AffineParams and SpheroidParams.
           Projection.AllocateArrays();
           HeaderSize = 500 ;
           BlockSize = 512 ;
           UnitScale = 1 ;
           // Screen bounds start inverted, with max at the lowest and min at the highest allowed
           // screen value.
           MaxScreenX = -1000000000 ;
           MaxScreenY = -1000000000 ;
           MinScreenX = 1000000000 ;
           MinScreenY = 1000000000 ;
           ClipOccurred = false ;
           ObjectCount = 0 ;
           IndexCount = 0 ;
           PartCount = 0 ;
           LabelCount = 0 ;
           PenCount = 0 ;
           OffsetCount = 0 ;
           SymbolCount = 0 ;
           FontCount = 0 ;
           DefaultLayer = 7 ;
           ColorIndex = 0 ;
           Precision = 3 ;
           Rotation = 1 ;
           FillPattern = 0 ;
           Marker = 57 ;
           DisplayMode = 0 ;
           Smoothing = 0 ;
           Transparency = 0 ;
           Visibility = 0 ;
           RecordCount = 0 ;
           Projection.DatumId = 0 ;
           Projection.ProjectionId = 0 ;
           Projection.UnitId = 7 ;
           // Default mapping before SetExtent: with Rotation 1, map X 1.5 becomes screen X 1500.
           ScaleX = 1000 ;
           ScaleY = 1000 ;
           OffsetX = 0 ;
           OffsetY = 0 ;
           {
              // Zeroes all 6 affine parameters; the next loop zeroes all 5 spheroid parameters.
              Int32 T_ = 0 ;
              do {
                 Projection.AffineParams[T_] = 0 ;
                 ++ T_ ;
              } while ( T_  !=  6 );
           }
           Projection.Scale = 0.0 ;
           Projection.FalseEasting = 0.0 ;
           Projection.FalseNorthing = 0.0 ;
           {
              Int32 T_ = 0 ;
              do {
                 Projection.SpheroidParams[T_] = 0 ;
                 ++ T_ ;
              } while ( T_  !=  5 );
           }
           Projection.BoundsCount = 0 ;
           Projection.Zone = 7 ;
           Projection.Latitude = 0 ;
           Projection.Longitude = 0 ;
           Projection.StandardParallel1 = 0 ;
           Projection.StandardParallel2 = 0 ;
           Projection.OriginLatitude = 0 ;
           Projection.OriginLongitude = 0 ;

        }
        #endregion

        #region Methods
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override    int InitNewBlock( 
            [In] LorlaRel.NDK.DRAROVEL_BufferedFileStream stream,
            [In] int                  offset,
            [In] [DefaultParameterValue( 0 )]
            int                  size 
        )
        {
           Int32 i ;
           // If the base class cannot set up the block, returns -1 before any field is reset.
           if ( 0 != base.InitNewBlock( stream, offset, size) )
              return (-1) ;
           // Same defaults as the constructor, plus Projection.ParamCount; ClipOccurred, Zone and
           // the latitude and longitude fields keep their current values.
           HeaderSize = 500 ;
           BlockSize = 512 ;
           UnitScale = 1 ;
           MaxScreenX = -1000000000 ;
           MaxScreenY = -1000000000 ;
           MinScreenX = 1000000000 ;
           MinScreenY = 1000000000 ;
           ObjectCount = 0 ;
           IndexCount = 0 ;
           PartCount = 0 ;
           LabelCount = 0 ;
           PenCount = 0 ;
           OffsetCount = 0 ;
           SymbolCount = 0 ;
           FontCount = 0 ;
           DefaultLayer = 7 ;
           ColorIndex = 0 ;
           Precision = 3 ;
           Rotation = 1 ;
           FillPattern = 0 ;
           Marker = 57 ;
           DisplayMode = 0 ;
           Smoothing = 0 ;
           Transparency = 0 ;
           Visibility = 0 ;
           RecordCount = 0 ;
           Projection.DatumId = 0 ;
           Projection.ProjectionId = 0 ;
           Projection.UnitId = 7 ;
           Projection.ParamCount = 0 ;
           ScaleX = 1000 ;
           ScaleY = 1000 ;
           OffsetX = 0 ;
           OffsetY = 0 ;
           i = 0 ;
           do {
              Projection.AffineParams[i] = 0 ;
              ++ i ;
           } while ( i  !=  6 );
           Projection.Scale = 0.0 ;
           Projection.FalseEasting = 0.0 ;
           Projection.FalseNorthing = 0.0 ;
           i = 0 ;
           do {
              Projection.SpheroidParams[i] = 0 ;
              ++ i ;
           } while ( i  !=  5 );
           Projection.BoundsCount = 0 ;
           // Puts the 58-byte lookup table at the start of the new block, as CommitToFile does.
           SetPosition( 0 );
           WriteBytes( 58, LorlaRel.NDK.Units.GisFileTAB.TabLookupTable );
           return 0 ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetExtent(
            [In]
            ref LorlaRel.NDK.DRAROVEL_Extent extent
        )
        {
           // A zero-width range would divide by zero below, so it is widened by 1 on each side,
           // e.g. 5..5 becomes 4..6.
           if ( extent.XMax  ==  extent.XMin )
           {
              extent.XMin = -1 + extent.XMin ;
              extent.XMax = 1.0 + extent.XMax ;
           }
           if ( extent.YMax  ==  extent.YMin )
           {
              extent.YMin = -1 + extent.YMin ;
              extent.YMax = 1.0 + extent.YMax ;
           }
           // Maps the extent onto -1000000000..1000000000: for X 0..100, ScaleX = 20000000 and
           // OffsetX = -1000000000, so 0 maps to -1000000000 and 100 to 1000000000.
           ScaleX = 2000000000 / ( extent.XMax - extent.XMin ) ;
           ScaleY = 2000000000 / ( extent.YMax - extent.YMin ) ;
           OffsetX = -1 * ScaleX * (extent.XMax + extent.XMin) / 2 ;
           OffsetY = -1 * ScaleY * (extent.YMax + extent.YMin) / 2 ;
           // Screen bounds are reset to inverted values, because any earlier ones were measured
           // under the old scale.
           MaxScreenX = -1000000000 ;
           MaxScreenY = -1000000000 ;
           MinScreenX = 1000000000 ;
           MinScreenY = 1000000000 ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public LorlaRel.NDK.DRAROVEL_Point ScreenToMap(
            [In]
            Borland.Vcl.TPoint point
        )
        {
           LorlaRel.NDK.DRAROVEL_Point result = new LorlaRel.NDK.DRAROVEL_Point() ;

           // With no buffer the point stays (0, 0).
           if ( null  !=  base.buffer )
           {
              // Rotation 0, 2 and 3 use the negated X mapping, so X is recovered with the matching
              // inverse.
              if (
                 2  ==  Rotation
                 || 3  ==  Rotation
                 || 0  ==  Rotation
              )
              {
                 // Inverts x = -X * ScaleX - OffsetX, which gives X = -(x + OffsetX) / ScaleX.
                 result.X = -1 * ( point.X + OffsetX ) / ScaleX ;
              }
              else
              {
                 result.X = ( point.X - OffsetX ) / ScaleX ;
              }

              if (
                 3  ==  Rotation
                 || 4  ==  Rotation
                 || 0  ==  Rotation
              )
              {
                 // Rotation 0, 3 and 4 negate Y, mirroring the X case.
                 result.Y = -1 * ( point.Y + OffsetY ) / ScaleY ;
              }
              else
              {
                 result.Y = ( point.Y - OffsetY ) / ScaleY ;
              }

           }
           

           return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Borland.Vcl.TPoint MapToScreen(
            [In]
            LorlaRel.NDK.DRAROVEL_Point point,
            [In] [DefaultParameterValue( false )]
            bool ignoreClip
        )
        {
           Double x ;
           Double y ;
           bool  clipped = false ;
           Borland.Vcl.TPoint result = new Borland.Vcl.TPoint() ;

           // With no buffer the result stays (0, 0) and ClipOccurred is left unchanged.
           if ( null  !=  base.buffer )
           {
              // These Rotation tests must stay in step with the ones in ScreenToMap, or a round
              // trip will not return the same point.
              if (
                 2  ==  Rotation
                 || 3  ==  Rotation
                 || 0  ==  Rotation
              )
              {
                 x = -1 * point.X * ScaleX  - OffsetX ;
              }
              else
              {
                 x = point.X * ScaleX  + OffsetX ;
              }

              if (
                 3  ==  Rotation
                 || 4  ==  Rotation
                 || 0  ==  Rotation
              )
              {
                 y = -1 * point.Y * ScaleY  - OffsetY ;
              }
              else
              {
                 y = point.Y * ScaleY  + OffsetY ;
              }

              clipped = false ;
              // Clamps to the same plus or minus 1000000000 range that SetExtent targets, so
              // values that overflow or fall outside the extent still fit in Int32.
              if ( x < -1000000000 )
              {
                 x = -1000000000 ;
                 clipped = true ;
              }
              if ( x > 1000000000 )
              {
                 x = 1000000000 ;
                 clipped = true ;
              }
              if ( y < -1000000000 )
              {
                 y = -1000000000 ;
                 clipped = true ;
              }
              if ( y > 1000000000 )
              {
                 y = 1000000000 ;
                 clipped = true ;
              }
              // Math.Round rounds halves to even by default, so 2.5 gives 2 and 3.5 gives 4.
              result.X = (Int32)(Int64)System.Math.Round( x );
              result.Y = (Int32)(Int64)System.Math.Round( y );
              // ignoreClip lets a caller convert a point without marking the header as clipped.
              if ( clipped  &&  ! ignoreClip )
                 ClipOccurred = true ;
           }
           

           return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int GetAttributeCode(
            [In]
            int index
        )
        {
           if ( null  ==  base.buffer )
              return (-1) ;
           // Only indexes 0 to 255 are valid; anything else, or a missing buffer, gives -1.
           if ( index < 0 || index > 255 )
              return (-1) ;
           // Returns the low 7 bits; a byte of 0xC5 gives 69.
           return base.buffer[ index] & 127 ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsAttributeSet(
            [In]
            int index
        )
        {
           bool  result = false ;

           if ( null  !=  base.buffer )
           {
              if ( index >= 0 && index <= 255 )
              {
                 // The high bit is the flag; 0xC5 gives true and 0x45 gives false.
                 if ( 0 != ( base.buffer[ index] & 128 ) )
                 {
                    result = true ;
                 } 
                 else 
                 {
                    result = false ;
                 } 
              }

           }

           return result;

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override   void CommitToFile()
        {
           // Writes nothing unless a buffer exists and BlockSize is 512.
           if ( null  ==  base.buffer  ||  512 != BlockSize )
              return;

           SetPosition( 0 );
           WriteBytes( 58, LorlaRel.NDK.Units.GisFileTAB.TabLookupTable );
           // Marker is reset to 57 before being written below.
           Marker = 57 ;
           // The header fields follow a 4-byte value at offset 256.
           SetPosition( 256 );
           WriteInt32( 42424242 );
           // With projection bounds present and HeaderSize below 500, only the table and the value
           // at 256 are written, and base.CommitToFile is not called.
           if ( Projection.BoundsCount > 0  &&  HeaderSize < 500 )
              return ;

           // By the widths written, HeaderSize is at 260, the constant 512 at 262, UnitScale at
           // 264 and the four screen bounds from 272 to 288.
           WriteInt16( (short)HeaderSize );
           WriteInt16( 512 );
           WriteDouble( UnitScale ) ;
           WriteInt32( MaxScreenX );
           WriteInt32( MaxScreenY );
           WriteInt32( MinScreenX );
           WriteInt32( MinScreenY );
           WriteZeros( 16 );
           // The eight counts come after 16 zero bytes and fill offsets 304 to 336.
           WriteInt32( ObjectCount );
           WriteInt32( IndexCount );
           WriteInt32( PartCount );
           WriteInt32( LabelCount );
           WriteInt32( PenCount );
           WriteInt32( OffsetCount );
           WriteInt32( SymbolCount );
           WriteInt32( FontCount );
           // The ten single-byte settings follow 14 zero bytes, at offsets 350 to 360.
           WriteZeros( 14 );
           WriteByte( DefaultLayer );
           WriteByte( ColorIndex );
           WriteByte( Precision );
           WriteByte( Rotation );
           WriteByte( FillPattern );
           WriteByte( Marker );
           WriteByte( DisplayMode );
           WriteByte( Smoothing );
           WriteByte( Transparency );
           WriteByte( Visibility );
           // RecordCount and ParamCount are cast to short, so values above 32767 are stored with
           // the same 16 bits.
           WriteInt16( (short)RecordCount );
           WriteInt16( (short)Projection.ParamCount );
           WriteZeros( 1 );
           WriteByte( Projection.DatumId );
           WriteByte( Projection.ProjectionId );
           WriteByte( Projection.UnitId );
           // The scale and offset doubles start at 368; with the 6 affine, 3 projection and 5
           // spheroid doubles, this fixed part ends at 512.
           WriteDouble( ScaleX ) ;
           WriteDouble( ScaleY ) ;
           WriteDouble( OffsetX ) ;
           WriteDouble( OffsetY ) ;
           {
              Int32 T_ = 0 ;
              do {
                 WriteDouble( Projection.AffineParams[T_] );
                 ++ T_ ;
              } while ( T_  !=  6 );
           }
           WriteDouble( Projection.Scale );
           WriteDouble( Projection.FalseEasting );
           WriteDouble( Projection.FalseNorthing );
           {
              Int32 T_ = 0 ;
              do {
                 WriteDouble( Projection.SpheroidParams[T_] );
                 ++ T_ ;
              } while ( T_  !=  5 );
           }
           // The bounds section is written after offset 512 only when BoundsCount is above zero: a
           // 1, the zone, 6 zero bytes, six doubles and 456 zero bytes.
           if ( Projection.BoundsCount > 0 )
           {
              WriteByte( 1 );
              WriteByte( Projection.Zone );
              WriteZeros( 6 );
              WriteDouble( Projection.Latitude );
              WriteDouble( Projection.Longitude );
              WriteDouble( Projection.StandardParallel1 );
              WriteDouble( Projection.StandardParallel2 );
              WriteDouble( Projection.OriginLatitude );
              WriteDouble( Projection.OriginLongitude );
              WriteZeros( 456 );
           }
           // The base class is called only after every field has been written.
           base.CommitToFile();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override   void InitBlockFromData(
            [In]
            byte[] data,
            [In]
            int    offset,
            [In]
            int    size,
            [In] [DefaultParameterValue( true )]
            bool   makeCopy,
            [In] [DefaultParameterValue( null )]
            LorlaRel.NDK.DRAROVEL_BufferedFileStream stream,
            [In] [DefaultParameterValue( 0 )]
            int    fileOffset 
        )
        {
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override   int GetBlockClass()
        {
           return 0;
        }
        #endregion

        #region HeaderBlockInfo

        /// <summary>
        /// Class descriptor for TabHeaderBlock; it creates instances and links to the BlockStream
        /// descriptor as its parent.
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class HeaderBlockInfo : Binary.BlockStream.BlockStreamClass
        {
           public static TabHeaderBlock.HeaderBlockInfo Instance454;
           #region Constructors
           [MethodImpl(MethodImplOptions.NoInlining)]
           public HeaderBlockInfo()
           {
              FInstanceTypeHandle = typeof( TabHeaderBlock).TypeHandle ;
              // Links this descriptor to the base descriptor.
              FClassParent = Binary.BlockStream.BlockStreamClass.Instance;
           }
           #endregion 

           #region Methods
           [MethodImpl(MethodImplOptions.NoInlining)]
           public override    object CreateInstance(
               [In] [DefaultParameterValue( BlockModes.AccessMode.NONE )]
               BlockModes.AccessMode mode,
               [In] [DefaultParameterValue( true )]
               bool autoFree
           )
           {
              Object result;

              // Passes mode and autoFree straight to the TabHeaderBlock constructor.
              result = new TabHeaderBlock( mode, autoFree) ;
              return result;

           }
           #endregion 

           #region Static
           [MethodImpl(MethodImplOptions.NoInlining)]
           static HeaderBlockInfo()
           {
              // The single shared descriptor is created once, when the class is first used.
              Instance454 = new  HeaderBlockInfo() ;
           }
           #endregion
        };
        #endregion

    }
}
