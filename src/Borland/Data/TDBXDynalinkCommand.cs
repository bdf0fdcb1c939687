namespace Borland.Data {
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using System.Runtime.InteropServices;

    /// <summary>
    /// Command that makes a driver command handle lazily from the connection handle and runs
    /// statements through the method table.
    /// </summary>
    [TUnitName ("Borland.Data.DBXDynalink")]
    public class TDBXDynalinkCommand : TDBXCommand {
        [ComVisible(false)]
        [CLSCompliant(false)]
        public class CommandFactory : TDBXCommand.CommandClass {
            public static CommandFactory Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public CommandFactory() {
                FInstanceTypeHandle = typeof(TDBXDynalinkCommand).TypeHandle;
                FClassParent = TDBXCommand.CommandClass.Instance;
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            static CommandFactory() {
                Instance = new CommandFactory();
                RuntimeHelpers.RunClassConstructor(typeof(TDBXDynalinkCommand).TypeHandle);
            }

            [MethodImpl(MethodImplOptions.NoInlining)]
            internal virtual object NewCommand(TDBXContext DBXContext, IntPtr ConnectionHandle, TDBXMethodTable MethodTable) {
                var Result = new TDBXDynalinkCommand(DBXContext, ConnectionHandle, MethodTable);
                return Result;
            }
        }
        internal IntPtr ConnectionHandle, CommandHandle;
        internal TDBXMethodTable MethodTable;

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CheckCommandResult(int DBXResult) {
            if (DBXResult != 0) {
                MethodTable.ReportDbxError(FDBXContext, DBXResult, CommandHandle, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal TDBXDynalinkCommand(TDBXContext DBXContext, IntPtr ConnectionHandle, TDBXMethodTable MethodTable) : base(DBXContext) {
            this.ConnectionHandle = ConnectionHandle;
            this.MethodTable = MethodTable;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetRowSetSize([In] long RowSetSize) {
            // The driver command handle has to exist before the size can be set on it.
            Open();
            CheckCommandResult(MethodTable.FDBXCommand_SetRowSetSize.Invoke(CommandHandle, RowSetSize));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void SetMaxBlobSize([In] long MaxBlobSize) {
            Open();
            CheckCommandResult(MethodTable.FDBXCommand_SetMaxBlobSize.Invoke(CommandHandle, MaxBlobSize));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override long GetRowsAffected() {
            long Result;
            CheckCommandResult(MethodTable.FDBXCommand_GetRowsAffected.Invoke(CommandHandle, out Result));
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TDBXRow CreateParameterRow() {
            TDBXRow Result;
            // Opens only when no handle exists yet, so repeated calls reuse the same driver
            // command.
            if (CommandHandle == IntPtr.Zero) {
                Open();
            }
            IntPtr RowInstance;
            CheckCommandResult(MethodTable.FDBXCommand_CreateParameterRow.Invoke(CommandHandle, out RowInstance));
            Result = new TDBXDynalinkRow(FDBXContext, MethodTable, RowInstance);
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TDBXReader DerivedExecuteQuery() {
            TDBXReader Result;
            IntPtr Cursor_Handle = IntPtr.Zero;
            TDBXDynalinkByteReader ByteReader;

            if (CommandHandle == IntPtr.Zero) {
                Open();
            }
            // With no parameters and no prepare, the text goes straight to the driver; otherwise
            // the prepared command is executed with its bound parameters.
            if ((FParameters == null || FParameters.Count == 0) && !IsPrepared) {
                CheckCommandResult(MethodTable.FDBXCommand_ExecuteImmediate.Invoke(CommandHandle, GetText(), out Cursor_Handle));
            }
            else {
                CheckCommandResult(MethodTable.FDBXCommand_Execute.Invoke(CommandHandle, out Cursor_Handle));
            }

            // A zero cursor means the statement returned no result set, such as an update, and the
            // caller gets null in place of a reader.
            if (Cursor_Handle == IntPtr.Zero) {
                Result = null;
            }
            else {
                ByteReader = new TDBXDynalinkByteReader(FDBXContext, Cursor_Handle, MethodTable);
                Result = new TDBXDynalinkReader(FDBXContext, Cursor_Handle, MethodTable, ByteReader);
            }

            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DerivedExecuteUpdate() {
            IntPtr Cursor_Handle;
            // Unlike DerivedExecuteQuery this does not open the command first, so CommandHandle
            // must already exist; any cursor the driver returns is not wrapped.
            if ((FParameters == null || FParameters.Count == 0) && !IsPrepared) {
                CheckCommandResult(MethodTable.FDBXCommand_ExecuteImmediate.Invoke(CommandHandle, GetText(), out Cursor_Handle));
            }
            else {
                CheckCommandResult(MethodTable.FDBXCommand_Execute.Invoke(CommandHandle, out Cursor_Handle));
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DerivedPrepare() {
            // Parameters.Count is read here, so Parameters must not be null when preparing.
            CheckCommandResult(MethodTable.FDBXCommand_Prepare.Invoke(CommandHandle, GetText(), Parameters.Count));
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DerivedOpen() {
            int ResultCode;
            // Errors are reported against ConnectionHandle, because CommandHandle is not valid
            // when creating it fails.
            ResultCode = MethodTable.FDBXConnection_CreateCommand.Invoke(ConnectionHandle, CommandType, out CommandHandle);
            if (ResultCode != 0) {
                MethodTable.ReportDbxError(FDBXContext, ResultCode, ConnectionHandle, "");
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DerivedClose() {
            // Closing twice, or before opening, does nothing; the handle is zeroed only after the
            // driver close succeeds.
            if (CommandHandle != IntPtr.Zero) {
                CheckCommandResult(MethodTable.FDBXBase_Close.Invoke(CommandHandle));
                CommandHandle = IntPtr.Zero;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose() {
            // Disposed_ guards against repeated calls, and Close runs before base.Dispose so the
            // native handle is released first.
            if (!Disposed_) {
                Close();
                base.Dispose();
                Disposed_ = true;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override TDBXReader DerivedGetNextReader() {
            int Status;
            TDBXReader Result = null;
            TDBXDynalinkByteReader ByteReader;
            IntPtr Handle;

            Status = MethodTable.FDBXCommand_GetNextReader.Invoke(CommandHandle, out Handle);
            // Statuses 10, 5 and 100 all mean that no further reader is available and give null;
            // any other nonzero status raises through CheckCommandResult before a reader is built.
            if (Status != 10 && Status != 5 && Status != 100) {
                CheckCommandResult(Status);
                if (Handle != IntPtr.Zero) {
                    ByteReader = new TDBXDynalinkByteReader(FDBXContext, Handle, MethodTable);
                    Result = new TDBXDynalinkReader(FDBXContext, Handle, MethodTable, ByteReader);
                }
            }
            return Result;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        static TDBXDynalinkCommand () {
            RuntimeHelpers.RunClassConstructor(typeof (Borland.Data.Units.DBXDynalink).TypeHandle);
        }
    }
}
