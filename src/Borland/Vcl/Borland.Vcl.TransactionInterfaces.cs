namespace Borland.Vcl
{
  using System;
  using System.Runtime.InteropServices;
  using Borland.Delphi;

  /// <summary>
  /// Method order must match the native vtable exactly. An IUnknown-based interop interface takes
  /// its slots from declaration order, so reordering or inserting members calls the wrong native
  /// method.
  /// </summary>
  [ComImport, Guid("0C733A86-2A1C-11CE-ADE5-00AA0044773D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITableDefinitionSC
  {
    /// <summary>
    /// Guid marshalled as LPStruct is passed as a pointer to the GUID, matching a REFIID parameter.
    /// ppRowset is by ref, so the caller's current value is also passed in.
    /// </summary>
    void CreateTable([MarshalAs(UnmanagedType.IUnknown), In] Object punkOuter, 
                     IntPtr pTableID, UInt32 cColumnDescs, IntPtr rgColumnDescs, 
                     [MarshalAs(UnmanagedType.LPStruct)] Guid riid, uint cPropertySets, 
                     IntPtr rgPropertySets, IntPtr ppTableID, [MarshalAs(UnmanagedType.IUnknown)] ref Object ppRowset);

    void DropTable(ref DBID pTableID);

    void AddColumn(ref DBID pTableID, ref DBCOLUMNDESC pColumnDesc, IntPtr ppColumnID);

    void DropColumn(ref DBID pTableID, ref DBID pColumnID);
  }

  /// <summary>
  /// The PreserveSig members return the raw HRESULT instead of throwing. Callers must check it
  /// themselves, and non-zero success codes stay visible.
  /// </summary>
  [ComImport, Guid("0FB15084-AF41-11CE-BD2B-204C4F4F5020"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITransaction
  {
    [PreserveSig]
    [return: HRESULT]
    int Commit(LongBool fRetaining, UInt32 grfTC, UInt32 grfRM);

    [PreserveSig]
    [return: HRESULT]
    int Abort(IntPtr pboidReason, LongBool fRetaining, LongBool fAsync);

    [PreserveSig]
    [return: HRESULT]
    int GetTransactionInfo(out XACTTRANSINFO pinfo);
  }

  /// <summary>
  /// This interface is IDispatch-based, so calls go through late binding rather than vtable slots.
  /// </summary>
  [ComImport, Guid("7999FC21-D3C6-11CF-ACAB-00A024A55AEF"), InterfaceType(ComInterfaceType.InterfaceIsIDispatch)]
  public interface ITransactionContext
  {
    [return: OleVariant]
    object CreateInstance([In] ref String pszProgId);

    void Commit();

    void Abort();
  }

  [ComImport, Guid("7999FC22-D3C6-11CF-ACAB-00A024A55AEF"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITransactionContextEx
  {
    [PreserveSig]
    [return: HRESULT]
    int CreateInstance([MarshalAs(UnmanagedType.LPStruct)] Guid cid, [MarshalAs(UnmanagedType.LPStruct)] Guid rid, 
                       [MarshalAs(UnmanagedType.Interface)] out Object pv);

    [PreserveSig]
    [return: HRESULT]
    int Commit();

    [PreserveSig]
    [return: HRESULT]
    int Abort();
  }

  /// <summary>
  /// The three ITransaction members are declared again first. A ComImport interface cannot inherit
  /// vtable slots from a base interface, so the base methods must lead in the same order.
  /// </summary>
  [ComImport, Guid("0C733A5F-2A1C-11CE-ADE5-00AA0044773D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITransactionLocal
  {
    [PreserveSig]
    [return: HRESULT]
    int Commit(LongBool fRetaining, UInt32 grfTC, UInt32 grfRM);

    [PreserveSig]
    [return: HRESULT]
    int Abort(IntPtr pboidReason, LongBool fRetaining, LongBool fAsync);

    [PreserveSig]
    [return: HRESULT]
    int GetTransactionInfo(out XACTTRANSINFO pinfo);

    [PreserveSig]
    [return: HRESULT]
    int GetOptionsObject([Out, MarshalAs(UnmanagedType.Interface)] out ITransactionOptions ppOptions);

    [PreserveSig]
    [return: HRESULT]
    int StartTransaction(Int32 isoLevel, uint isoFlags, [In, MarshalAs(UnmanagedType.Interface)] ITransactionOptions pOtherOptions, 
                         IntPtr pulTransactionLevel);
  }

  /// <summary>
  /// This has the same IID as ITransactionLocal and the same slot order. Without PreserveSig, a
  /// failing HRESULT is thrown as an exception and any success code other than zero is discarded.
  /// </summary>
  [ComImport, Guid("0C733A5F-2A1C-11CE-ADE5-00AA0044773D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITransactionLocalSC
  {

    void Commit(LongBool fRetaining, UInt32 grfTC, UInt32 grfRM);

    void Abort(IntPtr pboidReason, LongBool fRetaining, LongBool fAsync);

    void GetTransactionInfo(out XACTTRANSINFO pinfo);

    void GetOptionsObject([Out, MarshalAs(UnmanagedType.Interface)] out ITransactionOptions ppOptions);

    void StartTransaction(Int32 isoLevel, uint isoFlags, [In, MarshalAs(UnmanagedType.Interface)] ITransactionOptions pOtherOptions, 
                          IntPtr pulTransactionLevel);
  }

  [ComImport, Guid("0C733A60-2A1C-11CE-ADE5-00AA0044773D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITransactionObject
  {
    [PreserveSig]
    [return: HRESULT]
    int GetTransactionObject( UInt32 ulTransactionLevel, [Out, MarshalAs(UnmanagedType.Interface)] out ITransaction ppTransactionObject);
  }

  [ComImport, Guid("3A6AD9E0-23B9-11CF-AD60-00AA00A74CCD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITransactionOptions
  {
    [PreserveSig]
    [return: HRESULT]
    int SetOptions(ref XACTOPT pOptions);

    [PreserveSig]
    [return: HRESULT]
    int GetOptions(ref XACTOPT pOptions);
  }

  [ComImport, Guid("3A6AD9E2-23B9-11CF-AD60-00AA00A74CCD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITransactionOutcomeEvents
  {
    [PreserveSig]
    [return: HRESULT]
    int Committed(LongBool fRetaining, IntPtr pNewUOW, [HRESULT] int hr);

    [PreserveSig]
    [return: HRESULT]
    int Aborted(IntPtr pboidReason, LongBool fRetaining, IntPtr pNewUOW, [HRESULT] int hr);

    [PreserveSig]
    [return: HRESULT]
    int HeuristicDecision(uint dwDecision, IntPtr pboidReason, [HRESULT] int hr);

    [PreserveSig]  
    [return: HRESULT]
    int Indoubt();
  }

  /// <summary>
  /// This has the same IID as ITransactionOutcomeEvents. Indoubt alone keeps PreserveSig, so its
  /// HRESULT still reaches the caller.
  /// </summary>
  [ComImport, Guid("3A6AD9E2-23B9-11CF-AD60-00AA00A74CCD"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITransactionOutcomeEventsSC
  {
    void Committed(LongBool fRetaining, IntPtr pNewUOW, [HRESULT] int hr);

    void Aborted(IntPtr pboidReason, LongBool fRetaining, IntPtr pNewUOW, [HRESULT] int hr);

    void HeuristicDecision(uint dwDecision, IntPtr pboidReason, [HRESULT] int hr);

    [PreserveSig]  
    [return: HRESULT]
    int Indoubt();
  }

  [ComImport, Guid("0C733AA2-2A1C-11CE-ADE5-00AA0044773D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITrusteeGroupAdmin
  {
    [PreserveSig]
    [return: HRESULT]
    int AddMember(IntPtr pMembershipTrustee, IntPtr pMemberTrustee);

    [PreserveSig]
    [return: HRESULT]
    int DeleteMember(IntPtr pMembershipTrustee, IntPtr pMemberTrustee);

    [PreserveSig]
    [return: HRESULT]
    int IsMember(IntPtr pMembershipTrustee, IntPtr pMemberTrustee, out LongBool pfStatus);

    /// <summary>
    /// The member count is written through pcMembers, so that pointer must address caller-owned
    /// memory large enough for it.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int GetMembers(IntPtr pMembershipTrustee, IntPtr pcMembers, out IntPtr prgMembers);

    [PreserveSig]
    [return: HRESULT]
    int GetMemberships(IntPtr pTrustee, IntPtr pcMemberships, out IntPtr prgMemberships);
  }

  /// <summary>
  /// This is the throwing counterpart of ITrusteeGroupAdmin and shares its IID. The slot order must
  /// stay identical to it.
  /// </summary>
  [ComImport, Guid("0C733AA2-2A1C-11CE-ADE5-00AA0044773D"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITrusteeGroupAdminSC
  {
    void AddMember(IntPtr pMembershipTrustee, IntPtr pMemberTrustee);

    void DeleteMember(IntPtr pMembershipTrustee, IntPtr pMemberTrustee);

    void IsMember(IntPtr pMembershipTrustee, IntPtr pMemberTrustee, out LongBool pfStatus);

    void GetMembers(IntPtr pMembershipTrustee, IntPtr pcMembers, out IntPtr prgMembers);

    void GetMemberships(IntPtr pTrustee, IntPtr pcMemberships, out IntPtr prgMemberships);
  }

  [ComImport, Guid("00020403-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITypeComp
  {
    [PreserveSig]
    [return: HRESULT]
    int Bind([MarshalAs(UnmanagedType.LPWStr)] String szName, int  lHashVal, UInt16 wflags, out ITypeInfo tinfo, 
             out Int32 desckind, out tagBINDPTR bindptr);

    [PreserveSig]
    [return: HRESULT]
    int BindType([MarshalAs(UnmanagedType.LPWStr)] String szName, int  lHashVal, out ITypeInfo tinfo, out ITypeComp tcomp);
  }

  [ComImport, Guid("00020401-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
  public interface ITypeInfo
  {
    /// <summary>
    /// The pointer returned here must be handed back to ReleaseTypeAttr on the same ITypeInfo.
    /// GetFuncDesc/ReleaseFuncDesc and GetVarDesc/ReleaseVarDesc follow the same pairing.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int GetTypeAttr(out IntPtr ptypeattr);

    [PreserveSig]
    [return: HRESULT]
    int GetTypeComp(out ITypeComp tcomp);

    [PreserveSig]
    [return: HRESULT]
    int GetFuncDesc(Int32 index, out IntPtr pfuncdesc);

    [PreserveSig]
    [return: HRESULT]
    int GetVarDesc(Int32 index, out IntPtr pvardesc);

    /// <summary>
    /// SizeParamIndex is zero-based over the parameters, so 2 names cMaxNames. The array must hold
    /// at least cMaxNames entries.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int GetNames(int memid, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=2)] String [] rgbstrNames, int cMaxNames, out int cNames);

    [PreserveSig]
    [return: HRESULT]
    int GetRefTypeOfImplType(Int32 index, out UInt32 reftype);

    [PreserveSig]
    [return: HRESULT]
    int GetImplTypeFlags(Int32 index, out Int32 impltypeflags);

    /// <summary>
    /// Both arrays take their length from cNames, parameter index 1. With params, a caller can omit
    /// rgmemid only when cNames is zero.
    /// </summary>
    [PreserveSig]
    [return: HRESULT]
    int GetIDsOfNames([MarshalAs(UnmanagedType.LPArray, ArraySubType=UnmanagedType.LPWStr, SizeParamIndex=1), In] String [] rgpszNames, 
                      Int32 cNames, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex=1)] params Int32[] rgmemid);

    [PreserveSig]
    [return: HRESULT]
    int Invoke([MarshalAs(UnmanagedType.IUnknown)] object pvInstance, int memid, UInt16 flags, ref tagDISPPARAMS dispParams, out object varResult, 
               out tagEXCEPINFO excepInfo, out int argErr);

    [PreserveSig]
    [return: HRESULT]
    int GetDocumentation(int memid, out String pbstrName, out String pbstrDocString, out int pdwHelpContext, out String pbstrHelpFile);

    [PreserveSig]
    [return: HRESULT]
    int GetDllEntry(int memid, int invkind, out String bstrDllName, out String bstrName, out UInt16 wOrdinal);

    [PreserveSig]
    [return: HRESULT]
    int GetRefTypeInfo(UInt32 reftype, out ITypeInfo tinfo);

    [PreserveSig]
    [return: HRESULT]
    int AddressOfMember(int memid, int invkind, out IntPtr ppv);

    [PreserveSig]
    [return: HRESULT]
    int CreateInstance([MarshalAs(UnmanagedType.IUnknown)] object unkOuter, ref Guid iid, [MarshalAs(UnmanagedType.IUnknown)] out object vObj);

    [PreserveSig]
    [return: HRESULT]
    int GetMops(int memid, out String bstrMops);

    [PreserveSig]
    [return: HRESULT]
    int GetContainingTypeLib(out ITypeLib tlib, out int pindex);

    /// <summary>
    /// The native method returns void, so PreserveSig with a void return keeps the signature exact.
    /// </summary>
    [PreserveSig]
    void ReleaseTypeAttr(IntPtr ptypeattr);

    [PreserveSig]
    void ReleaseFuncDesc(IntPtr pfuncdesc);

    [PreserveSig]
    void ReleaseVarDesc(IntPtr pvardesc);
  }
}
