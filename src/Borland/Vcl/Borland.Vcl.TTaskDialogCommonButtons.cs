#pragma warning disable 436
using System;

namespace Borland.Vcl
{
    [Serializable]
    [Flags]
    [Borland.Delphi.TSetElementType(typeof(TTaskDialogCommonButton))]
    public enum TTaskDialogCommonButtons : byte {
        /// <summary>
        /// Bit n corresponds to position n in TTaskDialogCommonButton; tcbClose at position 5 is 1
        /// &lt;&lt; 5 = 0x20.
        /// </summary>
        tcbOk = 0x01,
        tcbYes = 0x02,
        tcbNo = 0x04,
        tcbCancel = 0x08,
        tcbRetry = 0x10,
        tcbClose = 0x20
    }
}
