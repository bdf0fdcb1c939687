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
    ///   Swiss Oblique Mercator projection.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisCsProjections")]
    public class DRAROVEL_CSProjSwissObliqueMercator : DRAROVEL_CSProjAbstract
   
    {
        #region Protected

            protected internal double ProjectionConstant;
            protected internal double ConstantC;
            protected internal double HalfE;
            protected internal double ScaleR;
            protected internal double Q_cosp0;
            protected internal double Q_sinp0;

            /// <summary>
            ///   Initialize base on changed datum.
            /// </summary>
            [MethodImpl( MethodImplOptions.NoInlining )]
            protected internal override void datumChanged(
                ) 
            {

                base.datumChanged();

                CentralLongitude = FParameters.LongitudeOfCenter;
                OriginLatitude = FParameters.LatitudeOfCenter;
                ScaleAtOrigin = FParameters.ScaleFactor;

                HalfE = 0.5 * Eccentricity;
                {
                    double double_temp1;
                    
                    double_temp1 = Math.Cos(OriginLatitude);
                    double_temp1 *= double_temp1;
                    ConstantC = Math.Sqrt(1.0E+0 + EccentricitySquared * double_temp1 * double_temp1 * P_rone_es);
                    double_temp1 = Math.Sin(OriginLatitude);
                    Q_sinp0 = double_temp1 / ConstantC;
                    {
                        double double_temp2;
                        
                        double_temp2 = utAasin(Q_sinp0);
                        Q_cosp0 = Math.Cos(double_temp2);
                        double_temp1 *= Eccentricity;
                        {
                            double double_temp3;
                            double double_temp4;
                            
                            double_temp3 = 7.8539816339744828E-0001 + 0.5 * OriginLatitude;
                            double_temp4 = (double)(System.Math.Tan(double_temp3));
                            ProjectionConstant = Math.Log((double)(
                                System.Math.Tan(
                                    (double)(7.8539816339744828E-0001 + 0.5 *
                                   double_temp2)
                                )
                            )) - ConstantC * (Math.Log(double_temp4) - HalfE * Math.Log((1.0E+0 + double_temp1) / (1.0E+0 -
                                double_temp1)));
                        }
                        ScaleR = ScaleAtOrigin * Math.Sqrt((double)(P_one_es)) / (1.0E+0 - double_temp1 * double_temp1);
                    }
                }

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
            public DRAROVEL_CSProjSwissObliqueMercator(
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
                   DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter ;

                FIsRevertible   = true ;
                FIsEllipsoid    = true ;
                FIsSpheroid     = false;
                FDescription    =  "" ;
                
                FParameters.LongitudeOfCenter   =  0.12984442420058764;
                FParameters.LatitudeOfCenter    =  0.819470335616595;
                FParameters.FalseEasting        =  200000.0;
                FParameters.FalseNorthing       =  600000.0;
                FParameters.ScaleFactor         =  1.0;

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

                double temp; double con; double c;
                double double_temp1;
                double double_temp2;
                double temp_j;
                double double_temp2_2;

                double_temp1 =(double)(Eccentricity * Math.Sin(InLatitude));
                double_temp2 =
                  7.8539816339744828E-0001 + 0.5 * InLatitude;
                  double_temp2 =
                  System.Math.Tan(double_temp2);
                temp_j =
                  ConstantC * (Math.Log((double)(double_temp2)) - HalfE *
                  Math.Log((1.0E+0 + double_temp1) / (1.0E+0 - double_temp1))) + ProjectionConstant;
                temp_j =(double)(Math.Exp((double)(temp_j)));
                double_temp2_2 =
                (double)(Math.Atan((double)(temp_j)));
                c =
                (double)(2 * double_temp2_2) -
                   1.5707963267948966;
                temp =
                  ConstantC * InLongitude;
                con =
                (double)(Math.Cos((double)(c)));
                double_temp1 =
                (double)(Math.Sin((double)(c)));
                c =
                 utAasin(
                    Q_cosp0 * double_temp1 - Q_sinp0 *
                  con * Math.Cos(temp)
                  );
                temp =
                 utAasin(
                   con * Math.Sin(temp) / Math.Cos(c)
                   );
                ProjectedX =(double)(ScaleR * temp);
                ProjectedY =(double)((double)(ScaleR) * Math.Log((double)(
                                Math.Tan(
                                    (double)(7.8539816339744828E-0001 + 0.5 *
                                   c)
                                )
                            )));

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

                double phi; double lam;
                double con;
                Int32 i;
                double double_temp1;
                double double_temp2;
                double temp_j;

                double_temp1 =
                2 * (System.Math.Atan(
                          Math.Exp( ProjectedY / ScaleR)
                      ) - 7.8539816339744828E-0001 );
                double_temp2 =
                    ProjectedX / ScaleR;
                con =
                    System.Math.Cos(
                        double_temp1
                    );
                phi =
                    utAasin(
                        Q_cosp0 * Math.Sin(double_temp1) + Q_sinp0 * con * Math.Cos(double_temp2)
                    );
                lam =
                   utAasin(
                      con * Math.Sin(double_temp2) / Math.Cos(phi)
                      );
                double_temp1 =
                    (ProjectionConstant - Math.Log(
                        Math.Tan(7.8539816339744828E-0001 + 0.5 * phi)
                    )) / ConstantC;
                i = 6;
                do
                {
                    --i;
                    double_temp2 =
                    (double)(Eccentricity * Math.Sin((double)(phi)));
                    temp_j =
                    (double_temp1 + Math.Log(
                        Math.Tan(7.8539816339744828E-0001 + 0.5 * phi)
                        )
                      - HalfE * Math.Log((1.0E+0 + double_temp2) / (1.0E+0 -
                      double_temp2))) * (1.0E+0 - double_temp2 * double_temp2) * Math.Cos(phi) * P_rone_es;
                    phi -=
                    temp_j;
                }
                while ( !( System.Math.Abs( temp_j ) < 1e-10 ) && i > 0 );

                if ( i == 0) 
                {
                    FError = 100;
                    unprojectPost(ref _coords);
                } else 
                {
                    InLatitude = phi;
                    InLongitude =
                       lam / ConstantC;

                    unprojectPost(ref _coords);
                }
            }

        #endregion //.ctor

        [CLSCompliant(false)]
        [ComVisible(false)]
        public class SwissObliqueMercatorFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
        {
            public static DRAROVEL_CSProjSwissObliqueMercator.SwissObliqueMercatorFactory Instance338;

            [MethodImpl( MethodImplOptions.NoInlining )]
            public SwissObliqueMercatorFactory()
            {
                FInstanceTypeHandle = typeof(DRAROVEL_CSProjSwissObliqueMercator).TypeHandle;
                FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            static SwissObliqueMercatorFactory()
            {
                Instance338 = new DRAROVEL_CSProjSwissObliqueMercator.SwissObliqueMercatorFactory();
            }

            [MethodImpl( MethodImplOptions.NoInlining )]
            public override object CreateAbstract(
                [In] Int32  _epsg,
                [In] String _wkt
              )
            {
                object projection = new DRAROVEL_CSProjSwissObliqueMercator(_epsg, _wkt);
                return projection;
            }
        }

    }
}
//==================================== END OF FILE =============================
