/*
 * Van der Grinten (I) on a sphere, with a forward and an inverse transform, plus a descriptor that
 * builds instances. The constructor fills the base-class flags and parameter set, then calls
 * datumChanged, which refreshes the valid range. Both transforms read their input from the base
 * fields that projectPre or unprojectPre prepare, and fill the other pair (InLatitude/InLongitude
 * or ProjectedX/ProjectedY). They hand the result to projectPost or unprojectPost, which is called
 * on every exit. A point outside the formula's domain sets FError to 100 and still goes through
 * the post step.
 */
namespace LorlaRel.NDK
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;

  #region DRAROVEL_CSProjVanDerGrinten_I
  /// <summary>
  ///   Van der Grinten (I) projection.
  /// </summary>
  public class DRAROVEL_CSProjVanDerGrinten_I : DRAROVEL_CSProjAbstract
  {
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void datumChanged()
    {
      base.datumChanged();
      // Runs after the base update, so the validity range is recomputed each time the datum
      // changes and follows the current CentralMeridian.
      setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjVanDerGrinten_I( int _epsg,  string  _wkt ) 
      : base(_epsg, _wkt)
    {
      FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
      FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian
                       | DRAROVEL_CSProjParameterSet.gppFalseEasting
                       | DRAROVEL_CSProjParameterSet.gppFalseNorthing;
      FIsRevertible = true;
      FIsEllipsoid = false;
      FIsSpheroid = true;
      FDescription = "";

      // Called last, so the range is set only after the subtype and parameter flags above are in
      // place.
      datumChanged();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double al, al2, g, gs, x1, p ;

      projectPre(_coords) ;
      // p is |latitude| scaled so that a pole gives 1. For example, a latitude of π/4 gives 0.5.
      p = System.Math.Abs(InLatitude / 1.5707963267948966);
      // A value past the pole by no more than 1e-10 is clamped to 1. Anything further is rejected
      // with error 100.
      if ((p - 1e-10) > 1.0) {
        FError = 100 ;
        projectPost(ref _coords) ;
        return ;
      }
      else if (p > 1.0) p = 1.0 ;
      // On the equator the formula collapses: x equals the longitude and y is 0.
      if (System.Math.Abs(InLatitude) <= 1e-10) {
        ProjectedX = InLongitude;
        ProjectedY = 0;
      }
      else if (System.Math.Abs(InLongitude) <= 1e-10 || (System.Math.Abs(p - 1.0)) < 1e-10) {
        ProjectedX = 0;
        x1 = 0.5 * Borland.Vcl.Units.Math.ArcSin(p);
        ProjectedY = 3.141592653589793 * System.Math.Tan(x1);
        if (InLatitude < 0.0) ProjectedY = -ProjectedY;
      }
      else {
        // al is half of |π/λ − λ/π|. At λ=±π it is 0, and it grows without bound as λ nears 0,
        // which the branch above excludes.
        al = 0.5 * System.Math.Abs(3.141592653589793 / InLongitude - InLongitude / 3.141592653589793);
        al2 = al * al;
        g = Borland.Delphi.Units.System.Sqrt(1.0 - p * p);
        g = g / (p + g - 1.0);
        gs = g * g;
        // p is reused here. It now holds (g·(2/p − 1))², no longer the scaled latitude.
        p = g * (2.0 / p - 1.0);
        p = p * p;
        ProjectedX = (g - p);
        g = p + al2;
        // x is the root of a quadratic built from al, g and p, computed for |λ| and then given the
        // longitude's sign.
        ProjectedX = 3.141592653589793 * (al * ProjectedX + Borland.Delphi.Units.System.Sqrt (al2 * ProjectedX * ProjectedX - g * (gs - p))) / g;
        if (InLongitude < 0.0) ProjectedX = -ProjectedX;
        ProjectedY = (System.Math.Abs (ProjectedX / 3.141592653589793));
        // y² is formed as 1 − |x/π|·(|x/π| + 2·al). A result below −1e-10 is an error, and a
        // smaller negative value is clamped to 0.
        ProjectedY = (1.0 - ProjectedY * (ProjectedY + 2.0 * al));
        if (ProjectedY < -1e-10) {
          FError = 100 ;
          projectPost(ref _coords) ;
          return ;
        }
        if (ProjectedY < 0.0) ProjectedY = 0;
        else
          ProjectedY = (Borland.Delphi.Units.System.Sqrt (ProjectedY) *
          (InLatitude < 0.0 ? -3.141592653589793 : 3.141592653589793));
      }
      projectPost(ref _coords) ;
      return;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double c1, c, c2, c3, d, t;
      double al, a1, m, xx;
      double x2, r2, y2;

      // Works on |y| throughout, and the latitude sign is restored from ProjectedY at the end.
      unprojectPre(_coords) ;
      x2 = ProjectedX * ProjectedX;
      c = System.Math.Abs (ProjectedY);
      // On the equator the latitude is 0 and the longitude comes from x alone. An x within 1e-10
      // of 0 gives longitude 0, which avoids the division by x.
      if (c < 1e-10) {
        InLatitude = 0;
        d = x2 * x2 + 19.739208802178716 * (x2 + 4.934802200544679);
        if (System.Math.Abs (ProjectedX) <= 1e-10) InLongitude = 0;
        else
          InLongitude = 0.5 * (x2 - 9.869604401089358 + Borland.Delphi.Units.System.Sqrt(d)) / ProjectedX;
        unprojectPost(ref _coords) ;
        return ;
      }
      y2 = ProjectedY * ProjectedY;
      r2 = x2 + y2;
      c3 = r2 * r2;
      // c1, c2 and al are coefficients of a cubic in the latitude, built from x², y² and r² = x² +
      // y².
      c1 = -3.141592653589793 * c * (r2 + 9.869604401089358);
      c2 = c3 + 6.283185307179586 * (c * r2 +
      3.141592653589793 * (y2 + 3.141592653589793 * (c + 1.5707963267948966)));
      al = (c1 + 9.869604401089358 * (r2 - 3.0 * y2));
      a1 = 3.141592653589793 * c;
      al /= c2;
      m = (c1 / c2 - 1.0 / 3.0 * al * al);
      // The cubic is solved in trigonometric form: xx is 2·sqrt(−m/3) and d becomes the cosine
      // argument.
      xx = 2.0 * Borland.Delphi.Units.System.Sqrt(-1.0 / 3.0 * m);
      d = 0.07407407407407407 * al * al * al + (a1 * a1 - 1.0 / 3.0 * al * c1) / c2;
      d = (3.0 * d / (m * xx));
      t = System.Math.Abs(d);
      // A |d| beyond 1 by more than 1e-10 is an error. Within that tolerance, d is clamped so the
      // arccos yields 0 (positive d) or π (negative d).
      if (t - 1e-10 > 1.0) {
        FError = 100 ;
        unprojectPost(ref _coords) ;
        return ;
      }
      if (t > 1.0) {
        if (d > 0) d = 0;
        else d = 3.141592653589793;
      }
      else d = Borland.Vcl.Units.Math.ArcCos (d);
      // Picks the root at angle d/3 plus a fixed offset, scaled back by π. It is mirrored for
      // negative y.
      InLatitude = 3.141592653589793 * (xx * Borland.Delphi.Units.System.Cos ( d * 1.0 / 3.0 + 4.188790204786391) - 1.0 / 3.0 * al);
      if (ProjectedY < 0.0) InLatitude = -InLatitude;
      d = c3 + 19.739208802178716 * (x2 - y2 + 4.934802200544679);
      // x near 0 gives longitude 0. A non-positive discriminant d drops the square-root term, so
      // its value is never used.
      if (System.Math.Abs(ProjectedX) < 1e-10) InLongitude = 0;
      else if (d <= 0.0) InLongitude = 0.5 * (r2 - 9.869604401089358) / ProjectedX ;
      else InLongitude = 0.5 * (r2 - 9.869604401089358 + Borland.Delphi.Units.System.Sqrt(d)) / ProjectedX ;
      unprojectPost(ref _coords) ;
      return;
    }
    
    /// <summary>
    /// Descriptor that records the type handle and Instance270 as its parent. Instance347 is
    /// created once, at type initialisation, and CreateAbstract returns a new projection for each
    /// call.
    /// </summary>
    [CLSCompliant(false), ComVisible(false)]
    public class VanDerGrintenIFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public VanDerGrintenIFactory()
      {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjVanDerGrinten_I).TypeHandle;
        FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
      }
      public static VanDerGrintenIFactory Instance347 = new VanDerGrintenIFactory();
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateAbstract( int _epsg,  string  _wkt )
      {
        object a;
        a = new DRAROVEL_CSProjVanDerGrinten_I (_epsg, _wkt);
        return a;
      }
    }
    
  }
  #endregion DRAROVEL_CSProjVanDerGrinten_I
}
