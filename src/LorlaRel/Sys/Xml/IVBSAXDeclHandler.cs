/*
 * Declares callbacks for element, attribute, internal-entity and external-entity declarations,
 * each receiving its parts as ref strings. Member order fixes the COM vtable slots.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;

   [Guid ("E8917260-7579-4BE1-B5DD-7AFBFA6F077B")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IVBSAXDeclHandler
   {
      void elementDecl (ref string strName, ref string strModel);
      void attributeDecl (ref string strElementName, ref string strAttributeName, ref string strType, ref string strValueDefault, ref string strValue);
      void internalEntityDecl (ref string strName, ref string strValue);
      void externalEntityDecl (ref string strName, ref string strPublicId, ref string strSystemId);
   }
}
