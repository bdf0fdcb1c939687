/*
 * Groups a single Char with two strings, Text and Suffix, as one struct value.
 */
namespace CharTextModels
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct CharText
    {
        public Char Character;
        public String Text;
        public String Suffix;
    }
}
