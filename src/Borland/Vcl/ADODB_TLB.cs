/*
 * Declares two COM interfaces that managed code uses to call an existing recordset object and to
 * receive its notifications. Neither interface carries any implementation. Recordset20 is a dual
 * interface. Calls through it go by vtable slot, and the slots follow the order in which its
 * members are declared, with each property accessor taking its own slot. RecordsetEventsVt is an
 * IUnknown-based sink whose methods an implementer supplies. Each of its methods receives a
 * _Recordset and a status passed by reference, which the handler can change.
 */
namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using System.ComponentModel;
  using Borland.Delphi;

  /// <summary>
  /// The GUID binds this to an existing COM interface. Because it is ComImport, adding, removing or
  /// reordering any member below shifts the vtable slots, and calls then land on a different native
  /// method. Property getters and setters count as separate slots at the property's position.
  /// </summary>
  [ComImport]
  [Guid("0000054F-0000-0010-8000-00AA006D2EA4")]
  [InterfaceType(ComInterfaceType.InterfaceIsDual)]
  public interface Recordset20
  {
      [Browsable(false)]
      Properties Properties
      {
        get;
      }
      
      [TOleEnum]
      [Browsable(false)]
      uint AbsolutePosition
      {
        [return: TOleEnum]
        get;
        [param: TOleEnum]
        set;
      }
      
      /// <summary>
      /// ActiveConnection is exposed as methods rather than a property. This one marshals the
      /// argument as an IDispatch pointer, while _set_ActiveConnection takes a variant. A caller
      /// picks the form matching what it holds, and both entries keep their slots.
      /// </summary>
      void set_ActiveConnection([In, MarshalAs(UnmanagedType.IDispatch)] 
          object pvar);
      
      void _set_ActiveConnection([OleVariant] object pvar);
      
      [return: OleVariant]
      object get_ActiveConnection();
      
      [Browsable(false)]
      WordBool BOF
      {
        get;
      }
      
      [Browsable(false)]
      [OleVariant]
      object Bookmark
      {
        [return: OleVariant]
        get;
        [param: OleVariant]
        set;
      }
      
      [Browsable(false)]
      int CacheSize
      {
        get;
        set;
      }
      
      [Browsable(false)]
      [TOleEnum]
      uint CursorType
      {
        [return: TOleEnum]
        get;
        [param: TOleEnum]
        set;
      }
      
      [Browsable(false)]
      WordBool EOF
      {
        get;
      }
      
      [Browsable(false)]
      Fields Fields
      {
        get;
      }
      
      [TOleEnum]
      [Browsable(false)]
      uint LockType
      {
        [return: TOleEnum]
        get;
        [param: TOleEnum]
        set;
      }
      
      [Browsable(false)]
      int MaxRecords
      {
        get;
        set;
      }
      
      [Browsable(false)]
      int RecordCount
      {
        get;
      }
      
      /// <summary>
      /// Source follows the same two-setter pattern: an object marshaled as IDispatch, or a string
      /// passed in.
      /// </summary>
      void set_Source([In, MarshalAs(UnmanagedType.IDispatch)] 
          object pvSource);
      
      void _set_Source([In] string pvSource);
      
      [return: OleVariant]
      object get_Source();
      
      void AddNew([OleVariant] object FieldList, 
          [OleVariant] object Values);
      
      void CancelUpdate();
      
      void Close();
      
      void Delete([TOleEnum] uint AffectRecords);
      
      [return: OleVariant]
      object GetRows(int Rows, 
          [OleVariant] object Start, 
          [OleVariant] object Fields);
      
      void Move(int NumRecords, 
          [OleVariant] object Start);
      
      void MoveNext();
      
      void MovePrevious();
      
      void MoveFirst();
      
      void MoveLast();
      
      void Open(
          [OleVariant] object Source, 
          [OleVariant] object ActiveConnection, 
          [TOleEnum] uint CursorType, 
          [TOleEnum] uint LockType, 
          int Options);
      
      void Requery(int Options);
      
      void _xResync([TOleEnum] uint AffectRecords);
      
      void Update(
          [OleVariant] object Fields, 
          [OleVariant] object Values);
      
      [Browsable(false)]
      [TOleEnum]
      uint AbsolutePage
      {
        [return: TOleEnum]
        get;
        [param: TOleEnum]
        set;
      }
      
      [Browsable(false)]
      [TOleEnum]
      uint EditMode
      {
        [return: TOleEnum]
        get;
      }
      
      [OleVariant]
      [Browsable(false)]
      object Filter
      {
        [return: OleVariant]
        get;
        [param: OleVariant]
        set;
      }
      
      [Browsable(false)]
      int PageCount
      {
        get;
      }
      
      [Browsable(false)]
      int PageSize
      {
        get;
        set;
      }
      
      [Browsable(false)]
      string Sort
      {
        get;
        [param: In]
        set;
      }
      
      [Browsable(false)]
      int Status
      {
        get;
      }
      
      [Browsable(false)]
      int State
      {
        get;
      }
      
      /// <summary>
      /// _xClone and Clone both return _Recordset, but only Clone takes a lock type. Both stay
      /// declared because each fills a vtable slot.
      /// </summary>
      _Recordset _xClone();
      
      void UpdateBatch([TOleEnum] uint AffectRecords);
      
      void CancelBatch([TOleEnum] uint AffectRecords);
      
      [TOleEnum]
      [Browsable(false)]
      uint CursorLocation
      {
        [return: TOleEnum]
        get;
        [param: TOleEnum]
        set;
      }
      
      /// <summary>
      /// RecordsAffected is an out parameter, so the caller supplies no initial value and reads
      /// whatever the native call writes, together with the returned recordset.
      /// </summary>
      _Recordset NextRecordset(
          [OleVariant] out object RecordsAffected);
      
      WordBool Supports([TOleEnum] uint CursorOptions);
      
      /// <summary>
      /// IndexerName makes the compiler emit the accessors as get_Collect and set_Collect instead
      /// of get_Item and set_Item. In C# the indexer is still used as recordset[index] with a
      /// variant index.
      /// </summary>
      [System.Runtime.CompilerServices.IndexerName("Collect")]
      [Browsable(false)]
      object this[[OleVariant] object Index]
      {
         [return: OleVariant]
         get;
         [param: OleVariant]
         set;
      }
      
      [Browsable(false)]
      [TOleEnum]
      uint MarshalOptions
      {
        [return: TOleEnum]
        get;
        [param: TOleEnum]
        set;
      }
      
      void Find([In] string Criteria, 
          int SkipRecords, 
          [TOleEnum] uint SearchDirection, 
          [OleVariant] object Start);
      
      void Cancel();
      
      /// <summary>
      /// DataSource is marshaled as a raw IUnknown pointer in both directions. ActiveCommand,
      /// below, has only a getter and comes back as IDispatch.
      /// </summary>
      [Browsable(false)]
      object DataSource
      {
        [return: MarshalAs(UnmanagedType.IUnknown)]
        get;
        [param: In]
        [param: MarshalAs(UnmanagedType.IUnknown)]
        set;
      }
      
      void Save([In] string FileName, 
          [TOleEnum] uint PersistFormat);
      
      [Browsable(false)]
      object ActiveCommand
      {
        [return: MarshalAs(UnmanagedType.IDispatch)]
        get;
      }
      
      [Browsable(false)]
      WordBool StayInSync
      {
        get;
        set;
      }
      
      string GetString(
          [TOleEnum] uint StringFormat, 
          int NumRows, 
          [In] string ColumnDelimeter, 
          [In] string RowDelimeter, 
          [In] string NullExpr);
      
      [Browsable(false)]
      string DataMember
      {
        get;
        [param: In]
        set;
      }
      
      [return: TOleEnum]
      uint CompareBookmarks([OleVariant] object Bookmark1, 
          [OleVariant] object Bookmark2);
      
      _Recordset Clone([TOleEnum] uint LockType);
      
      void Resync([TOleEnum] uint AffectRecords, 
          [TOleEnum] uint ResyncValues);
  };

  /// <summary>
  /// Declared IUnknown-based rather than dual, so its first method follows directly after
  /// QueryInterface, AddRef and Release, with no IDispatch slots. An implementing class has to
  /// match this member order.
  /// </summary>
  [ComImport]
  [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  [Guid("00000403-0000-0010-8000-00AA006D2EA4")]
  public interface RecordsetEventsVt
  {
      /// <summary>
      /// adStatus is passed by reference, so a handler can overwrite the status value that the
      /// caller reads back once the call returns.
      /// </summary>
      void WillChangeField(
          int cFields, 
          [OleVariant] object Fields, 
          [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      /// <summary>
      /// Every method here returns void, so the ref parameters are the only way a handler hands
      /// values back. pError is input only.
      /// </summary>
      void FieldChangeComplete(
          int cFields, 
          [OleVariant] object Fields, 
          [In] Error pError, 
          [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      void WillChangeRecord([TOleEnum] uint adReason, 
          int cRecords, 
          [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      void RecordChangeComplete([TOleEnum] uint adReason, 
          int cRecords, 
          [In] Error pError, 
          [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      void WillChangeRecordset([TOleEnum] uint adReason, 
          [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      void RecordsetChangeComplete([TOleEnum] uint adReason, 
          [In] Error pError, 
          [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      void WillMove([TOleEnum] uint adReason, [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      void MoveComplete([TOleEnum] uint adReason, 
          [In] Error pError, 
          [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      /// <summary>
      /// The only event with a second ref parameter: fMoreData lets a handler pass a WordBool back
      /// alongside adStatus.
      /// </summary>
      void EndOfRecordset(ref WordBool fMoreData, [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      /// <summary>
      /// Progress and MaxProgress arrive by value, so changing them inside a handler has no effect
      /// on the caller.
      /// </summary>
      void FetchProgress(int Progress, 
          int MaxProgress, 
          [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
      
      void FetchComplete([In] Error pError, 
          [TOleEnum] ref uint adStatus, 
          [In] _Recordset pRecordset);
  };
}
