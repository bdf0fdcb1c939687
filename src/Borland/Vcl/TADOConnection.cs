using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.Windows.Forms;
using System.Resources;
using Borland.Delphi;
using Borland.Vcl;
namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.ADODB")]
    public class TADOConnection : TCustomConnection, ConnectionEventsVt
	{
		#region private fields
		internal TList CommandList;
		internal _Connection connectionHandle;
		internal int adviseCookie;
		internal string cachedConnectionString;
		internal string defaultDatabaseName;
		internal string openUserId;
		internal string openPassword;
		internal TConnectOption connectOptionValue;
		internal TIsolationLevel isolationLevelValue;
		internal int transactionDepth;
		internal bool keepConnectionValue;
		internal Borland.Vcl.TBeginTransCompleteEvent beginTransCompleteHandler;
		internal Borland.Vcl.TConnectErrorEvent connectCompleteHandler;
		internal Borland.Vcl.TConnectErrorEvent commitTransCompleteHandler;
		internal Borland.Vcl.TConnectErrorEvent rollbackTransCompleteHandler;
		internal Borland.Vcl.TDisconnectEvent disconnectHandler;
		internal Borland.Vcl.TInfoMessageEvent infoMessageHandler;
		internal Borland.Vcl.TWillConnectEvent willConnectHandler;
		internal Borland.Vcl.TExecuteCompleteEvent executeCompleteHandler;
		internal Borland.Vcl.TWillExecuteEvent willExecuteHandler;
		#endregion
		#region private methods
		/// <summary>
		/// Detaches every standalone command and every data set. Each loop depends on the
		/// Connection = null assignment removing that child from its list. If it did not, Count
		/// would never drop and the loop would not end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReleaseChildren()
		{
			// CommandList is null once Dispose has freed it.
			if (CommandList != null)
				while (CommandList.Count > 0) (CommandList[0] as TADOCommand).Connection = null;
			while (DataSetCount > 0) get_DataSets(0).Connection = null;
		}
		/// <summary>
		/// The provider is streamed only when it differs from a reference value. Which reference
		/// applies depends on whether the connection is open.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ProviderIsStored()
		{
			bool r = false;
			if (Connected) r = Borland.Delphi.Units.System.CompareStrings(Provider, Strings.ResourceStrings.ResolveString(638516)) != 0;
			else r = Borland.Delphi.Units.System.CompareStrings(Provider, Strings.ResourceStrings.ResolveString(638538)) != 0;
			return r;
		}
		/// <summary>
		/// Empty names are not streamed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool DefaultDatabaseIsStored()
		{
			return Borland.Delphi.Units.System.CompareStrings(defaultDatabaseName, "") != 0;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Borland.Vcl.TCustomADODataSet GetDataSetAt(int Index)
		{
			return (Borland.Vcl.TCustomADODataSet)(object)GetDataSet(Index);
		}
		/// <summary>
		/// Each member from xaCommitRetaining to xaAbortRetaining is included when its
		/// EventReasonValues flag is present in the driver's attributes. The bit set for it is 1
		/// &lt;&lt; its ordinal, and the ordinal check keeps bits within the first eight. A driver
		/// value of 0 gives the empty set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TXactAttributes ReadAttributes()
		{
			TXactAttributes r = new TXactAttributes();
			global::System.Int32 v = 0;
			v = ConnectionObject.Attributes;
			if (v != 0)
			{
				TXactAttribute i = TXactAttribute.xaCommitRetaining;
				do
				{
					if (((v & (global::System.Int32)(Borland.Vcl.Units.ADODB.EventReasonValues[(global::System.Int32)(i)])) != 0) && ((global::System.Byte)(i) < (global::System.Byte)((global::System.Byte)(8))))
						r = r | (TXactAttributes)(1 << (int)(i));
					i++;
				} while (i <= TXactAttribute.xaAbortRetaining);
			}
			return r;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Borland.Vcl.TADOCommand GetCommandAt(int Index)
		{
			return CommandList[(Index)] as Borland.Vcl.TADOCommand;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal global::System.Int32 GetCommandCount()
		{
			return CommandList.Count;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal global::System.Int32 ReadCommandTimeout()
		{
			return ConnectionObject.CommandTimeout;
		}
		/// <summary>
		/// While a connected component is being written to a stream, the string last assigned
		/// through the setter is written, not the one the open connection reports.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ReadConnectionString()
		{
			string r;
			if (((TComponentHelper.get_ComponentState(this) & TComponentState.csWriting) != 0) && Connected)
				r = cachedConnectionString;
			else
				r = ConnectionObject.ConnectionString;
			return r;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal global::System.Int32 ReadConnectionTimeout()
		{
			return ConnectionObject.ConnectionTimeout;
		}
		/// <summary>
		/// The driver value is mapped back to an enum by its index in DisconnectValues. The writer
		/// indexes the same table by ordinal, so enum order and table order must agree. The same
		/// holds for Mode, IsolationLevel and the event tables.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TCursorLocation ReadCursorLocation()
		{
			return (TCursorLocation)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.DisconnectValues, ConnectionObject.CursorLocation);
		}
		/// <summary>
		/// When connected, the live value is read. If the driver throws, the exception is discarded
		/// and null is returned. When closed, the stored name is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ReadDefaultDatabase()
		{
			string r = default(string);
			if (Connected)
				try
				{
					r = ConnectionObject.DefaultDatabase;
				}
				catch (global::System.Exception e)
				{
					object obj = e;
					Borland.Delphi.Units.System.ExceptionObject = obj;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			else
				r = defaultDatabaseName;
			return r;
		}
		/// <summary>
		/// If the cached member still maps to the driver value, it is kept. Otherwise the driver
		/// value is looked up and becomes the new cache. This keeps the member last set when
		/// another member shares its driver value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TIsolationLevel ReadIsolationLevel()
		{
			global::System.UInt32 s = 0;
			TIsolationLevel r = new TIsolationLevel();
			s = ConnectionObject.IsolationLevel;
			if (Borland.Vcl.Units.ADODB.ParamAttributeValues[(global::System.Int32)(isolationLevelValue)] == s)
				r = isolationLevelValue;
			else
			{
				r = (TIsolationLevel)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamAttributeValues, s);
				isolationLevelValue = r;
			}
			return r;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TConnectMode ReadMode()
		{
			return (TConnectMode)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.CommandTypeValues, ConnectionObject.Mode);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal Properties ReadProperties()
		{
			return ConnectionObject.Properties;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ReadProvider()
		{
			return ConnectionObject.Provider;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TObjectStates ReadState2()
		{
			return Borland.Vcl.Units.ADODB.ObjectStatesFromFlags(ConnectionObject.State);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal string ReadVersion()
		{
			return ConnectionObject.Version;
		}
		/// <summary>
		/// Reverse of ReadAttributes: the table values of the members present are added into one
		/// driver value. The empty set writes 0.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteAttributes([In]TXactAttributes Value)
		{
			TXactAttribute i = TXactAttribute.xaCommitRetaining;
			global::System.UInt32 s = 0;
			if (Value != 0)
			{
				i = TXactAttribute.xaCommitRetaining;
				do
				{
					if (((byte)i < (byte)((byte)(8))) && ((((byte)Value) & (1 << (global::System.Int32)(i))) != 0))
						s = unchecked(((s + Borland.Vcl.Units.ADODB.EventReasonValues[(global::System.Int32)(i)])));
					i++;
				} while (i <= TXactAttribute.xaAbortRetaining);
			}
			ConnectionObject.Attributes = unchecked((global::System.Int32)(s));
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteCommandTimeout([In]global::System.Int32 Value)
		{
			ConnectionObject.CommandTimeout = Value;
		}
		/// <summary>
		/// Nothing happens when the string is unchanged, so a design-time connection is not closed
		/// needlessly. The cache is updated together with the driver, so ReadConnectionString can
		/// return it while streaming.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteConnectionString([In]string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(ConnectionString, Value) != 0)
			{
				CheckInactive();
				ConnectionObject.ConnectionString = Value;
				cachedConnectionString = Value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteConnectionTimeout([In]global::System.Int32 Value)
		{
			if (ConnectionTimeout != Value)
			{
				CheckInactive();
				ConnectionObject.ConnectionTimeout = Value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteCursorLocation([In]TCursorLocation Value)
		{
			ConnectionObject.CursorLocation = Borland.Vcl.Units.ADODB.DisconnectValues[(global::System.Int32)(Value)];
		}
		/// <summary>
		/// The name is always kept for DoConnect, but reaches the driver now only when connected.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteDefaultDatabase([In]string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(DefaultDatabase, Value) != 0)
			{
				defaultDatabaseName = Value;
				if (Connected)
					ConnectionObject.DefaultDatabase = Value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteIsolationLevel([In]TIsolationLevel Value)
		{
			ConnectionObject.IsolationLevel = Borland.Vcl.Units.ADODB.ParamAttributeValues[(global::System.Int32)(Value)];
			isolationLevelValue = Value;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteMode([In]TConnectMode Value)
		{
			if (Mode != Value)
			{
				CheckInactive();
				ConnectionObject.Mode = Borland.Vcl.Units.ADODB.CommandTypeValues[(global::System.Int32)(Value)];
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteProvider([In]string Value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(Provider, Value) != 0)
			{
				CheckInactive();
				ConnectionObject.Provider = Value;
			}
		}
		/// <summary>
		/// Held here and applied only at the next DoConnect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteConnectOptions([In]TConnectOption Value)
		{
			if (ConnectOptions != Value)
			{
				CheckInactive();
				connectOptionValue = Value;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool ReadInTransaction()
		{
			return transactionDepth > 0;
		}
		/// <summary>
		/// Swaps the underlying connection object. Unadvise has to come before the swap because
		/// ConnectionPoint() reads ConnectionObject. After the swap the same call reaches the new
		/// object, where this instance subscribes again and the cookie is replaced. A null value is
		/// ignored.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteConnectionObject([In]_Connection Value)
		{
			// At design time an open connection is closed first; at run time CheckInactive does
			// nothing here.
			CheckInactive();
			if (Value != null)
			{
				ConnectionPoint().Unadvise(adviseCookie);
				connectionHandle = Value;
				ConnectionPoint().Advise(this, out adviseCookie);
			}
		}
		/// <summary>
		/// Turning the flag off can close an idle connection at once through CheckDisconnect.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WriteKeepConnection([In]bool Value)
		{
			if (keepConnectionValue != Value)
			{
				keepConnectionValue = Value;
				CheckDisconnect();
			}
		}
		#endregion
		#region protected methods
		/// <summary>
		/// Looks up the events connection point on the current ConnectionObject on every call, so
		/// it always belongs to whichever object is installed at that moment.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal IConnectionPoint ConnectionPoint()
		{
			IConnectionPoint r;
			System.Guid eventsId = new System.Guid(Strings.ResourceStrings.ResolveString(638556));
			IConnectionPointContainer container;
			container = (IConnectionPointContainer)(object)ConnectionObject;
			container.FindConnectionPoint(eventsId, out r);
			return r;
		}
        /// <summary>
        /// This is the status round trip shared by all driver events. The raw status becomes its
        /// index in SchemaValues, the handler may change it, and the table value at the new index
        /// is written back. With no handler, adStatus is left untouched.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void InfoMessage([In]Error pError, [TOleEnum]ref uint adStatus, [In]_Connection pConnection)
        {
            if (infoMessageHandler != null)
            {
                TEventStatus status = new TEventStatus();
                status = (TEventStatus)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus);
                infoMessageHandler(this, pError, ref status);
                adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(global::System.Int32)(status)];
            }
        }

        void ConnectionEventsVt.InfoMessage(Error pError, ref uint adStatus, _Connection pConnection)
        {
            this.InfoMessage(pError, ref adStatus, pConnection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void BeginTransComplete(int TransactionLevel, [In]Error pError, [TOleEnum]ref uint adStatus, [In]_Connection pConnection)
        {
            if (beginTransCompleteHandler != null)
            {
                TEventStatus status = new TEventStatus();
                status = (TEventStatus)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus);
                beginTransCompleteHandler(this, (TransactionLevel), pError, ref status);
                adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(global::System.Int32)(status)];
            }
        }

        void ConnectionEventsVt.BeginTransComplete(int TransactionLevel, Error pError, ref uint adStatus, _Connection pConnection)
        {
            this.BeginTransComplete(TransactionLevel, pError, ref adStatus, pConnection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void CommitTransComplete([In]Error pError, [TOleEnum]ref uint adStatus, [In]_Connection pConnection)
        {
            if (commitTransCompleteHandler != null)
            {
                TEventStatus status = new TEventStatus();
                status = (TEventStatus)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus);
                commitTransCompleteHandler(this, pError, ref status);
                adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(global::System.Int32)(status)];
            }
        }

        void ConnectionEventsVt.CommitTransComplete(Error pError, ref uint adStatus, _Connection pConnection)
        {
            this.CommitTransComplete(pError, ref adStatus, pConnection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void RollbackTransComplete([In]Error pError, [TOleEnum]ref uint adStatus, [In]_Connection pConnection)
        {
            if (rollbackTransCompleteHandler != null)
            {
                TEventStatus status = new TEventStatus();
                status = (TEventStatus)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus);
                rollbackTransCompleteHandler(this, pError, ref status);
                adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(global::System.Int32)(status)];
            }
        }

        void ConnectionEventsVt.RollbackTransComplete(Error pError, ref uint adStatus, _Connection pConnection)
        {
            this.RollbackTransComplete(pError, ref adStatus, pConnection);
        }

        /// <summary>
        /// The driver's cursor type, lock type, options and status are mapped to enum indexes,
        /// offered to the handler, and mapped back. Options is rebuilt from the handler's command
        /// type and execute options, so it is rewritten even when the handler changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void WillExecute(ref string Source, [TOleEnum]ref uint CursorType, [TOleEnum]ref uint LockType, ref int Options, [TOleEnum]ref uint adStatus, [In]_Command pCommand, [In]_Recordset pRecordset, [In]_Connection pConnection)
        {
            if (willExecuteHandler != null)
            {
                TCursorType cursorType = new TCursorType();
                TADOLockType lockType = new TADOLockType();
                TEventStatus status = new TEventStatus();
                TExecuteOptions executeOptions = new TExecuteOptions();
                TCommandType commandType = new TCommandType();
                cursorType = (TCursorType)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.CursorLocationValues, CursorType);
                lockType = (TADOLockType)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamAttributesValues, LockType);
                commandType = CommandTypeFromOptions(ref Options);
                executeOptions = Borland.Vcl.Units.ADODB.ExecuteOptionsFromValue(Options);
                status = (TEventStatus)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus);
                willExecuteHandler(this, ref Source, ref cursorType, ref lockType, ref commandType, ref executeOptions, ref status, pCommand, pRecordset);
                CursorType = Borland.Vcl.Units.ADODB.CursorLocationValues[(global::System.Int32)(cursorType)];
                LockType = Borland.Vcl.Units.ADODB.ParamAttributesValues[(global::System.Int32)(lockType)];
                // Built from the command type's table value plus the execute option bits, not from
                // the incoming Options.
                Options = (int)Borland.Vcl.Units.ADODB.ConnectFlagValues[(global::System.Int32)(commandType)] + Borland.Vcl.Units.ADODB.ExecuteOptionsToValue(executeOptions);
                adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(global::System.Int32)(status)];
            }
        }

        void ConnectionEventsVt.WillExecute(ref string Source, ref uint CursorType, ref uint LockType, ref int Options, ref uint adStatus, _Command pCommand, _Recordset pRecordset, _Connection pConnection)
        {
            this.WillExecute(ref Source, ref CursorType, ref LockType, ref Options, ref adStatus, pCommand, pRecordset, pConnection);
        }

        /// <summary>
        /// The async-open notification runs whether or not an OnExecuteComplete handler is set. It
        /// reads the error and recordset from eventState, the same values the handler received.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ExecuteComplete(int RecordsAffected, [In]Error pError, [TOleEnum]ref uint adStatus, [In]_Command pCommand, [In]_Recordset pRecordset, [In]_Connection pConnection)
        {
            global::DatabaseState eventState = default(global::DatabaseState);
            eventState.Recordset = pRecordset;
            eventState.LastError = pError;
            if (executeCompleteHandler != null)
            {
                TEventStatus status = new TEventStatus();
                status = (TEventStatus)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus);
                executeCompleteHandler(this, (RecordsAffected), eventState.LastError, ref status, pCommand, eventState.Recordset);
                adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(global::System.Int32)(status)];
            }
            NotifyAsyncOpenComplete(this, ref eventState);
        }

        void ConnectionEventsVt.ExecuteComplete(int RecordsAffected, Error pError, ref uint adStatus, _Command pCommand, _Recordset pRecordset, _Connection pConnection)
        {
            this.ExecuteComplete(RecordsAffected, pError, ref adStatus, pCommand, pRecordset, pConnection);
        }

        /// <summary>
        /// Order matters. OnWillConnect may rewrite the connection string, user, password, options
        /// and status. Then the login dialog runs, if enabled. Then OnLogin runs and sees the
        /// values as they stand after the dialog.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void WillConnect(ref string ConnectionString, ref string UserID, ref string Password, ref int Options, [TOleEnum]ref uint adStatus, [In]_Connection pConnection)
        {
            string loginUserName; string loginPassword = default(string);
            if (willConnectHandler != null)
            {
                TEventStatus status = new TEventStatus();
                TConnectOption connectOption = new TConnectOption();
                status = (TEventStatus)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus);
                connectOption = (TConnectOption)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ErrorCodeValues, (uint)Options);
                willConnectHandler(this, ref ConnectionString, ref UserID, ref Password, ref connectOption, ref status);
                adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(global::System.Int32)(status)];
                Options = unchecked((global::System.Int32)(Borland.Vcl.Units.ADODB.ErrorCodeValues[(global::System.Int32)(connectOption)]));
            }
            if (LoginPrompt)
            {
                // A user name passed in wins. Otherwise one is taken from the connection string,
                // which gives null or an empty name when none is found.
                if (Borland.Delphi.Units.System.CompareStrings(UserID, "") != 0)
                    loginUserName = UserID;
                else
                    loginUserName = GetUserIdFromConnectionString(ConnectionString);
                // Without a registered dialog procedure no prompt is shown, and the credentials
                // pass through unchanged.
                if (Borland.Vcl.Units.Db.LoginDialogExProc != null)
                {
                    // Only an accepted dialog replaces UserID and Password. A cancelled one sets
                    // adStatus to 4 and leaves them as they were, and OnLogin still runs.
                    if (Borland.Vcl.Units.Db.LoginDialogExProc(TComponentHelper.get_Name(this), ref loginUserName, ref loginPassword, false))
                    {
                        UserID = loginUserName; Password = loginPassword;
                    }
                    else
                        adStatus = 4;
                }
            }
            if (get_OnLogin() != null)
                get_OnLogin()(this, UserID, Password);
        }

        void ConnectionEventsVt.WillConnect(ref string ConnectionString, ref string UserID, ref string Password, ref int Options, ref uint adStatus, _Connection pConnection)
        {
            this.WillConnect(ref ConnectionString, ref UserID, ref Password, ref Options, ref adStatus, pConnection);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void ConnectComplete([In]Error pError, [TOleEnum]ref uint adStatus, [In]_Connection pConnection)
        {
            if (connectCompleteHandler != null)
            {
                TEventStatus status = new TEventStatus();
                status = (TEventStatus)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus);
                connectCompleteHandler(this, pError, ref status);
                adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(global::System.Int32)(status)];
            }
        }

        void ConnectionEventsVt.ConnectComplete(Error pError, ref uint adStatus, _Connection pConnection)
        {
            this.ConnectComplete(pError, ref adStatus, pConnection);
        }

        /// <summary>
        /// The handler may change the status written back to the driver. Afterwards, any data set
        /// whose recordset the driver already reports as closed is closed as well, so its state
        /// follows the connection.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void Disconnect([TOleEnum]ref uint adStatus, [In]_Connection pConnection)
        {
            Borland.Vcl.TCustomADODataSet dataSet;
            global::System.Int32 i, last;
            if (disconnectHandler != null)
            {
                TEventStatus status = new TEventStatus();
                status = (TEventStatus)(byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus);
                disconnectHandler(this, ref status);
                adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(global::System.Int32)(status)];
            }
            for (i = 0, last = DataSetCount - 1; i <= last; i++)
            {
                dataSet = get_DataSets(i);
                if ((global::System.Int32)(dataSet.RecordsetState & TObjectStates.stClosed) != 0)
                    dataSet.Close();
            };
        }

        void ConnectionEventsVt.Disconnect(ref uint adStatus, _Connection pConnection)
        {
            this.Disconnect(ref adStatus, pConnection);
        }

        /// <summary>
        /// Opens on demand for calls that need a live connection. The wait matters when the open
        /// returns before the connection is established.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new void CheckActive()
        {
            if (!Connected)
            {
                Open();
                WaitForConnectComplete();
            }
        }

        /// <summary>
        /// Closes an idle connection only when all of these hold: connected, KeepConnection off, no
        /// transaction, not loading from a stream, and every data set inactive. The loop stops at
        /// the first active data set.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void CheckDisconnect()
        {
            global::System.Int32 i, last;
            if ((Connected && !KeepConnection) && !InTransaction && ((TComponentHelper.get_ComponentState(this) & TComponentState.csLoading) == 0))
            {
                bool hasActiveDataSet = false;
                for (i = 0, last = DataSetCount - 1; i <= last; i++)
                    if (get_DataSets(i).State != TDataSetState.dsInactive)
                    {
                        hasActiveDataSet = true;
                        break;
                    }
                if (!hasActiveDataSet)
                    Close();
            }
        }

        /// <summary>
        /// Used by setters of values that need a closed connection. It closes only at design time;
        /// at run time the new value is handed to the open driver object as is.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal new void CheckInactive()
        {
            if (Connected && ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) != 0))
                Close();
        }

        /// <summary>
        /// Credentials come from openUserId and openPassword, which only Open(UserID, Password)
        /// fills and then clears again. The default database is applied after opening, because
        /// WriteDefaultDatabase only pushes it to a connected object. An empty name leaves the
        /// driver's own default.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DoConnect()
        {
            ConnectionObject.Open(ConnectionObject.ConnectionString, openUserId, openPassword, unchecked((global::System.Int32)(Borland.Vcl.Units.ADODB.ErrorCodeValues[(global::System.Int32)(connectOptionValue)])));
			if (Borland.Delphi.Units.System.CompareStrings(defaultDatabaseName, "") != 0)
				ConnectionObject.DefaultDatabase = defaultDatabaseName;
        }

        /// <summary>
        /// Every open transaction level is rolled back before closing. Each RollbackTrans lowers
        /// transactionDepth by one, so the loop ends when the depth reaches 0.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void DoDisconnect()
        {
            if (ConnectionObject != null)
            {
				while (InTransaction) RollbackTrans();
                ConnectionObject.Close();
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool GetConnected()
        {
			// Reading Connected first waits out a pending connect, so the answer reflects the
			// finished attempt rather than an in-between state.
			WaitForConnectComplete();
            bool r;
            // Only bit 1 of State counts. A null connection object reads as not connected.
            if ((ConnectionObject == null) || ((1 & ConnectionObject.State) == 0))
                r = false;
            else
                r = true;
            return r;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Errors GetErrors()
        {
            Errors r;
            r = ConnectionObject.Errors;
            return r;
        }

        /// <summary>
        /// An exception while loading is reported through NotifyHandleException and not rethrown,
        /// so loading of the owner continues.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Loaded()
        {
            try
            {
                base.Loaded();
            }
            catch (Exception e)
            {
                object obj = e;
                Borland.Delphi.Units.System.ExceptionObject = obj;
                Borland.Vcl.Units.ADODB.NotifyHandleException(this);
                Borland.Delphi.Units.System.ExceptionObject = null;
            }
        }

        /// <summary>
        /// Commands owned by a data set are not listed. Only standalone commands go into
        /// CommandList, which CommandCount and the Commands indexer expose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void RegisterClient(object Client, [DefaultParameterValue(null)]TConnectChangeEvent Event)
        {
            base.RegisterClient(Client, Event);
            if ((Client is TADOCommand) && !(TComponentHelper.get_Owner(Client as TADOCommand) is TCustomADODataSet))
                CommandList.Add(Client);
        }

        /// <summary>
        /// Same test as RegisterClient, so removals match the additions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void UnRegisterClient(object Client)
        {
            base.UnRegisterClient(Client);
            if ((Client is TADOCommand) && !(TComponentHelper.get_Owner(Client as TADOCommand) is TCustomADODataSet))
                CommandList.Remove(Client);
        }

        /// <summary>
        /// Blocks until the driver's State is no longer 2, pumping messages meanwhile so the window
        /// stays responsive. Event handlers and other code may run inside this loop, and there is
        /// no timeout here.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal virtual void WaitForConnectComplete()
        {
            if (ConnectionObject != null)
                while (ConnectionObject.State == 2)
                    Borland.Vcl.Units.Db.DBApplication.ProcessMessages();
        }
		#endregion

		#region public methods
		/// <summary>
		/// Creates the driver connection object and subscribes to its events before any property is
		/// set, so events raised by later setup reach this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TADOConnection(System.ComponentModel.Component AOwner) : base(AOwner)
		{
			_Connection connection;
			connection = (_Connection)Borland.Vcl.Units.ADODB.CreateRecordsetObject(new System.Guid(Strings.ResourceStrings.ResolveString(638636)));
			connectionHandle = connection;
			ConnectionPoint().Advise(this, out adviseCookie);
			CommandList = new TList();
			LoginPrompt = true;
			// Only cached here; the driver's isolation level is not written, so ReadIsolationLevel
			// replaces this unless both map to the same driver value.
			isolationLevelValue = TIsolationLevel.ilCursorStability;
			// Goes through the property, so the value is written to the driver object rather than
			// kept here.
			CursorLocation = TCursorLocation.clUseClient;
			keepConnectionValue = true;
		}
		/// <summary>
		/// Runs once, since Disposed_ makes repeated calls do nothing. The connection is closed
		/// before children are detached, and the command list is freed and left null. The event
		/// subscription is dropped while connectionHandle still points at the object it was made
		/// on.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				Destroying();
				Close();
				ReleaseChildren();
				object commands = CommandList;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref commands);
				CommandList = commands as TList;
				// A cookie of 0 is treated as having no subscription, so Unadvise is skipped.
				if (adviseCookie > 0)
					ConnectionPoint().Unadvise(adviseCookie);
				adviseCookie = 0;
				connectionHandle = null;
				base.Dispose();
				Disposed_ = true;
			}
		}
        /// <summary>
        /// transactionDepth takes the nesting level the driver returns rather than being
        /// incremented, so it follows the driver's count after nested calls.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new int BeginTrans()
        {
            int r;
            r = ConnectionObject.BeginTrans();
            transactionDepth = r;
            return r;
        }
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Cancel()
        {
            ConnectionObject.Cancel();
        }
        /// <summary>
        /// The depth never goes below 0. Once no transaction remains, CheckDisconnect may close the
        /// connection if KeepConnection is false and no data set is active.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new void CommitTrans()
        {
            ConnectionObject.CommitTrans();
            if (transactionDepth > 0)
                transactionDepth--;
            CheckDisconnect();
        }
        /// <summary>
        /// Opens the connection first if needed. The affected-row count comes back from the driver
        /// as a variant and is converted to int.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void Execute([In]string CommandText, ref int RecordsAffected, [In][DefaultParameterValue(TExecuteOptions.eoExecuteNoRecords)]TExecuteOptions ExecuteOptions)
        {
            object recordsAffectedValue;
            CheckActive();
            ConnectionObject.Execute(CommandText, out recordsAffectedValue, unchecked((1 + Borland.Vcl.Units.ADODB.ExecuteOptionsToValue(ExecuteOptions))));
            RecordsAffected = OleVariantHelper.op_Implicit(recordsAffectedValue);
        }
        /// <summary>
        /// Options are the command type's table value plus the execute option bits. The
        /// affected-row count is discarded.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public _Recordset Execute([In]string CommandText, [In][DefaultParameterValue(TCommandType.cmdText)]TCommandType CommandType, [In][DefaultParameterValue((TExecuteOptions)0)]TExecuteOptions ExecuteOptions)
        {
            _Recordset recordset;
            object recordsAffectedValue;
            CheckActive();
            recordset = ConnectionObject.Execute(CommandText, out recordsAffectedValue, (int)Borland.Vcl.Units.ADODB.ConnectFlagValues[(global::System.Int32)(CommandType)] + Borland.Vcl.Units.ADODB.ExecuteOptionsToValue(ExecuteOptions));
            return recordset;
        }
        /// <summary>
        /// Appends to List without clearing it, unlike GetTableNames and GetFieldNames. The
        /// temporary data set is freed even when reading fails.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetProcedureNames(TStrings List)
        {
            TADODataSet dataSet;
            TField nameField;
            CheckActive();
            {
                dataSet = new TADODataSet(null);
                try
                {
                    OpenSchema(TSchemaInfo.siProcedures, Borland.Vcl.Units.ADODB.EmptyParam, Borland.Vcl.Units.ADODB.EmptyParam, dataSet);
                    {
                        nameField = dataSet.FieldByName(Strings.ResourceStrings.ResolveString(638716));
                        while (!dataSet.Eof)
                        {
                            List.Add(nameField.AsString);
                            dataSet.Next();
                        };
                    };
                }
                finally
                {
                    dataSet.Free();
                }
            };
        }
        /// <summary>
        /// The three restrictions leave the first two open with null and filter on TableName in the
        /// third. List is cleared first, and EndUpdate in finally balances BeginUpdate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetFieldNames([In]string TableName, TStrings List)
        {
            _Recordset recordset;
            CheckActive();
            recordset = ConnectionObject.OpenSchema(4, Borland.Vcl.Units.Variants.VarArrayOf(new object[3] { Borland.Vcl.Units.Variants.Null(), Borland.Vcl.Units.Variants.Null(), TableName }), Borland.Vcl.Units.ADODB.EmptyParam);
            List.BeginUpdate();
            try
            {
                List.Clear();
                while (recordset.EOF == 0)
                {
                    List.Add(Borland.Vcl.Units.ADODB.StringFromOleVariant(recordset.Fields[OleVariantHelper.op_Implicit(Strings.ResourceStrings.ResolveString(638748))].Value));
                    recordset.MoveNext();
                };
            }
            finally
            {
                List.EndUpdate();
            }
        }
        /// <summary>
        /// Keeps rows of two table types, plus a third only when SystemTables is true; other rows
        /// are skipped.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void GetTableNames(TStrings List, [DefaultParameterValue(false)]bool SystemTables)
        {
            TADODataSet dataSet;
            TField typeField, nameField;
            CheckActive();
            {
                dataSet = new TADODataSet(null);
                try
                {
                    OpenSchema(TSchemaInfo.siTables, Borland.Vcl.Units.ADODB.EmptyParam, Borland.Vcl.Units.ADODB.EmptyParam, dataSet);
                    {
                        typeField = dataSet.FieldByName(Strings.ResourceStrings.ResolveString(638774));
                        nameField = dataSet.FieldByName(Strings.ResourceStrings.ResolveString(638798));
                        List.BeginUpdate();
                        try
                        {
                            List.Clear();
                            while (!dataSet.Eof)
                            {
                                string tableType = typeField.AsString;
                                if (Borland.Delphi.Units.System.CompareStrings(tableType, Strings.ResourceStrings.ResolveString(638822)) == 0 || Borland.Delphi.Units.System.CompareStrings(tableType, Strings.ResourceStrings.ResolveString(638836)) == 0 || SystemTables && Borland.Delphi.Units.System.CompareStrings(tableType, Strings.ResourceStrings.ResolveString(638848)) == 0)
                                    List.Add(nameField.AsString);
                                dataSet.Next();
                            };
                        }
                        finally
                        {
                            List.EndUpdate();
                        }
                    };
                }
                finally
                {
                    dataSet.Free();
                }
            };
        }
        /// <summary>
        /// The credentials live in fields only for the duration of SetConnected. The finally block
        /// clears them even when connecting fails, so a later plain open does not reuse them.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new void Open([In]string UserID, [In]string Password)
        {
            openUserId = UserID;
            openPassword = Password;
            try
            {
                SetConnected(true);
            }
            finally
            {
                openUserId = "";
                openPassword = "";
            }
        }
        /// <summary>
        /// siProviderSpecific is sent as uint.MaxValue. Every other member is sent as its ordinal,
        /// so the TSchemaInfo order must match the driver's schema numbering.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public void OpenSchema([In]TSchemaInfo Schema, [In][OleVariant]object Restrictions, [In][OleVariant]object SchemaID, TADODataSet DataSet)
        {
            uint schemaValue;
            CheckActive();
            if (Schema == TSchemaInfo.siProviderSpecific)
                schemaValue = uint.MaxValue;
            else
                schemaValue = (byte)Schema;
            DataSet.Recordset = ConnectionObject.OpenSchema(schemaValue, Restrictions, SchemaID);
        }
        /// <summary>
        /// Same depth rule as CommitTrans. DoDisconnect calls this repeatedly until InTransaction
        /// is false.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public new void RollbackTrans()
        {
            ConnectionObject.RollbackTrans();
            if (transactionDepth > 0)
                transactionDepth--;
            CheckDisconnect();
        }
		#endregion

		#region public properties
		[Browsable(false)]
public _Connection ConnectionObject
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return connectionHandle;
}
[MethodImpl(MethodImplOptions.NoInlining)]
[param: In]
		set
{
WriteConnectionObject(value);
}
}
		[Browsable(false)]
public global::System.Int32 CommandCount
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return GetCommandCount();
}
}
		[IndexerName("Commands")]
