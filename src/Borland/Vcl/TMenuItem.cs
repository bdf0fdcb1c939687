using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

namespace Borland.Vcl
{
	/// <summary>
	/// An item of a menu: a caption with its state (checked, enabled, visible, default), a
	/// shortcut and a click handler, and an ordered list of sub-items. Changes are reported up
	/// the item tree to the menu; the native menu handle is built from the tree on demand.
	/// </summary>
	[TUnitName("Borland.Vcl.Menus")]
	public class TMenuItem : Component, IDisposable, IVclComponent, IPersistentComponent, IMenuItem
	{
		internal List<TMenuItem> itemList;
		internal TMenuItem parentItem;
		internal TMenu ownerMenu;
		/// <summary>The item merged into this one (TMainMenu.Merge).</summary>
		internal TMenuItem mergedItem;
		/// <summary>The item this one is merged into.</summary>
		internal TMenuItem mergedWith;
		internal TMenuHandle menuHandle;
		internal TMenuChangeEvent menuChangeHandler;
		internal TMenuActionLink actionLink;
		/// <summary>Handler run by Click.</summary>
		public TNotifyEvent OnClick;
		internal string captionValue;
		internal string hintValue;
		internal THelpContext helpContextValue;
		internal TShortCut shortCutValue;
		internal ushort commandValue;
		internal byte groupIndexValue;
		internal int imageIndexValue;
		internal bool checkedValue;
		internal bool enabledValue;
		internal bool visibleValue;
		internal bool defaultValue;
		internal bool radioItemValue;
		internal bool autoCheckValue;
		/// <summary>Separator hidden by RethinkLines; it stays Visible.</summary>
		internal bool lineReduced;
		internal TMenuItemAutoFlag autoHotkeysFlag;
		internal TMenuItemAutoFlag autoLineReductionFlag;
		protected internal bool Disposed_;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TMenuItem(Component AOwner)
		{
			TComponentHelper.Create(this, AOwner);
			itemList = new List<TMenuItem>();
			captionValue = "";
			hintValue = "";
			enabledValue = true;
			visibleValue = true;
			imageIndexValue = -1;
			autoHotkeysFlag = TMenuItemAutoFlag.maParent;
			autoLineReductionFlag = TMenuItemAutoFlag.maParent;
			commandValue = Borland.Vcl.Units.Menus.AllocateCommandId();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				if (parentItem != null)
					parentItem.Remove(this);
				if (mergedWith != null)
					mergedWith.MergeWith(null);
				Clear();
				if (actionLink != null)
				{
					actionLink.Free();
					actionLink = null;
				}
				if (menuHandle != null)
				{
					menuHandle.Dispose();
					menuHandle = null;
				}
				Borland.Vcl.Units.Menus.CommandIdBits[commandValue] = false;
				GC.SuppressFinalize(this);
				base.Dispose();
				Disposed_ = true;
			}
		}

		#region Item tree
		public int Count
		{
			get { return itemList.Count; }
		}

		public int GetCount()
		{
			return itemList.Count;
		}

		public TMenuItem this[int Index]
		{
			get { return itemList[Index]; }
		}

		public TMenuItem get_Items(int Index)
		{
			return itemList[Index];
		}

		public TMenuItem Parent
		{
			get { return parentItem; }
		}

		/// <summary>The item's position among its parent's items; -1 without a parent.</summary>
		public int MenuIndex
		{
			get { return parentItem == null ? -1 : parentItem.IndexOf(this); }
			set
			{
				if (parentItem != null)
				{
					int count = parentItem.Count;
					if (value < 0)
						value = 0;
					if (value >= count)
						value = count - 1;
					int current = parentItem.IndexOf(this);
					if (value != current)
					{
						TMenuItem parent = parentItem;
						parent.itemList.RemoveAt(current);
						parent.itemList.Insert(value, this);
						parent.MenuChanged(true);
					}
				}
			}
		}

		public int IndexOf(TMenuItem Item)
		{
			return itemList.IndexOf(Item);
		}

		public void Add(TMenuItem Item)
		{
			Insert(itemList.Count, Item);
		}

		public void Add(TMenuItem[] AItems)
		{
			for (int i = 0; i < AItems.Length; i++)
				Add(AItems[i]);
		}

		public void Insert(int Index, TMenuItem Item)
		{
			itemList.Insert(Index, Item);
			Item.parentItem = this;
			MenuChanged(true);
		}

