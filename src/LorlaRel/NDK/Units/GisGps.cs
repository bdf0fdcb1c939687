/*
 * Sets up the GPS unit. Its static constructor runs the runtime bootstrap and forces the Delphi
 * System unit, native interop, and the VCL Graphics, Classes, SysUtils and Math units. It also
 * forces the GisBaseObject, GisDefs and GisResource units, then calls InitializeGps. A private
 * nested class keeps fields of the types DRAROVEL_GpsNmea, DRAROVEL_GpsNmeaEvent and
 * DRAROVEL_GpsNmeaEventArgs.
 */
namespace LorlaRel.NDK.Units
{
    using System;
    using System.Web;

    using System.Runtime;             // Class attributes
    using System.Reflection;          // MethodInfo
    using System.Runtime.CompilerServices;   // MethodImpl

    using System.Windows.Forms;
    using System.Drawing;
    using System.Security.Cryptography;

    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    public sealed class GisGps
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisGps()
        {
            // Bootstrap first, so the forced units below start on a prepared runtime.
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGps).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            // The Gis units come after the VCL units, so the VCL units' static constructors have
            // already run by the time these start.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            // Runs only after all units above have been forced.
            InitializeGps();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeGps()
        {
        }

        private sealed class GpsHandlers
        {
            private DRAROVEL_GpsNmeaEventArgs nmeaEventArgs;
            private DRAROVEL_GpsNmeaEvent nmeaEvent;
            private DRAROVEL_GpsNmea gpsNmea;
        }
    }
}
