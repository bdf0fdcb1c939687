/*
 * Holds the connection-pool property names as string constants, inside the Delphi-style class
 * wrapper used by this assembly. The nested metaclass builds the shared PropertyNamesInstance and
 * then forces TDBXPoolPropertyNames' static constructor. That constructor forces DBXPool's rather
 * than DBXMetaDataReader's, which matches the unit named in TUnitName. The instance and
 * class-level methods all forward to TObjectHelper.
 */
namespace Borland.Data
{
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using System.Reflection;
using Borland.Data.Units;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization.Formatters.Binary;
using System.Windows.Forms;

[TUnitName("Borland.Data.DBXPool")]
  public class TDBXPoolPropertyNames
  {
    /// <summary>
    /// Each value is spelled exactly like its identifier, so the constant name and the key text
    /// read the same. Editing one without the other would make them differ.
    /// </summary>
    public const string MaxConnections = @"MaxConnections";
    public const string MinConnections = @"MinConnections";
    public const string ConnectTimeout = @"ConnectTimeout";

    /// <summary>
    /// Metaclass for TDBXPoolPropertyNames. Its constructor records the outer type's handle, and
    /// CreateInstance returns a new TDBXPoolPropertyNames as object.
    /// </summary>
    [ComVisible(false), global::System.CLSCompliant(false)]
    public class PropertyNamesMetaclass : ComponentClassType
    {
      public static TDBXPoolPropertyNames.PropertyNamesMetaclass PropertyNamesInstance;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public PropertyNamesMetaclass() : base()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TDBXPoolPropertyNames).TypeHandle;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object instance = new TDBXPoolPropertyNames();
        return instance;
      }

      /// <summary>
      /// Assigns PropertyNamesInstance before forcing the outer class constructor, so the shared
      /// metaclass already exists while TDBXPoolPropertyNames' and DBXPool's static constructors
      /// run.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static PropertyNamesMetaclass()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        PropertyNamesInstance = new TDBXPoolPropertyNames.PropertyNamesMetaclass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXPoolPropertyNames).TypeHandle);
      }
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(ComponentClassType))]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public ComponentClassType ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// Static class-level method that takes the metaclass as Self; it and each static method below
    /// it only forward to TObjectHelper.
    /// </summary>
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ClassName(TDBXPoolPropertyNames.PropertyNamesMetaclass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(TDBXPoolPropertyNames.PropertyNamesMetaclass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [return: TAliasType(typeof(ComponentClassType))]
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ComponentClassType ClassParent(TDBXPoolPropertyNames.PropertyNamesMetaclass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static global::System.Type ClassInfo(TDBXPoolPropertyNames.PropertyNamesMetaclass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool InheritsFrom(TDBXPoolPropertyNames.PropertyNamesMetaclass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MemberInfo MethodAddress(TDBXPoolPropertyNames.PropertyNamesMetaclass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string MethodName(TDBXPoolPropertyNames.PropertyNamesMetaclass Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Forces DBXPool's static constructor, not DBXMetaDataReader's, so the pool unit's setup has
    /// run before these names are used through this class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TDBXPoolPropertyNames()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXPool).TypeHandle);
    }
    
    /// <summary>
    /// Calls the runtime initializer on each construction; the instance itself holds no state.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TDBXPoolPropertyNames()
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }
  }
}
