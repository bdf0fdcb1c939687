/*
 * Oblique cylindrical mapping on a sphere, whose oblique pole is defined either by a centre
 * longitude and azimuth or by two points. datumChanged picks the branch from Q_mode and works out
 * the pole longitude and latitude angles. It sets CentralLongitude from the pole longitude, then
 * replaces the angles with the cached sines and cosines that the forward and inverse methods read.
 * The two-point class reuses all of this arithmetic. It only switches Q_mode, supplies its own
 * default points and sets a validity area around their midpoint.
 */
namespace LorlaRel.NDK;

using System;
#region DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth
#pragma warning disable SA1649 // File name must match first type name
public class DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth : DRAROVEL_CSProjAbstract
#pragma warning restore SA1649 // File name must match first type name
{
    [System.CLSCompliant(false)]
    #region PublicClassObliqueCylindricalEqualAreaAzimuthFactory
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ObliqueCylindricalEqualAreaAzimuthFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
        public static DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth.ObliqueCylindricalEqualAreaAzimuthFactory Instance319;

        public ObliqueCylindricalEqualAreaAzimuthFactory() : base()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth).TypeHandle;
            FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
        }

        static ObliqueCylindricalEqualAreaAzimuthFactory()
        {
            Instance319 = new DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth.ObliqueCylindricalEqualAreaAzimuthFactory();
        }

        public override object CreateAbstract([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt)
        {
            object _result = new DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth(_epsg, _wkt);
            return _result;
        }
    }

    #endregion PublicClassObliqueCylindricalEqualAreaAzimuthFactory
    #region Protected fields
    #endregion Protected fields

    #region Protected methods

    /// <summary>
    /// Holds the pole latitude angle during datumChanged, then its sine.
    /// </summary>
    protected internal double Q_sinphi;

    protected internal double Q_cosphi;

    /// <summary>
    /// Holds the pole longitude angle until datumChanged replaces it with its sine.
    /// </summary>
    protected internal double Q_singam;

    protected internal double Q_cosgam;

    /// <summary>
    /// 0 selects the centre-and-azimuth branch of datumChanged; any other value selects the
    /// two-point branch.
    /// </summary>
    protected internal int Q_mode;

    /// <inheritdoc />
    protected internal override void datumChanged()
    {
        base.datumChanged();
        double c, c1;

        if (Q_mode == 0)
        {
            c = FParameters.Azimuth;
            var lam1 = FParameters.LongitudeOfCenter;
            // The pole longitude is the arctangent of the azimuth's cosine-to-sine ratio, within
            // (-π/2, π/2), plus the centre longitude. At the default azimuth π/2 the ratio is
            // about 0, so the pole longitude equals the centre longitude.
            Q_singam = Math.Atan(-Math.Cos(c) / -Math.Sin(c)) + lam1;
            // asin(sin azimuth) gives π/2 for the default azimuth.
            Q_sinphi = Math.Asin(Math.Sin(c));
        }
        else
        {
            double lam1, lam2, phi1, phi2;
            lam1 = FParameters.LongitudeOfPoint_1;
            phi1 = FParameters.LatitudeOfPoint_1;
            lam2 = FParameters.LongitudeOfPoint_2;
            phi2 = FParameters.LatitudeOfPoint_2;
            // c and c1 are the two components whose Atan2 gives the pole longitude from the two
            // points, with the quadrant kept.
            c = Math.Cos(phi1) * Math.Sin(phi2) * Math.Cos(lam1) -
                          Math.Sin(phi1) * Math.Cos(phi2) * Math.Cos(lam2);
            c1 = Math.Sin(phi1) * Math.Cos(phi2) * Math.Sin(lam2) -
                          Math.Cos(phi1) * Math.Sin(phi2) * Math.Sin(lam1);
            double d = Math.Atan2(c, c1);
            Q_singam = d;
            // The pole latitude follows from the first point and the pole longitude just found.
            Q_sinphi = Math.Atan(-Math.Cos(Q_singam - lam1) /
                                     Math.Tan(phi1));
        }
        // CentralLongitude lies a quarter turn east of the pole longitude and must be read before
        // that angle is overwritten by its sine.
        CentralLongitude = Q_singam + Math.PI / 2;
        // Each cosine is taken before the sine overwrites the same field; swapping the pairs would
        // feed a sine into Math.Cos. With the default azimuth, Q_sinphi becomes 1 and Q_cosphi
        // about 0.
        Q_cosphi = Math.Cos(Q_sinphi);
        Q_sinphi = Math.Sin(Q_sinphi);
        Q_cosgam = Math.Cos(Q_singam);
        Q_singam = Math.Sin(Q_singam);
    }

    #endregion Protected methods
        #region Public constructors

    /// <inheritdoc />
    public DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth(
         [System.Runtime.InteropServices.In]
        int _epsg,
        [System.Runtime.InteropServices.In]
        string _wkt) : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                          DRAROVEL_CSProjParameterSet.gppFalseEasting |
                          DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                          DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter |
                          DRAROVEL_CSProjParameterSet.gppAzimuth;
        FIsRevertible = true;
        FIsEllipsoid = false;
        FIsSpheroid = true;

        FDescription = String.Empty;

        // The default azimuth and mode are set before datumChanged so that its call takes the
        // azimuth branch.
        FParameters.Azimuth = Math.PI / 2;
        Q_mode = 0;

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
        // ProjectedY briefly holds sin λ; X reads it, and the Y formula then overwrites it.
        ProjectedY = Math.Sin(InLongitude);
        var bNull = Math.Cos(InLongitude);
        double a = InLatitude;
        double t = Math.Tan(a);
        // Atan returns within (-π/2, π/2); adding π when cos λ is negative moves X into the other
        // half-turn.
        ProjectedX = Math.Atan((t * Q_cosphi + Q_sinphi * ProjectedY) / bNull);
        if (bNull < 0.0)
        {
            ProjectedX += Math.PI;
        }
        ProjectedX /= ScaleAtOrigin;
        // X is divided and Y multiplied by ScaleAtOrigin. With the default pole and scale 1, Y
        // reduces to sin φ, so latitude π/6 gives 0.5.
        ProjectedY = ScaleAtOrigin * (Q_sinphi * Math.Sin(InLatitude) - Q_cosphi * Math.Cos(InLatitude) * ProjectedY); 
        projectPost(ref _coords);
    }

    /// <param name="_coords">
    /// coordinates to be unprojected
    /// </param>
    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
        unprojectPre(_coords);
        ProjectedY *= (ScaleAtOrigin);
        ProjectedX /= ScaleAtOrigin;
        // Needs |Y| ≤ 1 after the scaling above; a larger value makes the root NaN, which then
        // carries into both outputs.
        double cosz = Math.Sqrt(1.0 - ProjectedY * ProjectedY);
        var _sx = Math.Sin(ProjectedX);
        // With the default pole this reduces to asin(Y), so Y = 0.5 returns π/6.
        InLatitude = Math.Asin(ProjectedY * Q_sinphi + cosz * Q_cosphi * _sx);
        var ch = cosz * Q_sinphi * _sx - ProjectedY * Q_cosphi;
        var ch2 = cosz * Math.Cos(ProjectedX);
        // Atan2 uses the signs of both parts, so the longitude covers the full circle rather than
        // a half-turn.
        var lam = Math.Atan2(ch, ch2);
        InLongitude = lam;
        unprojectPost(ref _coords);
    }

    #endregion Public methods
}
#endregion DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth

