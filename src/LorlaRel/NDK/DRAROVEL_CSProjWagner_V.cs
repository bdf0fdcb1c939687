namespace LorlaRel.NDK{using System;using System.Collections.Generic;using System.Text;using System.Globalization;using System.Runtime.CompilerServices;using System.Runtime.InteropServices;using Borland.Delphi;using static Borland.Delphi.Units.System;using LorlaRel.NDK.Units;/// <summary>
/// Projection class.

/// </summary>
[Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
public class DRAROVEL_CSProjWagner_V:DRAROVEL_CSProjMollweide{
#region Projections

/// <summary>
/// <para>
/// Configure projection.
/// </para>
/// </summary>
protected internal override void  datumChanged() {
// Also invoked from the base constructor, before the constants below are assigned.
base.datumChanged();
setValidity(FParameters.CentralMeridian,179.99*DEG_TO_RAD,0.0,89.99*DEG_TO_RAD);
}

/// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
/// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
[MethodImpl(MethodImplOptions.NoInlining)]
public DRAROVEL_CSProjWagner_V(
		   [In] int _epsg,
		   [In] string _wkt
		) : base( _epsg,_wkt) {
// Uses the inherited forward and inverse code with fixed constants instead of ones derived from a
// bounding parallel.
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

// These literals are used as given. The base constructor's pi/2 constants are overwritten after it
// has already run datumChanged, and the call below runs it again.
Q_C_x    = 0.90977;
Q_C_y    = 1.65014;
Q_C_p    = 3.00896;
    // configure Projection by datum
    datumChanged();
}
#endregion Projections
#region StaticPart
static DRAROVEL_CSProjWagner_V() {
    RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisCsProjections ).TypeHandle );
}

/// <summary>
/// Class instance  for DRAROVEL_CSProjWagner_V
/// </summary>
[System.CLSCompliant(false)]
[ComVisible(false)]
public class WagnerVProjectionFactory:DRAROVEL_CSProjMollweide.MollweideProjectionFactory {
    /// <summary>
    /// Class instance  for DRAROVEL_CSProjWagner_V
    /// </summary>
    public static WagnerVProjectionFactory Instance356;

    /// <summary>
    /// Creates instance of class DRAROVEL_CSProjWagner_V.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public WagnerVProjectionFactory():base() {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjWagner_V).TypeHandle;
        FClassParent = DRAROVEL_CSProjMollweide.MollweideProjectionFactory.Instance310;
    }

    static WagnerVProjectionFactory() {
        Instance356 = new WagnerVProjectionFactory();
        RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_CSProjWagner_V).TypeHandle );
    }


    /// <summary>
    /// Creates instance of DRAROVEL_CSProjWagner_V
    /// </summary>
    /// <param name="_epsg">EPSG coordinate system code for LorlaRel.NDK.DRAROVEL_CSSystemESPG</param>
    /// <param name="_wkt">WKT coordinate system string for LorlaRel.NDK.DRAROVEL_CSSystemWKT</param>
    public override object CreateAbstract (
        	[In] int _epsg,
        	[In] string _wkt
        ) {
        return new DRAROVEL_CSProjWagner_V(
                   _epsg,
                   _wkt
               );
    }

}
}
#endregion StaticPart
}//namespace
