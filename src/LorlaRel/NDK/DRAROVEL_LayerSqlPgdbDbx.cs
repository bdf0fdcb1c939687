namespace LorlaRel.NDK
{
    using System;
    using System.ComponentModel;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using LorlaRel.NDK;

    using Borland.Vcl;
    using Borland.Delphi;

    using unit2 = Borland.Delphi.Units;
    using unit3 = LorlaRel.NDK.Units;

    /// <summary>
    ///   Dbx specific extension.       
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlPgdbDbx")]
    public class DRAROVEL_LayerSqlPgdbDbx:
        LorlaRel.NDK.DRAROVEL_LayerSqlPgdbAbstract
    {
        /// <summary>
        /// Holds the last geometry read by sqlQueryGetGeometry. Because it is a field, the buffer
        /// stays referenced after the method returns, and gPtr is built over its memory.
        /// </summary>
        internal DRAROVEL_Bytes geometryBuffer;

        /// <summary>
        ///   Set shared connection object.
        /// </summary>
        /// <param name="_obj">
        ///   TSQLConnection connection object; if not nil throws
        ///   gisException if shared connection object is already set
        ///</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void setSharedConnection (
            [In] Borland.Vcl.TSQLConnection _obj
        )
		{ 
		  (oGisDB as DRAROVEL_DbDbx).SharedConnection = _obj;
		  return   ;
		}

        /// <summary>
        ///   Get shared connection object.
        /// </summary>
        /// <returns>
        ///   TSQLConnection connection object or nil if not assigned
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.TSQLConnection getSharedConnection (
        
        )
		{
		  { return (oGisDB as DRAROVEL_DbDbx).SharedConnection;}  
		}

        /// <summary>
        ///   SQL database query to restore a geometry object.
        /// </summary>
        /// <param name="_uid">
        ///   shape unique Id
        ///</param>
        /// <param name="_type">
        ///   shape type
        ///</param>
        /// <param name="_cursor">
        ///   cursor number to handle multiple query
        ///</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlQueryGetGeometry (
              [In] int _uid,
              [In] DRAROVEL_ShapeType _type,
              [In] int _cursor
        )
        {
          // The stored layout matches sqlTableSetGeometry: a 4-byte type code followed by the
          // geometry bytes.
          geometryBuffer = oGisDB.sqlQueryGetGeomPtr(getCmdGEOMETRY(),"",_cursor);
          try
          {
            DRAROVEL_Bytes gPtr ;
            geometryBuffer.ReadInt32(0           ); 
            // gPtr starts at offset 4 of the buffer memory, past the type code, so the shapes are
            // rebuilt from the geometry bytes only.
            gPtr = new DRAROVEL_Bytes(geometryBuffer.Memory,4);
            {
              object predefinedArgument_;
              // The cursor's current shape is released before a new one is chosen. A type not
              // listed below leaves it null.
              predefinedArgument_ = cursorSql[_cursor].CurrentShape;
              unit3.GisDefs.FreeObject(ref predefinedArgument_)      ;
              cursorSql[_cursor].CurrentShape = predefinedArgument_ as LorlaRel.NDK.DRAROVEL_Shape;
            }      
            if (cursorSql[_cursor].CurrentShape == null)
            {
              // Each type has its own reusable shape on the cursor. It is rebuilt from gPtr with
              // no src, readOnly true and the caller's _uid.
              switch (_type)
              {
                case DRAROVEL_ShapeType.gisShapeTypePoint:
                  {
                    cursorSql[_cursor].PointCache.Recreate(
                        null                  ,// src
                        gPtr                  ,// geomPtr
                        true                  ,// readOnly
                        _uid                  ,// _uid
                        this                   // _layer
                    );
                    cursorSql[_cursor].CurrentShape = cursorSql[_cursor].
                        PointCache;
                  }
                  break;
                case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
                  {
                    cursorSql[_cursor].MultiPointCache.Recreate(
                        null                  ,// src
                        gPtr                  ,// geomPtr
                        true                  ,// readOnly
                        _uid                  ,// _uid
                        this                   // _layer
                    );
                    cursorSql[_cursor].CurrentShape = cursorSql[_cursor].
                        MultiPointCache;
                  }
                  break;
                case DRAROVEL_ShapeType.gisShapeTypeArc:
                  {
                    cursorSql[_cursor].ArcCache.Recreate(
                        null                  ,// src
                        gPtr                  ,// geomPtr
                        true                  ,// readOnly
                        _uid                  ,// _uid
                        this                   // _layer
                    );
                    cursorSql[_cursor].CurrentShape = cursorSql[_cursor].
                        ArcCache;
                  }
                  break;
                case DRAROVEL_ShapeType.gisShapeTypePolygon:
                  {
                    cursorSql[_cursor].PolygonCache.Recreate(
                        null                  ,// src
                        gPtr                  ,// geomPtr
                        true                  ,// readOnly
                        _uid                  ,// _uid
                        this                   // _layer
                    );
                    cursorSql[_cursor].CurrentShape = cursorSql[_cursor].
                        PolygonCache;
                  }
                  break;
                default:
                  {
                    cursorSql[_cursor].CurrentShape = null       ;
                  }
                break;
              }
            }
          }
          finally
          {
            // Runs even when Recreate throws, so the prepared geometry query is released on every
            // path.
            oGisDB.sqlQueryUnPrepareGetGeom()  ;
          }
        }

        /// <summary>
        ///   Append record.
        /// </summary>
        /// <param name="_id">
        ///   sql context handle 
        ///</param>
        /// <param name="_table">
        ///   table name (already encoded if nessesary)
        ///</param>
        /// <param name="_type">
        ///   shape type
        ///</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlTableAppend (
              [In] int _id,
              [In] string _table,
              [In] DRAROVEL_ShapeType _type
        )
        {
          // Unlike the Gm layer, the insert command here also depends on the shape type.
          oGisDB.sqlTableAppend(_id,prepareAppendCommand(_table,_type));
        }

        /// <summary>
        ///   Append record.
        /// </summary>
        /// <param name="_id">
        ///   sql context handle 
        ///</param>
        /// <param name="_table">
        ///   table name (already decoded if nessesary)
        ///</param>
        /// <param name="_uidCol"> 
        ///   name of unique_ID column
        ///</param>
        /// <param name="_uidVal">
        ///   value of unique_ID column
        ///</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlTableOpenWrite (
              [In] int _id,
              [In] string _table,
              [In] string _uidCol,
              [In] int _uidVal
        )
        {
          // The update is keyed on the unique-ID column. The command must be opened before the uid
          // value is bound to it.
          oGisDB.sqlTableOpenWrite(_id,prepareUpdateCommand(_table,_uidCol))
              ;
          oGisDB.sqlTableSetField(_id,_uidCol,
                                  Borland.Vcl.VariantHelper.op_Implicit(_uidVal)              ,
                                  1);
        }

        /// <summary>
        ///   Set Geometry structure to table.
        /// </summary>
        /// <param name="_id">
        ///   sql context handle 
        ///</param>
        /// <param name="_name">
        ///   geometry name
        ///</param>
        /// <param name="_shp">
        ///   assigned shape
        ///</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlTableSetGeometry (
              [In] int _id,
              [In] string _name,
              [In] DRAROVEL_Shape _shp
        )
        {
          object gdoA;

          int n, s, t ;
          byte[] pd ;
          DRAROVEL_Bytes pp;
          object predefinedArgument_;
          object predefinedArgument_1;

          int[] _highs = new int[2]{0, _shp.GeometrySize + 4}; 
          gdoA = Borland.Vcl.Units.Variants.VarArrayCreate(_highs,17)
                   ;
          // convert _type
          switch ( (byte)(_shp.ShapeType))
          { 
            // The shape type byte maps to a stored type code: 2 to 1, 3 to 8, 4 to 3, 5 to 5,
            // anything else to 0. This code is the 4-byte header that sqlQueryGetGeometry skips on
            // read.
            case  2 :
              { 
                 t = 1 ;
              }
              break ;
            case  3 :
              { 
                 t = 8 ;
              }
              break ;
            case  4 :
              { 
                 t = 3 ;
              }
              break ;
            case  5 :
              { 
                 t = 5 ;
              }
              break ;
            default :
              { 
                 t = 0 ;
              }
              break ;
          } 
            
          // With parts, the layout is type, then parts, then points. For example, PartsSize 8 and
          // PointsSize 32 give 44 bytes: type at 0–3, parts at 4–11, points at 12–43.
          if (_shp.Parts != null)
          {
            s = _shp.PartsSize;
            n = _shp.PointsSize;
            pd = new byte[s + n + 4];
            pp = new DRAROVEL_Bytes(pd,0)      ;
            // The header is written through pp before pp is freed. The local pd still holds the
            // bytes afterwards.
            pp.WriteInt32(0,t)             ;

            {
              predefinedArgument_ = pp;
              unit3.GisDefs.FreeObject(ref predefinedArgument_)      ;
              pp = predefinedArgument_ as DRAROVEL_Bytes;
            }            
            // Parts start at offset 4 and points follow at s + 4. PartsSize and PointsSize must
            // not exceed the lengths of Parts and Points, or Array.Copy throws.
            System.Array.Copy(_shp.Parts ,0,pd,4    ,s);
            System.Array.Copy(_shp.Points,0,pd,s + 4,n);

            gdoA = Borland.Vcl.OleVariantHelper.op_Implicit(pd);
          }
          else
          {
            // Without parts, the layout is type then points. For example, PointsSize 16 gives 20
            // bytes, with points at 4–19.
            n = _shp.PointsSize;
            pd = new byte[n + 4];
            pp = new DRAROVEL_Bytes(pd,0);
            pp.WriteInt32(0,t);

            {
              predefinedArgument_1 = pp;
              unit3.GisDefs.FreeObject(ref predefinedArgument_1)    ;
              pp = predefinedArgument_1 as DRAROVEL_Bytes;
            }          
            System.Array.Copy(_shp.Points,0,pd,4,n);

            gdoA = Borland.Vcl.OleVariantHelper.op_Implicit(pd);
          }
          oGisDB.sqlTableSetGeometry(_id,_name,gdoA,null);
          // Drops this method's reference to the byte array once the driver has been given it.
          gdoA = Borland.Vcl.Units.Variants.Unassigned();
        }

        /// <summary>
        ///   Prepare params before macro update activation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void macroUpdateStart (
        
        )
        {
          // Unlike the Gm layer, the update also receives a select over the index table as its
          // second command.
          base.macroUpdateStart ();

          oGisDB.sqlUpdateStart(prepareSelectCommand(this.Table,"")
                          ,prepareSelectCommand(nameTableIndex,""));
        }

        /// <summary>
        ///   Prepare an SQL query string to setup a geometry object.
        /// </summary>
        /// <returns>
        ///   sql string 
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override string sqlQueryNameGEOUID (
              [In] int _cursor
        )
        {
            // Resolved once: the first call probes both GEOUID variants through the driver, and
            // later calls reuse the cached index.
            if(fixGEOUID < 0)
            {
              fixGEOUID = oGisDB.sqlQueryNameGEOUID(getCmdGEOUID(0),getCmdGEOUID(1),_cursor);
            }
            { return getCmdGEOUID(fixGEOUID);}
        }

        /// <summary>
        ///   SQL database query for the unique shape ID.
        /// </summary>
        /// <param name="_cursor">
        ///   cursor number to handle multiple query
        ///</param>
        /// <returns>
        ///   unique shape ID
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.OleVariant]
        protected internal override object sqlQueryGetGEOUID (
              [In] int _cursor
        )
        {
          { return oGisDB
                .sqlQueryGetGEOUID(sqlQueryNameGEOUID(_cursor),_cursor);}
        }

        /// <summary>
        ///   Add field to bind list.
        /// </summary>
        /// <param name="_field">
        ///   field name
        ///</param>
        /// <param name="_cursor">
        ///   cursor number to handle multiple query
        ///</param>
        /// <returns>
        ///   field order
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int bindFieldInternal (
              [In] string _field,
              [In] int _cursor
        )
        {
          {return oGisDB.sqlBindField(_field,_cursor);}	
        }

        /// <summary>
        ///   Get field value of the given shape. Use before calling
        ///   GetShape.
        ///</summary>
        /// <param name="_shape">
        ///   shape on which field value will be retrieved
        ///</param>
        /// <param name="_field">
        ///   index of field to be fetched set with BindField
        ///</param>
        /// <param name="_cursor">
        ///   cursor number to handle multiple query
        ///</param>
        /// <returns>
        ///   Retrieved value (byte array for ftBlob); returns Unassigned
        ///   if _shape is not a valid
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant]
        protected internal override object getBindedFieldInternal (
              [In] object _shape,
              [In] int _field,
              [In] int _cursor
        )
        {
          DRAROVEL_Shape shp ;
          object res ; 
          bool fetch ;

          // Returns Unassigned when _shape is null or not a DRAROVEL_Shape.
          res = Borland.Vcl.Units.Variants.Unassigned();
          shp = (_shape as DRAROVEL_Shape);
          
          if (shp != null)
          {
            // For an editable shape whose record macroFetchRecord reports, the driver is first
            // called with field -1 and fetch true.
            if ((shp.IsEditable) && this.macroFetchRecord(shp.Uid,_cursor))
            {
              oGisDB.sqlGetBindedField(-1,true,_cursor);
            }

            // CurrentShape is the cursor's current shape here. The row is refetched only when it is
            // missing or has another uid.
            fetch = !((cursorSql[_cursor].CurrentShape != null) && (cursorSql[_cursor].CurrentShape.Uid == shp.Uid));
            if(fetch)
               cursorSql[_cursor].CurrentShape = base.GetShape(shp.Uid,_cursor);

            res = oGisDB.sqlGetBindedField(_field,fetch,_cursor);
          }
          {return res;}	
        }
        /// <summary>
        ///   Create an instance.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerSqlPgdbDbx (
        
        )
        {
		    // The driver wrapper is owned by this layer and freed in Dispose. The
		    // shared-connection accessors rely on it being a DRAROVEL_DbDbx.
		    oGisDB     = new DRAROVEL_DbDbx() ;	  
		        
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void  Dispose (
        
        )
        
        {
            // Guarded by Disposed_ so that a second call does nothing. The wrapper is freed before
            // the base class is disposed.
            if (!Disposed_)
            {
                    
                {
                    object predefinedArgument_;
                    predefinedArgument_ = oGisDB;
                    unit3.GisDefs.FreeObject(ref predefinedArgument_)      ;
                    oGisDB = predefinedArgument_ as LorlaRel.NDK.DRAROVEL_DbAbstract;
                }        
                base.Dispose();
                Disposed_ = true;
            }
        }

        /// <summary>
        ///   Check if given data path is supported.
        /// </summary>
        /// <param name="_path">
        ///   path to be checked
        ///</param>
        /// <param name="_newPath">
        ///   updated path if reconized
        ///</param>
        /// <returns>
        ///   <c>True</c> if layer can read this path
        ///   <c>False</c> otherwise
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override bool PreRecognize (
              [In] string _path,
              ref string _newPath
        )
        {
          // The driver wrapper decides, using a fixed resource string and the generic SQL system.
          // _newPath is left as given.
          bool res = oGisDB.PreRecognize(_path
									   ,
										  Strings.ResourceStrings.ResolveString(503458),
									   2);
          { return res;}  
        }
      
        /// <summary>
        ///   Set shared connection object.
        /// </summary>
        /// <value>
        ///   TSQLConnection connection object; if not nil throws
        ///   gisException if shared connection object is already set
        ///</value>
        [Browsable(false)]        
        public Borland.Vcl.TSQLConnection SharedConnection
        {
          [MethodImpl(MethodImplOptions.NoInlining)]
          get 
          {
            { return getSharedConnection();}
           
          }
          [MethodImpl(MethodImplOptions.NoInlining)]
          [param: In]
          set 
          {
            // Precondition: oGisDB must still be the DRAROVEL_DbDbx from the constructor. Otherwise
            // the as-cast gives null and the assignment throws.
            setSharedConnection(value);
          }
        }
         /// <summary>
         /// Forces the unit's class constructor so that its initialization runs before this type is
         /// used.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         static DRAROVEL_LayerSqlPgdbDbx() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(unit3.GisLayerSqlPgdbDbx).TypeHandle);} 
        /// <summary>
        ///   Dbx specific class extension.       
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]	
        [System.CLSCompliant(false)]
        public class LayerSqlPgdbDbxFactory : LorlaRel.NDK.DRAROVEL_LayerSqlPgdbAbstract.PgdbLayerClassInfo
        {
          /// <summary>
          ///   Reference to the Dbx class instance.
          /// </summary>
          public static DRAROVEL_LayerSqlPgdbDbx.LayerSqlPgdbDbxFactory Prototype;

          /// <summary>
          ///   Inisitialize instance.
          /// </summary>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public LayerSqlPgdbDbxFactory() { FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerSqlPgdbDbx).TypeHandle  ; FClassParent = DRAROVEL_LayerSqlPgdbAbstract.PgdbLayerClassInfo.Instance409;}             

          /// <summary>
          ///   Create new instance.
          /// </summary>
          /// <returns>
          ///   New instance.
          /// </returns>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override object CreateInstance(
          
          ) { object res_ = new LorlaRel.NDK.DRAROVEL_LayerSqlPgdbDbx(); return res_;} 

          /// <summary>
          /// Prototype is created first. Then the layer's class constructor is forced, which in
          /// turn runs the unit's initialization.
          /// </summary>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static LayerSqlPgdbDbxFactory() { Prototype = new DRAROVEL_LayerSqlPgdbDbx.LayerSqlPgdbDbxFactory(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerSqlPgdbDbx).TypeHandle);} 
        }


        } // DRAROVEL_LayerSqlPgdbDbx

} // namespace LorlaRel.NDK
