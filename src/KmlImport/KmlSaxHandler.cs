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
	/// <summary>
	/// Event handler that streams the markup into the layer, keeping all parse state in flags on
	/// the layer. Nested elements depend on these flags being set at start and cleared at end.
	/// </summary>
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
                FInstanceTypeHandle = typeof(KmlSaxHandler).TypeHandle;
				// Chains the parent class type so InheritsFrom and GetClassParent walk up through
				// the base handler's metaclass.
				FClassParent = T_SaxHandler.SaxHandlerMetaclass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static HandlerMeta()
			{
				Instance = new HandlerMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(KmlSaxHandler).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] DRAROVEL_LayerKML a)
			{
                object j = new KmlSaxHandler(a);
				return j;
			}
		}

		// Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void startElement(ref string uri, ref string localName, ref string qName, [In] LorlaRel.Sys.Xml.IVBSAXAttributes attributes)
		{
			base.startElement(ref uri, ref localName, ref qName, attributes);

			// Once the cancel flag has been set by BusyShake, elements are ignored for the rest of
			// the stream.
			if (!Layer.fF5vuJRdy)
			{
				// The current element name is stored on every start, before any branch runs.
				Layer.VPkTVI1Ua = localName;

				// Entering a Document enables the block below and drops any attribute pairs left
				// over from an earlier document.
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Document") == 0)
				{
					Layer.L1qbOlGr1 = true;
					Layer.N1iKqLldj = null;
				}
				else if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Placemark") == 0)
				{
					string s = null;
					// Only a first attribute named id is used; it is stored with a leading "#" so
					// it matches the form found in styleUrl text.
					if ((attributes.length > 0) && (Elrevia.Delphi.Units.System.CompareStrings(attributes.getLocalName(0), "id") == 0))
					{
						s = "#" + attributes.getValue(0);
					}
					Layer.L532Jk6Sp = true;
					// Every Placemark gets a new entry; it is added to the style list when the
					// Placemark ends.
					Layer.TW94YqLy9 = new ColoredEntry(); 
					(Layer.TW94YqLy9 as ColoredEntry).Label = s;
				}
				else if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Style") == 0)
				{
					Layer.tnHl7qsOG = true;
				}
				else if (Elrevia.Delphi.Units.System.CompareStrings(localName, "LineStyle") == 0)
				{
					Layer.BirnX11Kd = true;
				}
				else if (Elrevia.Delphi.Units.System.CompareStrings(localName, "PolyStyle") == 0)
				{
					Layer.UEJ1LoQjF = true;
				}
				else if (Elrevia.Delphi.Units.System.CompareStrings(localName, "IconStyle") == 0)
				{
					Layer.UcEB8aDlr = true;
				}

				// These checks run only inside a Document, and several can match one element name.
				if (Layer.L1qbOlGr1)
				{
					if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Folder") == 0)
					{
						Layer.bYLZ3iVvE = true;
						Layer.bPMyqid9A = new ArrayList();
					}
					if (Elrevia.Delphi.Units.System.CompareStrings(localName, "name") == 0)
					{
						Layer.PgIFlWdsO();
					}
					if (Elrevia.Delphi.Units.System.CompareStrings(localName, "description") == 0)
					{
						Layer.UHr3KlCeW();
					}
					if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Polygon") == 0)
					{
						Layer.fiq();
						Layer.Ui4k6hrln = true; 
					}
					// Coordinates inside a Polygon are skipped here; they are handled after the
					// Polygon start call.
					if (!Layer.Ui4k6hrln && Elrevia.Delphi.Units.System.CompareStrings(localName, "coordinates") == 0)
					{
						Layer.UHr3KlCeW();
					}
					if ((Elrevia.Delphi.Units.System.CompareStrings(localName, "Point") == 0) || (Elrevia.Delphi.Units.System.CompareStrings(localName, "Path") == 0))
					{
						Layer.fin();
					}
					if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Line") == 0)
					{
						Layer.daii5MU29 = true;
					}
					if (Elrevia.Delphi.Units.System.CompareStrings(localName, "scale") == 0)
					{
						Layer.pgleCn2Ct = true;
					}
					if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Icon") == 0)
					{
						Layer.SR98WIX3D = true;
					}
					if (Elrevia.Delphi.Units.System.CompareStrings(localName, "href") == 0)
					{
						// An href reuses the icon-style flag, so its text goes to the same handler
						// as IconStyle text.
						Layer.UcEB8aDlr = true;
					}
					if (Elrevia.Delphi.Units.System.CompareStrings(localName, "styleUrl") == 0)
					{
						Layer.FqIcFoVUx = true;
					}

					// Each attribute is stored as "element/attribute". An element without
					// attributes becomes the pending key for its text.
					if (attributes.length > 0)
					{
						int attrIndex = 0;
						int lastAttr = attributes.length - 1;
						if (lastAttr >= attrIndex)
						{
							do
							{
								// The do/while with a post-increment runs once for each index from
								// 0 to lastAttr inclusive.
								Layer.uCMrf9dIM(localName + "/" + attributes.getLocalName(attrIndex), attributes.getValue(attrIndex), false);
							}
							while (attrIndex++ != lastAttr);
						}
					}
                    else
                    {
                        Layer.Zokm3GZbg = localName;
                    }
				}


			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void endElement(ref string uri, ref string localName, ref string qName)
		{
			base.endElement(ref uri, ref localName, ref qName);

			if (!Layer.fF5vuJRdy)
			{
				// Counts every element that ends. Progress is reported every 100 ends, for example
				// at 100, 200 and 300.
				Layer.Us1jPT3uI++;
				if (((Layer.Us1jPT3uI % 100) == 0) 
					&& (Layer.Viewer != null))
				{
					// BusyShake may set the cancel flag by reference, which stops all later
					// handling.
					Layer.Viewer.BusyShake(this, (int)Layer.Us1jPT3uI, (int)Layer.QnJSlLKJv, ref Layer.fF5vuJRdy);
				}

				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Placemark") == 0)
				{
					Layer.L532Jk6Sp = false;
					if (Layer.TW94YqLy9 != null)
					{
						// The entry is added even when its label is null, that is when the
						// Placemark had no id.
						Layer.tXdaSe9Jt.AddObject((Layer.TW94YqLy9 as ColoredEntry).Label, Layer.TW94YqLy9);
					}
				}
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Style") == 0)
				{
					Layer.tnHl7qsOG = false;
				}
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "LineStyle") == 0)
				{
					Layer.BirnX11Kd = false;
				}
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "PolyStyle") == 0)
				{
					Layer.UEJ1LoQjF = false;
				}
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "IconStyle") == 0)
				{
					Layer.UcEB8aDlr = false;
				}
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Line") == 0)
				{
					Layer.daii5MU29 = false;
				}
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Folder") == 0)
				{
					Layer.bYLZ3iVvE = false;
				}
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Polygon") == 0)
				{
					Layer.Ui4k6hrln = false;
				}
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "styleUrl") == 0)
				{
					Layer.FqIcFoVUx = false;
				}
				if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Document") == 0)
				{
					Layer.L1qbOlGr1 = false;
					Layer.daii5MU29 = false;
					// Folder geometry is merged into a single shape. Only the merged result is
					// added to the layer; the topology object and the list are always freed.
					if (Layer.bPMyqid9A != null && Layer.bPMyqid9A.Count > 0)
					{
						DRAROVEL_Shape xyz = null;
						DRAROVEL_Topology startShapes = new DRAROVEL_Topology();
						object freed;

						try
						{
							xyz = startShapes.UnionOnList(Layer.bPMyqid9A) as DRAROVEL_Shape;
							if (xyz != null)
							{
								Layer.fAaHuejpd = Layer.AddShape(xyz);
								freed = xyz;
								LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
								xyz = freed as DRAROVEL_Shape;
							}
						}
						finally
						{
							freed = startShapes;
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
							startShapes = freed as DRAROVEL_Topology;
						}
						object shapeList = Layer.bPMyqid9A;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref shapeList);
						Layer.bPMyqid9A = shapeList as ArrayList;
					}
					if (Layer.fAaHuejpd != null)
					{
						// With no styleUrl text, the layer-wide colour is used; otherwise the
						// colours come from the entry found by its label.
						if (LorlaRel.NDK.Units.GisDefs.IsStringEmpty(Layer.ArIPxMWBe))
						{
							switch (Layer.fAaHuejpd.ShapeType)
							{
								case DRAROVEL_ShapeType.gisShapeTypePoint:
									Layer.fAaHuejpd.Params.Marker.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Elrevia.Vcl.TColor)Layer.fik);
									break;
								case DRAROVEL_ShapeType.gisShapeTypeArc:
									Layer.fAaHuejpd.Params.Line.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Elrevia.Vcl.TColor)Layer.fik);
									break;
								case DRAROVEL_ShapeType.gisShapeTypePolygon:
									Layer.fAaHuejpd.Params.Area.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Elrevia.Vcl.TColor)Layer.fik);
									break;
							}
						}
						else
						{
							int index = Layer.tXdaSe9Jt.IndexOf(Layer.ArIPxMWBe);
							if (index > -1)
							{
								ColoredEntry s = Layer.tXdaSe9Jt.get_Objects(index) as ColoredEntry;
								switch (Layer.fAaHuejpd.ShapeType)
								{
									case DRAROVEL_ShapeType.gisShapeTypePoint:
										Layer.fAaHuejpd.Params.Marker.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Elrevia.Vcl.TColor)s.PointColor);
										break;
									case DRAROVEL_ShapeType.gisShapeTypeArc:
										Layer.fAaHuejpd.Params.Line.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Elrevia.Vcl.TColor)s.LineColor);
										break;
									case DRAROVEL_ShapeType.gisShapeTypePolygon:
										Layer.fAaHuejpd.Params.Area.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Elrevia.Vcl.TColor)s.AreaColor);
										break;
								}
							}
							// The style reference is cleared so it does not carry over to the next
							// shape.
							Layer.ArIPxMWBe = "";
						}
						{
							int pairIndex = 0;
							// A null pair array gives lastPair -1, so the loop is skipped.
							int lastPair = (Layer.N1iKqLldj != null ? Layer.N1iKqLldj.Length : 0) - 1;
							if (lastPair >= pairIndex)
							{
								do
								{
									Layer.fir(Layer.N1iKqLldj[pairIndex][0], Layer.N1iKqLldj[pairIndex][1], Layer.fAaHuejpd);
								}
								while (pairIndex++ != lastPair);
							}
						}
						Layer.N1iKqLldj = null;
						// Unlock runs only after the colours and attributes are set.
						Layer.fAaHuejpd.Unlock();
						Layer.fAaHuejpd.Params.Labels.Field = "description";
						// The first shape's extent becomes the layer extent.
						if (Layer.Items.Count == 1)
						{
							Layer.Extent = Layer.fAaHuejpd.Extent;
						}
					}
				}
				else if (Elrevia.Delphi.Units.System.CompareStrings(localName, "scale") == 0)
				{
					Layer.pgleCn2Ct = false;
				}
				else if (Elrevia.Delphi.Units.System.CompareStrings(localName, "Icon") == 0)
				{
					Layer.SR98WIX3D = false;
				}
				else if (Layer.bYLZ3iVvE)
				{
					// Inside a Folder, each finished geometry is unlocked and collected for the
					// merge at the Document end.
					if ((Elrevia.Delphi.Units.System.CompareStrings(localName, "Point") == 0)
						|| (Elrevia.Delphi.Units.System.CompareStrings(localName, "Path") == 0)
						|| (Elrevia.Delphi.Units.System.CompareStrings(localName, "LinearRing") == 0))
					{
						Layer.fAaHuejpd.Unlock();
						Layer.bPMyqid9A.Add(Layer.fAaHuejpd as DRAROVEL_Shape);
					}
				}
			}
			else
			{
				// While cancelled, the end count keeps growing in a separate counter, which is
				// passed to BusyShake as the second value.
				Layer.QnJSlLKJv++;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void characters(ref string text)
		{
			base.characters(ref text);

			if (!Layer.fF5vuJRdy)
			{
				string s = this.remove_whites_fast(text);

				// Only non-blank text is routed. The order of the checks decides which flag wins
				// when several are set.
				if (Elrevia.Delphi.Units.System.CompareStrings(Elrevia.Vcl.Units.SysUtils.Trim(s), "") != 0)
				{
					if (Layer.daii5MU29)
					{
						Layer.fip(Elrevia.Vcl.Units.SysUtils.Trim(s));
					}
					else if (Layer.UcEB8aDlr)
					{
						Layer.wrlGebUVV(Elrevia.Vcl.Units.SysUtils.Trim(s));
					}
					else if (Layer.FqIcFoVUx)
					{
						Layer.ArIPxMWBe = Elrevia.Vcl.Units.SysUtils.Trim(s);
					}
					else 
					if (Layer.L1qbOlGr1)
					{
						if (Layer.pgleCn2Ct)
						{
							Layer.XrZxT4w72(s);
						}

						// Text is stored under the pending element name unless Qb2MhKCNM rejects
						// that key.
						if (!Layer.Qb2MhKCNM(Layer.Zokm3GZbg))
						{
							Layer.uCMrf9dIM(Layer.Zokm3GZbg, s, false);
						}

						Layer.HLaDt0ZdC = false;
					}
				}
				else if (Layer.HLaDt0ZdC)
				{
					Layer.uCMrf9dIM(Layer.Zokm3GZbg, s, Layer.HLaDt0ZdC);
					Layer.HLaDt0ZdC = false;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public KmlSaxHandler([In] DRAROVEL_LayerKML a)
			: base()
		{
			Layer = a;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static KmlSaxHandler()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerKML).TypeHandle);
		}
	}
}