[Browsable(false)]
public Borland.Vcl.TADOCommand this[global::System.Int32 Index]
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return GetCommandAt(Index);
}
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[SpecialName]
public Borland.Vcl.TCustomADODataSet get_DataSets(global::System.Int32 Index)
{
return GetDataSetAt(Index);
}
[Browsable(false)]
public Errors Errors
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return GetErrors();
}
}
[Browsable(false)]
public bool InTransaction
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadInTransaction();
}
}
		[Browsable(false)]
public Properties Properties
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadProperties();
}
}
[Browsable(false)]
public Borland.Vcl.TObjectStates State
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadState2();
}
}
[Browsable(false)]
public string Version
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadVersion();
}
}
[Browsable(true)]
[DefaultValue((short)0)]
public TXactAttributes Attributes
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadAttributes();
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteAttributes(value);
}
}
		[Browsable(true)]
[DefaultValue(30)]
public global::System.Int32 CommandTimeout
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadCommandTimeout();
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteCommandTimeout(value);
}
}
		[Browsable(true)]
[DefaultValue((short)0)]
public bool Connected
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return base.Connected;
}
[MethodImpl(MethodImplOptions.NoInlining)]
		set
{
base.Connected = value;
}
}
		[Browsable(true)]
public string ConnectionString
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadConnectionString();
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteConnectionString(value);
}
}
[Browsable(true)]
[DefaultValue(15)]
public global::System.Int32 ConnectionTimeout
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadConnectionTimeout();
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteConnectionTimeout(value);
}
}
		[Browsable(true)]
