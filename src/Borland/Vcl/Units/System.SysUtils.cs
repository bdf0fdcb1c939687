/*
 * Supplies Delphi-style runtime support on .NET: file open, share and attribute bit constants,
 * process-wide locale and formatting settings kept in static fields, and string helpers for case
 * conversion, comparison, trimming, quoting and line-break adjustment. The static constructor sets
 * the defaults, forces the class constructors of several other units, and then calls
 * InitializeVcl, so the first use of any member runs that setup once. Most AnsiString overloads
 * turn the byte data into a string, call the matching string method, and turn the result back into
 * bytes. Positions passed to Pos, PosEx and CopyStringPart are 1-based, while C# indexing uses
 * index - 1.
 */
using System;
using System.Text;
using Borland.Delphi;

namespace Borland.Vcl.Units
{
	public sealed partial class SysUtils
	{
		public const byte fmOpenRead = 0;

		public const byte fmOpenWrite = 1;

		public const byte fmOpenReadWrite = 2;

		/// <summary>
		/// The five share constants step by 0x10, so each value divided by 0x10 gives 0 to 4, the
		/// same order as the five FileShareModes entries.
		/// </summary>
		public const byte fmShareCompat = 0;

		public const byte fmShareExclusive = 0x10;

		public const byte fmShareDenyWrite = 0x20;

		public const byte fmShareDenyRead = 0x30;

		public const byte fmShareDenyNone = 0x40;

		public const byte faReadOnly = 1;

		public const byte faHidden = 2;

		public const byte faSysFile = 4;

		public const byte faVolumeID = 8;

		public const byte faDirectory = 0x10;

		public const byte faArchive = 0x20;

		/// <summary>
		/// The OR of every attribute bit above: 1|2|4|8|0x10|0x20 = 0x3F.
		/// </summary>
		public const byte faAnyFile = 0x3F;

		/// <summary>
		/// The static constructor body does not assign these locale settings, so they read as null
		/// or zero until InitializeVcl or a caller sets them.
		/// </summary>
		public static string CurrencyString;

		public static byte CurrencyFormat;

		public static byte NegCurrFormat;

		public static string ThousandSeparator;

		public static string DecimalSeparator;

		public static byte CurrencyDecimals;

		public static string DateSeparator;

		public static string ShortDateFormat;

		public static string LongDateFormat;

		public static string TimeSeparator;

		public static string TimeAMString;

		public static string TimePMString;

		public static string ShortTimeFormat;

		public static string LongTimeFormat;

		/// <summary>
		/// The static constructor allocates these name arrays with 12 and 7 slots. The slots start
		/// as null.
		/// </summary>
		public static string[] ShortMonthNames;

		public static string[] LongMonthNames;

		public static string[] ShortDayNames;

		public static string[] LongDayNames;

		public static TSysLocale SysLocale;

		public static ushort TwoDigitYearCenturyWindow;

		public static string ListSeparator;

		public static string[] TrueBoolStrs;

		public static string[] FalseBoolStrs;

		public const string DefaultTrueBoolStr = "True";

		public const string DefaultFalseBoolStr = "False";

		public static readonly char[] SwitchChars = new char[] { '-', '/' };

		public const byte MaxEraCount = 7;

		public const ushort UnixDateDelta = 25569;

		/// <summary>
		/// Row 0 holds common-year month lengths with February at 28, and row 1 holds leap-year
		/// lengths with February at 29. Index with [leap ? 1 : 0][month - 1].
		/// </summary>
		public static readonly ushort[][] MonthDays;

		public static string HexDisplayPrefix;

		public static char PathDelim;

		public static char DriveDelim;

		public static char PathSep;

		public static TLeadBytes LeadBytes;

		public static string EmptyStr;

		public static string EmptyWideStr;

		public static int Win32Platform;

		public static int Win32MajorVersion;

		public static int Win32MinorVersion;

		public static int Win32BuildNumber;

		public static string Win32CSDVersion;

		/// <summary>
		/// Two entries, each filled from a resolved resource string in the static constructor.
		/// </summary>
		internal static readonly string[] DefaultBoolStrs;

		internal static readonly float MSecsPerDayFloat;

		/// <summary>
		/// 24 * 60 * 60 * 1000 = 86400000 milliseconds. MSecsPerDayFloat holds the same value as a
		/// float.
		/// </summary>
		internal static readonly int MSecsPerDay;

