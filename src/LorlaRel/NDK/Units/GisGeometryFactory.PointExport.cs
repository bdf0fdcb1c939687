/*
 * Turns a shape's point data into several export formats: WKT, GML and a JSON fragment as text,
 * and WKB, two byte-array variant layouts and a fixed 40-byte GDO record as binary. It also holds
 * internal helpers that repair a polygon and work out buffer sizes for polygon rings and their
 * holes. Most text and WKB exporters lock the shape in projection mode, read part 0 through
 * GetPoint or GetPoint3D, and release the lock in a finally block. Binary exporters create a
 * variant byte array with VarArrayCreate, cast it to byte[], and fill it through write helpers
 * that share one index cursor passed by reference. ComputeTotalSize and ComputeRingSizes use the
 * even-odd point-in-ring test in IsPartContained to decide which parts count as holes of the outer
 * ring before them.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Data;
using System.Runtime.InteropServices;
using System.Text;
using LorlaRel.NDK;
using App.Clips;

namespace LorlaRel.NDK.Units
{
/// <summary>
    /// Utility functions for exporting shapes into various other formats.
    /// Only static class methods are provided.
    /// </summary>
    public sealed partial class GisGeometryFactory
    {
        /// <summary>
        /// Exports MultiPoint shape into WKT (Well Known Text) string value.
        /// <para>
        /// Exporting supports two following OGC definitions:
        ///   - "MULTIPOINT (30 10, 10 30, 40 40, 10 10)"
        ///   - "MULTIPOINT (30 10 100, 10 30 200, 40 40 300, 10 10 400)"
        /// with the M measure also included, with no Z values:
        /// "MULTIPOINT (30 10 0, 10 30 0, 40 40 0, 10 10 0)"
        /// </para>
        /// For more information about WKT please look here:
        /// <a href="http://en.wikipedia.org/wiki/Well-known_text">
        /// http://en.wikipedia.org/wiki/Well-known_text</a>
        /// </summary>
        /// <param name="_shp">
        /// A shape object that will be exported into WKT
        /// </param>
        [
        SuppressMessage( "Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults" ),
        SuppressMessage("Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity")
        ]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static String  GisExportMultiPointToWKT (          DRAROVEL_Shape _shp
                                                       )
        { String result ;
          // ptg holds the index of the last point in part 0. It serves both as the inclusive loop
          // bound and as the test for where the separating comma goes.
          int    ptg  ;
          int    i    ;
        
          // A null or empty shape returns this empty string, and the Lock/Unlock pair below is
          // skipped in that case.
          result = "" ;
		  if ( _shp != null )
		  if ( !_shp.IsEmpty )
          {
            // The shape stays locked in projection mode for the whole read. The finally block runs
            // Unlock even if a point read or a Format call throws.
            _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            try 
            {
                // Every dimension gets the same "MULTIPOINT (" prefix, so no Z, M or ZM tag is
                // written. The dimension shows only in how many numbers each point carries.
                switch( _shp.Dimension )
                {
                    default                                   : result = "MULTIPOINT (" ; break ;
                    case DRAROVEL_DimensionType.gisDimensionTypeZ : result = "MULTIPOINT (" ; break ;
                    case DRAROVEL_DimensionType.gisDimensionTypeM : result = "MULTIPOINT (" ; break ;
                    case DRAROVEL_DimensionType.gisDimensionTypeZM: result = "MULTIPOINT (" ; break ;
                }       

                // Only part 0 is read. For a part of size 3, ptg is 2 and the loop visits indexes
                // 0, 1 and 2. For a part of size 0, ptg is -1, the loop does not run, and the
                // result is "MULTIPOINT ()".
                ptg  = _shp.GetPartSize( 0 ) - 1 ;
                for ( i = 0 ; i <= ptg ; i++ ) 
                {
                    // The dimension is tested again for each point. It picks the 2D GetPoint or
                    // the 3D GetPoint3D reader and sets the number count: XY gives two numbers, Z
                    // and M give three, ZM gives four.
                    switch( _shp.Dimension )
                    {
                        default                                    : DRAROVEL_Point ptg2   = _shp.GetPoint( 0, i );
                                                      result += Borland.Vcl.Units.SysUtils.Format( "%s %s"                 , 
                                                                                                 new object[] 
                                                                                                        { 
                                                                                                        GisDefs.DotFloatToStr( ptg2.X ),
                                                                                                        GisDefs.DotFloatToStr( ptg2.Y )
                                                                                                        }
                                                               ) ;
                                                      break ;
                        case DRAROVEL_DimensionType.gisDimensionTypeZ  : DRAROVEL_Point3D ptg3   = _shp.GetPoint3D( 0, i );
                                                      result += Borland.Vcl.Units.SysUtils.Format( "%s %s %s"              ,
                                                                                                 new object[]  
                                                                                                        {
                                                                                                        GisDefs.DotFloatToStr( ptg3.X ),
                                                                                                        GisDefs.DotFloatToStr( ptg3.Y ),
                                                                                                        GisDefs.DotFloatToStr( ptg3.Z )
                                                                                                        }
                                                               ) ;
                                                      break ;
                        // For M shapes the third number is the measure. The text therefore has the
                        // same form as a Z shape, and the string alone does not show which
                        // ordinate it is.
                        case DRAROVEL_DimensionType.gisDimensionTypeM  : DRAROVEL_Point3D ptg4   = _shp.GetPoint3D( 0, i );
                                                      result += Borland.Vcl.Units.SysUtils.Format( "%s %s %s"              ,
                                                                                                 new object[]  
                                                                                                        {
                                                                                                        GisDefs.DotFloatToStr( ptg4.X ),
                                                                                                        GisDefs.DotFloatToStr( ptg4.Y ),
                                                                                                        GisDefs.DotFloatToStr( ptg4.M )
                                                                                                        }
                                                               ) ;
                                                      break ;
                        case DRAROVEL_DimensionType.gisDimensionTypeZM : DRAROVEL_Point3D ptg5   = _shp.GetPoint3D( 0, i );
                                                      result += Borland.Vcl.Units.SysUtils.Format( "%s %s %s %s"           ,
                                                                                                 new object[]  
                                                                                                        {
                                                                                                        GisDefs.DotFloatToStr( ptg5.X ),
                                                                                                        GisDefs.DotFloatToStr( ptg5.Y ),
                                                                                                        GisDefs.DotFloatToStr( ptg5.Z ),
                                                                                                        GisDefs.DotFloatToStr( ptg5.M )
                                                                                                        }
                                                               ) ;
                                                      break ;
                    }

                    // The separator goes after every point except the last. For points that
                    // DotFloatToStr renders as 1, 2 and 3, 4, the text becomes "MULTIPOINT (1 2, 3
                    // 4)".
                    if ( i != ptg )
                    result += ", "  ;
                }
                
                // The closing parenthesis is added inside the try. If a point read throws, the
                // exception propagates and the half-built string is never returned.
                result += ")"   ;
            }
            finally
            {
                _shp.Unlock() ;
            }
          }

          return result ;
        }
        
        /// <summary>
        /// Exports MultiPoint shape into VAR (variant / byte array)
        /// object. Use this method to transport a shape between applications.
        /// </summary>
        /// <param name="_shp">
        /// A shape object that will be exported into VAR object
        /// </param>
        /// <param name="_var">
        /// VAR (variant / byte array) to be filled with shape data.
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GisExportMultiPointToVAR(
                                                    DRAROVEL_Shape  _shp ,
                                                    ref Object  _var
                                                   )
        { int     gsize    ;
          double  dbl_value;
          byte[]  varValue ;
          int     newindex ;
        
          // There is no null test and no lock here. An empty shape leaves _var unchanged, so the
          // caller keeps whatever value it passed in.
          if ( !_shp.IsEmpty )
          { 
            // gsize starts from GeometrySize. Each extra ordinate block adds 16 bytes for its two
            // 8-byte range values plus its value array. Z and ZM both reserve a Z block and an M
            // block, because a Z shape is written below with a zero-filled M block; M reserves
            // only the M block.
            gsize =  _shp.GeometrySize ;
            if ( (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ ) ||
                 (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM)    )
                 gsize = gsize +16 + _shp.PointsZSize  +16 + _shp.PointsMSize  ;
            else 
            if ( _shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeM  ) 
                 gsize = gsize +16 + _shp.PointsMSize  ;
  
            // The array is created with bounds 0 and gsize. The "as" cast on the next line gives a
            // byte[] view of the same object, and the write helpers fill that view.
            _var = Borland.Vcl.Units.Variants.VarArrayCreate( new int[] { 0, gsize },
                                                              17
                                                            ) ;
            varValue = _var as byte[] ;
                
            // newindex is the single cursor handed by ref to every WriteBytes and WriteZeros call.
            // The blocks are therefore laid out back to back, in the order they are written:
            // parts, points, the Z block, then the M block.
            newindex = 0 ;

            // get Parts Index 
            WriteBytes( ref varValue, 
                        ref newindex, 
                        _shp.Parts, 
                        (uint)_shp.PartsSize
                      ) ;
            
            // get Points value
            WriteBytes( ref varValue, 
                        ref newindex, 
                        _shp.Points, 
                        (uint)_shp.PointsSize
                      ) ;

            // Z block layout is the minimum, the maximum, then PointsZSize bytes of Z values. It
            // must come before the M block because the cursor only moves forward.
            if ( ( _shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ ) ||
                 ( _shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM)    )
            {
              // get Point Z minimum
              dbl_value = _shp.PointsZMin ;
              WriteBytes( ref varValue, 
                          ref newindex, 
                          BitConverter.GetBytes( dbl_value ), 
                          8
                        ) ;

              // get Point Z maximum
              dbl_value = _shp.PointsZMax ;
              WriteBytes( ref varValue, 
                          ref newindex, 
                          BitConverter.GetBytes( dbl_value ), 
                          8
                        ) ;

              // get Points Z value
              WriteBytes( ref varValue, 
                          ref newindex, 
                          _shp.PointsZ, 
                          (uint)_shp.PointsZSize
                        ) ;
            }

            // M and ZM shapes write their real M block in the same min, max, values form as the Z
            // block.
            if ( ( _shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeM ) ||
                 ( _shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM)    )
            {
              // get Point M minimum
              dbl_value = _shp.PointsMMin ;
              WriteBytes( ref varValue, 
                          ref newindex, 
                          BitConverter.GetBytes( dbl_value ), 
                          8
                        ) ;

              // get Point M maximum
              dbl_value = _shp.PointsMMax ;
              WriteBytes( ref varValue, 
                          ref newindex, 
                          BitConverter.GetBytes( dbl_value ), 
                          8
                        ) ;
            
              // get Points M value
              WriteBytes( ref varValue, 
                          ref newindex, 
                          _shp.PointsM, 
                          (uint)_shp.PointsMSize
                        ) ;
            }
            else
            if ( _shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ )
            {
              // no M values - put dummy M range and values
              dbl_value = 0 ;
              // A Z-only shape still gets an M block so its record has the same block structure as
              // ZM. The block holds a zero minimum, a zero maximum, and then a run of zero bytes.
              WriteBytes( ref varValue, 
                          ref newindex, 
                          BitConverter.GetBytes( dbl_value ), 
                          8
                        ) ;

              dbl_value = 0 ;
              WriteBytes( ref varValue, 
                          ref newindex, 
                          BitConverter.GetBytes( dbl_value ), 
                          8
                        ) ;

              // The length of the zero run is taken from PointsZSize.
              WriteZeros( ref varValue, 
                          ref newindex, 
                          (uint)_shp.PointsZSize
                        ) ;
            }
          }
        }

        /// <summary>
        /// Exports Point shape into GDO object. 
        /// </summary>
        /// <param name="_shp">
        /// A shape object that will be exported into GDO object
        /// </param>
        /// <param name="_gdo">
        /// GDO object to be filled with shape data.
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GisExportPointToGDO(
                                               DRAROVEL_Shape _shp, 
                                               ref Object _gdo
                                              )
        { uint   tmp_size ;
          uint   tmp_val  ;
          DRAROVEL_Point ptg  ;
          DRAROVEL_Point3D ptg3;
          
		  // A null or empty shape leaves _gdo unchanged, because no array is created.
		  if ( _shp != null )
		  if ( !_shp.IsEmpty )
          {
            _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            try 
            {

            // 40 bytes hold four 4-byte header values followed by 24 bytes of coordinates, that
            // is, three 8-byte doubles.
            tmp_size = 40 ;

            // The bounds are inclusive, so 0 to tmp_size-1 gives exactly tmp_size, that is 40,
            // byte elements.
            _gdo = Borland.Vcl.Units.Variants.VarArrayCreate( new int[] { 0, (int)(tmp_size-1) } ,
                                                              17
                                                            ) ;
            byte[] _gdo_bytes = _gdo as byte[] ;

            // index is the write cursor shared by ref with every Write call below. The header must
            // therefore be written before the coordinates.
            int index = 0 ;

            // These four constants are written unchanged for every point as a fixed 16-byte
            // header. Their order must be kept exactly.
            tmp_val = 265486272 ;
            WriteUInt32( ref _gdo_bytes, 
                         ref index, 
                         tmp_val
                       ) ;

            tmp_val = 298814652 ;
            WriteUInt32( ref _gdo_bytes, 
                         ref index, 
                         tmp_val
                       ) ;

            tmp_val = 581291 ;
            WriteUInt32( ref _gdo_bytes, 
                         ref index, 
                         tmp_val
                       ) ;

            tmp_val = 1773601078 ;
            WriteUInt32( ref _gdo_bytes, 
                         ref index, 
                         tmp_val
                       ) ;
            
            // Only plain XY shapes take this branch. X and Y come from the 2D point, and the third
            // coordinate slot is filled with 0.
            if ( ( _shp.Dimension != DRAROVEL_DimensionType.gisDimensionTypeZ  ) &&
                 ( _shp.Dimension != DRAROVEL_DimensionType.gisDimensionTypeZM ) &&
                 ( _shp.Dimension != DRAROVEL_DimensionType.gisDimensionTypeM  )
               )
            {
              ptg                  = _shp.GetPoint( 0, 0 ) ;
              // Point X and Y coordinates
              WritePoint( ref _gdo_bytes, 
                          ref index, 
                          ptg
                        ) ;

              // Point Z coordinate
              WriteDouble( ref _gdo_bytes, 
                           ref index, 
                           0
                         ) ;
            }
            else
            {
              // Z, M and ZM shapes read the 3D point. The third slot carries M for an M shape and
              // Z for Z and ZM, so a ZM point's measure does not appear in the record.
              ptg3                 = _shp.GetPoint3D( 0, 0 ) ;
              // Point X coordinate
              WriteDouble( ref _gdo_bytes, 
                           ref index, 
                           ptg3.X
                         ) ;

              // Point Y coordinate
              WriteDouble( ref _gdo_bytes, 
                           ref index, 
                           ptg3.Y
                         ) ;

              // Point Z/M coordinate
              if (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeM)
                WriteDouble( ref _gdo_bytes, 
                             ref index, 
                             ptg3.M
                           ) ;
              else
                WriteDouble( ref _gdo_bytes, 
                             ref index, 
                             ptg3.Z
                           ) ;
            }

            }
            finally
            {
              _shp.Unlock() ;
            }
          }
        }

        /// <summary>
        /// Builds a GML point element from X and Y only, for every dimension, so Z and M are
        /// dropped. A null or empty shape returns an empty string.
        /// </summary>
        [
        SuppressMessage( "Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults" )
        ]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String GisExportPointToGML(         DRAROVEL_Shape _shp
                                                )
        { String result ;
          DRAROVEL_Point ptg  ;

          result = "" ;
          
		  if ( _shp != null )
		  if ( !_shp.IsEmpty )
          {
            _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            try 
            {
            
                // Only the first point of part 0 is used, read through the 2D accessor.
                ptg      = _shp.GetPoint( 0, 0 ) ;
                // The coordinates are joined by a comma and wrapped in parentheses. For X and Y
                // rendered as 1 and 2 the text is "<gml:Point> <gml:coordinates cs="," ts="
                // ">(1,2)</gml:coordinates></gml:Point>".
                result  = Borland.Vcl.Units.SysUtils.Format( "<gml:Point> "                     +
                                                           "<gml:coordinates cs=\",\" ts=\" \">(%s,%s)</gml:coordinates>" +
                                                           "</gml:Point>"                         ,
                                                           new object[] 
                                                                 { 
                                                                 GisDefs.DotFloatToStr( ptg.X ),
                                                                 GisDefs.DotFloatToStr( ptg.Y )
                                                                 }
                                                         ) ;
            }
            finally
            {
              _shp.Unlock() ;
            }
          }

          return result ;
        }
        
        /// <summary>
        /// Writes a single point as WKB: a byte-order byte, a 4-byte type code, then 8 bytes for
        /// each ordinate.
        /// </summary>
        [
        SuppressMessage( "Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults" )
        ]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GisExportPointToWKB(          DRAROVEL_Shape  _shp,
                                                    ref  Object  _wkb
                                               )
        { uint     shp_type ;
          uint     buf_size ;
          byte     lb_ord   ;
          byte[]   wkb_bytes;
          byte[]   _wkb_bytes;
          int      index    ;
          
		  // There is no null test. An empty shape leaves _wkb unchanged and skips the lock.
		  if ( !_shp.IsEmpty )
          {
            _shp.Lock( DRAROVEL_Lock.gisLockProjection ) ;
            try 
            {

            // The WKB point type codes are 1 for XY, 1001 for Z, 2001 for M and 3001 for ZM.
            // buf_size is 5 header bytes (1 for byte order, 4 for type) plus the shape's stored
            // part, point and ordinate array sizes.
            switch( _shp.Dimension )
            {
              case DRAROVEL_DimensionType.gisDimensionTypeZ  : shp_type = 1001 ;
                                             buf_size = 5 + (uint)(_shp.PartsSize + _shp.PointsSize + _shp.PointsZSize) ;
                                             break ;
              case DRAROVEL_DimensionType.gisDimensionTypeM  : shp_type = 2001 ;
                                             buf_size = 5 + (uint)(_shp.PartsSize + _shp.PointsSize + _shp.PointsMSize) ;
                                             break ;
              case DRAROVEL_DimensionType.gisDimensionTypeZM : shp_type = 3001 ;
                                             buf_size = 5 + (uint)(_shp.PartsSize + _shp.PointsSize + _shp.PointsZSize + _shp.PointsMSize) ;
                                             break ;
              default                      : shp_type = 1    ;
                                             buf_size = 5 + (uint)(_shp.PartsSize + _shp.PointsSize) ;
                                             break ;
            }

            // The bounds are inclusive, so 0 to buf_size-1 yields buf_size bytes.
            _wkb = Borland.Vcl.Units.Variants.VarArrayCreate( new int[] { 0, (int)(buf_size - 1) },
                                                              17
                                                            ) ;
            _wkb_bytes = _wkb as byte[] ;
            DRAROVEL_Point ptg ;
            DRAROVEL_Point3D ptg3;
            
            index = 0;
            // The value 1 declares little-endian (NDR) data. BitConverter emits bytes in the
            // host's order, so the flag matches the bytes on little-endian hosts.
            lb_ord = 1;

            // byte order
            wkb_bytes =  new byte[1] { lb_ord } ;
            WriteBytes( ref _wkb_bytes, 
                        ref index, 
                        wkb_bytes,
                        1
                      ) ;

            // type
            WriteBytes( ref _wkb_bytes, 
                        ref index, 
                        BitConverter.GetBytes( shp_type ),
                        4
                      ) ;

            // coords
            switch ( shp_type )
            {
                // The switch runs on shp_type rather than Dimension, so the coordinates written
                // always match the type code already in the header. The Z case writes X, Y and Z,
                // giving 5 + 24 = 29 bytes in total.
                case 1001 : ptg3 = _shp.GetPoint3D( 0, 0);
                            // X
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg3.X ),
                                        8
                                      ) ;
                            // Y
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg3.Y ),
                                        8
                                      ) ;
                            // Z
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg3.Z ),
                                        8
                                      ) ;
                            break ;
                // In the M case the third double is the measure. Readers tell it apart from Z only
                // by the type code 2001.
                case 2001 : ptg3 = _shp.GetPoint3D( 0, 0);
                            // X
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg3.X ),
                                        8
                                      ) ;
                            // Y
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg3.Y ),
                                        8
                                      ) ;
                            // M
                            WriteBytes( ref _wkb_bytes,
                                        ref index,
                                        BitConverter.GetBytes(ptg3.M),
                                        8
                                      );

                            break;
                // The ZM case writes four doubles in X, Y, Z, M order, giving 5 + 32 = 37 bytes.
                case 3001 : ptg3 = _shp.GetPoint3D( 0, 0);
                            // X
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg3.X ),
                                        8
                                      ) ;
                            // Y
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg3.Y ),
                                        8
                                      ) ;
                            // Z
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg3.Z ),
                                        8
                                      ) ;
                            // M
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg3.M),
                                        8
                                      ) ;
                            break ;
                // The default covers plain XY shapes through the 2D accessor, giving 5 + 16 = 21
                // bytes.
                default   : ptg  = _shp.GetPoint( 0, 0);
                            // X
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg.X ),
                                        8
                                      ) ;
                            // Y
                            WriteBytes( ref _wkb_bytes, 
                                        ref index, 
                                        BitConverter.GetBytes( ptg.Y),
                                        8
                                      ) ;
                            break ;
            }

          }
              finally
              {
                _shp.Unlock() ;
              }
            }
        }

        /// <summary>
        /// Exports Point shape into VAR (variant / byte array)
        /// object. Use this method to transport a shape between applications.
        /// </summary>
        /// <param name="_shp">
        /// A shape object that will be exported into VAR object
        /// </param>
        /// <param name="_var">
        /// VAR (variant / byte array) to be filled with shape data.
        /// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void GisExportPointToVAR(
                                                    DRAROVEL_Shape  _shp,
                                               ref  Object  _var
                                              )
        { int     gsize    ;
          double  dbl_value;
          byte[]  varValue ;
          int     newindex ;
        
		  // There is no null test and no lock in this method. An empty shape leaves _var
		  // unchanged.
		  if ( !_shp.IsEmpty )
          { 
            // gsize grows by PointsZSize and PointsMSize for Z and ZM, and by PointsMSize for M.
            // Only 8-byte single values follow the point bytes below.
            gsize =  _shp.GeometrySize ;
            if ( (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ ) ||
                 (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM)    )
                gsize = gsize + _shp.PointsZSize + _shp.PointsMSize  ;
            else 
            if ( _shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeM  ) 
                gsize = gsize + _shp.PointsMSize  ;
  
            // The element type is the same as in the other VAR exporter, and varValue below is the
            // byte[] view that gets filled.
            _var = Borland.Vcl.Units.Variants.VarArrayCreate( new int[] { 0, gsize },
                                                              17
                                                            ) ;
            varValue = _var as byte[] ;
            
            // newindex is the shared cursor. The record is written as the point bytes, then Z if
            // present, then M or a zero.
            newindex = 0 ;

            try 
            {
                // get Point XY
                WriteBytes( ref varValue, 
                            ref newindex, 
                            _shp.Points, 
                            (uint)_shp.PointsSize
                          ) ;


                // Z and ZM shapes append the first point's Z as 8 bytes straight after the XY
                // bytes.
                if ( (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ ) ||
                     (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM)    )
                {
                  // get Point Z
                  DRAROVEL_Point3D ptg3 = _shp.GetPoint3D( 0,0) ;
                  dbl_value        = ptg3.Z ;
                  WriteBytes( ref varValue, 
                              ref newindex, 
                              BitConverter.GetBytes( dbl_value ), 
                              8
                            ) ;
                }
                // M and ZM shapes append the measure next. For ZM the layout is XY bytes, 8 bytes
                // of Z, then 8 bytes of M.
                if ( (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeM  ) ||
                     (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZM)    )
                {
                  // get Point M 
                  DRAROVEL_Point3D ptg4 = _shp.GetPoint3D( 0,0) ;
                  dbl_value        = ptg4.M ;
                  WriteBytes( ref varValue, 
                              ref newindex, 
                              BitConverter.GetBytes( dbl_value ), 
                              8
                            ) ;
                }
                else
                {
                  // A Z-only shape puts 0 in the M slot, so Z and ZM records share the XY, Z, M
                  // layout. An M shape carries only XY and M.
                  if ( _shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeZ ) {
                    // if not XYM or XYZM - put dummy
                    dbl_value        = 0 ;
                    WriteBytes( ref varValue, 
                                ref newindex, 
                                BitConverter.GetBytes( dbl_value ), 
                                8
                              ) ;

                  }                         
                }

            }
            finally
            {
            }
          }
        }

        /// <summary>
        /// Exports Point shape into WKT (Well Known Text) string value.
        /// <para>
        /// Exporting supports three following OGC definitions:
        ///   - "POINT (30 10)"
        ///   - "POINT (30 10 100)"
        /// with the M measure also included, with no Z values:
        /// "POINT (30 10 0)"
        /// </para>
        /// For more information about WKT please look here:
        /// <a href="http://en.wikipedia.org/wiki/Well-known_text">
        /// http://en.wikipedia.org/wiki/Well-known_text</a>
        /// </summary>
        /// <param name="_shp">
        /// A shape object that will be exported into WKT
        /// </param>
        [
        SuppressMessage( "Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults" ),
        SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )
        ]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String GisExportPointToWKT(DRAROVEL_Shape _shp)
        {
            String result;
            DRAROVEL_Point ptg;
            DRAROVEL_Point3D ptg3;

            result = "";
            // There is no null test. An empty shape returns an empty string without locking.
            if (!_shp.IsEmpty)
            {
                _shp.Lock(DRAROVEL_Lock.gisLockProjection);
                try
                {
                    // The dimension picks the accessor and the number count. XY yields "POINT (x
                    // y)" and ZM yields "POINT (x y z m)".
                    switch (_shp.Dimension)
                    {
                        default:
                            ptg = _shp.GetPoint(0, 0);
                            result = Borland.Vcl.Units.SysUtils.Format("POINT (%s %s)",
                                                                       new object[] 
                                                                         { 
                                                                         GisDefs.DotFloatToStr( ptg.X ),
                                                                         GisDefs.DotFloatToStr( ptg.Y )
                                                                         }
                                                      );
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeZ:
                            ptg3 = _shp.GetPoint3D(0, 0);
                            result = Borland.Vcl.Units.SysUtils.Format("POINT (%s %s %s)",
                                                                      new object[]  
                                                                        {
                                                                        GisDefs.DotFloatToStr( ptg3.X ),
                                                                        GisDefs.DotFloatToStr( ptg3.Y ),
                                                                        GisDefs.DotFloatToStr( ptg3.Z )
                                                                        }
                                                      );
                            break;
                        // An M shape yields three numbers with the measure third, the same form as
                        // the Z case.
                        case DRAROVEL_DimensionType.gisDimensionTypeM:
                            ptg3 = _shp.GetPoint3D(0, 0);
                            result = Borland.Vcl.Units.SysUtils.Format("POINT (%s %s %s)",
                                                                      new object[]  
                                                                        {
                                                                        GisDefs.DotFloatToStr( ptg3.X ),
                                                                        GisDefs.DotFloatToStr( ptg3.Y ),
                                                                        GisDefs.DotFloatToStr( ptg3.M )
                                                                        }
                                                      );
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeZM:
                            ptg3 = _shp.GetPoint3D(0, 0);
                            result = Borland.Vcl.Units.SysUtils.Format("POINT (%s %s %s %s)",
                                                                      new object[]  
                                                                        {
                                                                        GisDefs.DotFloatToStr( ptg3.X ),
                                                                        GisDefs.DotFloatToStr( ptg3.Y ),
                                                                        GisDefs.DotFloatToStr( ptg3.Z ),
                                                                        GisDefs.DotFloatToStr( ptg3.M )
                                                                        }
                                                      );
                            break;
                    }
                }
                finally
                {
                    _shp.Unlock();
                }
            }

            return result;
        }

        /// <summary>
        /// Exports Point shape into JSON (JavaScript Object Notation) string value.
        /// <para>
        /// Exporting supports three following definitions:
        ///   - "type": "Point", "coordinates": [30, 10]
        ///   - "type": "Point", "coordinates": [30, 10, 100]
        /// with the M measure also included, with no Z values:
        /// "type": "Point", "coordinates": [30, 10, 0]
        /// </para>
        /// For more information about JSON please look here:
        /// <a href="http://geojson.org/">http://geojson.org/</a>
        /// </summary>
        /// <param name="_shp">
        /// A shape object that will be exported into JSON
        /// </param>
        [
        SuppressMessage( "Microsoft.Usage", "CA1806:DoNotIgnoreMethodResults" ),
        SuppressMessage( "Microsoft.Maintainability", "CA1502:AvoidExcessiveComplexity" )
        ]
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static String GisExportPointToJSON(DRAROVEL_Shape _shp)
        {
            String result;
            DRAROVEL_Point3D ptg;

            result = "";
            // Only null is tested. There is no IsEmpty test and no lock, and the 3D point is read
            // once and shared by every dimension branch.
            if (_shp != null)
            {
                ptg = _shp.GetPoint3D(0, 0);
                switch (_shp.Dimension)
                {
                    default:
                        // The result is bare JSON members without enclosing braces, for example
                        // "type": "Point", "coordinates": [1, 2]. A caller has to wrap the text to
                        // form a full object.
                        result = Borland.Vcl.Units.SysUtils.Format("\"type\": \"Point\", \"coordinates\": [%s, %s]",
                                                   new object[] 
                                                                 { 
                                                                 GisDefs.DotFloatToStr( ptg.X ),
                                                                 GisDefs.DotFloatToStr( ptg.Y )
                                                                 }
                                                  );
                        break;
                    case DRAROVEL_DimensionType.gisDimensionTypeZ:
                        result = Borland.Vcl.Units.SysUtils.Format("\"type\": \"Point\", \"coordinates\": [%s, %s, %s]",
                                                  new object[]  
                                                                {
                                                                GisDefs.DotFloatToStr( ptg.X ),
                                                                GisDefs.DotFloatToStr( ptg.Y ),
                                                                GisDefs.DotFloatToStr( ptg.Z )
                                                                }
                                                  );
                        break;
                    case DRAROVEL_DimensionType.gisDimensionTypeM:
                        result = Borland.Vcl.Units.SysUtils.Format("\"type\": \"Point\", \"coordinates\": [%s, %s, %s]",
                                                  new object[]  
                                                                {
                                                                GisDefs.DotFloatToStr( ptg.X ),
                                                                GisDefs.DotFloatToStr( ptg.Y ),
                                                                GisDefs.DotFloatToStr( ptg.M )
                                                                }
                                                  );
                        break;
                    case DRAROVEL_DimensionType.gisDimensionTypeZM:
                        result = Borland.Vcl.Units.SysUtils.Format("\"type\": \"Point\", \"coordinates\": [%s, %s, %s, %s]",
                                                  new object[]  
                                                                {
                                                                GisDefs.DotFloatToStr( ptg.X ),
                                                                GisDefs.DotFloatToStr( ptg.Y ),
                                                                GisDefs.DotFloatToStr( ptg.Z ),
                                                                GisDefs.DotFloatToStr( ptg.M )
                                                                }
                                                  );
                        break;
                }
            }

            return result;
        }

        #region PrivateRegion

        /// <summary>
        /// Add value to the integer variable.
        /// </summary>
        /// <param name="_varValue">Updated variable</param>
        /// <param name="_value">Value to add</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void AddOffset( ref Int32 _varValue ,
              [In] uint         _value    )
        {
          // In C#'s default unchecked context, a _value above Int32.MaxValue turns negative when
          // cast, and the sum wraps on overflow.
          _varValue = _varValue + (int)_value ;
        }

        /// <summary>
        /// Fixes the shape geometry with the topology engine.
        /// </summary>
        /// <param name="_param">Callback parameters</param>
        /// <param name="_fixed">Flag passed to and updated by the topology engine.</param>
        /// <returns>
        /// Fixed polygon or null.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static DRAROVEL_ShapePolygon FixPolygon( [In] ref PolygonExportContext _param ,
                                                           ref bool                 _fixed )
        {
          DRAROVEL_ShapePolygon result ;
          // A new topology engine is created for each call. The finally block frees it even if
          // FixShapeEx throws.
          DRAROVEL_Topology     topology = new DRAROVEL_Topology() ;

          try {
            // The "as" cast yields null when the repaired shape is not a DRAROVEL_ShapePolygon, so
            // callers must handle a null result.
            result = topology.FixShapeEx( _param.Shape, true, ref _fixed ) as DRAROVEL_ShapePolygon ;
          }
          finally {
            // FreeObject takes a ref object, so the engine is first copied into a local of type
            // object.
            object obj = topology ;
            GisDefs.FreeObject( ref obj ) ;
          }

          return result ;
        }

        /// <summary>
        /// Checks if the points of the inner part are inside the outer part.
        /// </summary>
        /// <param name="_param">Callback parameters</param>
        /// <param name="_outer_index">Outer ring index.</param>
        /// <param name="_inner_index">Inner ring index.</param>
        /// <returns>
        /// True if yes.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static bool IsPartContained( [In] ref PolygonExportContext _param ,
                                              [In] int                      _outer_index ,
                                              [In] int                      _inner_index   )
        {
          // result starts false and is only ever set to true, never reset. The first inner point
          // that falls outside before any point tests inside ends the loop with false. Once one
          // point tests inside, the later points cannot change the outcome. An inner part with no
          // points returns false.
          bool result = false ;

          // The bound is read again from GetPartSize on each pass. The loop visits indexes 0 to
          // size-1 of the inner part.
          for( int cntr = 0 ; cntr <= _param.Polygon.GetPartSize( _inner_index ) - 1 ; cntr++ ) {
            
            DRAROVEL_Point ptg1 = _param.Polygon.GetPoint( _inner_index, cntr ) ;

            // The extent of the whole polygon is read for each inner point.
            DRAROVEL_Extent extt = _param.Polygon.Extent ;

            // When the polygon's extent shrinks to a single location and the inner point sits
            // exactly there, the parts are treated as contained at once. This returns true before
            // any ray test.
            if( ( extt.XMax == extt.XMin ) && 
                ( extt.YMax == extt.YMin ) && 
                ( ptg1.X    ==    extt.XMin ) &&
                ( ptg1.Y    ==    extt.YMin ) 
              )
              return true ;
            
            // This is an even-odd ray test. A horizontal ray runs from the inner point toward +X,
            // and every outer-ring edge it crosses is counted in c.
            int pc = _param.Polygon.GetPartSize( _outer_index ) ;
            // j starts at the last vertex, so the first edge runs from the last vertex to vertex 0
            // and closes the ring.
            int j  = pc - 1;
            int c  = 0;
            
              for ( int rr1 = 0 ; rr1 <= pc - 1 ; rr1++ )
              {
                DRAROVEL_Point ptm = _param.Polygon.GetPoint(_outer_index, rr1);
                DRAROVEL_Point ptn = _param.Polygon.GetPoint(_outer_index, j);

                try
                {
                    // The half-open test counts an edge only when the point's Y lies between the
                    // edge's end Ys, with one end inclusive. This stops a vertex from being
                    // counted twice, and it ensures ptn.Y and ptm.Y differ before the division
                    // below.
                    if (((ptm.Y <= ptg1.Y) && (ptg1.Y < ptn.Y)) ||
                        ((ptn.Y <= ptg1.Y) && (ptg1.Y < ptm.Y)))
                    {
                        // The edge's X at the point's height is compared with the point's X. For
                        // the square (0,0), (10,0), (10,10), (0,10) and the point (5,5), only the
                        // edge from (10,0) to (10,10) gives X 10 > 5, so c ends at 1.
                        if (ptg1.X < (ptn.X - ptm.X) * (ptg1.Y - ptm.Y) / (ptn.Y - ptm.Y) + ptm.X)
                            c++;
                    }
                }
                catch( Exception ) 
                {
                }
                    
                // The current vertex becomes the previous one for the next edge.
                j = rr1 ;
              }

              // An odd crossing count means inside. In the square example, c = 1 marks (5,5) as
              // contained.
              if ( c % 2 == 1 )
                 result = true ;
              if ( !result )
                 break ;

          }
          
          return result ;
        }

        /// <summary>
        /// Computes the sizes of an outer ring and of the holes that follow it.
        /// </summary>
        /// <param name="_param">Callback parameters</param>
        /// <param name="_shape_target_length">Output variable.</param>
        /// <param name="_section">Output variable.</param>
        /// <param name="_place_holes">Output variable</param>
        /// <param name="_currentPosition">Current position.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ComputeRingSizes( 
                                     [In] ref PolygonExportContext _param ,
                                     [In] uint                     _currentPosition ,
                                     ref uint                      _shape_target_length ,
                                     ref uint                      _section ,
                                     ref uint                      _place_holes )
        {
          // Outputs are reset and computed only when _currentPosition is a valid part index below
          // _param.Flags. Otherwise the caller's values stay as they were.
          if ( _currentPosition <= _param.Flags - 1 )
          {
            _section   = 0 ;
            _place_holes = 0 ;
            _shape_target_length = 0 ;

            // The scan starts at the outer ring and keeps going through the parts that follow it,
            // as long as each is contained in that ring.
            for ( int rr = (int)_currentPosition ; rr <= _param.Flags - 1 ; rr++ )
            {
              uint li_count = (uint)_param.Polygon.GetPartSize( rr ) ;
              
              if ( rr == _currentPosition ) {
                // The outer ring at _currentPosition adds 20 bytes plus 24 per point to
                // _shape_target_length.
                _shape_target_length = _shape_target_length + (20 + li_count * 24) ;
              }
              else if ( IsPartContained( ref _param, (int)_currentPosition, rr ) ) {
                // Each following part that IsPartContained places inside the outer ring counts as
                // a hole and adds 24 bytes plus 24 per point to _section. The first part that is
                // not contained stops the scan.
                _place_holes = _place_holes + 1 ;
                _section = _section + (24 + li_count * 24) ;
              }
              else
                break ;

            }
            // Holes add a further 20 bytes once. For an outer ring of 5 points with one 4-point
            // hole, _shape_target_length is 20 + 120 = 140 and _section is 24 + 96 + 20 = 140.
            if ( _place_holes > 0 )
              _section = _section + 16 + 4 ;
          }
        }

        /// <summary>
        /// Computes the total size and the number of outer rings.
        /// </summary>
        /// <param name="_param">Callback parameters</param>
        /// <param name="_shape_target_length">Output variable.</param>
        /// <param name="_section">Output variable.</param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal static void ComputeTotalSize( 
                                     [In] ref PolygonExportContext _param ,
                                     ref uint _shape_target_length ,
                                     ref uint _section )
        {
          // Here _section counts outer rings rather than bytes, and _shape_target_length starts at
          // a 20-byte base.
          _section = 0 ;
          uint li_start = 0 ;
          bool lb_data  = true ;
        
          _shape_target_length   = 20 ;

          // lb_hole set to true means the current part starts a new outer ring. It starts true so
          // part 0 is always an outer ring.
          bool lb_hole     = true ;
          for ( int rr = 0 ; rr <= _param.Flags - 1 ; rr++ )
          {
            if( lb_hole ) 
            {
              // li_start remembers the outer ring that later parts are tested against.
              li_start = (uint)rr ;
              _section = _section + 1 ;
              uint li_count = (uint)_param.Polygon.GetPartSize( rr ) ;
              // Each outer ring adds 24 bytes plus 24 per point. lb_data is then raised so the
              // first hole of this ring adds its extra 44 bytes.
              _shape_target_length = _shape_target_length + (24 + li_count * 24) ;
              lb_hole   = false ;
              lb_data   = true ;
            }
            else if ( IsPartContained( ref _param, (int)li_start, rr ) )
            {
              // The extra 44 bytes are added only once per outer ring, for its first hole.
              if (lb_data)
                _shape_target_length = _shape_target_length + 44 ;
              uint li_count = (uint)_param.Polygon.GetPartSize( rr ) ;
              // Each hole adds 24 bytes plus 24 per point.
              _shape_target_length = _shape_target_length + (24 + li_count * 24) ;
              lb_data          = false ;
            }
            
            // The next part is checked in advance to decide whether it opens a new ring, and the
            // bound stops the check from reading past the last part. For parts A (5 points,
            // outer), B (4 points, inside A) and C (4 points, outside A), the totals are 20 + 144
            // + 44 + 120 + 120 = 448 and _section = 2.
            if( rr < _param.Flags - 1 )
              lb_hole = ! IsPartContained( ref _param, (int)li_start, rr + 1 ) ;

          }
        }
        #endregion PrivateRegion
    }
}
