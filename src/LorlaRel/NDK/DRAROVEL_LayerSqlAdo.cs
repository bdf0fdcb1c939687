/*
 * Provides a SQL-backed GIS layer whose table writes, geometry transfer and field binding all go
 * through a DRAROVEL_DbAdo object created in the constructor and held in oGisDB. When oGisDB
 * reports PostgreSQL, the layer builds append and update commands from the cursor's parameter set
 * and sends geometry as hex text inside the geometry-decode command. Otherwise it hands the work
 * to the database object's own append, open-write and post methods, using a select command
 * filtered by uid. The isAppending flag is set by sqlTableAppend or sqlTableOpenWrite and read by
 * sqlTablePost, so one of those must run before a post. Reading reuses per-cursor shape objects
 * instead of allocating new ones.
 */
namespace LorlaRel.NDK
{
    using System;
    using LorlaRel.NDK;
    using Borland.Delphi;
    using Borland.Vcl;

    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlAdo")]
    public class DRAROVEL_LayerSqlAdo : DRAROVEL_LayerSqlAbstract
    {
        /// <summary>
        /// Set to true by sqlTableAppend and false by sqlTableOpenWrite. Only the PostgreSQL branch
        /// of sqlTablePost reads it, to choose between an append and an update command.
        /// </summary>
        internal bool isAppending;
        /// <summary>
        /// Exports the shape to a variant array and turns each element from index 0 to the upper
        /// bound of dimension 1 into hex with at least two digits. For example, elements 1 and 255
        /// give "01FF". Any exception is caught and yields an empty string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string ExportShapeAsHex([global::System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape a)
        {
            int highBound;
            object shapeData;
            int index;
            string hex = "";
            object _shp = default(object);
            try
            {
                a.ExportToVAR(ref _shp);
                shapeData = _shp;
                // The start index is fixed at 0 rather than read from the array's lower bound.
                int lowBound = 0;
                highBound = Borland.Vcl.Units.Variants.VarArrayHighBound(shapeData, 1) ;
                index = lowBound;
                // An upper bound below 0 skips the loop, so the result stays "".
                if (highBound >= index)
                {
                    // The bound is raised by one because the loop stops on equality. An upper
                    // bound of 3 visits indexes 0, 1, 2 and 3.
                    highBound = highBound + 1;
                    do
                    {
                        hex = hex + Borland.Vcl.Units.SysUtils.IntToHex(Convert.ToInt32(((global::System.Array)shapeData).GetValue(index)), 2);
                        index = index + 1;
                    }
                    while (index != highBound);
                }
                shapeData = Borland.Vcl.Units.Variants.Unassigned();
            }
            catch (global::System.Exception e)
            {
                // The exception is recorded in ExceptionObject and cleared again before returning,
                // and the partly built string is discarded.
                Borland.Delphi.Units.System.ExceptionObject = e;
                hex = "";
                shapeData = Borland.Vcl.Units.Variants.Unassigned();
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
            return hex;
        }
        /// <summary>
        /// On PostgreSQL an _id of 0 targets TableGeometry and any other id targets TableFeatures.
        /// The command is an append or an update according to isAppending, and it is built from
        /// that id's parameters. Other databases post through oGisDB directly.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void sqlTablePost([global::System.Runtime.InteropServices.In] int _id)
        {
            if (oGisDB.IsPostgreSQL)
        {
        if ( isAppending) {
            if( _id == 0 ) oGisDB.sqlExec (prepareAppendCommandEx(TableGeometry, oGisDB.sqlGetParams(_id)));
            else                     oGisDB.sqlExec (prepareAppendCommandEx(TableFeatures , oGisDB.sqlGetParams(_id)));
        }
        else {
            if( _id == 0 ) oGisDB.sqlExec (prepareUpdateCommandEx(TableGeometry, oGisDB.sqlGetParams(_id)));
            else                     oGisDB.sqlExec (prepareUpdateCommandEx(TableFeatures, oGisDB.sqlGetParams(_id)));
        }
            }
            else
                oGisDB.sqlTablePost(_id);
        }
        /// <summary>
        /// Marks the next post as an append. PostgreSQL only prepares the parameter set for _table.
        /// Other databases open the table with a select whose uid filter is built from -1.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void sqlTableAppend([global::System.Runtime.InteropServices.In] int _id, [global::System.Runtime.InteropServices.In] string _table)
        {
            isAppending = true;
            if (oGisDB.IsPostgreSQL)
        //postgreSQL
        prepareParamsCommand(_table, oGisDB.sqlGetParams(_id));
            else
            oGisDB.sqlTableAppend(_id, prepareSelectCommand(_table, prepareFilterUid(-1)))
            ;
        }
        /// <summary>
        /// Marks the next post as an update. PostgreSQL prepares parameters as in sqlTableAppend,
        /// and other databases open the table with a select filtered on _uidVal.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void sqlTableOpenWrite([global::System.Runtime.InteropServices.In] int _id, [global::System.Runtime.InteropServices.In] string _table, [global::System.Runtime.InteropServices.In] string _uidCol, [global::System.Runtime.InteropServices.In] int _uidVal)
        {
            isAppending = false;
            if (oGisDB.IsPostgreSQL)
        //postgreSQL
        prepareParamsCommand(_table, oGisDB.sqlGetParams(_id));
            else
        {
            string cmd = prepareSelectCommand(_table, prepareFilterUid(_uidVal));
            oGisDB.sqlTableOpenWrite(_id, cmd);
        }
        }
        /// <summary>
        /// On PostgreSQL the geometry value is text: the hex export formatted into the
        /// geometry-decode command. Otherwise the variant from ExportToVAR is passed as is and
        /// released after the call.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void sqlTableSetGeometry([global::System.Runtime.InteropServices.In] int _id, [global::System.Runtime.InteropServices.In] string _name, [global::System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape _shp)
        {
            object geometry, exported = default(object);
            if (oGisDB.IsPostgreSQL)
        {
        oGisDB.sqlTableSetGeometry(_id, _name, Borland.Vcl.Units.SysUtils.Format(getCmdGEOMETRY_DECODE(), new object[] { ExportShapeAsHex(_shp) }), null);
            }
            else
            {
                _shp.ExportToVAR(ref exported);
                geometry = exported;
                oGisDB.sqlTableSetGeometry(_id, _name, geometry, null);
                geometry = Borland.Vcl.Units.Variants.Unassigned();
        }
        }
        /// <summary>
        /// Fetches the geometry pointer for the cursor and, only if the cursor has no current
        /// shape, rebuilds the reusable shape object that matches _shapetype and makes it current.
        /// The finally block unprepares the geometry fetch even when Recreate throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void sqlQueryGetGeometry([global::System.Runtime.InteropServices.In] int _uid, [global::System.Runtime.InteropServices.In] DRAROVEL_ShapeType _shapetype, [global::System.Runtime.InteropServices.In] int _cursor, [global::System.Runtime.InteropServices.In] DRAROVEL_DimensionType _dim)
        {
            global::LorlaRel.NDK.DRAROVEL_Bytes geomPtr = oGisDB.sqlQueryGetGeomPtr(getCmdGEOMETRY(), "", _cursor);
            try
        {
        // A shape that is already current is kept as it is; getBindedFieldInternal replaces it
        // when the uid differs.
        if( cursorSql [_cursor].CurrentShape == null  )
        {
        switch( _shapetype )
        {
        case DRAROVEL_ShapeType.gisShapeTypePoint      : { cursorSql [_cursor].PointShape.Recreate (null, geomPtr, true, _uid,
            this, _dim); cursorSql [_cursor].CurrentShape = cursorSql [_cursor].PointShape; break; }
        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint : { cursorSql [_cursor].MultiPointShape.Recreate (null, geomPtr, true, _uid,
            this, _dim); cursorSql [_cursor].CurrentShape = cursorSql [_cursor].MultiPointShape; break; }
        case DRAROVEL_ShapeType.gisShapeTypeArc        : { cursorSql [_cursor].ArcShape.Recreate (null, geomPtr, true, _uid,
            this, _dim); cursorSql [_cursor].CurrentShape = cursorSql [_cursor].ArcShape; break; }
        case DRAROVEL_ShapeType.gisShapeTypePolygon    : { cursorSql [_cursor].PolygonShape.Recreate (null, geomPtr, true, _uid,
            this, _dim); cursorSql [_cursor].CurrentShape = cursorSql [_cursor].PolygonShape; break; }
        // Shape types other than point, multipoint, arc and polygon leave the cursor with no
        // current shape.
        default : cursorSql [_cursor].CurrentShape = null; break;
        }
            }                        
            }
            finally
            {
                oGisDB.sqlQueryUnPrepareGetGeom();
            }
        }
        /// <summary>
        /// Reads the uid using the column name that sqlQueryNameGEOUID settles on.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override object sqlQueryGetGEOUID([global::System.Runtime.InteropServices.In] int _cursor)
        {
            return oGisDB.sqlQueryGetGEOUID(sqlQueryNameGEOUID(_cursor), _cursor);
        }
        /// <summary>
        /// fixGEOUID below 0 means the choice is not yet made. The database picks between
        /// getCmdGEOUID(0) and getCmdGEOUID(1), and the index is cached for every later call and
        /// cursor. If it returns 1, later calls return getCmdGEOUID(1) without asking the database
        /// again.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override string sqlQueryNameGEOUID([global::System.Runtime.InteropServices.In] int _cursor)
        {
            if (fixGEOUID < 0)
                fixGEOUID = oGisDB.sqlQueryNameGEOUID(getCmdGEOUID(0), getCmdGEOUID(1), _cursor)   ;

            return getCmdGEOUID(fixGEOUID);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override int bindFieldInternal([global::System.Runtime.InteropServices.In] string _field, [global::System.Runtime.InteropServices.In] int _cursor)
        {
            return oGisDB.sqlBindField(_field, _cursor);
        }
        /// <summary>
        /// Returns the bound field for the shape's record. A reload happens when the cursor has no
        /// current shape or its uid differs: current uid 5 and requested 5 reuses it, while
        /// requested 7 loads a new shape through GetShape. The reload flag is passed on to
        /// sqlGetBindedField.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override object getBindedFieldInternal([global::System.Runtime.InteropServices.In] object _shape, [global::System.Runtime.InteropServices.In] int _field, [global::System.Runtime.InteropServices.In] int _cursor)
        {
            LorlaRel.NDK.DRAROVEL_Shape location_shp;
            bool _reload;
            // Returns Unassigned when _shape is not a DRAROVEL_Shape.
            object Result = Borland.Vcl.Units.Variants.Unassigned();
            location_shp = _shape as LorlaRel.NDK.DRAROVEL_Shape;
            if( location_shp != null ){
        // For an editable shape whose record fetch succeeds, the database is first called with
        // field -1 and reload set to true.
        if( location_shp.IsEditable && macroFetchRecord( location_shp.Uid, _cursor ) )
            oGisDB.sqlGetBindedField( - 1, true, _cursor )
        ;
        _reload = !  ( ((cursorSql [_cursor].CurrentShape != null) && (cursorSql [_cursor].CurrentShape.Uid == location_shp.Uid)));
        if( _reload )
            cursorSql [_cursor].CurrentShape = GetShape( location_shp.Uid, _cursor );
        Result = oGisDB.sqlGetBindedField( _field, _reload, _cursor );
            }
            return Result;
        }
        /// <summary>
        /// FreeObject works on an object reference, so the field is boxed into a local and cast
        /// back after freeing, before the base class tears down.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            object Result = oGisDB;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref Result );
            oGisDB = Result as LorlaRel.NDK.DRAROVEL_DbAbstract;
            base.doDestroy();
        }
        /// <summary>
        /// Every override in this class relies on oGisDB, which is assigned here.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerSqlAdo() : base()
        {
            oGisDB = new LorlaRel.NDK.DRAROVEL_DbAdo();
        }
        /// <summary>
        /// Creates the storage through the database object, using a resource string and the layer
        /// name. base.Build runs in the finally block, so it runs even if sqlBuild throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Build([global::System.Runtime.InteropServices.In] string _path, [global::System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Extent _extent, [global::System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type, [global::System.Runtime.InteropServices.In] DRAROVEL_DimensionType _dim)
        {
            try {
        oGisDB.sqlBuild( _path, _extent, _type, Strings.ResourceStrings.ResolveString(404166), Name )
        ;
            }
            finally
            {
                base.Build(_path, _extent, _type, _dim);
            }
        }
        /// <summary>
        /// Recognition is decided by the database object alone, and _newPath is left unchanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool PreRecognize([global::System.Runtime.InteropServices.In] string _path, ref string _newPath)
        {
            return oGisDB.PreRecognize(_path, Strings.ResourceStrings.ResolveString(404182), 1);
        }
        /// <summary>
        /// Runs the class constructor of the GisLayerSqlAdo unit type before this class is used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_LayerSqlAdo()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlAdo).TypeHandle);
        }
        /// <summary>
        /// Class metadata used to create this layer type. It records the instance type handle and
        /// links to the SQL layer's class info as its parent.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class AdoLayerClassInfo : DRAROVEL_LayerSqlAbstract.SqlLayerClassInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public AdoLayerClassInfo () : base()
            {
                FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerSqlAdo).TypeHandle;
                FClassParent = DRAROVEL_LayerSqlAbstract.SqlLayerClassInfo.Instance;
            }
            /// <summary>
            /// Builds the shared Instance401 object first, then forces the layer's own static
            /// constructor to run.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static AdoLayerClassInfo () 
            {
                Instance401 = new LorlaRel.NDK.DRAROVEL_LayerSqlAdo.AdoLayerClassInfo();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerSqlAdo).TypeHandle);
            }
            /// <summary>
            /// Creates a layer through the public constructor, which also creates its
            /// DRAROVEL_DbAdo object.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance()
            {
                object Result = new LorlaRel.NDK.DRAROVEL_LayerSqlAdo();
                return Result;
            }
            public static LorlaRel.NDK.DRAROVEL_LayerSqlAdo.AdoLayerClassInfo Instance401;
        }
    }
}