		/// <summary>Takes the item at Index out of this item; the item itself stays alive.</summary>
		public void Delete(int Index)
		{
			TMenuItem item = itemList[Index];
			itemList.RemoveAt(Index);
			item.parentItem = null;
			MenuChanged(true);
		}

		public void Remove(TMenuItem Item)
		{
			int index = IndexOf(Item);
			if (index >= 0)
				Delete(index);
		}

		/// <summary>Frees every sub-item.</summary>
		public void Clear()
		{
			for (int i = itemList.Count - 1; i >= 0; i--)
			{
				TMenuItem item = itemList[i];
				Delete(i);
				item.Free();
			}
		}

		/// <summary>The sub-item whose caption equals ACaption, ignoring case and hotkey marks.</summary>
		public TMenuItem Find(string ACaption)
		{
			for (int i = 0; i < itemList.Count; i++)
			{
				if (Borland.Vcl.Units.Menus.SameCaption(itemList[i].Caption, ACaption))
					return itemList[i];
			}
			return null;
		}

		/// <summary>The menu at the root of the item tree, or null.</summary>
		public TMenu GetParentMenu()
		{
			TMenuItem item = this;
			while (item.parentItem != null)
				item = item.parentItem;
			return item.ownerMenu;
		}

		public TMenuItem Merged
		{
			get { return mergedItem; }
		}

		/// <summary>Merges Menu into this item (null undoes the merge).</summary>
		public void MergeWith(TMenuItem Menu)
		{
			if (!object.Equals(mergedItem, Menu))
			{
				if (mergedItem != null)
					mergedItem.mergedWith = null;
				mergedItem = Menu;
				if (mergedItem != null)
					mergedItem.mergedWith = this;
				MenuChanged(true);
			}
		}

		/// <summary>A separator: its caption is the line caption.</summary>
		public bool IsLine()
		{
			return captionValue == Borland.Vcl.Units.Menus.cLineCaption.ToString();
		}
		#endregion

		#region Change notification
		/// <summary>Reports a change of this item to its parent item, or to its menu at the root.</summary>
		protected internal virtual void MenuChanged(bool Rebuild)
		{
			if (parentItem != null)
				parentItem.SubItemChanged(this, this, Rebuild);
			else if (menuChangeHandler != null)
				menuChangeHandler(this, this, Rebuild);
		}

		/// <summary>A sub-item (Source) changed: rebuild the native menu if asked and pass it up.</summary>
		protected internal virtual void SubItemChanged(object Sender, TMenuItem Source, bool Rebuild)
		{
			if (Rebuild && menuHandle != null)
				RebuildHandle();
			if (parentItem != null)
				parentItem.SubItemChanged(this, Source, false);
			else if (mergedWith != null)
				mergedWith.SubItemChanged(this, Source, Rebuild);
			else if (menuChangeHandler != null)
				menuChangeHandler(this, Source, Rebuild);
		}
		#endregion

		#region Properties
		public string Caption
		{
			get { return captionValue; }
			[param: In]
			set
			{
				if (captionValue != value)
				{
					captionValue = value ?? "";
					MenuChanged(true);
				}
			}
		}

		public bool Checked
		{
			get { return checkedValue; }
			set
			{
				if (checkedValue != value)
				{
					checkedValue = value;
					// Checking a radio item unchecks the other radio items of its group.
					if (value && radioItemValue && parentItem != null)
					{
						for (int i = 0; i < parentItem.Count; i++)
						{
							TMenuItem other = parentItem[i];
							if (other != this && other.radioItemValue && other.groupIndexValue == groupIndexValue)
								other.Checked = false;
						}
					}
					MenuChanged(true);
				}
			}
		}

		public bool Enabled
		{
			get { return enabledValue; }
			set
			{
				if (enabledValue != value)
				{
					enabledValue = value;
					MenuChanged(true);
				}
			}
		}

		public bool Visible
		{
			get { return visibleValue; }
			set
			{
				if (visibleValue != value)
				{
					visibleValue = value;
					MenuChanged(true);
				}
			}
		}

		public bool Default
		{
			get { return defaultValue; }
			set
			{
				if (defaultValue != value)
				{
					// Only one item of a menu is the default.
					if (value && parentItem != null)
					{
						for (int i = 0; i < parentItem.Count; i++)
						{
							if (parentItem[i] != this)
								parentItem[i].defaultValue = false;
						}
					}
					defaultValue = value;
					MenuChanged(true);
				}
			}
		}

