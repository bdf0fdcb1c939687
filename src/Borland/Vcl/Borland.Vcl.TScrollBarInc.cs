#pragma warning disable 436
namespace Borland.Vcl
{
    /// <summary>
    /// Range of a scroll bar increment.
    /// </summary>
    [Borland.Delphi.TUInt32Subrange(1u, 32767u, typeof(ushort))]
    [Borland.Delphi.TSubrange]
    public enum TScrollBarInc : ushort
    {
        /// <summary>
        /// Both bounds are mirrored in the subrange attribute above; change them together or the
        /// declared range and the enum disagree.
        /// </summary>
        MinValue = 1,
        MaxValue = 32767
    }
}
