/*
 * Sets up the GisLayerPixelSql unit on first use: the bootstrap, then the Delphi System, VCL
 * Classes and GisLayerPixel class constructors, then the empty Initialize.
 */
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
       public sealed class GisLayerPixelSql 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static GisLayerPixelSql() {
              Bootstrap.RuntimeInitializer.Initialize();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelSql).TypeHandle);
              // GisLayerPixelStore2 forces this type in its own list, so GisLayerPixel is ready
              // before that unit's constructor finishes.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);Initialize();
       }

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void Initialize(){}
      } // class

} // namespace LorlaRel.NDK.Units
