/*
 * Wagner II on a sphere, with forward and inverse transforms, plus its descriptor. The forward
 * step first maps the latitude to an auxiliary angle, asin(0.88022·sin(0.8855·φ)). It uses that
 * angle for both x (scaled by longitude and its cosine) and y. The inverse undoes the steps in
 * reverse order. datumChanged sets the validity range after the base update.
 */
namespace LorlaRel.NDK
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;

  #region DRAROVEL_CSProjWagner_II
  /// <summary>
  ///   Wagner II projection.
  /// </summary>
  public class DRAROVEL_CSProjWagner_II : DRAROVEL_CSProjAbstract
  {
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void datumChanged()
    {
      base.datumChanged();
      setValidity(FParameters.CentralMeridian, 3.1414181206645937, 0, 1.5706217938696971);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjWagner_II( int _epsg,  string  _wkt ) 
      : base(_epsg, _wkt)
    {
      FSubtype = DRAROVEL_CSProjType.gisProjectionTypeCylindrical;
      FParametersSet = DRAROVEL_CSProjParameterSet.gppCentralMeridian
                       | DRAROVEL_CSProjParameterSet.gppFalseEasting
                       | DRAROVEL_CSProjParameterSet.gppFalseNorthing;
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
      // InLatitude is overwritten with the auxiliary angle. After this call, that field holds the
      // auxiliary value, not the input latitude.
      InLatitude = utAasin(0.88022 * Borland.Delphi.Units.System.Sin(0.8855 * InLatitude));
      ProjectedX = (0.92483 * InLongitude * Borland.Delphi.Units.System.Cos(InLatitude));
      ProjectedY = (1.38725 * InLatitude);
      projectPost(ref _coords) ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void Unproject3D_Ref(ref DRAROVEL_Point3D _coords)
    {
      unprojectPre(_coords) ;
      InLatitude = (ProjectedY / 1.38725);
      // The longitude must be taken from the auxiliary angle before the next line turns it back
      // into a latitude. Swapping the two lines would divide by the cosine of the wrong angle.
      InLongitude = (ProjectedX / (0.92483 * Borland.Delphi.Units.System.Cos(InLatitude)));
      // Inverts the auxiliary mapping: φ = asin(sin(aux)/0.88022)/0.8855.
      InLatitude = (utAasin(Borland.Delphi.Units.System.Sin(InLatitude) / 0.88022) / 0.8855);
      unprojectPost(ref _coords) ;
    }
    
    [CLSCompliant(false), ComVisible(false)]
    public class WagnerIIFactory : DRAROVEL_CSProjAbstract.ProjectionDescriptor
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public WagnerIIFactory()
      {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjWagner_II).TypeHandle;
        FClassParent = DRAROVEL_CSProjAbstract.ProjectionDescriptor.Instance270;
      }
      /// <summary>
      /// Created once, at type initialisation, with Instance270 as parent.
      /// </summary>
      public static WagnerIIFactory Instance353 = new WagnerIIFactory();
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateAbstract( int _epsg,  string  _wkt )
      {
        object a;
        a = new DRAROVEL_CSProjWagner_II (_epsg, _wkt);
        return a;
      }
    }
    
  }
  #endregion DRAROVEL_CSProjWagner_II
}
