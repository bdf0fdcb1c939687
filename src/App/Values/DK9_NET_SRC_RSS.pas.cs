/*
 * Declares a small label-and-count holder and three exception types for BCD arithmetic failures,
 * each paired with a nested meta type derived from ComponentClassType that can build instances
 * through its constructor overloads. Every static constructor here first calls
 * Bootstrap.RuntimeInitializer.Initialize and then forces the static constructor of
 * Borland.Vcl.Units.FMTBcd, so touching any of these types brings that unit up first. Each meta
 * type's static constructor creates one shared instance, stores it in a public static field, and
 * then forces the outer type's static constructor. The overflow meta type inherits from the base
 * exception's meta type and links to that type's shared instance as its class parent.
 */
namespace App.Values
{
	/// <summary>
	/// Holds one string and one int, exposed through properties, plus instance and static wrappers
	/// that forward to TObjectHelper for class-name, ancestry, method and field lookups.
	/// </summary>
	internal class ValueHolder
	{
		/// <summary>
		/// Stores both arguments unchanged, with no checks, so a null label and a negative or zero
		/// count are both kept as given.
		/// </summary>
		public ValueHolder(string a, int n)
		{
			// Runs on every construction, and also from the static constructor, so Initialize is
			// reached many times per process and must cope with repeated calls.
			global::Bootstrap.RuntimeInitializer.Initialize();
			this.LabelText = a;
			this.CountValue = n;
		}

		/// <summary>
		/// Backing field for Label; it is internal, so code in the same assembly can bypass the
		/// property and write it directly.
		/// </summary>
		internal string LabelText;
		/// <summary>
		/// Browsable(false) hides the property from property grids that honour
		/// System.ComponentModel attributes; the getter and setter only read and write LabelText
		/// and add no validation.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)] public string Label { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.LabelText; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.LabelText = value; } }
		/// <summary>
		/// Backing field for Count; any int is accepted, including negatives.
		/// </summary>
		internal int CountValue;
		/// <summary>
		/// Reads and writes CountValue directly, and like Label it is hidden from designers by
		/// Browsable(false).
		/// </summary>
		[global::System.ComponentModel.Browsable(false)] public int Count { [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get { return this.CountValue; } [global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set { this.CountValue = value; } }
		/// <summary>
		/// Hands this instance to TObjectHelper.Free; the holder keeps no other state, so its two
		/// fields are the only data it owns.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void DestroyInstance()  => global::Borland.Delphi.TObjectHelper.Free(this);

		/// <summary>
		/// Returns the ComponentClassType that TObjectHelper reports for this instance, which lets
		/// callers work with the meta type instead of System.Type.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [return:global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))] public global::Borland.Delphi.ComponentClassType GetClassType()  => global::Borland.Delphi.TObjectHelper.ClassType(this);

		/// <summary>
		/// Static rather than instance: the caller passes a meta object as Self, normally
		/// ValueHolderMeta.Prototype, and the name comes from TObjectHelper.ClassName for that meta
		/// object.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static string GetClassName(global::App.Values.ValueHolder.ValueHolderMeta Self)  => global::Borland.Delphi.TObjectHelper.ClassName(Self);

		/// <summary>
		/// Compares the class name for Self with Name by way of TObjectHelper.ClassNameIs; whether
		/// the comparison ignores case is decided there.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static bool IsClassNamed(global::App.Values.ValueHolder.ValueHolderMeta Self, string Name)  => global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] [return:global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))] public static global::Borland.Delphi.ComponentClassType GetClassParent(global::App.Values.ValueHolder.ValueHolderMeta Self)  => global::Borland.Delphi.TObjectHelper.ClassParent(Self);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static global::System.Type GetClassInfo(global::App.Values.ValueHolder.ValueHolderMeta Self)  => global::Borland.Delphi.TObjectHelper.ClassInfo(Self);

		/// <summary>
		/// Answers whether the class that Self describes is AClass or derives from it, again taking
		/// the meta object, not an instance.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static bool InheritsFromClass(global::App.Values.ValueHolder.ValueHolderMeta Self, global::Borland.Delphi.ComponentClassType AClass)  => global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);

		/// <summary>
		/// Looks up a method by name on the class that Self describes and returns it as a
		/// MemberInfo; the companion GetMethodName maps such a MemberInfo back to a name.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static global::System.Reflection.MemberInfo FindMethodAddress(global::App.Values.ValueHolder.ValueHolderMeta Self, string AName)  => global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static string GetMethodName(global::App.Values.ValueHolder.ValueHolderMeta Self, global::System.Reflection.MemberInfo ACode)  => global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);

		/// <summary>
		/// Instance lookup of a field by name, returned as object; it passes this, not a meta
		/// object, to TObjectHelper.FieldAddress.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public object FindFieldAddress(string AName)  => global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);

		/// <summary>
		/// Passes Message by reference so a handler reached through TObjectHelper.Dispatch can
		/// replace it and the caller sees the change.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void DispatchMessage(ref object Message)  => global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// Runs once per type before the first instance or static member use; it must finish before
		/// ValueHolderMeta's static constructor returns, because that constructor forces it.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static ValueHolder()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			// RunClassConstructor runs the FMTBcd static constructor if it has not already run and
			// does nothing otherwise, so every type here can call it safely in any order.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.FMTBcd).TypeHandle);
		}

		/// <summary>
		/// Meta type for ValueHolder: one shared instance in Prototype acts as the class reference
		/// that the static methods above take as Self.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)] [global::System.CLSCompliant(false)] public class ValueHolderMeta : global::Borland.Delphi.ComponentClassType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public ValueHolderMeta()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				// Records which runtime type this meta object describes; the base
				// ComponentClassType keeps it in FInstanceTypeHandle.
				this.FInstanceTypeHandle = typeof(global::App.Values.ValueHolder).TypeHandle;
			}

