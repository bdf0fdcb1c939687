namespace LorlaRel.NDK
{
    using System;
    using System.Runtime;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Resources;
    using System.ComponentModel;
    using LorlaRel.NDK.Units;
    using Borland.Delphi;
    using Borland.Vcl;
    
    /// <summary>
    /// Class  containing complex shape object.
    /// </summary>
    /// <remarks>
    /// Implementation of shape class.
    /// </remarks>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVector")]
    public class DRAROVEL_ShapeComplex : LorlaRel.NDK.DRAROVEL_Shape
    {
        internal Borland.Vcl.TObjectList ChildShapes;
        [MethodImpl(MethodImplOptions.NoInlining)]        
        /// <summary>
        /// Get number of shapes.
        /// </summary>
        /// <returns>
        /// Number of shapes
        /// </returns>
        protected internal int getShapesCount()
        {
            int result;
            result = ChildShapes.Count;
            return result ;
        } // getShapesCount
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int getSmartSize()
        {
            int result;
            // A complex shape reports a smart size of 0 whatever children it holds.
            result = 0;
            return result ;
        } // getSmartSize
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override DRAROVEL_Extent getExtent()
        {
            DRAROVEL_Extent result;
            int i;
            int stop;
            // Starts from the no-world extent and grows by each child that has a real extent. With
            // no children, or only children with no-world extents, the no-world extent is
            // returned.
            result = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
            int _switchVar_1 = 0;
            stop = ChildShapes.Count - 1;
            for( i = _switchVar_1 ; i <= stop ; i++ )
            {
                _ = ((DRAROVEL_Shape)(ChildShapes[i])).Extent ;
                if ( !LorlaRel.NDK.Units.GisDefs.GisIsNoWorld( ((DRAROVEL_Shape)(ChildShapes[i])).Extent) )
                    result = LorlaRel.NDK.Units.GisDefs.GisMaxExtent( result, ((DRAROVEL_Shape)(ChildShapes[i])).Extent);
            } // for
            return result ;
        } // getExtent
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool getIsEmpty()
        {
            bool result  = default (bool ) ;
            // A null list counts as empty, the same as a list with no entries.
            if ( ChildShapes != null )
                result = (ChildShapes.Count == 0);
            else
                result = true;
            return result ;
        } // getIsEmpty
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void setLayer(LorlaRel.NDK.DRAROVEL_LayerVector _layer)
        {
            // The new layer is pushed to every child, so children share their parent's layer.
            OwnerLayer = _layer ;
            int _switchVar_1 = 0;
            int stop = ChildShapes.Count - 1;
            for(int i = _switchVar_1; i <= stop ; i++ ) {
                ((DRAROVEL_Shape)(ChildShapes[i])).Layer = _layer;
            }
        } // setLayer
        
        /// <summary>
        /// Create a complex shape object.
        /// </summary>
        /// <remarks>
        /// You can add more shapes to it using <see cref="M:LorlaRel.NDK.DRAROVEL_ShapeComplex.AddShape(DRAROVEL_Shape)"/> later.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ShapeComplex()
            : this(null, null, false, -1, null, LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionTypeUnknown)
        {
        }
        
        /// <summary>
        /// Create a complex shape object.
        /// </summary>
        /// <param name="_source">
        /// source shape where type and dimension is taken from; if null
        /// then type and dimension should be provided later using normal
        /// Recreate()
        /// </param>
        /// <param name="_ptr">
        /// pointer to allocated memory where shape should be recreated; 
        /// used for shape recreation from Layer
        /// </param>
        /// <param name="_mapped">
        /// True if shape storage should be handled as memory mapped file;
        /// used for shape recreation from Layer
        /// </param>
        /// <param name="_uid">
        /// unique shape uid (or -1 if should be omit); used during shape recreation
        /// ; for any new shapes set it to -1
        /// </param>
        /// <param name="_layer">
        /// parent layer
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ShapeComplex(LorlaRel.NDK.DRAROVEL_Shape _source, LorlaRel.NDK.DRAROVEL_Bytes _ptr, bool _mapped, int _uid, LorlaRel.NDK.DRAROVEL_LayerVector _layer )
            : this(_source, _ptr, _mapped, _uid, _layer, LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionTypeUnknown)
        {
        }
        
        /// <summary>
        /// Create a complex shape object.
        /// </summary>
        /// <param name="_source">
        /// source shape where type is taken from; if null
        /// then type should be provided later using normal Recreate()
        /// </param>
        /// <param name="_ptr">
        /// pointer to allocated memory where shape should be recreated; 
        /// used for shape recreation from Layer
        /// </param>
        /// <param name="_mapped">
        /// True if shape storage should be handled as memory mapped file;
        /// used for shape recreation from Layer
        /// </param>
        /// <param name="_uid">
        /// unique shape uid (or -1 if should be omit); used during shape recreation
        /// ; for any new shapes set it to -1
        /// </param>
        /// <param name="_layer">
        /// parent layer
        /// </param>
        /// <param name="_dim">
        /// dimension of a new shape if _source==null;
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ShapeComplex(LorlaRel.NDK.DRAROVEL_Shape _source, LorlaRel.NDK.DRAROVEL_Bytes _ptr, bool _mapped, int _uid, LorlaRel.NDK.DRAROVEL_LayerVector _layer, LorlaRel.NDK.DRAROVEL_DimensionType _dim )
            : base(_source, _ptr, _mapped, _uid, _layer, _dim)
        {
            // The list is created after the base constructor has run. The shape type is set
            // afterwards so that the complex type is the one that remains.
            ChildShapes = new Borland.Vcl.TObjectList( );
            FShapeType = LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeComplex;
        }
        
        /// <summary>
        /// Create a complex shape object.
        /// </summary>
        /// <param name="_dim">
        /// dimension of a new shape;
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ShapeComplex(LorlaRel.NDK.DRAROVEL_DimensionType _dim)
            : this(null, null, false, -1, null, _dim)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_ShapeComplex()
        {
            // Forces the static initialization of the GisLayerVector unit to run before this class
            // is used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Recreate(LorlaRel.NDK.DRAROVEL_Shape _source, LorlaRel.NDK.DRAROVEL_Bytes _ptr, bool _mapped, int _uid, LorlaRel.NDK.DRAROVEL_LayerVector _layer, LorlaRel.NDK.DRAROVEL_DimensionType _dim = LorlaRel.NDK.DRAROVEL_DimensionType.gisDimensionTypeUnknown )
        {
            // The base receives no source or storage pointer. Children are rebuilt below from
            // copies instead of being shared with the source.
            base.Recreate(null, null, _mapped, _uid, _layer, _dim);
            // A null list is tolerated; the children step is then skipped.
            if ( ChildShapes != null )
            {
                // Existing children are dropped first, so Recreate replaces the children rather
                // than appending to them.
                ChildShapes.Clear();
                if ( _source != null )
                {
                    // A complex source contributes a copy of each of its children; any other shape
                    // becomes the single child. The source keeps its own children unchanged.
                    if ( _source is LorlaRel.NDK.DRAROVEL_ShapeComplex ) {
                        int _switchVar_1 = 0;
                        int stop = ((LorlaRel.NDK.DRAROVEL_ShapeComplex)(_source)).ChildShapes.Count - 1;
                        for(int i = _switchVar_1; i <= stop ; i++ ) {
                            AddShape(((DRAROVEL_Shape)(((LorlaRel.NDK.DRAROVEL_ShapeComplex)(_source)).ChildShapes[i])).CreateCopy());
                        }
                    }
                    else
                        AddShape(_source.CreateCopy());
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            // The flag makes any later Dispose call do nothing.
            if ( !Disposed_ )
            {
                // Children are removed from the list before the list itself is freed, and both
                // happen before the base shape is disposed.
                ChildShapes.Clear();
                object list = ChildShapes;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref list);
                // FreeObject takes the list by reference as an object. The cast copies back
                // whatever it leaves, so ChildShapes holds that value afterwards.
                ChildShapes = list as Borland.Vcl.TObjectList;
                base.Dispose();
                Disposed_ = true ;
            }
        } // Dispose
        
        /// <summary>
        /// Create a copy of the shape.
        /// </summary>
        /// <returns>
        /// A new copied instance.
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override LorlaRel.NDK.DRAROVEL_Shape CreateCopy()
        {
            LorlaRel.NDK.DRAROVEL_Shape result;
            int i;
            int stop;
            // The new shape takes this one as its source. Children are then added as copies made
            // by each child's own CreateCopy, so nested complex shapes are copied in depth.
            result = new LorlaRel.NDK.DRAROVEL_ShapeComplex( this, null, false, 0, null);
            int _switchVar_1 = 0;
            stop = ChildShapes.Count - 1;
            for( i = _switchVar_1 ; i <= stop ; i++ )
            {
                ((DRAROVEL_ShapeComplex)(result)).AddShape(((DRAROVEL_Shape)(ChildShapes[i])).CreateCopy());
            } // for
            return result ;
        } // CreateCopy
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Draw()
        {
            int i;
            int _switchVar_1 = 0;
            int stop = ChildShapes.Count - 1;
            for(i = _switchVar_1; i <= stop; i++ ) {
                ((DRAROVEL_Shape)(ChildShapes[i])).Draw();
            }
        } // Draw
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawEditingPoints()
        {
            int i;
            int _switchVar_1 = 0;
            int stop = ChildShapes.Count - 1;
            for(i = _switchVar_1; i <= stop; i++ ) {
                ((DRAROVEL_Shape)(ChildShapes[i])).DrawEditingPoints();
            }
        } // DrawEditingPoints
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void DrawEditingPointsEx()
        {
            int i;
            int _switchVar_1 = 0;
            int stop = ChildShapes.Count - 1;
            for(i = _switchVar_1; i <= stop; i++ ) {
                ((DRAROVEL_Shape)(ChildShapes[i])).DrawEditingPointsEx();
            }
        } // DrawEditingPointsEx
        
        /// <summary>
        /// Add a point to a shape.
        /// </summary>
        /// <param name="_ptg">
        /// point coordinates in a current projection
        /// </param>
        /// <remarks>
        /// Method returns immediately. Point is not added for Complex Shape.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddPoint(LorlaRel.NDK.DRAROVEL_Point _ptg)
        {
        }
        
        /// <summary>
        /// Add a point to a shape.
        /// </summary>
        /// <param name="_ptg">
        /// point coordinates in a current projection
        /// </param>
        /// <remarks>
        /// Method returns immediately. Point is not added for Complex Shape.
        /// </remarks>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddPoint3D(LorlaRel.NDK.DRAROVEL_Point3D _ptg)
        {
        }
        
        /// <summary>
        /// Like AddPoint, the unconditional variants ignore the point, because the geometry lives
        /// only in the children.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddPointUnconditional(LorlaRel.NDK.DRAROVEL_Point _ptg)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void AddPointUnconditional3D(LorlaRel.NDK.DRAROVEL_Point3D _ptg)
        {
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override double Distance2Part(LorlaRel.NDK.DRAROVEL_Point _ptg, double _prec, int _part, ref LorlaRel.NDK.DRAROVEL_Point _proj)
        {
            double result;
            // A complex shape has no parts of its own to measure and always reports -1. Locate
            // measures the children instead.
            result = -1; 
            return result ;
        } // Distance2Part
        
        /// <summary>
        /// Export a single shape to WKT format string.
        /// </summary>
        /// <returns>
        /// WKT string
        /// </returns>
        /// <exception cref="LorlaRel.NDK.EGIS_Exception"> on errors </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ExportToWKT()
        {
            string result;
            result = LorlaRel.NDK.Units.GisGeometryFactory.GisExportComplexToWKT(this);
            return result ;
        } // ExportToWKT
        
        /// <summary>
        /// Export a single shape to GML format string.
        /// </summary>
        /// <returns>
        /// GML string
        /// </returns>
        /// <exception cref="LorlaRel.NDK.EGIS_Exception"> on errors </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ExportToGML()
        {
            string result;
            result = LorlaRel.NDK.Units.GisGeometryFactory.GisExportComplexToGML(this);
            return result ;
        } // ExportToGML
        
        /// <summary>
        /// Export a single shape to WKB buffer.
        /// </summary>
        /// <param name="_wkb">
        /// where value is stored
        /// </param>
        /// <exception cref="LorlaRel.NDK.EGIS_Exception"> on errors </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ExportToWKB(ref object _wkb)
        {
            LorlaRel.NDK.Units.GisGeometryFactory.GisExportComplexToWKB( this, ref _wkb);
        } // ExportToWKB
        
        /// <summary>
        /// Export a single shape to GeoDbDriverObject.
        /// </summary>
        /// <param name="_gdo">
        /// where value is stored
        /// </param>
        /// <exception cref="LorlaRel.NDK.EGIS_Exception"> on errors.</exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ExportToGDO(ref object _gdo)
        {
            LorlaRel.NDK.Units.GisGeometryFactory.GisExportComplexToGDO( this, ref _gdo);
        } // ExportToGDO
        
        /// <summary>
        /// Export a single shape to VAR buffer.
        /// </summary>
        /// <param name="_var">
        /// where value is stored
        /// </param>
        /// <exception cref="LorlaRel.NDK.EGIS_Exception"> on errors </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ExportToVAR(ref object _var)
        {
            LorlaRel.NDK.Units.GisGeometryFactory.GisExportComplexToVAR( this, ref _var);
        } // ExportToVAR
        
        /// <summary>
        /// Export a single shape to JSON format string.
        /// </summary>
        /// <returns>
        /// JSON string
        /// </returns>
        /// <exception cref="LorlaRel.NDK.EGIS_Exception"> on errors </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override string ExportToJSON()
        {
            string result;
            result = LorlaRel.NDK.Units.GisGeometryFactory.GisExportComplexToJSON(this);
            return result ;
        } // ExportToJSON
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Flash(int _times, int _delay)
        {
            int i;
            int _switchVar_1 = 0;
            int stop = ChildShapes.Count - 1;
            // Children flash one after another in list order, each with the same count and delay.
            for(i = _switchVar_1; i <= stop; i++ ) {
                ((DRAROVEL_Shape)(ChildShapes[i])).Flash(_times, _delay);
            }
        } // Flash
        
        /// <summary>
        /// Add new subpart to the shape.
        /// </summary>
        /// <param name="_shp">
        /// shape to be added
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void AddShape(LorlaRel.NDK.DRAROVEL_Shape _shp)
        {
            // The child is linked to this shape and moved to its current layer before it is
            // stored. A null argument fails here before the list changes. The same shape may be
            // added more than once.
            _shp.ParentShape = this;
            _shp.Layer = Layer;
            ChildShapes.Add(_shp);
            // Adding any child clears the cached empty state.
            CachedIsEmpty = false;
        } // AddShape
        
        /// <summary>
        /// Delete specific child shape.
        /// </summary>
        /// <param name="_index">
        /// index of child shape to be deleted
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DeleteShape(int _index)
        {
            ChildShapes.Delete(_index);
            // The cached empty state is set only when the last child is removed.
            if ( ChildShapes.Count == 0 )
                CachedIsEmpty = true ;
        } // DeleteShape
        
        /// <summary>
        /// Get specific child shape.
        /// </summary>
        /// <param name="_index">
        /// index of child shape to be retrieved
        /// </param>
        /// <returns>
        /// child shape
        /// </returns>
        /// <exception cref="LorlaRel.NDK.EGIS_Exception"> on errors </exception>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LorlaRel.NDK.DRAROVEL_Shape GetShape(int _index)
        {
            LorlaRel.NDK.DRAROVEL_Shape result;
            // There is no bounds check here; an invalid index is handled by the list itself.
            result = ((DRAROVEL_Shape)(ChildShapes[_index]));
            return result ;
        } // GetShape
        
        /// <summary>
        /// Locate first shape which is at defined position from self.
        /// </summary>
        /// <param name="_ptg">
        /// coordinates in a current projection
        /// </param>
        /// <param name="_prec">
        /// precision in a current projection
        /// </param>
        /// <param name="_visible">
        /// if True, then search only in visible shapes
        /// </param>
        /// <param name="_dist">
        /// distance between shape and point.
        /// </param>
        /// <returns>
        /// Found shape. If no shape is located - returns DRAROVEL_Shape(null) 
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public LorlaRel.NDK.DRAROVEL_ShapeAbstract Locate(LorlaRel.NDK.DRAROVEL_Point _ptg, double _prec, bool _visible, ref double _dist)
        {
            LorlaRel.NDK.DRAROVEL_ShapeAbstract result;
            LorlaRel.NDK.DRAROVEL_Point pt = new DRAROVEL_Point();
            int i;
            LorlaRel.NDK.DRAROVEL_Shape shpt;
            bool ok;
            LorlaRel.NDK.DRAROVEL_SqlQuery query;
            double dist;
            int index;
            int j;
            int items;
            double rprec;
            double mdist;
            double bestDist;
            // Both values start near the largest double, so the first measured part always wins
            // the first comparison.
            bestDist = 1.7e+308;
            double maxDist;
            maxDist = 1.7e+308;
            index = -1;
            items = 0;
            // With _visible set, sections are checked from last to first. If none is visible,
            // nothing in this shape can be found, and null is returned before any child is
            // measured.
            if ( _visible && ( Layer != null ) )
            {
                // The parameter cache must be prepared before its count is read. items stays 0
                // when _visible is false or there is no layer.
                Layer.prepareParamsCache(""); 
                items = Layer.paramsCache.Count;
                ok = false;
                int _switchVar_1 = 0;
                for(i = items -1; i >= _switchVar_1; i--) {
                    ok = ok || (((DRAROVEL_ParamsSectionVector)(Layer.paramsCache[i])).Visible) ;
                    if (ok)
                       break;
                }
                
                if ( !ok )
                {
                    result = null;
                    return result;
                }
            }
            // pprec is 3 divided by the viewer zoom: zoom 2 gives 1.5 and zoom 0.5 gives 6. It is
            // 0 without a viewer, which selects the 0.9 scaling below.
            double pprec;
            if ( Viewer != null )
                pprec = 3/Viewer.Zoom;
            else
                pprec = 0;
            int _switchVar_2 = 0;
            int stop2 = ChildShapes.Count - 1;
            for( i = _switchVar_2 ; i <= stop2 ; i++ )
            {
                shpt = ((DRAROVEL_Shape)(ChildShapes[i]));
                // Hidden children are skipped only when _visible is true; with _visible false
                // every child is measured.
                if ( ( !shpt.IsHidden ) || ( !_visible ) )
                {
                    // A polygon that does not contain the point is measured with a near-infinite
                    // precision instead of _prec. Every other child, including a polygon that
                    // contains the point, uses _prec.
                    if ( ( shpt is DRAROVEL_ShapePolygon ) && ( !(LorlaRel.NDK.Units.GisLayerVector.GisIsPointInsidePolygon( _ptg, ((DRAROVEL_ShapePolygon)(shpt)), -1))) )
                        rprec = 1.7e+308;
                    else
                        rprec = _prec;
                    ok = true;
                    // A child passes only if some section accepts it, scanning from last to first.
                    // A section with a non-empty query must evaluate true for the child, or it is
                    // skipped. The matching section index is passed to optimizeParamsCache, with
                    // true when that section had a query.
                    if ( _visible && ( Layer != null ) )
                    {
                        ok = false;
                        int _switchVar_3 = 0;
                        for(j = items -1; j >= _switchVar_3 ; j--)
                        {
                            query = ((DRAROVEL_ParamsSectionVector)(Layer.paramsCache[j])).QueryObj;
                            if (query != null && !LorlaRel.NDK.Units.GisDefs.IsStringEmpty(query.Query))
                            {
                             if ( !query.ParseAsBoolean(null, new
                                 DRAROVEL_SqlQueryBindFun(Layer.bindField), new
                                 DRAROVEL_SqlQueryFieldBindFun(Layer.getBindedField),
                                 shpt, false, 0 ) )
                                 continue;
                             if (items > 0)
                                Layer.optimizeParamsCache(j,true);                            
                            }
                            else
                            {
                             if (items > 0)
                                Layer.optimizeParamsCache(j,false);                            
                            }
                             // Visibility is read from Params after the section has been applied.
                             // When it is false the scan moves on to the next section. The one
                             // exception is a single section without a query, which ends the scan
                             // with the child rejected.
                             if ( !(Params.Visible) )
                             {
                              if ( ( query == null ) && ( items == 1 ) )
                               break ;
                              continue ;
                             }
                             
                             ok = true ;
                             break ;
                        } // for 
                    } // if _visible 
                    
                    if ( ok )
                    {
                        int _switchVar_4 = 0;
                        int stop3 = shpt.GetNumParts() - 1;
                        for( j = _switchVar_4 ; j <= stop3 ; j++ )
                        {
                            dist = shpt.Distance2Part(_ptg, rprec, j, ref  pt);
                            // At the same raw distance, arcs and polygons rank ahead of points.
                            // Without a viewer the distance is scaled by 0.9, so 2.0 becomes 1.8.
                            // With a viewer pprec is subtracted, so 2.0 with pprec 0.5 becomes
                            // 1.5. All other shape types keep the raw distance.
                            switch ( shpt.ShapeType )
                            {
                                case DRAROVEL_ShapeType.gisShapeTypeArc :
                                case DRAROVEL_ShapeType.gisShapeTypePolygon :
                                    if (pprec ==  0f) 
                                        mdist = dist  * 0.9 ;
                                    else
                                        mdist = dist  - pprec  ;
                                    break;
                                case DRAROVEL_ShapeType.gisShapeTypePoint :
                            case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
                               default: mdist = dist ;
                            break;
                            }
                            // Children are ranked by the adjusted distance mdist, but bestDist and
                            // _dist keep the raw distance. Because the test uses "<=", a later
                            // part or child with an equal adjusted distance replaces the earlier
                            // one. _dist is written whenever a candidate wins here, even if the
                            // final tolerance test later returns null.
                            if ( mdist <= maxDist )
                            {
                                bestDist = dist;
                                maxDist = mdist;
                                index = i;
                                _dist = bestDist ;
                            }
                        } // for
                    } // if
                } // if 
            } // for 
            // The raw distance is tested against the magnitude of _prec, so a negative _prec acts
            // like its positive value here. If no child passed the filters, index stays -1 and the
            // result is null.
            if ( ( bestDist <= System.Math.Abs(_prec) ) && ( index >= 0 ) )
                result = ((DRAROVEL_Shape)(ChildShapes[index]));
            else
                result = null;

            return result;
        } // Locate
        
        /// <summary>
        /// Number of shapes.
        /// </summary>
        [Browsable(false)]
        public int ShapesCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                int result;
                result = getShapesCount();
                return result ;
            } // get ShapesCount
        } // ShapesCount

        [ComVisible(false), CLSCompliant(false)]
        public class ComplexShapeFactory : LorlaRel.NDK.DRAROVEL_Shape.ShapeClassRef 
        {
            static public LorlaRel.NDK.DRAROVEL_ShapeComplex.ComplexShapeFactory Instance430;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ComplexShapeFactory()
            {
                // Records the type this factory builds and links the factory to the base shape
                // factory.
                FInstanceTypeHandle = typeof(DRAROVEL_ShapeComplex) .TypeHandle;
                FClassParent = LorlaRel.NDK.DRAROVEL_Shape.ShapeClassRef.Instance ;
            } /* ComplexShapeFactory.Create */
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ComplexShapeFactory()
            {
                // The single factory instance is created once, and then the static constructor of
                // the shape class is forced to run.
                Instance430 = new ComplexShapeFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ShapeComplex).TypeHandle);
            } /* ComplexShapeFactory static Create */
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance()
            {
                object result;
                result = new LorlaRel.NDK.DRAROVEL_ShapeComplex();
                return result ;
            } /* CreateInstance */
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(LorlaRel.NDK.DRAROVEL_Shape _source, LorlaRel.NDK.DRAROVEL_Bytes _ptr, bool _mapped, int _uid, LorlaRel.NDK.DRAROVEL_LayerVector _layer )
            {
                object result;
                result = new LorlaRel.NDK.DRAROVEL_ShapeComplex(_source, _ptr, _mapped, _uid, _layer);
                return result ;
            } /* CreateInstance */
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(LorlaRel.NDK.DRAROVEL_Shape _source, LorlaRel.NDK.DRAROVEL_Bytes _ptr, bool _mapped, int _uid, LorlaRel.NDK.DRAROVEL_LayerVector _layer, LorlaRel.NDK.DRAROVEL_DimensionType _dim )
            {
                object result;
                result = new LorlaRel.NDK.DRAROVEL_ShapeComplex(_source, _ptr, _mapped, _uid, _layer, _dim);
                return result ;
            } /* CreateInstance */
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(LorlaRel.NDK.DRAROVEL_DimensionType _dim)
            {
                object result;
                result = new LorlaRel.NDK.DRAROVEL_ShapeComplex(_dim);
                return result ;
            } /* CreateInstance */
        } /* ComplexShapeFactory */
    } // DRAROVEL_ShapeComplex
} // namespace LorlaRel.NDK
