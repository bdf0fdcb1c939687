namespace StreamingModels
{
    using System;
    using System.Runtime.InteropServices;
    /// <summary>
    /// Writer and Reader may both be set; nothing here enforces that only one is in use.
    /// </summary>
    [StructLayout(LayoutKind.Auto)]
    internal struct StreamState
    {
        public Int32 Version;
        public Elrevia.Vcl.TWriter Writer;
        public Elrevia.Vcl.TReader Reader;
        public String SourceName;
        public String TargetName;
    }
}
