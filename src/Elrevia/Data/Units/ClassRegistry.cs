namespace Elrevia.Data.Units
{
	public sealed class ClassRegistry
	{
	
		[global::Elrevia.Delphi.TResourceKeyStringAttribute()]
		public const string SAlreadyRegistered = "Elrevia.Data.ClassRegistry:SAlreadyRegistered";
	
		[global::Elrevia.Delphi.TResourceKeyStringAttribute()]
		public const string SNotRegistered = "Elrevia.Data.ClassRegistry:SNotRegistered";
	
		[global::Elrevia.Delphi.TResourceKeyStringAttribute()]
		public const string SInvalidClassRegister = "Elrevia.Data.ClassRegistry:SInvalidClassRegister";
	
		[global::Elrevia.Delphi.TResourceKeyStringAttribute()]
		public const string SInvalidClassName = "Elrevia.Data.ClassRegistry:SInvalidClassName";
	
		[global::Elrevia.Delphi.TResourceKeyStringAttribute()]
		public const string SCannotFreeClassRegistry = "Elrevia.Data.ClassRegistry:SCannotFreeClassRegistry";
	
		/// <summary>  Finalization</summary>
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void Finalization()
		{
			// Nothing is done when no registry instance exists, so running this more than once is
			// harmless.
			if (global::Elrevia.Data.TClassRegistry.SharedInstance != null)
			{
				// CanDispose must be set before the free call. The resource key
				// SCannotFreeClassRegistry points to the registry refusing to be freed otherwise.
				global::Elrevia.Data.TClassRegistry.SharedInstance.CanDispose = true;
				// The instance is copied into a local object so it can be passed by ref to
				// FreeAndNil, which takes an untyped object reference.
				object registry = global::Elrevia.Data.TClassRegistry.SharedInstance;
				global::Elrevia.Vcl.Units.SysUtils.FreeAndNil(ref registry);
				// FreeAndNil leaves the local null, so this sets Instance back to null. Later code
				// then sees that no registry exists.
				global::Elrevia.Data.TClassRegistry.SharedInstance = registry as global::Elrevia.Data.TClassRegistry;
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
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Data.Units.ClassRegistry).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Interop.NativeMethods).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.Classes).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Elrevia.Vcl.Units.SysUtils).TypeHandle);
			// Added after Classes and SysUtils are initialized, since Finalization depends on
			// SysUtils.FreeAndNil.
			global::Elrevia.Delphi.Units.System.AddFinalizeHandler(new global::Elrevia.Delphi._FinalizeHandler(Finalization));
			InitializeRegistry();
		}
	
		[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static void InitializeRegistry()
		{
		}
	}
}
