namespace Borland.Vcl {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.Text;
    using System.ComponentModel;
    using System.ComponentModel.Design.Serialization;
    using System.Reflection;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Security.Permissions;

    /// <summary>
    /// <para>Provides menu functionality.</para>
    /// </summary>
    [RootDesignerSerializer("", "", false)]
    [TUnitName("Borland.Vcl.Menus")]
    public partial class TMenu : Component, IDisposable, IVclComponent, IPersistentComponent {
        /// <summary>
        /// <para>Stores the value of the BiDiMode property.</para>
        /// </summary>
        internal TBiDiMode bidiModeValue;

        /// <summary>
        /// Root of the item tree. It is freed with the menu and holds the menu-level auto flags.
        /// </summary>
        internal TMenuItem rootItem;

        /// <summary>
        /// <para>Stores the value of the WindowHandle property.</para>
        /// </summary>
        internal IntPtr windowHandleValue;

        /// <summary>
        /// <para>Stores the value of the OwnerDraw property.</para>
        /// </summary>
        internal bool ownerDrawFlag;

        /// <summary>
        /// <para>Stores the value of the ParentBiDiMode property.</para>
        /// </summary>
        internal bool parentBiDiModeFlag;

        /// <summary>
        /// Link through which the image list reports changes to OnImagesChanged.
        /// </summary>
        internal TChangeLink imagesChangeLink;

        /// <summary>
        /// <para>Stores the value of the Images property.</para>
        /// </summary>
        internal TCustomImageList imagesList;

        /// <summary>
        /// <para>Stores the value of the OnChange property.</para>
        /// </summary>
        internal TMenuChangeEvent onChangeHandler;

        /// <summary>
        /// Last snapshot from BuildMenuText, compared by RefreshMenuState.
        /// </summary>
        internal byte[] menuStateBytes;
        protected internal bool Disposed_;

        /// <summary>
        /// <para>Sets the value of the BiDiMode property.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetBiDiMode(TBiDiMode value) {
            // Any explicit change stops inheriting from the parent. ParentBiDiModeChanged sets the
            // flag back after its own assignment.
            if (this.bidiModeValue != value) {
                this.bidiModeValue = value;
                parentBiDiModeFlag = false;
                this.DoBiDiModeChanged();
            }
        }

