namespace Bootstrap
{
	using System;

	/// <summary>
	/// The runtime initializer that the class constructors call before they touch anything else.
	/// </summary>
	public static class RuntimeInitializer
	{
		private static bool started;

		/// <summary>
		/// Called first by the class constructors. The Delphi units and the string table set
		/// themselves up in their own class constructors; the library's globals (GisDefs:
		/// environment info, key, password and alias lists, defaults) are started here, once, on
		/// the first call. Repeated and nested calls return at once.
		/// </summary>
		public static void Initialize()
		{
			if (started)
				return;
			started = true;
			LorlaRel.NDK.Units.GisDefs.InitializeGlobals();
		}
	}
}
