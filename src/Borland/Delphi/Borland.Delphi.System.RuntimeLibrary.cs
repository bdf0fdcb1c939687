using Borland.Delphi;

using System.Collections;
using System.Diagnostics;
using System.Reflection;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Resources;
using System.Security;
using System.Text;
using System.Runtime.InteropServices;
using System.Threading;
using System;
using App.NumberScanning;
namespace Borland.Delphi
{
namespace Units
{
/// <summary>
/// <para>
/// Implements the basic runtime library.
/// </para>
/// </summary>
public sealed class System
{
	public const bool False = false;
	public const bool True = true;
	public const int MaxInt = 2147483647;
	public const int MaxLongint = 2147483647;
	public const double CompilerVersion = 19d;
	public const double RTLVersion = 19d;
	/// <summary>
	/// The value of each resource key names an entry in the assembly's "System" resources, read by
	/// LoadResStringForType; it is not the message text.
	/// </summary>
	[TResourceKeyString]
	public const string SMethodMultiError = "Borland.Delphi.System:SMethodMultiError";
	[TResourceKeyString]
	public const string SMethodInvokeError = "Borland.Delphi.System:SMethodInvokeError";
	[TResourceKeyString]
	public const string SMethodTypeMismatchError = "Borland.Delphi.System:SMethodTypeMismatchError";
	/// <summary>
	/// <para>
	/// Encoding used for ANSI strings.
	/// </para>
	/// </summary>
	public static global::System.Text.Encoding AnsiEncoding;
	/// <summary>
	/// <para>
	/// fmClosed = $D7B0;
	/// fmInput = $D7B1;
	/// fmOutPut = $D7B2;
	/// fmInOut = $D7B3;
	/// </para>
	/// </summary>
	public const ushort fmClosed = 55216;
	/// <summary>
	/// The four modes are consecutive, so a range check from fmInput to fmInOut means open in any
	/// mode.
	/// </summary>
	public const ushort fmInput = 55217;
	public const ushort fmOutput = 55218;
	public const ushort fmInOut = 55219;
	/// <summary>
	/// <para>
	/// tfCRLF = 1;
	/// </para>
	/// </summary>
	public const byte tfCRLF = 1;
	[TResourceKeyString]
	public const string SCurrencyOutOfRangeError = "Borland.Delphi.System:SCurrencyOutOfRangeError";
	[TResourceKeyString]
	public const string SDateOutOfRangeError = "Borland.Delphi.System:SDateOutOfRangeError";
	[TResourceKeyString]
	public const string SDateToStringError = "Borland.Delphi.System:SDateToStringError";
	[TResourceKeyString]
	public const string SStringToDateError = "Borland.Delphi.System:SStringToDateError";
	[TResourceKeyString]
	public const string SObjectToDateError = "Borland.Delphi.System:SObjectToDateError";
	[TResourceKeyString]
	public const string SDateEncodeError = "Borland.Delphi.System:SDateEncodeError";
	[TResourceKeyString]
	public const string STimeEncodeError = "Borland.Delphi.System:STimeEncodeError";
	[TResourceKeyString]
	public const string SDateTimeEncodeError = "Borland.Delphi.System:SDateTimeEncodeError";
	/// <summary>
	/// <para>
	/// Days per month for non-leap year and leap year.
	/// </para>
	/// </summary>
	public static readonly ushort[][] MonthDays;
	/// <summary>
	/// <para>
	/// Hours per day.
	/// </para>
	/// </summary>
	public const byte HoursPerDay = 24;
	/// <summary>
	/// <para>
	/// Minutes per hour.
	/// </para>
	/// </summary>
	public const byte MinsPerHour = 60;
	/// <summary>
	/// <para>
	/// Seconds per minute.
	/// </para>
	/// </summary>
	public const byte SecsPerMin = 60;
	/// <summary>
	/// <para>
	/// Milliseconds per second.
	/// </para>
	/// </summary>
	public const ushort MSecsPerSec = 1000;
	/// <summary>
	/// <para>
	/// Minutes per day.
	/// </para>
	/// </summary>
	public const ushort MinsPerDay = 1440;
	/// <summary>
	/// <para>
	/// Seconds per day.
	/// </para>
	/// </summary>
	public const uint SecsPerDay = 86400u;
	/// <summary>
	/// <para>
	/// Milliseconds per day.
	/// </para>
	/// </summary>
	public const uint MSecsPerDay = 86400000u;
	public const uint DateDelta = 693594u;
	/// <summary>
	/// <para>
	/// (1\1\1 00:00:00.000)
	/// </para>
	/// </summary>
	public const double MinDateTimeAsDouble = -657434;
	/// <summary>
	/// <para>
	/// (31\12\9999 23:59:59.999)
	/// </para>
	/// </summary>
	public const double MaxDateTimeAsDouble = 2958465.99999;
	[TResourceKeyString]
	public const string SDivByZero = "Borland.Delphi.System:SDivByZero";
	[TResourceKeyString]
	public const string SRangeError = "Borland.Delphi.System:SRangeError";
	[TResourceKeyString]
	public const string SIntOverflow = "Borland.Delphi.System:SIntOverflow";
	[TResourceKeyString]
	public const string SInvalidOp = "Borland.Delphi.System:SInvalidOp";
	[TResourceKeyString]
	public const string SZeroDivide = "Borland.Delphi.System:SZeroDivide";
	[TResourceKeyString]
	public const string SOverflow = "Borland.Delphi.System:SOverflow";
	[TResourceKeyString]
	public const string SUnderflow = "Borland.Delphi.System:SUnderflow";
	[TResourceKeyString]
	public const string SInvalidFormatString = "Borland.Delphi.System:SInvalidFormatString";
	[TResourceKeyString]
	public const string SInvalidCastString = "Borland.Delphi.System:SInvalidCastString";
	public static int RandSeed = 0;
	[TResourceKeyString]
	public const string SInvalidCast = "Borland.Delphi.System:SInvalidCast";
	/// <summary>
	/// <para>
	/// Carriage return followed by a line feed character.
	/// </para>
	/// </summary>
	public const string sLineBreak = "\r\n";
	[TResourceKeyString]
	public const string sFileNotOpenForInput = "Borland.Delphi.System:sFileNotOpenForInput";
	[TResourceKeyString]
	public const string sFileNotOpenForOutput = "Borland.Delphi.System:sFileNotOpenForOutput";
	[TResourceKeyString]
	public const string sRuntimeError = "Borland.Delphi.System:sRuntimeError";
	[TResourceKeyString]
	public const string sRuntimeErrorCode = "Borland.Delphi.System:sRuntimeErrorCode";
	[TResourceKeyString]
	public const string SFileNotFound = "Borland.Delphi.System:SFileNotFound";
	[TResourceKeyString]
	public const string SInvalidFilename = "Borland.Delphi.System:SInvalidFilename";
	[TResourceKeyString]
	public const string STooManyOpenFiles = "Borland.Delphi.System:STooManyOpenFiles";
	[TResourceKeyString]
	public const string SAccessDenied = "Borland.Delphi.System:SAccessDenied";
	[TResourceKeyString]
	public const string SEndOfFile = "Borland.Delphi.System:SEndOfFile";
	[TResourceKeyString]
	public const string SDiskFull = "Borland.Delphi.System:SDiskFull";
	[TResourceKeyString]
	public const string SInvalidInput = "Borland.Delphi.System:SInvalidInput";
	public const bool SimpleFinalizer = false;
	public static object SystemSupportObject;
	/// <summary>
	/// Thread-static, so each thread sees only the exception it stored.
	/// </summary>
	[ThreadStatic]
	public static object ExceptionObject;
	public static bool IsConsole;
	public static TVCLFreeNotify VCLFreeNotify;
	public static TVCLGetClassName VCLGetClassName;
	public static TVCLInitLocaleOverride VCLInitLocaleOverride;
	public static bool TraditionalClassNames;
	[TResourceKeyString]
	public const string SClassDelegatorNotFound = "Borland.Delphi.System:SClassDelegatorNotFound";
	[TResourceKeyString]
	public const string SClassDelegatorMetaNil = "Borland.Delphi.System:SClassDelegatorMetaNil";
	[TResourceKeyString]
	public const string SClassDelegatorMetaMismatch = "Borland.Delphi.System:SClassDelegatorMetaMismatch";
	public static IProxySystemSupport ProxySystemSupport;
	/// <summary>
	/// Keyed by Assembly, and replaced as a whole whenever an entry is added rather than changed in
	/// place.
	/// </summary>
	internal static Hashtable ResourceManagers;
	[TResourceKeyString]
	public const string SAssertionFailed = "Borland.Delphi.System:SAssertionFailed";
	internal static Thread MainThreadRef;
	internal static int LastAppliedSeed;
	internal static global::System.Random RandomGenerator;
	/// <summary>
	/// Thread-static: each thread has its own pending IO error, set by SetInOutRes and read and
	/// cleared by IOResult.
	/// </summary>
	[ThreadStatic]
	internal static int InOutResult;
	/// <summary>
	/// Keyed by RuntimeTypeHandle; like ResourceManagers, it is replaced by a copy on every
	/// addition.
	/// </summary>
	internal static Hashtable ClassDelegators;
	internal static Hashtable ClassHelperCache;
	internal static _FinalizeHandler FinalizeHandlers;
	/// <summary>
	/// <para>
	/// Initializes system-specific stuff.
	/// </para>
	/// </summary>
	static System()
	{
		// Row 0 is a common year and row 1 a leap year, so a 0/1 leap flag can index the table
		// directly.
		MonthDays = new ushort[][]{new ushort[]{31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}, new ushort[]{31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31}};
		RandSeed = 0;
		TraditionalClassNames = false;
		ProxySystemSupport = null;
		// -1 differs from the initial RandSeed of 0, so the first draw creates the generator.
		LastAppliedSeed = -1;
		// The static constructor runs on whichever thread first touches this class, and
		// InitializeSystem records that thread as the main thread.
		InitializeSystem();
	}
	/// <summary>
	/// <para>
	/// The string of the key in the "System" resources; the key itself where the assembly holds
	/// no such resources or no such key.
	/// </para>
	/// </summary>
	internal static string GetResourceOrKey(ResourceManager resMan, string ID)
	{
		string result = null;
		try
		{
		  result = resMan.GetString(ID);
		}
		catch (MissingManifestResourceException)
		{
		}
		return result ?? ID;
	}
	public static string LoadResString(string ID)
	{
		ResourceManager resMan;
		Assembly callAsm;
		Hashtable newTable;
		// The locale hook runs once, before the first table exists, so it applies to every
		// ResourceManager created later.
		if (ResourceManagers == null)
		{
		  if (VCLInitLocaleOverride != null)
		    VCLInitLocaleOverride();
		  ResourceManagers = new Hashtable();
		}
		// Each assembly gets its own ResourceManager over its "System" resources, so keys resolve
		// in the calling assembly.
		callAsm = Assembly.GetCallingAssembly();
		resMan = ResourceManagers[callAsm] as ResourceManager;
		if (resMan == null)
		{
		  resMan = new ResourceManager("System", callAsm);
		  // The table is copied, extended and published with a single reference assignment, so
		  // readers without a lock never see a table being modified.
		  newTable = ResourceManagers.Clone() as Hashtable;
		  // Another thread may have published an entry for the same assembly in the meantime; the
		  // entry already there is kept.
		  if (!(newTable.Contains(callAsm)))
		    newTable.Add(callAsm, resMan);
		  ResourceManagers = newTable;
		}
		return GetResourceOrKey(resMan, ID);
	}
	public static string LoadResStringForType(Type AType, string ID)
	{
		ResourceManager resMan;
		Assembly callAsm;
		Hashtable newTable;
		if (ResourceManagers == null)
		{
		  if (VCLInitLocaleOverride != null)
		  {
		    try
		    {
		      VCLInitLocaleOverride();
		    }
		    catch (SecurityException E)
		    {
		      ExceptionObject = E;
		      ExceptionObject = null;
		    }
		  }
		  ResourceManagers = new Hashtable();
		}
		// Here the assembly comes from AType, not from the call stack.
		callAsm = AType.Assembly;
		resMan = ResourceManagers[callAsm] as ResourceManager;
		if (resMan == null)
		{
		  resMan = new ResourceManager("System", callAsm);
		  newTable = ResourceManagers.Clone() as Hashtable;
		  if (!(newTable.Contains(callAsm)))
		    newTable.Add(callAsm, resMan);
		  ResourceManagers = newTable;
		}
		return GetResourceOrKey(resMan, ID);
	}
	/// <summary>
	/// <para>
	/// Throws EConvertError exception with specified message.
	/// </para>
	/// </summary>
	public static void ConvertError([In] string ACaption)
	{
		throw new EConvertError(ACaption);
	}
	/// <summary>
	/// <para>
	/// Throws InvalidCastException with specified message.
	/// </para>
	/// </summary>
	public static void InvalidCastError([In] string ACaption)
	{
		throw new global::System.InvalidCastException(ACaption);
	}
	/// <summary>
	/// <para>
	/// Throws OverflowException with specified message.
	/// </para>
	/// </summary>
	public static void OverflowError([In] string ACaption)
	{
		throw new global::System.OverflowException(ACaption);
	}
	/// <summary>
	/// <para>
	/// Returns the exception associated with the current thread.
	/// </para>
	/// </summary>
	public static object ExceptObject()
	{
		return ExceptionObject;
	}
	/// <summary>
	/// <para>
	/// Throws EAssertionFailed exceptions with specified info.
	/// </para>
	/// </summary>
	public static void RaiseAssertionFailed([In] string Message, [In] string Filename, int LineNumber)
	{
		// The resource text receives Message, Filename and LineNumber as format arguments 0, 1 and
		// 2. The raw values are also kept on the exception.
		EAssertionFailed E = new EAssertionFailed(string.Format(LoadResStringForType(typeof(System), SAssertionFailed), Message, Filename, LineNumber));
		E.ShortMessage = Message;
		E.Filename = Filename;
		E.LineNumber = LineNumber;
		throw E;
	}
	/// <summary>
	/// <para>
	/// Returns main thread object.
	/// </para>
	/// </summary>
	public static Thread MainThread()
	{
		// This is the thread recorded by InitializeSystem, which is not necessarily the first
		// thread of the process.
		return MainThreadRef;
	}
	/// <summary>
	/// A new generator is built only when RandSeed differs from the seed last applied. Assigning
	/// the same nonzero seed again does not restart the sequence, while a different value does.
	/// RandSeed 0 means a time-seeded generator.
	/// </summary>
	internal static void EnsureRandomGenerator()
	{
		if (LastAppliedSeed != RandSeed)
		{
		  if (RandSeed == 0)
		    RandomGenerator = new global::System.Random();
		  else
		    RandomGenerator = new global::System.Random(RandSeed);
		  LastAppliedSeed = RandSeed;
		}
	}
	public static void Randomize()
	{
		// Resetting LastAppliedSeed makes the next draw build a fresh time-seeded generator even
		// when RandSeed is already 0.
		LastAppliedSeed = -1;
		RandSeed = 0;
	}
	public static int Random([In] int ARange)
	{
		EnsureRandomGenerator();
		// Next returns 0..ARange-1. ARange 0 yields 0, and a negative range throws
		// ArgumentOutOfRangeException.
		return RandomGenerator.Next(ARange);
	}
	[return: Extended]
	public static double Random()
	{
		EnsureRandomGenerator();
		return RandomGenerator.NextDouble();
	}
	/// <summary>
	/// <para>
	/// Truncates floating-point value to integer value.
	/// </para>
	/// </summary>
	public static long TruncToInt64([In] double AValue)
	{
		// Int has already removed the fraction, so Convert does no rounding here. Values outside
		// the long range, or NaN, make it throw OverflowException.
		return Convert.ToInt64(Int(AValue));
	}
	/// <summary>
	/// <para>
	/// Rounds floating-point value to the nearest integer value; a value halfway between two
	/// integers goes to the even one.
	/// </para>
	/// </summary>
	public static long Round([In] double AValue)
	{
		return Convert.ToInt64(Math.Round(AValue));
	}
	/// <summary>
	/// <para>
	/// Calculates Int of specified value.
	/// </para>
	/// </summary>
	public static double Int([In] double AValue)
	{
		// Rounds toward zero: Int(2.7) is 2 and Int(-2.7) is -2. NaN passes through the Ceiling
		// branch unchanged.
		double result;
		if (AValue > 0)
		  result = Math.Floor(AValue);
		else
		  result = Math.Ceiling(AValue);
		return result;
	}
	/// <summary>
	/// <para>
	/// Calculates Frac of specified value.
	/// </para>
	/// </summary>
	public static double Frac([In] double AValue)
	{
		// The sign of the input is kept: Frac(-2.75) is -0.75. Infinity minus itself gives NaN,
		// which CheckFinite turns into OverflowException.
		return CheckFinite(AValue - Int(AValue));
	}
	/// <summary>
	/// <para>
	/// Calculates Exp(x).
	/// </para>
	/// </summary>
	public static double Exp([In] double AValue)
	{
		return Math.Exp(AValue);
	}
	/// <summary>
	/// <para>
	/// Calculates Ln(x).
	/// </para>
	/// </summary>
	public static double Ln([In] double AValue)
	{
		return Math.Log(AValue);
	}
	/// <summary>
	/// <para>
	/// Calculates Sqrt(x).
	/// </para>
	/// </summary>
	public static double Sqrt([In] double AValue)
	{
		return Math.Sqrt(AValue);
	}
	/// <summary>
	/// <para>
	/// Calculates Sin(x).
	/// </para>
	/// </summary>
	public static double Sin([In] double AValue)
	{
		return Math.Sin(AValue);
	}
	/// <summary>
	/// <para>
	/// Calculates Cos(x).
	/// </para>
	/// </summary>
	public static double Cos([In] double AValue)
	{
		return Math.Cos(AValue);
	}
	/// <summary>
	/// <para>
	/// Calculates ArcTan(x).
	/// </para>
	/// </summary>
	public static double ArcTan([In] double AValue)
	{
		return Math.Atan(AValue);
	}
	/// <summary>
	/// <para>
	/// Converts specified character to uppercase.
	/// </para>
	/// </summary>
	public static char UpCase(char Ch)
	{
		// Char.ToUpper uses the current culture, so results can differ between locales.
		return Char.ToUpper(Ch);
	}
	/// <summary>
	/// <para>
	/// Converts specified character to uppercase.
	/// </para>
	/// </summary>
	public static AnsiChar UpCase(AnsiChar Ch)
	{
		AnsiChar result = Ch;
		// The unsigned subtraction tests 'a'..'z' (97..122) in one compare, because bytes below 97
		// wrap to large values. Bytes 128 and up are never changed, whatever the code page.
		if ((uint)((byte)result - 97) < 26u)
		  result = (AnsiChar)(byte)((byte)result - 32);
		return result;
	}
	/// <summary>
	/// Turns NaN or infinity into OverflowException, so an overflow while building a number raises
	/// an exception instead of passing on.
	/// </summary>
	private static double CheckFinite(double value)
	{
		if (double.IsNaN(value) || double.IsInfinity(value))
		  throw new global::System.OverflowException();
		return value;
	}
	/// <summary>
	/// <para>
	/// Converts a Pascal string to a signed integer value.
	/// </para>
	/// </summary>
	internal static long ParseSignedInteger([In] string s, ref int code, [In] long lowBound, [In] long highBound, int maxDigits)
	{
		// pos is 1-based, as in Pascal strings. On return code is 0 when the whole string was read
		// as a number; otherwise it is the 1-based position of the character that stopped the
		// scan. Null or empty input gives 1, and all spaces give Length + 1.
		int pos = 1;
		int len;
		int digit;
		long value = 0L;
		len = (s != null ? s.Length : 0);
		if (len <= 0)
		  code = pos;
		else
		{
		  // Only leading spaces are skipped; a trailing space makes code nonzero.
		  while (pos <= len && s[pos - 1] == ' ')
		    pos++;
		  if (pos > len)
		    code = pos;
		  else
		  {
		    bool negative = false;
		    if (s[pos - 1] == '-')
		    {
		      negative = true;
		      pos++;
		    }
		    else
		    if (s[pos - 1] == '+')
		      pos++;
		    // anyDigits stays true until a digit is consumed, so a sign or prefix with nothing
		    // after it is still reported through code.
		    bool anyDigits = true;
		    bool isHex = false;
		    if (pos > len)
		      code = pos;
		    else
		    {
		      char first = s[pos - 1];
		      // Hex is accepted after '$', a lone 'X' or 'x', or "0x"/"0X". Example: "$1F" and
		      // "0x1F" both yield 31.
		      if (first == '$' || first == 'X' || first == 'x')
		      {
		        isHex = true;
		        pos++;
		      }
		      else
		      if (first == '0' && pos < len && (s[pos] == 'X' || s[pos] == 'x'))
		      {
		        isHex = true;
		        pos += 2;
		      }
		      if (pos > len)
		        code = pos;
		      else
		      {
		        if (isHex)
		        {
		          int start = pos;
		          while (pos <= len)
		          {
		            char ch = s[pos - 1];
		            if (ch >= '0' && ch <= '9')
		              digit = ch - '0';
		            else if (ch >= 'A' && ch <= 'F')
		              digit = ch - 'A' + 10;
		            else if (ch >= 'a' && ch <= 'f')
		              digit = ch - 'a' + 10;
		            else
		              break;
		            // Hex digits are read as raw bits. Crossing highBound wraps into the negative
		            // range as two's complement. Example for Int8: "$FF" gives 255, which becomes
		            // -128 - (127 - 255) - 1 = -1.
		            value = (value << 4) + digit;
		            if (value > highBound)
		              value = lowBound - (highBound - value) - 1L;
		            if (value < lowBound)
		              value = highBound - (lowBound - value) + 1L;
		            pos++;
		            // maxDigits caps hex digits at the type width. Example for Int8 with "$123":
		            // the scan stops after "12" with value 18 and code 4.
		            if (pos - start >= maxDigits)
		              break;
		            anyDigits = false;
		          }
		        }
		        else
		        {
		          while (pos <= len)
		          {
		            char ch = s[pos - 1];
		            if (ch >= '0' && ch <= '9')
		              digit = ch - '0';
		            else
		              break;
		            long next;
		            // Negative numbers are built downward by subtraction, so the most negative
		            // value of the type is reached without passing the positive limit first.
		            if (negative)
		            {
		              next = value * 10L - digit;
		              // For Int64 a step past the limit wraps the long itself. A result that moves
		              // the wrong way stops the scan before it is stored.
		              if (next > value)
		                break;
		            }
		            else
		            {
		              next = value * 10L + digit;
		              if (next < value)
		                break;
		            }
		            value = next;
		            // In decimal, crossing a bound wraps the value once and ends the scan at that
		            // digit, so code is nonzero. Example for Int8: "200" stops with value -56.
		            if (value > highBound)
		            {
		              value = lowBound - (highBound - value) - 1L;
		              break;
		            }
		            if (value < lowBound)
		            {
		              value = highBound - (lowBound - value) + 1L;
		              break;
		            }
		            pos++;
		            anyDigits = false;
		          }
		          if (value != 0L && negative != (value < 0L))
		            pos--;
		        }
		        if (pos <= len || anyDigits)
		          code = pos;
		        else
		          code = 0;
		      }
		    }
		  }
		}
		return value;
	}
	/// <summary>
	/// <para>
	/// Converts a Pascal string to an unsigned integer value.
	/// </para>
	/// </summary>
	internal static ulong ParseUnsignedInteger([In] string s, ref int code, [In] ulong highBound)
	{
		// This has the same contract as ParseSignedInteger: 1-based pos, and code 0 only on full
		// success. No '-' sign is accepted, so "-5" stops with code 1.
		int pos = 1;
		int len;
		int digit;
		ulong value = 0ul;
		ulong next;
		len = (s != null ? s.Length : 0);
		if (len <= 0)
		  code = pos;
		else
		{
		  while (pos <= len && s[pos - 1] == ' ')
		    pos++;
		  if (pos > len)
		    code = pos;
		  else
		  {
		    if (s[pos - 1] == '+')
		      pos++;
		    bool anyDigits = true;
		    bool isHex = false;
		    if (pos > len)
		      code = pos;
		    else
		    {
		      char first = s[pos - 1];
		      if (first == '$' || first == 'X' || first == 'x')
		      {
		        isHex = true;
		        pos++;
		      }
		      else
		      if (first == '0' && pos < len && (s[pos] == 'X' || s[pos] == 'x'))
		      {
		        isHex = true;
		        pos += 2;
		      }
		      if (pos > len)
		        code = pos;
		      else
		      {
		        if (isHex)
		        {
		          while (pos <= len)
		          {
		            char ch = s[pos - 1];
		            if (ch >= '0' && ch <= '9')
		              digit = ch - '0';
		            else if (ch >= 'A' && ch <= 'F')
		              digit = ch - 'A' + 10;
		            else if (ch >= 'a' && ch <= 'f')
		              digit = ch - 'a' + 10;
		            else
		              break;
		            next = (value << 4) + (ulong)digit;
		            if (value > (UInt64.MaxValue >> 4))
		              break;
		            value = next;
		            if (value > highBound)
		              break;
		            pos++;
		            anyDigits = false;
		          }
		        }
		        else
		        {
		          while (pos <= len)
		          {
		            char ch = s[pos - 1];
		            if (ch >= '0' && ch <= '9')
		              digit = ch - '0';
		            else
		              break;
		            next = value * 10ul + (ulong)digit;
		            if (next < value)
		              break;
		            value = next;
		            // A digit that pushes the value past highBound ends the scan with code
		            // pointing at it. Callers must check code before trusting the value.
		            if (value > highBound)
		              break;
		            pos++;
		            anyDigits = false;
		          }
		        }
		        if (pos <= len || anyDigits)
		          code = pos;
		        else
		          code = 0;
		      }
		    }
		  }
		}
		return value;
	}
	internal static bool ScanFractionDigits(ref Measurement scan, ref int code)
	{
		// Called with scan.Code on the '.'. The fraction digits are gathered as a whole number and
		// scaled once: "12.345" adds 345 / 10^3 to 12. Returns true only when a non-digit follows,
		// so the caller can check for an exponent; "12." ends here with code 0.
		code = 0;
		scan.Code = scan.Code + 1;
		bool result = scan.Code <= scan.Width;
		if (result)
		{
		  scan.Height = scan.Code;
		  scan.Weight = 0d;
		  while (scan.Code <= scan.Width)
		  {
		    char ch = scan.Symbol[scan.Code - 1];
		    if (ch >= '0' && ch <= '9')
		      scan.Kind = ch - '0';
		    else
		    {
		      code = scan.Code;
		      break;
		    }
		    scan.Weight = CheckFinite(scan.Weight * 10d + scan.Kind);
		    scan.Code = scan.Code + 1;
		  }
		  // e counts the fraction digits read, from scan.Height up to the stop position.
		  double e = scan.Code - scan.Height;
		  scan.Tolerance = CheckFinite(scan.Tolerance + scan.Weight / Math.Pow(10d, e));
		  result = scan.Code <= scan.Width;
		}
		return result;
	}
	internal static void ScanExponent(ref Measurement scan, ref int code)
	{
		// Called with scan.Code on the 'E'. Example: in "2E-3" the mantissa 2 is multiplied by
		// 10^-3, giving 0.002. An 'E' or sign at the end of the text sets code to Length + 1.
		code = 0;
		bool exNeg = false;
		scan.Code = scan.Code + 1;
		if (scan.Code > scan.Width)
		{
		  code = scan.Code;
		  return;
		}
		char sign = scan.Symbol[scan.Code - 1];
		if (sign == '+' || sign == '-')
		{
		  exNeg = sign == '-';
		  scan.Code = scan.Code + 1;
		  if (scan.Code > scan.Width)
		  {
		    code = scan.Code;
		    return;
		  }
		}
		scan.Weight = 0d;
		while (scan.Code <= scan.Width)
		{
		  char ch = scan.Symbol[scan.Code - 1];
		  if (ch >= '0' && ch <= '9')
		    scan.Kind = ch - '0';
		  else
		  {
		    code = scan.Code;
		    break;
		  }
		  scan.Weight = CheckFinite(scan.Weight * 10d + scan.Kind);
		  scan.Code = scan.Code + 1;
		}
		if (exNeg)
		  scan.Weight = CheckFinite(0d - scan.Weight);
		// An infinite product, as from "1E400", raises OverflowException through CheckFinite.
		scan.Tolerance = CheckFinite(scan.Tolerance * Math.Pow(10d, scan.Weight));
	}
	internal static double ParseRealValue([In] string s, ref int code)
	{
		// scan.Symbol holds the text, scan.Code the 1-based position, scan.Width its length, and
		// scan.Tolerance the value being built. ScanFractionDigits and ScanExponent continue from
		// the same fields.
		Measurement scan = default(Measurement);
		scan.Symbol = s;
		scan.Code = 1;
		code = 0;
		bool neg = false;
		double res = 0d;
		try
		{
		  scan.Width = scan.Symbol != null ? scan.Symbol.Length : 0;
		  if (scan.Width <= 0)
		  {
		    code = 1;
		    ExceptionObject = null;
		  }
		  else
		  {
		    while (scan.Code <= scan.Width && scan.Symbol[scan.Code - 1] == ' ')
		      scan.Code = scan.Code + 1;
		    if (scan.Code > scan.Width)
		    {
		      code = scan.Code;
		      ExceptionObject = null;
		    }
		    else
		    {
		      char sign = scan.Symbol[scan.Code - 1];
		      if (sign == '+' || sign == '-')
		      {
		        neg = sign == '-';
		        scan.Code = scan.Code + 1;
		      }
		      if (scan.Code > scan.Width)
		      {
		        code = scan.Code;
		        ExceptionObject = null;
		      }
		      else
		      {
		        // The integer part may be empty. For ".5" this loop stops at once, then the
		        // fraction gives 0.5 with code 0.
		        while (scan.Code <= scan.Width)
		        {
		          char ch = scan.Symbol[scan.Code - 1];
		          if (ch >= '0' && ch <= '9')
		            scan.Kind = ch - '0';
		          else
		          {
		            code = scan.Code;
		            break;
		          }
		          scan.Tolerance = CheckFinite(scan.Tolerance * 10d + scan.Kind);
		          scan.Code = scan.Code + 1;
		        }
		        // Only '.' is taken as the decimal point, and no culture is consulted. A stop at
		        // any other character leaves code on it while the value read so far is still
		        // returned. Example: "12x" gives 12 with code 3.
		        if (scan.Code > scan.Width)
		          ExceptionObject = null;
		        else
		        {
		          char next = scan.Symbol[scan.Code - 1];
		          if (next == 'E' || next == 'e')
		            ScanExponent(ref scan, ref code);
		          else
		          if (next == '.' && ScanFractionDigits(ref scan, ref code))
		          {
		            next = scan.Symbol[scan.Code - 1];
		            if (next == 'E' || next == 'e')
		              ScanExponent(ref scan, ref code);
		          }
		        }
		      }
		    }
		  }
		}
		finally
		{
		  if (neg)
		    res = CheckFinite(-scan.Tolerance);
		  else
		    res = scan.Tolerance;
		}
		return res;
	}
	/// <summary>
	/// <para>
	/// Converts a string to a signed 8-bit value.
	/// </para>
	/// </summary>
	public static sbyte ParseInt8([In] string s, ref int code)
	{
		// Hex input wraps into the signed range, and at most 2 hex digits are read. "$FF" gives -1
		// and "$80" gives -128.
		return (sbyte)ParseSignedInteger(s, ref code, -128L, 127L, 2);
	}
	/// <summary>
	/// <para>
	/// Converts a string to an unsigned 8-bit value.
	/// </para>
	/// </summary>
	public static byte ParseByte([In] string s, ref int code)
	{
		// The cast keeps only the low 8 bits, so code must be checked before the value is used.
		return (byte)ParseUnsignedInteger(s, ref code, 255ul);
	}
	/// <summary>
	/// <para>
	/// Converts a string to a signed 16-bit value.
	/// </para>
	/// </summary>
	public static short ParseInt16([In] string s, ref int code)
	{
		// At most 4 hex digits are read; "$FFFF" gives -1.
		return (short)ParseSignedInteger(s, ref code, -32768L, 32767L, 4);
	}
	/// <summary>
	/// <para>
	/// Converts a string to an unsigned 16-bit value.
	/// </para>
	/// </summary>
	public static ushort ParseUInt16([In] string s, ref int code)
	{
		return (ushort)ParseUnsignedInteger(s, ref code, 65535ul);
	}
	/// <summary>
	/// <para>
	/// Converts a string into its int32 value.
	/// </para>
	/// </summary>
	public static int ParseInt32([In] string s, ref int code)
	{
		// At most 8 hex digits are read; "$FFFFFFFF" gives -1.
		return (int)ParseSignedInteger(s, ref code, -2147483648L, 2147483647L, 8);
	}
	/// <summary>
	/// <para>
	/// Converts a string into its uint32 value.
	/// </para>
	/// </summary>
	public static uint ParseUInt32([In] string s, ref int code)
	{
		return (uint)ParseUnsignedInteger(s, ref code, 4294967295ul);
	}
	/// <summary>
	/// <para>
	/// Converts a string into its int64 value.
	/// </para>
	/// </summary>
	public static long ParseInt64([In] string s, ref int code)
	{
		// Sixteen hex digits fill the long directly, so "$FFFFFFFFFFFFFFFF" gives -1 through the
		// shift alone.
		return ParseSignedInteger(s, ref code, Int64.MinValue, Int64.MaxValue, 16);
	}
	/// <summary>
	/// <para>
	/// Converts a string into its uint64 value.
	/// </para>
	/// </summary>
	public static ulong ParseUInt64([In] string s, ref int code)
	{
		return ParseUnsignedInteger(s, ref code, UInt64.MaxValue);
	}
	/// <summary>
	/// <para>
	/// Converts a string into a double value.
	/// </para>
	/// </summary>
	public static double ParseDouble([In] string s, ref int code)
	{
		return ParseRealValue(s, ref code);
	}
	internal static string PadToWidth(string s, int Width)
	{
		string result;
		// CompareStrings treats null like "", so null and empty strings come back unpadded, as
		// does any s when Width is 0 or less.
		if (Width > 0 && CompareStrings(s, null) != 0)
		  result = s.PadLeft(Width);
		else
		  result = s;
		return result;
	}
	public static string FormatFloat(double Val, int Width, int Decimals)
	{
		string result;
		if (Decimals >= 0)
		  result = PadToWidth(string.Format(CultureInfo.InvariantCulture, "{0," + Width.ToString() + ":F" + Decimals.ToString() + "}", new object[] { Val }), Width);
		else
		  result = PadToWidth(Val.ToString("0." + StringOfChar('0', 14) + "E+" + StringOfChar('0', 4), CultureInfo.InvariantCulture), Width);
		return result;
	}
	public static string FormatInt32(int Val, int Width)
	{
		return PadToWidth(Convert.ToString(Val), Width);
	}
	public static string FormatUInt64(ulong Val, int Width)
	{
		return PadToWidth(Convert.ToString(Val), Width);
	}
	public static string FormatInt64(long Val, int Width)
	{
		return PadToWidth(Convert.ToString(Val), Width);
	}
	public static string DoubleToString(double Val)
	{
		// Decimals -1 selects the second branch of FormatFloat, with width 23.
		return FormatFloat(Val, 23, -1);
	}
	public static string IntToString(int Val)
	{
		return FormatInt32(Val, 0);
	}
	public static string UInt64ToString(ulong Val)
	{
		return FormatUInt64(Val, 0);
	}
	public static string Int64ToString(long Val)
	{
		return FormatInt64(Val, 0);
	}
	/// <summary>
	/// <para>
	/// Converts an AnsiString into an array of bytes.
	/// </para>
	/// </summary>
	public static byte[] BytesOf([In] AnsiString Val)
	{
		byte[] result;
		// A copy is returned so writes to it cannot change the AnsiString; null Data gives an
		// empty array, not null.
		if (Val.Data != null)
		{
		  int len = Val.Data.Length;
		  result = new byte[len];
		  Array.Copy(Val.Data, 0, result, 0, len);
		}
		else
		  result = new byte[0];
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a Pascal String to an array of bytes
	/// </para>
	/// </summary>
	public static byte[] BytesOf([In] string Val)
	{
		byte[] result;
		if (Val != null)
		  result = AnsiEncoding.GetBytes(Val);
		else
		  result = new byte[0];
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a character to an array of bytes
	/// </para>
	/// </summary>
	public static byte[] BytesOf([In] char Val)
	{
		return BytesOf(CharToString(Val));
	}
	/// <summary>
	/// <para>
	/// Converts an AnsiChar to an array of bytes
	/// </para>
	/// </summary>
	public static byte[] BytesOf([In] AnsiChar Val)
	{
		byte[] result = new byte[1];
		result[0] = (byte)Val;
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts an array of bytes to Pascal String.
	/// </para>
	/// </summary>
	public static string StringOf([In] params byte[] Bytes)
	{
		string result;
		if (Bytes != null)
		  result = AnsiEncoding.GetString(Bytes, 0, Bytes.Length);
		else
		  result = "";
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a string to an array of bytes using the platform character size.
	/// </para>
	/// </summary>
	public static byte[] PlatformBytesOf([In] string Value)
	{
		byte[] result;
		if (Value != null)
		{
		  // SystemDefaultCharSize is 1 on ANSI platforms and 2 on Unicode ones, choosing between
		  // ANSI and UTF-16LE bytes.
		  if (Marshal.SystemDefaultCharSize == 1)
		    result = AnsiEncoding.GetBytes(Value);
		  else
		    result = global::System.Text.Encoding.Unicode.GetBytes(Value);
		}
		else
		  result = new byte[0];
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a byte array to string using the platform character size.
	/// </para>
	/// </summary>
	public static string PlatformStringOf([In] byte[] Value)
	{
		string result;
		if (Value != null)
		{
		  if (Marshal.SystemDefaultCharSize == 1)
		    result = AnsiEncoding.GetString(Value, 0, Value.Length);
		  else
		    result = global::System.Text.Encoding.Unicode.GetString(Value, 0, Value.Length);
		}
		else
		  result = "";
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a Unicode byte array to string.
	/// </para>
	/// </summary>
	public static string WideStringOf([In] byte[] Value)
	{
		string result;
		if (Value != null)
		  result = global::System.Text.Encoding.Unicode.GetString(Value, 0, Value.Length);
		else
		  result = "";
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a string to an array of Unicode bytes.
	/// </para>
	/// </summary>
	public static byte[] WideBytesOf([In] string Value)
	{
		byte[] result;
		if (Value != null)
		  result = global::System.Text.Encoding.Unicode.GetBytes(Value);
		else
		  result = new byte[0];
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a double into an extended value stored as an array of 10 bytes.
	/// </para>
	/// </summary>
	public static byte[] DoubleToExtendedAsBytes([In] double Value)
	{
		// Extended layout produced here: bytes 0..7 hold a 64-bit significand whose top bit is the
		// explicit integer bit, and bytes 8..9 hold a 15-bit exponent biased by 16383, with the
		// sign in bit 7 of byte 9. Example: 1.0 becomes 00 00 00 00 00 00 00 80 FF 3F.
		long lValue;
		int exp, sign, explicitBit;
		// The indices below read the double as BitConverter lays it out on a little-endian host,
		// with the sign and high exponent bits in byte 7.
		byte[] bDbl = BitConverter.GetBytes(Value);
		sign = bDbl[7] & 0x80;
		exp = ((bDbl[7] & 0x7F) << 4) | ((bDbl[6] & 0xF0) >> 4);
		explicitBit = 0x80;
		lValue = ((long)(bDbl[6] & 0x0F) << 48) | ((long)bDbl[5] << 40) | ((long)bDbl[4] << 32) | ((long)bDbl[3] << 24) | ((long)bDbl[2] << 16) | ((long)bDbl[1] << 8) | bDbl[0];
		// Shifting the 52 fraction bits left by 11 puts their top bit at bit 62, directly under
		// the explicit integer bit at bit 63.
		lValue <<= 11;
		if (exp == 0x7FF)
		{
		  // Infinity and NaN keep their fraction bits; only the exponent is widened to all ones.
		  exp = 0x7FFF;
		}
		else if (exp == 0 && lValue == 0)
		{
		  // Zero of either sign has no integer bit; the sign is still written below.
		  explicitBit = 0;
		}
		else
		{
		  if (exp == 0)
		  {
		    // A subnormal double has no implicit leading one. This shift and the loop move the
		    // highest set fraction bit up to bit 63, lowering the exponent once per extra step, so
		    // the result is normalized.
		    lValue <<= 1;
		    while (lValue > 0)
		    {
		      exp--;
		      lValue <<= 1;
		    }
		    // Bit 63 is cleared here because the explicit bit is ORed back in from explicitBit
		    // when byte 7 is written.
		    lValue &= Int64.MaxValue;
		  }
		  // 0x3C00 is 16383 - 1023, the difference between the extended and double exponent
		  // biases. Example: 1.0 has exponent 0x3FF, which becomes 0x3FFF.
		  exp += 0x3C00;
		}
		byte[] result = new byte[10];
		BitConverter.GetBytes(lValue).CopyTo(result, 0);
		// sign is 0x80 or 0, so it lands on the top bit of byte 9, above the high seven exponent
		// bits.
		result[9] = (byte)((sign | (exp >> 8)) & 0xFF);
		result[8] = (byte)(exp & 0xFF);
		result[7] = (byte)(explicitBit | result[7]);
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts array of 10 bytes (interpreted as extended type) into a double value.
	/// </para>
	/// </summary>
	public static double ExtendedAsBytesToDouble([In] byte[] Bytes)
	{
		// Fewer than 10 bytes, including null, is rejected before any byte is read; bytes past
		// index 9 are ignored.
		if ((Bytes != null ? Bytes.Length : 0) < 10)
		{
		  throw new ArgumentException();
		}
		int exp;
		int sign, explicitFrac;
		long lValue;
		sign = Bytes[9] & 0x80;
		exp = ((Bytes[9] & 0x7F) << 8) | Bytes[8];
		explicitFrac = (Bytes[7] & 0x80) >> 7;
		// The explicit bit is masked off, so lValue carries only the 63 fraction bits.
		lValue = ((long)(Bytes[7] & 0x7F) << 56) | ((long)Bytes[6] << 48) | ((long)Bytes[5] << 40) | ((long)Bytes[4] << 32) | ((long)Bytes[3] << 24) | ((long)Bytes[2] << 16) | ((long)Bytes[1] << 8) | Bytes[0];
		double result;
		if (exp == 0)
		{
		  // A zero exponent always yields 0, whatever the sign and fraction bits.
		  result = 0;
		}
		else
		{
		  if (explicitFrac == 0)
		  {
		    // A nonzero exponent without the explicit integer bit is an unnormal encoding, which
		    // this conversion rejects.
		    throw new NotSupportedException();
		  }
		  if (exp == 0x7FFF)
		  {
		    // With the integer bit excluded, any set fraction bit means NaN and all clear means
		    // infinity.
		    if (lValue != 0)
		      result = Double.NaN;
		    else
		    if (sign == 0)
		      result = Double.PositiveInfinity;
		    else
		      result = Double.NegativeInfinity;
		  }
		  else
		  {
		    // Dropping the low 11 bits keeps the top 52 fraction bits; the dropped bits are
		    // truncated, not rounded.
		    lValue >>= 11;
		    // Undoes the bias difference. Example: 0x3FFF becomes 0x3FF for 1.0.
		    exp -= 0x3C00;
		    if (exp >= 0x7FF)
		    {
		      // An exponent of 0x7FF or above cannot be encoded as a finite double.
		      throw new global::System.OverflowException();
		    }
		    else
		    if (exp < -51)
		    {
		      // Below -51 the shift by 1 - exp would be at least 53 places, moving even the
		      // restored leading bit out of the field, so the value is 0.
		      result = 0;
		    }
		    else
		    {
		      if (exp < 0)
		      {
		        // For a negative exponent the leading one is restored at bit 52 and shifted into
		        // the fraction to form a subnormal. Example: exp -1 shifts by 2.
		        lValue = (lValue | (1L << 52)) >> (1 - exp);
		        exp = 0;
		      }
		      // sign is 0x80, so shifting it by 56 places it on bit 63.
		      result = BitConverter.Int64BitsToDouble((long)sign << 56 | (long)exp << 52 | lValue);
		    }
		  }
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Returns the command line used to run the application.
	/// </para>
	/// </summary>
	public static string CmdLine()
	{
		return Environment.CommandLine;
	}
	/// <summary>
	/// <para>
	/// Returns the number of parameters passed to the application.
	/// </para>
	/// </summary>
	public static int ParamCount()
	{
		string[] args = Environment.GetCommandLineArgs();
		// The first element of GetCommandLineArgs is the program itself, so it is not counted.
		return (args != null ? args.Length : 0) - 1;
	}
	/// <summary>
	/// <para>
	/// Returns specific parameter of command-line.
	/// </para>
	/// </summary>
	public static string ParamStr(int Index)
	{
		string result;
		Assembly asm;
		if (Index == 0)
		{
		  asm = Assembly.GetEntryAssembly();
		  // Without a managed entry assembly, for example when hosted by native code, the main
		  // module's file name is used.
		  if ((object)(asm) != null) result = asm.Location; else result = Process.GetCurrentProcess().MainModule.FileName;
		}
		else
		{
		  string[] args = Environment.GetCommandLineArgs();
		  if (Index > (args != null ? args.Length : 0) - 1)
		    result = "";
		  else
		    result = args[Index];
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Opens a text file in the specified mode.
	/// </para>
	/// </summary>
	internal static int OpenFile(Text t, ushort AMode)
	{
		int result;
		// A Text whose Mode lies outside fmClosed..fmInOut was never set up by AssignFile, so the
		// open fails with 102.
		if ((t.Mode < fmClosed) || (t.Mode > fmInOut))
		  result = 102;
		else
		{
		  // An open file is closed first, so reopening in another mode starts from a closed file.
		  if (t.Mode != fmClosed)
		    CloseFile(t);
		  if (t.Factory == null)
		  {
		    // The device factory is created on the first open and reused afterwards.
		    t.Factory = new Devices.TextDeviceFactory();
		  }
		  result = t.Factory.Open(t, AMode);
		}
		// Failures are reported through InOutResult rather than thrown; CheckInOutResult or
		// IOResult reads them.
		if (result != 0)
		{
		  SetInOutRes(result);
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Opens specified text file for reading and writing.
	/// </para>
	/// </summary>
	public static void OpenInOut(Text t)
	{
		OpenFile(t, fmInOut);
	}
	/// <summary>
	/// <para>
	/// Assigns file for specified text file.
	/// </para>
	/// </summary>
	public static void AssignFile(ref Text t, [In] string Filename)
	{
		if (t == null)
		  t = new Text();
		t.Mode = fmClosed;
		t.Filename = Filename;
	}
	/// <summary>
	/// <para>
	/// Closes the specified text file.
	/// </para>
	/// </summary>
	public static void CloseFile(Text t)
	{
		// Closing a Text that is not open records 103 rather than throwing.
		if ((t.Mode >= fmInput) && (t.Mode <= fmInOut))
		{
		  int r = t.Factory.Close(t);
		  if (r != 0)
		    SetInOutRes(r);
		}
		else
		  SetInOutRes(103);
	}
	/// <summary>
	/// <para>
	/// Throws the exception matching the pending IO error result.
	/// </para>
	/// </summary>
	public static void CheckInOutResult()
	{
		// IOResult clears the pending code first, so each error is thrown once. Codes without
		// their own exception type, such as 102 and 103, become ERuntimeError.
		int v = IOResult();
		switch (v)
		{
		  case 0:
		    break;
		  case 2:
		    throw new EFileNotFound(LoadResStringForType(typeof(System), SFileNotFound));
		  case 3:
		    throw new EInvalidFilename(LoadResStringForType(typeof(System), SInvalidFilename));
		  case 4:
		    throw new ETooManyOpenFiles(LoadResStringForType(typeof(System), STooManyOpenFiles));
		  case 5:
		    throw new EAccessDenied(LoadResStringForType(typeof(System), SAccessDenied));
		  case 100:
		    throw new EEndOfFile(LoadResStringForType(typeof(System), SEndOfFile));
		  case 101:
		    throw new EDiskFull(LoadResStringForType(typeof(System), SDiskFull));
		  case 104:
		    throw new EFileNotOpenForInput(LoadResStringForType(typeof(System), sFileNotOpenForInput));
		  case 105:
		    throw new EFileNotOpenForOutput(LoadResStringForType(typeof(System), sFileNotOpenForOutput));
		  case 106:
		    throw new EInvalidInput(LoadResStringForType(typeof(System), SInvalidInput));
		  default:
		    throw new ERuntimeError(string.Format(LoadResStringForType(typeof(System), sRuntimeErrorCode), v));
		}
	}
	/// <summary>
	/// <para>
	/// Erases specified text file.
	/// </para>
	/// </summary>
	public static void Erase(ref Text t)
	{
		// Only a closed file or one open for input may be erased; other modes record 102.
		if ((t.Mode < fmClosed) || (t.Mode > fmInput))
		  SetInOutRes(102);
		else
		try
		{
		  FileInfo fileForDeleting = new FileInfo(t.Filename);
		  // FileInfo.Delete does nothing when the file does not exist, so a missing file records
		  // no error.
		  fileForDeleting.Delete();
		}
		catch (global::System.Exception E)
		{
		   ExceptionObject = E;
		   // Any failure to delete is recorded as 5, which CheckInOutResult maps to EAccessDenied.
		   SetInOutRes(5);
		   ExceptionObject = null;
		}
	}
	/// <summary>
	/// <para>
	/// Opens specified file in read mode.
	/// </para>
	/// </summary>
	public static void ResetFile(Text t)
	{
		OpenFile(t, fmInput);
	}
	/// <summary>
	/// <para>
	/// Opens specified file in write mode.
	/// </para>
	/// </summary>
	public static void RewriteFile(Text t)
	{
		OpenFile(t, fmOutput);
	}
	/// <summary>
	/// <para>
	/// Sets the result of IO operation.
	/// </para>
	/// </summary>
	public static void SetInOutRes(int NewValue)
	{
		InOutResult = NewValue;
	}
	/// <summary>
	/// <para>
	/// Standard output text file.
	/// </para>
	/// </summary>
	public static Text Output()
	{
		return TextOutput.Output;
	}
	/// <summary>
	/// <para>
	/// Standard input text file.
	/// </para>
	/// </summary>
	public static Text Input()
	{
		return TextInput.Input;
	}
	/// <summary>
	/// <para>
	/// Standard error text file.
	/// </para>
	/// </summary>
	public static Text ErrOutput()
	{
		return TextErrOutput.ErrOutput;
	}
	/// <summary>
	/// <para>
	/// Creates a copy of an array (or nil).
	/// </para>
	/// </summary>
	public static Array CopyArray(Array Src)
	{
		Array result = null;
		if (Src != null)
		{
		  result = Src.Clone() as Array;
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Creates a copy of part of an array (or nil).
	/// </para>
	/// </summary>
	public static Array SubArray(Array Src, RuntimeTypeHandle ElemTypeHandle, int Index, int Count)
	{
		Array result = null;
		if (Src != null && Count > 0)
		{
		  // A negative Index trims Count by the same amount: Index -2 with Count 5 copies elements
		  // 0..2.
		  if (Index < 0)
		  {
		    Count = Count + Index;
		    Index = 0;
		  }
		  int length = Src.Length;
		  if (Index > length)
		  {
		    Index = length;
		  }
		  if (Count > length - Index)
		  {
		    Count = length - Index;
		  }
		  // When nothing remains to copy, the result is null rather than an empty array.
		  if (Count > 0)
		  {
		    result = Array.CreateInstance(Type.GetTypeFromHandle(ElemTypeHandle), Count);
		    Array.Copy(Src, Index, result, 0, Count);
		  }
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Returns the highest index of an array.
	/// </para>
	/// </summary>
	public static int HighIndex(Array A)
	{
		// An empty array gives -1, so a loop from 0 to HighIndex runs zero times.
		return A.Length - 1;
	}
	/// <summary>
	/// <para>
	/// Returns array element count.
	/// </para>
	/// </summary>
	public static int ArrayLength(Array A)
	{
		return A.Length;
	}
	/// <summary>
	/// <para>
	/// Returns position of substr in str (1-based) or 0 if substr is not found.
	/// </para>
	/// </summary>
	public static int Pos([In] AnsiString substr, [In] AnsiString str)
	{
		int substrlen = substr.Data != null ? substr.Data.Length : 0;
		int strlen = str.Data != null ? str.Data.Length : 0;
		if (strlen == 0 || substrlen == 0)
		  return 0;
		AnsiChar c = (AnsiChar)substr.Data[0];
		// Returns the 1-based start of the first match: Pos("lo", "hello") is 4. Bytes compare
		// exactly, with no case folding.
		for (int i = 1; i <= strlen - substrlen + 1; i++)
		{
		  if (str.Data[i - 1] == (byte)c)
		  {
		    for (int j = 1; j <= substrlen; j++)
		    {
		      if (str.Data[i + j - 2] != substr.Data[j - 1])
		        break;
		      if (j == substrlen)
		        return i;
		    }
		  }
		}
		return 0;
	}
	/// <summary>
	/// <para>
	/// Returns position of substr in str or 0 if substr is not found.
	/// </para>
	/// </summary>
	public static int Pos([In] string substr, [In] string str)
	{
		int result;
		if (((str != null ? str.Length : 0) == 0) || ((substr != null ? substr.Length : 0) == 0))
		  result = 0;
		else
		  result = str.IndexOf(substr) + 1;
		return result;
	}
	/// <summary>
	/// <para>
	/// Changes current directory.
	/// </para>
	/// </summary>
	public static void ChDir([In] string S)
	{
		// The directory routines throw .NET exceptions directly instead of setting InOutResult.
		Directory.SetCurrentDirectory(S);
	}
	/// <summary>
	/// <para>
	/// Returns current directory.
	/// </para>
	/// </summary>
	public static void GetCurrentDirAnsi(byte D, ref AnsiString S)
	{
		string str = null;
		GetCurrentDirString(D, ref str);
		S.Data = StringToBytes(str);
	}
	/// <summary>
	/// <para>
	/// Returns current directory.
	/// </para>
	/// </summary>
	public static void GetCurrentDirShortString(byte D, ref ShortString S)
	{
		string str = null;
		GetCurrentDirString(D, ref str);
		// 256 bytes hold the length byte plus up to 255 characters; longer paths are cut to 255.
		byte[] buffer = new byte[256];
		AssignStringToShortString(ref buffer, 255, str);
		AssignShortStringMax(ref S.Data, buffer);
	}
	/// <summary>
	/// <para>
	/// Returns current directory.
	/// </para>
	/// </summary>
	public static void GetCurrentDirString(byte D, ref string S)
	{
		S = Directory.GetCurrentDirectory();
	}
	/// <summary>
	/// <para>
	/// Returns and clears IO subsystem error result.
	/// </para>
	/// </summary>
	public static int IOResult()
	{
		int result = InOutResult;
		// Reading clears the code, so a second call returns 0 until another failure is recorded.
		InOutResult = 0;
		return result;
	}
	/// <summary>
	/// <para>
	/// Creates a folder.
	/// </para>
	/// </summary>
	public static void MkDir([In] string S)
	{
		Directory.CreateDirectory(S);
	}
	/// <summary>
	/// <para>
	/// Removes a folder.
	/// </para>
	/// </summary>
	public static void RmDir([In] string S)
	{
		// Without the recursive flag, Directory.Delete fails on a folder that is not empty.
		Directory.Delete(S);
	}
	/// <summary>
	/// <para>
	/// Returns a string of Count copies of ch.
	/// </para>
	/// </summary>
	public static AnsiString StringOfChar(AnsiChar ch, int Count)
	{
		AnsiString result = new AnsiString();
		// A negative Count yields an empty string. Because CopyBytes returns null for zero length,
		// a Count of 0 or less leaves Data null.
		byte[] buffer = new byte[Count < 0 ? 0 : Count];
		for (int j = 0; j <= Count - 1; j++)
		  buffer[j] = (byte)ch;
		result.Data = CopyBytes(buffer);
		return result;
	}
	/// <summary>
	/// <para>
	/// Returns a string of Count copies of ch.
	/// </para>
	/// </summary>
	public static string StringOfChar(char ch, int Count)
	{
		return new string(ch, Count);
	}
	public static int GetLastError()
	{
		// This reflects only native calls declared with SetLastError = true.
		return Marshal.GetLastWin32Error();
	}
	/// <summary>
	/// <para>
	/// Returns a helper for specified object.
	/// </para>
	/// </summary>
	public static object ObjectAsHelper(object Instance, Type HelperType)
	{
		object result;
		Type T = HelperType.GetInterfaces()[0];
		// An instance that already implements the helper's first interface is returned unchanged;
		// otherwise a new helper wraps it.
		if (T.IsInstanceOfType(Instance))
		  result = Instance;
		else
		  result = CreateHelper(Instance, HelperType);
		return result;
	}
	/// <summary>
	/// <para>
	/// Creates a class helper at run-time.
	/// </para>
	/// </summary>
	public static object CreateHelper(object Instance, Type HelperType)
	{
		// HelperType needs a parameterless constructor and must derive from TClassHelperBase for
		// the instance to be attached.
		object result = Activator.CreateInstance(HelperType, new object[0]);
		(result as TClassHelperBase).FInstance = Instance;
		return result;
	}
	/// <summary>
	/// <para>
	/// Creates the class delegator table if needed.
	/// </para>
	/// </summary>
	internal static void EnsureClassDelegators()
	{
		if (ClassDelegators == null)
		{
		  ClassDelegators = new Hashtable();
		}
	}
	/// <summary>
	/// <para>
	/// Adds a class entry to a copy of the delegator table.
	/// </para>
	/// </summary>
	internal static void AddClassDelegatorEntry(RuntimeTypeHandle a, object v)
	{
		// Copy-on-write: readers keep the old table until the new one is assigned. ClassDelegators
		// must already exist, and an existing entry is kept, so the first registration wins.
		Hashtable table = ClassDelegators.Clone() as Hashtable;
		if (!(table.Contains(a)))
		{
		  table.Add(a, v);
		}
		ClassDelegators = table;
	}
	/// <summary>
	/// <para>
	/// Returns metaclass for specified type.
	/// </para>
	/// </summary>
	public static ComponentClassType GetClassInfo(RuntimeTypeHandle ATypeHandle)
	{
		EnsureClassDelegators();
		ComponentClassType result = ClassDelegators[ATypeHandle] as ComponentClassType;
		// When the type is not cached, the lookup order is: a type that is itself a
		// ComponentClassType subclass, then a nested type named "__" plus the type name, then the
		// class reference nested in the type (FindNestedMetaclass), then a metaclass derived from
		// the base type's, and finally a plain ComponentClassType. Each
		// result is cached.
		if (result == null)
		{
		  Type type = Type.GetTypeFromHandle(ATypeHandle);
		  Type T = type;
		  if (!(T.IsSubclassOf(typeof(ComponentClassType))))
		  {
		    string nm = T.Name;
		    if (T.IsGenericType)
		    {
		      // Generic names carry an arity suffix such as "List`1"; it is cut so the nested
		      // metaclass is looked up as "__List".
		      int tag = nm.IndexOf('`');
		      if (tag >= 0)
		        nm = nm.Substring(0, tag);
		    }
		    T = T.GetNestedType("__" + nm, BindingFlags.Public | BindingFlags.NonPublic);
		    if ((object)T != null && T.IsGenericType)
		    {
		      Type[] gen = type.GetGenericArguments();
		      // The nested metaclass is open generic, so it is closed over the outer type's
		      // arguments before its field is read.
		      T = T.MakeGenericType(gen);
		    }
		  }
		  if ((object)T != null)
		  {
		    // The metaclass instance is read from a static field named "this".
		    result = T.GetField("this").GetValue(null) as ComponentClassType;
		  }
		  else
		  if ((result = FindNestedMetaclass(type)) == null)
		  {
		    T = type.BaseType;
		    if ((object)T != null)
		    {
		      // Recursion walks up the base chain, caching each ancestor. The parent's metaclass
		      // type is then instantiated and rebound to this type.
		      ComponentClassType parent = GetClassInfo(T.TypeHandle);
		      T = parent.GetType();
		      if (T.IsSubclassOf(typeof(ComponentClassType)))
		      {
		        ConstructorInfo ctor = T.GetConstructor(Type.EmptyTypes);
		        if ((object)ctor != null)
		        {
		          result = ctor.Invoke(null) as ComponentClassType;
		          result.SetInstanceType(ATypeHandle);
		          result.FClassParent = parent;
		        }
		      }
		    }
		    if (result == null)
		      result = new ComponentClassType(ATypeHandle);
		  }
		  AddClassDelegatorEntry(ATypeHandle, result);
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Returns the class reference that the type declares itself: a nested class derived from
	/// ComponentClassType whose shared instance (a static field) stands for the type, or else
	/// one made with its parameterless constructor that stands for the type; null if none.
	/// </para>
	/// </summary>
	internal static ComponentClassType FindNestedMetaclass(Type AType)
	{
		const BindingFlags nested = BindingFlags.Public | BindingFlags.NonPublic;
		const BindingFlags statics = BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;
		foreach (Type N in AType.GetNestedTypes(nested))
		{
		  if (!N.IsSubclassOf(typeof(ComponentClassType)) || N.IsAbstract || N.ContainsGenericParameters)
		    continue;
		  foreach (FieldInfo F in N.GetFields(statics))
		  {
		    if (!typeof(ComponentClassType).IsAssignableFrom(F.FieldType))
		      continue;
		    ComponentClassType meta = F.GetValue(null) as ComponentClassType;
		    if (meta != null && meta.FInstanceTypeHandle.Equals(AType.TypeHandle))
		      return meta;
		  }
		  ConstructorInfo ctor = N.GetConstructor(Type.EmptyTypes);
		  if ((object)ctor != null)
		  {
		    ComponentClassType made = ctor.Invoke(null) as ComponentClassType;
		    if (made.FInstanceTypeHandle.Equals(AType.TypeHandle))
		      return made;
		  }
		}
		return null;
	}
	/// <summary>
	/// <para>
	/// Returns metaclass for specified object.
	/// </para>
	/// </summary>
	public static ComponentClassType GetObjectClassInfo(object Obj)
	{
		ComponentClassType result;
		if (Obj == null)
		  result = null;
		else
		if (Obj is ComponentClassType)
		  result = Obj as ComponentClassType;
		else
		  result = GetClassInfo(Type.GetTypeHandle(Obj));
		return result;
	}
	/// <summary>
	/// <para>
	/// Sets delegator for class.
	/// </para>
	/// </summary>
	internal static void SetDelegatorInternal(Type AType, object AMetaClass)
	{
		// AMetaClass is stored only if the type has no entry yet; SetDelegator is then applied to
		// whichever metaclass is registered.
		if (ClassDelegators[AType.TypeHandle] == null && AMetaClass != null)
		{
		  AddClassDelegatorEntry(AType.TypeHandle, AMetaClass);
		}
		(ClassDelegators[AType.TypeHandle] as ComponentClassType).SetDelegator(AType);
	}
	/// <summary>
	/// <para>
	/// Registers a delegator for a given class.
	/// </para>
	/// </summary>
	public static void SetClassDelegator(Type ATypeDelegator)
	{
		EnsureClassDelegators();
		if (!(ClassDelegators.ContainsKey(ATypeDelegator.TypeHandle)))
		{
		  throw new EClassDelegatorError(LoadResStringForType(typeof(System), SClassDelegatorMetaNil));
		}
		SetDelegatorInternal(ATypeDelegator, null);
	}
	/// <summary>
	/// <para>
	/// Registers a delegator for a given class and meta class.
	/// </para>
	/// </summary>
	public static void SetClassDelegator(Type ATypeDelegator, object AMetaClass)
	{
		EnsureClassDelegators();
		if (AMetaClass == null)
		{
		  throw new EClassDelegatorError(LoadResStringForType(typeof(System), SClassDelegatorMetaMismatch));
		}
		if (ClassDelegators.ContainsKey(ATypeDelegator.TypeHandle) && !object.Equals(AMetaClass, ClassDelegators[ATypeDelegator.TypeHandle]))
		{
		  throw new EClassDelegatorError(LoadResStringForType(typeof(System), SClassDelegatorNotFound));
		}
		SetDelegatorInternal(ATypeDelegator, AMetaClass);
	}
	/// <summary>
	/// <para>
	/// Removes delegator for specified class.
	/// </para>
	/// </summary>
	public static void RemoveClassDelegator(Type AType)
	{
		// If no class was ever registered, this does nothing.
		if (ClassDelegators != null)
		{
		  if (!(ClassDelegators.ContainsKey(AType.TypeHandle)))
		  {
		    throw new EClassDelegatorError(LoadResStringForType(typeof(System), SClassDelegatorNotFound));
		  }
		  (ClassDelegators[AType.TypeHandle] as ComponentClassType).SetDelegator(null);
		}
	}
	/// <summary>
	/// <para>
	/// Returns the id of a message: its Msg field or property (TMessage and the message
	/// records), or the value itself for a message given as a number.
	/// </para>
	/// </summary>
	public static int GetMessageId(object Message)
	{
		Type T = Message.GetType();
		FieldInfo fi = T.GetField("Msg");
		if ((object)fi != null)
		  return Convert.ToInt32(fi.GetValue(Message), CultureInfo.InvariantCulture);
		PropertyInfo pi = T.GetProperty("Msg");
		if ((object)pi != null)
		  return Convert.ToInt32(pi.GetValue(Message, null), CultureInfo.InvariantCulture);
		return Convert.ToInt32(Message, CultureInfo.InvariantCulture);
	}
	internal static int EnumValue(object a)
	{
		FieldInfo fi = a.GetType().GetFields()[0];
		return (int)fi.GetValue(a);
	}
	/// <summary>
	/// <para>
	/// Creates the exception for a wrong class cast.
	/// </para>
	/// </summary>
	public static object CreateInvalidCast(object Obj, Type CastType)
	{
		// The exception is returned, not thrown, so the caller decides where to raise it.
		object result = new global::System.InvalidCastException(LoadResStringForType(typeof(System), SInvalidCast));
		return result;
	}
	/// <summary>
	/// <para>
	/// Creates a range error exception.
	/// </para>
	/// </summary>
	public static object CreateRangeError()
	{
		object result = new ERangeError(LoadResStringForType(typeof(System), SRangeError));
		return result;
	}
	/// <summary>
	/// <para>
	/// Quits current process.
	/// </para>
	/// </summary>
	public static void ExitProgram(int Code)
	{
		// Environment.Exit ends the whole process, even when called from another thread.
		Environment.Exit(Code);
	}
	/// <summary>
	/// <para>
	/// Quits current process.
	/// </para>
	/// </summary>
	public static void HaltProgram()
	{
		ExitProgram(0);
	}
	/// <summary>
	/// <para>
	/// Creates static array.
	/// </para>
	/// </summary>
	public static byte[] NewByteArray(int Size)
	{
		// A negative size gives an empty array instead of an exception.
		return new byte[Size < 0 ? 0 : Size];
	}
	/// <summary>
	/// <para>
	/// Creates unitary set.
	/// </para>
	/// </summary>
	public static byte[] MakeSingletonSet(int Elem, int Size)
	{
		// Sets are byte arrays where element n is bit n % 8 of byte n / 8, so Size bytes hold
		// elements 0..Size*8-1. Example: element 10 sets bit 2 of byte 1, giving 0x04. An
		// out-of-range element leaves the set empty.
		byte[] result = NewByteArray(Size);
		if (Elem >= 0 && Elem < Size << 3)
		  result[Elem / 8] = (byte)(1 << (Elem % 8));
		return result;
	}
	/// <summary>
	/// <para>
	/// Creates [aLo; aHi] set.
	/// </para>
	/// </summary>
	public static byte[] MakeRangeSet(int aLo, int aHi, int aSize)
	{
		byte[] result = NewByteArray(aSize);
		// Bounds are clipped to the set's capacity; a range left empty by clipping gives an empty
		// set.
		if (aHi >= aSize << 3)
		{
		  aHi = (aSize << 3) - 1;
		}
		if (aLo < 0)
		{
		  aLo = 0;
		}
		if (aLo <= aHi)
		{
		  // Every byte from j to k is filled, then the end bytes are masked. Example: 3..10 in 2
		  // bytes gives byte 0 = 0xF8 and byte 1 = 0x07.
		  byte loMask = (byte)(0xFF << (aLo % 8));
		  int j = aLo / 8;
		  byte hiMask = (byte)(0xFF >> (7 - aHi % 8));
		  int k = aHi / 8;
		  for (int i = j; i <= k; i++)
		    result[i] = 0xFF;
		  // When j equals k both masks apply to the same byte, leaving only bits aLo..aHi.
		  result[j] = (byte)(result[j] & loMask);
		  result[k] = (byte)(result[k] & hiMask);
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Creates [aLo; aHi] mask as a 64-bit value.
	/// </para>
	/// </summary>
	public static ulong MakeRangeSetUInt64(int aLo, int aHi, int aSize)
	{
		// Clipping works as in MakeRangeSet. aSize should be at most 8 so both shift counts stay
		// within 0..63.
		if (aHi >= aSize << 3)
		{
		  aHi = (aSize << 3) - 1;
		}
		if (aLo < 0)
		{
		  aLo = 0;
		}
		ulong result = 0;
		if (aLo <= aHi)
		{
		  // Example: 3..10 gives (~0 << 3) & (~0 >> 53) = 0x7F8.
		  ulong v1 = UInt64.MaxValue << aLo;
		  ulong v2 = UInt64.MaxValue >> (63 - aHi);
		  result = v1 & v2;
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Copies Src[0..sHi - sLo - 1] into a new array of dHi - dLo bytes.
	/// </para>
	/// </summary>
	public static byte[] CopyBitsFromArray([In] byte[] Src, int dHi, int dLo, int sHi, int sLo)
	{
		byte[] result;
		if (Src == null)
		  result = Src;
		else
		{
		  // Source byte x is set byte sLo + x, stored at index x + sLo - dLo of the result, so
		  // sLo..sHi must lie inside dLo..dHi. A null source stays null.
		  result = NewByteArray(dHi - dLo);
		  for (int x = 0; x <= sHi - sLo - 1; x++)
		    result[x + sLo - dLo] = Src[x];
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a 64-bit set value into a byte array.
	/// </para>
	/// </summary>
	public static byte[] UInt64ToBitArray(ulong Src, int dHi, int dLo, int sHi, int sLo)
	{
		byte[] result = NewByteArray(dHi - dLo);
		for (int k = 0; k <= sHi - sLo - 1; k++)
		  result[k + sLo - dLo] = (byte)(Src >> (k << 3));
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a byte array set into a 64-bit value.
	/// </para>
	/// </summary>
	public static ulong BitArrayToUInt64([In] byte[] Src, int dHi, int dLo, int sHi, int sLo)
	{
		ulong result = 0;
		if (Src != null)
		{
		  for (int x = 0; x <= dHi - dLo - 1; x++)
		    result |= (ulong)Src[x + dLo - sLo] << (x << 3);
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Moves a 64-bit set value from the source range to the destination range.
	/// </para>
	/// </summary>
	public static ulong ShiftSetBits(ulong Src, int dHi, int dLo, int sHi, int sLo)
	{
		ulong result = Src;
		if ((sHi - sLo) < 8)
		  result &= ~(UInt64.MaxValue << (sHi - sLo << 3));
		if (sLo >= dLo)
		  result <<= (sLo - dLo << 3);
		else
		  result >>= (dLo - sLo << 3);
		if (dHi - dLo < 8)
		  result &= ~(UInt64.MaxValue << (dHi - dLo << 3));
		return result;
	}
	/// <summary>
	/// <para>
	/// dest = src, with len = size
	/// </para>
	/// </summary>
	public static byte[] CloneBytes([In] byte[] Src, int Size)
	{
		byte[] result;
		if (Src == null)
		  result = Src;
		else
		{
		  // Size bytes are read, so Src must hold at least that many; a null source stays null.
		  result = NewByteArray(Size);
		  for (int j = 0; j <= Size - 1; j++)
		    result[j] = Src[j];
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// L = R.
	/// </para>
	/// </summary>
	public static bool BytesEqual([In] byte[] L, [In] byte[] R, int Size)
	{
		// Both arrays must be non-null to compare bytes; two nulls compare equal.
		if (L != null && R != null)
		{
		  for (int k = 0; k <= Size - 1; k++)
		  {
		    if (L[k] != R[k])
		      return false;
		  }
		  return true;
		}
		return L == null && R == null;
	}
	/// <summary>
	/// <para>
	/// L &lt;= R.
	/// </para>
	/// </summary>
	public static bool IsSubsetOf([In] byte[] L, [In] byte[] R, int Size)
	{
		// A null set counts as empty. A null L is a subset of anything, and a null R accepts only
		// an L with no bits set.
		if (L != null)
		{
		  if (R == null)
		  {
		    for (int k = 0; k <= Size - 1; k++)
		    {
		      if (L[k] != 0)
		        return false;
		    }
		  }
		  else
		  {
		    for (int k = 0; k <= Size - 1; k++)
		    {
		      if ((L[k] & ~R[k]) != 0)
		        return false;
		    }
		  }
		}
		return true;
	}
	/// <summary>
	/// <para>
	///  x IN src
	/// </para>
	/// </summary>
	public static bool SetContains([In] byte[] Src, int Elem, int Size)
	{
		bool result = false;
		// Out-of-range elements and a null set report false.
		if (Src != null && Elem >= 0 && Elem < Size << 3)
		  result = (Src[Elem / 8] & (1 << (Elem % 8))) != 0;
		return result;
	}
	/// <summary>
	/// <para>
	/// dest = src
	/// </para>
	/// </summary>
	public static void AssignBytes(ref byte[] Dest, [In] byte[] Src, int Size)
	{
		Dest = CloneBytes(Src, Size);
	}
	/// <summary>
	/// <para>
	/// dest = dest * src. If dest == NULL then new set will be allocated;
	/// </para>
	/// </summary>
	public static void IntersectSetInto(ref byte[] Dest, [In] byte[] Src, int Size)
	{
		if (Src != null)
		{
		  if (Dest == null)
		  {
		    // A null Dest is the empty set, so the intersection is a fresh zero-filled set.
		    Dest = NewByteArray(Size);
		  }
		  else
		  {
		    for (int k = 0; k <= Size - 1; k++)
		      Dest[k] = (byte)(Dest[k] & Src[k]);
		  }
		}
	}
	/// <summary>
	/// <para>
	/// dest = dest + src. If dest == NULL then new set will be allocated;
	/// </para>
	/// </summary>
	public static void UnionSetInto(ref byte[] Dest, [In] byte[] Src, int Size)
	{
		if (Src != null)
		{
		  if (Dest == null)
		  {
		    // A null Dest starts empty, so the union becomes a copy of Src's first Size bytes.
		    Dest = NewByteArray(Size);
		  }
		  for (int k = 0; k <= Size - 1; k++)
		    Dest[k] = (byte)(Dest[k] | Src[k]);
		}
	}
	/// <summary>
	/// <para>
	/// dest = dest - src. If dest == NULL then new set will be allocated;
	/// </para>
	/// </summary>
	public static void DifferenceSetInto(ref byte[] Dest, [In] byte[] Src, int Size)
	{
		if (Src != null)
		{
		  if (Dest == null)
		  {
		    Dest = NewByteArray(Size);
		  }
		  else
		  {
		    for (int k = 0; k <= Size - 1; k++)
		      Dest[k] = (byte)(Dest[k] & ~Src[k]);
		  }
		}
	}
	/// <summary>
	/// <para>
	/// dest = dest + [x]; If dest = NULL creates new set.
	/// </para>
	/// </summary>
	public static void IncludeElement(ref byte[] Dest, int Elem, int Size)
	{
		// Dest is allocated even when Elem is out of range, so it is never null afterwards.
		if (Dest == null)
		{
		  Dest = NewByteArray(Size);
		}
		if (Elem >= 0 && Elem < Size << 3)
		  Dest[Elem / 8] = (byte)(Dest[Elem / 8] | (1 << (Elem % 8)));
	}
	/// <summary>
	/// <para>
	/// dest = dest - [x];
	/// </para>
	/// </summary>
	public static void ExcludeElement(ref byte[] Dest, int Elem, int Size)
	{
		// A null set or an out-of-range element leaves Dest unchanged.
		if (Dest != null && Elem >= 0 && Elem < Size << 3)
		  Dest[Elem / 8] = (byte)(Dest[Elem / 8] & ~(1 << (Elem % 8)));
	}
	/// <summary>
	/// <para>
	/// Allocates static array. It has exactly the same behaviour as NewByteArray;
	/// </para>
	/// </summary>
	internal static byte[] AllocBytes(int a)
	{
		return new byte[a < 0 ? 0 : a];
	}
	/// <summary>
	/// <para>
	/// Returns the length of a Pascal short string.
	/// </para>
	/// </summary>
	public static int ShortStringLength([In] byte[] Dest)
	{
		// Byte 0 of a short string holds its length, and the characters follow from index 1.
		int result = 0;
		if (Dest != null)
		  result = Dest[0];
		return result;
	}
	/// <summary>
	/// <para>
	/// Returns the length of the byte array.
	/// </para>
	/// </summary>
	public static int ByteArrayLength([In] byte[] Dest)
	{
		int result = 0;
		if (Dest != null)
		  result = Dest.Length;
		return result;
	}
	/// <summary>
	/// <para>
	/// Returns the length of the string.
	/// </para>
	/// </summary>
	public static int StringLength([In] string Dest)
	{
		int result = 0;
		if (Dest != null)
		  result = Dest.Length;
		return result;
	}
	/// <summary>
	/// <para>
	/// Sets length of a Pascal short string.
	/// </para>
	/// </summary>
	public static void SetShortStringLength(ref byte[] Dest, int Len)
	{
		// A null Dest stays null, so callers allocate before setting a length.
		if (Dest != null)
		  Dest[0] = (byte)Len;
	}
	/// <summary>
	/// <para>
	/// Replaces the array by a new one of the given length.
	/// </para>
	/// </summary>
	public static void SetByteArrayLength(ref byte[] Dest, int Len)
	{
		Dest = new byte[Len < 0 ? 0 : Len];
	}
	/// <summary>
	/// <para>
	/// Since string is an dynamic array, just assign a pointer.
	/// </para>
	/// </summary>
	public static void AssignByteArray(ref byte[] Dest, byte[] Src)
	{
		Dest = Src;
	}
	/// <summary>
	/// <para>
	/// dest = &lt;nil&gt;
	/// </para>
	/// </summary>
	public static void ClearByteArray(ref byte[] Dest)
	{
		Dest = null;
	}
	internal static void ClearString(ref string Dest)
	{
		Dest = null;
	}
	/// <summary>
	/// <para>
	/// Compares byte arrays up to Size bytes.
	/// </para>
	/// </summary>
	public static int CompareBytesN([In] byte[] L, [In] byte[] R, int Size)
	{
		byte l, r;
		int maxlen1 = L != null ? L.Length : 0;
		int maxlen2 = R != null ? R.Length : 0;
		int i = 0;
		for (; i < maxlen1 && i < maxlen2 && i < Size; i++)
		{
		  l = L[i];
		  r = R[i];
		  if (l != r)
		    return l < (uint)r ? -1 : 1;
		}
		if (i < maxlen1 && i < Size)
		  return 1;
		if (i < maxlen2 && i < Size)
		  return -1;
		return 0;
	}
	/// <summary>
	/// <para>
	/// Compare two Pascal short strings.
	/// </para>
	/// </summary>
	public static int CompareShortStrings([In] byte[] L, [In] byte[] R)
	{
		byte l, r;
		int maxlen1 = ShortStringLength(L);
		int maxlen2 = ShortStringLength(R);
		// Characters start at index 1 and compare unsigned. A proper prefix sorts first, so "ab"
		// is less than "abc".
		int i = 1;
		for (; i <= maxlen1 && i <= maxlen2; i++)
		{
		  l = L[i];
		  r = R[i];
		  if (l != r)
		    return l < (uint)r ? -1 : 1;
		}
		if (i <= maxlen1)
		  return 1;
		if (i <= maxlen2)
		  return -1;
		return 0;
	}
	/// <summary>
	/// <para>
	/// Compare two byte arrays.
	/// </para>
	/// </summary>
	public static int CompareByteArrays([In] byte[] L, [In] byte[] R)
	{
		byte l, r;
		// Null arrays count as length 0, so null and empty compare equal.
		int maxlen1 = ByteArrayLength(L);
		int maxlen2 = ByteArrayLength(R);
		int i;
		for (i = 0; i < maxlen1 && i < maxlen2; i++)
		{
		  l = L[i];
		  r = R[i];
		  if (l != r)
		    return l < (uint)r ? -1 : 1;
		}
		if (i < maxlen1)
		  return 1;
		if (i < maxlen2)
		  return -1;
		return 0;
	}
	/// <summary>
	/// <para>
	/// Compares strings.
	/// </para>
	/// </summary>
	public static int CompareStrings([In] string L, [In] string R)
	{
		char l, r;
		// The comparison is ordinal by UTF-16 code unit, with null equal to "".
		int maxlen1 = StringLength(L);
		int maxlen2 = StringLength(R);
		int i;
		for (i = 1; i <= maxlen1 && i <= maxlen2; i++)
		{
		  l = L[i - 1];
		  r = R[i - 1];
		  if (l != r)
		    return l < (uint)r ? -1 : 1;
		}
		if (i <= maxlen1)
		  return 1;
		if (i <= maxlen2)
		  return -1;
		return 0;
	}
	/// <summary>
	/// <para>
	/// Appends a Pascal short string, truncated to Size.
	/// </para>
	/// </summary>
	public static void AppendShortString(ref byte[] Dest, byte[] Src, int Size)
	{
		int maxlen = ShortStringLength(Src);
		if (maxlen > 0)
		{
		  if (Dest == null)
		  {
		    Dest = AllocBytes(Size + 1);
		  }
		  // If the combined length exceeds Size, Src is cut to fit. Example: "abc" plus "defg"
		  // with Size 5 gives "abcde".
		  int dst = Dest[0];
		  if (dst + maxlen <= Size)
		  {
		    Size = dst + maxlen;
		  }
		  else
		  {
		    maxlen = Size - dst;
		  }
		  // Nothing is copied once Dest is already Size long.
		  if (maxlen > 0)
		  {
		    Dest[0] = (byte)Size;
		    Array.Copy(Src, 1, Dest, 1 + dst, maxlen);
		  }
		}
	}
	/// <summary>
	/// <para>
	/// Appends a Pascal short string of at most 255 characters.
	/// </para>
	/// </summary>
	public static void AppendShortStringMax(ref byte[] Dest, byte[] Src)
	{
		AppendShortString(ref Dest, Src, 0xFF);
	}
	/// <summary>
	/// <para>
	/// Copies Pascal short string.
	/// </para>
	/// </summary>
	public static void AssignShortString(ref byte[] Dest, byte[] Src, int Size)
	{
		int maxlen = ShortStringLength(Src);
		if (maxlen > Size)
		{
		  maxlen = Size;
		}
		if (maxlen > 0)
		{
		  if (Dest == null)
		  {
		    Dest = AllocBytes(Size + 1);
		  }
		  Array.Copy(Src, 1, Dest, 1, maxlen);
		}
		// This also runs for an empty source, so an existing Dest becomes empty.
		SetShortStringLength(ref Dest, maxlen);
	}
	/// <summary>
	/// <para>
	/// Copies Pascal short string.
	/// </para>
	/// </summary>
	public static void AssignShortStringMax(ref byte[] Dest, byte[] Src)
	{
		AssignShortString(ref Dest, Src, 0xFF);
	}
	/// <summary>
	/// <para>
	/// Copies Pascal short string.
	/// </para>
	/// </summary>
	public static void AssignShortStringSized(ref byte[] Dest, byte[] Src, int Size)
	{
		AssignShortString(ref Dest, Src, Size);
	}
	/// <summary>
	/// <para>
	/// Concatenates two byte arrays.
	/// </para>
	/// </summary>
	public static byte[] ConcatBytes([In] byte[] L, [In] byte[] R)
	{
		byte[] result = null;
		ClearByteArray(ref result);
		int l1 = ByteArrayLength(L);
		int l2 = ByteArrayLength(R);
		// Returns null, not an empty array, when both inputs are empty.
		if (l1 + l2 > 0)
		{
		  SetByteArrayLength(ref result, l1 + l2);
		  if (l1 > 0)
		    Array.Copy(L, 0, result, 0, l1);
		  if (l2 > 0)
		    Array.Copy(R, 0, result, l1, l2);
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Concatenates two strings.
	/// </para>
	/// </summary>
	public static string ConcatStrings([In] string L, [In] string R)
	{
		return L + R;
	}
	/// <summary>
	/// <para>
	/// Concatenates several byte arrays.
	/// </para>
	/// </summary>
	public static byte[] ConcatByteArrays(byte[][] Strs)
	{
		int maxlen, len;
		byte[] result = null;
		ClearByteArray(ref result);
		maxlen = 0;
		int count = Strs != null ? Strs.Length : 0;
		// The first pass sizes the result so it is allocated once; null entries count as empty.
		for (int i = 0; i <= count - 1; i++)
		  maxlen += ByteArrayLength(Strs[i]);
		if (maxlen > 0)
		{
		  SetByteArrayLength(ref result, maxlen);
		  maxlen = 0;
		  for (int i = 0; i <= count - 1; i++)
		  {
		    len = ByteArrayLength(Strs[i]);
		    if (len > 0)
		    {
		      Array.Copy(Strs[i], 0, result, maxlen, len);
		      maxlen = maxlen + len;
		    }
		  }
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Concatenates several strings.
	/// </para>
	/// </summary>
	public static string ConcatStringArray(string[] Strs)
	{
		return String.Concat(Strs);
	}
	/// <summary>
	/// <para>
	/// Copies substring from given Pascal short string.
	/// </para>
	/// </summary>
	public static void CopyShortStringPart(ref byte[] Dest, int Size, [In] byte[] Src, int Index1, int Count)
	{
		int maxlen = ShortStringLength(Src);
		if (maxlen <= 0)
		  Count = 0;
		// Index1 is 1-based. Values below 1 start at the first character, and values past the end
		// copy nothing.
		if (Index1 <= 0)
		  Index1 = 1;
		else
		if (Index1 > maxlen)
		  Count = 0;
		if (Count <= 0)
		  Count = 0;
		else
		if (Count > maxlen - (Index1 - 1))
		  Count = maxlen - (Index1 - 1);
		// Size counts the length byte, so at most Size - 1 characters are copied. Example: "hello"
		// with Index1 2, Count 10 and Size 256 gives "ello".
		if (Count > Size - 1)
		  Count = Size - 1;
		if (Count > 0)
		{
		  if (Dest == null)
		  {
		    Dest = AllocBytes(Size);
		  }
		  Array.Copy(Src, Index1, Dest, 1, Count);
		}
		SetShortStringLength(ref Dest, Count);
	}
	/// <summary>
	/// <para>
	/// Copies part of given byte array.
	/// </para>
	/// </summary>
	public static byte[] CopyBytesPart([In] byte[] S, int Index1, int Count)
	{
		int maxlen, i;
		byte[] R = null;
		if (Count > 0)
		{
		  maxlen = ByteArrayLength(S);
		  if (maxlen > 0 && Index1 <= maxlen)
		  {
		    // Unlike SubArray, an Index1 below 1 does not shorten Count: Index1 -3 with Count 2
		    // still copies the first two bytes.
		    if (Index1 <= 0)
		      i = 0;
		    else
		      i = Index1 - 1;
		    if (Count > (maxlen - i))
		    {
		      Count = maxlen - i;
		    }
		    if (Count > 0)
		    {
		      R = new byte[Count];
		      Array.Copy(S, i, R, 0, Count);
		    }
		  }
		}
		// null when nothing was copied.
		return R;
	}
	/// <summary>
	/// <para>
	/// Copies substring from given string.
	/// </para>
	/// </summary>
	public static string CopyStringPart([In] string S, int Index1, int Count)
	{
		int maxlen, i;
		// Returns "" rather than null when nothing is copied; Index1 follows the same rules as
		// CopyBytesPart.
		string R = "";
		if (Count > 0)
		{
		  maxlen = StringLength(S);
		  if (maxlen > 0 && Index1 <= maxlen)
		  {
		    if (Index1 <= 0)
		      i = 0;
		    else
		      i = Index1 - 1;
		    if (Count > maxlen - i)
		    {
		      Count = maxlen - i;
		    }
		    if (Count > 0)
		    {
		      R = S.Substring(i, Count);
		    }
		  }
		}
		return R;
	}
	/// <summary>
	/// <para>
	/// Deletes part of given Pascal short string.
	/// </para>
	/// </summary>
	public static void DeleteFromShortString(ref byte[] Dest, int Index1, int Count)
	{
		int maxlen, i;
		if (Count > 0)
		{
		  maxlen = ShortStringLength(Dest);
		  if (maxlen > 0 && Index1 <= maxlen)
		  {
		    if (Index1 <= 0)
		      i = 0;
		    else
		      i = Index1 - 1;
		    if (Count > maxlen - i)
		    {
		      Count = maxlen - i;
		    }
		    if (Count > 0)
		    {
		      // The tail is shifted down in place and the length byte is lowered. Example:
		      // deleting 2 characters at position 2 of "hello" gives "hlo".
		      if ((i + Count) < maxlen)
		        Array.Copy(Dest, i + Count + 1, Dest, i + 1, maxlen - Count - i);
		      SetShortStringLength(ref Dest, maxlen - Count);
		    }
		  }
		}
	}
	/// <summary>
	/// <para>
	/// Deletes part of given byte array, shrinking it.
	/// </para>
	/// </summary>
	public static void DeleteFromBytes(ref byte[] Dest, int Index1, int Count)
	{
		int maxlen, i;
		byte[] R;
		if (Count > 0)
		{
		  maxlen = ByteArrayLength(Dest);
		  if (maxlen > 0 && Index1 <= maxlen)
		  {
		    if (Index1 <= 0)
		      i = 0;
		    else
		      i = Index1 - 1;
		    if (Count > maxlen - i)
		    {
		      Count = maxlen - i;
		    }
		    if (Count > 0)
		    {
		      // A new array is built, so other references to the old one keep its full contents.
		      R = new byte[maxlen - Count < 0 ? 0 : maxlen - Count];
		      if (i > 0)
		        Array.Copy(Dest, 0, R, 0, i);
		      if ((i + Count) < maxlen)
		        Array.Copy(Dest, i + Count, R, i, maxlen - Count - i);
		      Dest = R;
		    }
		  }
		}
	}
	/// <summary>
	/// <para>
	/// Deletes part of given string.
	/// </para>
	/// </summary>
	public static void DeleteFromString(ref string Dest, int Index1, int Count)
	{
		int maxlen, i;
		if (Count > 0)
		{
		  maxlen = StringLength(Dest);
		  if (maxlen > 0 && Index1 <= maxlen)
		  {
		    if (Index1 <= 0)
		      i = 0;
		    else
		      i = Index1 - 1;
		    if (Count > maxlen - i)
		    {
		      Count = maxlen - i;
		    }
		    if (Count > 0)
		    {
		      Dest = Dest.Remove(i, Count);
		    }
		  }
		}
	}
	/// <summary>
	/// <para>
	/// Sets a byte in a copy of the given array.
	/// </para>
	/// </summary>
	public static void SetByteAt(ref byte[] Dest, int Index, AnsiChar Val)
	{
		if (Dest != null)
		{
		  // The array is cloned before the write so other holders of it do not see the change.
		  // Index is zero-based.
		  Dest = Dest.Clone() as byte[];
		  Dest[Index] = (byte)Val;
		}
	}
	/// <summary>
	/// <para>
	/// Replaces the character at the given zero-based index.
	/// </para>
	/// </summary>
	public static void SetCharAt(ref string Dest, int Index, char Val)
	{
		// Index is zero-based; Substring throws when it lies outside the string.
		Dest = string.Concat(Dest.Substring(0, Index), new string(Val, 1), Dest.Substring(Index + 1));
	}
	/// <summary>
	/// <para>
	/// Inserts a Pascal short string into given short string.
	/// </para>
	/// </summary>
	public static void InsertShortString(byte[] Src, ref byte[] Dest, int Size, int Index1)
	{
		int smaxlen = ShortStringLength(Src);
		if (smaxlen > 0)
		{
		  int index;
		  int dmaxlen = ShortStringLength(Dest);
		  // An Index1 at or below 1 inserts at the front, and one past the end appends.
		  if (Index1 <= 1)
		    index = 0;
		  else
		  {
		    index = Index1 - 1;
		    if (index > dmaxlen)
		    {
		      index = dmaxlen;
		    }
		  }
		  // Both parts are trimmed, the inserted text first and then the existing text, so the
		  // length byte plus the text fit in Size bytes.
		  if (index + smaxlen + 1 > Size)
		  {
		    smaxlen = Size - index - 1;
		  }
		  if (smaxlen + dmaxlen + 1 > Size)
		  {
		    dmaxlen = Size - smaxlen - 1;
		  }
		  if (Dest == null)
		  {
		    Dest = AllocBytes(Size);
		  }
		  SetShortStringLength(ref Dest, smaxlen + dmaxlen);
		  // The tail is moved before Src is copied in, otherwise Src would overwrite it.
		  // Array.Copy handles the overlapping ranges.
		  if (index < dmaxlen)
		    Array.Copy(Dest, 1 + index, Dest, 1 + index + smaxlen, dmaxlen - index);
		  Array.Copy(Src, 1, Dest, 1 + index, smaxlen);
		}
	}
	/// <summary>
	/// <para>
	/// Inserts a byte array into given byte array.
	/// </para>
	/// </summary>
	public static void InsertBytes(byte[] Src, ref byte[] Dest, int Index1)
	{
		int index;
		int smaxlen = ByteArrayLength(Src);
		if (smaxlen > 0)
		{
		  int dmaxlen = ByteArrayLength(Dest);
		  if (Index1 <= 1)
		    index = 0;
		  else
		  {
		    index = Index1 - 1;
		    if (index > dmaxlen)
		    {
		      index = dmaxlen;
		    }
		  }
		  // t keeps the old array, because Dest is replaced by a larger one before the copies.
		  byte[] t = Dest;
		  Dest = new byte[smaxlen + dmaxlen];
		  if (index > 0)
		  {
		    Array.Copy(t, 0, Dest, 0, index);
		  }
		  Array.Copy(Src, 0, Dest, index, smaxlen);
		  if (index < dmaxlen)
		  {
		    Array.Copy(t, index, Dest, index + smaxlen, dmaxlen - index);
		  }
		}
	}
	/// <summary>
	/// <para>
	/// Inserts a string into given string.
	/// </para>
	/// </summary>
	public static void InsertString(string Src, ref string Dest, int Index1)
	{
		int smaxlen, dmaxlen, index;
		string N1 = null, N2 = null;
		smaxlen = StringLength(Src);
		if (smaxlen > 0)
		{
		  dmaxlen = StringLength(Dest);
		  if (Index1 <= 1)
		    index = 0;
		  else
		  {
		    index = Index1 - 1;
		    if (index > dmaxlen)
		    {
		      index = dmaxlen;
		    }
		    if (index > 0)
		      N1 = Dest.Substring(0, index);
		  }
		  if (index < dmaxlen)
		    N2 = Dest.Substring(index);
		  Dest = string.Concat(N1, Src, N2);
		}
	}
	/// <summary>
	/// <para>
	/// Converts character into a byte array.
	/// </para>
	/// </summary>
	public static byte[] CharToBytes(AnsiChar Val)
	{
		byte[] result = null;
		SetByteArrayLength(ref result, 1);
		result[0] = (byte)Val;
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts character into a string.
	/// </para>
	/// </summary>
	public static string AnsiCharToString(AnsiChar Val)
	{
		// The byte maps directly to the code point with the same number, bypassing AnsiEncoding.
		// BytesToString decodes through the code page instead.
		return new string((char)(byte)Val, 1);
	}
	/// <summary>
	/// <para>
	/// Converts character into ANSI bytes.
	/// </para>
	/// </summary>
	public static byte[] CharToAnsiBytes(char Val)
	{
		// On multi-byte code pages one character can produce more than one byte.
		return AnsiEncoding.GetBytes(new string(Val, 1));
	}
	/// <summary>
	/// <para>
	/// Converts character into a string.
	/// </para>
	/// </summary>
	public static string CharToString(char Val)
	{
		return new string(Val, 1);
	}
	/// <summary>
	/// <para>
	/// Converts a Pascal short string to a byte array.
	/// </para>
	/// </summary>
	public static byte[] ShortStringToBytes([In] byte[] Val)
	{
		int len;
		byte[] result = null;
		ClearByteArray(ref result);
		len = ShortStringLength(Val);
		// An empty short string gives null.
		if (len > 0)
		{
		  result = new byte[len];
		  Array.Copy(Val, 1, result, 0, len);
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a Pascal short string to string.
	/// </para>
	/// </summary>
	public static string ShortStringToString([In] byte[] Val)
	{
		int len;
		string result = null;
		ClearString(ref result);
		len = ShortStringLength(Val);
		if (len > 0)
		{
		  result = AnsiEncoding.GetString(Val, 1, len);
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a string to ANSI bytes.
	/// </para>
	/// </summary>
	public static byte[] StringToBytes([In] string Val)
	{
		byte[] result = null;
		ClearByteArray(ref result);
		// null gives null, while "" gives an empty array.
		if (Val != null)
		  result = AnsiEncoding.GetBytes(Val);
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts ANSI bytes to string.
	/// </para>
	/// </summary>
	public static string BytesToString([In] byte[] Val)
	{
		string result = null;
		ClearString(ref result);
		if (Val != null)
		  result = AnsiEncoding.GetString(Val, 0, Val.Length);
		return result;
	}
	/// <summary>
	/// <para>
	/// Returns a copy of the byte array.
	/// </para>
	/// </summary>
	public static byte[] CopyBytes(byte[] Val)
	{
		int len;
		byte[] result = null;
		ClearByteArray(ref result);
		len = Val != null ? Val.Length : 0;
		// Zero-length input returns null. UTF8Encode("") and StringOfChar(ch, 0) both end with
		// Data null because of this.
		if (len > 0)
		{
		  result = new byte[len];
		  Array.Copy(Val, 0, result, 0, len);
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts ANSI bytes to string.
	/// </para>
	/// </summary>
	public static string BytesToStringAll(byte[] Val)
	{
		string result = null;
		ClearString(ref result);
		if (Val != null)
		  result = AnsiEncoding.GetString(Val, 0, Val.Length);
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts an array of char into ANSI bytes.
	/// </para>
	/// </summary>
	public static byte[] CharsToBytes(char[] Val)
	{
		byte[] result = null;
		ClearByteArray(ref result);
		if (Val != null)
		  result = AnsiEncoding.GetBytes(Val);
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts an array of char into a string.
	/// </para>
	/// </summary>
	public static string CharsToString(char[] Val)
	{
		string result = null;
		ClearString(ref result);
		if (Val != null)
		  result = new string(Val);
		return result;
	}
	/// <summary>
	/// <para>
	/// Returns N bytes of the array.
	/// </para>
	/// </summary>
	public static byte[] SubBytes(byte[] A, int S, int N)
	{
		int len;
		byte[] result = null;
		ClearByteArray(ref result);
		len = A != null ? A.Length : 0;
		if (len > 0)
		{
		  if (S + N > len)
		  {
		    N = len - S;
		  }
		  if (S < len)
		  {
		    result = new byte[N < 0 ? 0 : N];
		    Array.Copy(A, S, result, 0, N);
		  }
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts part of a byte array into a string.
	/// </para>
	/// </summary>
	public static string SubBytesToString(byte[] A, int S, int N)
	{
		int len;
		string result = null;
		ClearString(ref result);
		len = A != null ? A.Length : 0;
		if (len > 0)
		{
		  // N is cut back so S + N stays within the array; an S at or past the end gives null.
		  if (S + N > len)
		  {
		    N = len - S;
		  }
		  if (S < len)
		  {
		    result = AnsiEncoding.GetString(A, S, N);
		  }
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts part of a char array into ANSI bytes.
	/// </para>
	/// </summary>
	public static byte[] SubCharsToBytes(char[] A, int S, int N)
	{
		int len;
		byte[] result = null;
		ClearByteArray(ref result);
		len = A != null ? A.Length : 0;
		if (len > 0)
		{
		  if (S + N > len)
		  {
		    N = len - S;
		  }
		  if (S < len)
		  {
		    result = AnsiEncoding.GetBytes(A, S, N);
		  }
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts part of a char array into a string.
	/// </para>
	/// </summary>
	public static string SubCharsToString(char[] A, int S, int N)
	{
		int len;
		string result = null;
		ClearString(ref result);
		len = A != null ? A.Length : 0;
		if (len > 0)
		{
		  if (S + N > len)
		  {
		    N = len - S;
		  }
		  if (S < len)
		  {
		    result = new string(A, S, N);
		  }
		}
		return result;
	}
	internal static int NullTerminatedLength(byte[] a, int i, int maxlen)
	{
		int result = a != null ? a.Length : 0;
		if (result > 0)
		{
		  if (i + maxlen > result)
		  {
		    maxlen = result - i;
		  }
		  if (i > result)
		  {
		    result = 0;
		  }
		  else
		  {
		    result = maxlen;
		    for (int j = i; j <= i + maxlen - 1; j++)
		    {
		      if (a[j] == 0)
		      {
		        result = j - i;
		        break;
		      }
		    }
		  }
		}
		return result;
	}
	internal static int NullTerminatedCharLength(char[] a, int i, int maxlen)
	{
		int result = a != null ? a.Length : 0;
		if (result > 0)
		{
		  if (i + maxlen > result)
		  {
		    maxlen = result - i;
		  }
		  if (i > result)
		  {
		    result = 0;
		  }
		  else
		  {
		    result = maxlen;
		    for (int j = i; j <= i + maxlen - 1; j++)
		    {
		      if (a[j] == 0)
		      {
		        result = j - i;
		        break;
		      }
		    }
		  }
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts a null-terminated byte array into a byte array.
	/// </para>
	/// </summary>
	public static byte[] SubBytesToNull(byte[] A, int S, int N)
	{
		return SubBytes(A, S, NullTerminatedLength(A, S, N));
	}
	/// <summary>
	/// <para>
	/// Converts a null-terminated byte array into a string.
	/// </para>
	/// </summary>
	public static string SubBytesToStringNull(byte[] A, int S, int N)
	{
		return SubBytesToString(A, S, NullTerminatedLength(A, S, N));
	}
	/// <summary>
	/// <para>
	/// Converts a null-terminated array of AnsiChar into a string.
	/// </para>
	/// </summary>
	public static string SubBytesToStringNull(AnsiChar[] A, int S, int N)
	{
		byte[] bytes = null;
		if (A != null)
		  bytes = Array.ConvertAll(A, c => (byte)c);
		return SubBytesToStringNull(bytes, S, N);
	}
	/// <summary>
	/// <para>
	/// Converts a null-terminated char array into ANSI bytes.
	/// </para>
	/// </summary>
	public static byte[] SubCharsToBytesNull(char[] A, int S, int N)
	{
		return SubCharsToBytes(A, S, NullTerminatedCharLength(A, S, N));
	}
	/// <summary>
	/// <para>
	/// Converts a null-terminated char array into a string.
	/// </para>
	/// </summary>
	public static string SubCharsToStringNull(char[] A, int S, int N)
	{
		return SubCharsToString(A, S, NullTerminatedCharLength(A, S, N));
	}
	internal static void AssignBytesToShortString(ref byte[] Dest, int MaxLen, [In] byte[] Src)
	{
		// Src is cut to MaxLen bytes.
		int len = Src != null ? Src.Length : 0;
		if (len > MaxLen)
		  len = MaxLen;
		if (len > 0)
		{
		  if (Dest == null)
		    Dest = AllocBytes(MaxLen + 1);
		  Array.Copy(Src, 0, Dest, 1, len);
		}
		// With an empty Src and a null Dest, Dest stays null.
		SetShortStringLength(ref Dest, len);
	}
	public static void AssignCharToShortString(ref byte[] Dest, int MaxLen, char Src)
	{
		byte[] NewString;
		string Tmp = new string(Src, 1);
		NewString = AnsiEncoding.GetBytes(Tmp);
		AssignBytesToShortString(ref Dest, MaxLen, NewString);
	}
	public static void AssignByteArrayToShortString(ref byte[] Dest, int MaxLen, byte[] Src)
	{
		AssignBytesToShortString(ref Dest, MaxLen, Src);
	}
	public static void AssignStringToShortString(ref byte[] Dest, int MaxLen, string Src)
	{
		byte[] NewString = null;
		if (Src != null)
		{
		  // The cut to MaxLen is made in encoded bytes, not characters.
		  NewString = AnsiEncoding.GetBytes(Src);
		}
		AssignBytesToShortString(ref Dest, MaxLen, NewString);
	}
	public static void AssignByteArrayToShortStringLimited(ref byte[] Dest, int MaxLen, byte[] Src)
	{
		AssignBytesToShortString(ref Dest, MaxLen, Src);
	}
	public static void AssignCharsToShortString(ref byte[] Dest, int MaxLen, char[] Src)
	{
		byte[] NewString = null;
		if (Src != null)
		{
		  NewString = AnsiEncoding.GetBytes(Src);
		}
		AssignBytesToShortString(ref Dest, MaxLen, NewString);
	}
	public static void AssignByteSliceToShortString(ref byte[] Dest, int MaxLen, byte[] Src, int S, int N)
	{
		byte[] newstr = null;
		if (Src != null)
		{
		  newstr = new byte[N < 0 ? 0 : N];
		  Array.Copy(Src, S, newstr, 0, N);
		}
		AssignBytesToShortString(ref Dest, MaxLen, newstr);
	}
	public static void AssignCharSliceToShortString(ref byte[] Dest, int MaxLen, char[] Src, int S, int N)
	{
		byte[] newstr = null;
		if (Src != null)
		{
		  newstr = AnsiEncoding.GetBytes(Src, S, N);
		}
		AssignBytesToShortString(ref Dest, MaxLen, newstr);
	}
	public static void AssignByteSliceNullToShortString(ref byte[] Dest, int MaxLen, byte[] Src, int S, int N)
	{
		AssignByteSliceToShortString(ref Dest, MaxLen, Src, S, NullTerminatedLength(Src, S, N));
	}
	public static void AssignCharSliceNullToShortString(ref byte[] Dest, int MaxLen, char[] Src, int S, int N)
	{
		AssignCharSliceToShortString(ref Dest, MaxLen, Src, S, NullTerminatedCharLength(Src, S, N));
	}
	/// <summary>
	/// <para>
	/// Formats a Pascal short string.
	/// </para>
	/// </summary>
	public static string FormatBytes(byte[] S, string AFormat, IFormatProvider AProvider)
	{
		string res = ShortStringToString(S);
		if (AFormat != null)
		{
		  // The decoded string is argument 0 of AFormat; a null AFormat returns the text
		  // unformatted.
		  res = string.Format(AProvider, AFormat, new object[] { res });
		}
		return res;
	}
	/// <summary>
	/// <para>
	/// Converts a widestring to an UTF-8 string.
	/// </para>
	/// </summary>
	public static AnsiString UTF8Encode([In] string WS)
	{
		AnsiString result;
		result.Data = null;
		if (WS != null)
		{
		  result.Data = CopyBytes(global::System.Text.Encoding.UTF8.GetBytes(WS));
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts an UTF8 string to a widestring.
	/// </para>
	/// </summary>
	public static string UTF8Decode([In] AnsiString S)
	{
		string result = null;
		if (S.Data != null)
		{
		  result = global::System.Text.Encoding.UTF8.GetString(S.Data, 0, S.Data.Length);
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts an AnsiString into an UTF8 string.
	/// </para>
	/// </summary>
	public static AnsiString AnsiToUtf8([In] AnsiString S)
	{
		AnsiString result;
		result.Data = null;
		if (S.Data != null)
		{
		  // The bytes are decoded through AnsiEncoding first, so the result depends on the
		  // machine's code page.
		  result.Data = CopyBytes(global::System.Text.Encoding.UTF8.GetBytes(BytesToString(S.Data)));
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Converts an UTF8 string into an AnsiString.
	/// </para>
	/// </summary>
	public static AnsiString Utf8ToAnsi([In] AnsiString S)
	{
		AnsiString result;
		result.Data = null;
		if (S.Data != null)
		{
		  // Characters the ANSI code page cannot represent do not survive this conversion.
		  result.Data = StringToBytes(global::System.Text.Encoding.UTF8.GetString(S.Data, 0, S.Data.Length));
		}
		return result;
	}
	/// <summary>
	/// <para>
	/// Registers a finalize handler (analogue to unit finalizer).
	/// </para>
	/// </summary>
	public static void AddFinalizeHandler(_FinalizeHandler f)
	{
		// f is placed before the existing handlers, so the last handler registered runs first.
		FinalizeHandlers = Delegate.Combine(f, FinalizeHandlers) as _FinalizeHandler;
	}
	/// <summary>
	/// <para>
	/// Returns true if this application is a library, false for a regular application.
	/// </para>
	/// </summary>
	public static bool IsLibrary()
	{
		// GetEntryAssembly is null when the process was started by native code, which this reports
		// as a library.
		return (object)Assembly.GetEntryAssembly() == null;
	}
	/// <summary>
	/// <para>
	/// Initializes the support object, the ANSI encoding and the main thread.
	/// </para>
	/// </summary>
	public static void InitializeSystem()
	{
		SystemSupportObject = new global::DelphiObjectModel.ObjectBridge();
		// On .NET Framework, Encoding.Default is the system ANSI code page, so every ANSI
		// conversion here depends on machine settings.
		AnsiEncoding = global::System.Text.Encoding.Default;
		MainThreadRef = Thread.CurrentThread;
	}
}
}
}