		public bool RadioItem
		{
			get { return radioItemValue; }
			set
			{
				if (radioItemValue != value)
				{
					radioItemValue = value;
					MenuChanged(true);
				}
			}
		}

		public bool AutoCheck
		{
			get { return autoCheckValue; }
			set { autoCheckValue = value; }
		}

		public byte GroupIndex
		{
			get { return groupIndexValue; }
			set
			{
				if (groupIndexValue != value)
				{
					groupIndexValue = value;
					MenuChanged(true);
				}
			}
		}

		public TShortCut ShortCut
		{
			get { return shortCutValue; }
			set
			{
				if (shortCutValue != value)
				{
					shortCutValue = value;
					MenuChanged(true);
				}
			}
		}

		[TImageIndex]
		public int ImageIndex
		{
			get { return imageIndexValue; }
			set
			{
				if (imageIndexValue != value)
				{
					imageIndexValue = value;
					MenuChanged(true);
				}
			}
		}

		public string Hint
		{
			get { return hintValue; }
			[param: In]
			set { hintValue = value ?? ""; }
		}

		public THelpContext HelpContext
		{
			get { return helpContextValue; }
			set { helpContextValue = value; }
		}

		/// <summary>The command id that WM_COMMAND reports for this item.</summary>
		public int Command
		{
			get { return commandValue; }
		}

		public TNotifyEvent get_OnClick()
		{
			return OnClick;
		}

		public void set_OnClick(TNotifyEvent Value)
		{
			OnClick = Value;
		}

		public TMenuItemAutoFlag AutoHotkeys
		{
			get { return autoHotkeysFlag; }
			set { autoHotkeysFlag = value; }
		}

		public TMenuItemAutoFlag AutoLineReduction
		{
			get { return autoLineReductionFlag; }
			set { autoLineReductionFlag = value; }
		}
		#endregion

		#region Actions
		/// <summary>The action linked to the item; linking copies the action's properties.</summary>
		public TBasicAction Action
		{
			get { return actionLink == null ? null : actionLink.Action; }
			set
			{
				if (value == null)
				{
					if (actionLink != null)
					{
						actionLink.Free();
						actionLink = null;
					}
				}
				else
				{
					if (actionLink == null)
						actionLink = new TMenuActionLink(this);
					actionLink.Action = value;
					ActionChange(value, (TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) != 0);
				}
			}
		}

		/// <summary>
		/// Copies the action's properties to the item; with CheckDefaults only those still at
		/// their defaults.
		/// </summary>
		protected internal virtual void ActionChange(object Sender, bool CheckDefaults)
		{
			TCustomAction action = Sender as TCustomAction;
			if (action == null)
				return;
			if (!CheckDefaults || AutoCheck == false)
				AutoCheck = action.AutoCheck;
			if (!CheckDefaults || captionValue == "")
				Caption = action.Caption;
			if (!CheckDefaults || checkedValue == false)
				Checked = action.Checked;
			if (!CheckDefaults || enabledValue)
				Enabled = action.Enabled;
			if (!CheckDefaults || helpContextValue == 0)
				HelpContext = action.HelpContext;
			if (!CheckDefaults || hintValue == "")
				Hint = action.Hint;
			if (radioItemValue && (!CheckDefaults || groupIndexValue == 0))
				GroupIndex = (byte)action.GroupIndex;
			if (!CheckDefaults || imageIndexValue == -1)
				ImageIndex = action.ImageIndex;
			if (!CheckDefaults || shortCutValue == 0)
				ShortCut = action.ShortCut;
			if (!CheckDefaults || visibleValue)
				Visible = action.Visible;
			if (!CheckDefaults || OnClick == null)
				OnClick = action.get_OnExecute();
		}

		/// <summary>
		/// Runs the item: an enabled AutoCheck item toggles its check first; the linked action
		/// runs when its execute handler is the item's click handler, OnClick otherwise.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Click()
		{
			if (!enabledValue)
				return;
			if (autoCheckValue && !(Action is TCustomAction && (Action as TCustomAction).AutoCheck))
				Checked = !checkedValue;
			if (OnClick != null && (actionLink == null || !Borland.Vcl.Units.Classes.DelegatesEqual(OnClick, Action.get_OnExecute())))
				OnClick(this);
			else if (actionLink != null)
				actionLink.Execute(this);
		}

