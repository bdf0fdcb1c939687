/*
 * Forces, on first use of GisStringFormat, runtime initialization and the class constructors of
 * the listed dependency types in order, then calls the empty EmptyInitializer.
 */
using System;
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK.Units
{
    public sealed class GisStringFormat
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GisStringFormat() {
            Bootstrap.RuntimeInitializer.Initialize();
            // Called from inside its own class constructor, this returns without running it again,
            // because the runtime treats the type's initialization as already in progress.
            RuntimeHelpers.RunClassConstructor(typeof(GisStringFormat).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            EmptyInitializer() ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void EmptyInitializer() {
        }
    }
}
