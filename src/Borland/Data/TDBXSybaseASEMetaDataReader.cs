/*
 * Supplies fixed database metadata answers by overriding hooks of
 * TDBXSybaseASECustomMetaDataReader. The catalog, column constraint, synonym and package fetch
 * methods return empty cursors that carry only a column layout. The other overrides return
 * constant booleans or strings looked up by numeric id through
 * Strings.ResourceStrings.ResolveString: type names, quote characters, query text for each
 * metadata kind, a table of data type descriptions and a list of reserved words. The class
 * declares no instance fields, and every call builds its result again rather than reusing an
 * earlier one. A nested metaclass holds a shared singleton that records this reader's type handle
 * and parent metaclass and can create readers, and the static constructors make sure the related
 * unit's type initializer has run before either class is used.
 */
namespace Borland.Data
{
	using Borland.Delphi;
	using System.Reflection.Emit;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System;

	[Borland.Delphi.TUnitName("Borland.Data.DBXSybaseASEMetaDataReader")]
	public class TDBXSybaseASEMetaDataReader : TDBXSybaseASECustomMetaDataReader
	{
		/// <summary>
		/// Returns a cursor with no rows whose columns are the catalog layout, so a caller
		/// iterating it sees an empty result instead of null or an exception. The integer 2 and the
		/// resolved string go straight into the cursor constructor together with that layout.
		/// Nothing here queries a connection, so the answer is the same on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchCatalogs()
		{
			TDBXTableStorage result;
			// The layout comes from TDBXMetaDataCollectionColumns, so the empty cursor has the
			// column set that factory defines for catalogs, not one chosen by this class.
			TDBXColumnDescriptor[] CatalogColumns = TDBXMetaDataCollectionColumns.CreateCatalogsColumns();
			result = default(TDBXTableStorage);
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(2, Strings.ResourceStrings.ResolveString(275538), CatalogColumns);
		   return result;
		}