#region DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint
#pragma warning disable SA1649 // File name must match first type name
/// <summary>
/// Keeps the parent's projection formulas; only the defaults, the mode and the validity area
/// differ.
/// </summary>
public class DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint : DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth
#pragma warning restore SA1649 // File name must match first type name
{
    [System.CLSCompliant(false)]
    #region PublicClassObliqueCylindricalEqualAreaTwoPointFactory
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ObliqueCylindricalEqualAreaTwoPointFactory : DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth.ObliqueCylindricalEqualAreaAzimuthFactory
    {
        public static DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint.ObliqueCylindricalEqualAreaTwoPointFactory Instance320;

        public ObliqueCylindricalEqualAreaTwoPointFactory() : base()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint).TypeHandle;
            FClassParent = DRAROVEL_CSProjObliqueCylindricalEqualAreaAzimuth.ObliqueCylindricalEqualAreaAzimuthFactory.Instance319;
        }

        static ObliqueCylindricalEqualAreaTwoPointFactory()
        {
            Instance320 = new DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint.ObliqueCylindricalEqualAreaTwoPointFactory();
        }

        public override object CreateAbstract([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt)
        {
            object _result = new DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint(_epsg, _wkt);
            return _result;
        }
    }

    #endregion PublicClassObliqueCylindricalEqualAreaTwoPointFactory
    #region Protected fields
    #endregion Protected fields

    #region Protected methods

    /// <inheritdoc />
    protected internal override void datumChanged()
    {
        // The base runs first so the pole sines and cosines match the current mode before the
        // validity area is set.
        base.datumChanged();
        double lat;
        var lon = (FParameters.LongitudeOfPoint_1 +
                        FParameters.LongitudeOfPoint_2) / 2;
        // The validity centre is the plain average of the two points: points (0.4, 0.2) and (0, 0)
        // give (0.2, 0.1).
        lat = (FParameters.LatitudeOfPoint_1 + FParameters.LatitudeOfPoint_2) / 2;

        setValidity(lon, 0.7852236304722489,
                    lat, 0.7852236304722489);
    }

    #endregion Protected methods
        #region Public constructors

    /// <inheritdoc />
    public DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint(
         [System.Runtime.InteropServices.In]
        int _epsg,
        [System.Runtime.InteropServices.In]
        string _wkt) : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppFalseEasting |
                         DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                         DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1 |
                         DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1 |
                         DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2 |
                         DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2;
        FIsRevertible = true;
        FIsEllipsoid = false;
        FIsSpheroid = true;

        FDescription = String.Empty;

        // The base constructor has already set mode 0 and called datumChanged, which dispatched to
        // this override. These lines replace those defaults and then rerun datumChanged in
        // two-point mode.
        FParameters.LongitudeOfPoint_1 = 1.0471975511965979;
        FParameters.LatitudeOfPoint_1 = 1.0471975511965979;
        FParameters.LongitudeOfPoint_2 = 0;
        FParameters.LatitudeOfPoint_2 = 0;
        Q_mode = 1;

        datumChanged();
    }

    #endregion Public constructors
}
#endregion DRAROVEL_CSProjObliqueCylindricalEqualAreaTwoPoint
