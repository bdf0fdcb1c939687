/*
 * Converts spherical coordinates to planar x and y and back. The forward direction uses Newton
 * iteration from a polynomial starting guess, and the inverse is closed-form through utAasin. A
 * nested factory descriptor creates instances from an EPSG code and WKT. The constructor fixes the
 * flags and parameter set and then calls datumChanged to set the validity extent around the
 * central meridian. Values pass through InLatitude, InLongitude, ProjectedX and ProjectedY between
 * the base class's pre and post steps.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace LorlaRel.NDK
{
    // Class DRAROVEL_CSProjPutnins_P2
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjPutnins_P2 : DRAROVEL_CSProjAbstract
    {
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            // After the base update, the validity extent is re-centred on the current
            // FParameters.CentralMeridian.
            setValidity(FParameters.CentralMeridian, 3.14141812066459370,
                                      0, 1.57062179386969710);
        }

        /// <summary>
        /// Create DRAROVEL_CSProjPutnins_P2 object.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code
        /// </param>
        /// <param name="_wkt">
        /// coordinate system defined in WKT
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjPutnins_P2(
                    [global::System.Runtime.InteropServices.In] int _epsg,
                    [global::System.Runtime.InteropServices.In] string _wkt
                    ) : base(_epsg, _wkt)
        {
            // Unlike the flat-polar classes, this one sets its subtype to pseudo-cylindrical.
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = "";
            datumChanged();
        }

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            double c, p, s;

            // c is the target of the auxiliary equation θ + sin θ·(cos θ − 1) = c; it must be
            // taken from the original latitude before InLatitude is overwritten.
            c = 0.6141848493043784 * System.Math.Sin(InLatitude);
            p = InLatitude * InLatitude;
            // This sets the starting guess: the latitude multiplied by a short polynomial in
            // latitude², which puts Newton close to the root.
            InLatitude *= 0.615709 + p * (0.00909953 + p * 0.0046292);
            int iterations = 10;
            do
            {
                double v;
                p = System.Math.Cos(InLatitude);
                s = System.Math.Sin(InLatitude);
                // This is a Newton step. The derivative of the residual is 1 + cos θ·(cos θ − 1) −
                // sin²θ, with p holding cos θ and s holding sin θ.
                v = (InLatitude + s * (p - 1) - c) / (1 + p * (p - 1) - s * s);
                InLatitude -= v;
                // Corrections below 1e-10 end the loop; at latitude 0 both c and the guess are 0,
                // so the first step is 0.
                if (System.Math.Abs(v) < 1e-10)
                    break;
                iterations--;
            }
            while (iterations != -1);
            if (iterations == 0)
            {
                if (InLatitude < 0)
                    InLatitude = -1.0471975511965979;
                else
                    InLatitude = 1.0471975511965979;
            }
            // Worked case: at θ = 0, x = 1.8949 × longitude × (1 − 0.5) = 0.94745 × longitude.
            ProjectedX = 1.89490 * InLongitude * (System.Math.Cos(InLatitude) - .5);
            // At θ = 0, y = 0; y scales sin θ.
            ProjectedY = 1.71848 * System.Math.Sin(InLatitude);

            projectPost(ref _coords);
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.Unproject3D_Ref"/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            // θ is recovered from y with utAasin on the forward scale.
            InLatitude = utAasin(ProjectedY / 1.71848);
            double c = System.Math.Cos(InLatitude);
            // Longitude divides x by the forward width factor, using the cosine of the recovered
            // θ.
            InLongitude = ProjectedX / (1.89490 * (c - .5));
            // The forward equation's left side is evaluated at θ and divided by c's scale, which
            // gives the sine of latitude directly, with no iteration.
            InLatitude = utAasin((InLatitude + System.Math.Sin(InLatitude) * (c - 1)) / 0.6141848493043784);
            unprojectPost(ref _coords);
        }

        #region IGIS_ObjectActivator

        /// <summary>
        /// Instance creator root
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class PutninsP2Factory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Instance Creator
            /// </summary>
            public static PutninsP2Factory Instance328 = new PutninsP2Factory();
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PutninsP2Factory()
                : base()
            {
                // The factory records this type's handle and names Instance270 as its parent.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjPutnins_P2).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                [global::System.Runtime.InteropServices.In] int _epsg,
                [global::System.Runtime.InteropServices.In] string _wkt)
            {
                // Each call creates a fresh projection, already initialised by its constructor.
                object result = new DRAROVEL_CSProjPutnins_P2(_epsg, _wkt);

                return result;
            }
        }
        #endregion

    }
}
