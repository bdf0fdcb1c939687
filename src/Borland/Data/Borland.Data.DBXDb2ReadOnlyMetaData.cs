using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Borland.Data;
using Borland.Data.Units;
using Borland.Delphi;

namespace Borland.Data
{
	[Borland.Delphi.TUnitName("Borland.Data.DBXDb2ReadOnlyMetaData")]
	public class TDBXDb2MetaDataCommandFactory : TDBXMetaDataCommandFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXMetaDataReader CreateMetaDataReader()
		{
			TDBXMetaDataReader _result;
			_result = new TDBXDb2MetaDataReader();
			return _result;
		}
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class Db2FactoryDescriptor : TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass
		{
			public static TDBXDb2MetaDataCommandFactory.Db2FactoryDescriptor SharedInstance;
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Db2FactoryDescriptor() : base()
			{
				// Record the factory's type handle so the runtime can find the class behind this
				// descriptor; the parent link chains lookup to the base factory's descriptor.
				FInstanceTypeHandle = typeof(TDBXDb2MetaDataCommandFactory).TypeHandle;
				FClassParent = TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass.Instance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static Db2FactoryDescriptor()
			{
				// Create the shared descriptor before forcing the factory's static constructor, so
				// SharedInstance is already set when that constructor chain runs.
				SharedInstance = new TDBXDb2MetaDataCommandFactory.Db2FactoryDescriptor();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXDb2MetaDataCommandFactory).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject()
			{
				object _result;
				_result = new TDBXDb2MetaDataCommandFactory();
				return _result;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDb2MetaDataCommandFactory()
		{
			// Force the unit class's static constructor to run, so its setup is done before this
			// factory is used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDb2ReadOnlyMetaData).TypeHandle);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXDb2MetaDataCommandFactory()
		{
		}
	}
}
