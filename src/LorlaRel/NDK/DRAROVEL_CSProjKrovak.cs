/*
 * Implements an oblique conic projection on the ellipsoid that goes through a conformal sphere, in
 * the Krovak form. datumChanged turns the parameters into the cached fields below, and both
 * transforms read only those fields. Project3D_Ref maps geodetic latitude to sphere latitude U,
 * turns (U, ΔV) into oblique coordinates (Q, d) about a pole set by the azimuth, places them on a
 * cone tangent at Phi1, then applies the axis factors and the plane rotation. Unproject3D_Ref
 * undoes each of those steps in reverse order. It ends with a fixed-point iteration for latitude.
 */
using System;
using System.Runtime.InteropServices;

namespace LorlaRel.NDK
{
    public class DRAROVEL_CSProjKrovak : DRAROVEL_CSProjAbstract
    {
      /// <summary>
      /// Pseudo standard parallel, where the cone touches the sphere. ConeExponent is sin(Phi1).
      /// </summary>
      protected internal double Phi1;
      protected internal double AzimuthAngle;
      protected internal double Q_lonc;
      protected internal double Q_phic;
      protected internal double ScaleK1;
      protected internal double ScaleXFactor;
      protected internal double ScaleYFactor;
      protected internal double Q_sinrot;
      protected internal double Q_cosrot;
      /// <summary>
      /// Ratio alpha between sphere and ellipsoid longitudes: sqrt(1 + e²cos⁴φc/(1−e²)). With e² =
      /// 0 it is exactly 1.
      /// </summary>
      protected internal double Q_alph;
      protected internal double Q_sinam;
      protected internal double Q_cosam;
      protected internal double Q_sinphic;
      protected internal double Q_cosphic;
      /// <summary>
      /// Latitude of the center point on the conformal sphere, asin(sin φc / alpha).
      /// </summary>
      protected internal double U0;
      /// <summary>
      /// Ellipsoid correction at the center, ((1+e·sinφc)/(1−e·sinφc))^(alpha·e/2).
      /// </summary>
      protected internal double GFactor;
      protected internal double N0;
      protected internal double ConeExponent;
      /// <summary>
      /// Cone radius at Phi1: ScaleAtOrigin · N0 / tan(Phi1).
      /// </summary>
      protected internal double Rho0;

