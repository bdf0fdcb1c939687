#region Using directives
using System;
using Borland.Data;
using Borland.Delphi;
using DBPlatform;
using ComponentModel=System.ComponentModel;
using DelphiSystem=Borland.Delphi.Units.System;
#endregion

namespace Borland.Vcl {

/// <summary>
/// Read-only, forward-only data set over a driver command. It runs queries, table reads, stored
/// procedures and schema listings, and supplies fields, parameters and index metadata.
/// </summary>
[Borland.Delphi.TUnitName("Borland.Vcl.SqlExpr")]
public class TCustomSQLDataSet : Borland.Vcl.TDataSet {
	private byte[] valueBuffer;
	internal byte[] blobData;
	internal byte[] recordBuffer;
	internal bool isPreparing;
	internal TSQLConnection ownConnection;
	internal string sqlText;
	internal TSQLCommandType commandKind;
	internal string dbxCommandType;
	internal long blobSize;
	internal TDataLink dataLink;
	internal string designerText;
	internal bool supportsMultipleResults;
	internal TIndexDefs indexDefList;
	internal bool indexDefsLoaded;
	internal Borland.Data.TDBXError lastDbxError;
	internal int maxBlobSizeValue;
	internal uint recordLength;
	internal string nativeSql;
	internal bool metadataEnabled;
	internal bool numericMappingEnabled;
	internal bool paramCheckEnabled;
	internal int cachedParamCount;
	internal TParams paramList;
	internal bool isPrepared;
	internal TList procParamList;
	internal int cachedRecordCount;
	internal int rowsAffectedCount;
	internal TSQLSchemaInfo schemaDescriptor;
	internal TParseSqlEvent parseSelectHandler;
	internal TParseSqlEvent parseUpdateHandler;
	internal TParseSqlEvent parseDeleteHandler;
	internal TParseInsertSqlEvent parseInsertHandler;
	internal string sortFields;
	internal Borland.Data.TDBXCommand dbxCommand;
	internal TSQLConnection connectionRef;
	internal Borland.Data.TDBXReader dbxReader;
	internal bool statementOpen;
	internal short transactionDepth;
	internal string schemaOwner;

