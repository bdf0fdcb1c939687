using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK {
	/// <summary>
	/// Class for all SQL based vector layers.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSql")]
	public abstract class DRAROVEL_LayerSqlAbstract : DRAROVEL_LayerVectorSqlAbstract 
   {

		internal DRAROVEL_ShapeType ShapeKind;
		protected internal CursorSlot[] cursorSql;
      /// <summary>
      ///   Copy last uid.
      /// </summary>
		protected internal int lastUid;
      /// <summary>
      ///   Copy last new uid entered.
      /// </summary>
		protected internal int lastNewUid;
      /// <summary>
      ///   Copy last new GEOUID entered.
      /// </summary>
      protected internal int fixGEOUID;
      /// <summary>
      ///   Append new record to SQL table.
      /// </summary>
		/// <param name="_id">
      ///   table id
      ///   </param>
		/// <param name="_table">
      ///   table name
      ///   </param>
		protected internal abstract void sqlTableAppend( [In] int _id,  [In] string _table); 
      /// <summary>
      ///   Open record to write/update in SQL table.
      /// </summary>
		/// <param name="_id">
      ///   table id
      ///   </param>
		/// <param name="_table">
      ///   table name
      ///   </param>
		/// <param name="_uidCol">
      ///   uid column name
      ///   </param>
		/// <param name="_uidVal">
      ///   uid value to be placed into the column
      ///   </param>
		protected internal abstract void sqlTableOpenWrite( [In] int _id,  [In] string _table,  [In] string _uidCol,  [In] int _uidVal); 
      /// <summary>
      ///   Set geometry of the SQL table.
      /// </summary>
		/// <param name="_id">
      ///   table id
      ///   </param>
		/// <param name="_name">
      ///   geometry column name
      ///   </param>
		/// <param name="_shp">
      ///   shape instance
      ///   </param>
		protected internal abstract void sqlTableSetGeometry( [In] int _id,  [In] string _name,  [In] DRAROVEL_Shape _shp); 
      /// <summary>
      ///   Set geometry of the SQL query.
      /// </summary>
		/// <param name="_uid">
      ///   uid value to identify
      ///   </param>
		/// <param name="_shapetype">
      ///   shape type
      ///   </param>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		/// <param name="_dim">
      ///   shape dimension
      ///   </param>
		protected internal abstract void sqlQueryGetGeometry( [In] int _uid,  [In] DRAROVEL_ShapeType  _shapetype,  [In] int _cursor,  [In]
       DRAROVEL_DimensionType _dim); 
      /// <summary>
      ///   Retrieve GEOUID.
      /// </summary>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		/// <returns>
      ///   GEOUID
      ///   </returns>
		[return: Borland.Vcl.Variant]
		protected internal abstract object sqlQueryGetGEOUID( [In] int _cursor); 
      /// <summary>
      ///   Post record.
      /// </summary>
		/// <param name="_id">
      ///   table id
      ///   </param>
		protected internal abstract void sqlTablePost( [In] int _id); 
      /// <summary>
      ///   Retrieve GEOUID name.
      /// </summary>
		/// <returns>
      ///   name or empty string
      ///   </returns>
		protected internal abstract string sqlQueryNameGEOUID( [In] int _cursor); 
		/// <summary>
      ///   Get master table name.
      /// </summary>
		/// <returns>
      ///   table name
      ///   </returns>
		protected internal string getTableMaster() {
			string result;
			result = getCmd(50);
			return result;
		}

      /// <summary>
      ///   Get geometry table name.
      /// </summary>
		/// <returns>
      ///   table name
      ///   </returns>
		protected internal string getTableGeometry() {
			string result;
			result = Table + Strings.ResourceStrings.ResolveString(404198) + getCmd(62);
			return result;
		}

      /// <summary>
      ///   Get attribute table name.
      /// </summary>
		/// <returns>
      ///   table name
      ///   </returns>
		protected internal string getTableFeatures() {
			string result;
			result = Table + Strings.ResourceStrings.ResolveString(404204) + getCmd(63);
			return result;
		}

      /// <summary>
      ///   Get view table name.
      /// </summary>
		/// <returns>
      ///   table name
      ///   </returns>
		protected internal override string getViewFeatures() {
			string result;
			if (Borland.Delphi.Units.System.CompareStrings(FViewFeatures, "") != 0) {
				result = FViewFeatures;
			}
			else {
				result = TableFeatures;
			}
			return result;
		}

      /// <summary>
      ///   Read record from SQL table
      ///   </summary>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		protected internal void readShape( [In] int _cursor) {
			int uid;
			int geometry_type;
			DRAROVEL_ShapeType shapetype = default (DRAROVEL_ShapeType);
			DRAROVEL_Point pt;
			DRAROVEL_DimensionType _dim = default (DRAROVEL_DimensionType);
			
			uid = LorlaRel.NDK.Units.GisDefs.VarToInt32(sqlQueryGetGEOUID(_cursor));
			geometry_type = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlQueryGetSHAPETYPE(getCmdSHAPETYPE(), _cursor));
			checkShapeType(geometry_type, ref shapetype, ref _dim);
			// Fast path for 2D points: the point is rebuilt from XMIN and YMIN in this cursor's
			// reused point object without decoding geometry.
			if (shapetype == DRAROVEL_ShapeType.gisShapeTypePoint && _dim == DRAROVEL_DimensionType.gisDimensionType2D) {
				// faster way for points
				pt.X = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetXMIN(getCmdXMIN(), _cursor));
				pt.Y = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetYMIN(getCmdYMIN(), _cursor));
				object dummy = cursorSql[_cursor].PointShape;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy);
				cursorSql[_cursor].PointShape = dummy as DRAROVEL_ShapePoint;
				// The previous point is freed before a new one is made, since CurrentShape may
				// still point to it until the assignment below.
				cursorSql[_cursor].PointShape = new DRAROVEL_ShapePoint( null, null, false, uid, this, _dim);
				cursorSql[_cursor].PointShape.Lock( DRAROVEL_Lock.gisLockInternal);
				cursorSql[_cursor].PointShape.Reset();
				cursorSql[_cursor].PointShape.AddPart();
				cursorSql[_cursor].PointShape.AddPoint(pt);
				cursorSql[_cursor].PointShape.Unlock();
				cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PointShape;
			}
			else {
				sqlQueryGetGeometry(uid, shapetype, _cursor, _dim);
			}
			// An in-memory edited version of the shape, if any, replaces the one read from the
			// database.
			cursorSql[_cursor].CurrentShape = getEdited(cursorSql[_cursor].CurrentShape);
		}

      /// <summary>
      ///   Prepare internal SQL commands.
      ///   </summary>
		protected internal override void prepareCommandList() 
		{
			initializeCommandList(63);
			FSQLCommands.set_Strings(0, Strings.ResourceStrings.ResolveString(404210));
			FSQLCommands.set_Strings(1, Strings.ResourceStrings.ResolveString(404610));
			FSQLCommands.set_Strings(2, Strings.ResourceStrings.ResolveString(405072));
			FSQLCommands.set_Strings(3, Strings.ResourceStrings.ResolveString(405200));
			FSQLCommands.set_Strings(4, Strings.ResourceStrings.ResolveString(405230));
			FSQLCommands.set_Strings(5, Strings.ResourceStrings.ResolveString(405410));
			FSQLCommands.set_Strings(6, Strings.ResourceStrings.ResolveString(405564));
			FSQLCommands.set_Strings(7, Strings.ResourceStrings.ResolveString(405666));
			FSQLCommands.set_Strings(8, Strings.ResourceStrings.ResolveString(405768));
			FSQLCommands.set_Strings(9, Strings.ResourceStrings.ResolveString(405870));
			FSQLCommands.set_Strings(10, Strings.ResourceStrings.ResolveString(405972));
			FSQLCommands.set_Strings(11, Strings.ResourceStrings.ResolveString(406102));
			FSQLCommands.set_Strings(12, Strings.ResourceStrings.ResolveString(406222));
			FSQLCommands.set_Strings(13, Strings.ResourceStrings.ResolveString(406500));
			FSQLCommands.set_Strings(14, Strings.ResourceStrings.ResolveString(406744));
			FSQLCommands.set_Strings(15, Strings.ResourceStrings.ResolveString(406852));
			FSQLCommands.set_Strings(16, Strings.ResourceStrings.ResolveString(406964));
			FSQLCommands.set_Strings(17, Strings.ResourceStrings.ResolveString(407000));
			FSQLCommands.set_Strings(18, Strings.ResourceStrings.ResolveString(407054));
			FSQLCommands.set_Strings(19, Strings.ResourceStrings.ResolveString(407260));
			FSQLCommands.set_Strings(20, Strings.ResourceStrings.ResolveString(407550));
			FSQLCommands.set_Strings(21, Strings.ResourceStrings.ResolveString(407862));
			FSQLCommands.set_Strings(22, Strings.ResourceStrings.ResolveString(408024));
			FSQLCommands.set_Strings(23, Strings.ResourceStrings.ResolveString(408202));
			FSQLCommands.set_Strings(24, Strings.ResourceStrings.ResolveString(408306));
			FSQLCommands.set_Strings(25, Strings.ResourceStrings.ResolveString(408332));
			FSQLCommands.set_Strings(26, Strings.ResourceStrings.ResolveString(408398));
			FSQLCommands.set_Strings(27, Strings.ResourceStrings.ResolveString(408502));
			FSQLCommands.set_Strings(29, Strings.ResourceStrings.ResolveString(408770));
			FSQLCommands.set_Strings(30, Strings.ResourceStrings.ResolveString(408838));
			FSQLCommands.set_Strings(31, Strings.ResourceStrings.ResolveString(408856));
			FSQLCommands.set_Strings(32, Strings.ResourceStrings.ResolveString(408876));
			FSQLCommands.set_Strings(33, Strings.ResourceStrings.ResolveString(409020));
			FSQLCommands.set_Strings(34, Strings.ResourceStrings.ResolveString(409178));
			FSQLCommands.set_Strings(35, Strings.ResourceStrings.ResolveString(409252));
			FSQLCommands.set_Strings(36, Strings.ResourceStrings.ResolveString(409332));
			FSQLCommands.set_Strings(28, Strings.ResourceStrings.ResolveString(409418));
			FSQLCommands.set_Strings(37, Strings.ResourceStrings.ResolveString(409478));
			FSQLCommands.set_Strings(38, Strings.ResourceStrings.ResolveString(409606));
			FSQLCommands.set_Strings(39, Strings.ResourceStrings.ResolveString(409684));
			FSQLCommands.set_Strings(40, Strings.ResourceStrings.ResolveString(409748));
			FSQLCommands.set_Strings(41, Strings.ResourceStrings.ResolveString(409870));
			FSQLCommands.set_Strings(42, Strings.ResourceStrings.ResolveString(409934));
			FSQLCommands.set_Strings(43, Strings.ResourceStrings.ResolveString(410004));
			FSQLCommands.set_Strings(44, Strings.ResourceStrings.ResolveString(410074));
			FSQLCommands.set_Strings(45, Strings.ResourceStrings.ResolveString(410142));
			FSQLCommands.set_Strings(46, Strings.ResourceStrings.ResolveString(410210));
			FSQLCommands.set_Strings(47, Strings.ResourceStrings.ResolveString(410224));
			FSQLCommands.set_Strings(48, Strings.ResourceStrings.ResolveString(410270));
			FSQLCommands.set_Strings(49, Strings.ResourceStrings.ResolveString(410300));
			FSQLCommands.set_Strings(50, Strings.ResourceStrings.ResolveString(410340));
			FSQLCommands.set_Strings(51, Strings.ResourceStrings.ResolveString(410380));
			FSQLCommands.set_Strings(52, Strings.ResourceStrings.ResolveString(410400));
			FSQLCommands.set_Strings(53, Strings.ResourceStrings.ResolveString(410420));
			FSQLCommands.set_Strings(54, Strings.ResourceStrings.ResolveString(410440));
			FSQLCommands.set_Strings(55, Strings.ResourceStrings.ResolveString(410460));
			FSQLCommands.set_Strings(56, Strings.ResourceStrings.ResolveString(410480));
			FSQLCommands.set_Strings(57, Strings.ResourceStrings.ResolveString(410510));
			FSQLCommands.set_Strings(58, Strings.ResourceStrings.ResolveString(410534));
			FSQLCommands.set_Strings(59, Strings.ResourceStrings.ResolveString(410552));
			FSQLCommands.set_Strings(60, Strings.ResourceStrings.ResolveString(410580));
			FSQLCommands.set_Strings(61, Strings.ResourceStrings.ResolveString(410622));
			FSQLCommands.set_Strings(62, Strings.ResourceStrings.ResolveString(410852));
			FSQLCommands.set_Strings(63, Strings.ResourceStrings.ResolveString(410870));
			finalizeCommandList();
		}

      /// <summary>
      ///   Get command word GEOUID.
      ///   </summary>
		/// <param name="_id">
      ///   if greater than zero, return a full name (table + name)
      ///   </param>
		/// <returns>
      ///   command word
      ///   </returns>
		protected internal string getCmdGEOUID( [In] int _id) 
		{
			string result = default (string);
			if (_id == 0) {
				result = getCmd(58);
			}
			else if (_id == 1) {
				result = getCmd(63) + Strings.ResourceStrings.ResolveString(410888) + getCmd(58);
			}
			return result;
		}

      /// <summary>
      ///   Get command word GEOMETRY_TYPE.
      /// </summary>
		/// <returns>
      ///   command word
      ///   </returns>
		protected internal string getCmdSHAPETYPE() {
			string result;
			result = getCmd(56);
			return result;
		}

      /// <summary>
      ///   Get command word GEOMETRY_XMIN.
      /// </summary>
		/// <returns>
      ///   command word
      ///   </returns>
		protected internal string getCmdXMIN() {
			string result;
			result = getCmd(52);
			return result;
		}

      /// <summary>
      ///   Get command word GEOMETRY_YMIN.
      /// </summary>
		/// <returns>
      ///   command word
      ///   </returns>
		protected internal string getCmdYMIN() {
			string result;
			result = getCmd(54);
			return result;
		}

      /// <summary>
      ///   Get command word GEOMETRY.
      /// </summary>
		/// <returns>
      ///   command word
      ///   </returns>
		protected internal string getCmdGEOMETRY() {
			string result;
			result = getCmd(59);
			return result;
		}

      /// <summary>
      ///   Get command word GEOMETRY_DECODE.
      /// </summary>
		/// <returns>
      ///   command word
      ///   </returns>
		protected internal string getCmdGEOMETRY_DECODE() {
			string result;
			result = getCmd(60);
			return result;
		}

      /// <summary>
      ///   Convert geometry_type to int representation.
      ///   </summary>
		/// <param name="_type">
      ///   shape type
      ///   </param>
		/// <param name="_dim">
      ///   shape dimension
      ///   </param>
		/// <returns>
      ///   updated value of type
      ///   </returns>
		/// <seealso cref="M:LorlaRel.NDK.DRAROVEL_LayerSqlAbstract.checkShapeType(System.Int32,LorlaRel.NDK.DRAROVEL_ShapeType,LorlaRel.NDK.DRAROVEL_DimensionType)">checkShapeType Method</seealso>
		protected internal int setShapeType( [In] DRAROVEL_ShapeType _type,  [In] DRAROVEL_DimensionType _dim) {
			int result;
			// Base codes run 2..6; 0 stands for unknown or any other type, so an unknown shape
			// round-trips to unknown.
			switch (_type) {
				case DRAROVEL_ShapeType.gisShapeTypePoint:
				{
					result = 2;
					break;
				}
				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
				{
					result = 3;
					break;
				}
				case DRAROVEL_ShapeType.gisShapeTypeArc:
				{
					result = 4;
					break;
				}
				case DRAROVEL_ShapeType.gisShapeTypePolygon:
				{
					result = 5;
					break;
				}
				case DRAROVEL_ShapeType.gisShapeTypeComplex:
				{
					result = 6;
					break;
				}
				case DRAROVEL_ShapeType.gisShapeTypeUnknown:
				default:
				{
					result = 0;
					break;
				}
			}
			// Dimension is encoded in the thousands: 2D adds nothing, Z adds 1000, M adds 2000, ZM
			// adds 3000. Example: a polygon with M is 5 + 2000 = 2005. checkShapeType must decode
			// with the same table.
			switch (_dim) {
				case DRAROVEL_DimensionType.gisDimensionTypeZ:
				{
					result += 1000;
					break;
				}
				case DRAROVEL_DimensionType.gisDimensionTypeM:
				{
					result += 2000;
					break;
				}
				case DRAROVEL_DimensionType.gisDimensionTypeZM:
				{
					result += 3000;
					break;
				}
			}
			return result;
		}

      /// <summary>
      ///   Convert shape type to user val.
      ///   </summary>
		/// <param name="_val">
      ///   value to be translated
      ///   </param>
		/// <param name="_type">
      ///   shape type
      ///   </param>
		/// <param name="_dim">
      ///   shape dimension
      ///   </param>
		/// <seealso cref="M:LorlaRel.NDK.DRAROVEL_LayerSqlAbstract.setShapeType(LorlaRel.NDK.DRAROVEL_ShapeType,LorlaRel.NDK.DRAROVEL_DimensionType)">setShapeType Method</seealso>
		protected internal void checkShapeType( [In] int _val,  ref DRAROVEL_ShapeType _type,  ref DRAROVEL_DimensionType _dim) {
			// Decodes the value written by setShapeType: thousands give the dimension, remainder
			// gives the shape type. Example: 1005 is a Z polygon, 3002 a ZM point. Thousands above
			// 3 and negative values fall back to 2D.
			switch (_val / 1000) {
				case 1:
				{
					_dim = DRAROVEL_DimensionType.gisDimensionTypeZ;
					break;
				}
				case 2:
				{
					_dim = DRAROVEL_DimensionType.gisDimensionTypeM;
					break;
				}
				case 3:
				{
					_dim = DRAROVEL_DimensionType.gisDimensionTypeZM;
					break;
				}
				default:
				{
					_dim = DRAROVEL_DimensionType.gisDimensionType2D;
					break;
				}
			}
			switch (_val % 1000) {
				case 2:
				{
					_type = DRAROVEL_ShapeType.gisShapeTypePoint;
					break;
				}
				case 3:
				{
					_type = DRAROVEL_ShapeType.gisShapeTypeMultiPoint;
					break;
				}
				case 4:
				{
					_type = DRAROVEL_ShapeType.gisShapeTypeArc;
					break;
				}
				case 5:
				{
					_type = DRAROVEL_ShapeType.gisShapeTypePolygon;
					break;
				}
				case 6:
				{
					_type = DRAROVEL_ShapeType.gisShapeTypeComplex;
					break;
				}
				case 0:
				default:
				{
					_type = DRAROVEL_ShapeType.gisShapeTypeUnknown;
					break;
				}
			}
		}

      /// <summary>
      ///   Prepare a collection of SQL params to insert or update procedures
      ///   (see: SetParam in Delphi Help).
      ///   </summary>
		/// <param name="_table">
      ///   table name
      ///   </param>
		/// <param name="_params">
      ///   collection of SQL params
      ///   </param>
		protected internal void prepareParamsCommand( [In] string _table,  [In] TStrings _params) {
			int i;
			_params.Clear();
			// Geometry table parameters come from a fixed command; attribute table parameters are
			// the uid plus each stored field.
			if (Borland.Delphi.Units.System.CompareStrings(_table, TableGeometry) == 0) {
				_params.Text = getCmd(61);
			}
			else {
				_params.Add(getCmdGEOUID(0) + Strings.ResourceStrings.ResolveString(410894));
				int stop;
				i = 0;
				stop = Fields.Count - 1;
				if (i <= stop) do {
					// Deleted, file-format-only and temporary fields have no database column and
					// are left out of every generated statement.
					if (!FieldInfo(i).Deleted && !FieldInfo(i).FileFormat && !FieldInfo(i).Temporary) {
						_params.Add(FieldInfo(i).ExportName + Strings.ResourceStrings.ResolveString(410900));
					}
					i++;
				} while (i <= stop);
			}
		}

      /// <summary>
      ///   Prepare append command and return it.
      ///   </summary>
		/// <param name="_table">
      ///   table name
      ///   </param>
		/// <returns>
      ///   append command
      ///   </returns>
		protected internal string prepareAppendCommand( [In] string _table) {
			int i;
			string result;
			int stop;
			string sCmd;
			string sField = getCmd(30);
			string sValue = getCmd(31);
			string sEmpty = default (string);
			// The geometry table uses fixed field and value lists; Oracle also gets an extra
			// trailing clause in the statement.
			if (Borland.Delphi.Units.System.CompareStrings(_table, TableGeometry) == 0) {
				sField = getCmd(32);
				sValue = getCmd(33);
				if (oGisDB.IsOracle) {
					sEmpty = getCmd(36);
				}
				else {
					sEmpty = "";
				}
			}
			else {
				i = 0;
				stop = Fields.Count - 1;
				if (i <= stop) do {
					if (!FieldInfo(i).Deleted && !FieldInfo(i).FileFormat && !FieldInfo(i).Temporary) {
						if (Borland.Delphi.Units.System.CompareStrings(sField, "") != 0) {
							sField += Strings.ResourceStrings.ResolveString(410906);
						}
						sField += FieldInfo(i).ExportName;
						if (Borland.Delphi.Units.System.CompareStrings(sValue, "") != 0) {
							sValue += Strings.ResourceStrings.ResolveString(410912);
						}
						sValue += Strings.ResourceStrings.ResolveString(410918) + FieldInfo(i).ExportName;
					}
					i++;
				} while (i <= stop);
			}
			// The empty suffix is passed even for attribute tables so the command template always
			// gets four arguments.
			sCmd = SysUtils.Format(getCmd(35), new object[] {_table + "", sField + "", sValue + "", sEmpty + ""});
			result = sCmd;
			return result;
		}

      /// <summary>
      ///   Prepare append command and return it, using parameters.
      ///   </summary>
		/// <param name="_table">
      ///   table name
      ///   </param>
		/// <param name="_params">
      ///   collection of parameters
      ///   </param>
		/// <returns>
      ///   update command
      ///   </returns>
		protected internal string prepareAppendCommandEx( [In] string _table,  [In] TStrings _params) {
			int i;
			string result;
			int stop;
			string sCmd;
			string sField = "";
			string sValue = "";
			i = 0;
			stop = _params.Count - 1;
			if (i <= stop) do {
				if (Borland.Delphi.Units.System.CompareStrings(sField, "") != 0) {
					sField += Strings.ResourceStrings.ResolveString(410924);
				}
				sField += _params[i];
				if (Borland.Delphi.Units.System.CompareStrings(sValue, "") != 0) {
					sValue += Strings.ResourceStrings.ResolveString(410930);
				}
				sValue += _params.get_ValueFromIndex(i);
				i++;
			} while (i <= stop);
			sCmd = SysUtils.Format(getCmd(34), new object[] {_table + "", sField + "", sValue + ""});
			result = sCmd;
			return result;
		}

      /// <summary>
      ///   Prepare update command and return it.
      ///   </summary>
		/// <param name="_table">
      ///   table name
      ///   </param>
		/// <param name="_column">
      ///   column name
      ///   </param>
		/// <returns>
      ///   update command
      ///   </returns>
		protected internal string prepareUpdateCommand( [In] string _table,  [In] string _column) {
			int i;
			string result;
			int stop;
			string sCmd;
			string sField = "";
			string sEmpty;
			if (Borland.Delphi.Units.System.CompareStrings(_table, TableGeometry) == 0) {
				sField = getCmd(27);
				if (oGisDB.IsOracle) {
					sEmpty = getCmd(36);
				}
				else {
					sEmpty = "";
				}
			}
			else {
				i = 0;
				stop = Fields.Count - 1;
				if (i <= stop) do {
					if (!FieldInfo(i).Deleted && !FieldInfo(i).FileFormat && !FieldInfo(i).Temporary) {
						if (Borland.Delphi.Units.System.CompareStrings(sField, "") != 0) {
							sField += Strings.ResourceStrings.ResolveString(410936);
						}
						sField += FieldInfo(i).ExportName + Strings.ResourceStrings.ResolveString(410942) + FieldInfo(i).ExportName;
					}
					i++;
				} while (i <= stop);
				sEmpty = "";
			}
			sCmd = SysUtils.Format(getCmd(29), new object[] {_table + "", sField + "", _column + "", _column + "", sEmpty + ""});
			result = sCmd;
			return result;
		}

      /// <summary>
      ///   Prepare update command and return it, using parameters.
      ///   </summary>
		/// <param name="_table">
      ///   table name
      ///   </param>
		/// <param name="_params">
      ///   collection of parameters
      ///   </param>
		/// <returns>
      ///   update command
      ///   </returns>
		protected internal string prepareUpdateCommandEx( [In] string _table,  [In] TStrings _params) {
			int i;
			DRAROVEL_FieldInfo fld;
			string result;
			int stop;
			string sCmd;
			string sField = "";
			i = 0;
			stop = _params.Count - 1;
			if (i <= stop) do {
				fld = FieldInfo(FindField(_params[i]));
				// File-format fields, such as the uid, are not written in the SET list; unknown
				// names are kept, since FieldInfo gives null for them.
				if (!(fld == null ? false : fld.FileFormat == true)) {
					if (Borland.Delphi.Units.System.CompareStrings(sField, "") != 0) {
						sField += Strings.ResourceStrings.ResolveString(410950);
					}
					sField += _params[i] + Strings.ResourceStrings.ResolveString(410956) + _params.get_ValueFromIndex(i);
				}
				i++;
			} while (i <= stop);
			// The WHERE clause takes the uid from the parameter list by name, so the list must
			// hold the uid entry.
			sCmd = SysUtils.Format(getCmd(28), new object[] {_table + "", sField + "", getCmdGEOUID(0) + "", _params.get_Values(getCmdGEOUID(0)) + ""});
			result = sCmd;
			return result;
		}

      /// <summary>
      ///   Prepare select command and return it.
      ///   </summary>
		/// <param name="_table">
      ///   table name
      ///   </param>
		/// <param name="_filter">
      ///   filter condition
      ///   </param>
		/// <returns>
      ///   select command
      ///   </returns>
		protected internal string prepareSelectCommand( [In] string _table,  [In] string _filter) {
			string result;
			string sCmd;
			if (Borland.Delphi.Units.System.CompareStrings(_filter, "") != 0) {
				sCmd = SysUtils.Format(getCmd(17), new object[] {_table + "", _filter + ""});
			}
			else {
				sCmd = SysUtils.Format(getCmd(16), new object[] {_table + ""});
			}
			result = sCmd;
			return result;
		}

      /// <summary>
      ///   Prepare filter for uid and return it.
      ///   </summary>
		/// <param name="_uid">
      ///   unique id
      ///   </param>
		/// <returns>
      ///   filter string
      ///   </returns>
		protected internal string prepareFilterUid( [In] int _uid) {
			string result;
			string sCmd;
			sCmd = SysUtils.Format(getCmd(46), new object[] {getCmdGEOUID(0) + "", _uid});
			result = sCmd;
			return result;
		}

      /// <summary>
      ///   Macro to add a field.
      ///   </summary>
		/// <param name="_uidname">
      ///   name of the geometry id field
      ///   </param>
		/// <param name="_name">
      ///   field name
      ///   </param>
		/// <param name="_type">
      ///   field type
      ///   </param>
		/// <param name="_width">
      ///   field width
      ///   </param>
		/// <param name="_decimal">
      ///   field precision
      ///   </param>
		/// <param name="_saved">
      ///   its state
      ///   <para>
      ///     True if field is saved in SQL table,
      ///     </para>
		///   <para>
      ///     False if field is not saved in SQL table but only in *.ttkt file.
      ///     </para>
		/// </param>
		/// <param name="_binary">
      ///   if set to true field contains provided struct instead of field
      ///   </param>
		protected internal void macroAddField( [In] string _uidname,  [In] string _name,  [In] DRAROVEL_FieldType _type,  [In] int _width,  [In]
       int _decimal,  [In] bool _saved = true,  [In] int _binary = 0) {
			AddFieldInternal(_name, _type, _width, _decimal, _saved, _binary);
			// The uid column is shown as a layer field but marked internal: read only, hidden and
			// not written back as an attribute.
			if (SysUtils.CompareText(_name, _uidname) == 0 && Fields.Count > 0) {
				FieldInfo(Fields.Count - 1).FileFormat = true;
				FieldInfo(Fields.Count - 1).ReadOnly = true;
				FieldInfo(Fields.Count - 1).Hidden = true;
				FieldInfo(Fields.Count - 1).IsUID = true;
			}
		}

      /// <summary>
      ///   Macro to connect database.
      ///   </summary>
		protected internal virtual void macroConnect() {
			initializeConnect(true);
			try {
				string dir = LorlaRel.NDK.Units.GisDefs.ChangeDir(Path);
				// Connection may change the current directory; it is always restored, even if
				// connecting fails.
				try {
					oGisDB.sqlConnect(FSQLParameters);
				}
				finally {
					LorlaRel.NDK.Units.GisDefs.RestoreDir(dir);
				}
			}
			catch (System.Exception e) {
				// With no path, the error names the table; otherwise it names a cleaned form of
				// the path.
				if (Borland.Delphi.Units.System.CompareStrings(Path, "") == 0) {
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, SysUtils.Format(Strings.ResourceStrings.ResolveString(410962), new object[] {Table, e.Message}), 0);
				}
				else {
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR, SysUtils.Format(Strings.ResourceStrings.ResolveString(410978), new object[] {LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath(Path), e.Message}), 0);
				}
			}
		}

      /// <summary>
      ///   Macro to disconnect database.
      ///   </summary>
		protected internal virtual void macroDisconnect() {
			oGisDB.sqlDisconnect();
		}

      /// <summary>
      ///   Macro to prepare update procedure.
      ///   </summary>
		protected internal virtual void macroUpdateStart() {
			lastUid = -1;
		}

      /// <summary>
      ///   Macro to close update procedure.
      ///   </summary>
		protected internal virtual void macroUpdateEnd() {
			oGisDB.sqlTableClose(0);
			oGisDB.sqlTableClose(1);
		}

      /// <summary>
      ///   Macro to create master table.
      ///   </summary>
		protected internal virtual void macroMasterCreate() {
			if (!IsReadOnly) {
				oGisDB.sqlTransactRestructStart();
				try {
					oGisDB.sqlExec(getCmd(0));
					oGisDB.sqlExec(getCmd(4));
				}
				finally {
					oGisDB.sqlTransactRestructCommit();
				}
			}
		}

      /// <summary>
      ///   Macro to update master table.
      ///   </summary>
		/// <param name="_extent">
      ///   new extent
      ///   </param>
		/// <param name="_type">
      ///   new type
      ///   </param>
		/// <param name="_name">
      ///   new name
      ///   </param>
		/// <param name="_dim">
      ///   new dimension
      ///   </param>
		protected internal virtual void macroMasterUpdate( [In] DRAROVEL_Extent _extent,  [In] DRAROVEL_ShapeType _type,  [In] string _name,  [In]
       DRAROVEL_DimensionType  _dim) {
			int int_type;
			if (!IsReadOnly) {
				oGisDB.sqlQueryClose(0);
				oGisDB.sqlTableClose(0);
				oGisDB.sqlTableClose(1);
				int_type = setShapeType(_type, _dim);
				// The first update also stores the coordinate system text; if that fails, the
				// second command writes the master row without it.
				try {
					oGisDB.sqlExec(SysUtils.Format(getCmd(12), new object[] {LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMax), int_type, CS.FullWKT , Table
						}));
				}
				catch (System.Exception) {
					oGisDB.sqlExec(SysUtils.Format(getCmd(13), new object[] {LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMax), int_type, Table
						}));
				}
			}
		}

      /// <summary>
      ///   Macro to create tables for geometry and attributes.
      ///   </summary>
		/// <param name="_extent">
      ///   new extent
      ///   </param>
		/// <param name="_type">
      ///   new type
      ///   </param>
		protected internal virtual void macroTableCreate( [In] DRAROVEL_Extent _extent,  [In] DRAROVEL_ShapeType _type) {
			if (!IsReadOnly) {
				oGisDB.sqlTransactRestructStart();
				try {
					oGisDB.sqlExec(SysUtils.Format(getCmd(1), new object[] {TableGeometry + ""}));
					try {
						// Failures here are ignored, so the tables can still be created when this
						// step cannot be done.
						oGisDB.sqlExec(SysUtils.Format(getCmd(5), new object[] {TableGeometry + "", TableGeometry + ""}));
					}
					catch (System.Exception) {
					}
					oGisDB.sqlExec(SysUtils.Format(getCmd(6), new object[] {TableGeometry + "", TableGeometry + ""}));
					oGisDB.sqlExec(SysUtils.Format(getCmd(7), new object[] {TableGeometry + "", TableGeometry + ""}));
					oGisDB.sqlExec(SysUtils.Format(getCmd(8), new object[] {TableGeometry + "", TableGeometry + ""}));
					oGisDB.sqlExec(SysUtils.Format(getCmd(9), new object[] {TableGeometry + "", TableGeometry + ""}));
					oGisDB.sqlExec(SysUtils.Format(getCmd(2), new object[] {TableFeatures + ""}));
					try {
						oGisDB.sqlExec(SysUtils.Format(getCmd(5), new object[] {TableFeatures + "", TableFeatures + ""}));
					}
					catch (System.Exception) {
					}
					try {
						// If inserting the master row fails with the coordinate system, it is
						// tried without it, then as an update of an existing row.
						oGisDB.sqlExec(SysUtils.Format(getCmd(10), new object[] {Table + "", LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMax), (int)_type, CS.FullWKT }));
					}
					catch (System.Exception) {
						try {
							oGisDB.sqlExec(SysUtils.Format(getCmd(11), new object[] {Table + "", LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMax), (int)_type
								}));
						}
						catch (System.Exception) {
							macroMasterUpdate(_extent, _type, Table, DefaultDimension);
						}
					}
				}
				finally {
					oGisDB.sqlTransactRestructCommit();
				}
			}
		}

      /// <summary>
      ///   Macro to restructure or alter tables..
      ///   </summary>
		/// <param name="_layer">
      ///   layer to be altered
      ///   </param>
		protected internal virtual void macroTableAlter( [In] DRAROVEL_LayerVector _layer) {
			int i, j, l, p;
			DRAROVEL_FieldInfo fld;
			string tmp;
			int maxsize;
			if (!IsReadOnly) {
				oGisDB.sqlQueryClose(0);
				oGisDB.sqlTableClose(0);
				// Field names are limited to the length given by the dialect command, or 16 if it
				// has no valid number.
				maxsize = 16;
				try {
					maxsize = SysUtils.StrToInt(getCmd(49));
				}
				catch (System.Exception) {
					maxsize = 16;
				}
				_layer.PrepareExportFieldNames(maxsize, !object.ReferenceEquals(this, _layer), false);
				oGisDB.sqlTransactRestructStart();
				try {
					int stop;
					i = 0;
					stop = _layer.Fields.Count - 1;
					if (i <= stop) do {
						fld = _layer.FieldInfo(i);
						tmp = fld.ExportName;
						// The name is cut to at most maxsize characters including a two-digit
						// suffix, so renamed fields still fit. Example: maxsize 16 and a
						// 20-character name gives 14 characters plus a number.
						l = (tmp?.Length ?? 0) + 2;
						p = System.Math.Min(l, maxsize);
						if (!fld.Temporary) {
							if (fld.Deleted) {
								try {
									oGisDB.sqlExec(SysUtils.Format(getCmd(37), new object[] {TableFeatures + "", tmp + ""}));
								}
								catch (System.Exception) {
								}
							}
							else if (!fld.Saved || !object.ReferenceEquals(_layer, this)) {
								j = 0;
								do {
									try {
										switch (fld.FieldType) {
											case DRAROVEL_FieldType.gisFieldTypeString:
											{
												// Widths of 1999 and above use the long text column
												// type instead of a sized string.
												if (fld.NewWidth < 1999) {
													oGisDB.sqlExec(SysUtils.Format(getCmd(38), new object[] {TableFeatures + "", tmp + "", fld.NewWidth}));
												}
												else {
													oGisDB.sqlExec(SysUtils.Format(getCmd(39), new object[] {TableFeatures + "", tmp + ""}));
												}
												break;
											}
											case DRAROVEL_FieldType.gisFieldTypeDate:
											{
												oGisDB.sqlExec(SysUtils.Format(getCmd(41), new object[] {TableFeatures + "", tmp + ""}));
												break;
											}
											case DRAROVEL_FieldType.gisFieldTypeBoolean:
											{
												oGisDB.sqlExec(SysUtils.Format(getCmd(42), new object[] {TableFeatures + "", tmp + ""}));
												break;
											}
											case DRAROVEL_FieldType.gisFieldTypeNumber:
											{
												if (fld.NewDecimal == 0) {
													// Integer fields of up to 9 digits use the small
													// integer type; wider ones use the large one.
													if (fld.NewWidth <= 9) {
														oGisDB.sqlExec(SysUtils.Format(getCmd(43), new object[] {TableFeatures + "", tmp + ""}));
													}
													else {
														oGisDB.sqlExec(SysUtils.Format(getCmd(44), new object[] {TableFeatures + "", tmp + ""}));
													}
												}
												else {
													oGisDB.sqlExec(SysUtils.Format(getCmd(45), new object[] {TableFeatures + "", tmp + ""}));
												}
												break;
											}
											case DRAROVEL_FieldType.gisFieldTypeFloat:
											{
												oGisDB.sqlExec(SysUtils.Format(getCmd(45), new object[] {TableFeatures + "", tmp + ""}));
												break;
											}
											default:
											{
												throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0);
											}
										}
										break;
									}
									catch (System.Exception) {
										// On failure the column is retried under the cut name plus
										// a counter 0..255; after attempt 255 the error is raised.
										tmp = SysUtils.Format(Strings.ResourceStrings.ResolveString(410994), new object[] {Borland.Delphi.Units.System.CopyStringPart(tmp, 1, p - 2), j});
										if (j == 255) {
											throw;
										}
									}
									j++;
								} while (j != 256);
								// The field keeps the name that was actually created, so later
								// writes address the right column.
								fld.Saved = true;
								fld.ExportName = tmp;
								fld.Name = fld.ExportName;
								fld.Width = fld.NewWidth;
								fld.Decimal = fld.NewDecimal;
							}
							else {
								if (Borland.Delphi.Units.System.CompareStrings(fld.NewName, fld.Name) != 0) {
									fld.NewName = fld.Name;
									fld.ExportName = fld.Name;
								}
								// Width 1999 marks a long text column, which is never resized; a
								// failed resize puts the requested width back to the stored one.
								if (fld.FieldType == DRAROVEL_FieldType.gisFieldTypeString && fld.Width != 1999 && fld.NewWidth != fld.Width) {
									try {
										oGisDB.sqlExec(SysUtils.Format(getCmd(40), new object[] {TableFeatures + "", tmp + "", fld.NewWidth}));
									}
									catch (System.Exception) {
										fld.NewWidth = fld.Width;
									}
								}
							}
						}
						i++;
					} while (i <= stop);
				}
				finally {
					oGisDB.sqlTransactRestructCommit();
				}
			}
		}

      /// <summary>
      ///   Macro to drop tables.
      ///   </summary>
		protected internal virtual void macroTableDrop() {
			// Each drop is attempted on its own, so a missing table does not keep the others from
			// being dropped.
			if (!IsReadOnly) {
				oGisDB.sqlTransactRestructStart();
				try {
					try {
						oGisDB.sqlExec(SysUtils.Format(getCmd(3), new object[] {TableGeometry + ""}));
					}
					catch (System.Exception) {
					}
					try {
						oGisDB.sqlExec(SysUtils.Format(getCmd(3), new object[] {TableFeatures + ""}));
					}
					catch (System.Exception) {
					}
					try {
						oGisDB.sqlExec(SysUtils.Format(getCmd(26), new object[] {Table + ""}));
					}
					catch (System.Exception) {
					}
				}
				finally {
					oGisDB.sqlTransactRestructCommit();
				}
			}
		}

      /// <summary>
      ///   Macro to set a database field in the master table..
      ///   </summary>
		/// <param name="_id">
      ///   table id
      ///   </param>
		/// <param name="_name">
      ///   field name
      ///   </param>
		/// <param name="_val">
      ///   value to be set
      ///   </param>
		protected internal virtual void macroTableSetField( [In] int _id,  [In] string _name,  [In] [Borland.Vcl.Variant] object _val) {
			int fldid;
			if (!IsReadOnly) {
				try {
					fldid = FindField(_name);
					// Fields known to the layer are written under their export name and width;
					// anything else, such as the uid and extent columns, is written under the
					// given name with width 1.
					if (fldid >= 0 && !FieldInfo(fldid).FileFormat) {
						oGisDB.sqlTableSetField(_id, FieldInfo(fldid).ExportName, _val, FieldInfo(fldid).NewWidth);
					}
					else {
						oGisDB.sqlTableSetField(_id, _name, _val, 1);
					}
				}
				catch (System.Exception) {
				}
			}
		}

      /// <summary>
      ///   Macro to query structure of a SQL table..
      ///   </summary>
		protected internal virtual void macroQueryStructure() {
			Fields.Clear();
			// Structure is read from a query that returns no rows, only the column list.
			oGisDB.sqlQueryOpen(SysUtils.Format(getCmd(17), new object[] {ViewFeatures, SysUtils.Format(Strings.ResourceStrings.ResolveString(411010), new object[] {getCmdGEOUID(0) + ""
				})}), 0);
			oGisDB.sqlQueryStructure(getCmdGEOUID(0) + "", new DRAROVEL_OnLayerAddField(macroAddField));
			oGisDB.sqlQueryClose(0);
		}

      /// <summary>
      ///   Macro to delete a shape.
      ///   </summary>
		/// <param name="_uid">
      ///   shape uid to be deleted
      ///   </param>
		/// <seealso cref="M:LorlaRel.NDK.DRAROVEL_LayerSql.Revert(System.Int32)">Revert Method</seealso>
		protected internal virtual void macroShapeDelete( [In] int _uid) {
			if (!IsReadOnly) {
				try {
					oGisDB.sqlExec(SysUtils.Format(getCmd(25), new object[] {TableGeometry + "", _uid}));
				}
				catch (System.Exception) {
				}
				try {
					oGisDB.sqlExec(SysUtils.Format(getCmd(25), new object[] {TableFeatures + "", _uid}));
				}
				catch (System.Exception) {
				}
			}
		}

      /// <summary>
      ///   Macro to update a shape.
      ///   </summary>
		/// <param name="_shp">
      ///   shape to be updated
      ///   </param>
		/// <param name="_import">
      ///   if True, then it is for import purposes
      ///   </param>
		protected internal virtual void macroShapeUpdate( [In] DRAROVEL_Shape _shp,  [In] bool _import) {
			int shpid;
			int i;
			int tries;
			DRAROVEL_FieldInfo fld;
			object val;
			string s;
			bool found = false;
			if (!IsReadOnly) {
				oGisDB.sqlTransactUpdateStart();
				try {
					shpid = -1;
					// Up to 999 attempts to post the geometry row; each failure with a
					// non-guaranteed uid moves on to the next uid, so concurrent writers that took
					// the same uid are skipped.
					tries = 999;
					do try {
							if (_import) {
								// On import uids are handed out sequentially from lastUid; the
								// first shape seeds it from macroUidNew, later shapes take the
								// previous one plus one.
								shpid = lastUid;
								if (shpid < 0) {
									shpid = macroUidNew(ref found);
								}
								else {
									shpid++;
								}
								// A guaranteed uid is not cached in lastUid, so the next import
								// shape asks macroUidNew again instead of counting on from it.
								if (!found) {
									lastUid = shpid;
								}
								// The append is issued only on the first attempt; later attempts
								// reuse the same pending row and only rewrite its uid and values.
								if (tries == 999) {
									sqlTableAppend(0, TableGeometry);
								}
								macroTableSetField(0, getCmdGEOUID(0), shpid);
							}
							else {
								shpid = _shp.Uid;
								if (MultiUserMode == DRAROVEL_MultiUser.gisSingleUser && _shp.IsNewShape) {
									sqlTableAppend(0, TableGeometry);
								}
								else {
									sqlTableOpenWrite(0, TableGeometry, getCmdGEOUID(0), shpid);
								}
								macroTableSetField(0, getCmdGEOUID(0), shpid);
							}
							macroTableSetField(0, getCmdXMIN(), _shp.Extent.XMin);
							macroTableSetField(0, getCmd(53), _shp.Extent.XMax);
							macroTableSetField(0, getCmdYMIN(), _shp.Extent.YMin);
							macroTableSetField(0, getCmd(55), _shp.Extent.YMax);
							macroTableSetField(0, getCmdSHAPETYPE(), setShapeType(_shp.ShapeType, _shp.Dimension));
							// 2D points are stored only through the extent columns, since
							// readShape rebuilds them from XMIN and YMIN; every other shape also
							// needs the geometry column.
							if (!(_shp is DRAROVEL_ShapePoint) || _shp.Dimension != DRAROVEL_DimensionType.gisDimensionType2D) {
								// optimization for point 2D
								sqlTableSetGeometry(0, getCmdGEOMETRY(), _shp);
							}
							sqlTablePost(0);
							tries = 0;
						}
						catch (System.Exception) {
							// With a guaranteed uid a failure is not a uid collision, so the loop
							// stops without retrying and the row is left unposted.
							if (!found) {
								tries--;
								if (tries <= 0) {
									throw;
								}
								// A random pause of 0..9 ms spreads out competing writers before
								// the last uid is re-read from the table.
								Interop.NativeMethods.Sleep( (uint) Borland.Delphi.Units.System.Random(10));
								lastUid = GetLastUid();
							}
							else {
								break;
							}
						}
					while (tries > 0);
				}
				finally {
					oGisDB.sqlTransactUpdateCommit();
				}
				// Attributes are written only when the layer reads from its own attribute table;
				// with a separate view set, no attribute row is touched.
				if (Borland.Delphi.Units.System.CompareStrings(ViewFeatures, TableFeatures) == 0) {
					// Imported and new shapes get a fresh attribute row; existing shapes are
					// opened by uid for update.
					if (_import || _shp.IsNewShape) {
						sqlTableAppend(1, TableFeatures);
					}
					else {
						sqlTableOpenWrite(1, TableFeatures, getCmdGEOUID(0), shpid);
					}
					macroTableSetField(1, getCmdGEOUID(0), shpid);
					int stop1;
					i = 0;
					stop1 = Fields.Count - 1;
					if (i <= stop1) do {
						fld = FieldInfo(i);
						if (!fld.Deleted && !fld.FileFormat && !fld.Temporary) {
							val = _shp.GetFieldEx(fld.NewName);
							switch (fld.FieldType) {
								case DRAROVEL_FieldType.gisFieldTypeString:
								{
									// A null string value is passed through as null so the column
									// stays null instead of receiving an empty string.
									if (Variants.VarIsNull(val)) {
										macroTableSetField(1, fld.NewName, val);
									}
									else {
										s = LorlaRel.NDK.Units.GisDefs.VarToString(val);
										macroTableSetField(1, fld.NewName, s + "");
									}
									break;
								}
								case DRAROVEL_FieldType.gisFieldTypeNumber:
								{
									macroTableSetField(1, fld.NewName, val);
									break;
								}
								case DRAROVEL_FieldType.gisFieldTypeFloat:
								{
									macroTableSetField(1, fld.NewName, val);
									break;
								}
								case DRAROVEL_FieldType.gisFieldTypeBoolean:
								{
									macroTableSetField(1, fld.NewName, val);
									break;
								}
								case DRAROVEL_FieldType.gisFieldTypeDate:
								{
									macroTableSetField(1, fld.NewName, val);
									break;
								}
								default:
								{
									throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0);
								}
							}
						}
						i++;
					} while (i <= stop1);
					sqlTablePost(1);
				}
			}
		}

      /// <summary>
      ///   Macro to query the last unique id in the table.
      ///   </summary>
		/// <returns>
      ///   tunique id
      ///   </returns>
		protected internal virtual int macroUidLast() {
			object value;
			int result;
			oGisDB.sqlQueryOpen(SysUtils.Format(getCmd(23), new object[] {TableGeometry + ""}), 0);
			try {
				try {
					value = oGisDB.sqlQueryGetField(getCmd(24), 0);
					// An empty geometry table gives null here and reads as 0, so the first new uid
					// becomes 1.
					if (Variants.VarIsNull(value)) {
						result = 0;
					}
					else {
						result = LorlaRel.NDK.Units.GisDefs.VarToInt32(value);
					}
				}
				catch (System.Exception) {
					result = 0;
				}
			}
			finally {
				oGisDB.sqlQueryClose(0);
			}
			return result;
		}

      /// <summary>
      ///   Macro to query the unique id and reserve it.
      ///   </summary>
		/// <returns>
      ///   tunique id
      ///   </returns>
		protected internal virtual int macroUidReserve() {
			int result;
			int shpid;
			int tries;
			result = -1;
			if (!IsReadOnly) {
				bool found = false;
				macroUpdateStart();
				try {
					shpid = -1;
					tries = 999;
					// Reserves a uid by posting a placeholder geometry row with an empty-world
					// extent and shape type 0, so another user cannot take the same uid before the
					// real shape is saved.
					do try {
							if (shpid < 0) {
								shpid = macroUidNew(ref found);
							}
							else {
								shpid++;
							}
							if (tries == 999) {
								sqlTableAppend(0, TableGeometry);
							}
							macroTableSetField(0, getCmdGEOUID(0), shpid);
							macroTableSetField(0, getCmdXMIN(), LorlaRel.NDK.Units.GisDefs.GisNoWorld().XMin);
							macroTableSetField(0, getCmd(53), LorlaRel.NDK.Units.GisDefs.GisNoWorld().XMax);
							macroTableSetField(0, getCmdYMIN(), LorlaRel.NDK.Units.GisDefs.GisNoWorld().YMin);
							macroTableSetField(0, getCmd(55), LorlaRel.NDK.Units.GisDefs.GisNoWorld().YMax);
							macroTableSetField(0, getCmdSHAPETYPE(), (sbyte) 0);
							sqlTablePost(0);
							tries = 0;
						}
						catch (System.Exception) {
							if (!found) {
								tries--;
								if (tries <= 0) {
									throw;
								}
								Interop.NativeMethods.Sleep( (uint) Borland.Delphi.Units.System.Random(10));
								lastUid = GetLastUid();
							}
							else {
								break;
							}
						}
					while (tries > 0);
					// Returns the last uid tried; on a guaranteed uid whose post failed this is
					// the uid the loop stopped on.
					result = shpid;
				}
				finally {
					macroUpdateEnd();
				}
			}
			return result;
		}

      /// <summary>
      ///   Macro to query the guaranted new uid in the table.
      ///   </summary>
		/// <param name="_guaranted">
      ///   set to True if the returned uid is guaranteed to be free
      ///   </param>
		/// <returns>
      ///   new uid
      ///   </returns>
		protected internal virtual int macroUidNew(ref bool _guaranted) {
			// Default policy: one more than the largest stored uid, never guaranteed. With uids
			// 1..41 stored this returns 42, and a concurrent writer may return 42 as well, which
			// is why callers retry.
			int result;
			_guaranted = false;
			result = macroUidLast() + 1;
			return result;
		}

      /// <summary>
      ///   Macro to query uid record.
      ///   </summary>
		/// <param name="_uid">
      ///   shape uid to be fetch
      ///   </param>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		/// <returns>
      ///   record on position
      ///   </returns>
		protected internal virtual bool macroFetchRecord( [In] int _uid,  [In] int _cursor) {
			bool result;
			bool needFetch = true;
			// Reuses the open query when it already sits on the requested uid; otherwise it
			// reopens the cursor with a uid-specific select. Returns true only when it had to
			// requery.
			if (!oGisDB.sqlQueryEof(_cursor)) {
				if (LorlaRel.NDK.Units.GisDefs.VarToInt32(sqlQueryGetGEOUID(_cursor)) == _uid) {
					needFetch = false;
				}
			}
			if (needFetch) {
				oGisDB.sqlQueryClose(_cursor);
				oGisDB.sqlQueryOpen(SysUtils.Format(getCmd(18), new object[] {ViewFeatures, TableGeometry, _uid
					}), _cursor);
			}
			result = needFetch;
			return result;
		}

      /// <summary>
      ///   Fetch a field from the attribure database for a given uid.
      ///   </summary>
		/// <param name="_uid">
      ///   shape uid to be fetch
      ///   </param>
		/// <param name="_field">
      ///   field name
      ///   </param>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		/// <returns>
      ///   field value or Unassigned if not found
      ///   </returns>
		[return: Borland.Vcl.Variant]
		protected internal override object getFieldInternal( [In] int _uid,  [In] string _field,  [In] int _cursor) {
			object result;
			macroFetchRecord(_uid, _cursor);
			if (!oGisDB.sqlQueryEof(_cursor)) {
				try {
					// The uid column name is ambiguous in the joined query, so it is read by its
					// table-qualified name.
					if (Borland.Delphi.Units.System.CompareStrings(_field, getCmdGEOUID(0)) == 0) {
						result = oGisDB.sqlQueryGetField(getCmdGEOUID(1), _cursor);
					}
					else {
						result = oGisDB.sqlQueryGetField(_field, _cursor);
					}
				}
				catch (System.Exception) {
					result = Variants.Unassigned();
				}
			}
			else {
				result = Variants.Unassigned();
			}
			return result;
		}

      /// <summary>
      ///   Open a database.
      ///   </summary>
		protected internal override void setUp() {
			DRAROVEL_DimensionType _dim = default (DRAROVEL_DimensionType);
			FUseRTree = false;
			// The R-tree is turned off before opening; the database does spatial filtering in
			// cursorFirst.
			base.setUp();
			macroConnect();
			MultiUserMode = oGisDB.MultiUserMode;
			oGisDB.sqlQueryOpen(SysUtils.Format(getCmd(14), new object[] {Table + ""}), 0);
			// A missing master row leaves type, extent and structure unset.
			if (!oGisDB.sqlQueryEof(0)) {
				// load extent, shape type and structure
				try {
					int dt = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlQueryGetField(getCmd(56), 0));
					checkShapeType(dt, ref ShapeKind, ref _dim);
					DefaultDimension = _dim;
				}
				catch (System.Exception) {
					ShapeKind = DRAROVEL_ShapeType.gisShapeTypeUnknown;
				}
				try {
					DRAROVEL_Extent ext = default (DRAROVEL_Extent);
					ext.XMin = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(52), 0));
					ext.XMax = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(53), 0));
					ext.YMin = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(54), 0));
					ext.YMax = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(55), 0));
					this.Extent = ext;
				}
				catch (System.Exception) {
					Extent = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
				}
				// projection is optional
				object val = oGisDB.sqlQueryGetField(getCmd(57), 0);
				if (!Variants.VarIsNull(val) && !Variants.VarIsEmpty(val)) {
					SetCSByWKT(LorlaRel.NDK.Units.GisDefs.VarToString(val));
				}
				oGisDB.sqlQueryClose(0);
				macroQueryStructure();
				// fixGEOUID is reset on every open.
				fixGEOUID = -1;
				FFileInfo = Strings.ResourceStrings.ResolveString(411022);
				switch (DefaultDimension) {
					case DRAROVEL_DimensionType.gisDimensionTypeZ:
					case DRAROVEL_DimensionType.gisDimensionTypeM:
					case DRAROVEL_DimensionType.gisDimensionTypeZM:
					{
						FFileInfo += Strings.ResourceStrings.ResolveString(411098);
						break;
					}
				}
			}
		}

      /// <summary>
      ///   Overloaded function implementing Cursor protocol.
      ///   </summary>
		/// <returns>
      ///   newly created cursor
      ///   </returns>
		protected internal override int cursorOpen() {
			int result;
			result = base.cursorOpen();
			// The slot array grows to fit the highest cursor id; slots below it keep their state.
			if (cursorSql == null || cursorSql.Length <= result) System.Array.Resize(ref cursorSql, result + 1);
			cursorSql[result].IsOpen = true;
			cursorSql[result].PointShape = new DRAROVEL_ShapePoint( null, null, false, -1, null);
			cursorSql[result].MultiPointShape = new DRAROVEL_ShapeMultiPoint( null, null, false, -1, null);
			cursorSql[result].ArcShape = new DRAROVEL_ShapeArc( null, null, false, -1, null);
			cursorSql[result].PolygonShape = new DRAROVEL_ShapePolygon( null, null, false, -1, null);
			cursorSql[result].IsUidSearch = false;
			// Cursor 0 is the layer's default query slot used by the macros; only extra cursors
			// are registered with the database object.
			if (result > 0) {
				oGisDB.cursorOpen(result);
			}
			return result;
		}

      /// <summary>
      ///   Overloaded function implementing Cursor protocol.
      ///   </summary>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		protected internal override void cursorClose( [In] int _cursor) {
			int i;
			cursorSql[_cursor].IsOpen = false;
			object dummy = cursorSql[_cursor].PointShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy);
			cursorSql[_cursor].PointShape = dummy as DRAROVEL_ShapePoint;
			object dummy1 = cursorSql[_cursor].MultiPointShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy1);
			cursorSql[_cursor].MultiPointShape = dummy1 as DRAROVEL_ShapeMultiPoint;
			object dummy2 = cursorSql[_cursor].ArcShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy2);
			cursorSql[_cursor].ArcShape = dummy2 as DRAROVEL_ShapeArc;
			object dummy3 = cursorSql[_cursor].PolygonShape;
			LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy3);
			cursorSql[_cursor].PolygonShape = dummy3 as DRAROVEL_ShapePolygon;
			// Trailing closed slots are trimmed from the end; a closed slot below an open one
			// stays in place so cursor ids never shift.
			i = (cursorSql != null ? cursorSql.Length : 0) - 1;
 			if (i >= 0) do {
				if (!cursorSql[i].IsOpen) {
					System.Array.Resize(ref cursorSql, i);
				}
				else {
					break;
				}
				i--;
			} while (i != -1);
			if (_cursor > 0 && oGisDB != null) {
				oGisDB.cursorClose(_cursor);
			}
			base.cursorClose( _cursor);
		}

      /// <summary>
      ///   Move to the first record (in accordance with the bounding box).
      ///   Don't use it directly - use pure virtual CursorFirst instead.
      ///   </summary>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		/// <param name="_viewerCS">
      ///   if True, convert shapes into viewer coordinate space
      ///   </param>
		/// <param name="_extent">
      ///   bounding box in viewer space
      ///   </param>
		/// <param name="_query">
      ///   SQL where to be used; if empty then ignored
      ///   </param>
		/// <param name="_shape">
      ///   iterate using shape
      ///   </param>
		/// <param name="_de9i">
      ///   special condition as in DE-9IM query
      ///   </param>
		/// <param name="_skipDeleted">
      ///   if True then deleted shapes are skipped
      ///   </param>
		protected internal override void cursorFirst( [In] int _cursor,  [In] bool _viewerCS,  [In] DRAROVEL_Extent _extent,  [In] string _query,
       [In] DRAROVEL_Shape _shape,  [In] string _de9i,  [In] bool _skipDeleted) {
			// Code pages are copied to the database object before opening so this cursor's reads
			// use the layer's current settings.
			iCodePage = CodePage;
			iOutCodePage = OutCodePage;
			iJoinCodePage = JoinCodePage;
			oGisDB.iCodePage = iCodePage;
			oGisDB.iOutCodePage = iOutCodePage;
			cursorSql[_cursor].CurrentShape = null;
			try {
				base.cursorFirstInternal(_cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted);
				prepareCandidates(_cursor);
				string sql_query;
				string bakJoinExtra;
				// make macro expansion before other context-dependent macros
				sql_query = LorlaRel.NDK.Units.GisDefs.ExpandSQLMacros(cursorState[_cursor].Query, FSQLDialectList);
				sql_query = LorlaRel.NDK.Units.GisDefs.ReplaceSQLToken(sql_query, Strings.ResourceStrings.ResolveString(411108), getCmdGEOUID(1) + "");
				// Queries with tokens the database cannot evaluate are opened without the filter;
				// cursorNext then checks scope on each shape instead.
				cursorSql[_cursor].HasSqlTokens = LorlaRel.NDK.Units.GisDefs.TestSQLTokens(sql_query, Strings.ResourceStrings.ResolveString(411126));
				// When there is no join key, or it names the uid column, results are ordered by
				// the qualified uid; otherwise by the join key.
				if (cursorSql[_cursor].IsUidSearch || Borland.Delphi.Units.System.CompareStrings(JoinPrimary, "") == 0 || SysUtils.CompareText(JoinPrimary, Strings.ResourceStrings.ResolveString(411216)) == 0 || SysUtils.CompareText(JoinPrimary, getCmdGEOUID(0)) == 0 || SysUtils.CompareText(JoinPrimary, getCmdGEOUID(1)) == 0) {
					bakJoinExtra = Strings.ResourceStrings.ResolveString(411234) + getCmdGEOUID(1);
				}
				else {
					bakJoinExtra = Strings.ResourceStrings.ResolveString(411258) + JoinPrimary;
				}
				DRAROVEL_Extent saveExtent;
				bool short_query;
				// Whole-world and empty extents always use the unrestricted query.
				if (LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(cursorState[_cursor].RawExtent) || LorlaRel.NDK.Units.GisDefs.GisIsNoWorld(cursorState[_cursor].RawExtent)) {
					short_query = false;
				}
				else {
					// The extent filter is used only when the requested area is below a quarter of
					// the layer's area. Example: layer 100 x 100 = 10000, request 40 x 40 = 1600 <
					// 2500, so it is filtered; 60 x 60 = 3600 is not.
					short_query = LorlaRel.NDK.Units.GisDefs.GisExtentArea(cursorState[_cursor].Extent) < LorlaRel.NDK.Units.GisDefs.GisExtentArea(this.Extent) / 4;
				}
				if (LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(cursorState[_cursor].RawExtent) || !short_query) {
					// whole world or a large part of it
					if (Borland.Delphi.Units.System.CompareStrings(sql_query, "") == 0 || cursorSql[_cursor].HasSqlTokens) {
						oGisDB.sqlQueryOpen(SysUtils.Format(getCmd(21) + bakJoinExtra, new object[] {ViewFeatures, TableGeometry}), _cursor);
					}
					else {
						oGisDB.sqlQueryOpen(SysUtils.Format(getCmd(22) + bakJoinExtra, new object[] {ViewFeatures, TableGeometry, sql_query}), _cursor);
					}
				}
				else {
					// Clips the extent to plus or minus 1e37 so the values written into SQL stay
					// finite.
					saveExtent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(cursorState[_cursor].Extent, LorlaRel.NDK.Units.GisDefs.GisExtent(-1.0e+37, -1.0e+37, 1.0e+37, 1.0e+37));
					// extent limited query
					if (Borland.Delphi.Units.System.CompareStrings(sql_query, "") == 0 || cursorSql[_cursor].HasSqlTokens) {
						oGisDB.sqlQueryOpen(SysUtils.Format(getCmd(19) + bakJoinExtra, new object[] {ViewFeatures, TableGeometry, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(saveExtent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(saveExtent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(saveExtent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(saveExtent.YMax)
							}), _cursor);
					}
					else {
						oGisDB.sqlQueryOpen(SysUtils.Format(getCmd(20) + bakJoinExtra, new object[] {ViewFeatures, TableGeometry, sql_query, LorlaRel.NDK.Units.GisDefs.DotFloatToStr(saveExtent.XMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(saveExtent.XMax), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(saveExtent.YMin), LorlaRel.NDK.Units.GisDefs.DotFloatToStr(saveExtent.YMax)
							}), _cursor);
					}
				}
				cursorSql[_cursor].IsEof = false;
				// The first fetch must read the current row, not skip it; cursorNext advances only
				// after the first call.
				cursorSql[_cursor].IsFirstFetch = true;
				cursorNext(_cursor);
			}
			catch (System.Exception) {
				cursorSql[_cursor].IsEof = true;
			}
		}

      /// <summary>
      ///   Move to the next record in the cursor (on current cursor position).
      ///   Don't use it directly - use pureVitrual CursorNext insead.
      ///   </summary>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		protected internal override void cursorNext( [In] int _cursor) {
			try {
				while (!cursorEof(_cursor)) {
					if (hourglassShake()) {
						cursorSql[_cursor].CurrentShape = null;
						break;
					}
					cursorSql[_cursor].CurrentShape = null;
					// The first call after cursorFirst reads the row the query is already on;
					// later calls move forward first.
					if (!oGisDB.sqlQueryEof(_cursor) && !cursorSql[_cursor].IsFirstFetch) {
						oGisDB.sqlQueryMoveNext(_cursor);
					}
					cursorSql[_cursor].IsFirstFetch = false;
					if (!oGisDB.sqlQueryEof(_cursor)) {
						readShape(_cursor);
					}
					// When the query is exhausted, edited shapes held in memory as candidates are
					// returned next, and only after those does the cursor end.
					if (cursorSql[_cursor].CurrentShape == null) {
						cursorSql[_cursor].CurrentShape = nextCandidate(_cursor);
						if (cursorSql[_cursor].CurrentShape == null) {
							cursorSql[_cursor].IsEof = true;
							break;
						}
					}
					// Removing the candidate keeps an edited shape that was also returned from the
					// query from being listed twice.
					removeCandidate(_cursor, cursorSql[_cursor].CurrentShape);
					if (!cursorState[_cursor].SkipDeleted || !cursorSql[_cursor].CurrentShape.IsDeleted) {
						// Cheap accept: a plain shape with no tokens, no shape filter and no
						// small-size paint test is taken as is; otherwise the full scope test
						// decides.
						if (!cursorSql[_cursor].CurrentShape.IsEditable && !cursorSql[_cursor].HasSqlTokens && cursorState[_cursor].Shape == null && (Viewer == null || !Viewer.InPaint || cursorSql[_cursor].CurrentShape.SmartSize == 0) || isInScope(cursorSql[_cursor].CurrentShape, _cursor)) {
							break;
						}
					}
				}
			}
			catch (System.Exception) {
				cursorSql[_cursor].IsEof = true;
			}
		}

      /// <summary>
      ///   Check if cursor reaches end of records.
      ///   </summary>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		/// <returns>
      ///   True if there no more records
      ///   </returns>
		protected internal override bool cursorEof( [In] int _cursor) {
			bool result;
			result = cursorSql[_cursor].IsEof;
			return result;
		}

      /// <summary>
      ///   Retrieve the shape on the current cursor position.
      ///   </summary>
		/// <param name="_cursor">
      ///   cursor id
      ///   </param>
		/// <returns>
      ///   shape instance
      ///   </returns>
		protected internal override DRAROVEL_Shape cursorShape( [In] int _cursor) {
			DRAROVEL_Shape result;
			if (cursorSql[_cursor].CurrentShape != null) {
				result = cursorSql[_cursor].CurrentShape;
			}
			else {
				result = base.cursorShape(_cursor);
			}
			return result;
		}

      /// <summary>
      ///   Destroy an instance.
      ///   </summary>
		protected internal override void doDestroy() {
			base.doDestroy();
		}

      /// <summary>
      ///   Create an abstract layer SQL class.
      ///   </summary>
		public DRAROVEL_LayerSqlAbstract() 
       : base() {
			FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable;
			lastNewUid = -1;
		}

      /// <summary>
      ///   Build an internal layer. Layer is created and inserted into the Viewer,
      ///   but for the file based layers opened but not stored.
      ///   Attention! Internal layer should always use full path to file in parameter named _path.
      ///   </summary>
		/// <param name="_path">
      ///   (GUID, URL, full path) name of the layer
      ///   </param>
		/// <param name="_extent">
      ///   initial extent
      ///   </param>
		/// <param name="_type">
      ///   shape type
      ///   </param>
		/// <param name="_dim">
      ///   shape dimension
      ///   </param>
		public override void Build( [In] string _path,  [In] DRAROVEL_Extent _extent,  [In] DRAROVEL_ShapeType _type,  [In] DRAROVEL_DimensionType _dim) {
			DRAROVEL_LayerSqlAbstract tmp;
			base.Build(_path, _extent, _type, _dim);
			if (!IsReadOnly) {
				if (Borland.Delphi.Units.System.CompareStrings(_path, "") != 0) {
					// A fresh instance of the same class connects to the given path so this
					// layer's own connection and state are left alone.
					tmp = System.Activator.CreateInstance( GetType()) as DRAROVEL_LayerSqlAbstract;
					try {
						tmp.FSQLParameters.Assign(FSQLParameters);
						tmp.Path = _path;
						tmp.oGisDB.set_OnSQLExecute(oGisDB.get_OnSQLExecute());
						tmp.macroConnect();
						try {
							try {
								tmp.macroMasterCreate();
							}
							catch (System.Exception) {
							}
							// Old tables are dropped first so building over an existing layer
							// starts empty; a failed drop is ignored.
							try {
								tmp.macroTableDrop();
							}
							catch (System.Exception) {
							}
							tmp.macroTableCreate(_extent, _type);
						}
						finally {
							tmp.macroDisconnect();
						}
					}
					finally {
						object dummy = tmp;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy);
						tmp = dummy as DRAROVEL_LayerSqlAbstract;
					}
				}
				else {
					macroConnect();
					try {
						try {
							macroMasterCreate();
						}
						catch (System.Exception) {
						}
						macroTableCreate(_extent, _type);
					}
					finally {
						macroDisconnect();
					}
				}
			}
		}

      /// <summary>
      ///   Copy an entire layer into a new one (like calling a Build function) and populate it.
      ///   <para>
      ///     Should not be used to merge. See also <see cref="M:LorlaRel.NDK.DRAROVEL_LayerSql.MergeLayer(LorlaRel.NDK.DRAROVEL_LayerVector,LorlaRel.NDK.DRAROVEL_Extent,LorlaRel.NDK.DRAROVEL_ShapeType,System.String,System.Boolean,System.Boolean)">
      ///           MergeLayer method</see>
		///   </para>
		/// </summary>
		/// <param name="_layer">
      ///   a vector layer from which data will be taken
      ///   </param>
		/// <param name="_extent">
      ///   clipping extent
      ///   </param>
		/// <param name="_type">
      ///   shape type
      ///   </param>
		/// <param name="_scope">
      ///   calculation scope
      ///   </param>
		/// <param name="_truncated">
      ///   if True, shapes should be truncated to the clipping extent, otherwise shapes
      ///   <para>
      ///     intersecting with the clipping extent will be savedas is (whole shape).
      ///     </para>
		///   <para>
      ///     It should be fasleonly if converting vector layer into a grid layer.
      ///     </para>
		/// </param>
		public override void ImportLayer( [In] DRAROVEL_LayerVector _layer,  [In] DRAROVEL_Extent _extent,  [In] DRAROVEL_ShapeType _type,  [In] string
       _scope,  [In] bool _truncated) {
			DRAROVEL_ShapeType shape_type;
			DRAROVEL_Shape shape_s;
			DRAROVEL_Shape shape;
			uint cnt = 0;
			int max_uid;
			bool first;
			bool user_break = false;
			if (!IsReadOnly && _layer != null) {
				max_uid = _layer.GetLastUid();
				Extent = _layer.Extent;
				shape_type = _type;
				first = true;
				if (_layer.Viewer != null) {
					_layer.Viewer.BusyPrepare(_layer, SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] {Name + ""}));
				}
				string tmpFldVis = FViewFeatures;
				if (AssignedEventBusy()) FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, user_break));
				try {
					// Any existing tables are dropped before the rebuild; failure here, for
					// example when nothing exists yet, is ignored.
					try {
						macroConnect();
						macroTableDrop();
						macroDisconnect();
					}
					catch (System.Exception) {
					}
					ViewFeatures = "";
					// The layer is built with a zero extent; the real extent is grown from
					// imported shapes and written at the end.
					Build(Path, LorlaRel.NDK.Units.GisDefs.GisExtent(0, 0, 0, 0), _type, _layer.DefaultDimension);
					DRAROVEL_DimensionType toShp_def_dim = _layer.DefaultDimension;
					SupportedDimensions = _layer.SupportedDimensions;
					macroConnect();
					ViewFeatures = "";
					Fields.Clear();
					ImportStructure(_layer);
					int maxsize = 16;
					try {
						maxsize = SysUtils.StrToInt(getCmd(49));
					}
					catch (System.Exception) {
						maxsize = 16;
					}
					PrepareExportFieldNames(maxsize, false, false);
					macroTableAlter(this);
					macroUpdateStart();
					try {
						DRAROVEL_LayerVectorEnumerator enumerator = _layer.Loop(_extent, _scope).GetEnumerator();
						try {
							while (enumerator.MoveNext()) {
								shape_s = enumerator.GetCurrent();
								shape = shape_s.PrepareExportShape(CS, _extent, _truncated, true);
								if (shape != null) {
									try {
										if (!shape.IsDeleted) {
											if (shape.ShapeType == shape_type || shape_type == DRAROVEL_ShapeType.gisShapeTypeUnknown) {
												//Add to update table
												if (first) {
													// The first imported shape sets the extent and the
													// dimension written to the master table.
													Extent = shape.Extent;
													first = false;
													toShp_def_dim = shape.Dimension;
												}
												else {
													Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shape.Extent);
												}
												macroShapeUpdate(shape, true);
											}
										}
									}
									finally {
										// PrepareExportShape may return the source shape itself;
										// only a separate copy is freed here.
										if (!object.ReferenceEquals(shape_s, shape)) {
											object dummy = shape;
											LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy);
											shape = dummy as DRAROVEL_Shape;
										}
									}
								}
								// Progress is reported on the 2nd, 102nd, 202nd shape and so on.
								if (cnt % 100u == 1u) {
									if (_layer.Viewer != null) {
										_layer.Viewer.BusyShake(_layer, shape_s.Uid, max_uid, ref user_break);
										if (user_break) {
											break;
										}
									}
									if (AssignedEventBusy()) FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(shape_s.Uid, max_uid, user_break));
								}
								cnt++;
							}
						}
						finally {
							object dummy3 = enumerator;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy3);
							enumerator = dummy3 as DRAROVEL_LayerVectorEnumerator;
						}
					}
					finally {
						// The master row is updated even after a break or an error, so the stored
						// extent covers what was written.
						macroMasterUpdate(Extent, shape_type, Table, toShp_def_dim);
						macroUpdateEnd();
						FIsModified = false;
					}
				}
				finally {
					try {
						macroDisconnect();
						Items.Clear();
						Fields.Clear();
						FIsModified = false;
						FIsOpened = false;
						ViewFeatures = tmpFldVis;
						// The layer is reopened from the database so memory matches the imported
						// tables; errors here are ignored.
						Open();
					}
					catch (System.Exception) {
					}
					if (_layer.Viewer != null) {
						_layer.Viewer.BusyRelease(_layer);
					}
					if (AssignedEventBusy()) FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, user_break));
				}
			}
		}

      /// <summary>
      ///   Merge an entire layer with another one, adding shapes from the second layer,
      ///   converting coordinate system on the fly.
      ///   </summary>
		/// <param name="_layer">
      ///   a vector layer from which data will be taken
      ///   </param>
		/// <param name="_extent">
      ///   clipping extent
      ///   </param>
		/// <param name="_type">
      ///   shape type
      ///   </param>
		/// <param name="_scope">
      ///   calculation scope
      ///   </param>
		/// <param name="_truncated">
      ///   if True, shapes should be truncated to the clipping extent
      ///   </param>
		/// <param name="_restrict">
      ///   if True, check for attribute table structure (do not call procedure
      ///   <see cref="M:LorlaRel.NDK.DRAROVEL_LayerSql.ImportStructure(LorlaRel.NDK.DRAROVEL_LayerVector)">ImportStructure</see>)   
		/// </param>
		public override void MergeLayer( [In] DRAROVEL_LayerVector _layer,  [In] DRAROVEL_Extent _extent,  [In] DRAROVEL_ShapeType _type,  [In] string
       _scope,  [In] bool _truncated,  [In] bool _restrict) {
			DRAROVEL_ShapeType shape_type;
			DRAROVEL_Shape shape_s;
			DRAROVEL_Shape shape;
			uint cnt;
			int max_uid;
			bool first;
			bool user_break = false;
			if (!IsReadOnly && _layer != null) {
				string tmpFldVis = FViewFeatures;
				macroConnect();
				max_uid = _layer.GetLastUid();
				Extent = Extent;
				// An extent of the whole world means nothing was stored yet, so the first merged
				// shape replaces it rather than being joined to it.
				first = LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(Extent);
				cnt = 0;
				shape_type = _type;
				if (_layer.Viewer != null) {
					_layer.Viewer.BusyPrepare(_layer, SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] {Name + ""}));
				}
				if (AssignedEventBusy()) FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, user_break));
				try {
					int maxsize = 16;
					try {
						maxsize = SysUtils.StrToInt(getCmd(49));
					}
					catch (System.Exception) {
						maxsize = 16;
					}
					ViewFeatures = "";
					PrepareExportFieldNames(maxsize, false, false);
					_layer.PrepareExportFieldNames(maxsize, !object.ReferenceEquals(this, _layer), false);
					MergeStructure(_layer, _restrict, true);
					macroUpdateStart();
					try {
						DRAROVEL_LayerVectorEnumerator enumerator = _layer.Loop(_extent, _scope).GetEnumerator();
						try {
							while (enumerator.MoveNext()) {
								shape_s = enumerator.GetCurrent();
								shape = shape_s.PrepareExportShape(CS, _extent, _truncated, true);
								if (shape != null) {
									try {
										if (!shape.IsDeleted) {
											if (shape.ShapeType == shape_type || shape_type == DRAROVEL_ShapeType.gisShapeTypeUnknown) {
												//Add to update table
												if (first) {
													Extent = shape.Extent;
													first = false;
												}
												else {
													Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shape.Extent);
												}
												macroShapeUpdate(shape, true);
											}
										}
									}
									finally {
										if (!object.ReferenceEquals(shape_s, shape)) {
											object dummy = shape;
											LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy);
											shape = dummy as DRAROVEL_Shape;
										}
									}
								}
								// The counter is increased twice per shape, so progress is
								// reported on a different pattern than in ImportLayer.
								cnt++;
								if (cnt % 100u == 1u) {
									if (_layer.Viewer != null) {
										_layer.Viewer.BusyShake(_layer, shape_s.Uid, max_uid, ref user_break);
										if (user_break) {
											break;
										}
									}
									if (AssignedEventBusy()) FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(shape_s.Uid, max_uid, user_break));
								}
								cnt++;
							}
						}
						finally {
							object dummy1 = enumerator;
							LorlaRel.NDK.Units.GisDefs.FreeObject( ref dummy1);
							enumerator = dummy1 as DRAROVEL_LayerVectorEnumerator;
						}
					}
					finally {
						macroMasterUpdate(Extent, shape_type, Table, DefaultDimension);
						macroUpdateEnd();
						FIsModified = false;
					}
				}
				finally {
					ViewFeatures = tmpFldVis;
					if (_layer.Viewer != null) {
						_layer.Viewer.BusyRelease(_layer);
					}
					if (AssignedEventBusy()) FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, user_break));
				}
			}
		}

      /// <summary>
      ///   Ensure that field struct is proper.
      ///   </summary>
		public void ReStructure() {
			macroQueryStructure();
		}

      /// <summary>
      ///   Get a SQL layers names and types. It is important that _context
      ///   differ for different layers, databoases and users.
      ///   <para>
      ///     It will create a layer instance itself.
      ///     </para>
		/// </summary>
		/// <returns>
      ///   list with layer names
      ///   </returns>
		public override TStrings GetAvailableLayers() 
       {

			int type;
			TStrings result = new TStringList();
			try {
				macroConnect();
				try {
					try {
						oGisDB.sqlQueryOpen(getCmd(15), 0);
						while (!oGisDB.sqlQueryEof(0)) {
							string val = LorlaRel.NDK.Units.GisDefs.VarToString(oGisDB.sqlQueryGetFieldById(0, 0));
							type = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlQueryGetFieldById(1, 0));
							// List codes here run 1..5, while setShapeType stores 2..6; unknown is
							// 0 in both.
							switch ((DRAROVEL_ShapeType)type) {
								case DRAROVEL_ShapeType.gisShapeTypePoint:
								{
									type = 1;
									break;
								}
								case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
								{
									type = 2;
									break;
								}
								case DRAROVEL_ShapeType.gisShapeTypeArc:
								{
									type = 3;
									break;
								}
								case DRAROVEL_ShapeType.gisShapeTypePolygon:
								{
									type = 4;
									break;
								}
								case DRAROVEL_ShapeType.gisShapeTypeComplex:
								{
									type = 5;
									break;
								}
								case DRAROVEL_ShapeType.gisShapeTypeUnknown:
								default:
								{
									type = 0;
									break;
								}
							}
							result.AddObject(val, type);
							oGisDB.sqlQueryMoveNext(0);
						}
					}
					catch (System.Exception) {
					}
				}
				finally {
					oGisDB.sqlQueryClose(0);
					macroDisconnect();
				}
			}
			catch (System.Exception) {
			}
			return result;
		}

      /// <summary>
      ///   Find the shape with a given uid and move current cursor to its position.
      ///   Elsewhere (if not found) return null.
      ///   </summary>
		/// <param name="_uid">
      ///   uid of the shape to find
      ///   </param>
		/// <param name="_cursor">
      ///   cust cursor to be prepared for GetShape/DRAROVEL_LayerAbstract.CursorShape and .CursorNextShape
      ///   </param>
		/// <returns>
      ///   shape - if found
      ///   </returns>
		/// <exception cref="T:LorlaRel.NDK.DRAROVEL_EGIS_Exception">
      ///   Exception
      ///   </exception>
		/// <remarks>
      ///   The layer have to be opened.
      ///   </remarks>
		/// <remarks>
      ///   This method is mainly for internal use only.
      ///   </remarks>
		public override DRAROVEL_Shape GetShape( [In] int _uid,  [In] int _cursor) {
			DRAROVEL_Shape result;
			result = base.GetShape(_uid, _cursor);
			if (result == null) {
				// Checks the shape already on the cursor before scanning forward.
				if (cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid) {
					result = cursorShape(_cursor);
				}
				else {
					bool found = false;
					while (!cursorEof(_cursor)) {
						cursorNext(_cursor);
						if (cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid) {
							result = cursorShape(_cursor);
							found = true;
							break;
						}
					}
					if (!found) {
						// additional check - on some databases order by is needed
						cursorSql[_cursor].IsUidSearch = true;
						try {
							cursorFirst(_cursor, false, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), SysUtils.Format(getCmd(47), new object[] {getCmdGEOUID(1) + ""
								, _uid, getCmdGEOUID(1) + "", _uid + 500}), null, "", true);
						}
						finally {
							cursorSql[_cursor].IsUidSearch = false;
						}
						if (cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid) {
							result = cursorShape(_cursor);
						}
					}
				}
			}
			return result;
		}

      /// <summary>
      ///   Fetch last UID present in a layer for newly added shape.
      ///   </summary>
		/// <returns>
      ///   last uid
      ///   </returns>
		public override int GetLastUid() {
			int uid;
			int result;
			// In single-user mode the largest uid is read from the database once and then only
			// advanced in memory by GetNewUid.
			if (MultiUserMode == DRAROVEL_MultiUser.gisSingleUser) {
				if (lastNewUid == -1) {
					lastNewUid = macroUidLast();
				}
				result = lastNewUid;
			}
			else {
				// In multi-user mode the database is asked every time, and the larger of it and
				// the in-memory value wins, so uids taken by other users are not reused.
				uid = macroUidLast();
				result = base.GetLastUid();
				if (uid > result) {
					result = uid;
				}
			}
			return result;
		}

      /// <summary>
      ///   Fetch new UID which is never 0.
      ///   </summary>
		/// <returns>
      ///   new uid
      ///   </returns>
		/// <remarks>
      ///   The layer have to be opened.
      ///   </remarks>
		public override int GetNewUid() {
			int result;
			// Single-user uids come from the in-memory counter; GetLastUid must have seeded
			// lastNewUid first, otherwise counting starts from -1 and the first uid returned is 0.
			if (MultiUserMode == DRAROVEL_MultiUser.gisSingleUser) {
				lastNewUid++;
				result = lastNewUid;
			}
			else {
				// Multi-user uids are reserved in the database so two clients cannot both get the
				// same one.
				result = macroUidReserve();
			}
			return result;
		}

      /// <summary>
      ///   Saves the layer file with all its shapes if Layer is not read-only.
      ///   Eventually whole cache is saved.
      ///   Cm. also:
      ///   <list type="bullet">
      ///     
      ///     <item>
      ///        <see cref="M:LorlaRel.NDK.DRAROVEL_LayerAbstract.SaveAll">DRAROVEL_LayerAbstract.SaveAll</see>
      ///          
      ///       </item>
      ///       
      ///     <item>
      ///        <see cref="P:LorlaRel.NDK.DRAROVEL_LayerAbstract.IsCached">DRAROVEL_LayerAbstract.IsCached</see>
      ///          
      ///       </item>
      ///       
      ///     <item>
      ///        <see cref="P:LorlaRel.NDK.DRAROVEL_LayerAbstract.IsModified">DRAROVEL_LayerAbstract.IsModified</see>
      ///          
      ///       </item>
      ///       
      ///     <item>
      ///        <see cref="T:LorlaRel.NDK.DRAROVEL_HashAbstract">DRAROVEL_HashAbstract</see>
      ///         
      ///       </item>
      ///       
      ///   </list>
		///   
      ///   .
      ///   </summary>
		/// <remarks>
      ///   The layer have to be opened.
      ///   </remarks>
		/// <exception cref="T:LorlaRel.NDK.EGIS_Exception">
      ///   for any error
      ///   </exception>
		public override void SaveData() {
			DRAROVEL_Shape shape;
			int i;
			uint cnt = 0;
			bool first;
			int max_cnt;
			bool user_break = false;
			if (!IsReadOnly) {
				iCodePage = CodePage;
				iOutCodePage = OutCodePage;
				iJoinCodePage = JoinCodePage;
				base.SaveData();
				max_cnt = Items.Count;
				if (Viewer != null) {
					Viewer.BusyPrepare(this, SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] {Name + ""}));
				}
				try {
					macroConnect();
					macroTableAlter(this);
					first = true;
					bool alreadyUpdated = false;
					macroUpdateStart();
					try {
						int stop;
						i = 0;
						stop = Items.Count - 1;
						if (i <= stop) do {
							shape = (Items[i]) as DRAROVEL_Shape;
							// Only modified shapes are written; deleted ones are removed from both
							// tables.
							if (shape.IsModified) {
								if (shape.IsDeleted) {
									macroShapeDelete(shape.Uid);
								}
								else {
									if (first) {
										// An empty or whole-world extent is replaced by the first
										// saved shape's extent, so it does not swallow the real
										// data.
										if (LorlaRel.NDK.Units.GisDefs.GisIsNoWorld(Extent) || LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(Extent)) {
											Extent = shape.Extent;
										}
										first = false;
									}
									Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shape.Extent);
									macroShapeUpdate(shape, false);
									cnt++;
									if (cnt % 100u == 1u && Viewer != null) {
										Viewer.BusyShake(this, i + 1, max_cnt, ref user_break);
                              if (user_break) 
                                 break;
									}
								}
							}
							i++;
						} while (i <= stop);
						alreadyUpdated = true;
					}
					finally {
						// Cached shapes are cleared and the master row updated only when the loop
						// finished without an exception; a user break still counts as finished.
						if (alreadyUpdated) {
							if (first != true) {
								macroMasterUpdate(Extent, DefaultShapeType, Table, DefaultDimension);
							}
							Items.Clear();
						}
						macroUpdateEnd();
						macroQueryStructure();
						FIsModified = false;
						// The cursor's shape may point at a cleared item, so it is dropped.
						cursorSql[0].CurrentShape = null;
					}
				}
				finally {
					if (Viewer != null) {
						Viewer.BusyRelease(this);
					}
				}
			}
		}

      /// <summary>
      ///   Dormant mode (passivation).
      ///   The layer file is closed and all shapes are deleted from the memory.
      ///   If layer is not open then nothing happend.
      ///   </summary>
		public override void Dormant() {
			base.Dormant();
			oGisDB.sqlQueryClose(0);
			oGisDB.sqlTableClose(0);
			oGisDB.sqlTableClose(1);
		}

      /// <summary>
      ///   Master table name.
      ///   </summary>
		[Browsable( false)]
		public string TableMaster {
			get {
				string result;
				result = getTableMaster();
				return result ;
			}
		}

      /// <summary>
      ///   Geometry table name.
      ///   </summary>
		[Browsable( false)]
		public string TableGeometry {
			get {
				string result;
				result = getTableGeometry();
				return result ;
			}
		}

      /// <summary>
      ///   Attribute table name.
      ///   </summary>
		[Browsable( false)]
		public string TableFeatures {
			get {
				string result;
				result = getTableFeatures();
				return result ;
			}
		}

		static DRAROVEL_LayerSqlAbstract() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSql).TypeHandle);
		}

      /// <summary>
      ///   Class factory for the layer class.
      ///   </summary>
		[CLSCompliant( false)]
		[ComVisible( false)]
		public class SqlLayerClassInfo : DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType {
			
			public static DRAROVEL_LayerSqlAbstract.SqlLayerClassInfo Instance;
			
				public SqlLayerClassInfo() : base() {
					FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlAbstract).TypeHandle;
					FClassParent = DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType.Instance;
				}
			
			static SqlLayerClassInfo() {
				Instance = new DRAROVEL_LayerSqlAbstract.SqlLayerClassInfo();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlAbstract).TypeHandle);
			}
			
			/// <summary>
			/// The abstract class cannot be instantiated, so the factory always returns null.
			/// </summary>
			public override object CreateInstance() {
				return null;
			}
		}

		[StructLayout( LayoutKind.Sequential, Pack = 8)]
		public struct CursorSlot {
			public bool IsOpen;
			public bool IsFirstFetch;
			public bool IsEof;
			public bool HasSqlTokens;
			public DRAROVEL_Shape CurrentShape;
			public DRAROVEL_ShapePoint PointShape;
			public DRAROVEL_ShapeArc ArcShape;
			public DRAROVEL_ShapePolygon PolygonShape;
			public DRAROVEL_ShapeMultiPoint MultiPointShape;
			public bool IsUidSearch;
			
			static CursorSlot() {
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSql).TypeHandle);
			}
		}
	}
}
