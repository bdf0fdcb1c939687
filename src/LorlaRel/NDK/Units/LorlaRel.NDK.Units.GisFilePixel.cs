/*
 * Forces the static initialization of a fixed list of units the first time GisFilePixel is
 * touched, then calls an empty hook. The static constructor does all the work. InitializeFilePixel
 * is the public entry point: calling it from outside is what triggers that constructor on first
 * use.
 */
using System;
using Borland.Delphi.Units;
using Interop;
using Borland.Vcl.Units;

namespace LorlaRel.NDK.Units
{
    /// <summary>
    ///   Dummy, used to provide GisFilePixel class for project file.
    /// </summary>
    public sealed class GisFilePixel
    {
        #region unit .Create / .Destroy

        private static class FilePixelHolder
        {
            private static DRAROVEL_FilePixel filePixel;
        }

        #region unit .Create / .Destroy
        /// <summary>
        /// The runtime runs this constructor at most once, before the first access to any static
        /// member of GisFilePixel. The order of the calls below decides which units are ready
        /// before InitializeFilePixel runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisFilePixel()
        {
            // Called ahead of every unit constructor, so whatever it sets up is in place before
            // any of them starts.
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisFilePixel).TypeHandle);
            // RunClassConstructor runs a type's static constructor only if it has not run yet, so
            // units already initialized elsewhere are not run a second time.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsSystems).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsMapInfo).TypeHandle);
            // Runs last, after every listed unit has been initialized.
            InitializeFilePixel();
        }
        #endregion unit .Create / .Destroy

        /// <summary>
        /// The body is empty, so the call has no effect of its own beyond making the static
        /// constructor above run the first time it is reached.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeFilePixel()
        {
        }
        #endregion unit .Create / .Destroy
    }
}
