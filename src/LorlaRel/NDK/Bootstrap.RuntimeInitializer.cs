namespace Bootstrap
{
	using System;

	/// <summary>
	/// The runtime initializer that the class constructors call before they touch anything else.
	/// </summary>
	public static class RuntimeInitializer
	{
		/// <summary>
		/// Called first by the class constructors. The runtime pieces of this code base (the Delphi
		/// units, the string table) set themselves up in their own class constructors, so nothing is
		/// left to prepare here and every call returns at once; repeated and nested calls are harmless.
		/// </summary>
		public static void Initialize()
		{
		}
	}
}
