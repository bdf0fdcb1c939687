/*
 * Initializes the GisLayerPixelStore2 unit on first use. After the bootstrap, its static
 * constructor forces the class constructors of the runtime, drawing, viewer, pixel-layer and
 * coordinate-system units, then calls the empty Initialize.
 */
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
       public sealed class GisLayerPixelStore2 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static GisLayerPixelStore2() {
              Bootstrap.RuntimeInitializer.Initialize();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelStore2).TypeHandle);
              // Worked order: GisLayerPixel is forced before GisFilePixelStore2 and
              // GisLayerPixelSql. When GisLayerPixelSql's constructor asks for GisLayerPixel
              // again, it is already initialized and that call returns at once. GisFilePixelStore2
              // brings in its own longer chain, including JPEG, zlib and streams, before this unit
              // finishes.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixel).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStore2).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerPixelSql).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);Initialize();
       }

       /// <summary>
       /// Initialize does nothing itself; a call to it is just a static access that makes the
       /// runtime finish this type's constructor first.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void Initialize(){}
      } // class

} // namespace LorlaRel.NDK.Units
