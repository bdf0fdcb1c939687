/*
 * Turns SAX events from a GPX document into shapes and attributes on the owning DRAROVEL_LayerGPX,
 * and keeps all parse state in that layer's fields rather than in the handler. startElement
 * decides whether a wpt, rte or trk element is wanted under the layer's DataType flags. It then
 * creates shapes for point elements, reads lat/lon into CurrentPoint and queues it in PointList.
 * characters stores non-blank text as a pair under the last attribute-less element name.
 * endElement writes the collected pairs and queued points into TrackShape and reports progress.
 * While IsProgressParsing is true the handlers only count closing elements into MaxUid. The nested
 * factory builds handlers bound to a given layer.
 */
using System;
using System.Linq;
using System.Windows.Forms;

using LorlaRel.NDK;
using LorlaRel.Sys;
using LorlaRel.Sys.Xml;

using Borland.Vcl;
using Borland.Delphi.Units;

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
			// Builds the shared factory Instance, then forces GpxSaxHandler's own class
			// constructor to run so that type is initialized before any handler is created.
			Bootstrap.RuntimeInitializer.Initialize();
			Instance = new GpxSaxHandler.GpxHandlerFactory();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GpxSaxHandler).TypeHandle);
		}

		/// <summary>
		/// Class constructor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public GpxHandlerFactory()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Links this factory to the GpxSaxHandler type and to the base handler factory as its
			// parent.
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
			// Every handler created here keeps a reference to owner in its layer field, and all of
			// its callbacks read and write that layer's state.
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
		// The base handler sees the element first, and only then is the layer state updated.
		base.startElement(ref uri, ref localName, ref qName, attributes);
		if (!layer.IsProgressParsing)
		{
			// Records the name of every element opened outside the counting pass.
			layer.ElementName = localName;
			// An element starts a feature only if its name matches and the matching DataType flag
			// bit is set; for example, with only the TRK bit set, wpt and rte leave IsOpening
			// unchanged while trk sets it.
			if (((Borland.Delphi.Units.System.CompareStrings(localName, "wpt") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT)))) || ((Borland.Delphi.Units.System.CompareStrings(localName, "rte") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE)))) || ((Borland.Delphi.Units.System.CompareStrings(localName, "trk") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK)))))
			{
				layer.IsOpening = true;
				// Drops the pairs gathered for the previous feature so they are not applied to
				// this one.
				layer.PrimaryPairs = null;
			}
			else if (Borland.Delphi.Units.System.CompareStrings(localName, "extensions") == 0)
				layer.IsWaypointMode = true;
			if (layer.IsOpening)
			{
				if (Borland.Delphi.Units.System.CompareStrings(localName, "trkpt") == 0)
					layer.CreateTrackShape(localName);
				else if ((Borland.Delphi.Units.System.CompareStrings(localName, "wpt") == 0) || (Borland.Delphi.Units.System.CompareStrings(localName, "rtept") == 0))
					layer.CreateWaypointShape(localName);
				// Each trk begins a new part on the layer and switches on track mode, which
				// endElement checks when a wpt closes.
				if (Borland.Delphi.Units.System.CompareStrings(localName, "trk") == 0)
				{
					layer.StartNewPart();
					layer.IsTrackMode = true;
				}
				// A seg or route element starts a fresh set of secondary pairs.
				if ((Borland.Delphi.Units.System.CompareStrings(localName, "seg") == 0) || (Borland.Delphi.Units.System.CompareStrings(localName, "route") == 0))
				{
					layer.UseSecondaryPairs = true;
					layer.SecondaryPairs = null;
				}
				if (attributes.length > 0)
				{
					{
						first = 0;
						// Walks attribute indexes 0 to length-1; with two attributes, last becomes
						// 1 and then 2, so the loop runs for 0 and 1.
						last = (((attributes.length)) - 1);
						if (last >= first)
						{
							last++;
							do
							{
								if (Borland.Delphi.Units.System.CompareStrings(attributes.getLocalName(first), "lat") == 0)
									layer.CurrentPoint.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(attributes.getValue(first));
								else if (Borland.Delphi.Units.System.CompareStrings(attributes.getLocalName(first), "lon") == 0)
									layer.CurrentPoint.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(attributes.getValue(first));
								// Any attribute at all, not only lat or lon, marks the queued
								// points as needing a flush in endElement.
								layer.HasNewFields = true;
								first++;
							}
							while (!(last == first));
						}
					}
					// A point is queued only when its element carried attributes, using whatever
					// lat/lon the loop above left in CurrentPoint.
					if (((Borland.Delphi.Units.System.CompareStrings(localName, "trkpt") == 0) || (Borland.Delphi.Units.System.CompareStrings(localName, "wpt") == 0)) || (Borland.Delphi.Units.System.CompareStrings(localName, "rtept") == 0))
						layer.PointList.Add(layer.CurrentPoint);
				}
				else
					layer.SourceTag = localName;
			}
			else if (layer.IsWaypointMode)
				layer.SourceTag = localName;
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
		if (!layer.IsProgressParsing)
		{
			// update busy event
			layer.LastUid++;
			// Reports progress once every 100 closing elements, using MaxUid from the counting
			// pass as the total; because IsProgressParsing is passed by ref, the viewer can set it
			// and make later callbacks skip their work.
			if ((layer.LastUid % 100) == 0)
			{
				if (layer.Viewer != null)
					layer.Viewer.BusyShake(this, (System.Int32)(layer.LastUid), (System.Int32)(layer.MaxUid), ref layer.IsProgressParsing);
			}
			if (((Borland.Delphi.Units.System.CompareStrings(localName, "wpt") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT)))) || ((Borland.Delphi.Units.System.CompareStrings(localName, "rte") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE)))) || ((Borland.Delphi.Units.System.CompareStrings(localName, "trk") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK)))))
			{
				// Closing a selected feature ends collection for it, so later text is no longer
				// added to its pairs.
				layer.IsOpening = false;
				if (layer.TrackShape != null)
				{
					{
						first = 0;
						// A null PrimaryPairs counts as length 0, so last is -1 and no pair is
						// applied.
						last = ((((layer.PrimaryPairs != null) ? layer.PrimaryPairs.Length : 0)) - 1);
						i = first;
						if (last >= i)
						{
							last++;
							do
							{
								// Each pair is a name/value array, entry 0 the field name and
								// entry 1 the value, added to the current track shape.
								layer.AccumulateFieldValue(layer.PrimaryPairs[i][0], layer.PrimaryPairs[i][1], layer.TrackShape);
								i++;
							}
							while (!(last == i));
						}
					}
					// Queued points are flushed for every closing element except a wpt closing
					// while track mode is on; in that case they stay in PointList.
					if ((Borland.Delphi.Units.System.CompareStrings(localName, "wpt") != 0) || (!layer.IsTrackMode))
					{
						if (layer.HasNewFields)
						{
							first2 = 0;
							last2 = (((layer.PointList.Count)) - 1);
							j = first2;
							if (last2 >= j)
							{
								last2++;
								do
								{
									// Copies the queued points into the shape in the order they
									// were read.
									layer.TrackShape.AddPoint(layer.PointList[j]);
									j++;
								}
								while (!(last2 == j));
							}
							layer.HasNewFields = false;
							// Clearing the queue keeps these points from being added again to the
							// next shape.
							layer.PointList.Clear();
						}
					}
					layer.PrimaryPairs = null;
					// The shape is unlocked only after its fields and points are in place.
					layer.TrackShape.Unlock();
					// update a proper layer extent for the first object
					if (layer.Items.Count == 1)
						layer.Extent = layer.TrackShape.Extent;
				}
			}
			else if ((Borland.Delphi.Units.System.CompareStrings(localName, "trk") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK))))
			{
				if (layer.HasNewFields)
				{
					first = 0;
					last = (((layer.PointList.Count)) - 1);
					i = first;
					if (last >= i)
					{
						last++;
						do
						{
							layer.TrackShape.AddPoint(layer.PointList[i]);
							i++;
						}
						while (!(last == i));
					}
					layer.HasNewFields = false;
					layer.PointList.Clear();
				}
			}
			else if (((Borland.Delphi.Units.System.CompareStrings(localName, "rte") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE)))) || ((Borland.Delphi.Units.System.CompareStrings(localName, "trk") == 0) && ((LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK) == ((layer.DataType & LorlaRel.NDK.DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK)))))
			{
				if (layer.AdditionalWayPointsEnabled)
				{
					// With AdditionalWayPoints the point gets a point shape of its own, which takes
					// the fields stored for it.
					layer.CreatePointShape(layer.CurrentPoint);
					{
						first = 0;
						last = ((((layer.SecondaryPairs != null) ? layer.SecondaryPairs.Length : 0)) - 1);
						i = first;
						if (last >= i)
						{
							last++;
							do
							{
								layer.AccumulateFieldValue(layer.SecondaryPairs[i][0], layer.SecondaryPairs[i][1], layer.PointShape);
								i++;
							}
							while (!(last == i));
						}
					}
				}
				layer.UseSecondaryPairs = false;
				layer.SecondaryPairs = null;
			}
			else if (Borland.Delphi.Units.System.CompareStrings(localName, "extensions") == 0)
			{
				first = 0;
				last = ((((layer.PrimaryPairs != null) ? layer.PrimaryPairs.Length : 0)) - 1);
				i = first;
				if (last >= i)
				{
					last++;
					do
					{
						// Appends one line per pair to FileTag; a pair ("creator", "x") adds
						// "creator : x" followed by CR LF.
						layer.FileTag = global::System.String.Concat(new global::System.String[] {
							layer.FileTag, layer.PrimaryPairs[i][0], " : ", layer.PrimaryPairs[i][1], "\r\n"
						});
						i++;
					}
					while (!(last == i));
				}
				// Leaving extensions ends the collection of text that started when the element
				// opened.
				layer.IsWaypointMode = false;
			}
		}
		else
		{
			// In the counting pass each closing element raises MaxUid, which becomes the total for
			// the progress calls above.
			layer.MaxUid++;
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
		if (layer.IsProgressParsing)
			return;
		// Whitespace is stripped before the text is stored, and the result is then tested after
		// Trim to tell real content from blank runs.
		text = remove_whites_fast(chars);
		if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(text), "") != 0)
		{
			if ((layer.IsOpening) || (layer.IsWaypointMode))
			{
				// Text is kept only inside a selected feature or an extensions block, and it is
				// filed under the most recent attribute-less element name.
				layer.AddExtraPair(layer.SourceTag, text, false);
			}
		}
		else if ((layer.IsExporting && (layer.IsOpening)))
		{
			// A blank run inside a feature is stored only once while IsExporting is set, with the
			// export flag passed through, and clearing the flag stops any later blank runs from
			// being stored.
			layer.AddExtraPair(layer.SourceTag, text, layer.IsExporting);
			layer.IsExporting = false;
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
		Bootstrap.RuntimeInitializer.Initialize();
		// The handler keeps no other state, so every callback depends on this layer being set.
		this.layer = value;
	}

	/// <summary>
	///  Class constructor.
	/// </summary>
	[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static GpxSaxHandler()
	{
		Bootstrap.RuntimeInitializer.Initialize();
		// Runs the GisLayerGPX class constructor before this handler type is first used.
		global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGPX).TypeHandle);
	}
	#endregion
}
