namespace Borland.Data.Units
{
	public sealed class ClassRegistry
	{
	
		[global::Borland.Delphi.TResourceKeyStringAttribute()]
		public const string SAlreadyRegistered = "Borland.Data.ClassRegistry:SAlreadyRegistered";
	
		[global::Borland.Delphi.TResourceKeyStringAttribute()]
		public const string SNotRegistered = "Borland.Data.ClassRegistry:SNotRegistered";
	
		[global::Borland.Delphi.TResourceKeyStringAttribute()]
		public const string SInvalidClassRegister = "Borland.Data.ClassRegistry:SInvalidClassRegister";
	
		[global::Borland.Delphi.TResourceKeyStringAttribute()]
		public const string SInvalidClassName = "Borland.Data.ClassRegistry:SInvalidClassName";
	
		[global::Borland.Delphi.TResourceKeyStringAttribute()]
		public const string SCannotFreeClassRegistry = "Borland.Data.ClassRegistry:SCannotFreeClassRegistry";
	
		/// <summary>  Finalization</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Finalization()
		{
			// Nothing is done when no registry instance exists, so running this more than once is
			// harmless.
			if (global::Borland.Data.TClassRegistry.SharedInstance != null)
			{
				// CanDispose must be set before the free call. The resource key
				// SCannotFreeClassRegistry points to the registry refusing to be freed otherwise.
				global::Borland.Data.TClassRegistry.SharedInstance.CanDispose = true;
				// The instance is copied into a local object so it can be passed by ref to
				// FreeAndNil, which takes an untyped object reference.
				object registry = global::Borland.Data.TClassRegistry.SharedInstance;
				global::Borland.Vcl.Units.SysUtils.FreeAndNil(ref registry);
				// FreeAndNil leaves the local null, so this sets Instance back to null. Later code
				// then sees that no registry exists.
				global::Borland.Data.TClassRegistry.SharedInstance = registry as global::Borland.Data.TClassRegistry;
			}
		}
	
		
		/// <summary>
		/// The runtime runs this once, on first access. It registers Finalization so the shared
		/// registry is freed when the program shuts down.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ClassRegistry()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			// A no-op, because this type's initializer is already running on this thread.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Data.Units.ClassRegistry).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			// Added after Classes and SysUtils are initialized, since Finalization depends on
			// SysUtils.FreeAndNil.
			global::Borland.Delphi.Units.System.AddFinalizeHandler(new global::Borland.Delphi._FinalizeHandler(Finalization));
			InitializeRegistry();
		}
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeRegistry()
		{
		}
	}
}
