namespace LorlaRel.NDK{using System;using System.Collections.Generic;using System.Text;using System.Globalization;using System.Runtime.CompilerServices;using System.Runtime.InteropServices;using Borland.Delphi;using static Borland.Delphi.Units.System;using LorlaRel.NDK.Units;/// <summary>
/// Projection class.

/// </summary>
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjMollweide:DRAROVEL_CSProjAbstract{
#region Variables

/// <summary>
/// x correction
/// </summary>
protected internal double Q_C_x;
/// <summary>
/// y correction
/// </summary>
protected internal double Q_C_y;
/// <summary>
/// correction num
/// </summary>
protected internal double Q_C_p;
#endregion Variables
#region Projections

/// <summary>
/// <para>
/// Configure projection.
/// </para>
/// </summary>
protected internal override void  datumChanged() {
base.datumChanged();
// The window is plus or minus 179.99 degrees of longitude around the central meridian and plus or
// minus 89.99 degrees of latitude around the equator.
setValidity(FParameters.CentralMeridian,179.99*DEG_TO_RAD,0.0,89.99*DEG_TO_RAD);
}

/// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
/// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public DRAROVEL_CSProjMollweide(
		   [In] int _epsg,
		   [In] string _wkt
		) : base( _epsg,_wkt) {
FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

    // projection definition

    // define projection parameters set by this projection
    FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian   |
                     DRAROVEL_CSProjParameterSet.gppFalseEasting      |
                     DRAROVEL_CSProjParameterSet.gppFalseNorthing     ;

    FIsRevertible  = true;  // get back to geographics
    // Only a sphere is supported; the formulas below never use eccentricity.
    FIsEllipsoid   = false;  // supports ellipsoid
    FIsSpheroid    = true;   // supports spheroid
    FDescription   = "";

// Constants for the bounding parallel theta = pi/2: C_x = 2*sqrt(2)/pi = 0.90032, C_y = sqrt(2) =
// 1.41421, C_p = pi. Subclasses overwrite them after this constructor returns.
double _temp ,_temp1, _temp2;
_temp = HALFPI;
_temp1 = _temp + _temp;
_temp2 = Sin(_temp);
_temp = Sqrt(M_TWOPI * _temp2 / (_temp1 +
   Sin(_temp1)));
Q_C_x = 2.0 * _temp / M_PI;
Q_C_y = _temp / _temp2;
Q_C_p = _temp1 + Sin(_temp1);
    // configure Projection by datum
    datumChanged();
}
#endregion Projections
#region Forward Transformation

/// <summary>
/// Describe projection coordinate system.
/// </summary>
/// <param name="_coords">
/// a coordinate to be converted into a projection
/// </param>
public override void  Project3D_Ref(
		    ref DRAROVEL_Point3D _coords
		) {
projectPre(_coords);
int iters;
double k, V;
// Newton iteration for x + sin x = C_p*sin(phi), where x is twice the auxiliary angle. It starts
// from phi, allows at most 10 steps and stops once a step is below 1e-7.
k = Q_C_p * Sin(InLatitude);
iters = 10 ;
do {--iters;
V = (InLatitude + Sin(InLatitude) - k) /
	(1.0 + Cos(InLatitude));
InLatitude -= V;
} while (!(Math.Abs(V) < 1e-7) && (iters > 0));
// Near the poles the derivative 1 + cos x tends to zero. When the counter reaches zero, the
// latitude is set to plus or minus pi/2 by sign.
if (iters == 0) {
if (InLatitude < 0.0f) InLatitude = -HALFPI;
else InLatitude = HALFPI;
} else  InLatitude *=  0.5;
// x = C_x*lambda*cos(theta) and y = C_y*sin(theta).
ProjectedX = Q_C_x * InLongitude * Cos(InLatitude);
ProjectedY = Q_C_y * Sin(InLatitude);

projectPost(ref _coords);
}
#endregion Forward Transformation
#region Inverse Transformation

/// <summary>
/// Describe geographical coordinate system.
/// </summary>
/// <param name="_coords">
/// a coordinate to be converted into a geographical one
/// </param>
public override void  Unproject3D_Ref(
		    ref DRAROVEL_Point3D _coords
		) {
unprojectPre(_coords);
// Recovers the auxiliary angle from y. Longitude then divides by cos(theta), which is zero at the
// poles.
InLatitude = utAasin(ProjectedY / Q_C_y);
InLongitude = ProjectedX / (Q_C_x * Cos(InLatitude));
// Doubles theta, then latitude = asin((2*theta + sin 2*theta)/C_p).
InLatitude += InLatitude;InLatitude = utAasin((InLatitude + Sin(InLatitude)) /
      Q_C_p);
unprojectPost(ref _coords);
}
#endregion Inverse Transformation
#region StaticPart
static DRAROVEL_CSProjMollweide() {
    RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
}

/// <summary>
/// Class instance  for DRAROVEL_CSProjMollweide
/// </summary>
[System.CLSCompliant(false)]
[ComVisible(false)]
public class MollweideProjectionFactory:DRAROVEL_CSProjAbstract.ProjectionDescriptor {
    /// <summary>
    /// Class instance  for DRAROVEL_CSProjMollweide
    /// </summary>
    public static MollweideProjectionFactory Instance310;

    /// <summary>
    /// Creates instance of class DRAROVEL_CSProjMollweide.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public MollweideProjectionFactory():base() {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjMollweide).TypeHandle;
        FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
    }

    static MollweideProjectionFactory() {
        Instance310 = new MollweideProjectionFactory();
        RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjMollweide).TypeHandle );
    }


    /// <summary>
    /// Creates instance of DRAROVEL_CSProjMollweide
    /// </summary>
    /// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
    /// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
    public override object CreateAbstract (
        	[In] int _epsg,
        	[In] string _wkt
        ) {
        return new DRAROVEL_CSProjMollweide(
                   _epsg,
                   _wkt
               );
    }

}
}
#endregion StaticPart
}//namespace
