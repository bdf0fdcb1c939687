/*
 * Initializes the print-preview unit the first time the class is touched. The static constructor
 * runs the runtime bootstrap, then forces the Delphi System unit and the VCL Classes, Math,
 * SysUtils, Graphics, WinUtils, Types and Variants units. It also forces native interop and the
 * Gis definition, resource, viewer, preview-form and printer units, and then calls
 * InitializePrintPreview. GisControlPrintPreviewWFrm forces this class from its own static
 * constructor, and this class forces it back, so whichever is touched first also starts the other.
 * GisRegister forces this unit before its Register method can run. A private nested class keeps
 * fields of the two preview control types.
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
    using System.Drawing.Printing;
    using System.Security.Cryptography;

    using Borland.Delphi.Units;
    using Borland.Vcl.Units;
    public sealed class GisControlPrintPreview
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisControlPrintPreview()
        {
            // The bootstrap runs before any dependency is forced, so each unit's static setup
            // finds the runtime already prepared.
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlPrintPreview).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            // The preview-form unit's static constructor forces this class back. If this
            // constructor is already running on the thread, the runtime returns from that inner
            // call at once instead of re-entering it. The form unit can therefore finish its setup
            // while this unit is only partly initialized.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlPrintPreviewWFrm).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisPrinters).TypeHandle);
            // Runs after every listed dependency, including the preview-form unit and GisPrinters,
            // has been forced.
            InitializePrintPreview();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializePrintPreview()
        {
        }

        private sealed class PrintPreviewHandlers
        {
            private DRAROVEL_ControlPrintPreviewSimple printPreviewSimple;
            private DRAROVEL_ControlPrintPreview printPreview;
        }
    }
}
