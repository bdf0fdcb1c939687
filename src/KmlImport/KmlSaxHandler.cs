/*
 * Turns SAX events from a KML read into shapes, styles and attribute values on the
 * DRAROVEL_LayerKML given to the constructor. startElement sets the layer's in-element flags,
 * creates shapes and records element attributes. characters sends text, by those flags, to
 * coordinate, color, style-reference or attribute parsing. endElement clears the flags, files
 * finished styles, merges MultiGeometry parts and, at each Placemark end, colors the current shape
 * and copies pending attributes into its fields. All state lives on the layer, so the three
 * callbacks depend on being called in document order, and while parsingFromViewer is set they skip
 * their work and endElement only counts.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Web;
using System.Runtime.InteropServices;

using LorlaRel.NDK;

using ObjectModel;

namespace KmlImport
{
	internal class KmlSaxHandler : T_SaxHandler
	{
		// Fields
	    internal DRAROVEL_LayerKML Layer;
		
		// Nested Types
		[ComVisible(false), CLSCompliant(false)]

		public class HandlerMeta : T_SaxHandler.SaxHandlerMetaclass
		{
			// Fields
			public static HandlerMeta Instance;

			// Methods
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public HandlerMeta()
				: base()
			{
                // FInstanceTypeHandle ties this metaclass to KmlSaxHandler, and FClassParent links
                // it to the base handler's metaclass, so the class-reference chain follows the
                // inheritance.
                FInstanceTypeHandle = typeof(KmlSaxHandler).TypeHandle;
				FClassParent = T_SaxHandler.SaxHandlerMetaclass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static HandlerMeta()
			{
				// Instance is created before KmlSaxHandler's class constructor is forced to run,
				// so that constructor, and the GisLayerKML initialization it triggers, happen as
				// soon as the metaclass is first touched.
				Instance = new HandlerMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KmlSaxHandler).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] DRAROVEL_LayerKML a)
			{
                // Returned as object, so callers working through the metaclass need not know the
                // concrete handler type.
                object j = new KmlSaxHandler(a);
				return j;
			}
		}

		// Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void startElement(ref string uri, ref string localName, ref string qName, [In] LorlaRel.Sys.Xml.IVBSAXAttributes attributes)
		{
			base.startElement(ref uri, ref localName, ref qName, attributes);

			// parsingFromViewer switches the whole handler off; endElement passes it by ref to
			// BusyShake, which can therefore change it in the middle of a parse.
			if (!Layer.parsingFromViewer)
			{
				// Overwritten at every element start, so it names the element opened most
				// recently.
				Layer.currentElement = localName;

				if (Borland.Delphi.Units.System.CompareStrings(localName, "Document") == 0)
				{
					Layer.inDocument = true;
					// Opening a Document drops any pending attribute pairs, so none from earlier
					// reach the first Placemark.
					Layer.attributes = null;
				}
				else if (Borland.Delphi.Units.System.CompareStrings(localName, "Style") == 0)
				{
					string s = null;
					if ((attributes.length > 0) && (Borland.Delphi.Units.System.CompareStrings(attributes.getLocalName(0), "id") == 0))
					{
						// Only attribute 0 is checked for an id. The '#' prefix makes the label
						// match a styleUrl reference: id="red" gives the label "#red", which
						// endElement later looks up.
						s = "#" + attributes.getValue(0);
					}
					Layer.inStyle = true;
					// Every Style gets a new entry; it is added to the style list when the
					// Style ends.
					Layer.currentStyle = new ColoredEntry(); 
					(Layer.currentStyle as ColoredEntry).Label = s;
				}
				else if (Borland.Delphi.Units.System.CompareStrings(localName, "Placemark") == 0)
				{
					Layer.inPlacemark = true;
				}
				else if (Borland.Delphi.Units.System.CompareStrings(localName, "LineStyle") == 0)
				{
					Layer.inLineStyle = true;
				}
				else if (Borland.Delphi.Units.System.CompareStrings(localName, "PolyStyle") == 0)
				{
					Layer.inPolyStyle = true;
				}
				else if (Borland.Delphi.Units.System.CompareStrings(localName, "IconStyle") == 0)
				{
					Layer.inIconStyle = true;
				}

				// Geometry and attribute capture happen only inside a Document; outside one,
				// elements only set the flags above.
				if (Layer.inDocument)
				{
					if (Borland.Delphi.Units.System.CompareStrings(localName, "MultiGeometry") == 0)
					{
						Layer.detachedShapes = true;
						// A fresh list collects the MultiGeometry parts; endElement merges it and
						// frees it when the Placemark ends.
						Layer.styleList = new ArrayList();
					}
					if (Borland.Delphi.Units.System.CompareStrings(localName, "LineString") == 0)
					{
						Layer.CreateArcShape();
					}
					if (Borland.Delphi.Units.System.CompareStrings(localName, "LinearRing") == 0)
					{
						Layer.AddShapePart();
					}
					if (Borland.Delphi.Units.System.CompareStrings(localName, "Polygon") == 0)
					{
						Layer.CreatePolygonShape();
						// inGeometry stays set until the Polygon ends, so coordinates inside it do
						// not add extra parts.
						Layer.inGeometry = true; 
					}
					// Coordinates inside a Polygon are skipped here; each LinearRing adds their part.
					if (!Layer.inGeometry && Borland.Delphi.Units.System.CompareStrings(localName, "coordinates") == 0)
					{
						Layer.AddShapePart();
					}
					if ((Borland.Delphi.Units.System.CompareStrings(localName, "Point") == 0) || (Borland.Delphi.Units.System.CompareStrings(localName, "Path") == 0))
					{
						Layer.CreatePointShape();
					}
					if (Borland.Delphi.Units.System.CompareStrings(localName, "coordinates") == 0)
					{
						Layer.inCoordinates = true;
					}
					if (Borland.Delphi.Units.System.CompareStrings(localName, "description") == 0)
					{
						Layer.inDescription = true;
					}
					if (Borland.Delphi.Units.System.CompareStrings(localName, "MultiGeometry") == 0)
					{
						Layer.inMultiGeometry = true;
					}
					if (Borland.Delphi.Units.System.CompareStrings(localName, "styleUrl") == 0)
					{
						// inName marks styleUrl text here; characters stores that text in styleUrl
						// rather than as an attribute.
						Layer.inName = true;
					}

					if (attributes.length > 0)
					{
						int attrIndex = 0;
						int lastAttr = attributes.length - 1;
						if (lastAttr >= attrIndex)
						{
							do
							{
								// Keys combine the element and attribute names, so <Data name="x">
								// stores "Data/name" = "x". The do-while visits 0..lastAttr. With
								// two attributes lastAttr is 1: the body runs for 0, the test 0 !=
								// 1 passes, the body runs for 1, and the test 1 != 1 ends the
								// loop.
								Layer.AddAttribute(localName + "/" + attributes.getLocalName(attrIndex), attributes.getValue(attrIndex), false);
							}
							while (attrIndex++ != lastAttr);
						}
					}
                    else
                    {
                        // An element without attributes becomes the key under which characters
                        // stores its text, so <name>A</name> records name = A.
                        Layer.currentStyleId = localName;
                    }
				}


			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void endElement(ref string uri, ref string localName, ref string qName)
		{
			base.endElement(ref uri, ref localName, ref qName);

			if (!Layer.parsingFromViewer)
			{
				// The counter grows on every element end, not only at Placemarks. Every 100th end
				// calls BusyShake, which receives parsingFromViewer by ref and so can turn off the
				// rest of the parse.
				Layer.placemarkCount++;
				if (((Layer.placemarkCount % 100) == 0) 
					&& (Layer.Viewer != null))
				{
					Layer.Viewer.BusyShake(this, (int)Layer.placemarkCount, (int)Layer.folderCount, ref Layer.parsingFromViewer);
				}

				if (Borland.Delphi.Units.System.CompareStrings(localName, "Style") == 0)
				{
					Layer.inStyle = false;
					if (Layer.currentStyle != null)
					{
						// The entry is added even when its label is null, that is when the
						// Style had no id.
						Layer.styleStrings.AddObject((Layer.currentStyle as ColoredEntry).Label, Layer.currentStyle);
					}
				}
				if (Borland.Delphi.Units.System.CompareStrings(localName, "Document") == 0)
				{
					Layer.inDocument = false;
				}
				if (Borland.Delphi.Units.System.CompareStrings(localName, "LineStyle") == 0)
				{
					Layer.inLineStyle = false;
				}
				if (Borland.Delphi.Units.System.CompareStrings(localName, "PolyStyle") == 0)
				{
					Layer.inPolyStyle = false;
				}
				if (Borland.Delphi.Units.System.CompareStrings(localName, "IconStyle") == 0)
				{
					Layer.inIconStyle = false;
				}
				if (Borland.Delphi.Units.System.CompareStrings(localName, "coordinates") == 0)
				{
					Layer.inCoordinates = false;
				}
				if (Borland.Delphi.Units.System.CompareStrings(localName, "MultiGeometry") == 0)
				{
					// Only detachedShapes is cleared here; the else-if chain below clears
					// inMultiGeometry for the same tag.
					Layer.detachedShapes = false;
				}
				if (Borland.Delphi.Units.System.CompareStrings(localName, "Polygon") == 0)
				{
					Layer.inGeometry = false;
				}
				if (Borland.Delphi.Units.System.CompareStrings(localName, "styleUrl") == 0)
				{
					Layer.inName = false;
				}
				if (Borland.Delphi.Units.System.CompareStrings(localName, "Placemark") == 0)
				{
					Layer.inPlacemark = false;
					Layer.inCoordinates = false;
					// MultiGeometry parts are merged into a single shape. Only the merged result is
					// added to the layer; the topology object and the list are always freed.
					if (Layer.styleList != null && Layer.styleList.Count > 0)
					{
						DRAROVEL_Shape xyz = null;
						DRAROVEL_Topology startShapes = new DRAROVEL_Topology();
						object freed;

						try
						{
							// AddShape's return value becomes currentShape, and the union result
							// is then freed. A null union leaves currentShape as the last part
							// collected.
							xyz = startShapes.UnionOnList(Layer.styleList);
							if (xyz != null)
							{
								Layer.currentShape = Layer.AddShape(xyz);
								freed = xyz;
								LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
								xyz = freed as DRAROVEL_Shape;
							}
						}
						finally
						{
							freed = startShapes;
							// FreeObject takes its argument by ref and the result is assigned
							// back, so the local holds whatever FreeObject leaves in it.
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
							startShapes = freed as DRAROVEL_Topology;
						}
						object shapeList = Layer.styleList;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref shapeList);
						Layer.styleList = shapeList as ArrayList;
					}
					if (Layer.currentShape != null)
					{
						// Without a styleUrl the shape takes Layer.kmlColor as its marker, line or
						// area color, depending on its type; any other shape type keeps its color.
						if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(Layer.styleUrl))
						{
							switch (Layer.currentShape.ShapeType)
							{
								case DRAROVEL_ShapeType.gisShapeTypePoint:
									Layer.currentShape.Params.Marker.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)Layer.kmlColor);
									break;
								case DRAROVEL_ShapeType.gisShapeTypeArc:
									Layer.currentShape.Params.Line.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)Layer.kmlColor);
									break;
								case DRAROVEL_ShapeType.gisShapeTypePolygon:
									Layer.currentShape.Params.Area.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)Layer.kmlColor);
									break;
							}
						}
						else
						{
							// styleUrl text such as "#red" is matched against the labels built at
							// Style start. An unknown reference leaves the color unchanged, and
							// styleUrl is reset either way so it does not carry over to the next
							// Placemark.
							int index = Layer.styleStrings.IndexOf(Layer.styleUrl);
							if (index > -1)
							{
								ColoredEntry s = Layer.styleStrings.get_Objects(index) as ColoredEntry;
								switch (Layer.currentShape.ShapeType)
								{
									case DRAROVEL_ShapeType.gisShapeTypePoint:
										Layer.currentShape.Params.Marker.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)s.PointColor);
										break;
									case DRAROVEL_ShapeType.gisShapeTypeArc:
										Layer.currentShape.Params.Line.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)s.LineColor);
										break;
									case DRAROVEL_ShapeType.gisShapeTypePolygon:
										Layer.currentShape.Params.Area.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)s.AreaColor);
										break;
								}
							}
							Layer.styleUrl = "";
						}
						{
							int pairIndex = 0;
							// With no pending pairs lastPair is -1 and the loop is skipped; each
							// pair is [field name, value].
							int lastPair = (Layer.attributes != null ? Layer.attributes.Length : 0) - 1;
							if (lastPair >= pairIndex)
							{
								do
								{
									Layer.SetShapeField(Layer.attributes[pairIndex][0], Layer.attributes[pairIndex][1], Layer.currentShape);
								}
								while (pairIndex++ != lastPair);
							}
						}
						// Clearing the pairs here keeps one Placemark's values from reaching the
						// next shape.
						Layer.attributes = null;
						Layer.currentShape.Unlock();
						Layer.currentShape.Params.Labels.Field = "description";
						// When this shape is the layer's only item, its extent becomes the layer's
						// extent.
						if (Layer.Items.Count == 1)
						{
							Layer.Extent = Layer.currentShape.Extent;
						}
					}
				}
				else if (Borland.Delphi.Units.System.CompareStrings(localName, "description") == 0)
				{
					Layer.inDescription = false;
				}
				else if (Borland.Delphi.Units.System.CompareStrings(localName, "MultiGeometry") == 0)
				{
					Layer.inMultiGeometry = false;
				}
				else if (Layer.detachedShapes)
				{
					// Inside a MultiGeometry, each finished geometry is unlocked and collected for
					// the merge at the Placemark end.
					if ((Borland.Delphi.Units.System.CompareStrings(localName, "Point") == 0)
						|| (Borland.Delphi.Units.System.CompareStrings(localName, "LineString") == 0)
						|| (Borland.Delphi.Units.System.CompareStrings(localName, "LinearRing") == 0))
					{
						Layer.currentShape.Unlock();
						Layer.styleList.Add(Layer.currentShape);
					}
				}
			}
			else
			{
				// While parsingFromViewer is set, element ends are only counted, in folderCount.
				Layer.folderCount++;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void characters(ref string text)
		{
			base.characters(ref text);

			if (!Layer.parsingFromViewer)
			{
				// Text counts as empty when nothing is left after remove_whites_fast and Trim;
				// only non-empty text is parsed.
				string s = this.remove_whites_fast(text);

				if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(s), "") != 0)
				{
					// The order of these tests sets priority: coordinates first, then style
					// colors, then styleUrl, then general Document text. Each chunk of text
					// therefore goes to one of these branches.
					if (Layer.inCoordinates)
					{
						Layer.ParseCoordinates(Borland.Vcl.Units.SysUtils.Trim(s));
					}
					else if (Layer.inIconStyle || Layer.inLineStyle || Layer.inPolyStyle)
					{
						Layer.ParseKmlColor(Borland.Vcl.Units.SysUtils.Trim(s));
					}
					else if (Layer.inName)
					{
						Layer.styleUrl = Borland.Vcl.Units.SysUtils.Trim(s);
					}
					else 
					if (Layer.inDocument)
					{
						if (Layer.inDescription)
						{
							// Description text is parsed here and also stored as an attribute
							// below; it is passed untrimmed.
							Layer.ParseDescription(s);
						}

						// Text is stored under the pending element name unless IsReservedField rejects
						// that key.
						if (!Layer.IsReservedField(Layer.currentStyleId))
						{
							Layer.AddAttribute(Layer.currentStyleId, s, false);
						}

						Layer.inColor = false;
					}
				}
				else if (Layer.inColor)
				{
					// Empty text is still recorded while inColor is set, with that flag passed on
					// to AddAttribute.
					Layer.AddAttribute(Layer.currentStyleId, s, Layer.inColor);
					Layer.inColor = false;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KmlSaxHandler([In] DRAROVEL_LayerKML a)
			: base()
		{
			// All parsing state is read and written through this layer.
			Layer = a;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static KmlSaxHandler()
		{
			// Forces GisLayerKML's class constructor to run before this handler type is used, so
			// that unit's static state is initialized first.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerKML).TypeHandle);
		}
	}
}
