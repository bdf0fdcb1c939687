using System;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
    public partial class TCanvas
    {
        /// <summary>
        /// Takes a new device context. The old one first gets the stock pen, brush and font back,
        /// so it holds none of the canvas's objects; a zero handle leaves the canvas without a
        /// context.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetHandle([THandle] IntPtr Value)
        {
            if (this.CanvasHandle != Value)
            {
                if (this.CanvasHandle != 0)
                {
                    this.ResetStockObjects();
                    this.CanvasHandle = 0;
                    this.StateFlags = this.StateFlags & ~TCanvasState.csHandleValid;
                }
                if (Value != IntPtr.Zero)
                {
                    this.StateFlags = this.StateFlags | TCanvasState.csHandleValid;
                    this.CanvasHandle = Value;
                }
            }
        }

        /// <summary>
        /// OnChange of the canvas's font: the context gets the stock system font back, and the font
        /// is selected again before the next text is drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FontChanged(object AFont)
        {
            if ((this.StateFlags & TCanvasState.csFontValid) != 0)
            {
                this.StateFlags = this.StateFlags & ~TCanvasState.csFontValid;
                Interop.NativeMethods.SelectObject(this.CanvasHandle, Borland.Vcl.Units.Graphics.SystemFontHandle);
            }
        }

        /// <summary>
        /// OnChange of the canvas's pen: the context gets the stock black pen back, and the pen is
        /// selected again before the next line is drawn.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PenChanged(object APen)
        {
            if ((this.StateFlags & TCanvasState.csPenValid) != 0)
            {
                this.StateFlags = this.StateFlags & ~TCanvasState.csPenValid;
                Interop.NativeMethods.SelectObject(this.CanvasHandle, Borland.Vcl.Units.Graphics.BlackPenHandle);
            }
        }

        /// <summary>
        /// OnChange of the canvas's brush: the context gets the stock hollow brush back, and the
        /// brush is selected again before the next fill.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void BrushChanged(object ABrush)
        {
            if ((this.StateFlags & TCanvasState.csBrushValid) != 0)
            {
                this.StateFlags = this.StateFlags & ~TCanvasState.csBrushValid;
                Interop.NativeMethods.SelectObject(this.CanvasHandle, Borland.Vcl.Units.Graphics.NullBrushHandle);
            }
        }

        /// <summary>
        /// The binary raster operation (R2_*) of each TPenMode, in the order of that enum.
        /// </summary>
        internal static class PenModeTable
        {
            internal static readonly int[] ModeValues = new int[]
            {
                1,  // pmBlack: R2_BLACK
                16, // pmWhite: R2_WHITE
                11, // pmNop: R2_NOP
                6,  // pmNot: R2_NOT
                13, // pmCopy: R2_COPYPEN
                4,  // pmNotCopy: R2_NOTCOPYPEN
                14, // pmMergePenNot: R2_MERGEPENNOT
                5,  // pmMaskPenNot: R2_MASKPENNOT
                12, // pmMergeNotPen: R2_MERGENOTPEN
                3,  // pmMaskNotPen: R2_MASKNOTPEN
                15, // pmMerge: R2_MERGEPEN
                2,  // pmNotMerge: R2_NOTMERGEPEN
                9,  // pmMask: R2_MASKPEN
                8,  // pmNotMask: R2_NOTMASKPEN
                7,  // pmXor: R2_XORPEN
                10  // pmNotXor: R2_NOTXORPEN
            };
        }
    }
}
