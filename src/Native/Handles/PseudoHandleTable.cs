/*
 * Holds a static two-element array of native-sized integers built from -2 and -1 through
 * THandleHelper's implicit conversion, assigned once in the static constructor after the Forms
 * unit's class constructor runs.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace Native.Handles
{
  [StructLayout(LayoutKind.Sequential, Size = 1, Pack = 1)]
  internal struct PseudoHandleTable
  {
    internal readonly static nint[] Handles;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static PseudoHandleTable()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms ).TypeHandle);
      nint[] T1 = new nint[2];
      T1[0] = Borland.Vcl.THandleHelper.op_Implicit(-2);
      T1[1] = Borland.Vcl.THandleHelper.op_Implicit(-1);
      Handles = T1;
    }
    
  }
}
