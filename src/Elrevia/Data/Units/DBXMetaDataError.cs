using System;
using System.Runtime.CompilerServices;
using Elrevia.Delphi;
using Elrevia.Delphi.Units;
using Elrevia.Data.Units;
using Elrevia.Vcl.Units;

namespace Elrevia.Data.Units
{
	/// <summary>
	/// Initializes DBXCommon first, which also creates the shared driver registry.
	/// </summary>
	public sealed class DBXMetaDataError : Object
	{
		/// <summary>
		/// Fields only reference the metadata error type.
		/// </summary>
		private class MetaDataErrorHolder
		{
			private TDBXMetaDataError metaDataError;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMetaDataError()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(DBXMetaDataError).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Elrevia.Data.Units.DBXCommon).TypeHandle);
			// Empty initializer; kept as the unit's start-up hook.
			InitializeMetaDataError();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void InitializeMetaDataError()
		{
		}
	}
}
