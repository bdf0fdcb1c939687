/*
 * Declares a sequentially laid-out value record holding an integer id, a label and an extent; its
 * static constructor runs GisLayerVPF's class initialization first.
 */
namespace VpfTiles {
  using System;
  using System.Runtime.InteropServices;

  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;

  /// <summary>
  ///   Private class.
  /// </summary>
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential,Pack=8)]
  internal unsafe struct LayerItem
  {
    public System.Int32 Id;
    public System.String Label;
    public LorlaRel.NDK.DRAROVEL_Extent Bounds;
    static LayerItem()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVPF).TypeHandle);
    }
  }
}
