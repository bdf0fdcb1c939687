using System;
using System.Runtime.InteropServices;
using Classes = Borland.Vcl.Units.Classes;
using Types = Borland.Vcl.Units.Types;
using Borland.Vcl;
using Borland.Delphi;

namespace LorlaRel.NDK
{
/// <summary>
/// DRAROVEL_FilePixelStoreAdo2 class suppot ADO2 format
/// </summary>
public partial class DRAROVEL_FilePixelStoreAdo2 : DRAROVEL_FilePixelStoreAbstract2
{
	/// <summary>
	/// GetCell proc see DRAROVEL_FilePixelStoreAbstract2.cellGet
	/// </summary>
	/// <param name="_name"></param>
	protected internal override Borland.Vcl.TStream sqlQueryGetCell(string _name)
	{
		// Cell images are read as a stream from the blob column of query slot 0, the only slot
		// this store uses.
		return oGisDB.sqlQueryGetBlob(0, _name);
	}

	/// <summary>
	/// OpenWrite proc see DRAROVEL_FilePixelStoreAbstract2.sqlTableOpenWrite
	/// </summary>
	/// <param name="_table"></param>
	/// <param name="_filter"></param>
	protected internal override void sqlTableOpenWrite(string _table, string _filter)
	{
		oGisDB.sqlTableOpenWrite(0, prepareSelectCommand(_table, _filter));
	}

	/// <summary>
	/// TableAppend proc see DRAROVEL_FilePixelStoreAbstract2.sqlTableAppend
	/// </summary>
	/// <param name="_table"></param>
	protected internal override void sqlTableAppend(string _table)
	{
		string b = "";
		// The select is built with -1 for all three cell filter arguments, so every append uses
		// the same command and not one tied to an existing cell.
		b = prepareSelectCommand(_table, prepareFilterCell(-1, -1, -1));

		oGisDB.sqlTableAppend(0, b);
	}

	/// <summary>
	/// TableSetCell proc see DRAROVEL_FilePixelStoreAbstract2.sqlTableSetCell
	/// </summary>
	/// <param name="_name"></param>
	/// <param name="_blob"></param>
	protected internal override void sqlTableSetCell(string _name, Borland.Vcl.TMemoryStream _blob)
	{
		Object _St;
		// A negative size is clamped to an empty buffer.
		int[] bounds = new int[2]; bounds[0] = 0; bounds[1] = (int)(_blob.Size);
		_St = Borland.Vcl.Units.Variants.VarArrayCreate(bounds, Borland.Vcl.Units.Variants.varByte);
		int size = (int)(_blob.Size);
		byte[] buf = new byte[size < 0 ? 0 : size];
		System.Array.Copy(_blob.Memory, buf, _blob.Size);
		// The cell bytes go to the database as a byte variant, through the same setter the vector
		// layers use for geometry.
		_St = Borland.Vcl.VariantHelper.op_Implicit(buf);
		oGisDB.sqlTableSetGeometry(0, _name, _St, null);
		// Drops the variant's reference to the buffer once the write call returns.
		_St = Borland.Vcl.Units.Variants.Unassigned();
	}

	/// <summary>
	/// Create object instance
	/// </summary>
	public DRAROVEL_FilePixelStoreAdo2() :
		base()
	{
		oGisDB = new DRAROVEL_DbAdo( );
	}

	/// <summary>
	/// Destroy an instance.
	/// </summary>
	public override void Dispose()
	{
		// Disposed_ makes repeated Dispose calls do nothing after the first.
		if (!Disposed_)
		{
			object db = oGisDB;
			// FreeObject takes the reference by ref, so the field is written back from the local
			// to keep whatever FreeObject leaves there.
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref db);
			oGisDB = db as DRAROVEL_DbAbstract;
			// The database object is freed before base.Dispose runs.
			base.Dispose();
			Disposed_ = true;
		}
	}

	/// <summary>
	/// See DRAROVEL_FilePixelStore.Prerecognize
	/// </summary>
	/// <param name="_path"></param>
	public override bool Prerecognize(string _path)
	{
		// Only a result of exactly 1 counts as recognised; any other value gives false.
		return ( doPrerecognize(_path) == 1  );
	}

