using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A simple class which tries to resemble Delphi EDOMParseError.
	/// It holds no error fields of its own and reads all details
	/// from the parse error it was created with.
	///</summary>
	[TUnitName("Borland.Vcl.XmlDom")]
	public class EDOMParseError : System.Exception
	{
		/// <summary>
		/// Stands in for a Delphi class reference to EDOMParseError. The static class-style methods
		/// below take it as Self, and CreateInstance builds the exception from it.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ParseErrorFactory : ComponentClassType
		{
			/// <summary>
			/// Shared instance that callers pass as Self to the static class-style methods.
			/// </summary>
			public static EDOMParseError.ParseErrorFactory Instance = new EDOMParseError.ParseErrorFactory();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ParseErrorFactory()
			{
				// assign instance type
				FInstanceTypeHandle = typeof(EDOMParseError).TypeHandle;
			}

			/// <summary>
			/// Touching the factory first runs EDOMParseError's static constructor. That in turn
			/// runs the XmlDom unit's initialization, so the unit is set up before any exception is
			/// built through the factory.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static ParseErrorFactory()
			{
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(EDOMParseError).TypeHandle);
			}

			/// <summary>
			/// Returns object rather than EDOMParseError, so callers must cast the result.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] IDOMParseError ParseError, [In] string Msg)
			{
				object Result = default(object);
				Result = new EDOMParseError(ParseError, Msg);
				return Result;
			}
		}

		/// <summary>
		/// The only store of error details. Nothing is copied at construction, so each property
		/// reads the parse error again when it is called. If it holds null, every detail property
		/// throws NullReferenceException.
		/// </summary>
		internal IDOMParseError errorSource;

		/// <summary>
		/// Each of these getters goes through ParseError rather than errorSource, so that property
		/// is the single read path for all details.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetFilePos()
		{
			int Result = default(int);
			Result = ParseError.filePos;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetLine()
		{
			int Result = default(int);
			Result = ParseError.line;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetLinePos()
		{
			int Result = default(int);
			Result = ParseError.linePos;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetReason()
		{
			string Result = default(string);
			Result = ParseError.reason;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetSrcText()
		{
			string Result = default(string);
			Result = ParseError.srcText;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string GetUrl()
		{
			string Result = default(string);
			Result = ParseError.url;
			return Result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int GetErrorCode()
		{
			int Result = default(int);
			Result = ParseError.errorCode;
			return Result;
		}

		/// <summary>
		/// Protected internal so derived exceptions can read the same source object that the public
		/// properties use.
		/// </summary>
		protected internal IDOMParseError ParseError
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				IDOMParseError Result = default(IDOMParseError);
				Result = errorSource;
				return Result;
			}
		}

		/// <summary>
		/// Constructs Exception object with custom text
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public EDOMParseError([In] IDOMParseError ParseError, [In] string Msg)
			: base(Msg)
		{
			// Stored as given, with no null check. Only the message is passed on to
			// System.Exception.
			errorSource = ParseError;
		}

		/// <summary>
		/// Represents field errorCode in Delphi EDOMParseError in strict
		/// compatiblity mode
		///</summary>
		[Browsable(false)]
		public int ErrorCode
		{
			// Reads through to the stored parse error at call time, like the other detail
			// properties.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int Result = default(int);
				Result = GetErrorCode();
				return Result;
			}
		}

		/// <summary>
		/// Represents field url in Delphi EDOMParseError in strict
		/// compatiblity mode
		///</summary>
		[Browsable(false)]
		public string URL
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string Result = default(string);
				Result = GetUrl();
				return Result;
			}
		}

		/// <summary>
		/// Represents field reason in Delphi EDOMParseError in strict
		/// compatiblity mode
		///</summary>
		[Browsable(false)]
		public string Reason
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string Result = default(string);
				Result = GetReason();
				return Result;
			}
		}

		/// <summary>
		/// Represents field srcText in Delphi EDOMParseError in strict
		/// compatiblity mode
		///</summary>
		[Browsable(false)]
		public string SrcText
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				string Result = default(string);
				Result = GetSrcText();
				return Result;
			}
		}

		/// <summary>
		/// Represents field line in Delphi EDOMParseError in strict
		/// compatiblity mode
		///</summary>
		[Browsable(false)]
		public int Line
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int Result = default(int);
				Result = GetLine();
				return Result;
			}
		}

		/// <summary>
		/// Represents field linePos in Delphi EDOMParseError in strict
		/// compatiblity mode
		///</summary>
		[Browsable(false)]
		public int LinePos
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int Result = default(int);
				Result = GetLinePos();
				return Result;
			}
		}

		/// <summary>
		/// Represents field filePos in Delphi EDOMParseError in strict
		/// compatiblity mode
		///</summary>
		[Browsable(false)]
		public int FilePos
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				int Result = default(int);
				Result = GetFilePos();
				return Result;
			}
		}

		/// <summary>
		/// These static methods stand in for Delphi class methods and take the factory explicitly
		/// as Self. The construction work is left to ExceptionHelper.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static System.Exception CreateFmt(ParseErrorFactory Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static System.Exception CreateHelp(ParseErrorFactory Self, [In] string Msg, int AHelpContext)
		{
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static System.Exception CreateFmtHelp(ParseErrorFactory Self, [In] string Msg, [In] object[] Args, int AHelpContext)
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static System.Exception CreateRes(ParseErrorFactory Self, [In] string Msg)
		{
			return ExceptionHelper.CreateRes(Self, Msg);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static System.Exception CreateResFmt(ParseErrorFactory Self, [In] string Msg, [In] params object[] Args)
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}

		/// <summary>
		/// Frees the memory occupied by this object.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			// Delegates to the shared helper, keeping the Delphi-style Free call available on an
			// exception type.
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Returns the class type of this object instance.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			ComponentClassType Result = default(ComponentClassType);
			Result = TObjectHelper.ClassType(this);
			return Result;
		}

		/// <summary>
		/// Returns the (short) name of a class.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static string ClassName(ParseErrorFactory Self)
		{
			string Result = default(string);
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}

		/// <summary>
		/// Checks if a class is of a given name.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static bool ClassNameIs(ParseErrorFactory Self, [In] string Name)
		{
			bool Result = default(bool);
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}

		/// <summary>
		/// Return the parent of a given class.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(ParseErrorFactory Self)
		{
			ComponentClassType Result = default(ComponentClassType);
			Result = TObjectHelper.ClassParent(Self);
			return Result;
		}

		/// <summary>
		/// Return the type information of a given class.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static System.Type ClassInfo(ParseErrorFactory Self)
		{
			System.Type Result = default(System.Type);
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}

		/// <summary>
		/// Checks if a class inherits from another given class
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static bool InheritsFrom(ParseErrorFactory Self, ComponentClassType AClass)
		{
			bool Result = default(bool);
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}

		/// <summary>
		/// Returns information about the given method (class method)
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static MemberInfo MethodAddress(ParseErrorFactory Self, [In] string AName)
		{
			MemberInfo Result = default(MemberInfo);
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}

		/// <summary>
		/// Returns method name pointed by given MemberInfo
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4)]
		public static string MethodName(ParseErrorFactory Self, MemberInfo ACode)
		{
			string Result = default(string);
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}

		/// <summary>
		/// Returns information about the given field
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			object Result = default(object);
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}

		/// <summary>
		/// Dispatches a message to the specific message handler.
		///</summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		/// <summary>
		/// Forces the XmlDom unit's class constructor to run before this type is first used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static EDOMParseError()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.XmlDom).TypeHandle);
		}
	}
}
