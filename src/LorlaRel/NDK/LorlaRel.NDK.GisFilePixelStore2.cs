/*
 * Implements a tiled raster and grid store kept in SQL tables through the oGisDB data access
 * layer, and leaves the blob and table calls to subclasses. macroConnect merges path parameters,
 * expands password tokens, picks the dialect and builds the 36 templated commands that getCmd
 * indexes; Open then reads extent, pixel size, type and level from the master row. For reading,
 * SetScope chooses a level and cell rectangle, then MoveFirst and MoveNext walk the cells row by
 * row, and each step calls readCell to decode one blob into CellBitmap or CellGrid. Writes go
 * through Write or AddCell to WriteCell, and FinalizeWrite then builds each coarser level from 2x2
 * blocks of the level below. CursorPos, ScopeRect, ScaleLevel, IsEof and the cell buffers are
 * shared cursor state, which FinalizeWrite saves and restores around its nested walks.
 */
namespace LorlaRel.NDK {
  using System ;
  using System.ComponentModel ;
  using System.Drawing ;
  using System.Drawing.Imaging ;
  using System.Runtime.CompilerServices ;
  using System.Runtime.InteropServices ;
  using Borland.Delphi ;
  using Borland.Vcl ;
  using LorlaRel.NDK.Units ;
  using TObject = System.Object ;
  using TComponent = System.ComponentModel.Component ;
  using TException = System.Exception ;
  using TUniSize = System.UIntPtr ;
  using TUniInt = System.IntPtr ;
  using TEncoding = System.Text.Encoding ;
  using TUnicodeEncoding = System.Text.Encoding ;
  using TASCIIEncoding = System.Text.Encoding ;
  using TAnsiEncoding = System.Text.Encoding ;
  using TUTF8Encoding = System.Text.Encoding ;
  using TUTF16Encoding = System.Text.Encoding ;
  using TUTF32Encoding = System.Text.Encoding ;
  using TSearchOption = System.IO.SearchOption ;


  /// <summary>
  ///   Serial database file (SQL).
  /// </summary>
  [TUnitName("LorlaRel.NDK.GisFilePixelStore2")]
  public abstract partial class DRAROVEL_FilePixelStoreAbstract2 : DRAROVEL_FilePixel
  {
    /// <summary>
    ///   File name with a relative path.
    /// </summary>
    protected internal string FPath ;
    /// <summary>
    ///   File name.
    /// </summary>
    protected internal string FName ;
    /// <summary>
    ///   Rectangular extent.
    /// </summary>
    protected internal DRAROVEL_Extent FExtent ;
    /// <summary>
    ///   Pixel size.
    /// </summary>
    protected internal double FPixelSize ;
    /// <summary>
    ///   Type of stored image.
    /// </summary>
    protected internal DRAROVEL_PixelStoreType2 FImageType ;
    /// <summary>
    ///   True if grid.
    /// </summary>
    protected internal bool FIsGrid ;
    /// <summary>
    ///   Level of detail.
    /// </summary>
    protected internal int FLevel ;
    /// <summary>
    ///   Name of the table in SQL database.
    /// </summary>
    protected internal string FTable ;
    /// <summary>
    ///   Color of blank background.
    /// </summary>
    protected internal TColor FColor ;
    /// <summary>
    ///   Coordinate system.
    /// </summary>
    protected internal string FWKT ;
    /// <summary>
    ///   List of SQL parameters.
    /// </summary>
    protected internal TStringList FSQLParameters ;
    /// <summary>
    ///   List of supported SQL dialects.
    /// </summary>
    protected internal TStringList FSQLDialectList ;
    /// <summary>
    ///   Includes SQL commands generated for the specified dialect.
    /// </summary>
    protected internal TStringList FSQLCommands ;
    /// <summary>
    ///   To be raised just before dialect change an action.
    /// </summary>
    protected internal EventHandler FOnBeforeDialectChange ;
    /// <summary>
    ///   To be raised just after dialect change an action.
    /// </summary>
    protected internal EventHandler FOnAfterDialectChange ;
    /// <summary>
    ///   To be raised in on password request.
    /// </summary>
    protected internal DRAROVEL_TemplateProducerEvent FOnPassword ;
    /// <summary>
    ///   True if the store is opened read-only.
    /// </summary>
    protected internal bool isReadOnly ;
    /// <summary>
    ///   Underling Data Access Layer.
    /// </summary>
    protected internal DRAROVEL_DbAbstract oGisDB ;
    /// <summary>
    ///   For internal use only.
    /// </summary>
    internal Object TileTracker ;
    /// <summary>
    ///   Bitmap to be used.
    /// </summary>
    internal TBitmap CellBitmap ;
    /// <summary>
    ///   Grid to be used.
    /// </summary>
    internal DRAROVEL_GridClass CellGrid ;
    /// <summary>
    ///   Content of currently read cell.
    /// </summary>
    internal DRAROVEL_PixelStoreCell2 CellStore ;
    /// <summary>
    ///   For internal use only.
    /// </summary>
    internal TRect ScopeRect ;
    /// <summary>
    ///   For internal use only.
    /// </summary>
    internal TPoint CursorPos ;
    /// <summary>
    ///   For internal use only.
    /// </summary>
    internal int ScaleLevel ;
    /// <summary>
    ///   For internal use only.
    /// </summary>
    internal bool IsEof ;
    /// <summary>
    ///   Passwords collected while connecting.
    /// </summary>
    internal DRAROVEL_PasswordList PasswordList ;
    /// <summary>
    ///    Provides access to DAL query result.
    /// </summary>
    /// <param name="_name">
    ///   name of blob column
    /// </param>
    /// <returns>
    ///   stream
    /// </returns>
    protected internal abstract TStream sqlQueryGetCell(
      [In] string _name
    ) ;

    /// <summary>
    ///   Opens a database table requested by user for write.
    /// </summary>
    /// <param name="_table">
    ///   table name
    /// </param>
    /// <param name="_filter">
    ///   query filter
    /// </param>
    protected internal abstract void sqlTableOpenWrite(
      [In] string _table,
      [In] string _filter
    ) ;

    /// <summary>
    ///   Append row to table opened for write.
    /// </summary>
    /// <param name="_table">
    ///   table name
    /// </param>
    protected internal abstract void sqlTableAppend(
      [In] string _table
    ) ;

    /// <summary>
    ///   Passes blob column value to application.
    /// </summary>
    /// <param name="_name">
    ///   column name
    /// </param>
    /// <param name="_blob">
    ///   blob value stream
    /// </param>
    protected internal abstract void sqlTableSetCell(
      [In] string _name,
      [In] TMemoryStream _blob
    ) ;

    /// <summary>
    ///   Checks whether the path can be handled by this store.
    /// </summary>
    /// <param name="_path">
    ///   file path/url
    /// </param>
    /// <returns>
    ///   True if recognized
    /// </returns>
    public abstract bool Prerecognize(
      [In] string _path
    ) ;

    /// <summary>
    ///   Get SQL parameter value.
    /// </summary>
    /// <param name="_name">
    ///   name of parameter
    /// </param>
    /// <returns>
    ///   value
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual String getSQLParameter(
      [In] string _name
    )
    {
      // FSQLParameters holds name=value lines. Values returns the text after the '=' of the
      // matching line, and an empty string when no line has that name, so an absent parameter and
      // an empty one look the same to callers.
      string result ;
      result = FSQLParameters.get_Values( _name ) ;
      return result ;
    }

    /// <summary>
    ///   Set SQL parameter value.
    /// </summary>
    /// <param name="_name">
    ///   name of parameter
    /// </param>
    /// <param name="_value">
    ///   value
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void setSQLParameter(
      [In] string _name,
      [In] string _value
    )
    {
      // Replaces the line for that name or appends a new one. With Delphi TStrings an empty value
      // removes the line instead. macroConnect treats a missing or empty entry as unset and fills
      // it from the path.
      FSQLParameters.set_Values( _name, _value ) ;
    }

    /// <summary>
    ///   Returns master table SQL command based on current dialect, to be
    ///   executed.
    /// </summary>
    /// <returns>
    ///   SQL command of master table
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal String getTableMaster(
    )
    {
      string result ;
      // Slot 22 of the command list that prepareCommandList expands. The list is empty until that
      // has run, and TStringList raises an index error for a slot past its end. TableMaster is
      // therefore only usable after the first macroConnect or an explicit prepareCommandList.
      result = getCmd( 22 ) ;
      return result ;
    }

    /// <summary>
    ///   Return size of the cell (BLOB arrays in database).
    /// </summary>
    /// <returns>
    ///   size of cell
    /// </returns>
    /// <remarks>
    ///   Default and minimum value : 512.
    /// </remarks>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal Int32 getCellSize(
    )
    {
      int result ;
      // The cell edge is fixed at 512 pixels. doCreate sizes CellBitmap and CellGrid from it.
      // calculateScope, CurrentCell, Write, WriteGrid and the 1024-pixel buffers of FinalizeWrite
      // all multiply or divide by it, so it decides how stored rows map to map coordinates.
      result = 512 ;
      return result ;
    }

