using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

namespace Borland.Vcl{
	[TUnitName("Borland.Vcl.ExtCtrls")]
	public class TCustomPanel : TCustomControl {
			private const uint WS_BORDER = 0x00800000;
			private const uint WS_EX_CLIENTEDGE = 0x00000200;
			private const uint CS_VREDRAW = 0x0001;
			private const uint CS_HREDRAW = 0x0002;
			private const int DT_SINGLELINE = 0x20;
			private const int DT_EXPANDTABS = 0x40;
			private const int ColorBtnFace = -16777201;
			private const int ColorBtnHighlight = -16777196;
			private const int ColorBtnShadow = -16777200;
			internal bool suppressAutoSize;
			internal TBevelCut bevelInnerStyleValue;
			internal TBevelCut bevelOuterStyleValue;
			internal TBevelWidth bevelWidthValue;
			internal TBorderWidth borderWidthValue;
			internal TBorderStyle borderStyleValue;
			internal bool fullRepaint;
			internal bool locked;
			internal bool parentBackgroundSet;
			internal TAlignment alignmentValue;
			internal TVerticalAlignment verticalAlignmentValue;
			[MethodImpl(MethodImplOptions.NoInlining)]
			[MessageMethod(45115)]
			public virtual  void CMBorderChanged( ref TMessage Message)
			{
				// A border change alters the non-client frame, so the whole panel is repainted
				// after the base handler.
				base.CMBorderChanged(ref Message);
				Invalidate();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[MessageMethod(45074)]
			public virtual  void CMTextChanged( ref TMessage Message)
			{
				Invalidate();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[MessageMethod(45072)]
			public virtual  void CMCtl3DChanged( ref TMessage Message)
			{
				// The style bits set in CreateParams depend on Ctl3D, so a bsSingle panel must
				// recreate its window to pick them up.
				if(Borland.Vcl.Units.Controls.NewStyleControls)
					if(( borderStyleValue == TBorderStyle.bsSingle ))
						RecreateWnd();
				base.CMCtl3DChanged(ref Message);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[MessageMethod(45106)]
			public virtual  void CMIsToolControl( ref TMessage Message)
			{
				// Result 1 marks the panel as a tool control. A Locked panel leaves Result
				// unchanged.
				if(!locked)
					Message.Result = (IntPtr)1;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			[MessageMethod(71)]
			public virtual  void WMWindowPosChanged( ref TWMWindowPosMsg Message)
			{
				int LW;
				TRect lRect = new TRect();
				// Only a non-empty caption or FullRepaint needs a full repaint, since aligned text
				// moves with the size. Otherwise just the strips along the right and bottom edges
				// are invalidated, because the class style drops CS_HREDRAW and CS_VREDRAW.
				if(!(FullRepaint || Borland.Delphi.Units.System.CompareStrings(Caption, "") != 0))
				{
					LW = (int)(uint)BorderWidth;
					if(BevelInner != TBevelCut.bvNone)
					{
						LW = LW + (int)(uint)BevelWidth;
					}
					
					if(BevelOuter != TBevelCut.bvNone)
					{
						LW = LW + (int)(uint)BevelWidth;
					}
					
					if(LW > 0)
					{
						lRect.Right = Width;
						lRect.Bottom = Height;
						// Width and Height still hold the old size here, because the base handler
						// runs last. The strip is LW + 1 pixels wide. With BorderWidth 2 and both
						// bevels 1 wide, LW is 4 and the strip starts at Width - 5.
						if(Message.WindowPos.cx != lRect.Right)
						{
							lRect.Top = 0;
							lRect.Left = lRect.Right - LW - 1;
							Interop.NativeMethods.InvalidateRect(this.Handle, ref lRect, true);
						}
						
						if(Message.WindowPos.cy != lRect.Bottom)
						{
							lRect.Left = 0;
							lRect.Top = lRect.Bottom - LW - 1;
							Interop.NativeMethods.InvalidateRect(this.Handle, ref lRect, true);
						}
						
					}
					
				}
				else
				{
					this.Invalidate();
				}
				
				base.WMWindowPosChanged(ref Message);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal  void SetAlignment( TAlignment a)
			{
				alignmentValue = a;
				Invalidate();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal  void SetBevelInner( TBevelCut a)
			{
				bevelInnerStyleValue = a;
				// The bevel width changes the client rect, so child controls are realigned before
				// repainting.
				Realign();
				this.Invalidate();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal  void SetBevelOuter( TBevelCut a)
			{
				bevelOuterStyleValue = a;
				Realign();
				this.Invalidate();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal  void SetBevelWidth( TBevelWidth a)
			{
				bevelWidthValue = a;
				Realign();
				this.Invalidate();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal  void SetBorderWidth( TBorderWidth a)
			{
				borderWidthValue = a;
				Realign();
				Invalidate();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal  void SetBorderStyle( TBorderStyle a)
			{
				// Style bits apply only when the window is created, so a change costs a
				// RecreateWnd. An equal value is ignored to avoid that.
				if((borderStyleValue != a))
				{
					borderStyleValue = a;
					RecreateWnd();
				}
				
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			internal  void SetVerticalAlignment([In] TVerticalAlignment a)
			{
				verticalAlignmentValue = a;
				Invalidate();
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override  void CreateParams(ref TCreateParams Params)
			{
				base.CreateParams(ref Params);
				Params.Style |= BorderFlags.BorderStyleTable.Values[( int )borderStyleValue];
				// With Ctl3D and new-style controls, the sunken client edge replaces the flat
				// WS_BORDER, so only one frame is drawn.
				if((Borland.Vcl.Units.Controls.NewStyleControls && Ctl3D && borderStyleValue == TBorderStyle.bsSingle))
				{
					Params.Style &= ~WS_BORDER;
					Params.ExStyle |= WS_EX_CLIENTEDGE;
				}
				
				// Without these bits Windows does not repaint the whole window on every resize.
				// WMWindowPosChanged decides what to invalidate, and FullRepaint must stay true
				// for any subclass whose painting depends on the full size.
				Params.WindowClass.style &= ~((CS_HREDRAW|CS_VREDRAW));
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override  void AdjustClientRect(ref TRect Rect)
			{
				int LW;
				base.AdjustClientRect(ref Rect);
				// The insets here must match what Paint draws: border, then one BevelWidth per
				// bevel that is not bvNone. With border 2 and both bevels of width 1, each side
				// shrinks by 4.
				Interop.NativeMethods.InflateRect(ref Rect, -(int)(uint)borderWidthValue, -(int)(uint)borderWidthValue);
				LW = 0;
				if(BevelOuter != TBevelCut.bvNone)
				{
					LW = LW + (int)(uint)bevelWidthValue;
				}
				
				if(BevelInner != TBevelCut.bvNone)
				{
					LW = LW + (int)(uint)bevelWidthValue;
				}
				
				Interop.NativeMethods.InflateRect(ref Rect, -LW, -LW);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override  bool CanAutoSize(ref int NewWidth, ref int NewHeight)
			{
				// Auto-sizing is refused while DockClient is sizing the panel, whatever the base
				// allows.
				return ((suppressAutoSize || !base.CanAutoSize(ref NewWidth, ref NewHeight)) ? false : true);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override  void Paint()
			{
				App.Styling.ColorPair Colors = new App.Styling.ColorPair();
				TCanvas Canvas;
				int DrawStyle;
				TRect lRect = new TRect();
				lRect = this.GetClientRect();
				// Frame3D shrinks lRect by the width it draws. The order outer bevel, border,
				// inner bevel leaves lRect as the same interior that AdjustClientRect reports.
				if(BevelOuter != TBevelCut.bvNone)
				{
					GetBevelColors(ref Colors, BevelOuter);
					Borland.Vcl.Units.ExtCtrls.Frame3D(this.Canvas, ref lRect, Colors.Foreground, Colors.Background, (int)(uint)(bevelWidthValue));
				}  
				
				if(!Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled || ( ControlStyle & TControlStyle.csParentBackground ) == 0)
				{
					Borland.Vcl.Units.ExtCtrls.Frame3D(this.Canvas, ref lRect, Color, Color, (int)(uint)(borderWidthValue));
				}  
				
				else
				{
					// With a themed parent background the border is not painted but still shrinks
					// the rect, so the inner bevel and text keep their place.
					Interop.NativeMethods.InflateRect(ref lRect, -(int)(uint)borderWidthValue, -(int)(uint)borderWidthValue);
				}
				
				if(BevelInner != TBevelCut.bvNone)
				{
					GetBevelColors(ref Colors, BevelInner);
					Borland.Vcl.Units.ExtCtrls.Frame3D(this.Canvas, ref lRect, Colors.Foreground, Colors.Background, (int)(uint)(bevelWidthValue));
				}
				
				Canvas = this.Canvas;
				// The fill is skipped only when themes are on and ParentBackground is set, so the
				// parent's drawing shows through.
				if(!Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled || !this.ParentBackground)
				{
					Canvas.Brush.Color = Color;
					Canvas.FillRect(lRect);
				}
				
				// A clear brush keeps DrawText from filling a box behind the caption.
				Canvas.Brush.Style = TBrushStyle.bsClear;
				Canvas.Font = this.Font;
				// DT_VCENTER and DT_BOTTOM only take effect with DT_SINGLELINE, so the caption is
				// always one line.
				DrawStyle = DT_EXPANDTABS|DT_SINGLELINE|TextFlags.TextAlignTable.VerticalValues[( int )verticalAlignmentValue]|TextFlags.TextAlignTable.AlignmentValues[( int )alignmentValue];
				DrawStyle = DrawTextBiDiModeFlags(DrawStyle);
				// A count of -1 makes DrawText measure the caption up to its terminating null.
				Interop.NativeMethods.DrawText(Canvas.Handle, Caption, -1, ref lRect, (uint)(DrawStyle));
			}
			
			
				protected internal TAlignment Alignment
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
							TAlignment result;
							result = alignmentValue;
							return result;
						}
			
						[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						SetAlignment(value);
					}
			
				}
			
				protected internal TBevelCut BevelInner
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
							TBevelCut result;
							result = bevelInnerStyleValue;
							return result;
						}
			
						[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						SetBevelInner(value);
					}
			
				}
			
				protected internal TBevelCut BevelOuter
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
							TBevelCut result;
							result = bevelOuterStyleValue;
							return result;
						}
			
						[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						SetBevelOuter(value);
					}
			
				}
			
				protected internal TBevelWidth BevelWidth
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
							TBevelWidth result;
							result = bevelWidthValue;
							return result;
						}
			
						[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						SetBevelWidth(value);
					}
			
				}
			
				protected internal TBorderWidth BorderWidth
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
							TBorderWidth result;
							result = borderWidthValue;
							return result;
						}
			
						[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						SetBorderWidth(value);
					}
			
				}
			
				protected internal TBorderStyle BorderStyle
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
							TBorderStyle result;
							result = borderStyleValue;
							return result;
						}
			
						[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						SetBorderStyle(value);
					}
			
				}
			
				protected internal TColor Color
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
							TColor result;
							result = base.Color;
							return result;
						}
			
						[MethodImpl(MethodImplOptions.NoInlining)]
					set
					{
						base.Color = value;
					}
			
				}
			
				[MethodImpl(MethodImplOptions.NoInlining)]
				protected internal bool stored_Color()
				{
					bool result;
					result = base.stored_Color();
					return result;
				}
			
			protected internal bool FullRepaint
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						bool result;
						result = fullRepaint;
						return result;
					}
			
