using System;

namespace Borland.Data.Units
{
	public sealed class DBXDynalinkManaged
	{
		#region DynLib
		/// <summary>
		/// Each entry point returns an int status code; callers check it before trusting any out
		/// value. This call reports how long the message for lastError is, so it must come before
		/// DBXBase_GetErrorMessage and be used to size that call's StringBuilder.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXBase_GetErrorMessageLength", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXBase_GetErrorMessageLength(System.IntPtr handle, int lastError, out int length);

		/// <summary>
		/// The StringBuilder is filled by native code with no length argument, so its capacity must
		/// already hold the length from DBXBase_GetErrorMessageLength. A smaller buffer lets the
		/// native side write past it.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXBase_GetErrorMessage", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXBase_GetErrorMessage(System.IntPtr handle, int lastError, [System.Runtime.InteropServices.Out] System.Text.StringBuilder message);

		/// <summary>
		/// Releases any handle this library hands out. The IntPtr must not be passed to any other
		/// call afterwards, and it must not be closed twice.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXBase_Close", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXBase_Close(System.IntPtr handle);

		/// <summary>
		/// Ansi marshalling means the column text comes back as single-byte characters converted
		/// through the system code page. Use DBXRow_GetWideString where the column holds text the
		/// code page cannot represent. As with every StringBuilder here, the caller must give it
		/// enough capacity.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetString", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		internal extern static int DBXRow_GetString(System.IntPtr row, int ordinal, [System.Runtime.InteropServices.Out] System.Text.StringBuilder value, out Borland.Delphi.LongBool isNull);

		/// <summary>
		/// Unicode counterpart of DBXRow_GetString. The value is only meaningful when isNull comes
		/// back false, which holds for every getter with an isNull out.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetWideString", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetWideString(System.IntPtr row, int ordinal, [System.Runtime.InteropServices.Out] System.Text.StringBuilder value, out Borland.Delphi.LongBool isNull);

		/// <summary>
		/// LongBool is a four-byte Delphi boolean, not the one-byte marshalled bool, so both out
		/// values must keep this type for the native side to write the right width.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetBoolean", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetBoolean(System.IntPtr row, int ordinal, out Borland.Delphi.LongBool value, out Borland.Delphi.LongBool isNull);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetInt16", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetInt16(System.IntPtr row, int ordinal, out System.Int16 value, out Borland.Delphi.LongBool isNull);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetInt32", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetInt32(System.IntPtr row, int ordinal, out int value, out Borland.Delphi.LongBool isNull);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetInt64", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetInt64(System.IntPtr row, int ordinal, out long value, out Borland.Delphi.LongBool isNull);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetDouble", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetDouble(System.IntPtr row, int ordinal, out double value, out Borland.Delphi.LongBool isNull);

		/// <summary>
		/// The decimal comes back as a TBcd struct. Converting it to a .NET decimal happens outside
		/// this binding.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetBcd", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetBcd(System.IntPtr row, int ordinal, out Borland.Vcl.TBcd value, out Borland.Delphi.LongBool isNull);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetTimeStamp", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetTimeStamp(System.IntPtr row, int ordinal, out Borland.Vcl.TSQLTimeStamp value, out Borland.Delphi.LongBool isNull);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetTime", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetTime(System.IntPtr row, int ordinal, out int value, out Borland.Delphi.LongBool isNull);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetDate", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetDate(System.IntPtr row, int ordinal, out int value, out Borland.Delphi.LongBool isNull);

		/// <summary>
		/// Gives the size of a binary column, so a byte array can be allocated before
		/// DBXRow_GetBytes or DBXRow_GetFixedBytes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetByteLength", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetByteLength(System.IntPtr row, int ordinal, out long length, out Borland.Delphi.LongBool isNull);

		/// <summary>
		/// Out makes the marshaller copy the filled bytes back into buffer. bufferOffset plus
		/// length must stay within the array.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetFixedBytes", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetFixedBytes(System.IntPtr row, int ordinal, [System.Runtime.InteropServices.Out] byte[] buffer, int bufferOffset, int length, out Borland.Delphi.LongBool isNull);

