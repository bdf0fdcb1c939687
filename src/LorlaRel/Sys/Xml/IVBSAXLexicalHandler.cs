/*
 * Declares callbacks that mark the start and end of DTDs, entities and CDATA sections, plus one
 * for comments; names and ids arrive as ref strings.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;

   [Guid ("032AAC35-8C0E-4D9D-979F-E3B702935576")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IVBSAXLexicalHandler
   {
      void startDTD (ref string strName, ref string strPublicId, ref string strSystemId);
      void endDTD ();
      void startEntity (ref string strName);
      void endEntity (ref string strName);
      void startCDATA ();
      void endCDATA ();
      void comment (ref string strChars);
   }
}
