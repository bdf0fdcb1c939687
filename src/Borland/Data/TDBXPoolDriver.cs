using System;
using System.Runtime.InteropServices;
using Borland.Data;
using Borland.Delphi;
using Borland.Vcl;
using Strings;
using System.Runtime.CompilerServices;
namespace Borland.Data
{
	/// <summary>
	/// This class implements the pooling driver. The driver hands out connections from the
	/// connection pools it has created, choosing the pool by the connection parameters. The driver
	/// registers its own command factory, so that commands of its connections are pooling commands.
	/// </summary>
	[TUnitName("Borland.Data.DBXPool")]
	public class TDBXPoolDriver : TDBXDriverEx
	{
		/// <summary>
		/// Holds TDBXPool objects. Only CreateConnection adds to it, and after Dispose it is null.
		/// </summary>
		internal Borland.Vcl.TList pools;

		/// <summary>
		/// A private pool search method. Returns the first pool which matches the connection
		/// builder, or null if there is none.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TDBXPool FindPool(TDBXConnectionBuilder CB)
		{
			TDBXPool Pool;
			string V1;
			string V2;
			// The signature and the two property values are read once and then passed to every
			// pool in the loop.
			string NS = CB.DelegationSignature;
			V1 = CB.InputConnectionProperties[ResourceStrings.ResolveString(77636)];
			V2 = CB.InputConnectionProperties[ResourceStrings.ResolveString(77660)];
			// Linear first-match search in creation order, so if several pools match, the oldest
			// one is used.
			for (int I = 0; I < pools.Count; I++)
			{
				Pool = pools[I] as TDBXPool;
				if (Pool.MatchesConnection(CB, CB.InputConnectionName, NS, V1, V2, CB.InputUserName))
				{
					return Pool;
				}
			}
			return null;
		}

		/// <summary>
		/// A method which frees the connections of all the pools created by this driver instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CloseAllPools()
		{
			TDBXPool Pool;
			for (int I = 0; I < pools.Count; I++)
			{
				Pool = pools[I] as TDBXPool;
				// Frees each pool's connections but keeps the pool objects in the list, so
				// CreateConnection reuses them later.
				Pool.FreeConnections();
			}
		}

		/// <summary>
		/// A driver command factory method.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal TDBXCommand CreatePoolCommand(TDBXContext aDBXContext, Borland.Data.TDBXConnection aConnection, 
			Borland.Data.TDBXCommand aCommand)
		{
			// aConnection must be a TDBXPoolConnection; for any other connection the cast yields
			// null and reading pool throws.
			TDBXCommand Result = new TDBXPoolCommand(aDBXContext, (aConnection as TDBXPoolConnection).pool);
			return Result;
		}

		/// <summary>
		/// This method overrides the corresponding DBX method with the same name. It frees the
		/// connections of all the pools created by this driver.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		override protected internal void Close()
		{
			CloseAllPools();
		}

		/// <summary>
		/// This method overrides the corresponding DBX method with the same name. It disposes of all
		/// the pools created by this driver instance.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				TDBXPool Pool;
				for (int I = 0; I < pools.Count; I++)
				{
					Pool = pools[I] as TDBXPool;
					// Every pool is disposed before the list itself is freed.
					Pool.Dispose();
				}
				// FreeAndNil needs a ref object, so the list passes through a local. Copying the
				// local back leaves pools null.
				object poolList = pools;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref poolList);
				pools = poolList as Borland.Vcl.TList;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// The constructor of the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXPoolDriver()
		{
			pools = new Borland.Vcl.TList();
			CacheUntilFinalization();
			// Commands of this resource-named type on this driver's connections are built by
			// CreatePoolCommand and bound to the connection's pool.
			AddCommandFactory(ResourceStrings.ResolveString(77680), new TDBXCreateCommandEvent(CreatePoolCommand));
		}

		/// <summary>
		/// Provides a connection from the pool matching the connection builder, creating the pool
		/// first if it does not exist.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		override protected internal Borland.Data.TDBXConnection CreateConnection(Borland.Data.TDBXConnectionBuilder 
			ConnectionBuilder)
		{
			TDBXPool Pool = FindPool(ConnectionBuilder);
			// The first builder with no matching pool creates a new pool. The pool stays in the
			// list until the driver is disposed.
			if (Pool == null)
			{
				Pool = new TDBXPool(this, ConnectionBuilder);
				pools.Add(Pool);
			}
			// The pool decides whether an idle connection is reused or a new one is opened.
			return Pool.AcquireConnection(ConnectionBuilder);
		}

		/// <summary>
		/// This method overrides the corresponding DBX method with the same name.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		override public string GetDriverVersion()
		{
			return ResourceStrings.ResolveString(77700);
		}

		/// <summary>Runs the class constructor of the DBXPool unit on first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXPoolDriver()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPool).TypeHandle);
		}

		/// <summary>
		/// The class reference that creates instances of <see cref="TDBXPoolDriver"/>.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class PoolDriverFactory : TDBXDriverEx.DriverExClass
		{
			/// <summary>
			/// Statically defined constructor instance.
			/// </summary>
			public static TDBXPoolDriver.PoolDriverFactory Instance77;

			/// <summary>
			/// The constructor of the class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PoolDriverFactory()

			{
				FInstanceTypeHandle = typeof(TDBXPoolDriver).TypeHandle;
				FClassParent = TDBXDriverEx.DriverExClass.Instance;
			}

			/// <summary>
			/// Creates the static instance and runs the class constructor of the driver.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PoolDriverFactory()
			{
				Instance77 = new Borland.Data.TDBXPoolDriver.PoolDriverFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXPoolDriver).TypeHandle);
			}
	
			/// <summary>
			/// Creates a new pooling driver.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			virtual public object CreateInstance()
			{
				object Result = new TDBXPoolDriver();
				return Result;
			}
		}
	}
}
