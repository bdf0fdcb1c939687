/*
 * Registers the ADO-backed pixel store layer with GisRegistredLayers when the type is first used.
 * The static constructor runs the bootstrap and forces its dependencies, including
 * GisRegistredLayers and both store units. It then calls RegisterPixelStoreAdoLayer in place of an
 * empty Initialize.
 */
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
       public sealed class GisLayerPixelStoreAdo2 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static GisLayerPixelStoreAdo2() {
              Bootstrap.RuntimeInitializer.Initialize();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelStoreAdo2).TypeHandle);
              // GisRegistredLayers comes before the final call, so the registry's own class
              // constructor has finished before RegisterLayer is used. GisFilePixelStore2 at the
              // end is already initialized through GisLayerPixelStore2's list and returns at once.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelStore2).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStoreAdo2).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStore2).TypeHandle);RegisterPixelStoreAdoLayer();
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void RegisterPixelStoreAdoLayer(){
            // Passes three resource strings looked up by id and the StoreAdo2ClassInfo instance.
            // It also passes flags marking a pixel layer in server format, with read, write and
            // create combined by bitwise OR.
            GisRegistredLayers.RegisterLayer(
					Strings.ResourceStrings.ResolveString(800218),
					Strings.ResourceStrings.ResolveString(800238),
					DRAROVEL_LayerPixelStoreAdo2.StoreAdo2ClassInfo.Instance397,				
					Strings.ResourceStrings.ResolveString(800280),
					DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypePixel,				
					DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer,
					DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead
						| DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite
						| DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate,					
					true);
        }
      } // class

} // namespace LorlaRel.NDK.Units