	private static byte[] ResizeBuffer(byte[] source, int length) {
		if (length < 0) {
			length = 0;}
		byte[] result = new byte[length];
		if (source != null) {
			int count = source.Length;
			if (count > length) {
				count = length;}
			if (count > 0) {
				System.Array.Copy(source, result, count);}
		}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal bool FieldNamesExist([System.Runtime.InteropServices.In] string fieldNames) {
		// Names are read one at a time, and the loop stops at the first missing field. An empty or
		// null list returns true.
		bool found = true;
		string names = fieldNames;
		int position = 1;
		for (; found && position <= (string.IsNullOrEmpty(names) ? 0 : names.Length); found =
		FindField(Borland.Vcl.Units.Db.ExtractFieldName(names, ref position)) != null) {
		}
		return found;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void EnsureConnected(EConnectFlag flag) {
		// Without a connection, only connect-type requests raise an error. Disconnect requests are
		// ignored.
		if (connectionRef != null) {
			connectionRef.CheckConnection(flag);
		}
		else if (flag < EConnectFlag.eDisconnect) {
			Borland.Vcl.Units.Db.DatabaseError(DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(307960)),
			null);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal string AddDetailParamSql([System.Runtime.InteropServices.In] string sql) {
		string result = sql;
		// The detail clause is added only when one marker text is missing from the SQL and another
		// appears in its lower-case form. Otherwise the SQL is returned unchanged.
		if (DelphiSystem.Pos(Strings.ResourceStrings.ResolveString(308048), sql) == 0 &&
		DelphiSystem.Pos(Strings.ResourceStrings.ResolveString(308054),
		Borland.Vcl.Units.SysUtils.WideLowerCase(sql)) > 0) {
			result = Borland.Vcl.Units.DBCommon.AddParamSQLForDetail(Params, sql, true, "");}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void PrepareCommand([System.Runtime.InteropServices.DefaultParameterValue(false)] bool schemaOnly) {
		Borland.Vcl.TSQLConnection connection = null;
		int rowSetSize = 20;
		if (connectionRef == null) {
			Borland.Vcl.Units.Db.DatabaseError(DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(308070)),
			null);
		}
		connection = connectionRef.GetExecutionConnection();
		if (connection.LoadParamsOnConnect) {
			connection.LoadParamsFromIniFile("");}
		// Any earlier command is freed before a new one is created, so one data set never holds
		// two driver commands.
		if (dbxCommand != null) {
			FreeCommand();}
		// A cloned execution connection belongs to this data set. FreeCommand frees it, so it is
		// recorded here.
		if (connection.IsClone) {
			ownConnection = connection;}
		if (connection.DBXConnection == null) {
			Borland.Vcl.Units.Db.DatabaseError(DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(308158)),
			this);
		}
		if (!schemaOnly) {
			string text = sqlText;
			if (string.IsNullOrEmpty(text)) {
				Borland.Vcl.Units.Db.DatabaseError(DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(308230)),
				this);
			}
			dbxCommand = connection.DBXConnection.CreateCommand();
			dbxCommand.CommandType = dbxCommandType;
			// The row set size comes from connection params when present. Text that is not an
			// integer falls back to the default of 20, and it is applied only if the driver
			// supports it.
			if (DelphiSystem.CompareStrings(connectionRef.Params.get_Values(Strings.ResourceStrings.ResolveString(308312)), "") != 0) {
				try {
					rowSetSize =
					Borland.Vcl.Units.SysUtils.StrToInt(
					Borland.Vcl.Units.SysUtils.Trim(connectionRef.Params.get_Values(Strings.ResourceStrings.ResolveString(308336))));}
				catch (System.Exception ex) {
					object raised = ex;
					DelphiSystem.ExceptionObject = raised;
					rowSetSize = 20;
					DelphiSystem.ExceptionObject = null;
				}
			}
			if (connection.DatabaseMetaDataCache.SupportsRowSetSize) {
				dbxCommand.RowSetSize = rowSetSize;}
			statementOpen = true;
			// nativeSql is built once and reused until PropertyChanged or SetFCommandText clears
			// it. With parameters, quoted tokens are rewritten using the connection's quote
			// character.
			if (DelphiSystem.CompareStrings(nativeSql, "") == 0) {
				if (paramList.Count > 0) {
					nativeSql =
					Borland.Vcl.Units.SqlExpr.ReplaceQuotedTokens(CommandText, paramList.Count, connection.ReadQuoteChar());
				}
				else {
					nativeSql = CommandText;
				}
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal bool GetFieldValueFromBuffer(Borland.Vcl.TField field, ref nint buffer) {
		bool found = false;
		byte[] record = recordBuffer;
		// Calculated fields live in recordBuffer as one flag byte at Offset followed by DataSize
		// bytes. With Offset 10 and DataSize 4, the flag is byte 10 and the value is bytes 11 to
		// 14. A zero flag means null. This layout must match SetFieldData.
		if (field.FieldNo < 1 && record[field.Offset] != 0) {
			TPlatformValueBuffer.Copy(record, field.Offset + 1, buffer, field.DataSize);
			found = true;
		}
		return found;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal Borland.Vcl.TCustomSQLDataSet CreateSchemaDataSet(string tableName) {
		Borland.Vcl.TCustomSQLDataSet dataSet;
		string quote;
		object freed;
		if (DelphiSystem.CompareStrings(tableName, "") == 0) {
			string prefix = Strings.ResourceStrings.ResolveString(308360);
			string text = CommandText;
			tableName =
			Borland.Vcl.Units.DBCommon.GetTableNameFromSQLEx(prefix +
			DelphiSystem.CopyStringPart(text, 8, (text == null ? 0 : text.Length) - 7),
			Borland.Vcl.Units.SqlExpr.GetIdentifierCase(connectionRef));}
		if (DelphiSystem.CompareStrings(tableName, "") == 0) {
			dataSet = null;}
		else {
			dataSet = new TCustomSQLDataSet(null);
			try {
				dataSet.SetConnection(SQLConnection);
				quote = connectionRef.ReadQuoteChar();
				dataSet.CommandText = Strings.ResourceStrings.ResolveString(308394) + quote + tableName + quote +
				Strings.ResourceStrings.ResolveString(308428) + Strings.ResourceStrings.ResolveString(308446);
				dataSet.Active = true;}
			catch (System.Exception ex) {
				object raised = ex;
				DelphiSystem.ExceptionObject = raised;
				freed = dataSet;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
				dataSet = freed as Borland.Vcl.TCustomSQLDataSet;
				DelphiSystem.ExceptionObject = null;
			}
		}
		return dataSet;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal Borland.Vcl.TList LoadProcParamList() {
		// Descriptors load once while connected. When disconnected, the cached list, possibly
		// null, is returned.
		if (connectionRef.Connected && procParamList == null) {
			procParamList = new TList();
			connectionRef.GetProcedureParams(CommandText, schemaDescriptor.PackageName, schemaOwner, procParamList);}
		return procParamList;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal Borland.Vcl.TSQLConnection GetActiveConnection() {
		Borland.Vcl.TSQLConnection connection;
		if (ownConnection != null) {
			connection = ownConnection;}
		else {
			connection = connectionRef;}
		return connection;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual int GetObjectProcParamCount() {
		LoadProcParamList();
		Borland.Vcl.SPParamDesc desc;
		int count = 0;
		int lastParamNum = 0;
		int total = Params.Count;
		for (int index = 0; index < total; index++) {
			desc = ProcParams[index] as Borland.Vcl.SPParamDesc;
			// Consecutive descriptors sharing a parameter number count once, so numbers 1,1,2,3,3
			// give 3.
			if (desc.iParamNum != lastParamNum) {
				count++;
			}
			lastParamNum = desc.iParamNum;
		}
		return count;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual int GetParamCount() {
		int count = cachedParamCount;
		// -1 means nothing is cached. When an ADT or array parameter is present, object parameters
		// are counted instead, and a zero result falls back to the plain parameter count.
		if (count == -1) {
			count = 0;
			if (paramList != null) {
				if (commandKind == TSQLCommandType.ctStoredProc) {
					int total = Params.Count;
					for (int index = 0; index < total; index++) {
						TFieldType dataType = Params[index].DataType;
						if (dataType == TFieldType.ftADT || dataType == TFieldType.ftArray) {
							count = GetObjectProcParamCount();
							break;
						}
					}
				}
				if (count == 0) {
					count = paramList.Count;}
			}
		}
		return count;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual string GetQueryFromType() {
		string query;
		switch (CommandType) {
			case TSQLCommandType.ctTable:
				string tableName;
				if (DelphiSystem.CompareStrings(schemaOwner, "") != 0) {
					tableName =
					QualifyName(schemaOwner + Strings.ResourceStrings.ResolveString(308462) + sqlText,
					false);}
				else {
					tableName = QualifyName(sqlText, false);}
				// A non-empty sort list is added to the table query. Without one, nativeSql, when
				// set, replaces sqlText as the table name.
				if (DelphiSystem.CompareStrings(sortFields, "") > 0) {
					query = Strings.ResourceStrings.ResolveString(308468) + tableName + Strings.ResourceStrings.ResolveString(308502) + sortFields;}
				else if (DelphiSystem.CompareStrings(nativeSql, "") == 0) {
					query = Strings.ResourceStrings.ResolveString(308526) + tableName;}
				else {
					if (DelphiSystem.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(schemaOwner), "") != 0) {
						tableName =
						QualifyName(schemaOwner + Strings.ResourceStrings.ResolveString(308560) + nativeSql,
						false);}
					else {
						tableName = QualifyName(nativeSql, false);}
					query = Strings.ResourceStrings.ResolveString(308566) + tableName;}
				break;
			case TSQLCommandType.ctStoredProc:
				if (DelphiSystem.CompareStrings(schemaOwner, "") != 0) {
					query = QualifyName(schemaOwner + Strings.ResourceStrings.ResolveString(308600) + sqlText,
					true);}
				else {
					query = QualifyName(sqlText, true);}
				break;
			default:
				// Sort fields are appended to a query only when its lower-cased text lacks a given
				// marker.
				if (DelphiSystem.CompareStrings(sortFields, "") > 0 && DelphiSystem.Pos(Strings.ResourceStrings.ResolveString(308606),
				Borland.Vcl.Units.SysUtils.WideLowerCase(sqlText)) == 0) {
					query = nativeSql + Strings.ResourceStrings.ResolveString(308630) + sortFields;}
				else {
					query = nativeSql;}
				break;
		}
		return query;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal int GetRowsAffected() {
		uint affected;
		int result;
		// Only positive counts are treated as cached. Zero or -1 asks the command again each time.
		if (rowsAffectedCount > 0) {
			result = rowsAffectedCount;}
		else {
			if (dbxCommand != null) {
				affected = (uint) dbxCommand.RowsAffected;}
			else {
				affected = 0;}
			rowsAffectedCount = (int) affected;
			result = (int) affected;
		}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal string QuoteName(string name, bool isProcedure) {
		string result;
		string quote = connectionRef.QuoteCharText;
		if (DelphiSystem.CompareStrings(quote, "") == 0) {
			quote = Strings.ResourceStrings.ResolveString(308654);}
		if (DelphiSystem.CompareStrings(name, "") != 0) {
			// Embedded quote characters are doubled: a"b becomes "a""b" when the quote is ". An
			// empty name comes back empty so AppendArg can hold its place.
			result =
			quote + Borland.Vcl.Units.SysUtils.StringReplace(name, quote, quote + quote,
			TReplaceFlags.rfReplaceAll) + quote;}
		else {
			result = name;}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal string QualifyName(string name, bool isProcedure) {
		string result;
		string quote;
		if (isProcedure) {
			quote = connectionRef.QuoteCharText;}
		else {
			quote = connectionRef.QuoteCharText;}
		string catalog = null;
		string schema = null;
		string objectName = null;
		// With no quote character the name is returned unchanged and not split.
		if (string.IsNullOrEmpty(quote)) {
			result = name;}
		else {
			SplitQualifiedName(name, ref catalog, ref schema, ref objectName);
			// One, two or three quoted parts are produced, depending on which qualifiers
			// SplitQualifiedName found.
			if (!string.IsNullOrEmpty(catalog)) {
				result = quote + catalog + quote + Strings.ResourceStrings.ResolveString(308660) + quote + schema + quote + Strings.ResourceStrings.ResolveString(308666) + quote + objectName + quote;}
			else if (!string.IsNullOrEmpty(schema)) {
				result = quote + schema + quote + Strings.ResourceStrings.ResolveString(308672) + quote + objectName + quote;}
			else {
				result = quote + objectName + quote;}
		}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void ResizeBlobBuffers() {
		// MaxBlobSize is in units of 1024 bytes: 64 gives a 65536-byte buffer. Zero or -1 leaves
		// the blob buffer as it is.
		if (MaxBlobSize > 0) {
			blobData = ResizeBuffer(blobData, MaxBlobSize << 10);
		}
		// The record buffer holds calculated-field values, so it follows CalcFieldsSize.
		if (CalcFieldsSize > 0) {
			recordBuffer = ResizeBuffer(recordBuffer, CalcFieldsSize);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void LoadFieldDesc(ushort fieldNo, ref Borland.Vcl.TFLDDesc desc) {
		desc.iFldNum = fieldNo;
		// Field numbers are 1-based and reader columns 0-based.
		Borland.Data.TDBXValueType valueType = dbxReader[fieldNo - 1];
		desc.szName = valueType.Name;
		desc.iFldType = (ushort) valueType.DataType;
		desc.iSubType = (ushort) valueType.SubType;
		desc.iLen = (uint) valueType.Size;
		desc.iUnits1 = (short) valueType.Precision;
		desc.iUnits2 = (short) valueType.Scale;
		if (valueType.ReadOnly) {
			desc.efldrRights = FLDRights.fldrREADONLY;}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void ReadDesignerData(TReader reader) {
		designerText = reader.ReadString();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void RefreshMasterLink() {
		DisableControls();
		try {
			if (dataLink.DataSource != null) {
				Borland.Vcl.TDataSet master = dataLink.DataSource.DataSet;
				// The detail is reopened only when its master is active and not in set-key state.
				// Controls stay disabled meanwhile, and the finally block keeps the calls paired.
				if (master != null && master.Active && master.State != TDataSetState.dsSetKey) {
					Close();
					Open();}
			}
		}
		finally {
			EnableControls();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual void SetConnection([System.Runtime.InteropServices.In] Borland.Vcl.TSQLConnection Value) {
		// The connection can only change while closed. The old connection unregisters this client
		// before the reference is replaced.
		CheckInactive();
		if (connectionRef != null) {
			connectionRef.UnRegisterClient(this);}
		if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0 && !object.Equals(connectionRef, Value)) {
			SchemaName = "";}
		connectionRef = Value;
		if (connectionRef != null) {
			connectionRef.RegisterClient(this, null);
			// 0 means the blob limit was never set, so it is read once from connection params. An
			// unparsable or absent value becomes -1.
			if (maxBlobSizeValue == 0) {
				if (DelphiSystem.CompareStrings(connectionRef.Params.get_Values(Strings.ResourceStrings.ResolveString(308678)), "") != 0) {
					try {
						maxBlobSizeValue =
						Borland.Vcl.Units.SysUtils.StrToInt(
						Borland.Vcl.Units.SysUtils.Trim(
						connectionRef.Params.get_Values(Strings.ResourceStrings.ResolveString(308698))));}
					catch (System.Exception ex) {
						object raised = ex;
						DelphiSystem.ExceptionObject = raised;
						maxBlobSizeValue = -1;
						DelphiSystem.ExceptionObject = null;
					}
				}
				else {
					maxBlobSizeValue = -1;}
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetCurrentBlobSize(long size) {
		// The blob buffer only grows. A smaller size keeps the larger buffer and only updates
		// blobSize.
		if (size > blobSize) {
			blobData = ResizeBuffer(blobData, (int) size);
		}
		blobSize = size;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetDataSourceLink(TDataSource source) {
		// Linking to a source that already depends on this data set would form a cycle, so it
		// raises an error.
		if (IsLinkedTo(source)) {
			Borland.Vcl.Units.Db.DatabaseError(
			DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(308718)), this);}
		if (!object.Equals(dataLink.DataSource, source)) {
			dataLink.DataSource = source;}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetParamList([System.Runtime.InteropServices.In] Borland.Vcl.TParams values) {
		paramList.AssignValues(values);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void RefreshProcParams() {
		Borland.Vcl.TParams saved = new TParams();
		try {
			try {
				saved.AssignValues(Params);
				// User-entered values are saved, the procedure's parameter list is reloaded, and
				// the values are then put back. If loading fails, the descriptor list is freed but
				// saved values are still restored.
				if (procParamList != null) {
					Borland.Vcl.Units.SqlExpr.FreeProcParams(ref procParamList);}
				ProcParams = new TList();
				connectionRef.GetProcedureParams(CommandText, schemaDescriptor.PackageName, schemaOwner, ProcParams);
				Borland.Vcl.Units.SqlExpr.LoadParamListItems(saved, procParamList);}
			catch (System.Exception ex) {
				object raised = ex;
				DelphiSystem.ExceptionObject = raised;
				Borland.Vcl.Units.SqlExpr.FreeProcParams(ref procParamList);
				DelphiSystem.ExceptionObject = null;
			}
			// An empty save is not assigned back, so parameters loaded from the procedure remain.
			if (saved.Count > 0) {
				Params.Assign(saved);}
		}
		finally {
			saved.Free();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void ResolveParams(Borland.Vcl.TDataSet masterDataSet, bool byFieldName) {
		SqlParamsParsing.SqlParams parser = null;
		int index;
		Borland.Vcl.TField field;
		bool wasActive;
		string tableName = "";
		bool ownsMaster = false;
		string text = CommandText;
		nativeSql = DelphiSystem.CopyStringPart(text, 1, (text == null ? 0 : text.Length));
		if (CommandType == TSQLCommandType.ctStoredProc) {
			RefreshProcParams();
		}
		else {
			parser = new SqlParamsParsing.SqlParams(this,
			 Borland.Vcl.Units.SqlExpr.GetIdentifierCase(SQLConnection));
			try {
				// The parser rewrites nativeSql in place, for example for parameter markers, and
				// returns the table name it found, if any.
				tableName = parser.ParseStatement(ref nativeSql, true);
				parser.AssignValues(Params);
				if (SQLConnection != null && parser.Count > 0) {
					// Defaults to true so a master created here is only freed at the end, never
					// closed first.
					wasActive = true;
					if (masterDataSet == null) {
						// Without a linked master, field types can be borrowed only at design
						// time, from a temporary data set over the parsed table. That data set is
						// owned and freed here.
						if (DelphiSystem.CompareStrings(tableName, "") != 0 &&
						(TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0) {
							masterDataSet = CreateSchemaDataSet(tableName);
							if (masterDataSet != null) {
								ownsMaster = true;}
						}
					}
					else {
						// An external master is opened only for the lookup, then returned to its
						// previous state below.
						wasActive = masterDataSet.Active;
						if (!masterDataSet.Active) {
							masterDataSet.Active = true;}
					}
					int paramCount = parser.Count;
					for (index = 0; index < paramCount; index++) {
						parser[index].ParamType = TParamType.ptInput;}
					if (masterDataSet != null) {
						// Insert-style statements map parameters to master fields by position, so
						// typing is attempted only when both counts match. Otherwise parameters
						// map by field name or parameter name.
						if (!parser.HasNonKeywordInsert || parser.Count == masterDataSet.FieldCount) {
							try {
								paramCount = parser.Count;
								for (index = 0; index < paramCount; index++) {
									if (parser.HasNonKeywordInsert) {
										field = masterDataSet.Fields[index];
									}
									else if (parser.FieldNames.Count > index) {
										if (byFieldName) {
											field = masterDataSet.FieldByName(parser.GetFieldNameAt(index));}
										else {
											field = masterDataSet.FieldByName(parser[index].Name);}
									}
									else {
										field = null;}
									if (field != null) {
										if (field.DataType != TFieldType.ftString) {
											parser[index].DataType = field.DataType;}
										else if ((field as Borland.Vcl.TStringField).FixedChar) {
											parser[index].DataType = TFieldType.ftFixedChar;}
										else {
											parser[index].DataType = TFieldType.ftString;}
									}
								}
							}
							catch (System.Exception ex) {
								object raised = ex;
								DelphiSystem.ExceptionObject = raised;
								DelphiSystem.ExceptionObject = null;
							}
						}
					}
					if (parser.Count > 0) {
						Params.Assign(parser);}
					if (masterDataSet != null && !wasActive) {
						masterDataSet.Active = false;}
				}
				else {
					// With no connection or no parameters found, old parameters are cleared so
					// stale bindings do not survive a changed statement.
					Params.Clear();}
			}
			finally {
				parser.Free();
				if (ownsMaster) {
					masterDataSet.Free();}
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetPrepared(bool prepare) {
		if (prepare) {
			EnsureConnected(EConnectFlag.eConnect);}
		// When several result sets are supported, only the flag changes and the current reader is
		// kept, because ExecuteStatement steps to the next reader. Otherwise any open reader is
		// dropped first.
		if (supportsMultipleResults) {
			isPrepared = prepare;}
		else {
			FreeReader();}
		bool succeeded;
		// Schema listings only need a command object (schemaOnly), with no statement text or
		// prepare step. OpenSchema sets the text later.
		if (SchemaInfo.FType != TSchemaType.stNoSchema) {
			if (prepare) {
				PrepareCommand(true);}
			else {
				FreeCommand();}
		}
		else if (prepare != Prepared) {
			succeeded = false;
			if (prepare) {
				try {
					if (dbxCommand != null) {
						Borland.Vcl.Units.Db.DatabaseError(
						DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(308798)),
						this);}
					// -1 means the affected-row count is not cached yet. GetRowsAffected only
					// caches positive counts.
					rowsAffectedCount = -1;
					isPreparing = true;
					PrepareStatement();
					succeeded = true;}
				finally {
					// On failure the half-built command is freed and the data set stays
					// unprepared. The exception then continues, so the assignment at the end of
					// the method is skipped.
					if (!succeeded) {
						if (dbxCommand != null) {
							FreeCommand();}
						isPrepared = false;}
				}
			}
			else {
				try {
					// The affected-row count is read from the command, so it has to be captured
					// before FreeCommand drops the command.
					if (isPreparing) {
						rowsAffectedCount = RowsAffected;}
					FreeCommand();
					if (connectionRef != null) {
						connectionRef.CheckDisconnect();}
				}
				catch (System.Exception ex) {
					object raised = ex;
					DelphiSystem.ExceptionObject = raised;
					if (dbxCommand != null) {
						FreeCommand();}
					isPrepared = false;
					DelphiSystem.ExceptionObject = null;
				}
			}
			isPrepared = prepare;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual void SetCommandType([System.Runtime.InteropServices.In] Borland.Vcl.TSQLCommandType Value) {
		// Changing the kind goes through PropertyChanged, which outside loading also clears
		// CommandText, sort fields and parameters.
		if (commandKind != Value) {
			CheckInactive();
			commandKind = Value;
			switch (Value) {
				case TSQLCommandType.ctQuery:
					dbxCommandType = Strings.ResourceStrings.ResolveString(308874);
					break;
				case TSQLCommandType.ctTable:
					dbxCommandType = Strings.ResourceStrings.ResolveString(308892);
					break;
				case TSQLCommandType.ctStoredProc:
					dbxCommandType = Strings.ResourceStrings.ResolveString(308914);
					break;
			}
			PropertyChanged();
			DataEvent(TDataEvent.dePropertyChange, null);}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal virtual void SetDbxCommandType([System.Runtime.InteropServices.In] string Value) {
		// Unrecognised command-type strings are treated as queries. Unlike SetCommandType, nothing
		// is cleared here.
		if (DelphiSystem.CompareStrings(Value, Strings.ResourceStrings.ResolveString(308956)) == 0) {
			commandKind = TSQLCommandType.ctStoredProc;}
		else if (DelphiSystem.CompareStrings(Value, Strings.ResourceStrings.ResolveString(308998)) == 0) {
			commandKind = TSQLCommandType.ctTable;}
		else {
			commandKind = TSQLCommandType.ctQuery;}
		dbxCommandType = Value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void WriteDesignerData(TWriter writer) {
		writer.WriteString(designerText);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SetSchemaName([System.Runtime.InteropServices.In] string name) {
		// PropertyChanged runs before the new name is stored. Outside loading it also clears
		// CommandText.
		if (DelphiSystem.CompareStrings(schemaOwner, name) != 0) {
			PropertyChanged();
			schemaOwner = name;}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void GetCatalogAndSchema(ref string catalog, ref string schema) {
		catalog = "";
		schema = "";
		string objectName = schemaDescriptor.ObjectName;
		if (DelphiSystem.CompareStrings(objectName, "") != 0) {
			// Splitting writes the bare object name back into the descriptor, so later uses see it
			// without qualifiers.
			SplitQualifiedName(objectName, ref catalog, ref schema, ref schemaDescriptor.ObjectName);}
		if (string.IsNullOrEmpty(catalog)) {
			catalog = GetActiveConnection().ParamList.get_Values(Strings.ResourceStrings.ResolveString(309020));}
		if (string.IsNullOrEmpty(schema)) {
			schema = SchemaName;}
		// Schema falls back in order: SchemaName, server product name, login user name, then a
		// connection param.
		if (string.IsNullOrEmpty(schema)) {
			schema = GetActiveConnection().GetServerProductName();
			if (string.IsNullOrEmpty(schema)) {
				schema = GetActiveConnection().GetLoginUsername();
				if (string.IsNullOrEmpty(schema)) {
					schema = GetActiveConnection().ParamList.get_Values(Strings.ResourceStrings.ResolveString(309040));}
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	internal void SplitQualifiedName(string name, ref string catalog, ref string schema, ref string objectName) {
		catalog = "";
		schema = "";
		IDENTIFIEROption identifierCase;
		int position = 1;
		identifierCase = IDENTIFIEROption.idMixCase;
		Borland.Vcl.Units.SqlExpr.NextSqlToken(name, ref position, out objectName, TSQLToken.stTableName, identifierCase);
		// position is 1-based, so name[position - 1] is the character where the tokenizer stopped.
		// A dot there means another name part follows. With two dots the parts become catalog,
		// schema and object.
		if (position < (string.IsNullOrEmpty(name) ? 0 : name.Length) && name[position - 1] == '.') {
			schema = objectName;
			Borland.Vcl.Units.SqlExpr.NextSqlToken(name, ref position, out objectName, TSQLToken.stTableName, identifierCase);}
		if (position < (string.IsNullOrEmpty(name) ? 0 : name.Length) && name[position - 1] == '.') {
			catalog = schema;
			schema = objectName;
			Borland.Vcl.Units.SqlExpr.NextSqlToken(name, ref position, out objectName, TSQLToken.stTableName, identifierCase);}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void PSEndTransaction(bool Commit) {
		connectionRef.FinishCurrentTransaction(Commit);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void PSExecute() {
		ExecSQL(false);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override int PSExecuteStatement([System.Runtime.InteropServices.In] string ASQL,
	 Borland.Vcl.TParams AParams, ref object ResultSet) {
		int result;
		if (ResultSet != null) {
			// A null ResultSet is passed on as null so the connection does not build a result set.
			result = connectionRef.Execute(ASQL, AParams, ResultSet);}
		else {
			result = connectionRef.Execute(ASQL, AParams, null);}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void PSGetAttributes(Borland.Vcl.TList List) {
		base.PSGetAttributes(List);
		Borland.Vcl.TPacketAttribute attribute;
		attribute.Name = Strings.ResourceStrings.ResolveString(309062);
		attribute.Value = connectionRef.LocaleCode;
		// The locale attribute describes the data set as a whole, so it is not included in delta
		// packets.
		attribute.IncludeInDelta = false;
		List.Add(attribute);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override Borland.Vcl.TIndexDef PSGetDefaultOrder() {
		Borland.Vcl.TIndexDef order = base.PSGetDefaultOrder();
		if (order == null) {
			// An ORDER BY index is tried first, then the first primary index whose fields are all
			// in this data set. That one is copied, so the caller owns the returned definition.
			order = Borland.Vcl.Units.DBCommon.GetIndexForOrderBy(GetQueryFromType(), this);}
		if (order == null && CommandType != TSQLCommandType.ctStoredProc) {
			if (SchemaInfo.FType == TSchemaType.stNoSchema) {
				if (!indexDefsLoaded) {
					AddIndexDefs(this, "");}
				int count = IndexDefs.Count;
				for (int index = 0; index < count; index++) {
					if ((IndexDefs[index].Options & TIndexOptions.ixPrimary) != 0 &&
					AllFieldsPresent(this, IndexDefs[index].Fields)) {
						order = new TIndexDef(null);
						order.Assign(IndexDefs[index]);
						break;
					}
				}
			}
		}
		return order;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override string PSGetKeyFields() {
		string keyFields = null;
		bool found;
		int position;
		if (CommandType != TSQLCommandType.ctStoredProc) {
			TSQLSchemaInfo schema = SchemaInfo;
			if (schema.FType == TSchemaType.stNoSchema) {
				keyFields = base.PSGetKeyFields();
				found = false;
				if (DelphiSystem.CompareStrings(keyFields, "") == 0) {
					if (SchemaInfo.FType == TSchemaType.stNoSchema) {
						if (!indexDefsLoaded) {
							AddIndexDefs(this, "");}
						int count = IndexDefs.Count;
						for (int index = 0; index < count; index++) {
							if ((IndexDefs[index].Options & TIndexOptions.ixUnique) != 0 ||
							(IndexDefs[index].Options & TIndexOptions.ixPrimary) != 0) {
								keyFields = IndexDefs[index].Fields;
								// With no fields defined, the first unique or primary index is
								// accepted as it is. Otherwise every key field must exist, and if
								// none qualifies the result is empty.
								found = FieldCount == 0;
								if (!found) {
									position = 1;
									while (position <= (string.IsNullOrEmpty(keyFields) ? 0 : keyFields.Length)) {
										found =
										FindField(Borland.Vcl.Units.Db.ExtractFieldName(keyFields, ref position)) != null;
										if (!found) {
											break;}
									}
								}
								if (found) {
									break;}
							}
						}
						if (!found) {
							keyFields = "";}
					}
				}
			}
		}
		return keyFields;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override string PSGetQuoteChar() {
		string quote = "";
		if (connectionRef != null && DelphiSystem.CompareStrings(connectionRef.QuoteChar, "") != 0) {
			quote = connectionRef.QuoteChar;}
		return quote;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override string PSGetTableName() {
		string tableName;
		if (CommandType == TSQLCommandType.ctTable) {
			tableName = CommandText;}
		else {
			tableName =
			Borland.Vcl.Units.DBCommon.GetTableNameFromSQLEx(CommandText,
			Borland.Vcl.Units.SqlExpr.GetIdentifierCase(connectionRef));}
		return tableName;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override Borland.Vcl.TIndexDefs PSGetIndexDefs(
	 Borland.Vcl.TIndexOptions IndexTypes) {
		if (!indexDefsLoaded && CommandType != TSQLCommandType.ctStoredProc) {
			if (SchemaInfo.FType == TSchemaType.stNoSchema) {
				AddIndexDefs(this, "");}
		}
		return GetIndexDefs(IndexDefs, IndexTypes);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override Borland.Vcl.TParams PSGetParams() {
		return Params;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override Borland.Vcl.EUpdateError PSGetUpdateException(System.Exception E,
	 Borland.Vcl.EUpdateError Prev) {
		if (E == null) {
			E =
			new EDatabaseError(DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst),
			Strings.ResourceStrings.ResolveString(309074)));}
		return base.PSGetUpdateException(E, Prev);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override bool PSInTransaction() {
		return connectionRef != null && connectionRef.InTransaction;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override bool PSIsSQLBased() {
		bool sqlBased = true;
		if (connectionRef != null && connectionRef.NativeConnection is Borland.Data.TDBXConnectionEx) {
			string vendor =
			(connectionRef.NativeConnection as Borland.Data.TDBXConnectionEx).GetVendorProperty(Strings.ResourceStrings.ResolveString(309156));
			// Only one vendor property value marks the connection as not SQL-based. Missing
			// property or other values count as SQL-based.
			if (DelphiSystem.CompareStrings(vendor, "") != 0 && Borland.Vcl.Units.SysUtils.CompareText(vendor,
			Strings.ResourceStrings.ResolveString(309180)) == 0) {
				sqlBased = false;}
		}
		return sqlBased;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override bool PSIsSQLSupported() {
		return true;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void PSReset() {
		base.PSReset();
		// The cursor is forward-only, so a reset rewinds to the first row when not already there.
		if (Active && !Bof) {
			First();}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void PSSetCommandText([System.Runtime.InteropServices.In] string ACommandText) {
		if (DelphiSystem.CompareStrings(ACommandText, "") != 0) {
			CommandText = ACommandText;}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void PSSetParams(Borland.Vcl.TParams AParams) {
		// New parameters force a re-prepare unless nativeSql contains a given marker. The data set
		// is always closed afterwards.
		if (AParams.Count != 0 && !object.Equals(AParams, Params)) {
			Params.Assign(AParams);
			if (Prepared && DelphiSystem.Pos(Strings.ResourceStrings.ResolveString(309194), nativeSql) == 0) {
				SetPrepared(false);}
		}
		Close();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void PSStartTransaction() {
		connectionRef.BeginTransaction();}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override bool PSUpdateRecord(Borland.Vcl.TUpdateKind UpdateKind, Borland.Vcl.TDataSet Delta) {
		// Returns false so the provider applies updates itself. This data set never writes rows.
		return false;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override string PSGetCommandText() {
		return CommandText;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override TPSCommandType PSGetCommandType() {
		// The cast assumes both command-type enums share ordinal values.
		return (TPSCommandType) CommandType;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void InternalClose() {
		BindFields(false);
		if (DefaultFields) {
			DestroyFields();}
		FreeBuffers();
		// The list does not own its items, so freeing it leaves the detail data sets alive.
		TObjectList details = new TObjectList(false);
		try {
			GetDetailDataSets(details);
			int count = details.Count;
			for (int index = 0; index < count; index++) {
				Borland.Vcl.TCustomSQLDataSet detail = details[index] as Borland.Vcl.TCustomSQLDataSet;
				if (detail != null) {
					// Details are closed and unprepared before this data set drops its own
					// statement.
					detail.Close();
					detail.SetPrepared(false);}
			}
		}
		finally {
			details.Free();
		}
		// The prepared command is kept when the connection stays open or is shared by other data
		// sets. Otherwise it is unprepared so the connection can disconnect.
		if (connectionRef != null && (connectionRef.KeepConnection || connectionRef.DataSetCount > 1)) {
			FreeReader();}
		else {
			SetPrepared(false);}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void InternalHandleException() {
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void InternalInitFieldDefs() {
		Borland.Vcl.TBits requiredFields;
		ushort columnCount;
		int fieldId;
		Borland.Vcl.TFLDDesc[] descs = null;
		if (dbxReader != null) {
			requiredFields = new TBits();
			try {
				columnCount = (ushort) dbxReader.ColumnCount;
				descs = new Borland.Vcl.TFLDDesc[columnCount];
				for (fieldId = 1; fieldId <= columnCount; fieldId++) {
					descs[fieldId - 1] = new Borland.Vcl.TFLDDesc();}
				try {
					// The bits are indexed by 1-based field number, so one extra slot is allocated
					// and slot 0 is unused.
					requiredFields.Size = columnCount + 1;
					FieldDefs.Clear();
					fieldId = 1;
					// The length starts at one per column. A column's iLen is added only when it
					// is larger than the running total and its type code is not 3. For lengths 2,
					// 10 and 4 over three columns: 3, then 13, then still 13.
					recordLength = columnCount;
					// Not a for loop, because AddFieldDesc advances fieldId past every child
					// column it consumes.
					while (fieldId <= columnCount) {
						requiredFields[fieldId] = !dbxReader[fieldId - 1].Nullable;
						LoadFieldDesc((ushort) fieldId, ref descs[0]);
						if (descs[0].iLen > recordLength && descs[0].iFldType != 3) {
							recordLength += descs[0].iLen;}
						AddFieldDesc(descs, 0, ref fieldId, requiredFields, FieldDefs);
					}
				}
				finally {
					for (fieldId = 1; fieldId <= columnCount; fieldId++) {
						object freed = descs[fieldId - 1];
						Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
						descs[fieldId - 1] = freed as Borland.Vcl.TFLDDesc;}
					descs = null;
				}
			}
			finally {
				requiredFields.Free();
			}
		}
		else {
			Borland.Vcl.Units.Db.DatabaseError(
			DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(309200)),
			this);}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void InternalOpen() {
		ExecuteStatement();
		// With no reader, a statement that returns no rows is an error, unless several result sets
		// are supported. Then opening ends quietly.
		if (dbxReader == null) {
			FreeCommand();
			if (!supportsMultipleResults) {
				Borland.Vcl.Units.Db.DatabaseError(
				DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(309274)), this);}
			else {
				return;}
		}
		// Field definitions come before fields, fields before binding, and blob buffers last, once
		// CalcFieldsSize is known from the bound fields.
		FieldDefs.Update();
		if (DefaultFields) {
			CreateFields();}
		BindFields(true);
		if (ObjectView) {
			GetObjectTypeNames(this.Fields);}
		ResizeBlobBuffers();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override bool IsCursorOpen() {
		// The cursor counts as open whenever a reader exists.
		return dbxReader != null;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void AddFieldDesc(Borland.Vcl.TFLDDesc[] FieldDescs, int DescNo, ref int FieldID,
	 Borland.Vcl.TBits RequiredFields, Borland.Vcl.TFieldDefs FieldDefs) {
		Borland.Vcl.TFLDDesc desc = FieldDescs[DescNo];
		Borland.Vcl.TFieldDef fieldDef;
		int suffix;
		TFieldType dataType;
		uint size;
		bool required;
		int precision;
		string baseName = desc.szName;
		desc.FName = baseName;
		suffix = 0;
		// Repeated column names get a formatted numeric suffix until unique. The base name stays
		// the original, so a third duplicate gets suffix 2, not a suffix on a suffix.
		while (FieldDefs.IndexOf(desc.FName) >= 0) {
			suffix++;
			desc.FName = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(309338), new object[] { baseName, suffix });}
		// Codes below 27 go through DataTypeMap, code 27 becomes ftFloat, and any higher code is
		// ftUnknown.
		if (desc.iFldType < 27) {
			dataType = Borland.Vcl.Units.SqlExpr.DataTypeMap[desc.iFldType];}
		else if (desc.iFldType == 27) {
			dataType = TFieldType.ftFloat;}
		else {
			dataType = TFieldType.ftUnknown;}
		if (desc.iFldType == 8) {
			// Negative scales are made positive, and precision is raised to at least the scale.
			// Precision 2 with scale -4 becomes precision 4, scale 4.
			desc.iUnits2 = (short) System.Math.Abs((int) desc.iUnits2);
			if (desc.iUnits1 < desc.iUnits2) {
				desc.iUnits1 = desc.iUnits2;}
			// Above 14 digits of precision, above 4 of scale, or with NumericMapping on, the value
			// is widened to FMTBcd.
			if (desc.iUnits1 > 14 || desc.iUnits2 > 4 || numericMappingEnabled) {
				dataType = TFieldType.ftFMTBcd;
				desc.iFldType = 8;
				// Precision 38 with scale 0 or 38 is replaced by 32 and 8. Any other precision is
				// capped at 32, so 40 with scale 2 becomes 32 with scale 2.
				if (desc.iUnits1 == 38 && (desc.iUnits2 == 0 || desc.iUnits2 == 38)) {
					desc.iUnits1 = 32;
					desc.iUnits2 = 8;}
				if (desc.iUnits1 > 32) {
					desc.iUnits1 = 32;}
			}
		}
		size = 0;
		precision = 0;
		// RequiredFields is indexed by 1-based field number. Numbers beyond its size, such as
		// extra child numbers, count as not required.
		if (RequiredFields.Size > FieldID) {
			required = RequiredFields[FieldID];}
		else {
			required = false;}
		switch (desc.iFldType) {
			case 1:
				if (desc.iUnits1 == 0) {
					dataType = TFieldType.ftUnknown;}
				else {
					size = (uint) desc.iUnits1;}
				break;
			case 26:
				if (desc.iUnits1 == 0) {
					dataType = TFieldType.ftUnknown;}
				else {
					size = (uint) desc.iUnits1;}
				break;
			case 9:
			case 15:
			case 22:
				if (desc.iUnits1 == 0) {
					dataType = TFieldType.ftUnknown;}
				else {
					size = (uint) desc.iUnits1;}
				break;
			case 5:
			case 12:
				if (desc.iLen != 2) {
					dataType = TFieldType.ftUnknown;}
				break;
			case 6:
				if (desc.iSubType == 29) {
					// An auto-increment column is filled by the server, so it is never marked
					// required even if the column is not nullable.
					dataType = TFieldType.ftAutoInc;
					required = false;}
				break;
			case 7:
				if (desc.iSubType == 21) {
					dataType = TFieldType.ftCurrency;}
				break;
			case 8:
				size = (uint) System.Math.Abs((int) desc.iUnits2);
				precision = desc.iUnits1;
				break;
			case 20:
			case 21:
				size = (uint) desc.iUnits2;
				precision = desc.iUnits1;
				break;
			case 3:
				size = (uint) desc.iUnits1;
				// Only subtypes 22 to 36 are mapped, to BlobTypeMap slots 0 to 14. Other subtypes
				// keep the type from the first mapping.
				if (desc.iSubType >= 22 && desc.iSubType <= 36) {
					dataType = Borland.Vcl.Units.SqlExpr.BlobTypeMap[desc.iSubType - 22];}
				break;
		}
		fieldDef = FieldDefs.AddFieldDef();
		// FieldID is taken and then advanced before any children are added, so child definitions
		// get the numbers that directly follow their parent.
		fieldDef.FieldNo = FieldID;
		FieldID++;
		fieldDef.Name = desc.FName;
		fieldDef.DataType = dataType;
		fieldDef.Size = (int) size;
		fieldDef.Precision = precision;
		if (required) {
			fieldDef.Attributes = TFieldAttributes.faRequired;}
		if (desc.efldrRights == FLDRights.fldrREADONLY) {
			fieldDef.Attributes = fieldDef.Attributes | TFieldAttributes.faReadonly;}
		if (desc.iSubType == 31) {
			fieldDef.Attributes = fieldDef.Attributes | TFieldAttributes.faFixed;}
		fieldDef.InternalCalcField = desc.bCalcField != 0;
		int childCount;
		switch (dataType) {
			case TFieldType.ftADT:
				if (desc.iSubType == 35) {
					fieldDef.Attributes = fieldDef.Attributes | TFieldAttributes.faUnNamed;}
				// For ADT and array columns, iUnits1 holds the child count. Each child is the next
				// reader column, loaded into slot 1 so slot 0 still describes the parent.
				childCount = desc.iUnits1;
				for (suffix = 1; suffix <= childCount; suffix++) {
					LoadFieldDesc((ushort) (fieldDef.FieldNo + suffix), ref FieldDescs[1]);
					AddFieldDesc(FieldDescs, 1, ref FieldID, RequiredFields, fieldDef.ChildDefs);}
				break;
			case TFieldType.ftArray:
				childCount = desc.iUnits1;
				for (suffix = 1; suffix <= childCount; suffix++) {
					LoadFieldDesc((ushort) (fieldDef.FieldNo + suffix), ref FieldDescs[1]);
					// Array elements are named from the parent's name plus a fixed suffix, not
					// from the column's own name.
					FieldDescs[1].szName = desc.szName + Strings.ResourceStrings.ResolveString(309352);
					AddFieldDesc(FieldDescs, 1, ref FieldID, RequiredFields, fieldDef.ChildDefs);}
				break;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void AddIndexDefs(Borland.Vcl.TCustomSQLDataSet SourceDS,
	 [System.Runtime.InteropServices.DefaultParameterValue("")] string IndexName) {
		// With metadata off, the set is marked loaded at once, so nothing is fetched and no
		// indexes are reported.
		if (!metadataEnabled) {
			indexDefsLoaded = true;}
		Borland.Vcl.TCustomSQLDataSet indexData;
		Borland.Vcl.TIndexOptions options;
		Borland.Data.TDBXDatabaseMetaData metaData;
		bool useLoader;
		string tableName;
		string currentIndex;
		string sortOrder;
		string fields = "";
		int indexType;
		Borland.Vcl.TIndexDef existing;
		DataAccess.RecordLoader loader = null;
		bool ascending = false;
		if (!indexDefsLoaded) {
			Borland.Vcl.TSQLSchemaInfo schema = SchemaInfo;
			if (schema.FType == TSchemaType.stNoSchema && !IsIndexDefsUnavailable(this)) {
				if (commandKind == TSQLCommandType.ctTable) {
					tableName = sqlText;}
				else {
					tableName =
					Borland.Vcl.Units.DBCommon.GetTableNameFromSQLEx(CommandText,
					Borland.Vcl.Units.SqlExpr.GetIdentifierCase(connectionRef));}
				// Index rows come from a schema data set over the resolved table name. It goes
				// back to the connection in the finally block.
				indexData =
				connectionRef.CreateSchemaDataSet(TSchemaType.stIndexes, tableName, "",
				"", "");
				metaData = connectionRef.NativeConnection.DatabaseMetaData;
				loader = null;
				// Drivers reporting one particular metadata version have index columns resolved
				// through RecordLoader. All others read columns straight from the index rows.
				if (metaData is Borland.Data.TDBXDatabaseMetaDataEx &&
				DelphiSystem.CompareStrings((metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion,
				Strings.ResourceStrings.ResolveString(309362)) == 0) {
					useLoader = true;}
				else {
					useLoader = false;}
				try {
					indexDefList.Clear();
					IndexDefs.Clear();
					if (useLoader) {
						while (!indexData.Eof) {
							options = default(TIndexOptions);
							currentIndex = System.Convert.ToString(indexData.FieldByName(Borland.Vcl.Units.SqlExpr.GetProcedureTermName(connectionRef)).Value);
							if (DelphiSystem.CompareStrings(IndexName, "") == 0 || DelphiSystem.CompareStrings(currentIndex, IndexName) == 0) {
								try {
									if (loader == null) {
										loader = new DataAccess.RecordLoader();
										loader.Expression = indexData.dbxCommand.Text;
										loader.Connection = indexData.connectionRef;
										loader.LoadFromDatabase();}
									if (loader.TryBuildIndex(currentIndex, SourceDS, ref fields, ref ascending)) {
										if (System.Convert.ToBoolean(indexData.FieldByName(Strings.ResourceStrings.ResolveString(309372)).Value)) {
											options = options | TIndexOptions.ixPrimary;}
										if (System.Convert.ToBoolean(indexData.FieldByName(Strings.ResourceStrings.ResolveString(309394)).Value)) {
											options = options | TIndexOptions.ixUnique;}
										if (!ascending) {
											options = options | TIndexOptions.ixDescending;}
										indexDefList.Add(currentIndex, fields, options);}
								}
								finally {
									// The loader is freed after every matching index, so the next
									// index builds a new one.
									object freedLoader = loader;
									Borland.Vcl.Units.SysUtils.FreeAndNil(ref freedLoader);
									loader = freedLoader as DataAccess.RecordLoader;
								}
							}
							indexData.Next();}
					}
					else {
						while (!indexData.Eof) {
							options = default(TIndexOptions);
							currentIndex = System.Convert.ToString(indexData.FieldByName(Borland.Vcl.Units.SqlExpr.GetProcedureTermName(connectionRef)).Value);
							if (DelphiSystem.CompareStrings(IndexName, "") == 0 || DelphiSystem.CompareStrings(currentIndex, IndexName) == 0) {
								// Each row carries one column of an index. The first row of a name
								// creates the definition, and later rows append their column to
								// its Fields.
								if (IndexDefs.IndexOf(currentIndex) == -1) {
									fields = System.Convert.ToString(indexData.FieldByName(Borland.Vcl.Units.SqlExpr.GetSchemaSeparator(connectionRef)).Value);
									// An index is kept only if all its columns exist in SourceDS.
									if (SourceDS.FieldNamesExist(fields)) {
										indexType = System.Convert.ToInt32(indexData.FieldByName(Strings.ResourceStrings.ResolveString(309414)).Value);
										// Bit value 4 marks a primary index and 2 a unique one,
										// and both can be set.
										if ((indexType & 4) == 4) {
											options = options | TIndexOptions.ixPrimary;}
										if ((indexType & 2) == 2) {
											options = options | TIndexOptions.ixUnique;}
										sortOrder = System.Convert.ToString(indexData.FieldByName(Strings.ResourceStrings.ResolveString(309438)).Value);
										if (DelphiSystem.CompareStrings(sortOrder, Strings.ResourceStrings.ResolveString(309462)) == 0) {
											options = options | TIndexOptions.ixDescending;}
										indexDefList.Add(currentIndex, fields, options);}
								}
								else {
									existing = IndexDefs.Find(currentIndex);
									existing.Fields = existing.Fields +
									 Strings.ResourceStrings.ResolveString(309468) +
									 System.Convert.ToString(indexData.FieldByName(Borland.Vcl.Units.SqlExpr.GetSchemaSeparator(SQLConnection)).Value);}
							}
							indexData.Next();}
					}
				}
				finally {
					object freed = loader;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
					loader = freed as DataAccess.RecordLoader;
					connectionRef.ReleaseDataSet(indexData);
				}
				indexDefsLoaded = true;}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void CheckPrepareError() {
		// A missing command after prepare raises an error. Queries and sorted reads get one
		// message, tables another.
		if (dbxCommand == null) {
			if (SchemaInfo.FType == TSchemaType.stNoSchema) {
				if (CommandType == TSQLCommandType.ctQuery ||
				 DelphiSystem.CompareStrings(SortFieldNames, "") != 0) {
					Borland.Vcl.Units.Db.DatabaseError(
					DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(309474)),
					null);}
				else {
					Borland.Vcl.Units.Db.DatabaseError(
					DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(309546)),
					null);}
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void ClearIndexDefs() {
		indexDefList.Clear();
		indexDefsLoaded = false;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void CloseCursor() {
		base.CloseCursor();
		// Pairs with the increment in OpenCursor, so only non-schema cursors are counted.
		if (SchemaInfo.FType == TSchemaType.stNoSchema && connectionRef != null) {
			connectionRef.StatementTotal--;}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void CloseStatement() {
		isPrepared = false;
		// -1 clears the cached parameter count along with the command.
		cachedParamCount = -1;
		statementOpen = false;
		if (dbxCommand != null) {
			object freed = dbxCommand;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
			dbxCommand = freed as Borland.Data.TDBXCommand;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void DefineProperties(TFiler Filer) {
		Gis.FilerHolders.FilerHolder holder = default(Gis.FilerHolders.FilerHolder);
		holder.Filer = Filer;
		base.DefineProperties(holder.Filer);
		// Designer text is streamed only when it differs from the ancestor's or, without an
		// ancestor, when non-empty.
		holder.Filer.DefineProperty(Strings.ResourceStrings.ResolveString(309624), new TReaderProc(ReadDesignerData), new TWriterProc(WriteDesignerData),
		DesignerDataStored(this, ref holder));}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal virtual int ExecSQL([System.Runtime.InteropServices.DefaultParameterValue(false)] bool ExecDirect) {
		CheckInactive();
		EnsureConnected(EConnectFlag.eConnect);
		try {
			// Zero is not treated as a cached count, so RowsAffected asks the finished command.
			rowsAffectedCount = 0;
			if (!ExecDirect) {
				SetPrepared(true);
				CheckPrepareError();
				ExecuteStatement();}
			else {
				PrepareCommand(false);
				dbxCommand.CommandType = dbxCommandType;
				dbxCommand.Text = CommandText;
				dbxCommand.Prepare();
				dbxReader = dbxCommand.ExecuteQuery();}
			if (dbxReader != null) {
				SetParamsFromCursor();}
			// The count is read before the finally block frees the command it comes from.
			return RowsAffected;
		}
		finally {
			// A reader from the execution is freed with its command. A direct execution without a
			// reader frees its command. A prepared one closes its statement.
			if (dbxReader != null) {
				FreeReader();
				FreeCommand();}
			else if (ExecDirect) {
				FreeCommand();}
			else {
				CloseStatement();}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void ExecuteStatement() {
		if (SchemaInfo.FType == TSchemaType.stNoSchema) {
			// Parameters are bound only on the single-result path. When several result sets are
			// supported, the command already carries its bindings from the first execution.
			if (paramList != null && !supportsMultipleResults) {
				if (CommandType == TSQLCommandType.ctStoredProc) {
					Borland.Vcl.Units.SqlExpr.BindCommandParams(connectionRef, dbxCommand, Params, ProcParams);}
				else if (RequiresParams(this)) {
					Borland.Vcl.Units.SqlExpr.BindCommandParams(connectionRef, dbxCommand, Params, null);}
			}
			if (supportsMultipleResults) {
				object freed = dbxReader;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
				dbxReader = freed as Borland.Data.TDBXReader;
				// The previous reader is freed before the next result set is fetched. A new reader
				// reopens the data set around it. When no readers are left, output parameters can
				// be read.
				dbxReader = dbxCommand.GetNextReader();
				if (dbxReader != null) {
					if (Active) {
						Active = false;}
					else {
						CloseCursor();}
				}
				else if (CommandType == TSQLCommandType.ctStoredProc) {
					if (Params.Count > 0) {
						GetOutputParams(procParamList);}
				}
				else if (Params.Count > 0) {
					GetOutputParams(null);}
			}
			else {
				dbxReader = dbxCommand.ExecuteQuery();
				if (CommandType == TSQLCommandType.ctStoredProc) {
					if (Params.Count > 0) {
						GetOutputParams(procParamList);}
				}
				else if (Params.Count > 0) {
					GetOutputParams(null);}
			}
		}
		else {
			OpenSchema();}
		statementOpen = true;
		// Any cached record count belongs to the previous execution, so it is invalidated.
		cachedRecordCount = -1;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void FreeReader() {
		if (dbxReader != null) {
			object freed = dbxReader;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
			dbxReader = freed as Borland.Data.TDBXReader;
			statementOpen = false;}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void FreeBuffers() {
		if (blobData != null) {
			blobData = ResizeBuffer(blobData, 0);}
		blobData = null;
		if (valueBuffer != null) {
			valueBuffer = ResizeBuffer(valueBuffer, 0);}
		valueBuffer = null;
		blobSize = 0;
		if (recordBuffer != null) {
			recordBuffer = ResizeBuffer(recordBuffer, 0);
			recordBuffer = null;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void FreeCommand() {
		if (dbxCommand != null) {
			FreeReader();
			CloseStatement();
			if (connectionRef != null) {
				// A private clone connection is freed together with its command. A shared
				// connection only has its open-statement count lowered, never below zero.
				if (ownConnection != null) {
					object freed = ownConnection;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref freed);
					ownConnection = freed as Borland.Vcl.TSQLConnection;
				}
				else if (connectionRef.OpenStatementCount > 0) {
					connectionRef.OpenStatementCount--;}
			}
		}
		// Runs even when there was no command, so field and index definitions are reloaded on the
		// next open.
		if (FieldDefs != null) {
			FieldDefs.Updated = false;}
		ClearIndexDefs();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override bool GetCanModify() {
		// Always false: rows from this data set cannot be edited.
		return false;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override Borland.Vcl.TDataSource GetDataSource() {
		return dataLink.DataSource;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void GetObjectTypeNames(Borland.Vcl.TFields Fields) {
		Borland.Vcl.TObjectField objectField;
		int count = Fields.Count;
		for (int index = 0; index < count; index++) {
			if (Fields[index] is Borland.Vcl.TObjectField) {
				objectField = Fields[index] as Borland.Vcl.TObjectField;
				objectField.ObjectType = dbxReader.GetObjectTypeName(objectField.FieldNo - 1);
				// Nested ADT and array fields get type names too. A sparse array of ADT elements
				// descends into the element's fields.
				if (objectField.DataType == TFieldType.ftADT || objectField.DataType == TFieldType.ftArray) {
					if (objectField.DataType == TFieldType.ftArray && SparseArrays &&
					 objectField.Fields[0].DataType == TFieldType.ftADT) {
						GetObjectTypeNames((objectField.Fields[0] as Borland.Vcl.TObjectField).Fields);}
					else {
						GetObjectTypeNames(objectField.Fields);}
				}
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void GetOutputParams(
	 [System.Runtime.InteropServices.DefaultParameterValue(null)] Borland.Vcl.TList AProcParams) {
		Borland.Delphi.Currency bcdValue = default(Borland.Delphi.Currency);
		byte[] blobBytes = null;
		Borland.Vcl.SPParamDesc desc;
		// With no procedure descriptor list, one scratch descriptor is refilled from each TParam
		// and freed in the finally block. With a list, its entries are used as they are.
		if (AProcParams == null) {
			desc = new SPParamDesc();}
		else {
			desc = null;}
		try {
			Borland.Data.TDBXParameter dbxParam;
			Borland.Vcl.TParam source;
			Borland.Vcl.TParam param;
			Borland.Vcl.TTimeStamp timeStamp;
			int count = Params.Count;
			for (int index = 0; index < count; index++) {
				if (AProcParams != null) {
					desc = AProcParams[index] as Borland.Vcl.SPParamDesc;}
				else {
					source = Params[index];
					desc.iParamNum = (ushort) (index + 1);
					desc.szName = source.Name;
					desc.iArgType = source.ParamType;
					desc.iDataType = source.DataType;
					desc.iUnits1 = (short) source.Precision;
					desc.iUnits2 = (short) source.NumericScale;
					desc.iLen = (uint) source.GetDataSize();}
				TParamType paramType = Params[index].ParamType;
				// Only output, input-output and result parameters are read back, and cursor
				// parameters are skipped. Params[i], dbxCommand.Parameters[i] and AProcParams[i]
				// must line up.
				if ((paramType == TParamType.ptOutput || paramType == TParamType.ptInputOutput || paramType == TParamType.ptResult) &&
				 desc.iDataType != TFieldType.ftCursor) {
					param = Params[index];
					dbxParam = dbxCommand.Parameters[index];
					dbxParam.ParameterDirection = (byte) param.ParamType;
					dbxParam.DataType = Borland.Vcl.Units.SqlExpr.FldTypeMap[(int) param.DataType];
					dbxParam.Precision = param.Size;
					TFieldType fieldType = param.DataType;
					if (fieldType == TFieldType.ftBlob ||
					 (fieldType >= TFieldType.ftGraphic && fieldType <= TFieldType.ftTypedBinary) ||
					 fieldType == TFieldType.ftOraBlob || fieldType == TFieldType.ftOraClob) {
						// Blob-like types take their size from the TParam, copy the raw bytes, and
						// become Null when the driver value is null.
						dbxParam.Size = Params[index].Size;
						blobBytes = ResizeBuffer(blobBytes, (int) dbxParam.Size);
						dbxParam.Value.GetBytes(0, blobBytes, 0, dbxParam.Size);
						if (dbxParam.Value.IsNull()) {
							param.Value = Borland.Vcl.Units.Variants.Null();}
						else {
							param.SetBlobData(blobBytes, (int) dbxParam.Size);}
					}
					else {
						dbxParam.Size = desc.iLen;
						if (dbxParam.Value.IsNull()) {
							param.Value = Borland.Vcl.Units.Variants.Null();
						}
						else {
							switch (param.DataType) {
								case TFieldType.ftString:
								case TFieldType.ftFixedChar:
									param.AsString = dbxParam.Value.GetAnsiString();
									break;
								case TFieldType.ftSmallint:
									param.AsSmallInt = dbxParam.Value.GetInt16();
									break;
								case TFieldType.ftInteger:
								case TFieldType.ftAutoInc:
									param.Value = dbxParam.Value.GetInt32();
									break;
								case TFieldType.ftWord:
									param.AsWord = dbxParam.Value.GetInt16();
									break;
								case TFieldType.ftBoolean:
									param.AsBoolean = dbxParam.Value.GetBoolean();
									break;
								case TFieldType.ftFloat:
									param.AsFloat = dbxParam.Value.GetDouble();
									break;
								case TFieldType.ftCurrency:
									param.AsCurrency = (Borland.Delphi.Currency) dbxParam.Value.GetDouble();
									break;
								case TFieldType.ftBCD:
									// A BCD value that cannot convert to currency is stored as 0,
									// not raised.
									if (Borland.Vcl.Units.FMTBcd.BCDToCurr(dbxParam.Value.GetBcd(), ref bcdValue)) {
										param.AsBCD = bcdValue;}
									else {
										param.AsBCD = (Borland.Delphi.Currency) 0;}
									break;
								case TFieldType.ftDate:
									// Date values carry no time part, so the time is zeroed before
									// conversion.
									timeStamp.Time = 0;
									timeStamp.Date = dbxParam.Value.GetDate();
									param.AsDate = Borland.Vcl.Units.SysUtils.TimeStampToDateTime(timeStamp);
									break;
								case TFieldType.ftTime:
									timeStamp.Time = dbxParam.Value.GetTime();
									timeStamp.Date = 693594;
									param.AsTime = Borland.Vcl.Units.SysUtils.TimeStampToDateTime(timeStamp);
									break;
								case TFieldType.ftMemo:
									param.AsMemo = dbxParam.Value.GetAnsiString();
									break;
								case TFieldType.ftWideString:
								case TFieldType.ftWideMemo:
									param.Value = dbxParam.Value.GetWideString();
									break;
								case TFieldType.ftTimeStamp:
									param.AsSQLTimeStamp = dbxParam.Value.GetTimeStamp();
									break;
								case TFieldType.ftFMTBcd:
									param.AsFMTBCD = dbxParam.Value.GetBcd();
									break;
								default:
									// Any other data type raises an error naming the driver
									// parameter.
									Borland.Vcl.Units.Db.DatabaseErrorFmt(
									DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts),
									Strings.ResourceStrings.ResolveString(309652)), new object[] { dbxParam.Name }, this);
									break;
							}
						}
					}
				}
			}
		}
		finally {
			if (AProcParams == null) {
				desc.Free();}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override TGetResult GetRecord(nint Buffer,
	 Borland.Vcl.TGetMode GetMode, bool DoCheck) {
		TGetResult result;
		// Each call reads the next row whatever GetMode asks, since the cursor only moves forward.
		// Calculated fields are computed before the record buffer is copied.
		if (dbxReader.Next()) {
			GetCalcFields(Buffer);
			if (Buffer != System.IntPtr.Zero) {
				TPlatformRecordBuffer.Copy(Buffer, recordBuffer, 0, (recordBuffer == null ? 0 : recordBuffer.Length));}
			result = TGetResult.grOK;}
		else {
			result = TGetResult.grEOF;}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal string GetSortFieldNames() {
		return sortFields;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void InitRecord(nint Buffer) {
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void InternalRefresh() {
		// A refresh runs the statement again: the cursor closes and reopens while state is
		// inactive.
		SetState(TDataSetState.dsInactive);
		CloseCursor();
		OpenCursor(false);
		SetState(TDataSetState.dsBrowse);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void Loaded() {
		base.Loaded();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal bool LocateRecord([System.Runtime.InteropServices.In] string KeyFields,
	 [System.Runtime.InteropServices.In] [Variant] object KeyValues, Borland.Vcl.TLocateOptions Options,
	 bool SyncCursor) {
		CheckBrowseMode();
		CursorPosChanged();
		Borland.Vcl.TStrings allFields;
		object currentValues;
		bool found;
		Borland.Vcl.TStrings keyFieldList = new TStringList();
		allFields = new TStringList();
		try {
			// Key-field separators are normalised before the list is parsed as comma text.
			keyFieldList.CommaText = Borland.Vcl.Units.SysUtils.StringReplace(KeyFields,
			Strings.ResourceStrings.ResolveString(309724), Strings.ResourceStrings.ResolveString(309730),
			TReplaceFlags.rfReplaceAll);
			bool partialKey = (Options & TLocateOptions.loPartialKey) != 0;
			bool caseInsensitive = (Options & TLocateOptions.loCaseInsensitive) != 0;
			object keyValueArray;
			if (Borland.Vcl.Units.Variants.VarIsArray(KeyValues)) {
				keyValueArray = KeyValues;}
			else {
				// A single key value is wrapped in a one-element array so RecordMatches can always
				// index into it.
				keyValueArray = Borland.Vcl.Units.Variants.VarArrayOf(new object[] { KeyValues });}
			// Takes a snapshot of the current row's values before scanning, because the cursor
			// only moves forward and the search has to restart from the first row.
			currentValues = Borland.Vcl.Units.Variants.VarArrayCreate(new int[] { 0, FieldCount }, 12);
			int fieldCount = FieldCount;
			for (int index = 0; index < fieldCount; index++) {
				VariantHelper.set_Items(currentValues, new int[] { index }, this.Fields[index].Value);
				allFields.Add(this.Fields[index].FieldName);}
			First();
			while (!Eof) {
				if (RecordMatches(this, keyFieldList, keyValueArray, caseInsensitive, partialKey)) {
					break;}
				Next();
			}
			found = !Eof;
			// On a miss, the data set is rescanned to the first row whose values all equal the
			// snapshot, so the cursor lands on the old record or the first identical one.
			if (!found) {
				First();
				while (!Eof) {
					if (RecordMatches(this, allFields, currentValues, false, false)) {
						break;}
					Next();
				}
			}
		}
		finally {
			keyFieldList.Free();
			allFields.Free();
		}
		return found;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void OpenCursor(bool InfoQuery) {
		Borland.Vcl.TSQLSchemaInfo schema = SchemaInfo;
		if (schema.FType == TSchemaType.stNoSchema &&
		 DelphiSystem.CompareStrings(sqlText, "") == 0) {
			Borland.Vcl.Units.Db.DatabaseError(
			DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(309736)), null);
		}
		// Connect, prepare and check come first. Master values are bound before StatementTotal
		// counts the cursor and the base class opens it.
		EnsureConnected(EConnectFlag.eConnect);
		SetPrepared(true);
		CheckPrepareError();
		if (dataLink.DataSource != null) {
			SetParamsFromCursor();}
		if (SchemaInfo.FType == TSchemaType.stNoSchema) {
			connectionRef.StatementTotal++;}
		base.OpenCursor(false);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal virtual void OpenSchema() {
		if (connectionRef == null) {
			Borland.Vcl.Units.Db.DatabaseError(
			DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(309812)), null);
		}
		Borland.Vcl.TSQLConnection connection;
		Borland.Data.TDBXDatabaseMetaData metaData;
		bool newMetaData;
		string scopes;
		string pattern = schemaDescriptor.Pattern;
		connection = GetActiveConnection();
		metaData = connection.NativeConnection.DatabaseMetaData;
		// One metadata version changes argument lists: columns drop the pattern, and procedures
		// and their parameters take a package argument.
		if (metaData is Borland.Data.TDBXDatabaseMetaDataEx && DelphiSystem.CompareStrings(
		(metaData as Borland.Data.TDBXDatabaseMetaDataEx).MetaDataVersion,
		Strings.ResourceStrings.ResolveString(309902)) == 0) {
			newMetaData = true;}
		else {
			newMetaData = false;}
		string catalog = null;
		string schema = null;
		// The metadata command runs on the active connection, which is the private clone when one
		// exists.
		dbxCommand = connection.DBXConnection.CreateCommand();
		dbxCommand.CommandType = Strings.ResourceStrings.ResolveString(309912);
		string args = "";
		string command = "";
		switch (schemaDescriptor.FType) {
			case TSchemaType.stTables:
				GetCatalogAndSchema(ref catalog, ref schema);
				AppendArg(ref args, QuoteName(catalog, false));
				AppendArg(ref args, QuoteName(schema, false));
				AppendArg(ref args, QuoteName(pattern, false));
				scopes = Borland.Vcl.Units.SqlExpr.ScopesToString(GetActiveConnection().TableScopeValue);
				command =
				JoinCommandArgs(Strings.ResourceStrings.ResolveString(309940), args, scopes);
				break;
			case TSchemaType.stSysTables:
				GetCatalogAndSchema(ref catalog, ref schema);
				AppendArg(ref args, QuoteName(catalog, false));
				AppendArg(ref args, QuoteName(schema, false));
				AppendArg(ref args, QuoteName(pattern, false));
				command =
				JoinCommandArgs(Strings.ResourceStrings.ResolveString(309962), args,
				Strings.ResourceStrings.ResolveString(309984));
				break;
			case TSchemaType.stColumns:
				GetCatalogAndSchema(ref catalog, ref schema);
				AppendArg(ref args, QuoteName(catalog, false));
				AppendArg(ref args, QuoteName(schema, false));
				AppendArg(ref args, QuoteName(schemaDescriptor.ObjectName, false));
				if (!newMetaData) {
					AppendArg(ref args, QuoteName(pattern, false));}
				command =
				JoinCommandArgs(Strings.ResourceStrings.ResolveString(310010),
				args);
				break;
			case TSchemaType.stProcedures:
				GetCatalogAndSchema(ref catalog, ref schema);
				AppendArg(ref args, QuoteName(catalog, false));
				AppendArg(ref args, QuoteName(schema, false));
				if (newMetaData && DelphiSystem.CompareStrings(schemaDescriptor.PackageName, "") != 0) {
					AppendArg(ref args, QuoteName(schemaDescriptor.PackageName, false));}
				AppendArg(ref args, QuoteName(pattern, true));
				if (newMetaData && DelphiSystem.CompareStrings(schemaDescriptor.PackageName, "") != 0) {
					command =
					JoinCommandArgs(Strings.ResourceStrings.ResolveString(310034),
					args);}
				else {
					command =
					JoinCommandArgs(Strings.ResourceStrings.ResolveString(310078), args,
					schemaDescriptor.PackageName);}
				break;
			case TSchemaType.stPackages:
				command =
				JoinCommandArgs(Strings.ResourceStrings.ResolveString(310108));
				break;
			case TSchemaType.stUserNames:
				if (newMetaData) {
					command =
					JoinCommandArgs(Strings.ResourceStrings.ResolveString(310134),
					Strings.ResourceStrings.ResolveString(310158));}
				else {
					command =
					JoinCommandArgs(Strings.ResourceStrings.ResolveString(310164));}
				break;
			case TSchemaType.stProcedureParams:
				GetCatalogAndSchema(ref catalog, ref schema);
				AppendArg(ref args, QuoteName(catalog, false));
				AppendArg(ref args, QuoteName(schema, false));
				if (newMetaData && DelphiSystem.CompareStrings(schemaDescriptor.PackageName, "") != 0) {
					AppendArg(ref args, QuoteName(schemaDescriptor.PackageName, false));}
				AppendArg(ref args, QuoteName(schemaDescriptor.ObjectName, true));
				if (newMetaData && DelphiSystem.CompareStrings(schemaDescriptor.PackageName, "") != 0) {
					command =
					JoinCommandArgs(Strings.ResourceStrings.ResolveString(310184),
					args);}
				else {
					AppendArg(ref args,
					QuoteName(pattern, false));
					command =
					JoinCommandArgs(Strings.ResourceStrings.ResolveString(310246), args,
					schemaDescriptor.PackageName);}
				break;
			case TSchemaType.stIndexes:
				GetCatalogAndSchema(ref catalog, ref schema);
				AppendArg(ref args, QuoteName(catalog, false));
				AppendArg(ref args, QuoteName(schema, false));
				AppendArg(ref args, QuoteName(schemaDescriptor.ObjectName, false));
				command =
				JoinCommandArgs(Strings.ResourceStrings.ResolveString(310294),
				args, schemaDescriptor.PackageName);
				break;
			case TSchemaType.stNoSchema:
				break;
		}
		dbxCommand.Text = command;
		dbxReader = dbxCommand.ExecuteQuery();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void PropertyChanged() {
		// Skipped while streaming so loaded property values are not wiped. Otherwise it unprepares
		// and clears the cached SQL, record count, sort fields, command text and parameters.
		if ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0) {
			SetPrepared(false);
			nativeSql = "";
			cachedRecordCount = -1;
			FreeCommand();
			if (DelphiSystem.CompareStrings(SortFieldNames, "") != 0) {
				sortFields = "";}
			if (DelphiSystem.CompareStrings(sqlText, "") != 0) {
				sqlText = "";}
			paramList.Clear();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void SetBufListSize(int Value) {
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal virtual void SetCommandText([System.Runtime.InteropServices.In] string Value) {
		if (DelphiSystem.CompareStrings(sqlText, Value) != 0) {
			CheckInactive();
			// PropertyChanged clears sqlText, so the trimmed new value is stored after it.
			PropertyChanged();
			sqlText = Borland.Vcl.Units.SysUtils.Trim(Value);
			// Parameters are parsed only with a connection, non-empty text and ParamCheck on,
			// never for tables. They match by field name unless the master is another SQL data
			// set.
			if (SQLConnection != null && DelphiSystem.CompareStrings(Value, "") != 0 && paramCheckEnabled && commandKind != TSQLCommandType.ctTable) {
				bool linkedToSqlDataSet = dataLink.DataSource != null && dataLink.DataSource.DataSet is Borland.Vcl.TCustomSQLDataSet;
				Borland.Vcl.TDataSet master;
				if (linkedToSqlDataSet) {
					master = dataLink.DataSource.DataSet;}
				else {
					master = null;}
				ResolveParams(master, !linkedToSqlDataSet);
			}
			DataEvent(TDataEvent.dePropertyChange, null);}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void SetFieldData(Borland.Vcl.TField Field, nint Buffer) {
		byte[] record = recordBuffer;
		if (Field.FieldNo < 1) {
			if (Buffer != System.IntPtr.Zero) {
				// Sets the flag byte before the value so GetFieldValueFromBuffer sees the field as
				// non-null. A zero buffer only clears the flag, which marks the field null.
				record[Field.Offset] = 1;
				TPlatformValueBuffer.Copy(Buffer, record, Field.Offset + 1, Field.DataSize);
			} else {
				record[Field.Offset] = 0;}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void SetParamsFromCursor() {
		if (dataLink.DataSource != null && paramList.Count > 0) {
			Borland.Vcl.TParam param;
			Borland.Vcl.TDataSet master = dataLink.DataSource.DataSet;
			if (master != null) {
				int count = paramList.Count;
				for (int index = 0; index < count; index++) {
					param = paramList[index];
					if (!param.Bound) {
						// Unbound parameters take the master field of the same name, or Null when
						// the master is past its last row.
						if (!master.Eof) {
							param.AssignField(master.FieldByName(param.Name));}
						else {
							paramList[index].Value = Borland.Vcl.Units.Variants.Null();}
						param.Bound = false;
					}
				}
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void SetSortFieldNames(string Value) {
		sortFields = Value;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override void UpdateIndexDefs() {
		AddIndexDefs(this, "");
	}

	protected internal byte[] BlobBuffer {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return blobData;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			blobData = value;
		}
	}

	protected internal long CurrentBlobSize {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return blobSize;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			SetCurrentBlobSize(value);
		}
	}

	protected internal Borland.Vcl.TDataLink DataLink {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return dataLink;
		}
	}

	protected internal Borland.Vcl.TSQLConnection InternalConnection {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return GetActiveConnection();
		}
	}

	protected internal Borland.Data.TDBXError LastError {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return lastDbxError;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			lastDbxError = value;
		}
	}

	protected internal string NativeCommand {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return nativeSql;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			nativeSql = value;
		}
	}

	protected internal Borland.Vcl.TList ProcParams {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return LoadProcParamList();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			procParamList = value;
		}
	}

	protected internal int RowsAffected {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return GetRowsAffected();
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void SetMaxBlobSize(int MaxSize) {
		maxBlobSizeValue = MaxSize;
		if (dbxCommand != null) {
			dbxCommand.MaxBlobSize = MaxSize;}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal void SetFCommandText([System.Runtime.InteropServices.In] string Value) {
		CheckInactive();
		sqlText = Value;
		nativeSql = "";
	}

	protected internal int ParamCount {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return GetParamCount();
		}
	}

	protected internal Borland.Vcl.TSQLSchemaInfo SchemaInfo {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			// Returns a copy of the descriptor, so changing the result does not affect this data
			// set. SetSchemaInfo changes the stored one.
			return schemaDescriptor;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			schemaDescriptor = value;
		}
	}

	protected internal Borland.Vcl.TSQLCommandType CommandType {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return commandKind;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In]
		set {
			SetCommandType(value);
		}
	}

	protected internal string DbxCommandType {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return dbxCommandType;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In]
		set {
			SetDbxCommandType(value);
		}
	}

	protected internal Borland.Vcl.TDataSource DataSource {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return GetDataSource();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			SetDataSourceLink(value);
		}
	}

	protected internal int MaxBlobSize {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return maxBlobSizeValue;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			SetMaxBlobSize(value);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	protected internal override int GetRecordCount() {
		string countSql = null;
		int result;
		// -1 means not counted. Any other value, including 0, is returned until the next execution
		// resets it.
		if (cachedRecordCount != -1) {
			result = cachedRecordCount;}
		else {
			EnsureConnected(EConnectFlag.eConnect);
			if (DelphiSystem.CompareStrings(CommandText, "") == 0) {
				Borland.Vcl.Units.Db.DatabaseError(
				DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(310318)), null);
			}
			int position;
			string tableName;
			switch (CommandType) {
				case TSQLCommandType.ctTable:
					countSql =
					Strings.ResourceStrings.ResolveString(310466) +
					QualifyName(CommandText, false);
					break;
				case TSQLCommandType.ctQuery:
					tableName =
					Borland.Vcl.Units.DBCommon.GetTableNameFromSQLEx(sqlText,
					Borland.Vcl.Units.SqlExpr.GetIdentifierCase(connectionRef));
					// Counting a query needs one table name and no parameters, and the lower-cased
					// text must lack a given marker.
					if (DelphiSystem.CompareStrings(tableName, "") == 0 || Params.Count > 0) {
						Borland.Vcl.Units.Db.DatabaseError(
						DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(310512)), null);
					}
					if (DelphiSystem.Pos(Strings.ResourceStrings.ResolveString(310584),
					Borland.Vcl.Units.SysUtils.WideLowerCase(sqlText)) == 0) {
						countSql = Strings.ResourceStrings.ResolveString(310608);}
					else {
						Borland.Vcl.Units.Db.DatabaseError(
						DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(310654)),
						null);}
					// The rest of sqlText from the first marker onward follows the quoted table
					// name, and anything from a second marker on is cut off.
					position = DelphiSystem.Pos(Strings.ResourceStrings.ResolveString(310726),
					Borland.Vcl.Units.SysUtils.WideLowerCase(sqlText));
					if (position == 0) {
						countSql = countSql + GetQuoteChar() + tableName + GetQuoteChar();}
					else {
						countSql = string.Concat(countSql, GetQuoteChar(), tableName, GetQuoteChar(),
						DelphiSystem.CopyStringPart(sqlText, position, (sqlText == null ? 0 : sqlText.Length) - (position - 1)));
						position = DelphiSystem.Pos(Strings.ResourceStrings.ResolveString(310744), Borland.Vcl.Units.SysUtils.WideLowerCase(countSql));
						if (position > 0) {
							countSql = DelphiSystem.CopyStringPart(countSql, 1, position - 1);}
					}
					break;
				case TSQLCommandType.ctStoredProc:
					// Stored procedures cannot be counted. This always raises an error.
					Borland.Vcl.Units.Db.DatabaseError(
					DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(310394)), null);
					break;
			}
			cachedRecordCount = Borland.Vcl.Units.SqlExpr.ExecuteScalarInt(countSql, connectionRef);
			result = cachedRecordCount;
		}
		return result;
	}

	protected internal Borland.Vcl.TParams Params {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return paramList;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In]
		set {
			SetParamList(value);
		}
	}

	protected internal bool ParamCheck {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return paramCheckEnabled;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			paramCheckEnabled = value;
		}
	}

	protected internal string SortFieldNames {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return GetSortFieldNames();
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			SetSortFieldNames(value);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public TCustomSQLDataSet(ComponentModel.Component AOwner) : base(AOwner) {
		paramList = new Borland.Vcl.TParams(this);
		dataLink = new TSQLDataLink(this);
		indexDefList = new TIndexDefs(this);
		commandKind = TSQLCommandType.ctQuery;
		dbxCommandType = Strings.ResourceStrings.ResolveString(310768);
		sqlText = "";
		paramCheckEnabled = true;
		cachedRecordCount = -1;
		cachedParamCount = -1;
		schemaDescriptor.FType = TSchemaType.stNoSchema;
		// The data set is unidirectional: rows can only be read forward.
		SetUniDirectional(true);
		ObjectView = false;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void Dispose() {
		// Closed first, because SetConnection below requires an inactive data set. The Disposed_
		// flag makes later calls do nothing.
		if (!Disposed_) {
			Close();
			if (dbxReader != null) {
				FreeReader();}
			if (dbxCommand != null) {
				FreeCommand();}
			object freedParams = paramList;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref freedParams);
			paramList = freedParams as Borland.Vcl.TParams;
			object freedIndexDefs = indexDefList;
			Borland.Vcl.Units.SysUtils.FreeAndNil(ref freedIndexDefs);
			indexDefList = freedIndexDefs as Borland.Vcl.TIndexDefs;
			SetConnection(null);
			Borland.Vcl.Units.SqlExpr.FreeProcParams(ref procParamList);
			base.Dispose();
			dataLink.Free();
			FreeBuffers();
			Disposed_ = true;
		}
	}

	[ComponentModel.Browsable(false)]
	public string CommandText {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return sqlText;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In]
		set {
			SetCommandText(value);
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override TStream CreateBlobStream(TField Field, TBlobStreamMode Mode) {
		TStream stream = new TSQLBlobStream((TBlobField)Field, Mode);
		return stream;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override int GetBlobFieldData(int FieldNo, ref byte[] Buffer) {
		int columnIndex;
		int length = 0;
		columnIndex = FieldNo - 1;
		Borland.Vcl.Units.SqlExpr.GetBlobSize(this, FieldNo);
		if (dbxReader == null) {
			Borland.Vcl.Units.Db.DatabaseError(
			DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(310786)), this);
		}
		Borland.Delphi.LongBool isNull = default(Borland.Delphi.LongBool);
		// The blob buffer only grows when too small. Null or zero-size blobs return length 0.
		if (blobSize > 0) {
			if ((Buffer != null ? Buffer.Length : 0) < CurrentBlobSize) {
				Buffer = ResizeBuffer(Buffer, (int) CurrentBlobSize);
			}
			dbxReader.ByteReader.GetBytes(columnIndex, 0, Buffer, 0, blobSize, ref isNull);
			if ((int) isNull == 0) {
				length = (int) CurrentBlobSize;
			}
		}
		return length;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void GetCommandNames(Borland.Vcl.TStrings List) {
		connectionRef.NativeConnection.GetCommands(dbxCommandType, List);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override void GetDetailLinkFields(Borland.Vcl.TObjectList MasterFields, Borland.Vcl.TObjectList DetailFields) {
		MasterFields.Clear();
		DetailFields.Clear();
		// A parameter pairs fields only when the master has a field of that name. The detail field
		// is added only when it also exists here.
		if (DataSource != null && DataSource.DataSet != null) {
			int count = Params.Count;
			for (int index = 0; index < count; index++) {
				if (AddFieldIfFound(Params[index].Name, DataSource.DataSet, MasterFields)) {
					AddFieldIfFound(Params[index].Name, this, DetailFields);
				}
			}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override bool GetFieldData(int FieldNo, nint Buffer) {
		if (dbxReader == null) {
			Borland.Vcl.Units.Db.DatabaseError(
			DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(310860)), this);
		}
		int size, columnIndex;
		ushort dataType;
		Borland.Data.TDBXValueType valueType;
		bool hasData;
		Borland.Delphi.LongBool isNull;
		Borland.Vcl.TField field;
		ushort precision, scale;
		Borland.Data.TDBXByteReader reader;
		byte[] bytes = null;
		// No data for calculated fields (FieldNo below 1), past the last row, or when the reader
		// is closed on an empty result.
		if (FieldNo < 1) {
			hasData = false;}
		else if (Eof && !Bof) {
			hasData = false;}
		else if (Eof && Bof && dbxReader.Closed) {
			hasData = false;}
		else {
			// Starts as null so that a type code with no case below reports no data instead of
			// copying stale bytes.
			isNull = (Borland.Delphi.LongBool) (-1);
			columnIndex = FieldNo - 1;
			valueType = dbxReader[columnIndex];
			size = (int) valueType.Size;
			dataType = (ushort) valueType.DataType;
			long byteCount;
			// The scratch buffer only grows and is kept between calls. Type code 3 is sized from
			// CurrentBlobSize instead, so it is skipped here.
			if ((valueBuffer != null ? valueBuffer.Length : 0) < size && dataType != 3) {
				valueBuffer = ResizeBuffer(valueBuffer, size);}
			reader = dbxReader.ByteReader;
			switch (dataType) {
				case 1:
					reader.GetAnsiString(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, size);
					}
					break;
				case 26:
					// This type is read as a wide string, so the scratch buffer needs two bytes
					// per unit of Size: a Size of 10 needs 20 bytes.
					if ((valueBuffer != null ? valueBuffer.Length : 0) < size << 1) {
						valueBuffer = ResizeBuffer(valueBuffer, size << 1);}
					reader.GetWideString(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, size << 1);}
					break;
				case 5:
				case 12:
					reader.GetInt16(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, size);}
					break;
				case 6:
				case 13:
					reader.GetInt32(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, size);}
					break;
				case 18:
					reader.GetInt64(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, size);}
					break;
				case 7:
					reader.GetDouble(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, size);}
					break;
				case 8:
					reader.GetBcd(columnIndex, valueBuffer, 0, ref isNull);
					field = FieldByNumber(FieldNo);
					if ((int) isNull == 0 && field != null) {
						if (field.DataType == TFieldType.ftBCD) {
							// Precision and scale come from the bound field, not the column, so
							// the BCD copy matches the field's own layout. Any field that is not
							// ftBCD is treated as an FMTBcd field.
							precision = (ushort) (field as Borland.Vcl.TBCDField).Precision;
							scale = (ushort) (field as Borland.Vcl.TBCDField).Size;}
						else {
							precision = (ushort) (field as Borland.Vcl.TFMTBCDField).Precision;
							scale = (ushort) (field as Borland.Vcl.TFMTBCDField).Size;}
						Borland.Vcl.Units.SqlExpr.CopyBcdToBuffer(valueBuffer, Buffer, precision, scale);}
					break;
				case 2:
					reader.GetDate(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, size);}
					break;
				case 10:
					reader.GetTime(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, size);}
					break;
				case 24:
					reader.GetTimeStamp(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, size);}
					break;
				case 4:
					reader.GetInt16(columnIndex, valueBuffer, 0, ref isNull);
					if ((int) isNull == 0) {
						// Always copies exactly two bytes, whatever Size the column reports.
						TPlatformValueBuffer.Copy(valueBuffer, 0, Buffer, 2);
					}
					break;
				case 15:
					size = (int) dbxReader[columnIndex].Size;
					bytes = ResizeBuffer(bytes, size + 2);
					byteCount = reader.GetBytes(columnIndex, 0, bytes, 2, size, ref isNull);
					// The length prefix is stored low byte first in the two bytes before the data,
					// so a 300-byte value writes 44 then 1 and copies size + 2 bytes in all.
					bytes[0] = (byte) byteCount;
					bytes[1] = (byte) (byteCount >> 8);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(bytes, 0, Buffer, size + 2);}
					break;
				case 9:
					size = (int) dbxReader[columnIndex].Size;
					bytes = ResizeBuffer(bytes, size);
					reader.GetBytes(columnIndex, 0, bytes, 0, size, ref isNull);
					if ((int) isNull == 0) {
						TPlatformValueBuffer.Copy(bytes, 0, Buffer, size);}
					break;
				case 3:
					if (CurrentBlobSize == 0) {
						isNull = (Borland.Delphi.LongBool) (-1);}
					else {
						bytes = ResizeBuffer(bytes, (int) CurrentBlobSize);
						reader.GetBytes(columnIndex, 0, bytes, 0, CurrentBlobSize, ref isNull);
						if ((int) isNull == 0) {
							TPlatformValueBuffer.Copy(bytes, 0, Buffer, (int) CurrentBlobSize);
						}
					}
					break;
			}
			hasData = isNull == (Borland.Delphi.LongBool) 0;
		}
		return hasData;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override bool GetFieldData(Borland.Vcl.TField Field, nint Buffer) {
		long byteLength = 0;
		Borland.Delphi.LongBool isNull = default(Borland.Delphi.LongBool);
		if (!Active) {
			Borland.Vcl.Units.Db.DatabaseError(
			DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.DBConsts), Strings.ResourceStrings.ResolveString(310934)), null);
		}
		ushort fieldNo = (ushort) Field.FieldNo;
		bool hasData;
		nint tempBuffer, target;
		if (Buffer == System.IntPtr.Zero) {
			// A zero buffer asks only whether a value exists. Blobs answer that from the byte
			// length without copying data, and past the end counts as null.
			if ((DelphiSystem.GetObjectClassInfo(Field) as TField.FieldClassType).IsBlob()) {
				if (Eof) {
					isNull = (Borland.Delphi.LongBool) (-1);}
				else {
					dbxReader.ByteReader.GetByteLength(fieldNo - 1, ref byteLength, ref isNull);}
				return (int) isNull == 0;
			}
			// The temporary buffer is sized to the larger of Size and DataSize and always freed in
			// the finally block.
			if (Field.Size > Field.DataSize) {
				tempBuffer = TPlatformValueBuffer.CreateValueBuffer(Field.Size);}
			else {
				tempBuffer = TPlatformValueBuffer.CreateValueBuffer(Field.DataSize);}
			target = tempBuffer;
		}
		else {
			target = Buffer;
			tempBuffer = System.IntPtr.Zero;
		}
		try {
			if (Field.FieldNo < 1) {
				hasData = GetFieldValueFromBuffer(Field, ref target);}
			else {
				hasData = GetFieldData(fieldNo, target);}
		}
		finally {
			if (tempBuffer != System.IntPtr.Zero) {
				TPlatformValueBuffer.Free(tempBuffer);
			}
		}
		return hasData;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public int GetKeyFieldNames(Borland.Vcl.TStrings List) {
		if (!indexDefsLoaded) {
			AddIndexDefs(this, "");}
		int count = IndexDefs.Count;
		List.BeginUpdate();
		try {
			List.Clear();
			for (int index = 0; index < count; index++) {
				List.Add(IndexDefs[index].Fields);}
		}
		finally {
			List.EndUpdate();
		}
		return count;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual string GetQuoteChar() {
		return PSGetQuoteChar();
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public Borland.Vcl.TParam ParamByName([System.Runtime.InteropServices.In] string Value) {
		return paramList.ParamByName(Value);
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public virtual void PrepareStatement() {
		Borland.Vcl.TSQLToken token = TSQLToken.stUnknown;
		IDENTIFIEROption identifierCase;
		string query;
		string tokenText;
		int position;
		string text = CommandText;
		if (string.IsNullOrEmpty(text)) {
			Borland.Vcl.Units.Db.DatabaseError(
			DelphiSystem.LoadResStringForType(typeof(Borland.Vcl.Units.SqlConst), Strings.ResourceStrings.ResolveString(311008)), this);
		}
		identifierCase = Borland.Vcl.Units.SqlExpr.GetIdentifierCase(connectionRef);
		if (CommandType != TSQLCommandType.ctStoredProc) {
			token = TSQLToken.stUnknown;
			position = 1;
			token = Borland.Vcl.Units.SqlExpr.NextSqlToken(CommandText, ref position, out tokenText, token, identifierCase);
			// For tables, the first token of the command text is the table name, and it
			// replaces sqlText before the query is built.
			if (CommandType == TSQLCommandType.ctTable) {
				sqlText = tokenText;}
		}
		PrepareCommand(false);
		query = GetQueryFromType();
		if (CommandType != TSQLCommandType.ctStoredProc) {
			position = 1;
			token = Borland.Vcl.Units.SqlExpr.NextSqlToken(query, ref position, out tokenText, token, identifierCase);
			if (token == TSQLToken.stSelect || CommandType == TSQLCommandType.ctTable) {
				connectionRef.OpenStatementCount += 1;}
			// Detail parameter SQL is added only when the statement has parameters to link.
			if (Params.Count > 0) {
				query = AddDetailParamSql(query);}
			dbxCommand.CommandType = dbxCommandType;
		}
		else {
			dbxCommand.CommandType = dbxCommandType;}
		dbxCommand.Text = query;
		// The driver parameter list is sized before Prepare so binding can address every slot by
		// index.
		if (Params.Count > 0) {
			dbxCommand.Parameters.SetCount(Params.Count);
		}
		dbxCommand.Prepare();
	}

	[ComponentModel.Browsable(false)]
	public Borland.Vcl.TIndexDefs IndexDefs {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return indexDefList;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			indexDefList = value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override bool IsSequenced() {
		return false;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public override bool Locate([System.Runtime.InteropServices.In] string KeyFields,
	 [System.Runtime.InteropServices.In] [Variant] object KeyValues, Borland.Vcl.TLocateOptions Options) {
		// BeforeScroll always fires. AfterScroll fires only when a match moved the cursor.
		DoBeforeScroll();
		bool found = LocateRecord(KeyFields, KeyValues, Options, true);
		if (found) {
			Resync(TResyncMode.rmExact | TResyncMode.rmCenter);
			DoAfterScroll();}
		return found;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	[return: Variant]
	public override object Lookup([System.Runtime.InteropServices.In] string KeyFields,
	 [System.Runtime.InteropServices.In] [Variant] object KeyValues,
	 [System.Runtime.InteropServices.In] string ResultFields) {
		object result = Borland.Vcl.Units.Variants.Null();
		if (LocateRecord(KeyFields, KeyValues, default(TLocateOptions), false)) {
			// Calculated fields are evaluated in calc state for the found row, and browse state is
			// restored even if that fails. A miss returns Null.
			SetTempState(TDataSetState.dsCalcFields);
			try {
				CalculateFields(System.IntPtr.Zero);
				result = get_FieldValues(ResultFields);}
			finally {
				RestoreState(TDataSetState.dsBrowse);
			}
		}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	public void SetSchemaInfo(TSchemaType SchemaType, string SchemaObjectName, string SchemaPattern, [System.Runtime.InteropServices.DefaultParameterValue("")] string PackageName) {
		// The old command is freed first so the next open builds the schema command from these
		// values.
		FreeCommand();
		schemaDescriptor.FType = SchemaType;
		schemaDescriptor.ObjectName = SchemaObjectName;
		schemaDescriptor.Pattern = SchemaPattern;
		schemaDescriptor.PackageName = PackageName;
	}

	[ComponentModel.Browsable(false)]
	public bool Prepared {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return isPrepared;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			SetPrepared(value);
		}
	}

	[ComponentModel.Browsable(false)]
	public string DesignerData {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return designerText;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			designerText = value;
		}
	}

	[ComponentModel.Browsable(false)]
	public int RecordCount {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return GetRecordCount();
		}
	}

	[ComponentModel.Browsable(false)]
	public Borland.Vcl.TSQLConnection SQLConnection {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return connectionRef;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In]
		set {
			SetConnection(value);
		}
	}

	[ComponentModel.Browsable(false)]
	public short TransactionLevel {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return transactionDepth;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			transactionDepth = value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TParseSqlEvent get_ParseSelectSql() {
		return parseSelectHandler;
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_ParseSelectSql(Borland.Vcl.TParseSqlEvent Value) {
		parseSelectHandler = Value;
	}

	public event Borland.Vcl.TParseSqlEvent ParseSelectSql {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			// Only one handler is kept: adding replaces the previous one, and removing clears it
			// only when it matches.
			set_ParseSelectSql(value);
		}
		remove {
			if (parseSelectHandler == value) {
				set_ParseSelectSql(null);}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TParseSqlEvent get_ParseDeleteSql() {
		return parseDeleteHandler;
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_ParseDeleteSql(Borland.Vcl.TParseSqlEvent Value) {
		parseDeleteHandler = Value;
	}

	public event Borland.Vcl.TParseSqlEvent ParseDeleteSql {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			set_ParseDeleteSql(value);
		}
		remove {
			if (parseDeleteHandler == value) {
				set_ParseDeleteSql(null);}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TParseSqlEvent get_ParseUpdateSql() {
		return parseUpdateHandler;
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_ParseUpdateSql(Borland.Vcl.TParseSqlEvent Value) {
		parseUpdateHandler = Value;
	}

	public event Borland.Vcl.TParseSqlEvent ParseUpdateSql {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			set_ParseUpdateSql(value);
		}
		remove {
			if (parseUpdateHandler == value) {
				set_ParseUpdateSql(null);}
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TParseInsertSqlEvent get_ParseInsertSql() {
		return parseInsertHandler;
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_ParseInsertSql(Borland.Vcl.TParseInsertSqlEvent Value) {
		parseInsertHandler = Value;
	}

	public event Borland.Vcl.TParseInsertSqlEvent ParseInsertSql {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			set_ParseInsertSql(value);
		}
		remove {
			if (parseInsertHandler == value) {
				set_ParseInsertSql(null);}
		}
	}

	[ComponentModel.Browsable(true)]
	public string SchemaName {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return schemaOwner;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In]
		set {
			SetSchemaName(value);
		}
	}

	[System.ComponentModel.DefaultValue((short)(-1))]
	[ComponentModel.Browsable(true)]
	public bool GetMetadata {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return metadataEnabled;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			metadataEnabled = value;
		}
	}

	[System.ComponentModel.DefaultValue((short)0)]
	[ComponentModel.Browsable(true)]
	public bool NumericMapping {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return numericMappingEnabled;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			numericMappingEnabled = value;
		}
	}

	[System.ComponentModel.DefaultValue((short)0)]
	[ComponentModel.Browsable(true)]
	public bool ObjectView {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return base.ObjectView;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[param: System.Runtime.InteropServices.In]
		set {
			base.ObjectView = value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TDataSetNotifyEvent get_BeforeOpen() {
		return base.get_BeforeOpen();
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_BeforeOpen(Borland.Vcl.TDataSetNotifyEvent Value) {
		base.set_BeforeOpen(Value);
	}

	public event Borland.Vcl.TDataSetNotifyEvent BeforeOpen {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			base.BeforeOpen += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove {
			base.BeforeOpen -= value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TDataSetNotifyEvent get_AfterOpen() {
		return base.get_AfterOpen();
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_AfterOpen(Borland.Vcl.TDataSetNotifyEvent Value) {
		base.set_AfterOpen(Value);
	}

	public event Borland.Vcl.TDataSetNotifyEvent AfterOpen {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			base.AfterOpen += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove {
			base.AfterOpen -= value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TDataSetNotifyEvent get_BeforeClose() {
		return base.get_BeforeClose();
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_BeforeClose(Borland.Vcl.TDataSetNotifyEvent Value) {
		base.set_BeforeClose(Value);
	}

	public event Borland.Vcl.TDataSetNotifyEvent BeforeClose {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			base.BeforeClose += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove {
			base.BeforeClose -= value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TDataSetNotifyEvent get_AfterClose() {
		return base.get_AfterClose();
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_AfterClose(Borland.Vcl.TDataSetNotifyEvent Value) {
		base.set_AfterClose(Value);
	}

	public event Borland.Vcl.TDataSetNotifyEvent AfterClose {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			base.AfterClose += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove {
			base.AfterClose -= value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TDataSetNotifyEvent get_BeforeScroll() {
		return base.get_BeforeScroll();
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_BeforeScroll(Borland.Vcl.TDataSetNotifyEvent Value) {
		base.set_BeforeScroll(Value);
	}

	public event Borland.Vcl.TDataSetNotifyEvent BeforeScroll {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			base.BeforeScroll += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove {
			base.BeforeScroll -= value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TDataSetNotifyEvent get_AfterScroll() {
		return base.get_AfterScroll();
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_AfterScroll(Borland.Vcl.TDataSetNotifyEvent Value) {
		base.set_AfterScroll(Value);
	}

	public event Borland.Vcl.TDataSetNotifyEvent AfterScroll {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			base.AfterScroll += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove {
			base.AfterScroll -= value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TDataSetNotifyEvent get_BeforeRefresh() {
		return base.get_BeforeRefresh();
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_BeforeRefresh(Borland.Vcl.TDataSetNotifyEvent Value) {
		base.set_BeforeRefresh(Value);
	}

	public event Borland.Vcl.TDataSetNotifyEvent BeforeRefresh {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			base.BeforeRefresh += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove {
			base.BeforeRefresh -= value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TDataSetNotifyEvent get_AfterRefresh() {
		return base.get_AfterRefresh();
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_AfterRefresh(Borland.Vcl.TDataSetNotifyEvent Value) {
		base.set_AfterRefresh(Value);
	}

	public event Borland.Vcl.TDataSetNotifyEvent AfterRefresh {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			base.AfterRefresh += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove {
			base.AfterRefresh -= value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public Borland.Vcl.TDataSetNotifyEvent get_OnCalcFields() {
		return base.get_OnCalcFields();
	}

	[System.Runtime.CompilerServices.MethodImpl(
		System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
		System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
	public void set_OnCalcFields(Borland.Vcl.TDataSetNotifyEvent Value) {
		base.set_OnCalcFields(Value);
	}

	public event Borland.Vcl.TDataSetNotifyEvent OnCalcFields {
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		add {
			base.OnCalcFields += value;
		}
		[System.Runtime.CompilerServices.MethodImpl(
			System.Runtime.CompilerServices.MethodImplOptions.NoInlining |
			System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		remove {
			base.OnCalcFields -= value;
		}
	}

	[ComponentModel.Browsable(true)]
	[System.ComponentModel.DefaultValue((short)0)]
	public bool Active {
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		get {
			return base.Active;
		}
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		set {
			base.Active = value;
		}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	static TCustomSQLDataSet() {
		// Makes sure the SqlExpr unit's static tables, such as the type maps, are initialised
		// before any instance uses them.
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.SqlExpr).TypeHandle);}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static bool RequiresParams([System.Runtime.InteropServices.In] Borland.Vcl.TCustomSQLDataSet dataSet) {
		bool requires = dataSet.paramList.Count != 0;
		// Tables bind parameters only when their SQL actually needs them.
		if (requires && dataSet.commandKind == TSQLCommandType.ctTable) {
			string sql;
			if (DelphiSystem.CompareStrings(dataSet.nativeSql, "") != 0) {
				sql = dataSet.nativeSql;}
			else {
				sql = dataSet.sqlText;}
			requires = Borland.Vcl.Units.DBCommon.SQLRequiresParams(sql);}
		return requires;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static bool AddFieldIfFound([System.Runtime.InteropServices.In] string fieldName, Borland.Vcl.TDataSet dataSet, Borland.Vcl.TList fields) {
		Borland.Vcl.TField field = dataSet.FindField(fieldName);
		if (field != null) {
			fields.Add(field);}
		return field != null;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static bool DesignerDataStored([System.Runtime.InteropServices.In] Borland.Vcl.TCustomSQLDataSet dataSet, [System.Runtime.InteropServices.In] ref Gis.FilerHolders.FilerHolder holder) {
		bool stored;
		if (holder.Filer.Ancestor != null) {
			stored =
			DelphiSystem.CompareStrings(
			(holder.Filer.Ancestor as Borland.Vcl.TCustomSQLDataSet).DesignerData, dataSet.DesignerData) != 0;
		}
		else {
			stored = DelphiSystem.CompareStrings(dataSet.DesignerData, "") != 0;
		}
		return stored;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static bool IsIndexDefsUnavailable([System.Runtime.InteropServices.In] Borland.Vcl.TCustomSQLDataSet dataSet) {
		bool unavailable = dataSet.CommandType == TSQLCommandType.ctQuery || dataSet.CommandType == TSQLCommandType.ctStoredProc;
		if (unavailable && dataSet.CommandType == TSQLCommandType.ctQuery) {
			unavailable = Borland.Vcl.Units.DBCommon.IsMultiTableQuery(dataSet.CommandText);}
		// Stored procedures and multi-table queries have no index metadata. They are marked loaded
		// so the lookup is never retried.
		if (unavailable) {
			dataSet.indexDefsLoaded = true;}
		return unavailable;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static string JoinCommandArgs(string command, params string[] Args) {
		if (Args != null) {
			// The array is copied so the caller's array is never changed.
			Args = (string[]) Args.Clone();}
		string result = command;
		int count = (Args != null ? Args.Length : 0);
		for (int index = 0; index < count; index++) {
			result = result + Strings.ResourceStrings.ResolveString(311108) + Args[index];}
		return result;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static void AppendArg(ref string args, string value) {
		// An empty value still adds a separator once arguments exist, keeping later arguments in
		// place. An empty value before any non-empty one adds nothing.
		if (DelphiSystem.CompareStrings(value, "") == 0) {
			if (DelphiSystem.CompareStrings(args, "") != 0) {
				args = args + Strings.ResourceStrings.ResolveString(311114);}
		}
		else if (DelphiSystem.CompareStrings(args, "") == 0) {
			args = value;}
		else {
			args = args + Strings.ResourceStrings.ResolveString(311122) + value;}
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static bool AllFieldsPresent([System.Runtime.InteropServices.In] Borland.Vcl.TCustomSQLDataSet dataSet, string fieldNames) {
		Borland.Vcl.TStrings keyFields, dataSetFields;
		bool allPresent = true;
		keyFields = new TStringList();
		try {
			keyFields.CommaText = fieldNames;
			dataSetFields = new TStringList();
			try {
				dataSet.Fields.GetFieldNames(dataSetFields);
				string names = dataSetFields.CommaText;
				int count = keyFields.Count;
				for (int index = 0; index < count; index++) {
					if (DelphiSystem.Pos(keyFields.get_Strings(index), names) == 0) {
						allPresent = false;
						DelphiSystem.ExceptionObject = null;
						break;
					}
				}
			}
			finally {
				dataSetFields.Free();
			}
		}
		finally {
			keyFields.Free();
		}
		return allPresent;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static bool ValuesMatch([Variant] object V1, [Variant] object V2, bool compareAsText, bool caseInsensitive, bool partialKey) {
		object left;
		bool equal;
		if (!compareAsText) {
			equal = Borland.Vcl.Units.Variants.VarCompareValue(V1, V2) == TVariantRelationship.vrEqual;}
		else {
			if (partialKey) {
				string text = System.Convert.ToString(V1);
				string key = System.Convert.ToString(V2);
				// A partial key compares only as many leading characters as the key has:
				// "Smithson" against "Smith" compares "Smith".
				left = DelphiSystem.CopyStringPart(text, 1, key == null ? 0 : key.Length);}
			else {
				left = V1;}
			if (caseInsensitive) {
				equal =
				DelphiSystem.CompareStrings(Borland.Vcl.Units.SysUtils.WideLowerCase(System.Convert.ToString(left)),
				Borland.Vcl.Units.SysUtils.WideLowerCase(System.Convert.ToString(V2))) == 0;}
			else {
				equal = VariantHelper.op_Equality(left, V2);}
		}
		return equal;
	}

	[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
	private static bool RecordMatches([System.Runtime.InteropServices.In] Borland.Vcl.TCustomSQLDataSet dataSet, Borland.Vcl.TStrings fieldNames, [Variant] object Values, bool caseInsensitive, bool partialKey) {
		Borland.Vcl.TField field;
		bool matches = true;
		int count = fieldNames.Count;
		for (int index = 0; index < count; index++) {
			field = dataSet.FieldByName(fieldNames.get_Strings(index));
			object fieldValue = field.Value;
			// Values are matched by position, so the i-th value belongs to the i-th name in
			// fieldNames.
			object keyValue = VariantHelper.get_Items(Values, new int[] { index });
			// Only ftString and ftFixedChar fields use text comparison, where case-insensitive and
			// partial options apply. All others compare as variants.
			bool isText = field.DataType == TFieldType.ftString || field.DataType == TFieldType.ftFixedChar;
			if (!ValuesMatch(fieldValue, keyValue, isText, caseInsensitive, partialKey)) {
				matches = false;
				break;
			}
		}
		return matches;
	}

	[System.Runtime.InteropServices.ComVisible(false)]
	[System.CLSCompliant(false)]
	public class ClassRegistrar : Borland.Vcl.TDataSet.DataSetClassRef {
		public static TCustomSQLDataSet.ClassRegistrar Instance;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ClassRegistrar() {
			this.FInstanceTypeHandle = typeof(TCustomSQLDataSet).TypeHandle;
			FClassParent = TDataSet.DataSetClassRef.SharedInstance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ClassRegistrar() {
			Instance = new TCustomSQLDataSet.ClassRegistrar();
			// Runs the data set's class constructor, which in turn initialises the SqlExpr unit.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.TCustomSQLDataSet).TypeHandle);}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override object
		CreateNestedDataSetInstance(ComponentModel.Component AOwner) {
			object instance = new TCustomSQLDataSet(AOwner);
			return instance;
		}
	}
}
}
