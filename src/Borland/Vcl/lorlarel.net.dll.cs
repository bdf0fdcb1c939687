/*
 * Defines an exception type for ini-file errors along with a nested class object,
 * IniFileExceptionClass, that represents the type at run time. Its static Instance records the
 * exception's type handle and builds new exceptions through three CreateInstance overloads. The
 * static Create and Class routines take that class object as Self; they and the instance routines
 * pass their arguments unchanged to ExceptionHelper or TObjectHelper and return what those helpers
 * return. Initialization runs as a chain: the class object's static constructor sets Instance,
 * then forces EIniFileException's class constructor, which in turn forces the class constructor of
 * Borland.Vcl.Units.IniFiles.
 */
#pragma warning disable 1591

namespace Borland.Vcl
{
	using System;
	using System.Runtime.InteropServices;
	using System.Reflection;
	using System.Runtime.CompilerServices;

	[Borland.Delphi.TUnitName("Borland.Vcl.IniFiles")]
	public class EIniFileException : System.Exception
	{
		#region EIniFileException class intraface

		[ComVisible(false), CLSCompliant(false)]
		public class IniFileExceptionClass : Borland.Delphi.ComponentClassType
		{
			/// <summary>
			/// Assigned by the static constructor to the object it creates; this is the value to
			/// pass as Self to the static routines of EIniFileException.
			/// </summary>
			public static IniFileExceptionClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IniFileExceptionClass() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Stores the type handle of EIniFileException in an inherited field, tying this
				// class object to the exception type it creates.
				FInstanceTypeHandle = typeof(EIniFileException).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static IniFileExceptionClass() 
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is assigned before EIniFileException's class constructor is forced, so
				// it is already set when that constructor and the IniFiles unit initialization it
				// triggers run.
				Instance = new IniFileExceptionClass();
				RuntimeHelpers.RunClassConstructor(typeof(EIniFileException).TypeHandle);
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object /* Exception */ CreateInstance()
			{
            	// Each overload calls the matching EIniFileException constructor with the same
            	// arguments and returns the new exception typed as object; nothing is thrown here.
            	var result = new EIniFileException(); 
            	return result; 
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object /* Exception */ CreateInstance(String message)
			{
            	var result = new EIniFileException(message); 
            	return result; 
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object /* Exception */ CreateInstance(String message, Exception innerException)
			{
            	var result = new EIniFileException(message, innerException); 
            	return result; 
			}
		}

		#endregion
		
		#region EIniFileException class implementation

		#region Static routines

		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static System.Exception CreateFmt(EIniFileException.IniFileExceptionClass Self, [In] string Msg, [In] params object[] Args) 
		{
			// Self tells the helper which exception class to build, and Msg and Args go to it
			// unchanged; the exception is returned, not thrown, so the caller must throw it.
			return ExceptionHelper.CreateFmt(Self, Msg, Args);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static System.Exception CreateHelp(EIniFileException.IniFileExceptionClass Self, [In] string Msg, int AHelpContext) 
		{
			// The help context number is passed through as given; this method neither reads nor
			// checks it.
			return ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static System.Exception CreateFmtHelp(EIniFileException.IniFileExceptionClass Self, [In] string Msg, [In] object[] Args, int AHelpContext) 
		{
			return ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static System.Exception CreateRes(EIniFileException.IniFileExceptionClass Self, [In] string Msg) 
		{
			// Msg is passed as a string, so the helper gets the text itself rather than a resource
			// identifier.
			return ExceptionHelper.CreateRes(Self, Msg);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static System.Exception CreateResFmt(EIniFileException.IniFileExceptionClass Self, [In] string Msg, [In] params object[] Args) 
		{
			return ExceptionHelper.CreateResFmt(Self, Msg, Args);
		}

		#endregion

		#region Standard object routines
		
		[MethodImpl(MethodImplOptions.NoInlining)] 
		public void Free() 
		{
			// Free and the other instance routines below pass this exception to TObjectHelper in
			// place of a Self argument.
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)][return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType() 
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static string /*class*/ ClassName(EIniFileException.IniFileExceptionClass Self) 
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static bool /*class*/ ClassNameIs(EIniFileException.IniFileExceptionClass Self, [In] string Name) 
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)][return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType /*class*/ ClassParent(EIniFileException.IniFileExceptionClass Self) 
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type /*class*/ ClassInfo(EIniFileException.IniFileExceptionClass Self) 
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static bool /*class*/ InheritsFrom(EIniFileException.IniFileExceptionClass Self, Borland.Delphi.ComponentClassType AClass) 
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo /*class*/ MethodAddress(EIniFileException.IniFileExceptionClass Self, [In] string AName) 
		{
			// The lookup by name is left to TObjectHelper, and the result comes back as reflection
			// MemberInfo rather than an address.
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		[MethodImpl(MethodImplOptions.NoInlining), Borland.Delphi.TMethodAttribute(4u)]
		public static string /*class*/ MethodName(EIniFileException.IniFileExceptionClass Self, System.Reflection.MemberInfo ACode) 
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
			// Message is passed by reference, so changes that TObjectHelper.Dispatch makes to it
			// are visible to the caller.
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		#endregion

		#region Constructors

		[MethodImpl(MethodImplOptions.NoInlining)]
		static EIniFileException() 
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Running the IniFiles unit's class constructor here means that unit is set up before
			// any EIniFileException member or constructor is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.IniFiles).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIniFileException() : base()
		{
			// Every instance constructor repeats the Initialize call that the class constructor
			// makes.
			Bootstrap.RuntimeInitializer.Initialize();
			
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIniFileException(string message) : base(message)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}


		[MethodImpl(MethodImplOptions.NoInlining)]
		public EIniFileException(string message, Exception innerException) : base(message, innerException)
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		#endregion

		#endregion
	}
}

#pragma warning restore 1591
