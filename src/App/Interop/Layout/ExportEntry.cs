/*
 * Declares a marshalled record of fifteen string fields. Sequential layout with 8-byte packing
 * fixes the field order, so reordering or inserting fields changes the native layout. The static
 * constructor prepares the runtime and runs GisImportProject's type initializer before the struct
 * is first used.
 */
using System.Runtime.InteropServices ;

namespace App.Interop.Layout
{
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    struct ExportEntry
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ExportEntry()
      {
        // The runtime is initialized before the other type's class constructor is forced to run.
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
      /// Unlike ExportItem, both flag fields here are strings.
      /// </summary>
      public string IsFlagA ;
      public string IsFlagB ;
    }
}
