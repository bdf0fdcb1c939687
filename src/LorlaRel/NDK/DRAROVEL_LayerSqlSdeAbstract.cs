/*
 * Reads a vector layer stored across a features table, a geometry table and an index table,
 * building on DRAROVEL_LayerVectorSqlAbstract and the oGisDB connection. setUp calls macroConnect,
 * which checks the database kind, settles the SQL dialect, fills the command list once and
 * resolves table and column names. setUp then reads the layer's coordinate origin, scales, shape
 * flags, index grid sizes, extent and fields into shared fields. cursorFirst builds a query,
 * narrowed by index grid cells and scaled bounds when a grid size exists, and cursorNext turns
 * rows into shapes through readShape and the subclass's sqlQueryGetGeometry, falling back to
 * nextCandidate; createFromSCB and the private readers decode delta-encoded coordinate bytes with
 * that origin and scale. SaveData aligns columns, writes attribute fields of existing shapes and
 * deletes removed ones, while new shapes, Build, macroTableDrop and macroUidNew raise an
 * unimplemented error on a writable layer.
 */
#pragma warning disable 1591
#pragma warning disable 0161
#pragma warning disable 0162
using System.Runtime.InteropServices ;
using System.Runtime.CompilerServices ;
using System;
using System.IO ;
using System.Text ;
namespace LorlaRel.NDK
{
  using SYSUTILS = Borland.Vcl.Units.SysUtils ;
  using DELPHISYSTEM = Borland.Delphi.Units.System ;
  using RESSTRINGS = global::Strings.ResourceStrings ;
  
  using GISRESOURCE = LorlaRel.NDK.Units.GisResource ;
  using GISDEFS = LorlaRel.NDK.Units.GisDefs ;
  using VARUTILS = Borland.Vcl.Units.Variants ;
  using GISTOPOLOGY = LorlaRel.NDK.Units.GisTopology ;
  using VCLGRAPHICS = Borland.Vcl.Units.Graphics ;

  /// <summary>
  /// Abstract class for SDE layer abstraction.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlSde")]

  public abstract class DRAROVEL_LayerSqlSdeAbstract : DRAROVEL_LayerVectorSqlAbstract
  {
    /// <summary>
    /// Set to 0 by each query branch of cursorFirst; nothing else in this class reads it.
    /// </summary>
    protected internal int memGID ;
    /// <summary>
    /// Per-cursor reading state indexed by cursor number. It is an array of structs, so fields must
    /// be changed through cursorSql[i].X as done here; copying an element into a local and changing
    /// that would leave the array untouched. cursorOpen grows it and cursorClose trims closed
    /// entries off its end.
    /// </summary>
    protected internal DRAROVEL_LayerSqlSdeAbstract.SdeCursorState [] cursorSql ;
    /// <summary>
    /// Holds one of the eflags storage values chosen in setUp; storTypeIsSdeBinary and
    /// storTypeIsOgcWkb compare against it.
    /// </summary>
    protected internal int storageType ;
    protected internal bool hasElevation ;
    protected internal bool hasMeasure ;
    /// <summary>
    /// Three index grid cell sizes read in setUp, 0 when they cannot be read. cursorFirst takes the
    /// spatial index path only when idxGridSize1 is above 0, and adds the second and third grid
    /// filters only for sizes above 0.
    /// </summary>
    protected internal double idxGridSize1 ;
    protected internal double idxGridSize2 ;
    protected internal double idxGridSize3 ;
    /// <summary>
    /// Layer flag bits read in setUp; bits 2, 4, 16 and 262144 choose the default shape type and
    /// the high bits choose storageType.
    /// </summary>
    protected internal int   eflags      ;
    /// <summary>
    /// Origin and scale for stored integers: a stored x becomes falseX + x / scaleXY, and in
    /// cursorFirst a map x becomes (x - falseX) * scaleXY. The decoders in this class use only the
    /// X and Y values; Z and M are stored but not applied.
    /// </summary>
    protected internal double falseX       ;
    protected internal double falseY       ;
    protected internal double falseZ       ;
    protected internal double falseM       ;
    protected internal double scaleXY      ;
    protected internal double scaleZ       ;
    protected internal double scaleM       ;
    /// <summary>
    /// Second origin and scale set, filled by setUp only when the entry 8 query returns a row; the
    /// decoders use these instead of the first set while isSecondarySrid is true.
    /// </summary>
    protected internal double falseX2      ;
    protected internal double falseY2      ;
    protected internal double falseZ2      ;
    protected internal double falseM2      ;
    protected internal double scaleXY2     ;
    protected internal double scaleZ2      ;
    protected internal double scaleM2      ;
    /// <summary>
    /// True when setUp found a second coordinate reference; false when none was found or reading it
    /// failed.
    /// </summary>
    protected internal bool   isSecondarySrid;
    /// <summary>
    /// Column names resolved by macroConnect. An empty GEO uid or FEA uid name makes
    /// prepareAppendCommand and prepareFilterUid fall back to command entries 63 and 65.
    /// </summary>
    protected internal string nameColumnGeoUid ;
    protected internal string nameColumnFeaUid ;
    protected internal string nameColumnGeometry ;
    /// <summary>
    /// Unqualified table names. The TableFeatures, TableGeometry and TableIndex properties add the
    /// schema for MSSQL and Oracle, while macroShapeDelete and macroTableAlter use these raw names
    /// directly.
    /// </summary>
    protected internal string nameTableFeatures ;
    protected internal string nameTableGeometry ;
    protected internal string nameTableIndex ;
    /// <summary>
    /// fixGEOUID is set to -1 at the end of setUp; lastUid is reset to -1 at the start of each save
    /// by macroUpdateStart.
    /// </summary>
    protected internal int fixGEOUID;
    protected internal int lastUid;
    /// <summary>
    /// Parts of the layer name, split by parseConfigLayerName from Table as name;schema;catalog; an
    /// empty strSchema or strCatalog means the name is used unqualified.
    /// </summary>
    protected internal string strCatalog ;
    protected internal string strSchema ;
    protected internal string strName ;
    #region abstracts
    /// <summary>
    /// SQL Query.
    /// </summary>
    /// <param name="_uid">
    /// UID of the object
    /// </param>
    /// <param name="_shapetype">
    /// object shape type
    /// </param>
    /// <param name="_points">
    /// number the object points
    /// </param>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    protected internal abstract void sqlQueryGetGeometry( [System.Runtime.InteropServices.In] int _uid ,
                                                          [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _shapetype ,
                                                          [System.Runtime.InteropServices.In] int _points ,
                                                          [System.Runtime.InteropServices.In] int _cursor
                                                        ) ;
    
    /// <summary>
    /// SQL Query.
    /// </summary>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    /// <returns>
    /// SQL query
    /// </returns>
    protected internal abstract string sqlQueryNameGEOUID( [System.Runtime.InteropServices.In] int _cursor
                                                         ) ;
    
    /// <summary>
    /// SQL Query.
    /// </summary>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    /// <returns>
    /// SQL query
    /// </returns>
    [return: Borland.Vcl.OleVariant]protected internal abstract object sqlQueryGetGEOUID( [System.Runtime.InteropServices.In] int _cursor
                                     ) ;

    /// <summary>
    /// SQL Query.
    /// </summary>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    /// <returns>
    /// SQL query
    /// </returns>
    [return: Borland.Vcl.OleVariant]protected internal abstract object sqlQueryGetNUMOFPTS( [System.Runtime.InteropServices.In] int _cursor
                                      ) ;
    
    /// <summary>
    /// SQL Query.
    /// </summary>
    /// <param name="_id">
    /// database table cursor id
    /// </param>
    /// <param name="_table">
    /// table name
    /// </param>
    protected internal abstract void sqlTableAppend( [System.Runtime.InteropServices.In] int _id ,
                                                     [System.Runtime.InteropServices.In] string _table
                                                   ) ;
    
    /// <summary>
    /// SQL Query.
    /// </summary>
    /// <param name="_id">
    /// database table cursor id
    /// </param>
    /// <param name="_table">
    /// table name
    /// </param>
    /// <param name="_uidCol">
    /// UID column name
    /// </param>
    /// <param name="_uidVal">
    /// UID value
    /// </param>
    protected internal abstract void sqlTableOpenWrite( [System.Runtime.InteropServices.In] int _id ,
                                                        [System.Runtime.InteropServices.In] string _table ,
                                                        [System.Runtime.InteropServices.In] string _uidCol ,
                                                        [System.Runtime.InteropServices.In] int _uidVal
                                                      ) ;
    
    /// <summary>
    /// SQL Query.
    /// </summary>
    /// <param name="_id">
    /// database cursor id
    /// </param>
    /// <param name="_name">
    /// geometry column name
    /// </param>
    /// <param name="_shp">
    /// shape object
    /// </param>
    protected internal abstract void sqlTableSetGeometry( [System.Runtime.InteropServices.In] int _id ,
                                                          [System.Runtime.InteropServices.In] string _name ,
                                                          [System.Runtime.InteropServices.In] DRAROVEL_Shape _shp
                                                        ) ; 
    #endregion
    /// <summary>Retrieve table name for layer MASTER.</summary>
    /// <returns>Master table name.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getTableMaster(  ) {
       // Returns command-list entry 46 unchanged, so it depends on the command list that
       // macroConnect fills through prepareCommandList.
       string Result;
      Result = getCmd( 46 ) ;
      return Result ;
    }
    
