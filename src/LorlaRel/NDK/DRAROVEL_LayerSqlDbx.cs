using System;
using System.ComponentModel;
using System.Drawing.Design;
using System.Collections;
using System.Runtime.InteropServices;
using Classes = Borland.Vcl.Units.Classes;
using Types = Borland.Vcl.Units.Types;
using Borland.Vcl;
using Borland.Delphi;

namespace LorlaRel.NDK
{
/// <summary>
/// Vector layer using SQL source dbExpress.
/// </summary>
public class DRAROVEL_LayerSqlDbx : DRAROVEL_LayerSqlAbstract
{
	/// <summary>
	/// Setter for SharedConnection
	/// </summary>
	/// <param name="_obj"></param>
	protected internal void setSharedConnection(Borland.Vcl.TSQLConnection _obj)
	{
		( oGisDB as DRAROVEL_DbDbx ).SharedConnection = _obj;
	}

	/// <summary>
	/// Getter for SharedConnection
	/// </summary>
	protected internal Borland.Vcl.TSQLConnection getSharedConnection()
	{
		// The constructor always puts a DRAROVEL_DbDbx into oGisDB, which this cast relies on.
		return ( oGisDB as DRAROVEL_DbDbx ).SharedConnection;
	}

	/// <summary>
	/// TableAppend proc see sqlTableAppend
	/// </summary>
	/// <param name="_id"></param>
	/// <param name="_table"></param>
	protected internal override void sqlTableAppend(int _id, string _table)
	{
		oGisDB.sqlTableAppend(_id, prepareAppendCommand(_table));
	}

	/// <summary>
	/// SetGeometry proc see DRAROVEL_LayerSqlAbstract.sqlTableSetGeometry
	/// </summary>
	/// <param name="_id"></param>
	/// <param name="_name"></param>
	/// <param name="_shp"></param>
	protected internal override void sqlTableSetGeometry(int _id, string _name, DRAROVEL_Shape _shp)
	{
		Object _blob = default(Object);
		// ExportToVAR fills the variant by ref; that variant is written to the geometry column as
		// is.
		_shp.ExportToVAR(ref _blob);
		oGisDB.sqlTableSetGeometry(_id, _name, _blob, null );
	}
	/// <summary>
	/// QueryGetGeometry proc see sqlQueryGetGeometry
	/// </summary>
	/// <param name="_uid"></param>
	/// <param name="_shapetype"></param>
	/// <param name="_cursor"></param>
	/// <param name="_dim"></param>
	protected internal override void sqlQueryGetGeometry(int _uid, DRAROVEL_ShapeType _shapetype, int _cursor, DRAROVEL_DimensionType _dim)
	{
		DRAROVEL_Bytes _blob ;
		// Fetches the geometry blob for this cursor; the finally block releases it even if
		// rebuilding a shape throws.
		_blob = oGisDB.sqlQueryGetGeomPtr(getCmdGEOMETRY(), "", _cursor);
		try
		{
			switch (_shapetype)
			{
				case DRAROVEL_ShapeType.gisShapeTypePoint:
					// Each shape type keeps its own object on the cursor, refilled from the blob
					// by Recreate; CurrentShape then points at the one just filled.
					cursorSql[_cursor]. PointShape.Recreate(null , _blob, true, _uid, this, _dim);
					cursorSql[_cursor]. CurrentShape = cursorSql[_cursor]. PointShape;
					break;
				case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
					cursorSql[_cursor]. MultiPointShape.Recreate(null , _blob, true, _uid, this, _dim);
					cursorSql[_cursor]. CurrentShape = cursorSql[_cursor]. MultiPointShape;
					break;
				case DRAROVEL_ShapeType.gisShapeTypeArc:
					cursorSql[_cursor]. ArcShape.Recreate(null , _blob, true, _uid, this, _dim);
					cursorSql[_cursor]. CurrentShape = cursorSql[_cursor]. ArcShape;
					break;
				case DRAROVEL_ShapeType.gisShapeTypePolygon:
					cursorSql[_cursor]. PolygonShape.Recreate(null , _blob, true, _uid, this, _dim);
					cursorSql[_cursor]. CurrentShape = cursorSql[_cursor]. PolygonShape;
					break;
				default:
					// Any other shape type leaves the cursor with no current shape.
					cursorSql[_cursor].CurrentShape = null;
					break;
			}
		}
		finally {
			oGisDB.sqlQueryUnPrepareGetGeom();
		}
	}

	/// <summary>
	/// TablePost proc see DRAROVEL_LayerSqlAbstract.sqlTablePost
	/// </summary>
	/// <param name="_id"></param>
	protected internal override void sqlTablePost(int _id)
	{
		oGisDB.sqlTablePost(_id);
	}

	/// <summary>
	/// TableOpenWrite proc see DRAROVEL_LayerSqlAbstract.sqlTableOpenWrite
	/// </summary>
	/// <param name="_id"></param>
	/// <param name="_table"></param>
	/// <param name="_uidCol"></param>
	/// <param name="_uidVal"></param>
	protected internal override void sqlTableOpenWrite(int _id, string _table, string _uidCol, int _uidVal)
	{
		oGisDB.sqlTableOpenWrite(_id, prepareUpdateCommand(_table, _uidCol));
		// After the update command is opened, the uid column is set to _uidVal so the write
		// targets that record.
		oGisDB.sqlTableSetField(_id, _uidCol, Borland.Vcl.VariantHelper.op_Implicit(_uidVal) , 1);
	}

