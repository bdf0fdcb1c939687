#pragma warning disable 1591

namespace Borland.Vcl
{
	using Borland.Vcl.Units;
	using Borland.Delphi;
	using System;
	using System.Runtime.InteropServices;
	
	
	/// <summary>
	/// The TRegistry object encapsulates access to a registry in the Windows operating systems.
	/// </summary>
	/// <remarks>
	/// The TRegistry object encapsulates access to a registry in the Windows operating systems.
	/// This class is useful for the storage and retrieval of information about an application.
	/// TRegistry stores information, in key - data pairs, on a key of type
	/// HKEY
	/// . This key may be thought of as a folder or directory, and the data may be accessed from anywhere
	/// in the registry using paths that are relative to the current key,
	/// similar to relative directory naming.
	/// </remarks>
	[System.Security.Permissions.RegistryPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Unrestricted=true)]
	[TUnitName("Borland.Vcl.Registry")]
	public class TRegistry : IDisposable
	{
		/// <summary>
		/// TRegistry owns the handle held in KeyHandle. ChangeKey and CloseKey close it, while
		/// SetCurrentKey only swaps it and leaves closing to whoever opened it.
		/// </summary>
		internal TRegKeyHandle KeyHandle;
		
		/// <summary>
		/// This object closes RootKeyHandle only while OwnsRootKey is set, and only RegistryConnect
		/// sets it. A root assigned through RootKey is never closed here.
		/// </summary>
		internal IntPtr RootKeyHandle;
		
		/// <summary>
		/// ChangeKey sets KeyPath and CloseKey resets it to an empty string. SetCurrentKey leaves
		/// it alone, so during a temporary swap it no longer matches the handle.
		/// </summary>
		internal string KeyPath;
		
		internal bool OwnsRootKey;
		
		/// <summary>
		/// GetKey and OpenKey pass this mask when opening. KeyExists swaps it only for the length
		/// of its call. OpenKeyReadOnly replaces it with whichever mask succeeded.
		/// </summary>
		internal uint AccessFlags;
		
		/// <summary>
		/// Set once Dispose has run, so a second Dispose does nothing.
		/// </summary>
		protected internal bool Disposed_;
		
		#region Properties
		
		/// <summary>
		/// Gets the handle of the key that is currently open in the registry.
		/// </summary>
		/// <remarks>
		/// Gets the handle of the key that is currently open in the registry.
		/// The handle is zero when no key is open.
		/// </remarks>
		[THandle()]
		[System.ComponentModel.Browsable(false)]
		public IntPtr CurrentKey
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [return: THandle()]
			get
			{
				// Zero whenever no key is open. GetBaseKey and CloseKey test for this.
				return GetCurrentKeyHandle();
			}
		}
		
		/// <summary>
		/// Gets the current key that is being accessed in the Windows registry.
		/// </summary>
		/// <remarks>
		/// Gets the current key that is being accessed in the Windows registry. 
		/// This property
		/// , along with the RootKey property
		/// , specifies the path to the current key that is being accessed in the Windows registry. 
		/// This path can also be thought of as the registry directory which is the root for all file/value (name/data pairs).
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public string CurrentPath
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return KeyPath;
			}
		}
		
		/// <summary>
		/// Gets or sets whether the current key that is open is automatically flushed to disk.
		/// </summary>
		/// <remarks>
		/// Gets or sets whether the current key that is open is automatically flushed to disk.
		/// When LazyWrite is True
		/// , the system writes information at its convience.
		/// When LazyWrite is False
		/// , the system writes information to the registry immediately.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public bool LazyWrite
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// The flag is stored on KeyHandle, and CloseKey reads it to decide whether to
				// flush.
				return GetLazyWriteFlag();
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				SetLazyWriteFlag(value);
			}
		}
		
		/// <summary>
		/// Gets or sets the open registry that the CurrentKey property is a member of.
		/// </summary>
		/// <remarks>
		/// Gets or sets the open registry that the CurrentKey property is a member of.
		/// The RootKey property is a top level branch in the Windows registry, and is one of these values:
		/// HKEY_CLASSES_ROOT
		/// , HKEY_CURRENT_USER
		/// , HKEY_LOCAL_MACHINE
		/// , HKEY_USERS
		/// , and HKEY_CURRENT_CONFIG.
		/// </remarks>
		[THandle()]
		[System.ComponentModel.Browsable(false)]
		public IntPtr RootKey
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [return: THandle()]
			get
			{
				return RootKeyHandle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: THandle()]
			set
			{
				SetRootKeyHandle(value);
			}
		}
		
		/// <summary>
		/// Gets or sets the security access mask for the open key in the registry.
		/// </summary>
		/// <remarks>
		/// Gets or sets the security access mask for the open key in the registry.
		/// The Access property represents a DWORD value in the Windows operating system.
		/// It permits different security levels for the user
		/// who opens the key at different times while running an application.
		/// Refer to the help file for RegOpenKeyEx() when using different security levels.
		/// Predefined security mask values are KEY_ALL_ACCESS (default)
		/// , KEY_CREATE_LINK
		/// , KEY_CREATE_SUB_KEY
		/// , KEY_ENUMERATE_SUB_KEYS
		/// , KEY_EXECUTE
		/// , KEY_NOTIFY
		/// , KEY_QUERY_VALUES
		/// , KEY_READ
		/// , KEY_SET_VALUE
		/// , KEY_WOW64_64KEY
		/// , KEY_WOW64_32KEY
		/// , and KEY_WRITE.
		/// </remarks>
		[System.ComponentModel.Browsable(false)]
		public uint Access
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return AccessFlags;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				// Changing Access does not reopen the current key; it applies to the next open.
				// CreateKey does not use it.
				AccessFlags = value;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: THandle()]
		internal IntPtr GetCurrentKeyHandle()
		{
			IntPtr Result;
			Result = KeyHandle.Handle;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool GetLazyWriteFlag()
		{
			bool Result;
			Result = KeyHandle.LazyWrite;
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetLazyWriteFlag(bool Value)
		{
			KeyHandle.LazyWrite = Value;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void SetRootKeyHandle([THandle() ] IntPtr Value)
		{
			// Assigning the same handle again does nothing, so the open key survives.
			if ((RootKey != Value))
			{
				if (OwnsRootKey)
				{
					// Only a root obtained by RegistryConnect is closed. OwnsRootKey is cleared so
					// that handle is not closed twice.
					Interop.NativeMethods.RegCloseKey(RootKey);
					OwnsRootKey = false;
				}
				RootKeyHandle = Value;
				// The open key was resolved under the old root, so it is closed and CurrentPath is
				// emptied.
				CloseKey();
			}
		}
		
		#endregion
		
		#region Methods
		
		/// <summary>
		/// Changes the current key to the key whose handle is defined by the Value parameter and whose path is defined by the Path parameter.
		/// </summary>
		/// <remarks>
		/// Changes the current key to the key whose handle is defined by the
		/// Value
		/// parameter and whose path is defined by the
		/// Path
		/// parameter.
		/// This method is useful for subclassing the TRegistry object.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void ChangeKey([THandle() ] IntPtr Value, [In()] string Path)
		{
			// The previous key is closed before the new one is taken. Value then belongs to this
			// object and is closed by the next CloseKey or ChangeKey. Path is stored as given.
			CloseKey();
			KeyHandle.Handle = Value;
			KeyPath = Path;
		}
		
		/// <summary>
		/// Retrieves an open, or base key to the RootKey in the registry.
		/// </summary>
		/// <remarks>
		/// Retrieves an open, or base key to the
		/// RootKey
		/// in the registry.
		/// If the
		/// Relative
		/// parameter is
		/// TRUE
		/// the base key will be retrieved from the current key.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: THandle()]
		protected internal IntPtr GetBaseKey(bool Relative)
		{
			IntPtr Result;
			// A relative request falls back to RootKey when no key is open, so a relative name
			// with nothing open resolves from the root.
			if (((CurrentKey == (IntPtr)(0)) || !Relative))
			{
				Result = RootKey;
			}
			else
			{
				Result = CurrentKey;
			}
			return Result;
		}
		
		/// <summary>
		/// Returns the registry data information for a given value.
		/// </summary>
		/// <remarks>
		/// Returns the registry data information for a given value.
		/// An ERegistryException is raised if the operation fails.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int GetData([In()] string Name, byte[] Buffer, uint BufSize, ref TRegDataType RegData)
		{
			int Result = 0;
			uint DataType = 0u;
			// BufSize goes in as the buffer capacity and comes back as the number of bytes stored,
			// which is returned. Any nonzero code, including a buffer that is too small, raises
			// ERegistryException naming the value.
			if ((Interop.NativeMethods.RegQueryValueEx(CurrentKey, Name, IntPtr.Zero, out DataType, Buffer, ref BufSize) != 0))
			{
				throw ERegistryException.CreateFmt(ERegistryException.RegistryExceptionMeta.Prototype, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(72626)), new object[] {Name});
			}
			Result = (int)BufSize;
			RegData = Registry.FromRegistryTypeCode((int)(DataType));
			return Result;
		}
		
		/// <summary>
		/// Retrieves an open registry key with the give key name and returns its handle.
		/// </summary>
		/// <remarks>
		/// Retrieves an open registry key with the give key name and returns its handle.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: THandle()]
		protected internal IntPtr GetKey([In()] string Key)
		{
			IntPtr Result;
			bool IsRelative = false;
			System.String sKey = Key;
			IsRelative = Registry.IsRelativeKey(sKey);
			// A name that is not relative loses its leading character and is then opened from
			// RootKey rather than from the open key.
			if ((!IsRelative))
			{
				Borland.Delphi.Units.System.DeleteFromString(ref sKey, 1, 1);
			}
			Result = (IntPtr)(0);
			// The return code is not checked; callers treat a zero handle as no key. A nonzero
			// handle belongs to the caller, who must pass it to RegCloseKey.
			Interop.NativeMethods.RegOpenKeyEx(GetBaseKey(IsRelative), sKey, 0u, AccessFlags, out Result);
			return Result;
		}
		
		/// <summary>
		/// Writes the Buffer buffer data, defined with the given length, buffer size, and register data type, and stores it with the name value defined by the Name parameter.
		/// </summary>
		/// <remarks>
		/// Writes the Buffer buffer data, defined with the given length, buffer size, and register data type, and
		/// stores it with the name value defined by the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void PutData([In()] string Name, byte[] Buffer, int BufSize, TRegDataType RegData)
		{
			int DataType = Registry.ToRegistryTypeCode(RegData);
			// Exactly BufSize bytes of Buffer are written, with the type code mapped from RegData.
			// Failure raises ERegistryException naming the value.
			if ((Interop.NativeMethods.RegSetValueEx(CurrentKey, Name, 0u, (uint)(DataType), Buffer, (uint)(BufSize)) != 0))
			{
				throw ERegistryException.CreateFmt(ERegistryException.RegistryExceptionMeta.Prototype, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(72708)), new object[] {Name});
			}
		}
		
		/// <summary>
		/// Sets the value of the CurrentKey to one that is defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Sets the value of the
		/// CurrentKey
		/// to one that is defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void SetCurrentKey([THandle() ] IntPtr Value)
		{
			// Swaps the handle without closing the previous one or touching KeyPath. Callers save
			// CurrentKey first and restore it in a finally block, so both handles remain theirs to
			// close.
			KeyHandle.Handle = Value;
		}
		
		/// <summary>
		/// Instantiates a TRegistry object with all the default settings for the registry
		/// and the default access value KEY_ALL_ACCESS.
		/// </summary>
		/// <remarks>
		/// Instantiates a TRegistry object with all the default settings for the registry
		/// and the default access value
		/// KEY_ALL_ACCESS
		/// .
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TRegistry()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// KeyHandle must exist before the RootKey and LazyWrite setters run, because the
			// RootKey setter calls CloseKey and LazyWrite is stored on KeyHandle.
			KeyHandle = new TRegKeyHandle();
			RootKey = new IntPtr(unchecked((int)0x80000001u));
			AccessFlags = 983103u;
			// With LazyWrite on from the start, CloseKey does not flush unless a caller turns it
			// off.
			LazyWrite = true;
		}
		
		/// <summary>
		/// Instantiates a TRegistry object with all the default settings for the registry.
		/// </summary>
		/// <remarks>
		/// Instantiates a TRegistry object with all the default settings for the registry.
		/// The AAccess parameter defines the starting read/write access for the new key.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TRegistry(uint AAccess):
			this()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// this() has already set the default mask, so AAccess simply replaces it.
			AccessFlags = AAccess;
		}
		
		/// <summary>
		/// This destructor calls CloseKey to close the current open key.
		/// </summary>
		/// <remarks>
		/// This destructor calls
		/// CloseKey
		/// to close the current open key.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if ((!Disposed_))
			{
				CloseKey();
				if (OwnsRootKey)
				{
					Interop.NativeMethods.RegCloseKey(RootKeyHandle);
					OwnsRootKey = false;
				}
				// Finalization of KeyHandle is suppressed only after CloseKey has released its
				// handle.
				System.GC.SuppressFinalize(KeyHandle);
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Writes all the attributes of a key to the registry, closes it, and releases the associated resources.
		/// It also flushes the cached values back to disk.
		/// </summary>
		/// <remarks>
		/// Writes all the attributes of a key to the registry, closes it, and releases the associated resources.
		/// It also flushes the cached values back to disk.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void CloseKey()
		{
			// Does nothing when no key is open, so calling it repeatedly is harmless.
			if ((CurrentKey != (IntPtr)(0)))
			{
				if ((!LazyWrite))
				{
					// The flush happens only with LazyWrite off, and always before the handle is
					// closed.
					Interop.NativeMethods.RegFlushKey(CurrentKey);
				}
				Interop.NativeMethods.RegCloseKey(CurrentKey);
				KeyHandle.Handle = (IntPtr)(0);
				KeyPath = "";
			}
		}
		
		/// <summary>
		/// Creates a key with the name value that is given in the Key parameter at the CurrentKey location in the registry.
		/// </summary>
		/// <remarks>
		/// Creates a key with the name value that is given in the
		/// Key
		/// parameter at the
		/// CurrentKey
		/// location in the registry.
		/// The method returns
		/// TRUE
		/// for success or
		/// FALSE
		/// if the operation fails.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool CreateKey([In()] string Key)
		{
			bool Result = false;
			IntPtr TempKey = (IntPtr)(0);
			System.String sKey = Key;
			bool IsRelative;
			IsRelative = Registry.IsRelativeKey(sKey);
			// As in GetKey, a name that is not relative drops its leading character and is created
			// under RootKey.
			if ((!IsRelative))
			{
				Borland.Delphi.Units.System.DeleteFromString(ref sKey, 1, 1);
			}
			uint Disposition;
			// The key is created with a fixed access mask rather than Access, and the current key
			// is left unchanged.
			Result = (Interop.NativeMethods.RegCreateKeyEx(GetBaseKey(IsRelative), sKey, 0u, IntPtr.Zero, 0u, 983103u, IntPtr.Zero, out TempKey, out Disposition) == 0);
			if (Result)
			{
				// The new handle only confirms creation and is closed at once. Failure raises
				// ERegistryException, so the method either returns true or throws.
				Interop.NativeMethods.RegCloseKey(TempKey);
			}
			else
			{
				throw ERegistryException.CreateFmt(ERegistryException.RegistryExceptionMeta.Prototype, Borland.Delphi.Units.System.LoadResStringForType(typeof(RTLConsts), Strings.ResourceStrings.ResolveString(72790)), new object[] {Key});
			}
			return Result;
		}
		
		/// <summary>
		/// Deletes the key with its name defined by the Key parameter.
		/// </summary>
		/// <remarks>
		/// Deletes the key with its name defined by the
		/// Key
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool DeleteKey([In()] string Key)
		{
			int i;
			bool IsRelative;
			System.Text.StringBuilder Buffer;
			bool Result;
			uint L;
			System.String sKey = Key;
			IsRelative = Registry.IsRelativeKey(sKey);
			if ((!IsRelative))
			{
				Borland.Delphi.Units.System.DeleteFromString(ref sKey, 1, 1);
			}
			// The open key is saved so it can be restored after the subkeys are deleted through
			// Handle.
			IntPtr OldKey = CurrentKey;
			IntPtr Handle = GetKey(Key);
			TRegKeyInfo Info = new TRegKeyInfo();
			if ((Handle != (IntPtr)(0)))
			{
				try
				{
					// Making Handle current lets GetKeyInfo report on the target key and lets the
					// child names in the recursive calls resolve beneath it.
					SetCurrentKey(Handle);
					if (GetKeyInfo(ref Info))
					{
						// One character beyond the longest name leaves room for the terminator.
						Buffer = new System.Text.StringBuilder((int)((Info.MaxSubKeyLen + 1u)));
						// Counting down from the last index means each deletion removes an entry
						// after the indices still to be read. With no subkeys, 0u - 1u wraps to
						// uint.MaxValue, which casts to -1 and skips the loop.
						i = (int)((Info.NumSubKeys - 1u));
						if (i >= 0)
						{
							do
							{
								L = (uint)(Buffer.Capacity);
								if ((Interop.NativeMethods.RegEnumKeyEx(Handle, (uint)(i), Buffer, ref L, IntPtr.Zero, null, IntPtr.Zero, IntPtr.Zero) == 0))
								{
									DeleteKey(Buffer.ToString());
								}
								i--;
							}
							while (!(i == -1));
						}
					}
				}
				finally
				{
					// The caller's key is restored before the final delete, so GetBaseKey below
					// resolves the name from it and not from the key being deleted.
					SetCurrentKey(OldKey);
					Interop.NativeMethods.RegCloseKey(Handle);
				}
			}
			// This runs even when the key could not be opened. The result then comes only from
			// RegDeleteKey.
			Result = (Interop.NativeMethods.RegDeleteKey(GetBaseKey(IsRelative), sKey) == 0);
			return Result;
		}
		
		/// <summary>
		/// Deletes the data value with its name defined by the Name parameter.
		/// </summary>
		/// <remarks>
		/// Deletes the data value with its name defined by the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool DeleteValue([In()] string Name)
		{
			// Acts on the open key. It returns false rather than throwing when the value cannot be
			// deleted.
			return (Interop.NativeMethods.RegDeleteValue(CurrentKey, Name) == 0);
		}
		
		/// <summary>
		/// Returns information about a registry data value for given value name and stores the results in the Value structure defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Returns information about a registry data value for given value name and stores the results in the
		/// Value structure defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GetDataInfo([In()] string ValueName, ref TRegDataInfo Value)
		{
			bool Result;
			uint tempType;
			// No buffer is passed, so the call reports only the size and type.
			Result = (Interop.NativeMethods.RegQueryValueEx(CurrentKey, ValueName, IntPtr.Zero, out tempType, IntPtr.Zero, ref Value.DataSize) == 0);
			Value.RegData = Registry.FromRegistryTypeCode((int)(tempType));
			return Result;
		}
		
		/// <summary>
		/// Gets the size of a data value in the registry.
		/// </summary>
		/// <remarks>
		/// Gets the size of a data value in the registry.
		/// The value returned by the function is a 32-bit integer.
		/// GetDataSize returns a value of
		/// -1
		/// when if the function fails.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int GetDataSize([In()] string ValueName)
		{
			int Result;
			TRegDataInfo dInfo = new TRegDataInfo();
			if (GetDataInfo(ValueName, ref dInfo))
			{
				Result = (int)(dInfo.DataSize);
			}
			else
			{
				// -1 marks a value that is missing or cannot be queried. ReadString treats it like
				// an empty value.
				Result = -1;
			}
			return Result;
		}
		
		/// <summary>
		/// Gets the current data type of a value name in a registry.
		/// </summary>
		/// <remarks>
		/// Gets the current data type of a value name in a registry.
		/// GetDataType can return type values of these types:
		/// rdBinary
		/// , rdInteger
		/// , rdString
		/// , rdExpandString
		/// , and rdUnknown
		/// .
		/// rdUnknown
		/// is returned if the function fails.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TRegDataType GetDataType([In()] string ValueName)
		{
			TRegDataType Result;
			TRegDataInfo dInfo = new TRegDataInfo();
			if (GetDataInfo(ValueName, ref dInfo))
			{
				Result = dInfo.RegData;
			}
			else
			{
				Result = TRegDataType.rdUnknown;
			}
			return Result;
		}
		
		/// <summary>
		/// Retrieves information about the CurrentKey key and stores it in a TRegKeyInfo structure. IAllows the information to be returned in a structured list of values.
		/// </summary>
		/// <remarks>
		/// Retrieves information about the
		/// CurrentKey
		/// key and stores it in a
		/// TRegKeyInfo
		/// structure. IAllows the information to be returned in a structured list of values.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool GetKeyInfo(ref TRegKeyInfo Value)
		{
			bool Result = (Interop.NativeMethods.RegQueryInfoKey(CurrentKey, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, ref Value.NumSubKeys, ref Value.MaxSubKeyLen, IntPtr.Zero, out Value.NumValues, out Value.MaxValueLen, out Value.MaxDataLen, IntPtr.Zero, out Value.FileTime) == 0);
			// With a Far East locale and Win32Platform equal to 2, the longest subkey and value
			// name lengths are doubled, for example 12 becomes 24, and buffers sized from them
			// grow to match. Result is not affected.
			if ((SysUtils.SysLocale.FarEast && (SysUtils.Win32Platform == 2)))
			{
				Value.MaxSubKeyLen = (Value.MaxSubKeyLen + Value.MaxSubKeyLen);
				Value.MaxValueLen = (Value.MaxValueLen + Value.MaxValueLen);
			}
			return Result;
		}
		
		/// <summary>
		/// Returns in TStrings the list of key names that immediately follow the key defined by the given handle.
		/// </summary>
		/// <remarks>
		/// Returns in
		/// TStrings
		/// the list of key names that immediately follow the key defined by the given handle.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetKeyNames(TStrings Strings)
		{
			// The list is cleared first, so it ends up empty when GetKeyInfo fails.
			Strings.Clear();
			System.Text.StringBuilder s;
			int EndIndex;
			int Index;
			int StartIndex;
			uint L;
			TRegKeyInfo Info = new TRegKeyInfo();
			if (GetKeyInfo(ref Info))
			{
				s = new System.Text.StringBuilder((int)((Info.MaxSubKeyLen + 1u)));
				StartIndex = 0;
				// A count of zero wraps to -1 here, and the loop is skipped.
				EndIndex = (int)((Info.NumSubKeys - 1u));
				Index = StartIndex;
				if (EndIndex >= Index)
				{
					EndIndex++;
					do
					{
						// L is reset on every pass because the enumeration call overwrites it with
						// the length of the name it returned.
						L = (uint)(s.Capacity);
						Interop.NativeMethods.RegEnumKeyEx(CurrentKey, (uint)(Index), s, ref L, IntPtr.Zero, null, IntPtr.Zero, IntPtr.Zero);
						Strings.Add(s.ToString());
						Index++;
					}
					while (!(Index == EndIndex));
				}
			}
		}
		
		/// <summary>
		/// Lists the names of value data values of the registry.
		/// </summary>
		/// <remarks>
		/// Lists the names of value data values of the registry.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void GetValueNames(TStrings Strings)
		{
			Strings.Clear();
			System.Text.StringBuilder s;
			int EndIndex;
			int Index;
			int StartIndex;
			uint L;
			TRegKeyInfo Info = new TRegKeyInfo();
			if (GetKeyInfo(ref Info))
			{
				s = new System.Text.StringBuilder((int)((Info.MaxValueLen + 1u)));
				StartIndex = 0;
				EndIndex = (int)((Info.NumValues - 1u));
				Index = StartIndex;
				if (EndIndex >= Index)
				{
					EndIndex++;
					do
					{
						// L is reset on every pass for the same reason as in GetKeyNames.
						L = (uint)(s.Capacity);
						Interop.NativeMethods.RegEnumValue(CurrentKey, (uint)(Index), s, ref L, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero);
						Strings.Add(s.ToString());
						Index++;
					}
					while (!(Index == EndIndex));
				}
			}
		}
		
		/// <summary>
		/// Returns a boolean to determine whether or not the current key has any subkeys.
		/// </summary>
		/// <remarks>
		/// Returns a boolean to determine whether or not the current key has any subkeys.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool HasSubKeys()
		{
			bool Result;
			TRegKeyInfo Info = new TRegKeyInfo();
			// False both when the key has no subkeys and when GetKeyInfo fails.
			int HasKeys = (!GetKeyInfo(ref Info) || !(Info.NumSubKeys > 0u) ? 0 : 1);
			Result = HasKeys != 0;
			return Result;
		}
		
		/// <summary>
		/// Returns a boolean which determines if the key is present in the registry.
		/// </summary>
		/// <remarks>
		/// Returns a boolean which determines if the key is present in the registry.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool KeyExists([In()] string Key)
		{
			bool Result;
			uint SaveAccess = AccessFlags;
			try
			{
				// The probe uses its own mask and carries over only the bits of the saved mask
				// selected by 768u. The finally block restores Access even if GetKey throws.
				AccessFlags = (131081u | (SaveAccess & 768u));
				{
					IntPtr tempKey = GetKey(Key);
					if ((tempKey != (IntPtr)(0)))
					{
						// The handle only proves that the key exists and is closed at once.
						Interop.NativeMethods.RegCloseKey(tempKey);
					}
					Result = (tempKey != (IntPtr)(0));
				}
			}
			finally
			{
				AccessFlags = SaveAccess;
			}
			return Result;
		}
		
		/// <summary>
		/// Loads registry information from the FileName file into a subkey of the RootKey.
		/// </summary>
		/// <remarks>
		/// Loads registry information from the
		/// FileName
		/// file into a subkey of the
		/// RootKey
		/// .
		/// The method returns
		/// TRUE
		/// for a successful operation and
		/// FALSE
		/// for an unsuccessful operation.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool LoadKey([In()] string Key, [In()] string FileName)
		{
			bool Result;
			System.String sSubkey = Key;
			// The name is always loaded under RootKey, never under the open key, whether or not it
			// is relative.
			if ((!Registry.IsRelativeKey(sSubkey)))
			{
				Borland.Delphi.Units.System.DeleteFromString(ref sSubkey, 1, 1);
			}
			Result = (Interop.NativeMethods.RegLoadKey(RootKey, sSubkey, FileName) == 0);
			return Result;
		}
		
		/// <summary>
		/// Moves a Key name to a NewName name, with an option of deleting the OldName key name, and to that new key move all the subkeys and values.
		/// </summary>
		/// <remarks>
		/// Moves a Key name to a NewName name, with an option of deleting the OldName key name, and to that new key
		/// move all the subkeys and values.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void MoveKey([In()] string OldName, [In()] string NewName, bool Delete)
		{
			// Does nothing, and reports nothing, unless OldName exists and NewName does not.
			if ((KeyExists(OldName) && !KeyExists(NewName)))
			{
				IntPtr OldKey = GetKey(OldName);
				if ((OldKey != (IntPtr)(0)))
				{
					try
					{
						CreateKey(NewName);
						IntPtr NewKey = GetKey(NewName);
						if ((NewKey != (IntPtr)(0)))
						{
							try
							{
								// Values are copied before subkeys. OldName is deleted only after
								// both copies have run.
								MoveValues(this, OldKey, NewKey);
								MoveKeys(this, OldKey, NewKey);
								if (Delete)
								{
									DeleteKey(OldName);
								}
							}
							finally
							{
								Interop.NativeMethods.RegCloseKey(NewKey);
							}
						}
					}
					finally
					{
						Interop.NativeMethods.RegCloseKey(OldKey);
					}
				}
			}
		}
		
		/// <summary>
		/// Sets the registry value associated with this TRegistry object to the key defined by the Key parameter.
		/// </summary>
		/// <remarks>
		/// Sets the registry value associated with this
		/// TRegistry
		/// object to the
		/// key defined by the
		/// Key
		/// parameter.
		/// When
		/// CanCreate
		/// is
		/// TRUE
		/// , and the key does not exist then the system creates a new key.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool OpenKey([In()] string Key, bool CanCreate)
		{
			bool Result;
			bool IsRelative;
			IntPtr TempKey;
			System.String sKey = Key;
			IsRelative = Registry.IsRelativeKey(sKey);
			if ((!IsRelative))
			{
				Borland.Delphi.Units.System.DeleteFromString(ref sKey, 1, 1);
			}
			TempKey = (IntPtr)(0);
			// An empty name is always opened, never created, even when CanCreate is true.
			if ((!CanCreate || Borland.Delphi.Units.System.CompareStrings(sKey, "") == 0))
			{
				Result = (Interop.NativeMethods.RegOpenKeyEx(GetBaseKey(IsRelative), sKey, 0u, AccessFlags, out TempKey) == 0);
			}
			else
			{
				uint Disposition;
				Result = (Interop.NativeMethods.RegCreateKeyEx(GetBaseKey(IsRelative), sKey, 0u, IntPtr.Zero, 0u, AccessFlags, IntPtr.Zero, out TempKey, out Disposition) == 0);
			}
			if (Result)
			{
				// CurrentKey and CurrentPath must be read before ChangeKey, because ChangeKey
				// closes the open key and empties the path. A relative name is appended to the
				// current path after the resource separator; otherwise the stripped name replaces
				// the path. With path A open, opening B gives A, the separator, then B.
				if (((CurrentKey != (IntPtr)(0)) && IsRelative))
				{
					sKey = CurrentPath + Strings.ResourceStrings.ResolveString(72870) + sKey;
				}
				// On failure nothing changes, and the old key and path stay open.
				ChangeKey(TempKey, sKey);
			}
			return Result;
		}
		
		/// <summary>
		/// Sets the registry value associated with this TRegistry object to the key defined by the Key parameter.
		/// </summary>
		/// <remarks>
		/// Sets the registry value associated with this
		/// TRegistry
		/// object to the
		/// key defined by the
		/// Key
		/// parameter.
		/// It also sets the access property of
		/// TRegistry
		/// to
		/// KEY_READ
		/// .
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool OpenKeyReadOnly([In()] string Key)
		{
			bool Result;
			bool IsRelative;
			uint SaveAccess;
			IntPtr TempKey;
			System.String sKey = Key;
			IsRelative = Registry.IsRelativeKey(sKey);
			if ((!IsRelative))
			{
				Borland.Delphi.Units.System.DeleteFromString(ref sKey, 1, 1);
			}
			TempKey = (IntPtr)(0);
			// Only the bits of Access selected by 768u are kept, and they are added to every mask
			// tried below.
			SaveAccess = (AccessFlags & 768u);
			// Three masks are tried in turn. The first one that opens the key also replaces
			// Access, so later opens through this object use it too.
			Result = (Interop.NativeMethods.RegOpenKeyEx(GetBaseKey(IsRelative), sKey, 0u, 131097u | SaveAccess, out TempKey) == 0);
			if (Result)
			{
				AccessFlags = (131097u | SaveAccess);
				if (((CurrentKey != (IntPtr)(0)) && IsRelative))
				{
					sKey = CurrentPath + Strings.ResourceStrings.ResolveString(72876) + sKey;
				}
				ChangeKey(TempKey, sKey);
			}
			else
			{
				Result = (Interop.NativeMethods.RegOpenKeyEx(GetBaseKey(IsRelative), sKey, 0u, 131081u | SaveAccess, out TempKey) == 0);
				if (Result)
				{
					AccessFlags = (131081u | SaveAccess);
					if (((CurrentKey != (IntPtr)(0)) && IsRelative))
					{
						sKey = CurrentPath + Strings.ResourceStrings.ResolveString(72882) + sKey;
					}
					ChangeKey(TempKey, sKey);
				}
				else
				{
					// If all three masks fail, Access, the current key and the path all stay as
					// they were.
					Result = (Interop.NativeMethods.RegOpenKeyEx(GetBaseKey(IsRelative), sKey, 0u, 1u | SaveAccess, out TempKey) == 0);
					if (Result)
					{
						AccessFlags = (1u | SaveAccess);
						if (((CurrentKey != (IntPtr)(0)) && IsRelative))
						{
							sKey = CurrentPath + Strings.ResourceStrings.ResolveString(72888) + sKey;
						}
						ChangeKey(TempKey, sKey);
					}
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Reads currency data from the registry using the value name defined by the Name parameter.
		/// </summary>
		/// <remarks>
		/// Reads currency data from the registry using the value name defined by the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Currency ReadCurrency([In()] string Name)
		{
			Currency Result;
			int Length;
			TRegDataType tempType = default(TRegDataType);
			byte[] Buffer = new byte[8];
			// The value must be binary and exactly 8 bytes. A 4-byte value makes GetData return 4
			// and is rejected below, while a longer value already fails inside GetData.
			Length = GetData(Name, Buffer, 8u, ref tempType);
			Result = Currency.FromBytes(Buffer);
			if ((tempType != TRegDataType.rdBinary || Length != 8))
			{
				Registry.ThrowInvalidKey(Name);
			}
			return Result;
		}
		
		/// <summary>
		/// Reads binary (non-string) data from the registry using the value name defined in the Name parameter, and returns the data in the BUFFER parameter.
		/// </summary>
		/// <remarks>
		/// Reads binary (non-string) data from the registry using the value name defined in the
		/// Name
		/// parameter, and returns the data in the
		/// BUFFER
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int ReadBinaryData([In()] string Name, byte[] Buffer, int BufSize)
		{
			int Result;
			TRegDataInfo Info = new TRegDataInfo();
			if (GetDataInfo(Name, ref Info))
			{
				Result = (int)(Info.DataSize);
				TRegDataType DataType = Info.RegData;
				// rdUnknown is accepted alongside rdBinary, and the value must fit in BufSize. For
				// example, 16 stored bytes with a BufSize of 10 is rejected. The stored size is
				// returned, not BufSize.
				if ((((DataType == TRegDataType.rdBinary) || (DataType == TRegDataType.rdUnknown)) && (Result <= BufSize)))
				{
					GetData(Name, Buffer, (uint)(Result), ref DataType);
				}
				else
				{
					Registry.ThrowInvalidKey(Name);
				}
			}
			else
			{
				// A missing value yields 0 rather than an exception.
				Result = 0;
			}
			return Result;
		}
		
		/// <summary>
		/// Reads boolean data from the registry using the value name defined in the Name parameter.
		/// </summary>
		/// <remarks>
		/// Reads boolean data from the registry using the value name defined in the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ReadBool([In()] string Name)
		{
			// Any nonzero integer reads as true. WriteBool stores 1 or 0.
			return ReadInteger(Name) != 0;
		}
		
		/// <summary>
		/// Reads date data from the registry using the value name defined by the Name parameter.
		/// </summary>
		/// <remarks>
		/// Reads date data from the registry using the value name defined by the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDateTime ReadDate([In()] string Name)
		{
			return ReadDateTime(Name);
		}
		
		/// <summary>
		/// Reads date and time data from the registry using the value name defined by the Name parameter.
		/// </summary>
		/// <remarks>
		/// Reads date and time data from the registry using the value name defined by the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDateTime ReadDateTime([In()] string Name)
		{
			// Dates and times share the 8-byte binary double format, so ReadDate, ReadTime and
			// ReadDateTime can read one another's values.
			return (TDateTime)ReadFloat(Name);
		}
		
		/// <summary>
		/// Reads double floating point data from the registry using the value name defined by the Name parameter.
		/// </summary>
		/// <remarks>
		/// Reads double floating point data from the registry using the value name defined by the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public double ReadFloat([In()] string Name)
		{
			double Result;
			int Length;
			TRegDataType tempType = default(TRegDataType);
			byte[] Buffer = new byte[8];
			Length = GetData(Name, Buffer, 8u, ref tempType);
			Result = BitConverter.ToDouble(Buffer, 0);
			if ((tempType != TRegDataType.rdBinary || Length != 8))
			{
				Registry.ThrowInvalidKey(Name);
			}
			return Result;
		}
		
		/// <summary>
		/// Reads integer data from the registry using the value name defined in the Name parameter.
		/// </summary>
		/// <remarks>
		/// Reads integer data from the registry using the value name defined in the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public int ReadInteger([In()] string Name)
		{
			int Result;
			TRegDataType tempType = default(TRegDataType);
			byte[] Buffer = new byte[4];
			// A value larger than 4 bytes already fails inside GetData. The check below rejects
			// any type other than rdInteger.
			GetData(Name, Buffer, 4u, ref tempType);
			Result = BitConverter.ToInt32(Buffer, 0);
			if ((tempType != TRegDataType.rdInteger))
			{
				Registry.ThrowInvalidKey(Name);
			}
			return Result;
		}
		
		/// <summary>
		/// Reads string data from the registry using the value name defined in the Name parameter.
		/// </summary>
		/// <remarks>
		/// Reads string data from the registry using the value name defined in the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public string ReadString([In()] string Name)
		{
			string Result = null;
			int Length = GetDataSize(Name);
			// GetDataSize gives -1 for a missing value and 0 for an empty one. Both return an
			// empty string without an exception.
			if ((Length > 0))
			{
				TRegDataType tempType = default(TRegDataType);
				byte[] Buffer = new byte[Length];
				GetData(Name, Buffer, (uint)(Length), ref tempType);
				if (((tempType == TRegDataType.rdString) || (tempType == TRegDataType.rdExpandString)))
				{
					// One char's worth of bytes is dropped from the end as the terminator. With a
					// char size of 2, an 8-byte value keeps 6 bytes of text. A value shorter than
					// one char is clamped to no text.
					int TextLength = Length - Marshal.SystemDefaultCharSize;
					if ((TextLength < 0))
					{
						TextLength = 0;
					}
					byte[] Text = new byte[TextLength];
					System.Array.Copy(Buffer, Text, TextLength);
					Buffer = Text;
					Result = Borland.Delphi.Units.System.PlatformStringOf(Buffer);
				}
				else
				{
					Registry.ThrowInvalidKey(Name);
				}
			}
			else
			{
				Result = "";
			}
			return Result;
		}
		
		/// <summary>
		/// Reads time data from the registry using the value name defined by the Name parameter.
		/// </summary>
		/// <remarks>
		/// Reads time data from the registry using the value name defined by the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDateTime ReadTime([In()] string Name)
		{
			return ReadDateTime(Name);
		}
		
		/// <summary>
		/// Connects to the RootKey of a remote registry.
		/// </summary>
		/// <remarks>
		/// Connects to the RootKey of a remote registry and makes the remote key the new RootKey.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool RegistryConnect([In()] string UNCName)
		{
			bool Result;
			IntPtr TempKey;
			// The current RootKey names which root to open on the remote machine.
			Result = (Interop.NativeMethods.RegConnectRegistry(UNCName, RootKey, out TempKey) == 0);
			if (Result)
			{
				// RootKey is assigned before OwnsRootKey is set. The setter therefore closes the
				// previous root only if that root was itself owned, and the new remote handle is
				// then marked for closing. The assignment also closes the open key. On failure
				// nothing changes.
				RootKey = TempKey;
				OwnsRootKey = true;
			}
			return Result;
		}
		
		/// <summary>
		/// Renames a data value in a registry key.
		/// </summary>
		/// <remarks>
		/// Renames a data value in a registry key.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void RenameValue([In()] string OldName, [In()] string NewName)
		{
			int DataSize;
			TRegDataType RegData = new TRegDataType();
			byte[] Buffer = null;
			// Nothing happens unless OldName exists and NewName does not. A zero-length value also
			// stays under its old name.
			if ((ValueExists(OldName) && !ValueExists(NewName)))
			{
				DataSize = GetDataSize(OldName);
				if (DataSize > 0)
				{
					Buffer = new byte[DataSize];
					DataSize = GetData(OldName, Buffer, (uint)(DataSize), ref RegData);
					DeleteValue(OldName);
					// The data keeps its original type and the size that GetData reported.
					PutData(NewName, Buffer, DataSize, RegData);
				}
			}
		}
		
		/// <summary>
		/// Replaces a key with new key information in the FileName file, and creates a backup of the key in the BackUpFileName file.
		/// </summary>
		/// <remarks>
		/// Replaces a key with new key information in the
		/// FileName
		/// file, and creates a backup of the key in the
		/// BackUpFileName
		/// file.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ReplaceKey([In()] string Key, [In()] string FileName, [In()] string BackUpFileName)
		{
			bool Result;
			bool IsRelative;
			System.String sKey = Key;
			IsRelative = Registry.IsRelativeKey(sKey);
			if ((!IsRelative))
			{
				Borland.Delphi.Units.System.DeleteFromString(ref sKey, 1, 1);
			}
			Result = (Interop.NativeMethods.RegReplaceKey(GetBaseKey(IsRelative), sKey, FileName, BackUpFileName) == 0);
			return Result;
		}
		
		/// <summary>
		/// Restores a key named Key from the HKEY_USERS_* or the HKEY_LOCAL_MACHINE_* with the key data retrieved from the FileName file.
		/// </summary>
		/// <remarks>
		/// Restores a key named
		/// Key
		/// from the HKEY_USERS_* or the HKEY_LOCAL_MACHINE_* with the key data retrieved from the
		/// FileName
		/// file.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool RestoreKey([In()] string Key, [In()] string FileName)
		{
			bool Result = false;
			// GetKey opens the key with Access. If that fails, the method returns false without
			// trying the restore. The handle is closed whether or not the restore throws.
			IntPtr TempKey = GetKey(Key);
			if ((TempKey != (IntPtr)(0)))
			{
				try
				{
					Result = (Interop.NativeMethods.RegRestoreKey(TempKey, FileName, 0u) == 0);
				}
				finally
				{
					Interop.NativeMethods.RegCloseKey(TempKey);
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Saves a key named Key and all its sub keys and values to the FileName file.
		/// </summary>
		/// <remarks>
		/// Saves a key named
		/// Key
		/// and all its sub keys and values to the
		/// FileName
		/// file.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool SaveKey([In()] string Key, [In()] string FileName)
		{
			bool Result = false;
			// Same pattern as RestoreKey: false when the key cannot be opened, and the handle is
			// closed in finally.
			IntPtr TempKey = GetKey(Key);
			if ((TempKey != (IntPtr)(0)))
			{
				try
				{
					Result = (Interop.NativeMethods.RegSaveKey(TempKey, FileName, IntPtr.Zero) == 0);
				}
				finally
				{
					Interop.NativeMethods.RegCloseKey(TempKey);
				}
			}
			return Result;
		}
		
		/// <summary>
		/// Unloads a key named Key from the registry.
		/// </summary>
		/// <remarks>
		/// Unloads a key named
		/// Key
		/// from the registry.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool UnLoadKey([In()] string Key)
		{
			bool Result;
			System.String sKey = Key;
			// As with LoadKey, the name is always resolved under RootKey and never under the open
			// key.
			if ((!Registry.IsRelativeKey(sKey)))
			{
				Borland.Delphi.Units.System.DeleteFromString(ref sKey, 1, 1);
			}
			Result = (Interop.NativeMethods.RegUnLoadKey(RootKey, sKey) == 0);
			return Result;
		}
		
		/// <summary>
		/// Returns a boolean which determines whether or not a data value name exists in the registry.
		/// </summary>
		/// <remarks>
		/// Returns a boolean which determines whether or not a data value name exists in the registry.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool ValueExists([In()] string Name)
		{
			bool Result;
			TRegDataInfo Info = new TRegDataInfo();
			Result = GetDataInfo(Name, ref Info);
			return Result;
		}
		
		/// <summary>
		/// Writes a data value of type Currency to the registry defined by the Value parameter, and with the value name defined by the Name parameter.
		/// </summary>
		/// <remarks>
		/// Writes a data value of type Currency to the registry defined by the
		/// Value
		/// parameter, and with the value name defined by the
		/// Name
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteCurrency([In()] string Name, Currency Value)
		{
			// Stored as 8 binary bytes, which is what ReadCurrency requires.
			PutData(Name, Currency.ToBytes(Value), 8, TRegDataType.rdBinary);
		}
		
		/// <summary>
		/// Writes information to the registry in the Name value name, and the data in the Buffer buffer.
		/// </summary>
		/// <remarks>
		/// Writes information to the registry in the
		/// Name
		/// value name, and the data in the
		/// Buffer
		/// buffer.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteBinaryData([In()] string Name, byte[] Buffer, int BufSize)
		{
			PutData(Name, Buffer, BufSize, TRegDataType.rdBinary);
		}
		
		/// <summary>
		/// Writes Boolean data to the value name defined by the Name parameter, for the data defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Writes Boolean data to the value name defined by the
		/// Name
		/// parameter, for the data defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteBool([In()] string Name, bool Value)
		{
			// Stored as a 4-byte integer holding 1 or 0.
			WriteInteger(Name, (sbyte)((Value ? 1 : 0)));
		}
		
		/// <summary>
		/// Writes date data of with the given type value to the value name defined by the Name parameter, with the data defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Writes date data of with the given type value to the value name defined by the
		/// Name
		/// parameter, with the data defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteDate([In()] string Name, TDateTime Value)
		{
			WriteDateTime(Name, Value);
		}
		
		/// <summary>
		/// Writes date and time data to the value name defined by the Name parameter, with the data defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Writes date and time data to the value name defined by the
		/// Name
		/// parameter, with the data defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteDateTime([In()] string Name, TDateTime Value)
		{
			WriteFloat(Name, (double)Value);
		}
		
		/// <summary>
		/// Writes double floating point data to the value name defined by the Name parameter, with the data defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Writes double floating point data to the value name defined by the
		/// Name
		/// parameter, with the data defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteFloat([In()] string Name, double Value)
		{
			// Stored as rdBinary, not as a separate floating-point type. ReadFloat checks for
			// exactly this.
			PutData(Name, BitConverter.GetBytes(Value), 8, TRegDataType.rdBinary);
		}
		
		/// <summary>
		/// Writes integer data to the value name defined by the Name parameter, with the data defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Writes integer data to the value name defined by the
		/// Name
		/// parameter, with the data defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteInteger([In()] string Name, int Value)
		{
			PutData(Name, BitConverter.GetBytes(Value), 4, TRegDataType.rdInteger);
		}
		
		/// <summary>
		/// Writes string data to the value name defined by the Name parameter, with the data defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Writes string data to the value name defined by the
		/// Name
		/// parameter, with the data defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteString([In()] string Name, [In()] string Value)
		{
			byte[] buffer = Borland.Delphi.Units.System.PlatformBytesOf(Value);
			// A null buffer is written with a size of 0.
			PutData(Name, buffer, buffer != null ? buffer.Length : 0, TRegDataType.rdString);
		}
		
		/// <summary>
		/// Writes an expanded string value to the value name defined by the Name parameter, with the data defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Writes an expanded string value to the value name defined by the
		/// Name
		/// parameter, with the data defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteExpandString([In()] string Name, [In()] string Value)
		{
			byte[] buffer = Borland.Delphi.Units.System.PlatformBytesOf(Value);
			PutData(Name, buffer, buffer != null ? buffer.Length : 0, TRegDataType.rdExpandString);
		}
		
		/// <summary>
		/// Writes an time data to the registry, to the value name defined by the Name parameter, with the data defined by the Value parameter.
		/// </summary>
		/// <remarks>
		/// Writes an time data to the registry, to the value name defined by the
		/// Name
		/// parameter, with the data defined by the
		/// Value
		/// parameter.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void WriteTime([In()] string Name, TDateTime Value)
		{
			WriteDateTime(Name, Value);
		}
		
		/// <summary>
		/// Releases the TRegistry object.
		/// </summary>
		/// <remarks>
		/// Releases the TRegistry object.
		/// </remarks>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        [return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string ClassName(RegistryClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(RegistryClass Self, [In()] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
        [return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType ClassParent(RegistryClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type ClassInfo(RegistryClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(RegistryClass Self, ComponentClassType AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(RegistryClass Self, [In()] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string MethodName(RegistryClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([In()] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		#endregion
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class RegistryClass : ComponentClassType
		{
			/// <summary>
			/// The single shared instance, created by the static constructor below.
			/// </summary>
			public static TRegistry.RegistryClass Shared;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public RegistryClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TRegistry).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static RegistryClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Shared = new TRegistry.RegistryClass();
				// Forces the TRegistry class constructor to run as soon as this class is
				// initialised.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TRegistry).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object Result = new TRegistry();
				return Result;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(uint AAccess)
			{
				object Result = new TRegistry(AAccess);
				return Result;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TRegistry()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the Registry class constructor to run as soon as TRegistry is initialised.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Registry).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void MoveValue([In()] TRegistry Reg, [THandle() ] IntPtr SrcKey, [THandle() ] IntPtr DestKey, [In()] string ValueName)
		{
			int DataSize;
			IntPtr tempKey;
			TRegDataType valueType = default(TRegDataType);
			byte[] data = null;
			// The current key is saved and restored, and each swap below is undone in its own
			// finally. The caller therefore sees CurrentKey unchanged even if GetData or PutData
			// throws.
			IntPtr save = Reg.CurrentKey;
			Reg.SetCurrentKey(SrcKey);
			try
			{
				DataSize = Reg.GetDataSize(ValueName);
				// Missing values (-1) and empty values (0) are skipped and not copied.
				if (DataSize > 0)
				{
					data = new byte[DataSize];
					DataSize = Reg.GetData(ValueName, data, (uint)(DataSize), ref valueType);
					tempKey = Reg.CurrentKey;
					Reg.SetCurrentKey(DestKey);
					try
					{
						// The type and size read from the source are written unchanged.
						Reg.PutData(ValueName, data, DataSize, valueType);
					}
					finally
					{
						Reg.SetCurrentKey(tempKey);
					}
				}
			}
			finally
			{
				Reg.SetCurrentKey(save);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void MoveValues([In()] TRegistry Reg, [THandle() ] IntPtr SrcKey, [THandle() ] IntPtr DestKey)
		{
			System.Text.StringBuilder s;
			int EndIndex;
			int Index;
			int StartIndex;
			uint L;
			TRegKeyInfo KeyInfo = new TRegKeyInfo();
			IntPtr OldKey = Reg.CurrentKey;
			Reg.SetCurrentKey(SrcKey);
			try
			{
				if (Reg.GetKeyInfo(ref KeyInfo))
				{
					// The unnamed default value is copied first.
					MoveValue(Reg, SrcKey, DestKey, "");
					s = new System.Text.StringBuilder((int)((KeyInfo.MaxValueLen + 1u)));
					StartIndex = 0;
					EndIndex = (int)((KeyInfo.NumValues - 1u));
					Index = StartIndex;
					if (EndIndex >= Index)
					{
						EndIndex++;
						do
						{
							// L is reset on every pass because the enumeration overwrites it with
							// the returned name's length.
							L = (uint)(s.Capacity);
							// Values whose names cannot be read are skipped.
							if ((Interop.NativeMethods.RegEnumValue(SrcKey, (uint)(Index), s, ref L, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero, IntPtr.Zero) == 0))
							{
								MoveValue(Reg, SrcKey, DestKey, s.ToString());
							}
							Index++;
						}
						while (!(Index == EndIndex));
					}
				}
			}
			finally
			{
				Reg.SetCurrentKey(OldKey);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void MoveKeys([In()] TRegistry Reg, [THandle() ] IntPtr SrcKey, [THandle() ] IntPtr DestKey)
		{
			int EndIndex;
			System.Text.StringBuilder s;
			int Index;
			int StartIndex;
			uint L;
			TRegKeyInfo KeyInfo = new TRegKeyInfo();
			IntPtr OldKey = Reg.CurrentKey;
			Reg.SetCurrentKey(SrcKey);
			try
			{
				if (Reg.GetKeyInfo(ref KeyInfo))
				{
					s = new System.Text.StringBuilder((int)((KeyInfo.MaxSubKeyLen + 1u)));
					StartIndex = 0;
					EndIndex = (int)((KeyInfo.NumSubKeys - 1u));
					Index = StartIndex;
					if (EndIndex >= Index)
					{
						EndIndex++;
						do
						{
							// L is reset on every pass because the enumeration overwrites it with
							// the returned name's length.
							L = KeyInfo.MaxSubKeyLen + 1u;
							if ((Interop.NativeMethods.RegEnumKeyEx(SrcKey, (uint)(Index), s, ref L, IntPtr.Zero, null, IntPtr.Zero, IntPtr.Zero) == 0))
							{
								// SrcKey is current here, so the subkey name resolves beneath it.
								IntPtr Handle = Reg.GetKey(s.ToString());
								if ((Handle != (IntPtr)(0)))
								{
									try
									{
										IntPtr tempKey = Reg.CurrentKey;
										Reg.SetCurrentKey(DestKey);
										try
										{
											// With DestKey current, the same name is created and
											// opened beneath it. It is then filled recursively,
											// values before subkeys.
											Reg.CreateKey(s.ToString());
											IntPtr KeyTwo = Reg.GetKey(s.ToString());
											try
											{
												MoveValues(Reg, Handle, KeyTwo);
												MoveKeys(Reg, Handle, KeyTwo);
											}
											finally
											{
												Interop.NativeMethods.RegCloseKey(KeyTwo);
											}
										}
										finally
										{
											// Restoring SrcKey before the next index keeps the
											// next GetKey resolving under the source.
											Reg.SetCurrentKey(tempKey);
										}
									}
									finally
									{
										Interop.NativeMethods.RegCloseKey(Handle);
									}
								}
							}
							Index++;
						}
						while (!(Index == EndIndex));
					}
				}
			}
			finally
			{
				Reg.SetCurrentKey(OldKey);
			}
		}
	}
}
