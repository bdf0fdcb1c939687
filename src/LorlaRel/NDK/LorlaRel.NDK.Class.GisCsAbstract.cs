using System;
using System.ComponentModel ;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;

	/// <summary>
	/// <para>
	/// Abstract class for all transformation methods.
	/// </para>
	/// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsBase")]
    public abstract class DRAROVEL_CSTransformAbstract : DRAROVEL_CSAbstract
	{

	#region INTERNAL

		/// <summary>
		/// The fields keep the constructor arguments unchanged, and each subclass decides what
		/// ValueA..ValueJ mean.
		/// </summary>
		internal    int              method        = 0      ;
		internal    int              EllipsoidCode = 0      ;
		internal    int              NumberCode    = 0      ;
		internal    int              AreaCode      = 0      ;
		internal    double           ValueA        ;
		internal    double           ValueB        ;
		internal    double           ValueC        ;
		internal    double           ValueD        ;
		internal    double           ValueE        ;
		internal    double           ValueF        ;
		internal    double           ValueG        ;
		internal    double           ValueH        ;
		internal    double           ValueI        ;
		internal    double           ValueJ        ;
		internal    DRAROVEL_CSEllipsoid Ellipsoid     ;
		internal    DRAROVEL_CSEllipsoid outputEpsg    ;

	#endregion INTERNAL

	#region INTERFACE

		/// <summary>
		/// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSAbstract.RefToWGS" />
		/// </summary>
		protected internal abstract void RefToWGS3D(
			ref DRAROVEL_Point3D _ptg
		) ;

		/// <summary>
		/// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSAbstract.RefFromWGS" />
		/// </summary>
		protected internal abstract void RefFromWGS3D(
			ref DRAROVEL_Point3D _ptg
		) ;

	#endregion INTERFACE

	#region PUBLIC

        /// <summary>
        /// Create a conversion instance.
        /// </summary>
        /// <param name="_epsg">
        ///   EPSG code
        /// </param>
        /// <param name="_wkt">
        ///   WKT for this coordinate system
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
        [MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_CSTransformAbstract(
			int    _epsg,
			String _wkt,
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
        ) : base( _epsg, _wkt )
        {
			// The base constructor leaves method at 0. hasEqual matches on this field, so an entry
			// is reused by Prepare only if it holds the requested method code.
			method        = 0          ;
			EllipsoidCode = _ellipsoid ;
			NumberCode    = _number    ;
			AreaCode      = _area      ;
			ValueA        = _a         ;
			ValueB        = _b         ;
			ValueC        = _c         ;
			ValueD        = _d         ;
			ValueE        = _e         ;
			ValueF        = _f         ;
			ValueG        = _g         ;
			ValueH        = _h         ;
			ValueI        = _i         ;
			ValueJ        = _j         ;

			// An unknown ellipsoid code throws here, so no instance exists with a null Ellipsoid.
			// Add and Fix pass the exception on after unlocking the list.
			Ellipsoid = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList().ByEPSG( _ellipsoid ) ;
			if ( Ellipsoid == null )
				throw new EGIS_Exception( GisResource.GIS_RS_ERR_PRJ_ELLIPSOID_NOEXIST , "" , _ellipsoid ) ;
			
			// Unlike Ellipsoid, a missing entry for code 7030 raises no exception and leaves
			// outputEpsg null.
			outputEpsg = LorlaRel.NDK.Units.GisCsBase.CSEllipsoidList().ByEPSG( 7030 ) ;
        }

        /// <summary>
        /// Static initialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_CSTransformAbstract (
        ) {
          // This runs the GisCsBase type initializer first, because the constructor reads its
          // ellipsoid list.
          RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsBase ).TypeHandle );
        }

		/// <summary>
		/// Make a transformation from specified point.
		/// </summary>
		/// <param name="_ptg">
		///   source point for transformation  
		/// </param>
		/// <returns>
		///   transformed point
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point ToWGS(
			DRAROVEL_Point _ptg
		) {
			DRAROVEL_Point result ;
	
			// The 2D point is lifted to 3D so that the one 3D routine serves both forms. Any
			// height that routine produces is not returned.
			DRAROVEL_Point3D p = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D(_ptg);
			RefToWGS3D(ref p);
			result = LorlaRel.NDK.Units.GisDefs.GisPoint2DFrom3D(p);

			return result ;
		}

		/// <summary>
		/// Make a transformation to specified point.
		/// </summary>
		/// <param name="_ptg">
		///   source point for transformation  
		/// </param>
		/// <returns>
		///   transformed point
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point FromWGS(
			DRAROVEL_Point _ptg
		) {
			DRAROVEL_Point result ;

			DRAROVEL_Point3D p = LorlaRel.NDK.Units.GisDefs.GisPoint3DFrom2D(_ptg);
			// This is the inverse of ToWGS, with the same lift to 3D, and any height produced is
			// likewise not returned.
			RefFromWGS3D(ref p);
			result = LorlaRel.NDK.Units.GisDefs.GisPoint2DFrom3D(p);

			return result ;
		}

		/// <summary>
		/// Make a transformation from specified point.
		/// </summary>
		/// <param name="_ptg">
		///   source point for transformation  
		/// </param>
		/// <returns>
		///   transformed point
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point3D ToWGS3D(
			DRAROVEL_Point3D _ptg
		) {
			DRAROVEL_Point3D result ;

			// RefToWGS3D rewrites its argument in place. This wrapper runs it on result and
			// returns that value.
			result = _ptg;
			RefToWGS3D(
				ref result
			);

			return result ;
		}

		/// <summary>
		/// Make a transformation to specified point.
		/// </summary>
		/// <param name="_ptg">
		///   source point for transformation  
		/// </param>
		/// <returns>
		///   transformed point
		/// </returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_Point3D FromWGS3D(
			DRAROVEL_Point3D _ptg
		) {
			DRAROVEL_Point3D result ;

			// RefFromWGS3D also works in place, and its rewritten value is what this method
			// returns.
			result = _ptg;
			RefFromWGS3D(
				ref result
			);

			return result ;
		}

		/// <summary>
		/// Transformation method EPSG code.
		/// </summary>
		/// <value>Transformation method EPSG code.</value> 
        [System.ComponentModel.Browsable(false)]
        public int Method {
			// This returns the raw field, which the base constructor sets to 0.
			[MethodImpl(MethodImplOptions.NoInlining)] 
			get { return method ; }
		}
		
		/// <summary>
		/// Ellipsoid EPSG code.
		/// </summary>
		/// <value>Ellipsoid EPSG code.</value> 
        [System.ComponentModel.Browsable(false)]
        public int EllipsoidEPSG {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return EllipsoidCode ; }
		}

		/// <summary>
		/// Transformation number EPSG code.
		/// </summary>
		/// <value>Transformation number EPSG code.</value> 
        [System.ComponentModel.Browsable(false)]
        public int Number {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return NumberCode ; }
		}

		/// <summary>
		/// Area EPSG code.
		/// </summary>
		/// <value>Area EPSG code.</value> 
        [System.ComponentModel.Browsable(false)]
        public int AreaEPSG {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return AreaCode ; }
		}

		/// <summary>
		/// Parameter A.
		/// </summary>
		/// <value>Parameter A.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter1 {
			// Parameter1 to Parameter10 return ValueA to ValueJ exactly as passed in, with no unit
			// conversion.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueA ; }
		}

		/// <summary>
		/// Parameter B.
		/// </summary>
		/// <value>Parameter B.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter2 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueB ; }
		}

		/// <summary>
		/// Parameter C.
		/// </summary>
		/// <value>Parameter C.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter3 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueC ; }
		}

		/// <summary>
		/// Parameter D.
		/// </summary>
		/// <value>Parameter D.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter4 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueD ; }
		}

		/// <summary>
		/// Parameter E.
		/// </summary>
		/// <value>Parameter E.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter5 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueE ; }
		}

		/// <summary>
		/// Parameter F.
		/// </summary>
		/// <value>Parameter F.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter6 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueF ; }
		}

		/// <summary>
		/// Parameter G.
		/// </summary>
		/// <value>Parameter G.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter7 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueG ; }
		}

		/// <summary>
		/// Parameter H.
		/// </summary>
		/// <value>Parameter H.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter8 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueH ; }
		}

		/// <summary>
		/// Parameter I.
		/// </summary>
		/// <value>Parameter I.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter9 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueI ; }
		}

		/// <summary>
		/// Parameter J.
		/// </summary>
		/// <value>Parameter J.</value> 
        [System.ComponentModel.Browsable(false)]
        public double Parameter10 {
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return ValueJ ; }
		}

	#endregion PUBLIC

    /// <summary>
    /// DRAROVEL_CSTransformAbstract internal class descriptor.
    /// </summary>
    [ComVisible(false)][CLSCompliant(false)]
    public class TransformAbstractMetaClass : DRAROVEL_CSAbstract.AbstractFactory
    {
        /// <summary>
        /// Descriptor storage.
        /// </summary>
        public static TransformAbstractMetaClass Instance362 = new TransformAbstractMetaClass();


        /// <summary>
        /// Static initialization.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TransformAbstractMetaClass (
        ) {
          // This makes sure the abstract type's static setup has run before the descriptor is
          // used.
          RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSTransformAbstract ).TypeHandle );
        }

        /// <summary>
        /// Create a DRAROVEL_CSTransformAbstract descriptor.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public TransformAbstractMetaClass(
        ) {
            FInstanceTypeHandle = typeof( DRAROVEL_CSTransformAbstract ).TypeHandle ;
            FClassParent        = DRAROVEL_CSAbstract.AbstractFactory.Instance ;
        }

        /// <summary>
        /// Create a DRAROVEL_CSTransformAbstract instance.
        /// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Object CreateInstance(
            int    _epsg,
            String _wkt,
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
            // The type is abstract, so this descriptor cannot build an instance and always returns
            // null.
            return null ;
        }
    }
	}
}
//==================================== END =====================================
