/*
 * Sets up a stereographic-style projection derived from the Miller oblated stereographic class.
 * Its datumChanged rebuilds a ten-slot complex coefficient table and fills its first six slots
 * with fixed ellipsoidal or spherical values. It also caches the sine and cosine of the origin
 * latitude, which is made conformal on the ellipsoid. The constructor declares its parameters,
 * sets a −152°, 64° default centre and calls datumChanged. A nested factory creates configured
 * instances through CreateAbstract.
 */
namespace LorlaRel.NDK{using System;using System.Collections.Generic;using System.Text;using System.Globalization;using System.Runtime.CompilerServices;using System.Runtime.InteropServices;using Borland.Delphi;using static Borland.Delphi.Units.System;using LorlaRel.NDK.Units;[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjModifiedStererographicsForAlaska:DRAROVEL_CSProjMillerOblatedStereographic{
#region Projections

/// <summary>
/// <para>
/// Configure projection.
/// </para>
/// </summary>
protected internal override void  datumChanged() {
base.datumChanged();
DRAROVEL_CSProjModifiedStererographicsForAlaska lprj=this;
double A_C=0;
DRAROVEL_Complex[] Q_zcoeff_local=lprj.Q_zcoeff;
// A new ten-element array replaces Q_zcoeff and receives up to ten old entries. A null or empty
// old table leaves every slot at its default.
DRAROVEL_Complex[] Q_zcoeff_ref=new DRAROVEL_Complex[10];
    if (Q_zcoeff_local!=null) {
            int len=Q_zcoeff_local.GetLength(0);
            if (len>10) len=10;
            if (len>0)
               System.Array.Copy( Q_zcoeff_local, Q_zcoeff_ref, len );
	}
    lprj.Q_zcoeff = Q_zcoeff_ref;
// A non-zero squared eccentricity selects the ellipsoidal branch, which then replaces the axis and
// eccentricity with fixed values.
if (EccentricitySquared!=0) {
SemiMajorAxis=6378206.4;
EccentricitySquared=0.00676866;
Eccentricity=Sqrt(EccentricitySquared);
// Only slots 0 to 5 are assigned in either branch. Slots 6 to 9 keep whatever the copy above
// brought over from the previous table, or their default if it had fewer entries.
Q_zcoeff[0]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.9945303,0);
Q_zcoeff[1]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0052083,-0.0027404);
Q_zcoeff[2]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0072721,0.0048181);
Q_zcoeff[3]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.0151089,-0.1932526);
Q_zcoeff[4]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0642675,-0.1381226);
Q_zcoeff[5]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.3582802,-0.2884586);
// Conformal latitude: 2·atan(tan(π/4 + φ/2)·((1 − e·sinφ)/(1 + e·sinφ))^(e/2)) − π/2. For φ = 64°
// and e ≈ 0.08227, t ≈ 0.07395, the power term ≈ 0.99392 and tan(77°) ≈ 4.33148, giving A_C ≈
// 1.11435 rad ≈ 63.85°.
double t=Eccentricity * Sin(OriginLatitude);
double num=0.5 * ( HALFPI + OriginLatitude );
double name=System.Math.Tan( num );
double hold=Eccentricity * 0.5;
double xy_y=System.Math.Pow( (1.0 - t) / (1.0 + t), hold);
A_C = 2.0 * ArcTan( name * xy_y) - HALFPI;
} else {
SemiMajorAxis=6370997;
Q_zcoeff[0]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.9972523,0);
Q_zcoeff[1]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0052513,-0.0041175);
Q_zcoeff[2]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0074606,0.0048125);
Q_zcoeff[3]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.0153783,-0.1968253);
Q_zcoeff[4]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0636871,-0.1408027);
Q_zcoeff[5]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.3660976,-0.2937382);
A_C = OriginLatitude;
}
P_one_es = 0;
P_rone_es = 0;
// The sine and cosine of A_C are cached here for both branches.
Q_schio=Sin(A_C);
Q_cchio=Cos(A_C);
// Validity extends 19.99° on each side of the central meridian and the latitude of origin. The two
// extra arguments pass −89.99° and 89.99° as additional bounds.
setValidity(FParameters.CentralMeridian,19.99*DEG_TO_RAD,FParameters.LatitudeOfOrigin,19.99*DEG_TO_RAD,-89.99*DEG_TO_RAD,89.99*DEG_TO_RAD);
}

/// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
/// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public DRAROVEL_CSProjModifiedStererographicsForAlaska(
		   [In] int _epsg,
		   [In] string _wkt
		) : base( _epsg,_wkt) {
// Here the central meridian and latitude of origin are declared as parameters alongside false
// easting and northing.
FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthalModified;
    // projection definition
    // define projection parameters set by this projection
    FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                     DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                     DRAROVEL_CSProjParameterSet.gppFalseEasting |
                     DRAROVEL_CSProjParameterSet.gppFalseNorthing;
    FIsRevertible  = true;  // get back to geographics
    FIsEllipsoid   = true;  // supports ellipsoid
    FIsSpheroid    = true;  // supports spheroid
    FDescription   = "";
// projection initial parameter
FParameters.CentralMeridian = -152.0 * DEG_TO_RAD;
// These defaults are set before datumChanged runs, so the validity area starts centred on −152°,
// 64°.
FParameters.LatitudeOfOrigin = 64.0 * DEG_TO_RAD;
    // configure Projection by datum
    datumChanged();
}
#endregion Projections
#region StaticPart
static DRAROVEL_CSProjModifiedStererographicsForAlaska() {
    RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
}

/// <summary>
/// Class instance  for DRAROVEL_CSProjModifiedStererographicsForAlaska
/// </summary>
[System.CLSCompliant(false)]
[ComVisible(false)]
public class AlaskaProjectionFactory:DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory {
    /// <summary>
    /// Class instance  for DRAROVEL_CSProjModifiedStererographicsForAlaska
    /// </summary>
    public static AlaskaProjectionFactory Instance309;

    /// <summary>
    /// Creates instance of class DRAROVEL_CSProjModifiedStererographicsForAlaska.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public AlaskaProjectionFactory():base() {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjModifiedStererographicsForAlaska).TypeHandle;
        FClassParent = DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory.OblatedStereographicInstance;
    }

    static AlaskaProjectionFactory() {
        // The single factory instance is created here, and then the projection class's static
        // initialisation is forced.
        Instance309 = new AlaskaProjectionFactory();
        RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjModifiedStererographicsForAlaska).TypeHandle );
    }


    /// <summary>
    /// Creates instance of DRAROVEL_CSProjModifiedStererographicsForAlaska
    /// </summary>
    /// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
    /// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
    public override object CreateAbstract (
        	[In] int _epsg,
        	[In] string _wkt
        ) {
        return new DRAROVEL_CSProjModifiedStererographicsForAlaska(
                   _epsg,
                   _wkt
               );
    }

}
}
#endregion StaticPart
}//namespace
