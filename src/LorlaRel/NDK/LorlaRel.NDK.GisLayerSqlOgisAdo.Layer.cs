/*
 * Reads and writes the geometry of a SQL layer through an ADO database object, `oGisDB`, which the
 * constructor creates and `doDestroy` frees. `sqlQueryOpen` runs a query. `sqlQueryGetGeometry`
 * then builds one shape per call from one of three storages: binary WKB (blob or Katmai), WKT
 * text, or a row layout where each row holds up to `valueMaxPPR` X/Y column pairs plus `PART_ID`
 * and `DIMENSION`, and consecutive rows with the same UID form one feature. The parsed shape is
 * copied into a reusable shape kept on the cursor. `sqlTableSetGeometry` writes in the opposite
 * direction, splitting points into rows of 16 for the row layout. `ClassInfo2` is a factory that
 * creates instances of the layer.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using LorlaRel.NDK.Units;
    
    /// <summary>
    ///   <para> 
    ///   LayerSQL for ADO providers.
    ///   </para>
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlOgisAdo")]
    public class DRAROVEL_LayerSqlOgisAdo : DRAROVEL_LayerSqlOgisAbstract
    {
        /// <summary>
        /// Raw geometry value last read from a row, either WKB or WKT; it is overwritten on every
        /// fetch that uses one of those storages.
        /// </summary>
        internal object GeometryVariant;
        /// <summary>
        /// Index of the `X1` column in the current result set, used only by the row layout; -1
        /// means it has not been looked up yet.
        /// </summary>
        internal int GeometryFieldIndex;
        
        #region Overrides
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlQueryOpen(
            [In] string _query,
            [In] int _cursor
        )
        {
            // The index is reset after each open because a new query may place `X1` at a different
            // position, so the next geometry read looks it up again.
            oGisDB.sqlQueryOpen(_query, _cursor);
            this.GeometryFieldIndex = -1;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlQueryGetGeometry(
            [In] int _uid,
            [In] DRAROVEL_ShapeType _shapetype,
            [In] int _cursor
        )
        {
            bool noShape = false;
            
            // The shape is cleared first, so a failed parse, an early return or a `valueMaxPPR` of
            // 0 leaves the cursor with no shape.
            this.cursorSql[_cursor].CurrentShape = null;
            if (this.isBlob || this.isKatmai)
            {
                // The Katmai flag is passed on, so the database object reads the column in the
                // form that storage uses.
                this.GeometryVariant = this.oGisDB.sqlQueryGetGeomVAR(this.getCmdGEOMETRY(), "", _cursor, this.isKatmai);
                
                {
                    try
                    {
                        // If WKB parsing fails, the exception is swallowed and the cursor keeps a
                        // null shape; `ExceptionObject` is set during handling and cleared
                        // afterwards.
                        this.cursorSql[_cursor].CurrentShape = LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromWKB(this.GeometryVariant, null, null, false, 0, null);
                    }
                    catch (Exception E)
                    {
                        Borland.Delphi.Units.System.ExceptionObject = E;
                        this.cursorSql[_cursor].CurrentShape = null;
                        
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
                
            }
            else if (this.isWkt)
            {
                // The WKT is read as an ordinary field and converted to a string before parsing; a
                // parse failure is handled the same way as for WKB.
                this.GeometryVariant = this.oGisDB.sqlQueryGetField(this.getCmdGEOMETRYWkt(), _cursor);
                
                try
                {
                    this.cursorSql[_cursor].CurrentShape = LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromWKT(LorlaRel.NDK.Units.GisDefs.VarToString(this.GeometryVariant), null, null, false, 0, null);
                }
                catch (Exception E)
                {
                    Borland.Delphi.Units.System.ExceptionObject = E;
                    this.cursorSql[_cursor].CurrentShape = null;
                    
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
                
            }
            else
            {
                // The row layout is used only when `valueMaxPPR` is positive; otherwise no branch
                // builds a shape and the method ends with none.
                if (this.valueMaxPPR > 0)
                {
                    if (this.GeometryFieldIndex < 0)
                    {
                        this.GeometryFieldIndex = this.oGisDB.sqlQueryGetFieldIndex("X1", _cursor);
                    }
                    
                    // If the result set has no `X1` column, the method returns with a null shape
                    // and the cursor is not advanced.
                    if (this.GeometryFieldIndex < 0)
                    {
                        return;
                    }
                    
                    // `DIMENSION` selects the shape class: 1 gives a point, 2 an arc and 3 a
                    // polygon. `StrToInt` raises on text that is not a number.
                    int dim = Borland.Vcl.Units.SysUtils.StrToInt(LorlaRel.NDK.Units.GisDefs.VarToString(this.oGisDB.sqlQueryGetField("DIMENSION", _cursor)));
                    
                    switch (dim)
                    {
                        case 1:
                            this.cursorSql[_cursor].CurrentShape = new DRAROVEL_ShapePoint(null, null, false, _uid, this);
                            
                            break;
                        
                        case 2:
                            this.cursorSql[_cursor].CurrentShape = new DRAROVEL_ShapeArc(null, null, false, _uid, this);
                            
                            break;
                        
                        case 3:
                            this.cursorSql[_cursor].CurrentShape = new DRAROVEL_ShapePolygon(null, null, false, _uid, this);
                            
                            break;
                    }
                    
                    // Any other dimension falls back to a polygon and sets `noShape`, which makes
                    // the later step call `Reset` on the built shape.
                    noShape = this.cursorSql[_cursor].CurrentShape == null;
                    if (noShape)
                    {
                        this.cursorSql[_cursor].CurrentShape = new DRAROVEL_ShapePolygon(null, null, false, _uid, this);
                    }
                    
                    // Attribute values are copied from field index 1 upward, so field 0 is
                    // skipped: each value is read by its `Name` and stored under its `NewName`.
                    for (int i = 1; i <= this.Fields.Count - 1; i++)
                    {
                        this.cursorSql[_cursor].CurrentShape.SetField(this.FieldInfo(i).NewName, this.cursorSql[_cursor].CurrentShape.GetFieldEx(this.FieldInfo(i).Name));
                    }
                    
                    // Points are added between `Lock` and `Unlock` with the internal lock.
                    this.cursorSql[_cursor].CurrentShape.Lock(DRAROVEL_Lock.gisLockInternal);
                    // UID of the starting row. The loop below consumes rows until the UID changes
                    // or EOF is reached, so one call leaves the cursor on the first row of the
                    // next feature or at the end.
                    int lastUid = LorlaRel.NDK.Units.GisDefs.VarToInt32(this.oGisDB.sqlQueryGetField(this.sqlQueryNameGEOUID(_cursor), _cursor));
                    
                    int curUid = lastUid;
                    // Because `lastPart` starts at 0, the first row adds a part unless its
                    // `PART_ID` is 0. For rows with `PART_ID` 1, 1, 2, `AddPart` runs before rows
                    // 1 and 3.
                    int lastPart = 0;
                    while (!this.oGisDB.sqlQueryEof(_cursor) && curUid == lastUid)
                    {
                        int part = LorlaRel.NDK.Units.GisDefs.VarToInt32(this.oGisDB.sqlQueryGetField("PART_ID", _cursor));
                        
                        if (lastPart != part)
                        {
                            this.cursorSql[_cursor].CurrentShape.AddPart();
                        }
                        
                        lastPart = part;
                        // Shift binds looser than subtraction, so the bound is (`valueMaxPPR` - 1)
                        // * 2. With `valueMaxPPR` = 16, i runs 0, 2, …, 30, which reads 16 X/Y
                        // column pairs starting at `X1`.
                        for (int i = 0; i <= this.valueMaxPPR - 1 << 1; i += 2)
                        {
                            object CurXvt = this.oGisDB.sqlQueryGetFieldById(this.GeometryFieldIndex + i, _cursor);
                            
                            object CurYvt = this.oGisDB.sqlQueryGetFieldById(this.GeometryFieldIndex + i + 1, _cursor);
                            
                            // A null X or Y ends the row's points, so rows with fewer than
                            // `valueMaxPPR` points leave their trailing columns null.
                            if (!Borland.Vcl.Units.Variants.VarIsNull(CurXvt) && !Borland.Vcl.Units.Variants.VarIsNull(CurYvt))
                            {
                                this.cursorSql[_cursor].CurrentShape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(LorlaRel.NDK.Units.GisDefs.VarToDouble(CurXvt), LorlaRel.NDK.Units.GisDefs.VarToDouble(CurYvt)));
                            }
                            else
                            {
                                break;
                            }
                        }
                        
                        // After the move, the next row's UID is read only when one exists; at EOF
                        // the loop condition ends the loop without reading.
                        this.oGisDB.sqlQueryMoveNext(_cursor);
                        if (!this.oGisDB.sqlQueryEof(_cursor))
                        {
                            curUid = LorlaRel.NDK.Units.GisDefs.VarToInt32(this.oGisDB.sqlQueryGetField(this.sqlQueryNameGEOUID(_cursor), _cursor));
                        }
                    }
                    
                    this.cursorSql[_cursor].CurrentShape.Unlock();
                }
            }
            
            // Common final step for all three storages: the built shape is moved into the cursor's
            // reusable shape of the matching type.
            if (this.cursorSql[_cursor].CurrentShape != null)
            {
                if (noShape)
                {
                    this.cursorSql[_cursor].CurrentShape.Reset();
                }
                
                // For point, multipoint, arc and polygon, the reusable shape is rebuilt from the
                // parsed one. Any other type leaves the cursor without a shape.
                DRAROVEL_ShapeType st = this.cursorSql[_cursor].CurrentShape.ShapeType;
                
                // The parsed shape is copied into the cursor's reusable shape of the same type,
                // and then the parsed one is freed. Recreate must run before FreeObject because it
                // reads from CurrentShape. The shape left on the cursor is therefore shared and is
                // rebuilt by the next fetch on that cursor.
                switch (st)
                {
                    case DRAROVEL_ShapeType.gisShapeTypePoint:
                        this.cursorSql[_cursor].PointShape.Recreate(this.cursorSql[_cursor].CurrentShape, null, false, _uid, this);
                        {
                            // `FreeObject` takes the reference by `ref`, so the result is written
                            // back to `CurrentShape` before that field is pointed at the reusable
                            // shape.
                            object oo = this.cursorSql[_cursor].CurrentShape;
                            
                            LorlaRel.NDK.Units.GisDefs.FreeObject(ref oo);
                            this.cursorSql[_cursor].CurrentShape = oo as DRAROVEL_Shape;
                        }
                        
                        this.cursorSql[_cursor].CurrentShape = this.cursorSql[_cursor].PointShape;
                        
                        break;
                        
                    case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
                        this.cursorSql[_cursor].MultiPointShape.Recreate(this.cursorSql[_cursor].CurrentShape, null, false, _uid, this);
                        {
                            object oo = this.cursorSql[_cursor].CurrentShape;
                            
                            LorlaRel.NDK.Units.GisDefs.FreeObject(ref oo);
                            this.cursorSql[_cursor].CurrentShape = oo as DRAROVEL_Shape;
                        }
                        
                        this.cursorSql[_cursor].CurrentShape = this.cursorSql[_cursor].MultiPointShape;
                        
                        break;
                        
                    case DRAROVEL_ShapeType.gisShapeTypeArc:
                        this.cursorSql[_cursor].ArcShape.Recreate(this.cursorSql[_cursor].CurrentShape, null, false, _uid, this);
                        {
                            object oo = this.cursorSql[_cursor].CurrentShape;
                            
                            LorlaRel.NDK.Units.GisDefs.FreeObject(ref oo);
                            this.cursorSql[_cursor].CurrentShape = oo as DRAROVEL_Shape;
                        }
                        
                        this.cursorSql[_cursor].CurrentShape = this.cursorSql[_cursor].ArcShape;
                        
                        break;
                        
                    case DRAROVEL_ShapeType.gisShapeTypePolygon:
                        this.cursorSql[_cursor].PolygonShape.Recreate(this.cursorSql[_cursor].CurrentShape, null, false, _uid, this);
                        {
                            object oo = this.cursorSql[_cursor].CurrentShape;
                            
                            LorlaRel.NDK.Units.GisDefs.FreeObject(ref oo);
                            this.cursorSql[_cursor].CurrentShape = oo as DRAROVEL_Shape;
                        }
                        
                        this.cursorSql[_cursor].CurrentShape = this.cursorSql[_cursor].PolygonShape;
                        
                        break;
                        
                    default:
                        this.cursorSql[_cursor].CurrentShape = null;
                        
                        break;
                }
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string sqlQueryNameGEOUID(
            [In] int _cursor
        )
        {
            string Result;

            // `fixGEOUID` caches which of the two candidate UID column names (index 0 or 1) the
            // database reports. A negative value means not yet resolved; once set, the value is
            // reused for every later cursor of this layer.
            if (this.fixGEOUID < 0)
            {
                this.fixGEOUID = this.oGisDB.sqlQueryNameGEOUID(this.getCmdGEOUID(0), this.getCmdGEOUID(1), _cursor);
            }

            Result = this.getCmdGEOUID(this.fixGEOUID);

            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return:Borland.Vcl.Variant]
        protected internal override object sqlQueryGetGEOUID(
            [In] int _cursor
        )
        {
            object Result;

            // Resolves the UID column name first (cached after the first call), then reads that
            // column's value for the cursor's current row.
            Result = this.oGisDB.sqlQueryGetGEOUID(this.sqlQueryNameGEOUID(_cursor), _cursor);

            return Result;
        }

        //--------- table commands -----------

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlTableAppend(
            [In] int _id,
            [In] string _table
        )
        {
            // Opens the table for appending with a select on the table filtered by UID -1.
            this.oGisDB.sqlTableAppend(_id, this.prepareSelectCommand(_table, this.prepareFilterUid(-1)));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlQueryAppend(
            [In] string _table
        )
        {
            // The append command text comes from `prepareAppendCommand` and is run on the database
            // object's query.
            this.oGisDB.sqlQueryAppend(this.prepareAppendCommand(_table));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlTableOpenWrite(
            [In] int _id,
            [In] string _table,
            [In] string _uidCol,
            [In] int _uidVal
        )
        {
            // Opens the table for writing on a select filtered by the given UID value.
            string s = this.prepareSelectCommand(_table, this.prepareFilterUid(_uidVal));
            
            this.oGisDB.sqlTableOpenWrite(_id, s);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlTableSetGeometry(
            [In] int _id,
            [In] string _name,
            [In] DRAROVEL_Shape _shp
        )
        {
            int k;
            int i;
            int type;
            object WKBGeom = default(object);
            
            // Binary storages export the shape as WKB. Katmai sets it through the query object,
            // while blob writes it to table `_id` as a field.
            if (this.isBlob || this.isKatmai)
            {
                _shp.ExportToWKB(ref WKBGeom);
                
                object vtGeomWKB = WKBGeom;
                
                if (this.isKatmai)
                {
                    this.oGisDB.sqlQuerySetGeometry(_name, vtGeomWKB);
                }
                else
                {
                    this.oGisDB.sqlTableSetGeometry(_id, _name, vtGeomWKB, null);
                }
            }
            else if (this.isWkt)
            {
                string vtGeomWKT = _shp.ExportToWKT();
                // The last argument is the WKT length, or 0 when the export returns null.
                this.oGisDB.sqlTableSetField(_id, _name, Borland.Vcl.VariantHelper.op_Implicit(vtGeomWKT), vtGeomWKT == null ? 0 : vtGeomWKT.Length);
            }
            else
            {
                int totalNoOfPoints = 0;
                // `GEO_ID` is read once from the current record and written again on every row
                // created for this shape, tying all of its rows together.
                int coordValue = LorlaRel.NDK.Units.GisDefs.VarToInt32(this.oGisDB.sqlTableGetField(_id, "GEO_ID"));
                
                // `j` and `k` are 1-based, so both are reduced by one for `GetPartSize` and
                // `GetPoint`.
                for (int j = 1; j <= _shp.GetNumParts(); j++)
                {
                    // `i` numbers the rows within a part and is stored as `NO_OF_PPR`; it starts
                    // at 1 for each part and goes up after each posted row.
                    i = 1;
                    for (k = 1; k <= _shp.GetPartSize(j - 1); k++)
                    {
                        totalNoOfPoints = totalNoOfPoints + 1;
                        DRAROVEL_Point hCurPoint = _shp.GetPoint(j - 1, k - 1);
                        
                        // `GEO_ID`, `PART_ID`, `DIMENSION` and `NO_OF_PPR` are written for every
                        // point, so they are already set on each newly appended row.
                        this.oGisDB.sqlTableSetField(_id, "GEO_ID", Borland.Vcl.VariantHelper.op_Implicit(coordValue), 1);
                        this.oGisDB.sqlTableSetField(_id, "PART_ID", Borland.Vcl.VariantHelper.op_Implicit(j), 1);
                        // Type codes match the `DIMENSION` values read back in
                        // `sqlQueryGetGeometry`: point and multipoint give 1, arc 2, polygon 3,
                        // and any other type 0.
                        type = 0;
                        {
                            DRAROVEL_ShapeType so = _shp.ShapeType;
                            
                            switch (so)
                            {
                                case DRAROVEL_ShapeType.gisShapeTypePoint:
                                    type = 1;
                                    break;
                                    
                                case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
                                    type = 1;
                                    break;
                                    
                                case DRAROVEL_ShapeType.gisShapeTypeArc:
                                    type = 2;
                                    break;
                                    
                                case DRAROVEL_ShapeType.gisShapeTypePolygon:
                                    type = 3;
                                    break;
                            }
                        }
                        
                        this.oGisDB.sqlTableSetField(_id, "DIMENSION", Borland.Vcl.VariantHelper.op_Implicit(type), 1);
                        this.oGisDB.sqlTableSetField(_id, "NO_OF_PPR", Borland.Vcl.VariantHelper.op_Implicit(i), 1);
                        // The column suffix is k modulo 16, and a remainder of 0 is written to
                        // X_16/Y_16. For example, k = 5 writes X_5/Y_5 and k = 18 writes X_2/Y_2.
                        if (k - (k / 16 << 4) == 0)
                        {
                            this.oGisDB.sqlTableSetField(_id, "X_16", Borland.Vcl.VariantHelper.op_Implicit(hCurPoint.X), 1);
                            this.oGisDB.sqlTableSetField(_id, "Y_16", Borland.Vcl.VariantHelper.op_Implicit(hCurPoint.Y), 1);
                        }
                        else
                        {
                            this.oGisDB.sqlTableSetField(_id, string.Concat("X_", Convert.ToString(k - (k / 16 << 4))), Borland.Vcl.VariantHelper.op_Implicit(hCurPoint.X), 1);
                            this.oGisDB.sqlTableSetField(_id, string.Concat("Y_", Convert.ToString(k - (k / 16 << 4))), Borland.Vcl.VariantHelper.op_Implicit(hCurPoint.Y), 1);
                        }
                        
                        // After every 16th point of a part, the row is posted and a new one is
                        // appended if points remain. For a 40-point part, rows are posted at k =
                        // 16 and k = 32, and points 33 to 40 fill `X_1`…`X_8` of a row that is not
                        // posted inside this method.
                        if (k % 16 == 0)
                        {
                            this.oGisDB.sqlTablePost(0);
                            // `totalNoOfPoints` counts points across all parts and is compared
                            // with the shape's total point count, so no empty row is appended
                            // after the last point.
                            if (totalNoOfPoints < _shp.GetNumPoints())
                            {
                                this.oGisDB.sqlTableAppend(0, this.strName);
                            }
                            
                            i = i + 1;
                        }
                    }
                }
            }

        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int bindFieldInternal(
            [In] string _field,
            [In] int _cursor
        )
        {
            // Binding is fully delegated to the database object for the given cursor.
            return this.oGisDB.sqlBindField(_field, _cursor);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return:Borland.Vcl.Variant]
        protected internal override object getBindedFieldInternal(
            [In] object _shape,
            [In] int _field,
            [In] int _cursor
        )
        {
            // Returns Unassigned when `_shape` is not a `DRAROVEL_Shape`.
            object Result = Borland.Vcl.Units.Variants.Unassigned();
            DRAROVEL_Shape shp = _shape as DRAROVEL_Shape;
            
            if (shp != null)
            {
                if (shp.IsEditable)
                {
                    // For an editable shape, its record is fetched again and the bound fields are
                    // refreshed with field -1 and the must-fetch flag set.
                    if (this.macroFetchRecord(shp.Uid, _cursor))
                    {
                        this.oGisDB.sqlGetBindedField(-1, true, _cursor);
                    }
                }
                
                bool mustFetch;
                // The cursor's current shape is reused when it already has the requested UID,
                // which avoids a `GetShape` call. `mustFetch` tells the database object whether
                // the row was just fetched.
                if ((this.cursorSql[_cursor].CurrentShape != null) && (this.cursorSql[_cursor].CurrentShape.Uid == shp.Uid))
                {
                    mustFetch = false;
                }
                else
                {
                    mustFetch = true;
                }
                
                if (mustFetch)
                {
                    this.cursorSql[_cursor].CurrentShape = (this).GetShape(shp.Uid, _cursor);
                }
                
                Result = this.oGisDB.sqlGetBindedField(_field, mustFetch, _cursor);
            }
            
            return Result;
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            {
                // The ADO database object is freed before the base destructor runs, and the field
                // is set to whatever `FreeObject` leaves in it.
                object oo = this.oGisDB;
                
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref oo);
                this.oGisDB = oo as DRAROVEL_DbAbstract;
            }
            
            base.doDestroy();
        }
        #endregion
           
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerSqlOgisAdo()
            : base()
        {
            // Every instance gets its own ADO database object, which all table and query calls in
            // this class go through.
            this.oGisDB = new DRAROVEL_DbAdo();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_LayerSqlOgisAdo()
        {
            // Forces the unit class's static constructor to run before this type is used.
            RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlOgisAdo).TypeHandle);
        }

        #region Public
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Build(
            [In] string _path,
            [In] DRAROVEL_Extent _extent,
            [In] DRAROVEL_ShapeType _type,
            [In] DRAROVEL_DimensionType _dim
        )
        {
            try
            {
                // The database is built with a "DEGREE" argument and the layer name. `base.Build`
                // runs in `finally`, so it also runs when `sqlBuild` throws, and the exception
                // still propagates.
                this.oGisDB.sqlBuild(_path, _extent, _type, "DEGREE", this.Name);
            }
            finally
            {
                base.Build(_path, _extent, _type, _dim);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool PreRecognize(
            [In] string _path,
            ref string _newPath
        )
        {
            // Returns true if the path matches any of six OLE DB provider tokens; the checks stop
            // at the first match. `_newPath` is not assigned here.
            return (this.oGisDB.PreRecognize(_path, "oledb:token_ole_creation_options: Provider=sqlncli", 1) || this.oGisDB.PreRecognize(_path, "oledb:token_ole_creation_options: Provider=sqloledb", 1) || this.oGisDB.PreRecognize(_path, "oledb:token_ole_creation_options: Provider=MSDASQL", 1) || this.oGisDB.PreRecognize(_path, "oledb:token_ole_creation_options: Provider=Microsoft.Jet.OLEDB.4.0", 1) || this.oGisDB.PreRecognize(_path, "oledb:token_ole_creation_options: Provider=Microsoft.ACE.OLEDB.12.0", 1) || this.oGisDB.PreRecognize(_path, "oledb:token_ole_creation_options: Provider=MSDAORA", 1));
        }

        #endregion
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [CLSCompliant(false)]
        public class ClassInfo2
            : DRAROVEL_LayerSqlOgisAbstract.SqlOgisClassFactory
        {
            /// <summary>
            /// Single factory instance, created by the static constructor.
            /// </summary>
            public static DRAROVEL_LayerSqlOgisAdo.ClassInfo2 Instance407;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ClassInfo2()
            {
                this.FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlOgisAdo).TypeHandle;
                // Links this factory to the abstract SQL layer's factory as its parent.
                this.FClassParent = DRAROVEL_LayerSqlOgisAbstract.SqlOgisClassFactory.Instance406;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ClassInfo2()
            {
                Instance407 = new DRAROVEL_LayerSqlOgisAdo.ClassInfo2();
                // Creating the factory also triggers the layer class's static constructor, which
                // in turn runs the unit's.
                RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlOgisAdo).TypeHandle);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance()
            {
                // Each call returns a new layer, with its own ADO database object created by the
                // constructor.
                object Result = new DRAROVEL_LayerSqlOgisAdo();

                return Result;
            }
        }
    }
    
    
    namespace Units
    {
        [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlOgisAdo")]
        public partial class GisLayerSqlOgisAdo
        {
        }
    }
}
