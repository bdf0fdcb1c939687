/*
 * Implements a vector layer stored in a spatial SQL table, and leaves the actual database work to
 * abstract hooks that a provider subclass supplies. LoadParameters turns the SQL parameter list
 * into table, column, flag and connection settings. setUp then connects and reads the geometry
 * metadata, SRID, dimension, spatial index and extent. Reading goes through one SqlCursorState
 * entry per cursor: cursorFirst prepares a dynaset, and cursorNext walks its rows, parsing
 * geometry, and falls back to a candidate list once the rows run out. Build, ImportLayer and
 * SaveData write the table, and GetNewUid reserves uids with retries.
 */
namespace LorlaRel.NDK
{
    using System ;
    using System.ComponentModel ;
    using System.Runtime.CompilerServices ;
    using System.Runtime.InteropServices ;
    using Borland.Vcl ;
    using Borland.Delphi ;
    using Borland.Delphi.Units ;
    using LorlaRel.NDK.Units ;
    using Borland.Vcl.Units ;

    /// <summary>
    ///   Oracle SQL Server layer using spatial index.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlSdo")]
    public abstract class DRAROVEL_LayerSqlSdoAbstract : DRAROVEL_LayerVectorSqlAbstract
    {
        #region InternalField

        /// <summary>
        /// Holds the reading state of one cursor, kept in cursorSql at the cursor's index.
        /// cursorOpen grows that array and fills in an entry, and cursorClose frees the entry's
        /// shapes and trims closed entries off the end.
        /// </summary>
        [StructLayout( LayoutKind.Sequential, Pack = 8 )]
        public struct SqlCursorState
        {
            /// <summary>
            /// Set by cursorOpen and cleared by cursorClose. cursorClose only drops trailing
            /// entries whose flag is false.
            /// </summary>
            public bool isOpen ;
            /// <summary>
            /// Read by cursorNext only. When it is true, the scope test applies to every shape, not
            /// just to editable or painted ones.
            /// </summary>
            public bool isForced ;
            /// <summary>
            /// The value cursorEof returns. It is set when the dynaset and the candidate list are
            /// both used up, or when reading throws.
            /// </summary>
            public bool isEof ;
            /// <summary>
            /// Set by cursorFirst so that the first cursorNext reads the row the dynaset already
            /// points at instead of moving past it.
            /// </summary>
            public bool skipNext ;
            /// <summary>
            /// The shape the cursor is on, either parsed from the dynaset or taken from the
            /// candidate list. When it is null, cursorShape falls back to the base class.
            /// </summary>
            public DRAROVEL_Shape currentShape ;
            /// <summary>
            /// Created in cursorOpen and freed in cursorClose, one object per cursor. This class
            /// does not otherwise touch it.
            /// </summary>
            public DRAROVEL_ShapePoint pointShape ;
            /// <summary>
            /// Same lifetime as pointShape: created on open and freed on close.
            /// </summary>
            public DRAROVEL_ShapeMultiPoint multiPointShape ;
            /// <summary>
            /// Same lifetime as pointShape: created on open and freed on close.
            /// </summary>
            public DRAROVEL_ShapeArc arcShape ;
            /// <summary>
            /// Same lifetime as pointShape: created on open and freed on close.
            /// </summary>
            public DRAROVEL_ShapePolygon polygonShape ;
            /// <summary>
            /// True only while GetShape re-runs cursorFirst to look up a single uid, and reset in a
            /// finally block.
            /// </summary>
            public bool isLocating ;
        }

        #endregion

        #region internal

            /// <summary>
            /// Built by LoadParameters from three parameter values through a resource-string
            /// format. It is passed to every sqlConnect and sqlDisconnect call.
            /// </summary>
            internal string connectionString ;
            /// <summary>
            /// Taken from the parameters. When it is not empty it also becomes FOwner.
            /// </summary>
            internal string schemaName ;
            /// <summary>
            /// Always upper-cased by LoadParameters, and it defaults to the layer Name when the
            /// parameter is missing.
            /// </summary>
            internal string tableName ;
            /// <summary>
            /// Empty by default. setUp then asks macroGetGeometryColumn for the column name.
            /// </summary>
            internal string geometryColumn ;
            /// <summary>
            /// Defaults to a resource-string name in LoadParameters. Code that calls
            /// isEmptyIndexColumn changes its behaviour when the column is empty.
            /// </summary>
            internal string indexColumn ;
            /// <summary>
            /// Defaults to true. When it is false, setUp skips the spatial index lookup and sets
            /// isSpatialIndex to false.
            /// </summary>
            internal bool useSdoFilter ;
            /// <summary>
            /// When it is true, setUp sets the extent to GisNoWorld instead of querying it.
            /// </summary>
            internal bool ignoreExtent ;
            /// <summary>
            /// Set by setUp. cursorNext uses it in its scope test.
            /// </summary>
            internal bool isSpatialIndex ;
            /// <summary>
            /// Read as a parameter with default 0, then overwritten by macroGetSDOSRID in setUp.
            /// </summary>
            internal int srid ;
            /// <summary>
            /// Read as a parameter with default 0, then overwritten by macroGetSDODIM in setUp.
            /// </summary>
            internal int dimension ;
            /// <summary>
            /// Blocks Build, ImportLayer and GetNewUid, and makes LoadParameters clear the
            /// exportable subtype bit.
            /// </summary>
            internal bool isReadOnly ;
        #endregion

        #region protected
            /// <summary>
            /// Specify if attributes have to be read.
            /// </summary>
            protected internal bool FReadAttributes ;

            /// <summary>
            /// Schema name.
            /// </summary>
            protected internal string FOwner ;

            /// <summary>
            /// SDO specific cursor informations
            /// </summary>
            protected internal SqlCursorState []  cursorSql ;
        #endregion // protected

        #region protected vitual
            /// <summary>
            /// Provider specific method.
            /// </summary>
            /// <remarks>
            /// You can use this method to integrate with provider specific methods.
            /// </remarks>
            protected internal abstract double getVersion();
        #endregion // protected vitual

        #region abstract procedure

            /// <summary>
            /// Backs GetLastUid directly.
            /// </summary>
            protected internal abstract int lastUid();

            /// <summary>
            /// Gives the first uid that GetNewUid tries. Later retries add one to it.
            /// </summary>
            protected internal abstract int newUid();

            /// <summary>
            /// Called by cursorNext only after macroGetSDOGeometry returns true. The shape it
            /// returns is passed through getEdited before it is stored.
            /// </summary>
            protected internal abstract DRAROVEL_Shape parseSDOGeometry(
                [In] int _cursor
            );

            /// <summary>
            /// Queried by setUp unless ignoreExtent is set. If it throws, the extent becomes
            /// GisNoWorld.
            /// </summary>
            protected internal abstract DRAROVEL_Extent macroGetSDOExtent();

            /// <summary>
            /// Its result replaces the srid value read from the parameters.
            /// </summary>
            protected internal abstract int macroGetSDOSRID();

