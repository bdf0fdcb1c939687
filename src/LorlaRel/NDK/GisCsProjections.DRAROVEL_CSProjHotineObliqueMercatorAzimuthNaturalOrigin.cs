using System;
using System.CodeDom.Compiler;
#if CLR2 || COMPACTFX
#endif
using System.Windows.Forms;
#if !COMPACTFX && !JAVA && !ANDROID && !ISLAND
using System.Runtime.Serialization.Formatters.Binary;
#endif
#if !COMPACTFX && !JAVA && !ANDROID && !ISLAND && !CLR2
using System.Xml.Serialization;
#endif
#if COMPACTFX
#endif
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

using _PAS = LorlaRel.NDK;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   Hotine Oblique Mercator projection with natural origin (Azimuth).
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin : DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter
   
    {
        #region Protected

            /// <summary>
            ///   Initialize base on changed datum.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            protected internal override void datumChanged(
                ) 
            {

                base.datumChanged();

                if (Projection is DRAROVEL_CSProjHotineObliqueMercatorTwoPoint)
                    ((Projection as DRAROVEL_CSProjHotineObliqueMercatorTwoPoint)).CentralOffset = 0.0;

                setValidity(
                    FParameters.LongitudeOfCenter,
                    1.5706217938696971,
                    FParameters.LatitudeOfCenter,
                    0.7852236304722489,
                    -1.5706217938696971,
                    1.5706217938696971
                );
            }

        #endregion //protected

        #region .ctor
 
            /// <summary>
            ///   Constructor.
            /// </summary>
            /// <param name="_epsg">
            ///   EPSG code of the coordinate system
            /// </param>
            /// <param name="_wkt">
            ///   or a custom WKT string
            /// </param>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin(
                [In] Int32  _epsg,
                [In] String _wkt
              ) : base(_epsg, _wkt)
            {
                FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;

                FParametersSet
                 = DRAROVEL_CSProjParameterSet.gppFalseEasting |
                   DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                   DRAROVEL_CSProjParameterSet.gppScaleFactor |
                   DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter |
                   DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter |
                   DRAROVEL_CSProjParameterSet.gppAzimuth |
                   DRAROVEL_CSProjParameterSet.gppXYPlaneRotation ;

                FIsRevertible   = true ;
                FIsEllipsoid    = true ;
                FIsSpheroid     = true ;
                FDescription    =  "" ;
                
                FParameters.LongitudeOfCenter   =  0.0;
                FParameters.LatitudeOfCenter    =  7.8539816339744828E-0001;
                FParameters.Azimuth             =  1.0471975511965979;

                datumChanged();

            }

        #endregion //.ctor

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class HotineNaturalOriginFactory : DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter.HotineAzimuthCenterFactory
        {
            public static DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin.HotineNaturalOriginFactory Instance299;

            [MethodImpl( MethodImplOptions.NoInlining )]
            public HotineNaturalOriginFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin).TypeHandle;
                FClassParent = DRAROVEL_CSProjHotineObliqueMercatorAzimuthCenter.HotineAzimuthCenterFactory.Instance298;
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            static HotineNaturalOriginFactory()
            {
                Instance299 = new DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin.HotineNaturalOriginFactory();
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            public override object CreateAbstract(
                [In] Int32  _epsg,
                [In] String _wkt
              )
            {
                object projection = new DRAROVEL_CSProjHotineObliqueMercatorAzimuthNaturalOrigin(_epsg, _wkt);
                return projection;
            }
        }

    }
}
//==================================== END OF FILE =============================
