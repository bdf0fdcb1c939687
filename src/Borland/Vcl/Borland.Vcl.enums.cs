namespace Borland.Vcl
{
  using System;
  using System.Data;
  using Borland.Data;
  using Borland.Vcl;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;


  /// <summary>
  /// Members are numbered in declaration order from zero, so inserting or reordering values changes
  /// the stored byte of every later member.
  /// </summary>
  public enum TThreadPriority:
    byte
  { 
    tpLowest, 
    tpLower, 
    tpNormal, 
    tpHigher, 
    tpHighest, 
  }


  public delegate void TThreadMethod();


  public delegate int TThreadStartRoutine(IntPtr lpThreadParameter);


  /// <summary>
  /// Each member's position is its byte value, and the list runs past a hundred entries; any
  /// insertion shifts every later value and breaks code that stores or compares them numerically.
  /// </summary>
  public enum TThemedWindow:
    byte
  { 
    twWindowDontCare, 
    twWindowRoot, 
    twCaptionActive, 
    twCaptionInactive, 
    twCaptionDisabled, 
    twSmallCaptionActive, 
    twSmallCaptionInactive, 
    twSmallCaptionDisabled, 
    twMinCaptionActive, 
    twMinCaptionInactive, 
    twMinCaptionDisabled, 
    twSmallMinCaptionActive, 
    twSmallMinCaptionInactive, 
    twSmallMinCaptionDisabled, 
    twMaxCaptionActive, 
    twMaxCaptionInactive, 
    twMaxCaptionDisabled, 
    twSmallMaxCaptionActive, 
    twSmallMaxCaptionInactive, 
    twSmallMaxCaptionDisabled, 
    twFrameLeftActive, 
    twFrameLeftInactive, 
    twFrameRightActive, 
    twFrameRightInactive, 
    twFrameBottomActive, 
    twFrameBottomInactive, 
    twSmallFrameLeftActive, 
    twSmallFrameLeftInactive, 
    twSmallFrameRightActive, 
    twSmallFrameRightInactive, 
    twSmallFrameBottomActive, 
    twSmallFrameBottomInactive, 
    twSysButtonNormal, 
    twSysButtonHot, 
    twSysButtonPushed, 
    twSysButtonDisabled, 
    twMDISysButtonNormal, 
    twMDISysButtonHot, 
    twMDISysButtonPushed, 
    twMDISysButtonDisabled, 
    twMinButtonNormal, 
    twMinButtonHot, 
    twMinButtonPushed, 
    twMinButtonDisabled, 
    twMDIMinButtonNormal, 
    twMDIMinButtonHot, 
    twMDIMinButtonPushed, 
    twMDIMinButtonDisabled, 
    twMaxButtonNormal, 
    twMaxButtonHot, 
    twMaxButtonPushed, 
    twMaxButtonDisabled, 
    twCloseButtonNormal, 
    twCloseButtonHot, 
    twCloseButtonPushed, 
    twCloseButtonDisabled, 
    twSmallCloseButtonNormal, 
    twSmallCloseButtonHot, 
    twSmallCloseButtonPushed, 
    twSmallCloseButtonDisabled, 
    twMDICloseButtonNormal, 
    twMDICloseButtonHot, 
    twMDICloseButtonPushed, 
    twMDICloseButtonDisabled, 
    twRestoreButtonNormal, 
    twRestoreButtonHot, 
    twRestoreButtonPushed, 
    twRestoreButtonDisabled, 
    twMDIRestoreButtonNormal, 
    twMDIRestoreButtonHot, 
    twMDIRestoreButtonPushed, 
    twMDIRestoreButtonDisabled, 
    twHelpButtonNormal, 
    twHelpButtonHot, 
    twHelpButtonPushed, 
    twHelpButtonDisabled, 
    twMDIHelpButtonNormal, 
    twMDIHelpButtonHot, 
    twMDIHelpButtonPushed, 
    twMDIHelpButtonDisabled, 
    twHorzScrollNormal, 
    twHorzScrollHot, 
    twHorzScrollPushed, 
    twHorzScrollDisabled, 
    twHorzThumbNormal, 
    twHorzThumbHot, 
    twHorzThumbPushed, 
    twHorzThumbDisabled, 
    twVertScrollNormal, 
    twVertScrollHot, 
    twVertScrollPushed, 
    twVertScrollDisabled, 
    twVertThumbNormal, 
    twVertThumbHot, 
    twVertThumbPushed, 
    twVertThumbDisabled, 
    twDialog, 
    twCaptionSizingTemplate, 
    twSmallCaptionSizingTemplate, 
    twFrameLeftSizingTemplate, 
    twSmallFrameLeftSizingTemplate, 
    twFrameRightSizingTemplate, 
    twSmallFrameRightSizingTemplate, 
    twFrameBottomSizingTemplate, 
    twSmallFrameBottomSizingTemplate, 
  }


  public enum TTileMode:
    byte
  { 
    tbHorizontal, 
    tbVertical, 
  }


  public enum TTimerMode:
    byte
  { 
    tmShow, 
    tmHide, 
  }


  /// <summary>
  /// Backed by uint so values can cross a native boundary at full width; the pad member keeps the
  /// first real member at one rather than zero.
  /// </summary>
  public enum TTokenInformationClass:
    uint
  { 
    TokenICPad, 
    TokenUser, 
    TokenGroups, 
    TokenPrivileges, 
    TokenOwner, 
    TokenPrimaryGroup, 
    TokenDefaultDacl, 
    TokenSource, 
    TokenType, 
    TokenImpersonationLevel, 
    TokenStatistics, 
  }


  /// <summary>
  /// The pad member occupies zero, so the primary token type is one and impersonation is two.
  /// </summary>
  public enum TTokenType:
    uint
  { 
    TokenTPad, 
    TokenPrimary, 
    TokenImpersonation, 
  }


  /// <summary>
  /// This subrange covers only values zero and one of TVerticalAlignment, so the member values here
  /// must match the first two members there.
  /// </summary>
  [Borland.Delphi.TSubrange]
  [Borland.Delphi.TUInt32Subrange(0, 1, typeof(TVerticalAlignment))]
  public enum TTopBottom:
    byte
  { 

    /// <summary>
    ///   <para>Lower limit of subrange.</para>
    /// </summary>
    taAlignTop = 0,

    /// <summary>
    ///   <para>Upper limit of subrange.</para>
    /// </summary>
    taAlignBottom = 1,
  }


  /// <summary>
  /// A handler may set LogTrace to control whether this trace entry is logged.
  /// </summary>
  public delegate void TTraceEvent(System.Object Sender, Borland.Data.TDBXTraceInfo TraceInfo, ref bool LogTrace);


  public delegate void TTraceLogEvent(System.Object Sender, Borland.Data.TDBXTraceInfo TraceInfo);


  public enum TTrackButton:
    byte
  { 
    tbRightButton, 
    tbLeftButton, 
  }


  public enum TTransIsolationLevel:
    byte
  { 
    xilREADCOMMITTED, 
    xilREPEATABLEREAD, 
    xilDIRTYREAD, 
    xilCUSTOM, 
  }


  public enum TTransparentMode:
    byte
  { 
    tmAuto, 
    tmFixed, 
  }


  /// <summary>
  /// Each member's ordinal is the bit position of the same-named flag in TTypeKinds, so both lists
  /// must keep the same order.
  /// </summary>
  public enum TTypeKind:
    byte
  { 
    tkUnknown, 
    tkInteger, 
    tkChar, 
    tkEnumeration, 
    tkFloat, 
    tkString, 
    tkSet, 
    tkClass, 
    tkMethod, 
    tkWChar, 
    tkLString, 
    tkWString, 
    tkVariant, 
    tkArray, 
    tkRecord, 
    tkInterface, 
    tkInt64, 
    tkDynArray, 
  }


  /// <summary>
  /// Flag values are one shifted left by the ordinal of the matching TTypeKind member; for example
  /// tkFloat has ordinal four, giving 0x10.
  /// </summary>
  [Borland.Delphi.TSetElementType(typeof(TTypeKind))]
  [System.SerializableAttribute]
  [System.FlagsAttribute]
  public enum TTypeKinds:
    uint
  { 
    /// <summary>
    /// The flag for ordinal zero is 0x01, not 0, so an empty set and a set holding only tkUnknown
    /// stay distinct.
    /// </summary>
    tkUnknown = 0x00000001, 
    tkInteger = 0x00000002, 
    tkChar = 0x00000004, 
    tkEnumeration = 0x00000008, 
    tkFloat = 0x00000010, 
    tkString = 0x00000020, 
    tkSet = 0x00000040, 
    tkClass = 0x00000080, 
    tkMethod = 0x00000100, 
    tkWChar = 0x00000200, 
    tkLString = 0x00000400, 
    tkWString = 0x00000800, 
    tkVariant = 0x00001000, 
    tkArray = 0x00002000, 
    tkRecord = 0x00004000, 
    tkInterface = 0x00008000, 
    tkInt64 = 0x00010000, 
    tkDynArray = 0x00020000, 
  }


  /// <summary>
  /// Setting Allow to false lets the handler refuse the undock of Client toward NewTarget.
  /// </summary>
  public delegate void TUnDockEvent(System.Object /* TObject */ Sender, TControl Client, TWinControl NewTarget, ref bool Allow);


  public enum TUpdateAction:
    byte
  { 
    uaFail, 
    uaAbort, 
    uaSkip, 
    uaRetry, 
    uaApplied, 
  }


  /// <summary>
  /// The handler decides through UpdateAction how the failed update of the given kind is treated.
  /// </summary>
  public delegate void TUpdateErrorEvent(TDataSet DataSet, Borland.Vcl.EDatabaseError E, TUpdateKind UpdateKind, ref TUpdateAction UpdateAction);


  public enum TUpdateKind:
    byte
  { 
    ukModify, 
    ukInsert, 
    ukDelete, 
  }


  public enum TUpdateMode:
    byte
  { 
    upWhereAll, 
    upWhereChanged, 
    upWhereKeyOnly, 
  }


  public delegate void TUpdateRecordEvent(TDataSet DataSet, TUpdateKind UpdateKind, ref TUpdateAction UpdateAction);


  /// <summary>
  /// Each flag is a single bit, so several record types can be combined in one byte; the four flags
  /// use only the low four bits.
  /// </summary>
  [Borland.Delphi.TSetElementType(typeof(RecordStatus))]
  [System.SerializableAttribute]
  [System.FlagsAttribute]
  public enum TUpdateRecordTypes:
    byte
  { 
    rtModified = 0x01, 
    rtInserted = 0x02, 
    rtDeleted = 0x04, 
    rtUnmodified = 0x08, 
  }


  public enum TUpdateStatus:
    byte
  { 
    usUnmodified, 
    usModified, 
    usInserted, 
    usDeleted, 
  }


  /// <summary>
  /// Flag values are one shifted left by the ordinal of the matching TUpdateStatus member;
  /// usDeleted has ordinal three, giving 0x08.
  /// </summary>
  [Borland.Delphi.TSetElementType(typeof(TUpdateStatus))]
  [System.SerializableAttribute]
  [System.FlagsAttribute]
  public enum TUpdateStatusSet:
    byte
  { 
    usUnmodified = 0x01, 
    usModified = 0x02, 
    usInserted = 0x04, 
    usDeleted = 0x08, 
  }


  /// <summary>
  /// The single member has an explicit value instead of zero, so casting zero to this type yields
  /// no named member.
  /// </summary>
  public enum TVITEMPART:
    byte
  { 
    TVGIPR_BUTTON = 0x0001, 
  }


  /// <summary>
  /// The subrange spans minus one to plus one, so zero is valid although only the bounds are named.
  /// </summary>
  [Borland.Delphi.TSubrange]
  [Borland.Delphi.TInt32Subrange(-1, +1, typeof(System.SByte))]
  public enum TValueRelationship:
    sbyte
  { 

    MinValue = -1 /* Value of lower bound of TValueRelationship */, 

    EqualsValue = 0,

    MaxValue = +1 /* Value of upper bound of TValueRelationship */, 
  }


  /// <summary>
  /// The subrange spans minus one to plus one, so zero is valid although only the bounds are named.
  /// </summary>
  [Borland.Delphi.TSubrange]
  [Borland.Delphi.TInt32Subrange(-1, +1, typeof(System.SByte))]
  public enum TValueSign:
    sbyte
  { 

    MinValue = -1 /* Value of lower bound of TValueSign */, 

    MaxValue = +1 /* Value of upper bound of TValueSign */, 
  }


  /// <summary>
  /// Ordinals identify the kind of a stored value, so reordering members changes how existing
  /// stored data is read back.
  /// </summary>
  public enum TValueType:
    byte
  { 
    vaNull, 
    vaList, 
    vaInt8, 
    vaInt16, 
    vaInt32, 
    vaExtended, 
    vaString, 
    vaIdent, 
    vaFalse, 
    vaTrue, 
    vaBinary, 
    vaSet, 
    vaLString, 
    vaNil, 
    vaCollection, 
    vaSingle, 
    vaCurrency, 
    vaDate, 
    vaWString, 
    vaInt64, 
    vaUTF8String, 
    vaDouble, 
  }


  public enum TVariantRelationship:
    byte
  { 
    vrEqual, 
    vrLessThan, 
    vrGreaterThan, 
    vrNotEqual, 
  }


  public enum TVerticalAlignment:
    byte
  { 
    taAlignTop, 
    taAlignBottom, 
    taVerticalCenter, 
  }


  public enum TWaitResult:
    byte
  { 
    wrSignaled, 
    wrTimeout, 
    wrAbandoned, 
    wrError, 
  }


  /// <summary>
  /// Handlers can set EventStatus to influence the pending change; Fields arrives as an OLE
  /// variant.
  /// </summary>
  public delegate void TWillChangeFieldEvent(TCustomADODataSet DataSet, int FieldCount, [OleVariant] System.Object Fields, ref TEventStatus EventStatus);


  public delegate void TWillChangeRecordEvent(TCustomADODataSet DataSet, TEventReason Reason, int RecordCount, ref TEventStatus EventStatus);


  /// <summary>
  /// The connection string, user, password and options are passed by reference so a handler can
  /// rewrite them before the connection opens.
  /// </summary>
  public delegate void TWillConnectEvent(TADOConnection Connection, ref System.String ConnectionString, ref System.String UserID, ref System.String Password, ref TConnectOption ConnectOptions, ref TEventStatus EventStatus);


  /// <summary>
  /// Command text, cursor, lock, command type and execute options are passed by reference so a
  /// handler can alter them before execution.
  /// </summary>
  public delegate void TWillExecuteEvent(TADOConnection Connection, ref System.String CommandText, ref TCursorType CursorType, ref TADOLockType LockType, ref TCommandType CommandType, ref TExecuteOptions ExecuteOptions, ref TEventStatus EventStatus, _Command Command, _Recordset Recordset);


  /// <summary>
  /// The boolean result reports whether the hook handled the message; the message is passed by
  /// reference so it can be modified in place.
  /// </summary>
  public delegate bool TWindowHook(ref TMessage Message);


  public enum TWindowState:
    byte
  { 
    wsNormal, 
    wsMinimized, 
    wsMaximized, 
  }


  public delegate void TWndMethod(ref TMessage Message);


  public delegate void TWriterProc(TWriter Writer);


  public enum TXMLDocOption:
    byte
  { 
    doNodeAutoCreate, 
    doNodeAutoIndent, 
    doAttrNull, 
    doAutoPrefix, 
    doNamespaceDecl, 
    doAutoSave, 
  }


  /// <summary>
  /// Each flag is one shifted left by the ordinal of the matching TXMLDocOption; doAutoSave has
  /// ordinal five, giving 0x20.
  /// </summary>
  [Borland.Delphi.TSetElementType(typeof(TXMLDocOption))]
  [System.SerializableAttribute]
  [System.FlagsAttribute]
  public enum TXMLDocOptions:
    byte
  { 
    doNodeAutoCreate = 0x01, 
    doNodeAutoIndent = 0x02, 
    doAttrNull = 0x04, 
    doAutoPrefix = 0x08, 
    doNamespaceDecl = 0x10, 
    doAutoSave = 0x20, 
  }


  public enum TXMLDocumentSource:
    byte
  { 
    xdsNone, 
    xdsXMLProperty, 
    xdsXMLData, 
    xdsFile, 
    xdsStream, 
  }


  public enum TXMLEncodingType:
    byte
  { 
    xetUnknown, 
    xetUCS_4BE, 
    xetUCS_4LE, 
    xetUCS_4Order2134, 
    xetUCS_4Order3412, 
    xetUTF_16BE, 
    xetUTF_16LE, 
    xetUTF_8, 
    xetUCS_4Like, 
    xetUTF_16BELike, 
    xetUTF_16LELike, 
    xetUTF_8Like, 
    xetEBCDICLike, 
  }


  public enum TXMLPrologItem:
    byte
  { 
    xpVersion, 
    xpEncoding, 
    xpStandalone, 
  }


  public enum TXactAttribute:
    byte
  { 
    xaCommitRetaining, 
    xaAbortRetaining, 
  }


  /// <summary>
  /// Flag values are one shifted left by the ordinal of the matching TXactAttribute, so the two
  /// flags can be combined.
  /// </summary>
  [Borland.Delphi.TSetElementType(typeof(TXactAttribute))]
  [System.SerializableAttribute]
  [System.FlagsAttribute]
  public enum TXactAttributes:
    byte
  { 
    xaCommitRetaining = 0x01, 
    xaAbortRetaining = 0x02, 
  }
  #pragma warning disable 108

  /// <summary>
  /// The GUID gives this interface a fixed COM identity; changing it breaks interop with callers
  /// that query by that identifier.
  /// </summary>
  [System.Runtime.InteropServices.Guid("5EF5DAA1-2729-11D4-83DA-00C04F60B2DD")]
  public interface XmlNodeRef 
  {
      System.Xml.XmlNode GetXMLDOMNode() ;
  }

  /// <summary>
  /// A dual COM interface calls through a vtable, so members must stay in their declared order;
  /// reordering, inserting or removing one misaligns every later call.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [System.Runtime.InteropServices.Guid("00000534-0000-0010-8000-00AA006D2EA4")]
  public interface _ADO
  {
      [Browsable(false)]
      Properties Properties { get; }
  }

  /// <summary>
  /// _NewEnum returns the enumerator as a raw IUnknown, and Count is read-only.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [System.Runtime.InteropServices.Guid("00000512-0000-0010-8000-00AA006D2EA4")]
  public interface _Collection
  {
      [Browsable(false)]
      int Count { get; }
      [return: MarshalAs(UnmanagedType.IUnknown)]
      object _NewEnum() ;
      void Refresh() ;
  }

  /// <summary>
  /// Member order fixes the vtable slot of each member; the two setters for ActiveConnection accept
  /// a typed connection or a variant.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [System.Runtime.InteropServices.Guid("0000054E-0000-0010-8000-00AA006D2EA4")]
  public interface _Command
  {
      [Browsable(false)]
      Properties Properties { get; }
      _Connection get_ActiveConnection() ;
      void set_ActiveConnection([In] _Connection ppvObject) ;
      void _set_ActiveConnection([OleVariant] object ppvObject) ;
      [Browsable(false)]
      string CommandText
      {
          get; 
          [param: In] set; 
      }
      [Browsable(false)]
      int CommandTimeout { get; set; }
      [Browsable(false)]
      Borland.Delphi.WordBool Prepared { get; set; }
      /// <summary>
      /// Parameters is passed by reference as a variant, and the affected record count is returned
      /// through an out variant.
      /// </summary>
      _Recordset Execute([OleVariant] out object RecordsAffected, [In, OleVariant] ref object Parameters, int Options) ;
      _Parameter CreateParameter([In] string Name, [TOleEnum] uint Type_, [TOleEnum] uint Direction, int Size, [OleVariant] object Value) ;
      [Browsable(false)]
      Parameters Parameters { get; }
      [Browsable(false)]
      [TOleEnum] uint CommandType
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      [Browsable(false)]
      string Name
      {
          get; 
          [param: In] set; 
      }
      [Browsable(false)]
      int State { get; }
      void Cancel() ;
  }

  /// <summary>
  /// Member order fixes the vtable slot of each member and must not change.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [System.Runtime.InteropServices.Guid("00000550-0000-0010-8000-00AA006D2EA4")]
  public interface _Connection
  {
      [Browsable(false)]
      Properties Properties { get; }
      [Browsable(false)]
      string ConnectionString
      {
          get; 
          [param: In] set; 
      }
      [Browsable(false)]
      int CommandTimeout { get; set; }
      [Browsable(false)]
      int ConnectionTimeout { get; set; }
      [Browsable(false)]
      string Version { get; }
      void Close() ;
      _Recordset Execute([In] string CommandText, [OleVariant] out object RecordsAffected, int Options) ;
      /// <summary>
      /// BeginTrans returns an int instead of void.
      /// </summary>
      int BeginTrans() ;
      void CommitTrans() ;
      void RollbackTrans() ;
      void Open([In] string ConnectionString, [In] string UserID, [In] string Password, int Options) ;
      [Browsable(false)]
      Errors Errors { get; }
      [Browsable(false)]
      string DefaultDatabase
      {
          get; 
          [param: In] set; 
      }
      [Browsable(false)]
      [TOleEnum] uint IsolationLevel
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      [Browsable(false)]
      int Attributes { get; set; }
      [Browsable(false)]
      [TOleEnum] uint CursorLocation
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      [Browsable(false)]
      [TOleEnum] uint Mode
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      [Browsable(false)]
      string Provider
      {
          get; 
          [param: In] set; 
      }
      [Browsable(false)]
      int State { get; }
      _Recordset OpenSchema([TOleEnum] uint Schema, [OleVariant] object Restrictions, [OleVariant] object SchemaID) ;
      void Cancel() ;
  }

  /// <summary>
  /// Append takes its argument marshalled as IDispatch, and Delete takes an index as a variant.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [System.Runtime.InteropServices.Guid("00000513-0000-0010-8000-00AA006D2EA4")]
  public interface _DynaCollection
  {
      [Browsable(false)]
      int Count { get; }
      [return: MarshalAs(UnmanagedType.IUnknown)]
      object _NewEnum() ;
      void Refresh() ;
      void Append([In, MarshalAs(UnmanagedType.IDispatch)] object Object_) ;
      void Delete([OleVariant] object Index) ;
  }

  /// <summary>
  /// Values are numbered from zero in order and backed by uint, so they can be passed at full
  /// native width.
  /// </summary>
  public enum _FINDEX_INFO_LEVELS:
    uint
  { 
    FindExInfoStandard, 
    FindExInfoMaxInfoLevel, 
  }


  public enum _FINDEX_SEARCH_OPS:
    uint
  { 
    FindExSearchNameMatch, 
    FindExSearchLimitToDirectories, 
    FindExSearchLimitToDevices, 
    FindExSearchMaxSearchOp, 
  }


  public enum _GET_FILEEX_INFO_LEVELS:
    uint
  { 
    GetFileExInfoStandard, 
    GetFileExMaxInfoLevel, 
  }

  /// <summary>
  /// Member order fixes the vtable slot of each member and must not change.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [System.Runtime.InteropServices.Guid("0000050C-0000-0010-8000-00AA006D2EA4")]
  public interface _Parameter
  {
      [Browsable(false)]
      Properties Properties { get; }
      [Browsable(false)]
      string Name
      {
          get; 
          [param: In] set; 
      }
      [Browsable(false)]
      TOleVarData Value { get; set; }
      [Browsable(false)]
      [TOleEnum] uint Type_
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      [Browsable(false)]
      [TOleEnum] uint Direction
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      [Browsable(false)]
      byte Precision { get; set; }
      [Browsable(false)]
      byte NumericScale { get; set; }
      [Browsable(false)]
      int Size { get; set; }
      void AppendChunk([OleVariant] object Val) ;
      [Browsable(false)]
      int Attributes { get; set; }  
  }

  /// <summary>
  /// Member order fixes the vtable slot of each member; properties marked TOleEnum carry enumerated
  /// values as raw uints, and the indexer is exposed under the name Collect.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  [System.Runtime.InteropServices.Guid("00000555-0000-0010-8000-00AA006D2EA4")]
  public interface _Recordset
  {
      [Browsable(false)]
      Properties Properties { get; }
      [Browsable(false)]
      [TOleEnum] uint AbsolutePosition
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      void set_ActiveConnection([In, MarshalAs(UnmanagedType.IDispatch)] object pvar) ;
      void _set_ActiveConnection([OleVariant] object pvar) ;
      [return: OleVariant] object get_ActiveConnection() ;
      [Browsable(false)]
      Borland.Delphi.WordBool BOF { get; }
      [Browsable(false)]
      TOleVarData Bookmark { get; set; }
      [Browsable(false)]
      int CacheSize { get; set; }
      [Browsable(false)]
      [TOleEnum] uint CursorType
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      [Browsable(false)]
      Borland.Delphi.WordBool EOF { get; }
      [Browsable(false)]
      Fields Fields { get; }
      [Browsable(false)]
      [TOleEnum] uint LockType
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      [Browsable(false)]
      int MaxRecords { get; set; }
      [Browsable(false)]
      int RecordCount { get; }
      void set_Source([In] object pvSource) ;
      void _set_Source([In] string pvSource) ;
      [return: OleVariant] object get_Source() ;
      void AddNew([OleVariant] object FieldList, [OleVariant] object Values) ;
      void CancelUpdate() ;
      void Close() ;
      void Delete([TOleEnum] uint AffectRecords) ;
      [return: OleVariant] object GetRows(int Rows, [OleVariant] object Start, [OleVariant] object Fields) ;
      void Move(int NumRecords, [OleVariant] object Start) ;
      void MoveNext() ;
      void MovePrevious() ;
      void MoveFirst() ;
      void MoveLast() ;
      void Open([OleVariant] object Source, [OleVariant] object ActiveConnection, [TOleEnum] uint CursorType, [TOleEnum] uint LockType, int Options) ;
      void Requery(int Options) ;
      void _xResync([TOleEnum] uint AffectRecords) ;
      void Update([OleVariant] object Fields, [OleVariant] object Values) ;
      [Browsable(false)]
      [TOleEnum] uint AbsolutePage
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      [Browsable(false)]
      [TOleEnum] uint EditMode
      {
          [return: TOleEnum]get; 
      }
      [Browsable(false)]
      [OleVariant] object Filter
      {
          [return: OleVariant]get; 
          [param: OleVariant]set; 
      }
      [Browsable(false)]
      int PageCount { get; }
      [Browsable(false)]
      int PageSize { get; set; }
      [Browsable(false)]
      string Sort
      {
          get; 
          [param: In] set; 
      }
      [Browsable(false)]
      int Status { get; }
      [Browsable(false)]
      int State { get; }
      _Recordset _xClone() ;
      void UpdateBatch([TOleEnum] uint AffectRecords) ;
      void CancelBatch([TOleEnum] uint AffectRecords) ;
      [Browsable(false)]
      [TOleEnum] uint CursorLocation
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      _Recordset NextRecordset([OleVariant] out object RecordsAffected) ;
      Borland.Delphi.WordBool Supports([TOleEnum] uint CursorOptions) ;
      [Browsable(false), IndexerName("Collect")] object this[[OleVariant] object Index] 
      {
          [return: OleVariant]get;
          [param: OleVariant]set;
      }
      [Browsable(false)]
      [TOleEnum] uint MarshalOptions
      {
          [return: TOleEnum]get; 
          [param: TOleEnum]set; 
      }
      void Find([In] string Criteria, int SkipRecords, [TOleEnum] uint SearchDirection, [OleVariant] object Start) ;
      void Cancel() ;
      [Browsable(false)]
      object DataSource
      {
          [return: MarshalAs(UnmanagedType.IUnknown)]get; 
          [param: In, MarshalAs(UnmanagedType.IUnknown)]set; 
      }
      void Save([In] string FileName, [TOleEnum] uint PersistFormat) ;
      [Browsable(false)]
      object ActiveCommand
      {
          [return: MarshalAs(UnmanagedType.IDispatch)]get; 
      }
      [Browsable(false)]
      Borland.Delphi.WordBool StayInSync { get; set; }
      string GetString([TOleEnum] uint StringFormat, int NumRows, [In] string ColumnDelimeter, [In] string RowDelimeter, [In] string NullExpr) ;
      [Browsable(false)]
      string DataMember
      {
          get; 
          [param: In] set; 
      }
      /// <summary>
      /// The comparison result comes back as a raw uint tagged TOleEnum.
      /// </summary>
      [return: TOleEnum] uint CompareBookmarks(TOleVarData Bookmark1, TOleVarData Bookmark2) ;
      _Recordset Clone([TOleEnum] uint LockType) ;
      void Resync([TOleEnum] uint AffectRecords, [TOleEnum] uint ResyncValues) ;
      void Seek([OleVariant] object KeyValues, [TOleEnum] uint SeekOption) ;
      [Browsable(false)]
      string Index
      {
          get; 
          [param: In] set; 
      }
  }

  public enum tagDTI_ADTIWUI:
    byte
  { 
    DTI_ADDUI_DEFAULT, 
    DTI_ADDUI_DISPSUBWIZARD, 
  }


  /// <summary>
  /// Values are numbered from zero in declaration order.
  /// </summary>
  public enum tagREGKIND:
    byte
  { 
    REGKIND_DEFAULT, 
    REGKIND_REGISTER, 
    REGKIND_NONE, 
  }
  #pragma warning restore 108
}
