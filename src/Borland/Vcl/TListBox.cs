/*
 * Exposes a list box control whose designer-facing properties and events are each redeclared with
 * new and forwarded unchanged to the TCustomListBox base, adding System.ComponentModel
 * DefaultValue and Browsable metadata so design tools list them and can tell default values from
 * changed ones. Hiding with new is not overriding: only calls made through a TListBox-typed
 * reference reach these members, while calls through a base-typed reference go straight to the
 * base, and both paths read and write the same base members. Each event gets add/remove accessors
 * plus explicit get_/set_ methods, all forwarding to the base. A nested factory subclass builds
 * TListBox instances and links itself to the base factory's shared instance. Static constructors
 * make sure the StdCtrls unit type and TListBox itself are initialised before use.
 */
namespace Borland.Vcl
{
/// <summary>
/// Tags the class with the unit name Borland.Vcl.StdCtrls. The class declares no instance fields of
/// its own, so each TListBox holds exactly the state of TCustomListBox and differs only in which
/// members its static type exposes and how they are annotated.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
public class TListBox : TCustomListBox
{

	#region Properties

	/// <inheritdoc cref="TControl.Align" />
	[System.ComponentModel.DefaultValue( TAlign.alNone )]
	[System.ComponentModel.Browsable( true )]
	public new TAlign Align
	{
		// NoInlining stops the JIT from folding this accessor into its callers, so it stays a real
		// call. The value comes straight from base.Align, and the DefaultValue of alNone above
		// does not set the starting value; it only tells design tools that alNone counts as
		// unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Align; }

		// The setter adds no checks of its own; any validation, layout or repaint that follows a
		// new alignment happens inside the base setter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Align = value; }
	}

	/// <inheritdoc cref="TControl.Anchors" />
	[System.ComponentModel.DefaultValue( TAnchors.akLeft | TAnchors.akTop )]
	[System.ComponentModel.Browsable( true )]
	public new TAnchors Anchors
	{
		// The default here is the flag combination akLeft | akTop. A value such as akLeft alone,
		// or akLeft | akTop | akRight, compares unequal to it and so counts as changed to design
		// tools.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Anchors; }

		// Forwards the whole flag set in one assignment; the base receives the combined value, not
		// one flag at a time.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Anchors = value; }
	}

	/// <summary>
	/// Returns exactly what base.stored_Anchors returns. Anchors is one of the properties given
	/// both a fixed DefaultValue and a stored_ forwarder, so a change to how anchors are persisted
	/// belongs in the base method, not here.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public new bool stored_Anchors()
	{
		return base.stored_Anchors();
	}

	/// <inheritdoc cref="TControl.BevelEdges" />
	[System.ComponentModel.DefaultValue( TBevelEdges.beLeft | TBevelEdges.beTop | TBevelEdges.beRight | TBevelEdges.beBottom )]
	[System.ComponentModel.Browsable( true )]
	public new TBevelEdges BevelEdges
	{
		// The default is all four edge flags combined, beLeft | beTop | beRight | beBottom;
		// clearing any one of them makes the value differ from the default.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.BevelEdges; }

		// The In attribute marks the setter's value parameter as input-only for marshalling; for
		// an ordinary managed call passing an enum by value it changes nothing about what reaches
		// base.BevelEdges.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In()]
		set { base.BevelEdges = value; }
	}

	/// <inheritdoc cref="TControl.BevelInner" />
	[System.ComponentModel.DefaultValue( TBevelCut.bvRaised )]
	[System.ComponentModel.Browsable( true )]
	public new TBevelCut BevelInner
	{
		// BevelInner's default is bvRaised while BevelOuter's below is bvLowered, so resetting
		// both through a design tool leaves them with different values.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.BevelInner; }

		// Same input-only marking as the other bevel setters; the value goes to the base as given.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In()]
		set { base.BevelInner = value; }
	}

	/// <inheritdoc cref="TControl.BevelKind" />
	[System.ComponentModel.DefaultValue( TBevelKind.bkNone )]
	[System.ComponentModel.Browsable( true )]
	public new TBevelKind BevelKind
	{
		// Default bkNone; any other kind counts as a change to be kept by design tools.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.BevelKind; }

		// Passes the kind straight to the base setter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In()]
		set { base.BevelKind = value; }
	}

	/// <inheritdoc cref="TControl.BevelOuter" />
	[System.ComponentModel.DefaultValue( TBevelCut.bvLowered )]
	[System.ComponentModel.Browsable( true )]
	public new TBevelCut BevelOuter
	{
		// Defaults to bvLowered, the opposite cut from BevelInner's default.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.BevelOuter; }

		// Forwards unchanged; the base decides what a new outer cut affects.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In()]
		set { base.BevelOuter = value; }
	}

