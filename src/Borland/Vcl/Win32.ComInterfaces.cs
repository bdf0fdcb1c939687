using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	// COM interfaces of the ActiveX, ObjIdl, OleIdl, OaIdl, PropIdl, ShlObj, DocObj and UrlMon
	// units, declared as Windows declares them (GUID and full vtable order; inherited methods
	// repeated first). Interfaces that have no declaration here are passed as object or IntPtr.

	[ComImport, Guid("00020400-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDispatch
	{
		[PreserveSig] [return: HRESULT] int GetTypeInfoCount(out int Count);
		[PreserveSig] [return: HRESULT] int GetTypeInfo(int Index, int LocaleID, [MarshalAs(UnmanagedType.Interface)] out object TypeInfo);
		[PreserveSig] [return: HRESULT] int GetIDsOfNames([MarshalAs(UnmanagedType.LPStruct)] Guid IID, [MarshalAs(UnmanagedType.LPWStr)] ref string Names, int NameCount, int LocaleID, out int DispID);
		[PreserveSig] [return: HRESULT] int Invoke(int DispID, [MarshalAs(UnmanagedType.LPStruct)] Guid IID, int LocaleID, ushort Flags, ref tagDISPPARAMS Params, out object VarResult, out tagEXCEPINFO ExcepInfo, IntPtr ArgErr);
	}

	[ComImport, Guid("0000000F-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IMoniker
	{
		[PreserveSig] [return: HRESULT] int GetClassID(out Guid classID);
		[PreserveSig] [return: HRESULT] int IsDirty();
		[PreserveSig] [return: HRESULT] int Load([MarshalAs(UnmanagedType.Interface)] IStream stm);
		[PreserveSig] [return: HRESULT] int Save([MarshalAs(UnmanagedType.Interface)] IStream stm, LongBool fClearDirty);
		[PreserveSig] [return: HRESULT] int GetSizeMax(out long cbSize);
		[PreserveSig] [return: HRESULT] int BindToObject([MarshalAs(UnmanagedType.Interface)] IBindCtx bc, [MarshalAs(UnmanagedType.Interface)] IMoniker mkToLeft, [In] ref Guid iidResult, [MarshalAs(UnmanagedType.Interface)] out object vResult);
		[PreserveSig] [return: HRESULT] int BindToStorage([MarshalAs(UnmanagedType.Interface)] IBindCtx bc, [MarshalAs(UnmanagedType.Interface)] IMoniker mkToLeft, [In] ref Guid iid, [MarshalAs(UnmanagedType.Interface)] out object vObj);
		[PreserveSig] [return: HRESULT] int Reduce([MarshalAs(UnmanagedType.Interface)] IBindCtx bc, int dwReduceHowFar, [MarshalAs(UnmanagedType.Interface)] ref IMoniker mkToLeft, [MarshalAs(UnmanagedType.Interface)] out IMoniker mkReduced);
		[PreserveSig] [return: HRESULT] int ComposeWith([MarshalAs(UnmanagedType.Interface)] IMoniker mkRight, LongBool fOnlyIfNotGeneric, [MarshalAs(UnmanagedType.Interface)] out IMoniker mkComposite);
		[PreserveSig] [return: HRESULT] int Enum(LongBool fForward, [MarshalAs(UnmanagedType.Interface)] out IEnumMoniker enumMoniker);
		[PreserveSig] [return: HRESULT] int IsEqual([MarshalAs(UnmanagedType.Interface)] IMoniker mkOtherMoniker);
		[PreserveSig] [return: HRESULT] int Hash(out int dwHash);
		[PreserveSig] [return: HRESULT] int IsRunning([MarshalAs(UnmanagedType.Interface)] IBindCtx bc, [MarshalAs(UnmanagedType.Interface)] IMoniker mkToLeft, [MarshalAs(UnmanagedType.Interface)] IMoniker mkNewlyRunning);
		[PreserveSig] [return: HRESULT] int GetTimeOfLastChange([MarshalAs(UnmanagedType.Interface)] IBindCtx bc, [MarshalAs(UnmanagedType.Interface)] IMoniker mkToLeft, out _FILETIME filetime);
		[PreserveSig] [return: HRESULT] int Inverse([MarshalAs(UnmanagedType.Interface)] out IMoniker mk);
		[PreserveSig] [return: HRESULT] int CommonPrefixWith([MarshalAs(UnmanagedType.Interface)] IMoniker mkOther, [MarshalAs(UnmanagedType.Interface)] out IMoniker mkPrefix);
		[PreserveSig] [return: HRESULT] int RelativePathTo([MarshalAs(UnmanagedType.Interface)] IMoniker mkOther, [MarshalAs(UnmanagedType.Interface)] out IMoniker mkRelPath);
		[PreserveSig] [return: HRESULT] int GetDisplayName([MarshalAs(UnmanagedType.Interface)] IBindCtx bc, [MarshalAs(UnmanagedType.Interface)] IMoniker mkToLeft, [MarshalAs(UnmanagedType.LPWStr)] out string pszDisplayName);
		[PreserveSig] [return: HRESULT] int ParseDisplayName([MarshalAs(UnmanagedType.Interface)] IBindCtx bc, [MarshalAs(UnmanagedType.Interface)] IMoniker mkToLeft, [MarshalAs(UnmanagedType.LPWStr)] string pszDisplayName, out int chEaten, [MarshalAs(UnmanagedType.Interface)] out IMoniker mkOut);
		[PreserveSig] [return: HRESULT] int IsSystemMoniker(out int dwMksys);
	}

	[ComImport, Guid("0000000B-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IStorage
	{
		[PreserveSig] [return: HRESULT] int CreateStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, int grfMode, int reserved1, int reserved2, [MarshalAs(UnmanagedType.Interface)] out IStream stm);
		[PreserveSig] [return: HRESULT] int OpenStream([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IntPtr reserved1, int grfMode, int reserved2, [MarshalAs(UnmanagedType.Interface)] out IStream stm);
		[PreserveSig] [return: HRESULT] int CreateStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, int grfMode, int reserved1, int reserved2, [MarshalAs(UnmanagedType.Interface)] out IStorage stg);
		[PreserveSig] [return: HRESULT] int OpenStorage([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [MarshalAs(UnmanagedType.Interface)] IStorage stgPriority, int grfMode, IntPtr snbExclude, int reserved, [MarshalAs(UnmanagedType.Interface)] out IStorage stg);
		[PreserveSig] [return: HRESULT] int CopyTo(int ciidExclude, IntPtr rgiidExclude, IntPtr snbExclude, [MarshalAs(UnmanagedType.Interface)] IStorage stgDest);
		[PreserveSig] [return: HRESULT] int MoveElementTo([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, [MarshalAs(UnmanagedType.Interface)] IStorage stgDest, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName, int grfFlags);
		[PreserveSig] [return: HRESULT] int Commit(int grfCommitFlags);
		[PreserveSig] [return: HRESULT] int Revert();
		[PreserveSig] [return: HRESULT] int EnumElements(int reserved1, IntPtr reserved2, int reserved3, [MarshalAs(UnmanagedType.Interface)] out object enm);
		[PreserveSig] [return: HRESULT] int DestroyElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsName);
		[PreserveSig] [return: HRESULT] int RenameElement([MarshalAs(UnmanagedType.LPWStr)] string pwcsOldName, [MarshalAs(UnmanagedType.LPWStr)] string pwcsNewName);
		[PreserveSig] [return: HRESULT] int SetElementTimes([MarshalAs(UnmanagedType.LPWStr)] string pwcsName, IntPtr pctime, IntPtr patime, IntPtr pmtime);
		[PreserveSig] [return: HRESULT] int SetClass([In] ref Guid clsid);
		[PreserveSig] [return: HRESULT] int SetStateBits(int grfStateBits, int grfMask);
		[PreserveSig] [return: HRESULT] int Stat(out tagSTATSTG statstg, int grfStatFlag);
	}

	[ComImport, Guid("00000118-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOleClientSite
	{
		[PreserveSig] [return: HRESULT] int SaveObject();
		[PreserveSig] [return: HRESULT] int GetMoniker(int dwAssign, int dwWhichMoniker, [MarshalAs(UnmanagedType.Interface)] out IMoniker mk);
		[PreserveSig] [return: HRESULT] int GetContainer([MarshalAs(UnmanagedType.Interface)] out object container);
		[PreserveSig] [return: HRESULT] int ShowObject();
		[PreserveSig] [return: HRESULT] int OnShowWindow(LongBool fShow);
		[PreserveSig] [return: HRESULT] int RequestNewObjectLayout();
	}

	[ComImport, Guid("0000010E-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IDataObject
	{
		[PreserveSig] [return: HRESULT] int GetData([In] ref tagFORMATETC formatetcIn, out tagSTGMEDIUM medium);
		[PreserveSig] [return: HRESULT] int GetDataHere([In] ref tagFORMATETC formatetc, ref tagSTGMEDIUM medium);
		[PreserveSig] [return: HRESULT] int QueryGetData([In] ref tagFORMATETC formatetc);
		[PreserveSig] [return: HRESULT] int GetCanonicalFormatEtc([In] ref tagFORMATETC formatetc, out tagFORMATETC formatetcOut);
		[PreserveSig] [return: HRESULT] int SetData([In] ref tagFORMATETC formatetc, [In] ref tagSTGMEDIUM medium, LongBool fRelease);
		[PreserveSig] [return: HRESULT] int EnumFormatEtc(int dwDirection, [MarshalAs(UnmanagedType.Interface)] out object enumFormatEtc);
		[PreserveSig] [return: HRESULT] int DAdvise([In] ref tagFORMATETC formatetc, int advf, [MarshalAs(UnmanagedType.Interface)] object advSink, out int dwConnection);
		[PreserveSig] [return: HRESULT] int DUnadvise(int dwConnection);
		[PreserveSig] [return: HRESULT] int EnumDAdvise([MarshalAs(UnmanagedType.Interface)] out IEnumSTATDATA enumAdvise);
	}

	[ComImport, Guid("00000138-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IPropertyStorage
	{
		[PreserveSig] [return: HRESULT] int ReadMultiple(int cpspec, IntPtr rgpspec, IntPtr rgpropvar);
		[PreserveSig] [return: HRESULT] int WriteMultiple(int cpspec, IntPtr rgpspec, IntPtr rgpropvar, int propidNameFirst);
		[PreserveSig] [return: HRESULT] int DeleteMultiple(int cpspec, IntPtr rgpspec);
		[PreserveSig] [return: HRESULT] int ReadPropertyNames(int cpropid, IntPtr rgpropid, IntPtr rglpwstrName);
		[PreserveSig] [return: HRESULT] int WritePropertyNames(int cpropid, IntPtr rgpropid, IntPtr rglpwstrName);
		[PreserveSig] [return: HRESULT] int DeletePropertyNames(int cpropid, IntPtr rgpropid);
		[PreserveSig] [return: HRESULT] int Commit(int grfCommitFlags);
		[PreserveSig] [return: HRESULT] int Revert();
		[PreserveSig] [return: HRESULT] int Enum([MarshalAs(UnmanagedType.Interface)] out object enm);
		[PreserveSig] [return: HRESULT] int SetTimes(IntPtr pctime, IntPtr patime, IntPtr pmtime);
		[PreserveSig] [return: HRESULT] int SetClass([In] ref Guid clsid);
		[PreserveSig] [return: HRESULT] int Stat(IntPtr pstatpsstg);
	}

	[ComImport, Guid("3127CA40-446E-11CE-8135-00AA004BB851"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IErrorLog
	{
		[PreserveSig] [return: HRESULT] int AddError([MarshalAs(UnmanagedType.LPWStr)] string pszPropName, [In] ref tagEXCEPINFO excepInfo);
	}

	[ComImport, Guid("000214F2-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumIDList
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, out IntPtr rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumIDList enm);
	}

	[ComImport, Guid("00020402-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ITypeLib
	{
		[PreserveSig] int GetTypeInfoCount();
		[PreserveSig] [return: HRESULT] int GetTypeInfo(int index, [MarshalAs(UnmanagedType.Interface)] out ITypeInfo tinfo);
		[PreserveSig] [return: HRESULT] int GetTypeInfoType(int index, out int tkind);
		[PreserveSig] [return: HRESULT] int GetTypeInfoOfGuid([In] ref Guid guid, [MarshalAs(UnmanagedType.Interface)] out ITypeInfo tinfo);
		[PreserveSig] [return: HRESULT] int GetLibAttr(out IntPtr tlibAttr);
		[PreserveSig] [return: HRESULT] int GetTypeComp([MarshalAs(UnmanagedType.Interface)] out ITypeComp tcomp);
		[PreserveSig] [return: HRESULT] int GetDocumentation(int index, [MarshalAs(UnmanagedType.BStr)] out string name, [MarshalAs(UnmanagedType.BStr)] out string docString, out int helpContext, [MarshalAs(UnmanagedType.BStr)] out string helpFile);
		[PreserveSig] [return: HRESULT] int IsName([MarshalAs(UnmanagedType.LPWStr)] string szNameBuf, int lHashVal, out LongBool fName);
		[PreserveSig] [return: HRESULT] int FindName([MarshalAs(UnmanagedType.LPWStr)] string szNameBuf, int lHashVal, IntPtr rgTInfo, IntPtr rgMemId, ref short pcFound);
		[PreserveSig] void ReleaseTLibAttr(IntPtr tlibAttr);
	}

	[ComImport, Guid("00000116-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOleInPlaceFrame
	{
		[PreserveSig] [return: HRESULT] int GetWindow([THandle] out IntPtr wnd);
		[PreserveSig] [return: HRESULT] int ContextSensitiveHelp(LongBool fEnterMode);
		[PreserveSig] [return: HRESULT] int GetBorder(out TRect rectBorder);
		[PreserveSig] [return: HRESULT] int RequestBorderSpace([In] ref TRect borderwidths);
		[PreserveSig] [return: HRESULT] int SetBorderSpace(IntPtr pborderwidths);
		[PreserveSig] [return: HRESULT] int SetActiveObject([MarshalAs(UnmanagedType.Interface)] IOleInPlaceActiveObject activeObject, [MarshalAs(UnmanagedType.LPWStr)] string pszObjName);
		[PreserveSig] [return: HRESULT] int InsertMenus([THandle] IntPtr hmenuShared, ref tagOleMenuGroupWidths menuWidths);
		[PreserveSig] [return: HRESULT] int SetMenu([THandle] IntPtr hmenuShared, [THandle] IntPtr holemenu, [THandle] IntPtr hwndActiveObject);
		[PreserveSig] [return: HRESULT] int RemoveMenus([THandle] IntPtr hmenuShared);
		[PreserveSig] [return: HRESULT] int SetStatusText([MarshalAs(UnmanagedType.LPWStr)] string pszStatusText);
		[PreserveSig] [return: HRESULT] int EnableModeless(LongBool fEnable);
		[PreserveSig] [return: HRESULT] int TranslateAccelerator([In] ref tagMSG msg, ushort wID);
	}

	[ComImport, Guid("00000117-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IOleInPlaceActiveObject
	{
		[PreserveSig] [return: HRESULT] int GetWindow([THandle] out IntPtr wnd);
		[PreserveSig] [return: HRESULT] int ContextSensitiveHelp(LongBool fEnterMode);
		[PreserveSig] [return: HRESULT] int TranslateAccelerator([In] ref tagMSG msg);
		[PreserveSig] [return: HRESULT] int OnFrameWindowActivate(LongBool fActivate);
		[PreserveSig] [return: HRESULT] int OnDocWindowActivate(LongBool fActivate);
		[PreserveSig] [return: HRESULT] int ResizeBorder([In] ref TRect rcBorder, [MarshalAs(UnmanagedType.Interface)] IOleInPlaceUIWindow uiWindow, LongBool fFrameWindow);
		[PreserveSig] [return: HRESULT] int EnableModeless(LongBool fEnable);
	}

	[ComImport, Guid("00000100-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumUnknown
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.IUnknown, SizeParamIndex = 0)] object[] rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumUnknown enm);
	}

	[ComImport, Guid("00000101-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumString
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 0)] string[] rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumString enm);
	}

	[ComImport, Guid("70629033-E363-4A28-A567-0DB78006E6D7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumShellItems
	{
		[PreserveSig] [return: HRESULT] int Next(uint celt, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 0)] IShellItem[] rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(uint celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumShellItems enm);
	}

	[ComImport, Guid("0000013B-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumSTATPROPSETSTG
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, IntPtr rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumSTATPROPSETSTG enm);
	}

	[ComImport, Guid("00000105-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumSTATDATA
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, IntPtr rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumSTATDATA enm);
	}

	[ComImport, Guid("00000104-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumOLEVERB
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, IntPtr rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumOLEVERB enm);
	}

	[ComImport, Guid("00000102-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumMoniker
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.Interface, SizeParamIndex = 0)] IMoniker[] rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumMoniker enm);
	}

	[ComImport, Guid("0E700BE1-9DB6-11D1-A1CE-00C04FD75D13"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumExtraSearch
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, IntPtr rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumExtraSearch enm);
	}

	[ComImport, Guid("00020405-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface ICreateTypeInfo
	{
		[PreserveSig] [return: HRESULT] int SetGuid([In] ref Guid guid);
		[PreserveSig] [return: HRESULT] int SetTypeFlags(int uTypeFlags);
		[PreserveSig] [return: HRESULT] int SetDocString([MarshalAs(UnmanagedType.LPWStr)] string pStrDoc);
		[PreserveSig] [return: HRESULT] int SetHelpContext(int dwHelpContext);
		[PreserveSig] [return: HRESULT] int SetVersion(ushort wMajorVerNum, ushort wMinorVerNum);
		[PreserveSig] [return: HRESULT] int AddRefTypeInfo([MarshalAs(UnmanagedType.Interface)] ITypeInfo tinfo, out int hRefType);
		[PreserveSig] [return: HRESULT] int AddFuncDesc(int index, IntPtr funcDesc);
		[PreserveSig] [return: HRESULT] int AddImplType(int index, int hRefType);
		[PreserveSig] [return: HRESULT] int SetImplTypeFlags(int index, int implTypeFlags);
		[PreserveSig] [return: HRESULT] int SetAlignment(ushort cbAlignment);
		[PreserveSig] [return: HRESULT] int SetSchema([MarshalAs(UnmanagedType.LPWStr)] string pStrSchema);
		[PreserveSig] [return: HRESULT] int AddVarDesc(int index, IntPtr varDesc);
		[PreserveSig] [return: HRESULT] int SetFuncAndParamNames(int index, [MarshalAs(UnmanagedType.LPArray, ArraySubType = UnmanagedType.LPWStr, SizeParamIndex = 2)] string[] rgszNames, int cNames);
		[PreserveSig] [return: HRESULT] int SetVarName(int index, [MarshalAs(UnmanagedType.LPWStr)] string szName);
		[PreserveSig] [return: HRESULT] int SetTypeDescAlias(IntPtr tdescAlias);
		[PreserveSig] [return: HRESULT] int DefineFuncAsDllEntry(int index, [MarshalAs(UnmanagedType.LPWStr)] string szDllName, [MarshalAs(UnmanagedType.LPWStr)] string szProcName);
		[PreserveSig] [return: HRESULT] int SetFuncDocString(int index, [MarshalAs(UnmanagedType.LPWStr)] string szDocString);
		[PreserveSig] [return: HRESULT] int SetVarDocString(int index, [MarshalAs(UnmanagedType.LPWStr)] string szDocString);
		[PreserveSig] [return: HRESULT] int SetFuncHelpContext(int index, int dwHelpContext);
		[PreserveSig] [return: HRESULT] int SetVarHelpContext(int index, int dwHelpContext);
		[PreserveSig] [return: HRESULT] int SetMops(int index, [MarshalAs(UnmanagedType.BStr)] string bstrMops);
		[PreserveSig] [return: HRESULT] int SetTypeIdldesc(IntPtr idlDesc);
		[PreserveSig] [return: HRESULT] int LayOut();
	}

	[ComImport, Guid("B722BCCA-4E68-101B-A2BC-00AA00404770"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IContinueCallback
	{
		[PreserveSig] [return: HRESULT] int FContinue();
		[PreserveSig] [return: HRESULT] int FContinuePrinting(int nCntPrinted, int nCurPage, [MarshalAs(UnmanagedType.LPWStr)] string pwszPrintStatus);
	}

	[ComImport, Guid("79EAC9E1-BAF9-11CE-8C82-00AA004BA90B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IInternetBindInfo
	{
		[PreserveSig] [return: HRESULT] int GetBindInfo(out int grfBINDF, ref _tagBINDINFO bindinfo);
		[PreserveSig] [return: HRESULT] int GetBindString(int ulStringType, IntPtr ppwzStr, int cEl, out int cElFetched);
	}

	[ComImport, Guid("B196B284-BAB4-101A-B69C-00AA00341D07"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IConnectionPointContainer
	{
		[PreserveSig] [return: HRESULT] int EnumConnectionPoints([MarshalAs(UnmanagedType.Interface)] out object enm);
		[PreserveSig] [return: HRESULT] int FindConnectionPoint([In] ref Guid iid, [MarshalAs(UnmanagedType.Interface)] out IConnectionPoint cp);
	}

	[ComImport, Guid("B196B287-BAB4-101A-B69C-00AA00341D07"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumConnections
	{
		[PreserveSig] [return: HRESULT] int Next(int cConnections, IntPtr rgcd, out int cFetched);
		[PreserveSig] [return: HRESULT] int Skip(int cConnections);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumConnections enm);
	}

	[ComImport, Guid("0002E000-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumGUID
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, [MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] Guid[] rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumGUID enm);
	}

	[ComImport, Guid("0002E011-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
	public interface IEnumCATEGORYINFO
	{
		[PreserveSig] [return: HRESULT] int Next(int celt, [Out, MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] tagCATEGORYINFO[] rgelt, out int celtFetched);
		[PreserveSig] [return: HRESULT] int Skip(int celt);
		[PreserveSig] [return: HRESULT] int Reset();
		[PreserveSig] [return: HRESULT] int Clone([MarshalAs(UnmanagedType.Interface)] out IEnumCATEGORYINFO enm);
	}
}
