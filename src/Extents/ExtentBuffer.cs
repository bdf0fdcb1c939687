/*
 * Lays out four doubles in sequence so setUp can size a byte buffer for the OGR extent with sizeof
 * and name its bounds. Its static constructor runs the bootstrap and the GisLayerOGR class
 * constructor first.
 */
using System;
using System.Runtime.InteropServices;

namespace Extents
{
  [System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8)]
  internal struct ExtentBuffer
  {
    public Double XMin ;
    public Double XMax ;
    public Double YMin ;
    public Double YMax ;

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static ExtentBuffer()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
        typeof( LorlaRel.NDK.Units.GisLayerOGR ).TypeHandle
      );
    }
  } ;
}
