using System.Runtime.InteropServices;
using System.Text;

namespace FieldFormatting {
    /// <summary>
    /// Text buffers of the '&lt;Name:Format&gt;' label parser: Prefix collects the field name,
    /// Body the format, and Suffix the label built so far, to which each field's text is added.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct FieldFormatRequest {
        public StringBuilder Body;
        public StringBuilder Prefix;
        public StringBuilder Suffix;
    }
}
