/*
 * Interface with one method that takes an ICustomHelpViewer and returns an IHelpManager, under a
 * fixed GUID.
 */
namespace HelpModels
{
    using System;
    using System.Runtime.InteropServices;
    [Guid("4CF9EA88-BD20-4045-B9BE-1F23BA11335C")]
    internal interface IHelpViewerRegistry
    {
        Borland.Vcl.IHelpManager RegisterViewer([In] Borland.Vcl.ICustomHelpViewer viewer);
    }
}
