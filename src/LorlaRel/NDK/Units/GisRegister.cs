/*
 * Registers the library's visual controls with the VCL component registry. The static constructor
 * runs the runtime bootstrap and forces the Delphi System and Classes units. It also forces the
 * various, legend, scale, print-preview, attributes and coordinate-system helper control units,
 * plus the data-set and viewer-window units, and then calls InitializeRegister. Register is not
 * called from there, so a caller must invoke it. Because Register is a static member, the static
 * constructor has run, or is in progress on the same thread, before its body starts. Register
 * makes eight RegisterComponents calls, each placing one component class under a name resolved
 * from the resource strings.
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
    public sealed class GisRegister
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisRegister()
        {
            // Bootstrap first, so every control unit forced below starts on a prepared runtime.
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegister).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlVarious).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlLegend).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlScale).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlPrintPreview).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlAttributes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlCsHelper).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDataSet).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewerWnd).TypeHandle);
            InitializeRegister();
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Register()
        {
            // Category names come from Strings.ResourceStrings.ResolveString, with the numeric ids
            // used as they stand. Each resolved name is paired with exactly one class.
            string text = Strings.ResourceStrings.ResolveString(1098692);
            // RegisterComponents takes an array, so even a single class is wrapped in a
            // one-element ComponentClassType array.
            Borland.Delphi.ComponentClassType[] newComps = new Borland.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_SpinEdit.MetaClass.Instance,
            };
            // In the VCL Classes unit, the first argument names the component palette page on
            // which the classes are listed.
            Borland.Vcl.Units.Classes.RegisterComponents(text, newComps);
            string text2 = Strings.ResourceStrings.ResolveString(1098712);
            Borland.Delphi.ComponentClassType[] newComps2 = new Borland.Delphi.ComponentClassType[]
            {
          new LorlaRel.NDK.DRAROVEL_FieldButton.FieldButtonFactory(),
            };
            Borland.Vcl.Units.Classes.RegisterComponents(text2, newComps2);
            string text3 = Strings.ResourceStrings.ResolveString(1098732);
            Borland.Delphi.ComponentClassType[] newComps3 = new Borland.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ViewerWnd.MetaClass.Instance,
            };
            Borland.Vcl.Units.Classes.RegisterComponents(text3, newComps3);
            string text4 = Strings.ResourceStrings.ResolveString(1098752);
            Borland.Delphi.ComponentClassType[] newComps4 = new Borland.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlLegend.MetaClass.Instance,
            };
            Borland.Vcl.Units.Classes.RegisterComponents(text4, newComps4);
            string text5 = Strings.ResourceStrings.ResolveString(1098772);
            Borland.Delphi.ComponentClassType[] newComps5 = new Borland.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlScale.MetaClass.Instance,
            };
            Borland.Vcl.Units.Classes.RegisterComponents(text5, newComps5);
            string text6 = Strings.ResourceStrings.ResolveString(1098792);
            Borland.Delphi.ComponentClassType[] newComps6 = new Borland.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlPrintPreview.MetaClass.Instance,
            };
            Borland.Vcl.Units.Classes.RegisterComponents(text6, newComps6);
            string text7 = Strings.ResourceStrings.ResolveString(1098812);
            Borland.Delphi.ComponentClassType[] newComps7 = new Borland.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlPrintPreviewSimple.ControlClassFactory.Instance,
            };
            Borland.Vcl.Units.Classes.RegisterComponents(text7, newComps7);
            string text8 = Strings.ResourceStrings.ResolveString(1098832);
            Borland.Delphi.ComponentClassType[] newComps8 = new Borland.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlAttributes.MetaClass.Instance,
            };
            // Last of the eight registrations. The calls are not wrapped in try/catch, so an
            // exception from any earlier ResolveString or RegisterComponents call ends Register
            // before the remaining classes are registered.
            Borland.Vcl.Units.Classes.RegisterComponents(text8, newComps8);
        }
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeRegister()
        {
        }
    }
}
