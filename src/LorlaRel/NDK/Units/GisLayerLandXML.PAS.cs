/*
 * Registers a layer type with the layer registry the first time this class is touched. The static
 * constructor sets up the shared runtime, then forces the class constructors of its dependencies,
 * including the XML document and interface units and GisParams. Only after that does it call
 * RegisterLandXmlLayer, which hands the unit's metaclass instance to that unit's own
 * self-registration routine.
 */
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Drawing.Imaging;
using System.Runtime.CompilerServices;
using System.Drawing.Text;
using Borland.Vcl;

namespace LorlaRel.NDK.Units
{
	public sealed class GisLayerLandXML
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GisLayerLandXML()
		{
			// Must come first, so the runtime exists before any dependent class constructor below
			// runs.
			Bootstrap.RuntimeInitializer.Initialize();
			// Each RunClassConstructor call runs that type's static constructor at most once, so
			// repeating this list elsewhere does not reinitialise anything; the order fixes which
			// units are ready first.
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerLandXML).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisLayerVector).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisViewer).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisRegistredLayers).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisStreams).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(GisParams).TypeHandle);
			RegisterLandXmlLayer();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void  RegisterLandXmlLayer()
		{
			// Passes UnitMetaclass.Instance, not a layer object, so the registry receives the
			// class reference of Unit_GisLayerLandXML.
			Unit_GisLayerLandXML.SelfRegisterLayer(Unit_GisLayerLandXML.UnitMetaclass.Instance);
		}
	}
}
