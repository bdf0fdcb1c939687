/*
 * Two spherical projections that share a cached cosine of the first standard parallel: the first
 * class maps both ways in closed form, and the second only projects forward, solving an auxiliary
 * angle by Newton iteration. Each nested descriptor's static constructor builds one shared
 * instance that creates its projection from an EPSG code and WKT text. Each projection constructor
 * sets its flags and parameter set, then calls datumChanged so the cosine is cached before any
 * point is projected.
 */
namespace LorlaRel.NDK;

using System;

#region DRAROVEL_CSProjWinkel_I
#pragma warning disable SA1649 // File name must match first type name
public class DRAROVEL_CSProjWinkel_I : DRAROVEL_CSProjAbstract
#pragma warning restore SA1649 // File name must match first type name
{
    [System.CLSCompliant(false)]
    #region PublicClassWinkelIFactory
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WinkelIFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
        /// <summary>
        /// Single descriptor instance, created once by the static constructor.
        /// </summary>
        public static DRAROVEL_CSProjWinkel_I.WinkelIFactory Instance359;

        /// <summary>
        /// Records the projection type this descriptor builds and links it to the parent descriptor
        /// Instance270.
        /// </summary>
        public WinkelIFactory() : base()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjWinkel_I).TypeHandle;
            FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
        }

        static WinkelIFactory()
        {
            Instance359 = new DRAROVEL_CSProjWinkel_I.WinkelIFactory();
        }

        public override object CreateAbstract([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt)
        {
            object _result = new DRAROVEL_CSProjWinkel_I(_epsg, _wkt);
            return _result;
        }
    }

    #endregion PublicClassWinkelIFactory

    #region Protected fields
    #endregion Protected fields

    #region Protected methods

    /// <summary>
    /// Cosine of the first standard parallel, read by both projection directions; it is only
    /// refreshed by datumChanged.
    /// </summary>
    protected internal double Q_cosphi1;

    /// <inheritdoc />
    protected internal override void datumChanged()
    {
        base.datumChanged();

        Q_cosphi1 = Math.Cos(FParameters.StandardParallel_1);

        // The validity area is set around the central meridian and latitude 0, using the two fixed
        // constants.
        setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0,  1.5706217938696971);
    }

    #endregion Protected methods
        #region Public constructors

    /// <inheritdoc />
    public DRAROVEL_CSProjWinkel_I(
         [System.Runtime.InteropServices.In]
        int _epsg,
        [System.Runtime.InteropServices.In]
        string _wkt) : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                        DRAROVEL_CSProjParameterSet.gppFalseEasting |
                        DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                        DRAROVEL_CSProjParameterSet.gppStandardParallel_1;
        FIsRevertible = true;
        FIsEllipsoid = false;
        FIsSpheroid = true;

        FDescription = String.Empty;

        // Runs last so the cached cosine is ready before the first projection call.
        datumChanged();
    }

    #endregion Public constructors
    #region Public methods

    /// <param name="_coords">
    /// coordinates to be projected
    /// </param>
    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        projectPre(_coords);
        // X is the mean of an equirectangular term (λ·cos φ1) and a sinusoidal term (λ·cos φ), and
        // Y is the latitude. With φ1 = 0, λ = 1 and φ = π/3, X = 0.5·1·(1 + 0.5) = 0.75.
        ProjectedX = 0.5 * InLongitude * (Q_cosphi1 + Math.Cos(InLatitude));
        ProjectedY = InLatitude;

        projectPost(ref _coords);
    }

    /// <param name="_coords">
    /// coordinates to be unprojected
    /// </param>
    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        unprojectPre(_coords);
        InLatitude = ProjectedY;
        // This inverts the forward formula: latitude comes straight from Y, then X = 0.75 at φ =
        // π/3 with φ1 = 0 gives back 2·0.75/1.5 = 1.
        InLongitude = 2.0 * ProjectedX / (Q_cosphi1 + Math.Cos(InLatitude));

        unprojectPost(ref _coords);
    }

    #endregion Public methods
}
#endregion DRAROVEL_CSProjWinkel_I

