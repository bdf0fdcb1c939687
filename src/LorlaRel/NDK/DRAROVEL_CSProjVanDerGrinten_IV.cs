/*
 * Van der Grinten (IV) on a sphere, forward only, plus its descriptor. The transform handles the
 * equator and the central meridian or poles as closed forms. Elsewhere, it builds an auxiliary
 * latitude term r and a longitude term x2, solves a quadratic for x, and derives y from x. Signs
 * are applied last. The math sits between projectPre and projectPost on the base fields.
 */
namespace LorlaRel.NDK
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;

  #region DRAROVEL_CSProjVanDerGrinten_IV
  /// <summary>
  ///   Van der Grinten (IV) projection.
  /// </summary>
  public class DRAROVEL_CSProjVanDerGrinten_IV : DRAROVEL_CSProjAbstract
  {
    protected internal int Q_mode;

    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void datumChanged()
    {
      base.datumChanged();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjVanDerGrinten_IV( int _epsg,  string  _wkt ) 
      : base(_epsg, _wkt)
    {
      FSubtype = DRAROVEL_CSProjType.gisProjectionTypeMiscellanous;
      FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian
                       | DRAROVEL_CSProjParameterSet.gppFalseEasting
                       | DRAROVEL_CSProjParameterSet.gppFalseNorthing;
      FIsRevertible = false;
      FIsEllipsoid = false;
      FIsSpheroid = true;
      FDescription = "";

      Q_mode = 0 ;
      datumChanged();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      double grs, p;
      double x1, x2, x3, di, q, r, s;

      projectPre(_coords) ;
      // On the equator x is the longitude itself and y is 0.
      if (System.Math.Abs(InLatitude) < 1e-10) {
        ProjectedX = (InLongitude);
        ProjectedY = 0;
      }
      else if (System.Math.Abs(InLongitude) < 1e-10 || (System.Math.Abs(System.Math.Abs(InLatitude) - 1.5707963267948966) < 1e-10)) {
        ProjectedX = (0);
        ProjectedY = (InLatitude);
      }
      else {
        // x1 is |latitude| scaled so that a pole gives 1, and p is its square. Both poles are
        // excluded above, so the x1 − 1 divisor below is never 0.
        x1 = System.Math.Abs(0.6366197723675814 * InLatitude);
        p = (x1 * x1);
        r = 0.5 * (x1 * (8.0 - x1 * (2.0 + p)) - 5.0) / (p * (x1 - 1.0));
        di = (r * r);
        // x2 starts as λ scaled like the latitude, then t + 1/t. Since |t + 1/t| ≥ 2 for any
        // nonzero t, x2² − 4 is never negative.
        x2 = (0.6366197723675814 * InLongitude);
        x2 = (x2 + 1.0 / x2);
        x2 = Borland.Delphi.Units.System.Sqrt(x2 * x2 - 4.0);
        // For |λ| under the scaled value 1.5707963267948966, x2 is made negative. This selects the
        // other sign of the root in the quadratic below.
        if ((System.Math.Abs (InLongitude) - 1.5707963267948966) <0)
          x2 = -x2;
        grs = x2 * x2;
        x3 = (x1 + r);
        x3 *= x3;
        s = x1 + 3.0 * r;
        s *= s;
        // q is the discriminant of the quadratic for x3, and x3 is the root scaled back by
        // 1.5707963267948966.
        q = (x3 * (p + di * grs - 1.0) + (1.0 - p) * (p * (s + 4.0 * di) + di * (12.0 * x1 * r + 4.0 * di)));
        x3 = (x2 * (x3 + di - 1.0) + 2.0 * Borland.Delphi.Units.System.Sqrt(q)) / (4.0 * x3 + grs);
        ProjectedX = (1.5707963267948966 * x3);
        ProjectedY = (1.5707963267948966 * Borland.Delphi.Units.System.Sqrt(1.0 + x2 * System.Math.Abs(x3) - x3 * x3));
        // x and y are computed for absolute values and given their signs here.
        if (InLongitude < 0) ProjectedX = -ProjectedX;
        if (InLatitude < 0) ProjectedY = -ProjectedY;
      }
      projectPost(ref _coords) ;
      return;
    }
    
    [CLSCompliant(false), ComVisible(false)]
    public class VanDerGrintenIVFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public VanDerGrintenIVFactory()
      {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjVanDerGrinten_IV).TypeHandle;
        FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
      }
      public static VanDerGrintenIVFactory Instance350 = new VanDerGrintenIVFactory();
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateAbstract( int _epsg,  string  _wkt )
      {
        object a;
        a = new DRAROVEL_CSProjVanDerGrinten_IV (_epsg, _wkt);
        return a;
      }
    }
    
  }
  #endregion DRAROVEL_CSProjVanDerGrinten_IV
}
