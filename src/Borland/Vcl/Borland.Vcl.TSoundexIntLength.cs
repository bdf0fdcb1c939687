#pragma warning disable 436
namespace Borland.Vcl
{
    /// <summary>
    /// Range of an integer soundex code length.
    /// </summary>
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUInt32Subrange(1u, 8u, typeof(byte))]
    public enum TSoundexIntLength : byte
    {
        /// <summary>
        /// The range 1 to 8 also appears in the attribute above and must match it.
        /// </summary>
        MinValue = 1,
        /// <summary>The usual code length, the default of SoundexInt.</summary>
        silLong = 4,
        MaxValue = 8
    }
}
