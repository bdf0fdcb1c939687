/*
 * Static initialization hook that runs the shared bootstrap, initializes the metadata reader,
 * command factory and Oracle reader types, and then passes the Oracle command factory's Instance
 * to TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory.
 */
using System.Runtime.CompilerServices;

namespace Borland.Data.Units
{
	public sealed class DBXOracleReadOnlyMetaData
	{
		#region Static Constructor

		/// <summary>
		/// Runs once per application domain, before the first outside call to
		/// RegisterOracleReadOnlyFactory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXOracleReadOnlyMetaData()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXOracleReadOnlyMetaData).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommandFactory).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXOracleMetaDataReader).TypeHandle);
			// Registration comes after the initializers above, so those types are initialized
			// before the factory instance is handed over.
			RegisterOracleReadOnlyFactory();
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// Public, so it can also be called directly; each call registers Instance again, and
		/// RegisterMetaDataCommandFactory decides how a repeat is handled.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterOracleReadOnlyFactory()
		{
			TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory(TDBXOracleMetaDataCommandFactory.OracleCommandFactoryClass.Instance);
		}

		#endregion
		
		#region Nested Types

		private static class OracleFactoryHolder
		{
			#pragma warning disable 169
			private static TDBXOracleMetaDataCommandFactory commandFactory;
			#pragma warning restore 169

		}


		#endregion
	}
}
