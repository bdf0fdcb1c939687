/*
 * Implements a vector layer whose geometry and attributes are read and written through a
 * DRAROVEL_DbAdo that each layer creates and owns in oGisDB. Most overrides forward to that db
 * object, building select commands with the base helpers prepareSelectCommand and
 * prepareFilterUid. Geometry is converted from the db's value to a temporary DRAROVEL_Shape by
 * GisGeometryFactory on read, and converted back with ExportToGDO on write. Reads copy the
 * temporary shape into per-cursor reusable shapes held in cursorSql. LayerSqlGmAdoClass is the
 * class-info object passed to the layer registry, which creates layers through CreateInstance.
 */
namespace LorlaRel.NDK
{
	using System;
	using Borland.Delphi;
	using LorlaRel.NDK.Units;
	
	#pragma warning disable 1591
	
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlGmAdo")]
	public class DRAROVEL_LayerSqlGmAdo : DRAROVEL_LayerSqlGmAbstract
	{
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class LayerSqlGmAdoClass : DRAROVEL_LayerSqlGmAbstract.LayerClassInfo
		{
			/// <summary>
			/// Single class-info instance, assigned in the static constructor and passed to
			/// GisRegistredLayers.RegisterLayer by Unit_GisLayerSqlGmAdo.SelfRegisterLayer.
			/// </summary>
			public static LayerSqlGmAdoClass LayerClassInstance;
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static LayerSqlGmAdoClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				LayerClassInstance = new LayerSqlGmAdoClass();
				// Runs after LayerClassInstance is assigned, so the layer type's static
				// constructor, which in turn runs the unit type's constructor, can already see it.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlGmAdo).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayerSqlGmAdoClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlGmAdo).TypeHandle;
				// Parent is the abstract layer's class info, so InheritsFrom and ClassParent walk
				// up to DRAROVEL_LayerSqlGmAbstract.
				FClassParent = DRAROVEL_LayerSqlGmAbstract.LayerClassInfo.Instance403;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				// Each created layer gets a fresh db object from the public constructor below.
				return new DRAROVEL_LayerSqlGmAdo();
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlQueryGetGeometry(int _uid, DRAROVEL_ShapeType _shapetype, int _cursor)
		{
			DRAROVEL_Shape shp = null;
			
			// Cleared first, so a null or empty value, a failed conversion or an unsupported type
			// all leave CurrentShape null.
			cursorSql[_cursor].CurrentShape = null;
			
			// Reads the geometry value of the current row of _cursor as a variant, which may be
			// null or empty for a row without geometry.
			object geo; geo = oGisDB.sqlQueryGetGeomVAR(getCmdGEOMETRY(0),getCmdGEOUID(1),_cursor,false);
			
			try
			{
				if (!Borland.Vcl.Units.Variants.VarIsNull(geo) && !Borland.Vcl.Units.Variants.VarIsEmpty(geo))
					shp = GisGeometryFactory.GisCreateShapeFromGDO(geo,null,null,false,0,this);
				else
					shp = null;
			}
			catch (Exception e)
			{
				Borland.Delphi.Units.System.ExceptionObject = e;
				object shpt;shpt = shp;
				
				GisDefs.FreeObject(ref shpt );
				
				shp = shpt as DRAROVEL_Shape;
				Borland.Delphi.Units.System.ExceptionObject = null;
			}
			
			if (shp != null)
			{
				{
					// Each branch copies the temporary shape into the cursor's reusable object
					// under _uid, then frees the temporary. CurrentShape then points at the
					// cursor-owned object and must not be freed by callers.
					DRAROVEL_ShapeType shapeType = shp.ShapeType;
					// Only these four shape types are supported; any other type returned by the
					// factory leaves CurrentShape null in the final branch.
					if (shapeType==DRAROVEL_ShapeType.gisShapeTypePoint)
					{
						cursorSql[_cursor].PointShape.Recreate(shp,null,true,_uid,this);
						object shpt;shpt = shp;
						
						GisDefs.FreeObject(ref shpt );
						
						shp = shpt as DRAROVEL_Shape;
						cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PointShape;
					}
					else if (shapeType==DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
					{
						cursorSql[_cursor].MultiPointShape.Recreate(shp,null,true,_uid,this);
						object shpt;shpt = shp;
						
						GisDefs.FreeObject(ref shpt );
						
						shp = shpt as DRAROVEL_Shape;
						cursorSql[_cursor].CurrentShape = cursorSql[_cursor].MultiPointShape;
					}
					else if (shapeType==DRAROVEL_ShapeType.gisShapeTypeArc)
					{
						cursorSql[_cursor].ArcShape.Recreate(shp,null,true,_uid,this);
						object shpt;shpt = shp;
						
						GisDefs.FreeObject(ref shpt );
						
						shp = shpt as DRAROVEL_Shape;
						cursorSql[_cursor].CurrentShape = cursorSql[_cursor].ArcShape;
					}
					else if (shapeType==DRAROVEL_ShapeType.gisShapeTypePolygon)
					{
						cursorSql[_cursor].PolygonShape.Recreate(shp,null,true,_uid,this);
						object shpt;shpt = shp;
						
						GisDefs.FreeObject(ref shpt );
						
						shp = shpt as DRAROVEL_Shape;
						cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PolygonShape;
					}
					else
					{
						cursorSql[_cursor].CurrentShape = null;	
					}
					
				}
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string sqlQueryNameGEOUID(int _cursor)
		{
			// fixGEOUID is a per-layer cache: a negative value means unresolved, so only the first
			// call asks the db to choose between getCmdGEOUID(0) and getCmdGEOUID(1). If it
			// returns 1, every later call returns getCmdGEOUID(1) without querying, whatever
			// _cursor is.
			if (fixGEOUID < 0)
				fixGEOUID = oGisDB.sqlQueryNameGEOUID(getCmdGEOUID(0),getCmdGEOUID(1),_cursor);
			
			return getCmdGEOUID(fixGEOUID);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		protected internal override object sqlQueryGetGEOUID(int _cursor)
		{
			// Resolving the name first means the first call here may also fill the fixGEOUID
			// cache.
			return oGisDB.sqlQueryGetGEOUID(sqlQueryNameGEOUID(_cursor),_cursor);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlTableAppend(int _id, string _table)
		{
			// Appends use a select built with prepareFilterUid(-1), while sqlTableOpenWrite
			// filters with the caller's uid value.
			oGisDB.sqlTableAppend(_id,prepareSelectCommand(_table,prepareFilterUid(-1)));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlTableOpenWrite(int _id, string _table, string _uidCol, int _uidVal)
		{
			string s;s =
					prepareSelectCommand
					(
						_table
						,prepareFilterUid(_uidVal)
					);
			
			oGisDB.sqlTableOpenWrite
			(
				_id
				,s
			);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void sqlTableSetGeometry(int _id, string _name, DRAROVEL_Shape _shp)
		{
			object val = null;
			{
				// ExportToGDO writes the shape's db geometry value into gdo, the inverse of
				// GisCreateShapeFromGDO used in sqlQueryGetGeometry.
				object gdo = null;_shp.ExportToGDO(ref gdo);val= gdo;}
			
			oGisDB.sqlTableSetGeometry(_id,_name,val,null);
			
			val = Borland.Vcl.Units.Variants.Unassigned();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int bindFieldInternal(string _field, int _cursor)
		{
			return oGisDB.sqlBindField(_field,_cursor);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		protected internal override object getBindedFieldInternal(object _shape, int _field, int _cursor)
		{
			// Stays Unassigned when _shape is not a DRAROVEL_Shape, including when it is null.
			object result = Borland.Vcl.Units.Variants.Unassigned();
			
			DRAROVEL_Shape shp;shp = _shape as DRAROVEL_Shape;
			
			if (shp != null)
			{
				// For an editable shape whose record macroFetchRecord fetches, sqlGetBindedField
				// is called once with field -1 before the requested field is read.
				if (shp.IsEditable && macroFetchRecord(shp.Uid,_cursor))
					oGisDB.sqlGetBindedField(-1,true,_cursor);
				
				
				bool sameShape;
				if (cursorSql[_cursor].CurrentShape != null && cursorSql[_cursor].CurrentShape.Uid == shp.Uid)
					sameShape = false;
				else
					sameShape = true;
				
				if (sameShape)
					cursorSql[_cursor].CurrentShape = GetShape(shp.Uid,_cursor);
				
				result = oGisDB.sqlGetBindedField(_field,sameShape,_cursor);
			}
		
		
			return result;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void doDestroy()
		{
			// FreeObject takes a ref, so the db object is freed through a local and oGisDB is
			// reassigned from it; this happens before base.doDestroy runs.
			object db;db = oGisDB;
			
			GisDefs.FreeObject(ref db );
			
			oGisDB = db as DRAROVEL_DbAbstract;
			base.doDestroy();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSqlGmAdo()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Every layer gets its own DRAROVEL_DbAdo; none is shared.
			oGisDB = new DRAROVEL_DbAdo();
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Build(string _path, DRAROVEL_Extent _extent, DRAROVEL_ShapeType _type, DRAROVEL_DimensionType _dim)
		{
			// The finally block makes base.Build run even when sqlBuild throws; the exception
			// still propagates afterwards.
			try
			{
				oGisDB.sqlBuild(_path,_extent,_type,Strings.ResourceStrings.ResolveString(427352),Name);
			}
			finally
			{
				base.Build(_path,_extent,_type,_dim);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override bool PreRecognize(string _path, ref string _newPath)
		{
			// Recognition is decided entirely by the db object; _newPath is never assigned, so it
			// keeps the caller's value.
			return oGisDB.PreRecognize(_path,Strings.ResourceStrings.ResolveString(427372),1);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSqlGmAdo()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Runs the static constructor of the GisLayerSqlGmAdo units type, the same one
			// Unit_GisLayerSqlGmAdo's static constructor runs.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlGmAdo).TypeHandle);
		}
	}
	#pragma warning restore 1591
}
