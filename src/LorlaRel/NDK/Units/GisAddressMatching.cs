namespace LorlaRel.NDK.Units
{
    using System.Web;

    using System.Runtime;             // Class attributes
    using System.Reflection;          // MethodInfo
    using System.Runtime.CompilerServices;   // MethodImpl

    using System.Windows.Forms;
    using System.Security.Cryptography;

    using Elrevia.Delphi.Units;
    using Elrevia.Vcl.Units;
    /// <summary>
    /// Unit wrapper for address matching; the static constructor makes sure its dependencies are
    /// initialized before it.
    /// </summary>
    public sealed class GisAddressMatching
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisAddressMatching()
        {
            // Runtime bootstrap runs first, before any dependent class constructor.
            Bootstrap.RuntimeInitializer.Initialize();
            // Each class constructor runs at most once per type, so listing this type and shared
            // units again does nothing after their first run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisAddressMatching).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.IniFiles).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Contnrs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisBaseObject).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            // Runs only after every listed dependency has been initialized.
            InitializeAddressMatching();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeAddressMatching()
        {
        }

        /// <summary>
        /// Keeps a typed reference to the address matching class inside this unit.
        /// </summary>
        private sealed class AddressMatchingHandlers
        {
            private DRAROVEL_AddressMatching addressMatching;
        }
    }
}
