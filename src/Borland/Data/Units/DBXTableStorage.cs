using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data.Units;
using Borland.Vcl.Units;

namespace Borland.Data.Units
{
	/// <summary>
	/// Forces its dependencies, including DBXCommon, to initialize before table storage is used.
	/// </summary>
	public sealed class DBXTableStorage : Object
	{
		/// <summary>
		/// Never instantiated; its fields only name the table-storage types.
		/// </summary>
		private class StorageTypeReferences
		{
			private TDBXColumnDescriptor[] columnDescriptors;
			private TDBXColumnDescriptor columnDescriptor;
			private TDBXRowStorage rowStorage;
			private TDBXDefaultRowStorage defaultRowStorage;
			private TDBXTableStorage tableStorage;
			private TDBXDefaultTableStorage defaultTableStorage;
			private TDBXDelegateTableStorage delegateTableStorage;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXTableStorage()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXTableStorage).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
			// Initialization currently has no work; the constructor's value is the dependency
			// ordering above.
			InitializeTableStorage();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeTableStorage()
		{
		}
	}
}
