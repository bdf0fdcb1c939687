/*
 * Makes sure a fixed set of other units is initialized before GisFile8211 is used. Its class
 * constructor runs the bootstrap initializer and forces the class constructors of the listed types
 * in order. It then calls InitializeFile, whose body is empty.
 */
using System.Runtime.CompilerServices;

using Borland.Delphi;
using Borland.Vcl.Units;


using GdiPlus = System.Drawing;

using LorlaRel.NDK;


namespace LorlaRel.NDK.Units
{
    public sealed class GisFile8211
    {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static GisFile8211()
        {
			Bootstrap.RuntimeInitializer.Initialize();
			// This type's class constructor is already running on this thread, so the runtime
			// returns from this call without running it a second time.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFile8211).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // Runs last, after every listed dependency has been initialized, so anything added to
            // InitializeFile can rely on those types being ready.
            InitializeFile();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static public void InitializeFile()
        {
        }
    }
}
