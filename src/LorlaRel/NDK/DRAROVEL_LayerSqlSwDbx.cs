using System;
using LorlaRel.NDK;

namespace LorlaRel.NDK {
  /// <summary>
  ///   Class for access SqlSw layers using DbExpress driver.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlSwDbx")]
  public class DRAROVEL_LayerSqlSwDbx : DRAROVEL_LayerSqlSwAbstract
  {

      /// <include file='_NDK_Examples.xml' path='NDK/SqlSwDbx/MWA[@name="SharedConnection"]/*'/>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal void setSharedConnection(
        [System.Runtime.InteropServices.In]       Borland.Vcl.TSQLConnection _obj   
      )
    {
        ((DRAROVEL_DbDbx)oGisDB).SharedConnection = _obj;
    }

    /// <include file='_NDK_Examples.xml' path='NDK/SqlSwDbx/MWA[@name="SharedConnection"]/*'/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal Borland.Vcl.TSQLConnection getSharedConnection(
    )
    {
        Borland.Vcl.TSQLConnection result;
        result = ((DRAROVEL_DbDbx)oGisDB).SharedConnection;
        return result;
    }
    
    /// <summary>
    ///   Assign query result to geometry and add it to the cursor.
    /// </summary>
    /// <param name="_uid">
    ///   shape uid
    /// </param>
    /// <param name="_shapetype">
    ///   shape type
    /// </param>
    /// <param name="_cursor">
    ///   cursor id
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void sqlQueryGetGeometry(
        [System.Runtime.InteropServices.In]       int _uid,
        [System.Runtime.InteropServices.In]       DRAROVEL_ShapeType _shapetype,
        [System.Runtime.InteropServices.In]       int _cursor
    )
    {
        DRAROVEL_Shape              oShape = null;
        // The current shape is cleared before the fetch so that an early return leaves no stale
        // shape from an earlier record on this cursor.
        cursorSql[_cursor].CurrentShape = null;
        object obj = oGisDB.sqlQueryGetGeomVAR(getCmdGEOMETRY(0), "",
                                     _cursor, false);
        try
        {
            // If the WKB conversion throws, the exception is swallowed here and the method returns
            // with no current shape for this cursor.
            oShape = 
                LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromWKB(obj, null, null, false, 0, this);
        }
        catch
        {
            object obj1 = oShape;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj1);
            oShape = obj1 as DRAROVEL_Shape;
        }
        // A null shape means no geometry could be built, so the cursor keeps no current shape.
        if (oShape == null) return;
        switch ( oShape.ShapeType )
        {
            case DRAROVEL_ShapeType.gisShapeTypePoint :
                // The point object held by the cursor is rebuilt from the parsed shape before the
                // temporary shape is released. Recreate must run first because it reads from
                // oShape.
                cursorSql[_cursor].PointShape.Recreate( oShape,
                                                    null,
                                                    true,
                                                    _uid,
                                                    this                                    
                                                   ) ; 
                object obj2 = oShape;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj2);
                oShape = obj2 as DRAROVEL_Shape;
                // CurrentShape points at the object held by the cursor, not at the temporary shape,
                // which has been freed by now.
                cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PointShape;
                break;
            case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
                cursorSql[_cursor].MultiPointShape.Recreate( oShape,
                                                    null,
                                                    true,
                                                    _uid,
                                                    this                                    
                                                   ) ; 
                object obj3 = oShape;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj3);
                oShape = obj3 as DRAROVEL_Shape;
                cursorSql[_cursor].CurrentShape = cursorSql[_cursor].MultiPointShape;
                break;
            case DRAROVEL_ShapeType.gisShapeTypeArc :
                cursorSql[_cursor].ArcShape.Recreate( oShape,
                                                    null,
                                                    true,
                                                    _uid,
                                                    this                                    
                                                   ) ; 
                object obj4 = oShape;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj4);
                oShape = obj4 as DRAROVEL_Shape;
                cursorSql[_cursor].CurrentShape = cursorSql[_cursor].ArcShape;
                break;
            case DRAROVEL_ShapeType.gisShapeTypePolygon :
                cursorSql[_cursor].PolygonShape.Recreate( oShape,
                                                    null,
                                                    true,
                                                    _uid,
                                                    this                                    
                                                   ) ; 
                object obj5 = oShape;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj5);
                oShape = obj5 as DRAROVEL_Shape;
                cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PolygonShape;
                break;
            case DRAROVEL_ShapeType.gisShapeTypeComplex :
                // Complex shapes are rebuilt with the XY dimension passed explicitly, unlike the
                // other shape types.
                cursorSql[_cursor].ComplexShape.Recreate( oShape,
                                                    null,
                                                    true,
                                                    _uid,
                                                    this                                    ,
DRAROVEL_DimensionType.gisDimensionType2D                ) ; 
                object obj6 = oShape;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj6);
                oShape = obj6 as DRAROVEL_Shape;
                cursorSql[_cursor].CurrentShape = cursorSql[_cursor].ComplexShape;
                break;
            // Unknown and deleted types, and any type not listed, leave the cursor with no current
            // shape.
            case DRAROVEL_ShapeType.gisShapeTypeUnknown :
            case DRAROVEL_ShapeType.gisShapeTypeDeleted :
                cursorSql[_cursor].CurrentShape = null;
                 break ;
            default:
                cursorSql[_cursor].CurrentShape = null;
                 break ;
        }
    }
    
    /// <summary>
    ///   Appends to the table specified in the [_table].
    /// </summary>
    /// <param name="_id">
    ///   identification no
    /// </param>
    /// <param name="_table">
    ///   table name
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void sqlTableAppend(
        [System.Runtime.InteropServices.In]       int _id,
        [System.Runtime.InteropServices.In]       string _table
    )
    {
        oGisDB.sqlTableAppend(_id, prepareAppendCommand(_table));
    }
    
    /// <summary>
    ///   Sets the table specified in the [_table] for reading and
    ///   writing operations.
    /// </summary>
    /// <param name="_id">
    ///   identification no
    /// </param>
    /// <param name="_table">
    ///   table name
    /// </param>
    /// <param name="_uidCol">
    ///   UID column name
    /// </param>
    /// <param name="_uidVal">
    ///   Uid value
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void sqlTableOpenWrite(
        [System.Runtime.InteropServices.In]       int _id,
        [System.Runtime.InteropServices.In]       string _table,
        [System.Runtime.InteropServices.In]       string _uidCol,
        [System.Runtime.InteropServices.In]       int _uidVal
    )
    {
        string sql;
        // The update command is keyed on the UID column, and the UID field is then set so the
        // write targets the row with this UID.
        sql = prepareUpdateCommand(
          _table, _uidCol
        );
        oGisDB.sqlTableOpenWrite(_id, sql);
        oGisDB.sqlTableSetField(_id, _uidCol, _uidVal, 1);
    }
    
    /// <summary>
    ///   Get name of geometry UID field.
    /// </summary>
    /// <param name="_cursor">
    ///   cursor ID
    /// </param>
    /// <returns>
    ///   UID field name
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override string sqlQueryNameGEOUID(
        [System.Runtime.InteropServices.In]       int _cursor
    )
    {
        // A negative fixGEOUID means the name is not resolved yet. The first two getCmdGEOUID
        // names are offered as candidates, and the returned index is cached for every later call
        // on any cursor.
        if (fixGEOUID < 0) {
           fixGEOUID = oGisDB.sqlQueryNameGEOUID(getCmdGEOUID(0), getCmdGEOUID(1),
                                              _cursor);
        }
        return getCmdGEOUID(fixGEOUID);
    }
    
    /// <summary>
    ///   Get value of geometry UID field.
    /// </summary>
    /// <param name="_cursor">
    ///   cursor ID
    /// </param>
    /// <returns>
    ///   GEOUIS value
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Vcl.Variant]
    protected internal override object sqlQueryGetGEOUID(
        [System.Runtime.InteropServices.In]       int _cursor
    )
    {
       object oVAR;
       // The field name is resolved first, so the first call may also fix fixGEOUID.
       oVAR = oGisDB.sqlQueryGetGEOUID(
                 sqlQueryNameGEOUID(_cursor),
                 _cursor);
       return oVAR;
    }
    
    /// <summary>
    ///   Write the shape geometry to the table field.
    /// </summary>
    /// <param name="_id">
    ///   idetification no
    /// </param>
    /// <param name="_name">
    ///   field name
    /// </param>
    /// <param name="_shp">
    ///   shape
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void sqlTableSetGeometry(
        [System.Runtime.InteropServices.In]       int _id,
        [System.Runtime.InteropServices.In]       string _name,
        [System.Runtime.InteropServices.In]       DRAROVEL_Shape _shp
    )
    {
        object obj = null;
        // obj starts as null and is filled with the WKB form of the shape, which is what the
        // database layer stores.
        _shp.ExportToWKB(ref obj);
        oGisDB.sqlTableSetGeometry(_id, _name, obj, null);
        // Resetting the variant to Unassigned drops this method's reference to the WKB data once
        // it has been handed to the database.
        obj = Borland.Vcl.Units.Variants.Unassigned();
    }
    
    /// <summary>
    ///   Start the update of the currTable along with preparation.
    ///   Called only by ModeTransaction subroutines.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void macroUpdateStart(
        
     )
    {
        // The base preparation runs before the update is started on a select of currTable with no
        // filter.
        base.macroUpdateStart();
        oGisDB.sqlUpdateStart(prepareSelectCommand(
                                     currTable, ""
                                  ) , "");
    }
    
    /// <summary>
    ///   Searches for a field with specific name and bind it.
    /// </summary>
    /// <param name="_field">
    ///   field name
    /// </param>
    /// <param name="_cursor">
    ///   cursor id
    /// </param>
    /// <returns>
    ///   Binded field number. If [-1]] then array not binded.
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override int bindFieldInternal(
        [System.Runtime.InteropServices.In]       string _field,
        [System.Runtime.InteropServices.In]       int _cursor
    )
    {
        return oGisDB.sqlBindField(_field, _cursor);
    }
    
    /// <summary>
    ///   Read a value of the requested field for a given shape.
    /// </summary>
    /// <param name="_shape">
    ///   shape to be read
    /// </param>
    /// <param name="_field">
    ///   (field)
    /// </param>
    /// <param name="_cursor">
    ///   (cursor)
    /// </param>
    /// <returns>
    ///   Attribute value
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Vcl.Variant]
    protected internal override object getBindedFieldInternal(
        [System.Runtime.InteropServices.In]       object _shape,
        [System.Runtime.InteropServices.In]       int _field,
        [System.Runtime.InteropServices.In]       int _cursor
    )
    {
        // Input that is not a DRAROVEL_Shape returns Unassigned.
        object        Result = Borland.Vcl.Units.Variants.Unassigned();
        DRAROVEL_Shape  shp;
        bool    reszta;
        shp = _shape as DRAROVEL_Shape;
        if (shp != null)
        {
            // For an editable shape whose record can be fetched, the binded fields are read once
            // with field -1 before the requested field is read.
            if (shp.IsEditable && macroFetchRecord(shp.Uid, _cursor)) {
             oGisDB.sqlGetBindedField(-1, true,
                                          _cursor);
            }
            // reszta is true when the cursor is not on this shape. In that case the shape is
            // loaded by UID first, and the same flag is passed to the field read.
            reszta = (cursorSql[_cursor].CurrentShape == null) || 
                       ( cursorSql[_cursor].CurrentShape.Uid != shp.Uid);
            if (reszta) {
               cursorSql[_cursor].CurrentShape = GetShape(shp.Uid, _cursor);
            }
            Result = oGisDB.sqlGetBindedField(_field, reszta,
                                           _cursor);
        }
         return Result;
    }

        /// <summary>
        ///   Default constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerSqlSwDbx(
           
           ) : base()
    {
        // SharedConnection casts oGisDB to DRAROVEL_DbDbx, so this constructor must always create that
        // type.
        oGisDB = new DRAROVEL_DbDbx();
    }
    
    /// <summary>
    ///   Destroy the instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override public void Dispose(
        
     )
    {
        // The Disposed_ guard makes a repeated Dispose do nothing. oGisDB is released before the
        // base class is torn down.
        if (!Disposed_)
        {
        {
            object tmpObject = oGisDB;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmpObject);
            oGisDB = tmpObject as DRAROVEL_DbAbstract;
        }
        
        base.Dispose();
        Disposed_ = true;
        }
    }

    /// <include file="_GLOBAL_Examples.xml" path="GLOBAL/PreRecognize/MTM[@name='Example']/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public bool PreRecognize(
         [System.Runtime.InteropServices.In]       string     _path   ,
         [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out]  ref string _newPath
        )
    { 
        bool Result = false;
        Result = oGisDB.PreRecognize(_path, Strings.ResourceStrings.ResolveString(555632), 2) ;
        return Result;
    }
    
    /// <summary>
    ///   Shared database connection provided by an external
    ///   component or form.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TSQLConnection SharedConnection {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
           return getSharedConnection();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [param: System.Runtime.InteropServices.In]
        set {
           setSharedConnection( value );
        }
    }

    /// <summary>
    /// Forces the unit's class constructor to run before this type is first used.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DRAROVEL_LayerSqlSwDbx()
    {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlSwDbx).TypeHandle);
    }

    /// <summary>
    ///   Class information of the layer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class SqlSwDbxClassInfo : DRAROVEL_LayerSqlSwAbstract.SqlLayerFactory
    {
        /// <summary>
        /// Singleton factory, created in the static constructor below.
        /// </summary>
        public static DRAROVEL_LayerSqlSwDbx.SqlSwDbxClassInfo Instance418;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public SqlSwDbxClassInfo()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlSwDbx).TypeHandle;
            // Links this factory to the abstract SQL layer factory as its parent.
            FClassParent = DRAROVEL_LayerSqlSwAbstract.SqlLayerFactory.Instance416;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static SqlSwDbxClassInfo()
        {
            // The instance is created first, and the layer's class constructor is forced after it,
            // so both are ready once this class is touched.
            Instance418 = new DRAROVEL_LayerSqlSwDbx.SqlSwDbxClassInfo();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlSwDbx).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance()
        {
            object Result = new DRAROVEL_LayerSqlSwDbx();
            return Result;
        }
    }
  }

}
