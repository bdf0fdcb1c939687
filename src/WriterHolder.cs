using System.Runtime.InteropServices;
using Elrevia.Vcl;

/// <summary>
/// Holder for a stream writer.
/// </summary>
[StructLayout (LayoutKind.Auto)]
internal struct WriterHolder
{
   public TWriter Writer;
}
