/*
 * Declares one callback that maps a public id and a system id to an object returned as an OLE
 * variant.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;
   using Borland.Vcl;

   [Guid ("0C05D096-F45B-4ACA-AD1A-AA0BC25518DC")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IVBSAXEntityResolver
   {
      [return: OleVariant]
      object resolveEntity (ref string strPublicId, ref string strSystemId);
   }
}
