using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using System.Reflection;
using System.Runtime.CompilerServices;
using ListStorage;

namespace ControlItems
{
  /// <summary>
  /// Records pending moves of control items as entries in a growable array, then replays them in
  /// order through Apply; UsedCount never exceeds the array length.
  /// </summary>
  internal class ControlList
  {
    /// <summary>
    /// Stays null until the first Add; slots from UsedCount up to Length are spare and hold default
    /// entries with a null Control.
    /// </summary>
    internal ListEntry[] SlotArray;
    /// <summary>
    /// Number of filled slots, which is also the index the next Add writes to.
    /// </summary>
    internal int UsedCount;
    
    /// <summary>
    /// Records that control is to move to (column, row), kept in Left and Top; pushed is kept in
    /// IsVisible. When pushed is omitted, the move is recorded as not pushed.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public int Add(TControlItem control, int column, int row, [Optional, DefaultParameterValue(false)] bool pushed)
    {
      ListEntry[] slots = this.SlotArray;
      int capacity = (slots == null) ? 0 : slots.Length;
      // Grows only when every slot is full, by ten slots at a time: with no array the first Add
      // allocates 10 slots, and the eleventh Add grows 10 to 20 and copies the old 10.
      if (this.UsedCount == capacity)
      {
        int newLength = capacity + 10;
        ListEntry[] grown = new ListEntry[newLength];
        if (slots != null)
        {
          // Since newLength is always larger than the old length, copyCount is simply the old
          // length.
          int copyCount = Math.Min(slots.Length, newLength);
          if (copyCount > 0)
          {
            Array.Copy(slots, grown, copyCount);
          }
        }
        this.SlotArray = grown;
      }
      // The index is read before UsedCount is incremented, so the first entry lands at 0 and Add
      // returns the position of the entry it filled.
      int index = this.UsedCount;
      this.UsedCount++;
      // Fields are set through the array element itself; copying the struct into a local first
      // would change only the copy and leave the slot empty.
      this.SlotArray[index].Control = control;
      this.SlotArray[index].Left = column;
      this.SlotArray[index].Top = row;
      this.SlotArray[index].IsVisible = pushed;
      return index;
    }
    
    [Browsable(false)]
    public int Count
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.UsedCount;
      }
    }
    
    [Browsable(false)]
    public ListEntry[] Slots
    {
      [MethodImpl(MethodImplOptions.NoInlining)]
      get
      {
        return this.SlotArray;
      }
    }
    
    /// <summary>
    /// Carries out the recorded moves in the order they were added. Each item is placed without
    /// displacing the item that sits at its target, because that item has its own move recorded.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Apply()
    {
      // The bound is UsedCount rather than the array length, so spare slots with a null Control
      // are never visited.
      for (int index = 0; index < this.UsedCount; index++)
      {
        // Passes each entry's stored position and flag, with a fixed false as the last argument,
        // one item at a time in index order.
        this.SlotArray[index].Control.InternalSetLocation(this.SlotArray[index].Left, this.SlotArray[index].Top, this.SlotArray[index].IsVisible, false);
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void ReleaseInstance()
    {
      // Release goes through the Delphi object helper rather than ending the instance directly.
      Borland.Delphi.TObjectHelper.Free(this);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ComponentClassType GetClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetClassName(ControlList.ControlListMeta meta)
    {
      return Borland.Delphi.TObjectHelper.ClassName(meta);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool IsClassNamed(ControlList.ControlListMeta meta, [In] string name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(meta, name);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ComponentClassType GetClassParent(ControlList.ControlListMeta meta)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(meta);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Type GetClassInfo(ControlList.ControlListMeta meta)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(meta);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool InheritsFromClass(ControlList.ControlListMeta meta, ComponentClassType parentClass)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(meta, parentClass);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MemberInfo FindMethodAddress(ControlList.ControlListMeta meta, [In] string name)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(meta, name);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string GetMethodName(ControlList.ControlListMeta meta, MemberInfo method)
    {
      return Borland.Delphi.TObjectHelper.MethodName(meta, method);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public object GetFieldAddress([In] string name)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void DispatchMessage(ref object message)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static ControlList()
    {
      // Runs the ExtCtrls unit's class constructor before this class is used, so that unit is set
      // up before any list exists.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ControlList()
    {
    }
    
    [ComVisible(false), System.CLSCompliant(false)]
    public class ControlListMeta : ComponentClassType
    {
      public static ControlListMeta Instance;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public ControlListMeta()
      {
        // Ties this class reference to ControlList, so helper calls that take the meta object
        // report ControlList.
        this.FInstanceTypeHandle = typeof(ControlList).TypeHandle;
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      static ControlListMeta()
      {
        ControlListMeta.Instance = new ControlListMeta();
        // Running ControlList's static constructor here also brings in the ExtCtrls setup it
        // triggers.
        RuntimeHelpers.RunClassConstructor(typeof(ControlList).TypeHandle);
      }
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        // Each call returns a new, empty list with no array allocated yet.
        object result = new ControlList();
        return result;
      }
    }
  }
}

namespace ListStorage
{
  [StructLayout(LayoutKind.Auto)]
  internal struct ListEntry
  {
    public TControlItem Control;
    
    public int Left;
    
    public int Top;
    
    public bool IsVisible;
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    static ListEntry()
    {
      // Like ControlList, ensures the ExtCtrls unit is initialised before any entry type use.
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }
  }
}
