using System;
using System.Linq;
using System.Windows.Forms;

using LorlaRel.NDK;
using LorlaRel.Sys;
using LorlaRel.Sys.Xml;

using Elrevia.Vcl;
using Elrevia.Delphi.Units;

/// <summary>
/// XML handler delegate
/// </summary>
internal class GpxSaxHandler : LorlaRel.NDK.T_SaxHandler
{
	#region declarations
	/// <summary>
	/// Owner layer.
	/// </summary>
	internal global::LorlaRel.NDK.DRAROVEL_LayerGPX layer;

	/// <summary>
	/// Class extension.
	/// </summary>
	[global::System.Runtime.InteropServices.ComVisible(false)]
	[global::System.CLSCompliant(false)]
	public class GpxHandlerFactory : LorlaRel.NDK.T_SaxHandler.SaxHandlerMetaclass
	{
		/// <summary>
		/// Class instance.
		/// </summary>
		public static GpxSaxHandler.GpxHandlerFactory Instance;
		/// <summary>
		/// Class constructors.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static GpxHandlerFactory()
		{
			// Runtime initialization must precede creating the shared factory instance.
			Bootstrap.RuntimeInitializer.Initialize();
			Instance = new GpxSaxHandler.GpxHandlerFactory();
			// Ensures the handler's own static setup has run once the factory exists.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GpxSaxHandler).TypeHandle);
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GpxHandlerFactory()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			FInstanceTypeHandle = typeof(GpxSaxHandler).TypeHandle;
			FClassParent = LorlaRel.NDK.T_SaxHandler.SaxHandlerMetaclass.Instance;
		}

