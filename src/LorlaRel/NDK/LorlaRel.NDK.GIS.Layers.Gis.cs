/*
 * Reads and writes a vector layer stored as GML: an XML data file plus a companion schema file
 * that lists the attribute fields. Loading runs in setUp, which parses the file or stream through
 * the SAX parser held in xmlContext; the SAX handler calls back into ProcessGeometryTag,
 * ParseCoordinates, SetFieldValue, AddExtraAttribute and FinishLoading, which together build
 * currentShape through a set of shared "started" flags. Saving goes through ImportLayer, which
 * writes every shape with WriteShape and its Write* helpers into temporary files and then swaps
 * them in for the data file and schema with a backup-and-restore rename sequence. LoadSchema reads
 * the schema before the main parse so that the declared field types exist before values arrive.
 */
using System;
using System.Text;
using System.Xml.Schema;
using DelphiSystem = Borland.Delphi.Units.System;
using SysUtils = Borland.Vcl.Units.SysUtils;
using GisDefs = LorlaRel.NDK.Units.GisDefs;
using GisResource = LorlaRel.NDK.Units.GisResource;
using GisLayerGML = LorlaRel.NDK.Units.GisLayerGML;
using ResourceStrings = Strings.ResourceStrings;
using IMXAttributes = LorlaRel.Sys.Xml.IMXAttributes;
using IVBSAXAttributes = LorlaRel.Sys.Xml.IVBSAXAttributes;
using CoSAXAttributes = LorlaRel.Sys.Xml.CoSAXAttributes;

namespace LorlaRel.NDK
{
   public partial class DRAROVEL_LayerGML : DRAROVEL_LayerVector
   {
      /// <summary>
      /// Passed as the open mode whenever an output stream is created, both for the data file in
      /// ImportLayer and for the schema in SaveTextFile.
      /// </summary>
      private const ushort FileModeCreate = 0xFFFF;
      /// <summary>
      /// Element type code handed to VarArrayCreate in LoadStreamData when the whole input stream
      /// is copied into a variant array.
      /// </summary>
      private const int VarByte = 17;

      /// <summary>
      /// When true a part's coordinates are written as one text element; when false each point
      /// becomes its own element with separate X and Y children. WriteExtent uses the same switch
      /// to choose its layout.
      /// </summary>
      internal bool useLongCoord;
      /// <summary>
      /// Chooses between two element names for the single coordinate-text element, and is consulted
      /// only when useLongCoord is true.
      /// </summary>
      internal bool useOldStyleCoord;
      /// <summary>
      /// Controls both whether WriteShape emits attribute values for each shape and whether
      /// SaveTextFile lists the fields in the schema.
      /// </summary>
      internal bool saveFields;
      /// <summary>
      /// Field names, each with its field type stored as the entry's object. ProcessComplexType
      /// fills the list, LoadSchema turns it into fields, and while it is non-empty SetFieldValue
      /// adds no field that is not already defined.
      /// </summary>
      internal Borland.Vcl.TStrings importedFields;
      /// <summary>
      /// Element names that ShouldSkipFile reports as skipped. The layer owns the list and frees it
      /// in doDestroy.
      /// </summary>
      internal Borland.Vcl.TStrings ignoredNames;
      internal TOnAfterAddingMember afterAddingMemberHandler;
      internal Borland.Vcl.TStrings afterAddingMemberFilter;
      internal bool mustRebuild;
      /// <summary>
      /// When true FinishLoading keeps the geometry flags and extraAttributes instead of clearing
      /// them, so state carries over into the next feature.
      /// </summary>
      internal bool keepCache;
      internal bool isDirty;
      internal bool multiPointMemberStarted;
      /// <summary>
      /// The "Started" flags record which geometry tags ProcessGeometryTag has seen for the current
      /// feature. They decide whether a later tag starts a fresh shape or only adds a part to the
      /// one in progress.
      /// </summary>
      internal bool polygonInnerStarted;
      internal bool pointOnlyStarted;
      internal bool multiPointStarted;
      internal bool ringStarted;
      internal bool useArcFromThreePoints;
      internal bool hasCircleSegment;
      internal bool polygonStarted;
      internal bool geometryTouched;
      internal bool lineStarted;
      internal bool pointStarted;
      /// <summary>
      /// True only while the first of the two parse passes in setUp runs, which happens only when a
      /// viewer is attached.
      /// </summary>
      internal bool parsingInViewer;
      /// <summary>
      /// Set by ProcessGeometryTag for one particular tag name; FinishLoading then appends
      /// pendingPoints to the shape and clears both this flag and the list.
      /// </summary>
      internal bool hasPendingPoints;
      internal bool parseFailed;
      internal string lastSourcePath;
      internal string cachedExtentText;
      internal uint lastUid;
      internal uint lastPartIndex;
      /// <summary>
      /// Starts at 2. ParseCoordinates raises it to at least 3 when the first coordinate text
      /// carries more values, and any value above 2 makes the Start* methods create Z shapes and
      /// makes ParseCoordinates read three numbers per point.
      /// </summary>
      internal int coordinateDimension;
      /// <summary>
      /// Gates IsUnknownAttribute, IsSpecialValue and ProcessGeometryTag; when it is false all
      /// three do nothing or return false.
      /// </summary>
      internal bool useStrictFiltering;
      /// <summary>
      /// Space-separated schema file names, resolved relative to the layer's directory, and read
      /// only when useSchemaList is true.
      /// </summary>
      internal string schemaFileList;
      internal bool useSchemaList;
      /// <summary>
      /// The constructor sets it and the first ParseCoordinates call clears it. setUp does not
      /// reset it, so the dimension check runs once per layer instance.
      /// </summary>
      internal bool isFirstLine;
      /// <summary>
      /// Holds the DRAROVEL_XML that owns both the SAX parser and the writer, and every method
      /// casts it back before use. doDestroy frees it.
      /// </summary>
      internal object xmlContext;
      /// <summary>
      /// Name/value pairs collected by AddExtraAttribute while a feature is read, and applied to
      /// currentShape as field values in FinishLoading.
      /// </summary>
      internal string[][] extraAttributes;
      /// <summary>
      /// The shape being assembled by the parse callbacks. It is replaced by each Start* call and
      /// stays locked until FinishLoading unlocks it.
      /// </summary>
      internal DRAROVEL_Shape currentShape;
      internal DRAROVEL_Point3D currentPoint;
      internal DRAROVEL_Point3DList pendingPoints;

      /// <summary>
      /// Creates an arc-type shape, with Z when the dimension exceeds 2, and opens its first part
      /// at once. ProcessGeometryTag calls it for the tag that sets pointStarted, so later sibling
      /// tags add parts to this shape.
      /// </summary>
      internal void StartPolygon()
      {
         if (coordinateDimension > 2)
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
         else
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc);
         // The projection lock is held until FinishLoading calls Unlock, so every point added in
         // between is taken as given.
         currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
         currentShape.Reset();
         currentShape.AddPart();
      }

