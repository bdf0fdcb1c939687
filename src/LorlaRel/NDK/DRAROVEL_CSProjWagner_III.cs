/*
 * Wagner III on a sphere, with forward and inverse transforms, plus its descriptor. datumChanged
 * derives the x scale Q_C_x from standard parallel 1 and sets the validity range. Both transforms
 * read that cached factor, so a changed standard parallel takes effect only after datumChanged
 * runs. y is the latitude itself, and x is the longitude scaled by Q_C_x·cos(2φ/3).
 */
namespace LorlaRel.NDK
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;

  #region DRAROVEL_CSProjWagner_III
  /// <summary>
  ///   Wagner III projection.
  /// </summary>
  public class DRAROVEL_CSProjWagner_III : DRAROVEL_CSProjAbstract
  {
    /// <summary>
    ///   Cx
    /// </summary>
    protected internal double Q_C_x;

    /// <summary>
    /// Recomputed on every datum change. The constructor also calls it, so Q_C_x is set before the
    /// first transform.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void datumChanged()
    {
      double t;

      base.datumChanged();
      t = FParameters.StandardParallel_1;
      // Q_C_x = cos(t)/cos(2t/3). For example, t=0 gives 1, so x = λ·cos(2φ/3).
      Q_C_x = Borland.Delphi.Units.System.Cos(t) / Borland.Delphi.Units.System.Cos(2 * t * 1.0 / 3.0);
      setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjWagner_III( int _epsg,  string  _wkt ) 
      : base(_epsg, _wkt)
    {
      FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
      FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian
                       | DRAROVEL_CSProjParameterSet.gppFalseEasting
                       | DRAROVEL_CSProjParameterSet.gppFalseNorthing
                       | DRAROVEL_CSProjParameterSet.gppStandardParallel_1;
      FIsRevertible = true;
      FIsEllipsoid = false;
      FIsSpheroid = true;
      FDescription = "";

      datumChanged();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Project3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      projectPre(_coords) ;
      // At the equator, x = Q_C_x·λ. At the parallel t, cos(2t/3) cancels, and x = λ·cos(t).
      ProjectedX = Q_C_x * InLongitude * Borland.Delphi.Units.System.Cos(0.6666666666666666 * InLatitude);
      ProjectedY = InLatitude;
      projectPost(ref _coords) ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      unprojectPre(_coords) ;
      InLatitude = ProjectedY;
      // The inverse of the line above: the latitude is y, and the longitude is recovered by
      // dividing x by the same factor at that latitude.
      InLongitude = (ProjectedX / (Q_C_x * Borland.Delphi.Units.System.Cos(0.6666666666666666 * InLatitude)));
      unprojectPost(ref _coords) ;
    }
    
    [CLSCompliant(false), ComVisible(false)]
    public class WagnerIIIFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public WagnerIIIFactory()
      {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjWagner_III).TypeHandle;
        FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
      }
      /// <summary>
      /// Created once, at type initialisation, with Instance270 as parent.
      /// </summary>
      public static WagnerIIIFactory Instance354 = new WagnerIIIFactory();
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateAbstract( int _epsg,  string  _wkt )
      {
        object a;
        a = new DRAROVEL_CSProjWagner_III (_epsg, _wkt);
        return a;
      }
    }
    
  }
  #endregion DRAROVEL_CSProjWagner_III
}
