/*
 * Reads GPX files into an in-memory vector layer and writes vector layers back out as GPX XML.
 * Loading starts in setUp, which adds three fields and feeds the file or stream to the SAX parser
 * held in XmlDocument; that parser's handler receives this layer, and the shape-building helpers
 * keep their work in the shared TrackShape, PointShape, WaypointUid, PartIndex and pair-list
 * fields. Saving goes through ImportLayer, which writes a temporary file, swaps it in with a
 * backup and reopens the layer. During a save, WriteWaypoints, ExportShape and the track writers
 * share HasNoFieldSchema, ElementName, ElementCounter and PointLayer, so these must be set before
 * the writers run.
 */
using System;
using System.ComponentModel;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Vector layer for processing GPX files.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerGPX")]
	public class DRAROVEL_LayerGPX : DRAROVEL_LayerVector
	{
		/// <summary>
		/// Bit set of data kinds. The constructor enables all three, the save path runs its
		/// waypoint pass only when the WPT bit is set, and WriteMultiPartShape treats a value of
		/// exactly WPT as waypoints-only.
		/// </summary>
		internal DRAROVEL_LayerGPXDataType DataTypeFlags;
		internal System.Boolean AdditionalWayPointsEnabled;
		internal System.Boolean IsOpening;
		internal System.Boolean IsExporting;
		internal System.Boolean IsTrackMode;
		internal System.Boolean IsWaypointMode;
		internal System.Boolean IsProgressParsing;
		internal System.String SourceTag;
		internal System.String ExportTag;
		internal System.UInt32 LastUid;
		internal System.UInt32 MaxUid;
		/// <summary>
		/// Chooses which list AddExtraPair appends to: false means PrimaryPairs, true means
		/// SecondaryPairs.
		/// </summary>
		internal System.Boolean UseSecondaryPairs;
		internal System.Boolean HasNewFields;
		internal System.String FileTag;
		/// <summary>
		/// Set by ImportLayer when the source layer lacks one particular field. When true, the
		/// writers take element names from DataTypeFlags and write raw vertices instead of looking
		/// up PointLayer.
		/// </summary>
		internal System.Boolean HasNoFieldSchema;
		/// <summary>
		/// Upper-cased element name of the shape being written. WriteTrackPart and
		/// WriteMultiPartShape set it, and WriteFieldElements reads it when it generates a name
		/// element.
		/// </summary>
		internal System.String ElementName;
		/// <summary>
		/// Running number used in generated point names. ImportLayer resets it to 1 before each
		/// pass, and WriteWaypoints and WritePartPoints add one per point written.
		/// </summary>
		internal System.Int32 ElementCounter;
		/// <summary>
		/// Typed as object but holds the DRAROVEL_XML made in the constructor, and every use casts
		/// it. It supplies the SAX parser for loading and the Writer for saving, and doDestroy
		/// frees it.
		/// </summary>
		internal System.Object XmlDocument;
		/// <summary>
		/// Each entry is a two-element name/value array. AddExtraPair grows the list one entry at a
		/// time, and setUp sets it back to null when loading finishes.
		/// </summary>
		internal System.String[][] PrimaryPairs;
		internal System.String[][] SecondaryPairs;
		/// <summary>
		/// Shape currently receiving parts. CreateTrackShape and CreateWaypointShape both assign
		/// it, and StartNewPart adds parts to it.
		/// </summary>
		internal DRAROVEL_Shape TrackShape;
		internal DRAROVEL_Point CurrentPoint;
		internal DRAROVEL_Shape PointShape;
		internal LorlaRel.NDK.DRAROVEL_PointList PointList;
		/// <summary>
		/// Uid of the shape last built by CreateWaypointShape. CreatePointShape copies it onto each
		/// point shape it makes.
		/// </summary>
		internal System.Int32 WaypointUid;
		/// <summary>
		/// Index of the newest part of TrackShape, set by StartNewPart and copied onto point shapes
		/// by CreatePointShape.
		/// </summary>
		internal System.Int32 PartIndex;
		/// <summary>
		/// Temporary layer built by CollectPointShapes during ImportLayer. WritePointsForShape
		/// searches it, and ImportLayer frees it when the save ends.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_LayerVector PointLayer;

		/// <summary>
		/// Adds an empty part to TrackShape and records its index; with no open shape it does
		/// nothing. If the shape has two parts, AddPart makes it three, so PartIndex becomes 3 - 1
		/// = 2, the new last part.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void StartNewPart(
		)
		{
			if (TrackShape != null)
			{
				TrackShape.AddPart();
				PartIndex = (TrackShape).GetNumParts() - 1;
			}
		}

		/// <summary>
		/// Formats a coordinate with a format string and decimal separator both taken from
		/// resources. The separator is a process-wide setting, so it is swapped only for the length
		/// of the Format call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal System.String FormatCoordinate(
			[System.Runtime.InteropServices.In] System.Double _value
		)
		{
			System.String result;
			System.String oldSeparator;

			oldSeparator = Borland.Vcl.Units.SysUtils.DecimalSeparator;
			try
			{
				// The finally block puts the old separator back even if Format throws, so other
				// code formatting numbers afterwards is not affected.
				Borland.Vcl.Units.SysUtils.DecimalSeparator = Strings.ResourceStrings.ResolveString(330164);
				result = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(330170), new System.Object[] { _value });
			}
			finally
			{
				Borland.Vcl.Units.SysUtils.DecimalSeparator = oldSeparator;
			}

			return result;
		}

		/// <summary>
		/// Builds a one-point shape from _point and keeps it in PointShape. It then writes three
		/// fields: a fixed resource value, the current WaypointUid and the current PartIndex. These
		/// tie the point to the shape and part that were active when it was made.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CreatePointShape(
			[System.Runtime.InteropServices.In] DRAROVEL_Point _point
		)
		{
			PointShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint);

			(PointShape).Lock(DRAROVEL_Lock.gisLockProjection);
			// Geometry edits happen between Lock and Unlock, and Unlock sits in finally so the
			// lock is released even if Reset, AddPart or AddPoint throws.
			try
			{
				(PointShape).Reset();
				(PointShape).AddPart();
				(PointShape).AddPoint(_point);
			}
			finally
			{
				(PointShape).Unlock();
			}

			// Fields are set after Unlock, so only the geometry edits run under the lock.
			PointShape.SetField(Strings.ResourceStrings.ResolveString(330182), Strings.ResourceStrings.ResolveString(330202));
			PointShape.SetField(Strings.ResourceStrings.ResolveString(330214), WaypointUid);
			PointShape.SetField(Strings.ResourceStrings.ResolveString(330232), PartIndex);
		}

		/// <summary>
		/// Starts a new arc shape with one empty part and the given name in a name field.
		/// TrackShape then points at it, so later StartNewPart calls add parts to this shape.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CreateTrackShape(
			[System.Runtime.InteropServices.In] System.String _name
		)
		{
			TrackShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);

			(TrackShape).Lock(DRAROVEL_Lock.gisLockProjection);
			try
			{
				(TrackShape).Reset();
				(TrackShape).AddPart();
				TrackShape.SetField(Strings.ResourceStrings.ResolveString(330252), _name);
			}
			finally
			{
				(TrackShape).Unlock();
			}
		}

		/// <summary>
		/// Starts a polygon shape with one empty part and a name field, and stores it in the same
		/// TrackShape slot that CreateTrackShape uses. Its Uid is copied to WaypointUid, which
		/// CreatePointShape later writes onto each point made for it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CreateWaypointShape(
			[System.Runtime.InteropServices.In] System.String _name
		)
		{
			TrackShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);

			(TrackShape).Lock(DRAROVEL_Lock.gisLockProjection);
			try
			{
				(TrackShape).Reset();
				(TrackShape).AddPart();
				TrackShape.SetField(Strings.ResourceStrings.ResolveString(330272), _name);
				WaypointUid = TrackShape.Uid;
			}
			finally
			{
				(TrackShape).Unlock();
			}
		}

		/// <summary>
		/// Appends text to a string field of _shape, creating the field in the layer first if it is
		/// missing. A text value that arrives in pieces builds up: a field holding "Ri" plus "ver"
		/// becomes "River". A null shape is ignored.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AccumulateFieldValue(
			[System.Runtime.InteropServices.In] System.String _name,
			[System.Runtime.InteropServices.In] System.String _value,
			[System.Runtime.InteropServices.In] DRAROVEL_Shape _shape
		)
		{
			System.String fieldName;
			System.Int32 fieldIndex;
			System.String value;

			if (_shape != null)
			{
				value = _value;
				fieldName = _name;

				fieldIndex = FindField(fieldName);
				if (fieldIndex == -1)
				{
					// A new field is string type with the width and decimals passed here. It is
					// added even when the value is empty, so the column exists afterwards.
					AddFieldInternal(fieldName, DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
				}

				// With empty text the field is left as it is, so no empty concatenation takes
				// place.
				if (value != "")
				{
					_shape.SetField(fieldName,
						LorlaRel.NDK.Units.GisDefs.VarToString(_shape.GetField(fieldName)) + value);
				}
			}
		}

		/// <summary>
		/// Stores a name/value pair in the list chosen by UseSecondaryPairs. An empty name is
		/// always dropped, and an empty value is dropped unless _force is true. So ("ele", "") is
		/// skipped, but with _force it is kept with an empty value.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void AddExtraPair(
			[System.Runtime.InteropServices.In] System.String _name,
			[System.Runtime.InteropServices.In] System.String _value,
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)] System.Boolean _force
		)
		{
			System.Int32 count;

			if ((_value != "" || _force) && _name != "")
			{
				if (!UseSecondaryPairs)
				{
					// A null list counts as length 0, so the first pair goes to index 0 of a new
					// one-entry array.
					count = PrimaryPairs != null ? PrimaryPairs.Length : 0;
					PrimaryPairs = ResizePairs(PrimaryPairs, count + 1);
					PrimaryPairs[count][0] = _name;
					PrimaryPairs[count][1] = _value;
				}
				else
				{
					count = SecondaryPairs != null ? SecondaryPairs.Length : 0;
					SecondaryPairs = ResizePairs(SecondaryPairs, count + 1);
					SecondaryPairs[count][0] = _name;
					SecondaryPairs[count][1] = _value;
				}
			}
		}

		/// <summary>
		/// Returns a new outer array of _length entries. It copies the references of existing inner
		/// arrays, which are shared rather than cloned, and gives each new slot a fresh two-element
		/// array. Growing from 2 to 3 copies entries 0 and 1 and creates entry 2. A shorter _length
		/// cuts off the tail, and a negative one gives an empty array.
		/// </summary>
		private static System.String[][] ResizePairs(
			System.String[][] _pairs,
			System.Int32 _length
		)
		{
			System.String[][] result;
			System.Int32 copied;
			System.Int32 index;

			if (_length < 0)
			{
				_length = 0;
			}
			result = new System.String[_length][];
			copied = 0;
			if (_pairs != null)
			{
				copied = System.Math.Min(_pairs.Length, _length);
				if (copied > 0)
				{
					System.Array.Copy(_pairs, result, copied);
				}
			}
			for (index = copied; index < _length; index++)
			{
				result[index] = new System.String[2];
			}

			return result;
		}

		/// <summary>
		/// Picks a writer for one exported shape. Shapes with no parts write nothing. A point
		/// becomes a single waypoint element, and an arc or polygon becomes a track element, one
		/// part directly and several through WriteMultiPartShape. Other shape types, such as
		/// multipoint, are not written here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ExportShape(
			[System.Runtime.InteropServices.In] DRAROVEL_Shape _shape
		)
		{
			System.Int32 partCount;
			partCount = _shape.GetNumParts();
			if (partCount > 0)
			{
				if ((_shape as LorlaRel.NDK.DRAROVEL_ShapePoint) != null)
				{
					WriteWaypoint(_shape, Strings.ResourceStrings.ResolveString(330292), false);
				}
				else if ((_shape as LorlaRel.NDK.DRAROVEL_ShapeArc) != null
					|| (_shape as LorlaRel.NDK.DRAROVEL_ShapePolygon) != null)
				{
					// A single-part line is written as not nested with an empty name, so
					// WriteTrackPart works out the element name itself from the schema or
					// DataTypeFlags.
					if (partCount == 1)
					{
						WriteTrackPart(_shape, 0, false, "");
					}
					else
					{
						WriteMultiPartShape(_shape);
					}
				}
			}
		}

		/// <summary>
		/// Writes one child element for each live field whose value is not blank. The element takes
		/// the field's lower-cased canonical name, and three names are left out. If none of the
		/// written names matches a particular name, one generated element is added, built from
		/// ElementName and the shape's Uid. Any exception is caught and not rethrown, so a failure
		/// can leave the elements partly written.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteFieldElements(
			[System.Runtime.InteropServices.In] DRAROVEL_Shape _shape
		)
		{
			System.String qualifiedName;
			System.Int32 index;
			System.Int32 count;
			global::GpxSaxHandler handler;
			System.String fieldName;
			System.String localName = null;
			System.String namespaceUri = null;
			LorlaRel.Sys.Xml.IMXAttributes attributes;

			attributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
			try
			{
				System.Boolean hasNameField;
				System.String text;

				hasNameField = false;

				// Loop in bound form: count is the last index, and if it is not below 0 it is
				// raised by one so the do-while visits indices 0 to Fields.Count-1. With no fields
				// the loop body never runs.
				count = Fields.Count - 1;
				index = 0;
				if (count >= index)
				{
					count++;
					do
					{
						if (!FieldInfo(index).Deleted && !FieldInfo(index).Temporary)
						{
							handler = (XmlDocument as DRAROVEL_XML).SAX.contentHandler
								as global::GpxSaxHandler;
							// The value is read through the field's NewName, but the element is
							// named from its Name. The text is escaped before the blank check, so
							// a value made only of spaces is skipped.
							text = handler.escape_text(LorlaRel.NDK.Units.GisDefs.VarToString(
								_shape.GetField(FieldInfo(index).NewName)));
							if (Borland.Vcl.Units.SysUtils.Trim(text) != "")
							{
								fieldName = LorlaRel.NDK.Units.GisDefs.CanonicalSQLName(FieldInfo(index).Name);
								// The three exclusions are compared against the CanonicalSQLName
								// result before lower-casing, so they must match its casing.
								if (fieldName != Strings.ResourceStrings.ResolveString(330302)
									&& fieldName != Strings.ResourceStrings.ResolveString(330322)
									&& fieldName != Strings.ResourceStrings.ResolveString(330340))
								{
									fieldName = fieldName == null ? "" : fieldName.ToLower();
									if (fieldName == Strings.ResourceStrings.ResolveString(330360))
									{
										hasNameField = true;
									}

									qualifiedName = fieldName;
									(XmlDocument as DRAROVEL_XML).Writer.startElement(ref namespaceUri, ref localName, ref qualifiedName,
										(LorlaRel.Sys.Xml.IVBSAXAttributes)attributes);
									(XmlDocument as DRAROVEL_XML).Writer.characters(ref text);
									qualifiedName = fieldName;
									(XmlDocument as DRAROVEL_XML).Writer.endElement(ref namespaceUri, ref localName, ref qualifiedName);
								}
							}
						}
						index++;
					} while (index != count);
				}

				// The generated name element appears only when no written field had the name
				// checked above. Its text is ElementName joined with a format pattern and filled
				// with the shape Uid. ElementName is whatever the last track writer left in it.
				if (!hasNameField)
				{
					// Attributes are cleared so the generated element carries none.
					attributes.clear();

					StartElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, Strings.ResourceStrings.ResolveString(330372), attributes);
					text = ElementName + Strings.ResourceStrings.ResolveString(330384);
					text = Borland.Vcl.Units.SysUtils.Format(text, new System.Object[] { _shape.Uid });
					(XmlDocument as DRAROVEL_XML).Writer.characters(ref text);
					EndElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, Strings.ResourceStrings.ResolveString(330392));
				}
			}
			catch (Exception error)
			{
				Borland.Delphi.Units.System.ExceptionObject = error;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		}

		/// <summary>
		/// Writes one point element named _elementName. It is skipped unless there is no field
		/// schema, _force is set, or a marker field differs from a fixed value. The first vertex of
		/// part 0 is converted from the shape's layer CS into this layer's CS. The first attribute
		/// takes its Y and the second its X, and the field elements nest inside.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteWaypoint(
			[System.Runtime.InteropServices.In] DRAROVEL_Shape _shape,
			[System.Runtime.InteropServices.In] System.String _elementName,
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)] System.Boolean _force
		)
		{
			LorlaRel.Sys.Xml.IMXAttributes attributes;
			DRAROVEL_Point point;

			if (HasNoFieldSchema || _force
				|| LorlaRel.NDK.Units.GisDefs.VarToString(_shape.GetField(Strings.ResourceStrings.ResolveString(330404)))
					!= Strings.ResourceStrings.ResolveString(330424))
			{
				attributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
				// This layer's CS comes from the constructor and setCS ignores assignments, so the
				// coordinates written are in that fixed system.
				point = CS.FromCS(_shape.Layer.CS, _shape.GetPoint(0, 0));
				attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
					LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
					Strings.ResourceStrings.ResolveString(330436),
					LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
					FormatCoordinate(point.Y));
				attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
					LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
					Strings.ResourceStrings.ResolveString(330446),
					LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
					FormatCoordinate(point.X));

				StartElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
					LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, _elementName, attributes);

				WriteFieldElements(_shape);

				EndElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
					LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, _elementName);
			}
		}

		/// <summary>
		/// Writes one part of a line or polygon as GPX elements. Without a field schema the element
		/// name is _elementName, or else taken from DataTypeFlags, with the RTE bit checked before
		/// TRK. With the default flags (WPT, RTE and TRK all set) and an empty name, the RTE name
		/// wins. With a schema the name comes from a shape field, with a fixed default. Exceptions
		/// are caught and not rethrown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteTrackPart(
			[System.Runtime.InteropServices.In] DRAROVEL_Shape _shape,
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 _part,
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)] System.Boolean _nested,
			[System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue("")] System.String _elementName
		)
		{
			System.String localName = null;
			System.String qualifiedName = null;
			System.String namespaceUri = null;
			LorlaRel.Sys.Xml.IMXAttributes attributes;

			attributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
			try
			{
				System.String elementName;

				if (HasNoFieldSchema)
				{
					if (_elementName == "")
					{
						if ((DataTypeFlags & DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE) != 0)
						{
							elementName = Strings.ResourceStrings.ResolveString(330456);
						}
						else if ((DataTypeFlags & DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK) != 0)
						{
							elementName = Strings.ResourceStrings.ResolveString(330466);
						}
						else
						{
							// With neither the RTE nor the TRK bit set, the name stays empty: no
							// outer element is written, and the point name below is empty too, so
							// WritePartPoints writes nothing for this part.
							elementName = "";
						}
					}
					else
					{
						elementName = _elementName;
					}
				}
				else
				{
					elementName = LorlaRel.NDK.Units.GisDefs.VarToString(_shape.GetField(Strings.ResourceStrings.ResolveString(330476)));
					if (elementName == "")
					{
						elementName = Strings.ResourceStrings.ResolveString(330496);
					}
				}
				// ElementName is set here, before WriteFieldElements runs, so its generated name
				// element reflects the current shape.
				ElementName = elementName == null ? "" : elementName.ToUpper();
				// Nested calls from WriteMultiPartShape skip the outer element and field elements,
				// because the caller has already written them once for the whole shape. The start
				// element comes before the field elements so that they nest inside it.
				if (!(_nested) && elementName != "")
				{
					SetElementName(ref namespaceUri, ref localName, ref qualifiedName, elementName);
					(XmlDocument as DRAROVEL_XML).Writer.startElement(ref namespaceUri, ref localName, ref qualifiedName,
						(LorlaRel.Sys.Xml.IVBSAXAttributes)attributes);
				}

				if (!(_nested) && elementName != "")
				{
					WriteFieldElements(_shape);
				}

				System.String pointElementName;

				// One particular name gets an extra wrapper element around the points, and its
				// points take a second fixed name. Any other non-empty name gives the points a
				// different fixed name. These names are passed on to WritePointsForShape.
				if (elementName == Strings.ResourceStrings.ResolveString(330506))
				{
					StartElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
						Strings.ResourceStrings.ResolveString(330516), attributes);
					pointElementName = Strings.ResourceStrings.ResolveString(330532);
				}
				else if (elementName == "")
				{
					pointElementName = "";
				}
				else
				{
					pointElementName = Strings.ResourceStrings.ResolveString(330546);
				}
				WritePointsForShape(_shape, pointElementName, _part);

				if (elementName == Strings.ResourceStrings.ResolveString(330560))
				{
					EndElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
						Strings.ResourceStrings.ResolveString(330570));
				}

				// The outer element is closed with the same locals that SetElementName filled
				// before startElement.
				if (!(_nested) && elementName != "")
				{
					(XmlDocument as DRAROVEL_XML).Writer.endElement(ref namespaceUri, ref localName, ref qualifiedName);
				}
			}
			catch (Exception error)
			{
				Borland.Delphi.Units.System.ExceptionObject = error;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		}

		/// <summary>
		/// Writes a shape with several parts. When DataTypeFlags is not exactly WPT, it writes one
		/// outer element with the shape's field elements, then each part through WriteTrackPart in
		/// nested mode with the shape-level name, then closes the outer element. When DataTypeFlags
		/// is exactly WPT, only the parts are written. Exceptions are caught and not rethrown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteMultiPartShape(
			[System.Runtime.InteropServices.In] DRAROVEL_Shape _shape
		)
		{
			System.Int32 lastPart;
			System.Int32 part;
			System.Boolean waypointsOnly;
			System.Int32 partCount;
			System.String qualifiedName = null;
			System.String localName = null;
			System.String namespaceUri = null;
			LorlaRel.Sys.Xml.IMXAttributes attributes;

			attributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
			try
			{
				System.String elementName;

				waypointsOnly = DataTypeFlags == DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT;
				elementName = LorlaRel.NDK.Units.GisDefs.VarToString(_shape.GetField(Strings.ResourceStrings.ResolveString(330586)));
				if (elementName == "")
				{
					elementName = Strings.ResourceStrings.ResolveString(330606);
				}
				ElementName = elementName == null ? "" : elementName.ToUpper();
				// With a schema the outer name is the shape's name field; without one it is a
				// fixed resource name, and it is set only when an outer element will actually be
				// written.
				if (!HasNoFieldSchema)
				{
					SetElementName(ref namespaceUri, ref localName, ref qualifiedName, elementName);
				}
				else if (!waypointsOnly)
				{
					SetElementName(ref namespaceUri, ref localName, ref qualifiedName, Strings.ResourceStrings.ResolveString(330616));
				}

				if (!waypointsOnly)
				{
					(XmlDocument as DRAROVEL_XML).Writer.startElement(ref namespaceUri, ref localName, ref qualifiedName,
						(LorlaRel.Sys.Xml.IVBSAXAttributes)attributes);
					WriteFieldElements(_shape);
				}

				// Same bound-form loop as elsewhere: parts 0 to partCount-1. ExportShape calls
				// this method only when there are more than one.
				partCount = _shape.GetNumParts();
				part = 0;
				lastPart = partCount - 1;
				if (lastPart >= part)
				{
					lastPart++;
					do
					{
						// Without a schema, WriteTrackPart uses a non-empty passed name as given,
						// so each part uses the field-derived name here, not the fixed outer name.
						WriteTrackPart(_shape, part, true, elementName);
						part++;
					} while (part != lastPart);
				}

				// The names are set again, with the same branching as before, before the closing
				// call, because startElement took the locals by reference.
				if (!HasNoFieldSchema)
				{
					SetElementName(ref namespaceUri, ref localName, ref qualifiedName, elementName);
				}
				else if (!waypointsOnly)
				{
					SetElementName(ref namespaceUri, ref localName, ref qualifiedName, Strings.ResourceStrings.ResolveString(330626));
				}

				if (!waypointsOnly)
				{
					(XmlDocument as DRAROVEL_XML).Writer.endElement(ref namespaceUri, ref localName, ref qualifiedName);
				}
			}
			catch (Exception error)
			{
				Borland.Delphi.Units.System.ExceptionObject = error;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		}

		/// <summary>
		/// Fills the three name slots the XML writer expects. Namespace and local name are always
		/// GpxLayerName, and only the qualified name varies.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetElementName(
			ref System.String _namespaceUri,
			ref System.String _localName,
			ref System.String _qualifiedName,
			[System.Runtime.InteropServices.In] System.String _name
		)
		{
			_namespaceUri = LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName;
			_localName = LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName;
			_qualifiedName = _name;
		}

		/// <summary>
		/// Copies the names into locals because the writer takes them by reference; _qualifiedName
		/// is a value parameter, so any change the writer makes stays inside this call. Callers
		/// pass IMXAttributes objects, which are cast here to the writer's attribute interface.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void StartElement(
			[System.Runtime.InteropServices.In] System.String _namespaceUri,
			[System.Runtime.InteropServices.In] System.String _localName,
			[System.Runtime.InteropServices.In] System.String _qualifiedName,
			[System.Runtime.InteropServices.In] System.Object _attributes
		)
		{
			System.String namespaceUri;
			System.String localName;

			localName = _localName;
			namespaceUri = _namespaceUri;
			(XmlDocument as DRAROVEL_XML).Writer.startElement(ref namespaceUri, ref localName, ref _qualifiedName,
				(LorlaRel.Sys.Xml.IVBSAXAttributes)_attributes);
		}


		/// <summary>
		/// Closing counterpart of StartElement, copying the names into locals in the same way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void EndElement(
			[System.Runtime.InteropServices.In] System.String _namespaceUri,
			[System.Runtime.InteropServices.In] System.String _localName,
			[System.Runtime.InteropServices.In] System.String _qualifiedName
		)
		{
			System.String namespaceUri;
			System.String localName;

			namespaceUri = _namespaceUri;
			localName = _localName;

			(XmlDocument as DRAROVEL_XML).Writer.endElement(ref namespaceUri, ref localName, ref _qualifiedName);
		}

		/// <summary>
		/// Writes the points of one part. Without a schema the part's own vertices are written.
		/// With a schema it searches PointLayer, over the whole world, with a filter built from the
		/// shape Uid, the quoted part index and a further quoted condition. Each match is written
		/// as a forced waypoint under the part's point name, and if nothing matches the vertices
		/// are written instead. For shape Uid 12, part 0, the quoted values are '12' and '0'.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WritePointsForShape(
			[System.Runtime.InteropServices.In] DRAROVEL_Shape _shape,
			[System.Runtime.InteropServices.In] System.String _elementName,
			[System.Runtime.InteropServices.In] System.Int32 _part
		)
		{
			App.GpxPartWriting.ShapeRecord record;
			record.Index = _part;
			record.Name = _elementName;
			record.Shape = _shape;
			if (HasNoFieldSchema)
			{
				WritePartPoints(this, ref record);
			}
			else
			{
				DRAROVEL_Shape found;
				DRAROVEL_Extent extent;

				System.Int32 uid;
				System.String uidText;
				System.String partText;
				System.String quotedPart;
				found = default(DRAROVEL_Shape);
				extent = LorlaRel.NDK.Units.GisDefs.GisWholeWorld();
				uid = (record.Shape).Uid;
				uidText = System.Convert.ToString(uid);
				partText = System.Convert.ToString(record.Index);
				quotedPart = Borland.Vcl.Units.SysUtils.QuotedStr(partText, '\'');
				found = PointLayer.FindFirst(extent, Strings.ResourceStrings.ResolveString(330636)
					+ Borland.Vcl.Units.SysUtils.QuotedStr(uidText, '\'')
					+ Strings.ResourceStrings.ResolveString(330656) + Strings.ResourceStrings.ResolveString(330670)
					+ Strings.ResourceStrings.ResolveString(330690) + quotedPart + Strings.ResourceStrings.ResolveString(330696)
					+ Strings.ResourceStrings.ResolveString(330710) + Strings.ResourceStrings.ResolveString(330730)
					+ Borland.Vcl.Units.SysUtils.QuotedStr(Strings.ResourceStrings.ResolveString(330736), '\''));
				if (found == null)
				{
					WritePartPoints(this, ref record);
				}
				else if (found != null)
				{
					do
					{
						WriteWaypoint(found, record.Name, true);
						found = PointLayer.FindNext();
					} while (found != null);
				}
			}
		}

		/// <summary>
		/// First-pass export for non-point shapes: every vertex of every part becomes a point
		/// element. Each has Y then X attributes and a child name element whose text is a prefix
		/// plus ElementCounter. Point shapes are skipped here and written later by ExportShape. The
		/// shape stays locked for the whole walk.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void WriteWaypoints(
			[System.Runtime.InteropServices.In] DRAROVEL_Shape _shape
		)
		{
			System.Int32 pointCount;
			System.Int32 point;
			System.Int32 part;
			System.Int32 partCount;
			LorlaRel.Sys.Xml.IMXAttributes attributes;

			if (_shape.ShapeType != DRAROVEL_ShapeType.gisShapeTypePoint)
			{
				attributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
				_shape.Lock(DRAROVEL_Lock.gisLockProjection);
				try
				{
					LorlaRel.NDK.DRAROVEL_Point location;
					System.String text;
					System.String prefix;

					partCount = (_shape.GetNumParts()) - 1;
					part = 0;
					if (partCount >= part)
					{
						partCount++;
						do
						{
							pointCount = (_shape.GetPartSize(part)) - 1;
							point = 0;
							if (pointCount >= point)
							{
								pointCount++;
								do
								{
									location = CS.FromCS(_shape.Layer.CS, _shape.GetPoint(part, point));
									attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										Strings.ResourceStrings.ResolveString(330748),
										LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										FormatCoordinate(location.Y));
									attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										Strings.ResourceStrings.ResolveString(330758),
										LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										FormatCoordinate(location.X));

									StartElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										Strings.ResourceStrings.ResolveString(330768), attributes);
									// Clearing after the point element opens means the nested name
									// element gets no attributes and the next vertex starts with
									// an empty set.
									attributes.clear();

									StartElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										Strings.ResourceStrings.ResolveString(330778), attributes);
									// The prefix is a three-character slice from position 1 of a
									// shape field, or else of this layer's Name, or else of its
									// file name. With an empty field and Name "Hiking", the prefix
									// comes from "Hiking", and with ElementCounter 5 the text is
									// Format(pattern, [prefix, 5]).
									prefix = LorlaRel.NDK.Units.GisDefs.VarToString(_shape.GetField(
										Strings.ResourceStrings.ResolveString(330790)));
									if (prefix != "")
									{
										prefix = Borland.Delphi.Units.System.CopyStringPart(prefix, 1, 3);
									}
									else if (Name != "")
									{
										prefix = Borland.Delphi.Units.System.CopyStringPart(Name, 1, 3);
									}
									else
									{
										prefix = Borland.Delphi.Units.System.CopyStringPart(
											LorlaRel.NDK.Units.GisDefs.GetFileName(Path), 1, 3);
									}
									text = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(330802),
										new System.Object[] { prefix, ElementCounter });
									(XmlDocument as DRAROVEL_XML).Writer.characters(ref text);
									EndElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										Strings.ResourceStrings.ResolveString(330814));
									EndElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
										Strings.ResourceStrings.ResolveString(330826));
									// The counter is not reset per shape, so numbers run on across
									// the whole pass.
									ElementCounter++;
									point++;
								} while (point != pointCount);
							}
							part++;
						} while (part != partCount);
					}
				}
				finally
				{
					(_shape).Unlock();
				}
			}
		}

		/// <summary>
		/// Fills PointLayer with the point shapes of _layer whose marker field equals a fixed
		/// value, keeping _layer's field structure. WritePointsForShape searches these, and
		/// ImportLayer frees the layer in its finally block.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CollectPointShapes(
			[System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer
		)
		{
			DRAROVEL_Shape shape;

			PointLayer = new DRAROVEL_LayerVector();
			PointLayer.ImportStructure(_layer);
			shape = _layer.FindFirst(LorlaRel.NDK.Units.GisDefs.GisWholeWorld());
			if (shape != null)
			{
				do
				{
					if (shape != null && shape.ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint
						&& LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(Strings.ResourceStrings.ResolveString(330836)))
							== Strings.ResourceStrings.ResolveString(330856))
					{
						PointLayer.AddShape(shape, true);
					}
					shape = _layer.FindNext();
				} while (shape != null);
			}
		}

		/// <summary>
		/// Loads the layer. It sets the supported shape types, adds three fields, then parses Path
		/// if the file exists, or else the whole Stream. With a viewer, the source is parsed once
		/// with IsProgressParsing set and then again with it cleared; without one only the second
		/// parse runs. A non-empty Path whose file is missing loads nothing and raises no error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setUp(
		)
		{
			System.Exception error;
			App.ShapeValues.ShapeReference streamData;

			base.setUp();
			SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint
				| DRAROVEL_ShapeSet.gisShapeTypeMultiPoint
				| DRAROVEL_ShapeSet.gisShapeTypeArc;

			IsProgressParsing = false;
			IsTrackMode = false;
			IsOpening = false;
			SourceTag = "";
			IsWaypointMode = false;
			HasNewFields = false;
			// These fields are added before parsing, so they exist before any shape is read.
			AddFieldInternal(Strings.ResourceStrings.ResolveString(330868), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
			AddFieldInternal(Strings.ResourceStrings.ResolveString(330888), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);
			AddFieldInternal(Strings.ResourceStrings.ResolveString(330906), DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0);

			streamData = default(App.ShapeValues.ShapeReference);
			if (Viewer != null)
			{
				Viewer.BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(
					LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ, new System.Object[] { Name }));
			}
			try
			{
				try
				{
					if (Path != "")
					{
						if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
						{
							if (Viewer != null)
							{
								try
								{
									IsProgressParsing = true;
									(XmlDocument as DRAROVEL_XML).SAX.parseURL(Path);
								}
								finally
								{
									IsProgressParsing = false;
								}
							}
							(XmlDocument as DRAROVEL_XML).SAX.parseURL(Path);
						}
					}
					else if (Stream != null)
					{
						ReadStreamData(this, ref streamData);
						if (Viewer != null)
						{
							try
							{
								IsProgressParsing = true;
								(XmlDocument as DRAROVEL_XML).SAX.parse(streamData.Shape);
							}
							finally
							{
								IsProgressParsing = false;
							}
						}
						(XmlDocument as DRAROVEL_XML).SAX.parse(streamData.Shape);
					}
				}
				catch (Exception parseError)
				{
					Borland.Delphi.Units.System.ExceptionObject = parseError;
					error = parseError;
					if ((XmlDocument as DRAROVEL_XML).ErrorMessage != "")
					{
						throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT
							+ Strings.ResourceStrings.ResolveString(330926)
							+ (XmlDocument as DRAROVEL_XML).ErrorMessage,
							Path, (XmlDocument as DRAROVEL_XML).ErrorLine);
					}
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT
						+ Strings.ResourceStrings.ResolveString(330934)
						+ error.Message,
						Path, 0);
				}

				// The file age is recorded only for a real file, not when loading from a stream.
				if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
				{
					FAge = (System.DateTime)(LorlaRel.NDK.Units.GisDefs.GisFileAge(Path));
				}
				// FFileInfo is a fixed prefix plus FileTag as it stands after parsing.
				FFileInfo = Strings.ResourceStrings.ResolveString(330942) + FileTag;
			}
			finally
			{
				// The finally block releases the busy state and clears the modified flag even when
				// parsing fails, so loading never marks the layer as modified. PrimaryPairs is
				// dropped as well.
				if (Viewer != null)
				{
					Viewer.BusyRelease(this);
				}
				FIsModified = false;
				PrimaryPairs = null;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setCS(
	[System.Runtime.InteropServices.In] DRAROVEL_CSCoordinateSystem _value
)
		{
			// Assignments are ignored, so the layer keeps the coordinate system set in the
			// constructor.
			return;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy(
		)
		{
			System.Object freed;

			// Each object goes through FreeObject by reference, and whatever it leaves in the
			// variable is written back to the field before the base class tears down.
			freed = XmlDocument;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
			XmlDocument = freed;

			freed = PointList;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
			PointList = freed as DRAROVEL_PointList;
			
			base.doDestroy();
		}

		/// <summary>
		///   Public constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerGPX(
		)
		{
			// Adds the persistent, exportable and in-memory subtype flags to whatever the base
			// class set.
			FSubType = FSubType | DRAROVEL_LayerSubType.gisLayerSubTypePersistent
							| DRAROVEL_LayerSubType.gisLayerSubTypeExportable
							| DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;

			TrackShape = null;
			PrimaryPairs = null;
			SecondaryPairs = null;

			LastUid = 0;
			MaxUid = 0;
			UseSecondaryPairs = false;
			IsExporting = false;
			AdditionalWayPointsEnabled = true;
			DataTypeFlags = DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT
					| DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeRTE
					| DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeTRK;
			// The point list and XML object are owned by this layer and freed in doDestroy.
			PointList = new DRAROVEL_PointList();
			// The SAX handler receives this layer, so its parse callbacks can work on it.
			XmlDocument = new DRAROVEL_XML(new global::GpxSaxHandler(this));

			// EPSG 4326 is WGS 84 latitude/longitude. setCS ignores later assignments, so both
			// reading and writing use this system.
			FCS = DRAROVEL_CSFactory.ByEPSG(4326);
		}

		

		/// <summary>
		///   Build a new layer.
		/// </summary>
		/// <param name="_path">
		///   name of desired file
		/// </param>
		/// <param name="_extent">
		///   a maximum extent of the layer
		/// </param>
		/// <param name="_type">
		///   type of shapes to be stored in the layer
		/// </param>
		/// <param name="_dim">
		///   dimension of shapes
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Build(
			[System.Runtime.InteropServices.In] System.String _path,
			[System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
			[System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type,
			[System.Runtime.InteropServices.In] DRAROVEL_DimensionType _dim
		)
		{
			// Refuses to overwrite an existing file, then saves the still-empty layer onto itself.
			// This creates a GPX file holding only the root element.
			base.Build(_path, _extent, _type, _dim);

			if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(_path))
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXIST, _path, 0);
			}

			ImportLayer(this,
				LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
		}

		/// <summary>
		/// Saves _layer as GPX to this layer's Path. It writes into a temporary file: root element,
		/// then an optional waypoint pass, then one export per shape. The old file is then renamed
		/// to the backup name and the temporary file takes its place; if that rename fails, the
		/// backup is moved back and the error rethrown. Afterwards this layer is cleared and
		/// reopened from the new file. A null _layer does nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void ImportLayer(
			[System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer,
			[System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
			[System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type,
			[System.Runtime.InteropServices.In] System.String _scope,
			[System.Runtime.InteropServices.In] System.Boolean _truncated
		)
		{
			DRAROVEL_Shape shape;
			DRAROVEL_FileStream outputStream;
			System.Int32 lastUid;
			LorlaRel.Sys.Xml.IMXAttributes attributes;
			DRAROVEL_Shape exportShape;
			DRAROVEL_LayerVectorEnumerator enumerator;
			System.Boolean samePath;
			System.Boolean aborted;
			System.String oldScope = null;
			System.Int32 counter;

			if (_layer != null)
			{
				if (!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx(Path, true, true, true))
				{
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSAVERROR, Path, 0);
				}

				counter = 0;
				lastUid = (_layer).GetLastUid();
				aborted = false;
				if (_layer.Viewer != null)
				{
					_layer.Viewer.BusyPrepare(_layer, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new System.Object[] { Name }));
				}

				try
				{
					ImportStructure(_layer);
					// Field names are prepared before any field element is written; 32 is passed
					// as the limit.
					PrepareExportFieldNames(32);
					// Source and target count as the same file when their absolute paths match
					// ignoring case. In that case the source scope is cleared during export and
					// restored afterwards.
					samePath = Borland.Vcl.Units.SysUtils.CompareText(LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", Path),
						 LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", _layer.Path)) == 0;
					try
					{
						outputStream = new DRAROVEL_FileStream(
							LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), 0xFFFF);
					}
					catch (Exception createError)
					{
						Borland.Delphi.Units.System.ExceptionObject = createError;
						throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE,
							LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path),
							Borland.Delphi.Units.System.GetLastError());
					}
					(XmlDocument as DRAROVEL_XML).Writer.DocumentWriter.Stream = outputStream;
					(XmlDocument as DRAROVEL_XML).Writer.DocumentWriter.Indent = true;
					(XmlDocument as DRAROVEL_XML).Writer.startDocument();

					// Root attributes are added and the root element opened. Any failure while
					// doing this is caught, and the export continues.
					attributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
					try
					{
						attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331000),
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, Strings.ResourceStrings.ResolveString(331018));
						attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331028),
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, Strings.ResourceStrings.ResolveString(331046));
						attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331066),
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, Strings.ResourceStrings.ResolveString(331088));

						attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331174),
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, Strings.ResourceStrings.ResolveString(331188));
						attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331258),
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, Strings.ResourceStrings.ResolveString(331298));
						
						StartElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331452), attributes);
						// Removes the first attribute, so the set no longer holds it after the
						// root is opened.
						attributes.removeAttribute(0);
					}
					catch (Exception headerError)
					{
						Borland.Delphi.Units.System.ExceptionObject = headerError;
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					// Decided once per save, before either pass. Every writer reads it.
					HasNoFieldSchema = _layer.FindField(Strings.ResourceStrings.ResolveString(331462)) == -1;
					try
					{
						if (!HasNoFieldSchema)
						{
							CollectPointShapes(_layer);
						}
						oldScope = _layer.Scope;
						if (samePath)
						{
							_layer.Scope = "";
						}

						if ((DataTypeFlags & DRAROVEL_LayerGPXDataType.gisLayerGPXDataTypeWPT) != 0)
						{
							// The counter is reset to 1 before each pass, so point names number
							// from 1 in the waypoint pass and again in the main pass.
							ElementCounter = 1;
							enumerator = _layer.Loop(_extent, _scope).GetEnumerator();
							try
							{
								while (enumerator.MoveNext())
								{
									shape = enumerator.GetCurrent();
									// PrepareExportShape may return the source shape itself or a
									// separate object. Only a separate object is freed in the
									// finally block, and null or deleted results are skipped.
									exportShape = shape.PrepareExportShape(CS, _extent, _truncated, true);
									try
									{
										if (exportShape?.IsDeleted == false)
										{
											// Unknown shape type means export everything;
											// otherwise only matching shapes are written.
											if (_type == exportShape.ShapeType || _type == DRAROVEL_ShapeType.gisShapeTypeUnknown)
											{
												WriteWaypoints(exportShape);
											}
										}
									}
									finally
									{
										if (!System.Object.Equals(shape, exportShape))
										{
											System.Object freed;

											freed = exportShape;
											LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
											exportShape = freed as DRAROVEL_Shape;
										}
									}
								}
							}
							finally
							{
								System.Object freed;

								freed = enumerator;
								LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
								enumerator = freed as DRAROVEL_LayerVectorEnumerator;
							}
						}

						ElementCounter = 1;
						enumerator = _layer.Loop(_extent, _scope).GetEnumerator();
						try
						{
							while (enumerator.MoveNext())
							{
								shape = enumerator.GetCurrent();
								exportShape = shape.PrepareExportShape(CS, _extent, _truncated, true);
								try
								{
									if (exportShape?.IsDeleted == false)
									{
										if (_type == exportShape.ShapeType || _type == DRAROVEL_ShapeType.gisShapeTypeUnknown)
										{
											ExportShape(exportShape);
										}
									}
								}
								finally
								{
									if (!System.Object.Equals(shape, exportShape))
									{
										System.Object freed;

										freed = exportShape;
										LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
										exportShape = freed as DRAROVEL_Shape;
									}
								}


								// Progress is reported when the count gives remainder 1, so on
								// shapes 2, 102, 202 and so on (counter 1, 101, 201). An abort
								// stops the loop and later deletes the temporary file instead of
								// installing it.
								if (counter % 100 == 1 && _layer.Viewer != null)
								{
									_layer.Viewer.BusyShake(_layer, shape.Uid, lastUid, ref aborted);
									if (aborted)
									{
										break;
									}
								}
								counter++;
							}
						}
						finally
						{
							System.Object freed;

							freed = enumerator;
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
							enumerator = freed as DRAROVEL_LayerVectorEnumerator;
						}
					}
					finally
					{
						// This finally block runs whether the passes finish or break. It frees
						// PointLayer, restores the scope, closes the root element and document,
						// and detaches and frees the output stream.
						if (!HasNoFieldSchema)
						{
							System.Object freed;

							freed = PointLayer;
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref freed);
							PointLayer = freed as DRAROVEL_LayerVector;
						}
						_layer.Scope = oldScope;

						EndElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331482));
						(XmlDocument as DRAROVEL_XML).Writer.endDocument();
						(XmlDocument as DRAROVEL_XML).Writer.DocumentWriter.Stream = null;
						System.Object freedStream;

						freedStream = outputStream;
						LorlaRel.NDK.Units.GisDefs.FreeObject(ref freedStream);
						outputStream = freedStream as DRAROVEL_FileStream;
						if (aborted)
						{
							Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path));
						}
						else
						{
							// Any old backup is deleted, the current file becomes the backup, and
							// the temporary file is renamed to Path.
							Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(Path));
							Borland.Vcl.Units.SysUtils.RenameFile(Path, LorlaRel.NDK.Units.GisDefs.GetBackupName(Path));
							try
							{
								if (!Borland.Vcl.Units.SysUtils.RenameFile(
									LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), Path))
								{
									throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE,
										Path, Borland.Delphi.Units.System.GetLastError());
								}
							}
							catch (Exception renameError)
							{
								Borland.Delphi.Units.System.ExceptionObject = renameError;
								Borland.Vcl.Units.SysUtils.RenameFile(
									LorlaRel.NDK.Units.GisDefs.GetBackupName(Path), Path);
								throw;
							}
						}
						// Items and fields are dropped and the layer marked closed, so Open
						// reloads it from the file just written.
						Items.Clear();
						Fields.Clear();
						FIsModified = false;
						FIsOpened = false;
						Open();
					}
				}
				finally
				{
					if (_layer.Viewer != null)
					{
						_layer.Viewer.BusyRelease(_layer);
					}
				}
			}
		}

		/// <summary>
		///   Save data. If the layer is modified and all
		///   necessary data are set, implicitly calls SaveAll.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void SaveData()
		{
			// When MustSave reports pending changes, the layer is written onto its own Path
			// through ImportLayer, which also reloads it.
			base.SaveData();

			if (MustSave())
			{
				ImportLayer(this,
				LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
			}
		}

		/// <summary>
		///   Type of data to be considered.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_LayerGPXDataType DataType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				DRAROVEL_LayerGPXDataType result; result = DataTypeFlags;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// The stored flags decide, at the next save, whether the waypoint pass runs and
				// which element names are used when there is no field schema.
				DataTypeFlags = value;
			}
		}

		/// <summary>
		///   If true, additional waypoints such as TRKPT or RTEPT,
		///   will be added to a WPT layer.
		/// </summary>
		[Browsable(false)]
		public bool AdditionalWayPoints
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				System.Boolean result; result = AdditionalWayPointsEnabled;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				AdditionalWayPointsEnabled = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerGPX(
		)
		{
			// Forces the static constructor of the GisLayerGPX unit type to run, so its statics
			// such as GpxLayerName are set before this class uses them.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
				typeof(LorlaRel.NDK.Units.GisLayerGPX).TypeHandle);
		}

		/// <summary>
		/// Writes every vertex of part _record.Index as a named point element with Y then X
		/// attributes and a child name element holding a prefix plus the layer's ElementCounter.
		/// When _record.Name is empty, the loop still converts each vertex but writes nothing. The
		/// shape stays locked for the whole loop.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void WritePartPoints(
			[System.Runtime.InteropServices.In] DRAROVEL_LayerGPX _layer,
			ref App.GpxPartWriting.ShapeRecord _record
		)
		{
			_record.Shape.Lock(DRAROVEL_Lock.gisLockProjection);
			try
			{
				System.Int32 pointCount;
				System.Int32 point;
				LorlaRel.Sys.Xml.IMXAttributes attributes;

				pointCount = _record.Shape.GetPartSize(_record.Index);
				attributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
				for (point = 0; point < pointCount; point++)
				{
					DRAROVEL_Point location;

					location = _layer.CS.FromCS(_record.Shape.Layer.CS, _record.Shape.GetPoint(_record.Index, point));
					if (_record.Name != "")
					{
						System.String prefix;
						System.String text;

						attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331492),
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							_layer.FormatCoordinate(location.Y));
						attributes.addAttribute(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331502),
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							_layer.FormatCoordinate(location.X));
						_layer.StartElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, _record.Name, attributes);
						attributes.clear();

						_layer.StartElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331512), attributes);
						// The prefix follows the same three-step fallback as in WriteWaypoints:
						// shape field, then layer Name, then file name.
						prefix = LorlaRel.NDK.Units.GisDefs.VarToString(_record.Shape.GetField(
							Strings.ResourceStrings.ResolveString(331524)));
						if (prefix != "")
						{
							prefix = Borland.Delphi.Units.System.CopyStringPart(prefix, 1, 3);
						}
						else if (_layer.Name != "")
						{
							prefix = Borland.Delphi.Units.System.CopyStringPart(_layer.Name, 1, 3);
						}
						else
						{
							prefix = Borland.Delphi.Units.System.CopyStringPart(
								LorlaRel.NDK.Units.GisDefs.GetFileName(_layer.Path), 1, 3);
						}
						text = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(331536),
							new System.Object[] { prefix, _layer.ElementCounter });
						(_layer.XmlDocument as DRAROVEL_XML).Writer.characters(ref text);
						_layer.EndElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
							Strings.ResourceStrings.ResolveString(331548));
						_layer.ElementCounter++;

						// For one particular point name the element is not closed here.
						if (_record.Name != Strings.ResourceStrings.ResolveString(331560))
						{
							_layer.EndElement(LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName,
								LorlaRel.NDK.Units.GisLayerGPX.GpxLayerName, _record.Name);
						}
						// Cleared so the next vertex does not inherit this vertex's attributes.
						attributes.clear();
					}
				}
			}
			finally
			{
				_record.Shape.Unlock();
			}
		}

		/// <summary>
		/// Reads the layer's whole stream into a variant array that is then used as a byte[]. The
		/// bounds are 0 to Size-1, so a 1,000-byte stream gives bounds 0 to 999 and 1,000 bytes are
		/// read from the current position. The size is cast to Int32.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void ReadStreamData(
			[System.Runtime.InteropServices.In] DRAROVEL_LayerGPX _layer,
			ref App.ShapeValues.ShapeReference _data
		)
		{
			System.Byte[] buffer;
			System.Int32[] bounds;

			bounds = new System.Int32[2];
			bounds[0] = 0;
			bounds[1] = (System.Int32)(_layer.Stream.Size - 1L);
			_data.Shape = Borland.Vcl.Units.Variants.VarArrayCreate(bounds, 17);
			buffer = _data.Shape as System.Byte[];
			_layer.Stream.ReadBuffer(buffer, (System.Int32)_layer.Stream.Size);
		}

		/// <summary>
		/// Class-reference object for this layer type. Its static constructor creates the shared
		/// Instance, and CreateInstance returns a new, empty GPX layer.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class GpxLayerFactory : LorlaRel.NDK.DRAROVEL_LayerVector.LayerVectorClass
		{
			public static DRAROVEL_LayerGPX.GpxLayerFactory Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public GpxLayerFactory(
			) : base()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerGPX).TypeHandle;
				// Links this class reference to the vector layer's class reference as its parent.
				FClassParent = LorlaRel.NDK.DRAROVEL_LayerVector.LayerVectorClass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static GpxLayerFactory()
			{
				// Instance is created before the layer type's static constructor is forced to run.
				Instance = new DRAROVEL_LayerGPX.GpxLayerFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
					typeof(LorlaRel.NDK.DRAROVEL_LayerGPX).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance(
			)
			{
				System.Object result;

				result = new LorlaRel.NDK.DRAROVEL_LayerGPX();
				return result;
			}

		}

	}
}
