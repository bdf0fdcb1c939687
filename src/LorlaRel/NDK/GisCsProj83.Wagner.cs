/*
 * Projects spherical longitude and latitude forward only. Latitude is compressed through a fixed
 * sine factor, longitude is divided by three, and both axes are then scaled by a shared factor
 * that depends on both. datumChanged sets a validity area around the central meridian and the
 * equator, and the constructor calls it after setting the flags.
 */
namespace LorlaRel.NDK;

using System;

#region DRAROVEL_CSProjWagner_VII
#pragma warning disable SA1649 // File name must match first type name
public class DRAROVEL_CSProjWagner_VII : DRAROVEL_CSProjAbstract
#pragma warning restore SA1649 // File name must match first type name
{
    [System.CLSCompliant(false)]
    #region PublicClassWagnerVIIFactory
    [System.Runtime.InteropServices.ComVisible(false)]
    public class WagnerVIIFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
        public static DRAROVEL_CSProjWagner_VII.WagnerVIIFactory Instance357;

        public WagnerVIIFactory() : base()
        {
            FInstanceTypeHandle = typeof(DRAROVEL_CSProjWagner_VII).TypeHandle;
            FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
        }

        static WagnerVIIFactory()
        {
            Instance357 = new DRAROVEL_CSProjWagner_VII.WagnerVIIFactory();
        }

        public override object CreateAbstract([System.Runtime.InteropServices.In] int _epsg, [System.Runtime.InteropServices.In] string _wkt)
        {
            object _result = new DRAROVEL_CSProjWagner_VII(_epsg, _wkt);
            return _result;
        }
    }
    
    #endregion PublicClassWagnerVIIFactory
    
    #region Protected fields
    #endregion Protected fields

    #region Protected methods

    /// <inheritdoc />
    protected internal override void datumChanged()
    {
        base.datumChanged();
        setValidity(FParameters.CentralMeridian, 3.1414181206645937,
                    0,
                    1.5706217938696971);
    }

    #endregion Protected methods
    #region Public constructors

    /// <inheritdoc />
    public DRAROVEL_CSProjWagner_VII(
        [System.Runtime.InteropServices.In]
        int _epsg,
        [System.Runtime.InteropServices.In]
        string _wkt) : base(_epsg, _wkt)
    {
        FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
        FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                         DRAROVEL_CSProjParameterSet.gppFalseEasting |
                         DRAROVEL_CSProjParameterSet.gppFalseNorthing;
        // Not revertible; this class overrides only the forward direction.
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
        const double m = 0.90630778703664993;
        const double n = 2.66723;

        projectPre(_coords);

        ProjectedY = m * Math.Sin(InLatitude);
        double c;
        double b = Math.Asin(ProjectedY);
        // InLongitude is divided in place, so after this line the field no longer holds the input
        // longitude.
        InLongitude /= 3.0;

        c = Math.Cos(b);
        ProjectedX = n * c * Math.Sin(InLongitude);
        // Shared scale for both axes. For longitudes within ±π, λ/3 stays within ±π/3 and c ≥ 0,
        // so the bracket is at least 0.5 and the root is real.
        var bb = 1.0 / Math.Sqrt(0.5 * (1.0 + c * Math.Cos(InLongitude)));
        ProjectedY *= 1.24104 * bb;
        // On the equator at λ = π: c = 1, λ/3 = π/3 and bb = 1/√0.75. So X = n·0.866·1.1547 = n,
        // while Y stays 0.
        ProjectedX *= bb;

        projectPost(ref _coords);
    }

    #endregion Public methods
}
#endregion DRAROVEL_CSProjWagner_VII
