#pragma warning disable 436
namespace Borland.Vcl
{
    /// <summary>
    /// Range of a soundex code length.
    /// </summary>
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUInt32Subrange(1u, 2147483647u, typeof(uint))]
    public enum TSoundexLength : uint
    {
        /// <summary>
        /// MaxValue equals int.MaxValue, so any value in range also fits in a signed 32-bit
        /// integer.
        /// </summary>
        MinValue = 1u,
        /// <summary>The usual code length (a letter and three digits), the default of Soundex.</summary>
        slLong = 4u,
        MaxValue = 2147483647u
    }
}
