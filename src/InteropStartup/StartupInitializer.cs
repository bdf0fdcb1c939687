/*
 * Makes sure the bootstrap runtime and then the class constructors of three interop types have
 * run, in that order, the first time this type is touched.
 */
namespace InteropStartup
{
	internal sealed class StartupInitializer
	{
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static StartupInitializer()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			// Asking for this type's own constructor while it is already running on this thread
			// returns without running it again.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::InteropStartup.StartupInitializer).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ComInterop.OleNativeMethods).TypeHandle);
			global::InteropStartup.StartupInitializer.Initialize();
		}

		/// <summary>
		/// Has no body; calling it from another type is enough to make the runtime run the static
		/// constructor above first.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void Initialize()
		{
		}
	}
}
