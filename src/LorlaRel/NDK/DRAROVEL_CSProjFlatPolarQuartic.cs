/*
 * Converts spherical coordinates to planar x and y. The forward direction uses Newton iteration on
 * an auxiliary angle, and the inverse is closed-form. A nested factory descriptor lets callers
 * create instances from an EPSG code and WKT. The constructor fixes flags and parameters, then
 * calls datumChanged to set the validity extent around the central meridian. Both transforms run
 * between the base pre and post steps and exchange values through InLatitude, InLongitude,
 * ProjectedX and ProjectedY.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace LorlaRel.NDK
{
    // Class DRAROVEL_CSProjFlatPolarQuartic
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjFlatPolarQuartic : DRAROVEL_CSProjAbstract
    {
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            // After base.datumChanged, the validity extent is re-centred on the current
            // FParameters.CentralMeridian.
            setValidity(FParameters.CentralMeridian, 3.14141812066459370,
                                      0, 1.57062179386969710);
        }

        /// <summary>
        /// Create DRAROVEL_CSProjFlatPolarQuartic object.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code
        /// </param>
        /// <param name="_wkt">
        /// coordinate system defined in WKT
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjFlatPolarQuartic(
                    [global::System.Runtime.InteropServices.In] int _epsg,
                    [global::System.Runtime.InteropServices.In] string _wkt
                    ) : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = "CS Flat Polar Quartic";
            // Because datumChanged is virtual, this call sets the validity extent through the most
            // derived override once the flags above are set.
            datumChanged();
        }

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            double c;

            // c is the target value of the auxiliary equation sin(θ/2) + sin θ = c; InLatitude
            // also serves as the starting guess for θ.
            c = 1.7071067811865475 * System.Math.Sin(InLatitude);

            // The loop makes at most 21 Newton passes; if it does not converge, the last θ is used
            // as it stands.
            int iterations = 21;
            do
            {
                double v;
                // This is a Newton step: the residual of sin(θ/2) + sin θ − c divided by its
                // derivative, 0.5·cos(θ/2) + cos θ.
                v = (System.Math.Sin(.5 * InLatitude) + System.Math.Sin(InLatitude) - c) /
                    (.5 * System.Math.Cos(.5 * InLatitude) + System.Math.Cos(InLatitude));
                InLatitude -= v;
                // The loop stops once a correction falls below 1e-7 radians; at latitude 0, c = 0
                // and the first step is 0, so it exits on the first pass.
                if (System.Math.Abs(v) < 1e-7)
                    break;
                iterations--;
            }
            while (iterations != 0);
            // Worked case: at θ = 0, the factor is 1 + 2·1/1 = 3, so x = 0.93738 × longitude.
            ProjectedX = 0.3124597141037825 * InLongitude * (1 + 2 * System.Math.Cos(InLatitude) / System.Math.Cos(.5 * InLatitude));
            // At θ = 0, y = 0; y is a scaled sin(θ/2).
            ProjectedY = 1.874758284622695 * System.Math.Sin(.5 * InLatitude);

            projectPost(ref _coords);
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.Unproject3D_Ref"/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            // Scaling y gives back sin(θ/2) for the auxiliary angle θ.
            InLatitude = 0.533402096794177 * ProjectedY;
            double t;
            if (System.Math.Abs(InLatitude) > 1)
            {
                // Values just past ±1, up to 1e-6 over, are clamped; anything larger sets FError
                // to gisInternalError and returns early.
                if (System.Math.Abs(InLatitude) > (1 + 1e-6))
                {
                    FError = DRAROVEL_CSProjectionError.gisInternalError;
                    projectPost(ref _coords);
                    return;
                }
                t = InLatitude < 0 ? -1 : 1;
                // For a clamped t = ±1, θ is set to ±π, the value 2·asin(±1) would give.
                InLatitude = System.Math.PI * t;
            }
            else
            {
                t = InLatitude;
                // t keeps sin(θ/2), because the latitude step below reuses it directly rather than
                // recomputing it.
                InLatitude = 2 * System.Math.Asin(t);
            }

            // Longitude divides x by the forward width factor evaluated at the recovered θ.
            InLongitude = 3.2004125807650623 * ProjectedX / (1 + 2 * System.Math.Cos(InLatitude) / System.Math.Cos(.5 * InLatitude));
            // This recomputes the left side of the forward equation, sin(θ/2) + sin θ, as t + sin
            // θ, and scales it back to the sine of latitude.
            InLatitude = 0.585786437626905 * (t + System.Math.Sin(InLatitude));
            // The same 1e-6 tolerance applies: a small overshoot is clamped to ±π/2, and a larger
            // one is reported through FError.
            if (System.Math.Abs(InLatitude) > 1)
            {
                double lphi;
                if (System.Math.Abs(InLatitude) > (1 + 1e-6))
                {
                    FError = DRAROVEL_CSProjectionError.gisInternalError;
                    projectPost(ref _coords);
                    return;
                }
                lphi = InLatitude < 0 ? -1 : 1;
                InLatitude = System.Math.PI / 2 * lphi;
            }
            else
            {
                InLatitude = System.Math.Asin(InLatitude);
            }

            unprojectPost(ref _coords);
        }

        #region IGIS_ObjectActivator

        /// <summary>
        /// Instance creator root
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FlatPolarQuarticFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Instance Creator
            /// </summary>
            public static FlatPolarQuarticFactory Instance284 = new FlatPolarQuarticFactory();
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FlatPolarQuarticFactory()
                : base()
            {
                // The factory stores this projection's type handle and names descriptor
                // Instance270 as its parent.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjFlatPolarQuartic).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                [global::System.Runtime.InteropServices.In] int _epsg,
                [global::System.Runtime.InteropServices.In] string _wkt)
            {
                // Each call creates a fresh instance, whose constructor has already set its
                // validity extent.
                object result = new DRAROVEL_CSProjFlatPolarQuartic(_epsg, _wkt);

                return result;
            }
        }
        #endregion

    }
}