      protected internal override void datumChanged()
      {
        base.datumChanged();
        // Read before the scales are patched, because Rho0 below depends on it.
        ScaleAtOrigin = FParameters.ScaleFactor;

        // A zero axis factor would collapse that axis to zero, so it is replaced by 1. The
        // replacement is written back into FParameters.
        if (FParameters.XScale == 0.0)
        {
          FParameters.XScale = 1.0;
        }

        if (FParameters.YScale == 0.0)
        {
          FParameters.YScale = 1.0;
        }

        this.Phi1 = FParameters.PseudoStandardParallel_1;
        this.AzimuthAngle = FParameters.Azimuth;

        this.Q_lonc = FParameters.LongitudeOfCenter;
        this.Q_phic = FParameters.LatitudeOfCenter;

        this.ScaleXFactor = FParameters.XScale;
        this.ScaleYFactor = FParameters.YScale;
        // The rotation is cached as sine and cosine so that both transforms can rotate the plane
        // without recomputing.
        this.Q_sinrot = Math.Sin(FParameters.XYPlaneRotation);
        this.Q_cosrot = Math.Cos(FParameters.XYPlaneRotation);

        this.Q_sinam = Math.Sin(this.AzimuthAngle);
        this.Q_cosam = Math.Cos(this.AzimuthAngle);
        var cosOfCenterParallel = Math.Cos(this.Q_phic);
        var powOfCosine = Math.Pow(cosOfCenterParallel, 4.0);
        this.Q_alph = Math.Sqrt(1.0 + (EccentricitySquared* powOfCosine) / (1.0 - EccentricitySquared));
        this.Q_sinphic = Math.Sin(this.Q_phic);
        this.Q_cosphic = Math.Cos(this.Q_phic);
        this.U0 = Borland.Vcl.Units.Math.ArcSin(this.Q_sinphic / this.Q_alph);

        // GFactor is built here with the same shape as the per-point term tanguTerm in
        // Project3D_Ref, so the two cancel at the center latitude.
        var   powEcosPhi = (1.0 + Eccentricity * this.Q_sinphic) / (1.0 - Eccentricity *this.Q_sinphic);
        var   powEcosPhi2 = this.Q_alph * Eccentricity * 0.5;
        var   tanguTerm = Math.Pow(powEcosPhi, (powEcosPhi2));
        this.GFactor = tanguTerm;

        tanguTerm = this.U0 / 2.0 + Math.PI / 4.0;
        tanguTerm = Math.Tan(tanguTerm);

        var   tanguTerm2 = this.Q_phic / 2.0 + (Math.PI) / 4.0;
        tanguTerm2 = Math.Tan(tanguTerm2);
        var   powTanguTerm3 = this.Q_alph;
        var   pow3 = Math.Pow(tanguTerm2, powTanguTerm3);

        // k = tan(U0/2+π/4) / tan(φc/2+π/4)^alpha · G. On a sphere, alpha = 1, U0 = φc and G = 1,
        // so k = 1.
        this.ScaleK1 = (tanguTerm/ pow3) *this.GFactor;

        // N0 = sqrt(1−e²)/(1−e²·sin²φc), the sphere radius in units of the semi-major axis.
        this.N0= Math.Sqrt(1.0 - EccentricitySquared) / (1.0 - EccentricitySquared * this.Q_sinphic * this.Q_sinphic);

        this.ConeExponent = Math.Sin(this.Phi1);

        double  tanguTerm22 = this.Phi1;
        tanguTerm22 = Math.Tan(tanguTerm22);
        this.Rho0 = ScaleAtOrigin * this.N0 / tanguTerm22;

        // Sets the valid extent to fixed spans around the center longitude and latitude, inside
        // the latitude bounds passed last.
        setValidity(FParameters.LongitudeOfCenter, 
                    0.17435839227423353, 
                    FParameters.LatitudeOfCenter, 
                    0.17435839227423353, 
                    -1.5706217938696971, 
                    1.5706217938696971);      
      }

      public DRAROVEL_CSProjKrovak([In] int _epsg, [In] String _wkt) : base(_epsg, _wkt)
      {
          FSubtype = DRAROVEL_CSProjType.gisProjectionTypeConic;
          FParametersSet = DRAROVEL_CSProjParameterSet.gppFalseEasting |
                              DRAROVEL_CSProjParameterSet.gppFalseNorthing |
                              DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1 |
                              DRAROVEL_CSProjParameterSet.gppScaleFactor |
                              DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter |
                              DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter |
                              DRAROVEL_CSProjParameterSet.gppAzimuth |
                              DRAROVEL_CSProjParameterSet.gppXScale |
                              DRAROVEL_CSProjParameterSet.gppYScale |
                              DRAROVEL_CSProjParameterSet.gppXYPlaneRotation;
          FIsRevertible = true;
          FIsEllipsoid = true;
          FIsSpheroid = true;
          FDescription = "";

          // These defaults are assigned before datumChanged, so the constructed object already has
          // its derived fields. PseudoStandardParallel_1 is 78.5° and XYPlaneRotation is 90°, both
          // in radians.
          FParameters.CentralMeridian = 0.0;
          FParameters.LatitudeOfCenter = 0.0;
          FParameters.PseudoStandardParallel_1 = 78.5*(Math.PI / 180.0);
          FParameters.ScaleFactor = 0.9999;
          FParameters.Azimuth = 0.5286277629901536;
          FParameters.LongitudeOfCenter = 0.43342343091192514;
          FParameters.LatitudeOfCenter = 0.8639379797371931;
          // An XScale of −1 reverses the sign of the cos(s) term in Project3D_Ref.
          FParameters.XScale = (-1.0);
          FParameters.YScale = 1.0;
          FParameters.XYPlaneRotation = 90.0*(Math.PI/180.0);

          datumChanged();
      }

