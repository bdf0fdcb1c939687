using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Security.Permissions;
using System.Text;
using Borland.Delphi;
using Borland.Vcl;
using ComInterop;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Helpers for COM class identifiers, object creation, OLE error raising and registry keys used
	/// in component registration.
	/// </summary>
	public sealed class ComObj
	{
		/// <summary>
		/// Every unit this class calls into is initialized before InitializeComObj. ComConst is
		/// among them because the error paths load its strings.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		static ComObj()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(ComInterop.OleNativeMethods).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComConst).TypeHandle);
			InitializeComObj();
		}

		/// <summary>
		/// Drops trailing characters that are control characters, spaces or '.', and maps null to
		/// an empty string. Examples: "abc. " becomes "abc", and "..." becomes "".
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static string NormalizeFixedString([In] string value)
		{
			var num = value == null ? 0 : value.Length;
			while (num > 0)
			{
				var c = value[num - 1];
				if (c > ' ' && c != '.')
				{
					break;
				}
				num--;
			}
			var text = (value != null) ? value : string.Empty;
			if (num > text.Length)
			{
				return text.PadRight(num);
			}
			return text.Substring(0, num);
		}

		/// <summary>
		/// Never returns. It always throws with an empty message and the code passed through
		/// unchanged.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void OleError([HRESULT] int ErrorCode)
		{
			throw new EOleSysError("", ErrorCode, 0);
		}

		/// <summary>
		/// A failure code has the high bit set, so any negative value throws. Zero and positive
		/// codes pass.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void OleCheck([HRESULT] int Result)
		{
			if ((Result & int.MinValue) != 0)
			{
				OleError(Result);
			}
		}

		/// <summary>
		/// The COM-allocated copy of ProgID is freed before OleCheck, so a failed lookup does not
		/// leak it.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static Guid ProgIDToClassID([In] string ProgID)
		{
			var refIID = Guid.Empty;
			var intPtr = Marshal.StringToCoTaskMemUni(ProgID);
			int Result = ComInterop.OleNativeMethods.CLSIDFromProgID(intPtr, out refIID);
			Marshal.FreeCoTaskMem(intPtr);
			OleCheck(Result);
			return refIID;
		}

		/// <summary>
		/// OleCheck runs before the pointer is read, so on failure nothing has been allocated and
		/// there is nothing to free. On success the COM buffer is freed after it has been copied to
		/// a managed string.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static string ClassIDToProgID([In] Guid ClassID)
		{
			IntPtr intPtr;
			int Result = ComInterop.OleNativeMethods.ProgIDFromCLSID(ClassID, out intPtr);
			OleCheck(Result);
			var result = Marshal.PtrToStringUni(intPtr);
			Marshal.FreeCoTaskMem(intPtr);
			return result;
		}

		/// <summary>
		/// Creates the key or opens it if it exists, then writes one value. The handle is closed
		/// whether or not the write succeeds.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[RegistryPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
		public static void CreateRegKey([In] string Key, [In] string ValueName, [In] string Value, [In][DefaultParameterValue(2147483648u)] uint RootKey)
		{
			// The unchecked cast keeps the bit pattern, so the default 2147483648 becomes
			// int.MinValue instead of overflowing.
			var num = Interop.NativeMethods.RegCreateKeyEx((IntPtr)unchecked((int)RootKey), Key, 0u, "", 0u, 131103u, IntPtr.Zero, out var intPtr, out var num2);
			if (num == 0)
			{
				var intPtr2 = intPtr;
				var lpValueName = ValueName;
				var num3 = 0u;
				var num4 = 1u;
				var array = Borland.Delphi.Units.System.BytesOf(Value);
				var value = Value;
				int length;
				if (value == null)
				{
					length = 0;
				}
				else
				{
					length = value.Length;
				}
				// The size passed is the character count plus one. For "abc" it is 4, and for null
				// it is 1.
				num = Interop.NativeMethods.RegSetValueEx(intPtr2, lpValueName, num3, num4, array, (uint)(length + 1));
				Interop.NativeMethods.RegCloseKey(intPtr);
			}
			// num holds the create status, or the write status if the create succeeded. Either one
			// being nonzero raises the registration error.
			if (num != 0)
			{
				throw new EOleRegistrationError(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ComConst), Strings.ResourceStrings.ResolveString(663128)));
			}
		}

		/// <summary>
		/// The returned status is discarded, so a missing key or a failed delete raises nothing.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[RegistryPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
		public static void DeleteRegKey([In] string Key, [In][DefaultParameterValue(2147483648u)] uint RootKey)
		{
			Interop.NativeMethods.RegDeleteKey((IntPtr)unchecked((int)RootKey), Key);
		}

		/// <summary>
		/// Returns "" when the key cannot be opened or the value cannot be read. It never throws
		/// for those cases.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[RegistryPermissionAttribute(SecurityAction.LinkDemand, Unrestricted=true)]
		public static string GetRegStringValue([In] string Key, [In] string ValueName, [In][DefaultParameterValue(2147483648u)] uint RootKey)
		{
			var result = "";
			if (Interop.NativeMethods.RegOpenKey((IntPtr)unchecked((int)RootKey), Key, out var intPtr) == 0)
			{
				try
				{
					// The buffer capacity is 256 characters.
					var lpcbData = 256;
					var stringBuilder = new StringBuilder(lpcbData);
					if (Interop.NativeMethods.RegQueryValueEx(intPtr, ValueName, IntPtr.Zero, IntPtr.Zero, stringBuilder, ref lpcbData) == 0)
					{
						result = stringBuilder.ToString();
					}
					else
					{
						result = "";
					}
				}
				finally
				{
					// The key is closed even if the query throws.
					Interop.NativeMethods.RegCloseKey(intPtr);
				}
			}
			return result;
		}

		/// <summary>
		/// Activates in-process or locally. Failures surface as exceptions from Activator, not
		/// through OleCheck. Where there is no COM (Mono outside Windows), activation would abort
		/// the runtime instead of throwing, so PlatformNotSupportedException is raised first.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static object CreateComObject([In] Guid ClassID)
		{
			if (Environment.OSVersion.Platform != PlatformID.Win32NT)
				throw new PlatformNotSupportedException();
			return Activator.CreateInstance(Type.GetTypeFromCLSID(ClassID));
		}

		/// <summary>
		/// Throws with a localized message before doing anything else if the named export is not
		/// found in the named module.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[SecurityPermissionAttribute(SecurityAction.LinkDemand, UnmanagedCode=true)]
		public static object CreateRemoteComObject([In] string MachineName, [In] Guid ClassID)
		{
			var multi_QIArray = default(tagMULTI_QI[]);
			var coserverInfo = default(_COSERVERINFO);
			var intPtr = Interop.NativeMethods.GetModuleHandle(Strings.ResourceStrings.ResolveString(663210));
			if (Interop.NativeMethods.GetProcAddress(intPtr, Strings.ResourceStrings.ResolveString(663232)) == IntPtr.Zero)
			{
				throw new Exception(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.ComConst), Strings.ResourceStrings.ResolveString(663272)));
			}
			coserverInfo.pwszName = MachineName;
			// The interface GUID is pinned so the address stored in the query entry stays valid
			// during the call. It is released in the finally block.
			var gchandle = GCHandle.Alloc(new Guid(Strings.ResourceStrings.ResolveString(663352)), GCHandleType.Pinned);
			try
			{
				// multi_QIArray starts as null, so this always produces a fresh one-element array.
				var array = multi_QIArray;
				multi_QIArray = new tagMULTI_QI[1];
				var array2 = multi_QIArray;
				if (array != null)
				{
					var num = array.Length;
					if (num > 1)
					{
						num = 1;
					}
					if (num > 0)
					{
						Array.Copy(array, array2, num);
					}
				}
				multi_QIArray = array2;
				multi_QIArray[0].IID = gchandle.AddrOfPinnedObject();
				// A null or empty name, or a name equal to this computer's name ignoring case,
				// gets the local flags. Any other name gets the remote flags.
				var flag = (MachineName != null) ? (MachineName.Length > 0) : false;
				uint num4;
				if (flag)
				{
					var num2 = 15u;
					// The capacity is 15 characters. If the name does not fit or the call fails,
					// the target is treated as remote.
					var stringBuilder = new StringBuilder((int)num2);
					var flag2 = Interop.NativeMethods.GetComputerName(stringBuilder, ref num2) != 0;
					if (flag2)
					{
						var s = stringBuilder.ToString();
						var num3 = SysUtils.WideCompareText(s, MachineName);
						flag = num3 == 0;
					}
					else
					{
						flag = false;
					}
					if (flag)
					{
						num4 = 21u;
					}
					else
					{
						num4 = 16u;
					}
				}
				else
				{
					num4 = 21u;
				}
				// Both the call status and the single entry's own status must succeed before the
				// interface is returned.
				int Result = ComInterop.OleNativeMethods.CoCreateInstanceEx(ClassID, null, (int)num4, ref coserverInfo, 1, multi_QIArray);
				OleCheck(Result);
				OleCheck(multi_QIArray[0].hr);
				return multi_QIArray[0].Itf;
			}
			finally
			{
				if (gchandle.IsAllocated)
				{
					gchandle.Free();
				}
			}
		}

		/// <summary>
		/// Only one status value carries details. It becomes an EOleException built from
		/// excepInfo's description, code, source and help fields. Every other status becomes an
		/// EOleSysError with only the code.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		internal static void ThrowInvokeError(int status, [In] ref tagEXCEPINFO excepInfo, [In] object source, [In] bool flag)
		{
			Exception exception;
			if (status == -2147352567)
			{
				exception = new EOleException(excepInfo.bstrDescription, (excepInfo.wCode != 0) ? excepInfo.wCode : excepInfo.scode, excepInfo.bstrSource, excepInfo.bstrHelpFile, excepInfo.dwHelpContext);
			}
			else
			{
				exception = new EOleSysError("", status, 0);
			}
			throw exception;
		}

		/// <summary>
		/// Never returns. The exception record is passed by value, so the caller's copy is not
		/// touched.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void DispatchInvokeError(int Status, tagEXCEPINFO ExcepInfo)
		{
			ThrowInvokeError(Status, ref ExcepInfo, null, false);
		}

		/// <summary>
		/// Empty on purpose. The static constructor calls it last.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public static void InitializeComObj()
		{
		}
	}
}
