/*
 * Van der Grinten (II) on a sphere, forward only (FIsRevertible is false and no inverse is
 * overridden here), plus its descriptor. Q_mode selects between two forward formulas. This class
 * sets it to 0, while the Van der Grinten (III) subclass sets it to 1 and reuses the same
 * Project3D_Ref. As elsewhere, the math runs between projectPre and projectPost on the base
 * InLatitude/InLongitude and ProjectedX/ProjectedY fields.
 */
namespace LorlaRel.NDK
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;

  #region DRAROVEL_CSProjVanDerGrinten_II
  /// <summary>
  ///   Van der Grinten (II) projection.
  /// </summary>
  public class DRAROVEL_CSProjVanDerGrinten_II : DRAROVEL_CSProjAbstract
  {
    /// <summary>
    /// Formula switch: 1 uses the simpler form, and any other value falls through to the general
    /// form.
    /// </summary>
    protected internal int Q_mode;

    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void datumChanged()
    {
      base.datumChanged();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjVanDerGrinten_II( int _epsg,  string  _wkt ) 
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
      double x1, f, x2, y2, a2 ;

      projectPre(_coords) ;
      // x1 is |latitude| scaled so that a pole gives 1.
      x1 = System.Math.Abs(0.6366197723675814 * InLatitude);
      f = (1.0 - x1 * x1);
      // f = sqrt(1 − x1²) is clamped to 0 when the latitude lies beyond a pole, which avoids a
      // NaN.
      if (f < 0) f = 0;
      else f = Borland.Delphi.Units.System.Sqrt(f);
      // On the central meridian x is 0 and y = π·x1/(1 + f), signed by latitude. At a pole, x1=1
      // and f=0, so y=±π.
      if (System.Math.Abs(InLongitude) < 1e-10) {
        ProjectedX = 0;
        if (InLatitude < 0)
          ProjectedY = (3.141592653589793 * -x1 / (1.0 + f));
        else
          ProjectedY = (3.141592653589793 * x1 / (1.0 + f));
        projectPost(ref _coords) ;
        return ;
      }
      // x2 is half of |π/λ − λ/π|. The branch above keeps λ away from 0.
      x2 = 0.5 * System.Math.Abs(3.141592653589793 / InLongitude - InLongitude / 3.141592653589793);
      if (Q_mode==1) {
        y2 = x1 / (1.0 + f);
        ProjectedX = (3.141592653589793 * (Borland.Delphi.Units.System.Sqrt (x2 * x2 + 1.0 - y2 * y2) - x2));
        ProjectedY = 3.141592653589793 * y2;
      }
      else
      {
        a2 = ((f * Borland.Delphi.Units.System.Sqrt(1.0 + x2 * x2) - x2 * f * f) / (1.0 + x2 * x2 * x1 * x1));
        ProjectedX = (3.141592653589793 * a2);
        // The 1e-10 keeps the square-root argument from going slightly negative through rounding.
        ProjectedY = 3.141592653589793 * Borland.Delphi.Units.System.Sqrt(1.0 - a2 * (a2 + 2.0 * x2) + 1e-10);
      }
      // Both results are computed for absolute values and given their signs here.
      if (InLongitude < 0) ProjectedX = -ProjectedX;
      if (InLatitude < 0) ProjectedY = -ProjectedY;
      projectPost(ref _coords) ;
      return ;
    }
    
    [CLSCompliant(false), ComVisible(false)]
    public class VanDerGrintenIIFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public VanDerGrintenIIFactory()
      {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjVanDerGrinten_II).TypeHandle;
        FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
      }
      /// <summary>
      /// Shared instance, also used as the parent of the Van der Grinten (III) descriptor.
      /// </summary>
      public static VanDerGrintenIIFactory Instance348 = new VanDerGrintenIIFactory();
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateAbstract( int _epsg,  string  _wkt )
      {
        object a;
        a = new DRAROVEL_CSProjVanDerGrinten_II (_epsg, _wkt);
        return a;
      }
    }
    
  }
  #endregion DRAROVEL_CSProjVanDerGrinten_II
}
