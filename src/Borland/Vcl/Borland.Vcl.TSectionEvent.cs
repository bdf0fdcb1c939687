#pragma warning disable 436
namespace Borland.Vcl {
    /// <summary>
    /// ASection and AWidth are plain integers; the signature gives no range for either.
    /// </summary>
    public delegate void TSectionEvent(object Sender, int ASection, int AWidth);
}