		/// <summary>
		/// Ordered so the fmOpenRead, fmOpenWrite and fmOpenReadWrite values 0, 1 and 2 line up
		/// with Read, Write and ReadWrite.
		/// </summary>
		internal static readonly System.IO.FileAccess[] AccessModes;

		/// <summary>
		/// Entries 0 and 1 (compat and exclusive) both map to None. Entries 2 to 4 map to Read,
		/// Write and ReadWrite.
		/// </summary>
		internal static readonly System.IO.FileShare[] FileShareModes;

		/// <summary>
		/// Begin, Current and End sit at 0, 1 and 2.
		/// </summary>
		internal static readonly System.IO.SeekOrigin[] SeekOrigins;

		internal static TLanguages LanguageList;

		internal static System.Globalization.CultureInfo LocaleCulture;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static SysUtils()
		{
			// Global bootstrap runs before any field here is assigned.
			global::Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			// Arrays are allocated here, so code reached later in this constructor can write names
			// into the slots.
			global::Borland.Vcl.Units.SysUtils.ShortMonthNames = new string[12];
			global::Borland.Vcl.Units.SysUtils.LongMonthNames = new string[12];
			global::Borland.Vcl.Units.SysUtils.ShortDayNames = new string[7];
			global::Borland.Vcl.Units.SysUtils.LongDayNames = new string[7];
			global::Borland.Vcl.Units.SysUtils.TwoDigitYearCenturyWindow = 50;
			global::Borland.Vcl.Units.SysUtils.MonthDays = new ushort[][]
			{
				new ushort[] { 31, 28, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 },
				new ushort[] { 31, 29, 31, 30, 31, 30, 31, 31, 30, 31, 30, 31 }
			};
			// Resolved at type initialisation, so the prefix is fixed once for the process unless
			// a caller reassigns it.
			global::Borland.Vcl.Units.SysUtils.HexDisplayPrefix = global::Strings.ResourceStrings.ResolveString(653614);
			global::Borland.Vcl.Units.SysUtils.EmptyStr = "";
			global::Borland.Vcl.Units.SysUtils.EmptyWideStr = "";
			// Version fields start at zero and the service-pack text starts empty. Nothing in this
			// constructor body fills them.
			global::Borland.Vcl.Units.SysUtils.Win32Platform = 0;
			global::Borland.Vcl.Units.SysUtils.Win32MajorVersion = 0;
			global::Borland.Vcl.Units.SysUtils.Win32MinorVersion = 0;
			global::Borland.Vcl.Units.SysUtils.Win32BuildNumber = 0;
			global::Borland.Vcl.Units.SysUtils.Win32CSDVersion = "";
			global::Borland.Vcl.Units.SysUtils.DefaultBoolStrs = new string[2]
			{
				global::Strings.ResourceStrings.ResolveString(653620),
				global::Strings.ResourceStrings.ResolveString(653626)
			};
			global::Borland.Vcl.Units.SysUtils.MSecsPerDayFloat = 86400000f;
			global::Borland.Vcl.Units.SysUtils.MSecsPerDay = 86400000;
			global::Borland.Vcl.Units.SysUtils.AccessModes = new System.IO.FileAccess[3]
			{
				System.IO.FileAccess.Read,
				System.IO.FileAccess.Write,
				System.IO.FileAccess.ReadWrite
			};
			global::Borland.Vcl.Units.SysUtils.FileShareModes = new System.IO.FileShare[5]
			{
				System.IO.FileShare.None,
				System.IO.FileShare.None,
				System.IO.FileShare.Read,
				System.IO.FileShare.Write,
				System.IO.FileShare.ReadWrite
			};
			global::Borland.Vcl.Units.SysUtils.SeekOrigins = new System.IO.SeekOrigin[3]
			{
				System.IO.SeekOrigin.Begin,
				System.IO.SeekOrigin.Current,
				System.IO.SeekOrigin.End
			};
			global::Borland.Vcl.Units.SysUtils.LocaleCulture = null;
			// Other units' class constructors are forced only after every field above is set, so
			// code they run sees these defaults.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Math).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StrUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysConst).TypeHandle);
			// Runs last, after the fields and the dependent units are initialised.
			InitializeVcl();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void RaiseConvertError([System.Runtime.InteropServices.In] string format, [System.Runtime.InteropServices.In] params object[] Args)
		{
			// Always throws, so callers can treat a call as the end of their path. The message is
			// built by Format from format and Args.
			throw new EConvertError(global::Borland.Vcl.Units.SysUtils.Format(format, Args));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void ZeroDivideError()
		{
			// The message is looked up through SysConst's resources using a resolved resource key,
			// and the exception is always thrown.
			throw new System.DivideByZeroException(global::Borland.Delphi.Units.System.LoadResStringForType(typeof(global::Borland.Vcl.Units.SysConst), global::Strings.ResourceStrings.ResolveString(653634)));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string UpperCase([System.Runtime.InteropServices.In] string S)
		{
			string result;
			// An input that compares equal to null gives an empty string rather than a call to
			// ToUpper on it.
			if (global::Borland.Delphi.Units.System.CompareStrings(S, null) != 0)
			{
				// Parameterless ToUpper follows the current culture.
				result = S.ToUpper();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string UpperCase([System.Runtime.InteropServices.In] string S, TLocaleOptions LocaleOptions)
		{
			string result;
			if (global::Borland.Delphi.Units.System.CompareStrings(S, null) != 0)
			{
				// Any option other than loUserLocale uses the invariant culture, so results do not
				// depend on the thread's culture.
				if (LocaleOptions == TLocaleOptions.loUserLocale)
				{
					result = S.ToUpper();
				}
				else
				{
					result = S.ToUpper(System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			else
			{
				result = "";
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string LowerCase([System.Runtime.InteropServices.In] string S)
		{
			string result;
			if (global::Borland.Delphi.Units.System.CompareStrings(S, null) != 0)
			{
				result = S.ToLower();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string LowerCase([System.Runtime.InteropServices.In] string S, TLocaleOptions LocaleOptions)
		{
			string result;
			if (global::Borland.Delphi.Units.System.CompareStrings(S, null) != 0)
			{
				if (LocaleOptions == TLocaleOptions.loUserLocale)
				{
					result = S.ToLower();
				}
				else
				{
					result = S.ToLower(System.Globalization.CultureInfo.InvariantCulture);
				}
			}
			else
			{
				result = "";
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int CompareStr([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			// Culture-sensitive and case-sensitive using the current culture. Under string.Compare
			// rules, null sorts before any string and two nulls are equal.
			return string.Compare(S1, S2, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int CompareStr([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2, TLocaleOptions LocaleOptions)
		{
			int result;
			if (LocaleOptions == TLocaleOptions.loUserLocale)
			{
				result = string.Compare(S1, S2, false);
			}
			else
			{
				// Same comparison, but collation follows the invariant culture.
				result = string.Compare(S1, S2, false, System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool SameStr([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			return string.Compare(S1, S2, false) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool SameStr([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2, TLocaleOptions LocaleOptions)
		{
			// Equal only when CompareStr returns 0 for the chosen locale option.
			return global::Borland.Vcl.Units.SysUtils.CompareStr(S1, S2, LocaleOptions) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static int CompareTextWithCulture([System.Runtime.InteropServices.In] string s1, [System.Runtime.InteropServices.In] string s2, System.Globalization.CultureInfo culture)
		{
			// A null string counts as length 0, so null and "" compare equal.
			int length1 = s1?.Length ?? 0;
			int length2 = s2?.Length ?? 0;
			// The loop counts 1-based and indexes with index - 1. The result is a raw character
			// difference, not -1/0/1. For example, "abc" vs "ABD" matches a/A and b/B, then
			// returns 'C' - 'D' = -1.
			for (int index = 1; index <= length1; index++)
			{
				if (index > length2)
				{
					// s1 is longer and matched every character of s2: "abc" vs "ab" reaches index
					// 3 > 2 and returns 1.
					return 1;
				}
				int difference = char.ToUpper(s1[index - 1], culture) - char.ToUpper(s2[index - 1], culture);
				if (difference != 0)
				{
					return difference;
				}
			}
			// All shared characters matched, so the shorter string sorts first: "ab" vs "abc"
			// gives 2 - 3 = -1.
			return length1 - length2;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int CompareText([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			// Upper-cases each character with the current culture and then compares ordinally, so
			// results can differ from WideCompareText, which uses string.Compare collation with
			// ignoreCase.
			return global::Borland.Vcl.Units.SysUtils.CompareTextWithCulture(S1, S2, System.Globalization.CultureInfo.CurrentCulture);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int CompareText([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2, TLocaleOptions LocaleOptions)
		{
			int result;
			if (LocaleOptions == TLocaleOptions.loUserLocale)
			{
				result = global::Borland.Vcl.Units.SysUtils.CompareTextWithCulture(S1, S2, System.Globalization.CultureInfo.CurrentCulture);
			}
			else
			{
				result = global::Borland.Vcl.Units.SysUtils.CompareTextWithCulture(S1, S2, System.Globalization.CultureInfo.InvariantCulture);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool SameText([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			return global::Borland.Vcl.Units.SysUtils.CompareText(S1, S2) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool SameText([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2, TLocaleOptions LocaleOptions)
		{
			return global::Borland.Vcl.Units.SysUtils.CompareText(S1, S2, LocaleOptions) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static AnsiString AnsiUpperCase([System.Runtime.InteropServices.In] AnsiString S)
		{
			AnsiString result;
			// Converts bytes to a string, upper-cases it through WideUpperCase, and writes the
			// bytes back into a new AnsiString.
			result.Data = global::Borland.Delphi.Units.System.StringToBytes(global::Borland.Vcl.Units.SysUtils.WideUpperCase(global::Borland.Delphi.Units.System.BytesToString(S.Data)));
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string AnsiUpperCase([System.Runtime.InteropServices.In] string S)
		{
			return global::Borland.Vcl.Units.SysUtils.WideUpperCase(S);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static AnsiString AnsiLowerCase([System.Runtime.InteropServices.In] AnsiString S)
		{
			AnsiString result;
			result.Data = global::Borland.Delphi.Units.System.StringToBytes(global::Borland.Vcl.Units.SysUtils.WideLowerCase(global::Borland.Delphi.Units.System.BytesToString(S.Data)));
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string AnsiLowerCase([System.Runtime.InteropServices.In] string S)
		{
			return global::Borland.Vcl.Units.SysUtils.WideLowerCase(S);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int AnsiCompareStr([System.Runtime.InteropServices.In] AnsiString S1, [System.Runtime.InteropServices.In] AnsiString S2)
		{
			// Both byte arrays are converted to strings first, so the comparison follows
			// WideCompareStr's culture-sensitive rules.
			return global::Borland.Vcl.Units.SysUtils.WideCompareStr(global::Borland.Delphi.Units.System.BytesToString(S1.Data), global::Borland.Delphi.Units.System.BytesToString(S2.Data));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int AnsiCompareStr([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			return global::Borland.Vcl.Units.SysUtils.WideCompareStr(S1, S2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool AnsiSameStr([System.Runtime.InteropServices.In] AnsiString S1, [System.Runtime.InteropServices.In] AnsiString S2)
		{
			return global::Borland.Vcl.Units.SysUtils.WideCompareStr(global::Borland.Delphi.Units.System.BytesToString(S1.Data), global::Borland.Delphi.Units.System.BytesToString(S2.Data)) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool AnsiSameStr([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			return global::Borland.Vcl.Units.SysUtils.WideCompareStr(S1, S2) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int AnsiCompareText([System.Runtime.InteropServices.In] AnsiString S1, [System.Runtime.InteropServices.In] AnsiString S2)
		{
			// Case-insensitive comparison via string.Compare with ignoreCase true, after the
			// byte-to-string conversion.
			return global::Borland.Vcl.Units.SysUtils.WideCompareText(global::Borland.Delphi.Units.System.BytesToString(S1.Data), global::Borland.Delphi.Units.System.BytesToString(S2.Data));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int AnsiCompareText([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			return global::Borland.Vcl.Units.SysUtils.WideCompareText(S1, S2);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool AnsiSameText([System.Runtime.InteropServices.In] AnsiString S1, [System.Runtime.InteropServices.In] AnsiString S2)
		{
			return global::Borland.Vcl.Units.SysUtils.WideCompareText(global::Borland.Delphi.Units.System.BytesToString(S1.Data), global::Borland.Delphi.Units.System.BytesToString(S2.Data)) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool AnsiSameText([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			return global::Borland.Vcl.Units.SysUtils.WideCompareText(S1, S2) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string WideUpperCase([System.Runtime.InteropServices.In] string S)
		{
			string result;
			if (global::Borland.Delphi.Units.System.CompareStrings(S, null) != 0)
			{
				result = S.ToUpper();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string WideLowerCase([System.Runtime.InteropServices.In] string S)
		{
			string result;
			if (global::Borland.Delphi.Units.System.CompareStrings(S, null) != 0)
			{
				result = S.ToLower();
			}
			else
			{
				result = "";
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int WideCompareStr([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			return string.Compare(S1, S2, false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool WideSameStr([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			return string.Compare(S1, S2, false) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int WideCompareText([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			// ignoreCase true with current-culture collation. This differs from CompareText, which
			// compares upper-cased characters by code value.
			return string.Compare(S1, S2, true);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool WideSameText([System.Runtime.InteropServices.In] string S1, [System.Runtime.InteropServices.In] string S2)
		{
			return string.Compare(S1, S2, true) == 0;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string Trim([System.Runtime.InteropServices.In] string S)
		{
			int start;
			// Control characters and spaces (any char <= ' ') count as blanks. A null S has length
			// 0 and yields "".
			int finish = S?.Length ?? 0;
			int length = finish;
			start = 1;
			for (; start <= finish && S[start - 1] <= ' '; start++)
			{
			}
			string result;
			// Every character was blank, or S was empty.
			if (start > finish)
			{
				result = "";
			}
			else
			{
				// This scan needs no lower bound: start <= finish and S[start - 1] > ' ' are known
				// here, so the scan stops at start at the latest.
				for (; S[finish - 1] <= ' '; finish--)
				{
				}
				// For example, "  ab " gives start 3 and finish 4, so CopyStringPart(S, 3, 2)
				// returns "ab". When nothing was trimmed, the same instance is returned.
				if (start != 1 || finish != length)
				{
					result = global::Borland.Delphi.Units.System.CopyStringPart(S, start, finish - start + 1);
				}
				else
				{
					result = S;
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string TrimLeft([System.Runtime.InteropServices.In] string S)
		{
			int start;
			int length = S?.Length ?? 0;
			start = 1;
			for (; start <= length && S[start - 1] <= ' '; start++)
			{
			}
			string result;
			if (start > length)
			{
				result = "";
			}
			else if (start != 1)
			{
				// A count of int.MaxValue takes the rest of the string from the first non-blank
				// character.
				result = global::Borland.Delphi.Units.System.CopyStringPart(S, start, int.MaxValue);
			}
			else
			{
				result = S;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string TrimRight([System.Runtime.InteropServices.In] string S)
		{
			int finish;
			int length = S?.Length ?? 0;
			finish = length;
			// For example, "ab  " stops at finish 2 and copies the first 2 characters. A null or
			// untrimmed S is returned as it is.
			for (; finish > 0 && S[finish - 1] <= ' '; finish--)
			{
			}
			string result;
			if (finish != length)
			{
				result = global::Borland.Delphi.Units.System.CopyStringPart(S, 1, finish);
			}
			else
			{
				result = S;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int AnsiPos([System.Runtime.InteropServices.In] AnsiString Substr, [System.Runtime.InteropServices.In] AnsiString S)
		{
			int result = 0;
			uint subLength;
			TMbcsByteType byteType;
			uint length;
			byte[] data = S.Data;
			length = (uint)(data != null ? data.Length : 0);
			byte[] subData = Substr.Data;
			subLength = (uint)(subData != null ? subData.Length : 0);
			// An empty source or an empty substring gives 0 without searching.
			if (length != 0u && subLength != 0u)
			{
				result = global::Borland.Delphi.Units.System.Pos(Substr, S);
				// Each pass checks the candidate, then advances result by 1 and searches again
				// from there with PosEx. The loop stops when no match remains or fewer than
				// subLength bytes remain from result.
				for (; result != 0 && length - result + 1L >= subLength; result++, result = global::Borland.Vcl.Units.StrUtils.PosEx(Substr, S, result))
				{
					byteType = global::Borland.Vcl.Units.SysUtils.ByteType(S, result);
					// A candidate starting on a trail byte is skipped. Otherwise the bytes at that
					// position are compared with Substr through CompareStringA, and a return of 2
					// is taken as equal.
					if (byteType != TMbcsByteType.mbTrailByte && global::Interop.NativeMethods.CompareStringA(1024u, 0u, global::Borland.Delphi.Units.System.BytesToString(global::Borland.Delphi.Units.System.CopyBytesPart(S.Data, result, (int)subLength)), (int)subLength, global::Borland.Delphi.Units.System.BytesToString(Substr.Data), (int)subLength) == 2)
					{
						return result;
					}
					if (byteType == TMbcsByteType.mbLeadByte)
					{
						// A lead-byte candidate moves one extra byte, so the next search starts
						// past the whole two-byte character.
						result++;
					}
				}
				// Every candidate was rejected.
				result = 0;
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int AnsiPos([System.Runtime.InteropServices.In] string Substr, [System.Runtime.InteropServices.In] string S)
		{
			// The string overload is a plain 1-based Pos with no byte-type checks.
			return global::Borland.Delphi.Units.System.Pos(Substr, S);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string QuotedStr([System.Runtime.InteropServices.In] string S)
		{
			return global::Borland.Vcl.Units.SysUtils.QuotedStr(S, '\'');
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string QuotedStr([System.Runtime.InteropServices.In] string S, char QuoteChar)
		{
			int index;
			// A null S gives an empty builder, so the result is just two quote characters.
			System.Text.StringBuilder builder = new System.Text.StringBuilder(S);
			index = builder.Length - 1;
			if (index >= 0)
			{
				// Walking from the end backwards means each inserted quote shifts only characters
				// already visited. For example, a'b with ' becomes a''b and then 'a''b'.
				do
				{
					if (builder[index] == QuoteChar)
					{
						builder.Insert(index, QuoteChar);
					}
					index--;
				}
				while (index != -1);
			}
			// Outer quotes are added after doubling so they are not doubled themselves.
			builder.Insert(0, QuoteChar);
			builder.Append(QuoteChar);
			return builder.ToString();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static AnsiString AnsiQuotedStr([System.Runtime.InteropServices.In] AnsiString S, AnsiChar Quote)
		{
			AnsiString result;
			result.Data = global::Borland.Delphi.Units.System.StringToBytes(global::Borland.Vcl.Units.SysUtils.QuotedStr(global::Borland.Delphi.Units.System.BytesToString(S.Data), (char)(byte)Quote));
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string AnsiQuotedStr([System.Runtime.InteropServices.In] string S, char Quote)
		{
			return global::Borland.Vcl.Units.SysUtils.QuotedStr(S, Quote);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string DequotedStr([System.Runtime.InteropServices.In] string S)
		{
			return global::Borland.Vcl.Units.SysUtils.DequotedStr(S, '\'');
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string DequotedStr([System.Runtime.InteropServices.In] string S, char QuoteChar)
		{
			string result;
			int position = 1;
			// Starts at position 1, so S must begin with QuoteChar or the result is empty.
			result = global::Borland.Vcl.Units.SysUtils.DequotedStr(S, QuoteChar, ref position);
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string DequotedStr([System.Runtime.InteropServices.In] string S, char QuoteChar, ref int p)
		{
			int length, start;
			bool done;
			System.Text.StringBuilder builder;
			string result;
			// p is 1-based and must point at the opening quote. Otherwise the result is empty and
			// p is left unchanged.
			if (global::Borland.Delphi.Units.System.CompareStrings(S, "") == 0 || S[p - 1] != QuoteChar)
			{
				result = "";
			}
			else
			{
				builder = new System.Text.StringBuilder();
				length = S?.Length ?? 0;
				done = false;
				// Skips the opening quote. start marks the first character of the text run not yet
				// copied.
				p = p + 1;
				start = p;
				while (p <= length && !done)
				{
					if (S[p - 1] == QuoteChar)
					{
						// A quote that is last or not followed by another quote closes the string.
						// The pending run is appended and the loop ends.
						if (p == length || S[p] != QuoteChar)
						{
							builder.Append(global::Borland.Delphi.Units.System.CopyStringPart(S, start, p - start));
							done = true;
						}
						else
						{
							// Doubled quote: the run including one quote is appended, and start
							// jumps past the second quote. For example, 'it''s' appends "it'"
							// here, then "s" at the closing quote, giving "it's" with p ending at
							// 8.
							p = p + 1;
							builder.Append(global::Borland.Delphi.Units.System.CopyStringPart(S, start, p - start));
							start = p + 1;
						}
					}
					// After the loop, p is one past the closing quote, which lets callers continue
					// parsing from there. If no closing quote is found, text after the last
					// doubled quote is not appended.
					p = p + 1;
				}
				result = builder.ToString();
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static AnsiString AnsiDequotedStr([System.Runtime.InteropServices.In] AnsiString S, AnsiChar AQuote)
		{
			AnsiString result;
			string text;
			int position = 1;
			// The quote byte is widened to char through byte so values above 127 keep their byte
			// value.
			text = global::Borland.Vcl.Units.SysUtils.DequotedStr(global::Borland.Delphi.Units.System.BytesToString(S.Data), (char)(byte)AQuote, ref position);
			result.Data = global::Borland.Delphi.Units.System.StringToBytes(text);
			// An empty dequoted result means either that S was not quoted or that S was exactly
			// two quote bytes, an empty quoted string. Only the second case keeps the empty
			// result.
			if (global::Borland.Delphi.Units.System.CompareStrings(global::Borland.Delphi.Units.System.BytesToString(result.Data), "") == 0)
			{
				byte[] data = S.Data;
				if ((data != null ? data.Length : 0) != 2 || S.Data[0] != (byte)AQuote || S.Data[1] != (byte)AQuote)
				{
					result = S;
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string AnsiDequotedStr([System.Runtime.InteropServices.In] string S, char AQuote)
		{
			string result, text;
			int position = 1;
			text = global::Borland.Vcl.Units.SysUtils.DequotedStr(S, AQuote, ref position);
			result = text;
			if (global::Borland.Delphi.Units.System.CompareStrings(result, "") == 0)
			{
				// For example, abc with ' dequotes to "" and is returned as abc, while '' stays
				// "".
				if ((S?.Length ?? 0) != 2 || S[0] != AQuote || S[1] != AQuote)
				{
					result = S;
				}
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string AdjustLineBreaks([System.Runtime.InteropServices.In] string S, [System.Runtime.InteropServices.DefaultParameterValue(TTextLineBreakStyle.tlbsCRLF)] TTextLineBreakStyle Style)
		{
			int position, inserted;
			System.Text.StringBuilder builder;
			string result;
			if (Style == TTextLineBreakStyle.tlbsCRLF)
			{
				// inserted counts the characters added so far, so a 0-based position in S maps to
				// position + inserted in the builder.
				builder = new System.Text.StringBuilder(S);
				inserted = 0;
				// Pos is 1-based and returns 0 when nothing is found, so subtracting 1 gives a
				// 0-based index, or -1 to skip the loop.
				position = global::Borland.Delphi.Units.System.Pos(global::Strings.ResourceStrings.ResolveString(653700), S) - 1;
				if (position >= 0)
				{
					do
					{
						// A carriage return is inserted only when the match is at the start or not
						// already preceded by '\r' in the original S.
						if (position == 0 || S[position - 1] != '\r')
						{
							builder.Insert(position + inserted, '\r');
							inserted++;
						}
						// position + 2 is the 1-based index one past the current match, so the
						// next search starts after it.
						position = global::Borland.Vcl.Units.StrUtils.PosEx(global::Strings.ResourceStrings.ResolveString(653706), S, position + 2) - 1;
					}
					while (position >= 0);
				}
				result = builder.ToString();
			}
			else
			{
				// Other styles replace every occurrence of one resolved resource string with
				// another.
				result = global::Borland.Vcl.Units.SysUtils.StringReplace(S, global::Strings.ResourceStrings.ResolveString(653712), global::Strings.ResourceStrings.ResolveString(653720), TReplaceFlags.rfReplaceAll);
			}
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static bool ContainsChar(char ch, [System.Runtime.InteropServices.In] params char[] BreakChars)
		{
			bool found = false;
			// A null or empty BreakChars gives last = -1, so the loop never runs and the result is
			// false.
			int last = (BreakChars != null ? BreakChars.Length : 0) - 1;
			for (int index = 0; index <= last; index++)
			{
				if (BreakChars[index] == ch)
				{
					found = true;
					break;
				}
			}
			return found;
		}
	}
}