			/// <summary>
			/// Creates Prototype before forcing ValueHolder's static constructor, so Prototype is
			/// already set by the time any ValueHolder static code runs.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static ValueHolderMeta()
			{
				#pragma warning disable 162
				global::Bootstrap.RuntimeInitializer.Initialize();
				#pragma warning restore 162
				// Constructing here also runs the instance constructor above, so Prototype always
				// describes ValueHolder.
				global::App.Values.ValueHolder.ValueHolderMeta.Prototype = new global::App.Values.ValueHolder.ValueHolderMeta();
				// Forces ValueHolder's static constructor, which in turn forces FMTBcd's, giving
				// the order meta, then holder, then unit.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::App.Values.ValueHolder).TypeHandle);
			}

			/// <summary>
			/// Public and writable, so any code can replace the shared meta object; nothing here
			/// resets it.
			/// </summary>
			public static global::App.Values.ValueHolder.ValueHolderMeta Prototype;
			/// <summary>
			/// Builds a ValueHolder from the same two arguments as its constructor, returning it as
			/// object so callers cast; being virtual, a derived meta type could return a subclass
			/// instead.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance(string a, int n)
			{
				var instance = new global::App.Values.ValueHolder(a, n);
				return instance;
			}

		};

	}

}

#pragma warning disable 1574, 1584, 1591

namespace Borland.Vcl
{

	/// <summary>
	/// Derives from DivideByZeroException, not from EBcdException, so catch (EBcdException) does
	/// not catch it while catch (ArithmeticException) does.
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.FMTBcd")] public class EBcdDivByZero : global::System.DivideByZeroException
	{
		/// <summary>
		/// Same start-up chain as the other types: Initialize, then FMTBcd's static constructor,
		/// before the first instance is built.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static EBcdDivByZero()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.FMTBcd).TypeHandle);
		}

