using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Vcl
{
	/// <summary>
	/// The general dbExpress data set: runs the query, table or stored procedure named by
	/// CommandText and CommandType (a query by default) over SQLConnection.
	/// </summary>
	[TUnitName("Borland.Vcl.SqlExpr")]
	public class TSQLDataSet : TCustomSQLDataSet
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TSQLDataSet(System.ComponentModel.Component AOwner)
			: base(AOwner)
		{
			commandKind = TSQLCommandType.ctQuery;
			metadataEnabled = true;
		}

		/// <summary>Class reference of TSQLDataSet.</summary>
		[ComVisible(false), CLSCompliant(false)]
		public class SQLDataSetFactory : TCustomSQLDataSet.ClassRegistrar
		{
			public static SQLDataSetFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			static SQLDataSetFactory()
			{
				Instance = new SQLDataSetFactory();
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public SQLDataSetFactory()
			{
				FInstanceTypeHandle = typeof(TSQLDataSet).TypeHandle;
				FClassParent = TCustomSQLDataSet.ClassRegistrar.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateNestedDataSetInstance(System.ComponentModel.Component AOwner)
			{
				return new TSQLDataSet(AOwner);
			}
		}
	}
}
