using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{

[Borland.Delphi.TUnitName("Borland.Vcl.Classes")]
public class TClassFinder
{
	internal TList MatchedGroups;

  /// <summary>
  /// Collects, under the registry lock, the class groups whose registered classes relate to AClass.
  /// These groups are searched later in the order they were added.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)] public TClassFinder([DefaultParameterValue(null)] [TAliasType(typeof(ComponentClassType))] ComponentClassType AClass, [DefaultParameterValue(false)] bool AIncludeActiveGroups)
  {
    MatchedGroups = new TList();
    Borland.Vcl.Units.Classes.ClassRegistry.Lock();
    try
    {
      // A null AClass means the registry's active class is used instead.
      if (AClass == null)
        AClass = Borland.Vcl.Units.Classes.ClassRegistry.currentClass;
      ClassGroups.ClassResolver group;
      // The count is read while the lock is held, so Groups cannot change during the loop.
      int count = Borland.Vcl.Units.Classes.ClassRegistry.entries.Count;
      for (int i = 0; i < count; i++) {
      	group = Borland.Vcl.Units.Classes.ClassRegistry.entries[i] as ClassGroups.ClassResolver;
      	if (group.InheritsFromRegistered(AClass))
      		MatchedGroups.Add(group);
      }
      // Hidden groups are appended after the inheritance matches, so they are searched last. A
      // hidden group that also matched above is added a second time.
      if (AIncludeActiveGroups) {
      	count = Borland.Vcl.Units.Classes.ClassRegistry.entries.Count;
      	for (int i = 0; i < count; i++) {
      		group = Borland.Vcl.Units.Classes.ClassRegistry.entries[i] as ClassGroups.ClassResolver;
      		if (group.Hidden)
      			MatchedGroups.Add(group);
      	}
      }
    }
    finally
    {
      Borland.Vcl.Units.Classes.ClassRegistry.Unlock();
    }
  }

  /// <summary>
  /// Returns the class from the first matched group that knows AClassName, so earlier groups take
  /// precedence. Returns null when no group finds the name.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)] [return: TAliasType(typeof(ComponentClassType))] public ComponentClassType GetClass([In] string AClassName)
  {
    ComponentClassType result = null;
    Borland.Vcl.Units.Classes.ClassRegistry.Lock();
    try
    {
      int count = MatchedGroups.Count;
      for (int i = 0; i < count; i++) {
      	ClassGroups.ClassResolver group = MatchedGroups[i] as ClassGroups.ClassResolver;
      	result = group.FindClassByName(AClassName);
      	if (result != null) {
      		Borland.Delphi.Units.System.ExceptionObject = null;
      		break;
      	}
      }
    }
    finally
    {
      Borland.Vcl.Units.Classes.ClassRegistry.Unlock();
    }
    return result;
  }

  /// <summary>
  /// Proc is called for every class of every matched group while the registry lock is held. A group
  /// listed twice is visited twice.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)] public void GetClasses(TGetClass Proc)
  {
    Borland.Vcl.Units.Classes.ClassRegistry.Lock();
    try
    {
      int count = MatchedGroups.Count;
      for (int i = 0; i < count; i++)
      	(MatchedGroups[i] as ClassGroups.ClassResolver).ForEachClass(Proc);
    }
    finally
    {
      Borland.Vcl.Units.Classes.ClassRegistry.Unlock();
    }
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public void Free()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  [MethodImpl(MethodImplOptions.NoInlining)] [return: TAliasType(typeof(ComponentClassType))] public ComponentClassType ClassType()
  {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  [CLSCompliant(false)]
  [ComVisible(false)]
  public class ClassFinderMetaclass : ComponentClassType
  {
    public static ClassFinderMetaclass Instance;
    [MethodImpl(MethodImplOptions.NoInlining)] public ClassFinderMetaclass()
    {
      FInstanceTypeHandle = typeof(TClassFinder).TypeHandle;
    }

    /// <summary>
    /// Running TClassFinder's class constructor here means the Classes unit is initialised before
    /// any instance is created through this metaclass.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] static ClassFinderMetaclass()
    {
      Instance = new ClassFinderMetaclass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TClassFinder).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public virtual object CreateInstance([DefaultParameterValue(null)] [TAliasType(typeof(ComponentClassType))] ComponentClassType AClass, [DefaultParameterValue(false)] bool AIncludeActiveGroups)
    {
      object result = new TClassFinder(AClass, AIncludeActiveGroups);
      return result;
    }
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static string ClassName(ClassFinderMetaclass Self)
  {
    return Borland.Delphi.TObjectHelper.ClassName(Self);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static bool ClassNameIs(ClassFinderMetaclass Self, [In] string Name)
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] [return: TAliasType(typeof(ComponentClassType))] public static ComponentClassType ClassParent(ClassFinderMetaclass Self)
  {
    return Borland.Delphi.TObjectHelper.ClassParent(Self);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static System.Type ClassInfo(ClassFinderMetaclass Self)
  {
    return Borland.Delphi.TObjectHelper.ClassInfo(Self);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static bool InheritsFrom(ClassFinderMetaclass Self, ComponentClassType AClass)
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static System.Reflection.MemberInfo MethodAddress(ClassFinderMetaclass Self, [In] string AName)
  {
    return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static string MethodName(ClassFinderMetaclass Self, System.Reflection.MemberInfo ACode)
  {
    return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public object FieldAddress([In] string AName)
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public void Dispatch(ref object Message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
  }

  /// <summary>
  /// Forces the Classes unit's class constructor to run first, so ClassRegistry exists before the
  /// constructor locks it.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)] static TClassFinder()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  }
}

} // namespace Borland.Vcl

namespace PropertyBindings
{

/// <summary>
/// One step of setting a property through a dotted path. It holds the object being set, its owning
/// component, the member to write, the segment in hand and the rest of the path.
/// </summary>
internal class PropertyBinding2
{
	public MarshalByRefObject Target;
	public System.ComponentModel.Component OwnerComponent;
	public System.Reflection.MemberInfo Member;
	public string CurrentSegment;
	public string RemainingPath;

  [MethodImpl(MethodImplOptions.NoInlining)] public PropertyBinding2(MarshalByRefObject target, System.ComponentModel.Component component, System.Reflection.MemberInfo member, [In] string segment, [In] string remainingPath)
  {
    Target = target;
    OwnerComponent = component;
    Member = member;
    CurrentSegment = segment;
    RemainingPath = remainingPath;
  }

  /// <summary>
  /// Moves the part of RemainingPath before the first dot into CurrentSegment and keeps the part
  /// after it. The scan is 1-based to match CopyStringPart. For example, "Font.Style.Bold" gives
  /// "Font", leaving "Style.Bold", and a second call gives "Style", leaving "Bold". Returns false
  /// and changes nothing when no dot remains, so the last segment stays in RemainingPath. A null or
  /// empty path also returns false. A trailing dot, as in "Font.", leaves an empty RemainingPath.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)] public bool TakeNextSegment()
  {
    bool result = false;
    int length = RemainingPath == null ? 0 : RemainingPath.Length;
    int position = 1;
    while (position <= length && RemainingPath[position - 1] != '.')
    	position++;
    if (position <= length) {
    	// position - 1 characters are the text before the dot.
    	CurrentSegment = Borland.Delphi.Units.System.CopyStringPart(RemainingPath, 1, position - 1);
    	// Starting at position + 1 skips the dot, and int.MaxValue takes the rest of the string.
    	RemainingPath = Borland.Delphi.Units.System.CopyStringPart(RemainingPath, position + 1, int.MaxValue);
    	result = true;
    }
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public virtual void SetObjectValue(object value)
  {
    Borland.Vcl.Units.TypInfo.SetObjectProp(Target, Member, value, true);
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public void Release()
  {
    Borland.Delphi.TObjectHelper.Free(this);
  }

  /// <summary>
  /// Stores the component that the fixup's name resolved to in the property. A null reference
  /// (the name still names nothing) leaves the property untouched and returns false.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)] public bool ResolveReference(object reference)
  {
    bool result = reference != null;
    if (result)
      SetObjectValue(reference);
    return result;
  }

  [MethodImpl(MethodImplOptions.NoInlining)] [return: TAliasType(typeof(ComponentClassType))] public ComponentClassType GetClassType()
  {
    return Borland.Delphi.TObjectHelper.ClassType(this);
  }

  /// <summary>
  /// Creates PropertyBinding2 instances with the same five arguments as its constructor.
  /// </summary>
  [CLSCompliant(false)]
  [ComVisible(false)]
  public class PropertyBindingMetaclass : ComponentClassType
  {
    public static PropertyBindingMetaclass Instance;
    [MethodImpl(MethodImplOptions.NoInlining)] public PropertyBindingMetaclass()
    {
      FInstanceTypeHandle = typeof(PropertyBinding2).TypeHandle;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] static PropertyBindingMetaclass()
    {
      Instance = new PropertyBindingMetaclass();
      // Runs PropertyBinding2's class constructor, which in turn initialises the Classes unit.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(PropertyBinding2).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public virtual object CreateInstance(MarshalByRefObject target, System.ComponentModel.Component component, System.Reflection.MemberInfo member, [In] string segment, [In] string remainingPath)
    {
      object result = new PropertyBinding2(target, component, member, segment, remainingPath);
      return result;
    }
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static string GetClassName(PropertyBindingMetaclass metaclass)
  {
    return Borland.Delphi.TObjectHelper.ClassName(metaclass);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static bool IsClassNamed(PropertyBindingMetaclass metaclass, [In] string name)
  {
    return Borland.Delphi.TObjectHelper.ClassNameIs(metaclass, name);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] [return: TAliasType(typeof(ComponentClassType))] public static ComponentClassType GetClassParent(PropertyBindingMetaclass metaclass)
  {
    return Borland.Delphi.TObjectHelper.ClassParent(metaclass);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static System.Type GetClassInfo(PropertyBindingMetaclass metaclass)
  {
    return Borland.Delphi.TObjectHelper.ClassInfo(metaclass);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static bool InheritsFromClass(PropertyBindingMetaclass metaclass, ComponentClassType baseClass)
  {
    return Borland.Delphi.TObjectHelper.InheritsFrom(metaclass, baseClass);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static System.Reflection.MemberInfo GetMethodAddress(PropertyBindingMetaclass metaclass, [In] string name)
  {
    return Borland.Delphi.TObjectHelper.MethodAddress(metaclass, name);
  }

  [TMethod(4U)] [MethodImpl(MethodImplOptions.NoInlining)] public static string GetMethodName(PropertyBindingMetaclass metaclass, System.Reflection.MemberInfo code)
  {
    return Borland.Delphi.TObjectHelper.MethodName(metaclass, code);
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public object GetFieldAddress([In] string name)
  {
    return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public void DispatchMessage(ref object message)
  {
    Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
  }

  [MethodImpl(MethodImplOptions.NoInlining)] static PropertyBinding2()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
  }
}

} // namespace PropertyBindings

namespace Borland.Vcl
{

[TClassHelper(typeof(System.Reflection.MemberInfo))]
[Borland.Delphi.TUnitName("Borland.Vcl.TypInfo")]
[ComVisible(false)]
[CLSCompliant(false)]
public class TPropInfoHelper : TClassHelperBase
{
	/// <summary>
	/// A property gives its PropertyType and an event gives its EventHandlerType. Any other member
	/// kind, such as a field or a method, goes to RaisePropertyConvertError with the member's name.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)] [TMethod(32U)] public static System.Type TypeInfo(System.Reflection.MemberInfo Self)
	{
		System.Type result;
		if ((Self) is System.Reflection.PropertyInfo)
			result = ((System.Reflection.PropertyInfo) (Self)).PropertyType;
		else if ((Self) is System.Reflection.EventInfo)
			result = ((System.Reflection.EventInfo) (Self)).EventHandlerType;
		else {
			Borland.Vcl.Units.TypInfo.RaisePropertyConvertError(Self.Name);
			result = null;
		}
		// The member is passed together with the type, so alias resolution can look at the member
		// and not only at its declared type.
		result = Borland.Vcl.Units.TypInfo.ResolveAliasType(result, Self);
		return result;
	}

	/// <summary>
	/// TypeKind, TypeData and PropType all go through TypeInfo, so each of them raises the same
	/// conversion error for members that are not properties or events.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)] [TMethod(32U)] public static TTypeKind TypeKind(System.Reflection.MemberInfo Self)
	{
		return TTypeInfoHelper.TypeKind(TypeInfo(Self));
	}

	[MethodImpl(MethodImplOptions.NoInlining)] [TMethod(32U)] public static TTypeData TypeData(System.Reflection.MemberInfo Self)
	{
		return TTypeInfoHelper.TypeData(TypeInfo(Self));
	}

	[MethodImpl(MethodImplOptions.NoInlining)] [TMethod(32U)] public static System.Type PropType(System.Reflection.MemberInfo Self)
	{
		return TypeInfo(Self);
	}

  [MethodImpl(MethodImplOptions.NoInlining)] public TPropInfoHelper()
  {
  }

  /// <summary>
  /// FInstance is the MemberInfo this helper instance wraps, and the static helpers do the work.
  /// </summary>
  [TMethod(129U)] [MethodImpl(MethodImplOptions.NoInlining)] public System.Type GetPropType()
  {
    return PropType(FInstance as System.Reflection.MemberInfo);
  }

  [TMethod(129U)] [MethodImpl(MethodImplOptions.NoInlining)] public TTypeData GetTypeData()
  {
    return TypeData(FInstance as System.Reflection.MemberInfo);
  }

  [TMethod(129U)] [MethodImpl(MethodImplOptions.NoInlining)] public TTypeKind GetTypeKind()
  {
    return TypeKind(FInstance as System.Reflection.MemberInfo);
  }

  [TMethod(129U)] [MethodImpl(MethodImplOptions.NoInlining)] public System.Type GetTypeInfo()
  {
    return TypeInfo(FInstance as System.Reflection.MemberInfo);
  }
}

[TUnitName("Borland.Vcl.TypInfo")]
public class EPropertyConvertError : EPropertyError
{

  [CLSCompliant(false)]
  [ComVisible(false)]
  public class EPropertyConvertErrorMetaclass : EPropertyError.EPropertyErrorMetaclass
  {
    public static EPropertyConvertErrorMetaclass Instance;
    [MethodImpl(MethodImplOptions.NoInlining)] public EPropertyConvertErrorMetaclass()
    {
      FInstanceTypeHandle = typeof(EPropertyConvertError).TypeHandle;
      // Linking to the shared EPropertyError metaclass lets ClassParent and InheritsFrom walk from
      // this error to its parent class.
      FClassParent = EPropertyError.EPropertyErrorMetaclass.SharedInstance;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] static EPropertyConvertErrorMetaclass()
    {
      Instance = new EPropertyConvertErrorMetaclass();
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EPropertyConvertError).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public virtual object CreateInstance()
    {
      object result = new EPropertyConvertError();
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public virtual object CreateInstance(string message)
    {
      object result = new EPropertyConvertError(message);
      return result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public virtual object CreateInstance(string message, System.Exception innerException)
    {
      object result = new EPropertyConvertError(message, innerException);
      return result;
    }
  }

  /// <summary>
  /// Makes sure the TypInfo unit is initialised before this error type is used.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)] static EPropertyConvertError()
  {
    System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public EPropertyConvertError()
  {
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public EPropertyConvertError(string message) : base(message)
  {
  }

  [MethodImpl(MethodImplOptions.NoInlining)] public EPropertyConvertError(string message, System.Exception innerException) : base(message, innerException)
  {
  }
}

} // namespace Borland.Vcl
