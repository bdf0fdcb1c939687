#pragma warning disable 436
namespace Borland.Vcl
{
    public enum TThemedComboBox : byte
    {
        /// <summary>
        /// Drop-down states follow in the order normal, hot, pressed, disabled.
        /// </summary>
        tcComboBoxDontCare,
        tcComboBoxRoot,
        tcDropDownButtonNormal,
        tcDropDownButtonHot,
        tcDropDownButtonPressed,
        tcDropDownButtonDisabled
    }
}
