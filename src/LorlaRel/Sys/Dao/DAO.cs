namespace LorlaRel.Sys.Dao {
	using System ;
	using System.Runtime.InteropServices ;
	using Borland.Delphi ;
	using Borland.Vcl ;
	/// <summary>
	/// CoDBEngine builds DAO engine COM objects. Its static members receive the DBEngineClass
	/// metaclass as Self, and callers normally pass DBEngineClass.Instance. The instance members
	/// forward to TObjectHelper so the type behaves like a Delphi object.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.Sys.Dao.Int")]
	public  class CoDBEngine
	{
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  _DBEngine _Create(CoDBEngine.DBEngineClass Self) {
		    return (_DBEngine)Borland.Vcl.Units.ComObj.CreateComObject(new System.Guid(Strings.ResourceStrings.ResolveString(468186)));
		}
		
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  _DBEngine CreateRemote(CoDBEngine.DBEngineClass Self,  [In] string MachineName) {
		    return (_DBEngine)Borland.Vcl.Units.ComObj.CreateRemoteComObject(MachineName, new System.Guid(Strings.ResourceStrings.ResolveString(468266)));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Free() {
		    // Releases this instance through the shared TObjectHelper, as every other Free in this
		    // document does.
		    TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  ComponentClassType ClassType() {
		    return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// This and the following class-level queries (ClassName, ClassNameIs, ClassParent,
		/// ClassInfo, InheritsFrom, MethodAddress, MethodName) take the metaclass, not an instance.
		/// Each one hands Self straight to the matching TObjectHelper routine.
		/// </summary>
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  string ClassName(CoDBEngine.DBEngineClass Self) {
		    return TObjectHelper.ClassName(Self);
		}
		
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  bool ClassNameIs(CoDBEngine.DBEngineClass Self,  [In] string Name) {
		    return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  ComponentClassType ClassParent(CoDBEngine.DBEngineClass Self) {
		    return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  System.Type ClassInfo(CoDBEngine.DBEngineClass Self) {
		    return TObjectHelper.ClassInfo(Self);
		}
		
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  bool InheritsFrom(CoDBEngine.DBEngineClass Self, ComponentClassType AClass) {
		    return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  System.Reflection.MemberInfo MethodAddress(CoDBEngine.DBEngineClass Self,  [In] string AName) {
		    return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  string MethodName(CoDBEngine.DBEngineClass Self,  System.Reflection.MemberInfo ACode) {
		    return TObjectHelper.MethodName(Self, ACode);
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  object FieldAddress( [In] string AName) {
		    // FieldAddress and Dispatch are instance-level and pass this rather than a metaclass.
		    // Dispatch passes Message by ref, so the helper can replace it.
		    return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Dispatch(ref object Message) {
		    TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class DBEngineClass : ComponentClassType {
			/// <summary>
			/// Creates the single shared Instance first, then forces CoDBEngine's static
			/// constructor to run. That constructor in turn initialises the DaoLibrary unit, so
			/// touching the metaclass is enough to bring the library up.
			/// </summary>
			static DBEngineClass() {
			    
				Instance = new CoDBEngine.DBEngineClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CoDBEngine).TypeHandle);
				
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DBEngineClass() {
			    FInstanceTypeHandle = typeof(CoDBEngine).TypeHandle;
			}
			
			public static CoDBEngine.DBEngineClass Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual  object NewInstance() {
			    object Result = new CoDBEngine();
			    return Result;
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static CoDBEngine() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.Sys.Dao.Units.DaoLibrary).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CoDBEngine() {
		}
		
	}
}

namespace LorlaRel.NDK {
	using System ;
	using System.Runtime.InteropServices ;
	using Borland.Delphi ;
	using Borland.Vcl ;
	using LorlaRel.NDK ;
	using LorlaRel.Sys.Dao ;
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlPgdbAdo")]
	public  class Unit_GisLayerSqlPgdbAdo
	{
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  void SelfRegisterLayer(Unit_GisLayerSqlPgdbAdo.UnitClass Self) {
		    // Registers DRAROVEL_LayerSqlPgdbAdo's metaclass Instance410 under three
		    // resource-string texts. The entry is marked as a vector layer of server format type.
		    // Read, write, create and merge are combined with bitwise OR into one operations mask,
		    // so removing a flag here removes that capability from the registry entry.
		    LorlaRel.NDK.Units.GisRegistredLayers.RegisterLayer(Strings.ResourceStrings.ResolveString(468346), Strings.ResourceStrings.ResolveString(468366), DRAROVEL_LayerSqlPgdbAdo.LayerSqlPgdbAdoClass.Instance410, Strings.ResourceStrings.ResolveString(468406), DRAROVEL_RegisteredLayerType.gisRegisteredLayerTypeVector, DRAROVEL_RegisteredFormatType.gisRegisteredFormatTypeServer, DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeRead | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeWrite | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeCreate | DRAROVEL_RegisteredOperations.gisRegisteredOperationTypeMerge, true);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Free() {
		    TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  ComponentClassType ClassType() {
		    return TObjectHelper.ClassType(this);
		}
		
		/// <summary>
		/// The class-level helpers of this unit class mirror the CoDBEngine ones. Each takes
		/// UnitClass as Self and defers to TObjectHelper.
		/// </summary>
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  string ClassName(Unit_GisLayerSqlPgdbAdo.UnitClass Self) {
		    return TObjectHelper.ClassName(Self);
		}
		
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  bool ClassNameIs(Unit_GisLayerSqlPgdbAdo.UnitClass Self,  [In] string Name) {
		    return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  ComponentClassType ClassParent(Unit_GisLayerSqlPgdbAdo.UnitClass Self) {
		    return TObjectHelper.ClassParent(Self);
		}
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  System.Type ClassInfo(Unit_GisLayerSqlPgdbAdo.UnitClass Self) {
		    return TObjectHelper.ClassInfo(Self);
		}
		
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  bool InheritsFrom(Unit_GisLayerSqlPgdbAdo.UnitClass Self, ComponentClassType AClass) {
		    return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  System.Reflection.MemberInfo MethodAddress(Unit_GisLayerSqlPgdbAdo.UnitClass Self,  [In] string AName) {
		    return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static  string MethodName(Unit_GisLayerSqlPgdbAdo.UnitClass Self,  System.Reflection.MemberInfo ACode) {
		    return TObjectHelper.MethodName(Self, ACode);
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  object FieldAddress( [In] string AName) {
		    return TObjectHelper.FieldAddress(this, AName);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public  void Dispatch(ref object Message) {
		    TObjectHelper.Dispatch(this, ref Message);
		}
		
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class UnitClass : ComponentClassType {
			/// <summary>
			/// Creates the shared UnitClass Instance and then runs Unit_GisLayerSqlPgdbAdo's static
			/// constructor. That constructor in turn initialises the GisLayerSqlPgdbAdo unit.
			/// </summary>
			static UnitClass() {
			    
				Instance = new Unit_GisLayerSqlPgdbAdo.UnitClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Unit_GisLayerSqlPgdbAdo).TypeHandle);
				
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public UnitClass() {
			    FInstanceTypeHandle = typeof(Unit_GisLayerSqlPgdbAdo).TypeHandle;
			}
			
			public static Unit_GisLayerSqlPgdbAdo.UnitClass Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual  object NewInstance() {
			    // Produces a plain unit-holder object. No registration happens here; that is done
			    // only by SelfRegisterLayer.
			    object Result = new Unit_GisLayerSqlPgdbAdo();
			    return Result;
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static Unit_GisLayerSqlPgdbAdo() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlPgdbAdo).TypeHandle);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public Unit_GisLayerSqlPgdbAdo() {
		}
		
	}
	
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlPgdbAdo")]
	public class DRAROVEL_LayerSqlPgdbAdo : DRAROVEL_LayerSqlPgdbAbstract {
		[System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class LayerSqlPgdbAdoClass : DRAROVEL_LayerSqlPgdbAbstract.PgdbLayerClassInfo {
			/// <summary>
			/// Builds Instance410 before forcing the layer's own static constructor, so the
			/// registry call in SelfRegisterLayer can find a ready metaclass.
			/// </summary>
			static LayerSqlPgdbAdoClass() {
			    
				Instance410 = new DRAROVEL_LayerSqlPgdbAdo.LayerSqlPgdbAdoClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlPgdbAdo).TypeHandle);
				
			}
			
			/// <summary>
			/// FClassParent points at the abstract pgdb layer's class info, so ClassParent and
			/// InheritsFrom walk up to DRAROVEL_LayerSqlPgdbAbstract.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public LayerSqlPgdbAdoClass() {
			    FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlPgdbAdo).TypeHandle;
			    FClassParent = DRAROVEL_LayerSqlPgdbAbstract.PgdbLayerClassInfo.Instance409;
			}
			
			/// <summary>
			/// Instance410 is the shared metaclass handed to GisRegistredLayers.RegisterLayer.
			/// </summary>
			public static DRAROVEL_LayerSqlPgdbAdo.LayerSqlPgdbAdoClass Instance410;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public override  object CreateInstance() {
			    object Result = new DRAROVEL_LayerSqlPgdbAdo();
			    return Result;
			}
			
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void sqlQueryGetGeometry( [In] int _uid,  [In] DRAROVEL_ShapeType _type,  [In] int _cursor) {
		    // Fetches the raw geometry bytes for the cursor, using the geometry command text and a
		    // resource-resolved name.
		    DRAROVEL_Bytes bytes = oGisDB.sqlQueryGetGeomPtr(getCmdGEOMETRY(), Strings.ResourceStrings.ResolveString(28389), _cursor);
		    try {
		        bytes.ReadInt32(0);
		        // Wraps the same memory starting at offset 4, skipping the type code, so the shape
		        // caches see only the parts and points data that sqlTableSetGeometry writes after
		        // its header.
		        DRAROVEL_Bytes shapeBytes = new DRAROVEL_Bytes(bytes.Memory, 4);
		        // The cursor keeps one shape object per type and reuses it. A new one is built
		        // only when CurrentShape is empty, so a shape already set on this cursor is kept.
		        if (cursorSql[_cursor].CurrentShape == null) {
		            // Point, multipoint, arc and polygon each reload their own cache object
		            // through Recreate, with the uid, this layer and DefaultDimension. Any other
		            // type leaves CurrentShape null, so callers must handle a missing shape.
		            switch (_type) {
		                case DRAROVEL_ShapeType.gisShapeTypePoint:
		                    cursorSql[_cursor].PointCache.Recreate(null, shapeBytes, true, _uid, this, DefaultDimension);
		                    cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PointCache;
		                    break;
		                case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
		                    cursorSql[_cursor].MultiPointCache.Recreate(null, shapeBytes, true, _uid, this, DefaultDimension);
		                    cursorSql[_cursor].CurrentShape = cursorSql[_cursor].MultiPointCache;
		                    break;
		                case DRAROVEL_ShapeType.gisShapeTypeArc:
		                    cursorSql[_cursor].ArcCache.Recreate(null, shapeBytes, true, _uid, this, DefaultDimension);
		                    cursorSql[_cursor].CurrentShape = cursorSql[_cursor].ArcCache;
		                    break;
		                case DRAROVEL_ShapeType.gisShapeTypePolygon:
		                    cursorSql[_cursor].PolygonCache.Recreate(null, shapeBytes, true, _uid, this, DefaultDimension);
		                    cursorSql[_cursor].CurrentShape = cursorSql[_cursor].PolygonCache;
		                    break;
		                default:
		                    cursorSql[_cursor].CurrentShape = null;
		                    break;
		            }
		        }
		    }
		    finally {
		        // Unprepares the geometry fetch in finally, so the database side is reset even
		        // when reading or Recreate throws.
		        oGisDB.sqlQueryUnPrepareGetGeom();
		    }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void sqlTableAppend( [In] int _id,  [In] string _table,  [In] DRAROVEL_ShapeType _type) {
		    // Opens an append on table _id with a select whose uid filter is built from -1.
		    oGisDB.sqlTableAppend(_id, prepareSelectCommand(_table, prepareFilterUid(_table, -1)));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void sqlTableOpenWrite( [In] int _id,  [In] string _table,  [In] string _uidCol,  [In] int _uidVal) {
		    // Builds a select filtered on the given uid value and opens it for writing on table
		    // _id.
		    string S = prepareSelectCommand(_table, prepareFilterUid(_table, _uidVal));
		    oGisDB.sqlTableOpenWrite(_id, S);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void sqlTableSetGeometry( [In] int _id,  [In] string _name,  [In] DRAROVEL_Shape _shp) {
		    object oShp;
		    int iType, iPartSize, iPointSize;
		    byte[] oShpByte;
		    int[] rest = new int[2];
		    rest[0] = 0;
		    rest[1] = _shp.GeometrySize + 4;
		    oShp = (Borland.Vcl.Units.Variants.VarArrayCreate(rest, 17));
		    // Maps point to 1, multipoint to 8, arc to 3 and polygon to 5. Any other shape type is
		    // written with code 0.
		    switch (_shp.ShapeType) {
		        case DRAROVEL_ShapeType.gisShapeTypePoint :
		            iType = 1;
		            break;
		        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
		            iType = 8;
		            break;
		        case DRAROVEL_ShapeType.gisShapeTypeArc :
		            iType = 3;
		            break;
		        case DRAROVEL_ShapeType.gisShapeTypePolygon :
		            iType = 5;
		            break;
		        default :
		            iType = 0;
		            break;
		    }
		    // With parts present, the points are copied after them at offset PartsSize + 4.
		    if (_shp.Parts != null) {
		        iPartSize = _shp.PartsSize;
		        iPointSize = _shp.PointsSize;
		        oShpByte = new byte[iPartSize + iPointSize + 4];
		        DRAROVEL_Bytes oShpBytesT = new DRAROVEL_Bytes(oShpByte, 0);
		        oShpBytesT.WriteInt32(0, iType);
		        object oShpObj = oShpBytesT;
		        LorlaRel.NDK.Units.GisDefs.FreeObject(ref oShpObj);
		        oShpBytesT = oShpObj as DRAROVEL_Bytes;
		        System.Array.Copy(_shp.Parts, 0, oShpByte, 4, iPartSize);
		        System.Array.Copy(_shp.Points, 0, oShpByte, iPartSize + 4, iPointSize);
		        oShp = (oShpByte);
		    }
		    else {
		        // Without parts, the points follow the type code directly. For example, PointsSize
		        // 16 gives a 20-byte array.
		        iPointSize = _shp.PointsSize;
		        oShpByte = new byte[iPointSize + 4];
		        DRAROVEL_Bytes oShpBytesT = new DRAROVEL_Bytes(oShpByte, 0);
		        oShpBytesT.WriteInt32(0, iType);
		        object oShpObj = oShpBytesT;
		        LorlaRel.NDK.Units.GisDefs.FreeObject(ref oShpObj);
		        oShpBytesT = oShpObj as DRAROVEL_Bytes;
		        System.Array.Copy(_shp.Points, 0, oShpByte, 4, iPointSize);
		        oShp = (oShpByte);
		    }
		    // The final argument is null, and the local variant is reset to Unassigned once the
		    // database has taken the bytes.
		    oGisDB.sqlTableSetGeometry(_id, _name, oShp, null);
		    oShp = Borland.Vcl.Units.Variants.Unassigned();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  string sqlQueryNameGEOUID( [In] int _cursor) {
		    if (fixGEOUID < 0)
		    {
		        fixGEOUID = oGisDB.sqlQueryNameGEOUID(getCmdGEOUID(0), getCmdGEOUID(1), _cursor);
		    }
		    return getCmdGEOUID(fixGEOUID);
		}
		
		[return: Borland.Vcl.OleVariant]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  object sqlQueryGetGEOUID( [In] int _cursor) {
		    // Reads the uid value using the cached column name, so the first call may also trigger
		    // the name lookup above.
		    return (oGisDB.sqlQueryGetGEOUID(sqlQueryNameGEOUID(_cursor), _cursor));
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  int bindFieldInternal( [In] string _field,  [In] int _cursor) {
		    // Binding is delegated entirely to the database object, which returns the field index
		    // used later by getBindedFieldInternal.
		    return oGisDB.sqlBindField(_field, _cursor);
		}
		
		[return: Borland.Vcl.Variant]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  object getBindedFieldInternal( [In] object _shape,  [In] int _field,  [In] int _cursor) {
		    object Result;
		    DRAROVEL_Shape shp;
		    bool shp_eq_old;
		    Result = Borland.Vcl.Units.Variants.Unassigned();
		    shp = _shape as DRAROVEL_Shape;
		    // Anything that is not a DRAROVEL_Shape, including null, yields Unassigned.
		    if (shp != null) {
		        // For an editable shape whose record macroFetchRecord reports true, the database
		        // is first called with field -1 and a second argument of true, before the
		        // current-shape check.
		        if (shp.IsEditable && macroFetchRecord(shp.Uid, _cursor)) {
		            oGisDB.sqlGetBindedField(-1, true, _cursor);
		        }
		        // shp_eq_old is true when the cursor has no current shape or holds one with a
		        // different Uid. In that case the shape is reloaded through GetShape, and the same
		        // flag is passed to sqlGetBindedField.
		        shp_eq_old = cursorSql[_cursor].CurrentShape == null || cursorSql[_cursor].CurrentShape.Uid != shp.Uid;
		        if (shp_eq_old) {
		            cursorSql[_cursor].CurrentShape = GetShape(shp.Uid, _cursor);
		        }
		        Result = oGisDB.sqlGetBindedField(_field, shp_eq_old, _cursor);
		    }
		    return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override  void doDestroy() {
			// Frees the owned database object through FreeObject and writes the result back to
			// oGisDB, before base.doDestroy runs the inherited teardown.
			object db = oGisDB;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref db);
			oGisDB = db as DRAROVEL_DbAbstract;
		    base.doDestroy();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_LayerSqlPgdbAdo() {
		    // Each layer owns its own DRAROVEL_DbAdo from construction onward. doDestroy is where
		    // it is released.
		    oGisDB = new DRAROVEL_DbAdo();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override  void Build( [In] string _path,  [In] DRAROVEL_Extent _extent,  [In] DRAROVEL_ShapeType _type,  [In] DRAROVEL_DimensionType _dim) {
		    try {
		        // Runs the database build with the layer Name and a resource-resolved text.
		        // base.Build sits in finally, so it runs even when sqlBuild throws, and the
		        // exception still propagates afterwards.
		        oGisDB.sqlBuild(_path, _extent, _type, Strings.ResourceStrings.ResolveString(468422), Name);
		    }
		    finally {
		        base.Build(_path, _extent, _type, _dim);
		    }
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override  bool PreRecognize( [In] string _path, ref string _newPath) {
		    bool Result;
		    // Recognition is decided by the database object alone, using a resource-resolved text
		    // and the value 1. _newPath is left as the caller passed it.
		    Result = oGisDB.PreRecognize(_path, Strings.ResourceStrings.ResolveString(468448), 1);
		    return Result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_LayerSqlPgdbAdo() {
			// Initialises the GisLayerSqlPgdbAdo unit the first time this layer type is touched,
			// matching the unit holder's static constructor.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSqlPgdbAdo).TypeHandle);
		}
		
	}
}
