/*
 * Static initialization hook that runs the shared bootstrap, initializes the metadata reader,
 * command factory and Sybase ASE reader types, then passes the Sybase ASE command factory's
 * Instance to TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory.
 */
using System.Runtime.CompilerServices;

namespace Borland.Data.Units
{
	public sealed class DBXSybaseASEReadOnlyMetaData
	{
		#region Static Constructor

		/// <summary>
		/// Runs once, before the first outside call to RegisterSybaseAseReadOnlyFactory.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXSybaseASEReadOnlyMetaData()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// This class's initializer is already in progress, so this call does not run it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASEReadOnlyMetaData).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommandFactory).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASEMetaDataReader).TypeHandle);
			// Registration follows the initializers above, so those types are set up before the
			// factory instance is passed on.
			RegisterSybaseAseReadOnlyFactory();
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// Public and callable directly; each call registers Instance again, and
		/// RegisterMetaDataCommandFactory decides what a repeat does.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterSybaseAseReadOnlyFactory()
		{
			TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory(TDBXSybaseASEMetaDataCommandFactory.SybaseASECommandFactoryClass.Instance);
		}

		#endregion
		
		#region Nested Types

		private static class SybaseAseFactoryHolder
		{
			#pragma warning disable 169
			private static TDBXSybaseASEMetaDataCommandFactory commandFactory;
			#pragma warning restore 169

		}


		#endregion
	}
}
