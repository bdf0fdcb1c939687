/*
 * Ensures that a fixed list of units is initialized in the listed order before GisImportProject is
 * used. The list covers ini-file and stream handling, vector and pixel layers, the layer registry
 * and the MapInfo coordinate-system unit. The class has no state, and its only method adds no work
 * of its own.
 */
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using Borland.Vcl;

using Borland.Delphi;
using Interop;

namespace LorlaRel.NDK.Units
{
public sealed class GisImportProject
{
	[MethodImplAttribute(MethodImplOptions.NoInlining)]
	static GisImportProject()
	{   Bootstrap.RuntimeInitializer.Initialize();
		// Its own type handle comes first, and while this constructor runs that request returns at
		// once. GisViewer, listed later, requests GisImportProject in turn. So if GisViewer is
		// touched first, this class completes before GisViewer's finalize handler and layer
		// registration run.
		RuntimeHelpers.RunClassConstructor(typeof(GisImportProject).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewer).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerPixel).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisStreams).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsMapInfo).TypeHandle);
		InitializeImportProjectTypes();
	}

	/// <summary>
	/// This is the last step of the static constructor. The explicit constructor means an outside
	/// call here runs the full initialization list first.
	/// </summary>
	public static void InitializeImportProjectTypes()
	{
	}
} // class GisImportProject
}
