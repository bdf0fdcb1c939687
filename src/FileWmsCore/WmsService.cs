/*
 * Fetches an XML description of a remote map service over HTTP and turns it into service text,
 * image size limits, format and coordinate-system lists, and a tree of GisLayer nodes carrying
 * extents, features and tags; it then composes and fetches map-image request URLs from that state.
 * The usual order is: ParseRequestUrl strips known parameters from a user URL into fields and
 * loads the fetched document into XmlDocument, LoadCapabilities parses that document (or a given
 * stream) into the fields and lists, and GetMapStream or GetMapStreamExtended build requests from
 * CurrentUrl, ParameterMap and WmsVersion. The tree helpers (FindLayer, BuildLayerPath,
 * IsLayerVisible, ComputeLayerExtent, FindLayerExtent, CollectLayerMappings) walk LayerTree
 * recursively, depth first. The private URL helpers ExtractParameter, CombineUrl,
 * MergeUrlParameters and NormalizeRequestUrl carry out all query-string editing. All parsing
 * results live in shared fields, which Dispose frees once.
 */
namespace FileWmsCore
{
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using XmlDocuments;
    using GisLayers;
    using System;
    using System.ComponentModel;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;
    using ExtentRecords;
    using FileNames;

    internal partial class WmsService : IDisposable
    {
        /// <summary>
        /// Nested factory that produces WmsService objects; a single shared Instance is created by
        /// its static constructor and CreateService is the way new services are made.
        /// </summary>
        [ComVisible(false), CLSCompliant(false)]
        public class WmsServiceFactory : ComponentClassType
        {
            /// <summary>
            /// Stores WmsService's type handle as the instance type this factory stands for, after
            /// the runtime initializer has run, as every constructor in this file does first.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public WmsServiceFactory() : base()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(WmsService).TypeHandle;
            }

            /// <summary>
            /// Creates the shared Instance before any code can read it, then forces WmsService's
            /// static constructor to run, which in turn runs GisFileWMS's class setup.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static WmsServiceFactory()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                WmsServiceFactory.Instance = new WmsService.WmsServiceFactory();
                RuntimeHelpers.RunClassConstructor(typeof(WmsService).TypeHandle);
            }

            /// <summary>
            /// Each call returns a new, independent service; AOwner becomes the Viewer used for
            /// busy feedback during fetches, and AForm becomes Owner, the sender passed to template
            /// events.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateService([In] DRAROVEL_Viewer AOwner, [In] object AForm)
            {
                object service = new WmsService(AOwner, AForm);
                return service;
            }

