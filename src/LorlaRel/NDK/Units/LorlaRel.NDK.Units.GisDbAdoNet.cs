namespace LorlaRel.NDK.Units {

using System;

using Interop;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using Borland.Vcl.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;
using LorlaRel.NDK.Units;

#pragma warning disable 1591

//##############################################################################
public sealed class GisDbAdoNet {

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle01;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle02;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle03;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle04;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle05;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle06;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle07;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle08;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle09;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle10;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle11;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle12;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle13;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle14;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle15;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle16;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle17;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle18;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle19;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle20;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle21;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle22;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle23;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle24;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle25;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle26;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle27;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle28;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle29;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle30;

  /// <summary>
  ///   For internal use only.
  /// </summary>
  internal static IntPtr NativeHandle31;

  /// <summary>
  ///   Initialize API
  /// </summary>
  /// <returns>
  ///   0 on success
  /// </returns>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_initialize")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern IntPtr Initialize();

  /// <summary>
  ///   Finalize API
  /// </summary>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_finalize")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void FinalizeApi(
     IntPtr p0
  );

  /// <summary>
  ///   Get API version
  /// </summary>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_getVersion")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern double GetVersion();

  /// <summary>
  ///   Return last error message
  /// </summary>
  /// <param name="_msgBuf">
  ///   where to place message
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_getLastErrorMsg")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void GetLastErrorMsg(
     IntPtr p0,
     ref String p1
  );

  /// <summary>
  ///   Open AdoNet cursor
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid ADONet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_cursorOpen")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void CursorOpen(
     IntPtr p0,
     int p1
  );

  /// <summary>
  ///   Close AdoNet cursor
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid cursor handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_cursorClose")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void CursorClose(
     IntPtr p0,
     int p1
  );

  /// <summary>
  ///   Connect to SQL server
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_connString">
  ///   connection string; for tips see http://www.connectionstrings.com/
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlConnect")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern int SqlConnect(
     IntPtr p0,
     String p1
  );

  /// <summary>
  ///   Disconnect from SQL server
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImport("ttkADONET.dll", EntryPoint = "_sqlDisconnect", CharSet=System.Runtime.InteropServices.CharSet.Auto, CallingConvention=System.Runtime.InteropServices.CallingConvention.Cdecl)]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlDisconnect(IntPtr p0);

  /// <summary>
  ///   Start AdoNet update transaction
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlTransactUpdateStart")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlTransactUpdateStart(
     IntPtr p0
  );

  /// <summary>
  ///   Commit AdoNet update transaction
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlTransactUpdateCommit")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlTransactUpdateCommit(
     IntPtr p0
  );

  /// <summary>
  ///   Start AdoNet restructure transaction
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlTransactRestructStart")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlTransactRestructStart(
     IntPtr p0
  );

  /// <summary>
  ///   Commit AdoNet restructure transaction
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlTransactRestructCommit")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlTransactRestructCommit(
     IntPtr p0
  );

  /// <summary>
  ///   Open AdoNet query
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_sql">
  ///   SQL statement
  /// </param>
  /// <returns>
  ///   True if success
  /// </returns>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryOpen")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern int SqlQueryOpen(
     IntPtr p0,
     String p1,
     int p2
  );

  /// <summary>
  ///   Close AdoNet query
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryClose")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlQueryClose(
     IntPtr p0,
     int p1
  );

  /// <summary>
  ///   Move cursor position to first record
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryMoveFirst")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlQueryMoveFirst(
     IntPtr p0,
     int p1
  );

  /// <summary>
  ///   Move cursor position to next record
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryMoveNext")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlQueryMoveNext(
     IntPtr p0,
     int p1
  );

  /// <summary>
  ///   Check if last record was reached
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <returns>
  ///   TRUE if EOF was reached
  /// </returns>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryEof")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern int SqlQueryEof(
     IntPtr p0,
     int p1
  );

  /// <summary>
  ///   Get field value of the SQL query
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_fieldName">
  ///   field name
  /// </param>
  /// <param name="_val">
  ///   where the field value will be placed
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryGetField")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlQueryGetField(
     IntPtr p0,
     String p1,
     int p2,
     [Borland.Vcl.OleVariant] ref object _val
  );

  /// <summary>
  ///   get field index by name
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid connection handle
  /// </param>
  /// <param name="_fieldName">
  ///   field name for which index will be found
  /// </param>
  /// <returns>
  ///   >=1 on success, otherwise -1
  /// </returns>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryGetFieldId")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern int SqlQueryGetFieldId(
     IntPtr p0,
     String p1,
     int p2
  );

  /// <summary>
  ///   Get field value of the SQL query
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_fieldId">
  ///   field id
  /// </param>
  /// <param name="_val">
  ///   where the field value will be placed
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryGetFieldById")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlQueryGetFieldById(
     IntPtr p0,
     int p1,
     int p2,
     [Borland.Vcl.Variant] ref object _val
  );

  /// <summary>
  ///   Get spatial field WKB data of the SQL query
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_fieldName">
  ///   field name
  /// </param>
  /// <param name="_buf">
  ///   buffer where WKB data will be placed
  /// </param>
  /// <param name="_bufLen">
  ///   buffer length
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryGetGeometryWKB")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlQueryGetGeometryWKB(
     IntPtr p0,
     String p1,
     int p2,
     ref int p3,
     ref IntPtr p4
  );

  /// <summary>
  ///   get query fields count
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid connection handle
  /// </param>
  /// <returns>
  ///   fields count
  /// </returns>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryGetFieldsCount")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern int SqlQueryGetFieldsCount(
     IntPtr p0,
     int p1
  );

  /// <summary>
  ///   get field information
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid connection parameters
  /// </param>
  /// <param name="_fieldId">
  ///   field value which information must be taken
  /// </param>
  /// <param name="_fieldName">
  ///   buffer where the field name will be stored
  /// </param>
  /// <param name="_fieldType">
  ///   buffer where the field type  will be stored
  /// </param>
  /// <param name="_fieldSize">
  ///   field size will be placed
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlQueryGetFieldInfo")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlQueryGetFieldInfo(
     IntPtr p0,
     int p1,
     int p2,
     ref String p3,
     ref int p4,
     ref int p5
  );

  /// <summary>
  ///   Execute non-query SQL statement
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_sql">
  ///   SQL statement
  /// </param>
  /// <returns>
  ///   result of query (platform dep)
  /// </returns>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlExec")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern int SqlExec(
     IntPtr p0,
     String p1
  );

  /// <summary>
  ///   Prepare query for updated (append record) SQL statement
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_sql">
  ///   SQL statement
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlUpdateAppend")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlUpdateAppend(
     IntPtr p0,
     String p1
  );

  /// <summary>
  ///   Create SQL parameter statement
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_paramName">
  ///   parameter name
  /// </param>
  /// <param name="_paramType">
  ///   parameter type
  /// </param>
  /// <param name="_paramSize">
  ///   parameter size
  /// </param>
  /// <param name="_paramDir">
  ///   parameter direction
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlUpdateCreateParam")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlUpdateCreateParam(
     IntPtr p0,
     String p1,
     int p2,
     int p3,
     int p4
  );

  /// <summary>
  ///   Set SQL parameter value for updated SQL statement
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_paramName">
  ///   parameter name
  /// </param>
  /// <param name="_value">
  ///   parameter value
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlUpdateSetParamValue")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlUpdateSetParamValue(
     IntPtr p0,
     String p1,
     [Borland.Vcl.Variant] object _value
  );

  /// <summary>
  ///   Set geometry SQL parameter value for updated SQL statement
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  /// <param name="_paramName">
  ///   parameter name
  /// </param>
  /// <param name="_type">
  ///   shape type
  /// </param>
  /// <param name="_partsBuf">
  ///   buffer with parts array
  /// </param>
  /// <param name="_pointsBuf">
  ///   buffer with shape points
  /// </param>
  /// <param name="_pointsZBuf">
  ///   buffer with shape Z coordinate
  /// </param>
  /// <param name="_pointsMBuf">
  ///   buffer with shape M values
  /// </param>
  /// <param name="_count">
  ///   coordinate count
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlUpdateSetGeometry")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern void SqlUpdateSetGeometry(
     IntPtr p0,
     String p1,
     int p2,
     [Borland.Vcl.Variant] object _partsBuf,
     [Borland.Vcl.Variant] object _pointsBuf,
     [Borland.Vcl.Variant] object _pointsZBuf,
     [Borland.Vcl.Variant] object _pointsMBuf,
     int p7
  );

  /// <summary>
  ///   Post updated SQL statement
  /// </summary>
  /// <param name="_adoNetConn">
  ///   valid AdoNet connection handle
  /// </param>
  [System.Runtime.InteropServices.DllImportAttribute("ttkADONET.dll", EntryPoint = "_sqlUpdatePost")]
  [System.Security.SuppressUnmanagedCodeSecurity]
  internal static extern int SqlUpdatePost(
     IntPtr p0
  );