		/// <summary>
		/// offset is the position inside the column value and bufferOffset the position inside
		/// buffer, which allows reading large values in pieces. returnLength gives how many bytes
		/// were actually copied, and it can be less than length at the end of the value.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetBytes", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetBytes(System.IntPtr row, int ordinal, long offset, [System.Runtime.InteropServices.Out] byte[] buffer, int bufferSize, long bufferOffset, long length, out long returnLength, out Borland.Delphi.LongBool isNull);

		/// <summary>
		/// maxLength tells the native side how much the StringBuilder can take, so it should not
		/// exceed the builder's capacity.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXRow_GetObjectTypeName", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXRow_GetObjectTypeName(System.IntPtr row, int ordinal, [System.Runtime.InteropServices.Out] System.Text.StringBuilder value, int maxLength);

		/// <summary>
		/// There is no string argument, so the Ansi charset here has no effect on marshalling.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetNull", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		internal extern static int DBXWritableRow_SetNull(System.IntPtr row, int ordinal);

		/// <summary>
		/// Ansi marshalling converts value through the system code page, and characters it cannot
		/// represent are lost. Use DBXWritableRow_SetWideString for such text. length is passed
		/// separately from the string and should match the text it describes.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetString", CharSet = System.Runtime.InteropServices.CharSet.Ansi)]
		internal extern static int DBXWritableRow_SetString(System.IntPtr row, int ordinal, string value, long length);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetWideString", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetWideString(System.IntPtr row, int ordinal, string value, long length);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetBoolean", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetBoolean(System.IntPtr row, int ordinal, Borland.Delphi.LongBool value);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetInt16", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetInt16(System.IntPtr row, int ordinal, System.Int16 value);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetInt32", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetInt32(System.IntPtr row, int ordinal, int value);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetInt64", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetInt64(System.IntPtr row, int ordinal, long value);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetDouble", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetDouble(System.IntPtr row, int ordinal, double value);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetBcd", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetBcd(System.IntPtr row, int ordinal, Borland.Vcl.TBcd value);

		/// <summary>
		/// The timestamp is passed by reference, so native code reads it through a pointer. In
		/// stops the marshaller from copying any change back to the caller's struct.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetTimeStamp", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetTimeStamp(System.IntPtr row, int ordinal, [System.Runtime.InteropServices.In] ref Borland.Vcl.TSQLTimeStamp value);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetTime", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetTime(System.IntPtr row, int ordinal, int value);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetDate", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetDate(System.IntPtr row, int ordinal, int value);

		/// <summary>
		/// Write-side mirror of DBXRow_GetBytes: offset is within the column value, and
		/// bufferOffset and length select the slice of buffer to send.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXWritableRow_SetBytes", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXWritableRow_SetBytes(System.IntPtr row, int ordinal, long offset, byte[] buffer, int bufferSize, long bufferOffset, long length);

		/// <summary>
		/// The new connection handle is released through DBXBase_Close.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXDriver_CreateConnection", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXDriver_CreateConnection(System.IntPtr driver, out System.IntPtr connection);

		/// <summary>
		/// names and values are parallel arrays, the value at index i belongs to the name at index
		/// i, and count must equal their length.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXConnection_Connect", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXConnection_Connect(System.IntPtr connection, int count, string[] names, string[] values);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXConnection_Disconnect", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXConnection_Disconnect(System.IntPtr connection);

		/// <summary>
		/// The delegate is turned into a native function pointer. The caller must keep a reference
		/// to it for as long as the connection may call back, or the garbage collector may reclaim
		/// it while native code still holds the pointer.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXConnection_SetCallbackEvent", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXConnection_SetCallbackEvent(System.IntPtr connection, System.IntPtr callbackHandle, DBXTraceCallback callback);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXConnection_CreateCommand", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXConnection_CreateCommand(System.IntPtr connection, string commandType, out System.IntPtr command);

		/// <summary>
		/// The transaction handle returned here is the one Commit or Rollback expects, and it must
		/// be used with the same connection.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXConnection_BeginTransaction", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXConnection_BeginTransaction(System.IntPtr connection, out System.IntPtr transaction, int isolation);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXConnection_Commit", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXConnection_Commit(System.IntPtr connection, System.IntPtr transaction);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXConnection_Rollback", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXConnection_Rollback(System.IntPtr connection, System.IntPtr transaction);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXConnection_GetIsolation", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXConnection_GetIsolation(System.IntPtr connection, out int isolation);

