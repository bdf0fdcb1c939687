/*
 * Struct holding one TDockPos value under the name DockPosition.
 */
namespace DockModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct DockHolder
    {
        public Borland.Vcl.TDockPos DockPosition;
    }
}
