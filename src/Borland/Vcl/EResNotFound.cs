/*
 * Declares an exception type with three standard constructors and static helpers that act on a
 * class reference rather than an instance. Each Create* helper passes the class reference, a
 * message and optional format arguments or help context to ExceptionHelper, and returns the
 * exception it builds. The class queries pass the reference to TObjectHelper, while Free,
 * ClassType, FieldAddress and Dispatch pass the instance. The nested class reference keeps a
 * shared instance and has one CreateInstance overload for each constructor.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.Classes")]
	public class EResNotFound : Exception
	{
		static EResNotFound()
		{
			// Runs the Classes unit's class constructor so that unit is initialised before this
			// exception type is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		}

		/// <summary>
		/// Args is a params array, so format values can follow Msg directly in the call. The
		/// exception ExceptionHelper builds is returned to the caller.
		/// </summary>
		public static Exception CreateFmt([In] EResNotFound.EResNotFoundClassRef Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		public static Exception CreateHelp([In] EResNotFound.EResNotFoundClassRef Self, [In] string Msg, [In] int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}

		/// <summary>
		/// Args is a plain array here because a help context follows it, and a params parameter has
		/// to be the last one.
		/// </summary>
		public static Exception CreateFmtHelp([In] EResNotFound.EResNotFoundClassRef Self, [In] string Msg, [In] object[] Args, [In] int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}

		public static Exception CreateRes([In] EResNotFound.EResNotFoundClassRef Self, [In] string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}

		public static Exception CreateResFmt([In] EResNotFound.EResNotFoundClassRef Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}

		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These queries take the class reference as Self instead of an instance, so they can be
		/// called without creating an exception first.
		/// </summary>
		public static string ClassName([In] EResNotFound.EResNotFoundClassRef Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs([In] EResNotFound.EResNotFoundClassRef Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent([In] EResNotFound.EResNotFoundClassRef Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo([In] EResNotFound.EResNotFoundClassRef Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom([In] EResNotFound.EResNotFoundClassRef Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static MemberInfo MethodAddress([In] EResNotFound.EResNotFoundClassRef Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName([In] EResNotFound.EResNotFoundClassRef Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		public EResNotFound()
		{
		}

		public EResNotFound(string message) : base(message)
		{
		}

		public EResNotFound(string message, Exception innerException) : base(message, innerException)
		{
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class EResNotFoundClassRef : ComponentClassType
		{
			/// <summary>
			/// Stores EResNotFound's type handle in the inherited FInstanceTypeHandle field, which
			/// ties this reference to that type.
			/// </summary>
			public EResNotFoundClassRef()
			{
				FInstanceTypeHandle = typeof(EResNotFound).TypeHandle;
			}

			static EResNotFoundClassRef()
			{
				EResNotFound.EResNotFoundClassRef.SharedInstance = new EResNotFound.EResNotFoundClassRef();
				RuntimeHelpers.RunClassConstructor(typeof(EResNotFound).TypeHandle);
			}

			/// <summary>
			/// Each overload matches one public constructor and returns the new exception typed as
			/// object.
			/// </summary>
			public virtual object CreateInstance()
			{
				object result = new EResNotFound();
				return result;
			}

			public virtual object CreateInstance([In] string message)
			{
				object result = new EResNotFound(message);
				return result;
			}

			public virtual object CreateInstance([In] string message, Exception innerException)
			{
				object result = new EResNotFound(message, innerException);
				return result;
			}

			public static EResNotFound.EResNotFoundClassRef SharedInstance;
		}
	}
}
