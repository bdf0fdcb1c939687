/*
 * Runs set-up for DBXPlatform once, when the type is first used. Its static constructor starts
 * Bootstrap.RuntimeInitializer, then forces the static constructors of System, SysUtils, FMTBcd
 * and SqlTimSt in that order, and calls InitializeDbx last.
 */
namespace Borland.Data.Units
{
	public sealed class DBXPlatform
	{
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeDbx()
		{
		}
	
		
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DBXPlatform()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.DBXPlatform).TypeHandle);
			// RunClassConstructor runs a type's static constructor only if it has not run yet, so
			// units already set up elsewhere are not set up again.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.FMTBcd).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SqlTimSt).TypeHandle);
			InitializeDbx();
		}
	}
}
