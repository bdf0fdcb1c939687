/*
 * Declares the program's P/Invoke bindings into advapi32, kernel32, mpr, version, gdi32, msimg32
 * and user32 as static internal members of the partial NativeMethods class, so the rest of the
 * program reaches Win32 registry, file, synchronization, printing, drawing and windowing calls
 * through one place. Every declaration sets SetLastError, so the runtime keeps the Win32 error for
 * Marshal.GetLastWin32Error; registry calls return their error code directly instead. Entries
 * marked CharSet.Auto bind the wide W export and pass strings as UTF-16, while CharSet.Ansi
 * entries bind the exact or A name. Many functions have a second overload that swaps a struct,
 * string or array for nint, so a caller can pass zero where Win32 accepts NULL. No member keeps
 * state, and releasing most returned handles is left to the caller through the matching call
 * declared here.
 */
using System.Runtime.InteropServices;
using System.Security;

namespace Interop
{
internal sealed partial class NativeMethods
{
   /// <summary>
   /// Registry calls report their result as a return code: zero for success, otherwise a Win32
   /// error code. Each key handle from RegOpenKey, RegOpenKeyEx, RegCreateKeyEx or
   /// RegConnectRegistry is released here.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Ansi, EntryPoint="RegCloseKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegCloseKey([Borland.Vcl.THandle] nint hKey);
   
   /// <summary>
   /// Opens a predefined root such as HKEY_LOCAL_MACHINE or HKEY_USERS on the computer named by the
   /// string, or on the local machine when the string is null; the handle written out is closed
   /// with RegCloseKey.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegConnectRegistry", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegConnectRegistry(string p0, [Borland.Vcl.THandle] nint hKey, [Borland.Vcl.THandle] out nint phkResult);
   
   /// <summary>
   /// Opens the subkey if it exists and creates it otherwise; the final out value reports which
   /// happened, REG_CREATED_NEW_KEY or REG_OPENED_EXISTING_KEY. The uint after the name is reserved
   /// and zero, the next two are option flags and access mask, and the nint security-attributes
   /// pointer may be zero.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegCreateKeyEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegCreateKeyEx([Borland.Vcl.THandle] nint hKey, string p1, uint p2, string p3, uint p4, uint p5, nint p6, [Borland.Vcl.THandle] out nint phkResult, out uint p8);
   
   /// <summary>
   /// Same export with the class passed as nint, so zero can stand for a NULL class without
   /// marshaling a string.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegCreateKeyEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegCreateKeyEx([Borland.Vcl.THandle] nint hKey, string p1, uint p2, nint p3, uint p4, uint p5, nint p6, [Borland.Vcl.THandle] out nint phkResult, out uint p8);
   
   /// <summary>
   /// Deletes only a key without subkeys; a key with children returns an error code and stays
   /// intact, so a tree has to be removed from the leaves up.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegDeleteKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegDeleteKey([Borland.Vcl.THandle] nint hKey, string p1);
   
   /// <summary>
   /// Removes one value; a null or empty name targets the key's default value, and a missing value
   /// returns ERROR_FILE_NOT_FOUND.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegDeleteValue", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegDeleteValue([Borland.Vcl.THandle] nint hKey, string p1);
   
   /// <summary>
   /// Returns the subkey at a zero-based index, so a loop counts from 0 until ERROR_NO_MORE_ITEMS.
   /// The ref uint goes in as the builder's capacity in characters, terminator included, and comes
   /// back as the name length without it; a short buffer gives ERROR_MORE_DATA. Changing the key
   /// during the loop can shift indexes.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegEnumKeyEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegEnumKeyEx([Borland.Vcl.THandle] nint hKey, uint p1, System.Text.StringBuilder p2, ref uint p3, nint p4, System.Text.StringBuilder p5, nint p6, nint p7);
   
   /// <summary>
   /// Walks value names by zero-based index until ERROR_NO_MORE_ITEMS, with the same in-and-out
   /// character count as RegEnumKeyEx; zero for the type, data and size pointers fetches names
   /// only. The order is not sorted.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegEnumValue", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegEnumValue([Borland.Vcl.THandle] nint hKey, uint p1, System.Text.StringBuilder p2, ref uint p3, nint p4, nint p5, nint p6, nint p7);
   
   /// <summary>
   /// Blocks until the key's changes reach disk; the registry writes lazily by itself, so this is
   /// only for steps that need the data on disk now.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Ansi, EntryPoint="RegFlushKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegFlushKey([Borland.Vcl.THandle] nint hKey);
   
   /// <summary>
   /// Mounts a hive file under HKEY_USERS or HKEY_LOCAL_MACHINE with the given subkey name; the
   /// process needs the backup and restore privileges, and the hive stays until RegUnLoadKey.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegLoadKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegLoadKey([Borland.Vcl.THandle] nint hKey, string p1, string p2);
   
   /// <summary>
   /// Older open with default access; a null or empty subkey returns the same handle that was
   /// passed in.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegOpenKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegOpenKey([Borland.Vcl.THandle] nint hKey, string p1, [Borland.Vcl.THandle] out nint phkResult);
   
   /// <summary>
   /// Opens an existing subkey only; the first uint is the options word, usually zero, the second
   /// the access mask such as KEY_READ. A missing key returns ERROR_FILE_NOT_FOUND.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegOpenKeyEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegOpenKeyEx([Borland.Vcl.THandle] nint hKey, string p1, uint p2, uint p3, [Borland.Vcl.THandle] out nint phkResult);
   
   /// <summary>
   /// The two ref uints receive the subkey count and longest subkey name; the three out uints the
   /// value count, longest value name and longest value data in bytes; the FILETIME the last write
   /// time. The nint slots take zero when unwanted. Name lengths exclude the terminator, so a
   /// longest name of 12 needs an enumeration capacity of 13.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegQueryInfoKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegQueryInfoKey([Borland.Vcl.THandle] nint hKey, nint p1, nint p2, nint p3, ref uint p4, ref uint p5, nint p6, out uint p7, out uint p8, out uint p9, nint p10, out Borland.Vcl._FILETIME p11);
   
   /// <summary>
   /// Reads raw data and the REG_ type; the ref uint enters as the array length in bytes and leaves
   /// as bytes written, or as the size needed when ERROR_MORE_DATA reports a short array. Strings
   /// arrive as UTF-16 and may lack a terminating null.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegQueryValueEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegQueryValueEx([Borland.Vcl.THandle] nint hKey, string p1, nint p2, out uint p3, [In] [Out] byte[] p4, ref uint p5);
   
   /// <summary>
   /// With zero for the data pointer, only the type and the size in bytes come back, the first step
   /// before reading into a byte array of that size.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegQueryValueEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegQueryValueEx([Borland.Vcl.THandle] nint hKey, string p1, nint p2, out uint p3, nint p4, ref uint p5);
   
   /// <summary>
   /// Reads string data into a StringBuilder with the type pointer as nint; the ref int size is in
   /// bytes, so a capacity of 100 characters goes in as 200.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegQueryValueEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegQueryValueEx([Borland.Vcl.THandle] nint hKey, string p1, nint p2, nint p3, [In] [Out] System.Text.StringBuilder p4, ref int p5);
   
   /// <summary>
   /// Schedules the hive behind the key to be replaced by the new file at the next system start,
   /// keeping the current hive in the last file named; backup and restore privileges are needed.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegReplaceKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegReplaceKey([Borland.Vcl.THandle] nint hKey, string p1, string p2, string p3);
   
   /// <summary>
   /// Overwrites the key and its subtree with a hive file such as one from RegSaveKey; the uint
   /// holds flags such as REG_FORCE_RESTORE, and the restore privilege is needed.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegRestoreKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegRestoreKey([Borland.Vcl.THandle] nint hKey, string p1, uint p2);
   
   /// <summary>
   /// Writes the key and its subtree to a new hive file; the call fails if the file already exists,
   /// and it needs the backup privilege. The nint security attributes may be zero.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegSaveKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegSaveKey([Borland.Vcl.THandle] nint hKey, string p1, nint p2);
   
   /// <summary>
   /// Stores the array as the value with the REG_ type in the second uint; the first uint is
   /// reserved and zero, the last the byte count. UTF-16 REG_SZ data counts its terminator: the
   /// text abc takes 8 bytes.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegSetValueEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegSetValueEx([Borland.Vcl.THandle] nint hKey, string p1, uint p2, uint p3, [In] byte[] p4, uint p5);
   
