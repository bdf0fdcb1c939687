using System.Runtime.InteropServices;

namespace Borland.Vcl
{
    /// <summary>
    /// Win32 requires cbSize to hold this struct's size before use.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=8)]
    public struct tagANIMATIONINFO
    {
        public uint cbSize;
        public int iMinAnimate;
    }
}
