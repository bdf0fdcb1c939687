/*
 * Implements a vector layer whose shapes and attributes live in a PostgreSQL table. Every SQL
 * statement comes from a numbered list of command templates that prepareCommandList fills and
 * getCmd reads back. macroConnect parses the configured table name, connects through oGisDB, reads
 * the geometry column, table name and SRID from a metadata query, and adjusts the dialect list
 * before the templates are built; setUp then finds the shape type, extent, coordinate system and
 * field structure. Reading uses per-slot cursors: cursorFirst opens a server query chosen by
 * extent, filter and an optional server-side DE-9IM mask, and cursorNext with readShape turns rows
 * into shapes stored in cursorSql. Writing (SaveData, ImportLayer, MergeLayer, GetNewUid) appends
 * or updates rows through the abstract sqlTable* methods, retries with fresh UIDs on failure, and
 * wraps schema changes in restructuring transactions.
 */
using System;
using System.ComponentModel;

using Borland.Vcl;

using System.Runtime.InteropServices;

using System.Reflection;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Abstract PostgreSQL layer. It owns the per-cursor state and all template-driven SQL
	/// assembly, but leaves the row-level reading and writing (sqlQueryGetGeometry, sqlTableAppend,
	/// sqlTablePost and the rest) to subclasses.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlPgis")]
	public abstract class DRAROVEL_LayerSqlPgisAbstract : DRAROVEL_LayerVectorSqlAbstract
	{
		#region Consts and local variables

		/// <summary>
		/// Set to 0 by every branch of cursorFirst just before a server query is opened.
		/// </summary>
		protected internal int memGID ;

		/// <summary>
		/// Class-information object for this layer type. It records the type handle and links to
		/// the parent SQL layer's class information, forming a parent chain.
		/// </summary>
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PgisClassInfo : DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType
		{
			/// <summary>
			/// Single shared instance, created once by the static constructor below.
			/// </summary>
			public static LorlaRel.NDK.DRAROVEL_LayerSqlPgisAbstract.PgisClassInfo Instance411 ;

			#region Constructors and destructors

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PgisClassInfo() : base()
			{
				// Ties this class-info object to the layer type and chains it to the parent SQL
				// class info, so lookups that walk FClassParent reach the base SQL layer.
				FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlPgisAbstract).TypeHandle;
				FClassParent = DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType.Instance;
			}


			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PgisClassInfo()
			{
				Instance411 = new LorlaRel.NDK.DRAROVEL_LayerSqlPgisAbstract.PgisClassInfo();
				// Forces the layer type's static constructor to run as soon as this class info is
				// created, so the layer's static setup is in place before the class info is used.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlPgisAbstract).TypeHandle);
			}
			#endregion Constructors and destructors

			#region Public methods

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object result = null ;
				result = null;

				return result;
			} // CreateInstance
			#endregion Public methods
		} // class PgisClassInfo
		#endregion Consts and local variables


		#region Structs

		/// <summary>
		/// Stores cursor data for SQL layer.
		/// </summary>
		[StructLayout(LayoutKind.Sequential, Pack = 8)]
		public struct CursorSqlState
		{
			/// <summary>
			/// Indicates if given cursor slot is locked.
			/// </summary>
			public bool IsOpen ;

			/// <summary>
			/// Indicates if next shape should not be read.
			/// </summary>
			public bool IsPositioned ;

			/// <summary>
			/// Indicates if it EOF of cursor.
			/// </summary>
			public bool IsEof ;

			/// <summary>
			/// Indicates if {$GEO_UID} should be added manually.
			/// </summary>
			public bool HasSqlTokens ;

			/// <summary>
			/// Current shape for cursor.
			/// </summary>
			public DRAROVEL_Shape Candidate ;

			/// <summary>
			/// Temprorary allocated Shape Point
			/// </summary>
			public DRAROVEL_ShapePoint PointShape ;


			/// <summary>
			/// Temporary allocated Shape Line.
			/// </summary>
			public DRAROVEL_ShapeArc ArcShape ;

			/// <summary>
			/// Place to read Shape Polygon.
			/// </summary>
			public DRAROVEL_ShapePolygon PolygonShape ;

			/// <summary>
			/// Place to read Shape Multipoint.
			/// </summary>
			public DRAROVEL_ShapeMultiPoint MultiPointShape ;

			/// <summary>
			/// Indicated if every record has to be loaded from Server
			/// </summary>
			public bool IsSearchingUid ;

			/// <summary>
			/// Running the GisLayerSqlPgis unit's class constructor here ensures that unit's static
			/// state is initialised before any cursor state struct is used.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static CursorSqlState()
			{
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlPgis).TypeHandle);
			}
		} // CursorSqlState

		#endregion Structs

		#region Private members

		/// <summary>
		/// Per-cursor-slot state, indexed by the slot number that cursorOpen returns. It grows in
		/// cursorOpen and is trimmed from the end in cursorClose. Because the elements are structs,
		/// every change must be written through cursorSql[slot].Field; changing a copied element
		/// would leave the array unchanged.
		/// </summary>
		protected internal CursorSqlState[] cursorSql ;
		/// <summary>
		/// Name of the UID column used in filters, deletes and writes. macroConnect and setUp set
		/// it from template 63; when it compares equal to empty, prepareFilterUid, macroShapeUpdate
		/// and macroUidReserve use template 63 directly.
		/// </summary>
		protected internal string nameColumnGID ;
		/// <summary>
		/// Geometry column name. It starts as template 64 in macroConnect and is replaced by the
		/// value from the metadata query (template 7 or 8) whenever that query returns a row.
		/// </summary>
		protected internal string nameColumnGeometry ;
		/// <summary>
		/// Upper-cased value of an SQL parameter read in macroConnect. Which of its three
		/// recognised values it holds decides which dialect entries are written before the command
		/// list is built.
		/// </summary>
		protected internal string geometryFieldCast ;
		/// <summary>
		/// When true, cursorFirst sends the search shape and DE-9IM mask to the server inside the
		/// query, and the base class gets no shape or mask to test locally.
		/// </summary>
		protected internal bool isDe9iOnServerSide ;
		/// <summary>
		/// Initialised in the constructor. It is filled from the default locale only in the third
		/// geometryFieldCast branch of macroConnect.
		/// </summary>
		protected internal Borland.Vcl.TFormatSettings formatSettings ;
		/// <summary>
		/// Table name as reported by the metadata query. macroConnect defaults it to strName, and
		/// macroTableDrop clears it when its lookup throws.
		/// </summary>
		protected internal string nameTable ;
		/// <summary>
		/// Server spatial reference id. macroConnect sets it to -1 until the metadata query
		/// supplies a value; cursorFirst passes it to the extent-bounded templates and
		/// macroTableCreate passes it when creating the geometry column.
		/// </summary>
		protected internal int srId ;
		/// <summary>
		/// Cached, separator-joined column list built by prepareColumnsNames. An empty value means
		/// it has not been built yet, so the next call queries the server.
		/// </summary>
		protected internal string columnsNames ;
		/// <summary>
		/// Set to -1 at the end of setUp.
		/// </summary>
		protected internal int fixGEOUID ;
		/// <summary>
		/// Last UID handed out during an import. macroUpdateStart sets it to -1, which makes the
		/// next macroShapeUpdate with _import true fetch the current maximum from the server first.
		/// </summary>
		protected internal int lastUid ;
		/// <summary>
		/// Catalog, schema and table name parsed from TableConfig by parseConfigLayerName. The
		/// catalog is always set to empty there, and an empty schema is replaced by a default.
		/// </summary>
		protected internal string strCatalog ;
		protected internal string strSchema ;
		protected internal string strName ;

		/// <summary>
		/// <para>
		/// Query a shape based on a SQL and SRID.
		/// </para>
		/// </summary>
		/// <param name="_uid">
		/// UID of new shape
		/// </param>
		/// <param name="_shapetype">
		/// shape type
		/// </param>
		/// <param name="_cursor">
		/// cursor slot
		/// </param>
		internal protected abstract void sqlQueryGetGeometry(
			[System.Runtime.InteropServices.In] int _uid,
			[System.Runtime.InteropServices.In] DRAROVEL_ShapeType _shapetype,
			[System.Runtime.InteropServices.In] int _cursor
		);

		/// <summary>
		/// <para>
		/// Query name of a field with GEOUID.
		/// </para>
		/// </summary>
		/// <param name="_cursor">
		/// cursor slot
		/// </param>
		/// <returns>
		/// name of GEOUID column
		/// </returns>
		internal protected abstract string sqlQueryNameGEOUID(
																 [System.Runtime.InteropServices.In]                         
																 int _cursor
															 ) ;

		/// <summary>
		/// <para>
		/// Query UID of a shape.
		/// </para>
		/// </summary>
		/// <param name="_cursor">
		/// cursor slot
		/// </param>
		/// <returns>
		/// UID geometry
		/// </returns>
		[return: Borland.Vcl.OleVariant]
		internal protected abstract object sqlQueryGetGEOUID(
																															[System.Runtime.InteropServices.In]                                                     
											 int _cursor
																						) ;

		/// <summary>
		/// <para>
		/// Connect to external SQL database.
		/// </para>
		/// </summary>
		internal protected abstract void sqlConnect() ;

		/// <summary>
		/// <para>
		/// Add a defined table structure and open data table for editing.
		/// </para>
		/// </summary>
		/// <param name="_id">
		/// DB id slot
		/// </param>
		/// <param name="_table">
		/// table name
		/// </param>
		internal protected abstract void sqlTableAppend(
													 [System.Runtime.InteropServices.In]                           
													 int _id,
													 [System.Runtime.InteropServices.In]                           
													 string _table
												 ); 

		/// <summary>
		/// <para>
		/// Add a defined table structure and open data table for editing.
		/// </para>
		/// </summary>
		/// <param name="_id">
		/// DB id slot
		/// </param>
		/// <param name="_table">
		/// table name
		/// </param>
		/// <param name="_uidCol">
		/// UID column name
		/// </param>
		/// <param name="_uidVal">
		/// UID column value
		/// </param>
		internal protected abstract void sqlTableOpenWrite(
													[System.Runtime.InteropServices.In]                            
													int _id,
													[System.Runtime.InteropServices.In]                            
													string _table,
													[System.Runtime.InteropServices.In]                            
													string _uidCol,
													[System.Runtime.InteropServices.In]                            
													int _uidVal
												) ; 

		/// <summary>
		/// <para>
		/// Modify geometry feature using current edited SQL data table.
		/// </para>
		/// </summary>
		/// <param name="_id">
		/// DB id slot
		/// </param>
		/// <param name="_name">
		/// geometry column name
		/// </param>
		/// <param name="_shp">
		/// Shape
		/// </param>
		internal protected abstract void sqlTableSetGeometry(
														  [System.Runtime.InteropServices.In]                            
														  int _id,
														  [System.Runtime.InteropServices.In]                            
														  string _name,
														  [System.Runtime.InteropServices.In]                            
														  DRAROVEL_Shape _shp
													  ) ; 

		/// <summary>
		/// <para>
		/// Modify geometry feature using current edited SQL data table.
		/// </para>
		/// </summary>
		/// <param name="_id">
		/// DB id slot
		/// </param>
		internal protected abstract void sqlTablePost(
												   [System.Runtime.InteropServices.In]                         
												   int _id
											   ); 		
		#endregion Private members
		#region Protected methods
		/// <summary>
		/// <para>
		/// Macro for table master.
		/// </para>
		/// </summary>
		/// <returns>
		/// name of the master table
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected string getTableMaster()
		{
			string result ;
			// getCmd reads the list filled by prepareCommandList, so this value is only available
			// once macroConnect or setUp has built the commands.
			result = getCmd(51);

			return result;
		} // getTableMaster

		/// <summary>
		/// <para>
		/// Prepare full table name.
		/// </para>
		/// </summary>
		/// <returns>
		/// full table name
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override string getTable()
		{
			string result ;
			// With a schema the name is built as schema, separator, name. Without one, a fixed
			// prefix is put in front of the bare name. Both separators are resolved resource
			// strings.
			if ( Borland.Delphi.Units.System.CompareStrings( strSchema , "" ) != 0 )
			{
				result = strSchema + Strings.ResourceStrings.ResolveString( 512872 ) + strName;
			}
			else
			{
				result = Strings.ResourceStrings.ResolveString( 512878 ) + strName;
			}

			return result;
		} // getTable

		/// <summary>
		/// <para>
		/// Prepare table name.
		/// </para>
		/// </summary>
		/// <returns>
		/// table name
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override string getViewFeatures()
		{
			string result ;
			// Normalises the stored view-features text: any value that compares equal to the empty
			// string comes back as "", and any other value is returned unchanged.
			if ( Borland.Delphi.Units.System.CompareStrings( FViewFeatures , "" ) != 0 )
			{
				result = FViewFeatures;
			}
			else
			{
				result = "";
			}

			return result;
		} // getViewFeatures

		/// <summary>
		/// <para>
		/// Read shape geometry from cursor.
		/// </para>
		/// </summary>
		/// <param name="_cursor">
		/// cursor slot 
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected   void  readShape(
												  [System.Runtime.InteropServices.In]                         
												  int _cursor
											  )
		{
			// Called once for every row the cursor reads, so long scans keep giving busy feedback.
			hourglassShake() ;

			// The UID of the current row comes from the subclass via sqlQueryGetGEOUID and is
			// converted from an OLE variant to an integer before the geometry is requested.
			int uid = Borland.Vcl.OleVariantHelper.op_Implicit(sqlQueryGetGEOUID(_cursor)) ;

			// The type passed on is always unknown, so sqlQueryGetGeometry gets no shape-type hint
			// from this caller.
			DRAROVEL_ShapeType shpType = DRAROVEL_ShapeType.gisShapeTypeUnknown ;

			sqlQueryGetGeometry(uid, shpType, _cursor) ;

			// The subclass leaves the freshly read shape in Candidate. That shape goes through
			// getEdited, and whatever getEdited returns replaces it, so cursor users see
			// getEdited's choice for this UID.
			cursorSql[_cursor].Candidate = getEdited(
													cursorSql[_cursor].Candidate
												 ) ;
		} // readShape

		/// <summary>
		/// <para>
		/// Convert shape to PostGIS geometry type hex.
		/// </para>
		/// </summary>
		/// <param name="_shp">
		/// shape to covert
		/// </param>
		/// <param name="_toHex">
		/// if true return data as hex
		/// </param>
		/// <returns>
		/// array of bytes holding WKB
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.OleVariant]
		internal protected object  exportToWkbHex(
														[System.Runtime.InteropServices.In]                         
														DRAROVEL_Shape _shp,
														[System.Runtime.InteropServices.In]                         
														bool _toHex
													)
		{
			object data = null ;
			// The result starts unassigned, and every failure path returns unassigned, so callers
			// can test for that state instead of catching an exception.
			object result = Borland.Vcl.Units.Variants.Unassigned() ;

			try
			{
				// ExportToWKB fills data through the ref parameter with a variant byte array
				// holding the shape's binary form.
				_shp.ExportToWKB( ref data );
				object wkb = data ;
				int stop;
				// Without hex conversion the variant byte array goes back as it came from
				// ExportToWKB.
				if ( !_toHex )
				{
					result = wkb;
					// Clears the Delphi-style pending-exception slot so no stale exception is left
					// on the success path.
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				else
				{                    
					int first = 0;
					int i;
					// The loop runs from index 0 up to the array's high bound. stop is raised by
					// one so the do-while exits after the last index. An array whose high bound is
					// below 0 skips the loop and leaves the result unassigned.
					stop = Borland.Vcl.Units.Variants.VarArrayHighBound(wkb, 1);
					i = first;
					if (stop >= i)
					{
						stop = stop + 1;
						do
						{
							string hex;
							int[] indices = new int[1];
							indices[0] = i;
							// Each byte becomes exactly two upper-case hex digits and is appended
							// to the string. For example, bytes {1, 255} go through IntToHex as
							// "01" and then "FF", giving "01FF".
							hex = Borland.Vcl.Units.SysUtils.IntToHex(Borland.Vcl.OleVariantHelper.op_Implicit(Borland.Vcl.OleVariantHelper.get_Items(wkb, indices)), 2);
							result = Borland.Vcl.OleVariantHelper.op_Implicit( string.Concat( Borland.Vcl.OleVariantHelper.op_Implicit( result ), hex ) ) ;
							i = i + 1;
						}
						while ( i != stop );

					}
				}
			}
					
			catch ( Exception exp )
			{
				// Any failure while exporting or formatting discards the partial hex string and
				// returns unassigned.
				Borland.Delphi.Units.System.ExceptionObject = exp;
				result = Borland.Vcl.Units.Variants.Unassigned();
				Borland.Delphi.Units.System.ExceptionObject = null;
			}

			return result;
		} // exportToWkbHex

		/// <summary>
		/// <para>
		/// Convert Hex data to byte WKB format.
		/// </para>
		/// </summary>
		/// <param name="_data">
		/// data to be converted
		/// </param>
		/// <param name="_isText">
		/// if true _data is in hex text format
		/// </param>
		/// <returns>
		/// converted WKB line 
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.OleVariant]
		internal protected virtual object  readGeometry(
															 [System.Runtime.InteropServices.In]                            
															 [Borland.Vcl.OleVariant]						object _data,
															 [System.Runtime.InteropServices.In]                            
															 bool _isText
														)
		{
			object result ;

			// Only text input is decoded. Non-text input goes to the else branch and is returned
			// untouched.
			if ( _isText )
			{
				result = Borland.Vcl.Units.Variants.Unassigned() ;

				try
				{
					int len ;
					byte[] wkb ;
					byte[] data ;
					string text = Borland.Vcl.OleVariantHelper.op_Implicit( _data ) ;
					int textLength ;
					// A null string is treated as length 0, so the array is created and HexToBin
					// converts nothing.
					if ( text == null )
					{
						textLength = 0 ;
					}
					else
					{
						textLength = text.Length ;
					}

					// Two hex characters make one byte, and an odd trailing character is dropped
					// by the integer division. For example, "01FF" gives len 2, and "01F" gives
					// len 1.
					len = textLength / 2 ;
					int[] bounds = new int[2];
					bounds[0] = 0;
					bounds[1] = len;
					// The variant array is created with bounds 0 and len. HexToBin below writes
					// the first len bytes of it.
					result = Borland.Vcl.Units.Variants.VarArrayCreate(bounds, 17) ;
					wkb = result as byte[] ;
					// HexToBin works on bytes, so the text is turned into ASCII bytes, with null
					// treated as the empty string.
					data = System.Text.Encoding.ASCII.GetBytes( text ?? "" );
					Borland.Vcl.Units.Classes.HexToBin( data, 0, wkb, 0, len);
				}
					
				catch ( Exception exp )
				{
					// A conversion failure makes the whole result unassigned rather than a partly
					// filled array.
					Borland.Delphi.Units.System.ExceptionObject = exp;
					result = Borland.Vcl.Units.Variants.Unassigned();
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			else
			{
				// Non-text data is passed through as is, with no conversion or check.
				result = _data;
			}

			return result;
		} // readGeometry

		/// <summary>
		/// <para>
		/// Convert shape to PostGIS geometry type - WKB hex.
		/// </para>
		/// </summary>
		/// <param name="_shp">
		/// shape to be converted
		/// </param>
		/// <param name="_toHex">
		/// if true, returned geometry in hex WKB data
		/// </param>
		/// <returns>
		/// returns PostGIS geometry column value
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.OleVariant]
		internal protected object  writeGeometry(
														[System.Runtime.InteropServices.In]                         
														DRAROVEL_Shape _shp,
														[System.Runtime.InteropServices.In]                         
														bool _toHex
													)
		{
			// Write conversion is the same as exportToWkbHex. It is kept as a separate method so
			// callers writing geometry have a write-side name.
			return exportToWkbHex( _shp, _toHex );
		} // writeGeometry

		/// <summary>
		/// <para>
		/// Prepare Command list.
		/// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override void  prepareCommandList()
		{
			// Creates the command list, then stores a resolved string in each numbered slot. The
			// order of assignments does not matter, since getCmd reads by slot index; several
			// slots are assigned out of sequence (6 before 5, 35 after 28, 58 to 62 after 70).
			initializeCommandList( 71 );
			FSQLCommands.set_Strings( 0, Strings.ResourceStrings.ResolveString( 512896 ) );
			FSQLCommands.set_Strings( 1, Strings.ResourceStrings.ResolveString( 513706 ) );
			FSQLCommands.set_Strings( 2, Strings.ResourceStrings.ResolveString( 514134 ) );
			FSQLCommands.set_Strings( 3, Strings.ResourceStrings.ResolveString( 514294 ) );
			FSQLCommands.set_Strings( 4, Strings.ResourceStrings.ResolveString( 514404 ) );
			FSQLCommands.set_Strings( 6, Strings.ResourceStrings.ResolveString( 514490 ) );
			FSQLCommands.set_Strings( 5, Strings.ResourceStrings.ResolveString( 514526 ) );
			FSQLCommands.set_Strings( 7, Strings.ResourceStrings.ResolveString( 514660 ) );
			FSQLCommands.set_Strings( 8, Strings.ResourceStrings.ResolveString( 515104 ) );
			FSQLCommands.set_Strings( 9, Strings.ResourceStrings.ResolveString( 515564 ) );
			FSQLCommands.set_Strings( 10, Strings.ResourceStrings.ResolveString( 515784 ) );
			FSQLCommands.set_Strings( 11, Strings.ResourceStrings.ResolveString( 515880 ) );
			FSQLCommands.set_Strings( 13, Strings.ResourceStrings.ResolveString( 515980 ) );
			FSQLCommands.set_Strings( 12, Strings.ResourceStrings.ResolveString( 516080 ) );
			FSQLCommands.set_Strings( 14, Strings.ResourceStrings.ResolveString( 516180 ) );
			FSQLCommands.set_Strings( 15, Strings.ResourceStrings.ResolveString( 516280 ) );
			FSQLCommands.set_Strings( 16, Strings.ResourceStrings.ResolveString( 516430 ) );
			FSQLCommands.set_Strings( 17, Strings.ResourceStrings.ResolveString( 516598 ) );
			FSQLCommands.set_Strings( 18, Strings.ResourceStrings.ResolveString( 516662 ) );
			FSQLCommands.set_Strings( 19, Strings.ResourceStrings.ResolveString( 516976 ) );
			FSQLCommands.set_Strings( 20, Strings.ResourceStrings.ResolveString( 517264 ) );
			FSQLCommands.set_Strings( 21, Strings.ResourceStrings.ResolveString( 517612 ) );
			FSQLCommands.set_Strings( 22, Strings.ResourceStrings.ResolveString( 517918 ) );
			FSQLCommands.set_Strings( 23, Strings.ResourceStrings.ResolveString( 518284 ) );
			FSQLCommands.set_Strings( 24, Strings.ResourceStrings.ResolveString( 518458 ) );
			FSQLCommands.set_Strings( 25, Strings.ResourceStrings.ResolveString( 518696 ) );
			FSQLCommands.set_Strings( 26, Strings.ResourceStrings.ResolveString( 518892 ) );
			FSQLCommands.set_Strings( 27, Strings.ResourceStrings.ResolveString( 519148 ) );
			FSQLCommands.set_Strings( 28, Strings.ResourceStrings.ResolveString( 519204 ) );
			FSQLCommands.set_Strings( 35, Strings.ResourceStrings.ResolveString( 519438 ) );
			FSQLCommands.set_Strings( 29, Strings.ResourceStrings.ResolveString( 519576 ) );
			FSQLCommands.set_Strings( 30, Strings.ResourceStrings.ResolveString( 519836 ) );
			FSQLCommands.set_Strings( 31, Strings.ResourceStrings.ResolveString( 519920 ) );
			FSQLCommands.set_Strings( 32, Strings.ResourceStrings.ResolveString( 519964 ) );
			FSQLCommands.set_Strings( 33, Strings.ResourceStrings.ResolveString( 520000 ) );
			FSQLCommands.set_Strings( 34, Strings.ResourceStrings.ResolveString( 520060 ) );
			FSQLCommands.set_Strings( 36, Strings.ResourceStrings.ResolveString( 520122 ) );
			FSQLCommands.set_Strings( 37, Strings.ResourceStrings.ResolveString( 520156 ) );
			FSQLCommands.set_Strings( 38, Strings.ResourceStrings.ResolveString( 520194 ) );
			FSQLCommands.set_Strings( 39, Strings.ResourceStrings.ResolveString( 520268 ) );
			FSQLCommands.set_Strings( 40, Strings.ResourceStrings.ResolveString( 520338 ) );
			FSQLCommands.set_Strings( 41, Strings.ResourceStrings.ResolveString( 520416 ) );
			FSQLCommands.set_Strings( 42, Strings.ResourceStrings.ResolveString( 520530 ) );
			FSQLCommands.set_Strings( 43, Strings.ResourceStrings.ResolveString( 520594 ) );
			FSQLCommands.set_Strings( 44, Strings.ResourceStrings.ResolveString( 520664 ) );
			FSQLCommands.set_Strings( 45, Strings.ResourceStrings.ResolveString( 520734 ) );
			FSQLCommands.set_Strings( 46, Strings.ResourceStrings.ResolveString( 520802 ) );
			FSQLCommands.set_Strings( 47, Strings.ResourceStrings.ResolveString( 520870 ) );
			FSQLCommands.set_Strings( 48, Strings.ResourceStrings.ResolveString( 520912 ) );
			FSQLCommands.set_Strings( 49, Strings.ResourceStrings.ResolveString( 520926 ) );
			FSQLCommands.set_Strings( 50, Strings.ResourceStrings.ResolveString( 520972 ) );
			FSQLCommands.set_Strings( 51, Strings.ResourceStrings.ResolveString( 521012 ) );
			FSQLCommands.set_Strings( 52, Strings.ResourceStrings.ResolveString( 521048 ) );
			FSQLCommands.set_Strings( 53, Strings.ResourceStrings.ResolveString( 521068 ) );
			FSQLCommands.set_Strings( 54, Strings.ResourceStrings.ResolveString( 521088 ) );
			FSQLCommands.set_Strings( 55, Strings.ResourceStrings.ResolveString( 521108 ) );
			FSQLCommands.set_Strings( 56, Strings.ResourceStrings.ResolveString( 521128 ) );
			FSQLCommands.set_Strings( 57, Strings.ResourceStrings.ResolveString( 521162 ) );
			FSQLCommands.set_Strings( 63, Strings.ResourceStrings.ResolveString( 521182 ) );
			FSQLCommands.set_Strings( 64, Strings.ResourceStrings.ResolveString( 521200 ) );
			FSQLCommands.set_Strings( 65, Strings.ResourceStrings.ResolveString( 521228 ) );
			FSQLCommands.set_Strings( 66, Strings.ResourceStrings.ResolveString( 521246 ) );
			FSQLCommands.set_Strings( 67, Strings.ResourceStrings.ResolveString( 521332 ) );
			FSQLCommands.set_Strings( 68, Strings.ResourceStrings.ResolveString( 521350 ) );
			FSQLCommands.set_Strings( 69, Strings.ResourceStrings.ResolveString( 521370 ) );
			FSQLCommands.set_Strings( 70, Strings.ResourceStrings.ResolveString( 521394 ) );
			FSQLCommands.set_Strings( 58, Strings.ResourceStrings.ResolveString( 521436 ) );
			FSQLCommands.set_Strings( 60, Strings.ResourceStrings.ResolveString( 521480 ) );
			FSQLCommands.set_Strings( 61, Strings.ResourceStrings.ResolveString( 521526 ) );
			FSQLCommands.set_Strings( 62, Strings.ResourceStrings.ResolveString( 521562 ) );
			FSQLCommands.set_Strings( 71, Strings.ResourceStrings.ResolveString( 521598 ) );
			FSQLCommands.set_Strings( 59, Strings.ResourceStrings.ResolveString( 521668 ) );
			// macroConnect and setUp call this method only after their updateDialectList calls, so
			// the dialect list is settled before the list is finalised here.
			finalizeCommandList();
		} // prepareCommandList

		/// <summary>
		/// <para>
		/// Macro for commands GEOUID (macro component).
		/// </para>
		/// </summary>
		/// <param name="_id">
		/// macro version for GEOUID
		/// </param>
		/// <returns>
		/// command part with GEOUID
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected  string getCmdGEOUID(
													  [System.Runtime.InteropServices.In]                         
													  int _id
												  )
		{
			string result = null ;
			// Form 0 is the bare UID column name. Form 1 is template 67, a separator and the
			// column name. Any other _id returns null.
			if ( _id == 0 )
			{
				result = nameColumnGID;
			}
			else if ( _id == 1 )
			{
				result = getCmd( 67 ) + Strings.ResourceStrings.ResolveString( 521710 ) + nameColumnGID;
			}

			return result;
		} // getCmdGEOUID

		/// <summary>
		/// <para>
		/// Macro for commands SHAPETYPE.
		/// </para>
		/// </summary>
		/// <returns>
		/// command part with SHAPETYPE
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected string getCmdSHAPETYPE()
		{
			string result ;
			// Template 57 also names the metadata field that setUp and the shape-type mapping
			// read.
			result = getCmd( 57 );

			return result;
		} // getCmdSHAPETYPE

		/// <summary>
		/// <para>
		/// Macro for commands GEOMETRY.
		/// </para>
		/// </summary>
		/// <returns>
		/// command part with GEOMETRY
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected string getCmdGEOMETRY()
		{
			string result ;
			// Template slot 65.
			result = getCmd( 65 );

			return result;
		} // getCmdGEOMETRY

		/// <summary>
		/// <para>
		/// Macro for commands GEOMETRY_CAST.
		/// </para>
		/// </summary>
		/// <returns>
		/// command part with GEOMETRY_CAST
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected string getCmdGEOMETRY_CAST()
		{
			string result ;
			// Template 66 is also used in cursorFirst as a one-argument format that wraps the hex
			// WKB of the search shape.
			result = getCmd( 66 );

			return result;
		} // getCmdGEOMETRY_CAST

		/// <summary>
		/// <para>
		/// Macro for prepareParamsCommand.
		/// </para>
		/// </summary>
		/// <param name="_table">
		/// table name
		/// </param>
		/// <param name="_params">
		/// parameters (column names with values)
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected void  prepareParamsCommand(
														   [System.Runtime.InteropServices.In]                            
														   string _table,
														   [System.Runtime.InteropServices.In]                            
														   Borland.Vcl.TStrings _params
													   )
		{
			// Starts from template 71. Its text can hold several lines, since it is assigned
			// through Text.
			_params.Clear();
			_params.Text = getCmd( 71 );
			int i;
			int stop = Fields.Count - 1;
			i = 0;
			if ( stop >= i )
			{
				stop = stop + 1;
				do
				{
					// Fields marked Deleted, FileFormat or Temporary are skipped. The same filter
					// is used in every method in this class that lists writable columns, and it is
					// what keeps the UID column (marked FileFormat by macroAddField) out of them.
					if ( ( !FieldInfo( i ).Deleted )
						&& ( !FieldInfo( i ).FileFormat )
						&& ( !FieldInfo( i ).Temporary ) )
					{
						// Each kept field adds one entry: its export name followed by a resolved
						// suffix.
						_params.Add( FieldInfo( i ).ExportName + Strings.ResourceStrings.ResolveString( 521716 ) );
					}
					i = i + 1;
				}
				while ( i != stop );

			}

		} // prepareParamsCommand

		/// <summary>
		/// <para>
		/// Macro for preparing the append command.
		/// </para>
		/// </summary>
		/// <param name="_table">
		/// table name
		/// </param>
		/// <returns>
		/// prepared append command
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual string  prepareAppendCommand(
																	 [System.Runtime.InteropServices.In]                            
																	 string _table
																 )
		{
			int i, stop;
			string columnNames, values ;
			string result ;
			// The column and value lists start from templates 36 and 37. A separator is added only
			// once a list is no longer empty, so there is never a leading separator.
			columnNames = getCmd( 36 );
			values = getCmd( 37 );
			int first = 0;
			stop = Fields.Count - 1;
			i = first;
			if ( stop >= i )
			{
				stop = stop + 1;
				do
				{
					if ( ( !FieldInfo( i ).Deleted )
						&& ( !FieldInfo( i ).FileFormat )
						&& ( !FieldInfo( i ).Temporary ) )
					{
						if ( Borland.Delphi.Units.System.CompareStrings( columnNames , "" ) != 0 )
						{
							columnNames = columnNames + Strings.ResourceStrings.ResolveString( 521722 );
						}
						columnNames = columnNames + FieldInfo( i ).ExportName;
						if ( Borland.Delphi.Units.System.CompareStrings( values , "" ) != 0 )
						{
							values = values + Strings.ResourceStrings.ResolveString( 521728 );
						}
						// Each value entry is a resolved prefix followed by the same export name
						// as its column, so values pair with columns by position. For example,
						// fields A and B with empty seeds give columns "A<sep>B" and values
						// "<p>A<sep><p>B".
						values = values + Strings.ResourceStrings.ResolveString( 521734 ) + FieldInfo( i ).ExportName;
					}
					i = i + 1;
				}
				while ( i != stop );

			}

			// Template 38 takes three arguments in order: table, column list and value list.
			result = Borland.Vcl.Units.SysUtils.Format( getCmd( 38 ), new object[] {_table, columnNames, values} );

			return result;
		} // prepareAppendCommand

		/// <summary>
		/// <para>
		/// Macro for preparing ex the append command.
		/// </para>
		/// </summary>
		/// <param name="_table">
		/// table name
		/// </param>
		/// <param name="_params">
		/// parameters
		/// </param>
		/// <returns>
		/// prepared append command
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected  string prepareAppendCommandEx(
															   [System.Runtime.InteropServices.In]                            
															   string _table,
															   [System.Runtime.InteropServices.In]                            
															   Borland.Vcl.TStrings _params
														   )
		{
			int i, stop;
			string columnNames, values ;
			string result ;
			// Unlike prepareAppendCommand, both lists start empty instead of being seeded from
			// templates.
			columnNames = "";
			values = "";
			int first = 0;
			stop = _params.Count - 1;
			i = first;
			if ( stop >= i )
			{
				stop = stop + 1;
				do
				{
					if ( Borland.Delphi.Units.System.CompareStrings( columnNames , "" ) != 0 )
					{
						columnNames = columnNames + Strings.ResourceStrings.ResolveString( 521740 );
					}
					// Columns come from the _params entries and values from their name=value value
					// parts, in the same order, so the two lists line up by position.
					columnNames = columnNames + _params[i];
					if ( Borland.Delphi.Units.System.CompareStrings( values , "" ) != 0 )
					{
						values = values + Strings.ResourceStrings.ResolveString( 521746 );
					}
					values = values + _params.get_ValueFromIndex( i );
					i = i + 1;
				}
				while ( i != stop );

			}

			// Uses the same template 38 as prepareAppendCommand, so both produce the same
			// statement shape.
			result = Borland.Vcl.Units.SysUtils.Format( getCmd( 38 ), new object[] {_table, columnNames, values} );

			return result;
		} // prepareAppendCommandEx

		/// <summary>
		/// <para>
		/// Macro for preparing the update command.
		/// </para>
		/// </summary>
		/// <param name="_table">
		/// table name
		/// </param>
		/// <param name="_column">
		/// unique feature name
		/// </param>
		/// <returns>
		/// prepared update command
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual string  prepareUpdateCommand(
																	 [System.Runtime.InteropServices.In]                            
																	 string _table,
																	 [System.Runtime.InteropServices.In]                            
																	 string _column
																 )
		{
			int i, stop;
			string columnValues ;
			string result ;
			// The assignment list starts from template 32, and separators are added only after a
			// list entry already exists.
			columnValues = getCmd( 32 );
			int first = 0;
			stop = Fields.Count - 1;
			i = first;
			if ( stop >= i )
			{
				stop = stop + 1;
				do
				{
					if ( ( !FieldInfo( i ).Deleted )
						&& ( !FieldInfo( i ).FileFormat )
						&& ( !FieldInfo( i ).Temporary ) )
					{
						if ( Borland.Delphi.Units.System.CompareStrings( columnValues , "" ) != 0 )
						{
							columnValues = columnValues + Strings.ResourceStrings.ResolveString( 521752 );
						}
						// Each assignment is built as export name, a resolved operator, and the
						// export name again.
						columnValues = columnValues + FieldInfo( i ).ExportName + Strings.ResourceStrings.ResolveString( 521758 ) + FieldInfo( i ).ExportName;
					}
					i = i + 1;
				}
				while ( i != stop );

			}

			// Template 34 takes four arguments: table, assignment list, and _column twice.
			result = Borland.Vcl.Units.SysUtils.Format( getCmd( 34 ), new object[] {_table, columnValues, _column, _column} );

			return result;
		} // prepareUpdateCommand

		/// <summary>
		/// <para>
		/// Macro for preparing the update command ex.
		/// </para>
		/// </summary>
		/// <param name="_table">
		/// table name
		/// </param>
		/// <param name="_params">
		/// parameters
		/// </param>
		/// <returns>
		/// preapred updated command
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected  string prepareUpdateCommandEx(
															   [System.Runtime.InteropServices.In]                            
															   string _table,
															   [System.Runtime.InteropServices.In]                            
															   Borland.Vcl.TStrings _params
														   )
		{
			int i;
			DRAROVEL_FieldInfo fi  ;
			int stop;
			string columnValues ;
			string result ;
			columnValues = "";
			int first = 0;
			stop = _params.Count - 1;
			i = first;
			if ( stop >= i )
			{
				stop = stop + 1;
				do
				{
					// FindField gives the field index for this parameter name. FieldInfo of that
					// index may be null when no field matches, and such names are kept.
					fi = FieldInfo( FindField( _params[i] ) ) ;
					// Only parameters whose field exists and is FileFormat are left out of the SET
					// list. This keeps the UID column out even when it appears in _params.
					if ( !( fi != null && fi.FileFormat == true ) )
					{
						if ( Borland.Delphi.Units.System.CompareStrings( columnValues , "" ) != 0 )
						{
							columnValues = columnValues + Strings.ResourceStrings.ResolveString( 521766 );
						}
						columnValues = columnValues + _params[i] + Strings.ResourceStrings.ResolveString( 521772 ) + _params.get_ValueFromIndex( i );
					}
					i = i + 1;
				}
				while ( i != stop );

			}

			// Template 33 gets the table, the assignments, the UID column name, and that column's
			// value looked up by name in _params. _params therefore needs an entry for the bare
			// UID column name.
			result = Borland.Vcl.Units.SysUtils.Format( getCmd( 33 ), new object[] {_table, columnValues, getCmdGEOUID(0), _params.get_Values(getCmdGEOUID(0))} );

			return result;
		} // prepareUpdateCommandEx

		/// <summary>
		/// <para>
		/// Macro for preparing the update command.
		/// </para>
		/// </summary>
		/// <param name="_table">
		/// table name
		/// </param>
		/// <param name="_filter">
		/// where condition
		/// </param>
		/// <returns>
		/// prepared update command
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected string prepareSelectCommand(
															[System.Runtime.InteropServices.In]                            
															string _table,
															[System.Runtime.InteropServices.In]                            
															string _filter
														)
		{
			string result ;
			// A non-empty filter selects template 16 with three arguments (columns, table,
			// filter). Otherwise template 15 is used with only columns and table.
			if ( Borland.Delphi.Units.System.CompareStrings( _filter , "" ) != 0 )
			{
				result = Borland.Vcl.Units.SysUtils.Format( getCmd( 16 ), new object[] {prepareColumnsNames(), _table, _filter} );
			}
			else
			{
				result = Borland.Vcl.Units.SysUtils.Format( getCmd( 15 ), new object[] {prepareColumnsNames(), _table} );
			}

			return result;
		} // prepareSelectCommand

		/// <summary>
		/// <para>
		/// Macro for preparing the update command.
		/// </para>
		/// </summary>
		/// <param name="_uid">
		/// id record to be preapred
		/// </param>
		/// <returns>
		/// prepared update command
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected string prepareFilterUid(
														[System.Runtime.InteropServices.In]                         
														int _uid
													)
		{
			string result ;
			// When no UID column name is known, template 63 is used as the column name. In both
			// cases template 48 receives the column and the UID.
			if ( Borland.Delphi.Units.System.CompareStrings( nameColumnGID , "" ) == 0 )
			{
				result = Borland.Vcl.Units.SysUtils.Format( getCmd( 48 ), new object[] {getCmd( 63 ), _uid} );
			}
			else
			{
				result = Borland.Vcl.Units.SysUtils.Format( getCmd( 48 ), new object[] {nameColumnGID, _uid} );
			}

			return result;
		} // prepareFilterUid

		/// <summary>
		/// <para>
		/// Get column names into one command format.
		/// </para>
		/// </summary>
		/// <returns>
		/// command format
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected  string prepareColumnsNames()
		{
			string result ;
			// The column list is built only once and then served from columnsNames. Clearing
			// columnsNames to "" makes the next call query the server again.
			if ( Borland.Delphi.Units.System.CompareStrings( columnsNames , "" ) == 0 )
			{
				// The query runs on query slot 0, and the finally block below closes slot 0. This
				// method therefore must not run while slot 0 holds a result the caller still
				// needs.
				oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 18 ), new object[] {strSchema, strName} ), 0 );
				try
				{
					columnsNames = "";
					try
					{
						while ( !oGisDB.sqlQueryEof( 0 ) )
						{
							// Each metadata row adds the field named by template 56 to the list.
							columnsNames = Borland.Vcl.VariantHelper.op_Implicit( Borland.Vcl.VariantHelper.op_Addition( Borland.Vcl.VariantHelper.op_Implicit( columnsNames ), oGisDB.sqlQueryGetField( getCmd( 56 ), 0 ) ) );
							oGisDB.sqlQueryMoveNext( 0 );
							
							// The separator is added only when another row follows and the list is
							// non-empty. For example, rows gid, name and geom give
							// "gid<sep>name<sep>geom".
							if ( !oGisDB.sqlQueryEof( 0 ) )
							{
								if ( Borland.Delphi.Units.System.CompareStrings( columnsNames , "" ) != 0 )
								{
									columnsNames = columnsNames + Strings.ResourceStrings.ResolveString( 521778 );
								}
							}
						}
					}
						
					catch ( Exception e )
					{
						Borland.Delphi.Units.System.ExceptionObject = e;
						// An error part-way through the rows throws away the partial list and uses
						// template 63 as the whole column list.
						columnsNames = getCmd( 63 );
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
				}
				finally
				{
					// A query that returned no rows also falls back to template 63, so one round
					// trip always leaves a value in the cache.
					if ( Borland.Delphi.Units.System.CompareStrings( columnsNames , "" ) == 0 )
					{
						columnsNames = getCmd( 63 );
					}
					oGisDB.sqlQueryClose( 0 );
				}
			}
			result = columnsNames;

			return result;
		} // prepareColumnsNames

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroConnect()
		{
			// Runs before any parameters are read, since the values below come from FSQLParameters
			// and the dialect list.
			initializeConnect( true );

			// The cast setting is stored upper-cased, with a missing value as "", so the
			// comparisons further down ignore case.
			geometryFieldCast = FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString( 521784 ) ) == null ? "" : FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString( 521784 ) ).ToUpper();
			// Server-side DE-9IM is on when the parameter, upper-cased, equals a fixed resolved
			// string upper-cased. A missing parameter compares as empty.
			isDe9iOnServerSide = Borland.Delphi.Units.System.CompareStrings( FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString( 521822 ) ) == null ? "" : FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString( 521822 ) ).ToUpper() , Strings.ResourceStrings.ResolveString( 521868 ) == null ? "" : Strings.ResourceStrings.ResolveString( 521884 ).ToUpper() ) == 0;

			// Only PostgreSQL connections are accepted. Any other dialect throws before sqlConnect
			// is called.
			if ( !oGisDB.IsPostgreSQL )
			{
				throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNSUPPORTEDDIALECT, FSQLDialectList.get_Values( Strings.ResourceStrings.ResolveString( 521900 ) ), 0 ) ;
			}

			parseConfigLayerName() ;

			// Defaults that hold if the metadata query below finds no row or fails: template 63
			// for the UID column, template 64 for the geometry column, the parsed name as the
			// table, and -1 as the SRID.
			nameColumnGID = getCmd( 63 );
			nameColumnGeometry = getCmd( 64 );
			nameTable = strName;
			srId = -1;

			string path ;
			// Only the folder of the absolute layer path is kept, and only when a layer path is
			// set.
			if ( Borland.Delphi.Units.System.CompareStrings( Path , "" ) != 0 )
			{
				path = LorlaRel.NDK.Units.GisDefs.GetFilePath( LorlaRel.NDK.Units.GisDefs.GetPathAbsolute( "", Path ) ) ;
			}
			else
			{
				path = "";
			}
			string curDir = "";
			// While connecting, the process working directory is switched to the layer file's
			// folder if that folder exists. curDir records the old one, and the finally block
			// restores it only when curDir was captured.
			if ( Borland.Delphi.Units.System.CompareStrings( path , "" ) != 0 && System.IO.Directory.Exists( path ) )
			{
				Borland.Delphi.Units.System.GetCurrentDirString( 0, ref curDir );
				Borland.Delphi.Units.System.ChDir(path);
			}

			try
			{
				try
				{
					sqlConnect() ;
					try
					{
						// Template 7 is a metadata lookup by catalog, schema and name. When it
						// returns a row, the geometry column, table name and SRID defaults above
						// are replaced.
						oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 7 ), new object[] {strCatalog, strSchema, strName} ), 0 );
						if ( !oGisDB.sqlQueryEof( 0 ) )
						{
							nameColumnGeometry = Borland.Vcl.VariantHelper.op_Implicit( oGisDB.sqlQueryGetField( getCmd( 60 ), 0 ) );
							nameTable = Borland.Vcl.VariantHelper.op_Implicit( oGisDB.sqlQueryGetField( getCmd( 61 ), 0 ) );
							srId = Borland.Vcl.VariantHelper.op_Implicit( oGisDB.sqlQueryGetField( getCmd( 68 ), 0 ) );
						}
						oGisDB.sqlQueryClose( 0 ) ;
					}
						
					catch ( Exception err )
					{
						// A failed metadata lookup is ignored, and the defaults set above stay in
						// effect.
						Borland.Delphi.Units.System.ExceptionObject = err;
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					// Registers the geometry column name in the dialect list before the templates
					// are built. updateDialectList removes the entry instead when name and value
					// are the same.
					updateDialectList( Strings.ResourceStrings.ResolveString( 521916 ), nameColumnGeometry ) ;

					// Three cast settings are recognised, and each sets two dialect entries. Any
					// other value, including empty, goes to the final else branch.
					if ( Borland.Delphi.Units.System.CompareStrings( geometryFieldCast , Strings.ResourceStrings.ResolveString( 521926 ) == null ? "" : Strings.ResourceStrings.ResolveString( 521942 ).ToUpper() ) == 0 )
					{
						updateDialectList( Strings.ResourceStrings.ResolveString( 521958 ), Strings.ResourceStrings.ResolveString( 521978 ) );
						updateDialectList( Strings.ResourceStrings.ResolveString( 521998 ), "" );
					}
					else if ( Borland.Delphi.Units.System.CompareStrings( geometryFieldCast , Strings.ResourceStrings.ResolveString( 522028 ) == null ? "" : Strings.ResourceStrings.ResolveString( 522040 ).ToUpper() ) == 0 )
					{
						updateDialectList( Strings.ResourceStrings.ResolveString( 522052 ), Strings.ResourceStrings.ResolveString( 522072 ) );
						updateDialectList( Strings.ResourceStrings.ResolveString( 522088 ), "" );
					}
					else if ( Borland.Delphi.Units.System.CompareStrings( geometryFieldCast , Strings.ResourceStrings.ResolveString( 522118 ) == null ? "" : Strings.ResourceStrings.ResolveString( 522130 ).ToUpper() ) == 0 )
					{
						updateDialectList( Strings.ResourceStrings.ResolveString( 522142 ), Strings.ResourceStrings.ResolveString( 522162 ) );
						updateDialectList( Strings.ResourceStrings.ResolveString( 522174 ), Strings.ResourceStrings.ResolveString( 522204 ) );
						// Only this cast variant loads the default locale's format settings into
						// formatSettings.
						Borland.Vcl.Units.SysUtils.GetLocaleFormatSettings( Borland.Vcl.Units.SysUtils.SysLocale.DefaultLCID, ref formatSettings );
					}
					else
					{
						updateDialectList( Strings.ResourceStrings.ResolveString( 522222 ), Strings.ResourceStrings.ResolveString( 522242 ) );
						updateDialectList( Strings.ResourceStrings.ResolveString( 522262 ), "" );
					}

					// Built last, after every dialect entry above has been set.
					prepareCommandList();
				}
					
				catch ( Exception exp )
				{
					// Any failure in connecting, the dialect setup or command preparation is
					// turned into a layer SQL error. The message names the table when no path is
					// set, and otherwise the path as prepared by GetSafeSQLPath.
					Exception err;
					Borland.Delphi.Units.System.ExceptionObject = exp;
					err = exp;
					if ( Borland.Delphi.Units.System.CompareStrings( Path , "" ) == 0 )
					{
						throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 522292 ), new object[] {Table, err.Message} ), 0 );
					}
					else
					{
						throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 522308 ), new object[] {LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path ), err.Message} ), 0 );
					}
				}
			}
			finally
			{
				// Restores the working directory only when it was changed above. An empty curDir
				// means no change was made.
				if ( Borland.Delphi.Units.System.CompareStrings( curDir , "" ) != 0 )
				{
					Borland.Delphi.Units.System.ChDir(curDir);
				}
			}
		} // macroConnect

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroDisconnect()
		{
			// The opposite of macroConnect. Build, ImportLayer and GetAvailableLayers pair each of
			// their connects with this call.
			oGisDB.sqlDisconnect() ;
		} // macroDisconnect

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroUpdateStart()
		{
			// -1 tells the next import call to macroShapeUpdate to read the current maximum UID
			// from the server before numbering new rows.
			lastUid = -1;
		} // macroUpdateStart

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroUpdateEnd()
		{
			// Closes both table slots used for appending and updating. Slot 0 is the one the write
			// methods use.
			oGisDB.sqlTableClose( 0 );
			oGisDB.sqlTableClose( 1 );
		} // macroUpdateEnd

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroMasterCreate()
		{
			// Schema changes are skipped on read-only layers, and the same guard opens every other
			// method here that changes the schema or rows.
			if (IsReadOnly)
				return;

			// Both statements run inside one restructuring transaction. The finally block commits
			// it even if a statement failed.
			oGisDB.sqlTransactRestructStart();
			try
			{
				try
				{
					// Templates 0 and 1 are run separately, and each failure is ignored. The
					// second statement therefore runs even when the first fails.
					oGisDB.sqlExec(getCmd(0));
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}

				try
				{
					oGisDB.sqlExec(getCmd(1));
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			finally
			{
				oGisDB.sqlTransactRestructCommit();
			}
		} // macroMasterCreate

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		/// <param name="_extent">
		/// extent of all shapes
		/// </param>
		/// <param name="_type">
		/// type of all shapes
		/// </param>
		/// <param name="_name">
		/// table name for shapes
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroMasterUpdate(
																[System.Runtime.InteropServices.In]                            
																DRAROVEL_Extent _extent,
																[System.Runtime.InteropServices.In]                            
																DRAROVEL_ShapeType _type,
																[System.Runtime.InteropServices.In]                            
																string _name
															)
		{
			if (IsReadOnly)
				return;

			// Closes the query on slot 0 and both table slots before changing metadata, so nothing
			// is left open on them.
			oGisDB.sqlQueryClose(0);
			oGisDB.sqlTableClose(0);
			oGisDB.sqlTableClose(1);

			string sT;
			// Maps the shape type to a resolved type name. Every type not listed, including
			// unknown, uses the default name.
			switch (_type)
			{
				case DRAROVEL_ShapeType.gisShapeTypePoint:
					sT = Strings.ResourceStrings.ResolveString(522324);
					break;
				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
					sT = Strings.ResourceStrings.ResolveString(522338);
					break;
				case DRAROVEL_ShapeType.gisShapeTypeArc:
					sT = Strings.ResourceStrings.ResolveString(522362);
					break;
				case DRAROVEL_ShapeType.gisShapeTypePolygon:
					sT = Strings.ResourceStrings.ResolveString(522396);
					break;
				default:
					sT = Strings.ResourceStrings.ResolveString(522424);
					break;
			}
			
			// Template 29 gets the type name, catalog, schema and table name. It is not in a try
			// block, so a failure here reaches the caller.
			oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(29), new object[]{sT, strCatalog, strSchema, strName}));

			try
			{
				// Templates 30 and 31 are follow-up statements whose failures are ignored.
				// Template 31 gets the full table name and an empty second argument.
				oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(30), new object[]{strName, nameColumnGeometry}));
				oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(31), new object[]{Table, ""}));
			}
			catch (Exception exp)
			{
				Borland.Delphi.Units.System.ExceptionObject = exp;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		} // macroMasterUpdate

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		/// <param name="_extent">
		/// extent for a new table
		/// </param>
		/// <param name="_type">
		/// shape type for a new table
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroTableCreate(
															   [System.Runtime.InteropServices.In]                            
															   DRAROVEL_Extent _extent,
															   [System.Runtime.InteropServices.In]                            
															   DRAROVEL_ShapeType _type
														   )
		{
			if (IsReadOnly)
				return;

			oGisDB.sqlTransactRestructStart();
			try
			{
				// Template 2 receives the schema and the bare name twice. A failure here leaves
				// the method, but the commit in finally still runs.
				oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(2), new object[]{strSchema, strName, strName}));

				string T;
				// The same shape-type mapping as in macroMasterUpdate, using a separate set of
				// resolved names.
				switch (_type)
				{
					case DRAROVEL_ShapeType.gisShapeTypePoint:
						T = Strings.ResourceStrings.ResolveString(522444);
						break;
					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
						T = Strings.ResourceStrings.ResolveString(522458);
						break;
					case DRAROVEL_ShapeType.gisShapeTypeArc:
						T = Strings.ResourceStrings.ResolveString(522482);
						break;
					case DRAROVEL_ShapeType.gisShapeTypePolygon:
						T = Strings.ResourceStrings.ResolveString(522516);
						break;
					default:
						T = Strings.ResourceStrings.ResolveString(522544);
						break;
				}
				
				// Passed as the last argument to template 3.
				int nD = 2;
				try
				{
					// Looks up a server SRID for the value of CS.EPSG through template 17 and
					// template 59. When a row comes back, srId is replaced; when the lookup fails
					// or finds nothing, srId keeps its earlier value, which is -1 after
					// macroConnect if no metadata row was found.
					oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(17), new object[] {getCmd(59), Strings.ResourceStrings.ResolveString(522564), (CS.EPSG)}), 0);
					if (!oGisDB.sqlQueryEof(0))
						srId = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(522586), 0));
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}

				try
				{
					string parmsFormat = getCmd(3);
					string fname = getCmd(64);
					int cs = srId;
					string scs = System.Convert.ToString(cs);
					// Template 3 gets the schema, name, default geometry column (template 64),
					// SRID as text, type name and 2.
					string parms = Borland.Vcl.Units.SysUtils.Format(parmsFormat, new object[]{strSchema, strName, fname, scs, T, (nD)});
					
					oGisDB.sqlExec(parms);
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					// When template 3 fails, macroMasterUpdate is tried instead with the same
					// extent and type.
					macroMasterUpdate(_extent, _type, "");
					Borland.Delphi.Units.System.ExceptionObject = null;
				}

				try
				{
					// Template 5 gets the bare name, geometry column, full table name and geometry
					// column again. Its failure is ignored.
					oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(5), new object[] {
												strName,
												nameColumnGeometry,
												getTable(),
												nameColumnGeometry}
									));
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			finally
			{
				// Commits the restructuring even when an earlier statement failed.
				oGisDB.sqlTransactRestructCommit();
			}
		} // macroTableCreate

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		/// <param name="_layer">
		/// source layer
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroTableAlter(
															  [System.Runtime.InteropServices.In]                         
															  DRAROVEL_LayerVector _layer
														  )
		{
			if (IsReadOnly)
				return;

			// Closes the open query and table on slot 0 before the columns change.
			oGisDB.sqlQueryClose(0);
			oGisDB.sqlTableClose(0);

			DRAROVEL_FieldInfo fi ;
			int st, stop ;
			string fn ;
			int fw, nameLength ;

			try
			{
				// Template 50 gives the maximum column-name length. Text that is not a number
				// falls back to 16.
				nameLength = Borland.Vcl.Units.SysUtils.StrToInt( getCmd( 50 ) );
			}
			catch ( Exception exp )
			{
				Borland.Delphi.Units.System.ExceptionObject = exp;
				nameLength = 16 ;
				Borland.Delphi.Units.System.ExceptionObject = null ;
			}
			int maxLength = nameLength ;
			// Export names are shortened to maxLength. The second argument is true only when the
			// field source is a different layer from this one.
			_layer.PrepareExportFieldNames( maxLength, ( !object.Equals( this, _layer ) ) ) ;

			string tableName;
			if (Borland.Delphi.Units.System.CompareStrings(nameTable, "") == 0)
				tableName = strName;
			else
				tableName = nameTable;
			// Every ALTER statement below uses the schema-qualified name from getTable.
			tableName = getTable();

			// All column changes go through one restructuring transaction, committed in finally
			// whatever happens.
			oGisDB.sqlTransactRestructStart();
			try
			{
				int first = 0;
				stop = _layer.Fields.Count - 1;
				st = first;
				if ( stop >= st )
				{
					stop = stop + 1;
					do
					{
						fi = _layer.FieldInfo( st ) ;
						fn = fi.ExportName;
						// fw is the name length plus 2, capped at maxLength. It limits the name
						// when renaming on a clash. For example, "ROADNAME" (8 characters) with a
						// maximum of 16 gives fw 10.
						fw = Math.Min( ( ( fn == null ) ? 0 : fn.Length ) + 2, maxLength );
						if ( !fi.Temporary )
						{
							// A deleted field is dropped with template 39, and a failure, such as
							// a column that does not exist, is ignored.
							if ( fi.Deleted )
							{
								try
								{
									oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 39 ), new object[] {tableName, fn} ) );
								}
								catch ( Exception exp )
								{
									Borland.Delphi.Units.System.ExceptionObject = exp;
									Borland.Delphi.Units.System.ExceptionObject = null;
								}
							}
							else if (!fi.Saved || !object.Equals(_layer, this))
							{
								// New fields, and every field when copying from another layer, are
								// added with up to 256 attempts (j from 0 to 255). Each failed
								// attempt changes the name before the next one.
								int j ;
								j = 0;
								do
								{
									try
									{
										// The template is chosen by type: string uses 40 with the
										// new width, date 42, boolean 43. A number with no
										// decimals uses 44 when Width is 9 or less and 45 above
										// that, and any number with decimals uses 46, like float.
										// For example, Width 12 with decimals 0 uses 45.
										switch (fi.FieldType)
										{
											case DRAROVEL_FieldType.gisFieldTypeString:
												oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(40), new object[] {tableName, fn, fi.NewWidth}));
												break;
											case DRAROVEL_FieldType.gisFieldTypeDate:
												oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(42), new object[] {tableName, fn}));
												break;
											case DRAROVEL_FieldType.gisFieldTypeBoolean:
												oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(43), new object[] {tableName, fn}));
												break;

											case DRAROVEL_FieldType.gisFieldTypeNumber:
												if (fi.NewDecimal == 0)
														if (fi.Width <= 9 )
															oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(44), new object[] {tableName, fn}));
														else
															oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(45), new object[] {tableName, fn}));
												else
													oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(46), new object[] {tableName, fn}));
												break;

											case DRAROVEL_FieldType.gisFieldTypeFloat:
												oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(46), new object[] {tableName, fn}));
												break;

											default:

												// An unsupported field type throws, and the catch
												// below handles it like a failed ADD, renaming and
												// trying again until the limit.
												throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 ) ;
										}
										// A successful ADD leaves the retry loop straight away.
										Borland.Delphi.Units.System.ExceptionObject = null;
										break;
									}

									catch ( Exception err )
									{
										Borland.Delphi.Units.System.ExceptionObject = err;
										// After a failure the name becomes its first fw-2
										// characters combined with the counter through a resolved
										// format. With fw 10 that keeps 8 characters plus j.
										fn = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 522598 ), new object[] {Borland.Delphi.Units.System.CopyStringPart(fn, 1, fw - 2), j} ) ;
										// On the 256th failure (j equals 255) the original
										// exception is thrown again. The transaction is still
										// committed in finally.
										if ( j == 255 )
										{
											throw;
										}
										Borland.Delphi.Units.System.ExceptionObject = null;
									}
									j = j + 1;
								}
								while ( j != 256 );
								// Stores the name that succeeded and commits the pending width and
								// decimals, so later saves treat the field as already on the
								// server.
								fi.Saved = true ;
								fi.ExportName = fn ;
								fi.Name = fi.ExportName ;
								fi.Width = fi.NewWidth ;
								fi.Decimal = fi.NewDecimal ;
							}
							else
							{
								// Existing fields of this layer are never renamed on the server. A
								// pending rename is undone by putting NewName and ExportName back
								// to the current Name.
								if ( Borland.Delphi.Units.System.CompareStrings( fi.NewName , fi.Name ) != 0 )
								{
									fi.NewName = fi.Name;
									fi.ExportName = fi.Name;
								}

								// Only string fields have their width changed in place, with
								// template 41. If that fails, NewWidth goes back to the stored
								// width so the field matches the server again.
								if ( fi.FieldType == DRAROVEL_FieldType.gisFieldTypeString )
								{
									if ( fi.NewWidth != fi.Width )
									{
										try
										{
											oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 41 ), new object[] {tableName, fn, fi.NewWidth} ) );
										}
										catch ( Exception err )
										{
											Borland.Delphi.Units.System.ExceptionObject = err;
											fi.NewWidth = fi.Width;
											Borland.Delphi.Units.System.ExceptionObject = null;
										}
									}
								}
							}
						}
						st = st + 1;
					}
					while ( st != stop );

				}
			}
			finally
			{
				// Commits the column changes whatever the outcome above.
				oGisDB.sqlTransactRestructCommit();
			}
		} // macroTableAlter

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroTableDrop()
		{
			if (IsReadOnly)
				return;

			oGisDB.sqlTransactRestructStart();
			try
			{
				try
				{
					// Reads the actual table and geometry column names before dropping. A lookup
					// that finds no row keeps their previous values.
					oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(7), new object[] {strCatalog, strSchema, strName}), 0);
					if (!oGisDB.sqlQueryEof(0))
					{
						nameTable = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(61), 0));
						nameColumnGeometry = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(60), 0));
					}
					oGisDB.sqlQueryClose(0);
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					// Only a failed lookup clears nameTable, and that blocks the template 6
					// statement below.
					nameTable = "";
					Borland.Delphi.Units.System.ExceptionObject = null;
				}

				try
				{
					// Template 4 gets the schema, name and geometry column. If it fails, template
					// 28 with catalog, schema and name is tried; that second statement is not
					// guarded, so its failure reaches the caller after the commit.
					oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 4 ), new object[] {strSchema, strName, nameColumnGeometry} ) );
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;

					oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 28 ), new object[] {strCatalog, strSchema, strName} ) );
					Borland.Delphi.Units.System.ExceptionObject = null;
				}

				try
				{
					// Template 6 runs only when a table name is known, and its failure is ignored.
					if (Borland.Delphi.Units.System.CompareStrings(nameTable,"") != 0)
					{
						oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(6), new object[] {strSchema, strName}));
					}
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			finally
			{
				oGisDB.sqlTransactRestructCommit();
			}
		} // macroTableDrop

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		/// <param name="_id">
		/// db id
		/// </param>
		/// <param name="_name">
		/// attribute name to be marked
		/// </param>
		/// <param name="_val">
		/// attribute value
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroTableSetField(
																 [System.Runtime.InteropServices.In]                            
																 int _id,
																 [System.Runtime.InteropServices.In]                            
																 string _name,
																 [System.Runtime.InteropServices.In]                            
																 [Borland.Vcl.OleVariant]					object _val
															 )
		{
			if (IsReadOnly)
				return;

			// FindField returns a negative index when _name is not a layer field.
			int id = FindField(_name);

			try
			{
				// A normal field is written under its export name and new width. A FileFormat
				// field such as the UID column, or a name not in Fields, is written under the
				// given name with width 1.
				if (id >= 0 && !FieldInfo(id).FileFormat)
					oGisDB.sqlTableSetField(_id, FieldInfo(id).ExportName, _val, FieldInfo(id).NewWidth);
				else
					oGisDB.sqlTableSetField(_id, _name, _val, 1);
			}
			catch (Exception exp)
			{
				// A failed field write is ignored, so one bad value does not stop the rest of the
				// row from being written.
				Borland.Delphi.Units.System.ExceptionObject = exp;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		} // macroTableSetField

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		/// <param name="_uid">
		/// UID of deleted shape
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroShapeDelete(
														   [System.Runtime.InteropServices.In]                            
														   int _uid
													   )
		{
			if (IsReadOnly)
				return;

			try
			{
				// Template 27 gets the full table, the UID column and the UID. A failed delete is
				// ignored.
				oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(27), new object[] {Table, nameColumnGID, _uid}));
			}
			catch (Exception exp)
			{
				Borland.Delphi.Units.System.ExceptionObject = exp;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		} // macroShapeDelete

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual void  macroShapeUpdate(
														   [System.Runtime.InteropServices.In]                         
														   DRAROVEL_Shape _shp,
														   [System.Runtime.InteropServices.In]                         
														   bool _import
													   )
		{
			if (IsReadOnly)
				return;

			
			// Each shape is written inside its own update transaction. The finally block commits
			// it, including after the last retry has thrown.
			oGisDB.sqlTransactUpdateStart();
			try
			{
				DRAROVEL_FieldInfo fi ;

				// Retry counter: 999 marks the first attempt, success sets it to 0, and each
				// failure takes one off. That allows up to 999 attempts before the exception
				// reaches the caller.
				int j = 999;
				do
				{
					try
					{
						int uid;
						if (_import)
						{
							// On an import with no known UID, the server maximum is read once.
							// Later rows in the same import keep counting up from lastUid without
							// asking the server again.
							if (lastUid < 0)
									lastUid = macroUidLast();

							// The new row takes the next number. For example, if the server
							// maximum is 41, the first imported shape gets 42 and the next gets
							// 43.
							lastUid = lastUid + 1;
							uid = lastUid;
							// The row buffer is appended only on the first attempt. Retries reuse
							// it and only set a new UID and new values.
							if (j == 999)
								sqlTableAppend( 0 ,Table) ;

						}
						else
						{
							// A shape that is not imported keeps its UID and is opened for writing
							// by that UID. This uses strName rather than the qualified Table.
							uid = _shp.Uid;
							sqlTableOpenWrite(0, strName, nameColumnGID, uid) ;
						}

						// With no known UID column name, template 63 names the UID column.
						if ( Borland.Delphi.Units.System.CompareStrings( nameColumnGID , "" ) == 0 )
						{
							macroTableSetField(0, getCmd(63), Borland.Vcl.OleVariantHelper.op_Implicit(uid));
						}
						else
						{
							macroTableSetField(0, nameColumnGID, Borland.Vcl.OleVariantHelper.op_Implicit(uid));
						}

						// geometry
						sqlTableSetGeometry( 0, nameColumnGeometry, _shp );

						// fields
						object value ;
						int i;
						int stop;
						// Loops over the fields of the shape's own layer, which during an import
						// is the source layer, not this one.
						stop = _shp.Layer.Fields.Count - 1;
						i = 0;
						if ( stop >= i )
						{
							stop = stop + 1;
							do
							{
								fi = _shp.Layer.FieldInfo( i ) ;

								// Deleted, FileFormat and Temporary fields are not written; this
								// is the same filter the command builders use.
								if ( !( fi.Deleted || fi.FileFormat || fi.Temporary ) )
								{
									// The UID field's value is read from the shape under the UID
									// column name. Other fields are read under their NewName.
									if (fi.IsUID)
											value = _shp.GetFieldEx(nameColumnGID);
									else
										value = _shp.GetFieldEx(fi.NewName);
                                    DRAROVEL_FieldInfo in_fi = fi;
                                    // Strings are converted to text unless null, and null is
                                    // passed through. Date, float, boolean and number values are
                                    // passed unchanged. Any other type throws, which the catch
                                    // below treats as a failed attempt.
                                    switch ( fi.FieldType )
									{
										case DRAROVEL_FieldType.gisFieldTypeString:
											if ( Borland.Vcl.Units.Variants.VarIsNull( value ) )
											{
												macroTableSetField( 0, in_fi.NewName, value );
											}
											else
											{
													string text = Borland.Vcl.OleVariantHelper.op_Implicit( value ) ;
													macroTableSetField( 0, in_fi.NewName, Borland.Vcl.OleVariantHelper.op_Implicit( text ) );
											}
											break;

										case DRAROVEL_FieldType.gisFieldTypeDate:
											macroTableSetField( 0, in_fi.NewName, value );
											break;

										case DRAROVEL_FieldType.gisFieldTypeFloat:
                                            macroTableSetField( 0, in_fi.NewName, value );
							break;

										case DRAROVEL_FieldType.gisFieldTypeBoolean:
                                            macroTableSetField( 0, in_fi.NewName, value );
							break;

										case DRAROVEL_FieldType.gisFieldTypeNumber:
                                            macroTableSetField( 0, in_fi.NewName, value );
							break;
										default:
											throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 ) ;
									}
								}
								i = i + 1;
							}
							while ( i != stop );

						}

						// j set to 0 stops the retry loop after a successful post.
						sqlTablePost( 0 );
						j = 0;
					}
						
					catch ( Exception exp )
					{
						Exception tmp;
						Borland.Delphi.Units.System.ExceptionObject = exp;
						tmp = exp;
						// The counter goes down by one for each failure, and the exception is
						// thrown again only once it reaches 0.
						j = j - 1;
						if ( j <= 0 )
						{
							throw;
						}
						// Waits a random 0 to 9 ms, then reads the highest UID again through
						// GetLastUid, the larger of the server and local values, so the next
						// attempt numbers the row above it.
						Interop.NativeMethods.Sleep( (uint)Borland.Delphi.Units.System.Random( 10 ) );
						lastUid = GetLastUid();
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
				}
				while ( j > 0 );

			}
			finally
			{
				oGisDB.sqlTransactUpdateCommit();
			}
		} // macroShapeUpdate

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		/// <returns>
		/// Last UID queried directly from server
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual int macroUidLast()
		{
			int result ;
			// Template 10 gets the table, runs on query slot 0, and is closed in finally whatever
			// happens.
			oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 10 ), new object[] {Table} ), 0 );
			try
			{
				try
				{
					// The value is read from the field named by template 63. A failed read, for
					// example a value that cannot convert to an integer, gives 0, so the first new
					// UID is then 1.
					result = Borland.Vcl.VariantHelper.op_Implicit( oGisDB.sqlQueryGetField( getCmd( 63 ), 0 ) );
				}
					
				catch ( Exception err )
				{
					Borland.Delphi.Units.System.ExceptionObject = err;
					result = 0;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			finally
			{
				oGisDB.sqlQueryClose(0);
			}
			return result;
		} // macroUidLast

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		/// <returns>
		/// Next available UID
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual int macroUidNew()
		{
			// The next UID is one above the server's current highest. Nothing is stored, so two
			// callers can get the same number until one of them posts.
			int result = macroUidLast() + 1 ;
			bool islocked = IsReadOnly;

			return result;
		} // macroUidNew

		/// <summary>
		/// <para>
		/// Macro for multi SQL databases compliance.
		/// </para>
		/// </summary>
		/// <returns>
		/// Uid of new empty shape or -1 if fails.
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual int macroUidReserve()
		{
			DRAROVEL_FieldInfo fi;
			int stop;
			int lastAssigned ;
			int i;
			int j ;
			int result = -1 ;
			// A read-only layer reserves nothing and returns -1.
			if (IsReadOnly)
				return result;

			// Resets lastUid. macroUpdateEnd in finally closes the table slots whether or not the
			// reservation works.
			macroUpdateStart();
			try
			{
				lastAssigned = -1;
				// Column names are shortened to the length from template 50 before any field is
				// written.
				int nameLength = Borland.Vcl.Units.SysUtils.StrToInt( getCmd( 50 ) );
				PrepareExportFieldNames( nameLength );
				// Same retry scheme as macroShapeUpdate: 999 is the first attempt, 0 means done,
				// and each failure takes one off.
				j = 999;
				do
				{
					try
					{
						// The first attempt asks the server for a new number, and each retry takes
						// the next number locally.
						if ( lastAssigned < 0 )
						{
							lastAssigned = macroUidNew();
						}
						else
						{
							lastAssigned = lastAssigned + 1;
						}

						if ( j == 999 )
						{
							// The row buffer is appended once, on the first attempt only.
							sqlTableAppend( 0, Table ) ;
						}
						if ( Borland.Delphi.Units.System.CompareStrings( nameColumnGID , "" ) == 0 )
						{
							macroTableSetField(0, getCmd(63), Borland.Vcl.OleVariantHelper.op_Implicit(lastAssigned));
						}
						else
						{
							macroTableSetField(0, nameColumnGID, Borland.Vcl.OleVariantHelper.op_Implicit(lastAssigned));
						}

						int first = 0;
						stop = Fields.Count - 1;
						i = first;
						if ( stop >= i )
						{
							stop = stop + 1;
							do
							{
								fi = FieldInfo( i );
								if ( !fi.Deleted && !fi.FileFormat && !fi.Temporary )
								{
									// Every writable field is set to unassigned, so the reserved
									// row holds only its UID until the shape is saved.
									macroTableSetField(0, fi.NewName, Borland.Vcl.Units.Variants.Unassigned() );
								}
								i = i + 1;
							}
							while ( i != stop );

						}

						sqlTablePost( 0 ) ;
						j = 0;
					}
						
					catch ( Exception exp )
					{
						Borland.Delphi.Units.System.ExceptionObject = exp;
						j = j - 1;
						if ( j <= 0 )
						{
							throw;
						}
						Interop.NativeMethods.Sleep( (uint)Borland.Delphi.Units.System.Random( 10 ) );
						lastUid = GetLastUid();
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
				}
				while ( j > 0 );

				// Returns the UID of the row that was actually posted.
				result = lastAssigned ;
			}
			finally
			{
				macroUpdateEnd();
			}
			return result;
		} // macroUidReserve

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected void  updateDialectList(
														[System.Runtime.InteropServices.In]                            
														string _name,
														[System.Runtime.InteropServices.In]                            
														string _value
													)
		{
			int i;
			// The dialect list holds name=value lines. An existing entry is replaced when the
			// value differs from the name and deleted when they are equal. A missing entry is
			// added only when they differ. For example, ("X", "X") removes any X entry and adds
			// nothing.
			i = FSQLDialectList.IndexOfName( _name );
			if ( i != -1 )
			{
				if ( Borland.Delphi.Units.System.CompareStrings( _name , _value ) != 0 )
				{
					FSQLDialectList.set_Strings( i, _name + Strings.ResourceStrings.ResolveString( 522614 ) + _value );
				}
				else
				{
					FSQLDialectList.Delete( i );
				}
			}
			else if ( Borland.Delphi.Units.System.CompareStrings( _name , _value ) != 0 )
			{
				FSQLDialectList.Add( _name + Strings.ResourceStrings.ResolveString( 522620 ) + _value );
			}
		} // updateDialectList

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected  void  parseConfigLayerName()
		{
			// The tokenizer is freed in finally even when the configuration is rejected.
			DRAROVEL_Tokenizer t_ = new DRAROVEL_Tokenizer ()  ;
			try
			{
				// Splits TableConfig at ';', with ' ' as the second argument to the tokenizer.
				t_.ExecuteEx( TableConfig, ';', ' ' ) ;

				// get layer name parameters
				if ( t_.Result.Count == 0 || Borland.Delphi.Units.System.CompareStrings( t_.Result.get_Strings( 0 ) , "" ) == 0 )
				{
					// An empty configuration, or one whose first token is empty, is rejected with
					// a bad-parameter error.
					throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPARAM, Strings.ResourceStrings.ResolveString( 522626 ), 0 ) ;
				}

				// One token gives the name with no schema. Two tokens give the name first and the
				// schema second, so "roads;public" gives name roads and schema public. Three or
				// more tokens match neither case and leave both values as they were.
				switch ( t_.Result.Count)
				{
					case 1:
						strName = t_.Result.get_Strings( 0 );
						strSchema = "";
						break;

					case 2:
						strName = t_.Result.get_Strings( 0 );
						strSchema = t_.Result.get_Strings( 1 );
						break;
				}

				if ( Borland.Delphi.Units.System.CompareStrings( strSchema , "" ) == 0 )
				{
					// An empty schema is replaced by a default resolved string, so later templates
					// always receive a schema value.
					strSchema = Strings.ResourceStrings.ResolveString( 522640 );
				}
				// The catalog is always empty after parsing, whatever TableConfig holds.
				strCatalog = "";
			}
			finally
			{
				t_.Free();
			}
		} // parseConfigLayerName

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected void  macroAddField(
													[System.Runtime.InteropServices.In]                            
													string _uidname,
													[System.Runtime.InteropServices.In]                            
													string _name,
													[System.Runtime.InteropServices.In]                            
													DRAROVEL_FieldType _type,
													[System.Runtime.InteropServices.In]                            
													int _width,
													[System.Runtime.InteropServices.In]                            
													int _decimal,
													[System.Runtime.InteropServices.In]                            
													[DefaultParameterValue(true)]							bool _saved,
													[System.Runtime.InteropServices.In]                            
													[DefaultParameterValue(0)]							int _binary
												)
		{
			// Used as the callback for sqlQueryStructure in setUp, so this runs once for each
			// column of the structure query.
			AddFieldInternal( _name, _type, _width, _decimal, _saved, _binary ) ;
			
			// A column whose name matches the UID column, ignoring case, becomes FileFormat,
			// ReadOnly, Hidden and IsUID. FileFormat is the flag that keeps it out of every column
			// list built for writing.
			if ( Borland.Vcl.Units.SysUtils.CompareText( _name, _uidname ) == 0
				&& Fields.Count > 0 )
			{
				DRAROVEL_FieldInfo fi = FieldInfo( Fields.Count - 1 ) ;
				fi.FileFormat = true ;
				fi.ReadOnly = true ;
				fi.Hidden = true ;
				fi.IsUID = true ;
			}
		} // macroAddField

		/// <summary>
		/// <para>
		/// Ensure record pointed by the given uid is present in the cursor dataset.
		/// </para>
		/// </summary>
		/// <param name="_uid">
		/// uid of the record to be fetched
		/// </param>
		/// <param name="_cursor">
		/// cursor slot
		/// </param>
		/// <returns>
		/// true if success
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected virtual bool macroFetchRecord(
															  [System.Runtime.InteropServices.In]                         
															  int _uid,
															  [System.Runtime.InteropServices.In]                         
															  int _cursor
														  )
		{
			bool need ;
			bool result ;
			need = true;
			// A new query is needed unless the cursor already sits on a row whose UID equals _uid.
			if ( !oGisDB.sqlQueryEof( _cursor ) )
			{
				if ( Borland.Vcl.OleVariantHelper.op_Equality( sqlQueryGetGEOUID( _cursor ), Borland.Vcl.OleVariantHelper.op_Implicit( _uid ) ) )
				{
					need = false;
				}
			}
			if ( need )
			{
				oGisDB.sqlQueryClose( _cursor );
				// Reopens the cursor slot on the single record, using template 17 with the table,
				// UID column and UID. The result is true exactly when this re-query happened.
				oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 17 ), new object[] {Table, nameColumnGID, _uid} ), _cursor );
			}

			result = need;

			return result;
		} // macroFetchRecord

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		internal protected override object getFieldInternal(
																 [System.Runtime.InteropServices.In]                            
																 int _uid,
																 [System.Runtime.InteropServices.In]                            
																 string _field,
																 [System.Runtime.InteropServices.In]                            
																 int _cursor
															 )
		{
			object result ;
			// Positions the cursor on the record first. Rows already read on that slot are
			// replaced when a re-query is needed.
			macroFetchRecord( _uid, _cursor );

			if (!oGisDB.sqlQueryEof(_cursor))
			{
				try
				{
					// A field that is missing or cannot be read gives unassigned instead of an
					// exception, and so does an empty result.
					result = oGisDB.sqlQueryGetField( _field, _cursor );
				}
					
				catch ( Exception E )
				{
					Borland.Delphi.Units.System.ExceptionObject = E;
					result = Borland.Vcl.Units.Variants.Unassigned();
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			else
			{
				result = Borland.Vcl.Units.Variants.Unassigned();
			}

			return result;
		} // getFieldInternal


		/// <summary>
		/// <para>
		/// Create spatial index for database based layer.
		/// </para>
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override void  setUp()
		{
			// Turned off before the base setup runs.
			FUseRTree = false;
			base.setUp();
			// Connects and builds the command list first, because every query below depends on
			// getCmd templates.
			macroConnect();

			// The layer is looked up with template 7. If that finds no row, template 8 is tried
			// with the same arguments, and only when both are empty is the layer reported as
			// missing.
			oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(7), new object[] {strCatalog, strSchema, strName}), 0);
			object value ;
			if ( oGisDB.sqlQueryEof( 0 ) )
			{
				 oGisDB.sqlQueryClose( 0 ) ;

				oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 8 ), new object[] {strCatalog, strSchema, strName} ), 0 ) ;
				if ( oGisDB.sqlQueryEof( 0 ) )
				{
					oGisDB.sqlQueryClose( 0 );
					throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERNOEXIST, Table, 0 ) ;
				}
			}
			
			// A metadata row whose field from template 70 is not 2 is rejected with an error.
			if ( Borland.Vcl.VariantHelper.op_Inequality( oGisDB.sqlQueryGetField( getCmd( 70 ), 0 ), Borland.Vcl.VariantHelper.op_Implicit( (sbyte)( 2 ) ) ) )
			{
				throw new EGIS_Exception( Strings.ResourceStrings.ResolveString( 522656 ), "", 0 ) ;
			}

			try
			{
				// The geometry type name is upper-cased and mapped: two names give point, one
				// multipoint, two arc, two polygon. Any other name, or a failed read, falls back
				// to point.
				string typeName = Borland.Vcl.VariantHelper.op_Implicit( oGisDB.sqlQueryGetField( getCmd( 57 ), 0 ) );

				string wt_;
				wt_ = typeName == null ? "" : typeName.ToUpper();
				if ( Borland.Delphi.Units.System.CompareStrings( wt_ , Strings.ResourceStrings.ResolveString( 522726 ) ) == 0 )
				{
					DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				}
				else if ( Borland.Delphi.Units.System.CompareStrings( wt_ , Strings.ResourceStrings.ResolveString( 522746 ) ) == 0 )
				{
					DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				}
				else if ( Borland.Delphi.Units.System.CompareStrings( wt_ , Strings.ResourceStrings.ResolveString( 522760 ) ) == 0 )
				{
					DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint;
				}
				else if ( Borland.Delphi.Units.System.CompareStrings( wt_ , Strings.ResourceStrings.ResolveString( 522784 ) ) == 0 || Borland.Delphi.Units.System.CompareStrings( wt_ , Strings.ResourceStrings.ResolveString( 522808 ) ) == 0 )
				{
					DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeArc;
				}
				else if ( Borland.Delphi.Units.System.CompareStrings( wt_ , Strings.ResourceStrings.ResolveString( 522842 ) ) == 0 || Borland.Delphi.Units.System.CompareStrings( wt_ , Strings.ResourceStrings.ResolveString( 522860 ) ) == 0 )
				{
					DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePolygon;
				}
				else
				{
					DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint;
				}
			}
				
			catch ( Exception exp )
			{
				Borland.Delphi.Units.System.ExceptionObject = exp;
				DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint ;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}

			// Names and SRID are read from the same metadata row that is still open on slot 0, so
			// these reads come before the close below.
			nameColumnGID = getCmd(63);
			nameColumnGeometry = Borland.Vcl.VariantHelper.op_Implicit( oGisDB.sqlQueryGetField( getCmd( 60 ), 0 ) );
			nameTable = Borland.Vcl.VariantHelper.op_Implicit( oGisDB.sqlQueryGetField( getCmd( 61 ), 0 ) );
			srId = Borland.Vcl.VariantHelper.op_Implicit( oGisDB.sqlQueryGetField( getCmd( 68 ), 0 ) );

			// A coordinate system is set from WKT only when the metadata field is neither null nor
			// empty. Otherwise the layer's current setting stays.
			value = oGisDB.sqlQueryGetField(getCmd(69), 0);
			if (!Borland.Vcl.Units.Variants.VarIsNull(value) && !Borland.Vcl.Units.Variants.VarIsEmpty(value))
				SetCSByWKT(Borland.Vcl.VariantHelper.op_Implicit(value));

			// The dialect entry and command list are rebuilt with the geometry column found here,
			// replacing the ones macroConnect built.
			updateDialectList(Strings.ResourceStrings.ResolveString(522888 ), nameColumnGeometry);
			prepareCommandList();
			oGisDB.sqlQueryClose(0);
			DRAROVEL_Extent extent;

			try
			{
				// The four bounds come from separate queries: templates 11, 13, 12 and 14 read
				// fields 52, 53, 54 and 55 into XMin, XMax, YMin and YMax. Each query is closed in
				// its own finally block.
				oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(11), new object[] {nameColumnGeometry, Table}), 0);
				try
				{
					extent.XMin = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(52), 0));
				}
				finally
				{
					oGisDB.sqlQueryClose(0);
				}

				oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(13), new object[] {nameColumnGeometry, Table}), 0);
				try
				{
					extent.XMax = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(53), 0));
				}
				finally
				{
					oGisDB.sqlQueryClose(0);
				}

				oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(12), new object[] {nameColumnGeometry, Table}), 0);
				try
				{
					extent.YMin = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(54), 0));
				}
				finally
				{
					oGisDB.sqlQueryClose(0);
				}

				oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(14), new object[] {nameColumnGeometry, Table}), 0);
				try
				{
					extent.YMax = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(55), 0));
				}
				finally
				{
					oGisDB.sqlQueryClose(0);
				}

				Extent = extent;
			}
				
			catch ( Exception exp )
			{
				// If any bound query fails, the extent becomes the no-world extent rather than a
				// partial box.
				Borland.Delphi.Units.System.ExceptionObject = exp;
				Extent = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
				Borland.Delphi.Units.System.ExceptionObject = null;
			}

			// A filtered select on the UID column is opened only to read the result's column
			// structure. The filter is a resolved format around the UID column name.
			oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(16), new object[] {prepareColumnsNames(), Table, Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(522898), new object[] {getCmdGEOUID(0)})}), 0);

			// prepare field list for append
			oGisDB.sqlQueryStructure(nameColumnGID, new DRAROVEL_OnLayerAddField(macroAddField));
			// The structure query on slot 0 is closed once macroAddField has registered the
			// fields.
			oGisDB.sqlQueryClose(0);

			fixGEOUID = -1;
			FFileInfo = Strings.ResourceStrings.ResolveString(522910);
		} // setUp

		/// <summary>
		/// <para>
		/// Open a new cursor slot for search.
		/// </para>
		/// </summary>
		/// <returns>
		/// cursor slot
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override int cursorOpen()
		{
			// The base class picks the slot number, and this class only makes sure its own array
			// is large enough for it.
			int result = base.cursorOpen() ;
			// Grows the array to slot+1. New elements start with default values, so IsEof,
			// IsPositioned and the other flags begin as false.
			if ( cursorSql == null || cursorSql.Length <= result ) System.Array.Resize( ref cursorSql, result + 1 );
			cursorSql[result].IsOpen = true;
			// Each open slot gets its own scratch shapes, released again in cursorClose.
			cursorSql[result].PointShape = new DRAROVEL_ShapePoint( null, null, false, -1, null ) ;
			cursorSql[result].MultiPointShape = new DRAROVEL_ShapeMultiPoint( null, null, false, -1, null ) ;
			cursorSql[result].ArcShape = new DRAROVEL_ShapeArc( null, null, false, -1, null ) ;
			cursorSql[result].PolygonShape = new DRAROVEL_ShapePolygon( null, null, false, -1, null ) ;
			cursorSql[result].IsSearchingUid = false;

			// Only slots above 0 are registered with oGisDB.cursorOpen. Slot 0 is not passed to
			// it.
			if (result > 0)
			{
				oGisDB.cursorOpen(result);
			}

			return result;
		} // cursorOpen

		/// <summary>
		/// <para>
		/// Close given cursor slot.
		/// </para>
		/// </summary>
		/// <param name="_cursor">
		/// cursor slot
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override void  cursorClose(
													   [System.Runtime.InteropServices.In]                         
													   int _cursor
												   )
		{
			// Marks the slot closed before trimming, so the loop below can remove this slot when
			// it is the last one.
			cursorSql[_cursor].IsOpen = false ;
			cursorSql[_cursor].PointShape.Free();
			cursorSql[_cursor].MultiPointShape.Free();
			cursorSql[_cursor].ArcShape.Free();
			cursorSql[_cursor].PolygonShape.Free();

			int last;
			Array slots = cursorSql;
			// Trims closed slots from the end of the array and stops at the first open one. For
			// example, slots [open, open, closed] with slot 2 closing become length 2, while
			// closing slot 1 of [open, closed, open] keeps length 3.
			last = ( ( slots != null ) ? slots.Length : 0 ) - 1;
			if ( last >= 0 )
			{
				int i;
				i = last;
				do
				{
					if ( !cursorSql[i].IsOpen )
					{
						System.Array.Resize( ref cursorSql, i );
					}
					else
					{
						break;
					}
					i = i - 1;
				}
				while ( i != -1 );

			}

			// Matches cursorOpen: only slots above 0 are passed to oGisDB.
			if ( _cursor > 0 )
			{
				oGisDB.cursorClose( _cursor );
			}

			base.cursorClose( _cursor ) ;
		} // cursorClose

		/// <summary>
		/// <para>
		/// Parameterized cursor search.
		/// </para>
		/// </summary>
		/// <param name="_cursor">
		/// cursor slot
		/// </param>
		/// <param name="_viewerCS">
		/// if true, extent is in viewer coordinates; if false, extent is in layer coordinates
		/// </param>
		/// <param name="_extent">
		/// extent for search
		/// </param>
		/// <param name="_query">
		/// where part of sql (e.g. "AREA>100")
		/// </param>
		/// <param name="_shape">
		/// shape for spatial search
		/// </param>
		/// <param name="_de9i">
		/// de9i mask (e.g. "TFFFTFFT*")
		/// </param>
		/// <param name="_skipDeleted">
		/// if True, will not fetch deleted shapes
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override void  cursorFirst(
													   [System.Runtime.InteropServices.In]                         
													   int _cursor,
													   [System.Runtime.InteropServices.In]                         
													   bool _viewerCS,
													   [System.Runtime.InteropServices.In]                         
													   DRAROVEL_Extent _extent,
													   [System.Runtime.InteropServices.In]                         
													   string _query,
													   [System.Runtime.InteropServices.In]                         
													   DRAROVEL_Shape _shape,
													   [System.Runtime.InteropServices.In]                         
													   string _de9i,
													   [System.Runtime.InteropServices.In]                         
													   bool _skipDeleted
												   )
		{
			// The current code pages are copied to the layer and to oGisDB before the query, so
			// text conversion for this search uses the current settings.
			iCodePage = CodePage;
			iOutCodePage = OutCodePage;
			iJoinCodePage = JoinCodePage;
			oGisDB.iCodePage = iCodePage;
			oGisDB.iOutCodePage = iOutCodePage;

			try
			{
				// With server-side DE-9IM, the base class gets no shape and an empty mask, so it
				// does no local spatial test; the server applies the mask instead.
				if (isDe9iOnServerSide)
                            base.cursorFirstInternal( _cursor, _viewerCS, _extent, _query, null, "", _skipDeleted ) ;
				else
                            base.cursorFirstInternal( _cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted ) ;
				
				// The in-memory candidate list is prepared before the server query, so cursorNext
				// can fall back to it once the server rows run out.
				prepareCandidates( _cursor ) ;
				// The Format calls below use columnsNames directly, so the cache must be filled
				// first.
				prepareColumnsNames();

				// The query text is expanded with the dialect macros, then a resolved token is
				// replaced by the UID column name. HasSqlTokens records whether another resolved
				// token is still in the filter.
				string flt = LorlaRel.NDK.Units.GisDefs.ExpandSQLMacros( cursorState[_cursor].Query, FSQLDialectList ) ;
				flt = LorlaRel.NDK.Units.GisDefs.ReplaceSQLToken( flt, Strings.ResourceStrings.ResolveString(522984 ), getCmdGEOUID(0));
				cursorSql[_cursor].HasSqlTokens = LorlaRel.NDK.Units.GisDefs.TestSQLTokens( flt, Strings.ResourceStrings.ResolveString(523002 )) ;
				cursorSql[_cursor].Candidate = null;

				string uidColName;
				// The UID column sorts or joins the query when searching by UID, when there is no
				// join primary key, or when the join primary equals a fixed resolved name or
				// either form of getCmdGEOUID. Otherwise the join primary column is used.
				if (cursorSql[_cursor].IsSearchingUid || Borland.Delphi.Units.System.CompareStrings(JoinPrimary,"") == 0 || Borland.Vcl.Units.SysUtils.CompareText(JoinPrimary, Strings.ResourceStrings.ResolveString(523092)) == 0 ||  Borland.Vcl.Units.SysUtils.CompareText(JoinPrimary, getCmdGEOUID(0)) == 0 || Borland.Vcl.Units.SysUtils.CompareText(JoinPrimary, getCmdGEOUID(1)) == 0 )
					uidColName = getCmdGEOUID(0);
				else
					uidColName = JoinPrimary;
				
				string nextCandGeom, nextCandDe9i;
				int j, padCount;
				// A server-side mask is used only when server DE-9IM is on and both a shape and a
				// non-empty mask are given; the shape is sent as hex WKB.
				if (isDe9iOnServerSide && _shape != null && Borland.Delphi.Units.System.CompareStrings(_de9i, "") != 0)
				{
					nextCandGeom = Borland.Vcl.OleVariantHelper.op_Implicit(writeGeometry(_shape, true));
					nextCandDe9i = _de9i;

					// The mask is padded to 9 characters with a resolved filler. For example,
					// "T*F" gets 6 filler characters. A mask of 9 or more characters gives a
					// padCount of 0 or less and is left as it is.
					padCount = 9 - ( ( _de9i == null ) ? 0 : _de9i.Length );
					j = 1;

					while ( j <= padCount )
					{
						nextCandDe9i = nextCandDe9i + (Strings.ResourceStrings.ResolveString(523110) );
						j = j + 1;
					}
				}
				else
				{
					nextCandGeom = "";
					nextCandDe9i = "";
				}

				
				// A whole-world extent needs no box, so four templates are possible: 23 plain, 24
				// with mask, 25 with filter, and 26 with filter and mask. A filter that still
				// holds tokens is treated like no filter.
				if (LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(cursorState[_cursor].RawExtent))
				{
					if ( Borland.Delphi.Units.System.CompareStrings( flt , "" ) == 0 || cursorSql[_cursor].HasSqlTokens )
					{
						memGID = 0;

						if (Borland.Delphi.Units.System.CompareStrings(nextCandGeom,"") != 0 && Borland.Delphi.Units.System.CompareStrings(nextCandDe9i,"") != 0)
						{
							oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(24), new object[] {
																		columnsNames,
																		Table,
																		Borland.Vcl.Units.SysUtils.Format(getCmd(66), new object[] {nextCandGeom}),
																		nextCandDe9i,
																		nameColumnGID
																	 }), _cursor);
						}
						else
						{
							oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(23), new object[] {
																		columnsNames,
																		Table,
																		nameColumnGID
																	 }), _cursor);
						}
					}
					else
					{
						memGID = 0;

						if (Borland.Delphi.Units.System.CompareStrings(nextCandGeom,"") != 0 && Borland.Delphi.Units.System.CompareStrings(nextCandDe9i,"") != 0)
						{
							oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(26), new object[] {
																		columnsNames,
																		Table,
																		flt,
																		Borland.Vcl.Units.SysUtils.Format(getCmd(66), new object[] {nextCandGeom}),
																		nextCandDe9i,
																		uidColName
																	 }), _cursor);
						}
						else
						{
							oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(25), new object[] {
																		columnsNames,
																		Table,
																		flt,
																		uidColName
																	 }), _cursor);
						}
					}
				}
				else
				{
					// A bounded search clips the extent to plus or minus 1e37. Templates 19 to 22
					// get the bounds as dot-decimal text and srId, in the same plain, mask,
					// filter, and filter-with-mask order as above.
					DRAROVEL_Extent secExtent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(cursorState[_cursor].Extent, LorlaRel.NDK.Units.GisDefs.GisExtent(-1e+37, -1e+37, 1e+37, 1e+37));

		if ( Borland.Delphi.Units.System.CompareStrings( flt , "" ) == 0 || cursorSql[_cursor].HasSqlTokens )
		{
					memGID = 0;

					if ( Borland.Delphi.Units.System.CompareStrings( nextCandGeom , "" ) != 0 && Borland.Delphi.Units.System.CompareStrings( nextCandDe9i , "" ) != 0 )
					{
						oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 20 ), new object[] {columnsNames, Table, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.YMax), srId, Borland.Vcl.Units.SysUtils.Format( getCmd( 66 ), new object[] {nextCandGeom}), nextCandDe9i, nameColumnGID} ), _cursor );
					}
					else
					{
						oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 19 ), new object[] {columnsNames, Table, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.YMax), srId, nameColumnGID} ), _cursor );
					}
		}
		else
		{
					memGID = 0;

					if ( Borland.Delphi.Units.System.CompareStrings( nextCandGeom , "" ) != 0 && Borland.Delphi.Units.System.CompareStrings( nextCandDe9i , "" ) != 0 )
					{
						oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 22 ), new object[] {columnsNames, Table, flt, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.YMax), srId, Borland.Vcl.Units.SysUtils.Format( getCmd( 66 ), new object[] {nextCandGeom}), nextCandDe9i, uidColName} ), _cursor );
					}
					else
					{
						oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 21 ), new object[] {columnsNames, Table, flt, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(secExtent.YMax), srId, uidColName} ), _cursor ) ;
					}
		}
				}
				// IsPositioned true stops the first cursorNext from moving past the first row the
				// query returned.
				cursorSql[_cursor].IsEof = false;
				cursorSql[_cursor].IsPositioned = true;
				// Moves to the first result that passes the checks, so cursorShape is valid right
				// after cursorFirst.
				cursorNext( _cursor ) ;
			}
				
			catch ( Exception E )
			{
				// Any failure in building or opening the query ends the cursor instead of reaching
				// the caller.
				Borland.Delphi.Units.System.ExceptionObject = E;
				cursorSql[_cursor].IsEof = true;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		} // cursorFirst

		/// <summary>
		/// <para>
		/// Advance to the next record (cursor), update all internals.
		/// </para>
		/// </summary>
		/// <param name="_cursor">
		/// cursor slot
		/// </param>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override void  cursorNext(
															  [System.Runtime.InteropServices.In]                            
															  [DefaultParameterValue(0)]						int _cursor
														  )
		{
			try
			{
				while ( !cursorEof( _cursor ) )
				{
					// The candidate is cleared each time round, so a row that fails the checks is
					// never returned by mistake.
					cursorSql[_cursor].Candidate = null ;

					if ( !oGisDB.sqlQueryEof( _cursor ) )
					{
						// Moves the server cursor only when it is not already on a fresh row. That
						// holds on every call except the first one after cursorFirst.
						if ( !cursorSql[_cursor].IsPositioned )
						{
							oGisDB.sqlQueryMoveNext( _cursor ) ;
						}
					}
					cursorSql[_cursor].IsPositioned = false;

					// readShape stores the server row's shape in Candidate.
					if ( !oGisDB.sqlQueryEof( _cursor ) )
					{
						readShape( _cursor ) ;

					}
					// When the server rows are used up, shapes come from the in-memory candidate
					// list. When that is empty too, the cursor ends.
					if ( cursorSql[_cursor].Candidate == null )
					{
						cursorSql[_cursor].Candidate = nextCandidate( _cursor );
						if ( cursorSql[_cursor].Candidate == null )
						{
							cursorSql[_cursor].IsEof = true;
							Borland.Delphi.Units.System.ExceptionObject = null;
							return;
						}
					}

					// read from candidate branch
					removeCandidate( _cursor, cursorSql[_cursor].Candidate ) ;
					// if deleted and we should omit, get out
					if ( !cursorState[_cursor].SkipDeleted || !cursorSql[_cursor].Candidate.IsDeleted )
					{
						// if not editable, and there is no query, and
						//	(if there is no shape ( both attribute and spatial  not in a viewer and de9i not present )
						//   or (we are within a virtual view and current shape is not empty)),
						// then we do not need test candidate; we know all is correct
						// on qsl layers querys requires full table scan, which is very slow
						if ( !cursorSql[_cursor].Candidate.IsEditable
							&& !cursorSql[_cursor].HasSqlTokens
							&& ( ( isDe9iOnServerSide || cursorState[_cursor].Shape == null )
								&& ( Viewer == null || !Viewer.InPaint || cursorSql[_cursor].Candidate.SmartSize == 0 )
							 ) )
						{
							// get out of the loop and return current found value
						}
						else
						{
							// Rows that need checking (editable, with tokens left in the filter,
							// with a local shape test, or empty while painting) are kept only if
							// isInScope accepts them. Otherwise the loop reads the next row.
							if ( isInScope( cursorSql[_cursor].Candidate, _cursor ) )
							{
							// get out of the loop and return current found value
							}
							else
							{
								continue;
							}
						}
						// Returns with the accepted shape in Candidate. Deleted shapes on a
						// SkipDeleted cursor do not get here and the loop goes on.
						Borland.Delphi.Units.System.ExceptionObject = null;
						return;
					}
				}
			}
				
			catch ( Exception E )
			{
				// A failure while reading ends the cursor.
				Borland.Delphi.Units.System.ExceptionObject = E;
				cursorSql[_cursor].IsEof = true;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
		} // cursorNext

		/// <summary>
		/// <para>
		/// True if it is an end of valid shape list (cursor). No more shapes
		/// are available.
		/// </para>
		/// </summary>
		/// <param name="_cursor">
		/// cursor slot
		/// </param>
		/// <returns>
		/// True if end of cursor
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override bool cursorEof(
														[System.Runtime.InteropServices.In]                            
														[DefaultParameterValue(0)]						int _cursor
													)
		{
			// Only the flag set by cursorFirst and cursorNext counts. The server query's own end
			// is not checked here.
			return cursorSql[_cursor].IsEof;
		} // cursorEof

		/// <summary>
		/// <para>
		/// Shape pointed by cursor.
		/// </para>
		/// </summary>
		/// <param name="_cursor">
		/// cursor slot
		/// </param>
		/// <returns>
		/// Shape or null if EOF
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal protected override DRAROVEL_Shape cursorShape(
															 [System.Runtime.InteropServices.In]                         
															 [DefaultParameterValue(0)]						int _cursor
														 )
		{
			DRAROVEL_Shape result;
			// While a candidate is held it is returned. Otherwise the base class answers.
			if ( cursorSql[_cursor].Candidate != null )
			{
				result = cursorSql[_cursor].Candidate;
			}
			else
			{
				result = base.cursorShape( _cursor );
			}

			return result;
		} // cursorShape

		#endregion Protected methods

		#region Constructors and destructors

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSqlPgisAbstract() : base()
		{
			// Gives formatSettings its initial state, before macroConnect may fill it from the
			// locale.
			formatSettings.__Initialize__();

			// Adds the persistent and exportable subtype flags to the ones the base constructor
			// set.
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable;
		} // Create

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSqlPgisAbstract()
		{
			// Makes sure the GisLayerSqlPgis unit's class constructor has run before this type is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlPgis).TypeHandle);
		}

		#endregion Constructors and destructors

		#region Public methods

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  Dispose()
		{
			// Guards against disposing twice: the base is disposed once and the flag is set
			// afterwards.
			if ( !Disposed_ )
			{
				base.Dispose();
				Disposed_ = true;
			}
		} // Dispose

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  Build(
										[System.Runtime.InteropServices.In]                         
										string _path,
										[System.Runtime.InteropServices.In]                         
										DRAROVEL_Extent _extent,
										[System.Runtime.InteropServices.In]                         
										DRAROVEL_ShapeType _type,
										[System.Runtime.InteropServices.In]                         
										DRAROVEL_DimensionType _dim
									)
		{
			// Read-only layers get the base build only. No table is created.
			base.Build(_path, _extent, _type, _dim) ;
			if (IsReadOnly)
				return;

			// With a path, the work is done on a second layer object taken from the class info. It
			// gets copies of the SQL parameters, CS and the SQL-execute handler, and is freed in
			// the outer finally.
			if ( Borland.Delphi.Units.System.CompareStrings( _path , "" ) != 0 )
			{
				LorlaRel.NDK.DRAROVEL_LayerSqlPgisAbstract.PgisClassInfo classInfo = (object)this.ClassType() as DRAROVEL_LayerSqlPgisAbstract.PgisClassInfo ;
				DRAROVEL_LayerSqlPgisAbstract tmp = classInfo != null ? classInfo.CreateInstance() as DRAROVEL_LayerSqlPgisAbstract : null ;
				tmp.FSQLParameters.Assign(FSQLParameters);
				tmp.CS = CS;
				tmp.oGisDB.set_OnSQLExecute( oGisDB.get_OnSQLExecute() ) ;

				try
				{
					tmp.Path = _path ;
					// Connecting parses the table name and reads its metadata before the master
					// and table steps.
					tmp.macroConnect();			// set table name and primary index
					try
					{
						try
						{
							// Failures to create the master entries and to drop an old table are
							// both ignored, since either may already exist or be missing. Only
							// macroTableCreate can reach the caller.
							tmp.macroMasterCreate();
						}
						catch (Exception exp)
						{
							Borland.Delphi.Units.System.ExceptionObject = exp;
							Borland.Delphi.Units.System.ExceptionObject = null;
						}

						try
						{
							tmp.macroTableDrop();
						}
						catch (Exception exp)
						{
							Borland.Delphi.Units.System.ExceptionObject = exp;
							Borland.Delphi.Units.System.ExceptionObject = null;
						}
						tmp.macroTableCreate(_extent, _type);
					}
					finally
					{
						// Disconnects the second object even when creating the table fails.
						tmp.macroDisconnect();
					}
				}
				finally
				{
					object tmp_ref = tmp;
					// FreeObject takes the reference by ref, so the local is read back from
					// tmp_ref afterwards.
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_ref);
					tmp = tmp_ref as DRAROVEL_LayerSqlPgisAbstract;
				}
			}
			else
			{
				// Without a path, this layer connects itself and skips the drop step, so an
				// existing table is left in place.
				macroConnect();		// set table name and primary index
				try
				{
					try
					{
						macroMasterCreate();
					}
					catch (Exception exp)
					{
						Borland.Delphi.Units.System.ExceptionObject = exp;
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
					macroTableCreate( _extent, _type );
				}
				finally
				{
					macroDisconnect();
				}
			}
		} // Build

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  ImportLayer(
											   [System.Runtime.InteropServices.In]                         
											   DRAROVEL_LayerVector _layer,
											   [System.Runtime.InteropServices.In]                         
											   DRAROVEL_Extent _extent,
											   [System.Runtime.InteropServices.In]                         
											   DRAROVEL_ShapeType _type,
											   [System.Runtime.InteropServices.In]                         
											   string _scope,
											   [System.Runtime.InteropServices.In]                         
											   bool _truncated
										   )
		{
			// Nothing is imported into a read-only layer or from a null source.
			if ( IsReadOnly || _layer == null )
			{
				return;
			}

			DRAROVEL_Shape shpIn = null  ;
			DRAROVEL_LayerVectorEnumerator shpInLoop = null ;
			DRAROVEL_Shape shp ;
			uint n ;

			n = 0;
			DRAROVEL_ShapeType newType ;
			newType = _type;

			// The source's last UID is kept only as the total shown in the progress reports.
			int oldLastUid = _layer.GetLastUid() ;

			bool busy = false;

			// Starts from the source extent. The first imported shape replaces it and each later
			// shape widens it.
			Extent = _layer.Extent;
			bool isFirst ;
			isFirst = true;

			if (_layer.Viewer != null)
				_layer.Viewer.BusyPrepare(_layer, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] {Name}));

			if (AssignedEventBusy())
				FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, busy));

			// Saved so the finally block can restore the view-features setting that is cleared
			// during the import.
			string currMarkEnabled = FViewFeatures;
			try
			{
				// just a precaution
				// it may fail if layer does not exists
				try
				{
					// Drops any existing target table with its own connect and disconnect. Errors
					// are ignored, since the table may not exist yet.
					macroConnect();
					macroTableDrop();
					macroDisconnect();
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}

				// we must disable FViewFeatures before any query to avoid geometry prefetching
				ViewFeatures = ""; //only for the first sql request

				// Builds the new table with an empty extent. The real extent is written by
				// macroMasterUpdate after the import.
				Build(Path, LorlaRel.NDK.Units.GisDefs.GisExtent(0, 0, 0, 0), _type, _layer.DefaultDimension);

				macroConnect();

				ViewFeatures = ""; //only for the first sql request

				// update fields info
				Fields.Clear();
				// Fields come only from the source layer's structure.
				ImportStructure(_layer);

				int maxLength ;

				try
				{
					// Template 50 limits column-name length, with 16 when it is not a number.
					maxLength = Borland.Vcl.Units.SysUtils.StrToInt( getCmd( 50 ) );
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					maxLength = 16;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				PrepareExportFieldNames(maxLength);

				// Creates the columns on the server from this layer's new field list, so the rows
				// below have somewhere to go.
				macroTableAlter(this);			// layer in memory
				
				// lastUid is reset so the first imported shape fetches the server maximum.
				macroUpdateStart();
				try
				{
					shpInLoop = _layer.Loop( _extent, _scope).GetEnumerator();
					try
					{
						while ( shpInLoop.MoveNext() )
						{
							shpIn = shpInLoop.GetCurrent();
							// PrepareExportShape may return the source shape itself, a new copy,
							// or null. The finally below frees it only when it is a different
							// object.
							shp = shpIn.PrepareExportShape( CS, _extent, _truncated, true ) ;

							if ( shp != null )
							{
								try
								{
									if ( !shp.IsDeleted )
									{
										// An unknown target type imports every shape. Otherwise
										// only shapes of that exact type are written.
										if ( shp.ShapeType == newType || newType == DRAROVEL_ShapeType.gisShapeTypeUnknown )
										
										{
											if (isFirst)
											{
												Extent = shp.Extent ;
												isFirst = false;
											}
											else
												Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shp.Extent);
												
											// Import mode appends a new row with a freshly
											// numbered UID instead of updating one.
											macroShapeUpdate( shp, true );
										}
									}
								}
								finally
								{
									if ( !object.Equals( shpIn, shp ) )
									{
										object tmp_it;
										tmp_it = shp;
										LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_it);
										shp = tmp_it as DRAROVEL_Shape ;
									}
								}
							}

							// Progress is reported when n mod 100 is 1. n counts from 0 and is
							// checked before it is incremented, so reports come on the 2nd, 102nd,
							// 202nd shape and so on. A busy flag set by the viewer stops the loop.
							if (n % 100 == 1)
							{
								if (_layer.Viewer != null)
								{
									_layer.Viewer.BusyShake(_layer, shpIn.Uid, oldLastUid, ref busy);
									if (busy)
										break;
								}

								if (AssignedEventBusy())
									FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(shpIn.Uid, oldLastUid, busy));
							}
							n += 1;
						}
					}
					finally 
					{
						shpInLoop.Free();
					}
				}
				finally
				{
					// Always runs, even after a cancel or an error, recording the extent and type
					// for whatever was written.
					macroMasterUpdate(Extent, newType, "");
					macroUpdateEnd();
					FIsModified = false;
				}
			}
			finally
			{
				try
				{
					// Disconnect errors are ignored so the cleanup below still runs.
					macroDisconnect();
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}

				// Restores the view-features setting saved before the import.
				ViewFeatures = currMarkEnabled;

				if (_layer.Viewer != null)
					_layer.Viewer.BusyRelease(_layer);
				
				if (AssignedEventBusy())
					FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, busy));
			}
		} // ImportLayer

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  MergeLayer(
											  [System.Runtime.InteropServices.In]                         
											  DRAROVEL_LayerVector _layer,
											  [System.Runtime.InteropServices.In]                         
											  DRAROVEL_Extent _extent,
											  [System.Runtime.InteropServices.In]                         
											  DRAROVEL_ShapeType _type,
											  [System.Runtime.InteropServices.In]                         
											  string _scope,
											  [System.Runtime.InteropServices.In]                         
											  bool _truncated,
											  [System.Runtime.InteropServices.In]                         
											  bool _restrict
										  )
		{
			if ( IsReadOnly || _layer == null )
			{
				return;
			}

			DRAROVEL_Shape shpIn  ;
			DRAROVEL_LayerVectorEnumerator shpInLoop ;
			DRAROVEL_Shape shp  ;
			uint n ;
			DRAROVEL_ShapeType newType ;
			int res, lastUid ;
			bool restrictTemp, busy  ;

			busy = false;
			string currMarkEnabled = FViewFeatures;

			// Unlike ImportLayer, the existing table is kept and rows are added to it.
			macroConnect();

			// This local holds the source's last UID for progress reports. It hides the field of
			// the same name inside this method.
			lastUid = _layer.GetLastUid();
			Extent = Extent;
			// A whole-world extent is treated as unset, and the first merged shape replaces it.
			// Otherwise each shape widens the current extent.
			if (LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(Extent))
				restrictTemp = true;
			else
				restrictTemp = false;

			n = 0;
			newType = _type;

			if (_layer.Viewer != null)
				_layer.Viewer.BusyPrepare(_layer, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] {Name}));

			if (AssignedEventBusy())
				FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, busy));

			try
			{
				try
				{
					// Template 50 limits column-name length, with 16 when it is not a number.
					res = Borland.Vcl.Units.SysUtils.StrToInt(getCmd(50));
				}
				catch (Exception exp)
				{
					Borland.Delphi.Units.System.ExceptionObject = exp;
					res = 16;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				// we must disable MarkEnabled before any query to avoid geometry prefetching
				ViewFeatures = ""; //only for the first sql request

				// Both this layer and the source get shortened export names before MergeStructure
				// compares and exports the field lists.
				PrepareExportFieldNames(res);
				_layer.PrepareExportFieldNames(res, (!object.Equals(this, _layer)));
				MergeStructure(_layer, _restrict, true);			// prepare and export structure
				
				macroUpdateStart();
				try
				{
					shpInLoop = _layer.Loop( _extent, _scope).GetEnumerator();
					try
					{
						while ( shpInLoop.MoveNext() )
						{
							shpIn = shpInLoop.GetCurrent();
							shp = shpIn.PrepareExportShape( CS, _extent, _truncated, true ) ;

							if ( shp != null )
							{
								try
								{
									if ( !shp.IsDeleted )
									{
										if ( shp.ShapeType == newType || newType == DRAROVEL_ShapeType.gisShapeTypeUnknown )
										
										{
											if (restrictTemp)
											{
												Extent = shp.Extent ;
												restrictTemp = false;
											}
											else
												Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shp.Extent);
												
											// Each accepted shape is appended with a new UID, as
											// in ImportLayer.
											macroShapeUpdate(shp, true);
										}
									}
								}
								finally
								{
									if ( !object.Equals( shpIn, shp ) )
									{
										object tmp_it_;
										tmp_it_ = shp;
										LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_it_);
										shp = tmp_it_ as DRAROVEL_Shape ;
									}
								}
							}

							// Progress is reported on the same schedule as ImportLayer, with the
							// source's last UID as the total.
							if (n % 100 == 1)
							{
								if (_layer.Viewer != null)
								{
									_layer.Viewer.BusyShake(_layer, shpIn.Uid, lastUid, ref busy);
									if (busy)
										break;
								}

								if (AssignedEventBusy())
									FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(shpIn.Uid, lastUid, busy));
							}
							n += 1;
						}
					}
					finally 
					{
						shpInLoop.Free();
					}
				}
				finally
				{
					// Unlike ImportLayer, the full table name is passed as the last argument.
					macroMasterUpdate(Extent, newType, Table);
					macroUpdateEnd();
					FIsModified = false;
				}
			}
			finally
			{
				ViewFeatures = currMarkEnabled;

				if (_layer.Viewer != null)
					_layer.Viewer.BusyRelease(_layer);
				
				if (AssignedEventBusy())
					FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, busy));
			}	
		} // MergeLayer

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Borland.Vcl.TStrings GetAvailableLayers()
		{
			DRAROVEL_ShapeType sT ;
			int stt ;

			// The list is returned even when connecting or querying fails, and in that case it may
			// be empty or partly filled.
			Borland.Vcl.TStrings result = new Borland.Vcl.TStringList() ;

			try
			{
				macroConnect();
				try
				{
					try
					{
						// Template 9 lists the layers. Each row is read by column index: 0, then 1
						// after a separator, then 2 after another separator only when column 2 is
						// not empty.
						oGisDB.sqlQueryOpen(getCmd(9), 0);
						while (!oGisDB.sqlQueryEof(0))
						{
							string st, nm;

							string cN = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetFieldById(0, 0));
							string sN = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetFieldById(2, 0));
							string n = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetFieldById(1, 0));
							
							nm = string.Concat(cN, Strings.ResourceStrings.ResolveString(523116), n);

							if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(sN))
								nm = string.Concat(nm, Strings.ResourceStrings.ResolveString(523122), sN);

							// Column 3 holds the type name, mapped as in setUp: two names give
							// point, one multipoint, two arc, two polygon, and anything else
							// point.
							st = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetFieldById(3, 0));
							if (Borland.Delphi.Units.System.CompareStrings(st, Strings.ResourceStrings.ResolveString(523128)) == 0)
								sT = DRAROVEL_ShapeType.gisShapeTypePoint;
							else if (Borland.Delphi.Units.System.CompareStrings(st, Strings.ResourceStrings.ResolveString(523148)) == 0)
								sT = DRAROVEL_ShapeType.gisShapeTypePoint;
							else if (Borland.Delphi.Units.System.CompareStrings(st, Strings.ResourceStrings.ResolveString(523162)) == 0)
								sT = DRAROVEL_ShapeType.gisShapeTypeMultiPoint;
							else if (Borland.Delphi.Units.System.CompareStrings(st, Strings.ResourceStrings.ResolveString(523186)) == 0 || Borland.Delphi.Units.System.CompareStrings(st, Strings.ResourceStrings.ResolveString(523210)) == 0)
								sT = DRAROVEL_ShapeType.gisShapeTypeArc;
							else if (Borland.Delphi.Units.System.CompareStrings(st, Strings.ResourceStrings.ResolveString(523244)) == 0 || Borland.Delphi.Units.System.CompareStrings(st, Strings.ResourceStrings.ResolveString(523262)) == 0)
								sT = DRAROVEL_ShapeType.gisShapeTypePolygon;
							else
								sT = DRAROVEL_ShapeType.gisShapeTypePoint;

							// The object stored with each name is a code from 1 to 5 for point,
							// multipoint, arc, polygon and complex, and 0 otherwise.
							switch ( sT )
							{
								case DRAROVEL_ShapeType.gisShapeTypePoint:
									stt = 1;
									break;

								case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
									stt = 2;
									break;

								case DRAROVEL_ShapeType.gisShapeTypeArc:
									stt = 3;
									break;

								case DRAROVEL_ShapeType.gisShapeTypePolygon:
									stt = 4;
									break;

								case DRAROVEL_ShapeType.gisShapeTypeComplex:
									stt = 5;
									break;

								default:
									stt = 0;
									break;
							}
							result.AddObject(nm, (stt));
							oGisDB.sqlQueryMoveNext(0);
						}
					}
						
					catch ( Exception E )
					{
						// An error part-way through the rows keeps the names gathered so far.
						Borland.Delphi.Units.System.ExceptionObject = E;
						Borland.Delphi.Units.System.ExceptionObject = null;
					}
				}
				finally
				{
					// Closes the query and disconnects even after a failure.
					oGisDB.sqlQueryClose(0);
					macroDisconnect();
				}
			}
				
			catch ( Exception exp )
			{
				// A failure to connect is ignored, and the list built so far is returned.
				Exception E;
				Borland.Delphi.Units.System.ExceptionObject = exp;
				E = exp;
				Borland.Delphi.Units.System.ExceptionObject = null;
				// do nothing
			}

			return result;
		} // GetAvailableLayers

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override DRAROVEL_Shape GetShape(
													 [System.Runtime.InteropServices.In]                         
													 int _uid,
													 [System.Runtime.InteropServices.In]                         
													 int _cursor
												 )
		{
			// The base lookup comes first, and this class searches the server only when it returns
			// null.
			DRAROVEL_Shape result = base.GetShape(_uid, _cursor);
			if (result == null)
			{
				// The shape the cursor is on already is returned without moving the cursor.
				if ( cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid )
				{
					result = cursorShape(_cursor);
				}
				else
				{
					bool found = false;
					// Scans forward on the same cursor, which moves that cursor for every other
					// user of the slot.
					while ( !cursorEof( _cursor ) )
					{
						cursorNext( _cursor );
						
						if ( cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid )
						{
							result = cursorShape(_cursor);
							found = true;
							break;
						}
					}

					if ( !found )
					{
						// If the forward scan finds nothing, the cursor is re-queried with
						// template 49 over a UID window. For UID 1200 the arguments are 1200 and
						// 1700. IsSearchingUid makes cursorFirst use the UID column and is cleared
						// in finally.
						cursorSql[_cursor].IsSearchingUid = true;
						try
						{
							cursorFirst( _cursor, false, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), Borland.Vcl.Units.SysUtils.Format( getCmd( 49 ), new object[] {getCmdGEOUID(0), _uid, getCmdGEOUID(0), ((_uid + 500))} ), null, "", true ) ;
						}
						finally
						{
							cursorSql[_cursor].IsSearchingUid = false;
						}

						if ( cursorShape( _cursor ) != null && cursorShape( _cursor ).Uid == _uid )
						{
							result = cursorShape( _cursor );
						}
					}
				}
			}

			return result;
		} // GetShape

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int GetLastUid()
		{
			int result ;
			// Takes the larger of the server maximum and the base class's local value. For
			// example, server 40 and local 42 give 42.
			int serverUid = macroUidLast() ;
			result = base.GetLastUid();
			if ( serverUid > result )
			{
				result = serverUid;
			}

			return result;
		} // GetLastUid

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int GetNewUid()
		{
			// A new UID is backed by a posted placeholder row, so the number is taken on the
			// server right away.
			return macroUidReserve();
		} // GetNewUid

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  SaveData()
		{
			// Read-only layers save nothing.
			if (IsReadOnly)
				return;

			// The current code pages are copied before the base save and the server writes.
			iCodePage = CodePage;
			iOutCodePage = OutCodePage;
			iJoinCodePage = JoinCodePage;

			base.SaveData() ;

			DRAROVEL_Shape shp ;
			int i, stop;
			bool isfirst ;
			uint n;
			// The total item count is used only for progress reports.
			int cnt = Items.Count ;
			bool busy = false;

			if (Viewer != null)
				Viewer.BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] {Name}));

			try
			{
				macroConnect();
				// Brings the server columns in line with the current field list before any row is
				// written.
				macroTableAlter(this);

				isfirst = true;
				bool ok_ = false ;
				n = 0;
				macroUpdateStart();

				try
				{
					int first = 0;
					stop = Items.Count - 1;
					i = first;
					if ( stop >= i )
					{
						stop = stop + 1;
						do
						{
							shp = Items[i] as DRAROVEL_Shape ;
							// Only modified items are written. Deleted ones are removed by UID,
							// and the others update their existing row.
							if ( shp.IsModified )
							{
								if ( shp.IsDeleted )
								{
									macroShapeDelete(shp.Uid);
								}
								else
								{
									// For the first written shape, a no-world or whole-world
									// extent is replaced by that shape's extent. Each written
									// shape then widens the extent.
									if (isfirst)
											{
												if (LorlaRel.NDK.Units.GisDefs.GisIsNoWorld(Extent) || LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(Extent))
												Extent = shp.Extent ;
												isfirst = false;
											}
									Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shp.Extent);
									macroShapeUpdate(shp, false);
									n += 1;
									// Progress runs on the same every-100 schedule, showing the
									// position as i+1 of the item count. A busy flag stops the
									// loop.
									if ( n % 100 == 1
										&& Viewer != null )
									{
										Viewer.BusyShake(this, i + 1, cnt, ref busy);
										if (busy)
											break;
									}
								}
							}
							i = i + 1;
						}
						while ( i != stop );

					}
					ok_ = true ;
				}
				finally
				{
					// The master extent is updated and the item list cleared only when the loop
					// ended without an exception. The master update also needs at least one shape
					// to have been written.
					if ( ok_ )
					{
						if (!isfirst)
						{
							macroMasterUpdate(Extent, DefaultShapeType, Table);
						}
						Items.Clear();
					}
					macroUpdateEnd();
					FIsModified = false;
					// Slot 0's candidate is cleared so it does not keep a shape from the list just
					// cleared.
					cursorSql[0].Candidate = null ;
				}
			}
			finally
			{
				if (Viewer != null)
					Viewer.BusyRelease(this);
			}
		} // SaveData

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void  Dormant()
		{
			// After the base dormant step, the query on slot 0 and both table slots are closed.
			base.Dormant() ;
			oGisDB.sqlQueryClose( 0 );
			oGisDB.sqlTableClose( 0 );
			oGisDB.sqlTableClose( 1 );
		} // Dormant

		/// <summary>
		/// <para>
		/// Name of master (full) table.
		/// </para>
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string TableMaster
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// Template 51, available once the command list has been built.
				return getTableMaster();
			} // get
		} // TableMaster

		/// <summary>
		/// <para>
		/// Current table name.
		/// </para>
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public string TableConfig
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				// This is the text parseConfigLayerName splits into name and schema.
				return currTable;
			} // get
		} // TableConfig
		#endregion Public methods
	} // DRAROVEL_LayerSqlPgisAbstract
}
