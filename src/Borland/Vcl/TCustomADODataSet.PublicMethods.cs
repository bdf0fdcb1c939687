namespace Borland.Vcl
{
  using System;
  using System.ComponentModel;
  using System.Data;
  using Borland.Delphi;
  using Borland.Vcl.Units;
  
  public partial class TCustomADODataSet : TDataSet, RecordsetEventsVt {
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal IConnectionPoint ConnectionPoint() {
      IConnectionPoint result;
      System.Guid riid = new System.Guid(Strings.ResourceStrings.ResolveString(640822));
      IConnectionPointContainer container = ((IConnectionPointContainer)( (object)this.Recordset));
      container.FindConnectionPoint(riid, out result);
      return result;
    }

    protected internal bool ParamCheck {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.GetParamCheck();
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In()]
      set {
        this.SetParamCheck(value);
      }
    }

    protected internal TParameters Parameters {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.GetParameters();
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In()]
      set {
        this.SetParameters(value);
      }
    }

    protected internal bool Prepared {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.IsPrepared();
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [param: System.Runtime.InteropServices.In()]
      set {
        this.SetPrepared(value);
      }
    }

    protected internal bool StoreDefs {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.FieldDefsStored;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.FieldDefsStored = value;
      }
    }

    /// <summary>
    /// Each relay maps the ADO status to TEventStatus by its position in SchemaValues, lets the
    /// handler change it, and maps it back by the same position. A status at index k reaches the
    /// handler as ordinal k and returns as SchemaValues[k]. Without a handler the fixed value 5 is
    /// written back instead.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WillChangeField(int cFields, [OleVariant()] object Fields, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnWillChangeField()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnWillChangeField()(this, cFields, Fields, ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    /// <summary>
    /// The interface members only forward to the protected methods, so ADO callbacks and direct
    /// calls share one code path.
    /// </summary>
    void RecordsetEventsVt.WillChangeField(int cFields, object Fields, ref uint adStatus, _Recordset pRecordset) {
      this.WillChangeField(cFields, Fields, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void FieldChangeComplete(int cFields, [OleVariant()] object Fields, [System.Runtime.InteropServices.In()] Error pError, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnFieldChangeComplete()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnFieldChangeComplete()(this, cFields, Fields, pError, ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    void RecordsetEventsVt.FieldChangeComplete(int cFields, object Fields, Error pError, ref uint adStatus, _Recordset pRecordset) {
      this.FieldChangeComplete(cFields, Fields, pError, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WillChangeRecord([TOleEnum()] uint adReason, int cRecords, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnWillChangeRecord()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        // Reasons are mapped the same way, through their position in ParamIndexValues.
        this.get_OnWillChangeRecord()(this, ( (TEventReason)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamIndexValues, adReason))), cRecords, ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    void RecordsetEventsVt.WillChangeRecord(uint adReason, int cRecords, ref uint adStatus, _Recordset pRecordset) {
      this.WillChangeRecord(adReason, cRecords, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void RecordChangeComplete([TOleEnum()] uint adReason, int cRecords, [System.Runtime.InteropServices.In()] Error pError, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnRecordChangeComplete()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnRecordChangeComplete()(this, ( (TEventReason)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamIndexValues, adReason))), cRecords, pError, ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    void RecordsetEventsVt.RecordChangeComplete(uint adReason, int cRecords, Error pError, ref uint adStatus, _Recordset pRecordset) {
      this.RecordChangeComplete(adReason, cRecords, pError, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WillChangeRecordset([TOleEnum()] uint adReason, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnWillChangeRecordset()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnWillChangeRecordset()(this, ( (TEventReason)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamIndexValues, adReason))), ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    void RecordsetEventsVt.WillChangeRecordset(uint adReason, ref uint adStatus, _Recordset pRecordset) {
      this.WillChangeRecordset(adReason, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void RecordsetChangeComplete([TOleEnum()] uint adReason, [System.Runtime.InteropServices.In()] Error pError, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnRecordsetChangeComplete()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnRecordsetChangeComplete()(this, ( (TEventReason)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamIndexValues, adReason))), pError, ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    void RecordsetEventsVt.RecordsetChangeComplete(uint adReason, Error pError, ref uint adStatus, _Recordset pRecordset) {
      this.RecordsetChangeComplete(adReason, pError, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void WillMove([TOleEnum()] uint adReason, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnWillMove()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnWillMove()(this, ( (TEventReason)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamIndexValues, adReason))), ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    void RecordsetEventsVt.WillMove(uint adReason, ref uint adStatus, _Recordset pRecordset) {
      this.WillMove(adReason, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void MoveComplete([TOleEnum()] uint adReason, [System.Runtime.InteropServices.In()] Error pError, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnMoveComplete()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnMoveComplete()(this, ( (TEventReason)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.ParamIndexValues, adReason))), pError, ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    void RecordsetEventsVt.MoveComplete(uint adReason, Error pError, ref uint adStatus, _Recordset pRecordset) {
      this.MoveComplete(adReason, pError, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void EndOfRecordset(ref Borland.Delphi.WordBool fMoreData, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnEndOfRecordset()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnEndOfRecordset()(this, ref fMoreData, ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    void RecordsetEventsVt.EndOfRecordset(ref Borland.Delphi.WordBool fMoreData, ref uint adStatus, _Recordset pRecordset) {
      this.EndOfRecordset(ref fMoreData, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void FetchProgress(int Progress, int MaxProgress, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnFetchProgress()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnFetchProgress()(this, Progress, MaxProgress, ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        // Here a missing progress handler writes 5 only when no OnFetchComplete handler is
        // assigned either. Otherwise adStatus is left as ADO passed it.
        if ((object)( this.get_OnFetchComplete()) == null) {
          adStatus = 5;
        }
      }
    }

    void RecordsetEventsVt.FetchProgress(int Progress, int MaxProgress, ref uint adStatus, _Recordset pRecordset) {
      this.FetchProgress(Progress, MaxProgress, ref adStatus, pRecordset);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal void FetchComplete([System.Runtime.InteropServices.In()] Error pError, [TOleEnum()] ref uint adStatus, [System.Runtime.InteropServices.In()] _Recordset pRecordset) {
      TEventStatus tEventStatus;
      if ((object)( this.get_OnFetchComplete()) != null) {
        tEventStatus = ( (TEventStatus)( (byte)Borland.Vcl.Units.ADODB.IndexOfUint(Borland.Vcl.Units.ADODB.SchemaValues, adStatus)));
        this.get_OnFetchComplete()(this, pError, ref tEventStatus);
        adStatus = Borland.Vcl.Units.ADODB.SchemaValues[(( (byte)tEventStatus))];
      }
      else {
        adStatus = 5;
      }
    }

    void RecordsetEventsVt.FetchComplete(Error pError, ref uint adStatus, _Recordset pRecordset) {
      this.FetchComplete(pError, ref adStatus, pRecordset);
    }

    /// <summary>
    /// Defaults are a keyset cursor, optimistic locking, a client-side cursor, a cache of one
    /// record, text commands and BCD enabled.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TCustomADODataSet(Component AOwner) : 
        base(AOwner) {
      Bootstrap.RuntimeInitializer.Initialize();
      this.CommandObject = new TADOCommand(this);
      this.CommandObject.ComponentRef = this;
      this.IndexDefsStore = new TIndexDefs(this);
      this.BoundFields = new TList();
      this.fieldList = new TObjectList(false);
      this.cursorTypeValue = TCursorType.ctKeyset;
      this.lockTypeValue = TADOLockType.ltOptimistic;
      this.cursorLocationValue = TCursorLocation.clUseClient;
      this.cacheSize = 1;
      this.CommandType = TCommandType.cmdText;
      this.NestedDataSetClass = TADODataSet.DataSetClassInfo.Instance102;
      // Master change and disable notifications are routed to MasterChanged and MasterDisabled.
      this.masterLink = new TMasterDataLink(this);
      this.MasterDataLink.set_OnMasterChange(new TNotifyEvent(this.MasterChanged));
      this.MasterDataLink.set_OnMasterDisable(new TNotifyEvent(this.MasterDisabled));
      this.EnableBCD = true;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Dispose() {
      // Disposed_ turns repeated calls into no-ops.
      if (!this.Disposed_) {
        this.Destroying();
        // The dataset is closed and detached from its connection before the objects it uses are
        // freed.
        this.Close();
        this.SetConnection(null);
        object ptr_CommandObject;
        // FreeAndNil takes an object reference, so each field passes through a temporary and ends
        // up null.
        ptr_CommandObject = this.CommandObject;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref ptr_CommandObject);
        this.CommandObject = ptr_CommandObject as TADOCommand;
        object ptr_BoundFields;
        ptr_BoundFields = this.BoundFields;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref ptr_BoundFields);
        this.BoundFields = ptr_BoundFields as TList;
        object ptr_IndexDefsStore;
        ptr_IndexDefsStore = this.IndexDefsStore;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref ptr_IndexDefsStore);
        this.IndexDefsStore = ptr_IndexDefsStore as TIndexDefs;
        object ptr_fieldList;
        ptr_fieldList = this.fieldList;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref ptr_fieldList);
        this.fieldList = ptr_fieldList as TObjectList;
        object ptr_masterLink;
        ptr_masterLink = this.masterLink;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref ptr_masterLink);
        this.masterLink = ptr_masterLink as TMasterDataLink;
        object ptr_paramsCache;
        ptr_paramsCache = this.paramsCache;
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref ptr_paramsCache);
        this.paramsCache = ptr_paramsCache as TParams;
        base.Dispose();
        this.Disposed_ = true;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool BookmarkValid([System.Runtime.InteropServices.In()] System.IntPtr Bookmark) {
      bool result;
      result = false;
      if (Bookmark != ( System.IntPtr.Zero)) {
        try {
          TOleVarData bookmark;
          bookmark = ((TOleVarData)(System.Runtime.InteropServices.Marshal.PtrToStructure(Bookmark, typeof(TOleVarData))));
          if (bookmark.VariantType != 1) {
            this.Recordset.Bookmark = bookmark;
            this.CursorPosChanged();
            result = true;
          }
        }
        catch (System.Exception vr) {
          object e;
          e = vr;
          Borland.Delphi.Units.System.ExceptionObject = e;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
      }
      return result;
    }

    /// <summary>
    /// Cancels pending batch changes for the records chosen by AffectRecords, which is mapped to
    /// ADO through AffectRecordsValues by ordinal.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CancelBatch([System.Runtime.InteropServices.DefaultParameterValue(TAffectRecords.arAll)] TAffectRecords AffectRecords) {
      // Any edit in progress is cancelled and the recordset is moved to the current record before
      // CancelBatch runs.
      this.Cancel();
      this.UpdateCursorPos();
      this.Recordset.CancelBatch(Borland.Vcl.Units.ADODB.AffectRecordsValues[(( (byte)AffectRecords))]);
      // Cancelling can leave the recordset at both BOF and EOF while records remain. In that case
      // it is moved to the first record before the resync.
      if (((this.Recordset.EOF) != 0 && (this.Recordset.BOF) != 0) && this.Recordset.RecordCount > 0) {
        this.Recordset.MoveFirst();
      }
      else {
        this.UpdateCursorPos();
      }
      this.Resync(default(TResyncMode));
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void CancelUpdates() {
      this.CancelBatch(TAffectRecords.arAll);
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Clone(TCustomADODataSet Source, [System.Runtime.InteropServices.DefaultParameterValue(TADOLockType.ltUnspecified)] TADOLockType LockType) {
      this.Close();
      this.ActiveRecordset = Source.Recordset.Clone(Borland.Vcl.Units.ADODB.ParamAttributesValues[(( (byte)LockType))]);
      try {
        this.Open();
      }
      catch (System.Exception e) {
        object first;
        first = e;
        Borland.Delphi.Units.System.ExceptionObject = first;
        // When opening fails, the cloned recordset is dropped before rethrowing so the dataset
        // does not keep it.
        this.ActiveRecordset = null;
        throw;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int CompareBookmarks([System.Runtime.InteropServices.In()] System.IntPtr Bookmark1, [System.Runtime.InteropServices.In()] System.IntPtr Bookmark2) {
      int result;
      // Matrix2x2 is indexed by whether each bookmark is zero. Only the result 2 leads to a real
      // comparison of two non-zero bookmarks; any other result is returned as it stands.
      result = Matrices.Matrix2x2.Matrix[((Bookmark1 == System.IntPtr.Zero)) ? (1) : (0), ((Bookmark2 == System.IntPtr.Zero)) ? (1) : (0)];
      if (result == 2) {
        try {
          TOleVarData bm1;
          bm1 = ((TOleVarData)(System.Runtime.InteropServices.Marshal.PtrToStructure(Bookmark1, typeof(TOleVarData))));
          TOleVarData bm2;
          bm2 = ((TOleVarData)(System.Runtime.InteropServices.Marshal.PtrToStructure(Bookmark2, typeof(TOleVarData))));
          // The recordset's comparison result is shifted down by one, so 0 becomes -1, 1 becomes 0
          // and 2 becomes 1. Anything larger falls back to comparing both bookmarks as 64-bit
          // numbers.
          result = ((int)this.Recordset.CompareBookmarks(bm1, bm2))- 1;
          if (result > 1) {
            long num1;
            num1 = System.Convert.ToInt64(System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(Bookmark1));
            long num2;
            num2 = System.Convert.ToInt64(System.Runtime.InteropServices.Marshal.GetObjectForNativeVariant(Bookmark2));
            if (num1 > num2) {
              result = 1;
            }
            else {
              result = -1;
            }
          }
        }
        catch (System.Exception vr) {
          object e;
          e = vr;
          Borland.Delphi.Units.System.ExceptionObject = e;
          result = 0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
      }
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override TStream CreateBlobStream(TField Field, TBlobStreamMode Mode) {
      TStream result;
      result = ( ( new TADOBlobStream(((TBlobField)( Field)), Mode)));
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void DeleteRecords([System.Runtime.InteropServices.DefaultParameterValue(TAffectRecords.arAll)] TAffectRecords AffectRecords) {
      this.CheckActive();
      // Before deleting, the recordset is moved to the current record and the cursor is marked
      // changed, so the delete starts from the record shown.
      this.UpdateCursorPos();
      this.CursorPosChanged();
      Borland.Vcl.Units.ADODB.DeleteRecords(this, AffectRecords);
      this.Resync(default(TResyncMode));
    }

    [System.ComponentModel.Browsable(false)]
    public bool EnableBCD {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      get {
        return this.enableBcdFlag;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      set {
        this.enableBcdFlag = value;
      }
    }

    /// <summary>
    /// Replaces any text filter with a filter listing exactly the given bookmarks, then moves to
    /// the first matching record.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void FilterOnBookmarks(params object[] Bookmarks) {
      object tmpValue;
      if (Bookmarks != null) {
        Bookmarks = ((object[])( Bookmarks.Clone()));
      }
      this.CheckBrowseMode();
      int i;
      int v;
      // The variant array has bounds 0..n-1 and element type 12. Three bookmarks give bounds 0..2;
      // no bookmarks give 0..-1, an empty array, and the copy loop is skipped.
      tmpValue = Borland.Vcl.Units.Variants.VarArrayCreate(new int[]{0, ((Bookmarks != null) ? Bookmarks.Length : 0) - 1}, 12);
      v = ((Bookmarks != null) ? Bookmarks.Length : 0) - 1;
      i = 0;
      if (v >= i) {
        v += 1;
        do {
          OleVariantHelper.set_Items(tmpValue, new int[]{i}, Bookmarks[i]);
          i += 1;
        }
        while (i != v);
      }
      // The text filter and the filter group are reset before the recordset filter is assigned, so
      // only the bookmark list is in effect.
      base.SetFilterText("");
      this.FilterGroup2 = TFilterGroup.fgUnassigned;
      this.DestroyLookupCursor();
      try {
        this.Recordset.Filter = tmpValue;
        this.First();
        base.SetFiltered(true);
      }
      catch (System.Exception vr) {
        object e;
        e = vr;
        Borland.Delphi.Units.System.ExceptionObject = e;
        base.SetFiltered(false);
        throw;
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override int GetBlobFieldData(int FieldNo, ref byte[] Buffer) {
      int result;
      result = base.GetBlobFieldData(FieldNo, ref Buffer);
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void GetDetailLinkFields(TObjectList MasterFields, TObjectList DetailFields) {
      // Both lists are cleared first. Without a data source and a master dataset, the caller gets
      // two empty lists.
      MasterFields.Clear();
      DetailFields.Clear();
      if (this.DataSource != null && this.DataSource.DataSet != null) {
        
        int i0;
        if (this.Parameters.Count > 0) {
          {
            int stop;
            stop = this.Parameters.Count- 1;
            i0 = 0;
            if (stop >= i0) {
              stop += 1;
              do {
                // With parameters, each parameter name is looked up among the master dataset's
                // fields. The detail field is added only when the master field was added, which
                // keeps the two lists aligned position by position.
                if (AddFieldByName(this.Parameters.get_Items(i0).Name, this.DataSource.DataSet, MasterFields)) {
                  AddFieldByName(this.Parameters.get_Items(i0).Name, this, DetailFields);
                }
                i0 += 1;
              }
              while (i0 != stop);
            }
          }
        }
        else {
          // Without parameters, the link comes from the MasterFields string. On the detail side
          // the index is chosen from IndexName first, then IndexFieldNames, then the first index
          // flagged primary.
          if (Borland.Delphi.Units.System.CompareStrings(this.MasterFields, "") != 0) {
            TIndexDef idxDef;
            idxDef = null;
            this.DataSource.DataSet.GetFieldList(MasterFields, this.MasterFields);
            // Index definitions are refreshed before any of the lookups below use IndexDefsStore.
            this.UpdateIndexDefs();
            if (Borland.Delphi.Units.System.CompareStrings(this.IndexName, "") != 0) {
              idxDef = this.IndexDefsStore.Find(IndexName);
            }
            else {
              if (Borland.Delphi.Units.System.CompareStrings(this.IndexFieldNames, "") != 0) {
                idxDef = this.IndexDefsStore.GetIndexForFields(IndexFieldNames, false);
              }
              else {
                {
                  int stop;
                  stop = this.IndexDefsStore.Count- 1;
                  i0 = 0;
                  if (stop >= i0) {
                    stop += 1;
                    do {
                      if ((this.IndexDefsStore[i0].Options& TIndexOptions.ixPrimary) != 0) {
                        idxDef = this.IndexDefsStore[i0];
                        break;
                      }
                      i0 += 1;
                    }
                    while (i0 != stop);
                  }
                }
              }
            }
            // When no index is found, MasterFields stays filled while DetailFields remains empty.
            if (( idxDef) != null) {
              this.GetFieldList(DetailFields, idxDef.Fields);
            }
          }
        }
      }
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool GetFieldData(TField Field, nint Buffer) {
      bool result;
      result = this.GetFieldData(Field, Buffer, true);
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override unsafe bool GetFieldData(TField Field, nint Buffer, bool NativeFormat) {
      App.Data.FieldBinding v;
      v = default(App.Data.FieldBinding);
      v.IsReadOnly = NativeFormat;
      v.Offset = Buffer;
      v.Field = Field;
      if (null == Reserved) {
        ResyncCursor(this);
      }
      bool result;
      System.IntPtr rec = default(System.IntPtr);
      result = GetActiveRecBuf(ref rec);
      if (result) {
        // Each field has a fixed cache slot after the packet header, at rec + sizeof(OleVarPacket)
        // + Field.Index * sizeof(TOleVarData). For Field.Index 3 the slot starts three slot sizes
        // past the header.
        v.Size = new System.IntPtr(rec.ToInt64()+ sizeof(VarPackets.OleVarPacket)+  (v.Field.Index)*( sizeof(TOleVarData)));
        v.VarData = ((TOleVarData)(System.Runtime.InteropServices.Marshal.PtrToStructure(v.Size, typeof(TOleVarData))));
        // A slot whose variant type is zero (empty) has not been filled yet. Only fields with
        // FieldNo above zero are ever fetched from the recordset.
        if (System.Runtime.InteropServices.Marshal.ReadInt16(v.Size) == 0 && (v.Field.FieldNo)>0) {
          if ((System.Runtime.InteropServices.Marshal.ReadInt32((rec), 17)& 4) == 0) {
            this.UpdateRecordSetPosition(rec);
            // UpdateRecordSetPosition runs first so the value comes from this record and not from
            // wherever the recordset cursor stands. FieldNo is 1-based and the recordset's Fields
            // are indexed from 0, hence the minus one.
            v.VarData = this.Recordset.Fields[OleVariantHelper.op_Implicit(v.Field.FieldNo- 1)].Value;
          }
          else {
            v.VarData = Borland.Vcl.Units.ADOInt.NullVariantData;
          }
          // An empty value from the recordset is stored as null. Otherwise the slot would look
          // unfilled again and be fetched on every read.
          if (v.VarData.VariantType == 0) {
            v.VarData = Borland.Vcl.Units.ADOInt.NullVariantData;
          }
          System.Runtime.InteropServices.Marshal.StructureToPtr(v.VarData, v.Size, false);
        }
        else {
          v.VarData = ((TOleVarData)(System.Runtime.InteropServices.Marshal.PtrToStructure(v.Size, typeof(TOleVarData))));
        }
        // A null value returns false. With a zero Buffer the call only tests for null and copies
        // nothing.
        result = !(v.VarData.VariantType == 1);
        if (result && v.Offset != System.IntPtr.Zero) {
          WriteFieldToBuffer(this, ref v);
        }
      }
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool GetFieldData(int FieldNo, nint Buffer) {
      bool result;
      result = this.GetFieldData(this.FieldByNumber(FieldNo), Buffer);
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool IsSequenced() {
      bool result;
      // Counts as sequenced only when all of these hold: a recordset is assigned, it reports
      // support for capability 16384, the cursor is not server-side, and no filter is active.
      result = ((this.Recordset != null && (this.Recordset.Supports(16384u)) != 0) && this.CursorLocation != TCursorLocation.clUseServer) && !(this.Filtered);
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void LoadFromFile([System.Runtime.InteropServices.In()] string FileName) {
      // Closes first so that the next Open runs with the file command type, batch optimistic
      // locking and the file name as command text.
      this.Close();
      this.CommandType = TCommandType.cmdFile;
      this.LockType = TADOLockType.ltBatchOptimistic;
      this.CommandText = FileName;
      this.Open();
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override bool Locate([System.Runtime.InteropServices.In()] string KeyFields, [System.Runtime.InteropServices.In()] [Variant()] object KeyValues, TLocateOptions Options) {
      // BeforeScroll fires on every call; AfterScroll fires only when a record is found.
      this.DoBeforeScroll();
      bool result;
      result = this.LocateRecord(KeyFields, KeyValues, Options, true);
      if (result) {
        // The found record is kept exact and centered in the record buffers.
        this.Resync(( ( TResyncMode.rmExact| TResyncMode.rmCenter)));
        this.DoAfterScroll();
      }
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Variant()]
    public override object Lookup([System.Runtime.InteropServices.In()] string KeyFields, [System.Runtime.InteropServices.In()] [Variant()] object KeyValues, [System.Runtime.InteropServices.In()] string ResultFields) {
      object result;
      result = Borland.Vcl.Units.Variants.Null();
      // Searches without moving the visible position, since the last argument is false. Calculated
      // fields are then computed in a temporary buffer so ResultFields can include them. Browse
      // state is restored even on error.
      if (this.LocateRecord(KeyFields, KeyValues, default(TLocateOptions), false)) {
        this.SetTempState(TDataSetState.dsCalcFields);
        try {
          this.CalculateFields(this.TempBuffer());
          result = this.get_FieldValues(ResultFields);
        }
        finally {
          this.RestoreState(TDataSetState.dsBrowse);
        }
      }
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public _Recordset NextRecordset(ref int RecordsAffected) {
      _Recordset result;
      object rac;
      // Pending edits must be settled before switching to the next result set.
      this.CheckBrowseMode();
      result = this.Recordset.NextRecordset(out rac);
      RecordsAffected = OleVariantHelper.op_Implicit(rac);
      return result;
    }

    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public void Requery([System.Runtime.InteropServices.DefaultParameterValue(default(TExecuteOptions))] TExecuteOptions Options) {
      this.CheckBrowseMode();
      this.InternalRequery(Options);
      // After a requery the dataset is always moved to the first record.
      this.First();
    }
  }
}
