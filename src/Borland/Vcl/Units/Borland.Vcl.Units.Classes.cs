namespace Borland.Vcl.Units {
using System;
using System.Reflection;
using System.Resources;
using System.ComponentModel;
using System.IO;
using System.Threading;
using System.Security.Permissions;
using Borland.Delphi;
using ClassRouting;
using DelphiClassBridge;
using App.Plugins;
using App.Components;
using App.Parsing;
using PropertyBindings;
using ComponentRefModels;
using ObjectHolderModels;
using ComponentRefs;
using StreamingModels;
using StreamPairModels;
using Strings;
using DelphiSystem = Borland.Delphi.Units.System;

public sealed partial class Classes
{
/// <summary>
/// Equals 2^27 - 1.
/// </summary>
public const uint MaxListSize = 134217727;
public const TSeekOrigin soFromBeginning = TSeekOrigin.soBeginning;
public const TSeekOrigin soFromCurrent = TSeekOrigin.soCurrent;
public const TSeekOrigin soFromEnd = TSeekOrigin.soEnd;
public const ushort fmCreate = 0xFFFF;
/// <summary>
/// Token kinds are control characters, so they cannot clash with punctuation tokens such as '(' or
/// '='.
/// </summary>
public const char toEOF = (char)0;
public const char toSymbol = (char)1;
public const char toString = (char)2;
public const char toInteger = (char)3;
public const char toFloat = (char)4;
public const char toWString = (char)5;
/// <summary>
/// These are separate high bits of a 16-bit shortcut and are combined with OR; scNone means no
/// modifier.
/// </summary>
public const ushort scShift = 0x2000;
public const ushort scCtrl = 0x4000;
public const ushort scAlt = 0x8000;
public const byte scNone = 0x00;
static Classes() {
	CurrentGroup = -1;
	DelphiSystem.AddFinalizeHandler(new _FinalizeHandler(Finalization));
	InitializeClasses();
}
/// <summary>
/// Ordered like soFromBeginning, soFromCurrent and soFromEnd; keep that order.
/// </summary>
internal static readonly SeekOrigin[] SeekOrigins = {SeekOrigin.Begin, SeekOrigin.Current, SeekOrigin.End};

public static DataModuleCreateHandler AddDataModule;
public static DataModuleNotifier RemoveDataModule;
public static SenderNotifier ApplicationHandleException;
public static ExceptionHandler ApplicationShowException;
public static PageComponentsCallback RegisterComponentsProc;
public static ComponentClassesCallback RegisterNoIconProc;
internal static TThreadList IdentMappings;
internal static ClassRouter ClassRegistry;
internal static TList FindGlobalComponentProcs;
/// <summary>
/// These lists are thread-static, so loads on different threads keep separate lists.
/// </summary>
[ThreadStatic] internal static TList GlobalLoadingList;
[ThreadStatic] internal static TList GlobalLoadingStack;
internal static TThreadList FixupList;
public static int CurrentGroup;
/// <summary>
/// Indexed by a 4-bit value from 0 to 15.
/// </summary>
internal static readonly Byte[] HexDigits = {0x30, 0x31, 0x32, 0x33, 0x34, 0x35, 0x36, 0x37, 0x38, 0x39, 0x41, 0x42, 0x43, 0x44, 0x45, 0x46};
/// <summary>
/// Indexed by byte value minus 48; -1 entries mark bytes that are not hex digits.
/// </summary>
internal static readonly Int16[] HexValues = {0, 1, 2, 3, 4, 5, 6, 7, 8, 9, -1, -1, -1, -1, -1, -1, -1, 10, 11, 12, 13, 14, 15, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, -1, 10, 11, 12, 13, 14, 15};
internal static readonly Byte[] IndentBytes = {0x20, 0x20};
internal static TList SynchronizeQueue;
internal static Object SyncLock;
public static ReaderWriterLock GlobalNameSpace;

public static TIsUniqueGlobalComponentName IsUniqueGlobalComponentNameProc;

public static TNotifyEvent WakeMainThread;
public static ManualResetEvent SyncEvent;
/// <summary>
/// Five levels, ordered from lowest to highest.
/// </summary>
internal static readonly System.Threading.ThreadPriority[] ThreadPriorities = {
	System.Threading.ThreadPriority.Lowest,
	System.Threading.ThreadPriority.BelowNormal,
	System.Threading.ThreadPriority.Normal,
	System.Threading.ThreadPriority.AboveNormal,
	System.Threading.ThreadPriority.Highest
};
internal static void ThrowClassNotFound(String className) {
	throw EStreamError.CreateFmt(EClassNotFound.EClassNotFoundFactory.Instance90, DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(658944)), new Object[] {className});
}
public static ComponentClassType GetClass(String AClassName) {
   ClassRegistry.Lock();
   try {
     return ClassRegistry.FindClass(AClassName);
  } finally {
     ClassRegistry.Unlock();
  }
}

public static ComponentClassType FindClass(String AClassName) {
  ComponentClassType result;
  result = GetClass(AClassName);
  if (result == null)
    ThrowClassNotFound(AClassName);
  return result;
}

public static void RegisterClass(ComponentClassType AClass) {
  ClassRegistry.Lock();
  try {
    // Walks from AClass up its parent chain until it reaches a registered class, or stops at the
    // class info for MarshalByRefObject.
    while (!ClassRegistry.IsRegistered(AClass)) {
      ClassRegistry.ReleaseClass(AClass);
      if (object.Equals(AClass, DelphiSystem.GetClassInfo(typeof(MarshalByRefObject).TypeHandle)))
        break;
      AClass = TObjectHelper.ClassParent(AClass);
    }
  } finally {
    ClassRegistry.Unlock();
  }
}


public static void RegisterClasses(params ComponentClassType[] AClasses) {
  // A null array is treated as empty.
  int count = AClasses != null ? AClasses.Length : 0;
  for (int i = 0; i < count; i++)
    RegisterClass(AClasses[i]);
}
public static void RegisterClassAlias(ComponentClassType AClass, String Alias) {
  ClassRegistry.Lock();
  try {
    ClassRegistry.RenameClass(AClass, Alias);
  } finally {
    ClassRegistry.Unlock();
  }
}

public static void UnRegisterClass(ComponentClassType AClass) {
  ClassRegistry.Lock();
  try {
    ClassRegistry.UnregisterClass(AClass);
  } finally {
    ClassRegistry.Unlock();
  }
}

public static void UnRegisterClasses(params ComponentClassType[] AClasses) {
  int count = AClasses != null ? AClasses.Length : 0;
  for (int i = 0; i < count; i++)
    UnRegisterClass(AClasses[i]);
}

public static void StartClassGroup(ComponentClassType AClass) {
  ClassRegistry.Lock();
  try {
    ClassRegistry.RegisterClass(AClass);
  } finally {
    ClassRegistry.Unlock();
  }
}

public static void GroupDescendentsWith(ComponentClassType AClass, ComponentClassType AClassGroup) {
  ClassRegistry.Lock();
  try {
    ClassRegistry.MoveClassToGroup(AClass, AClassGroup);
  } finally {
    ClassRegistry.Unlock();
  }
}

/// <summary>
/// Returns the previous current group so the caller can restore it.
/// </summary>
public static ComponentClassType ActivateClassGroup(ComponentClassType AClass) {
  ClassRegistry.Lock();
  ComponentClassType result;
  try {
    result = ClassRegistry.CurrentClass;
    ClassRegistry.SetCurrentClass(AClass);
  } finally {
    ClassRegistry.Unlock();
  }
  return result;
}

public static ComponentClassType ClassGroupOf(ComponentClassType AClass) {
  ClassRegistry.Lock();
  try {
    return ClassRegistry.GetRootClass(AClass);
  } finally {
    ClassRegistry.Unlock();
  }
}

public static ComponentClassType ClassGroupOf(MarshalByRefObject Instance) {
  ClassRegistry.Lock();
  ComponentClassType result;
  try {
    result = null;
    // Walks up the owner chain until an object's class belongs to a group; the result is null if
    // none does.
    while (Instance != null) {
      result = ClassRegistry.GetRootClass(TObjectHelper.ClassType(Instance));
      if (result != null)
        break;
      Instance = (DelphiSystem.ObjectAsHelper(Instance, typeof(TPersistentHelper)) as IPersistentComponent).GetOwner();
    }
  } finally {
    ClassRegistry.Unlock();
  }
  return result;
}

/// <summary>
/// A component counts as owned by itself.
/// </summary>
public static bool OwnedBy(Component AComponent, Component AOwner) {
  while (AComponent != null) {
    if (AComponent == AOwner)
      return true;
    AComponent = TComponentHelper.get_Owner(AComponent);
  }
  return false;
}

public static void RegisterComponents(String Page, params ComponentClassType[] ComponentClasses) {
  // Raises EComponentError when no registration hook is installed.
  if (RegisterComponentsProc != null) {
    RegisterComponentsProc(Page, ComponentClasses);
  } else throw new EComponentError(DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(659020)));
}

public static void RegisterNoIcon(params ComponentClassType[] ComponentClasses) {
  if (RegisterNoIconProc != null) {
    RegisterNoIconProc(ComponentClasses);
  } else throw new EComponentError(DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(659096)));
}

public static void RegisterIntegerConsts(Type AIntegerType, TIdentToInt AIdentToInt, TIntToIdent AIntToIdent) {
  if (IdentMappings == null)
    IdentMappings = new TThreadList();
  IdentMappings.Add(new DelphiClassReference(AIntegerType, AIdentToInt, AIntToIdent));
}

