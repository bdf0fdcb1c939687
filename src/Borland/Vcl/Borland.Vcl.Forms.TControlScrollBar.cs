using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// One scrollbar of a TScrollingWinControl. It derives the range from the visible children,
	/// keeps Position within 0..effectiveRange and mirrors range, page and position into the native
	/// window scrollbar.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.Forms")]
	public class TControlScrollBar : System.MarshalByRefObject, IPersistentComponent
	{
		internal TScrollingWinControl control;
		internal TScrollBarInc increment;
		internal TScrollBarInc pageIncrement;
		internal int scrollPosition;
		internal int scrollRange;
		internal int effectiveRange;
		internal TScrollBarKind kind;
		internal ushort margin;
		internal bool isVisible;
		internal bool isTracking;
		internal bool updatingRange;
		internal bool isSmooth;
		internal int smoothDelay;
		internal int buttonSize;
		internal TColor color;
		internal bool parentColor;
		internal int size;
		internal TScrollBarStyle style;
		internal int thumbSize;
		internal int coarseSteps;
		internal int fineSteps;
		internal bool needsUpdate;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TControlScrollBar(TScrollingWinControl AControl, TScrollBarKind AKind)
		{
			TPersistentHelper.Create(this);
			control = AControl;
			kind = AKind;
			pageIncrement = ((TScrollBarInc)(80));
			// 80 / 10 gives the default line step of 8, matching Increment's DefaultValue.
			increment = ((TScrollBarInc)((ushort)((ushort)(pageIncrement)/10u)));
			isVisible = true;
			smoothDelay = 10;
			fineSteps = 4;
			coarseSteps = 12;
			color = Borland.Vcl.Units.Graphics.clBtnHighlight;
			parentColor = true;
			needsUpdate = true;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void UpdateRange()
		{
			// SetRangeValue clears FAutoScroll, so after Range is set explicitly this method leaves
			// that range alone.
			if (control.FAutoScroll)
			{
				if (control.AutoScrollEnabled())
				{
					App.ScrollRanges.RangeBounds vvar;
					vvar.Max = 0;
					vvar.Min = 0;
					{
						int i = 0;
						int stop = control.ControlCount-1;
						if (stop >= i)
						{
							// Raising stop makes the do-while visit indexes 0 to ControlCount-1.
							// With no children the loop is skipped and the range is just Margin.
							stop++;
							do
							{
								if (((Kind)) == ((byte)(TScrollBarKind.sbHorizontal)))
								{
									HorizontalMargins(this, ref vvar, control.get_Controls(i));
								}
								else
								{
									VerticalMargins(this, ref vvar, control.get_Controls(i));
								}
								i++;
							}
							while (!(i == stop));
						}
					}
					// Min holds the farthest trailing edge of leading-aligned or leading-anchored
					// children, and Max the summed size of trailing-aligned ones. Example: at
					// Position 50, a child at Left -20 with Width 300 gives 330. A right-aligned
					// child 40 wide and Margin 10 then give a range of 380.
					ApplyRange(vvar.Max+vvar.Min+ Margin);
				}
				else
				{
					ApplyRange(0);
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int GetClientExtent(bool AChanging, bool AIncludeMargin)
		{
			global::ItemState vvar;
			vvar.IsVisible = AIncludeMargin;
			vvar.IsEnabled = AChanging;
			// Priority is 1 when the window value has any bit of 8650752 set, else 0.
			// ScrollBarDelta subtracts it from the system metric.
			vvar.Priority = THandleHelper.op_BitwiseAnd(Interop.NativeMethods.GetWindowLong(control.Handle, -16), 8650752L) != 0L ? 1 : 0;
			int result;
			if (kind == TScrollBarKind.sbVertical)
			{
				// The vertical extent is corrected for the flag that IsScrollBarVisible uses for
				// the horizontal bar (Which 0), and the reverse for the width. Example:
				// ClientHeight 400, metric 17, Priority 0, AIncludeMargin false and that flag set
				// give 417.
				result = control.ClientHeight+ ScrollBarDelta(this, ref vvar, 0, 21);
			}
			else
			{
				result = control.ClientWidth+ ScrollBarDelta(this, ref vvar, 1, 20);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyRange(int Value)
		{
			scrollRange = Value;
			// Negative ranges are stored as 0.
			if (scrollRange < 0)
			{
				scrollRange = 0;
			}
			control.UpdateScrollBars();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal int GetScrollPos()
		{
			int result = 0;
			// A hidden bar reports position 0 even if scrollPosition is not 0.
			if (Visible)
			{
				result = Position;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool NeedsScroll()
		{
			// Uses the extent without the changing and margin corrections.
			return scrollRange > this.GetClientExtent(false,false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool IsNotSmooth()
		{
			return !(isSmooth);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void HandleScroll(ref TWMScroll Message)
		{
			// Smooth mode covers only codes 0 to 3. Thumb, home and end codes always take the
			// immediate path below. A step is split into count equal moves plus a remainder. With
			// the defaults, increment 8 and fineSteps 4 give four moves of 2 and no remainder.
			// pageIncrement 80 and coarseSteps 12 give twelve moves of 6 and then a final move of
			// 8.
			if (isSmooth && Message.ScrollCode >= 0 && Message.ScrollCode < 4)
			{
				int steps;
				int extraInc;
				int count;
				if (Message.ScrollCode < 2)
				{
					steps = (int)increment/fineSteps;
					extraInc = (int)increment%fineSteps;
					count = fineSteps;
				}
				else
				{
					steps = (int)pageIncrement/coarseSteps;
					extraInc = (int)pageIncrement%coarseSteps;
					count = coarseSteps;
				}
				// lastTick starts at 0, so the first move normally runs at once. Later moves are
				// spaced at least smoothDelay milliseconds apart, 10 by default. The unsigned
				// subtraction keeps the gap right when GetTickCount wraps.
				uint lastTick = 0u;
				while (count > 0)
				{
					uint tick = Interop.NativeMethods.GetTickCount();
					uint elapsed = tick - lastTick;
					if (elapsed < (uint)smoothDelay)
					{
						System.Threading.Thread.Sleep((int)((uint)smoothDelay - elapsed));
					}
					lastTick = tick;
					switch (Message.ScrollCode)
					{
						case 0:
						case 2:
						{
							this.SetPosition(scrollPosition-steps);
							break;
						}
						case 1:
						case 3:
						{
							this.SetPosition(scrollPosition+steps);
							break;
						}
					}
					// Repaints after each move so every intermediate position is drawn. Without it
					// only the final position would show.
					control.Update();
					count--;
				}
				if (extraInc > 0)
				{
					switch (Message.ScrollCode)
					{
						case 0:
						case 2:
						{
							this.SetPosition(scrollPosition-extraInc);
							break;
						}
						case 1:
						case 3:
						{
							this.SetPosition(scrollPosition+extraInc);
							break;
						}
					}
				}
			}
			else
			{
				switch (Message.ScrollCode)
				{
					case 0:
					{
						this.SetPosition(scrollPosition-(ushort)increment);
						break;
					}
					case 1:
					{
						this.SetPosition(scrollPosition+(ushort)increment);
						break;
					}
					case 2:
					{
						this.SetPosition(scrollPosition-this.GetClientExtent(true,false));
						break;
					}
					case 3:
					{
						this.SetPosition(scrollPosition+this.GetClientExtent(true,false));
						break;
					}
					case 4:
					{
						// Above 32767 the 16-bit thumb position in the message cannot hold the
						// whole value, so the 32-bit track position is read from the window
						// instead.
						if (effectiveRange > 32767)
						{
							this.SetPosition(CalcPosition(ref Message,this));
						}
						else
						{
							this.SetPosition(Message.Pos);
						}
						break;
					}
					case 5:
					{
						if (Tracking)
						{
							if (effectiveRange > 32767)
							{
								this.SetPosition(CalcPosition(ref Message,this));
							}
							else
							{
								this.SetPosition(Message.Pos);
							}
						}
						break;
					}
					case 6:
					{
						this.SetPosition(0);
						break;
					}
					case 7:
					{
						this.SetPosition(effectiveRange);
						break;
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetButtonSize(int Value)
		{
			if (Value != ButtonSize)
			{
				int requested = Value;
				if (requested == 0)
				{
					// 0 selects the system metric for this kind. The metric is stored only while
					// UpdateScrollBars runs, and afterwards buttonSize goes back to 0 so the property
					// still reads 0. The reset must stay after the call.
					Value = Display.Monitoring.MonitorApi.GetMetricSafe(App.ScrollButtonSizeMetrics.LayoutTableA.Codes[((byte)(Kind))]);
				}
				buttonSize = Value;
				needsUpdate = true;
				control.UpdateScrollBars();
				if (requested == 0)
				{
					buttonSize = 0;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetColor(TColor Value)
		{
			if (Value != Color)
			{
				color = Value;
				// An explicit color detaches the bar from the parent color.
				parentColor = false;
				needsUpdate = true;
				control.UpdateScrollBars();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetParentColor(bool Value)
		{
			if (ParentColor != Value)
			{
				parentColor = Value;
				if (Value)
				{
					Color = Borland.Vcl.Units.Graphics.clBtnHighlight;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetPosition(int Value)
		{
			// While the control is being read from a stream, the value is stored unclamped and
			// nothing scrolls. The next UpdateScrollInfo passes it through SetPosition again,
			// which clamps it.
			if ((TComponentHelper.get_ComponentState(control) & TComponentState.csReading) != 0)
			{
				scrollPosition = Value;
			}
			else
			{
				// effectiveRange is never negative, so the result always lies in
				// 0..effectiveRange. It is 0 when there is nothing to scroll.
				if (Value > effectiveRange)
				{
					Value = effectiveRange;
				}
				else if (Value < 0)
				{
					Value = 0;
				}
				ushort kind;
				if (((byte)(Kind)) == ((byte)(TScrollBarKind.sbVertical)))
				{
					kind = 1;
				}
				else
				{
					kind = 0;
				}
				if (Value != scrollPosition)
				{
					// Holds the old position. ScrollBy receives old minus new, so moving from 10
					// to 40 scrolls the content by -30.
					int delta = scrollPosition;
					scrollPosition = Value;
					if (((byte)(Kind)) == ((byte)(TScrollBarKind.sbVertical)))
					{
						control.ScrollBy(0,(delta - Value));
					}
					else
					{
						control.ScrollBy((delta - Value),0);
					}
					if ((TComponentHelper.get_ComponentState(control) & TComponentState.csDesigning) != 0)
					{
						TCustomForm Form = Borland.Vcl.Units.Forms.GetParentForm(control, false);
						if (Form != null && Form.Designer != null)
						{
							Form.Designer.Modified();
						}
					}
				}
				// Runs even when the position did not change, so a native position that differs
				// from scrollPosition is brought back in line.
				if (Interop.NativeMethods.GetScrollPos(control.Handle, kind) != scrollPosition)
				{
					Interop.NativeMethods.SetScrollPos(control.Handle, kind, scrollPosition, (Borland.Delphi.LongBool)(-1));
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetRangeValue(int Value)
		{
			// Clearing FAutoScroll stops UpdateRange from replacing this value.
			control.FAutoScroll = false;
			updatingRange = true;
			ApplyRange(Value);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetSize(int Value)
		{
			if (Value != Size)
			{
				int requested = Value;
				if (requested == 0)
				{
					// As in SetButtonSize: 0 stores the metric only during UpdateScrollBars, then size
					// returns to 0.
					Value = Display.Monitoring.MonitorApi.GetMetricSafe(App.ScrollBarSizeMetrics.LayoutTableB.Codes[((byte)(Kind))]);
				}
				size = Value;
				needsUpdate = true;
				control.UpdateScrollBars();
				if (requested == 0)
				{
					size = 0;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetStyle(TScrollBarStyle Value)
		{
			if (Style != Value)
			{
				style = Value;
				needsUpdate = true;
				control.UpdateScrollBars();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetThumbSize(int Value)
		{
			if (Value != thumbSize)
			{
				thumbSize = Value;
				needsUpdate = true;
				control.UpdateScrollBars();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetVisible(bool Value)
		{
			// There is no equality check, so every assignment calls UpdateScrollBars.
			isVisible = Value;
			control.UpdateScrollBars();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool IsAutoScrollOff()
		{
			return !(control.AutoScroll);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void UpdateScrollInfo(bool ashouldshow, bool aincludemargin)
		{
			// A hidden bar keeps effectiveRange at 0, so the SetPosition call below forces the
			// position to 0.
			effectiveRange = 0;
			ushort kind=0;
			if (Kind == TScrollBarKind.sbVertical)
			{
				kind=1;
			}
			if (Visible)
			{
				// Example: range 1000 and client extent 400 give effectiveRange 600, nMax 1000 and
				// nPage 401.
				effectiveRange = scrollRange - GetClientExtent(ashouldshow,aincludemargin);
				if (effectiveRange < 0)
				{
					effectiveRange = 0;
				}
			}
			tagSCROLLINFO si = new tagSCROLLINFO();
			si.cbSize = (uint)(Marshal.SizeOf(si.GetType()));
			si.fMask = 23u;
			si.nMin = 0;
			// With nothing to scroll, nMax is 0 rather than the range.
			if (effectiveRange > 0)
			{
				si.nMax = scrollRange;
			}
			else
			{
				si.nMax = 0;
			}
			si.nPage = (uint)(GetClientExtent(ashouldshow,aincludemargin)+ 1);
			si.nPos = scrollPosition;
			si.nTrackPos = scrollPosition;
			needsUpdate = false;
			Interop.NativeMethods.SetScrollInfo(control.Handle, kind, ref si, (Borland.Delphi.LongBool)(-1));
			// Re-clamps the stored position to the new effectiveRange and scrolls the content if
			// that moved it.
			this.SetPosition(scrollPosition);
			// The page step is 9/10 of the visible extent, so 400 gives 360. Only the low 16 bits
			// of the result are kept.
			pageIncrement = (TScrollBarInc)((ushort)(this.GetClientExtent(true,false)*9/10));
			if (Smooth)
			{
				// In smooth mode the line step follows the page step, so 360 gives 36.
				increment = ((TScrollBarInc)((ushort)((ushort)(pageIncrement)/10u)));
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Assign(System.MarshalByRefObject Source)
		{
			// Range is copied before Position. Position is clamped to this bar's current
			// effectiveRange, and setting Range clears FAutoScroll on this bar's control.
			if (Source is TControlScrollBar)
			{
				(this).Visible = (Source as TControlScrollBar).Visible;
				(this).Range = (Source as TControlScrollBar).Range;
				(this).Position = (Source as TControlScrollBar).Position;
				(this).Increment = (Source as TControlScrollBar).Increment;
			}
			else
			{
				TPersistentHelper.Assign(this, Source);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TControlScrollBar()
		{
			// Runs the Forms class constructor before this type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}

		[System.ComponentModel.Browsable(false)]
		public TScrollBarKind Kind
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return kind;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void ChangeBiDiPosition()
		{
			// Only a horizontal bar whose native flag is also set is moved. It goes to 0 normally,
			// or to Range when the control uses a right-to-left scroll bar.
			if (((Kind)) == ((byte)(TScrollBarKind.sbHorizontal)) && IsScrollBarVisible())
			{
				if (!(control.UseRightToLeftScrollBar()))
				{
					Position = 0;
				}
				else
				{
					Position = Range;
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool IsScrollBarVisible()
		{
			int flag = 1048576;
			if (Kind == TScrollBarKind.sbVertical)
			{
				flag = 2097152;
			}
			// Visible alone is not enough, because the window value must also carry this bar's
			// flag.
			return Visible && THandleHelper.op_BitwiseAnd(Interop.NativeMethods.GetWindowLong(control.Handle, -16), flag) != 0L;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void HorizontalMargins(TControlScrollBar Self, ref App.ScrollRanges.RangeBounds Margins, TControl AControl)
		{
			if (AControl.Visible)
			{
				switch (AControl.Align)
				{
					case TAlign.alNone:
					case TAlign.alLeft:
					{
						if (AControl.Align == TAlign.alLeft || (AControl.Anchors & (TAnchors.akLeft | TAnchors.akRight)) == TAnchors.akLeft)
						{
							// Left is relative to the scrolled view, so adding Position gives the
							// edge in content coordinates. Children anchored to both sides or only
							// to the right do not count here, nor do other alignments.
							Margins.Min = System.Math.Max(Margins.Min, Self.Position+AControl.Left+AControl.Width);
						}
						break;
					}
					case TAlign.alRight:
					{
						Margins.Max = Margins.Max+AControl.Width;
						break;
					}
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void VerticalMargins(TControlScrollBar Self, ref App.ScrollRanges.RangeBounds Margins, TControl AControl)
		{
			if (AControl.Visible)
			{
				TAlign align = AControl.Align;
				if (align == TAlign.alNone || align == TAlign.alTop)
				{
					if (AControl.Align == TAlign.alTop || (AControl.Anchors & (TAnchors.akTop | TAnchors.akBottom)) == TAnchors.akTop)
					{
						// Same rule vertically: Top plus Position gives the content edge, and only
						// top alignment or an anchor to the top alone counts.
						Margins.Min = System.Math.Max(Margins.Min, Self.Position+AControl.Top+AControl.Height);
					}
				}
				else if (align == TAlign.alBottom)
				{
					Margins.Max = Margins.Max+AControl.Height;
				}
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int ScrollPos
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return GetScrollPos();
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public int ButtonSize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return buttonSize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetButtonSize(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(-16777196)]
		public TColor Color
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return color;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetColor(value);
			}
		}

		[System.ComponentModel.DefaultValue((short)8)]
		[System.ComponentModel.Browsable(true)]
		public TScrollBarInc Increment
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return increment;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				increment = value;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Increment()
		{
			return IsNotSmooth();
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public ushort Margin
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return margin;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				margin = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentColor
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return parentColor;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetParentColor(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public int Position
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return scrollPosition;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetPosition(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue(0)]
		public int Range
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return scrollRange;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetRangeValue(value);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool stored_Range()
		{
			return IsAutoScrollOff();
		}

		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool Smooth
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return isSmooth;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				isSmooth = value;
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int Size
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return size;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetSize(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TScrollBarStyle Style
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return style;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetStyle(value);
			}
		}

		[System.ComponentModel.DefaultValue(0)]
		[System.ComponentModel.Browsable(true)]
		public int ThumbSize
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return thumbSize;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetThumbSize(value);
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Tracking
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return isTracking;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				isTracking = value;
			}
		}

		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool Visible
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return isVisible;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetVisible(value);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(System.MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}

		void IPersistentComponent.AssignTo(System.MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TPersistentHelper.DefineProperties(this, Filer);
		}

		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal virtual System.MarshalByRefObject GetOwner()
		{
			return TPersistentHelper.GetOwner(this);
		}

		System.MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return this.GetOwner();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TPersistentHelper.GetNamePath(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(TControlScrollBar.ScrollBarMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(TControlScrollBar.ScrollBarMetaclass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(TControlScrollBar.ScrollBarMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(TControlScrollBar.ScrollBarMetaclass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(TControlScrollBar.ScrollBarMetaclass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TControlScrollBar.ScrollBarMetaclass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(TControlScrollBar.ScrollBarMetaclass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static bool HasScrollBarStyle(TControlScrollBar Self, ushort Which)
		{
			int flag = 1048576;
			if (Which == 1)
			{
				flag = 2097152;
			}
			return THandleHelper.op_BitwiseAnd(Interop.NativeMethods.GetWindowLong(Self.control.Handle, -16), flag) != 0L;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int ScrollBarDelta(TControlScrollBar Self, ref global::ItemState V, ushort Which, ushort Value)
		{
			int result = 0;
			// With AChanging set there is no correction. Including the margin while the other
			// bar's flag is absent subtracts the metric. Leaving it out while the flag is present
			// adds the metric. Every other combination gives 0.
			if (!(V.IsEnabled) && V.IsVisible && !HasScrollBarStyle(Self, Which))
			{
				result = -(Display.Monitoring.MonitorApi.GetMetricSafe(Value) - V.Priority);
			}
			else if (!(V.IsEnabled) && !(V.IsVisible) && HasScrollBarStyle(Self, Which))
			{
				result = Display.Monitoring.MonitorApi.GetMetricSafe(Value) - V.Priority;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static int CalcPosition([System.Runtime.InteropServices.In] ref TWMScroll Message, TControlScrollBar Self)
		{
			int bar, Pos;
			tagSCROLLINFO Info = new tagSCROLLINFO();
			Info.cbSize = (uint)(Marshal.SizeOf(typeof(tagSCROLLINFO)));
			Info.fMask = 16u;
			bar = 0;
			if (Self.kind == TScrollBarKind.sbVertical)
			{
				bar = 1;
			}
			Pos = Message.Pos;
			// If GetScrollInfo fails, the position from the message is used unchanged.
			if ((int)Interop.NativeMethods.GetScrollInfo(Self.control.Handle, bar, ref Info) != 0)
			{
				Pos = Info.nTrackPos;
			}
			return Pos;
		}

		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class ScrollBarMetaclass : Borland.Delphi.ComponentClassType
		{
			public static TControlScrollBar.ScrollBarMetaclass Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ScrollBarMetaclass()
			{
				FInstanceTypeHandle = typeof(TControlScrollBar).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ScrollBarMetaclass()
			{
				// Instance exists before TControlScrollBar's class constructor is run.
				Instance = new TControlScrollBar.ScrollBarMetaclass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TControlScrollBar).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			internal virtual object CreateInstance(TScrollingWinControl AControl, TScrollBarKind AKind)
			{
				object result = new TControlScrollBar(AControl, AKind);
				return result;
			}
		}
	}
}
