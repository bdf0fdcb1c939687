/*
 * Exposes a native row handle as a byte-level column reader. Every typed fixed-width getter copies
 * the column's raw bytes into a caller buffer through the same native entry in the method table.
 * The dynamic-byte methods report a column's length and copy ranges of it. Each call passes the
 * stored handle and the column ordinal, and nonzero status codes go through CheckResult, which
 * hands them with the handle to the method table's error reporter. A nested factory builds
 * instances from a context, a handle and a method table, and keeps a shared instance of itself.
 */
using Borland.Delphi;
using System;
using Borland.Vcl;
using Borland.Data;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Data
{
  [TUnitName("Borland.Data.DBXDynalink")]
  public class TDBXDynalinkByteReader : TDBXByteReader
  {
    /// <summary>
    /// Native handle passed to every method-table call; it is stored as given and is neither
    /// validated nor closed by this class.
    /// </summary>
    internal IntPtr FByteReaderHandle;
    /// <summary>
    /// Table of native entry points supplied by the creator; it also provides the error reporter
    /// that CheckResult uses.
    /// </summary>
    internal TDBXMethodTable MethodTable;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal TDBXDynalinkByteReader(TDBXContext DBXContext, IntPtr ReaderHandle, TDBXMethodTable MethodTable) : base(DBXContext)
    {
       FByteReaderHandle = ReaderHandle;
       this.MethodTable = MethodTable;
    }

    /// <summary>
    /// Zero means success and returns silently; any other code goes to ReportDbxError with this
    /// reader's handle and an empty message, so whether an exception follows depends on that
    /// reporter.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void CheckResult(int pReturnValue)
    {
      if (pReturnValue != 0)
      {
        MethodTable.ReportDbxError(FDBXContext, pReturnValue, FByteReaderHandle, "");
      }
    }

    // *********** Gets On Fixed Bytes ********** //

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetAnsiString(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      // All ten fixed-byte getters make this identical call, so the override chosen does not
      // change the arguments. A null buffer is passed with capacity 0 instead of throwing here,
      // and Offset is where writing starts within Value.
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetWideString(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      // Same call and arguments as GetAnsiString; only the override slot differs.
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetInt16(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetInt32(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetInt64(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetDouble(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetBcd(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetTimeStamp(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetTime(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetDate(int Ordinal, [In] byte[] Value, int Offset, ref LongBool IsNull)
    {
      CheckResult(MethodTable.FDBXRow_GetFixedBytes(FByteReaderHandle, Ordinal, Value, (Value != null) ? Value.Length : 0, Offset, out IsNull));
    }

    // *********** Methods On Dynamic Bytes ********** //

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override void GetByteLength(int Ordinal, ref long Length, ref LongBool IsNull)
    {
      // Length and IsNull are overwritten by the native call through out parameters, so whatever
      // the caller passed in by ref is discarded.
      CheckResult(MethodTable.FDBXRow_GetByteLength(FByteReaderHandle, Ordinal, out Length, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public override long GetBytes(int Ordinal, long Offset, [In] byte[] Value, long ValueOffset, long Length, ref LongBool IsNull)
    {
      long Result;
      // Copies up to Length bytes from column position Offset into Value, starting at ValueOffset,
      // and passes Value.Length as the capacity (0 for null). Result receives the count reported
      // by the native call and is returned after CheckResult, so if the reporter returns instead
      // of throwing, that count still reaches the caller.
      CheckResult(MethodTable.FDBXRow_GetBytes(FByteReaderHandle, Ordinal, Offset, Value, (Value != null) ? Value.Length : 0, ValueOffset, Length, out Result, out IsNull));
      return Result;
    }

    // ********** TObject ********** //

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ByteReaderFactory : TDBXByteReader.DbxByteReaderMeta
    {
      /// <summary>
      /// Shared instance that other code can use to create readers without allocating a new
      /// factory.
      /// </summary>
      public static ByteReaderFactory SharedFactory = new ByteReaderFactory();

      [MethodImpl(MethodImplOptions.NoInlining)]
      public ByteReaderFactory()
      {
        // Ties this factory to TDBXDynalinkByteReader and sets the base reader metaclass prototype
        // as its parent.
        FInstanceTypeHandle = typeof(TDBXDynalinkByteReader).TypeHandle;
        FClassParent = TDBXByteReader.DbxByteReaderMeta.Prototype;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual object CreateByteReader(TDBXContext DBXContext, IntPtr ReaderHandle, TDBXMethodTable MethodTable)
      {
        // Returned as object, so callers cast it to the reader type they need.
        object Result = new TDBXDynalinkByteReader(DBXContext, ReaderHandle, MethodTable);
        return Result;
      }
    }
  }
}
