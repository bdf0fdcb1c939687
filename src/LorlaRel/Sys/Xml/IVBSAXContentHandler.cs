/*
 * Declares the callback interface that a SAX-style reader drives during a parse. It covers
 * document start and end, prefix mappings, elements with their attribute list, character data,
 * ignorable whitespace, processing instructions and skipped entities. Strings arrive by ref, so
 * they are marshaled in both directions. Member order fixes the COM vtable, including the leading
 * locator setter.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;

   [Guid ("2ED7290A-4DD5-4B46-BB26-4E4155E77FAA")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IVBSAXContentHandler
   {
      void _Set_documentLocator ([In] IVBSAXLocator Param1);

      void startDocument ();
      void endDocument ();
      void startPrefixMapping (ref string strPrefix, ref string strURI);
      void endPrefixMapping (ref string strPrefix);
      void startElement (ref string strNamespaceURI, ref string strLocalName, ref string strQName, [In] IVBSAXAttributes oAttributes);
      void endElement (ref string strNamespaceURI, ref string strLocalName, ref string strQName);
      void characters (ref string strChars);
      void ignorableWhitespace (ref string strChars);
      void processingInstruction (ref string strTarget, ref string strData);
      void skippedEntity (ref string strName);
   }
}