public static void UnregisterIntegerConsts(Type AIntegerType, TIdentToInt AIdentToInt, TIntToIdent AIntToIdent) {
  if (IdentMappings != null) {
    TList list = IdentMappings.LockList();
    try {
      // An entry is removed only when the type and both handlers match.
      for (int i = list.Count - 1; i >= 0; i--) {
        DelphiClassReference entry = list[i] as DelphiClassReference;
        if ((AIntegerType.Equals(entry.TargetType)) && ((AIdentToInt).Equals(entry.IdentToIntHandler)) && ((AIntToIdent).Equals(entry.IntToIdentHandler)))
          list.Delete(i);
      }
    } finally {
      IdentMappings.UnlockList();
    }
  }
}

public static TIntToIdent FindIntToIdent(Type AIntegerType) {
  TIntToIdent result = null;
  if (IdentMappings != null) {
    TList list = IdentMappings.LockList();
    try {
      // Searching from the end makes the latest mapping registered for a type win.
      for (int i = list.Count - 1; i >= 0; i--) {
        DelphiClassReference entry = list[i] as DelphiClassReference;
        if (AIntegerType.Equals(entry.TargetType)) {
          result = entry.IntToIdentHandler;
          break;
        }
      }
    } finally {
      IdentMappings.UnlockList();
    }
  }
  return result;
}

public static TIdentToInt FindIdentToInt(Type AIntegerType) {
  TIdentToInt result = null;
  if (IdentMappings != null) {
    TList list = IdentMappings.LockList();
    try {
      for (int i = list.Count - 1; i >= 0; i--) {
        DelphiClassReference entry = list[i] as DelphiClassReference;
        if (AIntegerType.Equals(entry.TargetType)) {
          result = entry.IdentToIntHandler;
          break;
        }
      }
    } finally {
      IdentMappings.UnlockList();
    }
  }
  return result;
}

/// <summary>
/// Matching is case-insensitive under the invariant locale and the first match wins. Int is left
/// untouched when none matches.
/// </summary>
public static bool IdentToInt(String Ident, ref int Int, params TIdentMapEntry[] Map) {
  int count = Map != null ? Map.Length : 0;
  for (int i = 0; i < count; i++) {
    if (SysUtils.SameText(Map[i].Name, Ident, TLocaleOptions.loInvariantLocale)) {
      Int = Map[i].Value;
      return true;
    }
  }
  return false;
}

/// <summary>
/// The first entry with the value wins, and Ident is unchanged when none matches.
/// </summary>
public static bool IntToIdent(int Int, ref String Ident, params TIdentMapEntry[] Map) {
  int count = Map != null ? Map.Length : 0;
  for (int i = 0; i < count; i++) {
    if (Map[i].Value == Int) {
      Ident = Map[i].Name;
      return true;
    }
  }
  return false;
}

public static void RegisterFindGlobalComponentProc(TFindGlobalComponent AFindGlobalComponent) {
  if (FindGlobalComponentProcs == null)
    FindGlobalComponentProcs = new TList();
  // A handler is added once. FindGlobalComponent asks the latest first and stops at the first
  // non-null result.
  if (FindGlobalComponentProcs.IndexOf(AFindGlobalComponent) < 0)
    FindGlobalComponentProcs.Add(AFindGlobalComponent);
}

public static void UnregisterFindGlobalComponentProc(TFindGlobalComponent AFindGlobalComponent) {
}

public static Component FindGlobalComponent(String Name) {
  Component result = null;
  if (FindGlobalComponentProcs != null) {
    for (int i = FindGlobalComponentProcs.Count - 1; i >= 0; i--) {
      result = (FindGlobalComponentProcs[i] as TFindGlobalComponent)(Name);
      if (result != null)
        break;
    }
  }
  return result;
}

public static bool IsUniqueGlobalComponentName(String Name) {
  bool result;
  // When set, this hook replaces the FindGlobalComponent lookup.
  if (IsUniqueGlobalComponentNameProc != null) {
    result = IsUniqueGlobalComponentNameProc(Name);
  } else result = FindGlobalComponent(Name) == null;
  return result;
}
internal static bool ReadComponentResource(String resName, IntPtr hInst, ref Component instance) {
	// A zero handle means this module's own instance.
	if (hInst == IntPtr.Zero) hInst = WinUtils.HInstance();
	bool result;
	TResourceStream stream;
	result = Interop.NativeMethods.FindResource(hInst, resName, 10) != IntPtr.Zero;
	if (result) {
		stream = new TResourceStream(hInst, resName, 10);
		try {
			instance = stream.ReadComponent(instance);
		} finally {
			stream.Free();
		}
		result = true;
	}
	return result;
}
[SecurityPermission(SecurityAction.Assert, SerializationFormatter = true)]
internal static byte[] GetResourceBytes(ref PluginInfo info) {
	ResourceManager manager = new ResourceManager(info.Name, info.Assembly);
	byte[] result = null;
	try {
		// Resource keys are looked up upper-cased with the invariant locale. A missing manifest
		// yields null rather than an exception.
		result = manager.GetObject(SysUtils.UpperCase(info.Path, TLocaleOptions.loInvariantLocale)) as byte[];
	} catch (MissingManifestResourceException) {
	}
	return result;
}
[ReflectionPermission(SecurityAction.Assert, MemberAccess = true, TypeInformation = true)]
internal static void ReadComponentFromBytes(ref Component instance, byte[] data) {
	TMemoryStream stream = new TMemoryStream();
	try {
		stream.Write(data, 0, data != null ? data.Length : 0);
		// Write leaves the position at the end, so it is reset before reading.
		stream.Position = 0L;
		instance = stream.ReadComponent(instance);
	} finally {
		stream.Free();
	}
}
internal static bool TryLoadComponentResource(String resName, String baseName, Assembly assembly, ref Component instance) {
	PluginInfo info;
	info.Assembly = assembly;
	info.Name = baseName;
	info.Path = resName;
	bool result;
	byte[] data = GetResourceBytes(ref info);
	result = (data != null);
	if (result) {
		ReadComponentFromBytes(ref instance, data);
	}
	return result;
}
public static void BeginGlobalLoading() {
  TList stack = GlobalLoadingStack;
  if (stack == null) {
    stack = new TList();
    GlobalLoadingStack = stack;
  }
  // The current list, possibly null, is pushed on a per-thread stack so nested pairs restore it.
  // Every BeginGlobalLoading needs one EndGlobalLoading on the same thread.
  stack.Add(GlobalLoadingList);
  GlobalLoadingList = new TList();
}
public static void NotifyGlobalLoading() {
	TList list = GlobalLoadingList;
	for (int i = 0; i < list.Count; i++)
		(DelphiSystem.ObjectAsHelper(list[i] as Component, typeof(TComponentHelper)) as IVclComponent).Loaded();
}
public static void EndGlobalLoading() {
  GlobalLoadingList.Free();
  TList stack = GlobalLoadingStack;
  GlobalLoadingList = stack.Last() as TList;
  stack.Delete(stack.Count - 1);
  // The stack is dropped once the outermost pair ends.
  if (stack.Count == 0) {
    GlobalLoadingStack = null;
    stack.Free();
  }
}
internal static bool InitInheritedRecursive(ref ComponentHost host, ComponentClassType ClassType) {
	bool result = false;
	// Recursion stops at Component or at the root ancestor, so only classes between them are
	// looked up.
	if (!(object.Equals(ClassType, DelphiSystem.GetClassInfo(typeof(Component).TypeHandle)) || object.Equals(ClassType, host.Owner))) {
		// The parent is loaded first, so ancestor resources are applied before the descendant's.
		result = InitInheritedRecursive(ref host, TObjectHelper.ClassParent(ClassType));
		// The non-short-circuit | loads every level even after an ancestor has loaded. The result
		// is true if any level had a resource.
		result = TryLoadComponentResource(TObjectHelper.ClassName(ClassType), ResourceStrings.ResolveString(659172), TObjectHelper.ClassInfo(ClassType).Assembly, ref host.Component) | result;
	}
	return result;
}
public static bool InitInheritedComponent(Component Instance, ComponentClassType RootAncestor) {
	ComponentHost host;
	host.Owner = RootAncestor;
	host.Component = Instance;
	bool result;
	bool globalLoading;
	LockCookie cookie;
	cookie = GlobalNameSpace.UpgradeToWriterLock(int.MaxValue);
	try {
		// Global loading starts only when the instance is neither loading nor inline; a nested
		// call joins the outer load.
		globalLoading = (TComponentHelper.get_ComponentState(host.Component) & (TComponentState.csLoading | TComponentState.csInline)) == 0;
		if (globalLoading) {
			BeginGlobalLoading();
		}
		try {
			result = InitInheritedRecursive(ref host, TObjectHelper.ClassType(host.Component));
			// Loaded is sent only after all levels succeed, while EndGlobalLoading runs either
			// way.
			if (globalLoading) {
				NotifyGlobalLoading();
			}
		} finally {
			if (globalLoading) {
				EndGlobalLoading();
			}
		}
	} finally {
		GlobalNameSpace.DowngradeFromWriterLock(ref cookie);
	}
	return result;
}

public static bool InitComponentRes(String ResName, Component Instance) {
  return InitComponentRes(ResName, ResourceStrings.ResolveString(659194), Instance);
}

public static bool InitComponentRes(String ResName, String BaseName, Component Instance) {
  // This returns false when no resource is found, whereas ReadComponentRes raises EResNotFound.
  return TryLoadComponentResource(ResName, BaseName, TObjectHelper.ClassInfo(DelphiSystem.GetObjectClassInfo(Instance)).Assembly, ref Instance);
}


public static Component ReadComponentRes(String ResName, Component Instance) {
  return ReadComponentRes(ResName, ResourceStrings.ResolveString(659216), Instance);
}

