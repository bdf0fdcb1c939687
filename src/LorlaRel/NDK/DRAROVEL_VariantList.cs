using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace LorlaRel.NDK {
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisDefs")]
  public class DRAROVEL_VariantList : Borland.Vcl.TObjectList
    {
    [return: Variant]
    protected internal object getItem( [In] int _index)
    {
      // Items are stored wrapped in VariantItem and returned unwrapped. An item of another type
      // makes the cast yield null, and reading Value then throws.
      return (base[_index]  as VariantItems.VariantItem).Value;
    }    
    
    protected internal void setItem( [In] int _index, [In] [Variant] object _val)
    {
      (base[_index]  as VariantItems.VariantItem).Value = _val;
    }  

    /// <summary>
    /// Destructor as per IDisposable interface design pattern.
    /// </summary>    
    public override void Dispose()
    {
      // Disposed_ makes a second call do nothing. Clear empties the list before the base dispose
      // runs.
      if ( !Disposed_ )
      {
        Clear();
        base.Dispose();
        Disposed_ = true;
      }
    }

    /// <summary>
    /// Adds an object to the end of the list.
    /// </summary>
    /// <param name="_val">
    /// The object to add to the list.</param>
    /// <returns>
    /// The list index value of the added object.</returns>
    public int Add( [In] [Variant] object _val)
    {
      // Every value is wrapped in a new VariantItem, so Add and Insert only ever put wrappers into
      // the base list.
      return base.Add(new VariantItems.VariantItem(_val ));
    }
    
    /// <summary>
    /// Inserts an object in the list at a specified position.
    /// </summary>
    /// <param name="_index">
    /// Where in the list to insert the object.</param>
    /// <param name="_val">
    /// The object to insert in the list.</param>
    public void Insert( [In] int _index, [In] [Variant] object _val)
    {
      base.Insert(_index, new VariantItems.VariantItem(_val ));
    }    
    
    /// <summary>
    /// Sorts the list.
    /// </summary>   
    public void Sort()
    {
      // The compare routine receives the VariantItem wrappers, not the raw values.
      base.Sort( new Borland.Vcl.TListSortCompare(LorlaRel.NDK.Units.GisDefs.CompareVariantItems));
    }
    
    /// <summary>
    /// Provides indexed access to the items in the list.
    /// </summary>
    [IndexerName("Items")]
    [System.ComponentModel.Browsable(false)]    
    public Object this[[In] int _index]
    {
      [return: Variant]
      get
      {
        return getItem(_index );
      }
      [param: In]
      [param: Variant]
      set
      {
        setItem(_index, value);
      }
    }

    /// <summary>
    /// Create an instance of the list.
    /// </summary>
    public  DRAROVEL_VariantList() 
    {
    }    
    
    /// <summary>
    /// Create an instance of the list.
    /// </summary>
    /// <param name="AOwnsObjects">
    /// Specifies whether the list owns its objects, in which case the list will free 
    /// its objects when list items are deleted.</param>
    public  DRAROVEL_VariantList( bool AOwnsObjects) : base(AOwnsObjects)
    {
    }    

    [System.CLSCompliant(false)]
    [ComVisible(false)]
    public class VariantListTypeInfo : Borland.Vcl.TObjectList.ObjectListMetaclass
    {
      /// <summary>
      /// A single shared type-info instance whose parent is the object list type info, which links
      /// this class into that hierarchy.
      /// </summary>
      public static DRAROVEL_VariantList.VariantListTypeInfo Instance  =  new DRAROVEL_VariantList.VariantListTypeInfo();
      public  VariantListTypeInfo()
      {
        FInstanceTypeHandle = typeof(DRAROVEL_VariantList).TypeHandle;
        FClassParent = Borland.Vcl.TObjectList.ObjectListMetaclass.Instance;
      }
      
      public virtual Object CreateInstance()
      {
        return new DRAROVEL_VariantList();
      }
      
      /// <summary>
      /// AOwnsObjects is passed to the base list, which decides whether removed items are freed.
      /// </summary>
      public virtual Object CreateInstance( bool AOwnsObjects)
      {
        return new DRAROVEL_VariantList(AOwnsObjects);
      }  
    }
  }
} // namespace

