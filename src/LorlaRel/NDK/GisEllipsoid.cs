//==============================================================================
//                Ellipsoid definition file
//=============================================================================
using System ;
using System.Runtime.CompilerServices ;
using System.Runtime.InteropServices ;
using System.ComponentModel ;

using LorlaRel.NDK.Units ;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   List of Ellipsoids.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]
    public class DRAROVEL_CSEllipsoidList
        : DRAROVEL_CSAbstractList
    {
        /// <summary>
        ///   Internal wrapper for getting the ellipsoid definition.
        /// </summary>
        /// <param name="_idx">idx</param>
        /// <returns>
        ///   ellipsoid
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal DRAROVEL_CSEllipsoid getEllipsoid( int _idx )
        {
            // Every public member of this list takes the thread lock around its body and releases
            // it in finally, so an exception or early return still unlocks. The indexer of this
            // class reads entries through this method.
            LockThread() ;
            try {
                // The base indexer result is cast with as, so an entry that is not a
                // DRAROVEL_CSEllipsoid yields null rather than an exception.
                return base[_idx] as DRAROVEL_CSEllipsoid ;
            }
            finally {
                UnlockThread() ;
            }
        }

        /// <summary>
        ///   Add new ellipsoid definition.
        /// </summary>
        /// <param name="_epsg">EPSG code of the ellipsoid</param>
        /// <param name="_wkt">WKT representation of the ellipsoid</param>
        /// <param name="_semi_major">semi major axis</param>
        /// <param name="_inv_flattering">inverse flattering</param>
        /// <returns>
        ///   Created ellipsoid.
        /// </returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSEllipsoid Add (
            [In] int _epsg,
            [In] string _wkt,
            [In] double _semi_major,
            [In] double _inv_flattering
        )
        {
            // Construction and insertion happen under one lock, so no other thread sees the list
            // between creating the entry and storing it.
            LockThread() ;
            try {
                // The WKT is passed through uniqueWkt together with the EPSG code before the
                // ellipsoid is built, so the stored WKT is whatever that call returns rather than
                // the raw argument. All derived axis and eccentricity values are computed in the
                // constructor.
                DRAROVEL_CSEllipsoid ellipsoid = new DRAROVEL_CSEllipsoid(
                                              _epsg,
                                              uniqueWkt( _epsg, _wkt ),
                                              _semi_major,
                                              _inv_flattering
                                              ) ;
                // The same object that was stored is returned, so the caller can use it without
                // searching the list.
                base.Add( ellipsoid ) ;
                return ellipsoid ;
            }
            finally {
                UnlockThread() ;
            }
        }

        /// <summary>
        ///   Add new ellipsoid definition by filling a gap in the
        ///   list of predefined ellipsoids.
        /// </summary>
        /// <param name="_epsg">EPSG code of the ellipsoid</param>
        /// <param name="_wkt">WKT representation of the ellipsoid</param>
        /// <param name="_semi_major">semi major axis</param>
        /// <param name="_inv_flattering">inverse flattering</param>
        /// <returns>
        ///   Created ellipsoid.
        /// </returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSEllipsoid Fix (
            [In] int _epsg,
            [In] string _wkt,
            [In] double  _semi_major ,
            [In] double  _inv_flattering
        )
        {
            // Construction is the same as in Add; only the final insertion differs.
            LockThread() ;
            try {
                DRAROVEL_CSEllipsoid ellipsoid = new DRAROVEL_CSEllipsoid(
                                              _epsg,
                                              uniqueWkt( _epsg, _wkt ),
                                              _semi_major,
                                              _inv_flattering
                                              ) ;
                // base.Fix places the entry in the list instead of appending it through base.Add.
                base.Fix( ellipsoid ) ;
                return ellipsoid ;
            }
            finally {
                UnlockThread() ;
            }
        }


        /// <summary>
        ///   Prepare ellipsoid definition. If does not exist, create a new
        ///   one.
        /// </summary>
        /// <param name="_epsg">EPSG code of the ellipsoid</param>
        /// <param name="_wkt">WKT representation of the ellipsoid</param>
        /// <param name="_semi_major">semi major axis</param>
        /// <param name="_inv_flattering">inverse flattering</param>
        /// <returns>
        ///   Created ellipsoid (or null if cannot).
        /// </returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSEllipsoid Prepare (
            [In] int _epsg ,
            [In] string _wkt ,
            [In] double _semi_major ,
            [In] double _inv_flattering
        )
        {
            bool need_new ;
            App.Coordinates.CoordinateHolder prm ;
            DRAROVEL_CSEllipsoid ellipsoid ;
            int i ;
            int cnt ;

            // The CoordinateHolder is used only to carry the search key. Easting holds the inverse
            // flattening, Northing the semi-major axis, Zone the normalized WKT, and IsGeographic
            // whether an EPSG or WKT lookup found an entry. parametersTheSame and prepareAdd read
            // these fields back.
            prm = new App.Coordinates.CoordinateHolder() ;
            prm.Easting  = _inv_flattering ;
            prm.Northing = _semi_major ;

            LockThread() ;
            try {
              // IsGeographic starts false and becomes true only when a lookup by EPSG or WKT hits.
              // prepareAdd later uses it to choose the WKT of a newly added entry.
              prm.IsGeographic = false ;
              need_new = true ;
              // The WKT is normalized once by fnWKT. The normalized form is used both for the WKT
              // lookup and as the name of any new entry.
              prm.Zone = LorlaRel.NDK.Units.GisCsBase.fnWKT( _wkt ) ;

              // search by EPSG
              ellipsoid  = null ;
              // Non-positive codes are not searched by EPSG, so a definition passed with -1 or 0
              // goes straight to the WKT lookup.
              if ( _epsg > 0 ) {
                  ellipsoid = ByEPSG( _epsg ) ;
              }

              // search by wkt
              if ( ellipsoid == null )
                  ellipsoid = ByWKT( prm.Zone ) ;

              // A hit by code or name is accepted only if its axis and inverse flattening match
              // the request within tolerance. Otherwise the search falls through to a scan by
              // parameters. For example, an EPSG hit with semi-major 6378137 when 6378388 was
              // requested leaves need_new true.
              if ( ellipsoid != null ) {
                  prm.IsGeographic = true ;
                  if ( !parametersTheSame( ref prm, ellipsoid ) )
                      need_new = true ;
                  else
                      need_new = false ;
              }

              if ( need_new ) {
                  cnt = Count() ;
                  // The scan starts at position 1, so the entry at position 0 is never tested
                  // here. The first entry whose parameters match ends the loop with ellipsoid
                  // still set to it.
                  for ( i = 1 ; i < cnt ; i++ ) {
                      // searchByParameters returns null for entries with MasterEPSG greater than
                      // zero, so only entries without a master can be matched by value.
                      ellipsoid = searchByParameters( this, i ) ;
                      if ( ellipsoid != null ) {
                          if ( parametersTheSame( ref prm, ellipsoid ) )
                          break ;

                          // This reset ensures that a loop ending without a match leaves ellipsoid
                          // null, so the fallback below runs.
                          ellipsoid = null ;
                      }
                  }
                  if ( ellipsoid == null ) {
                    // With no parameter match, an entry carrying the requested EPSG code is
                    // returned even when its parameters differ. Only if none exists is a new entry
                    // added. For a non-positive code, this lookup is done with that code as given.
                    ellipsoid = ByEPSG( _epsg ) ;
                    if ( ellipsoid == null ) {
                      // prepareAdd appends a new definition with EPSG -1, built from the values
                      // carried in prm.
                      ellipsoid = prepareAdd( this, ref prm ) ;
                    }
                  }
              }

              // Entries with a non-zero MasterEPSG are replaced by the entry holding that code, so
              // callers receive the master definition.
              if ( ellipsoid != null ) {
                  if ( ellipsoid.MasterEPSG != 0 ) {
                      ellipsoid = ByEPSG( ellipsoid.MasterEPSG ) ;
                  }
              }

              // Null is returned when prepareAdd returns null, or when the lookup by master code
              // finds nothing.
              return ellipsoid ;
            }
            finally {
                UnlockThread() ;
            }
        }

        /// <summary>
        ///   Search for ellipsoid by its EPSG code.
        /// </summary>
        /// <param name="_epsg">EPSG code</param>
        /// <returns>
        ///   ellipsoid
        /// </returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSEllipsoid ByEPSG ( [In] int _epsg )
        {
            // The lookup itself is done by the base list; this override only narrows the result
            // type, yielding null when the found entry is not an ellipsoid.
            LockThread() ;
            try {
                return base.ByEPSG( _epsg ) as DRAROVEL_CSEllipsoid ;
            }
            finally {
                UnlockThread() ;
            }
        }

        /// <summary>
        ///   Search for ellipsoid by its WKT representation.
        /// </summary>
        /// <param name="_wkt">WKT file</param>
        /// <returns>
        ///   ellipsoid
        /// </returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSEllipsoid ByWKT( [In] string _wkt )
        {
            // As with ByEPSG, matching is left to the base list and only the result type is
            // narrowed with as.
            LockThread() ;
            try {
                return base.ByWKT( _wkt ) as DRAROVEL_CSEllipsoid ;
            }
            finally {
                UnlockThread() ;
            }
        }

        /// <summary>
        ///   Clear the list and fill it with predefined and custom ellipsoids.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public override void Init()
        {
            // The whole rebuild runs under one lock, so readers never see a half-filled list.
            LockThread() ;
            try {
                // Clearing first means a repeated call to Init does not keep the entries of an
                // earlier call.
                Clear() ;
                LorlaRel.NDK.Units.GisCsBase.build_EllipsoidsList( this ) ;
                // Custom ellipsoids are added after the predefined list is built, so they follow
                // the predefined entries in position order.
                LorlaRel.NDK.Units.GisCsBase.PopulateCustomEllipsoids( this ) ;
            }
            finally {
                UnlockThread() ;
            }
        }

        /// <summary>
        ///   Ellipsoid at a given position.
        /// </summary>
        /// <param name="_idx">position on the list</param>
        [IndexerName("Ellipsoid")]
        [Browsable( false )]
        public new DRAROVEL_CSEllipsoid this[int _idx]
        {
            // The indexer hides the base indexer with new and routes through getEllipsoid. Reads
            // through a DRAROVEL_CSEllipsoidList reference are therefore locked and typed, while
            // reads through a base-class reference use the base indexer.
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return getEllipsoid( _idx ) ; }
        }

        /// <summary>
        /// The static constructor forces the type initializer of GisCsBase to run before this class
        /// is used, because Init and Prepare call static members of that class.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        static DRAROVEL_CSEllipsoidList()
        {
            RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsBase ).TypeHandle ) ;
        }

        /// <summary>
        ///   Check if predefined parameters are the same.
        /// </summary>
        /// <param name="_prm">parameters to compare</param>
        /// <param name="_ellipsoid">ellipsoid to compare with</param>
        /// <returns>
        ///   <c>True</c> if same
        ///   <c>False</c> otherwise
        /// </returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
		private static bool parametersTheSame
        (
         [In] ref App.Coordinates.CoordinateHolder _prm ,
         [In] DRAROVEL_CSEllipsoid _ellipsoid
        )
        {
            // A requested inverse flattening of exactly 1 is compared against 0, the value a
            // sphere stores; any other request compares inverse flattening directly. The
            // semi-major axis must agree within 0.001 and the inverse flattening within 1e-7. For
            // example, 298.257223563 and 298.2572236 differ by 3.7e-8 and match.
            if ( _prm.Easting == 1 ) {
                return ( ( System.Math.Abs( _ellipsoid.SemiMajor - _prm.Northing ) <= 0.001 ) &&
                         ( System.Math.Abs( _ellipsoid.InverseFlattering -
                                            0.0 ) <= 1e-7 ) ) ;
            }
            else {
                return ( ( System.Math.Abs( _ellipsoid.SemiMajor - _prm.Northing ) <= 0.001 ) &&
                         ( System.Math.Abs( _ellipsoid.InverseFlattering -
                                            _prm.Easting ) <= 1e-7 ) ) ;
            }
        }

        /// <summary>
        ///   Search for ellipsoid by its parameters.
        /// </summary>
        /// <param name="_ellipsoids">dictionary of predefined ellipsoids</param>
        /// <param name="_i">position in dictionary to start</param>
        /// <returns>
        ///  search result
        /// </returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
        private static DRAROVEL_CSEllipsoid searchByParameters
                    ( [In] DRAROVEL_CSEllipsoidList _ellipsoids, [In] int _i )
        {
            // The cast selects the base indexer rather than the locking indexer of this class;
            // Prepare calls this while already holding the lock. Entries with MasterEPSG greater
            // than zero yield null.
            return (
                     ( ( (DRAROVEL_CSAbstractList)_ellipsoids )[_i].MasterEPSG <= 0 ) ?
                     ( (DRAROVEL_CSAbstractList)_ellipsoids )[_i] as DRAROVEL_CSEllipsoid :
                     null
                   ) ;
        }

        /// <summary>
        ///   Add new ellipsoid to dictionary using predefined parameters.
        /// </summary>
        /// <param name="_ellipsoids">dictionary of predefined ellipsoids</param>
        /// <param name="_a">ellipsoid parameters</param>
        /// <returns>
        /// created ellipsoid
        /// </returns>
       [MethodImpl (MethodImplOptions.NoInlining)]
        private static DRAROVEL_CSEllipsoid prepareAdd
                   ( [In]     DRAROVEL_CSEllipsoidList             _ellipsoids,
                     [In] ref App.Coordinates.CoordinateHolder _a
                   )
        {
            string lwkt ;
            DRAROVEL_CSEllipsoid e ;

            // If the request matched an existing entry by code or name but with different
            // parameters, the new entry gets a resource string as its WKT instead of the requested
            // name. The same happens when the normalized WKT is empty.
            if ( _a.IsGeographic                    ||
                 GisDefs.IsStringEmpty( _a.Zone )
               )
                lwkt = Strings.ResourceStrings.ResolveString( 48490 ) ;
            else
                lwkt = _a.Zone ;

            // The code -1 is non-positive, so Prepare never finds this entry through its EPSG
            // lookup. Northing goes in as the semi-major axis and Easting as the inverse
            // flattening.
            e = _ellipsoids.Add(
                                -1,
                                lwkt,
                                _a.Northing,
                                _a.Easting
                               ) ;

            return e ;
        }

        /// <summary>
        ///   Class reference of the ellipsoid list (used internally).
        /// </summary>
        [ComVisible(false)]
        [System.CLSCompliant(false)]
        public class EllipsoidListTypeInfo
            : DRAROVEL_CSAbstractList.AbstractListMetaclass
        {
            /// <summary>
            ///   Shared instance.
            /// </summary>
            public static DRAROVEL_CSEllipsoidList.EllipsoidListTypeInfo Instance269 ;

            /// <summary>
            ///   Create class reference.
            /// </summary>
            [MethodImpl (MethodImplOptions.NoInlining)]
            public EllipsoidListTypeInfo()
            {
                // The metaclass records the runtime type it creates and links to the abstract list
                // metaclass as its parent.
                FInstanceTypeHandle = typeof( DRAROVEL_CSEllipsoidList ).TypeHandle ;
                FClassParent = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance ;
            }

            [MethodImpl (MethodImplOptions.NoInlining)]
            static EllipsoidListTypeInfo()
            {
                // Instance269 is assigned first. Then the list type's own static constructor is
                // forced to run, and that in turn forces the GisCsBase initializer.
                Instance269 = new DRAROVEL_CSEllipsoidList.EllipsoidListTypeInfo() ;
                RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSEllipsoidList ).TypeHandle ) ;
            }

            /// <summary>
            ///   Create a new ellipsoid list.
            /// </summary>
            /// <returns>created list</returns>
            [MethodImpl (MethodImplOptions.NoInlining)]
            public virtual object NewInstance()
            {
                // Each call builds a separate list instance; entries come from Init.
                object list = new DRAROVEL_CSEllipsoidList() ;
                return list ;
            }
        }
    }

    /// <summary>
    ///   Ellipsoid definition.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]
    public class DRAROVEL_CSEllipsoid
        : DRAROVEL_CSAbstract
    {

            //  semi-major axis
            internal double                      SemiMajorValue ;

            // semi-minor axis
            internal double                      SemiMinorValue ;

            // flattering
            internal double                      FlatteningValue ;

            // inverse flattening
            internal double                      InverseFlatteningValue ;

            // a^2
            internal double                      SemiMajorSquaredValue ;

            // b^2
            internal double                      SemiMinorSquaredValue ;

            // first eccentricity squared
            internal double                      EccentricitySquaredValue ;

            // sqrt (first eccentricity squared)
            internal double                      EccentricityRootValue ;

            // second eccentricity squared
            internal double                      SecondEccentricitySquaredValue ;

            // sqrt (second eccentricity squared)
            internal double                      SecondEccentricityRootValue ;



          /// <summary>
          ///   Convert coordinates to Geodetic space.
          /// </summary>
          /// <param name="_coords">
          ///   point to be converted to geodetic coordinates
          /// </param>
          [MethodImpl (MethodImplOptions.NoInlining)]
          internal void ConvertGeocentricToGeodetic( ref DRAROVEL_Point3D _coords )
          {
                // Input is geocentric X, Y, Z. On return, X holds longitude and Y latitude, both
                // in radians, and Z holds height above the ellipsoid, all written back into the
                // same point.
                double tmp, dval, zval, ps, p, sp, cp, odd, h ;

                bool pHut;
                double geoidHgt;
                double poleLat ;

                // geoidHgt holds the longitude throughout; poleLat is used only when the point
                // lies on the Z axis.
                geoidHgt = 0;
                poleLat  = 0.0 ;

                pHut = false;
                // Longitude comes from atan2(Y, X). When X is 0, it is ±π/2 by the sign of Y. On
                // the Z axis it is set to 0, and pHut marks the polar case.
                if( _coords.X != 0.0 )
                    geoidHgt = Math.Atan2( _coords.Y, _coords.X ) ;
                else if( _coords.Y > 0.0 )
                    geoidHgt = Math.PI / 2.0 ;
                else if( _coords.Y < 0.0 )
                    geoidHgt = -Math.PI / 2.0 ;
                else{
                    pHut= true ;
                    geoidHgt = 0.0 ;
                    // On the axis, latitude is ±π/2 by the sign of Z. A point at the origin gets
                    // longitude 0, latitude π/2 and height -b, and the method returns at once.
                    if( _coords.Z > 0.0 )
                        poleLat = Math.PI / 2.0 ;
                    else if( _coords.Z < 0.0 )
                        poleLat = -Math.PI / 2.0 ;
                    else{
                        /* Point is located in center of earth!? */
                        _coords.X = geoidHgt;
                        _coords.Y = Math.PI / 2.0 ;
                        _coords.Z = -SemiMinor ;
                        return ;
                    }
                }

                // sp briefly holds X² + Y², so p is the distance from the rotation axis.
                sp = _coords.X * _coords.X + _coords.Y * _coords.Y ;
                p  = Borland.Delphi.Units.System.Sqrt( sp ) ;
                // Z is scaled by the fixed factor 1.0026 and, together with p, normalized by h to
                // give a starting estimate. At this point cp holds its sine and sp its cosine, the
                // reverse of their later roles.
                dval = _coords.Z * 1.0026 ;
                h = Borland.Delphi.Units.System.Sqrt( dval * dval + sp ) ;
                cp = dval / h ;
                sp = p / h ;
                // One correction step raises Z by b·e'²·sin³ and lowers p by a·e²·cos³ of the
                // estimate. After normalizing by tmp, sp and cp are the sine and cosine of the
                // geodetic latitude.
                zval = _coords.Z + SemiMinor * SecondEccentricitySquaredValue * ( cp * cp * cp ) ;
                ps = p - SemiMajor * EccentricitySquaredValue * ( sp * sp * sp ) ;
                tmp = Borland.Delphi.Units.System.Sqrt( zval * zval + ps * ps ) ;
                sp = zval / tmp ;
                cp = ps / tmp ;
                // odd is the prime-vertical radius N = a / sqrt(1 − e²·sin²φ) at that latitude.
                odd = SemiMajor / Borland.Delphi.Units.System.Sqrt( 1.0 - EccentricitySquaredValue * sp * sp ) ;
                // 0.38268343236508979 is cos 67.5°. Away from the poles, height is p/|cosφ| − N.
                // Within 22.5° of a pole, where cosφ is small, height is Z/sinφ + N(e² − 1), which
                // avoids dividing by a near-zero cosine.
                if( cp >= 3.8268343236508979e-1 )
                    _coords.Z = p / cp - odd ;
                else if( cp <= -3.8268343236508979e-1 )
                    _coords.Z = p / - cp - odd ;
                else
                    _coords.Z = _coords.Z / sp + odd * ( EccentricitySquaredValue - 1.0 ) ;

                // Latitude is arctan(sinφ/cosφ). On the Z axis cosφ is 0, so the sign-based pole
                // latitude is used instead.
                if( !pHut )
                    _coords.Y = Borland.Delphi.Units.System.ArcTan( sp / cp );
                else
                    _coords.Y = poleLat;

                // Longitude is written last because X is still read when sp is first computed.
                _coords.X = geoidHgt;
          }

          /// <summary>
          ///   Convert coordinates to Geocentric space.
          /// </summary>
          /// <param name="_coords">
          ///   point to be converted to geocentric coordinates
          /// </param>
          [MethodImpl (MethodImplOptions.NoInlining)]
          internal void ConvertGeodeticToGeocentric( ref DRAROVEL_Point3D _coords )
          {
                // Input X is longitude and Y latitude, both in radians, and Z is height. Output is
                // geocentric X, Y, Z in the units of the semi-major axis, written into the same
                // point.
                double D1;
                double Ct;
                double Sy;
                double Net;


                // Out-of-range latitude and longitude are clamped. Longitude may lie in [-π, 2π];
                // above π it is wrapped, so a longitude of 4 rad is used as 4 − 2π.
                if( _coords.Y < -Math.PI / 2.0 ) _coords.Y = -Math.PI / 2.0 ;
                else if( _coords.Y > Math.PI / 2.0 ) _coords.Y = Math.PI / 2.0 ;

                if( _coords.X < -Math.PI ) _coords.X = -Math.PI ;
                else if( _coords.X > 2.0 * Math.PI ) _coords.X = 2.0 * Math.PI ;

                if( _coords.X > Math.PI )
                   Sy = _coords.X - 2.0 * Math.PI ;
                else Sy = _coords.X ;

                // Ct and Net hold the sine and cosine of the latitude.
                Ct = Borland.Delphi.Units.System.Sin( _coords.Y );
                Net = Borland.Delphi.Units.System.Cos( _coords.Y );

                // D1 is the prime-vertical radius N. For example, latitude 0, longitude 0 and
                // height 0 give D1 = a and the result (a, 0, 0). At latitude π/2, X and Y are
                // about 0 and Z = N(1 − e²) = b.
                D1 = SemiMajor / Borland.Delphi.Units.System.Sqrt( 1.0 - EccentricitySquaredValue * ( Ct * Ct ) ) ;
                // X, Y and the new Z all read the height from _coords.Z, so Z must be overwritten
                // last.
                _coords.X = ( D1 + _coords.Z ) * Net * Borland.Delphi.Units.System.Cos( Sy );
                _coords.Y = ( D1 + _coords.Z ) * Net * Borland.Delphi.Units.System.Sin( Sy );
                _coords.Z = ( D1 * ( 1.0 - EccentricitySquaredValue ) + _coords.Z ) * Ct;
          }

        /// <summary>
        ///   ellipsoidDefinition create.
        /// </summary>
        /// <param name="_epsg">
        ///   EPSG code
        /// </param>
        /// <param name="_wkt">
        ///   WKT name
        /// </param>
        /// <param name="_semi_major">
        ///   semi-major
        /// </param>
        /// <param name="_inv_flattering">
        ///   inverse flattening
        /// </param>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public DRAROVEL_CSEllipsoid(
          [In] Int32 _epsg ,
          [In] String _wkt ,
          [In] Double _semi_major ,
          [In] Double _inv_flattering
        ) : base( _epsg, _wkt )
    {
            // The semi-major axis is stored for every code, including 0.
            SemiMajorValue = _semi_major ;

            // With EPSG 0, the derived values are zeroed, and InverseFlatteningValue and
            // FlatteningValue keep their default 0. The conversion and distance methods then work
            // with b = 0 and e² = 0.
            if( _epsg == 0 ){
                SemiMinorValue    = 0.0 ;
                SemiMajorSquaredValue    = 0.0 ;
                SemiMinorSquaredValue    = 0.0 ;
                EccentricitySquaredValue      = 0.0 ;
                EccentricityRootValue    = 0.0 ;
                SecondEccentricitySquaredValue   = 0.0 ;
                SecondEccentricityRootValue    = 0.0 ;
                return ;
            }

            InverseFlatteningValue = _inv_flattering ;

            // An inverse flattening of 0 denotes a sphere: flattening 0, b = a and both
            // eccentricities 0.
            if( _inv_flattering != 0.0 )
            FlatteningValue = 1.0 / _inv_flattering;
            else
            FlatteningValue = 0.0;

            // For example, a = 6378137 and 1/f = 298.257223563 give f ≈ 0.00335281 and b = a − f·a
            // ≈ 6356752.314.
            SemiMinorValue = SemiMajorValue - FlatteningValue * SemiMajorValue ;
            SemiMajorSquaredValue   = SemiMajor * SemiMajor ;
            SemiMinorSquaredValue   = SemiMinor * SemiMinor ;
            // Continuing the example, e² = (a² − b²)/a² ≈ 0.00669438.
            EccentricitySquaredValue     = ( SemiMajorSquaredValue - SemiMinorSquaredValue ) / SemiMajorSquaredValue ;
            EccentricityRootValue   = Borland.Delphi.Units.System.Sqrt( EccentricitySquaredValue ) ;
            // b² is 0 when the semi-major axis is 0 or the inverse flattening is 1. The second
            // eccentricity is then set to 0 instead of dividing by zero; otherwise the example
            // gives e'² ≈ 0.00673950.
            if( SemiMinorSquaredValue != 0.0 )
               SecondEccentricitySquaredValue = ( SemiMajorSquaredValue - SemiMinorSquaredValue ) / SemiMinorSquaredValue ;
            else
               SecondEccentricitySquaredValue = 0.0 ;

            // The root is taken after the zero guard, so it is 0 whenever the second eccentricity
            // squared was set to 0.
            SecondEccentricityRootValue = Borland.Delphi.Units.System.Sqrt( SecondEccentricitySquaredValue ) ;
    }

        /// <summary>
        /// Convert to geodetic space
        /// </summary>
        /// <param name="_coords">geocentric coordinates to be converted</param>
        /// <returns>geodetic coordinates</returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public DRAROVEL_Point3D ToGeodetic (
            [In] DRAROVEL_Point3D _coords
            )
        {
            DRAROVEL_Point3D retval ;

            // The conversion works in place on the local l_coords, which is then returned.
            DRAROVEL_Point3D l_coords = _coords ;
            ConvertGeocentricToGeodetic( ref l_coords );
            retval = l_coords ;
            return retval ;
        }

        /// <summary>
        /// Convert to geocentric space
        /// </summary>
        /// <param name="_coords">geodetic coordinates to be converted</param>
        /// <returns>geocentric coordinates</returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public DRAROVEL_Point3D ToGeocentric (
            [In] DRAROVEL_Point3D _coords
            )
        {
            DRAROVEL_Point3D retval;

            // Same pattern as ToGeodetic: convert the local variable in place and return it.
            DRAROVEL_Point3D l_coords = _coords ;
            ConvertGeodeticToGeocentric( ref l_coords );
            retval = l_coords ;
            return retval ;
        }

        /// <summary>
        /// Returns the geodestic distance between two given points.
        /// </summary>
        /// <param name="_ptg_a">the first geographic point on geodesic</param>
        /// <param name="_ptg_b">the second geographic point on geodesic</param>
        /// <returns>The geodestic distance between two given points.</returns>
        [MethodImpl (MethodImplOptions.NoInlining)]
        public Double Distance(
            [In] DRAROVEL_Point _ptg_a,
            [In] DRAROVEL_Point _ptg_b
            )
        {
            double phi1;
            double phi2;
            double num;
            double den;
            double tmp;
            double sin_theta ;
            double z1;
            double z;
            double cos_theta;
            double sdelta;
            double sdeltatmp;
            double a_s;
            double b_s;
            double result ;

            // Input points carry longitude in X and latitude in Y, in radians. Each latitude is
            // mapped to atan((b²/a²)·tanφ) before the spherical step; for a sphere the factor is 1
            // and the latitude is unchanged.
            phi1 = System.Math.Tan( _ptg_a.Y );
            phi1 = Borland.Delphi.Units.System.ArcTan( ( SemiMinorSquaredValue / SemiMajorSquaredValue ) * phi1 );
            phi2 = System.Math.Tan( _ptg_b.Y );
            phi2 = Borland.Delphi.Units.System.ArcTan( ( SemiMinorSquaredValue / SemiMajorSquaredValue ) * phi2 );

            // The spherical law of cosines gives the cosine of the central angle between the two
            // mapped points.
            cos_theta  = Borland.Delphi.Units.System.Sin( phi1 ) * Borland.Delphi.Units.System.Sin( phi2 ) +
                         Borland.Delphi.Units.System.Cos( phi1 ) * Borland.Delphi.Units.System.Cos( phi2 ) *
                         Borland.Delphi.Units.System.Cos( _ptg_b.X - _ptg_a.X ) ;

            // Rounding can push the cosine slightly outside [-1, 1], where ArcCos is undefined.
            // Clamping keeps z in [0, π].
            if( cos_theta > 1.0 )
                cos_theta = 1.0 ;
            else
              if( cos_theta < -1.0 )
              cos_theta = -1.0 ;

            z    = Borland.Vcl.Units.Math.ArcCos( cos_theta );

            // Ordering the latitudes so that phi1 ≤ phi2 makes the result the same whichever point
            // is passed first, since the longitudes are not read again.
            if( phi1 > phi2 ){
               tmp = phi2 ;
               phi2 = phi1 ;
               phi1 = tmp ;
            }

            // z1 = atan2(sinφ1·sin z, sinφ2 − sinφ1·cos z) is an angle along the great circle, and
            // sdelta = z1 + z extends it by the central angle. The distance is the difference of a
            // flattening-corrected arc evaluated at the two angles.
            num     = Borland.Delphi.Units.System.Sin( phi1 ) * Borland.Delphi.Units.System.Sin( z );
            den     = ( Borland.Delphi.Units.System.Sin( phi2 ) - Borland.Delphi.Units.System.Sin( phi1 ) * Borland.Delphi.Units.System.Cos( z ) );
            z1    = System.Math.Atan2( num, den );
            sdelta = z1 + z;
            // When sdelta is nearly 0, the series is replaced by the planar distance in radians
            // scaled by a. For coincident points, z = 0 and z1 = atan2(0, 0) = 0, so this branch
            // runs and gives 0.
            if( System.Math.Abs( sdelta ) < 1e-10 ){
                a_s     = _ptg_a.X - _ptg_b.X;
                b_s     = _ptg_a.Y - _ptg_b.Y;
                sin_theta = Borland.Delphi.Units.System.Sqrt( ( a_s * a_s ) + ( b_s * b_s ) );
                sin_theta *= SemiMajor;
            }
            else{
                // The term k = f·(sinφ2 / sin sdelta)² scales the corrections; each arc length is
                // a·(s − k·s/4 + k·sin 2s/8).
                tmp = Borland.Delphi.Units.System.Sin( phi2 ) / Borland.Delphi.Units.System.Sin( sdelta );
                sdeltatmp = Flattering * tmp * tmp;
                result   = SemiMajor * ( z1 - sdeltatmp * ( z1 ) / 4.0 +
                                        sdeltatmp * Borland.Delphi.Units.System.Sin( 2.0 * z1 ) / 8.0 ) ;

                sin_theta = SemiMajor * ( sdelta - sdeltatmp * ( sdelta ) / 4.0 +
                                          sdeltatmp * Borland.Delphi.Units.System.Sin( 2.0 * sdelta ) / 8.0 ) - result ;
            }

            // sin_theta holds the distance in the units of the semi-major axis. For example, two
            // equator points at longitude 0 and 1 rad give z = 1, z1 = 0 and k = 0, so the
            // distance is 6378137 for a = 6378137. For a sphere, outside the near-zero branch, the
            // result is always a·z.
            return sin_theta ;
        }

        /// <summary>
        ///   Semi-major axis.
        /// </summary>
        [Browsable( false )]
        public Double SemiMajor
        {
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return SemiMajorValue; }
        }

        /// <summary>
        ///   Semi-minor axes
        /// </summary>
        [Browsable( false )]
        public Double SemiMinor
        {
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return SemiMinorValue; }
        }

        /// <summary>
        ///   Ellipsoid flattening
        /// </summary>
        [Browsable( false )]
        public Double Flattering
        {
            // Zero for a sphere and for entries built with EPSG 0.
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return FlatteningValue; }
        }

        /// <summary>
        ///   Ellipsoid inverse flattening
        /// </summary>
        [Browsable( false )]
        public Double InverseFlattering
        {
            // Zero for entries built with EPSG 0, since the constructor returns before storing it.
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return InverseFlatteningValue; }
        }

        /// <summary>
        ///   Value of semi-major squared
        /// </summary>
        [Browsable( false )]
        public Double SemiMajorSq
        {
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return SemiMajorSquaredValue; }
        }

        /// <summary>
        ///   Value of semi-minor squared
        /// </summary>
        [Browsable( false )]
        public Double SemiMinorSq
        {
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return SemiMinorSquaredValue; }
        }

        /// <summary>
        ///   Eccentricity major
        /// </summary>
        [Browsable( false )]
        public Double EcntrMajor
        {
            // Returns e², the squared first eccentricity; EcntrMajorSqrt returns e.
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return EccentricitySquaredValue; }
        }

        /// <summary>
        ///   Eccentricity major Sqrt
        /// </summary>
        [Browsable( false )]
        public Double EcntrMajorSqrt
        {
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return EccentricityRootValue; }
        }

        /// <summary>
        ///   Eccentricity minor
        /// </summary>
        [Browsable( false )]
        public Double EcntrMinor
        {
            // Returns e'² = (a² − b²)/b², the squared second eccentricity used in the
            // geocentric-to-geodetic correction.
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return SecondEccentricitySquaredValue; }
        }

        /// <summary>
        ///   Eccentricity minor Sqrt
        /// </summary>
        [Browsable( false )]
        public Double EcntrMinorSqrt
        {
            [MethodImpl (MethodImplOptions.NoInlining)]
            get { return SecondEccentricityRootValue; }
        }

        /// <summary>
        /// Forces the GisCsBase type initializer before any ellipsoid is constructed.
        /// </summary>
        [MethodImpl (MethodImplOptions.NoInlining)]
        static DRAROVEL_CSEllipsoid()
        {
            RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsBase ).TypeHandle ) ;
        }

        /// <summary>
        ///   Class reference of the ellipsoid (used internally).
        /// </summary>
        [System.CLSCompliant(false)]
        [ComVisible(false)]
        public class EllipsoidTypeInfo
            : DRAROVEL_CSAbstract.AbstractFactory
        {
            /// <summary>
            ///   Shared instance.
            /// </summary>
            public static DRAROVEL_CSEllipsoid.EllipsoidTypeInfo Instance268 ;

            /// <summary>
            ///   Create class reference.
            /// </summary>
            [MethodImpl (MethodImplOptions.NoInlining)]
            public EllipsoidTypeInfo()
            {
                // This follows the same metaclass pattern as the list: the created type is
                // recorded, and the parent is the shared abstract factory instance.
                FInstanceTypeHandle = typeof( DRAROVEL_CSEllipsoid ).TypeHandle ;
                FClassParent = DRAROVEL_CSAbstract.AbstractFactory.Instance ;
            }

            [MethodImpl (MethodImplOptions.NoInlining)]
            static EllipsoidTypeInfo()
            {
                // Instance268 is assigned before the ellipsoid type initializer is forced to run.
                Instance268 = new DRAROVEL_CSEllipsoid.EllipsoidTypeInfo() ;
                RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSEllipsoid ).TypeHandle ) ;
            }

            /// <summary>
            ///   Create a new ellipsoid.
            /// </summary>
            /// <param name="_epsg">EPSG code</param>
            /// <param name="_wkt">WKT name</param>
            /// <param name="_semi_major">semi-major</param>
            /// <param name="_inv_flattering">inverse flattening</param>
            /// <returns>created ellipsoid</returns>
            [MethodImpl (MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(
              [In] int _epsg ,
              [In] string _wkt ,
              [In] double _semi_major ,
              [In] double _inv_flattering
            )
            {
                // The four arguments go straight to the constructor, so a code of 0 yields an
                // ellipsoid with zeroed derived values.
                object ellipsoid = new DRAROVEL_CSEllipsoid( _epsg, _wkt, _semi_major, _inv_flattering ) ;
                return ellipsoid ;
            }
        }

    }
}
