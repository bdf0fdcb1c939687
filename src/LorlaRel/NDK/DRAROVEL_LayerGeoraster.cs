/*
 * Opens a Georaster source as a layer made of one raster sub-layer per raster id in the store, and
 * routes drawing and querying to those sub-layers. setUp first calls getSqlParameters, which
 * gathers name=value parameters from Path, runs them through template expansion with
 * passwordCallBack, and writes the connect string, table name and filter into FStore. Only then is
 * the store opened. A GeoRasterLayer is built for each raster id, filtered to that id, and the
 * layer extent grows to cover them. Draw, GetGrid, GetBitmapInternal and Locate loop over
 * SubLayers and pass the current Viewer to each one. The nested class-info type registers the
 * layer and creates default instances.
 */
using System;
using LorlaRel.NDK;

namespace LorlaRel.NDK {
  /// <summary>
  ///   Data source of a Georaster layer.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerGeoraster")]
  public class DRAROVEL_LayerGeoraster : DRAROVEL_LayerPixelSqlAbstract
  {

    #region Private

    /// <summary>
    /// Store configured by getSqlParameters (ConnectString, TableName, WhereFilter); supplies
    /// raster ids, the id column name and the projection WKT; freed in Dispose.
    /// </summary>
    protected internal DRAROVEL_FileGeoraster FStore;
    /// <summary>
    /// Read only as the second argument of ParamString when the connect string is built; set
    /// through SQLPath.
    /// </summary>
    internal string sqlPath;
    internal string whereFilter;
    /// <summary>
    /// Name=value list. Values read from Path only fill names that are still empty, so values set
    /// earlier through the indexer take precedence.
    /// </summary>
    internal Borland.Vcl.TStringList sqlParameters;
    /// <summary>
    /// Replaced on every getSqlParameters call.
    /// </summary>
    internal Borland.Vcl.TStringList sqlDialect;

    /// <include file='_NDK_Examples.xml' path='NDK/LayerPixel/MWA[@name="inherited"]/*'/>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void setUp() {
          int i;
          GeoRasterLayers.GeoRasterLayer layer;
     try
     {
         // Must come before OpenFull, because getSqlParameters is what gives FStore its connect
         // string, table name and filter.
         getSqlParameters();
         FStore.OpenFull();

         // An existing SubLayers list is reused as it stands.
         if (SubLayers == null) {
             SubLayers = new Borland.Vcl.TObjectList();
         }

         // Inverted bounds: the minimums start very large and the maximums very negative, so the
         // first sub-layer extent merged below sets all four. With no raster ids they stay like
         // this.
         FExtent.XMin = 1.7e+308;
         FExtent.YMin = 1.7e+308;
         FExtent.XMax = -1.7e+308;
         FExtent.YMax = -1.7e+308;

         // One sub-layer per entry of RasterIdList; an empty list builds none.
         for (i = 0; i <= FStore.RasterIdList.Count - 1; i++) {
             layer = new GeoRasterLayers.GeoRasterLayer();
           try {
              // The sub-layer points back to this layer and has an empty Path, so it gets its
              // source through the filter and parameters set here.
              layer.SourceLayer = this;
              layer.Path = "";
              // Name is this layer's Name, a resolved separator and the raster id; Caption is the
              // raster id alone.
              layer.Name = Name + Strings.ResourceStrings.ResolveString(555658) + FStore.RasterIdList[i];
              layer.Caption = FStore.RasterIdList[i];

              // The filter is formatted from the store's id column name and this raster id, which
              // limits the sub-layer to one raster.
              layer.RasterFile.WhereFilter = Borland.Vcl.Units.SysUtils.Format(
              Strings.ResourceStrings.ResolveString(555682),
                 new object[] { FStore.ColumnName, FStore.RasterIdList[i] });


              // Parameters are copied before the sub-layer's setUp, so that setUp already sees
              // them.
              layer.Params.Assign(Params);

              // May throw; Add comes after it, so a sub-layer that fails setup is never put into
              // SubLayers.
              layer.setUp();

              SubLayers.Add(layer);
           }
           catch {
               // The partly built sub-layer is freed and the exception is swallowed, so one bad
               // raster does not stop the loop.
               object tmpObject = layer;
               LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmpObject);
               layer = tmpObject as GeoRasterLayers.GeoRasterLayer;
           }

           // The extent of each sub-layer still referenced here is merged into the layer extent.
           if (layer != null)
             Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(
               layer.RasterFile.Extent, Extent
             );
        }

