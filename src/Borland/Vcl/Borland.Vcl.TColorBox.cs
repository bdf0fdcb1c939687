namespace Borland.Vcl
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl.Units;
	
	
	/// <summary>A combo box for selecting a color.
	/// To display a color box, place a TColorBox component in the form.</summary>
	[Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
	public class TColorBox : TCustomColorBox
	{
		/// <summary>
		/// Every member here is declared with new, not override, so it hides the base member only
		/// when the static type is TColorBox. Calls made through a TCustomColorBox reference reach
		/// the base member directly, and logic added to one of these wrappers would be skipped on
		/// that path. Browsable(true) lists the property in the designer. DefaultValue gives the
		/// value that counts as unchanged there. NoInlining keeps each accessor a real call that
		/// the JIT does not fold into its caller.
		/// </summary>
		[DefaultValue((short)0)][Browsable(true)]public new TAlign Align
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Align;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Align = value;}
		}
		
		[DefaultValue((short)(-1))][Browsable(true)]public new bool AutoComplete
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.AutoComplete;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.AutoComplete = value;}
		}
		
		[DefaultValue((short)0)][Browsable(true)]public new bool AutoDropDown
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.AutoDropDown;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.AutoDropDown = value;}
		}
		
		/// <summary>
		/// DefaultColorColor counts as unchanged when it holds 0. Any other color counts as
		/// changed.
		/// </summary>
		[DefaultValue(0)][Browsable(true)]public new TColor DefaultColorColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.DefaultColorColor;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.DefaultColorColor = value;}
		}
		
		/// <summary>
		/// NoneColorColor follows the same rule: 0 is the unchanged value.
		/// </summary>
		[DefaultValue(0)][Browsable(true)]public new TColor NoneColorColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.NoneColorColor;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.NoneColorColor = value;}
		}
		
		/// <summary>
		/// Selected counts as unchanged at 0. Picking any other color in the designer counts as a
		/// change.
		/// </summary>
		[DefaultValue(0)][Browsable(true)]public new TColor Selected
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Selected;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Selected = value;}
		}
		
		[DefaultValue((short)7)][Browsable(true)]public new TColorBoxStyle Style
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Style;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Style = value;}
		}
		
		[DefaultValue((short)3)][Browsable(true)]public new TAnchors Anchors
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Anchors;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Anchors = value;}
		}
		/// <summary>
		/// Hands back the base's decision on whether Anchors is saved with the form. Both the
		/// DefaultValue above and this method bear on that choice, so keep them in step.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public new bool stored_Anchors()
		{
			return base.stored_Anchors();
		}
		
		[DefaultValue((short)15)][Browsable(true)]public new TBevelEdges BevelEdges
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.BevelEdges;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.BevelEdges = value;}
		}
		
		[DefaultValue((short)2)][Browsable(true)]public new TBevelCut BevelInner
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.BevelInner;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.BevelInner = value;}
		}
		
		[DefaultValue((short)0)][Browsable(true)]public new TBevelKind BevelKind
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.BevelKind;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.BevelKind = value;}
		}
		
		[DefaultValue((short)1)][Browsable(true)]public new TBevelCut BevelOuter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.BevelOuter;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.BevelOuter = value;}
		}
		
		/// <summary>
		/// BiDiMode has no DefaultValue, so the stored_BiDiMode method below is the only rule given
		/// here for when it is saved.
		/// </summary>
		[Browsable(true)]public new TBiDiMode BiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.BiDiMode;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.BiDiMode = value;}
		}
		/// <summary>
		/// Returns the base's answer unchanged. This class adds no condition of its own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public new bool stored_BiDiMode()
		{
			return base.stored_BiDiMode();
		}
		
		/// <summary>
		/// Color has both a DefaultValue and the stored_Color rule below. A change to the default
		/// has to agree with what the base decides to store.
		/// </summary>
		[DefaultValue(-16777211)][Browsable(true)]public new TColor Color
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Color;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Color = value;}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public new bool stored_Color()
		{
			return base.stored_Color();
		}
		
		/// <summary>
		/// Constraints has neither a DefaultValue nor a stored_ method here, so this class gives
		/// the designer no baseline for it.
		/// </summary>
		[Browsable(true)]public new TSizeConstraints Constraints
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Constraints;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Constraints = value;}
		}
		
		/// <summary>
		/// Ctl3D has no DefaultValue. Whether it is saved rests on stored_Ctl3D below.
		/// </summary>
		[Browsable(true)]public new bool Ctl3D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Ctl3D;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Ctl3D = value;}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public new bool stored_Ctl3D()
		{
			return base.stored_Ctl3D();
		}
		
		/// <summary>
		/// Example: with DefaultValue(8), a box left at 8 drop-down rows counts as unchanged, while
		/// one set to 12 counts as changed.
		/// </summary>
		[DefaultValue(8)][Browsable(true)]public new int DropDownCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.DropDownCount;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.DropDownCount = value;}
		}
		
		/// <summary>
		/// Enabled has both a DefaultValue and the stored_Enabled rule below, and the two have to
		/// agree.
		/// </summary>
		[DefaultValue((short)(-1))][Browsable(true)]public new bool Enabled
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Enabled;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Enabled = value;}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public new bool stored_Enabled()
		{
			return base.stored_Enabled();
		}
		
		/// <summary>
		/// Font has no DefaultValue. Whether it is saved rests on stored_Font below.
		/// </summary>
		[Browsable(true)]public new TFont Font
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Font;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Font = value;}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public new bool stored_Font()
		{
			return base.stored_Font();
		}
		
		/// <summary>
		/// ItemHeight has no DefaultValue and no stored_ method here.
		/// </summary>
		[Browsable(true)]public new int ItemHeight
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.ItemHeight;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.ItemHeight = value;}
		}
		
		[DefaultValue((short)(-1))][Browsable(true)]public new bool ParentBiDiMode
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.ParentBiDiMode;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.ParentBiDiMode = value;}
		}
		
		[DefaultValue((short)0)][Browsable(true)]public new bool ParentColor
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.ParentColor;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.ParentColor = value;}
		}
		
		[DefaultValue((short)(-1))][Browsable(true)]public new bool ParentCtl3D
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.ParentCtl3D;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.ParentCtl3D = value;}
		}
		
		[DefaultValue((short)(-1))][Browsable(true)]public new bool ParentFont
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.ParentFont;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.ParentFont = value;}
		}
		
		[DefaultValue((short)(-1))][Browsable(true)]public new bool ParentShowHint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.ParentShowHint;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.ParentShowHint = value;}
		}
		/// <summary>
		/// PopupMenu has no DefaultValue, so this class offers the designer no baseline for it.
		/// </summary>
		[Browsable(true)]public new TPopupMenu PopupMenu
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.PopupMenu;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.PopupMenu = value;}
		}
		
		/// <summary>
		/// ShowHint has no DefaultValue. Whether it is saved rests on stored_ShowHint below, which
		/// sits alongside ParentShowHint above.
		/// </summary>
		[Browsable(true)]public new bool ShowHint
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.ShowHint;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.ShowHint = value;}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public new bool stored_ShowHint()
		{
			return base.stored_ShowHint();
		}
		
		[DefaultValue((short)(-1))][Browsable(true)]public new TTabOrder TabOrder
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.TabOrder;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.TabOrder = value;}
		}
		
		[DefaultValue((short)(-1))][Browsable(true)]public new bool TabStop
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.TabStop;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.TabStop = value;}
		}
		
		/// <summary>
		/// Visible has both a DefaultValue and the stored_Visible rule below, and the two have to
		/// agree.
		/// </summary>
		[DefaultValue((short)(-1))][Browsable(true)]public new bool Visible
		{
			[MethodImpl(MethodImplOptions.NoInlining)]get{ return base.Visible;}
			[MethodImpl(MethodImplOptions.NoInlining)]set{ base.Visible = value;}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]public new bool stored_Visible()
		{
			return base.stored_Visible();
		}
		#region OnChange
		/// <summary>
		/// Synchronized on an instance method locks on the TColorBox object itself. The getters,
		/// setters, and event add and remove accessors in these regions therefore run one at a time
		/// per box. Any other code that locks on the same box waits on these accessors and also
		/// blocks them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnChange(){return base.get_OnChange();}
		/// <summary>
		/// Reads and writes go through the base's own accessors, as do the event's add and remove.
		/// No handler is kept in this class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnChange(TNotifyEvent Value){base.set_OnChange(Value);}
		/// <summary>Occurs when the selected color changes.</summary>
		public new event TNotifyEvent OnChange { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnChange += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnChange -= value;}}
		#endregion
		#region OnCloseUp
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnCloseUp(){return base.get_OnCloseUp();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnCloseUp(TNotifyEvent Value){base.set_OnCloseUp(Value);}
		/// <summary>Occurs when the drop-down list closes.</summary>
		public new event TNotifyEvent OnCloseUp { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnCloseUp += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnCloseUp -= value;}}
		#endregion
		#region OnClick
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnClick(){return base.get_OnClick();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnClick(TNotifyEvent Value){base.set_OnClick(Value);}
		/// <summary>
		/// OnClick is the only event here with a stored_ method. It passes through the base's
		/// decision on whether the click handler is saved with the form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new bool stored_OnClick()
		{
			return base.stored_OnClick();
		}
		/// <summary>Occurs when the user clicks in the control and releases the mouse button.</summary>
		public new event TNotifyEvent OnClick { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnClick += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnClick -= value;}}
		#endregion
		#region OnContextPopup
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TContextPopupEvent get_OnContextPopup(){return base.get_OnContextPopup();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnContextPopup(TContextPopupEvent Value){base.set_OnContextPopup(Value);}
		/// <summary>Occurs when the user attempts to display a context sensitive pop-up menu.</summary>
		public new event TContextPopupEvent OnContextPopup { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnContextPopup += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnContextPopup -= value;}}
		#endregion
		#region OnDblClick
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnDblClick(){return base.get_OnDblClick();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnDblClick(TNotifyEvent Value){base.set_OnDblClick(Value);}
		/// <summary>Occurs when the user double clicks the control.</summary>
		public new event TNotifyEvent OnDblClick { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnDblClick += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnDblClick -= value;}}
		#endregion
		#region OnDragDrop
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TDragDropEvent get_OnDragDrop(){return base.get_OnDragDrop();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnDragDrop(TDragDropEvent Value){base.set_OnDragDrop(Value);}
		/// <summary>Occurs when the user releases the mouse button over a control that can accept drops.</summary>
		public new event TDragDropEvent OnDragDrop { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnDragDrop += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnDragDrop -= value;}}
		#endregion
		#region OnDragOver
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TDragOverEvent get_OnDragOver(){return base.get_OnDragOver();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnDragOver(TDragOverEvent Value){base.set_OnDragOver(Value);}
		/// <summary>Occurs when one control is dragged over another.</summary>
		public new event TDragOverEvent OnDragOver { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnDragOver += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnDragOver -= value;}}
		#endregion
		#region OnDropDown
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnDropDown(){return base.get_OnDropDown();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnDropDown(TNotifyEvent Value){base.set_OnDropDown(Value);}
		/// <summary>Occurs when the drop-down list opens.</summary>
		public new event TNotifyEvent OnDropDown { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnDropDown += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnDropDown -= value;}}
		#endregion
		#region OnEndDock
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TEndDragEvent get_OnEndDock(){return base.get_OnEndDock();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnEndDock(TEndDragEvent Value){base.set_OnEndDock(Value);}
		/// <summary>Occurs when a drag-docking operation of this control ends.</summary>
		public new event TEndDragEvent OnEndDock { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnEndDock += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnEndDock -= value;}}
		#endregion
		#region OnEndDrag
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TEndDragEvent get_OnEndDrag(){return base.get_OnEndDrag();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnEndDrag(TEndDragEvent Value){base.set_OnEndDrag(Value);}
		/// <summary>Occurs when the user stops dragging this control with the mouse.</summary>
		public new event TEndDragEvent OnEndDrag { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnEndDrag += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnEndDrag -= value;}}
		#endregion
		#region OnEnter
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnEnter(){return base.get_OnEnter();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnEnter(TNotifyEvent Value){base.set_OnEnter(Value);}
		/// <summary>Occurs when the control receives the input focus, either when the user tabs to the control or when the focus is explicitly set to this control in code.</summary>
		public new event TNotifyEvent OnEnter { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnEnter += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnEnter -= value;}}
		#endregion
		#region OnExit
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnExit(){return base.get_OnExit();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnExit(TNotifyEvent Value){base.set_OnExit(Value);}
		/// <summary>Occurs when the control loses focus.</summary>
		public new event TNotifyEvent OnExit { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnExit += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnExit -= value;}}
		#endregion
		#region OnGetColors
		/// <summary>
		/// The handler type is TGetColorsEvent, not TNotifyEvent. Get and set hand that exact
		/// delegate to the base.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TGetColorsEvent get_OnGetColors(){return base.get_OnGetColors();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnGetColors(TGetColorsEvent Value){base.set_OnGetColors(Value);}
		/// <summary>Used to add colors or to modify the color choice name for a custom color in the drop-down color list box.</summary>
		public new event TGetColorsEvent OnGetColors { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnGetColors += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnGetColors -= value;}}
		#endregion
		#region OnKeyDown
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TKeyEvent get_OnKeyDown(){return base.get_OnKeyDown();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnKeyDown(TKeyEvent Value){base.set_OnKeyDown(Value);}
		/// <summary>Occurs when the user presses a key while the control has focus.</summary>
		public new event TKeyEvent OnKeyDown { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnKeyDown += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnKeyDown -= value;}}
		#endregion
		#region OnKeyPress
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TKeyPressEvent get_OnKeyPress(){return base.get_OnKeyPress();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnKeyPress(TKeyPressEvent Value){base.set_OnKeyPress(Value);}
		/// <summary>Occurs when the user presses and releases a key.</summary>
		public new event TKeyPressEvent OnKeyPress { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnKeyPress += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnKeyPress -= value;}}
		#endregion
		#region OnKeyUp
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TKeyEvent get_OnKeyUp(){return base.get_OnKeyUp();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnKeyUp(TKeyEvent Value){base.set_OnKeyUp(Value);}
		/// <summary>Occurs when the user releases a key while the control has focus.</summary>
		public new event TKeyEvent OnKeyUp { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnKeyUp += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnKeyUp -= value;}}
		#endregion
		#region OnMouseEnter
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnMouseEnter(){return base.get_OnMouseEnter();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnMouseEnter(TNotifyEvent Value){base.set_OnMouseEnter(Value);}
		/// <summary>Occurs when the mouse pointer is positioned over the control.</summary>
		public new event TNotifyEvent OnMouseEnter { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnMouseEnter += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnMouseEnter -= value;}}
		#endregion
		#region OnMouseLeave
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnMouseLeave(){return base.get_OnMouseLeave();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnMouseLeave(TNotifyEvent Value){base.set_OnMouseLeave(Value);}
		/// <summary>Occurs when the mouse pointer is moved away from the control.</summary>
		public new event TNotifyEvent OnMouseLeave { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnMouseLeave += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnMouseLeave -= value;}}
		#endregion
		#region OnSelect
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TNotifyEvent get_OnSelect(){return base.get_OnSelect();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnSelect(TNotifyEvent Value){base.set_OnSelect(Value);}
		/// <summary>Occurs when a color is selected in the list.</summary>
		public new event TNotifyEvent OnSelect { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnSelect += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnSelect -= value;}}
		#endregion
		#region OnStartDock
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TStartDockEvent get_OnStartDock(){return base.get_OnStartDock();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnStartDock(TStartDockEvent Value){base.set_OnStartDock(Value);}
		/// <summary>Occurs when a drag-dock operation for this control begins.</summary>
		public new event TStartDockEvent OnStartDock { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnStartDock += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnStartDock -= value;}}
		#endregion
		#region OnStartDrag
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new TStartDragEvent get_OnStartDrag(){return base.get_OnStartDrag();}
		[MethodImpl(MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] public new void set_OnStartDrag(TStartDragEvent Value){base.set_OnStartDrag(Value);}
		/// <summary>Occurs when the user begins dragging this control.</summary>
		public new event TStartDragEvent OnStartDrag { [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] add { base.OnStartDrag += value; }  [MethodImpl( MethodImplOptions.NoInlining|MethodImplOptions.Synchronized)] remove { base.OnStartDrag -= value;}}
		#endregion
		[MethodImpl(MethodImplOptions.NoInlining)]static TColorBox()
		{
			// Forces the ExtCtrls unit type to run its type initializer before any member of
			// TColorBox is used, so setup done at unit level is in place when the first box is
			// built. RunClassConstructor runs a type initializer at most once, so reaching this
			// again after the unit is initialized does nothing more.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.ExtCtrls).TypeHandle);
		}
		
		/// <summary>
		/// Adds nothing of its own. All setup, including taking AOwner, happens in the
		/// TCustomColorBox constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]public TColorBox(Component AOwner) : base(AOwner)
		{
		}
		
		/// <summary>Class factory that creates TColorBox instances.</summary>
		[ComVisible(false)][CLSCompliant(false)]public class ColorBoxClassFactory : TCustomColorBox.ColorBoxClassInfo
		{
			/// <summary>
			/// Assigned in the type initializer below, which is the only place in this file that
			/// sets it.
			/// </summary>
			public static TColorBox.ColorBoxClassFactory Instance136;
			[MethodImpl(MethodImplOptions.NoInlining)]public ColorBoxClassFactory()
			{
				// Records TColorBox as the type this factory stands for. It has to agree with the
				// type CreateInstance builds, or the class info and the objects it makes would
				// describe different types.
				FInstanceTypeHandle = typeof (TColorBox).TypeHandle;
				// The parent link takes whatever TCustomColorBox.ColorBoxClassInfo.Instance135
				// holds at this moment. It is read once per factory instance and not looked up
				// again later, so it stays fixed even if that field changes afterwards.
				FClassParent = TCustomColorBox.ColorBoxClassInfo.Instance135;
			}
			
			/// <summary>
			/// The order matters here. The shared factory is built first, and only then is
			/// TColorBox's type initializer forced, which in turn forces the ExtCtrls unit. So
			/// Instance136 is already set while those initializers run. This path does not force
			/// the unit before the factory constructor executes.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]static ColorBoxClassFactory()
			{
				Instance136 = new TColorBox.ColorBoxClassFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TColorBox).TypeHandle);
			}
			
			/// <summary>
			/// Builds a box for code that holds only the class info and an owner. The result is
			/// typed object, so callers cast it back. AOwner goes unchanged to the TColorBox
			/// constructor.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]public override object CreateInstance(Component AOwner)
			{
				object result = new TColorBox(AOwner);
				return result;
			}
		}
	}
}
