/*
 * Declares callbacks for notation and unparsed-entity declarations; each receives a name and
 * public and system ids as ref strings.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;

   [Guid ("24FB3297-302D-4620-BA39-3A732D850558")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IVBSAXDTDHandler
   {
      void notationDecl (ref string strName, ref string strPublicId, ref string strSystemId);
      void unparsedEntityDecl (ref string strName, ref string strPublicId, ref string strSystemId, ref string strNotationName);
   }
}
