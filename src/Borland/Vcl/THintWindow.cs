/*
 * A popup control that shows one hint string in a framed, borderless window on top of other
 * windows. A caller typically measures the text with CalcHintRect and then shows it with
 * ActivateHint or ActivateHintData, which set the caption, size and keep the window on the
 * monitor, may animate it, and show it without the window class sizing it. The Activating flag
 * stops CMTextChanged from resizing the window while ActivateHint sets the caption, and
 * LastActivationTick lets quickly repeated activations skip the animation. NCPaint draws the frame
 * both for normal non-client painting and for WMPrint, and the nested factory builds instances for
 * the class-info system.
 */
using System;

namespace Borland.Vcl
{
	[global::Borland.Delphi.TUnitName("Borland.Vcl.Controls")]
	public partial class THintWindow : TCustomControl
	{
		/// <summary>
		/// True only while ActivateHint runs, so the caption change it makes does not trigger the
		/// auto-sizing in CMTextChanged and overwrite the bounds ActivateHint computes.
		/// </summary>
		internal bool Activating;
		/// <summary>
		/// Tick count recorded at the end of each ActivateHint, in the same units as GetTickCount,
		/// compared against the next activation to decide whether to animate.
		/// </summary>
		internal uint LastActivationTick;
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.MessageMethod(0x84)]
		public virtual void WMNCHitTest(ref TWMPosition Message)
		{
			Message.Result = ((global::System.IntPtr)(-1));
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.MessageMethod(0x85)]
		public virtual void WMNCPaint(ref TWMNCPaint Message)
		{
			// The window DC covers the whole window including the non-client area, which NCPaint
			// needs to draw the frame; it is released in finally even if painting throws.
			global::System.IntPtr DC = global::Interop.NativeMethods.GetWindowDC(Handle);
				try
				{
					NCPaint(DC);
				}
				finally
				{
					global::Interop.NativeMethods.ReleaseDC(Handle, DC);
				}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.MessageMethod(0xb012)]
		public virtual void CMTextChanged(ref TMessage Message)
		{
			base.CMTextChanged(ref Message);
			// Outside ActivateHint the window sizes itself to the text plus padding; e.g. text 40
			// wide and 13 high gives Width 46 and Height 17.
			if (!Activating)
			{
				Width = Canvas.TextWidth(Caption) + 6;
				Height = Canvas.TextHeight(Caption) + 4;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void CreateParams(ref TCreateParams Params)
		{
			base.CreateParams(ref Params);
			Params.Style = 0x80800000;
			Params.WindowClass.style |= 0x00000800;
			if (global::Borland.Vcl.Units.Controls.NewStyleControls)
			{
				Params.ExStyle = 0x80;
			}
			if (global::Borland.Vcl.Units.SysUtils.CheckWin32Version(5, 1))
			{
				Params.WindowClass.style |= 0x00020000;
			}
			if (global::Borland.Vcl.Units.Controls.NewStyleControls)
			{
				Params.ExStyle = 0x80;
			}
			// Adds right-to-left extended styles according to the current BiDiMode after the fixed
			// styles above are set, so they are not overwritten.
			AddBiDiModeExStyle(ref Params.ExStyle);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void NCPaint(
			[global::Borland.Vcl.THandle]
global::System.IntPtr DC
		)
		{
			TRect R;
			// The frame is drawn over the full window size, in window coordinates from 0,0,
			// because DC is a window DC rather than a client DC.
			R = global::Borland.Vcl.Units.Types.Rect(0, 0, Width, Height);
			// Without visual themes the plain Win32 DrawEdge is used; with themes the same edge
			// arguments go through the theme service using the window-root element so the frame
			// matches the theme.
			if (!global::Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
			{
				global::Interop.NativeMethods.DrawEdge(DC, ref R, 1, 15);
			}
			else
			{
				TThemedElementDetails Details;
				Details = global::Borland.Vcl.Units.Themes.ThemeServices().GetElementDetails(TThemedWindow.twWindowRoot);
				global::Borland.Vcl.Units.Themes.ThemeServices().DrawEdge(DC, Details, R, 1, 15);
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Paint()
		{
			TRect RRect;
			RRect = ClientRect;
			// Shifts the text 2 pixels in from the top-left of the client area; CalcHintRect adds
			// matching padding to the measured size.
			RRect.Left += 2;
			RRect.Top += 2;
			Canvas.Font.Color = global::Borland.Vcl.Units.Forms.Screen.HintFont.Color;
			// Text color comes from the screen hint font, and the clear brush set in the
			// constructor means DrawText does not fill behind the text.
			global::Interop.NativeMethods.DrawText(Canvas.Handle, Caption, -1, ref RRect, (uint)(0x810 | DrawTextBiDiModeFlagsReadingOnly()));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.MessageMethod(0x317)]
		public virtual void WMPrint(ref TMessage Message)
		{
			// WParam carries the target DC: the client area is painted first, then the frame on
			// top, so a printed copy of the window includes its border.
			PaintTo(Message.WParam, 0, 0);
			NCPaint(Message.WParam);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public THintWindow(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			Color = (TColor)0x0080FFFF;
			// Uses the shared screen hint font for measuring and drawing, so CalcHintRect and
			// Paint measure and draw with the same font.
			Canvas.Font = global::Borland.Vcl.Units.Forms.Screen.HintFont;
			Canvas.Brush.Style = TBrushStyle.bsClear;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void ActivateHint(TRect Rect, [global::System.Runtime.InteropServices.InAttribute]
string AHint)
		{
			// Set before changing Caption and cleared in finally, so an exception still re-enables
			// auto-sizing.
			Activating = true;
				try
				{
					Caption = AHint;
					Rect.Bottom = Rect.Bottom + 4;
					// Applies the requested bounds, widened by 4 at the bottom, before clamping
					// reads Width and Height.
					UpdateBoundsRect(Rect);
					TMonitor MonitorInfo;
					// The monitor nearest the rect's top-left corner bounds the hint; first the
					// size is cut to the monitor, then the position is moved back inside it.
					MonitorInfo = global::Borland.Vcl.Units.Forms.Screen.MonitorFromPoint(global::Borland.Vcl.Units.Types.Point(Rect.Left, Rect.Top), TMonitorDefaultTo.mdNearest);
					if (Width > MonitorInfo.Width)
					{
						Width = MonitorInfo.Width;
					}
					if (Height > MonitorInfo.Height)
					{
						Height = MonitorInfo.Height;
					}
					if (Rect.Top + Height > MonitorInfo.Top + MonitorInfo.Height)
					{
						Rect.Top = MonitorInfo.Top + MonitorInfo.Height - Height;
					}
					// E.g. monitor Left 0, Width 1920, Rect.Left 1850, Width 120: 1970 exceeds
					// 1920, so Left becomes 1800.
					if (Rect.Left + Width > MonitorInfo.Left + MonitorInfo.Width)
					{
						Rect.Left = MonitorInfo.Left + MonitorInfo.Width - Width;
					}
					if (Rect.Left < MonitorInfo.Left)
					{
						Rect.Left = MonitorInfo.Left;
					}
					if (Rect.Bottom < MonitorInfo.Top)
					{
						Rect.Bottom = MonitorInfo.Top;
					}
					// Positions and sizes the window from the clamped Rect.Left and Rect.Top and
					// the current Width and Height.
					global::Interop.NativeMethods.SetWindowPos(Handle, ((global::System.IntPtr)(-1)), Rect.Left, Rect.Top, Width, Height, 0x10);
					// Animation runs only when more than 250 ticks have passed since the last
					// activation, so a hint replaced in quick succession appears without
					// animating.
					if (global::Interop.NativeMethods.GetTickCount() - LastActivationTick > 250)
					{
						int HintLength;
						if (AHint == null)
							HintLength = 0;
						else
							HintLength = AHint.Length;
						// A null hint counts as length 0; hints of 100 or more characters are
						// never animated.
						if (HintLength < 100)
						{
							if (global::Borland.Vcl.Units.Controls.AnimateWindowProc != null)
							{
								global::Borland.Delphi.LongBool Value = default(global::Borland.Delphi.LongBool);
								global::Interop.NativeMethods.SystemParametersInfo(0x00001016, 0, ref Value, 0);
								// Animation needs a nonzero result from the first system query; a
								// second query then chooses fading when nonzero, otherwise a
								// slide.
								if ((int)Value != 0)
								{
									global::Interop.NativeMethods.SystemParametersInfo(0x00001018, 0, ref Value, 0);
									AnimationSide AnimateType;
									if ((int)Value != 0)
									{
										AnimateType = AnimationSide.Blend;
									}
									else
									{
										TPoint MousePos;
										MousePos = global::Borland.Vcl.Units.Controls.Mouse.GetCursorPosition();
										// A cursor below the hint's top edge slides the hint
										// upward, otherwise downward; e.g. Rect.Top 300 and cursor
										// Y 310 gives Upward.
										if (MousePos.Y > Rect.Top)
										{
											AnimateType = AnimationSide.Upward;
										}
										else
										{
											AnimateType = AnimationSide.Downward;
										}
									}
									// The enum value indexes AnimationFlagTable.StyleFlags, so the
									// enum order and the array order must stay in step.
									global::Borland.Vcl.Units.Controls.AnimateWindowProc(Handle, 100, (uint)(global::HintAnimationData.AnimationFlagTable.StyleFlags[((int)AnimateType)] | 0x00040000));
								}
							}
						}
					}
					// Parents the popup to the application window before showing it; ShowWindow
					// then displays it and Invalidate queues a repaint of the new caption.
					ParentWindow = global::Borland.Vcl.Units.Forms.Application.Handle;
					global::Interop.NativeMethods.ShowWindow(Handle, 4);
					Invalidate();
				}
				finally
				{
					// Recorded even when activation fails, so the next activation's 250-tick check
					// measures from this attempt.
					LastActivationTick = global::Interop.NativeMethods.GetTickCount();
					Activating = false;
				}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool IsHintMsg(ref tagMSG Msg)
		{
			bool Result;
			// True for message ids in the two closed ranges or equal to one of the listed single
			// values; any other message id gives false.
			Result = (Msg.message >= 0x100 && Msg.message <= 0x109) || (Msg.message == 0xb000 || 
				Msg.message == 0xb001 || Msg.message == 0xb016 || Msg.message == 0xb017 || 
				Msg.message == 0x111) || (Msg.message > 0x200 && Msg.message <= 0x20a) || 
				Msg.message == 0xa0;
			return Result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual bool ShouldHideHint()
		{
			bool Result;
			// Always true in this class; descendants can override it.
			Result = true;
			return Result;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ReleaseHandle()
		{
			// Destroys the native window handle without freeing this object.
			DestroyHandle();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void ActivateHintData(TRect Rect, [global::System.Runtime.InteropServices.InAttribute]
string AHint, object AData)
		{
			// The extra data is ignored here; descendants can override this to use it.
			ActivateHint(Rect, AHint);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual TRect CalcHintRect(int MaxWidth, [global::System.Runtime.InteropServices.InAttribute]
string AHint, object AData)
		{
			TRect Result;
			// DrawText receives a rect MaxWidth wide with zero height and fills it with the text
			// extent, then padding is added; e.g. a result of Right 120, Bottom 26 becomes
			// 0,0,126,28, and ActivateHint later adds 4 more to the bottom.
			Result = global::Borland.Vcl.Units.Types.Rect(0, 0, MaxWidth, 0);
			global::Interop.NativeMethods.DrawText(Canvas.Handle, AHint, -1, ref Result, (uint)(0xc10 | DrawTextBiDiModeFlagsReadingOnly()));
			Result.Right = Result.Right + 6;
			Result.Bottom = Result.Bottom + 2;
			return Result;
		}
		
		/// <summary>
		/// These property wrappers only forward to the base members; Browsable(false) hides them
		/// from property browsers.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public TBiDiMode BiDiMode
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TBiDiMode Result;
				Result = base.BiDiMode;
				return Result;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.BiDiMode = value;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_BiDiMode()
		{
			bool Result;
			Result = base.stored_BiDiMode();
			return Result;
		}
		
		[global::System.ComponentModel.Browsable(false)]
		[global::Borland.Vcl.TCaption]
		public string Caption
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[return: global::Borland.Vcl.TCaption]
			get
			{
				string Result;
				Result = base.Caption;
				return Result;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: global::System.Runtime.InteropServices.InAttribute]
			[param: global::Borland.Vcl.TCaption]
			set
			{
				base.Caption = value;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Caption()
		{
			bool Result;
			Result = base.stored_Caption();
			return Result;
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public TColor Color
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TColor Result;
				Result = base.Color;
				return Result;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Color = value;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Color()
		{
			bool Result;
			Result = base.stored_Color();
			return Result;
		}
		
		/// <summary>
		/// Read-only here; the constructor and drawing code change the canvas's font and brush but
		/// never replace the canvas.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public TCanvas Canvas
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TCanvas Result;
				Result = base.Canvas;
				return Result;
			}
		}
		
		[global::System.ComponentModel.Browsable(false)]
		public TFont Font
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				TFont Result;
				Result = base.Font;
				return Result;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				base.Font = value;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Font()
		{
			bool Result;
			Result = base.stored_Font();
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static THintWindow()
		{
			// Makes sure the Units.Controls static constructor has run, because this class reads
			// its static fields such as NewStyleControls, AnimateWindowProc and Mouse.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
		}
		
		[global::System.CLSCompliant(false)]
		[global::System.Runtime.InteropServices.ComVisible(false)]
		public class HintWindowFactory : TCustomControl.ControlClassInfo
		{
			/// <summary>
			/// The single factory, created by the static constructor below.
			/// </summary>
			public static global::Borland.Vcl.THintWindow.HintWindowFactory Instance;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public HintWindowFactory()
			{
				FInstanceTypeHandle = typeof(global::Borland.Vcl.THintWindow).TypeHandle;
				// Links this class info to its parent, so lookups can walk up to TCustomControl's
				// class info.
				FClassParent = global::Borland.Vcl.TCustomControl.ControlClassInfo.Instance;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static HintWindowFactory()
			{
				Instance = new global::Borland.Vcl.THintWindow.HintWindowFactory();
				// Also runs THintWindow's class constructor, so the Units.Controls setup above is
				// done before the factory creates any hint window.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.THintWindow).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object Result;
				// Builds a plain THintWindow with the given owner, going through the public
				// constructor that sets the hint color and font.
				Result = new global::Borland.Vcl.THintWindow(AOwner);
				return Result;
			}
		}
	}
}
