/*
 * Pairs a LabelValue with an untyped object payload, laid out sequentially with 8-byte packing.
 */
using System.Runtime.InteropServices;

namespace Records.Attributes {
    [StructLayout(LayoutKind.Sequential, Pack = 8)]
    internal struct AttributeRecord {
        public LabelValue Value;

        public object Payload;
    }
}
