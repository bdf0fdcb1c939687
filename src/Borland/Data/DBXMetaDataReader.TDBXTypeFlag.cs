/*
 * Defines column data-type properties as single-bit flags, from bit 0 up to bit 16, inside the
 * Delphi-style class wrapper shared by this assembly. A nested metaclass builds the shared
 * TypeFlagInstance and then forces TDBXTypeFlag's static constructor, which forces
 * DBXMetaDataReader's. The remaining methods do no work of their own and forward to TObjectHelper.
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
  public class TDBXTypeFlag
  {
    /// <summary>
    /// Each constant takes the narrowest unsigned type that holds its value. Bits up to 128 are
    /// byte, bits 256 through 32768 are ushort, and LongOption, the first bit past sixteen, is
    /// uint.
    /// </summary>
    public const byte AutoIncrementable = 1;
    public const byte BestMatch = 2;
    public const byte FixedLength = 4;
    public const byte CaseSensitive = 8;
    public const byte FixedPrecisionScale = 16;
    public const byte Long = 32;
    public const byte Nullable = 64;
    public const byte Searchable = 128;
    /// <summary>
    /// Mixing types widens the result. Nullable | Unicode is 64 | 4096 = 4160, and C# evaluates
    /// byte | ushort as int, so a combined mask must be held in int or uint and not in either
    /// operand's type.
    /// </summary>
    public const ushort SearchableWithLike = 256;
    public const ushort Unsigned = 512;
    public const ushort ConcurrencyType = 1024;
    public const ushort LiteralSupported = 2048;
    public const ushort Unicode = 4096;
    public const ushort UnicodeOption = 8192;
    public const ushort UnsignedOption = 16384;
    public const ushort StringOption = 32768;
    /// <summary>
    /// 65536 is 1 &lt;&lt; 16 and does not fit in ushort. A variable meant to hold any mix of these
    /// flags needs at least 17 bits; with all seventeen set it equals 131071.
    /// </summary>
    public const uint LongOption = 65536;

    /// <summary>
    /// Metaclass for TDBXTypeFlag. Its constructor records the outer type's handle, and
    /// CreateInstance hands back a new TDBXTypeFlag as object.
    /// </summary>
    [global::System.CLSCompliant(false), ComVisible(false)]
    public class TypeFlagMetaclass : ComponentClassType
    {
      public static TDBXTypeFlag.TypeFlagMetaclass TypeFlagInstance;
      
      [MethodImpl(MethodImplOptions.NoInlining)]
      public TypeFlagMetaclass() : base()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        FInstanceTypeHandle = typeof(TDBXTypeFlag).TypeHandle;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        object instance = new TDBXTypeFlag();
        return instance;
      }

      /// <summary>
      /// The shared instance is assigned before the outer class constructor is forced, so the field
      /// is already usable during that constructor and DBXMetaDataReader's.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static TypeFlagMetaclass()
      {
        Bootstrap.RuntimeInitializer.Initialize();
        TypeFlagInstance = new TDBXTypeFlag.TypeFlagMetaclass();
        global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTypeFlag).TypeHandle);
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
    /// Static class-level method: the metaclass arrives as Self and is passed unchanged to
    /// TObjectHelper, as in each static method below it.
    /// </summary>
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string ClassName(TDBXTypeFlag.TypeFlagMetaclass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool ClassNameIs(TDBXTypeFlag.TypeFlagMetaclass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [return: TAliasType(typeof(ComponentClassType))]
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static ComponentClassType ClassParent(TDBXTypeFlag.TypeFlagMetaclass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static global::System.Type ClassInfo(TDBXTypeFlag.TypeFlagMetaclass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool InheritsFrom(TDBXTypeFlag.TypeFlagMetaclass Self, ComponentClassType AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static MemberInfo MethodAddress(TDBXTypeFlag.TypeFlagMetaclass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethodAttribute(4u)]
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static string MethodName(TDBXTypeFlag.TypeFlagMetaclass Self, MemberInfo ACode)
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
    /// Ties first use of this class to DBXMetaDataReader's static constructor.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    static TDBXTypeFlag()
    {
      Bootstrap.RuntimeInitializer.Initialize();
      global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataReader).TypeHandle);
    }
    
    [MethodImpl(MethodImplOptions.NoInlining)]
    public TDBXTypeFlag()
    {
      Bootstrap.RuntimeInitializer.Initialize();
    }
  }
}