public static Component ReadComponentRes(String ResName, String BaseName, Component Instance) {
  Assembly assembly;
  if (Instance != null) {
    assembly = TObjectHelper.ClassInfo(DelphiSystem.GetObjectClassInfo(Instance)).Assembly;
  } else assembly = Assembly.GetEntryAssembly();
  Component result;
  if (TryLoadComponentResource(ResName, BaseName, assembly, ref Instance)) {
    result = Instance;
  } else throw EResNotFound.CreateFmt(EResNotFound.EResNotFoundClassRef.SharedInstance, DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(659238)), new Object[] {ResName});
  return result;
}
[SecurityPermission(SecurityAction.LinkDemand, UnmanagedCode = true)]
public static Component ReadComponentResEx(IntPtr HInstance, String ResName) {
  Component instance = null;
  Component result;
  if (ReadComponentResource(ResName, HInstance, ref instance)) {
    result = instance;
  } else throw EResNotFound.CreateFmt(EResNotFound.EResNotFoundClassRef.SharedInstance, DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(659310)), new Object[] {ResName});
  return result;
}

public static Component ReadComponentResFile(String FileName, Component Instance) {
  TStream stream = new TFileStream(FileName, 32);
  try {
    return stream.ReadComponentRes(Instance);
  } finally {
    stream.Free();
  }
}

public static void WriteComponentResFile(String FileName, Component Instance) {
  TStream stream = new TFileStream(FileName, fmCreate);
  try {
    stream.WriteComponentRes(TObjectHelper.ClassName(DelphiSystem.GetObjectClassInfo(Instance)), Instance);
  } finally {
    stream.Free();
  }
}
internal static bool BytesEqual(byte[] first, byte[] second, int count) {
	for (int i = 0; i < count; i++) {
		if (first[i] != second[i])
			return false;
	}
	return true;
}
internal static void WriteCollectionTo(TStream stream, TCollection collection, Component root) {
	TWriter writer = new TWriter(stream, 1024);
	writer.Root = root;
	writer.lookupRootComponent = root;
	try {
		writer.WriteCollection(collection);
	} finally {
		writer.Free();
	}
}
public static bool CollectionsEqual(TCollection C1, TCollection C2, Component Owner1, Component Owner2) {
  TMemoryStream first;
  TMemoryStream second;
  bool result = false;
  // Collections of a different class or item count are unequal without being written. Otherwise
  // both are written with their own owner as root and compared byte for byte.
  if ((object.Equals(C1.ClassType(), C2.ClassType()) && (C1.Count == C2.Count))) {
    first = new TMemoryStream();
    try {
      WriteCollectionTo(first, C1, Owner1);
      second = new TMemoryStream();
      try {
        WriteCollectionTo(second, C2, Owner2);
        result = (first.Size == second.Size) && BytesEqual(first.Memory, second.Memory, (int)first.Size);
      } finally {
        second.Free();
      }
    } finally {
      first.Free();
    }
  }
  return result;
}
/// <summary>
/// Returns the index of the first byte of the line holding BufPos, where lines end at byte 10.
/// Example: for "ab", 10, "cd" and BufPos 4 the result is 3. BufPos 2, on the 10 itself, also gives
/// 3.
/// </summary>
public static int LineStart(byte[] Buffer, int BufPos) {
  while ((BufPos > 0) && (Buffer[BufPos] != 10)) {
    --BufPos;
}
  if ((Buffer[BufPos]) == (10))
    ++BufPos;
  return BufPos;
}

public static IDesignerNotify FindRootDesigner(MarshalByRefObject Obj) {
  IDesignerNotify result;
  if (Obj != null) {
    result = (DelphiSystem.ObjectAsHelper(Obj, typeof(TPersistentHelper)) as IPersistentComponent).GetRootDesigner();
  } else result = null;
  return result;
}

/// <summary>
/// Counts parent steps from Descendent up to Ancestor: 0 for the same class, 1 for a direct child,
/// and -1 when Ancestor is not in the chain.
/// </summary>
public static int CountGenerations(ComponentClassType Ancestor, ComponentClassType Descendent) {
  int result = 0;
  while (!object.Equals(Ancestor, Descendent)) {
    if (Descendent == null)
      return -1;
    Descendent = TObjectHelper.ClassParent(Descendent);
    ++result;
  }
  return result;
}

public static bool DelegatesEqual(Delegate A, Delegate B) {
  return A.Equals(B);
}
[ThreadStatic] internal static bool DesigningCreation;
[ThreadStatic] internal static bool InlineCreation;
[ThreadStatic] internal static bool DesignInstanceCreation;
public static void NotifyDesigner(MarshalByRefObject instance, MarshalByRefObject component, TOperation operation) {
	IDesignerNotify designer;
	if (instance != null) {
		designer = (DelphiSystem.ObjectAsHelper(instance, typeof(TPersistentHelper)) as IPersistentComponent).GetRootDesigner();
		if (designer != null) {
			designer.Notification(component, operation);
		}
	}
}
public static MarshalByRefObject GetUltimateOwner(TCollectionItem ACollectionItem) {
  MarshalByRefObject result = ACollectionItem.GetOwner();
  if (result != null) {
    result = GetUltimateOwner((object)result as TCollection);
}
  return result;
}
/// <summary>
/// Returns the owner of the collection's owner.
/// </summary>
public static MarshalByRefObject GetUltimateOwner(TCollection ACollection) {
  MarshalByRefObject result = ACollection.GetOwner();
  if (result != null) {
    result = GetUltimateOwner(result);
}
  return result;
}

