using Borland.Delphi;
namespace Borland.Vcl
{
	#region External
	/// <summary>
	/// TUnitName names SysUtils as the owning unit even though the class is declared in this file.
	/// The static constructor below initializes that same unit.
	/// </summary>
	[TUnitName(@"Borland.Vcl.SysUtils")]
	public class EExternal : System.Exception
	{
		/// <summary>
		/// These attributes keep the meta off the CLS-compliant surface and hide it from COM
		/// clients. The exception class itself keeps the defaults.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class EExternalMeta : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// NoInlining means the JIT never folds these members into their callers. Each one
			/// stays a separate call and shows up as its own frame in stack traces.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EExternalMeta()
			{
				FInstanceTypeHandle = typeof(Borland.Vcl.EExternal).TypeHandle;
			}
			/// <summary>
			/// Assigned once by the static constructor below and read as the class parent by
			/// derived metas. Code that replaces it changes the parent of every meta created
			/// afterwards.
			/// </summary>
			public static EExternalMeta EExternalInstance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EExternalMeta()
			{
				// The shared instance is stored before the exception type's class constructor is
				// forced. Anything that runs during that initialization and reads
				// EExternalInstance therefore finds it already set rather than null.
				EExternalInstance = new EExternalMeta();
				// Forcing EExternal's class constructor here means that touching the meta alone
				// also initializes the SysUtils unit (see the static constructor of EExternal),
				// even if no EExternal is ever created. RunClassConstructor does nothing if that
				// constructor has already run.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.EExternal).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result;
				result = new Borland.Vcl.EExternal();
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object result;
				result = new Borland.Vcl.EExternal(message);
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object result;
				result = new Borland.Vcl.EExternal(message, innerException);
				return result;
			}
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Exception CreateFmt(Borland.Vcl.EExternal.EExternalMeta Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args)
		{
			System.Exception result;
			result = ExceptionHelper.CreateFmt(Self, Msg, Args);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Exception CreateHelp(Borland.Vcl.EExternal.EExternalMeta Self, [System.Runtime.InteropServices.In] string Msg, int AHelpContext)
		{
			System.Exception result;
			result = ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Exception CreateFmtHelp(Borland.Vcl.EExternal.EExternalMeta Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] object[] Args, int AHelpContext)
		{
			System.Exception result;
			result = ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Exception CreateRes(Borland.Vcl.EExternal.EExternalMeta Self, [System.Runtime.InteropServices.In] string Msg)
		{
			System.Exception result;
			result = ExceptionHelper.CreateRes(Self, Msg);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Exception CreateResFmt(Borland.Vcl.EExternal.EExternalMeta Self, [System.Runtime.InteropServices.In] string Msg, [System.Runtime.InteropServices.In] params object[] Args)
		{
			System.Exception result;
			result = ExceptionHelper.CreateResFmt(Self, Msg, Args);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public ComponentClassType ClassType()
		{
			ComponentClassType result;
			result = TObjectHelper.ClassType(this);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string ClassName(Borland.Vcl.EExternal.EExternalMeta Self)
		{
			string result;
			result = Borland.Delphi.TObjectHelper.ClassName(Self);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(Borland.Vcl.EExternal.EExternalMeta Self, [System.Runtime.InteropServices.In] string Name)
		{
			bool result;
			result = Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static ComponentClassType ClassParent(Borland.Vcl.EExternal.EExternalMeta Self)
		{
			ComponentClassType result;
			result = Borland.Delphi.TObjectHelper.ClassParent(Self);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type ClassInfo(Borland.Vcl.EExternal.EExternalMeta Self)
		{
			System.Type result;
			result = TObjectHelper.ClassInfo(Self);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(Borland.Vcl.EExternal.EExternalMeta Self, ComponentClassType AClass)
		{
			bool result;
			result = Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo MethodAddress(Borland.Vcl.EExternal.EExternalMeta Self, [System.Runtime.InteropServices.In] string AName)
		{
			System.Reflection.MemberInfo result;
			result = TObjectHelper.MethodAddress(Self, AName);
			return result;
		}
		[Borland.Delphi.TMethodAttribute(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string MethodName(Borland.Vcl.EExternal.EExternalMeta Self, System.Reflection.MemberInfo ACode)
		{
			string result;
			result = Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
			return result;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			object result;
			result = Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
			return result;
		}
		/// <summary>
		/// Message is passed by reference, so the callee can replace the object the caller holds
		/// afterwards.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object @Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref @Message);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static EExternal()
		{
			// This runs before the first instance of EExternal or any static member is used. That
			// guarantees the SysUtils unit has been set up before any member of this class
			// executes.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		}
		/// <summary>
		/// With no message, System.Exception supplies its own default text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EExternal()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EExternal(string message) : base(message)
		{
		}
		/// <summary>
		/// innerException may be null, in which case System.Exception reports no inner exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EExternal(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
	#endregion
	#region ExternalException
	[TUnitName(@"Borland.Vcl.SysUtils")]
	public class EExternalException : Borland.Vcl.EExternal
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class EExternalExceptionMeta : Borland.Vcl.EExternal.EExternalMeta
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EExternalExceptionMeta()
			{
				// The base EExternalMeta constructor runs first and stores the EExternal type
				// handle. This assignment then replaces it, so a child meta always ends up
				// recording its own type, never the parent's.
				FInstanceTypeHandle = typeof(Borland.Vcl.EExternalException).TypeHandle;
				// Reading EExternalInstance triggers EExternalMeta's static constructor if it has
				// not run yet, so the parent link is filled from an initialized class. The field
				// is public and writable, so a meta built after someone reassigns it links to
				// whatever object it holds at that moment.
				FClassParent = Borland.Vcl.EExternal.EExternalMeta.EExternalInstance;
			}
			public static EExternalExceptionMeta EExternalExceptionInstance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EExternalExceptionMeta()
			{
				EExternalExceptionInstance = new EExternalExceptionMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.EExternalException).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result;
				result = new Borland.Vcl.EExternalException();
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object result;
				result = new Borland.Vcl.EExternalException(message);
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object result;
				result = new Borland.Vcl.EExternalException(message, innerException);
				return result;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static EExternalException()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EExternalException()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EExternalException(string message) : base(message)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EExternalException(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
	#endregion
	#region PropReadOnly
	[TUnitName(@"Borland.Vcl.TypInfo")]
	public class EPropReadOnly : EPropertyError
	{
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class EPropReadOnlyMeta : EPropertyError.EPropertyErrorMetaclass
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EPropReadOnlyMeta()
			{
				FInstanceTypeHandle = typeof(Borland.Vcl.EPropReadOnly).TypeHandle;
				// Reading SharedInstance runs the EPropertyErrorMetaclass static constructor first
				// if it has not run. The parent here comes from the property-error branch, not
				// from EExternal.
				FClassParent = Borland.Vcl.EPropertyError.EPropertyErrorMetaclass.SharedInstance;
			}
			public static EPropReadOnlyMeta EPropReadOnlyInstance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EPropReadOnlyMeta()
			{
				EPropReadOnlyInstance = new EPropReadOnlyMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.EPropReadOnly).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result;
				result = new Borland.Vcl.EPropReadOnly();
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object result;
				result = new Borland.Vcl.EPropReadOnly(message);
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object result;
				result = new Borland.Vcl.EPropReadOnly(message, innerException);
				return result;
			}
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static EPropReadOnly()
		{
			// Initializes the TypInfo unit, not SysUtils, which matches the TUnitName on this
			// class.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPropReadOnly()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPropReadOnly(string message) : base(message)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPropReadOnly(string message, System.Exception innerException) : base(message, innerException)
		{
		}
	}
	#endregion
	#region PropWriteOnly
	[TUnitName(@"Borland.Vcl.TypInfo")]
	public class EPropWriteOnly : EPropertyError
	{
		/// <summary>
		/// Same TypInfo initialization as EPropReadOnly. The meta class is declared after the
		/// constructors here, but declaration order has no effect on when either class is
		/// initialized.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static EPropWriteOnly()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPropWriteOnly()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPropWriteOnly(string message) : base(message)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EPropWriteOnly(string message, System.Exception innerException) : base(message, innerException)
		{
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class EPropWriteOnlyMeta : EPropertyError.EPropertyErrorMetaclass
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EPropWriteOnlyMeta()
			{
				// Overwrites the EPropertyError handle that the base meta constructor stored.
				FInstanceTypeHandle = typeof(Borland.Vcl.EPropWriteOnly).TypeHandle;
				FClassParent = Borland.Vcl.EPropertyError.EPropertyErrorMetaclass.SharedInstance;
			}
			public static EPropWriteOnlyMeta EPropWriteOnlyInstance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EPropWriteOnlyMeta()
			{
				EPropWriteOnlyInstance = new EPropWriteOnlyMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.EPropWriteOnly).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result;
				result = new Borland.Vcl.EPropWriteOnly();
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object result;
				result = new Borland.Vcl.EPropWriteOnly(message);
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object result;
				result = new Borland.Vcl.EPropWriteOnly(message, innerException);
				return result;
			}
		}
	}
	#endregion
	#region MethodNotFoundError
	[TUnitName(@"Borland.Vcl.TypInfo")]
	public class EMethodNotFoundError : EMethodPropertyError
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static EMethodNotFoundError()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TypInfo).TypeHandle);
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EMethodNotFoundError()
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EMethodNotFoundError(string message) : base(message)
		{
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public EMethodNotFoundError(string message, System.Exception innerException) : base(message, innerException)
		{
		}
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class EMethodNotFoundErrorMeta : EMethodPropertyError.MethodPropertyErrorFactory
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public EMethodNotFoundErrorMeta()
			{
				FInstanceTypeHandle = typeof(Borland.Vcl.EMethodNotFoundError).TypeHandle;
				// Reading Instance initializes the MethodPropertyErrorFactory class first if
				// needed, so the parent comes from that factory rather than from a property-error
				// meta.
				FClassParent = Borland.Vcl.EMethodPropertyError.MethodPropertyErrorFactory.Instance;
			}
			public static EMethodNotFoundErrorMeta EMethodNotFoundErrorInstance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static EMethodNotFoundErrorMeta()
			{
				// Same order as in EExternalMeta: the instance is published first, then the
				// exception class is initialized.
				EMethodNotFoundErrorInstance = new EMethodNotFoundErrorMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.EMethodNotFoundError).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result;
				result = new Borland.Vcl.EMethodNotFoundError();
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message)
			{
				object result;
				result = new Borland.Vcl.EMethodNotFoundError(message);
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(string message, System.Exception innerException)
			{
				object result;
				result = new Borland.Vcl.EMethodNotFoundError(message, innerException);
				return result;
			}
		}
	}
	#endregion
}
