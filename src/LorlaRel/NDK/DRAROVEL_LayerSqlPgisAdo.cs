/*
 * Provides an ADO-backed Pgis SQL layer that hands its database work to a DRAROVEL_DbAdo object,
 * which each layer creates in its constructor and frees in Dispose. A nested factory holds a
 * static prototype and builds new layers on request. On the read side, geometry for a cursor
 * arrives as WKB and is copied into shapes that the cursor owns and reuses, and the GEOUID column
 * name is resolved once and cached. On the write side, sqlTableAppend or sqlTableOpenWrite records
 * whether the next post is an insert or an update and prepares the parameters; sqlTablePost then
 * builds and runs the matching command.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK {

/// <summary>
///   Plugin layer for Pgis connection using ADO.
/// </summary>
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlPgisAdo")]
public class DRAROVEL_LayerSqlPgisAdo : DRAROVEL_LayerSqlPgisAbstract {
   #region DRAROVEL_LayerSqlPgisAdo - inner classes
   #region DRAROVEL_LayerSqlPgisAdo.AdoLayerFactory

   #pragma warning disable 1591
   /// <summary>
   /// Factory that creates DRAROVEL_LayerSqlPgisAdo layers; its static Prototype is the shared
   /// entry point for that.
   /// </summary>
   [System.Runtime.InteropServices.ComVisible(false)]
   [System.CLSCompliant(false)]
   public class AdoLayerFactory : DRAROVEL_LayerSqlPgisAbstract.PgisClassInfo
   {
      /// <summary>
      /// Assigned once, by the static constructor, when the factory type is first touched.
      /// </summary>
      public static AdoLayerFactory Prototype;
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      
      public AdoLayerFactory()
         : base()
      {
         // Instances made by this factory are DRAROVEL_LayerSqlPgisAdo, and Instance411 is registered
         // as the parent class info.
         FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlPgisAdo).TypeHandle;
         FClassParent = DRAROVEL_LayerSqlPgisAbstract.PgisClassInfo.Instance411;
      } // constructor AdoLayerFactory
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static AdoLayerFactory()
      {
         Prototype = new AdoLayerFactory();
         // Forcing the layer's static constructor here also runs the unit class constructor that
         // the layer's static constructor triggers, so creating the prototype initializes the unit
         // as well.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(DRAROVEL_LayerSqlPgisAdo).TypeHandle );
      } // constructor AdoLayerFactory
      
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance()
      {
         object result;
         
         
         // Each call returns a new layer, and that layer's constructor creates its own
         // DRAROVEL_DbAdo.
         result = new DRAROVEL_LayerSqlPgisAdo();
         return result;
      }
      
   } // end of class AdoLayerFactory
   #pragma warning restore 1591
   #endregion
   #endregion

   /// <summary>
   /// Set to true by sqlTableAppend and to false by sqlTableOpenWrite, and read by sqlTablePost.
   /// Because it starts as false, a post with no earlier append call runs the update path.
   /// </summary>
   internal bool IsAppendMode;

   #region Overrides

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   protected internal override
            void sqlConnect(
                  
            ) {
      // The layer's connection parameters pass unchanged to the database object.
      oGisDB.sqlConnect( FSQLParameters );
   } // sqlConnect

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   protected internal override
            void sqlQueryGetGeometry(
               [System.Runtime.InteropServices.In] int                     _uid    ,
               [System.Runtime.InteropServices.In] DRAROVEL_ShapeType  _shapetype,
               [System.Runtime.InteropServices.In] int                     _cursor
            ) {
      cursorSql[_cursor].Candidate = null;
      // The geometry value is read on the given cursor with the command from getCmdGEOMETRY, and
      // readGeometry is told whether the driver returned that column as text, so both forms end up
      // as WKB.
      object wkb = readGeometry( oGisDB.sqlQueryGetGeomVAR( getCmdGEOMETRY(), "", _cursor, true ), oGisDB.sqlQueryGeometryIsText(_cursor) );
      object oldShape = cursorSql[_cursor].Candidate;
      GisDefs.FreeObject( ref oldShape );
      cursorSql[_cursor].Candidate = oldShape as DRAROVEL_Shape;
      // If parsing fails, the exception is swallowed and Candidate stays null, so callers get no
      // shape rather than an error. ExceptionObject is set only while the handler runs.
      try
      {
        cursorSql[_cursor].Candidate = GisGeometryFactory.GisCreateShapeFromWKB( wkb );
      }
      catch ( Exception ex)
      {
        object exceptionObj = ex;
        Borland.Delphi.Units.System.ExceptionObject = exceptionObj;
        cursorSql[_cursor].Candidate = null;
        Borland.Delphi.Units.System.ExceptionObject = null;
      }
      // Each shape kind is copied into the cursor's own reusable shape of that kind, tagged with
      // the uid and this layer. The parsed temporary is then freed. As a result, Candidate
      // belongs to the cursor, and the next read on the same cursor overwrites it.
      if ( cursorSql[_cursor].Candidate != null )
      {
        switch ( cursorSql[_cursor].Candidate.ShapeType )
        {
        
          case DRAROVEL_ShapeType.gisShapeTypePoint :
{
            // Recreate copies the parsed geometry into the cursor's point shape and stamps it with
            // _uid and this layer.
            cursorSql[_cursor].PointShape.Recreate( cursorSql[_cursor].Candidate, null, false, _uid, ( this ) ) ;
                  object pointObj = (cursorSql[_cursor].Candidate);
                  GisDefs.FreeObject( ref pointObj );
                  cursorSql[_cursor].Candidate = pointObj as DRAROVEL_Shape;
            cursorSql[_cursor].Candidate = cursorSql[_cursor].PointShape;
            break;
}

          case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
{
            cursorSql[_cursor].MultiPointShape.Recreate( cursorSql[_cursor].Candidate, null, false, _uid, ( this ) ) ;
                  object multiPointObj = (cursorSql[_cursor].Candidate);
                  GisDefs.FreeObject( ref multiPointObj );
                  cursorSql[_cursor].Candidate = multiPointObj as DRAROVEL_Shape;
            cursorSql[_cursor].Candidate = cursorSql[_cursor].MultiPointShape;
            break;
}

          case DRAROVEL_ShapeType.gisShapeTypeArc :
{
            cursorSql[_cursor].ArcShape.Recreate( cursorSql[_cursor].Candidate, null, false, _uid, ( this ) ) ;
                  object arcObj = (cursorSql[_cursor].Candidate);
                  GisDefs.FreeObject( ref arcObj );
                  cursorSql[_cursor].Candidate = arcObj as DRAROVEL_Shape;
            cursorSql[_cursor].Candidate = cursorSql[_cursor].ArcShape;
            break;
}

          case DRAROVEL_ShapeType.gisShapeTypePolygon :
{
            cursorSql[_cursor].PolygonShape.Recreate( cursorSql[_cursor].Candidate, null, false, _uid, ( this ) ) ;
                  object polygonObj = (cursorSql[_cursor].Candidate);
                  GisDefs.FreeObject( ref polygonObj );
                  cursorSql[_cursor].Candidate = polygonObj as DRAROVEL_Shape;
            cursorSql[_cursor].Candidate = cursorSql[_cursor].PolygonShape;
            break;
}

          // A shape type other than point, multipoint, arc or polygon leaves the cursor with no
          // candidate.
          default :
            cursorSql[_cursor].Candidate = null;
            break ;
        }
      }

   } // sqlQueryGetGeometry

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   protected internal override
            string sqlQueryNameGEOUID(
               [System.Runtime.InteropServices.In] int _cursor
            ) {
      // A negative fixGEOUID means the name is not resolved yet. On the first call the database
      // chooses between the two names getCmdGEOUID(0) and getCmdGEOUID(1) and returns an index.
      // For example, if it returns 1, this call and every later one return getCmdGEOUID(1) without
      // asking again.
      if ( fixGEOUID < 0 ) {
        fixGEOUID = oGisDB.sqlQueryNameGEOUID( getCmdGEOUID(0), getCmdGEOUID(1), _cursor ) ;
      }
      return getCmdGEOUID( fixGEOUID );
   } // sqlQueryNameGEOUID

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   [return:Borland.Vcl.OleVariant]
   protected internal override
            object sqlQueryGetGEOUID(
               [System.Runtime.InteropServices.In] int _cursor
            ) {
      // The value is read from the column name that sqlQueryNameGEOUID resolved, and is cached
      // after the first call.
      return oGisDB.sqlQueryGetGEOUID( sqlQueryNameGEOUID( _cursor ), _cursor );
   } // sqlQueryGetGEOUID

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   protected internal override
            void sqlTableAppend(
               [System.Runtime.InteropServices.In] int    _id    ,
               [System.Runtime.InteropServices.In] string _table
            ) {
      IsAppendMode = true;
      // The parameters held for _id and the target table are prepared now, so that sqlTablePost
      // can build an INSERT from them.
      prepareParamsCommand( _table, oGisDB.sqlGetParams(_id) );
   } // sqlTableAppend

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   protected internal override
            void sqlTableOpenWrite(
               [System.Runtime.InteropServices.In] int    _id    ,
               [System.Runtime.InteropServices.In] string _table ,
               [System.Runtime.InteropServices.In] string _uidCol,
               [System.Runtime.InteropServices.In] int    _uidVal
            ) {
      IsAppendMode = false;
      // Preparation is the same as in append mode; only the flag differs, and it makes the next
      // post build an update.
      prepareParamsCommand( _table, oGisDB.sqlGetParams(_id) );
   } // sqlTableOpenWrite

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   protected internal override
            void sqlTablePost(
               [System.Runtime.InteropServices.In] int _id
            ) {
      // The command is built from the layer's Table and the current parameters for _id, so one of
      // the two open calls must come first to set the mode.
      if ( IsAppendMode )
           oGisDB.sqlExec( prepareAppendCommandEx( Table, oGisDB.sqlGetParams(_id) ) );
      else oGisDB.sqlExec( prepareUpdateCommandEx( Table, oGisDB.sqlGetParams(_id) ) );
   } // sqlTablePost

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   protected internal override
            void sqlTableSetGeometry(
               [System.Runtime.InteropServices.In] int          _id  ,
               [System.Runtime.InteropServices.In] string       _name,
               [System.Runtime.InteropServices.In] DRAROVEL_Shape _shp
            ) {
      // The shape is written as text by writeGeometry, then placed with srId into the cast
      // template from getCmdGEOMETRY_CAST and passed as a variant. The SRID is therefore applied
      // inside the SQL expression itself.
      oGisDB.sqlTableSetGeometry( _id, _name, Borland.Vcl.OleVariantHelper.op_Implicit( Borland.Vcl.Units.SysUtils.Format( getCmdGEOMETRY_CAST(), new object[] { writeGeometry(_shp, true), srId } ) ), null );
   } // sqlTableSetGeometry

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   protected internal override
            int bindFieldInternal(
               [System.Runtime.InteropServices.In] string _field,
               [System.Runtime.InteropServices.In] int    _cursor
            ) {
      // The database object returns the field index, and later calls pass it to
      // getBindedFieldInternal.
      return oGisDB.sqlBindField( _field, _cursor );
   } // bindFieldInternal

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   [return:Borland.Vcl.Variant]
   protected internal override
            object getBindedFieldInternal(
               [System.Runtime.InteropServices.In] object _shape ,
               [System.Runtime.InteropServices.In] int    _field ,
               [System.Runtime.InteropServices.In] int    _cursor
            ) {
      DRAROVEL_Shape shp ;
      bool tposition;
      // Unassigned is returned when _shape is null or is not a DRAROVEL_Shape.
      object result = Borland.Vcl.Units.Variants.Unassigned();
      shp = _shape as DRAROVEL_Shape;
      if ( shp != null ) {
        // For an editable shape whose record macroFetchRecord can fetch, a call with field -1 and
        // true is made on the cursor before the requested field is read.
        if ( ( shp.IsEditable ) &&
             ( macroFetchRecord( shp.Uid, _cursor ) )
        ) {
          oGisDB.sqlGetBindedField( -(1), true, _cursor ) ;
        }
        // The flag is true when the cursor's current candidate is missing or has another uid. For
        // example, with a candidate of uid 7 and shp of uid 9, it is true, so the shape is fetched
        // again and the database is told to reposition.
        tposition = ( ( cursorSql[_cursor].Candidate != null ) && ( cursorSql[_cursor].Candidate.Uid == shp.Uid ) ) == false;
        if ( tposition ) {
          cursorSql[_cursor].Candidate = GetShape( shp.Uid, _cursor ) ;
        }
        result = oGisDB.sqlGetBindedField( _field, tposition, _cursor );
      }
      return result;
   } // getBindedFieldInternal

   #endregion

   #region Constructor, destructor

   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   public DRAROVEL_LayerSqlPgisAdo()
            : base()
   {
      // Each layer owns its own database object, and Dispose frees it.
      oGisDB = new DRAROVEL_DbAdo();
   } // constructor DRAROVEL_LayerSqlPgisAdo

   /// <inheritdoc/>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   public override void Dispose(
                                
                                        )
   {
      // The Disposed_ guard turns a second Dispose into a no-op. The database object is freed
      // before base.Dispose runs, and oGisDB takes the value that FreeObject leaves in the ref
      // variable.
      if ( ! Disposed_ ) {
        {
          object dbObj = oGisDB;
          GisDefs.FreeObject( ref dbObj );
          oGisDB = dbObj as DRAROVEL_DbAbstract;
        }
        base.Dispose(  );

        Disposed_ = true;
      }
   } // Dispose

   #endregion

   #region Public

   /// <inheritdoc/>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   public override void Build(
               [System.Runtime.InteropServices.In] string                              _path  ,
               [System.Runtime.InteropServices.In] DRAROVEL_Extent            _extent,
               [System.Runtime.InteropServices.In] DRAROVEL_ShapeType       _type  ,
               [System.Runtime.InteropServices.In] DRAROVEL_DimensionType _dim
            ) {
      try {
        // The database builds storage from the path, extent, type, a resource string and the layer
        // Name. _dim goes only to base.Build.
        oGisDB.sqlBuild( _path, _extent, _type, Strings.ResourceStrings.ResolveString(512836)  , Name );
      }
      finally
      {
        // Because this sits in finally, base.Build still runs when sqlBuild throws, and the
        // exception then continues to the caller.
        base.Build( _path, _extent, _type, _dim );
      }
   } // Build

   /// <inheritdoc/>
   [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
   public override bool PreRecognize( [System.Runtime.InteropServices.In] string _path, 
                                      ref string _newPath
                                    ) {
      // Recognition is decided entirely by the database object, from the path, a resource string
      // and the value 1.
      return oGisDB.PreRecognize( _path, Strings.ResourceStrings.ResolveString(512854) , 1 );
   } // PreRecognize
   
   #endregion

   #region Unit initialization

   static DRAROVEL_LayerSqlPgisAdo()
   {
      // Runs the unit class's static constructor the first time this layer type is used, including
      // when the factory forces it.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof(LorlaRel.NDK.Units.GisLayerSqlPgisAdo).TypeHandle );
   }

   #endregion
}

} // end of namespace LorlaRel.NDK
