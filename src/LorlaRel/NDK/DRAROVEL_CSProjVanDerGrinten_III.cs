/*
 * Van der Grinten (III) as a subclass of the (II) projection. It inherits the forward transform
 * unchanged and only switches Q_mode to 1, so y = π·x1/(1 + f) and x is derived from it. Like its
 * parent, it has no inverse here and is marked not revertible. Its descriptor chains to the (II)
 * descriptor rather than to the root.
 */
namespace LorlaRel.NDK
{
  using System;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using LorlaRel.NDK;

  #region DRAROVEL_CSProjVanDerGrinten_III
  /// <summary>
  ///   Van der Grinten (III) projection.
  /// </summary>
  public class DRAROVEL_CSProjVanDerGrinten_III : DRAROVEL_CSProjVanDerGrinten_II
  {
    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override void datumChanged()
    {
      base.datumChanged();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public DRAROVEL_CSProjVanDerGrinten_III( int _epsg,  string  _wkt ) 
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
      // The base constructor has already set Q_mode to 0 and run datumChanged. This later
      // assignment wins, and datumChanged runs again with the final flags.
      Q_mode = 1 ;
      datumChanged();
    }
  
    [CLSCompliant(false), ComVisible(false)]
    public class VanDerGrintenIIIFactory : DRAROVEL_CSProjVanDerGrinten_II.VanDerGrintenIIFactory
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      public VanDerGrintenIIIFactory()
      {
        FInstanceTypeHandle = typeof( DRAROVEL_CSProjVanDerGrinten_III).TypeHandle;
        // Parent is the (II) descriptor instance, not Instance270.
        FClassParent = DRAROVEL_CSProjVanDerGrinten_II.VanDerGrintenIIFactory.Instance348;
      }
      public static VanDerGrintenIIIFactory Instance349 = new VanDerGrintenIIIFactory();
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override object CreateAbstract( int _epsg,  string  _wkt )
      {
        object a;
        a = new DRAROVEL_CSProjVanDerGrinten_III (_epsg, _wkt);
        return a;
      }
    }
    
  }
  #endregion DRAROVEL_CSProjVanDerGrinten_III
}
