/*
 * Finds and returns the COM object context of the calling code, choosing between two native entry
 * points. LoadContextProcedures probes once, based on the OS version, whether an entry point
 * exists in an already loaded module, and stores the result in static flags.
 * CreateCurrentObjectContext reads those flags to call CoGetObjectContext in ole32.dll, fall back
 * to GetObjectContext in mtxex.dll, or return null. The static constructor forces the class
 * constructors of the units this code relies on before the class is used. A second namespace holds
 * ADOConst, a set of resource key constants.
 */
namespace ObjectContextInterop {
	using System;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Security;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Strings;
	using Bootstrap;
	using Interop;
	using Variants = Borland.Vcl.Units.Variants;

	#region Unit ObjectContextInterop
	internal sealed class ContextInterop {
		/// <summary>
		/// Set only on the pre-Windows 2000 path of LoadContextProcedures, when its export probe
		/// succeeds; CreateCurrentObjectContext checks it only after ModernContextAvailable is
		/// false.
		/// </summary>
		internal static bool LegacyContextAvailable;

		[SuppressUnmanagedCodeSecurity]
		[DllImport("mtxex.dll", EntryPoint = "GetObjectContext", CharSet = CharSet.Ansi, SetLastError = true, CallingConvention = CallingConvention.Cdecl)]
		[return: HRESULT]
		internal static extern int GetObjectContext(
			ref IObjectContext p0
		);

		/// <summary>
		/// Set only on the Windows 2000-or-later path; when true, CreateCurrentObjectContext uses
		/// CoGetObjectContext and never tries the legacy call.
		/// </summary>
		internal static bool ModernContextAvailable;

		/// <summary>
		/// Filled on the same older path as LegacyContextAvailable, from a second export probe of
		/// the same module handle.
		/// </summary>
		internal static bool LegacyContextAlternate;

		/// <summary>
		/// Groups references to the COM context interfaces in one value.
		/// </summary>
		private struct ComContextInterfaces {
			internal IObjectContext ObjectContext;

			internal IGetContextProperties GetContextProperties;

			internal IEnumNames EnumNames;

			internal ISecurityProperty SecurityProperty;

			internal IObjectControl ObjectControl;

			internal IObjectContextActivity ObjectContextActivity;

			internal ITransactionContext TransactionContext;

			internal ITransactionContextEx TransactionContextEx;

			internal ISharedProperty SharedProperty;

			internal ISharedPropertyGroup SharedPropertyGroup;

			internal ISharedPropertyGroupManager SharedPropertyGroupManager;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ContextInterop( ) {
			RuntimeInitializer.Initialize( );
			// Forces the static constructors of the system unit, NativeMethods, Variants and
			// ComObj so their state exists before RunStaticInit runs.
			RuntimeHelpers.RunClassConstructor(typeof(ContextInterop).TypeHandle);

			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

			RuntimeHelpers.RunClassConstructor(typeof(NativeMethods).TypeHandle);

			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);

			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComObj).TypeHandle);


