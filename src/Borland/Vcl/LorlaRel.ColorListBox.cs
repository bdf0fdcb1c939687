/*
 * Exposes the color list box control with its inherited properties and events made public and
 * visible to designers, and supplies a factory that builds instances of it. Each property, stored_
 * check, handler getter and setter and event in TColorListBox hands its work to the same-named
 * member of TCustomColorListBox without changing the value. Storage, validation and painting
 * therefore all happen in the base class. The nested ColorListBoxFactory records this type's
 * handle and its parent factory, keeps one shared instance in a static field, and creates owned
 * controls through CreateInstance.
 */
namespace Borland.Vcl
{
  using System;
  using Borland.Delphi;
  using Borland.Vcl.Units;
  using Borland.Vcl;
  /// <summary>
  /// The class tags itself with the unit name string, inherits all behaviour, and re-declares
  /// members with the new modifier. Because new hides rather than overrides, a call made through a
  /// TCustomColorListBox-typed reference binds to the base member and never enters this class. Both
  /// routes end at the same base code, so only the attributes attached here, such as Browsable and
  /// DefaultValue, differ between them.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
  public class TColorListBox : Borland.Vcl.TCustomColorListBox
  {
    /// <summary>
    /// Forces the ExtCtrls unit type's static initializer to run before this class is first used,
    /// so anything that initializer sets up exists before any TColorListBox is built.
    /// RunClassConstructor has no effect when that initializer has already run, so the call can
    /// repeat without harm.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TColorListBox()
    {
      // Must stay in the static constructor rather than the instance constructor, so that it runs
      // once per type and before the first instance is created.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }
    /// <summary>
    /// Passes the owner to the base constructor and adds nothing, so a new control starts with
    /// exactly the state TCustomColorListBox gives it. Any null check on AOwner is left to the
    /// base.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TColorListBox(System.ComponentModel.Component AOwner) : base(AOwner)
    {
    }
    /// <summary>
    /// Makes Align browsable. DefaultValue lets ComponentModel tools compare the current value with
    /// the stated default when they decide whether to reset or serialize it. Both accessors read
    /// and write base.Align directly, so there is no separate copy that could drift.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)0)]
    public new Borland.Vcl.TAlign Align
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Align;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Align = value;
      }
    }
    /// <summary>
    /// Re-exposes AutoComplete with a declared default. The getter and setter forward directly, so
    /// a change takes effect exactly as if it were made on the base property.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new bool AutoComplete
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.AutoComplete;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.AutoComplete = value;
      }
    }
    /// <summary>
    /// DefaultColorColor is one of the color-list-specific settings. Reads and writes pass straight
    /// through to base.DefaultColorColor, so any repaint or list rebuild after a change happens in
    /// the base setter.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(0)]
    public new Borland.Vcl.TColor DefaultColorColor
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.DefaultColorColor;
      }
      // The In attribute on the value parameter only marks its direction for marshaling. It does
      // not copy or validate the TColor passed in.
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.DefaultColorColor = value;
      }
    }
    /// <summary>
    /// NoneColorColor mirrors DefaultColorColor: a browsable pass-through with a zero default.
    /// Storage and any effect on the drawn list stay in the base property.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(0)]
    public new Borland.Vcl.TColor NoneColorColor
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.NoneColorColor;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.NoneColorColor = value;
      }
    }
    /// <summary>
    /// Selected forwards to the base, which decides how a color that is not in the list is handled.
    /// Nothing here checks that the value matches an item.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(0)]
    public new Borland.Vcl.TColor Selected
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Selected;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.Selected = value;
      }
    }
    /// <summary>
    /// Style is the base class's TColorBoxStyle setting. The declared default lets designers tell a
    /// changed style apart from the stated default, and the setter hands the value on untouched.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)7)]
    public new Borland.Vcl.TColorBoxStyle Style
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Style;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Style = value;
      }
    }
    /// <summary>
    /// Anchors also has a stored_Anchors companion further down. The property itself only reads and
    /// writes base.Anchors.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)3)]
    public new Borland.Vcl.TAnchors Anchors
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Anchors;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Anchors = value;
      }
    }
    /// <summary>
    /// Returns exactly what base.stored_Anchors reports. The local result variable changes nothing,
    /// so the decision to store Anchors belongs entirely to the base.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public new bool stored_Anchors()
    {
      bool result;
      result = base.stored_Anchors();
      return result;
    }
    /// <summary>
    /// The bevel settings that follow (edges, inner, kind, outer) are each a pass-through with its
    /// own declared default, which ComponentModel tools use to decide whether the value has been
    /// changed.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)15)]
    public new Borland.Vcl.TBevelEdges BevelEdges
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.BevelEdges;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.BevelEdges = value;
      }
    }
    /// <summary>
    /// BevelInner and BevelOuter share the TBevelCut type but have different declared defaults, so
    /// keep each DefaultValue matched to its own property when editing.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)2)]
    public new Borland.Vcl.TBevelCut BevelInner
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.BevelInner;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.BevelInner = value;
      }
    }
    /// <summary>
    /// BevelKind forwards both ways. Whatever interplay it has with the other bevel settings is
    /// handled in the base.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)0)]
    public new Borland.Vcl.TBevelKind BevelKind
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.BevelKind;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.BevelKind = value;
      }
    }
    /// <summary>
    /// Passes BevelOuter through, with its own declared default distinct from BevelInner's.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)1)]
    public new Borland.Vcl.TBevelCut BevelOuter
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.BevelOuter;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.BevelOuter = value;
      }
    }
    /// <summary>
    /// BiDiMode has no DefaultValue attribute, so ComponentModel has no declared default to compare
    /// against. Whether it is stored rests on stored_BiDiMode below.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public new Borland.Vcl.TBiDiMode BiDiMode
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.BiDiMode;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.BiDiMode = value;
      }
    }
    /// <summary>
    /// Forwards to base.stored_BiDiMode. The answer probably depends on ParentBiDiMode, but that
    /// logic, if any, sits in the base.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public new bool stored_BiDiMode()
    {
      bool result;
      result = base.stored_BiDiMode();
      return result;
    }
    /// <summary>
    /// Color carries a declared default and a stored_Color companion. The accessors pass the value
    /// through without conversion.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(-16777211)]
    public new Borland.Vcl.TColor Color
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Color;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Color = value;
      }
    }
    /// <summary>
    /// Returns base.stored_Color unchanged. Any dependency on ParentColor is decided in the base.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public new bool stored_Color()
    {
      bool result;
      result = base.stored_Color();
      return result;
    }
    /// <summary>
    /// Constraints is an object-valued property with no declared default. The setter hands the
    /// reference to the base, which decides whether to keep it or copy its contents.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public new Borland.Vcl.TSizeConstraints Constraints
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Constraints;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        base.Constraints = value;
      }
    }
    /// <summary>
    /// Ctl3D forwards both ways. Its storage decision comes from stored_Ctl3D rather than a
    /// DefaultValue.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public new bool Ctl3D
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Ctl3D;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Ctl3D = value;
      }
    }
    /// <summary>
    /// Mirrors base.stored_Ctl3D exactly.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public new bool stored_Ctl3D()
    {
      bool result;
      result = base.stored_Ctl3D();
      return result;
    }
    /// <summary>
    /// Enabled forwards to the base, so enabling or disabling the control here has the same side
    /// effects as on the base property.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new bool Enabled
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Enabled;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Enabled = value;
      }
    }
    /// <summary>
    /// Returns base.stored_Enabled unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public new bool stored_Enabled()
    {
      bool result;
      result = base.stored_Enabled();
      return result;
    }
    /// <summary>
    /// Font has no declared default. The setter passes the TFont reference on, and whether the base
    /// keeps or copies it is up to the base.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public new Borland.Vcl.TFont Font
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Font;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Font = value;
      }
    }
    /// <summary>
    /// Storage of Font is decided by base.stored_Font, which this method returns as is.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public new bool stored_Font()
    {
      bool result;
      result = base.stored_Font();
      return result;
    }
    /// <summary>
    /// ItemHeight is an int with no range check here. Zero, negative or very large heights reach
    /// the base setter unchanged, and any clamping or rejection happens there.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public new int ItemHeight
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.ItemHeight;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.ItemHeight = value;
      }
    }
    /// <summary>
    /// ParentBiDiMode and the other Parent* switches below are plain pass-throughs with declared
    /// defaults. Their effect on the matching stored_ checks is left to the base.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new bool ParentBiDiMode
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.ParentBiDiMode;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.ParentBiDiMode = value;
      }
    }
    /// <summary>
    /// ParentColor forwards both ways. Its declared default differs from the other Parent*
    /// switches, so do not copy attributes between them.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)0)]
    public new bool ParentColor
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.ParentColor;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.ParentColor = value;
      }
    }
    /// <summary>
    /// ParentCtl3D passes straight to base.ParentCtl3D.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new bool ParentCtl3D
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.ParentCtl3D;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.ParentCtl3D = value;
      }
    }
    /// <summary>
    /// ParentFont passes straight to base.ParentFont. Font storage is still decided by stored_Font.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new bool ParentFont
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.ParentFont;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.ParentFont = value;
      }
    }
    /// <summary>
    /// ParentShowHint passes straight to base.ParentShowHint.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new bool ParentShowHint
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.ParentShowHint;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.ParentShowHint = value;
      }
    }
    /// <summary>
    /// PopupMenu forwards the menu reference, including null, without checks. Any handling of a
    /// null or freed menu belongs to the base.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public new Borland.Vcl.TPopupMenu PopupMenu
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.PopupMenu;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.PopupMenu = value;
      }
    }
    /// <summary>
    /// ShowHint has no declared default, so its storage depends on stored_ShowHint below.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    public new bool ShowHint
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.ShowHint;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.ShowHint = value;
      }
    }
    /// <summary>
    /// Returns base.stored_ShowHint as is.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public new bool stored_ShowHint()
    {
      bool result;
      result = base.stored_ShowHint();
      return result;
    }
    /// <summary>
    /// TabOrder forwards the TTabOrder value. Any renumbering of sibling controls when it changes
    /// is done by the base setter.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new Borland.Vcl.TTabOrder TabOrder
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.TabOrder;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.TabOrder = value;
      }
    }
    /// <summary>
    /// TabStop is a direct pass-through with a declared default.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new bool TabStop
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.TabStop;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.TabStop = value;
      }
    }
    /// <summary>
    /// Visible forwards both ways, and stored_Visible decides whether it is stored.
    /// </summary>
    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue((short)(-1))]
    public new bool Visible
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return base.Visible;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set
      {
        base.Visible = value;
      }
    }
    /// <summary>
    /// Mirrors base.stored_Visible.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public new bool stored_Visible()
    {
      bool result;
      result = base.stored_Visible();
      return result;
    }
    /// <summary>
    /// The handler getters and setters from here on are marked Synchronized, so each call on an
    /// instance takes the lock on that instance. Two threads reading and replacing one control's
    /// handlers are therefore serialized, unlike the plain property accessors above.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TNotifyEvent get_OnClick()
    {
      Borland.Vcl.TNotifyEvent result;
      result = base.get_OnClick();
      return result;
    }
    /// <summary>
    /// Replaces the whole click handler in the base, and null is passed on unchanged. This differs
    /// from the OnClick event's add and remove accessors, which combine handlers with += and -=.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnClick(Borland.Vcl.TNotifyEvent Value)
    {
      base.set_OnClick(Value);
    }
    /// <summary>
    /// Unlike the property stored_ methods, this one is Synchronized. It returns the base's answer
    /// about storing the click handler.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new bool stored_OnClick()
    {
      bool result;
      result = base.stored_OnClick();
      return result;
    }
    /// <summary>
    /// Event accessors subscribe and unsubscribe on base.OnClick, so a handler attached here is the
    /// same one the base raises. Removing a handler that was never added goes through base -= and
    /// is handled as the base event defines.
    /// </summary>
    public new event Borland.Vcl.TNotifyEvent OnClick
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
    /// OnContextPopup follows the same shape: a synchronized getter and setter over the base value,
    /// plus an event whose add and remove forward to base.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TContextPopupEvent get_OnContextPopup()
    {
      Borland.Vcl.TContextPopupEvent result;
      result = base.get_OnContextPopup();
      return result;
    }
    /// <summary>
    /// Passes the new context-popup handler to the base as is, replacing the previous one.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnContextPopup(Borland.Vcl.TContextPopupEvent Value)
    {
      base.set_OnContextPopup(Value);
    }
    /// <summary>
    /// Subscriptions go straight onto base.OnContextPopup under the instance lock.
    /// </summary>
    public new event Borland.Vcl.TContextPopupEvent OnContextPopup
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
    /// The double-click handler pair forwards to base.get_OnDblClick and base.set_OnDblClick.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TNotifyEvent get_OnDblClick()
    {
      Borland.Vcl.TNotifyEvent result;
      result = base.get_OnDblClick();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnDblClick(Borland.Vcl.TNotifyEvent Value)
    {
      base.set_OnDblClick(Value);
    }
    /// <summary>
    /// Adding or removing a double-click handler changes base.OnDblClick directly.
    /// </summary>
    public new event Borland.Vcl.TNotifyEvent OnDblClick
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
    /// Drag-drop handler access, synchronized and forwarded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TDragDropEvent get_OnDragDrop()
    {
      Borland.Vcl.TDragDropEvent result;
      result = base.get_OnDragDrop();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnDragDrop(Borland.Vcl.TDragDropEvent Value)
    {
      base.set_OnDragDrop(Value);
    }
    /// <summary>
    /// Combines or removes handlers on base.OnDragDrop.
    /// </summary>
    public new event Borland.Vcl.TDragDropEvent OnDragDrop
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
    /// Drag-over handler getter. The base invokes the handler while a drag passes over the control.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TDragOverEvent get_OnDragOver()
    {
      Borland.Vcl.TDragOverEvent result;
      result = base.get_OnDragOver();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnDragOver(Borland.Vcl.TDragOverEvent Value)
    {
      base.set_OnDragOver(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnDragOver.
    /// </summary>
    public new event Borland.Vcl.TDragOverEvent OnDragOver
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
    /// OnEndDock is typed TEndDragEvent, the same delegate type as OnEndDrag, so one handler method
    /// can serve both.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TEndDragEvent get_OnEndDock()
    {
      Borland.Vcl.TEndDragEvent result;
      result = base.get_OnEndDock();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnEndDock(Borland.Vcl.TEndDragEvent Value)
    {
      base.set_OnEndDock(Value);
    }
    /// <summary>
    /// Add and remove forward to base.OnEndDock.
    /// </summary>
    public new event Borland.Vcl.TEndDragEvent OnEndDock
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        base.OnEndDock += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        base.OnEndDock -= value;
      }
    }
    /// <summary>
    /// End-drag handler getter over base.get_OnEndDrag.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TEndDragEvent get_OnEndDrag()
    {
      Borland.Vcl.TEndDragEvent result;
      result = base.get_OnEndDrag();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnEndDrag(Borland.Vcl.TEndDragEvent Value)
    {
      base.set_OnEndDrag(Value);
    }
    /// <summary>
    /// Forwards subscriptions to base.OnEndDrag.
    /// </summary>
    public new event Borland.Vcl.TEndDragEvent OnEndDrag
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        base.OnEndDrag += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        base.OnEndDrag -= value;
      }
    }
    /// <summary>
    /// OnEnter and OnExit both use TNotifyEvent. These accessors only forward, and the timing of
    /// focus events comes from the base.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TNotifyEvent get_OnEnter()
    {
      Borland.Vcl.TNotifyEvent result;
      result = base.get_OnEnter();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnEnter(Borland.Vcl.TNotifyEvent Value)
    {
      base.set_OnEnter(Value);
    }
    /// <summary>
    /// Subscriptions go onto base.OnEnter.
    /// </summary>
    public new event Borland.Vcl.TNotifyEvent OnEnter
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        base.OnEnter += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        base.OnEnter -= value;
      }
    }
    /// <summary>
    /// Exit handler getter, forwarded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TNotifyEvent get_OnExit()
    {
      Borland.Vcl.TNotifyEvent result;
      result = base.get_OnExit();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnExit(Borland.Vcl.TNotifyEvent Value)
    {
      base.set_OnExit(Value);
    }
    /// <summary>
    /// Subscriptions go onto base.OnExit.
    /// </summary>
    public new event Borland.Vcl.TNotifyEvent OnExit
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        base.OnExit += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        base.OnExit -= value;
      }
    }
    /// <summary>
    /// OnGetColors is the one handler here specific to a color list, typed TLBGetColorsEvent. When
    /// the base calls it and what it does with the colors supplied is decided by the base.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TLBGetColorsEvent get_OnGetColors()
    {
      Borland.Vcl.TLBGetColorsEvent result;
      result = base.get_OnGetColors();
      return result;
    }
    /// <summary>
    /// Replaces the get-colors handler in the base. The base determines whether it rebuilds the
    /// list when this changes.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnGetColors(Borland.Vcl.TLBGetColorsEvent Value)
    {
      base.set_OnGetColors(Value);
    }
    /// <summary>
    /// Adding and removing get-colors handlers forwards to base.OnGetColors under the instance
    /// lock.
    /// </summary>
    public new event Borland.Vcl.TLBGetColorsEvent OnGetColors
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        base.OnGetColors += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        base.OnGetColors -= value;
      }
    }
    /// <summary>
    /// OnKeyDown and OnKeyUp share TKeyEvent, while OnKeyPress uses its own delegate type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TKeyEvent get_OnKeyDown()
    {
      Borland.Vcl.TKeyEvent result;
      result = base.get_OnKeyDown();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnKeyDown(Borland.Vcl.TKeyEvent Value)
    {
      base.set_OnKeyDown(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnKeyDown.
    /// </summary>
    public new event Borland.Vcl.TKeyEvent OnKeyDown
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
    /// Key-press handler getter, forwarded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TKeyPressEvent get_OnKeyPress()
    {
      Borland.Vcl.TKeyPressEvent result;
      result = base.get_OnKeyPress();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnKeyPress(Borland.Vcl.TKeyPressEvent Value)
    {
      base.set_OnKeyPress(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnKeyPress.
    /// </summary>
    public new event Borland.Vcl.TKeyPressEvent OnKeyPress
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
    /// Key-up handler getter, forwarded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TKeyEvent get_OnKeyUp()
    {
      Borland.Vcl.TKeyEvent result;
      result = base.get_OnKeyUp();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnKeyUp(Borland.Vcl.TKeyEvent Value)
    {
      base.set_OnKeyUp(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnKeyUp.
    /// </summary>
    public new event Borland.Vcl.TKeyEvent OnKeyUp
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
    /// Mouse-activate handler, with its own TMouseActivateEvent type, forwarded in both directions.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TMouseActivateEvent get_OnMouseActivate()
    {
      Borland.Vcl.TMouseActivateEvent result;
      result = base.get_OnMouseActivate();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseActivate(Borland.Vcl.TMouseActivateEvent Value)
    {
      base.set_OnMouseActivate(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnMouseActivate.
    /// </summary>
    public new event Borland.Vcl.TMouseActivateEvent OnMouseActivate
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
    /// OnMouseDown and OnMouseUp share TMouseEvent. OnMouseMove uses TMouseMoveEvent.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TMouseEvent get_OnMouseDown()
    {
      Borland.Vcl.TMouseEvent result;
      result = base.get_OnMouseDown();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
    {
      base.set_OnMouseDown(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnMouseDown.
    /// </summary>
    public new event Borland.Vcl.TMouseEvent OnMouseDown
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
    /// OnMouseEnter and OnMouseLeave are plain TNotifyEvent handlers, forwarded like the others.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TNotifyEvent get_OnMouseEnter()
    {
      Borland.Vcl.TNotifyEvent result;
      result = base.get_OnMouseEnter();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseEnter(Borland.Vcl.TNotifyEvent Value)
    {
      base.set_OnMouseEnter(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnMouseEnter.
    /// </summary>
    public new event Borland.Vcl.TNotifyEvent OnMouseEnter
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
    /// Mouse-leave handler getter, forwarded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TNotifyEvent get_OnMouseLeave()
    {
      Borland.Vcl.TNotifyEvent result;
      result = base.get_OnMouseLeave();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseLeave(Borland.Vcl.TNotifyEvent Value)
    {
      base.set_OnMouseLeave(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnMouseLeave.
    /// </summary>
    public new event Borland.Vcl.TNotifyEvent OnMouseLeave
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
    /// Mouse-move handler getter, forwarded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TMouseMoveEvent get_OnMouseMove()
    {
      Borland.Vcl.TMouseMoveEvent result;
      result = base.get_OnMouseMove();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value)
    {
      base.set_OnMouseMove(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnMouseMove.
    /// </summary>
    public new event Borland.Vcl.TMouseMoveEvent OnMouseMove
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
    /// Mouse-up handler getter, forwarded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TMouseEvent get_OnMouseUp()
    {
      Borland.Vcl.TMouseEvent result;
      result = base.get_OnMouseUp();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
    {
      base.set_OnMouseUp(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnMouseUp.
    /// </summary>
    public new event Borland.Vcl.TMouseEvent OnMouseUp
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
    /// OnStartDock uses TStartDockEvent and OnStartDrag uses TStartDragEvent, so unlike the end
    /// pair they cannot share one handler type.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TStartDockEvent get_OnStartDock()
    {
      Borland.Vcl.TStartDockEvent result;
      result = base.get_OnStartDock();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnStartDock(Borland.Vcl.TStartDockEvent Value)
    {
      base.set_OnStartDock(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnStartDock.
    /// </summary>
    public new event Borland.Vcl.TStartDockEvent OnStartDock
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        base.OnStartDock += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        base.OnStartDock -= value;
      }
    }
    /// <summary>
    /// Start-drag handler getter, forwarded.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new Borland.Vcl.TStartDragEvent get_OnStartDrag()
    {
      Borland.Vcl.TStartDragEvent result;
      result = base.get_OnStartDrag();
      return result;
    }
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public new void set_OnStartDrag(Borland.Vcl.TStartDragEvent Value)
    {
      base.set_OnStartDrag(Value);
    }
    /// <summary>
    /// Subscriptions forward to base.OnStartDrag.
    /// </summary>
    public new event Borland.Vcl.TStartDragEvent OnStartDrag
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add
      {
        base.OnStartDrag += value;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove
      {
        base.OnStartDrag -= value;
      }
    }
    /// <summary>
    /// The factory subclasses the base color list box factory and changes two things: the type
    /// handle it records and the parent factory it points to. Creation by owner goes through
    /// CreateInstance.
    /// </summary>
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisible(false)]
    public class ColorListBoxFactory : Borland.Vcl.TCustomColorListBox.ColorListBoxFactory
    {
      /// <summary>
      /// The constructor fills the inherited fields. FInstanceTypeHandle names TColorListBox, and
      /// FClassParent is set to the base factory's shared Instance138, chaining this factory to its
      /// parent's.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ColorListBoxFactory()
      {
        this.FInstanceTypeHandle = typeof(TColorListBox).TypeHandle;
        // Reading Instance138 here means the parent factory's shared instance must already be
        // assigned. If it is still null at this point, FClassParent stays null.
        this.FClassParent = Borland.Vcl.TCustomColorListBox.ColorListBoxFactory.Instance138;
      }
      /// <summary>
      /// Static setup first assigns the shared Instance139 and then runs TColorListBox's class
      /// constructor, which in turn runs the ExtCtrls initializer. Because the assignment comes
      /// first, Instance139 is already set by the time those initializers run.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ColorListBoxFactory()
      {
        Instance139 = new Borland.Vcl.TColorListBox.ColorListBoxFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TColorListBox).TypeHandle);
      }
      /// <summary>
      /// Holds the single factory made by the static constructor. As a public static field it can
      /// be reassigned from outside, and CreateInstance does not depend on it.
      /// </summary>
      public static Borland.Vcl.TColorListBox.ColorListBoxFactory Instance139;
      /// <summary>
      /// Builds a new TColorListBox with the given owner and returns it typed as object, so callers
      /// using the base factory's signature must cast it back. Each call yields a fresh control,
      /// and owner handling, including null, follows the TColorListBox constructor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
        object result;
        var instance = new TColorListBox(AOwner);
        result = instance;
        return result;
      }
    }
  }
}