        // Runs after the sub-layers and the extent are in place.
        base.setUp();

        // The coordinate system comes from the store's projection WKT.
        SetCSByWKT(FStore.GetProjectionWKT());
        
        FFileInfo = Strings.ResourceStrings.ResolveString(555718) ; 
    }
    catch( Exception e )
    {
        // Every failure in setUp, including opening the store, is rethrown as a SQL-error
        // EGIS_Exception carrying the original message. The message names the table when Path is
        // empty and the path, passed through GetSafeSQLPath, when it is not.
        if( Borland.Delphi.Units.System.CompareStrings( Path, "" ) == 0 )
          throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR,
                                    Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(555770), 
                                                        new object[] { FStore.TableName,
                                                        e.Message } ), 
                                    0 );
        else
          throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR,
                                    Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(555786), 
                                                        new object[] { LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path ),
                                                        e.Message } ), 
                                    0 );
    }
    }
    
    /// <summary>
    ///   Get all params cfg form path. ( if any )
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void getSqlParameters(
        
    )
    {
        // Parameters are read from Path only when Path is non-empty; otherwise only the values
        // already in sqlParameters are used.
        if (Borland.Delphi.Units.System.CompareStrings(Path, "") != 0) //SqlSw file
           {
             Borland.Vcl.TStringList lst = new Borland.Vcl.TStringList();
             try
            {
                // Fills a temporary list with the name=value pairs found in Path.
                LorlaRel.NDK.Units.GisDefs.ReadSQLParamsFromPath(
                   Path,
                   lst
                );
                int _i;
                for (_i = 0; _i <= lst.Count - 1; _i++) {
                    // A path value is copied only if the name has no value yet. For example, if
                    // the indexer has already set a value for a name, the path's value for that
                    // name is ignored.
                    if (Borland.Delphi.Units.System.CompareStrings(sqlParameters.get_Values(lst[_i]), "") == 0)  {
                        sqlParameters.set_Values(lst[_i], lst.get_Values(lst[_i]));
                    }
                }
             }
            finally
            {
               // The temporary list is freed even if reading the path throws.
               lst.Free();
            }
             
           }
        // The whole parameter text goes through TemplateProducer, and passwordCallBack supplies
        // the value for each template token.
        sqlParameters.Text = LorlaRel.NDK.Units.GisDefs.TemplateProducer(sqlParameters.Text, null, new TTemplateProducerCallBack(passwordCallBack), false);

        // force SQL dialect
        this.sqlDialect.Text = LorlaRel.NDK.Units.GisDefs.GetSQLDialect(
                               Strings.ResourceStrings.ResolveString(555802)
                             );

        // The connect string is formatted from three parameter values and then passed through
        // ParamString together with sqlPath.
        FStore.ConnectString = LorlaRel.NDK.Units.GisParams.ParamString(Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(555818),
             new object[] {
              sqlParameters.get_Values(Strings.ResourceStrings.ResolveString(555838)),
              sqlParameters.get_Values(Strings.ResourceStrings.ResolveString(555860)),
              sqlParameters.get_Values(Strings.ResourceStrings.ResolveString(555880)) }), sqlPath);

        // force additional parameters
        string tok = LorlaRel.NDK.Units.GisParams.ParamString(sqlParameters.get_Values(Strings.ResourceStrings.ResolveString(555900)), Name );
          // A further parameter, processed by ParamString with the layer Name, is split on ';'.
          // The first token becomes the table name and the second the store filter. A missing
          // token leaves the store value unchanged, and extra tokens are ignored.
          DRAROVEL_Tokenizer toTokenize = new DRAROVEL_Tokenizer();
          try
        {
            toTokenize.ExecuteEx(tok, ';');

           if( toTokenize.Result.Count > 0 ) {
               FStore.TableName = toTokenize.Result[0];
           }
            if( toTokenize.Result.Count > 1 ) {
               FStore.WhereFilter = toTokenize.Result[1];
            }
        }
          finally
        {
              // Freed even if tokenizing throws.
              toTokenize.Free();
        }
    }
    
    /// <summary>
    ///   Callback for password protected files.
    /// </summary>
    /// <param name="_token">
    ///   template name
    /// </param>
    /// <returns>
    ///   result string to be used
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string passwordCallBack(
        [System.Runtime.InteropServices.In]       string _token
    )
    {
        string Result = "" ;
        // Looks up the shared password list under this layer's Name and the token.
        Result = LorlaRel.NDK.Units.GisDefs.GisPasswordList().Get(Name, _token) ;
        // When the lookup is empty, the FOnPassword handler is asked if one is assigned; otherwise
        // the token itself is used. The answer is added to the list under Name and token.
        if (Borland.Delphi.Units.System.CompareStrings(Result, "") == 0) {
         if (FOnPassword != null )
          Result = FOnPassword(this, new DRAROVEL_TemplateProducerEventArgs(_token));
         else
          Result = _token;

         LorlaRel.NDK.Units.GisDefs.GisPasswordList().Add(Name, _token, Result);
        }
        return Result;
    }
    
    /// <summary>
    ///   Get SQL parameter.
    /// </summary>
    /// <param name="_name">
    ///   parameter name
    /// </param>
    /// <returns>
    ///   string value of SQL parameter
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string getSQLParameter(
        [System.Runtime.InteropServices.In]       string _name
    )
    {
        string Result = "" ;
        // TStringList.Values gives an empty string for a name that is not in the list.
        Result = sqlParameters.get_Values(_name) ;
        return Result;
    }
    
    /// <summary>
    ///   Set SQL parameter.
    /// </summary>
    /// <param name="_name">
    ///   parameter name
    /// </param>
    /// <param name="_value">
    ///   paramter value
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void setSQLParameter(
        [System.Runtime.InteropServices.In]       string _name,
        [System.Runtime.InteropServices.In]       string _value
    )
    {
        // A value stored here wins over the path value for the same name at the next
        // getSqlParameters call, because path values only fill empty names.
        sqlParameters.set_Values(_name, _value);
    }

    #endregion Private
        /// <summary>
        ///   Default constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerGeoraster(
           
           ) : base()
    {
        {
        // Adds the persistent flag to whatever subtype flags the base constructor set.
        FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
        // The store and both lists are owned by this layer and freed in Dispose.
        FStore = new DRAROVEL_FileGeoraster( );

        sqlParameters = new  Borland.Vcl.TStringList();
        sqlDialect = new  Borland.Vcl.TStringList();
        }
    }
    
    /// <summary>
    ///   Destroy the instance.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override public void Dispose(
        
     )
    {
        // The Disposed_ flag turns repeat calls into no-ops. Owned objects are freed before
        // base.Dispose runs.
        if (!Disposed_)
        {
        {
            object tmpObject = FStore;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmpObject);
            FStore = tmpObject as DRAROVEL_FileGeoraster;
        }
        
        {
            object tmpObject = sqlParameters;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmpObject);
            sqlParameters = tmpObject as Borland.Vcl.TStringList;
        }
     
        {
            object tmpObject = sqlDialect;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmpObject);
            sqlDialect = tmpObject as Borland.Vcl.TStringList;
        }
     
        base.Dispose();
        Disposed_ = true;
        }
    }
    
    /// <summary>
    ///   Draw whole layer.
    /// </summary>
    /// <returns>
    ///   <c><b>True</b></c> if drawing success
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override public bool Draw(
        
     )
    {
        GeoRasterLayers.GeoRasterLayer layer ;
        int _i;
        
        // Each active sub-layer gets the current Viewer and a recalculated projected extent. It is
        // painted only if that extent overlaps the visible extent.
        for( _i = 0; _i <= SubLayers.Count -1; _i ++ )
        {
            layer = SubLayers[_i] as GeoRasterLayers.GeoRasterLayer ;
            layer.FViewer = Viewer;
            if( layer.Active )
            {
                (layer).RecalcProjectedExtent();
                if( LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent( Viewer.VisibleExtent, layer.ProjectedExtent ) )
                    layer.Paint();
            }
        }
        
        // Returns true no matter what the sub-layers did.
        return true;
    }
    
    /// <summary>
    ///   <para>
    ///     Rendering procedure for &quot;Locate&quot; mechanism
    ///   </para>
    /// </summary>
    /// <param name="_extent">
    ///   a 2D extent to be rendered
    /// </param>
    /// <param name="_grid">
    ///   grid data
    /// </param>
    /// <returns>
    ///   <para>
    ///     if ok drawer can return TRUE
    ///   </para>
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override public bool GetGrid(
        [System.Runtime.InteropServices.In]       DRAROVEL_Extent _extent,
        [System.Runtime.InteropServices.In]       float[][] _grid
    )
    {
        GeoRasterLayers.GeoRasterLayer layer ;
        int _i;
        
        // The result is the OR over sub-layers, so it is true if any grid sub-layer returns true.
        bool Result = false;
        
        // Only grid-image sub-layers that overlap the visible extent are asked. Because |= does
        // not short-circuit, every one of them is called.
        for( _i = 0; _i <= SubLayers.Count -1; _i ++ )
        {
            layer = SubLayers[_i] as GeoRasterLayers.GeoRasterLayer ;
            layer.FViewer = Viewer;
            if( LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent( Viewer.VisibleExtent, layer.ProjectedExtent ) )
                if( layer.IsGridImage )
                    Result |= layer.GetGrid( _extent, _grid );
        }
        return Result;
    }
    
    /// <summary>
    ///   <para>
    ///     Locate a grid value at given point
    ///   </para>
    /// </summary>
    /// <param name="_ptg">
    ///   point in a point system (CS) of a layer
    /// </param>
    /// <param name="_rgbMapped">
    ///   RGB triple
    /// </param>
    /// <param name="_nativesVals">
    ///   array of floats representing values per layer band
    /// </param>
    /// <param name="_transparency">
    ///   true if transparent
    /// </param>
    /// <returns>
    ///   if true then data is read, otherite no valid data at a given
    ///   point was found
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override public bool Locate(
        [System.Runtime.InteropServices.In]       DRAROVEL_Point _ptg,
     [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out]  ref Borland.Vcl.tagRGBTRIPLE _rgbMapped,
     [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out]  ref double[] _nativesVals,
     [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out]  ref bool _transparency
    )
    {
        GeoRasterLayers.GeoRasterLayer layer;
        int _i;
        
        bool Result = false;
        // A point outside the layer extent returns false at once, without asking any sub-layer.
        if(
          (_ptg.X < Extent.XMin) ||
          (_ptg.X > Extent.XMax) ||
          (_ptg.Y < Extent.YMin) ||
          (_ptg.Y > Extent.YMax)
        )
          return Result;
        
        // During an incremental paint, this returns false unless the layer has IncrementalPaint
        // set.
        if (Viewer.InIncrementalPaint &&
            !IncrementalPaint) return Result;
        
        // Visible sub-layers are asked in order until one locates the point, and that sub-layer
        // decides the answer.
        for( _i = 0; _i <= SubLayers.Count -1; _i ++ )
        {
            layer = SubLayers[_i] as GeoRasterLayers.GeoRasterLayer ;
            layer.FViewer = Viewer;
            // Once Result is true, later sub-layers still receive the Viewer but are no longer
            // queried.
            if( !Result && LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent( Viewer.VisibleExtent, layer.ProjectedExtent ) )
                Result = layer.Locate( _ptg, ref _rgbMapped, ref _nativesVals, ref _transparency );
        }
        return Result;
    }
    
    /// <summary>
    ///   <para>
    ///     Rendering procedure for &quot;Locate&quot; mechanism
    ///   </para>
    /// </summary>
    /// <param name="_extent">
    ///   a 2D extent to be rendered
    /// </param>
    /// <param name="_bitmap">
    ///   64bpp bitmap
    /// </param>
    /// <returns>
    ///   <para>
    ///     if ok drawer can return TRUE
    ///   </para>
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override public bool GetBitmapInternal(
        [System.Runtime.InteropServices.In]       DRAROVEL_Extent _extent,
        [System.Runtime.InteropServices.In]       Borland.Vcl.TBitmap _bitmap
    )
    {
        GeoRasterLayers.GeoRasterLayer layer ;
        int _i;
        
        bool Result = false;
        
        // Mirrors GetGrid for sub-layers that are not grid images. The results are OR'd, and every
        // overlapping non-grid sub-layer is called.
        for( _i = 0; _i <= SubLayers.Count -1; _i ++ )
        {
            layer = SubLayers[_i] as GeoRasterLayers.GeoRasterLayer ;
            layer.FViewer = Viewer;
            if( LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent( Viewer.VisibleExtent, layer.ProjectedExtent ) )
                if( !layer.IsGridImage )
                    Result |= layer.GetBitmapInternal( _extent, _bitmap );
        }
        return Result;
    }
    
    /// <summary>
    ///   Execute any SQL expression.
    /// </summary>
    /// <param name="_sql">
    ///   expression
    /// </param>
    /// <returns>
    ///   True if SQL expression argument is a SELECT statement
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool ExecuteSQL(
        [System.Runtime.InteropServices.In]       string _sql
    )
    {
        // Passes the statement straight to the store.
        return FStore.ExecuteSQL( _sql );
    }

    /// <include file="_GLOBAL_Examples.xml" path="GLOBAL/PreRecognize/MTM[@name='Example']/*"/>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        override public bool PreRecognize(
            [System.Runtime.InteropServices.In]       string _path,
            [System.Runtime.InteropServices.In][System.Runtime.InteropServices.Out]  ref string _newPath
         )
    {
        bool Result = false;
        string ss = null;
        // Reads one named parameter from _path and compares it, ignoring case, with a resolved
        // constant. _newPath is never changed.
        LorlaRel.NDK.Units.GisDefs.GetSQLParamFromPath(_path, Strings.ResourceStrings.ResolveString(555914), ref   ss);
        Result = Borland.Vcl.Units.SysUtils.CompareText(ss, Strings.ResourceStrings.ResolveString(555932)) == 0;
        return Result;
    }
    
    /// <summary>
    ///   Get all available layers within a Path.
    /// </summary>
    /// <returns>
    ///   Lookup table
    /// </returns>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    override public Borland.Vcl.TStrings GetAvailableLayers(
        
    )
    {
        // Parameters are applied first, so the store has a connect string and table name when it
        // lists layers. The store is not opened here.
        getSqlParameters();
        return FStore.GetAvailableLayers();
    }
    
    /// <summary>
    ///   Connection to data string. See description of SQLDriver.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string SQLPath {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return sqlPath;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
            sqlPath = value;
        }
    }
    
    /// <summary>
    ///   Query filter.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string WhereFilter {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
            return whereFilter;
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
            whereFilter = value;
        }
    }
    
    /// <summary>
    ///   An SQL parameter.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    [System.Runtime.CompilerServices.IndexerName("SQLParameter")]
    public string this[
        [System.Runtime.InteropServices.In]       string _name
    ] {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
          // Reads and writes go through getSQLParameter and setSQLParameter, which operate on
          // sqlParameters.
          return getSQLParameter(_name);
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [param: System.Runtime.InteropServices.In]
        set {
           setSQLParameter( _name, value );
        }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DRAROVEL_LayerGeoraster()
    {
        // Forces the class constructor of the GisLayerGeoraster unit type to run before this class
        // is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGeoraster).TypeHandle);
    }

    /// <summary>
    ///   Class information of the layer.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class GeorasterClassInfo : DRAROVEL_LayerPixelSqlAbstract.SqlAbstractClassInfo
    {
        /// <summary>
        /// Single shared class-info object, created by the static constructor.
        /// </summary>
        public static DRAROVEL_LayerGeoraster.GeorasterClassInfo Instance392;

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public GeorasterClassInfo()
        {
            // Records the layer type it creates and links to the parent class info, Instance391.
            FInstanceTypeHandle = typeof(DRAROVEL_LayerGeoraster).TypeHandle;
            FClassParent = DRAROVEL_LayerPixelSqlAbstract.SqlAbstractClassInfo.Instance391;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GeorasterClassInfo()
        {
            // Creates the shared instance, then forces the layer class's static constructor to
            // run.
            Instance392 = new DRAROVEL_LayerGeoraster.GeorasterClassInfo();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerGeoraster).TypeHandle);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override object CreateInstance()
        {
            // Always returns a new layer built with the default constructor.
            object Result = new DRAROVEL_LayerGeoraster();
            return Result;
        }
    }
  }

}
