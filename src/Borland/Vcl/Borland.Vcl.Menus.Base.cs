namespace Borland.Vcl {
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using System.Runtime.CompilerServices;

    public partial class TMenu : Component {
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TMenu() {
            // Runs the Menus static constructor first, so its tables such as AutoFlags exist
            // before any TMenu code uses them.
            RuntimeHelpers.RunClassConstructor(typeof(Menus).TypeHandle);
        }


        /// <summary>
        /// Outcome of one shortcut attempt. Disabled stops; Clicked is done; ShortCutMoved means a
        /// click gave the shortcut to another item; ShortCutFreed means no item owns it any more.
        /// </summary>
        private enum ShortCutSearchResult {

            Disabled,

            Clicked,

            ShortCutMoved,

            ShortCutFreed,

        }

        /// <summary>
        /// Class reference for TMenu. CreateInstance builds a TMenu for the given owner.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class MenuClassInfo : ComponentClassType {
            public static MenuClassInfo Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public MenuClassInfo() {
                FInstanceTypeHandle = typeof(TMenu).TypeHandle;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static MenuClassInfo() {
                Instance = new MenuClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(TMenu).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual object CreateInstance(Component AOwner) {
                object instance = new TMenu(AOwner);
                return instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            protected internal virtual void UpdateRegistry(bool Register, [In] string ClassID, [In] string ProgID) {
                TComponentHelper.UpdateRegistry(this, Register, ClassID, ProgID);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static TMenuItem GetAncestorItem(TMenuItem item, int level) {
            TMenuItem current = item;
            while (level > 0 && current != null) {
                current = current.Parent;
                level -= 1;
            }

            return current;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static ShortCutSearchResult ExecuteShortCut([In] TMenu menu, [In] ref ShortcutBindings.ShortcutBinding binding, ref TMenuItem item, int level) {
            ShortCutSearchResult result = ShortCutSearchResult.Clicked;
            TMenuItem parent = item.Parent;
            if (parent != null) {
                result = ExecuteShortCut(menu, ref binding, ref parent, level + 1);
            }

            // A disabled ancestor or a shortcut that no item owns stops the whole chain.
            if (result == ShortCutSearchResult.Disabled || result == ShortCutSearchResult.ShortCutFreed) {
                return result;
            }

            if (result == ShortCutSearchResult.ShortCutMoved) {
                // After a move, the item owning the shortcut is looked up again, and its ancestor
                // at this level replaces item. A different parent passes ShortCutMoved back up so
                // IsShortCut retries.
                if (binding.Action.MenuItem == null || binding.Action.MenuItem.ShortCut != binding.Shortcut) {
                    binding.Action.MenuItem = menu.FindItem((ushort)(binding.Shortcut), TFindItemKind.fkShortCut);
                    if (binding.Action.MenuItem == null) {
                        return ShortCutSearchResult.ShortCutFreed;
                    }
                }

                item = GetAncestorItem(binding.Action.MenuItem, level);
                if (item == null || !object.Equals(item.Parent, parent)) {
                    return result;
                }

                // At the shortcut item itself the move is absorbed and the new owner is clicked.
                if (level == 0) {
                    result = ShortCutSearchResult.Clicked;
                }
            }

            if (item.Enabled) {
                try {
                    if ((TComponentHelper.get_ComponentState(menu) & TComponentState.csDesigning) == 0) {
                        item.InitiateActions();
                    }

                    item.Click();
                    // A click that leaves the shortcut on another item reports ShortCutMoved.
                    if (binding.Action.MenuItem == null || !object.Equals(item, binding.Action.MenuItem) && binding.Action.MenuItem.ShortCut != binding.Shortcut) {
                        result = ShortCutSearchResult.ShortCutMoved;
                    }
                } catch (Exception ex) {
                    object exceptionObject = ex;
                    Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                    Forms.Application.HandleException(menu);
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
            } else {
                result = ShortCutSearchResult.Disabled;
            }

            return result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsAccelMatch([In] TMenu menu, [THandle] IntPtr Menu, ushort state, int index, char key) {
            TMenuItem item = null;
            if ((state & 16) != 0) {
                Menu = Interop.NativeMethods.GetSubMenu(Menu, index);
                item = menu.FindItem((int)(Menu), TFindItemKind.fkHandle);
            } else {
                uint commandId = Interop.NativeMethods.GetMenuItemID(Menu, index);
                // uint.MaxValue means the position has no command id.
                if (commandId != uint.MaxValue) {
                    item = menu.FindItem((int)commandId, TFindItemKind.fkCommand);
                }
            }

            bool matches;
            if (item != null) {
                matches = Forms.IsAccel(key, item.Caption);
            } else {
                matches = false;
            }

            return matches;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool IsFirstLetterMatch([In] TMenu menu, [THandle] IntPtr Menu, ushort state, int index, char key) {
            TMenuItem item;
            if ((state & 16) != 0) {
                Menu = Interop.NativeMethods.GetSubMenu(Menu, index);
                item = menu.FindItem((int)(Menu), TFindItemKind.fkHandle);
            } else {
                item = menu.FindItem((int)(Menu), TFindItemKind.fkHandle);
                if (item != null && index < item.Count) {
                    item = item[index];
                }
            }

            bool noHotkey, matches;
            // A case-insensitive first-letter test. Only captions without a hotkey count, and an
            // empty caption never matches.
            if (item != null && Borland.Delphi.Units.System.CompareStrings(item.Caption, "") != 0) {
                int comparison;

                string firstLetter = Borland.Delphi.Units.System.CharToString(item.Caption[0]);
                comparison = SysUtils.WideCompareText(firstLetter, Borland.Delphi.Units.System.CharToString(key));

                if (comparison == 0) {
                    noHotkey = Borland.Delphi.Units.System.CompareStrings(Menus.GetHotkey(item.Caption), "") == 0;
                } else {
                    noHotkey = false;
                }

                matches = noHotkey;
            } else {
                matches = false;
            }

            return matches;
        }
    }
}
