namespace Interop
{
/// <summary>
/// The RGBQUAD of a bitmap colour table packed into the uint the palette arrays hold: blue in the
/// low byte, then green, then red; the reserved byte stays 0.
/// </summary>
internal sealed partial class NativeMethods
{
   static internal uint MakeRgbQuad(byte blue, byte green, byte red)
   {
      return (uint)(blue | (green << 8) | (red << 16));
   }
}
}
