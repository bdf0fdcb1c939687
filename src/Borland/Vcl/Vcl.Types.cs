/*
 * Declares delegate types and enumerations shared by controls, data access and dialogs, and no
 * member holds code. Several enumerations come in pairs. A plain enum gives each member its
 * ordinal, and a Flags enum marked TSetElementType turns ordinal n into bit 1 << n, so several
 * members fit in one value. Enumerations marked TSubrange name only MinValue and MaxValue and
 * record a range on a base type. Event delegates hand results back through ref or out parameters,
 * which a handler can change and the invoker sees after the call.
 */
namespace Borland.Vcl
{

  using System;
  using System.Security;
  using Borland.Delphi;

  /// <summary>
  /// These three delegates share one signature but are distinct types, so an instance of one cannot
  /// be assigned to a variable of another. It has to be rewrapped instead, for example new
  /// RegisterWordEnumProcW(proc.Invoke).
  /// </summary>
  public delegate int RegisterWordEnumProc(string lpReading, uint dwStyle, string lpszString, IntPtr lpData);

  public delegate int RegisterWordEnumProcA(string lpReading, uint dwStyle, string lpszString, IntPtr lpData);

  public delegate int RegisterWordEnumProcW(string lpReading, uint dwStyle, string lpszString, IntPtr lpData);

  /// <summary>
  /// The result and every handle-like argument are IntPtr marked THandle, so they take the pointer
  /// width of the running process, 4 bytes in 32-bit and 8 in 64-bit. Only uMsg is fixed at 32
  /// bits.
  /// </summary>
  [return: THandle]
  public delegate IntPtr SUBCLASSPROC([THandle] IntPtr hWnd, uint uMsg, [THandle] IntPtr wParam, [THandle] IntPtr lParam, [THandle] IntPtr uIdSubclass, [THandle] IntPtr dwRefData);

  public enum TADOLockType : byte
  {
    ltUnspecified = 0,
    ltReadOnly = 1,
    ltPessimistic = 2,
    ltOptimistic = 3,
    ltBatchOptimistic = 4,
  }

  public enum TAclInformationClass : uint
  {
    AclInfoPad = 0u,
    AclRevisionInformation = 1u,
    AclSizeInformation = 2u,
  }

  /// <summary>
  /// Handled is passed by reference. Setting it to true changes the invoker's variable, and when
  /// several handlers are combined into one delegate, each one sees the value left by the handler
  /// before it.
  /// </summary>
  public delegate void TActionEvent(TBasicAction Action, ref bool Handled);

  public enum TActionListState : byte
  {
    asNormal = 0,
    asSuspended = 1,
    asSuspendedEnabled = 2,
  }

  public enum TActiveFormBorderStyle : byte
  {
    afbNone = 0,
    afbSingle = 1,
    afbSunken = 2,
    afbRaised = 3,
  }

  public delegate void TAdvancedMenuDrawItemEvent(object Sender, TCanvas ACanvas, TRect ARect, TOwnerDrawState State);

  public enum TAffectRecords : byte
  {
    arCurrent = 0,
    arFiltered = 1,
    arAll = 2,
    arAllChapters = 3,
  }

  public enum TAlign : byte
  {
    alNone = 0,
    alTop = 1,
    alBottom = 2,
    alLeft = 3,
    alRight = 4,
    alClient = 5,
    alCustom = 6,
  }

  public delegate bool TAlignInsertBeforeEvent(TWinControl Sender, TControl C1, TControl C2);

  /// <summary>
  /// The four bounds and AlignRect are ref, so a handler can move or resize Control by rewriting
  /// them. AlignInfo is a by-value input.
  /// </summary>
  public delegate void TAlignPositionEvent(TWinControl Sender, TControl Control, ref int NewLeft, ref int NewTop, ref int NewWidth, ref int NewHeight, ref TRect AlignRect, TAlignInfo AlignInfo);

