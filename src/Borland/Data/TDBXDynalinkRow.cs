/*
 * Binds a native row handle to the typed value accessors of the base row class, so each get or set
 * on a value object becomes one method-table call keyed by that value's ordinal. Most getters pass
 * the caller's ref variables as out parameters and report nonzero codes through
 * ReportDbxErrorWithoutName; GetBytes uses CheckResult instead. Setters route failures through
 * CheckValueException, which can build a message naming the value's data type. SetValueType pushes
 * a full parameter description to the row, and RowFactory creates rows from a context, a method
 * table and a handle.
 */
using Borland.Delphi;
using System;
using System.Drawing;
using Borland.Vcl;
using Borland.Data;
using System.Text;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Borland.Data
{
  [TUnitName("Borland.Data.DBXDynalink")]
  public class TDBXDynalinkRow : TDBXRowEx
  {
    /// <summary>
    /// Native row handle used by every call; this class neither opens nor closes it.
    /// </summary>
    internal IntPtr RowHandle;
    internal TDBXMethodTable MethodTable;

    /// <summary>
    /// Nonzero codes go to ReportDbxError with an empty message. Only GetBytes and SetValueType use
    /// this path.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void CheckResult(int pReturnValue)
    {
      if (pReturnValue != 0)
      {
        MethodTable.ReportDbxError(FDBXContext, pReturnValue, RowHandle, "");
      }
    }

    /// <summary>
    /// Setter-side check: zero is success, and any other code goes to RaiseSetError together with
    /// the value being written, so the report can name its type.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void CheckValueException(int pReturnValue, TDBXValue DbxValue)
    {
      if (pReturnValue != 0)
      {
        RaiseSetError(pReturnValue, DbxValue);
      }
    }

    /// <summary>
    /// Only code 3 gets a formatted message: a resource string is loaded, the value's data type
    /// name is substituted into it with WideFormat, and the result is reported with the same handle
    /// and code. Every other code is reported with an empty message, as in CheckResult.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void RaiseSetError(int pReturnValue, TDBXValue DbxValue)
    {
      if (pReturnValue == 3)
      {
        TDBXMethodTable LMethodTable = MethodTable;
        TDBXContext LDBXContext = FDBXContext;
        int LReturnValue = pReturnValue;
        IntPtr LRowHandle = RowHandle;
        string LMessage = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXDynalink), Strings.ResourceStrings.ResolveString(79276));
        object[] args1 = new object[1];
        // The type name is read from DbxValue.ValueType.DataType, so DbxValue must be non-null on
        // this path.
        args1[0] = TDBXValueTypeEx.DataTypeName(DbxValue.ValueType.DataType);
        LMethodTable.ReportDbxError(LDBXContext, LReturnValue, LRowHandle, Borland.Vcl.Units.SysUtils.WideFormat(LMessage, args1));
      }
      else
      {
        MethodTable.ReportDbxError(FDBXContext, pReturnValue, RowHandle, "");
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal TDBXDynalinkRow(TDBXContext DBXContext, TDBXMethodTable MethodTable, IntPtr RowHandle) : base(DBXContext)
    {
      this.RowHandle = RowHandle;
      this.MethodTable = MethodTable;
    }

    // *********** Gets *********** //

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetAnsiString(TDBXAnsiStringValue DbxValue, ref StringBuilder AnsiStringVar, ref LongBool IsNull)
    {
      // The caller supplies the StringBuilder and the native call fills it. No capacity argument
      // is passed, so sizing is up to the caller. Errors are reported without a name, unlike the
      // setters, which go through RaiseSetError.
      int LResult = MethodTable.FDBXRow_GetString(RowHandle, DbxValue.ValueType.Ordinal, AnsiStringVar, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetWideString(TDBXWideStringValue DbxValue, ref StringBuilder WideStringBuilder, ref LongBool IsNull)
    {
      int LResult = MethodTable.FDBXRow_GetWideString(RowHandle, DbxValue.ValueType.Ordinal, WideStringBuilder, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetBoolean(TDBXBooleanValue DbxValue, ref LongBool Value, ref LongBool IsNull)
    {
      // Value comes back as a LongBool through an out parameter; on the setter side, true is
      // written as -1.
      int LResult = MethodTable.FDBXRow_GetBoolean(RowHandle, DbxValue.ValueType.Ordinal, out Value, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetInt16(TDBXInt16Value DbxValue, ref short Value, ref LongBool IsNull)
    {
      int LResult = MethodTable.FDBXRow_GetInt16(RowHandle, DbxValue.ValueType.Ordinal, out Value, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetInt32(TDBXInt32Value DbxValue, ref int Value, ref LongBool IsNull)
    {
      int LResult = MethodTable.FDBXRow_GetInt32(RowHandle, DbxValue.ValueType.Ordinal, out Value, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetInt64(TDBXInt64Value DbxValue, ref long Value, ref LongBool IsNull)
    {
      int LResult = MethodTable.FDBXRow_GetInt64(RowHandle, DbxValue.ValueType.Ordinal, out Value, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetDouble(TDBXDoubleValue DbxValue, ref double Value, ref LongBool IsNull)
    {
      int LResult = MethodTable.FDBXRow_GetDouble(RowHandle, DbxValue.ValueType.Ordinal, out Value, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetBcd(TDBXBcdValue DbxValue, ref TBcd Value, ref LongBool IsNull)
    {
      // The whole TBcd is filled by the native call through an out parameter and replaces the
      // caller's value.
      int LResult = MethodTable.FDBXRow_GetBcd(RowHandle, DbxValue.ValueType.Ordinal, out Value, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetDate(TDBXDateValue DbxValue, ref int Value, ref LongBool IsNull)
    {
      // Date and time arrive as plain ints exactly as the native row supplies them; no conversion
      // happens here.
      int LResult = MethodTable.FDBXRow_GetDate(RowHandle, DbxValue.ValueType.Ordinal, out Value, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetTime(TDBXTimeValue DbxValue, ref int Value, ref LongBool IsNull)
    {
      int LResult = MethodTable.FDBXRow_GetTime(RowHandle, DbxValue.ValueType.Ordinal, out Value, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetTimeStamp(TDBXTimeStampValue DbxValue, ref TSQLTimeStamp Value, ref LongBool IsNull)
    {
      int LResult = MethodTable.FDBXRow_GetTimeStamp(RowHandle, DbxValue.ValueType.Ordinal, out Value, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetBytes(TDBXByteArrayValue DbxValue, long Offset, [In] byte[] Buffer, long BufferOffset, long Length, ref long ReturnLength, ref LongBool IsNull)
    {
      // Unlike the other getters, errors here go through CheckResult and so reach ReportDbxError
      // with an empty message. ReturnLength receives the count the native call reports, and a null
      // Buffer is passed with capacity 0.
      CheckResult(MethodTable.FDBXRow_GetBytes(RowHandle, DbxValue.ValueType.Ordinal, Offset, Buffer, (Buffer != null) ? Buffer.Length : 0, BufferOffset, Length, out ReturnLength, out IsNull));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetByteLength(TDBXByteArrayValue DbxValue, ref long ByteLength, ref LongBool IsNull)
    {
      // Same native call as GetLength below; both produce the column's byte length and null flag.
      int LResult = MethodTable.FDBXRow_GetByteLength(RowHandle, DbxValue.ValueType.Ordinal, out ByteLength, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    // *********** Sets *********** //

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetNull(TDBXValue DbxValue)
    {
      // All setters report failures through CheckValueException, so code 3 yields the
      // type-specific message for any of them.
      CheckValueException(MethodTable.FDBXWritableRow_SetNull(RowHandle, DbxValue.ValueType.Ordinal), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetString(TDBXAnsiStringValue DbxValue, [In] string Value)
    {
      // The length passed is Value.Length in UTF-16 characters, or 0 for null; for example, "abc"
      // passes 3.
      CheckValueException(MethodTable.FDBXWritableRow_SetString(RowHandle, DbxValue.ValueType.Ordinal, Value, (Value != null) ? Value.Length : 0), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetWideString(TDBXWideStringValue DbxValue, [In] string Value)
    {
      CheckValueException(MethodTable.FDBXWritableRow_SetWideString(RowHandle, DbxValue.ValueType.Ordinal, Value, (Value != null) ? Value.Length : 0), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetBoolean(TDBXBooleanValue DbxValue, bool Value)
    {
      // true is sent as LongBool -1 and false as 0, so SetBoolean(v, true) passes -1.
      CheckValueException(MethodTable.FDBXWritableRow_SetBoolean(RowHandle, DbxValue.ValueType.Ordinal, (LongBool)(Value ? -1 : 0)), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetInt16(TDBXInt16Value DbxValue, short Value)
    {
      CheckValueException(MethodTable.FDBXWritableRow_SetInt16(RowHandle, DbxValue.ValueType.Ordinal, Value), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetInt32(TDBXInt32Value DbxValue, int Value)
    {
      CheckValueException(MethodTable.FDBXWritableRow_SetInt32(RowHandle, DbxValue.ValueType.Ordinal, Value), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetInt64(TDBXInt64Value DbxValue, long Value)
    {
      CheckValueException(MethodTable.FDBXWritableRow_SetInt64(RowHandle, DbxValue.ValueType.Ordinal, Value), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetDouble(TDBXDoubleValue DbxValue, double Value)
    {
      CheckValueException(MethodTable.FDBXWritableRow_SetDouble(RowHandle, DbxValue.ValueType.Ordinal, Value), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetBCD(TDBXBcdValue DbxValue, ref TBcd Value)
    {
      // Value arrives by ref but is forwarded without ref, unlike SetTimestamp, which forwards its
      // TSQLTimeStamp by ref.
      CheckValueException(MethodTable.FDBXWritableRow_SetBcd(RowHandle, DbxValue.ValueType.Ordinal, Value), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetDate(TDBXDateValue DbxValue, int Value)
    {
      CheckValueException(MethodTable.FDBXWritableRow_SetDate(RowHandle, DbxValue.ValueType.Ordinal, Value), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetTime(TDBXTimeValue DbxValue, int Value)
    {
      CheckValueException(MethodTable.FDBXWritableRow_SetTime(RowHandle, DbxValue.ValueType.Ordinal, Value), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetTimestamp(TDBXTimeStampValue DbxValue, ref TSQLTimeStamp Value)
    {
      CheckValueException(MethodTable.FDBXWritableRow_SetTimeStamp(RowHandle, DbxValue.ValueType.Ordinal, ref Value), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetDynamicBytes(TDBXValue DbxValue, long Offset, [In] byte[] Buffer, long BufferOffset, long Count)
    {
      // Writes Count bytes from Buffer, starting at BufferOffset, into the column starting at
      // Offset. Buffer.Length is passed as the capacity, or 0 for null.
      CheckValueException(MethodTable.FDBXWritableRow_SetBytes(RowHandle, DbxValue.ValueType.Ordinal, Offset, Buffer, (Buffer != null) ? Buffer.Length : 0, BufferOffset, Count), DbxValue);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override string GetObjectTypeName(int Ordinal)
    {
      // The buffer is created with 128 characters, and the same number is passed to the native
      // call as its limit, so the two must stay equal.
      int LMaxStrLen = 128;
      int LResult;
      string Result = "";
      StringBuilder LStringBuilder = TDBXPlatform.CreateWideStringBuilder(LMaxStrLen);
      // If the reporter returns instead of throwing, the builder's contents are still converted
      // and returned. The finally block frees the builder on both the success and the exception
      // path.
      try
      {
        LResult = MethodTable.FDBXRow_GetObjectTypeName(RowHandle, Ordinal, LStringBuilder, LMaxStrLen);
        if (LResult != 0)
        {
          MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
        }
        Result = TDBXPlatform.ToWideString(LStringBuilder);
      }
      finally
      {
        TDBXPlatform.FreeAndNilWideStringBuilder(ref LStringBuilder);
      }
      return Result;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void SetValueType(TDBXValueType ValueType)
    {
      // Sends the value type's ordinal, name, child position, direction, data type, subtype, size,
      // precision and scale in one call. A failure is reported through CheckResult, not
      // CheckValueException.
      CheckResult(MethodTable.FDBXParameterRow_SetParameterType(RowHandle, ValueType.Ordinal, ValueType.Name, ValueType.ChildPosition, ValueType.ParameterDirection, ValueType.DataType, ValueType.SubType, ValueType.Size, ValueType.Precision, ValueType.Scale));
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void GetLength(TDBXValue DbxValue, ref long ByteLength, ref LongBool IsNull)
    {
      // Works for any value type, not only byte arrays, because it uses the same byte-length
      // native call as GetByteLength.
      int LResult = MethodTable.FDBXRow_GetByteLength(RowHandle, DbxValue.ValueType.Ordinal, out ByteLength, out IsNull);
      if (LResult != 0)
      {
        MethodTable.ReportDbxErrorWithoutName(FDBXContext, LResult, RowHandle);
      }
    }

    // ********** TObject ********** //

    [ComVisible(false)]
    [CLSCompliant(false)]
    public class RowFactory : TDBXRowEx.RowExClass
    {
      public static RowFactory SharedFactory = new RowFactory();

      [MethodImpl(MethodImplOptions.NoInlining)]
      public RowFactory()
      {
        // Ties this factory to TDBXDynalinkRow and sets the base row metaclass Instance80 as its
        // parent.
        FInstanceTypeHandle = typeof(TDBXDynalinkRow).TypeHandle;
        FClassParent = TDBXRowEx.RowExClass.Instance80;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual object CreateRow(TDBXContext DBXContext, TDBXMethodTable MethodTable, IntPtr RowHandle)
      {
        // Returned as object, so callers cast it to the row type they need.
        object Result = new TDBXDynalinkRow(DBXContext, MethodTable, RowHandle);
        return Result;
      }
    }
  }
}
