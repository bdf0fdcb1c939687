/*
 * Implements a PostGIS SQL layer over a DRAROVEL_DbDbx held in oGisDB. A geometry read runs from
 * the database value through readGeometry and GisCreateShapeFromWKB into reusable shapes kept per
 * cursor. Field reads reload the cursor's shape when it belongs to another uid. Writes open an
 * append or an update under an id, set geometry via writeGeometry and finish with sqlTablePost on
 * the same id. sqlConnect may rewrite dialect entries and geometryFieldCast after connecting, and
 * rebuilds the command list once they change.
 */
namespace LorlaRel.NDK
{
	using System;
	using System.ComponentModel;
	using Borland.Delphi;
	using LorlaRel.NDK;
	using LorlaRel.NDK.Units;
	using System.Runtime.CompilerServices;
	using Strings;
	using Borland.Vcl.Units;
	using System.Runtime.InteropServices;
	using Borland.Vcl;

	/// <summary>
	/// PostGIS vector layer. Every query, edit and write goes through the DRAROVEL_DbDbx that the
	/// constructor creates and this layer owns.
	/// </summary>
	[TUnitName("LorlaRel.NDK.GisLayerSqlPgisDbx")]
	public class DRAROVEL_LayerSqlPgisDbx
		: DRAROVEL_LayerSqlPgisAbstract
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
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void sqlConnect()
		{
			// The connection is opened before the checks below, which compare geometryFieldCast
			// with a value chosen from resource strings.
			oGisDB.sqlConnect( FSQLParameters );
			String local_1;
			// A nonzero result from CompareStrings against null picks the upper-cased second
			// resource. Otherwise local_1 is "", and the block below then runs only while
			// geometryFieldCast equals "" as well.
			if( Borland.Delphi.Units.System.CompareStrings( Strings.ResourceStrings.ResolveString(555426), null ) != 0 ) {
				local_1 = ( ( Strings.ResourceStrings.ResolveString(555438) ) ).ToUpper();
			}
			else {
				local_1 = "";
			}
			if( Borland.Delphi.Units.System.CompareStrings( geometryFieldCast, local_1 ) == 0 ) {
				// Both dialect entries and geometryFieldCast change first, and prepareCommandList
				// runs last so the rebuilt commands use the new values.
				updateDialectList( Strings.ResourceStrings.ResolveString(555450), Strings.ResourceStrings.ResolveString(555470) );
				updateDialectList( Strings.ResourceStrings.ResolveString(555490), "" );
				geometryFieldCast = Strings.ResourceStrings.ResolveString(555520);
				prepareCommandList();
			}
		}	
		
