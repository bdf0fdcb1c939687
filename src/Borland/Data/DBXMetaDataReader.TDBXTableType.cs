/*
 * Holds the five table-type names as string constants, inside the Delphi-style class wrapper this
 * assembly gives every class. A nested metaclass stands for the class itself. Its static
 * constructor builds one shared TableTypeInstance and then forces TDBXTableType's static
 * constructor, which in turn forces DBXMetaDataReader's, so first use of the metaclass runs all
 * three in that order. Every instance and class-level method hands straight off to TObjectHelper,
 * passing either this or the metaclass as the receiver.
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
  public class TDBXTableType
  {
    /// <summary>
    /// The values are upper-case table-type names, and two of them contain a space, so they must be
    /// matched as whole strings and never split on whitespace. The same five names also exist as
    /// bit values in TDBXTableTypeFlag.
    /// </summary>
    public const string Table = @"TABLE";
    public const string View = @"VIEW";
    public const string Synonym = @"SYNONYM";
    public const string SystemTable = @"SYSTEM TABLE";
    public const string SystemView = @"SYSTEM VIEW";

    [global::System.CLSCompliant(false), ComVisible(false)]
    public class TableTypeMetaclass : ComponentClassType
    {
      /// <summary>
      /// Assigned by the static constructor below, which the runtime runs before this field is
      /// first read, so outside code always gets the one shared metaclass object.
      /// </summary>
      public static TDBXTableType.TableTypeMetaclass TableTypeInstance;
      
      /// <summary>
      /// Stores TDBXTableType's type handle in the inherited FInstanceTypeHandle, which ties this
      /// metaclass to the class it describes.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TableTypeMetaclass() : base()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TDBXTableType).TypeHandle;
      }

      /// <summary>
      /// Builds a plain TDBXTableType; the declared result is object, so callers cast it back.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object instance = new TDBXTableType();
        return instance;
      }

      /// <summary>
      /// The instance is assigned before RunClassConstructor, so TableTypeInstance is already set
      /// while TDBXTableType's and DBXMetaDataReader's static constructors run.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TableTypeMetaclass()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        TableTypeInstance = new TDBXTableType.TableTypeMetaclass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTableType).TypeHandle);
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
    /// Class-level methods are static and take the metaclass as an explicit Self argument in place
    /// of a this reference; each only forwards to the matching TObjectHelper call.
    /// </summary>
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ClassName(TDBXTableType.TableTypeMetaclass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(TDBXTableType.TableTypeMetaclass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [return: TAliasType(typeof(ComponentClassType))]
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ComponentClassType ClassParent(TDBXTableType.TableTypeMetaclass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static global::System.Type ClassInfo(TDBXTableType.TableTypeMetaclass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool InheritsFrom(TDBXTableType.TableTypeMetaclass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MemberInfo MethodAddress(TDBXTableType.TableTypeMetaclass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string MethodName(TDBXTableType.TableTypeMetaclass Self, MemberInfo ACode)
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
    /// Forces DBXMetaDataReader's static constructor, so that unit's setup has run before any
    /// member of this class is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TDBXTableType()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TDBXTableType()
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }
  }
}
