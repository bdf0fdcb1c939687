using System;
using System.ComponentModel;
using System.Data;
using System.Resources;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Holds the shared state and helper routines of the data unit.
	/// </summary>
	public sealed class Db
	{
		/// <summary>Field types whose data is not text: ftBytes..ftCursor and ftADT..ftDataSet
		/// less ftAutoInc.</summary>
		public static readonly TFieldType[] ftNonTextTypes = { TFieldType.ftBytes, TFieldType.ftVarBytes, TFieldType.ftBlob, TFieldType.ftMemo, TFieldType.ftGraphic, TFieldType.ftFmtMemo, TFieldType.ftParadoxOle, TFieldType.ftDBaseOle, TFieldType.ftTypedBinary, TFieldType.ftCursor, TFieldType.ftADT, TFieldType.ftArray, TFieldType.ftReference, TFieldType.ftDataSet };
		
		/// <summary>Field types whose buffer size does not depend on TField.Size.</summary>
		public static readonly TFieldType[] ftFixedSizeTypes = { TFieldType.ftSmallint, TFieldType.ftInteger, TFieldType.ftWord, TFieldType.ftBoolean, TFieldType.ftFloat, TFieldType.ftCurrency, TFieldType.ftDate, TFieldType.ftTime, TFieldType.ftDateTime, TFieldType.ftAutoInc, TFieldType.ftLargeint, TFieldType.ftTimeStamp };
		
		/// <summary>States in which the current record is being edited.</summary>
		public static readonly TDataSetState[] dsEditModes = { TDataSetState.dsEdit, TDataSetState.dsInsert, TDataSetState.dsSetKey };
		
		/// <summary>States in which field values may be written.</summary>
		public static readonly TDataSetState[] dsWriteModes = { TDataSetState.dsEdit, TDataSetState.dsInsert, TDataSetState.dsSetKey, TDataSetState.dsCalcFields, TDataSetState.dsFilter, TDataSetState.dsNewValue, TDataSetState.dsInternalCalc };

		public static TField.FieldClassType[] DefaultFieldClasses;
		
		public static readonly string[] FieldTypeNames;
		
		public static readonly int[] FieldTypeVarMap;

		/// <summary>Field types that hold child fields or a nested data set.</summary>
		public static readonly TFieldType[] ObjectFieldTypes = { TFieldType.ftADT, TFieldType.ftArray, TFieldType.ftReference, TFieldType.ftDataSet };

		public const ushort dsMaxStringSize = 8192;
		
		public static FieldClassesCallback RegisterFieldsProc;
		
		public static DatabaseLoginCallback LoginDialogProc;
		
		public static LoginWithNameLockCallback LoginDialogExProc;
		
		public static CredentialsCallback RemoteLoginDialogProc;
		
		public static IndexCallback ScreenCursorProc;
		
		public static SessionValidator PasswordDialog;
		
		public static IDBScreen DBScreen;
		
		public static IDBApplication DBApplication;

		internal static TDBBufferList SharedBufferList;

		internal static readonly byte[] FieldTypeCodes;

		internal static readonly TDataEvent[] DataEventHandlers;

		internal static readonly byte[][] ParamBuffers;
		
		internal static byte[] ScratchBuffer;

		internal static readonly ushort[] FieldSizes;

		internal static readonly TFieldType[] FieldTypeMap;
		
		/// <summary>
		/// Created on the first call and reused afterwards. Finalization frees it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static TDBBufferList GetSharedBufferList()
		{
			if (Db.SharedBufferList == null)
			{
				Db.SharedBufferList = new TDBBufferList();
			}
			return Db.SharedBufferList;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void ResizeString(ref string s, int index, int count)
		{
			Borland.Delphi.Units.System.DeleteFromString(ref s, index, count);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void CopyStringTo([In] string source, ref string dest, int index)
		{
			Borland.Delphi.Units.System.InsertString(source, ref dest, index);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void InitializeUnits()
		{
		}

		/// <summary>
		/// Produces a zero-filled buffer the marshalled size of BlobHeader, then writes the fields
		/// into it. The offsets 0, 2 and 4 must match BytesToRecordHeader. BitConverter uses
		/// machine byte order, so the bytes are only portable between machines with the same
		/// endianness.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static byte[] RecordHeaderToBytes([In] BlobFormat.BlobHeader header)
		{
			byte[] result = default(byte[]);
			byte[] array = result;
			uint num = (uint)Marshal.SizeOf(typeof(BlobFormat.BlobHeader));
			byte[] source = array;
			uint num2 = num;
			if ((int)num < 0)
			{
				num2 = 0u;
			}
			byte[] array2 = new byte[(int)num2];
			byte[] destinationArray = array2;
			if ((int)num > 0)
			{
				if (source != null)
				{
					int num3;
					if ((num3 = source.Length) > (int)num)
					{
						num3 = (int)num;
					}
					if (num3 > 0)
					{
						System.Array.Copy(source, destinationArray, num3);
					}
				}
			}
			result = array2;
			BitConverter.GetBytes(header.Version).CopyTo(result, 0);
			BitConverter.GetBytes(header.Flags).CopyTo(result, 2);
			BitConverter.GetBytes(header.DataSize).CopyTo(result, 4);
			return result;
		}

		/// <summary>
		/// Needs at least 8 bytes; a shorter or null array makes BitConverter throw.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static BlobFormat.BlobHeader BytesToRecordHeader([In] byte[] bytes)
		{
			BlobFormat.BlobHeader result = default(BlobFormat.BlobHeader);
			result.Version = BitConverter.ToUInt16(bytes, 0);
			result.Flags = BitConverter.ToUInt16(bytes, 2);
			// Stored values above int.MaxValue come back negative. For example, 0xFFFFFFFF becomes
			// -1.
			result.DataSize = unchecked((int)BitConverter.ToUInt32(bytes, 4));
			return result;
		}

		/// <summary>
		/// Always throws EDatabaseError. A non-null component with a non-empty name is prefixed to
		/// the message through the format resource. Otherwise the message is used as is.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DatabaseError([In] string AMessage, [DefaultParameterValue(null)] System.ComponentModel.Component Component)
		{
			if (Component != null && Borland.Delphi.Units.System.CompareStrings(TComponentHelper.get_Name(Component), "") != 0)
			{
				string formatStr = Strings.ResourceStrings.ResolveString(665662);
				object[] args = new object[2];
				args[0] = TComponentHelper.get_Name(Component);
				args[1] = AMessage;
				throw new EDatabaseError(SysUtils.Format(formatStr, args));
			}
			throw new EDatabaseError(AMessage);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void DatabaseErrorFmt([In] string AMessage, [In] object[] Args, [DefaultParameterValue(null)] System.ComponentModel.Component Component)
		{
			Db.DatabaseError(SysUtils.Format(AMessage, Args), Component);
		}

		/// <summary>
		/// Never returns null, because a missing field ends in DatabaseErrorFmt, which always
		/// throws.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TField GetFieldProperty(TDataSet DataSet, System.ComponentModel.Component Control, [In] string FieldName)
		{
			TField field = DataSet.FindField(FieldName);
			if (field == null)
			{
				string formatStr = Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(665678));
				object[] args = new object[1];
				args[0] = FieldName;
				Db.DatabaseErrorFmt(formatStr, args, Control);
			}
			return field;
		}

		/// <summary>
		/// Compares byte by byte and stops at the first difference. A Size of 0 or less returns
		/// true without reading. Both pointers must have Size readable bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static bool BuffersEqual(IntPtr Buf1, IntPtr Buf2, int Size)
		{
			int num;
			int num2;
			bool result = true;
			int num3 = 0;
			num2 = Size - 1;
			num = num3;
			if (num2 >= num)
			{
				num2++;
				do
				{
					if (Marshal.ReadByte(Buf1, num) != Marshal.ReadByte(Buf2, num))
					{
						result = false;
						break;
					}
					num++;
				}
				while ((uint)num != (uint)num2);
			}
			return result;
		}

		/// <summary>
		/// Pos is 1-based. Reads up to the next ';' or the end, trims the result and leaves Pos
		/// just past the ';'. For example, with "A; B" and Pos 1 it returns "A" and sets Pos to 3.
		/// The next call returns "B" and sets Pos to 5, which is past the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string ExtractFieldName([In] string Fields, ref int Pos)
		{
			int num = Pos;
			while (num <= (Fields?.Length ?? 0) && Fields[num - 1] != ';')
			{
				num++;
			}
			string result = SysUtils.Trim(Borland.Delphi.Units.System.CopyStringPart(Fields, Pos, num - Pos));
			if (num <= (Fields?.Length ?? 0) && Fields[num - 1] == ';')
			{
				num++;
			}
			Pos = num;
			return result;
		}

		/// <summary>
		/// Raises EDatabaseError when no RegisterFieldsProc has been assigned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterFields([In] params TField.FieldClassType[] FieldClasses)
		{
			if (Db.RegisterFieldsProc != null)
			{
				Db.RegisterFieldsProc(FieldClasses);
				return;
			}
			Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(DBConsts), Strings.ResourceStrings.ResolveString(665752)), null);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static TFieldType VarTypeToDataType(int VarType)
		{
			TFieldType Result;
			switch (VarType)
			{
				case 2:
				case 16:
				case 17:
				{
					Result = TFieldType.ftSmallint;
					break;
				}
				case 3:
				case 18:
				{
					Result = TFieldType.ftInteger;
					break;
				}
				case 6:
				case 14:
				{
					Result = TFieldType.ftBCD;
					break;
				}
				case 4:
				case 5:
				case 19:
				{
					Result = TFieldType.ftFloat;
					break;
				}
				case 7:
				case 23:
				{
					Result = TFieldType.ftDateTime;
					break;
				}
				case 11:
				{
					Result = TFieldType.ftBoolean;
					break;
				}
				case 8:
				{
					Result = TFieldType.ftString;
					break;
				}
				case 20:
				{
					Result = TFieldType.ftLargeint;
					break;
				}
				default:
				{
					// These two codes come from method calls rather than constants, so they cannot
					// be case labels. Any code not matched gives ftUnknown.
					if (VarType == SqlTimSt.VarSQLTimeStamp())
					{
						Result = TFieldType.ftTimeStamp;
					}
					else if (VarType == FMTBcd.VarFMTBcd())
					{
						Result = TFieldType.ftFMTBcd;
					}
					else
					{
						Result = TFieldType.ftUnknown;
					}
					break;
				}
			}
			return Result;
		}

		/// <summary>
		/// Always throws. The dataset's name, if any, prefixes the message.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RaiseIndexError(int index, TDataSet dataSet)
		{
			string formatStr = Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(665848));
			object[] args = new object[1];
			args[0] = index;
			Db.DatabaseError(SysUtils.Format(formatStr, args), dataSet);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static string FormatFloatValue(double value, string format, int precision, bool isCurrency, bool useCurrencyFormat)
		{
			TFloatFormat Format;
			int Decimals;
			string result;
			// A non-empty format takes precedence, and then precision and both currency flags are
			// ignored.
			if (Borland.Delphi.Units.System.CompareStrings(format, "") == 0)
			{
				if (isCurrency)
				{
					if (useCurrencyFormat)
					{
						Format = TFloatFormat.ffCurrency;
					}
					else
					{
						Format = TFloatFormat.ffFixed;
					}
					// Currency values always use SysUtils.CurrencyDecimals, whichever of the two
					// formats is chosen.
					Decimals = SysUtils.CurrencyDecimals;
				}
				else
				{
					Format = TFloatFormat.ffGeneral;
					Decimals = 0;
				}
				result = SysUtils.FloatToStrF(value, Format, precision, Decimals);
			}
			else
			{
				result = SysUtils.FormatFloat(format, value);
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsNameDelimiter(char ch)
		{
			// The subtraction is unsigned, so characters below 8 wrap to large values and fail the
			// range test. Only codes 8 to 71 are looked up in the mask.
			return 64u > ch - 8u && (2251877139873828uL & 1uL << (ch - 8)) != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsQuoteChar(char ch)
		{
			bool result;
			switch (ch)
			{
				case '\"':
				case '\'':
				case '`':
				{
					result = true;
					break;
				}
				default:
				{
					result = false;
					break;
				}
			}
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void Finalization()
		{
			if (SharedBufferList != null)
			{
				SharedBufferList.Free();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void CreateDbScreen()
		{
			DBScreen = new ScreenApplicationHost.DbScreenApplication();
			// The same object serves as both screen and application. The cast throws if
			// DbScreenApplication does not implement IDBApplication.
			DBApplication = (IDBApplication)DBScreen;
		}
	}
}
