namespace Borland.Data
{
#pragma warning disable 219, 649, 169
	/// <summary>
	/// The unit name attribute ties this class to its unit name,
	/// Borland.Data.DBXInformixMetaDataReader. Keep the attribute text in step with the unit it
	/// names.
	/// </summary>
	[Borland.Delphi.TUnitName("Borland.Data.DBXInformixMetaDataReader")]
	public class TDBXInformixMetaDataReader : TDBXInformixCustomMetaDataReader
	{
		/// <summary>
		/// The factory is hidden from COM and marked as not CLS compliant, so it is meant to be
		/// used only from .NET code.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class ReaderMetaclass : TDBXInformixCustomMetaDataReader.ReaderFactory
		{
			/// <summary>
			/// This holds the one factory the static constructor creates. It is a public, writable
			/// static field, so it keeps that instance only as long as no other code assigns to it.
			/// </summary>
			public static TDBXInformixMetaDataReader.ReaderMetaclass Instance10;
			/// <summary>
			/// The factory for TDBXInformixMetaDataReader. Its constructor records the concrete
			/// type handle and the parent factory, and its static constructor creates the single
			/// shared instance.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ReaderMetaclass ( ) 
			{
				// The factory sets up the runtime before it records its type handle and parent
				// factory, in the same order as the static constructor below.
				Bootstrap.RuntimeInitializer.Initialize();
				// The type handle recorded here says which concrete reader type this factory
				// stands for. It must stay in step with the type that CreateInstance constructs,
				// or code that inspects the handle and code that calls CreateInstance would
				// disagree.
				this.FInstanceTypeHandle = typeof(TDBXInformixMetaDataReader).TypeHandle;
				// The parent factory links this factory to the base reader's factory, Instance9.
				// Reading Instance9 here runs the base factory's static initialization first, if
				// it has not run yet.
				this.FClassParent = TDBXInformixCustomMetaDataReader.ReaderFactory.Instance9;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ReaderMetaclass ( ) 
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// The singleton factory is assigned before the outer reader type's static
				// constructor is forced to run. Any code reached from that constructor that reads
				// Instance10 therefore finds it already set. Swapping these two steps would let
				// such code see a null factory.
				TDBXInformixMetaDataReader.ReaderMetaclass.Instance10 = new TDBXInformixMetaDataReader.ReaderMetaclass();
				// RunClassConstructor runs the static constructor of TDBXInformixMetaDataReader at
				// most once per application domain. Calling it here ties the outer type's
				// initialization to the first use of its factory, rather than to the first direct
				// reference to the outer type.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDBXInformixMetaDataReader).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance ( ) 
			{
				object result;
				// Each call returns a new reader. Nothing is cached or shared between callers, so
				// each caller owns the instance it gets.
				result = new TDBXInformixMetaDataReader();
				return result;
			}
			
		}
		
		/// <summary>
		/// Catalogs are not read from the server. The method returns an empty cursor that still
		/// carries the standard catalog column layout, so callers can bind to the columns and then
		/// see zero rows, rather than getting null or an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchCatalogs ( ) 
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] columns = default(TDBXColumnDescriptor[]);
			columns = TDBXMetaDataCollectionColumns.CreateCatalogsColumns();
			// The first argument and the resource string identify this empty collection to the
			// cursor. Each unsupported collection in this class passes its own pair, so do not
			// reuse the pair from another method.
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(2, Strings.ResourceStrings.ResolveString(112256), columns);
			return result;
		}
		
