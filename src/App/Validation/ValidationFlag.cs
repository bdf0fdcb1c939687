/*
 * Wraps one boolean; a default instance has IsValid set to false.
 */
using System.Runtime.InteropServices;

namespace App.Validation {
[StructLayout(LayoutKind.Auto)]
internal struct ValidationFlag {
public bool IsValid;
}
}
