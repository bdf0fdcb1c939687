/*
 * Provides a form's main menu bar on top of TMenu, plus helper types for searching menu items,
 * building shared OLE menus, Win32 menu item data and menu flag tables. A TMainMenu can hold an
 * OLE menu handle, which GetHandle returns in place of the base handle while it is nonzero.
 * Setting that handle, changing AutoMerge, or a MenuChanged call with a null Source sends message
 * 45077 to the window in windowHandleValue, and MenuChanged also redraws the menu bar when
 * RefreshMenuState asks for it. PopulateOle2Menu zeroes Widths, then hands
 * MenuGroupBuilder.CountGroupItems to Menus.MergeMenuGroups as a per-item callback that appends
 * matching items to the shared menu and counts them. MenuItemFinder keeps its search criteria and
 * result in fields, so one instance carries state through a recursive walk of an item tree.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.ComponentModel;
using System.Reflection;


namespace Borland.Vcl
{
     [Borland.Delphi.TUnitName("Borland.Vcl.Menus")]
      public class TMainMenu : TMenu
     {
          /// <summary>
          /// While nonzero, this replaces the base menu handle in GetHandle. SetOle2MenuHandle
          /// stores it and rebuilds the menu.
          /// </summary>
          internal IntPtr OleMenuHandle;
          /// <summary>
          /// Backing field for AutoMerge. It is written only through SetAutoMerge, which sends
          /// message 45077 on a real change.
          /// </summary>
          internal bool autoMerge;
          /// <summary>
          /// Class-reference object for TMainMenu. Its parent is TMenu.MenuClassInfo.Instance, and
          /// its CreateInstance builds a TMainMenu for a given owner.
          /// </summary>
          [ComVisible(false)]
          [CLSCompliant(false)]
          public class ClassDescriptor : TMenu.MenuClassInfo
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               public ClassDescriptor()
               {
                    base.FInstanceTypeHandle = typeof(Borland.Vcl.TMainMenu).TypeHandle;
                    base.FClassParent = Borland.Vcl.TMenu.MenuClassInfo.Instance;
               }
               public static ClassDescriptor Instance180;
               [MethodImpl(MethodImplOptions.NoInlining)]
               static ClassDescriptor()
               {
                    Instance180 = new ClassDescriptor();
                    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TMainMenu).TypeHandle);
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               public override object CreateInstance(System.ComponentModel.Component AOwner)
               {
                    object RetVal;
                    RetVal = new Borland.Vcl.TMainMenu(AOwner);
                    return RetVal;
               }
          }

          /// <summary>
          /// Calls MenuChanged with a null Source, so the whole menu is refreshed. With a window
          /// handle present, message 45077 is sent once inside MenuChanged and once more here. With
          /// no handle, only the base MenuChanged runs.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          internal void RebuildOleMenu()
          {
               MenuChanged(null, null, false);
               if (windowHandleValue != IntPtr.Zero)
               {
                    Interop.NativeMethods.SendMessage(windowHandleValue, 45077, new IntPtr(0L), new IntPtr(0L));
               }
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          internal void SetAutoMerge(bool value)
          {
               // Comparing first means that assigning the current value sends no message.
               if (autoMerge != value)
               {
                    autoMerge = value;
                    // With no window yet, only the field changes. The window learns the value
                    // whenever it next gets message 45077 or reads the menu.
                    if (windowHandleValue != IntPtr.Zero)
                    {
                         Interop.NativeMethods.SendMessage(windowHandleValue, 45077, new IntPtr(0L), new IntPtr(0L));
                    }
               }
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          protected internal override void MenuChanged(object Sender, Borland.Vcl.TMenuItem Source, bool Rebuild)
          {
               // Without a window handle no native call is made, but base.MenuChanged below still
               // runs.
               if (windowHandleValue != IntPtr.Zero)
               {
                    bool redrawNeeded;
                    // RefreshMenuState runs on every change while a window exists. Its result
                    // alone decides whether DrawMenuBar is called.
                    redrawNeeded = RefreshMenuState();
                    // A null Source, as RebuildOleMenu passes, sends message 45077. A change
                    // reported by a single item does not.
                    if (Source == null)
                    {
                         Interop.NativeMethods.SendMessage(windowHandleValue, 45077, new IntPtr(0L), new IntPtr(0L));
                    }

                    if (redrawNeeded)
                    {
                         Interop.NativeMethods.DrawMenuBar(windowHandleValue);
                    }

               }

               // The base notification runs in every case, after any native message or redraw.
               base.MenuChanged(Sender, Source, Rebuild);
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          [return: THandle]
          protected internal override IntPtr GetHandle()
          {

               IntPtr RetVal;
               // An OLE handle wins over the menu's own handle. Calling SetOle2MenuHandle with
               // IntPtr.Zero makes this fall back to base.GetHandle again.
               if (OleMenuHandle != IntPtr.Zero)
               {
                    RetVal = OleMenuHandle;
               }
               else
               {
                    RetVal = base.GetHandle();
               }
               return RetVal;
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public void Merge(Borland.Vcl.TMainMenu Menu)
          {
               // A null Menu passes null to rootItem.MergeWith, the same call Unmerge makes.
               if (Menu != null)
               {
                    rootItem.MergeWith(Menu.rootItem);
               }
               else
               {
                    rootItem.MergeWith(null);
               }
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public void Unmerge(Borland.Vcl.TMainMenu Menu)
          {
               // Acts only when rootItem.mergedItem equals Menu.rootItem. A null Menu or any other
               // menu leaves things as they are.
               if (Menu != null && object.Equals(rootItem.mergedItem, Menu.rootItem))
               {
                    rootItem.MergeWith(null);
               }
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public void PopulateOle2Menu([THandle] IntPtr SharedMenu, [In] int[] Groups, ref int[] Widths)
          {
               int k;
               int i;
               int j;
               k = 0;
               // The last index is Length - 1, or -1 for a null array, so a null or empty Widths
               // skips the reset loop.
               if (Widths != null)
               {
                    i = Widths.Length - 1;
               }
               else
               {
                    i = -1;
               }
               j = k;
               if (i >= j)
               {
                    // Turns i into an exclusive bound, so the do-while runs j from 0 to the last
                    // index. The check above keeps it from running on an empty range.
                    i = i + 1;
                    do
                    {
                         Widths[j] = 0;
                         j = j + 1;
                    }
                    while (j != i);
               }
               MenuGroups.MenuGroupBuilder builder;
               // The builder carries the shared handle, group list, width array and text direction
               // into the callback, which gets only the item as its argument.
               builder = new MenuGroups.MenuGroupBuilder();
               builder.SharedMenuHandle = SharedMenu;
               builder.Groups = Groups;
               builder.Widths = Widths;
               // The direction is read once here and applies to every item appended during this
               // call.
               builder.RightToLeft = IsRightToLeft();
               // CountGroupItems returns false for every item it is given.
               Borland.Vcl.Units.Menus.MergeMenuGroups(new global::MenuItemPredicate(builder.CountGroupItems), Items.mergedItem, Items);
               // Writes the builder's array back through the ref parameter, so the caller's
               // variable ends up holding the counted widths.
               Widths = builder.Widths;
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public void GetOle2AcceleratorTable([THandle] ref IntPtr AccelTable, ref int AccelCount, [In] params int[] Groups)
          {
               OleAccelerators.MenuAcceleratorTable acceleratorTable;
               acceleratorTable = new OleAccelerators.MenuAcceleratorTable();
               acceleratorTable.GroupIndexes = Groups;
               acceleratorTable.CollectAccelerators(Items);
               AccelCount = acceleratorTable.AcceleratorCount;
               AccelTable = acceleratorTable.AcceleratorHandle;
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          public void SetOle2MenuHandle([THandle] IntPtr Handle)
          {
               OleMenuHandle = Handle;
               RebuildOleMenu();
          }

          [MethodImpl(MethodImplOptions.NoInlining)]
          static TMainMenu()
          {
               RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public TMainMenu(System.ComponentModel.Component AOwner)
               : base(AOwner)
          {
          }
          /// <summary>
          /// This property and the ones below it only forward to TMenu. They are redeclared with
          /// new to carry Browsable(true) and DefaultValue for designers, with no change in
          /// behaviour.
          /// </summary>
          [DefaultValue((short)0)]
          [Browsable(true)]
          public new TMenuAutoFlag AutoHotkeys
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               get
               {
                    return base.AutoHotkeys;
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               [param: In]
               set
               {
                    base.AutoHotkeys = value;
               }
          }
          [DefaultValue((short)0)]
          [Browsable(true)]
          public new TMenuAutoFlag AutoLineReduction
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               get
               {
                    return base.AutoLineReduction;
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               [param: In]
               set
               {
                    base.AutoLineReduction = value;
               }
          }
          [Browsable(true)]
          [DefaultValue((short)0)]
          public bool AutoMerge
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               get
               {
                    return autoMerge;
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               set
               {
                    SetAutoMerge(value);
               }
          }
          [Browsable(true)]
          public new TBiDiMode BiDiMode
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               get
               {
                    return base.BiDiMode;
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               set
               {
                    base.BiDiMode = value;
               }
          }
          /// <summary>
          /// Forwards to the base method that decides whether BiDiMode is persisted.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public new bool stored_BiDiMode()
          {
               return base.stored_BiDiMode();
          }
          [Browsable(true)]
          public new Borland.Vcl.TCustomImageList Images
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               get
               {
                    return base.Images;
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               set
               {
                    base.Images = value;
               }
          }
          [DefaultValue((short)0)]
          [Browsable(true)]
          public new bool OwnerDraw
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               get
               {
                    return base.OwnerDraw;
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               set
               {
                    base.OwnerDraw = value;
               }
          }
          [DefaultValue((short)-1)]
          [Browsable(true)]
          public new bool ParentBiDiMode
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               get
               {
                    return base.ParentBiDiMode;
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               set
               {
                    base.ParentBiDiMode = value;
               }
          }
          /// <summary>
          /// Adds and removes handlers on the base OnChange. Synchronized makes each accessor lock
          /// on this instance.
          /// </summary>
          public new event TMenuChangeEvent OnChange
          {
               [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
               add
               {
                    base.OnChange += value;
               }
               [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
               remove
               {
                    base.OnChange -= value;
               }
          }
          /// <summary>
          /// Accessor pair that forwards the OnChange delegate to the base class, under the same
          /// instance lock as the event accessors.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
          public new TMenuChangeEvent get_OnChange()
          {
               TMenuChangeEvent RetVal;
               RetVal = base.get_OnChange();
               return RetVal;
          }
          [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
          public new void set_OnChange(TMenuChangeEvent Value)
          {
               base.set_OnChange(Value);
          }

     }
}

namespace MenuItemSearch
{
     /// <summary>
     /// The caller sets SearchKind and SearchValue, calls FindItem on a root item, and on success
     /// reads FoundItem. A miss leaves FoundItem as it was, so a reused instance may still hold an
     /// earlier result.
     /// </summary>
     internal class MenuItemFinder
     {
          public int SearchValue;
          public Borland.Vcl.TFindItemKind SearchKind;
          public Borland.Vcl.TMenuItem FoundItem;
          /// <summary>
          /// Class-reference object for MenuItemFinder. Its CreateInstance returns a new finder
          /// with default fields.
          /// </summary>
          [CLSCompliant(false)]
          [ComVisible(false)]
          public class FinderClass : Borland.Delphi.ComponentClassType
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               public FinderClass()
               {
                    base.FInstanceTypeHandle = typeof(MenuItemFinder).TypeHandle;
               }
               public static MenuItemFinder.FinderClass Instance;
               [MethodImpl(MethodImplOptions.NoInlining)]
               static FinderClass()
               {
                    Instance = new MenuItemFinder.FinderClass();
                    RuntimeHelpers.RunClassConstructor(typeof(MenuItemFinder).TypeHandle);
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               public virtual object CreateInstance()
               {
                    object RetVal;
                    RetVal = new MenuItemFinder();
                    return RetVal;
               }
          }
          /// <summary>
          /// Depth-first, pre-order search that tests the item itself before its children in index
          /// order and stops at the first match. For example, searching with fkCommand and value 5
          /// under a root whose first child has Command 5: the root fails, the child matches and
          /// sets FoundItem, and the loop breaks and returns true.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public bool FindItem(Borland.Vcl.TMenuItem item)
          {
               int k;
               int i;
               int j;
               bool RetVal;
               RetVal = false;
               // A match needs both the kind and the value. fkCommand compares Command. fkHandle
               // compares menuHandle converted to int and is skipped while that is null.
               // fkShortCut compares ShortCut cast to ushort.
               if (((SearchKind == Borland.Vcl.TFindItemKind.fkCommand) && (SearchValue == item.Command)) || ((SearchKind == Borland.Vcl.TFindItemKind.fkHandle) && ((item.menuHandle != null) && (SearchValue == ((int)(item.menuHandle.Value))))) || ((SearchKind == Borland.Vcl.TFindItemKind.fkShortCut) && (SearchValue == ((ushort)(item.ShortCut)))))
               {
                    FoundItem = item;
                    RetVal = true;
               }
               else
               {
                    k = 0;
                    // A leaf has a count of 0, which gives -1 here, so the recursion loop is
                    // skipped and the method returns false.
                    i = item.GetCount() - 1;
                    j = k;
                    if (i >= j)
                    {
                         i = i + 1;
                         do
                         {
                              // Only true results stop the loop. FoundItem was already set by the
                              // nested call that matched.
                              if (FindItem(item[j]))
                              {
                                   RetVal = true;
                                   break;
                              }
                              j = j + 1;
                         }
                         while (j != i);
                    }
               }
               return RetVal;
          }
          /// <summary>
          /// This method and those down to DispatchTo forward to TObjectHelper, giving this plain
          /// class TObject-style lifetime, class-name, inheritance, method, field and dispatch
          /// operations.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public void FreeInstance()
          {
               TObjectHelper.Free(this);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
          public Borland.Delphi.ComponentClassType GetClassType()
          {
               return TObjectHelper.ClassType(this);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static string ClassNameOf(MenuItemFinder.FinderClass classRef)
          {
               return TObjectHelper.ClassName(classRef);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static bool ClassNameIs(MenuItemFinder.FinderClass classRef, [In] string name)
          {
               return TObjectHelper.ClassNameIs(classRef, name);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
          public static Borland.Delphi.ComponentClassType ClassParentOf(MenuItemFinder.FinderClass classRef)
          {
               return TObjectHelper.ClassParent(classRef);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static System.Type ClassInfoOf(MenuItemFinder.FinderClass classRef)
          {
               return TObjectHelper.ClassInfo(classRef);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static bool InheritsFromClass(MenuItemFinder.FinderClass classRef, Borland.Delphi.ComponentClassType ancestor)
          {
               return TObjectHelper.InheritsFrom(classRef, ancestor);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static System.Reflection.MemberInfo MethodAddressOf(MenuItemFinder.FinderClass classRef, [In] string name)
          {
               return TObjectHelper.MethodAddress(classRef, name);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static string MethodNameOf(MenuItemFinder.FinderClass classRef, System.Reflection.MemberInfo method)
          {
               return TObjectHelper.MethodName(classRef, method);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public object FieldAddressOf([In] string name)
          {
               return TObjectHelper.FieldAddress(this, name);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public void DispatchTo(ref object message)
          {
               TObjectHelper.Dispatch(this, ref message);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          static MenuItemFinder()
          {
               // Makes sure the Menus unit is initialised before a finder is used.
               RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public MenuItemFinder()
          {
          }

     }
}

namespace MenuGroups
{
     /// <summary>
     /// Holds the state for one PopulateOle2Menu call. That method fills every field before handing
     /// CountGroupItems to MergeMenuGroups.
     /// </summary>
     internal class MenuGroupBuilder
     {
          public IntPtr SharedMenuHandle;
          public int[] Groups;
          public int[] Widths;
          public bool RightToLeft;
          /// <summary>
          /// Class-reference object for MenuGroupBuilder. Its CreateInstance returns a builder with
          /// null arrays and a zero handle.
          /// </summary>
          [CLSCompliant(false)]
          [ComVisible(false)]
          public class GroupBuilderClass : Borland.Delphi.ComponentClassType
          {
               [MethodImpl(MethodImplOptions.NoInlining)]
               public GroupBuilderClass()
               {
                    base.FInstanceTypeHandle = typeof(MenuGroupBuilder).TypeHandle;
               }
               public static MenuGroupBuilder.GroupBuilderClass Instance;
               [MethodImpl(MethodImplOptions.NoInlining)]
               static GroupBuilderClass()
               {
                    Instance = new MenuGroupBuilder.GroupBuilderClass();
                    RuntimeHelpers.RunClassConstructor(typeof(MenuGroupBuilder).TypeHandle);
               }
               [MethodImpl(MethodImplOptions.NoInlining)]
               public virtual object CreateInstance()
               {
                    object RetVal;
                    RetVal = new MenuGroupBuilder();
                    return RetVal;
               }
          }
          /// <summary>
          /// For each Groups entry equal to the item's GroupIndex, adds one to Widths and appends
          /// the item to the shared menu. With Groups {0, 2, 4}, an item in group 2 matches at j =
          /// 1, and an item in group 1 matches nothing. A null or empty Groups leaves the loop
          /// unrun. The result is false for every item.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public bool CountGroupItems(Borland.Vcl.TMenuItem item)
          {
               int k;
               int i;
               int j;
               bool RetVal;
               k = 0;
               if (Groups != null)
               {
                    i = Groups.Length - 1;
               }
               else
               {
                    i = -1;
               }
               j = k;
               if (i >= j)
               {
                    i = i + 1;
                    do
                    {
                         if (item.GroupIndex == Groups[j])
                         {
                              // Precondition: Widths must have an entry at every GroupIndex listed
                              // in Groups, because it is indexed by the item's GroupIndex and not
                              // by j. A GroupIndex listed twice in Groups is counted twice and
                              // passed to item.AppendTo twice.
                              Widths[(item.GroupIndex)] = Widths[(item.GroupIndex)] + 1;
                              item.AppendTo(SharedMenuHandle, RightToLeft);
                         }
                         j = j + 1;
                    }
                    while (j != i);
               }
               // False is returned whether or not the item matched.
               RetVal = false;
               return RetVal;
          }
          /// <summary>
          /// These members forward to TObjectHelper in the same way as MenuItemFinder's, here for
          /// MenuGroupBuilder and its class reference.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public void FreeInstance()
          {
               TObjectHelper.Free(this);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
          public Borland.Delphi.ComponentClassType GetClassType()
          {
               return TObjectHelper.ClassType(this);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static string ClassNameOf(MenuGroupBuilder.GroupBuilderClass classRef)
          {
               return TObjectHelper.ClassName(classRef);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static bool ClassNameIs(MenuGroupBuilder.GroupBuilderClass classRef, [In] string name)
          {
               return TObjectHelper.ClassNameIs(classRef, name);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          [return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
          public static Borland.Delphi.ComponentClassType ClassParentOf(MenuGroupBuilder.GroupBuilderClass classRef)
          {
               return TObjectHelper.ClassParent(classRef);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static System.Type ClassInfoOf(MenuGroupBuilder.GroupBuilderClass classRef)
          {
               return TObjectHelper.ClassInfo(classRef);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static bool InheritsFromClass(MenuGroupBuilder.GroupBuilderClass classRef, Borland.Delphi.ComponentClassType ancestor)
          {
               return TObjectHelper.InheritsFrom(classRef, ancestor);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static System.Reflection.MemberInfo MethodAddressOf(MenuGroupBuilder.GroupBuilderClass classRef, [In] string name)
          {
               return TObjectHelper.MethodAddress(classRef, name);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [TMethodAttribute(0x4)]
          public static string MethodNameOf(MenuGroupBuilder.GroupBuilderClass classRef, System.Reflection.MemberInfo method)
          {
               return TObjectHelper.MethodName(classRef, method);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public object FieldAddressOf([In] string name)
          {
               return TObjectHelper.FieldAddress(this, name);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public void DispatchTo(ref object message)
          {
               TObjectHelper.Dispatch(this, ref message);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          static MenuGroupBuilder()
          {
               RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          public MenuGroupBuilder()
          {
          }
     }
}

namespace Borland.Vcl
{
     /// <summary>
     /// Field order and types follow the Win32 MENUITEMINFO structure, so the layout must stay
     /// sequential for interop. CharSet.Auto picks the platform's string form for the text pointed
     /// to by dwTypeData, whose length goes in cch.
     /// </summary>
     [StructLayout(LayoutKind.Sequential, Pack = 8, CharSet = CharSet.Auto)]
     public struct tagMENUITEMINFO
     {
          /// <summary>
          /// As for the Win32 structure, callers set this to the structure's size before passing it
          /// to the menu API.
          /// </summary>
          public uint cbSize;
          public uint fMask;
          public uint fType;
          public uint fState;
          public uint wID;
          public IntPtr hSubMenu;
          public IntPtr hbmpChecked;
          public IntPtr hbmpUnchecked;
          public IntPtr dwItemData;
          public IntPtr dwTypeData;
          public uint cch;
          public IntPtr hbmpItem;
          /// <summary>
          /// Makes sure the NativeMethods static state is initialised before this structure is
          /// used.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          static tagMENUITEMINFO()
          {
               RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
          }

     }
}

namespace MenuFlagTables
{
     /// <summary>
     /// Holds no instance data, and Size = 1 gives the empty struct a fixed size. Its content is
     /// the static arrays, each a small table of flag values picked by index.
     /// </summary>
     [StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
     internal struct MenuFlagLookup
     {
          internal static readonly uint[] ItemStyleMasks;
          internal static readonly uint[] CheckStateMasks;
          internal static readonly uint[] HighlightMasks;
          internal static readonly uint[] TypeBitPairs;
          internal static readonly uint[] ShortcutMasks;
          internal static readonly uint[] SeparatorMasks;
          internal static readonly uint[] OwnerDrawMasks;
          internal static readonly uint[] RadioMasks;
          [MethodImpl(MethodImplOptions.NoInlining)]
          static MenuFlagLookup()
          {
               // Menus unit initialisation runs before the arrays are filled.
               RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
               // The first entry of most tables is zero. ItemStyleMasks has three entries, and
               // TypeBitPairs is the only table with its nonzero value first.
               ItemStyleMasks = new uint[]{0, 0x40, 0x20};
               CheckStateMasks = new uint[]{0, 0x8};
               HighlightMasks = new uint[]{0, 0x1000};
               TypeBitPairs = new uint[]{0x3, 0};
               ShortcutMasks = new uint[]{0, 0x200};
               SeparatorMasks = new uint[]{0, 0x800};
               OwnerDrawMasks = new uint[]{0, 0x6000};
               RadioMasks = new uint[]{0, 0x100};
          }

     }
}
