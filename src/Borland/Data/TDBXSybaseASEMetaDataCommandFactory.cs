using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// Metadata command factory for Sybase ASE. Every reader it produces is a new
	/// TDBXSybaseASEMetaDataReader.
	/// </summary>
	[TUnitName("Borland.Data.DBXSybaseASEReadOnlyMetaData")]
	public class TDBXSybaseASEMetaDataCommandFactory : TDBXMetaDataCommandFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXMetaDataReader CreateMetaDataReader()
		{
			TDBXMetaDataReader result = new TDBXSybaseASEMetaDataReader();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXSybaseASEMetaDataCommandFactory()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASEReadOnlyMetaData).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXSybaseASEMetaDataCommandFactory()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>Class reference of the Sybase ASE command factory.</summary>
		[ComVisible(false), CLSCompliant(false)]
		public class SybaseASECommandFactoryClass : TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass
		{
			public static TDBXSybaseASEMetaDataCommandFactory.SybaseASECommandFactoryClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public SybaseASECommandFactoryClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXSybaseASEMetaDataCommandFactory).TypeHandle;
				FClassParent = TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static SybaseASECommandFactoryClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TDBXSybaseASEMetaDataCommandFactory.SybaseASECommandFactoryClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXSybaseASEMetaDataCommandFactory).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateObject()
			{
				object result = new TDBXSybaseASEMetaDataCommandFactory();
				return result;
			}
		}
	}
}
