/*
 * Registers the KML layer class and provides a twips-to-pixels helper for vector layers. The
 * static constructor runs once, on first use of GisLayerKML. It starts the bootstrap runtime and
 * fills KmlLayerName. It then forces the static constructors of its dependency types in the listed
 * order and finally calls RegisterKmlLayer. ConvertTwipsToPixels hands the work to the layer's
 * viewer when there is one. Otherwise it converts at a fixed 96 pixels per 1440 twips.
 */
namespace LorlaRel.NDK.Units
{
	/// <summary>  <para>
	/// KML Layer 
	/// </para>  </summary>
	public sealed class GisLayerKML
	{
	
		internal static readonly string KmlLayerName;
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void RegisterKmlLayer()
		{
	global::LorlaRel.NDK.Unit_GisLayerKML.SelfRegisterLayer(global::LorlaRel.NDK.Unit_GisLayerKML.KmlLayerClass.Instance);
		}
	
		/// <summary>
		/// Turns a twips length into pixels for the layer. The layer must not be null, because
		/// Viewer is read without a check. Without a viewer: negative input is negated, zero gives
		/// zero, and positive input gives at least one pixel.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int ConvertTwipsToPixels([global::System.Runtime.InteropServices.InAttribute()] global::LorlaRel.NDK.DRAROVEL_LayerVector layer, [global::System.Runtime.InteropServices.InAttribute()] int twips)
		{
		int pixels;
			// When a viewer is attached, its TwipsToPixels alone decides the result, and none of
			// the fallback rules below apply.
			if (layer.Viewer != null)
			{
				pixels = layer.Viewer.TwipsToPixels(twips);
			}
			else
			{
					// Negative twips are negated but not scaled, so -5 gives 5 pixels.
					if (twips < 0)
					{
						pixels = - twips;
					}
					else
					{
						if (twips > 0)
						{
				// The multiplication is done in double so that twips * 96 cannot overflow int. For
				// twips = int.MaxValue the int product would not fit.
				double scaled = 1.0 * twips * 96.0;
				// scaled / 1440 equals twips / 15, which for whole numbers never ends in .5, so
				// Math.Round's midpoint rule never comes into play. For example, 30 twips gives 2,
				// 23 gives 1.53, rounded to 2, and 1440 gives 96.
				if (scaled > 1440.0)
				{
					pixels = (int) global::System.Math.Round(scaled / 1440.0);
				}
				else
				{
					// Positive twips up to 15 (scaled at most 1440) are clamped to 1, so a nonzero
					// length never becomes 0 pixels. Without this branch, 5 twips would round to
					// 0.
					pixels = 1;
				}
						}
						else
						{
							// Only twips = 0 reaches this branch.
							pixels = 0;
						}
					}
			}
			return pixels;
		}
	
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GisLayerKML()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerKML).TypeHandle);
			// The name is resolved before the dependency constructors run, so it is already set
			// when they do their own set-up.
			KmlLayerName = global::Strings.ResourceStrings.ResolveString(757694);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Contnrs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisDefs).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisResource).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisStreams).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisLayerVector).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisCsSystems).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.Sys.Xml.Units.XmlConstants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisXML).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisTopology).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisRegistredLayers).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisCsFactory).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisViewer).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::LorlaRel.NDK.Units.GisParams).TypeHandle);
			// Registration happens after GisRegistredLayers, GisCsFactory, GisViewer and GisParams
			// have all been set up.
			RegisterKmlLayer();
		}
	}
}
