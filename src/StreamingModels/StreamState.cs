/*
 * Groups an Int32 Version with a TWriter, a TReader, and SourceName and TargetName strings in one
 * struct.
 */
namespace StreamingModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct StreamState
    {
        public Int32 Version;
        public Borland.Vcl.TWriter Writer;
        public Borland.Vcl.TReader Reader;
        public String SourceName;
        public String TargetName;
    }
}
