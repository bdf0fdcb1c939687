/*
 * Sets up this unit in a fixed order when the type is first used: runtime bootstrap first, then
 * the type initializers of the four units it depends on, then its own initialization method.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data.Units;
using Borland.Vcl.Units;

namespace Borland.Data.Units
{
	public sealed class DBXMetaDataUtil : Object
	{
		private class MetaDataUtilHolder
		{
			private TDBXMetaDataUtil metaDataUtil;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMetaDataUtil()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// The initializer is already running at this point, so this call does not run it a
			// second time.
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DBXPlatformUtil).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// This call comes last so that every unit initialized above is ready before it runs.
			InitializeMetaDataUtil();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeMetaDataUtil()
		{
		}
	}
}