            /// <summary>
            /// Assigned once by the static constructor and not changed by the code shown.
            /// </summary>
            public static WmsServiceFactory Instance;
        }

        /// <summary>
        /// Holds the most recently loaded document; both ParseRequestUrl and LoadCapabilities load
        /// into it, and LoadCapabilities called with a null stream parses whatever it already
        /// holds.
        /// </summary>
        internal IXMLDocument XmlDocument;
        /// <summary>
        /// URL of the last map fetched by GetMapStream; an identical next request returns null
        /// instead of fetching again. GetMapStreamExtended neither reads nor updates it.
        /// </summary>
        internal string LastMapUrl;
        internal string ServiceTitle;
        internal string ServiceAbstract;
        internal string ServiceFees;
        internal string AccessConstraints;
        /// <summary>
        /// Pixel size limits read by LoadCapabilities: 1999 when the document gives no value,
        /// otherwise the given value capped at 4096.
        /// </summary>
        internal int WidthLimit;
        internal int HeightLimit;
        /// <summary>
        /// Null until LoadCapabilities gets past the service node; each such call creates a new
        /// list.
        /// </summary>
        internal TStringList FormatList;
        internal TStringList CrsList;
        /// <summary>
        /// Set from a root attribute by LoadCapabilities, then overwritten by each GetMapStream
        /// call with FormatOverride, or with the layer list when no override exists.
        /// </summary>
        internal string BaseUrl;
        /// <summary>
        /// The request URL from ParseRequestUrl after each extracted parameter has been removed; it
        /// is the base onto which capabilities and map parameters are merged.
        /// </summary>
        internal string CurrentUrl;
        /// <summary>
        /// Non-empty only after LoadCapabilities finds no service node; a successful service parse
        /// resets it to empty.
        /// </summary>
        internal string VersionText;
        internal DRAROVEL_Viewer Viewer;
        internal object Owner;
        /// <summary>
        /// FORMAT-like and STYLE-like values taken out of the request URL by ParseRequestUrl;
        /// FormatOverride, when non-empty, also replaces BaseUrl in the map calls.
        /// </summary>
        internal string FormatOverride;
        internal string StyleOverride;
        internal string LayerList;
        /// <summary>
        /// Comma-split names from one request parameter, replaced as a whole by each
        /// ParseRequestUrl call.
        /// </summary>
        internal TStringList LayerNameList;
        internal string TitleText;
        internal string FetchedUrl;
        /// <summary>
        /// Starts at a constructor default, may be switched by LoadCapabilities according to
        /// BaseUrl, and is written into each map request URL.
        /// </summary>
        internal string WmsVersion;
        /// <summary>
        /// Both templates are expanded through ProduceTemplate in ParseRequestUrl and then passed
        /// as the user and password arguments of every FetchStream call.
        /// </summary>
        internal string ImageTemplate;
        internal string FeatureTemplate;
        /// <summary>
        /// Root of the parsed layer tree; it holds the layer from the latest ParseLayer call made
        /// with a null parent.
        /// </summary>
        internal GisLayer LayerTree;
        internal TStringList StyleList;
        /// <summary>
        /// Filled by ParseLayer in step: each layer with a non-empty Path adds one entry to both
        /// lists, so index i of each refers to the same layer. LayerIdMap stores the layer's depth
        /// as the entry's object.
        /// </summary>
        internal TStringList LayerIdMap;
        /// <summary>
        /// Every tag token from every parsed layer, in parse order; nothing in this file clears it,
        /// so repeated tokens appear more than once.
        /// </summary>
        internal TStringList LayerNameSet;
        internal TStringList LayerTitleMap;
        /// <summary>
        /// Name=value maps filled by ReadFormatValues in LoadCapabilities; GetMapStream reads one
        /// key of ParameterMap to choose the request base URL.
        /// </summary>
        internal TStringList ParameterMap;
        internal TStringList OptionMap;
        /// <summary>
        /// Optional handler that rewrites template expressions; when null, ProduceTemplate returns
        /// expressions unchanged.
        /// </summary>
        internal DRAROVEL_TemplateProducerEvent OnTemplateProduced;
        /// <summary>
        /// Set at the end of Dispose so that a second call returns at once instead of freeing the
        /// lists again.
        /// </summary>
        protected internal bool Disposed;

        #region type

        /// <summary>
        /// Returns the text of the named child element, or an empty string when no such child
        /// exists; for a null node it returns the default string value instead.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal String GetChildText([In] IXMLNode ANode, [In] String AAttribute)
        {
            String result = default(String);
            if (ANode != null)
            {
                // FindNode searches only the direct children, so a match deeper in the tree is not
                // found.
                IXMLNode childNode = ANode.ChildNodes.FindNode(AAttribute);
                if (childNode != null)
                {
                    result = childNode.Text;
                }
                else
                {
                    result = "";
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the attribute's text wrapped as a variant, or Unassigned when the node is null
        /// or has no such attribute; callers convert the result to string, bool or float.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: OleVariant()]
        internal Object GetAttributeValue([In] IXMLNode ANode, [In] String AAttribute)
        {
            Object result = Variants.Unassigned();
            if (ANode != null)
            {
                IXMLNode attributeNode = ANode.AttributeNodes.FindNode(AAttribute);
                if (attributeNode != null)
                {
                    result = OleVariantHelper.op_Implicit(attributeNode.Text);
                }
            }
            return result;
        }

        /// <summary>
        /// Records the URL before fetching, so LastFetchUrl names the request even if GisFetchHttp
        /// raises; OnBusy is handed over as the busy callback for the duration of the fetch.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FetchStream([In] String AUrl, [In] String AUser, [In] String APassword, ref TStream AStream)
        {
            FetchedUrl = AUrl;
            GisDefs.GisFetchHttp(AUrl, AUser, APassword, new DRAROVEL_BusyEvent(OnBusy), ref AStream);
        }

        /// <summary>
        /// Busy callback: with a viewer, each busy tick lets the viewer's HourglassShake decide
        /// whether to abort; without a viewer, Abort is left as the event arguments give it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnBusy([In] Object ASender, [In] DRAROVEL_BusyEventArgs AMessage)
        {
            if (Viewer != null)
            {
                AMessage.Abort = Viewer.HourglassShake();
            }
        }

        /// <summary>
        /// Builds one GisLayer from a layer element and then recurses into its sublayer elements,
        /// so a whole subtree is built depth first, parent before children. Besides the tree it
        /// feeds the shared lists LayerNameSet, LayerIdMap and LayerTitleMap, which therefore grow
        /// with every call and are never reset here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ParseLayer([In] IXMLNode ANode, [In] GisLayer AParent)
        {
            var layer = new GisLayer();

            // A null parent marks a root: the layer becomes LayerTree; otherwise it joins the
            // parent's Children before its own children are parsed.
            if (AParent == null)
            {
                LayerTree = layer;
            }
            else
            {
                AParent.Children.Add(layer);
            }
            layer.Parent = AParent;
            // Order is the depth in the tree: a root gets 0, its child 1, a grandchild 2, and so
            // on.
            if (AParent == null)
            {
                layer.Order = 0;
            }
            else
            {
                layer.Order = AParent.Order + 1;
            }
            layer.IsLocked = false;
            // Hidden state, name and path come from one attribute and two child texts; a missing
            // child gives an empty Name or Path.
            layer.IsHidden = OleVariantHelper.op_Implicit(GetAttributeValue(ANode, Strings.ResourceStrings.ResolveString(582560)));
            layer.Name = GetChildText(ANode, Strings.ResourceStrings.ResolveString(582582));
            layer.Path = GetChildText(ANode, Strings.ResourceStrings.ResolveString(582596));
            // With the bounding child present, its four attributes are parsed as floats into the
            // extent; without it the layer gets the GisNoWorld extent, which ComputeLayerExtent
            // later merges with child extents.
            IXMLNode boxNode = ANode.ChildNodes.FindNode(Strings.ResourceStrings.ResolveString(582608));
            if (boxNode != null)
            {
                layer.Extent.XMin = GisDefs.DotStrToFloat(OleVariantHelper.op_Implicit(GetAttributeValue(boxNode, Strings.ResourceStrings.ResolveString(582646))));
                layer.Extent.XMax = GisDefs.DotStrToFloat(OleVariantHelper.op_Implicit(GetAttributeValue(boxNode, Strings.ResourceStrings.ResolveString(582658))));
                layer.Extent.YMin = GisDefs.DotStrToFloat(OleVariantHelper.op_Implicit(GetAttributeValue(boxNode, Strings.ResourceStrings.ResolveString(582670))));
                layer.Extent.YMax = GisDefs.DotStrToFloat(OleVariantHelper.op_Implicit(GetAttributeValue(boxNode, Strings.ResourceStrings.ResolveString(582682))));
            }
            else
            {
                layer.Extent = GisDefs.GisNoWorld();
            }

            // This first pass over the direct children collects features and tag tokens; a second
            // pass further down handles sublayers.
            IXMLNodeList childNodes = ANode.ChildNodes;

            if (childNodes != null)
            {
                int firstIndex = 0;
                int endIndex = childNodes.Count - 1;
                int index = firstIndex;
                if (endIndex >= index)
                {
                    // Delphi-style loop: endIndex is turned into an exclusive bound and the
                    // do/while runs for indexes 0..Count-1; the guard above skips it when there
                    // are no children.
                    endIndex = endIndex + 1;
                    do
                    {
                        // Child elements of this kind become ExtentRecord features with an extent
                        // from four attributes and a label.
                        if (System.CompareStrings(childNodes[OleVariantHelper.op_Implicit(index)].NodeName, Strings.ResourceStrings.ResolveString(582694)) == 0)
                        {
                            var feature = new ExtentRecord();
                            feature.Extent.XMin = GisDefs.DotStrToFloat(OleVariantHelper.op_Implicit(GetAttributeValue(childNodes[OleVariantHelper.op_Implicit(index)], Strings.ResourceStrings.ResolveString(582720))));
                            feature.Extent.XMax = GisDefs.DotStrToFloat(OleVariantHelper.op_Implicit(GetAttributeValue(childNodes[OleVariantHelper.op_Implicit(index)], Strings.ResourceStrings.ResolveString(582732))));
                            feature.Extent.YMin = GisDefs.DotStrToFloat(OleVariantHelper.op_Implicit(GetAttributeValue(childNodes[OleVariantHelper.op_Implicit(index)], Strings.ResourceStrings.ResolveString(582744))));
                            feature.Extent.YMax = GisDefs.DotStrToFloat(OleVariantHelper.op_Implicit(GetAttributeValue(childNodes[OleVariantHelper.op_Implicit(index)], Strings.ResourceStrings.ResolveString(582756))));
                            feature.Label = OleVariantHelper.op_Implicit(GetAttributeValue(childNodes[OleVariantHelper.op_Implicit(index)], Strings.ResourceStrings.ResolveString(582768)));
                            // An empty label falls back to a second attribute, and one particular
                            // label value is replaced by another fixed text before the record is
                            // kept.
                            if (System.CompareStrings(feature.Label, "") == 0)
                            {
                                feature.Label = OleVariantHelper.op_Implicit(GetAttributeValue(childNodes[OleVariantHelper.op_Implicit(index)], Strings.ResourceStrings.ResolveString(582778)));
                            }
                            if (System.CompareStrings(feature.Label, Strings.ResourceStrings.ResolveString(582788)) == 0)
                            {
                                feature.Label = Strings.ResourceStrings.ResolveString(582820);
                            }
                            // Features whose extent is GisNoWorld are freed at once rather than
                            // added, so layer.Features only holds records with a real extent.
                            if (GisDefs.GisIsNoWorld(feature.Extent))
                            {
                                feature.FreeInstance();
                            }
                            else
                            {
                                layer.Features.Add(feature);
                            }
                        }
                        else if (System.CompareStrings(childNodes[OleVariantHelper.op_Implicit(index)].NodeName, Strings.ResourceStrings.ResolveString(582842)) == 0 || System.CompareStrings(childNodes[OleVariantHelper.op_Implicit(index)].NodeName, Strings.ResourceStrings.ResolveString(582852)) == 0)
                        {
                            // Child elements of either of these two names hold a list of tokens
                            // separated by blanks or semicolons; the tokenizer is freed in the
                            // finally block even if splitting raises.
                            var tokenizer = new DRAROVEL_Tokenizer();
                            try
                            {
                                tokenizer.Execute(childNodes[OleVariantHelper.op_Implicit(index)].Text, new char[] { ' ', ';' });
                                int firstToken = 0;
                                var endToken = tokenizer.Result.Count - 1;
                                var tokenIndex = firstToken;
                                if (endToken >= tokenIndex)
                                {
                                    endToken = endToken + 1;
                                    do
                                    {
                                        var token = tokenizer.Result.get_Strings(tokenIndex);
                                        // One token value is swapped for a fixed replacement;
                                        // every token, replaced or not, goes both to this layer's
                                        // Tags and to the service-wide LayerNameSet.
                                        if (System.CompareStrings(token, Strings.ResourceStrings.ResolveString(582862)) == 0)
                                        {
                                            token = Strings.ResourceStrings.ResolveString(582894);
                                        }
                                        layer.Tags.Add(token);
                                        LayerNameSet.Add(token);
                                        tokenIndex = tokenIndex + 1;
                                    } while (tokenIndex != endToken);
                                }
                            }
                            finally
                            {
                                tokenizer.Free();
                            }
                        }
                        index = index + 1;
                    } while (index != endIndex);
                }
            }
            // Pair.Key comes from a text two levels below the layer element; Pair.Value is filled
            // only when the three-level path to the attribute node yields a node.
            layer.Pair.Key = GetChildText(ANode.ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(582916))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(582930))], Strings.ResourceStrings.ResolveString(582952));
            boxNode = ANode.ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(582968))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(582982))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583004))];
            if (boxNode != null)
            {
                layer.Pair.Value = OleVariantHelper.op_Implicit(GetAttributeValue(boxNode, Strings.ResourceStrings.ResolveString(583036)));
            }
            // Only layers with a non-empty Path are indexed; LayerIdMap gets Path with the depth,
            // and LayerTitleMap gets Name, or Path when Name is empty, keeping both lists the same
            // length.
            if (System.CompareStrings(layer.Path, "") != 0)
            {
                LayerIdMap.AddObject(layer.Path, layer.Order);
                if ((System.CompareStrings(layer.Name, "") != 0))
                {
                    LayerTitleMap.Add(layer.Name);
                }
                else
                {
                    LayerTitleMap.Add(layer.Path);

                }
            }

            // Second pass: each child element of the sublayer kind is parsed with this layer as
            // parent, so sublayers are appended to Children in document order.
            childNodes = ANode.ChildNodes;
            int firstChild = 0;
            int endChild = childNodes.Count - 1;
            int childIndex = firstChild;
            if (endChild >= childIndex)
            {
                ++endChild;
                do
                {
                    if (System.CompareStrings(childNodes[OleVariantHelper.op_Implicit(childIndex)].NodeName, Strings.ResourceStrings.ResolveString(583060)) == 0)
                    {

                        ParseLayer(childNodes[OleVariantHelper.op_Implicit(childIndex)], layer);

                    }

                    ++childIndex;
                } while (childIndex != endChild);
            }
        }

        /// <summary>
        /// Copies two attribute values found under fixed nested paths of APath into ASortedCaseType
        /// as name=value entries under two fixed keys. A null APath does nothing, and a missing
        /// leaf node skips its key. Through the TStrings Values setter, an empty attribute value
        /// removes the key instead of storing it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ReadFormatValues([In] IXMLNode APath, [In] TStrings ASortedCaseType)
        {
            if (APath != null)
            {
                IXMLNode node = APath.ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583074))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583092))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583104))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583114))];
                string value;
                if (node != null)
                {
                    value = OleVariantHelper.op_Implicit(GetAttributeValue(node, Strings.ResourceStrings.ResolveString(583146)));
                    ASortedCaseType.set_Values(Strings.ResourceStrings.ResolveString(583170), value);
                }
                node = APath.ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583180))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583198))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583210))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583222))];
                if (node != null)
                {
                    value = OleVariantHelper.op_Implicit(GetAttributeValue(node, Strings.ResourceStrings.ResolveString(583254)));
                    ASortedCaseType.set_Values(Strings.ResourceStrings.ResolveString(583278), value);
                }
            }
        }

        /// <summary>
        /// Template callback: hands each expression to OnTemplateProduced with Owner as sender and
        /// returns what the handler returns, or the expression itself when no handler is set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal String ProduceTemplate([In] String AExpression)
        {
            String result;
            if (OnTemplateProduced != null)
            {
                result = OnTemplateProduced(Owner, new DRAROVEL_TemplateProducerEventArgs(AExpression));
            }
            else
            {
                result = AExpression;
            }
            return result;
        }

        /// <summary>
        /// Creates XmlDocument and five of the lists; FormatList, CrsList, ParameterMap, OptionMap
        /// and LayerTree stay null until LoadCapabilities and ParseLayer create them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public WmsService([In] DRAROVEL_Viewer AOwner, [In] Object AParent)
        {
            Bootstrap.RuntimeInitializer.Initialize();

            Viewer = AOwner;
            Owner = AParent;
            XmlDocument = new StreamXmlDocument(null as Component);
            LayerIdMap = new TStringList();
            LayerTitleMap = new TStringList();
            StyleList = new TStringList();
            LayerNameList = new TStringList();
            LayerNameSet = new TStringList();
            // Default version text that LoadCapabilities may switch and GetMapStream writes into
            // each request.
            WmsVersion = Strings.ResourceStrings.ResolveString(583290);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static WmsService()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(GisFileWMS).TypeHandle);
        }

        /// <summary>
        /// Frees every owned list and the layer tree through GisDefs.FreeObject, writing each
        /// result back into its field, and drops the document reference. The Disposed flag makes
        /// later calls do nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose()
        {
            if (Disposed)
            {
                return;
            }
            XmlDocument = null;
            object formatListObject = FormatList;
            GisDefs.FreeObject(ref formatListObject);
            FormatList = formatListObject as TStringList;

            object crsListObject = CrsList;
            GisDefs.FreeObject(ref crsListObject);
            CrsList = crsListObject as TStringList;

            object layerTreeObject = LayerTree;
            GisDefs.FreeObject(ref layerTreeObject);
            LayerTree = layerTreeObject as GisLayer;

            object styleListObject = StyleList;
            GisDefs.FreeObject(ref styleListObject);
            StyleList = styleListObject as TStringList;

            object layerIdMapObject = LayerIdMap;
            GisDefs.FreeObject(ref layerIdMapObject);
            LayerIdMap = layerIdMapObject as TStringList;

            object layerTitleMapObject = LayerTitleMap;
            GisDefs.FreeObject(ref layerTitleMapObject);
            LayerTitleMap = layerTitleMapObject as TStringList;

            object parameterMapObject = ParameterMap;
            GisDefs.FreeObject(ref parameterMapObject);
            ParameterMap = parameterMapObject as TStringList;

            object optionMapObject = OptionMap;
            GisDefs.FreeObject(ref optionMapObject);
            OptionMap = optionMapObject as TStringList;

            object layerNameListObject = LayerNameList;
            GisDefs.FreeObject(ref layerNameListObject);
            LayerNameList = layerNameListObject as TStringList;

            object layerNameSetObject = LayerNameSet;
            GisDefs.FreeObject(ref layerNameSetObject);
            LayerNameSet = layerNameSetObject as TStringList;
            Disposed = true;
        }

        /// <summary>
        /// Parses a service document into the fields. A non-null stream is loaded first; with a
        /// null stream the document already in XmlDocument is used, such as the one ParseRequestUrl
        /// loaded. Without a root element nothing changes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void LoadCapabilities([In] TStream AStream)
        {
            int index;
            int endIndex;
            IXMLNode node = default(IXMLNode), rootNode = default(IXMLNode);

            IXMLNodeList nodeList = default(IXMLNodeList), layerNodes = default(IXMLNodeList);

            if (AStream != null)
            {
                (XmlDocument as StreamXmlDocument).DataStream = AStream;
                XmlDocument.LoadFromStream(AStream, TXMLEncodingType.xetUnknown);
            }

            rootNode = XmlDocument.DocumentElement;
            if (rootNode != null)
            {
                // The service node decides the path: present, the service texts and size limits
                // are read and parsing continues; absent, only VersionText is set and the method
                // returns, leaving lists and tree as they were.
                node = rootNode.ChildNodes.FindNode(Strings.ResourceStrings.ResolveString(583300));

                if (node != null)
                {
                    ServiceTitle = GetChildText(node, Strings.ResourceStrings.ResolveString(583318));
                    ServiceAbstract = GetChildText(node, Strings.ResourceStrings.ResolveString(583332));
                    ServiceFees = GetChildText(node, Strings.ResourceStrings.ResolveString(583352));
                    AccessConstraints = GetChildText(node, Strings.ResourceStrings.ResolveString(583364));
                    // Size limit parsing, e.g. "8000" gives 4096, "1024" gives 1024, and an empty
                    // text gives 1999; StrToInt raises on text that is not an integer, which ends
                    // the whole load.
                    string sizeText = GetChildText(node, Strings.ResourceStrings.ResolveString(583402));
                    if (GisDefs.IsStringEmpty(sizeText))
                    {
                        WidthLimit = 1999;
                    }
                    else
                    {
                        int width = SysUtils.StrToInt(sizeText);
                        int limitedWidth = global::System.Math.Min(width, 4096);
                        WidthLimit = limitedWidth;
                    }
                    sizeText = GetChildText(node, Strings.ResourceStrings.ResolveString(583422));
                    if (GisDefs.IsStringEmpty(sizeText))
                    {
                        HeightLimit = 1999;
                    }
                    else
                    {
                        int height = SysUtils.StrToInt(sizeText);
                        int limitedHeight = global::System.Math.Min(height, 4096);
                        HeightLimit = limitedHeight;
                    }
                    // Cleared here so that a non-empty VersionText means only that the service
                    // node was missing.
                    VersionText = "";
                }
                else
                {
                    // Root-level fallback text, replaced by a fixed resource value when the
                    // document gives none.
                    VersionText = GetChildText(rootNode, Strings.ResourceStrings.ResolveString(583444));
                    if (System.CompareStrings(VersionText, "") == 0)
                    {
                        VersionText = Strings.ResourceStrings.ResolveString(583480);
                    }
                    return;
                }

                // When BaseUrl contains a given substring, WmsVersion is switched from its
                // constructor default to another fixed value; otherwise the current value is kept.
                BaseUrl = OleVariantHelper.op_Implicit(GetAttributeValue(rootNode, Strings.ResourceStrings.ResolveString(583534)));
                if (System.Pos(Strings.ResourceStrings.ResolveString(583552), BaseUrl) > 0)
                {
                    WmsVersion = Strings.ResourceStrings.ResolveString(583562);
                }

                // nodeList is filled only when this three-level path resolves; FormatList is
                // created even when it does not, so after this point it is never null.
                node = rootNode.ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583572))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583596))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583614))];
                if (node != null)
                {
                    nodeList = node.ChildNodes;
                }
                FormatList = new TStringList();
                if (nodeList != null)
                {

                    int firstIndex = 0;
                    endIndex = nodeList.Count - 1;
                    index = firstIndex;
                    if (endIndex >= index)
                    {
                        endIndex = endIndex + 1;
                        do
                        {
                            // Only children with the expected element name count; their text is
                            // each added as one format entry, in document order.
                            if (System.CompareStrings(nodeList[OleVariantHelper.op_Implicit(index)].NodeName, Strings.ResourceStrings.ResolveString(583630)) == 0)
                            {
                                FormatList.Add(nodeList[OleVariantHelper.op_Implicit(index)].Text);
                            }
                            index = index + 1;
                        } while (index != endIndex);
                    }
                }
                // Reset before the next lookup so that a missing coordinate-system node leaves
                // nodeList null rather than reusing the format nodes.
                nodeList = null;
                node = rootNode.ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583646))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583670))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583688))];

                if (node != null)
                {
                    nodeList = node.ChildNodes;
                }
                CrsList = new TStringList();
                if (nodeList != null)
                {
                    int firstIndex = 0;
                    endIndex = nodeList.Count - 1;
                    index = firstIndex;
                    if (endIndex >= index)
                    {
                        endIndex = endIndex + 1;
                        do
                        {
                            // As with formats: each matching child's text becomes one CrsList
                            // entry, and CrsList exists even when the node is missing.
                            if (System.CompareStrings(nodeList[OleVariantHelper.op_Implicit(index)].NodeName, Strings.ResourceStrings.ResolveString(583720)) == 0)
                            {
                                CrsList.Add(nodeList[OleVariantHelper.op_Implicit(index)].Text);
                            }
                            index = index + 1;
                        } while (index != endIndex);
                    }
                }
                // Each direct child with the layer element name is parsed as a root with
                // ParseLayer(null); with several such children LayerTree ends up holding the last
                // one.
                nodeList = rootNode.ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583736))].ChildNodes;
                layerNodes = nodeList;
                {
                    int firstLayer = 0;
                    int endLayer = layerNodes.Count - 1;
                    int layerIndex = firstLayer;
                    if (endLayer >= layerIndex)
                    {
                        ++endLayer;
                        do
                        {
                            if (System.CompareStrings(layerNodes[OleVariantHelper.op_Implicit(layerIndex)].NodeName, Strings.ResourceStrings.ResolveString(583760)) == 0)
                            {
                                ParseLayer(layerNodes[OleVariantHelper.op_Implicit(layerIndex)], null);

                            }
                            ++layerIndex;
                        } while (layerIndex != endLayer);
                    }
                }


                // Both maps are created new on each load and filled from two different nested
                // branches of the root.
                ParameterMap = new TStringList();
                ReadFormatValues(rootNode.ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583774))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583798))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583816))], ParameterMap);
                OptionMap = new TStringList();
                ReadFormatValues(rootNode.ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583832))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583856))].ChildNodes[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(583874))], OptionMap);
            }
        }

        /// <summary>
        /// Takes a user URL, removes a fixed set of parameters from it into fields (CurrentUrl
        /// keeps the rest), checks the request type, then fetches the service document into
        /// XmlDocument. It does not parse the document; LoadCapabilities with a null stream does
        /// that afterwards.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ParseRequestUrl([In] String AUrl)
        {
            CurrentUrl = AUrl;

            // ExtractParameter both returns a value and removes it from CurrentUrl; calls whose
            // result is ignored serve only to strip those parameters so they are not repeated in
            // later requests.
            String requestType = ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(583906));
            ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(583924));
            FormatOverride = ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(583942));
            StyleOverride = ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(583960));
            ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(583976));
            ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(583988));
            ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584006));
            ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584020));
            ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584036));
            TitleText = ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584048));
            // When the first title parameter gives nothing, a second parameter name is tried.
            if (GisDefs.IsStringEmpty(TitleText))
            {
                TitleText = ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584058));
            }
            ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584068));
            LayerList = ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584094));
            String layerNamesText = ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584110));
            ImageTemplate = ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584126));
            FeatureTemplate = ExtractParameter(ref CurrentUrl, Strings.ResourceStrings.ResolveString(584138));
            // Both templates are expanded through ProduceTemplate, so an OnTemplateProduced
            // handler can rewrite their expressions before they are used for fetching.
            ImageTemplate = GisDefs.TemplateProducer(ImageTemplate, null, new TTemplateProducerCallBack(ProduceTemplate), false);
            FeatureTemplate = GisDefs.TemplateProducer(FeatureTemplate, null, new TTemplateProducerCallBack(ProduceTemplate), false);
            var tokenizer = new DRAROVEL_Tokenizer();
            try
            {
                // Splits one parameter on commas, e.g. "a,b,c" gives three entries, and replaces
                // LayerNameList's contents with them.
                tokenizer.Execute(layerNamesText, new char[] { ',' }, false);
                LayerNameList.Assign(tokenizer.Result);
            }
            finally
            {
                tokenizer.Free();
            }
            String formatText;
            if (System.CompareStrings(FormatOverride, "") != 0)
            {
                formatText = FormatOverride;
            }
            else
            {
                formatText = "";
            }
            // An absent request type gets a default; the uppercased type must then equal one fixed
            // value, and any other value stops the method with Abort, Delphi's silent exception,
            // before anything is fetched.
            if (System.CompareStrings(requestType, "") == 0)
            {
                requestType = Strings.ResourceStrings.ResolveString(584150);
            }
            String upperRequestType;
            if (System.CompareStrings(requestType, null) != 0)
            {
                upperRequestType = requestType.ToUpper();
            }
            else
            {
                upperRequestType = "";
            }
            if (System.CompareStrings(upperRequestType, Strings.ResourceStrings.ResolveString(584160)) != 0)
            {
                SysUtils.Abort();
            }
            // Builds the fetch URL by merging a fixed parameter set, formatted with the format
            // value when there is one, into CurrentUrl; CombineUrl lets these parameters replace
            // same-named ones already in the URL.
            String capabilitiesUrl;
            if (System.CompareStrings(formatText, "") != 0)
            {
                capabilitiesUrl = CombineUrl(SysUtils.Format(Strings.ResourceStrings.ResolveString(584170), new object[] { formatText }), CurrentUrl);
            }
            else
            {
                capabilitiesUrl = CombineUrl(Strings.ResourceStrings.ResolveString(584266), CurrentUrl);
            }
            TStream stream = new TMemoryStream();
            try
            {
                bool isDirectRequest = false;
                bool isServiceRequest = false;
                // When AUrl contains the direct marker it is fetched exactly as given, extracted
                // parameters included; otherwise the composed URL is fetched.
                DetectProtocolFlags(AUrl, ref isDirectRequest, ref isServiceRequest);
                if (isDirectRequest == false)
                    FetchStream(capabilitiesUrl, ImageTemplate, FeatureTemplate, ref stream);
                else
                    FetchStream(AUrl, ImageTemplate, FeatureTemplate, ref stream);
                // The stream is loaded into XmlDocument and then freed in the finally block, also
                // when fetching or loading raises.
                if (stream != null)
                {
                    (XmlDocument as StreamXmlDocument).DataStream = stream;
                    XmlDocument.LoadFromStream(stream, TXMLEncodingType.xetUnknown);
                }
            }
            finally
            {
                object streamObject = stream;
                GisDefs.FreeObject(ref streamObject);
                stream = streamObject as TStream;
            }
        }

        /// <summary>
        /// Builds a map request from a resource format template filled with layers, the extent
        /// corners as dot-decimal text, label, pixel size, WmsVersion, format and both CRS values,
        /// merges it into a base URL and fetches it. The base is ParameterMap's entry for a fixed
        /// key, or ARequest when that entry is empty, so LoadCapabilities must have created
        /// ParameterMap first.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TStream GetMapStream([In] String ARequest, [In] String ALayers, [In] DRAROVEL_Extent AExtent, [In] String ALabel, [In] String AFormat, [In] int AWidth, [In] int AHeight, [In] String ASourceCRS, [In] String ATargetCRS)
        {
            TStream result = default(TStream);
            if (System.CompareStrings(FormatOverride, "") != 0)
            {
                BaseUrl = FormatOverride;
            }
            else
            {
                BaseUrl = ALayers;
            }
            CurrentUrl = ParameterMap.get_Values(Strings.ResourceStrings.ResolveString(584340));
            if (System.CompareStrings(CurrentUrl, "") == 0)
            {
                CurrentUrl = ARequest;
            }
            String requestText = SysUtils.Format(Strings.ResourceStrings.ResolveString(584350), new object[] { ALayers, GisDefs.DotFloatToStr(AExtent.XMin), GisDefs.DotFloatToStr(AExtent.YMin), GisDefs.DotFloatToStr(AExtent.XMax), GisDefs.DotFloatToStr(AExtent.YMax), ALabel, AWidth, AHeight, WmsVersion, AFormat, ASourceCRS, ATargetCRS });
            String url = CombineUrl(requestText, CurrentUrl);
            // Normalising before the comparison makes URLs that differ only in blanks, empty
            // parameters or trailing separators count as the same request.
            NormalizeRequestUrl(ref url);
            // Repeat guard: calling twice with identical arguments returns a new stream the first
            // time and null the second. A returned stream is not freed here, so the caller must
            // free it.
            if (System.CompareStrings(LastMapUrl, url) != 0)
            {
                result = new TMemoryStream();
                FetchStream(url, ImageTemplate, FeatureTemplate, ref result);
                LastMapUrl = url;
            }
            else
            {
                result = null;
            }
            return result;
        }

        /// <summary>
        /// Same request building as GetMapStream with three extra integers and an option string in
        /// the template, but the base URL is always ARequest, and every call fetches, with no
        /// repeat check and no LastMapUrl update.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TStream GetMapStreamExtended([In] string ARequest, [In] string ALayers, [In] DRAROVEL_Extent AExtent, [In] string ALabel, [In] string AFormat, [In] int AWidth, [In] int AHeight, [In] string ASourceCRS, [In] string ATargetCRS, [In] string AOption, [In] int AParam1, [In] int AParam2, [In] int AParam3)
        {
            TStream result = default(TStream);
            String url;
            if (System.CompareStrings(FormatOverride, "") != 0)
            {
                BaseUrl = FormatOverride;
            }
            else
            {
                BaseUrl = ALayers;
            }
            String requestText = SysUtils.Format(Strings.ResourceStrings.ResolveString(584606), new object[] { ALayers, GisDefs.DotFloatToStr(AExtent.XMin), GisDefs.DotFloatToStr(AExtent.YMin), GisDefs.DotFloatToStr(AExtent.XMax), GisDefs.DotFloatToStr(AExtent.YMax), ALabel, AWidth, AHeight, WmsVersion, AFormat, AOption, AParam1, AParam2, AParam3, ASourceCRS, ATargetCRS });
            url = CombineUrl(requestText, ARequest);
            NormalizeRequestUrl(ref url);
            result = new TMemoryStream();
            FetchStream(url, ImageTemplate, FeatureTemplate, ref result);
            return result;
        }

        /// <summary>
        /// Sets two flags by testing, case-insensitively, whether each of two fixed markers occurs
        /// in ARequested; a null ARequested is treated as an empty string. Pos is 1-based, so a
        /// result above 0 means the marker was found.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DetectProtocolFlags([In] string ARequested, ref bool ADirectRequest, ref bool AServiceRequest)
        {
            String directMarker;
            if (System.CompareStrings(Strings.ResourceStrings.ResolveString(584940), null) != 0)
            {
                directMarker = Strings.ResourceStrings.ResolveString(584990).ToUpper();
            }
            else
            {
                directMarker = "";
            }
            String upperRequest;
            if (System.CompareStrings(ARequested, null) != 0)
            {
                upperRequest = ARequested.ToUpper();
            }
            else
            {
                upperRequest = "";
            }
            ADirectRequest = System.Pos(directMarker, upperRequest) > 0;
            String serviceMarker;
            if (System.CompareStrings(Strings.ResourceStrings.ResolveString(585040), null) != 0)
            {
                serviceMarker = Strings.ResourceStrings.ResolveString(585072).ToUpper();
            }
            else
            {
                serviceMarker = "";
            }
            String upperService;
            if (System.CompareStrings(ARequested, null) != 0)
            {
                upperService = ARequested.ToUpper();
            }
            else
            {
                upperService = "";
            }
            AServiceRequest = System.Pos(serviceMarker, upperService) > 0;
        }

        /// <summary>
        /// Walks the subtree and, for each leaf layer (no children), records three mappings:
        /// APropNames1 maps the ancestor path to a list of leaf paths, APropNames maps Path to
        /// Name, and APropertyType lists each Path. Inner layers add nothing themselves but are
        /// recursed into.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void CollectLayerMappings([In] GisLayer ALayer, [In] TStrings APropNames, [In] TStrings APropNames1, [In] TStrings APropertyType)
        {
            int endIndex;
            int firstIndex;
            if (ALayer.Children.Count == 0)
            {
                String layerPath = BuildLayerPath(ALayer, ALayer.Path, ALayer.Name);
                // Prepends this leaf's Path and a separator to any value already stored, so leaves
                // sharing the same ancestor path build up one joined entry, e.g. second leaf "b"
                // after "a" gives "b" + sep + "a" + sep.
                APropNames1.set_Values(layerPath, ALayer.Path + Strings.ResourceStrings.ResolveString(585104) + APropNames1.get_Values(layerPath));
                // The Path-to-Name entry and the path list are written only for leaves with a
                // non-empty Path.
                if (System.CompareStrings(ALayer.Path, "") != 0)
                {
                    APropNames.set_Values(ALayer.Path, ALayer.Name);
                    APropertyType.Add(ALayer.Path);
                }
            }
            firstIndex = 0;
            endIndex = ALayer.Children.Count - 1;
            int index = firstIndex;
            if (endIndex >= index)
            {
                ++endIndex;
                do
                {
                    CollectLayerMappings(ALayer.Children[index] as GisLayer, APropNames, APropNames1, APropertyType);
                    ++index;
                } while (index != endIndex);
            }
        }

        /// <summary>
        /// Returns true when the layer with the given Path, or any of its ancestors, has IsHidden
        /// set; false when no layer matches or none on the chain is hidden. ARoot must be non-null,
        /// as FindLayer reads its Path.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsLayerVisible([In] GisLayer ARoot, [In] string AValue)
        {
            GisLayer layer = FindLayer(ARoot, AValue);
            bool result = false;
            if (layer != null)
            {
                if ((layer.Parent == null) && layer.IsHidden)
                {
                    result = true;
                }
                else
                {
                    while (layer != null)
                    {
                        if (layer.IsHidden)
                        {
                            result = layer.IsHidden;
                            break;
                        }
                        layer = layer.Parent;
                    }
                }
            }
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public string BuildLayerPath([In] GisLayer ALayer, [In] string AValue, [In] string ASeparator)
        {
            // Finds the layer by Path, then walks up its ancestors, prepending each ancestor's
            // Name and a separator; the layer's own name is not part of the result.
            var AItem = FindLayer(ALayer, AValue);

            string result = "";
            if (AItem != null)
            {
                do
                {
                    AItem = AItem.Parent;
                    if (AItem != null)
                    {
                        result = AItem.Name + Strings.ResourceStrings.ResolveString(585110) + result;
                    }

                } while (AItem != null);
            }
            // The final character, the separator added last, is cut off, e.g. ancestors Root and
            // Roads with a one-character separator give "Root" + sep + "Roads". A root layer or an
            // unmatched value gives an empty string.
            if ((result?.Length ?? 0) - 1 > (result?.Length ?? 0))
            {
                result = (result ?? string.Empty).PadRight((result?.Length ?? 0) - 1);
            }
            else if ((result?.Length ?? 0) > 0)
            {
                result = (result ?? string.Empty).Substring(0, (result?.Length ?? 0) - 1);
            }
            else
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Depth-first, parent-first search for the first layer whose Path equals AValue, comparing
        /// exactly; ALayer itself is tested first and must not be null. Returns null when nothing
        /// in the subtree matches.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public GisLayer FindLayer([In] GisLayer ALayer, [In] string AValue)
        {
            int firstIndex;
            int endIndex;
            int index;
            GisLayer AItem = null;
            GisLayer result = null;
            if (System.CompareStrings(ALayer.Path, AValue) == 0)
            {
                result = ALayer;
            }
            else
            {

                firstIndex = 0;
                endIndex = ALayer.Children.Count - 1;
                index = firstIndex;
                if (endIndex >= index)
                {
                    endIndex = endIndex + 1;
                    do
                    {

                        AItem = FindLayer(ALayer.Children[index] as GisLayer, AValue);
                        // The first match found in a child's subtree ends the loop, so later
                        // siblings are not searched.
                        if (AItem != null)
                        {
                            result = AItem;
                            break;
                        }

                        index = index + 1;
                    } while (index != endIndex);
                }

            }
            return result;
        }

        /// <summary>
        /// Returns the union of the layer's own extent and all descendant extents, starting from
        /// GisNoWorld and widening with GisMaxExtent at each step; a null layer gives GisNoWorld.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Extent ComputeLayerExtent([In] GisLayer ALayer)
        {
            int firstIndex;
            int endIndex;
            int index;
            DRAROVEL_Extent result = GisDefs.GisNoWorld();
            if (ALayer != null)
            {
                result = GisDefs.GisMaxExtent(result, ALayer.Extent);
                firstIndex = 0;
                endIndex = ALayer.Children.Count - 1;
                index = firstIndex;
                if (endIndex >= index)
                {
                    endIndex = endIndex + 1;
                    do
                    {
                        result = GisDefs.GisMaxExtent(result, ComputeLayerExtent(ALayer.Children[index] as GisLayer));
                        index = index + 1;
                    } while (index != endIndex);
                }
            }
            return result;
        }

        /// <summary>
        /// Looks for a feature labelled AValue: the first matching feature of this layer ends the
        /// search at this level and gives its extent. Only when this layer has none is each child
        /// subtree searched, and their results are merged with GisMaxExtent, so labels found in
        /// several subtrees yield one covering extent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_Extent FindLayerExtent([In] GisLayer ALayer, [In] string AValue)
        {
            int firstIndex;
            int endIndex;
            int index;
            bool found;
            DRAROVEL_Extent result = GisDefs.GisNoWorld();
            found = false;
            if (ALayer != null)
            {

                firstIndex = 0;
                endIndex = ALayer.Features.Count - 1;
                index = firstIndex;
                if (endIndex >= index)
                {
                    endIndex = endIndex + 1;
                    do
                    {

                        if (System.CompareStrings(AValue, (ALayer.Features[index] as ExtentRecord).Label) == 0)
                        {
                            result = (ALayer.Features[index] as ExtentRecord).Extent;
                            found = true;
                            break;
                        }

                        index = index + 1;
                    } while (index != endIndex);
                }

                if (found == false)
                {

                    firstIndex = 0;
                    endIndex = ALayer.Children.Count - 1;
                    index = firstIndex;
                    if (endIndex >= index)
                    {
                        endIndex = endIndex + 1;
                        do
                        {
                            result = GisDefs.GisMaxExtent(result, FindLayerExtent(ALayer.Children[index] as GisLayer, AValue));
                            index = index + 1;
                        } while (index != endIndex);
                    }

                }
            }
            return result;
        }

        #endregion type

        #region property

        /// <summary>
        /// URL passed to the most recent FetchStream call.
        /// </summary>
        [Browsable(false)]
        public String LastFetchUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FetchedUrl;
            }
        }

        /// <summary>
        /// Formats read by LoadCapabilities; null before the first load gets past the service node.
        /// </summary>
        [Browsable(false)]
        public TStringList SupportedFormats
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FormatList;
            }
        }

        /// <summary>
        /// Coordinate systems read by LoadCapabilities; null until then, like SupportedFormats.
        /// </summary>
        [Browsable(false)]
        public TStringList SupportedCrs
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CrsList;
            }
        }

        /// <summary>
        /// Value depends on call order: a root attribute after LoadCapabilities, but the override
        /// or layer list after any map request.
        /// </summary>
        [Browsable(false)]
        public String ServiceUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return BaseUrl;
            }
        }

        /// <summary>
        /// 1999 by default, otherwise the document's value capped at 4096.
        /// </summary>
        [Browsable(false)]
        public int MaxWidth
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return WidthLimit;
            }
        }

        [Browsable(false)]
        public int MaxHeight
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return HeightLimit;
            }
        }

        /// <summary>
        /// The ParseRequestUrl input without the extracted parameters.
        /// </summary>
        [Browsable(false)]
        public String RequestUrl
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return CurrentUrl;
            }
        }

        /// <summary>
        /// Empty unless the last LoadCapabilities call found no service node.
        /// </summary>
        [Browsable(false)]
        public String ServiceVersion
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return VersionText;
            }
        }

        [Browsable(false)]
        public String ImageFormat
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return FormatOverride;
            }
        }

        [Browsable(false)]
        public String MapStyles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StyleOverride;
            }
        }

        [Browsable(false)]
        public String Layers
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return LayerList;
            }
        }

        [Browsable(false)]
        public TStringList LayerNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return LayerNameList;
            }
        }

        [Browsable(false)]
        public String DefaultTitle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return TitleText;
            }
        }

        /// <summary>
        /// The root layer tree; null before any layer element has been parsed.
        /// </summary>
        [Browsable(false)]
        public GisLayer RootLayer
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return LayerTree;
            }
        }

        [Browsable(false)]
        public TStringList Styles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return StyleList;
            }
        }

        /// <summary>
        /// Layer paths with each layer's depth stored as the entry's object, index-aligned with
        /// LayerTitles.
        /// </summary>
        [Browsable(false)]
        public TStringList LayerIndex
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return LayerIdMap;
            }
        }

        [Browsable(false)]
        public TStringList LayerTitles
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return LayerTitleMap;
            }
        }

        /// <summary>
        /// All tag tokens gathered over every ParseLayer call, duplicates included.
        /// </summary>
        [Browsable(false)]
        public TStringList AllLayerNames
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return LayerNameSet;
            }
        }

        #endregion property

        #region method

        /// <summary>
        /// Frees this object through TObjectHelper; the remaining methods in this region likewise
        /// delegate class and method information to TObjectHelper.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Release()
        {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static String GetClassName(WmsServiceFactory AClass)
        {
            return TObjectHelper.ClassName(AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool ClassNameIs(WmsServiceFactory AClass, [In] string AClassName)
        {
            return TObjectHelper.ClassNameIs(AClass, AClassName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(WmsServiceFactory AClass)
        {
            return TObjectHelper.ClassParent(AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static Type GetClassInfo(WmsServiceFactory AClass)
        {
            return TObjectHelper.ClassInfo(AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static bool InheritsFromClass(WmsServiceFactory AClass, ComponentClassType AParent)
        {
            return TObjectHelper.InheritsFrom(AClass, AParent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static MemberInfo GetMethodAddress(WmsServiceFactory AClass, [In] string AName)
        {
            return TObjectHelper.MethodAddress(AClass, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethodAttribute(4u)]
        public static String GetMethodName(WmsServiceFactory AClass, MemberInfo AAddress)
        {
            return TObjectHelper.MethodName(AClass, AAddress);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public object GetFieldAddress([In] string AFieldName)
        {
            return TObjectHelper.FieldAddress(this, AFieldName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DispatchMessage(ref object message)
        {
            TObjectHelper.Dispatch(this, ref message);
        }

        #endregion method

        /// <summary>
        /// Merges new parameters into a URL held in one record: FileName carries the new
        /// parameters, Path the URL. When either FileName or the URL's query is empty, the record
        /// is left as it is. Otherwise every URL parameter whose name also appears in FileName is
        /// removed, FileName is rebuilt from its own parameters, and Path becomes the URL path plus
        /// the remaining parameters.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void MergeUrlParameters([In] ref FileNameRecord AFragment)
        {
            int index;
            int nameIndex;
            int endIndex;
            TStringList pathParameters = default(TStringList);
            TStringList fragmentParameters = default(TStringList);
            try
            {
                if (System.CompareStrings(AFragment.FileName, "") == 0)
                {
                    System.ExceptionObject = null;
                    return;
                }
                String query = GisDefs.URLGetQuery(AFragment.Path);
                if (System.CompareStrings(query, "") == 0)
                {
                    System.ExceptionObject = null;
                    return;
                }
                string path = GisDefs.URLGetPath(AFragment.Path);
                // Both parameter sets are parsed after the same prefix is put in front of them, so
                // URLGetParameters sees them in the same form.
                pathParameters = GisDefs.URLGetParameters(Strings.ResourceStrings.ResolveString(585116) + query);
                fragmentParameters = GisDefs.URLGetParameters(Strings.ResourceStrings.ResolveString(585122) + AFragment.FileName);
                int firstIndex = 0;
                endIndex = fragmentParameters.Count - 1;
                index = firstIndex;
                if (endIndex >= index)
                {
                    endIndex++;
                    do
                    {
                        // IndexOfName finds only the first entry with that name, so each new
                        // parameter removes at most one same-named URL parameter.
                        nameIndex = pathParameters.IndexOfName(fragmentParameters.get_Names(index));
                        if (nameIndex >= 0)
                        {
                            pathParameters.Delete(nameIndex);
                        }
                        index++;
                    } while (index != endIndex);
                }
                // FileName is rebuilt from the parsed list, joined by a fixed separator, first
                // entry without one.
                AFragment.FileName = "";
                firstIndex = 0;
                endIndex = fragmentParameters.Count - 1;
                index = firstIndex;
                if (endIndex >= index)
                {
                    endIndex++;
                    do
                    {
                        if (index == 0)
                        {
                            AFragment.FileName = AFragment.FileName + fragmentParameters.get_Strings(index);
                        }
                        else
                        {
                            AFragment.FileName = AFragment.FileName + Strings.ResourceStrings.ResolveString(585128) + fragmentParameters.get_Strings(index);
                        }
                        index++;
                    } while (index != endIndex);
                }
                // Path is rebuilt from the bare path plus the surviving URL parameters, joined the
                // same way.
                AFragment.Path = path;
                firstIndex = 0;
                endIndex = pathParameters.Count - 1;
                index = firstIndex;
                if (endIndex >= index)
                {
                    endIndex++;
                    do
                    {
                        if (index == 0)
                        {
                            AFragment.Path = AFragment.Path + pathParameters.get_Strings(index);
                        }
                        else
                        {
                            AFragment.Path = AFragment.Path + Strings.ResourceStrings.ResolveString(585134) + pathParameters.get_Strings(index);
                        }
                        index++;
                    } while (index != endIndex);
                }
            }
            finally
            {
                // Both lists are freed in the finally block, which also runs on the early returns,
                // where they are still unassigned.
                Object pathParametersObject = pathParameters;
                GisDefs.FreeObject(ref pathParametersObject);
                pathParameters = pathParametersObject as TStringList;
                Object fragmentParametersObject = fragmentParameters;
                GisDefs.FreeObject(ref fragmentParametersObject);
                fragmentParameters = fragmentParametersObject as TStringList;
            }
        }

        /// <summary>
        /// Builds a request URL: the parameters of AParams are added to the query of AUrl, and
        /// any parameter of AUrl with the same name is dropped (see MergeUrlParameters).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string CombineUrl([In] string AParams, [In] string AUrl)
        {
            // The record carries the new parameters in FileName and the URL in Path into
            // MergeUrlParameters and back.
            FileNameRecord fragment;
            fragment.FileName = AParams;
            fragment.Path = AUrl;
            MergeUrlParameters(ref fragment);
            string result = fragment.Path;
            // With no parameters left to add, the merged URL is returned as is, e.g. an empty
            // AParams returns AUrl unchanged.
            if (System.CompareStrings(fragment.FileName, "") == 0)
            {
                return result;
            }
            // Picks the joiner: "h/s" with "A=1" has no query, so MergeUrlParameters leaves it
            // untouched and the result is "h/s?A=1"; a URL already ending in '?' or '&' gets no
            // extra character.
            if ((result == null) || (result.IndexOf('?') < 0))
            {
                result = result + "?";
            }
            else if (!result.EndsWith("?") && !result.EndsWith("&"))
            {
                result = result + "&";
            }
            return result + fragment.FileName;
        }

        /// <summary>
        /// Tidies a request URL: blanks are encoded, empty parameters ("&&", "?&") are removed,
        /// and a trailing '&' or '?' is dropped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void NormalizeRequestUrl(ref string AUrl)
        {
            if (AUrl == null)
            {
                return;
            }
            // Worked trace: " h/s?&A=1&&B=2& " is trimmed to "h/s?&A=1&&B=2&", then "&&" becomes
            // "&", "?&" becomes "?", and the trailing '&' is cut, giving "h/s?A=1&B=2"; blanks
            // inside become %20.
            string url = AUrl.Trim().Replace(" ", "%20");
            // Looped because one Replace pass turns "&&&" into "&&"; repeating until none is left
            // collapses any run to a single '&'.
            while (url.Contains("&&"))
            {
                url = url.Replace("&&", "&");
            }
            url = url.Replace("?&", "?");
            // Looped so that an ending such as "?&" loses both characters, leaving no trailing
            // separator.
            while (url.EndsWith("&") || url.EndsWith("?"))
            {
                url = url.Substring(0, url.Length - 1);
            }
            AUrl = url;
        }

        /// <summary>
        /// Names of a list of layers as the LAYERS (or STYLES) value of a request: the names
        /// joined by commas, in list order.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public string JoinLayerNames([In] TStrings ALayers)
        {
            global::System.Text.StringBuilder result = new global::System.Text.StringBuilder();
            // A null list and an empty list both give an empty string; e.g. entries "a" and "b"
            // give "a,b".
            if (ALayers == null)
            {
                return "";
            }
            for (int index = 0; index < ALayers.Count; index++)
            {
                if (index > 0)
                {
                    result.Append(',');
                }
                result.Append(ALayers.get_Strings(index));
            }
            return result.ToString();
        }

        /// <summary>
        /// Returns the named parameter's value and removes that parameter from AUrl by reference,
        /// so a series of calls consumes the URL piece by piece.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static string ExtractParameter(ref string AUrl, [In] string AName)
        {
            String result = GisDefs.URLGetParameterValue(AUrl, AName);
            AUrl = GisDefs.URLDeleteParameter(AUrl, AName);
            return result;
        }
    }
}
