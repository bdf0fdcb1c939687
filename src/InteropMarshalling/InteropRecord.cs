/*
 * Sequential struct of an int and two strings; its static constructor runs runtime initialization,
 * then forces another type's static constructor.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace InteropMarshalling
{
  [StructLayout(LayoutKind.Sequential, Pack = 8)]
  internal struct InteropRecord
  {
    public int Code;
    public string Label;
    /// <summary>
    /// Sits after Label in declaration order.
    /// </summary>
    public string Source;

    [MethodImpl(MethodImplOptions.NoInlining)]
    static InteropRecord()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileS57).TypeHandle);
    }
  }
}