namespace VariantItems
{
  /// <summary>
  /// Holds one loosely typed value so it can sit in an object list; Value may be null.
  /// </summary>
  internal class VariantItem
  {
    public Object Value;

    public  VariantItem([In] [Variant] Object _value)
    {
      Value = _value;
    }   

    /// <summary>
    /// Hands the release to the helper rather than doing anything itself.
    /// </summary>
    public void Free()
    {
      Borland.Delphi.TObjectHelper.Free(this);
    }
    
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public Borland.Delphi.ComponentClassType GetClassType()
    {
      return Borland.Delphi.TObjectHelper.ClassType(this);
    }
    
    [Borland.Delphi.TMethodAttribute(4)]
    public static string GetClassName(VariantItemTypeInfo a)
    {
      return Borland.Delphi.TObjectHelper.ClassName(a);
    }
    
    [Borland.Delphi.TMethodAttribute(4)]
    public static bool ClassNameIs(VariantItemTypeInfo a, [In] string _name)
    {
      return Borland.Delphi.TObjectHelper.ClassNameIs(a, _name);
    }
    
    [Borland.Delphi.TMethodAttribute(4)]
    [return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
    public static Borland.Delphi.ComponentClassType GetClassParent(VariantItemTypeInfo a)
    {
      return Borland.Delphi.TObjectHelper.ClassParent(a);
    }
    
    [Borland.Delphi.TMethodAttribute(4)]
    public static  Type GetClassInfo(VariantItemTypeInfo a)
    {
      return Borland.Delphi.TObjectHelper.ClassInfo(a);
    }
    
    [Borland.Delphi.TMethodAttribute(4)]
    public static bool InheritsFrom(VariantItemTypeInfo a, Borland.Delphi.ComponentClassType CL)
    {
      return Borland.Delphi.TObjectHelper.InheritsFrom(a, CL);
    }
    
    [Borland.Delphi.TMethodAttribute(4)]
    public static MemberInfo GetMethodAddress(VariantItemTypeInfo a, [In] string _methodName)
    {
      return Borland.Delphi.TObjectHelper.MethodAddress(a, _methodName);
    }
    
    [Borland.Delphi.TMethodAttribute(4)]
    public static string GetMethodName(VariantItemTypeInfo a, MemberInfo AAddress)
    {
      return Borland.Delphi.TObjectHelper.MethodName(a, AAddress);
    }
    
    public Object GetFieldAddress([In] string _fieldName)
    {
      return Borland.Delphi.TObjectHelper.FieldAddress(this, _fieldName);
    }
    
    public void Dispatch(ref Object aMessage)
    {
      Borland.Delphi.TObjectHelper.Dispatch(this, ref aMessage);
    }

    [System.CLSCompliant(false)]
    [ComVisible(false)]
    public class VariantItemTypeInfo : Borland.Delphi.ComponentClassType
    {
      public static VariantItemTypeInfo Instance  =  new VariantItemTypeInfo();
      /// <summary>
      /// Records only the VariantItem type handle; CreateInstance wraps the given value in a new
      /// item.
      /// </summary>
      public  VariantItemTypeInfo()  { 
        FInstanceTypeHandle = typeof(VariantItem).TypeHandle;
      }

      public virtual Object CreateInstance([In] [Variant] Object _value)
      {
        return new VariantItem(_value);
      }
    }
  }
} // namespace

namespace Borland.Vcl
{
  using Borland.Delphi;

  /// <summary>
  /// Represents the System.UInt32 standard type.
  /// </summary>
  [TAlias(typeof(uint))]
  public class TOleEnum : TUniqueTypeModifier
  {
    /// <summary>
    /// Implementation type.
    /// </summary>
    /// <returns>
    /// Requested type.
    /// </returns>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static Type GetImplType()
    {
      // The type reported for this alias is always uint, matching the TAlias attribute.
      return typeof(uint);
    }
  }
} // namespace
