/*
 * Reads and writes a vector layer as KML-style XML. Reading happens in setUp, which hands the file
 * path or stream to a SAX parser whose content handler is built with this layer. The helpers
 * ParseCoordinates, ParseKmlColor, ParseDescription, AddAttribute and the Create*Shape methods
 * turn coordinate, color and description text into shape points, a color value and name/value
 * pairs, all kept in the internal fields. Writing happens in ImportLayer, which streams a document
 * to a temporary file and writes a layer-wide style. It then visits each source shape through
 * ExportShape, and WriteShape passes each one to placemark writers that emit elements only through
 * StartElement and EndElement. A completed export replaces the target file, keeping the old one as
 * a backup, and the layer is reopened.
 */
using System;

#pragma warning disable 1591

namespace LorlaRel.NDK {

     /// <summary>
     ///   Class for reading and writing a KML file format. KML is an open standard
     ///   format for Google Earth.
     /// </summary>
     [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerKML")]
     public class DRAROVEL_LayerKML : DRAROVEL_LayerVector
     {
          /// <summary>
          /// Name of the shape field used for the placemark name and the description title. When
          /// empty, WritePlacemarkHeader uses the shape's labels instead. The constructor sets it
          /// to empty, and NameField exposes it.
          /// </summary>
          internal string nameField;
          /// <summary>
          /// When true, WritePlacemarkHeader adds one element with fixed text to every placemark.
          /// The value is independent of the shape. It defaults to false and is exposed as Extrude.
          /// </summary>
          internal bool extrudeEnabled;
          /// <summary>
          /// When true, WritePlacemarkHeader adds another fixed-text element after the extrude one.
          /// It defaults to false and is exposed as Tessellate.
          /// </summary>
          internal bool tessellateEnabled;
          /// <summary>
          /// When true, WritePlacemarkHeader writes a view block whose children come from five
          /// shape fields. It defaults to false and is exposed as LookAt.
          /// </summary>
          internal bool lookAtEnabled;
          /// <summary>
          /// Parse-position flags. setUp resets inDocument, inFolder and inPlacemark to false
          /// before every read, so a new parse never starts inside an element left open by an
          /// earlier one.
          /// </summary>
          internal bool inDocument;
          internal bool inFolder;
          internal bool inPlacemark;
          /// <summary>
          /// True only while a parse runs in one of the Viewer branches of setUp. Each branch
          /// clears it again in a finally block, so an exception during parsing cannot leave it
          /// set.
          /// </summary>
          internal bool parsingFromViewer;
          /// <summary>
          /// Name of the element being handled. setUp clears it to an empty string before each
          /// read.
          /// </summary>
          internal string currentElement;
          internal string currentStyleId;
          /// <summary>
          /// Placemark and folder counters. The constructor sets both to zero; setUp does not reset
          /// them between reads.
          /// </summary>
          internal uint placemarkCount;
          internal uint folderCount;
          /// <summary>
          /// Style-section flag, false after construction.
          /// </summary>
          internal bool inStyle;
          internal bool inName;
          internal bool inDescription;
          internal bool inCoordinates;
          internal bool inGeometry;
          /// <summary>
          /// Chooses how the Create*Shape methods make currentShape. When true, a standalone shape
          /// is constructed with null arguments; otherwise CreateShape makes it through this layer.
          /// setUp sets it to false before each read.
          /// </summary>
          internal bool detachedShapes;
          internal bool inMultiGeometry;
          /// <summary>
          /// These three flags pick which color of currentStyle ParseKmlColor fills. They are
          /// tested in the order icon, line, polygon, so when several are set the icon color wins.
          /// </summary>
          internal bool inIconStyle;
          internal bool inLineStyle;
          internal bool inPolyStyle;
          internal bool inColor;
          /// <summary>
          /// Name/value pairs gathered by AddAttribute and ParseDescription. Each row is a
          /// two-element array holding the name at [0] and the value at [1]. setUp sets the whole
          /// array to null in its finally block after every read.
          /// </summary>
          internal System.Collections.ArrayList styleList;
          /// <summary>
          /// Shared tokenizer that ParseDescription uses to split each piece on '='. It is created
          /// in the constructor and freed in doDestroy.
          /// </summary>
          internal DRAROVEL_Tokenizer tokenizer;
          internal string[][] attributes;
          /// <summary>
          /// Holds the DRAROVEL_XML object built in the constructor. The SAX reader used by setUp
          /// and the writer behind every StartElement and EndElement call both go through this one
          /// instance. It is typed as Object, so each use casts it.
          /// </summary>
          internal Object xmlWriter;
          /// <summary>
          /// Shape being filled while parsing. Each Create*Shape call replaces it; ParseCoordinates
          /// and AddShapePart add to it.
          /// </summary>
          internal DRAROVEL_Shape currentShape;
          internal DRAROVEL_PointList pointList;
          /// <summary>
          /// Last color parsed by ParseKmlColor, as returned by RGBToColor. It is left unchanged
          /// when a color string fails to convert.
          /// </summary>
          internal int kmlColor;
          internal string styleUrl;
          /// <summary>
          /// String list whose attached objects are owned by this layer. doDestroy frees each
          /// attached object before freeing the list itself.
          /// </summary>
          internal Borland.Vcl.TStringList styleStrings;
          /// <summary>
          /// Style entry that receives parsed colors. ParseKmlColor casts it to
          /// ObjectModel.ColoredEntry whenever it is non-null.
          /// </summary>
          internal Object currentStyle;
          /// <summary>
          /// Number of shapes ExportShape has been called for in the current export. ImportLayer
          /// resets it, and the progress throttle reads it.
          /// </summary>
          internal int exportedCount;
          /// <summary>
          /// Last uid of the source layer, read when the export starts. It is passed to BusyShake
          /// as the upper end of the progress range.
          /// </summary>
          internal int lastUid;
          /// <summary>
          /// Export filter settings copied from ImportLayer's arguments. ExportShape receives only
          /// a shape and the abort flag, so it reads these fields instead.
          /// </summary>
          internal DRAROVEL_Extent exportExtent;
          internal bool exportTruncated;
          internal DRAROVEL_ShapeType exportShapeType;
          /// <summary>
          /// Source layer of the running export. Its Viewer, when present, receives the busy and
          /// progress calls.
          /// </summary>
          internal DRAROVEL_LayerVector exportLayer;
          /// <summary>
          /// Set to 1 when the source layer has exactly one parameter set and no render expression,
          /// and 0 otherwise. With 1, WriteStyle writes only a reference to the shared style from
          /// WriteStyleDocument instead of a full inline style per placemark.
          /// </summary>
          internal int singleStyle;

          /// <summary>
          /// Starts a new part on the shape being built. It does nothing when no shape is being
          /// built, so it is safe to call before any Create*Shape method.
          /// </summary>
          internal void AddShapePart()
          {
               if (currentShape != null)
               {
                    currentShape.AddPart();
               }
          }
          /// <summary>
          /// Writes one coordinate element for a shape. With part -1 it writes every part in index
          /// order, following each part, the last included, with a separator. Any other value
          /// writes only that part's points, with no trailing separator. Example: for a two-part
          /// shape with part -1, the text is the points of part 0, a separator, the points of part
          /// 1, and a separator.
          /// </summary>
          internal void WriteShapeParts(
               DRAROVEL_Shape shape,
               int part
          )
          {
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325470), null);
               int partSize;
               if (part != -1)
               {
                    // The single-part branch trusts the caller's index. WritePointPlacemark,
                    // WriteArcPlacemark and WritePolygonBoundaries pass indexes in the range 0 to
                    // GetNumParts()-1.
                    partSize = shape.GetPartSize(part);
                    WritePoints(shape, part, partSize);
               }
               else
               {
                    int partCount = shape.GetNumParts();
                    // A shape with zero parts produces an empty element here, since the loop body
                    // never runs.
                    for (int partIndex = 0; partIndex < partCount; partIndex++)
                    {
                         partSize = shape.GetPartSize(partIndex);
                         WritePoints(shape, partIndex, partSize);
                         string separator = Strings.ResourceStrings.ResolveString(325496);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref separator);
                    }
               }
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325502));
          }
          /// <summary>
          /// Appends one name/value pair to attributes. The name must be non-empty and not reserved
          /// per IsReservedField, and the value must be non-empty unless force is true. Rejected
          /// pairs are dropped without any signal. Each accepted call grows the array by exactly
          /// one slot, so n additions copy the array n times. A null attributes array becomes a
          /// one-row array.
          /// </summary>
          internal void AddAttribute(
               string name,
               string value,
               bool force = false
          )
          {
               // force lets an empty value through, but an empty or reserved name is rejected even
               // when force is set.
               if (((Borland.Delphi.Units.System.CompareStrings(value, "") != 0) || force)
                    && (Borland.Delphi.Units.System.CompareStrings(name, "") != 0)
                    && !IsReservedField(name))
               {
                    int count = attributes != null ? attributes.Length : 0;
                    string[][] grown = attributes;
                    // The copy grows by one slot, and the new row is allocated before the field is
                    // reassigned, so attributes never exposes a null row.
                    System.Array.Resize(ref grown, count + 1);
                    grown [count] = new string [2] ;
                    attributes = grown;
                    attributes [count] [0] = name;
                    attributes [count] [1] = value;
               }
          }
          /// <summary>
          /// Formats the X, Y and Z of a point with DotFloatToStr, joined by two separators taken
          /// from resource strings. M is never written.
          /// </summary>
          internal string PointToString(
               DRAROVEL_Point3D point
          )
          {
               return LorlaRel.NDK.Units.GisDefs.DotFloatToStr(point.X) +
                    Strings.ResourceStrings.ResolveString(325528) +
                    LorlaRel.NDK.Units.GisDefs.DotFloatToStr(point.Y) +
                    Strings.ResourceStrings.ResolveString(325534) +
                    LorlaRel.NDK.Units.GisDefs.DotFloatToStr(point.Z);
          }
          /// <summary>
          /// Writes count vertices of one part as character data, putting a separator after every
          /// point except the last. For count 3 the output is p0+separator, p1+separator, p2. A
          /// count of zero writes nothing.
          /// </summary>
          internal void WritePoints(
               DRAROVEL_Shape shape,
               int part,
               int count
          )
          {
               // The projection lock is held while the points are read and is released in the
               // finally block, even if formatting or writing throws.
               shape.Lock(DRAROVEL_Lock.gisLockProjection);
               try
               {
                    for (int pointIndex = 0; pointIndex < count; pointIndex++)
                    {
                         string text = PointToString(shape.GetPoint3D(part, pointIndex));
                         // The last point gets no separator, which keeps the coordinate text free
                         // of a trailing delimiter.
                         if (pointIndex < count - 1)
                         {
                              text = text + Strings.ResourceStrings.ResolveString(325540);
                         }
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                    }
               }
               finally
               {
                    shape.Unlock();
               }
          }
          /// <summary>
          /// Splits coordinate text on spaces and commas and appends points to currentShape. Each
          /// point takes X and Y from the next two tokens, then Z whenever a token is still left,
          /// and M is always 0. Example: "1,2,3 4,5,6" gives six tokens and the points (1,2,3) and
          /// (4,5,6). currentShape must already exist, because it is used without a null check.
          /// </summary>
          internal void ParseCoordinates(
               string coordinates
          )
          {
               // A shape with nothing in it gets its first part before any point is added.
               if (currentShape.IsEmpty)
               {
                    currentShape.AddPart();
               }
               int index;
               DRAROVEL_Tokenizer coordinateTokenizer = new DRAROVEL_Tokenizer();
               // One point object is filled and passed to AddPoint3D on every pass of the loop.
               DRAROVEL_Point3D point = new DRAROVEL_Point3D();
               Object toFree;
               try
               {
                    char [] separators = new char [2] ;
                    separators [0] = ' ';
                    separators [1] = ',';
                    coordinateTokenizer.Execute(coordinates, separators);
                    index = 0;
                    // A point starts only while at least two tokens remain unread. An empty token
                    // at the start of a point is skipped once before X is read.
                    while (index < coordinateTokenizer.Result.Count - 1)
                    {
                         if (Borland.Delphi.Units.System.CompareStrings(coordinateTokenizer.Result.get_Strings(index), "") == 0)
                         {
                              index = index + 1;
                         }
                         // DotStrToFloat converts each token. A token it cannot convert raises an
                         // exception that leaves the method after the finally block below has run.
                         point.X = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(coordinateTokenizer.Result.get_Strings(index));
                         index = index + 1;
                         point.Y = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(coordinateTokenizer.Result.get_Strings(index));
                         index = index + 1;
                         // Z is read only when a token is left after Y; otherwise the point goes
                         // to AddPoint3D with the Z already in the point object.
                         if (index < coordinateTokenizer.Result.Count)
                         {
                              point.Z = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(coordinateTokenizer.Result.get_Strings(index));
                              index = index + 1;
                         }
                         point.M = 0.0;
                         currentShape.AddPoint3D(point);
                    }
               }
               finally
               {
                    // The local tokenizer is freed whether or not parsing succeeded. FreeObject
                    // hands back the cleared reference through ref.
                    toFree = coordinateTokenizer;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref toFree);
                    coordinateTokenizer = toFree as DRAROVEL_Tokenizer;
               }
          }
          /// <summary>
          /// Reads a color written as eight hex characters in KML's aabbggrr order. The alpha pair
          /// is skipped, and the pairs at offsets 2, 4 and 6 become blue, green and red. Each pair
          /// gets a resource-string prefix and is converted with StrToInt. The RGBToColor result
          /// goes into kmlColor. Example: for "aabbggrr" the slices read are bb, gg and rr, in that
          /// order.
          /// </summary>
          internal void ParseKmlColor(
               string color
          )
          {
               try
               {
                    int red, green, blue;
                    // Offsets are counted from StringFirst(), so the same code addresses the right
                    // characters whatever the first string index is.
                    string hex = string.Concat(Strings.ResourceStrings.ResolveString(325546),
                         Borland.Delphi.Units.System.CopyStringPart(color, LorlaRel.NDK.Units.GisDefs.StringFirst() + 2, 2));
                    blue = Borland.Vcl.Units.SysUtils.StrToInt(hex);
                    hex = string.Concat(Strings.ResourceStrings.ResolveString(325552),
                         Borland.Delphi.Units.System.CopyStringPart(color, LorlaRel.NDK.Units.GisDefs.StringFirst() + 4, 2));
                    green = Borland.Vcl.Units.SysUtils.StrToInt(hex);
                    hex = string.Concat(Strings.ResourceStrings.ResolveString(325558),
                         Borland.Delphi.Units.System.CopyStringPart(color, LorlaRel.NDK.Units.GisDefs.StringFirst() + 6, 2));
                    red = Borland.Vcl.Units.SysUtils.StrToInt(hex);
                    // kmlColor is assigned only after all three pairs have converted, so a partial
                    // failure leaves the previous color in place.
                    kmlColor = (int)LorlaRel.NDK.Units.GisDefs.RGBToColor(
                         ( byte)red, ( byte)green, ( byte)blue
                    );
                    // The parsed color is also copied into currentStyle's point, line or area
                    // color, depending on which style flag is set. If there is no current style,
                    // or none of the flags is set, only kmlColor changes.
                    if (currentStyle != null)
                    {
                         if (inIconStyle)
                         {
                              (currentStyle as ObjectModel.ColoredEntry).PointColor = kmlColor;
                         }
                         else if (inLineStyle)
                         {
                              (currentStyle as ObjectModel.ColoredEntry).LineColor = kmlColor;
                         }
                         else if (inPolyStyle)
                         {
                              (currentStyle as ObjectModel.ColoredEntry).AreaColor = kmlColor;
                         }
                    }
               }
               catch (Exception ex)
               {
                    // Any failure, such as a short string or non-hex characters, is absorbed here.
                    // The exception is recorded and then cleared, so parsing continues with the
                    // old color.
                    Object exceptionObject = ex;
                    Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                    Borland.Delphi.Units.System.ExceptionObject = null;
               }
          }
          /// <summary>
          /// Makes currentShape a new 3D point shape, either standalone or created through this
          /// layer as detachedShapes selects. It then locks the projection and resets the shape, so
          /// coordinates are added to an empty shape. No part is added here; ParseCoordinates adds
          /// one when the shape is empty.
          /// </summary>
          internal void CreatePointShape()
          {
               if (detachedShapes)
               {
                    // The standalone form is built with null and default constructor arguments and
                    // Z dimension, the same pattern as the arc and polygon versions below.
                    currentShape = new DRAROVEL_ShapePoint(null,
                         null, false, -1,
                         null,
                         DRAROVEL_DimensionType.gisDimensionTypeZ);
               }
               else
               {
                    currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint,
                         DRAROVEL_DimensionType.gisDimensionTypeZ);
               }
               currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
               currentShape.Reset();
          }
          /// <summary>
          /// Same as CreatePointShape but for an arc. The difference is that a first part is added
          /// right after the reset, so coordinates go into that part.
          /// </summary>
          internal void CreateArcShape()
          {
               if (detachedShapes)
               {
                    currentShape = new DRAROVEL_ShapeArc(null,
                         null, false, -1,
                         null,
                         DRAROVEL_DimensionType.gisDimensionTypeZ);
               }
               else
               {
                    currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc,
                         DRAROVEL_DimensionType.gisDimensionTypeZ);
               }
               currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
               currentShape.Reset();
               currentShape.AddPart();
          }
          /// <summary>
          /// Same pattern for a polygon. Like the point version, it adds no part itself, leaving
          /// that to ParseCoordinates or AddShapePart.
          /// </summary>
          internal void CreatePolygonShape()
          {
               if (detachedShapes)
               {
                    currentShape = new DRAROVEL_ShapePolygon(null,
                         null, false, -1,
                         null,
                         DRAROVEL_DimensionType.gisDimensionTypeZ);
               }
               else
               {
                    currentShape = CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon,
                         DRAROVEL_DimensionType.gisDimensionTypeZ);
               }
               currentShape.Lock(DRAROVEL_Lock.gisLockProjection);
               currentShape.Reset();
          }
          /// <summary>
          /// Makes sure a string field named fieldName exists, creating it through AddFieldInternal
          /// with arguments 1 and 0 when FindField returns -1. It then combines the value with the
          /// shape's current value by variant addition, so repeated calls for the same field add to
          /// the value rather than replace it. An empty value creates the field but leaves the
          /// shape's value alone. A null shape does nothing, not even field creation.
          /// </summary>
          internal void SetShapeField(
               string fieldName,
               string value,
               DRAROVEL_Shape shape
          )
          {
               if (shape != null)
               {
                    int fieldIndex = FindField(fieldName);
                    if (fieldIndex == -1)
                    {
                         // The field is added to the layer's structure, not only to this shape, so
                         // later shapes find it through FindField.
                         AddFieldInternal(fieldName, DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
                    }
                    if (Borland.Delphi.Units.System.CompareStrings(value, "") != 0)
                    {
                         shape.SetField(fieldName, Borland.Vcl.VariantHelper.op_Addition(
                              shape.GetField(fieldName), Borland.Vcl.VariantHelper.op_Implicit(value)));
                    }
               }
          }
          /// <summary>
          /// Chooses the writer by shape class. A point becomes one point placemark built from part
          /// 0. An arc becomes one arc placemark, or one placemark per part when it has several. A
          /// polygon goes to WritePolygonPlacemark. Shapes with no parts, and any class other than
          /// these three, write nothing.
          /// </summary>
          internal void WriteShape(
               DRAROVEL_Shape shape
          )
          {
               int partCount = shape.GetNumParts();
               if (partCount > 0)
               {
                    if (shape is DRAROVEL_ShapePoint)
                    {
                         WritePointPlacemark(shape, 0);
                    }
                    else if (shape is DRAROVEL_ShapeArc)
                    {
                         // A multi-part arc is split so each part gets its own placemark, with the
                         // same header and style repeated for each one.
                         if (partCount == 1)
                         {
                              WriteArcPlacemark(shape, 0);
                         }
                         else
                         {
                              WriteMultiPart(shape);
                         }
                    }
                    else if (shape is DRAROVEL_ShapePolygon)
                    {
                         WritePolygonPlacemark(shape);
                    }
               }
          }
          /// <summary>
          /// Writes the name, description and optional view, extrude and tessellate elements at the
          /// start of a placemark. The name comes from NameField or the plain label, falling back
          /// to one fixed field when it is blank. The description is a CDATA block with a formatted
          /// title line and one formatted line per listed field. When neither a title nor any field
          /// line was written, it falls back to another fixed field's value. Values are passed
          /// through the SAX handler's escape_text, except that fallback.
          /// </summary>
          internal void WritePlacemarkHeader(
               DRAROVEL_Shape shape
          )
          {
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325564), null);
               bool skipField;
               string text = default(string), value, fieldName;
               // The content handler of the SAX object is cast to KmlSaxHandler only to use its
               // escape_text. The same cast is repeated for the description and for each field
               // below.
               KmlImport.KmlSaxHandler nameHandler = (object)(xmlWriter as DRAROVEL_XML).SAX.contentHandler as KmlImport.KmlSaxHandler;
               // With no NameField set, the name is GetLabelPlain(false). Otherwise it is that
               // field's value converted with VarToString.
               if (Borland.Delphi.Units.System.CompareStrings(nameField, "") == 0)
               {
                    value = nameHandler.escape_text(shape.GetLabelPlain(false));
               }
               else
               {
                    value = nameHandler.escape_text(LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(nameField)));
               }
               // A blank or whitespace-only name is replaced by the value of one resource-named
               // field. If that is blank too, no text is written, but the name element itself is
               // always written.
               if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(value), "") == 0)
               {
                    value = nameHandler.escape_text(LorlaRel.NDK.Units.GisDefs.VarToString(
                         shape.GetField(Strings.ResourceStrings.ResolveString(325576))));
               }
               if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(value), "") != 0)
               {
                    (xmlWriter as DRAROVEL_XML).Writer.characters(ref value);
               }
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325588));
               // The description element holds a CDATA section, opened right after the start tag
               // and closed just before the end tag, so every line written below sits inside it.
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325600), null);
               (xmlWriter as DRAROVEL_XML).Writer.DocumentWriter.startCDATA();
               KmlImport.KmlSaxHandler descriptionHandler = (object)(xmlWriter as DRAROVEL_XML).SAX.contentHandler as KmlImport.KmlSaxHandler;
               // The title uses GetLabel, not the plain label, or the NameField value. It is
               // written only when it is not blank, and text keeps the formatted title for the
               // fallback check further down.
               if (Borland.Delphi.Units.System.CompareStrings(nameField, "") == 0)
               {
                    value = descriptionHandler.escape_text(shape.GetLabel());
               }
               else
               {
                    value = descriptionHandler.escape_text(LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(nameField)));
               }
               if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(value), "") != 0)
               {
                    object [] titleArgs = new object [1] ;
                    titleArgs [0] = value;
                    text = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(325626), titleArgs);
                    (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               }
               int fieldCount = Fields.Count;
               // A field is listed only when it is neither deleted nor temporary, its value under
               // NewName is not null, and the escaped value is not blank. The value is read by
               // NewName, but the line is labeled with the canonical form of Name.
               for (int fieldIndex = 0; fieldIndex < fieldCount; fieldIndex++)
               {
                    if (!FieldInfo(fieldIndex).Deleted && !FieldInfo(fieldIndex).Temporary &&
                         !Borland.Vcl.Units.Variants.VarIsNull(shape.GetFieldEx(FieldInfo(fieldIndex).NewName)))
                    {
                         KmlImport.KmlSaxHandler fieldHandler = (object)(xmlWriter as DRAROVEL_XML).SAX.contentHandler as KmlImport.KmlSaxHandler;
                         value = fieldHandler.escape_text(LorlaRel.NDK.Units.GisDefs.VarToString(
                              shape.GetField(FieldInfo(fieldIndex).NewName)));
                         if (Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(value), "") != 0)
                         {
                              fieldName = LorlaRel.NDK.Units.GisDefs.CanonicalSQLName(FieldInfo(fieldIndex).Name);
                              // Reserved names, and one more resource-named name compared in lower
                              // case, are kept out of the description, so they are not written as
                              // description lines.
                              if (IsReservedField(fieldName))
                              {
                                   skipField = true;
                              }
                              else
                              {
                                   string lowerName;
                                   // The null check keeps ToLower from being called on a null
                                   // name; a null name is compared as an empty string.
                                   if (Borland.Delphi.Units.System.CompareStrings(fieldName, null) != 0)
                                   {
                                        lowerName = fieldName.ToLower();
                                   }
                                   else
                                   {
                                        lowerName = "";
                                   }
                                   skipField = Borland.Delphi.Units.System.CompareStrings(
                                        lowerName, Strings.ResourceStrings.ResolveString(325642)) == 0;
                              }
                              if (!skipField)
                              {
                                   object [] fieldArgs = new object [2] ;
                                   fieldArgs [0] = fieldName;
                                   fieldArgs [1] = value;
                                   // Each listed field is formatted from its canonical name and
                                   // escaped value into one line of the description.
                                   text = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(325654), fieldArgs);
                                   (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                              }
                         }
                    }
               }
               // text holds the last formatted line, or the title, or is still unassigned. Only
               // when nothing was formatted is the fallback field's value written, and that value
               // is not passed through escape_text.
               if (Borland.Delphi.Units.System.CompareStrings(text, "") == 0)
               {
                    text = LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(
                         Strings.ResourceStrings.ResolveString(325676)));
                    (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               }
               (xmlWriter as DRAROVEL_XML).Writer.DocumentWriter.endCDATA();
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325702));
               // The view block is written whenever LookAt is on, even when all five source fields
               // are empty, in which case it has no children. Each child is emitted only for a
               // non-empty field value, always in the same order.
               if (lookAtEnabled)
               {
                    StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325728), null);
                    // Each child reads its own resource-named shape field, and the value is
                    // written without escape_text.
                    text = LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(Strings.ResourceStrings.ResolveString(325744)));
                    if (Borland.Delphi.Units.System.CompareStrings(text, "") != 0)
                    {
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325766), null);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325788));
                    }
                    text = LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(Strings.ResourceStrings.ResolveString(325810)));
                    if (Borland.Delphi.Units.System.CompareStrings(text, "") != 0)
                    {
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325830), null);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325850));
                    }
                    text = LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(Strings.ResourceStrings.ResolveString(325870)));
                    if (Borland.Delphi.Units.System.CompareStrings(text, "") != 0)
                    {
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325884), null);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325898));
                    }
                    text = LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(Strings.ResourceStrings.ResolveString(325912)));
                    if (Borland.Delphi.Units.System.CompareStrings(text, "") != 0)
                    {
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325924), null);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325936));
                    }
                    text = LorlaRel.NDK.Units.GisDefs.VarToString(shape.GetField(Strings.ResourceStrings.ResolveString(325948)));
                    if (Borland.Delphi.Units.System.CompareStrings(text, "") != 0)
                    {
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325966), null);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(325984));
                    }
                    EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326002));
               }
               // The extrude and tessellate elements each carry fixed resource text and do not
               // depend on the shape.
               if (extrudeEnabled)
               {
                    StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326018), null);
                    text = Strings.ResourceStrings.ResolveString(326036);
                    (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                    EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326042));
               }
               if (tessellateEnabled)
               {
                    StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326060), null);
                    text = Strings.ResourceStrings.ResolveString(326084);
                    (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                    EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326090));
               }
          }
          /// <summary>
          /// Writes the style for one placemark. In single-style mode it writes one element holding
          /// fixed reference text, which points at the shared style from WriteStyleDocument.
          /// Otherwise it writes an inline style element whose content depends on the shape type.
          /// Points and multipoints get marker, label and one fixed block. Arcs get line color and
          /// pixel width. Polygons get area color. Any other type gets an empty style element.
          /// </summary>
          internal void WriteStyle(
               DRAROVEL_Shape shape
          )
          {
               int lineWidth;
               LorlaRel.Sys.Xml.IMXAttributes styleAttributes;
               string text;
               // singleStyle is set by ImportLayer before the shape walk starts, so every
               // placemark of one export takes the same branch.
               if (singleStyle == 1)
               {
                    StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326114), null);
                    string styleReference = Strings.ResourceStrings.ResolveString(326134);
                    (xmlWriter as DRAROVEL_XML).Writer.characters(ref styleReference);
                    EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326156));
               }
               else
               {
                    // A new, empty attributes object is passed to the style start tag, and nothing
                    // is added to it.
                    styleAttributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(
                         LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
                    StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326176), styleAttributes);
                    DRAROVEL_ShapeType shapeType = shape.ShapeType;
                    if ((shapeType == DRAROVEL_ShapeType.gisShapeTypePoint) ||
                         (shapeType == DRAROVEL_ShapeType.gisShapeTypeMultiPoint))
                    {
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326190), null);
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326212), null);
                         text = Strings.ResourceStrings.ResolveString(326226);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326236));
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326250), null);
                         // ColorToKml turns the marker color into eight hex digits, with the alpha
                         // taken from the layer's Transparency rather than from the color.
                         text = ColorToKml(shape.Params.Marker.Color);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326264));
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326278), null);
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326290), null);
                         // The marker text starts with a prefix, and each listed marker style
                         // appends its own suffix. The default branch replaces the prefix with a
                         // complete alternative string, so unlisted styles do not share it.
                         text = Strings.ResourceStrings.ResolveString(326302);
                         switch (shape.Params.Marker.Style)
                         {
                              case DRAROVEL_MarkerStyle.gisMarkerStyleBox:
                                   {
                                        text = text + Strings.ResourceStrings.ResolveString(326394);
                                        break;
                                   }
                              case DRAROVEL_MarkerStyle.gisMarkerStyleCircle:
                                   {
                                        text = text + Strings.ResourceStrings.ResolveString(326412);
                                        break;
                                   }
                              case DRAROVEL_MarkerStyle.gisMarkerStyleCross:
                                   {
                                        text = text + Strings.ResourceStrings.ResolveString(326436);
                                        break;
                                   }
                              case DRAROVEL_MarkerStyle.gisMarkerStyleDiagCross:
                                   {
                                        text = text + Strings.ResourceStrings.ResolveString(326458);
                                        break;
                                   }
                              case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleUp:
                                   {
                                        text = text + Strings.ResourceStrings.ResolveString(326488);
                                        break;
                                   }
                              case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleDown:
                                   {
                                        text = text + Strings.ResourceStrings.ResolveString(326520);
                                        break;
                                   }
                              case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleLeft:
                                   {
                                        text = text + Strings.ResourceStrings.ResolveString(326556);
                                        break;
                                   }
                              case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleRight:
                                   {
                                        text = text + Strings.ResourceStrings.ResolveString(326592);
                                        break;
                                   }
                              default:
                                   {
                                        text = Strings.ResourceStrings.ResolveString(326630);
                                        break;
                                   }
                         }
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         // The three end tags close, in reverse order, the two elements opened for
                         // the marker text and the block that contains them.
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326760));
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326772));
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326784));
                         // The label block follows: one fixed-text child, then the label color
                         // from Params.Labels.
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326806), null);
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326830), null);
                         text = Strings.ResourceStrings.ResolveString(326844);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326854));
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326868), null);
                         text = ColorToKml(shape.Params.Labels.Color);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326882));
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326896));
                         // A final block with one fixed-text child closes the point style, with no
                         // value taken from the shape.
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326920), null);
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326948), null);
                         text = Strings.ResourceStrings.ResolveString(326960);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(326992));
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327004));
                    }
                    else if (shapeType == DRAROVEL_ShapeType.gisShapeTypeArc)
                    {
                         // An arc style holds a line block with the line color and the width.
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327032), null);
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327054), null);
                         text = ColorToKml(shape.Params.Line.Color);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327068));
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327082), null);
                         // The width comes from Params.Line.Width, converted by
                         // ConvertTwipsToPixels against the shape's own layer, and is written as a
                         // plain integer.
                         lineWidth = LorlaRel.NDK.Units.GisLayerKML.ConvertTwipsToPixels(shape.Layer,
                              shape.Params.Line.Width);
                         string widthText = System.Convert.ToString(lineWidth);
                         text = widthText;
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327096));
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327110));
                    }
                    else if (shapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
                    {
                         // A polygon style holds only an area block, with the color from
                         // Params.Area.
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327132), null);
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327154), null);
                         text = ColorToKml(shape.Params.Area.Color);
                         (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327168));
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327182));
                    }
                    // The style element is closed for every shape type, including types that got
                    // no inner block.
                    EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327204));
               }
          }
          /// <summary>
          /// Writes the shared style that placemarks refer to when singleStyle is 1. Every value
          /// comes from the source layer's Params rather than from a shape. All groups are always
          /// written, so one style serves every geometry type: marker with the same style-dependent
          /// text as WriteStyle, label, the fixed block, line color and width, and area color.
          /// </summary>
          internal void WriteStyleDocument(
               DRAROVEL_LayerVector layer
          )
          {
               int lineWidth;
               string text;
               LorlaRel.Sys.Xml.IMXAttributes styleAttributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(
                    LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
               // The one attribute is added just for the style start tag and removed right after
               // it is written.
               styleAttributes.addAttribute(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327218), LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327226));
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327246), styleAttributes);
               styleAttributes.removeAttribute(0);
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327260), null);
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327282), null);
               text = Strings.ResourceStrings.ResolveString(327296);
               (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327306));
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327320), null);
               text = ColorToKml(layer.Params.Marker.Color);
               (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327334));
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327348), null);
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327360), null);
               text = Strings.ResourceStrings.ResolveString(327372);
               // The marker text is chosen the same way as in WriteStyle. Listed styles append a
               // suffix to the prefix, and the default replaces the prefix entirely.
               switch (layer.Params.Marker.Style)
               {
                    case DRAROVEL_MarkerStyle.gisMarkerStyleBox:
                         {
                              text = text + Strings.ResourceStrings.ResolveString(327464);
                              break;
                         }
                    case DRAROVEL_MarkerStyle.gisMarkerStyleCircle:
                         {
                              text = text + Strings.ResourceStrings.ResolveString(327482);
                              break;
                         }
                    case DRAROVEL_MarkerStyle.gisMarkerStyleCross:
                         {
                              text = text + Strings.ResourceStrings.ResolveString(327506);
                              break;
                         }
                    case DRAROVEL_MarkerStyle.gisMarkerStyleDiagCross:
                         {
                              text = text + Strings.ResourceStrings.ResolveString(327528);
                              break;
                         }
                    case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleUp:
                         {
                              text = text + Strings.ResourceStrings.ResolveString(327558);
                              break;
                         }
                    case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleDown:
                         {
                              text = text + Strings.ResourceStrings.ResolveString(327590);
                              break;
                         }
                    case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleLeft:
                         {
                              text = text + Strings.ResourceStrings.ResolveString(327626);
                              break;
                         }
                    case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleRight:
                         {
                              text = text + Strings.ResourceStrings.ResolveString(327662);
                              break;
                         }
                    default:
                         {
                              text = Strings.ResourceStrings.ResolveString(327700);
                              break;
                         }
               }
               (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327830));
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327842));
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327854));
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327876), null);
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327900), null);
               text = Strings.ResourceStrings.ResolveString(327914);
               (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327924));
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327938), null);
               text = ColorToKml(layer.Params.Labels.Color);
               (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327952));
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327966));
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(327990), null);
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328018), null);
               text = Strings.ResourceStrings.ResolveString(328030);
               (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328062));
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328074));
               // The line and area groups are written here even for a layer holding only points,
               // because the shared style is not tied to a shape type.
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328102), null);
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328124), null);
               text = ColorToKml(layer.Params.Line.Color);
               (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328138));
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328152), null);
               // Width is converted against the whole source layer, whereas WriteStyle converts
               // against the shape's Layer.
               lineWidth = LorlaRel.NDK.Units.GisLayerKML.ConvertTwipsToPixels(layer, layer.Params.Line.Width);
               string widthText = System.Convert.ToString(lineWidth);
               text = widthText;
               (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328166));
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328180));
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328202), null);
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328224), null);
               text = ColorToKml(layer.Params.Area.Color);
               (xmlWriter as DRAROVEL_XML).Writer.characters(ref text);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328238));
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328252));
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328274));
          }
          /// <summary>
          /// Writes one complete point placemark: opening tag, header, style, a geometry element
          /// wrapping the coordinates of the given part, and the closing tags. WriteShape passes
          /// part 0, so only the first part of a point shape is exported.
          /// </summary>
          internal void WritePointPlacemark(
               DRAROVEL_Shape shape,
               int part
          )
          {
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328288), null);
               WritePlacemarkHeader(shape);
               WriteStyle(shape);
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328310), null);
               WriteShapeParts(shape, part);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328324));
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328338));
          }
          /// <summary>
          /// Same structure as WritePointPlacemark but with its own geometry element name. part
          /// defaults to 0, and WriteMultiPart passes each index in turn.
          /// </summary>
          internal void WriteArcPlacemark(
               DRAROVEL_Shape shape,
               int part = 0
          )
          {
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328360), null);
               WritePlacemarkHeader(shape);
               WriteStyle(shape);
               StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328382), null);
               WriteShapeParts(shape, part);
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328406));
               EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328430));
          }
          /// <summary>
          /// Writes each part of a multi-part arc as its own placemark. A three-part arc yields
          /// three placemarks with the same name, description and style.
          /// </summary>
          internal void WriteMultiPart(
               DRAROVEL_Shape shape
          )
          {
               int partCount = shape.GetNumParts();
               for (int partIndex = 0; partIndex < partCount; partIndex++)
               {
                    WriteArcPlacemark(shape, partIndex);
               }
          }
          /// <summary>
          /// Groups polygon parts by owner and writes them into one placemark. For each part,
          /// DRAROVEL_Topology.PartStatus returns a status and may set ownerIndex. Statuses 0 and 1
          /// make the part its own owner, and any other status puts it under the owner that
          /// PartStatus reported. Each non-empty group becomes one boundary set through
          /// WritePolygonBoundaries. The topology helper is freed in the finally block.
          /// </summary>
          internal void WritePolygonPlacemark(
               DRAROVEL_Shape shape
          )
          {
               // grid bundles the shape with one cell per part. Cells[i] lists the part indexes
               // grouped under owner i, and is passed by ref to WritePolygonBoundaries.
               ShapeGridModels.ShapeGrid grid = new ShapeGridModels.ShapeGrid();
               grid.Shape = shape;
               int partIndex, status, partCount, ownerIndex = 0;
               DRAROVEL_Topology topology = new DRAROVEL_Topology();
               bool isMultiGeometry;
               Object toFree;
               try
               {
                    isMultiGeometry = false;
                    partCount = grid.Shape.GetNumParts();
                    // Every cell starts null. A part filed under another owner leaves its own cell
                    // null, and WritePolygonBoundaries skips null cells.
                    grid.Cells = new int [partCount] [] ;
                    for (partIndex = 0; partIndex < partCount; partIndex++)
                    {
                         // ownerIndex carries over between passes. For any status other than 0 or
                         // 1, the owner used is whatever PartStatus put into the ref argument.
                         status = topology.PartStatus(grid.Shape as DRAROVEL_ShapePolygon, partIndex, ref ownerIndex);
                         if ((status == 0) || (status == 1))
                         {
                              ownerIndex = partIndex;
                         }
                         // The owner's list grows by one slot per part, so parts are listed in the
                         // order they were visited.
                         int [] ownerParts = grid.Cells [ownerIndex] ;
                         int ownerCount = ownerParts != null ? ownerParts.Length : 0;
                         System.Array.Resize(ref ownerParts, ownerCount + 1);
                         grid.Cells [ownerIndex] = ownerParts;
                         grid.Cells [ownerIndex] [ownerCount] = partIndex;
                         // This flag decides whether an extra wrapping element is written around
                         // all groups. Example: statuses 0, 2 (owner 0) and 0 give cells {0,1},
                         // null and {2}, and the flag is set at part 2.
                         if ((status == 1) || ((partIndex > 0) && (status == 0)))
                         {
                              isMultiGeometry = true;
                         }
                    }
                    StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328452), null);
                    WritePlacemarkHeader(grid.Shape);
                    WriteStyle(grid.Shape);
                    if (isMultiGeometry)
                    {
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328474), null);
                    }
                    for (partIndex = 0; partIndex < partCount; partIndex++)
                    {
                         // Cells are visited by index, so groups come out in the order of their
                         // owner parts.
                         WritePolygonBoundaries(this, ref grid, partIndex);
                    }
                    if (isMultiGeometry)
                    {
                         EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328504));
                    }
                    EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328534));
               }
               finally
               {
                    // Any exception thrown while writing leaves the method only after the topology
                    // object has been freed.
                    toFree = topology;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref toFree);
                    topology = toFree as DRAROVEL_Topology;
               }
          }
          /// <summary>
          /// Passes a start tag to the SAX writer. The strings are copied into locals first because
          /// the writer takes them by ref, so the caller's values are never passed by reference.
          /// elementAttributes may be null for an element without attributes. Any other value must
          /// implement IVBSAXAttributes, or the cast throws.
          /// </summary>
          internal void StartElement(
               string namespaceUri,
               string localName,
               string qualifiedName,
               object elementAttributes = null
          )
          {
               string qName;
               string uri = namespaceUri;
               string name = localName;
               qName = qualifiedName;
               (xmlWriter as DRAROVEL_XML).Writer.startElement(ref uri,
                    ref name, ref qName, (LorlaRel.Sys.Xml.IVBSAXAttributes)elementAttributes);
          }
          /// <summary>
          /// Passes an end tag to the SAX writer, with the same by-ref copying as StartElement.
          /// Calls must close elements in the reverse order of the matching StartElement calls.
          /// ImportLayer closes its two outer elements from a finally block, so they are closed
          /// even after a failed walk.
          /// </summary>
          internal void EndElement(
               string namespaceUri,
               string localName,
               string qualifiedName
          )
          {
               string qName, uri;
               string name = localName;
               uri = namespaceUri;
               qName = qualifiedName;
               (xmlWriter as DRAROVEL_XML).Writer.endElement(ref uri,
                    ref name, ref qName);
          }
          /// <summary>
          /// Turns description text into attributes. If neither of two resource-string markers
          /// appears, the whole description becomes one attribute under a fixed resource name. That
          /// attribute is stored directly, bypassing AddAttribute, so it is kept even when empty.
          /// Otherwise the text is walked: each piece before the next separator is split on '=',
          /// and exactly two tokens become an attribute through AddAttribute. Text after the last
          /// separator is not parsed.
          /// </summary>
          internal void ParseDescription(
               string description
          )
          {
               int position;
               string rest = description;
               string pair;
               // A Pos result equal to StringFirst()-1 is treated as "not found", both here and in
               // the loop below, so this condition means both markers are missing.
               if ((Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(328556), rest) ==
                         LorlaRel.NDK.Units.GisDefs.StringFirst() - 1) &&
                    (Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(328568), rest) ==
                         LorlaRel.NDK.Units.GisDefs.StringFirst() - 1))
               {
                    int count = attributes != null ? attributes.Length : 0;
                    string [] [] grown = attributes;
                    System.Array.Resize(ref grown, count + 1);
                    grown [count] = new string [2] ;
                    attributes = grown;
                    attributes [count] [0] = Strings.ResourceStrings.ResolveString(328574);
                    attributes [count] [1] = description;
               }
               else
               {
                    while (Borland.Delphi.Units.System.CompareStrings(rest, "") != 0)
                    {
                         // The loop ends when rest becomes empty or when no separator is left.
                         position = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(328600), rest);
                         if (position > LorlaRel.NDK.Units.GisDefs.StringFirst() - 1)
                         {
                              pair = Borland.Delphi.Units.System.CopyStringPart(rest,
                                   LorlaRel.NDK.Units.GisDefs.StringFirst(),
                                   position - LorlaRel.NDK.Units.GisDefs.StringFirst());
                              // The shared tokenizer field is reused for every piece, and its
                              // Result is read straight after each call.
                              tokenizer.ExecuteEx(pair, '=');
                              // Pieces that do not split into exactly two tokens are dropped.
                              // Pieces that do split still go through AddAttribute's empty-name
                              // and reserved-name checks.
                              if (tokenizer.Result.Count == 2)
                              {
                                   AddAttribute(tokenizer.Result.get_Strings(0),
                                        tokenizer.Result.get_Strings(1),
                                        false);
                              }
                              // Advances past the separator. The copy starts four characters after
                              // its position and takes the rest of the string, so the text that
                              // follows becomes the new rest.
                              rest = Borland.Delphi.Units.System.CopyStringPart(rest, position + 4,
                                   (rest?.Length ?? 0) - position - 3);
                         }
                         else
                         {
                              break;
                         }
                    }
               }
          }
          /// <summary>
          /// Lowercases the name, with null treated as empty, and returns true when it equals any
          /// of thirteen resource-string names or one more resource name lowercased at run time.
          /// AddAttribute uses it to refuse such names when reading. WritePlacemarkHeader uses it
          /// to keep them out of descriptions.
          /// </summary>
          internal bool IsReservedField(
               string name
          )
          {
               string lowerName;
               if (Borland.Delphi.Units.System.CompareStrings(name, null) != 0)
               {
                    lowerName = name.ToLower();
               }
               else
               {
                    lowerName = "";
               }
               // The thirteen names are compared as resolved, without lowercasing, against the
               // lowercased input.
               if ((Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328612)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328638)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328652)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328674)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328694)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328708)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328720)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328738)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328756)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328776)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328790)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328802)) == 0) ||
                    (Borland.Delphi.Units.System.CompareStrings(lowerName, Strings.ResourceStrings.ResolveString(328814)) == 0))
               {
                    return true;
               }
               // The final name is lowercased before it is compared, unlike the thirteen above.
               string lastName;
               if (Borland.Delphi.Units.System.CompareStrings(Strings.ResourceStrings.ResolveString(328838), null) != 0)
               {
                    lastName = Strings.ResourceStrings.ResolveString(328866).ToLower();
               }
               else
               {
                    lastName = "";
               }
               return Borland.Delphi.Units.System.CompareStrings(lowerName, lastName) == 0;
          }
          /// <summary>
          /// Callback that ForEach runs for each shape of the source layer during ImportLayer. It
          /// asks the shape for an export copy in this layer's CS, using exportExtent and
          /// exportTruncated. It writes that copy when it exists, is not deleted, and matches
          /// exportShapeType, where gisShapeTypeUnknown matches every type. abort is passed by ref
          /// to BusyShake, and ImportLayer treats a false result from ForEach as an aborted export.
          /// </summary>
          internal void ExportShape(
               DRAROVEL_Shape shape,
               ref bool abort
          )
          {
               DRAROVEL_Shape exportShape =
                    shape.PrepareExportShape(CS, exportExtent, exportTruncated, true);
               try
               {
                    // A null or deleted copy is skipped, and so is a type mismatch, but each of
                    // these still counts toward exportedCount.
                    if ((exportShape != null) && !exportShape.IsDeleted)
                    {
                         if ((exportShapeType == exportShape.ShapeType) ||
                              (exportShapeType == DRAROVEL_ShapeType.gisShapeTypeUnknown))
                         {
                              WriteShape(exportShape);
                         }
                    }
               }
               finally
               {
                    // When PrepareExportShape returned the shape itself, nothing is freed, and the
                    // original stays with its layer. Only a separate copy is freed.
                    if (!Object.Equals(shape, exportShape))
                    {
                         Object toFree = exportShape;
                         LorlaRel.NDK.Units.GisDefs.FreeObject(ref toFree);
                         exportShape = toFree as DRAROVEL_Shape;
                    }
               }
               // Progress is reported when exportedCount modulo 100 is 1 before the increment,
               // that is on the 2nd, 102nd, 202nd shape and so on. The check also needs the source
               // layer to have a viewer.
               if (((exportedCount % 100) == 1) && (exportLayer.Viewer != null))
               {
                    exportLayer.Viewer.BusyShake(exportLayer, shape.Uid, lastUid,
                         ref abort);
               }
               exportedCount = exportedCount + 1;
          }
          /// <summary>
          /// Builds eight hex digits: two for alpha taken from Transparency, then the bytes at bits
          /// 16-23, 8-15 and 0-7 of the ColorToRGB value, in that order. Alpha is
          /// Round(Transparency * 2.55), so 100 gives FF and 40 gives 66. Example: a value whose
          /// only set byte is the low one, FF, with Transparency 100, gives FF0000FF.
          /// </summary>
          internal string ColorToKml(
               System.Drawing.Color color
          )
          {
               int rgb = Borland.Vcl.Units.Graphics.ColorToRGB(LorlaRel.NDK.Units.GisDefs.ConvertColor(color));
               Borland.Vcl.TColor alpha;
               int low, middle;
               string result;
               // Each cast to byte keeps only the low eight bits of the shifted value, which
               // isolates one color byte.
               int high = ( byte)( rgb >> 16);
               middle = ( byte)( rgb >> 8);
               low = ( byte)rgb;
               alpha = ( Borland.Vcl.TColor)(int)(long)System.Math.Round(Transparency * 2.55);
               string colorHex = Borland.Vcl.Units.SysUtils.IntToHex(high, 2) +
                    Borland.Vcl.Units.SysUtils.IntToHex(middle, 2) +
                    Borland.Vcl.Units.SysUtils.IntToHex(low, 2);
               // IntToHex with width 2 pads single-digit values with a leading zero, so each byte
               // gives exactly two characters.
               result = Borland.Vcl.Units.SysUtils.IntToHex((int)alpha, 2) + colorHex;
               return result;
          }
          /// <inheritdoc/>
          protected internal override void setUp()
          {
               // Loads the layer by running the SAX parser whose handler was bound in the
               // constructor. It reads from Path, or from Stream when Path is empty. A non-empty
               // Path to a missing file loads nothing and raises no error. Parse errors come back
               // as EGIS_Exception. In every case the busy state is released, the modified flag is
               // cleared, and attributes is set to null.
               base.setUp();
               // Flags are reset before any parsing, so state from an earlier read cannot carry
               // into this one.
               parsingFromViewer = false;
               inFolder = false;
               inDocument = false;
               inCoordinates = false;
               inGeometry = false;
               detachedShapes = false;
               currentElement = "";
               inPlacemark = false;
               // Holder for the stream contents, filled only in the Stream branch through
               // ReadStreamBuffer.
               ObjectHolderModels.ObjectHolder buffer = new ObjectHolderModels.ObjectHolder();
               Exception error;
               // The busy message is formatted with the layer name. BusyRelease in the outer
               // finally balances it, even when parsing throws.
               if (Viewer != null)
               {
                    DRAROVEL_Viewer viewer = Viewer;
                    string message = LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ;
                    object [] args = new object [1] ;
                    args [0] = Name;
                    viewer.BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(message, args));
               }
               try
               {
                    try
                    {
                         // Path takes precedence: Stream is read only when Path is an empty
                         // string.
                         if (Borland.Delphi.Units.System.CompareStrings(Path, "") != 0)
                         {
                              if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
                              {
                                   if (Viewer != null)
                                   {
                                        try
                                        {
                                             parsingFromViewer = true;
                                             (xmlWriter as DRAROVEL_XML).SAX.parseURL(Path);
                                        }
                                        finally
                                        {
                                             parsingFromViewer = false;
                                        }
                                   }
                                   (xmlWriter as DRAROVEL_XML).SAX.parseURL(Path);
                              }
                         }
                         else if (Stream != null)
                         {
                              // The whole stream is copied into a variant byte array before any
                              // parsing starts.
                              ReadStreamBuffer(this, ref buffer);
                              if (Viewer != null)
                              {
                                   try
                                   {
                                        parsingFromViewer = true;
                                        (xmlWriter as DRAROVEL_XML).SAX.parse(buffer.Value);
                                   }
                                   finally
                                   {
                                        parsingFromViewer = false;
                                   }
                              }
                              (xmlWriter as DRAROVEL_XML).SAX.parse(buffer.Value);
                         }
                    }
                    catch (Exception ex)
                    {
                         Borland.Delphi.Units.System.ExceptionObject = ex;
                         error = ex;
                         if (Borland.Delphi.Units.System.CompareStrings((xmlWriter as DRAROVEL_XML).ErrorMessage, "") != 0)
                         {
                              throw new LorlaRel.NDK.EGIS_Exception(string.Concat(
                                   LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT,
                                   Strings.ResourceStrings.ResolveString(328894),
                                   (xmlWriter as DRAROVEL_XML).ErrorMessage),
                                   Path, (xmlWriter as DRAROVEL_XML).ErrorLine);
                         }
                         throw new LorlaRel.NDK.EGIS_Exception(string.Concat(
                              LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT,
                              Strings.ResourceStrings.ResolveString(328902),
                              error.Message),
                              Path, 0);
                    }
                    // File age is recorded only when a file exists at Path, so a read from a
                    // stream leaves FAge untouched.
                    if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(Path))
                    {
                         FAge = (System.DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge(Path);
                    }
                    FFileInfo = Strings.ResourceStrings.ResolveString(328910);
               }
               finally
               {
                    if (Viewer != null)
                    {
                         Viewer.BusyRelease(this);
                    }
                    FIsModified = false;
                    // attributes is dropped after every read, successful or not, so pairs gathered
                    // during parsing do not carry into the next read or into an export.
                    attributes = null;
               }
          }
          /// <inheritdoc/>
          protected internal override void setCS(
               DRAROVEL_CSCoordinateSystem _value
          )
          {
          }
          /// <inheritdoc/>
          protected internal override void doDestroy()
          {
               // Frees the helpers this layer owns: the XML wrapper, the point list, the
               // tokenizer, each object stored with styleStrings, and then the list itself. The
               // base destructor runs last. Each FreeObject call hands the cleared reference back
               // through ref, and that value is written back to the field.
               Object toFree = xmlWriter;
               LorlaRel.NDK.Units.GisDefs.FreeObject(ref toFree);
               xmlWriter = toFree;
               toFree = pointList;
               LorlaRel.NDK.Units.GisDefs.FreeObject(ref toFree);
               pointList = toFree as DRAROVEL_PointList;
               toFree = tokenizer;
               LorlaRel.NDK.Units.GisDefs.FreeObject(ref toFree);
               tokenizer = toFree as DRAROVEL_Tokenizer;
               // Objects are freed before the list that holds them, because freeing the list first
               // would leave them unreachable.
               int styleCount = styleStrings.Count;
               for (int index = 0; index < styleCount; index++)
               {
                    LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil(styleStrings.get_Objects(index));
               }
               toFree = styleStrings;
               LorlaRel.NDK.Units.GisDefs.FreeObject(ref toFree);
               styleStrings = toFree as Borland.Vcl.TStringList;
               base.doDestroy();
          }
          /// <summary>
          ///   Active KML file.
          /// </summary>
          public DRAROVEL_LayerKML(
          )
          {
               // Marks the layer as persistent, exportable and in-memory, then sets the defaults
               // that the header writer and parser read.
               FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent |
                    DRAROVEL_LayerSubType.gisLayerSubTypeExportable |
                    DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
               currentShape = null;
               attributes = null;
               placemarkCount = 0;
               folderCount = 0;
               extrudeEnabled = false;
               tessellateEnabled = false;
               lookAtEnabled = false;
               inStyle = false;
               nameField = "";
               pointList = new DRAROVEL_PointList();
               // The XML wrapper is built with a KmlSaxHandler constructed with this layer, which
               // is how parse events reach the layer. The same wrapper also serves writing.
               xmlWriter = new DRAROVEL_XML(new KmlImport.KmlSaxHandler(this));
               tokenizer = new DRAROVEL_Tokenizer();
               styleStrings = new Borland.Vcl.TStringList();
               // The coordinate system is EPSG 4326, the WGS 84 geographic system used by KML.
               // setCS has an empty body, so assigning CS later does not change it.
               FCS = LorlaRel.NDK.DRAROVEL_CSFactory.ByEPSG(4326);
          }
          #region Overrides

          /// <inheritdoc/>
          public override void Build(
               string _path,
               DRAROVEL_Extent _extent,
               DRAROVEL_ShapeType _type,
               DRAROVEL_DimensionType _dim
          )
          {
               // Creates a new KML file. The base Build runs first, and an existing file at _path
               // raises an error. The layer then exports itself over the whole world with no type
               // filter, empty scope and no truncation, which writes the file through ImportLayer.
               base.Build(_path, _extent, _type, _dim);
               if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(_path))
               {
                    throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXIST, _path, 0);
               }
               ImportLayer(this,
                    LorlaRel.NDK.Units.GisDefs.GisWholeWorld(),
                    DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
          }

          /// <inheritdoc/>
          public override void ImportLayer(
               DRAROVEL_LayerVector _layer,
               DRAROVEL_Extent _extent,
               DRAROVEL_ShapeType _type,
               string _scope,
               bool _truncated
          )
          {
               // Exports _layer to this layer's Path as KML; a null _layer does nothing. After the
               // write-access check it copies the structure and opens a temporary file. It writes
               // the document start, two outer elements and the shared style, then visits shapes
               // with ExportShape. A completed export moves the old file to a backup and renames
               // the temporary file into place. An aborted one deletes the temporary file. Either
               // way the layer is cleared and reopened.
               bool aborted;
               double scale;
               string savedScope = null;
               bool sameFile;
               if (_layer != null)
               {
                    if (!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx(Path, true, true, true))
                    {
                         throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSAVERROR, Path, 0);
                    }
                    exportedCount = 0;
                    lastUid = _layer.GetLastUid();
                    // aborted starts as true. If an exception escapes the walk, the finally block
                    // therefore deletes the temporary file instead of installing it.
                    aborted = true;
                    DRAROVEL_FileStream outputStream = default(DRAROVEL_FileStream);
                    LorlaRel.Sys.Xml.IMXAttributes rootAttributes;
                    Object toFree;
                    if (_layer.Viewer != null)
                    {
                         DRAROVEL_Viewer viewer = _layer.Viewer;
                         string message = LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE;
                         object [] args = new object [1] ;
                         args [0] = Name;
                         viewer.BusyPrepare(_layer, Borland.Vcl.Units.SysUtils.Format(message, args));
                    }
                    try
                    {
                         ImportStructure(_layer);
                         PrepareExportFieldNames(32);
                         // sameFile compares absolute paths with CompareText, which ignores case.
                         // When a layer is exported onto its own file, its Scope is cleared during
                         // the walk and restored in the finally block.
                         sameFile = Borland.Vcl.Units.SysUtils.CompareText(
                              LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", Path),
                              LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", _layer.Path)) == 0;
                         try
                         {
                              // Output always goes to GetTemporaryName(Path) with a buffer
                              // argument of 65535, never straight to Path. If the file cannot be
                              // created, the error becomes a file-write EGIS_Exception carrying
                              // GetLastError.
                              outputStream = new DRAROVEL_FileStream(
                                   LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), 65535);
                         }
                         catch (Exception ex)
                         {
                              Object exceptionObject = ex;
                              Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                              throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE,
                                   LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path),
                                   Borland.Delphi.Units.System.GetLastError());
                         }
                         (xmlWriter as DRAROVEL_XML).Writer.DocumentWriter.Stream = outputStream;
                         (xmlWriter as DRAROVEL_XML).Writer.DocumentWriter.Indent = true;
                         (xmlWriter as DRAROVEL_XML).Writer.startDocument();
                         // The writer is attached to the temporary stream, indented, and started
                         // before this point. rootAttributes is a new object for the outer
                         // element.
                         rootAttributes = LorlaRel.Sys.Xml.CoSAXAttributes._Create(
                              LorlaRel.Sys.Xml.CoSAXAttributes.CoSAXAttributesClass.instance);
                         try
                         {
                              // Any error while adding the attribute or writing the first start
                              // tag is absorbed. The attribute is removed right after the tag, so
                              // the next element opened with the same object normally carries
                              // none.
                              rootAttributes.addAttribute(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328946), LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(328960));
                              StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329026), rootAttributes);
                              rootAttributes.removeAttribute(0);
                         }
                         catch (Exception ex)
                         {
                              Object exceptionObject = ex;
                              Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                              Borland.Delphi.Units.System.ExceptionObject = null;
                         }
                         StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329036), rootAttributes);
                         // The shared style is always written before any placemark, whether or not
                         // singleStyle ends up 1.
                         WriteStyleDocument(_layer);
                         try
                         {
                              savedScope = _layer.Scope;
                              if (sameFile)
                              {
                                   _layer.Scope = "";
                              }
                              if (_layer.Viewer != null)
                              {
                                   // The viewer's scale is passed to ForEach; without a viewer,
                                   // 1.0 is used.
                                   scale = _layer.Viewer.ScaleAsFloat;
                              }
                              else
                              {
                                   scale = 1.0;
                              }
                              // Everything the ExportShape callback needs is stored in fields,
                              // because ForEach gives it only the shape and the abort flag.
                              exportExtent = _extent;
                              exportTruncated = _truncated;
                              exportShapeType = _type;
                              exportLayer = _layer;
                              // Example: one parameter set with an empty render expression gives
                              // singleStyle 1, so placemarks only refer to the shared style. A
                              // second parameter set, or any expression, gives 0 and inline
                              // styles.
                              if ((_layer.ParamsList.Count > 1) ||
                                   (Borland.Delphi.Units.System.CompareStrings(_layer.Params.Render.Expression, "") != 0))
                              {
                                   singleStyle = 0;
                              }
                              else
                              {
                                   singleStyle = 1;
                              }
                              // aborted is the negation of ForEach's result, so the file is
                              // installed only when ForEach returns true.
                              aborted = !_layer.ForEach(_extent, _scope, null, "",
                                   true, scale,
                                   new DRAROVEL_ForEachShape(ExportShape));
                         }
                         finally
                         {
                              // This runs even when the walk throws. It restores the scope, closes
                              // the two outer elements and the document, and detaches and frees
                              // the stream, and only then drops or installs the temporary file.
                              _layer.Scope = savedScope;
                              EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329056));
                              EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329076));
                              (xmlWriter as DRAROVEL_XML).Writer.endDocument();
                              (xmlWriter as DRAROVEL_XML).Writer.DocumentWriter.Stream = null;
                              toFree = outputStream;
                              LorlaRel.NDK.Units.GisDefs.FreeObject(ref toFree);
                              outputStream = toFree as DRAROVEL_FileStream;
                              if (aborted)
                              {
                                   Borland.Vcl.Units.SysUtils.DeleteFile(
                                        LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path));
                              }
                              else
                              {
                                   // The backup rotation is: remove the previous backup, then
                                   // rename the current file to the backup name. For a brand-new
                                   // file there is nothing to rename yet.
                                   Borland.Vcl.Units.SysUtils.DeleteFile(
                                        LorlaRel.NDK.Units.GisDefs.GetBackupName(Path));
                                   Borland.Vcl.Units.SysUtils.RenameFile(Path,
                                        LorlaRel.NDK.Units.GisDefs.GetBackupName(Path));
                                   try
                                   {
                                        // A failed rename raises EGIS_Exception. The catch below
                                        // answers it by renaming the backup back to Path and
                                        // rethrowing, so the old file returns when the new one
                                        // cannot take its place.
                                        if (!Borland.Vcl.Units.SysUtils.RenameFile(
                                             LorlaRel.NDK.Units.GisDefs.GetTemporaryName(Path), Path))
                                        {
                                             throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE,
                                                  Path,
                                                  Borland.Delphi.Units.System.GetLastError());
                                        }
                                   }
                                   catch (Exception ex)
                                   {
                                        Object exceptionObject = ex;
                                        Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                                        Borland.Vcl.Units.SysUtils.RenameFile(
                                             LorlaRel.NDK.Units.GisDefs.GetBackupName(Path), Path);
                                        throw;
                                   }
                              }
                              // Items and fields are cleared and the layer is marked unopened
                              // before Open is called. This step also runs after an aborted
                              // export.
                              Items.Clear();
                              Fields.Clear();
                              FIsModified = false;
                              FIsOpened = false;
                              Open();
                         }
                    }
                    finally
                    {
                         // The busy state set on the source layer's viewer is released even when
                         // the export fails.
                         if (_layer.Viewer != null)
                         {
                              _layer.Viewer.BusyRelease(_layer);
                         }
                    }
               }
          }

          /// <inheritdoc/>
          public override void SaveData(
          )
          {
               // Saves by exporting the layer onto its own Path when MustSave returns true, using
               // the whole-world extent, no type filter, an empty scope and no truncation. Inside
               // ImportLayer, sameFile is then true, so the layer's Scope is cleared for the walk.
               base.SaveData();
               if (MustSave())
               {
                    ImportLayer(this,
                         LorlaRel.NDK.Units.GisDefs.GisWholeWorld(),
                         DRAROVEL_ShapeType.gisShapeTypeUnknown, "", false);
               }
          }
          #endregion
          #region Properties

          /// <summary>
          ///   Name of the Field which will be used for description.
          /// </summary>
          [System.ComponentModel.Browsable(false)]
          public string NameField
          {
               get
               {
                    return nameField;
               }
               set
               {
                    // The name is stored without checking that such a field exists.
                    // WritePlacemarkHeader reads it with GetField for both the name and the
                    // description title.
                    nameField = value;
               }
          }

          /// <summary>
          ///   If True, use polygon tessellation.
          /// </summary>
          [System.ComponentModel.Browsable(false)]
          public bool Tessellate
          {
               get
               {
                    return tessellateEnabled;
               }
               set
               {
                    // Read only while writing. When true, WritePlacemarkHeader adds its fixed-text
                    // element to every placemark.
                    tessellateEnabled = value;
               }
          }

          /// <summary>
          ///   If True, use polygon extrusion.
          /// </summary>
          [System.ComponentModel.Browsable(false)]
          public bool Extrude
          {
               get
               {
                    return extrudeEnabled;
               }
               set
               {
                    // Read only while writing. When true, every placemark gets the fixed-text
                    // element that comes before the tessellate one.
                    extrudeEnabled = value;
               }
          }

          /// <summary>
          ///   If True, use LookAt section.
          /// </summary>
          [System.ComponentModel.Browsable(false)]
          public bool LookAt
          {
               get
               {
                    return lookAtEnabled;
               }
               set
               {
                    // Turns on the view block in WritePlacemarkHeader, which is built from five
                    // shape fields.
                    lookAtEnabled = value;
               }
          }
          #endregion

          #region CLASS

          #region Constructors

          static DRAROVEL_LayerKML(
          )
          {
               // Runs the class constructor of the GisLayerKML unit type first, so static values
               // such as KmlLayerName are initialized before any element is written.
               System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                    typeof(LorlaRel.NDK.Units.GisLayerKML).TypeHandle);
          }
          #endregion
          /// <summary>
          /// Writes one owner group of a polygon; a null or empty cell writes nothing. Otherwise it
          /// writes a group element in which the first listed part is wrapped in one pair of
          /// elements and each later part in a different pair. Each wrapper calls WriteShapeParts
          /// for that single part. Example: cell {0,3} writes part 0 under the first pair and part
          /// 3 under the second, both inside the same group.
          /// </summary>
          private static void WritePolygonBoundaries(
               DRAROVEL_LayerKML layer,
               ref ShapeGridModels.ShapeGrid grid,
               int cell
          )
          {
               int[] cellParts = grid.Cells [cell] ;
               int count = cellParts != null ? cellParts.Length : 0;
               if (count > 0)
               {
                    layer.StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329086), null);
                    for (int index = 0; index < count; index++)
                    {
                         // Only the first index of a cell gets the first element pair, so the part
                         // that was visited first in a group decides which ring comes first.
                         if (index == 0)
                         {
                              layer.StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329104), null);
                              layer.StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329138), null);
                              layer.WriteShapeParts(grid.Shape, grid.Cells [cell] [index]);
                              layer.EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329162));
                              layer.EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329186));
                         }
                         else
                         {
                              layer.StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329220), null);
                              layer.StartElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329254), null);
                              layer.WriteShapeParts(grid.Shape, grid.Cells [cell] [index]);
                              layer.EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329278));
                              layer.EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329302));
                         }
                    }
                    layer.EndElement(LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, LorlaRel.NDK.Units.GisLayerKML.KmlLayerName, Strings.ResourceStrings.ResolveString(329336));
               }
          }
          /// <summary>
          /// Reads the whole of layer.Stream into a variant byte array with bounds 0 to Size-1,
          /// stored in holder.Value for SAX.parse. The array is used as byte[] and filled with one
          /// ReadBuffer call of Size bytes, starting at the stream's current position.
          /// </summary>
          private static void ReadStreamBuffer(
               DRAROVEL_LayerKML layer,
               ref ObjectHolderModels.ObjectHolder holder
          )
          {
               byte [] data;
               int [] bounds = new int [2] ;
               bounds [0] = 0;
               bounds [1] = ( int)(layer.Stream.Size - 1);
               holder.Value = Borland.Vcl.Units.Variants.VarArrayCreate(bounds, 17);
               data = holder.Value as byte [];
               layer.Stream.ReadBuffer(data, ( int)layer.Stream.Size);
          }

          /// <summary>
          /// Class-reference object that lets the framework create DRAROVEL_LayerKML instances from
          /// a type. It records the instance type handle and the parent class reference, and
          /// CreateInstance returns a new layer.
          /// </summary>
          [System.CLSCompliant(false)]
          [System.Runtime.InteropServices.ComVisible(false)]
          public class KmlLayerFactory : DRAROVEL_LayerVector.LayerVectorClass
          {
               /// <summary>
               /// Single shared factory, created by the static constructor below.
               /// </summary>
               public static DRAROVEL_LayerKML.KmlLayerFactory Instance;

               public KmlLayerFactory()
               {
                    FInstanceTypeHandle = typeof(DRAROVEL_LayerKML).TypeHandle;
                    FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
               }

               static KmlLayerFactory()
               {
                    // Instance is created first. DRAROVEL_LayerKML's static constructor is then
                    // forced, and that in turn initializes the GisLayerKML unit.
                    Instance = new DRAROVEL_LayerKML.KmlLayerFactory();
                    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                         typeof(DRAROVEL_LayerKML).TypeHandle);
               }

               public override object CreateInstance()
               {
                    // Builds the layer with its public constructor, so the new instance gets the
                    // same defaults and helpers as one created directly.
                    object layer = new DRAROVEL_LayerKML();
                    return layer;
               }
          }

          #endregion
     }

}