	/// <summary>
	/// QueryGetGEOUID proc see sqlQueryGetGEOUID
	/// </summary>
	/// <param name="_cursor"></param>
	protected internal override System.Object sqlQueryGetGEOUID(int _cursor)
	{
		return oGisDB.sqlQueryGetGEOUID(sqlQueryNameGEOUID(_cursor), _cursor);
	}

	/// <summary>
	/// sqlQueryFldNameUID proc see sqlQueryNameGEOUID
	/// </summary>
	/// <param name="_cursor"></param>
	protected internal override string sqlQueryNameGEOUID(int _cursor)
	{
		// The geometry uid column name is resolved only once, by asking the database which of the
		// two candidates (index 0 or 1) works. The index is then reused for every later call and
		// every cursor.
		if ( fixGEOUID < 0 )
			  fixGEOUID = oGisDB.sqlQueryNameGEOUID(getCmdGEOUID(0), getCmdGEOUID(1), _cursor);
		return getCmdGEOUID(fixGEOUID);
	}

	/// <summary>
	/// UpdateStart proc see DRAROVEL_LayerSqlAbstract.macroUpdateStart
	/// </summary>
	protected internal override void macroUpdateStart()
	{
		base.macroUpdateStart();
		// The base step runs first; both the geometry and the feature table selects are then
		// prepared with a uid filter of -1.
		oGisDB.sqlUpdateStart(prepareSelectCommand(TableGeometry, prepareFilterUid(-1)), prepareSelectCommand(TableFeatures, prepareFilterUid(-1)) );
	}

	/// <summary>
	/// FieldBind proc see DRAROVEL_LayerSqlAbstract.bindFieldInternal
	/// </summary>
	/// <param name="_field"></param>
	/// <param name="_cursor"></param>
	protected internal override int bindFieldInternal(string _field, int _cursor)
	{
		int result = 0;
		result = oGisDB.sqlBindField(_field, _cursor);
		return result;
	}

	/// <summary>
	/// GetBindedField proc see DRAROVEL_LayerSqlAbstract.getBindedFieldInternal
	/// </summary>
	/// <param name="_shape"></param>
	/// <param name="_field"></param>
	/// <param name="_cursor"></param>
	protected internal override System.Object getBindedFieldInternal(System.Object _shape, int _field, int _cursor)
	{
		// A null or non-shape argument returns Unassigned.
		System.Object result =  Borland.Vcl.Units.Variants.Unassigned();
		DRAROVEL_Shape shp; bool q;
		shp = _shape as DRAROVEL_Shape;
		if ( shp != null )
		{
			  // Only editable shapes make their record be fetched again by uid; if the fetch
			  // fails, the -1 call is skipped but the field is still read below.
			  if ( shp.IsEditable )
			    if ( macroFetchRecord(shp.Uid, _cursor) )
			      oGisDB.sqlGetBindedField(-1, true, _cursor);
			  // q is true when the cursor has no current shape or holds one with another uid. The
			  // current shape is then reloaded, and q is passed on so the field read follows the
			  // new record.
			  q = cursorSql[_cursor].CurrentShape == null || cursorSql[_cursor].CurrentShape.Uid != shp.Uid ;
			  if (q)
			    cursorSql[_cursor].CurrentShape = GetShape(shp.Uid, _cursor);
			  result = oGisDB.sqlGetBindedField(_field, q, _cursor);
		}
		return result;
	}

	/// <summary>
	/// Create object instance
	/// </summary>
	public DRAROVEL_LayerSqlDbx() :
		base()
	{
		oGisDB = new DRAROVEL_DbDbx( );
	}

	/// <summary>
	/// Destroy an instance.
	/// </summary>
	public override void Dispose()
	{
		if (!Disposed_)
		{
			object db = oGisDB;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref db);
			oGisDB = db as DRAROVEL_DbAbstract;
			base.Dispose();
			Disposed_ = true;
		}
	}

	/// <summary>
	/// See DRAROVEL_Layer.PreRecognize
	/// </summary>
	/// <param name="_path"></param>
	/// <param name="_newPath"></param>
	public override bool PreRecognize(string _path, ref string _newPath)
	{
		// _newPath is left unchanged; recognition is handed to the database object with a fixed
		// tag and 2.
		return oGisDB.PreRecognize(_path, "lorlarel_dk9_dbx", 2 );
	}

	/// <summary>
	/// Database connection. If assigned it will overwrite , USERNAME and PASSWORD parameters.
	/// </summary>
	[BrowsableAttribute(false)]
	public Borland.Vcl.TSQLConnection SharedConnection
	{
		get
		{
			{
				return getSharedConnection();
			}
		}
		set
		{
			{
				setSharedConnection(value);
			}
		}
	}

	/// <summary>
	/// Class fabric.
	/// </summary>
	[CLSCompliant(false)]
	[ComVisible(false)]
	public new class LayerSqlDbxClass : LorlaRel.NDK.DRAROVEL_LayerSqlAbstract.SqlLayerClassInfo 
	{
		public static readonly LorlaRel.NDK.DRAROVEL_LayerSqlDbx.LayerSqlDbxClass Instance402 = new LorlaRel.NDK.DRAROVEL_LayerSqlDbx.LayerSqlDbxClass();
		/// <summary>Constructor. Automatically populate FInstanceTypeHandle and FClassParent fields - it will simplify RTTI tests.</summary>
		public LayerSqlDbxClass()
		{
			FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_LayerSqlDbx ).TypeHandle;
			FClassParent = LorlaRel.NDK.DRAROVEL_LayerSqlAbstract.SqlLayerClassInfo.Instance;
		}

		/// <summary>
		/// Create an instance of the class.
		/// </summary>
		public override System.Object CreateInstance() 
		{
			return new LorlaRel.NDK.DRAROVEL_LayerSqlDbx();
		}
	}

}
}
