/*
 * Lets a layer read and write geometry and attribute fields through a database object
 * (`DRAROVEL_DbAdo`) that the constructor creates, the layer owns and `Dispose` frees. Each read
 * is keyed by a cursor index. Raw geometry is parsed into a temporary shape, copied into that
 * cursor's reusable per-type shape object, and exposed as `CurrentShape`. Writes build a select
 * command filtered by uid, then pass geometry as WKB. A nested class-info type registers the layer
 * and creates instances of it.
 */
using LorlaRel.NDK.Units ;
using Borland.Delphi ;
using System ;
using System.Runtime.InteropServices ;
using Borland.Vcl.Units ;
using Borland.Vcl;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   External database layer via ADO.
    /// </summary>
	[Borland.Delphi.TUnitName( "LorlaRel.NDK.GisLayerSqlSdeAdo" )]
public class DRAROVEL_LayerSqlSdeAdo : DRAROVEL_LayerSqlSdeAbstract
{
    #pragma warning disable 1591

    /// <summary>
    /// Caches the chosen uid command index in `fixGEOUID`. While it is negative, the database picks
    /// between candidate commands 0 and 1, and the chosen index is stored. The cache is per layer,
    /// not per cursor, so the first cursor queried decides for all of them. For example, if the
    /// database returns 1, every later call returns `getCmdGEOUID(1)` without querying again.
    /// </summary>
    protected internal override string sqlQueryNameGEOUID( [In]int _cursor )
    {
       string
          result ;

       if ( this.fixGEOUID < 0 )
         fixGEOUID = this.oGisDB.sqlQueryNameGEOUID( this.getCmdGEOUID(  0 ),
                                                     this.getCmdGEOUID(  1 ),
                                                     _cursor
                                                   );
       result = this.getCmdGEOUID(  fixGEOUID  ) ;
       return result;
    }

    [return: Borland.Vcl.OleVariant]
    protected internal override object sqlQueryGetGEOUID( [In]int _cursor )
    {
       object
          result ;

       // The uid column name is resolved first, so the first call may also fix the cached command
       // index.
       result = this.oGisDB.sqlQueryGetGEOUID( this.sqlQueryNameGEOUID(  _cursor  ), _cursor );
       return result;
    }

    [return: Borland.Vcl.OleVariant]
    protected internal override object sqlQueryGetNUMOFPTS( [In]int _cursor )
    {
       object
          result ;

       // The point count is read as an ordinary field, with no special handling.
       result = this.oGisDB.sqlQueryGetField( this.getCmdNUMOFPTS(  ), _cursor );
       return result;
    }