	/// <summary>
	/// Create an instance of the class. See Create(string _path) for a general description and version 2 extended parameter list.
	/// </summary>
	/// <param name="_path">URL to image file</param>
	/// <param name="_ext">extent of new image in Coordinate System coordinates</param>
	/// <param name="_width">X dimension in pixels</param>
	/// <param name="_height">Y dimension in pixels</param>
	public DRAROVEL_FilePixelStoreAdo2(string _path, DRAROVEL_Extent _ext, int _width, int _height) :
		base(_path, _ext, _width, _height)
	{
	}

	/// <summary>
	/// Create an instance of the class for writing a new store.
	/// </summary>
	/// <param name="_path">URL to image file</param>
	/// <param name="_ext">extent of new image in Coordinate System coordinates</param>
	/// <param name="_width">X dimension in pixels</param>
	/// <param name="_height">Y dimension in pixels</param>
	/// <param name="_compression">compression level</param>
	/// <param name="_subformat">sub-format; for internal formats the jpeg quality, 0 for none</param>
	/// <param name="_dpi">map resolution in DPI</param>
	/// <param name="_cs">predefined coordinate system</param>
	public DRAROVEL_FilePixelStoreAdo2(string _path, DRAROVEL_Extent _ext, int _width, int _height,
		int _compression, int _subformat, int _dpi, DRAROVEL_CSCoordinateSystem _cs) :
		base(_path, _ext, _width, _height, _compression, _subformat, _dpi, _cs)
	{
		// oGisDB must be created before doCreateForWrite, which works through it.
		oGisDB = new DRAROVEL_DbAdo( );
		doCreateForWrite(_path, _ext, _width, _height, _compression, _subformat, _dpi, _cs);
	}

	/// <summary>
	/// Class fabric.
	/// </summary>
	[CLSCompliant(false)]
	[ComVisible(false)]
	public new class FilePixelStoreAdo2Class : LorlaRel.NDK.DRAROVEL_FilePixelStoreAbstract2.PixelStoreClassInfo 
	{
		/// <summary>
		/// Single shared class-info instance, created when the nested type is first used.
		/// </summary>
		public static readonly LorlaRel.NDK.DRAROVEL_FilePixelStoreAdo2.FilePixelStoreAdo2Class Instance376 = new LorlaRel.NDK.DRAROVEL_FilePixelStoreAdo2.FilePixelStoreAdo2Class();
		/// <summary>Constructor. Automatically populate FInstanceTypeHandle and FClassParent fields - it will simplify RTTI tests.</summary>
		public FilePixelStoreAdo2Class()
		{
			FInstanceTypeHandle = typeof( LorlaRel.NDK.DRAROVEL_FilePixelStoreAdo2 ).TypeHandle;
			// Links this class info to its parent's instance so the type chain can be walked.
			FClassParent = LorlaRel.NDK.DRAROVEL_FilePixelStoreAbstract2.PixelStoreClassInfo.Instance375;
		}

		/// <summary>
		/// Create an instance of the class.
		/// </summary>
		public override System.Object CreateInstance() 
		{
			return new LorlaRel.NDK.DRAROVEL_FilePixelStoreAdo2();
		}

		/// <summary>
		/// Create an instance of the class.
		/// </summary>
		public override System.Object CreateInstance(string _path, LorlaRel.NDK.DRAROVEL_Extent _ext, int _width, int _height, int _compression, int _subformat, int _dpi, LorlaRel.NDK.DRAROVEL_CSCoordinateSystem _cs) 
		{
			return new LorlaRel.NDK.DRAROVEL_FilePixelStoreAdo2(_path, _ext, _width, _height, _compression, _subformat, _dpi, _cs);
		}

		/// <summary>
		/// Create an instance of the class. See Create(TypeHandle this_type, string _path) for a general description
		/// and version 2 extended parameter list.
		/// </summary>
		/// <param name="_path">URL to image file</param>
		/// <param name="_ext">extent of new image in Coordinate System coordinates</param>
		/// <param name="_width">X dimension in pixels</param>
		/// <param name="_height">Y dimension in pixels</param>
		public override System.Object CreateInstance(string _path, LorlaRel.NDK.DRAROVEL_Extent _ext, int _width, int _height) 
		{
			return new LorlaRel.NDK.DRAROVEL_FilePixelStoreAdo2(_path, _ext, _width, _height);
		}
	}

}
}
