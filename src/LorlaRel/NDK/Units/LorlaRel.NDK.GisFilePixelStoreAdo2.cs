/*
 * Initializes the GisFilePixelStoreAdo2 unit on first use. It runs the bootstrap and then the
 * class constructors of its dependencies, among them GisFilePixelStore2 and GisDbADO, before
 * calling its empty Initialize.
 */
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
       public sealed class GisFilePixelStoreAdo2 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static GisFilePixelStoreAdo2() {
              Bootstrap.RuntimeInitializer.Initialize();
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStoreAdo2).TypeHandle);
              // GisFilePixelStore2 is forced before GisDbADO and GisDb, and GisFilePixelStore2's
              // own list already includes GisDb. By the time GisDb is reached here it is already
              // initialized, so that later call has nothing left to run.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStore2).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbADO).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisIni).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);Initialize();
       }

       /// <summary>
       /// The body is empty; a call from outside matters only as a static access that makes the
       /// runtime finish this type's constructor first.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void Initialize(){}
      } // class

} // namespace LorlaRel.NDK.Units