		/// <summary>
		/// maxLength bounds what native code writes into value and should match the builder's
		/// capacity.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXConnection_GetVendorProperty", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXConnection_GetVendorProperty(System.IntPtr connection, string name, [System.Runtime.InteropServices.Out] System.Text.StringBuilder value, int maxLength);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXCommand_CreateParameterRow", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXCommand_CreateParameterRow(System.IntPtr command, out System.IntPtr parameterRow);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXCommand_Prepare", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXCommand_Prepare(System.IntPtr command, string sql, int count);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXCommand_Execute", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXCommand_Execute(System.IntPtr command, out System.IntPtr reader);

		/// <summary>
		/// Runs sql directly without a separate Prepare step. The reader handle it returns is
		/// released like any other handle.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXCommand_ExecuteImmediate", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXCommand_ExecuteImmediate(System.IntPtr command, string sql, out System.IntPtr reader);

		/// <summary>
		/// Advances to the following result set when a command produces more than one.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXCommand_GetNextReader", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXCommand_GetNextReader(System.IntPtr command, out System.IntPtr reader);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXCommand_GetRowsAffected", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXCommand_GetRowsAffected(System.IntPtr command, out long rows);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXCommand_SetMaxBlobSize", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXCommand_SetMaxBlobSize(System.IntPtr command, long maxBlobSize);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXCommand_SetRowSetSize", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXCommand_SetRowSetSize(System.IntPtr command, long rowSetSize);

		/// <summary>
		/// Describes one parameter slot before values are set on the row. The size, precision and
		/// scale meanings depend on dataType.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXParameterRow_SetParameterType", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXParameterRow_SetParameterType(System.IntPtr parameterRow, int ordinal, string name, int childPosition, int direction, int dataType, int subType, long size, long precision, int scale);

		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXReader_GetColumnCount", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXReader_GetColumnCount(System.IntPtr reader, out int count);

		/// <summary>
		/// name is filled without a capacity argument, so the StringBuilder must already be large
		/// enough for the longest column name.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXReader_GetColumnMetadata", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXReader_GetColumnMetadata(System.IntPtr reader, int ordinal, [System.Runtime.InteropServices.Out] System.Text.StringBuilder name, out int dataType, out int subType, out int precision, out int scale, out int size, out int nullable);

		/// <summary>
		/// Moves the reader to the next row. Row getters read the current row, so this must be
		/// called before the first read.
		/// </summary>
		[System.Runtime.InteropServices.DllImport("dbxadapter30.dll", EntryPoint = "DBXReader_Next", CharSet = System.Runtime.InteropServices.CharSet.Unicode)]
		internal extern static int DBXReader_Next(System.IntPtr reader);

		#endregion /* DynLib */

		#region Initialization

		/// <summary>
		/// NoInlining keeps this static constructor a separate method body, so its initialization
		/// sequence stays a distinct call.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DBXDynalinkManaged() /* class */
		{
			#region ExternInit
			// Forces the static initializers of the listed units to run in this fixed order before
			// InitializeDriver. Units listed later may depend on state that earlier ones set up,
			// so reorder with care.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXDynalinkManaged).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXCommon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXDynalink).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.DBCommonTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXPlatform).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.FMTBcd).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.ClassRegistry).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SqlTimSt).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			// Runs only after every unit above has been initialized.
			InitializeDriver();
			#endregion /* ExternInit */
		}

		/// <summary>
		/// NoInlining keeps this call a real call site even though the body is empty.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeDriver()
		{
		}

		#endregion /* Initialization */

		#region Types

		#region DriverBindings
		/// <summary>
		/// Holds the method table, loader and driver objects used to reach the native adapter. They
		/// are static, so one set is shared by the whole process.
		/// </summary>
		private static class DriverBindings
		{
			private static global::Borland.Data.TManagedMethodTable methodTable;
			private static global::Borland.Data.TDBXDynalinkDriverLoader driverLoader;
			private static global::Borland.Data.TDBXDynalinkDriverManaged driver;
		}
		#endregion /* DriverBindings */

		#endregion /* Types */
	}
}