[DefaultValue((short)0)]
public Borland.Vcl.TConnectOption ConnectOptions
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return connectOptionValue;
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteConnectOptions(value);
}
}
		[Browsable(true)]
[DefaultValue((short)1)]
public TCursorLocation CursorLocation
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadCursorLocation();
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteCursorLocation(value);
}
}
		[Browsable(true)]
public string DefaultDatabase
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadDefaultDatabase();
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteDefaultDatabase(value);
}
}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_DefaultDatabase()
{
return DefaultDatabaseIsStored();
}
[Browsable(true)]
[DefaultValue((short)4)]
public Borland.Vcl.TIsolationLevel IsolationLevel
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadIsolationLevel();
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteIsolationLevel(value);
}
}
		[Browsable(true)]
[DefaultValue((short)(-1))]
public bool KeepConnection
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return keepConnectionValue;
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteKeepConnection(value);
}
}
		[Browsable(true)]
[DefaultValue((short)(-1))]
public bool LoginPrompt
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return base.LoginPrompt;
}
[MethodImpl(MethodImplOptions.NoInlining)]
		set
{
base.LoginPrompt = value;
}
}
		[Browsable(true)]
[DefaultValue((short)0)]
public TConnectMode Mode
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadMode();
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteMode(value);
}
}
		[Browsable(true)]