            /// <summary>
            /// Called by setUp only when no geometry column came from the parameters.
            /// </summary>
            protected internal abstract string macroGetGeometryColumn();

            /// <summary>
            /// Its result replaces the dimension value read from the parameters.
            /// </summary>
            protected internal abstract int macroGetSDODIM();

            /// <summary>
            /// cursorNext parses the current row only when this returns true. Otherwise it takes
            /// the next candidate.
            /// </summary>
            protected internal abstract bool macroGetSDOGeometry(
                [In] int _cursor
            );

            /// <summary>
            /// Called by setUp only when useSdoFilter is true, and its result becomes
            /// isSpatialIndex.
            /// </summary>
            protected internal abstract bool macroFindSpatialIndex();

            /// <summary>
            /// Its text goes into the EGIS_Exception that setUp throws when connecting or reading
            /// metadata fails.
            /// </summary>
            protected internal abstract string getLastErrorMsg();

            /// <summary>
            /// Called in ImportLayer's finally block, after the insert loop that used the statement
            /// sqlPrepare set up.
            /// </summary>
            protected internal abstract void sqlUnprepare();

            /// <summary>
            /// macroFetchRecord calls it before re-fetching a row, and Dormant calls it with cursor
            /// 0.
            /// </summary>
            protected internal abstract void sqlCloseDynaset(
                [In] int _cursor
            );

            /// <summary>
            /// Called by setUp after macroGetSDOGeomMetadata, while still inside the block whose
            /// errors become EGIS_Exception.
            /// </summary>
            protected internal abstract void addStructure();

            protected internal abstract void macroGetSDOGeomMetadata();

            /// <summary>
            /// When it returns true, cursorFirst reads attributes with each geometry, SaveData
            /// writes nothing, and GetShape looks up shapes differently.
            /// </summary>
            protected internal abstract bool isEmptyIndexColumn();

            /// <summary>
            /// ImportLayer calls it with true after every shape is inserted, even when the loop was
            /// aborted.
            /// </summary>
            protected internal abstract void macroCreateSpatialIndex(
                [In] bool _create
            );

            /// <summary>
            /// Returns a variant. macroFetchRecord compares the index column value with a uid, and
            /// getFieldInternal returns it as the field value.
            /// </summary>
            [return: OleVariant]
            protected internal abstract object sqlGetDynasetFieldVal(
                [In] string _name,
                [In] int _cursor
            );

            /// <summary>
            /// Every call in this class passes 0 for _insert.
            /// </summary>
            protected internal abstract bool sqlDynasetEof(
                 [In]                            int _cursor,
                 [In] [DefaultParameterValue(0)] int _insert
            );


            /// <summary>
            /// cursorFirst passes it the query, the cursor's scope and raw extents, and the
            /// optional shape and DE-9IM text. If it throws, the cursor is marked at EOF.
            /// </summary>
            protected internal abstract void sqlPrepareDynaset(
                [In]                                     string    _query,
                [In]                                     DRAROVEL_Extent _scopeExtent,
                [In]                                     DRAROVEL_Extent _rawExtent,
                [In]                                     int       _cursor,
                [In] [DefaultParameterValue( null )]     DRAROVEL_Shape _shape,
                [In] [DefaultParameterValue( "" )]       string    _de9i
            );

            /// <summary>
            /// cursorNext always moves by one row.
            /// </summary>
            protected internal abstract void sqlDynasetMoveNext(
                 [In]                            int _cursor,
                 [In] [DefaultParameterValue(1)] int _step
            );

            /// <summary>
            /// Called only when FReadAttributes is true and a shape was parsed.
            /// </summary>
            protected internal abstract void getShapeAttributes(
                [In] DRAROVEL_Shape _currShp,
                [In] int        _cursor
            );

            /// <summary>
            /// Every caller in this class ignores the boolean result. Failures reach the caller
            /// only as exceptions.
            /// </summary>
            protected internal abstract bool sqlConnect(
                [In] string _connectStr
            );

            /// <summary>
            /// Paired with sqlConnect in finally blocks in Build and ImportLayer.
            /// </summary>
            protected internal abstract void sqlDisconnect(
                [In] string _connectStr
            );

            /// <summary>
            /// Receives the statement text that macroBuildTable returns, before macroInsertShape
            /// runs.
            /// </summary>
            protected internal abstract void sqlPrepare(
                [In] string _sql
            );

            /// <summary>
            /// ImportLayer and SaveData call it once per shape, after sqlPrepare.
            /// </summary>
            protected internal abstract void macroInsertShape(
                [In] DRAROVEL_Shape _shp
            );

            /// <summary>
            /// Called with the extent after Build, ImportLayer and SaveData.
            /// </summary>
            protected internal abstract void macroUpdateUSDOM(
                [In] DRAROVEL_Extent _extent
            );

            /// <summary>
            /// Every caller wraps it in a try block that swallows exceptions, so a table that does
            /// not exist does not stop a rebuild.
            /// </summary>
            protected internal abstract void macroDropTable();

            /// <summary>
            /// Returns a statement string. ImportLayer and SaveData prepare it, and Build discards
            /// it.
            /// </summary>
            protected internal abstract string macroBuildTable(
                 [In]                             string          _table_name,
                 [In]                             DRAROVEL_LayerVector _layer,
                 [In] [DefaultParameterValue(true)]  bool            _build,
                 [In] [DefaultParameterValue(true)]  bool            _insert,
                 [In] [DefaultParameterValue("")]    string          _filter
            );

            /// <summary>
            /// SaveData calls it for modified shapes that are marked deleted.
            /// </summary>
            protected internal abstract void macroShapeDelete(
                [In] int _uid
            );

            /// <summary>
            /// SaveData calls it once, after connecting and before it writes shapes.
            /// </summary>
            protected internal abstract void macroTableAlter(
                [In] DRAROVEL_LayerVector _layer
            );

            /// <summary>
            /// SaveData calls it for a uid and then tests cursor 0 for EOF to choose between the
            /// two macroBuildTable calls.
            /// </summary>
            protected internal abstract void macrosqlTableOpenRead(
                [In] int _uid
            );

            /// <summary>
            /// GetNewUid calls it with each uid it tries. An exception counts as a failed attempt.
            /// </summary>
            protected internal abstract void macroAppendRecord(
                [In] int _uid
            );

            /// <summary>
            /// The first step of LoadParameters, so it runs before any parameter is read.
            /// </summary>
            protected internal abstract void initializeSDO();

            /// <summary>
            /// GetNewUid calls it only on the first attempt, while the retry counter still holds
            /// 999.
            /// </summary>
            protected internal abstract void macroAppendTable();

            /// <summary>
            /// Called only for cursors above 0.
            /// </summary>
            protected internal abstract void macroCursorOpen(
                [In] int _cursor
            );

