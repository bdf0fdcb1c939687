using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;

using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
	public class TRadioButton : TButtonControl
	{
		/// <summary>
		/// This holds the caption side. CreateParams reads it only when a window is built, so a
		/// change must go through SetCaptionAlignment to trigger RecreateWnd.
		/// </summary>
		internal TLeftRight captionAlignment;
		/// <summary>
		/// This is the authoritative check state, and the native window only mirrors it. It
		/// survives RecreateWnd, which is how CreateWnd can restore the mark.
		/// </summary>
		internal bool checkedState;
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetCaptionAlignment (TLeftRight a)
		{
			if (captionAlignment != a)
			{
				captionAlignment = a;
				RecreateWnd();
			}
		}
		/// <summary>
		/// Recreates unconditionally so the new window is built from current settings, and
		/// CreateWnd then restores the check state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45072)]
		public virtual void CMCtl3DChanged(ref TMessage Message)
		{
			RecreateWnd();
		}
		/// <summary>
		/// An accelerator that matches the caption moves focus here and marks the key handled with
		/// Result 1. If the key does not match, or the button cannot take focus, the message passes
		/// to the base so another control can respond.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(45062)]
		public virtual void CMDialogChar(ref TWMKey Message)
		{
			if (Forms.IsAccel(Message.CharCode, Caption) && CanFocus())
			{
				SetFocus();
				Message.Result = (IntPtr)1;
			}
			else
			{
				base.CMDialogChar(ref Message);
			}
		}
		/// <summary>
		/// A code-0 notification goes through SetChecked, so it gets the same sibling clearing and
		/// the same early exit. A repeat notification on the checked button fires no Click. Codes
		/// other than 0 and 5 are ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[MessageMethod(48401)]
		public virtual void CNCommand(ref TWMCommand Message)
		{
			switch (Message.NotifyCode)
			{
				case 0 :
				SetChecked((true));
				break;
				case 5 :
				DblClick();
				break;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool GetChecked ()
		{
			bool Result;
			Result = checkedState;
			return Result;
		}
		/// <summary>
		/// This is the one place the check state changes. It does nothing when the value is
		/// unchanged, so checking an already-checked button raises neither Changed nor Click.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void SetChecked ([In] bool Value)
		{
			if (checkedState != Value)
			{
				checkedState = Value;
				// Only the checked button is a tab stop, so Tab lands on the group's selection.
				// This agrees with the TabStop default of false, because Checked also defaults to
				// false.
				TabStop = Value;
				// Without a window the new state lives only in checkedState, and CreateWnd sends
				// it once the window exists.
				if (HandleAllocated())
				{
					Interop.NativeMethods.SendMessage(Handle, 241u, (IntPtr)(Checked ? 1 : 0), IntPtr.Zero);
				}
				// Unchecking is silent. Siblings, Changed and Click are touched only when the
				// button becomes checked.
				if (Value)
				{
					// Siblings are cleared before Changed and Click run, so handlers already see a
					// single checked button among the siblings.
					UncheckSiblings((this));
					Changed();
					// While ClicksDisabled is set, Click is suppressed but siblings are still
					// cleared and Changed still runs.
					if (!ClicksDisabled)
					{
						Click();
					}
				}
			}
		}
		/// <summary>
		/// The window style is fixed here when the window is created. That is why Alignment and
		/// Ctl3D changes go through RecreateWnd instead of altering the live window.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CreateParams (ref TCreateParams Params)
		{
			base.CreateParams(ref Params);
			// The native class comes from a resource string, and the style bits below are ORed
			// onto whatever the base call and CreateSubClass have set.
			CreateSubClass(ref Params, Strings.ResourceStrings.ResolveString(627074));
			// The ScaleMatrix row is 1 under right-to-left alignment and 0 otherwise, and the
			// column is captionAlignment cast to byte. With the default taRightJustify (designer
			// default 1) in left-to-right layout, the bits come from ScaleMatrix[0, 1]. Every
			// TLeftRight value must stay a valid column of that table.
			Params.Style = Params.Style | 4u | ConstantTables.ScaleTables.ScaleMatrix[UseRightToLeftAlignment() ? 1 : 0, ((byte)captionAlignment)];
		}
		/// <summary>
		/// Runs on first creation and again after every RecreateWnd. Resending checkedState after
		/// the base builds the window keeps the check mark across recreation, for example after an
		/// Alignment or Ctl3D change.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[UIPermission(SecurityAction.LinkDemand, Window=UIPermissionWindow.AllWindows)]
		protected internal override void CreateWnd ()
		{
			base.CreateWnd();
			Interop.NativeMethods.SendMessage(Handle, 241u, (IntPtr)(checkedState ? 1 : 0), IntPtr.Zero);
		}
		/// <summary>
		/// This class-info object builds TRadioButton instances for an owner component and chains
		/// to the TButtonControl class info as its parent.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class RadioButtonClassFactory : Borland.Vcl.TButtonControl.ButtonControlClassInfo
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override System.Object CreateInstance (System.ComponentModel.Component AOwner)
			{
				System.Object Result;
				Result = new TRadioButton(AOwner);
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public RadioButtonClassFactory ()
			{
				FInstanceTypeHandle = typeof(TRadioButton).TypeHandle;
				FClassParent = TButtonControl.ButtonControlClassInfo.Instance115;
			}
			public static TRadioButton.RadioButtonClassFactory Instance195;
			[MethodImpl(MethodImplOptions.NoInlining)]
			static RadioButtonClassFactory ()
			{
				Instance195 = new TRadioButton.RadioButtonClassFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.TRadioButton).TypeHandle);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TRadioButton (System.ComponentModel.Component AOwner) : base(AOwner)
		{
			Width = 113;
			Height = 17;
			// ControlStyle is assigned, not combined, so any flags set by the base constructor are
			// replaced by these two.
			ControlStyle = TControlStyle.csSetCaption | TControlStyle.csDoubleClicks;
			// This must stay in step with DefaultValue 1 on Alignment, or the designer will
			// misjudge whether the property differs from its default.
			captionAlignment = TLeftRight.taRightJustify;
		}
		/// <summary>
		/// In left-to-right layout the result is always taRightJustify, whatever Alignment holds.
		/// Under right-to-left the side is mirrored, so taRightJustify gives taLeftJustify and
		/// taLeftJustify gives taRightJustify.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TAlignment GetControlsAlignment ()
		{
			TAlignment Result;
			if (!UseRightToLeftAlignment())
			{
				Result = TAlignment.taRightJustify;
			}
			else
			if (captionAlignment == TLeftRight.taRightJustify)
			{
				Result = TAlignment.taLeftJustify;
			}
			else
			{
				Result = TAlignment.taRightJustify;
			}
			return Result;
		}
		/// <summary>
		/// These properties forward unchanged to the base class. They exist to publish inherited
		/// members as browsable in the designer, each with its declared default.
		/// </summary>
		[System.ComponentModel.Browsable(true)]
		public TBasicAction Action
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Action; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.Action = value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TAlign Align
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Align; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.Align = value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)1)]
		public TLeftRight Alignment
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return captionAlignment; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { SetCaptionAlignment(value); }
		}
		[System.ComponentModel.DefaultValue((short)3)]
		[System.ComponentModel.Browsable(true)]
		public TAnchors Anchors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Anchors; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.Anchors = value; }
		}
		/// <summary>
		/// Each stored_ method returns the base class's answer for whether the matching property
		/// value is stored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Anchors ()
		{
			return base.stored_Anchors();
		}
		[System.ComponentModel.Browsable(true)]
		public TBiDiMode BiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.BiDiMode; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.BiDiMode = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_BiDiMode ()
		{
			return base.stored_BiDiMode();
		}
		[TCaption]
		[System.ComponentModel.Browsable(true)]
		public string Caption
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TCaption]
			get { return base.Caption; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: TCaption]
			set { base.Caption = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Caption ()
		{
			return base.stored_Caption();
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool Checked
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Checked; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.Checked = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Checked ()
		{
			return base.stored_Checked();
		}
		[System.ComponentModel.DefaultValue(-16777211)]
		[System.ComponentModel.Browsable(true)]
		public TColor Color
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Color; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.Color = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Color ()
		{
			return base.stored_Color();
		}
		[System.ComponentModel.Browsable(true)]
		public TSizeConstraints Constraints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Constraints; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set { base.Constraints = value; }
		}
		[System.ComponentModel.Browsable(true)]
		public bool Ctl3D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Ctl3D; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.Ctl3D = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Ctl3D ()
		{
			return base.stored_Ctl3D();
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-12))]
		public TCursor DragCursor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.DragCursor; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.DragCursor = value; }
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public TDragKind DragKind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.DragKind; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.DragKind = value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public TDragMode DragMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.DragMode; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.DragMode = value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Enabled; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.Enabled = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Enabled ()
		{
			return base.stored_Enabled();
		}
		[System.ComponentModel.Browsable(true)]
		public TFont Font
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Font; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.Font = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Font ()
		{
			return base.stored_Font();
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool ParentBiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.ParentBiDiMode; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.ParentBiDiMode = value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.ParentColor; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.ParentColor = value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentCtl3D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.ParentCtl3D; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.ParentCtl3D = value; }
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public bool ParentFont
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.ParentFont; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.ParentFont = value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool ParentShowHint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.ParentShowHint; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.ParentShowHint = value; }
		}
		[System.ComponentModel.Browsable(true)]
		public TPopupMenu PopupMenu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.PopupMenu; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.PopupMenu = value; }
		}
		[System.ComponentModel.Browsable(true)]
		public bool ShowHint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.ShowHint; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.ShowHint = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_ShowHint ()
		{
			return base.stored_ShowHint();
		}
		[System.ComponentModel.DefaultValue((short)(-1))]
		[System.ComponentModel.Browsable(true)]
		public TTabOrder TabOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.TabOrder; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.TabOrder = value; }
		}
		[System.ComponentModel.DefaultValue((short)0)]
		[System.ComponentModel.Browsable(true)]
		public bool TabStop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.TabStop; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.TabStop = value; }
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)(-1))]
		public bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.Visible; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			set { base.Visible = value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Visible ()
		{
			return base.stored_Visible();
		}
		[System.ComponentModel.Browsable(true)]
		[System.ComponentModel.DefaultValue((short)0)]
		public bool WordWrap
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return base.WordWrap; }
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set { base.WordWrap = value; }
		}
		/// <summary>
		/// Synchronized locks this instance in each event accessor, so getting, setting, adding and
		/// removing handlers are serialized per control.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnClick ()
		{
			return base.get_OnClick();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnClick (TNotifyEvent Value)
		{
			base.set_OnClick(Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public bool stored_OnClick ()
		{
			return base.stored_OnClick();
		}
		public event TNotifyEvent OnClick
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnClick += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnClick -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TContextPopupEvent get_OnContextPopup ()
		{
			return base.get_OnContextPopup();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnContextPopup (TContextPopupEvent Value)
		{
			base.set_OnContextPopup(Value);
		}
		public event TContextPopupEvent OnContextPopup
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnContextPopup += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnContextPopup -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnDblClick ()
		{
			return base.get_OnDblClick();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnDblClick (TNotifyEvent Value)
		{
			base.set_OnDblClick(Value);
		}
		public event TNotifyEvent OnDblClick
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnDblClick += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnDblClick -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TDragDropEvent get_OnDragDrop ()
		{
			return base.get_OnDragDrop();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnDragDrop (TDragDropEvent Value)
		{
			base.set_OnDragDrop(Value);
		}
		public event TDragDropEvent OnDragDrop
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnDragDrop += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnDragDrop -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TDragOverEvent get_OnDragOver ()
		{
			return base.get_OnDragOver();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnDragOver (TDragOverEvent Value)
		{
			base.set_OnDragOver(Value);
		}
		public event TDragOverEvent OnDragOver
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnDragOver += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnDragOver -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDock ()
		{
			return base.get_OnEndDock();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnEndDock (TEndDragEvent Value)
		{
			base.set_OnEndDock(Value);
		}
		public event TEndDragEvent OnEndDock
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnEndDock += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnEndDock -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TEndDragEvent get_OnEndDrag ()
		{
			return base.get_OnEndDrag();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnEndDrag (TEndDragEvent Value)
		{
			base.set_OnEndDrag(Value);
		}
		public event TEndDragEvent OnEndDrag
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnEndDrag += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnEndDrag -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnEnter ()
		{
			return base.get_OnEnter();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnEnter (TNotifyEvent Value)
		{
			base.set_OnEnter(Value);
		}
		public event TNotifyEvent OnEnter
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnEnter += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnEnter -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnExit ()
		{
			return base.get_OnExit();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnExit (TNotifyEvent Value)
		{
			base.set_OnExit(Value);
		}
		public event TNotifyEvent OnExit
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnExit += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnExit -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyDown ()
		{
			return base.get_OnKeyDown();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnKeyDown (TKeyEvent Value)
		{
			base.set_OnKeyDown(Value);
		}
		public event TKeyEvent OnKeyDown
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnKeyDown += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnKeyDown -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TKeyPressEvent get_OnKeyPress ()
		{
			return base.get_OnKeyPress();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnKeyPress (TKeyPressEvent Value)
		{
			base.set_OnKeyPress(Value);
		}
		public event TKeyPressEvent OnKeyPress
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnKeyPress += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnKeyPress -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TKeyEvent get_OnKeyUp ()
		{
			return base.get_OnKeyUp();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnKeyUp (TKeyEvent Value)
		{
			base.set_OnKeyUp(Value);
		}
		public event TKeyEvent OnKeyUp
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnKeyUp += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnKeyUp -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TMouseActivateEvent get_OnMouseActivate ()
		{
			return base.get_OnMouseActivate();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMouseActivate (TMouseActivateEvent Value)
		{
			base.set_OnMouseActivate(Value);
		}
		public event TMouseActivateEvent OnMouseActivate
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnMouseActivate += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnMouseActivate -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TMouseEvent get_OnMouseDown ()
		{
			return base.get_OnMouseDown();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMouseDown (TMouseEvent Value)
		{
			base.set_OnMouseDown(Value);
		}
		public event TMouseEvent OnMouseDown
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnMouseDown += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnMouseDown -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseEnter ()
		{
			return base.get_OnMouseEnter();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMouseEnter (TNotifyEvent Value)
		{
			base.set_OnMouseEnter(Value);
		}
		public event TNotifyEvent OnMouseEnter
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnMouseEnter += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnMouseEnter -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMouseLeave ()
		{
			return base.get_OnMouseLeave();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMouseLeave (TNotifyEvent Value)
		{
			base.set_OnMouseLeave(Value);
		}
		public event TNotifyEvent OnMouseLeave
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnMouseLeave += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnMouseLeave -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TMouseMoveEvent get_OnMouseMove ()
		{
			return base.get_OnMouseMove();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMouseMove (TMouseMoveEvent Value)
		{
			base.set_OnMouseMove(Value);
		}
		public event TMouseMoveEvent OnMouseMove
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnMouseMove += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnMouseMove -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TMouseEvent get_OnMouseUp ()
		{
			return base.get_OnMouseUp();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMouseUp (TMouseEvent Value)
		{
			base.set_OnMouseUp(Value);
		}
		public event TMouseEvent OnMouseUp
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnMouseUp += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnMouseUp -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TStartDockEvent get_OnStartDock ()
		{
			return base.get_OnStartDock();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnStartDock (TStartDockEvent Value)
		{
			base.set_OnStartDock(Value);
		}
		public event TStartDockEvent OnStartDock
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnStartDock += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnStartDock -= value; }
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TStartDragEvent get_OnStartDrag ()
		{
			return base.get_OnStartDrag();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnStartDrag (TStartDragEvent Value)
		{
			base.set_OnStartDrag(Value);
		}
		public event TStartDragEvent OnStartDrag
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add { base.OnStartDrag += value; }
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove { base.OnStartDrag -= value; }
		}
		/// <summary>
		/// Forces the StdCtrls unit's class constructor to run before this class is first used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TRadioButton ()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
		}
		/// <summary>
		/// Clears every other TRadioButton with the same Parent, so the one-checked rule holds only
		/// inside a single container. Buttons on different parents never affect each other, and a
		/// button with no Parent clears nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void UncheckSiblings ([In] TRadioButton a)
		{
			if (a.Parent != null)
			{
				TControl b;
				TRadioButton c;
				int e, f;
				TWinControl h = a.Parent;
				int i = 0;
				e = h.ControlCount - 1;
				f = i;
				if (e >= f)
				{
					// e becomes ControlCount, so the do-while visits indexes 0 to ControlCount-1
					// once each. When ControlCount is 0, e starts at -1, the check above fails and
					// the loop never runs. The count is read once, so the parent's control list
					// must not change while looping.
					e++;
					do 
					{
						b = h.get_Controls(f);
							// Skips the button being checked and any control that is not a
							// TRadioButton.
							if (!object.Equals((b), (a)) && b is TRadioButton)
							{
								c = (TRadioButton)(b);
								// A linked action with AutoCheck set is cleared first, so other
								// clients of that action stop showing it checked. Actions without
								// AutoCheck, or not a TCustomAction, are left as they are.
								if (c.Action != null && c.Action is TCustomAction && ((TCustomAction)(c.Action)).AutoCheck)
								{
									((TCustomAction)(c.Action)).Checked = false;
								}
								// Passing false cannot recurse back into UncheckSiblings or fire
								// Click, because SetChecked does those only when the new value is
								// true.
								c.SetChecked((false));
							}
						f++;
					}
					while (f != e);
				}
			}
		}
	}
}
