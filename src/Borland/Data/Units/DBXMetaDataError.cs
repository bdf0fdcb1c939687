/*
 * Sets up this unit in a fixed order when the type is first used: runtime bootstrap first, then
 * the type initializers of the units it depends on, then its own initialization method.
 */
using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Data.Units;
using Borland.Vcl.Units;

namespace Borland.Data.Units
{
	public sealed class DBXMetaDataError : Object
	{
		private class MetaDataErrorHolder
		{
			private TDBXMetaDataError metaDataError;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMetaDataError()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// The initializer is already running at this point, so this call does not run it a
			// second time.
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataError).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
			InitializeMetaDataError();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeMetaDataError()
		{
		}
	}
}
