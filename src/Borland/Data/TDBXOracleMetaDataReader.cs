using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// The Oracle metadata reader that TDBXOracleMetaDataCommandFactory creates. The column and
	/// index-column cursors and the data type population come from TDBXOracleCustomMetaDataReader.
	/// The dialect's product name, queries, type table and reserved words are not part of this code
	/// base, so those members are the base reader's, which raise TDBXMetaDataError.
	/// </summary>
	[TUnitName("Borland.Data.DBXOracleMetaDataReader")]
	public class TDBXOracleMetaDataReader : TDBXOracleCustomMetaDataReader
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXOracleMetaDataReader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXOracleMetaDataReader).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXOracleMetaDataReader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>Class reference of the Oracle reader.</summary>
		[CLSCompliant(false), ComVisible(false)]
		public class OracleReaderClass : TDBXOracleCustomMetaDataReader.OracleMetaDataReaderClass
		{
			public static TDBXOracleMetaDataReader.OracleReaderClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public OracleReaderClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXOracleMetaDataReader).TypeHandle;
				FClassParent = TDBXOracleCustomMetaDataReader.OracleMetaDataReaderClass.Instance30;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static OracleReaderClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TDBXOracleMetaDataReader.OracleReaderClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXOracleMetaDataReader).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object result = new TDBXOracleMetaDataReader();
				return result;
			}
		}
	}
}
