#pragma warning disable 436
using System;

namespace Borland.Vcl
{
    [Serializable]
    [Flags]
    [Borland.Delphi.TSetElementType(typeof(TTextFormats))]
    public enum TTextFormat : uint {
        /// <summary>
        /// Each member is 1 &lt;&lt; position in TTextFormats; tfWordBreak at position 17 is
        /// 0x20000, so the type needs uint.
        /// </summary>
        tfBottom = 0x00001,
        tfCalcRect = 0x00002,
        tfCenter = 0x00004,
        tfEditControl = 0x00008,
        tfEndEllipsis = 0x00010,
        tfPathEllipsis = 0x00020,
        tfExpandTabs = 0x00040,
        tfExternalLeading = 0x00080,
        tfLeft = 0x00100,
        tfModifyString = 0x00200,
        tfNoClip = 0x00400,
        tfNoPrefix = 0x00800,
        tfRight = 0x01000,
        tfRtlReading = 0x02000,
        tfSingleLine = 0x04000,
        tfTop = 0x08000,
        tfVerticalCenter = 0x10000,
        tfWordBreak = 0x20000
    }
}
