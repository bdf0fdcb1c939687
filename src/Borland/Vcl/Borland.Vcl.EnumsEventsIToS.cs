namespace Borland.Vcl
{
    /// <summary>
    /// Flags set whose bit for each member is 1 shifted left by its element ordinal, so ifDispatch
    /// at ordinal 2 is 4.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TIntfFlag))]
    [System.Flags]
    public enum TIntfFlags : byte
    {
        ifHasGuid = 1,
        ifDispInterface = 2,
        ifDispatch = 4
    }

    /// <summary>
    /// Same bit layout as TIntfFlags; a value cast between the two keeps its meaning only while
    /// both keep identical numbers.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TIntfFlag))]
    [System.Flags]
    public enum TIntfFlagsBase : byte
    {
        ifHasGuid = 1,
        ifDispInterface = 2,
        ifDispatch = 4
    }

    public delegate bool TIsUniqueGlobalComponentName(string Name);

    public enum TIsolationLevel : byte
    {
        ilUnspecified = 0,
        ilChaos = 1,
        ilReadUncommitted = 2,
        ilBrowse = 3,
        ilCursorStability = 4,
        ilReadCommitted = 5,
        ilRepeatableRead = 6,
        ilSerializable = 7,
        ilIsolated = 8
    }

    /// <summary>
    /// Key is passed by ref so a handler can change it, or set it to 0, before later processing
    /// sees it.
    /// </summary>
    public delegate void TKeyEvent(object Sender, ref ushort Key, 
                                   TShiftState Shift);

    public enum TKeyIndex : uint
    {
        kiLookup = 0,
        kiRangeStart = 1,
        kiRangeEnd = 2,
        kiCurRangeStart = 3,
        kiCurRangeEnd = 4,
        kiSave = 5
    }

    /// <summary>
    /// Key is passed by ref so a handler can replace the typed character.
    /// </summary>
    public delegate void TKeyPressEvent(object Sender, ref char Key);

    public delegate int TLBFindDataEvent(TWinControl Control, 
                                         string FindString);

    public delegate void TLBGetColorsEvent(TCustomColorListBox Sender, 
                                           TStrings Items);

    /// <summary>
    /// Data is by ref; the handler fills in the text for the item at Index.
    /// </summary>
    public delegate void TLBGetDataEvent(TWinControl Control, int Index, 
                                         ref string Data);

    public delegate void TLBGetDataObjectEvent(TWinControl Control, int Index, 
                                               ref object DataObject);

    public enum TLabelPosition : byte
    {
        lpAbove = 0,
        lpBelow = 1,
        lpLeft = 2,
        lpRight = 3
    }

    /// <summary>
    /// Subrange over TAlignment covering its values 0..1; member numbers must match the TAlignment
    /// members of the same name so casts keep their meaning.
    /// </summary>
    [Borland.Delphi.TUInt32Subrange(0, 1, typeof(TAlignment))]
    [Borland.Delphi.TSubrange]
    public enum TLeftRight : byte
    {
        taLeftJustify = 0,
        taRightJustify = 1
    }

    public enum TListAssignOp : byte
    {
        laCopy = 0,
        laAnd = 1,
        laOr = 2,
        laXor = 3,
        laSrcUnique = 4,
        laDestUnique = 5
    }

    public enum TListBoxStyle : byte
    {
        lbStandard = 0,
        lbOwnerDrawFixed = 1,
        lbOwnerDrawVariable = 2,
        lbVirtual = 3,
        lbVirtualOwnerDraw = 4
    }

    public enum TListNotification : byte
    {
        lnAdded = 0,
        lnExtracted = 1,
        lnDeleted = 2
    }

    public delegate int TListSortCompare(object Item1, object Item2);

    public enum TLoadResource : byte
    {
        lrDefaultColor = 0,
        lrDefaultSize = 1,
        lrFromFile = 2,
        lrMap3DColors = 3,
        lrTransparent = 4,
        lrMonoChrome = 5
    }

    /// <summary>
    /// Each bit is 1 shifted left by the TLoadResource ordinal of the same name, e.g. lrTransparent
    /// ordinal 4 gives 16; adding a member to TLoadResource needs the matching bit here, and the
    /// byte type holds at most eight.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(TLoadResource))]
    public enum TLoadResources : byte
    {
        lrDefaultColor = 1,
        lrDefaultSize = 2,
        lrFromFile = 4,
        lrMap3DColors = 8,
        lrTransparent = 16,
        lrMonoChrome = 32
    }

    public enum TLocaleOptions : byte
    {
        loInvariantLocale = 0,
        loUserLocale = 1
    }

    public enum TLocateOption : byte
    {
        loCaseInsensitive = 0,
        loPartialKey = 1
    }

    /// <summary>
    /// stClosed-style rule: loCaseInsensitive ordinal 0 becomes bit 1, so a value of 0 means no
    /// locate option is set.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(TLocateOption))]
    public enum TLocateOptions : byte
    {
        loCaseInsensitive = 1,
        loPartialKey = 2
    }

    public delegate void TLoginEvent(object Sender, string Username, 
                                     string Password);

    /// <summary>
    /// Upper bound 2147483647 is the largest signed 32-bit int, so a margin converted to int never
    /// goes negative; the lower bound allows zero.
    /// </summary>
    [Borland.Delphi.TUInt32Subrange(0u, 2147483647u, typeof(uint))]
    [Borland.Delphi.TSubrange]
    public enum TMarginSize : uint
    {
        MinValue = 0,
        MaxValue = 2147483647
    }

    public enum TMarshalOption : byte
    {
        moMarshalAll = 0,
        moMarshalModifiedOnly = 1
    }

    public enum TMaskCharType : byte
    {
        mcNone = 0,
        mcLiteral = 1,
        mcIntlLiteral = 2,
        mcDirective = 3,
        mcMask = 4,
        mcMaskOpt = 5,
        mcFieldSeparator = 6,
        mcField = 7
    }

    /// <summary>
    /// Set tagged with CharTransformMode as its element type; each bit is 1 shifted left by that
    /// element's ordinal.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(CharTransformMode))]
    public enum TMaskDirectives : byte
    {
        mdReverseDir = 1,
        mdUpperCase = 2,
        mdLowerCase = 4,
        mdLiteralChar = 8
    }

    public enum TMbcsByteType : byte
    {
        mbSingleByte = 0,
        mbLeadByte = 1,
        mbTrailByte = 2
    }

    /// <summary>
    /// Height is by ref; the handler sets the height for the item at Index.
    /// </summary>
    public delegate void TMeasureItemEvent(TWinControl Control, int Index, 
                                           ref int Height);

    /// <summary>
    /// This set is tagged with TMenuAnimations as its element type; bit values follow the element
    /// ordinals, so maLeftToRight ordinal 0 becomes 1 and maNone ordinal 4 becomes 16.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TMenuAnimations))]
    [System.Flags]
    public enum TMenuAnimation : byte
    {
        maLeftToRight = 1,
        maRightToLeft = 2,
        maTopToBottom = 4,
        maBottomToTop = 8,
        maNone = 16
    }

    /// <summary>
    /// Ordinal enum that serves as the element type of the TMenuAnimation flags; the set bit for
    /// each member is 1 shifted left by this ordinal.
    /// </summary>
    public enum TMenuAnimations : byte
    {
        maLeftToRight = 0,
        maRightToLeft = 1,
        maTopToBottom = 2,
        maBottomToTop = 3,
        maNone = 4
    }

    /// <summary>
    /// Subrange of TMenuItemAutoFlag covering 0..1; maParent (2) in TMenuItemAutoFlag falls
    /// outside, so casting it to this type leaves the declared range.
    /// </summary>
    [Borland.Delphi.TUInt32Subrange(0u, 1u, typeof(TMenuItemAutoFlag))]
    [Borland.Delphi.TSubrange]
    public enum TMenuAutoFlag : byte
    {
        maAutomatic = 0,
        maManual = 1
    }

    public enum TMenuBreak : byte
    {
        mbNone = 0,
        mbBreak = 1,
        mbBarBreak = 2
    }

    public delegate void TMenuChangeEvent(object Sender, TMenuItem Source, 
                                          bool Rebuild);

    public delegate void TMenuDrawItemEvent(object Sender, TCanvas ACanvas, 
                                            TRect ARect, bool Selected);

    public enum TMenuItemAutoFlag : byte
    {
        maAutomatic = 0,
        maManual = 1,
        maParent = 2
    }

    public delegate void TMenuMeasureItemEvent(object Sender, TCanvas ACanvas, 
                                               ref int Width, ref int Height);

    /// <summary>
    /// Msg and Handled are by ref; a handler can alter the message and set Handled to mark it
    /// processed.
    /// </summary>
    public delegate void TMessageEvent(ref tagMSG Msg, ref bool Handled);

    public enum TMethodKind : byte
    {
        mkProcedure = 0,
        mkFunction = 1,
        mkConstructor = 2,
        mkDestructor = 3,
        mkClassProcedure = 4,
        mkClassFunction = 5,
        mkClassConstructor = 6,
        mkOperatorOverload = 7,
        mkSafeProcedure = 8,
        mkSafeFunction = 9
    }

    public enum TMonitorDefaultTo : byte
    {
        mdNearest = 0,
        mdNull = 1,
        mdPrimary = 2
    }

    /// <summary>
    /// Callback signature used for monitor enumeration; the rectangle is passed in by reference and
    /// the handles as IntPtr.
    /// </summary>
    public delegate bool TMonitorEnumProc([THandle] System.IntPtr hm, 
                                          [THandle] System.IntPtr dc, 
                                          [System.Runtime.InteropServices.In] 
                                          ref TRect r, [THandle] System.IntPtr l);

    public enum TMouseActivate : byte
    {
        maDefault = 0,
        maActivate = 1,
        maActivateAndEat = 2,
        maNoActivate = 3,
        maNoActivateAndEat = 4
    }

    /// <summary>
    /// MouseActivate is by ref so a handler can choose one of the TMouseActivate outcomes.
    /// </summary>
    public delegate void TMouseActivateEvent(object Sender, 
                                             TMouseButton Button, 
                                             TShiftState Shift, int X, int Y, 
                                             int HitTest, 
                                             ref TMouseActivate MouseActivate);

    public enum TMouseButton : byte
    {
        mbLeft = 0,
        mbRight = 1,
        mbMiddle = 2
    }

    public delegate void TMouseEvent(object Sender, TMouseButton Button, 
                                     TShiftState Shift, int X, int Y);

    public delegate void TMouseMoveEvent(object Sender, TShiftState Shift, 
                                         int X, int Y);

    /// <summary>
    /// Handled is by ref so a handler can mark the wheel movement as consumed.
    /// </summary>
    public delegate void TMouseWheelEvent(object Sender, TShiftState Shift, 
                                          int WheelDelta, TPoint MousePos, 
                                          ref bool Handled);

    public delegate void TMouseWheelUpDownEvent(object Sender, 
                                                TShiftState Shift, 
                                                TPoint MousePos, 
                                                ref bool Handled);

    public enum TMsgDlgBtn : byte
    {
        mbYes = 0,
        mbNo = 1,
        mbOK = 2,
        mbCancel = 3,
        mbAbort = 4,
        mbRetry = 5,
        mbIgnore = 6,
        mbAll = 7,
        mbNoToAll = 8,
        mbYesToAll = 9,
        mbHelp = 10
    }

    /// <summary>
    /// Eleven members need bits up to 1024, which is beyond a byte, hence ushort storage; mbHelp
    /// ordinal 10 gives 1 shifted left by 10, 1024.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TMsgDlgBtn))]
    [System.Flags]
    public enum TMsgDlgButtons : ushort
    {
        mbYes = 1,
        mbNo = 2,
        mbOK = 4,
        mbCancel = 8,
        mbAbort = 16,
        mbRetry = 32,
        mbIgnore = 64,
        mbAll = 128,
        mbNoToAll = 256,
        mbYesToAll = 512,
        mbHelp = 1024
    }

    public enum TMsgDlgType : byte
    {
        mtWarning = 0,
        mtError = 1,
        mtInformation = 2,
        mtConfirmation = 3,
        mtCustom = 4
    }

    public enum TNodeChange : byte
    {
        ncUpdateValue = 0,
        ncInsertChild = 1,
        ncRemoveChild = 2,
        ncAddAttribute = 3,
        ncRemoveAttribute = 4
    }

    public delegate void TNodeChangeEvent(IXMLNode Node, TNodeChange ChangeType);

    /// <summary>
    /// Called with BeforeOperation set to tell whether the notice comes before or after the list
    /// operation; Node is by ref so it can be supplied or replaced.
    /// </summary>
    public delegate void TNodeListNotification(TNodeListOperation Operation, 
                                               ref IXMLNode Node, 
                                               [OleVariant] 
                                               object IndexOrName, 
                                               bool BeforeOperation);

    public enum TNodeListOperation : byte
    {
        nlInsert = 0,
        nlRemove = 1,
        nlCreateNode = 2
    }

    public enum TNodeType : byte
    {
        ntReserved = 0,
        ntElement = 1,
        ntAttribute = 2,
        ntText = 3,
        ntCData = 4,
        ntEntityRef = 5,
        ntEntity = 6,
        ntProcessingInstr = 7,
        ntComment = 8,
        ntDocument = 9,
        ntDocType = 10,
        ntDocFragment = 11,
        ntNotation = 12
    }

    public delegate void TNotifyEvent(object Sender);

    public enum TNullCompareRule : byte
    {
        ncrError = 0,
        ncrStrict = 1,
        ncrLoose = 2
    }

    public enum TObjectState : byte
    {
        stClosed = 0,
        stOpen = 1,
        stConnecting = 2,
        stExecuting = 3,
        stFetching = 4
    }

    /// <summary>
    /// Set over TObjectState; stClosed at ordinal 0 becomes bit 1, so an empty set (0) and a closed
    /// state differ.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(TObjectState))]
    public enum TObjectStates : byte
    {
        stClosed = 1,
        stOpen = 2,
        stConnecting = 4,
        stExecuting = 8,
        stFetching = 16
    }

    public enum TOpenOption : byte
    {
        ofReadOnly = 0,
        ofOverwritePrompt = 1,
        ofHideReadOnly = 2,
        ofNoChangeDir = 3,
        ofShowHelp = 4,
        ofNoValidate = 5,
        ofAllowMultiSelect = 6,
        ofExtensionDifferent = 7,
        ofPathMustExist = 8,
        ofFileMustExist = 9,
        ofCreatePrompt = 10,
        ofShareAware = 11,
        ofNoReadOnlyReturn = 12,
        ofNoTestFileCreate = 13,
        ofNoNetworkButton = 14,
        ofNoLongNames = 15,
        ofOldStyleDialog = 16,
        ofNoDereferenceLinks = 17,
        ofEnableIncludeNotify = 18,
        ofEnableSizing = 19,
        ofDontAddToRecent = 20,
        ofForceShowHidden = 21
    }

    public enum TOpenOptionEx : byte
    {
        ofExNoPlacesBar = 0
    }

    /// <summary>
    /// Twenty-two members need bits up to 2097152 (1 shifted left by 21), which is why the storage
    /// is uint rather than byte or ushort.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TOpenOption))]
    [System.Flags]
    public enum TOpenOptions : uint
    {
        ofReadOnly = 1,
        ofOverwritePrompt = 2,
        ofHideReadOnly = 4,
        ofNoChangeDir = 8,
        ofShowHelp = 16,
        ofNoValidate = 32,
        ofAllowMultiSelect = 64,
        ofExtensionDifferent = 128,
        ofPathMustExist = 256,
        ofFileMustExist = 512,
        ofCreatePrompt = 1024,
        ofShareAware = 2048,
        ofNoReadOnlyReturn = 4096,
        ofNoTestFileCreate = 8192,
        ofNoNetworkButton = 16384,
        ofNoLongNames = 32768,
        ofOldStyleDialog = 65536,
        ofNoDereferenceLinks = 131072,
        ofEnableIncludeNotify = 262144,
        ofEnableSizing = 524288,
        ofDontAddToRecent = 1048576,
        ofForceShowHidden = 2097152
    }

    /// <summary>
    /// Single-member set; ofExNoPlacesBar ordinal 0 becomes bit 1, and 0 means no extended option.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(TOpenOptionEx))]
    public enum TOpenOptionsEx : byte
    {
        ofExNoPlacesBar = 1
    }

    public enum TOperation : byte
    {
        opInsert = 0,
        opRemove = 1
    }

    public enum TOrdType : byte
    {
        otSByte = 0,
        otUByte = 1,
        otSWord = 2,
        otUWord = 3,
        otSLong = 4,
        otULong = 5
    }

    /// <summary>
    /// Subrange of byte limited to 0..3, so only four overlay values are in range even though a
    /// byte holds 256.
    /// </summary>
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TUInt32Subrange(0, 3, typeof(byte))]
    public enum TOverlay : byte
    {
        MinValue = 0,
        MaxValue = 3
    }

    /// <summary>
    /// Bits run to 4096 (odComboBoxEdit), beyond a byte, so the storage is ushort; odReserved1 and
    /// odReserved2 keep bits 1024 and 2048 held so later bits do not shift.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(OwnerDrawState))]
    public enum TOwnerDrawState : ushort
    {
        odSelected = 1,
        odGrayed = 2,
        odDisabled = 4,
        odChecked = 8,
        odFocused = 16,
        odDefault = 32,
        odHotLight = 64,
        odInactive = 128,
        odNoAccel = 256,
        odNoFocusRect = 512,
        odReserved1 = 1024,
        odReserved2 = 2048,
        odComboBoxEdit = 4096
    }

    public delegate void TPRMsgBoxCallback(ref tagHELPINFO lpHelpInfo);

    public delegate void TPROverlappedCompletionRoutine(uint dwErrorCode, 
                                                        uint 
                                                        dwNumberOfBytesTransfered, 
                                                        _OVERLAPPED 
                                                        lpOverlapped);

    public enum TPSCommandType : byte
    {
        ctUnknown = 0,
        ctQuery = 1,
        ctTable = 2,
        ctStoredProc = 3,
        ctSelect = 4,
        ctInsert = 5,
        ctUpdate = 6,
        ctDelete = 7,
        ctDDL = 8
    }

    public enum TPageMeasureUnits : byte
    {
        pmDefault = 0,
        pmMillimeters = 1,
        pmInches = 2
    }

    public delegate void TPageSetupBeforePaintEvent(object Sender, 
                                                    short PaperSize, 
                                                    TPrinterOrientation 
                                                    Orientation, 
                                                    TPageType PageType, 
                                                    ref bool DoneDrawing);

    public enum TPageSetupDialogOption : byte
    {
        psoDefaultMinMargins = 0,
        psoDisableMargins = 1,
        psoDisableOrientation = 2,
        psoDisablePagePainting = 3,
        psoDisablePaper = 4,
        psoDisablePrinter = 5,
        psoMargins = 6,
        psoMinMargins = 7,
        psoShowHelp = 8,
        psoWarning = 9,
        psoNoNetworkButton = 10
    }

    /// <summary>
    /// Eleven options reach 1024 (psoNoNetworkButton at ordinal 10), so a byte is too small and
    /// ushort is used.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TPageSetupDialogOption))]
    [System.Flags]
    public enum TPageSetupDialogOptions : ushort
    {
        psoDefaultMinMargins = 1,
        psoDisableMargins = 2,
        psoDisableOrientation = 4,
        psoDisablePagePainting = 8,
        psoDisablePaper = 16,
        psoDisablePrinter = 32,
        psoMargins = 64,
        psoMinMargins = 128,
        psoShowHelp = 256,
        psoWarning = 512,
        psoNoNetworkButton = 1024
    }

    public enum TPageType : byte
    {
        ptEnvelope = 0,
        ptPaper = 1
    }

    /// <summary>
    /// DoneDrawing is by ref so a handler can report that it has drawn the page itself.
    /// </summary>
    public delegate void TPaintPageEvent(object Sender, TCanvas Canvas, 
                                         TRect PageRect, 
                                         ref bool DoneDrawing);

    public enum TParamFlag : byte
    {
        pfVar = 0,
        pfConst = 1,
        pfArray = 2,
        pfAddress = 3,
        pfReference = 4,
        pfOut = 5
    }

    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(TParamFlag))]
    public enum TParamFlags : byte
    {
        pfVar = 1,
        pfConst = 2,
        pfArray = 4,
        pfAddress = 8,
        pfReference = 16,
        pfOut = 32
    }

    /// <summary>
    /// Same bit layout as TParamFlags; keep the two in step so a cast between them carries the same
    /// flags.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TParamFlag))]
    [System.Flags]
    public enum TParamFlagsBase : byte
    {
        pfVar = 1,
        pfConst = 2,
        pfArray = 4,
        pfAddress = 8,
        pfReference = 16,
        pfOut = 32
    }

    public enum TParamType : byte
    {
        ptUnknown = 0,
        ptInput = 1,
        ptOutput = 2,
        ptInputOutput = 3,
        ptResult = 4
    }

    /// <summary>
    /// ptUnknown ordinal 0 maps to bit 1, so an empty set (0) is distinct from a set holding only
    /// ptUnknown.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TParamType))]
    [System.Flags]
    public enum TParamTypes : byte
    {
        ptUnknown = 1,
        ptInput = 2,
        ptOutput = 4,
        ptInputOutput = 8,
        ptResult = 16
    }

    public enum TParameterAttribute : byte
    {
        paSigned = 0,
        paNullable = 1,
        paLong = 2
    }

    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TParameterAttribute))]
    [System.Flags]
    public enum TParameterAttributes : byte
    {
        paSigned = 1,
        paNullable = 2,
        paLong = 4
    }

    public enum TParameterDirection : byte
    {
        pdUnknown = 0,
        pdInput = 1,
        pdOutput = 2,
        pdInputOutput = 3,
        pdReturnValue = 4
    }

    /// <summary>
    /// FieldNames, BindAllFields and TableName are all by ref so a handler can supply the results
    /// of parsing the SQL text.
    /// </summary>
    public delegate void TParseInsertSqlEvent(ref TStrings FieldNames, 
                                              string SQL, 
                                              ref bool BindAllFields, 
                                              ref string TableName);

    public enum TParseOption : byte
    {
        poResolveExternals = 0,
        poValidateOnParse = 1,
        poPreserveWhiteSpace = 2,
        poAsyncLoad = 3
    }

    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TParseOption))]
    [System.Flags]
    public enum TParseOptions : byte
    {
        poResolveExternals = 1,
        poValidateOnParse = 2,
        poPreserveWhiteSpace = 4,
        poAsyncLoad = 8
    }

    public delegate void TParseSqlEvent(ref TStrings FieldNames, string SQL, 
                                        ref string TableName);

    public delegate void TParserErrorEvent(object Sender, string Message, 
                                           ref bool Handled);

    public enum TParserOption : byte
    {
        poExtSyntax = 0,
        poAggregate = 1,
        poDefaultExpr = 2,
        poUseOrigNames = 3,
        poFieldNameGiven = 4,
        poFieldDepend = 5
    }

    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TParserOption))]
    [System.Flags]
    public enum TParserOptions : byte
    {
        poExtSyntax = 1,
        poAggregate = 2,
        poDefaultExpr = 4,
        poUseOrigNames = 8,
        poFieldNameGiven = 16,
        poFieldDepend = 32
    }

    public enum TPaymentTime : byte
    {
        ptEndOfPeriod = 0,
        ptStartOfPeriod = 1
    }

    public enum TPenMode : byte
    {
        pmBlack = 0,
        pmWhite = 1,
        pmNop = 2,
        pmNot = 3,
        pmCopy = 4,
        pmNotCopy = 5,
        pmMergePenNot = 6,
        pmMaskPenNot = 7,
        pmMergeNotPen = 8,
        pmMaskNotPen = 9,
        pmMerge = 10,
        pmNotMerge = 11,
        pmMask = 12,
        pmNotMask = 13,
        pmXor = 14,
        pmNotXor = 15
    }

    public enum TPenStyle : byte
    {
        psSolid = 0,
        psDash = 1,
        psDot = 2,
        psDashDot = 3,
        psDashDotDot = 4,
        psClear = 5,
        psInsideFrame = 6,
        psUserStyle = 7,
        psAlternate = 8
    }

    public enum TPersistFormat : byte
    {
        pfADTG = 0,
        pfXML = 1
    }

    public enum TPixelFormat : byte
    {
        pfDevice = 0,
        pf1bit = 1,
        pf4bit = 2,
        pf8bit = 3,
        pf15bit = 4,
        pf16bit = 5,
        pf24bit = 6,
        pf32bit = 7,
        pfCustom = 8
    }

    public enum TPopupAlignment : byte
    {
        paLeft = 0,
        paRight = 1,
        paCenter = 2
    }

    public enum TPopupMode : byte
    {
        pmNone = 0,
        pmAuto = 1,
        pmExplicit = 2
    }

    public enum TPosition : byte
    {
        poDesigned = 0,
        poDefault = 1,
        poDefaultPosOnly = 2,
        poDefaultSizeOnly = 3,
        poScreenCenter = 4,
        poDesktopCenter = 5,
        poMainFormCenter = 6,
        poOwnerFormCenter = 7
    }

    public enum TPrintDialogOption : byte
    {
        poPrintToFile = 0,
        poPageNums = 1,
        poSelection = 2,
        poWarning = 3,
        poHelp = 4,
        poDisablePrintToFile = 5
    }

    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(TPrintDialogOption))]
    public enum TPrintDialogOptions : byte
    {
        poPrintToFile = 1,
        poPageNums = 2,
        poSelection = 4,
        poWarning = 8,
        poHelp = 16,
        poDisablePrintToFile = 32
    }

    public enum TPrintRange : byte
    {
        prAllPages = 0,
        prSelection = 1,
        prPageNums = 2
    }

    public enum TPrintScale : byte
    {
        poNone = 0,
        poProportional = 1,
        poPrintToFit = 2
    }

    /// <summary>
    /// Bits follow TPrinterCapability ordinals: pcCollation ordinal 2 gives 4.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(TPrinterCapability))]
    [System.Flags]
    public enum TPrinterCapabilities : byte
    {
        pcCopies = 1,
        pcOrientation = 2,
        pcCollation = 4
    }

    public enum TPrinterCapability : byte
    {
        pcCopies = 0,
        pcOrientation = 1,
        pcCollation = 2
    }

    public enum TPrinterKind : byte
    {
        pkDotMatrix = 0,
        pkHPPCL = 1
    }

    public enum TPrinterOrientation : byte
    {
        poPortrait = 0,
        poLandscape = 1
    }

    public enum TPrinterState : byte
    {
        psNoHandle = 0,
        psHandleIC = 1,
        psHandleDC = 2
    }

    public enum TProgressBarState : byte
    {
        pbsNormal = 0,
        pbsError = 1,
        pbsPaused = 2
    }

    public delegate void TProgressEvent(object Sender, TProgressStage Stage, 
                                        byte PercentDone, bool RedrawNow, 
                                        TRect R, string Msg);

    public enum TProgressStage : byte
    {
        psStarting = 0,
        psRunning = 1,
        psEnding = 2
    }

    public enum TProviderFlag : byte
    {
        pfInUpdate = 0,
        pfInWhere = 1,
        pfInKey = 2,
        pfHidden = 3
    }

    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(TProviderFlag))]
    public enum TProviderFlags : byte
    {
        pfInUpdate = 1,
        pfInWhere = 2,
        pfInKey = 4,
        pfHidden = 8
    }

    public delegate void TReadComponentsProc(System.ComponentModel.Component 
                                             Component);

    public delegate void TReaderError(TReader Reader, string Message, 
                                      ref bool Handled);

    public delegate void TReaderProc(TReader Reader);

    public delegate void 
    TRecordChangeCompleteEvent(TCustomADODataSet DataSet, 
                               TEventReason Reason, int RecordCount, 
                               Error Error, ref TEventStatus EventStatus);

    public enum TRecordStatus : byte
    {
        rsOK = 0,
        rsNew = 1,
        rsModified = 2,
        rsDeleted = 3,
        rsUnmodified = 4,
        rsInvalid = 5,
        rsMultipleChanges = 6,
        rsPendingChanges = 7,
        rsCanceled = 8,
        rsCantRelease = 9,
        rsConcurrencyViolation = 10,
        rsIntegrityViolation = 11,
        rsMaxChangesExceeded = 12,
        rsObjectOpen = 13,
        rsOutOfMemory = 14,
        rsPermissionDenied = 15,
        rsSchemaViolation = 16,
        rsDBDeleted = 17
    }

    /// <summary>
    /// Eighteen members reach 131072 (1 shifted left by 17 for rsDBDeleted), past the ushort limit,
    /// so the storage is uint.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(TRecordStatus))]
    public enum TRecordStatusSet : uint
    {
        rsOK = 1,
        rsNew = 2,
        rsModified = 4,
        rsDeleted = 8,
        rsUnmodified = 16,
        rsInvalid = 32,
        rsMultipleChanges = 64,
        rsPendingChanges = 128,
        rsCanceled = 256,
        rsCantRelease = 512,
        rsConcurrencyViolation = 1024,
        rsIntegrityViolation = 2048,
        rsMaxChangesExceeded = 4096,
        rsObjectOpen = 8192,
        rsOutOfMemory = 16384,
        rsPermissionDenied = 32768,
        rsSchemaViolation = 65536,
        rsDBDeleted = 131072
    }

    /// <summary>
    /// Delegate for recordset creation handing over both the data set and its recordset.
    /// </summary>
    public delegate void TRecordsetCreate(TCustomADODataSet DataSet, 
                                          _Recordset Recordset);

    public delegate void TRecordsetErrorEvent(TCustomADODataSet DataSet, 
                                              TEventReason Reason, 
                                              Error Error, 
                                              ref TEventStatus EventStatus);

    public delegate void TRecordsetEvent(TCustomADODataSet DataSet, 
                                         Error Error, 
                                         ref TEventStatus EventStatus);

    public delegate void TRecordsetReasonEvent(TCustomADODataSet DataSet, 
                                               TEventReason Reason, 
                                               ref TEventStatus EventStatus);

    public delegate void TReferenceNameEvent(TReader Reader, ref string Name);

    public enum TRegDataType : byte
    {
        rdUnknown = 0,
        rdString = 1,
        rdExpandString = 2,
        rdInteger = 3,
        rdBinary = 4
    }

    /// <summary>
    /// Set tagged with ReplaceFlags as its element type; 0 means neither replace-all nor
    /// case-insensitive matching.
    /// </summary>
    [System.Serializable]
    [Borland.Delphi.TSetElementType(typeof(ReplaceFlags))]
    [System.Flags]
    public enum TReplaceFlags : byte
    {
        rfReplaceAll = 1,
        rfIgnoreCase = 2
    }

    public enum TResType : byte
    {
        rtBitmap = 0,
        rtCursor = 1,
        rtIcon = 2
    }

    public enum TResizeStyle : byte
    {
        rsNone = 0,
        rsLine = 1,
        rsUpdate = 2,
        rsPattern = 3
    }

    /// <summary>
    /// Set tagged with PositionMode; rmExact and rmCenter are separate bits and may be combined or
    /// both left clear.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(PositionMode))]
    public enum TResyncMode : byte
    {
        rmExact = 1,
        rmCenter = 2
    }

    /// <summary>
    /// Subrange of -37..37 stored as sbyte; both ends fit the signed byte, so values outside this
    /// span are outside the declared subrange even though the enum type can hold them.
    /// </summary>
    [Borland.Delphi.TSubrange]
    [Borland.Delphi.TInt32Subrange(-37, 37, typeof(sbyte))]
    public enum TRoundToRange : sbyte
    {
        MinValue = -37,
        MaxValue = 37
    }

    /// <summary>
    /// Subrange starts at 1, not 0, so a row size of zero is outside the declared range; the upper
    /// bound 2147483647 keeps every value inside a signed 32-bit int even though the storage is
    /// uint.
    /// </summary>
    [Borland.Delphi.TUInt32Subrange(1u, 2147483647u, typeof(uint))]
    [Borland.Delphi.TSubrange]
    public enum TRowSize : uint
    {
        MinValue = 1,
        MaxValue = 2147483647
    }

    public enum TSBCMDIDEnums : byte
    {
        SBCMDID_ENABLESHOWTREE = 0,
        SBCMDID_SHOWCONTROL = 1,
        SBCMDID_CANCELNAVIGATION = 2,
        SBCMDID_MAYSAVECHANGES = 3,
        SBCMDID_SETHLINKFRAME = 4,
        SBCMDID_ENABLESTOP = 5,
        SBCMDID_OPTIONS = 6
    }

    public enum TSBOEnums : byte
    {
        SBO_DEFAULT = 0,
        SBO_NOBROWSERPAGES = 1
    }

    public enum TSBSCEnums : byte
    {
        SBSC_HIDE = 0,
        SBSC_SHOW = 1,
        SBSC_TOGGLE = 2,
        SBSC_QUERY = 3
    }

    public enum TSHDVIDEnums : byte
    {
        SHDVID_SETPROGRESSPOS = 0,
        SHDVID_SETPROGRESSRANGE = 1,
        SHDVID_SETSTATUSTEXT = 2,
        SHDVID_REFRESH = 3,
        SHDVID_STOP = 4,
        SHDVID_UPDATECOMMANDS = 5,
        SHDVID_SETTITLE = 6,
        SHDVID_FINALTITLEAVAIL = 7,
        SHDVID_STARTLOAD = 8,
        SHDVID_STOPLOAD = 9,
        SHDVID_CCALLBACK = 10,
        SHDVID_MENUEXEC = 11,
        SHDVID_MENUQS = 12
    }

    /// <summary>
    /// Subrange over TPSCommandType taking only its values 1..3; each member must keep the same
    /// number as the matching TPSCommandType member (ctQuery 1, ctTable 2, ctStoredProc 3) so casts
    /// between the two stay valid.
    /// </summary>
    [Borland.Delphi.TUInt32Subrange(1, 3, typeof(TPSCommandType))]
    [Borland.Delphi.TSubrange]
    public enum TSQLCommandType : byte
    {
        ctQuery = 1,
        ctTable = 2,
        ctStoredProc = 3
    }

    public delegate void 
    TSQLConnectionLoginEvent(TSQLConnection Database, TStrings LoginParams);

    public enum TSQLExceptionType : byte
    {
        exceptConnection = 0,
        exceptCommand = 1,
        exceptCursor = 2,
        exceptMetaData = 3,
        exceptUseLast = 4
    }

    public enum TSQLToken : byte
    {
        stUnknown = 0,
        stTableName = 1,
        stFieldName = 2,
        stAscending = 3,
        stDescending = 4,
        stSelect = 5,
        stFrom = 6,
        stWhere = 7,
        stGroupBy = 8,
        stHaving = 9,
        stUnion = 10,
        stPlan = 11,
        stOrderBy = 12,
        stForUpdate = 13,
        stEnd = 14,
        stPredicate = 15,
        stValue = 16,
        stIsNull = 17,
        stIsNotNull = 18,
        stLike = 19,
        stAnd = 20,
        stOr = 21,
        stNumber = 22,
        stAllFields = 23,
        stComment = 24,
        stDistinct = 25
    }

    public enum TSVUIAEnums : byte
    {
        SVUIA_DEACTIVATE = 0,
        SVUIA_ACTIVATE_NOFOCUS = 1,
        SVUIA_ACTIVATE_FOCUS = 2,
        SVUIA_INPLACEACTIVATE = 3
    }

    /// <summary>
    /// Set tagged with StoredFormProperties; six bits from 1 to 32 fit in the byte storage with two
    /// bits to spare.
    /// </summary>
    [System.Serializable]
    [System.Flags]
    [Borland.Delphi.TSetElementType(typeof(StoredFormProperties))]
    public enum TScalingFlags : byte
    {
        sfLeft = 1,
        sfTop = 2,
        sfWidth = 4,
        sfHeight = 8,
        sfFont = 16,
        sfDesignSize = 32
    }

    public enum TSchemaInfo : byte
    {
        siAsserts = 0,
        siCatalogs = 1,
        siCharacterSets = 2,
        siCollations = 3,
        siColumns = 4,
        siCheckConstraints = 5,
        siConstraintColumnUsage = 6,
        siConstraintTableUsage = 7,
        siKeyColumnUsage = 8,
        siReferentialConstraints = 9,
        siTableConstraints = 10,
        siColumnsDomainUsage = 11,
        siIndexes = 12,
        siColumnPrivileges = 13,
        siTablePrivileges = 14,
        siUsagePrivileges = 15,
        siProcedures = 16,
        siSchemata = 17,
        siSQLLanguages = 18,
        siStatistics = 19,
        siTables = 20,
        siTranslations = 21,
        siProviderTypes = 22,
        siViews = 23,
        siViewColumnUsage = 24,
        siViewTableUsage = 25,
        siProcedureParameters = 26,
        siForeignKeys = 27,
        siPrimaryKeys = 28,
        siProcedureColumns = 29,
        siDBInfoKeywords = 30,
        siDBInfoLiterals = 31,
        siCubes = 32,
        siDimensions = 33,
        siHierarchies = 34,
        siLevels = 35,
        siMeasures = 36,
        siProperties = 37,
        siMembers = 38,
        siProviderSpecific = 39
    }
}
