namespace Borland.Vcl.Units
{
	/// <summary>What the short date format says about the order of its parts.</summary>
	internal static class DateFormatInfo
	{
		/// <summary>Month-day-year, day-month-year or year-month-day.</summary>
		internal enum DateOrder : byte
		{
			doMDY,
			doDMY,
			doYMD
		}
	}
}
