/*
 * Wraps one string key in a value type; a default instance's key is null.
 */
using System.Runtime.InteropServices;

namespace App.Identity {
[StructLayout(LayoutKind.Auto)]
internal struct IdentityRecord {
public string Key;
}
}
