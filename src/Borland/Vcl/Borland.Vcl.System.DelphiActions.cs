namespace Borland.Vcl {
using System;
using System.ComponentModel;
using System.IO;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl.Units;

[TUnitName("Borland.Vcl.Classes")]
public class TBasicActionLink : IDisposable {
	/// <summary>
	/// The virtual AssignClient runs from the base constructor, before a derived constructor body
	/// has run, so overrides must not rely on fields those bodies set.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public TBasicActionLink(object AClient) : base() {
		Bootstrap.RuntimeInitializer.Initialize();
		AssignClient(AClient);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual void AssignClient(object AClient) {
	}

	/// <summary>
	/// The action is passed as the sender and may be null if no action is linked.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual void Change() {
		if (changeHandler != null) {
			changeHandler(FAction);
		}
	}

	/// <summary>
	/// The base link always reports OnExecute as linked; subclasses override to narrow this.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual bool IsOnExecuteLinked() {
		bool Result = default;
		Result = true;
		return Result;
	}

	/// <summary>
	/// Moves the change subscription from the old action to the new one. The old action is
	/// unregistered before the field changes so it stops notifying this link, and the new one is
	/// registered only after FAction points at it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual void SetAction(TBasicAction Value) {
		// Reassigning the same action does nothing, so the link is never registered twice or
		// dropped by an unregister/re-register pair.
		if (object.Equals(Value, FAction) == false) {
			if (FAction != null) {
				FAction.UnRegisterChanges(this);
			}
			FAction = Value;
			if (Value != null) {
				Value.RegisterChanges(this);
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual void SetOnExecute(TNotifyEvent Value) {
	}

	/// <summary>
	/// Disposed_ makes repeated calls harmless: UnRegisterChanges runs at most once. FAction itself
	/// is not cleared.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual void Dispose() {
		if ( ! Disposed_) {
			if (FAction != null) {
				FAction.UnRegisterChanges(this);
			}
			Disposed_ = true;
		}
	}

	/// <summary>
	/// Requires a linked action; with FAction null this throws NullReferenceException.
	/// ActionComponent is set before Execute so the action can see which component triggered it.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool Execute([DefaultParameterValue(null)] System.ComponentModel.Component AComponent) {
		FAction.ActionComponent = AComponent;
		bool Result = default;
		Result = FAction.Execute();
		return Result;
	}

	/// <summary>
	/// Same precondition as Execute: FAction must be non-null.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	public virtual bool Update() {
		bool Result = default;
		Result = FAction.Update();
		return Result;
	}

	[Browsable(false)]
	public TBasicAction Action {
		[MethodImpl(MethodImplOptions.NoInlining)] get {
			TBasicAction Result = default(TBasicAction);
			Result = FAction;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)] set {
			SetAction(value);
		}
	}

	/// <summary>
	/// Synchronized locks on this instance, so these accessors serialize with each other and with
	/// the event accessors.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
	public TNotifyEvent get_OnChange() {
		TNotifyEvent Result = default(TNotifyEvent);
		Result = changeHandler;
		return Result;
	}

	[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
	public void set_OnChange(TNotifyEvent Value) {
		changeHandler = Value;
	}

	/// <summary>
	/// This event holds a single handler. Adding replaces any previous one instead of combining,
	/// and removing clears it only when the given delegate equals the stored one, so removing a
	/// different handler leaves the current one in place.
	/// </summary>
	[Browsable(false)]
	public event TNotifyEvent OnChange {
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add {
			set_OnChange(value);
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove {
			if (changeHandler == value) {
				set_OnChange(null);
			}
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Free() {
		TObjectHelper.Free(this);
	}

	[return: TAliasType(typeof(ComponentClassType))]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public ComponentClassType ClassType() {
		ComponentClassType Result = default;
		Result = TObjectHelper.ClassType(this);
		return Result;
	}

	/// <summary>
	/// Class method: Self is the class reference rather than an instance, and the work is forwarded
	/// to TObjectHelper.
	/// </summary>
	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string ClassName(BasicActionLinkClass Self) {
		string Result = default;
		Result = TObjectHelper.ClassName(Self);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool ClassNameIs(BasicActionLinkClass Self, [In] string Name) {
		bool Result = default;
		Result = TObjectHelper.ClassNameIs(Self, Name);
		return Result;
	}

	[return: TAliasType(typeof(ComponentClassType))]
	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static ComponentClassType ClassParent(BasicActionLinkClass Self) {
		ComponentClassType Result = default(ComponentClassType);
		Result = TObjectHelper.ClassParent(Self);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Type ClassInfo(BasicActionLinkClass Self) {
		Type Result = default(Type);
		Result = TObjectHelper.ClassInfo(Self);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool InheritsFrom(BasicActionLinkClass Self, ComponentClassType AClass) {
		bool Result = default;
		Result = TObjectHelper.InheritsFrom(Self, AClass);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static MemberInfo MethodAddress(BasicActionLinkClass Self, [In] string AName) {
		MemberInfo Result = default(MemberInfo);
		Result = TObjectHelper.MethodAddress(Self, AName);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string MethodName(BasicActionLinkClass Self, MemberInfo ACode) {
		string Result = default;
		Result = TObjectHelper.MethodName(Self, ACode);
		return Result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public object FieldAddress([In] string AName) {
		object Result = default;
		Result = TObjectHelper.FieldAddress(this, AName);
		return Result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Dispatch(ref object Message) {
		TObjectHelper.Dispatch(this, ref Message);
	}

	/// <summary>
	/// Forces the Classes unit's class constructor to run first, so unit-level state exists before
	/// any link is used.
	/// </summary>
	[MethodImpl(MethodImplOptions.NoInlining)]
	static TBasicActionLink() {
		Bootstrap.RuntimeInitializer.Initialize();
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
	}

	/// <summary>
	/// Class-reference type: the static class methods take an instance of it as Self, and
	/// CreateInstance builds a link for a given client.
	/// </summary>
	[ComVisible(false),CLSCompliant(false)]
	public class BasicActionLinkClass : ComponentClassType {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public BasicActionLinkClass() {
			Bootstrap.RuntimeInitializer.Initialize();
			FInstanceTypeHandle = typeof(TBasicActionLink).TypeHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object CreateInstance(object AClient) {
			object Result = default(object);
			Result = new TBasicActionLink(AClient);
			return Result;
		}

		public static BasicActionLinkClass Instance;

		/// <summary>
		/// Instance is created before TBasicActionLink's static constructor is forced, so code
		/// reached from there can already read BasicActionLinkClass.Instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static BasicActionLinkClass() {
			Bootstrap.RuntimeInitializer.Initialize();
			Instance = new TBasicActionLink.BasicActionLinkClass();
			RuntimeHelpers.RunClassConstructor(typeof(TBasicActionLink).TypeHandle);
		}
	}

	internal TNotifyEvent changeHandler;

	protected internal TBasicAction FAction;

	protected internal bool Disposed_;
}

/// <summary>
/// Error type for component failures. Every constructor runs the runtime initializer before
/// anything else.
/// </summary>
[TUnitName("Borland.Vcl.Classes")]
public class EComponentError : Exception {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public EComponentError() : base() {
		Bootstrap.RuntimeInitializer.Initialize();
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public EComponentError(string message) : base(message)
	{Bootstrap.RuntimeInitializer.Initialize();}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public EComponentError(string message, Exception innerException) : base(message, innerException)
	{Bootstrap.RuntimeInitializer.Initialize();}

	/// <summary>
	/// These factories pass the class reference through, so ExceptionHelper can build an exception
	/// of the requested class rather than always this one.
	/// </summary>
	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Exception CreateFmt(EComponentErrorClass Self, [In] string Msg, [In] params object[] Args) {
		Exception Result = default(Exception);
		Result = ExceptionHelper.CreateFmt(Self, Msg, Args);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Exception CreateHelp(EComponentErrorClass Self, [In] string Msg, int AHelpContext) {
		Exception Result = default(Exception);
		Result = ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Exception CreateFmtHelp(EComponentErrorClass Self, [In] string Msg, [In] object[] Args, int AHelpContext) {
		Exception Result = default(Exception);
		Result = ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Exception CreateRes(EComponentErrorClass Self, [In] string Msg) {
		Exception Result = default(Exception);
		Result = ExceptionHelper.CreateRes(Self, Msg);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Exception CreateResFmt(EComponentErrorClass Self, [In] string Msg, [In] params object[] Args) {
		Exception Result = default(Exception);
		Result = ExceptionHelper.CreateResFmt(Self, Msg, Args);
		return Result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Free() {
		TObjectHelper.Free(this);
	}

	[return: TAliasType(typeof(ComponentClassType))]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public ComponentClassType ClassType() {
		ComponentClassType Result = default;
		Result = TObjectHelper.ClassType(this);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string ClassName(EComponentErrorClass Self) {
		string Result = default;
		Result = TObjectHelper.ClassName(Self);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool ClassNameIs(EComponentErrorClass Self, [In] string Name) {
		bool Result = default;
		Result = TObjectHelper.ClassNameIs(Self, Name);
		return Result;
	}

	[return: TAliasType(typeof(ComponentClassType))]
	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static ComponentClassType ClassParent(EComponentErrorClass Self) {
		ComponentClassType Result = default(ComponentClassType);
		Result = TObjectHelper.ClassParent(Self);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Type ClassInfo(EComponentErrorClass Self) {
		Type Result = default(Type);
		Result = TObjectHelper.ClassInfo(Self);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool InheritsFrom(EComponentErrorClass Self, ComponentClassType AClass) {
		bool Result = default;
		Result = TObjectHelper.InheritsFrom(Self, AClass);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static MemberInfo MethodAddress(EComponentErrorClass Self, [In] string AName) {
		MemberInfo Result = default(MemberInfo);
		Result = TObjectHelper.MethodAddress(Self, AName);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string MethodName(EComponentErrorClass Self, MemberInfo ACode) {
		string Result = default;
		Result = TObjectHelper.MethodName(Self, ACode);
		return Result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public object FieldAddress([In] string AName) {
		object Result = default;
		Result = TObjectHelper.FieldAddress(this, AName);
		return Result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Dispatch(ref object Message) {
		TObjectHelper.Dispatch(this, ref Message);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static EComponentError() {
		Bootstrap.RuntimeInitializer.Initialize();
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
	}

	/// <summary>
	/// Class-reference type for EComponentError; each CreateInstance overload matches one exception
	/// constructor.
	/// </summary>
	[ComVisible(false),CLSCompliant(false)]
	public class EComponentErrorClass : ComponentClassType {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EComponentErrorClass() {
			Bootstrap.RuntimeInitializer.Initialize();
			FInstanceTypeHandle = typeof(EComponentError).TypeHandle;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object CreateInstance() {
			object Result = default(object);
			Result = new EComponentError();
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object CreateInstance(string message) {
			object Result = default(object);
			Result = new EComponentError(message);
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object CreateInstance(string message, Exception innerException) {
			object Result = default(object);
			Result = new EComponentError(message, innerException);
			return Result;
		}

		public static EComponentErrorClass Instance;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static EComponentErrorClass() {
			Bootstrap.RuntimeInitializer.Initialize();
			Instance = new EComponentError.EComponentErrorClass();
			RuntimeHelpers.RunClassConstructor(typeof(EComponentError).TypeHandle);
		}
	}

}

/// <summary>
/// Shared state for component readers and writers: the stream, a byte buffer, the root and lookup
/// root, the ancestor compared against, and whether children are skipped.
/// </summary>
[TUnitName("Borland.Vcl.Classes")]
public abstract class TFiler {
	[MethodImpl(MethodImplOptions.NoInlining)]
	public TFiler(TStream Stream, int BufSize) : base() {
		Bootstrap.RuntimeInitializer.Initialize();
		stream = Stream;
		byte[] oldBuffer = buffer;
		int size = BufSize;
		if (BufSize < 0) {
			size = 0;
		}
		byte[] newBuffer = new byte[size];
		// Any existing bytes are carried over up to the new size: with an old buffer of 10 bytes
		// and BufSize 4, only the first 4 are copied.
		if ((BufSize > 0) && (oldBuffer != null)) {
			int allocated = oldBuffer.Length;
			if (allocated > BufSize)
				allocated = BufSize;
			if (allocated > 0)
				Array.Copy(oldBuffer, newBuffer, allocated);
		}
		buffer = newBuffer;
	}

	[Browsable(false)]
	public System.ComponentModel.Component Root {
		[MethodImpl(MethodImplOptions.NoInlining)] get {
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = rootComponent;
			return Result;
		}
		// Routed through the virtual SetRoot so derived filers can react when the root changes.
		[MethodImpl(MethodImplOptions.NoInlining)] set {
			SetRoot(value);
		}
	}

	/// <summary>
	/// Read-only here; only code in this assembly sets lookupRootComponent.
	/// </summary>
	[Browsable(false)]
	public System.ComponentModel.Component LookupRoot {
		[MethodImpl(MethodImplOptions.NoInlining)] get {
			System.ComponentModel.Component Result = default(System.ComponentModel.Component);
			Result = lookupRootComponent;
			return Result;
		}
	}

	[Browsable(false)]
	public System.MarshalByRefObject Ancestor {
		[MethodImpl(MethodImplOptions.NoInlining)] get {
			System.MarshalByRefObject Result = default(System.MarshalByRefObject);
			Result = ancestorObject;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)] set {
			ancestorObject = value;
		}
	}

	[Browsable(false)]
	public bool IgnoreChildren {
		[MethodImpl(MethodImplOptions.NoInlining)] get {
			bool Result = default;
			Result = ignoreChildrenFlag;
			return Result;
		}
		[MethodImpl(MethodImplOptions.NoInlining)] set {
			ignoreChildrenFlag = value;
		}
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Free() {
		TObjectHelper.Free(this);
	}

	[return: TAliasType(typeof(ComponentClassType))]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public ComponentClassType ClassType() {
		ComponentClassType Result = default;
		Result = TObjectHelper.ClassType(this);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string ClassName(FilerClass Self) {
		string Result = default;
		Result = TObjectHelper.ClassName(Self);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool ClassNameIs(FilerClass Self, [In] string Name) {
		bool Result = default;
		Result = TObjectHelper.ClassNameIs(Self, Name);
		return Result;
	}

	[return: TAliasType(typeof(ComponentClassType))]
	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static ComponentClassType ClassParent(FilerClass Self) {
		ComponentClassType Result = default(ComponentClassType);
		Result = TObjectHelper.ClassParent(Self);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static Type ClassInfo(FilerClass Self) {
		Type Result = default(Type);
		Result = TObjectHelper.ClassInfo(Self);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static bool InheritsFrom(FilerClass Self, ComponentClassType AClass) {
		bool Result = default;
		Result = TObjectHelper.InheritsFrom(Self, AClass);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static MemberInfo MethodAddress(FilerClass Self, [In] string AName) {
		MemberInfo Result = default(MemberInfo);
		Result = TObjectHelper.MethodAddress(Self, AName);
		return Result;
	}

	[TMethod(4u)]
	[MethodImpl(MethodImplOptions.NoInlining)]
	public static string MethodName(FilerClass Self, MemberInfo ACode) {
		string Result = default;
		Result = TObjectHelper.MethodName(Self, ACode);
		return Result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public object FieldAddress([In] string AName) {
		object Result = default;
		Result = TObjectHelper.FieldAddress(this, AName);
		return Result;
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	public void Dispatch(ref object Message) {
		TObjectHelper.Dispatch(this, ref Message);
	}

	[MethodImpl(MethodImplOptions.NoInlining)]
	static TFiler() {
		Bootstrap.RuntimeInitializer.Initialize();
		RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
	}

	/// <summary>
	/// Each filer subclass decides how a named property's data is read or written; HasData tells a
	/// writer whether there is anything to store.
	/// </summary>
	public abstract void DefineProperty([In] string Name, TReaderProc ReadData, TWriterProc WriteData, bool HasData);

	public abstract void DefineBinaryProperty([In] string Name, TStreamProc ReadData, TStreamProc WriteData, bool HasData);

	/// <summary>
	/// Subclasses push out or discard any buffered bytes so the stream position matches what has
	/// been consumed or written.
	/// </summary>
	public abstract void FlushBuffer();

	[MethodImpl(MethodImplOptions.NoInlining)]
	protected internal virtual void SetRoot(System.ComponentModel.Component Value) {
		rootComponent = Value;
	}

	[ComVisible(false),CLSCompliant(false)]
	public class FilerClass : ComponentClassType {
		[MethodImpl(MethodImplOptions.NoInlining)]
		public FilerClass() {
			Bootstrap.RuntimeInitializer.Initialize();
			FInstanceTypeHandle = typeof(TFiler).TypeHandle;
		}

		/// <summary>
		/// TFiler is abstract, so the base class reference has nothing to construct and returns
		/// null; concrete filer classes supply their own.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual object CreateInstance(TStream Stream, int BufSize) {
			object Result = default(object);
			Result = null;
			return Result;
		}

		public static FilerClass Instance;

		/// <summary>
		/// Same ordering as the other class references: Instance is assigned before TFiler's static
		/// constructor is forced.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static FilerClass() {
			Bootstrap.RuntimeInitializer.Initialize();
			Instance = new TFiler.FilerClass();
			RuntimeHelpers.RunClassConstructor(typeof(TFiler).TypeHandle);
		}
	}

	internal TStream stream;

	internal byte[] buffer;

	internal int bufferLength;

	internal int bufferPosition;

	internal System.ComponentModel.Component rootComponent;

	internal System.ComponentModel.Component lookupRootComponent;

	internal System.MarshalByRefObject ancestorObject;

	internal bool ignoreChildrenFlag;

}}
