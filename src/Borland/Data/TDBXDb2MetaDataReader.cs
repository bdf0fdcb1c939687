using System;
using Borland.Data;
using Borland.Delphi;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Data.Units;
namespace Borland.Data
{
	/// <summary>
	/// Reader for the DB2 dialect. Catalog queries, type descriptions and reserved words all come
	/// from resource strings; catalogs, column constraints, packages and users always yield empty
	/// collections.
	/// </summary>
	[TUnitName("Borland.Data.DBXDb2MetaDataReader")]
	public class TDBXDb2MetaDataReader: TDBXBaseMetaDataReader
	{
		/// <summary>
		/// Factory that the metadata layer uses to build this reader. It is also linked to the base
		/// reader's factory as its parent.
		/// </summary>
		[ComVisible(false)]
		[System.CLSCompliant(false)]
		public class Db2ReaderClass: ReaderFactory
		{
			/// <summary>
			/// Shared factory, assigned once by the static constructor below before the reader
			/// class's own static setup runs.
			/// </summary>
			public static TDBXDb2MetaDataReader.Db2ReaderClass Instance3;
			/// <summary>
			/// Each constructor begins with the runtime initializer call, so the runtime is set up
			/// whichever entry point is reached first.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public Db2ReaderClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Ties this factory to the reader type that CreateInstance builds.
				FInstanceTypeHandle = typeof(TDBXDb2MetaDataReader).TypeHandle;
				// Reading the base factory's Instance here runs the base factory's static setup
				// before this factory is complete.
				FClassParent = TDBXBaseMetaDataReader.ReaderFactory.Instance;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			static Db2ReaderClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance3 is assigned before the reader's class constructor is forced to run, so
				// code reached from that static setup already sees a non-null factory.
				Instance3 = new TDBXDb2MetaDataReader.Db2ReaderClass();
				RuntimeHelpers.RunClassConstructor(typeof(TDBXDb2MetaDataReader).TypeHandle);
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object a;
				a = new TDBXDb2MetaDataReader();
				return a;
			}
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXDb2MetaDataReader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the static setup of the unit type before any reader instance exists, so its
			// resources are in place when the first Fetch or GetSql call resolves a string.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXDb2MetaDataReader).TypeHandle);
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXDb2MetaDataReader()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
		/// <summary>
		/// The empty collections below have no rows but still carry the column descriptors for
		/// their collection, so callers see the expected column layout. The first cursor argument
		/// differs for each collection and must stay paired with its descriptor set.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchCatalogs()
		{
			TDBXTableStorage a;
			TDBXColumnDescriptor[] b;
			b = TDBXMetaDataCollectionColumns.CreateCatalogsColumns();
			a = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(2, Strings.ResourceStrings.ResolveString(163898), b);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchColumnConstraints([In] string CatalogName, [In] string SchemaName, [In] string TableName)
		{
			TDBXTableStorage a;
			TDBXColumnDescriptor[] b;
			b = TDBXMetaDataCollectionColumns.CreateColumnConstraintsColumns();
			a = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(8, Strings.ResourceStrings.ResolveString(163918), b);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackages([In] string CatalogName, [In] string SchemaName, [In] string PackageName)
		{
			TDBXTableStorage a;
			TDBXColumnDescriptor[] b;
			b = TDBXMetaDataCollectionColumns.CreatePackagesColumns();
			a = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(16, Strings.ResourceStrings.ResolveString(163956), b);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageProcedures([In] string CatalogName, [In] string SchemaName, [In] string PackageName, [In] string ProcedureName, [In] string ProcedureType)
		{
			TDBXTableStorage a;
			TDBXColumnDescriptor[] b;
			b = TDBXMetaDataCollectionColumns.CreatePackageProceduresColumns();
			a = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(17, Strings.ResourceStrings.ResolveString(163976), b);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageProcedureParameters([In] string CatalogName, [In] string SchemaName, [In] string PackageName, [In] string ProcedureName, [In] string ParameterName)
		{
			TDBXTableStorage a;
			TDBXColumnDescriptor[] b;
			b = TDBXMetaDataCollectionColumns.CreatePackageProcedureParametersColumns();
			a = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(18, Strings.ResourceStrings.ResolveString(164014), b);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageSources([In] string CatalogName, [In] string SchemaName, [In] string PackageName)
		{
			TDBXTableStorage a;
			TDBXColumnDescriptor[] b;
			b = TDBXMetaDataCollectionColumns.CreatePackageSourcesColumns();
			a = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(19, Strings.ResourceStrings.ResolveString(164070), b);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchUsers()
		{
			TDBXTableStorage a;
			TDBXColumnDescriptor[] b;
			b = TDBXMetaDataCollectionColumns.CreateUsersColumns();
			a = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(20, Strings.ResourceStrings.ResolveString(164102), b);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetProductName()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(164116);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetTableType()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(164126);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetViewType()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(164132);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSystemTableType()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(164138);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlProcedureQuoteChar()
		{
			string a;
			a = "";
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool IsSetRowSizeSupported()
		{
			bool a;
			a = true;
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForSchemas()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(164144);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForTables()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(164298);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForViews()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(165716);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForColumns()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(166198);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForIndexes()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(167068);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForIndexColumns()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(167964);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForForeignKeys()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(169048);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForForeignKeyColumns()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(169622);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForSynonyms()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(171780);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForProcedures()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(172474);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForProcedureSources()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(173426);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForProcedureParameters()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(174210);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForRoles()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(175262);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetVersion()
		{
			string a;
			a = Strings.ResourceStrings.ResolveString(175338);
			return a;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXDataTypeDescription[] GetDataTypeDescriptions()
		{
			TDBXDataTypeDescription[] a, b;
			a = new TDBXDataTypeDescription[14];
			// The two -1 arguments are the value the other entries use when they give no numbers
			// in those positions.
			a[0] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(175580), 5, 5L, Strings.ResourceStrings.ResolveString(175600), null, -1, -1, null, null, null, null, 215);
			a[1] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(175620), 6, 10L, Strings.ResourceStrings.ResolveString(175638), null, -1, -1, null, null, null, null, 215);
			a[2] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(175656), 18, 19L, Strings.ResourceStrings.ResolveString(175672), null, -1, -1, null, null, null, null, 215);
			a[3] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(175688), 27, 7L, Strings.ResourceStrings.ResolveString(175700), null, -1, -1, null, null, null, null, 198);
			a[4] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(175712), 7, 53L, Strings.ResourceStrings.ResolveString(175728), null, -1, -1, null, null, null, null, 198);
			// Only entry that fills the third string and gives 38 and 0 in the two integer slots
			// that every other entry sets to -1.
			a[5] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(175744), 8, 38L, Strings.ResourceStrings.ResolveString(175762), Strings.ResourceStrings.ResolveString(175800), 38, 0, null, null, null, null, 199);
			// Entries 6 and 7 share type code 1 and size 4000. They differ only in their strings
			// and in the last flag, 454 against 450, which differ by the single bit 4.
			a[6] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(175836), 1, 4000L, Strings.ResourceStrings.ResolveString(175858), Strings.ResourceStrings.ResolveString(175890), -1, -1, Strings.ResourceStrings.ResolveString(175912), Strings.ResourceStrings.ResolveString(175918), null, null, 454);
			a[7] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(175924), 1, 4000L, Strings.ResourceStrings.ResolveString(175942), Strings.ResourceStrings.ResolveString(175970), -1, -1, Strings.ResourceStrings.ResolveString(175992), Strings.ResourceStrings.ResolveString(175998), null, null, 450);
			// Same type code as the two entries above, but size 32700, and it gives no third
			// string.
			a[8] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(176004), 1, 32700L, Strings.ResourceStrings.ResolveString(176032), null, -1, -1, Strings.ResourceStrings.ResolveString(176060), Strings.ResourceStrings.ResolveString(176066), null, null, 226);
			// Size is int.MaxValue, 2147483647.
			a[9] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(176072), 3, 2147483647L, Strings.ResourceStrings.ResolveString(176084), null, -1, -1, null, null, null, null, 224);
			// Matches the entry above except for its strings and the last flag: 32992 is 224 plus
			// the bit 32768 (0x8000).
			a[10] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(176096), 3, 2147483647L, Strings.ResourceStrings.ResolveString(176108), null, -1, -1, null, null, null, null, 32992);
			// Entries 11 to 13 pass the two extra strings at the same positions as entries 6 to 8.
			a[11] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(176120), 2, 4L, Strings.ResourceStrings.ResolveString(176132), null, -1, -1, Strings.ResourceStrings.ResolveString(176144), Strings.ResourceStrings.ResolveString(176150), null, null, 198);
			a[12] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(176156), 10, 3L, Strings.ResourceStrings.ResolveString(176168), null, -1, -1, Strings.ResourceStrings.ResolveString(176180), Strings.ResourceStrings.ResolveString(176186), null, null, 198);
			a[13] = new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(176192), 24, 10L, Strings.ResourceStrings.ResolveString(176214), null, -1, -1, Strings.ResourceStrings.ResolveString(176236), Strings.ResourceStrings.ResolveString(176242), null, null, 198);
			b = a;
			return b;
		}
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string[] GetReservedWords()
		{
			string[] a, b;
			int[] c = {
				176248, 176258, 176272, 176286, 176296, 176316, 176330, 176344, 176354, 176364,
				176390, 176398, 176420, 176438, 176452, 176482, 176492, 176514, 176530, 176544,
				176562, 176578, 176602, 176610, 176624, 176636, 176652, 176670, 176696, 176716,
				176728, 176740, 176754, 176766, 176788, 176802, 176816, 176834, 176858, 176874,
				176890, 176908, 176924, 176940, 176962, 176980, 177004, 177028, 177048, 177068,
				177082, 177104, 177120, 177134, 177152, 177180, 177216, 177244, 177276, 177304,
				177342, 177378, 177406, 177422, 177436, 177448, 177468, 177478, 177490, 177514,
				177534, 177550, 177566, 177584, 177602, 177622, 177646, 177662, 177686, 177716,
				177736, 177760, 177780, 177788, 177804, 177816, 177836, 177852, 177870, 177882,
				177902, 177914, 177930, 177950, 177970, 177992, 178002, 178016, 178032, 178048,
				178070, 178092, 178110, 178126, 178138, 178158, 178174, 178188, 178210, 178222,
				178236, 178246, 178264, 178276, 178288, 178300, 178320, 178338, 178360, 178370,
				178386, 178394, 178406, 178420, 178438, 178452, 178470, 178486, 178498, 178510,
				178524, 178544, 178552, 178574, 178582, 178604, 178626, 178640, 178662, 178680,
				178694, 178708, 178734, 178750, 178772, 178784, 178792, 178808, 178830, 178848,
				178858, 178870, 178882, 178892, 178906, 178926, 178946, 178960, 178972, 178984,
				179004, 179018, 179034, 179052, 179072, 179084, 179102, 179122, 179134, 179146,
				179166, 179192, 179220, 179236, 179254, 179274, 179286, 179306, 179320, 179336,
				179346, 179368, 179376, 179394, 179412, 179432, 179456, 179480, 179504, 179522,
				179532, 179544, 179558, 179578, 179590, 179598, 179608, 179630, 179638, 179650,
				179678, 179698, 179714, 179722, 179736, 179746, 179760, 179784, 179802, 179824,
				179836, 179858, 179870, 179892, 179904, 179924, 179946, 179964, 179982, 179998,
				180022, 180044, 180062, 180074, 180092, 180104, 180118, 180138, 180162, 180188,
				180206, 180222, 180238, 180252, 180272, 180290, 180310, 180326, 180366, 180382,
				180400, 180416, 180430, 180450, 180468, 180478, 180490, 180500, 180510, 180532,
				180548, 180572, 180588, 180606, 180622, 180642, 180658, 180680, 180690, 180706,
				180722, 180734, 180750, 180770, 180780, 180794, 180814, 180828, 180844, 180856,
				180876, 180892, 180906, 180926, 180948, 180966, 180982, 180998, 181016, 181032,
				181046, 181070, 181082, 181090, 181116, 181134, 181146, 181158, 181170, 181184,
				181200, 181214, 181230, 181244, 181256, 181270, 181292, 181308, 181328, 181346,
				181358, 181370, 181388, 181400, 181414, 181428, 181440, 181450, 181464, 181476
			};
			// The result has exactly one string per id, in the same order as the ids; adding a
			// word means adding its id to the list above.
			a = new string[c.Length];
			for (int i = 0; i < c.Length; i++)
				a[i] = Strings.ResourceStrings.ResolveString(c[i]);
			b = a;
			return b;
		}
	}
}
