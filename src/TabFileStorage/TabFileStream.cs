#if !NETSERIES

namespace TabFileStorage
  {
    using System ;
    using System.Drawing ;
    using System.Runtime ;
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;
    using System.Web ;
    using System.Windows.Forms ;
    using LorlaRel.NDK.Units;
    using LorlaRel.NDK;

    /// <summary>
    ///  LorlaRel internal class.
    /// </summary>
    internal partial class TabFileStream : LorlaRel.NDK.DRAROVEL_BufferedFileStream
      {
        /// <summary>
        ///  Clase meta definition.
        /// </summary>
        [CLSCompliant(false)][ComVisible(false)]
        public class TabFileStreamFactory : LorlaRel.NDK.DRAROVEL_BufferedFileStream.BufferedFileStreamFactory
          {
            static public TabFileStream.TabFileStreamFactory Instance249 ;

            [MethodImpl(MethodImplOptions.NoInlining)]
            static TabFileStreamFactory(
            )
            {
              Instance249 = new TabFileStreamFactory() ;
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TabFileStream).TypeHandle) ;
            } // .ctor

            [MethodImpl(MethodImplOptions.NoInlining)]
            public            TabFileStreamFactory(
            )
            {
              FInstanceTypeHandle = typeof(TabFileStream).TypeHandle ;
              FClassParent = LorlaRel.NDK.DRAROVEL_BufferedFileStream.BufferedFileStreamFactory.Instance248 ;
            } // .ctor
      
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object Create(
              [In]string path,
              [In]LorlaRel.NDK.DRAROVEL_LayerVector layer,
              [In]LorlaRel.NDK.DRAROVEL_StreamMode mode,
              [In]LorlaRel.NDK.DRAROVEL_ReadWriteEvent onRead,
              [In]LorlaRel.NDK.DRAROVEL_ReadWriteEvent onWrite
            )
            {
              return new TabFileStream(
                         path,
                         layer,
                         mode,
                         onRead,
                         onWrite
                       ) ;
            } // New
        }     // TabFileStreamFactory

    internal int FormatVersion ;
  internal String LastFileName ;
  internal TabFileBlocks.TabHeaderBlock Header ;
  internal Storage.IndexedStreams.IndexedFileStream IndexStream ;
  internal SpatialIndex.RTreeNode Objects ;
  internal TabStyleTables.TabStyleTable Styles ;
  internal ObjectPool.BlockPool Allocator ;
  internal LorlaRel.NDK.DRAROVEL_BufferedFileStream BaseStream ;
  internal int MinX ;
  internal int MinY ;
  internal int MaxX ;
  internal int MaxY ;
  internal LorlaRel.NDK.DRAROVEL_Point MinPoint ;
  internal LorlaRel.NDK.DRAROVEL_Point MaxPoint ;
  internal Serialization.TabBlock Records ;
  internal Storage.PointBlocks.PointBoundsBlock Overflow ;
  internal int SlotIndex ;
  internal int RecordId ;
  internal int RecordKey ;
  internal SpatialIndex.RTreeNode ObjectCache ;
  internal BlockModes.AccessMode Mode ;

  [MethodImpl(MethodImplOptions.NoInlining)]
    static TabFileStream(
    )
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle) ;
    } // .cctor

  /// <summary>
  /// Destructor.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Dispose(
    )
    {
      if( !Disposed_ )
      {
        object tmp_index = this.IndexStream ;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_index);
        this.IndexStream = tmp_index as Storage.IndexedStreams.IndexedFileStream ;
        object tmp_alloc = this.Allocator ;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_alloc);
        this.Allocator = tmp_alloc as ObjectPool.BlockPool ;
        object tmp_header = this.Header ;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_header);
        this.Header = tmp_header as TabFileBlocks.TabHeaderBlock ;
        base.Dispose(
        );
        Disposed_ = true;
      }
    } // Destroy

  /// <summary>
  /// Update extent.
  /// </summary>
  /// <param name="extent">
  /// extent
  /// </param>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public void UpdateExtent(
      ref LorlaRel.NDK.DRAROVEL_Extent extent
    )
    {
      if( Header != null )
      {
        Header.SetExtent( ref extent ) ;
        LoadHeaderBounds(
        ) ;
      }
    }

  /// <summary>
  ///  Update resolution info.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public void LoadHeaderBounds(
    )
    {
      MinX = Header.MaxScreenX ;
      MinY = Header.MaxScreenY ;
      MaxX = Header.MinScreenX ;
      MaxY = Header.MinScreenY ;
      MinPoint = ToGisPoint( Borland.Vcl.Units.Types.Point( MinX, MinY ) ) ;
      MaxPoint = ToGisPoint( Borland.Vcl.Units.Types.Point( MaxX, MaxY ) ) ;
      OrderRange( ref MinX, ref MaxX ) ;
      OrderRange( ref MinY, ref MaxY ) ;
      OrderRange( ref MinPoint.X, ref MaxPoint.X ) ;
      OrderRange( ref MinPoint.Y, ref MaxPoint.Y ) ;
    } // UpdateResolution

  /// <summary>
  /// Convert native coordinate to local coordinate
  /// </summary>
  /// <param name="pt">
  /// coordinates to convert.
  /// </param>
  /// <returns>
  /// converted point
  /// </returns>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public LorlaRel.NDK.DRAROVEL_Point ToGisPoint(
      [In]Borland.Vcl.TPoint pt
    )
    {
      LorlaRel.NDK.DRAROVEL_Point o = new LorlaRel.NDK.DRAROVEL_Point() ;
      if( Header != null )
      {
        o = Header.ScreenToMap( pt ) ;
      }
      return o;
    } // NativeToLocal

  /// <summary>
  /// Write vertices coordinates.
  /// </summary>
  /// <param name="shape">
  /// stream
  /// </param>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public void WriteRecord(
      [In]Core.ShapeRecord shape
    )
    {
      SlotIndex = -1 ;
      RecordKey = -1 ;
      RecordId = -1 ;
      if( shape.RecordType == 0 )
      {
        RecordId = shape.RecordType ;
        RecordKey = shape.RecordOffset ;
        SlotIndex = 0 ;
        IndexStream.WriteIndexEntry( RecordKey, 0 ) ;
      }
      else
      {
        CountRecordKind( shape.RecordType ) ;
        EnsureRecordBlock( shape ) ;
        SlotIndex = Records.MeasureState( shape ) ;
        RecordId = shape.RecordType ;
        RecordKey = shape.RecordOffset ;
        IndexStream.WriteIndexEntry( RecordKey, SlotIndex ) ;
        EnsureOverflowBlock( RecordId, Records, ref Overflow ) ;
      }
    } // WriteVert
  
  /// <summary>
  /// Read vertices coordinated.
  /// </summary>
  /// <param name="shape">
  /// stream
  /// </param>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReadRecord(
      [In]Core.ShapeRecord shape
    )
    {
      Records.ApplyState( shape ) ;
    } // ReadVert

  /// <summary>
  /// Update TAB header for specified object type.
  /// </summary>
  /// <param name="kind">
  /// object type
  /// </param>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public void CountRecordKind(
      [In]byte kind
    )
    {
      switch( kind )
      {
        case       1:
        case      40:
        case      43:
        case      52:
        case      2:
        case      41:
        case      44:
        case      53:
          {
            Header.LabelCount++ ;
          }
          break;
        case      11:
        case       4:
        case       7:
        case      37:
        case      49:
        case      10:
        case       5:
        case       8:
        case      38:
        case      50:
          {
            Header.PenCount++ ;
          }
          break;
        case      13:
        case      46:
        case      19:
        case      22:
        case      25:
        case      14:
        case      47:
        case      20:
        case      23:
        case      26:
          {
            Header.OffsetCount++ ;
          }
          break;
        case      16:
        case      17:
          {
            Header.SymbolCount++ ;
          }
          break;
      }
      if( FormatVersion < 450 )
      {
        switch( kind )
        {
          case      50:
          case      47:
          case      46:
          case      49:
            {
              FormatVersion = 450 ;
            }
            break;
        }
      }
      if( FormatVersion < 650 )
      {
        switch( kind )
        {
          case      52:
          case      53:
          case      55:
          case      56:
            {
              FormatVersion = 650 ;
            }
            break;
        }
      }
    } // UpdateObject

  /// <summary>
  /// Allocate new vertices block if necessary.
  /// </summary>
  /// <param name="shape">
  /// stream
  /// </param>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public void EnsureRecordBlock(
      [In]Core.ShapeRecord shape
    )
    {
      int size ;
      if( Records == null )
      {
        Records = new Serialization.TabBlock(Mode, true ) ;
        int offset = Allocator.NextOffset();
        Records.InitNewBlock(BaseStream, 512, offset);
        Header.ObjectCount = offset ;
      }
      size = Header.GetAttributeCode( shape.RecordType ) ;
      if( Records.GetFreeSpace(
          ) < size )
      {
        FlushBlocks( false ) ;
        Records.InitNewBlock(
          BaseStream,
          512,
          Allocator.NextOffset(
          )
        ) ;
        if( Overflow != null )
        {
          object tmp_overflow = this.Overflow ;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_overflow);
          this.Overflow = tmp_overflow as Storage.PointBlocks.PointBoundsBlock ;
        }
      }
    } // CheckLastVertBlock

  /// <summary>
  /// Allocate new index block if necessary.
  /// </summary>
  /// <param name="kind">
  /// index
  /// </param>
  /// <param name="block">
  /// stream
  /// </param>
  /// <param name="overflow">
  /// index block
  /// </param>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public void EnsureOverflowBlock(
      [In]int kind,
      [In]Serialization.TabBlock block,
      ref Storage.PointBlocks.PointBoundsBlock overflow
    )
    {
      int offset ;
      if( Header.IsAttributeSet( kind ) )
      {
        if( overflow == null )
        {
          if( Mode == BlockModes.AccessMode.Read )
          {
            overflow = new Storage.PointBlocks.PointBoundsBlock(
              BlockModes.AccessMode.Write,
              true
            ) ;
          }
          else
          {
            overflow = new Storage.PointBlocks.PointBoundsBlock(
              Mode,
              true
            ) ;
          }
          offset = Allocator.NextOffset();
          overflow.InitNewBlock(BaseStream, 512, offset);
          overflow.SetSource( Allocator ) ;
          block.RecordValue( overflow.blockOffset ) ;
        }
        if( overflow.GetFreeSpace(
            ) < 4 )
        {
          offset = Allocator.NextOffset();
          overflow.SetSubBlockOffset(offset);
          overflow.CommitToFile(
          ) ;
          overflow.InitNewBlock(BaseStream, 512, offset);
        }
        overflow.position = overflow.validLength ;
      }
    } // CheckLastIndexBlock

  /// <summary>
  /// Convert MapInfo coordinates Native coordinates
  /// </summary>
  /// <param name="ptg">
  /// MapInfo point
  /// </param>
  /// <param name="invert">
  /// true if should be inverted;
  /// </param>
  /// <returns>
  /// Native point
  /// </returns>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public Borland.Vcl.TPoint ToPixelPoint(
      [In]LorlaRel.NDK.DRAROVEL_Point ptg,
      [In][DefaultParameterValue(false)]bool invert
    )
    {
      Borland.Vcl.TPoint q = new Borland.Vcl.TPoint() ;
      if( Header != null )
      {
        q = Header.MapToScreen( ptg, invert ) ;
      }
      return q;
    } // Local2Native

  /// <summary>
  /// Clear TAB file.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReleaseAll(
    )
    {
      if( BaseStream != null || Header != null )
      {
        FlushBlocks( false ) ;
        SaveStyleTable(
        ) ;
        SaveHeaderStats(
        ) ;
        if( Header != null )
        {
          if( FormatVersion >= 450 )
          {
            int x = Header.FontCount ;
            int y = Math.Min( x, 524288 ) ;
            Header.FontCount = y ;
          }
          Header.IndexCount = Allocator.PeekValue(
          ) ;
          Header.CommitToFile() ;
        }
        if( Header != null && Header.ClipOccurred )
        {
          DRAROVEL_Point lowPoint = ToGisPoint( Borland.Vcl.Units.Types.Point( -1000000000, -1000000000 ) ) ;
          DRAROVEL_Point highPoint = ToGisPoint( Borland.Vcl.Units.Types.Point( 1000000000, 1000000000 ) ) ;
        }
        if( Header != null )
        {
          object tmp_header = this.Header ;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_header);
          this.Header = tmp_header as TabFileBlocks.TabHeaderBlock ;
        }
        if( IndexStream != null )
        {
          IndexStream.CloseWriter(
          ) ;
          object tmp_index = this.IndexStream ;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_index);
          this.IndexStream = tmp_index as Storage.IndexedStreams.IndexedFileStream ;
        }
        if( Records != null )
        {
          object tmp_records = this.Records ;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_records);
          this.Records = tmp_records as Serialization.TabBlock ;
          SlotIndex = -1 ;
          RecordId = -1 ;
          RecordKey = -1 ;
        }
        if( Overflow != null )
        {
          object tmp_overflow = this.Overflow ;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_overflow);
          this.Overflow = tmp_overflow as Storage.PointBlocks.PointBoundsBlock ;
        }
        if( Objects != null )
        {
          object tmp_objects = this.Objects ;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_objects);
          this.Objects = tmp_objects as SpatialIndex.RTreeNode ;
          ObjectCache = null ;
        }
        if( Styles != null )
        {
          object tmp_styles = this.Styles ;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_styles);
          this.Styles = tmp_styles as TabStyleTables.TabStyleTable ;
        }
        LastFileName = "" ;
      }
    } // Clear
  
    /// <summary>
    /// Flush all key blocks.
    /// </summary>
    /// <param name="freeBlocks">
    /// true if flushed blocks should be freed
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void FlushBlocks( [In][DefaultParameterValue(false)]bool freeBlocks )
    {
      if( Records != null )
      {
        int current, required, depth, size;
        TabFileBounds.BoundingBox bounds ;
        if( Overflow != null )
        {
          size = Overflow.SegmentCount << 9 ;
          if( size > Header.FontCount )
          {
            Header.FontCount = size ;
          }
          Records.RecordValue( Overflow.blockOffset ) ;
          Overflow.CommitToFile(
          ) ;
          if( freeBlocks )
          {
            object tmp_overflow = this.Overflow ;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_overflow);
            this.Overflow = tmp_overflow as Storage.PointBlocks.PointBoundsBlock ;
          }
        }
        Records.CommitToFile(
        ) ;
        if( Objects == null )
        {
          Objects = new SpatialIndex.RTreeNode(
            Mode,
            true
          ) ;
          Objects.InitNewBlock(BaseStream, 512, Allocator.NextOffset());
          Objects.BlockFile = Allocator ;
          Header.ObjectCount = Objects.blockOffset ;
        }
        bounds = Records.Bounds ;
        Objects.Insert( bounds, Records.blockOffset, false ) ;
        current = Header.ColorIndex ;
        required = Objects.GetEndOffset(
        ) + 1 ;
        depth = Math.Max( current, required ) ;
        Header.ColorIndex = (byte)depth ;
        if( freeBlocks )
        {
          object tmp_records = this.Records ;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_records);
          this.Records = tmp_records as Serialization.TabBlock ;
        }
      }
    } // FlushBlock

  /// <summary>
  /// Convert TAB driver pen style into the style index.
  /// </summary>
  /// <param name="pen">
  /// MapInfo pen
  /// </param>
  /// <returns>
  /// converted value
  /// </returns>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetPenIndex(
      [In]LorlaRel.NDK.DRAROVEL_TABPenDef pen
    )
    {
      return Styles.AddPen( pen );
    } // KnownPenToWord

  /// <summary>
  /// Convert TAB driver brush style into the style index.
  /// </summary>
  /// <param name="brush">
  /// MapInfo brush
  /// </param>
  /// <returns>
  /// converted value
  /// </returns>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetBrushIndex(
      [In]LorlaRel.NDK.DRAROVEL_TABBrushDef brush
    )
    {
      return Styles.AddBrush( brush );
    } // KnownBrushToWord

  /// <summary>
  /// Convert TAB driver symbol style into the style index.
  /// </summary>
  /// <param name="symbol">
  /// MapInfo symbol
  /// </param>
  /// <returns>
  /// converted value
  /// </returns>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetSymbolIndex(
      [In]LorlaRel.NDK.DRAROVEL_TABSymbolDef symbol
    )
    {
      return Styles.AddSymbol( symbol );
    } // KnownSymbolToInt

  /// <summary>
  /// Convert TAB driver font style into the style index.
  /// </summary>
  /// <param name="font">
  /// MapInfo font
  /// </param>
  /// <returns>
  /// converted value
  /// </returns>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public int GetFontIndex(
      [In]LorlaRel.NDK.DRAROVEL_TABFontDef font
    )
    {
      return Styles.AddFont( font );
    } // KnownFontToWord

    /// <summary>
    /// Save TAB block to the file.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SaveHeaderStats(
    )
    {
      int current, required, depth ;
      if( Header != null && Objects != null )
      {
        current = Header.ColorIndex ;
        required = Objects.GetEndOffset(
          ) + 1 ;
        depth = Math.Max( current, required ) ;
        Header.ColorIndex = (byte)depth ;
        TabFileBounds.BoundingBox defl = Objects.GetBounds(
        );
        Header.MaxScreenX = defl.XMin;
        Header.MaxScreenY = defl.YMin;
        Header.MinScreenX = defl.XMax;
        Header.MinScreenY = defl.YMax;
        Objects.CommitToFile(
        ) ;
      }
    } // SaveTab

    /// <summary>
    /// Save HeadBlock to the file.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SaveStyleTable(
    )
    {
      if( Header != null && Styles != null )
      {
        Storage.IndexBlocks.RecordIndexBlock block ;
        block = new Storage.IndexBlocks.RecordIndexBlock(
          Mode,
          true
        ) ;
        block.InitNewBlock(
          BaseStream,
          512,
          Allocator.NextOffset(
          )
        ) ;
        block.SetSource( Allocator ) ;
        Header.PartCount = block.blockOffset ;
        Header.DisplayMode = (byte)Styles.penCount ;
        Header.Smoothing = (byte)Styles.brushCount ;
        Header.Visibility = (byte)Styles.fontCount ;
        Header.Transparency = (byte)Styles.symbolCount ;
        Styles.Save( block ) ;
        Header.RecordCount = (ushort)block.BlockCount ;
        object tmp_block = block;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_block);
        block = tmp_block as Storage.IndexBlocks.RecordIndexBlock;
      }
    } // SaveMetatest
  
    /// <summary>
    /// Prepare MORH.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void EnsureStyleTable(
    )
    {
      if( Header != null && Styles == null )
      {
        Styles = new TabStyleTables.TabStyleTable(
        ) ;
      }
    } // PrepareMORH

  /// <summary>
  /// Convert MapInfo coordinates into the LorlaRel native point.
  /// </summary>
  /// <param name="ptg">
  /// MapInfo point
  /// </param>
  /// <returns>
  /// Converted point
  /// </returns>
  [MethodImpl(MethodImplOptions.NoInlining)]
    public Borland.Vcl.TPoint ToScreenPoint(
      [In]LorlaRel.NDK.DRAROVEL_Point ptg
    )
    {
      Borland.Vcl.TPoint q = new Borland.Vcl.TPoint() ;
      if( Header != null )
      {
        q.X = (int)Borland.Delphi.Units.System.TruncToInt64( ptg.X * Header.ScaleX ) ;
        q.Y = (int)Borland.Delphi.Units.System.TruncToInt64( ptg.Y * Header.ScaleY ) ;
      }
      return q;
    }

  [MethodImpl(MethodImplOptions.NoInlining)]
    private static void OrderRange(
      ref int low,
      ref int high
    )
    {
      if( high < low )
      {
        int tmp = high ;
        high = low ;
        low = tmp ;
      }
    }

  [MethodImpl(MethodImplOptions.NoInlining)]
    private static void OrderRange(
      ref double low,
      ref double high
    )
    {
      if( high < low )
      {
        double tmp = high ;
        high = low ;
        low = tmp ;
      }
    }

    } // TabFileStream
}
#endif // !NETSERIES
