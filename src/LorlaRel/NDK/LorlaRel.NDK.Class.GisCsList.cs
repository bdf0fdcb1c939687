using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;

/// <summary>
/// Class for internal Coordinate Systems and Transformations management.
/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]
	public class DRAROVEL_CSTransformList  : DRAROVEL_CSAbstractList
	{

#region INTERNAL

		/// <summary>
		/// Create a transformation from internal parameters.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG Code
		/// </param>
		/// <param name="_wkt">
		///   WKT for this coordinate system
		/// </param>
		/// <param name="_method">
		///   transformation method EPSG code
		/// </param>
		/// <param name="_ellipsoid">
		///   ellipsoid EPSG code
		/// </param>
		/// <param name="_number">
		///   transformation number EPSG code
		/// </param>
		/// <param name="_area">
		///   area of use EPSG code
		/// </param>
		/// <param name="_a">
		///   dx/Rx/dLatitude translation/rotation in given unit
		/// </param>
		/// <param name="_b">
		///   dy/Ry/dLongitude translation/rotation in given unit
		/// </param>
		/// <param name="_c">
		///   dz/Rx/dh height translation/rotation in given unit
		/// </param>
		/// <param name="_d">
		///   s scale in given unit
		/// </param>
		/// <param name="_e">
		///   e/f/dX ellipsoid translation params
		/// </param>
		/// <param name="_f">
		///   n/dY ellipsoid translation params
		/// </param>
		/// <param name="_g">
		///   g/dZ ellipsoid translation params
		/// </param>
		/// <param name="_h">
		///   da ellipsoid translation param
		/// </param>
		/// <param name="_i">
		///   df ellipsoid translation param
		/// </param>
		/// <param name="_j">
		///   value of unit in meter
		/// </param>
		/// <returns>
		///   newly added transformation or null.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSTransformAbstract Add(
			int       _epsg,
			String    _wkt,
			int       _method,
			int       _ellipsoid,
			int       _number,
			int       _area,
			double    _a,
			double    _b,
			double    _c,
			double    _d,
			double    _e,
			double    _f,
			double    _g,
			double    _h,
			double    _i,
			double    _j
		) {
			// The lock is released in the finally block, so an exception from a constructor still
			// unlocks the list before it reaches the caller. One such exception is an unknown
			// ellipsoid code.
			LockThread() ;
			try {
				String wkt ;

				// Every created entry is stored under the name returned by uniqueWkt, not under
				// _wkt as passed. The name is computed even when the method code turns out to be
				// unknown.
				wkt = uniqueWkt( _epsg, _wkt );

				DRAROVEL_CSTransformAbstract result = null ;

				// Only method codes 9603, 9606, 9607, 9618, 9619 and 9636 build an entry. Any
				// other code leaves result null, so nothing is added and the caller gets null. All
				// six constructors take the same fifteen arguments, and each class decides how to
				// read _a to _j.
				switch ( _method )
				{
					case 9603 :     result = new DRAROVEL_CSTransformGeocentricTranslations(     
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;	
	
					case 9606 :     result = new DRAROVEL_CSTransformPositionVector7Params(     
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;	

					case 9607 :     result = new DRAROVEL_CSTransformCoordinateFrameRotation(     
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;	

					case 9618 :     result = new DRAROVEL_CSTransformGeographicalAndHighOffsets( 
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;

					case 9619 :     result = new DRAROVEL_CSTransformGeographicalOffsets( 
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;					

					case 9636 :     result = new DRAROVEL_CSTransformMolodenskiBadekas( 
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;	
				}

				if ( result != null )
					base.Add( result ) ;

				return result ;
			}
			finally {
				UnlockThread() ;
			}
		}

		/// <summary>
		/// Create a transformation from internal parameters (fixed version).
		/// </summary>
		/// <param name="_epsg">
		///   EPSG Code
		/// </param>
		/// <param name="_wkt">
		///   WKT for this coordinate system
		/// </param>
		/// <param name="_method">
		///   transformation method EPSG code
		/// </param>
		/// <param name="_ellipsoid">
		///   ellipsoid EPSG code
		/// </param>
		/// <param name="_number">
		///   transformation number EPSG code
		/// </param>
		/// <param name="_area">
		///   area of use EPSG code
		/// </param>
		/// <param name="_a">
		///   dx/Rx/dLatitude translation/rotation in given unit
		/// </param>
		/// <param name="_b">
		///   dy/Ry/dLongitude translation/rotation in given unit
		/// </param>
		/// <param name="_c">
		///   dz/Rx/dh height translation/rotation in given unit
		/// </param>
		/// <param name="_d">
		///   s scale in given unit
		/// </param>
		/// <param name="_e">
		///   e/f/dX ellipsoid translation params
		/// </param>
		/// <param name="_f">
		///   n/dY ellipsoid translation params
		/// </param>
		/// <param name="_g">
		///   g/dZ ellipsoid translation params
		/// </param>
		/// <param name="_h">
		///   da ellipsoid translation param
		/// </param>
		/// <param name="_i">
		///   df ellipsoid translation param
		/// </param>
		/// <param name="_j">
		///   value of unit in meter
		/// </param>
		/// <returns>
		///   newly added transformation or null.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSTransformAbstract Fix(
			int       _epsg,
			String    _wkt,
			int       _method,
			int       _ellipsoid,
			int       _number,
			int       _area,
			double    _a,
			double    _b,
			double    _c,
			double    _d,
			double    _e,
			double    _f,
			double    _g,
			double    _h,
			double    _i,
			double    _j
		) {
			// This is the same construction as Add, with one difference: the new entry is
			// registered through base.Fix instead of base.Add.
			LockThread() ;
			try {
				String wkt ;

				wkt = uniqueWkt( _epsg, _wkt );

				DRAROVEL_CSTransformAbstract result = null ;

				switch ( _method )
				{
					case 9603 :     result = new DRAROVEL_CSTransformGeocentricTranslations(     
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;	
	
					case 9606 :     result = new DRAROVEL_CSTransformPositionVector7Params(     
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;	

					case 9607 :     result = new DRAROVEL_CSTransformCoordinateFrameRotation(     
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;	

					case 9618 :     result = new DRAROVEL_CSTransformGeographicalAndHighOffsets( 
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;

					case 9619 :     result = new DRAROVEL_CSTransformGeographicalOffsets( 
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;					

					case 9636 :     result = new DRAROVEL_CSTransformMolodenskiBadekas( 
														_epsg, wkt,
														_ellipsoid, _number, _area,
														_a, _b, _c,
														_d, _e, _f, _g,
														_h, _i, _j
													) ;
									break ;	
				}

				if ( result != null )
					base.Fix( result ) ;

				return result ;
			}
			finally {
				UnlockThread() ;
			}
		}

		/// <summary>
		/// Create or find a transformation from internal parameters.
		/// </summary>
		/// <param name="_epsg">
		///   EPSG Code
		/// </param>
		/// <param name="_wkt">
		///   WKT for this coordinate system
		/// </param>
		/// <param name="_method">
		///   transformation method EPSG code
		/// </param>
		/// <param name="_ellipsoid">
		///   ellipsoid EPSG code
		/// </param>
		/// <param name="_number">
		///   transformation number EPSG code
		/// </param>
		/// <param name="_area">
		///   area of use EPSG code
		/// </param>
		/// <param name="_a">
		///   dx/Rx/dLatitude translation/rotation in given unit
		/// </param>
		/// <param name="_b">
		///   dy/Ry/dLongitude translation/rotation in given unit
		/// </param>
		/// <param name="_c">
		///   dz/Rx/dh height translation/rotation in given unit
		/// </param>
		/// <param name="_d">
		///   s scale in given unit
		/// </param>
		/// <param name="_e">
		///   e/f/dX ellipsoid translation params
		/// </param>
		/// <param name="_f">
		///   n/dY ellipsoid translation params
		/// </param>
		/// <param name="_g">
		///   g/dZ ellipsoid translation params
		/// </param>
		/// <param name="_h">
		///   da ellipsoid translation param
		/// </param>
		/// <param name="_i">
		///   df ellipsoid translation param
		/// </param>
		/// <param name="_j">
		///   value of unit in meter
		/// </param>
		/// <returns>
		///   found transformation or null.
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSTransformAbstract Prepare(
			int    _epsg,        
			String _wkt,
			int    _method,
			int    _ellipsoid,
			int    _number,
			int    _area,
			double _a,
			double _b,
			double _c,
			double _d,
			double _e,
			double _f,
			double _g,
			double _h,
			double _i,
			double _j
		) {
			bool      fstep ;
			int       i ;

			// The metrics struct only carries the request. Scale..Tilt hold _a.._j in order,
			// OriginY holds the ellipsoid code and Method holds the method code. hasEqual and
			// FallBack read the fields back in the same mapping, so all three places must change
			// together.
			Metrics.ViewportMetrics custom = new Metrics.ViewportMetrics() ;
			custom.Scale    = _a ;
			custom.Rotation = _b ;
			custom.MinX     = _c ;
			custom.MinY     = _d ;
			custom.MaxX     = _e ;
			custom.MaxY     = _f ;
			custom.CenterX  = _g ;
			custom.CenterY  = _h ;
			custom.Zoom     = _i ;
			custom.Tilt     = _j ;
			custom.OriginY  = _ellipsoid ;
			custom.OriginX  = _method ;
					
			// ByEPSG, ByWKT and Add take this same lock again while it is held here, so the lock
			// has to allow the same thread to enter again.
			LockThread() ;
			try {
				DRAROVEL_CSTransformAbstract tr ;

				// IsVisible records whether an entry with this EPSG code or WKT name already
				// exists, and FallBack uses it to choose the name. fstep stays true while a
				// parameter search is still needed.
				custom.IsVisible = false;
				fstep = true ;
				custom.Caption = GisCsBase.fnWKT( _wkt );
			
				tr = null ;
                // The EPSG lookup is tried only for positive codes. If it finds nothing, the WKT
                // name is tried.
                if ( _epsg > 0  ) tr = ByEPSG( _epsg ) ;
				if ( tr == null ) tr = ByWKT( custom.Caption ) ;
				if ( tr != null )
				{
					custom.IsVisible = true ;
                    // An entry found by code or name is reused only if its method, its ellipsoid
                    // and all ten values match. Number and area codes are not compared.
                    fstep = ( !hasEqual( tr, ref custom ));
				}		
			
				if ( fstep )
				{
					// This scans for any master entry with equal parameters, whatever its name.
					// Every index is examined. With Count 3 the loop visits 0, 1 and 2, and with
					// Count 0 it does not run.
					tr = null ;
					for ( i = 0 ; i < Count() ; i++ )
					{
						tr = getTransform( this, i ) ;
						if ( tr != null )
						{
							if ( hasEqual( tr, ref custom ) )
								break ;

							// Resetting here leaves tr null after a scan that finds no match.
							tr = null ;
						}
					}

					if ( tr == null )
					{
						tr = ByEPSG( _epsg ) ;
						if ( tr == null )
						{
							// A new entry is added to the list only when nothing else matched.
							tr = FallBack( this, ref custom );
						}
					}
				}
				else
				{
					// An exact hit goes through base.Fix and is cast back. A result that is not a
					// transformation becomes null.
					tr = base.Fix( tr ) as DRAROVEL_CSTransformAbstract ;
				}
			
				if ( tr != null )
				{
					// An alias is replaced by its master entry. If the master code is not
					// registered, the result is null.
					if ( tr.MasterEPSG != 0 )
						tr = ByEPSG( tr.MasterEPSG);
				}
			
				return tr ;
			}
			finally {
				UnlockThread() ;
			}
		}

        /// <summary>
        /// Get coordinate system by EPSG code.
        /// </summary>
        /// <param name="_epsg">
        ///   EPSG code
        /// </param>
        /// <returns>
        ///   transformation or null
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSTransformAbstract ByEPSG(
			int _epsg
		) {
			LockThread() ;
			try
			{
				return base.ByEPSG( _epsg ) as DRAROVEL_CSTransformAbstract ;
			}
			finally
			{
				UnlockThread() ;
			}
		}

        /// <summary>
        /// Find transformation by WKT.
        /// </summary>
        /// <param name="_wkt">
        ///   WKT
        /// </param> 
        /// <returns>
        ///   transformation or null
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
		public virtual DRAROVEL_CSTransformAbstract ByWKT(
			String _wkt
		) {
			LockThread() ;
			try
			{
				return base.ByWKT( _wkt ) as DRAROVEL_CSTransformAbstract ;
			}
			finally
			{
				UnlockThread() ;
			}
		}

		/// <summary>
		/// Find transformation by indexer.
		/// </summary>  
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal DRAROVEL_CSTransformAbstract getDatumTransform(
			int _idx
		) {
			LockThread() ;
			try
			{
				return  base[ _idx ] as DRAROVEL_CSTransformAbstract ;
			}
			finally
			{
				UnlockThread() ;
			}
		}

		/// <summary>
		/// Compare a transformation with custom parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static bool hasEqual(
			DRAROVEL_CSTransformAbstract    _tr,
			ref Metrics.ViewportMetrics _custom
		) {
			// Method and ellipsoid codes must match exactly. Values use an absolute tolerance of
			// 1e-10, not a relative one: 100.0 and 100.00000000005 count as equal, while 100.0 and
			// 100.0000000002 do not.
			return ( _tr.method        == _custom.OriginX ) &&
			       ( _tr.EllipsoidCode == _custom.OriginY ) &&
			       ( Math.Abs( _tr.ValueA - _custom.Scale    ) < 1e-10 ) &&
			       ( Math.Abs( _tr.ValueB - _custom.Rotation ) < 1e-10 ) &&
			       ( Math.Abs( _tr.ValueC - _custom.MinX     ) < 1e-10 ) &&
			       ( Math.Abs( _tr.ValueD - _custom.MinY     ) < 1e-10 ) &&
			       ( Math.Abs( _tr.ValueE - _custom.MaxX     ) < 1e-10 ) &&
			       ( Math.Abs( _tr.ValueF - _custom.MaxY     ) < 1e-10 ) &&
			       ( Math.Abs( _tr.ValueG - _custom.CenterX  ) < 1e-10 ) &&
			       ( Math.Abs( _tr.ValueH - _custom.CenterY  ) < 1e-10 ) &&
			       ( Math.Abs( _tr.ValueI - _custom.Zoom     ) < 1e-10 ) &&
			       ( Math.Abs( _tr.ValueJ - _custom.Tilt     ) < 1e-10 ) ;
		}

		/// <summary>
		/// Get a list item which is not an alias of another transformation.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DRAROVEL_CSTransformAbstract getTransform(
			DRAROVEL_CSTransformList _list,
			int                  _idx
		) {
			// Only a positive MasterEPSG marks an alias. Aliases yield null, so the scan in
			// Prepare never matches them directly.
			return ( ((DRAROVEL_CSAbstractList)_list)[ _idx ].MasterEPSG > 0 )
			         ? null
			         : ((DRAROVEL_CSAbstractList)_list)[ _idx ] as DRAROVEL_CSTransformAbstract ;
		}

		/// <summary>
		/// Add a new transformation built from custom parameters.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static DRAROVEL_CSTransformAbstract FallBack(
			DRAROVEL_CSTransformList        _list,
			ref Metrics.ViewportMetrics _custom
		) {
			// When IsVisible is set, an existing entry already carries this code or name with
			// other parameters, so the new entry takes the resource name instead. The same
			// resource name is used when no WKT name was given.
			if ( _custom.IsVisible || GisDefs.IsStringEmpty( _custom.Caption ) )
				_custom.Caption = Strings.ResourceStrings.ResolveString( 48524 ) ;

			// The entry is added with EPSG code -1 and with number and area codes of 1. With an
			// unknown method code Add returns null, and so does Prepare.
			return _list.Add( -1, _custom.Caption, _custom.OriginX, _custom.OriginY, 1, 1,
			                  _custom.Scale, _custom.Rotation, _custom.MinX, _custom.MinY,
			                  _custom.MaxX, _custom.MaxY, _custom.CenterX, _custom.CenterY,
			                  _custom.Zoom, _custom.Tilt
			                ) ;
		}

#endregion INTERNAL

#region PROTECTED

		/// <summary>
		/// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSAbstractList" />
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Init(
		) {
			LockThread() ;
			try {
				// Clearing first lets a second Init rebuild the list instead of appending to what
				// an earlier call loaded. The lock is held for the whole reload, so no reader sees
				// a half-filled list.
				Clear();

				GisCsBase.LoadTransforms(this);
				GisCsBase.RegisterTransforms(this);
			}
			finally {
				UnlockThread() ;
			}
		}
#endregion PROTECTED

#region PUBLIC

        /// <summary>
        /// List of transformation methods.
        /// </summary>
        /// <value>List of transformation methods.</value>
        [IndexerName("Transform")]
        [System.ComponentModel.Browsable(false)]
        public DRAROVEL_CSTransformAbstract this[ int _idx ] {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                // An entry that is not a transformation comes back as null.
                return getDatumTransform( _idx ) ;
            }
        }

        /// <summary>
        /// Static initialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSTransformList (
        ) {
          // This runs the GisCsBase type initializer before any member here uses its lists or
          // loaders.
          RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsBase ).TypeHandle );
        }

#endregion PUBLIC

#region INTERNAL

    /// <summary>
    /// DRAROVEL_CSTransformList internal class descriptor.
    /// </summary>
    [ComVisible(false)][CLSCompliant(false)]
    public class TransformListMetaClass : DRAROVEL_CSAbstractList.AbstractListMetaclass
    {
        /// <summary>
        /// Descriptor storage.
        /// </summary>
        public static TransformListMetaClass Instance367 = new TransformListMetaClass();


        /// <summary>
        /// Static initialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TransformListMetaClass (
        ) {
          // This makes sure the list type's own static setup has run before the descriptor is
          // used.
          RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSTransformList ).TypeHandle );
        }

        /// <summary>
        /// Create a DRAROVEL_CSTransformList descriptor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public TransformListMetaClass (
        ) {
            // The descriptor records the type it creates and links to its parent descriptor.
            FInstanceTypeHandle = typeof( DRAROVEL_CSTransformList ).TypeHandle ;
            FClassParent        = DRAROVEL_CSAbstractList.AbstractListMetaclass.Instance ;
        }

        /// <summary>
        /// Create a DRAROVEL_CSTransformList instance.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Object NewInstance(
        ) {
            return new DRAROVEL_CSTransformList() ;
        }
    }

#endregion INTERNAL

	}
}
//==================================== END =====================================
