using System.Runtime.CompilerServices;

namespace Borland.Data.Units
{
	/// <summary>
	/// Unit class for the Sybase ASA metadata reader. Unlike the ASE unit, it also starts SysUtils
	/// before the reader types are used.
	/// </summary>
	public sealed class DBXSybaseASAMetaDataReader
	{
		#region Static Constructor

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXSybaseASAMetaDataReader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASAMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Runs last, after all the dependencies above, SysUtils included, are initialized.
			EnsureSybaseAsaReaderLoaded();
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// Empty hook; calling it forces this unit to initialize.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureSybaseAsaReaderLoaded()
		{
		}

		#endregion
		
		#region Nested Types

		/// <summary>
		/// Never read; references the custom and concrete ASA reader types.
		/// </summary>
		private static class SybaseAsaReaderHolder
		{
			#pragma warning disable 169
			private static TDBXSybaseASACustomMetaDataReader customReader;
			private static TDBXSybaseASAMetaDataReader reader;
			#pragma warning restore 169

		}


		#endregion
	}
}
