/*
 * Starts up a wider set of viewer, file-format, coordinate-system and layer units. It also owns
 * one lazily created DRAROVEL_ThreadClass instance, shared through GetThreadInstance. The static
 * constructor initializes the dependencies in listed order, registers Finalization with the Delphi
 * runtime's finalize handlers, and then calls RegisterLayers. RegisterLayers adds a project layer
 * entry to GisRegistredLayers and creates the shared instance. Finalization frees that instance
 * and clears the field, so a later GetThreadInstance call would build a new one.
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
public sealed class GisViewer
{

	/// <summary>
	/// Holds the shared instance. It is null until the first GetThreadInstance call, and null again
	/// after Finalization.
	/// </summary>
	internal static LorlaRel.NDK.DRAROVEL_ThreadClass ThreadInstance ;

	/// <summary>
	/// GisEditor, GisHierarchy and GisImportProject each request GisViewer's constructor in turn.
	/// Because that constructor is already running on this thread, those requests return at once.
	/// Those units therefore finish before the finalize handler and layer registration below take
	/// place.
	/// </summary>
	[MethodImplAttribute(MethodImplOptions.NoInlining)]static GisViewer()
	{   Bootstrap.RuntimeInitializer.Initialize();
		RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Math).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisBaseObject).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisGDI).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisResource).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisDefs).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisPrinters).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisParams).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisIni).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsBase).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsFactory).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFilePixel).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLabelsArea).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisEditor).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisHierarchy).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSqlQuery).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerPixel).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileBMP).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTIFF).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFilePNG).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileJPEG).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFilePixelStore2).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileFLT).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileGRD).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFilePixelStoreAdo2).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFilePixelStoreDbx2).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisViewerBmp).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisImportProject).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisIniFiles).TypeHandle);
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
		// Finalization is hooked in before RegisterLayers creates the shared instance. By the time
		// that instance exists, a release path for it is already registered.
		Borland.Delphi.Units.System.AddFinalizeHandler(new Borland.Delphi._FinalizeHandler(GisViewer.Finalization));
		RegisterLayers();
	}

	/// <summary>
	/// Creates the instance on the first call. Every later call returns the same object until
	/// Finalization clears the field.
	/// </summary>
	internal static LorlaRel.NDK.DRAROVEL_ThreadClass GetThreadInstance()
	{
		if (ThreadInstance == null)
			ThreadInstance = new LorlaRel.NDK.DRAROVEL_ThreadClass();
		return ThreadInstance;
	}

	[MethodImplAttribute(MethodImplOptions.NoInlining)]public static void Finalization()
	{
		// The null check lets Finalization run harmlessly when no instance was made, or after an
		// earlier run. Clearing the field afterwards stops a freed object from being handed out,
		// and lets GetThreadInstance build a fresh one.
		if (ThreadInstance != null)
		{
			ThreadInstance.Free();
			ThreadInstance = null;
		};
	}

	/// <summary>
	/// Registers "external layer" with DRAROVEL_LayerProject's factory as an external, open-and-save
	/// format of unknown type, then forces the shared thread into existence.
	/// </summary>
	public static void RegisterLayers()
	{
	   // The operation flags are combined with bitwise OR, so this one entry allows both reading
	   // and writing.
	   GisRegistredLayers.RegisterLayer(
	    "external layer",
	    "External layers",
	    DRAROVEL_LayerProject.ClassDescriptor.Instance399,
	    "GIS project import",
	    DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeProject,
	    DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeLocal,
	    DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite,
	    true

	   );
		// This call runs inside the static constructor. The instance therefore exists as soon as
		// GisViewer's type initialization has completed, before any outside caller reaches
		// GetThreadInstance.
		GetThreadInstance();
	}
} // class GisViewer
}
