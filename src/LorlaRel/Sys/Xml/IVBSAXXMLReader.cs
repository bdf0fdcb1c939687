/*
 * Declares the COM parser driver. It gets and puts features and properties by name, and exposes
 * slots for the entity resolver, content, DTD and error handlers. It also holds two base URLs and
 * offers two parse entry points. Handlers are assigned through these properties before parse or
 * parseURL runs, so the reader has targets for the events it raises.
 */
namespace LorlaRel.Sys.Xml
{
   using System;
   using System.Runtime.InteropServices;
   using System.ComponentModel;
   using Borland.Vcl;
   using Borland.Delphi;

   [Guid ("8C033CAA-6CD6-4F73-B728-4531AF74945F")]
   [InterfaceType (ComInterfaceType.InterfaceIsDual)]
   [ComImport]
   public interface IVBSAXXMLReader
   {
      /// <summary>
      /// WordBool is the 16-bit boolean matching COM's variant boolean, so feature flags keep that
      /// width across the boundary.
      /// </summary>
      WordBool getFeature ([In] string strName);
      void putFeature ([In] string strName, WordBool fValue);
      [return: OleVariant]
      object getProperty ([In] string strName);
      void putProperty ([In] string strName, [OleVariant] object varValue);

      [Browsable (false)]
      IVBSAXEntityResolver entityResolver
      {
         get;
         [param: In] set;
      }

      [Browsable (false)]
      IVBSAXContentHandler contentHandler
      {
         get;
         [param: In] set;
      }

      [Browsable (false)]
      IVBSAXDTDHandler dtdHandler
      {
         get;
         [param: In] set;
      }

      [Browsable (false)]
      IVBSAXErrorHandler errorHandler
      {
         get;
         [param: In] set;
      }

      [Browsable (false)]
      string baseURL
      {
         get;
         [param: In] set;
      }

      [Browsable (false)]
      string secureBaseURL
      {
         get;
         [param: In] set;
      }

      /// <summary>
      /// varInput crosses as a variant, so one method takes whatever input form the reader accepts;
      /// parseURL takes a location string instead.
      /// </summary>
      void parse ([OleVariant] object varInput);
      void parseURL ([In] string strURL);
   }
}
