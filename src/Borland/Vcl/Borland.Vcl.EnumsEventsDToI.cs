using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// Returns an HRESULT as a plain int, so failure shows up as a negative code, not an exception.
	/// The Guid arguments are marshaled as pointers to the structures, and the object comes back as
	/// an interface pointer.
	/// </summary>
	[return: HRESULT]
	public unsafe delegate int TDLLGetClassObject([In][MarshalAs(UnmanagedType.LPStruct)] Guid clsid, [In][MarshalAs(UnmanagedType.LPStruct)] Guid iid, [MarshalAs(UnmanagedType.Interface)] out object pv);
	[return: HRESULT]
	public unsafe delegate int TDLLRegisterServer();
	[return: HRESULT]
	public unsafe delegate int TDLLUnregisterServer();
	/// <summary>
	/// The values are ordinals from 0 and the underlying type is byte. Reordering or inserting
	/// members changes the stored numbers that callers switch on.
	/// </summary>
	public enum TDataAction : byte
	{
		daFail,
		daAbort,
		daRetry
	}
	public delegate void TDataChangeEvent(object Sender, TField Field);
	public enum TDataEvent : byte
	{
		deFieldChange,
		deRecordChange,
		deDataSetChange,
		deDataSetScroll,
		deLayoutChange,
		deUpdateRecord,
		deUpdateState,
		deCheckBrowseMode,
		dePropertyChange,
		deFieldListChange,
		deFocusControl,
		deParentScroll,
		deConnectChange,
		deReconcileError,
		deDisabledStateChange
	}
	public delegate void TDataOperation();
	/// <summary>
	/// Action is passed by reference so the handler can replace it with one of the TDataAction
	/// values.
	/// </summary>
	public delegate void TDataSetErrorEvent(TDataSet DataSet, EDatabaseError E, ref TDataAction Action);
	public delegate void TDataSetNotifyEvent(TDataSet DataSet);
	/// <summary>
	/// The order is significant because each member's value is its position. Keep new states at the
	/// end so that existing stored or compared values keep their meaning.
	/// </summary>
	public enum TDataSetState : byte
	{
		dsInactive,
		dsBrowse,
		dsEdit,
		dsInsert,
		dsSetKey,
		dsCalcFields,
		dsFilter,
		dsNewValue,
		dsOldValue,
		dsCurValue,
		dsBlockRead,
		dsInternalCalc,
		dsOpening
	}
	public delegate void TDefUpdateMethod();
	public enum TDefaultMonitor : byte
	{
		dmDesktop,
		dmPrimary,
		dmMainForm,
		dmActiveForm
	}
	public enum TDerivationMethod : byte
	{
		dmNone,
		dmComplexExtension,
		dmComplexRestriction,
		dmSimpleExtension,
		dmSimpleRestriction
	}
	/// <summary>
	/// EventStatus is by reference so the handler can overwrite the status it was given.
	/// </summary>
	public delegate void TDisconnectEvent(TADOConnection Connection, ref TEventStatus EventStatus);
	public delegate void TDockDropEvent(object Sender, TDragDockObject Source, int X, int Y);
	public enum TDockOrientation : byte
	{
		doNoOrient,
		doHorizontal,
		doVertical
	}
	/// <summary>
	/// Accept is by reference so the handler can set whether the drop is allowed. State tells which
	/// phase of the drag the call is in.
	/// </summary>
	public delegate void TDockOverEvent(object Sender, TDragDockObject Source, int X, int Y, TDragState State, ref bool Accept);
	public delegate void TDragDropEvent(object Sender, object Source, int X, int Y);
	public enum TDragKind : byte
	{
		dkDrag,
		dkDock
	}
	public enum TDragMessage : byte
	{
		dmDragEnter,
		dmDragLeave,
		dmDragMove,
		dmDragDrop,
		dmDragCancel,
		dmFindTarget
	}
	public enum TDragMode : byte
	{
		dmManual,
		dmAutomatic
	}
	public delegate void TDragOverEvent(object Sender, object Source, int X, int Y, TDragState State, ref bool Accept);
	public enum TDragState : byte
	{
		dsDragEnter,
		dsDragLeave,
		dsDragMove
	}
	public delegate void TDrawItemEvent(TWinControl Control, int Index, TRect Rect, TOwnerDrawState State);
	public enum TDrawingStyle : byte
	{
		dsFocus,
		dsSelected,
		dsNormal,
		dsTransparent
	}
	public enum TDuplicates : byte
	{
		dupIgnore,
		dupAccept,
		dupError
	}
	public enum TEditCharCase : byte
	{
		ecNormal,
		ecUpperCase,
		ecLowerCase
	}
	public enum TEllipsisPosition : byte
	{
		epNone,
		epPathEllipsis,
		epEndEllipsis,
		epWordEllipsis
	}
	public delegate void TEndBandMoveEvent(object Sender, TControl Control);
	public delegate void TEndDragEvent(object Sender, object Target, int X, int Y);
	public delegate void TEndOfRecordsetEvent(TCustomADODataSet DataSet, ref WordBool MoreData, ref TEventStatus EventStatus);
	public delegate void TEnumActionProc(string Category, [Borland.Delphi.TAliasType(typeof(TBasicAction.ActionClassType))] TBasicAction.ActionClassType ActionClass, object Info);
	public enum TEventReason : byte
	{
		erAddNew,
		erDelete,
		erUpdate,
		erUndoUpdate,
		erUndoAddNew,
		erUndoDelete,
		erRequery,
		erResynch,
		erClose,
		erMove,
		erFirstChange,
		erMoveFirst,
		erMoveNext,
		erMovePrevious,
		erMoveLast
	}
	public enum TEventStatus : byte
	{
		esOK,
		esErrorsOccured,
		esCantDeny,
		esCancel,
		esUnwantedEvent
	}
	public delegate void TExceptionEvent(object Sender, System.Exception E);
	public delegate void TExecuteCompleteEvent(TADOConnection Connection, int RecordsAffected, Error Error, ref TEventStatus EventStatus, _Command Command, _Recordset Recordset);
	/// <summary>
	/// Each member's ordinal n pairs with the bit 1 &lt;&lt; n in TExecuteOptions. The two enums
	/// must keep the same member order.
	/// </summary>
	public enum TExecuteOption : byte
	{
		eoAsyncExecute,
		eoAsyncFetch,
		eoAsyncFetchNonBlocking,
		eoExecuteNoRecords
	}
	/// <summary>
	/// This is the set form of TExecuteOption: a member with ordinal n has the value 1 &lt;&lt; n,
	/// for example eoExecuteNoRecords is ordinal 3, which gives 0x8. A byte holds at most eight
	/// such members.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TExecuteOption))]
	public enum TExecuteOptions : byte
	{
		eoAsyncExecute = 1,
		eoAsyncFetch = 0x2,
		eoAsyncFetchNonBlocking = 0x4,
		eoExecuteNoRecords = 0x8
	}
	public enum TExpandStyle : byte
	{
		emAddRows,
		emAddColumns,
		emFixedSize
	}
	public enum TExprNodeKind : byte
	{
		enField,
		enConst,
		enOperator,
		enFunc
	}
	public enum TExprScopeKind : byte
	{
		skField,
		skAgg,
		skConst
	}
	public enum TExprToken : byte
	{
		etEnd,
		etSymbol,
		etName,
		etLiteral,
		etLParen,
		etRParen,
		etEQ,
		etNE,
		etGE,
		etLE,
		etGT,
		etLT,
		etADD,
		etSUB,
		etMUL,
		etDIV,
		etComma,
		etLIKE,
		etISNULL,
		etISNOTNULL,
		etIN
	}
	/// <summary>
	/// The unsafe delegates below are callback shapes for native code. A delegate passed to native
	/// code must be kept referenced for as long as native code may call it; otherwise the garbage
	/// collector can reclaim it.
	/// </summary>
	public delegate void TFDApplyEvent(object Sender, [THandle] IntPtr Wnd);
	public unsafe delegate void TFNAPCProc([THandle] IntPtr dwParam);
	public unsafe delegate LongBool TFNAbortProc([THandle] IntPtr DC, int p2);
	public unsafe delegate int TFNCalInfoEnumProc(IntPtr p1);
	public unsafe delegate int TFNCodepageEnumProc(IntPtr p1);
	/// <summary>
	/// Hook and procedure callbacks return a handle-sized value, so the result has pointer width on
	/// both 32-bit and 64-bit processes.
	/// </summary>
	[return: THandle]
	public unsafe delegate IntPtr TFNCommDlgHook([THandle] IntPtr Wnd, uint Message, [THandle] IntPtr wParam, [THandle] IntPtr lParam);
	public unsafe delegate int TFNDateFmtEnumProc(IntPtr p1);
	/// <summary>
	/// Returns an HRESULT as a plain int, like the DLL entry point delegates above.
	/// </summary>
	[return: HRESULT]
	public unsafe delegate int TFNDeferredFillIn(IntPtr ExInfo);
	public delegate uint TFNDevCaps(string DeviceName, string Port, uint Index, string Output, ref _devicemode DevMode);
	public delegate uint TFNDevMode([THandle] IntPtr Wnd, [THandle] IntPtr Driver, ref _devicemode DevModeOutput, string DeciveName, string Port, ref _devicemode DevModeInput, string Profile, uint Mode);
	[return: THandle]
	public unsafe delegate IntPtr TFNDlgProc([THandle] IntPtr p1, uint p2, [THandle] IntPtr p3, [THandle] IntPtr p4);
	public unsafe delegate LongBool TFNDrawStateProc([THandle] IntPtr hdc, [THandle] IntPtr lData, [THandle] IntPtr wData, int cx, int cy);
	public unsafe delegate int TFNEditWordBreakProc(string lpch, int ichCurrent, int cch, int code);
	/// <summary>
	/// The handle table and record are passed by reference, marked In, so changes made by the
	/// callback are not copied back.
	/// </summary>
	public unsafe delegate int TFNEnhMFEnumProc([THandle] IntPtr DC, [System.Runtime.InteropServices.In] ref tagHANDLETABLE p2, [System.Runtime.InteropServices.In] ref tagENHMETARECORD p3, int p4, [THandle] IntPtr p5);
	public unsafe delegate uint TFNExportFunc(IntPtr pbData, IntPtr pvCallbackContext, uint ulLength);
	public unsafe delegate IntPtr TFNFiberStartRoutine(IntPtr lpFiberParameter);
	public unsafe delegate int TFNFontEnumExDVProc([System.Runtime.InteropServices.In] ref tagENUMLOGFONTEXDV logfont, [System.Runtime.InteropServices.In] ref tagNEWTEXTMETRIC textmetric, uint FontType, [THandle] IntPtr lParam);
	public unsafe delegate int TFNFontEnumExDVProcA([System.Runtime.InteropServices.In] ref tagENUMLOGFONTEXDVA logfont, [System.Runtime.InteropServices.In] ref tagNEWTEXTMETRICA textmetric, uint FontType, [THandle] IntPtr lParam);
	public unsafe delegate int TFNFontEnumExDVProcW([System.Runtime.InteropServices.In] ref tagENUMLOGFONTEXDVW logfont, [System.Runtime.InteropServices.In] ref tagNEWTEXTMETRICW textmetric, uint FontType, [THandle] IntPtr lParam);
	public unsafe delegate int TFNFontEnumExProc([System.Runtime.InteropServices.In] ref tagENUMLOGFONTEX logfont, [System.Runtime.InteropServices.In] ref tagNEWTEXTMETRIC textmetric, uint FontType, [THandle] IntPtr lParam);
	public unsafe delegate int TFNFontEnumExProcA([System.Runtime.InteropServices.In] ref tagENUMLOGFONTEXA logfont, [System.Runtime.InteropServices.In] ref tagNEWTEXTMETRICA textmetric, uint FontType, [THandle] IntPtr lParam);
	public unsafe delegate int TFNFontEnumExProcW([System.Runtime.InteropServices.In] ref tagENUMLOGFONTEXW logfont, [System.Runtime.InteropServices.In] ref tagNEWTEXTMETRICW textmetric, uint FontType, [THandle] IntPtr lParam);
	public unsafe delegate int TFNGObjEnumProc(IntPtr lpvoid, [THandle] IntPtr lparam);
	/// <summary>
	/// The StringBuilder receives the text. Its capacity should cover the size passed in cbBuffer.
	/// </summary>
	public unsafe delegate uint TFNGetProfilePath(string pszUsername, System.Text.StringBuilder pszBuffer, uint cbBuffer);
	public unsafe delegate LongBool TFNGrayStringProc([THandle] IntPtr DC, [THandle] IntPtr p2, int p3);
	public unsafe delegate LongBool TFNHandlerRoutine(uint CtrlType);
	[return: THandle]
	public unsafe delegate IntPtr TFNHookProc(int code, [THandle] IntPtr wparam, [THandle] IntPtr lparam);
	public unsafe delegate int TFNICMEnumProc(string p1, [THandle] IntPtr p2);
	public unsafe delegate uint TFNImportFunc(IntPtr pbData, IntPtr pvCallbackContext, uint ulLength);
	public unsafe delegate void TFNLineDDAProc(int p1, int p2, [THandle] IntPtr lparam);
	public unsafe delegate int TFNLocaleEnumProc(IntPtr p1);
	public unsafe delegate int TFNMFEnumProc([THandle] IntPtr DC, [System.Runtime.InteropServices.In] ref tagHANDLETABLE p2, [System.Runtime.InteropServices.In] ref tagMETARECORD p3, int p4, [THandle] IntPtr p5);
	[return: THandle]
	public unsafe delegate IntPtr TFNMsgHookProc(int code, [THandle] IntPtr wparam, [THandle] IntPtr lparam);
	public unsafe delegate LongBool TFNNameEnumProc(string p1, [THandle] IntPtr p2);
	public unsafe delegate int TFNOldFontEnumProc([System.Runtime.InteropServices.In] ref tagLOGFONT logfont, [System.Runtime.InteropServices.In] ref tagTEXTMETRIC textmetric, uint dword, [THandle] IntPtr lparam);
	public unsafe delegate int TFNOldFontEnumProcA([System.Runtime.InteropServices.In] ref tagLOGFONTA logfont, [System.Runtime.InteropServices.In] ref tagTEXTMETRICA textmetric, uint dword, [THandle] IntPtr lparam);
	public unsafe delegate int TFNOldFontEnumProcW([System.Runtime.InteropServices.In] ref tagLOGFONTW logfont, [System.Runtime.InteropServices.In] ref tagTEXTMETRICW textmetric, uint dword, [THandle] IntPtr lparam);
	public unsafe delegate LongBool TFNProcessPolicies(string pszPath, string pszUsername, string pszComputerName, uint dwFlags);
	/// <summary>
	/// The file sizes and byte counts are 64-bit, so files larger than 4 GB report correctly.
	/// </summary>
	public unsafe delegate uint TFNProgressRoutine(long TotalFileSize, long TotalBytesTransferred, long StreamSize, long StreamBytesTransferred, uint dwStreamNumber, uint dwCallbackReason, [THandle] IntPtr hSourceFile, [THandle] IntPtr hDestinationFile, IntPtr lpData);
	public unsafe delegate LongBool TFNPropEnumProc([THandle] IntPtr p1, string p2, [THandle] IntPtr p3);
	public unsafe delegate LongBool TFNPropEnumProcEx([THandle] IntPtr p1, string p2, [THandle] IntPtr p3, [THandle] IntPtr p4);
	/// <summary>
	/// total_outlen is by reference so the callback can report how many bytes it wrote.
	/// </summary>
	public unsafe delegate uint TFNQueryHandler(IntPtr keycontext, [System.Runtime.InteropServices.In] ref val_context val_list, uint num_vals, IntPtr outputbuffer, ref uint total_outlen, uint input_blen);
	public unsafe delegate uint TFNReconcileProfile(string pszCentralFile, string pszLocalFile, uint dwFlags);
	public unsafe delegate void TFNSendAsyncProc([THandle] IntPtr p1, uint p2, [THandle] IntPtr p3, [THandle] IntPtr p4);
	public unsafe delegate uint TFNThreadStartRoutine(IntPtr lpThreadParameter);
	public unsafe delegate int TFNTimeFmtEnumProc(IntPtr p1);
	/// <summary>
	/// The time arrives as two 32-bit halves, low and high, which together form a 64-bit value.
	/// </summary>
	public unsafe delegate void TFNTimerAPCRoutine(IntPtr lpArgToCompletionRoutine, uint dwTimerLowValue, uint dwTimerHighValue);
	public unsafe delegate void TFNTimerProc([THandle] IntPtr p1, uint p2, [THandle] IntPtr p3, uint p4);
	public unsafe delegate int TFNTopLevelExceptionFilter([System.Runtime.InteropServices.In] ref _EXCEPTION_POINTERS ExceptionInfo);
	/// <summary>
	/// The parameter named event is escaped with @ because event is a C# keyword.
	/// </summary>
	public unsafe delegate void TFNWinEventProc([THandle] IntPtr hWinEventHook, uint @event, [THandle] IntPtr hwnd, int idObject, int idChild, uint idEventThread, uint dwmsEventTime);
	public unsafe delegate LongBool TFNWndEnumProc([THandle] IntPtr p1, [THandle] IntPtr p2);
	[return: THandle]
	public unsafe delegate IntPtr TFNWndProc([THandle] IntPtr p1, uint p2, [THandle] IntPtr p3, [THandle] IntPtr p4);
	public delegate void TFetchProgressEvent(TCustomADODataSet DataSet, int Progress, int MaxProgress, ref TEventStatus EventStatus);
	/// <summary>
	/// Ordinal n pairs with bit 1 &lt;&lt; n in TFieldAttributes, for example faFixed is ordinal 5,
	/// which gives 0x20.
	/// </summary>
	public enum TFieldAttribute : byte
	{
		faHiddenCol,
		faReadonly,
		faRequired,
		faLink,
		faUnNamed,
		faFixed
	}
	/// <summary>
	/// Six bits are used, 0x01 to 0x20, so the byte still has room for two more members.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TFieldAttribute))]
	public enum TFieldAttributes : byte
	{
		faHiddenCol = 1,
		faReadonly = 0x2,
		faRequired = 0x4,
		faLink = 0x8,
		faUnNamed = 0x10,
		faFixed = 0x20
	}
	public delegate void TFieldChangeCompleteEvent(TCustomADODataSet DataSet, int FieldCount, [OleVariant] object Fields, Error Error, ref TEventStatus EventStatus);
	public delegate void TFieldGetTextEvent(TField Sender, ref string Text, bool DisplayText);
	public enum TFieldKind : byte
	{
		fkData,
		fkCalculated,
		fkLookup,
		fkInternalCalc,
		fkAggregate
	}
	/// <summary>
	/// The set form of TFieldKind, with fkAggregate at ordinal 4, which gives 0x10.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TFieldKind))]
	public enum TFieldKinds : byte
	{
		fkData = 1,
		fkCalculated = 0x2,
		fkLookup = 0x4,
		fkInternalCalc = 0x8,
		fkAggregate = 0x10
	}
	public delegate void TFieldNotifyEvent(TField Sender);
	public delegate void TFieldSetTextEvent(TField Sender, string Text);
	/// <summary>
	/// The ordinals run from 0 to 41 and fit in a byte. The order must stay fixed because each
	/// value is its position.
	/// </summary>
	public enum TFieldType : byte
	{
		ftUnknown,
		ftString,
		ftSmallint,
		ftInteger,
		ftWord,
		ftBoolean,
		ftFloat,
		ftCurrency,
		ftBCD,
		ftDate,
		ftTime,
		ftDateTime,
		ftBytes,
		ftVarBytes,
		ftAutoInc,
		ftBlob,
		ftMemo,
		ftGraphic,
		ftFmtMemo,
		ftParadoxOle,
		ftDBaseOle,
		ftTypedBinary,
		ftCursor,
		ftFixedChar,
		ftWideString,
		ftLargeint,
		ftADT,
		ftArray,
		ftReference,
		ftDataSet,
		ftOraBlob,
		ftOraClob,
		ftVariant,
		ftInterface,
		ftIDispatch,
		ftGuid,
		ftTimeStamp,
		ftFMTBcd,
		ftFixedWideChar,
		ftWideMemo,
		ftOraTimeStamp,
		ftOraInterval
	}
	public delegate void TFileDialogCloseEvent(object Sender, ref bool CanClose);
	public delegate void TFileDialogFolderChangingEvent(object Sender, ref bool CanChange);
	/// <summary>
	/// There are 21 members, so the set form needs more than 16 bits.
	/// </summary>
	public enum TFileDialogOption : byte
	{
		fdoOverWritePrompt,
		fdoStrictFileTypes,
		fdoNoChangeDir,
		fdoPickFolders,
		fdoForceFileSystem,
		fdoAllNonStorageItems,
		fdoNoValidate,
		fdoAllowMultiSelect,
		fdoPathMustExist,
		fdoFileMustExist,
		fdoCreatePrompt,
		fdoShareAware,
		fdoNoReadOnlyReturn,
		fdoNoTestFileCreate,
		fdoHideMRUPlaces,
		fdoHidePinnedPlaces,
		fdoNoDereferenceLinks,
		fdoDontAddToRecent,
		fdoForceShowHidden,
		fdoDefaultNoMiniMode,
		fdoForcePreviewPaneOn
	}
	/// <summary>
	/// This set uses uint because its highest bit is 1 &lt;&lt; 20 = 0x100000, which would overflow
	/// a ushort.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TFileDialogOption))]
	public enum TFileDialogOptions : uint
	{
		fdoOverWritePrompt = 1u,
		fdoStrictFileTypes = 0x2u,
		fdoNoChangeDir = 0x4u,
		fdoPickFolders = 0x8u,
		fdoForceFileSystem = 0x10u,
		fdoAllNonStorageItems = 0x20u,
		fdoNoValidate = 0x40u,
		fdoAllowMultiSelect = 0x80u,
		fdoPathMustExist = 0x100u,
		fdoFileMustExist = 0x200u,
		fdoCreatePrompt = 0x400u,
		fdoShareAware = 0x800u,
		fdoNoReadOnlyReturn = 0x1000u,
		fdoNoTestFileCreate = 0x2000u,
		fdoHideMRUPlaces = 0x4000u,
		fdoHidePinnedPlaces = 0x8000u,
		fdoNoDereferenceLinks = 0x10000u,
		fdoDontAddToRecent = 0x20000u,
		fdoForceShowHidden = 0x40000u,
		fdoDefaultNoMiniMode = 0x80000u,
		fdoForcePreviewPaneOn = 0x100000u
	}
	/// <summary>
	/// Response is by reference so the handler can pick one of the TFileDialogOverwriteResponse
	/// values. The Default member is ordinal 0.
	/// </summary>
	public delegate void TFileDialogOverwriteEvent(object Sender, ref TFileDialogOverwriteResponse Response);
	public enum TFileDialogOverwriteResponse : byte
	{
		forDefault,
		forAccept,
		forRefuse
	}
	public delegate void TFileDialogShareViolationEvent(object Sender, ref TFileDialogShareViolationResponse Response);
	public enum TFileDialogShareViolationResponse : byte
	{
		fsrDefault,
		fsrAccept,
		fsrRefuse
	}
	public enum TFileEditStyle : byte
	{
		fsEdit,
		fsComboBox
	}
	public enum TFilenameCaseMatch : byte
	{
		mkNone,
		mkExactMatch,
		mkSingleMatch,
		mkAmbiguous
	}
	public enum TFilerFlag : byte
	{
		ffInherited,
		ffChildPos,
		ffInline
	}
	/// <summary>
	/// The set form of TFilerFlag: ffInherited is ordinal 0 and gives 1, ffChildPos gives 2,
	/// ffInline gives 4.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TFilerFlag))]
	public enum TFilerFlags : byte
	{
		ffInherited = 1,
		ffChildPos = 2,
		ffInline = 4
	}
	public enum TFillMode : byte
	{
		fmAlternate,
		fmWinding
	}
	public enum TFillStyle : byte
	{
		fsSurface,
		fsBorder
	}
	public enum TFilterGroup : byte
	{
		fgUnassigned,
		fgNone,
		fgPendingRecords,
		fgAffectedRecords,
		fgFetchedRecords,
		fgPredicate,
		fgConflictingRecords
	}
	public enum TFilterOption : byte
	{
		foCaseInsensitive,
		foNoPartialCompare
	}
	/// <summary>
	/// The set form of TFilterOption. The two flags can be combined, giving the value 3 when both
	/// are set.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TFilterOption))]
	public enum TFilterOptions : byte
	{
		foCaseInsensitive = 1,
		foNoPartialCompare = 2
	}
	/// <summary>
	/// Accept is by reference so the handler can decide whether the record passes the filter.
	/// </summary>
	public delegate void TFilterRecordEvent(TDataSet DataSet, ref bool Accept);
	public unsafe delegate void TFinalizeHWNDNotify([THandle] IntPtr Handle);
	/// <summary>
	/// Ancestor and RootAncestor are by reference so the handler can supply or replace them.
	/// </summary>
	public delegate void TFindAncestorEvent(TWriter Writer, System.ComponentModel.Component Component, string Name, ref System.ComponentModel.Component Ancestor, ref System.ComponentModel.Component RootAncestor);
	public delegate void TFindComponentClassEvent(TReader Reader, string ClassName, [Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] ref Borland.Delphi.ComponentClassType ComponentClass);
	public delegate void TFindComponentInstanceEvent(TReader Reader, string Name, ref object Instance);
	public delegate System.ComponentModel.Component TFindGlobalComponent(string Name);
	public enum TFindItemKind : byte
	{
		fkCommand,
		fkHandle,
		fkShortCut
	}
	/// <summary>
	/// Address and Error are by reference so the handler can return the member found or report that
	/// none was found.
	/// </summary>
	public delegate void TFindMethodEvent(TReader Reader, string MethodName, ref System.Reflection.MemberInfo Address, ref bool Error);
	public delegate void TFindMethodInstanceEvent(TReader Reader, string MethodName, ref Borland.Delphi.TMethod Method, ref bool Error);
	public delegate void TFindMethodNameEvent(TWriter Writer, Borland.Delphi.TMethod Method, ref string MethodName);
	public enum TFindOption : byte
	{
		frDown,
		frFindNext,
		frHideMatchCase,
		frHideWholeWord,
		frHideUpDown,
		frMatchCase,
		frDisableMatchCase,
		frDisableUpDown,
		frDisableWholeWord,
		frReplace,
		frReplaceAll,
		frWholeWord,
		frShowHelp
	}
	/// <summary>
	/// There are 13 members, with the highest bit at 0x1000. This needs a ushort, because a byte
	/// holds only eight.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TFindOption))]
	public enum TFindOptions : ushort
	{
		frDown = 1,
		frFindNext = 0x2,
		frHideMatchCase = 0x4,
		frHideWholeWord = 0x8,
		frHideUpDown = 0x10,
		frMatchCase = 0x20,
		frDisableMatchCase = 0x40,
		frDisableUpDown = 0x80,
		frDisableWholeWord = 0x100,
		frReplace = 0x200,
		frReplaceAll = 0x400,
		frWholeWord = 0x800,
		frShowHelp = 0x1000
	}
	/// <summary>
	/// FindReplace is passed by reference, so the callee works on the caller's structure, not a
	/// copy.
	/// </summary>
	[return: THandle]
	public unsafe delegate IntPtr TFindReplaceFunc(ref tagFINDREPLACE FindReplace);
	public enum TFloatFormat : byte
	{
		ffGeneral,
		ffExponent,
		ffFixed,
		ffNumber,
		ffCurrency
	}
	public enum TFloatType : byte
	{
		ftSingle,
		ftDouble,
		ftExtended,
		ftComp,
		ftCurr
	}
	public enum TFlowStyle : byte
	{
		fsLeftRightTopBottom,
		fsRightLeftTopBottom,
		fsLeftRightBottomTop,
		fsRightLeftBottomTop,
		fsTopBottomLeftRight,
		fsBottomTopLeftRight,
		fsTopBottomRightLeft,
		fsBottomTopRightLeft
	}
	public enum TFontDialogDevice : byte
	{
		fdScreen,
		fdPrinter,
		fdBoth
	}
	public enum TFontDialogOption : byte
	{
		fdAnsiOnly,
		fdTrueTypeOnly,
		fdEffects,
		fdFixedPitchOnly,
		fdForceFontExist,
		fdNoFaceSel,
		fdNoOEMFonts,
		fdNoSimulations,
		fdNoSizeSel,
		fdNoStyleSel,
		fdNoVectorFonts,
		fdShowHelp,
		fdWysiwyg,
		fdLimitSize,
		fdScalableOnly,
		fdApplyButton
	}
	/// <summary>
	/// There are exactly 16 members, 0x1 to 0x8000, which fills the ushort. One more option would
	/// need a wider underlying type.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TFontDialogOption))]
	public enum TFontDialogOptions : ushort
	{
		fdAnsiOnly = 1,
		fdTrueTypeOnly = 0x2,
		fdEffects = 0x4,
		fdFixedPitchOnly = 0x8,
		fdForceFontExist = 0x10,
		fdNoFaceSel = 0x20,
		fdNoOEMFonts = 0x40,
		fdNoSimulations = 0x80,
		fdNoSizeSel = 0x100,
		fdNoStyleSel = 0x200,
		fdNoVectorFonts = 0x400,
		fdShowHelp = 0x800,
		fdWysiwyg = 0x1000,
		fdLimitSize = 0x2000,
		fdScalableOnly = 0x4000,
		fdApplyButton = 0x8000
	}
	public enum TFontPitch : byte
	{
		fpDefault,
		fpVariable,
		fpFixed
	}
	public enum TFontStyle : byte
	{
		fsBold,
		fsItalic,
		fsUnderline,
		fsStrikeOut
	}
	/// <summary>
	/// The set form of TFontStyle. For example, bold italic is 0x1 | 0x2 = 0x3.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TFontStyle))]
	public enum TFontStyles : byte
	{
		fsBold = 1,
		fsItalic = 0x2,
		fsUnderline = 0x4,
		fsStrikeOut = 0x8
	}
	public delegate void TForEachZoneProc(TDockZone Zone);
	public enum TFormBorderStyle : byte
	{
		bsNone,
		bsSingle,
		bsSizeable,
		bsDialog,
		bsToolWindow,
		bsSizeToolWin
	}
	public enum TFormChoice : byte
	{
		fcQualified,
		fcUnqualified
	}
	/// <summary>
	/// The element type named here is FormState, not a TFormState enum. Each bit is 1 &lt;&lt; n,
	/// up to fsActivated at 0x20.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(FormState))]
	public enum TFormState : byte
	{
		fsCreating = 1,
		fsVisible = 0x2,
		fsShowing = 0x4,
		fsModal = 0x8,
		fsCreatedMDIChild = 0x10,
		fsActivated = 0x20
	}
	public enum TFormStyle : byte
	{
		fsNormal,
		fsMDIChild,
		fsMDIForm,
		fsStayOnTop
	}
	public enum TFormatSection : byte
	{
		sectionPositive,
		sectionNegative,
		sectionZero
	}
	public delegate void TGetChildProc(System.ComponentModel.Component Child);
	public delegate void TGetClass([Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))] Borland.Delphi.ComponentClassType AClass);
	public delegate void TGetColorsEvent(TCustomColorBox Sender, TStrings Items);
	/// <summary>
	/// The vendor library and resource file arrive as raw char pointers. The returned object comes
	/// back through the out parameter.
	/// </summary>
	public unsafe delegate int TGetDriverFunc(char* SVendorLib, char* SResourceFile, out object Obj);
	/// <summary>
	/// Handle is by reference so the handler can supply the handle value.
	/// </summary>
	public unsafe delegate void TGetHandleEvent([THandle] ref IntPtr Handle);
	public unsafe delegate void TGetLookupInfoEvent(ref MarshalByRefObject Ancestor, ref System.ComponentModel.Component Root, ref System.ComponentModel.Component LookupRoot, ref System.ComponentModel.Component RootAncestor);
	public enum TGetMode : byte
	{
		gmCurrent,
		gmNext,
		gmPrior
	}
	public delegate void TGetModuleProc(string FileName, string UnitName, string FormName, string DesignClass, TStrings CoClasses);
	public enum TGetResult : byte
	{
		grOK,
		grBOF,
		grEOF,
		grError
	}
	public delegate void TGetSiteInfoEvent(object Sender, TControl DockClient, ref TRect InfluenceRect, TPoint MousePos, ref bool CanDock);
	public delegate void TGetStrProc(string S);
	public enum TGradientDirection : byte
	{
		gdHorizontal,
		gdVertical
	}
	public enum TGroupPosInd : byte
	{
		gbFirst,
		gbMiddle,
		gbLast
	}
	/// <summary>
	/// The set form of TGroupPosInd. One member can be gbFirst | gbLast, which gives 0x5.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TGroupPosInd))]
	public enum TGroupPosInds : byte
	{
		gbFirst = 1,
		gbMiddle = 0x2,
		gbLast = 0x4
	}
	public enum THEMESIZE : byte
	{
		TS_MIN,
		TS_TRUE,
		TS_DRAW
	}
	/// <summary>
	/// The range stops at -2147483647, so int.MinValue lies outside the declared subrange even
	/// though an int can hold it.
	/// </summary>
	[TSubrange]
	[TInt32Subrange(-2147483647, 2147483647, typeof(int))]
	public enum THelpContext
	{
		/// <summary>
		/// This is one above int.MinValue, matching the lower bound of the subrange attribute.
		/// </summary>
		MinValue = -2147483647,
		MaxValue = int.MaxValue
	}
	/// <summary>
	/// CallHelp is by reference so the handler can say whether the default help should still run.
	/// The bool return is the handler's own result.
	/// </summary>
	public delegate bool THelpEvent(ushort Command, object Data, ref bool CallHelp);
	public enum THelpType : byte
	{
		htKeyword,
		htContext
	}
	public delegate void THintEvent(ref string HintStr, ref bool CanShow);
	/// <summary>
	/// The delegate returns whether the identifier was recognised. The converted value is written
	/// through Int.
	/// </summary>
	public delegate bool TIdentToInt(string Ident, ref int Int);
	/// <summary>
	/// Done is by reference so the handler can report whether idle processing is finished.
	/// </summary>
	public delegate void TIdleEvent(object Sender, ref bool Done);
	public enum TImageType : byte
	{
		itImage,
		itMask
	}
	public enum TImeMode : byte
	{
		imDisable,
		imClose,
		imOpen,
		imDontCare,
		imSAlpha,
		imAlpha,
		imHira,
		imSKata,
		imKata,
		imChinese,
		imSHanguel,
		imHanguel
	}
	public delegate void TIncludeItemEvent([TOFNotifyEx] _OFNOTIFYEX OFN, ref bool Include);
	public enum TIndexOption : byte
	{
		ixPrimary,
		ixUnique,
		ixDescending,
		ixCaseInsensitive,
		ixExpression,
		ixNonMaintained
	}
	/// <summary>
	/// The set form of TIndexOption. For example, a unique descending index is 0x2 | 0x4 = 0x6.
	/// </summary>
	[Flags]
	[Serializable]
	[TSetElementType(typeof(TIndexOption))]
	public enum TIndexOptions : byte
	{
		ixPrimary = 1,
		ixUnique = 0x2,
		ixDescending = 0x4,
		ixCaseInsensitive = 0x8,
		ixExpression = 0x10,
		ixNonMaintained = 0x20
	}
	public delegate void TInfoMessageEvent(TADOConnection Connection, Error Error, ref TEventStatus EventStatus);
	/// <summary>
	/// The delegate returns whether a name exists for the value. The name is written through Ident.
	/// </summary>
	public delegate bool TIntToIdent(int Int, ref string Ident);
	public enum TIntfFlag : byte
	{
		ifHasGuid,
		ifDispInterface,
		ifDispatch
	}
}
