/*
 * Static initialization hook: on first use it runs the shared bootstrap step, then the type
 * initializers of the listed data-access and utility classes in the order written, and it also
 * exposes two resource key constants.
 */
using System.Runtime.CompilerServices;

namespace Borland.Data.Units
{
	public sealed class DBXMetaDataCommand
	{
		/// <summary>
		/// The value pairs a qualified class name with the constant's own name after a colon.
		/// </summary>
		[Borland.Delphi.TResourceKeyString]
		public const string SBeforeRow = @"Borland.Data.DBXMetaDataCommand:SBeforeRow";

		[Borland.Delphi.TResourceKeyString]
		public const string SAfterRow = @"Borland.Data.DBXMetaDataCommand:SAfterRow";

		#region Static Constructor

		/// <summary>
		/// Because the class declares an explicit static constructor, the runtime runs it once,
		/// just before the first call to one of its static methods.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DBXMetaDataCommand()
		{
			// The shared bootstrap runs before any type initializer below.
			Bootstrap.RuntimeInitializer.Initialize();
			// Inside this class's own static constructor, the runtime treats its initializer as
			// already in progress on this thread, so this call returns without running it again.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataCommand).TypeHandle);
			// RunClassConstructor runs a type's static constructor only if it has not run yet, so
			// the order of these lines fixes the order of first-time initialization.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXTableStorage).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataReader).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSqlScanner).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatform).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPlatformUtil).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXMetaDataNames).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// Called last, after every listed type is initialized; its body is empty.
			EnsureCommandTypesLoaded();
		}

		#endregion
		
		#region Static Methods

		/// <summary>
		/// The body is empty, so an outside call only has the effect of making the static
		/// constructor above run first; NoInlining keeps it a real call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static void EnsureCommandTypesLoaded()
		{
		}

		#endregion
		
		#region Nested Types

		private static class CommandHolder
		{
			#pragma warning disable 169
			private static TDBXMetaDataCommand metaDataCommand;
			#pragma warning restore 169

		}


		#endregion
	}
}
