/*
 * Static initialization hook: on first use it runs the shared bootstrap, then the initializers of
 * the common, table storage, platform utility, BCD and system utility types, in the order written.
 */
using System.Runtime.CompilerServices;

namespace Borland.Data.Units
{
	public sealed class DBXReaderTableStorage
	{
		#region Static Constructor

		/// <summary>
		/// The explicit static constructor runs once, just before the first call to
		/// EnsureReaderTableStorageLoaded.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXReaderTableStorage()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// This class's own initializer is already in progress here, so this call returns at
			// once.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXReaderTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			// Each call runs that type's static constructor only if it has not yet run, and it
			// does nothing on later calls.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.FMTBcd).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Runs after every dependency is initialized; the method body is empty.
			EnsureReaderTableStorageLoaded();
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// Calling this from outside has one effect: the static constructor above runs first;
		/// NoInlining keeps the call in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureReaderTableStorageLoaded()
		{
		}

		#endregion
		
		#region Nested Types

		private static class ReaderTableStorageHolder
		{
			#pragma warning disable 169
			private static TDBXReaderTableStorage readerTableStorage;
			private static TBcdObject bcdObject;
			#pragma warning restore 169

		}


		#endregion
	}
}
