namespace Borland.Vcl
{
   using System ;
   using System.ComponentModel ;
   using System.Runtime.CompilerServices ;
   using System.Runtime.InteropServices ;
   using Borland.Delphi ;
   using System.Windows.Forms ;
   
   #region XML Support

   /// <summary>
   /// Methods bind by vtable slot, not by name, so the declaration order must match the native
   /// interface exactly. Reordering, inserting or dropping a method makes calls land on the wrong
   /// native function.
   /// </summary>
   [ComImport]
	[Guid("0002040F-0000-0000-C000-000000000046")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICreateTypeLib2
	{
		/// <summary>
		/// With PreserveSig, failures come back as the returned HRESULT instead of an exception, so
		/// every caller must check the result. A negative value means failure.
		/// </summary>
		[PreserveSig]
        [return: HRESULT]
        int CreateTypeInfo([MarshalAs(UnmanagedType.LPWStr)] string szName, UInt32 tkind, [Out] out ICreateTypeInfo ictinfo);

		[PreserveSig]
        [return: HRESULT]
        int SetName([MarshalAs(UnmanagedType.LPWStr)] string szName);

		[PreserveSig]
        [return: HRESULT]
        int SetVersion(UInt16 wMajorVerNum, UInt16 wMinorVerNum);

		/// <summary>
		/// LPStruct passes the Guid by pointer, which matches the native reference-to-GUID
		/// parameter.
		/// </summary>
		[PreserveSig]
        [return: HRESULT]
        int SetGuid([MarshalAs(UnmanagedType.LPStruct)] System.Guid guid);

		[PreserveSig]
        [return: HRESULT]
        int SetDocString([MarshalAs(UnmanagedType.LPWStr)] string szDoc);

		[PreserveSig]
        [return: HRESULT]
        int SetHelpFileName([MarshalAs(UnmanagedType.LPWStr)] string szHelpFileName);

		[PreserveSig]
        [return: HRESULT]
        int SetHelpContext(Int32 dwHelpContext);

		[PreserveSig]
        [return: HRESULT]
        int SetLcid(UInt32 lcid);

		[PreserveSig]
        [return: HRESULT]
        int SetLibFlags(Int32 uLibFlags);

		[PreserveSig]
        [return: HRESULT]
        int SaveAllChanges();

		[PreserveSig]
        [return: HRESULT]
        int DeleteTypeInfo([MarshalAs(UnmanagedType.LPWStr)] string szName);

		/// <summary>
		/// pVarVal points to an unmanaged VARIANT that the caller builds and keeps alive for the
		/// duration of the call.
		/// </summary>
		[PreserveSig]
        [return: HRESULT]
        int SetCustData([MarshalAs(UnmanagedType.LPStruct)] System.Guid guid, IntPtr pVarVal);

		[PreserveSig]
        [return: HRESULT]
        int SetHelpStringContext(Int32 dwHelpStringContext);

		[PreserveSig]
        [return: HRESULT]
        int SetHelpStringDll([MarshalAs(UnmanagedType.LPWStr)] string szFileName);
	}
	
   /// <summary>
	/// Interface for component's extended help.
   /// </summary>
   [Guid("B0FC9364-5F0E-11D3-A3B9-00C04F79AD3A")]
	public interface ICustomHelpViewer
	{
		string GetViewerName();
		// Reports back the name of the help viewer to display in the User Preference dialog box.
		int UnderstandsKeyword ([In] string HelpString);
		TStringList GetHelpStrings ([In] string HelpString);
		bool CanShowTableOfContents ();
		void ShowTableOfContents ();
		void ShowHelp ([In] string HelpString);
		void NotifyID ([In] int ViewerID);
		void SoftShutDown ();
		void ShutDown ();
	}

   /// <summary>
   /// Application instance interface. 
   /// </summary>
   [Guid("FAA0DF76-EC6A-48AA-9754-2D36DF815C0D")]
	public interface IDBApplication
	{
		void ProcessMessages();
	}
   
   [ ComImport,
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid("0C733A95-2A1C-11CE-ADE5-00AA0044773D") ]
	public interface IDBAsynchStatus
	{
      /// <summary>
      /// Vtable order matters here as in every ComImport interface below. The IntPtr parameters are
      /// unmanaged out-pointers that the caller supplies, or leaves as zero where the native
      /// contract allows it.
      /// </summary>
      [ PreserveSig][return: HRESULT] int Abort( uint HCHAPTER, uint eOperation );
      [ PreserveSig][return: HRESULT] int GetStatus( uint HCHAPTER, uint eOperation, IntPtr pulProgress, IntPtr pulProgressMax, IntPtr peAsynchPhase, IntPtr ppwszStatusText );
	}

   [ ComImport,
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid("0C733A7A-2A1C-11CE-ADE5-00AA0044773D") ]
	public interface IDBDataSourceAdmin
	{
      [ PreserveSig][return: HRESULT] int CreateDataSource( uint cPropertySets, IntPtr rgPropertySets, [ In,MarshalAs(UnmanagedType.IUnknown)] object punkOuter, [ MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [ MarshalAs(UnmanagedType.IUnknown)] out object ppDBSession );
      [ PreserveSig][return: HRESULT] int DestroyDataSource();
      /// <summary>
      /// The array returned through prgPropertyInfoSets is allocated by the provider, and the
      /// caller releases it.
      /// </summary>
      [ PreserveSig][return: HRESULT] int GetCreationProperties( uint cPropertyIDSets, IntPtr rgPropertyIDSets, IntPtr pcPropertyInfoSets, out IntPtr prgPropertyInfoSets, IntPtr ppDescBuffer );
      [ PreserveSig][return: HRESULT] int ModifyDataSource( uint cPropertySets, IntPtr rgPropertySets );
	}

   [ ComImport,
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid("0C733A89-2A1C-11CE-ADE5-00AA0044773D") ]
	public interface IDBInfo
	{
      [ PreserveSig][return: HRESULT] int GetKeywords( out IntPtr ppwszKeywords );
      [ PreserveSig][return: HRESULT] int GetLiteralInfo( uint cLiterals, IntPtr rgLiterals, ref uint pcLiteralInfo, out IntPtr prgLiteralInfo, out IntPtr ppCharBuffer );
	}

   [ ComImport,
    InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
    Guid("0C733A8B-2A1C-11CE-ADE5-00AA0044773D") ]
	public interface IDBInitialize
	{
      /// <summary>
      /// Data-source properties are set through IDBProperties before this call. Uninitialize
      /// returns the source to the uninitialized state.
      /// </summary>
      [ PreserveSig][return: HRESULT] int Initialize();
      [ PreserveSig][return: HRESULT] int Uninitialize();
	}

	[ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("2206CCB0-19C1-11D1-89E0-00C04FD7A829")]
	public interface IDBPromptInitialize
	{
      /// <summary>
      /// The object written back to DataSource is returned as the interface named by riid.
      /// </summary>
      [ PreserveSig][return: HRESULT] int PromptDataSource([ In, MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, [ THandle] IntPtr hWndParent, uint dwPromptOptions, uint cSourceTypeFilter, IntPtr rgSourceTypeFilter, [ MarshalAs(UnmanagedType.LPWStr)] string pszProviderFilter, [ MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [ MarshalAs(UnmanagedType.Interface)] ref object DataSource);
      /// <summary>
      /// The string returned through ppwszSelectedFile is allocated by the callee, and the caller
      /// owns it afterwards.
      /// </summary>
      [ PreserveSig][return: HRESULT] int PromptFileName([ THandle] IntPtr hWndParent, uint dwPromptOptions, [ MarshalAs(UnmanagedType.LPWStr)] string pwszInitialDirectory, string pwszInitialFile, ref IntPtr ppwszSelectedFile);
	}

	/// <summary>
	/// This shares its IID with IDBPromptInitialize, so either view can be obtained by casting the
	/// same object. Without PreserveSig, a failing HRESULT is thrown as a COMException, and that is
	/// the only difference between the two.
	/// </summary>
	[ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("2206CCB0-19C1-11D1-89E0-00C04FD7A829")]
	public interface IDBPromptInitializeSC
	{
      void PromptDataSource([ In, MarshalAs(UnmanagedType.IUnknown)] object pUnkOuter, [ THandle] IntPtr hWndParent, uint dwPromptOptions, uint cSourceTypeFilter, IntPtr rgSourceTypeFilter, [ MarshalAs(UnmanagedType.LPWStr)] string pszProviderFilter, [ MarshalAs(UnmanagedType.LPStruct)] System.Guid riid, [ MarshalAs(UnmanagedType.Interface)] ref object DataSource);
      void PromptFileName([ THandle] IntPtr hWndParent, uint dwPromptOptions, [ MarshalAs(UnmanagedType.LPWStr)] string pwszInitialDirectory, string pwszInitialFile, ref IntPtr ppwszSelectedFile);
	}

  [ ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("0C733A8A-2A1C-11CE-ADE5-00AA0044773D")]
	public interface IDBProperties
	{
      /// <summary>
      /// On return, pcPropertySets holds the number of entries in the provider-allocated array
      /// written to prgPropertySets.
      /// </summary>
      [ PreserveSig][return: HRESULT] int GetProperties( uint cPropertyIDSets, IntPtr rgPropertyIDSets, ref uint pcPropertySets, out IntPtr prgPropertySets );
      [ PreserveSig][return: HRESULT] int GetPropertyInfo( uint cPropertyIDSets, IntPtr rgPropertyIDSets, ref uint pcPropertyInfoSets, out IntPtr prgPropertyInfoSets, IntPtr ppDescBuffer );
      [ PreserveSig][return: HRESULT] int SetProperties( uint cPropertySets, IntPtr rgPropertySets );
	}

  /// <summary>
  /// This is the throwing counterpart of IDBProperties under the same IID. Its slot order must stay
  /// identical to that interface.
  /// </summary>
  [ ComImport,
	InterfaceType(ComInterfaceType.InterfaceIsIUnknown),
	Guid("0C733A8A-2A1C-11CE-ADE5-00AA0044773D")]
	public interface IDBPropertiesSC
	{
      void GetProperties( uint cPropertyIDSets, IntPtr rgPropertyIDSets, ref uint pcPropertySets, out IntPtr prgPropertySets );
      void GetPropertyInfo( uint cPropertyIDSets, IntPtr rgPropertyIDSets, ref uint pcPropertyInfoSets, out IntPtr prgPropertyInfoSets, IntPtr ppDescBuffer );
      void SetProperties( uint cPropertySets, IntPtr rgPropertySets );
	}

	[Guid("CC2448FB-B672-4BA2-93F7-77CBEDA815FE")]
	public interface IDBSession
	{
		void AddPassword ([In] string APassword);
		void RemovePassword ([In] string APassword);
		void RemoveAllPasswords ();
	}

 
	/// <summary>
	/// Because the enum is byte-backed, the values run 0 to 3 in declaration order. Inserting or
	/// reordering members changes the value each name maps to.
	/// </summary>
	public enum IDENTIFIEROption: byte {
		idKeepQuotes,
		idMixCase,
		idMakeLowerCase,
		idMakeUpperCase
	}

	[Guid("2BF4C0E4-096E-11D4-83DA-00C04F60B2DD")]
	public partial interface IDOMCharacterData: IDOMNode
	{
		string substringData (int offset, int count);
		void appendData ([In] string data);
		void insertData (int offset, [In] string data);
		void deleteData (int offset, int count);
		void replaceData (int offset, int count, [In] string data);
	}

	[Guid("2BF4C0F0-096E-11D4-83DA-00C04F60B2DD")]
	public partial interface IDOMDocument: IDOMNode
	{
		IDOMElement createElement ([In] string tagName);
		IDOMDocumentFragment createDocumentFragment ();
		IDOMText createTextNode ([In] string data);
		IDOMComment createComment ([In] string data);
		IDOMCDATASection createCDATASection ([In] string data);
		IDOMProcessingInstruction createProcessingInstruction ([In] string target, [In] string data);
		IDOMAttr createAttribute ([In] string name);
		IDOMEntityReference createEntityReference ([In] string name);
		IDOMNodeList getElementsByTagName ([In] string tagName);
		/// <summary>
		/// When deep is true, the whole subtree is imported, not just the node itself.
		/// </summary>
		IDOMNode importNode (IDOMNode importedNode, WordBool deep);
		IDOMElement createElementNS ([In] string namespaceURI, [In] string qualifiedName);
		IDOMAttr createAttributeNS ([In] string namespaceURI, [In] string qualifiedName);
		IDOMNodeList getElementsByTagNameNS ([In] string namespaceURI, [In] string localName);
		IDOMElement getElementById ([In] string elementId);
	}

	[Guid("2BF4C0E6-096E-11D4-83DA-00C04F60B2DD")]
	public partial interface IDOMElement: IDOMNode
	{
		string getAttribute ([In] string name);
		void setAttribute ([In] string name, [In] string value);
		void removeAttribute ([In] string name);
		IDOMAttr getAttributeNode ([In] string name);
		IDOMAttr setAttributeNode ([In] IDOMAttr newAttr);
		IDOMAttr removeAttributeNode ([In] IDOMAttr oldAttr);
		IDOMNodeList getElementsByTagName ([In] string name);
		string getAttributeNS ([In] string namespaceURI, [In] string localName);
		void setAttributeNS ([In] string namespaceURI, [In] string qulifiedName, [In] string value);
		void removeAttributeNS ([In] string namespaceURI, [In] string localName);
		IDOMAttr getAttributeNodeNS ([In] string namespaceURI, [In] string localName);
		IDOMAttr setAttributeNodeNS ([In] IDOMAttr newAttr);
		IDOMNodeList getElementsByTagNameNS ([In] string namespaceURI, [In] string localName);
		WordBool hasAttribute ([In] string name);
		WordBool hasAttributeNS ([In] string namespaceURI, [In] string localName);
	}

	[Guid("2BF4C0E0-096E-11D4-83DA-00C04F60B2DD")]
	public interface IDOMImplementation
	{
		WordBool hasFeature ([In] string feature, [In] string version);
		IDOMDocumentType createDocumentType ([In] string qualifiedName, [In] string publicId, [In] string systemId);
		IDOMDocument createDocument ([In] string namespaceURI, [In] string qualifiedName, IDOMDocumentType doctype);
	}

	[Guid("2BF4C0E3-096E-11D4-83DA-00C04F60B2DD")]
	public partial interface IDOMNamedNodeMap
	{
		IDOMNode getNamedItem ([In] string name);
		IDOMNode setNamedItem ([In] IDOMNode arg);
		IDOMNode removeNamedItem ([In] string name);
		IDOMNode getNamedItemNS ([In] string namespaceURI, [In] string localName);
		IDOMNode setNamedItemNS ([In] IDOMNode arg);
		IDOMNode removeNamedItemNS ([In] string namespaceURI, [In] string localName);
	}

	[Guid("2BF4C0E1-096E-11D4-83DA-00C04F60B2DD")]
	public partial interface IDOMNode
	{
		IDOMNode insertBefore ([In] IDOMNode newChild, [In] IDOMNode refChild);
		IDOMNode replaceChild ([In] IDOMNode newChild, [In] IDOMNode oldChild);
		IDOMNode removeChild ([In] IDOMNode childNode);
		IDOMNode appendChild ([In] IDOMNode newChild);
		WordBool hasChildNodes ();
		IDOMNode cloneNode (WordBool deep);
		void normalize ();
		WordBool supports ([In] string feature, [In] string version);
	}

	[Guid("B06BFFDD-337B-48DA-980B-6F7AA8ADE85C")]
	public partial interface IDOMNodeEx: IDOMNode
	{
		/// <summary>
		/// The result is written into the supplied output document rather than returned.
		/// </summary>
		void transformNode ([In] IDOMNode stylesheet, [In] IDOMDocument output);
	}

	[Guid("2A3602E0-2B39-11D4-83DA-00C04F60B2DD")]
	public interface IDOMNodeSelect
	{
		IDOMNode selectNode ([In] string nodePath);
		IDOMNodeList selectNodes ([In] string nodePath);
	}

	[Guid("2BF4C0F2-096E-11D4-83DA-00C04F60B2DD")]
	public partial interface IDOMParseError
	{
		/// <summary>
		/// Browsable(false) keeps these members out of design-time property lists.
		/// </summary>
		[Browsable(false)] int linePos
		{get;}

		[Browsable(false)] int filePos
		{get;}
	}

	/// <summary>
	/// loadFromStream and saveToStream each have two overloads: one takes a VCL TStream and the
	/// other a System.IO.Stream. Overload resolution depends on the argument's static type.
	/// </summary>
	[Guid("2BF4C0F1-096E-11D4-83DA-00C04F60B2DD")]
   public partial interface IDOMPersist
	{
		/// <summary>
		/// This reports the progress of an asynchronous load. Completion is signalled through the
		/// handler registered with set_OnAsyncLoad.
		/// </summary>
		int asyncLoadState ();
		WordBool load ([OleVariant] Object source);
		WordBool loadFromStream ([In] TStream stream);
		WordBool loadxml ([In] string Value);
		void save ([OleVariant] Object destination);
		void saveToStream ([In] TStream stream);
		void set_OnAsyncLoad ([In] Object Sender, TAsyncEventHandler EventHandler);
        WordBool loadFromStream([In] System.IO.Stream stream);
        void saveToStream([In] System.IO.Stream stream);
   }

	[Guid("2BF4C0E7-096E-11D4-83DA-00C04F60B2DD")]
	public interface IDOMText: IDOMCharacterData
	{
		IDOMText splitText (int offset);
	}

	[Guid("2BF4C0F4-096E-11D4-83DA-00C04F60B2DD")]
	public interface IDOMXSLProcessor
	{
		/// <summary>
		/// input and output are marshalled as OLE variants, so any value a variant can carry may be
		/// assigned.
		/// </summary>
		[Browsable(false), OleVariant] Object input
		{
			[return: OleVariant]get;
			[param: OleVariant, In]set;
		}

		[Browsable(false), OleVariant] Object output
		{
			[return: OleVariant]get;
			[param: OleVariant, In]set;
		}

		[Browsable(false)] IDOMNode stylesheet
		{
			get;
		}
		
		/// <summary>
		/// Parameters are presumably applied by the next transform call. reset clears the processor
		/// state between runs.
		/// </summary>
		void setParameter ([In] string Name, [OleVariant] Object Value, [In] string namespaceURI);
		void reset ();
		WordBool transform ();
	}
   #endregion
}
