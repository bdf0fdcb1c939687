/*
 * Groups an id, a version, a deleted flag and a comment string.
 */
using System;
using System.Runtime.InteropServices;

namespace App.Records {
[StructLayout(LayoutKind.Auto)]
internal struct DataRecord {
public int Id;
public int Version;
public bool IsDeleted;
public string Comment;
}
}
