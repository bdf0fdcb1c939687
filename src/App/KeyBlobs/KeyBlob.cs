/*
 * Wraps a byte array; copying the struct shares the array, not its bytes.
 */
using System.Runtime.InteropServices;

namespace App.KeyBlobs {
[StructLayout(LayoutKind.Auto)]
internal struct KeyBlob {
public byte[] Key;
}
}
