/*
 * Defines Pascal-style value types and attributes. TSize holds a width and height and offers
 * construction, emptiness, equality and text formatting. The attribute classes TAliasAttribute,
 * TUniqueTypeModifier, TSubrangeAttribute and TUInt32SubrangeAttribute each pair with a nested
 * factory derived from ComponentClassType; the factory records the attribute's type handle, keeps
 * a singleton in a static field and builds new attribute instances on request. Every static
 * constructor here first forces another type's initializer to run, so touching any of these types
 * runs a chain of unit initializers in a fixed order. Extended ties itself to double, and
 * TSysLocale is a plain field record.
 */
using System;
using System.ComponentModel;

using rv = Borland.Vcl;
using vclu = Borland.Vcl.Units;

using dru = Borland.Delphi.Units;

using GisR = LorlaRel.NDK;

//##ns-ignore##
namespace Borland.Vcl
{
  /// <summary>
  ///TSize
  /// </summary>
  [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
  public struct TSize
  {
    /// <summary>
    ///Width field
    ///</summary>
    public int Width;
    /// <summary>
    ///Height field
    ///</summary>
    public int Height;
    /// <summary>
    ///Create constructor
    ///</summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TSize Create(
          [global::System.Runtime.InteropServices.In] int AW, 
          [global::System.Runtime.InteropServices.In] int AH)
    {
      // new TSize() zero-fills both fields; each is then overwritten, so Create(3, 4) yields Width
      // 3 and Height 4.
      TSize Result = new TSize();

      Result.Width = AW;
      Result.Height = AH;

      return Result;
    }

    /// <summary>
    ///Empty function
    ///</summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static TSize Empty()
    {
      // Yields (0,0), which IsEmpty reports as true.
      return Create(0, 0);
    }

    /// <summary>
    ///ToString function
    ///</summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override string ToString()
    {
      // Formats as "(Width,Height)", for example (3,4) becomes "(3,4)", using each int's own
      // ToString for the digits.
      return ((("(" + Width.ToString()) + ",") + Height.ToString()) + ")";
    }

    /// <summary>
    ///ExtentX property
    ///</summary>
    public int ExtentX
    {
      // Reads Width directly, so ExtentX and Width always hold the same value.
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return Width;
      }

      // Writes Width; because TSize is a struct, setting this on a copied value changes only that
      // copy.
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        Width = value;
      }
    }

    /// <summary>
    ///ExtentY property
    ///</summary>
    public int ExtentY
    {
      // Reads Height directly, so ExtentY and Height always hold the same value.
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        return Height;
      }

      // Writes Height; as with ExtentX, only the TSize variable it is called on changes.
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In]
      set
      {
        Height = value;
      }
    }

    /// <summary>
    ///IsEmpty function
    ///</summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool IsEmpty()
    {
      // True unless at least one side is positive. For example (0,5) is not empty because Height >
      // 0, while (-3,0) is empty because neither side exceeds zero.
      return !((Width > 0) || (Height > 0));
    }

    /// <summary>
    ///Equals procedure
    ///</summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool Equals(
          [global::System.Runtime.InteropServices.In] int AW, 
          [global::System.Runtime.InteropServices.In] int AH)
    {
      // Both fields must match exactly; (2,3) against 2 and 4 gives false.
      return (Width == AW) && (Height == AH);
    }

    /// <summary>
    ///Equals procedure
    ///</summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public bool Equals([global::System.Runtime.InteropServices.In] TSize Value)
    {
      // Compares field by field through the int overload. It is an overload taking TSize, so
      // Equals(object) inherited from ValueType is untouched.
      return Equals(Value.Width, Value.Height);
    }

    /// <summary>
    /// Fake class constructor.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TSize()
    {
    // Makes the Types unit class's static initializer run before TSize's own static setup
    // finishes; RunClassConstructor does nothing if it has already run.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(rv.Units.Types).TypeHandle);

    }
  }
}

