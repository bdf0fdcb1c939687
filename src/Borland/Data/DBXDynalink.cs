using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Borland.Vcl;
using Borland.Delphi;
using Borland.Data;
using Borland.Vcl.Units;
using System.Runtime.Versioning; 


namespace Borland.Data
{
	[Borland.Delphi.TUnitName("Borland.Data.DBXDynalink")]
	public abstract class TDBXDynalinkDriverCommonLoader : TDBXDriverLoader
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class DynalinkDriverCommonLoaderFactory : TDBXDriverLoader.DriverLoaderClassType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DynalinkDriverCommonLoaderFactory() : base()
			{
				FInstanceTypeHandle = typeof(TDBXDynalinkDriverCommonLoader).TypeHandle;
				FClassParent = TDBXDriverLoader.DriverLoaderClassType.Instance;
			}

			public static DynalinkDriverCommonLoaderFactory SharedInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DynalinkDriverCommonLoaderFactory()
			{
				SharedInstance = new DynalinkDriverCommonLoaderFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDynalinkDriverCommonLoader).TypeHandle);
			}
		
			/// <summary>
			/// The class is abstract, so the metaclass creates no instance.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return null;
			}

		}

		protected nint FLibraryHandle;
		protected nint FOldLibraryHandle;
		protected TDBXMethodTable FMethodTable;
		protected nint FDriverHandle;

		protected abstract TDBXMethodTable CreateMethodTable();
		protected abstract TDBXDynalinkDriver CreateDynalinkDriver();

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected virtual void LoadDriverLibrary(TDBXProperties DriverProperties, TDBXContext DBXContext)
		{
			int a;
			IntPtr b;
			string c = DriverProperties[Strings.ResourceStrings.ResolveString(78706)];
			FLibraryHandle = Interop.NativeMethods.LoadLibrary(c);
			if (FLibraryHandle == IntPtr.Zero)
			{
				// Read right after LoadLibrary, before any later native call can overwrite the
				// last error.
				a = global::System.Runtime.InteropServices.Marshal.GetLastWin32Error();
				TDBXContext i = DBXContext;
				int l = 22;
				string n = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(78732));
				object[] e = {c, a};
				i.Error(l, Borland.Vcl.Units.SysUtils.WideFormat(n, e));
			}
			b = Interop.NativeMethods.GetProcAddress(FLibraryHandle, Strings.ResourceStrings.ResolveString(78808));
			if (b == IntPtr.Zero)
			{
				// The first library is not freed here. Its handle is saved before FLibraryHandle
				// is overwritten by the fallback.
				FOldLibraryHandle = FLibraryHandle;
				FLibraryHandle = Interop.NativeMethods.LoadLibrary(Strings.ResourceStrings.ResolveString(78850));
				if (FLibraryHandle == IntPtr.Zero)
				{
					TDBXContext o = DBXContext;
					int p = 22;
					string r = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(78886));
					object[] f = {Strings.ResourceStrings.ResolveString(78962), global::System.Runtime.InteropServices.Marshal.GetLastWin32Error()};
					o.Error(p, Borland.Vcl.Units.SysUtils.WideFormat(r, f));
				}
				b = Interop.NativeMethods.GetProcAddress(FLibraryHandle, Strings.ResourceStrings.ResolveString(78998));
				if (b == IntPtr.Zero)
				{
					// The fallback library has no usable entry point, so it is released before the
					// error is reported.
					Interop.NativeMethods.FreeLibrary(FLibraryHandle);
					TDBXContext s = DBXContext;
					int t = 22;
					string w = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXCommon), Strings.ResourceStrings.ResolveString(79040));
					object[] h = {Strings.ResourceStrings.ResolveString(79124)};
					s.Error(t, Borland.Vcl.Units.SysUtils.WideFormat(w, h));
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXDynalinkDriverCommonLoader() : base()
		{
			FLibraryHandle = IntPtr.Zero;
			FMethodTable = null;
			FDriverHandle = IntPtr.Zero;
			FLoaderName = "Borland.Data.TDBXDynalinkDriverLoader";
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXDriver Load(TDBXDriverDef DriverDef)
		{
			TDBXDriver a = null;
			int b, c;
			TDBXError e;
			StringBuilder f;
			string[] h = null, i = null;
			string l = null;
			if (Borland.Delphi.Units.System.CompareStrings(DriverDef.FDriverProperties[Strings.ResourceStrings.ResolveString(79166)], "") != 0)
			{
				try
				{
					LoadDriverLibrary(DriverDef.FDriverProperties, DriverDef.FDBXContext);
					FMethodTable = CreateMethodTable();
					try
					{
						FMethodTable.LoadMethods();
					}
					catch (TDBXError o)
					{
						// The error is published and handed to the context's OnError hook, then
						// rethrown unchanged. The finally block below then frees the table.
						Borland.Delphi.Units.System.ExceptionObject = o;
						e = o;
						DriverDef.FDBXContext.get_OnError()?.Invoke(e);
						throw;
					}
					// The native call takes the property count plus parallel name and value
					// arrays.
					c = DriverDef.FDriverProperties.Properties.Count;
					DriverDef.FDriverProperties.GetLists(ref h, ref i);
					// The buffer receives the driver's error text when DBXLoader_GetDriver returns
					// nonzero. It is freed in the finally block even if Error throws.
					f = TDBXPlatform.CreateWideStringBuilder(256);
					try
					{
						b = FMethodTable.FDBXLoader_GetDriver(c, h, i, f, out FDriverHandle);
						if (b != 0)
						{
							TDBXPlatform.CopyWideStringBuilder(f, ref l);
							DriverDef.FDBXContext.Error(b, l);
						}
					}
					finally
					{
						TDBXPlatform.FreeAndNilWideStringBuilder(ref f);
					}
					// The table now belongs to the new driver. Clearing the field makes the
					// FreeAndNil below a no-op on success. On any earlier exception the field
					// still holds the table, so it is freed there.
					a = CreateDynalinkDriver();
					FMethodTable = null;
				}
				finally
				{
					object n = FMethodTable;
					Borland.Vcl.Units.SysUtils.FreeAndNil(ref n);
					FMethodTable = n as TDBXMethodTable;
				}
			}
			return a;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXDynalinkDriverCommonLoader()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDynalink).TypeHandle);
		}
	
	}

	[Borland.Delphi.TUnitName("Borland.Data.DBXDynalink")]
	public abstract class TDBXMethodTable
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MethodTableFactory : Borland.Delphi.ComponentClassType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public MethodTableFactory() : base()
			{
				FInstanceTypeHandle = typeof(TDBXMethodTable).TypeHandle;
			}

			public static MethodTableFactory SharedInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static MethodTableFactory()
			{
				SharedInstance = new MethodTableFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXMethodTable).TypeHandle);
			}
		
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return null;
			}

		}

		public TDBXLoader_GetDriver FDBXLoader_GetDriver;
		public TDBXCommon_GetErrorMessageLength FDBXBase_GetErrorMessageLength;
		public TDBXCommon_GetErrorMessage FDBXBase_GetErrorMessage;
		public TDBXCommon_Close FDBXBase_Close;
		public TDBXRow_GetString FDBXRow_GetString;
		public TDBXRow_GetWideString FDBXRow_GetWideString;
		public TDBXRow_GetBoolean FDBXRow_GetBoolean;
		public TDBXRow_GetInt16 FDBXRow_GetInt16;
		public TDBXRow_GetInt32 FDBXRow_GetInt32;
		public TDBXRow_GetInt64 FDBXRow_GetInt64;
		public TDBXRow_GetDouble FDBXRow_GetDouble;
		public TDBXRow_GetBcd FDBXRow_GetBcd;
		public TDBXRow_GetTimeStamp FDBXRow_GetTimeStamp;
		public TDBXRow_GetTime FDBXRow_GetTime;
		public TDBXRow_GetDate FDBXRow_GetDate;
		public TDBXRow_GetFixedBytes FDBXRow_GetFixedBytes;
		public TDBXRow_GetByteLength FDBXRow_GetByteLength;
		public TDBXRow_GetBytes FDBXRow_GetBytes;
		public TDBXRow_GetObjectTypeName FDBXRow_GetObjectTypeName;
		public TDBXWritableRow_SetNull FDBXWritableRow_SetNull;
		public TDBXWritableRow_SetString FDBXWritableRow_SetString;
		public TDBXWritableRow_SetWideString FDBXWritableRow_SetWideString;
		public TDBXWritableRow_SetBoolean FDBXWritableRow_SetBoolean;
		public TDBXWritableRow_SetInt16 FDBXWritableRow_SetInt16;
		public TDBXWritableRow_SetInt32 FDBXWritableRow_SetInt32;
		public TDBXWritableRow_SetInt64 FDBXWritableRow_SetInt64;
		public TDBXWritableRow_SetDouble FDBXWritableRow_SetDouble;
		public TDBXWritableRow_SetBcd FDBXWritableRow_SetBcd;
		public TDBXWritableRow_SetTimeStamp FDBXWritableRow_SetTimeStamp;
		public TDBXWritableRow_SetTime FDBXWritableRow_SetTime;
		public TDBXWritableRow_SetDate FDBXWritableRow_SetDate;
		public TDBXWritableRow_SetBytes FDBXWritableRow_SetBytes;
		public TDBXDriver_CreateConnection FDBXDriver_CreateConnection;
		public TDBXDriver_GetVersion FDBXDriver_GetVersion;
		public TDBXConnection_Connect FDBXConnection_Connect;
		public TDBXConnection_Disconnect FDBXConnection_Disconnect;
		public TDBXConnection_SetCallbackEvent FDBXConnection_SetCallbackEvent;
		public TDBXConnection_CreateCommand FDBXConnection_CreateCommand;
		public TDBXConnection_GetMetaData FDBXConnection_GetMetaData;
		public TDBXConnection_BeginTransaction FDBXConnection_BeginTransaction;
		public TDBXConnection_Commit FDBXConnection_Commit;
		public TDBXConnection_Rollback FDBXConnection_Rollback;
		public TDBXConnection_GetIsolation FDBXConnection_GetIsolation;
		public TDBXConnection_GetVendorProperty FDBXConnection_GetVendorProperty;
		public TDBXCommand_CreateParameterRow FDBXCommand_CreateParameterRow;
		public TDBXCommand_Prepare FDBXCommand_Prepare;
		public TDBXCommand_Execute FDBXCommand_Execute;
		public TDBXCommand_ExecuteImmediate FDBXCommand_ExecuteImmediate;
		public TDBXCommand_GetNextReader FDBXCommand_GetNextReader;
		public TDBXCommand_GetRowsAffected FDBXCommand_GetRowsAffected;
		public TDBXCommand_SetMaxBlobSize FDBXCommand_SetMaxBlobSize;
		public TDBXCommand_SetRowSetSize FDBXCommand_SetRowSetSize;
		public TDBXParameterRow_SetParameterType FDBXParameterRow_SetParameterType;
		public TDBXReader_GetColumnCount FDBXReader_GetColumnCount;
		public TDBXReader_GetColumnMetadata FDBXReader_GetColumnMetadata;
		public TDBXReader_Next FDBXReader_Next;

		public abstract nint LoadMethod(string MethodName);
		public abstract void LoadMethods();
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReportDbxError(TDBXContext a, int b, nint c, string e)
		{
			int f;
			StringBuilder h;
			string i = "";
			int l;
			f = FDBXBase_GetErrorMessageLength(c, b, out l);
			if (f == 0 && l > 0)
			{
				// One extra slot for the terminator. For example, a reported length of 40 gives a
				// buffer of 41.
				h = TDBXPlatform.CreateWideStringBuilder(l + 1);
				try
				{
					f = FDBXBase_GetErrorMessage(c, b, h);
					if (f == 0)
					{
						i = TDBXPlatform.ToWideString(h);
					}
				}
				finally
				{
					TDBXPlatform.FreeAndNilWideStringBuilder(ref h);
				}
			}
			if (Borland.Delphi.Units.System.CompareStrings(e, "") != 0)
			{
				TDBXContext o = a;
				int p = b;
				string r = Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Data.Units.DBXDynalink), Strings.ResourceStrings.ResolveString(79192));
				object[] n = {e, i};
				o.Error(p, Borland.Vcl.Units.SysUtils.WideFormat(r, n));
			}
			else
			{
				a.Error(b, i);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ReportDbxErrorWithoutName(TDBXContext a, int b, nint c)
		{
			// Same as ReportDbxError, but with an empty name, so the native message is passed on
			// alone.
			ReportDbxError(a, b, c, "");
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXMethodTable()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string ClassName(MethodTableFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(MethodTableFactory Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType ClassParent(MethodTableFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Type ClassInfo(MethodTableFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(MethodTableFactory Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static MemberInfo MethodAddress(MethodTableFactory Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string MethodName(MethodTableFactory Self, MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXMethodTable()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDynalink).TypeHandle);
		}
	
	}

	[Borland.Delphi.TUnitName("Borland.Data.DBXDynalink")]
	public abstract class TDBXDynalinkDriver : TDBXDriverEx
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class DynalinkDriverFactory : TDBXDriverEx.DriverExClass
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DynalinkDriverFactory() : base()
			{
				FInstanceTypeHandle = typeof(TDBXDynalinkDriver).TypeHandle;
				FClassParent = TDBXDriverEx.DriverExClass.Instance;
			}

			public static DynalinkDriverFactory SharedInstance5;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DynalinkDriverFactory()
			{
				SharedInstance5 = new DynalinkDriverFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDynalinkDriver).TypeHandle);
			}
		
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			protected virtual object CreateInstance(TDBXDriver Driver, nint DriverHandle, TDBXMethodTable MethodTable)
			{
				return null;
			}

		}

		internal string driverVersion;
		protected nint FDriverHandle;
		protected TDBXMethodTable FMethodTable;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal TDBXCommand CreateDynalinkCommand(TDBXContext a, TDBXConnection b, TDBXCommand c)
		{
			// b must be a TDBXDynalinkConnection, because its native handle is passed to the
			// command.
			TDBXCommand e = new TDBXDynalinkCommand(a, (b as TDBXDynalinkConnection).FConnectionHandle, FMethodTable);
			return e;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected TDBXDynalinkDriver(TDBXDriver Driver, nint DriverHandle, TDBXMethodTable MethodTable)
		{
			FMethodTable = MethodTable;
			FDriverHandle = DriverHandle;
			// Registers the factory under an empty name, so command requests without a type name
			// get a TDBXDynalinkCommand.
			AddCommandFactory("", new TDBXCreateCommandEvent(CreateDynalinkCommand));
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected void CheckResult(int DBXResult)
		{
			// Zero means success. Any other value is turned into an error carrying the driver's
			// own message.
			if (DBXResult != 0)
			{
				FMethodTable.ReportDbxError(FDBXContext, DBXResult, FDriverHandle, "");
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Close()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// Disposed_ makes repeated calls do nothing. The native handle is closed through the
			// table, so Close must run before the table is freed.
			if (!Disposed_)
			{
				FMethodTable.FDBXBase_Close(FDriverHandle);
				FDriverHandle = IntPtr.Zero;
				object a = FMethodTable;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref a);
				FMethodTable = a as TDBXMethodTable;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Fetches the version text from the driver and caches it in driverVersion. A nonzero
		/// result goes through CheckResult before the buffer is read.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override string GetDriverVersion()
		{
			int a;
			string b;
			StringBuilder c = TDBXPlatform.CreateWideStringBuilder(257);
			try
			{
				a = FMethodTable.FDBXDriver_GetVersion(FDriverHandle, c, 128);
				CheckResult(a);
				driverVersion = TDBXPlatform.ToWideString(c);
			}
			finally
			{
				// The buffer is freed even when CheckResult raises.
				TDBXPlatform.FreeAndNilWideStringBuilder(ref c);
			}
			b = driverVersion;
			return b;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXDynalinkDriver()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDynalink).TypeHandle);
		}
	
	}

}
