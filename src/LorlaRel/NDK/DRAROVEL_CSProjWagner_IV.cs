namespace LorlaRel.NDK{using System;using System.Collections.Generic;using System.Text;using System.Globalization;using System.Runtime.CompilerServices;using System.Runtime.InteropServices;using Borland.Delphi;using static Borland.Delphi.Units.System;using LorlaRel.NDK.Units;/// <summary>
/// Projection class.

/// </summary>
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjWagner_IV:DRAROVEL_CSProjMollweide{
#region Projections

/// <summary>
/// <para>
/// Configure projection.
/// </para>
/// </summary>
protected internal override void  datumChanged() {
// Runs once from the base constructor and again from this one. Only the second run sees the
// constants set here.
base.datumChanged();
setValidity(FParameters.CentralMeridian,179.99*DEG_TO_RAD,0.0,89.99*DEG_TO_RAD);
}

/// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
/// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public DRAROVEL_CSProjWagner_IV(
		   [In] int _epsg,
		   [In] string _wkt
		) : base( _epsg,_wkt) {
// Forward and inverse transformations are inherited unchanged; only C_x, C_y and C_p differ.
FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;

    // projection definition

    // define projection parameters set by this projection
    FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian   |
                     DRAROVEL_CSProjParameterSet.gppFalseEasting      |
                     DRAROVEL_CSProjParameterSet.gppFalseNorthing     |
                     DRAROVEL_CSProjParameterSet.gppStandardParallel_1;

    FIsRevertible  = true;  // get back to geographics
    FIsEllipsoid   = false;  // supports ellipsoid
    FIsSpheroid    = true;   // supports spheroid
    FDescription   = "";

double _temp ,_temp1, _temp2;
// This is pi/3. It gives 2*theta = 2*pi/3 and sin(theta) = sin(2*theta) = 0.8660254, so C_x =
// 0.86310, C_y = 1.56548 and C_p = 2.96042.
_temp = 1.0471975511965979;
_temp1 = _temp + _temp;
_temp2 = Sin(_temp);
_temp = Sqrt(M_TWOPI * _temp2 / (_temp1 +
   Sin(_temp1)));
// These assignments replace the values the base constructor computed for pi/2.
Q_C_x = 2.0 * _temp / M_PI;
Q_C_y = _temp / _temp2;
Q_C_p = _temp1 + Sin(_temp1);
    // configure Projection by datum
    datumChanged();
}
#endregion Projections
#region StaticPart
static DRAROVEL_CSProjWagner_IV() {
    RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
}

/// <summary>
/// Class instance  for DRAROVEL_CSProjWagner_IV
/// </summary>
[System.CLSCompliant(false)]
[ComVisible(false)]
public class WagnerIVProjectionFactory:DRAROVEL_CSProjMollweide.MollweideProjectionFactory {
    /// <summary>
    /// Class instance  for DRAROVEL_CSProjWagner_IV
    /// </summary>
    public static WagnerIVProjectionFactory Instance355;

    /// <summary>
    /// Creates instance of class DRAROVEL_CSProjWagner_IV.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public WagnerIVProjectionFactory():base() {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjWagner_IV).TypeHandle;
        FClassParent = DRAROVEL_CSProjMollweide.MollweideProjectionFactory.Instance310;
    }

    static WagnerIVProjectionFactory() {
        Instance355 = new WagnerIVProjectionFactory();
        RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjWagner_IV).TypeHandle );
    }


    /// <summary>
    /// Creates instance of DRAROVEL_CSProjWagner_IV
    /// </summary>
    /// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
    /// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
    public override object CreateAbstract (
        	[In] int _epsg,
        	[In] string _wkt
        ) {
        return new DRAROVEL_CSProjWagner_IV(
                   _epsg,
                   _wkt
               );
    }

}
}
#endregion StaticPart
}//namespace
