/*
 * Implements an ArcSDE SQL vector layer over a DRAROVEL_DbDbx held in oGisDB. Depending on
 * storTypeIsSdeBinary, a geometry read decodes the cursor's value either as SDE binary through
 * createFromSCB or as WKB. The decoded shape is then copied into reusable shapes kept per cursor.
 * Writes open an append or an update under an id, set geometry with the shape's own WKB export and
 * finish with sqlTablePost. Path recognition accepts either of two resource strings.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;
	using System.Runtime.CompilerServices;
	using Borland.Vcl.Units;
	using Strings;
	using System.Runtime.InteropServices;
	using Borland.Vcl;

	/// <summary>
	/// ArcSDE vector layer using a DRAROVEL_DbDbx that the constructor creates and this layer owns.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerSqlSdeDbx")]
	public class DRAROVEL_LayerSqlSdeDbx
		: DRAROVEL_LayerSqlSdeAbstract
	{	
		/// <summary>
		/// The cast holds only while oGisDB is still the DRAROVEL_DbDbx created in the constructor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal void setSharedConnection( [In] TSQLConnection _obj )
		{
			((DRAROVEL_DbDbx)(oGisDB)).SharedConnection = _obj;
		}	
		
		/// <summary>
		/// Like setSharedConnection, this needs oGisDB to still be the DRAROVEL_DbDbx.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal TSQLConnection getSharedConnection(  )
		{
			TSQLConnection Result;
			Result = ((DRAROVEL_DbDbx)(oGisDB)).SharedConnection;
			return Result;
		}
		
		/// <summary>
		/// Builds the shape for _uid in the cursor's CurrentShape slot. The previous shape in that slot is
		/// freed before the new geometry is parsed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void sqlQueryGetGeometry( [In] Int32 _uid, [In] DRAROVEL_ShapeType _shapetype, [In] Int32 _points, [In] Int32 _cursor )
		{
			// The value is fetched with false as the last argument and kept in local1 for
			// whichever decoder runs below.
			Object local1 = oGisDB.sqlQueryGetGeomVAR( getCmdGEOMETRY(), "", _cursor, false );			
			Object local2 = cursorSql[_cursor].CurrentShape;
			GisDefs.FreeObject(ref local2);
			cursorSql[_cursor].CurrentShape = local2 as DRAROVEL_Shape;
			try
			{
				// The storage type picks the decoder. The SDE binary path takes the shape type,
				// point count and uid from the caller, while the WKB path reads the geometry type
				// from the data itself.
				if( storTypeIsSdeBinary() ) {
					cursorSql[_cursor].CurrentShape = createFromSCB( local1, (_shapetype), _points, _uid );
				}
				else {
					cursorSql[_cursor].CurrentShape = GisGeometryFactory.GisCreateShapeFromWKB(local1);
				}
			}
			catch( Exception Ethandle )
			{
				Exception E = Ethandle;
				Borland.Delphi.Units.System.ExceptionObject = E;
				// On a decode failure, whatever CurrentShape holds is passed to FreeObject, so the
				// read goes on with no usable shape instead of raising. ExceptionObject holds E
				// only inside the handler.
				Object local3 = cursorSql[_cursor].CurrentShape;
				GisDefs.FreeObject(ref local3);
				cursorSql[_cursor].CurrentShape = local3 as DRAROVEL_Shape;				
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			if( cursorSql[_cursor].CurrentShape != null ) {
				// The parsed shape is copied into the cursor's reusable object of the same type
				// before the temporary is freed. Any other type leaves CurrentShape null.
				switch( cursorSql[_cursor].CurrentShape.ShapeType ) {
					case DRAROVEL_ShapeType.gisShapeTypePoint: cursorSql[_cursor].PointShape.Recreate( cursorSql[_cursor].CurrentShape, null, false, _uid, (this) ); Object local4 = cursorSql[_cursor].CurrentShape; GisDefs.FreeObject(ref local4); cursorSql[_cursor].CurrentShape = local4 as DRAROVEL_Shape; cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PointShape; break;
					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: cursorSql[_cursor].MultiPointShape.Recreate( cursorSql[_cursor].CurrentShape, null, false, _uid, (this) ); Object local5 = cursorSql[_cursor].CurrentShape; GisDefs.FreeObject(ref local5); cursorSql[_cursor].CurrentShape = local5 as DRAROVEL_Shape; cursorSql[_cursor].CurrentShape = cursorSql[_cursor].MultiPointShape; break;
					case DRAROVEL_ShapeType.gisShapeTypeArc: cursorSql[_cursor].ArcShape.Recreate( cursorSql[_cursor].CurrentShape, null, false, _uid, (this) ); Object local6 = cursorSql[_cursor].CurrentShape; GisDefs.FreeObject(ref local6); cursorSql[_cursor].CurrentShape = local6 as DRAROVEL_Shape; cursorSql[_cursor].CurrentShape = cursorSql[_cursor].ArcShape; break;
					case DRAROVEL_ShapeType.gisShapeTypePolygon: cursorSql[_cursor].PolygonShape.Recreate( cursorSql[_cursor].CurrentShape, null, false, _uid, (this) ); Object local7 = cursorSql[_cursor].CurrentShape; GisDefs.FreeObject(ref local7); cursorSql[_cursor].CurrentShape = local7 as DRAROVEL_Shape; cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PolygonShape; break;
					default: cursorSql[_cursor].CurrentShape = null; break;
				}
			}
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void sqlTableAppend( [In] Int32 _id, [In] String _table )
		{
			// _id is the slot that later sqlTableSetGeometry and sqlTablePost calls use.
			oGisDB.sqlTableAppend( _id, prepareAppendCommand( _table ) );
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void sqlTableOpenWrite( [In] Int32 _id, [In] String _table, [In] String _uidCol, [In] Int32 _uidVal )
		{
			// The update command is prepared with _uidCol, then _uidVal is set as that column's
			// value on the same _id.
			oGisDB.sqlTableOpenWrite( _id, prepareUpdateCommand( _table, _uidCol ) );
			oGisDB.sqlTableSetField( _id, _uidCol, VariantHelper.op_Implicit(_uidVal), 1 );
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void sqlTableSetGeometry( [In] Int32 _id, [In] String _name, [In] DRAROVEL_Shape _shp )
		{
			Object wkb;
			wkb = null;
			Object local1;
			{
				// The shape fills wkb itself through the ref argument, so no layer-side conversion
				// happens before the value goes to column _name.
				_shp.ExportToWKB( ref wkb );
				local1 = wkb;
			}
			oGisDB.sqlTableSetGeometry( _id, _name, local1, null );
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override String sqlQueryNameGEOUID( [In] Int32 _cursor )
		{
			String Result;
			// A negative fixGEOUID means the uid column is unresolved. The first call picks
			// between getCmdGEOUID(0) and getCmdGEOUID(1) for the cursor and caches the index. If
			// the database answers 0, every later call returns getCmdGEOUID(0) without a query.
			if( fixGEOUID < 0 ) {
				fixGEOUID = oGisDB.sqlQueryNameGEOUID( getCmdGEOUID(0), getCmdGEOUID(1), _cursor );
			}
			Result = getCmdGEOUID( fixGEOUID );
			return Result;
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal override Object sqlQueryGetGEOUID( [In] Int32 _cursor )
		{
			Object Result;
			// Because the name goes through sqlQueryNameGEOUID, the first uid read also resolves
			// the cached column.
			Result = oGisDB.sqlQueryGetGEOUID( sqlQueryNameGEOUID( _cursor ), _cursor );
			return Result;
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: OleVariant]
		protected internal override Object sqlQueryGetNUMOFPTS( [In] Int32 _cursor )
		{
			Object Result;
			// The point count is read as an ordinary field named by getCmdNUMOFPTS.
			Result = oGisDB.sqlQueryGetField( getCmdNUMOFPTS(), _cursor );
			return Result;
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void macroUpdateStart()
		{
			base.macroUpdateStart();
			// The base setup runs first. The second select is built for strName with a resource
			// suffix appended, while the first uses strName alone.
			oGisDB.sqlUpdateStart( prepareSelectCommand( strName, "" ), prepareSelectCommand( strName + Strings.ResourceStrings.ResolveString(555554), "" ) );
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override int bindFieldInternal( [In] String _field, [In] Int32 _cursor )
		{
			int Result;
			int local1 = oGisDB.sqlBindField( _field, _cursor );
			Result = local1;
			return Result;
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal override object getBindedFieldInternal( [In] Object _shape, [In] Int32 _field, [In] Int32 _cursor )
		{
			Object Result;
			DRAROVEL_Shape local_timp;
			Boolean local_y;
			Int32 l4;
			// A null or non-shape _shape returns Unassigned without touching the database.
			Result = Variants.Unassigned();
			local_timp = _shape as LorlaRel.NDK.DRAROVEL_Shape;
			if( local_timp != null ) {
				// The && keeps macroFetchRecord from running for shapes that are not editable.
				// When it finds the record, sqlGetBindedField runs with -1 and true before the
				// requested field is read.
				if( ((local_timp)).IsEditable && macroFetchRecord( ((local_timp)).Uid, _cursor ) ) {
					oGisDB.sqlGetBindedField( -1, true, _cursor );
				}
				// local_y is true when CurrentShape is missing or holds another uid. Example: a
				// CurrentShape with uid 12 and a shape with uid 12 give false. A shape with uid 13
				// loads GetShape(13, _cursor) into CurrentShape and passes true to
				// sqlGetBindedField.
				if( cursorSql[_cursor].CurrentShape != null && cursorSql[_cursor].CurrentShape.Uid == local_timp.Uid ) {
					l4 = 0;
				}
				else {
					l4 = 1;
				}
				local_y = l4 != 0;
				if( local_y ) {
					cursorSql[_cursor].CurrentShape = this.GetShape( local_timp.Uid, _cursor );
				}
				Result = oGisDB.sqlGetBindedField( _field, local_y, _cursor );
			}
			return Result;
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSqlSdeDbx()
		{
			oGisDB = new DRAROVEL_DbDbx();
		}
		
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class SdeDbxFactory
			: DRAROVEL_LayerSqlSdeAbstract.SdeLayerClassInfo
		{
			public static SdeDbxFactory SharedInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public SdeDbxFactory()
			{
				FInstanceTypeHandle = typeof( DRAROVEL_LayerSqlSdeDbx ).TypeHandle;
				// The parent class info is SdeLayerClassInfo.Instance412, and FInstanceTypeHandle
				// names the type CreateInstance builds.
				FClassParent = DRAROVEL_LayerSqlSdeAbstract.SdeLayerClassInfo.Instance412;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static SdeDbxFactory()
			{
				SharedInstance = new SdeDbxFactory();
				// Forcing the layer's static constructor also runs the GisLayerSqlSdeDbx unit's
				// class constructor.
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_LayerSqlSdeDbx ).TypeHandle );
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateInstance()
			{
				Object Result;
				Object l1 = new DRAROVEL_LayerSqlSdeDbx(  );
				Result = l1;
				return Result;
			}			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose(  )
		{
			if( !Disposed_ ) {
				Object local1 = oGisDB;
				GisDefs.FreeObject(ref local1);
				// oGisDB is freed through a local before base.Dispose. Because Disposed_ is set
				// last, later calls do nothing.
				oGisDB = local1 as DRAROVEL_DbAbstract;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Boolean PreRecognize( [In] String _path, ref String _newPath )
		{
			Boolean Result;
			Boolean local2;
			// The result is true when either resource string is recognized, and the second check
			// runs only if the first returns false. _newPath is never written.
			if( !oGisDB.PreRecognize( _path, Strings.ResourceStrings.ResolveString(555566), 2 ) && !oGisDB.PreRecognize( _path, Strings.ResourceStrings.ResolveString(555588), 2 ) ) {
				local2 = false;
			}
			else {
				local2 = true;
			}
			Result = local2;
			return Result;
		}
		
		/// <summary>
		/// Browsable(false) hides this from design-time property browsing, and both accessors go
		/// through the DRAROVEL_DbDbx cast.
		/// </summary>
		[Browsable(false)]
		public TSQLConnection SharedConnection
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get {
				return getSharedConnection();
				
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set {
				setSharedConnection(value);
			}
			
		}
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSqlSdeDbx()
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlSdeDbx ).TypeHandle );
		}
	}
}
