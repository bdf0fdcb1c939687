/*
 * Opens a raster layer stored in an SDE database and exposes it as one layer made of several
 * raster sub-layers. setUp first calls macroConnect, which merges connection parameters, chooses
 * the SQL dialect, connects through SdeDatabase, builds the numbered command list and reads the
 * raster column's metadata. setUp then calls prepareRasters to collect raster ids, and creates one
 * RasterSubLayer per id, merging their extents. Drawing, grid, bitmap and point queries are then
 * passed on to the sub-layers that overlap the viewer's visible extent. FSQLParameters,
 * FSQLDialectList and FSQLCommands are shared state, filled in that order during connection.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System;
using System.IO;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Resources;
using System.Runtime.CompilerServices;
using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;
using App.SdeRaster;

namespace LorlaRel.NDK
{
	/*<summary>
	  SDE Raster Layer class.
	</summary>

	<remarks>
	  Allows reading of SDE data and access to it.
	</remarks>*/
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSDERaster")]
	public class DRAROVEL_LayerSDERaster : DRAROVEL_LayerPixelSqlAbstract
	{
		/// <summary>
		/// Builds the sub-layers. macroConnect must run before prepareRasters, because the raster
		/// table query uses FSQLCommands and rasterColumnId, which macroConnect fills.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void setUp()
		{
			int i;
			RasterSubLayer lay;
			try 
			{
				macroConnect();
				prepareRasters();
				if ( (SubLayers) == (null) )
				{
					SubLayers = new Borland.Vcl.TObjectList();
				}

				// The extent starts as an inverted box, with min above max, so it covers no area
				// until sub-layer extents are merged into it.
				FExtent.XMin = 1.7e+308;
				FExtent.YMin = 1.7e+308;
				FExtent.XMax = -1.7e+308;
				FExtent.YMax = -1.7e+308;
				for (i = 0; i <= RasterNames.Count - 1; i++)
				{
					// Each raster id becomes a sub-layer that copies this layer's path, database,
					// SQL parameters and Params. StrToInt throws on an id that is not an integer,
					// which sends control to the catch below.
					lay = new RasterSubLayer();
					try 
					{
						lay.Path = Path;
						lay.Name = Name + "." + RasterNames.getStrings( i);
						lay.Caption = RasterNames.getStrings( i);
						lay.rasterNumber = Borland.Vcl.Units.SysUtils.StrToInt( RasterNames.getStrings( i));
						lay.SdeDatabase = SdeDatabase;
						lay.FSQLParameters.Assign( FSQLParameters);
						lay.Params.Assign(Params);
						lay.setUp();
						SubLayers.Add( lay);
						Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent( lay.Extent, Extent);
						// The coordinate system is overwritten on each pass, so the last
						// sub-layer's CS is the one kept.
						CS = lay.CS;
					}
					catch (Exception __Exception)
					{
						Borland.Delphi.Units.System.ExceptionObject = __Exception;
						{
							// The failed sub-layer has not been added to SubLayers yet, so it is
							// freed here before the exception is rethrown. Sub-layers added on
							// earlier passes stay in the list.
							object layObj = lay;
							LorlaRel.NDK.Units.GisDefs.FreeObject(ref layObj);
							lay = layObj as RasterSubLayer;
							throw;
						}
					}
				}

				base.setUp();
				FFileInfo = "Subtype: Raster; MRF";
			}
			catch (Exception __Exception)
			{
				// Any failure in connecting or building sub-layers is replaced by an
				// EGIS_Exception carrying GIS_RS_ERR_LAYERSQLERROR. When Path is set, it passes
				// through GetSafeSQLPath before it goes into the message.
				Borland.Delphi.Units.System.ExceptionObject = __Exception;
				Exception E = __Exception;
				if ( Borland.Delphi.Units.System.CompareStrings( Path, "") == 0 )
				{
					throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, Borland.Vcl.Units.SysUtils.Format( "Open error: %s", new object[] { "", E.Message}), 0);
				}
				else
				{
					throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, Borland.Vcl.Units.SysUtils.Format( "Open error: %s (%s)", new object[] { LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path), E.Message}), 0);
				}
			}
		}

		/// <summary>
		/// Calls the inherited setUp directly and skips the sub-layer building in the override
		/// above.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void setUpInternal2()
		{
			base.setUp();
		}

		/// <summary>
		/// Prepares and opens the database connection and reads the raster column's metadata. It
		/// needs SdeDatabase to be assigned first, because the constructor leaves it null.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void macroConnect()
		{
			int i;
			Borland.Vcl.TStringList lstParams;
			string name;
			string dialect;
			string parameter_tmp;
			if ( Borland.Delphi.Units.System.CompareStrings( Path, "") != 0 )
			{
				lstParams = new Borland.Vcl.TStringList();
				try 
				{
					// Merges parameters read from Path into FSQLParameters. An entry is written
					// only when FSQLParameters.getValues for it is empty.
					LorlaRel.NDK.Units.GisDefs.ReadSQLParamsFromPath(Path, lstParams);
					for (i = 0; i <= lstParams.Count - 1; i++)
					{
						name = lstParams.getStrings( i);
						if ( Borland.Delphi.Units.System.CompareStrings( FSQLParameters.getValues( name), "") == 0 )
						{
							FSQLParameters.setValues( name, lstParams.getValues( name));
						}
					}
				}
				finally
				{
					lstParams.Free();
				}
			}

			// Both the parameters and any caller-supplied commands go through TemplateProducer
			// with passwordCallBack, so their tokens are resolved before they are used to connect.
			FSQLParameters.Text = LorlaRel.NDK.Units.GisDefs.TemplateProducer(FSQLParameters.Text, null, new TTemplateProducerCallBack(passwordCallBack), false);
			for (i = 0; i <= FSQLCommands.Count - 1; i++)
			{
				FSQLCommands.setStrings( i, LorlaRel.NDK.Units.GisDefs.TemplateProducer(FSQLCommands.getStrings( i), null, new TTemplateProducerCallBack(passwordCallBack), false));
			}

			// A missing DIALECT becomes an empty string and a present one is upper-cased. The
			// dialect list is loaded before prepareCommandList runs, because the commands are
			// templated against it.
			parameter_tmp = FSQLParameters.getValues( "DIALECT");
			if ( Borland.Delphi.Units.System.CompareStrings( parameter_tmp, null) != 0 )
			{
				dialect = parameter_tmp.ToUpper();
			}
			else
			{
				dialect = "";
			}

			FSQLDialectList.Text = LorlaRel.NDK.Units.GisDefs.GetSQLDialect(dialect);
			RasterSpec = FSQLParameters.getValues( "DBNAME");
			SdeDatabase.sqlInitialize( FSQLParameters, FSQLDialectList);
			// Only a database that reports IsMSSQL after sqlInitialize is accepted. Any other
			// dialect raises GIS_RS_ERR_UNSUPPORTEDDIALECT with the dialect list's DIALECT value.
			if ( !SdeDatabase.IsMSSQL )
			{
				throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNSUPPORTEDDIALECT, FSQLDialectList.getValues( "DIALECT"), 0);
			}

			// The working directory is switched to the folder of Path, when that folder exists,
			// for the length of the connection. The finally block switches it back, but only if
			// the previous directory was captured.
			string alpha_currdir = "";
			if ( Borland.Delphi.Units.System.CompareStrings( Path, "") != 0 )
			{
				parameter_tmp = LorlaRel.NDK.Units.GisDefs.GetFilePath(LorlaRel.NDK.Units.GisDefs.GetPathAbsolute("", Path));
			}
			else
			{
				parameter_tmp = "";
			}

			if ( Borland.Delphi.Units.System.CompareStrings( parameter_tmp, "") != 0 && System.IO.Directory.Exists(parameter_tmp) )
			{
				Borland.Delphi.Units.System.GetCurrentDirString( 0, ref alpha_currdir);
				Borland.Delphi.Units.System.ChDir(parameter_tmp);
			}

			try 
			{
				SdeDatabase.sqlConnect( FSQLParameters);
				parameter_tmp = FSQLParameters.getValues( "USERNAME");
				if ( Borland.Delphi.Units.System.CompareStrings( parameter_tmp, null) != 0 )
				{
					name = parameter_tmp.ToUpper();
				}
				else
				{
					name = "";
				}

				// With no USERNAME, the code probes for a table owned by SDE. When none is found,
				// UPPER, QUOTE and TEXTOP are set to empty values in the dialect list. When
				// USERNAME is given, dialect options are applied for the USER key instead.
				if ( Borland.Delphi.Units.System.CompareStrings( name, "") == 0 )
				{
					if ( SdeDatabase.IsMSSQL )
					{
						SdeDatabase.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format("select top 1 * from ALL_ALL_TABLES where OWNER='%s'", new object[] { "SDE"}), 0);
						if ( SdeDatabase.sqlQueryEof( 0) )
						{
							UpdateDialectEntry( "UPPER", "");
							UpdateDialectEntry( "QUOTE", "");
							UpdateDialectEntry( "TEXTOP", "");
						}

						SdeDatabase.sqlQueryClose( 0);
					}
				}
				else
				{
					ApplyDialectOptions( "USER", name);
				}

				// The built-in commands are loaded only when the caller supplied none, so a custom
				// FSQLCommands list is kept as is.
				if ( FSQLCommands.Count == 0 )
				{
					prepareCommandList();
				}

				ParseRasterSpec();
				try 
				{
					// Command 2 takes the filter, owner and dataset, in that order. With an empty
					// filter, its first placeholder receives an empty string. Otherwise it
					// receives command 10 formatted with the filter.
					if ( Borland.Delphi.Units.System.CompareStrings( RasterFilter, "") == 0 )
					{
						SdeDatabase.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd( 2), new object[] { RasterFilter, quoteLiteral( RasterOwner), quoteLiteral( RasterDataset)}), 0);
					}
					else
					{
						SdeDatabase.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd( 2), new object[] { Borland.Vcl.Units.SysUtils.Format(getCmd( 10), new object[] { RasterFilter}), quoteLiteral( RasterOwner), quoteLiteral( RasterDataset)}), 0);
					}

					// When no row matches, the raster column fields keep whatever values they held
					// before.
					if ( !SdeDatabase.sqlQueryEof( 0) )
					{
						rasterColumn = Borland.Vcl.VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField("COLUMN_NAME", 0));
						rasterTableName = Borland.Vcl.VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField("TABLE_NAME", 0));
						rasterColumnId = Borland.Vcl.VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField("COLUMN_ID", 0));
						rasterColumnMask = Borland.Vcl.VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField("COLUMN_TYPE", 0));
						object srid_tmp = SdeDatabase.sqlQueryGetField("SRID", 0);
						// SRID comes from a left outer join and can be null, in which case
						// rasterSrid is set to -1.
						if ( !Borland.Vcl.Units.Variants.VarIsNull(srid_tmp) )
						{
							rasterSrid = (System.Int32)Borland.Vcl.OleVariantHelper.op_Implicit(srid_tmp);
						}
						else
						{
							rasterSrid = -1;
						}
					}

					SdeDatabase.sqlQueryClose( 0);
				}
				catch (Exception __Exception)
				{
					// Query failures are rewrapped with the raster spec, or with the safe form of
					// Path when Path is set.
					Borland.Delphi.Units.System.ExceptionObject = __Exception;
					Exception E = __Exception;
					if ( Borland.Delphi.Units.System.CompareStrings( Path, "") == 0 )
					{
						throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, Borland.Vcl.Units.SysUtils.Format( "Query: %s (%s)", new object[] { RasterSpec, E.Message}), 0);
					}
					else
					{
						throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, Borland.Vcl.Units.SysUtils.Format( "Query: %s (%s)", new object[] { LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path), E.Message}), 0);
					}
				}
			}
			finally
			{
				if ( Borland.Delphi.Units.System.CompareStrings( alpha_currdir, "") != 0 )
				{
					Borland.Delphi.Units.System.ChDir(alpha_currdir);
				}
			}
		}

		/// <summary>
		/// Doubles single quotes so the value can sit inside a '...' SQL literal. For example,
		/// O'Neil becomes O''Neil. A null value is returned unchanged.
		/// </summary>
		private static string quoteLiteral(string _value)
		{
			if ( _value == null )
			{
				return _value;
			}

			return _value.Replace("'", "''");
		}

		/// <summary>
		/// Appends every RASTER_ID from the RasterTable query to RasterNames. RasterTable's text,
		/// built from command 12, is placed in double quotes after "from".
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void prepareRasters()
		{
			SdeDatabase.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format("select * from \"%s\"", new object[] { RasterTable}), 0);
			while ( !SdeDatabase.sqlQueryEof( 0) )
			{
				RasterNames.Add(Borland.Vcl.VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField("RASTER_ID", 0)));
				SdeDatabase.sqlQueryMoveNext( 0);
			}

			SdeDatabase.sqlQueryClose( 0);
		}

		/// <summary>
		/// Fills FSQLCommands with 16 slots, indices 0 to 15, so that getCmd can index a command by
		/// its number. Slot 0 stays empty. Each command is then run through TemplateProducer with
		/// FSQLDialectList, so the dialect list must already be filled.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void prepareCommandList()
		{
			int i;
			FSQLCommands.Clear();
			for (i = 1; i <= 16; i++)
			{
				FSQLCommands.Add("");
			}

			FSQLCommands.setStrings( 1, "select * from RA_ALL_COMPRESSIONS_VW");
			FSQLCommands.setStrings( 2, "select\n" + "  C.COLUMN_NAME,\n" + "  C.TABLE_NAME,\n" + "  C.COLUMN_ID,\n" + "  C.COLUMN_TYPE,\n" + "  R.SRID\n" + "from %s RA_ALL_COLUMNS_VW C\n" + "left outer join sde.SDE.RASTERCOLUMNS R\n" + "on C.TABLE_NAME=R.TABLE_NAME\n" + "and C.COLUMN_NAME=R.RASTER_COLUMN\n" + "where C.OWNER_NAME='%s'\n" + "and C.DATABASE_NAME='%s'\n" + "and C.COLUMN_TYPE=1");
			FSQLCommands.setStrings( 3, "select RA_TABLES.TABLE_NAME, RA_COLUMNS.COLUMN_NAME, RA_TABLES.DATABASE_NAME from RA_ALL_TABLES_VW RA_TABLES\n" + "inner join RA_ALL_COLUMNS_VW RA_COLUMNS\n" + "on RA_TABLES.TABLE_NAME=RA_COLUMNS.TABLE_NAME\n" + "and RA_TABLES.DATABASE_NAME=RA_COLUMNS.DATABASE_NAME\n" + "and RA_COLUMNS.COLUMN_TYPE=1\n" + "and RA_COLUMNS.OWNER_NAME='SDE'");
			FSQLCommands.setStrings( 4, "{INSERT}\n" + "SELECT TOP 1 * FROM %s WHERE {RASTERCOLUMN}='{RASTERCOLUMN_VAL}'");
			FSQLCommands.setStrings( 5, "{INSERT}\n" + "SELECT assembled_x, assembled_width_imagery, assembled_width_resolution, assembled_height_imagery, assembled_height_resolution\n" + "FROM %s\n" + "WHERE ID = %d");
			FSQLCommands.setStrings( 6, "{INSERT}\n" + "SELECT {RASTERCOLUMN} FROM %s WHERE {RASTERCOLUMN_ID}='{RASTERCOLUMN_ID_VAL}'\n" + "UNION\n" + "(SELECT resolution FROM %s WHERE xorigin=%d AND level=%d)");
			FSQLCommands.setStrings( 7, "SELECT srtext, falseorigx, falseorigy, xyunits, description FROM SDE.SDE.SPATIAL_REFERENCES WHERE srid=%d");
			FSQLCommands.setStrings( 8, "SELECT ID, new_table_name FROM SDE.SDE.ST_RT_RASTER_TILED_TABLES_VW");
			FSQLCommands.setStrings( 9, "SELECT xorigin, maxlevel FROM %s");
			FSQLCommands.setStrings( 10, "select\n" + "  ST_RASTER.{RASTERCOLUMN},\n" + "  globalorigin_x*xscale+xorigin xorigin,\n" + "  globalorigin_y*yscale+yorigin yorigin,\n" + "  spatial_reference_id srid\n" + "from\n" + "  (\n" + "  select xscale,yscale,xorigin,yorigin,globalorigin_x,globalorigin_y,{RASTERCOLUMN},spatial_reference_id\n" + "  FROM SDE.SDE.SERVICE_PROPERTIES_VW,\n" + "  SDE.SDE.ST_RT_RASTER_TILED_TABLES_VW,\n" + "  %s ST_RASTER\n" + "  WHERE SDE.SDE.ST_RT_RASTER_TILED_TABLES_VW.id=%d\n" + "  AND SDE.SDE.ST_RT_RASTER_TILED_TABLES_VW.new_table_name='%s'\n" + "  AND ({RASTERCOLUMN_ID}=%d)\n" + "  ) X");
			FSQLCommands.setStrings( 11, "{INSERT}\n" + "SELECT {RASTERCOLUMN} FROM %s WHERE {RASTERCOLUMN_ID}='{RASTERCOLUMN_ID_VAL}'");
			FSQLCommands.setStrings( 12, "SELECT ST_RASTER.raster FROM %s ST_RASTER WHERE ST_RASTER.rasterid=%d");
			FSQLCommands.setStrings( 13, "SELECT * FROM SDE.SDE.RA_ALL_COLUMNS_VW C\n" + "WHERE C.COLUMN_TYPE=1\n" + "AND C.DATABASE_NAME='%s' \n" + "AND C.TABLE_NAME=RA_ALL_TABLES_VW.TABLE_NAME\n" + "AND C.OWNER_NAME='%s'");
			FSQLCommands.setStrings( 14, "SELECT (SELECT count(*) FROM SDE.SDE.RA_ALL_COLUMNS_VW C\n" + "WHERE \n" + "C.COLUMN_TYPE=1\n" + "AND C.DATABASE_NAME='%s' \n" + "AND C.TABLE_NAME=RA_ALL_TABLES_VW.TABLE_NAME\n" + "AND C.OWNER_NAME='%s')>0 FROM SDE.SDE.RA_ALL_TABLES_VW");
			FSQLCommands.setStrings( 15, "SELECT X.optimized_raster.x FROM {OPTIMIZED_RASTER_TABLE_NAME%(@ID)X} X, {DATASET_TABLE_NAME%(@ID)X} D \n" + "WHERE D.dataset_id = X.dataset_id");

			for (i = 0; i <= FSQLCommands.Count - 1; i++)
			{
				FSQLCommands.setStrings( i, LorlaRel.NDK.Units.GisDefs.TemplateProducer(FSQLCommands.getStrings( i), FSQLDialectList, null, false));
			}
		}

		/// <summary>
		/// Resolves a template token through the shared password list, keyed by this layer's Name
		/// and the token. On a miss, it asks FOnPassword, or falls back to the token text itself,
		/// and caches the result so the same layer and token are not asked for again.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string passwordCallBack(string _token)
		{
			string value;
			value = LorlaRel.NDK.Units.GisDefs.GisPasswordList().Get(Name, _token);
			if ( Borland.Delphi.Units.System.CompareStrings( value, "") == 0 )
			{
				if ( FOnPassword != null )
				{
					value = FOnPassword(this, new DRAROVEL_TemplateProducerEventArgs(_token));
				}
				else
				{
					value = _token;
				}

				LorlaRel.NDK.Units.GisDefs.GisPasswordList().Add(Name, _token, value);
			}

			return value;
		}

		/// <summary>
		/// Backs the SQLParameter indexer: it reads the named value from FSQLParameters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getSQLParameter(string _name)
		{
			string result;
			result = FSQLParameters.getValues( _name);
			return result;
		}

		/// <summary>
		/// Backs the SQLParameter indexer: it writes the named value into FSQLParameters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void setSQLParameter(string _name, string _value)
		{
			FSQLParameters.setValues( _name, _value);
		}

		/// <summary>
		/// Runs command 7 for the given SRID and returns SRTEXT from the first row. It returns an
		/// empty string when no row exists.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getProjectionWKT(int _id)
		{
			string retwkt;
			retwkt = "";
			SdeDatabase.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd( 7), new object[] { _id}), 0);
			if ( !SdeDatabase.sqlQueryEof( 0) )
			{
				retwkt = Borland.Vcl.VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField("SRTEXT", 0));
			}

			return retwkt;
		}

		/// <summary>
		/// Returns the command stored at that index of FSQLCommands. The numbers match the slots
		/// set in prepareCommandList.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getCmd(int _id)
		{
			string result;
			result = FSQLCommands.getStrings( _id);
			return result;
		}

		/// <summary>
		/// Formats command 12 with RasterOwner and rasterColumnId. The result is the text that the
		/// RasterTable property returns.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal string getRasterTable()
		{
			string result;
			result = Borland.Vcl.Units.SysUtils.Format(getCmd( 12), new object[] { RasterOwner, rasterColumnId});
			return result;
		}

		/// <summary>
		/// Calls the inherited bitmap rendering and bypasses the per-sub-layer override.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool getBitmapInternal2(DRAROVEL_Extent _extent, Borland.Vcl.TBitmap _bitmap)
		{
			bool result;
			result = base.GetBitmapInternal( _extent, _bitmap);
			return result;
		}

		/// <summary>
		/// Calls the inherited grid read and bypasses the per-sub-layer override.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal bool getGrid2(DRAROVEL_Extent _extent, float[][] _grid)
		{
			bool result;
			result = base.GetGrid( _extent, _grid);
			return result;
		}

		/// <summary>
		/// Sets, adds or removes one name=value line in FSQLDialectList. For example, ("UPPER", "")
		/// replaces an existing UPPER line with "UPPER=" or appends it if missing. When the name
		/// equals the value, as in ("X", "X"), the entry is deleted or not added.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void UpdateDialectEntry(string _name, string _value)
		{
			int i;
			i = FSQLDialectList.IndexOfName( _name);
			if ( i != -1 )
			{
				if ( Borland.Delphi.Units.System.CompareStrings( _name, _value) != 0 )
				{
					FSQLDialectList.setStrings( i, _name + "=" + _value);
				}
				else
				{
					FSQLDialectList.Delete(i);
				}
			}
			else if ( Borland.Delphi.Units.System.CompareStrings( _name, _value) != 0 )
			{
				FSQLDialectList.Add(_name + "=" + _value);
			}
		}

		/// <summary>
		/// Tokenizes the options and walks the tokens from last to first. This keeps indices valid
		/// while entries are deleted. Tokens listed in _keys are written into the dialect list
		/// through UpdateDialectEntry, and the others are removed from the token list. With empty
		/// _keys, users stays null and nothing is applied.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ApplyDialectOptions(string _keys, string _options)
		{
			Borland.Vcl.TStrings users;
			DRAROVEL_Tokenizer tok;
			int i;
			users = null;
			if ( Borland.Delphi.Units.System.CompareStrings( _keys, "") != 0 )
			{
				users = new Borland.Vcl.TStringList();
				users.Text = _keys;
			}

			tok = new DRAROVEL_Tokenizer();
			try 
			{
				tok.Result.Text = _options;
				tok.ExecuteEx(_options, ';', ' ');
				if ( Borland.Delphi.Units.System.CompareStrings( _keys, "") != 0 )
				{
					for (i = tok.Result.Count - 1; i >= 0; i--)
					{
						if ( users.IndexOf(tok.Result.getStrings( i)) == -1 )
						{
							tok.Result.Delete(tok.Result.IndexOfName(tok.Result.getStrings( i)));
						}
						else
						{
							UpdateDialectEntry( tok.Result.getStrings( i), tok.Result.getValues( tok.Result.getStrings( i)));
						}
					}
				}
			}
			finally
			{
				{
					object tokObj = tok;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref tokObj);
					tok = tokObj as DRAROVEL_Tokenizer;
				}

				{
					object usersObj = users;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref usersObj);
					users = usersObj as Borland.Vcl.TStrings;
				}
			}
		}

		/// <summary>
		/// Splits RasterSpec, which comes from DBNAME, into dataset, owner and filter. One token
		/// sets only the dataset. Two set dataset and owner. Three set all three. More than three
		/// leave the fields unchanged. An empty or missing first token raises GIS_RS_ERR_BADPARAM.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void ParseRasterSpec()
		{
			DRAROVEL_Tokenizer lst;
			lst = new DRAROVEL_Tokenizer();
			try 
			{
				lst.ExecuteEx(RasterSpec, ';', ' ');
				if ( (lst.Result.Count == 0) || ( Borland.Delphi.Units.System.CompareStrings( lst.Result.getStrings( 0), "") == 0) )
				{
					throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPARAM, "DB Table", 0);
				}

				switch (lst.Result.Count)
				{
					case 1:
						RasterDataset = lst.Result.getStrings( 0);
						RasterOwner = "";
						RasterFilter = "";
						break;
					case 2:
						RasterDataset = lst.Result.getStrings( 0);
						RasterOwner = lst.Result.getStrings( 1);
						RasterFilter = "";
						break;
					case 3:
						RasterDataset = lst.Result.getStrings( 0);
						RasterOwner = lst.Result.getStrings( 1);
						RasterFilter = lst.Result.getStrings( 2);
						break;
				}
			}
			finally
			{
				lst.Free();
			}
		}

		/// <summary>
		/// Marks the layer as persistent and creates the four string lists it owns. SdeDatabase is
		/// not created here and must be assigned before setUp or GetAvailableLayers call into it.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSDERaster() : 
				base( )
		{
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
			FSQLParameters = new Borland.Vcl.TStringList();
			FSQLDialectList = new Borland.Vcl.TStringList();
			RasterNames = new Borland.Vcl.TStringList();
			FSQLCommands = new Borland.Vcl.TStringList();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			// The Disposed_ guard makes a second Dispose call do nothing. The owned lists are
			// freed before the inherited cleanup runs.
			if ( !Disposed_ )
			{
				{
					object parametersObj = FSQLParameters;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref parametersObj);
					FSQLParameters = parametersObj as Borland.Vcl.TStringList;
				}

				{
					object dialectObj = FSQLDialectList;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref dialectObj);
					FSQLDialectList = dialectObj as Borland.Vcl.TStringList;
				}

				{
					object commandsObj = FSQLCommands;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref commandsObj);
					FSQLCommands = commandsObj as Borland.Vcl.TStringList;
				}

				{
					object namesObj = RasterNames;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref namesObj);
					RasterNames = namesObj as Borland.Vcl.TStrings;
				}

				base.Dispose();
				Disposed_ = true;
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Draw()
		{
			bool result;
			RasterSubLayer layerraster;
			int i;
			for (i = 0; i <= SubLayers.Count - 1; i++)
			{
				layerraster = SubLayers[ i] as RasterSubLayer;
				layerraster.FViewer = Viewer;
				if ( layerraster.Active )
				{
					layerraster.RecalcProjectedExtent();
					if ( LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent(Viewer.VisibleExtent, layerraster.ProjectedExtent) )
					{
						layerraster.Paint();
					}
				}
			}

			result = true;
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool GetGrid(DRAROVEL_Extent _extent, float[][] _grid)
		{
			RasterSubLayer layerraster;
			int i;
			bool result = false;
			for (i = 0; i <= SubLayers.Count - 1; i++)
			{
				layerraster = SubLayers[ i] as RasterSubLayer;
				layerraster.FViewer = Viewer;
				if ( LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent(Viewer.VisibleExtent, layerraster.ProjectedExtent) && layerraster.IsGridImage )
				{
					result |= layerraster.GetGrid(_extent, _grid);
				}
			}

			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool Locate(DRAROVEL_Point _ptg, ref Borland.Vcl.tagRGBTRIPLE _rgbMapped, ref double[] _nativesVals, ref bool _transparency)
		{
			bool result;
			RasterSubLayer layerraster;
			int i;
			result = false;
			// A point outside the merged extent returns false without querying any sub-layer.
			// Sub-layers are also skipped during the viewer's incremental paint unless
			// IncrementalPaint is set.
			if ( (_ptg.X < Extent.XMin) || (_ptg.X > Extent.XMax) || (_ptg.Y < Extent.YMin) || (_ptg.Y > Extent.YMax) )
			{
			}
			else if ( !Viewer.InIncrementalPaint || IncrementalPaint )
			{
				for (i = 0; i <= SubLayers.Count - 1; i++)
				{
					layerraster = SubLayers[ i] as RasterSubLayer;
					layerraster.FViewer = Viewer;
					// Once a sub-layer reports a hit, the result guard keeps the remaining
					// sub-layers from being queried.
					if ( !result && LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent(Viewer.VisibleExtent, layerraster.ProjectedExtent) )
					{
						result = layerraster.Locate(_ptg, ref _rgbMapped, ref _nativesVals, ref _transparency);
					}
				}
			}

			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool GetBitmapInternal(DRAROVEL_Extent _extent, Borland.Vcl.TBitmap _bitmap)
		{
			RasterSubLayer layerraster;
			int i;
			bool result = false;
			for (i = 0; i <= SubLayers.Count - 1; i++)
			{
				layerraster = SubLayers[ i] as RasterSubLayer;
				layerraster.FViewer = Viewer;
				if ( LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent(Viewer.VisibleExtent, layerraster.ProjectedExtent) && !layerraster.IsGridImage )
				{
					result |= layerraster.GetBitmapInternal(_extent, _bitmap);
				}
			}

			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override Borland.Vcl.TStrings GetAvailableLayers()
		{
			Borland.Vcl.TStrings result;
			result = new Borland.Vcl.TStringList();
			try 
			{
				try 
				{
					macroConnect();
					SdeDatabase.sqlQueryOpen(getCmd( 3), 0);
					while ( !SdeDatabase.sqlQueryEof( 0) )
					{
						result.AddObject(Borland.Vcl.VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField("TABLE_NAME", 0)) + " (" + Borland.Vcl.VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField("DATABASE_NAME", 0)) + ".SDE." + Borland.Vcl.VariantHelper.op_Implicit(SdeDatabase.sqlQueryGetField("COLUMN_NAME", 0)) + ")", ((System.Byte)0));
						SdeDatabase.sqlQueryMoveNext(0);
					}

					SdeDatabase.sqlQueryClose( 0);
				}
				finally
				{
					SdeDatabase.sqlDisconnect();
				}
			}
			catch (Exception __Exception)
			{
				Borland.Delphi.Units.System.ExceptionObject = __Exception;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}

			return result;
		}

		/// <summary>
		/// Exposes FSQLParameters by name under the indexer name SQLParameter.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("SQLParameter")]
		[Browsable(false)]
		public string this[string _name]
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				string result;
				result = getSQLParameter(_name);
				return result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				setSQLParameter(_name, value);
			}

		}

		/// <summary>
		/// Read-only text that prepareRasters queries, formatted from command 12.
		/// </summary>
		[Browsable(false)]
		public string RasterTable
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				string result;
				result = getRasterTable();
				return result;
			}

		}

		/// <summary>
		/// Forces the class constructor of the companion GisLayerSDERaster unit to run before this
		/// type is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSDERaster()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSDERaster).TypeHandle);
		}

		/// <summary>
		/// Set from the DBNAME parameter and split by ParseRasterSpec.
		/// </summary>
		internal string RasterSpec;
		internal string RasterFilter;
		internal string RasterOwner;
		internal string RasterDataset;
		/// <summary>
		/// Holds the RASTER_ID values read by prepareRasters. setUp converts each one to an integer
		/// sub-layer number.
		/// </summary>
		internal Borland.Vcl.TStrings RasterNames = null;
		protected internal DRAROVEL_DbAbstract SdeDatabase = null;
		protected internal Borland.Vcl.TStringList FSQLParameters = null;
		protected internal Borland.Vcl.TStringList FSQLDialectList = null;
		protected internal Borland.Vcl.TStringList FSQLCommands = null;
		/// <summary>
		/// These fields hold one row of command 2's result. COLUMN_TYPE goes into rasterColumnMask,
		/// and a null SRID is stored as -1.
		/// </summary>
		protected internal string rasterColumn;
		protected internal string rasterTableName;
		protected internal int rasterColumnId;
		protected internal int rasterSrid;
		protected internal int rasterColumnMask;
		/// <summary>
		/// Class metadata used to create this layer type by reflection. Its parent entry is the SQL
		/// abstract layer's metadata.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class SDERasterClassInfo : DRAROVEL_LayerPixelSqlAbstract.SqlAbstractClassInfo
		{
			public static DRAROVEL_LayerSDERaster.SDERasterClassInfo Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public SDERasterClassInfo()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_LayerSDERaster).TypeHandle;
				FClassParent = DRAROVEL_LayerPixelSqlAbstract.SqlAbstractClassInfo.Instance391;
			}

			/// <summary>
			/// Creates the single Instance and makes sure the layer class's own static constructor
			/// has run.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static SDERasterClassInfo()
			{
				Instance = new DRAROVEL_LayerSDERaster.SDERasterClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSDERaster).TypeHandle);
			}

			/// <summary>
			/// Returns a new layer with empty lists. SdeDatabase is not assigned.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				object result;
				result = new DRAROVEL_LayerSDERaster();
				return result;
			}

		}

	}

}