            /// <summary>
            /// Called only for cursors above 0, before the base class closes the cursor.
            /// </summary>
            protected internal abstract void macroCursorClose(
                [In] int _cursor
            );

            /// <summary>
            /// macroFetchRecord calls it after closing the cursor's dynaset, so the dynaset is
            /// positioned on _uid.
            /// </summary>
            protected internal abstract void sqlFetchRecord(
                [In] int _uid,
                [In] int _cursor
            );

        #endregion abstract procedure

        #region otherMethods
            /// <summary>
            /// Must run before any connection, because it fills connectionString, tableName and the
            /// other fields from FSQLParameters. setUp, Build, ImportLayer and GetAvailableLayers
            /// call it.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            internal void LoadParameters(
            )
            {
                Borland.Vcl.TStringList lst  ;
                int  lv   ;
                int  iv_  ;
                string i4s  ;
                // Runs before the parameters are read, so the provider hook sees the layer before
                // any field is set.
                initializeSDO() ;
                // An empty Path skips the file step, and only the values already in FSQLParameters
                // are used.
                if ( Borland.Delphi.Units.System.CompareStrings( Path, "" ) != 0 )
                {
                    lst  = new TStringList() ;
                    try 
                    {
                        GisDefs.ReadSQLParamsFromPath(
                            Path,
                            lst
                        ) ;
                        // Walks the loaded lines by index from 0 to Count - 1. iv_ is raised to
                        // Count so that the loop ends after the last line.
                        lv = 0 ;
                        iv_ = ( lst.Count ) - 1;
                        if ( iv_ >= lv )
                        {
                            iv_++ ;
                            do {
                                i4s = lst.get_Names( lv ) ;
                                // Copies a value from the file only when FSQLParameters has no
                                // value for that key, so parameters set in code win over the file.
                                if ( Borland.Delphi.Units.System.CompareStrings( FSQLParameters.get_Values( i4s ), "" ) == 0 )
                                {
                                    FSQLParameters.set_Values( i4s, lst.get_Values( i4s ) ) ;
                                }
                                lv++ ;
                            }  while( lv != iv_  ) ; 
                        }
                    }
                    finally 
                    {
                        // Frees the temporary list even when reading the file throws.
                        lst.Free() ;
                    }
                }
                // Runs the whole parameter text through the template producer with the password
                // callback before any value below is read.
                FSQLParameters.Text = GisDefs.TemplateProducer( FSQLParameters.Text, null, passwordCallBack, false ) ;
                FSQLDialectList.Text = GisDefs.GetSQLDialect( Strings.ResourceStrings.ResolveString(575060) ) ;
                tableName = GisParams.ParamString(
                    FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575076)), Name
                ) ;
                i4s = tableName ;
                // Upper-cases the table name. A null value becomes an empty string.
                tableName = Borland.Delphi.Units.System.CompareStrings( i4s, null ) != 0 ? i4s.ToUpper() : "";
                geometryColumn = GisParams.ParamString(
                    FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575090)), ""
                ) ;
                indexColumn = GisParams.ParamString(
                    FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575122)), Strings.ResourceStrings.ResolveString(575148)
                ) ;
                useSdoFilter = GisParams.ParamBoolean(
                    FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575158)), true
                ) ;
                ignoreExtent =
                        GisParams.ParamBoolean(
                            FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575186)), false
                ) ;
                srid = GisParams.ParamInteger(
                    FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575214)), 0
                ) ;
                dimension = GisParams.ParamInteger(
                    FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575226)), 0
                ) ;
                isReadOnly = GisParams.ParamBoolean(
                    FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575248)), false
                ) ;
                // Stored without a default, so a missing parameter leaves FViewFeatures as the
                // empty value get_Values returns.
                FViewFeatures = FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575268)) ;

                // A read-only layer loses the exportable bit that the constructor set.
                if ( IsReadOnly ) {
                    FSubType &= ~DRAROVEL_LayerSubType.gisLayerSubTypeExportable ;
                }
                schemaName = GisParams.ParamString(
                    FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575288)), ""
                ) ;

                // Fills a resource format string with three parameter values in order. The
                // connection string only exists after this point.
                connectionString = Borland.Vcl.Units.SysUtils.Format(
                    Strings.ResourceStrings.ResolveString(575304),
                    new object [] { FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575324)),
                    FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575346)), FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575366))} 
                ) ;
                // An explicit schema name becomes FOwner. Otherwise FOwner comes from another
                // parameter.
                if ( Borland.Delphi.Units.System.CompareStrings( schemaName, "" ) != 0 )
                {
                    FOwner = schemaName ;
                }
                else
                {
                    FOwner = FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(575386)) ;                
                }

            } // LoadParameters 

            /// <summary>
            /// Makes sure the cursor's dynaset is on the row for _uid. It returns false when the
            /// current row already has that uid in the index column, which avoids a new query.
            /// Otherwise it closes the dynaset, fetches the row for _uid and returns true.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal bool macroFetchRecord(
                [In] int _uid,
                [In] int _cursor
            )
            {
                bool result = false ;
                try {

                    // The default is to re-fetch. The check below clears it only when the current
                    // row is not at EOF and its index value equals _uid.
                    result =  true ;
                    if ( ! sqlDynasetEof(
                                             _cursor,
                                             0
                                         )
                         && ( Borland.Vcl.OleVariantHelper.op_Equality(sqlGetDynasetFieldVal(
                                             IndexColumn,
                                             _cursor
                                         ), Borland.Vcl.OleVariantHelper.op_Implicit(_uid)) )
                    )
                    {
                        result =  false ;
                    }
                    if ( result )
                    {
                        sqlCloseDynaset( _cursor ) ;
                        sqlFetchRecord(
                             _uid,
                             _cursor
                        ) ;
                    }

                }
                finally {}                
                return result ;
            } // macroFetchRecord
        #endregion otherMethods
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void prepareCommandList(
        )
        {
        } // prepareCommandList

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void setUp(
        )
        {
            // Set before base.setUp so that the base class sees the layer as one without an
            // R-tree.
            FUseRTree = false ;
            base.setUp() ;
            LoadParameters() ;
            try
            {
                // The working directory is changed to the layer path only while connecting, and
                // the finally block restores it even if sqlConnect throws.
                string def_dir = GisDefs.ChangeDir( Path ) ;
                try
                {
                    
                    sqlConnect(
                        connectionString
                    ) ;

                }
                finally
                {
                    GisDefs.RestoreDir( def_dir ) ;
                }
                // A geometry column named in the parameters takes precedence, and the database is
                // asked only when none was given.
                if ( Borland.Delphi.Units.System.CompareStrings( geometryColumn, "" ) == 0 )
                {                    
                    geometryColumn = macroGetGeometryColumn() ;
                }
                macroGetSDOGeomMetadata() ;
                addStructure() ;
            }
            catch (Exception ex)
            {
                // Any failure while connecting, reading metadata or building the structure is
                // rethrown as EGIS_Exception. The message combines the table name with the
                // provider's last error text.
                throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYERSQLERROR,Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(575408), new object [] {tableName, getLastErrorMsg()}), 0) ;
            }

            dimension = macroGetSDODIM() ;
            srid = macroGetSDOSRID() ;
            // Without the SDO filter, the spatial index lookup is skipped.
            if ( ! useSdoFilter )
            {
                isSpatialIndex = false ;
            }
            else
            {
                isSpatialIndex = macroFindSpatialIndex() ;
            }
            try
            {
                if ( ! ignoreExtent )
                {
                    // If reading the extent throws, the catch block below uses GisNoWorld instead,
                    // so setUp does not fail on it.
                    Extent = macroGetSDOExtent () ;
                }
                else
                {
                    Extent = GisDefs.GisNoWorld() ;
                }
            }
            catch (Exception ex)
            {
                Extent = GisDefs.GisNoWorld() ;
            }

            FFileInfo = Strings.ResourceStrings.ResolveString(575424) ;
        } // setUp 

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal override object getFieldInternal(
            [In] int    _uid,
            [In] string _field,
            [In] int    _cursor
        )
        {
            // Positions the cursor's dynaset on _uid first. The EOF test below then tells whether
            // such a row exists.
            macroFetchRecord(
                 _uid,
                 _cursor
            ) ;
            if ( ! sqlDynasetEof(
                                     _cursor,
                                     0
                                 ) ) {
                try {
                    return sqlGetDynasetFieldVal(
                                     _field,
                                     _cursor
                                 );

                 } catch (Exception ex) {
                    // A field that cannot be read gives Unassigned instead of an exception.
                    return Borland.Vcl.Units.Variants.Unassigned()  ;
                 }
                
            } else {
                return Borland.Vcl.Units.Variants.Unassigned()  ;
            }

        } // getFieldInternal

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int cursorOpen(
        )
        {
            int result = base.cursorOpen() ;
            // Resizes cursorSql to result + 1 entries and copies the existing entries into it, so
            // the states of cursors that are already open survive. For example, opening cursor 2
            // on a 2-entry array gives 3 entries and keeps entries 0 and 1. A longer array keeps
            // its length, so higher open cursors keep their entries.
            DRAROVEL_LayerSqlSdoAbstract.SqlCursorState [] _cS = cursorSql; int _lC = global::System.Math.Max( result + 1, ( _cS != null ) ? _cS.Length : 0 ); cursorSql = (_lC > 0) ? new SqlCursorState [_lC] : new SqlCursorState []{ }; if ( _cS != null ) { int _pE=_cS.Length; if ( _pE > _lC ) { _pE = _lC; }; if( _pE > 0 ) { global::System.Array.Copy( _cS, cursorSql, _pE);}}
            // Fills in the new entry. The four shapes are created per cursor and freed in
            // cursorClose.
            cursorSql[result].isOpen = true ;
            cursorSql[result].pointShape = new DRAROVEL_ShapePoint(null, null, false, -1, null) ;
            cursorSql[result].multiPointShape = new DRAROVEL_ShapeMultiPoint(null, null, false, -1, null) ;
            cursorSql[result].arcShape = new DRAROVEL_ShapeArc(null, null, false, -1, null) ;
            cursorSql[result].polygonShape = new DRAROVEL_ShapePolygon(null, null, false, -1, null) ;
            cursorSql[result].isLocating = false ;
            // Cursor 0 gets no provider open call. Only additional cursors do.
            if ( result > 0 )
            {
                macroCursorOpen(
                     result
                ) ;
            }
            return result;
        } // cursorOpen 

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void cursorClose(
            [In] int _cursor
        )
        {

            // Marks the entry closed and frees its four shapes, then trims the array.
            cursorSql[_cursor].isOpen = false ;
            cursorSql[_cursor].pointShape.Free() ;
            cursorSql[_cursor].multiPointShape.Free() ;
            cursorSql[_cursor].arcShape.Free() ;
            cursorSql[_cursor].polygonShape.Free() ;
            // Walks from the last entry toward the first and drops each closed entry until it
            // meets an open one. For example, with three entries where 0 and 1 are open, closing
            // cursor 2 leaves two entries. Closing cursor 1 while 2 is open removes nothing.
            int iv_ = ( cursorSql != null ? cursorSql.Length : 0 ) - 1;
            if (iv_ >= 0)
            {
                do {
                    if (!cursorSql[iv_].isOpen)
                    {
                    // Shrinks cursorSql to iv_ entries, copying the first iv_ of them, so that
                    // exactly the trailing closed entry is dropped. With iv_ at 0 the array
                    // becomes empty.
                    DRAROVEL_LayerSqlSdoAbstract.SqlCursorState [] _cS = cursorSql; int _lC = iv_; cursorSql = (_lC > 0) ? new SqlCursorState [_lC] : new SqlCursorState []{ }; if ( _cS != null ) { int _pE=_cS.Length; if ( _pE > _lC ) { _pE = _lC; }; if( _pE > 0 ) { global::System.Array.Copy( _cS, cursorSql, _pE);}}
                        
                    }
                    else
                    {
                        break;
                    }
                } while (--iv_ != -1);

            }
            // Mirrors cursorOpen: only cursors above 0 reach the provider close call.
            if ( _cursor > 0 )
            {
                macroCursorClose(
                     _cursor
                ) ;
            }
            base.cursorClose(
                 _cursor
            ) ;
        } // cursorClose 

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void cursorFirst(
            [In]                                     int       _cursor,
            [In]                                     bool      _viewerCS,
            [In]                                     DRAROVEL_Extent _extent       ,
            [In]                                     string    _query,
            [In]                                     DRAROVEL_Shape _shape,
            [In]                                     string    _de9i,
            [In]                                     bool      _skipDeleted
        )
        {
            
            // Cleared first so that cursorShape does not return a shape left from a previous query
            // while the cursor is set up again.
            cursorSql[_cursor].currentShape = null ;
            // The base class fills cursorState for this cursor, including Extent, RawExtent and
            // SkipDeleted, which the steps below read.
            base.cursorFirstInternal(
                 _cursor,
                 _viewerCS,
                 _extent      ,
                 _query,
                 _shape,
                 _de9i,
                 _skipDeleted
            ) ;
            // Builds the candidate list that cursorNext uses once the dynaset has no more rows.
            prepareCandidates(
                 _cursor
            ) ;
            try {
                sqlPrepareDynaset(
                     _query,
                     cursorState[_cursor].Extent,
                     cursorState[_cursor].RawExtent,
                     _cursor,
                     _shape,
                     _de9i
                ) ;
                // skipNext makes the cursorNext call below read the first row in place, without
                // moving past it.
                cursorSql[_cursor].isEof = false ;
                cursorSql[_cursor].skipNext = true ;            
                // Attributes are read with each geometry only when there is no index column.
                FReadAttributes = isEmptyIndexColumn() ;
               cursorNext(
                    _cursor
                ) ;
            } catch (Exception ex) {
                // Any failure while preparing or reading the first row leaves the cursor at EOF
                // instead of throwing.
                cursorSql[_cursor].isEof = true ;
            }
        } // cursorFirst 

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void cursorNext(
            [In] int _cursor
        )
        {
            // Loops until it finds a shape to return, the rows and candidates run out, or the
            // hourglass check stops it. Any exception sets EOF.
            try {             
                while ( ! cursorEof(
                                     _cursor
                                 ) )
                {
                    // When hourglassShake returns true, the loop stops with no current shape but
                    // without setting EOF.
                    if ( hourglassShake(

                    ) )
                    {
                        cursorSql[_cursor].currentShape = null ;
                        break ;
                    }
                    cursorSql[_cursor].currentShape = null ;
                    // The dynaset moves forward only if it still has rows and this is not the
                    // first read after cursorFirst.
                    if ( ! sqlDynasetEof(
                                             _cursor,
                                             0
                                         ) && ( ! cursorSql[_cursor].skipNext )
                    )
                    {
                        sqlDynasetMoveNext(
                             _cursor,
                             1
                        ) ;
                    }
                    cursorSql[_cursor].skipNext = false ;
                    if ( ! (

                        sqlDynasetEof(
                                             _cursor,
                                             0
                                         )
                    ) )
                    {
                        
                        // A row whose geometry the provider does not accept leaves currentShape
                        // null, which sends this pass to the candidate list.
                        if ( macroGetSDOGeometry(
                                             _cursor
                                         ) )
                        {                            
                            cursorSql[_cursor].currentShape = getEdited(
                                parseSDOGeometry(
                                     _cursor
                                ) 
                            ) ;
                            if ( cursorSql[_cursor].currentShape != null && FReadAttributes)
                            {
                                getShapeAttributes(
                                     cursorSql[_cursor].currentShape,
                                     _cursor
                                ) ;
                            }
                        }
                    }
                   // With no shape from the dynaset, the next remaining candidate is used. When
                   // none is left, the cursor is at EOF.
                   if(cursorSql[_cursor].currentShape==null)
                    {
                        cursorSql[_cursor].currentShape = nextCandidate(
                            _cursor
                        ) ;
                        if ( cursorSql[_cursor].currentShape == null )
                        {
                            cursorSql[_cursor].isEof = true ;
                            return ;
                        }
                    }
                    
                    // The shape is removed from the candidates whatever its source, so a shape
                    // read from the dynaset is not returned a second time as a candidate.
                    removeCandidate(
                         _cursor,
                         cursorSql[_cursor].currentShape
                    ) ;
                    // Deleted shapes are skipped, and the loop continues, only when the cursor was
                    // opened with SkipDeleted.
                    if ( ! (
                        cursorState[_cursor].SkipDeleted
                        && cursorSql[_cursor].currentShape.IsDeleted
                    ) )
                    {
                        // The scope test applies only to shapes that are editable, on a forced
                        // cursor, or painted by a viewer with a non-zero SmartSize. Other shapes
                        // are returned without it. A shape that passes this first test and fails
                        // isInScope sends the loop on to the next row.
                        if ( ( cursorSql[_cursor].currentShape.IsEditable
                            || cursorSql[_cursor].isForced
                            || ( Viewer != null && Viewer.InPaint
                                 && ( cursorSql[_cursor].currentShape.SmartSize != 0 )
                               ) )
                            && ( ( ! isSpatialIndex && ! isInScope(
                                       cursorSql[_cursor].currentShape,
                                       _cursor
                                   ) )
                                 || ! isInScope(
                                       cursorSql[_cursor].currentShape,
                                       _cursor
                                   ) ) )
                        {
                            continue ;
                        }
                        return ;
                    }
                }
            } catch (Exception ex) {
                cursorSql[_cursor].isEof = true ;
            }
        } // cursorNext 

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool cursorEof(
            [In] int _cursor
        )
        {
            // Reads only the flag that cursorFirst and cursorNext maintain. It does not check the
            // dynaset.
            return cursorSql[_cursor].isEof;
        } // cursorEOF 

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override DRAROVEL_Shape cursorShape(
            [In] int _cursor
        )
        {
            DRAROVEL_Shape result = null ;
            // The shape found by cursorNext takes precedence, and the base cursor shape is used
            // only when there is none.
            if ( cursorSql[_cursor].currentShape != null )
            {
                result = cursorSql[_cursor].currentShape ;
            }
            else
            {
                result = base.cursorShape(
                     _cursor
                ) ;
            }
            return result;
        } // cursorShape 




        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerSqlSdoAbstract(
        )
        {
            // A new layer is marked persistent and exportable. LoadParameters later removes the
            // exportable bit for read-only layers.
            FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent |
            DRAROVEL_LayerSubType.gisLayerSubTypeExportable ;
            useSdoFilter = true ;
            ignoreExtent = false ;
            indexColumn = "" ;
            FReadAttributes = false ;
        } // constructor

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose(
        )
        {
            // The flag keeps base.Dispose from running twice.
            if ( ! Disposed_ )
            {
                base.Dispose() ;
                Disposed_ = true ;
            }
        }


        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Build(
              [In] string       _path,
              [In] DRAROVEL_Extent     _extent     ,
              [In] DRAROVEL_ShapeType _type,
              [In] DRAROVEL_DimensionType _dim
        )
        {
            
            // The base class runs first, and the table is only rebuilt when the layer is not
            // read-only.
            base.Build(
                 _path,
                 _extent     ,
                 _type,
                 _dim
            ) ;
            if ( ! IsReadOnly )
            {
                // A non-empty path builds the table through a temporary layer of the same runtime
                // type, so this layer's own settings and connection stay untouched.
                if ( Borland.Delphi.Units.System.CompareStrings( _path, "" ) != 0 )
                {
                    DRAROVEL_LayerSqlSdoAbstract tmp_lyr = Activator.CreateInstance( GetType()) as DRAROVEL_LayerSqlSdoAbstract ;
                    try 
                    {
                        // The temporary layer gets a copy of the parameters and the new path, then
                        // loads its settings from them before connecting.
                        tmp_lyr.FSQLParameters.Assign( FSQLParameters ) ;
                        tmp_lyr.Path = _path ;
                        tmp_lyr.LoadParameters() ;
                        tmp_lyr.sqlConnect(
                             tmp_lyr.ConnectString
                        ) ;
                        try {
                            try {
                                // A failure to drop the table is ignored, so building a table that
                                // does not exist yet does not fail.
                                tmp_lyr.macroDropTable() ;
                            }
                            catch (Exception ex)
                            {
                            }
                            // Builds the empty table only (build true, insert false) and ignores
                            // the statement returned, then records the requested extent.
                            tmp_lyr.macroBuildTable(
                                tmp_lyr.TableName,
                                tmp_lyr,
                                true,
                                false,
                                ""
                            ) ;
                            tmp_lyr.macroUpdateUSDOM(
                                 _extent 
                            ) ;
                        } finally {
                            // Disconnects even when building fails, and the outer finally block
                            // frees the temporary layer afterwards.
                            tmp_lyr.sqlDisconnect(
                                 tmp_lyr.ConnectString
                            ) ;
                        }
                    }
                    finally 
                    {
                        {
                            object obj = tmp_lyr ;
                            GisDefs.FreeObject(ref obj ) ;
                            tmp_lyr = obj as DRAROVEL_LayerSqlSdoAbstract ;
                        }
                    }
                }
                else
                {
                    // With no path, the same drop, build and extent steps run on this layer using
                    // its own connection string.
                    LoadParameters() ;
                    sqlConnect(
                         connectionString
                    ) ;
                    try {
                        try {
                            macroDropTable() ;
                        }
                        catch (Exception ex)
                        {
                        }
                        macroBuildTable(
                            TableName,
                            this,
                            true,
                            false,
                            ""
                        ) ;
                        macroUpdateUSDOM(
                             _extent 
                        ) ;                        
                    } finally {
                        sqlDisconnect(
                             connectionString
                        ) ;

                    }
                }
            }
        } // Build

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ImportLayer(
              [In]                                     DRAROVEL_LayerVector _layer,
              [In]                                     DRAROVEL_Extent  _extent     ,
              [In]                                     DRAROVEL_ShapeType _type,
              [In]                                     string _scope,
              [In]                                     bool   _truncated
        )
        {
            // Does nothing for a read-only layer or a null source. Otherwise it drops and
            // recreates the table from the source structure, then inserts each shape that is
            // exported.
            if ( ! IsReadOnly && _layer != null)
            {
                LoadParameters() ;
                DRAROVEL_Shape shp_lp  ;
                DRAROVEL_LayerVectorEnumerator GIS_INDEX_4 ;
                uint no  ;
                DRAROVEL_ShapeType tp  ;
                DRAROVEL_Shape exp_shp  ;
                bool frst_f  ;
                int lx  ;
                bool abort  ;
                string dyntbl  ;
                // prepare name
                string scma1 = tableName;
                // The table name is upper-cased again here, so a null name becomes empty.
                string nm_ = Borland.Delphi.Units.System.CompareStrings( scma1, null ) != 0 ? scma1.ToUpper() : "";

                // prepare geometry name
                string ngm_geo = geometryColumn;
                string gtns1_ = Borland.Delphi.Units.System.CompareStrings( ngm_geo, null ) != 0 ? ngm_geo.ToUpper() : "";

                // save view features
                string lbl_gc = FViewFeatures;

                no = 0;

                // The source's last uid is the upper bound given to the progress reports.
                lx = _layer.GetLastUid() ;
                abort = false ;
                if ( _layer.Viewer != null )
                {
                   _layer.Viewer.BusyPrepare( _layer, Borland.Vcl.Units.SysUtils.Format(
                        GisResource.GIS_RS_BUSY_SAVE,
                        new object [] { Name} 
                    ) ) ;
                }
                
                // Starts from the source extent. If no shape is inserted, this is the extent that
                // gets saved.
                Extent =
                        _layer.Extent
                        ;

                try {
                    tp = _type;
                    frst_f = true;
                    try 
                    {
                        
                        sqlConnect(
                             connectionString
                        ) ;
                        try {
                            macroDropTable() ;
                        }
                        catch (Exception ex) {}
                        // The view features are cleared around the table build and restored in the
                        // finally block below from the saved value.
                        ViewFeatures = ( "" );
                        // Building with insert true returns the statement that sqlPrepare prepares
                        // for the insert loop.
                        dyntbl = macroBuildTable(
                            nm_,
                            _layer,
                            true,
                            true,
                            ""
                        ) ;
                        ViewFeatures = ( "" );
                        // Replaces this layer's fields with the source structure, then adjusts the
                        // export field names with the argument 30.
                        Fields.Clear() ;
                        ImportStructure(
                             _layer
                        ) ;
                        PrepareExportFieldNames(
                             30
                        ) ;
                        sqlPrepare(
                             dyntbl
                        ) ;
                        try {
                            GIS_INDEX_4 = _layer.Loop(_extent ,
                                                    _scope).GetEnumerator() ;
                            try {
                                while (GIS_INDEX_4.MoveNext())
                                {
                                    shp_lp = GIS_INDEX_4.GetCurrent();

                                    // Each source shape is turned into an export shape for this
                                    // layer's coordinate system. A null result is skipped.
                                    exp_shp = shp_lp.PrepareExportShape(CS, _extent     ,
                                                                        _truncated,
                                                                        true) ;
                                    if ( exp_shp != null )
                                    {
                                        try {
                                            if ( ! exp_shp.IsDeleted )
                                            {

                                              // Unknown as the requested type accepts every shape.
                                              // Otherwise only shapes of that type are inserted.
                                              if (exp_shp.ShapeType == tp ||
                                                        tp == DRAROVEL_ShapeType.gisShapeTypeUnknown)
                                              {
                                                // The first inserted shape replaces the starting
                                                // extent, and each later shape widens it with
                                                // GisMaxExtent.
                                                if (frst_f)
                                                {
                                                    Extent =
                                                            exp_shp.Extent
                                                            ;
                                                    frst_f = false;
                                                }
                                                else
                                                {
                                                    Extent =
                                                    GisDefs.GisMaxExtent(Extent, exp_shp.Extent)
                                                    ;
                                                }
                                                macroInsertShape(exp_shp) ;
                                            }
                                          }
                                        }
                                        finally 
                                        {
                                            // The export shape is freed only when it is a
                                            // different object from the source shape, because the
                                            // source layer owns its own shape.
                                            if ( ! object.Equals( shp_lp, exp_shp ) )
                                            {
                                                object obj = exp_shp ;
                                                GisDefs.FreeObject(ref obj ) ;
                                                exp_shp = obj as DRAROVEL_Shape ;
                                            }
                                        }
                                    }
                                    // Progress is reported when the counter is 1, 101, 201 and so
                                    // on. The counter goes up for every shape the loop visits,
                                    // inserted or not, and an abort only leaves the loop.
                                    if ( no % 100 == 1 && _layer.Viewer != null)
                                    {
                                        _layer.Viewer.BusyShake( _layer, shp_lp.Uid , lx, ref abort ) ;
                                        if (abort)
                                        {
                                            break ;
                                        }
                                    }
                                    no++ ;
                                }
                            }
                            finally 
                            {
                                GIS_INDEX_4.Free() ;                            
                            }
                        }
                        finally 
                        {
                            // These steps run even after an abort or an exception: the view
                            // features are restored, the statement is released, the extent built
                            // so far is stored and the spatial index is created.
                            ViewFeatures = ( lbl_gc );
                            sqlUnprepare() ;
                            macroUpdateUSDOM(
                                 Extent
                            ) ;
                            macroCreateSpatialIndex(
                                 true
                            ) ;


                        }
                    } 
                    finally {
                        // Disconnects and releases the busy state of the source viewer whatever
                        // happened during the import.
                        sqlDisconnect(
                             connectionString
                        ) ;                    
                        if ( _layer.Viewer != null)
                        {
                            _layer.Viewer.BusyRelease( _layer ) ;
                        }
                    }
                }
                finally {}
            }

        } // ImportLayer

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DRAROVEL_Shape GetShape(
              [In] int _uid
             ,[In] int _cursor
        )
        {
            // The base lookup comes first, and the database is used only when it finds nothing.
            DRAROVEL_Shape result = base.GetShape(
                 _uid,
                 _cursor
            ) ;
            if ( result == null )
            {                
                // A cursor already on the requested uid answers without a query.
                if(  cursorShape(_cursor)!=null &&
                    cursorShape(_cursor).Uid == _uid )
                {
                    result = cursorShape(_cursor);
                }
                else
                {
                    // Otherwise the cursor keeps moving forward, which costs nothing extra when
                    // the uid comes later in the current result.
                    while(!cursorEof(_cursor))
                    {
                        cursorNext(_cursor);
                        if(cursorShape(_cursor)!=null &&
                             cursorShape(_cursor).Uid == _uid )
                                {
                                    result=cursorShape(_cursor);
                                    return result ;
                                }
                    }

                    // When moving forward fails, the cursor is re-queried for the uid while
                    // isLocating is set.
                    cursorSql[_cursor].isLocating = true ;
                    try {
                        DRAROVEL_Extent _extent ;
                        // Without an index column, the cursor's own extent is kept and the first
                        // item in Items is deleted. With one, the query covers the whole world.
                        if (isEmptyIndexColumn()) {
                            _extent = cursorState[_cursor].Extent;
                            if (Items.Count > 0)
                               Items.Delete(0);
                        } else
                            _extent = GisDefs.GisWholeWorld();

                        // The query is a resource format filled with the index column and _uid,
                        // then the index column and _uid + 500. cursorFirst then reads the first
                        // matching row.
                        cursorFirst(
                             _cursor                             ,
                             false               ,
                             _extent,
                             Borland.Vcl.Units.SysUtils.Format(
                                  Strings.ResourceStrings.ResolveString(575492),
                                  new object [] { IndexColumn, _uid, IndexColumn, _uid + 500 }
                             )               ,
                             null,
                             "",
                             true
                         ) ;
                    } finally {
                        cursorSql[_cursor].isLocating = false ;
                    }
                    // With an index column, the first shape must have the requested uid to be
                    // returned. Without one, whatever shape the cursor is on is returned.
                    if (!isEmptyIndexColumn()) {
                        if (  cursorShape(_cursor)!=null &&
                            cursorShape(_cursor).Uid == _uid )
                        {
                            result = cursorShape(_cursor);
                        }
                    } else {
                            result = cursorShape(_cursor) ;
                    }
                }
            }
            return result ;
        } // GetShape 

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetLastUid(
        )
        {
            return lastUid();
        } // GetLastUid 

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetNewUid(
            )
        {
            // Reserves a new uid by appending a record, retrying with the next uid and a short
            // random wait after each failure. A read-only layer always gets -1.
            int num_retr  ;
            int uid_out  ;
            bool ok  ;
            uint wait_time  ;
            int result = -1 ;

            uid_out = -1 ;
            if ( ! IsReadOnly )
            {
                ok = false;
                uid_out = -1;
                // 999 both means the first attempt, which is the only one that calls
                // macroAppendTable, and sets the retry limit. Success sets the counter to 0, which
                // ends the loop.
                num_retr = 999 ;
                do {
                    try {
                        // If newUid itself failed, uid_out is still -1 and newUid is called again.
                        // Otherwise each retry tries the next uid, for example 41 and then 42.
                        if (uid_out < 0)
                        {
                            uid_out = newUid();
                        }
                        else
                            uid_out++;
                        if (num_retr == 999)
                        {
                            macroAppendTable();
                        }
                        macroAppendRecord(
                             uid_out
                        ) ;
                        num_retr = 0 ;
                    }
                    catch (Exception ex) {
                        if(ok) {
                            Borland.Delphi.Units.System.ExceptionObject = null;
                            break;
                        } else {
                            num_retr--;
                            // The 999th failure rethrows the exception to the caller.
                            if ( num_retr <=0 )
                                throw ;
                            // The wait is between 0 and 9 milliseconds, using Delphi's Random.
                            wait_time = (uint )Borland.Delphi.Units.System.Random(10) ;
                            global::System.Threading.Thread.Sleep(
                                 (int)(wait_time)
                            ) ;
                        }
                    }
                } while(num_retr>0 ) ;
                result = uid_out ;
            }
            return result;
        } // GetNewUid 

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dormant(
        )
        {
            // Puts the layer to sleep through the base class, then closes the dynaset of cursor 0.
            base.Dormant() ;
            sqlCloseDynaset(
                 0
            ) ;
        } // Dormant

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveData(
        )
        {
            // Writes modified in-memory shapes back to the table. This is skipped entirely when
            // there is no index column, although base.SaveData has already run.
            base.SaveData() ;

            if (!isEmptyIndexColumn())
            {
                
                DRAROVEL_Shape shp  ;
                bool dynset_isempty  ;
                int GIS_INDEX_5 ;
                int lv  ;
                uint no  ;
                int lx  ;
                bool abort  ;
                bool me  ;
                string stmt  ;

                no = 0 ;
                // The item count is the upper bound given to the progress reports.
                lx = Items.Count ;
                abort = false ;
                if ( ( Viewer != null ) )
                {
                    Viewer.BusyPrepare( this, ""             ) ;
                }
                sqlConnect(
                     connectionString
                ) ;
                // The table is altered to match the layer before any shape is written.
                macroTableAlter(
                     this
                ) ;
                me = false ;
                try {
                    GIS_INDEX_5 = Items.Count - 1;
                    lv = 0;
                    if ( GIS_INDEX_5 >= lv )
                    {
                        GIS_INDEX_5++ ;
                        do {
                            shp = Items[lv] as DRAROVEL_Shape ;
                            // Only modified shapes are written. Deleted ones are removed by uid,
                            // and the others are written as described below.
                            if ( shp.IsModified )
                            {
                                if ( shp.IsDeleted )
                                {
                                    macroShapeDelete(
                                         shp.Uid
                                    ) ;
                                }
                                else
                                {
                                    macrosqlTableOpenRead(
                                         shp.Uid
                                    ) ;
                                    // An empty result on cursor 0 means the uid is not in the
                                    // table yet.
                                    dynset_isempty = sqlDynasetEof(
                                                         0,
                                                         0
                                                     );
                                    if ( dynset_isempty )
                                    {
                                        // A new row is prepared with insert set to true and no
                                        // filter.
                                        stmt = macroBuildTable(
                                            TableName,
                                            this,
                                            false,
                                            dynset_isempty
                                            ,
                                            ""
                                        ) ;
                                        sqlPrepare(
                                             stmt
                                        ) ;
                                        macroInsertShape(
                                             shp
                                        ) ;
                                    }
                                    else
                                    {
                                        // An existing row is prepared with insert set to false and
                                        // a filter made of the index column, a resource string and
                                        // the uid.
                                        stmt = macroBuildTable(
                                                 TableName,
                                                 this,
                                                 false,
                                                 dynset_isempty
                                             ,
                                             IndexColumn + Strings.ResourceStrings.ResolveString(575546)
                                             + Convert.ToString(shp.Uid)
                                         ) ;
                                        sqlPrepare(
                                             stmt
                                        ) ;
                                        macroInsertShape(
                                             shp
                                        ) ;
                                    }
                                    no++ ;
                                    // Progress is reported on the 1st, 101st and later written
                                    // shapes, with position lv + 1. An abort only leaves the loop,
                                    // and the steps after it still run.
                                    if ( no % 100 == 1 && Viewer != null)
                                    {
                                        Viewer.BusyShake( this, lv + 1, lx, ref abort ) ;
                                        if (abort)
                                        {
                                            break ;
                                        }
                                    }
                                }
                            }
                                lv++;
                        } while(lv!=GIS_INDEX_5);
                        
                    }                           

                    // Reached after the loop ends normally or by abort. The extent is stored, the
                    // layer is marked unmodified and cursor 0's cached shape is cleared.
                    me = true ;
                    macroUpdateUSDOM(
                         Extent
                    ) ;
                    FIsModified = false ;
                    // Clears the cached shape so that cursorShape does not return an item about to
                    // be cleared below.
                    cursorSql[0].currentShape = null ;
                    
                }
                finally 
                {
                    if ( ( Viewer != null ) )
                    {
                        Viewer.BusyRelease( this ) ;
                    }
                    // Items are cleared only when the loop finished without an exception. After a
                    // failure they stay in memory.
                    if ( me )
                    {
                        Items.Clear() ;
                    }
                }
            }
        } // SaveData

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override TStrings GetAvailableLayers(
        )
        {
            // Loads the parameters and returns a new empty list. The caller receives the list.
            TStrings result = new TStringList() ;
            LoadParameters() ;
            return result;
        } // GetAvailableLayers 
        #region Properties

            /// <summary>
            /// Prepared ConnectionString.
            /// </summary>
            [Browsable(false)]
            public string  ConnectString
            {
                // Returns the value LoadParameters built, so it is empty or outdated until that
                // has run.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return connectionString;
                }
    
            }

            /// <summary>
            /// Schema name.
            /// </summary>
            [Browsable(false)]
            public string  SchemaName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return schemaName;
                }
    
            }

            /// <summary>
            /// Table name.
            /// </summary>
            [Browsable(false)]
            public string  TableName
            {
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return tableName;
                }
    
            }


            /// <summary>
            /// Geometry column name.
            /// </summary>
            [Browsable(false)]
            public string  GeometryColumn
            {
                // setUp asks the database for the column only when this is empty. LoadParameters
                // overwrites it from the parameters.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return geometryColumn;
                }
    
                [MethodImpl(MethodImplOptions.NoInlining)]
                set {
                    geometryColumn = value ;
                }
    
            }

            /// <summary>
            /// Index column name.
            /// </summary>
            [Browsable(false)]
            public string  IndexColumn
            {
                // An empty value changes how cursorFirst, GetShape and SaveData behave.
                // LoadParameters overwrites it from the parameters.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return indexColumn;
                }
    
                [MethodImpl(MethodImplOptions.NoInlining)]
                set {
                    indexColumn = value  ;
                }

            }

            /// <summary>
            /// Ignore extent information if true.
            /// </summary>
            [Browsable(false)]
            public bool  IgnoreExtent
            {
                // Read by setUp. LoadParameters overwrites it from the parameters.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return ignoreExtent;
                }
    
                [MethodImpl(MethodImplOptions.NoInlining)]
                set {
                    ignoreExtent = value  ;
                }

            }

             /// <summary>
            /// Use SDO filter.
            /// </summary>
            [Browsable(false)]
            public bool  UseSDOFilter
            {
                // Read by setUp. LoadParameters overwrites it from the parameters.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return useSdoFilter;
                }
    
                [MethodImpl(MethodImplOptions.NoInlining)]
                set {
                    useSdoFilter = value  ;
                }
    
            }

            /// <summary>
            /// Is spatial index created.
            /// </summary>
            [Browsable(false)]
            public bool  IsSpatialIndex
            {
                // Only valid after setUp.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return isSpatialIndex;
                }
    
            }

             /// <summary>
            /// Spatial SRID.
            /// </summary>
            [Browsable(false)]
            public int  SRID
            {
                // Only valid after setUp, which overwrites the value read from the parameters.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return srid;
                }
    
            }

              /// <summary>
            /// Dimension.
            /// </summary>
            [Browsable(false)]
            public int  Dimension
            {
                // Only valid after setUp, which overwrites the value read from the parameters.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return dimension;
                }
    
            }

            /// <summary>
            /// Is read-only
            /// </summary>
            [Browsable(false)]
            public bool  IsReadOnly
            {
                // Set only by LoadParameters. There is no setter.
                [MethodImpl(MethodImplOptions.NoInlining)]
                get {
                    return isReadOnly;
                }
    
            }

        #endregion // properties
         #region constructors
        /// <summary>
        /// Forces the static constructor of the GisLayerSqlSdo unit type to run before this class
        /// is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_LayerSqlSdoAbstract(
        )
        {
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlSdo).TypeHandle) ;
        } // constructor
        #endregion constructors
        
        /// <remarks>
        /// For internal use only.
        /// </remarks>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class SqlClassInfo : DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType
        {  
            /// <summary>
            /// Creates the shared instance first, then makes sure the layer class's own static
            /// constructor has run.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static SqlClassInfo(
            )
            {
                Instance414 = new SqlClassInfo() ;
                global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlSdoAbstract).TypeHandle) ;
            }

           [MethodImpl(MethodImplOptions.NoInlining)]
           public  SqlClassInfo(
            )
            {
                // Ties this info object to the layer type, and uses the inherited Instance as its
                // parent.
                FInstanceTypeHandle      = typeof(DRAROVEL_LayerSqlSdoAbstract).TypeHandle ;
                FClassParent             = Instance                          ;
            } // constructor

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(
            )
            {
                // Returns null, because the layer class is abstract and cannot be created itself.
                return null;
            }

           /// <summary>
           /// Set once by the static constructor.
           /// </summary>
           public static DRAROVEL_LayerSqlSdoAbstract.SqlClassInfo Instance414;
        }

    }
}
//==================================== END =====================================