		/// <summary>
		/// Column constraints come back as an empty cursor with the standard column layout. The
		/// catalog, schema and table names are accepted but never read, so any filter, including
		/// null or empty strings, gives the same empty result.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchColumnConstraints ( [System.Runtime.InteropServices.InAttribute]string CatalogName, [System.Runtime.InteropServices.InAttribute]string SchemaName, [System.Runtime.InteropServices.InAttribute]string TableName ) 
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] columns = default(TDBXColumnDescriptor[]);
			columns = TDBXMetaDataCollectionColumns.CreateColumnConstraintsColumns();
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(8, Strings.ResourceStrings.ResolveString(112276), columns);
			return result;
		}
		
		/// <summary>
		/// Packages come back empty. All three name filters are ignored, and the result always has
		/// the standard package columns and no rows.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackages ( [System.Runtime.InteropServices.InAttribute]string CatalogName, [System.Runtime.InteropServices.InAttribute]string SchemaName, [System.Runtime.InteropServices.InAttribute]string PackageName ) 
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] columns = default(TDBXColumnDescriptor[]);
			columns = TDBXMetaDataCollectionColumns.CreatePackagesColumns();
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(16, Strings.ResourceStrings.ResolveString(112314), columns);
			return result;
		}
		
		/// <summary>
		/// Package procedures come back empty whatever the name or procedure type filters are. The
		/// column layout still matches the generic package procedures collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageProcedures ( [System.Runtime.InteropServices.InAttribute]string CatalogName, [System.Runtime.InteropServices.InAttribute]string SchemaName, [System.Runtime.InteropServices.InAttribute]string PackageName, [System.Runtime.InteropServices.InAttribute]string ProcedureName, [System.Runtime.InteropServices.InAttribute]string ProcedureType ) 
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] columns = default(TDBXColumnDescriptor[]);
			columns = TDBXMetaDataCollectionColumns.CreatePackageProceduresColumns();
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(17, Strings.ResourceStrings.ResolveString(112334), columns);
			return result;
		}
		
		/// <summary>
		/// Package procedure parameters come back empty. The five filter arguments are never read,
		/// so a null or unknown name cannot make this call fail.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageProcedureParameters ( [System.Runtime.InteropServices.InAttribute]string CatalogName, [System.Runtime.InteropServices.InAttribute]string SchemaName, [System.Runtime.InteropServices.InAttribute]string PackageName, [System.Runtime.InteropServices.InAttribute]string ProcedureName, [System.Runtime.InteropServices.InAttribute]string ParameterName ) 
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] columns = default(TDBXColumnDescriptor[]);
			columns = TDBXMetaDataCollectionColumns.CreatePackageProcedureParametersColumns();
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(18, Strings.ResourceStrings.ResolveString(112372), columns);
			return result;
		}
		
		/// <summary>
		/// Package sources come back empty with the standard columns, in the same way as the other
		/// package collections above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override TDBXTableStorage FetchPackageSources ( [System.Runtime.InteropServices.InAttribute]string CatalogName, [System.Runtime.InteropServices.InAttribute]string SchemaName, [System.Runtime.InteropServices.InAttribute]string PackageName ) 
		{
			TDBXTableStorage result;
			TDBXColumnDescriptor[] columns = default(TDBXColumnDescriptor[]);
			columns = TDBXMetaDataCollectionColumns.CreatePackageSourcesColumns();
			result = new TDBXBaseMetaDataReader.TDBXEmptyTableCursor(19, Strings.ResourceStrings.ResolveString(112428), columns);
			return result;
		}
		
		/// <summary>
		/// The product name is loaded from the resource table on each call rather than stored in a
		/// field, so each call gets a fresh reference to the same text.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetProductName ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(112460);
			return result;
		}
		
		/// <summary>
		/// This type code is what the metadata layer compares against to classify an ordinary
		/// table. It must match the type values that the table query below returns, or tables will
		/// be classified wrongly.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetTableType ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(112510);
			return result;
		}
		
		/// <summary>
		/// The view type code must agree with the values produced by the table and view queries, so
		/// that views are told apart from tables.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetViewType ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(112516);
			return result;
		}
		
		/// <summary>
		/// The system table type code marks catalog-owned tables. It has to match the value the
		/// tables query emits for them, or they will be reported as user tables.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSystemTableType ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(112522);
			return result;
		}
		
		/// <summary>
		/// The synonym type code must match the value the tables and synonyms queries emit for
		/// synonyms.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSynonymType ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(112528);
			return result;
		}
		
		/// <summary>
		/// This reports that identifiers in lower case are supported. Together with the upper-case
		/// setting below, it tells the generic layer which case unquoted names fold to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsLowerCaseIdentifiersSupported ( ) 
		{
			bool result = default(bool);
			result = true;
			return result;
		}
		
		/// <summary>
		/// Upper-case identifiers are reported as unsupported. Changing this without also changing
		/// the lower-case flag would leave the two flags in conflict about how names are folded.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override bool IsUpperCaseIdentifiersSupported ( ) 
		{
			bool result = default(bool);
			result = false;
			return result;
		}
		
		/// <summary>
		/// Each GetSqlFor method returns the text of a catalog query from the resource table. The
		/// generic reader runs that query, and its result columns and parameters must match what
		/// the generic layer expects for that collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForSchemas ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(112534);
			return result;
		}
		
		/// <summary>
		/// The tables query has to produce the type codes returned by the type methods above, so
		/// editing one means checking the other.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForTables ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(112876);
			return result;
		}
		
		/// <summary>
		/// The views query is separate from the tables query. Its result shape must fit the generic
		/// views collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForViews ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(114336);
			return result;
		}
		
		/// <summary>
		/// The columns query result must line up with the column descriptors that the generic layer
		/// builds for the columns collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForColumns ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(114992);
			return result;
		}
		
		/// <summary>
		/// The indexes query and the index columns query below describe one collection together. An
		/// index's key must match between the two so that its columns can be joined to it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForIndexes ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(116056);
			return result;
		}
		
		/// <summary>
		/// The index column rows must carry the same identifying values as the indexes query.
		/// Otherwise columns cannot be matched to their index.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForIndexColumns ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(117198);
			return result;
		}
		
		/// <summary>
		/// The foreign keys query pairs with the foreign key columns query below. Both must name
		/// each constraint in the same way.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForForeignKeys ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(121726);
			return result;
		}
		
		/// <summary>
		/// The foreign key column rows have to agree with the constraint names produced by the
		/// foreign keys query.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForForeignKeyColumns ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(122404);
			return result;
		}
		
		/// <summary>
		/// The synonyms query should produce synonym rows consistent with the synonym type code
		/// above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForSynonyms ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(130886);
			return result;
		}
		
		/// <summary>
		/// The procedures query result must fit the generic procedures collection layout.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForProcedures ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(131658);
			return result;
		}
		
		/// <summary>
		/// The procedure sources query returns source text. Its column layout is fixed by the
		/// generic procedure sources collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForProcedureSources ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(132494);
			return result;
		}
		
		/// <summary>
		/// The users query must produce the shape of the generic users collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForUsers ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(133430);
			return result;
		}
		
		/// <summary>
		/// The roles query must produce the shape of the generic roles collection.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string GetSqlForRoles ( ) 
		{
			string result;
			result = Strings.ResourceStrings.ResolveString(133576);
			return result;
		}
		
		/// <summary>
		/// A new array of 506 entries is built on every call, so a caller may change the array it
		/// receives without affecting other callers. The declared size has to equal the number of
		/// initializers, or the code will not compile. Add or remove words in the list and the
		/// count together.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string[] GetReservedWords ( ) 
		{
			string[] Result = default(string[]);
			Result = new string[506] {
				Strings.ResourceStrings.ResolveString(133720), Strings.ResourceStrings.ResolveString(133740), Strings.ResourceStrings.ResolveString(133756), Strings.ResourceStrings.ResolveString(133786), Strings.ResourceStrings.ResolveString(133802),
				Strings.ResourceStrings.ResolveString(133812), Strings.ResourceStrings.ResolveString(133826), Strings.ResourceStrings.ResolveString(133848), Strings.ResourceStrings.ResolveString(133870), Strings.ResourceStrings.ResolveString(133880),
				Strings.ResourceStrings.ResolveString(133900), Strings.ResourceStrings.ResolveString(133920), Strings.ResourceStrings.ResolveString(133934), Strings.ResourceStrings.ResolveString(133944), Strings.ResourceStrings.ResolveString(133956),
				Strings.ResourceStrings.ResolveString(133966), Strings.ResourceStrings.ResolveString(133982), Strings.ResourceStrings.ResolveString(133990), Strings.ResourceStrings.ResolveString(134000), Strings.ResourceStrings.ResolveString(134008),
				Strings.ResourceStrings.ResolveString(134024), Strings.ResourceStrings.ResolveString(134038), Strings.ResourceStrings.ResolveString(134068), Strings.ResourceStrings.ResolveString(134080), Strings.ResourceStrings.ResolveString(134100),
				Strings.ResourceStrings.ResolveString(134110), Strings.ResourceStrings.ResolveString(134140), Strings.ResourceStrings.ResolveString(134166), Strings.ResourceStrings.ResolveString(134182), Strings.ResourceStrings.ResolveString(134196),
				Strings.ResourceStrings.ResolveString(134214), Strings.ResourceStrings.ResolveString(134230), Strings.ResourceStrings.ResolveString(134248), Strings.ResourceStrings.ResolveString(134260), Strings.ResourceStrings.ResolveString(134280),
				Strings.ResourceStrings.ResolveString(134298), Strings.ResourceStrings.ResolveString(134306), Strings.ResourceStrings.ResolveString(134318), Strings.ResourceStrings.ResolveString(134332), Strings.ResourceStrings.ResolveString(134344),
				Strings.ResourceStrings.ResolveString(134368), Strings.ResourceStrings.ResolveString(134394), Strings.ResourceStrings.ResolveString(134412), Strings.ResourceStrings.ResolveString(134424), Strings.ResourceStrings.ResolveString(134436),
				Strings.ResourceStrings.ResolveString(134448), Strings.ResourceStrings.ResolveString(134474), Strings.ResourceStrings.ResolveString(134496), Strings.ResourceStrings.ResolveString(134532), Strings.ResourceStrings.ResolveString(134546),
				Strings.ResourceStrings.ResolveString(134560), Strings.ResourceStrings.ResolveString(134576), Strings.ResourceStrings.ResolveString(134590), Strings.ResourceStrings.ResolveString(134608), Strings.ResourceStrings.ResolveString(134634),
				Strings.ResourceStrings.ResolveString(134650), Strings.ResourceStrings.ResolveString(134664), Strings.ResourceStrings.ResolveString(134682), Strings.ResourceStrings.ResolveString(134704), Strings.ResourceStrings.ResolveString(134728),
				Strings.ResourceStrings.ResolveString(134744), Strings.ResourceStrings.ResolveString(134760), Strings.ResourceStrings.ResolveString(134782), Strings.ResourceStrings.ResolveString(134806), Strings.ResourceStrings.ResolveString(134830),
				Strings.ResourceStrings.ResolveString(134848), Strings.ResourceStrings.ResolveString(134872), Strings.ResourceStrings.ResolveString(134886), Strings.ResourceStrings.ResolveString(134910), Strings.ResourceStrings.ResolveString(134936),
				Strings.ResourceStrings.ResolveString(134962), Strings.ResourceStrings.ResolveString(134982), Strings.ResourceStrings.ResolveString(134994), Strings.ResourceStrings.ResolveString(135014), Strings.ResourceStrings.ResolveString(135028),
				Strings.ResourceStrings.ResolveString(135044), Strings.ResourceStrings.ResolveString(135060), Strings.ResourceStrings.ResolveString(135074), Strings.ResourceStrings.ResolveString(135092), Strings.ResourceStrings.ResolveString(135120),
				Strings.ResourceStrings.ResolveString(135136), Strings.ResourceStrings.ResolveString(135150), Strings.ResourceStrings.ResolveString(135170), Strings.ResourceStrings.ResolveString(135192), Strings.ResourceStrings.ResolveString(135212),
				Strings.ResourceStrings.ResolveString(135224), Strings.ResourceStrings.ResolveString(135244), Strings.ResourceStrings.ResolveString(135254), Strings.ResourceStrings.ResolveString(135264), Strings.ResourceStrings.ResolveString(135280),
				Strings.ResourceStrings.ResolveString(135304), Strings.ResourceStrings.ResolveString(135332), Strings.ResourceStrings.ResolveString(135356), Strings.ResourceStrings.ResolveString(135370), Strings.ResourceStrings.ResolveString(135380),
				Strings.ResourceStrings.ResolveString(135394), Strings.ResourceStrings.ResolveString(135412), Strings.ResourceStrings.ResolveString(135430), Strings.ResourceStrings.ResolveString(135446), Strings.ResourceStrings.ResolveString(135464),
				Strings.ResourceStrings.ResolveString(135492), Strings.ResourceStrings.ResolveString(135512), Strings.ResourceStrings.ResolveString(135548), Strings.ResourceStrings.ResolveString(135564), Strings.ResourceStrings.ResolveString(135578),
				Strings.ResourceStrings.ResolveString(135594), Strings.ResourceStrings.ResolveString(135616), Strings.ResourceStrings.ResolveString(135632), Strings.ResourceStrings.ResolveString(135646), Strings.ResourceStrings.ResolveString(135658),
				Strings.ResourceStrings.ResolveString(135678), Strings.ResourceStrings.ResolveString(135702), Strings.ResourceStrings.ResolveString(135718), Strings.ResourceStrings.ResolveString(135744), Strings.ResourceStrings.ResolveString(135768),
				Strings.ResourceStrings.ResolveString(135782), Strings.ResourceStrings.ResolveString(135802), Strings.ResourceStrings.ResolveString(135826), Strings.ResourceStrings.ResolveString(135846), Strings.ResourceStrings.ResolveString(135882),
				Strings.ResourceStrings.ResolveString(135928), Strings.ResourceStrings.ResolveString(135958), Strings.ResourceStrings.ResolveString(135978), Strings.ResourceStrings.ResolveString(135994), Strings.ResourceStrings.ResolveString(136028),
				Strings.ResourceStrings.ResolveString(136046), Strings.ResourceStrings.ResolveString(136062), Strings.ResourceStrings.ResolveString(136074), Strings.ResourceStrings.ResolveString(136092), Strings.ResourceStrings.ResolveString(136104),
				Strings.ResourceStrings.ResolveString(136116), Strings.ResourceStrings.ResolveString(136128), Strings.ResourceStrings.ResolveString(136146), Strings.ResourceStrings.ResolveString(136170), Strings.ResourceStrings.ResolveString(136180),
				Strings.ResourceStrings.ResolveString(136192), Strings.ResourceStrings.ResolveString(136218), Strings.ResourceStrings.ResolveString(136232), Strings.ResourceStrings.ResolveString(136248), Strings.ResourceStrings.ResolveString(136270),
				Strings.ResourceStrings.ResolveString(136292), Strings.ResourceStrings.ResolveString(136304), Strings.ResourceStrings.ResolveString(136322), Strings.ResourceStrings.ResolveString(136356), Strings.ResourceStrings.ResolveString(136372),
				Strings.ResourceStrings.ResolveString(136384), Strings.ResourceStrings.ResolveString(136402), Strings.ResourceStrings.ResolveString(136422), Strings.ResourceStrings.ResolveString(136440), Strings.ResourceStrings.ResolveString(136464),
				Strings.ResourceStrings.ResolveString(136480), Strings.ResourceStrings.ResolveString(136496), Strings.ResourceStrings.ResolveString(136516), Strings.ResourceStrings.ResolveString(136530), Strings.ResourceStrings.ResolveString(136540),
				Strings.ResourceStrings.ResolveString(136554), Strings.ResourceStrings.ResolveString(136566), Strings.ResourceStrings.ResolveString(136590), Strings.ResourceStrings.ResolveString(136612), Strings.ResourceStrings.ResolveString(136626),
				Strings.ResourceStrings.ResolveString(136650), Strings.ResourceStrings.ResolveString(136668), Strings.ResourceStrings.ResolveString(136682), Strings.ResourceStrings.ResolveString(136696), Strings.ResourceStrings.ResolveString(136710),
				Strings.ResourceStrings.ResolveString(136720), Strings.ResourceStrings.ResolveString(136738), Strings.ResourceStrings.ResolveString(136756), Strings.ResourceStrings.ResolveString(136772), Strings.ResourceStrings.ResolveString(136790),
				Strings.ResourceStrings.ResolveString(136804), Strings.ResourceStrings.ResolveString(136824), Strings.ResourceStrings.ResolveString(136844), Strings.ResourceStrings.ResolveString(136856), Strings.ResourceStrings.ResolveString(136868),
				Strings.ResourceStrings.ResolveString(136880), Strings.ResourceStrings.ResolveString(136900), Strings.ResourceStrings.ResolveString(136918), Strings.ResourceStrings.ResolveString(136928), Strings.ResourceStrings.ResolveString(136936),
				Strings.ResourceStrings.ResolveString(136952), Strings.ResourceStrings.ResolveString(136960), Strings.ResourceStrings.ResolveString(136972), Strings.ResourceStrings.ResolveString(136986), Strings.ResourceStrings.ResolveString(137000),
				Strings.ResourceStrings.ResolveString(137028), Strings.ResourceStrings.ResolveString(137040), Strings.ResourceStrings.ResolveString(137056), Strings.ResourceStrings.ResolveString(137068), Strings.ResourceStrings.ResolveString(137080),
				Strings.ResourceStrings.ResolveString(137092), Strings.ResourceStrings.ResolveString(137104), Strings.ResourceStrings.ResolveString(137120), Strings.ResourceStrings.ResolveString(137128), Strings.ResourceStrings.ResolveString(137152),
				Strings.ResourceStrings.ResolveString(137196), Strings.ResourceStrings.ResolveString(137226), Strings.ResourceStrings.ResolveString(137248), Strings.ResourceStrings.ResolveString(137268), Strings.ResourceStrings.ResolveString(137276),
				Strings.ResourceStrings.ResolveString(137296), Strings.ResourceStrings.ResolveString(137318), Strings.ResourceStrings.ResolveString(137332), Strings.ResourceStrings.ResolveString(137350), Strings.ResourceStrings.ResolveString(137372),
				Strings.ResourceStrings.ResolveString(137384), Strings.ResourceStrings.ResolveString(137402), Strings.ResourceStrings.ResolveString(137418), Strings.ResourceStrings.ResolveString(137432), Strings.ResourceStrings.ResolveString(137446),
				Strings.ResourceStrings.ResolveString(137462), Strings.ResourceStrings.ResolveString(137480), Strings.ResourceStrings.ResolveString(137490), Strings.ResourceStrings.ResolveString(137502), Strings.ResourceStrings.ResolveString(137516),
				Strings.ResourceStrings.ResolveString(137534), Strings.ResourceStrings.ResolveString(137554), Strings.ResourceStrings.ResolveString(137586), Strings.ResourceStrings.ResolveString(137606), Strings.ResourceStrings.ResolveString(137618),
				Strings.ResourceStrings.ResolveString(137638), Strings.ResourceStrings.ResolveString(137646), Strings.ResourceStrings.ResolveString(137672), Strings.ResourceStrings.ResolveString(137694), Strings.ResourceStrings.ResolveString(137706),
				Strings.ResourceStrings.ResolveString(137726), Strings.ResourceStrings.ResolveString(137738), Strings.ResourceStrings.ResolveString(137750), Strings.ResourceStrings.ResolveString(137760), Strings.ResourceStrings.ResolveString(137778),
				Strings.ResourceStrings.ResolveString(137796), Strings.ResourceStrings.ResolveString(137816), Strings.ResourceStrings.ResolveString(137834), Strings.ResourceStrings.ResolveString(137852), Strings.ResourceStrings.ResolveString(137870),
				Strings.ResourceStrings.ResolveString(137890), Strings.ResourceStrings.ResolveString(137920), Strings.ResourceStrings.ResolveString(137940), Strings.ResourceStrings.ResolveString(137952), Strings.ResourceStrings.ResolveString(137970),
				Strings.ResourceStrings.ResolveString(137982), Strings.ResourceStrings.ResolveString(137992), Strings.ResourceStrings.ResolveString(138006), Strings.ResourceStrings.ResolveString(138018), Strings.ResourceStrings.ResolveString(138032),
				Strings.ResourceStrings.ResolveString(138044), Strings.ResourceStrings.ResolveString(138062), Strings.ResourceStrings.ResolveString(138074), Strings.ResourceStrings.ResolveString(138088), Strings.ResourceStrings.ResolveString(138102),
				Strings.ResourceStrings.ResolveString(138120), Strings.ResourceStrings.ResolveString(138132), Strings.ResourceStrings.ResolveString(138146), Strings.ResourceStrings.ResolveString(138156), Strings.ResourceStrings.ResolveString(138168),
				Strings.ResourceStrings.ResolveString(138178), Strings.ResourceStrings.ResolveString(138192), Strings.ResourceStrings.ResolveString(138212), Strings.ResourceStrings.ResolveString(138230), Strings.ResourceStrings.ResolveString(138240),
				Strings.ResourceStrings.ResolveString(138262), Strings.ResourceStrings.ResolveString(138278), Strings.ResourceStrings.ResolveString(138298), Strings.ResourceStrings.ResolveString(138308), Strings.ResourceStrings.ResolveString(138324),
				Strings.ResourceStrings.ResolveString(138340), Strings.ResourceStrings.ResolveString(138374), Strings.ResourceStrings.ResolveString(138390), Strings.ResourceStrings.ResolveString(138400), Strings.ResourceStrings.ResolveString(138416),
				Strings.ResourceStrings.ResolveString(138436), Strings.ResourceStrings.ResolveString(138448), Strings.ResourceStrings.ResolveString(138468), Strings.ResourceStrings.ResolveString(138484), Strings.ResourceStrings.ResolveString(138500),
				Strings.ResourceStrings.ResolveString(138514), Strings.ResourceStrings.ResolveString(138528), Strings.ResourceStrings.ResolveString(138548), Strings.ResourceStrings.ResolveString(138568), Strings.ResourceStrings.ResolveString(138580),
				Strings.ResourceStrings.ResolveString(138594), Strings.ResourceStrings.ResolveString(138612), Strings.ResourceStrings.ResolveString(138622), Strings.ResourceStrings.ResolveString(138634), Strings.ResourceStrings.ResolveString(138642),
				Strings.ResourceStrings.ResolveString(138660), Strings.ResourceStrings.ResolveString(138678), Strings.ResourceStrings.ResolveString(138702), Strings.ResourceStrings.ResolveString(138724), Strings.ResourceStrings.ResolveString(138748),
				Strings.ResourceStrings.ResolveString(138776), Strings.ResourceStrings.ResolveString(138788), Strings.ResourceStrings.ResolveString(138818), Strings.ResourceStrings.ResolveString(138828), Strings.ResourceStrings.ResolveString(138858),
				Strings.ResourceStrings.ResolveString(138870), Strings.ResourceStrings.ResolveString(138888), Strings.ResourceStrings.ResolveString(138908), Strings.ResourceStrings.ResolveString(138918), Strings.ResourceStrings.ResolveString(138946),
				Strings.ResourceStrings.ResolveString(138954), Strings.ResourceStrings.ResolveString(138964), Strings.ResourceStrings.ResolveString(138974), Strings.ResourceStrings.ResolveString(138982), Strings.ResourceStrings.ResolveString(138998),
				Strings.ResourceStrings.ResolveString(139010), Strings.ResourceStrings.ResolveString(139026), Strings.ResourceStrings.ResolveString(139044), Strings.ResourceStrings.ResolveString(139056), Strings.ResourceStrings.ResolveString(139082),
				Strings.ResourceStrings.ResolveString(139106), Strings.ResourceStrings.ResolveString(139124), Strings.ResourceStrings.ResolveString(139152), Strings.ResourceStrings.ResolveString(139168), Strings.ResourceStrings.ResolveString(139176),
				Strings.ResourceStrings.ResolveString(139190), Strings.ResourceStrings.ResolveString(139200), Strings.ResourceStrings.ResolveString(139214), Strings.ResourceStrings.ResolveString(139230), Strings.ResourceStrings.ResolveString(139242),
				Strings.ResourceStrings.ResolveString(139274), Strings.ResourceStrings.ResolveString(139296), Strings.ResourceStrings.ResolveString(139318), Strings.ResourceStrings.ResolveString(139334), Strings.ResourceStrings.ResolveString(139364),
				Strings.ResourceStrings.ResolveString(139384), Strings.ResourceStrings.ResolveString(139410), Strings.ResourceStrings.ResolveString(139438), Strings.ResourceStrings.ResolveString(139448), Strings.ResourceStrings.ResolveString(139462),
				Strings.ResourceStrings.ResolveString(139484), Strings.ResourceStrings.ResolveString(139502), Strings.ResourceStrings.ResolveString(139522), Strings.ResourceStrings.ResolveString(139540), Strings.ResourceStrings.ResolveString(139554),
				Strings.ResourceStrings.ResolveString(139572), Strings.ResourceStrings.ResolveString(139596), Strings.ResourceStrings.ResolveString(139618), Strings.ResourceStrings.ResolveString(139634), Strings.ResourceStrings.ResolveString(139644),
				Strings.ResourceStrings.ResolveString(139658), Strings.ResourceStrings.ResolveString(139672), Strings.ResourceStrings.ResolveString(139682), Strings.ResourceStrings.ResolveString(139694), Strings.ResourceStrings.ResolveString(139706),
				Strings.ResourceStrings.ResolveString(139728), Strings.ResourceStrings.ResolveString(139738), Strings.ResourceStrings.ResolveString(139762), Strings.ResourceStrings.ResolveString(139788), Strings.ResourceStrings.ResolveString(139808),
				Strings.ResourceStrings.ResolveString(139832), Strings.ResourceStrings.ResolveString(139852), Strings.ResourceStrings.ResolveString(139870), Strings.ResourceStrings.ResolveString(139892), Strings.ResourceStrings.ResolveString(139908),
				Strings.ResourceStrings.ResolveString(139940), Strings.ResourceStrings.ResolveString(139964), Strings.ResourceStrings.ResolveString(139990), Strings.ResourceStrings.ResolveString(140008), Strings.ResourceStrings.ResolveString(140032),
				Strings.ResourceStrings.ResolveString(140052), Strings.ResourceStrings.ResolveString(140070), Strings.ResourceStrings.ResolveString(140090), Strings.ResourceStrings.ResolveString(140106), Strings.ResourceStrings.ResolveString(140122),
				Strings.ResourceStrings.ResolveString(140138), Strings.ResourceStrings.ResolveString(140160), Strings.ResourceStrings.ResolveString(140178), Strings.ResourceStrings.ResolveString(140192), Strings.ResourceStrings.ResolveString(140208),
				Strings.ResourceStrings.ResolveString(140222), Strings.ResourceStrings.ResolveString(140236), Strings.ResourceStrings.ResolveString(140248), Strings.ResourceStrings.ResolveString(140268), Strings.ResourceStrings.ResolveString(140294),
				Strings.ResourceStrings.ResolveString(140308), Strings.ResourceStrings.ResolveString(140326), Strings.ResourceStrings.ResolveString(140336), Strings.ResourceStrings.ResolveString(140350), Strings.ResourceStrings.ResolveString(140366),
				Strings.ResourceStrings.ResolveString(140378), Strings.ResourceStrings.ResolveString(140394), Strings.ResourceStrings.ResolveString(140412), Strings.ResourceStrings.ResolveString(140424), Strings.ResourceStrings.ResolveString(140444),
				Strings.ResourceStrings.ResolveString(140460), Strings.ResourceStrings.ResolveString(140478), Strings.ResourceStrings.ResolveString(140494), Strings.ResourceStrings.ResolveString(140510), Strings.ResourceStrings.ResolveString(140532),
				Strings.ResourceStrings.ResolveString(140550), Strings.ResourceStrings.ResolveString(140570), Strings.ResourceStrings.ResolveString(140586), Strings.ResourceStrings.ResolveString(140604), Strings.ResourceStrings.ResolveString(140624),
				Strings.ResourceStrings.ResolveString(140640), Strings.ResourceStrings.ResolveString(140658), Strings.ResourceStrings.ResolveString(140686), Strings.ResourceStrings.ResolveString(140710), Strings.ResourceStrings.ResolveString(140728),
				Strings.ResourceStrings.ResolveString(140738), Strings.ResourceStrings.ResolveString(140752), Strings.ResourceStrings.ResolveString(140766), Strings.ResourceStrings.ResolveString(140782), Strings.ResourceStrings.ResolveString(140802),
				Strings.ResourceStrings.ResolveString(140814), Strings.ResourceStrings.ResolveString(140828), Strings.ResourceStrings.ResolveString(140850), Strings.ResourceStrings.ResolveString(140862), Strings.ResourceStrings.ResolveString(140878),
				Strings.ResourceStrings.ResolveString(140902), Strings.ResourceStrings.ResolveString(140922), Strings.ResourceStrings.ResolveString(140934), Strings.ResourceStrings.ResolveString(140954), Strings.ResourceStrings.ResolveString(140964),
				Strings.ResourceStrings.ResolveString(140982), Strings.ResourceStrings.ResolveString(141006), Strings.ResourceStrings.ResolveString(141026), Strings.ResourceStrings.ResolveString(141046), Strings.ResourceStrings.ResolveString(141070),
				Strings.ResourceStrings.ResolveString(141092), Strings.ResourceStrings.ResolveString(141106), Strings.ResourceStrings.ResolveString(141126), Strings.ResourceStrings.ResolveString(141140), Strings.ResourceStrings.ResolveString(141156),
				Strings.ResourceStrings.ResolveString(141180), Strings.ResourceStrings.ResolveString(141194), Strings.ResourceStrings.ResolveString(141206), Strings.ResourceStrings.ResolveString(141218), Strings.ResourceStrings.ResolveString(141236),
				Strings.ResourceStrings.ResolveString(141260), Strings.ResourceStrings.ResolveString(141276), Strings.ResourceStrings.ResolveString(141306), Strings.ResourceStrings.ResolveString(141322), Strings.ResourceStrings.ResolveString(141336),
				Strings.ResourceStrings.ResolveString(141352), Strings.ResourceStrings.ResolveString(141374), Strings.ResourceStrings.ResolveString(141384), Strings.ResourceStrings.ResolveString(141402), Strings.ResourceStrings.ResolveString(141414),
				Strings.ResourceStrings.ResolveString(141432), Strings.ResourceStrings.ResolveString(141448), Strings.ResourceStrings.ResolveString(141462), Strings.ResourceStrings.ResolveString(141474), Strings.ResourceStrings.ResolveString(141494),
				Strings.ResourceStrings.ResolveString(141506), Strings.ResourceStrings.ResolveString(141518), Strings.ResourceStrings.ResolveString(141530), Strings.ResourceStrings.ResolveString(141542), Strings.ResourceStrings.ResolveString(141560),
				Strings.ResourceStrings.ResolveString(141568), Strings.ResourceStrings.ResolveString(141582), Strings.ResourceStrings.ResolveString(141596), Strings.ResourceStrings.ResolveString(141616), Strings.ResourceStrings.ResolveString(141642),
				Strings.ResourceStrings.ResolveString(141660), Strings.ResourceStrings.ResolveString(141680), Strings.ResourceStrings.ResolveString(141692), Strings.ResourceStrings.ResolveString(141704), Strings.ResourceStrings.ResolveString(141724),
				Strings.ResourceStrings.ResolveString(141736), Strings.ResourceStrings.ResolveString(141754), Strings.ResourceStrings.ResolveString(141770), Strings.ResourceStrings.ResolveString(141790), Strings.ResourceStrings.ResolveString(141806),
				Strings.ResourceStrings.ResolveString(141832), Strings.ResourceStrings.ResolveString(141846), Strings.ResourceStrings.ResolveString(141860), Strings.ResourceStrings.ResolveString(141876), Strings.ResourceStrings.ResolveString(141890),
				Strings.ResourceStrings.ResolveString(141908), Strings.ResourceStrings.ResolveString(141924), Strings.ResourceStrings.ResolveString(141940), Strings.ResourceStrings.ResolveString(141960), Strings.ResourceStrings.ResolveString(141976),
				Strings.ResourceStrings.ResolveString(141990), Strings.ResourceStrings.ResolveString(142004), Strings.ResourceStrings.ResolveString(142026), Strings.ResourceStrings.ResolveString(142038), Strings.ResourceStrings.ResolveString(142052),
				Strings.ResourceStrings.ResolveString(142066), Strings.ResourceStrings.ResolveString(142082), Strings.ResourceStrings.ResolveString(142092), Strings.ResourceStrings.ResolveString(142110), Strings.ResourceStrings.ResolveString(142130),
				Strings.ResourceStrings.ResolveString(142150), Strings.ResourceStrings.ResolveString(142168), Strings.ResourceStrings.ResolveString(142186), Strings.ResourceStrings.ResolveString(142198), Strings.ResourceStrings.ResolveString(142222),
				Strings.ResourceStrings.ResolveString(142234), Strings.ResourceStrings.ResolveString(142254), Strings.ResourceStrings.ResolveString(142266), Strings.ResourceStrings.ResolveString(142284), Strings.ResourceStrings.ResolveString(142296),
				Strings.ResourceStrings.ResolveString(142316), Strings.ResourceStrings.ResolveString(142330), Strings.ResourceStrings.ResolveString(142344), Strings.ResourceStrings.ResolveString(142356), Strings.ResourceStrings.ResolveString(142374),
				Strings.ResourceStrings.ResolveString(142386), Strings.ResourceStrings.ResolveString(142400), Strings.ResourceStrings.ResolveString(142428), Strings.ResourceStrings.ResolveString(142438), Strings.ResourceStrings.ResolveString(142452),
				Strings.ResourceStrings.ResolveString(142470) };
			// The entries come back in the order they are written above. Nothing here sorts them
			// or removes duplicates.
			return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static TDBXInformixMetaDataReader ( ) 
		{
			// The runtime initializer runs first in every constructor and static constructor in
			// this file. Keep it ahead of any other statement, so nothing in the body runs before
			// it.
			Bootstrap.RuntimeInitializer.Initialize();
			// This forces the static constructor of the unit type
			// Borland.Data.Units.DBXInformixMetaDataReader to run before any instance of this
			// reader exists. The runtime runs it at most once, so calling it again from elsewhere
			// does nothing more.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Data.Units.DBXInformixMetaDataReader).TypeHandle);
		}
		
		/// <summary>
		/// The instance constructor runs the base constructor before the runtime initializer. The
		/// base class's construction therefore happens before this initialization step runs.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TDBXInformixMetaDataReader ( ) 
			: base()
		{
			Bootstrap.RuntimeInitializer.Initialize();
		}
	}
#pragma warning restore 219, 649, 169
}
