/*
 * Declares read-only position data for the current parse point: column and line numbers, a public
 * id and a system id. Browsable(false) only hides these members from design-time property
 * browsers.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;
   using System.ComponentModel;

   [Guid ("796E7AC5-5AA2-4EFF-ACAD-3FAAF01A3288")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IVBSAXLocator
   {
      [Browsable (false)]
      int columnNumber
      {
         get;
      }

      [Browsable (false)]
      int lineNumber
      {
         get;
      }

      [Browsable (false)]
      string publicId
      {
         get;
      }

      [Browsable (false)]
      string systemId
      {
         get;
      }

   }
}
