/*
 * Registers a layer type with the layer registry the first time this class is touched. The static
 * constructor sets up the shared runtime, forces the class constructors of the units it relies on,
 * and then calls RegisterGshhsLayer.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using Borland.Vcl;

namespace LorlaRel.NDK.Units
{
	public sealed class GisLayerGSHHS
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerGSHHS()
		{
			// Runs before anything else, so the runtime is ready before any dependent unit's class
			// constructor executes.
			Bootstrap.RuntimeInitializer.Initialize();
			// RunClassConstructor runs a type's static constructor at most once, so these calls
			// only make sure each dependency is initialised, in this order, before the
			// registration below.
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerGSHHS).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
			RegisterGshhsLayer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void  RegisterGshhsLayer()
		{
			// The only data passed is the Shared class reference of Unit_GisLayerGSHHS, handed to
			// that same unit's SelfRegisterLayer.
			Unit_GisLayerGSHHS.SelfRegisterLayer(Unit_GisLayerGSHHS.GisLayerGshhsUnitClassRef.Shared);
		}
	}
}