		/// <summary>
		/// With no message, the text comes from the DivideByZeroException default.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EBcdDivByZero()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EBcdDivByZero(string message) : base(message)
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EBcdDivByZero(string message, global::System.Exception innerException) : base(message, innerException)
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Meta type for EBcdDivByZero with one CreateInstance overload per exception constructor;
		/// it leaves FClassParent unset, unlike OverflowMeta.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)] [global::System.CLSCompliant(false)] public class DivByZeroMeta : global::Borland.Delphi.ComponentClassType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public DivByZeroMeta()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				// Marks this meta object as describing EBcdDivByZero.
				this.FInstanceTypeHandle = typeof(global::Borland.Vcl.EBcdDivByZero).TypeHandle;
			}

			/// <summary>
			/// Creates the shared Prototype first and only then forces EBcdDivByZero's static
			/// constructor.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static DivByZeroMeta()
			{
				#pragma warning disable 162
				global::Bootstrap.RuntimeInitializer.Initialize();
				#pragma warning restore 162
				// The only assignment of Prototype in this type; the field stays null until this
				// static constructor has run.
				global::Borland.Vcl.EBcdDivByZero.DivByZeroMeta.Prototype = new global::Borland.Vcl.EBcdDivByZero.DivByZeroMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.EBcdDivByZero).TypeHandle);
			}

			public static global::Borland.Vcl.EBcdDivByZero.DivByZeroMeta Prototype;
			/// <summary>
			/// Returns a new exception as object; a caller must cast it or throw it as Exception.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance()
			{
				var instance = new global::Borland.Vcl.EBcdDivByZero();
				return instance;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance(string message)
			{
				var instance = new global::Borland.Vcl.EBcdDivByZero(message);
				return instance;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance(string message, global::System.Exception innerException)
			{
				var instance = new global::Borland.Vcl.EBcdDivByZero(message, innerException);
				return instance;
			}

		};

	} // EBcdDivByZero

}

#pragma warning restore 1574, 1584, 1591

namespace Borland.Vcl
{

