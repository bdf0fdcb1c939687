namespace Gdi
{
	/// <summary>
	/// Whether the theme library could be loaded, as MarginsLoader.EnsureThemeLibraryLoaded found
	/// it. False until that probe has succeeded.
	/// </summary>
	internal static class ThemeLibraryState
	{
		internal static bool IsAvailable;
	}

	/// <summary>
	/// Set once MarginsLoader has probed the theme library, so the probe runs at most once.
	/// </summary>
	internal static class InitializationGuard
	{
		internal static bool IsInitialized;
	}
}