					[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					fullRepaint = value;
				}
			
			}
			
			protected internal bool Locked
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						bool result;
						result = locked;
						return result;
					}
			
					[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					locked = value;
				}
			
			}
			
			protected internal bool ParentColor
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						bool result;
						result = base.ParentColor;
						return result;
					}
			
					[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					base.ParentColor = value;
				}
			
			}
			
				protected internal TVerticalAlignment VerticalAlignment
				{
						[MethodImpl(MethodImplOptions.NoInlining)]
						get
						{
							TVerticalAlignment result;
							result = verticalAlignmentValue;
							return result;
						}
			
						[MethodImpl(MethodImplOptions.NoInlining)]
						[param: In]
					set
					{
						SetVerticalAlignment(value);
					}
			
				}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override  void SetParentBackground( bool Value)
			{
				// A panel that takes its parent's background cannot be opaque, so csOpaque is
				// always the inverse of Value.
				if(Value)
				{
					ControlStyle &= ~(TControlStyle.csOpaque);
				}  
				
				else
				{
					ControlStyle |= TControlStyle.csOpaque;
				}
				
				// stored_ParentBackground streams the property only after it has been set through
				// here.
				parentBackgroundSet = true;
				base.SetParentBackground(Value);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			protected internal override  int DockClient( TDragDockObject DockSource, TPoint MousePos)
			{
				int Result;
				if(AutoSize)
				{
					// This stops CanAutoSize from resizing the panel while it is being grown to
					// take the docked control. The finally block resets it even if docking throws.
					suppressAutoSize = true;
					try
					{
						int WorkSize = 0;
						TRect lRect = DockSource.DockRect;
						switch( Align )
						{
							case TAlign.alLeft :
							
								// A zero-sized panel takes the dock rectangle's size before
								// docking. For alRight and alBottom the far edge stays put: with
								// Left 300 and a dock width of 120, the bounds become Left 180,
								// width 120.
								if(Width == 0)
								{
									Width = lRect.Right - lRect.Left;
								}
								
								break;
							case TAlign.alRight :
							
								if(Width == 0)
								{
									WorkSize = lRect.Right - lRect.Left;
									SetBounds(Left - WorkSize, Top, WorkSize, Height);
								}
								
								break;
							case TAlign.alTop :
							
								if(Height == 0)
								{
									Height = lRect.Bottom - lRect.Top;
								}
								
								break;
							case TAlign.alBottom :
							
								if(Height == 0)
								{
									WorkSize = lRect.Bottom - lRect.Top;
									SetBounds(Left, Top - WorkSize, Width, WorkSize);
								}
								
								break;
						}
						
						Result = base.DockClient(DockSource, MousePos);
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					finally
					{
						suppressAutoSize = false;
					}
				}  
				
				else
				{
					Result = base.DockClient(DockSource, MousePos);
				}
				
				return Result;
			}
			
			[Browsable(false)]
			public new bool ParentBackground
			{
					[MethodImpl(MethodImplOptions.NoInlining)]
					get
					{
						bool result;
						result = base.ParentBackground;
						return result;
					}
			
					[MethodImpl(MethodImplOptions.NoInlining)]
				set
				{
					base.ParentBackground = value;
				}
			
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public bool stored_ParentBackground() 
			{
				bool result;
				result = parentBackgroundSet;
				return result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public TCustomPanel( System.ComponentModel.Component AOwner): base(AOwner)
			{
				ControlStyle = TControlStyle.csAcceptsControls | TControlStyle.csCaptureMouse | TControlStyle.csClickEvents | TControlStyle.csSetCaption | TControlStyle.csOpaque | TControlStyle.csDoubleClicks | TControlStyle.csReplicatable | TControlStyle.csPannable;
				// When themes are on, the panel starts transparent to its parent's background
				// instead of opaque.
				if(Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
				{
					ControlStyle = (this.ControlStyle | TControlStyle.csParentBackground)&~(TControlStyle.csOpaque);
				}
				
				this.Width = 185;
				this.Height = 41;
				alignmentValue = TAlignment.taCenter;
				verticalAlignmentValue = TVerticalAlignment.taVerticalCenter;
				// These go through the setters, so they also call Realign and Invalidate.
				BevelOuter = TBevelCut.bvRaised;
				BevelWidth = TBevelWidth.MinValue;
				// The field is assigned directly, so SetBorderStyle's RecreateWnd is not called
				// during construction.
				borderStyleValue = TBorderStyle.bsNone;
				Color = (TColor)ColorBtnFace;
				FullRepaint = true;
				UseDockManager = true;
				if(Borland.Vcl.Units.Themes.ThemeServices().ThemesEnabled)
				{
					ParentBackground = true;
				}
				
				parentBackgroundSet = false;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override  TAlignment GetControlsAlignment()
			{
				TAlignment result;
				result = alignmentValue;
				return result;
			}
			
			static TCustomPanel()
			{
				// This forces the ExtCtrls unit initialisation to run before any panel is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			private static  void GetBevelColors([In] ref App.Styling.ColorPair a, TBevelCut b)
			{
				// Raised bevels are light at top-left and dark at bottom-right. Lowered bevels
				// swap the two colours.
				a.Foreground = (TColor)ColorBtnHighlight;
				if(( b == TBevelCut.bvLowered ))
				{
					a.Foreground = (TColor)ColorBtnShadow;
				}
				
				a.Background = (TColor)ColorBtnShadow;
				if(( b == TBevelCut.bvLowered ))
				{
					a.Background = (TColor)ColorBtnHighlight;
				}
				
			}
			
			[System.Runtime.InteropServices.ComVisible(false)]
			[CLSCompliant(false)]
			public new class PanelFactory : TCustomControl.ControlClassInfo {
				public static TCustomPanel.PanelFactory Instance;
				[MethodImpl(MethodImplOptions.NoInlining)]
				public PanelFactory()
				{
					FInstanceTypeHandle = typeof( TCustomPanel).TypeHandle;
					FClassParent = TCustomControl.ControlClassInfo.Instance;
				}
				
				[MethodImpl(MethodImplOptions.NoInlining)]
				static PanelFactory()
				{
					// The factory instance is created before the panel's static constructor is
					// forced to run.
					Instance = new TCustomPanel.PanelFactory();
					System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TCustomPanel).TypeHandle);
				}
				
				[MethodImpl(MethodImplOptions.NoInlining)]
				public override  object CreateInstance( System.ComponentModel.Component AOwner)
				{
					object result;
					result = new TCustomPanel(AOwner);
					return result;
				}
				
			}
		
	}
	
}

namespace BorderFlags{

	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct BorderStyleTable {
		internal static readonly uint[] Values;
		[MethodImpl(MethodImplOptions.NoInlining)]
		static BorderStyleTable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			// This array is indexed by the ordinal of TBorderStyle.
			Values = new uint[]{0u, 8388608u}
			;
		}
		
	}
}

namespace TextFlags{

	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct TextAlignTable {
		private const int DT_TOP = 0x0;
		private const int DT_LEFT = 0x0;
		private const int DT_CENTER = 0x1;
		private const int DT_RIGHT = 0x2;
		private const int DT_VCENTER = 0x4;
		private const int DT_BOTTOM = 0x8;
		internal static readonly int[] AlignmentValues;
		internal static readonly int[] VerticalValues;
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TextAlignTable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			// The arrays are indexed by the ordinal of TAlignment and TVerticalAlignment, so their
			// order must follow those enums. DT_LEFT and DT_TOP are 0, the default placement.
			AlignmentValues = new int[]{DT_LEFT, DT_RIGHT, DT_CENTER}
			;
			VerticalValues = new int[]{DT_TOP, DT_BOTTOM, DT_VCENTER}
			;
		}
		
	}
}
