/*
 * Keeps a bounded stack of SqlQueryEvaluator.CharValue entries, where the live part is
 * Items[0..Depth-1] and the top is at index Depth - 1. Push raises Depth and rebuilds Items before
 * it stores the value. Pop and Peek read at Depth - 1 without a bounds check of their own, so
 * callers test IsEmpty or Count first. Reset only zeroes Depth and leaves the old array for the
 * next Push to trim. The class-level members from Free to Dispatch forward to TObjectHelper, and
 * the nested ItemStackMeta is the class reference whose NewInstance builds a fresh ItemStack.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
namespace ItemStacks
{
  /// <summary>
  /// Bounded last-in, first-out stack of SqlQueryEvaluator.CharValue that holds at most 510 entries. Every Push
  /// reallocates Items to exactly Depth elements, so Items.Length can exceed Depth only after Pop
  /// or Reset.
  /// </summary>
  internal class ItemStack
  {
    /// <summary>
    /// Backing array with the bottom entry at index 0. It is null until the first Push, and Push
    /// copies from it only when it is not null. Slots above Depth keep their old values after Pop
    /// or Reset.
    /// </summary>
    public SqlQueryEvaluator.CharValue[] Items;
    
    /// <summary>
    /// Number of live entries, which is also the index one past the top.
    /// </summary>
    public int Depth;
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Reset()
    {
      #region -- Do not move! --
      
// Items is kept as it is. The next Push reallocates it to length 1, copying the old bottom entry
// and then overwriting it with the pushed value.
Depth = 0;
 
      #endregion -- Do not move! --
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool IsEmpty()
    
    {
      System.Boolean Result = default(System.Boolean);
      
      #region -- Do not move! --
      
// The test is <= rather than ==, so a Depth that went below zero through Pop on an empty stack
// also counts as empty.
Result = Depth <= 0;
      
      #endregion -- Do not move! --
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Push([In] SqlQueryEvaluator.CharValue value)
    {
SqlQueryEvaluator.CharValue[] resized=default(SqlQueryEvaluator.CharValue[]);
      #region -- Do not move! --
      
// Depth is raised before the check, so the test against 511 catches the push that would make a
// 511th entry. At Depth 510 it becomes 511, is set back to 510, and the push stops.
Depth ++;
      if ( Depth >= 511 )
      {
        Depth = 510;
        // SysUtils.Abort raises the silent EAbort exception, so the resize and store below are
        // skipped and the stack keeps its 510 entries.
        SysUtils.Abort();
      };
      resized = null;
      {

      	// Builds a fresh array of exactly Depth slots and copies the smaller of the old length and
      	// Depth into it. Example: after two Pops, Depth is 1 and Items has length 3. Push makes
      	// Depth 2, allocates 2 slots and copies Items[0] and Items[1], and the store below then
      	// overwrites slot 1.
      	SqlQueryEvaluator.CharValue[] current = Items;
      	int newLength = Depth;
      	SqlQueryEvaluator.CharValue[] source = current;
      	int len = newLength ; if ( len < 0) len = 0; resized = new SqlQueryEvaluator.CharValue[len] ;
      	SqlQueryEvaluator.CharValue[] target = resized;
      	if ( newLength > 0 ) if ( source != null ) { int l; if ( ( l = source.Length ) > newLength ) l = newLength; if ( l > 0 ) Array.Copy ( source , target , l ); } ; }
      Items = resized;
      // The value goes in the last slot of the new array; every lower slot came from the copy
      // above.
      Items[Depth - 1] = value;
      
      #endregion -- Do not move! --
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SqlQueryEvaluator.CharValue Peek()
    
    {
      SqlQueryEvaluator.CharValue Result = default(SqlQueryEvaluator.CharValue);
      
      #region -- Do not move! --
      
// Depth is not changed. With Depth 0 the index is -1 and the array access throws, so check IsEmpty
// first.
Result = Items[Depth - 1];
      
      #endregion -- Do not move! --
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public SqlQueryEvaluator.CharValue Pop()
    
    {
      SqlQueryEvaluator.CharValue Result = default(SqlQueryEvaluator.CharValue);
      
      #region -- Do not move! --
      
// Depth is lowered first so it serves directly as the top index. The returned slot is not cleared
// and stays in Items until a later Push overwrites or trims it.
Depth --;
      Result = Items[Depth];
      
      #endregion -- Do not move! --
      
      return Result;
    }
    
    /// <summary>
    /// Browsable(false) keeps this read-only count out of design-time property lists; it returns
    /// Depth as is.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public int Count
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        int Result = default(int);
        
        #region -- Do not move! --
        
Result = Depth;
        
        #endregion -- Do not move! --
        
        return Result;
      }
    }
    
    /// <summary>
    /// Each member from here to Dispatch hands this instance to the matching TObjectHelper call,
    /// or, in the static ones, the ItemStackMeta class reference.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Free()
    {
      #region -- Do not move! --
      
TObjectHelper.Free(this);
      
      #endregion -- Do not move! --
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: TAliasType(typeof(ComponentClassType))]
    public ComponentClassType GetClassType()
    
    {
      ComponentClassType Result = default(ComponentClassType);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassType(this);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    /// <summary>
    /// These static members take the class reference instead of an instance, so they answer
    /// questions about the class without needing an ItemStack object.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static string GetClassName(ItemStackMeta meta)
    {
      string Result = default(string);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassName(meta);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static bool ClassNameIs(ItemStackMeta meta, [In] string name)
    {
      bool Result = default(bool);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassNameIs(meta, name);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    [return: TAliasType(typeof(ComponentClassType))]
    public static ComponentClassType GetClassParent(ItemStackMeta meta)
    {
      ComponentClassType Result = default(ComponentClassType);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassParent(meta);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static Type GetClassInfo(ItemStackMeta meta)
    {
      Type Result = default(Type);
      
      #region -- Do not move! --
      
Result = TObjectHelper.ClassInfo(meta);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static bool InheritsFrom(ItemStackMeta meta, ComponentClassType classType)
    {
      bool Result = default(bool);
      
      #region -- Do not move! --
      
Result = TObjectHelper.InheritsFrom(meta, classType);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static System.Reflection.MemberInfo GetMethodAddress(ItemStackMeta meta, [In] string name)
    {
      System.Reflection.MemberInfo Result = default(System.Reflection.MemberInfo);
      
      #region -- Do not move! --
      
Result = TObjectHelper.MethodAddress(meta, name);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [TMethodAttribute(4u)]
    public static string GetMethodName(ItemStackMeta meta, System.Reflection.MemberInfo code)
    {
      string Result = default(string);
      
      #region -- Do not move! --
      
Result = TObjectHelper.MethodName(meta, code);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public object GetFieldAddress([In] string name)
    {
      object Result = default(object);
      
      #region -- Do not move! --
      
Result = TObjectHelper.FieldAddress(this, name);
      
      #endregion -- Do not move! --
      
      
      return Result;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Dispatch(ref object message)
    {
      #region -- Do not move! --
      
TObjectHelper.Dispatch(this, ref message);
      
      #endregion -- Do not move! --
    }

	/// <summary>
	/// Before ItemStack is first used, runs the runtime bootstrap and forces the GisSqlQuery class
	/// constructor, so that type's static state is set up first.
	/// </summary>
	[System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    static ItemStack() { Bootstrap.RuntimeInitializer.Initialize(); RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisSqlQuery).TypeHandle); }

    [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
    public ItemStack() { Bootstrap.RuntimeInitializer.Initialize(); }

    /// <summary>
    /// Class-reference type for ItemStack. FInstanceTypeHandle records the type it describes, and
    /// NewInstance creates objects of that type through the reference.
    /// </summary>
    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ItemStackMeta : ComponentClassType
    {
      public static ItemStack.ItemStackMeta Instance;

      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ItemStackMeta() { Bootstrap.RuntimeInitializer.Initialize(); FInstanceTypeHandle = typeof(ItemStack).TypeHandle; }

      /// <summary>
      /// Creates the shared Instance and then runs the ItemStack class constructor, so touching
      /// ItemStackMeta.Instance also triggers the GisSqlQuery setup chained there.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
      static ItemStackMeta() { Bootstrap.RuntimeInitializer.Initialize(); Instance = new ItemStack.ItemStackMeta(); RuntimeHelpers.RunClassConstructor(typeof(ItemStack).TypeHandle); }

      [System.Runtime.CompilerServices.MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object NewInstance()
      {
        object Result = default(ItemStack);

        // Uses the parameterless constructor, so the new stack starts with Depth 0 and Items null.
        Result = new ItemStack();

        return Result;

      }

    }

  }
}
