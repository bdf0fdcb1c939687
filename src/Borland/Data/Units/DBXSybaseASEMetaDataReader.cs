/*
 * Static initialization hook: on first use it runs the shared bootstrap, then the initializers of
 * the metadata names, metadata reader, platform utility, table storage and common types, in the
 * order listed.
 */
using System.Runtime.CompilerServices;

namespace Borland.Data.Units
{
	public sealed class DBXSybaseASEMetaDataReader
	{
		#region Static Constructor

		/// <summary>
		/// The explicit static constructor makes the runtime run this once, just before the first
		/// static method call on the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXSybaseASEMetaDataReader()
		{
			// The bootstrap step comes before every type initializer in this constructor.
			Bootstrap.RuntimeInitializer.Initialize();
			// The call targets this class itself, whose initializer is already running on this
			// thread, so it returns without effect.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASEMetaDataReader).TypeHandle);
			// For each other type, RunClassConstructor runs its static constructor only on the
			// first request.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
			// Runs last; the body is empty.
			EnsureSybaseAseReaderLoaded();
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// The body is empty, so an outside call only forces the static constructor above to run
		/// first.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureSybaseAseReaderLoaded()
		{
		}

		#endregion
		
		#region Nested Types

		private static class SybaseAseReaderHolder
		{
			#pragma warning disable 169
			private static TDBXSybaseASECustomMetaDataReader customReader;
			private static TDBXSybaseASEMetaDataReader reader;
			#pragma warning restore 169

		}


		#endregion
	}
}