    /// <summary>Retrieve table name for layer GEOMETRY.</summary>
    /// <returns>Geometry table name.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getTableGeometry(  ) {
       // The name is qualified only when a schema was given and the database is MSSQL or Oracle;
       // otherwise the bare nameTableGeometry is returned. A Table value with a schema part
       // therefore gives a formatted name on MSSQL but the bare name on Interbase.
       string Result;
      Result = nameTableGeometry ;
      if( DELPHISYSTEM.CompareStrings( ( strSchema ), ( "" ) ) != 0 ) {
        if( ( ( oGisDB.IsMSSQL ) || ( oGisDB.IsOracle ) ) ) {
          Result = SYSUTILS.Format( RESSTRINGS.ResolveString( 523356 ) , new object[] { strSchema , nameTableGeometry } ) ;
          }
        }
      return Result ;
    }

    /// <summary>Retrieve table name for layer INDEX.</summary>
    /// <returns>Index table name.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getTableIndex(  ) {
       string Result;
      Result = nameTableIndex ;
      if( DELPHISYSTEM.CompareStrings( ( strSchema ), ( "" ) ) != 0 ) {
        if( ( ( oGisDB.IsMSSQL ) || ( oGisDB.IsOracle ) ) ) {
          Result = SYSUTILS.Format( RESSTRINGS.ResolveString( 523370 ) , new object[] { strSchema , nameTableIndex } ) ;
          }
        }
      return Result ;
    }
    
    /// <summary>Retrieve table name for layer FEATURES.</summary>
    /// <returns>Features table name.</returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getTableFeatures(  ) {
       string Result;
      Result = nameTableFeatures ;
      if( DELPHISYSTEM.CompareStrings( ( strSchema ), ( "" ) ) != 0 ) {
        if( ( ( oGisDB.IsMSSQL ) || ( oGisDB.IsOracle ) ) ) {
          Result = SYSUTILS.Format( RESSTRINGS.ResolveString( 523384 ) , new object[] { strSchema , nameTableFeatures } ) ;
          }
        }
      return Result ;
    }

    /// <summary>
    /// View name of layer FEATURES.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override string getViewFeatures(  )
    {
      // A non-empty FViewFeatures wins outright and is returned unqualified; only the fallback to
      // nameTableFeatures gets the same schema rule as getTableFeatures.
      string Result ;
      if( DELPHISYSTEM.CompareStrings( ( FViewFeatures ), ( "" ) ) != 0 ) {
        Result = FViewFeatures;
      } else {
        Result = nameTableFeatures ;
        if( DELPHISYSTEM.CompareStrings( ( strSchema ), ( "" ) ) != 0 ) {
          if( ( ( oGisDB.IsMSSQL ) || ( oGisDB.IsOracle ) ) ) {
            Result = SYSUTILS.Format( RESSTRINGS.ResolveString( 523398 ) , new object[] { strSchema , nameTableFeatures } ) ;
            }
          }
        }
      return Result ;
    }

    /// <summary>
    /// Column name of Uid field.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getCmdFEAUID(  ) {
       string Result;
      Result = nameColumnFeaUid ;
      return Result ;
    }

    /// <summary>
    /// Column name of shape type column.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getCmdSHAPETYPE(  ) {
       string Result;
      // These column getters read fixed command-list slots: 68 for shape type, 67 for point count,
      // 47 and 49 for the X and Y minimum, 66 for geometry. Moving a slot in prepareCommandList
      // changes what each returns.
      Result = getCmd( 68 ) ;
      return Result ;
    }
    
    /// <summary>
    /// Column name of number of points column.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getCmdNUMOFPTS(  ) {
       string Result;
      Result = getCmd( 67 ) ;
      return Result ;
    }

    /// <summary>
    /// Column name of X minimum column.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getCmdXMIN(  ) {
       string Result;
      Result = getCmd( 47 ) ;
      return Result ;
    }

    /// <summary>
    /// Column name of Y minimum column.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getCmdYMIN(  ) {
       string Result;
      Result = getCmd( 49 ) ;
      return Result ;
    }
    
    /// <summary>
    /// Column name of geometry column.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getCmdGEOMETRY(  ) {
       string Result;
      Result = getCmd( 66 ) ;
      return Result ;
    }
    
    /// <summary>
    /// Read shape from row.
    /// </summary>
    /// <param name="_cursor">
    /// cursor number
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal void readShape( [System.Runtime.InteropServices.In] int _cursor ) {
      // Reads the row's GEOUID and point count, passes them to sqlQueryGetGeometry, then runs the
      // cursor's CurrentShape through getEdited, whose return replaces it in the cursor state.
      hourglassShake(  ) ;
      DRAROVEL_ShapeType shapeType ;
       int uid ;
       int points ;
      uid = Borland.Vcl.OleVariantHelper.op_Implicit(sqlQueryGetGEOUID( _cursor ) ) ;
      // Every row is decoded with the layer-wide DefaultShapeType set in setUp, not with a per-row
      // type; points skip the point-count column and use 1.
      shapeType = DefaultShapeType ;
      if( shapeType == DRAROVEL_ShapeType.gisShapeTypePoint )
        points = 1 ;
      else
        points = Borland.Vcl.OleVariantHelper.op_Implicit(sqlQueryGetNUMOFPTS( _cursor ) ) ;
      sqlQueryGetGeometry( uid , shapeType , points , _cursor ) ;
      cursorSql[_cursor].CurrentShape = getEdited( cursorSql[_cursor].CurrentShape ) ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override void prepareCommandList(  )
    {
      // Fills the SQL command table from resource strings. Each index from 0 to 88 is assigned
      // exactly once, and out-of-order lines such as 13 before 12 or 62 before 46 each target
      // their own slot, so their order does not matter. Every getCmd(n) in this class reads one of
      // these slots, and macroConnect calls this only while the list is empty.
      initializeCommandList( 88 );
      FSQLCommands.set_Strings(0, RESSTRINGS.ResolveString( 523412 ));
      FSQLCommands.set_Strings(1, RESSTRINGS.ResolveString( 524164 ));
      FSQLCommands.set_Strings(2, RESSTRINGS.ResolveString( 524446 ));
      FSQLCommands.set_Strings(3, RESSTRINGS.ResolveString( 524794 ));
      FSQLCommands.set_Strings(4, RESSTRINGS.ResolveString( 524926 ));
      FSQLCommands.set_Strings(5, RESSTRINGS.ResolveString( 524956 ));
      FSQLCommands.set_Strings(6, RESSTRINGS.ResolveString( 525158 ));
      FSQLCommands.set_Strings(7, RESSTRINGS.ResolveString( 525540 ));
      FSQLCommands.set_Strings(8, RESSTRINGS.ResolveString( 525860 ));
      FSQLCommands.set_Strings(9, RESSTRINGS.ResolveString( 526200 ));
      FSQLCommands.set_Strings(10, RESSTRINGS.ResolveString( 526518 ));
      FSQLCommands.set_Strings(11, RESSTRINGS.ResolveString( 526614 ));
      FSQLCommands.set_Strings(13, RESSTRINGS.ResolveString( 526714 ));
      FSQLCommands.set_Strings(12, RESSTRINGS.ResolveString( 526814 ));
      FSQLCommands.set_Strings(14, RESSTRINGS.ResolveString( 526914 ));
      FSQLCommands.set_Strings(15, RESSTRINGS.ResolveString( 527014 ));
      FSQLCommands.set_Strings(16, RESSTRINGS.ResolveString( 527050 ));
      FSQLCommands.set_Strings(17, RESSTRINGS.ResolveString( 527104 ));
      FSQLCommands.set_Strings(18, RESSTRINGS.ResolveString( 527300 ));
      FSQLCommands.set_Strings(19, RESSTRINGS.ResolveString( 528084 ));
      FSQLCommands.set_Strings(20, RESSTRINGS.ResolveString( 528852 ));
      FSQLCommands.set_Strings(21, RESSTRINGS.ResolveString( 529656 ));
      FSQLCommands.set_Strings(22, RESSTRINGS.ResolveString( 530440 ));
      FSQLCommands.set_Strings(23, RESSTRINGS.ResolveString( 530744 ));
      FSQLCommands.set_Strings(24, RESSTRINGS.ResolveString( 531048 ));
      FSQLCommands.set_Strings(25, RESSTRINGS.ResolveString( 531104 ));
      FSQLCommands.set_Strings(29, RESSTRINGS.ResolveString( 531338 ));
      FSQLCommands.set_Strings(30, RESSTRINGS.ResolveString( 531514 ));
      FSQLCommands.set_Strings(26, RESSTRINGS.ResolveString( 531640 ));
      FSQLCommands.set_Strings(27, RESSTRINGS.ResolveString( 531906 ));
      FSQLCommands.set_Strings(28, RESSTRINGS.ResolveString( 532130 ));
      FSQLCommands.set_Strings(31, RESSTRINGS.ResolveString( 532198 ));
      FSQLCommands.set_Strings(32, RESSTRINGS.ResolveString( 532314 ));
      FSQLCommands.set_Strings(33, RESSTRINGS.ResolveString( 532450 ));
      FSQLCommands.set_Strings(34, RESSTRINGS.ResolveString( 532530 ));
      FSQLCommands.set_Strings(35, RESSTRINGS.ResolveString( 532658 ));
      FSQLCommands.set_Strings(36, RESSTRINGS.ResolveString( 532736 ));
      FSQLCommands.set_Strings(37, RESSTRINGS.ResolveString( 532858 ));
      FSQLCommands.set_Strings(38, RESSTRINGS.ResolveString( 532922 ));
      FSQLCommands.set_Strings(39, RESSTRINGS.ResolveString( 532992 ));
      FSQLCommands.set_Strings(40, RESSTRINGS.ResolveString( 533062 ));
      FSQLCommands.set_Strings(41, RESSTRINGS.ResolveString( 533130 ));
      FSQLCommands.set_Strings(42, RESSTRINGS.ResolveString( 533172 ));
      FSQLCommands.set_Strings(43, RESSTRINGS.ResolveString( 533186 ));
      FSQLCommands.set_Strings(44, RESSTRINGS.ResolveString( 533232 ));
      FSQLCommands.set_Strings(45, RESSTRINGS.ResolveString( 533408 ));
      FSQLCommands.set_Strings(62, RESSTRINGS.ResolveString( 533448 ));
      FSQLCommands.set_Strings(46, RESSTRINGS.ResolveString( 533474 ));
      FSQLCommands.set_Strings(47, RESSTRINGS.ResolveString( 533534 ));
      FSQLCommands.set_Strings(48, RESSTRINGS.ResolveString( 533556 ));
      FSQLCommands.set_Strings(49, RESSTRINGS.ResolveString( 533578 ));
      FSQLCommands.set_Strings(50, RESSTRINGS.ResolveString( 533600 ));
      FSQLCommands.set_Strings(51, RESSTRINGS.ResolveString( 533622 ));
      FSQLCommands.set_Strings(52, RESSTRINGS.ResolveString( 533650 ));
      FSQLCommands.set_Strings(53, RESSTRINGS.ResolveString( 533670 ));
      FSQLCommands.set_Strings(54, RESSTRINGS.ResolveString( 533690 ));
      FSQLCommands.set_Strings(55, RESSTRINGS.ResolveString( 533710 ));
      FSQLCommands.set_Strings(63, RESSTRINGS.ResolveString( 533730 ));
      FSQLCommands.set_Strings(64, RESSTRINGS.ResolveString( 533748 ));
      FSQLCommands.set_Strings(65, RESSTRINGS.ResolveString( 533772 ));
      FSQLCommands.set_Strings(66, RESSTRINGS.ResolveString( 533790 ));
      FSQLCommands.set_Strings(67, RESSTRINGS.ResolveString( 533814 ));
      FSQLCommands.set_Strings(68, RESSTRINGS.ResolveString( 533842 ));
      FSQLCommands.set_Strings(69, RESSTRINGS.ResolveString( 533866 ));
      FSQLCommands.set_Strings(70, RESSTRINGS.ResolveString( 533884 ));
      FSQLCommands.set_Strings(71, RESSTRINGS.ResolveString( 533908 ));
      FSQLCommands.set_Strings(72, RESSTRINGS.ResolveString( 533932 ));
      FSQLCommands.set_Strings(73, RESSTRINGS.ResolveString( 533956 ));
      FSQLCommands.set_Strings(74, RESSTRINGS.ResolveString( 533980 ));
      FSQLCommands.set_Strings(75, RESSTRINGS.ResolveString( 534004 ));
      FSQLCommands.set_Strings(76, RESSTRINGS.ResolveString( 534028 ));
      FSQLCommands.set_Strings(77, RESSTRINGS.ResolveString( 534052 ));
      FSQLCommands.set_Strings(78, RESSTRINGS.ResolveString( 534076 ));
      FSQLCommands.set_Strings(79, RESSTRINGS.ResolveString( 534102 ));
      FSQLCommands.set_Strings(80, RESSTRINGS.ResolveString( 534126 ));
      FSQLCommands.set_Strings(81, RESSTRINGS.ResolveString( 534150 ));
      FSQLCommands.set_Strings(82, RESSTRINGS.ResolveString( 534174 ));
      FSQLCommands.set_Strings(56, RESSTRINGS.ResolveString( 534216 ));
      FSQLCommands.set_Strings(57, RESSTRINGS.ResolveString( 534262 ));
      FSQLCommands.set_Strings(58, RESSTRINGS.ResolveString( 534310 ));
      FSQLCommands.set_Strings(59, RESSTRINGS.ResolveString( 534370 ));
      FSQLCommands.set_Strings(60, RESSTRINGS.ResolveString( 534406 ));
      FSQLCommands.set_Strings(61, RESSTRINGS.ResolveString( 534442 ));
      FSQLCommands.set_Strings(83, RESSTRINGS.ResolveString( 534478 ));
      FSQLCommands.set_Strings(84, RESSTRINGS.ResolveString( 534590 ));
      FSQLCommands.set_Strings(85, RESSTRINGS.ResolveString( 534692 ));
      FSQLCommands.set_Strings(86, RESSTRINGS.ResolveString( 534836 ));
      FSQLCommands.set_Strings(87, RESSTRINGS.ResolveString( 534938 ));
      FSQLCommands.set_Strings(88, RESSTRINGS.ResolveString( 535082 ));
      finalizeCommandList();
    }
    
    /// <summary>
    /// Id 0 yields the bare GEOUID column from entry 65; id 1 joins entry 69 and entry 65 with a
    /// resource separator, the form cursorFirst substitutes into queries and uses as a join column.
    /// Any other id returns null.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string getCmdGEOUID( [System.Runtime.InteropServices.In] int _id )
    {
      string Result = default( string ) ;
      if( _id == 0 )
        Result = getCmd( 65 ) ;
      else if( _id == 1 )
        Result = getCmd( 69 ) + RESSTRINGS.ResolveString( 535318 ) + getCmd( 65 ) ;
      return Result ;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string prepareAppendCommand( [System.Runtime.InteropServices.In] string _table
                                                  ) {
       string Result;
       int lastIndex ;
       int index ;
       string values ;
       string columns ;
      // Both the column and value lists start with the uid column, so every field appended below
      // gets a separator first. For example a uid column GID and fields A and B give columns GID,
      // A, B in that order, each value being a resource prefix plus the field's export name.
      if( DELPHISYSTEM.CompareStrings( ( nameColumnGeoUid ), ( "" ) ) == 0 ) {
        columns = getCmd( 63 ) ;
        values = RESSTRINGS.ResolveString( 535324 ) + columns ;
        }
      else {
        columns = nameColumnGeoUid ;
        values = RESSTRINGS.ResolveString( 535330 ) + nameColumnGeoUid ;
        }
      string extra ;
      // Appending to the layer's own table name uses the fixed column and value lists of entries
      // 31 and 32 and ignores the field list entirely.
      if( DELPHISYSTEM.CompareStrings( ( _table ), ( strName ) ) == 0 ) {
        columns = getCmd( 31 ) ;
        values = getCmd( 32 ) ;
        extra = "" ;
        }
      else {
        // lastIndex is raised by one so the do-while visits index 0 up to Fields.Count - 1; with
        // no fields the loop is skipped.
        lastIndex = Fields.Count - 1 ;
        index = 0 ;
        if( lastIndex >= index ) {
          lastIndex ++ ;
          do {
            // Deleted, FileFormat and Temporary fields are not columns of the table; FileFormat
            // also covers the uid field flagged by macroAddField.
            if( ! ( FieldInfo(index).Deleted )  ) {
              if( ! ( FieldInfo(index).FileFormat )  ) {
                if( ! ( FieldInfo(index).Temporary )  ) {
                  if( DELPHISYSTEM.CompareStrings( ( columns ), ( "" ) ) != 0 )
                    columns = columns + RESSTRINGS.ResolveString( 535336 ) ;
                  columns = columns + FieldInfo(index).ExportName ;
                  if( DELPHISYSTEM.CompareStrings( ( values ), ( "" ) ) != 0 )
                    values = values + RESSTRINGS.ResolveString( 535342 ) ;
                  values = values + RESSTRINGS.ResolveString( 535348 ) + FieldInfo(index).ExportName ;
                  }
                }
              }
            index ++ ;
            } while ( index != lastIndex ) ;
          }
        extra = "" ;
        }
      string format ;
      // Entry 33 receives table, columns, values and an extra argument that is empty in both
      // branches.
      format = getCmd( 33 ) ;
      object [] args ;
      args = new object [4] ;
      args[0] = _table;
      args[1] = columns;
      args[2] = values;
      args[3] = extra;
      Result = SYSUTILS.Format( format, args ) ;
      return Result ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string prepareUpdateCommand( [System.Runtime.InteropServices.In] string _table
                                                  , [System.Runtime.InteropServices.In] string _column
                                                  ) {
       string Result;
       int lastIndex ;
       int index ;
       string extra ;
       string assignments ;
      // Applies the same field filtering as prepareAppendCommand but builds name-to-name
      // assignment pairs; assignments starts empty so the first pair gets no leading separator.
      assignments = "" ;
      if( DELPHISYSTEM.CompareStrings( ( _table ), ( strName ) ) == 0 ) {
        assignments = getCmd( 27 ) ;
        extra = "" ;
        }
      else {
        lastIndex = Fields.Count - 1 ;
        index = 0 ;
        if( lastIndex >= index ) {
          lastIndex ++ ;
          do {
            if( ! ( FieldInfo(index).Deleted )  ) {
              if( ! ( FieldInfo(index).FileFormat )  ) {
                if( ! ( FieldInfo(index).Temporary )  ) {
                  if( DELPHISYSTEM.CompareStrings( ( assignments ), ( "" ) ) != 0 )
                    assignments = assignments + RESSTRINGS.ResolveString( 535354 ) ;
                  assignments = assignments + FieldInfo(index).ExportName + RESSTRINGS.ResolveString( 535360 ) + FieldInfo(index).ExportName ;
                  }
                }
              }
            index ++ ;
            } while ( index != lastIndex ) ;
          }
        extra = "" ;
        }
      string format ;
      // _column is passed twice, as the third and fourth arguments of entry 28, and extra is
      // always empty.
      format = getCmd( 28 ) ;
      object [] args ;
      args = new object [5] ;
      args[0] = _table;
      args[1] = assignments;
      args[2] = _column;
      args[3] = _column;
      args[4] = extra;
      Result = SYSUTILS.Format( format, args ) ;
      return Result ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string prepareSelectCommand( [System.Runtime.InteropServices.In] string _table
                                                  , [System.Runtime.InteropServices.In] string _filter
                                                  ) {
       string Result;
      // A non-empty filter selects entry 16 with table and filter; an empty one selects entry 15
      // with the table alone.
      if( DELPHISYSTEM.CompareStrings( ( _filter ), ( "" ) ) != 0 ) {
        string format ;
        format = getCmd( 16 ) ;
        object [] args ;
        args = new object [2] ;
        args[0] = _table;
        args[1] = _filter;
        Result = SYSUTILS.Format( format, args ) ;
        }
      else {
        string format ;
        format = getCmd( 15 ) ;
        object [] args ;
        args = new object [1] ;
        args[0] = _table;
        Result = SYSUTILS.Format( format, args ) ;
        }
      return Result ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal string prepareFilterUid( [System.Runtime.InteropServices.In] string _table
                                              , [System.Runtime.InteropServices.In] int _uid
                                              ) { string Result;
      // The geometry table is keyed by the GEO uid column, or entry 65 when nameColumnGeoUid is
      // empty; any other table is keyed by the FEA uid column, or entry 63 when nameColumnFeaUid
      // is empty. All four cases format entry 42 with column and _uid, and the comparison is
      // against the unqualified nameTableGeometry.
      if( DELPHISYSTEM.CompareStrings( ( _table ), ( nameTableGeometry ) ) == 0 ) {
        if( DELPHISYSTEM.CompareStrings( ( nameColumnGeoUid ), ( "" ) ) == 0 ) {
          string format ;
          format = getCmd( 42 ) ;
          object [] args ;
          args = new object [2] ;
          args[0] = getCmd( 65 );
          args[1] = _uid;
          Result = SYSUTILS.Format( format, args ) ;
          }
        else {
          string format ;
          format = getCmd( 42 ) ;
          object [] args ;
          args = new object [2] ;
          args[0] = nameColumnGeoUid;
          args[1] = _uid;
          Result = SYSUTILS.Format( format, args ) ;
          }
        }
      else if( DELPHISYSTEM.CompareStrings( ( nameColumnFeaUid ), ( "" ) ) == 0 ) {
        string format ;
        format = getCmd( 42 ) ;
        object [] args ;
        args = new object [2] ;
        args[0] = getCmd( 63 );
        args[1] = _uid;
        Result = SYSUTILS.Format( format, args ) ;
        }
      else {
        string format ;
        format = getCmd( 42 ) ;
        object [] args ;
        args = new object [2] ;
        args[0] = nameColumnFeaUid;
        args[1] = _uid;
        Result = SYSUTILS.Format( format, args ) ;
        }
      return Result ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroConnect(  ) {
      // Runs the connection sequence: database check, optional change of working directory,
      // connect, dialect list setup, command list, layer name parsing and lookup of the layer's
      // table and column names. Only MSSQL, Oracle and Interbase pass the first check; any other
      // kind raises before connecting, with the message taken from the dialect list.
      initializeConnect( false ) ;
      if( ! ( oGisDB.IsMSSQL )  )
        if( ! ( oGisDB.IsOracle )  )
          if( ! ( oGisDB.IsInterbase )  )
            throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_UNSUPPORTEDDIALECT , FSQLDialectList.get_Values(RESSTRINGS.ResolveString( 535368 )) , 0) ;
      System.Exception error ;
      String oldDir , layerDir ;
      // With a layer Path, the process working directory is switched to the layer file's folder
      // while connecting, so relative paths resolve there. oldDir stays empty otherwise, and the
      // finally block then leaves the directory alone.
      if( DELPHISYSTEM.CompareStrings( ( Path ), ( "" ) ) != 0 )
        layerDir = GISDEFS.GetFilePath( GISDEFS.GetPathAbsolute( "" , Path ) ) ;
      else
        layerDir = "" ;
      oldDir = "" ;
      if( DELPHISYSTEM.CompareStrings( ( layerDir ), ( "" ) ) != 0 )
        if( System.IO.Directory.Exists( layerDir) ) {
          DELPHISYSTEM.GetCurrentDirString( 0 , ref oldDir ) ;
          DELPHISYSTEM.ChDir( layerDir ) ;
          }
      try {
        oGisDB.sqlConnect( FSQLParameters ) ;
        String dialect ;
        String dialectParam ;
        // The dialect parameter, when present, is upper-cased and applied as a list of synonyms;
        // only when it is absent or empty are the built-in pairs for the detected database
        // applied.
        dialectParam = FSQLParameters.get_Values(RESSTRINGS.ResolveString( 535384 ))  ;
        if( dialectParam != null )
          dialect = dialectParam.ToUpper() ;
        else
          dialect = "" ;
        if( DELPHISYSTEM.CompareStrings( ( dialect ), ( "" ) ) == 0 ) {
          // For MSSQL the three pairs are added only when the probe query returns no rows; the
          // query is closed either way.
          if( oGisDB.IsMSSQL ) {
            object [] queryArgs ;
            queryArgs = new object [] { RESSTRINGS.ResolveString( 535606 ) } ;
            oGisDB.sqlQueryOpen( SYSUTILS.Format( RESSTRINGS.ResolveString( 535404 ) , queryArgs) , 0 ) ;
            if( oGisDB.sqlQueryEof(0) ) {
              updateDialectList( RESSTRINGS.ResolveString( 535658 ) , RESSTRINGS.ResolveString( 535690 ) ) ;
              updateDialectList( RESSTRINGS.ResolveString( 535722 ) , RESSTRINGS.ResolveString( 535778 ) ) ;
              updateDialectList( RESSTRINGS.ResolveString( 535834 ) , RESSTRINGS.ResolveString( 535886 ) ) ;
              }
            oGisDB.sqlQueryClose(0) ;
            }
          else {
            if( oGisDB.IsOracle ) {
              updateDialectList( RESSTRINGS.ResolveString( 535938 ) , RESSTRINGS.ResolveString( 535970 ) ) ;
              updateDialectList( RESSTRINGS.ResolveString( 535994 ) , RESSTRINGS.ResolveString( 536050 ) ) ;
              updateDialectList( RESSTRINGS.ResolveString( 536098 ) , RESSTRINGS.ResolveString( 536150 ) ) ;
              }
            else {
              if( ! ( oGisDB.IsMSSQL )  ) {
                updateDialectList( RESSTRINGS.ResolveString( 536194 ) , RESSTRINGS.ResolveString( 536226 ) ) ;
                updateDialectList( RESSTRINGS.ResolveString( 536242 ) , RESSTRINGS.ResolveString( 536298 ) ) ;
                updateDialectList( RESSTRINGS.ResolveString( 536338 ) , RESSTRINGS.ResolveString( 536390 ) ) ;
                }
              }
            }
          }
        else {
          updateDialectListWithSynonyms( RESSTRINGS.ResolveString( 536426 ) , dialect ) ;
          }
        // The command list is built once per instance; a later reconnect keeps the existing
        // entries.
        if( FSQLCommands.Count == 0 )
          prepareCommandList(  ) ;
        parseConfigLayerName(  ) ;
        try {
          // With no catalog, the empty strCatalog is passed as it is; otherwise it is first
          // wrapped by entry 58 (entry 57 for the index query) before being put into entry 6 or 7
          // with schema and name.
          if( DELPHISYSTEM.CompareStrings( ( strCatalog ), ( "" ) ) == 0 ) {
            object [] args ;
            args = new object [] { strCatalog , strSchema , strName } ;
            oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 6 ) , args) , 0 ) ;
            }
          else {
            object [] args ;
            args = new object [] { SYSUTILS.Format( getCmd( 58 ) , new object [] { strCatalog} ) , strSchema , strName } ;
            oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 6 ) , args) , 0 ) ;
            }
          // With no matching row the column and table name fields keep their previous values. When
          // a row is found, the GEO uid and geometry columns come from fixed entries 65 and 66,
          // while the FEA uid column and both table names come from the row.
          if( ! ( oGisDB.sqlQueryEof(0) )  ) {
            nameColumnGeoUid = getCmd( 65 ) ;
            nameColumnFeaUid = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 56 ) , 0)) ;
            nameColumnGeometry = getCmd( 66 ) ;
            nameTableGeometry = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 59 ) , 0)) ;
            nameTableFeatures = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 60 ) , 0)) ;
            }
          oGisDB.sqlQueryClose(0) ;
          if( DELPHISYSTEM.CompareStrings( ( strCatalog ), ( "" ) ) == 0 ) {
            object [] args ;
            args = new object [] { strCatalog , strSchema , strName } ;
            oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 7 ) , args) , 0 ) ;
            }
          else {
            object [] args ;
            args = new object [] { SYSUTILS.Format( getCmd( 57 ) , new object [] { strCatalog} ) , strSchema , strName } ;
            oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 7 ) , args) , 0 ) ;
            }
          // The index table name is formatted from a resource template with the value of the row's
          // entry 51 column.
          if( ! ( oGisDB.sqlQueryEof(0) )  ) {
            object [] args ;
            args = new object [] { oGisDB.sqlQueryGetField( getCmd( 51 ) , 0) } ;
            nameTableIndex = SYSUTILS.Format( RESSTRINGS.ResolveString( 536570 ) , args) ;
            }
          oGisDB.sqlQueryClose(0) ;
          }
        catch( System.Exception ex ) {
          // Any failure while reading the layer tables becomes an EGIS_Exception naming Table when
          // Path is empty, or the SQL-safe form of Path otherwise; the outer finally still
          // restores the working directory.
          error = ex ;
          if( DELPHISYSTEM.CompareStrings( ( Path ), ( "" ) ) == 0 )
            throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_LAYERSQLERROR , SYSUTILS.Format( RESSTRINGS.ResolveString( 536580 ) , new object[] { Table , error.Message } ) , 0) ;
          throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_LAYERSQLERROR , SYSUTILS.Format( RESSTRINGS.ResolveString( 536596 ) , new object[] { GISDEFS.GetSafeSQLPath( Path ) , error.Message } ) , 0) ;
          }
        }
      finally {
        if( DELPHISYSTEM.CompareStrings( ( oldDir ), ( "" ) ) != 0 )
          DELPHISYSTEM.ChDir( oldDir ) ;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroDisconnect(  ) {
      oGisDB.sqlDisconnect(  ) ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroUpdateStart(  ) {
      // lastUid starts each save at -1.
      lastUid = - 1 ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroUpdateEnd(  ) {
      // Closes table handles 0 and 1, the second being the handle macroShapeUpdate opens for
      // writing.
      oGisDB.sqlTableClose(0) ;
      oGisDB.sqlTableClose(1) ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroMasterCreate(  ) {
      // Both command groups run inside one restructuring transaction that is committed even if
      // something escapes. A failure of entry 0 skips entry 88 but not the second group, which
      // runs entry 1 and then entry 30 formatted with four fixed arguments, also ignoring failure.
      // A read-only layer does nothing.
      if( ! ( IsReadOnly )  ) {
        oGisDB.sqlTransactRestructStart(  ) ;
        try {
          try {
            oGisDB.sqlExec( getCmd( 0 ) ) ;
            oGisDB.sqlExec( getCmd( 88 ) ) ;
            }
          catch( System.Exception ) {
            }
          try {
            oGisDB.sqlExec( getCmd( 1 ) ) ;
            object [] args ;
            args = new object [] { 1 , System.Text.Encoding.UTF8.GetString(new byte[] {104, 84, 114, 111, 104, 69, 86, 88, 97, 66, 100, 87, 50, 85, 67, 79, 83, 122, 48, 116, 107, 76, 80, 120, 85, 51, 89, 51, 101, 119, 61, 61}) , 0 , System.Text.Encoding.UTF8.GetString(new byte[] {43, 121, 89, 78, 117, 71, 89, 55, 77, 56, 117, 73, 103, 61, 61, 53, 116, 50, 88, 67, 43, 79, 97, 83, 80, 50, 120, 49, 52, 86, 121, 77, 115, 72, 89, 119, 87, 81, 61, 61}) } ;
            oGisDB.sqlExec( SYSUTILS.Format( getCmd( 30 ) , args) ) ;
            }
          catch( System.Exception ) {
            }
          }
        finally {
          oGisDB.sqlTransactRestructCommit(  ) ;
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroMasterUpdate( [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type, [System.Runtime.InteropServices.In] string _name) {
      // On a writable layer this only closes query 0 and table handles 0 and 1; the extent, shape
      // type and name passed by SaveData are not written anywhere here.
      if( ! ( IsReadOnly )  ) {
        oGisDB.sqlQueryClose(0) ;
        oGisDB.sqlTableClose(0) ;
        oGisDB.sqlTableClose(1) ;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroTableCreate( [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type) {
      // Runs entry 2 and then entries 83 to 87, each formatted with strName twice, in one
      // restructuring transaction. Only entry 83 may fail silently; a failure of entry 2 or of 84
      // to 87 propagates, though the finally still commits whatever ran.
      if( ! ( IsReadOnly )  ) {
        oGisDB.sqlTransactRestructStart(  ) ;
        try {
          object [] args ;
          args = new object [] { strName } ;
          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 2 ) , args) ) ;
          object [] indexArgs ;
          try {
            indexArgs = new object [] { strName , strName } ;
            oGisDB.sqlExec( SYSUTILS.Format( getCmd( 83 ) , indexArgs) ) ;
            }
          catch( System.Exception ) {
            }
          indexArgs = new object [] { strName , strName } ;
          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 84 ) , indexArgs) ) ;
          indexArgs = new object [] { strName , strName } ;
          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 85 ) , indexArgs) ) ;
          indexArgs = new object [] { strName , strName } ;
          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 86 ) , indexArgs) ) ;
          indexArgs = new object [] { strName , strName } ;
          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 87 ) , indexArgs) ) ;
          }
        finally {
          oGisDB.sqlTransactRestructCommit(  ) ;
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroTableAlter( [System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer
                                                   ) {
      // Brings the features table's columns in line with _layer's field list: deleted fields are
      // dropped, unsaved fields or every field of another layer are added, and saved fields of
      // this layer only get string width changes. Query 0 and table 0 are closed first, and all
      // statements run in one restructuring transaction committed in the finally.
      if( ! ( IsReadOnly )  ) {
        oGisDB.sqlQueryClose(0) ;
        oGisDB.sqlTableClose(0) ;
        DRAROVEL_FieldInfo field ;
        int attempt ;
        int lastIndex ;
        int baseLength ;
        int index ;
        string fieldName ;
        int maxLength ;
        try {
          // Entry 45 holds the maximum column name length as text; a value that does not parse
          // falls back to 16.
          maxLength = SYSUTILS.StrToInt( getCmd( 45 ) ) ;
          }
        catch( System.Exception ) {
          maxLength = 16 ;
          }
        // Export names are prepared for that length limit, telling PrepareExportFieldNames whether
        // _layer is a different layer from this one.
        _layer.PrepareExportFieldNames( maxLength , ( ! ( Object.ReferenceEquals(this, _layer ) )  ) ) ;
        String tableName ;
        // Uses the unqualified features table name, not TableFeatures.
        tableName = nameTableFeatures ;
        oGisDB.sqlTransactRestructStart(  ) ;
        try {
          lastIndex = _layer.Fields.Count - 1 ;
          index = 0 ;
          if( lastIndex >= index ) {
            lastIndex ++ ;
            do {
              field = _layer.FieldInfo(index) ;
              fieldName = field.ExportName;
              // baseLength is the name length plus 2, capped at maxLength, and only cuts the name
              // on retries. With maxLength 16 a 10-character name gives 12 and keeps all 10
              // characters, while a 20-character name gives 16 and keeps the first 14.
              baseLength = Math.Min(((fieldName != null) ? fieldName.Length : 0) + 2, maxLength) ;
              if( ! ( field.Temporary )  ) {
                if( field.Deleted ) {
                  // Dropping a deleted field's column through entry 34 ignores any failure.
                  try {
                    object [] args ;
                    args = new object [] { tableName , fieldName } ;
                    oGisDB.sqlExec( SYSUTILS.Format( getCmd( 34 ) , args) ) ;
                    }
                  catch( System.Exception ) {
                    }
                  }
                else if( ( ! ( field.Saved ) ) || ( ! ( Object.ReferenceEquals(_layer, this ) )  ) ) {
                  // Adds the column with the type's command: entry 35 with width for strings, 37
                  // for dates, 38 for booleans, 39 for numbers without decimals, 40 for numbers
                  // with decimals and floats. On failure the name is rebuilt by a resource
                  // template from the first baseLength - 2 characters and the attempt number and
                  // retried, up to 256 tries, and the failure on attempt 255 is rethrown. An
                  // unsupported type raises inside the same try, so it also goes through the
                  // retries.
                  attempt = 0 ;
                  do {
                    try {
                      object [] args ;
                      DRAROVEL_FieldType fieldType ;
                      fieldType = field.FieldType ;
                      if( fieldType == DRAROVEL_FieldType.gisFieldTypeString ) {
                        args = new object [] { tableName , fieldName , field.NewWidth } ;
                        oGisDB.sqlExec( SYSUTILS.Format( getCmd( 35 ) , args) ) ;
                        }
                      else if( fieldType == DRAROVEL_FieldType.gisFieldTypeDate ) {
                        args = new object [] { tableName , fieldName } ;
                        oGisDB.sqlExec( SYSUTILS.Format( getCmd( 37 ) , args) ) ;
                        }
                      else if( fieldType == DRAROVEL_FieldType.gisFieldTypeBoolean ) {
                        args = new object [] { tableName , fieldName } ;
                        oGisDB.sqlExec( SYSUTILS.Format( getCmd( 38 ) , args) ) ;
                        }
                      else if( fieldType == DRAROVEL_FieldType.gisFieldTypeNumber ) {
                        if( field.NewDecimal == 0 ) {
                          args = new object [] { tableName , fieldName } ;
                          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 39 ) , args) ) ;
                          }
                        else {
                          args = new object [] { tableName , fieldName } ;
                          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 40 ) , args) ) ;
                          }
                        }
                      else if( fieldType == DRAROVEL_FieldType.gisFieldTypeFloat ) {
                        args = new object [] { tableName , fieldName } ;
                        oGisDB.sqlExec( SYSUTILS.Format( getCmd( 40 ) , args) ) ;
                        }
                      else {
                        throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_WRONGFIELD , "" , 0) ;
                        }
                      break;
                      }
                    catch( System.Exception ) {
                      object [] nameArgs ;
                      nameArgs = new object [] { DELPHISYSTEM.CopyStringPart( fieldName , 1 , baseLength - 2) , attempt } ;
                      fieldName = SYSUTILS.Format( RESSTRINGS.ResolveString( 536612 ) , nameArgs) ;
                      if( attempt == 255 )
                        throw;
                      }
                    attempt ++ ;
                    } while ( attempt != 256 ) ;
                  // After success the adjusted name becomes the field's name and export name, the
                  // field is marked saved, and the new width and decimals become current, so the
                  // next save treats it as an existing column.
                  field.Saved = true ;
                  field.ExportName = fieldName ;
                  field.Name = field.ExportName ;
                  field.Width = field.NewWidth ;
                  field.Decimal = field.NewDecimal ;
                  }
                else {
                  // For existing columns of this layer a pending rename is discarded by resetting
                  // NewName and ExportName to Name; no rename command is issued.
                  if( DELPHISYSTEM.CompareStrings( ( field.NewName ), field.Name ) != 0 ) {
                    field.NewName = field.Name ;
                    field.ExportName = field.Name ;
                    }
                  if( field.FieldType == DRAROVEL_FieldType.gisFieldTypeString ) {
                    // A string width change runs entry 36; if the database refuses it, NewWidth is
                    // reset to the old Width so the field keeps matching the table.
                    if( field.NewWidth != field.Width ) {
                      try {
                        object [] args ;
                        args = new object [] { tableName , fieldName , field.NewWidth } ;
                        oGisDB.sqlExec( SYSUTILS.Format( getCmd( 36 ) , args) ) ;
                        }
                      catch( System.Exception ) {
                        field.NewWidth = field.Width ;
                        }
                      }
                    }
                  }
                }
              index ++ ;
              } while ( index != lastIndex ) ;
            }
          }
        finally {
          oGisDB.sqlTransactRestructCommit(  ) ;
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroTableDrop(  ) {
      // A read-only layer returns quietly; a writable one raises unimplemented.
      if( ! ( IsReadOnly )  )
        throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_UNIMPLEMENTED , "" , 0) ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroTableSetField( [System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] object _val
                                                      ) {
      // A field found by name and not flagged FileFormat is written under its export name and
      // pending width; anything else, including unknown names and the uid field, is written under
      // the given name with width 1. Write errors are swallowed, so one bad value does not stop
      // the remaining fields.
      if( ! ( IsReadOnly )  ) {
        int index ;
        index = FindField( _name) ;
        try {
          if( ( index >= 0 ) && ( ! ( FieldInfo(index).FileFormat ) ) )
            oGisDB.sqlTableSetField( _id , FieldInfo(index).ExportName , _val , FieldInfo(index).NewWidth ) ;
          else
            oGisDB.sqlTableSetField( _id , _name , _val , 1 ) ;
          }
        catch( System.Exception ) {
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroShapeDelete( [System.Runtime.InteropServices.In] int _uid ) {
      // Removes the uid's rows from the index, geometry and features tables in that order, each
      // through entry 24 with table, key column and uid; the index table is keyed by entry 64.
      // Each delete has its own try, so a failure in one still lets the others run, and all three
      // use the unqualified table names.
      if( ! ( IsReadOnly )  ) {
        try {
          object [] args;
          args = new object [] { nameTableIndex , getCmd( 64 ) , _uid } ;
          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 24 ) , args) ) ;
          }
        catch( System.Exception ) {
          }
        try {
          object [] args;
          args = new object [] { nameTableGeometry , nameColumnGeoUid , _uid } ;
          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 24 ) , args) ) ;
          }
        catch( System.Exception ) {
          }
        try {
          object [] args;
          args = new object [] { nameTableFeatures , nameColumnFeaUid , _uid } ;
          oGisDB.sqlExec( SYSUTILS.Format( getCmd( 24 ) , args) ) ;
          }
        catch( System.Exception ) {
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual void macroShapeUpdate( [System.Runtime.InteropServices.In] DRAROVEL_Shape _shp, [System.Runtime.InteropServices.In] bool _import) {
      // Writes the attribute values of an existing shape into its features row: the row is opened
      // for writing on table handle 1, each persisted field is set through macroTableSetField, and
      // the row is posted. New or imported shapes raise unimplemented; the update transaction is
      // committed in the finally either way.
      if( ! ( IsReadOnly )  ) {
        oGisDB.sqlTransactUpdateStart(  ) ;
        try {
          DRAROVEL_FieldInfo field ;
          int lastIndex ;
          object value ;
          int index ;
          int uid ;
          uid = _shp.Uid ;
          if( ( _import ) || ( _shp.IsNewShape ) ) {
            throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_UNIMPLEMENTED , "" , 0) ;
            }
          else {
            sqlTableOpenWrite( 1 , TableFeatures , nameColumnFeaUid , uid) ;
            lastIndex = Fields.Count - 1 ;
            index = 0 ;
            if( lastIndex >= index ) {
              lastIndex ++ ;
              do {
                field = FieldInfo( index ) ;
                if( ( ! ( field.Deleted ) ) && ( ! ( field.FileFormat ) ) && ( ! ( field.Temporary ) ) ) {
                  // Values are read by NewName, the field's pending name, and the same name is
                  // handed to macroTableSetField.
                  value = _shp.GetFieldEx( field.NewName ); 
                  String text ;
                  DRAROVEL_FieldType fieldType ;
                  fieldType = field.FieldType ;
                  // Non-null string values are converted to text before being set, while null is
                  // passed on unchanged. Other supported types are passed as they are, and an
                  // unsupported type raises, leaving the row unposted.
                  if( fieldType == DRAROVEL_FieldType.gisFieldTypeString ) {
                    if( VARUTILS.VarIsNull( value ) )
                      macroTableSetField( 1 , field.NewName , value) ;
                    else {
                      text = Borland.Vcl.OleVariantHelper.op_Implicit(value);
                      macroTableSetField( 1 , field.NewName , Borland.Vcl.OleVariantHelper.op_Implicit(text)) ;
                      }
                    }
                  else if( fieldType == DRAROVEL_FieldType.gisFieldTypeNumber ) {
                    macroTableSetField( 1 , field.NewName , value) ;
                    }
                  else if( fieldType == DRAROVEL_FieldType.gisFieldTypeFloat ) {
                    macroTableSetField( 1 , field.NewName , value) ;
                    }
                  else if( fieldType == DRAROVEL_FieldType.gisFieldTypeBoolean ) {
                    macroTableSetField( 1 , field.NewName , value) ;
                    }
                  else if( fieldType == DRAROVEL_FieldType.gisFieldTypeDate ) {
                    macroTableSetField( 1 , field.NewName , value) ;
                    }
                  else {
                    throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_WRONGFIELD , "" , 0) ;
                    }
                  }
                index ++ ;
                } while ( index != lastIndex ) ;
              }
            oGisDB.sqlTablePost(1) ;
            }
          }
        finally {
          oGisDB.sqlTransactUpdateCommit(  ) ;
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual int macroUidLast(  ) {
      {
        // Runs entry 10 against the schema-qualified geometry table and reads the GEOUID column of
        // the current row; a missing row or a value that does not convert yields 0, and the query
        // is closed in every case.
        object [] args ;
        args = new object [] { TableGeometry } ;
        oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 10 ) , args) , 0 ) ;
        }
      int Result;
      try {
        try {
          Result = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 65 ) , 0)) ;
          }
        catch( System.Exception ) {
          Result = 0;
          }
        }
      finally {
        oGisDB.sqlQueryClose(0) ;
        }
      return Result ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual int macroUidNew(  ) {
       int Result;
      // Returns -1 on a read-only layer and raises unimplemented otherwise, so GetNewUid gives -1
      // or raises.
      Result = - 1 ;
      if( ! ( IsReadOnly )  )
        throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_UNIMPLEMENTED , "" , 0) ;
        
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void updateDialectListWithSynonyms( [System.Runtime.InteropServices.In] string _allowable, [System.Runtime.InteropServices.In] string _synonyms ) {
      // Splits _synonyms with the tokenizer and applies each resulting entry that also appears as
      // a line of _allowable, walking from the last entry to the first so Delete does not shift
      // entries not yet visited. With an empty _allowable nothing is applied. Each kept entry is
      // passed to updateDialectList with the value the token list holds under that entry as name.
      int index ;
      DRAROVEL_Tokenizer lCollector;
      Borland.Vcl.TStrings allowable = default( Borland.Vcl.TStrings ) ;
      if( DELPHISYSTEM.CompareStrings( ( _allowable ), ( "" ) ) != 0 ) {
        allowable = new Borland.Vcl.TStringList(  ) ;
        allowable.Text = _allowable ;
        }
      lCollector = new DRAROVEL_Tokenizer(  ) ;
      try {
        lCollector.Result.Text = _synonyms ;
        lCollector.ExecuteEx( _synonyms , ';' , ' ') ;
        if( DELPHISYSTEM.CompareStrings( ( _allowable ), ( "" ) ) != 0 ) {
          index = lCollector.Result.Count - 1 ;
          if( index >= 0 ) {
            do {
              if( allowable.IndexOf(lCollector.Result[index]) == -1 )
                lCollector.Result.Delete( index ) ;
              else
                updateDialectList( lCollector.Result[index] , lCollector.Result.get_Values(lCollector.Result[index]) ) ;
              index -- ;
              } while ( index != -1 ) ;
            }
          }
        }
      finally {
        // Both objects are released through FreeObject in the finally; allowable is still null
        // here when _allowable was empty.
        Object collectorObj = lCollector ;
        GISDEFS.FreeObject( ref collectorObj) ;
        lCollector = collectorObj as DRAROVEL_Tokenizer ;
        Object allowableObj = allowable;
        GISDEFS.FreeObject( ref allowableObj) ;
        allowable = allowableObj as Borland.Vcl.TStrings ;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal void updateDialectList( [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] string _value) {
      int index;
      // Keeps FSQLDialectList as name-value lines: an existing name gets the new value, or its
      // line is removed when the value equals the name; a new name is added only when the value
      // differs. For example (X, Y) adds or replaces X's line with Y, while (X, X) deletes X's
      // line and adds nothing.
      index = FSQLDialectList.IndexOfName( _name);
      if( index != - 1 ) {
        if( DELPHISYSTEM.CompareStrings( ( _name ), ( _value ) ) != 0 )
          FSQLDialectList.set_Strings(index, _name + RESSTRINGS.ResolveString( 536628 ) + _value) ;
        else
          FSQLDialectList.Delete( index) ;
        }
      else if( DELPHISYSTEM.CompareStrings( ( _name ), ( _value ) ) != 0 )
        FSQLDialectList.Add( _name + RESSTRINGS.ResolveString( 536634 ) + _value) ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal void parseConfigLayerName(  ) {
       DRAROVEL_Tokenizer tok;
      tok = new DRAROVEL_Tokenizer(  ) ;
      try {
        // Table is read as name;schema;catalog. One token leaves schema and catalog empty, two set
        // the schema, three set both; an empty list or an empty first token raises a bad-parameter
        // error, and four or more tokens match no case, so the previous values stay.
        tok.ExecuteEx( Table , ';' , ' ') ;
        if( ( tok.Result.Count == 0 ) || (  DELPHISYSTEM.CompareStrings( ( tok.Result.get_Strings(0) ), ( "" ) ) == 0 ) )
          throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_BADPARAM , RESSTRINGS.ResolveString( 536640 ) , 0) ;
        switch( tok.Result.Count ) {
          case 1 : {
            strName = tok.Result.get_Strings(0) ;
            strSchema = "" ;
            strCatalog = "" ;
            break;
            }
          case 2 : {
            strName = tok.Result.get_Strings(0) ;
            strSchema = tok.Result.get_Strings(1) ;
            strCatalog = "" ;
            break;
            }
          case 3 : {
            strName = tok.Result.get_Strings(0) ;
            strSchema = tok.Result.get_Strings(1) ;
            strCatalog = tok.Result.get_Strings(2) ;
            break;
            }
          }
        }
      finally {
        tok.Free();
        }
      }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal bool storTypeIsSdeBinary(  ) {
      bool Result;
      // True only when storageType is 0x1000000 (16777216), which setUp assigns for two different
      // eflags bits and as its fallback.
      Result = ( storageType == 0x1000000) ;
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal bool storTypeIsOgcWkb(  ) {
      bool Result;
      // True only for 0x2000000 (33554432).
      Result = ( storageType == 0x2000000) ;
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal DRAROVEL_Shape createFromSCB( [System.Runtime.InteropServices.In] [Borland.Vcl.OleVariant] object _scb, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type, [System.Runtime.InteropServices.In] int _points, [System.Runtime.InteropServices.In] int _uid) {
      PenRecords.PenRecord record ;
      DRAROVEL_Shape Result = default( DRAROVEL_Shape ) ;
      // Decodes a coordinate byte array into a new shape of _type. The PenRecord fields are reused
      // as a reader: Style carries the point count, Width the number of bytes after the first 8,
      // Brush a pointer to byte 8 of the pinned array, and Color the read offset, starting at 0.
      record.Style = _points ;
      record.Shape = null ;
      record.Color = 0 ;
      // For a 20-byte array the high bound is 19, so Width is 19 + 1 - 8 = 12. An array of 8 bytes
      // or fewer gives 0, and every byte the readers then request comes back as 0.
      record.Width = (uint)Math.Max( 0L, (long)VARUTILS.VarArrayHighBound( _scb , 1) + 1 - 8 ) ;
      byte[] scbBytes;
      scbBytes = _scb as byte[];
      // The array is pinned so the raw pointer stays valid while the readers use it; the handle is
      // freed in the finally.
      GCHandle scbHandle = GCHandle.Alloc( scbBytes, GCHandleType.Pinned ) ;
      record.Brush = System.Runtime.InteropServices.Marshal.UnsafeAddrOfPinnedArrayElement(scbBytes, 8) ;

      try {
        switch( _type ) {
          // Each shape is locked internally while points are added and unlocked even if decoding
          // raises; arcs and polygons share ReadPolyline.
          case DRAROVEL_ShapeType.gisShapeTypePoint: {
            record.Shape = new DRAROVEL_ShapePoint( null, null, false, _uid, this );
            record.Shape.Lock( DRAROVEL_Lock.gisLockInternal );
            try {
              ReadPoint( this, ref record ) ;
            } finally {
              record.Shape.Unlock();
            }
            break;
          }
          case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: {
            record.Shape = new DRAROVEL_ShapeMultiPoint( null, null, false, _uid, this );
            record.Shape.Lock( DRAROVEL_Lock.gisLockInternal );
            try {
              ReadMultiPoint( this, ref record ) ;
            } finally {
              record.Shape.Unlock();
            }
            break;
          }
          case DRAROVEL_ShapeType.gisShapeTypeArc: {
            record.Shape = new DRAROVEL_ShapeArc( null, null, false, _uid, this );
            record.Shape.Lock( DRAROVEL_Lock.gisLockInternal );
            try {
              ReadPolyline( this, ref record ) ;
            } finally {
              record.Shape.Unlock();
            }
            break;
          }
          case DRAROVEL_ShapeType.gisShapeTypePolygon: {
            record.Shape = new DRAROVEL_ShapePolygon( null, null, false, _uid, this );
            record.Shape.Lock( DRAROVEL_Lock.gisLockInternal );
            try {
              ReadPolyline( this, ref record ) ;
            } finally {
              record.Shape.Unlock();
            }
            break;
          }
          default: {
            throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_UNSUPPORTEDFEATURE , "" , (int)_type) ;
          }
        }
      }
      finally {
        if( scbHandle.IsAllocated )
          scbHandle.Free() ;
        // A shape left with no points is released through FreeObject, and whatever reference that
        // leaves in record.Shape is returned.
        if( record.Shape.IsEmpty ) {
          Object shapeObj = record.Shape;
          GISDEFS.FreeObject( ref shapeObj) ;
          record.Shape = shapeObj as DRAROVEL_Shape ;
          }
      }
      Result = record.Shape;
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal void macroAddField( [System.Runtime.InteropServices.In] string _uidname, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] DRAROVEL_FieldType _type, [System.Runtime.InteropServices.In] int _width, [System.Runtime.InteropServices.In] int _decimal
                                         , [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValueAttribute(true)]  [System.Runtime.InteropServices.Optional]   bool _saved
                                         , [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)]  [System.Runtime.InteropServices.Optional]   int _binary
                                         ) {
      // Registered in setUp as the callback for each column of the features table. The column
      // whose name matches _uidname, ignoring case, is the one just added and is flagged
      // FileFormat, read-only, hidden and UID, which keeps it out of the append, update and
      // shape-update field loops.
      AddFieldInternal( _name , _type, _width, _decimal, _saved , _binary) ;
      if( ( SYSUTILS.CompareText( _name , _uidname ) == 0 ) &&  ( Fields.Count > 0 ) ) {
        DRAROVEL_FieldInfo field;
        field = FieldInfo(Fields.Count - 1);
        field.FileFormat = true ;
        field.ReadOnly = true ;
        field.Hidden = true ;
        field.IsUID = true ;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal virtual bool macroFetchRecord( [System.Runtime.InteropServices.In] int _uid, [System.Runtime.InteropServices.In] int _cursor) {
      // Keeps the open query on _cursor when it is on a row whose GEOUID equals _uid, so repeated
      // field reads of one shape need one query. Otherwise the cursor is reopened with entry 17
      // for that uid and true is returned.
      bool reopen ;
      reopen = true ;
      if( ( ! ( oGisDB.sqlQueryEof(_cursor) ) ) && ( Borland.Vcl.OleVariantHelper.op_Equality(sqlQueryGetGEOUID( _cursor) , Borland.Vcl.OleVariantHelper.op_Implicit(_uid)) ) ) {
        reopen = false ;
        }
      if( reopen ) {
        oGisDB.sqlQueryClose(_cursor) ;
        object [] args ;
        args = new object [] { ViewFeatures , TableGeometry , _uid , nameColumnFeaUid } ;
        oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 17 ) , args) , _cursor) ;
        }
      return reopen;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    [return: Borland.Vcl.Variant]
    protected internal override object getFieldInternal( [System.Runtime.InteropServices.In] int _uid, [System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] int _cursor) {
      // Fetches the uid's row if needed, then reads the field; both an exhausted query and a read
      // error give Unassigned rather than raising.
      macroFetchRecord( _uid , _cursor) ;
      object Result;
      if( ! ( oGisDB.sqlQueryEof(_cursor) ) ) {
        try {
          Result = oGisDB.sqlQueryGetField( _field , _cursor) ;
          }
        catch( System.Exception ) {
          Result = VARUTILS.Unassigned();
          }
        }
      else
        Result = VARUTILS.Unassigned();
      return Result ;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override void setUp(  ) {
      // FUseRTree is cleared before base.setUp runs. The layer is then connected, its entry 6 row
      // and entry 7 row are read, then an optional second reference from entry 8, then the field
      // list of the features table, in that order; later cursor and decoding code relies on the
      // values set here.
      FUseRTree = false ;
      base.setUp(  ) ;
      object wkt ;
      DRAROVEL_Extent extent ;
      try {
        macroConnect(  ) ;
        }
      catch( Exception ex ) {
        // Any connection error is rethrown as a layer SQL error naming Table, replacing the error
        // raised inside macroConnect.
        throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_LAYERSQLERROR , SYSUTILS.Format( RESSTRINGS.ResolveString( 536654 ) , new object[] { Table , ex.Message } ) , 0) ;
        }
      if( DELPHISYSTEM.CompareStrings( ( strCatalog ), ( "" ) ) == 0 ) {
        object [] args ;
        args = new object [] { strCatalog , strSchema , strName } ;
        oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 6 ) , args) , 0 ) ;
        }
      else {
        object [] args ;
        args = new object [] { SYSUTILS.Format( getCmd( 58 ) , new object [] { strCatalog} ) , strSchema , strName } ;
        oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 6 ) , args) , 0 ) ;
        }
      // No entry 6 row means the layer does not exist; the query is closed before raising.
      if( oGisDB.sqlQueryEof(0) ) {
        oGisDB.sqlQueryClose(0) ;
        throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_LAYERNOEXIST , Table , 0) ;
        }
      // Origin, scale and optional WKT come from fixed columns 74 to 81; the coordinate system is
      // set only for a WKT value that is neither null nor empty.
      falseX = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 74 ) , 0)) ;
      falseY = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 75 ) , 0)) ;
      falseZ = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 76 ) , 0)) ;
      falseM = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 77 ) , 0)) ;
      scaleXY = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 78 ) , 0)) ;
      scaleZ = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 79 ) , 0)) ;
      scaleM = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 80 ) , 0)) ;
      wkt = oGisDB.sqlQueryGetField( getCmd( 81 ) , 0 ) ;
      if( ( ! ( VARUTILS.VarIsNull( wkt ) ) ) && ( ! ( VARUTILS.VarIsEmpty( wkt ) ) ) )
        SetCSByWKT( Borland.Vcl.VariantHelper.op_Implicit(wkt)) ;
      if( DELPHISYSTEM.CompareStrings( ( strCatalog ), ( "" ) ) == 0 ) {
        object [] args ;
        args = new object [] { strCatalog , strSchema , strName } ;
        oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 7 ) , args) , 0 ) ;
        }
      else {
        object [] args ;
        args = new object [] { SYSUTILS.Format( getCmd( 57 ) , new object [] { strCatalog} ) , strSchema , strName } ;
        oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 7 ) , args) , 0 ) ;
        }
      try {
        try {
          eflags = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 70 ) , 0)) ;
          // Shape type from flag bits in priority order: 2 with 262144 gives multipoint, 2 alone
          // point, 4 arc, 16 polygon, none of these point. For example eflags 18 has bit 2 set and
          // gives point even though bit 16 is also set.
          if( ( ( eflags & 2) == 2 ) && ( ( eflags & 262144) == 262144 ) )
            DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint;
          else if( ( ( eflags & 2) == 2 ) )
            DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
          else if( ( ( eflags & 4) == 4 ) )
            DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeArc;
          else if( ( ( eflags & 16) == 16 ) )
            DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePolygon;
          else
            DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
          // Storage bits are tested in this order, and 0x10000000 maps to the same value as
          // 0x1000000. An unmatched value raises, but the handler just below catches that as well,
          // so the layer opens with point type and storage 16777216.
          if( ( ( eflags & 0x1000000) == 0x1000000) ) {
            storageType = 16777216 ;
            }
          else if( ( ( eflags & 0x2000000) == 0x2000000) ) {
            storageType = 33554432 ;
            }
          else if( ( ( eflags & 0x10000000) == 0x10000000) ) {
            storageType = 16777216 ;
            }
          else if( ( ( eflags & 0x4000000) == 0x4000000) ) {
            storageType = 67108864 ;
            }
          else if( ( ( eflags & 0x8000000) == 0x8000000) ) {
            storageType = 134217728 ;
            }
          else {
            oGisDB.sqlQueryClose(0) ;
            throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_UNTESTED , "" , 0) ;
            }
          }
        catch( System.Exception ) {
          DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
          storageType = 16777216;
          }
        try {
          // Grid sizes default to 0 on any read error, which makes cursorFirst query without the
          // spatial index.
          idxGridSize1 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 71 ) , 0)) ;
          idxGridSize2 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 72 ) , 0)) ;
          idxGridSize3 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 73 ) , 0)) ;
          }
        catch( System.Exception ) {
          idxGridSize1 = 0;
          idxGridSize2 = 0;
          idxGridSize3 = 0;
          }
        try {
          // Any failure reading the four bounds sets the layer's Extent to the whole world.
          extent.XMin = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 52 ) , 0)) ;
          extent.XMax = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 53 ) , 0)) ;
          extent.YMin = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 54 ) , 0)) ;
          extent.YMax = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 55 ) , 0)) ;
          Extent = extent;
          }
        catch( System.Exception ) {
          Extent = GISDEFS.GisWholeWorld();
          }
        }
      finally {
        oGisDB.sqlQueryClose(0) ;
        }
      try {
        if( DELPHISYSTEM.CompareStrings( ( strCatalog ), ( "" ) ) == 0 ) {
          object [] args ;
          args = new object [] { strCatalog , strSchema , strName } ;
          oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 8 ) , args) , 0 ) ;
          }
        else {
          object [] args ;
          args = new object [] { SYSUTILS.Format( getCmd( 57 ) , new object [] { strCatalog} ) , strSchema , strName } ;
          oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 8 ) , args) , 0 ) ;
          }
        try {
          if( ! ( oGisDB.sqlQueryEof(0) )  ) {
            // When entry 8 returns a row its values fill the second origin and scale set, and its
            // WKT, if present, replaces the coordinate system set above. A missing row or any
            // error leaves isSecondarySrid false.
            isSecondarySrid = true ;
            falseX2 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 74 ) , 0)) ;
            falseY2 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 75 ) , 0)) ;
            falseZ2 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 76 ) , 0)) ;
            falseM2 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 77 ) , 0)) ;
            scaleXY2 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 78 ) , 0)) ;
            scaleZ2 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 79 ) , 0)) ;
            scaleM2 = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField( getCmd( 80 ) , 0)) ;
            wkt = oGisDB.sqlQueryGetField( getCmd( 81 ) , 0 ) ;
            if( ( ! ( VARUTILS.VarIsNull( wkt ) ) ) && ( ! ( VARUTILS.VarIsEmpty( wkt ) ) ) )
              SetCSByWKT( Borland.Vcl.VariantHelper.op_Implicit(wkt)) ;
            }
          else
            isSecondarySrid = false ;
          }
        finally {
          oGisDB.sqlQueryClose(0) ;
          }
        }
      catch( System.Exception ) {
        isSecondarySrid = false ;
        }
      object [] featureArgs ;
      // The field list comes from a query on the features table with a filter formatted from
      // nameColumnFeaUid; sqlQueryStructure reports each column to macroAddField with that column
      // as the uid name.
      featureArgs = new object [] { TableFeatures , SYSUTILS.Format( RESSTRINGS.ResolveString( 536670 ) , new object[] { nameColumnFeaUid } ) } ;
      oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 16 ) , featureArgs) , 0 ) ;
      oGisDB.sqlQueryStructure( nameColumnFeaUid  , new DRAROVEL_OnLayerAddField(  
        this.macroAddField  ) ) ;
      oGisDB.sqlQueryClose(0) ;
      // fixGEOUID and FFileInfo are set only after every step above succeeded.
      fixGEOUID = - 1 ;
      FFileInfo = RESSTRINGS.ResolveString( 536682 ) ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override int cursorOpen(  ) {
      int Result;
      // The base class assigns the cursor number; the state array grows to hold it and gets fresh
      // placeholder shapes and a cleared uid-lookup flag. Only cursors above 0 call
      // oGisDB.cursorOpen.
      Result = base.cursorOpen(  ) ;
      if( ( cursorSql == null ) || ( cursorSql.Length < Result + 1 ) )
        System.Array.Resize( ref cursorSql, Result + 1 );
      cursorSql[Result].IsOpen = true ;
      cursorSql[Result].PointShape = new DRAROVEL_ShapePoint( null, null, false, -1, null ) ;
      cursorSql[Result].MultiPointShape = new DRAROVEL_ShapeMultiPoint( null, null, false, -1, null ) ;
      cursorSql[Result].ArcShape = new DRAROVEL_ShapeArc( null, null, false, -1, null ) ;
      cursorSql[Result].PolygonShape = new DRAROVEL_ShapePolygon( null, null, false, -1, null ) ;
      cursorSql[Result].IsUidLookup = false ;
      if( Result > 0 ) {
        oGisDB.cursorOpen( Result) ;
        }
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override void cursorClose( [System.Runtime.InteropServices.In] int _cursor) {
      // Frees the cursor's placeholder shapes, then trims closed entries from the end of
      // cursorSql, stopping at the first open one. For example with entry 0 open and entries 1 and
      // 2 closed, closing 2 trims the array to length 1, while closing 1 with 2 still open trims
      // nothing.
      cursorSql[_cursor].IsOpen = false ;
      cursorSql[_cursor].PointShape.Free(  ) ;
      cursorSql[_cursor].MultiPointShape.Free(  ) ;
      cursorSql[_cursor].ArcShape.Free(  ) ;
      cursorSql[_cursor].PolygonShape.Free(  ) ;
      {
        int index;
        index = ( cursorSql != null ? cursorSql.Length : 0 ) - 1;
        if( index >= 0 ) {
          do {
            if( ! ( cursorSql[index].IsOpen )  )
              System.Array.Resize( ref cursorSql, index );
            else
              break;
            index --;
            } while ( index != -1 ) ;
        }
      }
      // The database cursor is closed only for numbers above 0, matching cursorOpen, and the base
      // class is told last.
      if( ( _cursor > 0 ) && ( oGisDB != null ) ) {
        oGisDB.cursorClose( _cursor) ;
        }
      base.cursorClose( _cursor) ;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override void cursorFirst( [System.Runtime.InteropServices.In] int _cursor, [System.Runtime.InteropServices.In] bool _viewerCS, [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] String _query, [System.Runtime.InteropServices.In] DRAROVEL_Shape _shape, [System.Runtime.InteropServices.In] String _de9i, [System.Runtime.InteropServices.In] bool _skipDeleted) {
      // The layer's code pages are copied to the instance fields and to the connection before any
      // query is opened.
      iCodePage = CodePage ;
      iOutCodePage = OutCodePage ;
      iJoinCodePage = JoinCodePage ;
      oGisDB.iCodePage = iCodePage ;
      oGisDB.iOutCodePage = iOutCodePage ;
      cursorSql[_cursor].CurrentShape = null ;
      try {
        // base.cursorFirstInternal records the extent, query, shape and flags in cursorState,
        // which the rest of this method reads; prepareCandidates then sets up the cursor's
        // candidates.
        base.cursorFirstInternal( _cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted) ;
        prepareCandidates( _cursor) ;
        String query ;
        // Dialect macros in the attribute query are expanded, a resource token is replaced by the
        // qualified GEOUID column, and HasMacroTokens records whether a second token remains. Such
        // queries are not sent to the database, and their shapes are left to isInScope in
        // cursorNext.
        query = GISDEFS.ExpandSQLMacros( cursorState[_cursor].Query, FSQLDialectList) ;
        query = GISDEFS.ReplaceSQLToken( query, RESSTRINGS.ResolveString( 536752 ), getCmdGEOUID( 1)) ;
        cursorSql[_cursor].HasMacroTokens = GISDEFS.TestSQLTokens( query, RESSTRINGS.ResolveString( 536770 )) ;
        String joinColumn ;
        // The join column is the qualified GEOUID during a uid lookup, when JoinPrimary is empty,
        // or when JoinPrimary names the GEOUID in any of three spellings; otherwise JoinPrimary
        // itself is used.
        if( ( cursorSql[_cursor].IsUidLookup ) || ( DELPHISYSTEM.CompareStrings( ( JoinPrimary ), ( "" ) ) == 0 ) || ( SYSUTILS.CompareText( JoinPrimary, RESSTRINGS.ResolveString( 536860 ) ) == 0 ) || ( SYSUTILS.CompareText( JoinPrimary, getCmdGEOUID( 0) ) == 0 ) || ( SYSUTILS.CompareText( JoinPrimary, getCmdGEOUID( 1) ) == 0 ) )
          joinColumn = getCmdGEOUID( 1);
        else
          joinColumn = JoinPrimary;
        // Without a bounding extent or without a first grid size the query is not spatial: entry
        // 22 when there is no usable attribute query, entry 23 with the query and join column
        // otherwise.
        if( ( GISDEFS.GisIsWholeWorld(cursorState[_cursor].RawExtent) ) || ( idxGridSize1 <= 0 ) ) {
          if( ( DELPHISYSTEM.CompareStrings( ( query ), ( "" ) ) == 0 ) || ( cursorSql[_cursor].HasMacroTokens ) ) {
            memGID = 0 ;
            object [] args ;
            args = new object [] { ViewFeatures , TableGeometry , nameColumnFeaUid } ;
            oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 22 ) , args) , _cursor) ;
            }
          else {
            memGID = 0 ;
            object [] args ;
            args = new object [] { ViewFeatures , TableGeometry , query , nameColumnFeaUid , joinColumn } ;
            oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 23 ) , args) , _cursor) ;
            }
          }
        else {
          DRAROVEL_Extent searchExtent ;
          DRAROVEL_Extent grid1 ;
          DRAROVEL_Extent grid2 ;
          DRAROVEL_Extent grid3 ;
          DRAROVEL_Extent scaled ;
          string gridFilter ;
          // The search extent is clipped to plus or minus 1e37 before scaling. Each bound becomes
          // a cell number by subtracting the origin, dividing by the grid size and truncating:
          // with falseX -400, idxGridSize1 100 and XMin 1050 the cell is 14. Second and third grid
          // cells get 16777216 and 33554432 added, so the same XMin with a second grid size of
          // 1000 gives 1 + 16777216 = 16777217.
          searchExtent = GISDEFS.GisCommonExtent( cursorState[_cursor].Extent, GISDEFS.GisExtent( - 1.0E+37, - 1.0E+37, 1.0E+37, 1.0E+37)) ;
          grid1.XMin = DELPHISYSTEM.TruncToInt64((searchExtent.XMin - falseX) / idxGridSize1);
          grid1.XMax = DELPHISYSTEM.TruncToInt64((searchExtent.XMax - falseX) / idxGridSize1);
          grid1.YMin = DELPHISYSTEM.TruncToInt64((searchExtent.YMin - falseY) / idxGridSize1);
          grid1.YMax = DELPHISYSTEM.TruncToInt64((searchExtent.YMax - falseY) / idxGridSize1);
          gridFilter = "";
          if( idxGridSize2 > 0 ) {
            grid2.XMin = DELPHISYSTEM.TruncToInt64((searchExtent.XMin - falseX) / idxGridSize2) + 16777216L;
            grid2.XMax = DELPHISYSTEM.TruncToInt64((searchExtent.XMax - falseX) / idxGridSize2) + 16777216L;
            grid2.YMin = DELPHISYSTEM.TruncToInt64((searchExtent.YMin - falseY) / idxGridSize2) + 16777216L;
            grid2.YMax = DELPHISYSTEM.TruncToInt64((searchExtent.YMax - falseY) / idxGridSize2) + 16777216L;
            object [] gridArgs ;
            gridArgs = new object [] { DELPHISYSTEM.TruncToInt64(grid2.XMin) , DELPHISYSTEM.TruncToInt64(grid2.XMax) , DELPHISYSTEM.TruncToInt64(grid2.YMin) , DELPHISYSTEM.TruncToInt64(grid2.YMax) } ;
            // The second-grid filter is formatted and passed through TemplateProducer; the
            // third-grid filter takes the second as its first argument, so gridFilter carries both
            // when both sizes are set and stays empty when neither is.
            gridFilter = SYSUTILS.Format( RESSTRINGS.ResolveString( 536878 ) , gridArgs) ;
            gridFilter = GISDEFS.TemplateProducer( gridFilter, FSQLDialectList, null, false);
            }
          if( idxGridSize3 > 0 ) {
            grid3.XMin = DELPHISYSTEM.TruncToInt64((searchExtent.XMin - falseX) / idxGridSize3) + 33554432L;
            grid3.XMax = DELPHISYSTEM.TruncToInt64((searchExtent.XMax - falseX) / idxGridSize3) + 33554432L;
            grid3.YMin = DELPHISYSTEM.TruncToInt64((searchExtent.YMin - falseY) / idxGridSize3) + 33554432L;
            grid3.YMax = DELPHISYSTEM.TruncToInt64((searchExtent.YMax - falseY) / idxGridSize3) + 33554432L;
            object [] gridArgs ;
            gridArgs = new object [] { gridFilter , DELPHISYSTEM.TruncToInt64(grid3.XMin) , DELPHISYSTEM.TruncToInt64(grid3.XMax) , DELPHISYSTEM.TruncToInt64(grid3.YMin) , DELPHISYSTEM.TruncToInt64(grid3.YMax) } ;
            gridFilter = SYSUTILS.Format( RESSTRINGS.ResolveString( 537004 ) , gridArgs) ;
            gridFilter = GISDEFS.TemplateProducer( gridFilter, FSQLDialectList, null, false);
            }
          // Scaled bounds convert the extent into stored integer units, the reverse of the
          // decoders: with falseX -400 and scaleXY 1000, XMin 1050 gives 1450000.
          scaled.XMin = DELPHISYSTEM.TruncToInt64((searchExtent.XMin - falseX) * scaleXY);
          scaled.XMax = DELPHISYSTEM.TruncToInt64((searchExtent.XMax - falseX) * scaleXY);
          scaled.YMin = DELPHISYSTEM.TruncToInt64((searchExtent.YMin - falseY) * scaleXY);
          scaled.YMax = DELPHISYSTEM.TruncToInt64((searchExtent.YMax - falseY) * scaleXY);
          if( ( DELPHISYSTEM.CompareStrings( ( query ), ( "" ) ) == 0 ) || ( cursorSql[_cursor].HasMacroTokens ) ) {
            memGID = 0 ;
            // MSSQL and Oracle use entries 18 and 20, other databases 19 and 21. In entry 21 the
            // query is the fourth argument, right after the index table, whereas entry 20 takes it
            // after all grid and scaled bounds.
            if( ( oGisDB.IsMSSQL ) || ( oGisDB.IsOracle ) ) {
              object [] args ;
              args = new object [] { ViewFeatures , TableGeometry , TableIndex , DELPHISYSTEM.TruncToInt64(grid1.XMin) , DELPHISYSTEM.TruncToInt64(grid1.XMax) , DELPHISYSTEM.TruncToInt64(grid1.YMin) , DELPHISYSTEM.TruncToInt64(grid1.YMax) , gridFilter , DELPHISYSTEM.TruncToInt64(scaled.XMin) , DELPHISYSTEM.TruncToInt64(scaled.XMax) , DELPHISYSTEM.TruncToInt64(scaled.YMin) , DELPHISYSTEM.TruncToInt64(scaled.YMax) , nameColumnFeaUid } ;
              oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 18 ) , args) , _cursor) ;
              }
            else {
              object [] args ;
              args = new object [] { ViewFeatures , TableGeometry , TableIndex , DELPHISYSTEM.TruncToInt64(grid1.XMin) , DELPHISYSTEM.TruncToInt64(grid1.XMax) , DELPHISYSTEM.TruncToInt64(grid1.YMin) , DELPHISYSTEM.TruncToInt64(grid1.YMax) , gridFilter , DELPHISYSTEM.TruncToInt64(scaled.XMin) , DELPHISYSTEM.TruncToInt64(scaled.XMax) , DELPHISYSTEM.TruncToInt64(scaled.YMin) , DELPHISYSTEM.TruncToInt64(scaled.YMax) , nameColumnFeaUid } ;
              oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 19 ) , args) , _cursor) ;
              }
            }
          else {
            memGID = 0 ;
            if( ( oGisDB.IsMSSQL ) || ( oGisDB.IsOracle ) ) {
              object [] args ;
              args = new object [] { ViewFeatures , TableGeometry , TableIndex , DELPHISYSTEM.TruncToInt64(grid1.XMin) , DELPHISYSTEM.TruncToInt64(grid1.XMax) , DELPHISYSTEM.TruncToInt64(grid1.YMin) , DELPHISYSTEM.TruncToInt64(grid1.YMax) , gridFilter , DELPHISYSTEM.TruncToInt64(scaled.XMin) , DELPHISYSTEM.TruncToInt64(scaled.XMax) , DELPHISYSTEM.TruncToInt64(scaled.YMin) , DELPHISYSTEM.TruncToInt64(scaled.YMax) , query , nameColumnFeaUid } ;
              oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 20 ) , args) , _cursor) ;
              }
            else {
              object [] args ;
              args = new object [] { ViewFeatures , TableGeometry , TableIndex , query , DELPHISYSTEM.TruncToInt64(grid1.XMin) , DELPHISYSTEM.TruncToInt64(grid1.XMax) , DELPHISYSTEM.TruncToInt64(grid1.YMin) , DELPHISYSTEM.TruncToInt64(grid1.YMax) , gridFilter , DELPHISYSTEM.TruncToInt64(scaled.XMin) , DELPHISYSTEM.TruncToInt64(scaled.XMax) , DELPHISYSTEM.TruncToInt64(scaled.YMin) , DELPHISYSTEM.TruncToInt64(scaled.YMax) , nameColumnFeaUid } ;
              oGisDB.sqlQueryOpen( SYSUTILS.Format( getCmd( 21 ) , args) , _cursor) ;
              }
            }
          }
        // SkipNextMove makes the first cursorNext read the row the query is already on instead of
        // moving past it. Any failure while building or opening the query marks the cursor at end
        // of file rather than raising.
        cursorSql[_cursor].IsEndOfFile = false ;
        cursorSql[_cursor].SkipNextMove = true ;
        cursorNext( _cursor) ;
        }
      catch( System.Exception ) {
        cursorSql[_cursor].IsEndOfFile = true ;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override void cursorNext( [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)]  [System.Runtime.InteropServices.Optional]   int _cursor) {
      // Advances until a shape is accepted or the cursor ends. Database rows come first; when no
      // shape comes from a row, nextCandidate supplies one, and only when that also gives null is
      // end of file set. Each shape taken is removed from the cursor's candidates through
      // removeCandidate.
      try {
        while( ! ( cursorEof(_cursor) )  ) {
          cursorSql[_cursor].CurrentShape = null ;
          if( ( ! ( oGisDB.sqlQueryEof(_cursor) ) ) && ( ! ( cursorSql[_cursor].SkipNextMove ) ) )
            oGisDB.sqlQueryMoveNext( _cursor) ;
          cursorSql[_cursor].SkipNextMove = false ;
          if( ! ( oGisDB.sqlQueryEof(_cursor) )  )
            readShape( _cursor) ;
          if( cursorSql[_cursor].CurrentShape == null ) {
            cursorSql[_cursor].CurrentShape = nextCandidate( _cursor) ;
            if( cursorSql[_cursor].CurrentShape == null ) {
              cursorSql[_cursor].IsEndOfFile = true ;
              return ;
              }
            }
          removeCandidate( _cursor , cursorSql[_cursor].CurrentShape);
          // Deleted shapes are skipped when the cursor asked for that. Otherwise a shape is
          // accepted at once when it is not editable, the query had no macro tokens, no filter
          // shape was given, and either no viewer is painting or its SmartSize is 0; every other
          // case is decided by isInScope.
          if( ( ! ( cursorState[_cursor].SkipDeleted ) ) || ( ! ( cursorSql[_cursor].CurrentShape.IsDeleted ) ) ) {
            if( ( ! ( cursorSql[_cursor].CurrentShape.IsEditable ) ) && ( ! ( cursorSql[_cursor].HasMacroTokens ) ) && ( cursorState[_cursor].Shape == null ) && ( ( Viewer == null ) || ( ! ( Viewer.InPaint ) ) || ( cursorSql[_cursor].CurrentShape.SmartSize == 0 ) ) || ( isInScope(cursorSql[_cursor].CurrentShape, _cursor) ) )
              return ;
            }
          }
        }
      catch( System.Exception ) {
        // Any exception while moving or decoding ends the cursor instead of propagating.
        cursorSql[_cursor].IsEndOfFile = true ;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override bool cursorEof( [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)]  [System.Runtime.InteropServices.Optional]   int _cursor) {
      bool Result;
      Result = cursorSql[_cursor].IsEndOfFile;
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    protected internal override DRAROVEL_Shape cursorShape( [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)]  [System.Runtime.InteropServices.Optional]   int _cursor) {
      DRAROVEL_Shape Result;
      // A shape decoded by this class takes precedence; otherwise the base class answers.
      if( cursorSql[_cursor].CurrentShape != null ) {
        Result = cursorSql[_cursor].CurrentShape;
      } else {
        Result = base.cursorShape( _cursor );
      }
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public DRAROVEL_LayerSqlSdeAbstract(  )
      : base(   )
    {
      // Marks the layer as persistent in its subtype flags.
      FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override void Dispose()
    {
      // Guards against disposing twice.
      if( !Disposed_ ) {
        base.Dispose();
        Disposed_ = true;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override void Build( [System.Runtime.InteropServices.In] string _path, [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type, [System.Runtime.InteropServices.In] DRAROVEL_DimensionType _dim
                              ) {
      // The base Build runs first; a writable layer then raises unimplemented.
      base.Build( _path , _extent , _type , _dim) ;
      if( ! ( IsReadOnly )  )
        throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_UNIMPLEMENTED , "" , 0) ;
      }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override void ImportLayer( [System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer, [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type, [System.Runtime.InteropServices.In] String _scope, [System.Runtime.InteropServices.In] bool _truncated) {
      // Only a writable layer given a source layer raises; a null layer or a read-only target
      // returns quietly.
      if( ( ! ( IsReadOnly ) ) &&  (_layer != null ) )
        throw new EGIS_Exception( GISRESOURCE.GIS_RS_ERR_UNIMPLEMENTED , "" , 0) ;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override Borland.Vcl.TStrings GetAvailableLayers(  )
    {
      // Connects, lists layers with entry 9 and disconnects. Each entry is column 0, column 2 and
      // column 1 of the row joined by semicolons, with a kind number attached as the list object.
      Borland.Vcl.TStrings Result = default( Borland.Vcl.TStrings ) ;
      int flags;
      DRAROVEL_ShapeType shapeType;
      int kind;
      Result = new Borland.Vcl.TStringList(  ) ;
      // Any error, including one raised inside macroConnect, ends the listing quietly and returns
      // what was collected, possibly nothing.
      try {
        macroConnect(  ) ;
        try {
          oGisDB.sqlQueryOpen( getCmd( 9 ) , 0) ;
          while ( ! oGisDB.sqlQueryEof(0) ) {
            String layerName;
            layerName = Borland.Vcl.VariantHelper.op_Implicit(
                          Borland.Vcl.VariantHelper.op_Addition(
                            Borland.Vcl.VariantHelper.op_Addition(
                              Borland.Vcl.VariantHelper.op_Addition(
                                Borland.Vcl.VariantHelper.op_Addition( oGisDB.sqlQueryGetFieldById( 0, 0) , Borland.Vcl.VariantHelper.op_Implicit( ';' ) ) ,
                                oGisDB.sqlQueryGetFieldById( 2, 0) ) ,
                              Borland.Vcl.VariantHelper.op_Implicit( ';' ) ) ,
                            oGisDB.sqlQueryGetFieldById( 1, 0) ) );
            // Column 3 flags map to shape types with the same bit priority as setUp, then to kinds
            // 1 to 4.
            flags = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetFieldById( 3, 0)) ;
            if( ( ( flags & 2) == 2 ) && ( ( flags & 262144) == 262144 ) )
              shapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint;
            else if( ( ( flags & 2) == 2 ) )
              shapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
            else if( ( ( flags & 4) == 4 ) )
              shapeType = DRAROVEL_ShapeType.gisShapeTypeArc;
            else if( ( ( flags & 16) == 16 ) )
              shapeType = DRAROVEL_ShapeType.gisShapeTypePolygon;
            else
              shapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
            switch( shapeType ) {
              case DRAROVEL_ShapeType.@gisShapeTypePoint: {
                kind = 1;
                break;
              }
              case DRAROVEL_ShapeType.@gisShapeTypeMultiPoint: {
                kind = 2;
                break;
              }
              case DRAROVEL_ShapeType.@gisShapeTypeArc: {
                kind = 3;
                break;
              }
              case DRAROVEL_ShapeType.@gisShapeTypePolygon: {
                kind = 4;
                break;
              }
              case DRAROVEL_ShapeType.@gisShapeTypeComplex: {
                kind = 5;
                break;
              }
              default: {
                kind = 0;
                break;
              }
            }
            Result.AddObject( layerName , kind);
            oGisDB.sqlQueryMoveNext(0) ;
            }
          }
        catch( System.Exception ) {
          }
        finally {
          oGisDB.sqlQueryClose(0) ;
          macroDisconnect(  ) ;
          }
        }
      catch( System.Exception ) {
        }
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override DRAROVEL_Shape GetShape( [System.Runtime.InteropServices.In] int _uid, [System.Runtime.InteropServices.In] int _cursor) {
      DRAROVEL_Shape Result;
      // Looks for the uid in four places: the base class, the cursor's current shape, the rest of
      // the cursor by stepping forward, and finally a fresh query. The last reruns cursorFirst
      // over the whole world with entry 43 formatted with the GEOUID column, _uid, the column
      // again and _uid + 500, with IsUidLookup set so the join column is the GEOUID; the flag is
      // cleared in the finally even if the query raises.
      Result = base.GetShape( _uid , _cursor) ;
      if( Result == null) {
        if( ( ( cursorShape( _cursor) != null ) && (cursorShape( _cursor).Uid == _uid) ) ) {
          Result = cursorShape( _cursor);
          } 
        else {
          // Stepping forward moves the cursor, so a caller's position on _cursor is lost when the
          // shape is not the current one.
          while ( ! ( cursorEof(_cursor) ) ) {
            cursorNext( _cursor) ;
            if( ( ( cursorShape( _cursor) != null ) && (cursorShape( _cursor).Uid == _uid) ) ) {
              Result = cursorShape( _cursor);
              break;
              }
            }
          if( Result == null) {
            cursorSql[_cursor].IsUidLookup = true ;
            try {
              object [] args ;
              args = new object [] { getCmdGEOUID( 1) , _uid , getCmdGEOUID( 1) , _uid + 500 } ;
              cursorFirst( _cursor , false , GISDEFS.GisWholeWorld(), SYSUTILS.Format( getCmd( 43 ) , args) , null, System.Text.Encoding.UTF8.GetString(new byte[] {122, 103, 65, 61}) , true ) ;
              }
            finally {
              cursorSql[_cursor].IsUidLookup = false ;
              }
            if( ( ( cursorShape( _cursor) != null ) && (cursorShape( _cursor).Uid == _uid) ) ) {
              Result = cursorShape( _cursor);
              }
            }
          }
        }
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override int GetLastUid(  ) {
      int Result;
      int lastStored ;
      // Returns the larger of the stored maximum read by macroUidLast and the base class's value.
      lastStored = macroUidLast(  ) ;
      Result = base.GetLastUid(  ) ;
      if( lastStored > Result )
        Result = lastStored ;
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override int GetNewUid(  ) {
      int Result;
      Result = macroUidNew(  ) ;
      return Result;
      }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override void SaveData(  ) {
      // Writes pending edits: after the base SaveData, it connects, aligns columns through
      // macroTableAlter, and walks Items, deleting removed shapes and updating modified ones while
      // growing Extent. A read-only layer does nothing.
      if( ! ( IsReadOnly )  ) {
        iCodePage = CodePage ;
        iOutCodePage = OutCodePage ;
        iJoinCodePage = JoinCodePage ;
        base.SaveData(  ) ;
        DRAROVEL_Shape shp ;
        int index ;
        int lastIndex ;
        uint cnt ;
        cnt = 0 ;
        bool extStart ;
        int loopc ;
        loopc = Items.Count;
        bool abort = false ;
        bool done ;
        // A viewer, when present, shows a busy message for the whole save and is released in the
        // outer finally.
        if( Viewer != null ) {
          DRAROVEL_Viewer viewer = Viewer;
          string message = GISRESOURCE.GIS_RS_BUSY_SAVE;
          object [] args ;
          args = new object [1] ;
          args[0] = Name;
          viewer.BusyPrepare(this, SYSUTILS.Format( message, args) ) ;
          }
        try {
          macroConnect(  ) ;
          macroTableAlter( this) ;
          extStart = true ;
          done = false ;
          macroUpdateStart(  ) ;
          try {
            lastIndex = Items.Count - 1 ;
            index = 0 ;
            if( lastIndex >= index ) {
              lastIndex ++ ;
              do {
                shp = Items[index] as DRAROVEL_Shape;
                if( shp.IsModified ) {
                  if( shp.IsDeleted ) {
                    macroShapeDelete( shp.Uid) ;
                    } 
                  else {
                    // The first updated shape replaces an Extent that is empty or the whole world;
                    // every updated shape then widens it through GisMaxExtent.
                    if( extStart ) {
                      if( ( GISDEFS.GisIsNoWorld(Extent) ) || ( GISDEFS.GisIsWholeWorld(Extent) ) )
                        Extent = shp.Extent ;
                      extStart = false ;
                      }
                    Extent = GISDEFS.GisMaxExtent( Extent, shp.Extent) ;
                    macroShapeUpdate( shp , false) ;
                    cnt += 1;
                    // Progress is reported when cnt is 1, 101, 201 and so on. A requested abort
                    // leaves the loop, and since done is then still set, the save finishes
                    // normally and Items.Clear drops the unprocessed items as well.
                    if( ( cnt % 100 == 1 ) && ( Viewer != null ) ) {
                      Viewer.BusyShake( this, index + 1, loopc, ref abort) ;
                      if( abort )
                        break ;
                      }
                    }
                  }
                index ++ ;
                } while ( index != lastIndex ) ;
              }
            // done stays false when an update raises, for example on a new shape, which skips
            // macroMasterUpdate and keeps Items; macroUpdateEnd runs and FIsModified is cleared in
            // either case.
            done = true ;
            }
          finally {
            if( done ) {
              if( ! ( extStart ) )
                macroMasterUpdate( Extent , DefaultShapeType , Table) ;
              Items.Clear(  ) ;
              }
            macroUpdateEnd(  ) ;
            FIsModified = false ;
            cursorSql[0].CurrentShape = null ;
            }
          }
        finally {
          if( Viewer != null ) {
            Viewer.BusyRelease(this) ;
            }
          }
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public override void Dormant(  ) {
      // After the base class goes dormant, query 0 and table handles 0 and 1 are closed.
      base.Dormant(  ) ;
      oGisDB.sqlQueryClose(0) ;
      oGisDB.sqlTableClose(0) ;
      oGisDB.sqlTableClose(1) ;
      }

    [System.ComponentModel.Browsable(false)]
    public string TableMaster {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get {
        string Result;
        Result = getTableMaster(  ) ;
        return Result;
        }
      }

    [System.ComponentModel.Browsable(false)]
    public string TableGeometry {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get {
        string Result;
        Result = getTableGeometry(  ) ;
        return Result;
        }
      }

    [System.ComponentModel.Browsable(false)]
    public string TableIndex {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get {
        string Result;
        Result = getTableIndex(  ) ;
        return Result;
        }
      }

    [System.ComponentModel.Browsable(false)]
    public string TableFeatures {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get {
        string Result;
        Result = getTableFeatures(  ) ;
        return Result;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DRAROVEL_LayerSqlSdeAbstract(){
      // Runs the class constructor of the GisLayerSqlSde unit type so its static initialization
      // happens before this class is used.
      RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlSde).TypeHandle);
    }
      
  #region SCB decoding
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    private static void FixShapeTopology( [System.Runtime.InteropServices.In] ref PenRecords.PenRecord record) {
      // Runs the topology fixer on record.Shape and disposes the fixer in the finally; the flag
      // reporting whether the shape changed is not read.
      DRAROVEL_Topology topology = new DRAROVEL_Topology(  ) ;
      bool fixedShape = false ;
      try {
        topology.FixShapeEx( record.Shape, false, ref fixedShape) ;
      }
      finally {
        topology.Dispose(  ) ;
        }
      }

    /// <summary>
    /// Reads one variable-length integer: the first byte gives 6 value bits, bit 64 as the sign and
    /// bit 128 as continuation, and later bytes give 7 value bits each, low groups first. Reading
    /// stops at a byte without bit 128 or when position reaches the limit. For example bytes 0xC5
    /// 0x01 give 5, then 1 shifted by 6, so 69, negated to -69 because 0xC5 has bit 64 set.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    private static long ReadVarInt( ref System.IntPtr buffer, [System.Runtime.InteropServices.In] uint size, ref uint position) {
      long Result;
      Masks.MaskHolder limit ;
      limit.Mask = size ;
      byte shift;
      long value = 0;
      shift = 0 ;
      bool first = true ;
      long signedValue ;
      byte current = default( byte ) ;
      bool negative = false ;
      do {
        ReadByteAt( ref position, ref limit, ref buffer, ref current, 1 ) ;
        if( first ) {
          value += ( long )( current & 63 ) << shift ;
          shift += 6 ;
          negative = ( current & 64 ) == 64 ;
          first = false ;
          }
        else {
          value += ( long )( current & 127 ) << shift ;
          shift += 7 ;
          }
        } while ( ! ( ( ( byte)( current & 128) != 128 ) || ( limit.Mask == position ) ) ) ;
      if( negative )
        signedValue = - value;
      else
        signedValue = value;
      Result = signedValue;
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    private static void ReadByteAt( [System.Runtime.InteropServices.In] ref uint position, [System.Runtime.InteropServices.In] ref Masks.MaskHolder limit, ref System.IntPtr buffer, ref byte value, [System.Runtime.InteropServices.In] uint step) {
      // Reads at buffer plus position only when the step fits inside the limit, advancing position
      // by step; past the limit it yields 0 without advancing, which also ends the ReadVarInt loop
      // since bit 128 is clear.
      if( position + (long)step <= limit.Mask ) {
        value = System.Runtime.InteropServices.Marshal.ReadByte(buffer, Convert.ToInt32(position));
        position += step;
        }
     else
        value = 0;
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    private static void ReadCoordPair( [System.Runtime.InteropServices.In] ref PenRecords.PenRecord record, ref long x, ref long y) {
      // x and y are read back to back from the shared offset in record.Color, so calls must follow
      // the stored order.
      x = ReadVarInt( ref record.Brush, record.Width, ref record.Color);
      y = ReadVarInt( ref record.Brush, record.Width, ref record.Color);
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    private static void ReadPoint( [System.Runtime.InteropServices.In] DRAROVEL_LayerSqlSdeAbstract layer, [System.Runtime.InteropServices.In] ref PenRecords.PenRecord record) {
      // A point stores one absolute pair, not a delta. It becomes falseX + x / scaleXY and
      // likewise for y, using the second set while isSecondarySrid; with falseX -400, scaleXY 1000
      // and x 1450000 the result is 1050.
      if( record.Shape.IsEmpty )
        record.Shape.AddPart();
      long x = 0 ;
      long y = 0 ;
      ReadCoordPair( ref  record, ref  x, ref  y) ;
      DRAROVEL_Point point ;
      if( layer.isSecondarySrid ) {
        point = GISDEFS.GisPoint( (double)( layer.falseX2 + x / layer.scaleXY2), (double)( layer.falseY2 + y / layer.scaleXY2)) ;
        }
      else {
        point = GISDEFS.GisPoint( (double)( layer.falseX + x / layer.scaleXY), (double)( layer.falseY + y / layer.scaleXY)) ;
        }
      record.Shape.AddPoint( point);
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    private static void ReadMultiPoint( [System.Runtime.InteropServices.In] DRAROVEL_LayerSqlSdeAbstract layer, [System.Runtime.InteropServices.In] ref PenRecords.PenRecord record) {
      if( record.Shape.IsEmpty )
        record.Shape.AddPart();
      long x = 0 ;
      long y = 0 ;
      // Reads record.Style pairs as deltas from the previous point, starting from 0, 0, so each
      // absolute value is the running sum; a count below 1 reads nothing.
      int firstPoint = 1 ;
      int lastPoint = record.Style;
      int remaining = lastPoint - firstPoint + 1;
      if( lastPoint >= firstPoint ) {
        do {
          long dx = default( long ) ;
          long dy = default( long ) ;
          ReadCoordPair( ref  record, ref  dx, ref  dy) ;
          x += dx;
          y += dy;
          DRAROVEL_Point point ;
          if( layer.isSecondarySrid ) {
            point = GISDEFS.GisPoint( (double)( layer.falseX2 + x / layer.scaleXY2), (double)( layer.falseY2 + y / layer.scaleXY2)) ;
            }
          else {
            point = GISDEFS.GisPoint( (double)( layer.falseX + x / layer.scaleXY), (double)( layer.falseY + y / layer.scaleXY)) ;
            }
          record.Shape.AddPoint( point);
          remaining -= 1;
          } while ( remaining != 0 ) ;
        }
      }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    private static void ReadPolyline( [System.Runtime.InteropServices.In] DRAROVEL_LayerSqlSdeAbstract layer, [System.Runtime.InteropServices.In] ref PenRecords.PenRecord record) {
      long x ;
      long y ;
      int firstPoint;
      int lastPoint;
      int remaining;
      long dx = 0;
      long dy = 0;
      long startX ;
      long startY ;
      long endX ;
      long endY ;
      x = 0 ;
      y = 0 ;
      startX = 0 ;
      startY = 0 ;
      endX = 0 ;
      endY = 0 ;
      bool newPart ;
      // Reads record.Style delta pairs into parts. A running position equal to -1, 0 only starts a
      // new part and adds no point. A later point equal to the part's first point, or to the point
      // that closed the previous part, is still added but makes the next point open a new part;
      // raw points 0,0 10,0 10,10 0,0 5,5 give one closed ring and a second part starting at 5,5.
      // Since endX and endY start at 0, 0, a raw point at 0, 0 also ends the first part.
      newPart = true ;
      firstPoint = 1 ;
      lastPoint = record.Style;
      remaining = lastPoint - firstPoint + 1;
      if( lastPoint >= firstPoint ) {
        do {
          ReadCoordPair( ref  record, ref  dx, ref  dy) ;
          x += dx;
          y += dy;
          if( ! ( ( x == -1 ) && ( y == 0 ) )  ) {
            if( newPart ) {
              startX = x;
              startY = y;
              record.Shape.AddPart();
              newPart = false ;
              }
            else {
              if( ( x == startX ) && ( y == startY ) || ( x == endX ) && ( y == endY ) ) {
                newPart = true ;
                endX = x;
                endY = y;
                }
              }
            if( layer.isSecondarySrid )
              record.Shape.AddPoint( GISDEFS.GisPoint( (double)( layer.falseX2 + x / layer.scaleXY2), (double)( layer.falseY2 + y / layer.scaleXY2))) ;
            else
              record.Shape.AddPoint( GISDEFS.GisPoint( (double)( layer.falseX + x / layer.scaleXY), (double)( layer.falseY + y / layer.scaleXY))) ;
            }
          else
            record.Shape.AddPart();
          remaining -= 1;
          } while ( remaining != 0 ) ;
        }
      }
    #endregion

    /// <summary>
    /// Class information for this layer type, pointing at this type's handle and at the SQL
    /// abstract class information as parent; CreateInstance returns null, so no layer is created
    /// through it.
    /// </summary>
    [System.Runtime.InteropServices.ComVisibleAttribute ( false )]
    [System.CLSCompliant(false)]
    public class SdeLayerClassInfo : DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType
    {
      public static DRAROVEL_LayerSqlSdeAbstract.SdeLayerClassInfo Instance412;
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public SdeLayerClassInfo() {
          FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerSqlSdeAbstract).TypeHandle;
          FClassParent = DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType.Instance;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        static SdeLayerClassInfo() {
          // The shared instance is created when this class information type initializes, and the
          // layer type's class constructor is run afterwards.
          Instance412 = new DRAROVEL_LayerSqlSdeAbstract.SdeLayerClassInfo();
          RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerSqlSdeAbstract).TypeHandle);
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
        public override object CreateInstance() {
          object instance ;
          instance = null;
          return instance;
        }
    }

    /// <summary>
    /// Per-cursor reading state held in cursorSql: IsOpen drives trimming in cursorClose,
    /// SkipNextMove keeps cursorNext from moving past the first row, IsEndOfFile is what cursorEof
    /// returns, HasMacroTokens forces isInScope checks, CurrentShape is what cursorShape returns,
    /// and IsUidLookup forces the GEOUID join column in cursorFirst. The four typed shapes are
    /// created in cursorOpen and freed in cursorClose.
    /// </summary>
    [System.Runtime.InteropServices.StructLayout (LayoutKind.Sequential, Pack = 8)]
    public struct SdeCursorState {
      public bool IsOpen;
      public bool SkipNextMove;
      public bool IsEndOfFile;
      public bool HasMacroTokens;
      public DRAROVEL_Shape CurrentShape;
      public DRAROVEL_ShapePoint PointShape;
      public DRAROVEL_ShapeArc ArcShape;
      public DRAROVEL_ShapePolygon PolygonShape;
      public DRAROVEL_ShapeMultiPoint MultiPointShape;
      public bool IsUidLookup;
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      static SdeCursorState() {
        RuntimeHelpers.RunClassConstructor(typeof( LorlaRel.NDK.Units.GisLayerSqlSde ).TypeHandle );
      }
    }
  }
}

#pragma warning restore 0162
#pragma warning restore 0161
#pragma warning restore 1591
