/*
 * Imports a LandXML document into a GIS vector layer as a set of child layers. LoadFromFile loads
 * the XML and prepares the caller's layer as SourceLayer. It then runs ImportPoints,
 * ImportBoundaries, ImportAlignments and ImportSurfaces in that order against the root element;
 * each creates a sublayer that becomes ImportLayer and fills it through its Read methods. Every
 * shape is created on SourceLayer, attached to ImportLayer and built through the shared
 * CurrentShape field, so the Read methods only work while an Import pass has set both. Points come
 * first because ReadPoints fills PointsById, which the line, curve and spiral readers use to
 * resolve pntRef attributes.
 */
using System;
using System.Text;

namespace LandXmlImport
{
    using LorlaRel.NDK;

    using LorlaRel.NDK.Units;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DelphiBridge;

    internal partial class LandXmlLoader : IDisposable
    {
        #region Methods

        /// <summary>
        /// Created in the constructor and filled by LoadFromFile; every Import method reads from
        /// its DocumentElement.
        /// </summary>
        internal IXMLDocument Document;
        /// <summary>
        /// The shape being built. It is set by ReadSurface, ReadPoints, ReadBoundaries and
        /// ReadAlignments, and appended to by each method that calls AddPoint3D.
        /// </summary>
        internal DRAROVEL_Shape CurrentShape;
        /// <summary>
        /// The caller's layer. InitializeSourceLayer must set it before any Import method runs,
        /// because they copy its viewer and params and add their sublayers to it.
        /// </summary>
        internal DRAROVEL_LayerVector SourceLayer;
        /// <summary>
        /// Sublayer made by the latest Import call; each new shape is assigned to it so that its
        /// fields apply. Every Import call replaces it.
        /// </summary>
        internal DRAROVEL_LayerVector ImportLayer;
        /// <summary>
        /// Maps a point's name attribute to a DelphiObject holding its location. ReadPoints fills
        /// it, TryGetPoint reads it and Dispose frees it.
        /// </summary>
        internal DRAROVEL_HashList PointsById;
        /// <summary>
        /// Set by Dispose so that a second call does nothing.
        /// </summary>
        protected internal bool IsDisposed;

        /// <summary>
        /// Splits the text on spaces and commas and reads the tokens as Y first, then X, then Z
        /// when there are more than two tokens, setting M to zero once a pair is read. For "100.5
        /// 200.25 10" this gives Y 100.5, X 200.25 and Z 10; for "100.5,200.25" Z is left as
        /// created. With fewer than two tokens the loop never runs and the point comes back as
        /// created.
        /// </summary>
        internal DRAROVEL_Point3D ParseCoordinate
          (
             string _text
          )
        {
            int i;
            DRAROVEL_Tokenizer tok;
            object o;

            DRAROVEL_Point3D p;

            // The tokenizer is freed in the finally block, so it is released even when parsing a
            // token throws.
            tok = new DRAROVEL_Tokenizer();
            try
            {
                p = new DRAROVEL_Point3D();
                tok.Execute(_text, new char[] { ' ', ',' });

                i = 0;
                // Stopping one short of Count means the loop only starts while at least two tokens
                // remain for Y and X.
                while (i < tok.Result.Count - 1)
                {
                    p.Y = GisDefs.DotStrToFloat(tok.Result[i]);
                    ++i;

                    p.X = GisDefs.DotStrToFloat(tok.Result[i]);
                    ++i;

                    // Tests the total token count, not the tokens left, so any input with three or
                    // more tokens is read as carrying Z.
                    if (tok.Result.Count > 2)
                    {
                        p.Z = GisDefs.DotStrToFloat(tok.Result[i]);
                        ++i;
                    }

                    p.M = 0;
                }
            }
            finally
            {
                o = tok;
                GisDefs.FreeObject(ref o);
            }

            return p;
        }
  
        /// <summary>
        /// Looks up _text in PointsById; when it is found, copies the stored location into _p and
        /// returns true. When it is not found, _p keeps what the caller passed. In ReadLine,
        /// ReadArc and ReadCurve that is a freshly created point, and the return value is not
        /// checked there.
        /// </summary>
        internal bool TryGetPoint
          (
             string _text,
             ref DRAROVEL_Point3D _p
          )
        {
            bool Result;
            object o;

            Result = PointsById.Find(_text, out o);
            if (Result)
            {
                // The stored values are the DelphiObject instances that ReadPoints adds.
                _p = (o as DelphiObject).Location3D;
            }

            return Result;
        }

