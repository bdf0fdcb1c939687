using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using Borland.Delphi;
using Borland.Delphi.Units;
using Interop;
using System.IO;

namespace Borland.Vcl.Units
{
	public sealed partial class SysUtils
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void GetLocaleFormatSettings(int LCID, ref TFormatSettings FormatSettings)
		{
			int num;
			System.Globalization.CultureInfo cultureInfo;
			// Flag 1 asks only for installed locales. Otherwise the current thread culture is
			// used.
			if ((int)NativeMethods.IsValidLocale((uint)LCID, 1u) == 0)
			{
				num = System.Threading.Thread.CurrentThread.CurrentCulture.LCID;
			}
			else
			{
				num = LCID;
			}
			cultureInfo = new System.Globalization.CultureInfo(num);
			FormatSettings.CurrencyString = cultureInfo.NumberFormat.CurrencySymbol;
			FormatSettings.CurrencyFormat = (byte)cultureInfo.NumberFormat.CurrencyPositivePattern;
			FormatSettings.NegCurrFormat = (byte)cultureInfo.NumberFormat.CurrencyNegativePattern;
			FormatSettings.ThousandSeparator = cultureInfo.NumberFormat.NumberGroupSeparator;
			FormatSettings.DecimalSeparator = cultureInfo.NumberFormat.NumberDecimalSeparator;
			FormatSettings.CurrencyDecimals = (byte)cultureInfo.NumberFormat.CurrencyDecimalDigits;
			FormatSettings.DateSeparator = cultureInfo.DateTimeFormat.DateSeparator;
			FormatSettings.ShortDateFormat = ConvertClrDateTimeFormat(cultureInfo.DateTimeFormat.ShortDatePattern);
			FormatSettings.LongDateFormat = ConvertClrDateTimeFormat(cultureInfo.DateTimeFormat.LongDatePattern);
			FormatSettings.TimeSeparator = cultureInfo.DateTimeFormat.TimeSeparator;
			FormatSettings.TimeAMString = cultureInfo.DateTimeFormat.AMDesignator;
			FormatSettings.TimePMString = cultureInfo.DateTimeFormat.PMDesignator;
			FormatSettings.ShortTimeFormat = ConvertClrDateTimeFormat(cultureInfo.DateTimeFormat.ShortTimePattern);
			FormatSettings.LongTimeFormat = ConvertClrDateTimeFormat(cultureInfo.DateTimeFormat.LongTimePattern);

			num = 0;
			do
			{
				// .NET month name arrays hold 13 entries with an empty last one, so only the first
				// 12 are copied.
				FormatSettings.ShortMonthNames[num + 1 - 1] = cultureInfo.DateTimeFormat.AbbreviatedMonthNames[num];
				FormatSettings.LongMonthNames[num + 1 - 1] = cultureInfo.DateTimeFormat.MonthNames[num];
				num++;
			}
			while (num != 12);

			num = 0;
			do
			{
				// .NET day names start with Sunday at index 0.
				FormatSettings.ShortDayNames[num + 1 - 1] = cultureInfo.DateTimeFormat.AbbreviatedDayNames[num];
				FormatSettings.LongDayNames[num + 1 - 1] = cultureInfo.DateTimeFormat.DayNames[num];
				num++;
			}
			while (num != 7);

			FormatSettings.ListSeparator = cultureInfo.TextInfo.ListSeparator;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.IO.FileStream FileOpen([In] string FileName, uint Mode)
		{
			System.IO.FileStream result = null;
			// The low 2 bits select the access mode and bits 4..7 select the share mode. An access
			// value of 3 returns null without opening anything.
			if ((Mode & 3) <= 2 && (Mode & 240) >> 4 <= 64)
			{
				result = System.IO.File.Open(FileName, System.IO.FileMode.Open, SysUtils.AccessModes[(int)Mode & 3], SysUtils.FileShareModes[((int)Mode & 240) >> 4]);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.IO.FileStream FileCreate([In] string FileName)
		{
			// FileMode.Create truncates an existing file to zero length.
			return System.IO.File.Open(FileName, System.IO.FileMode.Create);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static System.IO.FileStream FileCreate([In] string FileName, int Rights)
		{
			return System.IO.File.Open(FileName, System.IO.FileMode.Create);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref byte[] Buffer, uint Count)
		{
			byte[] buffer = Buffer;
			// Count is clamped to the buffer length. A null or empty buffer therefore reads
			// nothing and returns -1.
			if (Count > (uint)(buffer != null ? buffer.Length : 0))
			{
				Count = (uint)(buffer != null ? buffer.Length : 0);
			}
			int result;
			if (Handle != null && Count > 0)
			{
				// May return fewer than Count bytes, and 0 at end of file.
				result = Handle.Read(Buffer, 0, (int)Count);
			}
			else
			{
				result = -1;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref bool Buffer, uint Count)
		{
			int result;
			// Count must equal the size of the type, here 1 byte. Otherwise -1 is returned and
			// Buffer is left unchanged.
			if (Count != 1)
			{
				result = -1;
			}
			else
			{
				byte[] bytes = new byte[1];
				byte[] oldBytes = bytes;
				bytes = new byte[Count];
				byte[] newBytes = bytes;
				if (Count > 0 && oldBytes != null)
				{
					int copyLength = oldBytes.Length;
					if (copyLength > (int)Count)
					{
						copyLength = (int)Count;
					}
					if (copyLength > 0)
					{
						Array.Copy(oldBytes, newBytes, copyLength);
					}
				}
				bytes = newBytes;
				result = SysUtils.FileRead(Handle, ref bytes, Count);
				// The array starts zeroed, so a short read converts whatever bytes did arrive plus
				// zeros. The value is built in BitConverter's machine byte order.
				Buffer = BitConverter.ToBoolean(bytes, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref char Buffer, uint Count)
		{
			int result;
			// Count must be 2, the size of a UTF-16 char.
			if (Count != 2)
			{
				result = -1;
			}
			else
			{
				byte[] bytes = new byte[2];
				byte[] oldBytes = bytes;
				bytes = new byte[Count];
				byte[] newBytes = bytes;
				if (Count > 0 && oldBytes != null)
				{
					int copyLength = oldBytes.Length;
					if (copyLength > (int)Count)
					{
						copyLength = (int)Count;
					}
					if (copyLength > 0)
					{
						Array.Copy(oldBytes, newBytes, copyLength);
					}
				}
				bytes = newBytes;
				result = SysUtils.FileRead(Handle, ref bytes, Count);
				Buffer = BitConverter.ToChar(bytes, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref double Buffer, uint Count)
		{
			int result;
			// Count must be 8, the size of a double.
			if (Count != 8)
			{
				result = -1;
			}
			else
			{
				byte[] bytes = new byte[8];
				byte[] oldBytes = bytes;
				bytes = new byte[Count];
				byte[] newBytes = bytes;
				if (Count > 0 && oldBytes != null)
				{
					int copyLength = oldBytes.Length;
					if (copyLength > (int)Count)
					{
						copyLength = (int)Count;
					}
					if (copyLength > 0)
					{
						Array.Copy(oldBytes, newBytes, copyLength);
					}
				}
				bytes = newBytes;
				result = SysUtils.FileRead(Handle, ref bytes, Count);
				Buffer = BitConverter.ToDouble(bytes, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref float Buffer, uint Count)
		{
			int result;
			// Count must be 4, the size of a float.
			if (Count != 4)
			{
				result = -1;
			}
			else
			{
				byte[] bytes = new byte[4];
				byte[] oldBytes = bytes;
				bytes = new byte[Count];
				byte[] newBytes = bytes;
				if (Count > 0 && oldBytes != null)
				{
					int copyLength = oldBytes.Length;
					if (copyLength > (int)Count)
					{
						copyLength = (int)Count;
					}
					if (copyLength > 0)
					{
						Array.Copy(oldBytes, newBytes, copyLength);
					}
				}
				bytes = newBytes;
				result = SysUtils.FileRead(Handle, ref bytes, Count);
				Buffer = BitConverter.ToSingle(bytes, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref int Buffer, uint Count)
		{
			int result;
			// Count must be 4, the size of an int.
			if (Count != 4)
			{
				result = -1;
			}
			else
			{
				byte[] bytes = new byte[4];
				byte[] oldBytes = bytes;
				bytes = new byte[Count];
				byte[] newBytes = bytes;
				if (Count > 0 && oldBytes != null)
				{
					int copyLength = oldBytes.Length;
					if (copyLength > (int)Count)
					{
						copyLength = (int)Count;
					}
					if (copyLength > 0)
					{
						Array.Copy(oldBytes, newBytes, copyLength);
					}
				}
				bytes = newBytes;
				result = SysUtils.FileRead(Handle, ref bytes, Count);
				Buffer = BitConverter.ToInt32(bytes, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref uint Buffer, uint Count)
		{
			int result;
			// Count must be 4, the size of a uint.
			if (Count != 4)
			{
				result = -1;
			}
			else
			{
				byte[] bytes = new byte[4];
				byte[] oldBytes = bytes;
				bytes = new byte[Count];
				byte[] newBytes = bytes;
				if (Count > 0 && oldBytes != null)
				{
					int copyLength = oldBytes.Length;
					if (copyLength > (int)Count)
					{
						copyLength = (int)Count;
					}
					if (copyLength > 0)
					{
						Array.Copy(oldBytes, newBytes, copyLength);
					}
				}
				bytes = newBytes;
				result = SysUtils.FileRead(Handle, ref bytes, Count);
				Buffer = BitConverter.ToUInt32(bytes, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref short Buffer, uint Count)
		{
			int result;
			// Count must be 2, the size of a short.
			if (Count != 2)
			{
				result = -1;
			}
			else
			{
				byte[] bytes = new byte[2];
				byte[] oldBytes = bytes;
				bytes = new byte[Count];
				byte[] newBytes = bytes;
				if (Count > 0 && oldBytes != null)
				{
					int copyLength = oldBytes.Length;
					if (copyLength > (int)Count)
					{
						copyLength = (int)Count;
					}
					if (copyLength > 0)
					{
						Array.Copy(oldBytes, newBytes, copyLength);
					}
				}
				bytes = newBytes;
				result = SysUtils.FileRead(Handle, ref bytes, Count);
				Buffer = BitConverter.ToInt16(bytes, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref ushort Buffer, uint Count)
		{
			int result;
			// Count must be 2, the size of a ushort.
			if (Count != 2)
			{
				result = -1;
			}
			else
			{
				byte[] bytes = new byte[2];
				byte[] oldBytes = bytes;
				bytes = new byte[Count];
				byte[] newBytes = bytes;
				if (Count > 0 && oldBytes != null)
				{
					int copyLength = oldBytes.Length;
					if (copyLength > (int)Count)
					{
						copyLength = (int)Count;
					}
					if (copyLength > 0)
					{
						Array.Copy(oldBytes, newBytes, copyLength);
					}
				}
				bytes = newBytes;
				result = SysUtils.FileRead(Handle, ref bytes, Count);
				Buffer = BitConverter.ToUInt16(bytes, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref long Buffer, uint Count)
		{
			int result;
			// Count must be 8, the size of a long.
			if (Count != 8)
			{
				result = -1;
			}
			else
			{
				byte[] bytes = new byte[8];
				byte[] oldBytes = bytes;
				bytes = new byte[Count];
				byte[] newBytes = bytes;
				if (Count > 0 && oldBytes != null)
				{
					int copyLength = oldBytes.Length;
					if (copyLength > (int)Count)
					{
						copyLength = (int)Count;
					}
					if (copyLength > 0)
					{
						Array.Copy(oldBytes, newBytes, copyLength);
					}
				}
				bytes = newBytes;
				result = SysUtils.FileRead(Handle, ref bytes, Count);
				Buffer = BitConverter.ToInt64(bytes, 0);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileRead(System.IO.FileStream Handle, ref string Buffer, uint Count, [DefaultParameterValue(false)] bool IsWide)
		{
			int result;
			byte[] bytes = null;
			byte[] oldBytes = bytes;
			uint length = Count;
			// Count is a byte count. Values of 2^31 and above count as negative and give an empty
			// array, so the read returns -1 and Buffer becomes empty.
			if ((int)Count < 0)
			{
				length = 0;
			}
			bytes = new byte[length];
			byte[] newBytes = bytes;
			if ((int)Count > 0 && oldBytes != null)
			{
				int copyLength = oldBytes.Length;
				if (copyLength > (int)Count)
				{
					copyLength = (int)Count;
				}
				if (copyLength > 0)
				{
					Array.Copy(oldBytes, newBytes, copyLength);
				}
			}
			bytes = newBytes;
			result = SysUtils.FileRead(Handle, ref bytes, Count);
			// The whole array is decoded even after a short read, so missing bytes become zero
			// characters. With IsWide, an odd byte count leaves a dangling half character.
			if (IsWide)
			{
				Buffer = System.Text.Encoding.Unicode.GetString(bytes, 0, bytes.Length);
			}
			else
			{
				Buffer = Borland.Delphi.Units.System.StringOf(bytes);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] byte[] Buffer, uint Count)
		{
			// Count is clamped to the buffer length, and an empty buffer returns -1.
			if (Count > (uint)(Buffer != null ? Buffer.Length : 0))
			{
				Count = (uint)(Buffer != null ? Buffer.Length : 0);
			}
			int result;
			if (Handle != null && Count > 0)
			{
				long position = Handle.Position;
				Handle.Write(Buffer, 0, (int)Count);
				// Returns the actual change in position, not the requested Count.
				result = (int)(Handle.Position - position);
			}
			else
			{
				result = -1;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] bool Buffer, uint Count)
		{
			int result;
			if (Count != 1)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileWrite(Handle, BitConverter.GetBytes(Buffer), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] char Buffer, uint Count)
		{
			int result;
			if (Count != 2)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileWrite(Handle, BitConverter.GetBytes(Buffer), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] double Buffer, uint Count)
		{
			int result;
			if (Count != 8)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileWrite(Handle, BitConverter.GetBytes(Buffer), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] float Buffer, uint Count)
		{
			int result;
			if (Count != 4)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileWrite(Handle, BitConverter.GetBytes(Buffer), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] int Buffer, uint Count)
		{
			int result;
			if (Count != 4)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileWrite(Handle, BitConverter.GetBytes(Buffer), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] uint Buffer, uint Count)
		{
			int result;
			if (Count != 4)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileWrite(Handle, BitConverter.GetBytes(Buffer), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] short Buffer, uint Count)
		{
			int result;
			if (Count != 2)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileWrite(Handle, BitConverter.GetBytes(Buffer), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] ushort Buffer, uint Count)
		{
			int result;
			if (Count != 2)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileWrite(Handle, BitConverter.GetBytes(Buffer), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] long Buffer, uint Count)
		{
			int result;
			if (Count != 8)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileWrite(Handle, BitConverter.GetBytes(Buffer), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileWrite(System.IO.FileStream Handle, [In] string Buffer, uint Count, [DefaultParameterValue(false)] bool IsWide)
		{
			int result;
			// Count is in bytes of the encoded text and is clamped to it. Example: "ab" wide is 4
			// bytes, so Count = 2 writes only "a".
			if (IsWide)
			{
				result = SysUtils.FileWrite(Handle, System.Text.Encoding.Unicode.GetBytes(Buffer), Count);
			}
			else
			{
				System.IO.FileStream handle = Handle;
				AnsiString ansiString = default(AnsiString);
				ansiString.Data = Borland.Delphi.Units.System.StringToBytes(Buffer);
				result = SysUtils.FileWrite(handle, Borland.Delphi.Units.System.BytesOf(ansiString), Count);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileSeek(System.IO.FileStream Handle, int Offset, int Origin)
		{
			// The 64-bit position is truncated to int, so positions past 2^31 - 1 wrap.
			return (int)SysUtils.FileSeek(Handle, (long)Offset, Origin);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static long FileSeek(System.IO.FileStream Handle, [In] long Offset, int Origin)
		{
			// Origin is an index into SeekOrigins. A value outside that table throws instead of
			// returning an error.
			return Handle.Seek(Offset, SysUtils.SeekOrigins[Origin]);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void FileClose(System.IO.FileStream Handle)
		{
			Handle.Close();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileGetDate(System.IO.FileStream Handle)
		{
			int result;
			if (Handle == null)
			{
				result = -1;
			}
			else
			{
				TDateTime dateTime;
				if (SysUtils.FileGetDate(Handle, out dateTime))
				{
					// A timestamp outside 1980..2107 gives 0 and is reported as -1.
					result = SysUtils.DateTimeToFileDate(dateTime);
					if (result == 0)
					{
						result = -1;
					}
				}
				else
				{
					result = -1;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileSetDate([In] string FileName, TDateTime ATimeStamp)
		{
			int result = 0;
			try
			{
				// Exceptions are turned into their HResult. The result is 0 on success.
				System.IO.File.SetLastWriteTime(FileName, (System.DateTime)ATimeStamp);
			}
			catch (System.Exception e)
			{
				// ExceptionObject is set only while the exception is being examined and is cleared
				// again before returning.
				Borland.Delphi.Units.System.ExceptionObject = e;
				System.Exception exception = e;
				result = ExceptionHelper.HResult(exception);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileSetDate(System.IO.FileStream Handle, TDateTime ATimeStamp)
		{
			int result;
			if (Handle == null)
			{
				result = -1;
			}
			else
			{
				result = 0;
				_SYSTEMTIME systemTime = default(_SYSTEMTIME);
				// The timestamp is taken as local time. It is converted to a FILETIME and then to
				// UTC before it is stored.
				SysUtils.DecodeDate(ATimeStamp, ref systemTime.wYear, ref systemTime.wMonth, ref systemTime.wDay);
				SysUtils.DecodeTime(ATimeStamp, ref systemTime.wHour, ref systemTime.wMinute, ref systemTime.wSecond, ref systemTime.wMilliseconds);
				_FILETIME localFileTime;
				_FILETIME fileTime;
				// Only the last write time is set; creation and access times are passed as null.
				// The error code of the first failing call is returned.
				if ((int)NativeMethods.SystemTimeToFileTime(ref systemTime, out localFileTime) == 0 || (int)NativeMethods.LocalFileTimeToFileTime(ref localFileTime, out fileTime) == 0 || (int)NativeMethods.SetFileTime(Handle.Handle, IntPtr.Zero, IntPtr.Zero, ref fileTime) == 0)
				{
					result = Borland.Delphi.Units.System.GetLastError();
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileSetDate([In] string FileName, int Age)
		{
			return SysUtils.FileSetDate(FileName, SysUtils.FileDateToDateTime(Age));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileSetDate(System.IO.FileStream Handle, int Age)
		{
			int result;
			if (Handle == null)
			{
				result = -1;
			}
			else
			{
				result = SysUtils.FileSetDate(Handle, SysUtils.FileDateToDateTime(Age));
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static int FillSearchRecord(ref TSearchRec searchRec)
		{
			int result;
			// Skips entries that carry any excluded attribute. When the folder runs out, the Win32
			// error code is returned instead of 0.
			while (((int)searchRec.FindData.dwFileAttributes & searchRec.ExcludeAttr) != 0)
			{
				if ((int)NativeMethods.FindNextFile(searchRec.FindHandle, out searchRec.FindData) == 0)
				{
					result = Borland.Delphi.Units.System.GetLastError();
					return result;
				}
			}
			_FILETIME localFileTime;
			NativeMethods.FileTimeToLocalFileTime(ref searchRec.FindData.ftLastWriteTime, out localFileTime);
			ushort fatDate;
			ushort fatTime;
			NativeMethods.FileTimeToDosDateTime(ref localFileTime, out fatDate, out fatTime);
			// Packs the DOS time into the low word and the DOS date into the high word, the same
			// layout DateTimeToFileDate produces.
			searchRec.Time = fatTime | fatDate << 16;
			// The file size arrives as two 32-bit halves; the high half is shifted into the upper
			// 32 bits.
			searchRec.Size = (long)(searchRec.FindData.nFileSizeLow | ((ulong)searchRec.FindData.nFileSizeHigh << 32));
			searchRec.Attr = (int)searchRec.FindData.dwFileAttributes;
			searchRec.Name = searchRec.FindData.cFileName;
			result = 0;
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining), FileIOPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public static int FindFirst([In] string Path, int Attr, ref TSearchRec F)
		{
			// 22 is the hidden (2), system (4) and directory (16) attribute bits. Any of these not
			// asked for in Attr is excluded, and all other attributes are always listed. Example:
			// Attr = 16 gives ExcludeAttr = 6, so folders are returned but hidden and system
			// entries are skipped.
			F.ExcludeAttr = (~Attr & 22);
			F.FindHandle = NativeMethods.FindFirstFile(Path, out F.FindData);
			int result;
			if (F.FindHandle != new IntPtr(-1))
			{
				result = SysUtils.FillSearchRecord(ref F);
				if (result != 0)
				{
					// FillSearchRecord failed after the handle was opened, so it is closed here
					// and the caller must not expect an open search.
					SysUtils.FindClose(ref F);
				}
			}
			else
			{
				result = Borland.Delphi.Units.System.GetLastError();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining), FileIOPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public static int FindNext(ref TSearchRec F)
		{
			int result;
			if ((int)NativeMethods.FindNextFile(F.FindHandle, out F.FindData) != 0)
			{
				result = SysUtils.FillSearchRecord(ref F);
			}
			else
			{
				result = Borland.Delphi.Units.System.GetLastError();
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining), FileIOPermission(SecurityAction.LinkDemand, Unrestricted = true)]
		public static void FindClose(ref TSearchRec F)
		{
			if (F.FindHandle != new IntPtr(-1))
			{
				NativeMethods.FindClose(F.FindHandle);
				// Resetting to -1 makes a second FindClose a no-op.
				F.FindHandle = new IntPtr(-1);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FileExists([In] string FileName)
		{
			return System.IO.File.Exists(FileName);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int DateTimeToFileDate(TDateTime ADateTime)
		{
			int time;
			ushort year = 0;
			ushort month = 0;
			ushort day = 0;
			ushort date;
			SysUtils.DecodeDate(ADateTime, ref year, ref month, ref day);
			int result;
			if (year < 1980 || year > 2107)
			{
				// A valid DOS date always has day >= 1, so 0 can only mean out of range. Callers
				// map it to -1.
				result = 0;
			}
			else
			{
				ushort hour = 0;
				ushort minute = 0;
				ushort second = 0;
				ushort millisecond = 0;
				SysUtils.DecodeTime(ADateTime, ref hour, ref minute, ref second, ref millisecond);
				// DOS time keeps seconds / 2 in 5 bits, minutes in 6 and hours in 5, so odd
				// seconds are lost.
				time = (second >> 1 | minute << 5 | hour << 11);
				// The year is stored as an offset from 1980 in 7 bits, which is why only
				// 1980..2107 is accepted.
				date = (ushort)(day | month << 5 | (year - 1980) << 9);
				// Example: 2024-03-15 13:45:30 gives time 28079 and date 22639, so the result is
				// 22639 * 65536 + 28079 = 1483697583. From 2044 on, the date word reaches bit 31
				// and the result is negative.
				result = time + (date << 16);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileAge([In] string FileName)
		{
			int result;
			if (!System.IO.File.Exists(FileName))
			{
				result = -1;
			}
			else
			{
				// Uses the local last write time. The -1 result covers both a missing file and a
				// year outside the DOS range.
				result = SysUtils.DateTimeToFileDate((TDateTime)System.IO.File.GetLastWriteTime(FileName).ToOADate());
				if (result == 0)
				{
					result = -1;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FileAge([In] string FileName, out TDateTime FileDateTime)
		{
			bool result = System.IO.File.Exists(FileName);
			if (result)
			{
				FileDateTime = (TDateTime)System.IO.File.GetLastWriteTime(FileName);
			}
			else
			{
				// A missing file yields false and a default TDateTime.
				FileDateTime = default(TDateTime);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileGetAttr([In] string FileName)
		{
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(FileName);
			return (int)fileInfo.Attributes;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static int FileSetAttr([In] string FileName, int Attr)
		{
			int result;
			try
			{
				System.IO.FileInfo fileInfo = new System.IO.FileInfo(FileName);
				fileInfo.Attributes = (System.IO.FileAttributes)Attr;
				result = 0;
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				System.Exception exception = e;
				result = ExceptionHelper.HResult(exception);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FileIsReadOnly([In] string FileName)
		{
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(FileName);
			int num = (int)fileInfo.Attributes;
			// Bit 1 is the read-only attribute.
			return (num & 1) != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool FileSetReadOnly([In] string FileName, bool ReadOnly)
		{
			System.IO.FileInfo fileInfo = new System.IO.FileInfo(FileName);
			int attributes = (int)fileInfo.Attributes;
			int oldAttributes = attributes;
			bool result;
			// If the file is already in the requested state it returns true without writing
			// attributes.
			if (((oldAttributes & 1) != 0) == ReadOnly)
			{
				result = true;
			}
			else
			{
				if (SysUtils.FileSetAttr(FileName, ReadOnly ? oldAttributes | 1 : oldAttributes & ~1) != 0)
				{
					result = false;
				}
				else
				{
					// Attributes are read again so that the result reflects what the file system
					// actually kept.
					System.IO.FileInfo updatedInfo = new System.IO.FileInfo(FileName);
					int newAttributes = (int)updatedInfo.Attributes;
					result = (((newAttributes & 1) != 0) == ReadOnly);
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool DeleteFile([In] string FileName)
		{
			bool flag = true;
			try
			{
				// File.Delete does not throw for a missing file, so a missing file yields true.
				// Any exception yields false.
				System.IO.File.Delete(FileName);
			}
			catch (System.Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				flag = false;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			if (flag)
			{
				// Success also requires that the file is gone afterwards.
				flag = !System.IO.File.Exists(FileName);
			}
			return flag;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool RenameFile([In] string OldName, [In] string NewName)
		{
			// Returns false only when OldName is missing. Exceptions from File.Move reach the
			// caller.
			bool flag = System.IO.File.Exists(OldName);
			if (flag)
			{
				System.IO.File.Move(OldName, NewName);
				flag = System.IO.File.Exists(NewName);
			}
			return flag;
		}
	}
}