	#region EBcdException
	/// <summary>
	/// EBcdException
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.FMTBcd")] public class EBcdException : global::System.Exception
	{
		/// <summary>
		/// Static factory that takes the meta object as Self and passes the message and format
		/// arguments to ExceptionHelper.CreateFmt, which builds and returns the exception.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static global::System.Exception CreateFmt(global::Borland.Vcl.EBcdException.ExceptionMeta Self, string Msg, params object[] Args)  => ExceptionHelper.CreateFmt(Self, Msg, Args);

		/// <summary>
		/// Adds an integer help context to the message; the value is passed through to
		/// ExceptionHelper.CreateHelp unchanged.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static global::System.Exception CreateHelp(global::Borland.Vcl.EBcdException.ExceptionMeta Self, string Msg, int AHelpContext)  => ExceptionHelper.CreateHelp(Self, Msg, AHelpContext);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static global::System.Exception CreateFmtHelp(global::Borland.Vcl.EBcdException.ExceptionMeta Self, string Msg, object[] Args, int AHelpContext)  => ExceptionHelper.CreateFmtHelp(Self, Msg, Args, AHelpContext);

		/// <summary>
		/// Takes a single message string with no format arguments and forwards it to
		/// ExceptionHelper.CreateRes.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static global::System.Exception CreateRes(global::Borland.Vcl.EBcdException.ExceptionMeta Self, string Msg)  => ExceptionHelper.CreateRes(Self, Msg);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static global::System.Exception CreateResFmt(global::Borland.Vcl.EBcdException.ExceptionMeta Self, string Msg, params object[] Args)  => ExceptionHelper.CreateResFmt(Self, Msg, Args);

		/// <summary>
		/// Instance Free for an exception object, forwarded to TObjectHelper.Free like
		/// DestroyInstance in ValueHolder.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Free()  => global::Borland.Delphi.TObjectHelper.Free(this);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [return:global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))] public global::Borland.Delphi.ComponentClassType ClassType()  => global::Borland.Delphi.TObjectHelper.ClassType(this);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static string ClassName(global::Borland.Vcl.EBcdException.ExceptionMeta Self)  => global::Borland.Delphi.TObjectHelper.ClassName(Self);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static bool ClassNameIs(global::Borland.Vcl.EBcdException.ExceptionMeta Self, string Name)  => global::Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] [return:global::Borland.Delphi.TAliasType(typeof(global::Borland.Delphi.ComponentClassType))] public static global::Borland.Delphi.ComponentClassType ClassParent(global::Borland.Vcl.EBcdException.ExceptionMeta Self)  => global::Borland.Delphi.TObjectHelper.ClassParent(Self);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static global::System.Type ClassInfo(global::Borland.Vcl.EBcdException.ExceptionMeta Self)  => global::Borland.Delphi.TObjectHelper.ClassInfo(Self);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static bool InheritsFrom(global::Borland.Vcl.EBcdException.ExceptionMeta Self, global::Borland.Delphi.ComponentClassType AClass)  => global::Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static global::System.Reflection.MemberInfo MethodAddress(global::Borland.Vcl.EBcdException.ExceptionMeta Self, string AName)  => global::Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [global::Borland.Delphi.TMethodAttribute(4)] public static string MethodName(global::Borland.Vcl.EBcdException.ExceptionMeta Self, global::System.Reflection.MemberInfo ACode)  => global::Borland.Delphi.TObjectHelper.MethodName(Self, ACode);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public object FieldAddress(string AName)  => global::Borland.Delphi.TObjectHelper.FieldAddress(this, AName);

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public void Dispatch(ref object Message)  => global::Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// Gives EBcdException and, through inheritance, EBcdOverflowException the same unit
		/// start-up before first use.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static EBcdException()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.FMTBcd).TypeHandle);
		}

		/// <summary>
		/// With no message, the text is the System.Exception default.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EBcdException()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EBcdException(string message) : base(message)
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EBcdException(string message, global::System.Exception innerException) : base(message, innerException)
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Meta type for EBcdException and the base of OverflowMeta; its CreateInstance methods are
		/// virtual so a reference typed as ExceptionMeta can produce the derived exception.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)] [global::System.CLSCompliant(false)] public class ExceptionMeta : global::Borland.Delphi.ComponentClassType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public ExceptionMeta()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				// Runs first even when an OverflowMeta is built, because a base constructor body
				// runs before the derived one; OverflowMeta then overwrites this value.
				this.FInstanceTypeHandle = typeof(global::Borland.Vcl.EBcdException).TypeHandle;
			}

			/// <summary>
			/// Must have set Prototype before any OverflowMeta constructor body reads it; building
			/// an OverflowMeta first runs this base constructor, which forces this static
			/// constructor.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static ExceptionMeta()
			{
				#pragma warning disable 162
				global::Bootstrap.RuntimeInitializer.Initialize();
				#pragma warning restore 162
				// This shared instance is the one OverflowMeta stores as its class parent.
				global::Borland.Vcl.EBcdException.ExceptionMeta.Prototype = new global::Borland.Vcl.EBcdException.ExceptionMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.EBcdException).TypeHandle);
			}

			public static global::Borland.Vcl.EBcdException.ExceptionMeta Prototype;
			/// <summary>
			/// Each overload matches one EBcdException constructor one to one.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance()
			{
				var instance = new global::Borland.Vcl.EBcdException();
				return instance;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance(string message)
			{
				var instance = new global::Borland.Vcl.EBcdException(message);
				return instance;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public virtual object CreateInstance(string message, global::System.Exception innerException)
			{
				var instance = new global::Borland.Vcl.EBcdException(message, innerException);
				return instance;
			}

		};

	}
	#endregion


}
namespace DelimiterChars
{
	/// <summary>
	/// Pack=1 and Size=1 make the struct one byte wide; it has no instance fields, and its static
	/// Separator is not part of that layout.
	/// </summary>
	[global::System.Runtime.InteropServices.StructLayout(global::System.Runtime.InteropServices.LayoutKind.Sequential, Pack=1, Size=1)] internal struct Delimiters2
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static Delimiters2()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.FMTBcd).TypeHandle);
			// Set only after FMTBcd's static constructor has run; before this line Separator holds
			// the default char zero.
			Separator = ';';
		}

		/// <summary>
		/// Static readonly, so it can be assigned only in the static constructor above and stays a
		/// semicolon afterwards.
		/// </summary>
		internal static readonly char Separator;
	}
}