  /// <summary>
  /// Bit n stands for the TAlign member with ordinal n, so alNone (ordinal 0) is 1 and alCustom
  /// (ordinal 6) is 64. A value of 0 means the empty set, which is not the same as alNone.
  /// </summary>
  [Serializable]
  [TSetElementType(typeof(TAlign))]
  [Flags]
  public enum TAlignSet : byte
  {
    alNone = 1,
    alTop = 2,
    alBottom = 4,
    alLeft = 8,
    alRight = 16,
    alClient = 32,
    alCustom = 64,
  }

  public enum TAlignment : byte
  {
    taLeftJustify = 0,
    taRightJustify = 1,
    taCenter = 2,
  }

  /// <summary>
  /// Component is ref, so a handler can supply or replace the instance the invoker ends up with.
  /// Reader, ComponentName and ComponentClass are inputs only.
  /// </summary>
  public delegate void TAncestorNotFoundEvent(TReader Reader, string ComponentName, [TAliasType(typeof(ComponentClassType))] ComponentClassType ComponentClass, ref System.ComponentModel.Component Component);

  public enum TAnchorKind : byte
  {
    akLeft = 0,
    akTop = 1,
    akRight = 2,
    akBottom = 3,
  }

  /// <summary>
  /// Example: akLeft | akTop equals 3. A TAnchorKind k maps to this set as (TAnchors)(1 &lt;&lt;
  /// (int)k), so akBottom (3) gives 8.
  /// </summary>
  [Serializable]
  [TSetElementType(typeof(TAnchorKind))]
  [Flags]
  public enum TAnchors : byte
  {
    akLeft = 1,
    akTop = 2,
    akRight = 4,
    akBottom = 8,
  }

  /// <summary>
  /// SuppressUnmanagedCodeSecurity skips the full stack walk for the unmanaged-code permission on
  /// calls through this delegate, so callers further up the stack are not checked individually.
  /// </summary>
  [SuppressUnmanagedCodeSecurity]
  public delegate LongBool TAnimateWindowProc([THandle] IntPtr hWnd, uint dwTime, uint dwFlags);

  public enum TArrowType : byte
  {
    atSolid = 0,
    atArrows = 1,
  }

  public delegate void TAsyncEventHandler(object Sender, int AsyncLoadState);

  public enum TAutoRefreshFlag : byte
  {
    arNone = 0,
    arAutoInc = 1,
    arDefault = 2,
  }

  public enum TBalloonFlags : byte
  {
    bfNone = 0,
    bfInfo = 1,
    bfWarning = 2,
    bfError = 3,
  }

  public delegate void TBandDragEvent(object Sender, TControl Control, ref bool Drag);

  public enum TBandDrawingStyle : byte
  {
    dsNormal = 0,
    dsGradient = 1,
  }

  /// <summary>
  /// Insets, PreferredSize and RowCount are ref, so a handler can report values for Control through
  /// them.
  /// </summary>
  public delegate void TBandInfoEvent(object Sender, TControl Control, ref TRect Insets, ref int PreferredSize, ref int RowCount);

  public delegate void TBandMoveEvent(object Sender, TControl Control, ref TRect ARect);

  public delegate void TBandPaintEvent(object Sender, TControl Control, TCanvas Canvas, ref TRect ARect, ref TBandPaintOptions Options);

  public enum TBandPaintOption : byte
  {
    bpoGrabber = 0,
    bpoFrame = 1,
    bpoGradient = 2,
    bpoRoundRect = 3,
  }

