/*
 * Stores a vector layer in SQL tables: one table for geometry rows and one for attribute rows,
 * both found through a master row and keyed by a shared uid column. All dialect SQL sits in a
 * numbered command list that prepareCommandList fills and getCmd reads. Four storage modes, chosen
 * by the flags isBlob, isWkt and isKatmai (with a fallback when none is set), pick the templates
 * and the geometry columns. macroConnect parses FSQLParameters and the layer name, connects oGisDB
 * and reads the table names. setUp then checks the master row and loads the shape type, extent and
 * field structure. Reading goes through cursorFirst and cursorNext with per-cursor CursorSlot
 * state, and writing goes through macroShapeUpdate between macroUpdateStart and macroUpdateEnd,
 * while subclasses supply the abstract sql* row and geometry primitives.
 */
namespace LorlaRel.NDK {
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using LorlaRel.NDK;
	/// <summary>
	///   Basic abstract class for all proper OGIS layers.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlOgis")]
	public abstract class DRAROVEL_LayerSqlOgisAbstract : DRAROVEL_LayerVectorSqlAbstract
		 {
		/// <summary>
		///   Class metadata singleton.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SqlOgisClassFactory : DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType
		 {
			/// <summary>
			/// Singleton built by the static constructor below; its instance constructor chains the
			/// metadata parent to the vector SQL base class's singleton.
			/// </summary>
			public static SqlOgisClassFactory Instance406;
			/// <summary>
			///   Default constructor for internal purpose
			/// </summary>
			public SqlOgisClassFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Stores the handle of the abstract layer type and sets the parent to the base
				// class's singleton, so lookups that walk the metadata chain go from this class to
				// DRAROVEL_LayerVectorSqlAbstract.
				FInstanceTypeHandle = typeof( DRAROVEL_LayerSqlOgisAbstract ).TypeHandle;
				FClassParent = LorlaRel.NDK.DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType.Instance;
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static SqlOgisClassFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Builds the singleton first and only then forces the layer class's static
				// constructor, so the layer type is initialised with Instance406 already assigned.
				Instance406 = new LorlaRel.NDK.DRAROVEL_LayerSqlOgisAbstract.SqlOgisClassFactory();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_LayerSqlOgisAbstract ).TypeHandle );
			}

			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				// The default of a class type is null, so this factory returns null rather than an
				// object of the abstract layer.
				object result = default( LorlaRel.NDK.DRAROVEL_LayerSqlOgisAbstract );
					return result;
			}
			}
		/// <summary>
		/// Per-cursor state kept in cursorSql and indexed by cursor number. cursorOpen creates the
		/// four typed shapes and cursorClose frees them, while CurrentShape holds the shape that
		/// cursorShape returns.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 8)]
		public struct CursorSlot
			 {
			/// <summary>
			/// Set by cursorOpen and cleared by cursorClose; cursorClose trims the array back to
			/// the last slot where this is still true.
			/// </summary>
			public bool IsAllocated;
			/// <summary>
			/// True right after cursorFirst opens the query, so the first cursorNext reads the row
			/// already under the cursor instead of moving past it.
			/// </summary>
			public bool IsPositioned;
			/// <summary>
			/// cursorEof returns this value. It is set when the result and the in-memory candidates
			/// run out, and on any exception in cursorFirst or cursorNext.
			/// </summary>
			public bool IsEof;
			/// <summary>
			/// Set only by GetShape around its uid-range query; while it is true, cursorFirst
			/// orders by the qualified uid column and ignores JoinPrimary.
			/// </summary>
			public bool IsSearching;
			/// <summary>
			/// True when the expanded filter still holds tokens found by TestSQLTokens. cursorFirst
			/// then sends no filter to the database, and cursorNext checks every shape with
			/// isInScope.
			/// </summary>
			public bool HasMacroTokens;
			/// <summary>
			/// Set to null before each read. readShape fills it from the database, or nextCandidate
			/// fills it from the in-memory candidates.
			/// </summary>
			public LorlaRel.NDK.DRAROVEL_Shape CurrentShape;
			public LorlaRel.NDK.DRAROVEL_ShapePoint PointShape;
			public LorlaRel.NDK.DRAROVEL_ShapeArc ArcShape;
			public LorlaRel.NDK.DRAROVEL_ShapePolygon PolygonShape;
			public LorlaRel.NDK.DRAROVEL_ShapeMultiPoint MultiPointShape;
			[global::System.Runtime.CompilerServices.MethodImplAttribute(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CursorSlot()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Forces the static constructor of the GisLayerSqlOgis unit when this struct type
				// is first touched.
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlOgis ).TypeHandle );
			}
			}
		/// <summary>
		/// Grown by cursorOpen to reach the index it returns. Shrunk by cursorClose, which drops
		/// unallocated slots from the end, so a closed slot in the middle stays in place with
		/// IsAllocated false.
		/// </summary>
		protected internal DRAROVEL_LayerSqlOgisAbstract.CursorSlot[] cursorSql;
		/// <summary>
		/// Uid column name read from the master row. Where it is empty, the append, filter and
		/// set-field code uses getCmd(83) as the uid column instead.
		/// </summary>
		protected internal string nameColumnGeometry;
		/// <summary>
		/// Bare feature table name from the master row; getTableFeatures adds the schema prefix.
		/// </summary>
		protected internal string nameTableFeatures;
		/// <summary>
		/// Bare geometry table name from the master row; getTableGeometry adds the schema prefix.
		/// macroTableDrop clears it when the master lookup fails, so the geometry drop is skipped.
		/// </summary>
		protected internal string nameTableGeometry;
		/// <summary>
		/// Read from the master row field named by getCmd(82) in setUp.
		/// </summary>
		protected internal int valueMaxPPR;
		/// <summary>
		/// Set to -1 at the end of setUp.
		/// </summary>
		protected internal int fixGEOUID;
		/// <summary>
		/// The storage-mode flags are set by parseConfigLayerName and cleared by the constructor.
		/// The code tests them in the order isBlob, isWkt, isKatmai, and a layer with none of them
		/// set takes the fallback branch in each switch.
		/// </summary>
		protected internal bool isBlob;
		protected internal bool isWkt;
		protected internal bool isKatmai;
		/// <summary>
		/// Makes getCmdSRSTable return command 70 instead of 69 as the SRS table name.
		/// </summary>
		protected internal bool isSRSshort;
		/// <summary>
		/// Uid of the last imported shape. macroUpdateStart resets it to -1, so the next import
		/// asks macroUidNew again; after a failed write it is refreshed from GetLastUid.
		/// </summary>
		protected internal int lastUid;
		/// <summary>
		/// Single-user uid counter. It starts at -1, GetLastUid loads it once from the database,
		/// and GetNewUid increments it.
		/// </summary>
		protected internal int lastNewUid;
		/// <summary>
		/// strName, strSchema and strCatalog come from the Table text split on ';' in the order
		/// name;schema;catalog. prepareMasterQuery uses all three to find the master row, and
		/// macroTableCreate names the tables from strName.
		/// </summary>
		protected internal string strCatalog;
		protected internal string strSchema;
		protected internal string strName;
		/// <summary>
		/// Id of the SRS row found or added by macroTableCreate; it is written into the new master
		/// row.
		/// </summary>
		protected internal int SridId;
		/// <summary>
		/// Opens _query on the numbered cursor. Cursor 0 is used both for master-row and metadata
		/// lookups and for reading, so a metadata query in setUp, macroConnect or macroTableDrop
		/// reuses the first cursor.
		/// </summary>
		protected internal abstract void sqlQueryOpen(
			[In] string _query,
			[In] int _cursor
		);

		/// <summary>
		/// readShape calls this with the uid of the current row and gisShapeTypeUnknown, and then
		/// reads cursorSql[_cursor].CurrentShape. If that is still null, cursorNext falls back to
		/// the in-memory candidates.
		/// </summary>
		protected internal abstract void sqlQueryGetGeometry(
			[In] int _uid,
			[In] DRAROVEL_ShapeType _shapetype,
			[In] int _cursor
		);

		protected internal abstract string sqlQueryNameGEOUID(
			[In] int _cursor
		);

		[return: Borland.Vcl.Variant]
		protected internal abstract object sqlQueryGetGEOUID(
			[In] int _cursor
		);

		/// <summary>
		/// Starts a new row on table slot _id. Slot 0 is used for the geometry table and slot 1 for
		/// the feature table, and sqlTablePost(_id) stores the row.
		/// </summary>
		protected internal abstract void sqlTableAppend(
			[In] int _id,
			[In] string _table
		);

		/// <summary>
		/// Used instead of sqlTableAppend only in isKatmai mode; the row is stored with
		/// sqlQueryPost, and its fields are set through macroQuerySetField.
		/// </summary>
		protected internal abstract void sqlQueryAppend(
			[In] string _table
		);

		/// <summary>
		/// Opens for update the existing row of _table where column _uidCol equals _uidVal, on
		/// table slot _id.
		/// </summary>
		protected internal abstract void sqlTableOpenWrite(
			[In] int _id,
			[In] string _table,
			[In] string _uidCol,
			[In] int _uidVal
		);

		/// <summary>
		/// _name is the geometry column: getCmdGEOMETRY or getCmdGEOMETRYWkt in blob, WKT and
		/// isKatmai modes, and an empty string in the fallback mode.
		/// </summary>
		protected internal abstract void sqlTableSetGeometry(
			[In] int _id,
			[In] string _name,
			[In] DRAROVEL_Shape _shp
		);

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getTableMaster(
		)
		{
			// The master table name comes from command 68 and not from a field.
			return getCmd( 68 );
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getTableGeometry(
		)
		{
			string result;
				// A schema prefix is used only when strSchema is non-empty and the database is not
				// MS Jet; the resource template then gets the schema and the bare name. With an
				// empty schema, the bare nameTableGeometry is returned.
				if (( Borland.Delphi.Units.System.CompareStrings( strSchema, "" ) != 0 ) && ( !oGisDB.IsMSJET ))
				{
					result = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(411764), new object[] { strSchema, nameTableGeometry } );
					return result;
				}
				else
				{
					result = nameTableGeometry;
					return result;
				}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getTableFeatures(
		)
		{
			string result;
				// Same rule as getTableGeometry, applied to the feature table name.
				if (( Borland.Delphi.Units.System.CompareStrings( strSchema, "" ) != 0 ) && ( !oGisDB.IsMSJET ))
				{
					result = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(411778), new object[] { strSchema, nameTableFeatures } );
					return result;
				}
				else
				{
					result = nameTableFeatures;
					return result;
				}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override string getViewFeatures(
		)
		{
			string result;
				// An explicit view wins over the table. ImportLayer and MergeLayer clear
				// FViewFeatures so that this returns the feature table, and macroShapeUpdate
				// writes the attribute row only when this value equals TableFeatures.
				if (( Borland.Delphi.Units.System.CompareStrings( FViewFeatures, "" ) != 0 ))
				{
					result = FViewFeatures;
					return result;
				}
				else
				{
					result = getTableFeatures(
					);
					return result;
				}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void createSpatialIndex(
		)
		{
			{
			// Command 97 gets the layer name, the geometry table and the current Extent in the
			// order XMin, XMax, YMin, YMax, each formatted by DotFloatToStr. ImportLayer calls
			// this only in isKatmai mode, after the extent has been widened over every imported
			// shape.
			this.oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( this.getCmd(97), new object[] { this.strName, this.TableGeometry, LorlaRel.NDK.Units.GisDefs.DotFloatToStr( this.Extent.XMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( this.Extent.XMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( this.Extent.YMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( this.Extent.YMax ) } ) );
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void readShape(
			[In] int _cursor
		)
		{
			int uid;
			// The uid is read first because the subclass's geometry read is keyed by it. The shape
			// type is passed as unknown, so the stored geometry decides the shape's class.
			uid = LorlaRel.NDK.Units.GisDefs.VarToInt32( this.sqlQueryGetGEOUID( _cursor ) );
			DRAROVEL_ShapeType shapetype;
			shapetype = DRAROVEL_ShapeType.gisShapeTypeUnknown;
			this.sqlQueryGetGeometry( uid, shapetype, _cursor );
			// The database shape is passed through getEdited, and the result becomes the cursor's
			// current shape.
			this.cursorSql[_cursor].CurrentShape = this.getEdited( this.cursorSql[_cursor].CurrentShape );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void prepareCommandList(
		)
		{
			// Slots 0 to 100 are filled from resource strings. The assignment order is not numeric
			// (19 and 20 come before 17 and 18, and 82 comes right after 67), so every getCmd(n)
			// elsewhere depends on the index used here and not on its position. macroConnect calls
			// this method again after it stores the geometry column name in FSQLParameters.
			initializeCommandList(
				100 );
			{
			this.FSQLCommands.set_Strings( 0, Strings.ResourceStrings.ResolveString(411792) );
			}
			{
			this.FSQLCommands.set_Strings( 1, Strings.ResourceStrings.ResolveString(412550) );
			}
			{
			this.FSQLCommands.set_Strings( 2, Strings.ResourceStrings.ResolveString(412820) );
			}
			{
			this.FSQLCommands.set_Strings( 3, Strings.ResourceStrings.ResolveString(413168) );
			}
			{
			this.FSQLCommands.set_Strings( 4, Strings.ResourceStrings.ResolveString(413516) );
			}
			{
			this.FSQLCommands.set_Strings( 5, Strings.ResourceStrings.ResolveString(413872) );
			}
			{
			this.FSQLCommands.set_Strings( 6, Strings.ResourceStrings.ResolveString(415014) );
			}
			{
			this.FSQLCommands.set_Strings( 7, Strings.ResourceStrings.ResolveString(415146) );
			}
			{
			this.FSQLCommands.set_Strings( 8, Strings.ResourceStrings.ResolveString(415176) );
			}
			{
			this.FSQLCommands.set_Strings( 9, Strings.ResourceStrings.ResolveString(415380) );
			}
			{
			this.FSQLCommands.set_Strings( 10, Strings.ResourceStrings.ResolveString(415522) );
			}
			{
			this.FSQLCommands.set_Strings( 11, Strings.ResourceStrings.ResolveString(415564) );
			}
			{
			this.FSQLCommands.set_Strings( 12, Strings.ResourceStrings.ResolveString(415604) );
			}
			{
			this.FSQLCommands.set_Strings( 13, Strings.ResourceStrings.ResolveString(415640) );
			}
			{
			this.FSQLCommands.set_Strings( 14, Strings.ResourceStrings.ResolveString(415744) );
			}
			{
			this.FSQLCommands.set_Strings( 15, Strings.ResourceStrings.ResolveString(415770) );
			}
			{
			this.FSQLCommands.set_Strings( 16, Strings.ResourceStrings.ResolveString(415932) );
			}
			{
			this.FSQLCommands.set_Strings( 19, Strings.ResourceStrings.ResolveString(415960) );
			}
			{
			this.FSQLCommands.set_Strings( 20, Strings.ResourceStrings.ResolveString(416122) );
			}
			{
			this.FSQLCommands.set_Strings( 17, Strings.ResourceStrings.ResolveString(416150) );
			}
			{
			this.FSQLCommands.set_Strings( 18, Strings.ResourceStrings.ResolveString(416312) );
			}
			{
			this.FSQLCommands.set_Strings( 21, Strings.ResourceStrings.ResolveString(416340) );
			}
			{
			this.FSQLCommands.set_Strings( 22, Strings.ResourceStrings.ResolveString(416502) );
			}
			{
			this.FSQLCommands.set_Strings( 23, Strings.ResourceStrings.ResolveString(416530) );
			}
			{
			this.FSQLCommands.set_Strings( 24, Strings.ResourceStrings.ResolveString(416566) );
			}
			{
			this.FSQLCommands.set_Strings( 25, Strings.ResourceStrings.ResolveString(416620) );
			}
			{
			this.FSQLCommands.set_Strings( 26, Strings.ResourceStrings.ResolveString(416796) );
			}
			{
			this.FSQLCommands.set_Strings( 27, Strings.ResourceStrings.ResolveString(417088) );
			}
			{
			this.FSQLCommands.set_Strings( 28, Strings.ResourceStrings.ResolveString(417618) );
			}
			{
			this.FSQLCommands.set_Strings( 29, Strings.ResourceStrings.ResolveString(417932) );
			}
			{
			this.FSQLCommands.set_Strings( 30, Strings.ResourceStrings.ResolveString(418482) );
			}
			{
			this.FSQLCommands.set_Strings( 31, Strings.ResourceStrings.ResolveString(418646) );
			}
			{
			this.FSQLCommands.set_Strings( 32, Strings.ResourceStrings.ResolveString(418940) );
			}
			{
			this.FSQLCommands.set_Strings( 33, Strings.ResourceStrings.ResolveString(419120) );
			}
			{
			this.FSQLCommands.set_Strings( 34, Strings.ResourceStrings.ResolveString(419430) );
			}
			{
			this.FSQLCommands.set_Strings( 35, Strings.ResourceStrings.ResolveString(419664) );
			}
			{
			this.FSQLCommands.set_Strings( 36, Strings.ResourceStrings.ResolveString(419914) );
			}
			{
			this.FSQLCommands.set_Strings( 37, Strings.ResourceStrings.ResolveString(420014) );
			}
			{
			this.FSQLCommands.set_Strings( 38, Strings.ResourceStrings.ResolveString(420070) );
			}
			{
			this.FSQLCommands.set_Strings( 44, Strings.ResourceStrings.ResolveString(420156) );
			}
			{
			this.FSQLCommands.set_Strings( 45, Strings.ResourceStrings.ResolveString(420340) );
			}
			{
			this.FSQLCommands.set_Strings( 39, Strings.ResourceStrings.ResolveString(420420) );
			}
			{
			this.FSQLCommands.set_Strings( 40, Strings.ResourceStrings.ResolveString(420540) );
			}
			{
			this.FSQLCommands.set_Strings( 41, Strings.ResourceStrings.ResolveString(420764) );
			}
			{
			this.FSQLCommands.set_Strings( 42, Strings.ResourceStrings.ResolveString(420988) );
			}
			{
			this.FSQLCommands.set_Strings( 43, Strings.ResourceStrings.ResolveString(421560) );
			}
			{
			this.FSQLCommands.set_Strings( 46, Strings.ResourceStrings.ResolveString(421628) );
			}
			{
			this.FSQLCommands.set_Strings( 47, Strings.ResourceStrings.ResolveString(421744) );
			}
			{
			this.FSQLCommands.set_Strings( 48, Strings.ResourceStrings.ResolveString(421860) );
			}
			{
			this.FSQLCommands.set_Strings( 49, Strings.ResourceStrings.ResolveString(421976) );
			}
			{
			this.FSQLCommands.set_Strings( 50, Strings.ResourceStrings.ResolveString(422244) );
			}
			{
			this.FSQLCommands.set_Strings( 51, Strings.ResourceStrings.ResolveString(422380) );
			}
			{
			this.FSQLCommands.set_Strings( 52, Strings.ResourceStrings.ResolveString(422516) );
			}
			{
			this.FSQLCommands.set_Strings( 53, Strings.ResourceStrings.ResolveString(422608) );
			}
			{
			this.FSQLCommands.set_Strings( 54, Strings.ResourceStrings.ResolveString(422948) );
			}
			{
			this.FSQLCommands.set_Strings( 55, Strings.ResourceStrings.ResolveString(423028) );
			}
			{
			this.FSQLCommands.set_Strings( 56, Strings.ResourceStrings.ResolveString(423130) );
			}
			{
			this.FSQLCommands.set_Strings( 57, Strings.ResourceStrings.ResolveString(423258) );
			}
			{
			this.FSQLCommands.set_Strings( 58, Strings.ResourceStrings.ResolveString(423336) );
			}
			{
			this.FSQLCommands.set_Strings( 59, Strings.ResourceStrings.ResolveString(423458) );
			}
			{
			this.FSQLCommands.set_Strings( 60, Strings.ResourceStrings.ResolveString(423522) );
			}
			{
			this.FSQLCommands.set_Strings( 61, Strings.ResourceStrings.ResolveString(423592) );
			}
			{
			this.FSQLCommands.set_Strings( 62, Strings.ResourceStrings.ResolveString(423662) );
			}
			{
			this.FSQLCommands.set_Strings( 63, Strings.ResourceStrings.ResolveString(423730) );
			}
			{
			this.FSQLCommands.set_Strings( 64, Strings.ResourceStrings.ResolveString(423798) );
			}
			{
			this.FSQLCommands.set_Strings( 65, Strings.ResourceStrings.ResolveString(423812) );
			}
			{
			this.FSQLCommands.set_Strings( 66, Strings.ResourceStrings.ResolveString(423858) );
			}
			{
			this.FSQLCommands.set_Strings( 67, Strings.ResourceStrings.ResolveString(424034) );
			}
			{
			this.FSQLCommands.set_Strings( 82, Strings.ResourceStrings.ResolveString(424074) );
			}
			{
			this.FSQLCommands.set_Strings( 68, Strings.ResourceStrings.ResolveString(424100) );
			}
			{
			this.FSQLCommands.set_Strings( 69, Strings.ResourceStrings.ResolveString(424144) );
			}
			{
			this.FSQLCommands.set_Strings( 70, Strings.ResourceStrings.ResolveString(424206) );
			}
			{
			this.FSQLCommands.set_Strings( 71, Strings.ResourceStrings.ResolveString(424260) );
			}
			{
			this.FSQLCommands.set_Strings( 72, Strings.ResourceStrings.ResolveString(424284) );
			}
			{
			this.FSQLCommands.set_Strings( 73, Strings.ResourceStrings.ResolveString(424304) );
			}
			{
			this.FSQLCommands.set_Strings( 74, Strings.ResourceStrings.ResolveString(424324) );
			}
			{
			this.FSQLCommands.set_Strings( 75, Strings.ResourceStrings.ResolveString(424344) );
			}
			{
			this.FSQLCommands.set_Strings( 76, Strings.ResourceStrings.ResolveString(424364) );
			}
			{
			this.FSQLCommands.set_Strings( 77, Strings.ResourceStrings.ResolveString(424392) );
			}
			{
			this.FSQLCommands.set_Strings( 83, Strings.ResourceStrings.ResolveString(424430) );
			}
			{
			this.FSQLCommands.set_Strings( 84, Strings.ResourceStrings.ResolveString(424448) );
			}
			{
			this.FSQLCommands.set_Strings( 85, Strings.ResourceStrings.ResolveString(424484) );
			}
			{
			this.FSQLCommands.set_Strings( 86, Strings.ResourceStrings.ResolveString(424520) );
			}
			{
			this.FSQLCommands.set_Strings( 87, Strings.ResourceStrings.ResolveString(424538) );
			}
			{
			this.FSQLCommands.set_Strings( 88, Strings.ResourceStrings.ResolveString(424556) );
			}
			{
			this.FSQLCommands.set_Strings( 89, Strings.ResourceStrings.ResolveString(424568) );
			}
			{
			this.FSQLCommands.set_Strings( 78, Strings.ResourceStrings.ResolveString(424610) );
			}
			{
			this.FSQLCommands.set_Strings( 79, Strings.ResourceStrings.ResolveString(424656) );
			}
			{
			this.FSQLCommands.set_Strings( 80, Strings.ResourceStrings.ResolveString(424692) );
			}
			{
			this.FSQLCommands.set_Strings( 81, Strings.ResourceStrings.ResolveString(424728) );
			}
			{
			this.FSQLCommands.set_Strings( 90, Strings.ResourceStrings.ResolveString(424764) );
			}
			{
			this.FSQLCommands.set_Strings( 91, Strings.ResourceStrings.ResolveString(424876) );
			}
			{
			this.FSQLCommands.set_Strings( 92, Strings.ResourceStrings.ResolveString(424978) );
			}
			{
			this.FSQLCommands.set_Strings( 93, Strings.ResourceStrings.ResolveString(425122) );
			}
			{
			this.FSQLCommands.set_Strings( 94, Strings.ResourceStrings.ResolveString(425224) );
			}
			{
			this.FSQLCommands.set_Strings( 95, Strings.ResourceStrings.ResolveString(425368) );
			}
			{
			this.FSQLCommands.set_Strings( 96, Strings.ResourceStrings.ResolveString(425488) );
			}
			{
			this.FSQLCommands.set_Strings( 97, Strings.ResourceStrings.ResolveString(425738) );
			}
			{
			this.FSQLCommands.set_Strings( 98, Strings.ResourceStrings.ResolveString(425938) );
			}
			{
			this.FSQLCommands.set_Strings( 99, Strings.ResourceStrings.ResolveString(425950) );
			}
			{
			this.FSQLCommands.set_Strings( 100, Strings.ResourceStrings.ResolveString(425964) );
			}
			// Runs after every slot is set, so its work sees the whole list.
			finalizeCommandList(
			);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdGEOUID(
			[In] int _id
		)
		{
			string result = default(System.String);
				// Id 0 gives the bare uid column. Id 1 gives command 87, then a resource string,
				// then the column, which is the form used inside query text and filters. Any other
				// id returns null.
				if (_id == 0)
				{
					result = nameColumnGeometry;
					return result;
				}
				else if (_id == 1)
				{
					result = ( getCmd( 87 ) + ( Strings.ResourceStrings.ResolveString(425974) + nameColumnGeometry ) );
					return result;
				}
					return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdSHAPETYPE(
		)
		{
			return getCmd( 77 );
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdXMIN(
		)
		{
			// The extent columns pair with the shape extent in macroShapeUpdate: 72 XMin, 73 XMax,
			// 74 YMin and 75 YMax.
			return getCmd( 72 );
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdYMIN(
		)
		{
			return getCmd( 74 );
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdGEOMETRY(
		)
		{
			return getCmd( 84 );
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdGEOMETRYWkt(
		)
		{
			return getCmd( 85 );
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string getCmdSRSTable(
		)
		{
			string result;
				if (isSRSshort)
				{
					result = getCmd( 70 );
					return result;
				}
				else
				{
					result = getCmd( 69 );
					return result;
				}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareAppendCommand(
			[In] string _table
		)
		{
			string result;
				int fld;
				string cmd;
				string val;
				string geo;
				// geo and cmd start from the uid column, which is getCmd(83) when no geometry
				// column name is known. cmd puts a resource string in front of that name.
				if (( Borland.Delphi.Units.System.CompareStrings( nameColumnGeometry, "" ) == 0 ))
				{
					geo = getCmd(83);
					cmd = (Strings.ResourceStrings.ResolveString(425980) + geo);
				}
				else
				{
					geo = nameColumnGeometry;
					cmd = (Strings.ResourceStrings.ResolveString(425986) + nameColumnGeometry);
				}

				// For the geometry table, the uid start is dropped and each mode takes fixed
				// commands: blob 46 and 50, WKT 47 and 51, isKatmai 48 and 52, fallback 49 and 53.
				// Only blob on Oracle adds command 55 as the fourth argument.
				if (( Borland.Delphi.Units.System.CompareStrings( _table, TableGeometry ) == 0 ))
				{
					if (isBlob)
					{
						geo = getCmd(46);
						cmd = getCmd(50);
						if (oGisDB.IsOracle)
						{
							val = getCmd(55);
						}
						else
						{
							val = "";
						}

					}
					else if (isWkt)
					{
						geo = getCmd(47);
						cmd = getCmd(51);
						val = "";
					}
					else if (isKatmai)
					{
						geo = getCmd(48);
						cmd = getCmd(52);
						val = "";
					}
					else
					{
						geo = getCmd(49);
						cmd = getCmd(53);
						val = "";
					}

				}
				else
				{
					// For any other table, every field that is not deleted, temporary or
					// FileFormat is added after the uid column, with a resource-string delimiter
					// before each new item. For uid column G and fields A and B, geo becomes G, A
					// and B joined by that delimiter.
					fld = 0;
					var stop_ = Fields.Count - 1;
					if (fld <= stop_)
					{
						// stop_ is raised by one so the do-while runs fld from 0 to Count - 1; the
						// guard above skips the loop when there are no fields. The same loop
						// pattern appears in the other field and item loops.
						stop_ ++;
						do
						{
							if (( !FieldInfo(fld).Deleted ) && ( !FieldInfo(fld).Temporary ) && ( !FieldInfo(fld).FileFormat ))
							{
								if (( Borland.Delphi.Units.System.CompareStrings( geo, "" ) != 0 ))
								{
									geo += ( Strings.ResourceStrings.ResolveString(425992) );
								}

								geo += ( FieldInfo(fld).ExportName );
								if (( Borland.Delphi.Units.System.CompareStrings( cmd, "" ) != 0 ))
								{
									cmd += ( Strings.ResourceStrings.ResolveString(425998) );
								}

								cmd += ( Strings.ResourceStrings.ResolveString(426004) + FieldInfo(fld).ExportName );
							}

							fld ++;
						}
						while (fld != stop_);
					}

					val = "";
				}

				// Template 54 gets the table, the two built lists and the extra value text in that
				// order.
				result = Borland.Vcl.Units.SysUtils.Format( getCmd(54), new object[] { _table, geo, cmd, val } );
				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareUpdateCommand(
			[In] string _table,
			[In] string _column
		)
		{
			string result;
				int fld;
				string cmdU;
				string val;
				cmdU = "";
				// For the geometry table, the mode picks command 40 (blob), 41 (WKT) or 42, and
				// isKatmai also takes 42. Only blob on Oracle sets val to command 55.
				if (( Borland.Delphi.Units.System.CompareStrings( _table, TableGeometry ) == 0 ))
				{
					if (isBlob)
					{
						cmdU = getCmd(40);
						if (oGisDB.IsOracle)
						{
							val = getCmd(55);
						}
						else
						{
							val = "";
						}

					}
					else if (isWkt)
					{
						cmdU = getCmd(41);
						val = "";
					}
					else
					{
						cmdU = getCmd(42);
						val = "";
					}

				}
				else
				{
					fld = 0;
					var stop_ = Fields.Count - 1;
					if (fld <= stop_)
					{
						stop_ ++;
						do
						{
							// For other tables, each stored field adds its ExportName, a resource
							// string and its ExportName again. Items are separated by another
							// resource string.
							if (( !FieldInfo(fld).Deleted ) && ( !FieldInfo(fld).FileFormat ) && ( !FieldInfo(fld).Temporary ))
							{
								if (( Borland.Delphi.Units.System.CompareStrings( cmdU, "" ) != 0 ))
								{
									cmdU += ( Strings.ResourceStrings.ResolveString(426010) );
								}

								cmdU += ( FieldInfo(fld).ExportName + ( Strings.ResourceStrings.ResolveString(426016) + FieldInfo(fld).ExportName ) );
							}

							fld ++;
						}
						while (fld != stop_);
					}

					val = "";
				}

				// Template 43 gets the table, the pair list, _column twice and val.
				result = Borland.Vcl.Units.SysUtils.Format( getCmd(43), new object[] { _table, cmdU, _column, _column, val } );
				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareSelectCommand(
			[In] string _table,
			[In] string _filter
		)
		{
			string result;
				// A non-empty filter takes template 24 with table and filter; an empty one takes
				// template 23 with the table only.
				if (( Borland.Delphi.Units.System.CompareStrings( _filter, "" ) != 0 ))
				{
					result = Borland.Vcl.Units.SysUtils.Format( getCmd(24), new object[] { _table, _filter } );
					return result;
				}
				else
				{
					result = Borland.Vcl.Units.SysUtils.Format( getCmd(23), new object[] { _table } );
					return result;
				}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareFilterUid(
			[In] int _uid
		)
		{
			string result;
				if (( Borland.Delphi.Units.System.CompareStrings( nameColumnGeometry, "" ) == 0 ))
				{
					// Template 64 gets the uid column, which is getCmd(83) when nameColumnGeometry
					// is empty, and the numeric uid.
					result = Borland.Vcl.Units.SysUtils.Format( getCmd(64), new object[] { getCmd(83), _uid } );
					return result;
				}
				else
				{
					result = Borland.Vcl.Units.SysUtils.Format( getCmd(64), new object[] { nameColumnGeometry, _uid } );
					return result;
				}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal string prepareMasterQuery(
			[In] string _catalog,
			[In] string _schema,
			[In] string _name,
			[In] bool _usealias
		)
		{
			string result;
				string cmd;
				string catalog;
				string schema;
				string name;
				string qt;
				// Each of the three column prefixes (qt, schema, name) is an optional alias
				// resource followed by command 10, 11 or 12. Callers pass true when the text goes
				// into the select of command 8 and false for the update and delete commands 39 and
				// 38.
				if (( System.Convert.ToBoolean(_usealias ) ))
				{
					qt = Strings.ResourceStrings.ResolveString(426024);
					schema = Strings.ResourceStrings.ResolveString(426034);
					name = Strings.ResourceStrings.ResolveString(426044);
				}
				else
				{
					qt = "";
					schema = "";
					name = "";
				}

				qt += ( getCmd(10) );
				schema += ( getCmd(11) );
				name += ( getCmd(12) );
				// An empty catalog or schema fills the template with the column text twice instead
				// of a value, so that part matches every row. A non-empty one compares the column
				// with the given value. The name is always compared, and the three parts are
				// joined by template 426232.
				if (( Borland.Delphi.Units.System.CompareStrings( _catalog, "" ) == 0 ))
				{
					catalog = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426054), new object[] { qt, qt } );
				}
				else
				{
					catalog = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426110), new object[] { qt, _catalog } );
				}

				if (( Borland.Delphi.Units.System.CompareStrings( _schema, "" ) == 0 ))
				{
					schema = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426132), new object[] { schema, schema } );
				}
				else
				{
					schema = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426188), new object[] { schema, _schema } );
				}

				name = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426210), new object[] { name, _name } );
				cmd = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426232), new object[] { catalog, schema, name } );
				result = cmd;
				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroConnect(
		)
		{
			// parseConfigLayerName runs before the connect, so the mode flags and the name parts
			// are ready both for the connect and for the master lookup below.
			initializeConnect(
				true );
			oGisDB.IsPostgreSQL = false;
			parseConfigLayerName(
			);
			try
			{
				// The working directory is switched to Path only for the connect call. The value
				// returned by ChangeDir is passed to RestoreDir in the finally, so a failed
				// connect still restores it.
				var currentPath = System.Convert.ToString( LorlaRel.NDK.Units.GisDefs.ChangeDir( Path ) );
				try
				{
					oGisDB.sqlConnect(
						FSQLParameters );
				}
				finally
				{
					LorlaRel.NDK.Units.GisDefs.RestoreDir( currentPath );
				}
			}
			catch (Exception e)
			{
				// Connect failures are rethrown as EGIS_Exception with GIS_RS_ERR_LAYERSQLERROR.
				// The text names Table when Path is empty and otherwise GetSafeSQLPath(Path), and
				// the original message is added in both cases.
				if (Borland.Delphi.Units.System.CompareStrings( Path, "" ) == 0)
				{
					throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426286), new object[] { Table, e.Message } ), 0 );
				}

				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426302), new object[] { LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path ), e.Message } ), 0 );
			}

			try
			{
				// Any failure in the master lookup is swallowed, so a layer whose master row or
				// table does not exist yet still connects; Build relies on this before
				// macroMasterCreate. The name fields then keep their earlier values.
				sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(8), new object[] { getCmdSRSTable(), prepareMasterQuery( strCatalog, strSchema, strName, true ) } ), 0 );
				if (!oGisDB.sqlQueryEof( 0 ))
				{
					nameColumnGeometry = LorlaRel.NDK.Units.GisDefs.VarToString( oGisDB.sqlQueryGetField( getCmd(78), 0 ) );
					// A non-empty geometry column is written into FSQLParameters under a resource
					// key, and the command list is rebuilt before the two table names are read.
					if (( Borland.Delphi.Units.System.CompareStrings( nameColumnGeometry, "" ) != 0 ))
					{
						FSQLParameters.set_Values( Strings.ResourceStrings.ResolveString(426268), nameColumnGeometry );
						prepareCommandList(
						);
					}

					nameTableGeometry = LorlaRel.NDK.Units.GisDefs.VarToString( oGisDB.sqlQueryGetField( getCmd(79), 0 ) );
					nameTableFeatures = LorlaRel.NDK.Units.GisDefs.VarToString( oGisDB.sqlQueryGetField( getCmd(80), 0 ) );
				}

				oGisDB.sqlQueryClose(
					0 );
			}
			catch (Exception)
			{
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroDisconnect(
		)
		{
			oGisDB.sqlDisconnect(
			);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroUpdateStart(
		)
		{
			// Resets lastUid so the first shape of a new update batch asks macroUidNew for its
			// uid.
			lastUid = -1;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroUpdateEnd(
		)
		{
			// Closes both table slots, 0 for geometry and 1 for attributes, which the update and
			// reserve paths leave open.
			oGisDB.sqlTableClose(
				0 );
			oGisDB.sqlTableClose(
				1 );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroMasterCreate(
		)
		{
			// Commands 0 and 96 run in one restructuring transaction, and each failure is ignored,
			// so existing objects do not stop a build. Command 1, filled with the SRS table name,
			// runs next in its own try, followed by a second commit call.
			if (!IsReadOnly)
			{
				oGisDB.sqlTransactRestructStart(
				);
				try
				{
					try
					{
						oGisDB.sqlExec(
							getCmd( 0 ) );
					}
					catch (Exception)
					{
					}

					try
					{
						oGisDB.sqlExec(
							getCmd( 96 ) );
					}
					catch (Exception)
					{
					}

				}
				finally
				{
					oGisDB.sqlTransactRestructCommit(
					);
				}

				try
				{
					try
					{
						oGisDB.sqlExec(
							Borland.Vcl.Units.SysUtils.Format( getCmd(1), new object[] { getCmdSRSTable() } ) );
					}
					catch (Exception)
					{
					}

				}
				finally
				{
					oGisDB.sqlTransactRestructCommit(
					);
				}

			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroMasterUpdate(
			[In] LorlaRel.NDK.DRAROVEL_Extent _extent,
			[In] DRAROVEL_ShapeType _type,
			[In] string _name
		)
		{
			int shtype;
			if (!IsReadOnly)
			{
				{
				// The cursor 0 query and both table slots are closed before the master row is
				// changed, so no open row from the update pass stays on those slots.
				oGisDB.sqlQueryClose( 0 );
				}

				{
				oGisDB.sqlTableClose( 0 );
				}

				{
				oGisDB.sqlTableClose( 1 );
				}

				// Uses the same shape code mapping as macroTableCreate. Only the shape code and
				// the master filter built without alias go into command 39.
				switch ( _type )
				{
				    case DRAROVEL_ShapeType.gisShapeTypePoint: 
				        shtype = 1;
				        break;
				    case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: 
				        shtype = 7;
				        break;
				    case DRAROVEL_ShapeType.gisShapeTypeArc: 
				        shtype = 9;
				        break;
				    case DRAROVEL_ShapeType.gisShapeTypePolygon: 
				        shtype = 11;
				        break;
				    default:
				        shtype = 0;
				        break;
				}

				oGisDB.sqlExec(
					Borland.Vcl.Units.SysUtils.Format(
						getCmd( 39 ),
						new object[] {
						shtype,
						prepareMasterQuery(
							strCatalog,
							strSchema,
							strName,
							false ) } )
						 );
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroTableCreate(
			[In] LorlaRel.NDK.DRAROVEL_Extent _extent,
			[In] DRAROVEL_ShapeType _type
		)
		{
			int shtype;
			int dim;
			int use2d;
			if (!IsReadOnly)
			{
				oGisDB.sqlTransactRestructStart(
				);
				try
				{
					// dim records the mode (blob 1, WKT 2, isKatmai 3, fallback 0) and use2d is 0
					// for these three modes and 16 for the fallback; both go into the master row.
					// The geometry table is named strName and is created by command 2, 3 or 4.
					if (( ( isBlob ) || ( isWkt ) || ( isKatmai ) ))
					{
						dim = 1;
						if (isBlob)
						{
							{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(2), new object[] { strName } ) );
							}

						}
						else if (isWkt)
						{
							{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(3), new object[] { strName } ) );
							}

							dim = 2;
						}
						else if (isKatmai)
						{
							{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(4), new object[] { strName } ) );
							}

							dim = 3;
						}

						// Command 90 is optional, and its failure is ignored; commands 91 to 94
						// below are not wrapped, so their failure aborts the build, and isKatmai
						// skips them.
						try
						{
							{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(90), new object[] { strName, strName } ) );
							}

						}
						catch (Exception)
						{
						}

						if (!isKatmai)
						{
							{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(91), new object[] { strName, strName } ) );
							}

							{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(92), new object[] { strName, strName } ) );
							}

							{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(93), new object[] { strName, strName } ) );
							}

							{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(94), new object[] { strName, strName } ) );
							}

						}

						use2d = 0;
					}
					else
					{
						{
						// The fallback mode creates the geometry table with command 5 and runs
						// command 95, without the optional steps.
						oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(5), new object[] { strName } ) );
						}

						{
						oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(95), new object[] { strName, strName } ) );
						}

						dim = 0;
						use2d = 16;
					}

					{
					// The feature table is named strName followed by command 88. For strName
					// "roads", command 6 gets "roads" with that suffix appended.
					oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(6), new object[] { ( strName + getCmd(88) ) } ) );
					}

					try
					{
						{
						oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(90), new object[] { ( strName + getCmd(88) ), ( strName + getCmd(88) ) } ) );
						}

					}
					catch (Exception)
					{
					}

					try
					{
						// Shape type codes written to the master row are point 1, multipoint 7,
						// arc 9, polygon 11 and anything else 0. setUp and GetAvailableLayers
						// map them back.
						switch ( _type )
						{
						    case DRAROVEL_ShapeType.gisShapeTypePoint: 
						        shtype = 1;
						        break;
						    case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: 
						        shtype = 7;
						        break;
						    case DRAROVEL_ShapeType.gisShapeTypeArc: 
						        shtype = 9;
						        break;
						    case DRAROVEL_ShapeType.gisShapeTypePolygon: 
						        shtype = 11;
						        break;
						    default:
						        shtype = 0;
						        break;
						}

						string val;
						// The SRS row is looked up through the select template 24 on the SRS
						// table, with a filter made of a resource string followed by CS.EPSG.
						val = getCmd(24);
						string srsTable;
						srsTable = System.Convert.ToString( getCmdSRSTable() );
						int epsg;
						epsg = CS.EPSG;
						string epsgText;
						epsgText = System.Convert.ToString( epsg );
						sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( val, new object[] { srsTable, ( Strings.ResourceStrings.ResolveString(426318) + epsgText ) } ), 0 );
						if (!oGisDB.sqlQueryEof( 0 ))
						{
							{
							SridId = LorlaRel.NDK.Units.GisDefs.VarToInt32( oGisDB.sqlQueryGetField( Strings.ResourceStrings.ResolveString(426342), 0 ) );
							}

						}
						else
						{
							{
							// When no row matches, command 36 reads a value from the SRS table,
							// and the new id is one more than that value. A failed read counts as
							// 0, so the first id is 1; a read of 41 gives 42, which command 45
							// inserts with CS.EPSG and CS.FullWKT.
							sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(36), new object[] { getCmdSRSTable() } ), 0 );
							}

							try
							{
								{
								SridId = LorlaRel.NDK.Units.GisDefs.VarToInt32( oGisDB.sqlQueryGetField( Strings.ResourceStrings.ResolveString(426354), 0 ) );
								}

							}
							catch (Exception)
							{
								SridId = 0;
							}

							SridId ++;
							{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(45), new object[] { getCmdSRSTable(), SridId, ( Strings.ResourceStrings.ResolveString(426374) ), CS.EPSG, CS.FullWKT } ) );
							}

						}

						{
						// Command 44 writes the master row. It gets catalog, schema, the feature
						// table name, the uid column from command 83, catalog, schema, the
						// geometry table name, dim, the shape code, the constant 2, use2d and
						// SridId.
						oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(44), new object[] { strCatalog, strSchema, ( strName + getCmd(88) ), getCmd(83), strCatalog, strSchema, strName, dim, shtype, 2, use2d, SridId } ) );
						}

					}
					catch (Exception)
					{
						// If any step of the SRS or master-row block fails, the existing master
						// row is updated through macroMasterUpdate instead; the transaction is
						// still committed in the finally.
						macroMasterUpdate(
							_extent,
							_type,
							"" );
					}

				}
				finally
				{
					oGisDB.sqlTransactRestructCommit(
					);
				}

			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroTableAlter(
			[In] LorlaRel.NDK.DRAROVEL_LayerVector _layer
		)
		{
			int fld;
			LorlaRel.NDK.DRAROVEL_FieldInfo inf;
			int suffix;
			int extend;
			string name;
			int tmp;
			if (!IsReadOnly)
			{
				{
				oGisDB.sqlQueryClose( 0 );
				}

				{
				oGisDB.sqlTableClose( 0 );
				}

				try
				{
					// The maximum export name length comes from command 67; text that is not an
					// integer falls back to 16.
					tmp = Borland.Vcl.Units.SysUtils.StrToInt( getCmd(67) );
				}
				catch (Exception)
				{
					tmp = 16;
				}

				// The second argument is true only when the structure comes from another layer.
				_layer.PrepareExportFieldNames( tmp, ( !object.ReferenceEquals( this, _layer ) ) );
				oGisDB.sqlTransactRestructStart(
				);
				try
				{
					fld = 0;
					var stop_ = _layer.Fields.Count - 1;
					if (fld <= stop_)
					{
						stop_ ++;
						do
						{
							inf = _layer.FieldInfo( fld );
							name = inf.ExportName;
							// extend is the name length plus 2, capped at the maximum length. The
							// renaming below keeps extend - 2 characters, so "POPULATION" with a
							// cap of 16 gives extend 12 and keeps all 10 characters.
							extend = System.Math.Min( ( name == null ? 0 : name.Length ) + 2, tmp );
							if (!( inf.Temporary ))
							{
								if (( inf.Deleted ))
								{
									try
									{
										// Deleted fields are dropped with command 56. A failure is
										// ignored, for example when the column never reached the
										// table.
										oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(56), new object[] { TableFeatures, name } ) );
									}
									catch (Exception)
									{
									}

								}
								else if (( !inf.Saved ) || ( !object.ReferenceEquals( _layer, this ) ))
								{
									// A new field, or any field from a foreign layer, is added by
									// type: string 57 with NewWidth, date 59, boolean 60, whole
									// numbers with Width up to 9 use 61 and wider ones 62, and
									// numbers with decimals and floats use 63.
									suffix = 0;
									do
									{
										try
										{
											switch ( inf.FieldType )
											{
											    case DRAROVEL_FieldType.gisFieldTypeString: 
											        oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(57), new object[] { TableFeatures, name, inf.NewWidth } ) );
											        break;
											    case DRAROVEL_FieldType.gisFieldTypeDate: 
											        oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(59), new object[] { TableFeatures, name } ) );
											        break;
											    case DRAROVEL_FieldType.gisFieldTypeBoolean: 
											        oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(60), new object[] { TableFeatures, name } ) );
											        break;
											    case DRAROVEL_FieldType.gisFieldTypeNumber: 
											        if (inf.NewDecimal == 0)
											        {
											            if (inf.Width <= 9)
											            {
											                oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(61), new object[] { TableFeatures, name } ) );
											            }
											            else
											            {
											                oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(62), new object[] { TableFeatures, name } ) );
											            }

											        }
											        else
											        {
											            oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(63), new object[] { TableFeatures, name } ) );
											        }

											        break;
											    case DRAROVEL_FieldType.gisFieldTypeFloat: 
											        oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(63), new object[] { TableFeatures, name } ) );
											        break;
											    default:
											        throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 );
											}
											break;
										}
										catch (Exception)
										{
											// After a failed add, the name becomes the truncated
											// name formatted with suffix, and the add is retried.
											// The first try uses the original name and later tries
											// use suffixes 0 to 254, so at most 256 tries run, and
											// a failure with suffix 255 is rethrown.
											name = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426386), new object[] { Borland.Delphi.Units.System.CopyStringPart( name, 1, extend - 2 ), suffix } );
											if (suffix == 255) throw;
										}

										suffix ++;
									}
									while (!(suffix == 256));
									// On success the field records the name actually used, and its
									// width and decimals are committed, so later writes use the
									// final column name.
									inf.Saved = true;
									inf.ExportName = name;
									inf.Name = inf.ExportName;
									inf.Width = inf.NewWidth;
									inf.Decimal = inf.NewDecimal;
								}
								else
								{
									// A field already saved in this layer is not renamed in the
									// database: a changed NewName is set back to Name.
									if (( Borland.Delphi.Units.System.CompareStrings( inf.NewName, inf.Name ) != 0 ))
									{
										inf.NewName = inf.Name;
										inf.ExportName = inf.Name;
									}

									// A string column is widened or narrowed with command 58 only
									// when its Width is not 1999 and NewWidth differs. If that
									// fails, NewWidth is set back to the current width.
									if (( inf.FieldType == DRAROVEL_FieldType.gisFieldTypeString ) && ( inf.Width != 1999 ) && ( inf.NewWidth != inf.Width ))
									{
										try
										{
											oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(58), new object[] { TableFeatures, name, inf.NewWidth } ) );
										}
										catch (Exception)
										{
											inf.NewWidth = inf.Width;
										}

									}

								}

							}

							fld ++;
						}
						while (!(fld == stop_));
					}

				}
				finally
				{
					oGisDB.sqlTransactRestructCommit(
					);
				}

			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroTableDrop(
		)
		{
			if (!IsReadOnly)
			{
				oGisDB.sqlTransactRestructStart(
				);
				try
				{
					try
					{
						// The table names are read again from the master row because a drop may
						// run before setUp, for example from Build or ImportLayer.
						sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(8), new object[] { getCmdSRSTable(), prepareMasterQuery( strCatalog, strSchema, strName, true ) } ), 0 );
						if (!oGisDB.sqlQueryEof( 0 ))
						{
							nameTableGeometry = LorlaRel.NDK.Units.GisDefs.VarToString( oGisDB.sqlQueryGetField( getCmd(79), 0 ) );
							nameTableFeatures = LorlaRel.NDK.Units.GisDefs.VarToString( oGisDB.sqlQueryGetField( getCmd(80), 0 ) );
						}

						oGisDB.sqlQueryClose(
							0 );
					}
					catch (Exception)
					{
						// A failed lookup clears only the geometry name, so the geometry drop is
						// skipped while the feature drop still uses whatever nameTableFeatures
						// held.
						nameTableGeometry = "";
					}

					try
					{
						if (( Borland.Delphi.Units.System.CompareStrings( nameTableGeometry, "" ) != 0 ))
						{
							// Both drops use command 7 with schema-qualified names and ignore
							// failures. The master row is then deleted with command 38 using the
							// filter built without alias.
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(7), new object[] { TableGeometry } ) );
						}

					}
					catch (Exception)
					{
					}

					try
					{
						if (( Borland.Delphi.Units.System.CompareStrings( nameTableFeatures, "" ) != 0 ))
						{
							oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(7), new object[] { TableFeatures } ) );
						}

					}
					catch (Exception)
					{
					}

					try
					{
						oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(38), new object[] { prepareMasterQuery( strCatalog, strSchema, strName, false ) } ) );
					}
					catch (Exception)
					{
					}

				}
				finally
				{
					oGisDB.sqlTransactRestructCommit(
					);
				}

			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroTableSetField(
			[In] int _id,
			[In] string _name,
			[In, Borland.Vcl.Variant] object _val
		)
		{
			int fld;
			if (!IsReadOnly)
			{
				fld = FindField( _name );
				try
				{
					// Fields known to the layer and not FileFormat are written by ExportName with
					// NewWidth. Any other name, such as the uid or extent columns, is written as
					// given with width 1, and write errors are ignored.
					if (( fld >= 0 ) && ( !FieldInfo(fld).FileFormat ))
					{
						oGisDB.sqlTableSetField(
							_id,
							FieldInfo(fld).ExportName,
							_val,
							FieldInfo(fld).NewWidth
							 );
					}
					else
					{
						oGisDB.sqlTableSetField(
							_id,
							_name,
							_val,
							1
							 );
					}

				}
				catch (Exception)
				{
				}

			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroQuerySetField(
			[In] int _id,
			[In] string _name,
			[In, Borland.Vcl.Variant] object _val
		)
		{
			int fld;
			if (!IsReadOnly)
			{
				fld = FindField( _name );
				try
				{
					// Same rule as macroTableSetField, applied to the current query row; the
					// isKatmai path uses it because that mode appends through the query.
					if (( fld >= 0 ) && ( !FieldInfo(fld).FileFormat ))
					{
						oGisDB.sqlQuerySetField(
							_id,
							FieldInfo(fld).ExportName,
							_val,
							FieldInfo(fld).NewWidth
							 );
					}
					else
					{
						oGisDB.sqlQuerySetField(
							_id,
							_name,
							_val,
							1
							 );
					}

				}
				catch (Exception)
				{
				}

			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void macroAddField(
			[In] string _uidname,
			[In] string _name,
			[In] DRAROVEL_FieldType _type,
			[In] int _width,
			[In] int _decimal,
			[In, DefaultParameterValue(true)] bool _saved,
			[In, DefaultParameterValue(0)] int _binary
		)
		{
			int i;
			// This is the callback of sqlQueryStructure. The field is added first, and when its
			// name matches _uidname without regard to case, the newly added last field is marked
			// FileFormat, ReadOnly, Hidden and IsUID, which keeps it out of the writes in
			// macroShapeUpdate.
			AddFieldInternal(
				_name,
				_type,
				_width,
				_decimal,
				_saved,
				_binary );
			if (( Borland.Vcl.Units.SysUtils.CompareText( _name, _uidname ) == 0 ) && ( Fields.Count > 0 ))
			{
				i = Fields.Count - 1;
				FieldInfo(i).FileFormat = true;
				FieldInfo(i).ReadOnly = true;
				FieldInfo(i).Hidden = true;
				FieldInfo(i).IsUID = true;
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroQueryStructure(
		)
		{
			Fields.Clear(
			);
			// A query on the feature table with a uid-based filter from a resource template gives
			// sqlQueryStructure the column list. nameColumnGeometry is passed as the uid name for
			// macroAddField.
			sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(24), new object[] { TableFeatures, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(426402), new object[] { getCmdGEOUID(0) } ) } ), 0 );
			oGisDB.sqlQueryStructure(
				nameColumnGeometry,
				new LorlaRel.NDK.DRAROVEL_OnLayerAddField( macroAddField )
				 );
			oGisDB.sqlQueryClose(
				0 );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroShapeDelete(
			[In] int _uid
		)
		{
			if (!IsReadOnly)
			{
				try
				{
					// The rows with this uid are deleted from both tables with command 37. Each
					// delete ignores its own failure, so a missing attribute row does not stop the
					// geometry delete.
					oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(37), new object[] { TableGeometry, nameColumnGeometry, _uid } ) );
				}
				catch (Exception)
				{
				}

				try
				{
					oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd(37), new object[] { TableFeatures, nameColumnGeometry, _uid } ) );
				}
				catch (Exception)
				{
				}

			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual void macroShapeUpdate(
			[In] LorlaRel.NDK.DRAROVEL_Shape _shp,
			[In] bool _import
		)
		{
			int attempt;
			LorlaRel.NDK.DRAROVEL_FieldInfo inf;
			int fld;
			int retries;
			object flVal;
			string sflVal;
			bool gaunt;
			LorlaRel.NDK.DRAROVEL_Shape shp = null;
			LorlaRel.NDK.DRAROVEL_Topology topology = default(LorlaRel.NDK.DRAROVEL_Topology);
			if (!IsReadOnly)
			{
				gaunt = false;
				// Only the geometry write runs inside the update transaction, which is committed
				// in the finally. The attribute row is written afterwards, outside it.
				oGisDB.sqlTransactUpdateStart(
				);
				try
				{
					// retries starts at 999 as the marker for the first pass, and a success sets
					// it to 0 to end the loop. After a failure the count goes down and the failure
					// is rethrown when it reaches 0, so there are at most 999 tries.
					attempt = -1;
					retries = 999;
					do
					{
						try
						{
							if (( _import ))
							{
								// An imported shape gets the uid after lastUid, or macroUidNew
								// when lastUid is negative. If macroUidLast returns 41, the first
								// shape gets 42, lastUid becomes 42, and the next shape gets 43.
								attempt = lastUid;
								if (attempt < 0)
								{
									attempt = macroUidNew( ref gaunt );
								}
								else
								{
									attempt = attempt + 1;
								}

								if (!( gaunt ))
								{
									lastUid = attempt;
								}

								// The row is appended only on the first pass; a retry keeps the
								// same row and sets a new uid on it.
								if (retries == 999)
								{
									if (( isKatmai ))
									{
										sqlQueryAppend( TableGeometry );
									}
									else
									{
										sqlTableAppend( 0, TableGeometry );
									}

								}

								if (( isKatmai ))
								{
									if (( Borland.Delphi.Units.System.CompareStrings( nameColumnGeometry, "" ) == 0 ))
									{
										macroQuerySetField( 0, getCmd(83), attempt );
									}
									else
									{
										macroQuerySetField( 0, nameColumnGeometry, attempt );
									}

								}
								else if (( Borland.Delphi.Units.System.CompareStrings( nameColumnGeometry, "" ) == 0 ))
								{
									macroTableSetField( 0, getCmd(83), attempt );
								}
								else
								{
									macroTableSetField( 0, nameColumnGeometry, attempt );
								}

							}
							else
							{
								// A non-imported shape keeps its own uid. Only a new shape in
								// single-user mode is appended; every other case opens the
								// existing row, which in multi-user mode includes the placeholder
								// row that macroUidReserve posted for a new uid.
								attempt = _shp.Uid;
								if (( MultiUserMode == LorlaRel.NDK.DRAROVEL_MultiUser.gisSingleUser ) && ( _shp.IsNewShape ))
								{
									sqlTableAppend( 0, TableGeometry );
									if (( Borland.Delphi.Units.System.CompareStrings( nameColumnGeometry, "" ) == 0 ))
									{
										macroTableSetField( 0, getCmd(83), attempt );
									}
									else
									{
										macroTableSetField( 0, nameColumnGeometry, attempt );
									}

								}
								else
								{
									sqlTableOpenWrite( 0, TableGeometry, nameColumnGeometry, attempt );
								}

							}

							// Blob and WKT rows store the extent in columns 72 to 75 beside the
							// geometry, which goes into column 84 for blob and 85 for WKT.
							if (( isBlob ) || ( isWkt ))
							{
								macroTableSetField( 0, getCmd(72), _shp.Extent.XMin );
								macroTableSetField( 0, getCmd(73), _shp.Extent.XMax );
								macroTableSetField( 0, getCmd(74), _shp.Extent.YMin );
								macroTableSetField( 0, getCmd(75), _shp.Extent.YMax );
								if (isBlob)
								{
									sqlTableSetGeometry( 0, getCmdGEOMETRY(), _shp );
								}
								else
								{
									sqlTableSetGeometry( 0, getCmdGEOMETRYWkt(), _shp );
								}

							}
							else if (isKatmai)
							{
								// Polygons go through DRAROVEL_Topology.FixShape before storage. The
								// shape it returns is a separate object, which frst marks for
								// freeing in the finally. Any other shape belongs to the caller
								// and is not freed.
								bool frst;
								frst = false;
								try
								{
									if (_shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
									{
										try
										{
											frst = true;
											topology = new LorlaRel.NDK.DRAROVEL_Topology();
											shp = topology.FixShape( _shp, true );
										}
										finally
										{
											object topologyObj = topology;
											LorlaRel.NDK.Units.GisDefs.FreeObject( ref topologyObj );
											topology = topologyObj as LorlaRel.NDK.DRAROVEL_Topology;
										}
									}
									else
									{
										shp = _shp;
									}

									// In isKatmai mode the extent is set on the query row in the
									// order XMin, YMin, XMax, YMax, from the fixed shape when one
									// was made.
									macroQuerySetField( 0, getCmd(72), shp.Extent.XMin );
									macroQuerySetField( 0, getCmd(74), shp.Extent.YMin );
									macroQuerySetField( 0, getCmd(73), shp.Extent.XMax );
									macroQuerySetField( 0, getCmd(75), shp.Extent.YMax );
									sqlTableSetGeometry( 0, getCmdGEOMETRY(), shp );
								}
								finally
								{
									if (frst)
									{
										object shapeObj = shp;
										LorlaRel.NDK.Units.GisDefs.FreeObject( ref shapeObj );
										shp = shapeObj as LorlaRel.NDK.DRAROVEL_Shape;
									}

								}

							}
							else
							{
								// The fallback mode gives no column name and leaves the layout to
								// the subclass's sqlTableSetGeometry.
								sqlTableSetGeometry( 0, "", _shp );
							}

							if (( isKatmai ))
							{
								oGisDB.sqlQueryPost(
								);
							}
							else
							{
								oGisDB.sqlTablePost(
									0 );
							}

							retries = 0;
						}
						catch (Exception)
						{
							// A failure with a guaranteed uid ends the loop without retrying or
							// rethrowing. Otherwise the method sleeps 0 to 9 ms and refreshes
							// lastUid from the database, so the next import pass takes the uid
							// after the current maximum.
							if (!( gaunt ))
							{
								retries --;
								if (retries <= 0)
								{
									throw;
								}

								Interop.NativeMethods.Sleep( (uint)Borland.Delphi.Units.System.Random( 10 ) );
								lastUid = GetLastUid(
									);
							}
							else
							{
								break;
							}

						}

					}
					while (!(retries <= 0));
				}
				finally
				{
					oGisDB.sqlTransactUpdateCommit(
					);
				}

				// The attribute row is written only when ViewFeatures equals the feature table, so
				// a layer opened on a custom view stores geometry only. Imported and new shapes
				// append a row on slot 1 with the same uid; other shapes open the existing row.
				if (Borland.Delphi.Units.System.CompareStrings( ViewFeatures, TableFeatures ) == 0)
				{
					if (( _import ) || ( _shp.IsNewShape ))
					{
						sqlTableAppend( 1, TableFeatures );
						if (( Borland.Delphi.Units.System.CompareStrings( nameColumnGeometry, "" ) == 0 ))
						{
							macroTableSetField( 1, getCmd(83), attempt );
						}
						else
						{
							macroTableSetField( 1, nameColumnGeometry, attempt );
						}

					}
					else
					{
						sqlTableOpenWrite( 1, TableFeatures, nameColumnGeometry, attempt );
					}

					fld = 0;
					var stop_ = Fields.Count - 1;
					if (fld <= stop_)
					{
						stop_ ++;
						do
						{
							inf = FieldInfo( fld );
							if (( !inf.Deleted ) && ( !inf.FileFormat ) && ( !inf.Temporary ))
							{
								// The uid field takes its value from the shape's field named by
								// the geometry column; other fields use NewName, so a pending
								// rename reads the new name.
								if (( inf.IsUID ))
								{
									flVal = _shp.GetFieldEx( nameColumnGeometry );
								}
								else
								{
									flVal = _shp.GetFieldEx( inf.NewName );
								}

								switch ( inf.FieldType )
								{
								    case DRAROVEL_FieldType.gisFieldTypeString: 
								        // A null string is passed through as null. Other strings
								        // go through VarToString, and non-string types are passed
								        // unchanged.
								        if (( Borland.Vcl.Units.Variants.VarIsNull( flVal ) ))
								        {
								            macroTableSetField( 1, inf.NewName, flVal );
								        }
								        else
								        {
								            sflVal = LorlaRel.NDK.Units.GisDefs.VarToString( flVal );
								            macroTableSetField( 1, inf.NewName, sflVal );
								        }

								        break;
								    case DRAROVEL_FieldType.gisFieldTypeNumber: 
								        macroTableSetField( 1, inf.NewName, flVal );
								        break;
								    case DRAROVEL_FieldType.gisFieldTypeFloat: 
								        macroTableSetField( 1, inf.NewName, flVal );
								        break;
								    case DRAROVEL_FieldType.gisFieldTypeBoolean: 
								        macroTableSetField( 1, inf.NewName, flVal );
								        break;
								    case DRAROVEL_FieldType.gisFieldTypeDate: 
								        macroTableSetField( 1, inf.NewName, flVal );
								        break;
								    default:
								        throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 );
								}
							}

							fld ++;
						}
						while (!(fld == stop_));
					}

					oGisDB.sqlTablePost(
						1 );
				}

			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int macroUidLast(
		)
		{
			object val;
			int result;
				// Command 13 on the geometry table is read through field 14. A null value, as on
				// an empty table, or any read error gives 0, so the first new uid is 1; the query
				// is closed in the finally.
				sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(13), new object[] { TableGeometry } ), 0 );
				try
				{
					try
					{
						val = oGisDB.sqlQueryGetField( getCmd(14), 0 );
						if (( Borland.Vcl.Units.Variants.VarIsNull( val ) ))
						{
							result = 0;
						}
						else
						{
							result = LorlaRel.NDK.Units.GisDefs.VarToInt32( val );
						}

					}
					catch (Exception)
					{
						result = 0;
					}

				}
				finally
				{
					oGisDB.sqlQueryClose(
						0 );
				}

				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int macroUidReserve(
		)
		{
			int tmp;
			int result;
				int attempt;
				// Returns -1 on a read-only layer. Otherwise it claims a uid by posting a
				// placeholder geometry row, which macroShapeUpdate later opens and overwrites.
				result = -1;
				if (!IsReadOnly)
				{
					bool gaunt;
					gaunt = false;
					macroUpdateStart(
					);
					try
					{
						tmp = -1;
						attempt = 999;
						do
						{
							try
							{
								if (tmp < 0)
								{
									tmp = macroUidNew( ref gaunt );
								}
								else
								{
									tmp = tmp + 1;
								}

								// The row is appended only on the first pass, and later passes
								// only try the next uid, tmp + 1. The retry rules match
								// macroShapeUpdate: up to 999 tries, a random sleep of 0 to 9 ms,
								// and no retry when the uid is guaranteed.
								if (attempt == 999)
								{
									sqlTableAppend( 0, TableGeometry );
								}

								// The uid column is always set by getCmd(83) here, whatever
								// nameColumnGeometry holds.
								macroTableSetField( 0, getCmd(83), tmp );
								if (( isBlob ) || ( isWkt ))
								{
									// Blob and WKT placeholders get the GisNoWorld bounds as their
									// extent; the other modes set columns 98, 99 and 100 to 0.
									macroTableSetField( 0, getCmd(72), LorlaRel.NDK.Units.GisDefs.GisNoWorld(
										).XMin );
									macroTableSetField( 0, getCmd(73), LorlaRel.NDK.Units.GisDefs.GisNoWorld(
										).XMax );
									macroTableSetField( 0, getCmd(74), LorlaRel.NDK.Units.GisDefs.GisNoWorld(
										).YMin );
									macroTableSetField( 0, getCmd(75), LorlaRel.NDK.Units.GisDefs.GisNoWorld(
										).YMax );
								}
								else
								{
									macroTableSetField( 0, getCmd(98), 0 );
									macroTableSetField( 0, getCmd(99), 0 );
									macroTableSetField( 0, getCmd(100), 0 );
								}

								oGisDB.sqlTablePost(
									0 );
								attempt = 0;
							}
							catch (Exception)
							{
								if (!( gaunt ))
								{
									attempt --;
									if (attempt <= 0)
									{
										throw;
									}

									Interop.NativeMethods.Sleep( (uint)Borland.Delphi.Units.System.Random( 10 ) );
									lastUid = GetLastUid(
										);
								}
								else
								{
									break;
								}

							}

						}
						while (!(attempt <= 0));
						result = tmp;
					}
					finally
					{
						// macroUpdateEnd closes both table slots even when the reservation throws.
						macroUpdateEnd(
						);
					}

				}

				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual int macroUidNew(
			ref bool _guaranted
		)
		{
			int result;
				// The base version never guarantees a uid. An override that sets _guaranted to
				// true makes callers stop after one failed write and skip updating lastUid.
				_guaranted = false;
				result = ( macroUidLast(
					) + 1 );
				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal virtual bool macroFetchRecord(
			[In] int _uid,
			[In] int _cursor
		)
		{
			bool result;
				result = true;
				// Returns false, meaning no reopen is needed, when the current row already has
				// this uid. In blob and WKT modes only the query row counts; in other modes a
				// current shape with this uid also counts.
				if (( !oGisDB.sqlQueryEof( _cursor ) ) && ( LorlaRel.NDK.Units.GisDefs.VarToInt32( sqlQueryGetGEOUID( _cursor ) ) == _uid ))
				{
					result = false;
				}

				if (( !isBlob ) && ( !isWkt ) && ( cursorSql[_cursor].CurrentShape != null ) && ( cursorSql[_cursor].CurrentShape.Uid == _uid ))
				{
					result = false;
				}

				if (( result ))
				{
					{
					oGisDB.sqlQueryClose( _cursor );
					}

					{
					// The reopen uses template 25 with the view, the geometry table, the uid
					// column, the uid and the uid column twice more, all on the caller's cursor.
					sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(25), new object[] { ViewFeatures, TableGeometry, nameColumnGeometry, _uid, nameColumnGeometry, nameColumnGeometry } ), _cursor );
					}

				}

				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void parseConfigLayerName(
		)
		{
			// When the key 426414 has a value, isBlob is true only when none of the four compared
			// settings match. WKT, isKatmai and isSRSshort are each set from their own
			// case-insensitive comparisons.
			if (( Borland.Delphi.Units.System.CompareStrings( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426414) ), "" ) != 0 ))
			{
				isBlob = !( ( ( ( ( Borland.Vcl.Units.SysUtils.CompareText( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426432) ), Strings.ResourceStrings.ResolveString(426450) ) == 0 ) ) || ( ( Borland.Vcl.Units.SysUtils.CompareText( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426488) ), Strings.ResourceStrings.ResolveString(426506) ) == 0 ) ) || ( ( Borland.Vcl.Units.SysUtils.CompareText( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426546) ), Strings.ResourceStrings.ResolveString(426564) ) == 0 ) ) ) || ( ( Borland.Vcl.Units.SysUtils.CompareText( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426588) ), Strings.ResourceStrings.ResolveString(426606) ) == 0 ) ) ) );
				isWkt = Borland.Vcl.Units.SysUtils.CompareText( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426636) ), Strings.ResourceStrings.ResolveString(426654) ) == 0;
				isKatmai = Borland.Vcl.Units.SysUtils.CompareText( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426678) ), Strings.ResourceStrings.ResolveString(426696) ) == 0;
				isSRSshort = ( ( Borland.Vcl.Units.SysUtils.CompareText( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426726) ), Strings.ResourceStrings.ResolveString(426744) ) == 0 ) || ( Borland.Vcl.Units.SysUtils.CompareText( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426772) ), Strings.ResourceStrings.ResolveString(426790) ) == 0 ) );
			}
			else
			{
				// Without that key only isBlob is decided, by CompareStrings rather than
				// CompareText, and isSRSshort is cleared. isWkt and isKatmai keep their earlier
				// values.
				isBlob = Borland.Delphi.Units.System.CompareStrings( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString(426830) ), Strings.ResourceStrings.ResolveString(426848) ) == 0;
				isSRSshort = false;
			}

			var tokenizer = new LorlaRel.NDK.DRAROVEL_Tokenizer();
			try
			{
				tokenizer.ExecuteEx( Table, ';', ' ' );
				// No tokens or an empty first token raises GIS_RS_ERR_BADPARAM.
				if (( (tokenizer.Result.Count == 0) || ( Borland.Delphi.Units.System.CompareStrings( tokenizer.Result.get_Strings( 0 ), "" ) == 0 ) ))
				{
					throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPARAM, Strings.ResourceStrings.ResolveString(426854), 0 );
				}

				// "roads" gives only a name; "roads;public" adds the schema "public"; a third
				// token is the catalog. With more than three tokens no case matches, and the name
				// parts keep their earlier values.
				switch ( tokenizer.Result.Count )
				{
				    case 1: 
				        strName = tokenizer.Result.get_Strings( 0 );
				        strSchema = "";
				        strCatalog = "";
				        break;
				    case 2: 
				        strName = tokenizer.Result.get_Strings( 0 );
				        strSchema = tokenizer.Result.get_Strings( 1 );
				        strCatalog = "";
				        break;
				    case 3: 
				        strName = tokenizer.Result.get_Strings( 0 );
				        strSchema = tokenizer.Result.get_Strings( 1 );
				        strCatalog = tokenizer.Result.get_Strings( 2 );
				        break;
				}
			}
			finally
			{
				// The tokenizer is freed in the finally, so a BADPARAM exception does not leak it.
				object obj = tokenizer;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
				tokenizer = obj as LorlaRel.NDK.DRAROVEL_Tokenizer;
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		protected internal override object getFieldInternal(
			[In] int _uid,
			[In] string _field,
			[In] int _cursor
		)
		{
			object result;
				// The row for _uid is made current first, reopening the query if needed. A request
				// for the bare uid column is read through its qualified form, and a missing row or
				// read error returns Unassigned.
				macroFetchRecord( _uid, _cursor );
				if (!oGisDB.sqlQueryEof( _cursor ))
				{
					try
					{
						if (Borland.Delphi.Units.System.CompareStrings( _field, getCmdGEOUID(0) ) == 0)
						{
							result = oGisDB.sqlQueryGetField( getCmdGEOUID(1), _cursor );
						}
						else
						{
							result = oGisDB.sqlQueryGetField( _field, _cursor );
						}

					}
					catch (Exception)
					{
						result = Borland.Vcl.Units.Variants.Unassigned(
							);
					}

				}
				else
				{
					result = Borland.Vcl.Units.Variants.Unassigned(
						);
				}

				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void setUp(
		)
		{
			{
			// The R-tree is turned off before base.setUp runs.
			this.FUseRTree = false;
			}

			base.setUp(
			);
			this.macroConnect(
				 );
			this.MultiUserMode = this.oGisDB.MultiUserMode;
			this.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( this.getCmd(8), new object[] { this.getCmdSRSTable(), this.prepareMasterQuery( this.strCatalog, this.strSchema, this.strName, true ) } ), 0 );
			// A missing master row closes the query and raises GIS_RS_ERR_LAYERNOEXIST with Table;
			// a row whose getCmd(89) field is not 2 is refused.
			if (this.oGisDB.sqlQueryEof( 0 ))
			{
				this.oGisDB.sqlQueryClose( 0 );
				throw new LorlaRel.NDK.EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERNOEXIST, this.Table, 0 );
			}

			if (LorlaRel.NDK.Units.GisDefs.VarToInt32( this.oGisDB.sqlQueryGetField( this.getCmd(89), 0 ) ) != 2)
			{
				throw new LorlaRel.NDK.EGIS_Exception( Strings.ResourceStrings.ResolveString(426868), "", 0 );
			}

			try
			{
				// Stored codes map to arc for 3 and 9, polygon for 5 and 11 and multipoint for 7.
				// Every other code, and a read error, gives point. GetAvailableLayers repeats this
				// mapping.
				switch ( LorlaRel.NDK.Units.GisDefs.VarToInt32( this.oGisDB.sqlQueryGetField( this.getCmd(77), 0 ) ) )
				{
				    case 0: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				        break;
				    case 1: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				        break;
				    case 2: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				        break;
				    case 3: 
				    case 9: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeArc;
				        break;
				    case 4: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				        break;
				    case 5: 
				    case 11: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePolygon;
				        break;
				    case 6: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				        break;
				    case 7: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint;
				        break;
				    case 8: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				        break;
				    case 10: 
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				        break;
				    default:
				        this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				        break;
				}

			}
			catch (Exception)
			{
				this.DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
			}

			this.nameColumnGeometry = LorlaRel.NDK.Units.GisDefs.VarToString( this.oGisDB.sqlQueryGetField( this.getCmd(78), 0 ) );
			this.nameTableGeometry = LorlaRel.NDK.Units.GisDefs.VarToString( this.oGisDB.sqlQueryGetField( this.getCmd(79), 0 ) );
			this.nameTableFeatures = LorlaRel.NDK.Units.GisDefs.VarToString( this.oGisDB.sqlQueryGetField( this.getCmd(80), 0 ) );
			this.valueMaxPPR = LorlaRel.NDK.Units.GisDefs.VarToInt32( this.oGisDB.sqlQueryGetField( this.getCmd(82), 0 ) );
			object cs;
			cs = this.oGisDB.sqlQueryGetField( this.getCmd(71), 0 );
			// A null or empty value leaves the current CS unchanged; otherwise the text is passed
			// to SetCSByWKT.
			if (!Borland.Vcl.Units.Variants.VarIsNull( cs ) && !Borland.Vcl.Units.Variants.VarIsEmpty( cs ))
			{
				this.SetCSByWKT( LorlaRel.NDK.Units.GisDefs.VarToString( cs ) );
			}

			// Only blob, WKT and isKatmai layers read the extent from the database, and the
			// fallback mode keeps the extent set by base.setUp.
			if (( this.isBlob ) || ( this.isWkt ) || ( this.isKatmai ))
			{
				try
				{
					var ext = default(LorlaRel.NDK.DRAROVEL_Extent);
					// Four queries fill the extent: 15 and 16 give XMin, 19 and 20 XMax, 17 and 18
					// YMin, 21 and 22 YMax. Each query is closed in its own finally.
					this.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( this.getCmd(15), new object[] { this.TableGeometry } ), 0 );
					try
					{
						cs = this.oGisDB.sqlQueryGetField( this.getCmd(16), 0 );
						if (( Borland.Vcl.Units.Variants.VarIsNull( cs ) ) || ( Borland.Vcl.Units.Variants.VarIsEmpty( cs ) ))
						{
							// A null or empty bound, as on an empty table, calls Abort, and the
							// catch below sets the extent to GisNoWorld instead of a partly filled
							// one.
							Borland.Vcl.Units.SysUtils.Abort(
								);
						}

						ext.XMin = LorlaRel.NDK.Units.GisDefs.VarToDouble( cs );
					}
					finally
					{
						this.oGisDB.sqlQueryClose( 0 );
					}

					this.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( this.getCmd(19), new object[] { this.TableGeometry } ), 0 );
					try
					{
						cs = this.oGisDB.sqlQueryGetField( this.getCmd(20), 0 );
						if (( Borland.Vcl.Units.Variants.VarIsNull( cs ) ) || ( Borland.Vcl.Units.Variants.VarIsEmpty( cs ) ))
						{
							Borland.Vcl.Units.SysUtils.Abort(
								);
						}

						ext.XMax = LorlaRel.NDK.Units.GisDefs.VarToDouble( cs );
					}
					finally
					{
						this.oGisDB.sqlQueryClose( 0 );
					}

					this.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( this.getCmd(17), new object[] { this.TableGeometry } ), 0 );
					try
					{
						cs = this.oGisDB.sqlQueryGetField( this.getCmd(18), 0 );
						if (( Borland.Vcl.Units.Variants.VarIsNull( cs ) ) || ( Borland.Vcl.Units.Variants.VarIsEmpty( cs ) ))
						{
							Borland.Vcl.Units.SysUtils.Abort(
								);
						}

						ext.YMin = LorlaRel.NDK.Units.GisDefs.VarToDouble( cs );
					}
					finally
					{
						this.oGisDB.sqlQueryClose( 0 );
					}

					this.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( this.getCmd(21), new object[] { this.TableGeometry } ), 0 );
					try
					{
						cs = this.oGisDB.sqlQueryGetField( this.getCmd(22), 0 );
						if (( Borland.Vcl.Units.Variants.VarIsNull( cs ) ) || ( Borland.Vcl.Units.Variants.VarIsEmpty( cs ) ))
						{
							Borland.Vcl.Units.SysUtils.Abort(
								);
						}

						ext.YMax = LorlaRel.NDK.Units.GisDefs.VarToDouble( cs );
					}
					finally
					{
						this.oGisDB.sqlQueryClose( 0 );
					}

					{
					this.Extent = ext;
					}

				}
				catch (Exception)
				{
					this.Extent = LorlaRel.NDK.Units.GisDefs.GisNoWorld(
						 );
				}

			}

			// The field list is loaded last, after nameColumnGeometry is known, so macroAddField
			// can mark the uid field.
			this.macroQueryStructure(
				 );
			this.fixGEOUID = -1;
			// FFileInfo is a base resource text followed by a suffix for the storage mode.
			this.FFileInfo = Strings.ResourceStrings.ResolveString(426934);
			if (this.isBlob)
			{
				this.FFileInfo += ( Strings.ResourceStrings.ResolveString(427012) );
			}
			else if (this.isWkt)
			{
				this.FFileInfo += ( Strings.ResourceStrings.ResolveString(427046) );
			}
			else if (this.isKatmai)
			{
				this.FFileInfo += ( Strings.ResourceStrings.ResolveString(427074) );
			}
			else
			{
				this.FFileInfo += ( Strings.ResourceStrings.ResolveString(427108) );
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int cursorOpen(
		)
		{
			int result;
				result = base.cursorOpen(
				);
				// The array only grows here. If it has 2 slots and the base returns cursor 3, it
				// becomes 4 long, and slot 2 stays as it was.
				if ( cursorSql == null || cursorSql.Length <= result ) System.Array.Resize( ref cursorSql, result + 1 );
				cursorSql[result].IsAllocated = true;
				// New shapes with uid -1 are made for each cursor and freed again in cursorClose.
				cursorSql[result].PointShape = new LorlaRel.NDK.DRAROVEL_ShapePoint( null, null, false, -1, null );
				cursorSql[result].MultiPointShape = new LorlaRel.NDK.DRAROVEL_ShapeMultiPoint( null, null, false, -1, null );
				cursorSql[result].ArcShape = new LorlaRel.NDK.DRAROVEL_ShapeArc( null, null, false, -1, null );
				cursorSql[result].PolygonShape = new LorlaRel.NDK.DRAROVEL_ShapePolygon( null, null, false, -1, null );
				cursorSql[result].IsSearching = false;
				// Cursor 0 is not passed to oGisDB here or in cursorClose; only extra cursors are
				// opened there.
				if (result > 0)
				{
					oGisDB.cursorOpen(result);
				}

				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void cursorClose(
			[In] int _cursor
		)
		{
			var i = 0;
			// The four typed shapes are freed, and FreeObject hands back the variable that is
			// stored again in the slot.
			cursorSql[_cursor].IsAllocated = false;
			{
			object obj = cursorSql[_cursor].PointShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			cursorSql[_cursor].PointShape = obj as LorlaRel.NDK.DRAROVEL_ShapePoint;
			}

			{
			object obj = cursorSql[_cursor].MultiPointShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			cursorSql[_cursor].MultiPointShape = obj as LorlaRel.NDK.DRAROVEL_ShapeMultiPoint;
			}

			{
			object obj = cursorSql[_cursor].ArcShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			cursorSql[_cursor].ArcShape = obj as LorlaRel.NDK.DRAROVEL_ShapeArc;
			}

			{
			object obj = cursorSql[_cursor].PolygonShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
			cursorSql[_cursor].PolygonShape = obj as LorlaRel.NDK.DRAROVEL_ShapePolygon;
			}

			// Trailing unallocated slots are cut from the end until an allocated slot is found.
			// Slots [open, open, closed, open] with cursor 3 closed shrink to length 2.
			i = cursorSql == null ? 0 : cursorSql.Length - 1;
			if (i >= 0)
			{
				do
				{
					if (!(cursorSql[i].IsAllocated))
					{
						System.Array.Resize( ref cursorSql, i );
					}
					else
					{
						break;
					}

					i--;
				}
				while (!(i == -1));
			}

			if ((_cursor > 0) && (oGisDB != null))
				oGisDB.cursorClose(_cursor);
			base.cursorClose(_cursor);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void cursorFirst(
			[In] int _cursor,
			[In] bool _viewerCS,
			[In] LorlaRel.NDK.DRAROVEL_Extent _extent,
			[In] string _query,
			[In] LorlaRel.NDK.DRAROVEL_Shape _shape,
			[In] string _de9i,
			[In] bool _skipDeleted
		)
		{
			string cmd;
			string GEOUID;
			LorlaRel.NDK.DRAROVEL_Extent srcExt;
			// Code pages are copied to oGisDB before the query so that its text conversion uses
			// the layer's current settings.
			iCodePage = CodePage;
			iOutCodePage = OutCodePage;
			iJoinCodePage = JoinCodePage;
			oGisDB.iCodePage = iCodePage;
			oGisDB.iOutCodePage = iOutCodePage;
			cursorSql[_cursor].CurrentShape = null;
			try
			{
				base.cursorFirstInternal(
					_cursor,
					_viewerCS,
					_extent,
					_query,
					_shape,
					_de9i,
					_skipDeleted );
				prepareCandidates(
					_cursor );
				// The user query is expanded with the dialect macros, and one resource token is
				// replaced by the qualified uid column.
				cmd = LorlaRel.NDK.Units.GisDefs.ExpandSQLMacros( cursorState[_cursor].Query, FSQLDialectList );
				cmd = LorlaRel.NDK.Units.GisDefs.ReplaceSQLToken( cmd, Strings.ResourceStrings.ResolveString(427150), getCmdGEOUID( 1 ) );
				cursorSql[_cursor].HasMacroTokens = LorlaRel.NDK.Units.GisDefs.TestSQLTokens( cmd, Strings.ResourceStrings.ResolveString(427168) );
				// Results are ordered by the qualified uid column unless JoinPrimary names some
				// other column and no uid search is running; in that case JoinPrimary orders them.
				if (( cursorSql[_cursor].IsSearching ) || ( Borland.Delphi.Units.System.CompareStrings( JoinPrimary, "" ) == 0 ) || ( Borland.Vcl.Units.SysUtils.CompareText( JoinPrimary, Strings.ResourceStrings.ResolveString(427258) ) == 0 ) || ( Borland.Vcl.Units.SysUtils.CompareText( JoinPrimary, getCmdGEOUID( 0 ) ) == 0 ) || ( Borland.Vcl.Units.SysUtils.CompareText( JoinPrimary, getCmdGEOUID( 1 ) ) == 0 ))
				{
					GEOUID = getCmdGEOUID( 1 );
				}
				else
				{
					GEOUID = JoinPrimary;
				}

				// A whole-world raw extent needs no spatial filter: blob and WKT use templates 30
				// and 32, isKatmai 31 and 33, and the fallback 34 and 35. The second of each pair
				// also carries the SQL filter.
				if (LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld( cursorState[_cursor].RawExtent ))
				{
					if (( Borland.Delphi.Units.System.CompareStrings( cmd, "" ) == 0 ) || ( cursorSql[_cursor].HasMacroTokens ))
					{
						if (( isBlob ) || ( isWkt ))
						{
							sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(30), new object[] { ViewFeatures, TableGeometry, nameColumnGeometry, nameColumnGeometry, GEOUID } ), _cursor );
						}
						else if (isKatmai)
						{
							sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(31), new object[] { ViewFeatures, TableGeometry, nameColumnGeometry, nameColumnGeometry, GEOUID } ), _cursor );
						}
						else
						{
							sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(34), new object[] { ViewFeatures, TableGeometry, nameColumnGeometry, nameColumnGeometry, nameColumnGeometry } ), _cursor );
						}

					}
					else if (( isBlob ) || ( isWkt ))
					{
						sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(32), new object[] { ViewFeatures, TableGeometry, nameColumnGeometry, nameColumnGeometry, cmd, GEOUID } ), _cursor );
					}
					else if (isKatmai)
					{
						sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(33), new object[] { ViewFeatures, TableGeometry, nameColumnGeometry, nameColumnGeometry, cmd, GEOUID } ), _cursor );
					}
					else
					{
						sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(35), new object[] { ViewFeatures, TableGeometry, nameColumnGeometry, nameColumnGeometry, cmd, nameColumnGeometry } ), _cursor );
					}

				}
				else
				{
					// The extent is clipped to plus or minus 1e37 before it is formatted. Blob and
					// WKT use templates 26 and 28 with XMin, XMax, YMin, YMax.
					srcExt = LorlaRel.NDK.Units.GisDefs.GisCommonExtent( cursorState[_cursor].Extent, LorlaRel.NDK.Units.GisDefs.GisExtent( -1e+37, -1e+37, 1e+37, 1e+37 ) );
					if (( Borland.Delphi.Units.System.CompareStrings( cmd, "" ) == 0 ) || ( cursorSql[_cursor].HasMacroTokens ))
					{
						if (( isBlob ) || ( isWkt ))
						{
							sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(26), new object[] { ViewFeatures, TableGeometry, LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMax ), nameColumnGeometry, nameColumnGeometry, GEOUID } ), _cursor );
						}
						else if (isKatmai)
						{
							// isKatmai templates 27 and 29 get the extent as a closed ring of five
							// corners: XMin YMin, XMax YMin, XMax YMax, XMin YMax, and XMin YMin
							// again.
							sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(27), new object[] { ViewFeatures, TableGeometry, LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMin ), nameColumnGeometry, nameColumnGeometry, GEOUID } ), _cursor );
						}
						else
						{
							// The fallback mode sends no extent even here, so cursorNext's
							// isInScope check does the spatial filtering.
							sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(34), new object[] { ViewFeatures, TableGeometry, nameColumnGeometry, nameColumnGeometry, nameColumnGeometry } ), _cursor );
						}

					}
					else if (( isBlob ) || ( isWkt ))
					{
						sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(28), new object[] { ViewFeatures, TableGeometry, cmd, LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMax ), nameColumnGeometry, nameColumnGeometry, GEOUID } ), _cursor );
					}
					else if (isKatmai)
					{
						sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(29), new object[] { ViewFeatures, TableGeometry, cmd, LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMax ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.XMin ), LorlaRel.NDK.Units.GisDefs.DotFloatToStr( srcExt.YMin ), nameColumnGeometry, nameColumnGeometry, GEOUID } ), _cursor );
					}
					else
					{
						sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(35), new object[] { ViewFeatures, TableGeometry, nameColumnGeometry, nameColumnGeometry, cmd, nameColumnGeometry } ), _cursor );
					}

				}

				// The query is left on its first row, and cursorNext reads that row and skips
				// forward to the first shape in scope. An exception anywhere above marks the
				// cursor at its end.
				cursorSql[_cursor].IsEof = false;
				cursorSql[_cursor].IsPositioned = true;
				cursorNext( _cursor );
			}
			catch (Exception)
			{
				cursorSql[_cursor].IsEof = true;
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void cursorNext(
			[In] int _cursor
		)
		{
			try
			{
				while (!( cursorEof(_cursor) ))
				{
					// When hourglassShake returns true, reading stops with no current shape, and
					// IsEof stays false.
					if (hourglassShake(
						))
					{
						cursorSql[_cursor].CurrentShape = null;
						break;
					}

					cursorSql[_cursor].CurrentShape = null;
					// In blob, WKT and isKatmai modes the query is moved forward here, except
					// right after cursorFirst. In the fallback mode this method does not move the
					// query itself.
					if (( ( isBlob ) || ( isWkt ) || ( isKatmai ) ))
					{
						if (( !oGisDB.sqlQueryEof( _cursor ) ) && ( !( cursorSql[_cursor].IsPositioned ) ))
						{
							oGisDB.sqlQueryMoveNext( _cursor );
						}

					}

					cursorSql[_cursor].IsPositioned = false;
					if (!oGisDB.sqlQueryEof( _cursor ))
					{
						readShape(
							_cursor );
					}

					if (cursorSql[_cursor].CurrentShape == null)
					{
						// Once the query has no shape to give, the in-memory candidates are
						// returned, and IsEof is set only when those run out as well.
						cursorSql[_cursor].CurrentShape = nextCandidate(
							_cursor );
						if (cursorSql[_cursor].CurrentShape == null)
						{
							cursorSql[_cursor].IsEof = true;
							return;
						}

					}

					// The shape is removed from the candidates so that an in-memory edit is not
					// returned a second time after its database row.
					removeCandidate(
						_cursor,
						cursorSql[_cursor].CurrentShape );
					// Deleted shapes are skipped only when the cursor state's SkipDeleted flag is
					// set.
					if (( ( !( cursorState[_cursor].SkipDeleted ) ) || ( !( cursorSql[_cursor].CurrentShape.IsDeleted ) ) ))
					{
						// A shape is accepted without isInScope only when all of these hold: it is
						// not editable, the SQL filter was complete, the cursor state's Shape
						// is null, and either there is no viewer painting or the shape's SmartSize
						// is 0.
						if (( ( !cursorSql[_cursor].CurrentShape.IsEditable ) && ( !cursorSql[_cursor].HasMacroTokens ) && ( cursorState[_cursor].Shape == null ) && ( ( Viewer == null ) || ( !( Viewer.InPaint ) ) || ( cursorSql[_cursor].CurrentShape.SmartSize == 0 ) ) ) || ( isInScope( cursorSql[_cursor].CurrentShape, _cursor ) ))
						{
							return;
						}

					}

				}
			}
			catch (Exception)
			{
				cursorSql[_cursor].IsEof = true;
			}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override bool cursorEof(
			[In] int _cursor
		)
		{
			bool result;
				// Only the flag kept by cursorFirst and cursorNext counts; the query state is not
				// checked.
				result = cursorSql[_cursor].IsEof;
				return result;
			}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override LorlaRel.NDK.DRAROVEL_Shape cursorShape(
			[In] int _cursor
		)
		{
			LorlaRel.NDK.DRAROVEL_Shape result;
				// Falls back to the base cursor shape when no SQL shape is current.
				if (cursorSql[_cursor].CurrentShape != null)
				{
					result = cursorSql[_cursor].CurrentShape;
					return result;
				}
				else
				{
					result = base.cursorShape(
						_cursor );
					return result;
				}

		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void doDestroy(
		)
		{
			base.doDestroy(
				 );
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSqlOgisAbstract(
		)
			: base()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// The layer is marked Persistent and Exportable. The uid counter starts at -1, and all
			// storage-mode flags start false until parseConfigLayerName sets them.
			FSubType |= ( LorlaRel.NDK.DRAROVEL_LayerSubType.gisLayerSubTypePersistent | LorlaRel.NDK.DRAROVEL_LayerSubType.gisLayerSubTypeExportable );
			lastNewUid = -1;
			isWkt = false;
			isKatmai = false;
			isBlob = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSqlOgisAbstract()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the static constructor of the GisLayerSqlOgis unit.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlOgis ).TypeHandle );
		}

		public override void Build(
			[In] string _path,
			[In] LorlaRel.NDK.DRAROVEL_Extent _extent,
			[In] DRAROVEL_ShapeType _type,
			[In] LorlaRel.NDK.DRAROVEL_DimensionType _dim
		)
		{
			{
			base.Build(
				_path,
				_extent,
				_type,
				_dim 
				 );
			}

			if (( !IsReadOnly ))
			{
				// With a target path, a new layer of the same runtime type does the work, which
				// needs a public parameterless constructor. It gets copies of the parameters, the
				// path, the SQL-execute handler and CS, and it is disconnected and freed in the
				// finally blocks.
				if (( Borland.Delphi.Units.System.CompareStrings( _path, "" ) != 0 ))
				{
					var dstConn = System.Activator.CreateInstance( GetType() ) as LorlaRel.NDK.DRAROVEL_LayerSqlOgisAbstract;
					dstConn.FSQLParameters.Assign(
						FSQLParameters );
					try
					{
						dstConn.Path = _path;
						dstConn.oGisDB.set_OnSQLExecute(oGisDB.get_OnSQLExecute());
						dstConn.CS = CS;
						dstConn.macroConnect(
							 );
						try
						{
							try
							{
								// The master create and the drop of any old tables each ignore
								// their failures, so building over an existing layer works;
								// macroTableCreate failures are not caught.
								dstConn.macroMasterCreate(
									 );
							}
							catch (Exception)
							{
							}

							try
							{
								dstConn.macroTableDrop(
									 );
							}
							catch (Exception)
							{
							}

							dstConn.macroTableCreate(
								_extent,
								_type );
						}
						finally
						{
							dstConn.macroDisconnect(
								 );
						}

					}
					finally
					{
						object obj = dstConn;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
						dstConn = obj as LorlaRel.NDK.DRAROVEL_LayerSqlOgisAbstract;
					}

				}
				else
				{
					// Without a path this layer is used itself, and no old tables are dropped
					// first.
					macroConnect(
						 );
					try
					{
						try
						{
							macroMasterCreate(
								 );
						}
						catch (Exception)
						{
						}

						macroTableCreate(
							_extent,
							_type );
					}
					finally
					{
						macroDisconnect(
							 );
					}

				}

			}

		}

		public override void ImportLayer(
			[In] LorlaRel.NDK.DRAROVEL_LayerVector _layer,
			[In] LorlaRel.NDK.DRAROVEL_Extent _extent,
			[In] DRAROVEL_ShapeType _type,
			[In] string _scope,
			[In] bool _truncated
		)
		{
			DRAROVEL_Shape shp;
			uint processed;
			DRAROVEL_ShapeType shapeType;
			int maxUid;
			DRAROVEL_Shape expShape;
			bool firstShape;
			bool aborted;
			if (!IsReadOnly && _layer != null)
			{
				processed = 0;
				shapeType = _type;
				// maxUid is taken from the source layer so that the progress reports scale to its
				// uid range.
				maxUid = _layer.GetLastUid();
				firstShape = true;
				aborted = false;
				Extent = _layer.Extent;
				if (_layer.Viewer != null)
				{
					_layer.Viewer.BusyPrepare( _layer, Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name } ) );
				}

				var currentScope = System.Convert.ToString( FViewFeatures );
				if (AssignedEventBusy(
					))
				{
					FireEventBusy(
						_layer,
						new LorlaRel.NDK.DRAROVEL_BusyEventArgs(
							-1,
							-1,
							aborted ) );
				}

				try
				{
					try
					{
						// The old tables are dropped through a separate connect, and any failure
						// is ignored. Build then creates empty tables with a zero extent, and the
						// connection is opened again.
						macroConnect(
							 );
						macroTableDrop(
							 );
						macroDisconnect(
							 );
					}
					catch (Exception)
					{
					}

					// Clearing the view makes ViewFeatures equal the feature table, so
					// macroShapeUpdate also writes the attribute rows. The earlier value is saved
					// in currentScope and restored at the end.
					ViewFeatures = "";
					{
					Build(
						Path,
						LorlaRel.NDK.Units.GisDefs.GisExtent(
							0,
							0,
							0,
							0 ),
						_type,
						_layer.DefaultDimension );
					}

					macroConnect(
						 );
					ViewFeatures = "";
					Fields.Clear(
						 );
					// The field list is replaced by the source structure, shortened to the command
					// 67 length (16 when that is not an integer), and added to the new feature
					// table.
					ImportStructure(
						_layer );
					var fieldMaxLen = default(int);
					try
					{
						fieldMaxLen = Borland.Vcl.Units.SysUtils.StrToInt( getCmd(67) );
					}
					catch (Exception)
					{
						fieldMaxLen = 16;
					}

					{
					PrepareExportFieldNames(
						fieldMaxLen );
					}

					{
					macroTableAlter(
						this );
					}

					macroUpdateStart(
						 );
					try
					{
						LorlaRel.NDK.DRAROVEL_LayerVectorEnumerator enumerator = _layer.Loop( _extent, _scope ).GetEnumerator();
						try
						{
							while (enumerator.MoveNext())
							{
								shp = enumerator.GetCurrent();
								{
									// PrepareExportShape may return the source shape itself or a
									// new shape; only a new one is freed in the finally.
									expShape = shp.PrepareExportShape( CS, _extent, _truncated, true );
									if (expShape != null)
									{
										try
										{
											if (!( expShape.IsDeleted ))
											{
												// Shapes of another type are skipped unless _type is
												// unknown. The extent starts from the first accepted
												// shape and is widened by each later one.
												if (( expShape.ShapeType == shapeType ) || ( shapeType == DRAROVEL_ShapeType.gisShapeTypeUnknown ))
												{
													if (firstShape)
													{
														Extent = expShape.Extent;
														firstShape = false;
													}
													else
													{
														Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent( Extent, expShape.Extent );
													}

													{
													macroShapeUpdate(
														expShape,
														true );
													}

												}

											}

										}
										finally
										{
											if (!object.ReferenceEquals( shp, expShape ))
											{
												object shapeObj = expShape;
												LorlaRel.NDK.Units.GisDefs.FreeObject( ref shapeObj );
												expShape = shapeObj as LorlaRel.NDK.DRAROVEL_Shape;
											}

										}

									}

									// Progress is reported when processed % 100 == 1, that is
									// after shapes 1, 101, 201 and so on; processed counts skipped
									// and deleted shapes as well. Only the viewer can abort, and
									// aborting ends the loop with the shapes already written.
									if (processed % 100 == 1)
									{
										if (_layer.Viewer != null)
										{
											_layer.Viewer.BusyShake(
												_layer,
												shp.Uid,
												maxUid,
												ref  aborted );
											if (( aborted ))
											{
												break;
											}

										}

										if (AssignedEventBusy(
											))
										{
											FireEventBusy(
												_layer,
												new LorlaRel.NDK.DRAROVEL_BusyEventArgs(
													shp.Uid,
													maxUid,
													aborted ) );
										}

									}

									processed ++;
								}
							}
						}
						finally
						{
							object enumObj = enumerator;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref enumObj );
							enumerator = enumObj as LorlaRel.NDK.DRAROVEL_LayerVectorEnumerator;
						}

					}
					finally
					{
						// The master row gets the final extent and type even after an abort or
						// error. isKatmai then builds the spatial index over that extent.
						macroMasterUpdate(
							Extent,
							shapeType,
							"" );
						if (( isKatmai ))
						{
							createSpatialIndex(
							);
						}

						{
						macroUpdateEnd(
							 );
						}

						{
						FIsModified = false;
						}

					}

				}
				finally
				{
					try
					{
						// The layer is disconnected, its items and fields are cleared, the view is
						// restored, and the layer is opened again from the database; failures here
						// are ignored.
						macroDisconnect(
							 );
						Items.Clear(
							 );
						Fields.Clear(
							);
						FIsModified = false;
						FIsOpened = false;
						ViewFeatures = currentScope;
						Open(
							 );
					}
					catch (Exception)
					{
					}

					if (_layer.Viewer != null)
					{
						_layer.Viewer.BusyRelease(
							_layer );
					}

					if (AssignedEventBusy(
						))
					{
						FireEventBusy(
							_layer,
							new LorlaRel.NDK.DRAROVEL_BusyEventArgs(
								-1,
								-1,
								aborted )
								 );
					}

				}

			}

		}

		public override void MergeLayer(
			[In] LorlaRel.NDK.DRAROVEL_LayerVector _layer,
			[In] LorlaRel.NDK.DRAROVEL_Extent _extent,
			[In] DRAROVEL_ShapeType _type,
			[In] string _scope,
			[In] bool _truncated,
			[In] bool _restrict
		)
		{
			DRAROVEL_Shape shp;
			uint processed;
			DRAROVEL_ShapeType shapeType;
			int maxUid;
			DRAROVEL_Shape expShape;
			bool firstShape;
			int fieldMaxLen;
			bool aborted;
			string currentScope;
			if (!IsReadOnly && _layer != null)
			{
				aborted = false;
				currentScope = System.Convert.ToString( FViewFeatures );
				macroConnect(
					 );
				maxUid = _layer.GetLastUid(
					 );
				// Unlike ImportLayer, the existing tables and extent are kept. A whole-world
				// extent is replaced by the first merged shape's extent; any other extent is
				// widened.
				Extent = Extent;
				if (LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld( Extent ))
				{
					firstShape = true;
				}
				else
				{
					firstShape = false;
				}

				processed = 0;
				shapeType = _type;
				if (_layer.Viewer != null)
				{
					_layer.Viewer.BusyPrepare( _layer, Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name } ) );
				}

				if (AssignedEventBusy(
					))
				{
					FireEventBusy(
						_layer,
						new LorlaRel.NDK.DRAROVEL_BusyEventArgs(
							-1,
							-1,
							aborted ) );
				}

				try
				{
					try
					{
						fieldMaxLen = Borland.Vcl.Units.SysUtils.StrToInt( getCmd(67) );
					}
					catch (Exception)
					{
						fieldMaxLen = 16;
					}

					ViewFeatures = "";
					{
					PrepareExportFieldNames(
						fieldMaxLen );
					}

					{
					_layer.PrepareExportFieldNames(
						fieldMaxLen,
						( !object.ReferenceEquals( this, _layer ) ) );
					}

					{
					// MergeStructure adds the source fields, limited by _restrict, to this layer's
					// structure. The shape loop below follows the same rules as in ImportLayer.
					MergeStructure(
						_layer,
						_restrict,
						true );
					}

					macroUpdateStart(
						 );
					try
					{
						LorlaRel.NDK.DRAROVEL_LayerVectorEnumerator enumerator = _layer.Loop( _extent, _scope ).GetEnumerator();
						try
						{
							while (enumerator.MoveNext())
							{
								shp = enumerator.GetCurrent();
								{
									expShape = shp.PrepareExportShape( CS, _extent, _truncated, true );
									if (expShape != null)
									{
										try
										{
											if (!( expShape.IsDeleted ))
											{
												if (( expShape.ShapeType == shapeType ) || ( shapeType == DRAROVEL_ShapeType.gisShapeTypeUnknown ))
												{
													if (firstShape)
													{
														Extent = expShape.Extent;
														firstShape = false;
													}
													else
													{
														Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent( Extent, expShape.Extent );
													}

													{
													macroShapeUpdate(
														expShape,
														true );
													}

												}

											}

										}
										finally
										{
											if (!object.ReferenceEquals( shp, expShape ))
											{
												object shapeObj = expShape;
												LorlaRel.NDK.Units.GisDefs.FreeObject( ref shapeObj );
												expShape = shapeObj as LorlaRel.NDK.DRAROVEL_Shape;
											}

										}

									}

									if (processed % 100 == 1)
									{
										if (_layer.Viewer != null)
										{
											_layer.Viewer.BusyShake(
												_layer,
												shp.Uid,
												maxUid,
												ref  aborted );
											if (( aborted ))
											{
												break;
											}

										}

										if (AssignedEventBusy(
											))
										{
											FireEventBusy(
												_layer,
												new LorlaRel.NDK.DRAROVEL_BusyEventArgs(
													shp.Uid,
													maxUid,
													aborted ) );
										}

									}

									processed ++;
								}
							}
						}
						finally
						{
							object enumObj = enumerator;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref enumObj );
							enumerator = enumObj as LorlaRel.NDK.DRAROVEL_LayerVectorEnumerator;
						}

					}
					finally
					{
						// The master row is updated with the widened extent; unlike ImportLayer,
						// no spatial index is built and the layer is not opened again.
						macroMasterUpdate(
							Extent,
							shapeType,
							Table );
						{
						macroUpdateEnd(
							 );
						}

						{
						FIsModified = false;
						}

					}

				}
				finally
				{
					ViewFeatures = currentScope;
					if (_layer.Viewer != null)
					{
						_layer.Viewer.BusyRelease(
							_layer );
					}

					if (AssignedEventBusy(
						))
					{
						FireEventBusy(
							_layer,
							new LorlaRel.NDK.DRAROVEL_BusyEventArgs(
								-1,
								-1,
								aborted ) );
					}

				}

			}

		}

		public void ReStructure(
		)
		{
			// Reads the field list from the database again and replaces the current list.
			macroQueryStructure(
				 );
		}

		/// <summary>
		/// Lists master entries by name with a type code: point 1, multipoint 2, arc 3, polygon 4.
		/// Stored codes are first mapped as in setUp, so unknown codes are listed as point. An
		/// error keeps the entries read so far.
		/// </summary>
		public override Borland.Vcl.TStrings GetAvailableLayers(
		)
		{
			Borland.Vcl.TStrings result;
				var shtype = default(int);
				DRAROVEL_ShapeType mshtype;
				string layer;
				result = new Borland.Vcl.TStringList();
				try
				{
					macroConnect(
						 );
					try
					{
						try
						{
							// Both queries run on cursor 0: the command 8 lookup first, then
							// command 9, whose rows hold the layer name in column 0 and the stored
							// code in column 1.
							sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd(8), new object[] { getCmdSRSTable(), prepareMasterQuery( strCatalog, strSchema, strName, true ) } ), 0 );
							oGisDB.sqlQueryOpen(getCmd(9), 0);
							while (!oGisDB.sqlQueryEof( 0 ))
							{
								layer = LorlaRel.NDK.Units.GisDefs.VarToString( oGisDB.sqlQueryGetFieldById( 0, 0 ) );
								shtype = LorlaRel.NDK.Units.GisDefs.VarToInt32( oGisDB.sqlQueryGetFieldById( 1, 0 ) );
								switch ( shtype )
								{
								    case 0: 
								        mshtype = DRAROVEL_ShapeType.gisShapeTypePoint;
								        break;
								    case 1: 
								        mshtype = DRAROVEL_ShapeType.gisShapeTypePoint;
								        break;
								    case 7: 
								        mshtype = DRAROVEL_ShapeType.gisShapeTypeMultiPoint;
								        break;
								    case 3: 
								    case 9: 
								        mshtype = DRAROVEL_ShapeType.gisShapeTypeArc;
								        break;
								    case 5: 
								    case 11: 
								        mshtype = DRAROVEL_ShapeType.gisShapeTypePolygon;
								        break;
								    default:
								        mshtype = DRAROVEL_ShapeType.gisShapeTypePoint;
								        break;
								}

								switch ( mshtype )
								{
								    case DRAROVEL_ShapeType.gisShapeTypePoint: 
								        shtype = 1;
								        break;
								    case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: 
								        shtype = 2;
								        break;
								    case DRAROVEL_ShapeType.gisShapeTypeArc: 
								        shtype = 3;
								        break;
								    case DRAROVEL_ShapeType.gisShapeTypePolygon: 
								        shtype = 4;
								        break;
								    case DRAROVEL_ShapeType.gisShapeTypeComplex: 
								        shtype = 5;
								        break;
								    default:
								        shtype = 0;
								        break;
								}

								result.AddObject( layer, shtype );
								oGisDB.sqlQueryMoveNext(0);
							}
						}
						catch (Exception)
						{
						}

					}
					finally
					{
						// The query is closed and the layer disconnected in the finally. A failed
						// connect is swallowed, and the result is then an empty list.
						oGisDB.sqlQueryClose(0);
						macroDisconnect(
							 );
					}

				}
				catch (Exception)
				{
				}

				return result;
			}

		public override LorlaRel.NDK.DRAROVEL_Shape GetShape(
			[In] int _uid,
			[In] int _cursor
		)
		{
			LorlaRel.NDK.DRAROVEL_Shape result;
				// The base lookup comes first. Then the current cursor shape is tried, then the
				// rest of the open result, and only then a new query.
				result = base.GetShape(
					_uid,
					_cursor );
				if (result == null)
				{
					if (( cursorShape(_cursor) != null ) && ( cursorShape(_cursor).Uid == _uid ))
					{
						result = cursorShape(
							_cursor );
						return result;
					}
					else
					{
						while (!cursorEof(_cursor))
						{
							cursorNext(
								_cursor );
							if (( cursorShape(_cursor) != null ) && ( cursorShape(_cursor).Uid == _uid ))
							{
								result = cursorShape(
									_cursor );
								return result;
							}

						}

						cursorSql[_cursor].IsSearching = true;
						try
							 {
							// The new query uses template 65 with a uid range from _uid to _uid +
							// 500, over the whole world and skipping deleted shapes. For uid 1200
							// the range is 1200 to 1700, and the result counts only when the first
							// shape in scope has that uid.
							cursorFirst(
								_cursor,
								false,
								LorlaRel.NDK.Units.GisDefs.GisWholeWorld(),
								Borland.Vcl.Units.SysUtils.Format( getCmd(65), new object[] { getCmdGEOUID(1), _uid, getCmdGEOUID(1), ( _uid + 500 ) } ),
								null,
								"",
								true );
						}
						finally
						{
							cursorSql[_cursor].IsSearching = false;
						}

						if (( cursorShape(_cursor) != null ) && ( cursorShape(_cursor).Uid == _uid ))
						{
							result = cursorShape(
								_cursor );
							return result;
						}

					}

				}

				return result;
			}

		public override int GetLastUid(
		)
		{
			int result;
				int mLast;
				// In single-user mode the database maximum is read once and cached in lastNewUid.
				// Otherwise the larger of the database and base values wins, so a database maximum
				// of 50 and a base value of 48 give 50.
				if (( MultiUserMode == LorlaRel.NDK.DRAROVEL_MultiUser.gisSingleUser ))
				{
					if (lastNewUid == -1)
					{
						lastNewUid = macroUidLast(
							 );
					}

					result = lastNewUid;
				}
				else
				{
					mLast = macroUidLast(
						 );
					result = base.GetLastUid(
						 );
					if (mLast > result)
					{
						result = mLast;
					}

				}

				return result;
			}

		public override int GetNewUid(
		)
		{
			int result;
				if (( MultiUserMode == LorlaRel.NDK.DRAROVEL_MultiUser.gisSingleUser ))
				{
					// Single-user mode increments the cached counter without writing to the
					// database. Multi-user mode posts a placeholder row through macroUidReserve so
					// that other users cannot take the same uid.
					lastNewUid = ( lastNewUid + 1 );
					result = lastNewUid;
				}
				else
				{
					result = macroUidReserve(
						 );
				}

				return result;
			}

		public override void SaveData(
		)
		{
			if (!IsReadOnly)
			{
				{
				iCodePage = CodePage;
				}

				{
				iOutCodePage = OutCodePage;
				}

				{
				iJoinCodePage = JoinCodePage;
				}

				// base.SaveData runs first. The table is then altered to match the fields before
				// any row is written.
				base.SaveData(
					 );
				DRAROVEL_Shape shp;
				int i;
				uint processed;
				bool frst;
				int sh;
				bool aborted;
				bool restored;
				sh = Items.Count;
				aborted = false;
				if (Viewer != null)
				{
					Viewer.BusyPrepare( this, Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name } ) );
				}

				try
				{
					macroConnect(
						 );
					macroTableAlter(
						this );
					frst = true;
					restored = false;
					macroUpdateStart(
						 );
					try
					{
						processed = 0;
						var stop_ = Items.Count - 1;
						i = 0;
						if (i <= stop_)
						{
							stop_ ++;
							do
							{
								shp = Items[i] as LorlaRel.NDK.DRAROVEL_Shape;
								// Only modified items are written: deleted ones through
								// macroShapeDelete, and the rest through macroShapeUpdate.
								if (( shp.IsModified ))
								{
									if (( shp.IsDeleted ))
									{
										{
										macroShapeDelete(
											shp.Uid );
										}

									}
									else
									{
										if (( frst ))
										{
											// A no-world or whole-world extent is replaced by the
											// first saved shape's extent, and every saved shape
											// then widens it.
											if (( LorlaRel.NDK.Units.GisDefs.GisIsNoWorld( Extent ) ) || ( LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld( Extent ) ))
											{
												Extent = shp.Extent;
											}

											frst = false;
										}

										Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent( Extent, shp.Extent );
										{
										macroShapeUpdate(
											shp,
											false );
										}

										processed ++;
										// Progress is shown after updates 1, 101, 201 and so on,
										// and aborting ends the loop early. restored is still set
										// after an abort, so the items are cleared.
										if (( processed % 100 == 1 ) && ( Viewer != null ))
										{
											Viewer.BusyShake(
												this,
												i + 1,
												sh,
												ref  aborted );
											if (( aborted ))
											{
												break;
											}

										}

									}

								}

								i ++;
							}
							while (i != stop_);
						}

						restored = true;
					}
					finally
					{
						// An exception leaves restored false, so the items stay in memory and the
						// master row is not updated. The master row is updated only when at least
						// one shape was saved.
						if (( restored ))
						{
							if (!frst)
							{
								{
								macroMasterUpdate(
									Extent,
									DefaultShapeType,
									Table );
								}

							}

							Items.Clear(
								 );
						}

						macroUpdateEnd(
							 );
						macroQueryStructure(
							 );
						{
						FIsModified = false;
						}

						// The current shape of cursor 0 is cleared because it may refer to an item
						// that was just cleared.
						cursorSql[0].CurrentShape = null;
					}

				}
				finally
				{
					if (Viewer != null)
					{
						Viewer.BusyRelease(
							this );
					}

				}

			}

		}

		public override void Dormant(
		)
		{
			base.Dormant(
				 );
			// After base.Dormant, the cursor 0 query and both table slots are closed.
			oGisDB.sqlQueryClose(0);
			oGisDB.sqlTableClose(0);
			oGisDB.sqlTableClose(1);
		}

		[Browsable(false)]
		public string TableMaster
		{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					string result;
						// Command 68 supplies the name; see getTableMaster.
						result = getTableMaster(
							);
						return result;
					}
			}

		[Browsable(false)]
		public string TableGeometry
		{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					string result;
						// Schema-qualified when a schema is set and the database is not MS Jet;
						// see getTableGeometry.
						result = getTableGeometry(
							);
						return result;
					}
			}

		[Browsable(false)]
		public string TableFeatures
		{
				[MethodImpl(MethodImplOptions.NoInlining)]
				get
				{
					string result;
						// Schema-qualified in the same way as TableGeometry; this is the name
						// compared with ViewFeatures in macroShapeUpdate.
						result = getTableFeatures(
							);
						return result;
					}
			}
		}
}
