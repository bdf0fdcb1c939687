/*
 * Converts between spherical coordinates and planar x and y. The forward direction solves an
 * auxiliary angle by Newton iteration, and the inverse is closed-form through utAasin. A nested
 * factory descriptor lets instances be created from an EPSG code and WKT. The constructor sets the
 * flags and parameter set, then calls datumChanged to set the validity extent around the central
 * meridian. Both transforms run between the base class's pre and post steps and share the
 * InLatitude, InLongitude, ProjectedX and ProjectedY fields.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace LorlaRel.NDK
{
    // Class DRAROVEL_CSProjFlatPolarSine2
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjFlatPolarSine2 : DRAROVEL_CSProjAbstract
    {
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            // The validity extent is reset around FParameters.CentralMeridian each time the datum
            // changes, after the base has done its part.
            setValidity(FParameters.CentralMeridian, 3.14141812066459370,
                                      0, 1.57062179386969710);
        }

        /// <summary>
        /// Create DRAROVEL_CSProjFlatPolarSine2 object.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code
        /// </param>
        /// <param name="_wkt">
        /// coordinate system defined in WKT
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjFlatPolarSine2(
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
            FDescription = "CS Flat Polar Sinusoidal 2";
            datumChanged();
        }

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            double th;

            // c is the target of 0.45503·sin(θ/1.36509) + sin θ = c; InLatitude holds θ during the
            // loop and starts at the latitude itself.
            double c = 1.41546 * System.Math.Sin(InLatitude);
            // The loop makes at most 11 passes; if it never converges, the last θ is kept.
            int iterations = 11;
            do
            {
                // th must be refreshed on each pass, because θ changes every step.
                th = InLatitude / 1.36509;
                double v;
                // This is a Newton step on the residual. In the derivative, the 1/3 factor on
                // cos(th) equals 0.45503 / 1.36509, the derivative of the first term.
                v = (0.45503 * System.Math.Sin(th) + System.Math.Sin(InLatitude) -
                     c) / (0.3333333333333333 * System.Math.Cos(th) +
                           System.Math.Cos(InLatitude));
                InLatitude -= v;
                if (System.Math.Abs(v) < 1e-7)
                    break;
                iterations--;
            }
            while (iterations != 0);
            // th is recomputed from the final θ, since the loop may exit right after updating
            // InLatitude.
            th = InLatitude / 1.36509;
            // Worked case: at θ = 0, the factor is 1 + 3·1/1 = 4, so x = 0.88992 × longitude and y
            // = 0.
            ProjectedX = 0.22248 * InLongitude * (1 + 3 * System.Math.Cos(InLatitude) /
                System.Math.Cos(th));
            ProjectedY = 1.44492 * System.Math.Sin(th);

            projectPost(ref _coords);
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.Unproject3D_Ref"/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            // Dividing y by its forward scale gives sin(th); th times 1.36509 then recovers θ.
            double th = utAasin(ProjectedY / 1.44492);
            InLatitude = 1.36509 * th;
            // Longitude reverses the forward width factor at the recovered θ and th.
            InLongitude = ProjectedX / (0.22248 * (1 + 3 * System.Math.Cos(InLatitude) /
                System.Math.Cos(th)));
            // The forward equation's left side is rebuilt from th and θ and divided by the sine
            // scale, which yields the latitude through utAasin.
            InLatitude = utAasin(((0.45503 * System.Math.Sin(th)) + System.Math.Sin(InLatitude)) /
                1.41546);
            unprojectPost(ref _coords);
        }

        #region IGIS_ObjectActivator

        /// <summary>
        /// Instance creator root
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class FlatPolarSine2Factory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Instance Creator
            /// </summary>
            public static FlatPolarSine2Factory Instance287 = new FlatPolarSine2Factory();
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public FlatPolarSine2Factory()
                : base()
            {
                // The factory stores this class's type handle and sets Instance270 as its parent
                // descriptor.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjFlatPolarSine2).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                [global::System.Runtime.InteropServices.In] int _epsg,
                [global::System.Runtime.InteropServices.In] string _wkt)
            {
                // Each call returns a new instance whose validity extent was already set by its
                // constructor.
                object result = new DRAROVEL_CSProjFlatPolarSine2(_epsg, _wkt);

                return result;
            }
        }
        #endregion

    }
}
