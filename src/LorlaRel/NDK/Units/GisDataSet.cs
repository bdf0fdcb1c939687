/*
 * Prepares the data-set unit. Its static constructor runs the runtime bootstrap and forces the
 * Delphi System unit and the VCL Contnrs, SysUtils and Variants units. It also forces the GisDefs,
 * GisViewer, GisLayerVector and GisResource units and finally VCL Classes, then calls
 * InitializeDataSet. A private nested class keeps fields typed DRAROVEL_DataSet and
 * DRAROVEL_DataTable. GisRegister forces this unit from its own static constructor.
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
    public sealed class GisDataSet
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisDataSet()
        {
            // Bootstrap first, so that the runtime is ready before any of the units below start
            // their static setup.
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDataSet).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            // Classes comes after the Gis units here. If none of them has forced it already, its
            // static constructor runs only at this point.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            // Runs after every unit above, including Classes, has been forced.
            InitializeDataSet();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeDataSet()
        {
        }

        private sealed class DataSetHandlers
        {
            private DRAROVEL_DataSet dataSet;
            private DRAROVEL_DataTable dataTable;
        }
    }
}
