/*
 * Pairs a Text string with a Boolean flag; a default instance has null Text and false IsEnabled.
 */
namespace AdoCommandTexts
{
    using System;
    using System.Runtime.InteropServices;
    [StructLayout(LayoutKind.Auto)]
    internal struct TextFlag
    {
        public String Text;
        public Boolean IsEnabled;
    }
}
