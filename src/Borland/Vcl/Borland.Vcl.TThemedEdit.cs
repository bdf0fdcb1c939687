#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedEdit : byte
    {
        /// <summary>
        /// Text states start at 2 after DontCare and Root; teEditCaret is last, at 9.
        /// </summary>
        teEditDontCare,
        teEditRoot,
        teEditTextNormal,
        teEditTextHot,
        teEditTextSelected,
        teEditTextDisabled,
        teEditTextFocused,
        teEditTextReadOnly,
        teEditTextAssist,
        teEditCaret
    }
}
