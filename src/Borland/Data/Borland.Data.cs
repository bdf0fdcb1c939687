namespace Borland.Data {
    /// <summary>
    /// Runs from native code when the driver traces; the message arrives as a wide string, and the
    /// returned value tells the driver how to go on.
    /// </summary>
    public delegate Borland.Vcl.CBRType DBXTraceCallback(nint Handle, int TraceCategory, [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string TraceMessage);
    /// <summary>
    /// Each of these returns an int status code; a nonzero value can be passed to the error-message
    /// calls to get text for it.
    /// </summary>
    public delegate int TDBXCommand_CreateParameterRow(nint Handle, out nint Parameters);
    public delegate int TDBXCommand_Execute(nint Handle, out nint Reader);
    /// <summary>
    /// Runs the SQL text at once without a separate prepare step, handing back a reader handle in
    /// the out parameter.
    /// </summary>
    public delegate int TDBXCommand_ExecuteImmediate(nint Handle, string SQL, out nint Reader);
    /// <summary>
    /// Moves to the next result set of a command that returns several; the reader handle comes back
    /// through the out parameter.
    /// </summary>
    public delegate int TDBXCommand_GetNextReader(nint Handle, out nint Reader);
    public delegate int TDBXCommand_GetRowsAffected(nint Handle, out long Rows);
    public delegate int TDBXCommand_Prepare(nint Handle, string SQL, int Count);
    public delegate int TDBXCommand_SetMaxBlobSize(nint Handle, long MaxBlobSize);
    public delegate int TDBXCommand_SetRowSetSize(nint Handle, long RowSetSize);
    public delegate int TDBXCommon_Close(nint Handle);
    /// <summary>
    /// The caller sizes the StringBuilder from the length call first, so the native side has room
    /// for the whole message.
    /// </summary>
    public delegate int TDBXCommon_GetErrorMessage(nint Handle, int LastErrorCode, System.Text.StringBuilder ErrorMessage);
    public delegate int TDBXCommon_GetErrorMessageLength(nint Handle, int LastErrorCode, out int ErrorLen);
    public delegate int TDBXConnection_BeginTransaction(nint Handle, out nint TransactionHandle, int IsolationLevel);
    public delegate int TDBXConnection_Commit(nint Handle, nint TransactionHandle);
    /// <summary>
    /// Names and Values are parallel arrays of connection properties, and Count gives how many
    /// pairs to read from both.
    /// </summary>
    public delegate int TDBXConnection_Connect(nint Handle, int Count, string[] Names, string[] Values);
    public delegate int TDBXConnection_CreateCommand(nint Handle, string CommandType, out nint pCommand);
    public delegate int TDBXConnection_Disconnect(nint Handle);
    public delegate int TDBXConnection_GetIsolation(nint Handle, out int IsolationLevel);
    public delegate int TDBXConnection_GetMetaData(nint Handle, out nint pMetaData);
    /// <summary>
    /// The native side writes at most MaxLength characters into Value, so the builder's capacity
    /// must be at least that large.
    /// </summary>
    public delegate int TDBXConnection_GetVendorProperty([System.Runtime.InteropServices.In] nint Handle, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] string Name, [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] System.Text.StringBuilder Value, [System.Runtime.InteropServices.In] int MaxLength);
    public delegate int TDBXConnection_Rollback(nint Handle, nint TransactionHandle);
    /// <summary>
    /// The delegate passed here must stay referenced on the managed side for as long as the native
    /// side may call it, or the collector can free it.
    /// </summary>
    public delegate int TDBXConnection_SetCallbackEvent(nint Handle, nint CallbackHandle, DBXTraceCallback CallbackEvent);
    /// <summary>
    /// Lets a wrapper command be substituted for the generic one the connection would create.
    /// </summary>
    public delegate TDBXCommand TDBXCreateCommandEvent(TDBXContext DbxContext, TDBXConnection Connection, TDBXCommand MorphicCommand);
    public delegate int TDBXDriver_CreateConnection(nint Handle, out nint pConn);
    /// <summary>
    /// Version is filled up to MaxLength wide characters, the same sizing rule as the vendor
    /// property call.
    /// </summary>
    public delegate int TDBXDriver_GetVersion([System.Runtime.InteropServices.In] nint Handle, [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] System.Text.StringBuilder Version, [System.Runtime.InteropServices.In] int MaxLength);
    public delegate void TDBXErrorEvent(TDBXError DBXError);
    /// <summary>
    /// Names and Values are marshalled as arrays of wide-string pointers, Count long; on failure
    /// the text lands in ErrorMessage.
    /// </summary>
    public delegate int TDBXLoader_GetDriver([System.Runtime.InteropServices.In] int Count, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.LPWStr)] string[] Names, [System.Runtime.InteropServices.In] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPArray, ArraySubType = System.Runtime.InteropServices.UnmanagedType.LPWStr)] string[] Values, [System.Runtime.InteropServices.Out] [System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.LPWStr)] System.Text.StringBuilder ErrorMessage, out nint pDriver);
    /// <summary>
    /// Describes one parameter by ordinal, with direction, type, subtype, size, precision and scale
    /// in one call.
    /// </summary>
    public delegate int TDBXParameterRow_SetParameterType(nint Handle, int Ordinal, string Name, int ChildPosition, int ParamDirection, int DBXType, int DBXSubType, long Size, long Precision, int Scale);
    public delegate int TDBXReader_GetColumnCount(nint Handle, out int ColumnCount);
    /// <summary>
    /// The column name is written into the supplied builder, and the other attributes come back
    /// through the out parameters.
    /// </summary>
    public delegate int TDBXReader_GetColumnMetadata(nint Handle, int Ordinal, System.Text.StringBuilder Name, out int ColumnType, out int ColumnSubType, out int Length, out int precision, out int scale, out int flags);
    /// <summary>
    /// Moves the reader on by one row; the int result is the status of that move.
    /// </summary>
    public delegate int TDBXReader_Next(nint Handle);
}