namespace Borland.Vcl
{

	#region EBcdOverflowException
	/// <summary>
	/// EBcdOverflowException
	/// </summary>
	[global::Borland.Delphi.TUnitName(@"Borland.Vcl.FMTBcd")] public class EBcdOverflowException : global::Borland.Vcl.EBcdException
	{
		/// <summary>
		/// Runs in addition to EBcdException's static constructor, which the base constructor call
		/// triggers when the first instance is built.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static EBcdOverflowException()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.FMTBcd).TypeHandle);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EBcdOverflowException()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EBcdOverflowException(string message) : base(message)
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public EBcdOverflowException(string message, global::System.Exception innerException) : base(message, innerException)
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>
		/// Derives from ExceptionMeta, so any place that takes an ExceptionMeta can be given an
		/// OverflowMeta and its CreateInstance calls will build EBcdOverflowException.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)] [global::System.CLSCompliant(false)] public class OverflowMeta : global::Borland.Vcl.EBcdException.ExceptionMeta
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public OverflowMeta()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				// Overwrites the type handle that the ExceptionMeta constructor set a moment
				// earlier; with the order reversed, this meta object would report EBcdException.
				this.FInstanceTypeHandle = typeof(global::Borland.Vcl.EBcdOverflowException).TypeHandle;
				// Links to the base exception's shared meta object as parent; it is read after the
				// base constructor has run, so it is already set.
				this.FClassParent = global::Borland.Vcl.EBcdException.ExceptionMeta.Prototype;
			}

			/// <summary>
			/// Order inside: build Prototype2, which runs both meta constructors, then force
			/// EBcdOverflowException's static constructor and so the whole FMTBcd chain.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static OverflowMeta()
			{
				#pragma warning disable 162
				global::Bootstrap.RuntimeInitializer.Initialize();
				#pragma warning restore 162
				// Stored in Prototype2, apart from the inherited Prototype, which keeps pointing
				// at the ExceptionMeta instance.
				global::Borland.Vcl.EBcdOverflowException.OverflowMeta.Prototype2 = new global::Borland.Vcl.EBcdOverflowException.OverflowMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.EBcdOverflowException).TypeHandle);
			}

			/// <summary>
			/// Shared OverflowMeta instance; reading OverflowMeta.Prototype instead returns the
			/// base type's object, not this one.
			/// </summary>
			public static global::Borland.Vcl.EBcdOverflowException.OverflowMeta Prototype2;
			/// <summary>
			/// Overrides the base factory, so a call through an ExceptionMeta reference that holds
			/// an OverflowMeta returns EBcdOverflowException, which still counts as an
			/// EBcdException.
			/// </summary>
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override object CreateInstance()
			{
				var instance = new global::Borland.Vcl.EBcdOverflowException();
				return instance;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override object CreateInstance(string message)
			{
				var instance = new global::Borland.Vcl.EBcdOverflowException(message);
				return instance;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override object CreateInstance(string message, global::System.Exception innerException)
			{
				var instance = new global::Borland.Vcl.EBcdOverflowException(message, innerException);
				return instance;
			}

		};

	}
	#endregion

}
