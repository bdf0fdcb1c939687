#pragma warning disable 436
using System;

namespace Borland.Vcl
{
    /// <summary>
    /// Set of keyboard and mouse button states.
    /// </summary>
    [Serializable]
    [Borland.Delphi.TSetElementType(typeof(ShiftState))]
    [Flags]
    public enum TShiftState : byte {
        /// <summary>
        /// Each state is a distinct single bit so states combine; for example Shift with Ctrl is
        /// 0x01 | 0x04 = 0x05.
        /// </summary>
        ssShift = 0x01,
        ssAlt = 0x02,
        ssCtrl = 0x04,
        ssLeft = 0x08,
        ssRight = 0x10,
        ssMiddle = 0x20,
        ssDouble = 0x40
    }
}