#region DRAROVEL_CSProjWinkel_II
#pragma warning disable SA1649 // File name must match first type name
public class DRAROVEL_CSProjWinkel_II : DRAROVEL_CSProjAbstract
#pragma warning restore SA1649 // File name must match first type name
{
    [System.CLSCompliant(false)]
    #region PublicClassWinkelIIFactory
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WinkelIIFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
        public static DRAROVEL_CSProjWinkel_II.WinkelIIFactory Instance360;

        public WinkelIIFactory() : base()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjWinkel_II).TypeHandle;
            FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
        }

        static WinkelIIFactory()
        {
            Instance360 = new DRAROVEL_CSProjWinkel_II.WinkelIIFactory();
        }

        public override object CreateAbstract([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt)
        {
            object _result = new DRAROVEL_CSProjWinkel_II(_epsg, _wkt);
            return _result;
        }
    }

    #endregion PublicClassWinkelIIFactory
    
    #region Protected fields
    #endregion Protected fields

    #region Protected methods

    protected internal double Q_cosphi1;

    /// <inheritdoc />
    protected internal override void datumChanged()
    {
        base.datumChanged();
        Q_cosphi1 = Math.Cos(FParameters.StandardParallel_1);
    }

    #endregion Protected methods
        #region Public constructors

    /// <inheritdoc />
    public DRAROVEL_CSProjWinkel_II(
         [System.Runtime.InteropServices.In]
        int _epsg,
        [System.Runtime.InteropServices.In]
        string _wkt) : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                         DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                          DRAROVEL_CSProjParameterSet.gppFalseEasting |
                         DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                         DRAROVEL_CSProjParameterSet.gppStandardParallel_1;
        // Marked not revertible; this class overrides only Project3D_Ref.
        FIsRevertible = false;
        FIsEllipsoid = false;
        FIsSpheroid = true;

        FDescription = String.Empty;

        datumChanged();
    }

    #endregion Public constructors
    #region Public methods

    /// <param name="_coords">
    /// coordinates to be projected
    /// </param>
    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        projectPre(_coords);
        // ProjectedY keeps a scaled copy of the input latitude, because the iteration below
        // overwrites InLatitude; the final Y adds this saved term.
        ProjectedY = InLatitude * 0.6366197723675814;
        double c;
        // Newton's method solves θ + sin θ = π·sin φ, with derivative 1 + cos θ, starting from θ =
        // 1.8·φ; c1 is the fixed right-hand side.
        var c1 = Math.PI * Math.Sin(InLatitude);
        InLatitude *= 1.8;
        // At most ten steps; the loop stops early once a step falls below 1e-7.
        int i = 10;
        for (; ; )
        {
            --i;
            c = (InLatitude + Math.Sin(InLatitude) - c1) / (1.0 + Math.Cos(InLatitude));
            InLatitude -= c;
            if (Math.Abs(c) < 1e-7 || i <= 0)
            {
                break;
            }
        }
        // When the counter reached zero, the angle is pinned to ±π/2 by the sign of the last
        // iterate.
        if (i == 0) // did not converge
        {
            if (InLatitude < 0.0)
            {
                InLatitude = -(Math.PI / 2);
            } else {
                InLatitude = Math.PI / 2;
            }
        }
        else
        {
            // Otherwise the solved angle is halved to give the auxiliary latitude used below.
            InLatitude *= 0.5;
        }
        // X pairs the auxiliary latitude's cosine with the standard-parallel cosine. Y adds that
        // latitude's sine to the saved term and applies a fixed factor.
        ProjectedX = 0.5 * InLongitude * (Math.Cos(InLatitude) + Q_cosphi1);
        ProjectedY = 0.7853981633974483 * (Math.Sin(InLatitude) + ProjectedY);

        projectPost(ref _coords);
    }

    #endregion Public methods
}
#endregion DRAROVEL_CSProjWinkel_II
