/*
 * Exposes a vector layer read through the GDAL/OGR C API. setUp loads the library, opens the data
 * source (SQLPath if set, else Path) and takes its first layer, then copies that layer's extent,
 * field definitions and coordinate system into the base layer. Cursors are numbered slots in
 * CursorBuffers, each holding four reusable shapes; cursorFirst sets an OGR spatial filter and
 * rewinds, and cursorNext turns each feature's geometry into a shape through ReadCursorShape,
 * numbering each from the previous shape's uid plus one, starting at 1. GetShape and
 * getFieldInternal fetch single features by taking uid minus one as the OGR feature id. The
 * poLayer, poFeature and poGeometry fields are shared by all these methods, so each feature is
 * read and destroyed before the next call reuses them.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
  // Class LorlaRel.NDK.DRAROVEL_LayerOGR
  #region DRAROVEL_LayerOGR

  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerOGR")]
  public class DRAROVEL_LayerOGR : DRAROVEL_LayerVector
  {
    #region Private
      /// <summary>
      /// Last uid found by GetLastUid; -1 means not yet computed, and setUp resets it to -1 so the
      /// next call scans again.
      /// </summary>
      internal Int32 CachedLastUid;
      /// <summary>
      /// One entry per cursor number handed out by cursorOpen; cursorClose trims closed entries off
      /// the end.
      /// </summary>
      internal CursorBuffer[] CursorBuffers ;
    #endregion Private

    #region Protected

    /// <summary>
    /// Handle of the open OGR data source, zero when nothing is open; PreRecognize opens it only
    /// briefly and sets it back to zero.
    /// </summary>
    protected internal IntPtr DataSourceHandle ;
    /// <summary>
    /// Driver handle filled by OGROpen; setUp reads its name for FFileInfo.
    /// </summary>
    protected internal IntPtr pahDriver ;
    /// <summary>
    /// The data source's first layer; every cursor reads through this one handle, so all cursors
    /// share its read position and spatial filter.
    /// </summary>
    protected internal IntPtr poLayer ;
    /// <summary>
    /// Feature currently being read; set by cursorNext, GetShape and getFieldInternal, and
    /// destroyed by the same method before it returns.
    /// </summary>
    protected internal IntPtr poFeature ;
    /// <summary>
    /// Geometry reference taken from poFeature; it belongs to that feature, so ReadCursorShape must
    /// run before the feature is destroyed.
    /// </summary>
    protected internal IntPtr poGeometry ;
    protected internal IntPtr poFeatureDef ;
    protected internal IntPtr poFieldDef ;
    /// <summary>
    /// Type code of the last field definition read in setUp.
    /// </summary>
    protected internal Int32 poFieldType ;
    protected internal IntPtr poLayerSR ;
    /// <summary>
    /// Library path for LoadGdalLibrary; when empty, setUp and PreRecognize fill it from a resource
    /// string.
    /// </summary>
    protected internal String  FDLLPath ;
    /// <summary>
    /// When not empty, setUp opens this instead of Path.
    /// </summary>
    protected internal String  FSQLPath ;

    #endregion Protected
    
      #region Private
    
      /// <summary>
      /// Converts the geometry in poGeometry into the cursor's shape: the geometry is exported as
      /// WKB, parsed by GisCreateShapeFromWKB, and copied into the cursor's reusable shape of the
      /// same type. The caller sets poGeometry first and destroys the owning feature afterwards. A
      /// zero poGeometry, a parse failure or an unsupported shape type leaves Shape null, which
      /// callers read as no shape.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void ReadCursorShape( Int32 uid , Int32 cursor )
      {
        Object wkbVariant = null;
        Int32 wkbSize = default( Int32 ) ;
        byte[] wkbBytes = default( byte[] ) ;
        Object oldPoint;
        Object oldMultiPoint;
        Object oldArc;
        Object oldPolygon;

        // Cleared first so every path that builds no shape ends with null.
        CursorBuffers[cursor].Shape = null ;
        if ( (poGeometry != ((IntPtr)(0))) ) {
          wkbSize = Units.GisLayerOGR.OGR_G_WkbSize( poGeometry );
          wkbVariant =  Borland.Vcl.Units.Variants.VarArrayCreate( new Int32[] { 0 , wkbSize }, 17 );
          wkbBytes = ( wkbVariant as byte[] );
          try
          {
            // Byte order flag 1 asks OGR for little-endian output, which is what BitConverter
            // reads on a little-endian machine.
            Units.GisLayerOGR.OGR_G_ExportToWkb( poGeometry , 1 , wkbBytes );
            // Byte 0 is the byte-order mark and bytes 1 to 4 the geometry type. A negative type
            // has its high bit set; it is rewritten as ClearSignBit of the value plus 1000 before
            // parsing, so a cleared value of 3 is stored as 1003.
            if ( BitConverter.ToInt32( wkbBytes, 1 ) < 0 ) {
              Buffer.BlockCopy( BitConverter.GetBytes( ( Units.GisLayerOGR.ClearSignBit( BitConverter.ToInt32( wkbBytes, 1 ) ) + 1000 ) ) , 0 , wkbBytes , 1 , 4 );
            }
            try
            {
              // A parse exception is swallowed and leaves Shape null; ExceptionObject is set
              // around the handler and cleared after it.
              CursorBuffers[cursor].Shape = Units.GisGeometryFactory.GisCreateShapeFromWKB( wkbVariant , null , null , false , 0 , null ) ;
            }
            catch(Exception EEE)
            {
              Object E = EEE; Borland.Delphi.Units.System.ExceptionObject = E;
              {
                CursorBuffers[cursor].Shape = null ;
              }
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
          }
          finally {}
        }
        if ( ( CursorBuffers[cursor].Shape != null ) ) {
          switch ( ( CursorBuffers[cursor].Shape.ShapeType ) )
          {
            // The parsed shape is copied into the cursor's reusable shape with the given uid and
            // this layer, the parsed object is freed, and Shape then points at the reusable copy,
            // so a cursor hands out the same object for every feature of one type.
            case DRAROVEL_ShapeType.gisShapeTypePoint :
              CursorBuffers[cursor].PointShape.Recreate( CursorBuffers[cursor].Shape , null , false , uid , this ) ;
              oldPoint =  CursorBuffers[cursor].Shape;
              Units.GisDefs.FreeObject( ref oldPoint );
              CursorBuffers[cursor].Shape = ( oldPoint as DRAROVEL_Shape );
              CursorBuffers[cursor].Shape = CursorBuffers[cursor].PointShape ;
              break;
            case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
              CursorBuffers[cursor].MultiPointShape.Recreate( CursorBuffers[cursor].Shape , null , false , uid , this ) ;
              oldMultiPoint =  CursorBuffers[cursor].Shape;
              Units.GisDefs.FreeObject( ref oldMultiPoint );
              CursorBuffers[cursor].Shape = ( oldMultiPoint as DRAROVEL_Shape );
              CursorBuffers[cursor].Shape = CursorBuffers[cursor].MultiPointShape ;
              break;
            case DRAROVEL_ShapeType.gisShapeTypeArc :
              CursorBuffers[cursor].ArcShape.Recreate( CursorBuffers[cursor].Shape , null , false , uid , this ) ;
              oldArc =  CursorBuffers[cursor].Shape;
              Units.GisDefs.FreeObject( ref oldArc );
              CursorBuffers[cursor].Shape = ( oldArc as DRAROVEL_Shape );
              CursorBuffers[cursor].Shape = CursorBuffers[cursor].ArcShape ;
              break;
            case DRAROVEL_ShapeType.gisShapeTypePolygon :
              CursorBuffers[cursor].PolygonShape.Recreate( CursorBuffers[cursor].Shape , null , false , uid , this ) ;
              oldPolygon =  CursorBuffers[cursor].Shape;
              Units.GisDefs.FreeObject( ref oldPolygon );
              CursorBuffers[cursor].Shape = ( oldPolygon as DRAROVEL_Shape );
              CursorBuffers[cursor].Shape = CursorBuffers[cursor].PolygonShape ;
              break;
            // Other shape types give no shape.
            default :
              CursorBuffers[cursor].Shape = null ;
              break;
          }
          // Whatever getEdited returns replaces the shape read from the file.
          CursorBuffers[cursor].Shape = getEdited( CursorBuffers[cursor].Shape ) ;
        }
      }

      /// <summary>
      /// Per-cursor state: Shape is the current shape and null at the end, the four typed shapes
      /// are created once in cursorOpen and refilled for each feature, and IsOpen marks slots still
      /// in use.
      /// </summary>
      [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
      internal struct CursorBuffer
      {
        public Boolean IsOpen ;
        public DRAROVEL_Shape Shape ;
        public DRAROVEL_ShapePoint PointShape ;
        public DRAROVEL_ShapeArc ArcShape ;
        public DRAROVEL_ShapePolygon PolygonShape ;
        public DRAROVEL_ShapeMultiPoint MultiPointShape ;

        /// <summary>
        /// Runs the bootstrap and then the GisLayerOGR class constructor before the type is first
        /// used.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static CursorBuffer()
        {
          Bootstrap.RuntimeInitializer.Initialize();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
            typeof( LorlaRel.NDK.Units.GisLayerOGR ).TypeHandle
          );
        }
      } ;

      /// <summary>
      /// Does nothing, so setting the R-tree option has no effect on this layer.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void setUseRTree( Boolean _value )
      {
      }

      /// <summary>
      /// Reads one attribute by uid: the feature id is uid minus one, so uid 1 reads feature 0. The
      /// value is always fetched as text and returned as a string variant; a missing feature gives
      /// Unassigned. The feature is destroyed before returning.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Borland.Vcl.Variant]
      protected internal override Object getFieldInternal( Int32 _uid , String _field , Int32 _cursor )
      {
        Object Result = null ;
        Int32 iField = default( Int32 ) ;
        poFeature = Units.GisLayerOGR.OGR_L_GetFeature( poLayer , _uid - 1 ) ;
        if ( (poFeature != ((IntPtr)(0))) ) {
          iField = Units.GisLayerOGR.OGR_F_GetFieldIndex( poFeature , _field ) ;
          Result = Borland.Vcl.VariantHelper.op_Implicit( Marshal.PtrToStringAnsi( Units.GisLayerOGR.OGR_F_GetFieldAsString( poFeature , iField ) ) ) ;
          Units.GisLayerOGR.OGR_F_Destroy( poFeature ) ;
        }
        else {
          Result = Borland.Vcl.Units.Variants.Unassigned() ;
        }
        return Result ;
      }

      /// <summary>
      /// Opens the data source and fills the base layer from it; cursors read poLayer, so this must
      /// run before any cursor is used.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal unsafe override void  setUp(  )
      {
        byte[] extentBytes = default( byte[] ) ;
        IntPtr wktPtr = default( IntPtr ) ;
        Extents.ExtentBuffer extent;

        base.setUp(  );
        if ( Units.GisDefs.IsStringEmpty( FDLLPath ) ) {
          FDLLPath = Strings.ResourceStrings.ResolveString( 579116 );
        }
        // A fresh open drops any cached last uid.
        CachedLastUid = ((-1));
        // The library must load before any OGR call; if it does not, setup stops with an exception
        // naming the path.
        if (  !Units.GisLayerOGR.LoadGdalLibrary( FDLLPath ) ) {
          throw new EGIS_Exception( Borland.Vcl.Units.SysUtils.Format( Units.GisResource.GIS_RS_ERR_FILEMAPPING, new Object[] { FDLLPath , ( (byte)(0) ) } ) , Path , 0 ) ;
        }
        try
        {
          // Drivers are registered before OGROpen so it can find one for the path; the 0 asks for
          // read-only access.
          Units.GisLayerOGR.OGRRegisterAll(  ) ;
          if ( Borland.Delphi.Units.System.CompareStrings( FSQLPath , "" ) != 0 ) {
            DataSourceHandle = Units.GisLayerOGR.OGROpen( FSQLPath , 0 , ref pahDriver ) ;
          }
          else {
            DataSourceHandle = Units.GisLayerOGR.OGROpen( Path , 0 , ref pahDriver ) ;
          }
          // A zero handle means no driver could open the source.
          if ( (DataSourceHandle == ((IntPtr)(0))) ) {
            throw new EGIS_Exception( Borland.Vcl.Units.SysUtils.Format( Units.GisResource.GIS_RS_ERR_FILEMAPPING, new Object[] { Path , ( (byte)(0) ) } ) , Path , 0 ) ;
          }
          // Only the first layer of the source is used.
          poLayer = Units.GisLayerOGR.OGR_DS_GetLayer( DataSourceHandle , 0 ) ;
        }
        catch(Exception EEE)
        {
          // Every exception from the block above, including the one thrown for a zero handle, is
          // replaced by a new one whose message names FDLLPath.
          Object E = EEE; Borland.Delphi.Units.System.ExceptionObject = E;
          {
            throw new EGIS_Exception( Borland.Vcl.Units.SysUtils.Format( Units.GisResource.GIS_RS_ERR_FILEMAPPING, new Object[] { FDLLPath , ( (byte)(0) ) } ) , Path , 0 ) ;
          }
        }
        // ExtentBuffer is four doubles, so the buffer has 32 bytes, laid out as OGR writes its
        // envelope: minimum X, maximum X, minimum Y, maximum Y at offsets 0, 8, 16 and 24.
        extentBytes = new byte[ sizeof( Extents.ExtentBuffer ) ];
        fixed (byte* extentPtr = extentBytes) {
          // The 1 forces OGR to compute the extent if needed; only a zero result updates Extent,
          // otherwise it keeps its earlier value.
          if (  ( Units.GisLayerOGR.OGR_L_GetExtent( poLayer , new IntPtr( extentPtr ) , 1 ) == 0 )  ) {
            extent.XMin = BitConverter.ToDouble( extentBytes, (0 * 8) + 0);
            extent.XMax = BitConverter.ToDouble( extentBytes, (1 * 8) + 0);
            extent.YMin = BitConverter.ToDouble( extentBytes, (2 * 8) + 0);
            extent.YMax = BitConverter.ToDouble( extentBytes, (3 * 8) + 0);
            // GisExtent takes the values in X-min, Y-min, X-max, Y-max order, unlike the buffer.
            Extent = Units.GisDefs.GisExtent( extent.XMin , extent.YMin , extent.XMax , extent.YMax );
          }
        }
        poFeatureDef = Units.GisLayerOGR.OGR_L_GetLayerDefn( poLayer ) ;
        if ( (poFeatureDef != ((IntPtr)(0))) ) {
          Int32 i = default( Int32 ) ;
          String fieldName = default( String ) ;
          Int32 fieldWidth = default( Int32 ) ;
          Int32 fieldPrecision = default( Int32 ) ;
          Int32 fieldCount = Units.GisLayerOGR.OGR_FD_GetFieldCount( poFeatureDef ) ;
          // Each OGR field definition is mapped to a layer field; codes not listed in the switch
          // add no field, so such columns are not shown by the layer.
          for (  i = ((0)) ; i <= (fieldCount - 1) ; i++ )
          {
            poFieldDef = Units.GisLayerOGR.OGR_FD_GetFieldDefn( poFeatureDef , i ) ;
            if ( (poFieldDef != ((IntPtr)(0))) ) {
              fieldName = Marshal.PtrToStringAnsi( Units.GisLayerOGR.OGR_Fld_GetNameRef( poFieldDef ) ) ;
              poFieldType = Units.GisLayerOGR.OGR_Fld_GetType( poFieldDef ) ;
              fieldWidth = Units.GisLayerOGR.OGR_Fld_GetWidth( poFieldDef ) ;
              fieldPrecision = Units.GisLayerOGR.OGR_Fld_GetPrecision( poFieldDef ) ;
              // Codes 9, 10 and 11 all become date fields; string and date fields get precision 0.
              switch ( ( poFieldType ) )
              {
                case 0 :
                  AddFieldInternal( fieldName , DRAROVEL_FieldType.gisFieldTypeNumber , fieldWidth , fieldPrecision ) ;
                  break;
                case 2 :
                  AddFieldInternal( fieldName , DRAROVEL_FieldType.gisFieldTypeFloat , fieldWidth , fieldPrecision ) ;
                  break;
                case 4 :
                  AddFieldInternal( fieldName , DRAROVEL_FieldType.gisFieldTypeString , fieldWidth , 0 ) ;
                  break;
                case 9 :
                  AddFieldInternal( fieldName , DRAROVEL_FieldType.gisFieldTypeDate , fieldWidth , 0 ) ;
                  break;
                case 10 :
                  AddFieldInternal( fieldName , DRAROVEL_FieldType.gisFieldTypeDate , fieldWidth , 0 ) ;
                  break;
                case 11 :
                  AddFieldInternal( fieldName , DRAROVEL_FieldType.gisFieldTypeDate , fieldWidth , 0 ) ;
                  break;
                default :
                  break;
              }
            }
          }
        }
        // When the layer has a spatial reference, its WKT sets the layer's coordinate system;
        // otherwise the coordinate system is left as it was.
        poLayerSR = Units.GisLayerOGR.OGR_L_GetSpatialRef( poLayer ) ;
        if ( (poLayerSR != ((IntPtr)(0))) ) {
          Units.GisLayerOGR.OSRExportToWkt( poLayerSR , ref wktPtr ) ;
          SetCSByWKT( Marshal.PtrToStringAnsi( wktPtr ) ) ;
        }
        // FFileInfo is a resource prefix followed by the driver's name.
        FFileInfo = ( Strings.ResourceStrings.ResolveString( 579140 ) + Marshal.PtrToStringAnsi( Units.GisLayerOGR.OGR_Dr_GetName( pahDriver ) ) );
      }

      
      /// <summary>
      /// Gets a cursor number from the base, resizes CursorBuffers to that number plus one so the
      /// new slot is the last, and creates its four reusable shapes with uid -1. For example,
      /// cursor number 2 gives an array of length 3.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override Int32 cursorOpen(  )
      {
        Int32 Result = default( Int32 ) ;
        Result = base.cursorOpen(  );
        Array.Resize( ref CursorBuffers , Result + 1 );
        CursorBuffers[Result].IsOpen = true ;
        CursorBuffers[Result].PointShape = new DRAROVEL_ShapePoint( null , null , false , -1 , null ) ;
        CursorBuffers[Result].MultiPointShape = new DRAROVEL_ShapeMultiPoint( null , null , false , -1 , null ) ;
        CursorBuffers[Result].ArcShape = new DRAROVEL_ShapeArc( null , null , false , -1 , null ) ;
        CursorBuffers[Result].PolygonShape = new DRAROVEL_ShapePolygon( null , null , false , -1 , null ) ;
        return Result;
      }
      
      /// <summary>
      /// Frees the cursor's four shapes, marks its slot closed, then drops closed slots from the
      /// end of the array, and closes the base cursor last. For example, with slots open, closed,
      /// open and cursor 2 being closed, the array shrinks to one entry.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void cursorClose( Int32 _cursor )
      {
        Int32 cPosition = default( Int32 ) ;
        Object pointTmp = null;
        Object multiPointTmp = null;
        Object arcTmp = null;
        Object polygonTmp = null;
        CursorBuffers[_cursor].IsOpen =  false ;
        pointTmp =  CursorBuffers[_cursor].PointShape;
        Units.GisDefs.FreeObject( ref pointTmp );
        CursorBuffers[_cursor].PointShape = ( pointTmp as DRAROVEL_ShapePoint );
        multiPointTmp =  CursorBuffers[_cursor].MultiPointShape;
        Units.GisDefs.FreeObject( ref multiPointTmp );
        CursorBuffers[_cursor].MultiPointShape = ( multiPointTmp as DRAROVEL_ShapeMultiPoint );
        arcTmp =  CursorBuffers[_cursor].ArcShape;
        Units.GisDefs.FreeObject( ref arcTmp );
        CursorBuffers[_cursor].ArcShape = ( arcTmp as DRAROVEL_ShapeArc );
        polygonTmp =  CursorBuffers[_cursor].PolygonShape;
        Units.GisDefs.FreeObject( ref polygonTmp );
        CursorBuffers[_cursor].PolygonShape = ( polygonTmp as DRAROVEL_ShapePolygon );
        // The loop stops at the first open slot from the end, so closed slots in the middle stay.
        for ( cPosition = ( ( CursorBuffers != null ? CursorBuffers.Length : 0 ) - 1 ) ; cPosition >= ((0)) ; cPosition-- )
        {
          if (  !CursorBuffers[cPosition].IsOpen ) {
            Array.Resize( ref CursorBuffers , cPosition );
          }
          else {
            break;
          }
        }
        base.cursorClose( _cursor );
      }
      
      /// <summary>
      /// Starts a cursor: the base records its extent, query and other filters, then the OGR layer
      /// gets a spatial filter and is rewound, and cursorNext reads the first matching shape.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void cursorFirst( Int32 _cursor , Boolean _viewerCS , DRAROVEL_Extent _extent , String _query , DRAROVEL_Shape _shape , String _de9i , Boolean _skipDeleted )
      {
        DRAROVEL_Extent filterExtent = default( DRAROVEL_Extent ) ;

        // Clearing Shape makes cursorNext number the first feature 1.
        CursorBuffers[_cursor].Shape =  null ;
        base.cursorFirstInternal( _cursor , _viewerCS , _extent , _query , _shape , _de9i , _skipDeleted ) ;
        // The cursor's extent is combined by GisCommonExtent with a box of plus and minus 1E37
        // before it becomes the OGR filter rectangle.
        filterExtent = Units.GisDefs.GisCommonExtent( cursorState[_cursor].Extent , Units.GisDefs.GisExtent( -1E37 , -1E37 , 1E37 , 1E37 ) ) ;
        Units.GisLayerOGR.OGR_L_SetSpatialFilterRect( poLayer , filterExtent.XMin , filterExtent.YMin , filterExtent.XMax , filterExtent.YMax ) ;
        // Rewinding acts on the shared poLayer, so it restarts reading for every cursor, not only
        // this one.
        Units.GisLayerOGR.OGR_L_ResetReading( poLayer ) ;
        cursorNext( _cursor ) ;
      }
      
      /// <summary>
      /// Advances to the next shape that passes the deleted and scope checks. End of data, a true
      /// hourglassShake, or a feature with no usable shape when the base cursor has nothing left
      /// all leave Shape null, which is what cursorEof reports.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void cursorNext( Int32 _cursor )
      {
        Int32 nextUid = default( Int32 ) ;

        while ( true ) {
          if ( hourglassShake( ) ) {
            CursorBuffers[_cursor].Shape = null ;
            break;
          }
          poFeature = Units.GisLayerOGR.OGR_L_GetNextFeature( poLayer ) ;
          // The uid is taken before Shape is cleared; the shape after uid 4 gets 5.
          if ( CursorBuffers[_cursor].Shape != null ) {
            nextUid = ( ( CursorBuffers[_cursor].Shape.Uid ) + 1 );
          }
          else {
            nextUid = (1);
          }
          CursorBuffers[_cursor].Shape =  null ;
          if ( (poFeature == ((IntPtr)(0))) ) {
            break;
          }
          // The geometry belongs to the feature, so the feature is destroyed only after
          // ReadCursorShape has copied it, even if that throws.
          poGeometry = Units.GisLayerOGR.OGR_F_GetGeometryRef( poFeature ) ;
          try
          {
            ReadCursorShape( nextUid , _cursor ) ;
          }
          finally
          {
            Units.GisLayerOGR.OGR_F_Destroy( poFeature ) ;
          }
          // A feature that gave no shape is replaced by the base cursor's next shape if the base
          // is not at its end; if that gives none either, the loop ends and the cursor reads as
          // ended.
          if ( CursorBuffers[_cursor].Shape == null ) {
            if (  !base.cursorEofInternal( _cursor ) ) {
              CursorBuffers[_cursor].Shape = base.cursorShapeInternal( _cursor ) ;
              base.cursorNextInternal( _cursor ) ;
            }
            if ( CursorBuffers[_cursor].Shape == null ) {
              break;
            }
          }
          // Deleted shapes are passed over only when SkipDeleted is set; a shape ends the loop
          // only if isInScope also accepts it, otherwise the next feature is read.
          if ( ( (  !cursorState[_cursor].SkipDeleted ) || (  !CursorBuffers[_cursor].Shape.IsDeleted ) ) ) {
            if ( isInScope( CursorBuffers[_cursor].Shape , _cursor ) ) {
              break;
            }
          }
        }
      }
      
      /// <summary>
      /// A cursor is at its end exactly when it holds no current shape.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override Boolean cursorEof( Int32 _cursor )
      {
        Boolean Result = default( Boolean ) ;
        Result = ( CursorBuffers[_cursor].Shape == null );
        return Result;
      }
      
      /// <summary>
      /// Returns the cursor's own shape, or the base's when it holds none.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override DRAROVEL_Shape cursorShape( Int32 _cursor )
      {
        DRAROVEL_Shape Result = null;
        if ( CursorBuffers[_cursor].Shape != null ) {
          Result = CursorBuffers[_cursor].Shape;
        }
        else {
          Result = base.cursorShape( _cursor );
        }
        return Result;
      }
      
      /// <summary>
      /// Frees the four shapes of every cursor slot, closes the data source and cleans up OGR only
      /// if one is open, clears the layer handle, unloads the library, and runs the base teardown
      /// last.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void  doDestroy(  )
      {
        Int32 _loopStart = default( Int32 ) ;
        Int32 _loopTo = default( Int32 ) ;
        Object pointTmp = null;
        Object multiPointTmp = null;
        Object arcTmp = null;
        Object polygonTmp = null;
        for ( _loopStart = ((0)) , _loopTo = ( ( CursorBuffers != null ? CursorBuffers.Length : 0 ) - 1 ) ; _loopStart <= (_loopTo); _loopStart++ )
        {
            pointTmp =  CursorBuffers[_loopStart].PointShape;
            Units.GisDefs.FreeObject( ref pointTmp );
            CursorBuffers[_loopStart].PointShape = ( pointTmp as DRAROVEL_ShapePoint );
            multiPointTmp =  CursorBuffers[_loopStart].MultiPointShape;
            Units.GisDefs.FreeObject( ref multiPointTmp );
            CursorBuffers[_loopStart].MultiPointShape = ( multiPointTmp as DRAROVEL_ShapeMultiPoint );
            arcTmp =  CursorBuffers[_loopStart].ArcShape;
            Units.GisDefs.FreeObject( ref arcTmp );
            CursorBuffers[_loopStart].ArcShape = ( arcTmp as DRAROVEL_ShapeArc );
            polygonTmp =  CursorBuffers[_loopStart].PolygonShape;
            Units.GisDefs.FreeObject( ref polygonTmp );
            CursorBuffers[_loopStart].PolygonShape = ( polygonTmp as DRAROVEL_ShapePolygon );
        }
        if ( (DataSourceHandle != ((IntPtr)(0))) ) {
          Units.GisLayerOGR.OGR_DS_Destroy( DataSourceHandle ) ;
          Units.GisLayerOGR.OGRCleanupAll(  ) ;
        }
        poLayer = ((IntPtr)(0));
        Units.GisLayerOGR.UnloadGdalLibrary(  ) ;
        base.doDestroy(  );
      }

      #endregion Private
    #region Public
    
      /// <summary>
      /// Runs the bootstrap and the GisLayerOGR class constructor before this class is first used.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static DRAROVEL_LayerOGR()
      {
        Bootstrap.RuntimeInitializer.Initialize();

          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
            typeof( LorlaRel.NDK.Units.GisLayerOGR ).TypeHandle
          );
      }

      /// <summary>
      /// Class object for this layer type: Instance is created once in the static constructor, it
      /// records this type's handle and LayerVectorClass.Instance as parent, and CreateInstance
      /// builds a new layer.
      /// </summary>
      [System.Runtime.InteropServices.ComVisible(false)]
      [System.CLSCompliant(false)]
      public class OgrLayerClass : DRAROVEL_LayerVector.LayerVectorClass
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public OgrLayerClass()
        {
          Bootstrap.RuntimeInitializer.Initialize();

          FInstanceTypeHandle = typeof( DRAROVEL_LayerOGR ).TypeHandle ;
          FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance ;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static OgrLayerClass()
        {
          Bootstrap.RuntimeInitializer.Initialize();

          // The instance is created before the layer type's class constructor is run.
          Instance = new DRAROVEL_LayerOGR.OgrLayerClass();
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
              typeof( LorlaRel.NDK.DRAROVEL_LayerOGR ).TypeHandle
          );
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override Object CreateInstance(  )
        {
          Object Result = null;
          Result = new DRAROVEL_LayerOGR() ;
          return Result;
        }
        
        public static LorlaRel.NDK.DRAROVEL_LayerOGR.OgrLayerClass Instance ;
      } ;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DRAROVEL_LayerOGR(  )
      {
        Bootstrap.RuntimeInitializer.Initialize();
        // New layers get the persistent flag added to whatever subtype the base constructor set.
        FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
      }

      /// <summary>
      /// Checks whether OGR can open the path: after the base check it loads the library and opens
      /// the path read-only, then closes it at once and sets the handle back to zero. A failed load
      /// or open makes the result false; otherwise the base result stands. SQLPath is not used
      /// here.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Boolean PreRecognize( String _path , ref String _newPath )
      {
        Boolean Result = default( Boolean ) ;
        Result =  base.PreRecognize( _path , ref _newPath ) ;
        if ( Units.GisDefs.IsStringEmpty( FDLLPath ) ) {
          FDLLPath = Strings.ResourceStrings.ResolveString( 579168 );
        }
        if (  !Units.GisLayerOGR.LoadGdalLibrary( FDLLPath ) ) {
          Result =  false ;
        }
        else {
          Units.GisLayerOGR.OGRRegisterAll(  ) ;
          DataSourceHandle = Units.GisLayerOGR.OGROpen( _path , 0 , ref pahDriver ) ;
          if ( (DataSourceHandle == ((IntPtr)(0))) ) {
            Result =  false ;
          }
          else {
            Units.GisLayerOGR.OGR_DS_Destroy( DataSourceHandle ) ;
            DataSourceHandle = ((IntPtr)(0));
          }
        }
        return Result;
      }
      
      /// <summary>
      /// Looks up a shape by uid; uids below 1 give null. The base lookup comes first, then the
      /// cursor's current shape if its uid matches, then a direct read of feature id uid minus one.
      /// A direct read replaces the cursor's current shape.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override DRAROVEL_Shape GetShape( Int32 _uid , Int32 _cursor )
      {
        DRAROVEL_Shape Result = null;
        if ( _uid > 0 ) {
          Result = base.GetShape( _uid , _cursor ) ;
          if ( Result == null ) {
            if ( ( ( CursorBuffers[_cursor].Shape != null ) ) && ( _uid == CursorBuffers[_cursor].Shape.Uid ) ) {
              Result = CursorBuffers[_cursor].Shape;
            }
            else {
              poFeature = Units.GisLayerOGR.OGR_L_GetFeature( poLayer , _uid - 1 ) ;
              if ( (poFeature != ((IntPtr)(0))) ) {
                poGeometry = Units.GisLayerOGR.OGR_F_GetGeometryRef( poFeature ) ;
                try
                {
                  ReadCursorShape( _uid , _cursor ) ;
                  Result = CursorBuffers[_cursor].Shape;
                }
                finally
                {
                  Units.GisLayerOGR.OGR_F_Destroy( poFeature ) ;
                }
              }
              else {
                // When no feature has that id, the cursor is restarted over the whole world with
                // deleted shapes skipped and scanned until a uid matches, which leaves it at the
                // match or at its end.
                cursorFirst( _cursor , false , Units.GisDefs.GisWholeWorld(  ) , "" ,
                  null ,
                  "" , true
                ) ;
                while (  !cursorEof( _cursor ) ) {
                  if ( cursorShape( _cursor ).Uid == _uid ) {
                    Result = cursorShape( _cursor );
                    break;
                  }
                  cursorNext( _cursor ) ;
                }
              }
            }
          }
        }
        return Result;
      }
      
      /// <summary>
      /// Returns the highest uid, found once by reading every shape through cursor 0 over the whole
      /// world and caching the last shape's uid, or 0 for an empty layer; with five shapes numbered
      /// 1 to 5 the result is 5. The scan moves cursor 0, and Scope is put back in finally even if
      /// it throws.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Int32 GetLastUid(  )
      {
        Int32 Result = default( Int32 ) ;
        DRAROVEL_Shape ShpTmp = default( DRAROVEL_Shape ) ;
        String tmpScope;
        tmpScope =  Scope;

        try
        {
          if ( CachedLastUid < 0 ) {
            ShpTmp =  null ;
            cursorFirst( 0 , false , Units.GisDefs.GisWholeWorld(  ) , "" ,
              null ,
              "" , true
            ) ;
            while (  !cursorEof( 0 ) ) {
              ShpTmp = cursorShape( 0 );
              cursorNext( 0 ) ;
            }
            if ( ShpTmp != null ) {
              CachedLastUid = ShpTmp.Uid;
            }
            else {
              CachedLastUid = (0);
            }
          }
          Result = CachedLastUid ;
        }
        finally
        {
          Scope = tmpScope;
        }
        return Result;
      }

      /// <summary>
      /// Library path; an empty value is replaced by a default in setUp and PreRecognize, and a
      /// change takes effect at the next of these calls.
      /// </summary>
      [System.ComponentModel.Browsable( false )]
      public String DLLPath
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return FDLLPath;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
          FDLLPath  = value;
        }
      }

      /// <summary>
      /// Data source that setUp opens in place of Path when not empty.
      /// </summary>
      [System.ComponentModel.Browsable( false )]
      public String SQLPath
      {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get
        {
          return FSQLPath;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        set {
          FSQLPath  = value;
        }
      }

    #endregion Public
  }
  
  #endregion DRAROVEL_LayerOGR
}
