/*
 * Implements an abstract vector layer whose shapes and attributes live in SQL tables, for two
 * dialects, MSSQL and MSJET, chosen from the GENERIC_DB parameter when macroConnect runs. setUp
 * connects, reads the layer's master row to learn its shape type, schema, geometry column, extent
 * and coordinate system, and then loads the field list through macroQueryStructure. The numbered
 * SQL templates set in prepareCommandList are fetched by the same numbers through getCmd and
 * filled with SysUtils.Format, so that numbering is shared by every method. Reading goes through
 * cursorOpen, cursorFirst and cursorNext, which keep per-cursor state in cursorSql and merge
 * database rows with in-memory candidates. Writing goes through SaveData, ImportLayer and
 * MergeLayer, which call macroTableAlter, macroShapeUpdate and macroMasterUpdate between
 * macroUpdateStart and macroUpdateEnd. Subclasses supply the abstract sql* hooks that read
 * geometry and open rows for writing.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Base Layer definition for SQL databases.
	/// </summary>
	public abstract class DRAROVEL_LayerSqlSwAbstract : DRAROVEL_LayerVectorSqlAbstract
	{
		#region Class factory

	    /// <summary>
	    /// Class-factory descriptor for the abstract layer. It records the layer's type handle and
	    /// links to the parent factory, but CreateInstance returns null, so this factory never
	    /// produces a layer object.
	    /// </summary>
	    [System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
	    public class SqlLayerFactory : DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType
	    {
		    /// <summary>
		    /// Singleton created by the static constructor below; code that needs this descriptor
		    /// reads it from here.
		    /// </summary>
		    static public DRAROVEL_LayerSqlSwAbstract.SqlLayerFactory Instance416 ;

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public SqlLayerFactory()
		    {
			    // The runtime type handle tells the factory machinery which layer class this
			    // descriptor stands for.
			    FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_LayerSqlSwAbstract ).TypeHandle;
			    // Points to the parent descriptor's singleton, which chains this factory under the
			    // base SQL vector layer's factory.
			    FClassParent = LorlaRel.NDK.DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType.Instance;
		    }

		    [MethodImpl(MethodImplOptions.NoInlining)]
		    public override object CreateInstance()
		    {
				// The layer class is abstract, so nothing is created here; concrete subclasses are
				// expected to supply their own factories.
				return null;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static SqlLayerFactory()
			{
			    Instance416 = new LorlaRel.NDK.DRAROVEL_LayerSqlSwAbstract.SqlLayerFactory();
			}
	    }
		#endregion Class factory

		#region Nested class

		/// <summary>
		/// Per-cursor state. Each cursor number returned by cursorOpen indexes one slot in
		/// cursorSql. IsFetched tells cursorNext that the row was just positioned by cursorFirst
		/// and must not be skipped. IsUidSearch makes cursorFirst order by the qualified uid
		/// column. HasSqlFilter is set when unexpanded {# tokens remain in the query. The shape
		/// fields are per-cursor buffers that cursorOpen creates and cursorClose frees, and
		/// CurrentShape is what cursorShape hands out.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 8)]
	    public struct CursorSlot
	        {
	            public bool IsOpen ;
	            public bool IsFetched ;
	            public bool IsUidSearch ;
	            public bool IsEof ;
	            public bool HasSqlFilter ;
	            public DRAROVEL_Shape CurrentShape ;
	            public DRAROVEL_ShapePoint PointShape ;
	            public DRAROVEL_ShapeArc ArcShape ;
	            public DRAROVEL_ShapePolygon PolygonShape ;
	            public DRAROVEL_ShapeMultiPoint MultiPointShape ;
	            public DRAROVEL_ShapeComplex ComplexShape ;
	        }
		#endregion Nested class

		#region Protected and Internal

		/// <summary>
		/// Indexed by cursor number. It grows in cursorOpen to fit the returned number and loses
		/// trailing closed slots in cursorClose, so its length is one past the highest open cursor.
		/// </summary>
		protected internal CursorSlot[]          cursorSql       ;
		protected internal bool                  isFirst         ;
		/// <summary>
		/// Every write method (macroMasterCreate, macroTableCreate, macroTableAlter,
		/// macroTableDrop, macroShapeUpdate, macroShapeDelete, macroTableSetField, Build,
		/// ImportLayer, MergeLayer, SaveData, macroUidReserve) does nothing when this is true.
		/// </summary>
		protected internal bool                  isReadOnly      ;
		protected internal bool                  isEof           ;
		/// <summary>
		/// Uid column name, taken from template 84 in macroConnect. It is used as the key column
		/// for row deletes, fetches and uid filters.
		/// </summary>
		protected internal string                nameGeometryIndex;
		/// <summary>
		/// Geometry column name. It starts from template 85 in macroConnect; for MSSQL, setUp
		/// replaces it with the value stored in the master row's column named by template 80.
		/// </summary>
		protected internal string                nameGeometryBlob ;
		/// <summary>
		/// Filled by parseConfigLayerName (dbo by default for MSSQL), replaced in setUp by the
		/// trimmed master-row column named by template 82, and forced to TGEO for MSJET in
		/// macroTableCreate. getTable and getFilter read whatever value is current.
		/// </summary>
		protected internal string                nameSchema       ;
		protected internal string                nameGeometryTable;
		protected internal string                coordinateSystem ;
		/// <summary>
		/// Cached column list for the MSSQL SELECT templates. prepareColumnsNames builds it only
		/// while it is null or empty, so later calls return the cached text.
		/// </summary>
		protected internal string                columnsNames     ;
		/// <summary>
		/// Thirty hex digits produced by prepareRandomName on each connect. They name the scratch
		/// table and view used to upload geometry in macroShapeUpdate and prepareServerShape.
		/// </summary>
		protected internal string                randomName       ;
		protected internal int                   fixGEOUID        ;
		/// <summary>
		/// True only when the SERVER_FILTER parameter equals TRUE in any letter case. When set,
		/// cursorFirst may push the spatial relation test into the SQL query instead of testing it
		/// in memory.
		/// </summary>
		protected internal bool                  isDe9iOnServerSide;
		/// <summary>
		/// Last uid handed out during an update batch. A value of -1, set by macroUpdateStart,
		/// makes macroShapeUpdate ask the database for a fresh uid instead of incrementing this
		/// value.
		/// </summary>
		protected internal int                   lastUid           ;
		/// <summary>
		/// Subclass hook that reads the current row's geometry for the given cursor. readShape
		/// calls it for every non-MSJET row and then uses cursorSql[_cursor].CurrentShape, so an
		/// implementation is expected to leave the read shape there.
		/// </summary>
		protected internal abstract void sqlQueryGetGeometry( [In] int      _uid      ,
													[In] DRAROVEL_ShapeType _shapetype,
													[In] int      _cursor
		                                          ) ;
		protected internal abstract string sqlQueryNameGEOUID( [In] int _cursor ) ;

		[return: Variant]
		protected internal abstract object sqlQueryGetGEOUID( [In] int _cursor ) ;

		/// <summary>
		/// Starts a new row in the table slot _id. The MSJET paths of macroShapeUpdate and
		/// macroUidReserve call it before setting fields, then finish the row with
		/// oGisDB.sqlTablePost.
		/// </summary>
		protected internal abstract void sqlTableAppend(
			[In] int    _id  ,
			[In] string _table
		) ;

		/// <summary>
		/// Opens the row of _table whose _uidCol equals _uidVal for writing in slot _id.
		/// macroShapeUpdate uses it for every non-import update and for MSSQL imports.
		/// </summary>
		protected internal abstract void sqlTableOpenWrite(
			[In] int    _id    ,
			[In] string _table ,
			[In] string _uidCol,
			[In] int    _uidVal
		) ;

		protected internal abstract void sqlTableSetGeometry(
			[In] int         _id  ,
			[In] string      _name,
			[In] DRAROVEL_Shape  _shp
		) ;

		/// <summary>
		/// Picks the master table name by dialect. Templates 78 and 79 currently hold the same
		/// text, but keeping two entries lets either dialect change on its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getTableMaster()
		{
			string result ;

			if ( oGisDB.IsMSSQL )
				result = getCmd( 79 ) ;
			else
				result = getCmd( 78 ) ;
			return result ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string getTable()
		{
			string result ;

			// For MSSQL with a schema, the result is schema.dbo.table; for example, nameSchema geo
			// and nameGeometryTable roads give geo.dbo.roads. Every other case returns the bare
			// table name.
			if ( oGisDB.IsMSSQL && !string.IsNullOrEmpty( nameSchema ) )
				result = nameSchema + @".dbo." + nameGeometryTable ;
			else
				result = nameGeometryTable ;
			return result ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getFilter()
		{
			string result ;

			// Builds the master-table WHERE clause. MSSQL also matches the schema with the .gdo
			// suffix: table roads and schema geo give WHERE ( XX_SSVIEW = 'roads' AND XX_STABLE =
			// 'geo.gdo' ). The other dialect matches only the view name.
			if ( oGisDB.IsMSSQL )
				result = SysUtils.Format( getCmd( 66 ), new object[] { nameGeometryTable, nameSchema } ) ;
			else
				result = SysUtils.Format( getCmd( 65 ), new object[] { nameGeometryTable } ) ;
			
			return result ;
		}

		/// <summary>
		/// Turns the current row of a cursor into cursorSql[_cursor].CurrentShape. cursorNext calls
		/// it for each database row and skips the row when the result is null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void readShape(
			[In] int _cursor
		)
		{
			hourglassShake() ;

			int uid     ;
			// The uid is read first because it is given to the new point shape and to
			// sqlQueryGetGeometry.
			uid = Convert.ToInt32( sqlQueryGetGEOUID( _cursor ) ) ;

			var shptype = DRAROVEL_ShapeType.gisShapeTypeUnknown ;

			// MSJET rows carry no geometry blob that is read here. The shape is rebuilt as a
			// single point from the centroid columns (templates 87 and 88, chosen by getCmdXMIN
			// and getCmdYMIN), the same columns macroShapeUpdate writes for MSJET. As a result
			// every MSJET row reads back as a point.
			if ( oGisDB.IsMSJET )
			{
				DRAROVEL_Point _pt ;

				_pt.X     = Convert.ToDouble ( oGisDB.sqlQueryGetXMIN( getCmdXMIN(), _cursor ) );
				_pt.Y     = Convert.ToDouble ( oGisDB.sqlQueryGetYMIN( getCmdYMIN(), _cursor ) );

				// The slot's previous point shape is released before a new one is assigned, so
				// each cursor holds only one point object at a time.
				object tmp1 = cursorSql[ _cursor ].PointShape;
				GisDefs.FreeObject( ref tmp1 );
				cursorSql[ _cursor ].PointShape = tmp1 as DRAROVEL_ShapePoint;
				cursorSql[ _cursor ].PointShape = new DRAROVEL_ShapePoint( null, null, false, uid, this ) ;

				// The shape is locked internally while its part and point are added, then unlocked
				// once it is complete.
				cursorSql[ _cursor ].PointShape.Lock( DRAROVEL_Lock.gisLockInternal ) ;
				cursorSql[ _cursor ].PointShape.Reset();

				cursorSql[ _cursor ].PointShape.AddPart() ;
				cursorSql[ _cursor ].PointShape.AddPoint( _pt ) ;
				cursorSql[ _cursor ].PointShape.Unlock() ;

				cursorSql[ _cursor ].CurrentShape = cursorSql[ _cursor ].PointShape ;
			}
			else
				sqlQueryGetGeometry( uid, shptype, _cursor ) ;

			// The database shape passes through getEdited, and its result becomes the cursor's
			// current shape. This happens on both dialect paths.
			cursorSql[ _cursor ].CurrentShape   = getEdited( cursorSql[ _cursor ].CurrentShape ) ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void prepareCommandList()
		{
			// Reserves the list and fills it by index. Every getCmd(n) call in the class relies on
			// these numbers, so moving or renumbering an entry changes the SQL issued everywhere
			// it is used. The {n} placeholders are filled later by SysUtils.Format with argument
			// arrays built by each caller.
			initializeCommandList( 99 ) ;

			// 0 - AddColDouble
			FSQLCommands.set_Strings(  0, @"ALTER TABLE '{0}' ADD [{1}] FLOAT" ) ;
			// 1 - AddColDouble (when column added in microsoft sql database a record with XX_UID == null is added and XX_UID is set to be PRIMARY KEY.
			FSQLCommands.set_Strings(  1, @"DELETE FROM '{0}' WHERE ({2} IS NULL)" ) ;
			// 2 - AddDbo
			FSQLCommands.set_Strings(  2, @"EXECUTE sp_adduser '{0}'"	) ;
			// 3 - DropIndex
			FSQLCommands.set_Strings(  3, @"DROP INDEX {0}.[{1}_INX]"	) ;
			// 4 - DropSpatialIndex
			FSQLCommands.set_Strings(  4, @"DROP INDEX {0}.[{1}_IDX]" 	) ;
			// 5 - CreateGeoContainer
			FSQLCommands.set_Strings(  5, @"
CREATE TABLE [{0}].[cc¢¢]
 (
	[XX_UID] INTEGER,
	[XX_DBO] VARCHAR( 64 ),
	[XX_PARTNUM] INTEGER,
	[XX_OBJCOUNT] INTEGER,
	[XX_BYTECOUNT] INTEGER,
	[XX_HAS_Z] INTEGER,
	[XX_HAS_M] INTEGER,
	[XX_M_MIN] DOUBLE,
	[XX_M_MAX] DOUBLE,
	[XX_Z_MIN] DOUBLE,
	[XX_Z_MAX] DOUBLE,
	[XX_BLOB] IMAGE
 ) "	) ;

// 6 - CreateGeoIndex
FSQLCommands.set_Strings(  6, @"
CREATE TABLE [{0}].[cc££]
 (
	[XX_XMIN] DOUBLE,
	[XX_YMIN] DOUBLE,
	[XX_XMAX] DOUBLE,
	[XX_YMAX] DOUBLE
 ) "	) ;

		// 7 - DeleteIndex
		FSQLCommands.set_Strings(  7, @"DROP TABLE [{0}].[cc¤¤]" ) ;
		// 8 - DeleteGeoContainer
	    FSQLCommands.set_Strings(  8, @"DROP TABLE [{0}].[cc¢¢]" ) ;
		// 9 - DeleteTable
	    FSQLCommands.set_Strings(  9, @"DROP TABLE '{0}'" ) ;
		// 10 - DropTable
	    FSQLCommands.set_Strings( 10, @"DROP TABLE '{0}' WITH (UPDLOCK)"		) ;
		// 11 - DropView
	    FSQLCommands.set_Strings( 11, @"DROP VIEW '{0}' WITH (UPDLOCK)"		) ;
				
	    FSQLCommands.set_Strings( 12,  // 12 - GeoContainerIndex
	@"CREATE INDEX [cc§§] ON [{0}].[cc££]
 (
  [XX_XMIN],
  [XX_YMIN],
  [XX_XMAX],
  [XX_YMAX]
 ) "	) ;

	    // Templates 14 and 15 drive setUp: 14 reads the layer's master row from tableMaster with
	    // filter, and 15 reads the largest uid under the alias XX_MAXUID, the same name template
	    // 83 holds for reading it back.
	    FSQLCommands.set_Strings( 13, @"CREATE UNIQUE INDEX '{0}_UIDX' ON '{0}' ( '{1}' ) " ) ; // 13 - UidIndex
	    FSQLCommands.set_Strings( 14, @"SELECT * FROM {0}{1}" 						) ; // 14 - QueryLayer
	    FSQLCommands.set_Strings( 15, @"SELECT MAX( {0} ) AS XX_MAXUID FROM [{1}]" 	) ; // 15 - QueryMaxGUID
	    FSQLCommands.set_Strings( 16, @"
SELECT XX_XMIN, XX_YMIN, XX_XMAX, XX_YMAX, GEOMETRYTYPEBLOB
FROM [{0}].[cc¤¤] INNER JOIN {1} ON ( cc££.XX_PARTNUM = cc¤¤.XX_PARTNUM )
WHERE cc££.XX_PARTNUM IN
( SELECT cc££.XX_PARTNUM FROM cc££ WHERE ( XX_XMIN > (-1) ) )" ) ; // 16 - QueryStructure
	    FSQLCommands.set_Strings( 17, @"SELECT XX_XMIN, XX_XMAX, XX_YMIN, XX_YMAX FROM {0} {1}" ) ; // 17 - QueryUnion
	    // prepareSelectCommand chooses between these two: 18 when there is no filter text, 19 when
	    // a WHERE clause is appended.
	    FSQLCommands.set_Strings( 18, @"SELECT * FROM [{0}]" 													 ) ; // 18 - SelectAll
	    FSQLCommands.set_Strings( 19, @"SELECT * FROM [{0}] {1}" 											) ; // 19 - SelectAppend
	    // macroFetchRecord formats this with the table, the uid column and a uid to reposition a
	    // cursor on a single row.
	    FSQLCommands.set_Strings( 20, @"SELECT * FROM [{0}] WHERE ({1} = {2})" 										 ) ; // 20 - SelectRecord
	    FSQLCommands.set_Strings( 21, @"
SELECT *
FROM [{0}] INNER JOIN [{6}] 
 ON ([{0}].[GDOTABLE].[XX_UID] = [{6}].[XX_INXTAB].[XX_UID])
WHERE
( ( XX_XMIN <= {2} ) AND ( XX_XMAX >= {3} ) ) AND
( ( XX_YMIN <= {4} ) AND ( XX_YMAX >= {5} ) )
" 	) ; // 21 - SelectShapeMBR
	    FSQLCommands.set_Strings( 22, 
@"SELECT *
FROM [{0}] INNER JOIN [{6}]
 ON ([{0}].[GDOTABLE].[XX_UID] = [{6}].[XX_INXTAB].[XX_UID])
WHERE
( ( XX_XMIN <= {2} ) AND ( XX_XMAX >= {3} ) ) AND 
( ( XX_YMIN <= {4} ) AND ( XX_YMAX >= {5} ) ) AND
( OGIS_NS.OGIS_SHAPE.FILTER( {7}, OGIS_SHAPE.EBLOB( GEOMETRYTYPEBLOB ) ) >= 0 )
" ) ;
	// 23 - SelectShapeMBR ( insert for MSJet )
	FSQLCommands.set_Strings( 23, 
@"SELECT [{0}].*,XX_XMIN,XX_YMIN,XX_XMAX,XX_YMAX,1 AS XX_UID FROM [{0}]
WHERE
( ( XX_XMIN <= {1} ) AND ( XX_XMAX >= {2} ) ) AND
( ( XX_YMIN <= {3} ) AND ( XX_YMAX >= {4} ) )
" ) ;
	    // 24 - SelectShapePrim
	    FSQLCommands.set_Strings( 24, 
@"SELECT *
FROM [{0}] INNER JOIN [{6}]
 ON ([{0}].[GDOTABLE].[XX_UID] = [{6}].[XX_INXTAB].[XX_UID])
WHERE
( ( XX_XMIN <= {3} ) AND ( XX_XMAX >= {4} ) ) AND
( ( XX_YMIN <= {5} ) AND ( XX_YMAX >= {6} ) ) AND
( {1} )
" ) ;
	    // 25 - SelectShapePrim and filter on server side
	    FSQLCommands.set_Strings( 25,
@"SELECT *
FROM [{0}] INNER JOIN [{7}]
 ON ([{0}].[GDOTABLE].[XX_UID] = [{7}].[XX_INXTAB].[XX_UID])
WHERE
( ( XX_XMIN <= {4} ) AND ( XX_XMAX >= {5} ) ) AND
( ( XX_YMIN <= {6} ) AND ( XX_YMAX >= {7} ) ) AND
( ( {1} ) AND ( OGIS_NS.OGIS_SHAPE.FILTER( {3}, OGIS_SHAPE.EBLOB( GEOMETRYTYPEBLOB ) ) >= 0 ) )
" ) ;
	    // 26 - SelectShapePrim ( insert for MSJet )
	    FSQLCommands.set_Strings( 26, 
@"SELECT [{0}].* , XX_XMIN,XX_YMIN,XX_XMAX,XX_YMAX,1 AS XX_UID FROM [{0}]
WHERE
( ( {1} ) AND
  ( ( XX_XMIN <= {2} ) AND ( XX_XMAX >= {3} ) ) AND
  ( ( XX_YMIN <= {4} ) AND ( XX_YMAX >= {5} ) )
)
" ) ;
	    // 27 - QueryAllGeometry
	    FSQLCommands.set_Strings( 27, @"
SELECT {0}
FROM [{1}] INNER JOIN [cc¤¤]
 ON ([GDOTABLE].[XX_UID] = [cc¤¤].[XX_UID])
ORDER BY {2}"
			) ;
	    // 28 - QueryAllGeometryOnServer
	    FSQLCommands.set_Strings( 28, @"
SELECT {0}
FROM [{1}] INNER JOIN [cc¤¤]
 ON ([GDOTABLE].[XX_UID] = [cc¤¤].[XX_UID])
WHERE
( OGIS_NS.OGIS_SHAPE.FILTER( {2}, OGIS_SHAPE.EBLOB( GEOMETRYTYPEBLOB ) ) >= 0 )
ORDER BY {4}"
	    ) ;
	    // 29 - QueryAllGeometryJet
	    FSQLCommands.set_Strings( 29, @"SELECT * FROM [{1}] ORDER BY {0}" ) ;
	    // 30 - QueryAppendGeometry
	    FSQLCommands.set_Strings( 30, @"
SELECT {0}
FROM [{1}] INNER JOIN [cc¤¤]
 ON ([{1}].[GDOTABLE].[XX_UID] = [cc¤¤].[XX_UID])
WHERE ( {2} )
ORDER BY {3}"
	    ) ;
	    // 31 - QueryAppendGeometryOnServer
	    FSQLCommands.set_Strings( 31, @"
SELECT {0}
FROM [{1}] INNER JOIN [cc¤¤]
 ON ([{1}].[GDOTABLE].[XX_UID] = [cc¤¤].[XX_UID])
WHERE
( {2} ) AND
( OGIS_NS.OGIS_SHAPE.FILTER( {3}, OGIS_SHAPE.EBLOB( GEOMETRYTYPEBLOB ) ) >= 0 )
ORDER BY {5}"
 ) ;
	    // 32 - QueryAppendGeometryJet
	    FSQLCommands.set_Strings( 32, @"
SELECT *
FROM [{1}] , [cc¤¤]
WHERE ( {2} ) AND
+
ORDER BY {3}
" ) ;
	    // 33 - DeleteRecord
	    FSQLCommands.set_Strings( 33, @"DELETE FROM [{0}] WHERE [{1}] = [{2}] " ) ;
	    // 34 - DeleteMaster
	    FSQLCommands.set_Strings( 34, @"DELETE FROM [{0}] WHERE ( {1} ) " ) ;
	    // 35 - InsertMaster
	    FSQLCommands.set_Strings( 35, @"
INSERT INTO [{0}]
( XX_SSVIEW,XX_STYPE,XX_NAME,
  XX_SRID,XX_MINX,XX_MINY,
  XX_MAXX,XX_MAXY,XX_STABLE,GEOMETRYTYPE,XX_SHAPETYPE )
VALUES
(  '{7}',0,'{1}',
  {2},{3},{4},
  {5},{6},'cc¤¤.gdo',
	(
	SELECT GEOMETRYTYPEBLOB FROM cc¤¤ WHERE XX_UID = 
	 (
	   SELECT XX_UID FROM cc¤¤ WHERE XX_PARTNUM =
	   (
	    SELECT XX_PARTNUM FROM cc££ WHERE
			( ( XX_XMIN <= {3} ) AND ( XX_XMAX >= {5} ) ) AND
			( ( XX_YMIN <= {4} ) AND ( XX_YMAX >= {6} ) )
	   )
	  )
	 ),
  13
)"
	    ) ;
	    // 36 - Commit
	    FSQLCommands.set_Strings( 36, @"CHECKPOINT ACCESS" ) ;
	    // 37 - MsJetUpdate
	    FSQLCommands.set_Strings( 37, @"UPDATE [{0}] SET {1} WHERE {2} = '!'" ) ;
	    // 38 - MsJetUpdateId
		FSQLCommands.set_Strings( 38, @"UPDATE [{0}] SET {1} WHERE {2} = !" ) ;
	    // 39 - MsJetInsert
	    FSQLCommands.set_Strings( 39, @"INSERT INTO [{0}] ( {1} ) VALUES ( {2} ) " ) ;
	    // 40 - MsJetInsertVal
		FSQLCommands.set_Strings( 40, @"'{0}'" ) ;
	    // 41 - MsJetUpdateId
	    FSQLCommands.set_Strings( 41, @"INSERT INTO [{0}] ( {1} ) VALUES ( {2} ) " ) ;
	    // 42 - MsJetUpdateIdVal
		FSQLCommands.set_Strings( 42, @"{0}" ) ;
	    // 43 - MsJetUpdateWhere
	    FSQLCommands.set_Strings( 43, @"UPDATE [{0}] SET {1} WHERE {2} = {3}" ) ;
	    // 44 - MsJetUpdateWhereVal
		FSQLCommands.set_Strings( 44, @"'{0}" ) ;
		// 45 - MsAppendShapeJet
		FSQLCommands.set_Strings( 45, @"SELECT {0} FROM [{1}] WHERE {2} = {3}" ) ;
		// 46 - MsInsertShapeJetBlob
		FSQLCommands.set_Strings( 46, @"INSERT INTO [{1}] ( GDOBLOB ) VALUES ( 0x{0} )" ) ;
		// 47 - MsJetUpdateShapeJetBlob
		FSQLCommands.set_Strings( 47, @"UPDATE [{0}] SET [{0}].OLEOBLOB = [{1}].[GDOBLOB]"  ) ;
		// 48 - MsJetUpdateShapeJetWHERE
		FSQLCommands.set_Strings( 48, @"WHERE (([{1}.OLEOBLOB] = [{0}].MEMOBLOB))" ) ;
		// 49 - MASTERConfig
	    FSQLCommands.set_Strings( 49, @".data" +
			@"(XX_SSVIEW VARCHAR, XX_STABLE VARCHAR, XX_STYPE INT, GEOMETRYTYPE LONG, XX_SHAPETYPE LONG, XX_NAME VARCHAR,XX_SRID INT,XX_MINX DOUBLE,XX_MINY DOUBLE,XX_MAXX DOUBLE,XX_MAXY DOUBLE)"	) ;
		// 50 - MasterInitialization
	    FSQLCommands.set_Strings( 50, @"
INSERT INTO [{0}]
 ( XX_SSVIEW , XX_SHAPETYPE , XX_STABLE , XX_SCOLUMN,
   GEOMETRYTYPE ,
   XX_SRID , XX_MINX , XX_MINY , XX_MAXX , XX_MAXY , XX_ETABLE , XX_NAME )
VALUES
 ( '{1}' , 13 , '{2}.gdo' , '{3}',0,1,{5},{6},{7},{8},'{9},{10},'XX_IDX.GDO_SRID' )" ) ;
		// 51 - TableSetGUIDMicrosoft
	    FSQLCommands.set_Strings( 51, @"-- TableConfig setting GUIDs
DECLARE @v_{1}_uid INTEGER
SELECT @v_{1}_uid = UID FROM {0}
WHERE (TABLE_NAME = '{2}')
UPDATE {3} SET GDOTABLE = @v_{1}_uid" ) ;
		// 52 - AppendShapePrepareMicrosoft
	    FSQLCommands.set_Strings( 52, @"SELECT UID FROM {0}" ) ;
		// 53 - AppendShapePrepare
	    FSQLCommands.set_Strings( 53, @"INSERT INTO {0} ( {1} ) VALUES ( {2} )" ) ;
		// 54 - MsGeometryUpdateGDOMINMAXRANGE
		FSQLCommands.set_Strings( 54, @"
UPDATE [cc¤¤]
SET [cc¤¤].GDOMINXSPREAD = II.GDOXMAX-II.GDOXMIN,
    [cc¤¤].GDOMINYSPREAD = II.GDOYMAX-II.GDOYMIN
FROM [cc¤¤] , [{0}] II
WHERE ([cc¤¤].GDOUID = II.GDOUID)"
	    ) ;
	    // 55 - MsJetRemoveColumn
		FSQLCommands.set_Strings( 55, @"ALTER TABLE [{0}] DROP COLUMN [{1}]") ;
		// 56 - MsJetAlterTextColumn
		FSQLCommands.set_Strings( 56, @"ALTER TABLE [{0}] ALTER COLUMN [{1}] TEXT ({2})" ) ;
		// 57 - MsJetAlterMemoColumn
		FSQLCommands.set_Strings( 57, @"ALTER TABLE [{0}] ALTER COLUMN [{1}] MEMO" ) ;
		// 58 - MsJetAlterDateColumn
		FSQLCommands.set_Strings( 58, @"ALTER TABLE [{0}] ALTER COLUMN [{1}] DATETIME" ) ;
		// 59 - MsJetAlterBooleanColumn
		FSQLCommands.set_Strings( 59, @"ALTER TABLE [{0}] ALTER COLUMN [{1}] BIT" ) ;
		// 60 - MsJetAlterLongColumn
		FSQLCommands.set_Strings( 60, @"ALTER TABLE [{0}] ALTER COLUMN [{1}] LONG" ) ;
		// 61 - MsJetAlterDoubleColumn
		FSQLCommands.set_Strings( 61, @"ALTER TABLE [{0}] ALTER COLUMN [{1}] DOUBLE" ) ;
		// 62 - MsJetAlterFloatColumn
		FSQLCommands.set_Strings( 62, @"ALTER TABLE [{0}] ALTER COLUMN [{1}] SINGLE" ) ;
		// 63 - QueryStructureFilterUid
		FSQLCommands.set_Strings( 63, @"WHERE ({0} = {1})" ) ;
		// 64 - QueryShapeShpReference
		FSQLCommands.set_Strings( 64,
@"SELECT {0} FROM {1} INNER JOIN
 (SELECT XX_UID FROM [cc££] WHERE (XX_PARTNUM IN
 ( SELECT XX_PARTNUM FROM [cc¤¤] WHERE (({0} >= {2}) AND ({0} <= {3})) )))
AS cc££ ON ({1}.XXXXCOLUMNNAMEXXXX = cc££.XX_UID)" ) ;

		// 65 - TableFilter
		FSQLCommands.set_Strings( 65, @"WHERE ( XX_SSVIEW = '{0}' ) " ) ;
		// 66 - TableFilterExt ( filter for master search on TTTB )
		FSQLCommands.set_Strings( 66, @"WHERE ( XX_SSVIEW = '{0}' AND XX_STABLE = '{1}.gdo' ) " ) ;
		// 67 - MaxColumnLength
		FSQLCommands.set_Strings( 67, @"18" ) ;
		// 68 - CmdXMIN
		FSQLCommands.set_Strings( 68, @"XX_XMIN" ) ;
		// 69 - CmdXMAX
		FSQLCommands.set_Strings( 69, @"XX_XMAX" ) ;
		// 70 - CmdYMIN
		FSQLCommands.set_Strings( 70, @"XX_YMIN" ) ;
		// 71 - CmdYMAX
		FSQLCommands.set_Strings( 71, @"XX_YMAX" ) ;
		// 72 - CmdMasterXMIN
		FSQLCommands.set_Strings( 72, @"XX_MINX" ) ;
		// 73 - CmdMasterYMIN
		FSQLCommands.set_Strings( 73, @"XX_MINY" ) ;
		// 74 - CmdMasterXMAX
		FSQLCommands.set_Strings( 74, @"XX_MAXX" ) ;
		// 75 - CmdMasterYMAX
		FSQLCommands.set_Strings( 75, @"XX_MAXY" ) ;
		// 76 - HasZ
		FSQLCommands.set_Strings( 76, @"XX_HASZ" ) ;
		// 77 - CmdMasterSHAPETYPE
		FSQLCommands.set_Strings( 77, @"XX_SHAPETYPE" ) ;
		// 78 - TableMasterJet 
		FSQLCommands.set_Strings( 78, @"[cc§§]" ) ;
		// 79 - TableMasterSQLServer 
		FSQLCommands.set_Strings( 79, @"[cc§§]" ) ;
		// 80 - OlePart 
		FSQLCommands.set_Strings( 80, @"GEOMETRYTYPEBLOB" ) ;
		// 81 - CmdMasterXMIN_geo 
		FSQLCommands.set_Strings( 81, @"XMIN" ) ;
		// 82 - CmdMasterSTABLE 
		FSQLCommands.set_Strings( 82, @"XX_STABLE" ) ;
		// 83 - QueryMaxGUIDField 
		FSQLCommands.set_Strings( 83, @"XX_MAXUID" ) ;
		// 84 - CmdMasterIndex
		FSQLCommands.set_Strings( 84, @"XX_UID" ) ;
		// 85 - CmdMasterBLOB
		FSQLCommands.set_Strings( 85, @"OLEOBLOB" ) ;
		// 86 - CmdMasterSCOLUMN
		FSQLCommands.set_Strings( 86, @"XX_SCOLUMN" ) ;
		// 87 - CmdCenterX
		FSQLCommands.set_Strings( 87, @"OGIS_XMIN" ) ;
		// 88 - CmdCenterY
		FSQLCommands.set_Strings( 88, @"OGIS_YMIN" ) ;
		// 89 - CmdMasterCenterX
		FSQLCommands.set_Strings( 89, @"XX_MINXSPREAD" ) ;
		// 90 - CmdMasterCenterY
		FSQLCommands.set_Strings( 90, @"XX_MINYSPREAD" ) ;
	    // 91 - TableConfigView 
	    FSQLCommands.set_Strings( 91,
@"(CONCAT([XX_TO_UID],[XX_TO_NAME])) AS XX_UID,
  CONCAT([XX_TO_SSVIEW],'.',[XX_TO_SCOLUMN]) AS XX_NAME,
  (XX_STYPE + 3) AS XX_STYPE,
  0 AS XX_SRID,XX_MINX,XX_MINY,XX_MAXX,XX_MAXY,XX_TO_NAME AS XX_ETABLE, XX_SSVIEW AS XX_SHAPETYPE, 
  XX_STABLE , XX_SCOLUMN, GEOMETRYTYPE" ) ;
		// 92 - Zero
		FSQLCommands.set_Strings( 92, @"0" ) ;
		// 93 - GeometryDataSetView
		FSQLCommands.set_Strings( 93, @"OGEOMETRY.OGIS_ASBINARY( OGIS.OGIS_GEOMFROMWKB( CONVERT( WAVEB, [CC££].GEOMETRYTYPE ) ) )" ) ;            
		// 94 - TableGDOGEOMETRYFixColumn
	    FSQLCommands.set_Strings( 94, @"ALTER TABLE [CC¤¤] ALTER COLUMN GEOMETRYTYPE DBMS_LOB.BLOB" ) ;
		// 95 - TableConfigFixColumn
	    FSQLCommands.set_Strings( 95,
@"ALTER TABLE XX_IDX ALTER COLUMN GEOMETRYTYPE DBMS_LOB.BLOB
VARIABLE XX_CCLOB CLOB;

 DECLARE	
         POLE_SIZE BINARY_INTEGER;
         echa     CLOB;
     	div     CLOB;
         sak CLOB;
         OFFSET NUMBER;
         STEPSIZE NUMBER;
	        lblSku  BLOB;


BEGIN
        DBMS_LOB.CREATETEMPORARY(echa, TRUE, 2);
        DBMS_LOB.writeappend(echa, 2, '00');
        SELECT GEOMETRYTYPE INTO lblSku FROM XX_IDX;
        STEPSIZE := 50 ;
        OFFSET := DBMS_LOB.GETLENGTH(lblSku);
        WHILE (OFFSET > 0) LOOP
            IF OFFSET > STEPSIZE THEN
                POLE_SIZE := STEPSIZE;
                OFFSET := OFFSET - POLE_SIZE;
            ELSE
                POLE_SIZE := OFFSET;
                OFFSET := OFFSET - POLE_SIZE;
            END IF;
		        DBMS_LOB.READ(lblSku, POLE_SIZE, OFFSET + 1, div);
		        DBMS_LOB.APPEND(div, echa);
		END LOOP;
		UPDATE XX_IDX SET GEOMETRYTYPE=CONVERT(sak, 'WAVEB');
		:XX_CCLOB := fValue;
 END;" ) ;
		// 96 - TableFeatureMINMAXColumn
	    FSQLCommands.set_Strings( 96,
@"ALTER TABLE [{1}] ADD [XX_MINX] DOUBLE
UPDATE [{1}] SET [{1}].[XX_MINX] = [{0}].[XX_MINX]" ) ;
		// 97 - TableFeatureMINMAXColumn
	    FSQLCommands.set_Strings( 97,
@"ALTER TABLE [{1}] ALTER COLUMN [XX_MINX] DOUBLE
ALTER TABLE [{1}] ADD [XX_MINY] DOUBLE
UPDATE [{1}] SET [{1}].[XX_MINY] = {0}.[XX_MINY]" ) ;
		// 98 - columnsNamesOra
		FSQLCommands.set_Strings( 98,
@"I
SIN
FLE
R_N
ME
X_M
IN
Y_M
IN
_X
_Y
_Z
M_

_D
BO
_X
X_
_P
AR
TN
UM

_O
BJ
CO
UN
T

_B
YT
EC
OU
NT
_M
IN
_M
AX
_Z
_ 

UX
X_
US
ER
_
" ) ;
		// 99 - columnsNamesJet
		FSQLCommands.set_Strings( 99,
@"I
SIN
FLE
R_N
ME
X_M
IN
Y_M
IN
_X
_Y
_Z
M_

_D
BO
_X
X_
_P
AR
TN
UM

_O
BJ
CO
UN
T

_B
YT
EC
OU
NT
_M
IN
_M
AX
_X
_M
IN
_X
_M
AX
_Y
_M
IN
_Y
_M
AX
_Z
_M
IN
_Z
_M
AX
_X
X_
US
ER
_
" ) ;
		// Called only after every index is assigned, so the list is complete before any getCmd
		// lookup.
		finalizeCommandList() ;
		
	}

		/// <summary>
		/// Expands dialect macros in a template through GisDefs.TemplateProducer using
		/// FSQLDialectList. GetAvailableLayers calls it on template 49, so macroConnect must have
		/// loaded the dialect list first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        protected internal string prepareCommand(
			[In] string _sqlCmd
		)
		{
			string result ;
			
			result = GisDefs.TemplateProducer( _sqlCmd, FSQLDialectList, null, false ) ;
	
			return result ;
		}

		/// <summary>
		/// _id 0 gives the plain uid column from template 84, and _id 1 a qualified form built from
		/// templates 93 and 84. Any other value returns null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdGEOUID(
			[In] int _id
		)
		{
			string result = default ;

			if ( _id == 0 )
				result = getCmd( 84 );
			else
				if ( _id == 1 )
					result = getCmd( 93 ) + ".[" + getCmd( 84 );

			return result ;
		}		

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdSHAPETYPE(
		)
		{
			string result ;
			
			result = getCmd( 77 );

			return result ;
		}

		/// <summary>
		/// MSJET rows keep the centroid in the columns named by template 87 (and 88 for Y), which
		/// macroShapeUpdate writes. Other dialects read the index column from template 68 (and 70
		/// for Y).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdXMIN(
		)
		{
			string result ;

			if ( oGisDB.IsMSJET )
				result = getCmd( 87 );
			else
				result = getCmd( 68 );

			return result ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdYMIN(
		)
		{
			string result ;

			if ( oGisDB.IsMSJET )
				result = getCmd( 88 );
			else
				result = getCmd( 70 );

			return result ;
		}		

		/// <summary>
		/// Same pattern as getCmdGEOUID for the geometry column: _id 0 gives template 85 alone, _id
		/// 1 the form prefixed by template 93, and any other value null.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdGEOMETRY(
			[In] int _id
		)
		{
			string result = default ;

			if ( _id == 0 )
				result = getCmd( 85 );
			else
				if ( _id == 1 )
					result = getCmd( 93 ) + ".[" + getCmd( 85 );

			return result ;
		}

		/// <summary>
		/// Builds an INSERT for _table. The column and value lists start from dialect templates
		/// (39/40 for MSSQL, 41/42 otherwise), and each field not marked Deleted adds its
		/// ExportName to both. Both lists then go into template 53.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareAppendCommand(
			[In] string _table
		)
		{
			int i         ;
			string result  ;
			string vals  ;

			result   = "";
			vals     = "";

			if ( oGisDB.IsMSSQL )
			{
				result   = getCmd( 39 );
				vals     = getCmd( 40 );
			}
			else
			{
				result   = getCmd( 41 );
				vals     = getCmd( 42 );
			}

			for( i = 0 ; i <= Fields.Count-1 ; i++ )
			{
				if( FieldInfo( i ).Deleted == false )
				{
					if( result != "" )
						result += @", " ;

					result += FieldInfo( i ).ExportName ;

					if( vals != "" )
						vals += @", ";

					vals = vals + "'" + FieldInfo( i ).ExportName;
				}
			}

			result = SysUtils.Format(
						getCmd( 53 ),
						new object[] {
							_table,
							result,
							vals
						}
					 );

			return result ;
		}

		/// <summary>
		/// Builds an UPDATE for _table that sets each field that is neither Deleted nor FileFormat.
		/// FileFormat marks internal columns, so the uid and geometry columns are never in the SET
		/// list. The result is formatted with _column twice into template 43.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareUpdateCommand(
			[In] string _table ,
			[In] string _column
		)
		{
		    int  i         ;
			string result  ;

			result   = "";

			if ( oGisDB.IsMSSQL )
				result = getCmd( 37 );
			else
				result = getCmd( 38 );

			for( i = 0 ; i <= Fields.Count-1 ; i++ )
			{
				if( ( FieldInfo( i ).Deleted == false ) && ( FieldInfo( i ).FileFormat == false ) )
				{
					if( result != "" )
						result += @", " ;

					result = result + FieldInfo( i ).ExportName  + " = '" + FieldInfo( i ).ExportName;
				}
			}

			result = SysUtils.Format(
							getCmd( 43 ),
							new object[] {
								_table,
								result,
								_column,
								_column
							}
					 );

			return result ;
		}

		/// <summary>
		/// An empty or null _filter selects the plain SELECT * template, so callers can pass an
		/// empty string to read the whole table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareSelectCommand(
			[In] string _table ,
			[In] string _filter
		)
		{
			string result ;

			if( !string.IsNullOrEmpty( _filter ) )
				result = SysUtils.Format(
								getCmd( 19 ),
								new object[] { _table, _filter }
						 );
			else
				result = SysUtils.Format(
								getCmd( 18 ),
								new object[] { _table }
						 );

			return result ;
		}

		/// <summary>
		/// With nameGeometryIndex XX_UID and _uid 42, the result is WHERE (XX_UID = 42).
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareFilterUid(
			[In] int _uid
		)
		{
			string result ;

			result = SysUtils.Format(
							getCmd( 63 ),
							new object[] { nameGeometryIndex, _uid }
					 );

			return result ;
		}

		/// <summary>
		/// Lists user columns, excluding reserved names, for the MSSQL SELECT templates. The
		/// reserved list comes from template 98 (MSSQL) or 99 (MSJET). It must be sorted before
		/// TStringList.Find, which performs a binary search. For fields NAME and POP, the loop
		/// produces NAME],[POP],[ and the uid column is then appended, giving NAME],[POP],[XX_UID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareColumnsNames(
		)
		{
			DRAROVEL_FieldInfo fld        ;
			int  i          ;
			TStringList strs ;
			int idx       =  default ;
			string result  ;

			if( string.IsNullOrEmpty( columnsNames ) )
			{
				strs = new TStringList();
				try
				{
					if ( oGisDB.IsMSSQL )
						strs.Text = getCmd( 98 ) ;
					if ( oGisDB.IsMSJET )
						strs.Text = getCmd( 99 ) ;

					strs.Sorted = true ;

					for( i = 0 ; i <= Fields.Count-1 ; i++ )
					{
						fld = FieldInfo( i );
						if( strs.Find( fld.NewName, ref idx ) == false )
						{
							columnsNames = columnsNames + fld.NewName ;

							if( !string.IsNullOrEmpty( columnsNames ) )
							{
								// The separator is added only when the text does not already end
								// with the opening bracket, so two separators never follow each
								// other.
								if( Borland.Delphi.Units.System.CopyStringPart( columnsNames, columnsNames.Length, 1 ) != @"[" )
									columnsNames =columnsNames + @"],[" ;
							}
						}
					}

					if( Borland.Delphi.Units.System.CopyStringPart( columnsNames, columnsNames?.Length ?? 0, 1 ) != @"[" )
						columnsNames = columnsNames + @"],[";

					columnsNames = columnsNames + getCmd( 84 );

				}
				finally
				{
					// If the build threw before anything was appended, the cache still falls back
					// to the uid column alone, so callers never get empty text from here.
					if( string.IsNullOrEmpty( columnsNames ) )
						columnsNames = getCmd( 84 ) ;

					strs.Free() ;
				}
			}

			result = columnsNames ;

			return result ;
		}

		/// <summary>
		/// Makes a name for scratch SQL objects from a new GUID. The default Guid format has 36
		/// characters with four hyphens; dropping the first and last character and then the hyphens
		/// leaves 30 hex digits.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareRandomName(
		)
		{
			string result;
			System.Guid gg ;

			ComInterop.OleNativeMethods.CoCreateGuid( out gg ) ;
			result = gg.ToString() ;

			if( !string.IsNullOrEmpty( result ) )
			{
				result = Borland.Delphi.Units.System.CopyStringPart( result, 2, result.Length-2 );
				result = SysUtils.StringReplace( 
								result,
								@"-",
								"",
								TReplaceFlags.rfReplaceAll | TReplaceFlags.rfIgnoreCase
							);
			}
			
			return result ;
		}

		/// <summary>
		/// Splits currTable on ';' into the geometry table and an optional schema, then rewrites
		/// currTable in dialect form. For MSSQL, roads;geo gives geo.[roads] and plain roads gives
		/// dbo.[roads]. Other dialects keep the bare table name. An empty first part throws
		/// GIS_RS_ERR_BADPARAM. With three or more parts, no case matches and the names are left as
		/// they were.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void parseConfigLayerName(
		)
		{
			DRAROVEL_Tokenizer tmp = new DRAROVEL_Tokenizer() ;
			try
			{
				tmp.ExecuteEx( currTable, ';' , ' ' );

				if ( ( tmp.Result.Count == 0 ) || string.IsNullOrEmpty( tmp.Result.get_Strings( 0 ) ) )
					throw new EGIS_Exception( GisResource.GIS_RS_ERR_BADPARAM, @"CONFIG", 0);

				switch ( tmp.Result.Count )
				{
					case 1 :
						nameGeometryTable = tmp.Result.get_Strings( 0 );
						nameSchema        = "" ;

						// nameSchema was just cleared, so for MSSQL this branch is always taken
						// and the schema becomes dbo.
						if ( oGisDB.IsMSSQL && string.IsNullOrEmpty( nameSchema ) )
						{
							nameSchema = @"dbo" ;
							currTable = nameSchema + @".[" + nameGeometryTable + @"]" ;
						}
						else
							currTable = nameGeometryTable ;
						break;

					case 2 :
						nameGeometryTable = tmp.Result.get_Strings( 0 );
						nameSchema        = tmp.Result.get_Strings( 1 );

						if ( oGisDB.IsMSSQL && string.IsNullOrEmpty( nameSchema ) )
							nameSchema = @"dbo" ;

						if ( oGisDB.IsMSSQL )
							currTable = nameSchema + @".[" + nameGeometryTable + @"]" ;
						else
							currTable = nameGeometryTable ;

						break;
				}
			}
			finally
			{
				tmp.Free();
			}
		}

		// Perform any Delphi specific events like connection etc.
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroConnect()
		{
			initializeConnect( false ) ;

			// A missing SERVER_FILTER value counts as an empty string, which turns server-side
			// filtering off.
			isDe9iOnServerSide = ( FSQLParameters.get_Values( "SERVER_FILTER" ) ?? "" ).ToUpper() == "TRUE" ;

			// The dialect must be set before parseConfigLayerName and every IsMSSQL or IsMSJET
			// test below, because they all branch on it.
			oGisDB.CurrentSQLDialect = ( FSQLParameters.get_Values( "GENERIC_DB" ) ?? "" ).ToUpper() ;

		    // Any GENERIC_DB value other than the two supported dialects stops the connect with
		    // the raw parameter value in the error.
		    if ( !oGisDB.IsMSSQL && !oGisDB.IsMSJET )
		        throw new EGIS_Exception( GisResource.GIS_RS_ERR_UNSUPPORTEDDIALECT, FSQLParameters.get_Values( @"GENERIC_DB" ), 0);

			parseConfigLayerName() ;

			// The dialect macro list is loaded fresh on every connect. For MSSQL the GEO_BLOB_NAME
			// entry is left blank here, and setUp later fills it through updateDialectList with
			// the value from the master row.
			if ( oGisDB.IsMSSQL )
				FSQLDialectList.Text = GisDefs.GetSQLDialect( "MSSQL" ) ;
			else
				FSQLDialectList.Text = GisDefs.GetSQLDialect( "MSJET" ) ;

		    if ( oGisDB.IsMSSQL )
			    FSQLDialectList.Text = FSQLDialectList.Text + "GEO_BLOB_NAME=" + ""             ;
			else
				FSQLDialectList.Text = FSQLDialectList.Text + "GEO_BLOB_NAME=" + "GEOMETRYTYPE" ;

		    // Templates are built only once per layer object; setUp rebuilds them explicitly after
		    // reading the master row.
		    if ( FSQLCommands.Count == 0 )
			    prepareCommandList() ;

		    // The database wrapper gets the parameters and dialect list before sqlConnect, which
		    // follows below.
		    oGisDB.sqlInitialize( FSQLParameters, FSQLDialectList ) ;

			// These names depend on the command list, so they can only be read after the list
			// exists.
			nameGeometryIndex = getCmd( 84 ) ;
			nameGeometryBlob  = getCmd( 85 ) ; 

			// Each connect gets a new scratch name, so scratch objects from one connection are not
			// reused by the next.
			randomName        = prepareRandomName()  ;

			try
			{
				// The working directory switches to Path only for the connect call and is restored
				// in finally, even when the connect throws.
				string current = GisDefs.ChangeDir( Path ) ;
				try
				{
			        oGisDB.sqlConnect( FSQLParameters ) ;
				}
				finally
				{
					GisDefs.RestoreDir( current ) ;
				}
			}
			catch (Exception E)
			{
		        // Connection failures are rethrown as GIS_RS_ERR_LAYERSQLERROR carrying the
		        // original message, with Table in the text when Path is empty and the path from
		        // GetSafeSQLPath otherwise.
		        if ( string.IsNullOrEmpty( Path ) )
		            throw new EGIS_Exception(
						GisResource.GIS_RS_ERR_LAYERSQLERROR,
                        SysUtils.Format(
									Strings.ResourceStrings.ResolveString(510684),
                                    new object[] {
										Table,
		                                E.Message
									}
                                ),
						0
					);
		        else
		            throw new EGIS_Exception(
						GisResource.GIS_RS_ERR_LAYERSQLERROR,
                        SysUtils.Format(
									Strings.ResourceStrings.ResolveString(510700),
                                    new object[] {
										GisDefs.GetSafeSQLPath(Path),
		                                E.Message
									}
                                ),
						0
					);
			}
		}

		// Perform any Delphi specific events like jumping from the subclass
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroDisconnect()
		{
			// Closes query slot 0 and table slots 0 and 1, the only slots the write paths use,
			// before disconnecting.
			oGisDB.sqlQueryClose   ( 0 ) ;
			oGisDB.sqlTableClose   ( 0 ) ;
			oGisDB.sqlTableClose   ( 1 ) ;
			oGisDB.sqlDisconnect   (   ) ;
		}

		// Perform any delphi events before update started
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroUpdateStart()
		{
			// Resetting to -1 makes the first import in the batch fetch a uid from the database
			// through macroUidNew.
			lastUid = -1 ;
		}

		// Perform any delphi events after update ended
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroUpdateEnd()
		{
			oGisDB.sqlTableClose   ( 0 ) ;
			oGisDB.sqlTableClose   ( 1 ) ;
		}
		
		/// <summary>
		/// For MSJET only, runs templates 0 and 1 inside a restructure transaction. Each
		/// statement's failure is swallowed on its own, so the second still runs and the
		/// transaction is always committed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroMasterCreate()
		{
			if( !isReadOnly )
			{
				oGisDB.sqlTransactRestructStart() ;

				try
				{
					if( oGisDB.IsMSJET )
					{
						try
						{
							oGisDB.sqlExec( getCmd( 0 ) );
						}
						catch ( Exception )
						{
						}

						try
						{
							oGisDB.sqlExec( getCmd( 1 ) );
						}
						catch ( Exception )
						{
						}
					}
				}
				finally
				{
					oGisDB.sqlTransactRestructCommit() ;
				}
			}
		}

		/// <summary>
		/// Inserts a master row describing the layer: the geometry constructor expression for the
		/// shape type, the extent and the filter text, formatted into template 35. Cursors and
		/// tables are closed first. Any insert failure is swallowed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroMasterUpdate(
			[In] DRAROVEL_Extent _extent,
			[In] DRAROVEL_ShapeType _type,
			[In] string _name
		)
		{
			string geotype = default ;

			if( !isReadOnly )
			{
				oGisDB.sqlQueryClose      ( 0 );
				oGisDB.sqlTableClose  ( 0 );
				oGisDB.sqlTableClose  ( 1 );

				// Only the Point, MultiPoint, Arc, Polygon and Complex cases get named
				// constructors. The Complex case uses the unprefixed CreateEmpty text for both
				// dialects, and every other type gets CreateEmpty with the dialect's usual prefix.
				switch ( _type )
				{
					case DRAROVEL_ShapeType.gisShapeTypePoint:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_NS.OGIS_SHAPE.CreatePoint()"  ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreatePoint()" ;

						break;
					}

					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_NS.OGIS_SHAPE.CreateMultiPoint()" ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreateMultiPoint()" ;

						break;
					}

					case DRAROVEL_ShapeType.gisShapeTypeArc:
					{
						if ( oGisDB.IsMSSQL )
							geotype =  "OGIS_NS.OGIS_SHAPE.CreateCurve()" ;

						if ( oGisDB.IsMSJET )
							geotype =  "OGIS_SHAPE.CreateCurve()" ;

						break;
					}

					case DRAROVEL_ShapeType.gisShapeTypePolygon:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_NS.OGIS_SHAPE.CreateSurface()" ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreateSurface()" ;

						break;
					}

					case DRAROVEL_ShapeType.gisShapeTypeComplex:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_SHAPE.CreateEmpty()" ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreateEmpty()" ;

						break;
					}

					default:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_NS.OGIS_SHAPE.CreateEmpty()" ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreateEmpty()" ;

						break;
					}

				}

				try
				{
					oGisDB.sqlExec(
						SysUtils.Format(
								getCmd( 35 ),
								new object[] {
									tableMaster,
									geotype,
		                            GisDefs.DotFloatToStr( _extent.XMin ),
		                            GisDefs.DotFloatToStr( _extent.YMin ),
		                            GisDefs.DotFloatToStr( _extent.XMax ),
		                            GisDefs.DotFloatToStr( _extent.YMax ),
									filter
								}
						)
					);
				}
				catch ( Exception )
				{
				}
		    }
		}

		/// <summary>
		/// Creates the geometry table and its master row inside one restructure transaction that is
		/// committed in finally. For MSSQL it runs templates 2, 3 and 4 and then the master insert
		/// 50. If any of the first three throws, it falls back to macroMasterUpdate; a failure of
		/// template 50 alone is ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroTableCreate(
			[In] DRAROVEL_Extent         _extent,
			[In] DRAROVEL_ShapeType _type
		)
		{
			string geotype = default ;

			if( !isReadOnly )
			{
				// MSJET layers always use the fixed schema TGEO, which is then passed into
				// template 50.
				if ( oGisDB.IsMSJET )
					nameSchema = @"TGEO" ;

				switch ( _type )
				{

					case DRAROVEL_ShapeType.gisShapeTypePoint:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_NS.OGIS_SHAPE.CreatePoint()"  ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreatePoint()" ;

						break;
					}

					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_NS.OGIS_SHAPE.CreateMultiPoint()" ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreateMultiPoint()" ;

						break;
					}

					case DRAROVEL_ShapeType.gisShapeTypeArc:
					{
						if ( oGisDB.IsMSSQL )
							geotype =  "OGIS_NS.OGIS_SHAPE.CreateCurve()" ;

						if ( oGisDB.IsMSJET )
							geotype =  "OGIS_SHAPE.CreateCurve()" ;

						break;
					}

					case DRAROVEL_ShapeType.gisShapeTypePolygon:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_NS.OGIS_SHAPE.CreateSurface()" ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreateSurface()" ;

						break;
					}

					case DRAROVEL_ShapeType.gisShapeTypeComplex:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_SHAPE.CreateEmpty()" ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreateEmpty()" ;

						break;
					}

					default:
					{
						if ( oGisDB.IsMSSQL )
							geotype = "OGIS_NS.OGIS_SHAPE.CreateEmpty()" ;

						if ( oGisDB.IsMSJET )
							geotype = "OGIS_SHAPE.CreateEmpty()" ;

						break;
					}
				}

				oGisDB.sqlTransactRestructStart() ;

				try
				{
					if ( oGisDB.IsMSSQL )
					{
						try
						{
							oGisDB.sqlExec(	SysUtils.Format( getCmd( 2 ), new object[] { currTable, nameGeometryTable } ) );
							oGisDB.sqlExec( SysUtils.Format( getCmd( 3 ), new object[] { nameSchema, nameGeometryTable } ) );
							oGisDB.sqlExec( SysUtils.Format( getCmd( 4 ), new object[] { nameSchema, nameGeometryTable } ) );

							try
							{
								oGisDB.sqlExec(
									SysUtils.Format(
										getCmd( 50 ),
										new object[] {
											tableMaster,
											geotype,
											nameGeometryTable,
											nameSchema,
											nameGeometryBlob,
		                                    GisDefs.DotFloatToStr( _extent.XMin ),
		                                    GisDefs.DotFloatToStr( _extent.YMin ),
		                                    GisDefs.DotFloatToStr( _extent.XMax ),
		                                    GisDefs.DotFloatToStr( _extent.YMax ),
											getCmd( 92 ),
											getCmd( 92 )
										}
									)
								);
							}
							catch ( Exception )
							{
							}
						}
						catch ( Exception )
						{
							macroMasterUpdate( _extent, _type, "" ) ;
						}
					}
					else
						if ( oGisDB.IsMSJET )
						{
							try
							{
								// For MSJET, runs templates 5, 96 and 97, then template 50 with
								// the centroid column names from 87 and 88 as the last two
								// arguments. If any of 5, 96 or 97 throws, it falls back to
								// macroMasterUpdate.
								oGisDB.sqlExec( SysUtils.Format( getCmd( 5 ), new object[] { currTable, nameGeometryTable } ) );
								oGisDB.sqlExec( SysUtils.Format( getCmd( 96 ), new object[] { nameGeometryTable, currTable } ) );
								oGisDB.sqlExec( SysUtils.Format( getCmd( 97 ), new object[] { nameGeometryTable, currTable } ) );
							
								try
								{
									oGisDB.sqlExec(
										SysUtils.Format(
											getCmd( 50 ),
											new object[] {
												tableMaster,
												geotype,
												nameGeometryTable,
												nameSchema,
												"",
		                                        GisDefs.DotFloatToStr( _extent.XMin ),
		                                        GisDefs.DotFloatToStr( _extent.YMin ),
		                                        GisDefs.DotFloatToStr( _extent.XMax ),
		                                        GisDefs.DotFloatToStr( _extent.YMax ),
												getCmd( 87 ),
												getCmd( 88 )
											}
										)
									);
								}
								catch ( Exception )
								{
								}
							}
							catch ( Exception )
							{
								macroMasterUpdate( _extent, _type, "" ) ;
							}
						}
				}
				finally
				{
					oGisDB.sqlTransactRestructCommit() ;
				}
			}
		}

		/// <summary>
		/// Brings the database columns in line with _layer's field list. Fields marked Deleted are
		/// dropped. New fields, and every field when _layer is another layer, are created through
		/// type-specific ALTER templates. Fields already saved on this layer only get their name
		/// reset and, for strings, a width change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroTableAlter(
			[In] DRAROVEL_LayerVector _layer
		)
		{
			DRAROVEL_FieldInfo fld ;
			int i,c,j ;
			string fldname    ;
			int tmpValue     ;

			if( !isReadOnly )
			{
				oGisDB.sqlQueryClose   ( 0 );
				oGisDB.sqlTableClose   ( 0 );

                try
                {
					// Template 67 holds the maximum export name length (currently 18). If it does
					// not parse as an integer, 16 is used.
					tmpValue = SysUtils.StrToInt( getCmd( 67 ) ) ;
				}
				catch
				{
					tmpValue = 16 ;
				}

				_layer.PrepareExportFieldNames( tmpValue, !Equals( this, _layer ) ) ;

				string table ;
				// When no geometry table name was parsed, the raw currTable text is used as the
				// table to alter.
				if ( string.IsNullOrEmpty( nameGeometryTable ) )
						table = currTable ;
				else
						table = nameGeometryTable ;

				oGisDB.sqlTransactRestructStart() ;

				try
				{
					for ( i = 0 ; i <= _layer.Fields.Count-1 ; i++ )
					{
						fld            = _layer.FieldInfo( i ) ;
						fldname        = fld.ExportName ;
						// c caps the name prefix used for retry names. For POPULATION with a limit
						// of 18, c = min(12, 18) = 12, so retries use the first 10 characters.
						int maxlen       = ( ( fldname ?? "" ).Length + 2 ) ;
						c              =  System.Math.Min( maxlen, tmpValue ) ;

						if ( fld.Deleted )
						{
						    try
						    {
						        oGisDB.sqlExec( SysUtils.Format( getCmd( 55 ), new object[] { table, fldname } ) );
						    }
						    catch ( Exception )
						    {
						    }
						}
						else
							if( ( fld.Saved == false ) || !Equals( _layer, this ) )
							{
									// Up to 256 attempts per field. After a failure the name
									// becomes a space, A_, the truncated old name, an underscore
									// and the attempt number (POPULATION becomes "
									// A_POPULATION_0"), and the exception is rethrown once attempt
									// 255 fails.
									for( j = 0 ; j <= 255 ; j ++ )
									{
										try
										{
											switch ( fld.FieldType )
											{
											case DRAROVEL_FieldType.gisFieldTypeString:
												{
													oGisDB.sqlExec( SysUtils.Format( getCmd( 56 ), new object[] { table, fldname, fld.NewWidth } ) );
													break;
												}

											case DRAROVEL_FieldType.gisFieldTypeDate:
												{
													oGisDB.sqlExec( SysUtils.Format( getCmd( 58 ), new object[] { table, fldname } ) );
													break;
												}

											case DRAROVEL_FieldType.gisFieldTypeBoolean:
												{
													oGisDB.sqlExec( SysUtils.Format( getCmd( 59 ), new object[] { table, fldname } ) );
													break;
												}

											case DRAROVEL_FieldType.gisFieldTypeNumber:
												{
													// Whole numbers up to width 9 become LONG (template
													// 60); wider whole numbers and any number with
													// decimals become DOUBLE (template 61).
													if( fld.NewDecimal  == 0 )
	                                                {
														if ( fld.Width <= 9 )
															oGisDB.sqlExec( SysUtils.Format( getCmd( 60 ), new object[] { table, fldname } ) );
														else
															oGisDB.sqlExec( SysUtils.Format( getCmd( 61 ), new object[] { table, fldname } ) );
	                                                }
													else
														oGisDB.sqlExec( SysUtils.Format( getCmd( 61 ), new object[] { table, fldname } ) );

					                        		break ;
												}

	                            			case DRAROVEL_FieldType.gisFieldTypeFloat:
	                                			{
													oGisDB.sqlExec( SysUtils.Format( getCmd( 62 ), new object[] { table, fldname } ) );
	                                    			break ;
	                                			}

	                                		default : throw new EGIS_Exception( GisResource.GIS_RS_ERR_WRONGFIELD, "", 0);
	                                		} // switch

											break ;
										}
										catch ( Exception )
										{
											fldname = SysUtils.Format( @" A_{0}_{1}", new object[] { Borland.Delphi.Units.System.CopyStringPart( fldname, 1, c-2 ), j } );
											if ( j == 255 )
												throw ;
										}
									}

								// After a successful ALTER, the field is marked saved and its
								// final export name, width and decimals become its current values,
								// so the next SaveData treats it as existing.
								fld.Saved      = true;
								fld.ExportName = fldname;
								fld.Name       = fld.ExportName;
								fld.Width      = fld.NewWidth ;
								fld.Decimal    = fld.NewDecimal ;
							}
							else
							{
								// For a field already saved on this layer, a pending rename is
								// dropped: NewName and ExportName go back to Name.
								if ( fld.NewName != fld.Name )
								{
									fld.NewName    = fld.Name;
									fld.ExportName = fld.Name;
								}

								// A string width change is attempted only when the width differs
								// and the current width is not 1999. If the ALTER fails, NewWidth
								// is restored to the current width.
								if ( ( fld.FieldType == DRAROVEL_FieldType.gisFieldTypeString ) &&
		                             ( fld.Width != 1999 ) &&
									 ( fld.NewWidth != fld.Width )
									)
		                        {
									try
									{
										oGisDB.sqlExec( SysUtils.Format( getCmd( 57 ), new object[] { table, fldname, fld.NewWidth } ) );
									}
									catch ( Exception )
									{
		                                fld.NewWidth      = fld.Width;
									}
								}
							}
						} // for
				}
				finally
				{
					oGisDB.sqlTransactRestructCommit() ;
				}
			}

		}

		/// <summary>
		/// Removes the layer's data in one restructure transaction. MSSQL drops the tables from
		/// templates 7 and 8; both dialects then delete the master rows that match filter and drop
		/// currTable. Each step's failure is swallowed, so a partly missing layer can still be
		/// cleared.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroTableDrop()
		{
		    if( !isReadOnly )
		    {
				oGisDB.sqlTransactRestructStart() ;
				try
				{
					if (oGisDB.IsMSSQL)
					{
						try
						{
							oGisDB.sqlExec( SysUtils.Format( getCmd( 7 ), new object[] { nameSchema, nameGeometryTable } ) );
						}
						catch ( Exception )
						{
						}
						try
						{
							oGisDB.sqlExec( SysUtils.Format( getCmd( 8 ), new object[] { nameSchema, nameGeometryTable } ) );
						}
						catch ( Exception )
						{
						}
					}
					try
					{
						oGisDB.sqlExec( SysUtils.Format( getCmd( 34 ), new object[] { tableMaster, filter } ) );
					}
					catch ( Exception )
					{
					}
					try
					{
						oGisDB.sqlExec( SysUtils.Format( getCmd( 9 ), new object[] { currTable } ) );
					}
					catch ( Exception )
					{
					}
				}
				finally
				{
					oGisDB.sqlTransactRestructCommit() ;
				}
			}
		}

		/// <summary>
		/// Known non-internal fields are written under their ExportName with NewWidth. Anything
		/// else, such as the uid or centroid columns, is passed through by the given name with
		/// width 1. A failed write is swallowed, so that value is left out of the row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroTableSetField(
			[In] int _id,
			[In] string _name,
			[In] [Variant] object _val
		)
		{
		    int i ;

		    if( !isReadOnly )
			{
			    i = FindField( _name );
				try
				{
					if( ( i >= 0 ) && !FieldInfo(i).FileFormat )
						oGisDB.sqlTableSetField( _id, FieldInfo(i).ExportName, _val, FieldInfo(i).NewWidth );
				    else
						oGisDB.sqlTableSetField( _id, _name, _val, 1 );
				}
				catch ( Exception )
				{
				}
			}
		}

		/// <summary>
		/// Rebuilds Fields from the table's columns. The query opens on slot 0, and
		/// sqlQueryStructure reports each column back through macroAddField. Columns on the
		/// reserved list from template 98 or 99 are then marked FileFormat, Hidden and ReadOnly,
		/// which keeps them out of update and append statements; the uid column is also flagged
		/// IsUID.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroQueryStructure()
		{
		    Fields.Clear();

			string xx = SysUtils.Format(
								getCmd( 19 ),
								new object[] {
									nameGeometryTable ,
			                        SysUtils.Format(
										getCmd( 63 ),
										new object[] { getCmdGEOUID( 0 ) }
									)
								}
			);

			oGisDB.sqlQueryOpen( xx , 0 ) ;

			oGisDB.sqlQueryStructure( nameGeometryIndex, new DRAROVEL_OnLayerAddField( macroAddField ) ) ;

			// prepareColumnsNames returns its cache when one exists, so this only builds the list
			// the first time Fields is known.
			if ( oGisDB.IsMSSQL )
				columnsNames  = prepareColumnsNames() ;

			TStringList strs = new TStringList() ;
			try
			{
				if ( oGisDB.IsMSSQL )
					strs.Text = getCmd( 98 ) ;
				if ( oGisDB.IsMSJET )
					strs.Text = getCmd( 99 ) ;

				strs.Sorted = true ;

				DRAROVEL_FieldInfo fld = default ;
				int idx = default ;
				for( int i = 0 ; i <= Fields.Count-1 ; i++ )
				{
					fld = FieldInfo( i ) ;
					if( strs.Find( fld.NewName, ref idx ) )
					{
						fld.FileFormat = true ;
						fld.Hidden     = true ;
						fld.ReadOnly   = true ;

						if( fld.NewName == getCmdGEOUID( 0 ) )
							fld.IsUID = true ;
					}
				}
			}
			finally
			{
				strs.Free() ;
			}

			oGisDB.sqlQueryClose  ( 0 );
		}

		/// <summary>
		/// Deletes one row by uid through template 33. A failure is swallowed, so deleting an
		/// absent row does nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroShapeDelete(
			[In] int _uid
		)
		{
		    if( !isReadOnly )
				try
				{
					oGisDB.sqlExec(
						SysUtils.Format(
							getCmd( 33 ),
							new object[] { currTable, nameGeometryIndex, _uid }
						)
					);
				}
				catch ( Exception )
				{
				}
		}

		/// <summary>
		/// Adapter handed to oGisDB.sqlQueryStructure as the per-column callback; it forwards the
		/// column description to AddFieldInternal.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void macroAddField(
			[In] string _uidname,
			[In] string _name,
			[In] DRAROVEL_FieldType _type,
			[In] int _width,
			[In] int _decimal,
			[In] [DefaultParameterValue( true )]  bool _saved,
			[In] [DefaultParameterValue( 0 )]  int _binary
		)
		{
			AddFieldInternal( _name, _type, _width, _decimal, _saved, _binary ) ;
		}

		/// <summary>
		/// Writes one shape inside an update transaction, retrying up to 999 times. An import
		/// inserts a new row with a new uid; otherwise the existing row with _shp.Uid is opened.
		/// For MSSQL the geometry is then uploaded, followed by the attribute fields, the MSJET
		/// centroid columns and a post. Setting cnt2 to 0 after the post ends the loop.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroShapeUpdate(
			[In] DRAROVEL_Shape _shp   ,
			[In] bool               _import
		)
		{
			DRAROVEL_FieldInfo fld     ;
			int  i              ;
			object v              ;
			int  id             ;
			int  cnt2           ;
			bool issued = false ;
			string s = default ;

		    if( !isReadOnly )
			{
				oGisDB.sqlTransactUpdateStart() ;

				try
		        {
					cnt2 = 999;

					do
					{
						try
							{
								if( _import )
								{
									// Uids are handed out by incrementing lastUid, so a batch asks
									// the database only once. If macroUidNew did not guarantee the
									// id, it is remembered so the next shape takes the following
									// number.
									id = lastUid ;
									if( id < 0 )
										id = macroUidNew( ref issued ) ;
									else
										id = id + 1 ;

									if( !issued )
										lastUid = id ;
									if ( oGisDB.IsMSSQL )
									{
										// If template 51 fails, an empty row is inserted through
										// template 53 and its UID read back through template 52.
										// Such a uid counts as issued, which stops the retries
										// below.
										try
										{
											oGisDB.sqlExec(
												SysUtils.Format(
													getCmd( 51 ),
													new object[] {
														currTable,
														currTable,
														id,
														currTable
													}
												)
											);
										}
										catch ( Exception )
										{
											string sql = SysUtils.Format(
														getCmd( 53 ),
														new object[] {
															currTable,
															getCmd( 85 ),
															@""""""
														}
													) ;
						                    oGisDB.sqlExec( sql ) ;

											oGisDB.sqlQueryOpen( getCmd( 52 ), 0 ) ;
						                    if ( !oGisDB.sqlQueryEof( 0 ) )
										    {
												id = Convert.ToInt32( oGisDB.sqlQueryGetField( getCmd( 84 ), 0 ) );
								                oGisDB.sqlQueryClose  ( 0 ) ;
						                        issued = true;
						                    }
										}
										sqlTableOpenWrite(
													0,
													currTable,
													nameGeometryIndex,
													id
										);
									}
									else
									{
										// MSJET appends the new row only on the first attempt,
										// when cnt2 is still 999. Retries reuse that row and only
										// set a new uid.
										if( cnt2 == 999 )
											sqlTableAppend( 0, currTable ) ;

										macroTableSetField( 0, nameGeometryIndex, id ) ;
									}
								}
								else
								{
									id = _shp.Uid ;

									sqlTableOpenWrite(
												0,
												currTable,
												nameGeometryIndex,
												id
									) ;
								}

								// MSSQL geometry upload: the scratch table and view named
								// randomName are dropped (templates 10 and 11). Then the WKB hex
								// of the shape is inserted (46), an update runs on the scratch
								// table (47), and it is read back (45) so the blob can be copied
								// into table slot 0. The scratch objects are dropped again in
								// finally whatever happens.
								if ( oGisDB.IsMSSQL )
								{
									try
									{
										oGisDB.sqlExec(
											SysUtils.Format(
												getCmd( 10 ),
												new object[] { randomName }
											)
										);
									}
									catch ( Exception )
									{
									}

									try
									{
										oGisDB.sqlExec(
											SysUtils.Format(
												getCmd( 11 ),
												new object[] { randomName }
											)
										);
									}
									catch ( Exception )
									{
									}

									try
									{
										oGisDB.sqlExec(
											SysUtils.Format(
												getCmd( 46 ),
												new object[] {
													GisGeometryFactory.GisExportWKB2Hex( _shp ),
													randomName
												}
											)
										);
										oGisDB.sqlExec(
											SysUtils.Format(
												getCmd( 47 ),
												new object[] {
													randomName,
													randomName
												}
											)
										);

										oGisDB.sqlQueryOpen(
											SysUtils.Format(
												getCmd( 45 ),
												new object[] {
													randomName,
													@" "
												}
											),
											0
										);

										if ( !oGisDB.sqlQueryEof( 0 ) )
										{
											oGisDB.sqlTableSetGeometry(
												0,
												nameGeometryBlob,
			                                    oGisDB.sqlQueryGetGeomVAR( getCmdGEOMETRY( 0 ), @"", 0, false ),
												null
											);

											oGisDB.sqlQueryClose( 0 );
										}
									}
									finally
									{
										try
										{
											oGisDB.sqlExec(
												SysUtils.Format(
													getCmd( 10 ),
													new object[] {
														randomName
													}
												)
											);
										}
										catch ( Exception )
										{
										}
										try
										{
											oGisDB.sqlExec(
												SysUtils.Format(
													getCmd( 11 ),
													new object[] {
														randomName
													}
												)
											);
										}
										catch ( Exception )
										{
										}
								}
							}

							for( i = 0; i <= Fields.Count-1 ; i++ )
							{
								fld = FieldInfo( i );
								if( ( fld.Deleted == false ) && ( fld.FileFormat == false ) )
								{
									// On import every field is written; on a plain update only
									// fields the shape reports as modified are written.
									if( _import || ( _shp.IsFieldModified( fld.NewName ) ) )
									{
											v = _shp.GetFieldEx( fld.NewName );

											switch ( fld.FieldType )
											{
													case DRAROVEL_FieldType.gisFieldTypeString:
													{
														// Null strings pass through unchanged; other values
														// are converted to text before writing.
														if( Variants.VarIsNull( v ) )
															macroTableSetField( 0, fld.NewName, v );
														else
														{
			                        						s = Convert.ToString( v ) ;
															macroTableSetField( 0, fld.NewName, s );
														}
														break ;
													}

		                        					case DRAROVEL_FieldType.gisFieldTypeNumber:
		                        					{
		                        						macroTableSetField( 0, fld.NewName, v );
	                           							break ;
	                        						}

	                        						case DRAROVEL_FieldType.gisFieldTypeFloat:
	                        						{
		                        						macroTableSetField( 0, fld.NewName, v );
	                           							break ;
	                        						}

	                        						case DRAROVEL_FieldType.gisFieldTypeBoolean:
	                        						{
				                                        // Booleans are stored as the characters '1' and '0';
				                                        // any value other than true becomes '0'.
				                                        if( Equals( v, true ) )
				                                                macroTableSetField( 0, fld.NewName, '1' );
				                                        else
				                                                macroTableSetField( 0, fld.NewName, '0' );
	                           							break ;
	                        						}

	                        						case DRAROVEL_FieldType.gisFieldTypeDate:
	                        						{
				                                        macroTableSetField( 0, fld.NewName, v );
	                           							break ;
			                        				}

		                        					default : throw new EGIS_Exception( GisResource.GIS_RS_ERR_WRONGFIELD, "", 0);
		                        				} // switch
		                        			}

			                            }
							}

							// Microsoft Jet - writes the centroid to fields
							if( oGisDB.IsMSJET )
							{
								DRAROVEL_Point center;
								center = _shp.Centroid();
								// MSJET keeps no geometry blob, so the centroid stored here is
								// what readShape later turns back into a point.
								macroTableSetField( 0, getCmd( 87 ), center.X );
								center = _shp.Centroid();
								macroTableSetField( 0, getCmd( 88 ), center.Y );
							}

							oGisDB.sqlTablePost( 0 );

							cnt2 = 0;
						}
						catch ( Exception E )
						{
							s = E.Message;

							// Only collisions on a uid that was not guaranteed are retried. Each
							// retry waits 0 to 9 ms and refreshes lastUid from GetLastUid. For
							// example, with a largest stored uid of 10, GetLastUid gives 11 and
							// the retry writes uid 12. Once a uid was issued, an error ends the
							// loop without rethrowing.
							if( issued == false )
							{
								cnt2 = cnt2 - 1;
								if( cnt2 <= 0 )
								{
									throw;
								}

								Interop.NativeMethods.Sleep( ( uint ) Borland.Delphi.Units.System.Random( 10 ) ) ;
								lastUid = GetLastUid();
							}
							else
							{
								break;
							}
						}

					}
					while( cnt2 > 0 ) ;
				}
				finally
		        {
					oGisDB.sqlTransactUpdateCommit();
				}
			}
		}

		/// <summary>
		/// Returns one more than the largest stored uid; for a largest uid of 41 it returns 42. An
		/// empty table, a null MAX or any query error gives 0. Query slot 0 is closed in finally.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int macroUidLast(
		)
		{
			int result ;
			object fld ;

			try
			{
				oGisDB.sqlQueryOpen(
					SysUtils.Format(
						getCmd( 15 ),
						new object[] { nameGeometryTable }
					),
					0
				);

                try
                {
			        if ( oGisDB.sqlQueryEof( 0 ) )
						result = 0 ;
					else
					try
					{
						fld = oGisDB.sqlQueryGetField( getCmd( 83 ), 0 );
						if( Variants.VarIsNull( fld ) )
							result = 0 ;
						else
							result = Convert.ToInt32( fld ) + 1 ;
					}
					catch ( Exception )
					{
						result = 0 ;
					}
				}
				finally
				{
			        oGisDB.sqlQueryClose   ( 0 );
				}
			}
			catch ( Exception )
			{
					result = 0 ;
			}

			return result ;
		}

		/// <summary>
		/// Reserves a uid by writing a row that holds only that uid, and returns it; read-only
		/// layers get -1. The macroUpdateStart/End pair resets lastUid and closes the table slots
		/// around it. MSSQL inserts an empty row and reads the uid back through template 52; MSJET
		/// appends a row on the first attempt and posts the uid. Collisions retry up to 999 times
		/// with mx + 1.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int macroUidReserve(
		)
		{
			int mx, t        ;
			int result       = -1 ;

			if( !isReadOnly )
			{
				bool issued = false  ;

				macroUpdateStart() ;

				try
				{
					mx = -1 ;
					t = 999 ;

					do
					{
						try
						{
							if( mx < 0 )
								mx = macroUidNew( ref issued ) ;
							else
								mx = mx + 1 ;

							if ( oGisDB.IsMSSQL )
							{
								oGisDB.sqlExec(
										SysUtils.Format(
											getCmd( 53 ),
											new object[] {
												currTable,
												getCmd( 85 ),
												@""""""
											}
										)
								);

								oGisDB.sqlQueryOpen( getCmd( 52 ), 0 ) ;

								if ( !oGisDB.sqlQueryEof( 0 ) )
								{
									mx = Convert.ToInt32( oGisDB.sqlQueryGetField( getCmd( 84 ), 0 ) );
									oGisDB.sqlQueryClose  ( 0 );
									issued = true;
								}
							}
							else
							{
								if( t == 999 )
									sqlTableAppend( 0, currTable ) ;

								macroTableSetField( 0, nameGeometryIndex, mx ) ;
								oGisDB.sqlTablePost( 0 );
							}
							t = 0;
						}
						catch ( Exception )
						{
							if( issued == false )
							{
								t = t - 1;
								if( t <= 0 )
								{
									throw;
								}
								Interop.NativeMethods.Sleep( ( uint ) Borland.Delphi.Units.System.Random( 10 ) ) ;
								lastUid = GetLastUid();
							}
							else
							{
								break;
							}
						}

					}
					while( t > 0 ) ;

					result = mx ;

				}
				finally
				{
					macroUpdateEnd() ;
				}
			}

			return result ;
		}

		/// <summary>
		/// One more than macroUidLast, so a largest stored uid of 41 yields 43. _guaranted is
		/// cleared here, so callers keep their retry loop unless an override sets it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int macroUidNew(
			ref  bool _guaranted
		)
		{
			int result ;

			_guaranted = false ;
	        result     = macroUidLast() + 1 ;

			return result ;
		}

		/// <summary>
		/// Sets name=value in the dialect list, adding the entry when absent. Passing a value equal
		/// to the name removes the entry instead, and when the entry is absent and value equals
		/// name nothing changes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void updateDialectList(
			[In] string _name ,
			[In] string _value
		)
		{
			int i ;

			i = FSQLDialectList.IndexOfName( _name ) ;

			if( i != -1 )
			{
				if( _name != _value )
					FSQLDialectList.set_Strings( i, _name + "=" + _value ) ;
				else
					FSQLDialectList.Delete( i ) ;
			}
			else
				if( _name != _value )
					FSQLDialectList.Add(  _name + "="  + _value ) ;
		}

		/// <summary>
		/// Returns false when the cursor already sits on a row with this uid, so no query runs.
		/// Otherwise it reopens the cursor on that single row through template 20 and returns true.
		/// Callers still check eof, because the uid may not exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool macroFetchRecord(
			[In] int _uid,
			[In] int _cursor
		)
	    {
			bool result ;

		    result = true ;
			if ( oGisDB.sqlQueryEof( _cursor ) == false )
				if( Equals( sqlQueryGetGEOUID( _cursor ), _uid ) )
		    		result = false ;

			if( result )
			{
		        oGisDB.sqlQueryClose   ( _cursor );

				oGisDB.sqlQueryOpen(
					SysUtils.Format(
						getCmd( 20 ),
						new object[] {
							nameGeometryTable,
							nameGeometryIndex,
							_uid
						}
					),
					_cursor
				);
			}

		    return result   ;
	    }

		/// <summary>
		/// Builds the layer CS from the stored text prefixed with CS=. If that fails, CS is set to
		/// the unknown system before the exception is rethrown, so CS always has a value after this
		/// call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void doCoordSys(
			[In] string _param
		)
		{
			try
		    {
		        CS = GisCsMapInfo.GisMapinfoBuildCs( @"CS=" + _param ) ;
		    }
		    catch ( Exception )
		    {
				CS = GisCsSystems.CSUnknownCoordinateSystem() ;
		        throw  ;
		    }
		}

		#endregion Protected and Internal

		#region Properties

	    /// <summary>
	    /// Recomputed on each read, so it always follows the dialect chosen at connect time.
	    /// </summary>
	    protected internal string tableMaster
	    {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
			    string result ;

			    result = getTableMaster( ) ;

			    return result ;
			}
	    }

	    /// <summary>
	    /// Recomputed on each read from the current nameGeometryTable and nameSchema, so it changes
	    /// after setUp replaces nameSchema with the master-row value.
	    /// </summary>
	    protected internal string filter
	    {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
			    string result ;

			    result = getFilter() ;

			    return result ;
			}
	    }
		#endregion Properties

		#region Overrides

	    /// <summary>
	    /// Moves the cursor to the uid row when needed, then reads the field. It returns Unassigned
	    /// when the row is not found or the read throws.
	    /// </summary>
	    [MethodImpl(MethodImplOptions.NoInlining)]
	    [return: Variant]
	    protected internal override object getFieldInternal(
	                                    [In] int       _uid      ,
	                                    [In] string    _field    ,
	                                    [In] int       _cursor
	                                   )
	    {
			object result   ;

			macroFetchRecord( _uid, _cursor ) ;
		      if( ( oGisDB.sqlQueryEof( _cursor ) == false ) )
				try
			        {
						result = oGisDB.sqlQueryGetField( _field, _cursor ) ;
					}
					catch ( Exception )
					{
						result = Variants.Unassigned() ;
					}
	        else
				result = Variants.Unassigned() ;

		    return result ;
	    }

		/// <summary>
		/// Opens the layer. It connects, reads the master row (template 14), derives the supported
		/// shapes from the stored type code, and takes the schema, geometry column and coordinate
		/// system from that row. It then rebuilds the command list, reads the uid maximum and
		/// extent, sets CS and loads the field structure. Each query uses slot 0 and closes it
		/// before the next one opens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setUp()
	    {
			string   dims            ;
			DRAROVEL_Extent     extent          ;

		    // R-tree use is turned off before base.setUp runs.
		    FUseRTree                       = false;

			base.setUp() ;

			macroConnect() ;

			oGisDB.sqlQueryOpen(
				SysUtils.Format(
					getCmd( 14 ),
					new object[] {
						tableMaster,
						filter
					}
				),
				0
			);

			// No master row matching filter means the layer does not exist, and setUp throws
			// GIS_RS_ERR_LAYERNOEXIST.
			if ( oGisDB.sqlQueryEof( 0 ) )
			{
				oGisDB.sqlQueryClose   ( 0 );
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERNOEXIST, Table, 0);
			}

			try
			{

				dims = GisDefs.DotFloatToStr( Convert.ToDouble( oGisDB.sqlQueryGetField( getCmd( 77 ), 0 ) ) );

				// MSJET layers are always treated as point layers whatever the stored code is. The
				// other dialect accepts only the listed code strings, and anything else throws
				// GIS_RS_ERR_UNSUPPORTEDFEATURE.
				if ( oGisDB.IsMSJET ||
				     ( dims == "4294967280" ) ||
					 ( dims == "-16" )
					)
				{
						DefaultShapeType     = DRAROVEL_ShapeType.gisShapeTypePoint;
						FSupportedShapes      = DRAROVEL_ShapeSet.gisShapeTypePoint | DRAROVEL_ShapeSet.gisShapeTypeMultiPoint;
						DefaultDimension     = DRAROVEL_DimensionType.gisDimensionType2D;
						FSupportedDimensions  = DRAROVEL_DimensionSet.gisDimensionType2D;
				}
				else
				{
					if ( dims == "4294967284")
	                {
				        DefaultShapeType     = DRAROVEL_ShapeType.gisShapeTypeArc;
				        FSupportedShapes      = DRAROVEL_ShapeSet.gisShapeTypeArc;
				        DefaultDimension     = DRAROVEL_DimensionType.gisDimensionType2D;
				        FSupportedDimensions  = DRAROVEL_DimensionSet.gisDimensionType2D;
					}
					else
					{
						if ( dims == "4294967288")
	                    {
				            DefaultShapeType     = DRAROVEL_ShapeType.gisShapeTypePolygon;
				            FSupportedShapes      = DRAROVEL_ShapeSet.gisShapeTypePolygon;
				            DefaultDimension     = DRAROVEL_DimensionType.gisDimensionType2D;
				            FSupportedDimensions  = DRAROVEL_DimensionSet.gisDimensionType2D;
					    }
					    else
						{
							if ( dims == "4294967297" )
	                        {
				                DefaultShapeType     = DRAROVEL_ShapeType.gisShapeTypeUnknown;
				                FSupportedShapes      = DRAROVEL_ShapeSet.gisShapeTypePoint | DRAROVEL_ShapeSet.gisShapeTypeMultiPoint |
				                                        DRAROVEL_ShapeSet.gisShapeTypeArc   | DRAROVEL_ShapeSet.gisShapeTypePolygon ;
				                DefaultDimension     = DRAROVEL_DimensionType.gisDimensionType2D;
				                FSupportedDimensions  = DRAROVEL_DimensionSet.gisDimensionType2D;
							}
				    		else
							{

				                DefaultShapeType     = DRAROVEL_ShapeType.gisShapeTypeUnknown;
				                FSupportedShapes      = 0;
				                DefaultDimension     = DRAROVEL_DimensionType.gisDimensionType2D;
				                FSupportedDimensions  = DRAROVEL_DimensionSet.gisDimensionType2D;
								throw new EGIS_Exception(
												GisResource.GIS_RS_ERR_UNSUPPORTEDFEATURE,
												"",
												Convert.ToInt32( oGisDB.sqlQueryGetField( getCmd( 77 ), 0 ) )
											);
							}
						}
					}
				}
			}
			catch ( Exception )
			{
				 // Any failure in this block, including the unsupported-code exception above, ends
				 // as GIS_RS_ERR_UNSUPPORTEDFEATURE with no supported shapes.
				 FSupportedShapes      = 0;
		         FSupportedDimensions  = DRAROVEL_DimensionSet.gisDimensionType2D;

				throw new EGIS_Exception(
								GisResource.GIS_RS_ERR_UNSUPPORTEDFEATURE,
								"",
								Convert.ToInt32( oGisDB.sqlQueryGetField( getCmd( 77 ), 0 ) )
							);
			}

		    // The schema now comes from the master row, which changes what getTable and filter
		    // return from here on.
		    nameSchema = 
				SysUtils.Trim( Convert.ToString( oGisDB.sqlQueryGetField( getCmd( 82 ), 0 ) ) );

			try
			{
				if ( oGisDB.sqlQueryEof( 0 ) )
				{
					nameGeometryBlob = getCmd( 85 );
					coordinateSystem = "";
				}
				else
				{
					// Only MSSQL takes the geometry column name from the master row; MSJET keeps
					// the name from template 85.
					if ( oGisDB.IsMSSQL )
						nameGeometryBlob   =
									Convert.ToString( oGisDB.sqlQueryGetField( getCmd( 80 ), 0 ) ) ;

					try
					{
						// A missing or unreadable coordinate-system value becomes an empty string,
						// which doCoordSys still receives.
						coordinateSystem = SysUtils.Trim( Convert.ToString( oGisDB.sqlQueryGetField( getCmd( 90 ), 0 ) ) ) ;
					}
					catch ( Exception )
					{
						coordinateSystem = "" ;
					}
				}
			}
			finally
			{
				oGisDB.sqlQueryClose   ( 0 );
			}

		    if ( oGisDB.IsMSSQL )
				updateDialectList( "GEO_BLOB_NAME", nameGeometryBlob );

		    // The command list is filled again here, after the GEO_BLOB_NAME dialect entry has
		    // been updated.
		    prepareCommandList() ;

			oGisDB.sqlQueryOpen(
				SysUtils.Format(
					getCmd( 15 ),
					new object[] {
						nameGeometryTable
					}
				),
				0
			);

			try
			{
				if ( oGisDB.sqlQueryEof( 0 ) )
						lastUid = 0 ;
				else
				{
					try
					{
						// Stores the largest uid itself, not one more as macroUidLast returns. A
						// read failure leaves lastUid unchanged.
						lastUid = Convert.ToInt32( oGisDB.sqlQueryGetField( getCmd( 83 ), 0 ) );
					}
					catch ( Exception )
					{
					}
				}
			 }
			finally
			{
			     oGisDB.sqlQueryClose( 0 );
			}

			// READ TABLE VARIABLES
			oGisDB.sqlQueryOpen(
				SysUtils.Format(
					getCmd( 17 ),
					new object[] {
						tableMaster,
						filter
					}
				),
				0
			);

			try
			{
				// Each bound is widened outward by one unit of its last printed decimal (see
				// adjustBound). A read or parse failure sets the extent to GisNoWorld.
				extent.XMin = adjustBound( Convert.ToString( oGisDB.sqlQueryGetField( getCmd( 72 ), 0 ) ), -1 ) ;
				extent.XMax = adjustBound( Convert.ToString( oGisDB.sqlQueryGetField( getCmd( 74 ), 0 ) ), 1  ) ;
				extent.YMin = adjustBound( Convert.ToString( oGisDB.sqlQueryGetField( getCmd( 73 ), 0 ) ), -1 ) ;
				extent.YMax = adjustBound( Convert.ToString( oGisDB.sqlQueryGetField( getCmd( 75 ), 0 ) ), 1  ) ;

				Extent = extent;

			}
	        catch ( Exception )
	        {
				Extent      = GisDefs.GisNoWorld() ;
			}

			oGisDB.sqlQueryClose   ( 0 );

			// Runs after the master query is closed. Its exception, if any, propagates out of
			// setUp.
			doCoordSys( coordinateSystem ) ;

			macroQueryStructure() ;

			// fixGEOUID is reset to -1 on every setUp.
			fixGEOUID       = -1  ;
			if ( oGisDB.IsMSSQL )
				FFileInfo = @"MSSQL Spatial table"   ;
            else if ( oGisDB.IsMSJET )
				FFileInfo = @"MSJET Spatial table"   ;
		}

		/// <summary>
		/// Allocates a cursor number through the base class and gives its slot fresh, empty shape
		/// buffers. Only cursors above 0 are opened on oGisDB as well; cursor 0 is not passed to
		/// it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int cursorOpen(
					)
	    {
			int result ;

			result   = base.cursorOpen() ;

			// The array grows to exactly result + 1 elements when it is too short, so the returned
			// number is always a valid index.
			if ( ( cursorSql == null ) || ( cursorSql.Length < result + 1 ) )
				System.Array.Resize( ref cursorSql, result + 1 ) ;
			
			cursorSql[ result ].IsOpen = true ;
			cursorSql[ result ].PointShape  = new DRAROVEL_ShapePoint( null, null, false, -1, null ) ;
			cursorSql[ result ].MultiPointShape  = new DRAROVEL_ShapeMultiPoint( null, null, false, -1, null ) ;
			cursorSql[ result ].ArcShape    = new DRAROVEL_ShapeArc( null, null, false, -1, null ) ;
			cursorSql[ result ].PolygonShape = new DRAROVEL_ShapePolygon( null, null, false, -1, null ) ;
			cursorSql[ result ].ComplexShape = new DRAROVEL_ShapeComplex( null, null, false, -1, null ) ;
			cursorSql[ result ].IsUidSearch  = false ;

			if( result > 0 )
				oGisDB.cursorOpen( result ) ;

		    return result ;
		}

		/// <summary>
		/// Frees the slot's shape buffers, then trims trailing closed slots. With slots 0, 1 and 2
		/// open, closing 2 leaves length 2, while closing 1 keeps length 3 because slot 2 is still
		/// open. The base close runs last.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void cursorClose(
					[In] int _cursor
				)
	    {
		    int I ;

			cursorSql[ _cursor ].IsOpen = false ;
			cursorSql[ _cursor ].PointShape.Free() ;
			cursorSql[ _cursor ].MultiPointShape.Free() ;
			cursorSql[ _cursor ].ArcShape.Free() ;
			cursorSql[ _cursor ].PolygonShape.Free() ;
			cursorSql[ _cursor ].ComplexShape.Free() ;

			for ( I = ((cursorSql != null) ? cursorSql.Length : 0)-1; I >= 0; I-- )
			{
			    if ( !cursorSql[ I ].IsOpen )
					System.Array.Resize( ref cursorSql, I ) ;
				else
					break;
			}

			if( ( _cursor > 0 ) && ( oGisDB != null ) )
				oGisDB.cursorClose( _cursor ) ;


			base.cursorClose( _cursor ) ;
		}

		/// <summary>
		/// Starts a scan on a cursor. It expands the query, picks an ordering column and one of
		/// twelve SELECT templates from the whole-world test, the filter text and server-side
		/// filtering, opens it, then fetches the first shape through cursorNext. Any failure marks
		/// the cursor as at its end instead of throwing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void cursorFirst(
		                    [In] int            _cursor ,
                            [In] bool           _viewerCS ,
				            [In] DRAROVEL_Extent    _extent ,
				            [In] string         _query,
				            [In] DRAROVEL_Shape     _shape,
				            [In] string         _de9i,
				            [In] bool           _skipDeleted
				        )
	    {
			string         sql     ;
			bool           partOnServer ;
			string         part  ;
			DRAROVEL_Extent       r1;

			iCodePage      = CodePage;
			iOutCodePage   = OutCodePage;
			iJoinCodePage  = JoinCodePage;

			oGisDB.iCodePage    = iCodePage     ;
			oGisDB.iOutCodePage = iOutCodePage  ;
			cursorSql[  _cursor ].CurrentShape       = null                      ;

			try
			{
				// With server-side filtering, the base class gets no shape or relation, so the
				// spatial test is left to the SQL query.
				if ( isDe9iOnServerSide )
					base.cursorFirstInternal( _cursor, _viewerCS, _extent, _query, null, "", _skipDeleted );
				else
					base.cursorFirstInternal( _cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted );

				prepareCandidates( _cursor );

				sql = GisDefs.ExpandSQLMacros(
                                        cursorState[ _cursor ].Query,
										FSQLDialectList
									);

				// {#GUID#} in the user query becomes the qualified uid column from
				// getCmdGEOUID(1).
				sql = GisDefs.ReplaceSQLToken(
                                        sql,
										@"{#GUID#}",
										getCmdGEOUID( 1 )
                                    );

				// Tokens still starting with {# after expansion mean the query cannot go to SQL as
				// is. The no-query templates are used instead, and cursorNext checks scope in
				// memory.
				cursorSql[_cursor].HasSqlFilter = GisDefs.TestSQLTokens( sql, @"{#" ) ;

				// Ordering uses the qualified uid during uid searches or when JoinPrimary is empty
				// or names the uid in any of its forms; otherwise the join key orders the rows.
				if ( ( cursorSql[_cursor].IsUidSearch ) ||
					 string.IsNullOrEmpty( JoinPrimary ) ||
					 ( SysUtils.CompareText( JoinPrimary, @"{#GUID#}" ) == 0 ) ||
					 ( SysUtils.CompareText( JoinPrimary, getCmdGEOUID( 0 ) ) == 0 ) ||
					 ( SysUtils.CompareText( JoinPrimary, getCmdGEOUID( 1 ) ) == 0 )
				   )
					part = getCmdGEOUID( 1 );
				else
					part = JoinPrimary ;

				if ( GisDefs.GisIsWholeWorld( cursorState[ _cursor ].RawExtent ) )
				{
					if ( string.IsNullOrEmpty( sql ) || cursorSql[_cursor].HasSqlFilter )
					{
						if ( oGisDB.IsMSSQL )
						{
  					        // The relation test goes to the server only when it is enabled, a
  					        // shape is given and isServerRelation accepts the lowercased relation
  					        // name.
  					        partOnServer =
				                       isDe9iOnServerSide &&
				                       ( _shape != null ) &&
				                       isServerRelation( ( _de9i ?? "").ToLower() );

							if ( partOnServer )
								oGisDB.sqlQueryOpen(
                                    SysUtils.Format(
										getCmd( 28 ),
										new object[] {
											columnsNames,
											Table,
											relationCode( _de9i ),
											prepareServerShape( this, _shape, _cursor ),
											part
										}
									),
									_cursor
								);
							else
								oGisDB.sqlQueryOpen(
									SysUtils.Format(
										getCmd( 27 ),
										new object[] {
											columnsNames,
											Table,
											part
										}
									),
									_cursor
								);
						}
						else
							oGisDB.sqlQueryOpen(
								SysUtils.Format(
									getCmd( 29 ),
									new object[] {
											nameGeometryTable,
											part
									}
								),
								_cursor
							);
					}
					else
					{
						if ( oGisDB.IsMSSQL )
						{
                            partOnServer =
                                isDe9iOnServerSide &&
                                ( _shape != null ) &&
                                isServerRelation( ( _de9i ?? "").ToLower() );

							if ( partOnServer )
								oGisDB.sqlQueryOpen(
									SysUtils.Format(
										getCmd( 31 ),
										new object[] {
											columnsNames,
											Table,
											escapeQuotes( sql ),
											relationCode( _de9i ),
											prepareServerShape( this, _shape, _cursor ),
											part
										}
									),
									_cursor
								);
							else
								oGisDB.sqlQueryOpen(
									SysUtils.Format(
										getCmd( 30 ),
										new object[] {
											columnsNames,
											Table,
											escapeQuotes( sql ),
											part
										}
									),
									_cursor
								);	
						}
						else
							oGisDB.sqlQueryOpen(
								SysUtils.Format(
									getCmd( 32 ),
									new object[] {
											nameGeometryTable, sql, part
									}
								),
								_cursor
							);
					}
				}
				else
				{
					// The cursor extent is clipped to plus or minus 1e37 before its bounds are
					// printed into the SQL text.
					r1   = GisDefs.GisCommonExtent( cursorState[ _cursor ].Extent, GisDefs.GisExtent( -1e+037, -1e+037,  1e+037, 1e+037 ) );

					if ( string.IsNullOrEmpty( sql ) || cursorSql[_cursor].HasSqlFilter )
					{
						if ( oGisDB.IsMSSQL )
						{
							partOnServer =
                                isDe9iOnServerSide &&
                                ( _shape != null ) &&
                                isServerRelation( ( _de9i ?? "").ToLower() );


							if ( partOnServer )
								oGisDB.sqlQueryOpen(
									SysUtils.Format(
										getCmd( 22 ),
										new object[] {
											columnsNames,
											Table,
											relationCode( _de9i ),
											prepareServerShape( this, _shape, _cursor ),
                                            GisDefs.DotFloatToStr( r1.XMin ),
                                            GisDefs.DotFloatToStr( r1.YMin ),
                                            GisDefs.DotFloatToStr( r1.XMax ),
                                            GisDefs.DotFloatToStr( r1.YMax ),
											part
										}
									),
									_cursor
								);
							else
								oGisDB.sqlQueryOpen(
									SysUtils.Format(
										getCmd( 21 ),
										new object[] {
											columnsNames,
											Table,
                                            GisDefs.DotFloatToStr( r1.XMin ),
                                            GisDefs.DotFloatToStr( r1.YMin ),
                                            GisDefs.DotFloatToStr( r1.XMax ),
                                            GisDefs.DotFloatToStr( r1.YMax ),
											part
										}
									),
									_cursor
								);
						}
						else
							oGisDB.sqlQueryOpen(
								SysUtils.Format(
										getCmd( 23 ),
										new object[] {
											nameGeometryTable,
                                            GisDefs.DotFloatToStr( r1.XMin ),
                                            GisDefs.DotFloatToStr( r1.XMax ),
                                            GisDefs.DotFloatToStr( r1.YMin ),
                                            GisDefs.DotFloatToStr( r1.YMax ),
											part
										}
								),
								_cursor
							);

					}
					else
					{
						if ( oGisDB.IsMSSQL )
						{
							partOnServer =
                                isDe9iOnServerSide &&
                                ( _shape != null ) &&
                                isServerRelation( ( _de9i ?? "").ToLower() );

							if ( partOnServer )
								oGisDB.sqlQueryOpen(
									SysUtils.Format(
										getCmd( 25 ),
										new object[] {
											columnsNames,
											Table,
											escapeQuotes( sql ),
											relationCode( _de9i ),
											prepareServerShape( this, _shape, _cursor ),
                                            GisDefs.DotFloatToStr( r1.XMin ),
                                            GisDefs.DotFloatToStr( r1.YMin ),
                                            GisDefs.DotFloatToStr( r1.XMax ),
                                            GisDefs.DotFloatToStr( r1.YMax ),
											part
										}
									),
									_cursor
								);
							else
								oGisDB.sqlQueryOpen(
									SysUtils.Format(
										getCmd( 24 ),
										new object[] {
											columnsNames,
											Table,
											escapeQuotes( sql ),
                                            GisDefs.DotFloatToStr( r1.XMin ),
                                            GisDefs.DotFloatToStr( r1.YMin ),
                                            GisDefs.DotFloatToStr( r1.XMax ),
                                            GisDefs.DotFloatToStr( r1.YMax ),
											part
										}
									),
									_cursor
								);
						}
						else
							oGisDB.sqlQueryOpen(
								SysUtils.Format(
									getCmd( 26 ),
									new object[] {
											nameGeometryTable,
											sql,
                                            GisDefs.DotFloatToStr( r1.XMin ),
                                            GisDefs.DotFloatToStr( r1.XMax ),
                                            GisDefs.DotFloatToStr( r1.YMin ),
                                            GisDefs.DotFloatToStr( r1.YMax ),
											part
									}
								),
								_cursor
							);
					}
				}

				// IsFetched tells cursorNext that the newly opened query already sits on its first
				// row, so that row is not skipped.
				cursorSql[_cursor].IsEof    = false ;
				cursorSql[_cursor].IsFetched = true ;

				cursorNext( _cursor ) ;
			}
			catch ( Exception )
			{
				cursorSql[_cursor].IsEof = true ;
			}

		}

		/// <summary>
		/// Advances to the next shape to return. Database rows are read first; once they run out,
		/// in-memory candidates follow until none are left, which marks the end. Each shape is
		/// removed from the candidates so it is not returned twice. Deleted shapes are skipped when
		/// requested, and some shapes are checked against the scope. Any exception marks the cursor
		/// as at its end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void cursorNext(
					[In] [DefaultParameterValue( 0 )]  int _cursor
				)
	    {
		    try
		    {
				while( !cursorEof( _cursor ) )
				{
					cursorSql[  _cursor ].CurrentShape = null ;

			        // The database cursor moves only when it was not just positioned by
			        // cursorFirst.
			        if( !oGisDB.sqlQueryEof( _cursor ) && !cursorSql[_cursor].IsFetched )
						oGisDB.sqlQueryMoveNext( _cursor );

					cursorSql[_cursor].IsFetched       = false ;

		            if( !oGisDB.sqlQueryEof( _cursor ) )
					{
		                readShape( _cursor );
						// A row that produced no shape (null after getEdited) is skipped and the
						// loop reads the next one.
						if ( cursorSql[ _cursor ].CurrentShape == null )
							continue ;
					}

					if ( cursorSql[ _cursor ].CurrentShape == null )
					{		
						cursorSql[  _cursor ].CurrentShape = nextCandidate( _cursor ) ;
						if ( cursorSql[  _cursor ].CurrentShape == null )
						{
							cursorSql[_cursor].IsEof = true ;
							return ;
						}
					}

					removeCandidate( _cursor, cursorSql[  _cursor ].CurrentShape ) ;

					if ( !cursorState[ _cursor ].SkipDeleted ||
						 !cursorSql[  _cursor ].CurrentShape.IsDeleted
						)
					{	
						// The scope test runs only for editable shapes, unexpanded SQL tokens, a
						// relation shape, or smart-sized shapes during painting. In the other
						// cases the shape is accepted as the query returned it.
						if (
							( cursorSql[  _cursor ].CurrentShape.IsEditable ||
							  cursorSql[_cursor].HasSqlFilter ||
							  ( cursorState[ _cursor ].Shape != null ) ||
							  ( ( Viewer != null ) && Viewer.InPaint &&
							    ( cursorSql[  _cursor ].CurrentShape.SmartSize != 0 )
							  )
							) && !isInScope( cursorSql[  _cursor ].CurrentShape, _cursor )
						   ) continue ;

						// MSJET scans without a query text always test scope in memory, even when
						// the test above did not apply.
						if ( oGisDB.IsMSJET &&
						     string.IsNullOrEmpty( cursorState[ _cursor ].Query ) &&
						     !isInScope( cursorSql[  _cursor ].CurrentShape, _cursor )
						   ) continue ;

						return ;
					}
				}
			}
			catch ( Exception )
			{
				cursorSql[_cursor].IsEof = true ;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool cursorEof(
					[In] [DefaultParameterValue( 0 )]  int  _cursor
			 	)
		{
			bool result ;

		    result = cursorSql[_cursor].IsEof ;
		    return result ;
		}

		/// <summary>
		/// Returns the cursor's own current shape when there is one, otherwise whatever the base
		/// class holds for that cursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override DRAROVEL_Shape cursorShape(
					[In] [DefaultParameterValue( 0 )]  int  _cursor
				)
		{
			DRAROVEL_Shape result ;

		    if( cursorSql[  _cursor ].CurrentShape != null )
		        result = cursorSql[  _cursor ].CurrentShape ;
			else
				result = base.cursorShape( _cursor );

			return result ;
			}
		#endregion Overrides

		#region CTOR & DTOR

			/// <summary>
			/// Marks the layer as persistent and exportable in addition to any subtype flags set by
			/// the base constructor.
			/// </summary>
			[MethodImpl( MethodImplOptions.NoInlining )]
			public DRAROVEL_LayerSqlSwAbstract()  
				: base()
			{
				FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent |  DRAROVEL_LayerSubType.gisLayerSubTypeExportable;
			}

			/// <summary>
			/// Disposed_ makes repeated Dispose calls harmless: base.Dispose runs only the first
			/// time.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override void Dispose()
			{
				if ( !Disposed_ )
				{
					base.Dispose();
					Disposed_ = true;
				}
			}
		#endregion CTOR & DTOR

		#region Public overrides

		/// <summary>
		/// Creates the layer's tables. With a path, a temporary object of the same concrete type
		/// connects to that path, copies the SQL-execute handler, creates the master table, drops
		/// any existing layer, creates the table, and is disconnected and freed in finally. Without
		/// a path, this object does the same but skips the drop. Read-only layers do nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Build(
			[In] string _path    ,
			[In] DRAROVEL_Extent _extent ,
			[In] DRAROVEL_ShapeType _type  ,
			[In] DRAROVEL_DimensionType _dim
		)
		{
		    if( !isReadOnly )
			{
				if ( !string.IsNullOrEmpty( _path ) )
				{
		            // Activator.CreateInstance needs a public parameterless constructor on the
		            // concrete subclass.
		            DRAROVEL_LayerSqlSwAbstract o  = Activator.CreateInstance( GetType() ) as DRAROVEL_LayerSqlSwAbstract ;
		            try
		            {
                        o.Path = _path;
                        o.oGisDB.set_OnSQLExecute( oGisDB.get_OnSQLExecute() );

                        o.macroConnect();

						try
						{
							try
							{
								o.macroMasterCreate();
							}
							catch ( Exception )
							{
							}
							try
							{
								o.macroTableDrop();
							}
							catch ( Exception )
							{
							}

							o.macroTableCreate(
								_extent,
								_type
							);
						}
						finally
						{
						   o.macroDisconnect();
						}
					}
					finally
					{
                        object obj = o ;           
                        GisDefs.FreeObject( ref obj );
                        o = obj as DRAROVEL_LayerSqlSwAbstract ;
					}
				}
				else
				{
 		            macroConnect();
					try
					{
						try
						{
							macroMasterCreate();
						}
						catch ( Exception )
						{
						}
						macroTableCreate(
							_extent,
							_type
						);
					}
					finally
					{
					    macroDisconnect();
					}
				}
		    }
		}

		/// <summary>
		/// Replaces this layer's contents with shapes from _layer. It drops any existing table,
		/// rebuilds it, copies and creates the fields, then writes each matching shape as an
		/// import. The master row is updated from the collected extent and type. Afterwards it
		/// disconnects and reopens this layer, releasing progress events whatever happens.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void ImportLayer(
					[In] DRAROVEL_LayerVector _layer  ,
					[In] DRAROVEL_Extent _extent ,
					[In] DRAROVEL_ShapeType _type  ,
					[In] string _scope ,
					[In] bool _truncated 
				)
		{
			DRAROVEL_Shape              shp         ;
			DRAROVEL_Shape              tmp_shp     ;
			DRAROVEL_LayerVectorEnumerator tmp_enum ;

			uint    tmpBusyCounter = 0;
			DRAROVEL_ShapeType      tmpShapeType ;
			int       maxshpsize     ;
			// Local value that shadows the lastUid field: the source layer's last uid, used only
			// as the progress total.
			int       lastUid        ;
			bool      cancel ;
			if( !isReadOnly )
			{
				if( _layer != null )
				{
					bool firstt = false ;
					lastUid                     = _layer.GetLastUid();
					cancel                      = false ;

					// The layer path text doubles as the connection parameter list.
					FSQLParameters.Text         = Path ;
					Extent                      = _layer.Extent ;
					tmpShapeType                = _type ;
					firstt                          = true ;

					if ( _layer.Viewer != null )
						_layer.Viewer.BusyPrepare( _layer, SysUtils.Format( GisResource.GIS_RS_BUSY_SAVE, new object[] { Name } ) );

					if ( AssignedEventBusy() )
						FireEventBusy( _layer, new DRAROVEL_BusyEventArgs( -1, -1, cancel ) );

					try
					{
						// drop LAYER if exists
						try
						{
							macroConnect();
							macroTableDrop();
							macroDisconnect();
						}
						catch ( Exception )
						{
				        }

						// Builds with an empty extent; the real extent is computed from the
						// imported shapes and written by macroMasterUpdate.
						Build( Path, GisDefs.GisExtent( 0, 0 , 0 ,0 ), _type, _layer.DefaultDimension );

						macroConnect();

						Fields.Clear();

						// import structure
						ImportStructure( _layer );


						try
						{
						   maxshpsize = SysUtils.StrToInt( getCmd( 67 ) );
						}
						catch
						{
						   maxshpsize = 16;
						}

						PrepareExportFieldNames( maxshpsize );

						// create all fields
						macroTableAlter( this );

						macroUpdateStart( ) ;

						 try
						 {
							tmp_enum = _layer.Loop(_extent,_scope).GetEnumerator() ;
							try
							{
							   while( tmp_enum.MoveNext() )
							   {
							       shp      = tmp_enum.GetCurrent() ;
							       tmp_shp  = shp.PrepareExportShape( CS, _extent, _truncated, true ) ;
							       if( tmp_shp != null )
							       try
							       {
									   if( !tmp_shp.IsDeleted  )
										   if( ( tmp_shp.ShapeType == tmpShapeType ) ||
											   ( _type == DRAROVEL_ShapeType.gisShapeTypeUnknown )
											 )
										   {
											   // The first accepted shape sets the extent and the
											   // shape type, so with an Unknown _type the master
											   // row records the first shape's type. Later shapes
											   // only enlarge the extent.
											   if( firstt )
											   {
													Extent   = tmp_shp.Extent ;
													tmpShapeType = tmp_shp.ShapeType ;
													firstt   = false;
											   }
											   else
											   {
													Extent      = GisDefs.GisMaxExtent( Extent, tmp_shp.Extent ) ;
											   }

						                       macroShapeUpdate( tmp_shp, true ) ;
										   }
							       }
							       finally
							       {
									   // PrepareExportShape may return a converted copy; only that
									   // copy is freed, never the source shape.
									   if( !Equals( shp, tmp_shp ) )
									   {
										   { object obj = tmp_shp ;           GisDefs.FreeObject( ref obj ) ; tmp_shp = obj as DRAROVEL_Shape; }
									   };
							       }

							       // The counter is checked before it is incremented, so progress
							       // fires on the 2nd, 102nd, 202nd shape and so on. A cancel from
							       // the viewer stops the loop, but the finally block still
							       // updates the master row.
							       if( ( tmpBusyCounter % 100 ) == 1 ) 
							       {
										if ( _layer.Viewer != null )
										{
										    _layer.Viewer.BusyShake( _layer, shp.Uid, lastUid, ref cancel ) ;
											if ( cancel )
												break ;
									    };

										if (AssignedEventBusy())
											FireEventBusy(
                                                _layer,
                                                new DRAROVEL_BusyEventArgs(
                                                    shp.Uid,
                                                    lastUid,
                                                    cancel
                                                )
                                            );
	                                };

							       tmpBusyCounter = tmpBusyCounter + 1 ;
							   }
							} finally { tmp_enum.Free(); }
						 }
						 finally
						 {
							macroMasterUpdate( Extent, tmpShapeType, "" ) ;
							macroUpdateEnd() ;

							// On MSSQL, template 36 is executed after the batch; a failure there
							// is ignored.
							FIsModified = false ;
							if ( oGisDB.IsMSSQL )
							try
							{
								oGisDB.sqlExec(
									SysUtils.Format(
										getCmd( 36 ),
										new object[] {
											currTable
										}
									)
								);
							}
		                    catch ( Exception )
		                    {
						    }
						}
					}
					finally
					{
						// cleanup ( disconnect from layer )
						try
						{
							macroDisconnect();

							Items.Clear();
							Fields.Clear();

							FIsModified = false ;
							// Clearing FIsOpened before Open makes the layer open again from the
							// newly written tables.
							FIsOpened = false ;
							Open() ;
						}
						catch ( Exception )
						{
						}
						if ( _layer.Viewer != null )
						{
						     _layer.Viewer.BusyRelease( _layer ) ;
						}
				        if ( AssignedEventBusy() )
							FireEventBusy( _layer, new DRAROVEL_BusyEventArgs( -1, -1, cancel ) );
					}
				}
			}
		}

		/// <summary>
		/// Appends shapes from _layer to the existing table without dropping it. It aligns field
		/// names and structure with MergeStructure, then writes each matching shape as an import
		/// and updates the master row with the grown extent.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void MergeLayer(
					[In] DRAROVEL_LayerVector _layer,
					[In] DRAROVEL_Extent _extent,
					[In] DRAROVEL_ShapeType _type,
					[In] string _scope,
					[In] bool _truncated,
					[In] bool _restrict
			)
		{
			DRAROVEL_Shape                   shp         ;
			DRAROVEL_Shape                   tmp_shp     ;
			DRAROVEL_LayerVectorEnumerator     tmp_enum    ;
			uint    bk          ;
			bool tmpAssigned = false;
			DRAROVEL_ShapeType      tmpShapeType ;
			int       maxshpsize   ;
			bool      cancel       = false ;
		    int tmpLastUid           ;
			if( !isReadOnly )
			{
				if( _layer != null )
				{
					FSQLParameters.Text  = Path ;

					macroConnect();

					tmpLastUid = _layer.GetLastUid();

					Extent                      = Extent    ;
				    // A whole-world extent counts as unset, so the first merged shape replaces it;
				    // otherwise shapes enlarge the current extent.
				    if( GisDefs.GisIsWholeWorld( Extent ) )tmpAssigned = true; else tmpAssigned = false;
					bk                           = 0         ;
					tmpShapeType                = _type     ;

					if ( _layer.Viewer != null )
						_layer.Viewer.BusyPrepare( _layer, SysUtils.Format( GisResource.GIS_RS_BUSY_SAVE, new object[] { Name } ) );

					if ( AssignedEventBusy() )
						FireEventBusy( _layer, new DRAROVEL_BusyEventArgs( -1, -1, cancel ) );

			try
			{
						try
						{
						   maxshpsize = SysUtils.StrToInt( getCmd( 67 ) ) ;
						}
						catch
						{
						   maxshpsize = 16;
						}

						PrepareExportFieldNames( maxshpsize );

						// check table structure in target table
						_layer.PrepareExportFieldNames( maxshpsize, !Equals( this, _layer ) );
						MergeStructure( _layer, _restrict, true );

						macroUpdateStart( ) ;

						 try
						 {
							tmp_enum = _layer.Loop(_extent,_scope).GetEnumerator() ;
							try
							{
							   while( tmp_enum.MoveNext() )
							   {
							       shp      = tmp_enum.GetCurrent() ;
							       tmp_shp  = shp.PrepareExportShape( CS, _extent, _truncated, true ) ;
							       if( tmp_shp != null )
							       try
							       {
									   if( ( !tmp_shp.IsDeleted ) &&
									       ( ( tmp_shp.ShapeType == tmpShapeType ) ||
										     ( tmpShapeType == DRAROVEL_ShapeType.gisShapeTypeUnknown ) )
									     )
									   {
										   if( tmpAssigned )
										   {
											  Extent      = tmp_shp.Extent ;
											  tmpAssigned = false;
									       }
										   else
										   {
										      Extent      = GisDefs.GisMaxExtent( Extent, tmp_shp.Extent ) ;
										   }

						               macroShapeUpdate( tmp_shp, true ) ;
								   }
							       }
							       finally
							       {
									   if( !Equals( shp, tmp_shp ) )
									   {
									     { object obj = tmp_shp ;           GisDefs.FreeObject( ref obj ) ; tmp_shp = obj as DRAROVEL_Shape; }
									   };
							       }

							       // Same progress cadence as ImportLayer: checked before
							       // incrementing, so it fires on the 2nd, 102nd shape and so on,
							       // with cancel ending the loop.
							       if( ( bk % 100 ) == 1 ) 
							       {
										if ( _layer.Viewer != null )
										{
										    _layer.Viewer.BusyShake( _layer, shp.Uid, tmpLastUid, ref cancel ) ;
											if ( cancel )
												break ;
									    };
										if (AssignedEventBusy())
		                                    FireEventBusy(
                                                _layer,
                                                new DRAROVEL_BusyEventArgs(
                                                                  shp.Uid,
                                                                  tmpLastUid,
                                                                  cancel
                                                                )
                                            );
	                                };

							       bk = bk + 1 ;
							   }
							} finally { tmp_enum.Free(); }
						 }
						 finally
						 {
							macroMasterUpdate( Extent, tmpShapeType, Table ) ;

							macroUpdateEnd() ;
							if ( oGisDB.IsMSSQL )
							try
							{
								oGisDB.sqlExec(
									SysUtils.Format(
										getCmd( 36 ),
										new object[] {
											currTable
										}
									)
								);
							}
		                    catch ( Exception )
		                    {
						    }

							FIsModified = false ;
						}
			}
			finally
			{
						if ( _layer.Viewer != null )
					{
						     _layer.Viewer.BusyRelease( _layer ) ;
					}
				        if ( AssignedEventBusy() )
							FireEventBusy( _layer, new DRAROVEL_BusyEventArgs( -1, -1, cancel ) );
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ReStructure() 
		{
		   macroQueryStructure();
		}

		/// <summary>
		/// Lists the layers in the master table as names with their shape type stored as the object
		/// value. MSJET rows and unrecognised codes map to point. Any error ends the listing
		/// quietly, so the caller may get a partial or empty list, which it owns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override  TStrings GetAvailableLayers(
					)
		{
		    DRAROVEL_ShapeType type           ;
		    TStrings    result         ;
		    string  s          ;
			string s1;

		    result                     = new TStringList() ;
		    try
		    {
		        macroConnect() ;
				try
				{
					try
					{
						if ( oGisDB.IsMSJET )
							oGisDB.sqlQueryOpen(
	                              SysUtils.Format(
										prepareCommand( getCmd( 49 ) ),
										new object[] {
											getCmd( 78 ) // tableMaster
										}
								  ),
								  0
							);
						else
							oGisDB.sqlQueryOpen(
	                              SysUtils.Format(
										prepareCommand( getCmd( 49 ) ),
										new object[] {
											getCmd( 79 ) // tableMaster
										}
			                      ),
			                   0
							   );

				        while ( !oGisDB.sqlQueryEof( 0 ) )
				        {
					        s  = Convert.ToString( oGisDB.sqlQueryGetFieldById( 0, 0 ) ) ;
							s1 = Convert.ToString( oGisDB.sqlQueryGetFieldById( 1, 0 ) ) ;
							if( oGisDB.IsMSJET )
								type = DRAROVEL_ShapeType.gisShapeTypePoint ;
							else if ( ( s1 == "4294967280" ) || ( s1 == "-16" ))
									type = DRAROVEL_ShapeType.gisShapeTypePoint ;
							else if ( s1 == "4294967284")
									type = DRAROVEL_ShapeType.gisShapeTypeArc ;
							else if ( s1 == "4294967288")
									type = DRAROVEL_ShapeType.gisShapeTypePolygon ;
							else if ( s1 == "4294967297")
									type = DRAROVEL_ShapeType.gisShapeTypeComplex ;
							else
									type = DRAROVEL_ShapeType.gisShapeTypePoint ;

							result.AddObject( s, (int)type ) ;
					        oGisDB.sqlQueryMoveNext( 0 ) ;
				        }
				    }
				    catch ( Exception )
				    {
				    }
				}
			    finally
			    {
			        oGisDB.sqlQueryClose   ( 0 ) ;
		            macroDisconnect();
			    }
			}
			catch ( Exception )
			{
			}

		    return result ;
		}

		/// <summary>
		/// Finds a shape by uid. It tries the in-memory layer first, then the cursor's current
		/// shape, then walks the cursor forward. As a last step it reopens the cursor on a uid
		/// window through template 64; for _uid 500 that covers 500 to 600. The cursor's position
		/// changes along the way.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override DRAROVEL_Shape GetShape(
					[In] int _uid,
					[In] int _cursor
				)
	    {
			DRAROVEL_Shape result  ;
			bool        found = false ;

		    result = base.GetShape( _uid, _cursor ) ;
		    if ( result == null )
			{
				if( ( cursorShape( _cursor ) != null ) && ( cursorShape( _cursor ).Uid == _uid ) )
				{
					result = cursorShape( _cursor ) ;
				}
				else
				{
					while ( !cursorEof( _cursor ) )
					{
			        	cursorNext( _cursor ) ;
			        	if( ( cursorShape( _cursor ) != null ) && ( cursorShape( _cursor ).Uid == _uid ) )
			        	{
			        		result = cursorShape( _cursor ) ;
			        		found = true ;
			        		break ;
			        	}
		        	}

					if ( !found )
					{
			        	// IsUidSearch makes cursorFirst order by the qualified uid; it is cleared
			        	// in finally so later scans use their normal ordering.
			        	cursorSql[_cursor].IsUidSearch = true  ;

			        	try
			        	{
							cursorFirst(
								_cursor,
								false,
								GisDefs.GisWholeWorld(),
								SysUtils.Format(
									getCmd( 64 ),
									new object[] {
										getCmdGEOUID( 1 ),
										_uid,
										getCmdGEOUID( 1 ),
										_uid + 100
									}
								),
								null,
								"",
								true
							);
						}
						finally
						{
				        	cursorSql[_cursor].IsUidSearch = false ;
						}
			        	if( ( cursorShape( _cursor ) != null ) && ( cursorShape( _cursor ).Uid == _uid ) )
			        	{
			        		result = cursorShape( _cursor ) ;
			        	}
					}
				}
			}

			return result ;
		}

		/// <summary>
		/// The larger of the base value and macroUidLast, which is one past the largest stored uid,
		/// or 0 when that cannot be read.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetLastUid(
					)
		{
			int result , t   ;

			t          = macroUidLast() ;
	        result     = base.GetLastUid() ;
	        if ( t > result )
	            result = t   ;

			return result ;
		}

		/// <summary>
		/// Reserves a row in the database and returns its uid, or -1 for a read-only layer.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override int GetNewUid(
					)
		{
			int result   ;

			result = macroUidReserve() ;

			return result ;
		}

		/// <summary>
		/// Writes every modified in-memory shape: deleted ones are removed, the rest updated in
		/// place. It first aligns table columns with macroTableAlter. The master row is updated
		/// only if at least one shape was written. Afterwards Items is cleared and the structure
		/// reloaded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void SaveData(
					)
		{
			DRAROVEL_Shape              shp       ;
			int                     cnt, i    ;
			uint      t                       ;
			bool                    bndAss    ;
			int                     tot       ;
			bool cancel = default ;
		    if( !isReadOnly )
			{
				iCodePage      = CodePage;
				iOutCodePage   = OutCodePage;
				iJoinCodePage  = JoinCodePage;

				base.SaveData() ;
				t = 0 ;
				tot = Items.Count ;
				cancel = false ;

				if ( Viewer != null )
				{
		            Viewer.BusyPrepare( this, SysUtils.Format( GisResource.GIS_RS_BUSY_SAVE, new object[] { Name } ) );
				}

				try
				{
					macroConnect() ;
					macroTableAlter( this );

					bndAss   = true;
					macroUpdateStart( ) ;
					try
					{
						cnt = Items.Count-1;

						for( i = 0 ; i <= cnt ; i++ )
						{
							shp = Items[ i ] as DRAROVEL_Shape;
							if ( shp.IsModified )
			            	{

				                if ( shp.IsDeleted )
				                {
				                    macroShapeDelete( shp.Uid );
				                }
				                else
				                 {
					                if ( bndAss )
									{
										// A NoWorld or WholeWorld extent counts as unset, so the
										// first written shape replaces it before later shapes
										// enlarge it.
										if( ( GisDefs.GisIsNoWorld( Extent )  ) ||
											( GisDefs.GisIsWholeWorld( Extent ) )
										  )
											Extent     = shp.Extent ;

			                        	bndAss = false ;
					               	}

									Extent = GisDefs.GisMaxExtent( Extent, shp.Extent ) ;

				   	               	macroShapeUpdate( shp, false ) ;

									t = t + 1 ;

									// t is incremented before the check, so progress fires on the
									// 1st, 101st, 201st updated shape, reporting position i + 1 of
									// all items. Cancel stops the loop, but the finally block
									// still runs.
									if ( ( t % 100 ) == 1 )
				 					if ( Viewer != null )
									{
					                    Viewer.BusyShake( this, i + 1, tot, ref cancel );
					                    if ( cancel )
					                        break ;
					                }
	                			}
                			} // modified?
						}
					}
					finally
					{
						if ( !bndAss )
							macroMasterUpdate( Extent, DefaultShapeType, Table ) ;
						Items.Clear();

						macroUpdateEnd() ;

						macroQueryStructure();

						FIsModified = false ;
					}
				}
				finally
				{
					if ( Viewer != null )
					{
		                Viewer.BusyRelease( this ) ;
					}
				}
		    }
		}

		/// <summary>
		/// Closes query slot 0 and table slots 0 and 1 after the base class goes dormant; the
		/// connection itself is not closed here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dormant(
					)
		{
			base.Dormant();

		    oGisDB.sqlQueryClose   ( 0 ) ;
		    oGisDB.sqlTableClose   ( 0 ) ;
		    oGisDB.sqlTableClose   ( 1 ) ;
		}
		#endregion Public overrides

		/// <summary>
		/// RuntimeHelpers.RunClassConstructor runs the type initializer of GisLayerSqlSw, if it has
		/// not run yet, before this class is first used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSqlSwAbstract()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlSw ).TypeHandle );
		}

        #region Private

        /// <summary>
        /// Moves a bound outward by one unit of its last decimal digit. For 12.345, e = 6 - 3 = 3,
        /// so direction -1 gives 12.344 and direction 1 gives 12.346. Without a dot, Pos returns 0
        /// and e is the whole length, so 120 moves by 0.001. Any other direction returns the parsed
        /// value unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private double adjustBound([In] string _value, [In] int _direction)
        {
            double result;
            int e = (_value?.Length ?? 0) - Borland.Delphi.Units.System.Pos(@".", _value);
            if (_direction == 1)
                result = SysUtils.StrToFloat(_value) + System.Math.Pow(10, -e);
            else
                if (_direction == -1)
                result = SysUtils.StrToFloat(_value) - System.Math.Pow(10, -e);
            else
                result = SysUtils.StrToFloat(_value);
            return result;
        }

        /// <summary>
        /// Doubles every single quote by scanning from the end, so each insertion does not shift
        /// positions still to be visited. For example, a'b becomes a''b. Null or empty input
        /// returns unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private string escapeQuotes([In] string _sql)
        {
            string result;
            int b;
            string c = _sql;
            b = (c ?? "").Length;
            if (b >= 1)
                do
                {
                    if (c[b - 1] == '\'')
                        Borland.Delphi.Units.System.InsertString(@"'", ref c, b);
                    b--;
                }
                while (b != 0);
            result = c;
            return result;
        }

        /// <summary>
        /// True for any non-empty text other than the listed SQL keywords, compared
        /// case-sensitively; null or empty text gives false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private bool isServerRelation([In] string _relation)
        {
            bool result = false;
            if (!string.IsNullOrEmpty(_relation))
            {
                int c;
                if (_relation != @"SELECT" && _relation != @"INSERT" && _relation != @"UPDATE" && _relation != @"DELETE" && _relation != @"CREATE" && _relation != @"ALTER" && _relation != @"DROP" && _relation != @"GRANT" && _relation != @"REVOKE" && _relation != @"BEGIN" && _relation != @"SET" && _relation != @"EXECUTE" && _relation != @"ADD USER" && _relation != @"REMOVE USER" && _relation != @"ADD TABLE" && _relation != @"REMOVE TABLE")
                    c = 0;
                else
                    c = 1;
                result = c == 0;
            }

            return result;
        }

        /// <summary>
        /// Maps a relation name to the numeric code passed to the server-side FILTER function.
        /// Names are matched exactly, and anything unlisted, null or empty gives an empty string.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private string relationCode([In] string _relation)
        {
            var result = "";
            if (!string.IsNullOrEmpty(_relation))
            {
                if (_relation == @"Directed contains")
                    result = @"1";
                else
                    if (_relation == @"Filter")
                    result = @"2";
                else
                    if (_relation == @"Contains")
                    result = @"3";
                else
                    if (_relation == @"Disjoint")
                    result = @"4";
                else
                    if (_relation == @"Equals")
                    result = @"5";
                else
                    if (_relation == @"Inside")
                    result = @"6";
                else
                    if (_relation == @"Intersects")
                    result = @"7";
                else
                    if (_relation == @"Nearest Neighbor")
                    result = @"8";
                else
                    if (_relation == @"Relate")
                    result = @"9";
                else
                    if (_relation == @"Touches")
                    result = @"10";
                else
                    if (_relation == @"Within")
                    result = @"11";
                else
                    if (_relation == @"WithinDistance")
                    result = @"12";
                else
                    result = "";
            }

            return result;
        }

        /// <summary>
        /// Uploads _shape to the randomName scratch table and returns its stored geometry value as
        /// text for use in a server-side filter. It runs templates 10, 12, 46, 47 and 45 and always
        /// repeats 10 and 12 in finally. cursorFirst calls it while building the query arguments,
        /// before sqlQueryOpen reuses the same cursor slot. The result is null when no row comes
        /// back.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static private string prepareServerShape(
            [In] DRAROVEL_LayerSqlSwAbstract _layer,
            [In] DRAROVEL_Shape _shape,
            [In] int _cursor)
        {
            string result = default;
            try
            {
                _layer.oGisDB.sqlExec(
                    SysUtils.Format(
                        _layer.getCmd(10),
                        new object[] { _layer.randomName }
                    )
                );
            }
            catch (Exception)
            {
            }

            try
            {
                _layer.oGisDB.sqlExec(
                    SysUtils.Format(
                        _layer.getCmd(12),
                        new object[] { _layer.randomName }
                    )
                );
            }
            catch (Exception)
            {
            }

            try
            {
                _layer.oGisDB.sqlExec(
                    SysUtils.Format(
                        _layer.getCmd(46),
                        new object[] {
                            GisGeometryFactory.GisExportWKB2Hex(_shape),
                            _layer.randomName
                        }
                    )
                );
                _layer.oGisDB.sqlExec(
                    SysUtils.Format(
                        _layer.getCmd(47),
                        new object[] {
                            _layer.randomName,
                            _layer.randomName
                        }
                    )
                );

                _layer.oGisDB.sqlQueryOpen(
                    SysUtils.Format(
                        _layer.getCmd(45),
                        new object[] {
                            _layer.randomName,
                            @" "
                        }
                    ),
                    _cursor
                );

                if (!_layer.oGisDB.sqlQueryEof(_cursor) )
                {
                    // The value is read through getCmdGEOMETRY(0), the plain geometry column from
                    // template 85, and the cursor is closed once it has been read.
                    result = Convert.ToString(_layer.oGisDB.sqlQueryGetField(_layer.getCmdGEOMETRY(0), _cursor));
                    _layer.oGisDB.sqlQueryClose(_cursor);
                }
            }
            finally
            {
                try
                {
                    _layer.oGisDB.sqlExec(
                        SysUtils.Format(
                            _layer.getCmd(10),
                            new object[] { _layer.randomName }
                        )
                    );
                }
                catch (Exception)
                {
                }

                try
                {
                    _layer.oGisDB.sqlExec(
                        SysUtils.Format(
                            _layer.getCmd(12),
                            new object[] { _layer.randomName }
                        )
                    );
                }
                catch (Exception)
                {
                }
            }

            return result;
        }

        #endregion Private

    }
}
