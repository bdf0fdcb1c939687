using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace Borland.Vcl
{
    /// <summary>
    /// Dual COM interface for an ADO property collection; member order fixes the vtable slots, so
    /// members must not be reordered, inserted or removed.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("00000504-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    public interface Properties
    {
        [Browsable(false)]
        int Count { get; }
        [Browsable(false)]
        Property_ this[[OleVariant] object Index] {get;}

        /// <summary>
        /// Returned as a bare IUnknown so COM enumeration can query it for the enumerator interface
        /// it needs.
        /// </summary>
        [return: MarshalAs(UnmanagedType.IUnknown)]
        object _NewEnum();

        void Refresh();
    }

    /// <summary>
    /// Trailing underscore in the name keeps it distinct from the language keyword while the GUID
    /// binds it to the COM type.
    /// </summary>
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("00000503-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    public interface Property_
    {
        /// <summary>
        /// Setter is declared before getter to match the COM vtable order; swapping them would call
        /// the wrong slot.
        /// </summary>
        [Browsable(false)]
        [OleVariant]
        object Value { [param: OleVariant] set; [return: OleVariant] get; }

        [Browsable(false)]
        string Name { get; }

        [Browsable(false)]
        [TOleEnum]
        uint Type_ { [return: TOleEnum] get; }

        [Browsable(false)]
        int Attributes { set; get; }
    }

    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [Guid("0000050D-0000-0010-8000-00AA006D2EA4")]
    [ComImport]
    public interface Parameters
    {
        [Browsable(false)]
        int Count { get; }

        [Browsable(false)]
        _Parameter this[[OleVariant] object Index] {get;}

        [return: MarshalAs(UnmanagedType.IUnknown)]
        object _NewEnum();

        void Refresh();

        /// <summary>
        /// Marshalled as IDispatch, so the object appended must expose a dispatch interface.
        /// </summary>
        void Append([In][MarshalAs(UnmanagedType.IDispatch)] object Object_);

        /// <summary>
        /// Index accepts a position or a name, as with the indexer.
        /// </summary>
        void Delete([OleVariant] object Index);
    }

    /// <summary>
    /// Member order mirrors the COM vtable exactly, including the underscored variants, so every
    /// slot after an edit would shift.
    /// </summary>
    [Guid("0000050E-0000-0010-8000-00AA006D2EA4")]
    [InterfaceType(ComInterfaceType.InterfaceIsDual)]
    [ComImport]
    public interface Recordset15
    {
        [Browsable(false)]
        Properties Properties 
        { 
            get;
        }
        [TOleEnum]
        [Browsable(false)]
        uint AbsolutePosition { [param: TOleEnum] set; [return: TOleEnum] get; }
        /// <summary>
        /// Two setters exist for one COM property: this one passes an object reference, the
        /// underscored one passes a variant such as a connection string.
        /// </summary>
        void set_ActiveConnection([In] [MarshalAs(UnmanagedType.IDispatch)] object pvar);
        void _set_ActiveConnection([OleVariant] object pvar);
        [return: OleVariant]
        object get_ActiveConnection();
        [Browsable(false)]
        WordBool BOF { get; }
        [OleVariant]
        [Browsable(false)]
        object Bookmark { [param: OleVariant] set; [return: OleVariant] get; }
        [Browsable(false)]
        int CacheSize { set; get; }
        [TOleEnum]
        [Browsable(false)]
        uint CursorType { [param: TOleEnum] set; [return: TOleEnum] get; }
        [Browsable(false)]
        WordBool EOF { get; }
        [Browsable(false)]
        Fields Fields { get; }
        [Browsable(false)]
        [TOleEnum]
        uint LockType { [param: TOleEnum] set; [return: TOleEnum] get; }
        [Browsable(false)]
        int MaxRecords { set; get; }
        [Browsable(false)]
        int RecordCount { get; }
        /// <summary>
        /// Object form of the source setter; the string form below takes command text.
        /// </summary>
        void set_Source([In] [MarshalAs(UnmanagedType.IDispatch)] object pvSource);
        void _set_Source([In] string pvSource);
        [return: OleVariant]
        object get_Source();
        void AddNew([OleVariant] object FieldList, [OleVariant] object Values);
        void CancelUpdate();
        void Close();
        void Delete([TOleEnum] uint AffectRecords);
        [return: OleVariant]
        object GetRows(int Rows, [OleVariant] object Start, [OleVariant] object Fields);
        void Move(int NumRecords, [OleVariant] object Start);
        void MoveNext();
        void MovePrevious();
        void MoveFirst();
        void MoveLast();
        void Open([OleVariant] object Source, [OleVariant] object ActiveConnection, [TOleEnum] uint CursorType, [TOleEnum] uint LockType, int Options);
        void Requery(int Options);
        /// <summary>
        /// Underscore-prefixed names occupy vtable slots that must stay in place even when not
        /// called directly.
        /// </summary>
        void _xResync([TOleEnum] uint AffectRecords);
        void Update([OleVariant] object Fields, [OleVariant] object Values);
        [Browsable(false)]
        [TOleEnum]
        uint AbsolutePage { [param: TOleEnum] set; [return: TOleEnum] get; }
        [Browsable(false)]
        [TOleEnum]
        uint EditMode { [return: TOleEnum] get; }
        [Browsable(false)]
        [OleVariant]
        object Filter { [param: OleVariant] set; [return: OleVariant] get; }
        [Browsable(false)]
        int PageCount { get; }
        [Browsable(false)]
        int PageSize { set; get; }
        [Browsable(false)]
        string Sort { [param: In] set; get; }
        [Browsable(false)]
        int Status { get; }
        [Browsable(false)]
        int State { get; }
        /// <summary>
        /// Returns _Recordset, not Recordset15, matching the COM signature.
        /// </summary>
        _Recordset _xClone();
        void UpdateBatch([TOleEnum] uint AffectRecords);
        void CancelBatch([TOleEnum] uint AffectRecords);
        [TOleEnum]
        [Browsable(false)]
        uint CursorLocation { [param: TOleEnum] set; [return: TOleEnum] get; }
        /// <summary>
        /// RecordsAffected is an out variant filled by the provider.
        /// </summary>
        _Recordset NextRecordset([OleVariant] out object RecordsAffected);
        WordBool Supports([TOleEnum] uint CursorOptions);

        /// <summary>
        /// IndexerName gives the default indexer the COM name Collect so it binds to the right
        /// dispatch member.
        /// </summary>
        [IndexerName("Collect")]
        [Browsable(false)]
        object this[[OleVariant] object Index] { [param: OleVariant] set; [return: OleVariant] get; }

        [TOleEnum]
        [Browsable(false)]
        uint MarshalOptions { [param: TOleEnum] set; [return: TOleEnum] get; }
        void Find([In] string Criteria, int SkipRecords, [TOleEnum] uint SearchDirection, [OleVariant] object Start);
    } //Recordset15

    /// <summary>
    /// Subrange attributes restrict values to 1 through 2147483647, the positive range of a signed
    /// 32-bit integer held in a uint.
    /// </summary>
    [TSubrange]
    [TUInt32Subrange(1u, 2147483647u, typeof(uint))]
    public enum NaturalNumber : uint
    {
        MinValue = 1,
        MaxValue = 2147483647
    }

    /// <summary>
    /// Byte-sized so the values fit the one-byte field of the native layout; values must not exceed
    /// 255.
    /// </summary>
    public enum NODEClass : byte
    {
        nodeNULL = 0,
        nodeUNARY = 1,
        nodeBINARY = 2,
        nodeCOMPARE = 3,
        nodeFIELD = 4,
        nodeCONST = 5,
        nodeTUPLE = 6,
        nodeCONTINUE = 7,
        nodeUDF = 8,
        nodeLIST = 9,
        nodeFUNC = 10,
        nodeLISTELEM = 11
    }

    /// <summary>
    /// Byte-sized for the same reason as the node class enumeration.
    /// </summary>
    public enum PROPERTYORIGIN : byte
    {
        PO_STATE = 0,
        PO_PART = 1,
        PO_CLASS = 2,
        PO_GLOBAL = 3,
        PO_NOTFOUND = 4
    }
}