//##ns-ignore##
namespace Borland.Delphi
{
  /// <summary>
  ///TAliasAttribute
  ///</summary>
  [AttributeUsage(global::System.AttributeTargets.Class 
                    | global::System.AttributeTargets.Struct | global::System.AttributeTargets.Enum)]
  [TUnitName("Borland.Delphi.System")]
  public partial class TAliasAttribute : System.Attribute
  {
    /// <summary>
    ///OriginalType field
    ///</summary>
    private System.Type originalType;

    /// <summary>
    ///Create constructor
    ///</summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TAliasAttribute(System.Type AOriginalType)
    {
      // Stores the argument as given, with no null check, so a null type is accepted and later
      // returned by OriginalType.
      originalType = AOriginalType;
    }

    /// <summary>
    ///OriginalType property
    ///</summary>
    [System.ComponentModel.Browsable(false)]
    public System.Type OriginalType
    {
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // Read-only; there is no setter, so the type is fixed once the attribute is built.
        return originalType;
      }
    }

    /// <summary>
    /// Fake class constructor.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TAliasAttribute()
    {
    // Forces the System unit class's static initializer to run whenever TAliasAttribute is first
    // touched.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dru.System).TypeHandle);

    }
  }
}

//##ns-ignore##
namespace Borland.Delphi
{
  /// <summary>
  ///TAliasAttribute
  ///</summary>
  public partial class TAliasAttribute
  {
    /// <summary>
    ///Class TAliasAttribute
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class AliasAttributeFactory : ComponentClassType
    {
/// <summary>
/// Shared factory filled in by the static constructor below; it is public and writable, so any code
/// can replace it.
/// </summary>
public static AliasAttributeFactory Instance;
      [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    public AliasAttributeFactory() : base()
      {
        // Records TAliasAttribute's type handle in the inherited field, tying this factory to the
        // class it builds.
        FInstanceTypeHandle = typeof(Borland.Delphi.TAliasAttribute).TypeHandle;
      }


      /// <summary>
      ///Create constructor
      ///</summary>
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(System.Type AOriginalType)
      {
        // Each call creates a new attribute and passes the type through unchanged; nothing is
        // cached.
        object Result = new Borland.Delphi.TAliasAttribute(AOriginalType);

        return Result;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static AliasAttributeFactory()
      {
        // The singleton is set first, then TAliasAttribute's static constructor is forced, which
        // in turn forces the System unit's initializer.
        Instance = new AliasAttributeFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TAliasAttribute).TypeHandle);

      }
    }
  }
}

//##ns-ignore##
namespace Borland.Delphi
{
  /// <summary>
  ///Extended
  ///</summary>
  [TAlias(typeof(double))]
  public class Extended : Borland.Delphi.TUniqueTypeModifier
  {
    /// <summary>
    ///GetImplType function
    ///</summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public static System.Type GetImplType()
    {
      // Returns the same type named in the TAlias attribute on this class, so both must change
      // together.
      return typeof(double);
    }


  }
}

//##ns-ignore##
namespace Borland.Delphi
{
  /// <summary>
  ///TUniqueTypeModifier
  ///</summary>
  [TUnitName("Borland.Delphi.System")]
  public partial class TUniqueTypeModifier : System.Attribute
  {
    /// <summary>
    /// Fake class constructor.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TUniqueTypeModifier()
    {
    // Forces the System unit class's static initializer when TUniqueTypeModifier is first touched.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dru.System).TypeHandle);

    }
  }
}