		/// <summary>
		/// Creates a new instance.
		/// </summary>
		/// <param name="owner">
		/// Owner layer.
		/// </param>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual object Create([global::System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_LayerGPX owner)
		{
			global::System.Object Result = null;
			// Each call creates a separate handler bound to the given layer.
			Result = new GpxSaxHandler(owner);
			return Result;
		}
	}
	#endregion
	#region GpxSaxHandler
	/// <summary>
	/// Called when the parser finds the beginning of each new element.  After this
	/// method is invoked, the element handling methods can be called recursively.
	/// </summary>
	/// <param name="uri">
	/// URI of the element namespace, if any.
	/// </param>
	/// <param name="localName">
	/// The element type name.
	/// </param>
	/// <param name="qName">
	/// The QName of the element, if namespaces are being reported.
	/// </param>
	/// <param name="attributes">
	/// The element's attributes.
	/// </param>
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void startElement(ref global::System.String uri, ref global::System.String localName, ref global::System.String qName, [global::System.Runtime.InteropServices.In] global::LorlaRel.Sys.Xml.IVBSAXAttributes attributes)
	{
		global::System.Int32 first = 0;
		global::System.Int32 last = 0;
		base.startElement(ref uri, ref localName, ref qName, attributes);
		if (!layer.Mu3fvdLsa)
		{
			layer.yYJjgh3ab = localName;
			// An element opens a collected object only when its kind is enabled in the layer's
			// DataType mask; other kinds are parsed but ignored.
			if (((Elrevia.Delphi.Units.System.CompareStrings(localName, "wpt") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT)))) || ((Elrevia.Delphi.Units.System.CompareStrings(localName, "rte") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE)))) || ((Elrevia.Delphi.Units.System.CompareStrings(localName, "trk") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK)))))
			{
				// Marks that the parser is inside a collected object and starts a fresh field list
				// for it.
				layer.y0Z4qlEj4 = true;
				layer.CBwxYZRvJ = null;
			}
			else if (Elrevia.Delphi.Units.System.CompareStrings(localName, "extensions") == 0)
				layer.nUUvl9H9s = true;
			if (layer.y0Z4qlEj4)
			{
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "trkpt") == 0)
					layer.gu3oGLgMq(localName);
				else if ((Elrevia.Delphi.Units.System.CompareStrings(localName, "wpt") == 0) || (Elrevia.Delphi.Units.System.CompareStrings(localName, "rtept") == 0))
					layer.w1k5G2L1t(localName);
				// A track starts a new shape here; later track points are buffered and flushed
				// into it by segment.
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "trk") == 0)
				{
					layer.EeNOdhDyP();
					layer.fBMYlofAG = true;
				}
				// Entering a segment or route resets the per-segment field list.
				if ((Elrevia.Delphi.Units.System.CompareStrings(localName, "seg") == 0) || (Elrevia.Delphi.Units.System.CompareStrings(localName, "route") == 0))
				{
					layer.fiz = true;
					layer.yvJMYfNPp = null;
				}
				if (attributes.length > 0)
				{
					{
						first = 0;
						last = (((System.Int32)(attributes.length)) - 1);
						if (last >= first)
						{
							last++;
							do
							{
								if (Elrevia.Delphi.Units.System.CompareStrings(attributes.getLocalName(first), "lat") == 0)
									layer.sLliciiDu.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(attributes.getValue(first));
								else if (Elrevia.Delphi.Units.System.CompareStrings(attributes.getLocalName(first), "lon") == 0)
									layer.sLliciiDu.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(attributes.getValue(first));
								// Set for any attribute, not only lat or lon, so later flushing
								// sees pending coordinates.
								layer.fiy = true;
								first++;
							}
							while (!(last == first));
						}
					}
					// Only point elements append the current coordinate; the same point value is
					// reused, so lat and lon must both be read before this line.
					if (((Elrevia.Delphi.Units.System.CompareStrings(localName, "trkpt") == 0) || (Elrevia.Delphi.Units.System.CompareStrings(localName, "wpt") == 0)) || (Elrevia.Delphi.Units.System.CompareStrings(localName, "rtept") == 0))
						layer.fjb.Add(layer.sLliciiDu);
				}
				else
					layer.s21BKeCxN = localName;
			}
			else if (layer.nUUvl9H9s)
				layer.s21BKeCxN = localName;
		}
	}

	/// <summary>
	/// Called when the parser finds the end of each new element.
	/// </summary>
	/// <param name="uri">
	/// URI of the element namespace, if any.
	/// </param>
	/// <param name="localName">
	/// Type name of the element.
	/// </param>
	/// <param name="qName">
	/// QName of the element, if namespaces are being reported.
	/// </param>
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void endElement(ref global::System.String uri, ref global::System.String localName, ref global::System.String qName)
	{
		global::System.Int32 first = 0;
		global::System.Int32 last = 0;
		global::System.Int32 i = 0;
		global::System.Int32 first2 = 0;
		global::System.Int32 last2 = 0;
		global::System.Int32 j = 0;
		base.endElement(ref uri, ref localName, ref qName);
		if (!layer.Mu3fvdLsa)
		{
			// update busy event
			layer.pc5h2uMHE++;
			if ((layer.pc5h2uMHE % 100) == 0)
			{
				if (layer.Viewer != null)
					layer.Viewer.BusyShake(this, (System.Int32)(layer.pc5h2uMHE), (System.Int32)(layer.LwbCTEddA), ref layer.Mu3fvdLsa);
			}
			if (((Elrevia.Delphi.Units.System.CompareStrings(localName, "wpt") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT)))) || ((Elrevia.Delphi.Units.System.CompareStrings(localName, "rte") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE)))) || ((Elrevia.Delphi.Units.System.CompareStrings(localName, "trk") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK)))))
			{
				// Leaving a collected object: its fields and buffered points are written to the
				// current shape.
				layer.y0Z4qlEj4 = false;
				if (layer.B3aa8HYfg != null)
				{
					{
						first = 0;
						// A null field list counts as empty, so no fields are written.
						last = (((System.Int32)((layer.CBwxYZRvJ != null) ? layer.CBwxYZRvJ.Length : 0)) - 1);
						i = first;
						if (last >= i)
						{
							last++;
							do
							{
								layer.fjd(layer.CBwxYZRvJ[i][0], layer.CBwxYZRvJ[i][1], layer.B3aa8HYfg);
								i++;
							}
							while (!(last == i));
						}
					}
					// For tracks the points were already flushed per segment, so only waypoints
					// and non-track objects add the buffered points here.
					if ((Elrevia.Delphi.Units.System.CompareStrings(localName, "wpt") != 0) || (!layer.fBMYlofAG))
					{
						if (layer.fiy)
						{
							first2 = 0;
							last2 = (((System.Int32)(layer.fjb.Count)) - 1);
							j = first2;
							if (last2 >= j)
							{
								last2++;
								do
								{
									layer.B3aa8HYfg.AddPoint(layer.fjb[j]);
									j++;
								}
								while (!(last2 == j));
							}
							// Reset so the next object does not inherit these coordinates.
							layer.fiy = false;
							layer.fjb.Clear();
						}
					}
					layer.CBwxYZRvJ = null;
					// The shape is unlocked only after all fields and points are added.
					layer.B3aa8HYfg.Unlock();
					// update a proper layer extent for the first object
					if (layer.Items.Count == 1)
						layer.Extent = layer.B3aa8HYfg.Extent;
				}
			}
			else if ((Elrevia.Delphi.Units.System.CompareStrings(localName, "trk") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK))))
			{
				if (layer.fiy)
				{
					first = 0;
					last = (((System.Int32)(layer.fjb.Count)) - 1);
					i = first;
					if (last >= i)
					{
						last++;
						do
						{
							layer.B3aa8HYfg.AddPoint(layer.fjb[i]);
							i++;
						}
						while (!(last == i));
					}
					layer.fiy = false;
					layer.fjb.Clear();
				}
			}
			else if (((Elrevia.Delphi.Units.System.CompareStrings(localName, "rte") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE)))) || ((Elrevia.Delphi.Units.System.CompareStrings(localName, "trk") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK)))))
			{
				if (layer.oOl2jWlUT)
				{
					// Runs only when the route or segment flag was raised; its stored fields are
					// applied to the secondary shape.
					layer.QM0rMhdtl(layer.sLliciiDu);
					{
						first = 0;
						last = (((System.Int32)((layer.yvJMYfNPp != null) ? layer.yvJMYfNPp.Length : 0)) - 1);
						i = first;
						if (last >= i)
						{
							last++;
							do
							{
								layer.fjd(layer.yvJMYfNPp[i][0], layer.yvJMYfNPp[i][1], layer.T0s1XsfGD);
								i++;
							}
							while (!(last == i));
						}
					}
				}
				// Cleared whether or not anything was written, so the next route or segment starts
				// empty.
				layer.fiz = false;
				layer.yvJMYfNPp = null;
			}
			else if (Elrevia.Delphi.Units.System.CompareStrings(localName, "extensions") == 0)
			{
				// Extension fields are appended as "name : value" lines; e.g. two fields give two
				// CRLF-ended lines.
				first = 0;
				last = (((System.Int32)((layer.CBwxYZRvJ != null) ? layer.CBwxYZRvJ.Length : 0)) - 1);
				i = first;
				if (last >= i)
				{
					last++;
					do
					{
						layer.XtiNLkJxp = global::System.String.Concat(new global::System.String[] {
							layer.XtiNLkJxp, layer.CBwxYZRvJ[i][0], " : ", layer.CBwxYZRvJ[i][1], "\r\n"
						});
						i++;
					}
					while (!(last == i));
				}
				layer.nUUvl9H9s = false;
			}
		}
		else
		{
			// After an abort, closing elements are only counted and nothing else is processed.
			layer.LwbCTEddA++;
			return;
		}
	}

	/// <summary>
	/// Called when the parser finds character data inside
	/// an element.
	/// </summary>
	/// <param name="chars">
	/// Character data.
	/// </param>
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void characters(ref global::System.String chars)
	{
		global::System.String text = null;
		base.characters(ref chars);
		if (layer.Mu3fvdLsa)
			return;
		// Whitespace-only text is treated as empty and not stored as a field value.
		text = remove_whites_fast(chars);
		if (Elrevia.Delphi.Units.System.CompareStrings(Elrevia.Vcl.Units.SysUtils.Trim(text), "") != 0)
		{
			if ((layer.y0Z4qlEj4) || (layer.nUUvl9H9s))
			{
				// Text is stored only inside a collected object or an extension block, keyed by
				// the last element name.
				layer.jCkGwx1uo(layer.s21BKeCxN, text, false);
			}
		}
		else if ((layer.J42wpRCdk && (layer.y0Z4qlEj4)))
		{
			layer.jCkGwx1uo(layer.s21BKeCxN, text, layer.J42wpRCdk);
			layer.J42wpRCdk = false;
		}
	}
	#endregion

	#region Constructors
	/// <summary>
	///  Constructor.
	/// </summary>
	/// <param name="value">
	/// owner layer object
	/// </param>
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public GpxSaxHandler([global::System.Runtime.InteropServices.In] global::LorlaRel.NDK.DRAROVEL_LayerGPX value)
	{
		// The runtime must be initialized before the owner layer is stored.
		Bootstrap.RuntimeInitializer.Initialize();
		this.layer = value;
	}

	/// <summary>
	///  Class constructor.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static GpxSaxHandler()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// Forces the GPX layer unit's static setup before this handler is used.
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGPX).TypeHandle);
	}
	#endregion
}
