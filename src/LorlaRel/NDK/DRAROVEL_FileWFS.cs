/*
 * Reads a service's capabilities and feature data over HTTP. Load stores the source path, and
 * getCapabilities strips several parameters from it into fields such as wfsVersion,
 * predefinedExtentText, userName and password. It then fetches the capabilities document into the
 * shared xmlDocument, and parse turns matching child nodes into metadata readers kept in layers,
 * with two name lists kept in step. GetLayerData later finds a reader by label and getFeature
 * fetches into that reader's own stream, reusing it when the same URL was fetched before. The
 * lists and XML document are created in the constructor and released in doDestroy, so the query
 * methods only return layer data after Load has run.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;


namespace LorlaRel.NDK {
	/* Unit GisFileWFS  */

    /// <summary>
    /// Internal object for layer WFS.
    /// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileWFS")]
    public partial class DRAROVEL_FileWFS : LorlaRel.NDK.DRAROVEL_BaseObjectDisposable
    {
        #region Variables and properties

        /// <summary>
        /// XML decoder.
        /// </summary>
        internal IXMLDocument xmlDocument;
        
        /// <summary>
        /// Associated viewer.
        /// </summary>
        internal DRAROVEL_Viewer viewer;
        
        /// <summary>
        /// Associated layer.
        /// </summary>
        internal object layer;
        
        /// <summary>
        /// Last fetched URL.
        /// </summary>
        internal string lastFetchUrl;
        /// <summary>
        /// List of available layers.
        /// </summary>
        internal Borland.Vcl.TObjectList layers;
        /// <summary>
        /// Stored get capabilities url.
        /// </summary>
        internal string sourcePath;
        /// <summary>
        /// Stored Error.
        /// </summary>
        internal string parseError;
        /// <summary>
        /// Version number.
        /// </summary>
        internal string version;
        /// <summary>
        /// List of layer names.
        /// </summary>
        internal Borland.Vcl.TStringList allLayers;
        /// <summary>
        /// List of layer titles.
        /// </summary>
        internal Borland.Vcl.TStringList allLayersTitles;
        /// <summary>
        /// Reason of last operation.
        /// </summary>
        internal string lastError;
        /// <summary>
        /// Force version.
        /// </summary>
        internal string wfsVersion;
        /// <summary>
        /// Predefined layers.
        /// </summary>
        internal Borland.Vcl.TStringList predefinedLayers;
        /// <summary>
        /// Extent passed in URL.
        /// </summary>
        internal string predefinedExtentText;
        /// <summary>
        /// Stored URL user name for authentication.
        /// </summary>
        internal string userName;
        /// <summary>
        /// Stored URL password for authentication.
        /// </summary>
        internal string password;
        /// <summary>
        /// Event for HTTP password.
        /// </summary>
        internal DRAROVEL_TemplateProducerEvent onPassword;
        
        #endregion Variables

        #region XML Tools

        /// <summary>
        /// Parse document and return node value.
        /// </summary>
        /// <param name="_node">
        /// node from which value is extracted
        /// </param>
        /// <param name="_key">
        /// node name
        /// </param>
        /// <returns>
        /// node value if exists or empty string
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string getElementValue(
             [System.Runtime.InteropServices.InAttribute()] IXMLNode _node,
             [System.Runtime.InteropServices.InAttribute()] string _key
         )
        {
            // The result has three outcomes: null when _node is null, "" when the child is
            // missing, and the child's text otherwise. parse compares the result with "", so a
            // null node and a missing child are handled differently there.
            string result = null;
            IXMLNode n;
            if (_node != null) {
              // Only the direct children of _node are searched by name, not deeper descendants.
              n = _node.ChildNodes.FindNode(_key);

              if (n != null) {
                result = n.Text;
              } else {
                result = "";
              }
            }
            return result;
        }

        /// <summary>
        /// Parse document and return node attribute value.
        /// </summary>
        /// <param name="_node">
        /// node from which value is extracted
        /// </param>
        /// <param name="_key">
        /// node name
        /// </param>
        /// <returns>
        /// node value if exists or empty string
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return : Borland.Vcl.OleVariant()]
        protected internal object getAttributeValue(
             [System.Runtime.InteropServices.InAttribute()] IXMLNode _node,
             [System.Runtime.InteropServices.InAttribute()] string _key
         )
        {
            // Unassigned is kept when _node is null or the attribute is absent, so callers convert
            // the variant rather than test it for null.
            object result = Borland.Vcl.Units.Variants.Unassigned();
            IXMLNode n;

            if (_node != null) {
              n = _node.AttributeNodes.FindNode(_key);
              if (n != null) {
                result = Borland.Vcl.OleVariantHelper.op_Implicit(n.Text);
              }
            }
            return result;
        }

        #endregion XML Tools

        #region HTTPrequestTools

        /// <summary>
        /// Fetch HTTP request.
        /// </summary>
        /// <param name="_url">
        /// URL to fetch data
        /// </param>
        /// <param name="_user">
        /// name of user if HTTP authentication is required
        /// </param>
        /// <param name="_pass">
        /// password if HTTP authentication is required
        /// </param>
        /// <param name="_strm">
        /// response stream
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void fetchHttp(
             [System.Runtime.InteropServices.InAttribute()] string _url,
             [System.Runtime.InteropServices.InAttribute()] string _user,
             [System.Runtime.InteropServices.InAttribute()] string _pass,
             ref Borland.Vcl.TStream _strm
         )
        {
            // The URL is recorded before the request, so lastFetchUrl holds it even when
            // GisFetchHttp raises.
            lastFetchUrl = _url;
            // _strm is passed by ref, so the callee may replace the stream object. Callers
            // therefore test the variable for null afterwards rather than assuming their own
            // stream is still there.
            LorlaRel.NDK.Units.GisDefs.GisFetchHttp(_url, _user, _pass, null, 
                ref _strm);
        }

        #endregion HTTPrequestTools

        #region private

        /// <summary>
        /// Retrieve Capabilities parameters from server.
        /// </summary>
        /// <param name="_path">
        /// connection path
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void getCapabilities(
             [System.Runtime.InteropServices.InAttribute()] string _path
         )
        {
            string capabilitiesurl;
            Borland.Vcl.TStream client;
            string operation;
            string s;
            bool b1 = false;
            bool b2 = false;

            // Each extractParameter call returns a parameter's value and deletes it from
            // sourcePath. After these lines sourcePath holds only the parameters that formUrl
            // later forwards to the server.
            operation = extractParameter(ref sourcePath,
              Strings.ResourceStrings.ResolveString(585256));
            // The value is discarded; only the removal of this parameter from sourcePath matters.
            extractParameter(ref sourcePath,
              Strings.ResourceStrings.ResolveString(585274));
            wfsVersion = extractParameter(ref sourcePath, Strings.ResourceStrings.ResolveString(
              585292));
            predefinedExtentText = extractParameter(ref sourcePath, Strings.ResourceStrings.ResolveString(585310));

            // s holds the raw layer list, which is split on ';' further down.
            s = extractParameter(ref sourcePath, Strings.ResourceStrings.ResolveString(585322));
            userName = extractParameter(ref sourcePath, Strings.ResourceStrings.ResolveString(
              585342));
            password = extractParameter(ref sourcePath, Strings.ResourceStrings.ResolveString(
              585354));

            // userName and password are passed through TemplateProducer with passwordCallBack as
            // the callback. Any token it hands over is resolved by the OnPassword handler when one
            // is set, or kept as it is.
            userName = LorlaRel.NDK.Units.GisDefs.TemplateProducer(
              userName, null, 
              new TTemplateProducerCallBack(
                passwordCallBack
              ), 
              false
            );

            password = LorlaRel.NDK.Units.GisDefs.TemplateProducer(
              password, null, 
              new TTemplateProducerCallBack(
                passwordCallBack
              ), 
              false
            );

            // For example, "a;b;c" yields three entries, and Assign replaces whatever
            // predefinedLayers held before. The tokenizer is freed in the finally block even if
            // Execute raises.
            DRAROVEL_Tokenizer tk = new DRAROVEL_Tokenizer();
            try {
              tk.Execute(s, new char[]{';'}, false);
              predefinedLayers.Assign(tk.Result);
            } finally {
              object disposableObject = tk;
              // FreeObject takes the reference by ref, so the local is copied into an object
              // variable and cast back afterwards. The same pattern recurs throughout the class.
              LorlaRel.NDK.Units.GisDefs.FreeObject(ref disposableObject);;
                tk = disposableObject as DRAROVEL_Tokenizer;
            }

            // An empty operation is replaced by a default before the check below. A URL without
            // that parameter therefore passes the check whenever the default is the accepted
            // value.
            if (0 == Borland.Delphi.Units.System.CompareStrings(operation, ""))
              operation = Strings.ResourceStrings.ResolveString(585366);

            // Any other operation raises through Abort before anything is fetched, and the
            // exception propagates out of Load.
            if (0 != Borland.Delphi.Units.System.CompareStrings(operation, 
                  Strings.ResourceStrings.ResolveString(585376)))
              Borland.Vcl.Units.SysUtils.Abort();

            // tempvar1 ends up equal to wfsVersion in both branches. A non-empty forced version is
            // formatted into the request parameters, and otherwise a fixed parameter string is
            // used.
            string tempvar1;
            if (0 != Borland.Delphi.Units.System.CompareStrings(wfsVersion, "")) tempvar1 = 
                wfsVersion;
            else tempvar1 = "";
            if (0 != Borland.Delphi.Units.System.CompareStrings(tempvar1, "")) {
              // formUrl adds the request parameters to the stripped sourcePath. Any parameter of
              // the same name still left in sourcePath is dropped in favour of the new one.
              capabilitiesurl = formUrl(
                Borland.Vcl.Units.SysUtils.Format(
                  Strings.ResourceStrings.ResolveString(585386),
                  new object[] { tempvar1, }
                ),
                 sourcePath
              );
            } else
              capabilitiesurl = formUrl(
                Strings.ResourceStrings.ResolveString(585482), sourcePath
              );

            // The memory stream is created here and freed in finally, whether or not the fetch or
            // the XML load raises.
            client = new Borland.Vcl.TMemoryStream();
            try {
              // When _path already contains the capabilities marker, the original _path is fetched
              // exactly as given, with none of the parameters stripped above. Otherwise the URL
              // built above is used.
              testPath(_path, ref b1, ref b2);
              if (!b1) {
                fetchHttp(capabilitiesurl + "", userName, password, 
                  ref client);
              }
              else
                fetchHttp(_path + "", userName, password, ref client);
              // xetUnknown leaves the encoding to be detected from the document itself.
              if (client != null)
                xmlDocument.LoadFromStream(client, Borland.Vcl.TXMLEncodingType.
                  xetUnknown);
            } finally {
              object disposableObject1 = client;
              LorlaRel.NDK.Units.GisDefs.FreeObject(ref disposableObject1);;
                client = disposableObject1 as Borland.Vcl.TStream;
            }
            
            // parse appends to layers, allLayers and allLayersTitles. lastError then copies
            // parseError so that the Error property reports it.
            parse();
            lastError = parseError;
        }

        /// <summary>
        /// Parse GetCapabilities XML.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void parse(
            
         )
        {
            Metadata.XmlMetadataReader fi;
            Borland.Vcl.IXMLNodeList n;
            Borland.Vcl.IXMLNode cias;
            Borland.Vcl.IXMLNode instxns;

            // A document without a root element parses to nothing and records no error.
            cias = xmlDocument.DocumentElement;
            if (cias != null) {
              // The root attribute becomes version, which describeFeatureType formats into its
              // request and getFeature uses when no version was forced.
              version = LorlaRel.NDK.Units.GisDefs.VarToString(
                getAttributeValue(cias, Strings.ResourceStrings.ResolveString(
                    585556)));

              // When this child is missing, parseError is set and parse returns before any list is
              // touched.
              instxns = cias.ChildNodes.FindNode(Strings.ResourceStrings.ResolveString(
                585574));

              if (instxns != null)
                n = instxns.ChildNodes;
              else {
                parseError = Strings.ResourceStrings.ResolveString(585608);
                return;
              }

              // The loop runs i from 0 to ni inclusive. An empty node list gives ni = -1, so the
              // body is skipped.
              int ni = n.Count - 1;
              int i = 0;
              if (ni >= i) {
                while (true) {
                  // Only children whose local name, without namespace prefix, matches are read;
                  // other children are passed over.
                  if (0 == Borland.Delphi.Units.System.CompareStrings(
                        n[Borland.Vcl.OleVariantHelper.op_Implicit(i)].LocalName, Strings.ResourceStrings.ResolveString(
                        585662))) {
                    // A new reader is created for each matching child.
                    fi = new Metadata.XmlMetadataReader();
                    // A missing child element gives "" rather than null here, since the node
                    // itself is never null.
                    fi.Label = getElementValue(
                      n[Borland.Vcl.OleVariantHelper.op_Implicit(i)], 
                      Strings.ResourceStrings.ResolveString(585688)
                    );
                    fi.Path = getElementValue(
                      n[Borland.Vcl.OleVariantHelper.op_Implicit(i)], 
                      Strings.ResourceStrings.ResolveString(585700)
                    );
                    // When the first element is missing or empty, a second element name is tried.
                    // The result is the SRS text that VerifySRS and GetCommonEPSG search.
                    fi.Encoding = getElementValue(
                      n[Borland.Vcl.OleVariantHelper.op_Implicit(i)], 
                      Strings.ResourceStrings.ResolveString(585714)
                    );
                    if (0 == Borland.Delphi.Units.System.CompareStrings(fi.Encoding, ""))
                      fi.Encoding = getElementValue(
                        n[Borland.Vcl.OleVariantHelper.op_Implicit(i)], 
                        Strings.ResourceStrings.ResolveString(585738)
                      );

                    // Extent, read here, feeds GetCommonExtent; Values, read below, is the
                    // fallback list for VerifySRS.
                    fi.ReadExtent(n[Borland.Vcl.OleVariantHelper.op_Implicit(
                        i)]);
                    fi.ReadValues(n[Borland.Vcl.OleVariantHelper.op_Implicit(
                        i)]);
                    // The three lists grow in step, so index k in layers matches index k in
                    // allLayers, which gets Label, and allLayersTitles, which gets Path.
                    layers.Add(fi);
                    allLayers.Add(fi.Label);
                    allLayersTitles.Add(fi.Path);
                  }
                  // The loop ends after index ni, the last child.
                  if (ni == i) break;
                  else i++;
                }
              }
            }
        }

        /// <summary>
        /// Retrieve DescribeFeatureType parameters from server.
        /// </summary>
        /// <param name="_typeName">
        /// type name
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void describeFeatureType(
             [System.Runtime.InteropServices.InAttribute()] string _typeName
         )
        {
            string capabilitiesurl;
            Borland.Vcl.TStream client;

            // The resource prefix with the type name appended is used as a Format string, whose
            // placeholder receives version from the capabilities root.
            capabilitiesurl = Strings.ResourceStrings.ResolveString(585748) + _typeName;
           
            // The request parameters are added to the stripped sourcePath, replacing same-named
            // ones.
            capabilitiesurl = formUrl(
              Borland.Vcl.Units.SysUtils.Format(
                capabilitiesurl,
                new object[]{version}
              ),
              sourcePath
            );

            // The response replaces the capabilities document in the shared xmlDocument. Nothing
            // is parsed here, so the loaded content is left for whoever reads xmlDocument next.
            client = new Borland.Vcl.TMemoryStream();
            try {
              fetchHttp(capabilitiesurl, userName, password,
                ref client);
              if (client != null)
                xmlDocument.LoadFromStream(client, Borland.Vcl.TXMLEncodingType.
                  xetUnknown);
            } finally {
              object disposableObject = client;
              LorlaRel.NDK.Units.GisDefs.FreeObject(ref disposableObject);;
                client = disposableObject as Borland.Vcl.TStream;
            }
        }

        /// <summary>
        /// Retrieve feature objects from server.
        /// </summary>
        /// <param name="_type">
        /// type name
        /// </param>
        /// <param name="_filter">
        /// filter appended to the request
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void getFeature(
             [System.Runtime.InteropServices.InAttribute()] object _type,
             [System.Runtime.InteropServices.InAttribute()] [System.Runtime.
                InteropServices.DefaultParameterValueAttribute("")] 
                string _filter
         )
        {
            string capabilitiesurl;
            Metadata.XmlMetadataReader feature;
            string pver;

            // A version forced through the URL takes precedence over the one reported by the
            // server.
            if (0 != Borland.Delphi.Units.System.CompareStrings(wfsVersion, "")) pver = 
                wfsVersion;
            else pver = Version;

            // _type must be an XmlMetadataReader, because its Label, Version and ResultStream are
            // used below.
            feature = _type as Metadata.XmlMetadataReader;
            // The prefix and label form a Format string whose placeholder receives pver. The
            // result is then merged into the stripped sourcePath.
            capabilitiesurl = Strings.ResourceStrings.ResolveString(585872) + 
              feature.Label;
            
            capabilitiesurl =
              formUrl(
                Borland.Vcl.Units.SysUtils.Format(
                capabilitiesurl,
                new object[] { pver}
              ),
              sourcePath
            );

            // An extent given in the source URL takes precedence: when it is set, _filter is
            // ignored. For example, GetLayerData's bbox filter is dropped whenever the URL carried
            // its own extent; otherwise _filter is appended verbatim.
            if (0 != Borland.Delphi.Units.System.CompareStrings(predefinedExtentText, "")) {
              capabilitiesurl += Borland.Vcl.Units.SysUtils.Format(
                Strings.ResourceStrings.ResolveString(585978),
                new object[] { predefinedExtentText + "", }
              );
            } else if (0 != Borland.Delphi.Units.System.CompareStrings(_filter, ""))
              capabilitiesurl += _filter;

            // feature.Version holds the last URL fetched for this reader and acts as a cache key.
            // A different URL frees the old stream, fetches into a new memory stream and records
            // the URL.
            if (0 != Borland.Delphi.Units.System.CompareStrings(feature.Version, 
                  capabilitiesurl)) {
              object disposableObject = feature.ResultStream;
              LorlaRel.NDK.Units.GisDefs.FreeObject(ref disposableObject);;
                feature.ResultStream = 
                disposableObject as Borland.Vcl.TStream;
              feature.ResultStream = new Borland.Vcl.TMemoryStream();
              fetchHttp(capabilitiesurl, userName, password,
                ref feature.ResultStream);
              // The URL is recorded only after fetchHttp returns. If the fetch raises, Version
              // keeps the previous URL and the next call fetches again.
              feature.Version = capabilitiesurl;
            } else {
              // For an unchanged URL no request is sent. The cached stream is only rewound so the
              // caller reads it from the start.
              feature.ResultStream.Position = 0;
            }
        }

        /// <summary>
        /// Return bbox filter predicate.
        /// </summary>
        /// <param name="_extent">
        /// extent in layer SRS
        /// </param>
        /// <returns>
        /// string represeting bbox HTTP request
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string getBBOXFilter(
             [System.Runtime.InteropServices.InAttribute()] DRAROVEL_Extent _extent
         )
        {
         string result = default( string );
          string tmpString;

          // The four corners are formatted in the order XMin, YMin, XMax, YMax into the resource
          // format string. For example, an extent of 10,20 to 30,40 fills the placeholders with
          // "10", "20", "30" and "40".
          tmpString = Strings.ResourceStrings.ResolveString(585998);
          result = Borland.Vcl.Units.SysUtils.Format(
            tmpString,
            new object[]
            {
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMin),
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMin),
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMax),
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMax)
            }
          );

          return result;
        }

        /// <summary>
        /// Verify if URL is WFS connection.
        /// </summary>
        /// <param name="_path">
        /// service url or file path
        /// </param>
        /// <param name="_hasGetCap">
        /// true if URL contains Capabilities request
        /// </param>
        /// <param name="_hasGetFea">
        /// true if URL contains GetFeature request
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void testPath(
             [System.Runtime.InteropServices.InAttribute()] string _path,
             ref bool _hasGetCap,
             ref bool _hasGetFea
         )
        {
         string tempvar1;
          // Both the marker and the path are upper-cased, so the test ignores case. A null path
          // becomes "", which never contains a marker.
          if (0 != Borland.Delphi.Units.System.CompareStrings(Strings.ResourceStrings.
                ResolveString(586036), null)) tempvar1 = Strings.ResourceStrings.
                ResolveString(586086).ToUpper();
          else tempvar1 = "";
          string tempvar2;
          if (0 != Borland.Delphi.Units.System.CompareStrings(_path, null)) tempvar2 = 
              _path.ToUpper();
          else tempvar2 = "";
          // Pos is 1-based and returns 0 when not found. For example, marker "ABC" in "X?ABC=1"
          // gives 3, so _hasGetCap becomes true.
          _hasGetCap = Borland.Delphi.Units.System.Pos(tempvar1, tempvar2) > 0;

         string tempvar3;
          if (0 != Borland.Delphi.Units.System.CompareStrings(Strings.ResourceStrings.
                ResolveString(586136), null)) tempvar3 = Strings.ResourceStrings.
                ResolveString(586176).ToUpper();
          else tempvar3 = "";
          string tempvar4;
          if (0 != Borland.Delphi.Units.System.CompareStrings(_path, null)) tempvar4 = 
              _path.ToUpper();
          else tempvar4 = "";
          // The second flag is set by the same case-insensitive containment test, using a second
          // marker.
          _hasGetFea = Borland.Delphi.Units.System.Pos(tempvar3, tempvar4) > 
              0;
        }

        /// <summary>
        /// Turns predefinedExtentText, read as comma-separated XMin,YMin,XMax,YMax, into an extent.
        /// Any other content yields the whole-world extent.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal DRAROVEL_Extent getPredefinedBox(
            
         )
        {
         DRAROVEL_Extent result = default( DRAROVEL_Extent );
          DRAROVEL_Tokenizer lv;

          // Whole world is the default kept when the text is empty, does not split into exactly
          // four parts, or fails to convert.
          result = LorlaRel.NDK.Units.GisDefs.GisWholeWorld();
          try {
            if (0 != Borland.Delphi.Units.System.CompareStrings(predefinedExtentText, "")) {
              lv = new DRAROVEL_Tokenizer();
              try {
                // For example, "1,2,3,4" gives four tokens and the extent from 1,2 to 3,4. "1,2,3"
                // gives three tokens and leaves the whole world.
                lv.Execute(predefinedExtentText + "", new char[]{','}, false);
                if (lv.Result.Count == 4) {
                  result = LorlaRel.NDK.Units.GisDefs.GisExtent(LorlaRel.NDK.
                      Units.GisDefs.DotStrToFloat(lv.Result.get_Strings(0)), 
                  LorlaRel.NDK.Units.GisDefs.DotStrToFloat(lv.Result.
                      get_Strings(1)), LorlaRel.NDK.Units.GisDefs.
                      DotStrToFloat(lv.Result.get_Strings(2)),
                  LorlaRel.NDK.Units.GisDefs.DotStrToFloat(lv.Result.
                      get_Strings(3)));

                }
              } finally {
                object disposableObject = lv;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref disposableObject);;
                lv = disposableObject as DRAROVEL_Tokenizer;
              }
            }
            return result;
          } catch (System.Exception) {
            return result;
          }
        }

        /// <summary>
        /// Transfer extent from WGS84 to another SRS.
        /// </summary>
        /// <param name="_extent">
        /// extent to change
        /// </param>
        /// <param name="_epsg">
        /// target EPSG
        /// </param>
        /// <returns>
        /// changed extent
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal DRAROVEL_Extent getCSExtent(
             [System.Runtime.InteropServices.InAttribute()] DRAROVEL_Extent 
                _extent,
             [System.Runtime.InteropServices.InAttribute()] int _epsg
         )
        {
         DRAROVEL_Extent result = default( DRAROVEL_Extent );
          DRAROVEL_CSCoordinateSystem uplg;
          DRAROVEL_CSCoordinateSystem lv;
            // GisNoWorld is the failure value, returned when the target system is unknown or the
            // conversion reports an error.
            result = LorlaRel.NDK.Units.GisDefs.GisNoWorld();

            // A code that makes ByEPSG raise is mapped to the unknown system, which skips the
            // conversion below.
            try {
              uplg = DRAROVEL_CSFactory.ByEPSG(_epsg);
            } catch (System.Exception) {
              uplg = LorlaRel.NDK.Units.GisCsSystems.CSUnknownCoordinateSystem()
                  ;
            }
            // EPSG 4326 is WGS 84, the system the incoming extent is taken to be in.
            lv = DRAROVEL_CSFactory.ByEPSG(4326);
            if (!(uplg is DRAROVEL_CSUnknownCoordinateSystem)) {
              // The extent is converted from WGS 84 into the target system. A non-zero Error
              // afterwards discards the converted value and returns no world instead.
              result = uplg.ExtentFromCS(lv, _extent);
              if (uplg.Error != 0) {
                result = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
              }
            }
          return result;
        }

        /// <summary>
        /// Destroy this instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void doDestroy(
            
         )
        {
            // The four lists created in the constructor are freed here. Because the layer readers
            // are in layers, any access through the layer lists after this point is invalid.
            object tempObj1 = layers;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tempObj1);;
                layers = 
                tempObj1 as Borland.Vcl.TObjectList;
            object tempObj2 = allLayers;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tempObj2);;
                allLayers = 
                tempObj2 as Borland.Vcl.TStringList;
            object tempObj3 = allLayersTitles;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tempObj3);;
                allLayersTitles = 
                tempObj3 as Borland.Vcl.TStringList;
            object tempObj4 = predefinedLayers;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref tempObj4);;
                predefinedLayers = 
                tempObj4 as Borland.Vcl.TStringList;
            // xmlDocument is only dropped, not freed through FreeObject. base.doDestroy runs last,
            // after the fields are released.
            xmlDocument = null;
            base.doDestroy();
        }

        /// <summary>
        /// Product template for password (to avoid display).
        /// </summary>
        /// <param name="_token">
        /// password token
        /// </param>
        /// <returns>
        /// actual password
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string passwordCallBack(
             [System.Runtime.InteropServices.InAttribute()] string _token
         )
        {
         string result = default( string );
          DRAROVEL_TemplateProducerEventArgs e;
          // With no handler the token is returned unchanged. With a handler, it receives layer as
          // sender and the token wrapped in event args, and its return value is used.
          if (onPassword != null) {
            e = new DRAROVEL_TemplateProducerEventArgs(_token);
            result = onPassword(layer, e);
          } else {
            return _token;
          }
          return result;
        }

        #endregion private

        #region Constructors

        /// <summary>
        /// Create an instance.
        /// </summary>
        /// <param name="_vwr">
        /// current view
        /// </param>
        /// <param name="_layer">
        /// layer owner
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_FileWFS(
             [System.Runtime.InteropServices.InAttribute()] 
                LorlaRel.NDK.DRAROVEL_Viewer _vwr,
             [System.Runtime.InteropServices.InAttribute()] object _layer
         )
        {
          // Every list is created here, since parse, GetLayerData and the other methods assume
          // they exist.
          xmlDocument = new WfsXmlDocuments.StreamXmlDocument((System.ComponentModel.Component)null);
          layers = new Borland.Vcl.TObjectList();
          allLayers = new Borland.Vcl.TStringList();
          allLayersTitles = new Borland.Vcl.TStringList();
          viewer = _vwr;
          // layer is the sender that passwordCallBack hands to the OnPassword handler.
          layer = _layer;
          this.predefinedLayers = new Borland.Vcl.TStringList();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_FileWFS()
        {
          // Forces the class constructor of the GisFileWFS unit type to run before this class is
          // first used.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileWFS).TypeHandle);
        }

        #endregion Constructors

        #region extracted methods

        /// <summary>
        /// Merge additional URL parameters into a URL, removing duplicated ones from the URL.
        /// </summary>
        /// <param name="_pair">
        /// pair of additional parameters (key) and URL (value)
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void mergeUrlParameters(
             [System.Runtime.InteropServices.InAttribute()] ref 
                Gis.StringPairs.StringPair _pair
         )
        {
          TStringList paramsOrg = null;
          TStringList paramsAdd = null;
          string squery, spath;
          int i, l, n;

          try {
          // An empty key means there is nothing to merge, so the pair is returned unchanged. The
          // finally block then frees the two lists, which are still null.
          if (0 == Borland.Delphi.Units.System.CompareStrings(_pair.Key, "")) {
            Borland.Delphi.Units.System.ExceptionObject = null;
            return;
          }

          // A URL without a query is also returned unchanged. formUrl then appends the key after a
          // '?'.
          squery = LorlaRel.NDK.Units.GisDefs.URLGetQuery(_pair.Value);

          if (0 == Borland.Delphi.Units.System.CompareStrings(squery, "")) {
            Borland.Delphi.Units.System.ExceptionObject = null;
            return;
          }

          // spath is the part of the URL before the query; the remaining original parameters are
          // appended to it below.
          spath = LorlaRel.NDK.Units.GisDefs.URLGetPath(_pair.Value);

          // Both query strings are given a resource prefix before being split into name=value
          // lists.
          paramsOrg = LorlaRel.NDK.Units.GisDefs.URLGetParameters(
            Strings.ResourceStrings.ResolveString(586216) + squery
          );

          paramsAdd = LorlaRel.NDK.Units.GisDefs.URLGetParameters(
            Strings.ResourceStrings.ResolveString(586222) + _pair.Key
          );
          // Both lists are joined back as URL queries, so their items are separated by '&'.
          paramsOrg.Delimiter = '&';
          paramsOrg.StrictDelimiter = true;
          paramsAdd.Delimiter = '&';
          paramsAdd.StrictDelimiter = true;

          // For each added parameter, the first original parameter with the same name is deleted.
          // For example, original "a=1&b=2" with key "b=3&c=4" keeps only "a=1" from the original,
          // and the key stays "b=3&c=4".
          n = paramsAdd.Count - 1;
          i = 0;
          if (n >= i) {
            while (true) {
              l = paramsOrg.IndexOfName(paramsAdd.get_Names(i));
              if (l >= 0)
                paramsOrg.Delete(l);
              if (n == i) break;
              else i++;
            }
          }

          // Key is rejoined with '&', and Value becomes spath followed by the surviving original
          // parameters.
          _pair.Key = paramsAdd.DelimitedText;
          _pair.Value = spath + paramsOrg.DelimitedText;
          } finally {
            // Both lists are freed even when an early return or an exception left them null or
            // half-filled.
            object disposableObject1 = paramsOrg;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref disposableObject1);;
                paramsOrg = 
                disposableObject1 as Borland.Vcl.TStringList;
            object disposableObject2 = paramsAdd;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref disposableObject2);;
                paramsAdd = 
                disposableObject2 as Borland.Vcl.TStringList;
          }
        }

        /// <summary>
        /// Builds a request URL: the parameters of _params are added to the query of _url, and
        /// any parameter of _url with the same name is dropped (see mergeUrlParameters).
        /// </summary>
        /// <param name="_params">
        /// request parameters, like SERVICE=WFS&amp;REQUEST=GetCapabilities
        /// </param>
        /// <param name="_url">
        /// server URL, with or without a query
        /// </param>
        /// <returns>
        /// request URL
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string formUrl(
             [System.Runtime.InteropServices.InAttribute()] string _params,
             [System.Runtime.InteropServices.InAttribute()] string _url
         )
        {
          // The work is delegated to mergeUrlParameters through a key/value pair: the key carries
          // the request parameters and the value carries the URL.
          Gis.StringPairs.StringPair pair;
          string result;

          pair.Key = _params;
          pair.Value = _url;
          mergeUrlParameters(ref pair);

          result = pair.Value;
          // When nothing remains to add, the merged URL is returned as it is.
          if (0 == Borland.Delphi.Units.System.CompareStrings(pair.Key, ""))
            return result;
          // The separator depends on the merged URL. For "s?x=1" an '&' is added, giving
          // "s?x=1&k=v"; for "s" a '?' is added, giving "s?k=v"; a URL already ending in '?' or
          // '&' gets nothing.
          if (result == null || result.IndexOf('?') < 0)
            result += "?";
          else if (!result.EndsWith("?") && !result.EndsWith("&"))
            result += "&";
          return result + pair.Key;
        }

        /// <summary>
        /// Returns the value of the named parameter and deletes that parameter from _url in place.
        /// getCapabilities calls it repeatedly to consume its own parameters from sourcePath.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static string extractParameter(
             ref string _url,
             [System.Runtime.InteropServices.InAttribute()] string _paramname
         )
        {
         string result = default( string );
          // The value is read before the deletion, because after URLDeleteParameter it is no
          // longer in _url.
          result = LorlaRel.NDK.Units.GisDefs.URLGetParameterValue(_url, 
              _paramname);
          _url = LorlaRel.NDK.Units.GisDefs.URLDeleteParameter(_url, 
              _paramname);
          return result;
        }

        #endregion extracted methods

        #region Public Methods

        /// <summary>
        /// Open WFS connection.
        /// </summary>
        /// <param name="_path">
        /// url starting with wfs://, file path, or url to existing server
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public void Load(
             [System.Runtime.InteropServices.InAttribute()] string _path
         )
        {
            // sourcePath must be set first, because getCapabilities strips parameters from it
            // rather than from _path. _path itself stays intact for the direct-fetch case.
            sourcePath = _path;
          getCapabilities(_path);
        }

        /// <summary>
        /// Get Layer in GML encoding.
        /// </summary>
        /// <param name="_name">
        /// layer name
        /// </param>
        /// <param name="_extent">
        /// extent in wgs84 SRS
        /// </param>
        /// <param name="_epsg">
        /// target epsg code
        /// </param>
        /// <returns>
        /// document
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public Borland.Vcl.TStream GetLayerData(
             [System.Runtime.InteropServices.InAttribute()] string _name,
             [System.Runtime.InteropServices.InAttribute()] LorlaRel.NDK.
                DRAROVEL_Extent _extent,
             [System.Runtime.InteropServices.InAttribute()] int _epsg
         )
        {
          int i;
          int n;

          Borland.Vcl.TStream result = default( Borland.Vcl.TStream );

          // The search is linear over layers by Label, and the first match ends it. When no label
          // matches, null is returned.
          n = layers.Count - 1;
          i = 0;
          if (n >= i) {
            while (true) {
              if (0 == Borland.Delphi.Units.System.CompareStrings(((layers[i]) as 
                  Metadata.XmlMetadataReader).Label, _name)) {
                // The WGS 84 extent is converted into _epsg and turned into a bbox filter.
                // getFeature ignores that filter when the source URL carried its own extent.
                getFeature((layers[i]) as Metadata.XmlMetadataReader,
                  getBBOXFilter(getCSExtent(_extent, _epsg)));
                // The returned stream remains owned by the reader. getFeature frees it on a later
                // call with a different URL, and rewinds and returns it again for the same URL.
                result = ((layers[i]) as Metadata.XmlMetadataReader).ResultStream;
                break;
              }
              if (n == i) break;
              else i++;
            }
          }
          return result;
        }

        /// <summary>
        /// Return if given EPSG is valid SRS for any layer.
        /// </summary>
        /// <param name="_srs">
        /// EPSG code
        /// </param>
        /// <returns>
        /// true if valid
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool VerifySRS(
             [System.Runtime.InteropServices.InAttribute()] string _srs
         )
        {
          int i;
          int p;
          int n;

          bool result = default( bool );

          // The result stays false when there are no layers or no layer matches.
          result = false;
          n = layers.Count - 1;
          p = 0;
          if (n >= p) {
            while (true) {
              // The match is a substring test, so for example "4326" matches an Encoding of
              // "EPSG:4326". Values is only searched when Encoding does not match.
              if (Borland.Delphi.Units.System.Pos(_srs, ((layers[p]) as 
                  Metadata.XmlMetadataReader).Encoding) > 0) {
                result = true;
              } else {
                for (int tempvar1 = 0, tempvar2 = ((layers[p]) as 
                    Metadata.XmlMetadataReader).Values.Count - 1; tempvar1 <= 
                    tempvar2; tempvar1++) {
                  i = tempvar1;
                  if (Borland.Delphi.Units.System.Pos(_srs, ((layers[p]) as 
                      Metadata.XmlMetadataReader).Values.
                      get_Strings(i)) > 0)
                    result = true;
                }
              }
              // The loop has no early exit; every layer is visited even after a match.
              if (n == p) break;
              else p++;
            }
          }
          return result;
        }

        /// <summary>
        /// Get common extent for all layers.
        /// </summary>
        /// <param name="_epsg">
        /// EPSG code in which extent should be computed
        /// </param>
        /// <returns>
        /// common extent
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public LorlaRel.NDK.DRAROVEL_Extent GetCommonExtent(
             [System.Runtime.InteropServices.InAttribute()] int _epsg
         )
        {
          int i;
          int n;

          LorlaRel.NDK.DRAROVEL_Extent csExtent;

          LorlaRel.NDK.DRAROVEL_Extent result = default( LorlaRel.NDK.DRAROVEL_Extent );

          // The running result starts at no world, and GisMaxExtent combines each layer's Extent
          // with it. With no layers, no world is passed on to the conversion.
          result = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
          n = layers.Count - 1;
          i = 0;
          if (n >= i) {
            while (true) {
              result = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(((layers[i]) as
                  Metadata.XmlMetadataReader).Extent,
               result);
              if (n == i) break;
              else i++;
            }
          }
          // The combined extent is converted from WGS 84 into _epsg. An unknown code or a failed
          // conversion gives no world.
          csExtent = getCSExtent(result, _epsg);
          return csExtent;
        }

        /// <summary>
        /// Return EPSG code as the number after last ':' in SRS code.
        /// </summary>
        /// <returns>
        /// EPSG code
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public int GetCommonEPSG(
            
         )
        {
          int n;
          int i;

          int result = default( int );

          DRAROVEL_Tokenizer tk = new DRAROVEL_Tokenizer();
          try {
            // With no layers the loop is skipped and 0 is returned.
            result = 0;
            n = layers.Count - 1;
            i = 0;
            if (n >= i) {
              while (true) {
                // Encoding is split on ':' and only the last token is parsed. For example,
                // "EPSG:4326" gives "4326", and so 4326.
                tk.ExecuteEx(((layers[i]) as 
                Metadata.XmlMetadataReader).Encoding,
                  ':');
                // A non-numeric last token gives 0. Each layer overwrites result, so the value
                // returned comes from the last layer in the list.
                result = Borland.Vcl.Units.SysUtils.StrToIntDef(
                  tk.Result.get_Strings(tk.Result.Count - 1),
                  0
                );
                if (n == i) break;
                else i++;
              }
            }
          } finally {
            object disposableObject = tk;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref disposableObject);;
                tk = disposableObject as DRAROVEL_Tokenizer;
          }
          return result;
        }

        #endregion Public Methods

        #region Properties

        /// <summary>
        /// Physical layer names.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public Borland.Vcl.TStringList AllLayers
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get 
          {
            // The live list is returned, not a copy. It is filled by parse with each layer's
            // Label, in the same order as layers.
            return allLayers; 
          }
        }

        /// <summary>
        /// Returns the live list filled by parse with each layer's Path, index-aligned with
        /// AllLayers.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public Borland.Vcl.TStringList AllLayersTitles
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get 
          {
            return allLayersTitles; 
          }
        }

        /// <summary>
        /// Contains reason message if last server request failed.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Error
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get 
          {
            // lastError is assigned only at the end of getCapabilities, from parseError.
            return lastError; 
          }
        }

        /// <summary>
        /// List of layers defined in URL.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public Borland.Vcl.TStringList PredefinedLayers
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get 
          {
            return predefinedLayers; 
          }
        }

        /// <summary>
        /// Extent defined in URL as XMin,YMin,XMax,YMax.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public LorlaRel.NDK.DRAROVEL_Extent PredefinedBox
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get 
          {
            // The box is recomputed from predefinedExtentText on every read, so it falls back to
            // the whole world whenever that text does not parse.
            return getPredefinedBox(); 
          }
        }

        /// <summary>
        /// Version of connected WFS service.
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public string Version
        {
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          get 
          {
            // The server's version attribute, which stays empty until parse finds a root element.
            return version; 
          }
        }

        #endregion Properties
            #region Events

            /// <summary>
            /// Event fired when unknown password is requested.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            public LorlaRel.NDK.DRAROVEL_TemplateProducerEvent get_OnPassword()
            {
              LorlaRel.NDK.DRAROVEL_TemplateProducerEvent result = default( LorlaRel.NDK.DRAROVEL_TemplateProducerEvent );
              // Synchronized makes the getter and setter lock on the instance, so reads and writes
              // of onPassword do not interleave.
              result = this.onPassword;
              return result;
            }

            /// <summary>
            /// Event fired when unknown password is requested.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            public void set_OnPassword(LorlaRel.NDK.DRAROVEL_TemplateProducerEvent Value)
            {
              this.onPassword = Value;
            }

            /// <summary>
            /// Event fired when unknown password is requested.
            /// </summary>
            [System.ComponentModel.BrowsableAttribute(false)]
            public event LorlaRel.NDK.DRAROVEL_TemplateProducerEvent OnPassword {
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                add
                { 
                    // Adding replaces any earlier handler rather than combining with it, so only
                    // the most recently added handler is called.
                    this.set_OnPassword(value);
                }
                [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
                remove
                { 
                    // Delegate.Remove clears the field when value is the current handler. Removing
                    // a different handler leaves the current one in place.
                    this.set_OnPassword(
                      System.Delegate.Remove(this.onPassword, value) as LorlaRel.NDK.DRAROVEL_TemplateProducerEvent
                    );
                }
            }

            #endregion Events

        #region Class DRAROVEL_FileWFS.FileWfsFactory

        /// <summary>
        /// Class factory for internal object for layer WFS.
        /// </summary>
        [System.CLSCompliant(false)]
        [System.Runtime.InteropServices.ComVisible(false)]
        public class FileWfsFactory : LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo
        {
            #region Constructors

            /// <summary>
            /// Create an instance.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
           public FileWfsFactory(
              )
            {
                   // Links the factory to DRAROVEL_FileWFS, with the disposable base class info as
                   // parent.
                   FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_FileWFS).TypeHandle;
                   FClassParent = LorlaRel.NDK.DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
            }

            #endregion Constructors

            #region Public Static Fields

            /// <summary>
            /// Singleton of a class.
            /// </summary>
            public static FileWfsFactory Instance;

            #endregion Public Static Fields
            #region Maintenance functions
 
            /// <summary>
            /// Create an instance of an internal object.
            /// </summary>
            /// <param name="_vwr">
            /// current view
            /// </param>
            /// <param name="_layer">
            /// layer owner
            /// </param>
            /// <returns>
            /// newly created object
            /// </returns>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public virtual object Create(
                 [System.Runtime.InteropServices.InAttribute()] 
                    LorlaRel.NDK.DRAROVEL_Viewer _vwr,
                 [System.Runtime.InteropServices.InAttribute()] object _layer
            )
            {
               object result;
               // Returned as object; callers cast it to DRAROVEL_FileWFS.
               result = new LorlaRel.NDK.DRAROVEL_FileWFS(_vwr, _layer);       
               // The instance is returned as object, and callers cast it to DRAROVEL_FileWFS.
               return result;
            }

            #endregion Maintenance functions

            #region Static constructor
            
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static FileWfsFactory()
            {
               // The singleton is created first, then the class constructor of DRAROVEL_FileWFS is
               // forced to run.
               Instance = new FileWfsFactory(
               );
               System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_FileWFS).TypeHandle);
            }
            #endregion Static constructor
        }
        #endregion DRAROVEL_FileWFS.FileWfsFactory

    }
}