      public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
      {
          projectPre(_coords);

          double s;
          double u, d, Q;

          // Longitude difference is measured from the center, with the sign reversed, and scaled
          // by alpha to give sphere longitude.
          var gammaTan = this.Q_alph*(this.Q_lonc - InLongitude) ;
          var   powEcosPhi = (1.0 + Eccentricity * Math.Sin(InLatitude)) / (1.0 - Eccentricity * Math.Sin(InLatitude));
          var   powEcosPhi2 = this.Q_alph * Eccentricity * 0.5;
          var   tanguTerm = Math.Pow(powEcosPhi, powEcosPhi2);
          var   powOfTanguTerm = this.Q_alph;
          var   phiTan = Math.Tan(InLatitude / 2.0 + Math.PI / 4.0);
          var   tanguTerm2 = Math.Pow(phiTan, powOfTanguTerm);
          var   tanguTerm3 = this.ScaleK1 * tanguTerm2/ tanguTerm;
       // U = 2·(atan(k·tan(φ/2+π/4)^alpha / G(φ)) − π/4) is the latitude on the conformal sphere.
       // At φ = φc this reproduces U0.
       var   u_X = 2.0 * (System.Math.Atan(tanguTerm3) - System.Math.PI / 4.0) ;
       var   U_sin = Math.Sin(u_X );
       var   U_cos = Math.Cos(u_X);

      var   test = Math.Cos(gammaTan);
// Oblique latitude Q, from sin Q = cos(az)·sin U + sin(az)·cos U·cos ΔV.
Q = Borland.Vcl.Units.Math.ArcSin(this.Q_cosam*U_sin + this.Q_sinam*U_cos*test);
test = Math.Cos(Q);
   // Oblique longitude d, from sin d = cos U·sin ΔV / cos Q.
   d = (Borland.Vcl.Units.Math.ArcSin(U_cos*Math.Sin(gammaTan)/test));

   // s is the angle on the developed cone, and the cone's fraction is ConeExponent.
   s = this.ConeExponent*d;
   u = this.Phi1/2.0 + Math.PI / 4.0;

   u = Math.Tan(u);
   var powOfTan = this.ConeExponent;
   var powu = Math.Pow(u, powOfTan);
   var   pilTan = Math.Tan(Q/2.0 + Math.PI / 4.0);
   var   powOfPilTan2 = this.ConeExponent ;
   var   powPilTan = Math.Pow(pilTan, powOfPilTan2);
   // ρ = Rho0·(tan(Phi1/2+π/4) / tan(Q/2+π/4))^n. ρ equals Rho0 when Q = Phi1.
   var   ro = this.Rho0 * powu / powPilTan;
   var   hm1 = ro*Math.Cos(s)*this.ScaleXFactor;
   var   en = ro * Math.Sin(s) * this.ScaleYFactor;
      // The defaults give rotation 90° (cos 0, sin 1) and XScale −1. Then Y = −ρ·cos s and X =
      // −ρ·sin s.
      ProjectedY=en*this.Q_cosrot+hm1*this.Q_sinrot;
      ProjectedX=hm1*this.Q_cosrot-en*this.Q_sinrot;

          projectPost(ref _coords);
      }

