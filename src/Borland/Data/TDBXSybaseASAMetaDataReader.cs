using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;

namespace Borland.Data
{
	/// <summary>
	/// Metadata reader for SQL Anywhere. It returns fixed query text per collection, an empty
	/// cursor for collections it does not supply, and fixed tables of data types and reserved
	/// words.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXSybaseASAMetaDataReader")]
	public class TDBXSybaseASAMetaDataReader : Borland.Data.TDBXSybaseASACustomMetaDataReader
	{

		/// <summary>
		/// Class-info object used to create readers of this type without naming the type directly.
		/// </summary>
		[System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
		public class ReaderClassInfo : Borland.Data.TDBXSybaseASACustomMetaDataReader.ReaderClassBase
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ReaderClassInfo() : base()
			{
				// Runtime initialization runs before any field is set, so the parent info and type
				// handle are assigned into an initialized environment.
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(TDBXSybaseASAMetaDataReader).TypeHandle;
				// Links this info to the parent reader's info, so lookups can walk up to the base
				// class.
				FClassParent = Borland.Data.TDBXSybaseASACustomMetaDataReader.ReaderClassBase.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ReaderClassInfo()
			{
				// The single Instance is built here. Then the reader type's static constructor is
				// forced to run, so its unit initialization has happened before any reader is
				// created through this info.
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new TDBXSybaseASAMetaDataReader.ReaderClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXSybaseASAMetaDataReader).TypeHandle);
			}

			/// <summary>
			/// Returns a new reader on each call. Instances are never shared.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateReader()
			{
				System.Object result = default(System.Object);
				Borland.Data.TDBXSybaseASAMetaDataReader reader = default(Borland.Data.TDBXSybaseASAMetaDataReader);
				reader = new Borland.Data.TDBXSybaseASAMetaDataReader();
				result = reader;
				return result;
			}

