/*
 * Reuses the parent class's forward and inverse formulas unchanged and alters only
 * ShapeCoefficient, which changes how much x narrows with latitude. The parent constructor runs
 * first and sets its own coefficient; this constructor then replaces it and calls datumChanged
 * again. A nested factory, derived from the parent's factory, creates instances of this class from
 * an EPSG code and WKT.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security;
namespace LorlaRel.NDK
{
    // Class DRAROVEL_CSProjPutnins_P3p
    [global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjPutnins_P3p : DRAROVEL_CSProjPutnins_P3
    {
        /// <inheritdoc/>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void datumChanged()
        {
            // This calls the parent's override, which itself runs base.datumChanged and
            // setValidity, and then sets the same extent around the central meridian again.
            base.datumChanged();
            setValidity(FParameters.CentralMeridian, 3.14141812066459370,
                                      0, 1.57062179386969710);
        }

        /// <summary>
        /// Create DRAROVEL_CSProjPutnins_P3p object.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code
        /// </param>
        /// <param name="_wkt">
        /// coordinate system defined in WKT
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_CSProjPutnins_P3p(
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
            // This overwrites the coefficient that the parent constructor set. Worked case: at
            // latitude 1 radian, x = 0.79788456 × longitude × (1 − 0.2026423672) ≈ 0.63620 ×
            // longitude.
            ShapeCoefficient = 0.2026423672;

            // datumChanged is virtual, so the parent constructor's call already reached this
            // class's override; this second call runs once the new coefficient is in place.
            datumChanged();
        }
        
        #region IGIS_ObjectActivator

        /// <summary>
        /// Instance creator root
        /// </summary>
        [CLSCompliant(false)]
        [ComVisible(false)]
        public class PutninsP3pFactory : DRAROVEL_CSProjPutnins_P3.PutninsP3Factory
        {
            /// <summary>
            /// Instance Creator
            /// </summary>
            public static PutninsP3pFactory Instance330 = new PutninsP3pFactory();
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public PutninsP3pFactory()
                : base()
            {
                // The parent factory constructor runs first and stores its own type handle; this
                // line replaces it so the descriptor points to this class.
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjPutnins_P3p).TypeHandle;
                // The parent descriptor is the parent projection's factory, Instance329, rather
                // than the shared Instance270.
                FClassParent = DRAROVEL_CSProjPutnins_P3.PutninsP3Factory.Instance329;
            }
            /// <inheritdoc/>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateAbstract(
                [global::System.Runtime.InteropServices.In] int _epsg,
                [global::System.Runtime.InteropServices.In] string _wkt)
            {
                // This override is needed: without it, the inherited CreateAbstract would build a
                // parent-class instance with the parent's coefficient.
                object result = new DRAROVEL_CSProjPutnins_P3p(_epsg, _wkt);

                return result;
            }
        }
        #endregion

    }
}