		/// <summary>Lets the linked action update the item.</summary>
		public void InitiateAction()
		{
			if (actionLink != null)
				actionLink.Update();
		}

		/// <summary>Lets the linked actions update the sub-items.</summary>
		public void InitiateActions()
		{
			for (int i = 0; i < itemList.Count; i++)
				itemList[i].InitiateAction();
		}
		#endregion

		#region Automatic hotkeys and lines
		internal bool IsAutomatic(bool Hotkeys)
		{
			TMenuItem item = this;
			while (item != null)
			{
				TMenuItemAutoFlag flag = Hotkeys ? item.autoHotkeysFlag : item.autoLineReductionFlag;
				if (flag != TMenuItemAutoFlag.maParent)
					return flag == TMenuItemAutoFlag.maAutomatic;
				item = item.parentItem;
			}
			return false;
		}

		/// <summary>
		/// With automatic hotkeys, gives each visible sub-item without a hotkey the first letter
		/// of its caption that no sibling uses yet. True when a caption changed.
		/// </summary>
		public bool RethinkHotkeys(bool Recurse)
		{
			bool Result = false;
			if (IsAutomatic(true))
			{
				string valid = Borland.Vcl.Units.Menus.ValidMenuHotkeys ?? "";
				List<string> used = new List<string>();
				for (int i = 0; i < itemList.Count; i++)
				{
					string hotkey = Borland.Vcl.Units.Menus.GetHotkey(itemList[i].captionValue);
					if (hotkey != "")
						used.Add(hotkey.ToUpperInvariant());
				}
				for (int i = 0; i < itemList.Count; i++)
				{
					TMenuItem item = itemList[i];
					if (!item.visibleValue || item.IsLine() || Borland.Vcl.Units.Menus.GetHotkey(item.captionValue) != "")
						continue;
					string caption = item.captionValue;
					for (int c = 0; c < caption.Length; c++)
					{
						string key = caption[c].ToString().ToUpperInvariant();
						if (valid.IndexOf(key, StringComparison.OrdinalIgnoreCase) >= 0 && !used.Contains(key))
						{
							used.Add(key);
							item.captionValue = caption.Insert(c, Borland.Vcl.Units.Menus.cHotkeyPrefix.ToString());
							Result = true;
							break;
						}
					}
				}
			}
			if (Recurse)
			{
				for (int i = 0; i < itemList.Count; i++)
					Result = itemList[i].RethinkHotkeys(true) || Result;
			}
			return Result;
		}

		/// <summary>
		/// With automatic line reduction, hides separators that lead, trail or follow another
		/// separator among the visible sub-items. True when a separator was hidden or shown.
		/// </summary>
		public bool RethinkLines(bool Recurse)
		{
			bool Result = false;
			if (IsAutomatic(false))
			{
				bool lastWasLine = true;
				TMenuItem lastLine = null;
				for (int i = 0; i < itemList.Count; i++)
				{
					TMenuItem item = itemList[i];
					if (!item.visibleValue)
						continue;
					bool reduce = false;
					if (item.IsLine())
					{
						reduce = lastWasLine;
						if (!reduce)
							lastLine = item;
						lastWasLine = true;
					}
					else
						lastWasLine = false;
					if (item.lineReduced != reduce)
					{
						item.lineReduced = reduce;
						Result = true;
					}
				}
				// A separator left at the end is hidden too.
				if (lastWasLine && lastLine != null && !lastLine.lineReduced)
				{
					lastLine.lineReduced = true;
					Result = true;
				}
			}
			if (Recurse)
			{
				for (int i = 0; i < itemList.Count; i++)
					Result = itemList[i].RethinkLines(true) || Result;
			}
			return Result;
		}
		#endregion

		#region Native menu
		/// <summary>The native menu of the sub-items, created on first use.</summary>
		[THandle]
		public nint Handle
		{
			[return: THandle]
			get { return GetHandle(); }
		}

		[return: THandle]
		public nint GetHandle()
		{
			if (menuHandle == null)
			{
				menuHandle = new TMenuHandle();
				menuHandle.Value = (ownerMenu is TMainMenu) ? Interop.NativeMethods.CreateMenu() : Interop.NativeMethods.CreatePopupMenu();
				RebuildHandle();
			}
			return menuHandle.Value;
		}

