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

    using Elrevia.Delphi.Units;
    using Elrevia.Vcl.Units;
    /// <summary>
    /// Unit wrapper for the GPS NMEA support; forces its dependencies to initialize first.
    /// </summary>
    public sealed class GisGps
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisGps()
        {
            // Runtime bootstrap comes before every dependent unit.
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGps).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            // Native interop and graphics come before the math and base object units.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            // Runs only after all listed units are initialized.
            InitializeGps();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeGps()
        {
        }

        /// <summary>
        /// Keeps typed references to the NMEA component, its event and its event arguments.
        /// </summary>
        private sealed class GpsHandlers
        {
            private DRAROVEL_GpsNmeaEventArgs nmeaEventArgs;
            private DRAROVEL_GpsNmeaEvent nmeaEvent;
            private DRAROVEL_GpsNmea gpsNmea;
        }
    }
}
