using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Borland.Data
{
	[TUnitName("Borland.Data.DBXInterbaseMetaDataReader")]
	public class TDBXInterbaseMetaDataReader : TDBXInterbaseCustomMetaDataReader {
		[ComVisible(false), CLSCompliant(false)]
		public class MetaDataReaderClassInfo : TDBXInterbaseCustomMetaDataReader.ReaderClassInfo {
			public static MetaDataReaderClassInfo SharedInstance2;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public MetaDataReaderClassInfo() : base() {
				// Every constructor and static constructor in this file calls the runtime
				// initializer first, before touching any other state. A new member that runs
				// before it could see shared runtime state that has not been set up yet.
				Bootstrap.RuntimeInitializer.Initialize();
				// The type handle recorded here must be TDBXInterbaseMetaDataReader, the type that
				// CreateInstance builds. If the two ever disagree, the class-info describes one
				// type but creates another.
				FInstanceTypeHandle = typeof(TDBXInterbaseMetaDataReader).TypeHandle;
				// The parent link is the parent class-info's SharedInstance, so the chain of
				// class-info objects follows the C# inheritance chain of the reader types.
				// Pointing it elsewhere would change which class is seen as this one's parent.
				FClassParent = TDBXInterbaseCustomMetaDataReader.ReaderClassInfo.SharedInstance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static MetaDataReaderClassInfo() {
				Bootstrap.RuntimeInitializer.Initialize();
				// SharedInstance2 is created once per application domain by this static
				// constructor. It is the class-info singleton for this reader, and it sits beside
				// the SharedInstance inherited from the parent class-info rather than replacing
				// it.
				SharedInstance2 = new MetaDataReaderClassInfo();
				// Running the outer class's static constructor here, after SharedInstance2 is
				// assigned, means any type-level setup of TDBXInterbaseMetaDataReader has
				// completed before SharedInstance2 is handed out. Moving this call above the
				// assignment could let that setup observe a null SharedInstance2.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXInterbaseMetaDataReader).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance() {
				return new TDBXInterbaseMetaDataReader();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXInterbaseMetaDataReader() {
			Bootstrap.RuntimeInitializer.Initialize();
			// Running the static constructor of the unit type
			// Borland.Data.Units.DBXInterbaseMetaDataReader ensures that the unit's
			// initialization has run before this class is first used.
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInterbaseMetaDataReader).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXInterbaseMetaDataReader() {
			Bootstrap.RuntimeInitializer.Initialize();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchCatalogs() {
			TDBXColumnDescriptor[] tDBXColumnDescriptors = TDBXMetaDataCollectionColumns.CreateCatalogsColumns();
			return new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(2, Strings.ResourceStrings.ResolveString(144762), tDBXColumnDescriptors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchSchemas([In] string CatalogName) {
			TDBXColumnDescriptor[] tDBXColumnDescriptors = TDBXMetaDataCollectionColumns.CreateSchemasColumns();
			return new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(3, Strings.ResourceStrings.ResolveString(144782), tDBXColumnDescriptors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchColumnConstraints([In] string CatalogName, [In] string SchemaName, [In] string TableName) {
			TDBXColumnDescriptor[] tDBXColumnDescriptors = TDBXMetaDataCollectionColumns.CreateColumnConstraintsColumns();
			return new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(8, Strings.ResourceStrings.ResolveString(144800), tDBXColumnDescriptors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchSynonyms([In] string CatalogName, [In] string SchemaName, [In] string SynonymName) {
			TDBXColumnDescriptor[] tDBXColumnDescriptors = TDBXMetaDataCollectionColumns.CreateSynonymsColumns();
			return new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(6, Strings.ResourceStrings.ResolveString(144838), tDBXColumnDescriptors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackages([In] string CatalogName, [In] string SchemaName, [In] string PackageName) {
			TDBXColumnDescriptor[] tDBXColumnDescriptors = TDBXMetaDataCollectionColumns.CreatePackagesColumns();
			return new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(16, Strings.ResourceStrings.ResolveString(144858), tDBXColumnDescriptors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageProcedures([In] string CatalogName, [In] string SchemaName, [In] string PackageName, [In] string ProcedureName, [In] string ProcedureType) {
			TDBXColumnDescriptor[] tDBXColumnDescriptors = TDBXMetaDataCollectionColumns.CreatePackageProceduresColumns();
			return new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(17, Strings.ResourceStrings.ResolveString(144878), tDBXColumnDescriptors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageProcedureParameters([In] string CatalogName, [In] string SchemaName, [In] string PackageName, [In] string ProcedureName, [In] string ParameterName) {
			TDBXColumnDescriptor[] tDBXColumnDescriptors = TDBXMetaDataCollectionColumns.CreatePackageProcedureParametersColumns();
			return new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(18, Strings.ResourceStrings.ResolveString(144916), tDBXColumnDescriptors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageSources([In] string CatalogName, [In] string SchemaName, [In] string PackageName) {
			TDBXColumnDescriptor[] tDBXColumnDescriptors = TDBXMetaDataCollectionColumns.CreatePackageSourcesColumns();
			return new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(19, Strings.ResourceStrings.ResolveString(144972), tDBXColumnDescriptors);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetProductName() {
			return Strings.ResourceStrings.ResolveString(145004);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool IsDescendingIndexSupported() {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool IsDescendingIndexColumnsSupported() {
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool IsNestedTransactionsSupported() {
			return true;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForTables() {
			return Strings.ResourceStrings.ResolveString(145026);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForViews() {
			return Strings.ResourceStrings.ResolveString(146066);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForColumns() {
			return Strings.ResourceStrings.ResolveString(146508);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForIndexes() {
			return Strings.ResourceStrings.ResolveString(147680);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForIndexColumns() {
			return Strings.ResourceStrings.ResolveString(148760);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForForeignKeys() {
			return Strings.ResourceStrings.ResolveString(150036);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForForeignKeyColumns() {
			return Strings.ResourceStrings.ResolveString(150630);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForProcedures() {
			return Strings.ResourceStrings.ResolveString(153066);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForProcedureSources() {
			return Strings.ResourceStrings.ResolveString(154400);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForProcedureParameters() {
			return Strings.ResourceStrings.ResolveString(154916);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForUsers() {
			return Strings.ResourceStrings.ResolveString(157638);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForRoles() {
			return Strings.ResourceStrings.ResolveString(157734);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string[] GetReservedWords() {
			return new string[]
			{
				Strings.ResourceStrings.ResolveString(157830),
				Strings.ResourceStrings.ResolveString(157846),
				Strings.ResourceStrings.ResolveString(157862),
				Strings.ResourceStrings.ResolveString(157872),
				Strings.ResourceStrings.ResolveString(157886),
				Strings.ResourceStrings.ResolveString(157900),
				Strings.ResourceStrings.ResolveString(157910),
				Strings.ResourceStrings.ResolveString(157924),
				Strings.ResourceStrings.ResolveString(157934),
				Strings.ResourceStrings.ResolveString(157944),
				Strings.ResourceStrings.ResolveString(157952),
				Strings.ResourceStrings.ResolveString(157962),
				Strings.ResourceStrings.ResolveString(157984),
				Strings.ResourceStrings.ResolveString(157992),
				Strings.ResourceStrings.ResolveString(158004),
				Strings.ResourceStrings.ResolveString(158022),
				Strings.ResourceStrings.ResolveString(158032),
				Strings.ResourceStrings.ResolveString(158046),
				Strings.ResourceStrings.ResolveString(158066),
				Strings.ResourceStrings.ResolveString(158088),
				Strings.ResourceStrings.ResolveString(158104),
				Strings.ResourceStrings.ResolveString(158118),
				Strings.ResourceStrings.ResolveString(158136),
				Strings.ResourceStrings.ResolveString(158148),
				Strings.ResourceStrings.ResolveString(158168),
				Strings.ResourceStrings.ResolveString(158186),
				Strings.ResourceStrings.ResolveString(158202),
				Strings.ResourceStrings.ResolveString(158210),
				Strings.ResourceStrings.ResolveString(158224),
				Strings.ResourceStrings.ResolveString(158242),
				Strings.ResourceStrings.ResolveString(158254),
				Strings.ResourceStrings.ResolveString(158266),
				Strings.ResourceStrings.ResolveString(158288),
				Strings.ResourceStrings.ResolveString(158324),
				Strings.ResourceStrings.ResolveString(158350),
				Strings.ResourceStrings.ResolveString(158364),
				Strings.ResourceStrings.ResolveString(158398),
				Strings.ResourceStrings.ResolveString(158438),
				Strings.ResourceStrings.ResolveString(158456),
				Strings.ResourceStrings.ResolveString(158478),
				Strings.ResourceStrings.ResolveString(158494),
				Strings.ResourceStrings.ResolveString(158510),
				Strings.ResourceStrings.ResolveString(158532),
				Strings.ResourceStrings.ResolveString(158558),
				Strings.ResourceStrings.ResolveString(158578),
				Strings.ResourceStrings.ResolveString(158592),
				Strings.ResourceStrings.ResolveString(158618),
				Strings.ResourceStrings.ResolveString(158636),
				Strings.ResourceStrings.ResolveString(158660),
				Strings.ResourceStrings.ResolveString(158684),
				Strings.ResourceStrings.ResolveString(158704),
				Strings.ResourceStrings.ResolveString(158718),
				Strings.ResourceStrings.ResolveString(158734),
				Strings.ResourceStrings.ResolveString(158752),
				Strings.ResourceStrings.ResolveString(158770),
				Strings.ResourceStrings.ResolveString(158798),
				Strings.ResourceStrings.ResolveString(158826),
				Strings.ResourceStrings.ResolveString(158864),
				Strings.ResourceStrings.ResolveString(158880),
				Strings.ResourceStrings.ResolveString(158900),
				Strings.ResourceStrings.ResolveString(158912),
				Strings.ResourceStrings.ResolveString(158922),
				Strings.ResourceStrings.ResolveString(158938),
				Strings.ResourceStrings.ResolveString(158952),
				Strings.ResourceStrings.ResolveString(158962),
				Strings.ResourceStrings.ResolveString(158980),
				Strings.ResourceStrings.ResolveString(158998),
				Strings.ResourceStrings.ResolveString(159016),
				Strings.ResourceStrings.ResolveString(159032),
				Strings.ResourceStrings.ResolveString(159044),
				Strings.ResourceStrings.ResolveString(159068),
				Strings.ResourceStrings.ResolveString(159088),
				Strings.ResourceStrings.ResolveString(159112),
				Strings.ResourceStrings.ResolveString(159136),
				Strings.ResourceStrings.ResolveString(159154),
				Strings.ResourceStrings.ResolveString(159174),
				Strings.ResourceStrings.ResolveString(159182),
				Strings.ResourceStrings.ResolveString(159198),
				Strings.ResourceStrings.ResolveString(159214),
				Strings.ResourceStrings.ResolveString(159226),
				Strings.ResourceStrings.ResolveString(159238),
				Strings.ResourceStrings.ResolveString(159250),
				Strings.ResourceStrings.ResolveString(159262),
				Strings.ResourceStrings.ResolveString(159272),
				Strings.ResourceStrings.ResolveString(159298),
				Strings.ResourceStrings.ResolveString(159314),
				Strings.ResourceStrings.ResolveString(159328),
				Strings.ResourceStrings.ResolveString(159350),
				Strings.ResourceStrings.ResolveString(159368),
				Strings.ResourceStrings.ResolveString(159384),
				Strings.ResourceStrings.ResolveString(159396),
				Strings.ResourceStrings.ResolveString(159412),
				Strings.ResourceStrings.ResolveString(159432),
				Strings.ResourceStrings.ResolveString(159450),
				Strings.ResourceStrings.ResolveString(159464),
				Strings.ResourceStrings.ResolveString(159478),
				Strings.ResourceStrings.ResolveString(159490),
				Strings.ResourceStrings.ResolveString(159506),
				Strings.ResourceStrings.ResolveString(159520),
				Strings.ResourceStrings.ResolveString(159530),
				Strings.ResourceStrings.ResolveString(159548),
				Strings.ResourceStrings.ResolveString(159562),
				Strings.ResourceStrings.ResolveString(159580),
				Strings.ResourceStrings.ResolveString(159592),
				Strings.ResourceStrings.ResolveString(159604),
				Strings.ResourceStrings.ResolveString(159624),
				Strings.ResourceStrings.ResolveString(159642),
				Strings.ResourceStrings.ResolveString(159664),
				Strings.ResourceStrings.ResolveString(159680),
				Strings.ResourceStrings.ResolveString(159696),
				Strings.ResourceStrings.ResolveString(159708),
				Strings.ResourceStrings.ResolveString(159722),
				Strings.ResourceStrings.ResolveString(159736),
				Strings.ResourceStrings.ResolveString(159774),
				Strings.ResourceStrings.ResolveString(159822),
				Strings.ResourceStrings.ResolveString(159838),
				Strings.ResourceStrings.ResolveString(159850),
				Strings.ResourceStrings.ResolveString(159862),
				Strings.ResourceStrings.ResolveString(159870),
				Strings.ResourceStrings.ResolveString(159892),
				Strings.ResourceStrings.ResolveString(159900),
				Strings.ResourceStrings.ResolveString(159920),
				Strings.ResourceStrings.ResolveString(159934),
				Strings.ResourceStrings.ResolveString(159956),
				Strings.ResourceStrings.ResolveString(159968),
				Strings.ResourceStrings.ResolveString(159982),
				Strings.ResourceStrings.ResolveString(159996),
				Strings.ResourceStrings.ResolveString(160020),
				Strings.ResourceStrings.ResolveString(160036),
				Strings.ResourceStrings.ResolveString(160046),
				Strings.ResourceStrings.ResolveString(160064),
				Strings.ResourceStrings.ResolveString(160076),
				Strings.ResourceStrings.ResolveString(160084),
				Strings.ResourceStrings.ResolveString(160106),
				Strings.ResourceStrings.ResolveString(160118),
				Strings.ResourceStrings.ResolveString(160130),
				Strings.ResourceStrings.ResolveString(160140),
				Strings.ResourceStrings.ResolveString(160166),
				Strings.ResourceStrings.ResolveString(160184),
				Strings.ResourceStrings.ResolveString(160196),
				Strings.ResourceStrings.ResolveString(160212),
				Strings.ResourceStrings.ResolveString(160222),
				Strings.ResourceStrings.ResolveString(160236),
				Strings.ResourceStrings.ResolveString(160248),
				Strings.ResourceStrings.ResolveString(160266),
				Strings.ResourceStrings.ResolveString(160300),
				Strings.ResourceStrings.ResolveString(160328),
				Strings.ResourceStrings.ResolveString(160340),
				Strings.ResourceStrings.ResolveString(160356),
				Strings.ResourceStrings.ResolveString(160366),
				Strings.ResourceStrings.ResolveString(160384),
				Strings.ResourceStrings.ResolveString(160418),
				Strings.ResourceStrings.ResolveString(160444),
				Strings.ResourceStrings.ResolveString(160458),
				Strings.ResourceStrings.ResolveString(160476),
				Strings.ResourceStrings.ResolveString(160486),
				Strings.ResourceStrings.ResolveString(160504),
				Strings.ResourceStrings.ResolveString(160520),
				Strings.ResourceStrings.ResolveString(160546),
				Strings.ResourceStrings.ResolveString(160560),
				Strings.ResourceStrings.ResolveString(160574),
				Strings.ResourceStrings.ResolveString(160594),
				Strings.ResourceStrings.ResolveString(160612),
				Strings.ResourceStrings.ResolveString(160626),
				Strings.ResourceStrings.ResolveString(160634),
				Strings.ResourceStrings.ResolveString(160650),
				Strings.ResourceStrings.ResolveString(160660),
				Strings.ResourceStrings.ResolveString(160672),
				Strings.ResourceStrings.ResolveString(160690),
				Strings.ResourceStrings.ResolveString(160718),
				Strings.ResourceStrings.ResolveString(160752),
				Strings.ResourceStrings.ResolveString(160780),
				Strings.ResourceStrings.ResolveString(160788),
				Strings.ResourceStrings.ResolveString(160796),
				Strings.ResourceStrings.ResolveString(160808),
				Strings.ResourceStrings.ResolveString(160820),
				Strings.ResourceStrings.ResolveString(160836),
				Strings.ResourceStrings.ResolveString(160844),
				Strings.ResourceStrings.ResolveString(160858),
				Strings.ResourceStrings.ResolveString(160872),
				Strings.ResourceStrings.ResolveString(160888),
				Strings.ResourceStrings.ResolveString(160914),
				Strings.ResourceStrings.ResolveString(160934),
				Strings.ResourceStrings.ResolveString(160946),
				Strings.ResourceStrings.ResolveString(160970),
				Strings.ResourceStrings.ResolveString(160984),
				Strings.ResourceStrings.ResolveString(161006),
				Strings.ResourceStrings.ResolveString(161028),
				Strings.ResourceStrings.ResolveString(161048),
				Strings.ResourceStrings.ResolveString(161066),
				Strings.ResourceStrings.ResolveString(161078),
				Strings.ResourceStrings.ResolveString(161098),
				Strings.ResourceStrings.ResolveString(161122),
				Strings.ResourceStrings.ResolveString(161144),
				Strings.ResourceStrings.ResolveString(161162),
				Strings.ResourceStrings.ResolveString(161182),
				Strings.ResourceStrings.ResolveString(161204),
				Strings.ResourceStrings.ResolveString(161226),
				Strings.ResourceStrings.ResolveString(161244),
				Strings.ResourceStrings.ResolveString(161268),
				Strings.ResourceStrings.ResolveString(161284),
				Strings.ResourceStrings.ResolveString(161296),
				Strings.ResourceStrings.ResolveString(161328),
				Strings.ResourceStrings.ResolveString(161352),
				Strings.ResourceStrings.ResolveString(161364),
				Strings.ResourceStrings.ResolveString(161376),
				Strings.ResourceStrings.ResolveString(161408),
				Strings.ResourceStrings.ResolveString(161432),
				Strings.ResourceStrings.ResolveString(161450),
				Strings.ResourceStrings.ResolveString(161466),
				Strings.ResourceStrings.ResolveString(161488),
				Strings.ResourceStrings.ResolveString(161508),
				Strings.ResourceStrings.ResolveString(161524),
				Strings.ResourceStrings.ResolveString(161540),
				Strings.ResourceStrings.ResolveString(161576),
				Strings.ResourceStrings.ResolveString(161594),
				Strings.ResourceStrings.ResolveString(161610),
				Strings.ResourceStrings.ResolveString(161624),
				Strings.ResourceStrings.ResolveString(161636),
				Strings.ResourceStrings.ResolveString(161656),
				Strings.ResourceStrings.ResolveString(161668),
				Strings.ResourceStrings.ResolveString(161686),
				Strings.ResourceStrings.ResolveString(161702),
				Strings.ResourceStrings.ResolveString(161718),
				Strings.ResourceStrings.ResolveString(161736),
				Strings.ResourceStrings.ResolveString(161752),
				Strings.ResourceStrings.ResolveString(161762),
				Strings.ResourceStrings.ResolveString(161778),
				Strings.ResourceStrings.ResolveString(161794),
				Strings.ResourceStrings.ResolveString(161808),
				Strings.ResourceStrings.ResolveString(161820),
				Strings.ResourceStrings.ResolveString(161840),
				Strings.ResourceStrings.ResolveString(161852),
				Strings.ResourceStrings.ResolveString(161872),
				Strings.ResourceStrings.ResolveString(161892),
				Strings.ResourceStrings.ResolveString(161904),
				Strings.ResourceStrings.ResolveString(161916),
				Strings.ResourceStrings.ResolveString(161934),
				Strings.ResourceStrings.ResolveString(161954),
				Strings.ResourceStrings.ResolveString(161978),
				Strings.ResourceStrings.ResolveString(162000),
				Strings.ResourceStrings.ResolveString(162020),
				Strings.ResourceStrings.ResolveString(162036),
				Strings.ResourceStrings.ResolveString(162058),
				Strings.ResourceStrings.ResolveString(162074),
				Strings.ResourceStrings.ResolveString(162098),
				Strings.ResourceStrings.ResolveString(162118),
				Strings.ResourceStrings.ResolveString(162128),
				Strings.ResourceStrings.ResolveString(162146),
				Strings.ResourceStrings.ResolveString(162160),
				Strings.ResourceStrings.ResolveString(162182),
				Strings.ResourceStrings.ResolveString(162206),
				Strings.ResourceStrings.ResolveString(162218),
				Strings.ResourceStrings.ResolveString(162230),
				Strings.ResourceStrings.ResolveString(162242),
				Strings.ResourceStrings.ResolveString(162264),
				Strings.ResourceStrings.ResolveString(162272),
				Strings.ResourceStrings.ResolveString(162298),
				Strings.ResourceStrings.ResolveString(162320),
				Strings.ResourceStrings.ResolveString(162346),
				Strings.ResourceStrings.ResolveString(162364),
				Strings.ResourceStrings.ResolveString(162376),
				Strings.ResourceStrings.ResolveString(162388),
				Strings.ResourceStrings.ResolveString(162400),
				Strings.ResourceStrings.ResolveString(162426),
				Strings.ResourceStrings.ResolveString(162440),
				Strings.ResourceStrings.ResolveString(162456),
				Strings.ResourceStrings.ResolveString(162474),
				Strings.ResourceStrings.ResolveString(162490),
				Strings.ResourceStrings.ResolveString(162504),
				Strings.ResourceStrings.ResolveString(162516),
				Strings.ResourceStrings.ResolveString(162530),
				Strings.ResourceStrings.ResolveString(162544),
				Strings.ResourceStrings.ResolveString(162560),
				Strings.ResourceStrings.ResolveString(162578),
				Strings.ResourceStrings.ResolveString(162598),
				Strings.ResourceStrings.ResolveString(162616),
				Strings.ResourceStrings.ResolveString(162634),
				Strings.ResourceStrings.ResolveString(162646),
				Strings.ResourceStrings.ResolveString(162658),
				Strings.ResourceStrings.ResolveString(162676),
				Strings.ResourceStrings.ResolveString(162688),
				Strings.ResourceStrings.ResolveString(162708),
				Strings.ResourceStrings.ResolveString(162722),
				Strings.ResourceStrings.ResolveString(162736),
				Strings.ResourceStrings.ResolveString(162748),
				Strings.ResourceStrings.ResolveString(162760),
				Strings.ResourceStrings.ResolveString(162774),
				Strings.ResourceStrings.ResolveString(162786)
			};
		}

	}
}
