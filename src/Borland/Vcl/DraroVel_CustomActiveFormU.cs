/*
 * Defines a form subclass with its own three-way border setting, and re-exposes a fixed set of
 * inherited properties and events. The border choice is kept in formBorderStyle. AxBorderStyle
 * writes it through ApplyBorderStyle, which rebuilds the window outside design mode. CreateParams
 * turns the stored value into window style bits each time the window's creation parameters are
 * built. WantChildKey decides which key messages the form takes instead of a child, and a nested
 * factory singleton builds instances through either constructor, after forcing the Forms unit's
 * static initialization.
 */
namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;

	using Borland.Delphi;
	using Borland.Vcl.Units;

	[Borland.Delphi.TUnitName("Borland.Vcl.Forms")]
	public class TCustomActiveForm : TCustomForm
	{
	/// <summary>
	/// Border choice read by CreateParams and returned by AxBorderStyle. The one-argument
	/// constructor sets it to afbSingle. The CreateNew constructor never writes it, so there it
	/// keeps the enum's zero value. Besides the constructors, only ApplyBorderStyle changes it.
	/// </summary>
	internal TActiveFormBorderStyle formBorderStyle;

	/// <summary>
	/// Stores a new border choice. Writing the value it already holds does nothing, so repeated
	/// writes cause no rebuild. A real change at run time calls RecreateWnd, which rebuilds the
	/// window so that CreateParams below supplies the new style bits. In design mode the value is
	/// only stored and takes effect the next time the window's parameters are built.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void ApplyBorderStyle(TActiveFormBorderStyle a)
	{
		if (formBorderStyle != a)
		{
			formBorderStyle = a;
			// The csDesigning flag is tested by masking ComponentState. A zero result means the
			// component is running rather than being designed, and that is the only case that
			// rebuilds the window.
			if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
			{
				RecreateWnd();
			}
		}
	}
	
	/// <summary>
	/// Calls the base first so the form's own style and extended style are filled in, then adjusts
	/// them for formBorderStyle. In design mode the base values pass through untouched. afbSingle
	/// adds one style bit, afbSunken adds one extended-style bit, afbRaised adds one of each, and
	/// any other value adds nothing after the clearing step.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void CreateParams(ref TCreateParams Params)
	{
		base.CreateParams(ref Params);
		if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0)
		{
			// 4282384383 equals 4294967295 minus 12582912, and 12582912 is 8388608 plus 4194304.
			// The mask therefore clears exactly the two style bits that the afbSingle and
			// afbRaised cases may set, and keeps every other bit. Whatever the base chose for
			// those two bits is discarded, so only the case below decides them.
			Params.Style = Params.Style & 4282384383u;
			switch (formBorderStyle)
			{
				case TActiveFormBorderStyle.afbSingle:
					Params.Style = Params.Style | 8388608u;
					break;
				// afbSunken leaves both cleared style bits off and changes only the extended
				// style.
				case TActiveFormBorderStyle.afbSunken:
					// The extended style is never masked here, only ORed. Any extended bits the
					// base already set stay, and this one is added on top.
					Params.ExStyle = Params.ExStyle | 512u;
					break;
				// afbRaised sets the 4194304 style bit, the other of the two cleared bits,
				// together with the 256 extended bit. The form then has one style bit and one
				// extended bit from this switch.
				case TActiveFormBorderStyle.afbRaised:
					Params.Style = Params.Style | 4194304u;
					Params.ExStyle = Params.ExStyle | 256u;
					break;
				// Any value not listed, including the zero value a CreateNew instance starts with
				// if no case matches it, leaves both cleared style bits off and adds no extended
				// bit.
				default:
					break;
			}
		}
	}
	
	/// <summary>
	/// Builds the form with the border defaults used at run time. The base constructor runs first,
	/// then the border choice and the inherited frame settings below are set. The CreateNew
	/// constructor further down does none of this.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public TCustomActiveForm(Component AOwner) : base(AOwner)
	{
		// Starts with afbSingle, so CreateParams sets the 8388608 style bit unless AxBorderStyle
		// is changed.
		formBorderStyle = TActiveFormBorderStyle.afbSingle;
		// The inherited BorderStyle is set to bsNone, so the visible frame is left to the bits
		// CreateParams adds for formBorderStyle.
		BorderStyle = TFormBorderStyle.bsNone;
		// 0 is the empty set: no border icons.
		BorderIcons = 0;
		// TabStop true makes the form a stop in tab navigation.
		TabStop = true;
	}

	/// <summary>
	/// Returns true when the form keeps a key message rather than letting the child handle it. The
	/// first test matches a WM_CHAR whose WParam is 9; when it holds, || short-circuits and the
	/// child is never asked. Otherwise the message number is raised by 48128 and sent to the child
	/// through Perform, with the same WParam and LParam, and any nonzero reply counts as true. For
	/// example, a WM_CHAR with WParam 65 fails the first test and reaches the child as message
	/// 48128 plus WM_CHAR. Child is dereferenced only on that second path.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override bool WantChildKey(TControl Child, ref TMessage Message)
	{
		return (Message.Msg == Borland.Vcl.Units.Messages.WM_CHAR && THandleHelper.op_Equality(Message.WParam, 9L))
			|| THandleHelper.op_Inequality(Child.Perform((uint)(48128 + Message.Msg), Message.WParam, Message.LParam), 0L);
	}
	
	/// <summary>
	/// Factory for this form type. FInstanceTypeHandle names the type it builds, and FClassParent
	/// points at the base form factory's Instance, so this factory links to its parent's. The type
	/// is marked not CLS compliant and is hidden from COM.
	/// </summary>
	[System.CLSCompliant(false)]
	[System.Runtime.InteropServices.ComVisible(false)]
	public class ActiveFormFactory : TCustomForm.FactoryBase
	{
		/// <summary>
		/// Singleton created by the static constructor below; both CreateInstance overloads are
		/// reached through it.
		/// </summary>
		public static  Borland.Vcl.TCustomActiveForm.ActiveFormFactory Instance;
		
		/// <summary>
		/// Records which type this factory builds and links it to the base form factory. That
		/// factory is read at this moment, so its Instance must already exist for the link to be
		/// non-null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ActiveFormFactory()
		{
			FInstanceTypeHandle = typeof(Borland.Vcl.TCustomActiveForm).TypeHandle;
			FClassParent = TCustomForm.FactoryBase.Instance;
		}

	/// <summary>
	/// Creates the singleton first, so Instance is set before anything else runs. It then forces
	/// TCustomActiveForm's static constructor, which in turn forces the Forms unit's. Those type
	/// initializers have therefore run by the time the factory is in use.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static ActiveFormFactory()
	{
		Instance = new Borland.Vcl.TCustomActiveForm.ActiveFormFactory();
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCustomActiveForm).TypeHandle);
	}

		/// <summary>
		/// Goes through the one-argument constructor, so the new form gets afbSingle, bsNone, no
		/// border icons and TabStop true.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.Object CreateInstance(Component AOwner)
		{
			// Result is declared as object and returned as such. Callers must cast it to
			// TCustomActiveForm to reach the members defined here.
			System.Object Result = default(System.Object);
			Result = new Borland.Vcl.TCustomActiveForm(AOwner);
			return Result;
		}

		/// <summary>
		/// Goes through the CreateNew constructor, passing Dummy and the create mode as they came.
		/// The new form keeps the base defaults instead of those set by the one-argument
		/// constructor.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override System.Object CreateInstance(Component AOwner, [DefaultParameterValue(0)] int Dummy, [In][DefaultParameterValue((TCustomForm.CreateMode) 0)] TCustomForm.CreateMode a)
		{
			System.Object Result = default(System.Object);
			Result = new Borland.Vcl.TCustomActiveForm(AOwner, Dummy, a);
			return Result;
		}
	}

	/// <summary>
	/// Visible is hidden from the property browser by Browsable(false), yet it still reads and
	/// writes the inherited value.
	/// </summary>
	[System.ComponentModel.Browsable(false)]
	public bool Visible
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		bool Result = default(bool);
		Result = base.Visible;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.Visible = value;
		}
	}

	/// <summary>
	/// Each stored_ method tells whether its property is written out when the form is saved. This
	/// one, like most below, simply returns the base rule.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_Visible()
	{
		bool Result = default(bool);
		Result = base.stored_Visible();
		return Result;
	}

	/// <summary>
	/// ActiveControl is made browsable here; the value still lives in the base, and both accessors
	/// forward to it.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public TWinControl ActiveControl
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TWinControl Result = default(TWinControl);
		Result = base.ActiveControl;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.ActiveControl = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving ActiveControl.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_ActiveControl()
	{
		bool Result = default(bool);
		Result = base.stored_ActiveControl();
		return Result;
	}

	/// <summary>
	/// DefaultValue gives designers 3, typed as short, as the Anchors value to compare against. The
	/// getter and setter still go straight to the inherited Anchors.
	/// </summary>
	[System.ComponentModel.DefaultValue((short) 3)]
	[System.ComponentModel.Browsable(true)]
	public TAnchors Anchors
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TAnchors Result = default(TAnchors);
		Result = base.Anchors;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.Anchors = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving Anchors.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_Anchors()
	{
		bool Result = default(bool);
		Result = base.stored_Anchors();
		return Result;
	}

	/// <summary>
	/// AutoScroll's designer default is 0, given as a short for a bool property.
	/// </summary>
	[System.ComponentModel.DefaultValue((short) 0)]
	[System.ComponentModel.Browsable(true)]
	public bool AutoScroll
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		bool Result = default(bool);
		Result = base.AutoScroll;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.AutoScroll = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving AutoScroll.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_AutoScroll()
	{
		bool Result = default(bool);
		Result = base.stored_AutoScroll();
		return Result;
	}

	/// <summary>
	/// AutoSize passes through to the base, with a designer default of 0 given as a short.
	/// </summary>
	[System.ComponentModel.DefaultValue((short) 0)]
	[System.ComponentModel.Browsable(true)]
	public bool AutoSize
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		bool Result = default(bool);
		Result = base.AutoSize;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.AutoSize = value;
		}
	}

	/// <summary>
	/// Reads return formBorderStyle directly. Writes go through ApplyBorderStyle, so writing the
	/// current value does nothing and a run-time change rebuilds the window. The designer default
	/// is 1, given as a short.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue((short) 1)]
	public TActiveFormBorderStyle AxBorderStyle
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TActiveFormBorderStyle Result = default(TActiveFormBorderStyle);
		Result = formBorderStyle;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		ApplyBorderStyle(value);
		}
	}

	/// <summary>
	/// BorderWidth's designer default is given as the int 0, not as a short like the other defaults
	/// here.
	/// </summary>
	[System.ComponentModel.DefaultValue(0)]
	[System.ComponentModel.Browsable(true)]
	public TBorderWidth BorderWidth
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TBorderWidth Result = default(TBorderWidth);
		Result = base.BorderWidth;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.BorderWidth = value;
		}
	}

	/// <summary>
	/// Caption carries the TCaption attribute on the property itself, on the getter's return value
	/// and on the setter's parameter.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	[TCaption()]
	public string Caption
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return:TCaption()]
		get
		{
		string Result = default(string);
		Result = base.Caption;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param:In()]
		[param:TCaption()]
		set
		{
		base.Caption = value;
		}
	}

	/// <summary>
	/// Returns true without asking the base, so the caption is always saved, even when empty.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_Caption()
	{
		bool Result = default(bool);
		Result = true;
		return Result;
	}

	/// <summary>
	/// Color passes through to the inherited value; this class adds no checks of its own.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public TColor Color
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TColor Result = default(TColor);
		Result = base.Color;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.Color = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving Color.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_Color()
	{
		bool Result = default(bool);
		Result = base.stored_Color();
		return Result;
	}

	/// <summary>
	/// The setter takes its value with an In attribute and hands it straight to the base setter.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public TSizeConstraints Constraints
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TSizeConstraints Result = default(TSizeConstraints);
		Result = base.Constraints;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param:In()]
		set
		{
		base.Constraints = value;
		}
	}

	/// <summary>
	/// Font reads and writes go straight to the base font property.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public TFont Font
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TFont Result = default(TFont);
		Result = base.Font;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.Font = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving Font.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_Font()
	{
		bool Result = default(bool);
		Result = base.stored_Font();
		return Result;
	}

	/// <summary>
	/// Height passes through to the base; whether it is saved is decided by stored_Height below.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public int Height
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		int Result = default(int);
		Result = base.Height;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.Height = value;
		}
	}

	/// <summary>
	/// Always returns true, so the height is saved whatever the base rule would say. stored_Width
	/// below does the same for the width.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_Height()
	{
		bool Result = default(bool);
		Result = true;
		return Result;
	}

	/// <summary>
	/// HorzScrollBar passes through to the base scroll bar object.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public TControlScrollBar HorzScrollBar
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TControlScrollBar Result = default(TControlScrollBar);
		Result = base.HorzScrollBar;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.HorzScrollBar = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving HorzScrollBar.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_HorzScrollBar()
	{
		bool Result = default(bool);
		Result = base.stored_HorzScrollBar();
		return Result;
	}

	/// <summary>
	/// KeyPreview passes through, with a designer default of 0 given as a short.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue((short) 0)]
	public bool KeyPreview
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		bool Result = default(bool);
		Result = base.KeyPreview;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.KeyPreview = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving KeyPreview.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_KeyPreview()
	{
		bool Result = default(bool);
		Result = base.stored_KeyPreview();
		return Result;
	}

	/// <summary>
	/// The Padding setter takes its value with an In attribute and forwards it to the base.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public TPadding Padding
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TPadding Result = default(TPadding);
		Result = base.Padding;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param:In()]
		set
		{
		base.Padding = value;
		}
	}

	/// <summary>
	/// PixelsPerInch passes through to the base.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public int PixelsPerInch
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		int Result = default(int);
		Result = base.PixelsPerInch;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.PixelsPerInch = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving PixelsPerInch.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_PixelsPerInch()
	{
		bool Result = default(bool);
		Result = base.stored_PixelsPerInch();
		return Result;
	}

	/// <summary>
	/// PopupMenu passes through to the base.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public TPopupMenu PopupMenu
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TPopupMenu Result = default(TPopupMenu);
		Result = base.PopupMenu;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.PopupMenu = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving PopupMenu.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_PopupMenu()
	{
		bool Result = default(bool);
		Result = base.stored_PopupMenu();
		return Result;
	}

	/// <summary>
	/// PrintScale passes through, with a designer default of 1 given as a short.
	/// </summary>
	[System.ComponentModel.DefaultValue((short) 1)]
	[System.ComponentModel.Browsable(true)]
	public TPrintScale PrintScale
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TPrintScale Result = default(TPrintScale);
		Result = base.PrintScale;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.PrintScale = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving PrintScale.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_PrintScale()
	{
		bool Result = default(bool);
		Result = base.stored_PrintScale();
		return Result;
	}

	/// <summary>
	/// Scaled is a bool, but its designer default is given as the short value -1.
	/// </summary>
	[System.ComponentModel.DefaultValue((short) (-1))]
	[System.ComponentModel.Browsable(true)]
	public bool Scaled
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		bool Result = default(bool);
		Result = base.Scaled;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.Scaled = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving Scaled.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_Scaled()
	{
		bool Result = default(bool);
		Result = base.stored_Scaled();
		return Result;
	}

	/// <summary>
	/// ShowHint passes through to the base.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public bool ShowHint
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		bool Result = default(bool);
		Result = base.ShowHint;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.ShowHint = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving ShowHint.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_ShowHint()
	{
		bool Result = default(bool);
		Result = base.stored_ShowHint();
		return Result;
	}

	/// <summary>
	/// VertScrollBar passes through to the base scroll bar object.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public TControlScrollBar VertScrollBar
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		TControlScrollBar Result = default(TControlScrollBar);
		Result = base.VertScrollBar;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.VertScrollBar = value;
		}
	}

	/// <summary>
	/// Defers to the base rule for saving VertScrollBar.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_VertScrollBar()
	{
		bool Result = default(bool);
		Result = base.stored_VertScrollBar();
		return Result;
	}

	/// <summary>
	/// Width passes through to the base; whether it is saved is decided by stored_Width below.
	/// </summary>
	[System.ComponentModel.Browsable(true)]
	public int Width
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get
		{
		int Result = default(int);
		Result = base.Width;
		return Result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set
		{
		base.Width = value;
		}
	}

	/// <summary>
	/// Always returns true, so the width is saved whatever the base rule would say, matching
	/// stored_Height.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public bool stored_Width()
	{
		bool Result = default(bool);
		Result = true;
		return Result;
	}

	/// <summary>
	/// Every handler accessor from here on is marked Synchronized, so each call holds the lock on
	/// this instance while it runs. get_ returns the handler the base currently holds; set_
	/// replaces it with a single value.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnActivate()
	{
		TNotifyEvent Result = default(TNotifyEvent);
		Result = base.get_OnActivate();
		return Result;
	}

	/// <summary>
	/// Replaces the OnActivate handler in the base. Passing null clears it, just as it would
	/// through the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnActivate(TNotifyEvent Value)
	{
		base.set_OnActivate(Value);
	}

	/// <summary>
	/// Defers to the base rule for saving the OnActivate handler. Like the property stored_
	/// methods, it adds nothing of its own.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnActivate()
	{
		bool Result = default(bool);
		Result = base.stored_OnActivate();
		return Result;
	}


	/// <summary>
	/// The event's add and remove forward += and -= to the base event, also under the instance
	/// lock, so there is one handler store shared with get_ and set_.
	/// </summary>
	public event TNotifyEvent OnActivate
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnActivate += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnActivate -= value;
		}
	}


	/// <summary>
	/// The OnClick accessors reach the same base handler store as the OnClick event below.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnClick()
	{
		TNotifyEvent Result = default(TNotifyEvent);
		Result = base.get_OnClick();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnClick(TNotifyEvent Value)
	{
		base.set_OnClick(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnClick()
	{
		bool Result = default(bool);
		Result = base.stored_OnClick();
		return Result;
	}


	/// <summary>
	/// Adding or removing an OnClick handler forwards to the base event under the instance lock.
	/// </summary>
	public event TNotifyEvent OnClick
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnClick += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnClick -= value;
		}
	}


	/// <summary>
	/// The OnCreate accessors forward to the base under the instance lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnCreate()
	{
		TNotifyEvent Result = default(TNotifyEvent);
		Result = base.get_OnCreate();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnCreate(TNotifyEvent Value)
	{
		base.set_OnCreate(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnCreate()
	{
		bool Result = default(bool);
		Result = base.stored_OnCreate();
		return Result;
	}


	/// <summary>
	/// Adding or removing an OnCreate handler forwards to the base event under the instance lock.
	/// </summary>
	public event TNotifyEvent OnCreate
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnCreate += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnCreate -= value;
		}
	}


	/// <summary>
	/// OnContextPopup uses TContextPopupEvent. Its get_ and set_ forward to the base like the
	/// others.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TContextPopupEvent get_OnContextPopup()
	{
		TContextPopupEvent Result = default(TContextPopupEvent);
		Result = base.get_OnContextPopup();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnContextPopup(TContextPopupEvent Value)
	{
		base.set_OnContextPopup(Value);
	}


	/// <summary>
	/// The OnContextPopup event add and remove forward to the base event under the instance lock.
	/// </summary>
	public event TContextPopupEvent OnContextPopup
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnContextPopup += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnContextPopup -= value;
		}
	}


	/// <summary>
	/// The OnDblClick accessors forward to the base under the instance lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnDblClick()
	{
		TNotifyEvent Result = default(TNotifyEvent);
		Result = base.get_OnDblClick();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnDblClick(TNotifyEvent Value)
	{
		base.set_OnDblClick(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnDblClick()
	{
		bool Result = default(bool);
		Result = base.stored_OnDblClick();
		return Result;
	}


	public event TNotifyEvent OnDblClick
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnDblClick += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnDblClick -= value;
		}
	}


	/// <summary>
	/// The OnDestroy accessors forward to the base under the instance lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnDestroy()
	{
		TNotifyEvent Result = default(TNotifyEvent);
		Result = base.get_OnDestroy();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnDestroy(TNotifyEvent Value)
	{
		base.set_OnDestroy(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnDestroy()
	{
		bool Result = default(bool);
		Result = base.stored_OnDestroy();
		return Result;
	}


	public event TNotifyEvent OnDestroy
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnDestroy += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnDestroy -= value;
		}
	}


	/// <summary>
	/// The OnDeactivate accessors forward to the base under the instance lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnDeactivate()
	{
		TNotifyEvent Result = default(TNotifyEvent);
		Result = base.get_OnDeactivate();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnDeactivate(TNotifyEvent Value)
	{
		base.set_OnDeactivate(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnDeactivate()
	{
		bool Result = default(bool);
		Result = base.stored_OnDeactivate();
		return Result;
	}


	public event TNotifyEvent OnDeactivate
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnDeactivate += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnDeactivate -= value;
		}
	}


	/// <summary>
	/// OnDragDrop uses TDragDropEvent, and its accessors forward to the base unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TDragDropEvent get_OnDragDrop()
	{
		TDragDropEvent Result = default(TDragDropEvent);
		Result = base.get_OnDragDrop();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnDragDrop(TDragDropEvent Value)
	{
		base.set_OnDragDrop(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnDragDrop()
	{
		bool Result = default(bool);
		Result = base.stored_OnDragDrop();
		return Result;
	}


	public event TDragDropEvent OnDragDrop
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnDragDrop += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnDragDrop -= value;
		}
	}


	/// <summary>
	/// OnDragOver uses TDragOverEvent, and its accessors forward to the base unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TDragOverEvent get_OnDragOver()
	{
		TDragOverEvent Result = default(TDragOverEvent);
		Result = base.get_OnDragOver();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnDragOver(TDragOverEvent Value)
	{
		base.set_OnDragOver(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnDragOver()
	{
		bool Result = default(bool);
		Result = base.stored_OnDragOver();
		return Result;
	}


	public event TDragOverEvent OnDragOver
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnDragOver += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnDragOver -= value;
		}
	}


	/// <summary>
	/// The OnKeyDown accessors forward to the base under the instance lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TKeyEvent get_OnKeyDown()
	{
		TKeyEvent Result = default(TKeyEvent);
		Result = base.get_OnKeyDown();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnKeyDown(TKeyEvent Value)
	{
		base.set_OnKeyDown(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnKeyDown()
	{
		bool Result = default(bool);
		Result = base.stored_OnKeyDown();
		return Result;
	}


	public event TKeyEvent OnKeyDown
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnKeyDown += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnKeyDown -= value;
		}
	}


	/// <summary>
	/// OnKeyPress uses TKeyPressEvent, unlike OnKeyDown and OnKeyUp, which share TKeyEvent.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TKeyPressEvent get_OnKeyPress()
	{
		TKeyPressEvent Result = default(TKeyPressEvent);
		Result = base.get_OnKeyPress();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnKeyPress(TKeyPressEvent Value)
	{
		base.set_OnKeyPress(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnKeyPress()
	{
		bool Result = default(bool);
		Result = base.stored_OnKeyPress();
		return Result;
	}


	public event TKeyPressEvent OnKeyPress
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnKeyPress += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnKeyPress -= value;
		}
	}


	/// <summary>
	/// The OnKeyUp accessors forward to the base under the instance lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TKeyEvent get_OnKeyUp()
	{
		TKeyEvent Result = default(TKeyEvent);
		Result = base.get_OnKeyUp();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnKeyUp(TKeyEvent Value)
	{
		base.set_OnKeyUp(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnKeyUp()
	{
		bool Result = default(bool);
		Result = base.stored_OnKeyUp();
		return Result;
	}


	public event TKeyEvent OnKeyUp
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnKeyUp += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnKeyUp -= value;
		}
	}


	/// <summary>
	/// OnMouseActivate uses TMouseActivateEvent, and its accessors forward to the base.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TMouseActivateEvent get_OnMouseActivate()
	{
		TMouseActivateEvent Result = default(TMouseActivateEvent);
		Result = base.get_OnMouseActivate();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnMouseActivate(TMouseActivateEvent Value)
	{
		base.set_OnMouseActivate(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnMouseActivate()
	{
		bool Result = default(bool);
		Result = base.stored_OnMouseActivate();
		return Result;
	}


	public event TMouseActivateEvent OnMouseActivate
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnMouseActivate += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnMouseActivate -= value;
		}
	}


	/// <summary>
	/// OnMouseDown and OnMouseUp share TMouseEvent, and both forward to the base.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TMouseEvent get_OnMouseDown()
	{
		TMouseEvent Result = default(TMouseEvent);
		Result = base.get_OnMouseDown();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnMouseDown(TMouseEvent Value)
	{
		base.set_OnMouseDown(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnMouseDown()
	{
		bool Result = default(bool);
		Result = base.stored_OnMouseDown();
		return Result;
	}


	public event TMouseEvent OnMouseDown
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnMouseDown += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnMouseDown -= value;
		}
	}


	/// <summary>
	/// OnMouseEnter uses TNotifyEvent, and its get_ and set_ forward to the base under the instance
	/// lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnMouseEnter()
	{
		TNotifyEvent Result = default(TNotifyEvent);
		Result = base.get_OnMouseEnter();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnMouseEnter(TNotifyEvent Value)
	{
		base.set_OnMouseEnter(Value);
	}


	public event TNotifyEvent OnMouseEnter
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnMouseEnter += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnMouseEnter -= value;
		}
	}


	/// <summary>
	/// OnMouseLeave uses TNotifyEvent, and its get_ and set_ forward to the base under the instance
	/// lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnMouseLeave()
	{
		TNotifyEvent Result = default(TNotifyEvent);
		Result = base.get_OnMouseLeave();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnMouseLeave(TNotifyEvent Value)
	{
		base.set_OnMouseLeave(Value);
	}


	public event TNotifyEvent OnMouseLeave
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnMouseLeave += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnMouseLeave -= value;
		}
	}


	/// <summary>
	/// OnMouseMove uses TMouseMoveEvent, and its accessors forward to the base.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TMouseMoveEvent get_OnMouseMove()
	{
		TMouseMoveEvent Result = default(TMouseMoveEvent);
		Result = base.get_OnMouseMove();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnMouseMove(TMouseMoveEvent Value)
	{
		base.set_OnMouseMove(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnMouseMove()
	{
		bool Result = default(bool);
		Result = base.stored_OnMouseMove();
		return Result;
	}


	public event TMouseMoveEvent OnMouseMove
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnMouseMove += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnMouseMove -= value;
		}
	}


	/// <summary>
	/// The OnMouseUp accessors forward to the base under the instance lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TMouseEvent get_OnMouseUp()
	{
		TMouseEvent Result = default(TMouseEvent);
		Result = base.get_OnMouseUp();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnMouseUp(TMouseEvent Value)
	{
		base.set_OnMouseUp(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnMouseUp()
	{
		bool Result = default(bool);
		Result = base.stored_OnMouseUp();
		return Result;
	}


	public event TMouseEvent OnMouseUp
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnMouseUp += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnMouseUp -= value;
		}
	}


	/// <summary>
	/// The OnPaint accessors forward to the base under the instance lock.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnPaint()
	{
		TNotifyEvent Result = default(TNotifyEvent);
		Result = base.get_OnPaint();
		return Result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnPaint(TNotifyEvent Value)
	{
		base.set_OnPaint(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public bool stored_OnPaint()
	{
		bool Result = default(bool);
		Result = base.stored_OnPaint();
		return Result;
	}


	/// <summary>
	/// Adding or removing an OnPaint handler forwards to the base event under the instance lock.
	/// </summary>
	public event TNotifyEvent OnPaint
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add
		{
		base.OnPaint += value;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove
		{
		base.OnPaint -= value;
		}
	}


	/// <summary>
	/// Passes the owner, Dummy and the create mode to the base constructor and has an empty body.
	/// formBorderStyle therefore stays at the enum's zero value, and BorderStyle, BorderIcons and
	/// TabStop keep whatever the base sets. The TIdentifier attribute gives this constructor the
	/// name CreateNew.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[Borland.Delphi.TIdentifier("CreateNew")]
	public TCustomActiveForm(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [System.Runtime.InteropServices.In][System.Runtime.InteropServices.DefaultParameterValue((TCustomForm.CreateMode) 0)] TCustomForm.CreateMode a) : base(AOwner, Dummy, a)
	{
	}
	
		/// <summary>
		/// Forces the Forms unit's static constructor, so its initialization runs before this class
		/// is first used. The factory's static constructor reaches this one too.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TCustomActiveForm()
		{
System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor
(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		}
	}
}