public static MarshalByRefObject GetUltimateOwner(MarshalByRefObject APersistent) {
  return (DelphiSystem.ObjectAsHelper(APersistent, typeof(TPersistentHelper)) as IPersistentComponent).GetOwner();
}
internal static int CompareStringItems(TStringList list, int index1, int index2) {
	int result;
	result = list.CompareStrings(list.FList[index1].FString, list.FList[index2].FString);
	return result;
}
public static Component FindNestedComponent(Component Root, String NamePath) {
  Component result = null;
  // An empty path yields null rather than Root.
  if (DelphiSystem.CompareStrings(NamePath, "") != 0) {
    Component current = Root;
    int pos = 1;
    int length = NamePath != null ? NamePath.Length : 0;
    while (pos <= length) {
      int start = pos;
      while (pos <= length) {
        char ch = NamePath[pos - 1];
        // A segment ends at a zero character, '-' or '.', which are the only characters from '-'
        // up to but not including '/'.
        if ((ch == 0) || ((ch >= '-') && (ch < '/')))
          break;
        ++pos;
      }
      String name = DelphiSystem.CopyStringPart(NamePath, start, pos - start);
      Component found = TComponentHelper.FindComponent(current, name);
      // A segment equal to that fixed keyword that matches no child refers to the current
      // component itself.
      if ((found == null) && (SysUtils.SameText(name, ResourceStrings.ResolveString(659382), TLocaleOptions.loInvariantLocale)))
        found = current;
      if (found == null)
        return null;
      // The separators '.', '-' and '->' are skipped. For example, "Frame1.Button1" finds Frame1
      // in Root, then Button1 in Frame1. Positions are 1-based, hence pos - 1 when indexing.
      if (pos <= length) {
        if ((NamePath[pos - 1]) == ('.'))
          ++pos;
        if (pos <= length) {
          if ((NamePath[pos - 1]) == ('-'))
            ++pos;
          if ((pos <= length) && ((NamePath[pos - 1]) == ('>')))
            ++pos;
        }
      }
      current = found;
    }
    result = current;
  }
  return result;
}
internal static void AddFixupInstance(ref global::ListPair pair, MarshalByRefObject instance) {
	if (((pair.Items.IndexOf(instance) < 0) && (pair.Sources.IndexOf(instance) < 0)))
		pair.Items.Add(instance);
}
/// <summary>
/// This moves the instance from Items to Sources.
/// </summary>
internal static void RemoveFixupInstance(ref global::ListPair pair, MarshalByRefObject instance) {
	int index = pair.Items.IndexOf(instance);
	if ((index != -1))
		pair.Items.Delete(index);
	if (((pair.Sources.IndexOf(instance) < 0)))
		pair.Sources.Add(instance);
}
public static void GlobalFixupReferences() {
	global::ListPair instances = default(global::ListPair);
	int i;
	PropertyBinding2 fixup;
	TList list;
	Component component;
	MarshalByRefObject instance;
	LockCookie cookie;
	// The pass runs under the GlobalNameSpace writer lock, which InitInheritedComponent also holds
	// while loading.
	cookie = GlobalNameSpace.UpgradeToWriterLock(int.MaxValue);
	try {
		list = FixupList.LockList();
		try {
			// The instance lists are allocated only when there is something to resolve.
			if ((list.Count) > (0)) {
				instances.Items = new TList();
				try {
					instances.Sources = new TList();
					try {
						i = 0;
						// i advances only when an entry stays in the list. After a Delete, the
						// next entry has moved into slot i.
						while ((i) < (list.Count)) {
							fixup = (list[i] as PropertyBinding2);
							component = FindGlobalComponent(fixup.CurrentSegment);
							// A fixup is settled when the named global component exists or when
							// the property already holds an object. In the second case no
							// reference is assigned and the entry is only dropped.
							if (((component != null) || (TypInfo.GetObjectProp(fixup.Target, fixup.Member, null) != null))) {
								if ((component != null)) {
									// Fixups that point into a global component still being read
									// wait for a later pass.
									if (((TComponentHelper.get_ComponentState(component) & TComponentState.csReading) == 0)) {
										fixup.ResolveReference(FindNestedComponent(component, fixup.RemainingPath));
									} else {
										RemoveFixupInstance(ref instances, fixup.Target);
										i++;
										continue;
									}
								}
								// The target is recorded before the entry is deleted and released,
								// so its csFixups flag can be cleared after the pass.
								AddFixupInstance(ref instances, fixup.Target);
								list.Delete(i);
								fixup.Release();
							} else {
								RemoveFixupInstance(ref instances, fixup.Target);
								i++;
							}
						}
					} finally {
						instances.Sources.Free();
					}
					for (i = 0; i < instances.Items.Count; i++) {
						instance = (instances.Items[i] as MarshalByRefObject);
						if ((instance is Component))
							TComponentHelper.set_FComponentState(instance as Component, TComponentHelper.get_FComponentState(instance as Component) & ~TComponentState.csFixups);
					}
				} finally {
					instances.Items.Free();
				}
			}
		} finally {
			FixupList.UnlockList();
		}
	} finally {
		GlobalNameSpace.DowngradeFromWriterLock(ref cookie);
	}
}
internal static bool ContainsString(TStrings strings, String value) {
	for (int i = 0; i < strings.Count; i++) {
		if (SysUtils.SameText(value, strings.get_Strings(i), TLocaleOptions.loInvariantLocale))
			return true;
	}
	return false;
}
public static void GetFixupReferenceNames(Component Root, TStrings Names) {
  PropertyBinding2 fixup;
  TList list = FixupList.LockList();
  try {
    int count = list.Count;
    for (int i = 0; i < count; i++) {
      fixup = (list[i] as PropertyBinding2);
      // A null Root collects names from every fixup. Names already present are skipped, compared
      // case-insensitively.
      if (((Root == null) || (object.Equals(fixup.OwnerComponent, Root)))) {
        if ((ContainsString(Names, fixup.CurrentSegment) == false))
          Names.Add(fixup.CurrentSegment);
      }
    }
  } finally {
    FixupList.UnlockList();
  }
}
public static void RedirectFixupReferences(Component Root, String OldRootName, String NewRootName) {
  PropertyBinding2 fixup;
  TList list = FixupList.LockList();
  try {
    int count = list.Count;
    for (int i = 0; i < count; i++) {
      fixup = (list[i] as PropertyBinding2);
      if (((Root == null) || (object.Equals(fixup.OwnerComponent, Root)))) {
        // Only the first path segment is renamed, and the pass that follows resolves fixups that
        // now name an existing component.
        if ((SysUtils.SameText(OldRootName, fixup.CurrentSegment, TLocaleOptions.loInvariantLocale)))
          fixup.CurrentSegment = NewRootName;
      }
    }
    GlobalFixupReferences();
  } finally {
    FixupList.UnlockList();
  }
}
public static void RemoveFixupReferences(Component Root, String RootName) {
  PropertyBinding2 fixup;
  if (FixupList != null) {
    TList list = FixupList.LockList();
    try {
      // Iterating from the end lets Delete remove entries without skipping the one that moves into
      // the freed slot.
      for (int i = list.Count - 1; i >= 0; i--) {
        fixup = (list[i] as PropertyBinding2);
        if (((Root == null) || (object.Equals(fixup.OwnerComponent, Root)))) {
          // An empty RootName removes every fixup of Root. With Root null, the name filter applies
          // to all roots.
          if ((DelphiSystem.CompareStrings(RootName, "") == 0) || (SysUtils.SameText(RootName, fixup.CurrentSegment, TLocaleOptions.loInvariantLocale)))
          {
            list.Delete(i);
            fixup.Release();
          }
        }
      }
    } finally {
      FixupList.UnlockList();
    }
  }
}
public static void RemoveFixups(MarshalByRefObject Instance) {
  PropertyBinding2 fixup;
  if (FixupList != null) {
    TList list = FixupList.LockList();
    try {
      for (int i = list.Count - 1; i >= 0; i--) {
        fixup = (list[i] as PropertyBinding2);
        if (object.Equals(fixup.Target, Instance)) {
          list.Delete(i);
          fixup.Release();
        }
      }
    } finally {
      FixupList.UnlockList();
    }
  }
}
public static void GetFixupInstanceNames(Component Root, String ReferenceRootName, TStrings Names) {
  PropertyBinding2 fixup;
  TList list = FixupList.LockList();
  try {
    int count = list.Count;
    for (int i = 0; i < count; i++) {
      fixup = (list[i] as PropertyBinding2);
      if (object.Equals(fixup.OwnerComponent, Root) && SysUtils.SameText(ReferenceRootName, fixup.CurrentSegment, TLocaleOptions.loInvariantLocale) && (ContainsString(Names, fixup.RemainingPath) == false))
        Names.Add(fixup.RemainingPath);
    }
  } finally {
    FixupList.UnlockList();
  }
}
internal static void ThrowReadError(String message) {
	throw new EReadError(message);
}
internal static void ThrowDefaultReadError() {
	ThrowReadError(DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(659396)));
}
internal static void ThrowStreamCreateError(String name) {
	throw EStreamError.CreateFmt(EReadError.ReadErrorFactory.SharedInstance, DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(659486)), new Object[] {name});
}
internal static void RemoveDuplicateFixups(PropertyBinding2 fixup) {
	PropertyBinding2 existing;
	TList list;
	list = FixupList.LockList();
	try {
		for (int i = list.Count - 1; i >= 0; i--) {
			existing = (list[i] as PropertyBinding2);
			// Fixups are matched by target and member only; the path is not compared.
			if (object.Equals(existing.Target, fixup.Target) && object.Equals(existing.Member, fixup.Member)) {
				existing.Release();
				list.Delete(i);
			}
		}
	} finally {
		FixupList.UnlockList();
	}
}
public static bool AncestorIsValid(MarshalByRefObject Ancestor, Component Root, Component RootAncestor) {
  return (Ancestor != null) && (RootAncestor != null) && TObjectHelper.InheritsFrom(DelphiSystem.GetObjectClassInfo(Root), TObjectHelper.ClassType(RootAncestor));
}
internal static bool ComparePropOrdinal(ref ComponentRefState state) {
	int value = TypInfo.GetOrdProp(state.Value, state.Member);
	int defaultValue;
	bool result;
	if ((state.IsBound)) {
		result = (value == TypInfo.GetOrdProp(state.Remote, state.Member));
	} else {
		defaultValue = TypInfo.GetOrdPropDefault(state.Member);
		// int.MinValue marks a property with no declared default. Without an ancestor, such a
		// value is never default.
		result = (defaultValue != int.MinValue) && (value == defaultValue);
	}
	return result;
}
internal static bool CompareFloatProp(ref ComponentRefState state) {
	double value = TypInfo.GetFloatProp(state.Value, state.Member);
	bool result;
	if ((state.IsBound)) {
		result = (value == TypInfo.GetFloatProp(state.Remote, state.Member));
	} else {
		// Without an ancestor, floats, Int64 values and strings are default only when zero or
		// empty, and variants only when clear.
		result = (value == 0.0D);
	}
	return result;
}
internal static bool CompareInt64Prop(ref ComponentRefState state) {
	long value = TypInfo.GetInt64Prop(state.Value, state.Member);
	bool result;
	if ((state.IsBound)) {
		result = (value == TypInfo.GetInt64Prop(state.Remote, state.Member));
	} else {
		result = (value == 0L);
	}
	return result;
}
internal static bool CompareStringProp(ref ComponentRefState state) {
	bool result;
	String value = TypInfo.GetWideStrProp(state.Value, state.Member);
	if ((state.IsBound)) {
		result = (DelphiSystem.CompareStrings(value, TypInfo.GetWideStrProp(state.Remote, state.Member)) == 0);
	} else {
		result = (DelphiSystem.CompareStrings(value, "") == 0);
	}
	return result;
}
/// <summary>
/// Two different objects count as the same inherited component when three things hold. The
/// ancestor's value must be owned by the ancestor root, the current value by the current root, and
/// their names must match case-insensitively.
/// </summary>
internal static bool IsSameNamedComponent(ref ComponentRefState state, Component ancestorValue, Component value) {
	return (ancestorValue != null) && object.Equals(TComponentHelper.get_Owner(ancestorValue), state.Owner) && (value != null) && object.Equals(TComponentHelper.get_Owner(value), state.Parent) && SysUtils.SameText(TComponentHelper.get_Name(ancestorValue), TComponentHelper.get_Name(value), TLocaleOptions.loInvariantLocale);
}
internal static bool ComparePropObjects(ref ObjectHolder holder, ref ComponentRefState state) {
	Object ancestorValue = null;
	if ((state.IsBound)) {
		ancestorValue = TypInfo.GetObjectProp(state.Remote, state.Member, null);
		if (IsSameNamedComponent(ref state, ancestorValue as Component, holder.Value as Component)) {
			ancestorValue = holder.Value;
		}
	}
	return object.Equals(holder.Value, ancestorValue);
}
internal static bool CompareClassProp(ref ComponentRefState state) {
	ObjectHolder holder;
	bool result = true;
	holder.Value = TypInfo.GetObjectProp(state.Value, state.Member, null);
	// A null value is default only when the ancestor's value matches. A named component that is
	// not a subcomponent must match the ancestor, while an unnamed one counts as default. Any
	// other object, or a subcomponent, is non-default.
	if ((holder.Value == null) && !ComparePropObjects(ref holder, ref state)) {
		result = false;
	} else if ((holder.Value is MarshalByRefObject)) {
		if ((holder.Value is Component) && ((TComponentHelper.get_ComponentStyle(holder.Value as Component) & TComponentStyle.csSubComponent) == 0))
		{
			if ((ComparePropObjects(ref holder, ref state) == false) && (DelphiSystem.CompareStrings(TComponentHelper.get_Name(holder.Value as Component), "") != 0)) {
				result = false;
			}
		} else result = false;
	}
	return result;
}
internal static bool CompareInterfaceObjects(ref ComponentRefState state, ref ComponentRef reference) {
	bool result = (reference.Target == null);
	Object ancestorValue;
	if ((state.IsBound)) {
		ancestorValue = TypInfo.GetInterfaceProp(state.Remote, state.Member);
		result = (reference.Target == ancestorValue);
		if (((result == false) && ((ancestorValue is Component)))) {
			result = IsSameNamedComponent(ref state, ancestorValue as Component, reference.Component);
		}
	}
	return result;
}
internal static bool CompareInterfaceProp(ref ComponentRefState state) {
	ComponentRef reference = default(ComponentRef);
	bool result = true;
	reference.Target = TypInfo.GetInterfaceProp(state.Value, state.Member);
	// A null or non-component interface is default only when there is no ancestor or the
	// ancestor's value is null.
	if (((reference.Target == null)) || ((reference.Target is Component) == false)) {
		if ((state.IsBound)) {
			if ((TypInfo.GetInterfaceProp(state.Remote, state.Member) != null)) {
				result = false;
			}
		}
	} else {
		reference.Component = reference.Target as Component;
		if ((CompareInterfaceObjects(ref state, ref reference) == false) && (DelphiSystem.CompareStrings(TComponentHelper.get_Name(reference.Component), "") != 0)) {
			result = false;
		}
	}
	return result;
}
internal static String GetMethodPropName(ref ComponentRefState state, Borland.Delphi.TMethod method) {
	String result = "";
	if ((state.FindMethodName != null)) {
		state.FindMethodName(state.Writer, method, ref result);
	}
	// The writer's callback gets the first chance to name the method, and the class's own method
	// lookup is the fallback.
	if ((DelphiSystem.CompareStrings(result, "") == 0)) {
		result = TObjectHelper.MethodName(DelphiSystem.GetObjectClassInfo(state.Component), method.Code);
   }
	return result;
}
internal static bool CompareMethodProp(ref ComponentRefState state) {
	MemberInfo ancestorCode;
	Borland.Delphi.TMethod method = TypInfo.GetMethodProp(state.Value, state.Member);
	ancestorCode = null;
	if ((state.IsBound)) {
		ancestorCode = TypInfo.GetMethodProp(state.Remote, state.Member).Code;
	}
	// Equal code, including both null, counts as default. So does a handler whose name cannot be
	// found.
	return object.Equals(method.Code, ancestorCode) || ((method.Code != null) && (DelphiSystem.CompareStrings(GetMethodPropName(ref state, method), "") == 0));
}
internal static bool CompareVariantProp(ref ComponentRefState state) {
	bool result;
	Object value = TypInfo.GetVariantProp(state.Value, state.Member);
	if ((state.IsBound)) {
		result = (Variants.VarSameValue(value, TypInfo.GetVariantProp(state.Remote, state.Member)));
	} else {
		result = (Variants.VarIsClear(value));
	}
	return result;
}
/// <summary>
/// Returns true when the property need not be written. That is when it equals the ancestor's value
/// if a valid ancestor is supplied, or the type's default otherwise. Unreadable properties count as
/// default, and so do read-only ones unless they hold a subcomponent. Any exception gives false.
/// </summary>
public static bool IsDefaultPropertyValue(Object Instance, MemberInfo PropInfo, TGetLookupInfoEvent OnGetLookupInfo, TWriter Writer = null, TFindMethodNameEvent OnFindMethodName = null) {
  ComponentRefState state = default(ComponentRefState);
  state.FindMethodName = OnFindMethodName;
  state.Writer = Writer;
  state.Member = PropInfo;
  state.Value = Instance;
  state.Remote = null;
  state.Parent = null;
  state.Component = null;
  state.Owner = null;
  bool result;
  try {
    if (OnGetLookupInfo != null) {
      OnGetLookupInfo(ref state.Remote, ref state.Parent, ref state.Component, ref state.Owner);
    }
    // The ancestor is used only when both it and the root ancestor are set and the root's class
    // inherits from the root ancestor's class.
    state.IsBound = AncestorIsValid(state.Remote, state.Parent, state.Owner);
    result = true;
    if (TypInfo.CanRead(state.Member)) {
      if (TypInfo.CanWrite(state.Member) || (TTypeInfoHelper.Kind(TPropInfoHelper.PropType(state.Member)) == TTypeKind.tkClass && TypInfo.GetObjectProp(state.Value, state.Member, null) is Component && (TComponentHelper.get_ComponentStyle(TypInfo.GetObjectProp(state.Value, state.Member, null) as Component) & TComponentStyle.csSubComponent) != 0)) {
        Type propType = TPropInfoHelper.PropType(state.Member);
        switch (TTypeInfoHelper.Kind(propType)) {
             case TTypeKind.tkInteger:
             case TTypeKind.tkChar:
             case TTypeKind.tkEnumeration:
             case TTypeKind.tkSet:
             case TTypeKind.tkWChar:
             result = ComparePropOrdinal(ref state);
             break;
             case TTypeKind.tkFloat:
             result = CompareFloatProp(ref state);
             break;
             case TTypeKind.tkString:
             case TTypeKind.tkLString:
             case TTypeKind.tkWString:
             result = CompareStringProp(ref state);
             break;
             case TTypeKind.tkClass:
             result = CompareClassProp(ref state);
             break;
             case TTypeKind.tkMethod:
             result = CompareMethodProp(ref state);
             break;
             case TTypeKind.tkVariant:
             result = CompareVariantProp(ref state);
             break;
             case TTypeKind.tkInt64:
             result = CompareInt64Prop(ref state);
             break;
             case TTypeKind.tkInterface:
             result = CompareInterfaceProp(ref state);
             break;
        }
      }
    }
  }
  catch (Exception) {
    result = false;
  }
  return result;
}
internal static void DestroyComponentOnFree(Object instance) {
	if ((instance is Component))
	{
		Component component = (instance as Component);
		ISite site = component.Site;
		// Only components with no site, or sited by TComponentSite, get Destroying.
		if (((site == null) || (TObjectHelper.InheritsFrom(DelphiSystem.GetObjectClassInfo(site), TComponentSite.ComponentSiteFactory.Instance))))
			TComponentHelper.Destroying(component);
	}
}
/// <summary>
/// Each source byte becomes two bytes, high nibble first. Count 3 therefore writes Text[TextOffset]
/// through Text[TextOffset + 5].
/// </summary>
public static void BinToHex(byte[] Buffer, int BufOffset, ref byte[] Text, int TextOffset, int Count) {
  for (int i = 0; i < Count; i++) {
    Text[TextOffset + (i << 1)] = HexDigits[Buffer[BufOffset + i] >> 4];
    Text[TextOffset + 1 + (i << 1)] = HexDigits[Buffer[BufOffset + i] & 15];
  }
}
/// <summary>
/// Returns the number of bytes converted. Conversion stops at the first pair holding a byte below
/// 48 or at or above 103. HexValues is indexed by byte - 48.
/// </summary>
public static int HexToBin(byte[] Text, int TextOffset, byte[] Buffer, int BufOffset, int Count) {
  int result = 0;
  for (int i = 0; i < Count; i++) {
    byte high = Text[TextOffset + (i << 1)];
    if ((high < 48) || (high >= 103))
      break;
    byte low = Text[TextOffset + 1 + (i << 1)];
    if ((low < 48) || (low >= 103))
      break;
    Buffer[BufOffset + i] = (byte)((HexValues[high - 48] << 4) | HexValues[low - 48]);
    ++result;
  }
  return result;
}
/// <summary>
/// Version is the current nesting depth, and each level writes the two bytes of IndentBytes.
/// </summary>
internal static void WriteIndentSpaces(ref StreamState state) {
	for (int i = 1; i <= state.Version; i++)
		state.Writer.Write(IndentBytes, 2);
}
internal static void WriteText(ref StreamState state, String text) {
	byte[] bytes = DelphiSystem.AnsiEncoding.GetBytes(text);
	state.Writer.Write(bytes, bytes != null ? bytes.Length : 0);
}
internal static void WriteLineIndent(ref StreamState state) {
	WriteText(ref state, ResourceStrings.ResolveString(659566));
	WriteIndentSpaces(ref state);
}
internal static void WriteObjectHeader(ref StreamState state) {
	String className;
	TFilerFlags flags = default(TFilerFlags);
	int position = 0;
	state.Reader.ReadPrefix(ref flags, ref position);
	className = state.Reader.ReadStr();
	state.SourceName = state.Reader.ReadStr();
	WriteIndentSpaces(ref state);
	if ((flags & TFilerFlags.ffInherited) != 0) {
		WriteText(ref state, ResourceStrings.ResolveString(659574));
	} else if ((flags & TFilerFlags.ffInline) != 0) {
		WriteText(ref state, ResourceStrings.ResolveString(659598));
	} else {
		WriteText(ref state, ResourceStrings.ResolveString(659616));
	}
	if (DelphiSystem.CompareStrings(state.SourceName, "") != 0) {
		WriteText(ref state, state.SourceName);
		WriteText(ref state, ResourceStrings.ResolveString(659634));
	}
	WriteText(ref state, className);
	if ((flags & TFilerFlags.ffChildPos) != 0) {
		WriteText(ref state, ResourceStrings.ResolveString(659642));
		WriteText(ref state, Convert.ToString(position));
		WriteText(ref state, ResourceStrings.ResolveString(659650));
	}
	// When the stream has no object name, the class name is kept in SourceName so read errors
	// still name the object.
	if (DelphiSystem.CompareStrings(state.SourceName, "") == 0) {
		state.SourceName = className;
	}
	WriteText(ref state, ResourceStrings.ResolveString(659656));
}
internal static void WriteBinaryData(ref StreamState state) {
	int chunk;
	bool multiLine;
	int size = 0;
	byte[] buffer = new byte[32];
	byte[] text = new byte[64];
	state.Reader.ReadValue();
	WriteText(ref state, ResourceStrings.ResolveString(659664));
	state.Version = state.Version + 1;
	state.Reader.Read(ref size, 4);
	// Data of 32 bytes or more goes on separate indented lines of 32 bytes, that is 64 hex
	// characters each. Example: 70 bytes gives lines of 64, 64 and 12 characters, while 20 bytes
	// stays on the opening line.
	multiLine = (size >= 32);
	while (size > 0) {
		if ((multiLine))
			WriteLineIndent(ref state);
		if ((size >= 32))
			chunk = 32;
		else chunk = size;
		state.Reader.Read(ref buffer, chunk);
		BinToHex(buffer, 0, ref text, 0, chunk);
		state.Writer.Write(text, chunk << 1);
		size -= chunk;
	}
	state.Version = state.Version - 1;
	WriteText(ref state, ResourceStrings.ResolveString(659670));
}
internal static void WriteValue(ref StreamState state) {
	int pos, runStart, length, lineStart, count;
	String name, text;
	bool lineBreak;
	double floatValue;
	Borland.Delphi.Currency currencyValue;
	TValueType valueType = state.Reader.NextValue();
	switch (valueType) {
		case TValueType.vaList:
			state.Reader.ReadValue();
			WriteText(ref state, ResourceStrings.ResolveString(659676));
			state.Version = state.Version + 1;
			while ((state.Reader.EndOfList() == false)) {
				WriteLineIndent(ref state);
				WriteValue(ref state);
			}
			state.Reader.ReadListEnd();
			state.Version = state.Version - 1;
			WriteText(ref state, ResourceStrings.ResolveString(659682));
			break;
		case TValueType.vaInt8:
		case TValueType.vaInt16:
		case TValueType.vaInt32:
			WriteText(ref state, Convert.ToString(state.Reader.ReadInteger()));
			break;
		case TValueType.vaExtended:
		case TValueType.vaDouble:
			floatValue = state.Reader.ReadFloat();
			WriteText(ref state, SysUtils.FloatToStrF(floatValue, TFloatFormat.ffGeneral, 15, 0));
			break;
		case TValueType.vaSingle:
			floatValue = state.Reader.ReadSingle();
			WriteText(ref state, String.Concat(SysUtils.FloatToStrF(floatValue, TFloatFormat.ffGeneral, 15, 0), ResourceStrings.ResolveString(659688)));
			break;
		case TValueType.vaCurrency:
			currencyValue = state.Reader.ReadCurrency();
			WriteText(ref state, String.Concat(SysUtils.IntToStr(currencyValue.ToOACurrency()), ResourceStrings.ResolveString(659694)));
			break;
		case TValueType.vaDate:
			floatValue = (double) state.Reader.ReadDate();
			WriteText(ref state, String.Concat(SysUtils.FloatToStrF(floatValue, TFloatFormat.ffGeneral, 15, 0), ResourceStrings.ResolveString(659700)));
			break;
		case TValueType.vaString:
		case TValueType.vaLString:
		case TValueType.vaWString:
		case TValueType.vaUTF8String:
			text = state.Reader.ReadWideString();
			length = text != null ? text.Length : 0;
			if ((length == 0)) {
				WriteText(ref state, ResourceStrings.ResolveString(659706));
			} else {
				pos = 1;
				state.Version = state.Version + 1;
				try {
					// Strings longer than 64 characters start on a fresh indented line, so no
					// emitted line holds more than 64 characters of content.
					if ((length > 64)) {
						WriteLineIndent(ref state);
					}
					lineStart = pos;
					do {
						lineBreak = false;
						// Printable ASCII other than the quote character is grouped into quoted
						// runs. Every other character, including control characters and anything
						// above 127, is written as a prefixed numeric code. For example, "ab"
						// followed by a tab gives one quoted run and then one code.
						if (text[pos - 1] >= ' ' && text[pos - 1] != '\'' && text[pos - 1] <= 127) {
							runStart = pos;
							do {
								pos++;
							} while (pos <= length && text[pos - 1] >= ' ' && text[pos - 1] != '\'' && pos - lineStart < 64 && text[pos - 1] <= 127);
							if (pos - lineStart >= 64) lineBreak = true;
							WriteText(ref state, ResourceStrings.ResolveString(659714));
							while (runStart < pos) {
								WriteText(ref state, DelphiSystem.CharToString(text[runStart - 1]));
								runStart++;
							}
							WriteText(ref state, ResourceStrings.ResolveString(659720));
						} else {
							WriteText(ref state, ResourceStrings.ResolveString(659726));
							WriteText(ref state, Convert.ToString((int)text[pos - 1]));
							pos++;
							if (pos - lineStart >= 64) lineBreak = true;
						}
						// A break is inserted only when 64 characters were written since lineStart
						// and text remains. A string ending exactly at the limit therefore gets no
						// trailing break.
						if (lineBreak && pos <= length) {
							WriteText(ref state, ResourceStrings.ResolveString(659732));
							WriteLineIndent(ref state);
							lineStart = pos;
						}
					} while (pos <= length);
				} finally {
					// Version doubles as the indent depth, so it is restored even when reading
					// fails.
					state.Version = state.Version - 1;
				}
			}
			break;
		case TValueType.vaNull:
		case TValueType.vaIdent:
		case TValueType.vaFalse:
		case TValueType.vaTrue:
		case TValueType.vaNil:
			WriteText(ref state, state.Reader.ReadIdent());
			break;
		case TValueType.vaBinary:
			WriteBinaryData(ref state);
			break;
		case TValueType.vaSet:
			state.Reader.ReadValue();
			WriteText(ref state, ResourceStrings.ResolveString(659740));
			count = 0;
			while (true) {
				name = state.Reader.ReadStr();
				if ((DelphiSystem.CompareStrings(name, "") == 0)) {
					break;
				}
				if (count > 0) {
					WriteText(ref state, ResourceStrings.ResolveString(659746));
				}
				WriteText(ref state, name);
				count++;
			}
			WriteText(ref state, ResourceStrings.ResolveString(659754));
			break;
		case TValueType.vaCollection:
			state.Reader.ReadValue();
			WriteText(ref state, ResourceStrings.ResolveString(659760));
			state.Version = state.Version + 1;
			while ((state.Reader.EndOfList() == false)) {
				WriteLineIndent(ref state);
				WriteText(ref state, ResourceStrings.ResolveString(659766));
				TValueType next = state.Reader.NextValue();
				// An integer right after an item marker is that item's index and is printed before
				// the item's properties.
				if (next == TValueType.vaInt8 || next == TValueType.vaInt16 || next == TValueType.vaInt32) {
					WriteText(ref state, ResourceStrings.ResolveString(659778));
					WriteValue(ref state);
					WriteText(ref state, ResourceStrings.ResolveString(659786));
				}
				WriteText(ref state, ResourceStrings.ResolveString(659792));
				state.Reader.CheckValue(TValueType.vaList);
				state.Version = state.Version + 1;
				while ((state.Reader.EndOfList() == false))
					WriteProperty(ref state);
				state.Reader.ReadListEnd();
				state.Version = state.Version - 1;
				WriteIndentSpaces(ref state);
				WriteText(ref state, ResourceStrings.ResolveString(659800));
			}
			state.Reader.ReadListEnd();
			state.Version = state.Version - 1;
			WriteText(ref state, ResourceStrings.ResolveString(659810));
			break;
		case TValueType.vaInt64:
			WriteText(ref state, Convert.ToString(state.Reader.ReadInt64()));
			break;
		default:
		{
			String format = DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(659816));
			// The value type is shown as a signed byte code. SourceName and TargetName locate the
			// failing property.
			String code = Convert.ToString((int)(sbyte)(byte)state.Reader.NextValue());
			throw EStreamError.CreateFmt(EReadError.ReadErrorFactory.SharedInstance, format, new Object[] {state.SourceName, TypInfo.DotSep, state.TargetName, code});
		}
	}
}
internal static void WriteProperty(ref StreamState state) {
	WriteIndentSpaces(ref state);
	state.TargetName = state.Reader.ReadStr();
	WriteText(ref state, state.TargetName);
	WriteText(ref state, ResourceStrings.ResolveString(659900));
	WriteValue(ref state);
	WriteText(ref state, ResourceStrings.ResolveString(659910));
}
/// <summary>
/// The order follows the binary layout: header, then properties up to the first list end, then
/// child objects up to the second list end.
/// </summary>
internal static void WriteObjectTree(ref StreamState state) {
	WriteObjectHeader(ref state);
	state.Version = state.Version + 1;
	while ((state.Reader.EndOfList() == false)) {
		WriteProperty(ref state);
	}
	state.Reader.ReadListEnd();
	while ((state.Reader.EndOfList() == false)) {
		WriteObjectTree(ref state);
	}
	state.Reader.ReadListEnd();
	state.Version = state.Version - 1;
	WriteIndentSpaces(ref state);
	WriteText(ref state, ResourceStrings.ResolveString(659918));
}
public static void ObjectBinaryToText(TStream Input, TStream Output) {
	StreamState state = default(StreamState);
	String oldDecimalSeparator;
	String oldThousandSeparator;
	state.Version = 0;
	state.Reader = new TReader(Input, 4096);
	// The separators are replaced for the whole conversion so numbers are formatted alike under
	// any locale, and they are restored in finally.
	oldDecimalSeparator = SysUtils.DecimalSeparator;
	oldThousandSeparator = SysUtils.ThousandSeparator;
	SysUtils.DecimalSeparator = ResourceStrings.ResolveString(659932);
	SysUtils.ThousandSeparator = ResourceStrings.ResolveString(659938);
	try {
		state.Writer = new TWriter(Output, 4096);
		try {
			state.Reader.ReadSignature();
			WriteObjectTree(ref state);
		} finally {
			state.Writer.Free();
		}
	} finally {
		SysUtils.DecimalSeparator = oldDecimalSeparator;
		SysUtils.ThousandSeparator = oldThousandSeparator;
		state.Reader.Free();
	}
}
public static void ObjectBinaryToText(TStream Input, TStream Output, ref TStreamOriginalFormat OriginalFormat) {
  InternalBinaryToText(Input, Output, ref OriginalFormat, new StreamPairHandler(ObjectBinaryToText), 809914452, 4);
}
internal static int ConvertOrderModifier(ref ParserWriter state) {
	// -1 means no bracketed modifier was present, and callers treat any negative value as absent.
	int result = -1;
	if (state.Reader.Token == '[') {
		state.Reader.NextToken();
		state.Reader.CheckToken(toInteger);
		result = (int) state.Reader.TokenInt();
		state.Reader.NextToken();
		state.Reader.CheckToken(']');
		state.Reader.NextToken();
	}
	return result;
}
internal static void ConvertObjectHeader(ref ParserWriter state, bool isInherited, bool isInline) {
	TFilerFlags flags;
	int position;
	state.Reader.CheckToken(toSymbol);
	String className = state.Reader.TokenString();
	String objectName = "";
	if ((state.Reader.NextToken() == ':')) {
		state.Reader.NextToken();
		state.Reader.CheckToken(toSymbol);
		objectName = className;
		className = state.Reader.TokenString();
		state.Reader.NextToken();
	}
	flags = default(TFilerFlags);
	position = ConvertOrderModifier(ref state);
	if ((isInherited)) {
		flags |= TFilerFlags.ffInherited;
	}
	if ((isInline)) {
		flags |= TFilerFlags.ffInline;
   }
	// ffChildPos is set only for a non-negative position, so the header carries a position only
	// when the text had one.
	if ((position >= 0)) {
		flags |= TFilerFlags.ffChildPos;
   }
	state.Output.WritePrefix(flags, position);
	state.Output.WriteStr(className);
	state.Output.WriteStr(objectName);
}
internal static String ReadMultiLineString(ref ParserWriter state) {
	String result;
	result = state.Reader.TokenWideString();
	// String tokens joined by '+' form one value, so a string split over several text lines comes
	// back as a single WideString.
	while ((state.Reader.NextToken() == '+')) {
		state.Reader.NextToken();
		if (state.Reader.Token != toString && state.Reader.Token != toWString)
			state.Reader.CheckToken(toString);
		result += state.Reader.TokenWideString();
	}
	return result;
}
internal static void ConvertValueToBinary(ref ParserWriter state) {
	float singleValue;
	double doubleValue;
	int position;
	char token = state.Reader.Token;
	if (token == toString || token == toWString) {
		state.Output.WriteWideString(ReadMultiLineString(ref state));
		return;
	}
	switch (token) {
		case toSymbol:
			state.Output.WriteIdent(state.Reader.TokenComponentIdent());
			break;
		case toInteger:
			state.Output.WriteInteger(state.Reader.TokenInt());
			break;
		case toFloat:
			switch (state.Reader.FloatType) {
				case 'S':
				case 's':
					singleValue = (float)state.Reader.TokenFloat();
					// Narrowing a double too large for float gives infinity. That value is
					// rejected here instead of being written as a single.
					if (float.IsInfinity(singleValue) || float.IsNaN(singleValue))
						throw new OverflowException();
					state.Output.WriteSingle(singleValue);
					break;
				case 'C':
				case 'c':
					doubleValue = state.Reader.TokenFloat() / 10000d;
					if (double.IsInfinity(doubleValue) || double.IsNaN(doubleValue))
						throw new OverflowException();
					state.Output.WriteCurrency((Borland.Delphi.Currency)doubleValue);
					break;
				case 'D':
				case 'd':
					state.Output.WriteDate((Borland.Delphi.TDateTime)state.Reader.TokenFloat());
					break;
				default:
					state.Output.WriteFloat(state.Reader.TokenFloat());
					break;
			}
			break;
		case '(':
			state.Reader.NextToken();
			state.Output.WriteListBegin();
			while (state.Reader.Token != ')')
				ConvertValueToBinary(ref state);
			state.Output.WriteListEnd();
			break;
		case '<':
			state.Reader.NextToken();
			state.Output.WriteValue(TValueType.vaCollection);
			while (state.Reader.Token != '>') {
				state.Reader.CheckTokenSymbol(ResourceStrings.ResolveString(659950));
				state.Reader.NextToken();
				position = ConvertOrderModifier(ref state);
				// An item index reaches the binary stream only when the text gave one in brackets.
				// WriteValue checks for an integer before each item to print it back.
				if ((position != -1)) {
					state.Output.WriteInteger(position);
				}
				state.Output.WriteListBegin();
				while ((state.Reader.TokenSymbolIs(ResourceStrings.ResolveString(659962)) == false))
					ConvertPropertyToBinary(ref state);
				state.Output.WriteListEnd();
				state.Reader.NextToken();
			}
			state.Output.WriteListEnd();
			break;
		case '[':
			state.Reader.NextToken();
			state.Output.WriteValue(TValueType.vaSet);
			if ((state.Reader.Token != ']')) {
				while (true) {
					state.Text = state.Reader.TokenString();
					switch (state.Reader.Token) {
						case toString:
						case toWString:
							// A string element of a set becomes a fixed prefix plus the numeric
							// code of its first character only; later characters are not kept.
							state.Text = String.Concat(ResourceStrings.ResolveString(659944), Convert.ToString((int)state.Text[0]));
							break;
						case toInteger:
							break;
						default:
							state.Reader.CheckToken(toSymbol);
							break;
					}
					state.Output.WriteStr(state.Text);
					if ((state.Reader.NextToken() == ']')) break;
					state.Reader.CheckToken(',');
					state.Reader.NextToken();
				}
			}
			// The empty string ends the set. WriteValue reads names until it meets an empty one,
			// so no element may be empty.
			state.Output.WriteStr("");
			break;
		case '{':
			state.Output.WriteBinary(new TStreamProc(state.Reader.HexToBinary));
			break;
		default:
			state.Reader.Error(DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(659972)));
			break;
	}
	// Every branch stops on the last token of its value, and this single advance moves past it.
	// String values return early because ReadMultiLineString has already advanced past the last
	// '+' part.
	state.Reader.NextToken();
}
internal static void ConvertPropertyToBinary(ref ParserWriter state) {
	state.Reader.CheckToken(toSymbol);
	String name = state.Reader.TokenString();
	state.Reader.NextToken();
	while ((state.Reader.Token == '.')) {
		state.Reader.NextToken();
		state.Reader.CheckToken(toSymbol);
		name = String.Concat(name, ResourceStrings.ResolveString(660052), state.Reader.TokenString());
		state.Reader.NextToken();
	}
	state.Output.WriteStr(name);
	state.Reader.CheckToken('=');
	state.Reader.NextToken();
	ConvertValueToBinary(ref state);
}
internal static void ConvertObjectToBinary(ref ParserWriter state) {
	bool isInherited = false;
	bool isInline = false;
	if ((state.Reader.TokenSymbolIs(ResourceStrings.ResolveString(660058)))) {
		isInherited = true;
	} else {
		if ((state.Reader.TokenSymbolIs(ResourceStrings.ResolveString(660080))))
			isInline = true;
		else state.Reader.CheckTokenSymbol(ResourceStrings.ResolveString(660096));
   }
	state.Reader.NextToken();
	ConvertObjectHeader(ref state, isInherited, isInline);
	// Properties continue until one of four keywords starts a child object or closes this one.
	while (!state.Reader.TokenSymbolIs(ResourceStrings.ResolveString(660112)) && !state.Reader.TokenSymbolIs(ResourceStrings.ResolveString(660122)) && !state.Reader.TokenSymbolIs(ResourceStrings.ResolveString(660138)) && !state.Reader.TokenSymbolIs(ResourceStrings.ResolveString(660160))) {
		ConvertPropertyToBinary(ref state);
	}
	// This ends the property list, and the later WriteListEnd ends the child list. WriteObjectTree
	// reads them back with two ReadListEnd calls in the same order.
	state.Output.WriteListEnd();
	while ((state.Reader.TokenSymbolIs(ResourceStrings.ResolveString(660176)) == false)) {
		ConvertObjectToBinary(ref state);
	}
	state.Output.WriteListEnd();
	state.Reader.NextToken();
}
public static void ObjectTextToBinary(TStream Input, TStream Output) {
	ParserWriter state = default(ParserWriter);
	String oldDecimalSeparator;
	String oldThousandSeparator;
	state.Reader = new TParser(Input, null);
	// As in ObjectBinaryToText, the separators are fixed while parsing so float tokens read alike
	// under any locale.
	oldDecimalSeparator = SysUtils.DecimalSeparator;
	oldThousandSeparator = SysUtils.ThousandSeparator;
	SysUtils.DecimalSeparator = ResourceStrings.ResolveString(660186);
	SysUtils.ThousandSeparator = ResourceStrings.ResolveString(660192);
	try {
		state.Output = new TWriter(Output, 4096);
		try {
			// ObjectTextToResource skips the first four bytes of this output, expecting the
			// signature there.
			state.Output.WriteSignature();
			ConvertObjectToBinary(ref state);
		} finally {
			state.Output.Free();
		}
	} finally {
		SysUtils.DecimalSeparator = oldDecimalSeparator;
		SysUtils.ThousandSeparator = oldThousandSeparator;
		state.Reader.Free();
	}
}
public static void ObjectTextToBinary(TStream Input, TStream Output, ref TStreamOriginalFormat OriginalFormat) {
  InternalTextToBinary(Input, Output, ref OriginalFormat, new StreamPairHandler(ObjectTextToBinary), 809914452, 4);
}
/// <summary>
/// The resource header is skipped first. What follows is the binary form ObjectBinaryToText reads.
/// </summary>
public static void ObjectResourceToText(TStream Input, TStream Output) {
	Input.ReadResHeader();
	ObjectBinaryToText(Input, Output);
}
public static void ObjectResourceToText(TStream Input, TStream Output, ref TStreamOriginalFormat OriginalFormat) {
  InternalBinaryToText(Input, Output, ref OriginalFormat, new StreamPairHandler(ObjectResourceToText), 255, 1);
}
/// <summary>
/// The bytes after the length are read only so the error message can show the over-long name.
/// </summary>
internal static void ThrowBinaryReadError(byte count, TStream stream) {
	byte[] buffer = new byte[count];
	stream.Read(ref buffer, count);
	throw EParserError.CreateFmt(EParserError.EParserErrorMetaclass.Prototype, DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(660198)), new Object[] {DelphiSystem.StringOf(buffer)});
}
public static void ObjectTextToResource(TStream Input, TStream Output) {
	TMemoryStream memory;
	int size;
	byte length = 0;
	int prefixValue = 0;
	byte[] header = new byte[80];
	memory = new TMemoryStream();
	try {
		ObjectTextToBinary(Input, memory);
		size = (int) memory.Size;
		// Position 4 skips the four bytes ObjectTextToBinary writes first. The byte read next is
		// either a flag prefix or the class-name length.
		memory.Position = 4L;
		memory.Read(ref length, 1);
		// A first byte with all four high bits set is a filer-flag prefix. When the tested flag is
		// present, a typed integer follows whose type byte selects a width of 1, 2 or 4 bytes, and
		// the class-name length byte comes after it.
		if ((length & 0xF0) == 0xF0) {
			if (((byte)DelphiSystem.ShiftSetBits((uint)(length & 0xF0), 1, 0, 1, 0) & 2) != 0) {
				memory.Read(ref length, 1);
				switch ((TValueType) length) {
					case TValueType.vaInt8:
						length = 1;
						break;
					case TValueType.vaInt16:
						length = 2;
						break;
					case TValueType.vaInt32:
						length = 4;
						break;
				}
				memory.Read(ref prefixValue, length);
			}
			memory.Read(ref length, 1);
		}
		// The class-name length is capped at 69 so the header fits the 80-byte buffer. The header
		// is 3 leading bytes, the name, a zero byte, 2 fixed bytes and a 4-byte size, which is
		// length + 10 bytes and at most 79.
		if ((length > 69)) {
			ThrowBinaryReadError(length, memory);
		}
		(memory).Read(ref header, 3, length);
		// Only bytes 97 to 122 are shifted down by 32, so ASCII lowercase letters become uppercase
		// and every other byte is kept.
		for (int i = 3; i <= length + 2; ++i) {
			if (header[i] >= 97 && header[i] < 123) {
				header[i] -= 32;
			}
		}
		// Header layout for a 6-character name: bytes 0-2 are fixed and bytes 3-8 hold the
		// upper-cased name. Byte 9 stays zero from the fresh array, bytes 10-11 are fixed, and
		// bytes 12-15 hold the binary size low byte first, so 16 bytes are written.
		header[0] = 255;
		header[1] = 10;
		header[2] = 0;
		header[length + 4] = 48;
		header[length + 5] = 16;
		header[length + 6] = (byte) (size & 255);
		header[length + 7] = (byte) ((size >> 8) & 255);
		header[length + 8] = (byte) ((size >> 0x10) & 255);
		header[length + 9] = (byte) ((size >> 0x18) & 255);
		Output.Write(header, length + 10);
		Output.Write(memory.Memory, size);
	} finally {
		memory.Free();
	}
}
public static void ObjectTextToResource(TStream Input, TStream Output, ref TStreamOriginalFormat OriginalFormat) {
  InternalTextToBinary(Input, Output, ref OriginalFormat, new StreamPairHandler(ObjectTextToResource), 255, 1);
}
internal static void CreateSyncObjects() {
	SyncLock = new Object();
	SyncEvent = new ManualResetEvent(false);
	// A zero event handle is reported as the last OS error.
	if (SyncEvent.Handle == IntPtr.Zero) SysUtils.RaiseLastOSError();
}
internal static void DestroySyncObjects() {
	// FreeAndNil works on a local copy, and the copy is written back so SyncLock ends up null.
	Object syncLock = SyncLock;
	SysUtils.FreeAndNil(ref syncLock);
	SyncLock = syncLock;
	SyncEvent.Close();
}
internal static void ResetSyncEvent() {
	SyncEvent.Reset();
}
internal static void WaitForSync(int timeout) {
	// The event is reset only when it became set within the timeout.
	if (SyncEvent.WaitOne(timeout, true))
		ResetSyncEvent();
}
internal static void SignalSync() {
	SyncEvent.Set();
}
public static bool CheckSynchronize(int Timeout = 0) {
   // Queued calls run only on the main thread; any other caller gets EThread.
   if (Thread.CurrentThread != DelphiSystem.MainThread())
      throw new EThread(DelphiSystem.LoadResStringForType(typeof(RTLConsts), ResourceStrings.ResolveString(660288)));
   // A positive Timeout waits for the event and clears it if it was set. Otherwise the event is
   // cleared at once before the queue is drained.
   if (Timeout > 0)
      WaitForSync(Timeout);
   else ResetSyncEvent();
   TList localQueue = null;
   bool result;
   Monitor.Enter(SyncLock);
   try {
      // The queue is swapped for null under its own lock, so other threads can start a new queue
      // while this batch runs.
      if (SynchronizeQueue != null) {
         Monitor.Enter(SynchronizeQueue);
         TList queue = SynchronizeQueue;
         SynchronizeQueue = localQueue;
         localQueue = queue;
         Monitor.Exit(localQueue);
      }
      try {
         result = localQueue != null && localQueue.Count > 0;
         if (result) {
            while (localQueue.Count > 0) {
               TSyncRequest request = (TSyncRequest) localQueue[0];
               localQueue.Delete(0);
               // SyncLock is released around each call so other threads can take it meanwhile. It
               // is retaken before the next item is read.
               Monitor.Exit(SyncLock);
               try {
                  try {
                     request.SyncRecord.FMethod();
                  } catch (Exception e) {
                     // An exception from a queued method is stored in its record rather than
                     // raised here, so the rest of the batch still runs.
                     request.SyncRecord.FSynchronizeException = e;
                  }
               } finally {
                  Monitor.Enter(SyncLock);
               }
               // Only non-queued requests are signalled once their method has run.
               if (!request.NoWait)
                  request.SignalEvent.Set();
            }
         }
      } finally {
         // No list was taken when nothing was queued, as when a finishing thread signals its waiters.
         Borland.Delphi.TObjectHelper.Free(localQueue);
      }
   } finally {
      Monitor.Exit(SyncLock);
   }
   return result;
}

