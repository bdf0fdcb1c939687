namespace Borland.Vcl.Units
{
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Xml;
	using Borland.Delphi;
	using System.Xml.Schema;
	using clrd = Borland.Vcl.Units.ClrXmlDom;
	using clrx = Borland.Vcl.Units.XmlDom;
	using xmlc = Borland.Vcl.Units.XmlConst;
	using sysu = Borland.Delphi.Units.System;
	
	
    /// <summary>
    /// DOM vendor built on System.Xml; it wraps framework XmlNode instances as IDOMNode and unwraps
    /// them again.
    /// </summary>
    public sealed class ClrXmlDom
	{
		public const string SCLRXML = "CLRXML";
		public static TCLRDOMImplementationFactory CLRXML_DOM;
		public static readonly System.Xml.XmlNodeType[] NodeTypeMap;
		internal static readonly TCLRDOMNode.NodeFactory[] NodeFactories;
		[MethodImpl(MethodImplOptions.NoInlining)] static ClrXmlDom()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ClrXmlDom).TypeHandle);
			// The order follows the DOM node-type constants 1 to 12, so entry i - 1 corresponds to
			// DOM type i.
			NodeTypeMap = new System.Xml.XmlNodeType[] { System.Xml.XmlNodeType.Element, System.Xml.XmlNodeType.Attribute, System.Xml.XmlNodeType.Text, System.Xml.XmlNodeType.CDATA, System.Xml.XmlNodeType.EntityReference, System.Xml.XmlNodeType.Entity, System.Xml.XmlNodeType.ProcessingInstruction, System.Xml.XmlNodeType.Comment, System.Xml.XmlNodeType.Document, System.Xml.XmlNodeType.DocumentType, System.Xml.XmlNodeType.DocumentFragment, System.Xml.XmlNodeType.Notation };
			// Indexed directly by the integer value of XmlNodeType, so entry 0 (None) is null.
			// Whitespace and SignificantWhitespace wrap as text. EndElement, EndEntity and
			// XmlDeclaration reuse the element, entity and processing-instruction factories. The
			// array must keep this order and length, or WrapNode picks the wrong wrapper or goes
			// out of range.
			NodeFactories = new TCLRDOMNode.NodeFactory[] { null, TCLRDOMElement.ElementFactory.Instance, TCLRDOMAttr.AttrFactory.Instance, TCLRDOMText.TextFactory.Instance119, TCLRDOMCDATASection.CDATASectionFactory.Instance120, TCLRDOMEntityReference.EntityReferenceFactory.Instance, TCLRDOMEntity.EntityClassInfo.Instance, TCLRDOMProcessingInstruction.ProcessingInstructionFactory.Instance, TCLRDOMComment.CommentFactory.Instance121, TCLRDOMDocument.DocumentClassFactory.Instance, TCLRDOMDocumentType.DocumentTypeFactory.Instance, TCLRDOMDocumentFragment.DocumentFragmentFactory.Instance, TCLRDOMNotation.NotationClassInfo.Instance, TCLRDOMText.TextFactory.Instance119, TCLRDOMText.TextFactory.Instance119, TCLRDOMElement.ElementFactory.Instance, TCLRDOMEntity.EntityClassInfo.Instance, TCLRDOMProcessingInstruction.ProcessingInstructionFactory.Instance };
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComInterop.OleNativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlConst).TypeHandle);
			// The exit procedure unregisters and frees this vendor at shutdown. Registration
			// happens last, once the node tables are filled in.
			sysu.AddFinalizeHandler(new _FinalizeHandler(Finalization));
			InitializeClrVendor();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] internal static IDOMNode WrapNode(System.Xml.XmlNode a)
		{
			IDOMNode result;
			// A null framework node maps to a null IDOMNode rather than raising an error.
			if (a != null)
				result = NodeFactories[(int) a.NodeType].CreateNode(a) as TCLRDOMNode;
			else
				result = null;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] internal static IDOMNodeList WrapNodeList([In] System.Xml.XmlNodeList a)
		{
			IDOMNodeList result = new TCLRDOMNodeList(a);
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] internal static IDOMNamedNodeMap WrapNamedNodeMap([In] System.Xml.XmlNamedNodeMap a)
		{
			IDOMNamedNodeMap result = new TCLRDOMNamedNodeMap(a);
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] internal static System.Xml.XmlNode UnwrapNode([In] IDOMNode a)
		{
			// Unlike WrapNode, a null argument raises a DOMException here.
			if (a == null) throw new DOMException(sysu.LoadResStringForType(typeof(XmlConst), Strings.ResourceStrings.ResolveString(793010)));
			// Assumes the node is one of this vendor's wrappers; nodes from another vendor will
			// fail this cast.
			return ((XmlNodeRef) (object) a).GetXMLDOMNode();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static void Finalization()
		{
			// Unregisters before freeing so the shared registry never holds a freed vendor.
			clrx.UnRegisterDOMVendor(CLRXML_DOM);
			CLRXML_DOM.Free();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static void InitializeClrVendor()
		{
			CLRXML_DOM = new TCLRDOMImplementationFactory();
			clrx.RegisterDOMVendor(CLRXML_DOM);
		}
	}
}