	/// <inheritdoc cref="TControl.BevelWidth" />
	[System.ComponentModel.DefaultValue( TBevelWidth.MinValue )]
	[System.ComponentModel.Browsable( true )]
	public new TBevelWidth BevelWidth
	{
		// The default is TBevelWidth.MinValue, so the lowest value of that type is the one design
		// tools treat as unchanged and any larger width counts as a change.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.BevelWidth; }

		// Input-only marking again; the width passes straight to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In()]
		set { base.BevelWidth = value; }
	}

	/// <inheritdoc cref="TControl.BiDiMode" />
	[System.ComponentModel.Browsable( true )]
	public new TBiDiMode BiDiMode
	{
		// No DefaultValue is declared here, so design tools have no fixed value to compare
		// against; the stored_BiDiMode method below forwards the base's own answer instead.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.BiDiMode; }

		// Forwards the mode to the base setter unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.BiDiMode = value; }
	}

	/// <summary>
	/// Returns base.stored_BiDiMode unmodified; because this method hides rather than overrides,
	/// base-typed callers reach the base version directly, with the same result.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public new bool stored_BiDiMode()
	{
		return base.stored_BiDiMode();
	}

	/// <inheritdoc cref="TWinControl.BorderStyle" />
	[System.ComponentModel.DefaultValue( TBorderStyle.bsSingle )]
	[System.ComponentModel.Browsable( true )]
	public new TBorderStyle BorderStyle
	{
		// Default bsSingle; choosing any other border style marks the property as changed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.BorderStyle; }

		// Forwards to the base BorderStyle declared on TWinControl's line of inheritance.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.BorderStyle = value; }
	}

	/// <inheritdoc cref="TControl.Color" />
	[System.ComponentModel.DefaultValue( TColor.clWindow )]
	[System.ComponentModel.Browsable( true )]
	public new TColor Color
	{
		// Default clWindow. Color, like Anchors, Enabled and Visible, has both a fixed
		// DefaultValue and a stored_ forwarder, so the two mechanisms sit side by side and both
		// must stay in step with the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Color; }

		// Forwards the colour as given; no conversion happens here.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Color = value; }
	}

	/// <summary>
	/// Mirrors base.stored_Color exactly; changing persistence of Color means changing the base
	/// method.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public new bool stored_Color()
	{
		return base.stored_Color();
	}

	/// <inheritdoc cref="TListBox.Columns" />
	[System.ComponentModel.DefaultValue( 0 )]
	[System.ComponentModel.Browsable( true )]
	public new int Columns
	{
		// Default 0, so only a non-zero column count counts as changed to design tools.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Columns; }

		// Any range checking on the column count is left to the base setter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Columns = value; }
	}

	/// <inheritdoc cref="TWinControl.Constraints" />
	[System.ComponentModel.Browsable( true )]
	public new TSizeConstraints Constraints
	{
		// Constraints is reference-typed and has no DefaultValue, because a fixed attribute value
		// cannot describe a default object.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Constraints; }

		// The setter hands the given object to the base in one call; the In attribute is
		// marshalling metadata only.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In()]
		set { base.Constraints = value; }
	}

	/// <inheritdoc cref="TWinControl.Ctl3D" />
	[System.ComponentModel.Browsable( true )]
	public new bool Ctl3D
	{
		// No DefaultValue here; whether Ctl3D is persisted is answered by stored_Ctl3D below.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Ctl3D; }

		// Forwards to the base setter unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Ctl3D = value; }
	}

	/// <summary>
	/// Returns base.stored_Ctl3D as is.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public new bool stored_Ctl3D()
	{
		return base.stored_Ctl3D();
	}

	/// <inheritdoc cref="TControl.DragCursor" />
	[System.ComponentModel.DefaultValue( TCursor.crDrag )]
	[System.ComponentModel.Browsable( true )]
	public new TCursor DragCursor
	{
		// Default crDrag, so only a different cursor counts as changed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.DragCursor; }

		// Forwards the cursor value to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.DragCursor = value; }
	}

	/// <inheritdoc cref="TControl.DragKind" />
	[System.ComponentModel.DefaultValue( TDragKind.dkDrag )]
	[System.ComponentModel.Browsable( true )]
	public new TDragKind DragKind
	{
		// Default dkDrag; any other drag kind is treated as a change.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.DragKind; }

		// Forwards the kind unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.DragKind = value; }
	}

