/*
 * Adapts an OGIS-style SQL layer to a DBX database connection and moves geometry both ways between
 * shape objects and query or table rows. Geometry is stored in one of three forms: a WKB blob, WKT
 * text, or coordinate columns spread over rows. Reading goes through sqlQueryOpen, then
 * sqlQueryGetGeometry, which builds a shape and swaps it into the cursor's reusable per-type
 * shape. Writing goes through sqlTableSetGeometry, which emits one or more rows per part. Every
 * call goes through the DRAROVEL_DbDbx created in the constructor, and the shared-connection
 * accessors depend on that type.
 */
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
using Borland.Delphi.Units;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	[global::Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlOgisDbx")]
	public class DRAROVEL_LayerSqlOgisDbx : DRAROVEL_LayerSqlOgisAbstract
	{
		/// <summary>
		/// Factory registered for this layer class: the static constructor creates the single
		/// Instance408 and also forces the layer's own class constructor to run, so both are
		/// initialized together before the factory is used.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class DbxFactory : DRAROVEL_LayerSqlOgisAbstract.SqlOgisClassFactory
		{
			public static DRAROVEL_LayerSqlOgisDbx.DbxFactory Instance408;
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DbxFactory() : base()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Links the factory to the layer type it produces, and on the next line to the
				// abstract SQL layer factory as its parent.
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerSqlOgisDbx).TypeHandle;
				FClassParent = LorlaRel.NDK.DRAROVEL_LayerSqlOgisAbstract.SqlOgisClassFactory.Instance406;
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DbxFactory()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				LorlaRel.NDK.DRAROVEL_LayerSqlOgisDbx.DbxFactory.Instance408 = new LorlaRel.NDK.DRAROVEL_LayerSqlOgisDbx.DbxFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerSqlOgisDbx).TypeHandle);
			}
			
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override object CreateInstance()
			{
				// Each call returns a new, separate layer, and each new layer gets its own
				// DRAROVEL_DbDbx from its constructor.
				object Result = new LorlaRel.NDK.DRAROVEL_LayerSqlOgisDbx();
				return Result;
			}
			
		}
		
		#region Internal Fields
		// Fields
		internal object GeometryValue;
		
		/// <summary>
		/// Cached position of the first coordinate column in the current query; -1 means it has not
		/// been looked up yet.
		/// </summary>
		internal int CoordFieldIndex;
		#endregion

		#region Internal Methods
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void  setSharedConnection([global::System.Runtime.InteropServices.In] Borland.Vcl.TSQLConnection _obj)
		{
			// The cast requires oGisDB to be a DRAROVEL_DbDbx, which the constructor creates.
			DRAROVEL_DbDbx tmp_oGisDB_1=(DRAROVEL_DbDbx)this.oGisDB;
			tmp_oGisDB_1.SharedConnection = _obj;
		}
		
		/// <summary>
		/// Reads the connection through the same cast as the setter, so it relies on oGisDB still
		/// holding a DRAROVEL_DbDbx.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal Borland.Vcl.TSQLConnection getSharedConnection()
		{
			Borland.Vcl.TSQLConnection Result;
			
			DRAROVEL_DbDbx tmp_oGisDB_1=(DRAROVEL_DbDbx)this.oGisDB;
			Result = tmp_oGisDB_1.SharedConnection;
			
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void  sqlQueryOpen([global::System.Runtime.InteropServices.In] System.String _query, [global::System.Runtime.InteropServices.In] System.Int32 _cursor)
		{
			
			this.oGisDB.sqlQueryOpen(_query, _cursor);
			// Column positions can differ between queries, so the cached coordinate index is
			// cleared here and looked up again on the next geometry read.
			CoordFieldIndex = -1;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void  sqlQueryGetGeometry([global::System.Runtime.InteropServices.In] System.Int32 _uid, [global::System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_ShapeType _shapetype, [global::System.Runtime.InteropServices.In] System.Int32 _cursor)
		{
			// Cleared first so that an unknown storage mode, or a coordinate column that cannot be
			// found, leaves the cursor with no shape.
			this.cursorSql[_cursor].CurrentShape = null;
			
			System.Int32 i = 0;
			System.Int32 j = 0;
			System.Int32 k = 0;
			System.Int32 l = 0;
			System.Boolean bIsEmpty = false;
			
			if (this.isBlob)
			{
				GeometryValue = this.oGisDB.sqlQueryGetGeomVAR(this.getCmdGEOMETRY(), "", _cursor, false);
				try
				{
					// A parse failure is caught and turned into a null shape rather than
					// propagated, so one bad record doesn't stop the read.
					this.cursorSql[_cursor].CurrentShape = LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromWKB(GeometryValue, null, null, false, 0, null);
				}
				catch (System.Exception E)
				{
					Exception tmp_E_1=E;
					Borland.Delphi.Units.System.ExceptionObject = tmp_E_1;
					this.cursorSql[_cursor].CurrentShape = null;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				
				// When true here, the shape is null, so the Reset step further down never runs for
				// the blob or WKT paths.
				bIsEmpty = this.cursorSql[_cursor].CurrentShape == null;
			}
			else if (this.isWkt)
			{
				GeometryValue = this.oGisDB.sqlQueryGetField(this.getCmdGEOMETRYWkt(), _cursor);
				try
				{
					this.cursorSql[_cursor].CurrentShape = LorlaRel.NDK.Units.GisGeometryFactory.GisCreateShapeFromWKT(Borland.Vcl.OleVariantHelper.op_Implicit(GeometryValue), null, null, false, 0, null);
				}
				catch (System.Exception E)
				{
					Exception tmp_E_3=E;
					Borland.Delphi.Units.System.ExceptionObject = tmp_E_3;
					this.cursorSql[_cursor].CurrentShape = null;
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
				
				bIsEmpty = this.cursorSql[_cursor].CurrentShape == null;
			}
			else if (this.valueMaxPPR > 0)
			{
				// Looked up only once per query, because sqlQueryOpen resets the index to -1.
				if (this.CoordFieldIndex < 0)
				{
					this.CoordFieldIndex = this.oGisDB.sqlQueryGetFieldIndex(Strings.ResourceStrings.ResolveString(503160), _cursor);
				}
				// If the coordinate column is not found, no shape is built and CurrentShape stays
				// null.
				if (this.CoordFieldIndex >= 0)
				{
					
					// The type code maps as 1 = point, 2 = arc, 3 = polygon. Any other value falls
					// through and leaves the shape null.
					System.Int32 geom_type = Borland.Vcl.Units.SysUtils.StrToInt(Borland.Vcl.VariantHelper.op_Implicit(this.oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(503168), _cursor)));
					switch (geom_type)
					{
							
							
						case 1: 
							this.cursorSql[_cursor].CurrentShape = new LorlaRel.NDK.DRAROVEL_ShapePoint(null, null, false, _uid, this);
							break;
							
							
						case 2: 
							this.cursorSql[_cursor].CurrentShape = new LorlaRel.NDK.DRAROVEL_ShapeArc(null, null, false, _uid, this);
							break;
							
							
						case 3: 
							this.cursorSql[_cursor].CurrentShape = new LorlaRel.NDK.DRAROVEL_ShapePolygon(null, null, false, _uid, this);
							break;
							
							
					}
					bIsEmpty = this.cursorSql[_cursor].CurrentShape == null;
					// An unknown type code still gets a polygon placeholder so the rows can be
					// consumed; because bIsEmpty is set, the shape is Reset afterwards.
					if (bIsEmpty)
					{
						this.cursorSql[_cursor].CurrentShape = new LorlaRel.NDK.DRAROVEL_ShapePolygon(null, null, false, _uid, this);
					}
					
					// Loops i from 1 to Fields.Count - 1 inclusive, copying each attribute on the
					// shape from its original field name to its new name; index 0 is skipped.
					System.Int32 tmp_i_3=1;
					System.Int32 tmp_UpTo_3=this.Fields.Count - 1;
					i = tmp_i_3;
					if (i <= tmp_UpTo_3)
					{
						tmp_UpTo_3 = tmp_UpTo_3 + 1;
						do 
						{
							this.cursorSql[_cursor].CurrentShape.SetField(this.FieldInfo(i).NewName, this.cursorSql[_cursor].CurrentShape.GetFieldEx(this.FieldInfo(i).Name));
							tmp_i_3 = tmp_i_3 + 1;
							i = tmp_i_3;
						}
						while (i != tmp_UpTo_3);
					}
					
					// Locked while parts and points are added, then unlocked once every row for
					// this geometry has been read.
					this.cursorSql[_cursor].CurrentShape.Lock(LorlaRel.NDK.DRAROVEL_Lock.gisLockInternal);
					
					// Reads rows while the geometry id stays the same. The loop stops on the first
					// row of the next geometry or at end of data, so the cursor is left positioned
					// there for the caller.
					System.Int32 last_geou = Borland.Vcl.VariantHelper.op_Implicit(this.oGisDB.sqlQueryGetField(this.sqlQueryNameGEOUID(_cursor), _cursor));
					j = last_geou;
					k = 0;
					while (!this.oGisDB.sqlQueryEof(_cursor) && j == last_geou)
					{
						l = Borland.Vcl.VariantHelper.op_Implicit(this.oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(503182), _cursor));
						// k starts at 0, so the first row always opens a part unless its part
						// number is 0. Example: part numbers 1,1,2 call AddPart on rows one and
						// three.
						if (k != l)
						{
							this.cursorSql[_cursor].CurrentShape.AddPart();
						}
						k = l;
						// Shift binds looser than subtraction, so the bound is (valueMaxPPR - 1) *
						// 2. With valueMaxPPR = 3, i takes 0, 2, 4 and reads X/Y column pairs at
						// offsets 0/1, 2/3 and 4/5 from CoordFieldIndex.
						for (i = 0; i <= this.valueMaxPPR - 1 << 1; i = i + 2)
						{
							
							System.Object X = this.oGisDB.sqlQueryGetFieldById(this.CoordFieldIndex + i, _cursor);
							System.Object Y = this.oGisDB.sqlQueryGetFieldById(this.CoordFieldIndex + i + 1, _cursor);
							if (!Borland.Vcl.Units.Variants.VarIsNull(X) && !Borland.Vcl.Units.Variants.VarIsNull(Y))
							{
								this.cursorSql[_cursor].CurrentShape.AddPoint(LorlaRel.NDK.Units.GisDefs.GisPoint(Borland.Vcl.VariantHelper.op_Implicit(X), Borland.Vcl.VariantHelper.op_Implicit(Y)));
							}
							else
							{
								// A null X or Y ends the row's points early, so rows holding fewer
								// than valueMaxPPR points leave their trailing pairs null.
								break;
							}
						}
						this.oGisDB.sqlQueryMoveNext(_cursor);
						if (!this.oGisDB.sqlQueryEof(_cursor))
						{
							j = Borland.Vcl.VariantHelper.op_Implicit(this.oGisDB.sqlQueryGetField(this.sqlQueryNameGEOUID(_cursor), _cursor));
						}
					}
					this.cursorSql[_cursor].CurrentShape.Unlock();
				}
			}
			// Copies the built shape into the cursor's reusable shape of the same type. Recreate
			// must run before FreeObject because it reads from the temporary shape.
			if (this.cursorSql[_cursor].CurrentShape != null)
			{
				if (bIsEmpty)
				{
					// Only the placeholder polygon for an unknown type code gets here, and it is
					// cleared so that no geometry is returned.
					this.cursorSql[_cursor].CurrentShape.Reset();
				}
				
				LorlaRel.NDK.DRAROVEL_ShapeType tmp_Switch_1 = this.cursorSql[_cursor].CurrentShape.ShapeType;
				
				if (tmp_Switch_1 == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint)
				{
					this.cursorSql[_cursor].PointShape.Recreate(this.cursorSql[_cursor].CurrentShape, null, false, _uid, this);
					System.Object tmp_GisFreeObject_53_1=this.cursorSql[_cursor].CurrentShape;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_GisFreeObject_53_1);
					this.cursorSql[_cursor].CurrentShape = tmp_GisFreeObject_53_1 as LorlaRel.NDK.DRAROVEL_Shape;
					this.cursorSql[_cursor].CurrentShape = this.cursorSql[_cursor].PointShape;
				}
				else if (tmp_Switch_1 == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
				{
					this.cursorSql[_cursor].MultiPointShape.Recreate(this.cursorSql[_cursor].CurrentShape, null, false, _uid, this);
					System.Object tmp_GisFreeObject_54_1=this.cursorSql[_cursor].CurrentShape;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_GisFreeObject_54_1);
					this.cursorSql[_cursor].CurrentShape = tmp_GisFreeObject_54_1 as LorlaRel.NDK.DRAROVEL_Shape;
					this.cursorSql[_cursor].CurrentShape = this.cursorSql[_cursor].MultiPointShape;
				}
				else if (tmp_Switch_1 == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc)
				{
					this.cursorSql[_cursor].ArcShape.Recreate(this.cursorSql[_cursor].CurrentShape, null, false, _uid, this);
					System.Object tmp_GisFreeObject_55_1=this.cursorSql[_cursor].CurrentShape;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_GisFreeObject_55_1);
					this.cursorSql[_cursor].CurrentShape = tmp_GisFreeObject_55_1 as LorlaRel.NDK.DRAROVEL_Shape;
					this.cursorSql[_cursor].CurrentShape = this.cursorSql[_cursor].ArcShape;
				}
				else if (tmp_Switch_1 == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon)
				{
					this.cursorSql[_cursor].PolygonShape.Recreate(this.cursorSql[_cursor].CurrentShape, null, false, _uid, this);
					System.Object tmp_GisFreeObject_56_1=this.cursorSql[_cursor].CurrentShape;
					LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_GisFreeObject_56_1);
					this.cursorSql[_cursor].CurrentShape = tmp_GisFreeObject_56_1 as LorlaRel.NDK.DRAROVEL_Shape;
					this.cursorSql[_cursor].CurrentShape = this.cursorSql[_cursor].PolygonShape;
				}
				else
				{
					// Shape types other than point, multipoint, arc and polygon are dropped rather
					// than returned.
					this.cursorSql[_cursor].CurrentShape = null;
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void  sqlTableAppend([global::System.Runtime.InteropServices.In] System.Int32 _id, [global::System.Runtime.InteropServices.In] System.String _table)
		{
			this.oGisDB.sqlTableAppend(_id, this.prepareAppendCommand(_table));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void  sqlQueryAppend([global::System.Runtime.InteropServices.In] System.String _table)
		{
			this.oGisDB.sqlQueryAppend(this.prepareAppendCommand(_table));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void  sqlTableOpenWrite([global::System.Runtime.InteropServices.In] System.Int32 _id, [global::System.Runtime.InteropServices.In] System.String _table, [global::System.Runtime.InteropServices.In] System.String _uidCol, [global::System.Runtime.InteropServices.In] System.Int32 _uidVal)
		{
			System.String sqlPath;
			
			// Builds the update statement keyed on the uid column, opens it under _id, and then
			// writes the uid value itself.
			sqlPath = this.prepareUpdateCommand(_table, _uidCol);
			this.oGisDB.sqlTableOpenWrite(_id, sqlPath);
			this.oGisDB.sqlTableSetField(_id, _uidCol, Borland.Vcl.VariantHelper.op_Implicit(_uidVal), 1);
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  System.String sqlQueryNameGEOUID([global::System.Runtime.InteropServices.In] System.Int32 _cursor)
		{
			System.String Result;
			
			// fixGEOUID records which of the two candidate id column names (0 or 1) the query
			// actually uses; it is resolved once and then reused.
			if (this.fixGEOUID < 0)
			{
				this.fixGEOUID = this.oGisDB.sqlQueryNameGEOUID(this.getCmdGEOUID(0), this.getCmdGEOUID(1), _cursor);
			}
			Result = this.getCmdGEOUID(this.fixGEOUID);
			
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		protected internal override  System.Object sqlQueryGetGEOUID([global::System.Runtime.InteropServices.In] System.Int32 _cursor)
		{
			System.Object Result;
			
			// The column name is resolved first through sqlQueryNameGEOUID, so this call also
			// fills the fixGEOUID cache.
			Result = this.oGisDB.sqlQueryGetGEOUID(this.sqlQueryNameGEOUID(_cursor), _cursor);
			
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void  sqlTableSetGeometry([global::System.Runtime.InteropServices.In] System.Int32 _id, [global::System.Runtime.InteropServices.In] System.String _name, [global::System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_Shape _shp)
		{
			System.Int32 l = 0;
			System.Int32 i = 0;
			System.Int32 k = 0;
			System.Int32 z = 0;
			
			// The three storage modes are checked in the same order as in sqlQueryGetGeometry, so
			// a layer writes geometry in the same form it reads.
			if (this.isBlob)
			{
				object tmp_WKB_3=null;
				_shp.ExportToWKB(ref tmp_WKB_3);
				
				object tmp_param = tmp_WKB_3;
				this.oGisDB.sqlTableSetGeometry(_id, _name, tmp_param, null);
			}
			else
			{
				if (this.isWkt)
				{
					System.String wkt = _shp.ExportToWKT();
					// The length passed is the string length, or 0 for a null string.
					this.oGisDB.sqlTableSetField(_id, _name, Borland.Vcl.VariantHelper.op_Implicit(wkt), wkt == null ? 0 : wkt.Length);
				}
				else
				{
					
					System.Int32 z1 = 0;
					// n is read once from the current table row and written to every point row
					// this shape produces.
					System.Int32 n = Borland.Vcl.VariantHelper.op_Implicit(this.oGisDB.sqlTableGetField(_id, Strings.ResourceStrings.ResolveString(503194)));
					
					// Loops over the parts k = 1..GetNumParts() and, within each part, over the
					// points i = 1..GetPartSize(k - 1). z1 counts points across all parts, while l
					// counts rows within a part and restarts at 1 for each part.
					System.Int32 tmp_j_4=1;
					System.Int32 tmp_UpTo_4=_shp.GetNumParts();
					k = tmp_j_4;
					if (k <= tmp_UpTo_4)
					{
						tmp_UpTo_4 = tmp_UpTo_4 + 1;
						do 
						{
							l = 1;
							
							System.Int32 tmp_i_5=1;
							System.Int32 tmp_UpTo_5=_shp.GetPartSize(k - 1);
							i = tmp_i_5;
							if (i <= tmp_UpTo_5)
							{
								tmp_UpTo_5 = tmp_UpTo_5 + 1;
								do 
								{
									z1 = z1 + 1;
									
									LorlaRel.NDK.DRAROVEL_Point ptg = _shp.GetPoint(k - 1, i - 1);
									this.oGisDB.sqlTableSetField(_id, Strings.ResourceStrings.ResolveString(503204), Borland.Vcl.VariantHelper.op_Implicit(n), 1);
									this.oGisDB.sqlTableSetField(_id, Strings.ResourceStrings.ResolveString(503214), Borland.Vcl.VariantHelper.op_Implicit(k), 1);
									z = 0;
									
									// Type codes written here match the ones read back: point and
									// multipoint give 1, arc gives 2, polygon gives 3, and any
									// other type gives 0.
									LorlaRel.NDK.DRAROVEL_ShapeType tmp_Switch_2 = _shp.ShapeType;
									
									if (tmp_Switch_2 == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePoint)
									{
										z = 1;
									}
									else if (tmp_Switch_2 == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
									{
										z = 1;
									}
									else if (tmp_Switch_2 == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypeArc)
									{
										z = 2;
									}
									else if (tmp_Switch_2 == LorlaRel.NDK.DRAROVEL_ShapeType.gisShapeTypePolygon)
									{
										z = 3;
									}
									this.oGisDB.sqlTableSetField(_id, Strings.ResourceStrings.ResolveString(503226), Borland.Vcl.VariantHelper.op_Implicit(z), 1);
									this.oGisDB.sqlTableSetField(_id, Strings.ResourceStrings.ResolveString(503240), Borland.Vcl.VariantHelper.op_Implicit(l), 1);
									// i - (i/16 << 4) is i mod 16 for positive i. Points 1..15 go
									// into suffixed columns (e.g. i = 5 gets suffix "5"), and
									// point 16 goes into the unsuffixed pair.
									if (i - (i / 16 << 4) == 0)
									{
										this.oGisDB.sqlTableSetField(_id, Strings.ResourceStrings.ResolveString(503250), Borland.Vcl.VariantHelper.op_Implicit(ptg.X), 1);
										this.oGisDB.sqlTableSetField(_id, Strings.ResourceStrings.ResolveString(503260), Borland.Vcl.VariantHelper.op_Implicit(ptg.Y), 1);
									}
									else
									{
										
										System.Int32 tmp_str_3_1 = i - (i / 16 << 4);
										this.oGisDB.sqlTableSetField(_id, Strings.ResourceStrings.ResolveString(503270) + System.Convert.ToString(tmp_str_3_1), Borland.Vcl.VariantHelper.op_Implicit(ptg.X), 1);
										this.oGisDB.sqlTableSetField(_id, Strings.ResourceStrings.ResolveString(503276) + System.Convert.ToString(tmp_str_3_1), Borland.Vcl.VariantHelper.op_Implicit(ptg.Y), 1);
									}
									// After every 16th point the row is posted. A new row is
									// appended only while z1 is still below the shape's total
									// point count, and the row counter l advances.
									if (i % 16 == 0)
									{
										this.oGisDB.sqlTablePost(0);
										if (z1 < _shp.GetNumPoints())
										{
											this.oGisDB.sqlTableAppend(0, this.strName);
										}
										l = l + 1;
									}
									tmp_i_5 = tmp_i_5 + 1;
									i = tmp_i_5;
								}
								while (i != tmp_UpTo_5);
							}
							tmp_j_4 = tmp_j_4 + 1;
							k = tmp_j_4;
						}
						while (k != tmp_UpTo_4);
					}
				}
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void  macroUpdateStart()
		{
			// The base setup runs before the update start, which is given select commands for the
			// geometry table and the features table.
			base.macroUpdateStart();
			this.oGisDB.sqlUpdateStart(this.prepareSelectCommand(this.TableGeometry, ""), this.prepareSelectCommand(this.TableFeatures, ""));
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  System.Int32 bindFieldInternal([global::System.Runtime.InteropServices.In] System.String _field, [global::System.Runtime.InteropServices.In] System.Int32 _cursor)
		{
			System.Int32 Result;
			// Returns whatever handle sqlBindField gives; getBindedFieldInternal later passes such
			// a value in as _field.
			Result = this.oGisDB.sqlBindField(_field, _cursor);
			return Result;
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Vcl.Variant]
		protected internal override  System.Object getBindedFieldInternal([global::System.Runtime.InteropServices.In] System.Object _shape, [global::System.Runtime.InteropServices.In] System.Int32 _field, [global::System.Runtime.InteropServices.In] System.Int32 _cursor)
		{
			// Stays Unassigned when _shape is not a DRAROVEL_Shape.
			System.Object Result = Borland.Vcl.Units.Variants.Unassigned();
			
			LorlaRel.NDK.DRAROVEL_Shape s = _shape as DRAROVEL_Shape;
			if (s != null)
			{
				// For an editable shape whose record can be fetched, the DB object is first called
				// with field -1 and the fetch flag set, before the value lookup below.
				if (s.IsEditable && this.macroFetchRecord(s.Uid, _cursor))
				{
					this.oGisDB.sqlGetBindedField(-1, true, _cursor);
				}
				
				// Reloads the shape only when the cursor has no current shape or holds a different
				// uid; the same flag tells sqlGetBindedField whether fresh data was loaded.
				System.Boolean bFetch = !(this.cursorSql[_cursor].CurrentShape != null && this.cursorSql[_cursor].CurrentShape.Uid == s.Uid);
				if (bFetch)
				{
					this.cursorSql[_cursor].CurrentShape = this.GetShape(s.Uid, _cursor);
				}
				Result = this.oGisDB.sqlGetBindedField(_field, bFetch, _cursor);
			}
			
			return Result;
		}

		#endregion
		
		#region Public 
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSqlOgisDbx()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Must create a DRAROVEL_DbDbx specifically, because the SharedConnection accessors
			// cast oGisDB to that type.
			this.oGisDB = new DRAROVEL_DbDbx();
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override  void  Dispose()
		{
			// Guarded by Disposed_ so that a repeated Dispose does not free oGisDB a second time.
			// The DB object is released before the base class disposes.
			if (!this.Disposed_)
			{
				System.Object tmp_GisFreeObject_46_1=this.oGisDB;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp_GisFreeObject_46_1);
				this.oGisDB = tmp_GisFreeObject_46_1 as LorlaRel.NDK.DRAROVEL_DbAbstract;
				base.Dispose();
				this.Disposed_ = true;
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override  System.Boolean PreRecognize([global::System.Runtime.InteropServices.In] System.String _path, ref  System.String _newPath)
		{
			System.Boolean Result;
			
			// Returns true if the path matches any of five recognition patterns, each checked with
			// the same argument 2. _newPath is never assigned here.
			Result = ((this.oGisDB.PreRecognize(_path, Strings.ResourceStrings.ResolveString(503282), 2) || this.oGisDB.PreRecognize(_path, Strings.ResourceStrings.ResolveString(503308), 2)) || this.oGisDB.PreRecognize(_path, Strings.ResourceStrings.ResolveString(503332), 2)) || this.oGisDB.PreRecognize(_path, Strings.ResourceStrings.ResolveString(503360), 2) || this.oGisDB.PreRecognize(_path, Strings.ResourceStrings.ResolveString(503398), 2);
			
			return Result;
		}
		
		/// <summary>
		/// Hidden from designers; reading or writing it goes straight through to the DRAROVEL_DbDbx
		/// instance.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TSQLConnection SharedConnection
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get{ 
				Borland.Vcl.TSQLConnection Result;
				
				Result = this.getSharedConnection();
				return Result;
			}
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: global::System.Runtime.InteropServices.In]
			set{ 
				this.setSharedConnection(value);
			}
		}
		
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSqlOgisDbx()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces the static initialization of the matching unit class to run as soon as this
			// layer type is first used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlOgisDbx).TypeHandle);
		}
		#endregion

	}
}
