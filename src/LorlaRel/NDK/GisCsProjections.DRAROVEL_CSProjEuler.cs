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
    ///   Euler projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjEuler : DRAROVEL_CSProjAbstract
   
    {
        #region Protected

            protected internal double ConeConstant;
            protected internal double RhoC;
            protected internal double RhoZero;
            protected internal double SigmaParallel;
            protected internal double C1;
            protected internal double C2;
            protected internal int    Q_mode;

            /// <summary>
            ///   Initialize base on changed datum.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            protected internal override void datumChanged(
                ) 
            {

                base.datumChanged();
                
                double phi1; double phi2; double c;

                phi1 = FParameters.StandardParallel_1;

                phi2 = FParameters.StandardParallel_2;
                c = (phi2 - phi1) * 0.5;
                SigmaParallel = 0.5 * (phi2 + phi1);

                if (System.Math.Abs(c) < 1e-7 || System.Math.Abs(SigmaParallel) < 1e-7)  {
                    FError = 101;
                }
                else {
                    switch (Q_mode) {
                        case 5:
                            ConeConstant = Math.Sin(SigmaParallel);
                            {
                                double Q_sig_temp;
                                
                                Q_sig_temp =
                                (double)( Math.Cos(c));
                                RhoC =
                                    ConeConstant / Q_sig_temp + Q_sig_temp / ConeConstant;
                            }
                            RhoZero =
                            (double)(Math.Sqrt((double)((RhoC - 2.0 * Math.Sin(OriginLatitude)) / ConeConstant)));
                            break;
                        case 1:
                            RhoC = Math.Sin(c) / (c * Math.Tan(SigmaParallel))
                                + SigmaParallel;
                            RhoZero = RhoC - OriginLatitude;
                            ConeConstant = Math.Sin(SigmaParallel);
                            break;
                        case 2:
                            {
                                double Q_sig_temp2;
                                
                                Q_sig_temp2 = Math.Sqrt(Math.Cos(c));
                                RhoC = Q_sig_temp2 / Math.Tan(SigmaParallel);
                                RhoZero = RhoC + Math.Tan(SigmaParallel - OriginLatitude);
                                ConeConstant = Math.Sin(SigmaParallel) * Q_sig_temp2;
                            }
                            break;
                        case 3:
                            RhoC = c / (Math.Tan(SigmaParallel) * Math.Tan(c)) + SigmaParallel;
                            RhoZero = RhoC - OriginLatitude;
                            ConeConstant = Math.Sin(SigmaParallel) * Math.Sin(c)
                                * Math.Tan(c) / (c * c);
                            break;
                        case 0:
                            ConeConstant = Math.Sin(SigmaParallel) * Math.Sin(c) / c;
                            c *= 0.5;
                            RhoC = c / (Math.Tan(c) * Math.Tan(SigmaParallel))
                                + SigmaParallel;
                            RhoZero = RhoC - OriginLatitude;
                            break;
                        case 4:
                            ConeConstant = Math.Sin(SigmaParallel);
                            C2 = Math.Cos(c);
                            C1 = 1.0 /
                                Math.Tan(SigmaParallel);
                            c = OriginLatitude - SigmaParallel;
                            if (Math.Abs(c) - 1e-10 >=
                                HALFPI) {
                                FError = 101;
                                return;
                            }
                            RhoZero =
                            (double)(C2 *
                                (C1 - Math.Tan(c)));
                            break;
                        case 6:
                            {
                                double Q_sig_temp2;
                                
                                Q_sig_temp2 = Math.Tan(c);
                                ConeConstant = Q_sig_temp2 * Math.Sin(SigmaParallel) / c;
                                RhoC = c / (Q_sig_temp2 *
                                    Math.Tan(SigmaParallel)) + SigmaParallel;
                                RhoZero = RhoC - OriginLatitude;
                            }
                            break;
                        default:
                            break;
                    }

                    {
                       double b ;
                       b = ( FParameters.StandardParallel_1 + FParameters.StandardParallel_2 ) * 0.5 ;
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
            public DRAROVEL_CSProjEuler(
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

                FParameters.StandardParallel_1  = 0.5235987755982989;
                FParameters.StandardParallel_2  = 1.0471975511965979;

                Q_mode = 0;

                datumChanged();

            }

           /// <summary>
           ///   Project cartographic coordinates to map units.
           /// </summary>
           /// <param name="_coords">
           ///   coordinates to be projected
           /// </param>
           [MethodImpl( MethodImplOptions.NoInlining )]
           public override void Project3D_Ref( 
                 ref DRAROVEL_Point3D _coords
               ) 
           {
               projectPre(_coords);

               double temp;
               switch (Q_mode) {
                    case 2:
                        temp = SigmaParallel - InLatitude;
                        temp =
                        (double)(Math.Tan((double)(temp)));
                        temp =
                        (double)(RhoC + temp);
                        break;
                    case 4:
                        if ((InLatitude <= SigmaParallel - HALFPI &&
                            SigmaParallel > 0.0) ||
                            (InLatitude >= SigmaParallel + HALFPI &&
                            SigmaParallel <0.0)) {
                            FError = 100;
                            projectPost(ref _coords);
                            return;
                        }
                        temp =
                        (double)( InLatitude - SigmaParallel );
                        temp =
                        (double)(Math.Tan((double)(temp)));
                        temp = C2 *
                        (double)((
                          (1/( Math.Tan(SigmaParallel))) - temp )) ;
                                
                        break;
                    default:
                        temp = RhoC - InLatitude;
                        break;
                       
                }

                InLongitude *= ConeConstant;
                ProjectedX =
               (double)( temp *
                Math.Sin(InLongitude));
                ProjectedY =
               (double)(RhoZero -
               temp * Math.Cos(InLongitude) );

               projectPost(ref _coords);

          }

          /// <summary>
          ///   Unproject map units to cartographic coordinates.
          /// </summary>
          /// <param name="_coords">
          ///   coordinates to be projected
          /// </param>
          [MethodImpl( MethodImplOptions.NoInlining )]
          public override void Unproject3D_Ref( 
                ref DRAROVEL_Point3D _coords
              ) 
          {
              unprojectPre(_coords);

              double temp;
                ProjectedY =
               (double)( RhoZero - ProjectedY);
                {
                    double xx, yy;

                    xx = ProjectedX;
                    yy = ProjectedY;
                    temp =
                   (double)(Borland.Vcl.Units.Math.Hypot(xx, yy));
                }
                if (ConeConstant < 0) {
                    temp = -temp;
                    ProjectedX = -ProjectedX;
                    ProjectedY = -ProjectedY;
                }

                {
                   double x, y;

                   x = ProjectedX;
                   y = ProjectedY;
                   {
                       double Math_Atan2_temp1 = System.Math.Atan2(x,y);

                       InLongitude = (double)((double)(Math_Atan2_temp1) / ConeConstant);
                   }
                }

                switch (Q_mode) {
                    case 2:
                        InLatitude = SigmaParallel -
                        (double)(Math.Atan(temp - RhoC));
                        break;
                    case 4:
                        InLatitude =
                        (double)(
                          Math.Atan(C1 - temp / C2)) + SigmaParallel;
                        break;
                    default:
                        InLatitude = RhoC - temp;
                        break;
                    
                }

                unprojectPost(ref _coords);
            }

        #endregion //.ctor

        [ComVisible(false)]
        [CLSCompliant(false)]
        public class EulerFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static DRAROVEL_CSProjEuler.EulerFactory Instance281;

            [MethodImpl( MethodImplOptions.NoInlining )]
            public EulerFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjEuler).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            static EulerFactory()
            {
                Instance281 = new DRAROVEL_CSProjEuler.EulerFactory();
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            public override object CreateAbstract(
                [In] Int32  _epsg,
                [In] String _wkt
              )
            {
                object projection = new DRAROVEL_CSProjEuler(_epsg, _wkt);
                return projection;
            }
        }
    }
}
//==================================== END OF FILE =============================
