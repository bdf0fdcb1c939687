using Borland.Delphi;
using Borland.Vcl.Units;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Borland.Vcl
{
	/// <summary>
	/// Link whose FieldNames selects key fields from its data source. It raises OnMasterChange or
	/// OnMasterDisable for the data set passed to the constructor, which GetDetailDataSet returns.
	/// </summary>
	[TUnitName("Borland.Vcl.Db")]
	public class TMasterDataLink : Borland.Vcl.TDetailDataLink
	{
		internal TDataSet masterDataSet;

		internal string fieldNames;

		internal TObjectList fieldList;

		internal TNotifyEvent masterChangeHandler;

		internal TNotifyEvent masterDisableHandler;

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class MasterDataLinkTypeInfo : Borland.Vcl.TDetailDataLink.DetailDataLinkMetaclass
		{
			public static Borland.Vcl.TMasterDataLink.MasterDataLinkTypeInfo Instance181;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MasterDataLinkTypeInfo()
			{
				base.FInstanceTypeHandle = typeof(Borland.Vcl.TMasterDataLink).TypeHandle;
				base.FClassParent = Borland.Vcl.TDetailDataLink.DetailDataLinkMetaclass.Instance158;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			virtual public object CreateInstance(Borland.Vcl.TDataSet DataSet)
			{
				object result = new Borland.Vcl.TMasterDataLink(DataSet);
				return result;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static MasterDataLinkTypeInfo()
			{
				Borland.Vcl.TMasterDataLink.MasterDataLinkTypeInfo.Instance181 = new Borland.Vcl.TMasterDataLink.MasterDataLinkTypeInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TMasterDataLink).TypeHandle);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SetFieldNames([In] string value)
		{
			if (Borland.Delphi.Units.System.CompareStrings(fieldNames, value) != 0)
			{
				fieldNames = value;
				// A new field list is handled like an activity change: the list is rebuilt and a
				// handler fires.
				ActiveChanged();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void ActiveChanged()
		{
			// Cleared first so no fields from a previous source remain. If GetFieldList throws, it
			// is cleared again so a partial list never survives.
			fieldList.Clear();
			if (Active)
			{
				try
				{
					DataSet.GetFieldList(fieldList, fieldNames);
				}
				catch (Exception caught)
				{
					object exceptionObject = caught;
					Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
					fieldList.Clear();
					throw;
				}
			}
			// Handlers fire only while the constructor's data set is open and not being destroyed.
			// An active link with at least one field raises change; anything else raises disable.
			if (masterDataSet.Active && (TComponentHelper.get_ComponentState(masterDataSet) & TComponentState.csDestroying) == 0)
			{
				if (Active && fieldList.Count > 0)
				{
					if (masterChangeHandler != null)
					{
						masterChangeHandler(this);
					}
				}
				else if (masterDisableHandler != null)
				{
					masterDisableHandler(this);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void CheckBrowseMode()
		{
			// Forwarded only while that data set is open.
			if (masterDataSet.Active)
			{
				masterDataSet.CheckBrowseMode();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDataSet GetDetailDataSet()
		{
			return masterDataSet;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void LayoutChanged()
		{
			// A layout change rebuilds the field list the same way.
			ActiveChanged();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void RecordChanged(TField Field)
		{
			// Ignored while the source is in key-entry state. A null Field means the whole record
			// changed; otherwise only a listed field triggers the handler.
			if (DataSource.State != TDataSetState.dsSetKey && masterDataSet.Active && fieldList.Count > 0 && (Field == null || fieldList.IndexOf(Field) >= 0) && masterChangeHandler != null)
			{
				masterChangeHandler(this);
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TMasterDataLink(Borland.Vcl.TDataSet DataSet)
		{
			masterDataSet = DataSet;
			// The list does not own its fields, so clearing or freeing it leaves the fields alive.
			fieldList = new TObjectList(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				object Obj = fieldList;
				// FreeAndNil leaves fieldList null. The Disposed_ flag keeps a second Dispose from
				// reaching it.
				SysUtils.FreeAndNil(ref Obj);
				fieldList = (Obj as TObjectList);
				base.Dispose();
				Disposed_ = true;
			}
		}

		[Browsable(false)]
		public string FieldNames
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldNames;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				SetFieldNames(value);
			}
		}

		[Browsable(false)]
		public TObjectList Fields
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fieldList;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMasterChange()
		{
			return masterChangeHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMasterChange(TNotifyEvent Value)
		{
			masterChangeHandler = Value;
		}

		[Browsable(false)]
		public event TNotifyEvent OnMasterChange
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				// Each event holds a single handler: add replaces any existing one, and remove
				// clears it only when given the current handler.
				set_OnMasterChange(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (masterChangeHandler == value)
				{
					set_OnMasterChange(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public TNotifyEvent get_OnMasterDisable()
		{
			return masterDisableHandler;
		}

		[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
		public void set_OnMasterDisable(TNotifyEvent Value)
		{
			masterDisableHandler = Value;
		}

		[Browsable(false)]
		public event TNotifyEvent OnMasterDisable
		{
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			add
			{
				set_OnMasterDisable(value);
			}
			[MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]
			remove
			{
				if (masterDisableHandler == value)
				{
					set_OnMasterDisable(null);
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TMasterDataLink()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Db).TypeHandle);
		}
	}
}
