/*
 * Lets System.Xml node lists and named node maps be used through the IDOMNodeList and
 * IDOMNamedNodeMap interfaces. Each wrapper keeps the System.Xml object given to its constructor,
 * and every method reaches that object through the CLRNodeList or CLRNamedNodeMap property. Nodes
 * coming out pass through ClrXmlDom.WrapNode, and nodes going in pass through
 * ClrXmlDom.UnwrapNode. The explicit interface members forward to protected internal methods. A
 * nested metaclass in each wrapper records the wrapper's type handle and parent factory, and
 * builds new wrappers from a System.Xml object.
 */
namespace Borland.Vcl {
	using System;

	using TAliasType = Borland.Delphi.TAliasTypeAttribute;
	using Borland.Delphi;
	using Borland.Vcl.Units;

	// 
	// Borland.Vcl.ClrXmlDom
	//

	[TUnitName("Borland.Vcl.ClrXmlDom")]
	public partial class TCLRDOMNodeList : TCLRDOMInterface, IDOMNodeList {
		/// <summary>
		/// Because the interface indexer and length are explicit, a caller holding an IDOMNodeList
		/// gets a wrapped IDOMNode from get_item, never the raw XmlNode.
		/// </summary>
		IDOMNode IDOMNodeList.this[int index] { get { return this.get_item(index); } }
		int IDOMNodeList.length { get { return this.get_length(); } }

