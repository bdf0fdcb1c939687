namespace LorlaRel.Sys.Xml.Units {
   /// <summary>
   /// Global constants used with the MSXML SAX and node interfaces.
   /// </summary>
   public sealed class XmlConstants
   {
      /// <summary>
      /// Major version of Microsoft XML technology components that deploy the MSXML2 namespace.
      /// </summary>
      public const byte          MSXML2MajorVersion= 3 ;

      /// <summary>
      /// Minor version of Microsoft XML technology components that deploy the MSXML2 namespace.
      /// </summary>
      public const byte          MSXML2MinorVersion = 0 ;

      /// <summary>
      /// Class identifier of SAXXMLReader
      /// </summary>
      public const string        CLASS_SAXXMLReader= "{079AA557-4A18-424A-8EEE-E39F0A8D41B9}" ;

      /// <summary>
      /// Class identifier of SAXAttributes
      /// </summary>
      public const string        CLASS_SAXAttributes= "{4DD441AD-526D-4A77-9F1B-9841ED802FB0}" ;

      // Ordinal node types.
      /// <summary>
      /// Nothing.
      /// </summary>
      public const byte          NODE_INVALID = 0 ; // Nothing
      /// <summary>
      /// For XML like "&lt;element&gt;"
      /// </summary>
      public const byte          NODE_ELEMENT = 1; // For XML like "<element>"
      /// <summary>
      /// For XML like "attr=value" inside tags
      /// </summary>
      public const byte          NODE_ATTRIBUTE = 2 ;
      /// <summary>
      /// For XML like "&lt;element&gt;text data&lt;/element&gt;", the "text data"
      /// </summary>
      public const byte          NODE_TEXT = 3 ;
      /// <summary>
      /// For XML like "&lt;![CDATA[foo]]&gt;"
      /// </summary>
      public const byte          NODE_CDATA_SECTION = 4; 
      /// <summary>
      /// For XML like "&amp;reference;"
      /// </summary>
      public const byte          NODE_ENTITY_REFERENCE = 5 ; 
      /// <summary>
      /// For XML like "&lt;!ENTITY...&gt;"
      /// </summary>
      public const byte          NODE_ENTITY = 6 ; 
      /// <summary>
      /// For XML like "&lt;?target data?&gt;"
      /// </summary>
      public const byte          NODE_PROCESSING_INSTRUCTION = 7;
      /// <summary>
      /// For XML like "&lt;!-- data --&gt;"
      /// </summary>
      public const byte          NODE_COMMENT = 8 ; 
      /// <summary>
      /// The document object that, as the root of the document tree, provides access to the entire XML document.
      /// </summary>
      public const byte          NODE_DOCUMENT = 9 ; 
      /// <summary>
      /// document type declaration
      /// </summary>
      public const byte          NODE_DOCUMENT_TYPE = 10 ;
      /// <summary>
      /// Node to easily manipulate a subset of a document's nodes.
      /// </summary>
      public const byte          NODE_DOCUMENT_FRAGMENT = 11;
      /// <summary>
      /// A notation declared in the document type declaration.
      /// </summary>
      public const byte          NODE_NOTATION = 12 ; 

      /// <summary>
      /// element
      /// </summary>
      public const byte          XMLELEMTYPE_ELEMENT = 0 ;
      /// <summary>
      /// text node
      /// </summary>
      public const byte          XMLELEMTYPE_TEXT = 1 ;
      /// <summary>
      /// comment
      /// </summary>
      public const byte          XMLELEMTYPE_COMMENT= 2;
      /// <summary>
      /// document type
      /// </summary>
      public const byte          XMLELEMTYPE_DOCUMENT = 3 ;
      /// <summary>
      /// dtd
      /// </summary>
      public const byte          XMLELEMTYPE_DTD= 4 ;
      /// <summary>
      /// Processing instruction, for XML like "&lt;?target data?&gt;".
      /// </summary>
      public const byte          XMLELEMTYPE_PI = 5 ;
      /// <summary>
      /// other kind, not element or attribute
      /// </summary>
      public const byte          XMLELEMTYPE_OTHER = 6 ;
      /// <summary>
      /// Code page for parsing URLs and path component.
      /// </summary>
      public const byte          SXH_OPTION_URL_CODEPAGE = 0; 
      /// <summary>
      /// Decode %[xx][xx] sequences and convert to UTF-8 before sending the request.
      /// </summary>
      public const byte          SXH_OPTION_ESCAPE_PERCENT_IN_URL = 1 ; 
      /// <summary>
      /// Ignore errors specified by the dwOption values.
      /// </summary>
      public const byte          SXH_OPTION_IGNORE_SERVER_SSL_CERT_ERROR_FLAGS = 2 ; 
      /// <summary>
      /// Select client certificate doing SSL client authentication.
      /// </summary>
      public const byte          SXH_OPTION_SELECT_CLIENT_SSL_CERT = 3 ;
      /// <summary>
      /// Ignore server certificate errors due to unknown certificate authority.
      /// </summary>
      public const ushort        SXH_SERVER_CERT_IGNORE_UNKNOWN_CA = 0x0100; 
      /// <summary>
      /// Ignore server certificate errors due to wrong certification usage.
      /// </summary>
      public const ushort        SXH_SERVER_CERT_IGNORE_WRONG_USAGE= 0x0200;
      /// <summary>
      /// Ignore server certificate errors due to invalid certificate common name.
      /// </summary>
      public const ushort        SXH_SERVER_CERT_IGNORE_CERT_CN_INVALID= 0x1000 ;
      /// <summary>
      /// Ignore server certificate errors due to invalid certificate date.
      /// </summary>
      public const ushort        SXH_SERVER_CERT_IGNORE_CERT_DATE_INVALID= 0x2000;
      /// <summary>
      /// Convenience constant to use all of the above constants.
      /// </summary>
      public const ushort        SXH_SERVER_CERT_IGNORE_ALL_SERVER_ERRORS = 0x3300 ; 

      static XmlConstants()
      {
         InitializeMsxml();
      }

      public static void InitializeMsxml()
      {
      }
   }

}