        /// <summary>
        /// Splits a face row on spaces and converts its first three tokens with StrToInt; for "4 7
        /// 9" this sets 4, 7 and 9. Tokens after the third are ignored, and the row must hold at
        /// least three integer tokens.
        /// </summary>
        internal void ParseFaceIndices
          (
             string _text,
             ref int _id1,
             ref int _id2,
             ref int _id3
          )
        {
            int i;
            DRAROVEL_Tokenizer tok;
            object o;

            // Freed in the finally block, so the tokenizer is released even when a conversion
            // throws.
            tok = new DRAROVEL_Tokenizer();
            try
            {
                i = 0;
                tok.Execute(_text, new char[] { ' ' });
                _id1 = SysUtils.StrToInt(tok.Result[i]); ++i;
                _id2 = SysUtils.StrToInt(tok.Result[i]); ++i;
                _id3 = SysUtils.StrToInt(tok.Result[i]);
            }
            finally
            {
                o = tok;
                GisDefs.FreeObject(ref o);
            }
        }

        /// <summary>
        /// Dispatches each child by element name: Curve goes to ReadArc, Spiral to ReadCurve and
        /// Line to ReadLine, and any other child is skipped. Each reader appends to CurrentShape,
        /// so the shape's points follow the order of the geometry elements in the document.
        /// </summary>
        internal void ReadGeometryNodes
          (
            IXMLNode _node
          )
        {
            int i, iMax;
            IXMLNodeList nodeList;
            IXMLNode node;
            string name;

            // Boundaries or alignments with no CoordGeom child pass null here.
            if (_node != null)
            {
                nodeList = _node.ChildNodes;
                iMax = nodeList.Count;

                for (i = 0; i <= iMax - 1; ++i)
                {
                    node = nodeList[i];
                    name = node.NodeName;

                    if (Borland.Delphi.Units.System.CompareStrings(name, "Curve") == 0)
                    {
                        ReadArc(node);
                    }
                    else if (Borland.Delphi.Units.System.CompareStrings(name, "Spiral") == 0)
                    {
                        ReadCurve(node);
                    }
                    else if (Borland.Delphi.Units.System.CompareStrings(name, "Line") == 0)
                    {
                        ReadLine(node);
                    }
                }
            }
        }

        /// <summary>
        /// Appends the Start and End points of a line element to CurrentShape. Each end comes from
        /// PointsById when it has a pntRef attribute and is otherwise parsed from the element's
        /// text. Both children must exist, because their attributes are read without a null check.
        /// Both ends are always added, so a vertex shared by two consecutive lines appears twice.
        /// </summary>
        internal void ReadLine
          (
            IXMLNode _node
          )
        {
            IXMLNode n1;
            IXMLNode n2;
            IXMLNode n1a;
            IXMLNode n2a;
            DRAROVEL_Point3D p1, p2;

            n1 = _node.ChildNodes.FindNode("Start");
            n2 = _node.ChildNodes.FindNode("End");
            n1a = n1.AttributeNodes.FindNode("pntRef");
            n2a = n2.AttributeNodes.FindNode("pntRef");

            // A fresh point, so that a pntRef with no match in PointsById leaves a default point
            // rather than an earlier value.
            p1 = new DRAROVEL_Point3D();
            if (n1a != null)
            {
                TryGetPoint(GisDefs.VarToString(n1a.NodeValue), ref p1);
            }
            else
            {
                p1 = ParseCoordinate(n1.Text);
            }

            p2 = new DRAROVEL_Point3D();
            if (n2a != null)
            {
                TryGetPoint(GisDefs.VarToString(n2a.NodeValue), ref p2);
            }
            else
            {
                p2 = ParseCoordinate(n2.Text);
            }

            CurrentShape.AddPoint3D(p1);
            CurrentShape.AddPoint3D(p2);
        }