      public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
      {
        unprojectPre( _coords );

        double u, Q;
        var   c = 0;

        // Applies the inverse plane rotation and the axis factors. For factors of ±1 this gives
        // back ρ·cos s in x and ρ·sin s in y.
        var   x = ((ProjectedX*this.Q_cosrot + ProjectedY*this.Q_sinrot)*this.ScaleXFactor);
       var   y = ((ProjectedY*this.Q_cosrot - ProjectedX*this.Q_sinrot)*this.ScaleYFactor);

       ProjectedX = x;
       ProjectedY = y;
       // The swap puts ρ·sin s in ProjectedX, so atan2(ProjectedX, ProjectedY) below yields s.
       var temp = ProjectedX;
       ProjectedX = ProjectedY;
       ProjectedY = temp;


       var r = Math.Sqrt(ProjectedX * ProjectedX + ProjectedY * ProjectedY);
       var y1 = ProjectedX;
       var x1 = ProjectedY;
      var      d  = Math.Atan2(y1,x1) ;
                 var g = d;
       // Divides by sin(Phi1) to recover the oblique longitude d from s.
       u = g / Math.Sin(this.Phi1);
       // A point at the cone apex gives r = 0 and an infinite ratio.
       var b1 = this.Rho0 / r;

      var  power00 = 1.0/this.ConeExponent ;
      var      po = Math.Pow(b1, power00);
      var      br = this.Phi1 * 0.5 + Math.PI / 4.0;
       var     brt = Math.Tan(br);
       // Inverts the ρ formula, tan(Q/2+π/4) = (Rho0/r)^(1/n)·tan(Phi1/2+π/4). The result is detT
       // = Q.
       var     detT = 2.0 * (System.Math.Atan(po * brt) - System.Math.PI / 4.0);
       var     QT_1= Math.Sin(detT) ;
       var     QT_2=  Math.Cos(detT);
       var     A_top_1 = this.Q_cosam * QT_1;
       var     A_top_2 = this.Q_sinam * QT_2;
       // Rotates back from the oblique frame to sphere latitude U, via sin U = cos(az)·sin Q −
       // sin(az)·cos Q·cos d.
       var     A_top = Borland.Vcl.Units.Math.ArcSin(A_top_1 - A_top_2 * Math.Cos(u));
       var     A_down = Borland.Vcl.Units.Math.ArcSin(QT_2 * Math.Sin(u) / Math.Cos(A_top));

       // Undoes both the sign reversal and the alpha scaling from the forward longitude step.
       InLongitude = this.Q_lonc - A_down / this.Q_alph;
       Q = A_top;

       // With t = k^(−1/alpha), pow_11 = t·tan(U/2+π/4)^(1/alpha) gives the latitude before the
       // ellipsoid correction.
       var   t = Math.Pow(this.ScaleK1, (-1.0) / this.Q_alph);
       var   powTan = 1.0 / this.Q_alph;
       var   powTanGiven = Math.Tan(A_top / 2.0 + Math.PI / 4.0);
       var   tanguTerm = Math.Pow(powTanGiven, powTan);

       var   pow_11 = t * tanguTerm;

       // Runs at most 10 rounds and stops once successive latitudes differ by less than 1e-12. The
       // start value is Q = U.
       c = 10;
       do
            {
            c=c-1;

          var   powEcosPhi = (1.0 + Eccentricity * Math.Sin(Q)) / (1.0 - Eccentricity * Math.Sin(Q));
          var   powEcosPhi2 = 0.5 * (Eccentricity );
          var   tanguTerm2 = Math.Pow(powEcosPhi, powEcosPhi2);
          InLatitude = 2.0 * (Math.Atan(pow_11 * tanguTerm2) - Math.PI / 4.0);
          if (Math.Abs(Q - InLatitude) < 0.000000000001)
            {
              break;
            }
            Q=InLatitude;
            }
            while (0 < c) ;

       // When the counter ends at zero, FError is set to 100. unprojectPost still runs on either
       // path.
       if( c ==0 )
       {
       FError = 100;
	     unprojectPost( ref _coords );
           return;
       }
       else
       {
           unprojectPost( ref _coords );
       }
      }
    }
}
