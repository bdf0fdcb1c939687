/*
 * Wraps a native reader handle so that the base reader can step through rows and close it.
 * DerivedClose releases the handle once and zeroes it; after that, DerivedNext treats the reader
 * as exhausted. DerivedNext maps native status codes to a boolean and reports only unexpected
 * codes through CheckResult. ReaderFactory builds instances that carry an attached byte reader.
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
  public partial class TDBXDynalinkReader : TDBXReader
  {
    protected internal IntPtr FReaderHandle;
    protected internal TDBXMethodTable FMethodTable;

    [MethodImpl(MethodImplOptions.NoInlining)]
    internal void CheckResult(int pReturnValue)
    {
      if (pReturnValue != 0)
      {
        FMethodTable.ReportDbxError(FDBXContext, pReturnValue, FReaderHandle, "");
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void DerivedClose()
    {
      // The zero check makes a second close a no-op. If the reporter returns instead of throwing,
      // the handle is still zeroed afterwards.
      if (FReaderHandle != IntPtr.Zero)
      {
        CheckResult(FMethodTable.FDBXBase_Close(FReaderHandle));
        FReaderHandle = IntPtr.Zero;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override bool DerivedNext()
    {
      int LReturnValue;
      if (FReaderHandle == IntPtr.Zero)
      {
        // A closed reader reuses code 100, so it takes the same no-error false path as the native
        // call would.
        LReturnValue = 100;
      }
      else
      {
        LReturnValue = FMethodTable.FDBXReader_Next(FReaderHandle);
      }
      bool LResult;
      if (LReturnValue == 0)
      {
        LResult = true;
      }
      else if ((LReturnValue == 100) || (LReturnValue == 10))
      {
        LResult = false;
      }
      else
      {
        LResult = false;
        CheckResult(LReturnValue);
      }
      return LResult;
    }

    // ********** TObject ********** //

    [CLSCompliant(false)]
    [ComVisible(false)]
    public class ReaderFactory : TDBXReader.ReaderMetaclass
    {
      public static ReaderFactory SharedFactory = new ReaderFactory();

      [MethodImpl(MethodImplOptions.NoInlining)]
      public ReaderFactory()
      {
        FInstanceTypeHandle = typeof(TDBXDynalinkReader).TypeHandle;
        FClassParent = TDBXReader.ReaderMetaclass.Instance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      internal virtual object CreateReader(TDBXContext DBXContext, IntPtr ReaderHandle, TDBXMethodTable MethodTable, TDBXByteReader ByteReader)
      {
        object Result = new TDBXDynalinkReader(DBXContext, ReaderHandle, MethodTable, ByteReader);
        return Result;
      }
    }
  }
}
