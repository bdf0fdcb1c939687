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
    /// Registers the toolkit controls for design time; its static constructor first initializes
    /// every control unit it registers.
    /// </summary>
    public sealed class GisRegister
    {
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static GisRegister()
        {
            // Runtime bootstrap comes before every control unit.
            Bootstrap.RuntimeInitializer.Initialize();
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisRegister).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.Classes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlVarious).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlLegend).TypeHandle);
            // The scale unit's constructor also creates its shared thread object and registers its
            // finalizer.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlScale).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlPrintPreview).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlAttributes).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlCsHelper).TypeHandle);
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDataSet).TypeHandle);
            // Viewer window comes last, after all the other controls.
            global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisViewerWnd).TypeHandle);
            InitializeRegister();
        }
        /// <summary>
        /// Registers each control under its own palette page; page names come from resource
        /// strings, so they follow the active translation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void Register()
        {
            // Each resource identifier selects one palette page name; the identifiers step by 20
            // from 1098692 to 1098832, one per control.
            string text = Strings.ResourceStrings.ResolveString(1098692);
            Elrevia.Delphi.ComponentClassType[] newComps = new Elrevia.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_SpinEdit.MetaClass.Instance,
            };
            // One call per control, so each control can go on its own page; two equal names put
            // both controls on the same page.
            Elrevia.Vcl.Units.Classes.RegisterComponents(text, newComps);
            string text2 = Strings.ResourceStrings.ResolveString(1098712);
            Elrevia.Delphi.ComponentClassType[] newComps2 = new Elrevia.Delphi.ComponentClassType[]
            {
          new LorlaRel.NDK.DRAROVEL_FieldButton.FieldButtonFactory(),
            };
            Elrevia.Vcl.Units.Classes.RegisterComponents(text2, newComps2);
            string text3 = Strings.ResourceStrings.ResolveString(1098732);
            Elrevia.Delphi.ComponentClassType[] newComps3 = new Elrevia.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ViewerWnd.MetaClass.Instance,
            };
            Elrevia.Vcl.Units.Classes.RegisterComponents(text3, newComps3);
            string text4 = Strings.ResourceStrings.ResolveString(1098752);
            Elrevia.Delphi.ComponentClassType[] newComps4 = new Elrevia.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlLegend.MetaClass.Instance,
            };
            Elrevia.Vcl.Units.Classes.RegisterComponents(text4, newComps4);
            string text5 = Strings.ResourceStrings.ResolveString(1098772);
            Elrevia.Delphi.ComponentClassType[] newComps5 = new Elrevia.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlScale.MetaClass.Instance,
            };
            Elrevia.Vcl.Units.Classes.RegisterComponents(text5, newComps5);
            string text6 = Strings.ResourceStrings.ResolveString(1098792);
            Elrevia.Delphi.ComponentClassType[] newComps6 = new Elrevia.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlPrintPreview.MetaClass.Instance,
            };
            Elrevia.Vcl.Units.Classes.RegisterComponents(text6, newComps6);
            string text7 = Strings.ResourceStrings.ResolveString(1098812);
            Elrevia.Delphi.ComponentClassType[] newComps7 = new Elrevia.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlPrintPreviewSimple.ControlClassFactory.Instance,
            };
            Elrevia.Vcl.Units.Classes.RegisterComponents(text7, newComps7);
            string text8 = Strings.ResourceStrings.ResolveString(1098832);
            Elrevia.Delphi.ComponentClassType[] newComps8 = new Elrevia.Delphi.ComponentClassType[]
            {
          LorlaRel.NDK.DRAROVEL_ControlAttributes.MetaClass.Instance,
            };
            // Attributes control is registered last; the order of these calls is the order of
            // registration.
            Elrevia.Vcl.Units.Classes.RegisterComponents(text8, newComps8);
        }
        /// <summary>
        /// Left empty; all the work happens in the static constructor before this is called.
        /// </summary>
        [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public static void InitializeRegister()
        {
        }
    }
}