//##ns-ignore##
namespace Borland.Delphi
{
  /// <summary>
  ///TUniqueTypeModifier
  ///</summary>
  public partial class TUniqueTypeModifier
  {
    /// <summary>
    ///Class TUniqueTypeModifier
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class UniqueTypeModifierFactory : ComponentClassType
    {
/// <summary>
/// Singleton created by the static constructor below; public and writable like the other factories'
/// Instance fields.
/// </summary>
public static UniqueTypeModifierFactory Instance;
      [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    public UniqueTypeModifierFactory() : base()
      {
        // Binds this factory to TUniqueTypeModifier through the inherited type-handle field.
        FInstanceTypeHandle = typeof(Borland.Delphi.TUniqueTypeModifier).TypeHandle;
      }


      /// <summary>
      ///Create constructor
      ///</summary>
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        // Builds a fresh modifier on each call, using its parameterless constructor.
        object Result = new Borland.Delphi.TUniqueTypeModifier();

        return Result;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static UniqueTypeModifierFactory()
      {
        // Creates the singleton, then forces TUniqueTypeModifier's initializer and thus the System
        // unit's.
        Instance = new UniqueTypeModifierFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TUniqueTypeModifier).TypeHandle);

      }
    }
  }
}

//##ns-ignore##
namespace Borland.Delphi
{
  /// <summary>
  ///TSubrangeAttribute
  ///</summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(global::System.AttributeTargets.Enum)]
  public partial class TSubrangeAttribute : System.Attribute
  {
    /// <summary>
    /// Fake class constructor.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TSubrangeAttribute()
    {
    // Forces the System unit class's static initializer when TSubrangeAttribute is first touched.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dru.System).TypeHandle);

    }
  }
}

//##ns-ignore##
namespace Borland.Delphi
{
  /// <summary>
  ///TSubrangeAttribute
  ///</summary>
  public partial class TSubrangeAttribute
  {
    /// <summary>
    ///Class TSubrangeAttribute
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class SubrangeAttributeFactory : ComponentClassType
    {
/// <summary>
/// Singleton read by UInt32SubrangeAttributeFactory as its parent link, so it must be set before
/// that factory is constructed.
/// </summary>
public static SubrangeAttributeFactory Instance;
      [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    public SubrangeAttributeFactory() : base()
      {
        // Binds this factory to TSubrangeAttribute; the derived UInt32 factory overwrites this
        // field in its own constructor after this one runs.
        FInstanceTypeHandle = typeof(Borland.Delphi.TSubrangeAttribute).TypeHandle;
      }


      /// <summary>
      ///Create constructor
      ///</summary>
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance()
      {
        // Creates a bare subrange attribute carrying no bounds.
        object Result = new Borland.Delphi.TSubrangeAttribute();

        return Result;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static SubrangeAttributeFactory()
      {
        // Creates the singleton, then forces TSubrangeAttribute's initializer.
        Instance = new SubrangeAttributeFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TSubrangeAttribute).TypeHandle);

      }
    }
  }
}

//##ns-ignore##
namespace Borland.Delphi
{
  /// <summary>
  ///TUInt32SubrangeAttribute
  ///</summary>
  [TUnitName("Borland.Delphi.System")]
  [AttributeUsage(global::System.AttributeTargets.Enum)]
  public partial class TUInt32SubrangeAttribute : Borland.Delphi.TSubrangeAttribute
  {
    /// <summary>
    ///MinValue field
    ///</summary>
    private uint minValue;
    /// <summary>
    ///MaxValue field
    ///</summary>
    private uint maxValue;
    /// <summary>
    ///BaseType field
    ///</summary>
    private System.Type baseType;

    /// <summary>
    ///Create constructor
    ///</summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TUInt32SubrangeAttribute(uint AMinValue, uint AMaxValue, 
                                    System.Type ABaseType)
    {
      // Bounds are stored as given with no ordering check, so (10, 5, t) is accepted with MinValue
      // 10 above MaxValue 5.
      minValue = AMinValue;
      maxValue = AMaxValue;
      baseType = ABaseType;
    }