		/// <summary>
		/// Set only by the constructor here, and kept as a reference to the caller's list.
		/// </summary>
		internal System.Xml.XmlNodeList NodeList;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IDOMNode get_item(int index) {
			// XmlNodeList.Item returns null for an index at or past the end, and that null is what
			// gets passed to WrapNode.
			return ClrXmlDom.WrapNode(CLRNodeList.Item(index));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int get_length() {
			// Count is read on every call, so the result follows the current size of the wrapped
			// list.
			return CLRNodeList.Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCLRDOMNodeList(System.Xml.XmlNodeList ANodeList) {
			NodeList = ANodeList;
		}

        [System.ComponentModel.Browsable(false)]
		public System.Xml.XmlNodeList CLRNodeList {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				System.Xml.XmlNodeList result;
				result = NodeList;
				return result;
			}
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public class NodeListMetaclass : TCLRDOMInterface.InterfaceFactory {
			public static NodeListMetaclass SharedInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public NodeListMetaclass() {
				FInstanceTypeHandle = typeof(TCLRDOMNodeList).TypeHandle;
				FClassParent = TCLRDOMInterface.InterfaceFactory.InterfaceFactoryInstance;
			}

			/// <summary>
			/// The static constructor creates the single SharedInstance before the metaclass is
			/// first used.
			/// </summary>
			static NodeListMetaclass() {
				SharedInstance = new NodeListMetaclass();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(System.Xml.XmlNodeList ANodeList) {
				object result;
				result = new TCLRDOMNodeList(ANodeList);
				return result;
			}
		}

	}

	[TUnitName("Borland.Vcl.ClrXmlDom")]
	public partial class TCLRDOMNamedNodeMap : TCLRDOMInterface, IDOMNamedNodeMap {
		IDOMNode IDOMNamedNodeMap.this[int index] { get { return this.get_item(index); } }
		int IDOMNamedNodeMap.length { get { return this.get_length(); } }

		/// <summary>
		/// Wrapped System.Xml map; it is set only by the constructor.
		/// </summary>
		internal System.Xml.XmlNamedNodeMap NamedNodeMap;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IDOMNode get_item(int index) {
			// As with the node list, an index outside the map makes Item return null, and that
			// null is then passed to WrapNode.
			return ClrXmlDom.WrapNode(CLRNamedNodeMap.Item(index));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int get_length() {
			return CLRNamedNodeMap.Count;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IDOMNode getNamedItem([System.Runtime.InteropServices.In] string name) {
			// GetNamedItem returns null when no node in the map has that name.
			return ClrXmlDom.WrapNode(CLRNamedNodeMap.GetNamedItem(name));
		}

		/// <summary>
		/// Original name was getNamedItem
		/// </summary>
		IDOMNode IDOMNamedNodeMap.getNamedItem(string name) {
			return getNamedItem(name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IDOMNode setNamedItem([System.Runtime.InteropServices.In] IDOMNode newItem) {
			// The incoming DOM node is unwrapped to its XmlNode first. SetNamedItem returns the
			// node it replaced with the same name, or null if there was none, and that result is
			// wrapped again.
			return ClrXmlDom.WrapNode(CLRNamedNodeMap.SetNamedItem(ClrXmlDom.UnwrapNode(newItem)));
		}

		/// <summary>
		/// Original name was setNamedItem
		/// </summary>
		IDOMNode IDOMNamedNodeMap.setNamedItem(IDOMNode newItem) {
			return setNamedItem(newItem);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IDOMNode removeNamedItem([System.Runtime.InteropServices.In] string name) {
			// The result is the removed node, or null when no node has the name.
			return ClrXmlDom.WrapNode(CLRNamedNodeMap.RemoveNamedItem(name));
		}

		/// <summary>
		/// Original name was removeNamedItem
		/// </summary>
		IDOMNode IDOMNamedNodeMap.removeNamedItem(string name) {
			return removeNamedItem(name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IDOMNode getNamedItemNS([System.Runtime.InteropServices.In] string namespaceURI, [System.Runtime.InteropServices.In] string localName) {
			// The DOM order is namespaceURI then localName, but XmlNamedNodeMap.GetNamedItem takes
			// localName first, so the arguments are swapped here.
			return ClrXmlDom.WrapNode(CLRNamedNodeMap.GetNamedItem(localName, namespaceURI));
		}

		/// <summary>
		/// Original name was getNamedItemNS
		/// </summary>
		IDOMNode IDOMNamedNodeMap.getNamedItemNS(string namespaceURI, string localName) {
			return getNamedItemNS(namespaceURI, localName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IDOMNode setNamedItemNS([System.Runtime.InteropServices.In] IDOMNode arg) {
			// This makes the same call as setNamedItem. System.Xml reads the node's name and
			// namespace from the node itself, so the two methods behave the same way.
			return ClrXmlDom.WrapNode(CLRNamedNodeMap.SetNamedItem(ClrXmlDom.UnwrapNode(arg)));
		}

		/// <summary>
		/// Original name was setNamedItemNS
		/// </summary>
		IDOMNode IDOMNamedNodeMap.setNamedItemNS(IDOMNode arg) {
			return setNamedItemNS(arg);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal IDOMNode removeNamedItemNS([System.Runtime.InteropServices.In] string namespaceURI, [System.Runtime.InteropServices.In] string localName) {
			// The arguments are swapped into System.Xml's localName, namespaceURI order, just as
			// in getNamedItemNS.
			return ClrXmlDom.WrapNode(CLRNamedNodeMap.RemoveNamedItem(localName, namespaceURI));
		}

		/// <summary>
		/// Original name was removeNamedItemNS
		/// </summary>
		IDOMNode IDOMNamedNodeMap.removeNamedItemNS(string namespaceURI, string localName) {
			return removeNamedItemNS(namespaceURI, localName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCLRDOMNamedNodeMap(System.Xml.XmlNamedNodeMap ANamedNodeMap) {
			NamedNodeMap = ANamedNodeMap;
		}

        [System.ComponentModel.Browsable(false)]
		public System.Xml.XmlNamedNodeMap CLRNamedNodeMap {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				System.Xml.XmlNamedNodeMap result;
				result = NamedNodeMap;
				return result;
			}
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		new public class NamedNodeMapMetaclass : TCLRDOMInterface.InterfaceFactory {
			public static NamedNodeMapMetaclass SharedInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public NamedNodeMapMetaclass() {
				FInstanceTypeHandle = typeof(TCLRDOMNamedNodeMap).TypeHandle;
				FClassParent = TCLRDOMInterface.InterfaceFactory.InterfaceFactoryInstance;
			}

			static NamedNodeMapMetaclass() {
				SharedInstance = new NamedNodeMapMetaclass();
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(System.Xml.XmlNamedNodeMap ANamedNodeMap) {
				object result;
				result = new TCLRDOMNamedNodeMap(ANamedNodeMap);
				return result;
			}
		}

	}
}
