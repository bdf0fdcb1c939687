/*
 * Groups a list reference, an index, an alignment value and a scratch integer, and its static
 * constructor first forces the Controls unit's class constructor to run.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl
{
  [StructLayout(LayoutKind.Auto)]
  public struct TAlignInfo
  {
    public TList AlignList;
    public int ControlIndex;
    public TAlign Align;
    public int Scratch;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TAlignInfo()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls ).TypeHandle);
    }
    
  }
}