      /// <summary>
      /// Creates an empty multipoint shape, with Z when the dimension exceeds 2, without opening a
      /// part; ParseCoordinates opens one if the shape is still empty when points arrive.
      /// </summary>
      internal void StartArc()
      {
         if (coordinateDimension > 2)
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint, DRAROVEL_DimensionType.gisDimensionTypeZ);
         else
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint);
         currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
         currentShape.Reset();
      }

      /// <summary>
      /// Creates an empty polygon shape, with Z when the dimension exceeds 2. Callers in
      /// ProcessGeometryTag add the first part themselves where needed.
      /// </summary>
      internal void StartComplex()
      {
         if (coordinateDimension > 2)
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ);
         else
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon);
         currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
         currentShape.Reset();
      }

      /// <summary>
      /// Opens a new part on the shape being built. It does nothing when no shape has been started
      /// yet, so a part tag that arrives before any start tag is ignored.
      /// </summary>
      internal void AddShapePart()
      {
         if (currentShape != null)
            currentShape.AddPart();
      }

      /// <summary>
      /// Creates an empty multipoint shape, with Z when the dimension exceeds 2. Several different
      /// tags in ProcessGeometryTag start with it.
      /// </summary>
      internal void StartMultiPoint()
      {
         if (coordinateDimension > 2)
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint, DRAROVEL_DimensionType.gisDimensionTypeZ);
         else
            currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint);
         currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
         currentShape.Reset();
      }

      /// <summary>
      /// Splits coordinate text on spaces and commas and appends the values as points to
      /// currentShape, taking two or three numbers per point according to coordinateDimension. It
      /// assumes a shape has already been started, and opens a first part if that shape is still
      /// empty.
      /// </summary>
      internal void ParseCoordinates(string _text)
      {
         if (currentShape.IsEmpty)
            currentShape.AddPart();

         DRAROVEL_Tokenizer tokenizer = new DRAROVEL_Tokenizer();
         DRAROVEL_Point3D point = default(DRAROVEL_Point3D);
         try
         {
            // The first call looks only at the text up to the first occurrence of a
            // resource-string separator to detect the dimension. For example, a first group
            // "1,2,5" yields 3 tokens, which is more than 2, so the dimension becomes max(3,3) =
            // 3.
            if (isFirstLine)
            {
               isFirstLine = false;
               string firstLine = DelphiSystem.CopyStringPart(_text, 1, DelphiSystem.Pos(ResourceStrings.ResolveString(318084), _text));
               tokenizer.Execute(firstLine, new char[] { ' ', ',' });
               if (tokenizer.Result.Count > coordinateDimension)
                  coordinateDimension = System.Math.Max(tokenizer.Result.Count, 3);
            }

            tokenizer.Execute(_text, new char[] { ' ', ',' });
            int index = 0;
            // The loop needs at least two tokens left before it starts a point. For "1,2 3,4,9" in
            // 2D, the tokens are 1,2,3,4,9: points (1,2) and (3,4) are read, the index reaches 4,
            // and because 4 < 4 fails the lone 9 is dropped.
            while (index < tokenizer.Result.Count - 1)
            {
               point.X = GisDefs.DotStrToFloat(tokenizer.Result[index]);
               index++;
               point.Y = GisDefs.DotStrToFloat(tokenizer.Result[index]);
               index++;
               if (coordinateDimension > 2)
               {
                  point.Z = GisDefs.DotStrToFloat(tokenizer.Result[index]);
                  index++;
               }
               // M is always zeroed, because the coordinate text carries no measure value.
               point.M = 0d;

               if (coordinateDimension > 2)
                  currentShape.AddPoint3D(point);
               else
                  currentShape.AddPoint(GisDefs.GisPoint2DFrom3D(point));

               // Once part 0 of an arc-from-three-points geometry holds exactly three points, they
               // are replaced by a stroked arc. This relies on the shape passed in being
               // currentShape, since BuildArcFromThreePoints strokes onto currentShape.
               if (useArcFromThreePoints && currentShape.GetPartSize(0) == 3)
                  BuildArcFromThreePoints(currentShape);
            }
         }
         finally
         {
            // FreeObject takes a ref object, so the tokenizer is boxed into a local and then read
            // back after release.
            object obj = tokenizer;
            GisDefs.FreeObject(ref obj);
            tokenizer = obj as DRAROVEL_Tokenizer;
         }
      }

      /// <summary>
      /// Sets a field value on currentShape, creating a string field on the fly only when no schema
      /// fields were imported. An empty value is never stored, although the field may still have
      /// been created.
      /// </summary>
      internal void SetFieldValue(string _name, string _value)
      {
         if (currentShape == null)
            return;

         string name = _name;
         string value = _value;
         bool add = false;

         // Case by case: an unknown name with no imported fields is added as a string field and
         // set; an unknown name while imported fields exist is dropped; a known name is set.
         if (FindField(name) < 0)
         {
            if (importedFields.Count == 0)
            {
               add = true;
               AddFieldInternal(name, DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            }
         }
         else
            add = true;

         if (add && DelphiSystem.CompareStrings(value, "") != 0)
            currentShape.SetField(name, value);
      }

      /// <summary>
      /// Appends a name/value pair for FinishLoading to apply later. The pair is kept only if the
      /// name is non-empty and either the value is non-empty or _force is true.
      /// </summary>
      internal void AddExtraAttribute(string _name, string _value, bool _force = false)
      {
         if ((DelphiSystem.CompareStrings(_value, "") != 0 || _force) && DelphiSystem.CompareStrings(_name, "") != 0)
         {
            // The array grows by exactly one slot per call: the existing pairs are copied into a
            // new array that is one element longer, and the new pair goes in the last slot.
            int count = extraAttributes != null ? extraAttributes.Length : 0;
            string[][] grown = new string[count + 1][];
            if (extraAttributes != null)
               Array.Copy(extraAttributes, grown, count);
            grown[count] = new string[2];
            extraAttributes = grown;
            extraAttributes[count][0] = _name;
            extraAttributes[count][1] = _value;
         }
      }

      /// <summary>
      /// Formats a point as its X text, a resource-string separator, and its Y text. Both numbers
      /// go through DotFloatToStr, and Z is not written.
      /// </summary>
      internal string PointToText(DRAROVEL_Point _pt)
      {
         return GisDefs.DotFloatToStr(_pt.X) + ResourceStrings.ResolveString(318090) + GisDefs.DotFloatToStr(_pt.Y);
      }

      /// <summary>
      /// Returns the X text when _x is true and the Y text otherwise; the extent and point writers
      /// use it for their separate coordinate elements.
      /// </summary>
      internal string CoordinateToText(DRAROVEL_Point _pt, bool _x)
      {
         if (_x)
            return GisDefs.DotFloatToStr(_pt.X);
         else
            return GisDefs.DotFloatToStr(_pt.Y);
      }

      /// <summary>
      /// Writes one shape as a member element wrapping a feature element, optional field values,
      /// and one geometry element whose content depends on the shape class. Shapes with no parts
      /// are skipped, and any exception is caught and discarded so the export moves on to the next
      /// shape.
      /// </summary>
      internal void WriteShape(DRAROVEL_Shape _shp)
      {
         IMXAttributes attributes = CoSAXAttributes._Create(CoSAXAttributes.CoSAXAttributesClass.instance);
         try
         {
            int partCount = _shp.GetNumParts();
            if (partCount <= 0)
               return;

            attributes.clear();
            string memberTag = ResourceStrings.ResolveString(318096);
            int uid = GisDefs.VarToInt32(_shp.GetField(ResourceStrings.ResolveString(318134)));
            // The opening feature tag is built from the shape's uid field placed between two
            // resource strings, so the closing tag later uses a separate fixed name rather than
            // this text.
            string featureTag = string.Concat(ResourceStrings.ResolveString(318152), Convert.ToString(uid), ResourceStrings.ResolveString(318200));
            string geometryTag = ResourceStrings.ResolveString(318206);

            StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, memberTag, attributes);
            StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, featureTag, attributes);

            // The class tests run in order; a shape that matches none of the four classes still
            // gets its member and feature elements but no fields or geometry.
            if (_shp is DRAROVEL_ShapePoint)
            {
               if (saveFields)
                  WriteFieldValues(_shp);
               StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag, attributes);
               WriteGeometryPart(_shp, 0);
               EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag);
            }
            else if (_shp is DRAROVEL_ShapeMultiPoint)
            {
               if (saveFields)
                  WriteFieldValues(_shp);
               StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag, attributes);
               WriteMultiPoint(_shp);
               EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag);
            }
            else if (_shp is DRAROVEL_ShapeArc)
            {
               // A single-part arc is written as one line element through WritePointElement, while
               // an arc with several parts is written as a multi-line through WriteMultiLine.
               if (partCount == 1)
               {
                  if (saveFields)
                     WriteFieldValues(_shp);
                  StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag, attributes);
                  WritePointElement(_shp, 0);
                  EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag);
               }
               else
               {
                  if (saveFields)
                     WriteFieldValues(_shp);
                  StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag, attributes);
                  WriteMultiLine(_shp);
                  EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag);
               }
            }
            else if (_shp is DRAROVEL_ShapePolygon)
            {
               if (saveFields)
                  WriteFieldValues(_shp);
               StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag, attributes);
               WritePolygon(_shp);
               EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, geometryTag);
            }

            // The variable is reused to hold the closing name, and the feature is closed before
            // the member to keep the nesting the reverse of the opening order.
            featureTag = ResourceStrings.ResolveString(318230);
            EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, featureTag);
            EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, memberTag);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Writes each live field of the shape as an element named from a resource prefix and the
      /// canonical field name, with the escaped value as its text. Deleted and temporary fields are
      /// skipped.
      /// </summary>
      internal void WriteFieldValues(DRAROVEL_Shape _shp)
      {
         IMXAttributes attributes = CoSAXAttributes._Create(CoSAXAttributes.CoSAXAttributesClass.instance);
         DRAROVEL_XML xml = xmlContext as DRAROVEL_XML;
         string namespaceUri = null;
         string localName = null;
         try
         {
            for (int i = 0; i < Fields.Count; i++)
            {
               if (!FieldInfo(i).Deleted && !FieldInfo(i).Temporary)
               {
                  string fieldName = GisDefs.CanonicalSQLName(FieldInfo(i).NewName);
                  string qName = string.Concat(ResourceStrings.ResolveString(318258), fieldName);
                  xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
                  // EscapeXml is applied here to the field value before it is handed to
                  // characters.
                  string value = EscapeXml(GisDefs.VarToString(_shp.GetField(FieldInfo(i).NewName)));
                  xml.Writer.characters(ref value);
                  // The closing name uses a different resource prefix from the opening one and is
                  // rebuilt for every field before the element is closed.
                  qName = string.Concat(ResourceStrings.ResolveString(318266), fieldName);
                  xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
               }
            }
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Emits the first _count points of one part as PointToText strings, with a resource
      /// separator after every point except the last. For 3 points the output is p0+sep, p1+sep,
      /// p2.
      /// </summary>
      internal void WriteCoordinateList(DRAROVEL_Shape _shp, int _part, int _count)
      {
         DRAROVEL_XML xml = xmlContext as DRAROVEL_XML;
         for (int i = 0; i < _count; i++)
         {
            string text = PointToText(_shp.GetPoint(_part, i));
            if (i < _count - 1)
               text += ResourceStrings.ResolveString(318274);
            xml.Writer.characters(ref text);
         }
      }

      /// <summary>
      /// Writes a polygon element and, inside it, one ring element per part.
      /// DRAROVEL_Topology.PartStatus sorts each part: a non-negative status selects one pair of
      /// ring element names and a negative status selects the other.
      /// </summary>
      internal void WritePolygon(DRAROVEL_Shape _shp)
      {
         string namespaceUri = null, localName = null, qName = null;
         IMXAttributes attributes = CoSAXAttributes._Create(CoSAXAttributes.CoSAXAttributesClass.instance);
         DRAROVEL_XML xml = xmlContext as DRAROVEL_XML;
         int parentPart = 0;
         try
         {
            SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318280));
            xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
            attributes.clear();
            int partCount = _shp.GetNumParts();
            DRAROVEL_Topology topology = new DRAROVEL_Topology();
            try
            {
               for (int part = 0; part < partCount; part++)
               {
                  // parentPart is filled by PartStatus through the ref argument but is not used
                  // afterwards; only the sign of the status matters here.
                  int status = topology.PartStatus(_shp as DRAROVEL_ShapePolygon, part, ref parentPart);
                  if (status >= 0)
                     SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318306));
                  else
                     SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318348));
                  xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);

                  // Every ring wraps its coordinates in an inner element whose open and close
                  // names come from their own resource strings, independent of the status.
                  SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318390));
                  xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
                  WritePartCoordinates(_shp, part);
                  SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318422));
                  xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);

                  if (status >= 0)
                     SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318454));
                  else
                     SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318496));
                  xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
               }
            }
            finally
            {
               // The topology helper is released before the polygon element is closed, even when
               // writing a ring fails.
               object obj = topology;
               GisDefs.FreeObject(ref obj);
               topology = obj as DRAROVEL_Topology;
            }
            SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318538));
            xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Wraps one part's coordinates in a single geometry element. WriteShape uses it for points
      /// and WriteMultiPoint uses it once per part.
      /// </summary>
      internal void WriteGeometryPart(DRAROVEL_Shape _shp, int _part = 0)
      {
         IMXAttributes attributes = CoSAXAttributes._Create(CoSAXAttributes.CoSAXAttributesClass.instance);
         try
         {
            StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(318564), attributes);
            WritePartCoordinates(_shp, _part);
            EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(318586));
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Writes an outer element holding one member element per part, and each member contains that
      /// part's coordinates written through WriteGeometryPart.
      /// </summary>
      internal void WriteMultiPoint(DRAROVEL_Shape _shp)
      {
         IMXAttributes attributes = CoSAXAttributes._Create(CoSAXAttributes.CoSAXAttributesClass.instance);
         try
         {
            StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(318608), attributes);
            int partCount = _shp.GetNumParts();
            for (int part = 0; part < partCount; part++)
            {
               // The member element is opened with null attributes, while the outer element gets
               // the freshly created attribute list.
               StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(318640), null);
               WriteGeometryPart(_shp, part);
               EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(318666));
            }
            EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(318692));
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Writes one named element around a part's coordinates. The SAX end call reuses the
      /// qualified name just set, so open and close tags match.
      /// </summary>
      internal void WritePointElement(DRAROVEL_Shape _shp, int _part = 0)
      {
         string namespaceUri = null, localName = null, qName = null;
         IMXAttributes attributes = CoSAXAttributes._Create(CoSAXAttributes.CoSAXAttributesClass.instance);
         DRAROVEL_XML xml = xmlContext as DRAROVEL_XML;
         try
         {
            SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318724));
            xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
            WritePartCoordinates(_shp, _part);
            xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Writes a multi-line element with one member element per part, and each member wraps a line
      /// element written by WritePointElement.
      /// </summary>
      internal void WriteMultiLine(DRAROVEL_Shape _shp)
      {
         string namespaceUri = null, localName = null, qName = null;
         IMXAttributes attributes = CoSAXAttributes._Create(CoSAXAttributes.CoSAXAttributesClass.instance);
         DRAROVEL_XML xml = xmlContext as DRAROVEL_XML;
         try
         {
            SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318756));
            xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
            int partCount = _shp.GetNumParts();
            for (int part = 0; part < partCount; part++)
            {
               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318798));
               // The attribute list is cleared before every member element so no attributes carry
               // over from one member to the next.
               attributes.clear();
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
               WritePointElement(_shp, part);
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
            }
            SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318842));
            xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Writes the bounding box as a nested pair of elements around either one coordinate text or
      /// two point elements, depending on useLongCoord. The element nesting must match the two
      /// closing calls at the end.
      /// </summary>
      internal void WriteExtent(DRAROVEL_Extent _extent)
      {
         string namespaceUri = null, localName = null, qName = null, text;
         IMXAttributes attributes = CoSAXAttributes._Create(CoSAXAttributes.CoSAXAttributesClass.instance);
         DRAROVEL_XML xml = xmlContext as DRAROVEL_XML;
         try
         {
            SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318884));
            xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
            SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318914));
            attributes.clear();
            xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);

            if (useLongCoord)
            {
               if (useOldStyleCoord)
                  SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318932));
               else
                  SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318966));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
               // In long form the text is the lower-left corner, a resource separator, then the
               // upper-right corner; for an extent (0,0)-(10,5) that is PointToText(0,0),
               // separator, PointToText(10,5).
               text = string.Concat(PointToText(GisDefs.GisPoint(_extent.XMin, _extent.YMin)),
                                    ResourceStrings.ResolveString(318992),
                                    PointToText(GisDefs.GisPoint(_extent.XMax, _extent.YMax)));
               xml.Writer.characters(ref text);
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
            }
            else
            {
               // In the short form each corner becomes its own element holding separate X and Y
               // child elements, with the minimum corner written first and the maximum corner
               // second.
               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(318998));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319020));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
               text = CoordinateToText(GisDefs.GisPoint(_extent.XMin, _extent.YMin), true);
               xml.Writer.characters(ref text);
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319034));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
               text = CoordinateToText(GisDefs.GisPoint(_extent.XMin, _extent.YMin), false);
               xml.Writer.characters(ref text);
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319048));
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319070));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319092));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
               text = CoordinateToText(GisDefs.GisPoint(_extent.XMax, _extent.YMax), true);
               xml.Writer.characters(ref text);
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319106));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)attributes);
               text = CoordinateToText(GisDefs.GisPoint(_extent.XMax, _extent.YMax), false);
               xml.Writer.characters(ref text);
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319120));
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
            }

            // The last two end calls close the inner box element and then the outer extent element
            // that were opened first.
            SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319142));
            xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
            SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319160));
            xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
         }
         catch (Exception)
         {
         }
      }

      /// <summary>
      /// Writes the coordinates of one part in the layout chosen by useLongCoord and
      /// useOldStyleCoord. Only X and Y are written, so Z values are dropped on export. No
      /// attribute list is passed to any of these elements.
      /// </summary>
      internal void WritePartCoordinates(DRAROVEL_Shape _shp, int _part)
      {
         string namespaceUri = null, localName = null, qName = null, text;
         IVBSAXAttributes noAttributes = null;
         DRAROVEL_XML xml = xmlContext as DRAROVEL_XML;
         int size;

         if (useLongCoord)
         {
            if (useOldStyleCoord)
               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319190));
            else
               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319224));
            xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, noAttributes);
            size = _shp.GetPartSize(_part);
            WriteCoordinateList(_shp, _part, size);
            xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
         }
         else
         {
            size = _shp.GetPartSize(_part);
            // In the per-point layout a part with n points produces n elements, each holding an X
            // child and a Y child.
            for (int i = 0; i < size; i++)
            {
               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319250));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, noAttributes);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319272));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, noAttributes);
               text = CoordinateToText(_shp.GetPoint(_part, i), true);
               xml.Writer.characters(ref text);
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319286));
               xml.Writer.startElement(ref namespaceUri, ref localName, ref qName, noAttributes);
               text = CoordinateToText(_shp.GetPoint(_part, i), false);
               xml.Writer.characters(ref text);
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);

               SetQualifiedName(ref namespaceUri, ref localName, ref qName, ResourceStrings.ResolveString(319300));
               xml.Writer.endElement(ref namespaceUri, ref localName, ref qName);
            }
         }
      }

      /// <summary>
      /// Fills the three SAX name arguments, setting both the namespace and the local name to the
      /// GML default value and putting the element name into the qualified name.
      /// </summary>
      internal void SetQualifiedName(ref string _namespaceUri, ref string _localName, ref string _qName, string _name)
      {
         _namespaceUri = GisLayerGML.gmlDefaultValue;
         _localName = GisLayerGML.gmlDefaultValue;
         _qName = _name;
      }

      /// <summary>
      /// Copies the arguments into locals because the SAX writer takes its names by ref, so the
      /// caller's strings are not touched.
      /// </summary>
      internal void StartElement(string _namespaceUri, string _localName, string _qName, IMXAttributes _attributes)
      {
         string namespaceUri = _namespaceUri;
         string localName = _localName;
         string qName = _qName;
         (xmlContext as DRAROVEL_XML).Writer.startElement(ref namespaceUri, ref localName, ref qName, (IVBSAXAttributes)_attributes);
      }

      /// <summary>
      /// Copies the names into locals for the same by-ref reason as StartElement before ending the
      /// element.
      /// </summary>
      internal void EndElement(string _namespaceUri, string _localName, string _qName)
      {
         string namespaceUri = _namespaceUri;
         string localName = _localName;
         string qName = _qName;
         (xmlContext as DRAROVEL_XML).Writer.endElement(ref namespaceUri, ref localName, ref qName);
      }

      /// <summary>
      /// Derives the schema path by replacing the data file's extension with a resource-string
      /// suffix. LoadSchema and ImportLayer both depend on this pairing.
      /// </summary>
      internal string GetSchemaFilePath(string _path)
      {
         return GisDefs.GetPathNoExt(_path) + ResourceStrings.ResolveString(319322);
      }

      /// <summary>
      /// Writes the schema file: each live field is formatted with its name and type name through
      /// one resource format string, and the concatenation is placed into an outer resource
      /// template. If the file cannot be created, an EGIS_Exception is raised that carries the OS
      /// error code.
      /// </summary>
      internal void SaveTextFile(string _path)
      {
         string fieldsText = "";
         DRAROVEL_FileStream stream;
         try
         {
            stream = new DRAROVEL_FileStream(_path, FileModeCreate);
         }
         catch (Exception)
         {
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEWRITE, _path, DelphiSystem.GetLastError());
         }

         try
         {
            // With saveFields false the field list stays empty, but the template is still written
            // with an empty insertion.
            if (saveFields)
            {
               for (int i = 0; i < Fields.Count; i++)
               {
                  if (!FieldInfo(i).Deleted && !FieldInfo(i).Temporary)
                  {
                     string fieldName = GisDefs.CanonicalSQLName(FieldInfo(i).NewName);
                     fieldsText = string.Concat(fieldsText,
                                                SysUtils.Format(ResourceStrings.ResolveString(319334),
                                                                new object[] { fieldName, FieldTypeName(FieldInfo(i).FieldType) }));
                  }
               }
            }

            Borland.Delphi.AnsiString ansiText = default(Borland.Delphi.AnsiString);
            // The text is turned into bytes and back into a string, then encoded as UTF-16 and
            // converted to UTF-8, so the schema file is written as UTF-8.
            ansiText.Data = DelphiSystem.StringToBytes(SysUtils.Format(ResourceStrings.ResolveString(319502), new object[] { fieldsText }));
            Encoding unicode = Encoding.Unicode;
            Encoding utf8 = Encoding.UTF8;
            byte[] unicodeBytes = unicode.GetBytes(DelphiSystem.BytesToString(ansiText.Data));
            byte[] utf8Bytes = Encoding.Convert(unicode, utf8, unicodeBytes);
            stream.Write(utf8Bytes, utf8Bytes != null ? utf8Bytes.Length : 0);
         }
         finally
         {
            object obj = stream;
            GisDefs.FreeObject(ref obj);
            stream = obj as DRAROVEL_FileStream;
         }
      }

      /// <summary>
      /// Finds the schema for a data file, reads its top-level complex types into importedFields,
      /// and then adds every imported field to the layer. Any exception while reading is caught and
      /// discarded, so loading continues without schema types.
      /// </summary>
      internal void LoadSchema(string _path)
      {
         int i;
         try
         {
            string schemaPath = GetSchemaFilePath(_path);

            if (useSchemaList)
            {
               DRAROVEL_Tokenizer tokenizer = new DRAROVEL_Tokenizer();
               try
               {
                  // Each listed name is resolved against the directory of the layer's own Path,
                  // not of _path. A candidate replaces the default only if its extension matches
                  // the resource extension and the file exists, so the last such candidate wins.
                  tokenizer.Execute(schemaFileList, new char[] { ' ' });
                  for (i = 0; i < tokenizer.Result.Count; i++)
                  {
                     string directory = System.IO.Path.GetDirectoryName(Path);
                     string candidate = GisDefs.GetPathAbsolute(directory, tokenizer.Result[i]);
                     if (DelphiSystem.CompareStrings(GisDefs.GetFileExt(candidate), ResourceStrings.ResolveString(321490)) == 0 &&
                         GisDefs.SafeFileExists(candidate))
                        schemaPath = candidate;
                  }
               }
               finally
               {
                  object obj = tokenizer;
                  GisDefs.FreeObject(ref obj);
                  tokenizer = obj as DRAROVEL_Tokenizer;
               }
            }

            if (!GisDefs.SafeFileExists(schemaPath))
               return;

            System.Xml.XmlTextReader reader = new System.Xml.XmlTextReader(schemaPath);
            // With no resolver set, the schema reader does not load external resources referenced
            // by the schema.
            reader.XmlResolver = null;
            XmlSchema schema = XmlSchema.Read(reader, new ValidationEventHandler(GisLayerGML.OnValidationEvent));
            try
            {
               if (schema == null)
                  return;

               // Only complex types declared directly in the schema's item list are examined;
               // nested or imported definitions are not searched.
               for (i = 0; i < schema.Items.Count; i++)
               {
                  XmlSchemaComplexType complexType = schema.Items[i] as XmlSchemaComplexType;
                  if (complexType != null)
                     ProcessComplexType(this, complexType);
               }
            }
            finally
            {
               object schemaObj = schema;
               GisDefs.FreeObject(ref schemaObj);
               schema = schemaObj as XmlSchema;
               object readerObj = reader;
               GisDefs.FreeObject(ref readerObj);
               reader = readerObj as System.Xml.XmlTextReader;
            }
         }
         catch (Exception)
         {
         }

         // This runs even when no schema was found, adding whatever importedFields currently
         // holds. ImportLayer clears that list before reopening the layer.
         for (i = 0; i < importedFields.Count; i++)
            AddFieldInternal(importedFields[i], (DRAROVEL_FieldType)importedFields.get_Objects(i), 1, 0);
      }

      /// <summary>
      /// Replaces a three-point arc in part 0 with a stroked circular arc through those points.
      /// When no circle can be fitted, for example if the points are collinear, the shape keeps its
      /// three points.
      /// </summary>
      internal void BuildArcFromThreePoints(DRAROVEL_Shape _shp)
      {
         DRAROVEL_Point center = default(DRAROVEL_Point);
         double radius = 0, startAngle = 0, endAngle = 0;
         DRAROVEL_Point first = _shp.GetPoint(0, 0);
         DRAROVEL_Point middle = _shp.GetPoint(0, 1);
         DRAROVEL_Point last = _shp.GetPoint(0, 2);

         if (GisDefs.GisCircleFrom3Points(first, middle, last, ref center, ref radius, ref startAngle, ref endAngle))
         {
            _shp.Reset();
            _shp.AddPart();
            // The angles are measured from the circle centre with Atan2 and negated, because
            // StrokeArc runs its angles clockwise. Each lies in the range -π to π.
            double start = -System.Math.Atan2(first.Y - center.Y, first.X - center.X);
            // Both end points use the same convention as the start angle, so all three angles can
            // be compared directly.
            double end = -System.Math.Atan2(last.Y - center.Y, last.X - center.X);
            double mid = -System.Math.Atan2(middle.Y - center.Y, middle.X - center.X);
            // Picks the sweep direction that passes through the middle point. The end angle is
            // set so that going from start to end, forward or backward, meets the middle point.
            double toEnd = end - start;
            if (toEnd < 0)
               toEnd += 2 * System.Math.PI;
            double toMid = mid - start;
            if (toMid < 0)
               toMid += 2 * System.Math.PI;
            // Example: with start 0, mid π/2 and end π, toEnd is π and toMid is π/2, so end stays
            // at π. With mid at −π/2, toMid becomes 3π/2, which is greater than π, so end becomes
            // π − 2π = −π and the arc runs the other way.
            end = toMid <= toEnd ? start + toEnd : start + toEnd - 2 * System.Math.PI;
            // The arc is stroked into 40 segments at a flat zero Z. The radius is used for both
            // axes, so the result is circular.
            currentShape.StrokeArc(GisDefs.GisPoint3DFrom2D(center), radius, radius, start, end, 0d, 40);
         }
      }

      /// <summary>
      /// Turns the first point of currentShape into the centre of a full circle stroked from 0 to
      /// 2π in 40 segments. A radius of zero or less, or one that does not parse above zero, leaves
      /// the shape unchanged.
      /// </summary>
      internal void BuildCircle(string _radius)
      {
         double radius = GisDefs.DotStrToFloat(_radius);
         DRAROVEL_Point3D center = currentShape.GetPoint3D(0, 0);
         if (radius > 0)
         {
            currentShape.Reset();
            currentShape.AddPart();
            currentShape.StrokeArc(center, radius, radius, 0d, 2 * System.Math.PI, 0d, 40);
         }
      }

      /// <summary>
      /// Decides whether an element is ignored during parsing. It is ignored when its value equals
      /// a resource string, when its name is in ignoredNames, or when the name ends in a given
      /// six-character suffix and is none of five excluded names and no polygon is in progress.
      /// </summary>
      internal bool ShouldSkipFile(string _name, string _value)
      {
         bool result = DelphiSystem.CompareStrings(_value, ResourceStrings.ResolveString(321502)) == 0;
         if (!result)
         {
            result = ignoredNames.IndexOf(_name) >= 0;
            if (!result)
            {
               // The start index is the name length minus 6, shifted by the string base from
               // StringFirst, so the copy takes the final six characters of the name.
               string suffix = DelphiSystem.CopyStringPart(_name, (_name != null ? _name.Length : 0) - 6 + GisDefs.StringFirst(), 6);
               result = DelphiSystem.CompareStrings(suffix, ResourceStrings.ResolveString(321540)) == 0 &&
                        DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321556)) != 0 &&
                        DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321588)) != 0 &&
                        DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321618)) != 0 &&
                        !polygonStarted &&
                        DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321662)) != 0 &&
                        DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321688)) != 0;
            }
         }
         return result;
      }

      /// <summary>
      /// In strict mode, reports whether the name is one of nine fixed resource names; outside
      /// strict mode every name is accepted.
      /// </summary>
      internal bool IsUnknownAttribute(string _name)
      {
         if (!useStrictFiltering)
            return false;

         return DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321714)) == 0 ||
                DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321736)) == 0 ||
                DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321768)) == 0 ||
                DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321800)) == 0 ||
                DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321842)) == 0 ||
                DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321868)) == 0 ||
                DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321904)) == 0 ||
                DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321926)) == 0 ||
                DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(321952)) == 0;
      }

      /// <summary>
      /// In strict mode, reports whether the value equals one fixed resource string; outside strict
      /// mode it always returns false.
      /// </summary>
      internal bool IsSpecialValue(string _value)
      {
         if (useStrictFiltering)
            return DelphiSystem.CompareStrings(_value, ResourceStrings.ResolveString(321984)) == 0;
         else
            return false;
      }

      /// <summary>
      /// Turns one geometry tag name into shape construction, in strict mode only. Start tags set a
      /// flag and create a shape, and nested tags either add a part to the shape in progress or
      /// start their own shape when their parent flag is not set. The order of the branches
      /// matters, because only the first match runs.
      /// </summary>
      internal void ProcessGeometryTag(string _name)
      {
         if (!useStrictFiltering)
            return;

         if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322022)) == 0)
         {
            pointStarted = true;
            StartPolygon();
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322054)) == 0)
         {
            // Inside a tag that has already started a shape, this tag only opens another part; on
            // its own it starts an arc-style shape through StartArc.
            if (!pointStarted)
            {
               lineStarted = true;
               StartArc();
            }
            else
               AddShapePart();
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322076)) == 0)
         {
            polygonStarted = true;
            StartComplex();
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322118)) == 0)
         {
            // Outside a polygon this tag starts its own polygon shape; in both cases it then opens
            // a part for the ring coordinates.
            if (!polygonStarted)
            {
               ringStarted = true;
               StartComplex();
            }
            AddShapePart();
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322150)) == 0)
         {
            // These two branches only set flags; ParseCoordinates and the circle code act on them
            // later.
            useArcFromThreePoints = true;
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322160)) == 0)
         {
            hasCircleSegment = true;
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322202)) == 0)
         {
            polygonInnerStarted = true;
            StartMultiPoint();
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322228)) == 0)
         {
            // When the enclosing multipoint-style shape from the branch above is not active, this
            // tag starts a polygon with one part; otherwise it is ignored.
            if (!polygonInnerStarted)
            {
               ringStarted = true;
               StartComplex();
               AddShapePart();
            }
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322250)) == 0)
         {
            multiPointStarted = true;
            StartMultiPoint();
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322286)) == 0)
         {
            // The first member tag starts a multipoint shape; once the enclosing multipoint tag
            // has been seen, each member only adds a part.
            if (!multiPointStarted)
            {
               multiPointMemberStarted = true;
               StartMultiPoint();
            }
            else
               AddShapePart();
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322312)) == 0 && !multiPointMemberStarted && !multiPointStarted)
         {
            pointOnlyStarted = true;
            StartMultiPoint();
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322344)) == 0 ||
                  DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322386)) == 0 ||
                  DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322414)) == 0 ||
                  DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322456)) == 0)
         {
            AddShapePart();
         }
         else if (DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322484)) == 0 ||
                  DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322518)) == 0 ||
                  DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322536)) == 0 ||
                  DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322562)) == 0)
         {
            // geometryTouched is set only if some geometry flag is already on. hasPendingPoints is
            // recalculated on every one of these four tags, so only the specific tag leaves it
            // true.
            if (multiPointMemberStarted || ringStarted || lineStarted || pointStarted || polygonStarted ||
                useArcFromThreePoints || hasCircleSegment || pointOnlyStarted || multiPointStarted || polygonInnerStarted)
               geometryTouched = true;
            hasPendingPoints = DelphiSystem.CompareStrings(_name, ResourceStrings.ResolveString(322584)) == 0;
         }
      }

      /// <summary>
      /// Completes the feature after its closing tag: it resets the flags unless keepCache is set,
      /// applies the deferred attributes and pending points, then unlocks the shape. Fields are
      /// applied before Unlock so they land on the finished shape.
      /// </summary>
      internal void FinishLoading()
      {
         // geometryTouched and hasPendingPoints are not in this reset; hasPendingPoints is cleared
         // further down only when points were appended.
         if (!keepCache)
         {
            mustRebuild = false;
            ringStarted = false;
            useArcFromThreePoints = false;
            hasCircleSegment = false;
            polygonStarted = false;
            multiPointMemberStarted = false;
            pointOnlyStarted = false;
            multiPointStarted = false;
            lineStarted = false;
            pointStarted = false;
            isDirty = false;
            polygonInnerStarted = false;
         }

         // With no shape started the method returns before anything else, so the collected
         // attributes stay until the next shape or until setUp clears them.
         if (currentShape == null)
            return;

         int count = extraAttributes != null ? extraAttributes.Length : 0;
         for (int i = 0; i < count; i++)
            SetFieldValue(extraAttributes[i][0], extraAttributes[i][1]);

         if (hasPendingPoints)
         {
            for (int i = 0; i < pendingPoints.Count; i++)
               currentShape.AddPoint3D(pendingPoints[i]);
            hasPendingPoints = false;
            pendingPoints.Clear();
         }

         if (!keepCache)
            extraAttributes = null;

         currentShape.Unlock();
         // The first shape added supplies the layer's initial extent.
         if (Items.Count == 1)
            Extent = currentShape.Extent;
      }

      /// <summary>
      /// Loads the layer by resetting the parse state and parsing the file or in-memory stream
      /// through the SAX parser. When a viewer is attached, each source is parsed twice: first with
      /// parsingInViewer set, then again for real, with LoadSchema running between the two passes
      /// for files.
      /// </summary>
      protected internal override void setUp()
      {
         base.setUp();

         multiPointMemberStarted = false;
         multiPointStarted = false;
         geometryTouched = false;
         lineStarted = false;
         pointStarted = false;
         parsingInViewer = false;
         mustRebuild = false;
         ringStarted = false;
         useArcFromThreePoints = false;
         hasPendingPoints = false;
         isDirty = false;
         pointOnlyStarted = false;
         lastSourcePath = "";
         parseFailed = false;
         useSchemaList = false;

         ObjectWrapperModels.ObjectWrapper streamData = default(ObjectWrapperModels.ObjectWrapper);
         DRAROVEL_XML xml = xmlContext as DRAROVEL_XML;

         if (Viewer != null)
            Viewer.BusyPrepare(this, SysUtils.Format(GisResource.GIS_RS_BUSY_READ, new object[] { Name }));
         try
         {
            try
            {
               // A non-empty Path takes priority. The stream is used only when Path is empty, and
               // a Path that names a missing file loads nothing without raising an error.
               if (DelphiSystem.CompareStrings(Path, "") != 0)
               {
                  if (GisDefs.SafeFileExists(Path))
                  {
                     if (Viewer != null)
                     {
                        try
                        {
                           parsingInViewer = true;
                           xml.SAX.parseURL(Path);
                        }
                        finally
                        {
                           parsingInViewer = false;
                        }
                     }
                     // The schema is loaded before the main pass so that the imported field types
                     // exist before SetFieldValue sees any values; the viewer pass runs without
                     // them.
                     LoadSchema(Path);
                     xml.SAX.parseURL(Path);
                  }
               }
               else if (Stream != null)
               {
                  LoadStreamData(this, ref streamData);
                  if (Viewer != null)
                  {
                     try
                     {
                        parsingInViewer = true;
                        xml.SAX.parse(streamData.Value);
                     }
                     finally
                     {
                        parsingInViewer = false;
                     }
                  }
                  xml.SAX.parse(streamData.Value);
               }
            }
            catch (Exception ex)
            {
               if (DelphiSystem.CompareStrings(xml.ErrorMessage, "") != 0)
                  throw new EGIS_Exception(string.Concat(GisResource.GIS_RS_ERR_TXTFILESTRUCT, ResourceStrings.ResolveString(322606), xml.ErrorMessage),
                                           Path, xml.ErrorLine);
               throw new EGIS_Exception(string.Concat(GisResource.GIS_RS_ERR_FILEBADFORMAT, ResourceStrings.ResolveString(322614), ex.Message),
                                        Path, 0);
            }

            // The file age is recorded only for a file source; FFileInfo is set from a resource
            // string in both cases.
            if (GisDefs.SafeFileExists(Path))
               FAge = (DateTime)GisDefs.GisFileAge(Path);
            FFileInfo = ResourceStrings.ResolveString(322622);
         }
         finally
         {
            if (Viewer != null)
               Viewer.BusyRelease(this);
            // Whatever the outcome, the layer is marked unmodified and leftover attribute pairs
            // are dropped.
            FIsModified = false;
            extraAttributes = null;
         }
      }

      /// <summary>
      /// Frees the XML context, the pending points and both string lists before the base cleanup
      /// runs.
      /// </summary>
      protected internal override void doDestroy()
      {
         object obj = xmlContext;
         GisDefs.FreeObject(ref obj);
         xmlContext = obj;

         obj = pendingPoints;
         GisDefs.FreeObject(ref obj);
         pendingPoints = obj as DRAROVEL_Point3DList;

         obj = importedFields;
         GisDefs.FreeObject(ref obj);
         importedFields = obj as Borland.Vcl.TStrings;

         obj = ignoredNames;
         GisDefs.FreeObject(ref obj);
         ignoredNames = obj as Borland.Vcl.TStrings;

         base.doDestroy();
      }

      /// <summary>
      /// Marks the layer as persistent, exportable and held in memory, and sets the defaults used
      /// when writing: long coordinates, the old-style coordinate name, fields saved, and 2D. The
      /// SAX handler receives this layer so its callbacks can reach the parse methods.
      /// </summary>
      public DRAROVEL_LayerGML()
      {
         FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent |
                     DRAROVEL_LayerSubType.gisLayerSubTypeExportable |
                     DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;

         currentShape = null;
         extraAttributes = null;
         useLongCoord = true;
         useOldStyleCoord = true;
         saveFields = true;
         lastUid = 0;
         lastPartIndex = 0;
         isFirstLine = true;
         coordinateDimension = 2;

         importedFields = new Borland.Vcl.TStringList();
         pendingPoints = new DRAROVEL_Point3DList();
         ignoredNames = new Borland.Vcl.TStringList();

         xmlContext = new DRAROVEL_XML(new GmlImport.KmlSaxHandler(this));
      }

      /// <summary>
      /// Creates a new layer file after the base setup. It fails if the file already exists and
      /// otherwise writes the layer's own contents, across the whole world extent, to Path.
      /// </summary>
      public override void Build(string _path, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
      {
         base.Build(_path, _extent, _type, _dim);

         if (GisDefs.SafeFileExists(_path))
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEEXIST, _path, 0);

         ImportLayer(this, GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
      }

      /// <summary>
      /// Exports the shapes of _layer that fall in _extent and match _type into this layer's GML
      /// file and schema, then reopens this layer from the result. Output goes to temporary files
      /// first and replaces the real files only after a complete run.
      /// </summary>
      public override void ImportLayer(DRAROVEL_LayerVector _layer, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, string _scope, bool _truncated)
      {
         if (_layer == null)
            return;

         if (!GisDefs.CheckFileWriteAccessEx(Path, true, true, true))
            throw new EGIS_Exception(GisResource.GIS_RS_ERR_LAYERSAVERROR, Path, 0);

         int count = 0;
         int layerLastUid = _layer.GetLastUid();
         bool aborted = false;
         bool completed = false;
         string oldScope = null;
         string text;
         string schemaPath = GetSchemaFilePath(Path);
         DRAROVEL_FileStream outputStream;
         IMXAttributes attributes;
         DRAROVEL_XML xml = xmlContext as DRAROVEL_XML;

         if (_layer.Viewer != null)
            _layer.Viewer.BusyPrepare(_layer, SysUtils.Format(GisResource.GIS_RS_BUSY_SAVE, new object[] { Name }));
         try
         {
            ImportStructure(_layer);
            // Field names are prepared for export with the value 32 passed to
            // PrepareExportFieldNames.
            PrepareExportFieldNames(32);

            // A case-insensitive comparison of absolute paths detects that the source and the
            // destination are the same file.
            bool samePath = SysUtils.CompareText(GisDefs.GetPathAbsolute("", Path), GisDefs.GetPathAbsolute("", _layer.Path)) == 0;

            try
            {
               outputStream = new DRAROVEL_FileStream(GisDefs.GetTemporaryName(Path), FileModeCreate);
            }
            catch (Exception)
            {
               throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEWRITE, GisDefs.GetTemporaryName(Path), DelphiSystem.GetLastError());
            }

            xml.Writer.DocumentWriter.Stream = outputStream;
            xml.Writer.DocumentWriter.Indent = true;
            xml.Writer.startDocument();

            attributes = CoSAXAttributes._Create(CoSAXAttributes.CoSAXAttributesClass.instance);
            try
            {
               // The root element gets four attributes, the last naming the schema file so that
               // the data file points to its companion schema.
               attributes.addAttribute(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(322690),
                                       GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(322712));
               attributes.addAttribute(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(322768),
                                       GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(322786));
               attributes.addAttribute(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(322844),
                                       GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(322866));
               attributes.addAttribute(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(322952),
                                       GisLayerGML.gmlDefaultValue,
                                       string.Concat(ResourceStrings.ResolveString(322992), GisDefs.GetFileName(GetSchemaFilePath(Path))));
               StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(323130), attributes);
               // Only the first attribute is removed here; the clear that follows empties the list
               // for all later elements.
               attributes.removeAttribute(0);
            }
            catch (Exception)
            {
            }

            text = "";
            attributes.clear();
            StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(323154), attributes);

            text = _layer.FileInfo;
            if (DelphiSystem.CompareStrings(text, "") != 0)
               xml.Writer.characters(ref text);
            EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(323188));

            StartElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(323222), attributes);
            text = _layer.Name;
            xml.Writer.characters(ref text);
            EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(323242));

            // The extent written is the overlap of the source extent and the requested extent.
            DRAROVEL_Extent extent = GisDefs.GisCommonExtent(_layer.Extent, _extent);
            WriteExtent(extent);

            try
            {
               oldScope = _layer.Scope;
               // When exporting onto itself, the layer's scope is cleared for the loop and
               // restored in the finally block below.
               if (samePath)
                  _layer.Scope = "";

               DRAROVEL_LayerVectorEnumerator enumerator = _layer.Loop(_extent, _scope).GetEnumerator();
               try
               {
                  while (enumerator.MoveNext())
                  {
                     DRAROVEL_Shape shape = enumerator.GetCurrent();
                     // PrepareExportShape may return the same object or a new one. Only a
                     // different object is freed afterwards, so the source shape is never released
                     // here.
                     DRAROVEL_Shape exported = shape.PrepareExportShape(CS, _extent, _truncated, true);
                     try
                     {
                        if (exported != null && !exported.IsDeleted)
                        {
                           if (_type == exported.ShapeType || _type == DRAROVEL_ShapeType.gisShapeTypeUnknown)
                              WriteShape(exported);
                        }
                     }
                     finally
                     {
                        if (!object.Equals(shape, exported))
                        {
                           object obj = exported;
                           GisDefs.FreeObject(ref obj);
                           exported = obj as DRAROVEL_Shape;
                        }
                     }

                     // The viewer is updated when count is 1, 101, 201 and so on. An abort stops
                     // the loop and leaves completed false.
                     if (count % 100 == 1 && _layer.Viewer != null)
                     {
                        _layer.Viewer.BusyShake(_layer, shape.Uid, layerLastUid, ref aborted);
                        if (aborted)
                           break;
                     }
                     count++;
                  }
               }
               finally
               {
                  object obj = enumerator;
                  GisDefs.FreeObject(ref obj);
                  enumerator = obj as DRAROVEL_LayerVectorEnumerator;
               }

               // The schema is written to its own temporary name, so neither real file changes
               // until both temporary files exist.
               SaveTextFile(GisDefs.GetTemporaryName(schemaPath));
               completed = true;
            }
            finally
            {
               // This block runs even after an exception: the scope is restored, the root and
               // document are closed, and the stream is detached from the writer before it is
               // freed.
               _layer.Scope = oldScope;
               EndElement(GisLayerGML.gmlDefaultValue, GisLayerGML.gmlDefaultValue, ResourceStrings.ResolveString(323262));
               xml.Writer.endDocument();
               xml.Writer.DocumentWriter.Stream = null;

               object streamObj = outputStream;
               GisDefs.FreeObject(ref streamObj);
               outputStream = streamObj as DRAROVEL_FileStream;

               // When the user aborts or the export does not complete, only the two temporary
               // files are removed, and the existing data file and schema are left untouched.
               if (aborted || !completed)
               {
                  SysUtils.DeleteFile(GisDefs.GetTemporaryName(Path));
                  SysUtils.DeleteFile(GisDefs.GetTemporaryName(schemaPath));
               }
               else
               {
                  // Each real file is first renamed to its backup name. If renaming the temporary
                  // file into place fails, the backup is renamed back and the error is raised
                  // again.
                  SysUtils.DeleteFile(GisDefs.GetBackupName(Path));
                  SysUtils.RenameFile(Path, GisDefs.GetBackupName(Path));
                  try
                  {
                     if (!SysUtils.RenameFile(GisDefs.GetTemporaryName(Path), Path))
                        throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEWRITE, Path, DelphiSystem.GetLastError());
                  }
                  catch (Exception)
                  {
                     SysUtils.RenameFile(GisDefs.GetBackupName(Path), Path);
                     throw;
                  }

                  // The schema goes through the same backup swap after the data file has been
                  // replaced.
                  SysUtils.DeleteFile(GisDefs.GetBackupName(schemaPath));
                  SysUtils.RenameFile(schemaPath, GisDefs.GetBackupName(schemaPath));
                  try
                  {
                     if (!SysUtils.RenameFile(GisDefs.GetTemporaryName(schemaPath), schemaPath))
                        throw new EGIS_Exception(GisResource.GIS_RS_ERR_FILEWRITE, Path, DelphiSystem.GetLastError());
                  }
                  catch (Exception)
                  {
                     SysUtils.RenameFile(GisDefs.GetBackupName(schemaPath), schemaPath);
                     throw;
                  }
               }

               // The layer's items, fields and imported fields are cleared and the layer is
               // reopened in every case, including after an abort or an exception.
               Items.Clear();
               Fields.Clear();
               importedFields.Clear();
               FIsModified = false;
               FIsOpened = false;
               Open();
            }
         }
         finally
         {
            if (_layer.Viewer != null)
               _layer.Viewer.BusyRelease(_layer);
         }
      }

      /// <summary>
      /// After the base save, the layer exports itself over the whole world extent, but only when
      /// MustSave reports pending changes.
      /// </summary>
      public override void SaveData()
      {
         base.SaveData();

         if (MustSave())
            ImportLayer(this, GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
      }

      /// <summary>
      /// Accepts an existing file only if its first 512 bytes contain the ASCII bytes "gml" in
      /// sequence, and this result replaces the base result. For a path that does not exist, the
      /// base result is returned unchanged.
      /// </summary>
      public override bool PreRecognize(string _path, ref string _newPath)
      {
         bool result = base.PreRecognize(_path, ref _newPath);

         if (GisDefs.SafeFileExists(_path))
         {
            result = false;
            DRAROVEL_BufferedFileStream stream = new DRAROVEL_BufferedFileStream(_path, DRAROVEL_StreamMode.gisStreamRead);
            try
            {
               byte[] buffer = new byte[512];
               stream.Read(ref buffer, 512);
               // Start positions 0 through 508 are checked, so the last three bytes examined are
               // 508 to 510. A file shorter than 512 bytes leaves the rest of the buffer at zero,
               // which cannot match.
               for (int i = 0; i < 509; i++)
               {
                  if (buffer[i] == 'g' && buffer[i + 1] == 'm' && buffer[i + 2] == 'l')
                  {
                     result = true;
                     break;
                  }
               }
            }
            finally
            {
               object obj = stream;
               GisDefs.FreeObject(ref obj);
               stream = obj as DRAROVEL_BufferedFileStream;
            }
         }

         return result;
      }

      [System.ComponentModel.Browsable(false)]
      public bool UseLongCoord
      {
         get { return useLongCoord; }
         set { useLongCoord = value; }
      }

      [System.ComponentModel.Browsable(false)]
      public bool UseOldStyleCoord
      {
         get { return useOldStyleCoord; }
         set { useOldStyleCoord = value; }
      }

      [System.ComponentModel.Browsable(false)]
      public bool SaveFields
      {
         get { return saveFields; }
         set { saveFields = value; }
      }

      [System.ComponentModel.Browsable(false)]
      public Borland.Vcl.TStrings AfterAddingMemberFilter
      {
         get { return afterAddingMemberFilter; }
         set { afterAddingMemberFilter = value; }
      }

      public TOnAfterAddingMember get_OnAfterAddingMember()
      {
         return afterAddingMemberHandler;
      }

      public void set_OnAfterAddingMember(TOnAfterAddingMember Value)
      {
         afterAddingMemberHandler = Value;
      }

      /// <summary>
      /// Only one handler is held: add replaces any earlier handler, and remove clears it whatever
      /// handler is passed.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public event TOnAfterAddingMember OnAfterAddingMember
      {
         add { set_OnAfterAddingMember(value); }
         remove { set_OnAfterAddingMember(null); }
      }

      /// <summary>
      /// Builds a copy of the text in which each of the five characters &amp; &lt; &gt; ' " is
      /// replaced by its resource-string substitute; every other character is copied as is.
      /// </summary>
      private static string EscapeXml(string _text)
      {
         string result = "";
         StringBuilder builder = new StringBuilder();
         try
         {
            int last = GisDefs.StringLast(_text);
            for (int i = GisDefs.StringFirst(); i <= last; i++)
            {
               // The loop counts from StringFirst to StringLast, and the "i - 1" converts that
               // index into the zero-based index of the C# string.
               char ch = _text[i - 1];
               switch (ch)
               {
                  case '&':
                     builder.Append(ResourceStrings.ResolveString(323286));
                     break;
                  case '<':
                     builder.Append(ResourceStrings.ResolveString(323300));
                     break;
                  case '>':
                     builder.Append(ResourceStrings.ResolveString(323312));
                     break;
                  case '\'':
                     builder.Append(ResourceStrings.ResolveString(323324));
                     break;
                  case '"':
                     builder.Append(ResourceStrings.ResolveString(323340));
                     break;
                  default:
                     builder.Append(ch);
                     break;
               }
            }
            result = builder.ToString();
         }
         finally
         {
            object obj = builder;
            GisDefs.FreeObject(ref obj);
            builder = obj as StringBuilder;
         }
         return result;
      }

      /// <summary>
      /// Maps the five supported field types to their schema type names through resource strings;
      /// any other type yields null.
      /// </summary>
      private static string FieldTypeName(DRAROVEL_FieldType _type)
      {
         string result = null;
         switch (_type)
         {
            case DRAROVEL_FieldType.gisFieldTypeString:
               result = ResourceStrings.ResolveString(323356);
               break;
            case DRAROVEL_FieldType.gisFieldTypeNumber:
               result = ResourceStrings.ResolveString(323372);
               break;
            case DRAROVEL_FieldType.gisFieldTypeFloat:
               result = ResourceStrings.ResolveString(323390);
               break;
            case DRAROVEL_FieldType.gisFieldTypeBoolean:
               result = ResourceStrings.ResolveString(323404);
               break;
            case DRAROVEL_FieldType.gisFieldTypeDate:
               result = ResourceStrings.ResolveString(323422);
               break;
         }
         return result;
      }

      /// <summary>
      /// Reads one schema complex type and records each named element of its sequence whose type
      /// name matches a known resource name. Types without complex-content extension or a sequence,
      /// unnamed elements, and unknown type names are skipped.
      /// </summary>
      private static void ProcessComplexType(DRAROVEL_LayerGML _layer, XmlSchemaComplexType _complexType)
      {
         XmlSchemaComplexContentExtension extension = _complexType.ContentModel.Content as XmlSchemaComplexContentExtension;
         if (extension == null)
            return;

         XmlSchemaSequence sequence = extension.Particle as XmlSchemaSequence;
         if (sequence == null)
            return;

         for (int i = 0; i < sequence.Items.Count; i++)
         {
            XmlSchemaElement element = sequence.Items[i] as XmlSchemaElement;
            if (element == null)
               continue;

            bool unknown = false;
            DRAROVEL_FieldType fieldType = DRAROVEL_FieldType.gisFieldTypeString;
            if (DelphiSystem.CompareStrings(element.Name, "") != 0)
            {
               string typeName = element.SchemaTypeName.Name;
               if (DelphiSystem.CompareStrings(typeName, ResourceStrings.ResolveString(323434)) == 0)
                  fieldType = DRAROVEL_FieldType.gisFieldTypeString;
               else if (DelphiSystem.CompareStrings(typeName, ResourceStrings.ResolveString(323450)) == 0 ||
                        DelphiSystem.CompareStrings(typeName, ResourceStrings.ResolveString(323468)) == 0)
                  fieldType = DRAROVEL_FieldType.gisFieldTypeNumber;
               else if (DelphiSystem.CompareStrings(typeName, ResourceStrings.ResolveString(323486)) == 0)
                  fieldType = DRAROVEL_FieldType.gisFieldTypeBoolean;
               else if (DelphiSystem.CompareStrings(typeName, ResourceStrings.ResolveString(323504)) == 0 ||
                        DelphiSystem.CompareStrings(typeName, ResourceStrings.ResolveString(323518)) == 0)
                  fieldType = DRAROVEL_FieldType.gisFieldTypeFloat;
               else if (DelphiSystem.CompareStrings(typeName, ResourceStrings.ResolveString(323534)) == 0)
                  fieldType = DRAROVEL_FieldType.gisFieldTypeDate;
               else
                  unknown = true;

               // The field type is stored as the entry's object, and LoadSchema casts it back when
               // it creates the fields.
               if (!unknown)
                  _layer.importedFields.AddObject(element.Name, fieldType);
            }
         }
      }

      /// <summary>
      /// Copies the whole layer stream into a byte variant array with bounds 0 to Size − 1. The
      /// variant is read back as a byte array, and exactly Size bytes are read into it.
      /// </summary>
      private static void LoadStreamData(DRAROVEL_LayerGML _layer, ref ObjectWrapperModels.ObjectWrapper _data)
      {
         int[] bounds = new int[] { 0, (int)(_layer.Stream.Size - 1L) };
         _data.Value = Borland.Vcl.Units.Variants.VarArrayCreate(bounds, VarByte);
         byte[] buffer = _data.Value as byte[];
         _layer.Stream.ReadBuffer(buffer, (int)_layer.Stream.Size);
      }
   }
}
