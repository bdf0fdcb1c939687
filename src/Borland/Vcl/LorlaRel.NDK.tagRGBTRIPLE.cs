/*
 * Packed blue-green-red byte triple; using the type first runs the static initializer of
 * Interop.NativeMethods.
 */
namespace Borland.Vcl
{
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Pack=1 leaves no padding between the three bytes.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Pack=1)]
    public struct tagRGBTRIPLE
    {
        public byte rgbtBlue;
        public byte rgbtGreen;
        public byte rgbtRed;
        [MethodImpl(MethodImplOptions.NoInlining)]
        static tagRGBTRIPLE()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
        }
    }
}