		/// <summary>
		/// None of the three name arguments is read, so every filter, including null or an empty
		/// name, yields the same empty cursor. Only the column set and the two fixed constructor
		/// values decide the result.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchColumnConstraints([In] System.String CatalogName, [In] System.String SchemaName, [In] System.String TableName)
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] ColumnConstraintsColumns = TDBXMetaDataCollectionColumns.CreateColumnConstraintsColumns();
			result = default(TDBXTableStorage);
			// Each empty-cursor override here passes its own integer: 2, 8, 6, 16, 17, 18 and 19
			// in order of appearance. When copying one of these methods, keep the integer and
			// resource id that belong to the target method, or the cursor will be built with
			// another method's values.
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(8, Strings.ResourceStrings.ResolveString(275558), ColumnConstraintsColumns);
		   return result;
		}

		/// <summary>
		/// The catalog, schema and synonym name filters are ignored. The caller gets a
		/// synonym-shaped cursor with no rows whatever it asks for.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchSynonyms([In] System.String CatalogName, [In] System.String SchemaName, [In] System.String SynonymName)
		{
			TDBXTableStorage result;
			// A fresh descriptor array is requested on each call and handed to the cursor, so no
			// two returned cursors are built from the same local variable.
			TDBXColumnDescriptor[] SynonymColumns = TDBXMetaDataCollectionColumns.CreateSynonymsColumns();
			result = default(TDBXTableStorage);
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(6, Strings.ResourceStrings.ResolveString(275596), SynonymColumns);
		   return result;
		}

		/// <summary>
		/// Package queries are answered the same way as synonyms. The three filter arguments are
		/// unused, and the cursor has the package layout and no rows.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackages([In] System.String CatalogName, [In] System.String SchemaName, [In] System.String PackageName)
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] PackageColumns = TDBXMetaDataCollectionColumns.CreatePackagesColumns();
			result = default(TDBXTableStorage);
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(16, Strings.ResourceStrings.ResolveString(275616), PackageColumns);
		   return result;
		}

		/// <summary>
		/// Five string arguments, including ProcedureType, are accepted only to match the base
		/// signature. None of them affects the empty cursor that comes back.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageProcedures([In] System.String CatalogName, [In] System.String SchemaName, [In] System.String PackageName, [In] System.String ProcedureName, [In] System.String ProcedureType)
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] PackageProcedureColumns = TDBXMetaDataCollectionColumns.CreatePackageProceduresColumns();
			result = default(TDBXTableStorage);
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(17, Strings.ResourceStrings.ResolveString(275636), PackageProcedureColumns);
		   return result;
		}

		/// <summary>
		/// Same pattern for the parameters of package procedures. The result has the
		/// package-procedure-parameter layout and no rows, whatever names are passed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageProcedureParameters([In] System.String CatalogName, [In] System.String SchemaName, [In] System.String PackageName, [In] System.String ProcedureName, [In] System.String ParameterName)
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] PackageProcedureParameterColumns = TDBXMetaDataCollectionColumns.CreatePackageProcedureParametersColumns();
			result = default(TDBXTableStorage);
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(18, Strings.ResourceStrings.ResolveString(275674), PackageProcedureParameterColumns);
		   return result;
		}

		/// <summary>
		/// Last of the empty fetch overrides. It pairs the package source layout with the integer
		/// 19 and its own resource id.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageSources([In] System.String CatalogName, [In] System.String SchemaName, [In] System.String PackageName)
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] PackageSourceColumns = TDBXMetaDataCollectionColumns.CreatePackageSourcesColumns();
			result = default(TDBXTableStorage);
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(19, Strings.ResourceStrings.ResolveString(275730), PackageSourceColumns);
		   return result;
		}

		/// <summary>
		/// The product name is resolved from the resource table on every call rather than kept in a
		/// field, so it always reflects what that id resolves to at call time.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetProductName()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(275762);
		   return result;
		}

		/// <summary>
		/// The three type-name strings from here down each come from their own override. Whatever
		/// code compares table kinds against them sees exactly the resolved resource text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetTableType()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(275800);
		   return result;
		}

		/// <summary>
		/// Resolved from resource id 275806, the id right after the table-type id used above. Each
		/// of these overrides is a single lookup with no branching.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetViewType()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(275806);
		   return result;
		}

		/// <summary>
		/// Uses resource id 275812, the same id that GetSqlIdentifierQuoteChar and
		/// GetSqlProcedureQuoteChar resolve. Changing that one resource entry changes all three
		/// results together.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSystemTableType()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(275812);
		   return result;
		}

		/// <summary>
		/// Both this and IsUpperCaseIdentifiersSupported return true unconditionally. A caller
		/// testing the two flags sees both set at once, with no connection or setting consulted.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool IsLowerCaseIdentifiersSupported()
		{
			bool result;
			result = true;
		   return result;
		}

		/// <summary>
		/// Constant true, paired with the lower-case flag above. Neither flag depends on any
		/// argument or state.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool IsUpperCaseIdentifiersSupported()
		{
			bool result;
			result = true;
		   return result;
		}

		/// <summary>
		/// Reports nested transactions as supported on every call. The value is a constant, not
		/// read from a server or a connection option.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool IsNestedTransactionsSupported()
		{
			bool result;
			result = true;
		   return result;
		}

		/// <summary>
		/// Shares resource id 275812 with GetSystemTableType and GetSqlProcedureQuoteChar. Editing
		/// that entry for quoting purposes also changes the system table type string.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlIdentifierQuoteChar()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(275812);
		   return result;
		}

		/// <summary>
		/// Returns the same resolved string as the identifier quote character. Procedure names and
		/// other identifiers are therefore quoted with one value.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlProcedureQuoteChar()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(275812);
		   return result;
		}

		/// <summary>
		/// Another constant capability flag. It returns true regardless of instance or call order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool IsSetRowSizeSupported()
		{
			bool result;
			result = true;
		   return result;
		}

		/// <summary>
		/// Returns the query text for schemas as stored under id 275818. This method does no
		/// parameter substitution or formatting, so any placeholders in the text reach the caller
		/// unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForSchemas()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(275818);
		   return result;
		}

		/// <summary>
		/// Table query text, looked up by id on each call. Like every GetSqlFor override in this
		/// class, it depends on no argument and cannot vary between instances.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForTables()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(276080);
		   return result;
		}

		/// <summary>
		/// View query text from resource id 276936. Tables and views come from separate overrides,
		/// so changing one does not affect the other.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForViews()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(276936);
		   return result;
		}

		/// <summary>
		/// Column query text from id 277608. Only the resource id separates this method from its
		/// neighbours, so check the id when moving or copying one of them.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForColumns()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(277608);
		   return result;
		}

		/// <summary>
		/// Index query text. It is kept apart from the per-column index text returned by
		/// GetSqlForIndexColumns.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForIndexes()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(279028);
		   return result;
		}

		/// <summary>
		/// Index column query text from id 279872, resolved on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForIndexColumns()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(279872);
		   return result;
		}

		/// <summary>
		/// Foreign key query text. The key columns come from the next two overrides, not from this
		/// one.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForForeignKeys()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(281096);
		   return result;
		}

		/// <summary>
		/// First of two foreign key column texts. GetSqlForForeignKeyColumnsPart2 returns the
		/// second under its own id, and each call returns only its own piece.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForForeignKeyColumns()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(281814);
		   return result;
		}

		/// <summary>
		/// Second foreign key column text, resolved from id 287458. It is returned alone; nothing
		/// in this class joins it with the first part.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForForeignKeyColumnsPart2()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(287458);
		   return result;
		}

		/// <summary>
		/// Procedure query text, resolved by id with no arguments taken.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForProcedures()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(293166);
		   return result;
		}

		/// <summary>
		/// Procedure source query text from id 294070.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForProcedureSources()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(294070);
		   return result;
		}

		/// <summary>
		/// Procedure parameter query text. Unlike the package variants above, which return empty
		/// cursors, procedures are served through query text.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForProcedureParameters()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(294928);
		   return result;
		}

		/// <summary>
		/// User query text from id 296152.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForUsers()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(296152);
		   return result;
		}

		/// <summary>
		/// Role query text, the last of the query strings. It resolves id 296272 on every call.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String GetSqlForRoles()
		{
			System.String result;
			result = Strings.ResourceStrings.ResolveString(296272);
		   return result;
		}

		/// <summary>
		/// Builds a new array of 29 data type descriptions on each call. A caller may change the
		/// returned array without affecting later calls. Each row passes twelve arguments by
		/// position: a resolved name, two integers, text slots that are either resolved strings or
		/// null, two more integers and a final integer. Keep that order when adding or editing a
		/// row.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override TDBXDataTypeDescription[] GetDataTypeDescriptions()
		{
			TDBXDataTypeDescription[] result;
			// In every row the sixth and seventh arguments are -1 and -1, except the two rows that
			// pass 38 and 0 there. When copying a row, carry those two values over deliberately
			// instead of assuming the common pair.
			result = new TDBXDataTypeDescription[]{
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(296368), 9, 1960, Strings.ResourceStrings.ResolveString(296384), Strings.ResourceStrings.ResolveString(296410), -1, -1, Strings.ResourceStrings.ResolveString(296432), null, Strings.ResourceStrings.ResolveString(296440), null, 196),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(296464), 9, 7960, Strings.ResourceStrings.ResolveString(296480), Strings.ResourceStrings.ResolveString(296506), -1, -1, Strings.ResourceStrings.ResolveString(296528), null, null, Strings.ResourceStrings.ResolveString(296536), 196),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(296560), 4, 1, Strings.ResourceStrings.ResolveString(296570), null, -1, -1, null, null, null, null, 132),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(296580), 1, 1960, Strings.ResourceStrings.ResolveString(296592), Strings.ResourceStrings.ResolveString(296614), -1, -1, Strings.ResourceStrings.ResolveString(296636), Strings.ResourceStrings.ResolveString(296642), Strings.ResourceStrings.ResolveString(296648), null, 460),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(296672), 1, 7960, Strings.ResourceStrings.ResolveString(296684), Strings.ResourceStrings.ResolveString(296706), -1, -1, Strings.ResourceStrings.ResolveString(296728), Strings.ResourceStrings.ResolveString(296734), null, Strings.ResourceStrings.ResolveString(296740), 460),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(296764), 24, 23, Strings.ResourceStrings.ResolveString(296784), null, -1, -1, Strings.ResourceStrings.ResolveString(296804), Strings.ResourceStrings.ResolveString(296818), null, null, 452),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(296826), 8, 38, Strings.ResourceStrings.ResolveString(296844), Strings.ResourceStrings.ResolveString(296882), 38, 0, null, null, null, null, 212),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(296916), 7, 53, Strings.ResourceStrings.ResolveString(296952), null, -1, -1, null, null, null, null, 196),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(296988), 3, 2147483647, Strings.ResourceStrings.ResolveString(297002), null, -1, -1, Strings.ResourceStrings.ResolveString(297016), null, null, null, 96),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297024), 6, 10, Strings.ResourceStrings.ResolveString(297034), null, -1, -1, null, null, null, null, 212),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297044), 8, 19, Strings.ResourceStrings.ResolveString(297058), null, -1, -1, null, null, null, null, 212),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297072), 8, 38, Strings.ResourceStrings.ResolveString(297090), Strings.ResourceStrings.ResolveString(297128), 38, 0, null, null, null, null, 213),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297162), 26, 960, Strings.ResourceStrings.ResolveString(297180), Strings.ResourceStrings.ResolveString(297208), -1, -1, Strings.ResourceStrings.ResolveString(297230), Strings.ResourceStrings.ResolveString(297238), Strings.ResourceStrings.ResolveString(297244), null, 4548),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297268), 26, 3960, Strings.ResourceStrings.ResolveString(297286), Strings.ResourceStrings.ResolveString(297314), -1, -1, Strings.ResourceStrings.ResolveString(297336), Strings.ResourceStrings.ResolveString(297344), null, Strings.ResourceStrings.ResolveString(297350), 4548),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297374), 26, 960, Strings.ResourceStrings.ResolveString(297398), Strings.ResourceStrings.ResolveString(297432), -1, -1, Strings.ResourceStrings.ResolveString(297454), Strings.ResourceStrings.ResolveString(297462), Strings.ResourceStrings.ResolveString(297468), null, 4544),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297492), 26, 3960, Strings.ResourceStrings.ResolveString(297516), Strings.ResourceStrings.ResolveString(297550), -1, -1, Strings.ResourceStrings.ResolveString(297572), Strings.ResourceStrings.ResolveString(297580), null, Strings.ResourceStrings.ResolveString(297586), 4544),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297610), 27, 7, Strings.ResourceStrings.ResolveString(297622), null, -1, -1, null, null, null, null, 196),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297634), 24, 16, Strings.ResourceStrings.ResolveString(297664), null, -1, -1, Strings.ResourceStrings.ResolveString(297694), Strings.ResourceStrings.ResolveString(297708), null, null, 452),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297716), 5, 5, Strings.ResourceStrings.ResolveString(297736), null, -1, -1, null, null, null, null, 212),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297756), 8, 10, Strings.ResourceStrings.ResolveString(297780), null, -1, -1, null, null, null, null, 212),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297804), 1, 30, Strings.ResourceStrings.ResolveString(297822), null, -1, -1, Strings.ResourceStrings.ResolveString(297840), Strings.ResourceStrings.ResolveString(297846), null, null, 456),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297852), 1, 2147483647, Strings.ResourceStrings.ResolveString(297864), null, -1, -1, Strings.ResourceStrings.ResolveString(297876), Strings.ResourceStrings.ResolveString(297882), null, null, 96),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297888), 26, 1073741823, Strings.ResourceStrings.ResolveString(297906), null, -1, -1, Strings.ResourceStrings.ResolveString(297924), Strings.ResourceStrings.ResolveString(297930), null, Strings.ResourceStrings.ResolveString(297936), 4192),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(297960), 9, 8, Strings.ResourceStrings.ResolveString(297982), null, -1, -1, Strings.ResourceStrings.ResolveString(298004), null, null, null, 132),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(298012), 29, 3, Strings.ResourceStrings.ResolveString(298030), null, -1, -1, null, null, null, null, 724),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(298048), 15, 1960, Strings.ResourceStrings.ResolveString(298070), Strings.ResourceStrings.ResolveString(298102), -1, -1, Strings.ResourceStrings.ResolveString(298124), null, Strings.ResourceStrings.ResolveString(298132), null, 192),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(298156), 15, 7960, Strings.ResourceStrings.ResolveString(298178), Strings.ResourceStrings.ResolveString(298210), -1, -1, Strings.ResourceStrings.ResolveString(298232), null, null, Strings.ResourceStrings.ResolveString(298240), 192),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(298264), 1, 1960, Strings.ResourceStrings.ResolveString(298282), Strings.ResourceStrings.ResolveString(298310), -1, -1, Strings.ResourceStrings.ResolveString(298332), Strings.ResourceStrings.ResolveString(298338), Strings.ResourceStrings.ResolveString(298344), null, 448),
				new TDBXDataTypeDescription(Strings.ResourceStrings.ResolveString(298368), 1, 7960, Strings.ResourceStrings.ResolveString(298386), Strings.ResourceStrings.ResolveString(298414), -1, -1, Strings.ResourceStrings.ResolveString(298436), Strings.ResourceStrings.ResolveString(298442), null, Strings.ResourceStrings.ResolveString(298448), 448)};
		   return result;
		}

		/// <summary>
		/// Returns a newly built array of reserved words, each resolved from the resource table by
		/// id. The ids appear in ascending order, and nothing here sorts, trims or removes
		/// duplicates, so the result holds exactly the listed entries in that order.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override System.String[] GetReservedWords()
		{
			System.String[] result;
			// Every element is resolved at call time, so a call pays for one lookup per word. A
			// caller that checks many identifiers can keep the returned array rather than calling
			// this again for each one.
			result = new System.String[]{
				Strings.ResourceStrings.ResolveString(298472), Strings.ResourceStrings.ResolveString(298492), Strings.ResourceStrings.ResolveString(298508), Strings.ResourceStrings.ResolveString(298518), Strings.ResourceStrings.ResolveString(298528), Strings.ResourceStrings.ResolveString(298548), Strings.ResourceStrings.ResolveString(298562), Strings.ResourceStrings.ResolveString(298572), Strings.ResourceStrings.ResolveString(298582), Strings.ResourceStrings.ResolveString(298592),
				Strings.ResourceStrings.ResolveString(298624), Strings.ResourceStrings.ResolveString(298632), Strings.ResourceStrings.ResolveString(298642), Strings.ResourceStrings.ResolveString(298664), Strings.ResourceStrings.ResolveString(298672), Strings.ResourceStrings.ResolveString(298702), Strings.ResourceStrings.ResolveString(298712), Strings.ResourceStrings.ResolveString(298726), Strings.ResourceStrings.ResolveString(298744), Strings.ResourceStrings.ResolveString(298754),
				Strings.ResourceStrings.ResolveString(298778), Strings.ResourceStrings.ResolveString(298790), Strings.ResourceStrings.ResolveString(298804), Strings.ResourceStrings.ResolveString(298820), Strings.ResourceStrings.ResolveString(298832), Strings.ResourceStrings.ResolveString(298840), Strings.ResourceStrings.ResolveString(298858), Strings.ResourceStrings.ResolveString(298878), Strings.ResourceStrings.ResolveString(298890), Strings.ResourceStrings.ResolveString(298902),
				Strings.ResourceStrings.ResolveString(298920), Strings.ResourceStrings.ResolveString(298932), Strings.ResourceStrings.ResolveString(298960), Strings.ResourceStrings.ResolveString(298986), Strings.ResourceStrings.ResolveString(299008), Strings.ResourceStrings.ResolveString(299044), Strings.ResourceStrings.ResolveString(299058), Strings.ResourceStrings.ResolveString(299082), Strings.ResourceStrings.ResolveString(299096), Strings.ResourceStrings.ResolveString(299118),
				Strings.ResourceStrings.ResolveString(299138), Strings.ResourceStrings.ResolveString(299156), Strings.ResourceStrings.ResolveString(299178), Strings.ResourceStrings.ResolveString(299194), Strings.ResourceStrings.ResolveString(299210), Strings.ResourceStrings.ResolveString(299228), Strings.ResourceStrings.ResolveString(299246), Strings.ResourceStrings.ResolveString(299264), Strings.ResourceStrings.ResolveString(299288), Strings.ResourceStrings.ResolveString(299312),
				Strings.ResourceStrings.ResolveString(299338), Strings.ResourceStrings.ResolveString(299358), Strings.ResourceStrings.ResolveString(299382), Strings.ResourceStrings.ResolveString(299400), Strings.ResourceStrings.ResolveString(299430), Strings.ResourceStrings.ResolveString(299444), Strings.ResourceStrings.ResolveString(299460), Strings.ResourceStrings.ResolveString(299474), Strings.ResourceStrings.ResolveString(299492), Strings.ResourceStrings.ResolveString(299520),
				Strings.ResourceStrings.ResolveString(299548), Strings.ResourceStrings.ResolveString(299586), Strings.ResourceStrings.ResolveString(299614), Strings.ResourceStrings.ResolveString(299630), Strings.ResourceStrings.ResolveString(299650), Strings.ResourceStrings.ResolveString(299662), Strings.ResourceStrings.ResolveString(299672), Strings.ResourceStrings.ResolveString(299684), Strings.ResourceStrings.ResolveString(299708), Strings.ResourceStrings.ResolveString(299718),
				Strings.ResourceStrings.ResolveString(299736), Strings.ResourceStrings.ResolveString(299754), Strings.ResourceStrings.ResolveString(299772), Strings.ResourceStrings.ResolveString(299796), Strings.ResourceStrings.ResolveString(299816), Strings.ResourceStrings.ResolveString(299832), Strings.ResourceStrings.ResolveString(299844), Strings.ResourceStrings.ResolveString(299864), Strings.ResourceStrings.ResolveString(299888), Strings.ResourceStrings.ResolveString(299918),
				Strings.ResourceStrings.ResolveString(299944), Strings.ResourceStrings.ResolveString(299968), Strings.ResourceStrings.ResolveString(299980), Strings.ResourceStrings.ResolveString(300000), Strings.ResourceStrings.ResolveString(300016), Strings.ResourceStrings.ResolveString(300032), Strings.ResourceStrings.ResolveString(300044), Strings.ResourceStrings.ResolveString(300058), Strings.ResourceStrings.ResolveString(300070), Strings.ResourceStrings.ResolveString(300082),
				Strings.ResourceStrings.ResolveString(300092), Strings.ResourceStrings.ResolveString(300112), Strings.ResourceStrings.ResolveString(300130), Strings.ResourceStrings.ResolveString(300146), Strings.ResourceStrings.ResolveString(300168), Strings.ResourceStrings.ResolveString(300190), Strings.ResourceStrings.ResolveString(300206), Strings.ResourceStrings.ResolveString(300222), Strings.ResourceStrings.ResolveString(300244), Strings.ResourceStrings.ResolveString(300266),
				Strings.ResourceStrings.ResolveString(300278), Strings.ResourceStrings.ResolveString(300296), Strings.ResourceStrings.ResolveString(300312), Strings.ResourceStrings.ResolveString(300324), Strings.ResourceStrings.ResolveString(300352), Strings.ResourceStrings.ResolveString(300372), Strings.ResourceStrings.ResolveString(300390), Strings.ResourceStrings.ResolveString(300404), Strings.ResourceStrings.ResolveString(300418), Strings.ResourceStrings.ResolveString(300442),
				Strings.ResourceStrings.ResolveString(300456), Strings.ResourceStrings.ResolveString(300470), Strings.ResourceStrings.ResolveString(300480), Strings.ResourceStrings.ResolveString(300498), Strings.ResourceStrings.ResolveString(300512), Strings.ResourceStrings.ResolveString(300524), Strings.ResourceStrings.ResolveString(300536), Strings.ResourceStrings.ResolveString(300548), Strings.ResourceStrings.ResolveString(300558), Strings.ResourceStrings.ResolveString(300574),
				Strings.ResourceStrings.ResolveString(300582), Strings.ResourceStrings.ResolveString(300594), Strings.ResourceStrings.ResolveString(300608), Strings.ResourceStrings.ResolveString(300622), Strings.ResourceStrings.ResolveString(300638), Strings.ResourceStrings.ResolveString(300658), Strings.ResourceStrings.ResolveString(300670), Strings.ResourceStrings.ResolveString(300690), Strings.ResourceStrings.ResolveString(300718), Strings.ResourceStrings.ResolveString(300752),
				Strings.ResourceStrings.ResolveString(300784), Strings.ResourceStrings.ResolveString(300792), Strings.ResourceStrings.ResolveString(300814), Strings.ResourceStrings.ResolveString(300822), Strings.ResourceStrings.ResolveString(300836), Strings.ResourceStrings.ResolveString(300858), Strings.ResourceStrings.ResolveString(300880), Strings.ResourceStrings.ResolveString(300894), Strings.ResourceStrings.ResolveString(300908), Strings.ResourceStrings.ResolveString(300922),
				Strings.ResourceStrings.ResolveString(300948), Strings.ResourceStrings.ResolveString(300964), Strings.ResourceStrings.ResolveString(300982), Strings.ResourceStrings.ResolveString(300992), Strings.ResourceStrings.ResolveString(301010), Strings.ResourceStrings.ResolveString(301032), Strings.ResourceStrings.ResolveString(301052), Strings.ResourceStrings.ResolveString(301064), Strings.ResourceStrings.ResolveString(301072), Strings.ResourceStrings.ResolveString(301094),
				Strings.ResourceStrings.ResolveString(301104), Strings.ResourceStrings.ResolveString(301116), Strings.ResourceStrings.ResolveString(301126), Strings.ResourceStrings.ResolveString(301138), Strings.ResourceStrings.ResolveString(301158), Strings.ResourceStrings.ResolveString(301170), Strings.ResourceStrings.ResolveString(301188), Strings.ResourceStrings.ResolveString(301200), Strings.ResourceStrings.ResolveString(301214), Strings.ResourceStrings.ResolveString(301226),
				Strings.ResourceStrings.ResolveString(301242), Strings.ResourceStrings.ResolveString(301254), Strings.ResourceStrings.ResolveString(301268), Strings.ResourceStrings.ResolveString(301280), Strings.ResourceStrings.ResolveString(301294), Strings.ResourceStrings.ResolveString(301308), Strings.ResourceStrings.ResolveString(301318), Strings.ResourceStrings.ResolveString(301356), Strings.ResourceStrings.ResolveString(301366), Strings.ResourceStrings.ResolveString(301382),
				Strings.ResourceStrings.ResolveString(301398), Strings.ResourceStrings.ResolveString(301422), Strings.ResourceStrings.ResolveString(301438), Strings.ResourceStrings.ResolveString(301454), Strings.ResourceStrings.ResolveString(301468), Strings.ResourceStrings.ResolveString(301482), Strings.ResourceStrings.ResolveString(301502), Strings.ResourceStrings.ResolveString(301520), Strings.ResourceStrings.ResolveString(301534), Strings.ResourceStrings.ResolveString(301544),
				Strings.ResourceStrings.ResolveString(301556), Strings.ResourceStrings.ResolveString(301564), Strings.ResourceStrings.ResolveString(301588), Strings.ResourceStrings.ResolveString(301616), Strings.ResourceStrings.ResolveString(301626), Strings.ResourceStrings.ResolveString(301638), Strings.ResourceStrings.ResolveString(301654), Strings.ResourceStrings.ResolveString(301672), Strings.ResourceStrings.ResolveString(301712), Strings.ResourceStrings.ResolveString(301740),
				Strings.ResourceStrings.ResolveString(301748), Strings.ResourceStrings.ResolveString(301758), Strings.ResourceStrings.ResolveString(301776), Strings.ResourceStrings.ResolveString(301784), Strings.ResourceStrings.ResolveString(301796), Strings.ResourceStrings.ResolveString(301812), Strings.ResourceStrings.ResolveString(301824), Strings.ResourceStrings.ResolveString(301836), Strings.ResourceStrings.ResolveString(301852), Strings.ResourceStrings.ResolveString(301860),
				Strings.ResourceStrings.ResolveString(301874), Strings.ResourceStrings.ResolveString(301884), Strings.ResourceStrings.ResolveString(301898), Strings.ResourceStrings.ResolveString(301914), Strings.ResourceStrings.ResolveString(301926), Strings.ResourceStrings.ResolveString(301946), Strings.ResourceStrings.ResolveString(301956), Strings.ResourceStrings.ResolveString(301974), Strings.ResourceStrings.ResolveString(301996), Strings.ResourceStrings.ResolveString(302008),
				Strings.ResourceStrings.ResolveString(302030), Strings.ResourceStrings.ResolveString(302042), Strings.ResourceStrings.ResolveString(302062), Strings.ResourceStrings.ResolveString(302084), Strings.ResourceStrings.ResolveString(302102), Strings.ResourceStrings.ResolveString(302122), Strings.ResourceStrings.ResolveString(302140), Strings.ResourceStrings.ResolveString(302154), Strings.ResourceStrings.ResolveString(302168), Strings.ResourceStrings.ResolveString(302192),
				Strings.ResourceStrings.ResolveString(302204), Strings.ResourceStrings.ResolveString(302226), Strings.ResourceStrings.ResolveString(302252), Strings.ResourceStrings.ResolveString(302278), Strings.ResourceStrings.ResolveString(302294), Strings.ResourceStrings.ResolveString(302312), Strings.ResourceStrings.ResolveString(302334), Strings.ResourceStrings.ResolveString(302346), Strings.ResourceStrings.ResolveString(302366), Strings.ResourceStrings.ResolveString(302386),
				Strings.ResourceStrings.ResolveString(302398), Strings.ResourceStrings.ResolveString(302424), Strings.ResourceStrings.ResolveString(302462), Strings.ResourceStrings.ResolveString(302482), Strings.ResourceStrings.ResolveString(302496), Strings.ResourceStrings.ResolveString(302514), Strings.ResourceStrings.ResolveString(302540), Strings.ResourceStrings.ResolveString(302572), Strings.ResourceStrings.ResolveString(302592), Strings.ResourceStrings.ResolveString(302608),
				Strings.ResourceStrings.ResolveString(302626), Strings.ResourceStrings.ResolveString(302642), Strings.ResourceStrings.ResolveString(302656), Strings.ResourceStrings.ResolveString(302668), Strings.ResourceStrings.ResolveString(302688), Strings.ResourceStrings.ResolveString(302708), Strings.ResourceStrings.ResolveString(302720), Strings.ResourceStrings.ResolveString(302732), Strings.ResourceStrings.ResolveString(302744), Strings.ResourceStrings.ResolveString(302760),
				Strings.ResourceStrings.ResolveString(302776), Strings.ResourceStrings.ResolveString(302792), Strings.ResourceStrings.ResolveString(302810), Strings.ResourceStrings.ResolveString(302826), Strings.ResourceStrings.ResolveString(302854), Strings.ResourceStrings.ResolveString(302864), Strings.ResourceStrings.ResolveString(302882), Strings.ResourceStrings.ResolveString(302898), Strings.ResourceStrings.ResolveString(302918), Strings.ResourceStrings.ResolveString(302930),
				Strings.ResourceStrings.ResolveString(302950), Strings.ResourceStrings.ResolveString(302962), Strings.ResourceStrings.ResolveString(302976), Strings.ResourceStrings.ResolveString(302986), Strings.ResourceStrings.ResolveString(303004), Strings.ResourceStrings.ResolveString(303024), Strings.ResourceStrings.ResolveString(303044), Strings.ResourceStrings.ResolveString(303068), Strings.ResourceStrings.ResolveString(303092), Strings.ResourceStrings.ResolveString(303108),
				Strings.ResourceStrings.ResolveString(303130), Strings.ResourceStrings.ResolveString(303140), Strings.ResourceStrings.ResolveString(303168), Strings.ResourceStrings.ResolveString(303194), Strings.ResourceStrings.ResolveString(303224), Strings.ResourceStrings.ResolveString(303250), Strings.ResourceStrings.ResolveString(303264), Strings.ResourceStrings.ResolveString(303276), Strings.ResourceStrings.ResolveString(303298), Strings.ResourceStrings.ResolveString(303318),
				Strings.ResourceStrings.ResolveString(303330), Strings.ResourceStrings.ResolveString(303342), Strings.ResourceStrings.ResolveString(303364), Strings.ResourceStrings.ResolveString(303394), Strings.ResourceStrings.ResolveString(303428), Strings.ResourceStrings.ResolveString(303436), Strings.ResourceStrings.ResolveString(303456), Strings.ResourceStrings.ResolveString(303468), Strings.ResourceStrings.ResolveString(303494), Strings.ResourceStrings.ResolveString(303516),
				Strings.ResourceStrings.ResolveString(303542), Strings.ResourceStrings.ResolveString(303560), Strings.ResourceStrings.ResolveString(303572), Strings.ResourceStrings.ResolveString(303584), Strings.ResourceStrings.ResolveString(303604), Strings.ResourceStrings.ResolveString(303622), Strings.ResourceStrings.ResolveString(303636), Strings.ResourceStrings.ResolveString(303652), Strings.ResourceStrings.ResolveString(303670), Strings.ResourceStrings.ResolveString(303696),
				Strings.ResourceStrings.ResolveString(303712), Strings.ResourceStrings.ResolveString(303726), Strings.ResourceStrings.ResolveString(303740), Strings.ResourceStrings.ResolveString(303750), Strings.ResourceStrings.ResolveString(303762), Strings.ResourceStrings.ResolveString(303788), Strings.ResourceStrings.ResolveString(303802), Strings.ResourceStrings.ResolveString(303816), Strings.ResourceStrings.ResolveString(303832), Strings.ResourceStrings.ResolveString(303850),
				Strings.ResourceStrings.ResolveString(303868), Strings.ResourceStrings.ResolveString(303880), Strings.ResourceStrings.ResolveString(303898), Strings.ResourceStrings.ResolveString(303910), Strings.ResourceStrings.ResolveString(303930), Strings.ResourceStrings.ResolveString(303944), Strings.ResourceStrings.ResolveString(303958), Strings.ResourceStrings.ResolveString(303970), Strings.ResourceStrings.ResolveString(303982), Strings.ResourceStrings.ResolveString(303996),
				Strings.ResourceStrings.ResolveString(304018), Strings.ResourceStrings.ResolveString(304030)};
		   return result;
		}

		/// <summary>
		/// RuntimeHelpers.RunClassConstructor runs the type initializer of
		/// Borland.Data.Units.DBXSybaseASEMetaDataReader if it has not yet run and does nothing on
		/// later calls. That unit's static setup is therefore complete before any static or
		/// instance member of this class is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static TDBXSybaseASEMetaDataReader()
		{
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXSybaseASEMetaDataReader).TypeHandle);
		}

		/// <summary>
		/// Takes no arguments and runs only the base constructor. All behaviour comes from the
		/// overrides, so two instances differ only by identity.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public TDBXSybaseASEMetaDataReader()
		{
		}

		/// <summary>
		/// Metaclass object for this reader. It records which type it stands for and which
		/// metaclass is its parent, and it can construct readers for code that holds only the
		/// metaclass.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SybaseAseMetaDataReaderClass : TDBXSybaseASECustomMetaDataReader.SybaseAseReaderMetaclass
		{
			/// <summary>
			/// Shared instance, assigned once by the static constructor below before the outer
			/// class is initialized. The field is public and not read-only, so an assignment
			/// elsewhere changes what every later reader of this field gets.
			/// </summary>
			public static TDBXSybaseASEMetaDataReader.SybaseAseMetaDataReaderClass Instance34;

			/// <summary>
			/// Runs while the static constructor below creates Instance34, so the two fields are
			/// set once for the shared instance.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public SybaseAseMetaDataReaderClass()
			{
				// Ties the metaclass to TDBXSybaseASEMetaDataReader, so the recorded handle names
				// the reader type and not the metaclass itself.
				FInstanceTypeHandle = typeof(TDBXSybaseASEMetaDataReader).TypeHandle;
				// FClassParent receives a reference to the parent metaclass's shared Instance33
				// object, not a copy. This forms a parent link from this metaclass to the
				// metaclass of TDBXSybaseASECustomMetaDataReader.
				FClassParent = TDBXSybaseASECustomMetaDataReader.SybaseAseReaderMetaclass.Instance33;
			}

			/// <summary>
			/// Creates Instance34 first, then forces the outer class initializer, which in turn
			/// runs the unit initializer. Because construction finishes inside this static
			/// constructor, Instance34 already refers to a complete object when those initializers
			/// run.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			static SybaseAseMetaDataReaderClass()
			{
				Instance34 = new TDBXSybaseASEMetaDataReader.SybaseAseMetaDataReaderClass();
				// The outer class's type initializer runs at most once, so calling this after it
				// has already run is harmless.
				RuntimeHelpers.RunClassConstructor(typeof(TDBXSybaseASEMetaDataReader).TypeHandle);
			}

			/// <summary>
			/// Creates a new reader on every call and returns it typed as object, so callers must
			/// cast it back. Nothing is cached, so two calls give two distinct readers.
			/// </summary>
			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result;
				// Constructing the reader triggers the outer class's static constructor on first
				// use, so the unit initializer has run before the new instance is returned.
				result = new TDBXSybaseASEMetaDataReader();
			   return result;
			}
		}
	}
}
