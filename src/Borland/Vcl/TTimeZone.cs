using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// A time zone as Windows describes it (TIME_ZONE_INFORMATION): the bias from UTC in
	/// minutes (UTC = local + Bias), the names and the dates on which standard and daylight time
	/// start, each with its extra bias. Passed to SqlTimSt.LocalToUTC and UTCToLocal.
	/// </summary>
	[TUnitName("Borland.Vcl.SqlTimSt")]
	[StructLayout(LayoutKind.Sequential, CharSet = CharSet.Unicode)]
	public struct TTimeZone
	{
		public int Bias;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string StandardName;
		public _SYSTEMTIME StandardDate;
		public int StandardBias;
		[MarshalAs(UnmanagedType.ByValTStr, SizeConst = 32)]
		public string DaylightName;
		public _SYSTEMTIME DaylightDate;
		public int DaylightBias;
	}
}
