using System;
using System.Runtime.CompilerServices;
using System.Text;

namespace Borland.Data
{
  public partial class TDBXDynalinkReader
  {
    /// <summary>
    /// Wraps the driver's reader handle, which also serves as the handle of the current row. The
    /// columns are described by the driver once, here: one value type and one value per column,
    /// each reading from the shared row.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal TDBXDynalinkReader(TDBXContext DBXContext, IntPtr ReaderHandle, TDBXMethodTable MethodTable, TDBXByteReader ByteReader)
      : base(DBXContext, new TDBXDynalinkRow(DBXContext, MethodTable, ReaderHandle), ByteReader)
    {
      FReaderHandle = ReaderHandle;
      FMethodTable = MethodTable;
      int ColumnCount;
      CheckResult(FMethodTable.FDBXReader_GetColumnCount(FReaderHandle, out ColumnCount));
      TDBXValue[] Values = new TDBXValue[ColumnCount];
      StringBuilder Name = TDBXPlatform.CreateWideStringBuilder(256);
      try
      {
        for (int Ordinal = 0; Ordinal < ColumnCount; Ordinal++)
        {
          int ColumnType, ColumnSubType, Length, Precision, Scale, Flags;
          CheckResult(FMethodTable.FDBXReader_GetColumnMetadata(FReaderHandle, Ordinal, Name, out ColumnType, out ColumnSubType, out Length, out Precision, out Scale, out Flags));
          TDBXValueType ValueType = TDBXDriverHelp.CreateTDBXValueType(DBXContext);
          ValueType.Name = TDBXPlatform.ToWideString(Name);
          ValueType.DataType = ColumnType;
          ValueType.SubType = ColumnSubType;
          ValueType.Ordinal = Ordinal;
          ValueType.Size = Length;
          ValueType.Precision = Precision;
          ValueType.Scale = Scale;
          ValueType.ValueTypeFlags = Flags;
          Values[Ordinal] = TDBXValue.CreateValue(TDBXValue.ValueClass.ValueInstance, DBXContext, ValueType, FDbxRow, true);
        }
      }
      finally
      {
        TDBXPlatform.FreeAndNilWideStringBuilder(ref Name);
      }
      SetValues(Values);
    }
  }
}
