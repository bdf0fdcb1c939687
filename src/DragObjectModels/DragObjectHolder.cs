/*
 * Struct holding one TDragDockObject, so a drag-dock object can be passed as one value.
 */
namespace DragObjectModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct DragObjectHolder
    {
        public Borland.Vcl.TDragDockObject DragObject;
    }
}
