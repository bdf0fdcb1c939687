/*
 * Holds one process-wide help manager, created on first use as a HelpSystem.HelpViewerHost unless
 * other code has already assigned one. RegisterViewer and both GetHelpSystem overloads first call
 * EnsureHelpManager. Each then views that same object through a different interface: a viewer
 * registry, IHelpSystem or IHelpSystem2.
 */
namespace Borland.Vcl.Units {
	public sealed class HelpIntfs {
		/// <summary>
		/// Shared by every caller; because the setter is internal, other code can install its own
		/// manager, and EnsureHelpManager then leaves it in place.
		/// </summary>
		internal static IHelpManager HelpManager {
			get;
			set;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static HelpIntfs() {
			// Runs the bootstrap initializer, then forces the listed types' static constructors to
			// run before PrepareStatics.
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.HelpIntfs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Interop.NativeMethods).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RTLConsts).TypeHandle);
			PrepareStatics();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal static void EnsureHelpManager() {
			if (HelpManager == null)
				HelpManager = new HelpSystem.HelpViewerHost();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static int RegisterViewer([System.Runtime.InteropServices.In] ICustomHelpViewer newViewer, out IHelpManager Manager) {
			EnsureHelpManager();
			// The cast through object throws InvalidCastException if the manager lacks
			// IHelpViewerRegistry; the manager handed back comes from the registry, and 0 is
			// returned on every path that does not throw.
			Manager = ((HelpModels.IHelpViewerRegistry)(object)HelpManager).RegisterViewer(newViewer);
			return 0;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool GetHelpSystem(out IHelpSystem System) {
			EnsureHelpManager();
			// As in RegisterViewer, this hard cast throws rather than giving null when the manager
			// lacks the interface.
			System = (IHelpSystem) (object) HelpManager;
			return System!=null;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool GetHelpSystem(out IHelpSystem2 System) {
			EnsureHelpManager();
			System = (IHelpSystem2) (object) HelpManager;
			return System!=null;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void PrepareStatics() {
		}
	}
}