    protected internal override void sqlQueryGetGeometry( [In]int _uid,
                                                          [In]DRAROVEL_ShapeType _shapetype,
                                                          [In]int _points,
                                                          [In]int _cursor
                                                        )
    {
       object
          o1 ;
      object tmp ;

       // The empty string and `false` are passed unchanged to the database.
       o1 = this.oGisDB.sqlQueryGetGeomVAR( this.getCmdGEOMETRY(  ),
                                             "",
                                             _cursor,
                                             false
                                           );
       // The cursor's previous shape is freed before any new one is assigned, so each cursor owns
       // at most one parsed shape at a time.
       tmp = cursorSql[_cursor].CurrentShape ;
       GisDefs.FreeObject( ref tmp ) ;
       cursorSql[_cursor].CurrentShape = tmp as DRAROVEL_Shape ;
       try
       {
         // SDE binary storage needs the caller's shape type, point count and uid to decode. Any
         // other storage is treated as WKB.
         if ( this.storTypeIsSdeBinary(  ) )
           cursorSql[_cursor].CurrentShape = this.createFromSCB(  o1, _shapetype, _points, _uid  );
         else
           cursorSql[_cursor].CurrentShape = GisGeometryFactory.GisCreateShapeFromWKB( o1 );
       }
       catch ( Exception ex )
       {
         // A parse failure is not rethrown. The partly built shape is freed, and the Delphi
         // exception object is set only while that cleanup runs.
         Borland.Delphi.Units.System.ExceptionObject = ex;
         tmp = cursorSql[_cursor].CurrentShape ;
         GisDefs.FreeObject( ref tmp ) ;
         cursorSql[_cursor].CurrentShape = tmp as DRAROVEL_Shape ;
         Borland.Delphi.Units.System.ExceptionObject = null;
       }

       if ( cursorSql[_cursor].CurrentShape != null )
       {
         // Each shape type is recreated into the cursor's own object of that type. Only after that
         // is the freshly parsed shape freed, because Recreate reads from it. CurrentShape then points at
         // that per-cursor object.
         switch ( cursorSql[_cursor].CurrentShape.ShapeType )
         {
           case DRAROVEL_ShapeType.gisShapeTypePoint :
             cursorSql[_cursor].PointShape.Recreate( cursorSql[_cursor].CurrentShape,
                                                        null,
                                                        false,
                                                        _uid,
                                                        this
                                                      );
             tmp = cursorSql[_cursor].CurrentShape ;
             GisDefs.FreeObject( ref tmp ) ;
             cursorSql[_cursor].CurrentShape = tmp as DRAROVEL_Shape ;
             cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PointShape;
             break;
           case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
             cursorSql[_cursor].MultiPointShape.Recreate( cursorSql[_cursor].CurrentShape,
                                                        null,
                                                        false,
                                                        _uid,
                                                        this
                                                      );
             tmp = cursorSql[_cursor].CurrentShape ;
             GisDefs.FreeObject( ref tmp ) ;
             cursorSql[_cursor].CurrentShape = tmp as DRAROVEL_Shape ;
             cursorSql[_cursor].CurrentShape = cursorSql[_cursor].MultiPointShape;
             break;
           case DRAROVEL_ShapeType.gisShapeTypeArc :
             cursorSql[_cursor].ArcShape.Recreate( cursorSql[_cursor].CurrentShape,
                                                        null,
                                                        false,
                                                        _uid,
                                                        this
                                                      );
             tmp = cursorSql[_cursor].CurrentShape ;
             GisDefs.FreeObject( ref tmp ) ;
             cursorSql[_cursor].CurrentShape = tmp as DRAROVEL_Shape ;
             cursorSql[_cursor].CurrentShape = cursorSql[_cursor].ArcShape;
             break;
           case DRAROVEL_ShapeType.gisShapeTypePolygon :
             cursorSql[_cursor].PolygonShape.Recreate( cursorSql[_cursor].CurrentShape,
                                                       null,
                                                       false,
                                                       _uid,
                                                       this
                                                      );
             tmp = cursorSql[_cursor].CurrentShape ;
             GisDefs.FreeObject( ref tmp ) ;
             cursorSql[_cursor].CurrentShape = tmp as DRAROVEL_Shape ;
             cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PolygonShape;
             break;
           default :
             // Any other shape type leaves the cursor with no current shape.
             cursorSql[_cursor].CurrentShape = null;
             break;
         }
       }
    }

    /// <summary>
    /// A uid filter of -1 is used when building the select command for appending a record.
    /// </summary>
    protected internal override void sqlTableAppend( [In]int _id, [In]string _table )
    {
       string
          s1 ;

       s1 = this.prepareSelectCommand(  _table, this.prepareFilterUid(  _table, -1  )  );
       this.oGisDB.sqlTableAppend( _id, s1 );
    }

    /// <summary>
    /// The select command is filtered to the single record whose uid is `_uidVal`.
    /// </summary>
    protected internal override void sqlTableOpenWrite( [In]int _id,
                                                        [In]string _table,
                                                        [In]string _uidCol,
                                                        [In]int _uidVal
                                                      )
    {
       string
          s1 ;

       s1 = this.prepareSelectCommand(  _table, this.prepareFilterUid(  _table, _uidVal  )  );
       this.oGisDB.sqlTableOpenWrite( _id, s1 );
    }

    /// <summary>
    /// The shape is exported to WKB into `o2` before it reaches the database. Afterwards the local
    /// variant is reset to Unassigned.
    /// </summary>
    protected internal override void sqlTableSetGeometry( [In]int _id, [In]string _name, [In]DRAROVEL_Shape _shp )
    {
       object
          o1,
          o2 ;

       o2 = null ;
       _shp.ExportToWKB( ref o2 );
       o1 = o2;
       this.oGisDB.sqlTableSetGeometry( _id, _name, o1, null );
       o1 = Variants.Unassigned(  ) ;
    }

    /// <summary>
    /// The field index returned by the database is what `getBindedFieldInternal` later receives as
    /// `_field`.
    /// </summary>
    protected internal override int bindFieldInternal( [In]string _field, [In]int _cursor )
    {
       int
          result ;

       result = this.oGisDB.sqlBindField( _field, _cursor );
       return result;
    }

