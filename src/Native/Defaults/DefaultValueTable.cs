/*
 * Holds a static table of three integers, 1, 6 and 3, built once when the type initializes after
 * the Forms unit's class constructor runs; the struct itself has no instance data.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace Native.Defaults
{
  [StructLayout(LayoutKind.Sequential, Size = 1, Pack = 1)]
  internal struct DefaultValueTable
  {
    internal readonly static int[] Values;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DefaultValueTable()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms ).TypeHandle);
      Values = new int[3]{1, 6, 3};
    }
    
  }
}
