/*
 * Sequential int-and-string struct whose static constructor runs runtime initialization, then
 * forces another type's static constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropLayouts
{
  [StructLayout(LayoutKind.Sequential, Pack = 8)]
  internal struct InteropHeader
  {
    public int Code;
    public string Label;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static InteropHeader()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      // Has no effect if already run.
      RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileS57).TypeHandle);
    }
  }
}
