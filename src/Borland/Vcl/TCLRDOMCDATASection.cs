/*
 * Wraps a .NET XML CDATA node behind the IDOMCDATASection, IDOMText, IDOMCharacterData and
 * IDOMNode interfaces. Every accessor and operation hides the same-named TCLRDOMText member with
 * new and forwards its arguments and result unchanged, so this class adds no behaviour or state of
 * its own. The explicit interface implementations at the end bind the interface methods to these
 * forwarding members. The static constructor makes sure the ClrXmlDom unit class is initialized
 * before the type is used.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Web;
using System.Web.SessionState;
using System.Web.UI;
using System.Web.UI.WebControls;
using System.Web.UI.HtmlControls;
using System.Xml;
using System.Xml.Schema;
using Borland.Vcl;
using Borland.Delphi;

namespace Borland.Vcl
{
    using System;
   
    
	#pragma warning disable 1591
    
	[Borland.Delphi.TUnitName("Borland.Vcl.ClrXmlDom")]
	public partial class TCLRDOMCDATASection : TCLRDOMText, IDOMCharacterData, IDOMCDATASection, IDOMText, IDOMNode
	{
		#region Property Accessors
		/// <summary>
		/// Accessors from here to the end of the region return or set exactly what TCLRDOMText does
		/// for name, value, type, tree links, owner document and namespace parts. They exist only
		/// so this class exposes the same protected internal set under its own name.
		/// </summary>
		protected internal new System.String get_nodeName()
		{
			return base.get_nodeName();
		}
		
		protected internal new System.String get_nodeValue()
		{
			return base.get_nodeValue();
		}
		
		protected internal new void set_nodeValue(System.String value)
		{
			base.set_nodeValue(value);
		}
		
		protected internal new System.UInt16 get_nodeType()
		{
			return base.get_nodeType();
		}
		
		protected internal new IDOMNode get_parentNode()
		{
			return base.get_parentNode();
		}
		
		protected internal new IDOMNodeList get_childNodes()
		{
			return base.get_childNodes();
		}
		
		protected internal new IDOMNode get_firstChild()
		{
			return base.get_firstChild();
		}
		
		protected internal new IDOMNode get_lastChild()
		{
			return base.get_lastChild();
		}
		
		protected internal new IDOMNode get_previousSibling()
		{
			return base.get_previousSibling();
		}
		
		protected internal new IDOMNode get_nextSibling()
		{
			return base.get_nextSibling();
		}
		
		protected internal new IDOMNamedNodeMap get_attributes()
		{
			return base.get_attributes();
		}
		
		protected internal new IDOMDocument get_ownerDocument()
		{
			return base.get_ownerDocument();
		}
		
		protected internal new System.String get_namespaceURI()
		{
			return base.get_namespaceURI();
		}
		
		protected internal new System.String get_prefix()
		{
			return base.get_prefix();
		}
		
		protected internal new System.String get_localName()
		{
			return base.get_localName();
		}
		
		/// <summary>
		/// Character data accessors; set_data writes through to the base, so the wrapped node's
		/// text changes and get_length reflects the new text.
		/// </summary>
		protected internal new System.String get_data()
		{
			return base.get_data();
		}
		
		protected internal new void set_data([In] System.String data)
		{
			base.set_data(data);
		}
		
		protected internal new System.Int32 get_length()
		{
			return base.get_length();
		}
		#endregion
		
		#region Wrapped Methods
		
		/// <summary>
		/// Keeps no extra fields; the node is handed to the base chain, and every later read or
		/// write goes to it there.
		/// </summary>
		public TCLRDOMCDATASection(System.Xml.XmlNode ANode) : 
				base(ANode)
		{
		}
		
		/// <summary>
		/// Hands off to TCLRDOMText.splitText, which splits the underlying .NET node at offset and
		/// returns the split-off part wrapped by ClrXmlDom.WrapNode.
		/// </summary>
		protected internal new IDOMText splitText(System.Int32 offset)
		{
			IDOMText __result_ = default(IDOMText);
			__result_ = base.splitText(offset);
			return __result_;
		}
		
		/// <summary>
		/// Tree editing members pass their arguments unchanged to the base and return the node the
		/// base returns, so any argument checks or exceptions come from there.
		/// </summary>
		protected internal new IDOMNode insertBefore([In] IDOMNode newChild, [In] IDOMNode refChild)
		{
			return base.insertBefore(newChild, refChild);
		}
		
		protected internal new IDOMNode replaceChild([In] IDOMNode newChild, [In] IDOMNode oldChild)
		{
			return base.replaceChild(newChild, oldChild);
		}
		
		protected internal new IDOMNode removeChild([In] IDOMNode childNode)
		{
			return base.removeChild(childNode);
		}
		
		protected internal new IDOMNode appendChild([In] IDOMNode newChild)
		{
			return base.appendChild(newChild);
		}
		
		protected internal new Borland.Delphi.WordBool hasChildNodes()
		{
			return base.hasChildNodes();
		}
		
		protected internal new IDOMNode cloneNode(Borland.Delphi.WordBool deep)
		{
			return base.cloneNode(deep);
		}
		
		protected internal new void normalize()
		{
			base.normalize();
		}
		
		protected internal new Borland.Delphi.WordBool supports([In] System.String feature, [In] System.String version)
		{
			return base.supports(feature, version);
		}
		
		/// <summary>
		/// Character data editing members forward offsets, counts and strings unchanged; range
		/// handling is whatever TCLRDOMText and its base do.
		/// </summary>
		protected internal new System.String substringData(System.Int32 offset, System.Int32 count)
		{
			return base.substringData(offset, count);
		}
		
		protected internal new void appendData([In] System.String data)
		{
			base.appendData(data);
		}
		
		protected internal new void insertData(System.Int32 offset, [In] System.String data)
		{
			base.insertData(offset, data);
		}
		
		protected internal new void deleteData(System.Int32 offset, System.Int32 count)
		{
			base.deleteData(offset, count);
		}
		
		protected internal new void replaceData(System.Int32 offset, System.Int32 count, [In] System.String data)
		{
			base.replaceData(offset, count, data);
		}
		
		#endregion
		
		#region De/Constructors
		/// <summary>
		/// RunClassConstructor runs ClrXmlDom's static constructor if it has not run yet and does
		/// nothing if it already has, so whatever that class initializes is in place before this
		/// type is used.
		/// </summary>
		static TCLRDOMCDATASection()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
		}
		#endregion
		
		#region Explicit Interface , ExpliciteProperty
		/// <summary>
		/// The class re-lists its interfaces, and its members are protected internal, so they
		/// cannot implement interface methods implicitly. These explicit implementations map each
		/// interface call onto the hiding members above; without them, interface calls would
		/// resolve to the base class's mapping instead.
		/// </summary>
		IDOMText IDOMText.splitText(int offset)
		{
			return this.splitText(offset);
		}
		
		IDOMNode IDOMNode.insertBefore(IDOMNode newChild, IDOMNode refChild)
		{
			return this.insertBefore(newChild, refChild);
		}
		
		IDOMNode IDOMNode.replaceChild(IDOMNode newChild, IDOMNode oldChild)
		{
			return this.replaceChild(newChild, oldChild);
		}
		
		IDOMNode IDOMNode.removeChild(IDOMNode childNode)
		{
			return this.removeChild(childNode);
		}
		
		IDOMNode IDOMNode.appendChild(IDOMNode newChild)
		{
			return this.appendChild(newChild);
		}
		
		Borland.Delphi.WordBool IDOMNode.hasChildNodes()
		{
			return this.hasChildNodes();
		}
		
		IDOMNode IDOMNode.cloneNode(Borland.Delphi.WordBool deep)
		{
			return this.cloneNode(deep);
		}
		
		void IDOMNode.normalize()
		{
			this.normalize();
		}
		
		Borland.Delphi.WordBool IDOMNode.supports(string feature, string version)
		{
			return this.supports(feature, version);
		}
		
		/// <summary>
		/// IDOMCharacterData calls land on the forwarding members above, so their results match
		/// what TCLRDOMText gives for the same arguments.
		/// </summary>
		string IDOMCharacterData.substringData(int offset, int count)
		{
			return this.substringData(offset, count);
		}
		
		void IDOMCharacterData.appendData(string data)
		{
			this.appendData(data);
		}
		
		void IDOMCharacterData.insertData(int offset, string data)
		{
			this.insertData(offset, data);
		}
		
		void IDOMCharacterData.deleteData(int offset, int count)
		{
			this.deleteData(offset, count);
		}
		
		void IDOMCharacterData.replaceData(int offset, int count, string data)
		{
			this.replaceData(offset, count, data);
		}
		#endregion
		
	}
}
