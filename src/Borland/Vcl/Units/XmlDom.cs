namespace Borland.Vcl.Units
{
	using System;
	using System.Windows.Forms;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using sysu = Borland.Delphi.Units.System;
	using xmlc = Borland.Vcl.Units.XmlConst;
	using clrd = Borland.Vcl.Units.ClrXmlDom;
	
	
    /// <summary>
    /// Shared registry of DOM vendors plus helpers for prefixed node names and case-insensitive
    /// namespace comparison.
    /// </summary>
    public sealed class XmlDom
	{
		public const double DOMWrapperVersion = 1.3;
		public const System.Byte ELEMENT_NODE = 1;
		public const System.Byte ATTRIBUTE_NODE = 2;
		public const System.Byte TEXT_NODE = 3;
		public const System.Byte CDATA_SECTION_NODE = 4;
		public const System.Byte ENTITY_REFERENCE_NODE = 5;
		public const System.Byte ENTITY_NODE = 6;
		public const System.Byte PROCESSING_INSTRUCTION_NODE = 7;
		public const System.Byte COMMENT_NODE = 8;
		public const System.Byte DOCUMENT_NODE = 9;
		public const System.Byte DOCUMENT_TYPE_NODE = 10;
		public const System.Byte DOCUMENT_FRAGMENT_NODE = 11;
		public const System.Byte NOTATION_NODE = 12;
		public const System.Byte INDEX_SIZE_ERR = 1;
		public const System.Byte DOMSTRING_SIZE_ERR = 2;
		public const System.Byte HIERARCHY_REQUEST_ERR = 3;
		public const System.Byte WRONG_DOCUMENT_ERR = 4;
		public const System.Byte INVALID_CHARACTER_ERR = 5;
		public const System.Byte NO_DATA_ALLOWED_ERR = 6;
		public const System.Byte NO_MODIFICATION_ALLOWED_ERR = 7;
		public const System.Byte NOT_FOUND_ERR = 8;
		public const System.Byte NOT_SUPPORTED_ERR = 9;
		public const System.Byte INUSE_ATTRIBUTE_ERR = 10;
		public const System.Byte INVALID_STATE_ERR = 11;
		public const System.Byte SYNTAX_ERR = 12;
		public const System.Byte INVALID_MODIFICATION_ERR = 13;
		public const System.Byte NAMESPACE_ERR = 14;
		public const System.Byte INVALID_ACCESS_ERR = 15;
		public const char NSDelim = (':');
		public const string SXML = "xml";
		public const string SVersion = "version";
		public const string SEncoding = "encoding";
		public const string SStandalone = "standalone";
		public const string SXMLNS = "xmlns";
		public const string SHttp = "http:/";
		public const string SXMLNamespaceURI = "http://www.w3.org/2000/xmlns/";
		public const string SXMLPrefixNamespaceURI = "http://www.w3.org/XML/1998/namespace";
		public static string DefaultDOMVendor;
		public static TDOMVendorList DOMVendors;
		/// <summary>
		/// Forces the dependent units' static constructors to run first, then registers
		/// Finalization as an exit procedure so the vendor list is freed at shutdown.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)] static XmlDom()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ComInterop.OleNativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlConst).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ClrXmlDom).TypeHandle);
			sysu.AddFinalizeHandler(new _FinalizeHandler(Finalization));
			InitializeDom();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static bool IsPrefixed([In] string AName)
		{
			bool result;
			// The separator comes from a resource string, and Pos is 1-based, so any result above
			// zero means it occurs somewhere in the name.
			result = sysu.Pos(Strings.ResourceStrings.ResolveString(792752), AName) > 0;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static string ExtractLocalName([In] string AName)
		{
			int P = sysu.Pos(Strings.ResourceStrings.ResolveString(792758), AName);
			string result;
			if (P > 0)
			{
				// Copies everything after the first separator. With P = 4, the copy starts at
				// character 5 and runs to the end; int.MaxValue just means "to the end of the
				// string".
				result = sysu.CopyStringPart(AName, P + 1, int.MaxValue);
			}
			else
			{
				result = AName;
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static string ExtractPrefix([In] string AName)
		{
			int P = sysu.Pos(Strings.ResourceStrings.ResolveString(792764), AName);
			string result;
			if (P > 0)
			{
				// Takes the P - 1 characters before the first separator. A name without a
				// separator has an empty prefix.
				result = sysu.CopyStringPart(AName, 1, P - 1);
			}
			else
			{
				result = "";
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static string MakeNodeName([In] string Prefix, [In] string LocalName)
		{
			string result;
			// A null or empty prefix gives the bare local name, so no leading separator is ever
			// produced.
			if (!string.IsNullOrEmpty(Prefix))
			{
				result = Prefix + Strings.ResourceStrings.ResolveString(792770) + LocalName;
			}
			else
			{
				result = LocalName;
			}
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static bool SameNamespace([In] IDOMNode Node,[In] string namespaceURI)
		{
			bool Result;
			// CompareText ignores case, so namespace URIs that differ only in letter case count as
			// the same.
			bool same = SysUtils.CompareText(Node.namespaceURI, namespaceURI) == 0;
			Result = same;
			return Result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static bool SameNamespace([In] string URI1,[In] string URI2)
		{
			return SysUtils.CompareText(URI1, URI2) == 0;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static bool NodeMatches([In] IDOMNode Node,[In] string TagName,[In] string NamespaceURI)
		{
			System.Boolean matches;
			bool result;
			// An empty NamespaceURI skips the namespace check altogether. The tag must then equal
			// either the qualified nodeName or the localName, so both "p:item" and "item" match a
			// node named "p:item".
			if ((!string.IsNullOrEmpty(NamespaceURI) && !SameNamespace(Node, NamespaceURI)) || ((!(Node.nodeName == TagName)) && !(Node.localName == TagName))) matches = false; else matches = true;
			result = matches;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static IDOMNodeEx GetDOMNodeEx([In] IDOMNode Node)
		{
			IDOMNodeEx result;
			object nodeEx;
			// Throws a DOMException if the node does not support IDOMNodeEx, so the result is
			// never null for a non-null node.
			if (!SysUtils.Supports(Node, typeof(IDOMNodeEx).TypeHandle, out nodeEx)) throw new DOMException(sysu.LoadResStringForType(typeof(XmlConst), Strings.ResourceStrings.ResolveString(792776)));
			result = nodeEx as IDOMNodeEx;
			return result;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] internal static TDOMVendorList GetVendorList()
		{
			// Creates the list lazily, so registering works even before anything else has touched
			// DOMVendors.
			if (DOMVendors == null) DOMVendors = new TDOMVendorList();
			return DOMVendors;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static void RegisterDOMVendor([In] TDOMVendor Vendor)
		{
			GetVendorList().Add(Vendor);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static void UnRegisterDOMVendor([In] TDOMVendor Vendor)
		{
			// Does not create the list just to remove from it; once Finalization has set
			// DOMVendors to null, unregistering does nothing.
			if (DOMVendors != null) GetVendorList().Remove(Vendor);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static TDOMVendor GetDOMVendor(string VendorDesc)
		{
			// An empty name falls back to DefaultDOMVendor. If that is empty too, the first
			// registered vendor is used.
			if (string.IsNullOrEmpty(VendorDesc)) VendorDesc = DefaultDOMVendor;
			TDOMVendor vendor;
			if (string.IsNullOrEmpty(VendorDesc) && (GetVendorList().Count() > 0))
			{
				vendor = GetVendorList()[0];
			}
			else
			{
				vendor = GetVendorList().Find(VendorDesc);
			}
			// Throws instead of returning null when no vendor matches, or when none is registered
			// at all.
			if (vendor == null) throw ExceptionHelper.CreateFmt(sysu.GetClassInfo(typeof(System.Exception).TypeHandle), sysu.LoadResStringForType(typeof(XmlConst), Strings.ResourceStrings.ResolveString(792846)), new object[] { VendorDesc });
			return vendor;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static IDOMImplementation GetDOM([In] [DefaultParameterValue("")] string VendorDesc)
		{
			return GetDOMVendor(VendorDesc).DOMImplementation();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static void DOMVendorNotSupported([In] string PropOrMethod,[In] string VendorName)
		{
			throw DOMException.CreateFmt(DOMException.DOMExceptionMetaclass.Instance, sysu.LoadResStringForType(typeof(XmlConst), Strings.ResourceStrings.ResolveString(792932)), new object[] { PropOrMethod, VendorName });
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static void Finalization()
		{
			// FreeAndNil needs a ref object, so the list is passed through a local variable and
			// the nulled value is written back.
			object vendors = DOMVendors;
			SysUtils.FreeAndNil(ref vendors);
			DOMVendors = vendors as TDOMVendorList;
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)] public static void InitializeDom()
		{
		}
	}
}
