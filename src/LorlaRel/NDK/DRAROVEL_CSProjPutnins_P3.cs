/*
 * Implements a closed-form projection that maps latitude linearly to y and narrows x by a
 * quadratic in latitude. Its inverse reverses both steps directly. ShapeCoefficient is the only
 * tunable term, so a subclass can reuse both transforms by changing that field alone. The
 * constructor sets the flags and the coefficient before calling datumChanged to set the validity
 * extent. A nested factory descriptor creates instances from an EPSG code and WKT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace LorlaRel.NDK
{
    // Class DRAROVEL_CSProjPutnins_P3
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjPutnins_P3 : DRAROVEL_CSProjAbstract
    {
        /// <summary>
        /// Shape coefficient of the projection.
        /// </summary>
        protected internal double ShapeCoefficient ;


        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            base.datumChanged();
            // The validity extent is re-centred on FParameters.CentralMeridian after the base
            // datum update.
            setValidity(FParameters.CentralMeridian, 3.14141812066459370,
                                      0, 1.57062179386969710);
        }

        /// <summary>
        /// Create DRAROVEL_CSProjPutnins_P3 object.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code
        /// </param>
        /// <param name="_wkt">
        /// coordinate system defined in WKT
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjPutnins_P3(
                    [global::System.Runtime.InteropServices.In] int _epsg,
                    [global::System.Runtime.InteropServices.In] string _wkt
                    ) : base(_epsg, _wkt)
        {
            FSubtype = DRAROVEL_CSProjType.gisProjectionTypePseudoCylindrical;
            FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                             DRAROVEL_CSProjParameterSet.gppFalseEasting |
                             DRAROVEL_CSProjParameterSet.gppFalseNorthing;
            FIsRevertible = true;
            FIsEllipsoid = false;
            FIsSpheroid = true;
            FDescription = "";
            // The coefficient must be set before any projection call, because both transforms read
            // it; a subclass constructor may overwrite it after this constructor returns.
            ShapeCoefficient = 0.4052847344;

            datumChanged();
        }

        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            projectPre(_coords);

            // Worked case: with this class's coefficient, latitude 1 radian gives x = 0.79788456 ×
            // longitude × (1 − 0.4052847344) ≈ 0.47451 × longitude.
            ProjectedX = 0.79788456 * InLongitude * (1.0 - ShapeCoefficient * InLatitude * InLatitude);
            // y is simply latitude times the same scale used in x.
            ProjectedY = 0.79788456 * InLatitude;
            projectPost(ref _coords);
        }

        /// <inheritdoc cref="LorlaRel.NDK.DRAROVEL_CSProjAbstract.Unproject3D_Ref"/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
        {
            unprojectPre(_coords);

            // y divided by the scale gives latitude exactly, since the forward y formula is
            // linear.
            InLatitude = ProjectedY / 0.79788456;
            // Longitude is recovered by dividing x by the forward width factor at that latitude,
            // using the same ShapeCoefficient the forward pass used.
            InLongitude = ProjectedX / (0.79788456 * (1.0 - ShapeCoefficient * InLatitude * InLatitude));
            unprojectPost(ref _coords);
        }

        #region IGIS_ObjectActivator

        /// <summary>
        /// Instance creator root
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class PutninsP3Factory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            /// <summary>
            /// Instance Creator
            /// </summary>
            public static PutninsP3Factory Instance329 = new PutninsP3Factory();
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PutninsP3Factory()
                : base()
            {
                // The factory stores this type's handle and names Instance270 as its parent.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjPutnins_P3).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                [global::System.Runtime.InteropServices.In] int _epsg,
                [global::System.Runtime.InteropServices.In] string _wkt)
            {
                // Each call builds a new instance whose ShapeCoefficient and validity extent are
                // already set.
                object result = new DRAROVEL_CSProjPutnins_P3(_epsg, _wkt);

                return result;
            }
        }
        #endregion

    }
}