	/// <inheritdoc cref="TControl.DragMode" />
	[System.ComponentModel.DefaultValue( TDragMode.dmManual )]
	[System.ComponentModel.Browsable( true )]
	public new TDragMode DragMode
	{
		// Default dmManual; any other mode counts as a change.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.DragMode; }

		// Forwards the mode to the base setter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.DragMode = value; }
	}

	/// <inheritdoc cref="TControl.Enabled" />
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Browsable( true )]
	public new bool Enabled
	{
		// Default true, so only a disabled list box counts as changed to design tools.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Enabled; }

		// Forwards to base.Enabled; any effect on child state or repainting happens there.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Enabled = value; }
	}

	/// <summary>
	/// Returns base.stored_Enabled unchanged, alongside the fixed default of true above.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public new bool stored_Enabled()
	{
		return base.stored_Enabled();
	}

	/// <inheritdoc cref="TListBox.ExtendedSelect" />
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Browsable( true )]
	public new bool ExtendedSelect
	{
		// Defaults to true while MultiSelect below defaults to false, so a freshly reset list box
		// has ExtendedSelect on and MultiSelect off.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ExtendedSelect; }

		// Forwards the flag as given.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.ExtendedSelect = value; }
	}

	/// <inheritdoc cref="TControl.Font" />
	[System.ComponentModel.Browsable( true )]
	public new TFont Font
	{
		// Reference-typed, so there is no DefaultValue; persistence is decided through
		// stored_Font.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Font; }

		// Passes the given font object to the base setter in one call.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Font = value; }
	}

	/// <summary>
	/// Returns base.stored_Font unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public new bool stored_Font()
	{
		return base.stored_Font();
	}

	/// <inheritdoc cref="TWinControl.ImeMode" />
	[System.ComponentModel.DefaultValue( TImeMode.imDontCare )]
	[System.ComponentModel.Browsable( true )]
	public new TImeMode ImeMode
	{
		// Default imDontCare; any other mode counts as a change.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ImeMode; }

		// Forwards the mode unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.ImeMode = value; }
	}

	/// <inheritdoc cref="TWinControl.ImeName" />
	[TImeName()]
	[System.ComponentModel.Browsable( true )]
	public new string ImeName
	{
		// The TImeName attribute is placed on the property itself, on the getter's return value
		// and on the setter's parameter, so a tool that inspects any one of those three places
		// finds it.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.TImeName()]
		get { return base.ImeName; }

		// The setter's value parameter carries the same TImeName attribute and is passed to the
		// base unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: Borland.Vcl.TImeName()]
		set { base.ImeName = value; }
	}

	/// <inheritdoc cref="TListBox.IntegralHeight" />
	[System.ComponentModel.DefaultValue( false )]
	[System.ComponentModel.Browsable( true )]
	public new bool IntegralHeight
	{
		// Default false; only true counts as changed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.IntegralHeight; }

		// Forwards the flag; any resizing that follows happens in the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.IntegralHeight = value; }
	}

	/// <inheritdoc cref="TListBox.ItemHeight" />
	[System.ComponentModel.Browsable( true )]
	public new int ItemHeight
	{
		// No DefaultValue, so design tools get no fixed item height to compare against.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ItemHeight; }

		// Any range checking on the height is left to the base setter.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.ItemHeight = value; }
	}

	/// <inheritdoc cref="TListBox.Items" />
	[System.ComponentModel.Browsable( true )]
	public new TStrings Items
	{
		// TStrings is reference-typed and has no DefaultValue; the getter returns whatever object
		// base.Items returns.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Items; }

		// Hands the given TStrings object to the base setter in one assignment.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Items = value; }
	}

	/// <inheritdoc cref="TListBox.MultiSelect" />
	[System.ComponentModel.DefaultValue( false )]
	[System.ComponentModel.Browsable( true )]
	public new bool MultiSelect
	{
		// Default false, the opposite of ExtendedSelect's default.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.MultiSelect; }

		// Forwards the flag as given.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.MultiSelect = value; }
	}

	/// <inheritdoc cref="TControl.ParentBiDiMode" />
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Browsable( true )]
	public new bool ParentBiDiMode
	{
		// Default true; ParentBiDiMode, ParentCtl3D, ParentFont and ParentShowHint all default to
		// true here, while ParentColor is the one Parent flag that defaults to false.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ParentBiDiMode; }

		// Forwards to the base setter unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.ParentBiDiMode = value; }
	}

	/// <inheritdoc cref="TControl.ParentColor" />
	[System.ComponentModel.DefaultValue( false )]
	[System.ComponentModel.Browsable( true )]
	public new bool ParentColor
	{
		// Default false, unlike the other Parent flags in this class.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ParentColor; }

		// Forwards the flag as given.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.ParentColor = value; }
	}

	/// <inheritdoc cref="TWinControl.ParentCtl3D" />
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Browsable( true )]
	public new bool ParentCtl3D
	{
		// Default true; false counts as a change.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ParentCtl3D; }

		// Forwards the flag unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.ParentCtl3D = value; }
	}

	/// <inheritdoc cref="TWinControl.ParentFont" />
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Browsable( true )]
	public new bool ParentFont
	{
		// Default true; false counts as a change.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ParentFont; }

		// Forwards the flag unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.ParentFont = value; }
	}

	/// <inheritdoc cref="TControl.ParentShowHint" />
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Browsable( true )]
	public new bool ParentShowHint
	{
		// Default true; false counts as a change.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ParentShowHint; }

		// Forwards the flag unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.ParentShowHint = value; }
	}

	/// <inheritdoc cref="TControl.PopupMenu" />
	[System.ComponentModel.Browsable( true )]
	public new TPopupMenu PopupMenu
	{
		// Refers to another component and has no DefaultValue.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.PopupMenu; }

		// Hands the given menu reference to the base setter as is.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.PopupMenu = value; }
	}

	/// <inheritdoc cref="TListBox.ScrollWidth" />
	[System.ComponentModel.DefaultValue( 0 )]
	[System.ComponentModel.Browsable( true )]
	public new int ScrollWidth
	{
		// Default 0; any non-zero scroll width counts as changed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ScrollWidth; }

		// Input-only marking on the value parameter; the int reaches the base unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In()]
		set { base.ScrollWidth = value; }
	}

	/// <inheritdoc cref="TControl.ShowHint" />
	[System.ComponentModel.Browsable( true )]
	public new bool ShowHint
	{
		// No DefaultValue; persistence is answered by stored_ShowHint below.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.ShowHint; }

		// Forwards the flag unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.ShowHint = value; }
	}

	/// <summary>
	/// Returns base.stored_ShowHint as is.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public new bool stored_ShowHint()
	{
		return base.stored_ShowHint();
	}

	/// <inheritdoc cref="TListBox.Sorted" />
	[System.ComponentModel.DefaultValue( false )]
	[System.ComponentModel.Browsable( true )]
	public new bool Sorted
	{
		// Default false, so only a sorted list counts as changed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Sorted; }

		// Forwards the flag; any reordering of items happens in the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Sorted = value; }
	}

	/// <inheritdoc cref="TWinControl.TabOrder" />
	[System.ComponentModel.DefaultValue( TTabOrder.MinValue )]
	[System.ComponentModel.Browsable( true )]
	public new TTabOrder TabOrder
	{
		// Default TTabOrder.MinValue, so the lowest tab position of that type counts as unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.TabOrder; }

		// Forwards the tab position unchanged; renumbering of sibling controls, if any, happens in
		// the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.TabOrder = value; }
	}

	/// <inheritdoc cref="TWinControl.TabStop" />
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Browsable( true )]
	public new bool TabStop
	{
		// Default true; false counts as a change.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.TabStop; }

		// Forwards the flag unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.TabStop = value; }
	}

	/// <inheritdoc cref="TListBox.TabWidth" />
	[System.ComponentModel.DefaultValue( 0 )]
	[System.ComponentModel.Browsable( true )]
	public new int TabWidth
	{
		// Default 0; any other tab width counts as changed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.TabWidth; }

		// Forwards the width unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.TabWidth = value; }
	}

	/// <inheritdoc cref="TControl.Visible" />
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Browsable( true )]
	public new bool Visible
	{
		// Default true, so only a hidden list box counts as changed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Visible; }

		// Forwards to base.Visible; showing or hiding happens there.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Visible = value; }
	}

	/// <summary>
	/// Returns base.stored_Visible unchanged, next to the fixed default of true above.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public new bool stored_Visible()
	{
		return base.stored_Visible();
	}

	#endregion Properties

	#region Events

	/// <inheritdoc cref="TControl.OnClick" />
	public new event TNotifyEvent OnClick
	{
		// Synchronized makes the runtime hold a lock on this TListBox instance while the accessor
		// runs, so concurrent add and remove calls made through TListBox references on one list
		// box take turns. Calls made through a base-typed reference skip this accessor and
		// therefore skip this lock.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnClick += value; }

		// Removal is passed straight to the base remove accessor, so what happens for a handler
		// that was never added is decided there.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnClick -= value; }
	}

	/// <summary>
	/// Outside its class a C# event offers only += and -=, so this explicit method is the way to
	/// read the current handler; it returns whatever base.get_OnClick returns.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnClick()
	{
		return base.get_OnClick();
	}

	/// <summary>
	/// Passes a whole TNotifyEvent value to the base in one call, something the += and -= event
	/// syntax cannot express.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnClick( TNotifyEvent Value )
	{
		base.set_OnClick( Value );
	}

	/// <summary>
	/// OnClick is the only event here with a stored_ forwarder; it returns base.stored_OnClick
	/// unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new bool stored_OnClick()
	{
		return base.stored_OnClick();
	}

	/// <inheritdoc cref="TControl.OnContextPopup" />
	public new event TContextPopupEvent OnContextPopup
	{
		// Same pattern as OnClick: a locked add that forwards to the base event.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnContextPopup += value; }

		// Locked removal forwarded to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnContextPopup -= value; }
	}

	/// <summary>
	/// Reads the current handler through the base getter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TContextPopupEvent get_OnContextPopup()
	{
		return base.get_OnContextPopup();
	}

	/// <summary>
	/// Hands the given handler to base.set_OnContextPopup.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnContextPopup( TContextPopupEvent Value )
	{
		base.set_OnContextPopup( Value );
	}

	/// <inheritdoc cref="TListBox.OnData" />
	public new event TLBGetDataEvent OnData
	{
		// OnData uses a list-box-specific delegate type, TLBGetDataEvent, but forwards exactly
		// like the control events.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnData += value; }

		// Locked removal forwarded to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnData -= value; }
	}

	/// <summary>
	/// Returns the base's current TLBGetDataEvent handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TLBGetDataEvent get_OnData()
	{
		return base.get_OnData();
	}

	/// <summary>
	/// Passes the handler to base.set_OnData unchanged.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnData( TLBGetDataEvent Value )
	{
		base.set_OnData( Value );
	}

	/// <inheritdoc cref="TListBox.OnDataFind" />
	public new event TLBFindDataEvent OnDataFind
	{
		// OnDataFind follows the same forwarding pattern with its own TLBFindDataEvent type.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnDataFind += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnDataFind -= value; }
	}

	/// <summary>
	/// Returns base.get_OnDataFind's result.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TLBFindDataEvent get_OnDataFind()
	{
		return base.get_OnDataFind();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnDataFind( TLBFindDataEvent Value )
	{
		base.set_OnDataFind( Value );
	}

	/// <inheritdoc cref="TListBox.OnDataObject" />
	public new event TLBGetDataObjectEvent OnDataObject
	{
		// OnDataObject forwards in the same way with the TLBGetDataObjectEvent type.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnDataObject += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnDataObject -= value; }
	}

	/// <summary>
	/// Returns the base's current handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TLBGetDataObjectEvent get_OnDataObject()
	{
		return base.get_OnDataObject();
	}

	/// <summary>
	/// Passes the handler to base.set_OnDataObject.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnDataObject( TLBGetDataObjectEvent Value )
	{
		base.set_OnDataObject( Value );
	}

	/// <inheritdoc cref="TControl.OnDblClick" />
	public new event TNotifyEvent OnDblClick
	{
		// OnDblClick shares the TNotifyEvent type with OnClick but forwards to a separate base
		// event.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnDblClick += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnDblClick -= value; }
	}

	/// <summary>
	/// Returns the base's double-click handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnDblClick()
	{
		return base.get_OnDblClick();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnDblClick( TNotifyEvent Value )
	{
		base.set_OnDblClick( Value );
	}

	/// <inheritdoc cref="TControl.OnDragDrop" />
	public new event TDragDropEvent OnDragDrop
	{
		// Forwards drag-drop subscriptions to the base event under the instance lock.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnDragDrop += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnDragDrop -= value; }
	}

	/// <summary>
	/// Returns the base's current TDragDropEvent handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TDragDropEvent get_OnDragDrop()
	{
		return base.get_OnDragDrop();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnDragDrop( TDragDropEvent Value )
	{
		base.set_OnDragDrop( Value );
	}

	/// <inheritdoc cref="TControl.OnDragOver" />
	public new event TDragOverEvent OnDragOver
	{
		// Forwards drag-over subscriptions to the base under the instance lock.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnDragOver += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnDragOver -= value; }
	}

	/// <summary>
	/// Returns the base's current handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TDragOverEvent get_OnDragOver()
	{
		return base.get_OnDragOver();
	}

	/// <summary>
	/// Passes the handler to base.set_OnDragOver.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnDragOver( TDragOverEvent Value )
	{
		base.set_OnDragOver( Value );
	}

	/// <inheritdoc cref="TListBox.OnDrawItem" />
	public new event TDrawItemEvent OnDrawItem
	{
		// OnDrawItem uses TDrawItemEvent and forwards to the base like the others.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnDrawItem += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnDrawItem -= value; }
	}

	/// <summary>
	/// Returns the base's draw-item handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TDrawItemEvent get_OnDrawItem()
	{
		return base.get_OnDrawItem();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnDrawItem( TDrawItemEvent Value )
	{
		base.set_OnDrawItem( Value );
	}

	/// <inheritdoc cref="TControl.OnEndDock" />
	public new event TEndDragEvent OnEndDock
	{
		// OnEndDock shares the TEndDragEvent type with OnEndDrag below, but the two forward to
		// different base events.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnEndDock += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnEndDock -= value; }
	}

	/// <summary>
	/// Returns the base's end-dock handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TEndDragEvent get_OnEndDock()
	{
		return base.get_OnEndDock();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnEndDock( TEndDragEvent Value )
	{
		base.set_OnEndDock( Value );
	}

	/// <inheritdoc cref="TControl.OnEndDrag" />
	public new event TEndDragEvent OnEndDrag
	{
		// Forwards to the base OnEndDrag, distinct from OnEndDock above despite the shared
		// delegate type.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnEndDrag += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnEndDrag -= value; }
	}

	/// <summary>
	/// Returns the base's end-drag handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TEndDragEvent get_OnEndDrag()
	{
		return base.get_OnEndDrag();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnEndDrag( TEndDragEvent Value )
	{
		base.set_OnEndDrag( Value );
	}

	/// <inheritdoc cref="TControl.OnEnter" />
	public new event TNotifyEvent OnEnter
	{
		// Forwards focus-enter subscriptions to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnEnter += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnEnter -= value; }
	}

	/// <summary>
	/// Returns the base's current handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnEnter()
	{
		return base.get_OnEnter();
	}

	/// <summary>
	/// Passes the handler to base.set_OnEnter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnEnter( TNotifyEvent Value )
	{
		base.set_OnEnter( Value );
	}

	/// <inheritdoc cref="TControl.OnExit" />
	public new event TNotifyEvent OnExit
	{
		// Forwards focus-exit subscriptions to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnExit += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnExit -= value; }
	}

	/// <summary>
	/// Returns the base's current handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnExit()
	{
		return base.get_OnExit();
	}

	/// <summary>
	/// Passes the handler to base.set_OnExit.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnExit( TNotifyEvent Value )
	{
		base.set_OnExit( Value );
	}

	/// <inheritdoc cref="TControl.OnKeyDown" />
	public new event TKeyEvent OnKeyDown
	{
		// OnKeyDown and OnKeyUp share TKeyEvent; OnKeyPress between them uses TKeyPressEvent.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnKeyDown += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnKeyDown -= value; }
	}

	/// <summary>
	/// Returns the base's key-down handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TKeyEvent get_OnKeyDown()
	{
		return base.get_OnKeyDown();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnKeyDown( TKeyEvent Value )
	{
		base.set_OnKeyDown( Value );
	}

	/// <inheritdoc cref="TControl.OnKeyPress" />
	public new event TKeyPressEvent OnKeyPress
	{
		// Forwards key-press subscriptions to the base event.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnKeyPress += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnKeyPress -= value; }
	}

	/// <summary>
	/// Returns the base's current TKeyPressEvent handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TKeyPressEvent get_OnKeyPress()
	{
		return base.get_OnKeyPress();
	}

	/// <summary>
	/// Passes the handler to base.set_OnKeyPress.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnKeyPress( TKeyPressEvent Value )
	{
		base.set_OnKeyPress( Value );
	}

	/// <inheritdoc cref="TControl.OnKeyUp" />
	public new event TKeyEvent OnKeyUp
	{
		// Forwards key-up subscriptions to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnKeyUp += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnKeyUp -= value; }
	}

	/// <summary>
	/// Returns the base's key-up handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TKeyEvent get_OnKeyUp()
	{
		return base.get_OnKeyUp();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnKeyUp( TKeyEvent Value )
	{
		base.set_OnKeyUp( Value );
	}

	/// <inheritdoc cref="TListBox.OnMeasureItem" />
	public new event TMeasureItemEvent OnMeasureItem
	{
		// OnMeasureItem uses TMeasureItemEvent and forwards like the draw-item event.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnMeasureItem += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnMeasureItem -= value; }
	}

	/// <summary>
	/// Returns the base's current handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TMeasureItemEvent get_OnMeasureItem()
	{
		return base.get_OnMeasureItem();
	}

	/// <summary>
	/// Passes the handler to base.set_OnMeasureItem.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnMeasureItem( TMeasureItemEvent Value )
	{
		base.set_OnMeasureItem( Value );
	}

	/// <inheritdoc cref="TControl.OnMouseActivate" />
	public new event TMouseActivateEvent OnMouseActivate
	{
		// Forwards mouse-activate subscriptions to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnMouseActivate += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnMouseActivate -= value; }
	}

	/// <summary>
	/// Returns the base's current handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TMouseActivateEvent get_OnMouseActivate()
	{
		return base.get_OnMouseActivate();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnMouseActivate( TMouseActivateEvent Value )
	{
		base.set_OnMouseActivate( Value );
	}

	/// <inheritdoc cref="TControl.OnMouseDown" />
	public new event TMouseEvent OnMouseDown
	{
		// OnMouseDown and OnMouseUp share TMouseEvent; OnMouseMove has its own TMouseMoveEvent
		// type.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnMouseDown += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnMouseDown -= value; }
	}

	/// <summary>
	/// Returns the base's mouse-down handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TMouseEvent get_OnMouseDown()
	{
		return base.get_OnMouseDown();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnMouseDown( TMouseEvent Value )
	{
		base.set_OnMouseDown( Value );
	}

	/// <inheritdoc cref="TControl.OnMouseEnter" />
	public new event TNotifyEvent OnMouseEnter
	{
		// OnMouseEnter and OnMouseLeave both use the plain TNotifyEvent type.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnMouseEnter += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnMouseEnter -= value; }
	}

	/// <summary>
	/// Returns the base's current handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnMouseEnter()
	{
		return base.get_OnMouseEnter();
	}

	/// <summary>
	/// Passes the handler to base.set_OnMouseEnter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnMouseEnter( TNotifyEvent Value )
	{
		base.set_OnMouseEnter( Value );
	}

	/// <inheritdoc cref="TControl.OnMouseLeave" />
	public new event TNotifyEvent OnMouseLeave
	{
		// Forwards mouse-leave subscriptions to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnMouseLeave += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnMouseLeave -= value; }
	}

	/// <summary>
	/// Returns the base's current handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TNotifyEvent get_OnMouseLeave()
	{
		return base.get_OnMouseLeave();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnMouseLeave( TNotifyEvent Value )
	{
		base.set_OnMouseLeave( Value );
	}

	/// <inheritdoc cref="TControl.OnMouseMove" />
	public new event TMouseMoveEvent OnMouseMove
	{
		// Forwards mouse-move subscriptions to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnMouseMove += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnMouseMove -= value; }
	}

	/// <summary>
	/// Returns the base's current TMouseMoveEvent handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TMouseMoveEvent get_OnMouseMove()
	{
		return base.get_OnMouseMove();
	}

	/// <summary>
	/// Passes the handler to base.set_OnMouseMove.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnMouseMove( TMouseMoveEvent Value )
	{
		base.set_OnMouseMove( Value );
	}

	/// <inheritdoc cref="TControl.OnMouseUp" />
	public new event TMouseEvent OnMouseUp
	{
		// Forwards mouse-up subscriptions to the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnMouseUp += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnMouseUp -= value; }
	}

	/// <summary>
	/// Returns the base's mouse-up handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TMouseEvent get_OnMouseUp()
	{
		return base.get_OnMouseUp();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnMouseUp( TMouseEvent Value )
	{
		base.set_OnMouseUp( Value );
	}

	/// <inheritdoc cref="TControl.OnStartDock" />
	public new event TStartDockEvent OnStartDock
	{
		// OnStartDock uses TStartDockEvent, while OnStartDrag below uses TStartDragEvent, unlike
		// the end events, which share one type.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnStartDock += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnStartDock -= value; }
	}

	/// <summary>
	/// Returns the base's start-dock handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TStartDockEvent get_OnStartDock()
	{
		return base.get_OnStartDock();
	}

	/// <summary>
	/// Passes the handler to the base setter.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnStartDock( TStartDockEvent Value )
	{
		base.set_OnStartDock( Value );
	}

	/// <inheritdoc cref="TControl.OnStartDrag" />
	public new event TStartDragEvent OnStartDrag
	{
		// Forwards start-drag subscriptions to the base under the instance lock.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add { base.OnStartDrag += value; }

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove { base.OnStartDrag -= value; }
	}

	/// <summary>
	/// Returns the base's start-drag handler.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new TStartDragEvent get_OnStartDrag()
	{
		return base.get_OnStartDrag();
	}

	/// <summary>
	/// Passes the handler to base.set_OnStartDrag.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public new void set_OnStartDrag( TStartDragEvent Value )
	{
		base.set_OnStartDrag( Value );
	}

	#endregion Events

	/// <inheritdoc />
	[System.ComponentModel.DefaultValue( TListBoxStyle.lbStandard )]
	[System.ComponentModel.Browsable( true )]
	public new TListBoxStyle Style
	{
		// Default lbStandard; any other style counts as changed.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.Style; }

		// Forwards the style; any change in how items are drawn or measured follows from the base.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.Style = value; }
	}

	/// <inheritdoc cref="TListBox.AutoComplete" />
	[System.ComponentModel.DefaultValue( true )]
	[System.ComponentModel.Browsable( true )]
	public new bool AutoComplete
	{
		// Default true; false counts as a change.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.AutoComplete; }

		// Forwards the flag unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.AutoComplete = value; }
	}

	/// <inheritdoc cref="TListBox.AutoCompleteDelay" />
	[System.ComponentModel.DefaultValue( 500 )]
	[System.ComponentModel.Browsable( true )]
	public new uint AutoCompleteDelay
	{
		// Declared as uint, so negative delays cannot be expressed; the DefaultValue is 500.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get { return base.AutoCompleteDelay; }

		// Forwards the delay to the base setter unchanged.
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set { base.AutoCompleteDelay = value; }
	}

	/// <summary>
	/// Runs once per application domain, before the first use of a TListBox static or instance
	/// member.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static TListBox()
	{
		// RunClassConstructor runs the static constructor of Borland.Vcl.Units.StdCtrls if it has
		// not run yet and does nothing if it has, so that type's static set-up is finished before
		// any TListBox code executes. Without this line that set-up would happen only whenever
		// StdCtrls was first touched elsewhere.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( Borland.Vcl.Units.StdCtrls ).TypeHandle );
	}

	/// <summary>
	/// Passes AOwner unchanged to the TCustomListBox constructor and does nothing else, so every
	/// starting value of a new list box comes from the base constructor.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public TListBox( System.ComponentModel.Component AOwner ) : base( AOwner )
	{
	}

	/// <summary>
	/// ComVisible(false) keeps this factory out of COM exposure, and CLSCompliant(false) marks its
	/// public surface as not CLS compliant.
	/// </summary>
	[System.Runtime.InteropServices.ComVisible( false )]
	[System.CLSCompliant( false )]
	public class ListBoxClassFactory : ListBoxFactory
	{
		/// <summary>
		/// The shared factory instance, assigned by the static constructor below; as a plain public
		/// static field it is not read-only.
		/// </summary>
		public static TListBox.ListBoxClassFactory Instance179;

		/// <summary>
		/// Builds a new TListBox on each call, so two calls never return the same control; the
		/// result is typed as object, and callers cast it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object CreateInstance( System.ComponentModel.Component AOwner )
		{
			object result = new TListBox( AOwner );
			return result;
		}

		/// <summary>
		/// Each factory records the type it builds and a link to its parent factory; this
		/// constructor fills both.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ListBoxClassFactory()
		{
			// Stores TListBox's type handle so the factory identifies the exact type
			// CreateInstance produces.
			FInstanceTypeHandle = typeof( TListBox ).TypeHandle;
			// Links this factory to TCustomListBox.ListBoxFactory's shared Instance137, mirroring
			// the class inheritance; reading that static field first brings the base factory's
			// static initialisation into play.
			FClassParent = TCustomListBox.ListBoxFactory.Instance137;
		}

		/// <summary>
		/// Runs once, the first time ListBoxClassFactory is touched.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ListBoxClassFactory()
		{
			// Creates the shared instance first; its constructor reads the base factory's
			// instance, so the parent link is set before Instance179 becomes visible.
			Instance179 = new TListBox.ListBoxClassFactory();
			// Then forces TListBox's own static constructor, which in turn forces StdCtrls, so
			// once this factory is ready, both static set-ups have already run.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( TListBox ).TypeHandle );
		}
	}

}
}
