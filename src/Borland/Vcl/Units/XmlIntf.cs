using System.CodeDom;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace Borland.Vcl.Units
{
	/// <summary>
	/// Holds node type display names read from the resource store when the type first initializes.
	/// </summary>
	public sealed class XmlIntf : object
	{
		public static readonly string[] NodeTypeNames;

		[MethodImpl(MethodImplOptions.NoInlining)]
		static XmlIntf()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// This type's own initializer is already running on this thread, so the runtime
			// returns from this call at once.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlIntf).TypeHandle);
			// Slot 0 stays empty, so the twelve resolved names fill indices 1 to 12, thirteen
			// entries in all.
			NodeTypeNames = new string[]
			{
				"",
				Strings.ResourceStrings.ResolveString(793082),
				Strings.ResourceStrings.ResolveString(793100),
				Strings.ResourceStrings.ResolveString(793122),
				Strings.ResourceStrings.ResolveString(793134),
				Strings.ResourceStrings.ResolveString(793162),
				Strings.ResourceStrings.ResolveString(793184),
				Strings.ResourceStrings.ResolveString(793200),
				Strings.ResourceStrings.ResolveString(793234),
				Strings.ResourceStrings.ResolveString(793252),
				Strings.ResourceStrings.ResolveString(793272),
				Strings.ResourceStrings.ResolveString(793300),
				Strings.ResourceStrings.ResolveString(793336)
			};
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XmlDom).TypeHandle);
			EnsureNodeTypesInitialized();
		}

		/// <summary>
		/// Empty on purpose: calling it from another type forces this static constructor to run
		/// first, and NoInlining keeps the call in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureNodeTypesInitialized()
		{
		}
	}
}
