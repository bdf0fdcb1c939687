using System;
using System.ComponentModel;
using System.IO;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	using Borland.Delphi;

	public partial class TCustomADODataSet : TDataSet, RecordsetEventsVt
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public  void SaveToFile([In][DefaultParameterValue("")] string FileName, [DefaultParameterValue(TPersistFormat.pfADTG)] TPersistFormat Format)
		{
			// The dataset must be active, and it is put in browse mode before the file is written.
			CheckBrowseMode();
			if (System.IO.File.Exists(FileName))
				Borland.Vcl.Units.SysUtils.DeleteFile(FileName);

			string extension = System.IO.Path.GetExtension(FileName);
			string lowerExtension;
			if (Borland.Delphi.Units.System.CompareStrings(extension, null) != 0)
				lowerExtension = extension.ToLower();
			else
				lowerExtension = "";
			// When the lowercase extension equals this resource string, XML is used whatever
			// Format the caller passed. A null or empty path gives an empty extension, which never
			// triggers the override.
			if (Borland.Delphi.Units.System.CompareStrings(lowerExtension, Strings.ResourceStrings.ResolveString(640902)) == 0)
				Format = TPersistFormat.pfXML;

			// ADO refuses to save over an existing file, so any file at this path was deleted
			// first. The format is cast to the byte ADO expects for its persist format.
			Recordset.Save(FileName, (byte)Format);
			// Saving can move the ADO cursor, so the dataset's cached position is marked unknown
			// and the next access resyncs.
			CursorPosChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Seek([In][Variant] object KeyValues, [DefaultParameterValue(TSeekOption.soFirstEQ)] TSeekOption SeekOption)
		{
			// BeforeScroll handlers run before CheckBrowseMode, so they see the record as it was
			// before any pending edit is settled.
			DoBeforeScroll();
			CheckBrowseMode();
			bool result;
			try
			{
				// The seek option's ordinal indexes the lookup table that maps it to the ADO
				// value.
				Recordset.Seek(KeyValues, Borland.Vcl.Units.ADODB.CursorOptionValues[(int)SeekOption]);
				// A seek that finds no match leaves the ADO cursor at EOF, so not-EOF means a
				// record was found.
				result = Recordset.EOF ==  WordBool.MinValue;
			}
			catch (System.Exception ex)
			{
				// Any failure from Seek, such as a provider or index that cannot seek, is reported
				// as false rather than raised. ExceptionObject is set and then cleared, so no
				// exception state stays behind.
				Borland.Delphi.Units.System.ExceptionObject = ex;
				result = false;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			if (result)
			{
				// Only a found record is scrolled to. It is placed exactly, centred in the record
				// buffers, and AfterScroll fires only in this case.
				Resync(TResyncMode.rmExact | TResyncMode.rmCenter);
				DoAfterScroll();
			}
			else
				CursorPosChanged();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Supports(TCursorOptions CursorOptions)
		{
			// Recordset must be open before its capabilities can be queried.
			CheckActive();
			TCursorOption option = TCursorOption.coHoldRecords;
			uint flags = 0;
			do
			{
				// Each option's ordinal is its bit in the set. Options from coHoldRecords through
				// coIndex are walked, and each one present adds its table value. This only equals
				// a bitwise OR while the table entries are distinct single bits; entries 1 and 4
				// give 5. An empty set sends 0.
				if (((int)CursorOptions & (1 << (int)option)) != 0)
					flags += Borland.Vcl.Units.ADODB.ExecuteFlagValues[(int)option];
				option = option + 1;
			}
			while (option != TCursorOption.coIndex + 1);
			// ADO returns a VARIANT_BOOL, where true is -1, so any nonzero value counts as
			// supported.
			return Recordset.Supports(flags) != 0;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void UpdateBatch([DefaultParameterValue(TAffectRecords.arAll)] TAffectRecords AffectRecords)
		{
			// Pending edits are settled in browse mode before the cached changes are sent.
			CheckBrowseMode();
			Recordset.UpdateBatch(Borland.Vcl.Units.ADODB.AffectRecordsValues[(int)AffectRecords]);
			// The batch update can move the ADO cursor. It is put back on the dataset's current
			// record before Resync refills the buffers around it, so the values and statuses shown
			// are those after the update.
			UpdateCursorPos();
			Resync(0);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TUpdateStatus UpdateStatus()
		{
			TRecordStatusSet status = GetRecordStatus();
			TUpdateStatus result;
			// Order matters here. A record both new and deleted reports usDeleted, and a new
			// record that was later edited reports usInserted, not usModified.
			if ((status & TRecordStatusSet.rsDeleted) != 0)
				result = TUpdateStatus.usDeleted;
			else if ((status & TRecordStatusSet.rsNew) != 0)
				result = TUpdateStatus.usInserted;
			else if ((status & TRecordStatusSet.rsModified) != 0)
				result = TUpdateStatus.usModified;
			else
				result = TUpdateStatus.usUnmodified;
			return result;
		}

		[Browsable(false)]
		public string DesignerData
		{
			// The designer text is stored and returned as given, without validation or copying.
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return designerDataText;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				designerDataText = value;
			}
		}

		[Browsable(false)]
		public string IndexName
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetIndexName();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetIndexName(value);
			}
		}

		[Browsable(false)]
		public int IndexFieldCount
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetFieldCount();
			}
		}

		/// <summary>
		/// IndexerName makes this indexer appear as IndexFields to other .NET languages. Index
		/// positions are passed through unchanged to GetField and AssignField.
		/// </summary>
		[IndexerName("IndexFields")]
		[Browsable(false)]
		public TField this[int Index]
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetField(Index);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				AssignField(Index, value);
			}
		}

		[Browsable(false)]
		public TFilterGroup FilterGroup
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetFilterGroup();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetFilterGroup(value);
			}
		}

		[Browsable(false)]
		public Properties Properties
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetProperties();
			}
		}

		[Browsable(false)]
		public _Recordset Recordset
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				// This returns the recordset currently in use, which the setter replaces through
				// SetRecordset.
				return ActiveRecordset;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetRecordset(value);
			}
		}

		[Browsable(false)]
		public TObjectStates RecordsetState
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetObjectStates();
			}
		}

		[Browsable(false)]
		public TRecordStatusSet RecordStatus
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetRecordStatus();
			}
		}

		[Browsable(false)]
		public string Sort
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetSort();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetSort(value);
			}
		}

		/// <summary>
		/// Designer defaults for booleans are given as shorts, where 0 means false. Only a value
		/// that differs from its default is written when the component is streamed.
		/// </summary>
		[DefaultValue((short)0)]
		[Browsable(true)]
		public new bool Active
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Active;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Active = value;
			}
		}

		/// <summary>
		/// Here -1 is the true value, so AutoCalcFields defaults to on.
		/// </summary>
		[Browsable(true)]
		[DefaultValue((short)(-1))]
		public new bool AutoCalcFields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.AutoCalcFields;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.AutoCalcFields = value;
			}
		}

		/// <summary>
		/// CacheSize defaults to one record.
		/// </summary>
		[DefaultValue(1)]
		[Browsable(true)]
		public int CacheSize
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetCacheSize();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetCacheSize(value);
			}
		}

		[Browsable(true)]
		public TADOConnection Connection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetConnection();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetConnection(value);
			}
		}

		[Browsable(true)]
		public string ConnectionString
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetConnectionString();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetConnectionString(value);
			}
		}

		/// <summary>
		/// These numeric defaults are ordinals of the enum types. A value equal to the default is
		/// not written when the component is streamed.
		/// </summary>
		[DefaultValue((short)1)]
		[Browsable(true)]
		public TCursorLocation CursorLocation
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetCursorLocation();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetCursorLocation(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)2)]
		public TCursorType CursorType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetCursorType();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetCursorType(value);
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public TExecuteOptions ExecuteOptions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetExecuteOptions();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetExecuteOptions(value);
			}
		}

		[Browsable(true)]
		public new string Filter
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Filter;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				base.Filter = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)0)]
		public new bool Filtered
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return base.Filtered;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			set
			{
				base.Filtered = value;
			}
		}

		[Browsable(true)]
		[DefaultValue((short)3)]
		public TADOLockType LockType
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetLockType();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetLockType(value);
			}
		}

		[DefaultValue((short)0)]
		[Browsable(true)]
		public TMarshalOption MarshalOptions
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetMarshalOptions();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetMarshalOptions(value);
			}
		}

		/// <summary>
		/// MaxRecords defaults to 0.
		/// </summary>
		[DefaultValue(0)]
		[Browsable(true)]
		public int MaxRecords
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return GetMaxRecords();
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetMaxRecords(value);
			}
		}

		/// <summary>
		/// Event accessors are redeclared to surface them on this class. They only forward to the
		/// base, so a handler set here or on TDataSet is the same handler. Synchronized serialises
		/// the accessors on this instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_BeforeOpen()
		{
			return base.get_BeforeOpen();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforeOpen(TDataSetNotifyEvent Value)
		{
			base.set_BeforeOpen(Value);
		}

        /// <summary>
        /// Adding or removing a handler through this event changes the same base handler that
        /// get_BeforeOpen and set_BeforeOpen read and write.
        /// </summary>
        public new event TDataSetNotifyEvent BeforeOpen
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeOpen += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeOpen -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_AfterOpen()
		{
			return base.get_AfterOpen();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_AfterOpen(TDataSetNotifyEvent Value)
		{
			base.set_AfterOpen(Value);
		}

        public new event TDataSetNotifyEvent AfterOpen
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.AfterOpen += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterOpen -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_BeforeClose()
		{
			return base.get_BeforeClose();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforeClose(TDataSetNotifyEvent Value)
		{
			base.set_BeforeClose(Value);
		}

        public new event TDataSetNotifyEvent BeforeClose
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeClose += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeClose -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_AfterClose()
		{
			return base.get_AfterClose();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_AfterClose(TDataSetNotifyEvent Value)
		{
			base.set_AfterClose(Value);
		}

        public new event TDataSetNotifyEvent AfterClose
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.AfterClose += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterClose -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_BeforeInsert()
		{
			return base.get_BeforeInsert();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforeInsert(TDataSetNotifyEvent Value)
		{
			base.set_BeforeInsert(Value);
		}

        public new event TDataSetNotifyEvent BeforeInsert
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeInsert += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeInsert -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_AfterInsert()
		{
			return base.get_AfterInsert();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_AfterInsert(TDataSetNotifyEvent Value)
		{
			base.set_AfterInsert(Value);
		}

        public new event TDataSetNotifyEvent AfterInsert
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.AfterInsert += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterInsert -= value;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_BeforeEdit()
		{
			return base.get_BeforeEdit();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforeEdit(TDataSetNotifyEvent Value)
		{
			base.set_BeforeEdit(Value);
		}

        public new event TDataSetNotifyEvent BeforeEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeEdit += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeEdit -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_AfterEdit()
		{
			return base.get_AfterEdit();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_AfterEdit(TDataSetNotifyEvent Value)
		{
			base.set_AfterEdit(Value);
		}

        public new event TDataSetNotifyEvent AfterEdit
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.AfterEdit += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterEdit -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_BeforePost()
		{
			return base.get_BeforePost();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforePost(TDataSetNotifyEvent Value)
		{
			base.set_BeforePost(Value);
		}

        public new event TDataSetNotifyEvent BeforePost
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforePost += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforePost -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_AfterPost()
		{
			return base.get_AfterPost();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_AfterPost(TDataSetNotifyEvent Value)
		{
			base.set_AfterPost(Value);
		}

        public new event TDataSetNotifyEvent AfterPost
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.AfterPost += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterPost -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_BeforeCancel()
		{
			return base.get_BeforeCancel();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforeCancel(TDataSetNotifyEvent Value)
		{
			base.set_BeforeCancel(Value);
		}

        public new event TDataSetNotifyEvent BeforeCancel
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeCancel += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeCancel -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_AfterCancel()
		{
			return base.get_AfterCancel();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_AfterCancel(TDataSetNotifyEvent Value)
		{
			base.set_AfterCancel(Value);
		}

        public new event TDataSetNotifyEvent AfterCancel
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.AfterCancel += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.AfterCancel -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_BeforeDelete()
		{
			return base.get_BeforeDelete();
		}
		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new void set_BeforeDelete(TDataSetNotifyEvent Value)
		{
			base.set_BeforeDelete(Value);
		}

        public new event TDataSetNotifyEvent BeforeDelete
        {
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            add
            {
                base.BeforeDelete += value;
            }
            [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
            remove
            {
                base.BeforeDelete -= value;
            }
        }

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public new TDataSetNotifyEvent get_AfterDelete()
		{
			return base.get_AfterDelete();
		}
	}
}