  /// <summary>
  /// TBandPaintEvent passes this set by ref. A handler can add or clear bits such as bpoFrame (2),
  /// and the invoker sees the changed value.
  /// </summary>
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TBandPaintOption))]
  public enum TBandPaintOptions : byte
  {
    bpoGrabber = 1,
    bpoFrame = 2,
    bpoGradient = 4,
    bpoRoundRect = 8,
  }

  public delegate void TBeginBandMoveEvent(object Sender, TControl Control, ref bool AllowMove);

  /// <summary>
  /// EventStatus is ref here and in TConnectErrorEvent, so a handler can change the status the
  /// invoker reads back. Error is input only.
  /// </summary>
  public delegate void TBeginTransCompleteEvent(TADOConnection Connection, int TransactionLevel, Error Error, ref TEventStatus EventStatus);

  public enum TBevelCut : byte
  {
    bvNone = 0,
    bvLowered = 1,
    bvRaised = 2,
    bvSpace = 3,
  }

  public enum TBevelEdge : byte
  {
    beLeft = 0,
    beTop = 1,
    beRight = 2,
    beBottom = 3,
  }

  [Serializable]
  [TSetElementType(typeof(TBevelEdge))]
  [Flags]
  public enum TBevelEdges : byte
  {
    beLeft = 1,
    beTop = 2,
    beRight = 4,
    beBottom = 8,
  }

  public enum TBevelKind : byte
  {
    bkNone = 0,
    bkTile = 1,
    bkSoft = 2,
    bkFlat = 3,
  }

  public enum TBevelShape : byte
  {
    bsBox = 0,
    bsFrame = 1,
    bsTopLine = 2,
    bsBottomLine = 3,
    bsLeftLine = 4,
    bsRightLine = 5,
    bsSpacer = 6,
  }

  public enum TBevelStyle : byte
  {
    bsLowered = 0,
    bsRaised = 1,
  }

  /// <summary>
  /// Only the bounds are named. A C# enum holds any value of its underlying type, so (TBevelWidth)3
  /// is a valid value without a named member, and nothing in the type rejects 0 or values above
  /// 2147483647 (int.MaxValue).
  /// </summary>
  [TUInt32Subrange(1u, 2147483647u, typeof(uint))]
  [TSubrange]
  public enum TBevelWidth : uint
  {
    MinValue = 1u,
    MaxValue = 2147483647u,
  }

  public enum TBiDiMode : byte
  {
    bdLeftToRight = 0,
    bdRightToLeft = 1,
    bdRightToLeftNoAlign = 2,
    bdRightToLeftReadingOnly = 3,
  }

  public enum TBlobStreamMode : byte
  {
    bmRead = 0,
    bmWrite = 1,
    bmReadWrite = 2,
  }

  /// <summary>
  /// The attribute ties the range 15..39 to TFieldType. The members fill that range without gaps:
  /// 25 consecutive values, from ftBlob at 15 to ftWideMemo at 39.
  /// </summary>
  [TUInt32Subrange(15u, 39u, typeof(TFieldType))]
  [TSubrange]
  public enum TBlobType : byte
  {
    ftBlob = 15,
    ftMemo = 16,
    ftGraphic = 17,
    ftFmtMemo = 18,
    ftParadoxOle = 19,
    ftDBaseOle = 20,
    ftTypedBinary = 21,
    ftCursor = 22,
    ftFixedChar = 23,
    ftWideString = 24,
    ftLargeint = 25,
    ftADT = 26,
    ftArray = 27,
    ftReference = 28,
    ftDataSet = 29,
    ftOraBlob = 30,
    ftOraClob = 31,
    ftVariant = 32,
    ftInterface = 33,
    ftIDispatch = 34,
    ftGuid = 35,
    ftTimeStamp = 36,
    ftFMTBcd = 37,
    ftFixedWideChar = 38,
    ftWideMemo = 39,
  }

  public enum TBookmarkFlag : byte
  {
    bfCurrent = 0,
    bfBOF = 1,
    bfEOF = 2,
    bfInserted = 3,
  }

  public enum TBooleanToStringRule : byte
  {
    bsrAsIs = 0,
    bsrLower = 1,
    bsrUpper = 2,
  }

  public enum TBorderIcon : byte
  {
    biSystemMenu = 0,
    biMinimize = 1,
    biMaximize = 2,
    biHelp = 3,
  }

  [Serializable]
  [TSetElementType(typeof(TBorderIcon))]
  [Flags]
  public enum TBorderIcons : byte
  {
    biSystemMenu = 1,
    biMinimize = 2,
    biMaximize = 4,
    biHelp = 8,
  }

  /// <summary>
  /// The subrange covers only values 0 and 1 of TFormBorderStyle, matching the two members declared
  /// here.
  /// </summary>
  [TSubrange]
  [TUInt32Subrange(0u, 1u, typeof(TFormBorderStyle))]
  public enum TBorderStyle : byte
  {
    bsNone = 0,
    bsSingle = 1,
  }

  [TSubrange]
  [TUInt32Subrange(0u, 2147483647u, typeof(uint))]
  public enum TBorderWidth : uint
  {
    MinValue = 0u,
    MaxValue = 2147483647u,
  }

  public delegate void TBrowseForFolderCallbackEvent(TBrowseForFolder Sender, [THandle] IntPtr Wnd, uint uMsg, [THandle] IntPtr lParam, [THandle] IntPtr lpData, ref int Result);

  public enum TBrowseForFolderOption : byte
  {
    bifBrowseForComputer = 0,
    bifBrowseForPrinter = 1,
    bifBrowseIncludeFiles = 2,
    bifBrowseIncludeURLS = 3,
    bifDontGoBelowDomain = 4,
    bifEditBox = 5,
    bifNewDialogStyle = 6,
    bifNoNewFolderButton = 7,
    bifNoTranslateTargets = 8,
    bifReturnFSAncestors = 9,
    bifReturnOnlyFSDirs = 10,
    bifShareable = 11,
    bifStatusText = 12,
    bifUAHint = 13,
    bifUseNewUI = 14,
    bifValidate = 15,
  }

  /// <summary>
  /// Backed by ushort because the 16 option ordinals 0..15 produce bits up to 1 &lt;&lt; 15 =
  /// 32768, beyond the byte maximum of 255.
  /// </summary>
  [Serializable]
  [TSetElementType(typeof(TBrowseForFolderOption))]
  [Flags]
  public enum TBrowseOptions : ushort
  {
    bifBrowseForComputer = 1,
    bifBrowseForPrinter = 2,
    bifBrowseIncludeFiles = 4,
    bifBrowseIncludeURLS = 8,
    bifDontGoBelowDomain = 16,
    bifEditBox = 32,
    bifNewDialogStyle = 64,
    bifNoNewFolderButton = 128,
    bifNoTranslateTargets = 256,
    bifReturnFSAncestors = 512,
    bifReturnOnlyFSDirs = 1024,
    bifShareable = 2048,
    bifStatusText = 4096,
    bifUAHint = 8192,
    bifUseNewUI = 16384,
    bifValidate = 32768,
  }

  /// <summary>
  /// AContinue is out, so every handler must assign it before returning, and the compiler rejects
  /// one that doesn't.
  /// </summary>
  public delegate void TBucketEvent(object AItem, object AData, out bool AContinue);

  public enum TBucketListSizes : byte
  {
    bl2 = 0,
    bl4 = 1,
    bl8 = 2,
    bl16 = 3,
    bl32 = 4,
    bl64 = 5,
    bl128 = 6,
    bl256 = 7,
  }

  public delegate void TBucketProc(object AInfo, object AItem, object AData, out bool AContinue);

  /// <summary>
  /// Values run from 0 to 37 without gaps. Any numeric form of an operator maps back to a member
  /// only while these numbers stay fixed, so renumbering changes the meaning of existing values.
  /// </summary>
  public enum TCANOperator : byte
  {
    coNOTDEFINED = 0,
    coISBLANK = 1,
    coNOTBLANK = 2,
    coEQ = 3,
    coNE = 4,
    coGT = 5,
    coLT = 6,
    coGE = 7,
    coLE = 8,
    coNOT = 9,
    coAND = 10,
    coOR = 11,
    coTUPLE2 = 12,
    coFIELD2 = 13,
    coCONST2 = 14,
    coMINUS = 15,
    coADD = 16,
    coSUB = 17,
    coMUL = 18,
    coDIV = 19,
    coMOD = 20,
    coREM = 21,
    coSUM = 22,
    coCOUNT = 23,
    coMIN = 24,
    coMAX = 25,
    coAVG = 26,
    coCONT = 27,
    coUDF2 = 28,
    coCONTINUE2 = 29,
    coLIKE = 30,
    coIN = 31,
    coLIST2 = 32,
    coUPPER = 33,
    coLOWER = 34,
    coFUNC2 = 35,
    coLISTELEM2 = 36,
    coASSIGN = 37,
  }

  public enum TCachedDataBit : byte
  {
    ciMinValue = 0,
    ciMaxValue = 1,
    ciParams = 2,
  }

  /// <summary>
  /// Example: ciMinValue | ciParams is 1 + 4 = 5.
  /// </summary>
  [Serializable]
  [TSetElementType(typeof(TCachedDataBit))]
  [Flags]
  public enum TCachedDataBits : byte
  {
    ciMinValue = 1,
    ciMaxValue = 2,
    ciParams = 4,
  }

  /// <summary>
  /// NewWidth and NewHeight are ref, so a handler can adjust the proposed size in place. Resize
  /// carries a bool back to the invoker.
  /// </summary>
  public delegate void TCanResizeEvent(object Sender, ref int NewWidth, ref int NewHeight, ref bool Resize);

  /// <summary>
  /// Like TBevelWidth, only the bounds 1 and 2147483647 are named. Intermediate spans are cast from
  /// uint.
  /// </summary>
  [TSubrange]
  [TUInt32Subrange(1u, 2147483647u, typeof(uint))]
  public enum TCellSpan : uint
  {
    MinValue = 1u,
    MaxValue = 2147483647u,
  }

  public enum TCheckBoxState : byte
  {
    cbUnchecked = 0,
    cbChecked = 1,
    cbGrayed = 2,
  }

  public enum TCloseAction : byte
  {
    caNone = 0,
    caHide = 1,
    caFree = 2,
    caMinimize = 3,
  }

  public delegate void TCloseEvent(object Sender, ref TCloseAction Action);

  public delegate void TCloseQueryEvent(object Sender, ref bool CanClose);

  public enum TCollectionNotification : byte
  {
    cnAdded = 0,
    cnExtracting = 1,
    cnDeleting = 2,
  }

  /// <summary>
  /// Unlike most pairs in this file, the singular name is the flag set and the plural
  /// TColorBoxStyles holds the ordinals. cbCustomColors (ordinal 7) becomes 128, the highest bit a
  /// byte holds.
  /// </summary>
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TColorBoxStyles))]
  public enum TColorBoxStyle : byte
  {
    cbStandardColors = 1,
    cbExtendedColors = 2,
    cbSystemColors = 4,
    cbIncludeNone = 8,
    cbIncludeDefault = 16,
    cbCustomColor = 32,
    cbPrettyNames = 64,
    cbCustomColors = 128,
  }

  public enum TColorBoxStyles : byte
  {
    cbStandardColors = 0,
    cbExtendedColors = 1,
    cbSystemColors = 2,
    cbIncludeNone = 3,
    cbIncludeDefault = 4,
    cbCustomColor = 5,
    cbPrettyNames = 6,
    cbCustomColors = 7,
  }

  public enum TColorDialogOption : byte
  {
    cdFullOpen = 0,
    cdPreventFullOpen = 1,
    cdShowHelp = 2,
    cdSolidColor = 3,
    cdAnyColor = 4,
  }

  [Serializable]
  [Flags]
  [TSetElementType(typeof(TColorDialogOption))]
  public enum TColorDialogOptions : byte
  {
    cdFullOpen = 1,
    cdPreventFullOpen = 2,
    cdShowHelp = 4,
    cdSolidColor = 8,
    cdAnyColor = 16,
  }

  /// <summary>
  /// The ordinal type is uint while its set TComStateFlags is byte. The seven ordinals 0..6 give
  /// bits up to 64, so the set fits in one byte.
  /// </summary>
  public enum TComStateFlag : uint
  {
    fCtlHold = 0u,
    fDsrHold = 1u,
    fRlsHold = 2u,
    fXoffHold = 3u,
    fXOffSent = 4u,
    fEof = 5u,
    fTxim = 6u,
  }

  [Serializable]
  [TSetElementType(typeof(TComStateFlag))]
  [Flags]
  public enum TComStateFlags : byte
  {
    fCtlHold = 1,
    fDsrHold = 2,
    fRlsHold = 4,
    fXoffHold = 8,
    fXOffSent = 16,
    fEof = 32,
    fTxim = 64,
  }

  public enum TComboBoxStyle : byte
  {
    csDropDown = 0,
    csSimple = 1,
    csDropDownList = 2,
    csOwnerDrawFixed = 3,
    csOwnerDrawVariable = 4,
  }

  public enum TCommandType : byte
  {
    cmdUnknown = 0,
    cmdText = 1,
    cmdTable = 2,
    cmdStoredProc = 3,
    cmdFile = 4,
    cmdTableDirect = 5,
  }

  public delegate bool TCompareTextProc(string AText, string AOther);

  /// <summary>
  /// Twelve flags, from 1 through 2048, exceed a byte, so the set is backed by ushort. Example:
  /// csLoading | csDesigning is 17.
  /// </summary>
  [Serializable]
  [Flags]
  [TSetElementType(typeof(ComponentState))]
  public enum TComponentState : ushort
  {
    csLoading = 1,
    csReading = 2,
    csWriting = 4,
    csDestroying = 8,
    csDesigning = 16,
    csAncestor = 32,
    csUpdating = 64,
    csFixups = 128,
    csFreeNotification = 256,
    csInline = 512,
    csDesignInstance = 1024,
    csNotificationSent = 2048,
  }

  /// <summary>
  /// Four flags from 1 to 8 fit in a byte. Example: csInheritable | csSubComponent is 5.
  /// </summary>
  [Serializable]
  [Flags]
  [TSetElementType(typeof(ComponentStyle))]
  public enum TComponentStyle : byte
  {
    csInheritable = 1,
    csCheckPropAvail = 2,
    csSubComponent = 4,
    csTransient = 8,
  }

  public enum TCompositorType : byte
  {
    ctAll = 0,
    ctChoice = 1,
    ctSequence = 2,
  }

  public delegate void TConnectChangeEvent(object Sender, bool Connecting);

  public delegate void TConnectErrorEvent(TADOConnection Connection, Error Error, ref TEventStatus EventStatus);

  public enum TConnectMode : byte
  {
    cmUnknown = 0,
    cmRead = 1,
    cmWrite = 2,
    cmReadWrite = 3,
    cmShareDenyRead = 4,
    cmShareDenyWrite = 5,
    cmShareExclusive = 6,
    cmShareDenyNone = 7,
  }

  public enum TConnectOption : byte
  {
    coConnectUnspecified = 0,
    coAsyncConnect = 1,
  }

  public enum TConnectionState : byte
  {
    csStateClosed = 0,
    csStateOpen = 1,
    csStateConnecting = 2,
    csStateExecuting = 3,
    csStateFetching = 4,
    csStateDisconnecting = 5,
  }

  public enum TConnectionUserType : byte
  {
    eUserMonitor = 0,
    eUserDataSet = 1,
  }

  /// <summary>
  /// All four limits are ref, so a handler can tighten or relax them in place.
  /// </summary>
  public delegate void TConstrainedResizeEvent(object Sender, ref int MinWidth, ref int MinHeight, ref int MaxWidth, ref int MaxHeight);

  /// <summary>
  /// The lower bound here is 0, while TBevelWidth and TCellSpan start at 1. All three share the
  /// upper bound 2147483647.
  /// </summary>
  [TSubrange]
  [TUInt32Subrange(0u, 2147483647u, typeof(uint))]
  public enum TConstraintSize : uint
  {
    MinValue = 0u,
    MaxValue = 2147483647u,
  }

  public enum TContentModel : byte
  {
    cmALL = 0,
    cmChoice = 1,
    cmSequence = 2,
    cmGroupRef = 3,
    cmEmpty = 4,
  }

  /// <summary>
  /// MousePos is passed by value, so only Handled flows back to the invoker.
  /// </summary>
  public delegate void TContextPopupEvent(object Sender, TPoint MousePos, ref bool Handled);

  public delegate LongBool TContinueFunc([THandle] IntPtr dwContinue);

  /// <summary>
  /// Fifteen flags reach 16384, which needs ushort. The top ushort bit, 32768, is unused.
  /// </summary>
  [Serializable]
  [Flags]
  [TSetElementType(typeof(ControlState))]
  public enum TControlState : ushort
  {
    csLButtonDown = 1,
    csClicked = 2,
    csPalette = 4,
    csReadingState = 8,
    csAlignmentNeeded = 16,
    csFocusing = 32,
    csCreating = 64,
    csPaintCopy = 128,
    csCustomPaint = 256,
    csDestroyingHandle = 512,
    csDocking = 1024,
    csDesignerHide = 2048,
    csPanning = 4096,
    csRecreating = 8192,
    csAligning = 16384,
  }

  /// <summary>
  /// Twenty-one flags reach 1 &lt;&lt; 20 = 1048576, past ushort's 65535, so the set is backed by
  /// uint. Example: csOpaque | csDoubleClicks is 192.
  /// </summary>
  [Serializable]
  [TSetElementType(typeof(ControlStyle))]
  [Flags]
  public enum TControlStyle : uint
  {
    csAcceptsControls = 1u,
    csCaptureMouse = 2u,
    csDesignInteractive = 4u,
    csClickEvents = 8u,
    csFramed = 16u,
    csSetCaption = 32u,
    csOpaque = 64u,
    csDoubleClicks = 128u,
    csFixedWidth = 256u,
    csFixedHeight = 512u,
    csNoDesignVisible = 1024u,
    csReplicatable = 2048u,
    csNoStdEvents = 4096u,
    csDisplayDragImage = 8192u,
    csReflector = 16384u,
    csActionClient = 32768u,
    csMenuEvents = 65536u,
    csNeedsBorderPaint = 131072u,
    csParentBackground = 262144u,
    csPannable = 524288u,
    csAlignWithMargins = 1048576u,
  }

  public enum TCornerEdge : byte
  {
    ceNone = 0,
    ceSmall = 1,
    ceMedium = 2,
    ceLarge = 3,
  }

  public delegate void TCreateComponentEvent(TReader Reader, [TAliasType(typeof(ComponentClassType))] ComponentClassType ComponentClass, ref System.ComponentModel.Component Component);

  public enum TCursorLocation : byte
  {
    clUseServer = 0,
    clUseClient = 1,
  }

  public enum TCursorOption : byte
  {
    coHoldRecords = 0,
    coMovePrevious = 1,
    coAddNew = 2,
    coDelete = 3,
    coUpdate = 4,
    coBookmark = 5,
    coApproxPosition = 6,
    coUpdateBatch = 7,
    coResync = 8,
    coNotify = 9,
    coFind = 10,
    coSeek = 11,
    coIndex = 12,
  }

  /// <summary>
  /// Thirteen flags reach 4096, beyond a byte. Example: coAddNew | coDelete | coUpdate is 4 + 8 +
  /// 16 = 28.
  /// </summary>
  [Serializable]
  [Flags]
  [TSetElementType(typeof(TCursorOption))]
  public enum TCursorOptions : ushort
  {
    coHoldRecords = 1,
    coMovePrevious = 2,
    coAddNew = 4,
    coDelete = 8,
    coUpdate = 16,
    coBookmark = 32,
    coApproxPosition = 64,
    coUpdateBatch = 128,
    coResync = 256,
    coNotify = 512,
    coFind = 1024,
    coSeek = 2048,
    coIndex = 4096,
  }

  public enum TCursorType : byte
  {
    ctUnspecified = 0,
    ctOpenForwardOnly = 1,
    ctKeyset = 2,
    ctDynamic = 3,
    ctStatic = 4,
  }

  public enum TDBScreenCursor : byte
  {
    dcrDefault = 0,
    dcrHourGlass = 1,
    dcrSQLWait = 2,
    dcrOther = 3,
  }

  /// <summary>
  /// The int result is marked HRESULT. Under COM conventions a negative value signals failure,
  /// while 0 and other non-negative values are success codes.
  /// </summary>
  [return: HRESULT]
  public delegate int TDLLCanUnloadNow();

}
