/*
 * Defines an exception type for the HelpIntfs unit together with a nested metaclass object, so
 * runtime code holding a metaclass reference can build instances through its virtual Create
 * overloads and query class facts without an instance. The static helper methods take that
 * metaclass as Self and forward to ExceptionHelper or TObjectHelper, while the instance ones pass
 * the exception itself. Loading the metaclass creates its shared Instance and then forces the
 * exception's class constructor, which in turn forces the HelpIntfs unit's class constructor.
 * Every constructor shown, static or instance, calls Bootstrap.RuntimeInitializer.Initialize.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace Borland.Vcl
{
	[Borland.Delphi.TUnitName("Borland.Vcl.HelpIntfs")]
	public class EHelpSystemException : Exception
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class EHelpSystemExceptionClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Single shared metaclass object, assigned once in the static constructor below, so
			/// code outside that constructor always finds it set.
			/// </summary>
			public static EHelpSystemExceptionClass Instance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EHelpSystemExceptionClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Stores the exception's type handle in the inherited field, tying this metaclass
				// to the type it stands for.
				FInstanceTypeHandle = typeof(EHelpSystemException).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EHelpSystemExceptionClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is assigned before the exception's class constructor is forced, so
				// anything reached from that call already sees a non-null Instance;
				// RunClassConstructor does nothing if that constructor has already run.
				Instance = new EHelpSystemExceptionClass();
				RuntimeHelpers.RunClassConstructor(typeof(EHelpSystemException).TypeHandle);
			}
			
			/// <summary>
			/// The three Create overloads mirror the exception's three public constructors one for
			/// one and return object, so callers cast the result; being virtual, a derived
			/// metaclass can override them.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create()
			{
				object result = new EHelpSystemException();
				return result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(string message)
			{
				object result = new EHelpSystemException(message);
				return result;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(string message, Exception innerException)
			{
				object result = new EHelpSystemException(message, innerException);
				return result;
			}
		}
		
		/// <summary>
		/// Passes Self through unchanged with the format string and arguments; what is built and
		/// how the message is formatted is decided by ExceptionHelper, not here, and CreateHelp,
		/// CreateFmtHelp, CreateRes and CreateResFmt follow the same pattern.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Exception CreateFmt(EHelpSystemExceptionClass Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Exception CreateHelp(EHelpSystemExceptionClass Self, [In] string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Exception CreateFmtHelp(EHelpSystemExceptionClass Self, [In] string Msg, [In] object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Exception CreateRes(EHelpSystemExceptionClass Self, [In] string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Exception CreateResFmt(EHelpSystemExceptionClass Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// Class-level queries take the metaclass as Self instead of an exception object, so they
		/// work before any instance exists; only Free, ClassType, FieldAddress and Dispatch act on
		/// this.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(EHelpSystemExceptionClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(EHelpSystemExceptionClass Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(EHelpSystemExceptionClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static Type ClassInfo(EHelpSystemExceptionClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(EHelpSystemExceptionClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static MemberInfo MethodAddress(EHelpSystemExceptionClass Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(EHelpSystemExceptionClass Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		
		// Class constructor
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EHelpSystemException()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the HelpIntfs unit's class constructor to run before this type is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HelpIntfs).TypeHandle);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EHelpSystemException()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EHelpSystemException(string message)
			: base(message)
		{
			// The base Exception constructor runs with the message before this body, so Initialize
			// is called only after the message has already been handed to the base class.
			Bootstrap.RuntimeInitializer.Initialize();
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EHelpSystemException(string message, Exception innerException)
			: base(message, innerException)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	} // EHelpSystemException
} // Borland.Vcl
