/*
 * Sets up the address-matching unit in a fixed order. Its static constructor first calls
 * Bootstrap.RuntimeInitializer.Initialize. It then forces the static constructors of the Delphi
 * System unit, the VCL Classes, SysUtils, IniFiles and Contnrs units, and the GisBaseObject,
 * GisDefs and GisResource units, and only then calls InitializeAddressMatching. A private nested
 * class keeps a field typed DRAROVEL_AddressMatching. GisGeocoding forces this class from its own
 * static constructor, after it has forced most of the same dependencies.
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
    public sealed class GisAddressMatching
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisAddressMatching()
        {
            // The shared runtime bootstrap comes before any RunClassConstructor call, so it is in
            // place before any dependent unit starts its own static setup.
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisAddressMatching).TypeHandle);
            // RunClassConstructor runs a type's static constructor only if it has not run yet and
            // otherwise does nothing, so this listed order matters only the first time a unit is
            // touched.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            // The unit's own setup hook runs last, after every unit listed above has been forced,
            // so code in it can rely on all of them.
            InitializeAddressMatching();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeAddressMatching()
        {
        }

        private sealed class AddressMatchingHandlers
        {
            private DRAROVEL_AddressMatching addressMatching;
        }
    }
}
