/*
 * Adapts a System.Xml.XmlCharacterData node to the IDOMCharacterData and IDOMNode interfaces. Tree
 * and naming operations pass unchanged to the TCLRDOMNode base. The data, length, substring,
 * append, insert, delete and replace operations cast the wrapped CLR node to XmlCharacterData and
 * call the matching framework member, so the wrapper keeps no text of its own and edits land in
 * the underlying XML tree. Each explicit interface member calls the same-named protected internal
 * method. The nested factory builds wrappers from XmlNode values, and its static constructor
 * publishes a shared Instance before forcing this class's and the ClrXmlDom unit's static setup.
 */
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Windows.Forms;
	using System.Xml;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	[TUnitName("Borland.Vcl.ClrXmlDom")]
	public class TCLRDOMCharacterData 
		: TCLRDOMNode
		, IDOMCharacterData
		, IDOMNode
	{
		/// <summary>
		/// Implemented explicitly, so this property is reachable only through an IDOMCharacterData
		/// reference. TCLRDOMComment does not re-declare it, so interface access on a comment
		/// wrapper also lands here.
		/// </summary>
		string IDOMCharacterData.data { get { return this.get_data(); } set { this.set_data(value); } }
		/// <summary>
		/// Read from the wrapped node on each access rather than cached, so it reflects edits made
		/// by any path: after appendData(" world") on "hello" it reports 11.
		/// </summary>
		int IDOMCharacterData.length { get { return this.get_length(); } }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal System.Xml.XmlCharacterData GetCharacterData()
		{
			// The cast through object is checked at run time. A wrapped node that is not
			// XmlCharacterData, such as an element, throws InvalidCastException here. A null
			// CLRNode comes back as null, and the data members using it then throw
			// NullReferenceException.
			return (System.Xml.XmlCharacterData)(object)(base.CLRNode);
		}

		[ComVisible(false), CLSCompliant(false)]
		public class CharacterDataFactory
			: TCLRDOMNode.NodeFactory
		{
			/// <summary>
			/// Shared factory created by the static constructor below. Subclass factories read it
			/// as their parent, so it has to be assigned before a subclass factory's constructor
			/// body reads it.
			/// </summary>
			static public TCLRDOMCharacterData.CharacterDataFactory Instance;
			
			// constructors
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CharacterDataFactory() : base()
			{
				// Records which wrapper class this factory produces. A subclass factory's
				// constructor runs after this one and overwrites the value.
				this.FInstanceTypeHandle = typeof( Borland.Vcl.TCLRDOMCharacterData ).TypeHandle;
				// Links one level up to the node factory's shared instance, so the factories form
				// a parent chain from the more specific kinds upward.
				this.FClassParent = (TCLRDOMNode.NodeFactory.NodeFactoryInstance);
			}
			
			// static constructor

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CharacterDataFactory() 
			{
				// Instance is assigned first, so it is already set while the class constructors
				// triggered on the next line run.
				TCLRDOMCharacterData.CharacterDataFactory.Instance = new Borland.Vcl.TCLRDOMCharacterData.CharacterDataFactory();
				// Forces TCLRDOMCharacterData's static constructor, which in turn forces the
				// ClrXmlDom unit's. Unit setup is therefore done once a factory exists, even
				// before any wrapper has been built.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.TCLRDOMCharacterData ).TypeHandle);
			}
			
			// methods
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateNode( System.Xml.XmlNode ANode )
			{
				// Each call makes a new wrapper, so two calls for the same XmlNode give two
				// distinct objects over one shared node. The node's kind is not checked here; a
				// mismatch only shows when a data member casts it.
				object a = (new Borland.Vcl.TCLRDOMCharacterData(ANode));
				return a;
			}
		}

		/// <summary>
		/// Typed view used by the data operations and hidden from design-time property browsers.
		/// Every read re-casts CLRNode, with the same failure cases as GetCharacterData.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.Xml.XmlCharacterData CLRCharacterData {[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]get{return (this.GetCharacterData());} }

		// constructors
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCLRDOMCharacterData()
		{
			// Using this class first runs the ClrXmlDom unit's static constructor, so unit-level
			// state is set up before any wrapper member executes.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.ClrXmlDom ).TypeHandle);
		}
		
		/// <summary>
		/// The node goes to the base constructor unchanged; this constructor adds no check of its
		/// own that it is character data.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCLRDOMCharacterData( System.Xml.XmlNode ANode ) : base(ANode)
		{
		}
		
		// methods
		
		// protected ansistring nodeName read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string get_nodeName()
		{
			// This accessor and the ones through get_localName forward to TCLRDOMNode unchanged,
			// so their results are exactly those of the base wrapper.
			return (base.get_nodeName());
		}
		
		// protected ansistring nodeValue read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string get_nodeValue()
		{
			return (base.get_nodeValue());
		}
		
		// protected ansistring nodeValue write accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void set_nodeValue( string value )
		{
			base.set_nodeValue(value);
		}

		// protected unsigned nodeType read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal ushort get_nodeType()
		{
			return (base.get_nodeType());
		}
		
		// protected IDOMNode parentNode read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode get_parentNode()
		{
			return (base.get_parentNode());
		}
		
		// protected IDOMNodeList childNodes read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNodeList get_childNodes()
		{
			return (base.get_childNodes());
		}
		
		// protected IDOMNode firstChild read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode get_firstChild()
		{
			return (base.get_firstChild());
		}
		
		// protected IDOMNode lastChild read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode get_lastChild()
		{
			return (base.get_lastChild());
		}
		
		// protected IDOMNode previousSibling read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode get_previousSibling()
		{
			return (base.get_previousSibling());
		}
		
		// protected IDOMNode nextSibling read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode get_nextSibling()
		{
			return (base.get_nextSibling());
		}
		
		// protected IDOMNamedNodeMap attributes read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNamedNodeMap get_attributes()
		{
			return (base.get_attributes());
		}
		
		// protected IDOMDocument ownerDocument read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMDocument get_ownerDocument()
		{
			return (base.get_ownerDocument());
		}
		
		// protected ansistring namespaceURI read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string get_namespaceURI()
		{
			return (base.get_namespaceURI());
		}
		
		// protected ansistring prefix read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string get_prefix()
		{
			return (base.get_prefix());
		}
		
		// protected ansistring localName read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string get_localName()
		{
			return (base.get_localName());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode insertBefore( [In] Borland.Vcl.IDOMNode newChild, [In] Borland.Vcl.IDOMNode refChild )
		{
			// Both arguments pass through unchanged; this layer adds no validation of newChild or
			// refChild.
			return (base.insertBefore(newChild, refChild));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Borland.Vcl.IDOMNode Borland.Vcl.IDOMNode.insertBefore( Borland.Vcl.IDOMNode newChild, Borland.Vcl.IDOMNode refChild )
		{
			// An explicit implementation cannot be called by its simple name, so this.insertBefore
			// binds to the protected internal method above. Interface callers therefore get the
			// same result as direct callers.
			return (this.insertBefore(newChild, refChild));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode replaceChild( [In] Borland.Vcl.IDOMNode newChild, [In] Borland.Vcl.IDOMNode oldChild )
		{
			return (base.replaceChild(newChild, oldChild));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Borland.Vcl.IDOMNode Borland.Vcl.IDOMNode.replaceChild( Borland.Vcl.IDOMNode newChild, Borland.Vcl.IDOMNode oldChild )
		{
			return (this.replaceChild(newChild, oldChild));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode removeChild( [In] Borland.Vcl.IDOMNode childNode )
		{
			return (base.removeChild(childNode));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Borland.Vcl.IDOMNode Borland.Vcl.IDOMNode.removeChild( Borland.Vcl.IDOMNode childNode )
		{
			return (this.removeChild(childNode));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode appendChild( [In] Borland.Vcl.IDOMNode newChild )
		{
			return (base.appendChild(newChild));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Borland.Vcl.IDOMNode Borland.Vcl.IDOMNode.appendChild( Borland.Vcl.IDOMNode newChild )
		{
			return (this.appendChild(newChild));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal WordBool hasChildNodes()
		{
			return (base.hasChildNodes());
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		WordBool Borland.Vcl.IDOMNode.hasChildNodes()
		{
			return (this.hasChildNodes());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.IDOMNode cloneNode( WordBool deep )
		{
			// The deep flag is forwarded as given, and the clone comes from the base
			// implementation.
			return (base.cloneNode(deep));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Borland.Vcl.IDOMNode Borland.Vcl.IDOMNode.cloneNode( WordBool deep )
		{
			return (this.cloneNode(deep));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void normalize()
		{
			base.normalize();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IDOMNode.normalize()
		{
			this.normalize();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal WordBool supports( [In] string feature, [In] string version )
		{
			return (base.supports(feature, version));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		WordBool Borland.Vcl.IDOMNode.supports( string feature, string version )
		{
			return (this.supports(feature, version));
		}
		
		// protected ansistring data read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string get_data()
		{
			// Reads the current text straight from the XmlCharacterData node, so it is never
			// stale; a text node holding "hello" returns "hello".
			return (this.CLRCharacterData.Data);
		}
		
		// protected ansistring data write accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void set_data( [In] string data )
		{
			// Replaces the node's whole text in place. The XmlNode object itself stays the same,
			// so every wrapper over it reads the new value.
			this.CLRCharacterData.Data = data;
		}
		
		// protected int length read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int get_length()
		{
			// Counts the characters of Data, so "hello" gives 5.
			return (this.CLRCharacterData.Length);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string substringData( int offset, int count )
		{
			// Offset and count are zero-based character positions: on "hello", substringData(1, 3)
			// gives "ell".
			return (this.CLRCharacterData.Substring(offset, count));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		string Borland.Vcl.IDOMCharacterData.substringData( int offset, int count )
		{
			// this.substringData binds statically to this class's method. If a subclass hides that
			// method, only calls through its own re-implemented interface member reach the hiding
			// version.
			return (this.substringData(offset, count));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void appendData( [In] string data )
		{
			// Adds text at the end: "hello" becomes "hello world" after appendData(" world").
			this.CLRCharacterData.AppendData(data);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IDOMCharacterData.appendData( string data )
		{
			this.appendData(data);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void insertData( int offset, [In] string data )
		{
			// Inserts before the character at offset: on "hello", offset 0 with ">" gives
			// ">hello", and offset 5 with "!" gives "hello!".
			this.CLRCharacterData.InsertData(offset, data);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IDOMCharacterData.insertData( int offset, string data )
		{
			this.insertData(offset, data);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void deleteData( int offset, int count )
		{
			// Removes count characters from offset: on "hello", deleteData(1, 3) leaves "ho".
			this.CLRCharacterData.DeleteData(offset, count);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IDOMCharacterData.deleteData( int offset, int count )
		{
			this.deleteData(offset, count);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void replaceData( int offset, int count, [In] string data )
		{
			// Acts as a delete of count characters at offset followed by an insert of data there:
			// on "hello", replaceData(0, 1, "J") gives "Jello".
			this.CLRCharacterData.ReplaceData(offset, count, data);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IDOMCharacterData.replaceData( int offset, int count, string data )
		{
			this.replaceData(offset, count, data);
		}
	}
}
