/*
 * Pairs an object Source with a TDataEvent, carried together as one struct value.
 */
namespace DataEventModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct DataEventHolder
    {
        public System.Object Source;
        public Borland.Vcl.TDataEvent Event;
    }
}