        /// <summary>
        /// Resolves Start, Center and End the same way as ReadLine, by pntRef lookup or by parsing
        /// the text. All three children must exist, because their attributes are read without a
        /// null check.
        /// </summary>
        internal void ReadArc
          (
            IXMLNode _node
          )
        {
            IXMLNode n1;
            IXMLNode n2;
            IXMLNode n3;
            IXMLNode n1a;
            IXMLNode n2a;
            IXMLNode n3a;
            DRAROVEL_Point3D p1, p2, p3;

            n1 = _node.ChildNodes.FindNode("Start");
            n2 = _node.ChildNodes.FindNode("Center");
            n3 = _node.ChildNodes.FindNode("End");
            n1a = n1.AttributeNodes.FindNode("pntRef");
            n2a = n2.AttributeNodes.FindNode("pntRef");
            n3a = n3.AttributeNodes.FindNode("pntRef");

            p1 = new DRAROVEL_Point3D();
            if (n1a != null)
            {
                TryGetPoint(GisDefs.VarToString(n1a.NodeValue), ref p1);
            }
            else
            {
                p1 = ParseCoordinate(n1.Text);
            }

            p2 = new DRAROVEL_Point3D();
            if (n2a != null)
            {
                TryGetPoint(GisDefs.VarToString(n2a.NodeValue), ref p2);
            }
            else
            {
                p2 = ParseCoordinate(n2.Text);
            }

            p3 = new DRAROVEL_Point3D();
            if (n3a != null)
            {
                TryGetPoint(GisDefs.VarToString(n3a.NodeValue), ref p3);
            }
            else
            {
                p3 = ParseCoordinate(n3.Text);
            }

            // only the first and the last point are added: the second is the centre
            CurrentShape.AddPoint3D(p1);
            CurrentShape.AddPoint3D(p3);
        }

        /// <summary>
        /// Resolves start, PI and end of a spiral, and adds all three in that order.
        /// </summary>
        internal void ReadCurve
          (
            IXMLNode _node
          )
        {
            IXMLNode n1;
            IXMLNode n2;
            IXMLNode n3;
            IXMLNode n1a;
            IXMLNode n2a;
            IXMLNode n3a;
            DRAROVEL_Point3D p1, p2, p3;

            // As in ReadLine, the Start, PI and End children must all exist; a missing one fails
            // when its attributes are read.
            n1 = _node.ChildNodes.FindNode("Start");
            n2 = _node.ChildNodes.FindNode("PI");
            n3 = _node.ChildNodes.FindNode("End");
            n1a = n1.AttributeNodes.FindNode("pntRef");
            n2a = n2.AttributeNodes.FindNode("pntRef");
            n3a = n3.AttributeNodes.FindNode("pntRef");

            p1 = new DRAROVEL_Point3D();
            if (n1a != null)
            {
                TryGetPoint(GisDefs.VarToString(n1a.NodeValue), ref p1);
            }
            else
            {
                p1 = ParseCoordinate(n1.Text);
            }

            p2 = new DRAROVEL_Point3D();
            if (n2a != null)
            {
                TryGetPoint(GisDefs.VarToString(n2a.NodeValue), ref p2);
            }
            else
            {
                p2 = ParseCoordinate(n2.Text);
            }

            p3 = new DRAROVEL_Point3D();
            if (n3a != null)
            {
                TryGetPoint(GisDefs.VarToString(n3a.NodeValue), ref p3);
            }
            else
            {
                p3 = ParseCoordinate(n3.Text);
            }

            CurrentShape.AddPoint3D(p1);
            CurrentShape.AddPoint3D(p2);
            CurrentShape.AddPoint3D(p3);
        }

