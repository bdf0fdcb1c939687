/*
 * Holds four fixed version strings as constants, inside the Delphi-style class wrapper used by
 * this assembly. A nested metaclass creates the shared VersionInstance and then forces
 * TDBXVersion's static constructor, which forces DBXMetaDataReader's, so touching the metaclass
 * first runs the three in that order. All other members forward to TObjectHelper.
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
  public class TDBXVersion
  {
    /// <summary>
    /// Each value is zero-padded to the same two-two-four digit layout, so any two of these strings
    /// order the same way under ordinal comparison as their numbers do. FMySQL5 sorts before
    /// FMySQL5_0_6 because the strings first differ at the last character, 0 against 6. FVersion10
    /// sorts after all three because its first character, 1, is greater than 0.
    /// </summary>
    public const string FMySQL4_1 = @"04.01.0000";
    public const string FMySQL5 = @"05.00.0000";
    public const string FMySQL5_0_6 = @"05.00.0006";
    public const string FVersion10 = @"10.00.0000";

    /// <summary>
    /// Metaclass for TDBXVersion. Its constructor stores the outer type's handle, and
    /// CreateInstance returns a new TDBXVersion typed as object.
    /// </summary>
    [global::System.CLSCompliant(false), ComVisible(false)]
    public class VersionMetaclass : ComponentClassType
    {
      public static TDBXVersion.VersionMetaclass VersionInstance;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public VersionMetaclass() : base()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TDBXVersion).TypeHandle;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object instance = new TDBXVersion();
        return instance;
      }

      /// <summary>
      /// VersionInstance is set before RunClassConstructor, so it already exists while the
      /// TDBXVersion and DBXMetaDataReader static constructors run.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static VersionMetaclass()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        VersionInstance = new TDBXVersion.VersionMetaclass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXVersion).TypeHandle);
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
    /// Class-level methods take the metaclass as an explicit Self and pass it through to
    /// TObjectHelper unchanged.
    /// </summary>
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ClassName(TDBXVersion.VersionMetaclass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(TDBXVersion.VersionMetaclass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [return: TAliasType(typeof(ComponentClassType))]
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ComponentClassType ClassParent(TDBXVersion.VersionMetaclass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static global::System.Type ClassInfo(TDBXVersion.VersionMetaclass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool InheritsFrom(TDBXVersion.VersionMetaclass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MemberInfo MethodAddress(TDBXVersion.VersionMetaclass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string MethodName(TDBXVersion.VersionMetaclass Self, MemberInfo ACode)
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
    /// Makes DBXMetaDataReader's static setup run before any use of this class.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TDBXVersion()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TDBXVersion()
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }
  }
}
