/*
 * Defines the EStreamError exception and a nested factory that acts as its class reference. The
 * static Create* members take that factory as Self and hand the work to ExceptionHelper. The
 * object-style members forward to TObjectHelper, passing either the instance or the factory.
 * Initialization is chained: the factory's class constructor sets Instance and forces
 * EStreamError's, which forces Borland.Vcl.Units.Classes. The factory's virtual Create overloads
 * call the matching EStreamError constructors one-for-one.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.Classes")]
	public class EStreamError : Exception
	{
		/// <summary>
		/// Static members taking a factory Self work on the class rather than an instance. Msg and
		/// Args pass unchanged to ExceptionHelper, and its result is returned typed as Exception
		/// rather than EStreamError.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateFmt(EStreamErrorFactory Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateHelp(EStreamErrorFactory Self, [In] string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateFmtHelp(EStreamErrorFactory Self, [In] string Msg, [In] object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}

		/// <summary>
		/// Only Msg is passed on here, with no format arguments and no help context.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateRes(EStreamErrorFactory Self, [In] string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Exception CreateResFmt(EStreamErrorFactory Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}

		/// <summary>
		/// Instance members pass this, while class-level members pass the factory Self, to the
		/// matching TObjectHelper routine.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// The return value is marked as an alias of ComponentClassType, the same type the factory
		/// derives from.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(EStreamErrorFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(EStreamErrorFactory Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(EStreamErrorFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(EStreamErrorFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(EStreamErrorFactory Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		/// <summary>
		/// Yields a reflection MemberInfo rather than a raw code address, and MethodName accepts
		/// such a MemberInfo back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo MethodAddress(EStreamErrorFactory Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(EStreamErrorFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by ref, so the helper may replace the caller's object.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the Borland.Vcl.Units.Classes class constructor to run before this type's static
		/// state is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EStreamError()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}

		/// <summary>
		/// These three constructors mirror the standard Exception constructors: no message, a
		/// message, or a message with an inner exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStreamError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStreamError(string message) : base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EStreamError(string message, Exception innerException) : base(message, innerException)
		{
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class EStreamErrorFactory : ComponentClassType
		{
			public static EStreamError.EStreamErrorFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public EStreamErrorFactory()
			{
				// This handle ties the factory to EStreamError, the type it produces.
				FInstanceTypeHandle = typeof(EStreamError).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static EStreamErrorFactory()
			{
				// Instance is set before EStreamError's class constructor is forced, so the
				// factory singleton exists once this initializer finishes.
				EStreamError.EStreamErrorFactory.Instance = new EStreamError.EStreamErrorFactory();
				RuntimeHelpers.RunClassConstructor(typeof(EStreamError).TypeHandle);
			}

			/// <summary>
			/// Each Create overload builds an EStreamError with the matching constructor and
			/// returns it typed as object.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create()
			{
				object result = new EStreamError();
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(string message)
			{
				object result = new EStreamError(message);
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(string message, Exception innerException)
			{
				object result = new EStreamError(message, innerException);
				return result;
			}
		}
	}
}
