/*
 * Runs set-up for DBPlatform once, when the type is first used. The static constructor starts the
 * bootstrap runtime, forces the static constructors of System, SysUtils, FMTBcd and Db in that
 * order, and then calls InitializeDbPlatform.
 */
namespace DBPlatform.Units
{
	public sealed class DBPlatform
	{
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeDbPlatform()
		{
		}
	
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DBPlatform()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DBPlatform.Units.DBPlatform).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.FMTBcd).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Db).TypeHandle);
			// The hook is called last, so Db and the other listed types have had their static
			// constructors run before it.
			InitializeDbPlatform();
		}
	}
}