    /// <summary>
    ///MinValue property
    ///</summary>
    [global::System.ComponentModel.Browsable(false)]
    public uint MinValue
    {
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // Read-only; the lower bound is fixed at construction.
        return minValue;
      }
    }

    /// <summary>
    ///MaxValue property
    ///</summary>
    [global::System.ComponentModel.Browsable(false)]
    public uint MaxValue
    {
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // Read-only; the upper bound is fixed at construction.
        return maxValue;
      }
    }

    /// <summary>
    ///BaseType property
    ///</summary>
    [global::System.ComponentModel.Browsable(false)]
    public System.Type BaseType
    {
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get
      {
        // Read-only; returns the type passed to the constructor, possibly null.
        return baseType;
      }
    }

    /// <summary>
    /// Fake class constructor.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TUInt32SubrangeAttribute()
    {
    // Forces the System unit class's initializer; the base TSubrangeAttribute's static constructor
    // forces the same one.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(dru.System).TypeHandle);

    }
  }
}

//##ns-ignore##
namespace Borland.Delphi
{
  /// <summary>
  ///TUInt32SubrangeAttribute
  ///</summary>
  public partial class TUInt32SubrangeAttribute
  {
    /// <summary>
    ///Class TUInt32SubrangeAttribute
    ///</summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class UInt32SubrangeAttributeFactory : SubrangeAttributeFactory
    {
/// <summary>
/// Separate singleton field, distinct from the inherited Instance, so the base factory's singleton
/// stays a SubrangeAttributeFactory.
/// </summary>
public static UInt32SubrangeAttributeFactory Instance88;
      [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	    public UInt32SubrangeAttributeFactory() : base()
      {
        // Replaces the handle the base constructor stored, so this factory reports
        // TUInt32SubrangeAttribute rather than TSubrangeAttribute.
        FInstanceTypeHandle = typeof(Borland.Delphi.TUInt32SubrangeAttribute).TypeHandle;
        // Reading Instance runs SubrangeAttributeFactory's static constructor if it has not yet
        // run, which is what fills that field before it is copied here as the parent link.
        FClassParent = Borland.Delphi.TSubrangeAttribute.SubrangeAttributeFactory.Instance;
      }


      /// <summary>
      ///Create constructor
      ///</summary>
      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public virtual object CreateInstance(uint AMinValue, uint AMaxValue, 
                                System.Type ABaseType)
      {
        // Passes the three values straight through; the new attribute applies no range checks of
        // its own.
        object Result = new Borland.Delphi.TUInt32SubrangeAttribute(AMinValue, 
                                                                    AMaxValue, 
                                                                    ABaseType);

        return Result;
      }

      [global::System.Runtime.CompilerServices.MethodImpl(
          global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static UInt32SubrangeAttributeFactory()
      {
        // Creating this singleton runs the constructor above, which reads the parent factory's
        // Instance, so the base factory's setup runs during this step.
        Instance88 = new UInt32SubrangeAttributeFactory();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.TUInt32SubrangeAttribute).TypeHandle);

      }
    }
  }
}

//##ns-ignore##
namespace Borland.Vcl
{
  /// <summary>
  ///TSysLocale
  ///</summary>
  [global::System.Runtime.InteropServices.StructLayout(System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 1)]
  public struct TSysLocale
  {
    /// <summary>
    ///DefaultLCID field
    ///</summary>
    public int DefaultLCID;
    /// <summary>
    ///PriLangID field
    ///</summary>
    public int PriLangID;
    /// <summary>
    ///SubLangID field
    ///</summary>
    public int SubLangID;
    /// <summary>
    ///FarEast field
    ///</summary>
    public bool FarEast;
    /// <summary>
    ///MiddleEast field
    ///</summary>
    public bool MiddleEast;

    /// <summary>
    /// Fake class constructor.
    /// </summary>
    [global::System.Runtime.CompilerServices.MethodImpl(
        global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TSysLocale()
    {
    // Forces the SysUtils unit class's static initializer when TSysLocale is first touched. Pack =
    // 1 with sequential layout places the three ints and two bools in declared order without
    // padding between them.
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(vclu.SysUtils).TypeHandle);

    }
  }
}
