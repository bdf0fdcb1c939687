/*
 * Struct wrapping one RecordHeaders.ShapeLink in its Selection field.
 */
namespace SelectionModels
{
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct SelectionHolder
    {
        public RecordHeaders.ShapeLink Selection;
    }
}
