using System;
using System.Runtime.InteropServices;
using System.Text;
using System.Windows.Forms;
using Borland.Vcl;

using Borland.Data;


namespace Borland.Data
{
	/// <summary>
	/// Read-only row cursor over a list of TDBXPool objects, one pool per row. Columns 0 to 4 are
	/// strings and 5 to 8 are integers.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXPool")]
	public class TDBXPoolRow : TDBXRow
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal bool MoveToNextRow()
		{
			bool a;
			if (CurrentIndex + 1 >= Pools.Count)
			{
				a = false;
			}
			else
			{
				CurrentIndex++;
				FGeneration++;
				a = true;
			}
			return a;
		}

		internal Borland.Vcl.TList Pools;
		internal int CurrentIndex;

		/// <summary>
		/// Reads a string column of the current pool. MoveToNextRow must have returned true first,
		/// because CurrentIndex starts at -1. IsNull is always cleared, so pool columns are never
		/// reported as null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void GetWideString(TDBXWideStringValue DbxValue, ref System.Text.StringBuilder WideStringBuilder, ref Borland.Delphi.LongBool IsNull)
		{
			IsNull = (Borland.Delphi.LongBool)0;
			TDBXPool a = Pools[CurrentIndex] as TDBXPool;
			string b = default(string);
			switch (DbxValue.ValueType.Ordinal)
			{
				case 0:
					b = a.connectionName;
					break;
				case 1:
					b = a.firstConnectionProperty;
					break;
				case 2:
					b = a.secondConnectionProperty;
					break;
				case 3:
					b = a.userName;
					break;
				case 4:
					b = a.delegationSignature;
					break;
				// Ordinals outside 0 to 4 are not string columns of this row.
				default:
					Borland.Delphi.Units.System.RaiseAssertionFailed(Strings.ResourceStrings.ResolveString(78378), Strings.ResourceStrings.ResolveString(78416), 711);
					break;
			}
			TDBXPlatform.CopyWideStringToBuilder(b, ref WideStringBuilder);
		}

		/// <summary>
		/// Reads an integer column of the current pool, with ordinals 5 to 8. The same cursor rule
		/// as GetWideString applies.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void GetInt32(TDBXInt32Value DbxValue, ref int Value, ref Borland.Delphi.LongBool IsNull)
		{
			IsNull = (Borland.Delphi.LongBool)0;
			TDBXPool a = Pools[CurrentIndex] as TDBXPool;
			switch (DbxValue.ValueType.Ordinal)
			{
				case 5:
					Value = a.acquireTimeout;
					break;
				case 6:
					Value = a.freeCount;
					break;
				case 7:
					Value = a.connectionCount;
					break;
				case 8:
					Value = a.maxConnections;
					break;
				default:
					Borland.Delphi.Units.System.RaiseAssertionFailed(Strings.ResourceStrings.ResolveString(78542), Strings.ResourceStrings.ResolveString(78580), 692);
					break;
			}
		}

		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PoolRowFactory : TDBXRow.RowMetaclass
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PoolRowFactory() : base()
			{
				FInstanceTypeHandle = typeof(TDBXPoolRow).TypeHandle;
				FClassParent = TDBXRow.RowMetaclass.Instance;
			}

			public static PoolRowFactory SharedInstance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PoolRowFactory()
			{
				SharedInstance = new PoolRowFactory();
				// Makes sure TDBXPoolRow's static setup has run before the shared factory is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXPoolRow).TypeHandle);
			}
		
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance(Borland.Vcl.TList PoolList, TDBXContext DBXContext)
			{
				object a = new TDBXPoolRow(PoolList, DBXContext);
				return a;
			}

		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXPoolRow(Borland.Vcl.TList PoolList, TDBXContext DBXContext) : base(DBXContext)
		{
			// Starts before the first pool, so the first MoveToNextRow lands on index 0.
			CurrentIndex = -1;
			Pools = PoolList;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXPoolRow()
		{
			// Forces the DBXPool unit's static initialization before any row type is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXPool).TypeHandle);
		}
	
	}

}