        /// <summary>
        /// Stores the caller's layer as SourceLayer, adds three string fields to it and creates its
        /// SubLayers list when it is absent. The Import methods add to that list, so this must run
        /// before them.
        /// </summary>
        internal void InitializeSourceLayer
            (
              DRAROVEL_LayerVector _layer
            )
        {
            SourceLayer = _layer;
            SourceLayer.AddFieldInternal("CgoName", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            SourceLayer.AddFieldInternal("CgoType", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            SourceLayer.AddFieldInternal("LayerCnt", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            if (SourceLayer.SubLayers == null)
                SourceLayer.SubLayers = new TObjectList();
        }
  
        /// <summary>
        /// Returns the text of attribute _name on _node, or an unassigned variant when _node is
        /// null or lacks that attribute. Callers pass the result straight to SetField or use it as
        /// a PointsById key.
        /// </summary>
        internal object GetAttributeValue
          (
             IXMLNode _node,
             string _name
          )
        {
            object Result;
            IXMLNode t;

            Result = Variants.Unassigned();
            if (_node != null)
            {
                t = _node.AttributeNodes.FindNode(_name);
                if (t != null)
                {
                    Result = t.Text;
                }
            }

            return Result;

        }

        /// <summary>
        /// Creates the FaceSurface polygon sublayer with Z, copying viewer and params from
        /// SourceLayer, makes it ImportLayer and adds three string fields. Its areas are drawn
        /// unfilled with a green outline and labelled by SurfDef. Only direct children of _node
        /// named Surfaces are read.
        /// </summary>
        internal void ImportSurfaces
          (
             IXMLNode _node
          )
        {
            int i, iMax;
            IXMLNodeList nodeList;
            IXMLNode node;
            DRAROVEL_LayerVector layerNET;

            layerNET = new DRAROVEL_LayerLandXML();
            layerNET.Name = "FaceSurface";
            layerNET.Caption = "Land Face Surface";
            layerNET.Viewer = SourceLayer.Viewer;
            layerNET.SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePolygon;
            layerNET.SupportedDimensions = DRAROVEL_DimensionSet.gisDimensionTypeZ;
            layerNET.SubLayersField = "SubLayers";
            layerNET.ParentLayer = SourceLayer;
            layerNET.Params.Assign(SourceLayer.Params);
            layerNET.IgnoreShapeParams = SourceLayer.IgnoreShapeParams;

            // Goes into the SubLayers list that InitializeSourceLayer guaranteed.
            SourceLayer.SubLayers.Add(layerNET);
            // The ReadSurface calls below attach their shapes to this layer.
            ImportLayer = layerNET;

            ImportLayer.AddFieldInternal("SurfDef", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.AddFieldInternal("CgoType", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.AddFieldInternal("Layer", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
            ImportLayer.Params.Area.OutlineColor = GisDefs.ConvertColor(TColor.clGreen);
            ImportLayer.Params.Labels.Field = "SurfDef";

            nodeList = _node.ChildNodes;
            iMax = nodeList.Count;

            for (i = 0; i <= iMax - 1; ++i)
            {
                node = nodeList[i];
                if (Borland.Delphi.Units.System.CompareStrings(node.NodeName, "Surfaces") == 0)
                    ReadSurfaces(node);
            }
        }

        /// <summary>
        /// Passes each child named Surface to ReadSurface and skips all other children.
        /// </summary>
        internal void ReadSurfaces
          (
            IXMLNode _node
          )
        {
            int i, iMax;
            IXMLNodeList nodeList;
            IXMLNode node;

            nodeList = _node.ChildNodes;
            iMax = nodeList.Count;
            for (i = 0; i <= iMax - 1; ++i)
            {
                node = nodeList[i];
                if (Borland.Delphi.Units.System.CompareStrings(node.NodeName, "Surface") == 0)
                    ReadSurface(node);
            }
        }

        /// <summary>
        /// Builds one Z polygon per Surface element, with one part per face. It sets SurfDef from
        /// the name attribute, CgoType from the element name and Layer to the fixed sublayer name.
        /// </summary>
        internal void ReadSurface
          (
            IXMLNode _node
          )
        {
            IXMLNode node;
            IXMLNode node2;

            // The shape is created on SourceLayer and assigned to ImportLayer, whose fields it gets.
            CurrentShape = SourceLayer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ);
            CurrentShape.Layer = ImportLayer;
            CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                // A Surface with no Definition child still gets a shape with its fields set but no
                // parts, because ReadSurfaceFaces does nothing when its first argument is null.
                node = _node.ChildNodes.FindNode("Definition");
                if (node != null)
                {
                    node2 = node.ChildNodes.FindNode("Faces");
                    node = node.ChildNodes.FindNode("Pnts");
                }
                else
                {
                    node = null;
                    node2 = null;
                }

                // The Faces node supplies the face index rows and the Pnts node supplies the point
                // rows.
                ReadSurfaceFaces(node2, node);

                CurrentShape.SetField(
                  "SurfDef",
                  GetAttributeValue
                    (
                      _node,
                      "name"
                    )
                );
                CurrentShape.SetField(
                  "CgoType",
                  _node.NodeName
                );
                CurrentShape.SetField(
                  "Layer",
                  "FaceSurface"
                );
            }
            finally
            {
                // This runs even when reading fails, so a partly built shape is still unlocked.
                CurrentShape.Unlock();
            }
        }

        /// <summary>
        /// Builds a local point table from the children of _node, keyed by their id, then adds
        /// one part per row of _nodePnts.
        /// </summary>
        internal void ReadSurfaceFaces
          (
            IXMLNode _nodePnts,
            IXMLNode _node
          )
        {
            int i, iMax, j;
            object o;
            IXMLNodeList nodeList;
            int id1 = 0, id2 = 0, id3 = 0;
            IXMLNode t;
            DRAROVEL_HashList pts2;

            // With no Faces node nothing is added and the point table is never created.
            if (_nodePnts != null)
            {
                nodeList = _nodePnts.ChildNodes;
                iMax = nodeList.Count;
                // The table is local to this surface, so ids resolve only within the same
                // Definition and never against PointsById.
                pts2 = new DRAROVEL_HashList();
                try
                {
                    // Every point row is parsed with ParseCoordinate and stored under its id
                    // before any face is read, so faces may refer to points listed in any order.
                    for (j = 0; j <= _node.ChildNodes.Count - 1; ++j)
                    {
                        o = new DelphiObject();
                        (o as DelphiObject).Location3D = ParseCoordinate(_node.ChildNodes[j].Text);
                        pts2.Add(
                            _node.ChildNodes[j]["id"],
                            o
                          );
                    }

                    // Each face row gets a new part even if none of its ids resolve. Ids missing
                    // from the table are skipped, so a part can hold fewer than three vertices.
                    // For the row "1 2 3" with points 1, 2 and 3 listed, the part gets those three
                    // locations in that order.
                    for (i = 0; i <= iMax - 1; ++i)
                    {
                        CurrentShape.AddPart();
                        t = nodeList[i];
                        ParseFaceIndices(
                          t.Text,
                          ref id1,
                          ref id2,
                          ref id3
                          );

                        if (pts2.Find(id1, out o))
                        {
                            CurrentShape.AddPoint3D((o as DelphiObject).Location3D);
                        }
                        if (pts2.Find(id2, out o))
                        {
                            CurrentShape.AddPoint3D((o as DelphiObject).Location3D);
                        }
                        if (pts2.Find(id3, out o))
                        {
                            CurrentShape.AddPoint3D((o as DelphiObject).Location3D);
                        }
                    }
                }
                finally
                {
                    // Clears the table through ClearAndFree and then frees it. This is in the
                    // finally block, so it also happens when a row fails to parse.
                    pts2.ClearAndFree();
                    o = pts2;
                    GisDefs.FreeObject(ref o);
                }
            }
        }

        /// <summary>
        /// Creates the LandPoints point sublayer with Z, copying viewer and params from
        /// SourceLayer. It makes that layer ImportLayer, with string fields Point_I_D, Name and
        /// Type and labels from Name, then reads each direct child named CgPoints.
        /// </summary>
        internal void ImportPoints
          (
            IXMLNode _node
          )
        {
            DRAROVEL_LayerVector layerNET;

            layerNET = new DRAROVEL_LayerLandXML();
            layerNET.Name = "LandPoints";
            layerNET.Caption = "Land Points";
            layerNET.Viewer = SourceLayer.Viewer;
            layerNET.SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint;
            layerNET.SupportedDimensions = DRAROVEL_DimensionSet.gisDimensionTypeZ;
            layerNET.SubLayersField = "SubLayers";
            layerNET.ParentLayer = SourceLayer;
            layerNET.Params.Assign(SourceLayer.Params);
            layerNET.IgnoreShapeParams = SourceLayer.IgnoreShapeParams;

            SourceLayer.SubLayers.Add(layerNET);
            ImportLayer = layerNET;

            ImportLayer.AddFieldInternal("Point_I_D", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.AddFieldInternal("Name", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.AddFieldInternal("Type", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.Params.Labels.Field = "Name";

            int i, iMax;
            IXMLNodeList nodeList;
            IXMLNode node;

            nodeList = _node.ChildNodes;
            iMax = nodeList.Count;

            for (i = 0; i <= iMax - 1; ++i)
            {
                node = nodeList[i];
                if (Borland.Delphi.Units.System.CompareStrings(node.NodeName, "CgPoints") == 0)
                    ReadPoints(node);
            }
        }

        /// <summary>
        /// Creates one 3D point shape per child and registers its location under the name
        /// attribute.
        /// </summary>
        internal void ReadPoints
          (
            IXMLNode _node
          )
        {
            object o;
            DelphiObject v;
            int i, iMax;

            IXMLNodeList nodeList;
            IXMLNode node;

            nodeList = _node.ChildNodes;
            iMax = nodeList.Count;

            for (i = 0; i <= iMax - 1; ++i)
            {
                node = nodeList[i];
                // A separate point shape is created, attached to ImportLayer and locked for every
                // child, whatever its element name.
                CurrentShape = SourceLayer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint, DRAROVEL_DimensionType.gisDimensionTypeZ);
                CurrentShape.Layer = ImportLayer;
                CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                DRAROVEL_Point3D p;
                try
                {
                    // A part must exist before ReadPoint appends the location.
                    CurrentShape.AddPart();
                    p = ReadPoint(node);

                    // Unassigned when the node has no name. The same value is also used as the
                    // PointsById key below, which pntRef attributes refer to.
                    o = GetAttributeValue(node, "name");
                    CurrentShape.SetField(
                      "Point_I_D",
                      o
                    );
                    // Name receives the element name, while the name attribute goes into
                    // Point_I_D.
                    CurrentShape.SetField(
                      "Name",
                      node.NodeName
                    );
                    CurrentShape.SetField(
                      "Type",
                      "Points"
                    );
                }
                finally
                {
                    CurrentShape.Unlock();
                }

                // Registration happens only after the shape is complete. If reading throws, the
                // finally block unlocks the shape and the exception leaves before this point, so
                // the point never reaches PointsById.
                v = new DelphiObject();
                v.Location3D = p;
                PointsById.Add(o, v);
            }
        }

        /// <summary>
        /// Parses the node text with ParseCoordinate, appends the point to CurrentShape and returns
        /// it, so ReadPoints can also store it in PointsById. CurrentShape must already have a
        /// part.
        /// </summary>
        internal DRAROVEL_Point3D ReadPoint
          (
            IXMLNode _node
          )
        {
            DRAROVEL_Point3D p;

            p = ParseCoordinate(_node.Text);
            CurrentShape.AddPoint3D(p);

            return p;
        }

        /// <summary>
        /// Creates the BreakLines polygon sublayer with Z, with unfilled yellow-outlined areas
        /// labelled by CgoLayer. It makes that layer ImportLayer and reads each direct child named
        /// PlanFeatures.
        /// </summary>
        internal void ImportBoundaries
          (
            IXMLNode _node
          )
        {
            DRAROVEL_LayerVector layerNET;

            layerNET = new DRAROVEL_LayerLandXML();
            layerNET.Name = "BreakLines";
            layerNET.Caption = "Break Lines";
            layerNET.Viewer = SourceLayer.Viewer;
            layerNET.SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePolygon;
            layerNET.SupportedDimensions = DRAROVEL_DimensionSet.gisDimensionTypeZ;
            layerNET.SubLayersField = "SubLayers";
            layerNET.ParentLayer = SourceLayer;
            layerNET.Params.Assign(SourceLayer.Params);
            layerNET.IgnoreShapeParams = SourceLayer.IgnoreShapeParams;

            SourceLayer.SubLayers.Add(layerNET);
            ImportLayer = layerNET;

            ImportLayer.AddFieldInternal("BreakDef", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.AddFieldInternal("CgoType", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.AddFieldInternal("CgoLayer", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.Params.Area.Pattern = DRAROVEL_BrushStyle.gisBsClear;
            ImportLayer.Params.Area.OutlineColor = GisDefs.ConvertColor(TColor.clYellow);
            ImportLayer.Params.Labels.Field = "CgoLayer";

            int i, iMax;
            IXMLNodeList nodeList;
            IXMLNode node;

            nodeList = _node.ChildNodes;
            iMax = nodeList.Count;
            for (i = 0; i <= iMax - 1; ++i)
            {
                node = nodeList[i];

                if (Borland.Delphi.Units.System.CompareStrings(node.NodeName, "PlanFeatures") == 0)
                    ReadBoundaries(node);
            }

        }

        /// <summary>
        /// One polygon shape per child. Its geometry comes from the child's CoordGeom node.
        /// </summary>
        internal void ReadBoundaries
          (
            IXMLNode _node
          )
        {
            int i, iMax;
            IXMLNodeList nodeList;
            IXMLNode node;

            nodeList = _node.ChildNodes;
            iMax = nodeList.Count;
            for (i = 0; i <= iMax - 1; ++i)
            {
                node = nodeList[i];
                CurrentShape = SourceLayer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePolygon, DRAROVEL_DimensionType.gisDimensionTypeZ);
                CurrentShape.Layer = ImportLayer;
                CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                try
                {
                    CurrentShape.AddPart();
                    // Points come from the CoordGeom readers. A child without CoordGeom still gets
                    // its fields, but its shape keeps an empty part.
                    ReadBoundaryGeometry(node);

                    // BreakDef is unassigned when the element has no name attribute.
                    CurrentShape.SetField(
                      "BreakDef",
                      GetAttributeValue(node, "name")
                    );
                    CurrentShape.SetField(
                      "CgoType",
                      node.NodeName
                    );
                    CurrentShape.SetField(
                      "CgoLayer",
                      "BreakLines"
                    );
                }
                finally
                {
                    CurrentShape.Unlock();
                }
            }

        }

        /// <summary>
        /// Finds the CoordGeom child, which may be null, and lets ReadGeometryNodes add its lines,
        /// curves and spirals to CurrentShape.
        /// </summary>
        internal void ReadBoundaryGeometry
          (
            IXMLNode _node
          )
        {
            IXMLNode node;

            node = _node.ChildNodes.FindNode("CoordGeom");
            ReadGeometryNodes(node);
        }

        /// <summary>
        /// Creates a Z arc sublayer named ContourLines, drawn in red and labelled by LineDef. It
        /// makes that layer ImportLayer and reads each direct child named Alignments.
        /// </summary>
        internal void ImportAlignments
          (
            IXMLNode _node
          )
        {
            DRAROVEL_LayerVector layerNET;

            layerNET = new DRAROVEL_LayerLandXML();
            layerNET.Name = "ContourLines";
            layerNET.Caption = "Contour Lines";
            layerNET.Viewer = SourceLayer.Viewer;
            layerNET.SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypeArc;
            layerNET.SupportedDimensions = DRAROVEL_DimensionSet.gisDimensionTypeZ;
            layerNET.SubLayersField = "SubLayers";
            layerNET.ParentLayer = SourceLayer;
            layerNET.Params.Assign(SourceLayer.Params);
            layerNET.IgnoreShapeParams = SourceLayer.IgnoreShapeParams;

            SourceLayer.SubLayers.Add(layerNET);
            ImportLayer = layerNET;

            ImportLayer.AddFieldInternal("LineDef", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.AddFieldInternal("CgoType", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.AddFieldInternal("Layer", DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            ImportLayer.Params.Line.Color = GisDefs.ConvertColor(TColor.clRed);
            ImportLayer.Params.Labels.Field = "LineDef";

            int i, iMax;
            IXMLNodeList nodeList;
            IXMLNode node;

            nodeList = _node.ChildNodes;
            iMax = nodeList.Count;
            for (i = 0; i <= iMax - 1; ++i)
            {
                node = nodeList[i];
                if (Borland.Delphi.Units.System.CompareStrings(node.NodeName, "Alignments") == 0)
                    ReadAlignments(node);
            }
        }

        /// <summary>
        /// One 3D arc per child, built from the child's CoordGeom node.
        /// </summary>
        internal void ReadAlignments
          (
            IXMLNode _node
          )
        {
            int i, iMax;
            IXMLNodeList nodeList;
            IXMLNode node;

            nodeList = _node.ChildNodes;
            iMax = nodeList.Count;
            for (i = 0; i <= iMax - 1; ++i)
            {
                node = nodeList[i];
                // Each alignment's arc gets one part, and all elements of its CoordGeom append to
                // that part in order.
                CurrentShape = SourceLayer.CreateShape(DRAROVEL_ShapeType.gisShapeTypeArc, DRAROVEL_DimensionType.gisDimensionTypeZ);
                CurrentShape.Layer = ImportLayer;
                CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
                try
                {
                    CurrentShape.AddPart();
                    ReadAlignmentGeometry(node);

                    CurrentShape.SetField(
                      "LineDef",
                      GetAttributeValue(node, "name")
                    );
                    CurrentShape.SetField(
                      "CgoType",
                      node.NodeName
                    );
                    CurrentShape.SetField(
                      "Layer",
                      "ContourLines"
                    );
                }
                finally
                {
                    CurrentShape.Unlock();
                }
            }
        }

        /// <summary>
        /// Like ReadBoundaryGeometry, finds CoordGeom, which may be null, and hands it to
        /// ReadGeometryNodes.
        /// </summary>
        internal void ReadAlignmentGeometry
          (
            IXMLNode _node
          )
        {
            IXMLNode node;

            node = _node.ChildNodes.FindNode("CoordGeom");
            ReadGeometryNodes(node);
        }
        #endregion

        #region Constructors

        /*
        ** Creates and initializes the landXML.
        */
        public 
          LandXmlLoader
        (
        )
          : base()
        {
            // PointsById exists from construction onward, so ReadPoints and Dispose can rely on
            // it.
            PointsById = new DRAROVEL_HashList();

            // The document is created with no owner component; a null result is reported through
            // EGIS_Exception with the file-read message.
            Document = new TXMLDocument((System.ComponentModel.Component)null);
            if( Document == null )
                throw new EGIS_Exception( GisResource.GIS_RS_ERR_FILEREAD, "TXMLDocument", 0 );
            // The document is activated, with XML version 1.0 and UTF-8 encoding, before any file
            // is loaded into it.
            Document.Active = true;
            Document.Version = "1.0";
            Document.Encoding = "utf-8";


        }

        #endregion Constructors

        #region Destructors

        /*
        ** Releases the point list and the document.
        */
        public virtual void Dispose( )
        {
            object o;

            // The IsDisposed flag makes repeated calls do nothing.
            if( !IsDisposed )
            {
                // Entries are cleared through ClearAndFree before the list itself is freed;
                // PointsById then holds whatever FreeObject leaves in o.
                PointsById.ClearAndFree();
                o = PointsById;
                GisDefs.FreeObject(ref o);
                PointsById = o as DRAROVEL_HashList;
                // Only the reference is dropped here; nothing else is done to the document.
                Document = null;

                IsDisposed = true;
            }
        }
        #endregion Destructors

        #region Methods

        /*
          ParserXML from file
        */
        public void LoadFromFile
          (
            string _path,
            DRAROVEL_LayerVector _layer
          )
        {
            bool abortFlag = false;
            // The file is loaded before the layer is touched, so a load failure leaves _layer
            // unchanged.
            Document.LoadFromFile(_path);

            InitializeSourceLayer(_layer);

            // Progress is reported at 20, 40, 60 and 80 out of 100 before each step, and only when
            // the layer has a viewer.
            if( _layer.Viewer != null)
                _layer.Viewer.BusyShake(_layer, 20, 100, ref abortFlag);
            // Points run first, so PointsById is filled before boundaries and alignments look up
            // pntRef attributes.
            ImportPoints(Document.DocumentElement);

            if( _layer.Viewer != null)
                _layer.Viewer.BusyShake(_layer, 40, 100, ref abortFlag);
            ImportBoundaries(Document.DocumentElement);

            if( _layer.Viewer != null)
                _layer.Viewer.BusyShake(_layer, 60, 100, ref abortFlag);
            ImportAlignments(Document.DocumentElement);

            if( _layer.Viewer != null)
                _layer.Viewer.BusyShake(_layer, 80, 100, ref abortFlag);
            ImportSurfaces(Document.DocumentElement);

            // The extent is recomputed on SourceLayer once all sublayers and shapes have been
            // added.
            SourceLayer.RecalcExtent();
        }

        #endregion Methods
    }
}
