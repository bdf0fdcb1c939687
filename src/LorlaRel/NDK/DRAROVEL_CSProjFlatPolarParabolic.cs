/*
 * Converts spherical latitude and longitude to planar x and y using a closed-form forward formula
 * and a closed-form inverse. It also registers a factory descriptor so the projection can be built
 * from an EPSG code and WKT. The constructor sets the projection flags and parameter set, then
 * calls datumChanged to set the validity extent around the central meridian. Project3D_Ref and
 * Unproject3D_Ref work on InLatitude, InLongitude, ProjectedX and ProjectedY between the base
 * class's pre and post steps. When the inverse gets out-of-range input, it records an error in
 * FError and does not throw.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace LorlaRel.NDK
{
    // Class DRAROVEL_CSProjFlatPolarParabolic
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjFlatPolarParabolic : DRAROVEL_CSProjAbstract
    {
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            // The extent is taken from FParameters.CentralMeridian after base.datumChanged has
            // run, so each call re-centres the extent on the current central meridian.
            setValidity(FParameters.CentralMeridian, 3.14141812066459370,
                                      0, 1.57062179386969710);
        }

        /// <summary>
        /// Create DRAROVEL_CSProjFlatPolarParabolic object.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code
        /// </param>
        /// <param name="_wkt">
        /// coordinate system defined in WKT
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjFlatPolarParabolic(
            [global::System.Runtime.InteropServices.In] int _epsg,
            [global::System.Runtime.InteropServices.In] string _wkt
            ) : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            // The parameter set lists central meridian, false easting and false northing; the
            // formulas below read no other projection parameter.
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            // Spheroid only: the formulas below use plain spherical latitude with no ellipsoid
            // terms.
            FIsSpheroid = true;
            FDescription = "CS Flat Polar Parabolic";
            // datumChanged is virtual, so this call reaches the most derived override and sets the
            // validity extent after the flags above are in place.
            datumChanged();
        }

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            // The formulas read InLatitude and InLongitude as they stand after projectPre, and
            // they leave their result in ProjectedX and ProjectedY for projectPost.
            projectPre(_coords);

            // InLatitude is replaced by an auxiliary angle θ, the asin of a scaled sine; the scale
            // is below 1, so the asin argument stays inside its domain.
            InLatitude = System.Math.Asin(0.9525793444156804 * System.Math.Sin(InLatitude));
            // Worked case: at latitude 0, θ = 0 and 2·cos 0 − 1 = 1, so x = 0.92582 × longitude.
            // As θ grows, the cosine term falls and x narrows.
            ProjectedX = 0.9258200997725514 * InLongitude * (2 * System.Math.Cos(0.6666666666666666 * InLatitude) - 1);
            // At latitude 0, y = 3.40168 × sin 0 = 0; y grows with θ/3.
            ProjectedY = 3.401680257083045 * System.Math.Sin(0.3333333333333333 * InLatitude);

            projectPost(ref _coords);
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.Unproject3D_Ref"/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            // This inverts the y formula: the ratio is sin(θ/3) for the auxiliary angle θ.
            InLatitude = ProjectedY / 3.401680257083045;
            if (System.Math.Abs(InLatitude) >= 1.0)
            {
                double lphi;
                // A ratio up to 1 + 1e-8 is treated as rounding and clamped to ±π/2. Anything
                // larger cannot come from the forward formula, so the method sets FError to
                // gisInternalError, runs unprojectPost and returns.
                if (System.Math.Abs(InLatitude) > (1 + 1e-8))
                {
                    FError = DRAROVEL_CSProjectionError.gisInternalError;
                    unprojectPost(ref _coords);
                    return;
                }
                lphi = InLatitude < 0 ? -1 : 1;
                InLatitude = System.Math.PI / 2 * lphi;
            }
            else
                InLatitude = System.Math.Asin(InLatitude);
            // Multiplying by 3 undoes the one-third inside the forward sine and recovers θ, which
            // both the longitude and latitude steps below need.
            InLatitude *= 3.0;

            // x is divided by the same width factor that the forward pass multiplied in, evaluated
            // at the recovered θ; this must happen before InLatitude is overwritten.
            InLongitude = ProjectedX / (0.9258200997725514 * 
                (2 * System.Math.Cos(0.6666666666666666 * InLatitude) - 1));
            // This reverses the forward asin step: sin θ divided by the forward scale gives the
            // sine of latitude. It is checked against the same 1 + 1e-8 tolerance before asin.
            InLatitude = System.Math.Sin(InLatitude) / 0.9525793444156804;
            if (System.Math.Abs(InLatitude) >= 1.0)
            {
                double lphi;
                if (System.Math.Abs(InLatitude) > (1 + 1e-8))
                {
                    FError = DRAROVEL_CSProjectionError.gisInternalError;
                    unprojectPost(ref _coords);
                    return;
                }
                lphi = InLatitude < 0 ? -1 : 1;
                InLatitude = System.Math.PI / 2 * lphi;
            }
            else
                InLatitude = System.Math.Asin(InLatitude);
            unprojectPost(ref _coords);
        }

        #region IGIS_ObjectActivator

        /// <summary>
        /// Instance creator root
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FlatPolarParabolicFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Instance Creator
            /// </summary>
            public static FlatPolarParabolicFactory Instance283 = new FlatPolarParabolicFactory();
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FlatPolarParabolicFactory()
                : base()
            {
                // The factory records the projection's type handle and names the shared descriptor
                // Instance270 as its parent.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjFlatPolarParabolic).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                [global::System.Runtime.InteropServices.In] int _epsg,
                [global::System.Runtime.InteropServices.In] string _wkt)
            {
                // Each call builds a new projection object, and its constructor has already run
                // datumChanged.
                object result = new DRAROVEL_CSProjFlatPolarParabolic(_epsg, _wkt);

                return result;
            }
        }
        #endregion

    }
}
