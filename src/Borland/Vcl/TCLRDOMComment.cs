/*
 * Specialises the character-data wrapper under the IDOMComment interface without adding behaviour:
 * every data and node method here forwards to TCLRDOMCharacterData. Because IDOMNode and
 * IDOMCharacterData are listed again and their methods implemented explicitly, interface calls on
 * this type are re-mapped to these members. From here they pass down through the base layers. The
 * data and length interface properties are not re-declared, so interface access to them still uses
 * TCLRDOMCharacterData's implementation. The nested factory creates these wrappers from XmlNode
 * values and chains to the character-data factory as its parent.
 */
namespace Borland.Vcl
{
	using System;
	using System.Windows.Forms;
	using System.Xml;
	using System.Runtime.InteropServices;
	using Borland.Delphi;

	[TUnitName("Borland.Vcl.ClrXmlDom")]
	public class TCLRDOMComment 
		: TCLRDOMCharacterData
		, IDOMComment
		, IDOMNode
		, IDOMCharacterData
	{
		[System.CLSCompliant(false)]
		[ComVisible(false)]
		public class CommentFactory
			: TCLRDOMCharacterData.CharacterDataFactory
		{
			/// <summary>
			/// Shared CommentFactory built by the static constructor below. Read it under this
			/// name, because the inherited Instance field still holds the CharacterDataFactory.
			/// </summary>
			static public TCLRDOMComment.CommentFactory Instance121;
			
			// constructors
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CommentFactory() : base()
			{
				// base() has already set the type handle to TCLRDOMCharacterData and the parent to
				// the node factory. These two assignments overwrite both, so this factory produces
				// TCLRDOMComment and links one level up to CharacterDataFactory.
				this.FInstanceTypeHandle = typeof( Borland.Vcl.TCLRDOMComment ).TypeHandle;
				// Reading CharacterDataFactory.Instance runs that class's static constructor first
				// if it has not yet run, so the parent's shared factory is normally assigned by
				// this point.
				this.FClassParent = (TCLRDOMCharacterData.CharacterDataFactory.Instance);
			}
			
			// static constructor

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CommentFactory() 
			{
				// Assigned before the next line, so Instance121 is already set while
				// TCLRDOMComment's and the unit's static setup run.
				TCLRDOMComment.CommentFactory.Instance121 = new Borland.Vcl.TCLRDOMComment.CommentFactory();
				// Forces TCLRDOMComment's static constructor, which in turn forces the ClrXmlDom
				// unit's.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.TCLRDOMComment ).TypeHandle);
			}
			
			// methods
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateNode( System.Xml.XmlNode ANode )
			{
				// Each call makes a new wrapper, returned as object. The node's kind is not
				// checked here, so a node that is not XmlCharacterData fails only when a data
				// member casts it.
				object a = (new Borland.Vcl.TCLRDOMComment(ANode));
				return a;
			}
		}
		
		// constructors
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCLRDOMComment()
		{
			// Using this class first runs the ClrXmlDom unit's static constructor, as the base
			// class also does.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof( Borland.Vcl.Units.ClrXmlDom ).TypeHandle);
		}
		
		/// <summary>
		/// The node passes through TCLRDOMCharacterData to TCLRDOMNode; no check is made here that
		/// it is a comment.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TCLRDOMComment( System.Xml.XmlNode ANode ) : base(ANode)
		{
		}
		
		// methods
		
		// protected ansistring data read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string get_data()
		{
			// Forwards to TCLRDOMCharacterData.get_data, which reads the node's Data live.
			// IDOMCharacterData.data calls on this type reach the base's explicit property
			// instead, with the same result.
			return (base.get_data());
		}
		
		// protected ansistring data write accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void set_data( [In] string data )
		{
			// Replaces the whole comment text through the base, so a comment holding "old" reads
			// "new" after set_data("new").
			base.set_data(data);
		}
		
		// protected int length read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int get_length()
		{
			// Read live through the base: a comment holding "note" reports 4.
			return (base.get_length());
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string substringData( int offset, int count )
		{
			// Same zero-based offsets as the base: on a comment holding "abc", substringData(1, 2)
			// gives "bc".
			return (base.substringData(offset, count));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		string Borland.Vcl.IDOMCharacterData.substringData( int offset, int count )
		{
			// Because this class re-implements IDOMCharacterData, interface calls land here, then
			// in the member above, then in the base method. The base's own explicit member is
			// bypassed for a TCLRDOMComment.
			return (this.substringData(offset, count));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void appendData( [In] string data )
		{
			// Appends through the base: "note" becomes "notes" after appendData("s").
			base.appendData(data);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IDOMCharacterData.appendData( string data )
		{
			this.appendData(data);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void insertData( int offset, [In] string data )
		{
			// Inserts through the base: on "note", insertData(0, "a ") gives "a note".
			base.insertData(offset, data);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IDOMCharacterData.insertData( int offset, string data )
		{
			this.insertData(offset, data);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void deleteData( int offset, int count )
		{
			// Deletes through the base: on "notes", deleteData(4, 1) leaves "note".
			base.deleteData(offset, count);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IDOMCharacterData.deleteData( int offset, int count )
		{
			this.deleteData(offset, count);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void replaceData( int offset, int count, [In] string data )
		{
			// Replaces through the base: on "note", replaceData(0, 1, "v") gives "vote".
			base.replaceData(offset, count, data);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		void Borland.Vcl.IDOMCharacterData.replaceData( int offset, int count, string data )
		{
			this.replaceData(offset, count, data);
		}

		// protected ansistring nodeName read accessor
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string get_nodeName()
		{
			// This accessor and the rest through get_localName forward to TCLRDOMCharacterData,
			// which forwards to TCLRDOMNode, so results match the base wrapper's.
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
			// The child-manipulation methods pass their arguments down two base layers unchanged;
			// this class adds no checks of its own.
			return (base.insertBefore(newChild, refChild));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		Borland.Vcl.IDOMNode Borland.Vcl.IDOMNode.insertBefore( Borland.Vcl.IDOMNode newChild, Borland.Vcl.IDOMNode refChild )
		{
			// IDOMNode is listed again on this class, so interface calls on a comment wrapper
			// reach this explicit member rather than the base class's. They then go through the
			// protected internal method above.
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
			// The deep flag is forwarded as given, and the clone comes from the base chain.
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
			// Forwards down both base layers with no work at this level.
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
			// The feature and version strings are passed through unchanged, and the answer comes
			// from TCLRDOMNode.
			return (base.supports(feature, version));
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		WordBool Borland.Vcl.IDOMNode.supports( string feature, string version )
		{
			return (this.supports(feature, version));
		}
	}
}