public static bool SendNotification(Component ASender, Component AComponent, TOperation Operation) {
  // Setting csNotificationSent on the owner stops it from being notified again while its
  // Notification runs. The method returns false when the owner was notified and true otherwise.
  if ((TComponentHelper.get_Owner(ASender) != null) && ((TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(ASender)) & TComponentState.csNotificationSent) == 0)) {
    // An inline sender forwards only notifications about components it owns.
    if (((TComponentHelper.get_ComponentState(ASender) & TComponentState.csInline) == 0) || (OwnedBy(AComponent, ASender))) {
      TComponentHelper.SetComponentState(TComponentHelper.get_Owner(ASender), TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(ASender)) | TComponentState.csNotificationSent);
      try {
        (DelphiSystem.ObjectAsHelper(TComponentHelper.get_Owner(ASender), typeof(TComponentHelper)) as IVclComponent).Notification(AComponent, Operation);
        return false;
      } finally {
        TComponentHelper.SetComponentState(TComponentHelper.get_Owner(ASender), TComponentHelper.get_ComponentState(TComponentHelper.get_Owner(ASender)) & ~TComponentState.csNotificationSent);
      }
    }
  }
  return true;
}

public static void SetComponentDesigning(Component Component, bool Value, bool SetChildren = true) {
  TComponentHelper.SetDesigning(Component, Value, SetChildren);
}

