/*
 * Saves viewer settings to a project file, manages the viewer's layer list, switches the drawing
 * device for transparency and cache painting, and runs the paint pipeline. Add names, opens,
 * configures and attaches a layer, then may change the viewer coordinate system and recalculates
 * the extent; Get and Delete find layers by name. The Lock/Unlock and PrepareCache/PostCache pairs
 * share Device, PreTransparentDevice and the canvases, so each lock must be matched by its unlock
 * with the handle it returned. PaintMinimum sets a flag and calls PaintFull, which may redirect
 * Device to the ghost canvas, draw in tiles for DC or big-image output, copy the ghost image back,
 * and then restore the shared state.
 */
namespace LorlaRel.NDK {
    using System;
    using System.Web.UI;
    using System.Windows.Forms;
    using System.Drawing;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;


    using Borland.Vcl;
    using Borland.Delphi;
    using LorlaRel.NDK.Units;

    #region Delphi type declaration (Interface)
    #pragma warning disable 1058, 1591

    // DRAROVEL_Viewer = class public (DRAROVEL_BaseControl, IDisposable )
    public partial class DRAROVEL_Viewer : 
        DRAROVEL_BaseControl , 
        System.IDisposable 
    {

        #region comendScript block
        // comendScript0
        /*<summary>
        //  Write viewer properties to the project file.
        //</summary>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void WriteConfig (
        )

        {
            // With no project file the method does nothing, and the code pages are not defaulted
            // either.
            if( ProjectFile != null ){
                // default code pages
                if( CodePage == 0 ) {
                    // A zero code page is replaced by the system code page on the viewer itself
                    // before it is written, so this method changes CodePage and OutCodePage as a
                    // side effect.
                    CodePage = GisDefs.GisSystemCodePage();
                }
                if( OutCodePage == 0 ) {
                    OutCodePage = GisDefs.GisSystemCodePage();
                }

                // store viewer properties
                ProjectFile.SetLayer( null );
              
                // After SetLayer(null), each write passes a key resolved from a resource id, the
                // current value, and a third argument of the matching type: white, true, 0 or an
                // empty string.
                ProjectFile.WriteColor( global::Strings.ResourceStrings.ResolveString( 32358 ), BackColor, Color.White ) ;
                ProjectFile.WriteBoolean( global::Strings.ResourceStrings.ResolveString( 32392 ), IncrementalPaint, true ) ;
                ProjectFile.WriteInteger( global::Strings.ResourceStrings.ResolveString( 32428 ), CodePage, 0 ) ;
                ProjectFile.WriteInteger( global::Strings.ResourceStrings.ResolveString( 32448 ), OutCodePage, 0 ) ;
                // The visible extent is stored as four separate floats in the order XMin, XMax,
                // YMin, YMax.
                ProjectFile.WriteFloat( global::Strings.ResourceStrings.ResolveString( 32474 ), VisibleExtent.XMin, 0 ) ;
                ProjectFile.WriteFloat( global::Strings.ResourceStrings.ResolveString( 32514 ), VisibleExtent.XMax, 0 ) ;
                ProjectFile.WriteFloat( global::Strings.ResourceStrings.ResolveString( 32554 ), VisibleExtent.YMin, 0 ) ;
                ProjectFile.WriteFloat( global::Strings.ResourceStrings.ResolveString( 32594 ), VisibleExtent.YMax, 0 ) ;

                // The coordinate system is stored in one of two forms. For example, EPSG 4326
                // writes 4326 plus an empty string, while an EPSG of 7000000 or more writes 0 plus
                // the full WKT text. The keys in this branch resolve from different resource ids
                // than those in the else branch.
                if( CS.EPSG < 7000000 ) {
                    ProjectFile.WriteInteger( global::Strings.ResourceStrings.ResolveString( 32634 ), CS.EPSG, 0 ) ;
                    ProjectFile.WriteString( global::Strings.ResourceStrings.ResolveString( 32652 ), "", "" ) ;
                }
                else {
                    ProjectFile.WriteInteger( global::Strings.ResourceStrings.ResolveString( 32668 ), 0, 0 ) ;
                    ProjectFile.WriteString( global::Strings.ResourceStrings.ResolveString( 32686 ), CS.FullWKT, "" ) ;
                }
            }
        }

        // comendScript1
        /*<summary>
        //  Add a layer to viewer.
        //</summary>
        //<param name="_layer">layer to be added</param>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Add(
            [In] DRAROVEL_LayerAbstract _layer 
        )

        {

            // The back-reference is set first, so that Open, ReadConfig and attachViewer further
            // down run with this viewer already assigned.
            _layer.FViewer = this;
            // A name is derived only when the caller left it empty. A name the caller supplies is
            // not made unique, so a clash with an existing layer raises the exception further
            // down.
            if( GisDefs.IsStringEmpty( _layer.Name ) ){
                string name ;
                // For a path to an existing file, the name is the file name without its extension;
                // a path ending in roads.shp gives roads.
                if( GisDefs.SafeFileExists( _layer.Path ) )
                    name = GisDefs.GetFileNameNoExt( _layer.Path );
                else{
                    // Otherwise the path is parsed as a parameter list. The string list is freed
                    // in the finally block even if parsing throws.
                    TStringList sl = new TStringList();
                    try {
                        GisDefs.ReadSQLParamsFromPath( _layer.Path, sl ) ;
                        name = sl.get_Values( global::Strings.ResourceStrings.ResolveString( 32702 ) ) ;
                    }
                    finally {
                        object obj = sl ;
                        GisDefs.FreeObject( ref obj ) ;
                    }

                    // When the parameter list gives no name, the server name is tried. If
                    // GetServerName returns the path itself (CompareStrings equals 0), the result
                    // is discarded as not being a real server name.
                    if (GisDefs.IsStringEmpty(name))
                    {
                      name = GisDefs.GetServerName(_layer.Path);
                      if (Borland.Delphi.Units.System.CompareStrings(name, _layer.Path) == 0)
                          name = "";
                    }

                    // The resource default layer name is the last fallback, so a derived name is
                    // never empty before MakeUniqueName is applied.
                    if (GisDefs.IsStringEmpty(name))
                        name = GisResource.GIS_RS_GENERAL_DEFAULT_LAYERNAME;
                }
                _layer.Name = MakeUniqueName(name);
            }

                    // viewer event
            if( FOnLayerAdd != null ) {
                // OnLayerAdd fires before the layer is opened or placed in Items, so a handler
                // sees an unopened layer that Get cannot find yet.
                FOnLayerAdd( this, new DRAROVEL_LayerEventArgs( _layer ) );
            }
                
            if( FOnPassword != null ) {
                // The viewer's password handler is copied onto the layer before Open is called,
                // but only when one is set.
                _layer.FOnPassword = FOnPassword;
            }
                
            // Open is skipped for a layer that is already opened.
            if( ! _layer.FIsOpened ) {
                _layer.Open();
            }
            // An empty caption falls back to the final name, derived or supplied.
            if( GisDefs.IsStringEmpty( _layer.Caption ) ) {
                _layer.Caption = _layer.Name ;
            }

            // The duplicate check uses Get and is case-insensitive. It runs after OnLayerAdd and
            // Open, so a rejected layer has already been opened and still has its FViewer set to
            // this viewer.
            if (Get(_layer.Name) != null)
               throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYEREXIST, _layer.Name, 0);

            // Layers are appended at the end of Items, so the newest layer has the highest index.
            Items.Add(_layer);
                
            // The projection from the project file is applied only to persistent layers, and
            // before ReadConfig runs.
            if( ProjectFile != null ) {
                if( _layer.IsPersistent ) {
                    ProjectFile.SetLayer( _layer );
                    ProjectFile.SetSection( 0 );
                    _layer.applyConfigProjection( ProjectFile );
                }
            }
            // Configuration is read and the viewer attached only after the layer is in Items.
            _layer.ReadConfig();      
            _layer.attachViewer();   
                
            // Example: with an unknown viewer system, adding a third layer leaves it unknown,
            // because Items.Count is already 3. With a known viewer system, adding a layer whose
            // system is unknown resets the viewer to unknown.
            if( Object.Equals( viewerCS, GisCsSystems.CSUnknownCoordinateSystem() ) ) {
                // viewer has no predefined projection
                // first layer added will become a projection of the viewer
                if( Items.Count == 1 ) {
                        viewerCS = _layer.CS ;
                }
            }
            else {
                // if layer is unknown, turn the viewer projection to unknown too
                if( _layer.CS is DRAROVEL_CSUnknownCoordinateSystem ) {
                    viewerCS = GisCsSystems.CSUnknownCoordinateSystem();
                }
            }
                
            // The extent is recalculated after the new layer is in Items and the coordinate system
            // is settled.
            RecalcExtent();

            // With the viewer's UseRTree on, a vector layer added uses an R-tree too (set after
            // Open, ReadConfig and attachViewer).
            if( _layer is DRAROVEL_LayerVector ) {
                (_layer as DRAROVEL_LayerVector).UseRTree = UseRTree || (_layer as DRAROVEL_LayerVector).UseRTree;
            }
                
            // Only persistent layers mark the coordinate system as changed.
            if( _layer.IsPersistent ) {
                CoordinateSystemChanged = true;
            }
        }

        // comendScript2
        /*<summary>
        //  Read hierarchy from a config file.
        //</summary>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void AddHierarchy(
        )

        {

            // Groups are cleared first. Without a project file the list stays empty, but
            // ParseHierarchy and AddOtherLayers still run on it.
            Hierarchy3.ClearGroups();

            TStrings sl = new TStringList();
            try {
                if( ProjectFile != null )
                    ProjectFile.IniObj.ReadSectionValues( global::Strings.ResourceStrings.ResolveString( 32716 ), sl ) ;
                Hierarchy3.ParseHierarchy( sl );
                Hierarchy3.AddOtherLayers();
                // The modified flag is reset after the rebuild, so the hierarchy as just read
                // counts as unmodified.
                Hierarchy3.IsModified = false;
            }
            finally {
                // The list is freed in finally even when parsing throws.
                object obj = sl ;
                GisDefs.FreeObject( ref obj ) ;
            }
        }

        // comendScript3
        /*<summary>
        //  Get layer with a specified name.
        //</summary>
        //<param name="_name">
        //  name of the layer to be searched
        //</param>
        //<returns>
        //  found layer; NIL if not found
        //</returns>
        //<remarks>
        //  To search layers is case insensitive.
        //</remarks>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  DRAROVEL_LayerAbstract Get(
            [In] string _name 
        )

        {
            DRAROVEL_LayerAbstract retValue ;

            retValue = null ;
            // The scan is linear and stops at the first match. CompareText ignores case, so Roads
            // finds a layer named roads. The result is null when nothing matches or Items is
            // empty.
            for( int index = 0; index < Items.Count; index++ ) {
                if( Borland.Vcl.Units.SysUtils.CompareText( (Items[index] as DRAROVEL_LayerAbstract).Name, _name ) == 0 )
                {
                    retValue = Items[index] as DRAROVEL_LayerAbstract;
                    break;
                }
            }

            return retValue;
        }

        // comendScript4
        /*<summary>
        //  Delete a layer with a specified name.
        //</summary>
        //<param name="_name">
        //  name of the layer to be deleted
        //</param>
        //<remarks>
        //  Exception will be thrown (GisResource.GIS_RS_ERR_LAYERNOEXIST) if layer not found.
        //</remarks>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Delete(
            [In] string _name 
        )

        {

            for( int index = 0; index < Items.Count; index++ ) {
                // Matching here uses CompareStrings rather than the CompareText used by Get. Only
                // the first matching layer is deleted.
                if (Borland.Delphi.Units.System.CompareStrings((Items[index] as DRAROVEL_LayerAbstract).Name, _name) == 0)
                {
                    DRAROVEL_LayerAbstract layer = Items[index] as DRAROVEL_LayerAbstract;

                    if( FOnLayerDelete != null ) {
                        // OnLayerDelete fires before the layer is detached from the editor and the
                        // hierarchy, or freed.
                        FOnLayerDelete( this, new DRAROVEL_LayerEventArgs( layer ) );
                    }
                        
                    // forced update for snapping; consider snap without current editiable layer
                    if( ( Editor != null ) && ( Object.Equals( Editor.SnapLayer, layer ) ) )
                        Editor.SnapLayer = null;

                    // The layer is removed from the hierarchy here; Items is not changed directly
                    // in this method before the layer is freed through FreeObject.
                    Hierarchy3.DeleteLayer( layer );
                        
                    // As in Add, only persistent layers mark the coordinate system as changed.
                    if (layer.IsPersistent)
                        CoordinateSystemChanged = true ;
                        
                    object obj = layer ;
                    GisDefs.FreeObject( ref obj ) ;
                    // Returning here keeps the exception below from being reached after a
                    // successful delete.
                    return;
                }
            }
            // This is reached only when no layer name matched.
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYERNOEXIST, _name, 0 );

        }
        
        // comendScript5
        /*<summary>
        //  Prepare for transparent drawing (for the first operation or when an
        //  image is modified).
        //  This method should be called only once before drawing layers if you
        //  intend to use transparency.
        //</summary>
        //<param name="_factorA">
        //  Self transparency factor (0..100; 0-no transparency)
        //</param>
        //<returns>
        //  Drawing handle for UnlockTransparency
        //</returns>
        //<remarks>
        //  Value returned must be passed to UnlockTransparency.
        //  If transparent drawing cannot be prepared the return value is 100.
        //</remarks>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int LockTransparent(
            [In] int _factorA 
        )

        {
            int retValue ;

            // Delegates with a second factor of 0. A first factor of 30 therefore gives handle 30,
            // and a first factor of 100 gives the sentinel 100 and changes nothing.
            retValue = LockTransparent(_factorA, 0 ) ;

            return retValue;
        }

        // comendScript6
        /*<summary>
        //  Prepare for transparent drawing (for the first operation or when an
        //  image is modified).
        //  This method should be called only once before drawing layers if you
        //  intend to use transparency.
        //</summary>
        //<param name="_factorA">
        //  Self transparency factor (0..100; 0-no transparency)
        //</param>
        //<param name="_factorB">
        //  Aeria's transparency factor (0..100; 0-full transparency)
        //</param>
        //<returns>
        //  Drawing handle for UnlockTransparency
        //</returns>
        //<remarks>
        //  Value returned must be passed to UnlockTransparency.
        //  If transparent drawing cannot be prepared the return value is 100.
        //</remarks>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int LockTransparent(
            [In] int _factorA,
            [In] int _factorB 
        )

        {
            int retValue ;

            // The handle packs the second factor from bit 8 upward and the first factor in the low
            // byte. For example, 30 and 50 give 50*256+30 = 12830. The value 100 doubles as the
            // "not prepared" result, so the pair 100 and 0 prepares nothing.
            retValue = ( ( _factorB << 8 ) + _factorA  ) ;
            if( retValue != 100 ) {
                if( Device == DRAROVEL_Device.gisDeviceGhost ) {
                    // The previous device is kept in the single field PreTransparentDevice, which
                    // UnlockTransparent restores. A second lock before an unlock overwrites the
                    // saved device.
                    PreTransparentDevice = Device ;
                    Device = DRAROVEL_Device.gisDeviceTransparent;
                    TransparencyCanvas.LockTransparent( GhostCanvas, _factorA, _factorB );
                } else
                if( Device == DRAROVEL_Device.gisDeviceBitmap ) {
                    PreTransparentDevice = Device ;
                    Device = DRAROVEL_Device.gisDeviceTransparent;
                    // The ghost format is reset while the bitmap canvas is locked. The canvas is
                    // unlocked again before it is handed to the transparency canvas.
                    BitmapCanvas.Lock() ;
                    try {
                        // transparency doesnt work while using bitmap with GhostGDI
                        BitmapCanvas.SetGhostFormat( 0, 0 );
                    }
                    finally {
                        BitmapCanvas.Unlock() ;
                    }
                    TransparencyCanvas.LockTransparent( BitmapCanvas, _factorA, _factorB );
                }
                else
                    retValue = 100;
            }

            // Any device other than ghost or bitmap gives 100, and Device stays unchanged.
            return retValue;
        } 

        // comendScript7
        /*<summary>
        //  Unlock transparent drawing allowing fast back switch.
        //</summary>
        //<param name="_handle">
        //  handle returned by LockTransparency
        //</param>
        //<remarks>
        //  See LockTransparency
        //</remarks>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void UnlockTransparent(
            [In] int _handle 
        )

        {
            // Only the comparison with 100 uses the handle; the packed factors are not decoded
            // here.
            if( _handle != 100 ) {
                // Any saved device other than bitmap releases through GhostCanvas. Device then
                // returns to the value saved by LockTransparent.
                if( PreTransparentDevice == DRAROVEL_Device.gisDeviceBitmap ) {
                    TransparencyCanvas.UnlockTransparent( BitmapCanvas );
                } 
                else {
                    TransparencyCanvas.UnlockTransparent( GhostCanvas );
                }
                Device = PreTransparentDevice;
            }
        }

        // comendScript8
        /*<summary>
        //  Prepare for cache painting (for the first operation or when an image is
        //  modified).
        //</summary>
        //<returns>
        //  Caching handle for PostCache
        //</returns>
        //<remarks>
        //  Value returned must be passed to PostCache.
        //  If caching cannot be prepared the return value is 0.
        //</remarks>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  int PrepareCache(

        )

        {
            int retValue ;

            retValue = 0 ;
            // Caching is prepared only when drawing to the ghost or bitmap device and DeviceOld is
            // neither DC nor big image.
            if( ( ( Device == DRAROVEL_Device.gisDeviceGhost ) || ( Device == DRAROVEL_Device.gisDeviceBitmap ) ) &&
                ! ( ( ( DeviceOld == DRAROVEL_Device.gisDeviceDC ) || ( DeviceOld == DRAROVEL_Device.gisDeviceBigImage ) ) ) ) {
                // prepare initial
                if( Device == DRAROVEL_Device.gisDeviceGhost ) {
                    // Labels are prepared before charts here. PostCache posts charts first and
                    // labels second.
                    LabelsCache.PrepareCache( GhostCanvas );
                    ChartCache.PrepareCache( GhostCanvas );
                } else
                if( Device == DRAROVEL_Device.gisDeviceBitmap ) {
                    LabelsCache.PrepareCache( BitmapCanvas );
                    ChartCache.PrepareCache( BitmapCanvas );
                }

                // Handle 1 means prepared. PostCache checks only for a non-zero handle and chooses
                // the canvas from the current Device, so Device should be the same when PostCache
                // is called.
                retValue = 1 ;
            }

            return retValue;
        }

        // comendScript9
        /*<summary>
        //  Post cache painting.
        //</summary>
        //<param name="_handle">
        //  handle returned by PrepareCache
        //</param>
        //<remarks>
        //  See PrepareCache
        //</remarks>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void PostCache(
            [In] int _handle 
        )

        {
            // A zero handle, or a device other than ghost or bitmap, posts nothing.
            if( _handle != 0 ) {
                if( Device == DRAROVEL_Device.gisDeviceGhost ) {
                    ChartCache.PostCache( GhostCanvas );
                    LabelsCache.PostCache( GhostCanvas );
                } else
                if( Device == DRAROVEL_Device.gisDeviceBitmap ) {
                    ChartCache.PostCache( BitmapCanvas );
                    LabelsCache.PostCache( BitmapCanvas );
                }
            }

        }

        // comendScript10
        /*<summary>
        //  Force cache label painting to ghost data.
        //</summary>
        //<returns>
        //  Caching handle for UnlockCache
        //</returns>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  DRAROVEL_Device LockCacheLabel(

        )

        {
            DRAROVEL_Device retValue ;

            // The previous device is the handle. Passing it to UnlockCache switches the viewer
            // back from label caching.
            retValue = Device ;
            Device = DRAROVEL_Device.gisDeviceGhostLabel;
            LabelsCache.LockCache( GhostCanvas );
            return retValue;
        }

        // comendScript11
        /*<summary>
        //  Force cache chart painting to ghost data.
        //</summary>
        //<returns>
        //  Caching handle for UnlockCache
        //</returns>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  DRAROVEL_Device LockCacheChart(

        )

        {
            DRAROVEL_Device retValue ;

            // As in LockCacheLabel, the returned device is what UnlockCache restores.
            retValue = Device ;
            Device = DRAROVEL_Device.gisDeviceGhostChart;
            ChartCache.LockCache( GhostCanvas ) ;

            return retValue;
        }

        // comendScript12
        /*<summary>
        //  Unlock cache painting.
        //</summary>
        //<param name="_handle">
        //  handle returned by LockCache
        //</param>
        //<remarks>
        //  See LockCacheLabel, LockCacheChart
        //</remarks>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void UnlockCache(
            [In] DRAROVEL_Device _handle 
        )

        {
            // No restore happens while Device is gisDeviceUnknown; the handle is ignored in that
            // case.
            if( Device != DRAROVEL_Device.gisDeviceUnknown ) {
                Device = _handle;
            }
        }
        
        // comendScript13
        /*<inheritdoc/>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void Update(

        )

        {
            // Label placement is reset and the whole visible extent invalidated before the base
            // update runs, so the next paint redraws everything.
            LabelsReg.Reset();
            InvalidateExtent( VisibleExtent, true );

            base.Update();
        }

        // comendScript14
        /*<summary>
        //  Repaint control canvas using a minimal base set of graphics.
        //</summary>
        //<param name="_e">see PaintEventArgs</param>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void PaintMinimum(
            System.Windows.Forms.PaintEventArgs _e 
        )

        {

            // While painting or busy, the call returns without setting the flag.
            if( ( InPaint ) || ( IsBusy ) ) {
                return;
            }

            // PaintFull clears this flag at the end of a paint, on both the success and the
            // exception path.
            MinimumPaintActive = true ;

            PaintFull( _e ) ;            
        }

        // comendScript15
        /*<summary>
        //  Repaint control canvas.
        //</summary>
        //<param name="_e">see PaintEventArgs</param>*/
        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void PaintFull(
            System.Windows.Forms.PaintEventArgs _e 
        )

        {
            // Besides carrying the event arguments, paintState's Index, Count and Opacity hold the
            // tile width limit, the tile height limit and the print scale factor.
            PaintArgs.PaintState paintState = default( PaintArgs.PaintState ) ;
            System.Drawing.Rectangle clipRect = default( System.Drawing.Rectangle ) ;
            paintState.Args = _e ;
            // GhostPaintCount is a reentrancy guard. It is increased before drawing and decreased
            // in finally, so a nested call during a paint does nothing.
            if( GhostPaintCount <= 0 ) {

                fullDrawExtent = getVisibleExtent();
                
                // Label registration is reset only for a full, non-incremental paint.
                if( FullPaint && !InIncrementalPaint ) {
                    LabelsReg.Reset();
                }

                // With a zero-size client area nothing happens, including events and subscriber
                // notification.
                if( ( ClientWidth > 0 ) && ( ClientHeight > 0 ) ) {
                    // raise events
                    if( FOnZoomChange != null ) {
                        // Both events compare against values saved by the previous paint.
                        // lastPaint is updated right after them, so each change is reported once.
                        if( lastPaint.Zoom != Zoom ) {
                            FOnZoomChange( this, paintState.Args ) ;
                        }
                    }
                    if( FOnVisibleExtentChange != null ) {
                        if( ! GisDefs.GisIsSameExtent( lastPaint.VisibleExtent, VisibleExtent ) ) {
                            FOnVisibleExtentChange( this, paintState.Args ) ;
                        }
                    }

                    lastPaint.Zoom = Zoom ;
                    lastPaint.VisibleExtent = VisibleExtent ;

                    bool graphicsAssigned = false;
                    // Paint graphics are assigned only for non-big-image devices that have no
                    // canvas yet. graphicsAssigned tells ReleaseCanvas in finally whether to undo
                    // this.
                    if( ( Device != DRAROVEL_Device.gisDeviceBigImage ) && ( ! Canvas.AssignedCanvasEx ) ) {
                            graphicsAssigned = Canvas.AssignCanvas( paintState.Args.Graphics, paintState.Args.ClipRectangle ) ;
                    }
                    GhostPaintCount ++ ;
                    try {
                        if( FOnBeforePaint != null ) {
                            FOnBeforePaint( this, paintState.Args ) ;
                        }

                        // The ghost canvas uses the target canvas's pixels per inch, so sizes
                        // drawn off-screen match the target.
                        GhostCanvas.Font.PixelsPerInch = Canvas.Font.PixelsPerInch;

                        // Tiling moves CurrentViewport; it is reset to this saved viewport at the
                        // end of both the success and the exception path.
                        originalViewport = Viewport ;

                        // prepare for special devices
                        var backupDevice = Device;
                        // backupDevice lets the catch block tell whether Device was changed during
                        // this call.
                        try {
                            // For cached window painting, the ghost device is prepared and Device
                            // is switched to ghost, with the window device kept in SavedDevice.
                            // oldGhostExtent advances only on non-incremental paints.
                            if( ( Device == DRAROVEL_Device.gisDeviceWindow ) && ( CachedPaint ) ) {
                                
                                if( GhostCanvas.PrepareGhostDevice( Canvas, ClientWidth, ClientHeight, oldGhostExtent, fullDrawExtent ) ) {
                                    DrawPending = true;
                                }

                                SavedDevice = Device;
                                Device = DRAROVEL_Device.gisDeviceGhost;
                                if( ! InIncrementalPaint )
                                    oldGhostExtent = fullDrawExtent;
                            } else
                            if( ( Device == DRAROVEL_Device.gisDeviceDC ) && ( CachedPaint ) ) {
                                // printing
                                bool _print;
                                // A DC paint goes through the ghost path when forced or when a
                                // layer needs it. That is an active layer with transparency other
                                // than 100, non-zero addition or forced cached mode; any layer
                                // whose MaxTileSize is finite; or, when selection transparency is
                                // not 100, a vector layer with a selected shape. The inner break
                                // leaves only the shape loop.
                                _print = PrinterModeForceBitmap;
                                if( ! _print )
                                {
                                  for (int i = 0; i < Items.Count; i++ ) {
                                      var layer = Items[i] as DRAROVEL_LayerAbstract ;
                                        if( layer.Active ) {
                                            if( ( layer.Transparency != 100 ) || ( layer.Addition != 0 ) || ( layer.forceCachedMode ) ) {
                                                _print = true;
                                                break;
                                            }
                                        }
                                        // printer always requires light layers
                                        if( ( (layer.MaxTileSize.X < Int32.MaxValue) || 
                                              (layer.MaxTileSize.Y < Int32.MaxValue)))
                                                  {_print = true;break;}
                                      
                                        if( ( layer.Viewer.SelectionTransparency != 100 ) && ( layer is DRAROVEL_LayerVector ) ) {

                                            for (int j = 0; j < (layer as DRAROVEL_LayerVector).Items.Count; j ++ ){
                                                if( ( (layer as DRAROVEL_LayerVector).Items[j] as DRAROVEL_Shape).IsSelected ) {
                                                    _print = true;
                                                    break;
                                                }
                                            }
                                        }
                                }
                                }

                                if( _print ) {
                                    GhostCanvas.Lock() ;
                                    try {
                                        // The tile size is the clip size capped at 3600 for PDF,
                                        // or at PrinterTileSize otherwise, and then at each
                                        // layer's MaxTileSize. A 5000x2000 PDF clip gives
                                        // 3600x2000, and a layer limited to 1024x1024 reduces that
                                        // to 1024x1024.
                                        GhostCanvas.SetGhostFormat( 0, 0 ) ;

                                        clipRect = getClipRect(true);

                                        // reduce tile size if needed
                                        if( pdfPrint ) {
                                            paintState.Index = Math.Min( clipRect.Right - clipRect.Left, 3600 ) ;
                                            paintState.Count = Math.Min( clipRect.Bottom - clipRect.Top, 3600 );
                                        }
                                        else {
                                            paintState.Index = Math.Min( clipRect.Right - clipRect.Left, PrinterTileSize );
                                            paintState.Count = Math.Min( clipRect.Bottom - clipRect.Top, PrinterTileSize );
                                        }
                                        // check if any layer has smaller tile size than available
                                        for (int i = 0; i < Items.Count; i++ ) {
                                            var layer = Items[i] as DRAROVEL_LayerAbstract ;
                                            paintState.Index = Math.Min( paintState.Index, layer.MaxTileSize.X );
                                            paintState.Count = Math.Min( paintState.Count, layer.MaxTileSize.Y );
                                        }
                                    }
                                    finally {
                                        GhostCanvas.Unlock() ;
                                    }

                                    // The clip rectangle is read again after the ghost canvas is
                                    // unlocked, before Device switches to ghost.
                                    clipRect = getClipRect(true) ;

                                    SavedDevice = Device;
                                    Device = DRAROVEL_Device.gisDeviceGhost;
                                }

                                // DrawPending is set for DC even when the ghost path was not
                                // chosen. In that case Device stays DC and drawing goes straight
                                // to it.
                                DrawPending = true;
                            }
                            else if( Device == DRAROVEL_Device.gisDeviceBigImage ) {
                                GhostCanvas.Lock() ;
                                try {
                                    // The ghost canvas format takes the big image's write tile
                                    // size, so each ghost tile is written as one big-image tile.
                                    GhostCanvas.SetGhostFormat( BigImage.WriteTileWidth, BigImage.WriteTileHeight ) ;
                                }
                                finally {
                                    GhostCanvas.Unlock() ;
                                }
                                
                                clipRect = getClipRect(true);

                                SavedDevice = Device;
                                Device = DRAROVEL_Device.gisDeviceGhost;

                                
                                // graphicsAssigned is cleared so that ReleaseCanvas in finally
                                // undoes nothing for big-image output.
                                graphicsAssigned = false;
                                DrawPending = true;
                            }
                            else {
                                // All other devices draw directly in one pass.
                                DrawPending = true;
                            }
                        
                            // the actual work
                            if( DrawPending ) {
                                // print in tiles
                                if( ( Device == DRAROVEL_Device.gisDeviceGhost ) && ( DeviceOld == DRAROVEL_Device.gisDeviceDC ) ) {
                                    // Tiled DC output starts with a zero print shift and a busy
                                    // indicator.
                                    printShift = Borland.Vcl.Units.Types.Point( 0, 0 );

                                    BusyPrepare(  this, GisResource.GIS_RS_BUSY_PAINT ) ;

                                    var tpm = Zoom;
                                    var tpf = Canvas.Font.PixelsPerInch;
                                    var tempClip = clipRect;
                                    try {
                                        // High resolutions are scaled down: draft mode above 100
                                        // dpi goes to 100, otherwise above 300 dpi goes to 300. At
                                        // 600 dpi without draft the factor is 0.5, so Zoom halves
                                        // and a 4000x6000 clip becomes 2000x3000. PrintGhostBitmap
                                        // then gets 2 to scale it back up.
                                        if( ( ( Canvas.Font.PixelsPerInch > 100 ) && ( PrinterModeDraft ) ) ) {
                                            paintState.Opacity = 100.0 / ( Canvas.Font.PixelsPerInch ) ;

                                            Zoom = Zoom * paintState.Opacity ;
                                            Canvas.Font.PixelsPerInch = ( int )( Math.Round( Canvas.Font.PixelsPerInch * paintState.Opacity ) ) ;

                                            clipRect.Y = ( int )( Math.Round( clipRect.Y * paintState.Opacity ) ) ;
                                            clipRect.X = ( int )( Math.Round( clipRect.X * paintState.Opacity ) ) ;
                                            clipRect.Width = ( int )( Math.Round( clipRect.Width * paintState.Opacity ) ) ;
                                            clipRect.Height = ( int )( Math.Round( clipRect.Height * paintState.Opacity ) ) ;
                                        } else 
                                        if( ( Canvas.Font.PixelsPerInch > 300 ) ) {
                                            paintState.Opacity = 300.0 / ( Canvas.Font.PixelsPerInch ) ;

                                            Zoom = Zoom * paintState.Opacity ;
                                            Canvas.Font.PixelsPerInch = ( int )( Math.Round( Canvas.Font.PixelsPerInch * paintState.Opacity ) ) ;

                                            clipRect.Y = ( int )( Math.Round( clipRect.Y * paintState.Opacity ) ) ;
                                            clipRect.X = ( int )( Math.Round( clipRect.X * paintState.Opacity ) ) ;
                                            clipRect.Width = ( int )( Math.Round( clipRect.Width * paintState.Opacity ) ) ;
                                            clipRect.Height = ( int )( Math.Round( clipRect.Height * paintState.Opacity ) ) ;
                                        } else {
                                            paintState.Opacity = 1.0;
                                        }

                                        // AdjustTileSize sets the tile size for the scaled clip
                                        // rectangle using the limits stored in paintState.
                                        AdjustTileSize( this, ref paintState, clipRect );

                                        // counter is the tile count, each side rounded up. A
                                        // 2000x3000 clip on a 1024x1024 ghost gives
                                        // ((2999/1024)+1)*((1999/1024)+1) = 3*2 = 6.
                                        var counter = ((clipRect.Bottom - clipRect.Top - 1) / GhostCanvas.Height + 1) *
                                                                  ((clipRect.Right - clipRect.Left - 1) / GhostCanvas.Width + 1);
                                        var counterValue = 0;
                                        var breakExec = false;

                                        for( int tileY = clipRect.Top; tileY<clipRect.Bottom; tileY += GhostCanvas.Height  ) {
                                            breakExec = false;
                                            // Each tile's viewport is offset by its pixel distance
                                            // from the clip origin divided by Zoom, so each pass
                                            // draws its own part of the map.
                                            CurrentViewport.Y = originalViewport.Y + ( tileY - clipRect.Top ) / Zoom;

                                            for( var tileX=clipRect.Left; tileX<clipRect.Right; tileX += GhostCanvas.Width ) {
                                                CurrentViewport.X = originalViewport.X + ( tileX - clipRect.Left ) / Zoom;

                                                // Each tile gets its own Graphics from
                                                // CreateGraphics, released in finally. Label
                                                // registration is reset before every tile.
                                                graphicsAssigned =  Canvas.AssignBitmapCanvas(this.CreateGraphics());
                                                try{
                                                    LabelsReg.Reset();
                                                    PaintViewer( ref paintState, this );
                                                } finally {
                                                    Canvas.ReleaseBitmapCanvas(graphicsAssigned);
                                                    graphicsAssigned = false;
                                                }

                                                // The rendered tile is placed at its pixel origin
                                                // with the inverse scale factor.
                                                PrintGhostBitmap( this, tileX, tileY, 1.0 / paintState.Opacity );

                                                counterValue ++;

                                                // busy handling
                                                BusyShake(this, counterValue, counter,ref breakExec);
                                                // BusyShake can set breakExec, which leaves the
                                                // column loop here and the row loop below.
                                                if( breakExec ) {
                                                    break;
                                                }
                                            }

                                            if( breakExec ) {
                                                break;
                                            }
                                        }

                                        // After the loop, the viewport is shifted by the negative
                                        // clip origin; it is reset to originalViewport once
                                        // drawing ends.
                                        CurrentViewport.X = originalViewport.X + (-clipRect.Left) / Zoom;
                                        CurrentViewport.Y = originalViewport.Y + (-clipRect.Top) / Zoom;

                                    }
                                    finally {
                                        // This restoration runs on completion, cancellation or
                                        // exception: zoom, dpi, clip, Device back to DeviceOld,
                                        // ghost format and busy state.
                                        Zoom = tpm;
                                        Canvas.Font.PixelsPerInch = tpf;
                                        clipRect = tempClip;

                                        Device = DeviceOld;
                                        GhostCanvas.SetGhostFormat( 0, 0 );

                                        BusyRelease( this ) ;
                                    }

                                } else
                                if( ( Device == DRAROVEL_Device.gisDeviceGhost ) && ( DeviceOld == DRAROVEL_Device.gisDeviceBigImage ) ) {
                                    // Big-image tiling counts tiles the same way. It draws through
                                    // the paint event's Graphics and writes each ghost bitmap into
                                    // BigImage at the tile's pixel origin.
                                    var counter = ((clipRect.Bottom - clipRect.Top - 1) / GhostCanvas.Height + 1) *
                                                                  ((clipRect.Right - clipRect.Left - 1) / GhostCanvas.Width + 1);
                                    var counterValue = 0;
                                    var breakExec = false;

                                    BusyPrepare(  this, GisResource.GIS_RS_BUSY_PAINT ) ;

                                    for( int tileY = clipRect.Top; tileY<clipRect.Bottom; tileY += GhostCanvas.Height  ) {
                                        breakExec = false;
                                        CurrentViewport.Y = originalViewport.Y + ( tileY - clipRect.Top ) / Zoom;

                                        for( var tileX=clipRect.Left; tileX<clipRect.Right; tileX += GhostCanvas.Width ) {
                                            CurrentViewport.X = originalViewport.X + ( tileX - clipRect.Left ) / Zoom;
                                            graphicsAssigned = Canvas.AssignBitmapCanvas(paintState.Args.Graphics);
                                            try {
                                                LabelsReg.Reset();
                                                PaintViewer( ref paintState, this );
                                            } finally {
                                                Canvas.ReleaseBitmapCanvas(graphicsAssigned);
                                                graphicsAssigned = false;
                                            }

                                            BigImage.Write( tileX, tileY, GhostCanvas.GetBitmap() );

                                            counterValue ++;

                                            // busy handling
                                            BusyShake(this, counterValue, counter,ref breakExec);
                                            if( breakExec ) {
                                                break;
                                            }
                                        }

                                        if( breakExec ) {
                                            break;
                                        }
                                    }

                                    CurrentViewport.X = originalViewport.X + (-clipRect.Left) / Zoom;
                                    CurrentViewport.Y = originalViewport.Y + (-clipRect.Top) / Zoom;

                                    // These restore steps have no finally of their own. On an
                                    // exception the catch block resets Device only if it differs
                                    // from backupDevice.
                                    Device = DeviceOld;

                                    GhostCanvas.SetGhostFormat( 0, 0 );
                                    BusyRelease( this ) ;
                                }
                                else {
                                    // Used for non-tiled painting, whether to the ghost canvas or
                                    // directly to the device.
                                    PaintViewer( ref paintState, this );
                                }
                            }
                        
                            // back cached image to device and draw current additional drawing 
                            if( ( DeviceOld != DRAROVEL_Device.gisDeviceDC ) && ( DeviceOld != DRAROVEL_Device.gisDeviceBigImage ) ) {
                                if( Device == DRAROVEL_Device.gisDeviceGhost ) {
                                    bool ghostValid = false;
                                    
                                    if( Items.Count > 0 ) {
                                            // Top-mode drawing runs only when the editor has a
                                            // current shape or the last layer is not cached.
                                            // OnPaint replaces Draw when it is assigned, and the
                                            // draw mode returns to gisDrawAll afterwards.
                                            if( ( Editor.CurrentShape != null ) || ( ! ( Items[Items.Count -1] as DRAROVEL_LayerAbstract).CachedPaint ) ) {
                                            
                                            CurrentDrawMode = DRAROVEL_DrawMode.gisDrawTop;
                                        GhostCanvas.InitCopyCache( paintState.Args.Graphics);

                                        ghostValid = true;

                                        if( FOnPaint != null )
                                            {
                                            FOnPaint( this, paintState.Args ) ;
                                            }
                                        else {
                                            Draw() ;
                                        }
                                        CurrentDrawMode = DRAROVEL_DrawMode.gisDrawAll;
                                    }
                                    }

                                    // Device returns to DeviceOld before the ghost content is
                                    // copied onto the canvas over the clip rectangle.
                                    clipRect = getClipRect(true);

                                    Device = DeviceOld;

                                    var windowRect = Borland.Vcl.Units.Types.Rect(clipRect.Left, clipRect.Top, clipRect.Right, clipRect.Bottom);
                                    Canvas.CopyRect( windowRect, GhostCanvas, windowRect, true );
                                
                                    // ghostValid tells the copy cache whether top-mode drawing
                                    // took place.
                                    GhostCanvas.AssignCopyCache( ghostValid ) ;
                                }
                            }

                            // The same state reset also runs in the catch block, so both paths
                            // leave the same state.
                            MinimumPaintActive = false;
                            DrawPending = false;
                            SavedDevice = DRAROVEL_Device.gisDeviceUnknown;
                            CurrentViewport = originalViewport;
                        }

                        catch( System.Exception exception ) {
                            // The exception is recorded in ExceptionObject and the ghost device
                            // cleaned for screen painting. Device is restored only if this call
                            // changed it. The bare throw rethrows the original exception, and
                            // OnAfterPaint is skipped.
                            Borland.Delphi.Units.System.ExceptionObject = exception;
                            if( ( ( DeviceOld != DRAROVEL_Device.gisDeviceDC ) && ( DeviceOld != DRAROVEL_Device.gisDeviceBigImage ) ) && ( Device == DRAROVEL_Device.gisDeviceGhost ) )
                                Canvas.CleanGhostDevice();

                            if (Device != backupDevice)
                                Device = DeviceOld ;

                            MinimumPaintActive = false;
                            DrawPending = false;
                            SavedDevice = DRAROVEL_Device.gisDeviceUnknown;
                            CurrentViewport = originalViewport;

                            throw;
                        }
                    
                        // OnAfterPaint runs only after a paint that threw no exception.
                        if( FOnAfterPaint != null ) {
                            FOnAfterPaint( this, paintState.Args ) ;
                        }
                    }
                    finally {
                        // The canvas is released and the reentrancy counter decreased even when
                        // painting throws.
                        Canvas.ReleaseCanvas(graphicsAssigned);

                        GhostPaintCount -- ;
                    }

                    // Subscribers are notified after the counter has dropped, outside the try. An
                    // exception or a zero-size client area skips them.
                    for (int i = 0; i < lstSubscribers.Count; i++) {
                        (lstSubscribers[i] as IGIS_Subscribe).SubscribedAfterPaint(paintState.Args.Graphics);
                    }
                }

            }
        }
        #endregion
    }
    #pragma warning restore 1058, 1591
    #endregion

}
