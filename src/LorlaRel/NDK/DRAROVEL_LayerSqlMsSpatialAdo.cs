/*
 * Vector layer whose rows live in an SQL source reached through a DRAROVEL_DbAdoNet held in
 * oGisDB, with a DRAROVEL_Topology used to repair polygons and arcs before they are written. On
 * the read side, sqlQueryOpen opens a cursor and sqlQueryGetGeometry turns each row's WKB column
 * into that cursor's reusable shape buffer. On the write side, the open, append and update methods
 * build commands with the inherited prepare helpers and hand them to oGisDB, while
 * sqlQuerySetGeometry packs a shape's arrays into byte variant arrays. The fixGEOUID index is
 * shared by both GEOUID methods, and Dispose finalizes the provider before freeing the database
 * and topology objects.
 */
using System;

using LorlaRel.NDK;

using Borland.Delphi;
using TSQLQuery = Borland.Vcl.TSQLQuery;

namespace LorlaRel.NDK
{
	/// <summary>
	///   vector layer which preserves persistence with external SQL data source.
	/// </summary>
	[TUnitName( "LorlaRel.NDK.GisLayerSqlMsSpatialAdo" )]
	public class DRAROVEL_LayerSqlMsSpatialAdo
		: DRAROVEL_LayerSqlMsSpatialAbstract
	{
		#region protected

		/// <summary>
		/// Created in the constructor and freed in Dispose; only sqlQuerySetGeometry uses it, to
		/// repair polygon and arc shapes before they are stored.
		/// </summary>
		internal DRAROVEL_Topology     topology;

		protected internal override void sqlQueryOpen( string _query,
													  int _cursor )
		{
			oGisDB.sqlQueryOpen( _query, _cursor ); ;
		}

		/// <summary>
		/// Reads the geometry column as WKB and leaves the result in the cursor's reused shape
		/// object of the matching type. CurrentShape ends null when the column is null, parsing fails
		/// or the type is not handled.
		/// </summary>
		protected internal override void sqlQueryGetGeometry( int _uid,
															 DRAROVEL_ShapeType _shapetype,
															 int _cursor )
		{
			byte[] wkb = null;
			// Cleared first, so every path that does not produce a parsed shape leaves the cursor
			// with no current shape.
			cursorSql[_cursor].CurrentShape = null; ;
			wkb = oGisDB.sqlQueryGetGeomPtr( nameColumnGeometry, _cursor ); ;
			try
			{
				if (wkb != null)
					cursorSql[_cursor].CurrentShape = LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromWKB( wkb, -1 );
				else
					cursorSql[_cursor].CurrentShape = null; ;
			}
			catch ( System.Exception ex )
			{
				// While the handler runs, the caught exception is exposed as the current exception
				// object, and it is cleared again once CurrentShape has been reset; parse errors
				// are not rethrown.
				object exObj = ex;
				Borland.Delphi.Units.System.ExceptionObject = exObj;

				cursorSql[_cursor].CurrentShape = null; ;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			// Only a successfully parsed shape is copied into the cursor's buffers; a null column
			// or a parse failure skips the switch.
			if (cursorSql[_cursor].CurrentShape != null)
			{
				switch ( cursorSql[_cursor].CurrentShape.ShapeType )
				{
					case DRAROVEL_ShapeType.gisShapeTypePoint:
						// The cursor's point is rebuilt from the parsed shape with this uid and
						// layer. The parsed shape is then freed and CurrentShape points at the
						// cursor's own object. The other cases follow the same steps.
						cursorSql[_cursor].PointBuffer.Recreate(  cursorSql[_cursor].CurrentShape, null, false, _uid, this ); ;
						object  pointObj = cursorSql[_cursor].CurrentShape;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref pointObj );
						cursorSql[_cursor].CurrentShape = pointObj as DRAROVEL_Shape;
						cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PointBuffer; ;
						break;

					case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
						cursorSql[_cursor].MultiPointBuffer.Recreate(  cursorSql[_cursor].CurrentShape, null, false, _uid, this ); ;
						object  multiPointObj = cursorSql[_cursor].CurrentShape;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref multiPointObj );
						cursorSql[_cursor].CurrentShape = multiPointObj as DRAROVEL_Shape;
						cursorSql[_cursor].CurrentShape = cursorSql[_cursor].MultiPointBuffer; ;
						break;

					case DRAROVEL_ShapeType.gisShapeTypeArc:
						cursorSql[_cursor].ArcBuffer.Recreate(  cursorSql[_cursor].CurrentShape, null, false, _uid, this ); ;
						object  arcObj = cursorSql[_cursor].CurrentShape;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref arcObj );
						cursorSql[_cursor].CurrentShape = arcObj as DRAROVEL_Shape;
						cursorSql[_cursor].CurrentShape = cursorSql[_cursor].ArcBuffer; ;
						break;

					case DRAROVEL_ShapeType.gisShapeTypePolygon:
						cursorSql[_cursor].PolygonBuffer.Recreate(  cursorSql[_cursor].CurrentShape, null, false, _uid, this ); ;
						object  polygonObj = cursorSql[_cursor].CurrentShape;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref polygonObj );
						cursorSql[_cursor].CurrentShape = polygonObj as DRAROVEL_Shape;
						cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PolygonBuffer; ;
						break;

					case DRAROVEL_ShapeType.gisShapeTypeComplex:
						// Unlike the other buffers, the complex buffer's Recreate takes an extra
						// dimension argument, which is passed as unknown.
						cursorSql[_cursor].ComplexBuffer.Recreate(  cursorSql[_cursor].CurrentShape, null, false, _uid, this, DRAROVEL_DimensionType.gisDimensionTypeUnknown ); ;
						object  complexObj = cursorSql[_cursor].CurrentShape;
						LorlaRel.NDK.Units.GisDefs.FreeObject( ref complexObj );
						cursorSql[_cursor].CurrentShape = complexObj as DRAROVEL_Shape;
						cursorSql[_cursor].CurrentShape = cursorSql[_cursor].ComplexBuffer; ;
						break;

					// For these types, and for any type not listed, the row yields no shape.
					case DRAROVEL_ShapeType.gisShapeTypeUnknown:
					case DRAROVEL_ShapeType.gisShapeTypeDeleted:
					default:
						cursorSql[_cursor].CurrentShape = null; ;
						break;
				}
			}
		}

		protected internal override string sqlQueryNameGEOUID( int _cursor )
		{
			// A negative fixGEOUID means the column name is not yet resolved. The first call asks
			// the database which of the two candidate names, 0 or 1, it accepts and caches that
			// index. For example, if the result is 1, every later call returns getCmdGEOUID(1)
			// without another query.
			if (fixGEOUID < 0)
				fixGEOUID = oGisDB.sqlQueryNameGEOUID( getCmdGEOUID( 0 ), getCmdGEOUID( 1 ), _cursor ); ;
			string result = getCmdGEOUID( fixGEOUID ); ;
			return result;
		}

		[return: Borland.Vcl.Variant]
		protected internal override object sqlQueryGetGEOUID( int _cursor )
		{
			// Uses the same lazy resolution as sqlQueryNameGEOUID, so either method may be called
			// first.
			if (fixGEOUID < 0)
				fixGEOUID = oGisDB.sqlQueryNameGEOUID( getCmdGEOUID( 0 ), getCmdGEOUID( 1 ), _cursor ); ;
			object result = oGisDB.sqlQueryGetGEOUID( fixGEOUID, _cursor ); ;
			return result;
		}

		protected internal override void sqlTableAppend( int _id,
														string _table )
		{
			// The select is built with prepareFilterUid(-1) as its filter, whereas
			// sqlTableOpenWrite filters on the uid it is given.
			oGisDB.sqlTableAppend( _id, prepareSelectCommand( _table, prepareFilterUid( -1 ) ) ); ;
		}

		protected internal override void sqlQueryAppend( string _table )
		{
			oGisDB.sqlQueryAppend( prepareAppendCommand( _table ) ); ;
		}

		protected internal override void sqlQueryUpdate( string _table,
														string _uidCol,
														int _uidVal )
		{
			// The update command goes through the same sqlQueryAppend call that sqlQueryAppend
			// uses for insert commands.
			oGisDB.sqlQueryAppend( prepareUpdateCommand( _table, _uidCol, _uidVal ) ); ;
		}

		protected internal override void sqlTableOpenWrite( int _id,
														   string _table,
														   string _uidCol,
														   int _uidVal )
		{
			string command = null;
			// The select is restricted to the row whose uid equals _uidVal, and that row is then
			// opened for writing under cursor id _id.
			command = prepareSelectCommand( _table, prepareFilterUid( _uidVal ) ); ;
			oGisDB.sqlTableOpenWrite( _id, command ); ;
		}

		protected internal override void sqlQuerySetGeometry( int _id,
															 string _name,
															 DRAROVEL_Shape _shp )
		{
			int i;
			object parts = Borland.Vcl.Units.Variants.Unassigned ();
			object points = Borland.Vcl.Units.Variants.Unassigned ();
			object pointsZ = Borland.Vcl.Units.Variants.Unassigned ();
			object pointsM = Borland.Vcl.Units.Variants.Unassigned ();
			DRAROVEL_Shape shp;
			byte[] buf;
			bool fixedShape = default( bool );
			// FixShapeEx may return a different object from _shp. The finally block frees it only
			// in that case, so the caller's shape is never freed here.
			if (_shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon || _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc)
				shp = topology.FixShapeEx( _shp, true, true, ref fixedShape );
			else
				shp = _shp;

			try
			{
				parts = Borland.Vcl.Units.Variants.Unassigned(); ;
				points = Borland.Vcl.Units.Variants.Unassigned(); ;
				pointsZ = Borland.Vcl.Units.Variants.Unassigned(); ;
				pointsM = Borland.Vcl.Units.Variants.Unassigned(); ;

				// Each array is created with bounds 0 and its byte size as variant type 17, viewed
				// as byte[], and filled with a raw byte copy; an array with size 0 or no data
				// stays Unassigned.
				i = shp.PartsSize;
				if (i > 0 && shp.Parts != null)
				{
					// create Variant Array
					int[] partsBounds =
					{
						0, i
					};

					parts = Borland.Vcl.Units.Variants.VarArrayCreate( partsBounds, 17 );

					buf = ( byte[] ) parts;
					LorlaRel.NDK.Units.GisDefs.GisCopyMemory( shp.Parts, 0, buf, 0, i );
				}

				i = shp.PointsSize;
				if (i > 0 && shp.Points != null)
				{
					// create Variant Array
					int[] pointsBounds =
					{
						0, i
					};

					points = Borland.Vcl.Units.Variants.VarArrayCreate( pointsBounds, 17 );
					buf = ( byte[] ) points;
					LorlaRel.NDK.Units.GisDefs.GisCopyMemory( shp.Points, 0, buf, 0, i );
				}

				// Z values for points come from the 8 bytes at offset 16 of Points, while other
				// shapes copy their whole PointsZ buffer.
				switch ( shp.Dimension )
				{
					case DRAROVEL_DimensionType.gisDimensionTypeZ:
					case DRAROVEL_DimensionType.gisDimensionTypeZM:
						if (shp.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint)
						{
							// create Variant Array
							int[] pointZBounds =
							{
								0, 8
							};

							pointsZ = Borland.Vcl.Units.Variants.VarArrayCreate( pointZBounds, 17 );
							buf = ( byte[] ) pointsZ;
							LorlaRel.NDK.Units.GisDefs.GisCopyMemory( shp.Points, 16, buf, 0, 8 );
						}
						else
						{
							i = shp.PointsZSize;
							if (i > 0 && shp.PointsZ != null)
							{
								// create Variant Array
								int[] pointsZBounds =
								{
									0, i
								};

								pointsZ = Borland.Vcl.Units.Variants.VarArrayCreate( pointsZBounds, 17 );
								buf = ( byte[] ) pointsZ;
								LorlaRel.NDK.Units.GisDefs.GisCopyMemory( shp.PointsZ, 0, buf, 0, i );
							}
						}
						break;

					default:
						break;
				}
				// This second switch is kept separate so that ZM shapes fill both pointsZ above
				// and pointsM here. For points, M is read from the 8 bytes at offset 24 of Points.
				switch ( shp.Dimension )
				{
					case DRAROVEL_DimensionType.gisDimensionTypeZM:
					case DRAROVEL_DimensionType.gisDimensionTypeM:
						if (shp.ShapeType == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint)
						{
							// create Variant Array
							int[] pointMBounds =
							{
								0, 8
							};

							pointsM = Borland.Vcl.Units.Variants.VarArrayCreate( pointMBounds, 17 );
							buf = ( byte[] ) pointsM;
							LorlaRel.NDK.Units.GisDefs.GisCopyMemory( shp.Points, 24, buf, 0, 8 );
						}
						else
						{
							i = shp.PointsMSize;
							if (i > 0 && shp.PointsM != null)
							{
								// create Variant Array
								int[] pointsMBounds =
								{
									0, i
								};

								pointsM = Borland.Vcl.Units.Variants.VarArrayCreate( pointsMBounds, 17 );
								buf = ( byte[] ) pointsM;
								LorlaRel.NDK.Units.GisDefs.GisCopyMemory( shp.PointsM, 0, buf, 0, i );
							}
						}
						break;

					default:
						break;
				}
				// SridId is converted with StrToInt inside the try, so a non-numeric value throws,
				// but the finally block still frees any repaired shape.
				oGisDB.sqlQuerySetGeometry( _name, shp.ShapeType,
											parts, 
											points, 
											pointsZ, 
											pointsM, 
											Borland.Vcl.Units.SysUtils.StrToInt( SridId ) );
			}
			finally
			{
				// The object from FixShapeEx is released here whether or not the write succeeded.
				if (!object.Equals( _shp, shp )) 
				{
					object shpObj = shp;
					LorlaRel.NDK.Units.GisDefs.FreeObject( ref shpObj );
					shp = shpObj as DRAROVEL_Shape;
				}
			}
		}

		protected internal override int bindFieldInternal( string _field,
														  int _cursor )
		{
			int result = oGisDB.sqlBindField( _field, _cursor ); ;
			return result;
		}

		[return: Borland.Vcl.Variant]
		protected internal override object getBindedFieldInternal( object _shape,
																   int _field,
																   int _cursor )
		{

			// Returns Unassigned when _shape is not a DRAROVEL_Shape.
			DRAROVEL_Shape lsh;
			bool lshs;
			object result = Borland.Vcl.Units.Variants.Unassigned();
			lsh = _shape as DRAROVEL_Shape;
			if (lsh != null)
			{
				// For an editable shape whose record macroFetchRecord finds on this cursor,
				// sqlGetBindedField is first called with field -1 and true before the requested
				// field is read.
				if (( lsh ).IsEditable && macroFetchRecord( ( lsh ).Uid, _cursor ))
					oGisDB.sqlGetBindedField( -1, true, _cursor );
				// lshs becomes true when the cursor is not already positioned on this uid. The
				// shape is then reloaded through GetShape, and the flag tells sqlGetBindedField
				// that the row changed.
				if (cursorSql[_cursor].CurrentShape != null && ( cursorSql[_cursor].CurrentShape ).Uid == ( lsh ).Uid)
					lshs = false;
				else
					lshs = true;

				if (lshs)
					cursorSql[_cursor].CurrentShape = GetShape( ( lsh ).Uid, _cursor );
				result = oGisDB.sqlGetBindedField( _field, lshs, _cursor ); ;
			}
			return result;
		}

		#endregion //protected

		#region public

		/// <summary>
		///   Default constructor.
		/// </summary>
		public DRAROVEL_LayerSqlMsSpatialAdo(
		)
			: base( )
		{
			// The layer owns both objects, and Dispose frees them.
			oGisDB = new DRAROVEL_DbAdoNet(  ); ;
			topology = new DRAROVEL_Topology(  ); ;
		}

		public override void Dispose()
		{
			if (!Disposed_)
			{
				// The provider is finalized while oGisDB is still alive, just before the object
				// itself is freed.
				oGisDB.FinalizeProvider(  ); ;
				object dbObj = oGisDB;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref dbObj );
				oGisDB = dbObj as DRAROVEL_DbAbstract;
				object topologyObj = topology;
				LorlaRel.NDK.Units.GisDefs.FreeObject( ref topologyObj );
				topology = topologyObj as DRAROVEL_Topology;
				base.Dispose();
				Disposed_ = true;
			}
		}

		public override void Build( string _path,
								   DRAROVEL_Extent _extent,
								   DRAROVEL_ShapeType _type,
								   DRAROVEL_DimensionType _dim
		)
		{
			try
			{
				// Because of the finally block, base.Build runs even when sqlBuild throws, and the
				// exception still propagates afterward.
				oGisDB.sqlBuild( _path, _extent, _type, Strings.ResourceStrings.ResolveString( 503484 ), Name ); ;
			}
			finally
			{
				base.Build( _path, _extent, _type, _dim );
			}
		}

		public override bool PreRecognize( string _path,
										  ref string _newPath )
		{
			// Recognition is delegated to the database object with a resource string and the value
			// 1.
			bool result = oGisDB.PreRecognize( _path, Strings.ResourceStrings.ResolveString( 503500 ), 1 ); ;
			return result;
		}
		#endregion //public


		#region static

		[CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class  AdoClassInfo
			: DRAROVEL_LayerSqlMsSpatialAbstract.LayerSqlClassInfo
		{
			/// <summary>
			/// Single shared class-info instance that links this layer type to its parent's class
			/// info. Only the parameterless CreateInstance is overridden here.
			/// </summary>
			public static DRAROVEL_LayerSqlMsSpatialAdo.AdoClassInfo  Instance405 = new DRAROVEL_LayerSqlMsSpatialAdo.AdoClassInfo (  ) ;
			public AdoClassInfo()
			{
				FInstanceTypeHandle = typeof ( DRAROVEL_LayerSqlMsSpatialAdo ).TypeHandle; ;
				FClassParent = DRAROVEL_LayerSqlMsSpatialAbstract.LayerSqlClassInfo.Instance404; ;
			}
			public override object CreateInstance(
			)
			{
				object result = new DRAROVEL_LayerSqlMsSpatialAdo( ) ;
				return result;
			}

		}

		#endregion //static
	}
}
//------------------------------------------------------------------------------
