using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Vcl.Units;

namespace Borland.Vcl{ 
   [StructLayout( LayoutKind.Auto )]
   public struct TSelection
   {
      public int StartPos;
      public int EndPos;

      [MethodImpl( MethodImplOptions.NoInlining )]
      static TSelection()
      {
         // The runtime is set up before the StdCtrls unit's class constructor is forced to run.
         Bootstrap.RuntimeInitializer.Initialize();
         RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.StdCtrls ).TypeHandle );
      }
   }
}
