using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Reflection;
using Borland.Delphi;
namespace Borland.Vcl
{
	/// <summary>
	/// THandle is a distinct name for IntPtr. Its width follows the process: 4 bytes in a 32-bit
	/// process, 8 in a 64-bit one.
	/// </summary>
	[TAlias(typeof(IntPtr))]
	public class THandle : TUniqueTypeModifier
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type GetImplType()
		{
			return typeof(IntPtr);
		}
	}


	[TUnitName("Borland.Vcl.SysUtils")]
	public class EOSError : Exception
	{
		/// <summary>
		/// No constructor here sets this field. It stays 0 unless the creator assigns it after
		/// construction.
		/// </summary>
		public UInt32 ErrorCode;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static EOSError()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		}

		/// <summary>
		/// Class methods are emitted as statics that take the class reference as Self. Each one
		/// forwards to the shared helper, so behaviour matches across exception types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static Exception CreateFmt(EOSErrorClass Self, [In]string Msg, [In]params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static Exception CreateHelp(EOSErrorClass Self, [In]string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}

		/// <summary>
		/// Args is a plain array here, unlike the params arrays in CreateFmt and CreateResFmt, so
		/// callers must build the array themselves.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static Exception CreateFmtHelp(EOSErrorClass Self, [In]string Msg, [In]object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static Exception CreateRes(EOSErrorClass Self, [In]string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static Exception CreateResFmt(EOSErrorClass Self, [In]string Msg, [In]params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}

		/// <summary>
		/// Forwards to TObjectHelper.Free, which is the same entry point the other runtime types
		/// use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static string ClassName(EOSErrorClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static bool ClassNameIs(EOSErrorClass Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(EOSErrorClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static Type ClassInfo(EOSErrorClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static bool InheritsFrom(EOSErrorClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static MemberInfo MethodAddress(EOSErrorClass Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(Borland.Delphi.TMethodKind.TClassMethod)]
		public static string MethodName(EOSErrorClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EOSError()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EOSError(string message)
			: base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EOSError(string message, Exception innerException)
			: base(message, innerException)
		{
		}

		/// <summary>
		/// Class-reference object for EOSError. It has no parent class reference set, unlike the
		/// method-error classes.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class EOSErrorClass : ComponentClassType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			public EOSErrorClass()
			{
				FInstanceTypeHandle = typeof(EOSError).TypeHandle;
			}

			/// <summary>
			/// The shared instance is created by the field initializer before the static
			/// constructor forces EOSError's own initializer.
			/// </summary>
			public static EOSErrorClass OSErrorInstance = new EOSErrorClass();
			[MethodImpl(MethodImplOptions.NoInlining)]
			static EOSErrorClass()
			{
				RuntimeHelpers.RunClassConstructor(typeof(EOSError).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject()
			{
				return new EOSError();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject(string message)
			{
				return new EOSError(message);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject(string message, Exception innerException)
			{
				return new EOSError(message, innerException);
			}
		}
	}

}
