/*
 * Sets up a stereographic-style projection built on the Miller oblated stereographic class by
 * replacing its datum-dependent setup. datumChanged rebuilds a ten-slot complex coefficient table,
 * fills it with fixed values for either the ellipsoidal or the spherical case, and caches the sine
 * and cosine of the origin latitude (its conformal latitude on the ellipsoid). The constructor
 * sets default centre values and then calls datumChanged, so a constructed instance is already
 * configured. A nested factory creates instances through CreateAbstract.
 */
namespace LorlaRel.NDK{using System;using System.Collections.Generic;using System.Text;using System.Globalization;using System.Runtime.CompilerServices;using System.Runtime.InteropServices;using Borland.Delphi;using static Borland.Delphi.Units.System;using LorlaRel.NDK.Units;[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjGS50:DRAROVEL_CSProjMillerOblatedStereographic{
#region Projections

/// <summary>
/// <para>
/// Configure projection.
/// </para>
/// </summary>
protected internal override void  datumChanged() {
// The base setup runs first, so the assignments below take precedence over anything it sets in the
// same fields.
base.datumChanged();
DRAROVEL_CSProjGS50 lprj=this;
double A_C=0;
DRAROVEL_Complex[] Q_zcoeff_local=lprj.Q_zcoeff;
// Q_zcoeff is swapped for a fresh ten-element array that holds at most the first ten old entries.
// A null or empty old table leaves every slot at its default, and a longer one is cut to ten.
DRAROVEL_Complex[] Q_zcoeff_ref=new DRAROVEL_Complex[10];
    if (Q_zcoeff_local!=null) {
            int len=Q_zcoeff_local.GetLength(0);
            if (len>10) len=10;
            if (len>0)
               System.Array.Copy( Q_zcoeff_local, Q_zcoeff_ref, len );
	}
    lprj.Q_zcoeff = Q_zcoeff_ref;
// Any non-zero squared eccentricity selects the ellipsoidal branch. That branch then overwrites
// the axis and eccentricity with its own fixed values, whatever the datum supplied.
if (EccentricitySquared!=0) {
SemiMajorAxis=6378206.4;
EccentricitySquared=0.00676866;
Eccentricity=Sqrt(EccentricitySquared);
Q_zcoeff[0]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.9827497,0);
Q_zcoeff[1]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0210669,0.0053804);
Q_zcoeff[2]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.1031415,-0.0571664);
Q_zcoeff[3]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.0323337, -0.0322847);
Q_zcoeff[4]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0502303, 0.1211983);
Q_zcoeff[5]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0251805, 0.0895678);
Q_zcoeff[6]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.0012315, -0.1416121);
Q_zcoeff[7]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0072202, -0.1317091);
Q_zcoeff[8]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.0194029, 0.0759677);
Q_zcoeff[9]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.0210072, 0.0834037);
// Conformal latitude of the origin is 2·atan(tan(π/4 + φ/2)·((1 − e·sinφ)/(1 + e·sinφ))^(e/2)) −
// π/2. For φ = 45° and e ≈ 0.08227, t ≈ 0.05818, the power term ≈ 0.99522 and tan(67.5°) ≈
// 2.41421, giving A_C ≈ 0.78202 rad ≈ 44.81°.
double t=Eccentricity * Sin(OriginLatitude);
double num=0.5 * ( HALFPI + OriginLatitude );
double name=System.Math.Tan( num );
double hold=Eccentricity * 0.5;
double xy_y=System.Math.Pow( (1.0 - t) / (1.0 + t), hold);
A_C = 2.0 * ArcTan( name * xy_y) - HALFPI;
} else {
SemiMajorAxis=6370997;
Q_zcoeff[0]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.984299,0);
Q_zcoeff[1]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0211642,0.0037608);
Q_zcoeff[2]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.1036018,-0.0575102);
Q_zcoeff[3]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.0329095, -0.0320119);
Q_zcoeff[4]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0499471, 0.1223335);
Q_zcoeff[5]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.026046, 0.0899805);
Q_zcoeff[6]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0007388, -0.1435792);
Q_zcoeff[7]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(0.0075848, -0.1334108);
Q_zcoeff[8]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.0216473, 0.0776645);
Q_zcoeff[9]= LorlaRel.NDK.Units.GisCsProjections.MakeComplex(-0.0225161, 0.0853673);
A_C = OriginLatitude;
}
P_one_es = 0;
P_rone_es = 0;
// The sine and cosine of A_C are cached for later use. For a spherical origin of 45°, both are
// about 0.70711.
Q_schio=Sin(A_C);
Q_cchio=Cos(A_C);
// The validity area is centred on the central meridian and the latitude of origin, with a
// half-width of 34.99° in each direction, in radians.
setValidity(FParameters.CentralMeridian,34.99*DEG_TO_RAD,FParameters.LatitudeOfOrigin,34.99*DEG_TO_RAD);
}

/// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
/// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public DRAROVEL_CSProjGS50(
		   [In] int _epsg,
		   [In] string _wkt
		) : base( _epsg,_wkt) {
FSubtype = DRAROVEL_CSProjType.gisProjectionTypeAzimuthalModified;
    // projection definition
    // define projection parameters set by this projection
    FParametersSet = DRAROVEL_CSProjParameterSet.gppFalseEasting |
                     DRAROVEL_CSProjParameterSet.gppFalseNorthing;
    FIsRevertible  = true;  // get back to geographics
    FIsEllipsoid   = true;  // supports ellipsoid
    FIsSpheroid    = true;  // supports spheroid
    FDescription   = "Gall's Stereographic";
// projection initial parameter
FParameters.CentralMeridian = -120.0 * DEG_TO_RAD;
// These defaults are in place before the datumChanged call that follows, so the validity area
// starts centred on −120°, 45°.
FParameters.LatitudeOfOrigin = 45.0 * DEG_TO_RAD;
    // configure Projection by datum
    datumChanged();
}
#endregion Projections
#region StaticPart
static DRAROVEL_CSProjGS50() {
    RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
}

/// <summary>
/// Class instance  for DRAROVEL_CSProjGS50
/// </summary>
[System.CLSCompliant(false)]
[ComVisible(false)]
public class Gs50ProjectionFactory:DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory {
    /// <summary>
    /// Class instance  for DRAROVEL_CSProjGS50
    /// </summary>
    public static Gs50ProjectionFactory Instance290;

    /// <summary>
    /// Creates instance of class DRAROVEL_CSProjGS50.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public Gs50ProjectionFactory():base() {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjGS50).TypeHandle;
        FClassParent = DRAROVEL_CSProjMillerOblatedStereographic.MillerOblatedStereographicFactory.OblatedStereographicInstance;
    }

    static Gs50ProjectionFactory() {
        // The single factory instance is created once, in this static constructor, which then
        // triggers the projection class's own static initialisation.
        Instance290 = new Gs50ProjectionFactory();
        RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjGS50).TypeHandle );
    }


    /// <summary>
    /// Creates instance of DRAROVEL_CSProjGS50
    /// </summary>
    /// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
    /// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
    public override object CreateAbstract (
        	[In] int _epsg,
        	[In] string _wkt
        ) {
        return new DRAROVEL_CSProjGS50(
                   _epsg,
                   _wkt
               );
    }

}
}
#endregion StaticPart
}//namespace
