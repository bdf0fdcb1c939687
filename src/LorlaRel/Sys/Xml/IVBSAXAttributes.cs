/*
 * Declares the read side of a COM attribute list: the length count and lookups of URI, local name,
 * qualified name, type and value. A caller can look these up by index or by name. The declaration
 * order defines the COM vtable slots, so the members must stay in this order.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;
   using System.ComponentModel;

   [Guid ("10DC0586-132B-4CAC-8BB3-DB00AC8B7EE0")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IVBSAXAttributes
   {
      [Browsable (false)]
      int length
      {
         get;
      }

      string getURI (int nIndex);
      string getLocalName (int nIndex);
      string getQName (int nIndex);
      int getIndexFromName ([In] string strURI, [In] string strLocalName);
      int getIndexFromQName ([In] string strQName);
      string getType (int nIndex);
      string getTypeFromName ([In] string strURI, [In] string strLocalName);
      string getTypeFromQName ([In] string strQName);
      string getValue (int nIndex);
      string getValueFromName ([In] string strURI, [In] string strLocalName);
      string getValueFromQName ([In] string strQName);
   }
}
