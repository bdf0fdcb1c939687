/*
 * Declares error, fatal-error and warning callbacks. Each receives a locator for the position, the
 * message as a ref string and a numeric error code.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;

   [Guid ("D963D3FE-173C-4862-9095-B92F66995F52")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IVBSAXErrorHandler
   {
      void error ([In] IVBSAXLocator oLocator, ref string strErrorMessage, int nErrorCode);
      void fatalError ([In] IVBSAXLocator oLocator, ref string strErrorMessage, int nErrorCode);
      void ignorableWarning ([In] IVBSAXLocator oLocator, ref string strErrorMessage, int nErrorCode);
   }
}
