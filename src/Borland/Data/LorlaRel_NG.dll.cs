/*
 * Declares the signatures, enumerations and COM interop interfaces that let managed code and
 * native code call each other. There are no method bodies here, only contracts. Row getter and
 * setter delegates pass a native handle and a column ordinal, and each returns an int. The enums
 * list ordinal values that are numbered from zero. The ComImport interfaces are bound to existing
 * COM interfaces through their Guid attributes, so the runtime dispatches each call by the
 * member's position in the declaration.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;
namespace Borland.Data
{
	/// <summary>
	/// Each TDBXRow getter takes a handle and a column ordinal, writes the value into an out
	/// parameter, and reports null through a separate out flag. When that flag is set, Value should
	/// not be read as data.
	/// </summary>
	public delegate int TDBXRow_GetBcd(IntPtr Handle, int Ordinal, out Borland.Vcl.TBcd Value, out Borland.Delphi.LongBool IsNull);

	public delegate int TDBXRow_GetBoolean(IntPtr Handle, int Ordinal, out Borland.Delphi.LongBool Value, out Borland.Delphi.LongBool IsNull);

	public delegate int TDBXRow_GetByteLength(IntPtr Handle, int Ordinal, out long Length, out Borland.Delphi.LongBool IsNull);

	/// <summary>
	/// The callee fills the caller's byte array. Offset, ValueOffset and Length are 64-bit, so
	/// positions past 2 GB can be addressed, while LastIndex is an int. ReturnLength reports how
	/// many bytes were actually produced, which may differ from the Length requested.
	/// </summary>
	public delegate int TDBXRow_GetBytes(IntPtr Handle, int Ordinal, long Offset, byte[] Value, int LastIndex, long ValueOffset, long Length, out long ReturnLength, out Borland.Delphi.LongBool IsNull);

	public delegate int TDBXRow_GetDate(IntPtr Handle, int Ordinal, out int Value, out Borland.Delphi.LongBool IsNull);

	public delegate int TDBXRow_GetDouble(IntPtr Handle, int Ordinal, out double Value, out Borland.Delphi.LongBool IsNull);

	/// <summary>
	/// Unlike GetBytes, this takes no length or source offset. The amount written is bounded only
	/// by the array, LastIndex and ValueOffset.
	/// </summary>
	public delegate int TDBXRow_GetFixedBytes(IntPtr Handle, int Ordinal, byte[] Value, int LastIndex, int ValueOffset, out Borland.Delphi.LongBool IsNull);

	public delegate int TDBXRow_GetInt16(IntPtr Handle, int Ordinal, out short Value, out Borland.Delphi.LongBool IsNull);

	public delegate int TDBXRow_GetInt32(IntPtr Handle, int Ordinal, out int Value, out Borland.Delphi.LongBool IsNull);

	public delegate int TDBXRow_GetInt64(IntPtr Handle, int Ordinal, out long Value, out Borland.Delphi.LongBool IsNull);

	/// <summary>
	/// MaxLength tells the callee how much of the StringBuilder it may fill. There is no null flag
	/// here, unlike the other getters.
	/// </summary>
	public delegate int TDBXRow_GetObjectTypeName(IntPtr Handle, int Ordinal, StringBuilder Value, int MaxLength);

	/// <summary>
	/// No length is passed, so the StringBuilder the caller supplies is the only limit given to the
	/// callee on how much text it can write.
	/// </summary>
	public delegate int TDBXRow_GetString(IntPtr Handle, int Ordinal, StringBuilder Value, out Borland.Delphi.LongBool IsNull);

	public delegate int TDBXRow_GetTime(IntPtr Handle, int Ordinal, out int Value, out Borland.Delphi.LongBool IsNull);

	/// <summary>
	/// The time stamp arrives as a whole struct in one out parameter, while GetDate and GetTime
	/// carry their values as plain ints.
	/// </summary>
	public delegate int TDBXRow_GetTimeStamp(IntPtr Handle, int Ordinal, out Borland.Vcl.TSQLTimeStamp Value, out Borland.Delphi.LongBool IsNull);

	public delegate int TDBXRow_GetWideString(IntPtr Handle, int Ordinal, StringBuilder Value, out Borland.Delphi.LongBool IsNull);

	/// <summary>
	/// The returned CBRType tells the raiser of the trace event how to proceed, for example
	/// cbrCONTINUE (1) or cbrABORT (2).
	/// </summary>
	public delegate Borland.Vcl.CBRType TDBXTraceEvent(TDBXTraceInfo TraceInfo);

	/// <summary>
	/// The setters mirror the getters but have no null flag. Null is written only through
	/// TDBXWritableRow_SetNull.
	/// </summary>
	public delegate int TDBXWritableRow_SetBcd(IntPtr Handle, int Ordinal, Borland.Vcl.TBcd Value);

	public delegate int TDBXWritableRow_SetBoolean(IntPtr Handle, int Ordinal, Borland.Delphi.LongBool Value);

	/// <summary>
	/// BlobOffset is the position in the target value and ValueOffset is the position in the source
	/// array. Mixing them up writes the wrong bytes.
	/// </summary>
	public delegate int TDBXWritableRow_SetBytes(IntPtr Handle, int Ordinal, long BlobOffset, byte[] Value, int LastIndex, long ValueOffset, long Length);

	public delegate int TDBXWritableRow_SetDate(IntPtr Handle, int Ordinal, int Value);

	public delegate int TDBXWritableRow_SetDouble(IntPtr Handle, int Ordinal, double Value);

	public delegate int TDBXWritableRow_SetInt16(IntPtr Handle, int Ordinal, short Value);

	public delegate int TDBXWritableRow_SetInt32(IntPtr Handle, int Ordinal, int Value);

	public delegate int TDBXWritableRow_SetInt64(IntPtr Handle, int Ordinal, long Value);

	public delegate int TDBXWritableRow_SetNull(IntPtr Handle, int Ordinal);

	/// <summary>
	/// The explicit Length lets the callee take a prefix of Value rather than the whole string.
	/// </summary>
	public delegate int TDBXWritableRow_SetString(IntPtr Handle, int Ordinal, string Value, long Length);

	public delegate int TDBXWritableRow_SetTime(IntPtr Handle, int Ordinal, int Value);

	/// <summary>
	/// Unlike SetBcd, which copies its struct by value, the time stamp is passed by ref, so the
	/// callee receives a reference to the caller's variable.
	/// </summary>
	public delegate int TDBXWritableRow_SetTimeStamp(IntPtr Handle, int Ordinal, ref Borland.Vcl.TSQLTimeStamp Value);

	public delegate int TDBXWritableRow_SetWideString(IntPtr Handle, int Ordinal, string Value, long Length);
}
namespace Borland.Vcl
{
	/// <summary>
	/// With params, callers may list classes as separate arguments or pass one array. An empty call
	/// yields a zero-length array, not null.
	/// </summary>
	public delegate void ActionClassesCallback(params TBasicAction.ActionClassType[] AClasses);

	/// <summary>
	/// The enums below have no Flags attribute and take consecutive values from zero. csInheritable
	/// is 0 and csTransient is 3.
	/// </summary>
	public enum ComponentStyle : byte
	{
		csInheritable,
		csCheckPropAvail,
		csSubComponent,
		csTransient
	}

	public delegate void SenderNotifier(object Sender);

	public delegate void ActionEnumCallback(TEnumActionProc Proc, object Info);

	public delegate void ExceptionHandler(System.Exception E);

	/// <summary>
	/// Values are ordinals 0 to 6, not bit masks. For example, ssAlt (1) | ssCtrl (2) gives 3,
	/// which equals ssLeft, so combining members with OR loses their identity.
	/// </summary>
	public enum ShiftState : byte
	{
		ssShift,
		ssAlt,
		ssCtrl,
		ssLeft,
		ssRight,
		ssMiddle,
		ssDouble
	}

	public enum CharTransformMode : byte
	{
		mdReverseDir,
		mdUpperCase,
		mdLowerCase,
		mdLiteralChar
	}

	public delegate TBasicAction ActionFactory(Component AOwner, [Borland.Delphi.TAliasType(typeof(TBasicAction.ActionClassType))] TBasicAction.ActionClassType ActionClass);

	public delegate void PageComponentsCallback(string Page, params Borland.Delphi.ComponentClassType[] ComponentClasses);

	public delegate void ComponentClassesCallback(params Borland.Delphi.ComponentClassType[] ComponentClasses);

	public delegate void FieldClassesCallback(params TField.FieldClassType[] FieldClassess);

	/// <summary>
	/// rtModified is 0 and rtUnmodified is 3. Inserting a member before the end would renumber
	/// every member after it.
	/// </summary>
	public enum RecordStatus : byte
	{
		rtModified,
		rtInserted,
		rtDeleted,
		rtUnmodified
	}

	public enum ReplaceFlags : byte
	{
		rfReplaceAll,
		rfIgnoreCase
	}

	public enum StringDelimiterOptions : byte
	{
		sdDelimiter,
		sdQuoteChar,
		sdNameValueSeparator,
		sdLineBreak,
		sdStrictDelimiter
	}

	/// <summary>
	/// The user name and password are ref parameters, so the handler can replace the caller's
	/// values. The bool result is handed back to the caller.
	/// </summary>
	public delegate bool DatabaseLoginCallback(string ADatabaseName, ref string AUserName, ref string APassword);

	public enum ControlState : byte
	{
		csLButtonDown,
		csClicked,
		csPalette,
		csReadingState,
		csAlignmentNeeded,
		csFocusing,
		csCreating,
		csPaintCopy,
		csCustomPaint,
		csDestroyingHandle,
		csDocking,
		csDesignerHide,
		csPanning,
		csRecreating,
		csAligning
	}

	public enum PositionMode : byte
	{
		rmExact,
		rmCenter
	}

	/// <summary>
	/// This adds NameReadOnly to the DatabaseLoginCallback shape. The handler still receives
	/// AUserName by ref even when that flag is set.
	/// </summary>
	public delegate bool LoginWithNameLockCallback(string ADatabaseName, ref string AUserName, ref string APassword, bool NameReadOnly);

	public enum ControlStyle : byte
	{
		csAcceptsControls,
		csCaptureMouse,
		csDesignInteractive,
		csClickEvents,
		csFramed,
		csSetCaption,
		csOpaque,
		csDoubleClicks,
		csFixedWidth,
		csFixedHeight,
		csNoDesignVisible,
		csReplicatable,
		csNoStdEvents,
		csDisplayDragImage,
		csReflector,
		csActionClient,
		csMenuEvents,
		csNeedsBorderPaint,
		csParentBackground,
		csPannable,
		csAlignWithMargins
	}

	/// <summary>
	/// This has the same ref-credential pattern as DatabaseLoginCallback, but it carries no
	/// database name.
	/// </summary>
	public delegate bool CredentialsCallback(ref string AUserName, ref string APassword);

	public enum FormState : byte
	{
		fsCreating,
		fsVisible,
		fsShowing,
		fsModal,
		fsCreatedMDIChild,
		fsActivated
	}

	public delegate void IndexCallback(int CurIndex);

	public enum StoredFormProperties : byte
	{
		sfLeft,
		sfTop,
		sfWidth,
		sfHeight,
		sfFont,
		sfDesignSize
	}

	public delegate void DataModuleCreateHandler(TDataModule DataModule);

	public delegate bool SessionValidator(IDBSession ASession);

	/// <summary>
	/// Twelve members with values 0 to 11, all stored in a byte.
	/// </summary>
	public enum ComponentState : byte
	{
		csLoading,
		csReading,
		csWriting,
		csDestroying,
		csDesigning,
		csAncestor,
		csUpdating,
		csFixups,
		csFreeNotification,
		csInline,
		csDesignInstance,
		csNotificationSent
	}

	public delegate void DataModuleNotifier(TDataModule DataModule);

	/// <summary>
	/// This is the one enum here with a uint base. Its thirteen members still run 0 to 12 rather
	/// than being powers of two.
	/// </summary>
	public enum OwnerDrawState : uint
	{
		odSelected,
		odGrayed,
		odDisabled,
		odChecked,
		odFocused,
		odDefault,
		odHotLight,
		odInactive,
		odNoAccel,
		odNoFocusRect,
		odReserved1,
		odReserved2,
		odComboBoxEdit
	}

	public delegate void ActionCategoryCallback(string CategoryName, TBasicAction.ActionClassType[] AClasses, [Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType Resource);

	/// <summary>
	/// ComVisible(false) keeps this interface out of COM type exposure. CLSCompliant(false) exempts
	/// its signatures from CLS checks.
	/// </summary>
	[CLSCompliant(false)]
	[ComVisible(false)]
	public interface IVclComponent
	{
		/// <summary>
		/// Both set_Name and SetName are declared. An implementer must supply both, since the
		/// interface itself does not relate them.
		/// </summary>
		void set_Name([In][TComponentName] string NewName);

		bool UpdateAction(TBasicAction Action);

		void SetParentComponent(Component Value);

		bool HasParent();

		Component GetParentComponent();

		bool ExecuteAction(TBasicAction Action);

		void WriteState(TWriter Writer);

		void ValidateInsert(Component AComponent);

		void ValidateContainer(Component AComponent);

		void ValidateRename(Component AComponent, [In] string CurName, [In] string NewName);

		void Updated();

		void Updating();

		void SetChildOrder(Component Child, int Order);

		void SetName([In][TComponentName] string NewName);

		void ReadState(TReader Reader);

		void PaletteCreated();

		void Notification(Component AComponent, TOperation Operation);

		void Loaded();

		Component GetChildParent();

		Component GetChildOwner();

		void GetChildren(TGetChildProc Proc, Component Root);
	}

	/// <summary>
	/// Assign and AssignTo are typed on MarshalByRefObject, so any remotable object can be passed
	/// in.
	/// </summary>
	[ComVisible(false)]
	[CLSCompliant(false)]
	public interface IPersistentComponent
	{
		IDesignerNotify GetRootDesigner();

		string GetNamePath();

		/// <summary>
		/// Assign pulls state from Source into the implementer, while AssignTo pushes into Dest.
		/// Both are part of the contract.
		/// </summary>
		void Assign(MarshalByRefObject Source);

		MarshalByRefObject GetOwner();

		void DefineProperties(TFiler Filer);

		void AssignTo(MarshalByRefObject Dest);
	}

	/// <summary>
	/// In every ComImport interface below, member order sets the vtable slot. Adding, removing or
	/// reordering members makes calls land on the wrong native method.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000517-0000-0010-8000-00AA006D2EA4")]
	public interface ADOCommandConstruction
	{
		/// <summary>
		/// Marshaling as IUnknown passes the raw COM pointer. No IDispatch wrapper or variant
		/// conversion is involved.
		/// </summary>
		[Browsable(false)]
		object OLEDBCommand
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.IUnknown)]
			set;
		}
	}

	/// <summary>
	/// Being dual, this interface is reachable both by vtable and through IDispatch, unlike
	/// ADOCommandConstruction, which is IUnknown-only.
	/// </summary>
	[ComImport]
	[Guid("00000283-0000-0010-8000-00AA006D2EA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface ADORecordsetConstruction
	{
		[Browsable(false)]
		object Rowset
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.IUnknown)]
			set;
		}

		[Browsable(false)]
		int Chapter
		{
			get;
			set;
		}

		[Browsable(false)]
		object RowPosition
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.IUnknown)]
			set;
		}
	}

	/// <summary>
	/// THandle-marked IntPtr parameters carry native handle values unchanged. uMsg selects the
	/// notification being delivered.
	/// </summary>
	public delegate int BFFCALLBACK([THandle] IntPtr Wnd, uint uMsg, [THandle] IntPtr lParam, [THandle] IntPtr lpData);

	/// <summary>
	/// These are callback reply codes, numbered 0 (cbrUSEDEF) through 8 (cbrRETRY).
	/// </summary>
	public enum CBRType : uint
	{
		cbrUSEDEF,
		cbrCONTINUE,
		cbrABORT,
		cbrCHKINPUT,
		cbrYES,
		cbrNO,
		cbrPARTIALASSIST,
		cbrSKIP,
		cbrRETRY
	}

	/// <summary>
	/// The reserved names keep each active member at its fixed number. For example, cbTABLECHANGED
	/// sits at 18 because cbRESERVED9 to 17 fill the gap.
	/// </summary>
	public enum CBType : uint
	{
		cbGENERAL,
		cbRESERVED1,
		cbRESERVED2,
		cbINPUTREQ,
		cbRESERVED4,
		cbRESERVED5,
		cbBATCHRESULT,
		cbRESERVED7,
		cbRESTRUCTURE,
		cbRESERVED9,
		cbRESERVED10,
		cbRESERVED11,
		cbRESERVED12,
		cbRESERVED13,
		cbRESERVED14,
		cbRESERVED15,
		cbRESERVED16,
		cbRESERVED17,
		cbTABLECHANGED,
		cbRESERVED19,
		cbCANCELQRY,
		cbSERVERCALL,
		cbRESERVED22,
		cbGENPROGRESS,
		cbDBASELOGIN,
		cbDELAYEDUPD,
		cbFIELDRECALC,
		cbTRACE,
		cbDBLOGIN,
		cbDETACHNOTIFY,
		/// <summary>
		/// Because numbering starts at zero, cbNBROFCBS equals 30, the number of members declared
		/// before it.
		/// </summary>
		cbNBROFCBS
	}

	/// <summary>
	/// Properties appears first so that it occupies the first slot after the IDispatch methods,
	/// which matches the COM layout.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("00000508-0000-0010-8000-00AA006D2EA4")]
	public interface Command15
	{
		[Browsable(false)]
		Properties Properties
		{
			get;
		}

		/// <summary>
		/// ActiveConnection is split into explicit get_ and set_ methods instead of a property, so
		/// each occupies its own vtable slot in this order.
		/// </summary>
		_Connection get_ActiveConnection();

		void set_ActiveConnection([In] _Connection ppvObject);

		/// <summary>
		/// This second setter takes a variant, so the native side receives a VARIANT rather than a
		/// typed _Connection pointer.
		/// </summary>
		void _set_ActiveConnection([OleVariant] object ppvObject);

		[Browsable(false)]
		string CommandText
		{
			get;
			[param: In]
			set;
		}

		[Browsable(false)]
		int CommandTimeout
		{
			get;
			set;
		}

		[Browsable(false)]
		Borland.Delphi.WordBool Prepared
		{
			get;
			set;
		}

		/// <summary>
		/// RecordsAffected comes back as a variant. Parameters is passed by ref, so the callee may
		/// rewrite the caller's object.
		/// </summary>
		_Recordset Execute([OleVariant] out object RecordsAffected, [In][OleVariant] ref object Parameters, int Options);

		_Parameter CreateParameter([In] string Name, [TOleEnum] uint Type_, [TOleEnum] uint Direction, int Size, [OleVariant] object Value);

		[Browsable(false)]
		Parameters Parameters
		{
			get;
		}

		[Browsable(false)]
		[TOleEnum]
		uint CommandType
		{
			[return: TOleEnum]
			get;
			[param: TOleEnum]
			set;
		}

		[Browsable(false)]
		string Name
		{
			get;
			[param: In]
			set;
		}
	}

	/// <summary>
	/// The getters and setters of each property occupy adjacent slots. Splitting a pair or moving a
	/// property shifts every later method.
	/// </summary>
	[ComImport]
	[Guid("00000515-0000-0010-8000-00AA006D2EA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface Connection15
	{
		[Browsable(false)]
		Properties Properties
		{
			get;
		}

		[Browsable(false)]
		string ConnectionString
		{
			get;
			[param: In]
			set;
		}

		[Browsable(false)]
		int CommandTimeout
		{
			get;
			set;
		}

		[Browsable(false)]
		int ConnectionTimeout
		{
			get;
			set;
		}

		[Browsable(false)]
		string Version
		{
			get;
		}

		void Close();

		_Recordset Execute([In] string CommandText, [OleVariant] out object RecordsAffected, int Options);

		/// <summary>
		/// BeginTrans returns an int to the caller, unlike CommitTrans and RollbackTrans, which
		/// return nothing.
		/// </summary>
		int BeginTrans();

		void CommitTrans();

		void RollbackTrans();

		/// <summary>
		/// UserID and Password are passed separately from ConnectionString and are marked In, so
		/// they flow only toward the COM object.
		/// </summary>
		void Open([In] string ConnectionString, [In] string UserID, [In] string Password, int Options);

		[Browsable(false)]
		Errors Errors
		{
			get;
		}

		[Browsable(false)]
		string DefaultDatabase
		{
			get;
			[param: In]
			set;
		}

		[TOleEnum]
		[Browsable(false)]
		uint IsolationLevel
		{
			[return: TOleEnum]
			get;
			[param: TOleEnum]
			set;
		}

		[Browsable(false)]
		int Attributes
		{
			get;
			set;
		}

		[Browsable(false)]
		[TOleEnum]
		uint CursorLocation
		{
			[return: TOleEnum]
			get;
			[param: TOleEnum]
			set;
		}

		[Browsable(false)]
		[TOleEnum]
		uint Mode
		{
			[return: TOleEnum]
			get;
			[param: TOleEnum]
			set;
		}

		[Browsable(false)]
		string Provider
		{
			get;
			[param: In]
			set;
		}

		[Browsable(false)]
		int State
		{
			get;
		}

		_Recordset OpenSchema([TOleEnum] uint Schema, [OleVariant] object Restrictions, [OleVariant] object SchemaID);
	}

	/// <summary>
	/// This IUnknown-based event interface is implemented by the managed side and called from COM,
	/// so the method order must match the native event layout.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("00000402-0000-0010-8000-00AA006D2EA4")]
	public interface ConnectionEventsVt
	{
		/// <summary>
		/// adStatus is passed by ref in every event, which lets the handler hand a changed status
		/// back to the caller.
		/// </summary>
		void InfoMessage([In] Error pError, [TOleEnum] ref uint adStatus, [In] _Connection pConnection);

		void BeginTransComplete(int TransactionLevel, [In] Error pError, [TOleEnum] ref uint adStatus, [In] _Connection pConnection);

		void CommitTransComplete([In] Error pError, [TOleEnum] ref uint adStatus, [In] _Connection pConnection);

		void RollbackTransComplete([In] Error pError, [TOleEnum] ref uint adStatus, [In] _Connection pConnection);

		void WillExecute(ref string Source, [TOleEnum] ref uint CursorType, [TOleEnum] ref uint LockType, ref int Options, [TOleEnum] ref uint adStatus, [In] _Command pCommand, [In] _Recordset pRecordset, [In] _Connection pConnection);

		void ExecuteComplete(int RecordsAffected, [In] Error pError, [TOleEnum] ref uint adStatus, [In] _Command pCommand, [In] _Recordset pRecordset, [In] _Connection pConnection);

		/// <summary>
		/// ConnectionString, UserID, Password and Options are all ref, so a handler can rewrite
		/// them, and the caller sees the new values.
		/// </summary>
		void WillConnect(ref string ConnectionString, ref string UserID, ref string Password, ref int Options, [TOleEnum] ref uint adStatus, [In] _Connection pConnection);

		void ConnectComplete([In] Error pError, [TOleEnum] ref uint adStatus, [In] _Connection pConnection);

		void Disconnect([TOleEnum] ref uint adStatus, [In] _Connection pConnection);
	}

	public delegate int DTT_CALLBACK_PROC([THandle] IntPtr hdc, IntPtr pszText, int cchText, IntPtr prc, uint dwFlags, [THandle] IntPtr lParam);

	public enum EConnectFlag : byte
	{
		eConnect,
		eReconnect,
		eDisconnect
	}

	/// <summary>
	/// All members are read-only properties. SQLState and NativeError sit beside the generic
	/// Number.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("00000500-0000-0010-8000-00AA006D2EA4")]
	public interface Error
	{
		[Browsable(false)]
		int Number
		{
			get;
		}

		[Browsable(false)]
		string Source
		{
			get;
		}

		[Browsable(false)]
		string Description
		{
			get;
		}

		[Browsable(false)]
		string HelpFile
		{
			get;
		}

		[Browsable(false)]
		int HelpContext
		{
			get;
		}

		[Browsable(false)]
		string SQLState
		{
			get;
		}

		[Browsable(false)]
		int NativeError
		{
			get;
		}
	}

	/// <summary>
	/// _NewEnum hands back the raw IUnknown of an enumerator for walking the collection.
	/// </summary>
	[ComImport]
	[Guid("00000501-0000-0010-8000-00AA006D2EA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface Errors
	{
		[Browsable(false)]
		int Count
		{
			get;
		}

		[return: MarshalAs(UnmanagedType.IUnknown)]
		object _NewEnum();

		void Refresh();

		/// <summary>
		/// The index is a variant object, so its kind, for example a number or a string, is
		/// interpreted by the COM side.
		/// </summary>
		[Browsable(false)]
		Error this[[OleVariant] object Index]
		{
			get;
		}

		void Clear();
	}

	public enum FLDRights : uint
	{
		fldrREADWRITE,
		fldrREADONLY,
		fldrNONE,
		fldrUNKNOWN
	}

	public enum FLDVchk : uint
	{
		fldvNOCHECKS,
		fldvHASCHECKS,
		fldvUNKNOWN
	}

	/// <summary>
	/// Value is typed TOleVarData, while OriginalValue and UnderlyingValue are plain variant
	/// objects. The three do not share a marshaling path.
	/// </summary>
	[ComImport]
	[Guid("0000054C-0000-0010-8000-00AA006D2EA4")]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	public interface Field
	{
		[Browsable(false)]
		Properties Properties
		{
			get;
		}

		[Browsable(false)]
		int ActualSize
		{
			get;
		}

		[Browsable(false)]
		int Attributes
		{
			get;
			set;
		}

		[Browsable(false)]
		int DefinedSize
		{
			get;
			set;
		}

		[Browsable(false)]
		string Name
		{
			get;
		}

		[Browsable(false)]
		[TOleEnum]
		uint Type_
		{
			[return: TOleEnum]
			get;
			[param: TOleEnum]
			set;
		}

		/// <summary>
		/// This is the only read-write value property. OriginalValue and UnderlyingValue below have
		/// getters only.
		/// </summary>
		[Browsable(false)]
		TOleVarData Value
		{
			get;
			set;
		}

		[Browsable(false)]
		byte Precision
		{
			get;
			set;
		}

		[Browsable(false)]
		byte NumericScale
		{
			get;
			set;
		}

		/// <summary>
		/// AppendChunk and GetChunk move data in pieces. GetChunk's Length caps each read.
		/// </summary>
		void AppendChunk([OleVariant] object Data);

		[return: OleVariant]
		object GetChunk(int Length);

		[Browsable(false)]
		[OleVariant]
		object OriginalValue
		{
			[return: OleVariant]
			get;
		}

		[OleVariant]
		[Browsable(false)]
		object UnderlyingValue
		{
			[return: OleVariant]
			get;
		}

		[Browsable(false)]
		object DataFormat
		{
			[return: MarshalAs(UnmanagedType.IUnknown)]
			get;
			[param: In]
			[param: MarshalAs(UnmanagedType.IUnknown)]
			set;
		}
	}

	/// <summary>
	/// The first four members are in the same order as Fields15, and Append and Delete follow them,
	/// so the shared slots line up with the older layout.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("0000054D-0000-0010-8000-00AA006D2EA4")]
	public interface Fields
	{
		[Browsable(false)]
		int Count
		{
			get;
		}

		[return: MarshalAs(UnmanagedType.IUnknown)]
		object _NewEnum();

		void Refresh();

		[Browsable(false)]
		Field this[[OleVariant] object Index]
		{
			get;
		}

		/// <summary>
		/// Type_ and Attrib are passed as uint enum values. DefinedSize is a plain int.
		/// </summary>
		void Append([In] string Name, [TOleEnum] uint Type_, int DefinedSize, [TOleEnum] uint Attrib);

		void Delete([OleVariant] object Index);
	}

	/// <summary>
	/// This interface has the same members as the start of Fields, under its own Guid, and no
	/// Append or Delete.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsDual)]
	[Guid("00000506-0000-0010-8000-00AA006D2EA4")]
	public interface Fields15
	{
		[Browsable(false)]
		int Count
		{
			get;
		}

		[return: MarshalAs(UnmanagedType.IUnknown)]
		object _NewEnum();

		void Refresh();

		[Browsable(false)]
		Field this[[OleVariant] object Index]
		{
			get;
		}
	}

	/// <summary>
	/// The LongBool result is handed back to the code that invoked the enumerator for each
	/// attribute. dwError accompanies each call.
	/// </summary>
	public delegate Borland.Delphi.LongBool GOPHER_ATTRIBUTE_ENUMERATOR(GOPHER_ATTRIBUTE_TYPE lpAttributeInfo, uint dwError);

	/// <summary>
	/// PreserveSig keeps each HRESULT as the int return value, so failures come back as return
	/// codes that the caller must check rather than as exceptions.
	/// </summary>
	[ComImport]
	[Guid("0C733A8C-2A1C-11CE-ADE5-00AA0044773D")]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IAccessor
	{
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[return: HRESULT]
		int AddRefAccessor(uint HACCESSOR, IntPtr pcRefCount);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		[return: HRESULT]
		int CreateAccessor(uint dwAccessorFlags, uint cBindings, [In] DBBINDING[] rgBindings, uint cbRowSize, ref uint phAccessor, IntPtr rgStatus);

		/// <summary>
		/// prgBindings receives a native pointer to the binding array. pcBindings is updated by
		/// reference with the count.
		/// </summary>
		[MethodImpl(MethodImplOptions.PreserveSig)]
		[return: HRESULT]
		int GetBindings(uint HACCESSOR, IntPtr pdwAccessorFlags, ref uint pcBindings, out IntPtr prgBindings);

		[MethodImpl(MethodImplOptions.PreserveSig)]
		[return: HRESULT]
		int ReleaseAccessor(uint HACCESSOR, IntPtr pcRefCount);
	}

	/// <summary>
	/// This has the same Guid and slots as IAccessor but without PreserveSig, so the runtime turns
	/// a failing HRESULT into a thrown exception.
	/// </summary>
	[ComImport]
	[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	[Guid("0C733A8C-2A1C-11CE-ADE5-00AA0044773D")]
	public interface IAccessorSC
	{
		/// <summary>
		/// The methods return void here because the interop layer consumes the HRESULT. A success
		/// code is not visible to the caller.
		/// </summary>
		void AddRefAccessor(uint HACCESSOR, IntPtr pcRefCount);

		void CreateAccessor(uint dwAccessorFlags, uint cBindings, [In] DBBINDING[] rgBindings, uint cbRowSize, ref uint phAccessor, IntPtr rgStatus);

		void GetBindings(uint HACCESSOR, IntPtr pdwAccessorFlags, ref uint pcBindings, out IntPtr prgBindings);

		void ReleaseAccessor(uint HACCESSOR, IntPtr pcRefCount);
	}
}
