/*
 * Provides the shared menu helpers: converting keyboard shortcuts between packed 16-bit values and
 * display text, removing and extracting '&' hotkey markers, building menus and items from arrays,
 * merging item lists by GroupIndex, and drawing item captions through the theme API. A shortcut
 * keeps the virtual key in its low byte and adds 0x2000 for Shift, 0x4000 for Ctrl and 0x8000 for
 * Alt, and both ShortCut and ShortCutFromMessage use this layout. TextToShortCut parses by asking
 * ShortCutToText for each candidate key and comparing the text, so the two must stay consistent.
 * The static constructor runs InitializeMenus, which creates the shared command-id bitset, popup
 * list and shortcut stack before any member runs.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Text;
using System.Web;
using System.Windows.Forms;

using System.Data.Common;

using Borland.Delphi;

using System.Runtime.InteropServices;

using Borland.Vcl;
using Interop;
using ByteRefModels;
using App.MenuItemTrees;
using Gdi;
using Strings;

namespace Borland.Vcl.Units
{
    public sealed class Menus
    {
        // инициализация типизированных констант
        internal static readonly TMenuItemAutoFlag[] ItemAutoFlags = { TMenuItemAutoFlag.maAutomatic, TMenuItemAutoFlag.maManual };
        internal static readonly TMenuAutoFlag[] AutoFlags = { TMenuAutoFlag.maAutomatic, TMenuAutoFlag.maManual, TMenuAutoFlag.maAutomatic };
        internal static readonly TMenuItemAutoFlag[] DefaultItemAutoFlags = { TMenuItemAutoFlag.maManual, TMenuItemAutoFlag.maAutomatic };
        internal static readonly bool[] FlagTable = { true, false, true };
        // реализация глобальных переменных
        internal static string[] ShortCutNames = 
        { 
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675242)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675300)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675356)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675412)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675472)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675532)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675590)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675648)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675704)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675762)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675820)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675874)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675934)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(675992)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(676048)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(676104)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(676164)),
          Borland.Delphi.Units.System.LoadResStringForType(typeof(Consts), ResourceStrings.ResolveString(676222))
        };
        /// <summary>
        /// Bitset of command ids handed out by AllocateCommandId; a set bit marks an id as taken.
        /// </summary>
        internal static TBits CommandIdBits;
        internal static readonly uint[] LayoutFlagsSet1 = { 0u, 8u };
        internal static readonly uint[] LayoutFlagsSet2 = { 3u, 0u };
        internal static readonly uint[] DrawFlagSet = { 0u, 64u, 32u };
        internal static readonly uint[] ExtraFlags = { 0u, 2048u };
        /// <summary>
        /// Indexed by item.Enabled (0 when disabled, 1 when enabled) to pick the theme state passed
        /// when drawing a popup item caption.
        /// </summary>
        internal static readonly uint[] PopupItemStates = { 3u, 1u };

        /// <summary>
        /// Marks the next caption character as the hotkey; a doubled prefix stands for one literal
        /// character, as StripHotkey and GetHotkey treat it.
        /// </summary>
        public const char cHotkeyPrefix = '&';
        public const char cLineCaption = '-';
        public const String cDialogSuffix = "...";
        public static string ValidMenuHotkeys = ResourceStrings.ResolveString(675166);

        // глобальные переменные
        public static TPopupList PopupList;
        public static TMenuItemStack ShortCutItems;

        /// <summary>
        /// Runs InitializeMenus once per process, so CommandIdBits, PopupList and ShortCutItems
        /// exist before any static member is used.
        /// </summary>
        static Menus()
        {
            InitializeMenus();
        }

        /// <summary>
        /// Returns the VCL control under a screen point: a child found by ControlAtPos if there is
        /// one, else the VCL window itself, or null when no VCL window is at the point.
        /// </summary>
        internal static TControl FindControlAtPoint(TPoint point)
        {
            TControl control = null;
            TWinControl window = Controls.FindVCLWindow(point);
            if (window != null)
            {
                control = window.ControlAtPos(point, false, false, false);
                if (control == null)
                {
                    control = window;
                }
            }
            return control;
        }

        internal static void ThrowMenuError(string message)
        {
            throw new EMenuError(message);
        }

        /// <summary>
        /// Packs a virtual key and shift state into a shortcut, e.g. Key 65 with Ctrl gives 65 +
        /// 0x4000 = 0x4041.
        /// </summary>
        public static TShortCut ShortCut(ushort Key, TShiftState Shift)
        {
            TShortCut result = 0;
            // A key whose high byte is nonzero would collide with the modifier bits, so such keys
            // yield 0 and the shift state is ignored.
            if ((byte)(Key >> 8) == 0)
            {
                result = (TShortCut)Key;
                if ((Shift & TShiftState.ssShift) != 0)
                {
                    result = (TShortCut)((ushort)result + 0x2000);
                }
                if ((Shift & TShiftState.ssCtrl) != 0)
                {
                    result = (TShortCut)((ushort)result + 0x4000);
                }
                if ((Shift & TShiftState.ssAlt) != 0)
                {
                    result = (TShortCut)((ushort)result + 0x8000);
                }
            }
            return result;
        }

        /// <summary>
        /// Asks Windows for a localized key name: MapVirtualKey with mode 0 gives the scan code,
        /// and shifting it left 16 places it where GetKeyNameText expects it in an lParam-style
        /// value.
        /// </summary>
        internal static string ShortCutKeyName(TShortCut shortCut)
        {
            string result = "";
            int scanCode = (int)NativeMethods.MapVirtualKey((byte)(ushort)shortCut, 0u) << 16;
            // A zero scan code means the key has no mapping, so the result stays empty and
            // ShortCutToText then returns empty as well.
            if (scanCode != 0)
            {
                StringBuilder buffer = new StringBuilder(256);
                NativeMethods.GetKeyNameText(scanCode, buffer, buffer.Capacity);
                result = buffer.ToString();
            }
            return result;
        }

        /// <summary>
        /// Builds display text as modifier names in the fixed order Shift, Ctrl, Alt followed by
        /// the key name; only the low byte picks the key name.
        /// </summary>
        public static string ShortCutToText(TShortCut ShortCut)
        {
            byte key = (byte)(ushort)ShortCut;
            string name;
            if (key == 8 || key == 9)
            {
                // Virtual keys 8 and 9 use ShortCutNames entries 0 and 1; keys 13 and 27 use
                // entries 3 and 2.
                name = ShortCutNames[key - 8];
            }
            else if (key == 13)
            {
                name = ShortCutNames[3];
            }
            else if (key == 27)
            {
                name = ShortCutNames[2];
            }
            else if (key >= 32 && key <= 40)
            {
                // Keys 32 to 40 map in order onto entries 4 to 12, e.g. key 37 gives 4 + 37 - 32 =
                // entry 9.
                name = ShortCutNames[4 + key - 32];
            }
            else if (key == 45 || key == 46)
            {
                // Keys 45 and 46 map onto entries 13 and 14.
                name = ShortCutNames[13 + key - 45];
            }
            else if (key >= 48 && key <= 57)
            {
                name = Borland.Delphi.Units.System.CharToString((char)key);
            }
            else if (key >= 65 && key <= 90)
            {
                name = Borland.Delphi.Units.System.CharToString((char)key);
            }
            else if (key >= 96 && key <= 105)
            {
                // Numeric keypad keys 96 to 105 are shown as the digits '0' to '9', e.g. 99 - 96 +
                // 48 = 51, the character '3'.
                name = Borland.Delphi.Units.System.CharToString((char)(key - 96 + 48));
            }
            else if (key >= 112 && key <= 135)
            {
                // Function keys 112 to 135 get a resource prefix and the number key - 111, so key
                // 112 gives 1 and key 135 gives 24.
                name = ResourceStrings.ResolveString(676278) + Convert.ToString(key - 111);
            }
            else
            {
                // Every other key falls back to the name Windows reports, which may be empty.
                name = ShortCutKeyName(ShortCut);
            }

            string result = "";
            // When the key has no name, the whole result is empty and the modifiers are not shown
            // either.
            if (Borland.Delphi.Units.System.CompareStrings(name, "") != 0)
            {
                if ((ShortCut & (TShortCut)0x2000) != 0)
                {
                    result += ShortCutNames[15];
                }
                if ((ShortCut & (TShortCut)0x4000) != 0)
                {
                    result += ShortCutNames[16];
                }
                if ((ShortCut & (TShortCut)0x8000) != 0)
                {
                    result += ShortCutNames[17];
                }
                result += name;
            }
            return result;
        }

        /// <summary>
        /// Removes prefix from the start of text, compared without regard to case, and reports
        /// whether it did; text is left unchanged when it doesn't match.
        /// </summary>
        internal static bool TryConsumePrefix(ref string text, string prefix)
        {
            bool result = false;
            // The length check runs first so StartsText never compares a prefix longer than the
            // text.
            if ((text?.Length ?? 0) >= (prefix?.Length ?? 0) && StrUtils.StartsText(prefix, text))
            {
                result = true;
                // DeleteFromString counts from 1, so this removes exactly the prefix characters at
                // the front.
                Borland.Delphi.Units.System.DeleteFromString(ref text, 1, prefix?.Length ?? 0);
            }
            return result;
        }

        /// <summary>
        /// Parses text produced by ShortCutToText; returns 0 when the remaining key text is empty
        /// or matches no key, and any modifiers read are then discarded.
        /// </summary>
        public static TShortCut TextToShortCut(string Text)
        {
            TShortCut result = 0;
            TShortCut modifiers = 0;
            // Modifier prefixes may appear in any order and repeat; the loop strips them until
            // none matches, ORing in their bits.
            while (true)
            {
                if (TryConsumePrefix(ref Text, ShortCutNames[15]))
                {
                    modifiers |= (TShortCut)0x2000;
                }
                else if (TryConsumePrefix(ref Text, ResourceStrings.ResolveString(676284)))
                {
                    // Ctrl is accepted under two spellings, this resource string and
                    // ShortCutNames[16], and both set 0x4000.
                    modifiers |= (TShortCut)0x4000;
                }
                else if (TryConsumePrefix(ref Text, ShortCutNames[16]))
                {
                    modifiers |= (TShortCut)0x4000;
                }
                else if (TryConsumePrefix(ref Text, ShortCutNames[17]))
                {
                    modifiers |= (TShortCut)0x8000;
                }
                else
                {
                    break;
                }
            }
            if (Borland.Delphi.Units.System.CompareStrings(Text, "") != 0)
            {
                // Brute-force search: each key code from 8 up to 597 is rendered with
                // ShortCutToText and compared without regard to case, and the first match, the
                // lowest code, wins.
                TShortCut key = (TShortCut)8;
                do
                {
                    if (SysUtils.WideCompareText(Text, ShortCutToText(key)) == 0)
                    {
                        result = key | modifiers;
                        break;
                    }
                    key = (TShortCut)((ushort)key + 1);
                } while (key != (TShortCut)598);
            }
            return result;
        }

        /// <summary>
        /// Hands out the lowest free command id and marks it taken in CommandIdBits; ids are not
        /// released here.
        /// </summary>
        internal static ushort AllocateCommandId()
        {
            ushort id = (ushort)CommandIdBits.OpenBit();
            CommandIdBits[id] = true;
            return id;
        }

        /// <summary>
        /// Visits items of menu from index onward while their GroupIndex is at most holder.Kind,
        /// calling holder.Reference on each; stops early once it returns true. index is advanced
        /// past every visited item, so the caller resumes after them.
        /// </summary>
        internal static bool InvokeGroupItems(ref ByteRefHolder holder, ref int index, TMenuItem menu, MenuItemPredicate predicate)
        {
            bool done = false;
            if (menu != null)
            {
                while (!done && index < menu.Count)
                {
                    TMenuItem item = menu[index];
                    if (item.GroupIndex > holder.Kind)
                    {
                        break;
                    }
                    done = holder.Reference(item);
                    index = index + 1;
                }
            }
            return done;
        }

        /// <summary>
        /// Walks two item lists together by GroupIndex, visiting one group at a time from whichever
        /// list's current item has the lower group, and stops as soon as the predicate returns
        /// true.
        /// </summary>
        internal static void MergeMenuGroups(MenuItemPredicate predicate, TMenuItem first, TMenuItem second)
        {
            ByteRefHolder holder = new ByteRefHolder();
            holder.Reference = predicate;
            int firstIndex = 0;
            int secondIndex = 0;
            int firstCount = 0;
            int secondCount = 0;
            if (first != null)
            {
                firstCount = first.Count;
            }
            if (second != null)
            {
                secondCount = second.Count;
            }
            bool done = false;
            // A null list counts as empty because its count stays 0.
            while (!done && (firstIndex < firstCount || secondIndex < secondCount))
            {
                // 255 stands for an exhausted list, so the other list's group always compares
                // lower or equal.
                holder.Kind = 255;
                byte secondGroup = 255;
                if (firstIndex < firstCount)
                {
                    holder.Kind = first[firstIndex].GroupIndex;
                }
                if (secondIndex < secondCount)
                {
                    secondGroup = second[secondIndex].GroupIndex;
                }
                // On a tie the first list's group is visited, e.g. first groups [0,2] and second
                // [1,2] visit first[0], then second[0], then first[1], and second[1] is skipped.
                if (holder.Kind <= secondGroup)
                {
                    done = InvokeGroupItems(ref holder, ref firstIndex, first, holder.Reference);
                }
                else
                {
                    holder.Kind = secondGroup;
                    done = InvokeGroupItems(ref holder, ref secondIndex, second, holder.Reference);
                }
                // Both lists skip every item in the group just handled, so a group present in both
                // lists is taken from one list only.
                while (firstIndex < firstCount && first[firstIndex].GroupIndex <= holder.Kind)
                {
                    firstIndex++;
                }
                while (secondIndex < secondCount && second[secondIndex].GroupIndex <= holder.Kind)
                {
                    secondIndex++;
                }
            }
        }

        /// <summary>
        /// Draws or, with the calc-rect flag, measures a menu item caption through DrawThemeTextEx,
        /// using the canvas font color and the item's enabled state.
        /// </summary>
        internal static void DrawMenuItemCaption(TMenuItem item, TCanvas canvas, string caption, ref TRect rect, bool selected, int flags)
        {
            const int DtLeft = 0;
            const int DtRight = 2;
            const int DtCalcRect = 1024;
            const int DtRtlReading = 131072;
            const int MenuPopupItemPart = 14;
            const int TextColorProperty = 3803;

            DTTOPTS options = default(DTTOPTS);
            options.dwSize = (uint)Marshal.SizeOf(typeof(DTTOPTS));
            options.dwFlags = 8193u;
            // In measure mode the theme options get an extra flag so the call reports the text
            // size instead of drawing.
            if ((flags & DtCalcRect) == DtCalcRect)
            {
                options.dwFlags = options.dwFlags | 512u;
            }
            uint themeColor;
            MarginsLoader.GetThemeColorChecked(Themes.ThemeServices()[TThemedElement.teMenu], MenuPopupItemPart, (int)PopupItemStates[item.Enabled ? 1 : 0], TextColorProperty, out themeColor);
            options.crText = (uint)Graphics.ColorToRGB(canvas.Font.Color);
            TMenu menu = item.GetParentMenu();
            if (menu?.IsRightToLeft() == true)
            {
                if ((flags & DtLeft) == DtLeft)
                {
                    flags = (flags & ~DtLeft) | DtRight;
                }
                else if ((flags & DtRight) == DtRight)
                {
                    flags = (flags & ~DtRight) | DtLeft;
                }
                // For right-to-left menus the text is also drawn with right-to-left reading order.
                flags |= DtRtlReading;
            }
            string text = caption;
            if ((flags & DtCalcRect) != 0)
            {
                // An empty caption, or one that is only the hotkey prefix, is measured with extra
                // resource text appended so the measured size is not empty.
                if (Borland.Delphi.Units.System.CompareStrings(text, "") == 0 || text[0] == cHotkeyPrefix && (text.Length == 1 || text[1] == '\0'))
                {
                    text += ResourceStrings.ResolveString(676290);
                }
            }
            // A clear brush keeps the text from painting its own background over what the caller
            // has drawn.
            canvas.Brush.Style = TBrushStyle.bsClear;
            // The default item is shown in bold; the bold style is set on the canvas font and is
            // not reset here.
            if (item.Default)
            {
                canvas.Font.Style = canvas.Font.Style | TFontStyles.fsBold;
            }
            MarginsLoader.DrawThemeTextExChecked(Themes.ThemeServices()[TThemedElement.teMenu], canvas.Handle, MenuPopupItemPart, (int)PopupItemStates[item.Enabled ? 1 : 0], text, text?.Length ?? 0, (uint)flags, ref rect, ref options);
        }

        /// <summary>
        /// Recursive visitor: merges the item's Merged list with its own children through
        /// MergeMenuGroups, visiting each child with this same method, then notifies the item
        /// through SubItemChanged.
        /// </summary>
        internal static bool VisitMenuItem(TMenuItem item)
        {
            MergeMenuGroups(new MenuItemPredicate(VisitMenuItem), item.Merged, item);
            item.SubItemChanged(item, item, true);
            // Always returns false so MergeMenuGroups never stops early and the whole tree is
            // walked.
            return false;
        }

        /// <summary>
        /// Builds a shortcut from a key message: the char code's low byte plus modifier bits read
        /// from the current key state; a zero char code gives 0 with no modifiers.
        /// </summary>
        public static TShortCut ShortCutFromMessage(TWMKey Message)
        {
            TShortCut result = (TShortCut)(byte)Message.CharCode;
            if (result != 0)
            {
                // GetKeyState returns a negative value while the key is held; 16 and 17 are the
                // Shift and Control virtual keys.
                if (NativeMethods.GetKeyState(16) < 0)
                {
                    result = (TShortCut)((ushort)result + 0x2000);
                }
                if (NativeMethods.GetKeyState(17) < 0)
                {
                    result = (TShortCut)((ushort)result + 0x4000);
                }
                // Bit 29 of the key message data is the context code, which is set when Alt is
                // held.
                if (THandleHelper.op_BitwiseAnd(Message.KeyData, 0x20000000L) != 0L)
                {
                    result = (TShortCut)((ushort)result + 0x8000);
                }
            }
            return result;
        }

        /// <summary>
        /// Compares two arrays byte by byte; a null array counts as length 0, so two nulls, or null
        /// and an empty array, are equal.
        /// </summary>
        internal static bool BytesEqual(byte[] first, byte[] second)
        {
            int length = first != null ? first.Length : 0;
            if (length != (second != null ? second.Length : 0))
            {
                return false;
            }
            for (int i = 0; i < length; i++)
            {
                if (first[i] != second[i])
                {
                    return false;
                }
            }
            return true;
        }

        /// <summary>
        /// Depth-first over an item and its children: each item that has no owner is inserted into
        /// the menu owner's component list, so the owner takes ownership of the whole tree.
        /// </summary>
        internal static void RegisterMenuItemTree(ref MenuHolder holder, TMenuItem item)
        {
            if (TComponentHelper.get_Owner(item) == null)
            {
                TComponentHelper.InsertComponent(TComponentHelper.get_Owner(holder.Menu), item);
            }
            for (int i = 0; i < item.Count; i++)
            {
                RegisterMenuItemTree(ref holder, item[i]);
            }
        }

        /// <summary>
        /// Registers each item tree under the menu's owner before adding it to the root item, in
        /// array order; a null array adds nothing.
        /// </summary>
        internal static void AddMenuItems(TMenu menu, params TMenuItem[] Items)
        {
            MenuHolder holder = new MenuHolder();
            holder.Menu = menu;
            int count = Items != null ? Items.Length : 0;
            for (int i = 0; i < count; i++)
            {
                RegisterMenuItemTree(ref holder, Items[i]);
                holder.Menu.rootItem.Add(Items[i]);
            }
        }

        /// <summary>
        /// Creates a main menu owned by Owner, names it and adds the items under its root.
        /// </summary>
        public static TMainMenu NewMenu(System.ComponentModel.Component Owner, string AName, params TMenuItem[] Items)
        {
            TMainMenu menu = new TMainMenu(Owner);
            menu.Name = AName;
            AddMenuItems(menu, Items);
            return menu;
        }

        /// <summary>
        /// Creates a popup menu with the given alignment and auto-popup setting, then adds the
        /// items under its root like NewMenu.
        /// </summary>
        public static TPopupMenu NewPopupMenu(System.ComponentModel.Component Owner, string AName, TPopupAlignment Alignment, bool AutoPopup, params TMenuItem[] Items)
        {
            TPopupMenu menu = new TPopupMenu(Owner);
            menu.Name = AName;
            menu.AutoPopup = AutoPopup;
            menu.Alignment = Alignment;
            AddMenuItems(menu, Items);
            return menu;
        }

        /// <summary>
        /// Builds an unowned item holding Items as children; ownership is only assigned later, e.g.
        /// by AddMenuItems through RegisterMenuItemTree.
        /// </summary>
        public static TMenuItem NewSubMenu(string ACaption, THelpContext hCtx, string AName, TMenuItem[] Items, bool AEnabled = true)
        {
            TMenuItem item = new TMenuItem(null);
            int count = Items != null ? Items.Length : 0;
            for (int i = 0; i < count; i++)
            {
                item.Add(Items[i]);
            }
            item.Caption = ACaption;
            item.HelpContext = hCtx;
            item.Name = AName;
            item.Enabled = AEnabled;
            return item;
        }

        /// <summary>
        /// Builds an unowned item with caption, shortcut, click handler, help context, check and
        /// enable state, and name.
        /// </summary>
        public static TMenuItem NewItem(string ACaption, TShortCut AShortCut, bool AChecked, bool AEnabled, TNotifyEvent AOnClick, THelpContext hCtx, string AName)
        {
            TMenuItem item = new TMenuItem(null);
            item.Caption = ACaption;
            item.ShortCut = AShortCut;
            item.set_OnClick(AOnClick);
            item.HelpContext = hCtx;
            item.Checked = AChecked;
            item.Enabled = AEnabled;
            item.Name = AName;
            return item;
        }

        /// <summary>
        /// Builds an unowned item whose caption comes from a resource string.
        /// </summary>
        public static TMenuItem NewLine()
        {
            TMenuItem item = new TMenuItem(null);
            item.Caption = ResourceStrings.ResolveString(676296);
            return item;
        }

        /// <summary>
        /// Sets the canvas colors for the item's state, then hands drawing to AdvancedDrawItem with
        /// a flag telling whether the item sits on a main menu bar.
        /// </summary>
        public static void DrawMenuItem(TMenuItem MenuItem, TCanvas ACanvas, TRect ARect, TOwnerDrawState State)
        {
            // Flat-menu colors apply on Windows versions above 4.0, e.g. 5.1 gives true and 4.0
            // gives false.
            bool flatMenus = SysUtils.Win32MajorVersion > 4 || (SysUtils.Win32MajorVersion == 4 && SysUtils.Win32MinorVersion > 0);
            bool topLevel = MenuItem.GetParentComponent() is TMainMenu;
            // On flat menus a selected top-level item keeps the normal menu colors instead of the
            // highlight colors.
            if ((State & TOwnerDrawState.odSelected) != 0 && (!topLevel || !flatMenus))
            {
                ACanvas.Brush.Color = TColor.clHighlight;
                ACanvas.Font.Color = TColor.clHighlightText;
            }
            else if (flatMenus && (State & TOwnerDrawState.odInactive) != 0)
            {
                // Inactive items on flat menus use gray text on the menu background.
                ACanvas.Brush.Color = Borland.Vcl.Units.Graphics.clMenu;
                ACanvas.Font.Color = Borland.Vcl.Units.Graphics.clGrayText;
            }
            else
            {
                ACanvas.Brush.Color = Borland.Vcl.Units.Graphics.clMenu;
                ACanvas.Font.Color = Borland.Vcl.Units.Graphics.clMenuText;
            }
            MenuItem.AdvancedDrawItem(ACanvas, ARect, State, topLevel);
        }

        /// <summary>
        /// Removes hotkey markers: "&amp;File" becomes "File", and "&amp;&amp;Save" becomes
        /// "&amp;Save" because the character after a removed prefix is skipped.
        /// </summary>
        public static string StripHotkey(string Text)
        {
            string result = Text;
            int index = 1;
            // Indexes count from 1, and the length is re-read each pass because deletions shorten
            // the string.
            while (index <= (result?.Length ?? 0))
            {
                if (result[index - 1] == cHotkeyPrefix)
                {
                    // On Far East locales a "(&X)" group is removed whole, e.g. "Open(&O)" has '&'
                    // at 6 with '(' at 5 and ')' at 7, and deleting 4 characters from 5 leaves
                    // "Open".
                    if (SysUtils.SysLocale.FarEast && index > 1 && (result?.Length ?? 0) - index >= 2 && result[index - 2] == '(' && result[index + 1] == ')')
                    {
                        Borland.Delphi.Units.System.DeleteFromString(ref result, index - 1, 4);
                    }
                    else
                    {
                        Borland.Delphi.Units.System.DeleteFromString(ref result, index, 1);
                    }
                }
                // Also steps past the character following a removed '&', which is how "&&" keeps
                // one '&'.
                index++;
            }
            return result;
        }

        /// <summary>
        /// Returns the character after the last single '&amp;' as a one-character string, e.g.
        /// "&amp;File" gives "F"; "A&amp;&amp;B" and a trailing '&amp;' give an empty string.
        /// </summary>
        public static string GetHotkey(string Text)
        {
            string result = "";
            int length = Text?.Length ?? 0;
            for (int index = 1; index <= length; index++)
            {
                // The second condition keeps a trailing '&' from reading past the end.
                if (Text[index - 1] == cHotkeyPrefix && length - index >= 1)
                {
                    index++;
                    // Stepping over the next character makes "&&" an escaped literal, never a
                    // hotkey.
                    if (Text[index - 1] != cHotkeyPrefix)
                    {
                        result = Borland.Delphi.Units.System.CharToString(Text[index - 1]);
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Captions match when they are equal without regard to case after hotkey markers are
        /// removed, e.g. "&amp;File" and "file".
        /// </summary>
        public static bool SameCaption(string Text1, string Text2)
        {
            string caption1 = StripHotkey(Text1);
            string caption2 = StripHotkey(Text2);
            return SysUtils.WideCompareText(caption1, caption2) == 0;
        }

        /// <summary>
        /// Registers the TMenuItem class with Classes and creates the shared state; calling it
        /// again replaces CommandIdBits, PopupList and ShortCutItems with empty instances.
        /// </summary>
        public static void InitializeMenus()
        {
            Classes.RegisterClass(TMenuItem.MetaClass.Instance);
            CommandIdBits = new TBits();
            PopupList = new TPopupList();
            ShortCutItems = new TMenuItemStack();
        }
    }
}
