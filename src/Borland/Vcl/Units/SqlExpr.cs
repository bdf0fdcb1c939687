/*
 * Helpers shared by SQL datasets: flag constants and lookup tables translate dataset field types
 * into driver type codes and back. BindCommandParams uses FldTypeMap and FldSubTypeMap to copy
 * each TParam onto a TDBXCommand, calling CollectChildParams to lay out nested ADT and array
 * parameters. Stored-procedure descriptors (SPParamDesc) held in a TList become TParams through
 * LoadParamListItems and are released with FreeProcParams. Driver and connection ini paths come
 * from the registry, falling back to the program's own directory. A group of connection-based
 * lookups picks metadata column names or readings by the connection's metadata kind and version
 * string.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using Strings;

namespace Borland.Vcl.Units {
	public sealed partial class SqlExpr {
		/// <summary>
		/// Table-kind bit flags; each is a distinct power of two, so several can be OR-ed into one
		/// mask.
		/// </summary>
		public const  byte eSQLTable = 1;
		public const  byte eSQLView = 2;
		public const  byte eSQLSystemTable = 4;
		public const  byte eSQLSynonym = 8;
		public const  byte eSQLTempTable = 16;
		public const  byte eSQLLocal = 32;
		/// <summary>
		/// Procedure-kind flags form a separate set that reuses the values 1, 2, 4 and 8, so they
		/// must not be mixed with the table flags in one mask.
		/// </summary>
		public const  byte eSQLProcedure = 1;
		public const  byte eSQLFunction = 2;
		public const  byte eSQLPackage = 4;
		public const  byte eSQLSysProcedure = 8;
		/// <summary>
		/// Column-attribute flags, again a separate set that starts over at 1.
		/// </summary>
		public const  byte eSQLRowId = 1;
		public const  byte eSQLRowVersion = 2;
		public const  byte eSQLAutoIncr = 4;
		public const  byte eSQLDefault = 8;
		/// <summary>
		/// Index-attribute flags, a fourth independent set.
		/// </summary>
		public const  byte eSQLNonUnique = 1;
		public const  byte eSQLUnique = 2;
		public const  byte eSQLPrimaryKey = 4;
		public const  string SSelect = "select";
		public const  string SSelectStar = " select * ";
		public const  string SSelectStarFrom = " select * from ";
		public const  string SSelectSpaces = " select ";
		public const  string SWhere = " where ";
		public const  string SAnd = " and ";
		public const  string SOrderBy = " order by ";
		public const  char SParam = '?';
		public const  byte DefaultCursor = 0;
		public const  sbyte HourGlassCursor = -11;
		public const  sbyte DefaultMaxBlobSize = -1;
		public const  byte DefaultRowsetSize = 20;
		public const  ushort TErrorMessageSize = 2048;
		/// <summary>
		/// Indexed by the ordinal of a TFieldType, giving the driver type code BindCommandParams
		/// writes to DataType. An entry of 0 makes BindCommandParams raise an
		/// unknown-parameter-type error for that field type.
		/// </summary>
		public static byte[] FldTypeMap = {
			0,
			1,
			5,
			6,
			12,
			4,
			7,
			7,
			8,
			2,
			10,
			0,
			9,
			15,
			6,
			3,
			3,
			3,
			3,
			3,
			3,
			3,
			17,
			1,
			26,
			18,
			20,
			21,
			22,
			23,
			3,
			3,
			0,
			0,
			0,
			1,
			24,
			8,
			26,
			3,
			24,
			1};
		/// <summary>
		/// Parallel to FldTypeMap and indexed the same way; BindCommandParams reads it only when
		/// the mapped driver type is 1 or 3, so entries for other types are never consulted.
		/// </summary>
		public static ushort[] FldSubTypeMap = {
			0,
			0,
			0,
			0,
			0,
			0,
			0,
			21,
			0,
			0,
			0,
			0,
			0,
			0,
			29,
			23,
			22,
			0,
			0,
			0,
			0,
			0,
			0,
			31,
			0,
			0,
			0,
			0,
			0,
			0,
			34,
			33,
			0,
			0,
			0,
			0,
			0,
			0,
			31,
			32,
			38,
			39};
		/// <summary>
		/// Indexed the other way, by driver type code, yielding the dataset field type; several
		/// codes share one field type and some yield ftUnknown.
		/// </summary>
		public static TFieldType[] DataTypeMap = {
			TFieldType.ftUnknown,
			TFieldType.ftString,
			TFieldType.ftDate,
			TFieldType.ftBlob,
			TFieldType.ftBoolean,
			TFieldType.ftSmallint,
			TFieldType.ftInteger,
			TFieldType.ftFloat,
			TFieldType.ftFMTBcd,
			TFieldType.ftBytes,
			TFieldType.ftTime,
			TFieldType.ftDateTime,
			TFieldType.ftWord,
			TFieldType.ftInteger,
			TFieldType.ftUnknown,
			TFieldType.ftVarBytes,
			TFieldType.ftUnknown,
			TFieldType.ftCursor,
			TFieldType.ftLargeint,
			TFieldType.ftLargeint,
			TFieldType.ftADT,
			TFieldType.ftArray,
			TFieldType.ftReference,
			TFieldType.ftDataSet,
			TFieldType.ftTimeStamp,
			TFieldType.ftFMTBcd,
			TFieldType.ftWideString
		};
		public const  byte SUB_TYPE_MEMO = 22;
		/// <summary>
		/// Field types for blob subtypes, indexed by subtype number; unlisted subtypes fall back to
		/// ftBlob at several positions.
		/// </summary>
		public static TFieldType[] BlobTypeMap = {
			TFieldType.ftMemo,
			TFieldType.ftBlob,
			TFieldType.ftFmtMemo,
			TFieldType.ftParadoxOle,
			TFieldType.ftGraphic,
			TFieldType.ftDBaseOle,
			TFieldType.ftTypedBinary,
			TFieldType.ftBlob,
			TFieldType.ftBlob,
			TFieldType.ftBlob,
			TFieldType.ftWideMemo,
			TFieldType.ftOraClob,
			TFieldType.ftOraBlob,
			TFieldType.ftBlob,
			TFieldType.ftBlob
		};
		/// <summary>
		/// Message texts are looked up from resources once, when the type is first initialized, so
		/// later changes to the resource strings are not seen by this array.
		/// </summary>
		internal static string[] ErrorMessages = {
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758012)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758074)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758136)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758200)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758276)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758346)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758418)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758488)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758564)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758632)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758704)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758758)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758834)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758910)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(758990)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759058)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759138)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759210)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759286)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759366)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759446)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759540)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759620)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759700)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759774)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759842)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759904)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(759986)),
			Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), ResourceStrings.ResolveString(760062))
		};
		static SqlExpr() {
			InitializeStatics();
		}
		/// <summary>
		/// Builds an OR-joined condition with one clause per set scope flag, in a fixed order:
		/// table, view, system table, synonym. For example, tsTable plus tsView gives "1 = 1 or 1 =
		/// 2". No flags give an empty string.
		/// </summary>
		internal static string ScopesToString(TTableScopes scopes) {
			string result = "";
			if ((scopes & TTableScopes.tsTable) != 0) {
				result += "1";
				result += " = 1";
			}
			if ((scopes & TTableScopes.tsView) != 0) {
				if (result != "") { result += " or "; }
				result += "1 = 2";
			}
			if ((scopes & TTableScopes.tsSysTable) != 0) {
				if (result != "") { result += " or "; }
				result += "1 = 4";
			}
			if ((scopes & TTableScopes.tsSynonym) != 0) {
				if (result != "") { result += " or "; }
				result += "1 = 8";
			}
			return result;
		}
		/// <summary>
		/// Returns the named registry value, or the default file name placed in the running
		/// program's directory when the value is missing or empty.
		/// </summary>
		internal static string ReadRegistryOrDefault(string valueName, string defaultFileName, bool designMode) {
			TRegistry registry;
			string fileName = "";
			registry = new TRegistry();
			// The registry object is freed in the finally block even if opening or reading throws;
			// the fallback below then still runs on the empty name.
			try {
				registry.RootKey = (IntPtr)2147483649u;
				if (registry.OpenKeyReadOnly("SOFTWARE\\" + "Borland\\" + "Borland Providers\\" + "DBExpress")) {
					fileName = registry.ReadString(valueName);
				}
			} finally {
				registry.Free();
			}
			// Treats both null and "" as "not configured". For a program started from some
			// directory D and the driver lookup, the result is D followed by "\dbxdrivers.ini".
			if ((fileName == null ? 0 : (string.CompareOrdinal(fileName, "") == 0 ? 0 : 1)) == 0) {
				fileName = SysUtils.ExtractFileDir(Borland.Delphi.Units.System.ParamStr(0)) + "\\" + defaultFileName;
			}
			return fileName;
		}
		/// <summary>
		/// Path of the driver ini file, read from the "DriverFile" registry value or defaulted to
		/// dbxdrivers.ini beside the program.
		/// </summary>
		public static string GetDriverRegistryFile(
			[DefaultParameterValue(false)]
			bool DesignMode) {
			return ReadRegistryOrDefault("DriverFile", "dbxdrivers.ini", DesignMode);
		}
		/// <summary>
		/// Path of the connection ini file, read from "ConnectionFile" or defaulted to
		/// dbxconnections.ini; GetConnectionNames reads DriverName entries from it.
		/// </summary>
		public static string GetConnectionRegistryFile(
			[DefaultParameterValue(false)]
			bool DesignMode) {
			return ReadRegistryOrDefault("ConnectionFile", "dbxconnections.ini", DesignMode);
		}
		/// <summary>
		/// Returns the byte length of a blob column in the current row. fieldNo is 1-based, while
		/// the reader takes a 0-based ordinal, hence the minus one.
		/// </summary>
		internal static long GetBlobSize(TCustomSQLDataSet dataSet, int fieldNo) {
			LongBool isNull = default(LongBool);
			long size = 0L;
			// Past the last row the size stays 0 and is still recorded in CurrentBlobSize.
			if (!dataSet.Eof) {
				// A MaxBlobSize of 0 returns 0 at once and leaves CurrentBlobSize unchanged,
				// unlike every other path.
				if (dataSet.MaxBlobSize == 0) {
					return size;
				}
				dataSet.dbxReader.ByteReader.GetByteLength(fieldNo - 1, ref size, ref isNull);
				// A null blob is reported as length 0, so callers cannot tell null from empty by
				// size alone.
				if (isNull) {
					size = 0L;
				}
			}
			dataSet.CurrentBlobSize = size;
			return size;
		}
		/// <summary>
		/// The 1-based position of the next quote character in text, or 0. When looking for the
		/// closing quote, a doubled quote inside the run stands for the character itself and is
		/// passed over.
		/// </summary>
		internal static int FindQuote(string text, bool inQuote, char quote, bool closing) {
			int length = text == null ? 0 : text.Length;
			// Positions are 1-based to match the string-copy helpers used by ReplaceQuotedTokens;
			// index - 1 converts to the 0-based indexer.
			for (int index = 1; index <= length; index++) {
				if (text[index - 1] == quote) {
					// Only when searching for a closing quote is a doubled quote skipped. The
					// extra index++ plus the loop's own increment steps past both characters.
					if (closing && index < length && text[index] == quote) {
						index++;
						continue;
					}
					return index;
				}
			}
			return 0;
		}
		/// <summary>
		/// Removes the text inside each quoted run from sql while leaving the quote characters. For
		/// example, with sql "a 'xy' b" the opening quote is at 3, rest becomes "xy' b", the
		/// closing quote is at 3, token is "xy" and rest becomes " b". The result is "a '' b".
		/// </summary>
		internal static string ReplaceQuotedTokens(string sql, int offset, string quoteChars) {
			int start;
			char quote = '\0';
			// Only the first character of quoteChars is used; an empty string, a NUL or a space
			// selects the single quote instead.
			if ((quoteChars == null ? 0 : quoteChars.Length) > 0) {
				quote = quoteChars[0];
			}
			if (quote == '\0' || quote == ' ') {
				quote = '\'';
			}
			int end;
			bool inQuote = false;
			string result, token;
			string rest = sql;
			start = FindQuote(rest, inQuote, quote, false);
			if (start > 0) {
				do {
					// Drops everything up to and including the opening quote, so the closing
					// search starts on the quoted text.
					rest = Borland.Delphi.Units.System.CopyStringPart(rest, start + 1, (rest == null ? 0 : rest.Length) - start);
					end = FindQuote(rest, inQuote, quote, true);
					// With no closing quote, everything after the opening quote is taken as the
					// token, and rest is left as it is.
					if (end == 0) {
						token = Borland.Delphi.Units.System.CopyStringPart(rest, 1, rest == null ? 0 : rest.Length);
					} else {
						token = Borland.Delphi.Units.System.CopyStringPart(rest, 1, end - 1);
						rest = Borland.Delphi.Units.System.CopyStringPart(rest, end + 1, (rest == null ? 0 : rest.Length) - end);
					}
					// The replacement runs on the whole sql string, not on rest, so the token is
					// matched by text rather than by the position where it was found.
					sql = SysUtils.StringReplace(sql, token, "", 0);
					start = FindQuote(rest, inQuote, quote, false);
				} while (start > 0);
			}
			result = sql;
			return result;
		}
		/// <summary>
		/// Loads the whole ini file into memory, copies one section's name=value lines into a list
		/// and returns the value for key. Both the ini object and the list are released on every
		/// path, including when the lookup throws.
		/// </summary>
		internal static string ReadIniValue(string section, string key, string fileName) {
			TStrings values = new TStringList();
			try {
				TMemIniFile iniFile = new TMemIniFile(fileName);
				iniFile.ReadSectionValues(section, values);
				try {
					return values.get_Values(key);
				} finally {
					iniFile.Free();
				}
			} finally {
				values.Free();
			}
		}
		/// <summary>
		/// Fills List from the connection admin; DesignMode is not passed on.
		/// </summary>
		public static void GetDriverNames(TStrings List,
			[DefaultParameterValue(true)]
			bool DesignMode) {
			IConnectionAdmin admin = DBConnAdmin.GetConnectionAdmin();
			admin.GetDriverNames(List);
		}
		/// <summary>
		/// Fills List with every connection name, then, when Driver is non-empty, keeps only those
		/// whose DriverName in the connection ini matches Driver ignoring case.
		/// </summary>
		public static void GetConnectionNames(TStrings List,
			[DefaultParameterValue("")]
			string Driver,
			[DefaultParameterValue(true)]
			bool DesignMode) {
			int index;
			IConnectionAdmin admin = DBConnAdmin.GetConnectionAdmin();
			admin.GetConnectionNames(List, "");
			if ((Driver == null ? 0 : (string.CompareOrdinal(Driver, "") == 0 ? 0 : 1)) != 0) {
				List.BeginUpdate();
				try {
					// Walks from the last entry down so that Delete does not shift entries that
					// are still to be checked.
					index = List.Count - 1;
					if (index >= 0) {
						do {
							// The ini file is reopened and parsed once per connection name, so the
							// cost grows with the number of connections.
							if (SysUtils.AnsiCompareText(
								ReadIniValue(List.get_Strings(index), "DriverName", GetConnectionRegistryFile(DesignMode)),
								Driver) != 0) {
								List.Delete(index);
							}
							--index;
						} while (index >= 0);
					}
				} finally {
					List.EndUpdate();
				}
			}
		}
		/// <summary>
		/// Counts the entries that follow parentIndex with the same iParamNum as the parent.
		/// iUnits1 ends as the number of direct children, and iUnits2 as the number of entries
		/// including nested ones. Each child's offset from the parent is stored in ChildPos. For
		/// example, with the parent at 2 and entries 3 and 4 sharing its number while 5 does not,
		/// both counts become 2, ChildPos[3] = 1 and ChildPos[4] = 2.
		/// </summary>
		internal static void CollectChildParams(TParams parameters,
			TList procParams,
			int parentIndex,
			ref SPParamDesc parentDesc,
			ref ushort[] ChildPos) {
			int index = parentIndex + 1;
			parentDesc.iUnits1 = 0;
			parentDesc.iUnits2 = 0;
			TParam param;
			// Without procParams a single scratch descriptor is refilled from each TParam and
			// freed at the end. With procParams the list's own descriptors are used and belong to
			// the list.
			SPParamDesc childDesc = procParams != null ? null : new SPParamDesc();
			try {
				while (index < parameters.Count) {
					if (procParams != null) {
						childDesc = procParams[index] as SPParamDesc;
					} else {
						param = parameters[index];
						childDesc.iParamNum = (ushort)(param.ID + 1);
						childDesc.szName = param.Name;
						childDesc.iArgType = param.ParamType;
						childDesc.iDataType = param.DataType;
						childDesc.iUnits1 = (short)param.Precision;
						childDesc.iUnits2 = (short)param.NumericScale;
						childDesc.iLen = (uint)param.GetDataSize();
					}
					// The first entry with a different parameter number ends the run of children.
					if (childDesc.iParamNum != parentDesc.iParamNum) {
						break;
					}
					parentDesc.iUnits1 = (short)(parentDesc.iUnits1 + 1);
					parentDesc.iUnits2 = (short)(parentDesc.iUnits2 + 1);
					ChildPos[index] = (ushort)(index - parentIndex);
					// A nested ADT collects its own children first, using the child descriptor as
					// the parent; its descendant count is added to this parent's iUnits2, and
					// index advances by that count.
					if (childDesc.iDataType == TFieldType.ftADT) {
						CollectChildParams(parameters, procParams, index, ref childDesc, ref ChildPos);
						parentDesc.iUnits2 = (short)(parentDesc.iUnits2 + childDesc.iUnits2);
						index += childDesc.iUnits2;
					} else {
						index++;
					}
				}
			} finally {
				if (procParams == null) {
					childDesc.Free();
				}
			}
		}
		/// <summary>
		/// Copies each TParam onto the command's driver parameter: direction, driver type and
		/// subtype, size, precision, scale and, for input directions, the value. When procParams is
		/// given, descriptors come from it by the same index, so it must have at least Params.Count
		/// entries.
		/// </summary>
		internal static void BindCommandParams(TSQLConnection connection,
			Borland.Data.TDBXCommand command,
			TParams parameters,
			[DefaultParameterValue(null)]
				TList procParams) {
			int count = parameters.Count;
			// Filled in by CollectChildParams for ADT and array parameters; it stays 0 for
			// top-level parameters.
			ushort[] childPositions = new ushort[count];
			SPParamDesc desc = new SPParamDesc();
			DBByteBuffer.TDBByteBuffer buffer = null;
			try {
				for (int index = 0; index < count; index++) {
					TParam param = parameters[index];
					try {
						// An unknown direction is turned into input on the TParam itself, so the
						// caller's parameter is changed.
						if (param.ParamType == TParamType.ptUnknown) {
							param.ParamType = TParamType.ptInput;
						}
						uint paramNum = (uint)(index + 1);
						// Type lookup by the TParam's own data type, used for the subtype and for
						// the unknown-type check; it is looked up again below from the
						// descriptor's type.
						ushort dbxType = FldTypeMap[(byte)param.DataType];
						ushort subType = 0;
						if (dbxType == 1 || dbxType == 3) {
							subType = FldSubTypeMap[(byte)param.DataType];
						} else if (dbxType == 0) {
							// A mapping of 0 raises here, before any driver parameter is touched.
							Db.DatabaseErrorFmt(
								Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), "SUnKnownParamFieldType"),
								new object[] { param.Name }, null);
						}
						if (procParams != null) {
							SPParamDesc source = procParams[index] as SPParamDesc;
							desc.iParamNum = source.iParamNum;
							desc.szName = source.szName;
							desc.iArgType = source.iArgType;
							desc.iDataType = source.iDataType;
							desc.iUnits1 = source.iUnits1;
							desc.iUnits2 = source.iUnits2;
							desc.iLen = source.iLen;
						} else {
							desc.iParamNum = (ushort)paramNum;
							desc.szName = param.Name;
							desc.iArgType = param.ParamType;
							desc.iDataType = param.DataType;
							desc.iUnits1 = (short)param.Precision;
							desc.iUnits2 = (short)param.NumericScale;
							desc.iLen = (uint)param.GetDataSize();
						}
						// From here on, the descriptor's data type decides the driver type, which
						// can differ from the TParam's when procParams supplies the descriptor.
						dbxType = FldTypeMap[(byte)desc.iDataType];
						int dataSize;
						// Output parameters carry no data yet, so their size comes from the
						// descriptor length.
						if (param.ParamType != TParamType.ptOutput) {
							dataSize = param.GetDataSize();
						} else {
							dataSize = (int)desc.iLen;
						}
						bool isNull;
						// Rules, in order: an input or input/output parameter marked null is sent
						// as null; a positive size means a value is present; otherwise the value
						// is treated as null.
						if ((param.ParamType == TParamType.ptInput || param.ParamType == TParamType.ptInputOutput)
							&& param.IsNull) {
							isNull = true;
						} else if (dataSize > 0) {
							isNull = false;
							if (param.ParamType == TParamType.ptInput) {
								param.Size = 0;
							}
							// For output parameters other than type 7: type 8 takes its Size from
							// the descriptor's iUnits1, and every other type sends a length of 0.
							if (param.ParamType == TParamType.ptOutput && dbxType != 7) {
								if (dbxType == 8) {
									param.Size = desc.iUnits1;
								} else {
									desc.iLen = 0u;
								}
							} else {
								switch (dbxType) {
									case 3:
										desc.iLen = (uint)dataSize;
										desc.iUnits2 = 0;
										param.Size = dataSize;
										break;
									// Variable-length types send their actual data size with scale
									// 0. Input parameters take that size as Size, and input/output
									// parameters only grow Size, never shrink it.
									case 1:
									case 9:
									case 15:
										desc.iLen = (uint)dataSize;
										desc.iUnits2 = 0;
										if (param.ParamType == TParamType.ptInput) {
											if (dbxType != 1 || dataSize > 0) {
												param.Size = dataSize;
											}
										} else if (param.ParamType == TParamType.ptInputOutput
											&& dataSize > param.Size) {
											param.Size = dataSize;
										}
										break;
									case 7:
										// A precision of 4 selects a 4-byte value; any other
										// precision sends 8 bytes.
										if (param.Precision == 4) {
											desc.iLen = 4u;
										} else {
											desc.iLen = 8u;
										}
										break;
									case 8:
										if (param.Size != 0) {
											desc.iUnits2 = (short)param.NumericScale;
										}
										break;
									// ADT and array parameters gather their nested entries, which
									// also fills childPositions for the entries that follow.
									case 20:
									case 21:
										CollectChildParams(parameters, procParams, index, ref desc, ref childPositions);
										desc.iLen = (uint)dataSize;
										break;
								}
							}
						} else {
							// An ADT or array parameter with no data raises instead of being sent
							// as null.
							if (dbxType >= 20u && dbxType < 22u) {
								Db.DatabaseError(
									Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), "SUnassignedParam"), null);
							}
							isNull = true;
						}
						// Resolves the command slot. A top-level parameter has offset 0, so the
						// slot equals its index. A child is moved back by its offset: index 4 with
						// offset 2 resolves to slot 2.
						int paramIndex = (int)paramNum - 1 - childPositions[index];
						Borland.Data.TDBXParameter dbxParam = command.Parameters[paramIndex];
						// Missing slots are created on demand and stored back, so the command's
						// parameter list grows to fit.
						if (dbxParam == null) {
							dbxParam = command.CreateParameter();
							command.Parameters.SetParameter(paramIndex, dbxParam);
						}
						dbxParam.ChildPosition = childPositions[index];
						dbxParam.ParameterDirection = (byte)desc.iArgType;
						dbxParam.DataType = dbxType;
						dbxParam.SubType = subType;
						dbxParam.Size = desc.iLen;
						dbxParam.Precision = param.Size;
						dbxParam.Scale = desc.iUnits2;
						// Values are written only for directions 1 and 3, which are input and
						// input/output in TParamType's ordering; output and result parameters keep
						// only their description.
						if (dbxParam.ParameterDirection == 1 || dbxParam.ParameterDirection == 3) {
							if (isNull) {
								dbxParam.Value.SetNull();
							} else {
								switch (desc.iDataType) {
									case TFieldType.ftString:
									case TFieldType.ftMemo:
									case TFieldType.ftFixedChar:
									case TFieldType.ftADT:
										dbxParam.Value.SetAnsiString(param.AsString);
										break;
									case TFieldType.ftWideString:
									case TFieldType.ftWideMemo:
										dbxParam.Value.SetWideString(param.AsString);
										break;
									case TFieldType.ftSmallint:
									case TFieldType.ftWord:
										dbxParam.Value.SetInt16((short)param.AsInteger);
										break;
									case TFieldType.ftInteger:
									case TFieldType.ftAutoInc:
										dbxParam.Value.SetInt32(param.AsInteger);
										break;
									case TFieldType.ftTime:
										// Time and date values are split through a timestamp
										// conversion, and only the matching half is sent.
										dbxParam.Value.SetTime(SysUtils.DateTimeToTimeStamp(param.AsDateTime).Time);
										break;
									case TFieldType.ftDate:
										dbxParam.Value.SetDate(SysUtils.DateTimeToTimeStamp(param.AsDateTime).Date);
										break;
									case TFieldType.ftBCD:
									case TFieldType.ftFMTBcd:
										dbxParam.Value.SetBcd(param.AsFMTBCD);
										break;
									case TFieldType.ftFloat:
									case TFieldType.ftCurrency:
										dbxParam.Value.SetDouble(param.AsFloat);
										break;
									case TFieldType.ftTimeStamp:
										dbxParam.Value.SetTimeStamp(param.AsSQLTimeStamp);
										break;
									case TFieldType.ftBoolean:
										dbxParam.Value.SetBoolean(param.AsBoolean);
										break;
									case TFieldType.ftBytes:
									case TFieldType.ftVarBytes:
									case TFieldType.ftBlob:
									case TFieldType.ftGraphic:
									case TFieldType.ftFmtMemo:
									case TFieldType.ftParadoxOle:
									case TFieldType.ftDBaseOle:
									case TFieldType.ftTypedBinary:
									case TFieldType.ftOraBlob:
									case TFieldType.ftOraClob:
										// Binary and blob types are copied through a temporary
										// byte buffer sized from GetDataSize; a null byte array is
										// sent with length 0.
										buffer = new DBByteBuffer.TDBByteBuffer(param.GetDataSize());
										param.GetData(buffer);
										byte[] bytes = buffer.GetBytes();
										dbxParam.Value.SetDynamicBytes(0L, bytes, 0L, bytes != null ? bytes.Length : 0);
										break;
									// Cursor, array, reference and dataset types get no value
									// written here.
									case TFieldType.ftCursor:
									case TFieldType.ftArray:
									case TFieldType.ftReference:
									case TFieldType.ftDataSet:
										break;
									// Any other field type raises, naming the driver type and the
									// parameter.
									default:
										Db.DatabaseError(SysUtils.WideFormat(
											Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), "SUnknownParamType"),
											new object[] {
												Borland.Data.TDBXValueTypeEx.DataTypeName(dbxParam.DataType),
												desc.szName }), null);
										break;
								}
							}
						}
					} finally {
						// The buffer is released after every parameter, even when binding throws.
						// FreeAndNil through an object reference leaves buffer null, so later
						// parameters do not free it again.
						if (buffer != null) {
							object toFree = buffer;
							SysUtils.FreeAndNil(ref toFree);
							buffer = toFree as DBByteBuffer.TDBByteBuffer;
						}
					}
				}
			} finally {
				desc.Free();
			}
		}
		/// <summary>
		/// Frees every descriptor in the list, then the list itself, and leaves the caller's
		/// reference null; a null list does nothing.
		/// </summary>
		public static void FreeProcParams(ref TList ProcParams) {
			if (ProcParams != null) {
				int count = ProcParams.Count;
				for (int index = 0; index < count; index++) {
					SPParamDesc desc = ProcParams[index] as SPParamDesc;
					desc.Free();
				}
				object list = ProcParams;
				SysUtils.FreeAndNil(ref list);
				ProcParams = list as TList;
			}
		}
		/// <summary>
		/// Appends one TParam per descriptor in list order, copying name, direction, type, scale
		/// and precision. Size is copied only for non-input parameters, so input parameters keep
		/// Add's default.
		/// </summary>
		public static void LoadParamListItems(TParams Params, TList ProcParams) {
			int count = ProcParams.Count;
			for (int index = 0; index < count; index++) {
				SPParamDesc desc = ProcParams[index] as SPParamDesc;
				TParam param = Params.Add() as TParam;
				param.Name = desc.szName;
				param.ParamType = desc.iArgType;
				param.DataType = desc.iDataType;
				param.NumericScale = desc.iUnits2;
				param.Precision = desc.iUnits1;
				if (param.ParamType != TParamType.ptInput) {
					param.Size = (int)desc.iLen;
				}
			}
		}
		/// <summary>
		/// Thin pass-through to the shared SQL tokenizer; position is advanced by it and token
		/// receives the text read.
		/// </summary>
		internal static TSQLToken NextSqlToken(string sql,
			ref int position,
			out string token,
			TSQLToken currentToken,
			IDENTIFIEROption option) {
			return DBCommon.NextSQLTokenEx(sql, ref position, out token, currentToken, option);
		}
		/// <summary>
		/// Starts from mixed case, and changes it only for extended metadata reporting the exact
		/// version string. No lower-case support forces upper case; otherwise, no upper-case
		/// support forces lower case. A null connection keeps mixed case.
		/// </summary>
		internal static IDENTIFIEROption GetIdentifierCase(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaDataEx metaData;
			IDENTIFIEROption result = IDENTIFIEROption.idMixCase;
			if (connection != null && connection.MetaData is Borland.Data.TDBXDatabaseMetaDataEx) {
				metaData = connection.MetaData as Borland.Data.TDBXDatabaseMetaDataEx;
				if (metaData.MetaDataVersion == "DBXCommon_6.5_5") {
					if (!metaData.SupportsLowerCaseIdentifiers) {
						result = IDENTIFIEROption.idMakeUpperCase;
					} else if (!metaData.SupportsUpperCaseIdentifiers) {
						result = IDENTIFIEROption.idMakeLowerCase;
					}
				}
			}
			return result;
		}
		/// <summary>
		/// The methods from here to the end of the metadata group share one test, extended metadata
		/// reporting the exact version string. Each returns the name of a metadata result column,
		/// one form when the test passes and another otherwise.
		/// </summary>
		internal static string GetIdentifierQuoteChar(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "TABLE_NAME";
			} else {
				result = "REFERENCED_OBJECT_TYPE";
			}
			return result;
		}
		/// <summary>
		/// Catalog separator lookup; both branches return relation-type column names, the second
		/// one shared with GetSchemaSeparator.
		/// </summary>
		internal static string GetCatalogSeparator(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "TABLE_SCOPE";
			} else {
				result = "RDB$RELATION_TYPE";
			}
			return result;
		}
		internal static string GetSchemaSeparator(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "TABLE_TYPE";
			} else {
				result = "RDB$RELATION_TYPE";
			}
			return result;
		}
		internal static string GetProcedureTermName(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "DERIVATION";
			} else {
				result = "RDB$SYSTEM_FLAG";
			}
			return result;
		}
		internal static string GetTableTermName(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "NOT_NULL";
			} else {
				result = "RDB$NULL_FLAG";
			}
			return result;
		}
		internal static string GetColumnTermName(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "COLUMN_NAME";
			} else {
				result = "RDB$FIELD_NAME";
			}
			return result;
		}
		/// <summary>
		/// True only for extended metadata whose PROCEDURE_TYPE field holds exactly "is a
		/// FUNCTION". Any other metadata gives false without reading the dataset.
		/// </summary>
		internal static bool IsComputedField(TSQLConnection connection, TCustomSQLDataSet dataSet) {
			Borland.Data.TDBXDatabaseMetaData metaData;
			bool result = false;
			metaData = connection.NativeConnection.DatabaseMetaData;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				string procedureType = DBPlatform.TPlatformField.AsWideString(dataSet.FieldByName("PROCEDURE_TYPE"));
				result = procedureType == "is a FUNCTION";
			}
			return result;
		}
		/// <summary>
		/// For extended metadata the COLUMN_TYPE text is mapped to a direction, and any other text
		/// gives ptUnknown. Otherwise the numeric PARAMS_TYPE value is cast to TParamType, and null
		/// gives ptUnknown.
		/// </summary>
		internal static TParamType ParseParamType(TSQLConnection connection,
			TCustomSQLDataSet dataSet,
			[Variant]
			object V) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			TParamType result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				string columnType = DBPlatform.TPlatformField.AsWideString(dataSet.FieldByName("COLUMN_TYPE"));
				if (columnType == "IN") {
					result = TParamType.ptInput;
				} else if (columnType == "OUT") {
					result = TParamType.ptOutput;
				} else if (columnType == "INOUT") {
					result = TParamType.ptInputOutput;
				} else if (columnType == "RETURN_VALUE") {
					result = TParamType.ptResult;
				} else {
					result = TParamType.ptUnknown;
				}
			} else {
				V = dataSet.FieldByName("PARAMS_TYPE").Value;
				if (Variants.VarIsNull(V)) {
					result = TParamType.ptUnknown;
				} else {
					// Convert.ToByte throws for values outside 0 to 255, and a byte in range but
					// past the enum is cast through as an undefined TParamType.
					result = (TParamType)Convert.ToByte(V);
				}
			}
			return result;
		}
		internal static string GetEscapeChar(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "COLUMN_POSITION";
			} else {
				result = "RDB$PARAMETER_NUMBER";
			}
			return result;
		}
		/// <summary>
		/// The incoming V is overwritten with the field value. Extended metadata reads
		/// AUTOINCREMENT_FLAG as a boolean; otherwise the field counts as read-only only when
		/// COLUMN_TYPE equals 31. Null is false in both cases.
		/// </summary>
		internal static bool IsReadOnlyField(TSQLConnection connection,
			TCustomSQLDataSet dataSet,
			[Variant]
			object V) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			bool result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				V = dataSet.FieldByName("AUTOINCREMENT_FLAG").Value;
				if (Variants.VarIsNull(V)) {
					result = false;
				} else {
					result = Convert.ToBoolean(V);
				}
			} else {
				V = dataSet.FieldByName("COLUMN_TYPE").Value;
				if (Variants.VarIsNull(V)) {
					result = false;
				} else {
					result = Convert.ToInt32(V) == 31;
				}
			}
			return result;
		}
		internal static string GetSearchPatternEscape(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "HAS_INDEX";
			} else {
				result = "RDB$INDEX_NAME";
			}
			return result;
		}
		internal static string GetNumericFunctionList(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "INDEX_NAME";
			} else {
				result = "RDB$INDEX_NAME";
			}
			return result;
		}
		internal static string GetStringFunctionList(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "COLUMN_NAME";
			} else {
				result = "RDB$FIELD_NAME";
			}
			return result;
		}
		internal static string GetDateFunctionList(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "IS_UNIQUE";
			} else {
				result = "RDB$UNIQUE_FLAG";
			}
			return result;
		}
		internal static string GetSystemFunctionList(TSQLConnection connection) {
			Borland.Data.TDBXDatabaseMetaData metaData = connection.NativeConnection.DatabaseMetaData;
			string result;
			if (metaData is Borland.Data.TDBXDatabaseMetaDataEx
				&& (metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion == "DBXCommon_6.5_5") {
				result = "COLUMN_POSITION";
			} else {
				result = "RDB$FIELD_POSITION";
			}
			return result;
		}
		/// <summary>
		/// Fills in a length only when iLen is 0, choosing it by data type; unlisted types get
		/// 8000. When iUnits1 is also 0 it copies the length. For example, ftString with both at 0
		/// ends with iLen = 2000 and iUnits1 = 2000.
		/// </summary>
		internal static void SetDefaultParamLength(SPParamDesc desc) {
			if (desc.iLen == 0u) {
				switch (desc.iDataType) {
					case TFieldType.ftUnknown:
						desc.iLen = 40u;
						break;
					case TFieldType.ftString:
					case TFieldType.ftFixedChar:
						desc.iLen = 2000u;
						break;
					case TFieldType.ftSmallint:
						desc.iLen = 2u;
						break;
					case TFieldType.ftLargeint:
						desc.iLen = 4u;
						break;
					case TFieldType.ftInteger:
						desc.iLen = 4u;
						break;
					case TFieldType.ftWord:
						desc.iLen = 2u;
						break;
					case TFieldType.ftBoolean:
						desc.iLen = 4u;
						break;
					case TFieldType.ftFloat:
						desc.iLen = 8u;
						break;
					case TFieldType.ftCurrency:
					case TFieldType.ftBCD:
						desc.iLen = 34u;
						break;
					case TFieldType.ftDate:
						desc.iLen = 8u;
						break;
					case TFieldType.ftTime:
						desc.iLen = 8u;
						break;
					case TFieldType.ftDateTime:
						desc.iLen = 8u;
						break;
					case TFieldType.ftTimeStamp:
						desc.iLen = 8u;
						break;
					case TFieldType.ftFMTBcd:
						desc.iLen = 34u;
						break;
					case TFieldType.ftAutoInc:
						desc.iLen = 34u;
						break;
					case TFieldType.ftOraTimeStamp:
					case TFieldType.ftOraInterval:
						desc.iLen = 16u;
						break;
					case TFieldType.ftWideString:
					case TFieldType.ftFixedWideChar:
						desc.iLen = 2000u;
						break;
					case TFieldType.ftBytes:
					case TFieldType.ftVarBytes:
					case TFieldType.ftBlob:
					case TFieldType.ftGraphic:
					case TFieldType.ftFmtMemo:
					case TFieldType.ftParadoxOle:
					case TFieldType.ftDBaseOle:
					case TFieldType.ftTypedBinary:
					case TFieldType.ftCursor:
					case TFieldType.ftADT:
					case TFieldType.ftReference:
					case TFieldType.ftDataSet:
					case TFieldType.ftOraBlob:
					case TFieldType.ftOraClob:
					case TFieldType.ftVariant:
					case TFieldType.ftInterface:
					case TFieldType.ftIDispatch:
					case TFieldType.ftGuid:
					case TFieldType.ftWideMemo:
					default:
						desc.iLen = 8000u;
						break;
				}
				// iUnits1 is a short, so the cast keeps every default length here, 8000 at most,
				// within range.
				if (desc.iUnits1 == 0) {
					desc.iUnits1 = (short)desc.iLen;
				}
			}
		}
		/// <summary>
		/// Decodes a BCD from bytes, normalizes it and writes 34 bytes to buffer; a zero buffer
		/// does nothing.
		/// </summary>
		internal static void CopyBcdToBuffer(byte[] bytes, IntPtr buffer, ushort precision, ushort scale) {
			TBcd source = default(TBcd), normalized = default(TBcd);
			if (buffer != IntPtr.Zero) {
				// Precision is capped at 32; a request for 40 digits is normalized to 32.
				if (precision > 32u) {
					precision = 32;
				}
				source = FMTBcd.BcdFromBytes(bytes);
				source.cmu();
				// Only the low six bits of scale count as decimal places; higher bits such as 128
				// select a different normalization target.
				ushort places = (ushort)(scale & 63u);
				if (normalized.SignSpecialPlaces == 38 && (places == 0 || places == 38)) {
					if ((scale & 128) != 0) {
						FMTBcd.NormalizeBcd(source, ref normalized, 32, 134);
					} else {
						FMTBcd.NormalizeBcd(source, ref normalized, 32, 6);
					}
				} else {
					FMTBcd.NormalizeBcd(source, ref normalized, precision, scale);
				}
				DBPlatform.TPlatformValueBuffer.Copy(FMTBcd.BcdToBytes(normalized), 0, buffer, 34);
			}
		}
		/// <summary>
		/// Runs sql and returns the first column of the first row as an integer.
		/// </summary>
		internal static int ExecuteScalarInt(string sql, TSQLConnection connection) {
			TSQLDataSet dataSet;
			int result = -1;
			dataSet = new TSQLDataSet(null);
			try {
				dataSet.SQLConnection = connection;
				dataSet.CommandText = sql;
				dataSet.Active = true;
				if (!dataSet.Eof) {
					result = dataSet.Fields[0].AsInteger;
				}
			} finally {
				dataSet.Free();
				// -1 marks "no value", so an empty result and a genuine first value of -1 both
				// raise. The dataset is freed before the error is raised.
				if (result == -1) {
					Db.DatabaseError(
						Borland.Delphi.Units.System.LoadResStringForType(typeof(SqlConst), "SNoTableFound"), null);
				}
			}
			return result;
		}
		public static void InitializeStatics() {
		}
	}
}