    [return: Borland.Vcl.Variant]
    protected internal override object getBindedFieldInternal( [In]object _shape, [In]int _field, [In]int _cursor )
    {
       object
          result ;
      DRAROVEL_Shape lShp ;
       bool
          lMovedCursor ;

       // Anything that is not a DRAROVEL_Shape returns Unassigned.
       result = Variants.Unassigned(  );
       lShp = _shape as DRAROVEL_Shape;
       if ( lShp != null )
       {
         if (  lShp.IsEditable  )
           if (  this.macroFetchRecord(  lShp.Uid, _cursor  )  )
             this.oGisDB.sqlGetBindedField( -1, true, _cursor );
         if (  cursorSql[_cursor].CurrentShape != null &&
               cursorSql[_cursor].CurrentShape.Uid == lShp.Uid
            )
           lMovedCursor = false;
         else
           lMovedCursor = true;
         if (  lMovedCursor  )
           cursorSql[_cursor].CurrentShape = this.GetShape(  lShp.Uid, _cursor  );
         result = this.oGisDB.sqlGetBindedField( _field, lMovedCursor, _cursor );
       }
       return result;
    }

    public DRAROVEL_LayerSqlSdeAdo()
    {
      // The database object is created here and freed in `Dispose`. Every instance therefore has
      // its own.
      oGisDB = new DRAROVEL_DbAdo(  ) ;
    }

    /// <inheritdoc/>
    public override void Dispose()
    {
       object
          db ;

       // `Disposed_` makes repeated calls do nothing. The database object is freed before
       // `base.Dispose` runs.
       if ( Disposed_ )
         return ;
       db = this.oGisDB;
       GisDefs.FreeObject( ref db ) ;
       this.oGisDB = db as DRAROVEL_DbAbstract;
       base.Dispose(  ) ;
       Disposed_ = true;
    }

    /// <inheritdoc/>
    public override void Build( [In]string _path,
                                [In]DRAROVEL_Extent _extent,
                                [In]DRAROVEL_ShapeType _type,
                                [In]DRAROVEL_DimensionType _dim
                              )
    {
      try
      {
        // `base.Build` sits in `finally`, so it runs even when `sqlBuild` throws. The exception
        // still propagates afterwards.
        oGisDB.sqlBuild(_path, _extent, _type, global::Strings.ResourceStrings.ResolveString( 523290 ), Name);
      }
      finally
      {
        base.Build(_path, _extent, _type, _dim);
      }
    }

    /// <inheritdoc/>
    public override bool PreRecognize( [In]string _path, ref string _newPath )
    {
    
      // Returns true if the path is recognized for either "Sql Server" or "Oracle". The second
      // check runs only if the first fails, and `_newPath` is left unchanged.
      return this.oGisDB.PreRecognize(  _path, "Sql Server", 1  ) ||
             this.oGisDB.PreRecognize(  _path, "Oracle", 1  );
    }

    #pragma warning restore 1591

    /// <summary>
    ///   Class reference of the layer.
    /// </summary>
    [System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(false)]
    public class SdeAdoMetaclass : DRAROVEL_LayerSqlSdeAbstract.SdeLayerClassInfo
    {
    #pragma warning disable 1591

      /// <summary>
      /// Records the layer's type handle and links the parent class info, so the layer is
      /// registered beneath the abstract SDE layer class.
      /// </summary>
      public SdeAdoMetaclass()
      {
        FInstanceTypeHandle = typeof( DRAROVEL_LayerSqlSdeAdo ).TypeHandle;
        FClassParent = DRAROVEL_LayerSqlSdeAbstract.SdeLayerClassInfo.Instance412;
      }

      /// <summary>
      /// Shared class-info instance, created once when the type is initialized.
      /// </summary>
      public static DRAROVEL_LayerSqlSdeAdo.SdeAdoMetaclass Instance413 = new DRAROVEL_LayerSqlSdeAdo.SdeAdoMetaclass( );

      public override object CreateInstance(  )
      {
         object
            result ;

         // Each call makes a new layer, which in turn creates its own database object.
         result = new DRAROVEL_LayerSqlSdeAdo(  ) ;
         return result;
      }

    #pragma warning restore 1591
    }
}
}
