/*
 * Initializes the preview-form unit. Its static constructor runs the runtime bootstrap and forces
 * the Delphi System unit and the GisDefs, GisViewer, GisControlPrintPreview and GisResource units.
 * It then calls InitializePrintPreviewWFrm. A private nested class keeps a
 * DRAROVEL_ControlPrintPreviewFrm field.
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
    public sealed class GisControlPrintPreviewWFrm
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisControlPrintPreviewWFrm()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlPrintPreviewWFrm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            // This forms a cycle with GisControlPrintPreview, which forces this class too. When
            // that class is entered first, this call returns immediately, because its static
            // constructor is already in progress on this thread.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlPrintPreview).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            // Called only after the print-preview and resource units above have been forced.
            InitializePrintPreviewWFrm();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializePrintPreviewWFrm()
        {
        }

        private sealed class PrintPreviewFrmHandlers
        {
            private DRAROVEL_ControlPrintPreviewFrm printPreviewForm;
        }
    }
}
