/*
 * Static constructor that forces the listed library and GIS units to initialize first, then
 * registers Finalization with the runtime and sets up localization.
 */
using System.Runtime.CompilerServices;

namespace LorlaRel.NDK.Units
{
    public sealed partial class GisResource
    {
        static GisResource()
        {
            // RunClassConstructor runs each type's static constructor at most once, in list order,
            // so dependencies are ready before any GisResource member runs.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
            Borland.Delphi.Units.System.AddFinalizeHandler(new Borland.Delphi._FinalizeHandler(Finalization));
            // Runs last, after every unit above has initialized.
            InitializeLocalization();
        }
    }
}
