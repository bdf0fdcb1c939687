/*
 * Keeps one DRAROVEL_ThreadClass instance in the static ThreadObject field for the scale control
 * unit. The static constructor runs the runtime bootstrap and forces the Delphi, VCL, interop,
 * printer, GDI, definition, viewer, coordinate-system base, resource and symbol units. It then
 * hands Finalization to the Delphi System unit's AddFinalizeHandler and, as its last step, creates
 * the thread object through CreateThreadObject. Finalization passes the object to
 * GisDefs.FreeObject and stores back whatever that call leaves in its reference. A private nested
 * class keeps fields of the scale control and its prepare-event and event-args types.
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
    public sealed class GisControlScale
    {
        /// <summary>
        /// Assigned by CreateThreadObject during static construction and passed to
        /// GisDefs.FreeObject by Finalization. Because it is internal, other code in the assembly
        /// can read or replace it directly.
        /// </summary>
        internal static DRAROVEL_ThreadClass ThreadObject;
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisControlScale()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlScale).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisPrinters).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisGDI).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisCsBase).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSymbol).TypeHandle);
            // Registered before CreateThreadObject runs. The delegate wraps the static
            // Finalization method, so it needs no instance of this class.
            Borland.Delphi.Units.System.AddFinalizeHandler(new Borland.Delphi._FinalizeHandler(Finalization));
            // The thread object is created only after every dependency above has been forced and
            // the finalize handler is in place.
            CreateThreadObject();
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void Finalization()
        {
            // A ref argument must have exactly the parameter's type, so the typed field is copied
            // into an object local before the FreeObject call and written back after it.
            object threadObj = GisControlScale.ThreadObject;
            GisDefs.FreeObject(ref threadObj);
            // The as-cast stores null if FreeObject left null, or an object that is not a
            // DRAROVEL_ThreadClass, in the local; otherwise the same reference is kept in
            // ThreadObject.
            GisControlScale.ThreadObject = threadObj as DRAROVEL_ThreadClass;
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void CreateThreadObject()
        {
            // Each call assigns a new instance and replaces whatever ThreadObject held before; the
            // previous reference is not passed to FreeObject here.
            GisControlScale.ThreadObject = new LorlaRel.NDK.DRAROVEL_ThreadClass();
        }

        private sealed class ScaleHandlers
        {
            private DRAROVEL_ControlScaleEventArgs scaleEventArgs;
            private DRAROVEL_ControlScalePrepareEvent prepareEvent;
            private DRAROVEL_ControlScale scale;
        }
    }
}
