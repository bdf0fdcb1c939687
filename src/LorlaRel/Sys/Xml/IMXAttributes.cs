/*
 * Declares a COM dual interface that builds and edits an attribute list. Callers can add an
 * attribute, copy one in from a variant by index, clear the list, remove an entry, or set any
 * single part of an entry by index. Because of ComImport and the Guid, the runtime binds this
 * interface to existing COM objects by that interface id. The member order fixes the vtable slots,
 * so members must not be reordered or inserted.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;
   using Borland.Vcl;

   [Guid ("F10D27CC-3EC0-415C-8ED8-77AB1C5E7262")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IMXAttributes
   {
      void addAttribute ([In] string strURI, [In] string strLocalName, [In] string strQName, [In] string strType, [In] string strValue);
      void addAttributeFromIndex ([OleVariant] object varAtts, int nIndex);
      void clear ();
      void removeAttribute (int nIndex);
      void setAttribute (int nIndex, [In] string strURI, [In] string strLocalName, [In] string strQName, [In] string strType, [In] string strValue);
      void setAttributes ([OleVariant] object varAtts);
      void setLocalName (int nIndex, [In] string strLocalName);
      void setQName (int nIndex, [In] string strQName);
      void setType (int nIndex, [In] string strType);
      void setURI (int nIndex, [In] string strURI);
      void setValue (int nIndex, [In] string strValue);
   }
}