    /// <summary>
    ///   For internal use only.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void doCreate(
    )
    {
      // Builds every owned helper object from scratch. IsEof starts true, so Eof reports no cell
      // until SetScope or setScopeQuad positions the cursor. The parameterless constructor calls
      // this, and doCreateForWrite calls it again, which replaces the objects in these fields.
      IsEof = true ;
      CellBitmap = new TBitmap() ;
      // A device-dependent 24-bit bitmap of CellSize by CellSize, 512 by 512 here. readCell may
      // later resize it to the dimensions of a decoded JPEG or PNG.
      CellBitmap.HandleType = TBitmapHandleType.bmDDB ;
      CellBitmap.Width = CellSize ;
      CellBitmap.Height = CellSize ;
      CellBitmap.PixelFormat = TPixelFormat.pf24bit ;
      CellGrid = new DRAROVEL_GridClass( CellSize, CellSize ) ;
      // readCell uses this colour to fill cells that have no row or an empty blob, until the Color
      // property is set.
      FColor = 0 ;
      CellStore = new DRAROVEL_PixelStoreCell2() ;
      // The tracker is given this store. readCell and WriteCell cast the field to
      // PixelStoreCache.PixelTileCache, so it has to stay of that type.
      TileTracker = new PixelStoreCache.PixelTileCache( this ) ;
      FSQLParameters = new TStringList() ;
      FSQLDialectList = new TStringList() ;
      FSQLCommands = new TStringList() ;
      PasswordList = new DRAROVEL_PasswordList() ;
    }

    /// <summary>
    ///   Performs actual prerecognition.
    /// </summary>
    /// <param name="_path">
    ///   file path/url
    /// </param>
    /// <returns>
    ///   0 -> Not Recognized
    ///   1 -> New file
    ///   2 -> Old file format
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual int doPrerecognize(
      [In] string _path
    )
    {
      // Classifies a path without connecting. The first parameter lookup fills pararms and returns
      // a code. Code 1, for a path that is neither an existing file nor an embedded SQL path,
      // means a new store and gives 1.
      int result ;
      int sqlpath ;
      String pararms = null ;

      result = 0 ;

      sqlpath = GisDefs.GetSQLParamFromPath(
                  _path,
                  Strings.ResourceStrings.ResolveString( 499180 ),
                  ref pararms
                ) ;

      if( sqlpath == 1 && !GisDefs.SafeFileExists( _path ) &&
          !GisDefs.IsEmbeddedSQLPath( _path )
        )
      {
        result = 1 ;
      }
      else if( Borland.Vcl.Units.SysUtils.CompareText( pararms,
                 Strings.ResourceStrings.ResolveString( 499198 )
                ) == 0
             )
      {
        // Reached when pararms matches the resource string under CompareText, which ignores case.
        // A second parameter is then read into the same variable: a non-empty value gives 1 (new
        // store), an empty one gives 2 (older format). Every other path keeps 0.
        GisDefs.GetSQLParamFromPath(
          _path,
          Strings.ResourceStrings.ResolveString( 499224 ),
          ref pararms
        ) ;
        if ( Borland.Delphi.Units.System.CompareStrings(pararms, "") !=0 )
        {
          result = 1 ;
        }
        else
        {
          result = 2 ;
        }
      }
      return result ;
    }


    /// <summary>
    ///   Prepare SQL command SELECT based on specified table and a filter.
    /// </summary>
    /// <param name="_table">
    ///   master table
    /// </param>
    /// <param name="_filter">
    ///   specified filter
    /// </param>
    /// <returns>
    ///   SQL command
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual String prepareSelectCommand(
      [In] string _table,
      [In] string _filter
    )
    {
      string result ;

      // An empty filter uses template 13, which receives only the table name. Otherwise template
      // 14 receives the table and then the filter, so its placeholders must appear in that order.
      // readCell and WriteCell always pass a cell filter from prepareFilterCell.
      if( Borland.Delphi.Units.System.CompareStrings(_filter, "") !=0 )
      {
        result = Borland.Vcl.Units.SysUtils.Format( getCmd(14), new object[] {_table,
                                                          _filter} ) ;
      }
      else
      {
        result = Borland.Vcl.Units.SysUtils.Format( getCmd( 13 ), new object[] {_table} ) ;
      }
      return result ;
    }

    /// <summary>
    ///   Returns filter to obtain specified cell.
    /// </summary>
    /// <param name="_level">
    ///   current level
    /// </param>
    /// <param name="_col">
    ///   required column
    /// </param>
    /// <param name="_row">
    ///   required row
    /// </param>
    /// <returns>
    ///   filter
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual String prepareFilterCell(
      [In] int _level,
      [In] int _col,
      [In] int _row
    )
    {
      string cmd ;
      string result ;
      // The template receives level, row, column, although the method takes the column before the
      // row, so its placeholders must follow that order. readCell and WriteCell pass ScaleLevel,
      // CursorPos.X and CursorPos.Y. For cursor (3,7) at level 2 the template is formatted with 2,
      // 7, 3.
      cmd = getCmd( 21 ) ;

      result = Borland.Vcl.Units.SysUtils.Format( cmd, new object[] {_level,
                                                _row,
                                                _col} ) ;
      return result ;
    }

    /// <summary>
    ///   Prepare SQL command APPEND based on specified table.
    /// </summary>
    /// <param name="_table">
    ///   master table
    /// </param>
    /// <returns>
    ///   SQL command
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal String prepareAppendCommand(
      [In] string _table
    )
    {
      string columns, id ;
      string result ;

      // Builds an insert command from template 17. Its arguments are the table, the column list
      // from slot 15, the id expression from slot 16, and a fourth argument that is slot 19 on
      // Oracle connections and empty on all others.
      columns = getCmd( 15 ) ;
      id = getCmd( 16 ) ;
      string changeQuota ;
      if ( oGisDB.IsOracle )
      {
         changeQuota = getCmd( 19 ) ;
      }
      else
      {
        changeQuota = "" ;
      }
      result = Borland.Vcl.Units.SysUtils.Format( getCmd( 17 ),
                 new object[] {_table,
                               columns,
                               id,
                               changeQuota} ) ;
      return result ;
    }

    /// <summary>
    ///   Prepare SQL command UPDATE based on specified table and a filter.
    /// </summary>
    /// <param name="_table">
    ///   master table
    /// </param>
    /// <param name="_filter">
    ///   specified filter
    /// </param>
    /// <returns>
    ///   SQL command
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal String prepareUpdateCommand(
      [In] string _table,
      [In] string _filter
    )
    {
      string result ;
      string columns = "" ;

      // Template 20 receives the table, the column list from slot 18 and the filter, in that
      // order.
      columns = getCmd( 18 ) ;
      string changeQuota ;
      if ( oGisDB.IsOracle )
      {
        changeQuota = getCmd( 19 ) ;
      }
      else
      {
        changeQuota = "" ;
      }

      result = Borland.Vcl.Units.SysUtils.Format( getCmd( 20 ),
                 new object[] {_table,
                               columns,
                               _filter} ) ;
      return result ;
    }

    /// <summary>
    ///   Read cell basing on columns and row and move position to next one.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void readCell(
    )
    {
      TBitmap Bmp ;
      TBitmap BmpEx ;
      TCustomZStream Z ;
      TBitmap B ;
      // Loads the cell at CursorPos and ScaleLevel and serializes it into CurrentCell().Stream.
      // When the tile tracker accepts TryRestore for this level and position, the database is not
      // queried at all. Whatever CellBitmap or CellGrid holds at that moment is written to the
      // stream, chosen by FIsGrid.
      if( ((PixelStoreCache.PixelTileCache)TileTracker)
          .TryRestore( ScaleLevel, CursorPos )
        )
      {
        CurrentCell().Stream.Clear() ;
        if( FIsGrid )
        {
          CellGrid.SaveToStream( CurrentCell().Stream ) ;
        }
        else
        {
          CellBitmap.SaveToStream( ( CurrentCell().Stream ) ) ;
        }
        return ;
      }
      // Every query in this class uses index 0. The outer finally closes it even when decoding
      // throws, so the next cell's query can open it again.
      oGisDB.sqlQueryOpen(
        prepareSelectCommand( Table, prepareFilterCell( ScaleLevel, CursorPos.X,
                                                        CursorPos.Y ) ),
        0
      ) ;
      try
      {
        // The cell bitmap canvas stays locked through decoding and serialization, so other threads
        // that lock the same canvas wait until the cell is finished. It is unlocked in the inner
        // finally before the query closes.
        CellBitmap.Canvas.Lock() ;
        try
        {
          // No stored row exists for this level, column and row. The cell becomes a blank CellSize
          // square: a resized, cleared grid, or a bitmap filled with Color. No tile is recorded
          // with the tracker on this path.
          if( oGisDB.sqlQueryEof( 0 ) )
          {
            if( FIsGrid )
            {
              CellGrid.Resize( CellSize, CellSize ) ;
              CellGrid.Clear() ;
            }
            else
            {
              CellBitmap.Width = CellSize ;
              CellBitmap.Height = CellSize ;
              CellBitmap.Canvas.Brush.Color = FColor ;
              CellBitmap.Canvas.Brush.Style = TBrushStyle.bsSolid ;
              CellBitmap.Canvas.FillRect( Borland.Vcl.Units.Types.Rect( 0, 0,
                                         CellSize, CellSize )
                                       ) ;
            }
          }
          else
          {
            {
              // Slot 35 names the blob column, and WriteCell writes through the same slot, so the
              // two stay paired. The returned stream belongs to this method and is freed in the
              // finally below.
              TStream M_ = sqlQueryGetCell( getCmd( 35 ) ) ;
              try
              {
                // A row whose blob is empty is handled like a missing row and gives the same blank
                // cell.
                if( M_.Size == 0 )
                {
                  if( FIsGrid )
                  {
                    CellGrid.Resize( CellSize, CellSize ) ;
                    CellGrid.Clear() ;
                  }
                  else
                  {
                    CellBitmap.Width = CellSize ;
                    CellBitmap.Height = CellSize ;
                    CellBitmap.Canvas.Brush.Color = FColor ;
                    CellBitmap.Canvas.Brush.Style = TBrushStyle.bsSolid ;
                    CellBitmap.Canvas.FillRect( Borland.Vcl.Units.Types.Rect( 0,
                                               0, CellSize, CellSize )
                                             ) ;
                  }
                }
                else
                {
                  // ImageType comes from the master row that Open read. The decoder chosen here
                  // mirrors the encoder WriteCell picks for the same type. A type not listed here
                  // leaves CellBitmap and CellGrid as the previous cell left them.
                  switch( ImageType )
                  {
                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypeBMP :
                      {
                        {
                          TMemoryStream M_d_ = new TMemoryStream() ;
                          try
                          {
                            // The DAL stream is copied into a private memory stream, which is
                            // rewound so the loader starts at its first byte. The copy is freed in
                            // finally whether or not loading succeeds.
                            M_d_.CopyFrom( M_, M_.Size ) ;
                            M_d_.Position = 0 ;
                            CellBitmap.LoadFromStream( ( M_d_ ) ) ;
                          }
                          finally {
                            object M_d__ = M_d_ ;
                            GisDefs.FreeObject( ref M_d__ ) ;
                            M_d_ = M_d__ as TMemoryStream ;
                          }
                        }
                        break ;
                      }
                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG24 :
                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG8 :
                      {
                        {
                          TMemoryStream M_e_ = new TMemoryStream() ;
                          try
                          {
                            M_e_.CopyFrom( M_, M_.Size ) ;
                            M_e_.Position = 0 ;
                            // JPEG blobs are decoded into a temporary bitmap. CellBitmap then
                            // takes the decoded size and 24-bit format, and the copy is drawn onto
                            // it. An 8-bit grey JPEG therefore still ends up as a 24-bit cell.
                            Bmp = new TBitmap() ;
                            try
                            {
                              Bmp.LoadFromStream( ( M_e_ ) ) ;
                              BmpEx = new TBitmap() ;
                              BmpEx.Canvas.Lock() ;
                              try
                              {
                                CellBitmap.PixelFormat = TPixelFormat.pf24bit ;
                                CellBitmap.Width = Bmp.Width ;
                                CellBitmap.Height = Bmp.Height ;
                                CellBitmap.PixelFormat = TPixelFormat.pf24bit ;
                                BmpEx.Assign( Bmp ) ;
                                CellBitmap.Canvas.Draw( 0, 0, BmpEx ) ;
                              }
                              finally {
                                BmpEx.Canvas.Unlock() ;
                                {
                                  object BmpEx_ = BmpEx ;
                                  GisDefs.FreeObject( ref BmpEx_ ) ;
                                  BmpEx = BmpEx_ as TBitmap ;
                                }
                              }
                            }
                            finally {
                              object Bmp_ = Bmp ;
                              GisDefs.FreeObject( ref Bmp_ ) ;
                              Bmp = Bmp_ as TBitmap ;
                            }
                          }
                          finally {
                            object M_e__ = M_e_ ;
                            GisDefs.FreeObject( ref M_e__ ) ;
                            M_e_ = M_e__ as TMemoryStream ;
                          }
                        }
                        break ;
                      }
                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG1 :
                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG24 :
                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG8 :
                      {
                        {
                          TMemoryStream M_f_ = new TMemoryStream() ;
                          try
                          {
                            M_f_.CopyFrom( M_, M_.Size ) ;
                            M_f_.Position = 0 ;
                            // PNG blobs of 1, 8 or 24 bits all go through the same conversion, so
                            // CellBitmap is 24-bit after any of them. BmpEx is the copy that is
                            // actually drawn, and it is unlocked and freed in finally.
                            B = new TBitmap() ;
                            try
                            {
                              B.LoadFromStream( ( M_f_ ) ) ;
                              BmpEx = new TBitmap() ;
                              BmpEx.Canvas.Lock() ;
                              try
                              {
                                CellBitmap.PixelFormat = TPixelFormat.pf24bit ;
                                CellBitmap.Width = B.Width ;
                                CellBitmap.Height = B.Height ;
                                CellBitmap.PixelFormat = TPixelFormat.pf24bit ;
                                BmpEx.Assign( B ) ;
                                CellBitmap.Canvas.Draw( 0, 0, BmpEx ) ;
                              }
                              finally {
                                BmpEx.Canvas.Unlock() ;
                                {
                                  object BmpEx_1 = BmpEx ;
                                  GisDefs.FreeObject( ref BmpEx_1 ) ;
                                  BmpEx = BmpEx_1 as TBitmap ;
                                }
                              }
                            }
                            finally {
                              object B_ = B ;
                              GisDefs.FreeObject( ref B_ ) ;
                              B = B_ as TBitmap ;
                            }
                          }
                          finally {
                            object M_f__ = M_f_ ;
                            GisDefs.FreeObject( ref M_f__ ) ;
                            M_f_ = M_f__ as TMemoryStream ;
                          }
                        }
                        break ;
                      }
                    case DRAROVEL_PixelStoreType2.gisPixelStoreTypeGRID :
                      {
                        {
                          TMemoryStream M_g_ = new TMemoryStream() ;
                          try
                          {
                            M_g_.CopyFrom( M_, M_.Size ) ;
                            M_g_.Position = 0 ;
                            // Grid blobs are zlib streams. TZDecompressionStream inflates them
                            // while CellGrid reads, matching the TZCompressionStream that
                            // WriteCell uses for the grid type.
                            Z = new TZDecompressionStream( M_g_ ) ;
                            try
                            {
                              CellGrid.LoadFromStream( Z ) ;
                            }
                            finally {
                              object Z_ = Z ;
                              GisDefs.FreeObject( ref Z_ ) ;
                              Z = Z_ as TCustomZStream ;
                            }
                          }
                          finally {
                            object M_g__ = M_g_ ;
                            GisDefs.FreeObject( ref M_g__ ) ;
                            M_g_ = M_g__ as TMemoryStream ;
                          }
                        }
                        break ;
                      }
                  }
                }
              }
              finally {
                ((PixelStoreCache.PixelTileCache)TileTracker)
                .StoreTile( ScaleLevel, CursorPos ) ;
                // Runs whether or not decoding succeeded. After the tile has been recorded with
                // the tracker, the DAL stream is freed and CellBitmap is flagged Modified.
                // FinalizeWrite ORs this flag across child cells to decide whether their parent
                // must be rebuilt.
                object M__ = M_ ;
                GisDefs.FreeObject( ref M__ ) ;
                M_ = M__ as TStream ;
                CellBitmap.Modified = true ;
              }
            }
          }
          // Every path except the restored one ends here. The stream is cleared first so a shorter
          // cell leaves no bytes of the previous one, then the grid or the bitmap is serialized
          // according to FIsGrid, not ImageType.
          CurrentCell().Stream.Clear() ;
          if( FIsGrid )
          {
            CellGrid.SaveToStream( CurrentCell().Stream ) ;
          }
          else
          {
            CellBitmap.SaveToStream( ( CurrentCell().Stream ) ) ;
          }
        }
        finally {
          CellBitmap.Canvas.Unlock() ;
        }
      }
      finally {
        oGisDB.sqlQueryClose( 0 ) ;
      }
    }

    /// <summary>
    ///   For internal use only.
    /// </summary>
    /// <param name="_level">
    ///   level
    /// </param>
    /// <param name="_extent">
    ///   extent
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal TRect calculateScope(
      [In] int _level,
      [In] DRAROVEL_Extent _extent
    )
    {
      int i ;
      double f ;
      bool go ;
      TRect result ;
      DRAROVEL_Extent ext ;

      // Maps a map extent to a cell rectangle at the given level. X offsets are measured from the
      // store's left edge, and Y offsets downward from its top edge. ext.YMax is therefore the
      // distance to the requested top and becomes the Top row, while ext.YMin becomes the Bottom.
      ext.XMin = _extent.XMin - Extent.XMin ;
      ext.XMax = _extent.XMax - Extent.XMin ;
      ext.YMin = Extent.YMax - _extent.YMin ;
      ext.YMax = Extent.YMax - _extent.YMax ;

      // Left and Top are floors with a 1e-7 tolerance: Round, then step down one if it overshot.
      // With PixelSize 1, CellSize 512 and level 1, an offset of 1000 gives f about 1.953; Round
      // gives 2, the difference is negative, so Left is 1. An offset of 1023.99999999 gives f just
      // under 2, the difference is within tolerance, and Left stays 2.
      f = ext.XMin / PixelSize / CellSize / _level ;
      i = (int)Math.Round( f ) ;
      go = ( f - i ) < -( 1.0e-7 ) ;
      if (go)
      {
        --i ;
      }
      result.Left = i ;

      // Right and Bottom are ceilings with the same tolerance, and they are exclusive, since
      // MoveNext stops on reaching them. An offset of 1024 gives f=2 and Right 2, covering columns
      // 0 and 1. An offset of 1100 gives f about 2.148, which is truncated to 2 and raised to 3.
      f = ext.XMax / PixelSize / CellSize / _level ;
      i = (int)Borland.Delphi.Units.System.TruncToInt64( f ) ;
      go = ( f - i ) > ( 1.0e-7 ) ;
      if (go)
      {
        ++i ;
      }
      result.Right = i ;

      f = ext.YMax / PixelSize / CellSize / _level ;
      i = (int)Math.Round( f ) ;
      go = ( f - i ) < -( 1.0e-7 ) ;
      if (go)
      {
        --i ;
      }
      result.Top = i ;

      f = ext.YMin / PixelSize / CellSize / _level ;
      i = (int)Borland.Delphi.Units.System.TruncToInt64( f ) ;
      go = ( f - i ) > ( 1.0e-7 ) ;
      if (go)
      {
        ++i ;
      }
      result.Bottom = i ;
      return result ;
    }

    /// <summary>
    ///   For internal use only.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void updateFactor(
    )
    {
      // WriteCell calls this after each write. When the cell's level is above the stored Level,
      // FLevel is raised and template 9 records it, formatted with the new level and the table.
      // SetScope starts from twice Level with a negative zoom, so this is what lets each
      // FinalizeWrite pass climb one level higher than the one before.
      if( ScaleLevel > Level )
      {
        FLevel = ScaleLevel ;
        oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 9 ), new object[] {Level,
                                                                  Table} )
                      ) ;
      }
    }

    /// <summary>
    ///   For internal use only.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void setScopeQuad(
      [In] TPoint _pos,
      [In] double _zoom
    )
    {
      // Points the cursor at the 2x2 block of cells one level down that makes up the cell at _pos.
      // _zoom is a reciprocal level: FinalizeWrite passes 1 for level-2 parents, giving ScaleLevel
      // 1, and 0.5 for level-4 parents, giving 2. For _pos (3,5) the scope is columns 6 and 7 and
      // rows 10 and 11, with exclusive ends at 8 and 12.
      ScaleLevel = (int)Math.Round( 1.0 / _zoom ) ;
      ScopeRect.Left = _pos.X << 1 ;
      ScopeRect.Top = _pos.Y << 1 ;
      ScopeRect.Right = ScopeRect.Left + 2 ;
      ScopeRect.Bottom = ScopeRect.Top + 2 ;
      CursorPos = ScopeRect.TopLeft ;
      // The cursor starts one column left of the block, so the first MoveNext (which is what
      // MoveFirst does) lands on its top-left cell. SetScope uses the same convention.
      --CursorPos.X ;
      IsEof = false ;
    }

    /// <summary>
    ///   For internal use only.
    /// </summary>
    /// <param name="_token">
    ///   token
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string passwordCallBack(
      [In] string _token
    )
    {
      string result ;
      string obj ;
      // Passwords in the global list from GisPasswordList are keyed by the store's Name, or by
      // Table when Name is empty, together with the token.
      if( Borland.Delphi.Units.System.CompareStrings(Name, "") !=0 )
      {
        obj = Name ;
      }
      else
      {
        obj = Table ;
      }
      result = GisDefs.GisPasswordList()
               .Get( obj, _token ) ;

      // On a miss the Password event supplies the value; without a handler the token itself
      // becomes the value. The answer is then added to the global list under the same name and
      // token, which the next Get looks up first.
      if ( Borland.Delphi.Units.System.CompareStrings(result, "") ==0 )
      {
        if( FOnPassword != null )
        {
          result = FOnPassword( this, new DRAROVEL_TemplateProducerEventArgs( _token ) ) ;
        }
        else
        {
          result = _token ;
        }
        GisDefs.GisPasswordList().Add( obj, _token, result ) ;
      }

      return result ;
    }

    /// <summary>
    ///   For internal use only.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void prepareCommandList(
    )
    {
      int i ;
      TStringList sources ;

      // Rebuilds the command table for the current parameters and dialect. BeforeDialectChange and
      // AfterDialectChange bracket the work and run synchronously on the calling thread.
      if( FOnBeforeDialectChange != null )
      {
        FOnBeforeDialectChange( this, new EventArgs() ) ;
      }

      FSQLCommands.Clear() ;
      // Exactly 36 empty slots are created first, so the indexed assignments below overwrite
      // existing entries. getCmd reads slots 0 to 35 directly and adds no bounds check of its own.
      i = 36 ;
      do
      {
        FSQLCommands.Add( "" ) ;
        --i ;
      } while ( 0 != i ) ;

      FSQLCommands[0] = Strings.ResourceStrings.ResolveString( 499234 ) ;
      FSQLCommands[1] = Strings.ResourceStrings.ResolveString( 499794 ) ;
      FSQLCommands[2] = Strings.ResourceStrings.ResolveString( 500004 ) ;
      FSQLCommands[4] = Strings.ResourceStrings.ResolveString( 500034 ) ;
      FSQLCommands[3] = Strings.ResourceStrings.ResolveString( 500186 ) ;
      FSQLCommands[5] = Strings.ResourceStrings.ResolveString( 500378 ) ;
      FSQLCommands[6] = Strings.ResourceStrings.ResolveString( 500488 ) ;
      FSQLCommands[7] = Strings.ResourceStrings.ResolveString( 500590 ) ;
      FSQLCommands[8] = Strings.ResourceStrings.ResolveString( 500692 ) ;
      FSQLCommands[9] = Strings.ResourceStrings.ResolveString( 500846 ) ;
      FSQLCommands[10] = Strings.ResourceStrings.ResolveString( 500982 ) ;
      FSQLCommands[11] = Strings.ResourceStrings.ResolveString( 501096 ) ;
      FSQLCommands[12] = Strings.ResourceStrings.ResolveString( 501186 ) ;
      FSQLCommands[13] = Strings.ResourceStrings.ResolveString( 501296 ) ;
      FSQLCommands[14] = Strings.ResourceStrings.ResolveString( 501332 ) ;
      FSQLCommands[15] = Strings.ResourceStrings.ResolveString( 501386 ) ;
      FSQLCommands[16] = Strings.ResourceStrings.ResolveString( 501464 ) ;
      FSQLCommands[17] = Strings.ResourceStrings.ResolveString( 501550 ) ;
      FSQLCommands[18] = Strings.ResourceStrings.ResolveString( 501630 ) ;
      FSQLCommands[19] = Strings.ResourceStrings.ResolveString( 501792 ) ;
      FSQLCommands[20] = Strings.ResourceStrings.ResolveString( 501862 ) ;
      FSQLCommands[21] = Strings.ResourceStrings.ResolveString( 501916 ) ;
      FSQLCommands[22] = Strings.ResourceStrings.ResolveString( 502022 ) ;
      FSQLCommands[23] = Strings.ResourceStrings.ResolveString( 502068 ) ;
      FSQLCommands[24] = Strings.ResourceStrings.ResolveString( 502088 ) ;
      FSQLCommands[25] = Strings.ResourceStrings.ResolveString( 502108 ) ;
      FSQLCommands[26] = Strings.ResourceStrings.ResolveString( 502128 ) ;
      FSQLCommands[27] = Strings.ResourceStrings.ResolveString( 502148 ) ;
      FSQLCommands[28] = Strings.ResourceStrings.ResolveString( 502168 ) ;
      FSQLCommands[29] = Strings.ResourceStrings.ResolveString( 502198 ) ;
      FSQLCommands[30] = Strings.ResourceStrings.ResolveString( 502228 ) ;
      FSQLCommands[31] = Strings.ResourceStrings.ResolveString( 502258 ) ;
      FSQLCommands[32] = Strings.ResourceStrings.ResolveString( 502282 ) ;
      FSQLCommands[33] = Strings.ResourceStrings.ResolveString( 502306 ) ;
      FSQLCommands[34] = Strings.ResourceStrings.ResolveString( 502326 ) ;
      FSQLCommands[35] = Strings.ResourceStrings.ResolveString( 502346 ) ;
      // Each raw template is expanded once against one source list: the SQL parameters followed by
      // the dialect entries. A template can therefore refer to connection values and to
      // dialect-specific fragments. The temporary list is freed in finally.
      sources = new TStringList() ;
      try
      {
        sources.AddStrings( FSQLParameters ) ;
        sources.AddStrings( FSQLDialectList ) ;
        int f_ = 0 ;
        i = FSQLCommands.Count - 1 ;
        int f__ = f_ ;
        if( i >= f__ )
        {
          i++ ;
          do
          {
            FSQLCommands[f__] = GisDefs.TemplateProducer( FSQLCommands[f__],
                                                    sources,
                                                    null,
                                                    false
                                                    ) ;
            f__++ ;
          } while (f__ != i) ;
        }
      }
      finally {
        object sources_ = sources ;
        GisDefs.FreeObject( ref sources_ ) ;
        sources = sources_ as TStringList ;
      }

      if( FOnAfterDialectChange != null )
      {
        FOnAfterDialectChange( this, new EventArgs() ) ;
      }
    }

    /// <summary>
    ///   Get SQL command based on current dialect, to be executed.
    /// </summary>
    /// <param name="_id">
    ///   command identifier
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal string getCmd(
      [In] int _id
    )
    {
      string result ;
      // Returns the text that is already expanded. No formatting happens here; callers apply
      // Format with their own arguments.
      result = FSQLCommands[_id] ;
      return result ;
    }

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void prepareCapabilities(
    )
    {
      // The base capabilities are kept and six more are appended: 24-bit and 8-bit JPEG, 24-, 8-
      // and 1-bit PNG, and an uncompressed pfCustom entry. doCreateForWrite turns the pfCustom
      // choice into a grid store.
      base.prepareCapabilities();


     Capabilities.Add(
        new DRAROVEL_PixelCapabilities(
         TPixelFormat.pf24bit,
         false,
         0,
         DRAROVEL_CompressionType.gisCompressionTypeJPEG
        )
      );

     Capabilities.Add(
        new DRAROVEL_PixelCapabilities(
         TPixelFormat.pf8bit,
         true,
         1,
         DRAROVEL_CompressionType.gisCompressionTypeJPEG
        )
      );



     Capabilities.Add(
        new DRAROVEL_PixelCapabilities(
         TPixelFormat.pf24bit,
         false,
         100,
         DRAROVEL_CompressionType.gisCompressionTypePNG
        )
      );

      Capabilities.Add(
        new DRAROVEL_PixelCapabilities(
         TPixelFormat.pf8bit,
         false,
         101,
         DRAROVEL_CompressionType.gisCompressionTypePNG
        )
      );

      Capabilities.Add(
        new DRAROVEL_PixelCapabilities(
         TPixelFormat.pf1bit,
         false,
         102,
         DRAROVEL_CompressionType.gisCompressionTypePNG
        )
      );


      Capabilities.Add(
        new DRAROVEL_PixelCapabilities(
         TPixelFormat.pfCustom,
         false,
         103,
         DRAROVEL_CompressionType.gisCompressionTypeNone
        )
      );


    }


    /// <summary>
    ///   For internal use only.
    /// </summary>
    /// <param name="_path">
    ///   path of cache
    /// </param>
    /// <param name="_ext">
    ///   cache extent
    /// </param>
    /// <param name="_width">
    ///   width of virtual bitmap
    /// </param>
    /// <param name="_height">
    ///   height of virtual bitmap
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void doCreateForWrite(
      [In] string _path,
      [In] DRAROVEL_Extent _ext,
      [In] int _width,
      [In] int _height
    )
    {
      // Shorthand for the full overload with compression 90, subformat 0, 300 dpi and no
      // coordinate system. With no coordinate system, FWKT keeps whatever value it already held.
      doCreateForWrite( _path, _ext, _width, _height, 90, 0, 300, null ) ;
    }

    /// <summary>
    ///   For internal use only.
    /// </summary>
    /// <param name="_path">
    ///   path of cache
    /// </param>
    /// <param name="_ext">
    ///   cache extent
    /// </param>
    /// <param name="_width">
    ///   width of virtual bitmap
    /// </param>
    /// <param name="_height">
    ///   height of virtual bitmap
    /// </param>
    /// <param name="_compression">
    ///   compression level
    /// </param>
    /// <param name="_subformat">
    ///   subtype in PixelStore
    /// </param>
    /// <param name="_dpi">
    ///   resolution in PixelStore
    /// </param>
    /// <param name="_cs">
    ///   coordinate system; if nil then coordinate system will be unknown.
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal void doCreateForWrite(
      [In] string _path,
      [In] DRAROVEL_Extent _ext,
      [In] int _width,
      [In] int _height,
      [In] int _compression,
      [In] int _subformat,
      [In] int _dpi,
      [In] DRAROVEL_CSCoordinateSystem _cs
    )
    {
      // Packs path, extent and compression into a LayerRecord for createStoreTables. Its Name is
      // copied back into Path once the tables exist.
      App.Layers.LayerRecord r ;
      r.Index = _compression ;
      r.Bounds = _ext ;
      r.Name = _path ;

      // All helper objects are rebuilt before any geometry is set. Write tiles are fixed at 512,
      // the same as CellSize.
      doCreate() ;
      FWriteTileWidth = 512 ;
      FWriteTileHeight = 512 ;
      FPixelFormat = subFormat.PixelFormat ;

      // Pixel size is the extent width divided by the virtual bitmap Width. An extent from 0 to
      // 10240 with Width 20480 gives 0.5 map units per pixel. It must be set before
      // createStoreTables, which passes FPixelSize into the new table.
      FPixelSize = ( r.Bounds.XMax - r.Bounds.XMin ) / Width ;
      if (_cs != null)
      {
        FWKT = _cs.FullWKT ;
      }

      // The pfCustom pixel format selects the grid type and sets FIsGrid. Otherwise the
      // compression decides: JPEG (8-bit for grayscale, 24-bit otherwise), PNG chosen by pixel
      // depth, and plain BMP for any other compression.
      if( subFormat.PixelFormat == TPixelFormat.pfCustom )
      {
        createStoreTables( this, ref r,
                   DRAROVEL_PixelStoreType2.gisPixelStoreTypeGRID, FWKT
                 ) ;
        FIsGrid = true ;
      }
      else
      {
        switch( subFormat.Compression )
        {
          case DRAROVEL_CompressionType.gisCompressionTypeJPEG :
            {
              if( subFormat.GrayScale )
              {
                if( subFormat.GrayScale == true )
                {
                  createStoreTables( this, ref r,
                             DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG8, FWKT
                           ) ;
                }
              }
              else
              {
                createStoreTables( this, ref r,
                           DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG24, FWKT
                         ) ;
              }
              break ;
            }
          case DRAROVEL_CompressionType.gisCompressionTypePNG :
            {
              switch( subFormat.PixelFormat )
              {
                case TPixelFormat.pf1bit :
                  {
                     createStoreTables( this, ref r,
                             DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG1, FWKT
                           ) ;
                    break ;
                  }
                case TPixelFormat.pf8bit :
                  {
                    createStoreTables( this, ref r,
                             DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG8, FWKT
                           ) ;
                    break ;
                  }
                case TPixelFormat.pf24bit :
                  {
                     createStoreTables( this, ref r,
                             DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG24, FWKT
                           ) ;
                    break ;
                  }
              }
              break ;
            }
          default :
            {
              createStoreTables( this, ref r,
                         DRAROVEL_PixelStoreType2.gisPixelStoreTypeBMP, FWKT
                       ) ;
              break ;
            }
        }
      }
      // Open reconnects and reloads extent, pixel size, type and level from the master row just
      // written, so the fields match the stored table.
      Path = r.Name ;
      Open() ;
    }


    /// <summary>
    ///   Program useful in embedded scripts.
    ///   Connect to SQL database, update information variables.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void macroConnect(
    )
    {
      int i ;
      string name ;
      string pass ;
      TStringList list ;
      // Parameters read from the path fill only names that are still empty. Values set through the
      // SQLParameter indexer before connecting therefore take precedence over those in the path.
      list = new TStringList() ;
      try
      {
        GisDefs.ReadSQLParamsFromPath( Path, list ) ;
        int i___ = 0 ;
        i = list.Count - 1 ;
        int i____ = i___ ;
        if( i >= i____ )
        {
          i++ ;
          do
          {
            name = list.get_Names( i____ ) ;
            if ( Borland.Delphi.Units.System.CompareStrings(FSQLParameters.get_Values(name), "") == 0)
            {
              FSQLParameters.set_Values( name, list.get_Values(name) ) ;
            }
            i____++ ;
          } while ( i____ != i ) ;
        }
      }
      finally {
        object list_ = list ;
        GisDefs.FreeObject( ref list_ ) ;
        list = list_ as TStringList ;
      }
      // After merging, the whole parameter text goes through the template producer with
      // passwordCallBack, which resolves password tokens in any parameter.
      FSQLParameters.Text = GisDefs.TemplateProducer(
                              FSQLParameters.Text, null,
                              new TTemplateProducerCallBack(passwordCallBack),
                              false
                              ) ;
      // The dialect parameter is upper-cased before the dialect lookup. When it is missing, the
      // lookup receives an empty string.
      pass = FSQLParameters.get_Values(Strings.ResourceStrings.ResolveString( 502366 )) ;
      string cc;
      if (Borland.Delphi.Units.System.CompareStrings(pass, null)!=0)
      {
      cc = pass.ToUpper();
      }
      else
      {
        cc ="";
      }
      FSQLDialectList.Text = GisDefs.GetSQLDialect(cc);
      // The table name and a read-only flag also come from parameters; the flag defaults to false.
      // isReadOnly turns WriteCell, AddCell, the Write methods, FinalizeWrite and the table macros
      // into no-ops.
      FTable = FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString( 502384 ) ) ;
      isReadOnly = GisParams.ParamBoolean( FSQLParameters.get_Values(
                                             Strings.ResourceStrings.ResolveString( 502398 )
                                           ),
                                           false
                                         ) ;

      // The command list is built only while it is empty. Its templates are therefore expanded
      // with the parameters and dialect of the first connect, and later connects reuse them unless
      // prepareCommandList is called again.
      if( FSQLCommands.Count == 0 )
      {
        prepareCommandList() ;
      }
      oGisDB.sqlInitialize( FSQLParameters, FSQLDialectList ) ;
      // The working directory is changed around the connect call only and is restored in finally,
      // even if the connect throws.
      pass = GisDefs.ChangeDir( Path ) ;
      try
      {
        oGisDB.sqlConnect( FSQLParameters ) ;
      }
      finally {
        GisDefs.RestoreDir( pass ) ;
      }
      // Once connected, the passwords held in this store's own PasswordList are merged into the
      // global list.
      GisDefs.GisPasswordList().Merge( PasswordList );
    }

    /// <summary>
    ///   Program useful in embedded scripts. Disconnect from SQL database.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void macroDisconnect(
    )
    {
      oGisDB.sqlDisconnect() ;
    }

    /// <summary>
    ///   Program useful in embedded scripts. Create master table.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void macroMasterCreate(
    )
    {
      // Commands 0 and 3 run inside a restructuring transaction. The transaction is committed in
      // finally even when one command throws, and that exception still propagates.
      // createStoreTables calls this method and discards its exceptions.
      if ( ! isReadOnly)
      {
        oGisDB.sqlTransactRestructStart() ;
        try
        {
          oGisDB.sqlExec( getCmd( 0 ) ) ;
          oGisDB.sqlExec( getCmd( 3 ) ) ;
        }
        finally {
          oGisDB.sqlTransactRestructCommit() ;
        }
      }
    }

    /// <summary>
    ///   Program useful in embedded scripts.
    ///   Create user table and remove any redundant rows from master.
    /// </summary>
    /// <param name="_extent">
    ///   cache extent
    /// </param>
    /// <param name="_type">
    ///   type of stored images
    /// </param>
    /// <param name="_compression">
    ///   compressions level or -1 if no compression
    /// </param>
    /// <param name="_pixelsize">
    ///   pixel size of base level
    /// </param>
    /// <param name="_srtext">
    ///   WKT serialization of the coordinate system
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void macroTableCreate(
      [In] DRAROVEL_Extent _extent,
      [In] DRAROVEL_PixelStoreType2 _type,
      [In] int _compression,
      [In] double _pixelsize,
      [In] string _srtext
    )
    {
      if ( ! isReadOnly)
      {
        oGisDB.sqlTransactRestructStart() ;
        try
        {
          // Command 1 takes the table once and commands 4 to 7 take it twice. Command 8 receives
          // the table, the four extent bounds and the pixel size as DotFloatToStr text, then the
          // type as a byte, the compression, the constant 1 and the WKT.
          oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 1 ),
                                   new object[] {Table}
                                           )
                        ) ;
          oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 4 ),
                                   new object[] {Table,
                                                 Table}
                                               )
                        ) ;
          oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 5 ),
                                   new object[] {Table,
                                                 Table}
                                               )
                        ) ;
          oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 6 ),
                                   new object[] {Table,
                                                 Table}
                                               )
                        ) ;
          oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 7 ),
                                   new object[] {Table,
                                                 Table}
                                               )
                        ) ;
          oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 8 ),
                                   new object[] {Table,
                                                 GisDefs.DotFloatToStr(
                                                   _extent.XMin
                                                 ),
                                                 GisDefs.DotFloatToStr(
                                                   _extent.XMax
                                                 ),
                                                 GisDefs.DotFloatToStr(
                                                   _extent.YMin
                                                 ),
                                                 GisDefs.DotFloatToStr(
                                                   _extent.YMax
                                                 ),
                                                 GisDefs.DotFloatToStr(
                                                   _pixelsize
                                                 ),
                                                 (byte)_type,
                                                 _compression,
                                                 (byte)1,
                                                 _srtext} 
                                            )
                        ) ;
        }
        finally {
          oGisDB.sqlTransactRestructCommit() ;
        }
      }
    }

    /// <summary>
    ///   Program useful in embedded scripts. Remove user table and remove any
    ///   redundant rows from master.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal virtual void macroTableDrop(
    )
    {
      if ( ! isReadOnly)
      {
        oGisDB.sqlTransactRestructStart() ;
        try
        {
          // Commands 2 and 12 each run in their own try, so a failure of the first does not stop
          // the second. Errors are cleared through ExceptionObject and discarded, and the
          // transaction is committed either way.
          try
          {
            oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 2 ),
                                     new object[] {Table}
                                             )
                          ) ;
          }
          catch( TException Ex_ ) {
            object Ex = Ex_ ;
            Borland.Delphi.Units.System.ExceptionObject = Ex ;
            Borland.Delphi.Units.System.ExceptionObject = null ;
          }
          try
          {
            oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 12 ),
                                     new object[] {Table}
                                             )
                          ) ;
          }
          catch( TException Ex__ ) {
            object Ex_ = Ex__ ;
            Borland.Delphi.Units.System.ExceptionObject = Ex_ ;
            Borland.Delphi.Units.System.ExceptionObject = null ;
          }
        }
        finally {
          oGisDB.sqlTransactRestructCommit() ;
        }
      }
    }

    /// <summary>
    ///   Class constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_FilePixelStoreAbstract2(
    ): base()
    {
      // The parameterless constructor builds the helper objects through doCreate.
      // createStoreTables creates its helper store by type through this constructor.
      doCreate() ;
    }

    /// <summary>
    ///   For internal use only.
    /// </summary>
    /// <param name="_path">
    ///   path of cache
    /// </param>
    /// <param name="_ext">
    ///   cache extent
    /// </param>
    /// <param name="_width">
    ///   width of virtual bitmap
    /// </param>
    /// <param name="_height">
    ///   height of virtual bitmap
    /// </param>
    /// <param name="_compression">
    ///   compression level
    /// </param>
    /// <param name="_subformat">
    ///   subtype in PixelStore
    /// </param>
    /// <param name="_dpi">
    ///   resolution in PixelStore
    /// </param>
    /// <param name="_cs">
    ///   coordinate system; if nil then coordinate system will be unknown.
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_FilePixelStoreAbstract2(
      [In] string _path,
      [In] DRAROVEL_Extent _ext,
      [In] int _width,
      [In] int _height,
      [In] int _compression,
      [In] int _subformat,
      [In] int _dpi,
      [In] DRAROVEL_CSCoordinateSystem _cs
    ): base( _path, _ext, _width, _height, _compression, _subformat,
             _dpi, _cs )
    {
    }

    /// <summary>
    ///   For internal use only.
    /// </summary>
    /// <param name="_path">
    ///   path of cache
    /// </param>
    /// <param name="_ext">
    ///   cache extent
    /// </param>
    /// <param name="_width">
    ///   width of virtual bitmap
    /// </param>
    /// <param name="_height">
    ///   height of virtual bitmap
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_FilePixelStoreAbstract2(
      [In] string _path,
      [In] DRAROVEL_Extent _ext,
      [In] int _width,
      [In] int _height
    ): base( _path, _ext, _width, _height )
    {
    }

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Dispose()
    {
      // Disposed_ makes a second call do nothing. Each owned object is freed through FreeObject
      // and its field takes the returned reference. The base class is disposed before the flag is
      // set.
      if (!Disposed_)
      {
        Object tmpFSQLParameters = FSQLParameters ;
        GisDefs.FreeObject( ref tmpFSQLParameters ) ;
        FSQLParameters = tmpFSQLParameters as TStringList;
        Object tmpFSQLDialectList = FSQLDialectList ;
        GisDefs.FreeObject( ref tmpFSQLDialectList ) ;
        FSQLDialectList = tmpFSQLDialectList as TStringList;
        Object tmpFSQLCommands = FSQLCommands ;
        GisDefs.FreeObject( ref tmpFSQLCommands ) ;
        FSQLCommands = tmpFSQLCommands as TStringList;

        Object tmpCellBitmap = CellBitmap ;
        GisDefs.FreeObject( ref tmpCellBitmap ) ;
        CellBitmap = tmpCellBitmap as TBitmap;
        Object tmpCellGrid = CellGrid ;
        GisDefs.FreeObject( ref tmpCellGrid ) ;
        CellGrid = tmpCellGrid as DRAROVEL_GridClass;
        Object tmpCellStore = CellStore ;
        GisDefs.FreeObject( ref tmpCellStore ) ;
        CellStore = tmpCellStore as DRAROVEL_PixelStoreCell2;

        Object tmpTileTracker = TileTracker ;
        GisDefs.FreeObject( ref tmpTileTracker ) ;
        TileTracker = tmpTileTracker;
        Object tmpPasswordList = PasswordList ;
        GisDefs.FreeObject( ref tmpPasswordList ) ;
        PasswordList = tmpPasswordList as DRAROVEL_PasswordList ;


        base.Dispose() ;
        Disposed_ = true;
      }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Open(
    )
    {
      // Connects first, because macroConnect sets Table and builds the commands that the master
      // query needs. Extent, pixel size, compression, image type and level are replaced only when
      // a master row exists; otherwise the fields keep their previous values.
      macroConnect() ;
      oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 10 ),
                                         new object[] {Table}
                                         ),
                        0
                        ) ;
      if (!oGisDB.sqlQueryEof( 0 ))
      {
        try
        {
          FExtent.XMin = Convert.ToDouble( oGisDB.sqlQueryGetField( getCmd( 24 ), 0 ) ) ;
          FExtent.XMax = Convert.ToDouble( oGisDB.sqlQueryGetField( getCmd( 25 ), 0 ) ) ;
          FExtent.YMin = Convert.ToDouble( oGisDB.sqlQueryGetField( getCmd( 26 ), 0 ) ) ;
          FExtent.YMax = Convert.ToDouble( oGisDB.sqlQueryGetField( getCmd( 27 ), 0 ) ) ;
          FPixelSize = Convert.ToDouble( oGisDB.sqlQueryGetField( getCmd( 28 ), 0 ) ) ;
          FCompression = Convert.ToInt32( oGisDB.sqlQueryGetField( getCmd( 30 ), 0 ) ) ;
          // The stored type is read as an integer and narrowed through byte, matching the byte
          // cast macroTableCreate uses when writing it.
          FImageType = (DRAROVEL_PixelStoreType2)(byte)Convert.ToInt32(
                         oGisDB.sqlQueryGetField( getCmd( 29 ), 0 )
                       ) ;
          FLevel = Convert.ToInt32( oGisDB.sqlQueryGetField( getCmd( 31 ), 0 ) ) ;

          object cValue = oGisDB.sqlQueryGetField( getCmd( 32 ), 0 );
          // A null or empty WKT column leaves FWKT unchanged, for example keeping the value set by
          // doCreateForWrite.
          if ( ! ( Borland.Vcl.Units.Variants.VarIsNull ( cValue ) || Borland.Vcl.Units.Variants.VarIsEmpty( cValue ) ) )
          {

            FWKT = Convert.ToString( cValue ) ;
          }

          // Only a stored GRID type sets FIsGrid; nothing here clears it for other types.
          if( FImageType == DRAROVEL_PixelStoreType2.gisPixelStoreTypeGRID )
          {
            FIsGrid = true ;
          }
        }
        finally {
          oGisDB.sqlQueryClose( 0 ) ;
        }
      }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void SetScope(
      [In] DRAROVEL_Extent _extent,
      [In] double _zoom
    )
    {
      double zoom ;
      zoom = _zoom ;
      // IsEof is set first, so an empty extent leaves the cursor ended and MoveFirst reads
      // nothing.
      IsEof = true ;
      if( !GisDefs.GisIsEmptyExtent( _extent ) )
      {
        // A positive zoom starts at the stored Level and multiplies zoom by PixelSize. A negative
        // zoom gives a reciprocal level directly and starts at twice Level, so FinalizeWrite can
        // reach one level above what is stored.
        if( _zoom > 0 )
        {
          ScaleLevel = Level ;
          zoom *= PixelSize ;
        }
        else
        {
          ScaleLevel = Level << 1 ;
          zoom = Math.Abs( zoom ) ;
        }

        // ScaleLevel is halved by integer division until it is 1 or no more than 1/zoom. With
        // Level 8 and _zoom -0.25 it starts at 16 with 1/zoom 4, goes 16, 8, 4 and stops at 4.
        // With _zoom -0.5 the result is 2.
        while ( ScaleLevel > 1 )
        {
          if( ScaleLevel <= 1.0 / zoom )
          {
            break ;
          }
          ScaleLevel /= 2 ;
        }

        // The cell rectangle comes from calculateScope at the chosen level. The cursor starts one
        // column left of its top-left corner, so MoveFirst lands on the first cell.
        ScopeRect = calculateScope( ScaleLevel, _extent ) ;
        CursorPos = ScopeRect.TopLeft ;
        --CursorPos.X ;
        IsEof = false ;
      }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void MoveFirst()
    {
      // MoveFirst is simply the first MoveNext. That is why SetScope and setScopeQuad park the
      // cursor one column left of the scope.
      MoveNext() ;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void MoveNext()
    {
      // Walks row by row with Right and Bottom exclusive. For columns 6 and 7 and rows 10 and 11,
      // the cursor goes (5,10), (6,10), (7,10), (6,11), (7,11), then wraps to row 12 and sets
      // IsEof: four cells in all. readCell loads each cell visited.
      ++CursorPos.X ;

      if( CursorPos.X >= ScopeRect.Right )
      {
        CursorPos.X = ScopeRect.Left ;
        ++CursorPos.Y ;
      }
      if( CursorPos.Y >= ScopeRect.Bottom )
      {
        IsEof = true ;
      }

      if( !Eof() )
      {
        readCell() ;
      }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool Eof()
    {
      bool result ;
      result = IsEof ;
      return result ;
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_PixelStoreCell2 CurrentCell()
    {
      // Refreshes the shared CellStore on each call and points it at the live CellBitmap and
      // CellGrid. Every caller gets the same object back, so its contents change as the cursor
      // moves.
      CellStore.CellBitmap = CellBitmap ;
      CellStore.CellGrid = CellGrid ;
      unsafe
      {
        fixed(DRAROVEL_Extent* cellExtent = &CellStore.CellExtent)
        {
          // Cell bounds follow from cursor, cell size, pixel size and level, with Y counted down
          // from the top. With CellSize 512, PixelSize 0.5, level 2, Extent.XMin 1000, Extent.YMax
          // 5000 and cursor (3,1), a cell spans 512 units: XMin 2536, XMax 3048, YMax 4488, YMin
          // 3976. The fixed pointer writes straight into CellStore's CellExtent field.
          cellExtent->XMin = ( CursorPos.X + 0 ) * CellSize * PixelSize * ScaleLevel
                     + Extent.XMin ;
          cellExtent->XMax = ( CursorPos.X + 1 ) * CellSize * PixelSize * ScaleLevel
                     + Extent.XMin ;
          cellExtent->YMin = Extent.YMax - ( CursorPos.Y + 1 ) * CellSize * PixelSize * ScaleLevel ;
          cellExtent->YMax = Extent.YMax - ( CursorPos.Y + 0 ) * CellSize * PixelSize * ScaleLevel ;
          // Progress is the scope width plus one times the rows from the cursor to Bottom, plus
          // the columns from Left up to and including the cursor, all divided by the area widened
          // by one each way. For scope (0,0)-(4,3) and cursor (0,0) that is (5*3+1)/(5*4) = 0.8.
          CellStore.CellProgress = (double)( ( Math.Abs( ScopeRect.Right
                                             - ScopeRect.Left + 1 ) * Math.Abs(
                                             ScopeRect.Bottom - CursorPos.Y )
                                           + Math.Abs( CursorPos.X -
                                             ScopeRect.Left + 1 ) ) ) / (
                         Math.Abs( ScopeRect.Right - ScopeRect.Left + 1 ) *
                         Math.Abs( ScopeRect.Bottom - ScopeRect.Top + 1 ) ) ;
          return CellStore ;
        }
      }
    }


    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void WriteCell()
    {
      int quality, q;
      EncoderParameters eps ;
      ImageCodecInfo ici ;
      EncoderParameter ep ;
      Encoder e ;
      if( ! isReadOnly )
      {
        // Writes the current cell back under the same cell filter readCell uses. When the select
        // finds no row, a new one is appended and its level, column and row fields (slots 31, 33
        // and 34) are set. An error during the append is cleared and discarded, and the method
        // goes on to write the blob.
        oGisDB.sqlQueryOpen(
          prepareSelectCommand( Table, prepareFilterCell( ScaleLevel, CursorPos.X,
                                                          CursorPos.Y ) ),
          0
                       ) ;

        oGisDB.sqlTransactUpdateStart() ;
        try
        {
          if( oGisDB.sqlQueryEof( 0 ) )
          {
            try
            {
              sqlTableAppend( Table ) ;

              oGisDB.sqlTableSetField( 0, getCmd( 31 ), ScaleLevel, 1 ) ;
              oGisDB.sqlTableSetField( 0, getCmd( 33 ), CursorPos.X, 1 ) ;
              oGisDB.sqlTableSetField( 0, getCmd( 34 ), CursorPos.Y, 1 ) ;
            }
            catch( TException exp_ ) {
              object exp = exp_ ;
              Borland.Delphi.Units.System.ExceptionObject = exp ;
              Borland.Delphi.Units.System.ExceptionObject = null ;
            }
          }
          else
          {
            // An existing row is opened for write by the same filter, and its key fields are set
            // again.
            sqlTableOpenWrite( Table, prepareFilterCell( ScaleLevel, CursorPos.X,
                                                         CursorPos.Y ) ) ;
            oGisDB.sqlTableSetField( 0, getCmd( 31 ), ScaleLevel, 1 ) ;
            oGisDB.sqlTableSetField( 0, getCmd( 33 ), CursorPos.X, 1 ) ;
            oGisDB.sqlTableSetField( 0, getCmd( 34 ), CursorPos.Y, 1 ) ;
          }
          {
            TMemoryStream M_ = new TMemoryStream() ;
            TCustomZStream Z ;
            TBitmap tmp ;
            try
            {
              // Encodes CellBitmap or CellGrid into M_ according to the stored ImageType. A type
              // not listed leaves M_ empty, and then no blob is written below.
              switch( ImageType )
              {
                case DRAROVEL_PixelStoreType2.gisPixelStoreTypeBMP :
                  {
                    CellBitmap.SaveToStream( ( M_ ) ) ;
                    break ;
                  }
                case DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG24 :
                case DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG8 :
                    {
                      // JPEG quality is Compression clamped to the range 10 to 100: 5 becomes 10,
                      // 150 becomes 100, and 75 stays 75. For the 8-bit type CellBitmap itself is
                      // turned grey before encoding, so the in-memory cell changes too.
                      // findEncoder returns null when no encoder has the requested MIME type.
                      ici = findEncoder( Strings.ResourceStrings.ResolveString( 502418 ) ) ;
                      e = Encoder.Quality;
                      eps = new EncoderParameters( 1 ) ;
                      quality = Math.Min(Compression, 100) ;
                      quality = Math.Max(quality, 10) ;
                      ep = new EncoderParameter( e, quality ) ;
                      eps.Param[0] = ep ;
                      if (ImageType == DRAROVEL_PixelStoreType2.gisPixelStoreTypeJPEG8)
                        GisFileJPEG.MakeGray(CellBitmap);

                      {
                        // The GDI+ image is made from the bitmap handle and freed in finally right
                        // after encoding.
                        Image image = Image.FromHbitmap( CellBitmap.Handle ) ;
                        try
                        {
                          image.Save( M_, ici, eps ) ;
                        }
                        finally {
                          object image_ = image ;
                          GisDefs.FreeObject( ref image_ ) ;
                          image = image_ as Image ;
                        }
                      }
                      break ;
                    }
                case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG1 :
                case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG24 :
                case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG8 :
                    {
                      // PNG first redraws CellBitmap onto a bitmap of the target depth (24, 8 or 1
                      // bit), so the encoder receives that format. The temporary bitmap is freed
                      // in the outer finally.
                      tmp = new TBitmap() ;
                      try
                      {
                        tmp.Canvas.Lock() ;
                        try
                        {
                          switch (ImageType)
                          {
                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG24 :
                              tmp.PixelFormat = TPixelFormat.pf24bit ;
                              break;
                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG8 :
                              tmp.PixelFormat = TPixelFormat.pf8bit ;
                              break;
                            case DRAROVEL_PixelStoreType2.gisPixelStoreTypePNG1 :
                              tmp.PixelFormat = TPixelFormat.pf1bit ;
                              break;
                          }
                          tmp.Width = CellBitmap.Width ;
                          tmp.Height = CellBitmap.Height ;
                          tmp.Canvas.Draw( 0, 0, CellBitmap );
                        }
                        finally {
                          tmp.Canvas.Unlock() ;
                        }

                        ici = findEncoder( Strings.ResourceStrings.ResolveString( 502442 ) ) ;
                        e = Encoder.Quality;
                        eps = new EncoderParameters( 1 ) ;
                        // The quality value is 100 minus Compression, clamped to 0 and 90, then
                        // divided by ten, so it lies between 0 and 9. Compression 0 gives 9, 25
                        // gives 7, and 100 or more gives 0.
                        quality = 100 - Compression ;
                        q = Math.Max(quality, 0) ;
                        quality = Math.Min(q, 90) / 10 ;
                        ep = new EncoderParameter( e, quality ) ;
                        eps.Param[0] = ep ;

                        {
                          Image tmp_ = Image.FromHbitmap( tmp.Handle ) ;
                          try
                          {
                            tmp_.Save( M_, ici, eps ) ;
                          }
                          finally {
                            object tmp__ = tmp_ ;
                            GisDefs.FreeObject( ref tmp__ ) ;
                            tmp_ = tmp__ as Image ;
                          }
                        }
                      }
                      finally {
                        object tmp_ = tmp ;
                        GisDefs.FreeObject( ref tmp_ ) ;
                        tmp = tmp_ as TBitmap ;
                      }
                      break ;
                    }
                case DRAROVEL_PixelStoreType2.gisPixelStoreTypeGRID :
                    {
                      // Grid cells are zlib-compressed at the default level. The compression
                      // stream is freed before M_ is read, and freeing it flushes its remaining
                      // output into M_.
                      Z = new TZCompressionStream( M_ ,
                                                TZCompressionLevel.zcDefault
                                                 );
                      try
                      {
                        CellGrid.SaveToStream( Z ) ;
                      }
                      finally {
                        object Z_ = Z ;
                        GisDefs.FreeObject( ref Z_ ) ;
                        Z = Z_ as TCustomZStream ;
                      }
                      break ;
                    }
              }
            }
            finally {
              ((PixelStoreCache.PixelTileCache)TileTracker)
                .StoreTile( ScaleLevel, CursorPos ) ;
              // After the tile is recorded with the tracker, the blob goes to sqlTableSetCell
              // under slot 35, but only when something was encoded.
              if( M_.Size > 0 )
              {
                sqlTableSetCell( getCmd( 35 ), M_ ) ;
              }
              object M__ = M_ ;
              GisDefs.FreeObject( ref M__ ) ;
              M_ = M__ as TMemoryStream ;
            }
          }
        }
        finally {
          // Post, commit, table close and query close always run in this order, also after a
          // failure.
          oGisDB.sqlTablePost( 0 ) ;
          oGisDB.sqlTransactUpdateCommit() ;
          oGisDB.sqlTableClose( 0 ) ;
          oGisDB.sqlQueryClose( 0 ) ;
        }
        // Reached only when the write completed. It raises the stored Level when this cell sits
        // above it.
        updateFactor() ;
      }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddCell(
      [In] TBitmap _bmp,
      [In] DRAROVEL_Extent _extent
    )
    {
      if( ! isReadOnly )
      {
        // The scope is set to the target extent at zoom 1, and MoveFirst loads whatever the first
        // cell holds, stored or blank. Only that cell is replaced. A size check against the
        // incoming bitmap comes first and throws EGIS_Exception when the sizes differ.
        SetScope( _extent, 1.0 ) ;
        MoveFirst() ;
        if( !Eof() )
        {
          if( CurrentCell().Bitmap.Width != _bmp.Width ||
              CurrentCell().Bitmap.Height != _bmp.Height
            )
          {
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_PIXELSTORE_WRONGSOURCE,
                                      "", 0
                                      ) ;
          }
          CurrentCell().Bitmap.Assign( _bmp ) ;
          WriteCell() ;
        }
      }
    }

    /// <summary>
    /// Method to write Grid cells.
    /// </summary>
    /// <param name="_grd">Array to write</param>
    /// <param name="_extent">Cell Extent</param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void AddCellGrid(
      [In] Single[][] _grd,
      [In] DRAROVEL_Extent _extent
    )
    {
      if( ! isReadOnly )
      {
        // The same flow for grids. The array's outer length must equal the cell grid Width, and
        // its first row's length the Height, or EGIS_Exception is thrown.
        SetScope( _extent, 1.0 ) ;
        MoveFirst() ;
        if( !Eof() )
        {
          if( CurrentCell().Grid.Width != ( _grd != null ? _grd.Length : 0 ) ||
              CurrentCell().Grid.Height != ( _grd[0] != null ? _grd[0].Length : 0 )
            )
          {
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_PIXELSTORE_WRONGSOURCE,
                                      "", 0
                                      ) ;
          }
          CurrentCell().Grid.Assign( _grd ) ;
          WriteCell() ;
        }
      }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Write(
      [In] int _x,
      [In] int _y,
      [In] TBitmap _bmp
    )
    {
      DRAROVEL_Extent ext ;
      if( ! isReadOnly )
      {
        // Converts pixel offsets into a one-cell map extent, with Y counted down from the top.
        // Extent.XMin 0, Extent.YMax 10000, pixel size 2, _x 1024 and _y 512 give X 2048 to 3072
        // and Y 7952 to 8976, which covers pixel columns 1024 to 1535 and rows 512 to 1023.
        ext.XMin = Extent.XMin + FPixelSize * _x ;
        ext.XMax = ext.XMin + FPixelSize * CellSize ;
        ext.YMin = Extent.YMax - FPixelSize * ( _y + CellSize ) ;
        ext.YMax = ext.YMin + FPixelSize * CellSize ;
        AddCell( _bmp, ext ) ;
      }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void WriteGrid(
      [In] int _x,
      [In] int _y,
      [In] Single[][] _grd
    )
    {
      DRAROVEL_Extent ext ;
      if( ! isReadOnly )
      {
        // Uses the same pixel-to-map conversion as Write, then passes the extent to AddCellGrid.
        ext.XMin = Extent.XMin + FPixelSize * _x ;
        ext.XMax = ext.XMin + FPixelSize * CellSize ;
        ext.YMin = Extent.YMax - FPixelSize * ( _y + CellSize ) ;
        ext.YMax = ext.YMin + FPixelSize * CellSize ;
        AddCellGrid( _grd, ext ) ;
      }
    }

    /// <inheritdoc/>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void FinalizeWrite()
    {
      const int srcCopy = 0x00CC0020 ;
      bool modified ;
      bool savedEof ;
      TBitmap tmpBmp ;
      DRAROVEL_GridClass tmpSGrid ;
      TRect scope ;
      TRect src ;
      TRect scp ;
      TPoint beginPos ;
      int cntBusy, maxCntBusy, quadrant, savedLevel ;
      int pass, p ;
      double zoom ;
      DRAROVEL_BusyEventArgs busyEventArgs ;
      // Builds coarser levels from the cells already written. Nothing happens for a read-only
      // store or while PixelSize is still 0.
      if( !( isReadOnly || PixelSize == 0 ) )
      {
        // The work buffers are twice the cell size, 1024 by 1024 here. Each holds a 2x2 block of
        // child cells before the block is shrunk into one parent.
        tmpBmp = new TBitmap() ;
        tmpBmp.Canvas.Lock() ;
        tmpBmp.PixelFormat = TPixelFormat.pf24bit ;
        tmpBmp.Width = 2 * CellSize ;
        tmpBmp.Height = 2 * CellSize ;
        tmpSGrid = new DRAROVEL_GridClass( 2 * CellSize, 2 * CellSize ) ;

        // The progress maximum comes from countCells on the level-1 scope. With Right 8 and Bottom
        // 6, halving gives 0-4 by 0-3 for 20 cells, then 0-2 by 0-1 for 6, then 0-1 by 0 for 2,
        // then 0 by 0 for 1: 29 in all. cntBusy is clamped to this maximum below.
        scope = calculateScope( 1, Extent ) ;
        maxCntBusy = countCells( scope.Left, scope.Right, scope.Top,
                                 scope.Bottom
                               ) ;
        cntBusy = 0 ;
        if( FOnBusy != null )
        {
          FOnBusy( this, new DRAROVEL_BusyEventArgs( cntBusy, maxCntBusy ) ) ;
        }

        pass = 0 ;
        try
        {
          // Each pass aims one level higher: zoom 0.5 targets level 2, zoom 0.25 targets level 4.
          // SetScope starts from twice the stored Level, so a pass can only go one level above
          // what has been written. The loop ends when a pass visits at most one cell, or as many
          // cells as the pass before. An 8x6 base gives 12, then 4, then 1, and stops.
          zoom = 0.5 ;
          do
          {
            p = pass ;
            pass = 0 ;

            SetScope( Extent, -zoom ) ;
            MoveFirst() ;

            while (!Eof())
            {
              // The outer cursor state is saved because setScopeQuad and the inner MoveNext calls
              // reuse ScopeRect, CursorPos, ScaleLevel and IsEof. It is restored after the four
              // children are read.
              scp = ScopeRect ;
              beginPos = CursorPos ;
              savedLevel = ScaleLevel ;
              savedEof = IsEof ;
              quadrant = 0 ;

              setScopeQuad( CursorPos, zoom * 2.0 ) ;
              MoveFirst() ;
              modified = false ;
              while ( ! Eof() )
              {
                src = Borland.Vcl.Units.Types.Rect ( 0, 0, CellSize,
                                                     CellSize ) ;
                scope = src ;

                // A parent is rewritten only if at least one of its children's bitmaps is flagged
                // Modified.
                modified = modified || CurrentCell().Bitmap.Modified ;

                // The inner walk always visits four children row by row: quadrant 0 is top-left, 1
                // top-right, 2 bottom-left and 3 bottom-right. Each child is copied into the
                // matching 512-pixel quarter of the buffer.
                switch( quadrant )
                {
                  case 1 :
                    {
                      scope.Left =
                        scope.Left + CellSize ;
                      scope.Right =
                        scope.Right + CellSize ;
                      break ;
                    }
                  case 2 :
                    {
                      scope.Top =
                        scope.Top + CellSize ;
                      scope.Bottom =
                        scope.Bottom + CellSize ;
                      break ;
                    }
                  case 3 :
                    {
                      scope.Left =
                        scope.Left + CellSize ;
                      scope.Right =
                        scope.Right + CellSize ;
                      scope.Top =
                        scope.Top + CellSize ;
                      scope.Bottom =
                        scope.Bottom + CellSize ;
                      break ;
                    }
                }

                // The busy event is raised for each child. Setting Abort ends FinalizeWrite at
                // once; the outer finally still frees the buffers and sends the closing -1,-1
                // event.
                if( FOnBusy != null )
                {
                  if( cntBusy > maxCntBusy )
                  {
                    cntBusy = maxCntBusy ;
                  }
                  busyEventArgs = new DRAROVEL_BusyEventArgs( cntBusy,
                                                          maxCntBusy) ;
                  try
                  {
                  FOnBusy( this,  busyEventArgs);
                  if( busyEventArgs.Abort )
                  {
                    return ;
                  }
                  }
                  finally {
                    object E_ = busyEventArgs;
                    GisDefs.FreeObject( ref E_ ) ;
                    busyEventArgs = E_ as DRAROVEL_BusyEventArgs;
                  }
                }
                if( FIsGrid )
                {
                  tmpSGrid.CopyRect( scope, CurrentCell().Grid.Grid, src ) ;
                }
                else
                {
                  tmpBmp.Canvas.CopyMode = srcCopy ;
                  tmpBmp.Canvas.CopyRect( scope, CurrentCell().Bitmap.Canvas,
                                          src
                                        ) ;
                }
                quadrant ++ ;
                MoveNext() ;
              }
              ScopeRect = scp ;
              CursorPos = beginPos ;
              ScaleLevel = savedLevel ;
              IsEof = savedEof ;
              // For a modified block, the 1024-pixel buffer is stretched into the parent cell,
              // which is reloaded by the restored outer cursor, and the parent is then written at
              // its own level. For bitmaps two stretch modes are set in turn; the later one, mode
              // 4, is in effect for CopyRect.
              if( modified )
              {
                if( FIsGrid )
                {
                  scope = Borland.Vcl.Units.Types.Rect( 0, 0,
                                                    CurrentCell().Grid.Width,
                                                    CurrentCell().Grid.Height
                                                  ) ;
                  scp = Borland.Vcl.Units.Types.Rect( 0, 0, tmpSGrid.Width,
                                                      tmpSGrid.Height
                                                    ) ;

                  CurrentCell().Grid.CopyRect( scope, tmpSGrid.Grid, scp ) ;
                }
                else
                {
                  scope = Borland.Vcl.Units.Types.Rect( 0, 0,
                                                    CurrentCell().Bitmap.Width,
                                                    CurrentCell().Bitmap.Height
                                                  ) ;
                  scp = Borland.Vcl.Units.Types.Rect( 0, 0, tmpBmp.Width,
                                                      tmpBmp.Height
                                                    ) ;
                  Interop.NativeMethods.SetStretchBltMode( 
                    CurrentCell().Bitmap.Canvas.Handle, 3 
                  ) ;
                  Interop.NativeMethods.SetStretchBltMode( 
                    CurrentCell().Bitmap.Canvas.Handle, 4 
                  ) ;
                  CurrentCell().Bitmap.Canvas.CopyRect( scope,
                                                        tmpBmp.Canvas,
                                                        scp
                                                      ) ;
                }
                WriteCell() ;
              }
              // Counted whether or not the parent was rewritten, so progress advances for every
              // parent cell visited.
              ++cntBusy ;
              pass ++ ;
              MoveNext() ;
            }
            zoom /= 2.0 ;
          } while ( pass > 1 && p != pass ) ;

        }
        finally {

          // Runs after a normal exit, an exception or an abort. The buffers are unlocked and
          // freed, and a final busy event with -1, -1 and true is sent.
          tmpBmp.Canvas.Unlock() ;
          object tmpBmp_ = tmpBmp ;
          GisDefs.FreeObject( ref tmpBmp_ ) ;
          tmpBmp = tmpBmp_ as TBitmap ;
          object tmpSGrid_ = tmpSGrid ;
          GisDefs.FreeObject( ref tmpSGrid_ ) ;
          tmpSGrid = tmpSGrid_ as DRAROVEL_GridClass ;

          if( FOnBusy != null )
          {
            FOnBusy( this, new DRAROVEL_BusyEventArgs( -1, -1, true ) ) ;
          }
        }
      }
    }

    /// <inheritdoc />
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TStrings GetAvailableLayers(
    )
    {
      TStrings result ;
      // Returns a new list that the caller owns. It connects, reads the first column of each row
      // of command 11 into the list with -1 as the object, and disconnects. Any exception is
      // cleared and discarded, so a failure just returns the rows read so far, possibly none.
      result = new TStringList() ;

      try
      {
        macroConnect() ;
        try
        {
          try
          {
            oGisDB.sqlQueryOpen( getCmd( 11 ), 0 ) ;
            while ( ! oGisDB.sqlQueryEof( 0 ) )
            {
              string fieldName = Convert.ToString( oGisDB.sqlQueryGetFieldById( 0, 0 ) );
              result.AddObject( fieldName, (SByte)( -1 ) ) ;
              oGisDB.sqlQueryMoveNext( 0 ) ;
            }
          }
          catch( TException Ex_ ) {
            object Ex = Ex_ ;
            Borland.Delphi.Units.System.ExceptionObject = Ex ;
            Borland.Delphi.Units.System.ExceptionObject = null ;
          }
        }
        finally {
          oGisDB.sqlQueryClose( 0 ) ;
          macroDisconnect() ;
        }
      }
      catch(TException Ex__ ) {
        object Ex_ = Ex__ ;
        Borland.Delphi.Units.System.ExceptionObject = Ex_ ;
        Borland.Delphi.Units.System.ExceptionObject = null ;
      }
      return result ;
    }

    /// <summary>
    ///   SQL parameter value.
    /// </summary>
    /// <param name="_name">
    ///   name of parameter
    /// </param>
    /// <returns>
    ///   value
    /// </returns>
    [IndexerName("SQLParameter")]
    [Browsable(false)]
    public string this[ [In] string _name]
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        string result ;
        // Reads and writes go straight to FSQLParameters. A change takes effect on the next
        // macroConnect, and reaches the commands only when the command list is rebuilt.
        result = getSQLParameter( _name ) ;
        return result ;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      [param: In]
      set {
        setSQLParameter( _name, value ) ;
      }
    }

    /// <summary>
    ///   List of supported SQL dialects.
    /// </summary>
    [Browsable(false)]
    public TStringList SQLDialectList
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        TStringList result ;
        result = FSQLDialectList ;
        return result ;
      }
    }

    /// <summary>
    ///   List of SQL commands based on current dialect.
    /// </summary>
    [Browsable(false)]
    public TStringList SQLCommands
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        TStringList result ;
        result = FSQLCommands ;
        return result ;
      }
    }

    /// <summary>
    ///   File name with a relative path.
    /// </summary>
    [Browsable(false)]
    public string Path
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        string result ;
        result = FPath ;
        return result ;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        FPath = value ;
      }
    }

    /// <summary>
    ///   Name of table to be opened strip file name (without .cfg).<br />
    ///   Use Path to obtain full path to the file.
    /// </summary>
    [Browsable(false)]
    public string Name
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        string result ;
        result = FName ;
        return result ;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        FName = value ;
      }
    }

    /// <summary>
    ///   Cache extent.
    /// </summary>
    [Browsable(false)]
    public DRAROVEL_Extent Extent
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        DRAROVEL_Extent result ;
        result = FExtent ;
        return result ;
      }
    }

    /// <summary>
    ///   Get master table name.
    /// </summary>
    [Browsable(false)]
    public String TableMaster
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        string result ;
        result = getTableMaster() ;
        return result ;
      }
    }

    /// <summary>
    ///   Get table name.
    /// </summary>
    [Browsable(false)]
    public string Table
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        string result ;
        result = FTable ;
        return result ;
      }
    }

    /// <summary>
    ///   Size of cell in pixels.<br />
    ///   Default and minimum value : 512.
    /// </summary>
    [Browsable(false)]
    public Int32 CellSize
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        int result ;
        result = getCellSize() ;
        return result ;
      }
    }


    /// <summary>
    ///   Cache pixel size.
    /// </summary>
    [Browsable(false)]
    [Borland.Delphi.Extended]
    public double PixelSize
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Borland.Delphi.Extended]
      get {
        double result ;
        result = FPixelSize ;
        return result ;
      }
    }

    /// <summary>
    ///   Type of stored image.
    /// </summary>
    [Browsable(false)]
    public DRAROVEL_PixelStoreType2 ImageType
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        DRAROVEL_PixelStoreType2 result ;
        result = FImageType ;
        return result ;
      }
    }

    /// <summary>
    ///   True if grid.
    /// </summary>
    [Browsable(false)]
    public bool IsGrid
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        bool result ;
        result = FIsGrid ;
        return result ;
      }
    }

    /// <summary>
    ///   Level of detail.
    /// </summary>
    [Browsable(false)]
    public Int32 Level
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        int result ;
        result = FLevel ;
        return result ;
      }
    }

    /// <summary>
    ///   Coordinate system information e.g. "PROJCS[...".
    /// </summary>
    [Browsable(false)]
    public string WKT
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        string result ;
        result = FWKT ;
        return result ;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        FWKT = value ;
      }
    }

    /// <summary>
    ///   Get/Set color of blank background.
    /// </summary>
    [Browsable(false)]
    public TColor Color
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get {
        TColor result ;
        result = FColor ;
        return result ;
      }
      [MethodImpl(MethodImplOptions.NoInlining)]
      set {
        FColor = value ;
      }
    }

    /// <summary>
    ///   To be raised just before dialect change an action.
    /// </summary>
    [Browsable(false)]
    public event EventHandler BeforeDialectChange
    {
      // Synchronized makes add and remove lock the store instance while the delegate is combined
      // or removed.
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add {
        FOnBeforeDialectChange =
          (EventHandler)Delegate.Combine( FOnBeforeDialectChange,
                                          value
                                        ) ;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove {
        FOnBeforeDialectChange =
          (EventHandler)Delegate.Remove( FOnBeforeDialectChange,
                                         value
                                       ) ;
      }
    }

    /// <summary>
    ///   To be raised just after dialect change an action.
    /// </summary>
    [Browsable(false)]
    public event EventHandler AfterDialectChange
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add {
        FOnAfterDialectChange =
          (EventHandler)Delegate.Combine( FOnAfterDialectChange,
                                          value
                                        ) ;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove {
        FOnAfterDialectChange =
          (EventHandler)Delegate.Remove( FOnAfterDialectChange,
                                         value
                                       ) ;
      }
    }

    /// <summary>
    ///   Trigger in on password request.
    /// </summary>
    /// <remarks>
    ///   On connection embedded script can obtain a password using
    ///   token: '@password'
    /// </remarks>
    [Browsable(false)]
    public event DRAROVEL_TemplateProducerEvent Password
    {
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      add {
        FOnPassword =
          (DRAROVEL_TemplateProducerEvent)Delegate.Combine( FOnPassword,
                                                        value
                                                      ) ;
      }
      [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
      remove {
        FOnPassword =
          (DRAROVEL_TemplateProducerEvent)Delegate.Remove( FOnPassword,
                                                       value
                                                     ) ;
      }
    }

    /// <summary>
    ///   Creates master and user tables for a store being written.
    /// </summary>
    /// <param name="_store">
    ///   store being created
    /// </param>
    /// <param name="_record">
    ///   path, extent and compression of the new store
    /// </param>
    /// <param name="_type">
    ///   type of stored images
    /// </param>
    /// <param name="_wkt">
    ///   WKT serialization of the coordinate system
    /// </param>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void createStoreTables(
      [In] DRAROVEL_FilePixelStoreAbstract2 _store,
      [In] ref App.Layers.LayerRecord _record,
      [In] DRAROVEL_PixelStoreType2 _type,
      [In] string _wkt
    )
    {
      DRAROVEL_FilePixelStoreAbstract2 store ;
      // With a path, a second store of the same runtime type is created through its parameterless
      // constructor, so the subclass overrides run. It copies this store's parameters and
      // SQL-execute handler, connects to that path, and is freed afterwards.
      if( Borland.Delphi.Units.System.CompareStrings( _record.Name, "" ) != 0 )
      {
        store = Activator.CreateInstance( _store.GetType() )
                  as DRAROVEL_FilePixelStoreAbstract2 ;
        try
        {
          store.FSQLParameters.Assign( _store.FSQLParameters ) ;
          store.oGisDB.set_OnSQLExecute( _store.oGisDB.get_OnSQLExecute() ) ;
          store.Path = _record.Name ;
          store.macroConnect() ;
          try
          {
            try
            {
              // Creating the master table and dropping any existing user table are both attempted
              // with their errors discarded, so the user table creation below is always reached.
              store.macroMasterCreate() ;
            }
            catch( TException Ex_ ) {
              object Ex = Ex_ ;
              Borland.Delphi.Units.System.ExceptionObject = Ex ;
              Borland.Delphi.Units.System.ExceptionObject = null ;
            }
            try
            {
              store.macroTableDrop() ;
            }
            catch( TException Ex__ ) {
              object Ex_ = Ex__ ;
              Borland.Delphi.Units.System.ExceptionObject = Ex_ ;
              Borland.Delphi.Units.System.ExceptionObject = null ;
            }
            // This branch passes Compression raised to at least 1. The branch without a path
            // passes the compression given to doCreateForWrite unchanged.
            store.macroTableCreate( _record.Bounds, _type,
                                    Math.Max( 1, _store.Compression ),
                                    _store.FPixelSize, _wkt
                                  ) ;
          }
          finally {
            store.macroDisconnect() ;
          }
        }
        finally {
          object store_ = store ;
          GisDefs.FreeObject( ref store_ ) ;
          store = store_ as DRAROVEL_FilePixelStoreAbstract2 ;
        }
      }
      else
      {
        // Without a path, this store itself is connected and its tables are created. No drop is
        // attempted in this branch.
        _store.macroConnect() ;
        try
        {
          try
          {
            _store.macroMasterCreate() ;
          }
          catch( TException Ex_ ) {
            object Ex = Ex_ ;
            Borland.Delphi.Units.System.ExceptionObject = Ex ;
            Borland.Delphi.Units.System.ExceptionObject = null ;
          }
          _store.macroTableCreate( _record.Bounds, _type, _record.Index,
                                   _store.FPixelSize, _wkt
                                 ) ;
        }
        finally {
          _store.macroDisconnect() ;
        }
      }
    }

    /// <summary>
    ///   Finds an installed image encoder by its MIME type.
    /// </summary>
    /// <param name="_mimeType">
    ///   MIME type of the encoder
    /// </param>
    /// <returns>
    ///   encoder or null if not found
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static ImageCodecInfo findEncoder(
      string _mimeType
    )
    {
      int i ;
      ImageCodecInfo result = null ;
      // Scans the GDI+ encoders in order and returns the first whose MimeType compares equal. It
      // returns null when none matches, and WriteCell passes that null on to Image.Save.
      ImageCodecInfo[] encoders = ImageCodecInfo.GetImageEncoders() ;
      int count = encoders != null ? encoders.Length : 0 ;
      for( i = 0 ; i < count ; i++ )
      {
        if( Borland.Delphi.Units.System.CompareStrings( encoders[i].MimeType,
                                                        _mimeType ) == 0 )
        {
          result = encoders[i] ;
          break ;
        }
      }
      return result ;
    }

    /// <summary>
    ///   Counts cells of all overview levels built over the given scope.
    /// </summary>
    /// <param name="_left">
    ///   left column
    /// </param>
    /// <param name="_right">
    ///   right column
    /// </param>
    /// <param name="_top">
    ///   top row
    /// </param>
    /// <param name="_bottom">
    ///   bottom row
    /// </param>
    /// <returns>
    ///   number of cells
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static int countCells(
      int _left,
      int _right,
      int _top,
      int _bottom
    )
    {
      int result ;
      // Halves the bounds, counts the rectangle as inclusive, and recurses until a single cell
      // remains. Integer division rounds toward zero, so both bounds reach 0 and the recursion
      // ends. FinalizeWrite gives a worked total.
      _left /= 2 ;
      _right /= 2 ;
      _top /= 2 ;
      _bottom /= 2 ;
      result = ( _right - _left + 1 ) * ( _bottom - _top + 1 ) ;
      if( result != 1 )
      {
        result += countCells( _left, _right, _top, _bottom ) ;
      }
      return result ;
    }

  }
}
