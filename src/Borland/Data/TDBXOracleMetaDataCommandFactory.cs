using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// Metadata command factory for Oracle. Every reader it produces is a new
	/// TDBXOracleMetaDataReader.
	/// </summary>
	[TUnitName("Borland.Data.DBXOracleReadOnlyMetaData")]
	public class TDBXOracleMetaDataCommandFactory : TDBXMetaDataCommandFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXMetaDataReader CreateMetaDataReader()
		{
			TDBXMetaDataReader result = new TDBXOracleMetaDataReader();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXOracleMetaDataCommandFactory()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXOracleReadOnlyMetaData).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXOracleMetaDataCommandFactory()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>Class reference of the Oracle command factory.</summary>
		[ComVisible(false), CLSCompliant(false)]
		public class OracleCommandFactoryClass : TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass
		{
			public static TDBXOracleMetaDataCommandFactory.OracleCommandFactoryClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OracleCommandFactoryClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXOracleMetaDataCommandFactory).TypeHandle;
				FClassParent = TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static OracleCommandFactoryClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TDBXOracleMetaDataCommandFactory.OracleCommandFactoryClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXOracleMetaDataCommandFactory).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateObject()
			{
				object result = new TDBXOracleMetaDataCommandFactory();
				return result;
			}
		}
	}
}
