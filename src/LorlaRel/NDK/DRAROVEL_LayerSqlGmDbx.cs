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
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlGmDbx")]
    public class DRAROVEL_LayerSqlGmDbx:
        LorlaRel.NDK.DRAROVEL_LayerSqlGmAbstract
    {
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
		  (oGisDB as DRAROVEL_DbDbx).SharedConnection = _obj    ;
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
        /// <param name="_shapetype">
        ///   shape type
        ///</param>
        /// <param name="_cursor">
        ///   cursor number to handle multiple query
        ///</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlQueryGetGeometry (
              [In] int _uid,
              [In] DRAROVEL_ShapeType _shapetype,
              [In] int _cursor
        )
        {
          // Reads the geometry of the current row on the given cursor and rebuilds it into that
          // cursor's reusable shape for the type, which is then left in CurrentShape. A geometry that
          // cannot be built, or a type not listed below, leaves CurrentShape null.
          object gdo ;
          DRAROVEL_Shape shp ;
          // Cleared before the read so that a failed build never leaves the previous row's shape
          // in place for this cursor.
          cursorSql[_cursor].CurrentShape = null ;
          // Command variant 0 of the geometry query. The driver returns an object that the
          // geometry factory turns into a temporary shape.
          gdo= oGisDB.sqlQueryGetGeomVAR(getCmdGEOMETRY(0),"",_cursor,false);
          shp = null ;
          try
          {
            shp = unit3.GisGeometryFactory.GisCreateShapeFromGDO(
                gdo                   ,// IDispatch 
                null                  ,// shape
                null                  ,// geomPtr
                false                 ,// readOnly
                0                     ,// as2DShape
                this                   // layer
            );
          }
          catch (System.Exception e)
          {
            {
              object predefinedArgument_;
              // A build failure is swallowed rather than raised. The partly built shape is freed,
              // shp stays null and the method ends with CurrentShape null. ExceptionObject is set
              // only while this handler runs and is cleared afterwards.
              unit2.System.ExceptionObject = e      ;
              predefinedArgument_ = shp;
              unit3.GisDefs.FreeObject(ref predefinedArgument_)      ;
              shp = predefinedArgument_ as DRAROVEL_Shape;
            }      
            unit2.System.ExceptionObject = null     ;
          }

          if (shp != null)
          {
            // Each supported type has its own reusable shape on the cursor. Recreate fills it from
            // shp with readOnly true and the caller's _uid, so the uid comes from the caller, not
            // from the geometry.
            switch (shp.ShapeType)
            {
              case DRAROVEL_ShapeType.gisShapeTypePoint:
                {
                  // shp is the src here, so it must still be alive. It is freed only after
                  // Recreate returns, and that order must be kept in every case.
                  cursorSql[_cursor].PointShape.Recreate(
                      shp                   ,// src
                      null                  ,// geomPtr
                      true                  ,// readOnly
                      _uid                  ,// _uid
                      this                   // _layer
                  );
                  {
                    object predefinedArgument_;
                    predefinedArgument_ = shp;
                    unit3.GisDefs.FreeObject(ref predefinedArgument_)      ;
                    shp = predefinedArgument_ as DRAROVEL_Shape;
                  }            
                  // The cursor now refers to its own reusable shape. The next read of the same
                  // type on this cursor rebuilds it in place.
                  cursorSql[_cursor].CurrentShape = cursorSql[_cursor].
                      PointShape             ;
                }
                break;
              case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
                {
                  cursorSql[_cursor].MultiPointShape.Recreate(
                      shp                   ,// src
                      null                  ,// geomPtr
                      true                  ,// readOnly
                      _uid                  ,// _uid
                      this                   // _layer
                  );
                  {
                    object predefinedArgument_;
                    predefinedArgument_ = shp;
                    unit3.GisDefs.FreeObject(ref predefinedArgument_)      ;
                    shp = predefinedArgument_ as DRAROVEL_Shape;
                  }            
                  cursorSql[_cursor].CurrentShape = cursorSql[_cursor].
                      MultiPointShape             ;
                }
                break;
              case DRAROVEL_ShapeType.gisShapeTypeArc:
                {
                  cursorSql[_cursor].ArcShape.Recreate(
                      shp                   ,// src
                      null                  ,// geomPtr
                      true                  ,// readOnly
                      _uid                  ,// _uid
                      this                   // _layer
                  );
                  {
                    object predefinedArgument_;
                    predefinedArgument_ = shp;
                    unit3.GisDefs.FreeObject(ref predefinedArgument_)      ;
                    shp = predefinedArgument_ as DRAROVEL_Shape;
                  }            
                  cursorSql[_cursor].CurrentShape = cursorSql[_cursor].
                      ArcShape             ;
                }
                break;
              case DRAROVEL_ShapeType.gisShapeTypePolygon:
                {
                  cursorSql[_cursor].PolygonShape.Recreate(
                      shp                   ,// src
                      null                  ,// geomPtr
                      true                  ,// readOnly
                      _uid                  ,// _uid
                      this                   // _layer
                  );
                  {
                    object predefinedArgument_;
                    predefinedArgument_ = shp;
                    unit3.GisDefs.FreeObject(ref predefinedArgument_)      ;
                    shp = predefinedArgument_ as DRAROVEL_Shape;
                  }            
                  cursorSql[_cursor].CurrentShape = cursorSql[_cursor].
                      PolygonShape             ;
                }
                break;
              // Any other shape type yields no shape for this cursor.
              default:
                {
                  cursorSql[_cursor].CurrentShape = null     ;
                }
              break;
            }
          }
        }

        /// <summary>
        ///   Append record to a given table.
        /// </summary>
        /// <param name="_id">
        ///   sql context handle 
        ///</param>
        /// <param name="_table">
        ///   table name
        ///</param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void sqlTableAppend (
              [In] int _id,
              [In] string _table
        )
        {
          // The insert command is built from the table name alone. The context handle _id ties it
          // to the field and geometry writes that follow.
          oGisDB.sqlTableAppend(_id,prepareAppendCommand(_table));
        }

        /// <summary>
        ///   Append record.
        /// </summary>
        /// <param name="_id">
        ///   sql context handle 
        ///</param>
        /// <param name="_table">
        ///   table name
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
          string cmd ;
          // The update is keyed on the unique-ID column. The command must be opened before
          // sqlTableSetField binds the uid value to it.
          cmd = prepareUpdateCommand(_table,_uidCol);

          oGisDB.sqlTableOpenWrite(_id,cmd);
          oGisDB.sqlTableSetField(_id,_uidCol,
                                  Borland.Vcl.VariantHelper.op_Implicit(_uidVal)              ,
                                  1);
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
            // fixGEOUID caches which of the two GEOUID command variants the database accepts. It
            // stays negative until the first call probes both through the driver. After that the
            // stored index is reused and no probe is made.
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
        [return: Borland.Vcl.Variant]
        protected internal override object sqlQueryGetGEOUID (
              [In] int _cursor
        )
        {
          {return oGisDB.sqlQueryGetGEOUID(sqlQueryNameGEOUID(_cursor),_cursor);}	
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
          // The shape exports itself to a driver geometry object, which is handed on unchanged,
          // with null as the last argument.
          object gdoA, gdoB = null ;
          _shp.ExportToGDO(ref gdoB);
          gdoA = gdoB;

          oGisDB.sqlTableSetGeometry(_id,_name,gdoA,null);
        }

        /// <summary>
        ///   Prepare params before macro update activation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void macroUpdateStart (
        
        )
        {
          // Base preparation runs first. Then the driver starts the update with a select over the
          // current table and an empty second command.
          base.macroUpdateStart ();

          oGisDB.sqlUpdateStart(prepareSelectCommand(currTable,""),"");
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
          // Returns Unassigned when _shape is null or not a DRAROVEL_Shape.
          DRAROVEL_Shape shp ;
          object res ; 
          bool fetch ;

          res = Borland.Vcl.Units.Variants.Unassigned();
          shp = (_shape as DRAROVEL_Shape);
          
          if (shp != null)
          {
            // For an editable shape whose record macroFetchRecord reports on this cursor, the
            // driver is first called with field -1 and fetch true, before the requested field is
            // read.
            if ((shp.IsEditable) && this.macroFetchRecord(shp.Uid,_cursor))
            {
              oGisDB.sqlGetBindedField(-1,true,_cursor);
            }

            // Refetch only when the cursor holds no shape or holds a shape with another uid.
            // Repeated reads for the same shape skip GetShape and tell the driver not to reload
            // the row.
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
        public DRAROVEL_LayerSqlGmDbx (
        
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
          bool res = oGisDB.PreRecognize(_path,Strings.ResourceStrings.ResolveString(503438),2);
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
            // Precondition: oGisDB must still be the DRAROVEL_DbDbx from the constructor. If the
            // as-cast gives null, the assignment throws NullReferenceException.
            setSharedConnection(value);
          }
        }

         /// <summary>
         /// Running the unit's class constructor first makes its initialization happen before any
         /// member of this type is used.
         /// </summary>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         static DRAROVEL_LayerSqlGmDbx() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(unit3.GisLayerSqlGmDbx).TypeHandle);} 
        /// <summary>
        ///   Dbx specific class extension.       
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]	
        [System.CLSCompliant(false)]
        public class LayerSqlGmDbxFactory : LorlaRel.NDK.DRAROVEL_LayerSqlGmAbstract.LayerClassInfo
        {
          /// <summary>
          ///   Reference to the Dbx class instance.
          /// </summary>
          public static DRAROVEL_LayerSqlGmDbx.LayerSqlGmDbxFactory Prototype;

          /// <summary>
          ///   Inisitialize instance.
          /// </summary>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public LayerSqlGmDbxFactory() { FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_LayerSqlGmDbx).TypeHandle  ; FClassParent = DRAROVEL_LayerSqlGmAbstract.LayerClassInfo.Instance403;}             

          /// <summary>
          ///   Create new instance.
          /// </summary>
          /// <returns>
          ///   New instance.
          /// </returns>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          public override object CreateInstance(
          
          ) { object res_ = new LorlaRel.NDK.DRAROVEL_LayerSqlGmDbx(); return res_;} 

          /// <summary>
          /// Prototype is created before the layer type's class constructor is forced, so the
          /// layer's unit initialization runs as soon as the factory is first touched.
          /// </summary>
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
          static LayerSqlGmDbxFactory() { Prototype = new DRAROVEL_LayerSqlGmDbx.LayerSqlGmDbxFactory(); System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_LayerSqlGmDbx).TypeHandle);} 
        }


        } // DRAROVEL_LayerSqlGmDbx

} // namespace LorlaRel.NDK
