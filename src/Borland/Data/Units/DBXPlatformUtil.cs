namespace Borland.Data.Units
{
	/// <summary>  Implements some useful routines for .NET/C# programming.</summary>
	public sealed class DBXPlatformUtil
	{
	
		/// <summary>
		/// The value is a resource key rather than message text. It is resolved to the message
		/// elsewhere.
		/// </summary>
		[global::Borland.Delphi.TResourceKeyStringAttribute()]
		public const string SIllegalArgument = "Borland.Data.DBXPlatformUtil:SIllegalArgument";
	
		[global::Borland.Delphi.TResourceKeyStringAttribute()]
		public const string SUnsupportedOperation = "Borland.Data.DBXPlatformUtil:SUnsupportedOperation";
	
		/// <summary>  Implements inc() function</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int Incr(ref int Arg)
		{
			// Increments the caller's variable in place and returns the new value. Unchecked
			// arithmetic wraps int.MaxValue to int.MinValue.
			Arg++;
			return Arg;
		}
	
		/// <summary>  Implements dec() function</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int Decr(ref int Arg)
		{
			Arg--;
			return Arg;
		}
	
		/// <summary>  Implements inc() after satement in a loop.</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int IncrAfter(ref int Arg)
		{
			// Returns the value from before the increment. For example, with Arg = 5 the call
			// returns 5 and leaves Arg at 6.
			int __result = Arg;
			Arg++;
			return __result;
		}
	
		/// <summary>  Implements dec() after statement in a loop.</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int DecrAfter(ref int Arg)
		{
			// Returns the value from before the decrement. For example, with Arg = 5 the call
			// returns 5 and leaves Arg at 4.
			int __result = Arg;
			Arg--;
			return __result;
		}
	
		/// <summary>  Implements C conditional</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string C_Conditional([global::System.Runtime.InteropServices.InAttribute()] bool Condition, [global::System.Runtime.InteropServices.InAttribute()] string TruePart, [global::System.Runtime.InteropServices.InAttribute()] string FalsePart)
		{	string __result = default(string);
			if (Condition)
			{
				__result = TruePart;
			}
			else
			{
				__result = FalsePart;
			}
			return __result;
		}
	
		/// <summary>  Implements comparison of Timestamps</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int CompareTimeStamp([global::System.Runtime.InteropServices.InAttribute()] global::Borland.Vcl.TSQLTimeStamp ATimeStamp, [global::System.Runtime.InteropServices.InAttribute()] global::Borland.Vcl.TSQLTimeStamp BTimeStamp)
		{
			// Fields are compared from most to least significant, and the first non-zero
			// difference decides the result. Only the sign is meaningful. For example, 2020-01-01
			// against 2019-12-31 returns 1.
			int i = default(int);
			i = ATimeStamp.Year - BTimeStamp.Year;
			if (i == 0)
			{
				i = ATimeStamp.Month - BTimeStamp.Month;
			}
			if (i == 0)
			{
				i = ATimeStamp.Day - BTimeStamp.Day;
			}
			if (i == 0)
			{
				i = ATimeStamp.Hour - BTimeStamp.Hour;
			}
			if (i == 0)
			{
				i = ATimeStamp.Minute - BTimeStamp.Minute;
			}
			if (i == 0)
			{
				i = ATimeStamp.Second - BTimeStamp.Second;
			}
			if (i == 0)
			{
				// Fractions is reached only when every field through Second is equal.
				i = (int)(ATimeStamp.Fractions - BTimeStamp.Fractions);
			}
			return i;
		}
	
		/// <summary>  Compares .NET objects</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ObjectEquals([global::System.Runtime.InteropServices.InAttribute()] object Obj1, [global::System.Runtime.InteropServices.InAttribute()] object Obj2)
		{
			// Dispatches to Obj1's Equals, so a null Obj1 throws NullReferenceException. A null
			// Obj2 is handed to that Equals.
			return Obj1.Equals(Obj2);
		}
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void FreeObjectArray(object ArrayObject)
		{
		}
	
		/// <summary>  Returns index of a character within a string or -1 if not found</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int StringIndexOf([global::System.Runtime.InteropServices.InAttribute()] string Str, [global::System.Runtime.InteropServices.InAttribute()] char Ch)
		{
			// An ordinal character search. It returns -1 when Ch is absent, and a null Str throws.
			return Str.IndexOf(Ch);
		}
	
		/// <summary>  Returns index of a string within a string or -1 if not found</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int StringIndexOf([global::System.Runtime.InteropServices.InAttribute()] string Str, [global::System.Runtime.InteropServices.InAttribute()] string Part)
		{
			// String.IndexOf(string) on .NET Framework compares with the current culture, so
			// results can differ from an ordinal search. An empty Part returns 0.
			return Str.IndexOf(Part);
		}
	
		/// <summary>  Returns index of a string within a string or -1 if not found</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int StringIndexOf([global::System.Runtime.InteropServices.InAttribute()] string Str, [global::System.Runtime.InteropServices.InAttribute()] string Part, int FromIndex)
		{
			// FromIndex must lie between 0 and Str.Length, or ArgumentOutOfRangeException is
			// thrown.
			return Str.IndexOf(Part, FromIndex);
		}
	
		/// <summary>  Returns index of a string within a string or -1 if not found</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int StringLastIndexOf([global::System.Runtime.InteropServices.InAttribute()] string Str, [global::System.Runtime.InteropServices.InAttribute()] string Part)
		{
			// Culture-sensitive, like the overload above. It returns the start of the last match,
			// or -1.
			return Str.LastIndexOf(Part);
		}
	
		/// <summary>  Checks if string start with string.</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool StringStartsWith([global::System.Runtime.InteropServices.InAttribute()] string Str, [global::System.Runtime.InteropServices.InAttribute()] string Part)
		{
			// Culture-sensitive on .NET Framework. An empty Part always yields true.
			return Str.StartsWith(Part);
		}
	
		/// <summary>  Checks if string ends with string.</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool StringEndsWith([global::System.Runtime.InteropServices.InAttribute()] string Str, [global::System.Runtime.InteropServices.InAttribute()] string Part)
		{
			return Str.EndsWith(Part);
		}
	
		/// <summary>  Checks if string is nil.</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool StringIsNil([global::System.Runtime.InteropServices.InAttribute()] string Str)
		{
			return Str == null;
		}
	
		/// <summary>  Checks if character is a valid identifier character</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool IsIdentifierStart([global::System.Runtime.InteropServices.InAttribute()] char Ch)
		{
			bool b = default(bool);
			// Digits are rejected here, so an identifier cannot begin with 0-9. '$' and '_' are
			// accepted in addition to letters.
			if (!char.IsLetter(Ch) && Ch != '$' && Ch != '_')
			{
				b = false;
			}
			else
			{
				b = true;
			}
			return b;
		}
	
		/// <summary>  Checks if character is a valid identifier character</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool IsIdentifierPart([global::System.Runtime.InteropServices.InAttribute()] char Ch)
		{
			bool b = default(bool);
			// Same set as IsIdentifierStart, with digits added for positions after the first.
			if (!char.IsLetterOrDigit(Ch) && Ch != '$' && Ch != '_')
			{
				b = false;
			}
			else
			{
				b = true;
			}
			return b;
		}
	
		/// <summary>  Obtains substring from StringBuffer</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string SubString(global::System.Text.StringBuilder Buffer, int Index)
		{
			// Copies the whole buffer before taking the tail. An Index equal to the length gives
			// an empty string, and a larger one throws.
			return Buffer.ToString().Substring(Index);
		}
	
		/// <summary>  Formats exception message.</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string FormatMessage([global::System.Runtime.InteropServices.InAttribute()] string FormatString, [global::System.Runtime.InteropServices.InAttribute()] string[] Parameters)
		{
			// A null Parameters becomes an empty argument list. In that case any placeholder in
			// FormatString makes string.Format throw FormatException.
			object[] parameterList = new object[Parameters != null ? Parameters.Length : 0];
			for (int I = 0; I < parameterList.Length; I++)
			{
				// Widens each string into an object so the array matches string.Format's params
				// object[] signature.
				parameterList[I] = Parameters[I];
			}
			return string.Format(FormatString, parameterList);
		}
	
		
		/// <summary>
		/// The runtime runs this once, on first use of DBXPlatformUtil. It ensures the timestamp
		/// and system utility units are ready first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DBXPlatformUtil()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			// Returns at once, because this type's initializer is already running on this thread.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXPlatformUtil).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SqlTimSt).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			InitializeUtil();
		}
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeUtil()
		{
		}
	}
}
