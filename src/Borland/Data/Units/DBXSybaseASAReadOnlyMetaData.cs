using System.Runtime.CompilerServices;

namespace Borland.Data.Units
{
	/// <summary>
	/// Unit class that registers the read-only Sybase ASA factory once its dependencies are
	/// initialized.
	/// </summary>
	public sealed class DBXSybaseASAReadOnlyMetaData
	{
		#region Static Constructor

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXSybaseASAReadOnlyMetaData()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASAReadOnlyMetaData).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommandFactory).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASAMetaDataReader).TypeHandle);
			// Registration depends on the factory unit and the ASA reader unit having been
			// initialized above.
			RegisterSybaseAsaReadOnlyFactory();
		}

		#endregion
		
		#region Static Methods

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void RegisterSybaseAsaReadOnlyFactory()
		{
			// Registers the instance named Instance31, not an instance named Instance as the ASE
			// and Oracle units do.
			TDBXMetaDataCommandFactory.RegisterMetaDataCommandFactory(TDBXSybaseASAMetaDataCommandFactory.SybaseASACommandFactoryClass.Instance31);
		}

		#endregion
		
		#region Nested Types

		/// <summary>
		/// Field that is never read, kept to reference the ASA factory type.
		/// </summary>
		private static class SybaseAsaFactoryHolder
		{
			#pragma warning disable 169
			private static TDBXSybaseASAMetaDataCommandFactory commandFactory;
			#pragma warning restore 169

		}


		#endregion
	}
}
