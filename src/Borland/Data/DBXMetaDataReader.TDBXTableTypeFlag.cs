/*
 * Defines the table-type filter as bit flags, one power of two per kind of table, inside the same
 * Delphi-style class wrapper used across this assembly. The nested metaclass first builds its
 * shared TableTypeFlagInstance and then runs TDBXTableTypeFlag's static constructor, which runs
 * DBXMetaDataReader's in turn. Every other method forwards to TObjectHelper with either this or
 * the metaclass as receiver.
 */
namespace Borland.Data
{
using Borland.Delphi;
using System.Runtime.InteropServices;
using Borland.Delphi.Units;
using System.Reflection;
using Borland.Data.Units;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Runtime.Serialization.Formatters.Binary;
using System.Security.Permissions;

[TUnitName("Borland.Data.DBXMetaDataReader")]
  public class TDBXTableTypeFlag
  {
    /// <summary>
    /// Each flag holds its own bit, so a set of table kinds fits in one byte by OR-ing them. For
    /// example, Table | View gives 1 | 2 = 3, and 3 &amp; SystemTable gives 0, which means system
    /// tables are left out.
    /// </summary>
    public const byte Table = 1;
    public const byte View = 2;
    public const byte SystemTable = 4;
    public const byte SystemView = 8;
    public const byte Synonym = 16;
    /// <summary>
    /// All is the OR of the five flags above, 1 + 2 + 4 + 8 + 16 = 31. A sixth flag would have to
    /// be added here as well, or All would stop covering every kind.
    /// </summary>
    public const byte All = 31;

    /// <summary>
    /// Metaclass for TDBXTableTypeFlag. Its constructor records the outer type's handle, and
    /// CreateInstance returns a new TDBXTableTypeFlag typed as object.
    /// </summary>
    [global::System.CLSCompliant(false), ComVisible(false)]
    public class TableTypeFlagMetaclass : ComponentClassType
    {
      public static TDBXTableTypeFlag.TableTypeFlagMetaclass TableTypeFlagInstance;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TableTypeFlagMetaclass() : base()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TDBXTableTypeFlag).TypeHandle;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object instance = new TDBXTableTypeFlag();
        return instance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static TableTypeFlagMetaclass()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        TableTypeFlagInstance = new TDBXTableTypeFlag.TableTypeFlagMetaclass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTableTypeFlag).TypeHandle);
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
    /// Takes the metaclass as an explicit Self instead of using this; the same pattern holds for
    /// each static method down to MethodName.
    /// </summary>
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ClassName(TDBXTableTypeFlag.TableTypeFlagMetaclass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(TDBXTableTypeFlag.TableTypeFlagMetaclass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [return: TAliasType(typeof(ComponentClassType))]
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ComponentClassType ClassParent(TDBXTableTypeFlag.TableTypeFlagMetaclass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static global::System.Type ClassInfo(TDBXTableTypeFlag.TableTypeFlagMetaclass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool InheritsFrom(TDBXTableTypeFlag.TableTypeFlagMetaclass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MemberInfo MethodAddress(TDBXTableTypeFlag.TableTypeFlagMetaclass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string MethodName(TDBXTableTypeFlag.TableTypeFlagMetaclass Self, MemberInfo ACode)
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
    /// Runs DBXMetaDataReader's static constructor before this class is first used, whether access
    /// starts at a constant holder instance or at the metaclass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TDBXTableTypeFlag()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
    }
    
    /// <summary>
    /// Runs the runtime initializer on every construction, even though the class carries only
    /// constants.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TDBXTableTypeFlag()
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }
  }
}