		/// <summary>Empties the native menu and appends the visible sub-items again.</summary>
		public void RebuildHandle()
		{
			if (menuHandle == null)
				return;
			nint handle = menuHandle.Value;
			// 1024 is MF_BYPOSITION; RemoveMenu keeps the submenus, which their items own.
			for (int i = Interop.NativeMethods.GetMenuItemCount(handle) - 1; i >= 0; i--)
				Interop.NativeMethods.RemoveMenu(handle, (uint)i, 1024u);
			TMenu menu = GetParentMenu();
			bool rightToLeft = menu != null && menu.IsRightToLeft();
			for (int i = 0; i < itemList.Count; i++)
				itemList[i].AppendTo(handle, rightToLeft);
		}

		/// <summary>Appends the item (with its submenu, if it has items) to the native menu Menu.</summary>
		public void AppendTo([THandle] nint Menu, bool ARightToLeft)
		{
			if (!visibleValue || lineReduced)
				return;
			tagMENUITEMINFO info = default(tagMENUITEMINFO);
			info.cbSize = (uint)Marshal.SizeOf(typeof(tagMENUITEMINFO));
			// MIIM_STATE | MIIM_ID | MIIM_SUBMENU | MIIM_TYPE
			info.fMask = 1u | 2u | 4u | 16u;
			info.wID = commandValue;
			string text = captionValue;
			if (IsLine())
				info.fType = 0x800u;
			else
			{
				if (shortCutValue != 0 && parentItem != null && parentItem.parentItem != null)
					text = text + "\t" + Borland.Vcl.Units.Menus.ShortCutToText(shortCutValue);
				if (radioItemValue)
					info.fType |= 0x200u;
			}
			if (ARightToLeft)
				info.fType |= 0x6000u;
			if (checkedValue)
				info.fState |= 8u;
			if (!enabledValue)
				info.fState |= 3u;
			if (defaultValue)
				info.fState |= 0x1000u;
			if (itemList.Count > 0)
				info.hSubMenu = GetHandle();
			info.dwTypeData = Marshal.StringToHGlobalAuto(text);
			try
			{
				info.cch = (uint)text.Length;
				Interop.NativeMethods.InsertMenuItem(Menu, uint.MaxValue, (LongBool)true, ref info);
			}
			finally
			{
				Marshal.FreeHGlobal(info.dwTypeData);
			}
		}

		/// <summary>
		/// The room the item needs on ACanvas when AdvancedDrawItem draws it: a separator is half
		/// a text line high; an item is a text line high plus a margin and as wide as its caption,
		/// with its shortcut text after a gap, and the margins.
		/// </summary>
		public void MeasureItem(TCanvas ACanvas, ref int Width, ref int Height)
		{
			if (IsLine())
			{
				Height = ACanvas.TextHeight("0") / 2;
				return;
			}
			string caption = Borland.Vcl.Units.Menus.StripHotkey(captionValue);
			Width = ACanvas.TextWidth(caption) + 4;
			if (shortCutValue != 0)
				Width += ACanvas.TextWidth("0") * 2 + ACanvas.TextWidth(Borland.Vcl.Units.Menus.ShortCutToText(shortCutValue));
			Height = ACanvas.TextHeight(caption) + 4;
		}

		void IMenuItem.MeasureItem(TCanvas ACanvas, ref int Width, ref int Height)
		{
			MeasureItem(ACanvas, ref Width, ref Height);
		}

		/// <summary>
		/// Draws the item in ARect of ACanvas with the canvas's colours: a separator line, or the
		/// caption with the shortcut text at the right.
		/// </summary>
		public void AdvancedDrawItem(TCanvas ACanvas, TRect ARect, TOwnerDrawState State, bool TopLevel)
		{
			ACanvas.FillRect(ARect);
			if (IsLine())
			{
				int y = (ARect.Top + ARect.Bottom) / 2;
				ACanvas.MoveTo(ARect.Left, y);
				ACanvas.LineTo(ARect.Right, y);
				return;
			}
			string caption = Borland.Vcl.Units.Menus.StripHotkey(captionValue);
			int textTop = ARect.Top + (ARect.Bottom - ARect.Top - ACanvas.TextHeight(caption)) / 2;
			ACanvas.TextOut(ARect.Left + 2, textTop, caption);
			if (!TopLevel && shortCutValue != 0)
			{
				string shortCut = Borland.Vcl.Units.Menus.ShortCutToText(shortCutValue);
				ACanvas.TextOut(ARect.Right - ACanvas.TextWidth(shortCut) - 2, textTop, shortCut);
			}
		}
		#endregion