   /// <summary>
   /// Detaches a hive mounted by RegLoadKey under the named subkey.
   /// </summary>
   [DllImport("advapi32.dll", CharSet=CharSet.Auto, EntryPoint="RegUnLoadKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int RegUnLoadKey([Borland.Vcl.THandle] nint hKey, string p1);
   
   /// <summary>
   /// Reads and clears the serial port's error flags into the out uint and fills COMSTAT with the
   /// byte counts waiting in the input and output queues; when abort-on-error is set in the DCB,
   /// port I/O stays stopped until this call.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="ClearCommError", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ClearCommError([Borland.Vcl.THandle] nint hFile, out uint p1, out Borland.Vcl._COMSTAT p2);
   
   /// <summary>
   /// Releases kernel handles such as those from CreateFile, CreateEvent, CreateMutex, OpenMutex
   /// and CreateThread; search handles go to FindClose, and closing a thread handle does not end
   /// the thread.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="CloseHandle", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool CloseHandle([Borland.Vcl.THandle] nint hObject);
   
   /// <summary>
   /// Bound by its exact A name with ANSI marshaling, so both strings are converted to the system
   /// code page first; lengths of -1 mean null-terminated. Results 1, 2 and 3 mean less, equal and
   /// greater, 0 means failure, so subtracting 2 gives the usual negative, zero or positive order.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="CompareStringA", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int CompareStringA(uint p0, uint p1, string p2, int p3, string p4, int p5);
   
   /// <summary>
   /// When the LongBool is true an existing target makes the copy fail rather than be overwritten;
   /// file attributes are copied with the data.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CopyFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool CopyFile(string p0, string p1, Borland.Delphi.LongBool p2);
   
   /// <summary>
   /// The first LongBool selects manual reset, the second the initial signaled state. If the name
   /// already exists, that event's handle comes back and the last error is ERROR_ALREADY_EXISTS.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CreateEvent", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateEvent([In] ref Borland.Vcl._SECURITY_ATTRIBUTES p0, Borland.Delphi.LongBool p1, Borland.Delphi.LongBool p2, string p3);
   
   /// <summary>
   /// Zero for the security attributes gives default security and a handle that child processes do
   /// not inherit.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CreateEvent", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateEvent(nint p0, Borland.Delphi.LongBool p1, Borland.Delphi.LongBool p2, string p3);
   
   /// <summary>
   /// Failure returns INVALID_HANDLE_VALUE, which is -1, not zero, so only that value marks an
   /// error. The uints are access, share mode, creation disposition and flags; the nint security
   /// attributes and the template handle may be zero. The handle is closed with CloseHandle.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CreateFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateFile(string p0, uint p1, uint p2, nint p3, uint p4, uint p5, [Borland.Vcl.THandle] nint hTemplateFile);
   
   /// <summary>
   /// A nonzero int makes the calling thread own the new mutex at once. Opening an existing name
   /// returns that mutex with ERROR_ALREADY_EXISTS and grants no ownership, which lets a program
   /// detect another running instance.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CreateMutex", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateMutex([In] ref Borland.Vcl._SECURITY_ATTRIBUTES p0, int p1, string p2);
   
   /// <summary>
   /// Zero security-attributes form, with the same naming and ownership rules.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="CreateMutex", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateMutex(nint p0, int p1, string p2);
   
   /// <summary>
   /// The runtime builds a native entry point for the delegate that stays valid only while the
   /// delegate is reachable, so a reference must be kept for the life of the thread. The nint is
   /// passed to the thread routine, the flags can start it suspended, and the out uint gets the
   /// thread id.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateThread", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateThread(nint p0, uint p1, Borland.Vcl.TFNThreadStartRoutine p2, nint p3, uint p4, out uint p5);
   
   /// <summary>
   /// Comes last, after every thread has left the section; the structure must be initialized again
   /// before any reuse.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="DeleteCriticalSection", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal void DeleteCriticalSection(ref Borland.Vcl._RTL_CRITICAL_SECTION p0);
   
   /// <summary>
   /// Fails when the file is missing, read-only or open without delete sharing; the last error
   /// tells which.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="DeleteFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DeleteFile(string p0);
   
   /// <summary>
   /// Blocks until the calling thread owns the initialized section; the owner may enter again, and
   /// each entry needs its own LeaveCriticalSection.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="EnterCriticalSection", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal void EnterCriticalSection(ref Borland.Vcl._RTL_CRITICAL_SECTION p0);
   
   /// <summary>
   /// Calls the delegate for each locale before returning, so it only needs to live for this call;
   /// the uint picks installed or supported locales, and a false return stops the walk.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="EnumSystemLocales", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EnumSystemLocales(Borland.Vcl.TFNLocaleEnumProc p0, uint p1);
   
   /// <summary>
   /// DOS dates run from 1980 to 2107 and keep seconds in two-second steps, so times outside that
   /// range fail and an odd second drops to the even one below.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="FileTimeToDosDateTime", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool FileTimeToDosDateTime([In] ref Borland.Vcl._FILETIME p0, out ushort p1, out ushort p2);
   
   /// <summary>
   /// Applies the time-zone and daylight bias in effect now, not on that date, so a summer time
   /// converted in winter is an hour off.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="FileTimeToLocalFileTime", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool FileTimeToLocalFileTime([In] ref Borland.Vcl._FILETIME p0, out Borland.Vcl._FILETIME p1);
   
   /// <summary>
   /// Splits 100-nanosecond ticks since 1601 into calendar fields without a time-zone change;
   /// values with the top bit set fail.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="FileTimeToSystemTime", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool FileTimeToSystemTime([In] ref Borland.Vcl._FILETIME p0, out Borland.Vcl._SYSTEMTIME p1);
   
   /// <summary>
   /// Ends a search from FindFirstFile; search handles go here, never to CloseHandle.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="FindClose", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool FindClose([Borland.Vcl.THandle] nint hFindFile);
   
   /// <summary>
   /// Starts a search from a path pattern with wildcards and returns the first match; failure
   /// returns INVALID_HANDLE_VALUE, -1, not zero.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="FindFirstFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint FindFirstFile(string p0, out Borland.Vcl._WIN32_FIND_DATA p1);
   
   /// <summary>
   /// A false result with last error ERROR_NO_MORE_FILES is the normal end of the search; other
   /// codes are real failures.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="FindNextFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool FindNextFile([Borland.Vcl.THandle] nint hFindFile, out Borland.Vcl._WIN32_FIND_DATA p1);
   
   /// <summary>
   /// Finds a resource by name and type strings, name first; the result feeds LoadResource and
   /// SizeofResource, needs no freeing, and is zero when not found.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="FindResource", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint FindResource([Borland.Vcl.THandle] nint hModule, string p1, string p2);
   
   /// <summary>
   /// Takes the type as an integer identifier in MAKEINTRESOURCE form, such as RT_RCDATA.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="FindResource", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint FindResource([Borland.Vcl.THandle] nint hModule, string p1, int p2);
   
   /// <summary>
   /// Takes both name and type as integer identifiers.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="FindResource", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint FindResource([Borland.Vcl.THandle] nint hModule, int p1, int p2);
   
   /// <summary>
   /// Takes an integer name with a string type.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="FindResource", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint FindResource([Borland.Vcl.THandle] nint hModule, int p1, string p2);
   
   /// <summary>
   /// With the system flag, the message id is a Win32 code such as one from
   /// Marshal.GetLastWin32Error; the next uint is the language, zero for default. The size uint is
   /// the builder's capacity in characters, and the result counts characters written, zero on
   /// failure. With a zero argument list, texts containing inserts need the ignore-inserts flag.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="FormatMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint FormatMessage(uint p0, nint p1, uint p2, uint p3, System.Text.StringBuilder p4, uint p5, nint p6);
   
   /// <summary>
   /// Lowers the module's load count; at zero the module is unmapped and addresses from
   /// GetProcAddress become invalid. Handles from GetModuleHandle were never counted and do not
   /// belong here.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="FreeLibrary", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool FreeLibrary([Borland.Vcl.THandle] nint hLibModule);
   
   /// <summary>
   /// Takes a handle from LoadResource; resource data lives as long as its module.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="FreeResource", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool FreeResource([Borland.Vcl.THandle] nint hResData);
   
   /// <summary>
   /// The system ANSI code page, the one the CharSet.Ansi declarations here use when converting
   /// strings, for example 1252 on many Western systems.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetACP", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetACP();
   
   /// <summary>
   /// A maximum character size above 1 marks a multibyte code page, where text is stepped with
   /// CharNextA rather than byte by byte.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetCPInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetCPInfo(uint p0, out Borland.Vcl._cpinfo p1);
   
   /// <summary>
   /// Reads the port's current DCB; the usual order is read here, change fields, write with
   /// SetCommState, so untouched settings keep their values.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetCommState", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetCommState([Borland.Vcl.THandle] nint hFile, out Borland.Vcl._DCB p1);
   
   /// <summary>
   /// The ref uint goes in as the capacity including the terminator and comes back as the length
   /// without it; too small a buffer fails with ERROR_BUFFER_OVERFLOW and the needed size.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetComputerName", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetComputerName(System.Text.StringBuilder p0, ref uint p1);
   
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetCurrentProcessId", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetCurrentProcessId();
   
   /// <summary>
   /// Native id of the calling thread, the kind EnumThreadWindows and GetWindowThreadProcessId use;
   /// it differs from managed thread ids.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetCurrentThreadId", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetCurrentThreadId();
   
   /// <summary>
   /// The first long receives the free bytes available to the calling user, which quotas can make
   /// smaller than the volume's free space, the second the total bytes available to that user; the
   /// nint for total free bytes may be zero.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetDiskFreeSpaceEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetDiskFreeSpaceEx(string p0, out long p1, out long p2, nint p3);
   
   /// <summary>
   /// Zero for the directory measures the disk holding the current directory.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetDiskFreeSpaceEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetDiskFreeSpaceEx(nint p0, out long p1, out long p2, nint p3);
   
   /// <summary>
   /// Reads the last-write time in UTC; creation and last-access are nint so zero skips them. The
   /// handle needs read-attribute access.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetFileTime", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetFileTime([Borland.Vcl.THandle] nint hFile, nint p1, nint p2, out Borland.Vcl._FILETIME p3);
   
   /// <summary>
   /// With a size of zero it returns the capacity needed in characters, terminator included, and
   /// writes nothing; otherwise it returns characters written including the terminator, zero on
   /// failure.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetLocaleInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetLocaleInfo(uint p0, uint p1, System.Text.StringBuilder p2, int p3);
   
   /// <summary>
   /// A zero module gives the executable's path; a result equal to the capacity means the path was
   /// cut short.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetModuleFileName", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetModuleFileName([Borland.Vcl.THandle] nint hModule, System.Text.StringBuilder p1, uint p2);
   
   /// <summary>
   /// Finds a loaded module, or the executable for null, without raising its load count; zero means
   /// not loaded, and the handle is not passed to FreeLibrary.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetModuleHandle", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetModuleHandle(string p0);
   
   /// <summary>
   /// Reads one key from a section of an INI-format file, falling back to the default string; the
   /// uint is the capacity in characters and the result excludes the terminator. A name without a
   /// path refers to the Windows directory.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetPrivateProfileString", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetPrivateProfileString(string p0, string p1, string p2, System.Text.StringBuilder p3, uint p4, string p5);
   
   /// <summary>
   /// Zero for key and default lists every key in the section, each name ended by a null and the
   /// list by a second null. Under the wide export the array gets UTF-16 and the size counts
   /// characters of two bytes; a truncated list returns the size minus two.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetPrivateProfileString", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetPrivateProfileString(string p0, nint p1, nint p2, [Out] byte[] p3, uint p4, string p5);
   
   /// <summary>
   /// With the section also zero, the array receives all section names in the same double-null
   /// list.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetPrivateProfileString", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetPrivateProfileString(nint p0, nint p1, nint p2, [Out] byte[] p3, uint p4, string p5);
   
   /// <summary>
   /// Export names exist only as ANSI strings, which matches the ANSI marshaling here; zero means
   /// the export is missing, and the address lasts only while the module stays loaded.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetProcAddress", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal nint GetProcAddress([Borland.Vcl.THandle] nint hModule, string p1);
   
   /// <summary>
   /// Success returns the length without terminator; too small a builder returns the size needed
   /// including the terminator, so a result above the capacity means calling again larger. The path
   /// must exist.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetShortPathName", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetShortPathName(string p0, System.Text.StringBuilder p1, uint p2);
   
   /// <summary>
   /// The count is in milliseconds and wraps to zero after about 49.7 days. Compute elapsed time as
   /// an unchecked uint subtraction, now - start, which stays correct across one wrap.
   /// </summary>
   // The milliseconds since the system started, as kernel32's GetTickCount gives them; read from
   // the runtime, so that it works where kernel32 doesn't exist.
   static internal uint GetTickCount() { return (uint)System.Environment.TickCount; }
   
   /// <summary>
   /// Low byte is the major version, the next byte the minor, the high word the build when the top
   /// bit is clear: 0x23F00206 reads as 6.2 build 9200. Without a compatibility manifest, Windows
   /// 8.1 and later report 6.2.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GetVersion", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetVersion();
   
   /// <summary>
   /// The struct's size field must hold its size before the call, hence ref; the same manifest rule
   /// as GetVersion applies.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="GetVersionEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetVersionEx(ref Borland.Vcl._OSVERSIONINFO p0);
   
   /// <summary>
   /// The first uint holds flags, such as GMEM_MOVEABLE, which clipboard data needs, the second the
   /// byte count; a movable block is reached only through GlobalLock, and zero means failure.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GlobalAlloc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GlobalAlloc(uint p0, uint p1);
   
   /// <summary>
   /// Returns zero on success and the same handle on failure. A block given to a successful
   /// SetClipboardData belongs to the system and is not freed here.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GlobalFree", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GlobalFree([Borland.Vcl.THandle] nint hMem);
   
   /// <summary>
   /// Returns the block's address and raises its lock count; each call needs a GlobalUnlock, after
   /// which the address is no longer used.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GlobalLock", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal nint GlobalLock([Borland.Vcl.THandle] nint hMem);
   
   /// <summary>
   /// The block's actual size in bytes, which can exceed the size asked of GlobalAlloc; zero means
   /// failure.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GlobalSize", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GlobalSize([Borland.Vcl.THandle] nint hMem);
   
   /// <summary>
   /// False with last error NO_ERROR only means the lock count reached zero, so false alone is not
   /// a failure.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="GlobalUnlock", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GlobalUnlock([Borland.Vcl.THandle] nint hMem);
   
   /// <summary>
   /// Must run once before Enter, TryEnter and Leave share the structure, and again only after
   /// DeleteCriticalSection.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="InitializeCriticalSection", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal void InitializeCriticalSection(out Borland.Vcl._RTL_CRITICAL_SECTION p0);
   
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="IsValidLocale", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IsValidLocale(uint p0, uint p1);
   
   /// <summary>
   /// Releases one level taken by EnterCriticalSection or a true TryEnterCriticalSection; only the
   /// owner calls it, and the section opens to others after the last level.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="LeaveCriticalSection", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal void LeaveCriticalSection(ref Borland.Vcl._RTL_CRITICAL_SECTION p0);
   
   /// <summary>
   /// Loads the module or raises its load count, so each success needs one FreeLibrary; a bare name
   /// follows the DLL search path, and zero means failure.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="LoadLibrary", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint LoadLibrary(string p0);
   
   /// <summary>
   /// Turns a FindResource handle into a handle for the data of the same module.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="LoadResource", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint LoadResource([Borland.Vcl.THandle] nint hModule, [Borland.Vcl.THandle] nint hResInfo);
   
   /// <summary>
   /// Reverse of FileTimeToLocalFileTime with the same current-bias rule, so a round trip through
   /// both returns the start value.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="LocalFileTimeToFileTime", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool LocalFileTimeToFileTime([In] ref Borland.Vcl._FILETIME p0, out Borland.Vcl._FILETIME p1);
   
   /// <summary>
   /// Multiplies into a 64-bit product, divides and rounds to nearest: MulDiv(12, 96, 72) is 16,
   /// the pixel height of 12 points at 96 dpi. A zero divisor or an overflowing result returns -1.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="MulDiv", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int MulDiv(int p0, int p1, int p2);
   
   /// <summary>
   /// Opens an existing named mutex only; when none exists it returns zero with
   /// ERROR_FILE_NOT_FOUND rather than creating one.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="OpenMutex", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint OpenMutex(uint p0, Borland.Delphi.LongBool p1, string p2);
   
   /// <summary>
   /// Discards queued serial data or aborts pending I/O per flags such as PURGE_RXCLEAR and
   /// PURGE_TXCLEAR.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="PurgeComm", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool PurgeComm([Borland.Vcl.THandle] nint hFile, uint p1);
   
   /// <summary>
   /// Zero for the overlapped pointer makes the read block until done; for files, true with zero
   /// bytes read marks end of file, while on serial ports it can mean the timeouts ran out.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="ReadFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ReadFile([Borland.Vcl.THandle] nint hFile, [Out] byte[] p1, uint p2, out uint p3, nint p4);
   
   /// <summary>
   /// Only the owning thread releases; each acquisition, by a wait or by CreateMutex ownership,
   /// needs its own release.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="ReleaseMutex", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ReleaseMutex([Borland.Vcl.THandle] nint hMutex);
   
   /// <summary>
   /// Returns a manual-reset event to nonsignaled; auto-reset events clear themselves when a wait
   /// succeeds.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="ResetEvent", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ResetEvent([Borland.Vcl.THandle] nint hEvent);
   
   /// <summary>
   /// Selects which serial events a wait reports; a mask of zero stops monitoring.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="SetCommMask", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetCommMask([Borland.Vcl.THandle] nint hFile, uint p1);
   
   /// <summary>
   /// Applies a whole DCB, normally one read by GetCommState and then changed.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="SetCommState", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetCommState([Borland.Vcl.THandle] nint hFile, [In] ref Borland.Vcl._DCB p1);
   
   /// <summary>
   /// Changes the directory for the whole process, so relative paths on every thread change
   /// meaning.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="SetCurrentDirectory", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetCurrentDirectory(string p0);
   
   /// <summary>
   /// Returns the previous mode, which is kept and set back later; SEM_FAILCRITICALERRORS
   /// suppresses system dialogs such as drive-not-ready and returns the error instead.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="SetErrorMode", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint SetErrorMode(uint p0);
   
   /// <summary>
   /// A manual-reset event releases every waiter and stays set until ResetEvent; an auto-reset one
   /// releases one waiter and clears.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="SetEvent", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetEvent([Borland.Vcl.THandle] nint hEvent);
   
   /// <summary>
   /// Writes the last-write time in UTC; zero for the creation and last-access nints leaves them
   /// unchanged. The handle needs write-attribute access.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="SetFileTime", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetFileTime([Borland.Vcl.THandle] nint hFile, nint p1, nint p2, [In] ref Borland.Vcl._FILETIME p3);
   
   /// <summary>
   /// Setting zero before a call such as SetWindowLong lets a zero result be told apart from
   /// failure.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="SetLastError", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal void SetLastError(uint p0);
   
   /// <summary>
   /// Affects only the calling thread's locale.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="SetThreadLocale", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetThreadLocale(uint p0);
   
   /// <summary>
   /// Size in bytes of the resource found by FindResource, zero on failure; both handles come from
   /// the same module.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="SizeofResource", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint SizeofResource([Borland.Vcl.THandle] nint hModule, [Borland.Vcl.THandle] nint hResInfo);
   
   /// <summary>
   /// Zero gives up the rest of the time slice; a sleeping thread pumps no window messages.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="Sleep", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal void Sleep(uint p0);
   
   /// <summary>
   /// Converts calendar fields to ticks since 1601 without a time-zone change; invalid fields such
   /// as month 13 fail.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="SystemTimeToFileTime", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SystemTimeToFileTime([In] ref Borland.Vcl._SYSTEMTIME p0, out Borland.Vcl._FILETIME p1);
   
   /// <summary>
   /// True when the section was free or already owned by this thread, and needs a
   /// LeaveCriticalSection; false means another thread holds it, without waiting.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="TryEnterCriticalSection", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool TryEnterCriticalSection(ref Borland.Vcl._RTL_CRITICAL_SECTION p0);
   
   /// <summary>
   /// Waits on up to 64 handles; the first LongBool waits for all instead of any, the uint is the
   /// timeout, and the last LongBool lets queued APCs end the wait. The result is WAIT_OBJECT_0
   /// plus the index, so with three handles and the second signaled it is 1; WAIT_ABANDONED_0 plus
   /// an index, WAIT_TIMEOUT, WAIT_IO_COMPLETION and WAIT_FAILED cover the rest.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="WaitForMultipleObjectsEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint WaitForMultipleObjectsEx(uint p0, [In] nint[] p1, Borland.Delphi.LongBool p2, uint p3, Borland.Delphi.LongBool p4);
   
   /// <summary>
   /// INFINITE means no timeout; WAIT_OBJECT_0 is signaled, WAIT_TIMEOUT time out, and
   /// WAIT_ABANDONED a mutex whose owner ended without releasing, which still hands ownership over.
   /// No messages are pumped while waiting.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Ansi, EntryPoint="WaitForSingleObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint WaitForSingleObject([Borland.Vcl.THandle] nint hHandle, uint p1);
   
   /// <summary>
   /// Writes a key in a section of an INI-format file, creating file, section and key as needed; a
   /// bare name refers to the Windows directory.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="WritePrivateProfileString", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool WritePrivateProfileString(string p0, string p1, string p2, string p3);
   
   /// <summary>
   /// Zero for the value deletes the key.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="WritePrivateProfileString", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool WritePrivateProfileString(string p0, string p1, nint p2, string p3);
   
   /// <summary>
   /// Zero for key and value deletes the whole section.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="WritePrivateProfileString", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool WritePrivateProfileString(string p0, nint p1, nint p2, string p3);
   
   /// <summary>
   /// With section, key and value all zero, the system's cached copy of the file is flushed.
   /// </summary>
   [DllImport("kernel32.dll", CharSet=CharSet.Auto, EntryPoint="WritePrivateProfileString", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool WritePrivateProfileString(nint p0, nint p1, nint p2, string p3);
   
   /// <summary>
   /// Converts a path on a mapped drive to UNC form in the buffer at the nint, at the info level
   /// chosen by the first uint; the ref uint is the size in bytes and holds the size needed after
   /// ERROR_MORE_DATA. A drive that is not redirected gives ERROR_NOT_CONNECTED.
   /// </summary>
   [DllImport("mpr.dll", CharSet=CharSet.Auto, EntryPoint="WNetGetUniversalName", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint WNetGetUniversalName(string p0, uint p1, nint p2, ref uint p3);
   
   /// <summary>
   /// Copies the version resource into an array sized by GetFileVersionInfoSize; the first uint is
   /// ignored, the second is the array length.
   /// </summary>
   [DllImport("version.dll", CharSet=CharSet.Auto, EntryPoint="GetFileVersionInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetFileVersionInfo(string p0, uint p1, uint p2, [Out] byte[] p3);
   
   /// <summary>
   /// Bytes needed for GetFileVersionInfo, zero when there is no version resource; the out uint is
   /// set to zero.
   /// </summary>
   [DllImport("version.dll", CharSet=CharSet.Auto, EntryPoint="GetFileVersionInfoSize", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetFileVersionInfoSize(string p0, out uint p1);
   
   /// <summary>
   /// A single backslash as the sub-block gives the fixed version struct; paths under
   /// StringFileInfo give strings. The out address points inside the block passed in, and the
   /// length counts characters for strings, bytes otherwise.
   /// </summary>
   [DllImport("version.dll", CharSet=CharSet.Auto, EntryPoint="VerQueryValue", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool VerQueryValue([In] byte[] p0, string p1, out nint p2, out uint p3);
   
   /// <summary>
   /// Cancels a job begun by StartDoc in place of EndDoc, discarding its pages.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="AbortDoc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int AbortDoc([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Draws an elliptical arc in the box given by the first four ints, from where the ray to the
   /// next point meets the ellipse to where the ray to the last point does, counterclockwise by
   /// default, without using the current position.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="Arc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool Arc([Borland.Vcl.THandle] nint hDC, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8);
   
   /// <summary>
   /// Until EndPath, shapes drawn on the DC are recorded as a path instead of painted, for later
   /// StrokePath, WidenPath, SelectClipPath or PathToRegion.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="BeginPath", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool BeginPath([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Destination position and size come first, then the source DC and its corner; the uint is the
   /// raster operation such as SRCCOPY.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="BitBlt", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool BitBlt([Borland.Vcl.THandle] nint DestDC, int p1, int p2, int p3, int p4, [Borland.Vcl.THandle] nint SrcDC, int p6, int p7, uint p8);
   
   /// <summary>
   /// Like Arc, but a straight line closes the arc and the shape is filled with the current brush.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="Chord", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool Chord([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8);
   
   /// <summary>
   /// Ends recording and returns the metafile handle, later freed with DeleteEnhMetaFile; the
   /// recording DC is closed.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CloseEnhMetaFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CloseEnhMetaFile([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// The destination region must already exist, for instance from CreateRectRgn; the int picks
   /// RGN_AND, RGN_OR, RGN_XOR, RGN_DIFF or RGN_COPY. The result is NULLREGION, SIMPLEREGION,
   /// COMPLEXREGION or ERROR.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CombineRgn", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int CombineRgn([Borland.Vcl.THandle] nint p1, [Borland.Vcl.THandle] nint p2, [Borland.Vcl.THandle] nint p3, int p4);
   
   /// <summary>
   /// Zero for the file name makes a memory copy, a new handle that needs its own
   /// DeleteEnhMetaFile.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="CopyEnhMetaFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CopyEnhMetaFile([Borland.Vcl.THandle] nint Handle, nint p1);
   
   /// <summary>
   /// Width, height, planes and bits per pixel; zero for the bits pointer leaves pixels
   /// uninitialized, and one plane at one bit gives a monochrome bitmap.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateBitmap", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateBitmap(int p0, int p1, int p2, int p3, nint p4);
   
   /// <summary>
   /// Like every brush here, deleted with DeleteObject once no DC has it selected.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateBrushIndirect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateBrushIndirect([In] ref Borland.Vcl.tagLOGBRUSH p0);
   
   /// <summary>
   /// Takes the format of the DC given; a fresh memory DC holds a one-pixel monochrome bitmap, so
   /// passing it yields a monochrome result, and a screen or window DC is passed for color.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateCompatibleBitmap", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateCompatibleBitmap([Borland.Vcl.THandle] nint DC, int p1, int p2);
   
   /// <summary>
   /// Zero matches the screen; the DC starts with a one-by-one monochrome bitmap, so a bitmap is
   /// selected before drawing, and it is freed with DeleteDC, not ReleaseDC.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateCompatibleDC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateCompatibleDC([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Driver and device strings name a device such as a printer, and DEVMODE gives its settings;
   /// the nint output slot is unused. Freed with DeleteDC.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="CreateDC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateDC(string p0, string p1, nint p2, [In] ref Borland.Vcl._devicemode p3);
   
   /// <summary>
   /// Zero for DEVMODE uses the driver's default settings.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="CreateDC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateDC(string p0, string p1, nint p2, nint p3);
   
   /// <summary>
   /// The out pointer reaches the pixel memory directly; the first uint says how color-table
   /// entries are read, and the last pair allow a file mapping, zero for none. GdiFlush must run
   /// before reading bits after GDI drawing, and DeleteObject frees bitmap and pixels together.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateDIBSection", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateDIBSection([Borland.Vcl.THandle] nint DC, [In] ref Borland.Vcl.tagBITMAPINFO p1, uint p2, out nint p3, [Borland.Vcl.THandle] nint p4, uint p5);
   
   /// <summary>
   /// The reference DC sets resolution, the nint file name is zero for memory, the rectangle frames
   /// the picture in hundredths of a millimeter, and the builder supplies the description;
   /// CloseEnhMetaFile ends recording.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="CreateEnhMetaFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateEnhMetaFile([Borland.Vcl.THandle] nint DC, nint p1, [In] ref Borland.Vcl.TRect p2, System.Text.StringBuilder p3);
   
   /// <summary>
   /// A negative height asks for character height, a positive one for cell height, so 12 points at
   /// 96 dpi is -16 from MulDiv(12, 96, 72). Deleted with DeleteObject.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="CreateFontIndirect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateFontIndirect([In] ref Borland.Vcl.tagLOGFONT p0);
   
   /// <summary>
   /// For HALFTONE stretching on palette devices; selected and realized before the blit and deleted
   /// with DeleteObject.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateHalftonePalette", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateHalftonePalette([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// An information context answers queries such as GetDeviceCaps or GetTextMetrics but cannot
   /// draw; freed with DeleteDC.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="CreateIC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateIC(string p0, string p1, nint p2, [In] ref Borland.Vcl._devicemode p3);
   
   /// <summary>
   /// Zero DEVMODE uses driver defaults.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="CreateIC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateIC(string p0, string p1, nint p2, nint p3);
   
   /// <summary>
   /// The struct's entry count says how many entries are used; selected with SelectPalette, mapped
   /// by RealizePalette, deleted with DeleteObject.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreatePalette", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreatePalette([In] ref Borland.Vcl.TMaxLogPalette p0);
   
   /// <summary>
   /// Style, width and COLORREF; width zero draws one pixel wide whatever the mapping mode.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreatePen", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreatePen(int p0, int p1, uint p2);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreatePenIndirect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreatePenIndirect([In] ref Borland.Vcl.tagLOGPEN p0);
   
   /// <summary>
   /// Right and bottom edges are excluded, so (0, 0, 10, 10) covers pixels 0 to 9.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateRectRgn", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateRectRgn(int p0, int p1, int p2, int p3);
   
   /// <summary>
   /// COLORREF is laid out 0x00BBGGRR, so pure red is 0x000000FF and pure blue 0x00FF0000.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateSolidBrush", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateSolidBrush(uint p0);
   
   /// <summary>
   /// For DCs from CreateDC, CreateIC or CreateCompatibleDC, not GetDC; selected objects are not
   /// deleted with it, so originals go back in first and the created ones are deleted after.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="DeleteDC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DeleteDC([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// A memory metafile is freed; for a disk metafile only the handle goes and the file stays.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="DeleteEnhMetaFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DeleteEnhMetaFile([Borland.Vcl.THandle] nint Handle);
   
   /// <summary>
   /// Fails while the object is selected into a DC; stock objects need no deleting.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="DeleteObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DeleteObject([Borland.Vcl.THandle] nint p1);
   
   /// <summary>
   /// Outlines with the pen and fills with the brush; right and bottom of the box are excluded.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="Ellipse", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool Ellipse([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, int p4);
   
   /// <summary>
   /// Finishes the job after its last EndPage and sends it to print; above zero is success.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="EndDoc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int EndDoc([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Each StartPage is matched by one EndPage before the next page or EndDoc.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="EndPage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int EndPage([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Closes the bracket from BeginPath and selects the path for the next path call.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="EndPath", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EndPath([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// An empty face name lists one face per family and charset; the nint goes to each callback, the
   /// last uint is zero, a zero return stops, and the delegate only lives for this call.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="EnumFontFamiliesEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EnumFontFamiliesEx([Borland.Vcl.THandle] nint DC, [In] ref Borland.Vcl.tagLOGFONT p1, Borland.Vcl.TFNOldFontEnumProc p2, [Borland.Vcl.THandle] nint p3, uint p4);
   
   /// <summary>
   /// Lists fonts of the named face; the int goes to the callback, and a zero return stops.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="EnumFonts", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int EnumFonts([Borland.Vcl.THandle] nint DC, string p1, Borland.Vcl.TFNOldFontEnumProc p2, int p3);
   
   /// <summary>
   /// Zero for the face name lists one font from each family.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="EnumFonts", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int EnumFonts([Borland.Vcl.THandle] nint DC, nint p1, Borland.Vcl.TFNOldFontEnumProc p2, int p3);
   
   /// <summary>
   /// Removes the rectangle from the clip region and returns the region kind left.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="ExcludeClipRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int ExcludeClipRect([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, int p4);
   
   /// <summary>
   /// With a user style, the uint before the array counts style entries, which alternate dash and
   /// gap lengths, e.g. {6, 2}.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="ExtCreatePen", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint ExtCreatePen(uint p0, uint p1, [In] ref Borland.Vcl.tagLOGBRUSH p2, uint p3, [In] params uint[] Style);
   
   /// <summary>
   /// Zero for the style array with a count of zero.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="ExtCreatePen", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint ExtCreatePen(uint p0, uint p1, [In] ref Borland.Vcl.tagLOGBRUSH p2, uint p3, nint p4);
   
   /// <summary>
   /// FLOODFILLBORDER fills until the COLORREF is met, FLOODFILLSURFACE while pixels match it; a
   /// start outside the clip region fails.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="ExtFloodFill", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ExtFloodFill([Borland.Vcl.THandle] nint DC, int p1, int p2, uint p3, uint p4);
   
   /// <summary>
   /// The options uint decides whether the rectangle clips or is filled; the int after the string
   /// is its character count, and the array gives per-character advances or null.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="ExtTextOut", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ExtTextOut([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, [In] ref Borland.Vcl.TRect p4, string p5, int p6, [In] int[] p7);
   
   /// <summary>
   /// Zero for the rectangle when the options use none.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="ExtTextOut", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ExtTextOut([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, nint p4, string p5, int p6, [In] int[] p7);
   
   /// <summary>
   /// Runs the thread's queued GDI calls now, so drawing into a DIB section is complete before its
   /// bits are read.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GdiFlush", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GdiFlush();
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetBrushOrgEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetBrushOrgEx([Borland.Vcl.THandle] nint DC, out Borland.Vcl.TPoint p1);
   
   /// <summary>
   /// Writes the tightest rectangle around the drawable area and returns the region kind;
   /// NULLREGION means nothing can be drawn.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetClipBox", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetClipBox([Borland.Vcl.THandle] nint DC, out Borland.Vcl.TRect p1);
   
   /// <summary>
   /// Copies the application clip region into a region that must exist; 1 means copied, 0 no clip
   /// region and the handle unchanged, -1 error.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetClipRgn", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetClipRgn([Borland.Vcl.THandle] nint DC, [Borland.Vcl.THandle] nint rgn);
   
   /// <summary>
   /// The pen position set by MoveToEx and moved by LineTo and PolyBezierTo.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetCurrentPositionEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetCurrentPositionEx([Borland.Vcl.THandle] nint DC, out Borland.Vcl.TPoint p1);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetDCOrgEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetDCOrgEx([Borland.Vcl.THandle] nint DC, out Borland.Vcl.TPoint p1);
   
   /// <summary>
   /// Reads entries of the selected DIB section's color table, from the first uint for the count in
   /// the second, each RGBQUAD as a uint; returns the number read.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetDIBColorTable", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetDIBColorTable([Borland.Vcl.THandle] nint DC, uint p1, uint p2, [Out] params uint[] RGBQuadStructs);
   
   /// <summary>
   /// Copies scan lines, from the first uint for the count in the second, in the format of the
   /// BITMAPINFO at the nint; the last uint picks RGB or palette indexes. The bitmap must not be
   /// selected into a DC during the call.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetDIBits", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetDIBits([Borland.Vcl.THandle] nint DC, [Borland.Vcl.THandle] nint Bitmap, uint p2, uint p3, [Out] byte[] p4, nint p5, uint p6);
   
   /// <summary>
   /// Zero for the bits fills the BITMAPINFO, whose header size must be set first, with dimensions
   /// and image size so the array can be sized before copying.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetDIBits", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetDIBits([Borland.Vcl.THandle] nint DC, [Borland.Vcl.THandle] nint Bitmap, uint p2, uint p3, nint p4, ref Borland.Vcl.tagBITMAPINFO p5, uint p6);
   
   /// <summary>
   /// Reads one capability by index, such as LOGPIXELSY, the dots per inch used with MulDiv to turn
   /// points into pixels.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetDeviceCaps", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetDeviceCaps([Borland.Vcl.THandle] nint DC, int p1);
   
   /// <summary>
   /// Copies the metafile's bytes into an array of the uint length, sized first through the nint
   /// overload.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetEnhMetaFileBits", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetEnhMetaFileBits([Borland.Vcl.THandle] nint Handle, uint p1, [Out] params byte[] p3);
   
   /// <summary>
   /// Zero for the buffer returns the size in bytes and copies nothing.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetEnhMetaFileBits", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetEnhMetaFileBits([Borland.Vcl.THandle] nint Handle, uint p1, nint p2);
   
   /// <summary>
   /// The uint counts characters, two bytes each under the wide export; returns the length, zero
   /// for none, GDI_ERROR on failure.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetEnhMetaFileDescription", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetEnhMetaFileDescription([Borland.Vcl.THandle] nint Handle, uint p1, [Out] byte[] p2);
   
   /// <summary>
   /// The text holds an application name and a title separated by a null, and StringBuilder
   /// marshaling stops reading at the first null.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetEnhMetaFileDescription", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetEnhMetaFileDescription([Borland.Vcl.THandle] nint Handle, uint p1, System.Text.StringBuilder p2);
   
   /// <summary>
   /// The uint is the buffer size in bytes.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetEnhMetaFileHeader", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetEnhMetaFileHeader([Borland.Vcl.THandle] nint Handle, uint p1, out Borland.Vcl.tagENHMETAHEADER p2);
   
   /// <summary>
   /// Copies up to the uint count of entries as packed uints.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetEnhMetaFilePaletteEntries", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetEnhMetaFilePaletteEntries([Borland.Vcl.THandle] nint Handle, uint p1, [Out] params uint[] p3);
   
   /// <summary>
   /// Zero for the buffer returns the entry count, zero when there is no palette.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetEnhMetaFilePaletteEntries", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetEnhMetaFilePaletteEntries([Borland.Vcl.THandle] nint Handle, uint p1, nint p2);
   
   /// <summary>
   /// The int must be the struct's size in bytes; the result is bytes written, zero on failure.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetObject([Borland.Vcl.THandle] nint Handle, int p1, out Borland.Vcl.tagLOGFONT p2);
   
   /// <summary>
   /// For a DIB section it also reports header and pixel address; for other bitmaps only width,
   /// height and color format.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetObject([Borland.Vcl.THandle] nint Handle, int p1, out Borland.Vcl.tagDIBSECTION p2);
   
   /// <summary>
   /// For a palette, receives the number of entries.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetObject([Borland.Vcl.THandle] nint Handle, int p1, out int p2);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetObject([Borland.Vcl.THandle] nint Handle, int p1, out Borland.Vcl.tagLOGPEN p2);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetObject([Borland.Vcl.THandle] nint Handle, int p1, out Borland.Vcl.tagEXTLOGPEN p2);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetObject([Borland.Vcl.THandle] nint Handle, int p1, out Borland.Vcl.tagLOGBRUSH p2);
   
   /// <summary>
   /// Zero for the buffer returns the size the object needs; otherwise that many bytes are written
   /// to the address.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetObject([Borland.Vcl.THandle] nint Handle, int p1, nint p2);
   
   /// <summary>
   /// An OBJ_ code such as OBJ_PEN or OBJ_BITMAP, or zero for a handle that is no GDI object.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetObjectType", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetObjectType([Borland.Vcl.THandle] nint h);
   
   /// <summary>
   /// Copies entries from the start index for the count; returns the number copied, zero on
   /// failure.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetPaletteEntries", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetPaletteEntries([Borland.Vcl.THandle] nint Palette, uint p1, uint p2, [Out] params uint[] PaletteEntries);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetPaletteEntries", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetPaletteEntries([Borland.Vcl.THandle] nint Palette, uint p1, uint p2, [Out] params Borland.Vcl.tagPALETTEENTRY[] PaletteEntries);
   
   /// <summary>
   /// CLR_INVALID, 0xFFFFFFFF, when the point lies outside the clip region.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetPixel", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetPixel([Borland.Vcl.THandle] nint DC, int p1, int p2);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetRgnBox", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetRgnBox([Borland.Vcl.THandle] nint RGN, out Borland.Vcl.TRect p1);
   
   /// <summary>
   /// Stock objects are shared, need no DeleteObject and may be selected into any DC.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetStockObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetStockObject(int p0);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetSystemPaletteEntries", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetSystemPaletteEntries([Borland.Vcl.THandle] nint DC, uint p1, uint p2, [Out] params uint[] PaletteEntries);
   
   /// <summary>
   /// Measures the first int characters in the current font in logical units, ignoring clipping and
   /// line breaks.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetTextExtentPoint32", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetTextExtentPoint32([Borland.Vcl.THandle] nint DC, string p1, int p2, out Borland.Vcl.TSize p3);
   
   /// <summary>
   /// Older form of GetTextExtentPoint32, which gives more accurate results.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetTextExtentPoint", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetTextExtentPoint([Borland.Vcl.THandle] nint DC, string p1, int p2, out Borland.Vcl.TSize p3);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="GetTextMetrics", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetTextMetrics([Borland.Vcl.THandle] nint DC, out Borland.Vcl.tagTEXTMETRIC p1);
   
   /// <summary>
   /// Converts an enhanced metafile to old-style metafile bytes; the int is the mapping mode and
   /// the last handle the reference DC.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWinMetaFileBits", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetWinMetaFileBits([Borland.Vcl.THandle] nint Handle, uint p1, [Out] byte[] p2, int p3, [Borland.Vcl.THandle] nint p5);
   
   /// <summary>
   /// Zero for the buffer returns the size needed.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWinMetaFileBits", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetWinMetaFileBits([Borland.Vcl.THandle] nint Handle, uint p1, nint p2, int p3, [Borland.Vcl.THandle] nint p5);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWindowOrgEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetWindowOrgEx([Borland.Vcl.THandle] nint DC, out Borland.Vcl.TPoint p1);
   
   /// <summary>
   /// Meaningful only while SetGraphicsMode holds the DC in GM_ADVANCED.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWorldTransform", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetWorldTransform([Borland.Vcl.THandle] nint DC, out Borland.Vcl.tagXFORM p1);
   
   /// <summary>
   /// Interpolates colors between TRIVERTEX points for the single GRADIENT_RECT passed by ref,
   /// whose two indexes point into the array; the uints are vertex count, mesh count and mode,
   /// GRADIENT_FILL_RECT_H or _V. Channels are 16 bits, so 8-bit red 255 is 0xFF00. Bound from
   /// msimg32.
   /// </summary>
   [DllImport("msimg32.dll", CharSet=CharSet.Ansi, EntryPoint="GradientFill", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GradientFill([Borland.Vcl.THandle] nint DC, [In] Borland.Vcl._TRIVERTEX[] p1, uint p2, [In] ref Borland.Vcl._GRADIENT_RECT p3, uint p4, uint p5);
   
   /// <summary>
   /// Narrows clipping to the rectangle; SaveDC before and RestoreDC after undo it.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="IntersectClipRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int IntersectClipRect([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, int p4);
   
   /// <summary>
   /// The end pixel is not drawn, and the current position moves to it.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="LineTo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool LineTo([Borland.Vcl.THandle] nint DC, int p1, int p2);
   
   /// <summary>
   /// The mask's 1 and 0 pixels pick the foreground and background raster operations packed in the
   /// uint.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="MaskBlt", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool MaskBlt([Borland.Vcl.THandle] nint DestDC, int p1, int p2, int p3, int p4, [Borland.Vcl.THandle] nint SrcDC, int p6, int p7, [Borland.Vcl.THandle] nint Mask, int p9, int p10, uint p11);
   
   /// <summary>
   /// Sets the current position for LineTo and PolyBezierTo and writes out the previous one.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="MoveToEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool MoveToEx([Borland.Vcl.THandle] nint DC, int p1, int p2, out Borland.Vcl.TPoint p3);
   
   /// <summary>
   /// Zero for the nint skips returning the old position.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="MoveToEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool MoveToEx([Borland.Vcl.THandle] nint DC, int p1, int p2, nint p3);
   
   /// <summary>
   /// Paints with the current brush under the raster operation, such as PATCOPY, without a source.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="PatBlt", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool PatBlt([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, int p4, uint p5);
   
   /// <summary>
   /// Turns the closed path into a region the caller deletes with DeleteObject, discarding the
   /// path.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="PathToRegion", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint PathToRegion([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Like Arc, with both ends joined to the center and the wedge filled.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="Pie", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool Pie([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8);
   
   /// <summary>
   /// Replays the metafile scaled to the rectangle.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="PlayEnhMetaFile", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool PlayEnhMetaFile([Borland.Vcl.THandle] nint DC, [Borland.Vcl.THandle] nint p1, [In] ref Borland.Vcl.TRect p2);
   
   /// <summary>
   /// The count is 3n + 1, one start plus three per curve, so 4 points for one curve and 7 for two;
   /// the current position is unused.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="PolyBezier", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool PolyBezier([Borland.Vcl.THandle] nint DC, [In] Borland.Vcl.TPoint[] p1, uint p2);
   
   /// <summary>
   /// Starts at the current position, so the count is a multiple of three, and leaves the position
   /// at the last point.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="PolyBezierTo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool PolyBezierTo([Borland.Vcl.THandle] nint DC, [In] Borland.Vcl.TPoint[] p1, uint p2);
   
   /// <summary>
   /// The int array gives each polygon's point count, at least two, the last int the polygon count,
   /// so counts {3, 4} take seven points and 2.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="PolyPolygon", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool PolyPolygon([Borland.Vcl.THandle] nint DC, [In] Borland.Vcl.TPoint[] p1, [In] int[] p2, int p3);
   
   /// <summary>
   /// Same layout for open lines, neither closed nor filled.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="PolyPolyline", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool PolyPolyline([Borland.Vcl.THandle] nint DC, [In] Borland.Vcl.TPoint[] p1, [In] uint[] p2, uint p3);
   
   /// <summary>
   /// Joins the last point to the first and fills by the poly fill mode.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="Polygon", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool Polygon([Borland.Vcl.THandle] nint DC, [In] Borland.Vcl.TPoint[] p1, int p2);
   
   /// <summary>
   /// Neither uses nor changes the current position.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="Polyline", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool Polyline([Borland.Vcl.THandle] nint DC, [In] Borland.Vcl.TPoint[] p1, int p2);
   
   /// <summary>
   /// Maps the selected palette into the system palette and returns entries changed; nonzero
   /// usually calls for a repaint.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="RealizePalette", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint RealizePalette([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// True when any part of the rectangle lies within the clip region.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="RectVisible", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool RectVisible([Borland.Vcl.THandle] nint DC, [In] ref Borland.Vcl.TRect p1);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="Rectangle", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool Rectangle([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, int p4);
   
   /// <summary>
   /// A positive int names a level from SaveDC, a negative one counts back, -1 being the latest;
   /// states saved after it are dropped.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="RestoreDC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool RestoreDC([Borland.Vcl.THandle] nint DC, int p1);
   
   /// <summary>
   /// The last two ints are the width and height of the corner ellipse.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="RoundRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool RoundRect([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, int p4, int p5, int p6);
   
   /// <summary>
   /// Pushes selected objects, clipping and modes and returns the level for RestoreDC, zero on
   /// failure.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SaveDC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SaveDC([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Combines the path with the clip region by mode and discards the path.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SelectClipPath", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SelectClipPath([Borland.Vcl.THandle] nint DC, int p1);
   
   /// <summary>
   /// Uses a copy, so the caller still owns and deletes its region; zero removes clipping.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SelectClipRgn", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SelectClipRgn([Borland.Vcl.THandle] nint DC, [Borland.Vcl.THandle] nint Region);
   
   /// <summary>
   /// Returns the object replaced, which is selected back before the new one is deleted; for a
   /// region it returns the region kind. A bitmap can be in only one memory DC at a time.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SelectObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SelectObject([Borland.Vcl.THandle] nint DC, [Borland.Vcl.THandle] nint p2);
   
   /// <summary>
   /// Returns the old palette; the LongBool forces background mode, and RealizePalette must follow.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SelectPalette", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SelectPalette([Borland.Vcl.THandle] nint DC, [Borland.Vcl.THandle] nint Palette, Borland.Delphi.LongBool p2);
   
   /// <summary>
   /// Set before StartDoc; the delegate must stay referenced until the job ends.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetAbortProc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SetAbortProc([Borland.Vcl.THandle] nint DC, Borland.Vcl.TFNAbortProc p1);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetBkColor", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint SetBkColor([Borland.Vcl.THandle] nint DC, uint p1);
   
   /// <summary>
   /// OPAQUE or TRANSPARENT behind text and styled lines; returns the old mode, zero on failure.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetBkMode", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SetBkMode([Borland.Vcl.THandle] nint DC, int p1);
   
   /// <summary>
   /// Returns the previous origin; it must also be called after SetStretchBltMode selects HALFTONE.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetBrushOrgEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetBrushOrgEx([Borland.Vcl.THandle] nint DC, int p1, int p2, out Borland.Vcl.TPoint p3);
   
   /// <summary>
   /// Zero for the nint skips the old origin.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetBrushOrgEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetBrushOrgEx([Borland.Vcl.THandle] nint DC, int p1, int p2, nint p3);
   
   /// <summary>
   /// Writes color-table entries of the selected DIB section; returns the number set.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetDIBColorTable", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint SetDIBColorTable([Borland.Vcl.THandle] nint DC, uint p1, uint p2, [In] params uint[] RGBQuadStructs);
   
   /// <summary>
   /// Builds a memory metafile from the first uint bytes, such as bytes from GetEnhMetaFileBits;
   /// freed with DeleteEnhMetaFile.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetEnhMetaFileBits", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetEnhMetaFileBits(uint p0, [In] byte[] p1);
   
   /// <summary>
   /// GM_ADVANCED is required before SetWorldTransform; returns the old mode, zero on failure.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetGraphicsMode", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SetGraphicsMode([Borland.Vcl.THandle] nint hdc, int p1);
   
   /// <summary>
   /// Returns the color actually used, possibly the nearest the device supports, or -1.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetPixel", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint SetPixel([Borland.Vcl.THandle] nint DC, int p1, int p2, uint p3);
   
   /// <summary>
   /// A star drawn in one stroke is hollow in the middle under ALTERNATE and filled under WINDING.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetPolyFillMode", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SetPolyFillMode([Borland.Vcl.THandle] nint DC, int p1);
   
   /// <summary>
   /// Under R2_NOT or R2_XORPEN, drawing a line twice erases it.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetROP2", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SetROP2([Borland.Vcl.THandle] nint DC, int p1);
   
   /// <summary>
   /// After HALFTONE, SetBrushOrgEx has to be called.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetStretchBltMode", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SetStretchBltMode([Borland.Vcl.THandle] nint DC, int p1);
   
   /// <summary>
   /// TA_UPDATECP makes text use and advance the current position; returns the old flags or
   /// GDI_ERROR.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetTextAlign", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint SetTextAlign([Borland.Vcl.THandle] nint DC, uint p1);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetTextColor", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint SetTextColor([Borland.Vcl.THandle] nint DC, uint p1);
   
   /// <summary>
   /// Zero for the nint skips the previous origin.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetViewportOrgEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetViewportOrgEx([Borland.Vcl.THandle] nint DC, int p1, int p2, nint p3);
   
   /// <summary>
   /// The METAFILEPICT supplies mapping mode and size and the handle a reference DC; freed with
   /// DeleteEnhMetaFile.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetWinMetaFileBits", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetWinMetaFileBits(uint p0, [In] byte[] p1, [Borland.Vcl.THandle] nint p2, [In] ref Borland.Vcl.tagMETAFILEPICT p3);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetWindowOrgEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetWindowOrgEx([Borland.Vcl.THandle] nint DC, int p1, int p2, nint p3);
   
   /// <summary>
   /// Fails unless the DC is in GM_ADVANCED.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="SetWorldTransform", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetWorldTransform([Borland.Vcl.THandle] nint DC, [In] ref Borland.Vcl.tagXFORM p1);
   
   /// <summary>
   /// A positive result is the job id; StartPage and EndPage pairs follow, then EndDoc or AbortDoc.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="StartDoc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int StartDoc([Borland.Vcl.THandle] nint DC, [In] ref Borland.Vcl._DOCINFO p1);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="StartPage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int StartPage([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Scales by the stretch mode; negative widths or heights mirror.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="StretchBlt", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool StretchBlt([Borland.Vcl.THandle] nint DestDC, int p1, int p2, int p3, int p4, [Borland.Vcl.THandle] nint SrcDC, int p6, int p7, int p8, int p9, uint p10);
   
   /// <summary>
   /// The nint points to the BITMAPINFO; the uints pick color-table use and raster operation.
   /// Returns lines copied or GDI_ERROR.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="StretchDIBits", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int StretchDIBits([Borland.Vcl.THandle] nint DC, int p1, int p2, int p3, int p4, int p5, int p6, int p7, int p8, [In] byte[] p9, nint p10, uint p11, uint p12);
   
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="StrokePath", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool StrokePath([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Draws the first int characters with the DC's font, colors and alignment.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Auto, EntryPoint="TextOut", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool TextOut([Borland.Vcl.THandle] nint DC, int p1, int p2, string p3, int p4);
   
   /// <summary>
   /// For a brush, the next selection takes the new origin; for a palette, it is remapped on the
   /// next RealizePalette.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="UnrealizeObject", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool UnrealizeObject([Borland.Vcl.THandle] nint hGDIObj);
   
   /// <summary>
   /// Replaces the path with the outline the geometric pen would paint, for filling or clipping.
   /// </summary>
   [DllImport("gdi32.dll", CharSet=CharSet.Ansi, EntryPoint="WidenPath", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool WidenPath([Borland.Vcl.THandle] nint DC);
   
   /// <summary>
   /// Returns the previously active layout, zero on failure.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ActivateKeyboardLayout", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint ActivateKeyboardLayout([Borland.Vcl.THandle] nint hkl, uint p1);
   
   /// <summary>
   /// Grows a client rectangle in place to the window size needed for the style, menu flag and
   /// extended style.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="AdjustWindowRectEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool AdjustWindowRectEx(ref Borland.Vcl.TRect p0, uint p1, Borland.Delphi.LongBool p2, uint p3);
   
   /// <summary>
   /// The int hints how many moves follow; DeferWindowPos calls chain their returned handles, and
   /// EndDeferWindowPos applies all at once.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="BeginDeferWindowPos", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint BeginDeferWindowPos(int p0);
   
   /// <summary>
   /// Only inside WM_PAINT; validates the update area and is paired with EndPaint using the same
   /// struct.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="BeginPaint", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint BeginPaint([Borland.Vcl.THandle] nint hWnd, out Borland.Vcl.tagPAINTSTRUCT p1);
   
   /// <summary>
   /// Top-level windows are also activated.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="BringWindowToTop", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool BringWindowToTop([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// A hook procedure passes events on here and returns the result.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="CallNextHookEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CallNextHookEx([Borland.Vcl.THandle] nint hhk, int p1, [Borland.Vcl.THandle] nint wParam, [Borland.Vcl.THandle] nint lParam);
   
   /// <summary>
   /// Calling through the system converts messages between ANSI and wide procedures.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="CallWindowProc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CallWindowProc(Borland.Vcl.TFNWndProc p0, [Borland.Vcl.THandle] nint hWnd, uint p2, [Borland.Vcl.THandle] nint wParam, [Borland.Vcl.THandle] nint lParam);
   
   /// <summary>
   /// Takes the previous procedure as returned by GetWindowLong or SetWindowLong when subclassing.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="CallWindowProc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CallWindowProc(nint p0, [Borland.Vcl.THandle] nint hWnd, uint p2, [Borland.Vcl.THandle] nint wParam, [Borland.Vcl.THandle] nint lParam);
   
   /// <summary>
   /// Steps one character in an ANSI string, two bytes for a lead byte; at the terminator it
   /// returns the same address.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="CharNextA", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal nint CharNextA(nint p0);
   
   /// <summary>
   /// By command id or position per flags; returns the previous state, or 0xFFFFFFFF when the item
   /// does not exist.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="CheckMenuItem", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint CheckMenuItem([Borland.Vcl.THandle] nint hMenu, uint p1, uint p2);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ClientToScreen", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ClientToScreen([Borland.Vcl.THandle] nint hWnd, ref Borland.Vcl.TPoint p1);
   
   /// <summary>
   /// Handles from GetClipboardData are not used after this.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="CloseClipboard", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool CloseClipboard();
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="CopyIcon", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CopyIcon([Borland.Vcl.THandle] nint hIcon);
   
   /// <summary>
   /// The int counts the ACCEL entries used.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="CreateAcceleratorTable", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateAcceleratorTable([In] Borland.Vcl.tagACCEL[] p0, int p1);
   
   /// <summary>
   /// An empty menu bar for SetMenu; one not attached to a window is freed with DestroyMenu.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="CreateMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateMenu();
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="CreatePopupMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreatePopupMenu();
   
   /// <summary>
   /// This overload passes a CLIENTCREATESTRUCT as creation data, which the system MDICLIENT class
   /// reads for its window menu and first child id; zero means failure.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="CreateWindowEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateWindowEx(uint p0, string p1, string p2, uint p3, int p4, int p5, int p6, int p7, [Borland.Vcl.THandle] nint hWndParent, [Borland.Vcl.THandle] nint hMenu, [Borland.Vcl.THandle] nint hInstance, [In] ref Borland.Vcl.tagCLIENTCREATESTRUCT p11);
   
   /// <summary>
   /// The nint creation data reaches the new window in WM_CREATE.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="CreateWindowEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint CreateWindowEx(uint p0, string p1, string p2, uint p3, int p4, int p5, int p6, int p7, [Borland.Vcl.THandle] nint hWndParent, [Borland.Vcl.THandle] nint hMenu, [Borland.Vcl.THandle] nint hInstance, nint p11);
   
   /// <summary>
   /// An MDI frame passes unhandled messages here, with the client handle, not to DefWindowProc.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="DefFrameProc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint DefFrameProc([Borland.Vcl.THandle] nint hWnd, [Borland.Vcl.THandle] nint hWndMDIClient, uint p2, [Borland.Vcl.THandle] nint wParam, [Borland.Vcl.THandle] nint lParam);
   
   /// <summary>
   /// MDI children pass unhandled messages here instead of to DefWindowProc.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="DefMDIChildProc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint DefMDIChildProc([Borland.Vcl.THandle] nint hWnd, uint p1, [Borland.Vcl.THandle] nint wParam, [Borland.Vcl.THandle] nint lParam);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="DefWindowProc", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint DefWindowProc([Borland.Vcl.THandle] nint hWnd, uint p1, [Borland.Vcl.THandle] nint wParam, [Borland.Vcl.THandle] nint lParam);
   
   /// <summary>
   /// The returned handle may differ from the one passed and is used for the next call; zero means
   /// failure.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DeferWindowPos", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint DeferWindowPos([Borland.Vcl.THandle] nint hWinPosInfo, [Borland.Vcl.THandle] nint hWnd, [Borland.Vcl.THandle] nint hWndInsertAfter, int p3, int p4, int p5, int p6, uint p7);
   
   /// <summary>
   /// Also destroys a submenu the item opens, unlike RemoveMenu.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DeleteMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DeleteMenu([Borland.Vcl.THandle] nint hMenu, uint p1, uint p2);
   
   /// <summary>
   /// For cursors created at run time; shared cursors from LoadCursor are not destroyed.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DestroyCursor", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DestroyCursor([Borland.Vcl.THandle] nint hCursor);
   
   /// <summary>
   /// Frees a menu and its submenus; menus attached to a window go with the window.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DestroyMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DestroyMenu([Borland.Vcl.THandle] nint hMenu);
   
   /// <summary>
   /// Only the creating thread may destroy a window; children go with it.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DestroyWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DestroyWindow([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// Sends a message from PeekMessage to its procedure, after TranslateMessage.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="DispatchMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int DispatchMessage([In] ref Borland.Vcl.tagMSG p0);
   
   /// <summary>
   /// The uints pick edge style and sides; with BF_ADJUST the rectangle shrinks in place to the
   /// inner area.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DrawEdge", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DrawEdge([Borland.Vcl.THandle] nint hdc, ref Borland.Vcl.TRect p1, uint p2, uint p3);
   
   /// <summary>
   /// Drawn with XOR, so drawing again at the same spot removes it.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DrawFocusRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DrawFocusRect([Borland.Vcl.THandle] nint hDC, [In] ref Borland.Vcl.TRect p1);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DrawFrameControl", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DrawFrameControl([Borland.Vcl.THandle] nint DC, [In] ref Borland.Vcl.TRect p1, uint p2, uint p3);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DrawIcon", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DrawIcon([Borland.Vcl.THandle] nint hDC, int p1, int p2, [Borland.Vcl.THandle] nint hIcon);
   
   /// <summary>
   /// Zero sizes mean default; the first uint picks an animated-cursor frame, the brush enables
   /// flicker-free off-screen drawing, and the last uint chooses mask, image or both.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DrawIconEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DrawIconEx([Borland.Vcl.THandle] nint hdc, int p1, int p2, [Borland.Vcl.THandle] nint hIcon, int p4, int p5, uint p6, [Borland.Vcl.THandle] nint hbrFlickerFreeDraw, uint p8);
   
   /// <summary>
   /// Repaints the menu bar after a top-level menu changes.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="DrawMenuBar", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool DrawMenuBar([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// A count of -1 means the whole string; with DT_CALCRECT nothing is drawn and the needed size
   /// is written into the rectangle. Returns the text height.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="DrawText", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int DrawText([Borland.Vcl.THandle] nint hDC, string p1, int p2, ref Borland.Vcl.TRect p3, uint p4);
   
   /// <summary>
   /// The nint points to tab and margin settings, zero for none.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="DrawTextEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int DrawTextEx([Borland.Vcl.THandle] nint DC, string p1, int p2, ref Borland.Vcl.TRect p3, uint p4, nint p5);
   
   /// <summary>
   /// With DT_MODIFYSTRING and an ellipsis flag the shortened text is written back, so the builder
   /// needs room for four extra characters.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="DrawTextEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int DrawTextEx([Borland.Vcl.THandle] nint DC, System.Text.StringBuilder p1, int p2, ref Borland.Vcl.TRect p3, uint p4, [In] nint p5);
   
   /// <summary>
   /// Clears the clipboard and makes the opening window its owner; required before
   /// SetClipboardData.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="EmptyClipboard", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EmptyClipboard();
   
   /// <summary>
   /// The Win32 result is the previous state, or -1 when the item does not exist.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="EnableMenuItem", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EnableMenuItem([Borland.Vcl.THandle] nint hMenu, uint p1, uint p2);
   
   /// <summary>
   /// The result says whether the window was disabled before, not whether the call worked.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="EnableWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EnableWindow([Borland.Vcl.THandle] nint hWnd, Borland.Delphi.LongBool p1);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="EndDeferWindowPos", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EndDeferWindowPos([Borland.Vcl.THandle] nint hWinPosInfo);
   
   /// <summary>
   /// Uses the struct from BeginPaint and shows the caret hidden there.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="EndPaint", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EndPaint([Borland.Vcl.THandle] nint hWnd, [In] ref Borland.Vcl.tagPAINTSTRUCT p1);
   
   /// <summary>
   /// Visits children and their descendants, passing the nint; a false return stops, and the
   /// delegate only lives for the call.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="EnumChildWindows", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EnumChildWindows([Borland.Vcl.THandle] nint hWndParent, Borland.Vcl.TFNWndEnumProc p1, [Borland.Vcl.THandle] nint lParam);
   
   /// <summary>
   /// Visits top-level windows of the thread id.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="EnumThreadWindows", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EnumThreadWindows(uint p0, Borland.Vcl.TFNWndEnumProc p1, [Borland.Vcl.THandle] nint lParam);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="EnumWindows", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool EnumWindows(Borland.Vcl.TFNWndEnumProc p0, [Borland.Vcl.THandle] nint lParam);
   
   /// <summary>
   /// Right and bottom are excluded; a system color index plus one may stand for the brush, e.g.
   /// COLOR_WINDOW + 1.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="FillRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int FillRect([Borland.Vcl.THandle] nint hDC, [In] ref Borland.Vcl.TRect p1, [Borland.Vcl.THandle] nint hbr);
   
   /// <summary>
   /// Null for either string matches anything; child windows are not searched.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="FindWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint FindWindow(string p0, string p1);
   
   /// <summary>
   /// Searches children after the given child, so passing the last result continues; a zero nint
   /// title matches any.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="FindWindowEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint FindWindowEx([Borland.Vcl.THandle] nint Parent, [Borland.Vcl.THandle] nint Child, string p2, nint p3);
   
   /// <summary>
   /// Draws a one-unit border with a brush instead of a pen.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="FrameRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int FrameRect([Borland.Vcl.THandle] nint hDC, [In] ref Borland.Vcl.TRect p1, [Borland.Vcl.THandle] nint hbr);
   
   /// <summary>
   /// Only windows on the calling thread's message queue count.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetActiveWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetActiveWindow();
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetCapture", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetCapture();
   
   /// <summary>
   /// Zero for the module reads a system class.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="GetClassInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetClassInfo([Borland.Vcl.THandle] nint hInstance, string p1, out Borland.Vcl.TWndClassInfo p2);
   
   /// <summary>
   /// Reads a class value by GCL_ offset, such as icon or cursor.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="GetClassLong", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetClassLong([Borland.Vcl.THandle] nint hWnd, int p1);
   
   /// <summary>
   /// Left and top are zero, so right and bottom are width and height.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetClientRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetClientRect([Borland.Vcl.THandle] nint hWnd, out Borland.Vcl.TRect p1);
   
   /// <summary>
   /// The clipboard keeps ownership, so the handle is read, not freed, and only until
   /// CloseClipboard.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetClipboardData", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetClipboardData(uint p0);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetCursor", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetCursor();
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetCursorPos", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetCursorPos(out Borland.Vcl.TPoint p0);
   
   /// <summary>
   /// Zero gives the screen; every DC from here goes back through ReleaseDC, not DeleteDC.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetDC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetDC([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// Flags such as DCX_WINDOW or DCX_CACHE; the system takes ownership of a clip region passed
   /// with DCX_INTERSECTRGN or DCX_EXCLUDERGN.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetDCEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetDCEx([Borland.Vcl.THandle] nint hWnd, [Borland.Vcl.THandle] nint hrgnClip, uint p2);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetDesktopWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetDesktopWindow();
   
   /// <summary>
   /// Zero when the dialog has no control with that id.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetDlgItem", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetDlgItem([Borland.Vcl.THandle] nint hDlg, int p1);
   
   /// <summary>
   /// Zero when the focus window belongs to another thread's queue.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetFocus", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetFocus();
   
   /// <summary>
   /// May belong to another process; can be zero while activation changes.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetForegroundWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetForegroundWindow();
   
   /// <summary>
   /// The int is a key message's lParam, scan code in bits 16 to 23 and extended flag in bit 24.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="GetKeyNameText", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetKeyNameText(int p0, System.Text.StringBuilder p1, int p2);
   
   /// <summary>
   /// High bit, making the short negative, means down; low bit means toggled, so Caps Lock on and
   /// released reads 1. State is as of the current message.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetKeyState", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal short GetKeyState(int p0);
   
   /// <summary>
   /// Thread id zero means the calling thread.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetKeyboardLayout", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetKeyboardLayout(uint p0);
   
   /// <summary>
   /// A count of zero returns how many layouts there are.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetKeyboardLayoutList", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetKeyboardLayoutList(int p0, [Out] params nint[] List);
   
   /// <summary>
   /// The array must hold 256 bytes, one per virtual key, with the same bits as GetKeyState.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetKeyboardState", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetKeyboardState([Out] byte[] p0);
   
   /// <summary>
   /// Returns the owned popup last active, or the window itself.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetLastActivePopup", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetLastActivePopup([Borland.Vcl.THandle] nint hWnd);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetMenu([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// Returns -1 on failure.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetMenuItemCount", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetMenuItemCount([Borland.Vcl.THandle] nint hMenu);
   
   /// <summary>
   /// 0xFFFFFFFF when the item opens a submenu or the position is invalid.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetMenuItemID", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetMenuItemID([Borland.Vcl.THandle] nint hMenu, int p1);
   
   /// <summary>
   /// A true LongBool selects by position; the struct's size and mask must be set, and for text the
   /// buffer and its length too.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="GetMenuItemInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetMenuItemInfo([Borland.Vcl.THandle] nint p0, uint p1, Borland.Delphi.LongBool p2, ref Borland.Vcl.tagMENUITEMINFO p3);
   
   /// <summary>
   /// 0xFFFFFFFF when not found; for a submenu the high byte holds its item count.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetMenuState", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetMenuState([Borland.Vcl.THandle] nint hMenu, uint p1, uint p2);
   
   /// <summary>
   /// The int is the capacity in characters; returns the length, zero without text.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="GetMenuString", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetMenuString([Borland.Vcl.THandle] nint hMenu, uint p1, System.Text.StringBuilder p2, int p3, uint p4);
   
   /// <summary>
   /// x in the low word, y in the high, both signed: 0xFFF60064 is x 100 and y -10, so words are
   /// read as shorts for monitors left of or above the primary.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetMessagePos", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetMessagePos();
   
   /// <summary>
   /// Binds the same GetWindow export with the same parameters as the GetWindow declaration below.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetWindow2([Borland.Vcl.THandle] nint hWnd, uint p1);
   
   /// <summary>
   /// Returns a popup's owner as well as a child's parent, so the result alone does not show which.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetParent", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetParent([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// The size field and the mask choosing fields must be set before the call, hence ref.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetScrollInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetScrollInfo([Borland.Vcl.THandle] nint hWnd, int p1, ref Borland.Vcl.tagSCROLLINFO p2);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetScrollPos", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetScrollPos([Borland.Vcl.THandle] nint hWnd, int p1);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetScrollRange", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetScrollRange([Borland.Vcl.THandle] nint hWnd, int p1, out int p2, out int p3);
   
   /// <summary>
   /// Zero when the item at the position opens no menu.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetSubMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetSubMenu([Borland.Vcl.THandle] nint hMenu, int p1);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetSysColor", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetSysColor(int p0);
   
   /// <summary>
   /// The brush belongs to the system and is never deleted.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetSysColorBrush", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetSysColorBrush(int p0);
   
   /// <summary>
   /// False returns a copy to modify; true resets to the default and returns zero.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetSystemMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetSystemMenu([Borland.Vcl.THandle] nint hWnd, Borland.Delphi.LongBool p1);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetSystemMetrics", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetSystemMetrics(int p0);
   
   /// <summary>
   /// Zero gives the top of the top-level z-order.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetTopWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetTopWindow([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// Loops over GW_HWNDNEXT can meet destroyed windows or never end; EnumChildWindows avoids that.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetWindow([Borland.Vcl.THandle] nint hWnd, uint p1);
   
   /// <summary>
   /// Covers title bar and borders, origin at the window's top-left; released with ReleaseDC.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWindowDC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetWindowDC([Borland.Vcl.THandle] nint hWnd);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="GetWindowLong", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint GetWindowLong([Borland.Vcl.THandle] nint hWnd, int p1);
   
   /// <summary>
   /// The normal rectangle is in workspace coordinates, pairing with SetWindowPlacement for save
   /// and restore.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWindowPlacement", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetWindowPlacement([Borland.Vcl.THandle] nint hWnd, out Borland.Vcl.tagWINDOWPLACEMENT p1);
   
   /// <summary>
   /// Screen coordinates, borders included.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWindowRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool GetWindowRect([Borland.Vcl.THandle] nint hWnd, out Borland.Vcl.TRect p1);
   
   /// <summary>
   /// The int is the capacity including the terminator; a control of another process does not yield
   /// its text.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="GetWindowText", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int GetWindowText([Borland.Vcl.THandle] nint hWnd, System.Text.StringBuilder p1, int p2);
   
   /// <summary>
   /// Returns the creating thread's id; zero for the nint skips the process id.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWindowThreadProcessId", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetWindowThreadProcessId([Borland.Vcl.THandle] nint hWnd, nint p1);
   
   /// <summary>
   /// The out uint gets the process id, comparable with GetCurrentProcessId.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="GetWindowThreadProcessId", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint GetWindowThreadProcessId([Borland.Vcl.THandle] nint hWnd, out uint p1);
   
   /// <summary>
   /// The first int is added to each side horizontally, the second vertically: (0, 0, 10, 10)
   /// inflated by 2 and 1 becomes (-2, -1, 12, 11); negatives shrink.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="InflateRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool InflateRect(ref Borland.Vcl.TRect p0, int p1, int p2);
   
   /// <summary>
   /// Inserts before the item chosen by id or position per flags; with MF_POPUP the handle slot
   /// carries the submenu.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="InsertMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool InsertMenu([Borland.Vcl.THandle] nint hMenu, uint p1, uint p2, [Borland.Vcl.THandle] nint uIDNewItem, string p4);
   
   /// <summary>
   /// A true LongBool means position; size and mask must be set.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="InsertMenuItem", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool InsertMenuItem([Borland.Vcl.THandle] nint p0, uint p1, Borland.Delphi.LongBool p2, [In] ref Borland.Vcl.tagMENUITEMINFO p3);
   
   /// <summary>
   /// Without overlap the result is an empty rectangle and the return is false.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="IntersectRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IntersectRect(out Borland.Vcl.TRect p0, [In] ref Borland.Vcl.TRect p1, [In] ref Borland.Vcl.TRect p2);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="IntersectRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IntersectRect(out Borland.Vcl.TRect p0, [In] ref Borland.Vcl.TRect p1, nint p2);
   
   /// <summary>
   /// Adds to the update region so WM_PAINT follows; the LongBool asks for erasing.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="InvalidateRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool InvalidateRect([Borland.Vcl.THandle] nint hWnd, [In] ref Borland.Vcl.TRect p1, Borland.Delphi.LongBool p2);
   
   /// <summary>
   /// Zero invalidates the whole client area.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="InvalidateRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool InvalidateRect([Borland.Vcl.THandle] nint hWnd, nint p1, Borland.Delphi.LongBool p2);
   
   /// <summary>
   /// True for children and deeper descendants.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="IsChild", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IsChild([Borland.Vcl.THandle] nint hWndParent, [Borland.Vcl.THandle] nint hWnd);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="IsClipboardFormatAvailable", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IsClipboardFormatAvailable(uint p0);
   
   /// <summary>
   /// A true result means handled, so TranslateMessage and DispatchMessage are skipped.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="IsDialogMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IsDialogMessage([Borland.Vcl.THandle] nint hDlg, [In] ref Borland.Vcl.tagMSG p1);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="IsIconic", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IsIconic([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// True only says the handle names a window now; handles are reused after destruction.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="IsWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IsWindow([Borland.Vcl.THandle] nint hWnd);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="IsWindowEnabled", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IsWindowEnabled([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// True only when the window and all ancestors have the visible style, even if covered.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="IsWindowVisible", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IsWindowVisible([Borland.Vcl.THandle] nint hWnd);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="IsZoomed", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool IsZoomed([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// Uses the window and id from SetTimer, or the returned id without a window; WM_TIMER messages
   /// already queued still arrive.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="KillTimer", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool KillTimer([Borland.Vcl.THandle] nint hWnd, [Borland.Vcl.THandle] nint uIDEvent);
   
   /// <summary>
   /// Zero module with an OBM_ id loads a system bitmap; freed with DeleteObject.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="LoadBitmap", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint LoadBitmap([Borland.Vcl.THandle] nint hInstance, int p1);
   
   /// <summary>
   /// Zero module with an IDC_ id such as IDC_ARROW gives a shared cursor that is not destroyed.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="LoadCursor", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint LoadCursor([Borland.Vcl.THandle] nint hInstance, int p1);
   
   /// <summary>
   /// Loads at the large icon size; icons from here are shared and not destroyed.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="LoadIcon", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint LoadIcon([Borland.Vcl.THandle] nint hInstance, string p1);
   
   /// <summary>
   /// Zero module with an IDI_ id gives a system icon.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="LoadIcon", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint LoadIcon([Borland.Vcl.THandle] nint hInstance, int p1);
   
   /// <summary>
   /// Zero sizes mean default; with LR_LOADFROMFILE the string is a file path and the module is
   /// zero.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="LoadImage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint LoadImage([Borland.Vcl.THandle] nint hInst, string p1, uint p2, int p3, int p4, uint p5);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="LoadImage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint LoadImage([Borland.Vcl.THandle] nint hInst, int p1, uint p2, int p3, int p4, uint p5);
   
   /// <summary>
   /// The string is an eight-digit hex layout id; zero on failure.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="LoadKeyboardLayout", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint LoadKeyboardLayout(string p0, uint p1);
   
   /// <summary>
   /// The second uint picks the direction among virtual keys, scan codes and characters.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="MapVirtualKey", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint MapVirtualKey(uint p0, uint p1);
   
   /// <summary>
   /// Zero stands for the screen; a TRect holds two points, so the count is 2. The result packs
   /// horizontal shift in the low word and vertical in the high.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="MapWindowPoints", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int MapWindowPoints([Borland.Vcl.THandle] nint hWndFrom, [Borland.Vcl.THandle] nint hWndTo, ref Borland.Vcl.TRect p2, uint p3);
   
   /// <summary>
   /// One point, with a count of 1.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="MapWindowPoints", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int MapWindowPoints([Borland.Vcl.THandle] nint hWndFrom, [Borland.Vcl.THandle] nint hWndTo, ref Borland.Vcl.TPoint p2, uint p3);
   
   /// <summary>
   /// 0xFFFFFFFF gives a simple beep.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="MessageBeep", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool MessageBeep(uint p0);
   
   /// <summary>
   /// Returns the button pressed, such as IDOK, or zero on failure.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="MessageBox", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int MessageBox([Borland.Vcl.THandle] nint hWnd, string p1, string p2, uint p3);
   
   /// <summary>
   /// Waits on up to 63 handles or input; the uints after the array are timeout, wake mask and
   /// flags. With n handles, input returns WAIT_OBJECT_0 + n, so 2 with two handles;
   /// MWMO_INPUTAVAILABLE also counts input already queued.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="MsgWaitForMultipleObjectsEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint MsgWaitForMultipleObjectsEx(uint p0, [In] nint[] p1, uint p2, uint p3, uint p4);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="OffsetRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool OffsetRect(ref Borland.Vcl.TRect p0, int p1, int p2);
   
   /// <summary>
   /// Fails while another window holds the clipboard; CloseClipboard must follow.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="OpenClipboard", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool OpenClipboard([Borland.Vcl.THandle] nint hWndNewOwner);
   
   /// <summary>
   /// Returns at once; zero range bounds mean all messages, and the last uint chooses PM_REMOVE or
   /// PM_NOREMOVE. False means nothing found.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="PeekMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool PeekMessage(out Borland.Vcl.tagMSG p0, [Borland.Vcl.THandle] nint hWnd, uint p2, uint p3, uint p4);
   
   /// <summary>
   /// Queues and returns; pointers in the parameters must stay valid until handled.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="PostMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool PostMessage([Borland.Vcl.THandle] nint hWnd, uint p1, [Borland.Vcl.THandle] nint wParam, [Borland.Vcl.THandle] nint lParam);
   
   /// <summary>
   /// Posts WM_QUIT with the exit code, ending the message loop.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="PostQuitMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal void PostQuitMessage(int p0);
   
   /// <summary>
   /// Zero for both the rectangle nint and region means the whole window; flags pick erase and
   /// immediate repaint.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="RedrawWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool RedrawWindow([Borland.Vcl.THandle] nint hWnd, nint p1, [Borland.Vcl.THandle] nint hrgnUpdate, uint p3);
   
   /// <summary>
   /// Returns the class atom, zero on failure such as a name already registered.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="RegisterClass", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal ushort RegisterClass([In] ref Borland.Vcl.tagWNDCLASS p0);
   
   /// <summary>
   /// The same string returns the same id in every process, in 0xC000 to 0xFFFF.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="RegisterWindowMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal uint RegisterWindowMessage(string p0);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ReleaseCapture", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ReleaseCapture();
   
   /// <summary>
   /// Returns 1 when released.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ReleaseDC", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int ReleaseDC([Borland.Vcl.THandle] nint hWnd, [Borland.Vcl.THandle] nint hDC);
   
   /// <summary>
   /// Leaves the submenu alive for reuse or destruction by the caller.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="RemoveMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool RemoveMenu([Borland.Vcl.THandle] nint hMenu, uint p1, uint p2);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ScreenToClient", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ScreenToClient([Borland.Vcl.THandle] nint hWnd, ref Borland.Vcl.TPoint p1);
   
   /// <summary>
   /// Zero nints scroll the whole client area; the uncovered strip is invalidated.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ScrollWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ScrollWindow([Borland.Vcl.THandle] nint hWnd, int p1, int p2, nint p3, nint p4);
   
   /// <summary>
   /// Reports the uncovered area in the out rectangle and the region; flags decide invalidation and
   /// moving children.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ScrollWindowEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ScrollWindowEx([Borland.Vcl.THandle] nint hWnd, int p1, int p2, [In] ref Borland.Vcl.TRect p3, [In] ref Borland.Vcl.TRect p4, [Borland.Vcl.THandle] nint hrgnUpdate, out Borland.Vcl.TRect p6, uint p7);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SendDlgItemMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SendDlgItemMessage([Borland.Vcl.THandle] nint hDlg, int p1, uint p2, [Borland.Vcl.THandle] nint wParam, [Borland.Vcl.THandle] nint lParam);
   
   /// <summary>
   /// Waits for the procedure; another thread's window runs it when that thread checks its queue,
   /// so a stalled target blocks the caller.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SendMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SendMessage([Borland.Vcl.THandle] nint hWnd, uint p1, [Borland.Vcl.THandle] nint wParam, [Borland.Vcl.THandle] nint lParam);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetActiveWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetActiveWindow([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// Mouse input goes to the window even outside it until ReleaseCapture; returns the previous
   /// capture window.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetCapture", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetCapture([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// Affects every window of the class; returns the previous value.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SetClassLong", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetClassLong([Borland.Vcl.THandle] nint hWnd, int p1, [Borland.Vcl.THandle] nint dwNewLong);
   
   /// <summary>
   /// Follows EmptyClipboard; on success the system owns the handle, which is neither freed nor
   /// left locked. A zero handle announces delayed rendering.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetClipboardData", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetClipboardData(uint p0, [Borland.Vcl.THandle] nint hMem);
   
   /// <summary>
   /// Returns the previous cursor; zero hides it.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetCursor", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetCursor([Borland.Vcl.THandle] nint hCursor);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetCursorPos", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetCursorPos(int p0, int p1);
   
   /// <summary>
   /// Only for windows on the calling thread's queue; returns the previous focus window.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetFocus", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetFocus([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// The system restricts which processes may take the foreground and may flash the taskbar button
   /// instead.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetForegroundWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetForegroundWindow([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// Zero removes the bar; the old menu is not destroyed, and the window is redrawn.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetMenu([Borland.Vcl.THandle] nint hWnd, [Borland.Vcl.THandle] nint hMenu);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SetMenuItemInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetMenuItemInfo([Borland.Vcl.THandle] nint p0, uint p1, Borland.Delphi.LongBool p2, [In] ref Borland.Vcl.tagMENUITEMINFO p3);
   
   /// <summary>
   /// Zero makes the desktop the parent; returns the old parent.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetParent", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetParent([Borland.Vcl.THandle] nint hWndChild, [Borland.Vcl.THandle] nint hWndNewParent);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetRect(out Borland.Vcl.TRect p0, int p1, int p2, int p3, int p4);
   
   /// <summary>
   /// The position is limited to max minus page plus one, so range 0 to 99 with page 10 allows up
   /// to 90.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetScrollInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SetScrollInfo([Borland.Vcl.THandle] nint hWnd, int p1, [In] ref Borland.Vcl.tagSCROLLINFO p2, Borland.Delphi.LongBool p3);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetScrollPos", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal int SetScrollPos([Borland.Vcl.THandle] nint hWnd, int p1, int p2, Borland.Delphi.LongBool p3);
   
   /// <summary>
   /// Equal minimum and maximum hide the bar.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetScrollRange", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetScrollRange([Borland.Vcl.THandle] nint hWnd, int p1, int p2, int p3, Borland.Delphi.LongBool p4);
   
   /// <summary>
   /// With a zero window the system picks and returns the id; the delegate must stay referenced
   /// until KillTimer.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetTimer", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetTimer([Borland.Vcl.THandle] nint hWnd, [Borland.Vcl.THandle] nint nIDEvent, uint p2, Borland.Vcl.TFNTimerProc p3);
   
   /// <summary>
   /// Zero is both a possible old value and the failure result, so SetLastError(0) before and a
   /// nonzero last error after mark failure.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SetWindowLong", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetWindowLong([Borland.Vcl.THandle] nint hWnd, int p1, [Borland.Vcl.THandle] nint dwNewLong);
   
   /// <summary>
   /// Installs a window procedure; the return is the old one for CallWindowProc, and the delegate
   /// stays referenced while in use.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SetWindowLong", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal nint SetWindowLong([Borland.Vcl.THandle] nint hWnd, int p1, Borland.Vcl.TFNWndProc p2);
   
   /// <summary>
   /// The struct's length field must be set.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetWindowPlacement", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetWindowPlacement([Borland.Vcl.THandle] nint hWnd, [In] ref Borland.Vcl.tagWINDOWPLACEMENT p1);
   
   /// <summary>
   /// SWP_ flags such as SWP_NOMOVE, SWP_NOSIZE and SWP_NOZORDER make the matching arguments
   /// ignored.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="SetWindowPos", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetWindowPos([Borland.Vcl.THandle] nint hWnd, [Borland.Vcl.THandle] nint hWndInsertAfter, int p2, int p3, int p4, int p5, uint p6);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SetWindowText", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SetWindowText([Borland.Vcl.THandle] nint hWnd, string p1);
   
   /// <summary>
   /// A thread id with zero module hooks that thread only; the delegate stays referenced until
   /// UnhookWindowsHookEx. Zero on failure.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SetWindowsHookEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint SetWindowsHookEx(int p0, Borland.Vcl.TFNHookProc p1, [Borland.Vcl.THandle] nint hmod, uint p3);
   
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ShowOwnedPopups", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ShowOwnedPopups([Borland.Vcl.THandle] nint hWnd, Borland.Delphi.LongBool p1);
   
   /// <summary>
   /// Returns whether the window was visible before, not whether the call worked.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ShowWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ShowWindow([Borland.Vcl.THandle] nint hWnd, int p1);
   
   /// <summary>
   /// The second uint and the pointer mean what the SPI_ action says; the last uint saves to the
   /// profile and broadcasts.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SystemParametersInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SystemParametersInfo(uint p0, uint p1, nint p2, uint p3);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SystemParametersInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SystemParametersInfo(uint p0, uint p1, ref Borland.Vcl.TRect p2, uint p3);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SystemParametersInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SystemParametersInfo(uint p0, uint p1, ref Borland.Vcl.tagLOGFONT p2, uint p3);
   
   /// <summary>
   /// The size field is set and also passed as the second uint.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SystemParametersInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SystemParametersInfo(uint p0, uint p1, ref Borland.Vcl.tagANIMATIONINFO p2, uint p3);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SystemParametersInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SystemParametersInfo(uint p0, uint p1, ref int p2, uint p3);
   
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SystemParametersInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SystemParametersInfo(uint p0, uint p1, ref Borland.Delphi.LongBool p2, uint p3);
   
   /// <summary>
   /// The size field is set and also passed as the second uint.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="SystemParametersInfo", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool SystemParametersInfo(uint p0, uint p1, ref Borland.Vcl.tagNONCLIENTMETRICS p2, uint p3);
   
   /// <summary>
   /// Size field must be set; each request fires once, so it is renewed after every WM_MOUSELEAVE.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="TrackMouseEvent", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool TrackMouseEvent(ref Borland.Vcl.tagTRACKMOUSEEVENT p0);
   
   /// <summary>
   /// Runs its own loop until choice or dismissal; with TPM_RETURNCMD the result is the command id.
   /// The int before the window and the last nint are reserved and zero.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="TrackPopupMenu", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool TrackPopupMenu([Borland.Vcl.THandle] nint hMenu, uint p1, int p2, int p3, int p4, [Borland.Vcl.THandle] nint hWnd, nint p6);
   
   /// <summary>
   /// True means handled, skipping TranslateMessage and DispatchMessage.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="TranslateMDISysAccel", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool TranslateMDISysAccel([Borland.Vcl.THandle] nint hWndClient, [In] ref Borland.Vcl.tagMSG p1);
   
   /// <summary>
   /// Makes character messages from key messages before DispatchMessage.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="TranslateMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool TranslateMessage([In] ref Borland.Vcl.tagMSG p0);
   
   /// <summary>
   /// After this the hook delegate may be released.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="UnhookWindowsHookEx", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool UnhookWindowsHookEx([Borland.Vcl.THandle] nint hhk);
   
   /// <summary>
   /// Windows of the class must be destroyed first or the call fails.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Auto, EntryPoint="UnregisterClass", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool UnregisterClass(string p0, [Borland.Vcl.THandle] nint hInstance);
   
   /// <summary>
   /// Sends WM_PAINT directly when the update region is not empty, bypassing the queue.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="UpdateWindow", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool UpdateWindow([Borland.Vcl.THandle] nint hWnd);
   
   /// <summary>
   /// Zero validates the whole client area.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="ValidateRect", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool ValidateRect([Borland.Vcl.THandle] nint hWnd, nint p1);
   
   /// <summary>
   /// Messages already in the queue and already seen do not wake it.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="WaitMessage", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   static extern internal Borland.Delphi.LongBool WaitMessage();
   
   /// <summary>
   /// The point goes by value; hidden and disabled windows are skipped.
   /// </summary>
   [DllImport("user32.dll", CharSet=CharSet.Ansi, EntryPoint="WindowFromPoint", SetLastError=true)]
   [SuppressUnmanagedCodeSecurity]
   [return: Borland.Vcl.THandle]
   static extern internal nint WindowFromPoint(Borland.Vcl.TPoint p0);
   }
}
