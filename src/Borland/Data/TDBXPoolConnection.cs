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
	/// A connection handed out by the <see cref="Borland.Data.TDBXPoolDriver"/>. It delegates to a
	/// pooled connection and gives that connection back to its pool when disposed.
	/// </summary>
	[TUnitName("Borland.Data.DBXPool")]
	public class TDBXPoolConnection : TDBXDelegateConnection
	{
		/// <summary>
		/// Driver that handed out this connection; set once in the constructor.
		/// </summary>
		internal TDBXPoolDriver poolDriver;
		/// <summary>
		/// Pool that receives the underlying connection back on Dispose.
		/// </summary>
		internal TDBXPool pool;

		/// <summary>
		/// An overridden method used for returning the list of the supported command types.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		override protected internal void DerivedGetCommandTypes(Borland.Vcl.TStrings List)
		{
			// The add is skipped when resource string 77738 is already listed. Entries added here
			// come before those the base adds.
			if (List.IndexOf(ResourceStrings.ResolveString(77738)) < 0)
			{
				List.Add(ResourceStrings.ResolveString(77758));
			}
			base.DerivedGetCommandTypes(List);
		}

		/// <summary>
		/// An overridden method used for returning the list of commands of a given command type.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		override protected internal void DerivedGetCommands(string CommandType, Borland.Vcl.TStrings List)
		{
			// Only the command type matching resource string 77778 gets the extra entry. The base
			// entries are always appended after it.
			if (Borland.Delphi.Units.System.CompareStrings(CommandType, ResourceStrings.ResolveString(77778)) == 0)
			{
				List.Add(ResourceStrings.ResolveString(77798));
			}
			base.DerivedGetCommands(CommandType, List);
		}

		/// <summary>
		/// The constructor of the class.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXPoolConnection(TDBXPool Pool, TDBXConnectionBuilder ConnectionBuilder, 
			TDBXPoolDriver PoolDriver, Borland.Data.TDBXConnection Connection)

			: base(ConnectionBuilder, Connection)
		{
			poolDriver = PoolDriver;
			pool = Pool;
		}

		/// <summary>
		/// A dispose method. It returns the underlying connection to the pool.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		override public void Dispose()
		{
			if (!Disposed_)
			{
				// The connection goes back to the pool, and the field is cleared before
				// base.Dispose, so this wrapper no longer holds the pooled connection.
				pool.ReturnConnection(FConnection);
				FConnection = null;
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// An overridden method that creates a morphic command bound to this connection.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		override public Borland.Data.TDBXCommand CreateCommand()
		{
			// Commands are morphic commands over this wrapper, not commands created by the
			// delegated connection.
			Borland.Data.TDBXCommand Result = new TDBXMorphicCommand(FDBXContext, this);
			return Result;
		}

		/// <summary>Runs the class constructor of the DBXPool unit on first use.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXPoolConnection()
		{
			// Makes sure the DBXPool unit's static setup has finished before this class is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPool).TypeHandle);
		}

		/// <summary>
		/// The class reference that creates instances of <see cref="TDBXPoolConnection"/>.
		/// </summary>
		[ComVisible(false), CLSCompliant(false)]
		public class PoolConnectionFactory : TDBXDelegateConnection.DelegateConnectionFactory
		{
			/// <summary>
			/// Statically defined constructor instance.
			/// </summary>
			public static TDBXPoolConnection.PoolConnectionFactory Instance76;

			/// <summary>
			/// The constructor of the class.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PoolConnectionFactory()

			{
				FInstanceTypeHandle = typeof(TDBXPoolConnection).TypeHandle;
				FClassParent = TDBXDelegateConnection.DelegateConnectionFactory.Instance;
			}

			/// <summary>
			/// Creates the static instance and runs the class constructor of the connection.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PoolConnectionFactory()
			{
				// The instance is set before the connection's class constructor runs.
				Instance76 = new Borland.Data.TDBXPoolConnection.PoolConnectionFactory();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXPoolConnection).TypeHandle);
			}
	
			/// <summary>
			/// Creates a new pooling connection.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			virtual public object CreateInstance(TDBXPool Pool, TDBXConnectionBuilder ConnectionBuilder, TDBXPoolDriver PoolDriver, 
				Borland.Data.TDBXConnection Connection)
			{
				// Each call wraps the given connection in a new wrapper; disposing that wrapper
				// returns the connection to Pool.
				object Result = new TDBXPoolConnection(Pool, ConnectionBuilder, PoolDriver, Connection);
				return Result;
			}
		}
	}
}
