/*
 * Initializes the DBXpress unit on first use. Its static constructor runs the runtime bootstrap,
 * makes sure the Borland.Delphi.Units.System class constructor has run, and ends with the empty
 * InitializeDbxpress, which outside code can call just to trigger this sequence.
 */
namespace Borland.Vcl.Units
{
       public sealed class DBXpress 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static DBXpress() {
              Bootstrap.RuntimeInitializer.Initialize();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXpress).TypeHandle);
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);InitializeDbxpress();
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void InitializeDbxpress(){}
      } // class

} // namespace Borland.Vcl.Units
