/*
 * Bundles a data reader, its table, an ordinal, an open flag, and current and previous values.
 */
namespace DataReaders
{
  using System;
  using System.Runtime.InteropServices;
  using System.Data;

  [StructLayout( LayoutKind.Auto )]
  internal struct DataReaderCache // record
  {
    public int Ordinal;
    public bool IsOpen;
    public Object Current;
    public Object Previous;
    public IDataReader Reader;
    public DataTable Table;
  }
}
