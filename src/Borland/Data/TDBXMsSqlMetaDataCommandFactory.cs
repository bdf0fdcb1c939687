/*
 * Supplies MS SQL metadata readers through the generic metadata command factory:
 * CreateMetaDataReader hands back a new TDBXMsSqlMetaDataReader on each call. The nested
 * descriptor keeps a shared instance in Instance13, records the factory's type handle and its
 * parent descriptor, and builds factories through CreateObject. The static constructors run the
 * runtime initializer and then force the related class constructors, so the unit and factory setup
 * runs before first use.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Data.Units;

namespace Borland.Data
{
	[global::Borland.Delphi.TUnitName("Borland.Data.DBXMsSqlReadOnlyMetaData")]
	public class TDBXMsSqlMetaDataCommandFactory : TDBXMetaDataCommandFactory
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXMetaDataReader CreateMetaDataReader()
		{
			TDBXMetaDataReader result = new TDBXMsSqlMetaDataReader();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXMsSqlMetaDataCommandFactory()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXMsSqlReadOnlyMetaData).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXMsSqlMetaDataCommandFactory()
		{
			global::Bootstrap.RuntimeInitializer.Initialize();
		}

		[global::System.Runtime.InteropServices.ComVisible(false)]
		[CLSCompliant(false)]
		public class FactoryClassDescriptor : TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass
		{
			public static TDBXMsSqlMetaDataCommandFactory.FactoryClassDescriptor Instance13;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static FactoryClassDescriptor()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				Instance13 = new TDBXMsSqlMetaDataCommandFactory.FactoryClassDescriptor();
				// The outer factory's static setup runs only after Instance13 has been assigned.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXMsSqlMetaDataCommandFactory).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public FactoryClassDescriptor()
			{
				global::Bootstrap.RuntimeInitializer.Initialize();
				// Ties this descriptor to the factory type, with the base factory's shared
				// descriptor as its parent.
				FInstanceTypeHandle = typeof(TDBXMsSqlMetaDataCommandFactory).TypeHandle;
				FClassParent = TDBXMetaDataCommandFactory.MetaDataCommandFactoryClass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateObject()
			{
				object result = new TDBXMsSqlMetaDataCommandFactory();
				return result;
			}
		}
	}
}
