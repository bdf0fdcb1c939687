using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Vcl;

using Borland.Data;


namespace Borland.Data
{
	[Borland.Delphi.TUnitName("Borland.Data.DBXDynalinkManaged")]
	public class TDBXDynalinkDriverLoader : TDBXDynalinkDriverCommonLoader
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override TDBXMethodTable CreateMethodTable()
		{
			TDBXMethodTable a = new TManagedMethodTable(FLibraryHandle);
			return a;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override TDBXDynalinkDriver CreateDynalinkDriver()
		{
			TDBXDynalinkDriver a = new TDBXDynalinkDriverManaged(null, FDriverHandle, FMethodTable);
			return a;
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DynalinkDriverLoaderFactory : TDBXDynalinkDriverCommonLoader.DynalinkDriverCommonLoaderFactory
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DynalinkDriverLoaderFactory() : base()
			{
				FInstanceTypeHandle = typeof(TDBXDynalinkDriverLoader).TypeHandle;
				FClassParent = TDBXDynalinkDriverCommonLoader.DynalinkDriverCommonLoaderFactory.SharedInstance;
			}

			public static DynalinkDriverLoaderFactory SharedInstance6;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DynalinkDriverLoaderFactory()
			{
				// The field name SharedInstance6 is kept so it does not hide the base factory's
				// SharedInstance.
				SharedInstance6 = new DynalinkDriverLoaderFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXDynalinkDriverLoader).TypeHandle);
			}
		
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object a = new TDBXDynalinkDriverLoader();
				return a;
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXDynalinkDriverLoader() : base()
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXDynalinkDriverLoader()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDynalinkManaged).TypeHandle);
		}
	
	}

}
