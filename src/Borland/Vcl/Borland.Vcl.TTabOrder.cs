#pragma warning disable 436
namespace Borland.Vcl
{
    /// <summary>
    /// Range of a tab order value.
    /// </summary>
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TInt32Subrange(-1, 32767, typeof(short))]
    public enum TTabOrder : short
    {
        /// <summary>
        /// MinValue is -1, below zero, which is why the underlying type is signed short.
        /// </summary>
        MinValue = -1,
        MaxValue = 32767
    }
}
