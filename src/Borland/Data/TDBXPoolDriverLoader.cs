using System;
using System.Runtime.InteropServices;
using Borland.Data;
using Borland.Delphi;
using Strings;
using System.Runtime.CompilerServices;
namespace Borland.Data
{
	/// <summary>
	/// The loader of the DBX pooling driver. It creates a <see cref="Borland.Data.TDBXPoolDriver"/>
	/// when the driver definition asks for the pooling driver.
	/// </summary>
	[TUnitName("Borland.Data.DBXPool")]
	public class TDBXPoolDriverLoader : TDBXDriverLoader
	{
		/// <summary>
		/// The constructor of the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXPoolDriverLoader()
		{
		}

		/// <summary>
		/// An overridden method that instantiates the driver.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXDriver Load(Borland.Data.TDBXDriverDef DriverDef)
		{
			TDBXDriver Result = null;
			// A pool driver is created only when this driver property equals the expected resource
			// value under CompareStrings; otherwise null is returned.
			if (Borland.Delphi.Units.System.CompareStrings(DriverDef.FDriverProperties[ResourceStrings.ResolveString(77594)], 
				ResourceStrings.ResolveString(77618)) == 0)
			{
				Result = new TDBXPoolDriver();
			}
			return Result;
		}

		/// <summary>Runs the class constructor of the DBXPool unit on first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXPoolDriverLoader()
		{
			// Makes sure the DBXPool unit's static setup has finished before this class is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPool).TypeHandle);
		}

		/// <summary>
		/// The class reference that creates instances of <see cref="TDBXPoolDriverLoader"/>.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class PoolDriverLoaderFactory : TDBXDriverLoader.DriverLoaderClassType
		{
			/// <summary>
			/// Statically defined constructor instance.
			/// </summary>
			public static TDBXPoolDriverLoader.PoolDriverLoaderFactory Instance;

			/// <summary>
			/// The constructor of the class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PoolDriverLoaderFactory()

			{
				FInstanceTypeHandle = typeof(TDBXPoolDriverLoader).TypeHandle;
				// Links this factory to the base driver loader class reference for class-parent
				// queries.
				FClassParent = TDBXDriverLoader.DriverLoaderClassType.Instance;
			}

			/// <summary>
			/// Creates the static instance and runs the class constructor of the loader.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PoolDriverLoaderFactory()
			{
				// The instance is set before the loader's class constructor runs.
				Instance = new Borland.Data.TDBXPoolDriverLoader.PoolDriverLoaderFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXPoolDriverLoader).TypeHandle);
			}
	
			/// <summary>
			/// Creates a new pooling driver loader.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			override public object CreateInstance()
			{
				// Each call returns a new loader; it holds no state between Load calls.
				object Result = new TDBXPoolDriverLoader();
				return Result;
			}
		}
	}
}