		// The component members from here on (apart from GetChildren, SetChildOrder and the parent
		// component ones) forward to the shared helper with this instance.
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TComponentName]
		protected internal string GetName()
		{
			return TComponentHelper.GetName(this);
		}
		public string Name
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: TComponentName]
			get
			{
				return GetName();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			[param: TComponentName()]
			set
			{
				SetName(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Name()
		{
			return TComponentHelper.stored_Name(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetName([In][TComponentName()]string NewName)
		{
			TComponentHelper.SetName(this, NewName);
		}
		void IVclComponent.SetName(string NewName)
		{
			this.SetName(NewName);
		}
		void IVclComponent.set_Name(string NewName)
		{
			this.SetName(NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal object GetTag()
		{
			return TComponentHelper.GetTag(this);
		}
		[Browsable(true)]
		[Variant()]
		public object Tag
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			[return: Variant]
			get
			{
				return GetTag();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: Variant()]
			set
			{
				SetTag(value);
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetTag([Variant()]object Value)
		{
			TComponentHelper.SetTag(this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void ChangeName([In][TComponentName()]string NewName)
		{
			TComponentHelper.ChangeName(this, NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void DefineProperties(TFiler Filer)
		{
			TComponentHelper.DefineProperties(this, Filer);
		}
		void IPersistentComponent.DefineProperties(TFiler Filer)
		{
			this.DefineProperties(Filer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void GetChildren(TGetChildProc Proc, Component Root)
		{
			// The sub-items that Root owns are this item's streamed children.
			for (int i = 0; i < Count; i++)
			{
				if (object.Equals(TComponentHelper.get_Owner(this[i]), Root))
					Proc(this[i]);
			}
		}
		void IVclComponent.GetChildren(TGetChildProc Proc, Component Root)
		{
			this.GetChildren(Proc, Root);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildOwner()
		{
			return TComponentHelper.GetChildOwner(this);
		}
		Component IVclComponent.GetChildOwner()
		{
			return this.GetChildOwner();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual Component GetChildParent()
		{
			return TComponentHelper.GetChildParent(this);
		}
		Component IVclComponent.GetChildParent()
		{
			return this.GetChildParent();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual MarshalByRefObject GetOwner()
		{
			return TComponentHelper.GetOwner(this);
		}
		MarshalByRefObject IPersistentComponent.GetOwner()
		{
			return this.GetOwner();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TComponentSite GetSiteObject()
		{
			return TComponentHelper.GetSiteObject(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void HandleDisposed(object Sender, EventArgs Args)
		{
			TComponentHelper.HandleDisposed(this, Sender, Args);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Loaded()
		{
			TComponentHelper.Loaded(this);
		}
		void IVclComponent.Loaded()
		{
			this.Loaded();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Notification(Component AComponent, TOperation Operation)
		{
			TComponentHelper.Notification(this, AComponent, Operation);
		}
		void IVclComponent.Notification(Component AComponent, TOperation Operation)
		{
			this.Notification(AComponent, Operation);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void PaletteCreated()
		{
			TComponentHelper.PaletteCreated(this);
		}
		void IVclComponent.PaletteCreated()
		{
			this.PaletteCreated();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ReadState(TReader Reader)
		{
			TComponentHelper.ReadState(this, Reader);
		}
		void IVclComponent.ReadState(TReader Reader)
		{
			this.ReadState(Reader);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetAncestor(bool Value)
		{
			TComponentHelper.SetAncestor(this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDesigning(bool Value, [DefaultParameterValue(true)]bool SetChildren)
		{
			TComponentHelper.SetDesigning(this, Value, SetChildren);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetInline(bool Value)
		{
			TComponentHelper.SetInline(this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void SetDesignInstance(bool Value)
		{
			TComponentHelper.SetDesignInstance(this, Value);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void SetChildOrder(Component Child, int Order)
		{
			(Child as TMenuItem).MenuIndex = Order;
		}
		void IVclComponent.SetChildOrder(Component Child, int Order)
		{
			this.SetChildOrder(Child, Order);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Updating()
		{
			TComponentHelper.Updating(this);
		}
		void IVclComponent.Updating()
		{
			this.Updating();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void Updated()
		{
			TComponentHelper.Updated(this);
		}
		void IVclComponent.Updated()
		{
			this.Updated();
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateRename(Component AComponent, [In]string CurName, [In]string NewName)
		{
			TComponentHelper.ValidateRename(this, AComponent, CurName, NewName);
		}
		void IVclComponent.ValidateRename(Component AComponent, string CurName, string NewName)
		{
			this.ValidateRename(AComponent, CurName, NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateContainer(Component AComponent)
		{
			TComponentHelper.ValidateContainer(this, AComponent);
		}
		void IVclComponent.ValidateContainer(Component AComponent)
		{
			this.ValidateContainer(AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void ValidateInsert(Component AComponent)
		{
			TComponentHelper.ValidateInsert(this, AComponent);
		}
		void IVclComponent.ValidateInsert(Component AComponent)
		{
			this.ValidateInsert(AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void WriteState(TWriter Writer)
		{
			TComponentHelper.WriteState(this, Writer);
		}
		void IVclComponent.WriteState(TWriter Writer)
		{
			this.WriteState(Writer);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DestroyComponents()
		{
			TComponentHelper.DestroyComponents(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Destroying()
		{
			TComponentHelper.Destroying(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool ExecuteAction(TBasicAction Action)
		{
			return TComponentHelper.ExecuteAction(this, Action);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public Component FindComponent([In]string AName)
		{
			return TComponentHelper.FindComponent(this, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void FreeNotification(Component AComponent)
		{
			TComponentHelper.FreeNotification(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveFreeNotification(Component AComponent)
		{
			TComponentHelper.RemoveFreeNotification(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TComponentEnumerator GetEnumerator()
		{
			return TComponentHelper.GetEnumerator(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual Component GetParentComponent()
		{
			// A top-level item answers its menu; any other item its parent item.
			if (parentItem != null && parentItem.ownerMenu != null)
				return parentItem.ownerMenu;
			return parentItem;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual string GetNamePath()
		{
			return TComponentHelper.GetNamePath(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool HasParent()
		{
			return true;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void InsertComponent(Component AComponent)
		{
			TComponentHelper.InsertComponent(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void RemoveComponent(Component AComponent)
		{
			TComponentHelper.RemoveComponent(this, AComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void SetParentComponent(Component Value)
		{
			if (parentItem != null)
				parentItem.Remove(this);
			if (Value is TMenu)
				(Value as TMenu).Items.Add(this);
			else if (Value is TMenuItem)
				(Value as TMenuItem).Add(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetSubComponent(bool IsSubComponent)
		{
			TComponentHelper.SetSubComponent(this, IsSubComponent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual bool UpdateAction(TBasicAction Action)
		{
			return TComponentHelper.UpdateAction(this, Action);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool IsImplementorOf([In][IInterface()]object I)
		{
			return TComponentHelper.IsImplementorOf(this, I);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool ReferenceInterface([In][IInterface()]object I, TOperation Operation)
		{
			return TComponentHelper.ReferenceInterface(this, I, Operation);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void ChangeComponentName(Component Instance, [In]string NewName)
		{
			TComponentHelper.ChangeComponentName(Instance, NewName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void SetComponentParent(Component Instance, Component Parent)
		{
			TComponentHelper.SetComponentParent(Instance, Parent);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void AssignTo(MarshalByRefObject Dest)
		{
			TPersistentHelper.AssignTo(this, Dest);
		}
		void IPersistentComponent.AssignTo(MarshalByRefObject Dest)
		{
			this.AssignTo(Dest);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Assign(MarshalByRefObject Source)
		{
			TPersistentHelper.Assign(this, Source);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual IDesignerNotify GetRootDesigner()
		{
			return TPersistentHelper.GetRootDesigner(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(TMenuItem.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(TMenuItem.MetaClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(TMenuItem.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(TMenuItem.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(TMenuItem.MetaClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(TMenuItem.MetaClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(TMenuItem.MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TMenuItem()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
		}

		/// <summary>Class reference of TMenuItem, registered by Menus.InitializeMenus.</summary>
		[ComVisible(false), CLSCompliant(false)]
		public class MetaClass : ComponentClassType
		{
			public static TMenuItem.MetaClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MetaClass()
			{
				FInstanceTypeHandle = typeof(TMenuItem).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static MetaClass()
			{
				Instance = new TMenuItem.MetaClass();
				RuntimeHelpers.RunClassConstructor(typeof(TMenuItem).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Component AOwner)
			{
				return new TMenuItem(AOwner);
			}
		}
	}
}
