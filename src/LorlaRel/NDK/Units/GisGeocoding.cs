/*
 * Initializes the geocoding unit on first use of the class. The static constructor runs the
 * runtime bootstrap, then forces the Delphi System unit, native interop, and the VCL IniFiles,
 * SysUtils, Classes, Contnrs and Variants units. It also forces the Gis base-object, definition,
 * resource, vector-layer, address-matching and viewer units, and then calls InitializeGeocoding. A
 * private nested class keeps a DRAROVEL_AddressEvent field and a DRAROVEL_Geocoding field.
 */
namespace LorlaRel.NDK.Units
{
    using System.Web;


    using System.Runtime;             // Class attributes
    using System.Reflection;          // MethodInfo
    using System.Runtime.CompilerServices;   // MethodImpl

    using System.Windows.Forms;
    using System.Security.Cryptography;

    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    public sealed class GisGeocoding
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisGeocoding()
        {
            // The runtime bootstrap runs before any dependency is forced.
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGeocoding).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            // GisAddressMatching's own static constructor forces System, Classes, SysUtils,
            // IniFiles, Contnrs, GisBaseObject, GisDefs and GisResource. Each of those was already
            // forced earlier in this list, so those inner calls find the work done.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisAddressMatching).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            // Called last, once the address-matching and viewer units are initialized.
            InitializeGeocoding();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeGeocoding()
        {
        }

        private sealed class GeocodingHandlers
        {
            private DRAROVEL_AddressEvent addressEvent;
            private DRAROVEL_Geocoding geocoding;
        }
    }
}