			ContextInterop.RunStaticInit( );

		}

		/// <summary>
		/// Makes LoadContextProcedures probe only once. It is set before probing, so a failed probe
		/// is never retried and the flags keep their false defaults.
		/// </summary>
		internal static bool ContextsInitialized;

		[SuppressUnmanagedCodeSecurity]
		[DllImport("ole32.dll", EntryPoint = "CoGetObjectContext", CharSet = CharSet.Ansi, SetLastError = true)]
		[return: HRESULT]
		internal static extern int CoGetObjectContext(
			[MarshalAs(UnmanagedType.LPStruct)] Guid p0,
			ref IObjectContext p1
		);

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static bool IsWindows2000OrLater( ) {
			_OSVERSIONINFO b = new _OSVERSIONINFO( );
			// GetVersionEx requires the structure size to be filled in before the call.
			b.dwOSVersionInfoSize = (uint)Marshal.SizeOf((object)b);
			NativeMethods.GetVersionEx(ref b);
			// Platform id 2 is the NT family. For example, version 4.0 gives false and 5.1 gives
			// true, while any non-NT platform gives false whatever its major version.
			return b.dwPlatformId == 2 && b.dwMajorVersion >= 5;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void LoadContextProcedures( ) {
			if (!(ContextsInitialized)) {
				ContextsInitialized = true;
				nint a;
				if (ContextInterop.IsWindows2000OrLater( )) {
					// GetModuleHandle only finds modules already loaded in the process and never
					// loads one, so an absent module leaves the flag false.
					a = NativeMethods.GetModuleHandle(ResourceStrings.ResolveString(798778));
					if (THandleHelper.op_Inequality(a, 0)) {
						ContextInterop.ModernContextAvailable = NativeMethods.GetProcAddress(a, ResourceStrings.ResolveString(798800)) != IntPtr.Zero;
					}
				} else {
					a = NativeMethods.GetModuleHandle(ResourceStrings.ResolveString(798840));
					if (THandleHelper.op_Inequality(a, 0)) {
						ContextInterop.LegacyContextAvailable = NativeMethods.GetProcAddress(a, ResourceStrings.ResolveString(798862)) != IntPtr.Zero;
						ContextInterop.LegacyContextAlternate = NativeMethods.GetProcAddress(a, ResourceStrings.ResolveString(798898)) != IntPtr.Zero;
					}
				}
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static IObjectContext CreateCurrentObjectContext( ) {
			// Probing happens on the first call, so no separate setup step is needed before asking
			// for a context.
			ContextInterop.LoadContextProcedures( );
			IObjectContext a = null;
			if (ContextInterop.ModernContextAvailable) {
				// The Guid, built from a resolved resource string, identifies the interface
				// requested for the current context.
				ContextInterop.CoGetObjectContext(new Guid(ResourceStrings.ResolveString(798916)), ref a);
			} else {
				if (ContextInterop.LegacyContextAvailable) {
					// OleCheck raises an exception on a failing HRESULT rather than returning a
					// null context.
					ComObj.OleCheck(ContextInterop.GetObjectContext(ref a));
				} else {
					// Neither entry point was found, so callers must handle a null context.
					a = null;
				}
			}
			return a;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal static void RunStaticInit( ) {
		}

	}
	#endregion

}

namespace Borland.Vcl.Units {
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Bootstrap;

	#region Unit ADOConst
	/// <summary>
	/// Each constant is a resource key in unit-name:identifier form, marked with
	/// TResourceKeyString, rather than the message text itself.
	/// </summary>
	public sealed class ADOConst {
		[TResourceKeyString]
		public const string SInvalidEnumValue = "Borland.Vcl.ADOConst:SInvalidEnumValue";

		[TResourceKeyString]
		public const string SMissingConnection = "Borland.Vcl.ADOConst:SMissingConnection";

		[TResourceKeyString]
		public const string SNoDetailFilter = "Borland.Vcl.ADOConst:SNoDetailFilter";

		[TResourceKeyString]
		public const string SBookmarksRequired = "Borland.Vcl.ADOConst:SBookmarksRequired";

		[TResourceKeyString]
		public const string SMissingCommandText = "Borland.Vcl.ADOConst:SMissingCommandText";

		[TResourceKeyString]
		public const string SNoResultSet = "Borland.Vcl.ADOConst:SNoResultSet";

		[TResourceKeyString]
		public const string SADOCreateError = "Borland.Vcl.ADOConst:SADOCreateError";

		[TResourceKeyString]
		public const string SEventsNotSupported = "Borland.Vcl.ADOConst:SEventsNotSupported";

		[TResourceKeyString]
		public const string SUsupportedFieldType = "Borland.Vcl.ADOConst:SUsupportedFieldType";

		[TResourceKeyString]
		public const string SNoMatchingADOType = "Borland.Vcl.ADOConst:SNoMatchingADOType";

		[TResourceKeyString]
		public const string SConnectionRequired = "Borland.Vcl.ADOConst:SConnectionRequired";

		[TResourceKeyString]
		public const string SCantRequery = "Borland.Vcl.ADOConst:SCantRequery";

		[TResourceKeyString]
		public const string SNoFilterOptions = "Borland.Vcl.ADOConst:SNoFilterOptions";

		[TResourceKeyString]
		public const string SRecordsetNotOpen = "Borland.Vcl.ADOConst:SRecordsetNotOpen";

		[TResourceKeyString]
		public const string sNameAttr = "Borland.Vcl.ADOConst:sNameAttr";

		[TResourceKeyString]
		public const string sValueAttr = "Borland.Vcl.ADOConst:sValueAttr";

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ADOConst( ) {
			RuntimeInitializer.Initialize( );
			RuntimeHelpers.RunClassConstructor(typeof(ADOConst).TypeHandle);

			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);

			// Runs after the system unit's class constructor has been forced, so InitializeUnit
			// sees an initialized runtime.
			ADOConst.InitializeUnit( );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeUnit( ) {
		}

	}
	#endregion

}
