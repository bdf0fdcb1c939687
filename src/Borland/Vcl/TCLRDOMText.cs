/*
 * Wraps a .NET XML text node behind the IDOMText, IDOMCharacterData and IDOMNode interfaces.
 * Almost every member hides a TCLRDOMCharacterData member with new and forwards to it unchanged.
 * splitText is the one member with its own logic: it splits the underlying System.Xml.XmlText and
 * wraps the new node through ClrXmlDom.WrapNode. Explicit interface implementations at the end
 * route interface calls to these members, and the static constructor makes sure ClrXmlDom is
 * initialized first.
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
	public partial class TCLRDOMText : TCLRDOMCharacterData, IDOMText, IDOMNode, IDOMCharacterData
	{
		#region Property Accessors
		/// <summary>
		/// Accessors in this region return or set exactly what TCLRDOMCharacterData does; set_data
		/// changes the wrapped node's text, which get_data and get_length then report.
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
		
		/// <summary>
		/// Node identity, tree link and namespace accessors are forwarded unchanged, so a text node
		/// reports whatever the base reads from the wrapped XmlNode.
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
		#endregion
		
		#region Wrapped Methods
		
		/// <summary>
		/// Stores nothing of its own; ANode goes to the base, where it becomes the CLRNode that
		/// splitText casts.
		/// </summary>
		public TCLRDOMText(System.Xml.XmlNode ANode) : 
				base(ANode)
		{
		}
		
		/// <summary>
		/// Requires CLRNode to be a System.Xml.XmlText, or the cast throws InvalidCastException.
		/// XmlText.SplitText keeps the text before offset in this node and returns a new text node
		/// holding the rest, placed as the next sibling when there is a parent. For example, with
		/// data "abcdef" and offset 2, this node keeps "ab" and the returned wrapper holds "cdef".
		/// </summary>
		protected internal IDOMText splitText(System.Int32 offset)
		{
			IDOMText __result_ = default(IDOMText);
			__result_ = (IDOMText)Borland.Vcl.Units.ClrXmlDom.WrapNode(((System.Xml.XmlText) (CLRNode)).SplitText(offset));
			return __result_;
		}
		
		/// <summary>
		/// Character data editing members forward offsets, counts and strings unchanged; any range
		/// checks and exceptions come from the base.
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
		
		/// <summary>
		/// Tree editing members pass their arguments and results through untouched.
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
		
		#endregion
		
		#region De/Constructors
		/// <summary>
		/// RunClassConstructor runs ClrXmlDom's static constructor once if it has not already run.
		/// This ensures WrapNode, used by splitText, finds that class initialized.
		/// </summary>
		static TCLRDOMText()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ClrXmlDom).TypeHandle);
		}
		#endregion
		
		#region Explicit Interface , ExpliciteProperty
		/// <summary>
		/// Members are protected internal, so they cannot implement interface methods implicitly.
		/// These explicit implementations bind each re-listed interface method to the member above;
		/// without them, calls would resolve to the base class's mapping.
		/// </summary>
		IDOMText IDOMText.splitText(int offset)
		{
			return this.splitText(offset);
		}
		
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
		
		/// <summary>
		/// IDOMNode calls route to the forwarding members, so their results equal
		/// TCLRDOMCharacterData's for the same arguments.
		/// </summary>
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
		#endregion
	}
}