			/// <summary>
			/// Hides the base Instance. Code that goes through the base type still sees the
			/// parent's info.
			/// </summary>
			public new static Borland.Data.TDBXSybaseASAMetaDataReader.ReaderClassInfo Instance;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXSybaseASAMetaDataReader()
		{
			// Forces the unit class constructor to run first, so unit-level state exists before
			// any instance method runs.
			Bootstrap.RuntimeInitializer.Initialize();
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASAMetaDataReader).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXSybaseASAMetaDataReader()
		{
			// Repeated in the instance constructor so initialization also holds when an instance
			// is the first thing touched.
			Bootstrap.RuntimeInitializer.Initialize();
		}


		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Borland.Data.TDBXTableStorage FetchCatalogs()
		{
			Borland.Data.TDBXTableStorage result = default(Borland.Data.TDBXTableStorage);
			Borland.Data.TDBXColumnDescriptor[] columns = Borland.Data.TDBXMetaDataCollectionColumns.CreateCatalogsColumns();
			
			// Unsupported collection: returns a cursor with no rows but the standard column
			// layout. Callers still get the schema they expect instead of null or an exception.
			// The first argument differs for each collection and must match the one used for it
			// elsewhere.
			result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(2 , Strings.ResourceStrings.ResolveString(248360), columns );
						
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Borland.Data.TDBXTableStorage FetchColumnConstraints([System.Runtime.InteropServices.In]System.String CatalogName, [System.Runtime.InteropServices.In]System.String SchemaName, [System.Runtime.InteropServices.In]System.String TableName)
		{
			Borland.Data.TDBXTableStorage result = default(Borland.Data.TDBXTableStorage);
			Borland.Data.TDBXColumnDescriptor[] columns = Borland.Data.TDBXMetaDataCollectionColumns.CreateColumnConstraintsColumns();
			
			// No rows for column constraints. The catalog, schema and table arguments are ignored,
			// so any filter, including null, gives the same empty cursor.
			result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(8 , Strings.ResourceStrings.ResolveString(248380), columns );
						
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Borland.Data.TDBXTableStorage FetchSynonyms([System.Runtime.InteropServices.In]System.String CatalogName, [System.Runtime.InteropServices.In]System.String SchemaName, [System.Runtime.InteropServices.In]System.String SynonymName)
		{
			Borland.Data.TDBXTableStorage result = default(Borland.Data.TDBXTableStorage);
			Borland.Data.TDBXColumnDescriptor[] columns = Borland.Data.TDBXMetaDataCollectionColumns.CreateSynonymsColumns();
			
			// Synonyms always come back empty, whatever names are passed.
			result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(6 , Strings.ResourceStrings.ResolveString(248418), columns );
						
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Borland.Data.TDBXTableStorage FetchPackages([System.Runtime.InteropServices.In]System.String CatalogName, [System.Runtime.InteropServices.In]System.String SchemaName, [System.Runtime.InteropServices.In]System.String PackageName)
		{
			Borland.Data.TDBXTableStorage result = default(Borland.Data.TDBXTableStorage);
			Borland.Data.TDBXColumnDescriptor[] columns = Borland.Data.TDBXMetaDataCollectionColumns.CreatePackagesColumns();
			
			// Packages always come back empty. The three package methods below do the same, each
			// with its own number and column set.
			result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(16 , Strings.ResourceStrings.ResolveString(248438), columns );
						
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Borland.Data.TDBXTableStorage FetchPackageProcedures([System.Runtime.InteropServices.In]System.String CatalogName, [System.Runtime.InteropServices.In]System.String SchemaName, [System.Runtime.InteropServices.In]System.String PackageName, [System.Runtime.InteropServices.In]System.String ProcedureName, [System.Runtime.InteropServices.In]System.String ProcedureType)
		{
			Borland.Data.TDBXTableStorage result = default(Borland.Data.TDBXTableStorage);
			Borland.Data.TDBXColumnDescriptor[] columns = Borland.Data.TDBXMetaDataCollectionColumns.CreatePackageProceduresColumns();
			
			// Empty package procedures. The procedure type filter is ignored along with the name
			// filters.
			result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(17 , Strings.ResourceStrings.ResolveString(248458), columns );
						
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Borland.Data.TDBXTableStorage FetchPackageProcedureParameters([System.Runtime.InteropServices.In]System.String CatalogName, [System.Runtime.InteropServices.In]System.String SchemaName, [System.Runtime.InteropServices.In]System.String PackageName, [System.Runtime.InteropServices.In]System.String ProcedureName, [System.Runtime.InteropServices.In]System.String ParameterName)
		{
			Borland.Data.TDBXTableStorage result = default(Borland.Data.TDBXTableStorage);
			Borland.Data.TDBXColumnDescriptor[] columns = Borland.Data.TDBXMetaDataCollectionColumns.CreatePackageProcedureParametersColumns();
			
			// Empty package procedure parameters, whatever names are passed.
			result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(18 , Strings.ResourceStrings.ResolveString(248496), columns );
						
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Borland.Data.TDBXTableStorage FetchPackageSources([System.Runtime.InteropServices.In]System.String CatalogName, [System.Runtime.InteropServices.In]System.String SchemaName, [System.Runtime.InteropServices.In]System.String PackageName)
		{
			Borland.Data.TDBXTableStorage result = default(Borland.Data.TDBXTableStorage);
			Borland.Data.TDBXColumnDescriptor[] columns = Borland.Data.TDBXMetaDataCollectionColumns.CreatePackageSourcesColumns();
			
			// Empty package sources. Each empty cursor still takes its column descriptors from the
			// shared collection-column factory, so a change there changes these layouts too.
			result = new Borland.Data.TDBXBaseMetaDataReader.TDBXEmptyTableCursor(19 , Strings.ResourceStrings.ResolveString(248552), columns );
						
			return result;
		}


		// Overrides
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetProductName()
		{
			// The product name comes from resources. Callers may compare it to identify this
			// server, so change it with care.
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(248584);
			result = mstr;
			return result;
		}

		/// <summary>
		/// The table, view, system table and system view type names must each differ, or rows of
		/// one kind could be taken for another.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetTableType()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(248636);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetViewType()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(248648);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSystemTableType()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(248660);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSystemViewType()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(248672);
			result = mstr;
			return result;
		}

		/// <summary>
		/// Returning true for both this and the upper-case check tells callers that identifiers in
		/// either case are accepted.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.Boolean IsLowerCaseIdentifiersSupported()
		{
			System.Boolean result = default(System.Boolean);
			result = true;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.Boolean IsUpperCaseIdentifiersSupported()
		{
			System.Boolean result = default(System.Boolean);
			result = true;
			return result;
		}

		/// <summary>
		/// The schema query text is kept in resources and returned unchanged. Parameter names in it
		/// must match what the base reader binds.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForSchemas()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(248684);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForTables()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(248848);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForViews()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(250302);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForColumns()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(250802);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForIndexes()
		{
			System.String result = default(System.String);
			// The first query is used only when this comparison yields zero or more, and the
			// second in every other case. Both queries fill the same index collection, so keep
			// their result columns matching.
			if((Borland.Delphi.Units.System.CompareStrings( Version, Strings.ResourceStrings.ResolveString(252030))) >= 0) {
			result = Strings.ResourceStrings.ResolveString(252054); } else {
			result = Strings.ResourceStrings.ResolveString(253274); }
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForIndexColumns()
		{
			System.String result = default(System.String);
			// Index columns are chosen by their own version string rather than the one used for
			// indexes. Keep the two thresholds in step so that index and index-column rows come
			// from matching queries.
			if((Borland.Delphi.Units.System.CompareStrings( Version, Strings.ResourceStrings.ResolveString(255056))) >= 0) {
			result = Strings.ResourceStrings.ResolveString(255080); } else {
			result = Strings.ResourceStrings.ResolveString(256362); }
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForForeignKeys()
		{
			System.String result = default(System.String);
			// Foreign keys pick between two queries on the same pattern: the first when the
			// comparison yields zero or more, the second otherwise.
			if((Borland.Delphi.Units.System.CompareStrings( Version, Strings.ResourceStrings.ResolveString(258628))) >= 0) {
			result = Strings.ResourceStrings.ResolveString(258652); } else {
			result = Strings.ResourceStrings.ResolveString(259816); }
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForForeignKeyColumns()
		{
			System.String result = default(System.String);
			// The foreign-key column query is picked separately from the foreign-key query.
			// Changing one threshold without the other can return key columns that do not line up
			// with the listed keys.
			if((Borland.Delphi.Units.System.CompareStrings( Version, Strings.ResourceStrings.ResolveString(260518))) >= 0) {
			result = Strings.ResourceStrings.ResolveString(260542); } else {
			result = Strings.ResourceStrings.ResolveString(264104); }
			return result;
		}

		/// <summary>
		/// Procedures, their sources and their parameters each have a single query, with no switch
		/// on the server version.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForProcedures()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(267330);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForProcedureSources()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(268038);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForProcedureParameters()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(268650);
			result = mstr;
			return result;
		}

		/// <summary>
		/// Users and roles also have no version switch.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForUsers()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(269984);
			result = mstr;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForRoles()
		{
			System.String result = default(System.String);
			System.String mstr = Strings.ResourceStrings.ResolveString(270116);
			result = mstr;
			return result;
		}

		/// <summary>
		/// Builds a new array on every call, so callers may change the result without affecting
		/// later calls. Row order is the order in which types are reported.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override TDBXDataTypeDescription[] GetDataTypeDescriptions()
		{
			TDBXDataTypeDescription[] result = default(TDBXDataTypeDescription[]);

			TDBXDataTypeDescription[] descriptions = null;

			// Each row holds a type name, a numeric type code, a maximum size, a create format,
			// create parameters, maximum and minimum scale, several optional strings, and a flag
			// word. Two rows carry 38 for both size and maximum scale and 0 for minimum scale. All
			// other rows pass -1 for both scales, meaning no scale applies. Sizes of 2147483647
			// equal Int32.MaxValue, and 32767 equals Int16.MaxValue.
			descriptions = new TDBXDataTypeDescription[]{
new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270290), 18, 19, Strings.ResourceStrings.ResolveString(270306), null, -1, -1, null, null, null, null ,212)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270322), 9, 32767, Strings.ResourceStrings.ResolveString(270338), Strings.ResourceStrings.ResolveString(270364), -1, -1, Strings.ResourceStrings.ResolveString(270386), null, null, null ,196)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270394), 4, 1, Strings.ResourceStrings.ResolveString(270404), null, -1, -1, null, null, null, null ,132)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270414), 1, 32767, Strings.ResourceStrings.ResolveString(270426), Strings.ResourceStrings.ResolveString(270448), -1, -1, Strings.ResourceStrings.ResolveString(270470), Strings.ResourceStrings.ResolveString(270476), null, null ,460)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270482), 26, 8191, Strings.ResourceStrings.ResolveString(270496), Strings.ResourceStrings.ResolveString(270520), -1, -1, Strings.ResourceStrings.ResolveString(270542), Strings.ResourceStrings.ResolveString(270548), null, Strings.ResourceStrings.ResolveString(270554) ,4556)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270578), 2, 4, Strings.ResourceStrings.ResolveString(270590), null, -1, -1, Strings.ResourceStrings.ResolveString(270602), Strings.ResourceStrings.ResolveString(270608), null, null ,198)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270614), 8, 38, Strings.ResourceStrings.ResolveString(270632), Strings.ResourceStrings.ResolveString(270670), 38, 0, null, null, null, null ,212)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270704), 7, 53, Strings.ResourceStrings.ResolveString(270720), null, -1, -1, null, null, null, null ,198)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270736), 27, 48, Strings.ResourceStrings.ResolveString(270750), Strings.ResourceStrings.ResolveString(270774), -1, -1, null, null, null, null ,196)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270796), 6, 10, Strings.ResourceStrings.ResolveString(270814), null, -1, -1, null, null, null, null ,212)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270832), 3, 2147483647, Strings.ResourceStrings.ResolveString(270858), null, -1, -1, Strings.ResourceStrings.ResolveString(270884), null, null, null ,224)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270892), 1, 2147483647, Strings.ResourceStrings.ResolveString(270920), null, -1, -1, Strings.ResourceStrings.ResolveString(270948), null, null, null ,480)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(270956), 26, 2147483647, Strings.ResourceStrings.ResolveString(270986), null, -1, -1, Strings.ResourceStrings.ResolveString(271016), null, null, Strings.ResourceStrings.ResolveString(271024) ,4576)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(271048), 8, 38, Strings.ResourceStrings.ResolveString(271066), Strings.ResourceStrings.ResolveString(271104), 38, 0, null, null, null, null ,213)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(271138), 5, 5, Strings.ResourceStrings.ResolveString(271158), null, -1, -1, null, null, null, null ,212)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(271178), 10, 8, Strings.ResourceStrings.ResolveString(271190), null, -1, -1, Strings.ResourceStrings.ResolveString(271202), Strings.ResourceStrings.ResolveString(271208), null, null ,198)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(271214), 24, 8, Strings.ResourceStrings.ResolveString(271236), null, -1, -1, Strings.ResourceStrings.ResolveString(271258), Strings.ResourceStrings.ResolveString(271264), null, null ,452)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(271270), 28, 1, Strings.ResourceStrings.ResolveString(271288), null, -1, -1, null, null, null, null ,724)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(271306), 15, 32767, Strings.ResourceStrings.ResolveString(271328), Strings.ResourceStrings.ResolveString(271360), -1, -1, Strings.ResourceStrings.ResolveString(271382), null, null, null ,192)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(271390), 1, 32767, Strings.ResourceStrings.ResolveString(271408), Strings.ResourceStrings.ResolveString(271436), -1, -1, Strings.ResourceStrings.ResolveString(271458), Strings.ResourceStrings.ResolveString(271464), null, null ,448)
, new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(271470), 26, 8191, Strings.ResourceStrings.ResolveString(271490), Strings.ResourceStrings.ResolveString(271520), -1, -1, Strings.ResourceStrings.ResolveString(271542), Strings.ResourceStrings.ResolveString(271548), null, Strings.ResourceStrings.ResolveString(271554) ,4544)

};

			// The array is returned as built. An empty result would leave callers with no type
			// mapping.
			result = descriptions;
			return result;

		}
		/// <summary>
		/// A new array is built on each call. Duplicate or missing entries pass straight through to
		/// callers, since nothing here checks the list.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override System.String[] GetReservedWords()
		{
			System.String[] result = default(System.String[]);

			System.String[] words = null;

			words = new System.String[]{
Strings.ResourceStrings.ResolveString(271578)
, Strings.ResourceStrings.ResolveString(271588)
, Strings.ResourceStrings.ResolveString(271598)
, Strings.ResourceStrings.ResolveString(271612)
, Strings.ResourceStrings.ResolveString(271622)
, Strings.ResourceStrings.ResolveString(271632)
, Strings.ResourceStrings.ResolveString(271640)
, Strings.ResourceStrings.ResolveString(271650)
, Strings.ResourceStrings.ResolveString(271666)
, Strings.ResourceStrings.ResolveString(271680)
, Strings.ResourceStrings.ResolveString(271698)
, Strings.ResourceStrings.ResolveString(271714)
, Strings.ResourceStrings.ResolveString(271730)
, Strings.ResourceStrings.ResolveString(271740)
, Strings.ResourceStrings.ResolveString(271756)
, Strings.ResourceStrings.ResolveString(271770)
, Strings.ResourceStrings.ResolveString(271778)
, Strings.ResourceStrings.ResolveString(271790)
, Strings.ResourceStrings.ResolveString(271814)
, Strings.ResourceStrings.ResolveString(271832)
, Strings.ResourceStrings.ResolveString(271844)
, Strings.ResourceStrings.ResolveString(271856)
, Strings.ResourceStrings.ResolveString(271868)
, Strings.ResourceStrings.ResolveString(271896)
, Strings.ResourceStrings.ResolveString(271918)
, Strings.ResourceStrings.ResolveString(271932)
, Strings.ResourceStrings.ResolveString(271956)
, Strings.ResourceStrings.ResolveString(271970)
, Strings.ResourceStrings.ResolveString(271988)
, Strings.ResourceStrings.ResolveString(272004)
, Strings.ResourceStrings.ResolveString(272022)
, Strings.ResourceStrings.ResolveString(272046)
, Strings.ResourceStrings.ResolveString(272066)
, Strings.ResourceStrings.ResolveString(272086)
, Strings.ResourceStrings.ResolveString(272104)
, Strings.ResourceStrings.ResolveString(272120)
, Strings.ResourceStrings.ResolveString(272134)
, Strings.ResourceStrings.ResolveString(272146)
, Strings.ResourceStrings.ResolveString(272164)
, Strings.ResourceStrings.ResolveString(272202)
, Strings.ResourceStrings.ResolveString(272230)
, Strings.ResourceStrings.ResolveString(272246)
, Strings.ResourceStrings.ResolveString(272258)
, Strings.ResourceStrings.ResolveString(272276)
, Strings.ResourceStrings.ResolveString(272300)
, Strings.ResourceStrings.ResolveString(272310)
, Strings.ResourceStrings.ResolveString(272328)
, Strings.ResourceStrings.ResolveString(272346)
, Strings.ResourceStrings.ResolveString(272364)
, Strings.ResourceStrings.ResolveString(272380)
, Strings.ResourceStrings.ResolveString(272400)
, Strings.ResourceStrings.ResolveString(272412)
, Strings.ResourceStrings.ResolveString(272432)
, Strings.ResourceStrings.ResolveString(272440)
, Strings.ResourceStrings.ResolveString(272456)
, Strings.ResourceStrings.ResolveString(272468)
, Strings.ResourceStrings.ResolveString(272486)
, Strings.ResourceStrings.ResolveString(272498)
, Strings.ResourceStrings.ResolveString(272514)
, Strings.ResourceStrings.ResolveString(272536)
, Strings.ResourceStrings.ResolveString(272546)
, Strings.ResourceStrings.ResolveString(272560)
, Strings.ResourceStrings.ResolveString(272576)
, Strings.ResourceStrings.ResolveString(272592)
, Strings.ResourceStrings.ResolveString(272614)
, Strings.ResourceStrings.ResolveString(272626)
, Strings.ResourceStrings.ResolveString(272644)
, Strings.ResourceStrings.ResolveString(272664)
, Strings.ResourceStrings.ResolveString(272680)
, Strings.ResourceStrings.ResolveString(272706)
, Strings.ResourceStrings.ResolveString(272720)
, Strings.ResourceStrings.ResolveString(272734)
, Strings.ResourceStrings.ResolveString(272748)
, Strings.ResourceStrings.ResolveString(272758)
, Strings.ResourceStrings.ResolveString(272772)
, Strings.ResourceStrings.ResolveString(272790)
, Strings.ResourceStrings.ResolveString(272808)
, Strings.ResourceStrings.ResolveString(272820)
, Strings.ResourceStrings.ResolveString(272832)
, Strings.ResourceStrings.ResolveString(272844)
, Strings.ResourceStrings.ResolveString(272858)
, Strings.ResourceStrings.ResolveString(272872)
, Strings.ResourceStrings.ResolveString(272888)
, Strings.ResourceStrings.ResolveString(272908)
, Strings.ResourceStrings.ResolveString(272932)
, Strings.ResourceStrings.ResolveString(272940)
, Strings.ResourceStrings.ResolveString(272948)
, Strings.ResourceStrings.ResolveString(272962)
, Strings.ResourceStrings.ResolveString(272990)
, Strings.ResourceStrings.ResolveString(273004)
, Strings.ResourceStrings.ResolveString(273018)
, Strings.ResourceStrings.ResolveString(273044)
, Strings.ResourceStrings.ResolveString(273060)
, Strings.ResourceStrings.ResolveString(273082)
, Strings.ResourceStrings.ResolveString(273100)
, Strings.ResourceStrings.ResolveString(273118)
, Strings.ResourceStrings.ResolveString(273128)
, Strings.ResourceStrings.ResolveString(273146)
, Strings.ResourceStrings.ResolveString(273170)
, Strings.ResourceStrings.ResolveString(273192)
, Strings.ResourceStrings.ResolveString(273204)
, Strings.ResourceStrings.ResolveString(273212)
, Strings.ResourceStrings.ResolveString(273220)
, Strings.ResourceStrings.ResolveString(273242)
, Strings.ResourceStrings.ResolveString(273254)
, Strings.ResourceStrings.ResolveString(273264)
, Strings.ResourceStrings.ResolveString(273282)
, Strings.ResourceStrings.ResolveString(273294)
, Strings.ResourceStrings.ResolveString(273306)
, Strings.ResourceStrings.ResolveString(273318)
, Strings.ResourceStrings.ResolveString(273332)
, Strings.ResourceStrings.ResolveString(273344)
, Strings.ResourceStrings.ResolveString(273358)
, Strings.ResourceStrings.ResolveString(273382)
, Strings.ResourceStrings.ResolveString(273400)
, Strings.ResourceStrings.ResolveString(273412)
, Strings.ResourceStrings.ResolveString(273428)
, Strings.ResourceStrings.ResolveString(273446)
, Strings.ResourceStrings.ResolveString(273456)
, Strings.ResourceStrings.ResolveString(273464)
, Strings.ResourceStrings.ResolveString(273488)
, Strings.ResourceStrings.ResolveString(273498)
, Strings.ResourceStrings.ResolveString(273514)
, Strings.ResourceStrings.ResolveString(273526)
, Strings.ResourceStrings.ResolveString(273544)
, Strings.ResourceStrings.ResolveString(273552)
, Strings.ResourceStrings.ResolveString(273562)
, Strings.ResourceStrings.ResolveString(273570)
, Strings.ResourceStrings.ResolveString(273582)
, Strings.ResourceStrings.ResolveString(273598)
, Strings.ResourceStrings.ResolveString(273616)
, Strings.ResourceStrings.ResolveString(273624)
, Strings.ResourceStrings.ResolveString(273638)
, Strings.ResourceStrings.ResolveString(273654)
, Strings.ResourceStrings.ResolveString(273664)
, Strings.ResourceStrings.ResolveString(273678)
, Strings.ResourceStrings.ResolveString(273690)
, Strings.ResourceStrings.ResolveString(273716)
, Strings.ResourceStrings.ResolveString(273738)
, Strings.ResourceStrings.ResolveString(273756)
, Strings.ResourceStrings.ResolveString(273774)
, Strings.ResourceStrings.ResolveString(273788)
, Strings.ResourceStrings.ResolveString(273812)
, Strings.ResourceStrings.ResolveString(273824)
, Strings.ResourceStrings.ResolveString(273846)
, Strings.ResourceStrings.ResolveString(273872)
, Strings.ResourceStrings.ResolveString(273894)
, Strings.ResourceStrings.ResolveString(273914)
, Strings.ResourceStrings.ResolveString(273926)
, Strings.ResourceStrings.ResolveString(273948)
, Strings.ResourceStrings.ResolveString(273972)
, Strings.ResourceStrings.ResolveString(273990)
, Strings.ResourceStrings.ResolveString(274006)
, Strings.ResourceStrings.ResolveString(274022)
, Strings.ResourceStrings.ResolveString(274038)
, Strings.ResourceStrings.ResolveString(274062)
, Strings.ResourceStrings.ResolveString(274082)
, Strings.ResourceStrings.ResolveString(274100)
, Strings.ResourceStrings.ResolveString(274120)
, Strings.ResourceStrings.ResolveString(274136)
, Strings.ResourceStrings.ResolveString(274152)
, Strings.ResourceStrings.ResolveString(274166)
, Strings.ResourceStrings.ResolveString(274186)
, Strings.ResourceStrings.ResolveString(274202)
, Strings.ResourceStrings.ResolveString(274214)
, Strings.ResourceStrings.ResolveString(274236)
, Strings.ResourceStrings.ResolveString(274252)
, Strings.ResourceStrings.ResolveString(274268)
, Strings.ResourceStrings.ResolveString(274290)
, Strings.ResourceStrings.ResolveString(274308)
, Strings.ResourceStrings.ResolveString(274318)
, Strings.ResourceStrings.ResolveString(274336)
, Strings.ResourceStrings.ResolveString(274350)
, Strings.ResourceStrings.ResolveString(274370)
, Strings.ResourceStrings.ResolveString(274382)
, Strings.ResourceStrings.ResolveString(274400)
, Strings.ResourceStrings.ResolveString(274420)
, Strings.ResourceStrings.ResolveString(274434)
, Strings.ResourceStrings.ResolveString(274446)
, Strings.ResourceStrings.ResolveString(274466)
, Strings.ResourceStrings.ResolveString(274498)
, Strings.ResourceStrings.ResolveString(274524)
, Strings.ResourceStrings.ResolveString(274552)
, Strings.ResourceStrings.ResolveString(274566)
, Strings.ResourceStrings.ResolveString(274588)
, Strings.ResourceStrings.ResolveString(274600)
, Strings.ResourceStrings.ResolveString(274612)
, Strings.ResourceStrings.ResolveString(274634)
, Strings.ResourceStrings.ResolveString(274652)
, Strings.ResourceStrings.ResolveString(274660)
, Strings.ResourceStrings.ResolveString(274670)
, Strings.ResourceStrings.ResolveString(274682)
, Strings.ResourceStrings.ResolveString(274700)
, Strings.ResourceStrings.ResolveString(274720)
, Strings.ResourceStrings.ResolveString(274738)
, Strings.ResourceStrings.ResolveString(274760)
, Strings.ResourceStrings.ResolveString(274774)
, Strings.ResourceStrings.ResolveString(274790)
, Strings.ResourceStrings.ResolveString(274808)
, Strings.ResourceStrings.ResolveString(274828)
, Strings.ResourceStrings.ResolveString(274844)
, Strings.ResourceStrings.ResolveString(274864)
, Strings.ResourceStrings.ResolveString(274876)
, Strings.ResourceStrings.ResolveString(274890)
, Strings.ResourceStrings.ResolveString(274910)
, Strings.ResourceStrings.ResolveString(274926)
, Strings.ResourceStrings.ResolveString(274948)
, Strings.ResourceStrings.ResolveString(274966)
, Strings.ResourceStrings.ResolveString(274986)
, Strings.ResourceStrings.ResolveString(275004)
, Strings.ResourceStrings.ResolveString(275016)
, Strings.ResourceStrings.ResolveString(275028)
, Strings.ResourceStrings.ResolveString(275046)
, Strings.ResourceStrings.ResolveString(275058)
, Strings.ResourceStrings.ResolveString(275072)
, Strings.ResourceStrings.ResolveString(275086)
, Strings.ResourceStrings.ResolveString(275102)
, Strings.ResourceStrings.ResolveString(275114)
, Strings.ResourceStrings.ResolveString(275136)
, Strings.ResourceStrings.ResolveString(275162)
, Strings.ResourceStrings.ResolveString(275188)
, Strings.ResourceStrings.ResolveString(275204)
, Strings.ResourceStrings.ResolveString(275216)

};
			// The words come back in the order they are listed here, with no sorting or case
			// folding applied.
			result = words;
			return result;
		}
	}
}
