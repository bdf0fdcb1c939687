using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// Base of the objects that TDBXDriverRegistry asks for drivers. Each loader is registered
	/// under FLoaderName; Load returns a new driver for a definition it serves, or null so that the
	/// registry asks the next loader.
	/// </summary>
	[TUnitName("Borland.Data.DBXCommon")]
	public abstract class TDBXDriverLoader : IDisposable
	{
		protected internal string FLoaderName;

		public abstract TDBXDriver Load(TDBXDriverDef DriverDef);

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDriverLoader()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXCommon).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXDriverLoader()
		{
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
		}

		/// <summary>Class reference of the loaders; the loader class is abstract.</summary>
		[CLSCompliant(false), ComVisible(false)]
		public class DriverLoaderClassType : ComponentClassType
		{
			public static TDBXDriverLoader.DriverLoaderClassType Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DriverLoaderClassType()
			{
				this.FInstanceTypeHandle = typeof(TDBXDriverLoader).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static DriverLoaderClassType()
			{
				Instance = new TDBXDriverLoader.DriverLoaderClassType();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXDriverLoader).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				return null;
			}
		}
	}
}
