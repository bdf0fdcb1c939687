/*
 * Defines an XML document exception type and a nested class-reference type, ErrorFactory, that
 * builds instances of it. The static class-level members take an ErrorFactory as Self and forward
 * to ExceptionHelper or TObjectHelper. The instance members pass the exception itself to
 * TObjectHelper instead. Loading ErrorFactory creates its Default instance and then runs this
 * type's static constructor, which in turn runs the XmlIntf unit's class constructor.
 */
using System;
using System.Windows.Forms;
using System.Reflection;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	[TUnitName("Borland.Vcl.XmlIntf")]
	public class EXMLDocError : System.Exception
	{
		/// <summary>
		/// The returned exception is only built by ExceptionHelper, not thrown, so the caller must
		/// throw it; Msg is combined with Args there.
		/// </summary>
		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Exception CreateFmt(ErrorFactory Self, [In] String Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Exception CreateHelp(ErrorFactory Self, [In] String Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Exception CreateFmtHelp(ErrorFactory Self, [In] String Msg, [In] object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Exception CreateRes(ErrorFactory Self, [In] String Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Exception CreateResFmt(ErrorFactory Self, [In] String Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}


		/// <summary>
		/// Forwards this instance to TObjectHelper, so any cleanup behaviour comes from that
		/// helper.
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


		/// <summary>
		/// These class-level queries take the factory rather than an instance, so they can run
		/// before any exception object exists.
		/// </summary>
		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ClassName(ErrorFactory Self)
		{
			return TObjectHelper.ClassName(Self);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(ErrorFactory Self, [In] String Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ErrorFactory Self)
		{
			return TObjectHelper.ClassParent(Self);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type ClassInfo(ErrorFactory Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(ErrorFactory Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static MemberInfo MethodAddress(ErrorFactory Self, [In] String AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string MethodName(ErrorFactory Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		/// <summary>
		/// Unlike the static queries above, this and Dispatch work on this instance and pass it to
		/// TObjectHelper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] String AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		static EXMLDocError()
		{
			// Forces the XmlIntf unit's static initialization to finish before this type is used;
			// the runtime runs a class constructor at most once, so repeat calls cost nothing.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlIntf).TypeHandle);
		}

		/// <summary>
		/// These three constructors mirror the standard System.Exception ones, and the factory's
		/// Create overloads call them one for one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EXMLDocError() : base()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EXMLDocError(string message)
			: base(message)
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EXMLDocError(string message, System.Exception innerException)
			: base(message, innerException)
		{
		}

		[ComVisible(false), CLSCompliant(false)]
		public class ErrorFactory : ComponentClassType
		{
			/// <summary>
			/// Assigned once in the static constructor below and shared by every caller that needs
			/// a class reference to this exception.
			/// </summary>
			public static ErrorFactory Default;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public ErrorFactory() : base()
			{
				// Records this exception's type handle in the base class field, so the class
				// reference stands for EXMLDocError.
				FInstanceTypeHandle = typeof(EXMLDocError).TypeHandle;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ErrorFactory()
			{
				Default = new ErrorFactory();
				// Default is assigned first, so it is already set while the exception type's
				// static constructor runs.
				RuntimeHelpers.RunClassConstructor(typeof(EXMLDocError).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create()
			{
				// Returned as object, so callers cast the result to EXMLDocError or Exception
				// before throwing it.
				object Result = new EXMLDocError();
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(string message)
			{
				object Result = new EXMLDocError(message);
				return Result;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object Create(string message, System.Exception innerException)
			{
				object Result = new EXMLDocError(message, innerException);
				return Result;
			}
		} // class
	} // class
}
