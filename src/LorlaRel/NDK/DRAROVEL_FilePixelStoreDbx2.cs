using System;
using System.ComponentModel;

using Borland.Delphi;
using TSQLConnection = Borland.Vcl.TSQLConnection;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Pixel store kept in a database reached through a dbExpress connection.
	/// </summary>
	[TUnitName( "LorlaRel.NDK.GisFilePixelStoreDbx2" )]
	public class DRAROVEL_FilePixelStoreDbx2
		: DRAROVEL_FilePixelStoreAbstract2
	{
		#region private
		/// <summary>
		/// oGisDB must be a DRAROVEL_DbDbx here. Any other object makes the cast null, and the
		/// assignment then throws.
		/// </summary>
		protected internal void setSharedConnection( TSQLConnection _obj )
		{
			(  oGisDB as DRAROVEL_DbDbx ).SharedConnection = _obj;
		}

		/// <summary>
		/// Reads the connection back from the same DRAROVEL_DbDbx, so it has the same requirement as
		/// the setter.
		/// </summary>
		protected internal TSQLConnection getSharedConnection(  )
		{
			return (  oGisDB as DRAROVEL_DbDbx ).SharedConnection;
		}

		#endregion //private

		#region protected

		protected internal override Borland.Vcl.TStream sqlQueryGetCell( string _name )
		{
			// All pixel store reads and writes go through cursor 0.
			Borland.Vcl.TStream result = oGisDB.sqlQueryGetBlob( 0, _name ); ;
			return result;
		}

		protected internal override void sqlTableOpenWrite( string _table,
														   string _filter )
		{
			// The update is started on the select command before cursor 0 is opened for writing
			// with the update command. Both commands are built from the same table and filter.
			oGisDB.sqlUpdateStart( prepareSelectCommand( _table, _filter ), "" ); ;
			oGisDB.sqlTableOpenWrite( 0, prepareUpdateCommand( _table, _filter ) ); ;
		}

		protected internal override void sqlTableAppend( string _table )
		{
			oGisDB.sqlTableAppend( 0, prepareAppendCommand( _table ) ); ;
		}

		protected internal override void sqlTableSetCell( string _name,
														 Borland.Vcl.TMemoryStream _blob )
		{
			// Only the blob is written; the geometry value is passed as Unassigned.
			oGisDB.sqlTableSetGeometry( 0, _name, Borland.Vcl.Units.Variants.Unassigned (), _blob ); ;
		}

		#endregion //protected

		#region public

		/// <summary>
		///   Default constructor.
		/// </summary>
		public DRAROVEL_FilePixelStoreDbx2(
			)
			: base( )
		{
			// The database object exists before anything is opened, so SharedConnection can be
			// assigned on a fresh instance.
			oGisDB = new DRAROVEL_DbDbx(  ); ;
		}

		/// <summary>
		///   Constructor.
		/// </summary>
		/// <param name="_path">
		///   path to TDataDictionary connection
		/// </param>
		/// <param name="_ext">
		///   reference extent</param>
		/// <param name="_width">
		///   width in pixels</param>
		/// <param name="_height">
		///   height in pixels</param>
		/// <param name="_compression">
		///   compression ratio</param>
		/// <param name="_subformat">
		///   sub-format; used for internal formats: raster -jpeg quality, 0 - no subformat</param>
		/// <param name="_dpi">
		///   map resolution in DPI</param>
		/// <param name="_cs">
		///   predefined coordinate system</param>
		/// <exception cref="Borland.Delphi.Exception">
		///   parameters does not match definition or data is incorrect
		/// </exception>
		public DRAROVEL_FilePixelStoreDbx2(
			string _path,
			DRAROVEL_Extent _ext,
			int _width,
			int _height,
			int _compression,
			int _subformat,
			int _dpi,
			DRAROVEL_CSCoordinateSystem _cs
		)
			: base( _path, _ext, _width, _height, _compression, _subformat, _dpi, _cs )
		{
			// oGisDB must be created before doCreateForWrite, which works through it.
			oGisDB = new DRAROVEL_DbDbx(  ); ;
			doCreateForWrite( _path, _ext, _width, _height, _compression, _subformat, _dpi, _cs ); ;
		}

		/// <summary>
		///   Constructor.
		/// </summary>
		/// <param name="_path">
		///   path to TDataDictionary connection
		/// </param>
		/// <param name="_ext">
		///   reference extent</param>
		/// <param name="_width">
		///   width in pixels</param>
		/// <param name="_height">
		///   height in pixels</param>
		/// <exception cref="Borland.Delphi.Exception">
		///   parameters does not match definition or data is incorrect
		/// </exception>
		public DRAROVEL_FilePixelStoreDbx2(
			string _path,
			DRAROVEL_Extent _ext,
			int _width,
			int _height
		)
			: base( _path, _ext, _width, _height )
		{
			// intentionally empty
		}


		/// <summary>
		/// Disposed_ makes repeated calls do nothing. The database object is released before the
		/// base class is disposed.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				object obj = oGisDB;
				// FreeObject takes the variable by ref, so its result is written back to the
				// field.
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
				oGisDB = obj as DRAROVEL_DbAbstract;
				base.Dispose();
				Disposed_ = true;
			}
		}

		public override bool Prerecognize( string _path )
		{
			// Only a result of 2 from doPrerecognize counts as recognized.
			return doPrerecognize( _path ) == 2;
		}

		/// <summary>
		///   Reserved for internal use only.
		/// </summary>
		[Browsable( false )]
		public TSQLConnection SharedConnection
		{
			get
			{
				return getSharedConnection(  );
			}
			set
			{
				setSharedConnection( value ); ;
			}

		}
		#endregion //public

		#region static

		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class  Dbx2ClassInfo
			: DRAROVEL_FilePixelStoreAbstract2.PixelStoreClassInfo {
				/// <summary>
				/// Shared class info whose parent link points at the abstract pixel store's info.
				/// Each CreateInstance overload matches one constructor.
				/// </summary>
				public static DRAROVEL_FilePixelStoreDbx2.Dbx2ClassInfo  Instance377 = new DRAROVEL_FilePixelStoreDbx2.Dbx2ClassInfo (  ) ;
				public Dbx2ClassInfo()
			{
				FInstanceTypeHandle = typeof ( DRAROVEL_FilePixelStoreDbx2 ).TypeHandle; ;
				FClassParent = DRAROVEL_FilePixelStoreAbstract2.PixelStoreClassInfo.Instance375; ;
			}
			public override object CreateInstance(
			)
			{
				object result = new DRAROVEL_FilePixelStoreDbx2( ) ;
				return result;
			}
			public override object CreateInstance(
				string _path,
				DRAROVEL_Extent _ext,
				int _width,
				int _height,
				int _compression,
				int _subformat,
				int _dpi,
				DRAROVEL_CSCoordinateSystem _cs
			)
			{
				object result = new DRAROVEL_FilePixelStoreDbx2( _path, _ext, _width, _height, _compression, _subformat, _dpi, _cs ) ;
				return result;
			}
			public override object CreateInstance(
				string _path,
				DRAROVEL_Extent _ext,
				int _width,
				int _height
			)
			{
				object result = new DRAROVEL_FilePixelStoreDbx2( _path, _ext, _width, _height ) ;
				return result;
			}
		}
		#endregion //static
	}
}
