namespace Borland.Vcl
{
    using Borland.Vcl.Units;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [TUnitName("Borland.Vcl.StdCtrls")]
    public class TCustomGroupBox : TCustomControl
    {
        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(45062)]
        public virtual void CMDialogChar(ref TWMKey Message)
        {
            // When the key is this caption's accelerator and the box can take focus, focus moves
            // to its first child and the message is marked handled (Result 1).
            if (global:: Borland.Vcl.Units.Forms.IsAccel(Message.CharCode, this.Caption) && this.CanFocus())
            {
                this.SelectFirst();
                Message.Result = THandleHelper.op_Implicit((byte) 1);
            }
            else
            {
                base.CMDialogChar(ref Message);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(45074)]
        public virtual void CMTextChanged(ref TMessage Message)
        {
            // The caption's height shapes the client area (AdjustClientRect), so children are
            // realigned as well as repainted.
            this.Invalidate();
            this.Realign();
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(45072)]
        public virtual void CMCtl3DChanged(ref TMessage Message)
        {
            // Ctl3D changes the inset used in AdjustClientRect, so children are realigned.
            base.CMCtl3DChanged(ref Message);
            this.Invalidate();
            this.Realign();
        }

        [MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.MessageMethod(5)]
        public virtual void WMSize(ref TWMSize Message)
        {
            base.WMSize(ref Message);
            // The frame follows the whole bounds, so a resize repaints the whole control.
            this.Invalidate();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void AdjustClientRect(ref TRect Rect)
        {
            base.AdjustClientRect(ref Rect);
            this.Canvas.Font = this.Font;
            // The top is lowered by one text line's height, then every edge is inset by 1, or 2
            // with Ctl3D. Example: 0,0,185,105 with text height 13 becomes 1,14,184,104, or
            // 2,15,183,103 with Ctl3D.
            Rect.Top += this.Canvas.TextHeight(Strings.ResourceStrings.ResolveString(627062));
            Interop.NativeMethods.InflateRect(ref Rect, -1, -1);
            if (this.Ctl3D)
            {
                Interop.NativeMethods.InflateRect(ref Rect, -1, -1);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void CreateParams(ref TCreateParams Params)
        {
            base.CreateParams(ref Params);
            Params.WindowClass.style &= 0xFFFFFFFCu;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Paint()
        {
            TCanvas canvas = this.Canvas;
            canvas.Font = this.Font;
            int textHeight;
            TThemedButton buttonState;
            int flags;
            TRect frame;
            if (global:: Borland.Vcl.Units.Themes.ThemeControl(this))
            {
                TRect Rect;
                TRect boxRect;
                TSize textSize;
                // The caption box is placed 8 pixels in from the left, or from the right for
                // right-to-left. An empty caption gives a zero box.
                if (Borland.Delphi.Units.System.CompareStrings(this.Text, "") != 0)
                {
                    global::System.IntPtr extentHandle = canvas.Handle;
                    string extentText = this.Text;
                    string extentLengthText = this.Text;
                    Interop.NativeMethods.GetTextExtentPoint32(extentHandle, extentText, (extentLengthText == null) ? 0 : extentLengthText.Length, out textSize);
                    Rect = global:: Borland.Vcl.Units.Types.Rect(0, 0, textSize.ExtentX, textSize.ExtentY);
                    if (!this.UseRightToLeftAlignment())
                    {
                        global:: Borland.Vcl.Units.Types.OffsetRect(ref Rect, 8, 0);
                    }
                    else
                    {
                        global:: Borland.Vcl.Units.Types.OffsetRect(ref Rect, (this.Width - 8) - Rect.Right, 0);
                    }
                }
                else
                {
                    Rect = global:: Borland.Vcl.Units.Types.Rect(0, 0, 0, 0);
                }
                boxRect = this.ClientRect;
                // The frame starts at half the caption height, so its top line runs through the
                // middle of the caption.
                boxRect.Top = (Rect.Bottom - Rect.Top) / 2;
                // The caption area is clipped out so the themed frame is not drawn under the text.
                // The clip is reset before the text is drawn.
                Interop.NativeMethods.ExcludeClipRect(canvas.Handle, Rect.Left, Rect.Top, Rect.Right, Rect.Bottom);
                if (this.Enabled)
                {
                    buttonState = TThemedButton.tbGroupBoxNormal;
                }
                else
                {
                    buttonState = TThemedButton.tbGroupBoxDisabled;
                }
                TThemedElementDetails Details = global:: Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(buttonState);
                global:: Borland.Vcl.Units.Themes.ThemeServices().DrawElement(canvas.Handle, Details, boxRect);
                Interop.NativeMethods.SelectClipRgn(canvas.Handle, global::System.IntPtr.Zero);
                if (Borland.Delphi.Units.System.CompareStrings(this.Text, "") != 0)
                {
                    global:: Borland.Vcl.Units.Themes.ThemeServices().DrawText(canvas.Handle, Details, this.Text, Rect, 0, 0);
                }
            }
            else
            {
                textHeight = canvas.TextHeight(Strings.ResourceStrings.ResolveString(627068));
                // The plain frame's top also sits about half a text line down.
                frame = global:: Borland.Vcl.Units.Types.Rect(0, (textHeight / 2) - 1, this.Width, this.Height);
                if (this.Ctl3D)
                {
                    // With Ctl3D, two frames are drawn one pixel apart: first shifted down-right,
                    // then moved back up-left in a second colour.
                    frame.Left++;
                    frame.Top++;
                    canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnHighlight;
                    canvas.FrameRect(frame);
                    global:: Borland.Vcl.Units.Types.OffsetRect(ref frame, -1, -1);
                    canvas.Brush.Color = Borland.Vcl.Units.Graphics.clBtnShadow;
                }
                else
                {
                    canvas.Brush.Color = Borland.Vcl.Units.Graphics.clWindowFrame;
                }
                canvas.FrameRect(frame);
                if (Borland.Delphi.Units.System.CompareStrings(this.Text, "") != 0)
                {
                    if (!this.UseRightToLeftAlignment())
                    {
                        frame = global:: Borland.Vcl.Units.Types.Rect(8, 0, 0, textHeight);
                    }
                    else
                    {
                        // Right-to-left captions end 8 pixels inside the right edge of the frame
                        // just drawn.
                        frame = global:: Borland.Vcl.Units.Types.Rect((frame.Right - canvas.TextWidth(this.Text)) - 8, 0, 0, textHeight);
                    }
                    flags = this.DrawTextBiDiModeFlags(0x20);
                    global::System.IntPtr calcHandle = canvas.Handle;
                    string calcText = this.Text;
                    string calcLengthText = this.Text;
                    // frame is passed by reference to both calls. The first call, with an extra
                    // flag bit, writes into frame, and the second draws into the result. Starting
                    // the box with right 0 relies on this.
                    Interop.NativeMethods.DrawText(calcHandle, calcText, (calcLengthText == null) ? 0 : calcLengthText.Length, ref frame, ((uint)flags) | 0x400);
                    canvas.Brush.Color = this.Color;
                    global::System.IntPtr drawHandle = canvas.Handle;
                    string drawText = this.Text;
                    string drawLengthText = this.Text;
                    Interop.NativeMethods.DrawText(drawHandle, drawText, (drawLengthText == null) ? 0 : drawLengthText.Length, ref frame, (uint)flags);
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomGroupBox(global::System.ComponentModel.Component AOwner) : base(AOwner)
        {
            Bootstrap.RuntimeInitializer.Initialize();
            this.ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csDoubleClicks | TControlStyle.csReplicatable | TControlStyle.csParentBackground;
            // Default size is 185 x 105.
            this.Width = 0xb9;
            this.Height = 0x69;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomGroupBox()
        {
            Bootstrap.RuntimeInitializer.Initialize();
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
        }

        [ComVisible(false), CLSCompliant(false)]
        public class GroupBoxClassInfo : TCustomControl.ControlClassInfo
        {
            public static TCustomGroupBox.GroupBoxClassInfo Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public GroupBoxClassInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                this.FInstanceTypeHandle = typeof(TCustomGroupBox).TypeHandle;
                this.FClassParent = TCustomControl.ControlClassInfo.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static GroupBoxClassInfo()
            {
                Bootstrap.RuntimeInitializer.Initialize();
                TCustomGroupBox.GroupBoxClassInfo.Instance = new TCustomGroupBox.GroupBoxClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TCustomGroupBox).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(global::System.ComponentModel.Component AOwner)
            {
                object instance = new TCustomGroupBox(AOwner);
                return instance;
            }
        }
    }
}