        /// <summary>
        /// <para>Sets the value of the OwnerDraw property.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetOwnerDraw(bool value) {
            if (value != this.ownerDrawFlag) {
                this.ownerDrawFlag = value;
                this.UpdateItems();
            }
        }

        /// <summary>
        /// <para>Sets the value of the Images property.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetImages(TCustomImageList value) {
            // The old list is unregistered first, so its changes stop refreshing this menu.
            // FreeNotification lets Notification drop the reference when the new list is
            // destroyed.
            if (imagesList != null) {
                imagesList.UnRegisterChanges(imagesChangeLink);
            }

            this.imagesList = value;
            if (imagesList != null) {
                imagesList.RegisterChanges(imagesChangeLink);
                imagesList.FreeNotification(this);
            }

            // Runs even when the same list is assigned again or the value is null.
            this.UpdateItems();
        }

        /// <summary>
        /// <para>Sets the value of the ParentBiDiMode property.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetParentBiDiMode(bool value) {
            if (value != parentBiDiModeFlag) {
                parentBiDiModeFlag = value;
                ParentBiDiModeChanged();
            }
        }

        /// <summary>
        /// <para>Sets the value of the WindowHandle property.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetWindowHandle([THandle] IntPtr Value) {
            // Every handle change refreshes the stored snapshot. For a non-zero handle in a Middle
            // East locale, the layout is then reapplied: inherited from the window's control, or
            // the current mode is forced onto the new menu.
            this.windowHandleValue = Value;
            RefreshMenuState();
            if (SysUtils.SysLocale.MiddleEast && Value != IntPtr.Zero) {
                if (parentBiDiModeFlag) {
                    ParentBiDiModeChanged();
                } else {
                    AdjustBiDiBehavior();
                }
            }
        }

        /// <summary>
        /// <para>Internal event handler.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void OnImagesChanged(object sender) {
            // Change notices from any list other than the current Images are ignored.
            if (object.Equals(sender, Images)) {
                UpdateItems();
            }
        }

        /// <summary>
        /// <para>Determines whether the BiDiMode property is stored.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool IsBiDiModeCustomized() {
            // BiDiMode is stored only when it is not inherited from the parent.
            return !parentBiDiModeFlag;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal bool RefreshMenuState() {
            // Returns true when the new snapshot differs from the stored one, and then stores it.
            // With no window the snapshot is an empty array.
            bool changed = false;
            byte[] state = new byte[0];
            if (windowHandleValue != IntPtr.Zero) {
                state = BuildMenuText(Handle);
            }

            if (!Menus.BytesEqual(menuStateBytes, state)) {
                changed = true;
                menuStateBytes = state;
            }

            return changed;
        }

        /// <summary>
        /// <para>Returns the value of the AutoHotkeys property.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TMenuAutoFlag GetAutoHotkeys() {
            // AutoFlags and ItemAutoFlags translate between the item and menu flag types by
            // ordinal. The menu-level setting lives on the root item.
            return Menus.AutoFlags[(byte)(rootItem.autoHotkeysFlag)];
        }

        /// <summary>
        /// <para>Sets the value of the AutoHotkeys property.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetAutoHotkeys([In] TMenuAutoFlag value) {
            this.rootItem.autoHotkeysFlag = Menus.ItemAutoFlags[(byte)value];
        }

        /// <summary>
        /// <para>Returns the value of the AutoLineReduction property.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TMenuAutoFlag GetAutoLineReduction() {
            return Menus.AutoFlags[(byte)(rootItem.autoLineReductionFlag)];
        }

        /// <summary>
        /// <para>Sets the value of the AutoLineReduction property.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetAutoLineReduction([In] TMenuAutoFlag value) {
            this.rootItem.autoLineReductionFlag = Menus.ItemAutoFlags[(byte)value];
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal byte[] BuildMenuText([THandle] IntPtr Menu) {
            int length, index;
            ushort state;
            int capacity = 512;
            byte[] buffer = new byte[capacity];
            length = 0;
            int count = Interop.NativeMethods.GetMenuItemCount(Menu);
            for (index = 0; index < count; index++) {
                // 1024 is MF_BYPOSITION, so index is a position.
                string text = DoGetMenuString(Menu, (uint)(index), 1024u);
                byte[] textBytes = Borland.Delphi.Units.System.BytesOf(text);
                int textLength = textBytes != null ? textBytes.Length : 0;
                // The 4 reserves room for up to three marker bytes and the terminator. Capacity
                // doubles until the item fits. Example: length 500 plus a 10-byte text grows 512 to
                // 1024.
                while (length + textLength + 4 > capacity) {
                    capacity = capacity * 2;
                    byte[] grown = new byte[capacity];
                    Array.Copy(buffer, grown, buffer.Length);
                    buffer = grown;
                }

                Array.Copy(textBytes, 0, buffer, length, textLength);
                length += textLength;
                state = unchecked((ushort)(Interop.NativeMethods.GetMenuState(Menu, (uint)(index), 1024u)));
                if ((state & 2) != 0) {
                    buffer[length] = 36;
                    length += 1;
                }

                if ((state & 64) != 0) {
                    buffer[length] = 64;
                    length += 1;
                }

                if ((state & 1) != 0) {
                    buffer[length] = 35;
                    length += 1;
                }

                buffer[length] = 59;
                length += 1;
            }

            // The trimmed copy means BytesEqual compares only the bytes actually written.
            byte[] result = new byte[length];
            Array.Copy(buffer, result, length);
            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void AdjustBiDiBehavior() {
            if (SysUtils.SysLocale.MiddleEast) {
                TBiDiMode savedMode = bidiModeValue;
                bool savedParent = parentBiDiModeFlag;
                try {
                    if (BiDiMode == TBiDiMode.bdLeftToRight) {
                        this.BiDiMode = TBiDiMode.bdRightToLeft;
                    } else {
                        this.BiDiMode = TBiDiMode.bdLeftToRight;
                    }
                } finally {
                    this.BiDiMode = savedMode;
                    parentBiDiModeFlag = savedParent;
                }
            }
        }

        /// <summary>
        /// <para>Triggers the OnChange event.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DoChange(TMenuItem Source, bool Rebuild) {
            if (onChangeHandler != null) {
                onChangeHandler(this, Source, Rebuild);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void DoBiDiModeChanged() {
            if (!SysUtils.SysLocale.MiddleEast || WindowHandle == IntPtr.Zero) {
                return;
            }

            IntPtr menuHandle = GetHandle();
            tagMENUITEMINFO info = default(tagMENUITEMINFO);
            // MIIM_TYPE reads the caption together with the type bits. The same buffer is written
            // back, so the caption is kept.
            info.fMask = 16u;
            info.cch = 80u;
            info.cbSize = (uint)Marshal.SizeOf(typeof(tagMENUITEMINFO));
            info.dwTypeData = Marshal.AllocHGlobal(80);
            try {
                // A nonzero third argument makes 0 a position, not a command id.
                if ((int)Interop.NativeMethods.GetMenuItemInfo(menuHandle, 0u, (LongBool)(-1), ref info) != 0) {
                    // The menu already has the wanted direction, so nothing is written and nothing
                    // is redrawn.
                    if (((info.fType & 24576u) != 0u) == IsRightToLeft()) {
                        Borland.Delphi.Units.System.ExceptionObject = null;
                        return;
                    }

                    info.fType = (info.fType & ~24576u) | 24576u * (IsRightToLeft() ? 1u : 0u);
                    info.fMask = 16u;
                    // The menu bar is redrawn only when the write succeeded.
                    if ((int)Interop.NativeMethods.SetMenuItemInfo(menuHandle, 0u, (LongBool)(-1), ref info) != 0) {
                        Interop.NativeMethods.DrawMenuBar(WindowHandle);
                    }
                }
            } finally {
                // Freeing in finally releases the buffer on every path, including the early
                // return.
                Marshal.FreeHGlobal(info.dwTypeData);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: THandle]
        protected internal virtual IntPtr GetHandle() {
            IntPtr handle;
            if (rootItem == null) {
                handle = IntPtr.Zero;
            } else {
                handle = rootItem.GetHandle();
            }

            return handle;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal bool IsOwnerDraw() {
            int flag;
            // An image list alone is enough to switch to owner drawing.
            if (!this.OwnerDraw && Images == null) {
                flag = (0);
            } else {
                flag = (1);
            }

            return flag != (0);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Loaded() {
            // Changes are suppressed while loading, so one change is raised once loading ends.
            TComponentHelper.Loaded(this);
            DoChange(null, false);
        }

        void IVclComponent.Loaded() {
            this.Loaded();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void MenuChanged(object Sender, TMenuItem Source, bool Rebuild) {
            // OnChange is not raised while the component is loading or being destroyed.
            if ((TComponentHelper.get_ComponentState(this) & (TComponentState.csLoading | TComponentState.csDestroying)) == 0) {
                DoChange(Source, Rebuild);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Notification(Component AComponent, TOperation Operation) {
            TComponentHelper.Notification(this, AComponent, Operation);
            // The image list is dropped when it is removed, so no reference outlives it.
            if (object.Equals(AComponent, Images) && Operation == TOperation.opRemove) {
                this.Images = null;
            }
        }

        void IVclComponent.Notification(Component AComponent, TOperation Operation) {
            this.Notification(AComponent, Operation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetChildOrder(Component Child, int Order) {
            rootItem.SetChildOrder(Child, Order);
        }

        void IVclComponent.SetChildOrder(Component Child, int Order) {
            this.SetChildOrder(Child, Order);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void UpdateItems() {
            // Visits every item, merged ones included, through Menus.VisitMenuItem.
            Menus.MergeMenuGroups(Menus.VisitMenuItem, Items.mergedItem, Items);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal  string DoGetMenuString([THandle] IntPtr Menu, UInt32 ItemID, UInt32 Flag) {
            // Owner-drawn items hold no native text, so the caption comes from the item tree. A
            // popup is found by its submenu handle, a plain item by its command id. Returns ""
            // when no item is found.
            if (IsOwnerDraw()) {
                TMenuItem item = null;
                ushort state = unchecked((ushort)(Interop.NativeMethods.GetMenuState(Menu, (ItemID), (Flag))));
                if ((state & 16) != 0) {
                    Menu = Interop.NativeMethods.GetSubMenu(Menu, (int)(ItemID));
                    item = FindItem((int)Menu, TFindItemKind.fkHandle);
                } else {
                    ItemID = Interop.NativeMethods.GetMenuItemID(Menu, (int)(ItemID));
                    // GetMenuItemID returns 0xFFFFFFFF when the position has no command id.
                    if (ItemID != (0xffffffff)) {
                        item = FindItem((int)(ItemID), TFindItemKind.fkCommand);
                    }
                }

                if (item != null) {
                    return item.Caption;
                } else {
                    return "";
                }
            } else {
                // Without owner drawing, the text is read from Windows, up to 1024 characters.
                StringBuilder buffer = new StringBuilder(1024);
                Interop.NativeMethods.GetMenuString(Menu, (ItemID), buffer, buffer.Capacity, (Flag));
                return buffer.ToString();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal TMenuChangeEvent get_OnChange() {
            return this.onChangeHandler;
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
        protected internal void set_OnChange(TMenuChangeEvent Value) {
            this.onChangeHandler = Value;
        }

        [Browsable(false)]
        protected internal event TMenuChangeEvent OnChange {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add {
                set_OnChange(value);
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove {
                if (get_OnChange() == value) {
                    set_OnChange(null);
                }
            }
        }

        /// <summary>
        /// <para>Creates a new instance of the <c>TMenu</c> class.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TMenu(Component AOwner) {
            // The root item is created before its change handler and owner are set.
            // parentBiDiModeFlag must be set before ParentBiDiModeChanged, which returns at once
            // without it.
            TComponentHelper.Create(this, AOwner);
            rootItem = new TMenuItem(this);
            this.rootItem.menuChangeHandler = MenuChanged;
            this.rootItem.ownerMenu = this;
            imagesChangeLink = new TChangeLink();
            imagesChangeLink.set_OnChange(OnImagesChanged);
            parentBiDiModeFlag = true;
            rootItem.autoHotkeysFlag = TMenuItemAutoFlag.maAutomatic;
            rootItem.autoLineReductionFlag = TMenuItemAutoFlag.maAutomatic;
            ParentBiDiModeChanged();
        }

        /// <summary>
        /// <para>Creates a new <c>TMenuItem</c> object.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual TMenuItem CreateMenuItem() {
            return new TMenuItem(this);
        }

        /// <summary>
        /// <para>Releases resources used by a <c>TMenu</c> object.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Dispose() {
            // The guard stops a second Dispose from freeing anything twice.
            if (!this.Disposed_) {
                rootItem.Free();
                imagesChangeLink.Free();
                base.Dispose();
                this.Disposed_ = true;
            }
        }

        /// <summary>
        /// <para>Dispatches a WM_COMMAND message to the menu item whose command value is specified by ACommand.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DispatchCommand(UInt16 ACommand) {
            // Returns true only when an item with that command exists, and that item is clicked.
            TMenuItem item;
            bool handled = false;
            item = FindItem(ACommand, TFindItemKind.fkCommand);
            if (item != null) {
                item.Click();
                handled = true;
            }

            return handled;
        }

        /// <summary>
        /// <para>Dispatches a WM_INITMENUPOPUP message to the menu whose handle is AHandle.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool DispatchPopup([THandle] IntPtr AHandle) {
            TMenuItem item;
            bool rethought;
            bool handled = false;
            item = FindItem((int)(AHandle), TFindItemKind.fkHandle);
            if (item != null) {
                // Actions are updated only at run time. Click runs before the popup appears, so
                // its handler can change items. Both rethinks always run, since RethinkLines sits
                // left of ||. The handle is rebuilt only if either changed something.
                if ((TComponentHelper.get_ComponentState(item) & TComponentState.csDesigning) == 0) {
                    item.InitiateActions();
                }

                item.Click();
                rethought = item.RethinkHotkeys(false);
                rethought = item.RethinkLines(false) || rethought;
                if (rethought) {
                    item.RebuildHandle();
                }

                // For the MDI window menu, WM_MDIREFRESHMENU (564) updates the child window list.
                // A non-zero result redraws the main form's menu bar.
                if (Forms.Application.MainForm != null) {
                    TForm mainForm = Forms.Application.MainForm;
                    if (mainForm.FormStyle == TFormStyle.fsMDIForm && object.Equals(mainForm.WindowMenu, item) && Interop.NativeMethods.SendMessage(mainForm.ClientHandle, 564u, IntPtr.Zero, IntPtr.Zero) != IntPtr.Zero) {
                        Interop.NativeMethods.DrawMenuBar(mainForm.Handle);
                    }
                }

                handled = true;
            } else if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0 && this is TPopupMenu) {
                Items.InitiateActions();
            }

            return handled;
        }

        /// <summary>
        /// <para>Returns the menu item corresponding to the specified value.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TMenuItem FindItem(int Value, TFindItemKind Kind) {
            // FoundItem stays null when nothing matches.
            MenuItemSearch.MenuItemFinder finder = new MenuItemSearch.MenuItemFinder();
            finder.SearchValue = Value;
            finder.SearchKind = Kind;
            Menus.MergeMenuGroups(finder.FindItem, Items.mergedItem, Items);
            return finder.FoundItem;
        }

        /// <summary>
        /// <para>Calls the specified procedure for each child item of this menu.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        public virtual void GetChildren(TGetChildProc Proc, Component Root) {
            Items.GetChildren(Proc, Root);
        }

        /// <summary>
        /// <para>Returns the Help context ID of the specified menu item.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public THelpContext GetHelpContext(int Value, bool ByCommand) {
            TMenuItem item;
            TFindItemKind kind;
            THelpContext context = (0);
            kind = TFindItemKind.fkHandle;
            if (ByCommand) {
                kind = TFindItemKind.fkCommand;
            }

            // Looking up by handle, the popup menu's own handle yields the popup's HelpContext.
            if (kind == TFindItemKind.fkHandle && this is TPopupMenu && (int)((this as TPopupMenu).Handle) == Value) {
                context = (this as TPopupMenu).HelpContext;
            } else {
                item = FindItem(Value, kind);
                // Walks up to the first item with a non-zero context. Example: an item with 0
                // under a parent with 42 yields 42. Returns 0 when no ancestor has one.
                while (item != null && (item.helpContextValue) == 0) {
                    item = item.parentItem;
                }

                if (item != null) {
                    context = item.helpContextValue;
                }
            }

            return context;
        }

        /// <summary>
        /// <para>Specifies a source of bitmaps to use for items in the menu.</para>
        /// </summary>
        [Browsable(false)]
        public TCustomImageList Images {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.imagesList;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetImages(value);
            }
        }

        /// <summary>
        /// <para>Checks if the menus should draw the right-to-left.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRightToLeft() {
            int flag;
            // Right-to-left needs a Middle East locale and any mode other than bdLeftToRight.
            if (!SysUtils.SysLocale.MiddleEast || this.BiDiMode == TBiDiMode.bdLeftToRight) {
                flag = (0);
            } else {
                flag = (1);
            }

            return flag != (0);
        }

        /// <summary>
        /// <para>Responds to keystrokes by determining if the keystroke corresponds to a shortcut key, and if so, dispatches the associated event.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining), UIPermission(SecurityAction.LinkDemand, Window = UIPermissionWindow.AllWindows)]
        public virtual bool IsShortCut(ref TWMKey Message) {
            // The root is pushed onto Menus.ShortCutItems for the whole search, and the found item
            // for each attempt. The loop stops once rootReference.MenuItem is null.
            ShortcutBindings.ShortcutBinding binding;
            binding.Shortcut = Menus.ShortCutFromMessage(Message);
            ShortCutSearchResult result;
            MenuItemReferences.ActionKind rootReference = new MenuItemReferences.ActionKind(rootItem);
            binding.Action = new MenuItemReferences.ActionKind(null);
            Menus.ShortCutItems.Push(rootReference);
            try {
                // The lookup repeats while a click has handed the shortcut to another item, so the
                // item that now owns the key is run.
                do {
                    result = ShortCutSearchResult.Disabled;
                    binding.Action.MenuItem = FindItem((ushort)(binding.Shortcut), TFindItemKind.fkShortCut);
                    if (binding.Action.MenuItem != null) {
                        Menus.ShortCutItems.Push(binding.Action);
                        try {
                            result = ExecuteShortCut(this, ref binding, ref binding.Action.MenuItem, 0);
                        } finally {
                            Menus.ShortCutItems.Pop();
                        }
                    }
                } while (rootReference.MenuItem != null && result == ShortCutSearchResult.ShortCutMoved);
            } finally {
                Menus.ShortCutItems.Pop();
            }

            int flag;
            // The result is false only when no item owns the shortcut and the root reference is
            // still set. A cleared root reference returns true.
            if (binding.Action.MenuItem == null && rootReference.MenuItem != null) {
                flag = (0);
            } else {
                flag = (1);
            }

            return flag != (0);
        }

        /// <summary>
        /// <para>Sets BiDiMode to the BiDiMode of the specified window.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ParentBiDiModeChanged() {
            // Inherits from the control that owns WindowHandle. If no control is found, the mode
            // stays unchanged. The flag is set back because the BiDiMode setter clears it.
            if (parentBiDiModeFlag) {
                TWinControl control = Controls.FindControl(WindowHandle);
                if (control != null) {
                    this.BiDiMode = control.BiDiMode;
                    parentBiDiModeFlag = true;
                }
            }
        }

        /// <summary>
        /// <para>Sets BiDiMode to the BiDiMode of the specified control.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ParentBiDiModeChanged(object AControl) {
            // AControl must be a TControl, or the cast throws.
            if (parentBiDiModeFlag) {
                this.BiDiMode = ((TControl)(AControl)).BiDiMode;
                parentBiDiModeFlag = true;
            }
        }

        /// <summary>
        /// <para>Supports owner drawn menu behavior.</para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void ProcessMenuChar(TWMMenuChar Message) {
            // Answers WM_MENUCHAR. The result packs an MNC code in the high word and an item
            // position in the low word. It stays zero (MNC_IGNORE) when nothing matches.
            Message.Result = IntPtr.Zero;
            ushort state;
            int firstMatch = -1;
            int selectedIndex = -1;
            int nextMatch = -1;
            // The first pass looks for items whose caption marks the typed key as an accelerator.
            // A disabled match sets -2 only while no enabled match is recorded, so -2 survives
            // only if every accelerator match is disabled.
            int count = Interop.NativeMethods.GetMenuItemCount(Message.Menu);
            for (int index = 0; index < count; index++) {
                state = unchecked((ushort)(Interop.NativeMethods.GetMenuState(Message.Menu, (UInt32)(index), 1024u)));
                if (IsAccelMatch(this, Message.Menu, state, index, Message.User)) {
                    if ((state & 2) != 0) {
                        if (firstMatch < 0) {
                            firstMatch = -2;
                        }
                    } else {
                        if (firstMatch < 0) {
                            firstMatch = index;
                            Message.Result = (IntPtr)2;
                        } else {
                            Message.Result = (IntPtr)3;
                        }

                        // MF_HILITE marks the item under the cursor. The next later match becomes
                        // the target, so repeated keystrokes move along the matches. Example:
                        // matches at 1, 3 and 5 with 3 highlighted give nextMatch 5.
                        if ((state & 128) != 0) {
                            selectedIndex = index;
                        } else if (selectedIndex >= 0) {
                            nextMatch = index;
                        }
                    }
                }
            }

            // Every accelerator match is disabled, so a high word of 1 (MNC_CLOSE) closes the
            // menu.
            if (firstMatch < -1) {
                Message.Result = (IntPtr)65536;
            } else {
                // The second pass runs only when no accelerator matched. It tries captions that
                // start with the key and carry no hotkey. A disabled hit here closes the menu at
                // once.
                if (firstMatch < 0) {
                    for (int index = 0; index < count; index++) {
                        state = unchecked((ushort)(Interop.NativeMethods.GetMenuState(Message.Menu, (UInt32)(index), 1024u)));
                        if (IsFirstLetterMatch(this, Message.Menu, state, index, Message.User)) {
                            if ((state & 2) != 0) {
                                Message.Result = (IntPtr)65536;
                                return;
                            }

                            if (firstMatch < 0) {
                                firstMatch = index;
                                Message.Result = (IntPtr)2;
                            } else {
                                Message.Result = (IntPtr)3;
                            }

                            if ((state & 128) != 0) {
                                selectedIndex = index;
                            } else if (selectedIndex >= 0) {
                                nextMatch = index;
                            }
                        }
                    }
                }

                // A single match executes that item. Example: position 4 gives (2 << 16) | 4 =
                // 131076.
                if (Message.Result == (IntPtr)2) {
                    Message.Result = (IntPtr)(((long)Message.Result << 16) | (long)firstMatch);
                } else if (Message.Result == (IntPtr)3) {
                    if (nextMatch < 0) {
                        nextMatch = firstMatch;
                    }

                    Message.Result = (IntPtr)(((long)Message.Result << 16) | (long)nextMatch);
                }
            }
        }

        [Browsable(false)]
        public TMenuAutoFlag AutoHotkeys {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return GetAutoHotkeys();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In] set {
                SetAutoHotkeys(value);
            }
        }

        [Browsable(false)]
        public TMenuAutoFlag AutoLineReduction {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return GetAutoLineReduction();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: In] set {
                SetAutoLineReduction(value);
            }
        }

        [Browsable(false)]
        public TBiDiMode BiDiMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.bidiModeValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetBiDiMode(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_BiDiMode() {
            return IsBiDiModeCustomized();
        }

        [Browsable(false)]
        [THandle]
        public IntPtr Handle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: THandle]
            get {
                return GetHandle();
            }
        }

        [Browsable(false)]
        public bool OwnerDraw {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.ownerDrawFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetOwnerDraw(value);
            }
        }

        [Browsable(false)]
        public bool ParentBiDiMode {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.parentBiDiModeFlag;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            set {
                SetParentBiDiMode(value);
            }
        }

        [Browsable(false)]
        [THandle]
        public IntPtr WindowHandle {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: THandle]
            get {
                return this.windowHandleValue;
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: THandle]
            set {
                SetWindowHandle(value);
            }
        }

        /// <summary>
        /// <para>Container for other menu items or menu item templates.</para>
        /// </summary>
        [Browsable(true)]
        public TMenuItem Items {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get {
                return this.rootItem;
            }
        }
        #region Delphi compatibility shims
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TComponentName]
        protected internal  string GetName() {
            return TComponentHelper.GetName(this);
        }

        public string Name {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: TComponentName]
            get {
                return GetName();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: TComponentName]
            set {
                SetName(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void SetName([In] [param: TComponentName()]  string NewName) {
            TComponentHelper.SetName(this, NewName);
        }

        void IVclComponent.SetName(string NewName) {
            this.SetName(NewName);
        }

        void IVclComponent.set_Name(string NewName) {
            SetName(NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool stored_Name() {
            return TComponentHelper.stored_Name(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Variant]
        protected internal  object GetTag() {
            return TComponentHelper.GetTag(this);
        }

        [Variant()]
        [Browsable(true)]
        public  object Tag {
            [MethodImpl(MethodImplOptions.NoInlining)]
            [return: Variant]
            get {
                return GetTag();
            }
            [MethodImpl(MethodImplOptions.NoInlining)]
            [param: Variant()]
            set {
                SetTag(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetTag([Variant()]   object Value) {
            TComponentHelper.SetTag(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ChangeName([In] [param: TComponentName()]  string NewName) {
            TComponentHelper.ChangeName(this, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void DefineProperties(TFiler Filer) {
            TComponentHelper.DefineProperties(this, Filer);
        }

        void IPersistentComponent.DefineProperties(TFiler Filer) {
            this.DefineProperties(Filer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Component GetChildOwner() {
            return TComponentHelper.GetChildOwner(this);
        }

        Component IVclComponent.GetChildOwner() {
            return this.GetChildOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual Component GetChildParent() {
            return TComponentHelper.GetChildParent(this);
        }

        Component IVclComponent.GetChildParent() {
            return this.GetChildParent();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual MarshalByRefObject GetOwner() {
            return TComponentHelper.GetOwner(this);
        }

        MarshalByRefObject IPersistentComponent.GetOwner() {
            return this.GetOwner();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal TComponentSite GetSiteObject() {
            return TComponentHelper.GetSiteObject(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void HandleDisposed(object Sender, EventArgs Args) {
            TComponentHelper.HandleDisposed(this, Sender, Args);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void PaletteCreated() {
            TComponentHelper.PaletteCreated(this);
        }

        void IVclComponent.PaletteCreated() {
            this.PaletteCreated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ReadState(TReader Reader) {
            TComponentHelper.ReadState(this, Reader);
        }

        void IVclComponent.ReadState(TReader Reader) {
            this.ReadState(Reader);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetAncestor(bool Value) {
            TComponentHelper.SetAncestor(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)]   bool SetChildren) {
            TComponentHelper.SetDesigning(this, Value, SetChildren);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetInline(bool Value) {
            TComponentHelper.SetInline(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void SetDesignInstance(bool Value) {
            TComponentHelper.SetDesignInstance(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updated() {
            TComponentHelper.Updated(this);
        }

        void IVclComponent.Updated() {
            this.Updated();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void Updating() {
            TComponentHelper.Updating(this);
        }

        void IVclComponent.Updating() {
            this.Updating();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateContainer(Component AComponent) {
            TComponentHelper.ValidateContainer(this, AComponent);
        }

        void IVclComponent.ValidateContainer(Component AComponent) {
            this.ValidateContainer(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateInsert(Component AComponent) {
            TComponentHelper.ValidateInsert(this, AComponent);
        }

        void IVclComponent.ValidateInsert(Component AComponent) {
            this.ValidateInsert(AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName) {
            TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
        }

        void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName) {
            this.ValidateRename(AComponent, CurName, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void WriteState(TWriter Writer) {
            TComponentHelper.WriteState(this, Writer);
        }

        void IVclComponent.WriteState(TWriter Writer) {
            this.WriteState(Writer);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void DestroyComponents() {
            TComponentHelper.DestroyComponents(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Destroying() {
            TComponentHelper.Destroying(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool ExecuteAction(TBasicAction Action) {
            return TComponentHelper.ExecuteAction(this, Action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  Component FindComponent([In] string AName) {
            return TComponentHelper.FindComponent(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void FreeNotification(Component AComponent) {
            TComponentHelper.FreeNotification(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void RemoveFreeNotification(Component AComponent) {
            TComponentHelper.RemoveFreeNotification(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public TComponentEnumerator GetEnumerator() {
            return TComponentHelper.GetEnumerator(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual Component GetParentComponent() {
            return TComponentHelper.GetParentComponent(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual string GetNamePath() {
            return TComponentHelper.GetNamePath(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool HasParent() {
            return TComponentHelper.HasParent(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void InsertComponent(Component AComponent) {
            TComponentHelper.InsertComponent(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  void RemoveComponent(Component AComponent) {
            TComponentHelper.RemoveComponent(this, AComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void SetParentComponent(Component Value) {
            TComponentHelper.SetParentComponent(this, Value);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void SetSubComponent(bool IsSubComponent) {
            TComponentHelper.SetSubComponent(this, IsSubComponent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual bool UpdateAction(TBasicAction Action) {
            return TComponentHelper.UpdateAction(this, Action);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  bool IsImplementorOf([In] [param: IInterface()]    object I) {
            return TComponentHelper.IsImplementorOf(this, I);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool ReferenceInterface([In] [param: IInterface()]    object I, TOperation Operation) {
            return TComponentHelper.ReferenceInterface(this, I, Operation);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void ChangeComponentName(Component Instance, [In] string NewName) {
            TComponentHelper.ChangeComponentName(Instance, NewName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void SetComponentParent(Component Instance, Component Parent) {
            TComponentHelper.SetComponentParent(Instance, Parent);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void AssignTo(MarshalByRefObject Dest) {
            TPersistentHelper.AssignTo(this, Dest);
        }

        void IPersistentComponent.AssignTo(MarshalByRefObject Dest) {
            this.AssignTo(Dest);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual void Assign(MarshalByRefObject Source) {
            TPersistentHelper.Assign(this, Source);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public virtual IDesignerNotify GetRootDesigner() {
            return TPersistentHelper.GetRootDesigner(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Free() {
            TObjectHelper.Free(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
        public  ComponentClassType ClassType() {
            return TObjectHelper.ClassType(this);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public  static  string ClassName(TMenu.MenuClassInfo Self) {
            return TObjectHelper.ClassName(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public  static  bool ClassNameIs(TMenu.MenuClassInfo Self, [In] string Name) {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        [return: TAliasType(typeof(ComponentClassType))]
        public  static  ComponentClassType ClassParent(TMenu.MenuClassInfo Self) {
            return TObjectHelper.ClassParent(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public  static  Type ClassInfo(TMenu.MenuClassInfo Self) {
            return TObjectHelper.ClassInfo(Self);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public  static  bool InheritsFrom(TMenu.MenuClassInfo Self, ComponentClassType AClass) {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public  static  MemberInfo MethodAddress(TMenu.MenuClassInfo Self, [In] string AName) {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        [TMethod(4)]
        public  static  string MethodName(TMenu.MenuClassInfo Self, MemberInfo ACode) {
            return TObjectHelper.MethodName(Self, ACode);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public  object FieldAddress([In] string AName) {
            return TObjectHelper.FieldAddress(this, AName);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Dispatch(ref  object Message) {
            TObjectHelper.Dispatch(this, ref Message);
        }
        #endregion /* Delphi compatibility shims */
    }
}
