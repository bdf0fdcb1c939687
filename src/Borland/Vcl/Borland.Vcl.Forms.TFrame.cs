namespace Borland.Vcl
{
  using System;
  using System.ComponentModel;
  using System.Drawing;
  using System.Windows.Forms;
  using System.Runtime.InteropServices;

  /// <summary>
  /// Represents the TFrame Delphi class.
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.Forms")]
  public class TFrame : Borland.Vcl.TCustomFrame
  {
    /// <summary>
    /// Class-info for TFrame. It is marked new, so if TCustomFrame exposes a member named
    /// FrameClassInfo, this one hides it for code that names it through TFrame. CLSCompliant(false)
    /// and ComVisible(false) keep it out of CLS checks and COM export.
    /// </summary>
    [CLSCompliant( false )]
    [ComVisible( false )]
    public new class FrameClassInfo : TCustomFrame.CustomFrameClass
    {
      /// <summary>
      /// The one shared instance. The static constructor below assigns it before forcing TFrame's
      /// type initializer, and nothing in this file assigns it again.
      /// </summary>
      public static FrameClassInfo Instance;

      /// <summary>
      /// Type initializer, where the order of steps matters. Instance is set first. If running
      /// TFrame's initializer, and through it the Forms unit's, reads FrameClassInfo.Instance on
      /// this same thread, it gets the object and not null. The CLR lets a thread that re-enters a
      /// type whose initializer is still running see whatever has been assigned so far.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      static FrameClassInfo() 
      {
        Instance = new FrameClassInfo();
        // Forcing TFrame's initializer here means touching the class-info alone is enough to
        // initialize the Forms unit, even before any TFrame is constructed. RunClassConstructor
        // does nothing if that initializer has already run. If it throws, the
        // TypeInitializationException leaves this initializer too, and FrameClassInfo itself
        // becomes unusable.
        System.Type type = typeof(TFrame);
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(type.TypeHandle);
      }

      /// <summary>
      /// Every FrameClassInfo describes TFrame. The static Instance is one of them, but this
      /// constructor is public, so others can be created.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      public FrameClassInfo()
      {
        // Ties this class-info to exactly the TFrame runtime type and not to a subclass. This
        // matches the type that CreateInstance below builds.
        FInstanceTypeHandle = typeof(TFrame).TypeHandle;
        // Reading this static member of the base class-info type first runs that type's static
        // initialization, if it has not run yet. The parent link is therefore taken after the base
        // is set up.
        FClassParent = TCustomFrame.CustomFrameClass.Instance;
      }

      /// <summary>
      /// Builds a frame for the given owner. The return type is object, so callers must cast to
      /// TFrame. It always returns a new instance, never a shared one. The owner goes to the TFrame
      /// constructor unchanged, so the base constructor decides what a null owner does.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
        return new TFrame(AOwner);
      }
    }

    /// <summary>
    /// Each property from here on is redeclared with new and only forwards to the base member. What
    /// the redeclaration adds is Browsable(true) and, where present, a DefaultValue for the
    /// designer. These members hide the base ones rather than override them. Code holding a
    /// TCustomFrame reference therefore reaches the base member directly, and any logic added here
    /// would not run for such callers.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )0 )]
    public new TAlign Align
    {
      // NoInlining on every accessor keeps each one a real call with its own stack frame, so the
      // JIT never folds it into the caller.
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TAlign Result = default( TAlign );
        Result = base.Align;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.Align = value;
      }
    }

    /// <summary>
    /// Forwards to base.Anchors. The getter and setter add no checks, so any rule on which TAnchors
    /// combinations are allowed is enforced only by the base.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )3 )]
    public new TAnchors Anchors
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TAnchors Result = default( TAnchors );
        Result = base.Anchors;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.Anchors = value;
      }
    }

    /// <summary>
    /// Returns base.stored_Anchors unchanged. Like the property, it is hidden with new. A call
    /// through a TCustomFrame reference gets the base method directly, and both paths agree only as
    /// long as this stays a pass-through.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public new bool stored_Anchors()
    {
      bool Result = false;
      Result = base.stored_Anchors();
      return Result;
    }

    /// <summary>
    /// AutoScroll and AutoSize are plain pass-throughs. A set goes straight to the base setter, and
    /// this class runs nothing before or after it.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )0 )]
    public new bool AutoScroll
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.AutoScroll;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.AutoScroll = value;
      }
    }

    [Browsable( true )]
    [DefaultValue( ( short )0 )]
    public new bool AutoSize
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.AutoSize;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.AutoSize = value;
      }
    }

    /// <summary>
    /// BiDiMode has no DefaultValue attribute. The only companion this class gives it is
    /// stored_BiDiMode, which also forwards to the base.
    /// </summary>
    [Browsable( true )]
    public new TBiDiMode BiDiMode
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TBiDiMode Result = default( TBiDiMode );
        Result = base.BiDiMode;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.BiDiMode = value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public new bool stored_BiDiMode()
    {
      bool Result = false;
      Result = base.stored_BiDiMode();
      return Result;
    }

    /// <summary>
    /// The getter hands back exactly what base.Constraints returns, and no copy is made here.
    /// </summary>
    [Browsable( true )]
    public new TSizeConstraints Constraints
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TSizeConstraints Result = default( TSizeConstraints );
        Result = base.Constraints;
        return Result;
      }

      // [param: In] applies only to the setter's value parameter. It affects interop marshaling,
      // not how the assignment behaves in managed code. Padding's setter carries the same
      // attribute.
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      [param: In]
      set
      {
        base.Constraints = value;
      }
    }

    /// <summary>
    /// DockSite, DragCursor, DragKind and DragMode only forward. No value is checked here, so the
    /// base decides what an unexpected value does.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )0 )]
    public new bool DockSite
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.DockSite;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.DockSite = value;
      }
    }

    /// <summary>
    /// The default is written as a bare short, not a named cursor constant. Keep it in step with
    /// the frame's initial drag cursor, because nothing here checks that the two agree.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )( -12 ) )]
    public new TCursor DragCursor
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TCursor Result = default( TCursor );
        Result = base.DragCursor;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.DragCursor = value;
      }
    }

    [Browsable( true )]
    [DefaultValue( ( short )0 )]
    public new TDragKind DragKind
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TDragKind Result = default( TDragKind );
        Result = base.DragKind;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.DragKind = value;
      }
    }

    [Browsable( true )]
    [DefaultValue( ( short )0 )]
    public new TDragMode DragMode
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TDragMode Result = default( TDragMode );
        Result = base.DragMode;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.DragMode = value;
      }
    }

    /// <summary>
    /// Enabled is a bool whose DefaultValue is written as a short, and so are the Parent* flags
    /// below. The attribute keeps that short as given, and nothing here converts it to bool.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )( -1 ) )]
    public new bool Enabled
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.Enabled;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.Enabled = value;
      }
    }

    /// <summary>
    /// Forwards to base.stored_Enabled. Color, Ctl3D, Font, ShowHint and Visible have matching
    /// stored_ pass-throughs, all hidden with new in the same way.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public new bool stored_Enabled()
    {
      bool Result = false;
      Result = base.stored_Enabled();
      return Result;
    }

    /// <summary>
    /// Color, Ctl3D and Font declare no DefaultValue here. Each has a stored_ pass-through instead.
    /// </summary>
    [Browsable( true )]
    public new TColor Color
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TColor Result = default( TColor );
        Result = base.Color;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.Color = value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public new bool stored_Color()
    {
      bool Result = false;
      Result = base.stored_Color();
      return Result;
    }

    [Browsable( true )]
    public new bool Ctl3D
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.Ctl3D;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.Ctl3D = value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public new bool stored_Ctl3D()
    {
      bool Result = false;
      Result = base.stored_Ctl3D();
      return Result;
    }

    /// <summary>
    /// The getter returns whatever font object the base gives back. A set passes the new object to
    /// the base setter, and the base decides whether that object is kept or copied.
    /// </summary>
    [Browsable( true )]
    public new TFont Font
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TFont Result = default( TFont );
        Result = base.Font;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.Font = value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public new bool stored_Font()
    {
      bool Result = false;
      Result = base.stored_Font();
      return Result;
    }

    /// <summary>
    /// The Padding setter takes its value with [param: In], like Constraints. This class neither
    /// copies nor validates the value.
    /// </summary>
    [Browsable( true )]
    public new TPadding Padding
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TPadding Result = default( TPadding );
        Result = base.Padding;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      [param: In]
      set
      {
        base.Padding = value;
      }
    }

    /// <summary>
    /// ParentBackground, ParentBiDiMode, ParentColor, ParentCtl3D, ParentFont and ParentShowHint
    /// each forward one flag to the base and declare the same short default. Setting one of them
    /// here does not touch the matching non-parent property in this class.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )( -1 ) )]
    public new bool ParentBackground
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.ParentBackground;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.ParentBackground = value;
      }
    }

    [Browsable( true )]
    [DefaultValue( ( short )( -1 ) )]
    public new bool ParentBiDiMode
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.ParentBiDiMode;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.ParentBiDiMode = value;
      }
    }

    [Browsable( true )]
    [DefaultValue( ( short )( -1 ) )]
    public new bool ParentColor
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.ParentColor;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.ParentColor = value;
      }
    }

    [Browsable( true )]
    [DefaultValue( ( short )( -1 ) )]
    public new bool ParentCtl3D
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.ParentCtl3D;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.ParentCtl3D = value;
      }
    }

    [Browsable( true )]
    [DefaultValue( ( short )( -1 ) )]
    public new bool ParentFont
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.ParentFont;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.ParentFont = value;
      }
    }

    [Browsable( true )]
    [DefaultValue( ( short )( -1 ) )]
    public new bool ParentShowHint
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.ParentShowHint;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.ParentShowHint = value;
      }
    }

    /// <summary>
    /// Only the base holds the menu reference. This property keeps no field of its own.
    /// </summary>
    [Browsable( true )]
    public new TPopupMenu PopupMenu
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TPopupMenu Result = default( TPopupMenu );
        Result = base.PopupMenu;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.PopupMenu = value;
      }
    }

    [Browsable( true )]
    public new bool ShowHint
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.ShowHint;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.ShowHint = value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public new bool stored_ShowHint()
    {
      bool Result = false;
      Result = base.stored_ShowHint();
      return Result;
    }

    /// <summary>
    /// TabOrder is the only non-bool property here with a DefaultValue of -1. The value passes
    /// through unchecked, so ordering and out-of-range handling are left to the base.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )( -1 ) )]
    public new TTabOrder TabOrder
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        TTabOrder Result = default( TTabOrder );
        Result = base.TabOrder;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.TabOrder = value;
      }
    }

    /// <summary>
    /// Nothing in this class links TabStop to TabOrder. Each forwards on its own.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )0 )]
    public new bool TabStop
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.TabStop;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.TabStop = value;
      }
    }

    /// <summary>
    /// This class raises no event when Visible changes. Every On* member below only passes handlers
    /// to the base or reads them back.
    /// </summary>
    [Browsable( true )]
    [DefaultValue( ( short )( -1 ) )]
    public new bool Visible
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      get
      {
        bool Result = false;
        Result = base.Visible;
        return Result;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
      set
      {
        base.Visible = value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public new bool stored_Visible()
    {
      bool Result = false;
      Result = base.stored_Visible();
      return Result;
    }

    /// <summary>
    /// From here on, the get_, set_ and event accessors are Synchronized. For instance methods the
    /// runtime locks on this frame object for the whole call, base call included. Other code that
    /// does lock(frame) therefore blocks handler reads, replacements and subscriptions on the same
    /// frame. The property accessors above take no such lock.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TAlignInsertBeforeEvent get_OnAlignInsertBefore()
    {
      TAlignInsertBeforeEvent Result = default( TAlignInsertBeforeEvent );
      Result = base.get_OnAlignInsertBefore();
      return Result;
    }

    /// <summary>
    /// Passes the value to base.set_OnAlignInsertBefore under the same lock as the getter. A get_
    /// through this class on another thread sees the value from before or after this call, never
    /// from partway through it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnAlignInsertBefore( TAlignInsertBeforeEvent Value )
    {
      base.set_OnAlignInsertBefore( Value );
    }

    /// <summary>
    /// Custom add and remove forward to the base event, so handlers are kept by the base and not in
    /// any field of this class. Subscribing through TFrame or through a TCustomFrame reference
    /// reaches the same handlers. Only calls made through TFrame take the frame lock.
    /// </summary>
    public new event  TAlignInsertBeforeEvent OnAlignInsertBefore
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnAlignInsertBefore += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnAlignInsertBefore -= value;
      }
    }

    /// <summary>
    /// OnAlignPosition follows the same get_, set_ and event pattern. Each part forwards one call
    /// to the base while holding the frame lock.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TAlignPositionEvent get_OnAlignPosition()
    {
      TAlignPositionEvent Result = default( TAlignPositionEvent );
      Result = base.get_OnAlignPosition();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnAlignPosition( TAlignPositionEvent Value )
    {
      base.set_OnAlignPosition( Value );
    }

    public new event  TAlignPositionEvent OnAlignPosition
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnAlignPosition += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnAlignPosition -= value;
      }
    }

    /// <summary>
    /// TCanResizeEvent is a different delegate type from TConstrainedResizeEvent, which
    /// OnConstrainedResize uses. A delegate built for one cannot be added to the other.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TCanResizeEvent get_OnCanResize()
    {
      TCanResizeEvent Result = default( TCanResizeEvent );
      Result = base.get_OnCanResize();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnCanResize( TCanResizeEvent Value )
    {
      base.set_OnCanResize( Value );
    }

    public new event  TCanResizeEvent OnCanResize
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnCanResize += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnCanResize -= value;
      }
    }

    /// <summary>
    /// OnClick shares TNotifyEvent with OnDblClick, OnEnter, OnExit, OnMouseEnter, OnMouseLeave and
    /// OnResize. One handler method can be attached to any of them, but the delegate type does not
    /// tell it which event fired.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TNotifyEvent get_OnClick()
    {
      TNotifyEvent Result = default( TNotifyEvent );
      Result = base.get_OnClick();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnClick( TNotifyEvent Value )
    {
      base.set_OnClick( Value );
    }

    /// <summary>
    /// OnClick is the only event in this class with a stored_ query. Like its accessors it is
    /// Synchronized, so it waits on the same frame lock.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new bool stored_OnClick()
    {
      bool Result = false;
      Result = base.stored_OnClick();
      return Result;
    }

    public new event  TNotifyEvent OnClick
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnClick += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnClick -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TConstrainedResizeEvent get_OnConstrainedResize()
    {
      TConstrainedResizeEvent Result = default( TConstrainedResizeEvent );
      Result = base.get_OnConstrainedResize();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnConstrainedResize( TConstrainedResizeEvent Value )
    {
      base.set_OnConstrainedResize( Value );
    }

    public new event  TConstrainedResizeEvent OnConstrainedResize
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnConstrainedResize += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnConstrainedResize -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TContextPopupEvent get_OnContextPopup()
    {
      TContextPopupEvent Result = default( TContextPopupEvent );
      Result = base.get_OnContextPopup();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnContextPopup( TContextPopupEvent Value )
    {
      base.set_OnContextPopup( Value );
    }

    public new event  TContextPopupEvent OnContextPopup
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnContextPopup += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnContextPopup -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TNotifyEvent get_OnDblClick()
    {
      TNotifyEvent Result = default( TNotifyEvent );
      Result = base.get_OnDblClick();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnDblClick( TNotifyEvent Value )
    {
      base.set_OnDblClick( Value );
    }

    public new event  TNotifyEvent OnDblClick
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnDblClick += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnDblClick -= value;
      }
    }

    /// <summary>
    /// OnDockDrop, OnDockOver, OnGetSiteInfo, OnStartDock, OnEndDock and OnUnDock only store or
    /// return handlers here. Nothing in this class checks DockSite before accepting them.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TDockDropEvent get_OnDockDrop()
    {
      TDockDropEvent Result = default( TDockDropEvent );
      Result = base.get_OnDockDrop();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnDockDrop( TDockDropEvent Value )
    {
      base.set_OnDockDrop( Value );
    }

    public new event  TDockDropEvent OnDockDrop
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnDockDrop += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnDockDrop -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TDockOverEvent get_OnDockOver()
    {
      TDockOverEvent Result = default( TDockOverEvent );
      Result = base.get_OnDockOver();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnDockOver( TDockOverEvent Value )
    {
      base.set_OnDockOver( Value );
    }

    public new event  TDockOverEvent OnDockOver
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnDockOver += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnDockOver -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TDragDropEvent get_OnDragDrop()
    {
      TDragDropEvent Result = default( TDragDropEvent );
      Result = base.get_OnDragDrop();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnDragDrop( TDragDropEvent Value )
    {
      base.set_OnDragDrop( Value );
    }

    public new event  TDragDropEvent OnDragDrop
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnDragDrop += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnDragDrop -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TDragOverEvent get_OnDragOver()
    {
      TDragOverEvent Result = default( TDragOverEvent );
      Result = base.get_OnDragOver();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnDragOver( TDragOverEvent Value )
    {
      base.set_OnDragOver( Value );
    }

    public new event  TDragOverEvent OnDragOver
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnDragOver += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnDragOver -= value;
      }
    }

    /// <summary>
    /// OnEndDock uses TEndDragEvent, the same delegate type as OnEndDrag. A single handler can
    /// therefore serve both, and the type alone cannot tell which event it was attached to.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TEndDragEvent get_OnEndDock()
    {
      TEndDragEvent Result = default( TEndDragEvent );
      Result = base.get_OnEndDock();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnEndDock( TEndDragEvent Value )
    {
      base.set_OnEndDock( Value );
    }

    public new event  TEndDragEvent OnEndDock
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnEndDock += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnEndDock -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TEndDragEvent get_OnEndDrag()
    {
      TEndDragEvent Result = default( TEndDragEvent );
      Result = base.get_OnEndDrag();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnEndDrag( TEndDragEvent Value )
    {
      base.set_OnEndDrag( Value );
    }

    public new event  TEndDragEvent OnEndDrag
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnEndDrag += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnEndDrag -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TNotifyEvent get_OnEnter()
    {
      TNotifyEvent Result = default( TNotifyEvent );
      Result = base.get_OnEnter();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnEnter( TNotifyEvent Value )
    {
      base.set_OnEnter( Value );
    }

    public new event  TNotifyEvent OnEnter
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnEnter += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnEnter -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TNotifyEvent get_OnExit()
    {
      TNotifyEvent Result = default( TNotifyEvent );
      Result = base.get_OnExit();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnExit( TNotifyEvent Value )
    {
      base.set_OnExit( Value );
    }

    public new event  TNotifyEvent OnExit
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnExit += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnExit -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TGetSiteInfoEvent get_OnGetSiteInfo()
    {
      TGetSiteInfoEvent Result = default( TGetSiteInfoEvent );
      Result = base.get_OnGetSiteInfo();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnGetSiteInfo( TGetSiteInfoEvent Value )
    {
      base.set_OnGetSiteInfo( Value );
    }

    public new event  TGetSiteInfoEvent OnGetSiteInfo
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnGetSiteInfo += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnGetSiteInfo -= value;
      }
    }

    /// <summary>
    /// OnMouseActivate has its own delegate type, TMouseActivateEvent, which is shared with none of
    /// the other mouse events here.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TMouseActivateEvent get_OnMouseActivate()
    {
      TMouseActivateEvent Result = default( TMouseActivateEvent );
      Result = base.get_OnMouseActivate();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnMouseActivate( TMouseActivateEvent Value )
    {
      base.set_OnMouseActivate( Value );
    }

    public new event  TMouseActivateEvent OnMouseActivate
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnMouseActivate += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnMouseActivate -= value;
      }
    }

    /// <summary>
    /// OnMouseDown and OnMouseUp share TMouseEvent. OnMouseMove has its own TMouseMoveEvent, so a
    /// down/up handler cannot be added to it.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TMouseEvent get_OnMouseDown()
    {
      TMouseEvent Result = default( TMouseEvent );
      Result = base.get_OnMouseDown();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnMouseDown( TMouseEvent Value )
    {
      base.set_OnMouseDown( Value );
    }

    public new event  TMouseEvent OnMouseDown
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnMouseDown += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnMouseDown -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TNotifyEvent get_OnMouseEnter()
    {
      TNotifyEvent Result = default( TNotifyEvent );
      Result = base.get_OnMouseEnter();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnMouseEnter( TNotifyEvent Value )
    {
      base.set_OnMouseEnter( Value );
    }

    public new event  TNotifyEvent OnMouseEnter
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnMouseEnter += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnMouseEnter -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TNotifyEvent get_OnMouseLeave()
    {
      TNotifyEvent Result = default( TNotifyEvent );
      Result = base.get_OnMouseLeave();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnMouseLeave( TNotifyEvent Value )
    {
      base.set_OnMouseLeave( Value );
    }

    public new event  TNotifyEvent OnMouseLeave
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnMouseLeave += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnMouseLeave -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TMouseMoveEvent get_OnMouseMove()
    {
      TMouseMoveEvent Result = default( TMouseMoveEvent );
      Result = base.get_OnMouseMove();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnMouseMove( TMouseMoveEvent Value )
    {
      base.set_OnMouseMove( Value );
    }

    public new event  TMouseMoveEvent OnMouseMove
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnMouseMove += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnMouseMove -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TMouseEvent get_OnMouseUp()
    {
      TMouseEvent Result = default( TMouseEvent );
      Result = base.get_OnMouseUp();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnMouseUp( TMouseEvent Value )
    {
      base.set_OnMouseUp( Value );
    }

    public new event  TMouseEvent OnMouseUp
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnMouseUp += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnMouseUp -= value;
      }
    }

    /// <summary>
    /// OnMouseWheel uses TMouseWheelEvent, while OnMouseWheelDown and OnMouseWheelUp share
    /// TMouseWheelUpDownEvent. A handler for the general wheel event cannot be added to the up or
    /// down events.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TMouseWheelEvent get_OnMouseWheel()
    {
      TMouseWheelEvent Result = default( TMouseWheelEvent );
      Result = base.get_OnMouseWheel();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnMouseWheel( TMouseWheelEvent Value )
    {
      base.set_OnMouseWheel( Value );
    }

    public new event  TMouseWheelEvent OnMouseWheel
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnMouseWheel += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnMouseWheel -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TMouseWheelUpDownEvent get_OnMouseWheelDown()
    {
      TMouseWheelUpDownEvent Result = default( TMouseWheelUpDownEvent );
      Result = base.get_OnMouseWheelDown();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnMouseWheelDown( TMouseWheelUpDownEvent Value )
    {
      base.set_OnMouseWheelDown( Value );
    }

    public new event  TMouseWheelUpDownEvent OnMouseWheelDown
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnMouseWheelDown += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnMouseWheelDown -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TMouseWheelUpDownEvent get_OnMouseWheelUp()
    {
      TMouseWheelUpDownEvent Result = default( TMouseWheelUpDownEvent );
      Result = base.get_OnMouseWheelUp();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnMouseWheelUp( TMouseWheelUpDownEvent Value )
    {
      base.set_OnMouseWheelUp( Value );
    }

    public new event  TMouseWheelUpDownEvent OnMouseWheelUp
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnMouseWheelUp += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnMouseWheelUp -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TNotifyEvent get_OnResize()
    {
      TNotifyEvent Result = default( TNotifyEvent );
      Result = base.get_OnResize();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnResize( TNotifyEvent Value )
    {
      base.set_OnResize( Value );
    }

    public new event  TNotifyEvent OnResize
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnResize += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnResize -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TStartDockEvent get_OnStartDock()
    {
      TStartDockEvent Result = default( TStartDockEvent );
      Result = base.get_OnStartDock();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnStartDock( TStartDockEvent Value )
    {
      base.set_OnStartDock( Value );
    }

    public new event  TStartDockEvent OnStartDock
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnStartDock += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnStartDock -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TStartDragEvent get_OnStartDrag()
    {
      TStartDragEvent Result = default( TStartDragEvent );
      Result = base.get_OnStartDrag();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnStartDrag( TStartDragEvent Value )
    {
      base.set_OnStartDrag( Value );
    }

    public new event  TStartDragEvent OnStartDrag
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnStartDrag += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnStartDrag -= value;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new TUnDockEvent get_OnUnDock()
    {
      TUnDockEvent Result = default( TUnDockEvent );
      Result = base.get_OnUnDock();
      return Result;
    }

    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
    public new void set_OnUnDock( TUnDockEvent Value )
    {
      base.set_OnUnDock( Value );
    }

    public new event  TUnDockEvent OnUnDock
    {
      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      add
      {
        base.OnUnDock += value;
      }

      [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized )]
      remove
      {
        base.OnUnDock -= value;
      }
    }

    /// <summary>
    /// Adds nothing beyond the base constructor, so all setup for the owner happens in
    /// TCustomFrame. The first construction triggers the static constructor below if nothing else
    /// has.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    public TFrame( System.ComponentModel.Component AOwner )
      : base( AOwner )
    {
    }

    /// <summary>
    /// Runs at most once, before the first use of TFrame: the first instance, the first static
    /// access, or the RunClassConstructor call in FrameClassInfo. It forces the Forms unit's type
    /// initializer, so that unit is ready before any frame is built. If that initializer throws,
    /// TFrame's initializer fails as well, and every later use of TFrame in the same AppDomain
    /// throws TypeInitializationException again.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl( System.Runtime.CompilerServices.MethodImplOptions.NoInlining )]
    static TFrame()
    {
      System.Type type2;
      type2 = typeof( Borland.Vcl.Units.Forms );
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( type2.TypeHandle );
    }
  }
}