public static void SetComponentTransient(Component Component, bool IsTransient) {
  if (Component != null) {
    if (IsTransient) {
      TComponentHelper.set_FComponentStyle(Component, (TComponentHelper.get_FComponentStyle(Component) | TComponentStyle.csTransient));
    } else TComponentHelper.set_FComponentStyle(Component, TComponentHelper.get_FComponentStyle(Component) & ~TComponentStyle.csTransient);
  }
}
/// <summary>
/// Two framework base types get fixed names, and every other type keeps the name passed in.
/// </summary>
internal static string GetVclClassName(Type type, string name) {
	string result;
	if (type.Equals(typeof(Component))) {
		result = ResourceStrings.ResolveString(660380);
	} else if (type.Equals(typeof(MarshalByRefObject))) {
		result = ResourceStrings.ResolveString(660404);
	} else result = name;
	return result;
}
public static Component CreateDesignComponent(ComponentClassType ComponentClass, Component AOwner = null, bool ADesigning = true, bool ADesignInstance = false, bool AInline = false) {
  // These thread-static flags are visible during construction and are always cleared in finally.
  DesigningCreation = ADesigning;
  InlineCreation = AInline;
  DesignInstanceCreation = ADesignInstance;
  Component result;
  ConstructorInfo constructor;
  try {
    // A constructor taking the owner is preferred. Otherwise the parameterless one is used and the
    // result is inserted into AOwner. Null is returned when neither exists.
    constructor = TObjectHelper.ClassInfo(ComponentClass).GetConstructor(new Type[] {typeof(Component)});
    if ((constructor != null)) {
      result = constructor.Invoke(new Object[] {AOwner}) as Component;
    } else {
      constructor = TObjectHelper.ClassInfo(ComponentClass).GetConstructor(new Type[] {});
      if ((constructor != null)) {
        result = constructor.Invoke(new Object[] {}) as Component;
        if (AOwner != null)
          TComponentHelper.InsertComponent(AOwner, result);
      } else {
        result = null;
      }
    }
    if ((result != null)) {
      TComponentHelper.GetSiteObject(result);
    }
  } finally {
    DesigningCreation = false;
    InlineCreation = false;
    DesignInstanceCreation = false;
  }
  return result;
}

public static void Finalization() {
   DestroySyncObjects();
}

public static void InitializeClasses() {
	CreateSyncObjects();
	GlobalNameSpace = new ReaderWriterLock();
	ClassRegistry = new ClassRouter();
	FixupList = new TThreadList();
	DelphiSystem.VCLFreeNotify = new TVCLFreeNotify(DestroyComponentOnFree);
	DelphiSystem.VCLGetClassName = new TVCLGetClassName(GetVclClassName);
}
}

}
