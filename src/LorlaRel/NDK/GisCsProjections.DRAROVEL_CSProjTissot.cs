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
    ///   Tissot projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjTissot : DRAROVEL_CSProjEuler
   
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

                {
                    double b ;
                    b = (FParameters.StandardParallel_1 + FParameters.StandardParallel_2) * 0.5 ;
                    if (b >= 0.0)
                        setValidity(
                            FParameters.CentralMeridian,
                            3.1414181206645937,
                            b,
                            3.1414181206645937,
                            -1.5706217938696971,
                            1.5706217938696971
                        );
                    else
                        setValidity(
                            FParameters.CentralMeridian,
                            3.1414181206645937,
                            b,
                            3.1414181206645937,
                            -1.5706217938696971,
                            1.5706217938696971
                        );

                }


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
            public DRAROVEL_CSProjTissot(
                [In] Int32  _epsg,
                [In] String _wkt
              ) : base(_epsg, _wkt)
            {
                 FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;

                 FParametersSet
                 =
                   DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                   DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin|
                   DRAROVEL_CSProjParameterSet.gppFalseEasting    |
                   DRAROVEL_CSProjParameterSet.gppFalseNorthing   |
                   DRAROVEL_CSProjParameterSet.gppStandardParallel_1 |
                   DRAROVEL_CSProjParameterSet.gppStandardParallel_2 ;

                 FIsRevertible  = true ;
                 FIsEllipsoid   = false;
                 FIsSpheroid    = true ;
                 FDescription   = "";

                 FParameters.StandardParallel_1 = 0.5148721293383273;
                 FParameters.StandardParallel_2 = 0.7941248096574199;

                 Q_mode = 5;

                 datumChanged();

            }
        #endregion //.ctor

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class TissotFactory : DRAROVEL_CSProjEuler.EulerFactory
        {
            public static DRAROVEL_CSProjTissot.TissotFactory Instance339;

            [MethodImpl( MethodImplOptions.NoInlining )]
            public TissotFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjTissot).TypeHandle;
                FClassParent = DRAROVEL_CSProjEuler.EulerFactory.Instance281;
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            static TissotFactory()
            {
                Instance339 = new DRAROVEL_CSProjTissot.TissotFactory();
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            public override object CreateAbstract(
                [In] Int32  _epsg,
                [In] String _wkt
              )
            {
                object projection = new DRAROVEL_CSProjTissot(_epsg, _wkt);
                return projection;
            }
        }
    }
}
//==================================== END OF FILE =============================
