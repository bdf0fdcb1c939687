#pragma warning disable 436
namespace Borland.Vcl {
    /// <summary>
    /// All three parameters are by reference, letting a handler change the text, suppress the hint
    /// or edit its details.
    /// </summary>
    public delegate void TShowHintEvent(
        ref string HintStr,
        ref bool CanShow,
        ref THintInfo HintInfo);
}
