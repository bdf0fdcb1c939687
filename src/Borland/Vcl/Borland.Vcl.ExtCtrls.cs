namespace Borland.Vcl
{
    using System;
    using Borland.Delphi;
    using System.Security.Permissions;

    [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
    public class TNotebook : Borland.Vcl.TCustomControl
    {
        #region Fields
        /// <summary>
        /// Page objects in display order. The same index refers to the same page here and in
        /// pageStrings: SelectPageByName looks a name up in pageStrings and uses the result to
        /// index pageList.
        /// </summary>
        internal TList pageList;
        /// <summary>
        /// Page names, one per entry in pageList, at the same index. This object is exposed as
        /// Pages and is built over pageList and this notebook.
        /// </summary>
        internal TStrings pageStrings;
        /// <summary>
        /// Index of the visible page, or -1 when none is shown. While loading it may hold an
        /// unchecked value until ReadState runs.
        /// </summary>
        internal int activeIndex;
        /// <summary>
        /// Single handler for page changes. The OnPageChanged event stores only one delegate here.
        /// </summary>
        internal TNotifyEvent pageChangedHandler;
        #endregion

        #region Methods
        /// <summary>
        /// Copies the entries of a into the notebook's own page list. The notebook keeps its own
        /// TStrings object, so later changes to a are not seen.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AssignPages(TStrings a)
        {
            this.pageStrings.Assign(a);
        }

        /// <summary>
        /// Selects the page whose name matches a. TStrings.IndexOf returns the first match, so with
        /// duplicate names the earliest page wins. A name that is not found gives -1, which is
        /// ignored unless the component is loading.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SelectPageByName([System.Runtime.InteropServices.In] string a)
        {
            this.SetActivePage(this.pageStrings.IndexOf(a));
        }

        /// <summary>
        /// Returns the name stored at the active index in pageStrings. It relies on both lists
        /// using the same indices.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal string GetActivePageName()
        {
            return this.pageStrings.get_Strings(this.activeIndex);
        }

        /// <summary>
        /// Selects the page at index a. While the component is loading, the index is only stored,
        /// with no range check, because the pages may not have been read yet; ReadState checks it
        /// afterwards. Otherwise an index that is out of range or already active is ignored:
        /// nothing changes and no page-changed event is raised. For example, with three pages and
        /// page 0 active, calls with 0, 3 or -1 all do nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SetActivePage(int a)
        {
            // While loading, even -1 or a value past the end is kept as it is. ReadState later
            // resets any value that does not name a read page to -1.
            if ((Borland.Vcl.TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) != 0)
            {
                this.activeIndex = a;
            }
            else
            {
                if (a != this.activeIndex && a >= 0 && a < this.pageList.Count)
                {
                    // If focus is on a control inside one of the pages, it is moved to the
                    // notebook itself before the old page is hidden. This keeps focus off a
                    // control that is about to become invisible.
                    Borland.Vcl.TCustomForm b = Borland.Vcl.Units.Forms.GetParentForm(this, true);
                    if (b != null && this.ContainsControl(b.ActiveControl))
                    {
                        b.ActiveControl = this;
                    }

                    // The new page is brought to front, shown and aligned before the old page is
                    // hidden, so at every step one page is visible.
                    Borland.Vcl.TPage c = this.pageList[a] as Borland.Vcl.TPage;
                    c.BringToFront();
                    c.Visible = true;
                    c.Align = Borland.Vcl.TAlign.alClient;
                    // activeIndex can be -1, meaning no page was shown before. In that case there
                    // is no old page to hide.
                    if (this.activeIndex >= 0 && this.activeIndex < this.pageList.Count)
                    {
                        (this.pageList[this.activeIndex] as Borland.Vcl.TPage).Visible = false;
                    }

                    // The index is updated before focus is restored and before the handler runs.
                    // Code reading PageIndex or ActivePage from the handler therefore already sees
                    // the new page.
                    this.activeIndex = a;
                    // The notebook holds focus only if the earlier step took it from a child. In
                    // that case focus moves into the new page instead of staying on the container.
                    if (b != null && System.Object.Equals(b.ActiveControl, this))
                    {
                        this.SelectFirst();
                    }

                    // The handler runs only when the page actually changed. It is not raised for
                    // ignored calls or for index changes made while loading.
                    if (this.pageChangedHandler != null)
                    {
                        this.pageChangedHandler(this);
                    }
                }
            }
        }

        /// <summary>
        /// Adjusts the window creation parameters after the inherited values are filled in.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void CreateParams(ref Borland.Vcl.TCreateParams Params)
        {
            base.CreateParams(ref Params);
            // Adds bit 0x02000000 (33554432) to the window style.
            Params.Style = Params.Style | 33554432u;
            Borland.Vcl.TWndClassInfo g = Params.WindowClass;
            // 4294967292 is 0xFFFFFFFC. ANDing with it clears the two lowest bits of the window
            // class style and keeps the rest.
            g.style = g.style & 4294967292u;
            // TWndClassInfo is copied out, changed and written back. Changing g alone would not
            // alter Params.
            Params.WindowClass = g;
        }

        /// <summary>
        /// Returns the notebook as the owner for child components created while reading, so the
        /// streamed pages are owned by the notebook rather than by the form.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override System.ComponentModel.Component GetChildOwner()
        {
            System.ComponentModel.Component a = this;
            return a;
        }

        /// <summary>
        /// Rebuilds the active page after the form design is read. The page list is cleared first,
        /// so the pages from the stream replace any existing ones, such as the page the constructor
        /// adds. Without this the existing pages would be kept alongside the ones read.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void ReadState(Borland.Vcl.TReader Reader)
        {
            this.Pages.Clear();
            base.ReadState(Reader);
            // activeIndex holds whatever PageIndex was set to while loading. If it names a read
            // page, that page is shown and aligned to fill the client area. Any other value
            // becomes -1. For example, a stored index of 2 with only two pages read gives -1.
            if (this.activeIndex != -1 && this.activeIndex >= 0 && this.activeIndex < this.pageList.Count)
            {
                // Only the active page is made visible here. No other page is touched.
                Borland.Vcl.TPage a = this.pageList[this.activeIndex] as Borland.Vcl.TPage;
                a.BringToFront();
                a.Visible = true;
                a.Align = Borland.Vcl.TAlign.alClient;
            }
            else
            {
                this.activeIndex = -1;
            }
        }

        /// <summary>
        /// If AControl is one of the pages, it is shown by making it the active page, which also
        /// moves focus and raises the page-changed event. Any other control goes to the inherited
        /// handling.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal override void ShowControl(Borland.Vcl.TControl AControl)
        {
            int count = this.pageList.Count;
            for (int a = 0; a < count; a++)
            {
                // Pages are compared by reference identity through Object.Equals. The search is
                // linear over the page list.
                if (System.Object.Equals(this.pageList[a], AControl))
                {
                    this.SetActivePage(a);
                    return;
                }
            }

            base.ShowControl(AControl);
        }
        #endregion

        #region Construction and Destruction
        /// <summary>
        /// Creates a 150 by 150 notebook with one page whose name comes from a resource string, and
        /// selects that page.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public TNotebook(System.ComponentModel.Component AOwner) : base(AOwner)
        {
            this.Width = 150;
            this.Height = 150;
            this.pageList = new Borland.Vcl.TList();
            this.pageStrings = new NotebookPages.PageStringList(this.pageList, this);
            this.activeIndex = -1;
            // The page must be added before PageIndex is set. Otherwise index 0 would fail the
            // range check in SetActivePage and no page would be shown.
            this.pageStrings.Add(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(626962)));
            // Unless the component is loading, this shows the default page and raises the
            // page-changed event. No handler can be attached yet at this point.
            this.PageIndex = 0;
            // csInheritable is removed from the component style. The write goes through the field
            // setter because the style property is read-only here.
            Borland.Vcl.TComponentHelper.set_FComponentStyle(this, Borland.Vcl.TComponentHelper.get_ComponentStyle(this) & ~Borland.Vcl.TComponentStyle.csInheritable);
            this.ControlStyle = this.ControlStyle | Borland.Vcl.TControlStyle.csParentBackground;
            // The page class is registered once for the whole unit, guarded by a flag in the unit
            // class. Registering it lets the reader create page objects by class name when it
            // loads a design.
            if (!Borland.Vcl.Units.ExtCtrls.isInitialized)
            {
                Borland.Vcl.Units.Classes.RegisterClasses(new Borland.Delphi.ComponentClassType[] { Borland.Vcl.TPage.NotebookPageFactory.Instance });
                Borland.Vcl.Units.ExtCtrls.isInitialized = true;
            }
        }

        /// <summary>
        /// Frees pageStrings and then pageList, and only on the first call. The Disposed_ flag
        /// makes repeated calls do nothing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            if (!this.Disposed_)
            {
                // pageStrings was built over pageList and is freed first, so it never outlives the
                // list it refers to. FreeAndNil needs an object reference, so the field is copied
                // into a local and the cleared result is written back.
                System.Object a = this.pageStrings;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
                this.pageStrings = a as Borland.Vcl.TStrings;

                System.Object b = this.pageList;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref b);
                this.pageList = b as Borland.Vcl.TList;

                // Disposed_ is set only after the inherited dispose returns.
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// Passes each page to Proc in page-list order, so the pages are written as child
        /// components in that order. This is why page names are not stored as a separate property.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected internal override void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            int count = this.pageList.Count;
            for (int b = 0; b < count; b++)
            {
                Proc(this.pageList[b] as Borland.Vcl.TControl);
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Gets or sets the visible page by name. Setting an unknown name does nothing outside
        /// loading.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public string ActivePage
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.GetActivePageName();
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set
            {
                this.SelectPageByName(value);
            }
        }

        /// <summary>
        /// ActivePage is never written to the stream. The selected page is saved only through
        /// PageIndex, so it is restored by index.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_ActivePage()
        {
            return false;
        }

        /// <summary>
        /// This and the following redeclared properties only forward to the inherited members. They
        /// exist to mark the members Browsable with the given defaults. The stored_ methods forward
        /// to the inherited stored_ checks.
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new bool stored_Anchors()
        {
            return base.stored_Anchors();
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new bool stored_Color()
        {
            return base.stored_Color();
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new bool stored_Ctl3D()
        {
            return base.stored_Ctl3D();
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)(-12))]
        public new Borland.Vcl.TCursor DragCursor
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.DragCursor;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.DragCursor = value;
            }
        }

        [System.ComponentModel.Browsable(true)]
        [System.ComponentModel.DefaultValue((short)0)]
        public new Borland.Vcl.TDragKind DragKind
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.DragKind;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.DragKind = value;
            }
        }

        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
        public new Borland.Vcl.TDragMode DragMode
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return base.DragMode;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                base.DragMode = value;
            }
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new bool stored_Font()
        {
            return base.stored_Font();
        }

        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new bool stored_Enabled()
        {
            return base.stored_Enabled();
        }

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
        /// Gets or sets the visible page by index, with -1 meaning none. Setting it follows the
        /// rules of SetActivePage, and it is the only stored record of the selected page.
        /// </summary>
        [System.ComponentModel.DefaultValue(0)]
        [System.ComponentModel.Browsable(true)]
        public int PageIndex
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.activeIndex;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.SetActivePage(value);
            }
        }

        /// <summary>
        /// Returns the live page-name list, not a copy. Assigning to this property copies entries
        /// into that list rather than replacing the object.
        /// </summary>
        [System.ComponentModel.Browsable(true)]
        public Borland.Vcl.TStrings Pages
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get
            {
                return this.pageStrings;
            }

            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set
            {
                this.AssignPages(value);
            }
        }

        /// <summary>
        /// Pages is never written as a property. The pages are written as child components through
        /// GetChildren.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public bool stored_Pages()
        {
            return false;
        }

        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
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

        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new bool stored_ShowHint()
        {
            return base.stored_ShowHint();
        }

        [System.ComponentModel.DefaultValue((short)(-1))]
        [System.ComponentModel.Browsable(true)]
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

        [System.ComponentModel.DefaultValue((short)0)]
        [System.ComponentModel.Browsable(true)]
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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public new bool stored_Visible()
        {
            return base.stored_Visible();
        }

        /// <summary>
        /// The event accessors in this group are marked Synchronized, so each call locks this
        /// instance. They only forward to the inherited members.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnClick()
        {
            return base.get_OnClick();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnClick(Value);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new bool stored_OnClick()
        {
            return base.stored_OnClick();
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TContextPopupEvent get_OnContextPopup()
        {
            return base.get_OnContextPopup();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnContextPopup(Borland.Vcl.TContextPopupEvent Value)
        {
            base.set_OnContextPopup(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnDblClick()
        {
            return base.get_OnDblClick();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDblClick(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnDblClick(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TDragDropEvent get_OnDragDrop()
        {
            return base.get_OnDragDrop();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragDrop(Borland.Vcl.TDragDropEvent Value)
        {
            base.set_OnDragDrop(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TDragOverEvent get_OnDragOver()
        {
            return base.get_OnDragOver();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnDragOver(Borland.Vcl.TDragOverEvent Value)
        {
            base.set_OnDragOver(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TEndDragEvent get_OnEndDock()
        {
            return base.get_OnEndDock();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEndDock(Borland.Vcl.TEndDragEvent Value)
        {
            base.set_OnEndDock(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TEndDragEvent get_OnEndDrag()
        {
            return base.get_OnEndDrag();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEndDrag(Borland.Vcl.TEndDragEvent Value)
        {
            base.set_OnEndDrag(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnEnter()
        {
            return base.get_OnEnter();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnEnter(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnEnter(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnExit()
        {
            return base.get_OnExit();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnExit(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnExit(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseActivateEvent get_OnMouseActivate()
        {
            return base.get_OnMouseActivate();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseActivate(Borland.Vcl.TMouseActivateEvent Value)
        {
            base.set_OnMouseActivate(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseEvent get_OnMouseDown()
        {
            return base.get_OnMouseDown();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseDown(Borland.Vcl.TMouseEvent Value)
        {
            base.set_OnMouseDown(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnMouseEnter()
        {
            return base.get_OnMouseEnter();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseEnter(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnMouseEnter(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TNotifyEvent get_OnMouseLeave()
        {
            return base.get_OnMouseLeave();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseLeave(Borland.Vcl.TNotifyEvent Value)
        {
            base.set_OnMouseLeave(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseMoveEvent get_OnMouseMove()
        {
            return base.get_OnMouseMove();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseMove(Borland.Vcl.TMouseMoveEvent Value)
        {
            base.set_OnMouseMove(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TMouseEvent get_OnMouseUp()
        {
            return base.get_OnMouseUp();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnMouseUp(Borland.Vcl.TMouseEvent Value)
        {
            base.set_OnMouseUp(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public Borland.Vcl.TNotifyEvent get_OnPageChanged()
        {
            return this.pageChangedHandler;
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public void set_OnPageChanged(Borland.Vcl.TNotifyEvent Value)
        {
            this.pageChangedHandler = Value;
        }

        /// <summary>
        /// This event holds one handler, not a list. Adding a handler replaces the previous one.
        /// For example, adding A and then B leaves only B.
        /// </summary>
        public event Borland.Vcl.TNotifyEvent OnPageChanged
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            add
            {
                set_OnPageChanged(value);
            }

            // Removing clears the handler only if it is the same delegate that is stored. Removing
            // A after B was added does nothing.
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
            remove
            {
                if (get_OnPageChanged() == value)
                {
                    set_OnPageChanged(null);
                }
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TStartDockEvent get_OnStartDock()
        {
            return base.get_OnStartDock();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnStartDock(Borland.Vcl.TStartDockEvent Value)
        {
            base.set_OnStartDock(Value);
        }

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

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new Borland.Vcl.TStartDragEvent get_OnStartDrag()
        {
            return base.get_OnStartDrag();
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
        public new void set_OnStartDrag(Borland.Vcl.TStartDragEvent Value)
        {
            base.set_OnStartDrag(Value);
        }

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
        #endregion

        #region Static initializer and Class instance accessor
        /// <summary>
        /// Forces the unit's class constructor to run before any notebook is built. This makes
        /// unit-level state, such as the registration flag read by the constructor, ready in time.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static TNotebook()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }
        #endregion

        #region Nested classes
        /// <summary>
        /// Class-info object used to create notebooks by class. It records TNotebook's type handle
        /// and its parent class info.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class NotebookFactory : Borland.Vcl.TCustomControl.ControlClassInfo
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public NotebookFactory()
            {
                this.FInstanceTypeHandle = typeof(Borland.Vcl.TNotebook).TypeHandle;
                this.FClassParent = Borland.Vcl.TCustomControl.ControlClassInfo.Instance;
            }

            #region Class functions and variables
            public static Borland.Vcl.TNotebook.NotebookFactory Instance;

            /// <summary>
            /// Instance is created before TNotebook's class constructor is forced to run, so it
            /// exists when the unit initialization that the TNotebook class constructor triggers
            /// runs.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static NotebookFactory()
            {
                Borland.Vcl.TNotebook.NotebookFactory.Instance = new Borland.Vcl.TNotebook.NotebookFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TNotebook).TypeHandle);
            }

            /// <summary>
            /// Creates a new notebook owned by AOwner and returns it as an object.
            /// </summary>
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                System.Object a = new Borland.Vcl.TNotebook(AOwner);
                return a;
            }
            #endregion
        }
        #endregion
    }
}
