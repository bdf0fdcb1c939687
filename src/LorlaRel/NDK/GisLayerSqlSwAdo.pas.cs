namespace LorlaRel.NDK
{
    #pragma warning disable 1591

    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;

#region DRAROVEL_LayerSqlSwAdo

    /// <summary>
    ///   ADO.NET database layer files inplementation.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlSwAdo")]
    public class DRAROVEL_LayerSqlSwAdo : LorlaRel.NDK.DRAROVEL_LayerSqlSwAbstract
    {
        #region LayerSqlSwAdoFactory

        [CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class LayerSqlSwAdoFactory : DRAROVEL_LayerSqlSwAbstract.SqlLayerFactory
        {
            /// <summary>
            /// Single shared factory instance, created by the static constructor below.
            /// </summary>
            public static DRAROVEL_LayerSqlSwAdo.LayerSqlSwAdoFactory Instance417;
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static LayerSqlSwAdoFactory() {
                // The instance is assigned before the layer's class constructor is forced to run,
                // so anything that class constructor reaches already finds Instance417 set.
                Instance417 = new DRAROVEL_LayerSqlSwAdo.LayerSqlSwAdoFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlSwAdo).TypeHandle);
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public LayerSqlSwAdoFactory() {
                FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlSwAdo).TypeHandle;
                // Links this factory to the parent SQL layer factory instance.
                FClassParent = DRAROVEL_LayerSqlSwAbstract.SqlLayerFactory.Instance416;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance() {
                object result = default(object);
                // Every call returns a new, separate layer.
                result = new DRAROVEL_LayerSqlSwAdo();
                return result;
            }
        }
        #endregion

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_LayerSqlSwAdo() {
            // Forces the unit's class constructor to run whenever this layer type is first
            // initialised, including when that is triggered by the factory above.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlSwAdo).TypeHandle);
        }

        /// <summary>
        ///   Reads shape and prepares it for sqlQueryGetField() method call.
        /// </summary>
        /// <param name="_uid">
        ///   uid which will be read
        /// </param>
        /// <param name="_shapetype">
        ///   shape type
        /// </param>
        /// <param name="_cursor">
        ///   open query handle
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void sqlQueryGetGeometry(
               /* Integer */ [System.Runtime.InteropServices.In] int _uid, 
               /* DRAROVEL_ShapeType */ [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _shapetype, 
               /* Integer */ [System.Runtime.InteropServices.In] int _cursor
            )
        {
            DRAROVEL_Shape tmpShape = default(DRAROVEL_Shape);
            
            object /* OleVariant */ vBuf;

            // Clear the cursor's current shape before reading. If the geometry fetch below throws,
            // the caller then sees no shape rather than one left over from a previous row.
            cursorSql[_cursor].CurrentShape  = default (DRAROVEL_Shape);
            vBuf = oGisDB.sqlQueryGetGeomVAR( getCmdGEOMETRY(0), getCmdGEOUID(1), _cursor,  false );
            try 
            {
                // If parsing throws, the assignment never happens, so tmpShape stays null. The
                // failure is swallowed and the null branch below leaves CurrentShape empty instead of
                // raising.
                tmpShape = GisGeometryFactory.GisCreateShapeFromWKB( vBuf, null, null, false, 0, this );
            } 
            catch(System.Exception)
            {
                object obj;
                obj = tmpShape;GisDefs.FreeObject(ref obj);tmpShape=obj as DRAROVEL_Shape;
            };
            if (tmpShape != null)
            {
                // The parsed shape is only a temporary. Its content is copied into the cursor's
                // own per-type shape object, stamped with _uid, and the temporary is freed.
                // CurrentShape then points at that cursor-owned object, so the next read of the same
                // type on this cursor overwrites it.
                switch (tmpShape.ShapeType)
                {
                    case DRAROVEL_ShapeType.gisShapeTypePoint :
                    {  
                        // Recreate must run before the temporary is freed, because it reads from
                        // tmpShape.
                        cursorSql[_cursor].PointShape.Recreate(tmpShape, null, true, _uid, this);
                        object obj;
                        obj = tmpShape;GisDefs.FreeObject(ref obj);tmpShape=obj as DRAROVEL_Shape;
                        cursorSql[_cursor].CurrentShape  = cursorSql[_cursor].PointShape;
                        break;
                    }
                    case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
                    {  
                        cursorSql[_cursor].MultiPointShape.Recreate(tmpShape, null, true, _uid, this);
                        object obj;
                        obj = tmpShape;GisDefs.FreeObject(ref obj);tmpShape=obj as DRAROVEL_Shape;
                        cursorSql[_cursor].CurrentShape  = cursorSql[_cursor].MultiPointShape;
                        break;
                    }
                    case DRAROVEL_ShapeType.gisShapeTypeArc :
                    {  
                        cursorSql[_cursor].ArcShape.Recreate(tmpShape, null, true, _uid, this);
                        object obj;
                        obj = tmpShape;GisDefs.FreeObject(ref obj);tmpShape=obj as DRAROVEL_Shape;
                        cursorSql[_cursor].CurrentShape  = cursorSql[_cursor].ArcShape;
                        break;
                    }
                    case DRAROVEL_ShapeType.gisShapeTypePolygon :
                    {  
                        cursorSql[_cursor].PolygonShape.Recreate(tmpShape, null, true, _uid, this);
                        object obj;
                        obj = tmpShape;GisDefs.FreeObject(ref obj);tmpShape=obj as DRAROVEL_Shape;
                        cursorSql[_cursor].CurrentShape  = cursorSql[_cursor].PolygonShape;
                        break;
                    }
                    case DRAROVEL_ShapeType.gisShapeTypeComplex :
                    {  
                        cursorSql[_cursor].ComplexShape.Recreate(tmpShape, null, true, _uid, this);
                        object obj;
                        obj = tmpShape;GisDefs.FreeObject(ref obj);tmpShape=obj as DRAROVEL_Shape;
                        cursorSql[_cursor].CurrentShape  = cursorSql[_cursor].ComplexShape;
                        break;
                    }
                    default :
                    {
                        // Any other shape type leaves the cursor without a current shape.
                        cursorSql[_cursor].CurrentShape  = default (DRAROVEL_Shape);
                        break;
                    }
                } // switch (tmpShape.ShapeType)
            }
            else
            {// tmpShape == null
                cursorSql[_cursor].CurrentShape  = default (DRAROVEL_Shape);
            }
        }

        /// <summary>
        ///   Reads a name of the field which identifies shape.
        /// </summary>
        /// <param name="_cursor">
        ///   open query handle
        /// </param>
        /// <returns>
        ///   name of field
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal string sqlQueryNameGEOUID(
               /* Integer */ [System.Runtime.InteropServices.In] int _cursor
            )
        {
            string result = default(string);
            // A negative fixGEOUID means the uid column has not been looked up yet. After the
            // first lookup the index is cached for the layer, so every later cursor reuses the
            // answer found on the first one.
            if (fixGEOUID < 0)
            {// not fetched
                fixGEOUID = oGisDB.sqlQueryNameGEOUID(getCmdGEOUID(0), getCmdGEOUID(1), _cursor);
            }
            result = getCmdGEOUID(fixGEOUID);
            return result;
        }

        /// <summary>
        ///   Read a value from shape idetifier field.
        /// </summary>
        /// <param name="_cursor">
        ///   open query handle
        /// </param>
        /// <returns>
        ///   value in field
        /// </returns>
        [return: Borland.Vcl.Variant]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal object sqlQueryGetGEOUID(
               /* Integer */ [System.Runtime.InteropServices.In] int _cursor
            )
        {
            object result = default(object);
            // The column name goes through the cached lookup above before the value is read.
            result = oGisDB.sqlQueryGetGEOUID(sqlQueryNameGEOUID(_cursor), _cursor);
            return result;
        }

        /// <summary>
        ///   Appends a new blank table.
        /// </summary>
        /// <param name="_id">
        ///   id of object
        /// </param>
        /// <param name="_table">
        ///   name of table
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void sqlTableAppend(
               /* Integer */ [System.Runtime.InteropServices.In] int _id, 
               /* String */ [System.Runtime.InteropServices.In] string _table
            )
        {
            // Uses the same select builder as sqlTableOpenWrite, with -1 given as the uid filter
            // value.
            oGisDB.sqlTableAppend(_id, prepareSelectCommand(_table, prepareFilterUid(-1)));
        }

        /// <summary>
        ///   Starts transaction for EDIT operations (Update/Delete)
        /// </summary>
        /// <param name="_id">
        ///   id of object
        /// </param>
        /// <param name="_table">
        ///   name of table
        /// </param>
        /// <param name="_uidCol">
        ///   name of column with shape id
        /// </param>
        /// <param name="_uidVal">
        ///   id by which a record will be filtered
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void sqlTableOpenWrite(
               /* Integer */ [System.Runtime.InteropServices.In] int _id, 
               /* String */ [System.Runtime.InteropServices.In] string _table, 
               /* String */ [System.Runtime.InteropServices.In] string _uidCol, 
               /* Integer */ [System.Runtime.InteropServices.In] int _uidVal
            )
        {
            string sCmd;
            // The record to edit is selected by _uidVal through prepareFilterUid.
            sCmd = prepareSelectCommand(_table, prepareFilterUid(_uidVal));
            oGisDB.sqlTableOpenWrite(_id, sCmd);
        }

        /// <summary>
        ///   Writes field to current table.
        /// </summary>
        /// <param name="_id">
        ///   id of object
        /// </param>
        /// <param name="_name">
        ///   name of field
        /// </param>
        /// <param name="_shp">
        ///   shape which geometry will be added
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal void sqlTableSetGeometry(
               /* Integer */ [System.Runtime.InteropServices.In] int _id, 
               /* String */ [System.Runtime.InteropServices.In] string _name, 
               /* DRAROVEL_Shape */ [System.Runtime.InteropServices.In] DRAROVEL_Shape _shp
            )
        {
            object /* OleVariant */ vBuf = default(object);
            // Geometry is stored as WKB, the same form sqlQueryGetGeometry parses back with
            // GisCreateShapeFromWKB. Both sides must change together.
            _shp.ExportToWKB(ref vBuf);
            oGisDB.sqlTableSetGeometry(_id, _name, vBuf, null);
        }

        /// <summary>
        ///   Binds field in transaction.
        /// </summary>
        /// <param name="_field">
        ///   name of field
        /// </param>
        /// <param name="_cursor">
        ///   open query handle
        /// </param>
        /// <returns>
        ///   id of field
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal int bindFieldInternal(
               /* String */ [System.Runtime.InteropServices.In] string _field, 
               /* Integer */ [System.Runtime.InteropServices.In] int _cursor
            )
        {
            int result = default(int);
            result = oGisDB.sqlBindField(_field, _cursor);
            return result;
        }

        /// <summary>
        ///   Reads binded field from shape.
        /// </summary>
        /// <param name="_shape">
        ///   shape
        /// </param>
        /// <param name="_field">
        ///   id of field (negative if shape should be recreated)
        /// </param>
        /// <param name="_cursor">
        ///   open query handle
        /// </param>
        /// <returns>
        ///   value of field
        /// </returns>
        [return: Borland.Vcl.Variant]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override protected internal object getBindedFieldInternal(
               /* DRAROVEL_ObjectIdentifier */ [System.Runtime.InteropServices.In] object _shape, 
               /* Integer */ [System.Runtime.InteropServices.In] int _field, 
               /* Integer */ [System.Runtime.InteropServices.In] int _cursor
            )
        {
            object result = default(object);
            DRAROVEL_Shape shp;
            bool forceShape = default(bool);
            // Start as Unassigned, so a null argument, or anything that is not a DRAROVEL_Shape,
            // returns Unassigned rather than null.
            result = Borland.Vcl.Units.Variants.Unassigned();
            shp = _shape as DRAROVEL_Shape;
            if (shp != null)
            {// shape is not Null
                if (shp.IsEditable)
                {// and is editable
                    // For an editable shape, the record is fetched again by uid first. The result
                    // of the -1 call is discarded.
                    if (macroFetchRecord(shp.Uid, _cursor))
                    {
                        oGisDB.sqlGetBindedField(-1, true, _cursor);
                    }
                }
                
                // Reload the shape only when the cursor holds none or holds a different uid.
                // Shapes are matched by Uid alone. The same flag tells the database wrapper
                // whether it must reread the field.
                forceShape = cursorSql[_cursor].CurrentShape  == default (DRAROVEL_Shape) || cursorSql[_cursor].CurrentShape .Uid != shp.Uid;
                if (forceShape)
                {
                    cursorSql[_cursor].CurrentShape  = GetShape(shp.Uid, _cursor);
                }
                result = oGisDB.sqlGetBindedField(_field, forceShape, _cursor);
            }
            return result;
        }


        #region Constructors

        /// <note type="implementers">
        ///   Only base constructor can be called from the descendant ones.
        /// </note>
        /// <summary>
        ///   Object constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerSqlSwAdo()
            : base()
        {
            // Each layer creates and owns its own ADO database wrapper, which is freed in Dispose.
            oGisDB = new LorlaRel.NDK.DRAROVEL_DbAdo();
        }
        #endregion Constructors

        #region Destructor
        
        #region DestroyObject
        /// <summary>
        ///   DestroyObject procedure of DRAROVEL_LayerSqlSwAdo object.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // Disposed_ makes repeated Dispose calls do nothing. It is set only after base.Dispose
            // returns, and the database wrapper is freed before the base class is disposed.
            if (!Disposed_)
            {
                object obj;
                obj = oGisDB;GisDefs.FreeObject(ref obj);oGisDB=obj as LorlaRel.NDK.DRAROVEL_DbAbstract;
                base.Dispose();
                Disposed_ = true;
            }
        }
        #endregion DestroyObject

        #endregion Destructor


        /// <summary>
        ///   Builds a new layer from scratch.
        ///  </summary>
        /// <param name="_path">
        ///   path to the layer
        /// </param>
        /// <param name="_extent">
        ///   extent of the layer
        /// </param>
        /// <param name="_type">
        ///   shape type
        /// </param>
        /// <param name="_dim">
        ///   dimension of shapes
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Build( /* String */ [System.Runtime.InteropServices.In] string _path, 
                              /* DRAROVEL_Extent */ [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, 
                              /* DRAROVEL_ShapeType */ [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type, 
                              /* DRAROVEL_DimensionType */ [System.Runtime.InteropServices.In] DRAROVEL_DimensionType _dim )
        {
            try
            {
                // The layer's own Name is passed to the database build together with the resource
                // string.
                oGisDB.sqlBuild( _path, _extent, _type, Strings.ResourceStrings.ResolveString(540674), Name );
            }
            finally
            {
                // The base build runs in finally, so it happens even when the database build
                // fails. The exception still propagates to the caller.
                base.Build(_path, _extent, _type, _dim);
            };
        }

        /// <summary>
        ///   Prerecognition stage - called before opening DRAROVEL_LayerSqlSwAdo.
        /// </summary>
        /// <param name="_path">
        ///   layer path
        /// </param>
        /// <param name="_newPath">
        ///   new path to layers file
        /// </param>
        /// <returns>
        ///   True if the file has been recognized
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override bool PreRecognize( /* String */ [System.Runtime.InteropServices.In] string _path, 
                                         /* String */ ref string _newPath )
        {
            bool result = default(bool);
            // Recognition is decided entirely by the database wrapper, given the path, resource
            // string 540700 and 1.
            result = oGisDB.PreRecognize(_path, Strings.ResourceStrings.ResolveString(540700), 1);
            return result;
        }
        
    }

#endregion DRAROVEL_LayerSqlSwAdo
    
    #pragma warning restore 1591
}
