/*
 * Makes a fixed list of runtime and GIS units run their static constructors, in the listed order,
 * the first time GisEditor is touched. It then calls its own hook. The class holds no state and
 * has no other behaviour.
 */
using System;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Vcl;

using Borland.Delphi;
using Interop;

namespace LorlaRel.NDK.Units
{
public sealed class GisEditor
{

	/// <summary>
	/// Bootstrap initialization runs before any dependency. GisViewer is listed here and also lists
	/// GisEditor. On one thread, the runtime returns at once from a request for a type whose
	/// constructor is already running. So whichever of the two is touched first finishes last.
	/// </summary>
	[MethodImplAttribute(MethodImplOptions.NoInlining)]static GisEditor()
	{   Bootstrap.RuntimeInitializer.Initialize();
		RuntimeHelpers.RunClassConstructor(typeof(GisEditor).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGDI).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewerWnd).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTopology).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
		InitializeEditorTypes();
	}

	/// <summary>
	/// This is the last step of the static constructor. Because GisEditor declares an explicit
	/// static constructor, an outside call here first runs the whole list above.
	/// </summary>
	public static void InitializeEditorTypes()
	{
	}
} // class GisEditor
}
