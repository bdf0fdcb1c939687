using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

#pragma warning disable 1591 // Missing XML comment for publicly visible type or member

namespace Borland.Data
{
	/// <summary>
	/// Holder for the name of the command that lists connection pools. The value is a const, so the
	/// compiler copies it into every caller. Changing it needs those callers rebuilt, and reading
	/// it never runs this type's static constructor.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXPool")]
	public class TDBXPoolCommands {
		/// <summary>
		/// The columns of the listing this command returns are named in TDBXPoolsTable.
		/// </summary>
		public const string GetPools = "GetPools";
		
		#region Methods
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public  ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static string ClassName(TDBXPoolCommands.PoolCommandsClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TDBXPoolCommands.PoolCommandsClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static  ComponentClassType ClassParent(TDBXPoolCommands.PoolCommandsClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Type ClassInfo(TDBXPoolCommands.PoolCommandsClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  bool InheritsFrom(TDBXPoolCommands.PoolCommandsClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Reflection.MemberInfo MethodAddress(TDBXPoolCommands.PoolCommandsClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  string MethodName(TDBXPoolCommands.PoolCommandsClass Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref  object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// Because the static constructor is explicit, it runs just before the first instance is
		/// created or a non-const static member is touched. Reading GetPools alone does not trigger
		/// it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXPoolCommands() {
			// enforce unit initialization order.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXPool).TypeHandle);
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXPoolCommands() {
		}
		
		#endregion
		
		/// <summary>
		/// Class reference standing for TDBXPoolCommands. One shared instance is kept in
		/// PoolCommandsInstance, and that instance is what the static class methods above receive
		/// as Self.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PoolCommandsClass: Borland.Delphi.ComponentClassType {
			public static TDBXPoolCommands.PoolCommandsClass		PoolCommandsInstance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PoolCommandsClass() {
				// Records which type this reference describes. Every reference built here points
				// at TDBXPoolCommands, whatever code holds it.
				FInstanceTypeHandle = typeof(TDBXPoolCommands).TypeHandle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PoolCommandsClass() {
				// The shared instance is assigned before the holder type is initialized. If that
				// initialization comes back to this class on the same thread, the runtime does not
				// wait, and the field is already set rather than null.
				PoolCommandsInstance = new TDBXPoolCommands.PoolCommandsClass();
				// The holder type is initialized whenever the class reference is used first. That
				// way the unit initialization chained from the holder's static constructor runs
				// whichever type is touched first.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXPoolCommands).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual  object CreateInstance() {
				object			a;
				
				a = new Borland.Data.TDBXPoolCommands();
				return a;
			}
		}
	}

	/// <summary>
	/// Holder for the column names of the pool listing produced by TDBXPoolCommands.GetPools. These
	/// are consts compiled into callers, like the command name.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXPool")]
	public class TDBXPoolsTable {
		/// <summary>
		/// Each value is spelled exactly like its constant, so a column looked up by one of these
		/// names must carry that same text.
		/// </summary>
		public const string ConnectionName = "ConnectionName";
		public const string DriverName = "DriverName";
		public const string DatabaseName = "DatabaseName";
		public const string UserName = "UserName";
		public const string DelegateSignature = "DelegateSignature";
		public const string ConnectTimeout = "ConnectTimeout";
		public const string AvailableConnections = "AvailableConnections";
		public const string TotalConnections = "TotalConnections";
		public const string MaxConnections = "MaxConnections";
		
		#region Methods
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public  ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static string ClassName(TDBXPoolsTable.PoolsTableClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TDBXPoolsTable.PoolsTableClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static  ComponentClassType ClassParent(TDBXPoolsTable.PoolsTableClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Type ClassInfo(TDBXPoolsTable.PoolsTableClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  bool InheritsFrom(TDBXPoolsTable.PoolsTableClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Reflection.MemberInfo MethodAddress(TDBXPoolsTable.PoolsTableClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  string MethodName(TDBXPoolsTable.PoolsTableClass Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref  object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// This runs before the first instance or non-const static member is used. Reading a column
		/// name does not trigger it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXPoolsTable() {
			// enforce unit initialization order.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXPool).TypeHandle);
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXPoolsTable() {
		}
		
		#endregion
		
		/// <summary>
		/// Class reference standing for TDBXPoolsTable. Its single shared instance lives in
		/// PoolsTableInstance.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PoolsTableClass: Borland.Delphi.ComponentClassType {
			public static TDBXPoolsTable.PoolsTableClass		PoolsTableInstance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PoolsTableClass() {
				FInstanceTypeHandle = typeof(TDBXPoolsTable).TypeHandle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PoolsTableClass() {
				// Assigned before the holder type is initialized, so a re-entrant read during that
				// initialization finds it set.
				PoolsTableInstance = new TDBXPoolsTable.PoolsTableClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXPoolsTable).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual  object CreateInstance() {
				object			a;
				
				a = new Borland.Data.TDBXPoolsTable();
				return a;
			}
		}
	}

}
namespace Borland.Data
{
	/// <summary>
	/// Holder for the property names used to configure tracing. These are consts compiled into
	/// callers.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]
	public class TDBXTracePropertyNames {
		public const string TraceFlags = "TraceFlags";
		public const string TraceOut = "TraceOut";
		/// <summary>
		/// The constant is spelled TraceFrameWork, but the value is TraceFramework. Only the value
		/// reaches the property lookup, so renaming the constant does not change the name that is
		/// matched.
		/// </summary>
		public const string TraceFrameWork = "TraceFramework";
		public const string TraceDriver = "TraceDriver";
		public const string TraceFile = "TraceFile";
		
		#region Methods
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public  ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static string ClassName(TDBXTracePropertyNames.TracePropertyNamesClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TDBXTracePropertyNames.TracePropertyNamesClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static  ComponentClassType ClassParent(TDBXTracePropertyNames.TracePropertyNamesClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Type ClassInfo(TDBXTracePropertyNames.TracePropertyNamesClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  bool InheritsFrom(TDBXTracePropertyNames.TracePropertyNamesClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Reflection.MemberInfo MethodAddress(TDBXTracePropertyNames.TracePropertyNamesClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  string MethodName(TDBXTracePropertyNames.TracePropertyNamesClass Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref  object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// This belongs to the trace unit, not the pool unit. Using these names forces the trace
		/// unit's initialization, not the pool unit's.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXTracePropertyNames() {
			// enforce unit initialization order.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXTrace).TypeHandle);
			
		}
	
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXTracePropertyNames() {
		}
		
		#endregion
		
		/// <summary>
		/// Class reference standing for TDBXTracePropertyNames. Its shared instance lives in
		/// TracePropertyNamesInstance.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TracePropertyNamesClass: Borland.Delphi.ComponentClassType {
			public static TDBXTracePropertyNames.TracePropertyNamesClass		TracePropertyNamesInstance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TracePropertyNamesClass() {
				FInstanceTypeHandle = typeof(TDBXTracePropertyNames).TypeHandle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TracePropertyNamesClass() {
				// Assigned before the holder type is initialized, so a re-entrant read during that
				// initialization sees it set.
				TracePropertyNamesInstance = new TDBXTracePropertyNames.TracePropertyNamesClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTracePropertyNames).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual  object CreateInstance() {
				object			a;
				
				a = new Borland.Data.TDBXTracePropertyNames();
				return a;
			}
		}
	}

	[Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]
	public class TDBXTraceFlagNames {
		public const string NONE = "NONE";
		public const string PREPARE = "PREPARE";
		public const string EXECUTE = "EXECUTE";
		public const string ERROR = "ERROR";
		public const string COMMAND = "COMMAND";
		public const string CONNECT = "CONNECT";
		public const string TRANSACT = "TRANSACT";
		public const string BLOB = "BLOB";
		public const string MISC = "MISC";
		public const string VENDOR = "VENDOR";
		public const string PARAMETER = "PARAMETER";
		public const string READER = "READER";
		public const string DRIVER_LOAD = "DRIVER_LOAD";
		public const string METADATA = "METADATA";
		public const string DRIVER = "DRIVER";
		
		#region Methods
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public  ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static string ClassName(TDBXTraceFlagNames.TraceFlagNamesClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TDBXTraceFlagNames.TraceFlagNamesClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static  ComponentClassType ClassParent(TDBXTraceFlagNames.TraceFlagNamesClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Type ClassInfo(TDBXTraceFlagNames.TraceFlagNamesClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  bool InheritsFrom(TDBXTraceFlagNames.TraceFlagNamesClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Reflection.MemberInfo MethodAddress(TDBXTraceFlagNames.TraceFlagNamesClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  string MethodName(TDBXTraceFlagNames.TraceFlagNamesClass Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref  object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		#endregion
		
		#region Constructors
		
		/// <summary>
		/// This runs before the first instance or non-const static member is used. Reading a flag
		/// name alone does not trigger it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXTraceFlagNames() {
			// enforce unit initialization order.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXTrace).TypeHandle);
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXTraceFlagNames() {
		}
		
		#endregion
		
		/// <summary>
		/// Class reference standing for TDBXTraceFlagNames. Its shared instance lives in
		/// TraceFlagNamesInstance.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TraceFlagNamesClass: Borland.Delphi.ComponentClassType {
			public static TDBXTraceFlagNames.TraceFlagNamesClass		TraceFlagNamesInstance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TraceFlagNamesClass() {
				FInstanceTypeHandle = typeof(TDBXTraceFlagNames).TypeHandle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TraceFlagNamesClass() {
				// Assigned before the holder type is initialized, so a re-entrant read during that
				// initialization sees it set.
				TraceFlagNamesInstance = new TDBXTraceFlagNames.TraceFlagNamesClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceFlagNames).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual  object CreateInstance() {
				object			a;
				
				a = new Borland.Data.TDBXTraceFlagNames();
				return a;
			}
		}
	}

	/// <summary>
	/// Base for trace writers. Both abstract members are internal, so only a subclass in this
	/// assembly can override them and become concrete. A subclass anywhere else stays abstract.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXTrace")]
	public abstract class TDBXTraceWriter {
		internal abstract bool IsSingleton();
		/// <summary>
		/// Every concrete writer must supply this. The result type is CBRType.
		/// </summary>
		internal abstract Borland.Vcl.CBRType WriteTrace(TDBXTraceInfo TraceInfo);
		
		#region Methods
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free() {
			TObjectHelper.Free(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public  ComponentClassType ClassType() {
			return TObjectHelper.ClassType(this);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static string ClassName(TDBXTraceWriter.TraceWriterClass Self) {
			return TObjectHelper.ClassName(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(TDBXTraceWriter.TraceWriterClass Self, [In] string Name) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		[return: global::Borland.Delphi.TAliasType(typeof(ComponentClassType))]
		public static  ComponentClassType ClassParent(TDBXTraceWriter.TraceWriterClass Self) {
			return TObjectHelper.ClassParent(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Type ClassInfo(TDBXTraceWriter.TraceWriterClass Self) {
			return TObjectHelper.ClassInfo(Self);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  bool InheritsFrom(TDBXTraceWriter.TraceWriterClass Self, ComponentClassType AClass) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  System.Reflection.MemberInfo MethodAddress(TDBXTraceWriter.TraceWriterClass Self, [In] string AName) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[global::Borland.Delphi.TMethod(4u)]
		public static  string MethodName(TDBXTraceWriter.TraceWriterClass Self, System.Reflection.MemberInfo ACode) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref  object Message) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		
		#endregion
		
		#region Constructors
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXTraceWriter() {
			// enforce unit initialization order.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXTrace).TypeHandle);
			
		}
		
		/// <summary>
		/// Because the class is abstract, this constructor runs only as part of building a subclass
		/// instance.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXTraceWriter() {
		}
		
		#endregion
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class TraceWriterClass: Borland.Delphi.ComponentClassType {
			public static TDBXTraceWriter.TraceWriterClass		TraceWriterInstance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TraceWriterClass() {
				// This points at the abstract type itself, so class-level queries through this
				// reference report TDBXTraceWriter, not any subclass.
				FInstanceTypeHandle = typeof(TDBXTraceWriter).TypeHandle;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TraceWriterClass() {
				// Assigned before TDBXTraceWriter is initialized, so a re-entrant read during that
				// initialization sees it set.
				TraceWriterInstance = new TDBXTraceWriter.TraceWriterClass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXTraceWriter).TypeHandle);
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual  object CreateNull() {
				object			a;
				
				a = null;
				return a;
			}
		}
	}

}
