/*
 * Struct with one Identifier string, null in a default instance.
 */
namespace IdentifierModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct IdentifierHolder
    {
        public String Identifier;
    }
}