#pragma warning restore 1591

/// <summary>
/// Static constructor for the ADO.NET native bridge unit. It initializes the base database and
/// shared-connection units before the bridge functions are used.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
static GisDbAdoNet() {
   // The runtime bootstrap must come before the dependent class constructors.
   Bootstrap.RuntimeInitializer.Initialize();
   // A self-call is a no-op while this type initializer is already running.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDbAdoNet).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDefs).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisDb).TypeHandle);
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisResource).TypeHandle);
   // Shared connections must be ready before any connection is made through the native bridge
   // functions declared above.
   System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisSharedConnections).TypeHandle);
   // The called method is empty; the unit's effect is the initialization order above and the
   // P/Invoke declarations, which bind lazily on first call.
   InitializeDbAdoNet();
}


/// <summary>
/// NoInlining keeps this entry point callable as a separate method, which forces the static
/// constructor to run first.
/// </summary>
[System.Runtime.CompilerServices.MethodImplAttribute(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public static void InitializeDbAdoNet() {
}

#pragma warning disable 169
    /// <summary>
    /// Unit locals.
    /// </summary>
    private static class DbAdoNetHolder {
        /// <summary>
        /// <para>Reference to Delphi System.DRAROVEL_DbAdoNet type.</para>
        /// </summary>
        private static DRAROVEL_DbAdoNet db;
 }
#pragma warning restore 169

}
}
