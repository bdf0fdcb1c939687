/*
 * Provides a label component, TBoundLabel, that marks itself as a subcomponent, takes its Name
 * from a resource string and copies its Caption from its owner's name. Factory2 is a single shared
 * class factory that builds these labels for a given owner and records TCustomLabel's factory as
 * its parent. Nearly every property, stored_ predicate and event is redeclared with new and
 * Browsable(true) and forwards to the TCustomLabel member it hides. Height and Width go through
 * ReadHeight/SetHeightValue and ReadWidth/SetWidthValue, which resize through SetBounds, while
 * Left and Top can only be read through this type. AdjustBounds lets the base adjust the bounds
 * first and then, if the owner is a TCustomLabeledEdit, has that owner reapply its current
 * LabelPosition. The static constructors are chained: touching Factory2 runs TBoundLabel's class
 * constructor, which runs the ExtCtrls unit class's constructor.
 */
#pragma warning disable 1591

namespace Borland.Vcl
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    
    /// <remarks>
    /// <para>
    ///  Use the TBoundLabel component for the following purposes:
    /// </para>
    /// <para>
    ///  <list type="bullet">
    ///    <item>
    ///      <description>Allows a caption to be shown adjacent to an owning labeled edit control.</description>
    ///    </item>
    ///  </list>
    /// </para>
    /// </remarks>
    [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
    public partial class TBoundLabel : TCustomLabel
    {
        #region Constructors
        
        /// <summary>
        /// Class constructor; it runs once, before the first use of TBoundLabel's statics or its
        /// first instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TBoundLabel()
        {
            // Forces the class constructor of the Borland.Vcl.Units.ExtCtrls unit type to run
            // before anything in TBoundLabel is used, so unit-level setup is done before any label
            // exists. RunClassConstructor does nothing further if that constructor has already
            // run.
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }

        #endregion
        #region Class variables

        /// <summary>
        /// Class factory for TBoundLabel, derived from TCustomLabel.ClassFactory. It stores the
        /// type handle of the class it builds and a link to the parent class's factory, and its
        /// CreateInstance builds a label for a given owner.
        /// </summary>
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class Factory2 : TCustomLabel.ClassFactory
        {
            /// <summary>
            /// The one factory object, created in the static constructor below. The field is
            /// public, static and not readonly, so any assignment to it changes which factory every
            /// later reader gets.
            /// </summary>
            public static TBoundLabel.Factory2 Instance112;

            /// <summary>
            /// Static constructor. It fills Instance112 first and then forces TBoundLabel's class
            /// constructor, so reaching the factory also sets up the label class and, through it,
            /// the ExtCtrls unit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static Factory2()
            {
                // Assigned before the TBoundLabel class constructor is forced, so Instance112 is
                // already non-null if that chain touches it.
                Instance112 = new TBoundLabel.Factory2();
                RuntimeHelpers.RunClassConstructor(typeof(TBoundLabel).TypeHandle);
            }
            
            /// <summary>
            /// Builds a new label with the given owner and returns it typed as object; callers must
            /// cast back to TBoundLabel. A null owner is passed on unchanged, and the constructor
            /// then leaves the caption as it was.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(Component AOwner)
            {
                object Result_Renamed;
                // Goes through the public TBoundLabel(Component) constructor, so every label made
                // by the factory gets the same name, subcomponent flag and caption setup as one
                // made directly.
                Result_Renamed = new TBoundLabel(AOwner);
                return Result_Renamed;
            }

            /// <summary>
            /// Instance constructor. It sets the two fields that tie this factory to the class it
            /// produces and to the parent class's factory.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public Factory2() : base()
            {
                // Records the runtime type of the objects CreateInstance produces, so the base
                // factory can tell which class this factory is for.
                FInstanceTypeHandle = typeof(TBoundLabel).TypeHandle;
                // Links to the shared TCustomLabel factory, chaining TBoundLabel's factory to its
                // parent class's factory. Reading Instance111 here runs
                // TCustomLabel.ClassFactory's static initialization if it has not run yet.
                FClassParent = TCustomLabel.ClassFactory.Instance111;
            }
        }

        #endregion
        #region Constructors

        /// <summary>
        /// Creates the label under AOwner. Steps: the base constructor runs, the Name comes from
        /// resources, the label is flagged as a subcomponent, and then the owner's name is copied
        /// into the caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TBoundLabel(Component AOwner)
            : base(AOwner)
        {
            // The numeric key is passed unchanged to ResolveString. Whatever text it yields
            // becomes the starting Name of every instance, whoever the owner is.
            Name = Strings.ResourceStrings.ResolveString(627134);
            // Flags the label as a subcomponent, so it is handled as part of the component that
            // owns it rather than as an independent component.
            SetSubComponent(true);
            // With no owner there is no name to copy, so the caption keeps whatever value the base
            // constructor gave it.
            if (AOwner != null)
            {
                // Copies the owner's name once, at construction. For an owner named LabeledEdit1
                // the caption starts as LabeledEdit1. Nothing in this class reads the owner's name
                // again, so a later rename does not reach the caption.
                Caption = TComponentHelper.get_Name(AOwner);
            }
        }

        #endregion
        #region Properties

        /// <summary>
        /// Defines the bidirectional mode.
        /// </summary>
        [Browsable(true)]
        public new TBiDiMode BiDiMode
        {
            // The getter and setter pass straight through to TCustomLabel.BiDiMode. Redeclaring
            // the property with new only changes what is visible through a TBoundLabel reference,
            // such as the Browsable(true) attribute. Code holding a TCustomLabel reference still
            // binds to the base property, and both paths reach the same value.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TBiDiMode Result_Renamed;
                Result_Renamed = base.BiDiMode;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.BiDiMode = value;
            }
        }
        
        /// <summary>
        /// Returns exactly what base.stored_BiDiMode returns, so whatever storage rule applies is
        /// decided in the base class, not here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new bool stored_BiDiMode()
        {
            bool Result_Renamed;
            Result_Renamed = base.stored_BiDiMode();
            return Result_Renamed;
        }

        /// <summary>
        /// Defines the text used as a label.
        /// </summary>
        [Browsable(true)]
        [TCaption]
        public new String Caption
        {
            // The getter returns base.Caption unchanged. The TCaption return attribute marks the
            // value with the same caption type the property carries.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TCaption]
            get
            {
                string Result_Renamed;
                Result_Renamed = base.Caption;
                return Result_Renamed;
            }
            
            // The setter hands the string to base.Caption. The In and TCaption parameter
            // attributes only describe the parameter; how null or empty text is handled is left to
            // the base setter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            [param: TCaption]
            set
            {
                base.Caption = value;
            }
        }
        
        /// <summary>
        /// Forwards to base.stored_Caption with no change, like the other stored_ predicates in
        /// this class.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new bool stored_Caption()
        {
            bool Result_Renamed;
            Result_Renamed = base.stored_Caption();
            return Result_Renamed;
        }

        /// <summary>
        /// Defines the label color.
        /// </summary>
        [Browsable(true)]
        [DefaultValue(-16777211)]
        public new TColor Color
        {
            // The DefaultValue attribute above only records a default for designers and
            // serializers; it does not set the colour. The real starting value is whatever the
            // base constructor assigns. Reads and writes go to base.Color.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TColor Result_Renamed;
                Result_Renamed = base.Color;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Color = value;
            }
        }
        
        /// <summary>
        /// Pass-through to base.stored_Color, so Color's storage decision is the base class's.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new bool stored_Color()
        {
            bool Result_Renamed;
            Result_Renamed = base.stored_Color();
            return Result_Renamed;
        }

        /// <summary>
        /// Defines the drag-and-drop cursor shape.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-12))]
        public new TCursor DragCursor
        {
            // Forwards to base.DragCursor. As with Color, the DefaultValue attribute is metadata
            // only and does not initialize the cursor.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TCursor Result_Renamed;
                Result_Renamed = base.DragCursor;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.DragCursor = value;
            }
        }
        
        /// <summary>
        /// DragKind has no summary of its own. It is made browsable here, and both accessors reach
        /// base.DragKind directly.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TDragKind DragKind
        {
            // Returns base.DragKind as is.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TDragKind Result_Renamed;
                Result_Renamed = base.DragKind;
                return Result_Renamed;
            }
            
            // Writes straight into base.DragKind, with no check in this class.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.DragKind = value;
            }
        }

        /// <summary>
        /// Defines the drag-and-drop mode.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TDragMode DragMode
        {
            // Reads base.DragMode without change. The setter below writes through to the same base
            // property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TDragMode Result_Renamed;
                Result_Renamed = base.DragMode;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.DragMode = value;
            }
        }

        /// <summary>
        /// Defines the label font.
        /// </summary>
        [Browsable(true)]
        public new TFont Font
        {
            // Returns the TFont object that base.Font returns. Whether that object is shared or
            // copied is decided by the base property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TFont Result_Renamed;
                Result_Renamed = base.Font;
                return Result_Renamed;
            }
            
            // Passes the font to base.Font. Any copying or ownership rule belongs to the base
            // setter.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Font = value;
            }
        }
        
        /// <summary>
        /// Pass-through to base.stored_Font.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new bool stored_Font()
        {
            bool Result_Renamed;
            Result_Renamed = base.stored_Font();
            return Result_Renamed;
        }

        /// <summary>
        /// Defines component height.
        /// </summary>
        [Browsable(true)]
        public new int Height
        {
            // Reads through ReadHeight, which takes base.Height. Going to the base directly avoids
            // calling this new Height again.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int Result_Renamed;
                Result_Renamed = ReadHeight();
                return Result_Renamed;
            }
            
            // Sets the height through SetHeightValue, which calls SetBounds and keeps Left, Top
            // and Width. This is unlike most properties here, which assign the base property
            // directly.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetHeightValue(value);
            }
        }

        /// <summary>
        /// Defines the distance, in client coordinates, between the left edge of the control's client area and the left edge of its parent's client area.
        /// </summary>
        [Browsable(true)]
        public new int Left
        {
            // Left has only a getter in this class, so code typed as TBoundLabel cannot assign
            // Left. Moving the label horizontally goes through SetBounds or a base-typed
            // reference. The read goes through ReadLeft to base.Left.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int Result_Renamed;
                Result_Renamed = ReadLeft();
                return Result_Renamed;
            }
        }

        /// <summary>
        /// Defines if BiDi is taken from the parent.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentBiDiMode
        {
            // Pass-through to base.ParentBiDiMode in both directions.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool Result_Renamed;
                Result_Renamed = base.ParentBiDiMode;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParentBiDiMode = value;
            }
        }

        /// <summary>
        /// Defines if the color is taken from the parent.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentColor
        {
            // Pass-through to base.ParentColor. Any effect on Color when this flag changes comes
            // from the base.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool Result_Renamed;
                Result_Renamed = base.ParentColor;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParentColor = value;
            }
        }

        /// <summary>
        /// Defines if the font is taken from the parent.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentFont
        {
            // Pass-through to base.ParentFont in both directions.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool Result_Renamed;
                Result_Renamed = base.ParentFont;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParentFont = value;
            }
        }

        /// <summary>
        /// Defines if hint is taken from the parent.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ParentShowHint
        {
            // Pass-through to base.ParentShowHint in both directions.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool Result_Renamed;
                Result_Renamed = base.ParentShowHint;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ParentShowHint = value;
            }
        }

        /// <summary>
        /// Defines the name of the context menu to be used with the control.
        /// </summary>
        [Browsable(true)]
        public new TPopupMenu PopupMenu
        {
            // Returns the menu reference held by the base property. A null result means no menu is
            // assigned there.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TPopupMenu Result_Renamed;
                Result_Renamed = base.PopupMenu;
                return Result_Renamed;
            }
            
            // Stores the menu through base.PopupMenu. Null is passed on as given.
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.PopupMenu = value;
            }
        }
        
        /// <summary>
        /// ShowAccelChar has no summary of its own. It is made browsable here, and both accessors
        /// go to base.ShowAccelChar.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)(-1))]
        public new bool ShowAccelChar
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool Result_Renamed;
                Result_Renamed = base.ShowAccelChar;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ShowAccelChar = value;
            }
        }

        /// <summary>
        /// Defines whether hint text should be displayed when the cursor hovers over a component.
        /// </summary>
        [Browsable(true)]
        public new bool ShowHint
        {
            // Reads base.ShowHint. Its link to ParentShowHint is kept by the base property, not by
            // this wrapper.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool Result_Renamed;
                Result_Renamed = base.ShowHint;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.ShowHint = value;
            }
        }
        
        /// <summary>
        /// Pass-through to base.stored_ShowHint.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new bool stored_ShowHint()
        {
            bool Result_Renamed;
            Result_Renamed = base.stored_ShowHint();
            return Result_Renamed;
        }

        /// <summary>
        /// Defines the distance, in client coordinates, between the top edge of the control's client area and the top edge of its parent's client area.
        /// </summary>
        [Browsable(true)]
        public new int Top
        {
            // Top is read-only through this type, just like Left. ReadTop returns base.Top, and
            // changing the vertical position needs SetBounds or a base-typed reference.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int Result_Renamed;
                Result_Renamed = ReadTop();
                return Result_Renamed;
            }
        }

        /// <summary>
        /// Defines if the label background is see-through (i.e. transparent).
        /// </summary>
        [Browsable(true)]
        public new bool Transparent
        {
            // Reads base.Transparent unchanged. The setter below writes to the same base property.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool Result_Renamed;
                Result_Renamed = base.Transparent;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Transparent = value;
            }
        }
        
        /// <summary>
        /// Pass-through to base.stored_Transparent.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new bool stored_Transparent()
        {
            bool Result_Renamed;
            Result_Renamed = base.stored_Transparent();
            return Result_Renamed;
        }

        /// <summary>
        /// Defines the vertical placement of the label text.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new TTextLayout Layout
        {
            // Reads base.Layout. Where the text sits vertically is decided by base painting, not
            // by this wrapper.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                TTextLayout Result_Renamed;
                Result_Renamed = base.Layout;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.Layout = value;
            }
        }

        /// <summary>
        /// Defines if the label has word-wrapping enabled.
        /// </summary>
        [Browsable(true)]
        [DefaultValue((short)0)]
        public new bool WordWrap
        {
            // Reads base.WordWrap. Any size change from wrapping comes from base code, for example
            // base.AdjustBounds, which the override below extends.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                bool Result_Renamed;
                Result_Renamed = base.WordWrap;
                return Result_Renamed;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                base.WordWrap = value;
            }
        }

        /// <summary>
        /// Defines component width.
        /// </summary>
        [Browsable(true)]
        public new int Width
        {
            // Reads through ReadWidth, which takes base.Width and so avoids looping back into this
            // new Width.
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int Result_Renamed;
                Result_Renamed = ReadWidth();
                return Result_Renamed;
            }
            
            // Resizes through SetWidthValue, which calls SetBounds and keeps Left, Top and Height.
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In]
            set
            {
                SetWidthValue(value);
            }
        }
        
        #endregion
        #region Events

        /// <summary>
        /// Defines the event which should handle the click.
        /// </summary>
        public new event TNotifyEvent OnClick
        {
            // Adds the handler to base.OnClick. Synchronized locks this label instance, so
            // concurrent add, remove, get_OnClick and set_OnClick calls on the same label run one
            // at a time. All of them carry the flag.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnClick += value;
            }
            
            // Removes the handler from base.OnClick, under the same lock on this instance as add.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnClick -= value;
            }
        }
        
        /// <summary>
        /// Returns the handler currently held by the base for OnClick, under the instance lock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnClick()
        {
            TNotifyEvent Result_Renamed;
            Result_Renamed = base.get_OnClick();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Passes the handler to base.set_OnClick. How a direct assignment interacts with handlers
        /// added through the event is decided by the base method.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnClick(TNotifyEvent Value)
        {
            base.set_OnClick(Value);
        }
        
        /// <summary>
        /// Pass-through to base.stored_OnClick. It is the only event in this class with a stored_
        /// predicate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            bool Result_Renamed;
            Result_Renamed = base.stored_OnClick();
            return Result_Renamed;
        }

        /// <summary>
        /// Defines the event which should handle the context popup (usually via right mouse-click).
        /// </summary>
        public new event TContextPopupEvent OnContextPopup
        {
            // Adds to base.OnContextPopup, locked on this instance like every other event accessor
            // in the class.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnContextPopup += value;
            }
            
            // Removal goes to base.OnContextPopup under the same instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnContextPopup -= value;
            }
        }
        
        /// <summary>
        /// Returns base.get_OnContextPopup() unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TContextPopupEvent get_OnContextPopup()
        {
            TContextPopupEvent Result_Renamed;
            Result_Renamed = base.get_OnContextPopup();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards the assignment to base.set_OnContextPopup.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(TContextPopupEvent Value)
        {
            base.set_OnContextPopup(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when a double-click occurs (a mouse button is double-clicked).
        /// </summary>
        public new event TNotifyEvent OnDblClick
        {
            // Adds to base.OnDblClick, serialized with the other OnDblClick members by the
            // instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDblClick += value;
            }
            
            // Removes from base.OnDblClick under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDblClick -= value;
            }
        }
        
        /// <summary>
        /// Returns the base OnDblClick handler as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TNotifyEvent get_OnDblClick()
        {
            TNotifyEvent Result_Renamed;
            Result_Renamed = base.get_OnDblClick();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Hands the value to base.set_OnDblClick.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(TNotifyEvent Value)
        {
            base.set_OnDblClick(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when dropping an item (completing a drag-and-drop operation).
        /// </summary>
        public new event TDragDropEvent OnDragDrop
        {
            // Forwards to base.OnDragDrop. The TDragDropEvent signature is kept unchanged from the
            // base.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDragDrop += value;
            }
            
            // Removes from base.OnDragDrop under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDragDrop -= value;
            }
        }
        
        /// <summary>
        /// Returns the base OnDragDrop handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TDragDropEvent get_OnDragDrop()
        {
            TDragDropEvent Result_Renamed;
            Result_Renamed = base.get_OnDragDrop();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnDragDrop.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(TDragDropEvent Value)
        {
            base.set_OnDragDrop(Value);
        }

        /// <summary>
        /// Defines the event which will be raised during a drag-and-drop operation (when items are dragged over a valid drop target).
        /// </summary>
        public new event TDragOverEvent OnDragOver
        {
            // Adds to base.OnDragOver under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnDragOver += value;
            }
            
            // Removes from base.OnDragOver under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnDragOver -= value;
            }
        }
        
        /// <summary>
        /// Returns base.get_OnDragOver() unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TDragOverEvent get_OnDragOver()
        {
            TDragOverEvent Result_Renamed;
            Result_Renamed = base.get_OnDragOver();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnDragOver.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(TDragOverEvent Value)
        {
            base.set_OnDragOver(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when a drag-and-drop operation is ended, causing it to be docked onto the receiving surface.
        /// </summary>
        public new event TEndDragEvent OnEndDock
        {
            // OnEndDock uses the same TEndDragEvent type as OnEndDrag, but the two stay separate
            // base events with their own handlers.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnEndDock += value;
            }
            
            // Removes from base.OnEndDock under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnEndDock -= value;
            }
        }
        
        /// <summary>
        /// Returns the base OnEndDock handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDock()
        {
            TEndDragEvent Result_Renamed;
            Result_Renamed = base.get_OnEndDock();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnEndDock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(TEndDragEvent Value)
        {
            base.set_OnEndDock(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when a drag-and-drop operation is ended, which will in turn have moved the dropped item(s) to the receiving surface.
        /// </summary>
        public new event TEndDragEvent OnEndDrag
        {
            // Adds to base.OnEndDrag, kept apart from OnEndDock even though both use
            // TEndDragEvent.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnEndDrag += value;
            }
            
            // Removes from base.OnEndDrag under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnEndDrag -= value;
            }
        }
        
        /// <summary>
        /// Returns the base OnEndDrag handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TEndDragEvent get_OnEndDrag()
        {
            TEndDragEvent Result_Renamed;
            Result_Renamed = base.get_OnEndDrag();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnEndDrag.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(TEndDragEvent Value)
        {
            base.set_OnEndDrag(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when the component is activated via a mouse-click.
        /// </summary>
        public new event TMouseActivateEvent OnMouseActivate
        {
            // Adds to base.OnMouseActivate under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseActivate += value;
            }
            
            // Removes from base.OnMouseActivate under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseActivate -= value;
            }
        }
        
        /// <summary>
        /// Returns base.get_OnMouseActivate() unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TMouseActivateEvent get_OnMouseActivate()
        {
            TMouseActivateEvent Result_Renamed;
            Result_Renamed = base.get_OnMouseActivate();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnMouseActivate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseActivate(TMouseActivateEvent Value)
        {
            base.set_OnMouseActivate(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when a mouse button is depressed.
        /// </summary>
        public new event TMouseEvent OnMouseDown
        {
            // OnMouseDown and OnMouseUp share the TMouseEvent type but wrap separate base events.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseDown += value;
            }
            
            // Removes from base.OnMouseDown under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseDown -= value;
            }
        }
        
        /// <summary>
        /// Returns the base OnMouseDown handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseDown()
        {
            TMouseEvent Result_Renamed;
            Result_Renamed = base.get_OnMouseDown();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnMouseDown.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(TMouseEvent Value)
        {
            base.set_OnMouseDown(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when the mouse is moved over the control.
        /// </summary>
        public new event TMouseMoveEvent OnMouseMove
        {
            // Adds to base.OnMouseMove under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseMove += value;
            }
            
            // Removes from base.OnMouseMove under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseMove -= value;
            }
        }
        
        /// <summary>
        /// Returns the base OnMouseMove handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TMouseMoveEvent get_OnMouseMove()
        {
            TMouseMoveEvent Result_Renamed;
            Result_Renamed = base.get_OnMouseMove();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnMouseMove.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(TMouseMoveEvent Value)
        {
            base.set_OnMouseMove(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when a mouse button is released.
        /// </summary>
        public new event TMouseEvent OnMouseUp
        {
            // Adds to base.OnMouseUp, a separate base event from OnMouseDown.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnMouseUp += value;
            }
            
            // Removes from base.OnMouseUp under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnMouseUp -= value;
            }
        }
        
        /// <summary>
        /// Returns the base OnMouseUp handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TMouseEvent get_OnMouseUp()
        {
            TMouseEvent Result_Renamed;
            Result_Renamed = base.get_OnMouseUp();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnMouseUp.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(TMouseEvent Value)
        {
            base.set_OnMouseUp(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when a drag-and-drop operation is started (allowing it to be docked).
        /// </summary>
        public new event TStartDockEvent OnStartDock
        {
            // Adds to base.OnStartDock under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnStartDock += value;
            }
            
            // Removes from base.OnStartDock under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnStartDock -= value;
            }
        }
        
        /// <summary>
        /// Returns the base OnStartDock handler.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TStartDockEvent get_OnStartDock()
        {
            TStartDockEvent Result_Renamed;
            Result_Renamed = base.get_OnStartDock();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnStartDock.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(TStartDockEvent Value)
        {
            base.set_OnStartDock(Value);
        }

        /// <summary>
        /// Defines the event which will be raised when a drag-and-drop operation is started (which will allow it to be moved).
        /// </summary>
        public new event TStartDragEvent OnStartDrag
        {
            // Adds to base.OnStartDrag, the drag counterpart of OnStartDock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.OnStartDrag += value;
            }
            
            // Removes from base.OnStartDrag under the instance lock.
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.OnStartDrag -= value;
            }
        }
        
        /// <summary>
        /// Returns base.get_OnStartDrag() unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new TStartDragEvent get_OnStartDrag()
        {
            TStartDragEvent Result_Renamed;
            Result_Renamed = base.get_OnStartDrag();
            return Result_Renamed;
        }
        
        /// <summary>
        /// Forwards to base.set_OnStartDrag. This is the last event wrapper; the methods that
        /// follow do the layout work.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(TStartDragEvent Value)
        {
            base.set_OnStartDrag(Value);
        }
        
        #endregion
        #region Methods

        /// <summary>
        /// Overrides the base bounds adjustment. After it, a labeled-edit owner places the label
        /// again using its current LabelPosition.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override internal void AdjustBounds()
        {
            // Runs first, so SetLabelPosition below works from whatever bounds the base step just
            // left. Reversing the order would place the label using bounds from before the
            // adjustment.
            base.AdjustBounds();
            // Only a TCustomLabeledEdit owner is told to reposition. With a null owner or any
            // other owner type, the method stops after the base adjustment.
            if (TComponentHelper.get_Owner(this) is TCustomLabeledEdit)
            {
                // Reads the owner a second time and casts it. This is the same object the type
                // test above just accepted.
                TCustomLabeledEdit Temp1 = (TCustomLabeledEdit) TComponentHelper.get_Owner(this);
                // Passes the owner's current LabelPosition back to SetLabelPosition, so the
                // position setting does not change and only the placement is recomputed.
                Temp1.SetLabelPosition(Temp1.LabelPosition);
            }
        }

        /// <summary>
        /// Returns base.Left. Reading the base property rather than this class's Left keeps the
        /// Left getter from calling itself without end.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ReadLeft()
        {
            int Result_Renamed = default(int);
            Result_Renamed = base.Left;
            return Result_Renamed;
        }

        /// <summary>
        /// Returns base.Top, for the same reason ReadLeft reads base.Left.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ReadTop()
        {
            int Result_Renamed = default(int);
            Result_Renamed = base.Top;
            return Result_Renamed;
        }

        /// <summary>
        /// Changes only the width. Left, Top and Height resolve to this class's properties, which
        /// return the base values, so the other three bounds stay the same. Example: Left 10, Top
        /// 20, Width 50, Height 13; a = 80 gives SetBounds(10, 20, 80, 13).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetWidthValue([In] int a)
        {
            SetBounds(Left, Top, a, Height);
        }

        /// <summary>
        /// Returns base.Width, which keeps the Width getter from calling itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ReadWidth()
        {
            int Result_Renamed = default(int);
            Result_Renamed = base.Width;
            return Result_Renamed;
        }

        /// <summary>
        /// Changes only the height, keeping Left, Top and Width. Example: Left 10, Top 20, Width
        /// 50, Height 13; a = 26 gives SetBounds(10, 20, 50, 26).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetHeightValue([In] int a)
        {
            SetBounds(Left, Top, Width, a);
        }

        /// <summary>
        /// Returns base.Height, which keeps the Height getter from calling itself.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ReadHeight()
        {
            int Result_Renamed = default(int);
            Result_Renamed = base.Height;
            return Result_Renamed;
        }
        
        #endregion
    }
}

#pragma warning restore 1591
