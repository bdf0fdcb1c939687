/*
 * Declares a marshalled record like ExportEntry with seventeen fields: two extra trailing strings,
 * and the two flags typed as bool rather than string. Sequential layout with Pack = 8 makes
 * declaration order the native order. Its static constructor initializes the runtime and runs
 * GisImportProject's type initializer.
 */
using System.Runtime.InteropServices ;

namespace App.Interop.Project
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    struct ExportItem
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ExportItem()
      {
        Bootstrap.RuntimeInitializer.Initialize() ;
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( LorlaRel.NDK.Units.GisImportProject ).TypeHandle) ;
      }

      public string FileExtension ;
      public string Slot02 ;
      public string Slot03 ;
      public string Slot04 ;
      public string Slot05 ;
      public string Slot06 ;
      public string Slot07 ;
      public string Slot08 ;
      public string Slot09 ;
      public string Slot10 ;
      public string Slot11 ;
      public string Slot12 ;
      public string Slot13 ;
      /// <summary>
      /// A bool changes the native size and alignment at this position compared with ExportEntry's
      /// string flags.
      /// </summary>
      public bool IsFlagA ;
      public bool IsFlagB ;
      public string Slot16 ;
      public string Slot17 ;
    }
}
