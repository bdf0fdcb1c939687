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

    using Elrevia.Delphi.Units;
    using Elrevia.Vcl.Units;
    /// <summary>
    /// Unit wrapper for the print preview controls.
    /// </summary>
    public sealed class GisControlPrintPreview
    {
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisControlPrintPreview()
        {
            // Runtime bootstrap comes before every other dependency.
            Bootstrap.RuntimeInitializer.Initialize();
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlPrintPreview).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Math).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
            // Native interop comes before the graphics and Windows utility units listed after it.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Graphics).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.WinUtils).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Types).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Variants).TypeHandle);
            // The form unit is initialized here and lists this unit back; each class constructor
            // still runs only once.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlPrintPreviewWFrm).TypeHandle);
            // Printer support comes last, after the viewer and graphics units.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisPrinters).TypeHandle);
            InitializePrintPreview();
        }
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializePrintPreview()
        {
        }

        /// <summary>
        /// Keeps typed references to the simple and full print preview control classes.
        /// </summary>
        private sealed class PrintPreviewHandlers
        {
            private DRAROVEL_ControlPrintPreviewSimple printPreviewSimple;
            private DRAROVEL_ControlPrintPreview printPreview;
        }
    }
}