		/// <summary>
		/// Builds the shape for _uid in the cursor's Candidate slot. If the geometry is missing,
		/// unparsable or of an unhandled type, Candidate ends as null rather than raising.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void sqlQueryGetGeometry( [In] Int32 _uid, [In] DRAROVEL_ShapeType _shapetype, [In] Int32 _cursor )
		{
			cursorSql[_cursor].Candidate = null;
			// sqlQueryGeometryIsText tells readGeometry whether the cursor returned the geometry
			// as text, and readGeometry's result is what GisCreateShapeFromWKB parses below.
			Object local1 = readGeometry( oGisDB.sqlQueryGetGeomVAR( getCmdGEOMETRY(), "", _cursor, true ), oGisDB.sqlQueryGeometryIsText( _cursor ) );
			Object local2 = cursorSql[_cursor].Candidate;
			GisDefs.FreeObject(ref local2);
			cursorSql[_cursor].Candidate = local2 as DRAROVEL_Shape;
			// A parse failure is swallowed and leaves Candidate null, so one bad geometry does not abort
			// the read.
			try
			{
				cursorSql[_cursor].Candidate = GisGeometryFactory.GisCreateShapeFromWKB(local1);
			}
			catch( Exception Ethandle )
			{
				Exception E = Ethandle;
				// ExceptionObject holds E only for the handler's duration and is reset to null
				// before leaving it.
				Borland.Delphi.Units.System.ExceptionObject = E;
				cursorSql[_cursor].Candidate = null;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			if( cursorSql[_cursor].Candidate != null ) {
				// Recreate copies the parsed shape into the cursor's reusable object for that
				// type. Only after that is the temporary freed and Candidate pointed at the reused
				// object, because freeing first would hand Recreate a released shape.
				switch( cursorSql[_cursor].Candidate.ShapeType ) {
					case DRAROVEL_ShapeType.gisShapeTypePoint: cursorSql[_cursor].PointShape.Recreate( cursorSql[_cursor].Candidate, null, false, _uid, (this) ); Object local3 = cursorSql[_cursor].Candidate; GisDefs.FreeObject(ref local3); cursorSql[_cursor].Candidate = local3 as DRAROVEL_Shape; cursorSql[_cursor].Candidate = cursorSql[_cursor].PointShape; break;
					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: cursorSql[_cursor].MultiPointShape.Recreate( cursorSql[_cursor].Candidate, null, false, _uid, (this) ); Object local4 = cursorSql[_cursor].Candidate; GisDefs.FreeObject(ref local4); cursorSql[_cursor].Candidate = local4 as DRAROVEL_Shape; cursorSql[_cursor].Candidate = cursorSql[_cursor].MultiPointShape; break;
					case DRAROVEL_ShapeType.gisShapeTypeArc: cursorSql[_cursor].ArcShape.Recreate( cursorSql[_cursor].Candidate, null, false, _uid, (this) ); Object local5 = cursorSql[_cursor].Candidate; GisDefs.FreeObject(ref local5); cursorSql[_cursor].Candidate = local5 as DRAROVEL_Shape; cursorSql[_cursor].Candidate = cursorSql[_cursor].ArcShape; break;
					case DRAROVEL_ShapeType.gisShapeTypePolygon: cursorSql[_cursor].PolygonShape.Recreate( cursorSql[_cursor].Candidate, null, false, _uid, (this) ); Object local6 = cursorSql[_cursor].Candidate; GisDefs.FreeObject(ref local6); cursorSql[_cursor].Candidate = local6 as DRAROVEL_Shape; cursorSql[_cursor].Candidate = cursorSql[_cursor].PolygonShape; break;
					default: cursorSql[_cursor].Candidate = null; break;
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
		protected internal override void sqlTablePost( [In] Int32 _id )
		{
			// Completes whatever append or update was opened under this _id.
			oGisDB.sqlTablePost( _id );
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override String sqlQueryNameGEOUID( [In] Int32 _cursor )
		{
			String Result;
			// A fixGEOUID below zero means the uid column is unresolved. The first call asks the
			// database which of getCmdGEOUID(0) and getCmdGEOUID(1) the cursor uses and caches
			// that index. If the database answers 1, every later call for any cursor returns
			// getCmdGEOUID(1) with no query.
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
			// Because the name goes through sqlQueryNameGEOUID, the first uid read also fixes the
			// cached choice.
			Result = oGisDB.sqlQueryGetGEOUID( sqlQueryNameGEOUID( _cursor ), _cursor );
			return Result;
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void sqlTableSetGeometry( [In] Int32 _id, [In] String _name, [In] DRAROVEL_Shape _shp )
		{
			// writeGeometry with false produces the value stored in geometry column _name.
			Object local1 = writeGeometry( _shp, false );
			oGisDB.sqlTableSetGeometry( _id, _name, local1, null );
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override void macroUpdateStart()
		{
			base.macroUpdateStart();
			// The base setup runs first. The database then gets two select commands, one built for
			// strName and one with an empty name.
			oGisDB.sqlUpdateStart( prepareSelectCommand( strName, "" ), prepareSelectCommand( "", "" ) );
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		protected internal override Int32 bindFieldInternal( [In] String _field, [In] Int32 _cursor )
		{
			Int32 Result;
			Int32 local1 = oGisDB.sqlBindField( _field, _cursor );
			Result = local1;
			return Result;
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Variant]
		protected internal override Object getBindedFieldInternal( [In] Object _shape, [In] Int32 _field, [In] Int32 _cursor )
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
				// When it finds the record, sqlGetBindedField is called with -1 and true before
				// the requested field is read.
				if( ((local_timp)).IsEditable && macroFetchRecord( ((local_timp)).Uid, _cursor ) ) {
					oGisDB.sqlGetBindedField( -1, true, _cursor );
				}
				// local_y is true when Candidate is missing or holds another uid. Example: a
				// Candidate with uid 7 and a shape with uid 7 give false and no reload. A shape
				// with uid 8 loads GetShape(8, _cursor) into Candidate and passes true to
				// sqlGetBindedField.
				if( cursorSql[_cursor].Candidate != null && cursorSql[_cursor].Candidate.Uid == local_timp.Uid ) {
					l4 = 0;
				}
				else {
					l4 = 1;
				}
				local_y = l4 != 0;
				if( local_y ) {
					cursorSql[_cursor].Candidate = this.GetShape( ((local_timp)).Uid, _cursor );
				}
				Result = oGisDB.sqlGetBindedField( _field, local_y, _cursor );
			}
			return Result;
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSqlPgisDbx()
		{
			oGisDB = new DRAROVEL_DbDbx();
		}
		
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PgisDbxFactory
			: DRAROVEL_LayerSqlPgisAbstract.PgisClassInfo
		{
			public static PgisDbxFactory SharedInstance;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public PgisDbxFactory()
			{
				FInstanceTypeHandle = typeof( DRAROVEL_LayerSqlPgisDbx ).TypeHandle;
				// The parent class info is PgisClassInfo.Instance411, and FInstanceTypeHandle
				// names the type CreateInstance builds.
				FClassParent = DRAROVEL_LayerSqlPgisAbstract.PgisClassInfo.Instance411;
			}
		
			[MethodImpl(MethodImplOptions.NoInlining)]
			static PgisDbxFactory()
			{
				SharedInstance = new PgisDbxFactory();
				// Forcing the layer's static constructor also runs the GisLayerSqlPgisDbx unit's
				// class constructor.
				RuntimeHelpers.RunClassConstructor( typeof( DRAROVEL_LayerSqlPgisDbx ).TypeHandle );
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			public override Object CreateInstance()
			{
				Object Result;
				Object l1 = new DRAROVEL_LayerSqlPgisDbx(  );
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
				// oGisDB goes through a local for the ref call and is freed before base.Dispose.
				// Because Disposed_ is set last, later calls do nothing.
				oGisDB = local1 as DRAROVEL_DbAbstract;
				base.Dispose();
				Disposed_ = true;
			}
		}	
		
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override Boolean PreRecognize( [In] String _path, ref String _newPath )
		{
			Boolean Result;
			// _newPath is never written; the result is oGisDB's answer for one resource string and
			// the number 2.
			Boolean local1 = oGisDB.PreRecognize( _path, Strings.ResourceStrings.ResolveString(555536), 2 );
			Result = local1;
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
		static DRAROVEL_LayerSqlPgisDbx()
		{
			RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlPgisDbx ).TypeHandle );
		}
	}
}
