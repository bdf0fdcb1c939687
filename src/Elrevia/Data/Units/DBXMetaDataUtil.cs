using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Data.Units;
using Elrevia.Vcl.Units;

namespace Elrevia.Data.Units
{
	/// <summary>
	/// Forces runtime, platform and string units to initialize first.
	/// </summary>
	public sealed class DBXMetaDataUtil : Object
	{
		/// <summary>
		/// Fields only reference the metadata helper type.
		/// </summary>
		private class MetaDataUtilHolder
		{
			private TDBXMetaDataUtil metaDataUtil;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMetaDataUtil()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Vcl.Units.SysUtils).TypeHandle);
			// Empty initializer; ordering of the calls above is what matters.
			InitializeMetaDataUtil();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeMetaDataUtil()
		{
		}
	}
}
