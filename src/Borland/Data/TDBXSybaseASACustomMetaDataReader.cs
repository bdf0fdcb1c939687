using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	/// <summary>
	/// Base of the SQL Anywhere metadata reader. The dialect's queries, type table and reserved
	/// words are supplied by TDBXSybaseASAMetaDataReader; everything else is the base reader's.
	/// </summary>
	[TUnitName("Borland.Data.DBXSybaseASAMetaDataReader")]
	public abstract class TDBXSybaseASACustomMetaDataReader : TDBXBaseMetaDataReader
	{
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXSybaseASACustomMetaDataReader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASAMetaDataReader).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXSybaseASACustomMetaDataReader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}

		/// <summary>Class reference of the abstract SQL Anywhere reader.</summary>
		[CLSCompliant(false), ComVisible(false)]
		public class ReaderClassBase : TDBXBaseMetaDataReader.ReaderFactory
		{
			public static TDBXSybaseASACustomMetaDataReader.ReaderClassBase Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ReaderClassBase()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXSybaseASACustomMetaDataReader).TypeHandle;
				FClassParent = TDBXBaseMetaDataReader.ReaderFactory.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ReaderClassBase()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TDBXSybaseASACustomMetaDataReader.ReaderClassBase();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXSybaseASACustomMetaDataReader).TypeHandle);
			}

			/// <summary>The class is abstract, so no instance is made.</summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				return null;
			}
		}
	}
}
