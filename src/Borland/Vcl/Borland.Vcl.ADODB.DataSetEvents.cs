using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using App.RecordsetOpening;

namespace Borland.Vcl
{
	public partial class TCustomADODataSet : TDataSet, RecordsetEventsVt
	{
		/// <summary>
		/// Synchronized locks on the instance, so this setter cannot interleave with the matching
		/// getter or event accessors on another thread.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_AfterDelete(TDataSetNotifyEvent Value)
		{
			// Storage stays in the base dataset, so the base class still raises the event. This
			// hides the base member only to add locking.
			base.set_AfterDelete(Value);
		}

		/// <summary>
		/// The event accessors forward to the base event as well, so handlers added here and
		/// through the property share one slot.
		/// </summary>
		public new event TDataSetNotifyEvent AfterDelete
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.AfterDelete += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterDelete -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_BeforeScroll()
		{
			// The handler is read into a local under the instance lock, and that snapshot is
			// returned.
			return base.get_BeforeScroll();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforeScroll(TDataSetNotifyEvent Value)
		{
			base.set_BeforeScroll(Value);
		}

		public new event TDataSetNotifyEvent BeforeScroll
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeScroll += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeScroll -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_AfterScroll()
		{
			return base.get_AfterScroll();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_AfterScroll(TDataSetNotifyEvent Value)
		{
			base.set_AfterScroll(Value);
		}

		public new event TDataSetNotifyEvent AfterScroll
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.AfterScroll += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterScroll -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_BeforeRefresh()
		{
			return base.get_BeforeRefresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforeRefresh(TDataSetNotifyEvent Value)
		{
			base.set_BeforeRefresh(Value);
		}

		public new event TDataSetNotifyEvent BeforeRefresh
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.BeforeRefresh += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.BeforeRefresh -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_AfterRefresh()
		{
			return base.get_AfterRefresh();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_AfterRefresh(TDataSetNotifyEvent Value)
		{
			base.set_AfterRefresh(Value);
		}

		public new event TDataSetNotifyEvent AfterRefresh
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.AfterRefresh += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.AfterRefresh -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_OnCalcFields()
		{
			return base.get_OnCalcFields();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnCalcFields(TDataSetNotifyEvent Value)
		{
			base.set_OnCalcFields(Value);
		}

		public new event TDataSetNotifyEvent OnCalcFields
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnCalcFields += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnCalcFields -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetErrorEvent get_OnDeleteError()
		{
			return base.get_OnDeleteError();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnDeleteError(TDataSetErrorEvent Value)
		{
			base.set_OnDeleteError(Value);
		}

		public new event TDataSetErrorEvent OnDeleteError
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnDeleteError += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnDeleteError -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetErrorEvent get_OnEditError()
		{
			return base.get_OnEditError();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnEditError(TDataSetErrorEvent Value)
		{
			base.set_OnEditError(Value);
		}

		public new event TDataSetErrorEvent OnEditError
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnEditError += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnEditError -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TFilterRecordEvent get_OnFilterRecord()
		{
			return base.get_OnFilterRecord();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnFilterRecord([In] TFilterRecordEvent Value)
		{
			base.set_OnFilterRecord(Value);
		}

		public new event TFilterRecordEvent OnFilterRecord
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnFilterRecord += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnFilterRecord -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_OnNewRecord()
		{
			return base.get_OnNewRecord();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnNewRecord(TDataSetNotifyEvent Value)
		{
			base.set_OnNewRecord(Value);
		}

		public new event TDataSetNotifyEvent OnNewRecord
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnNewRecord += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnNewRecord -= value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetErrorEvent get_OnPostError()
		{
			return base.get_OnPostError();
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_OnPostError(TDataSetErrorEvent Value)
		{
			base.set_OnPostError(Value);
		}

		public new event TDataSetErrorEvent OnPostError
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				base.OnPostError += value;
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				base.OnPostError -= value;
			}
		}

		/// <summary>
		/// Runs the runtime initializer, then forces the ADODB unit's static constructor.
		/// Unit-level values such as EmptyParam and DisconnectValues are then ready before any
		/// instance uses them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TCustomADODataSet()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ADODB).TypeHandle);
		}

		public event TWillChangeFieldEvent OnWillChangeField
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Adding a handler calls the setter, which replaces any earlier handler, so only
				// the last one added is kept.
				set_OnWillChangeField(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnWillChangeField() == value)
					set_OnWillChangeField(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TWillChangeFieldEvent get_OnWillChangeField()
		{
			// The ADO-specific handlers live in fields of this class rather than the base dataset.
			// Each getter and setter locks the instance.
			return WillChangeField2;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnWillChangeField(TWillChangeFieldEvent Value)
		{
			WillChangeField2 = Value;
		}

		public event TFieldChangeCompleteEvent OnFieldChangeComplete
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// As with the other ADO events, adding replaces rather than combines the handler.
				set_OnFieldChangeComplete(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnFieldChangeComplete() == value)
					set_OnFieldChangeComplete(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TFieldChangeCompleteEvent get_OnFieldChangeComplete()
		{
			return FieldChangeComplete2;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnFieldChangeComplete(TFieldChangeCompleteEvent Value)
		{
			FieldChangeComplete2 = Value;
		}

		public event TWillChangeRecordEvent OnWillChangeRecord
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnWillChangeRecord(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnWillChangeRecord() == value)
					set_OnWillChangeRecord(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TWillChangeRecordEvent get_OnWillChangeRecord()
		{
			return WillChangeRecord2;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnWillChangeRecord(TWillChangeRecordEvent Value)
		{
			WillChangeRecord2 = Value;
		}

		public event TRecordChangeCompleteEvent OnRecordChangeComplete
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnRecordChangeComplete(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnRecordChangeComplete() == value)
					set_OnRecordChangeComplete(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TRecordChangeCompleteEvent get_OnRecordChangeComplete()
		{
			return RecordChangeComplete2;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnRecordChangeComplete(TRecordChangeCompleteEvent Value)
		{
			RecordChangeComplete2 = Value;
		}

		public event TRecordsetReasonEvent OnWillChangeRecordset
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnWillChangeRecordset(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnWillChangeRecordset() == value)
					set_OnWillChangeRecordset(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TRecordsetReasonEvent get_OnWillChangeRecordset()
		{
			return RecordsetWillChangeReason;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnWillChangeRecordset(TRecordsetReasonEvent Value)
		{
			RecordsetWillChangeReason = Value;
		}

		public event TRecordsetErrorEvent OnRecordsetChangeComplete
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnRecordsetChangeComplete(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnRecordsetChangeComplete() == value)
					set_OnRecordsetChangeComplete(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TRecordsetErrorEvent get_OnRecordsetChangeComplete()
		{
			return RecordsetWillError;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnRecordsetChangeComplete(TRecordsetErrorEvent Value)
		{
			RecordsetWillError = Value;
		}

		public event TRecordsetReasonEvent OnWillMove
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnWillMove(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnWillMove() == value)
					set_OnWillMove(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TRecordsetReasonEvent get_OnWillMove()
		{
			return WillMove2;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnWillMove(TRecordsetReasonEvent Value)
		{
			WillMove2 = Value;
		}

		public event TRecordsetErrorEvent OnMoveComplete
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnMoveComplete(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnMoveComplete() == value)
					set_OnMoveComplete(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TRecordsetErrorEvent get_OnMoveComplete()
		{
			return RecordsetErrorOccurred;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMoveComplete(TRecordsetErrorEvent Value)
		{
			RecordsetErrorOccurred = Value;
		}

		public event TEndOfRecordsetEvent OnEndOfRecordset
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnEndOfRecordset(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnEndOfRecordset() == value)
					set_OnEndOfRecordset(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TEndOfRecordsetEvent get_OnEndOfRecordset()
		{
			return EndOfRecordset2;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnEndOfRecordset(TEndOfRecordsetEvent Value)
		{
			EndOfRecordset2 = Value;
		}

		public event TRecordsetEvent OnFetchComplete
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnFetchComplete(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnFetchComplete() == value)
					set_OnFetchComplete(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TRecordsetEvent get_OnFetchComplete()
		{
			return RecordsetChanged;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnFetchComplete(TRecordsetEvent Value)
		{
			RecordsetChanged = Value;
		}

		public event TFetchProgressEvent OnFetchProgress
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnFetchProgress(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnFetchProgress() == value)
					set_OnFetchProgress(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TFetchProgressEvent get_OnFetchProgress()
		{
			return FetchProgress2;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnFetchProgress(TFetchProgressEvent Value)
		{
			FetchProgress2 = Value;
		}

		public event TRecordsetCreate OnRecordsetCreate
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnRecordsetCreate(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				// Removing the handler that is set clears it; any other handler stays.
				if (get_OnRecordsetCreate() == value)
					set_OnRecordsetCreate(null);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TRecordsetCreate get_OnRecordsetCreate()
		{
			return RecordsetCreated;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnRecordsetCreate(TRecordsetCreate Value)
		{
			RecordsetCreated = Value;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void PrepareExecution([In] ref ObjectPair openArgs, [In] TCustomADODataSet dataSet)
		{
			// Any of the low three ExecuteOptions bits needs a Connection component; with none
			// assigned the open stops here with a database error, before any state is changed.
			if (dataSet.Connection == null && ((uint)dataSet.ExecuteOptions & 7u) != 0)
			{
				Borland.Vcl.Units.Db.DatabaseError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ADOConst), Strings.ResourceStrings.ResolveString(640914)), null);
			}
			// WasActive is cleared at the start of every preparation, whichever branch follows.
			dataSet.WasActive = false;
			// First defaults to EmptyParam, so when there is neither a Connection component nor a
			// connection string the open receives an empty argument.
			openArgs.First = Borland.Vcl.Units.ADODB.EmptyParam;
			TCommandType commandType = dataSet.CommandType;
			// File and direct-table command types skip the command object and pass raw command
			// text. Every other type goes through Command.
			bool useCommandObject = commandType != TCommandType.cmdFile && commandType != TCommandType.cmdTableDirect;
			if (useCommandObject)
			{
				// The connection flag is set before Command.Initialize on the command path only.
				dataSet.SetConnectionFlag(1, true);
				dataSet.Command.Initialize(true);
				// Master parameters are copied after initialization so they land on the freshly
				// initialized command.
				Borland.Vcl.Units.ADODB.SyncMasterParameters(dataSet);
				// On this path First stays EmptyParam and the connection comes from the command
				// object. The return skips the connection and command text handling below.
				openArgs.Second = dataSet.Command.CommandObject;
				return;
			}
			if (dataSet.Connection != null)
			{
				// The connection is opened before its object is taken, so the recordset gets a
				// live connection.
				dataSet.Connection.Open();
				openArgs.First = dataSet.Connection.ConnectionObject;
			}
			else if (Borland.Delphi.Units.System.CompareStrings(dataSet.ConnectionString, "") != 0)
			{
				openArgs.First = OleVariantHelper.op_Implicit(dataSet.ConnectionString);
			}
			// The command text is validated before it is handed over as the source.
			dataSet.Command.CheckCommandText();
			openArgs.Second = OleVariantHelper.op_Implicit(dataSet.CommandText);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void OpenRecordset([In] ref ObjectPair openArgs, [In] TCustomADODataSet dataSet)
		{
			// The class identifier is resolved from a resource string. The result must be castable
			// to _Recordset or the cast throws.
			dataSet.ActiveRecordset = (_Recordset)Borland.Vcl.Units.ADODB.CreateRecordsetObject(new Guid(Strings.ResourceStrings.ResolveString(640998)));
			// cursorLocationValue is used as an index into DisconnectValues, so it must stay
			// within that table's bounds.
			dataSet.Recordset.CursorLocation = Borland.Vcl.Units.ADODB.DisconnectValues[(int)dataSet.cursorLocationValue];
			// Cache size and max records are copied from the component's own fields each time a
			// recordset is created, so later changes to those fields need a new recordset to take
			// effect.
			dataSet.Recordset.CacheSize = dataSet.cacheSize;
			dataSet.Recordset.MaxRecords = dataSet.maxRecords;
			// The index is applied only when a name is set. The field list is rebuilt because
			// changing the index can affect it.
			if (Borland.Delphi.Units.System.CompareStrings(dataSet.currentIndexName, "") != 0)
			{
				dataSet.Recordset.Index = dataSet.currentIndexName;
				dataSet.RebuildFieldList();
			}
			// Events are enabled before the creation handler runs, so the handler's recordset
			// already reports changes.
			dataSet.EnableEvents();
			// The active connection is only pushed onto the recordset here when an
			// OnRecordsetCreate handler exists. Without one the method returns with the connection
			// unset.
			if (dataSet.RecordsetCreated == null)
			{
				return;
			}
			// Variant type 9 is a dispatch (COM object) value, which First holds only when a
			// Connection component supplied its object. A connection string or EmptyParam falls
			// through to the command's connection.
			if (Borland.Vcl.Units.Variants.VarType(openArgs.First) == 9)
			{
				dataSet.Recordset.set_ActiveConnection(openArgs.First);
			}
			else if (dataSet.Command.CommandObject.get_ActiveConnection() != null)
			{
				dataSet.Recordset.set_ActiveConnection(dataSet.Command.CommandObject.get_ActiveConnection());
			}
			// The handler receives the recordset after cursor location, cache size, max records,
			// index and events have been applied.
			dataSet.RecordsetCreated.Invoke(dataSet, dataSet.ActiveRecordset);
		}
	}
}
