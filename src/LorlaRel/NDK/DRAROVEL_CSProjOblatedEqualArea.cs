/*
 * Implements a spherical oblated equal-area projection. XScale and YScale act as the shape
 * constants m and n, and XYPlaneRotation acts as the rotation θ. datumChanged validates m and n
 * and caches their reciprocals, their halves and the origin latitude's sine and cosine.
 * Project3D_Ref finds each point's azimuth and angular distance from the origin, then bends them
 * through m and n. Unproject3D_Ref inverts those formulas and ends with a spherical step back from
 * the origin.
 */
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    public class DRAROVEL_CSProjOblatedEqualArea : DRAROVEL_CSProjAbstract
    {
      protected internal double Q_theta ;
      protected internal double ScaleX ;
      protected internal double ScaleY ;
      protected internal double Q_two_r_m ;
      protected internal double Q_two_r_n ;
      protected internal double RecipScaleX ;
      protected internal double RecipScaleY ;
      protected internal double HalfScaleX ;
      protected internal double HalfScaleY ;
      protected internal double CosOriginLatitude ;
      protected internal double SinOriginLatitude ;

      protected internal override void datumChanged() 
      { 
      	base.datumChanged(); 

        ScaleX=FParameters.XScale;
        ScaleY=FParameters.YScale;
        Q_theta=FParameters.XYPlaneRotation;
        // Non-positive shape constants set FError to 101 and return early. The derived fields then
        // keep whatever values they held before.
        if ( (ScaleX<=0.0)||(ScaleY<=0.0) )
        {
          FError=101;
          return;
        }

        SinOriginLatitude = Math.Sin(OriginLatitude);
        CosOriginLatitude = Math.Cos(OriginLatitude);
        RecipScaleY = 1.0/ScaleY;
        RecipScaleX = 1.0/ScaleX;
        // Holds 2/n and 2/m, which appear as sin(2p/n) and sin(2a/m) in the formulas.
        Q_two_r_n = 2.0*RecipScaleY;
        Q_two_r_m = 2.0*RecipScaleX;
        HalfScaleX = 0.5* ScaleX;
        HalfScaleY = 0.5* ScaleY;

        setValidity(FParameters.CentralMeridian,
                    1.5706217938696971,
                    FParameters.LatitudeOfOrigin,
                    0.7852236304722489,
                    -1.5706217938696971,
                    1.5706217938696971);
      }

      public DRAROVEL_CSProjOblatedEqualArea( [In] int _epsg, [In] String _wkt ) : base( _epsg, _wkt )
      { 
          FSubtype          = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
          FParametersSet    = DRAROVEL_CSProjParameterSet.gppCentralMeridian |
                              DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin |
                              DRAROVEL_CSProjParameterSet.gppFalseEasting |
                              DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                              DRAROVEL_CSProjParameterSet.gppXScale |
                              DRAROVEL_CSProjParameterSet.gppYScale |
                              DRAROVEL_CSProjParameterSet.gppXYPlaneRotation;
          FIsRevertible     = true;
          FIsEllipsoid      = false;
          FIsSpheroid       = true;
          FDescription      = "";

          FParameters.CentralMeridian    = -95.0*(Math.PI/180.0);
          FParameters.LatitudeOfOrigin   = 0.8377580409572782;
          FParameters.XScale             = 1.33;
          FParameters.YScale             = 2.27;
          FParameters.XYPlaneRotation    = 13.95*(Math.PI/180.0);

          datumChanged();
      }

      public override void Project3D_Ref ( ref DRAROVEL_Point3D _coords )
      {
        projectPre( _coords ) ;
        var phi   = InLatitude;
        var lam   = InLongitude;

        double p;
        var   cp  = Math.Cos(lam);
        double   a;
        var   al  = Math.Cos(phi);
        double   alpha;

        // Azimuth of the point as seen from the origin, plus the rotation θ.
        alpha = utAatan2(al * Math.Sin(InLongitude), CosOriginLatitude * Math.Sin(phi) - SinOriginLatitude * al * cp) + Q_theta;
        // z = sin(c/2), where c is the angular distance from the origin. At the origin c = 0, so
        // z, a, p, x and y are all 0.
        var   z = Math.Sin(0.5 * utAacos(SinOriginLatitude * Math.Sin(phi) + CosOriginLatitude * al * cp));
        a = utAasin(z * Math.Sin(alpha));
        // a and p split z into components that are then stretched by m and n. p needs cos(2a/m) to
        // be nonzero.
        p = utAasin(z * Math.Cos(alpha) * Math.Cos(a) / Math.Cos(a * Q_two_r_m));
        // y = n·sin(2p/n) and x = m·sin(2a/m)·cos p / cos(2p/n).
        ProjectedY = ScaleY * Math.Sin(p * Q_two_r_n);
        ProjectedX = ScaleX * Math.Sin(a * Q_two_r_m) * Math.Cos(p) /
            Math.Cos(p * Q_two_r_n);

        projectPost( ref _coords );
      }

      public override void Unproject3D_Ref ( ref DRAROVEL_Point3D _coords )
      {
        unprojectPre( _coords ) ;

        double   theta;
        double   ctheta;
       double x;
       double y;

      double  BETA;
      double  LAMBDA, PHI;
      double  TEMP;
      double sinTheta;
      double   cosTheta;

      // Inverts y = n·sin(2p/n) to get p, then inverts the x formula to get a.
      BETA = HalfScaleY * utAasin(ProjectedY*RecipScaleY);
      LAMBDA = HalfScaleX * utAasin(ProjectedX*RecipScaleX*Math.Cos(BETA*Q_two_r_n)/Math.Cos(BETA));
      // These two values are 2z·sin(azimuth) and 2z·cos(azimuth), so their half-hypot recovers z.
      sinTheta = 2.0 * Math.Sin(LAMBDA);
      cosTheta = 2.0 * Math.Sin(BETA)*Math.Cos(LAMBDA*Q_two_r_m)/Math.Cos(LAMBDA);
      // Removes θ so that theta becomes the true azimuth from the origin.
      theta = utAatan2(sinTheta , cosTheta) - Q_theta;
      ctheta = Math.Cos(theta);
      // TEMP = 2·asin(z) is the angular distance c.
      TEMP = 2.0 * utAasin(0.5 * Borland.Vcl.Units.Math.Hypot(sinTheta , cosTheta));
      sinTheta = Math.Sin(TEMP);
      cosTheta = Math.Cos(TEMP);
      // Steps a distance c along that azimuth from the origin to obtain latitude and longitude.
      PHI = utAasin(SinOriginLatitude*cosTheta + CosOriginLatitude * sinTheta * ctheta);
      LAMBDA = utAatan2(sinTheta*Math.Sin(theta), CosOriginLatitude*cosTheta - SinOriginLatitude*sinTheta*ctheta);
      x = LAMBDA;
      y = PHI;

      InLatitude = y ;
      InLongitude = x ;

        unprojectPost( ref _coords ) ;
      }
    }
}
