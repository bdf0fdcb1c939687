using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// An XML document: loads XML from a file, a stream, a string or the XML property into a DOM
	/// document of the DOM vendor (System.Xml through ClrXmlDom unless another vendor is set),
	/// and gives it as a tree of IXMLNode wrappers. The root element is wrapped by the node class
	/// bound to its tag with RegisterDocBinding.
	/// </summary>
	[TUnitName("Borland.Vcl.XmlDoc")]
	public class TXMLDocument : Component, IXMLDocument, IXMLDocumentAccess
	{
		internal IDOMDocument FDOMDocument;
		internal IDOMImplementation FDOMImplementation;
		internal TDOMVendor FDOMVendor;
		internal TXMLNode FDocumentNode;
		internal TNodeClassInfo[] FDocBindingInfo;
		internal TXMLDocumentSource FDocSource;
		internal string FFileName = "";
		internal TStream FSrcStream;
		internal string FXMLData = "";
		internal TStringList FXMLStrings;
		internal string FNodeIndentStr = "  ";
		internal TXMLDocOptions FOptions = TXMLDocOptions.doNodeAutoCreate | TXMLDocOptions.doAttrNull | TXMLDocOptions.doAutoPrefix | TXMLDocOptions.doNamespaceDecl;
		internal TParseOptions FParseOptions;
		internal TAsyncEventHandler FOnAsyncLoad;
		internal int FPrefixID;
		internal bool FModified;

		public TNotifyEvent BeforeOpen;
		public TNotifyEvent AfterOpen;
		public TNotifyEvent BeforeClose;
		public TNotifyEvent AfterClose;
		public TNodeChangeEvent BeforeNodeChange;
		public TNodeChangeEvent AfterNodeChange;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLDocument(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			FXMLStrings = new TStringList();
			AfterConstruction();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLDocument()
			: this((Component)null)
		{
		}

		/// <summary>A document of its own (no owner) that loads AFileName when made active.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TXMLDocument(string AFileName)
			: this((Component)null)
		{
			FFileName = AFileName;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void AfterConstruction()
		{
		}

		// ---- Activation and loading -------------------------------------------------------------

		[Browsable(false)]
		public bool Active
		{
			get { return GetActive(); }
			set { SetActive(value); }
		}

		protected internal bool GetActive()
		{
			return FDOMDocument != null;
		}

		/// <summary>
		/// Opening builds a new DOM document and loads the data into it; a failed load leaves the
		/// document closed. Closing drops the DOM document and the node wrappers.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetActive(bool Value)
		{
			if (Value != GetActive())
			{
				if (Value)
				{
					DoBeforeOpen();
					CheckDOM();
					FDOMDocument = FDOMImplementation.createDocument("", "", null);
					try
					{
						LoadData();
					}
					catch (Exception E)
					{
						Borland.Delphi.Units.System.ExceptionObject = E;
						ReleaseDoc(false);
						Borland.Delphi.Units.System.ExceptionObject = null;
						throw;
					}
					DoAfterOpen();
				}
				else
				{
					DoBeforeClose();
					ReleaseDoc(true);
					DoAfterClose();
				}
			}
		}

		/// <summary>
		/// Gets the DOM implementation of the vendor when there is none yet. Without a vendor of
		/// its own the document takes the default one; the System.Xml vendor (ClrXmlDom) is
		/// registered first, so there always is one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void CheckDOM()
		{
			if (FDOMImplementation == null)
			{
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
				if (FDOMVendor != null)
					FDOMImplementation = FDOMVendor.DOMImplementation();
				else
					FDOMImplementation = XmlDom.GetDOM(XmlDom.DefaultDOMVendor);
			}
		}

		protected internal void CheckActive()
		{
			if (!GetActive())
				XmlDoc.XMLDocError(Borland.Delphi.Units.System.LoadResStringForType(typeof(XmlConst), "XmlNotActive"));
		}

		/// <summary>Opens the document first when it is not active yet.</summary>
		protected internal void CheckAutoActive()
		{
			if (!GetActive())
				SetActive(true);
		}

		/// <summary>Copies ParseOptions to the parser of the DOM document.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void AssignParseOptions()
		{
			IDOMParseOptions LOptions = FDOMDocument as IDOMParseOptions;
			if (LOptions != null)
			{
				LOptions.async = (FParseOptions & TParseOptions.poAsyncLoad) != 0;
				LOptions.preserveWhiteSpace = (FParseOptions & TParseOptions.poPreserveWhiteSpace) != 0;
				LOptions.resolveExternals = (FParseOptions & TParseOptions.poResolveExternals) != 0;
				LOptions.validate = (FParseOptions & TParseOptions.poValidateOnParse) != 0;
			}
		}

		/// <summary>
		/// Loads the data from the first source that is set: the file name, the stream given to
		/// LoadFromStream, the text given to LoadFromXML, then the XML property. A parse failure
		/// raises EDOMParseError with the parser's reason and line.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void LoadData()
		{
			bool LStatus = true;
			AssignParseOptions();
			if (Borland.Delphi.Units.System.CompareStrings(FFileName, "") != 0)
			{
				FDocSource = TXMLDocumentSource.xdsFile;
				LStatus = DOMPersist.load(FFileName) != 0;
			}
			else if (FSrcStream != null)
			{
				FDocSource = TXMLDocumentSource.xdsStream;
				LStatus = DOMPersist.loadFromStream(FSrcStream) != 0;
			}
			else if (Borland.Delphi.Units.System.CompareStrings(FXMLData, "") != 0)
			{
				FDocSource = TXMLDocumentSource.xdsXMLData;
				LStatus = DOMPersist.loadxml(FXMLData) != 0;
			}
			else if (FXMLStrings.Count > 0)
			{
				FDocSource = TXMLDocumentSource.xdsXMLProperty;
				LStatus = DOMPersist.loadxml(FXMLStrings.Text) != 0;
			}
			else
				FDocSource = TXMLDocumentSource.xdsNone;
			if (!LStatus)
			{
				IDOMParseError LError = FDOMDocument as IDOMParseError;
				string LMsg = "";
				if (LError != null)
					LMsg = SysUtils.Format("%s%s%s: %d%s%s", new object[] { LError.reason, Environment.NewLine, Borland.Delphi.Units.System.LoadResStringForType(typeof(XmlConst), "SLine"), LError.line, Environment.NewLine, ((LError.srcText ?? "").Length > 40 ? LError.srcText.Substring(0, 40) : (LError.srcText ?? "")) });
				throw new EDOMParseError(LError, LMsg);
			}
			SetModified(false);
		}

		/// <summary>Drops the DOM document and the node wrappers built over it.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ReleaseDoc(bool CheckRefs)
		{
			if (FDocumentNode != null)
				((IXMLNodeAccess)FDocumentNode).ClearDocumentRef();
			FDocumentNode = null;
			FDOMDocument = null;
			FPrefixID = 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoBeforeOpen()
		{
			if (BeforeOpen != null)
				BeforeOpen(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoAfterOpen()
		{
			if (AfterOpen != null)
				AfterOpen(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoBeforeClose()
		{
			if (BeforeClose != null)
				BeforeClose(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoAfterClose()
		{
			if (AfterClose != null)
				AfterClose(this);
		}

		/// <summary>Told by every node before and after a change; the change marks the document modified.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DoNodeChange(IXMLNode Node, TNodeChange ChangeType, bool BeforeOperation)
		{
			if (BeforeOperation)
			{
				if (BeforeNodeChange != null)
					BeforeNodeChange(Node, ChangeType);
			}
			else
			{
				SetModified(true);
				if (AfterNodeChange != null)
					AfterNodeChange(Node, ChangeType);
			}
		}

		protected internal void SetModified(bool Value)
		{
			FModified = Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromFile([In] string AFileName)
		{
			SetActive(false);
			if (Borland.Delphi.Units.System.CompareStrings(AFileName, "") != 0)
				FFileName = AFileName;
			SetActive(true);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromStream([In] TStream Stream, TXMLEncodingType EncodingType = TXMLEncodingType.xetUnknown)
		{
			SetActive(false);
			FFileName = "";
			FSrcStream = Stream;
			try
			{
				SetActive(true);
			}
			finally
			{
				FSrcStream = null;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void LoadFromXML([In] string XML)
		{
			SetActive(false);
			FFileName = "";
			FXMLData = XML;
			try
			{
				SetActive(true);
			}
			finally
			{
				FXMLData = "";
			}
		}

		public void LoadFromXML([In] AnsiString XML)
		{
			LoadFromXML(XmlDoc.XMLStringToWideString(XML));
		}

		/// <summary>Writes the document to AFileName, or to FileName when none is given.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SaveToFile([In] string AFileName)
		{
			CheckActive();
			string LName = Borland.Delphi.Units.System.CompareStrings(AFileName, "") != 0 ? AFileName : FFileName;
			DOMPersist.save(LName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveToStream([In] TStream Stream)
		{
			CheckActive();
			DOMPersist.saveToStream(Stream);
		}

		/// <summary>The document as XML text, laid out when doNodeAutoIndent is set.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SaveToXML(ref string XML)
		{
			CheckActive();
			if ((FOptions & TXMLDocOptions.doNodeAutoIndent) != 0)
				XML = XmlDoc.FormatXMLData(DOMPersist.xml);
			else
				XML = DOMPersist.xml;
		}

		public void SaveToXML(ref AnsiString XML)
		{
			string LXML = "";
			SaveToXML(ref LXML);
			XML = XmlDoc.ToAnsiString(LXML);
		}

		/// <summary>Loads the document again from its source.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Refresh()
		{
			if (GetActive())
			{
				SetActive(false);
				SetActive(true);
			}
		}

		/// <summary>Rebuilds the node wrappers from the DOM.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Resync()
		{
			if (FDocumentNode != null)
				FDocumentNode.Resync();
		}

		public bool IsEmptyDoc()
		{
			return !(FDOMDocument != null && FDOMDocument.hasChildNodes() != 0);
		}

		// ---- Nodes --------------------------------------------------------------------------------

		/// <summary>The node of the document itself; its children are the top-level nodes.</summary>
		[Browsable(false)]
		public IXMLNode Node
		{
			get { return GetDocumentNode(); }
		}

		protected internal TXMLNode GetDocumentNode()
		{
			if (FDocumentNode == null)
			{
				CheckAutoActive();
				FDocumentNode = new TXMLNode(FDOMDocument, null, this);
				FDocumentNode.childClassInfos = FDocBindingInfo;
			}
			return FDocumentNode;
		}

		[Browsable(false)]
		public IXMLNodeList ChildNodes
		{
			get { return GetDocumentNode().GetChildNodes(); }
		}

		/// <summary>The root element: the first element among the top-level nodes, or null.</summary>
		[Browsable(false)]
		public IXMLNode DocumentElement
		{
			get
			{
				IXMLNodeList LNodes = ChildNodes;
				for (int I = 0; I < LNodes.Count; I++)
				{
					IXMLNode LNode = LNodes.Get(I);
					if (LNode.NodeType == TNodeType.ntElement)
						return LNode;
				}
				return null;
			}
			set
			{
				IXMLNode LOld = DocumentElement;
				if (LOld != null)
					ChildNodes.ReplaceNode(LOld, value);
				else
					ChildNodes.Add(value);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IXMLNode AddChild([In] string TagName)
		{
			return GetDocumentNode().AddChild(TagName, -1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IXMLNode AddChild([In] string TagName, [In] string NamespaceURI)
		{
			return GetDocumentNode().AddChild(TagName, NamespaceURI, false, -1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IXMLNode CreateElement([In] string TagOrData, [In] string NamespaceURI)
		{
			return CreateNode(TagOrData, TNodeType.ntElement, NamespaceURI);
		}

		/// <summary>A new node of this document, not yet inserted anywhere.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IXMLNode CreateNode([In] string NameOrData, TNodeType NodeType = TNodeType.ntElement, [In] string AddlData = "")
		{
			CheckAutoActive();
			return new TXMLNode(XmlDoc.CreateDOMNode(FDOMDocument, NameOrData, NodeType, AddlData), null, this);
		}

		/// <summary>A namespace prefix (NS1, NS2, ...) not yet declared for Node.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public string GeneratePrefix([In] IXMLNode Node)
		{
			string Result;
			do
			{
				FPrefixID++;
				Result = "NS" + FPrefixID.ToString();
			} while (Borland.Delphi.Units.System.CompareStrings(Node.FindNamespaceURI(Result), "") != 0);
			return Result;
		}

		/// <summary>
		/// Binds the root tag to DocNodeClass and returns the root element, created when the
		/// document is empty.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public IXMLNode GetDocBinding([In] string TagName, [TAliasType(typeof(ComponentClassType))] ComponentClassType DocNodeClass, string NamespaceURI = "")
		{
			RegisterDocBinding(TagName, DocNodeClass, NamespaceURI);
			IXMLNode Result = DocumentElement;
			if (Result == null)
				Result = AddChild(TagName, NamespaceURI);
			return Result;
		}

		/// <summary>Elements named TagName (in NamespaceURI) at the top are wrapped by DocNodeClass.</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RegisterDocBinding([In] string TagName, [TAliasType(typeof(ComponentClassType))] ComponentClassType DocNodeClass, string NamespaceURI = "")
		{
			XmlDoc.RegisterNodeClass(ref FDocBindingInfo, DocNodeClass as TXMLNode.XmlNodeClass, TagName, NamespaceURI);
			if (FDocumentNode != null)
			{
				FDocumentNode.childClassInfos = FDocBindingInfo;
				FDocumentNode.SetChildNodes(null);
			}
		}

		// ---- Properties ---------------------------------------------------------------------------

		[Browsable(false)]
		public IDOMDocument DOMDocument
		{
			get { return FDOMDocument; }
			set
			{
				if (FDocumentNode != null)
					((IXMLNodeAccess)FDocumentNode).ClearDocumentRef();
				FDocumentNode = null;
				FDOMDocument = value;
			}
		}

		[Browsable(false)]
		public IDOMImplementation DOMImplementation
		{
			get { return FDOMImplementation; }
			set { FDOMImplementation = value; }
		}

		public TDOMVendor DOMVendor
		{
			get { return FDOMVendor; }
			set
			{
				FDOMVendor = value;
				FDOMImplementation = null;
			}
		}

		[Browsable(false)]
		public IDOMPersist DOMPersist
		{
			get
			{
				CheckActive();
				IDOMPersist Result = FDOMDocument as IDOMPersist;
				if (Result == null)
					XmlDom.DOMVendorNotSupported("IDOMPersist", FDOMVendor != null ? FDOMVendor.Description() : XmlDom.DefaultDOMVendor);
				return Result;
			}
		}

		protected internal TXMLDocumentSource DocSource
		{
			get { return FDocSource; }
			set { FDocSource = value; }
		}

		/// <summary>Setting another name reloads an active document from that file.</summary>
		public string FileName
		{
			get { return FFileName; }
			set
			{
				if (Borland.Delphi.Units.System.CompareStrings(value, FFileName) != 0)
				{
					bool LActive = GetActive();
					SetActive(false);
					FFileName = value;
					if (LActive)
						SetActive(true);
				}
			}
		}

		[Browsable(false)]
		public bool Modified
		{
			get { return FModified; }
		}

		public string NodeIndentStr
		{
			get { return FNodeIndentStr; }
			set { FNodeIndentStr = value; }
		}

		public TXMLDocOptions Options
		{
			get { return FOptions; }
			set { FOptions = value; }
		}

		public TParseOptions ParseOptions
		{
			get { return FParseOptions; }
			set { FParseOptions = value; }
		}

		[Browsable(false)]
		public int AsyncLoadState
		{
			get { return DOMPersist.asyncLoadState(); }
		}

		/// <summary>The location of the schema the root element names (xsi:noNamespaceSchemaLocation or xsi:schemaLocation).</summary>
		[Browsable(false)]
		public string SchemaRef
		{
			get
			{
				IXMLNode LRoot = DocumentElement;
				if (LRoot != null)
				{
					IXMLNodeList LAttrs = LRoot.AttributeNodes;
					for (int I = 0; I < LAttrs.Count; I++)
					{
						IXMLNode LAttr = LAttrs.Get(I);
						if (LAttr.LocalName == "noNamespaceSchemaLocation" || LAttr.LocalName == XmlSchemaTags.SSchemaLocation)
							return VariantHelper.ToString(LAttr.NodeValue);
					}
				}
				return "";
			}
		}

		private IDOMXMLProlog Prolog
		{
			get
			{
				CheckAutoActive();
				return FDOMDocument as IDOMXMLProlog;
			}
		}

		/// <summary>The version, encoding and standalone values of the XML declaration.</summary>
		[Browsable(false)]
		public string Version
		{
			get { return Prolog != null ? Prolog.Version : ""; }
			set { if (Prolog != null) Prolog.Version = value; }
		}

		[Browsable(false)]
		public string Encoding
		{
			get { return Prolog != null ? Prolog.Encoding : ""; }
			set { if (Prolog != null) Prolog.Encoding = value; }
		}

		[Browsable(false)]
		public string StandAlone
		{
			get { return Prolog != null ? Prolog.Standalone : ""; }
			set { if (Prolog != null) Prolog.Standalone = value; }
		}

		/// <summary>The XML text: the current document while active, else the text to load.</summary>
		public TStrings XML
		{
			get
			{
				if (GetActive())
				{
					string LXML = "";
					SaveToXML(ref LXML);
					FXMLStrings.Text = LXML;
				}
				return FXMLStrings;
			}
			set
			{
				FXMLStrings.Assign(value);
				if (GetActive())
				{
					SetActive(false);
					FFileName = "";
					SetActive(true);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetOnAsyncLoad([In] TAsyncEventHandler Value)
		{
			FOnAsyncLoad = Value;
			if (GetActive())
				DOMPersist.set_OnAsyncLoad(this, Value);
		}

		TXMLDocument IXMLDocumentAccess.DocumentObject
		{
			get { return this; }
		}

		/// <summary>Class reference of TXMLDocument.</summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class TXMLDocumentFactory : ComponentClassType
		{
			public static TXMLDocumentFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static TXMLDocumentFactory()
			{
				Instance = new TXMLDocumentFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TXMLDocument).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public TXMLDocumentFactory()
			{
				FInstanceTypeHandle = typeof(TXMLDocument).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Component AOwner)
			{
				return new TXMLDocument(AOwner);
			}
		}
	}
}