public string Provider
{
[MethodImpl(MethodImplOptions.NoInlining)]
		get
{
return ReadProvider();
}
[MethodImpl(MethodImplOptions.NoInlining)]
		[param: In]
set
{
WriteProvider(value);
}
}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool stored_Provider()
{
return ProviderIsStored();
}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new Borland.Vcl.TNotifyEvent get_AfterConnect()
{
return base.get_AfterConnect();
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new void set_AfterConnect(Borland.Vcl.TNotifyEvent Value)
{
base.set_AfterConnect(Value);
}
public new event TNotifyEvent AfterConnect { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { base.AfterConnect += value; } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { base.AfterConnect -= value; } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new Borland.Vcl.TNotifyEvent get_BeforeConnect()
{
return base.get_BeforeConnect();
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new void set_BeforeConnect(Borland.Vcl.TNotifyEvent Value)
{
base.set_BeforeConnect(Value);
}
public new event TNotifyEvent BeforeConnect { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { base.BeforeConnect += value; } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { base.BeforeConnect -= value; } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new Borland.Vcl.TNotifyEvent get_AfterDisconnect()
{
return base.get_AfterDisconnect();
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new void set_AfterDisconnect(Borland.Vcl.TNotifyEvent Value)
{
base.set_AfterDisconnect(Value);
}
public new event TNotifyEvent AfterDisconnect { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { base.AfterDisconnect += value; } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { base.AfterDisconnect -= value; } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new Borland.Vcl.TNotifyEvent get_BeforeDisconnect()
{
return base.get_BeforeDisconnect();
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new void set_BeforeDisconnect(Borland.Vcl.TNotifyEvent Value)
{
base.set_BeforeDisconnect(Value);
}
public new event TNotifyEvent BeforeDisconnect { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { base.BeforeDisconnect += value; } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { base.BeforeDisconnect -= value; } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public Borland.Vcl.TDisconnectEvent get_OnDisconnect()
{
return disconnectHandler;
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnDisconnect(Borland.Vcl.TDisconnectEvent Value)
{
disconnectHandler = Value;
}
/// <summary>
/// add assigns the single handler and replaces any earlier one. The other driver events below
/// behave the same way.
/// </summary>
public event TDisconnectEvent OnDisconnect { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnDisconnect(value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public Borland.Vcl.TInfoMessageEvent get_OnInfoMessage()
{
return infoMessageHandler;
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnInfoMessage(Borland.Vcl.TInfoMessageEvent Value)
{
infoMessageHandler = Value;
}
public event TInfoMessageEvent OnInfoMessage { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnInfoMessage(value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public Borland.Vcl.TBeginTransCompleteEvent get_OnBeginTransComplete()
{
return beginTransCompleteHandler;
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnBeginTransComplete(Borland.Vcl.TBeginTransCompleteEvent Value)
{
beginTransCompleteHandler = Value;
}
public event TBeginTransCompleteEvent OnBeginTransComplete { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnBeginTransComplete(value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public Borland.Vcl.TConnectErrorEvent get_OnCommitTransComplete()
{
return commitTransCompleteHandler;
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnCommitTransComplete(Borland.Vcl.TConnectErrorEvent Value)
{
commitTransCompleteHandler = Value;
}
public event TConnectErrorEvent OnCommitTransComplete { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnCommitTransComplete(value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public Borland.Vcl.TConnectErrorEvent get_OnRollbackTransComplete()
{
return rollbackTransCompleteHandler;
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnRollbackTransComplete(Borland.Vcl.TConnectErrorEvent Value)
{
rollbackTransCompleteHandler = Value;
}
public event TConnectErrorEvent OnRollbackTransComplete { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnRollbackTransComplete(value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public Borland.Vcl.TConnectErrorEvent get_OnConnectComplete()
{
return connectCompleteHandler;
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnConnectComplete(Borland.Vcl.TConnectErrorEvent Value)
{
connectCompleteHandler = Value;
}
public event TConnectErrorEvent OnConnectComplete { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnConnectComplete(value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public Borland.Vcl.TWillConnectEvent get_OnWillConnect()
{
return willConnectHandler;
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnWillConnect(Borland.Vcl.TWillConnectEvent Value)
{
willConnectHandler = Value;
}
public event TWillConnectEvent OnWillConnect { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnWillConnect(value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public Borland.Vcl.TExecuteCompleteEvent get_OnExecuteComplete()
{
return executeCompleteHandler;
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnExecuteComplete(Borland.Vcl.TExecuteCompleteEvent Value)
{
executeCompleteHandler = Value;
}
public event TExecuteCompleteEvent OnExecuteComplete { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnExecuteComplete(value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public Borland.Vcl.TWillExecuteEvent get_OnWillExecute()
{
return willExecuteHandler;
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public void set_OnWillExecute(Borland.Vcl.TWillExecuteEvent Value)
{
willExecuteHandler = Value;
}
public event TWillExecuteEvent OnWillExecute { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { set_OnWillExecute(value); } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { } }
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new Borland.Vcl.TLoginEvent get_OnLogin()
{
return base.get_OnLogin();
}
[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
public new void set_OnLogin(Borland.Vcl.TLoginEvent Value)
{
base.set_OnLogin(Value);
}
public new event TLoginEvent OnLogin { [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] add { base.OnLogin += value; } [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)] remove { base.OnLogin -= value; } }
		#endregion

		#region Object Pascal support procedures
		/// <summary>
		/// Runs the ADODB unit's type initializer first, so the value tables used by every mapping
		/// here exist before any instance is created.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TADOConnection()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
		}
		/// <summary>
		/// Finishes an asynchronous open. When a statement completes without error and its
		/// recordset is open (bit 1 of its State), the first data set that holds that same
		/// recordset object and was opened with eoAsyncExecute gets OpenCursorComplete. Any
		/// exception is caught and passed to NotifyHandleException, so it never travels back into
		/// the driver's event call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void NotifyAsyncOpenComplete([In]Borland.Vcl.TADOConnection Sender, [In] ref global::DatabaseState eventState)
		{
			try
			{
				if ((eventState.LastError == null) && (eventState.Recordset != null) && (eventState.Recordset.State & 1) != 0)
				{
					int i = 0;
					Borland.Vcl.TCustomADODataSet dataSet;
					int last = Sender.DataSetCount - 1;
					int index = i;
					if (last >= index)
					{
						// last becomes DataSetCount, so the do-while visits indexes 0 to
						// DataSetCount - 1. With 3 data sets, index runs 0, 1, 2 and stops at 3.
						// The check above skips the loop when there are none.
						last += 1;
						do
						{
							dataSet = Sender.get_DataSets(index);
							// Matched by object identity, not by content. Only the first match is
							// completed.
							if (((dataSet.Recordset) == (eventState.Recordset)) && (((int)(dataSet.ExecuteOptions) & (int)(TExecuteOptions.eoAsyncExecute)) != 0))
							{
								dataSet.OpenCursorComplete();
								break;
							}
							index++;
						} while (index != last);
					}
				}
			}
			catch (Exception e)
			{
				object obj = e;
				Borland.Delphi.Units.System.ExceptionObject = obj;
				Borland.Vcl.Units.ADODB.NotifyHandleException(Sender);
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		}
		/// <summary>
		/// The key is searched in an upper-cased copy, but the name is cut from the original, so
		/// its case is kept. Pos returns 0 when the key is absent, which gives i = 8, hence the i
		/// &gt; 8 test. At most 255 characters after the key are scanned for the terminator. If the
		/// terminator is at position 6 there, length is 5.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string ExtractUserId(string Value)
		{
			int i = 0;
			int length = 0;
			string result, userId;
			i = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(638876), Borland.Vcl.Units.SysUtils.WideUpperCase(Value)) + 8;
			if (i > 8)
			{
				length = Borland.Delphi.Units.System.Pos(Strings.ResourceStrings.ResolveString(638896), Borland.Delphi.Units.System.CopyStringPart(Value, i, 255)) - 1;
				userId = Borland.Delphi.Units.System.CopyStringPart(Value, i, length);
			}
			else
				userId = "";
			result = userId;
			return result;
		}
		/// <summary>
		/// When the first 10 characters match a prefix, ignoring case, the characters from position
		/// 11 (at most 260) name a file. Its stored init string is loaded and searched instead. If
		/// loading fails, with the HRESULT sign bit set, null is returned.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static string GetUserIdFromConnectionString(string Value)
		{
			string result = default(string);
			if (Borland.Vcl.Units.SysUtils.CompareText(Borland.Delphi.Units.System.CopyStringPart(Value, 1, 10), Strings.ResourceStrings.ResolveString(638902)) == 0)
			{
				IDataInitialize dataInitialize;
				dataInitialize = (IDataInitialize)Borland.Vcl.Units.ComObj.CreateComObject(new System.Guid(Strings.ResourceStrings.ResolveString(638926)));
				string fileName = Borland.Delphi.Units.System.CopyStringPart(Value, 11, 260);
				global::System.IntPtr initString;
				int hr = dataInitialize.LoadStringFromStorage(fileName, out initString);
				if ((hr & int.MinValue) == 0)
					result = ExtractUserId(Marshal.PtrToStringUni(initString));
			}
			else
				result = ExtractUserId(Value);
			return result;
		}
		/// <summary>
		/// Returns the first type from cmdUnknown to cmdTableDirect whose table value shares a bit
		/// with Value. If none does, it returns cmdText. Value is not changed, although it is
		/// passed by ref.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static TCommandType CommandTypeFromOptions([In] ref int Value)
		{
			TCommandType commandType = TCommandType.cmdUnknown;
			do
			{
				if (((int)(Borland.Vcl.Units.ADODB.ConnectFlagValues[(global::System.Int32)(commandType)]) & Value) != 0)
					return commandType;
				commandType++;
			} while (commandType <= TCommandType.cmdTableDirect);
			return TCommandType.cmdText;
		}
		#endregion
        /// <summary>
        /// Factory chained to the shared connection factory. CreateInstance builds a TADOConnection
        /// for a given owner.
        /// </summary>
        [CLSCompliant(false), ComVisible(false)]
        public class ADOConnectionClass : TCustomConnection.ConnectionFactory
		{
			public static Borland.Vcl.TADOConnection.ADOConnectionClass Instance;
            [MethodImpl(MethodImplOptions.NoInlining)]
            public ADOConnectionClass()
			{
				FInstanceTypeHandle = typeof(Borland.Vcl.TADOConnection).TypeHandle;
				FClassParent = Borland.Vcl.TCustomConnection.ConnectionFactory.SharedInstance;
			}
            /// <summary>
            /// Instance is created first, and then TADOConnection's type initializer is forced,
            /// which in turn initializes the ADODB unit.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static ADOConnectionClass()
			{
				Instance = new Borland.Vcl.TADOConnection.ADOConnectionClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TADOConnection).TypeHandle);
			}
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
			{
				object r = new Borland.Vcl.TADOConnection(AOwner);
				return r;
			}
		}
	}
}
