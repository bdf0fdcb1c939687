/*
 * Acts as the load-time anchor for the GisFilePixelStore2 unit. Touching any static member runs a
 * static constructor that first calls the runtime bootstrap and then forces the class constructors
 * of the Delphi and VCL runtime units, followed by the JPEG, ADO, database, coordinate-system,
 * stream, zlib and parameter units. Initialize has no body; its only effect is that calling it
 * guarantees the constructor, and with it the whole chain, has completed.
 */
using System;
using LorlaRel.NDK;

namespace LorlaRel.NDK.Units
{
       public sealed class GisFilePixelStore2 
       {

       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       static GisFilePixelStore2() {
              // The bootstrap call comes before any dependency, so it has run before their
              // constructors execute.
              Bootstrap.RuntimeInitializer.Initialize();
              // This type's own constructor is already in progress on this thread, so the runtime
              // returns from this call without starting it again.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixelStore2).TypeHandle);
              // Each call runs that unit's class constructor if it has not yet run and does
              // nothing otherwise. A unit reached earlier through another unit's chain is
              // therefore not initialized twice, and the order here is the order in which units
              // not yet initialized come up.
              System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFileJPEG).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADOInt).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixel).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisZLibNet).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);Initialize();
       }

       /// <summary>
       /// NoInlining stops the JIT from inlining this empty method into its callers.
       /// </summary>
       [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
       public static void Initialize(){}
      } // class

} // namespace LorlaRel.NDK.Units
