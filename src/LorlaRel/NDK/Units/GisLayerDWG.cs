/*
 * Gives the DWG layer unit a static constructor that initializes the runtime, forces the static
 * constructors of the units it depends on, and then registers the layer. The first access to
 * GisLayerDWG starts this sequence.
 */
namespace LorlaRel.NDK.Units
{
   #region GisLayerDWG

   public sealed class GisLayerDWG
   {
      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static GisLayerDWG()
      {
         // This runs before any dependent class constructor, so those units start on an
         // initialized runtime.
         Bootstrap.RuntimeInitializer.Initialize();
         // run unit initialization section
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( GisLayerDWG ).TypeHandle );
         // Dependencies are forced in this order so each unit's initialization section has run
         // before RegisterLayer uses them. The runtime does not repeat a static constructor that
         // has already run or is still in progress.
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Borland.Delphi.Units.System ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Interop.NativeMethods ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.SysUtils ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Classes ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.Variants ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( GisDefs ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( GisResource ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( GisViewer ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( GisLayerVector ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( GisRegistredLayers ).TypeHandle );
         System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( GisFileDWG ).TypeHandle );
         // Registration comes last, after GisRegistredLayers and GisFileDWG have been initialized.
         RegisterLayer();
      }

      #region RegisterLayer

      [System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public static void RegisterLayer()
      {
         // The static constructor above also calls this, passing the shared Instance of
         // GisLayerDwgUnitClass to SelfRegisterLayer.
         Unit_GisLayerDWG.SelfRegisterLayer(Unit_GisLayerDWG.GisLayerDwgUnitClass.Instance);
      }

      #endregion

   }
   #endregion

}
