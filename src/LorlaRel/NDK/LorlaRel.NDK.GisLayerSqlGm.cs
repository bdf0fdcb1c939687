/*
 * Implements an abstract vector layer whose features live in SQL tables described by metadata
 * tables, for the MSSQL and Jet dialects only. macroConnect builds the dialect list, the command
 * templates and the database connection. setUp then reads the layer's metadata row to learn the
 * geometry table, key, blob and coordinate-system columns and the allowed shape types, pushes
 * those names into the dialect list and rebuilds the templates. Reading goes through per-cursor
 * state in cursorSql: cursorFirst opens a query per cursor and cursorNext walks its rows, adding
 * candidate shapes and filtering by scope. Writing goes through macroShapeUpdate, which retries on
 * failure and takes keys from lastUid, while Build, ImportLayer, MergeLayer and SaveData wrap
 * table creation, column changes and shape writes in connect, transaction and update-start/end
 * calls. Every getCmd index used here depends on prepareCommandList having run against the current
 * dialect list.
 */
namespace LorlaRel.NDK
{
  using System;

  using System.Diagnostics.CodeAnalysis;
  using System.Runtime.InteropServices;
  using System.Runtime.CompilerServices;
  using System.Collections.Generic;
  using System.Windows.Forms;

  using LorlaRel.NDK;
  using LorlaRel.NDK.Units;
  using LorlaRel.Sys.Dao;

  using Borland.Vcl;
  using Borland.Vcl.Units;

  using Strings;
  using DelphiSystem = Borland.Delphi.Units.System;



  /// <summary>
  ///   Implementation of a SQL GeoMedia layer. (Abstract)
  /// </summary>
  /// <remarks>
  /// Additional threats:
  /// - for update usually 999 attempts are made before rising an error.
  /// </remarks>
  public abstract class DRAROVEL_LayerSqlGmAbstract : DRAROVEL_LayerVectorSqlAbstract
  {
      /// <summary>
      ///  Used by create_class method.
      /// </summary>
      [CLSCompliant(false)]
      [ComVisible(false)]
      public class LayerClassInfo : DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType
      {
          /// <summary>
          /// Class initialization.
          /// </summary>
          static LayerClassInfo()
          {
              // Runs once, before the first use of LayerClassInfo, so Instance403 is populated by
              // the time any code reads it through the class.
              Instance403 = new DRAROVEL_LayerSqlGmAbstract.LayerClassInfo();
          }
          /// <summary>
          /// Shared class-information object for the abstract layer, created by the static
          /// constructor. It is a public mutable field, so assigning it replaces the shared
          /// instance for every reader.
          /// </summary>
          public static DRAROVEL_LayerSqlGmAbstract.LayerClassInfo Instance403;
          [MethodImpl(MethodImplOptions.NoInlining)]
          public LayerClassInfo()
              : base()
          {
              // Records the runtime type this class information describes and links it to the
              // class information of the base SQL vector layer, which forms the parent chain.
              FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlGmAbstract).TypeHandle;
              FClassParent = DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType.Instance;
          }

          /// <summary>
          /// Returns null rather than a layer: the described type is abstract, so no instance can
          /// be produced from this class information.
          /// </summary>
          [MethodImpl(MethodImplOptions.NoInlining)]
          public override object CreateInstance()
          {
            return null;
          }
      }


      /// <summary>
      /// Per-cursor state, stored in cursorSql and indexed by cursor number. Because it is a
      /// struct, the code changes it through cursorSql[i].Field; copying an element into a local
      /// and changing the copy would leave the array untouched. The four typed shape objects are
      /// created in cursorOpen and freed in cursorClose.
      /// </summary>
      [StructLayout(LayoutKind.Sequential, Pack = 8)]
      public  struct SqlCursor
      {
        /// <summary>
        /// Marks a slot in use; cursorClose clears it and then trims trailing slots whose flag is
        /// false.
        /// </summary>
        public bool IsOpen;
        /// <summary>
        /// Set by cursorFirst so the first cursorNext reads the row the fresh query is already on
        /// instead of moving past it; cursorNext clears it after one pass.
        /// </summary>
        public bool SkipNextMove;
        /// <summary>
        /// Set only while GetShape runs its key-window query; it forces cursorFirst to join on the
        /// qualified GEOUID column whatever JoinPrimary says.
        /// </summary>
        public bool IsShapeLookup;
        /// <summary>
        /// End flag returned by cursorEof. It is set when neither a database row nor a candidate
        /// remains, and when an exception is caught in cursorFirst or cursorNext.
        /// </summary>
        public bool IsEof;
        /// <summary>
        /// True when the expanded query text contains the tokens tested in cursorFirst. Such text
        /// is not sent to the database; rows are instead filtered by isInScope in cursorNext.
        /// </summary>
        public bool UsesSqlTokens;
        /// <summary>
        /// Shape produced by the last readShape or nextCandidate. It is null before the first read,
        /// after a hourglass break and after SaveData.
        /// </summary>
        public DRAROVEL_Shape CurrentShape;
        public DRAROVEL_ShapePoint PointShape;
        public DRAROVEL_ShapeArc ArcShape;
        public DRAROVEL_ShapePolygon PolygonShape;
        public DRAROVEL_ShapeMultiPoint MultiPointShape;
      }

    #region Protected

      /// <summary>
      /// Cursor records array.
      /// </summary>
      protected internal SqlCursor[] cursorSql ;
      /// <summary>
      /// If true, then .fin database version is used.
      /// </summary>
      protected internal bool isNewVersion ;
      /// <summary>
      /// Database source file dir .fin, .ini, .txt.
      /// </summary>
      protected internal string dataSource ;
      /// <summary>
      /// GEOMETRY column name.
      /// </summary>
      protected internal string nameGeometryColumn ;
      /// <summary>
      /// BLOB geometry column name.
      /// </summary>
      protected internal string nameGeometryBlob ;
      /// <summary>
      /// Table name for Geometry.
      /// </summary>
      protected internal string nameGeometryTable ;
      /// <summary>
      /// Coordinate System GUID column name.
      /// </summary>
      protected internal string nameCoordSysGUID ;
      /// <summary>
      /// Index of a fake GEOUID column. -1 if GEOUID column is present.
      /// </summary>
      protected internal int fixGEOUID ;
      /// <summary>
      /// Last known UID.
      /// </summary>
      protected internal int lastUid ;
      /// <summary>
      /// Geometry column forced from DIALECT. Overwrites RT_Geometry.
      /// </summary>
      protected internal string forcedGeometryColumn ;

      /// <summary>
      /// Execute SQL Query for retrieving geometry for the current record on
      /// the specified cursor. The _shapetype specify if a geometry needs to be
      /// loaded, or only the information about geometry exists.
      /// <param name="_uid"> UID</param>
      /// <param name="_shapetype"> ShapeType.gisShapeTypeUnknown for data loading</param>
      /// <param name="_cursor"> index of cursor whose current record will be loaded</param>
      /// </summary>
      protected internal abstract void sqlQueryGetGeometry
        (
         [In] int _uid ,
         [In] DRAROVEL_ShapeType _shapetype ,
         [In] int _cursor
        ) ;

      /// <summary>
      /// Get name of INT column inside GEOMETRY table. It is usually GEOUID,
      /// but it might be missing - if so then an INT column should be detected.
      /// </summary>
      /// <param name="_cursor">cursor index</param>
      /// <returns>INT column name used as uniqueid</returns>
      protected internal abstract string sqlQueryNameGEOUID
        (
         [In] int _cursor
        ) ;

      /// <summary>
      /// Get Variant value of a fake GEOUID column. It should be an INT32 value
      /// containing UID of the current record on a given cursor.
      /// <param name="_cursor"> index of cursor whose current record will be loaded</param>
      /// <returns> 32bit UID column</returns>
      /// </summary>
      [return: Borland.Vcl.Variant]
      protected internal abstract object sqlQueryGetGEOUID
        (
         [In] int _cursor
        ) ;

      /// <summary>
      /// Append (add) a new record to a given table.
      /// <param name="_id"> </param>
      /// <param name="_table"> </param>
      /// The _id parameter specify the id of the statement.
      /// </summary>
      protected internal abstract void sqlTableAppend
        (
         [In] int _id ,
         [In] string _table
        ) ;

      /// <summary>
      /// Open a table by specifying a selection condition. If the _uidCol and _uidVal
      /// are not empty the this opening mode should be used for updating the existing
      /// records (SQL Updates). The _id parameter specify the id of the statement.
      /// <param name="_id"> </param>
      /// <param name="_table"> </param>
      /// <param name="_uidCol"> </param>
      /// <param name="_uidVal"> </param>
      /// </summary>
      protected internal abstract void sqlTableOpenWrite
        (
         [In] int _id ,
         [In] string _table ,
         [In] string _uidCol ,
         [In] int _uidVal
        ) ;

      /// <summary>
      /// Set a DRAROVEL_Shape object for the specified column. The _id parameter
      /// specify the id of the statement.
      /// <param name="_id"> </param>
      /// <param name="_name"> </param>
      /// <param name="_shp"> </param>
      /// </summary>
      protected internal abstract void sqlTableSetGeometry
        (
         [In] int _id ,
         [In] string _name ,
         [In] DRAROVEL_Shape _shp
        ) ;

      /// <summary>
      /// Reads current shape feature from query.
      /// </summary>
      /// <param name="_cursor">
      ///  cursor
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal void readShape(
        [In] int _cursor
      ) {
        // Converts the GEOUID value of the current row to an int and loads the full geometry for
        // it; passing gisShapeTypeUnknown asks sqlQueryGetGeometry for data loading. The abstract
        // loader has to leave its result in cursorSql[_cursor].CurrentShape, because the next step
        // reads it from there.
        int tmpUid = GisDefs.VarToInt32(sqlQueryGetGEOUID(_cursor));
        DRAROVEL_ShapeType tmpSt = DRAROVEL_ShapeType.gisShapeTypeUnknown;
        sqlQueryGetGeometry(tmpUid, tmpSt, _cursor);
        // Stores whatever getEdited returns for the loaded shape, so the cursor hands out that
        // object rather than necessarily the one the loader built.
        cursorSql[_cursor].CurrentShape = getEdited(cursorSql[_cursor].CurrentShape);
      }

      /// <summary>
      /// Prepare list of used SQL commands.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override void prepareCommandList(
      )
      {
        // Reserves the command list, then fills each slot from the resource table. Slots are
        // addressed by index, so the assignments, which are not always in ascending order, give
        // the same result in any order; getCmd(n) later reads slot n. macroConnect runs this only
        // when the list is empty, while setUp and GetAvailableLayers rerun it after changing the
        // dialect list, so a new template has to be added here to survive those rebuilds.
        initializeCommandList( 111 ) ;
        FSQLCommands.set_Strings( 0, ResourceStrings.ResolveString( 427392 ) ) ;
        FSQLCommands.set_Strings( 1, ResourceStrings.ResolveString( 427914 ) ) ;
        FSQLCommands.set_Strings( 2, ResourceStrings.ResolveString( 428480 ) ) ;
        FSQLCommands.set_Strings( 3, ResourceStrings.ResolveString( 429204 ) ) ;
        FSQLCommands.set_Strings( 4, ResourceStrings.ResolveString( 429594 ) ) ;
        FSQLCommands.set_Strings( 5, ResourceStrings.ResolveString( 433938 ) ) ;
        FSQLCommands.set_Strings( 6, ResourceStrings.ResolveString( 438066 ) ) ;
        FSQLCommands.set_Strings( 7, ResourceStrings.ResolveString( 438388 ) ) ;
        FSQLCommands.set_Strings( 8, ResourceStrings.ResolveString( 438708 ) ) ;
        FSQLCommands.set_Strings( 9, ResourceStrings.ResolveString( 439324 ) ) ;
        FSQLCommands.set_Strings( 10, ResourceStrings.ResolveString( 440488 ) ) ;
        FSQLCommands.set_Strings( 11, ResourceStrings.ResolveString( 441528 ) ) ;
        FSQLCommands.set_Strings( 12, ResourceStrings.ResolveString( 441802 ) ) ;
        FSQLCommands.set_Strings( 13, ResourceStrings.ResolveString( 442260 ) ) ;
        FSQLCommands.set_Strings( 14, ResourceStrings.ResolveString( 442548 ) ) ;
        FSQLCommands.set_Strings( 15, ResourceStrings.ResolveString( 443096 ) ) ;
        FSQLCommands.set_Strings( 17, ResourceStrings.ResolveString( 443216 ) ) ;
        FSQLCommands.set_Strings( 16, ResourceStrings.ResolveString( 443336 ) ) ;
        FSQLCommands.set_Strings( 18, ResourceStrings.ResolveString( 443456 ) ) ;
        FSQLCommands.set_Strings( 19, ResourceStrings.ResolveString( 443576 ) ) ;
        FSQLCommands.set_Strings( 20, ResourceStrings.ResolveString( 443916 ) ) ;
        FSQLCommands.set_Strings( 21, ResourceStrings.ResolveString( 444008 ) ) ;
        FSQLCommands.set_Strings( 22, ResourceStrings.ResolveString( 444042 ) ) ;
        FSQLCommands.set_Strings( 23, ResourceStrings.ResolveString( 444216 ) ) ;
        FSQLCommands.set_Strings( 24, ResourceStrings.ResolveString( 444408 ) ) ;
        FSQLCommands.set_Strings( 25, ResourceStrings.ResolveString( 444706 ) ) ;
        FSQLCommands.set_Strings( 26, ResourceStrings.ResolveString( 445068 ) ) ;
        FSQLCommands.set_Strings( 27, ResourceStrings.ResolveString( 445368 ) ) ;
        FSQLCommands.set_Strings( 28, ResourceStrings.ResolveString( 445482 ) ) ;
        FSQLCommands.set_Strings( 29, ResourceStrings.ResolveString( 445980 ) ) ;
        FSQLCommands.set_Strings( 30, ResourceStrings.ResolveString( 446386 ) ) ;
        FSQLCommands.set_Strings( 31, ResourceStrings.ResolveString( 446856 ) ) ;
        FSQLCommands.set_Strings( 32, ResourceStrings.ResolveString( 447326 ) ) ;
        FSQLCommands.set_Strings( 33, ResourceStrings.ResolveString( 447362 ) ) ;
        FSQLCommands.set_Strings( 34, ResourceStrings.ResolveString( 447416 ) ) ;
        FSQLCommands.set_Strings( 35, ResourceStrings.ResolveString( 447512 ) ) ;
        FSQLCommands.set_Strings( 36, ResourceStrings.ResolveString( 447864 ) ) ;
        FSQLCommands.set_Strings( 37, ResourceStrings.ResolveString( 448236 ) ) ;
        FSQLCommands.set_Strings( 38, ResourceStrings.ResolveString( 448312 ) ) ;
        FSQLCommands.set_Strings( 39, ResourceStrings.ResolveString( 448410 ) ) ;
        FSQLCommands.set_Strings( 40, ResourceStrings.ResolveString( 448514 ) ) ;
        FSQLCommands.set_Strings( 41, ResourceStrings.ResolveString( 448570 ) ) ;
        FSQLCommands.set_Strings( 42, ResourceStrings.ResolveString( 448804 ) ) ;
        FSQLCommands.set_Strings( 43, ResourceStrings.ResolveString( 449040 ) ) ;
        FSQLCommands.set_Strings( 44, ResourceStrings.ResolveString( 449140 ) ) ;
        FSQLCommands.set_Strings( 45, ResourceStrings.ResolveString( 449248 ) ) ;
        FSQLCommands.set_Strings( 46, ResourceStrings.ResolveString( 449556 ) ) ;
        FSQLCommands.set_Strings( 47, ResourceStrings.ResolveString( 449866 ) ) ;
        FSQLCommands.set_Strings( 48, ResourceStrings.ResolveString( 450032 ) ) ;
        FSQLCommands.set_Strings( 61, ResourceStrings.ResolveString( 450146 ) ) ;
        FSQLCommands.set_Strings( 62, ResourceStrings.ResolveString( 450684 ) ) ;
        FSQLCommands.set_Strings( 63, ResourceStrings.ResolveString( 451312 ) ) ;
        FSQLCommands.set_Strings( 65, ResourceStrings.ResolveString( 451462 ) ) ;
        FSQLCommands.set_Strings( 64, ResourceStrings.ResolveString( 452644 ) ) ;
        FSQLCommands.set_Strings( 66, ResourceStrings.ResolveString( 452920 ) ) ;
        FSQLCommands.set_Strings( 49, ResourceStrings.ResolveString( 453204 ) ) ;
        FSQLCommands.set_Strings( 50, ResourceStrings.ResolveString( 453346 ) ) ;
        FSQLCommands.set_Strings( 51, ResourceStrings.ResolveString( 453616 ) ) ;
        FSQLCommands.set_Strings( 52, ResourceStrings.ResolveString( 453866 ) ) ;
        FSQLCommands.set_Strings( 53, ResourceStrings.ResolveString( 453914 ) ) ;
        FSQLCommands.set_Strings( 54, ResourceStrings.ResolveString( 454250 ) ) ;
        FSQLCommands.set_Strings( 55, ResourceStrings.ResolveString( 454372 ) ) ;
        FSQLCommands.set_Strings( 56, ResourceStrings.ResolveString( 454558 ) ) ;
        FSQLCommands.set_Strings( 57, ResourceStrings.ResolveString( 454756 ) ) ;
        FSQLCommands.set_Strings( 58, ResourceStrings.ResolveString( 454838 ) ) ;
        FSQLCommands.set_Strings( 59, ResourceStrings.ResolveString( 454926 ) ) ;
        FSQLCommands.set_Strings( 60, ResourceStrings.ResolveString( 454988 ) ) ;
        FSQLCommands.set_Strings( 67, ResourceStrings.ResolveString( 455074 ) ) ;
        FSQLCommands.set_Strings( 68, ResourceStrings.ResolveString( 455270 ) ) ;
        FSQLCommands.set_Strings( 69, ResourceStrings.ResolveString( 455340 ) ) ;
        FSQLCommands.set_Strings( 70, ResourceStrings.ResolveString( 455420 ) ) ;
        FSQLCommands.set_Strings( 71, ResourceStrings.ResolveString( 455480 ) ) ;
        FSQLCommands.set_Strings( 72, ResourceStrings.ResolveString( 455608 ) ) ;
        FSQLCommands.set_Strings( 73, ResourceStrings.ResolveString( 455690 ) ) ;
        FSQLCommands.set_Strings( 74, ResourceStrings.ResolveString( 455816 ) ) ;
        FSQLCommands.set_Strings( 75, ResourceStrings.ResolveString( 455884 ) ) ;
        FSQLCommands.set_Strings( 76, ResourceStrings.ResolveString( 455950 ) ) ;
        FSQLCommands.set_Strings( 77, ResourceStrings.ResolveString( 456024 ) ) ;
        FSQLCommands.set_Strings( 78, ResourceStrings.ResolveString( 456092 ) ) ;
        FSQLCommands.set_Strings( 79, ResourceStrings.ResolveString( 456164 ) ) ;
        FSQLCommands.set_Strings( 80, ResourceStrings.ResolveString( 456178 ) ) ;
        FSQLCommands.set_Strings( 81, ResourceStrings.ResolveString( 456224 ) ) ;
        FSQLCommands.set_Strings( 82, ResourceStrings.ResolveString( 456400 ) ) ;
        FSQLCommands.set_Strings( 83, ResourceStrings.ResolveString( 456440 ) ) ;
        FSQLCommands.set_Strings( 84, ResourceStrings.ResolveString( 456476 ) ) ;
        FSQLCommands.set_Strings( 85, ResourceStrings.ResolveString( 456512 ) ) ;
        FSQLCommands.set_Strings( 86, ResourceStrings.ResolveString( 456548 ) ) ;
        FSQLCommands.set_Strings( 87, ResourceStrings.ResolveString( 456584 ) ) ;
        FSQLCommands.set_Strings( 88, ResourceStrings.ResolveString( 456614 ) ) ;
        FSQLCommands.set_Strings( 91, ResourceStrings.ResolveString( 456650 ) ) ;
        FSQLCommands.set_Strings( 92, ResourceStrings.ResolveString( 456676 ) ) ;
        FSQLCommands.set_Strings( 93, ResourceStrings.ResolveString( 456700 ) ) ;
        FSQLCommands.set_Strings( 94, ResourceStrings.ResolveString( 456728 ) ) ;
        FSQLCommands.set_Strings( 95, ResourceStrings.ResolveString( 456762 ) ) ;
        FSQLCommands.set_Strings( 96, ResourceStrings.ResolveString( 456806 ) ) ;
        FSQLCommands.set_Strings( 89, ResourceStrings.ResolveString( 456824 ) ) ;
        FSQLCommands.set_Strings( 90, ResourceStrings.ResolveString( 456854 ) ) ;
        FSQLCommands.set_Strings( 97, ResourceStrings.ResolveString( 456876 ) ) ;
        FSQLCommands.set_Strings( 98, ResourceStrings.ResolveString( 457004 ) ) ;
        FSQLCommands.set_Strings( 99, ResourceStrings.ResolveString( 457290 ) ) ;
        FSQLCommands.set_Strings( 100, ResourceStrings.ResolveString( 457428 ) ) ;
        FSQLCommands.set_Strings( 102, ResourceStrings.ResolveString( 457580 ) ) ;
        FSQLCommands.set_Strings( 101, ResourceStrings.ResolveString( 457752 ) ) ;
        FSQLCommands.set_Strings( 103, ResourceStrings.ResolveString( 457928 ) ) ;
        FSQLCommands.set_Strings( 104, ResourceStrings.ResolveString( 458072 ) ) ;
        FSQLCommands.set_Strings( 105, ResourceStrings.ResolveString( 458218 ) ) ;
        FSQLCommands.set_Strings( 106, ResourceStrings.ResolveString( 458366 ) ) ;
        FSQLCommands.set_Strings( 108, ResourceStrings.ResolveString( 458516 ) ) ;
        FSQLCommands.set_Strings( 109, ResourceStrings.ResolveString( 458698 ) ) ;
        FSQLCommands.set_Strings( 110, ResourceStrings.ResolveString( 458870 ) ) ;
        FSQLCommands.set_Strings( 111, ResourceStrings.ResolveString( 459066 ) ) ;
        finalizeCommandList(  ) ;
      }

      /// <summary>
      /// Prepare a GM SQL command by expanding special characters, converting
      /// to an appropriate SQL dialect, and extracting database token specific
      /// to this layer.
      /// </summary>
      /// <param name="_sqlCmd">
      /// SQL command to prepare
      /// </param>
      /// <returns>
      /// Prepared SQL command
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string prepareCommand(
        [In] string _sqlCmd
      ) {
        // Expands a raw template against the current FSQLDialectList without going through the
        // command list. setUp uses it for metadata lookups whose text comes straight from
        // resources, so their result follows whatever dialect entries exist at the moment of the
        // call.
        string ret;

        ret = GisDefs.TemplateProducer(_sqlCmd, FSQLDialectList, null,false) ;
        return ret;
      }

      /// <summary>
      /// Get GEOUID column name.
      /// </summary>
      /// <param name="_id">
      /// 0 or 1 for master or cursored table
      /// </param>
      /// <returns>
      /// GEOUID column name
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string getCmdGEOUID(
        [In] int _id
      ) {
        // Returns the key column name for a table context: 0 gives the bare nameGeometryColumn, 1
        // prefixes it with the alias from slot 96 and a dot, and any other value yields null. For
        // example, with key column K and slot 96 expanding to T, id 1 returns T.K. The result
        // follows nameGeometryColumn, so it changes once setUp replaces the dialect default with
        // the name found in metadata.
        string ret = null;

        if (_id == 0) {
          ret = nameGeometryColumn ;
        }
        else {
          if (_id == 1) {
            ret = getCmd(96) + "." + nameGeometryColumn ;
          }
        }
        return ret;
      }

      /// <summary>
      /// Get geometry shape type column name from internal dialect
      /// </summary>
      /// <returns>
      /// Geometry shape type column name
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string getCmdSHAPETYPE(
      ) {
        string ret;

        // Slot 88 names the column setUp reads to learn the layer's geometry type code.
        ret = getCmd(88) ;
        return ret;
      }

      /// <summary>
      /// Get min X column name from internal dialect
      /// </summary>
      /// <returns>
      /// Min X shape coordinate column name
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string getCmdXMIN(
      ) {
        string ret;

        // Slot 83 is the first of the four extent columns 83 to 86, which macroShapeUpdate writes
        // as XMin, XMax, YMin and YMax and setUp reads back in the same order.
        ret = getCmd(83) ;
        return ret;
      }

      /// <summary>
      /// Get min Y column name from internal dialect
      /// </summary>
      /// <returns>
      /// Min Y shape coordinate column name
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string getCmdYMIN(
      ) {
        string ret;

        // Slot 85 is the third extent column, the one written from Extent.YMin.
        ret = getCmd(85) ;
        return ret;
      }

      /// <summary>
      /// Get geometry column name based on which dialect it is using
      /// </summary>
      /// <param name="_id">
      /// ID settings - is it for primary or secundary table
      /// </param>
      /// <returns>
      /// Geometry column name
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string getCmdGEOMETRY(
        [In] int _id
      ) {
        // Same 0/1 convention as getCmdGEOUID: 0 gives slot 93 alone, 1 prefixes the slot 96 alias
        // and a dot, any other value returns null. Slot 93 is also the dialect default that
        // macroConnect assigns to nameGeometryBlob.
        string ret = null;

        if (_id == 0) {
          ret = getCmd(93) ;
        }
        else {
          if (_id == 1) {
            ret = getCmd(96) + "." + getCmd(93) ;
          }
        }
        return ret;
      }

      /// <summary>
      /// Prepare a GM SQL Append command.
      /// </summary>
      /// <param name="_table">Insert table name</param>
      /// <returns>Prepared SQL command</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string prepareAppendCommand
       (
        [In] string _table
       )
      {
        // Builds a parameterised insert. The column and value lists start from dialect slots that
        // differ between MSSQL and other dialects, then every field that is neither deleted nor
        // temporary adds its ExportName to the columns and ?ExportName to the values. For two
        // fields A and B with empty starting lists the result holds columns A, B and values ?A,
        // ?B; a non-empty starting list gets a comma before A. Unlike prepareUpdateCommand,
        // FileFormat fields are not skipped here.
        int i ;
        string tmpColumnList, tmpValueList ;
        tmpColumnList = "";
        tmpValueList          = "";

        if ( oGisDB.IsMSSQL ) {
          tmpColumnList = getCmd( 55 ) ;
          tmpValueList = getCmd( 56 ) ;
        }
        else {
          tmpColumnList = getCmd( 57 ) ;
          tmpValueList = getCmd( 58 ) ;
        }

        for ( i = 0 ; i <= Fields.Count - 1 ; i++ ) {
          if ( ( !FieldInfo (  i ).Deleted ) && (  !FieldInfo (  i ).Temporary )
               ) {
            // The separator depends on the list being non-empty rather than on the loop index, so
            // it stays correct when the first field is skipped or the dialect supplies leading
            // columns.
            if ( DelphiSystem.CompareStrings( tmpColumnList, "" ) != 0 ) {
               tmpColumnList += ", " ;
            }
            tmpColumnList  += FieldInfo (  i ).ExportName ;
            if ( DelphiSystem.CompareStrings( tmpValueList, "" ) != 0 ) {
               tmpValueList += ", " ;
            }
            tmpValueList += "?" + FieldInfo (  i ).ExportName ;
          }
        }

        // Slot 69 takes table, column list and value list; the fourth argument is null here, while
        // macroMasterCreate passes an empty string in that position.
        return SysUtils.Format( getCmd(69), new object[]
                                         { _table , tmpColumnList, tmpValueList , null} ) ;
      }

      /// <summary>
      /// Prepare a GM SQL Update command.
      /// </summary>
      /// <param name="_table">
      /// Update table name
      /// </param>
      /// <param name="_column">
      /// Update table column
      /// </param>
      /// <returns>
      /// Prepared SQL command
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string prepareUpdateCommand
        (
         [In] string _table ,
         [In] string _column
        ) {
        // Builds a parameterised update. The assignment list starts from a dialect-specific slot,
        // and each field that is not deleted, not FileFormat and not temporary adds ExportName =
        // ?ExportName, so a field NAME yields NAME = ?NAME. FileFormat fields, which
        // macroQueryStructure sets for the columns listed in slot 110 or 111, are never assigned.
        int i ;
        string tmpFields ;
        tmpFields = "";

        if ( oGisDB.IsMSSQL ) {
          tmpFields = getCmd( 53 ) ;
        }
        else {
          tmpFields = getCmd( 54 ) ;
        }

        for ( i = 0 ; i <= Fields.Count - 1 ; i++ ) {
          if ( ( !FieldInfo (  i ).Deleted ) && (  !FieldInfo (  i ).FileFormat ) 
               &&
               (  !FieldInfo (  i ).Temporary ) ) {
            if ( DelphiSystem.CompareStrings( tmpFields, "" ) != 0 ) {
               tmpFields += ", " ;
            }
            tmpFields += FieldInfo (  i ).ExportName + " = ?" + FieldInfo (  i ).ExportName ;
          }
        }

        // Slot 59 receives the table, the assignment list and the key column twice, in that order.
        return SysUtils.Format( getCmd(59), new object[]
                                         { _table , tmpFields, _column, _column} ) ;
      }

      /// <summary>
      /// Prepare a GM SQL Select command.
      /// </summary>
      /// <param name="_table">Select table name</param>
      /// <param name="_filter">Filter for a given table</param>
      /// <returns>Prepared SQL command</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string prepareSelectCommand
        (
         [In] string _table ,
         [In] string _filter
        ) {
        // With an empty filter only the table is formatted into slot 32; otherwise table and
        // filter go into slot 33, the same template macroQueryStructure uses directly.
        if (DelphiSystem.CompareStrings( _filter, "" ) != 0) {
          return SysUtils.Format( getCmd(33), new object[]
                                           { _table , _filter} ) ;
        }
        else {
          return SysUtils.Format( getCmd(32), new object[]
                                           { _table} ) ;
        }
      }

      /// <summary>
      /// Prepare a GM SQL filter command based on UID.
      /// </summary>
      /// <param name="_uid">
      /// GEOUID value
      /// </param>
      /// <returns>
      /// Prepared SQL command
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal string prepareFilterUid(
        [In] int _uid
      ) {
        // Formats slot 79 with the key column name current at call time and the uid, so the result
        // follows nameGeometryColumn after setUp has replaced it.
        return SysUtils.Format( getCmd(79), new object[]
                                         { nameGeometryColumn , _uid} ) ;
      }

      /// <summary>
      /// Do the actuall connection.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroConnect(
      )
      {
        // Connection setup keeps this order: the dialect is chosen from the parameters, the
        // dialect list and command list are built, the database layer is initialised with both,
        // default column names are taken from the fresh command list, and only then is sqlConnect
        // called. Each later step reads what the earlier ones set.
        DRAROVEL_Tokenizer tokenizer ;
        Borland.Vcl.TRegistry reg;
        string tmpVer, tmpEngine ;
        object tmpObj ;

        // Base connection preparation runs before any parameter is read.
        initializeConnect(false);

        // The geometry table defaults to the current table until setUp reads the stored one.
        nameGeometryTable = currTable;
        // A GEOMETRY parameter, trimmed, selects the geometry column that setUp's metadata queries
        // filter on; an empty value leaves the choice to the metadata.
        forcedGeometryColumn = SysUtils.Trim( FSQLParameters.get_Values( "GEOMETRY" ) ) ;

        // A present DBTYPE value is upper-cased into the dialect name; without it the dialect is
        // set blank.
        if ( DelphiSystem.CompareStrings( FSQLParameters.get_Values( "DBTYPE" ), null ) != 0 ) {
          oGisDB.CurrentSQLDialect = FSQLParameters.get_Values( "DBTYPE" ).ToUpper (  ) ;
        }
        else {
          oGisDB.CurrentSQLDialect = "" ;
        }

        // Only the MSSQL and Jet dialects pass; any other dialect raises an unsupported-dialect
        // error carrying the raw DBTYPE text.
        if ( (  ! oGisDB.IsMSSQL ) && (  ! oGisDB.IsMSJET) ) {
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_UNSUPPORTEDDIALECT, FSQLParameters.get_Values( "DBTYPE" ), 0 ) ;
        }

        // Jet only: decides isNewVersion and resolves dataSource, which macroTableCreate later
        // needs to open the database file directly.
        if ( oGisDB.IsMSJET ) {
          if ( DelphiSystem.CompareStrings( "SQLENGINE", null ) != 0 ) {
            tmpVer = ( "SQLENGINE" ).ToUpper (  ) ;
          }
          else {
            tmpVer = "" ;
          }
          tmpEngine = FSQLParameters.get_Values( "SQLENGINE" ) ;
          if ( DelphiSystem.CompareStrings( tmpEngine, null ) != 0 ) {
            tmpEngine = tmpEngine.ToUpper (  ) ;
          }
          else {
            tmpEngine = "" ;
          }
          isNewVersion = DelphiSystem.CompareStrings( tmpVer, tmpEngine ) != 0 ;

          // The connection string is split on semicolons into name=value pairs. When it is missing
          // or its first entry is empty, the DATABASE parameter is parsed instead, and if that is
          // empty too a bad-parameter error is raised.
          tokenizer = new DRAROVEL_Tokenizer(  ) ;
          try {
            tokenizer.ExecuteEx( FSQLParameters.get_Values( "CONNECTIONSTRING" ), ';', ' ') ;
            if ( ( tokenizer.Result.Count == 0 ) || (  DelphiSystem.CompareStrings( tokenizer.Result.get_Strings(  0 ), "" ) == 0 ) ) {
              tokenizer.ExecuteEx( FSQLParameters.get_Values( "DATABASE" ), ';', ' ') ;
            }
            if ( ( tokenizer.Result.Count == 0 ) || (  DelphiSystem.CompareStrings( tokenizer.Result.get_Strings(  0 ), "" ) == 0 ) ) {
              throw new EGIS_Exception( GisResource.GIS_RS_ERR_BADPARAM, ResourceStrings.ResolveString( 459360 ), 0 ) ;
            }

            // dataSource is resolved in priority order: DATA SOURCE, made absolute against the
            // directory of Path; then INSTANCE; then INST_NAME looked up in the registry. An empty
            // result after all three raises an error.
            dataSource = tokenizer.Result.get_Values( "DATA SOURCE" ) ;

            if ( DelphiSystem.CompareStrings( dataSource, "" ) != 0 ) {
              dataSource = GisDefs.GetPathAbsolute( GisDefs.GetFileDir( Path ), dataSource ) ;
            }

            if ( DelphiSystem.CompareStrings( dataSource, "" ) == 0 ) {
              dataSource = tokenizer.Result.get_Values( "INSTANCE" ) ;
            }

            if ( DelphiSystem.CompareStrings( dataSource, "" ) == 0 ) {
              dataSource = tokenizer.Result.get_Values( "INST_NAME" ) ;
              if ( DelphiSystem.CompareStrings( dataSource, "" ) != 0 ) {
                // Registry lookup for an instance name: a key under the HKEY_LOCAL_MACHINE hive is
                // tried first, then one under HKEY_CURRENT_USER. The second key name is formatted
                // from dataSource as it stands after the first lookup, so when the first key
                // exists the second lookup is built from the value read there, and a value found
                // by the second replaces the first.
                reg = new Borland.Vcl.TRegistry(  ) ;
                try {
                  reg.RootKey = new IntPtr( unchecked( (int)0x80000002 ) ) ;
                  if ( reg.OpenKey( SysUtils.Format( ResourceStrings.ResolveString( 459420 ), new object[]
                                   { dataSource} ), false ) ) {
                    dataSource = reg.ReadString( ResourceStrings.ResolveString( 459474 ) ) ;
                    reg.CloseKey (  ) ;
                  }

                  reg.RootKey = new IntPtr( unchecked( (int)0x80000001 ) ) ;
                  if ( reg.OpenKey( SysUtils.Format( ResourceStrings.ResolveString( 459484 ), new object[]
                                   { dataSource} ), false ) ) {
                    dataSource = reg.ReadString( ResourceStrings.ResolveString( 459538 ) ) ;
                    reg.CloseKey (  ) ;
                  }
                }
                finally {
                  // FreeObject takes the reference through an object variable passed by ref, and
                  // the result is cast back, so the local holds whatever FreeObject leaves; the
                  // same pattern recurs for every object freed in this class.
                  tmpObj = reg ;
                  GisDefs.FreeObject( ref tmpObj ) ;
                  reg = tmpObj as Borland.Vcl.TRegistry ;
                }
              }
              else {
                // INST_NAME was empty as well, so dataSource stays empty and the check that
                // follows raises a bad-parameter error.
                dataSource = "" ;
              }
            }

            if ( DelphiSystem.CompareStrings( dataSource, "" ) == 0 ) {
              throw new EGIS_Exception( GisResource.GIS_RS_ERR_BADPARAM, ResourceStrings.ResolveString( 459548 ), 0 ) ;
            }
          }
          finally {
            // The tokenizer is released on every path, including the errors raised inside the try.
            tmpObj = tokenizer ;
            GisDefs.FreeObject( ref tmpObj ) ;
            tokenizer = tmpObj as DRAROVEL_Tokenizer ;
          }
        }

        // MSSQL always counts as the new version and gets its own dialect; Jet uses the CANSQL
        // dialect with the isNewVersion value decided above.
        if ( oGisDB.IsMSSQL ) {
          isNewVersion = true;
          FSQLDialectList.Text = GisDefs.GetSQLDialect( "MSSQL" ) ;
        }
        else {
          FSQLDialectList.Text = GisDefs.GetSQLDialect( "CANSQL" ) ;
        }

        // Appends the OPTIONS.EXISTS entry that matches isNewVersion. The trailing CR LF ends the
        // line, so anything appended later starts a new name=value entry. setUp and
        // GetAvailableLayers repeat this choice after flipping isNewVersion.
        if ( isNewVersion ) {
          FSQLDialectList.Text = FSQLDialectList.Text + "OPTIONS.EXISTS=A1,A2" +
                              "\u000d\u000a"  ;
        }
        else {
          FSQLDialectList.Text = FSQLDialectList.Text + "OPTIONS.EXISTS=E1" +
                              "\u000d\u000a" ;
        }

        // The command list is built once here. setUp and GetAvailableLayers rebuild it after
        // the dialect changes.
        if ( FSQLCommands.Count == 0 ) {
          prepareCommandList(  ) ;
        }
        
        // The database layer receives the parameters and the finished dialect list before
        // connecting, so both have to be complete at this point.
        oGisDB.sqlInitialize( FSQLParameters, FSQLDialectList ) ;

        // These are the dialect's default names. setUp replaces them with the names found in
        // metadata.
        nameGeometryColumn = getCmd( 92 ) ;
        nameGeometryBlob = getCmd( 93 ) ;
        // sqlConnect runs with the working directory switched according to Path and restored in
        // finally, whether the connect succeeds or not. Any failure is rethrown as a layer SQL
        // error naming the table when Path is empty, or a processed form of Path otherwise,
        // followed by the original message.
        try {
          string temp_uri = GisDefs.ChangeDir( Path ) ; try {
            oGisDB.sqlConnect( FSQLParameters ) ;
          }
          finally {
            GisDefs.RestoreDir( temp_uri ) ;
          }
        }
        catch ( Exception ex ) {
          // The caught exception is published in DelphiSystem.ExceptionObject for the duration of
          // the handler; here a new exception leaves the handler, so it is not cleared.
          DelphiSystem.ExceptionObject = ex ;
          if ( DelphiSystem.CompareStrings( Path, "" ) == 0 ) {
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERSQLERROR, SysUtils.Format( ResourceStrings.ResolveString( 460054 ), new object[]
                                           { currTable , ex.Message} ), 0 ) ;
          }
          else {
            throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERSQLERROR, SysUtils.Format( ResourceStrings.ResolveString( 460070 ), new object[]
                                           { GisDefs.GetSafeSQLPath( Path ), ex.Message} ), 0 ) ;
          }
        }
      }

      /// <summary>
      /// Disconnect from the database.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroDisconnect(
      )
      {
        // Closes query 0 and both table slots before disconnecting; Dormant performs the same
        // closes without the disconnect.
        oGisDB.sqlQueryClose( 0 ) ;
        oGisDB.sqlTableClose( 0 ) ;
        oGisDB.sqlTableClose( 1 ) ;
        oGisDB.sqlDisconnect (  ) ;
      }

      /// <summary>
      /// Initialize layer update structure.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroUpdateStart(
      )
      {
        // A negative lastUid means the next imported shape gets its key from macroUidNew instead
        // of incrementing. With a stored maximum of 41, the first import gets 42 and sets lastUid
        // to 42, and the next import gets 43 without another database query.
        lastUid = - 1 ;
      }

      /// <summary>
      /// Finalize layer update structure.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroUpdateEnd(
      )
      {
        // Closes both table slots used for appends and key-based writes; macroUidReserve and the
        // import and save loops call this from finally blocks.
        oGisDB.sqlTableClose( 0 ) ;
        oGisDB.sqlTableClose( 1 ) ;
      }

      /// <summary>
      /// Create master table (if needed).
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroMasterCreate(
      )
      {
        // Creates the master metadata objects inside a restructuring transaction that is committed
        // in finally on every path. Each statement or small group has its own catch that discards
        // the error, so one failing statement does not stop the later ones; within a group, a
        // failure skips only the rest of that group. Read-only layers do nothing.
        if (  ! IsReadOnly ) {
          oGisDB.sqlTransactRestructStart(  ) ;
          try {
            try {
              oGisDB.sqlExec( getCmd( 0 ) ) ;
            }
            catch ( Exception ex )
            {
              // Publishes the exception in DelphiSystem.ExceptionObject and clears it at once, so
              // the error is discarded and execution continues with the next statement; the same
              // pattern recurs throughout this class.
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            try {
              oGisDB.sqlExec( getCmd( 1 ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            try {
              oGisDB.sqlExec( getCmd( 2 ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            try {
              oGisDB.sqlExec( getCmd( 3 ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            // Slots 4 and 5 form one group: if 4 fails, 5 is not attempted.
            try {
              oGisDB.sqlExec( getCmd( 4 ) ) ;
              oGisDB.sqlExec( getCmd( 5 ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            // Slot 6 is followed by inserts through slot 69, the template prepareAppendCommand
            // fills with table, column list and value list. So tmpGN supplies the target table and
            // tmpPK the column list for every insert here, each call supplying a different value
            // list. A failure stops the rest of the group, including the dialect-specific inserts.
            try {
              oGisDB.sqlExec( getCmd( 6 ) ) ;
              var tmpGN = ResourceStrings.ResolveString( 460086 );
              var tmpPK = ResourceStrings.ResolveString( 460112 );
              oGisDB.sqlExec( SysUtils.Format( getCmd(69), new object[]
                                 { tmpGN , tmpPK, ResourceStrings.ResolveString( 460156 ), ""} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(69), new object[]
                                 { tmpGN , tmpPK, ResourceStrings.ResolveString( 460212 ), ""} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(69), new object[]
                                 { tmpGN , tmpPK, ResourceStrings.ResolveString( 460278 ), ""} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(69), new object[]
                                 { tmpGN , tmpPK, ResourceStrings.ResolveString( 460376 ), ""} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(69), new object[]
                                 { tmpGN , tmpPK, ResourceStrings.ResolveString( 460470 ), ""} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(69), new object[]
                                 { tmpGN , tmpPK, ResourceStrings.ResolveString( 460542 ), ""} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(69), new object[]
                                 { tmpGN , tmpPK, ResourceStrings.ResolveString( 460614 ), ""} ) ) ;
              // MSSQL adds three more rows to this group and Jet two; other dialects were rejected
              // in macroConnect.
              if ( oGisDB.IsMSSQL ) {
                oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                   new object[]
                                     { tmpGN , tmpPK, ResourceStrings.ResolveString( 460686 ), ""} ) ) ;
                oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                   new object[]
                                     { tmpGN , tmpPK, ResourceStrings.ResolveString( 460744 ), ""} ) ) ;
                oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                   new object[]
                                     { tmpGN , tmpPK, ResourceStrings.ResolveString( 460816 ), ""} ) ) ;
              }
              else {
                if ( oGisDB.IsMSJET ) {
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 460920 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 461010 ), ""} ) ) ;
                }
              }
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            try {
              oGisDB.sqlExec( getCmd( 9 ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            try {
              oGisDB.sqlExec( getCmd( 10 ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            // Dialect-specific objects: MSSQL runs slot 7 with its own three inserts, then slot 8,
            // then the pair 12 and 13, each group guarded separately.
            if ( oGisDB.IsMSSQL ) {
              try {
                oGisDB.sqlExec( getCmd( 7 ) ) ;
                var tmpGN = ResourceStrings.ResolveString( 461114 );
                var tmpPK = ResourceStrings.ResolveString( 461140 );
                oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                   new object[]
                                     { tmpGN , tmpPK, ResourceStrings.ResolveString( 461180 ), ""} ) ) ;
                oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                   new object[]
                                     { tmpGN , tmpPK, ResourceStrings.ResolveString( 461246 ), ""} ) ) ;
                oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                   new object[]
                                     { tmpGN , tmpPK, ResourceStrings.ResolveString( 461316 ), ""} ) ) ;
              }
              catch ( Exception ex )
              {
                DelphiSystem.ExceptionObject = ex ;
                DelphiSystem.ExceptionObject = null ;
              }
              try {
                oGisDB.sqlExec( getCmd( 8 ) ) ;
              }
              catch ( Exception ex )
              {
                DelphiSystem.ExceptionObject = ex ;
                DelphiSystem.ExceptionObject = null ;
              }
              try {
                oGisDB.sqlExec( getCmd( 12 ) ) ;
                oGisDB.sqlExec( getCmd( 13 ) ) ;
              }
              catch ( Exception ex )
              {
                DelphiSystem.ExceptionObject = ex ;
                DelphiSystem.ExceptionObject = null ;
              }
            }
            else {
              // Jet runs slot 11 and all its inserts under a single catch, so the first failing
              // insert drops every insert after it.
              if ( oGisDB.IsMSJET ) {
                try {
                  oGisDB.sqlExec( getCmd( 11 ) ) ;
                  var tmpGN = ResourceStrings.ResolveString( 461378 );
                  var tmpPK = ResourceStrings.ResolveString( 461416 );
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 461504 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 461640 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 461752 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 461844 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 461938 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 462038 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 462160 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 462280 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 462412 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 462622 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 462754 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 462884 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 463082 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 463254 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 463438 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 463572 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 463704 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 463826 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 463954 ), ""} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                     new object[]
                                       { tmpGN , tmpPK, ResourceStrings.ResolveString( 464108 ), ""} ) ) ;
                }
                catch ( Exception ex )
                {
                  DelphiSystem.ExceptionObject = ex ;
                  DelphiSystem.ExceptionObject = null ;
                }
              }
            }
          }
          finally {
            // Commits the restructuring transaction even when an exception leaves the block.
            oGisDB.sqlTransactRestructCommit(  ) ;
          }
        }
      }

      /// <summary>
      /// Update master table.
      /// </summary>
      /// <param name="_extent">
      /// extent to be written
      /// </param>
      /// <param name="_type">
      /// shape type to be written
      /// </param>
      /// <param name="_name">
      /// Table name for layer. If it is a null string then this method is used
      /// only for cleaning up the geographical information in the master table.
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroMasterUpdate(
        [In] DRAROVEL_Extent _extent ,
        [In] DRAROVEL_ShapeType _type ,
        [In] string _name
      ) {
      }

      /// <summary>
      /// Create a layer table.
      /// </summary>
      /// <param name="_extent">
      /// new layer extent
      /// </param>
      /// <param name="_type">
      /// new layer shape type
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroTableCreate(
        [In] DRAROVEL_Extent _extent ,
        [In] DRAROVEL_ShapeType _type
      )
      {
        // Creates the layer's table and registers its columns in metadata, for writable layers
        // only. Key, blob and coordinate-system column names come from dialect slots 92, 93 and 94
        // and are stored in the name fields, so later calls on this instance use those defaults
        // until setUp reads metadata. The shape type picks the stored type code.
        if (  ! IsReadOnly ) {
          int geomSize, geomType;
          string tmpGN, tmpBN, tmpSRID, GUID_SRS;
          LorlaRel.Sys.Dao._DBEngine tmpE ;
          LorlaRel.Sys.Dao.Workspace tmpW ;
          LorlaRel.Sys.Dao.Database tmpD ;
          LorlaRel.Sys.Dao._Field tmpField ;
          tmpGN = getCmd(92);
          tmpBN  = getCmd(93);
          tmpSRID = getCmd(94);
          GUID_SRS = ResourceStrings.ResolveString( 464236 );
          nameGeometryColumn = tmpGN ;
          nameGeometryBlob = tmpBN ;
          nameGeometryTable = currTable ;
          // Type codes stored in metadata are point 10, multipoint 3, arc 1 and polygon 2, and any
          // other type is stored as 2. geomSize is 32 for every type. On open, setUp reads 3
          // as any of the four kinds and 10 as point.
          switch ( _type ) {
            case DRAROVEL_ShapeType.gisShapeTypePoint :
            {
              geomType = 10 ;
              geomSize = 32 ;
            }
              break ;
            case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
            {
              geomType = 3 ;
              geomSize = 32 ;
            }
              break;
            case DRAROVEL_ShapeType.gisShapeTypeArc :
            {
              geomType = 1 ;
              geomSize = 32 ;
            }
              break ;
            case DRAROVEL_ShapeType.gisShapeTypePolygon :
            {
              geomType = 2 ;
              geomSize = 32 ;
            }
              break ;
            default :
            {
              geomType = 2 ;
              geomSize = 32 ;
            }
              break ;
          }

          // Table creation runs in a restructuring transaction committed in finally. The MSSQL
          // creation statements are not guarded, so a failure there propagates, while the metadata
          // registration that follows is guarded and on failure calls macroMasterUpdate with an
          // empty name.
          oGisDB.sqlTransactRestructStart(  ) ;
          try {
            if ( oGisDB.IsMSSQL ) {
              // MSSQL creation uses slots 14, 15, 17, 16 and 18 in that order, each formatted with
              // the table name twice.
              oGisDB.sqlExec( SysUtils.Format( getCmd(14), 
                                 new object[]
                                   { currTable , currTable} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(15), 
                                 new object[]
                                   { currTable , currTable} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(17), 
                                 new object[]
                                   { currTable , currTable} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(16), 
                                 new object[]
                                   { currTable , currTable} ) ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(18), 
                                 new object[]
                                   { currTable , currTable} ) ) ;
              // Registers the key column (slot 63, then 62 with type code 4) and its extra row
              // through slot 66, then the blob column with the geometry type code and
              // coordinate-system identifier through slots 63, 61, 64 and 66. Slot 63 precedes
              // each 62 or 61 call, as in addFieldMetadata.
              try {
                oGisDB.sqlExec( SysUtils.Format( getCmd(63), 
                                   new object[]
                                     { currTable , tmpGN} ) ) ;
                // Slot 62 takes seven values ending with table and column; this MSSQL call passes
                // 1 in the positions where the Jet branch passes -1.
                oGisDB.sqlExec( SysUtils.Format( getCmd(62), 
                                   new object[]
                                     { 1, ResourceStrings.ResolveString( 464316 ), 4, 1, 0, currTable, tmpGN} ) ) ;
                oGisDB.sqlExec( SysUtils.Format( getCmd(66), 
                                   new object[]
                                     { currTable , tmpGN, ResourceStrings.ResolveString( 464348 ), ResourceStrings.ResolveString( 464360 ), ResourceStrings.ResolveString( 464372 )
                                      , '1'} ) ) ;
                oGisDB.sqlExec( SysUtils.Format( getCmd(63), 
                                   new object[]
                                     { currTable , tmpBN} ) ) ;
                oGisDB.sqlExec( SysUtils.Format( getCmd(61), 
                                   new object[]
                                     { 1, geomType, GUID_SRS, currTable , tmpBN} ) ) ;
                oGisDB.sqlExec( SysUtils.Format( getCmd(64), 
                                   new object[]
                                     { currTable , geomType, tmpBN} ) ) ;
                oGisDB.sqlExec( SysUtils.Format( getCmd(66), 
                                   new object[]
                                     { currTable , tmpBN, Convert.ToString( geomSize )
                                      , Convert.ToString( geomType ), ResourceStrings.ResolveString( 464384 ) + GUID_SRS + ResourceStrings.ResolveString( 464390 ), ResourceStrings.ResolveString( 464396 )} ) ) ;
              }
              catch (Exception ex )
              {
                DelphiSystem.ExceptionObject = ex ;
                // On a metadata failure macroMasterUpdate is called with an empty name, which its
                // summary describes as cleanup of the geographic information; its body in this
                // class is empty, so the effect comes only from an override.
                macroMasterUpdate( _extent, _type, "") ;
                DelphiSystem.ExceptionObject = null ;
              }
            }
            else {
              // Jet creates the table through slots 19 and 99, sets properties on the blob and
              // coordinate-system fields through the DAO engine, then registers metadata. If slot
              // 19 or 99 fails, none of the later steps run and macroMasterUpdate is called.
              if ( oGisDB.IsMSJET ) {
                try {
                  oGisDB.sqlExec( SysUtils.Format( getCmd(19), 
                                     new object[]
                                       { currTable , currTable} ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(99),
                                     new object[]
                                       { currTable, currTable } ) ) ;
                  try {
                    // The DAO block opens dataSource, resolved by macroConnect's Jet branch, in a
                    // new workspace and appends four properties to the blob field with the values
                    // GUID_SRS, geomSize, tmpSRID and geomType, and one to the coordinate-system
                    // field. Its failures are discarded, so metadata registration goes on even
                    // when the properties were not written.
                    tmpE = LorlaRel.Sys.Dao.CoDBEngine._Create(
                      LorlaRel.Sys.Dao.CoDBEngine.DBEngineClass.Instance
                    );
                    tmpW = tmpE.CreateWorkspace(
                      "", ResourceStrings.ResolveString( 464408 ), "",
                      ( sbyte )2 );
                    tmpD = tmpW.OpenDatabase(
                      dataSource, ( sbyte )0, false,
                      ResourceStrings.ResolveString( 464422 ) );
                    tmpField = tmpD.TableDefs[
                      currTable].Fields[ tmpBN] ;
                    tmpField.Properties.Append( tmpField.CreateProperty(
                      ResourceStrings.ResolveString( 464458 ), ( sbyte )10,
                      GUID_SRS, false ) ) ;
                    tmpField.Properties.Append( tmpField.CreateProperty(
                      ResourceStrings.ResolveString( 464494 ), ( sbyte )3,
                      geomSize, false ) ) ;
                    tmpField.Properties.Append( tmpField.CreateProperty(
                      ResourceStrings.ResolveString( 464522 ), ( sbyte )10,
                      tmpSRID, false ) ) ;
                    tmpField.Properties.Append( tmpField.CreateProperty(
                      ResourceStrings.ResolveString( 464564 ), ( sbyte )3,
                      geomType, false ) ) ;
                    tmpField = tmpD.TableDefs[ currTable].Fields[
                      tmpSRID] ;
                    tmpField.Properties.Append( tmpField.CreateProperty(
                      ResourceStrings.ResolveString( 464582 ), ( sbyte )10,
                      ResourceStrings.ResolveString( 464620 ), false ) ) ;
                    tmpD.Close (  ) ;
                    tmpW.Close (  ) ;
                    // The engine reference is dropped after the database and workspace are closed.
                    tmpE = null;
                  }
                  catch (Exception ex )
                  {
                    DelphiSystem.ExceptionObject = ex ;
                    DelphiSystem.ExceptionObject = null ;
                  }
                  // Jet metadata: the key column is registered with -1 where MSSQL uses 1, then
                  // the blob column with the geometry type code, then the coordinate-system column
                  // with zero values and type code 10.
                  oGisDB.sqlExec( SysUtils.Format( getCmd(63),
                                     new object[]
                                       { currTable, tmpGN } ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(62),
                                     new object[]
                                       { ( sbyte )( -1 ), ResourceStrings.ResolveString( 464630 ), 4, ( sbyte )( -1
                                                 ), 0, currTable, tmpGN } ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(63),
                                     new object[]
                                       { currTable, tmpBN } ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(61),
                                     new object[]
                                       { ( sbyte )( -1 ), geomType, GUID_SRS, currTable,
                                                 tmpBN } ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(64),
                                     new object[]
                                       { currTable, geomType, tmpBN } ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(63),
                                     new object[]
                                       { currTable, tmpSRID } ) ) ;
                  oGisDB.sqlExec( SysUtils.Format( getCmd(62),
                                     new object[]
                                       { (byte)0, "", (byte)10, (byte)0, (byte)0, currTable, tmpSRID } ) ) ;
                }
                catch (Exception ex )
                {
                  DelphiSystem.ExceptionObject = ex ;
                  macroMasterUpdate( _extent, _type, "") ;
                  DelphiSystem.ExceptionObject = null ;
                }
              }
            }
          }
          finally {
            oGisDB.sqlTransactRestructCommit(  ) ;
          }
          // After the commit, slot 39 checks whether GUID_SRS is already listed and slot 65
          // inserts it only when no row comes back, so creating several tables does not list it
          // twice. Errors here are discarded after closing query 0.
          oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(39), 
                                        new object[]
                                          { GUID_SRS} ) ,
                             0 ) ;
          try {
            if ( oGisDB.sqlQueryEof( 0 ) ) {
              oGisDB.sqlQueryClose( 0 ) ;
              oGisDB.sqlExec( SysUtils.Format( getCmd(65), 
                                 new object[]
                                   { GUID_SRS} ) ) ;
            }
          }
          catch ( Exception ex )
          {
            DelphiSystem.ExceptionObject = ex ;
            oGisDB.sqlQueryClose( 0 ) ;
            DelphiSystem.ExceptionObject = null ;
          }
        }
      }

      /// <summary>
      /// Alter table (if needed).
      /// </summary>
      /// <param name="_layer">
      /// current layer
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroTableAlter(
        [In] DRAROVEL_LayerVector _layer
      )
      {
        // Applies the field list of _layer to the table: drops deleted columns, adds unsaved ones
        // under a unique name and changes string widths. Query and table slot 0 are closed before
        // any schema statement is sent.
        if (  ! IsReadOnly ) {
          oGisDB.sqlQueryClose( 0 ) ;
          oGisDB.sqlTableClose( 0 ) ;
          DRAROVEL_FieldInfo info;
          int i, j, newWidth, cut;
          string newName;
          string tmpTable;
          int maxFieldSize;
          try {
            // Slot 82 holds the maximum column-name length; if it does not parse as an integer, 16
            // is used.
            maxFieldSize = SysUtils.StrToInt( getCmd( 82 ) ) ;
          }
          catch ( Exception ex )
          {
            DelphiSystem.ExceptionObject = ex ;
            maxFieldSize = 16 ;
            DelphiSystem.ExceptionObject = null ;
          }
          // Export names are prepared with that length limit; the second argument is true when the
          // field list belongs to another layer.
          _layer.PrepareExportFieldNames( maxFieldSize, (  ! object.Equals( this,
                                         _layer ) ) ) ;
          // Columns go to the geometry table read from metadata, or to the current table when that
          // name is empty.
          if ( DelphiSystem.CompareStrings( nameGeometryTable, "" ) == 0 ) {
            tmpTable = currTable ;
          }
          else {
            tmpTable = nameGeometryTable ;
          }

          oGisDB.sqlTransactRestructStart(  ) ;
          try {
            for ( i = 0 ; i <= _layer.Fields.Count - 1 ; i++ ) {
              info = _layer.FieldInfo( i ) ;
              newName = info.ExportName ;
              // newWidth caps the prefix kept when building a replacement name. For a 10-character
              // name and a limit of 16, cut is 12 and newWidth 12, so the prefix keeps all 10
              // characters; with a limit of 8, newWidth is 8 and the prefix keeps 6.
              cut = ( newName?.Length ?? 0 ) + 2 ;
              newWidth = global::System.Math.Min( cut, maxFieldSize ) ;
              if (  ! info.Temporary ) {
                // Dropping the column is best-effort, but dropFieldMetadata is not guarded, so its
                // failure leaves the loop and reaches the commit in finally.
                if ( info.Deleted ) {
                  try {
                    oGisDB.sqlExec( SysUtils.Format( getCmd(71), 
                                       new object[]
                                         { tmpTable , newName} ) ) ;
                  }
                  catch ( Exception ex )
                  {
                    DelphiSystem.ExceptionObject = ex ;
                    DelphiSystem.ExceptionObject = null ;
                  }
                  dropFieldMetadata( this, newName ) ;
                }
                else {
                  // A column is added when the field was never saved or the field list belongs to
                  // another layer, as in import. Up to 256 attempts are made: each failure
                  // replaces newName with a name built from its first newWidth-2 characters and
                  // the attempt number, and the failure at j = 255 is rethrown. A success leaves
                  // the loop through the break after the switch.
                  if ( ( !info.Saved ) || (  ! object.Equals( _layer, this ) ) ) {
                    j = 0 ;
                    do {
                      try {
                        switch ( info.FieldType ) {
                          case DRAROVEL_FieldType.gisFieldTypeString :
                          {
                            oGisDB.sqlExec( SysUtils.Format( getCmd(72), 
                                               new object[]
                                                 { tmpTable , newName, info.NewWidth} ) ) ;
                            addFieldMetadata( this, newName, info.FieldType ) ;
                          }

                            break ;
                          case DRAROVEL_FieldType.gisFieldTypeDate :
                          {
                            oGisDB.sqlExec( SysUtils.Format( getCmd(74), 
                                               new object[]
                                                 { tmpTable , newName} ) ) ;
                            addFieldMetadata( this, newName, info.FieldType ) ;
                          }

                            break ;
                          case DRAROVEL_FieldType.gisFieldTypeBoolean :
                          {
                            oGisDB.sqlExec( SysUtils.Format( getCmd(75), 
                                               new object[]
                                                 { tmpTable , newName} ) ) ;
                            addFieldMetadata( this, newName, info.FieldType ) ;
                          }

                            break ;
                          case DRAROVEL_FieldType.gisFieldTypeNumber :
                          {
                            // Whole numbers use slot 76 when Width is at most 6 and slot 77
                            // otherwise, so width 5 maps to 76 and width 10 to 77; Width is
                            // compared here, not NewWidth. Any NewDecimal other than 0 creates the
                            // column through slot 78 and records it as a float in metadata.
                            if ( info.NewDecimal == 0 ) {
                              if ( info.Width <= 6 ) {
                                oGisDB.sqlExec( SysUtils.Format( getCmd(76), 
                                                   new object[]
                                                     { tmpTable , newName} ) ) ;
                              }
                              else {
                                oGisDB.sqlExec( SysUtils.Format( getCmd(77), 
                                                   new object[]
                                                     { tmpTable , newName} ) ) ;
                              }

                              addFieldMetadata( this, newName, DRAROVEL_FieldType.gisFieldTypeNumber ) ;
                            }
                            else {
                              oGisDB.sqlExec( SysUtils.Format( getCmd(78), 
                                                 new object[]
                                                   { tmpTable , newName} ) ) ;
                              addFieldMetadata( this, newName, DRAROVEL_FieldType.gisFieldTypeFloat ) ;
                            }

                          }

                            break ;
                          case DRAROVEL_FieldType.gisFieldTypeFloat :
                          {
                            oGisDB.sqlExec( SysUtils.Format( getCmd(78), 
                                               new object[]
                                                 { tmpTable , newName} ) ) ;
                            addFieldMetadata( this, newName, info.FieldType ) ;
                          }

                            break ;
                          default:
                            {
                              // The catch below treats this error like any failed statement, so an
                              // unsupported field type goes through the renaming attempts until
                              // the last one rethrows it.
                              throw new EGIS_Exception(
                                GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 );
                            }
                        }

                        DelphiSystem.ExceptionObject = null ;
                        break;
                      }
                      catch ( Exception ex )
                      {
                        DelphiSystem.ExceptionObject = ex ;
                        // Each retry builds the name from the previous attempt's name, not from
                        // the original, while newWidth stays as computed from the original length.
                        newName =
                          SysUtils.Format( ResourceStrings.ResolveString( 464662 ), 
                                  new object[]
                                    { DelphiSystem.CopyStringPart( newName, 1, newWidth - 2 ), j} ) ;
                        if ( j == 255 ) {
                          throw;
                        }
                        DelphiSystem.ExceptionObject = null ;
                      }
                      j++ ;
                    } while ( j != 256);
                    // Reached only after a successful statement: the field records the name
                    // actually used as both ExportName and Name and takes its pending width and
                    // decimals as current.
                    info.Saved = true ;
                    info.ExportName = newName ;
                    info.Name = info.ExportName ;
                    info.Width = info.NewWidth ;
                    info.Decimal = info.NewDecimal ;
                  }
                  else {
                    // For a saved field of this layer, a pending rename is discarded by resetting
                    // NewName and ExportName to Name.
                    if ( DelphiSystem.CompareStrings( info.NewName, info.Name ) != 0 ) {
                      info.NewName = info.Name ;
                      info.ExportName = info.Name ;
                    }
                    // A string whose width changed is altered through slot 73, except when Width
                    // is 1999; if the statement fails, NewWidth is reset to Width so the field
                    // agrees with the table again.
                    if ( info.FieldType == DRAROVEL_FieldType.gisFieldTypeString && info.Width != 1999 &&
                         info.NewWidth != info.Width ) {
                      try {
                        oGisDB.sqlExec( SysUtils.Format( getCmd(73), 
                                           new object[]
                                             { tmpTable , newName, info.NewWidth} ) ) ;
                      }
                      catch ( Exception ex )
                      {
                        DelphiSystem.ExceptionObject = ex ;
                        info.NewWidth = info.Width ;
                        DelphiSystem.ExceptionObject = null ;
                      }
                    }
                  }

                }
              }
            }
          }
          finally {
            // Commits the restructuring transaction whether or not an error left the loop.
            oGisDB.sqlTransactRestructCommit(  ) ;
          }
        }
      }

      /// <summary>
      /// Drop table (if needed).
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroTableDrop(
      )
      {
        // Drops the layer's table and related objects for writable layers. Slots 21 and 41 to 44
        // each run in their own guarded block inside a restructuring transaction, so a missing
        // object does not stop the remaining drops; MSSQL then runs slot 48 after the commit, also
        // guarded.
        if (  ! IsReadOnly ) {
          oGisDB.sqlTransactRestructStart(  ) ;
          try {
            try {
              oGisDB.sqlExec( SysUtils.Format( getCmd(21), 
                                 new object[]
                                   { currTable} ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            try {
              oGisDB.sqlExec( SysUtils.Format( getCmd(41), 
                                 new object[]
                                   { currTable} ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            try {
              oGisDB.sqlExec( SysUtils.Format( getCmd(42), 
                                 new object[]
                                   { currTable} ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            try {
              oGisDB.sqlExec( SysUtils.Format( getCmd(43), 
                                 new object[]
                                   { currTable} ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            try {
              oGisDB.sqlExec( SysUtils.Format( getCmd(44), 
                                 new object[]
                                   { currTable} ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
          }
          finally {
            oGisDB.sqlTransactRestructCommit(  ) ;
          }
          if ( oGisDB.IsMSSQL ) {
            try {
              oGisDB.sqlExec( SysUtils.Format( getCmd(48), 
                                 new object[]
                                   { currTable} ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
          }
        }
      }

      /// <summary>
      /// Set a field value for current record in given cursor.
      /// </summary>
      /// <param name="_id">
      /// table id
      /// </param>
      /// <param name="_name">
      /// field name
      /// </param>
      /// <param name="_val">
      /// field value (Variant)
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroTableSetField(
        [In] int _id ,
        [In] string _name ,
        [In][Borland.Vcl.Variant] object _val
      )
      {
        // Writes a value into the pending row of table slot _id. A name found in Fields and not
        // marked FileFormat is written under its ExportName with its NewWidth; any other name, one
        // not in Fields or one marked FileFormat, is passed through unchanged with width 1.
        if (  ! IsReadOnly ) {
          int idx = FindField( _name ) ;
          try {
            if ( idx >= 0 && (  ! FieldInfo (  idx ).FileFormat ) ) {
              oGisDB.sqlTableSetField( _id, FieldInfo (  idx ).ExportName, _val,
                                      FieldInfo (  idx ).NewWidth ) ;
            }
            else {
              oGisDB.sqlTableSetField( _id, _name, _val, 1 ) ;
            }
          }
          catch ( Exception ex )
          {
            // Errors are discarded, so the caller is never told that a value was not set and goes
            // on to post the row.
            DelphiSystem.ExceptionObject = ex ;
            DelphiSystem.ExceptionObject = null ;
          }
        }
      }

      /// <summary>
      /// Query structure for current layer.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroQueryStructure(
      )

      {
        // Rebuilds Fields from the geometry table's columns. Fields is cleared first, then
        // sqlQueryStructure calls macroAddField for each column of a slot 33 query whose filter is
        // built from the bare key column name.
        Fields.Clear (  ) ;

        oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(33), 
                                        new object[]
                                          { nameGeometryTable , SysUtils.Format( ResourceStrings.ResolveString( 464678 ), 
                                                                                         new object[]
                                                                                           { getCmdGEOUID( 0
                                                                                                    )} )} ) ,
                             0 ) ;
        oGisDB.sqlQueryStructure( nameGeometryColumn, new DRAROVEL_OnLayerAddField( macroAddField
                                         ) ) ;

        DRAROVEL_FieldInfo info;
        Borland.Vcl.TStringList tmpSL;
        int tmpIndex = 0;

        // The list of system columns comes from slot 110 for MSSQL or 111 for Jet. Sorted is set
        // before Find, which searches a sorted list.
        tmpSL = new Borland.Vcl.TStringList(  ) ;
        try {
          if ( oGisDB.IsMSSQL ) {
            tmpSL.Text = getCmd( 110 ) ;
          }

          if ( oGisDB.IsMSJET ) {
            tmpSL.Text = getCmd( 111 ) ;
          }

          tmpSL.Sorted = true ;
          int i ;
          for ( i = 0 ; i <= Fields.Count - 1 ; i++ ) {
            info = FieldInfo(  i ) ;
            // A field named in that list becomes FileFormat, Hidden and ReadOnly, which keeps it
            // out of prepareUpdateCommand and the field loop of macroShapeUpdate; the one equal to
            // the bare key column also becomes IsUID.
            if ( tmpSL.Find( info.NewName, ref tmpIndex ) ) {
              info.FileFormat = true ;
              info.Hidden = true ;
              info.ReadOnly = true ;
              if ( DelphiSystem.CompareStrings( info.NewName, getCmdGEOUID( 0 ) ) == 0 ) {
                info.IsUID = true ;
              }
            }
          }
        }
        finally {
            object _object = tmpSL;
            GisDefs.FreeObject( ref _object );
            tmpSL = _object as Borland.Vcl.TStringList;
        }

        // Query 0 is left closed after the structure read.
        oGisDB.sqlQueryClose( 0 ) ;
      }

      /// <summary>
      /// Delete shape from sql by specified UID.
      /// </summary>
      /// <param name="_uid">
      /// GEOUID value
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroShapeDelete(
        [In] int _uid
      )
      {
        // Deletes the row whose key equals _uid through slot 40, with table, key column and uid.
        // Errors are discarded, so deleting a missing row fails silently.
        if (  ! IsReadOnly ) {
          try {
            oGisDB.sqlExec( SysUtils.Format( getCmd(40), 
                                               new object[]
                                                 { currTable , nameGeometryColumn, _uid} ) ) ;
          }
          catch ( Exception ex )
          {
            DelphiSystem.ExceptionObject = ex ;
            DelphiSystem.ExceptionObject = null ;
          }
        }
      }

      /// <summary>
      /// Add a namually a specified field to the field list of specified layer.
      /// </summary>
      /// <param name="_uidname">
      /// original name for 'uid' field (aka GEOUID)
      /// </param>
      /// <param name="_name">
      /// field name
      /// </param>
      /// <param name="_type">
      /// field type
      /// </param>
      /// <param name="_width">
      /// field width
      /// </param>
      /// <param name="_decimal">
      /// desired precyzion of float numbers after decimal point
      /// </param>
      /// <param name="_saved">
      /// if True, then field is marked as hidden
      /// </param>
      /// <param name="_binary">
      /// 0 - ASCII, 1 - hex digits, 2 - BASE64
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal void macroAddField(
        [In] string _uidname ,
        [In] string _name ,
        [In] DRAROVEL_FieldType _type ,
        [In] int _width ,
        [In] int _decimal ,
        [In][DefaultParameterValue(true)] bool _saved ,
        [In][DefaultParameterValue( 0 )] int _binary
      ) {
        // Adapter with the signature of DRAROVEL_OnLayerAddField: _uidname is not forwarded and
        // the other values go unchanged to AddFieldInternal.
        AddFieldInternal( _name, _type, _width, _decimal, _saved, _binary ) ;
      }

      /// <summary>
      /// Update a selected shape.
      /// </summary>
      /// <param name="_shp">
      /// a shape to be updated
      /// </param>
      /// <param name="_import">
      /// if True, then new record will be created
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual void macroShapeUpdate(
        [In] DRAROVEL_Shape _shp ,
        [In] bool _import
      )
      { bool each;
        // Writes one shape as a row, for writable layers. With _import a new key is allocated and
        // a new row created; otherwise the row with _shp.Uid is opened for writing. Geometry,
        // attribute values and, for MSSQL, the four extent columns are set and the row posted,
        // inside an update transaction committed in finally and a loop allowing 999 attempts. each
        // stays true and serves only as the value booleans are compared with.
        each = true;
        if (  ! IsReadOnly ) {
          DRAROVEL_FieldInfo info ;
          int j, i ;
          object val;
          int tmpUid;
          string tmpStr;
          bool retryMode = false;
          oGisDB.sqlTransactUpdateStart(  ) ;
          try {
            i = 999 ;
            do {
              try {
                // Key allocation: lastUid + 1 when lastUid is known, otherwise macroUidNew.
                // lastUid advances only while retryMode is false, so a key adopted from the
                // database in retry mode is not remembered.
                if ( _import ) {
                  tmpUid = lastUid;
                  if ( tmpUid < 0 ) {
                    tmpUid = macroUidNew( ref retryMode );
                  }
                  else {
                    tmpUid = tmpUid + 1;
                  }

                  if (  ! retryMode ) {
                    lastUid = tmpUid;
                  }

                  // MSSQL first tries slot 67 with the table three times and the key. If that
                  // fails, a row is inserted through slot 69 and slot 68 is queried; a returned
                  // row means the key was taken, its slot 92 column becomes tmpUid and retryMode
                  // is set. Either way the row for tmpUid is then opened for writing.
                  if ( oGisDB.IsMSSQL ) {
                    try {
                      oGisDB.sqlExec( SysUtils.Format( getCmd(67), 
                                                         new object[]
                                                           { currTable , currTable, tmpUid, currTable} ) ) ;
                    }
                    catch ( Exception ex ) {
                      DelphiSystem.ExceptionObject = ex ;

                      oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                                         new object[]
                                                           { currTable , getCmd(93), ResourceStrings.ResolveString( 464690 ), ""} ) ) ;
                      oGisDB.sqlQueryOpen( getCmd(68),
                                          0 ) ;
                      if (  !oGisDB.sqlQueryEof( 0 )  )
                      {
                        // race condition was detected, ie. another client
                        // created a row with that GEOUID
                        tmpUid = GisDefs.VarToInt32(oGisDB.sqlQueryGetField(getCmd(92), 0));
                        oGisDB.sqlQueryClose( 0 ) ;
                        retryMode = true;
                      }
                      DelphiSystem.ExceptionObject = null ;
                    }
                    sqlTableOpenWrite( 0, currTable, nameGeometryColumn, tmpUid ) ;
                  }
                  else {
                    // Other dialects append only on the first attempt, while i is still 999; later
                    // attempts reuse the row already appended and rewrite only its key.
                    if ( i == 999 ) {
                      sqlTableAppend( 0, currTable ) ;
                    }

                    macroTableSetField( 0, nameGeometryColumn, tmpUid ) ;
                  }
                }
                else {
                  // Non-import writes target the existing row by the shape's own uid.
                  tmpUid = _shp.Uid;
                  sqlTableOpenWrite( 0, currTable, nameGeometryColumn, tmpUid ) ;
                }
                sqlTableSetGeometry( 0, nameGeometryBlob, _shp ) ;

                for ( j = 0 ; j <= Fields.Count - 1 ; j++ ) {
                  info = FieldInfo (  j ) ;
                  if ( (  ! info.Deleted ) && (  ! info.FileFormat ) && (  ! info.Temporary ) )
                  {
                    // The UID field takes the shape's value for the key column name rather than
                    // for the field's own name.
                    if ( info.IsUID ) {
                      val = _shp.GetFieldEx( nameGeometryColumn ) ;
                    }
                    else {
                      val = _shp.GetFieldEx( info.NewName ) ;
                    }

                    switch ( info.FieldType ) {
                      case DRAROVEL_FieldType.gisFieldTypeString :
                      {
                        // Null strings pass through as null; other values are converted to string
                        // first.
                        if (Variants.VarIsNull( val )) {
                          macroTableSetField( 0, info.NewName, val ) ;
                        }
                        else {
                          tmpStr = GisDefs.VarToString( val );
                          macroTableSetField( 0, info.NewName, tmpStr ) ;
                        }

                      }

                        break ;
                      case DRAROVEL_FieldType.gisFieldTypeNumber :
                      {
                        macroTableSetField( 0, info.NewName, val ) ;
                      }

                        break ;
                      case DRAROVEL_FieldType.gisFieldTypeFloat :
                      {
                        macroTableSetField( 0, info.NewName, val ) ;
                      }

                        break ;
                      case DRAROVEL_FieldType.gisFieldTypeBoolean : 
                      {
                        // Booleans are stored as the characters 1 and 0.
                        if (GisDefs.VarToBoolean( val ) == each) {
                          macroTableSetField( 0, info.NewName, '1') ;
                        }
                        else {
                          macroTableSetField( 0, info.NewName, '0') ;
                        }
                      }

                        break ;
                      case DRAROVEL_FieldType.gisFieldTypeDate :
                      {
                        macroTableSetField( 0, info.NewName, val ) ;
                      }

                        break ;
                      default:
                        {
                          // An unknown field type throws into the retry handler and counts as a
                          // failed attempt.
                          throw new EGIS_Exception(
                            GisResource.GIS_RS_ERR_WRONGFIELD, "", 0 );
                        }
                    }
                  }
                }

                // MSSQL rows also carry the shape's extent in the four extent columns, slots 83 to
                // 86.
                if ( oGisDB.IsMSSQL ) {
                  macroTableSetField( 0, getCmd(83), _shp.Extent.XMin ) ;
                  macroTableSetField( 0, getCmd(84), _shp.Extent.XMax ) ;
                  macroTableSetField( 0, getCmd(85), _shp.Extent.YMin ) ;
                  macroTableSetField( 0, getCmd(86), _shp.Extent.YMax ) ;
                }

                oGisDB.sqlTablePost( 0 ) ;
                // Setting i to 0 ends the loop after a successful post.
                i = 0 ;
              }
              catch ( Exception ex ) {
                DelphiSystem.ExceptionObject = ex ;
                // Without retryMode each failure uses up one of the 999 attempts and the last one
                // rethrows. Between attempts the thread sleeps 0 to 9 milliseconds and lastUid is
                // refreshed from GetLastUid, so an import retry continues above the highest key
                // seen: if 42 collides and GetLastUid now returns 57, the next attempt uses 58.
                if ( !retryMode ) {
                  i = i - 1;
                  if ( i <= 0  ){
                    throw ;
                  }else {
                    global::Interop.NativeMethods.Sleep( (uint)DelphiSystem.Random( 10 ) );

                    lastUid = GetLastUid (  ) ;
                  }
                }
                else {
                  // With retryMode set the exception is discarded and the loop ends at once,
                  // without another attempt or a post.
                  DelphiSystem.ExceptionObject = null ;
                  break;
                }
                DelphiSystem.ExceptionObject = null ;
              }

            }
            while ( !( i <= 0 ) ) ;
          }
          finally {
            // Commits the update transaction on every exit path.
            oGisDB.sqlTransactUpdateCommit(  ) ;
          }
        }
      }

      /// <summary>
      /// Get last known Uid in table.
      /// </summary>
      /// <returns>
      /// Last known Uid in table
      /// </returns>
      /// <remarks>
      /// <note type="note">
      /// This function gets the last known UID, even if the current user has no write
      /// rights to the modified geodatabase.
      /// This function should not be used on a transactional editing mode,
      /// as the result is not synchronized with SaveData() calls.
      /// </note>
      /// </remarks>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual int macroUidLast(
      )
      {
        // Returns the largest key reported by slot 27 for the geometry table, read from the slot
        // 91 column. No row, a null value, a conversion error or a failing query all give 0, so an
        // empty table yields 0 and macroUidNew then proposes 1. It opens and finally closes query
        // slot 0, the slot cursor 0 reads from, which is why GetLastUid warns that it changes the
        // reading cursor.
        int tmpUid;
        try {
          oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(27), 
                                        new object[]
                                          { nameGeometryTable} ) ,
                             0 ) ;
          try {
            if ( oGisDB.sqlQueryEof( 0 ) ) {
              tmpUid = 0;
            }
            else {
              try {
                object val = oGisDB.sqlQueryGetField( getCmd(91), 0 ) ;
                if (Variants.VarIsNull( val )) {
                  tmpUid = 0;
                }
                else {
                  tmpUid = GisDefs.VarToInt32( val );
                }
              }
              catch ( Exception ex )
              {
                DelphiSystem.ExceptionObject = ex ;
                tmpUid = 0;
                DelphiSystem.ExceptionObject = null ;
              }
            }
          }
          finally {
            oGisDB.sqlQueryClose( 0 ) ;
          }
        }
        catch ( Exception ex )
        {
          DelphiSystem.ExceptionObject = ex ;
          tmpUid = 0;
          DelphiSystem.ExceptionObject = null ;
        }
        return tmpUid ;
      }

      /// <summary>
      /// Get reserverd Uid in table.
      /// </summary>
      /// <returns>
      /// Reserved Uid in table
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual int macroUidReserve(
      )
      {
        // Reserves a key by writing a row for it; read-only layers get -1. macroUpdateStart and
        // macroUpdateEnd bracket the work, so lastUid is reset to -1 as a side effect. The first
        // candidate comes from macroUidNew and each retry uses the previous candidate plus one:
        // with a stored maximum of 10 the first try is 11, then 12.
        int tmpUid;
        int retry_count;
        int result = - 1;
        if (  ! IsReadOnly ) {
          bool retryMode = false;

          macroUpdateStart(  ) ;
          try {
            tmpUid = -1;
            retry_count = 999 ;
            do {
              try
              {
                if (tmpUid < 0) {
                  tmpUid = macroUidNew(ref retryMode);
                }
                else
                {
                  tmpUid = tmpUid + 1;
                }

                // MSSQL inserts a row through slot 69 and queries slot 68; a returned row replaces
                // tmpUid with its slot 92 column value and sets retryMode, and the loop then ends
                // with that key as the result.
                if ( oGisDB.IsMSSQL ) {
                  oGisDB.sqlExec( SysUtils.Format( getCmd(69), 
                                                     new object[]
                                                       { currTable , getCmd(93), ResourceStrings.ResolveString( 464702 ), ""} ) ) ;

                  oGisDB.sqlQueryOpen( getCmd(68),
                                      0 ) ;
                  if (!oGisDB.sqlQueryEof(0))
                  {
                    // race condition was detected, ie. another client
                    // created a row with that GEOUID
                    tmpUid = GisDefs.VarToInt32(oGisDB.sqlQueryGetField(getCmd(92), 0));
                    oGisDB.sqlQueryClose(0);
                    retryMode = true;
                  }
                }
                else {
                  // Other dialects append once, on the first attempt, then write the key and post;
                  // a failed post is retried on the same appended row.
                  if (  retry_count == 999 ) {
                    sqlTableAppend( 0, currTable ) ;
                  }

                  macroTableSetField( 0, nameGeometryColumn, tmpUid ) ;
                  oGisDB.sqlTablePost( 0 ) ;
                }

                // Success sets the counter to 0, which ends the loop.
                retry_count = 0 ;
              }
              catch ( Exception ex )
              {
                DelphiSystem.ExceptionObject = ex ;
                // Failure handling matches macroShapeUpdate: 999 attempts with a short random
                // sleep between them. lastUid is refreshed here, but the next candidate comes from
                // tmpUid, not from lastUid.
                if (!retryMode)
                {
                  retry_count = retry_count - 1;
                  if (retry_count <= 0)
                  {
                    throw;
                  }
                  global::Interop.NativeMethods.Sleep((uint)DelphiSystem.Random(10));
                  lastUid = GetLastUid ();
                }
                else
                {
                  DelphiSystem.ExceptionObject = null ;
                  break;
                }
                DelphiSystem.ExceptionObject = null ;
              }
            }
            while ( !( retry_count <= 0 ) ) ;
            result = tmpUid ;
          }
          finally {
            macroUpdateEnd(  ) ;
          }
        }
        return result ;
      }

      /// <summary>
      /// Suggest new UID.
      /// </summary>
      /// <param name="_guaranted">if True, then it is guaranted that UID is not
      /// used yet by another process</param>
      /// <returns>
      /// Suggested UID
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual int macroUidNew(
        ref bool _guaranted
      )
      {
        // Never reports the key as guaranteed; it proposes one above the stored maximum, so
        // concurrent writers can get the same value and depend on the retry loops to resolve it.
        _guaranted =  false  ;
        return macroUidLast () + 1;
      }

      /// <summary>
      /// Update ConnectionString based on Dialect List. If name exists the value
      /// is updated ortherwise a new value is added to ConnectionString.
      /// <param name="_name"> </param>
      /// <param name="_value"> </param>
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal void updateDialectList(
        [In] string _name ,
        [In] string _value
      )
      {
        // Sets, replaces or removes a name=value entry in FSQLDialectList. When _value equals
        // _name the entry is removed or not added; otherwise it is written as name=value. For
        // example, GEOMETRY with value K adds or replaces GEOMETRY=K, while GEOMETRY with value
        // GEOMETRY removes an existing entry.
        int                                  idx =
          FSQLDialectList.IndexOfName( _name ) ;
        if ( idx != -1 )
          {
          if ( DelphiSystem.CompareStrings( _name, _value ) != 0 ) {
            FSQLDialectList.set_Strings( idx, _name + "=" + _value ) ;
          }
          else {
            FSQLDialectList.Delete( idx ) ;
          }

        }
        else {
          if ( DelphiSystem.CompareStrings( _name, _value ) != 0 ) {
            FSQLDialectList.Add( _name + "=" + _value ) ;
          }
        }
      }

      /// <summary>
      /// Fetch record by UID. Support only for single row.
      /// </summary>
      /// <param name="_uid">GEOUID value</param>
      /// <param name="_cursor">from which cursor</param>
      /// <returns> True if the record was queried anew</returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal virtual bool macroFetchRecord(
        [In] int _uid ,
        [In] int _cursor
      )
      {
        // Keeps the current row when the cursor is not at its end and its key already equals _uid;
        // otherwise closes the cursor's query and opens slot 34 for that key on the geometry
        // table. Returns true only when it reopened, so reading different keys in turn costs one
        // query each.
        bool doQuery;
        bool tmpFetch;
        tmpFetch = true;
        if ( !oGisDB.sqlQueryEof( _cursor ) && (GisDefs.VarToInt32(sqlQueryGetGEOUID( _cursor )) == _uid) ) {
          tmpFetch = false;
        }

        if (tmpFetch) {
          oGisDB.sqlQueryClose(_cursor);
          oGisDB.sqlQueryOpen(SysUtils.Format(getCmd(34)
                    , new object[] { nameGeometryTable, nameGeometryColumn, _uid }), _cursor);
        }
        doQuery = tmpFetch;

        return doQuery;
      }

      /// <summary>
      /// Get the value of a given field based on the current record position
      /// (for the specified cursor) or based on the Uid of that shape.
      /// <param name="_uid"> </param>
      /// <param name="_field"> </param>
      /// <param name="_cursor"> </param>
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [return: Borland.Vcl.Variant]
      protected internal override object getFieldInternal(
        [In] int _uid ,
        [In] string _field ,
        [In] int _cursor
      )
      {
        // Positions the cursor on _uid through macroFetchRecord, then reads _field from the
        // current row. No row or a failing read yields Unassigned instead of an exception.
        macroFetchRecord( _uid, _cursor );
        object ret;

        if (  ! oGisDB.sqlQueryEof( _cursor ) ) {
          try
          {
            ret = oGisDB.sqlQueryGetField( _field, _cursor ) ;
          }
          catch ( Exception ex )
          {
            DelphiSystem.ExceptionObject = ex ;
            ret = Variants.Unassigned();
            DelphiSystem.ExceptionObject = null ;
          }
        }
        else {
          ret  = Variants.Unassigned() ;
        }

        return ret ;
      }

      /// <summary>
      /// Opens the layer: connects, reads its metadata row, then sets shape types, names, last key,
      /// extent and field list, in that order. The geometry column and blob names are pushed into
      /// the dialect list and the command list rebuilt before the later getCmd calls; the lookups
      /// in between read their templates through prepareCommand.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override void setUp(
      )
      {
        FUseRTree =  false  ;

        object geometryType;
        DRAROVEL_Extent tmpExt;

        base.setUp(  ) ;


        macroConnect(  ) ;

        try {
          // The metadata row is looked up by table, through slot 25 with the forced column when a
          // GEOMETRY parameter was given, or slot 24 otherwise.
          if ( GisDefs.IsStringEmpty( forcedGeometryColumn ) ) {
            oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(24), 
                                          new object[]
                                            { currTable} ) ,
                               0 ) ;
          }
          else {
            oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(25), 
                                          new object[]
                                            { currTable , forcedGeometryColumn} ) ,
                               0 ) ;
          }
        }
        catch ( Exception ex )
        {
          // If that query fails, the opposite isNewVersion is tried with the MSACCESS dialect and
          // a rebuilt command list, and the same query runs once more without a guard, so a second
          // failure propagates.
          DelphiSystem.ExceptionObject = ex ;
          isNewVersion = ( ! isNewVersion );
          FSQLDialectList.Text = GisDefs.GetSQLDialect( "MSACCESS" ) ;

          if ( isNewVersion ) {
            FSQLDialectList.Text = FSQLDialectList.Text + "OPTIONS.EXISTS=A1,A2" +
                                "\u000d\u000a"  ;
          }
          else {
            FSQLDialectList.Text = FSQLDialectList.Text + "OPTIONS.EXISTS=E1" +
                                "\u000d\u000a" ;
          }

          prepareCommandList(  ) ;
          if ( GisDefs.IsStringEmpty( forcedGeometryColumn ) ) {
            oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(24), 
                                          new object[]
                                            { currTable} ) ,
                               0 ) ;
          }
          else {
            oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(25), 
                                          new object[]
                                            { currTable , forcedGeometryColumn} ) ,
                               0 ) ;
          }
          DelphiSystem.ExceptionObject = null ;
        }

        // No metadata row means the table is not a layer; the error names Table.
        if ( oGisDB.sqlQueryEof( 0 ) ) {
          oGisDB.sqlQueryClose( 0 ) ;
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_LAYERNOEXIST, Table, 0 ) ;
        }

        // Geometry type codes: 1 arc, 2 polygon, 3 any of point, multipoint, arc and polygon with
        // no default type, and 5, 10 or 33 point. Null or empty reads as 0 and falls into the
        // default case, which throws. Every accepted code allows 2D and Z with Z as default.
        geometryType = 0;
        try {
          geometryType = oGisDB.sqlQueryGetField( getCmd(88), 0 ) ;

          if ( Variants.VarIsNull( geometryType ) || Variants.VarIsEmpty( geometryType ) )
          {
            geometryType = 0;
          }

          switch ( GisDefs.VarToInt32( geometryType ) ) {
            case 1:
            {
              DefaultShapeType =
                                DRAROVEL_ShapeType.gisShapeTypeArc ;
              FSupportedShapes = DRAROVEL_ShapeSet.gisShapeTypeArc;
              DefaultDimension = DRAROVEL_DimensionType.gisDimensionTypeZ ;
              FSupportedDimensions =
                                     DRAROVEL_DimensionSet.gisDimensionType2D  | 
                                                              DRAROVEL_DimensionSet.gisDimensionTypeZ  ;
            }
            break ;
            case 2:
            {
              DefaultShapeType =
                                DRAROVEL_ShapeType.gisShapeTypePolygon ;
              FSupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePolygon;
              DefaultDimension = DRAROVEL_DimensionType.gisDimensionTypeZ ;
              FSupportedDimensions =
                                     DRAROVEL_DimensionSet.gisDimensionType2D  | 
                                                              DRAROVEL_DimensionSet.gisDimensionTypeZ  ;
            }
            break ;
            case 3:
            {
              DefaultShapeType =
                                DRAROVEL_ShapeType.gisShapeTypeUnknown ;
              FSupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint | DRAROVEL_ShapeSet.gisShapeTypeMultiPoint |
                                 DRAROVEL_ShapeSet.gisShapeTypeArc | DRAROVEL_ShapeSet.gisShapeTypePolygon;
              DefaultDimension = DRAROVEL_DimensionType.gisDimensionTypeZ ;
              FSupportedDimensions =
                                     DRAROVEL_DimensionSet.gisDimensionType2D  | 
                                                              DRAROVEL_DimensionSet.gisDimensionTypeZ  ;
            }
            break ;
            case 5:
            case 10:
            case 33:
            {
              DefaultShapeType =
                                DRAROVEL_ShapeType.gisShapeTypePoint ;
              FSupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint;
              DefaultDimension = DRAROVEL_DimensionType.gisDimensionTypeZ ;
              FSupportedDimensions =
                                     DRAROVEL_DimensionSet.gisDimensionType2D  | 
                                                              DRAROVEL_DimensionSet.gisDimensionTypeZ  ;
            }
            break ;
            default :
            {
              DefaultShapeType =
                                DRAROVEL_ShapeType.gisShapeTypeUnknown ;
              FSupportedShapes = 0  ;
              DefaultDimension = DRAROVEL_DimensionType.gisDimensionTypeZ ;
              FSupportedDimensions =
                                     DRAROVEL_DimensionSet.gisDimensionType2D  | 
                                                              DRAROVEL_DimensionSet.gisDimensionTypeZ  ;
              throw new EGIS_Exception( GisResource.GIS_RS_ERR_UNSUPPORTEDFEATURE, ""
                                     , GisDefs.VarToInt32( geometryType ) ) ;
            }
          }
        }
        catch ( Exception ex )
        {
          // Every failure in the block, including the default case's own exception, is rethrown as
          // unsupported feature with the code read; a failure before the read reports 0. For code
          // 7 the error carries 7.
          DelphiSystem.ExceptionObject = ex ;
          FSupportedShapes = 0  ;
          FSupportedDimensions =
                                 DRAROVEL_DimensionSet.gisDimensionType2D  | 
                                                          DRAROVEL_DimensionSet.gisDimensionTypeZ  ;
          throw new EGIS_Exception( GisResource.GIS_RS_ERR_UNSUPPORTEDFEATURE, ""
                                 , GisDefs.VarToInt32( geometryType ) ) ;
        }

        try {
          // The geometry table comes from the slot 90 column; a failing read falls back to the
          // current table.
          nameGeometryTable = GisDefs.VarToString( oGisDB.sqlQueryGetField( getCmd(90),
                                                  0 ) ) ;
        }
        catch ( Exception ex )
        {
          DelphiSystem.ExceptionObject = ex ;
          nameGeometryTable = currTable;
          DelphiSystem.ExceptionObject = null ;
        }

        oGisDB.sqlQueryClose( 0 ) ;

        // Key column lookup: Jet passes -1 and other dialects 1 as the second argument. No row
        // leaves the name at a resource default expanded through the dialect.
        if ( oGisDB.IsMSJET ) {
          oGisDB.sqlQueryOpen( SysUtils.Format( prepareCommand( ResourceStrings.ResolveString( 465208 ) ), 
                                            new object[]
                                              { currTable, ( sbyte )( -1 )} ) ,
                               0 ) ;
        }
        else {
          oGisDB.sqlQueryOpen( SysUtils.Format( prepareCommand( ResourceStrings.ResolveString( 465706 ) ), 
                                            new object[]
                                              { currTable, ( byte )1} ) ,
                               0 ) ;
        }

        try {
          if ( oGisDB.sqlQueryEof( 0 ) ) {
            nameGeometryColumn = prepareCommand( ResourceStrings.ResolveString( 466204 ) ) ;
          }
          else {
            nameGeometryColumn = GisDefs.VarToString( oGisDB.sqlQueryGetField(
                                                        prepareCommand( ResourceStrings.ResolveString( 466228 ) ), 0 )) ;
          }
        }
        finally {
          oGisDB.sqlQueryClose( 0 ) ;
        }

        // Blob and coordinate-system GUID lookup, filtered by the forced geometry column when
        // there is one; no row gives the default blob name and an empty nameCoordSysGUID.
        if ( GisDefs.IsStringEmpty( forcedGeometryColumn ) ) {
          oGisDB.sqlQueryOpen( SysUtils.Format( prepareCommand( ResourceStrings.ResolveString( 466258 ) ), 
                                            new object[]
                                              { currTable} ) ,
                               0 ) ;
        }
        else {
          oGisDB.sqlQueryOpen( SysUtils.Format( prepareCommand( ResourceStrings.ResolveString( 466664 ) ), 
                                            new object[]
                                              { currTable , forcedGeometryColumn} ) ,
                               0 ) ;
        }

        try {
          if ( oGisDB.sqlQueryEof( 0 ) ) {
            nameGeometryBlob = prepareCommand( ResourceStrings.ResolveString( 467134 ) ) ;
            nameCoordSysGUID = "";
          }
          else {
            nameGeometryBlob = GisDefs.VarToString( oGisDB.sqlQueryGetField(
                                                       prepareCommand( ResourceStrings.ResolveString( 467162 ) ), 0 )) ;
            nameCoordSysGUID = GisDefs.VarToString( oGisDB.sqlQueryGetField(
                                   prepareCommand( ResourceStrings.ResolveString( 467192 ) ), 0 )) ;
          }
        }
        finally {
          oGisDB.sqlQueryClose( 0 ) ;
        }

        // The names found replace the GEOMETRY and BLOB entries of the dialect list, and the
        // command list is rebuilt afterwards, so the later getCmd results follow those names.
        updateDialectList( "GEOMETRY", nameGeometryColumn ) ;
        updateDialectList( "BLOB", nameGeometryBlob ) ;

        prepareCommandList(  ) ;

        // lastUid starts from the stored maximum through slots 27 and 91; no row gives 0, and a
        // conversion error leaves lastUid at its previous value.
        oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(27), 
                                        new object[]
                                          { nameGeometryTable} ) ,
                             0 ) ;
        try {
          if ( oGisDB.sqlQueryEof( 0 ) ) {
            lastUid = 0;
          }
          else {
            try {
              lastUid = GisDefs.VarToInt32( oGisDB.sqlQueryGetField( getCmd(91), 0 ) )
                 ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
          }
        }
        finally {
          oGisDB.sqlQueryClose( 0 ) ;
        }

        // Except on Jet, the layer extent is read through slot 31 and the four extent columns, and
        // any failure sets the no-world extent. On Jet the extent is left as it was.
        if (  ! oGisDB.IsMSJET ) {
          oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(31), 
                                          new object[]
                                            { nameGeometryTable} ) ,
                               0 ) ;
          try {
            tmpExt.XMin = GisDefs.VarToDouble( oGisDB.sqlQueryGetField( getCmd(83), 
                                                                       0 ) ) ;
            tmpExt.XMax = GisDefs.VarToDouble( oGisDB.sqlQueryGetField( getCmd(84), 
                                                                       0 ) ) ;
            tmpExt.YMin = GisDefs.VarToDouble( oGisDB.sqlQueryGetField( getCmd(85), 
                                                                       0 ) ) ;
            tmpExt.YMax = GisDefs.VarToDouble( oGisDB.sqlQueryGetField( getCmd(86), 
                                                                       0 ) ) ;
            Extent = tmpExt ;
          }
          catch ( Exception ex )
          {
            DelphiSystem.ExceptionObject = ex ;
            Extent = GisDefs.GisNoWorld();
            DelphiSystem.ExceptionObject = null ;
          }

          oGisDB.sqlQueryClose( 0 ) ;
        }

        // The field list is rebuilt last, once names and command list are final.
        macroQueryStructure(  ) ;

        // fixGEOUID is set to -1, the value its field summary gives for a present GEOUID column.
        fixGEOUID =  - 1 ;

        if ( oGisDB.IsMSSQL ) {
          FFileInfo = ResourceStrings.ResolveString( 467272 ) ;
        }
        else {
          if ( oGisDB.IsMSJET ) {
            FFileInfo = ResourceStrings.ResolveString( 467356 ) ;
          }
        }
      }

      /// <summary>
      /// Open a new cursor.
      /// </summary>
      /// <returns>
      /// index of new cursor
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override int cursorOpen(
      )
      {
        // Takes the index from the base class and resizes cursorSql to index + 1, then fills the
        // slot with four fresh shape objects and clears IsShapeLookup.
        int ret = base.cursorOpen(  ) ;

        Array.Resize( ref cursorSql, ret + 1 ) ;
        cursorSql[ret].IsOpen =  true  ;
        cursorSql[ret].PointShape = new DRAROVEL_ShapePoint( null, null, false, -1, null ) ;
        cursorSql[ret].MultiPointShape = new DRAROVEL_ShapeMultiPoint( null, null, false, -1, null ) ;
        cursorSql[ret].ArcShape = new DRAROVEL_ShapeArc( null, null, false, -1, null ) ;
        cursorSql[ret].PolygonShape = new DRAROVEL_ShapePolygon( null, null, false, -1, null ) ;
        cursorSql[ret].IsShapeLookup =  false  ;

        // Only cursors above 0 open a database-side cursor; cursor 0 uses the database's slot 0
        // directly, and cursorClose mirrors this.
        if ( ret > 0 ) {
          oGisDB.cursorOpen( ret ) ;
        }

        return ret ;
      }

      /// <summary>
      /// Close a cursor.
      /// </summary>
      /// <param name="_cursor">
      /// cursor index
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override void cursorClose(
        [In] int _cursor
      )
      {
        // Frees the slot's four shape objects, then trims trailing closed slots: with length 4,
        // slots 2 and 3 closed and slot 1 open, the array shrinks to 3, then to 2, and stops at
        // slot 1.
        cursorSql[_cursor].IsOpen =  false  ;
        object _object = cursorSql[_cursor].PointShape;
        GisDefs.FreeObject( ref _object );
        cursorSql[_cursor].PointShape = _object as DRAROVEL_ShapePoint;
        _object = cursorSql[_cursor].MultiPointShape;
        GisDefs.FreeObject( ref _object );
        cursorSql[_cursor].MultiPointShape = _object as DRAROVEL_ShapeMultiPoint;
        _object = cursorSql[_cursor].ArcShape;
        GisDefs.FreeObject( ref _object );
        cursorSql[_cursor].ArcShape = _object as DRAROVEL_ShapeArc;
        _object = cursorSql[_cursor].PolygonShape;
        GisDefs.FreeObject( ref _object );
        cursorSql[_cursor].PolygonShape = _object as DRAROVEL_ShapePolygon;

        for ( int i = cursorSql.Length - 1 ; i >= 0 ; i-- ) {
          if (  ! cursorSql[i].IsOpen ) {
            Array.Resize( ref cursorSql, i ) ;
          }
          else {
            break;

          }

        }

        // The database cursor is closed only for indices above 0 while oGisDB still exists; the
        // base class runs last.
        if ( _cursor > 0 && oGisDB != null ) {
          oGisDB.cursorClose( _cursor ) ;
        }

        base.cursorClose( _cursor ) ;
      }

      /// <summary>
      /// Evaluate the first record/shape.
      /// </summary>
      /// <param name="_cursor">
      ///  cursor identifier
      /// </param>
      /// <param name="_viewerCS">
      /// if True then _extent is provided in Viewer's CS
      /// </param>
      /// <param name="_extent">
      ///  Cursor query extent
      /// </param>
      /// <param name="_query">
      ///  Cursor query condition; for DB layers it will contain SQL query
      /// </param>
      /// <param name="_shape">
      ///  If not null then the cursor will return only shapes that interact with
      /// it
      /// </param>
      /// <param name="_de9i">
      /// if not empty, then additionally filter results, based on the DE-9I topological
      /// predicate. This function if fully compatible with OGC definition of topological predicate
      /// Only TP_ANYINTERACT, TP_WITHIN, tpl_disjoint and TP_CONTAINS show any significant
      /// performance gain.
      /// </param>
      /// <param name="_skipDeleted">
      /// skip deleted Shape
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override void cursorFirst(
        [In] int _cursor ,
        [In] bool _viewerCS ,
        [In] DRAROVEL_Extent _extent ,
        [In] string _query ,
        [In] DRAROVEL_Shape _shape ,
        [In] string _de9i ,
        [In] bool _skipDeleted
      )
      {
        // Copies the code pages to the layer fields and to the database layer before any query,
        // and clears the current shape so a failure leaves no shape from an earlier query.
        iCodePage = CodePage;
        iOutCodePage = OutCodePage;
        iJoinCodePage = JoinCodePage;
        oGisDB.iCodePage = iCodePage;
        oGisDB.iOutCodePage = iOutCodePage;
        cursorSql[_cursor].CurrentShape = null ;
        try {
          // The base call stores extent, query, shape and flags in cursorState; prepareCandidates
          // then sets up the shapes that cursorNext takes through nextCandidate.
          base.cursorFirstInternal( _cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted ) ;
          prepareCandidates( _cursor ) ;

          string sqlCmd;
            // The cursor's query text in cursorState[_cursor].Query is expanded against the
            // dialect list. A token in it is replaced by the qualified GEOUID column from
            // getCmdGEOUID(1).
            sqlCmd = GisDefs.ExpandSQLMacros( cursorState[_cursor].Query ,
                                            FSQLDialectList ) ;
            sqlCmd = GisDefs.ReplaceSQLToken( sqlCmd, ResourceStrings.ResolveString( 467426 ),
                                            getCmdGEOUID( 1 ) ) ;

            // When the text contains the tokens tested here it is not sent as SQL: the templates
            // without query text are used and cursorNext applies isInScope instead.
            cursorSql[_cursor].UsesSqlTokens =
              GisDefs.TestSQLTokens( sqlCmd, ResourceStrings.ResolveString( 467444 ) ) ;

            string tmpPrimary;
            // The join column defaults to the qualified key: during GetShape lookups, when
            // JoinPrimary is empty, or when it matches the key in either form or a fixed resource
            // name. Otherwise JoinPrimary is used.
            if ( ( cursorSql[_cursor].IsShapeLookup ) ||
               ( DelphiSystem.CompareStrings( JoinPrimary , "" ) == 0 ) ||
               ( SysUtils.CompareText( JoinPrimary , ResourceStrings.ResolveString( 467534 ) ) == 0 ) ||
               ( SysUtils.CompareText( JoinPrimary , getCmdGEOUID( 0 ) ) == 0 ) ||
               ( SysUtils.CompareText( JoinPrimary , getCmdGEOUID( 1 ) ) == 0 ) ) {
              tmpPrimary = getCmdGEOUID( 1 ) ;
            }
            else {
              tmpPrimary = JoinPrimary ;
            }

            // Jet, or a whole-world extent in cursorState[_cursor].RawExtent, opens without an extent
            // filter. Jet rows without a query text are then checked against the scope in
            // cursorNext.
            if (GisDefs.GisIsWholeWorld(cursorState[_cursor].RawExtent) || oGisDB.IsMSJET) {
              if ( ( DelphiSystem.CompareStrings( sqlCmd, "" ) == 0 ) || ( cursorSql[_cursor].UsesSqlTokens ) ) {
                // Slot 37 takes table and join column; slot 38 carries the query text between
                // them.
                oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(37), 
                                                  new object[]
                                                    { nameGeometryTable, tmpPrimary} ) ,
                                     _cursor ) ;
              }
              else {
                oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(38),
                                                  new object[]
                                                    { nameGeometryTable, sqlCmd, tmpPrimary
                                                     } ) , _cursor ) ;
              }

            }
            else {
              {
                DRAROVEL_Extent ext;
                // The requested extent is clipped to plus or minus 1e37 before formatting, so very
                // large bounds become finite numbers in the SQL. Slots 35 and 36 take XMin, XMax,
                // YMin and YMax in that order, with 36 carrying the query text after the table.
                ext = GisDefs.GisCommonExtent(cursorState[_cursor].Extent,
                                       GisDefs.GisExtent( -1e+37, -1e+37, 1e+37,
                                                         1e+37 ) ) ;
                if ( ( DelphiSystem.CompareStrings( sqlCmd, "" ) == 0 ) || ( cursorSql[_cursor].UsesSqlTokens ) ) {
                  oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(35), 
                                                    new object[]
                                                      { nameGeometryTable, GisDefs.DotFloatToStr(ext.XMin),
                                                                          GisDefs.DotFloatToStr(ext.XMax), GisDefs.DotFloatToStr(ext.YMin),
                                                                          GisDefs.DotFloatToStr(ext.YMax), tmpPrimary} ) ,
                                       _cursor ) ;
                }
                else {
                  oGisDB.sqlQueryOpen( SysUtils.Format( getCmd(36),
                                                    new object[]
                                                      {
                                                        nameGeometryTable, sqlCmd, GisDefs.DotFloatToStr(ext.XMin),
                                                                          GisDefs.DotFloatToStr(ext.XMax), GisDefs.DotFloatToStr(ext.YMin),
                                                                          GisDefs.DotFloatToStr(ext.YMax), tmpPrimary} ) ,
                                       _cursor ) ;
                }

              }
            }

            // IsEof is cleared and SkipNextMove set, so the cursorNext call reads the row the new
            // query is already on. Any exception in this method is swallowed and leaves the cursor
            // at its end.
            cursorSql[_cursor].IsEof =  false  ;
            cursorSql[_cursor].SkipNextMove =  true  ;
            cursorNext( _cursor ) ;
        }
        catch ( Exception ex )
        {
          DelphiSystem.ExceptionObject = ex ;
          cursorSql[_cursor].IsEof =  true  ;
          DelphiSystem.ExceptionObject = null ;
        }
      }

      /// <summary>
      /// Read the next record/shape.
      /// </summary>
      /// <param name="_cursor">
      /// cursor identifier
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override void cursorNext(
        [In] int _cursor
      )
      {
        // Loops until a shape is accepted or the cursor ends. Each pass moves the database cursor
        // unless SkipNextMove is set, reads the row, and takes the next candidate when no database
        // shape was produced; with neither, IsEof is set and the method returns.
        try {
          while ( !cursorEof( _cursor ) ) {
            // A true hourglassShake stops the loop with no current shape, leaving IsEof as it was.
            if ( hourglassShake(  ) ) {
              cursorSql[_cursor].CurrentShape = null ;
              break;
            }

            cursorSql[_cursor].CurrentShape = null ;
            if (  ! oGisDB.sqlQueryEof( _cursor ) && (  ! cursorSql[_cursor].SkipNextMove )
                 ) {
              oGisDB.sqlQueryMoveNext( _cursor ) ;
            }

            cursorSql[_cursor].SkipNextMove =  false  ;
            if (  ! oGisDB.sqlQueryEof( _cursor ) ) {
              readShape( _cursor ) ;
            }

            if ( cursorSql[_cursor].CurrentShape == null ) {
              // A candidate fills in on any pass where no database shape was produced.
              cursorSql[_cursor].CurrentShape = nextCandidate( _cursor ) ;

              // nothing to do - exit
              if ( cursorSql[_cursor].CurrentShape == null ) {
                cursorSql[_cursor].IsEof =  true  ;
                DelphiSystem.ExceptionObject = null ;
                return ;
              }
            }

            // ensure we don't feed the cursor with the same shape twice
            removeCandidate( _cursor, cursorSql[_cursor].CurrentShape ) ;

            // With cursorState[_cursor].SkipDeleted set, deleted shapes are passed over and the loop
            // reads the next one.
            if (  ! ( cursorState[_cursor].SkipDeleted && cursorSql[_cursor].CurrentShape.IsDeleted ) ) {
              // The isInScope check runs only for editable shapes, queries kept as SQL tokens, a
              // set cursorState[_cursor].Shape, painting with a non-zero SmartSize, or Jet
              // with no query text. Shapes failing it are skipped. All others were already
              // filtered by the SQL query.
              if ( ( ( ( cursorSql[_cursor].CurrentShape.IsEditable ) ||
                 ( cursorSql[_cursor].UsesSqlTokens ) ||
                 ( cursorState[_cursor].Shape !=  null  ) ||
                 ( ( Viewer !=  null  ) && ( Viewer.InPaint && ( cursorSql[_cursor].CurrentShape.SmartSize != 0
                 ) ) ) ) && (  ! isInScope( cursorSql[_cursor].CurrentShape, _cursor ) ) ) ||
                 ( oGisDB.IsMSJET && ( DelphiSystem.CompareStrings( cursorState[_cursor].Query, "" ) == 0 ) &&
                   (  ! isInScope( cursorSql[_cursor].CurrentShape, _cursor ) ) ) ) {
                // A rejected shape continues the loop, which moves on to the next row.
                continue;
              }

              DelphiSystem.ExceptionObject = null ;
              // Accepted: the shape stays in CurrentShape for cursorShape to return.
              return ;
            }
          }
        }
        catch ( Exception ex )
        {
          DelphiSystem.ExceptionObject = ex ;
          // Errors end the cursor instead of propagating.
          cursorSql[_cursor].IsEof =  true  ;
          DelphiSystem.ExceptionObject = null ;
        }
      }

      /// <summary>
      /// Check for end of loop.
      /// </summary>
      /// <param name="_cursor">
      /// cursor identifier
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override bool cursorEof(
        [In] int _cursor
      )
      {
        bool ret ;
        // Only the IsEof flag decides; the database query's own end state is not consulted.
        ret = cursorSql[_cursor].IsEof ;
        return ret ;
      }

      /// <summary>
      /// Get current shape.
      /// </summary>
      /// <param name="_cursor">
      /// cursor identifier
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override DRAROVEL_Shape cursorShape(
        [In] int _cursor
      )
      {
        DRAROVEL_Shape ret ;
        // Falls back to the base class when no shape is held, as after a hourglass break, after
        // SaveData, or before the first read.
        if ( cursorSql[_cursor].CurrentShape != null ) {
          ret = cursorSql[_cursor].CurrentShape ;
        }
        else {
          ret = base.cursorShape( _cursor ) ;
        }

        return ret ;
      }

      /// <summary>
      /// Destroy an instance. Called internally by RemoveReference() method.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      protected internal override void doDestroy(
      )
      {
        // Adds nothing to the base destruction; the cursor shape objects are freed in this class
        // only through cursorClose.
        base.doDestroy(  ) ;
      }

    #endregion Protected

    #region Private

      /// <summary>
      /// Remove metadata of a dropped field.
      /// </summary>
      /// <param name="_layer">layer</param>
      /// <param name="_name">field name</param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void dropFieldMetadata(
        [In] DRAROVEL_LayerSqlGmAbstract _layer ,
        [In] string _name
      )
      {
        // Removes a dropped field from metadata through slot 47, then slot 46, each with table and
        // field name. Neither call is guarded, so errors reach macroTableAlter, which lets them
        // out of its loop.
        _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(47),
                                  new object[] { _layer.currTable, _name } ) ) ;
        _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(46),
                                  new object[] { _layer.currTable, _name } ) ) ;
      }

      /// <summary>
      /// Register metadata of a newly created field.
      /// </summary>
      /// <param name="_layer">layer</param>
      /// <param name="_name">field name</param>
      /// <param name="_type">field type</param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      private static void addFieldMetadata(
        [In] DRAROVEL_LayerSqlGmAbstract _layer ,
        [In] string _name ,
        [In] DRAROVEL_FieldType _type
      )
      {
        // Registers a new column in metadata: slot 63 first, then slot 62 with seven values whose
        // third is a type code per field type (10 string, 8 date, 1 boolean, 4 number, 7 float)
        // and whose fourth is 1 for MSSQL and -1 for Jet; float also passes 6 in the fifth
        // position. For any other field type only the slot 63 statement runs.
        _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(63),
                                  new object[] { _layer.currTable, _name } ) ) ;
        if ( _layer.oGisDB.IsMSSQL ) {
          switch ( _type ) {
            case DRAROVEL_FieldType.gisFieldTypeString :
              _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                new object[] { 0, "", 10, 1, 0, _layer.currTable, _name } ) ) ;
              break ;
            case DRAROVEL_FieldType.gisFieldTypeDate :
              _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                new object[] { 0, ResourceStrings.ResolveString( 468034 ), 8, 1, 0, _layer.currTable, _name } ) ) ;
              break ;
            case DRAROVEL_FieldType.gisFieldTypeBoolean :
              _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                new object[] { 0, "", 1, 1, 0, _layer.currTable, _name } ) ) ;
              break ;
            case DRAROVEL_FieldType.gisFieldTypeNumber :
              _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                new object[] { 0, ResourceStrings.ResolveString( 468046 ), 4, 1, 0, _layer.currTable, _name } ) ) ;
              break ;
            case DRAROVEL_FieldType.gisFieldTypeFloat :
              _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                new object[] { 0, ResourceStrings.ResolveString( 468078 ), 7, 1, 6, _layer.currTable, _name } ) ) ;
              break ;
          }
        }
        else {
          if ( _layer.oGisDB.IsMSJET ) {
            switch ( _type ) {
              case DRAROVEL_FieldType.gisFieldTypeString :
                _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                  new object[] { 0, "", 10, -1, 0, _layer.currTable, _name } ) ) ;
                break ;
              case DRAROVEL_FieldType.gisFieldTypeDate :
                _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                  new object[] { 0, ResourceStrings.ResolveString( 468110 ), 8, -1, 0, _layer.currTable, _name } ) ) ;
                break ;
              case DRAROVEL_FieldType.gisFieldTypeBoolean :
                _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                  new object[] { 0, "", 1, -1, 0, _layer.currTable, _name } ) ) ;
                break ;
              case DRAROVEL_FieldType.gisFieldTypeNumber :
                _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                  new object[] { 0, ResourceStrings.ResolveString( 468122 ), 4, -1, 0, _layer.currTable, _name } ) ) ;
                break ;
              case DRAROVEL_FieldType.gisFieldTypeFloat :
                _layer.oGisDB.sqlExec( SysUtils.Format( _layer.getCmd(62),
                  new object[] { 0, ResourceStrings.ResolveString( 468154 ), 7, -1, 6, _layer.currTable, _name } ) ) ;
                break ;
            }
          }
        }
      }

    #endregion Private

    #region Public

      /// <summary>
      /// Create an instance of abstract layer. Do not use it directly.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      [SuppressMessage("Microsoft.Reliability", "CA2000:DisposeObjectsBeforeLosingScope")]
      public DRAROVEL_LayerSqlGmAbstract(
      )
      : base(  )  {
        // Adds the persistent and exportable subtype flags to whatever the base constructor set.
        FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent |
                    DRAROVEL_LayerSubType.gisLayerSubTypeExportable;
      }

      /// <summary>
      /// Builds an empty layer and all the necessary files.
      /// <param name="_path"> Path to layer or just name</param>
      /// <param name="_extent"> Start extent</param>
      /// <param name="_type"> Shape type of the layer</param>
      /// <param name="_dim"> Shape dimension of the layer</param>
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void Build(
        [In] string _path ,
        [In] DRAROVEL_Extent _extent ,
        [In] DRAROVEL_ShapeType _type ,
        [In] DRAROVEL_DimensionType _dim
      )
      {
        // Creates an empty layer for writable layers. With a path, a temporary instance of the
        // same runtime type does the work, so a subclass needs a public parameterless constructor
        // for Activator; it shares this layer's OnSQLExecute handler, connects, creates the master
        // objects, drops any existing table, creates the new one, disconnects and is freed in
        // finally. Master creation and drop errors are discarded, while a table creation error
        // propagates after the disconnect.
        if (  ! IsReadOnly ) {
          if ( DelphiSystem.CompareStrings( _path, "" ) != 0 ) {
            DRAROVEL_LayerSqlGmAbstract dmp = System.Activator.CreateInstance(GetType()) as DRAROVEL_LayerSqlGmAbstract ;
            try {
              dmp.Path = _path ;
              dmp.oGisDB.set_OnSQLExecute( oGisDB.get_OnSQLExecute() ) ;
              dmp.macroConnect(  ) ;
              try {
                try {
                  dmp.macroMasterCreate(  ) ;
                }
                catch ( Exception ex )
                {
                  DelphiSystem.ExceptionObject = ex ;
                  DelphiSystem.ExceptionObject = null ;
                }
                try {
                  dmp.macroTableDrop(  ) ;
                }
                catch ( Exception ex )
                {
                  DelphiSystem.ExceptionObject = ex ;
                  DelphiSystem.ExceptionObject = null ;
                }
                dmp.macroTableCreate( _extent, _type ) ;
              }
              finally {
                dmp.macroDisconnect (  ) ;
              }
            }
            finally {
                object _object = dmp;
                GisDefs.FreeObject( ref _object );
                dmp = _object as DRAROVEL_LayerSqlGmAbstract;
            }
          }
          else {
            // Without a path this instance is used and no drop is attempted.
            macroConnect(  ) ;
            try {
              try {
                macroMasterCreate(  ) ;
              }
              catch ( Exception ex )
              {
                DelphiSystem.ExceptionObject = ex ;
                DelphiSystem.ExceptionObject = null ;
              }
              macroTableCreate( _extent, _type ) ;
            }
            finally {
              macroDisconnect (  ) ;
            }
          }
        }
      }

      /// <summary>
      /// Import a layer to a database.
      /// Destination layer will be dropped on the press.
      /// </summary>
      /// <param name="_layer">
      /// source layer
      /// </param>
      /// <param name="_extent">
      /// extent of interest in source
      /// </param>
      /// <param name="_type">
      /// type of interest in source
      /// </param>
      /// <param name="_scope">
      /// scope in source layer
      /// </param>
      /// <param name="_truncated">
      /// truncated mode: see RT_Truncated
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void ImportLayer(
        [In] DRAROVEL_LayerVector _layer ,
        [In] DRAROVEL_Extent _extent ,
        [In] DRAROVEL_ShapeType _type ,
        [In] string _scope ,
        [In] bool _truncated
      )
      {
        // Replaces this layer's table with the contents of _layer: drops it, builds it with the
        // requested shape type, copies the structure, then writes each matching shape as a new
        // row. The layer is reopened at the end on every path, and errors in that reopen are
        // discarded.
        if ((  ! IsReadOnly ) && ( _layer !=  null  ) ) {
          DRAROVEL_Shape src;
          uint cnt = 0;
          DRAROVEL_ShapeType typ ;
          int maxFieldSize ;
          DRAROVEL_Shape shp;
          bool firstShape ;
          // The source's last key serves only as the progress total in busy reports.
          int LastUID = _layer.GetLastUid (  ) ;
          bool isCanceled = false;

          // FSQLParameters is loaded from the text of Path, so the import's connection parameters
          // come from it.
          FSQLParameters.Text = Path ;
          Extent = _layer.Extent ;

          typ = _type ;
          firstShape =  true  ;

          if ( _layer.Viewer != null ) {
            _layer.Viewer.BusyPrepare( _layer, SysUtils.Format( GisResource.GIS_RS_BUSY_SAVE, 
                                          new object[]
                                            { Name} ) ) ;
          }
          if ( AssignedEventBusy() ) {
            FireEventBusy( _layer, new DRAROVEL_BusyEventArgs( -1, -1, isCanceled ) ) ;
          }
          try {
            try {
              // The old table is dropped through its own connect and disconnect; any failure, a
              // missing table included, is discarded.
              macroConnect(  ) ;
              macroTableDrop(  ) ;
              macroDisconnect(  ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }

            // Build connects and disconnects by itself, so a fresh macroConnect follows before
            // copying.
            Build( Path, GisDefs.GisExtent( 0, 0, 0, 0 ), _type, _layer.DefaultDimension ) ;
            macroConnect(  ) ;
            Fields.Clear (  ) ;

            ImportStructure( _layer ) ;

            try {
              maxFieldSize = SysUtils.StrToInt( getCmd( 82 ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              maxFieldSize = 16 ;
              DelphiSystem.ExceptionObject = null ;
            }
            // Export names are limited by slot 82, or 16 if it does not parse, before
            // macroTableAlter creates the columns.
            PrepareExportFieldNames( maxFieldSize ) ;

            macroTableAlter( this ) ;
            // lastUid becomes -1, so the first imported shape takes its key from the stored
            // maximum and later ones count up from it.
            macroUpdateStart(  ) ;
            try {
              DRAROVEL_LayerVectorEnumerator enumHlp = _layer.Loop( _extent, _scope ) .GetEnumerator (  ) ;
              try {
                while ( enumHlp.MoveNext() ) {
                  src = enumHlp.GetCurrent();
                  // PrepareExportShape may return the source shape itself or a new object; only a
                  // new object is freed in finally.
                  shp = src.PrepareExportShape( CS, _extent, _truncated, true );
                  if ( shp != null ) {
                    try {
                      if (  !shp.IsDeleted ) {
                        // typ starts as _type and is replaced by the first accepted shape's type.
                        // When _type is unknown every non-deleted shape passes; otherwise only
                        // shapes of _type do. The first accepted shape sets Extent and later ones
                        // widen it.
                        if ( ( shp.ShapeType == typ ) || ( _type == DRAROVEL_ShapeType.gisShapeTypeUnknown ) )
                        {
                          if ( firstShape ) {
                            Extent = shp.Extent ;
                            typ = shp.ShapeType ;
                            firstShape =  false  ;
                          }
                          else {
                            Extent = GisDefs.GisMaxExtent(Extent, shp.Extent);
                          }

                          macroShapeUpdate( shp, true ) ;
                        }

                      }
                    }
                    finally {
                        if (!object.Equals(src, shp))
                        {
                            object _object = shp;
                            GisDefs.FreeObject( ref _object );
                            shp = _object as DRAROVEL_Shape;
                        }
                    }
                  }

                  // cnt counts source shapes from 0 and grows after this check, so progress is
                  // reported for the 2nd, 102nd, 202nd shape and so on. A cancel from the viewer
                  // leaves the loop, and the finally blocks still close out the import.
                  if (cnt % 100 == 1) {
                    if ( _layer.Viewer != null ) {
                      _layer.Viewer.BusyShake( _layer, src.Uid, LastUID, ref isCanceled);
                      if (isCanceled)
                        {
                        break;
                      }

                    }

                    if ( AssignedEventBusy() ) {
                      FireEventBusy( _layer, new DRAROVEL_BusyEventArgs(src.Uid,
                      LastUID, isCanceled ) );
                    }

                  }

                  cnt++ ;
                }
              }
              finally {
                  object _object = enumHlp;
                  GisDefs.FreeObject( ref _object );
                  enumHlp = _object as DRAROVEL_LayerVectorEnumerator;
              }
            }
            finally {
              // Whatever happened in the loop, the master row is updated with the collected extent
              // and type, update state ends, and MSSQL runs slot 52 on the table with errors
              // discarded.
              macroMasterUpdate( Extent, typ, "") ;
              macroUpdateEnd(  ) ;
              FIsModified =  false  ;
              if ( oGisDB.IsMSSQL ) {
                try {
                  oGisDB.sqlExec( SysUtils.Format( getCmd(52), 
                                                       new object[]
                                                         { currTable} ) ) ;
                }
                catch ( Exception ex )
                {
                  DelphiSystem.ExceptionObject = ex ;
                  DelphiSystem.ExceptionObject = null ;
                }
              }
            }
          }
          finally {
            try {
              // The layer is disconnected, emptied and reopened from the database; a failure here
              // is discarded, so the caller is not told if reopening fails.
              macroDisconnect(  ) ;
              Items.Clear (  ) ;
              Fields.Clear (  ) ;
              FIsModified =  false  ;
              FIsOpened =  false  ;
              Open(  ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              DelphiSystem.ExceptionObject = null ;
            }
            // Busy state is released and a final event with -1 progress values is fired after the
            // reopen attempt.
            if ( _layer.Viewer != null ) {
              _layer.Viewer.BusyRelease( _layer ) ;
            }

            if ( AssignedEventBusy() ) {
              FireEventBusy( _layer, new DRAROVEL_BusyEventArgs( -1, -1, isCanceled ) ) ;
            }
          }
        }
      }

      /// <summary>
      /// Merge a layer with a database. A restructure is done on each call.
      /// </summary>
      /// <param name="_layer">
      /// source layer
      /// </param>
      /// <param name="_extent">
      /// extent of interest in source
      /// </param>
      /// <param name="_type">
      /// type of interest in source
      /// </param>
      /// <param name="_scope">
      /// scope in source layer
      /// </param>
      /// <param name="_truncated">
      /// truncated mode: see RT_truncated
      /// </param>
      /// <param name="_restrict">
      /// if True then only existing fields are copied
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void MergeLayer(
        [In] DRAROVEL_LayerVector _layer ,
        [In] DRAROVEL_Extent _extent ,
        [In] DRAROVEL_ShapeType _type ,
        [In] string _scope ,
        [In] bool _truncated ,
        [In] bool _restrict
      )
      {
        // Appends the shapes of _layer to the existing table without dropping it. Unlike
        // ImportLayer, the connection stays open at the end, no reopen happens and
        // macroMasterUpdate receives Table.
        if ((  ! IsReadOnly ) && ( _layer !=  null  ) ) {
          DRAROVEL_Shape src;
          uint cnt;
          DRAROVEL_ShapeType typ ;
          int maxFieldSize ;
          DRAROVEL_Shape shp;
          bool skipExtent ;
          int LastUID;
          bool isCanceled = false;

          FSQLParameters.Text = Path ;
          // macroConnect runs before the try, so a connection failure propagates before any busy
          // notification is prepared.
          macroConnect(  ) ;

          LastUID = _layer.GetLastUid (  ) ;
          Extent = Extent;
          // A whole-world extent counts as unset, so the first accepted shape replaces it;
          // otherwise shapes widen the current extent.
          if ( GisDefs.GisIsWholeWorld(Extent) ) {
            skipExtent = true;
          }
          else {
            skipExtent = false;
          }

          cnt = 0 ;
          typ = _type ;

          if ( _layer.Viewer != null ) {
            _layer.Viewer.BusyPrepare( _layer, SysUtils.Format( GisResource.GIS_RS_BUSY_SAVE, 
                                          new object[]
                                            { Name} ) ) ;
          }
          if ( AssignedEventBusy() ) {
            FireEventBusy( _layer, new DRAROVEL_BusyEventArgs( -1, -1, isCanceled ) ) ;
          }
          try {
            try {
              maxFieldSize = SysUtils.StrToInt( getCmd( 82 ) ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              maxFieldSize = 16 ;
              DelphiSystem.ExceptionObject = null ;
            }
            PrepareExportFieldNames( maxFieldSize ) ;
            _layer.PrepareExportFieldNames( maxFieldSize, (  ! object.Equals( this,
                                           _layer ) ) ) ;
            // MergeStructure adapts the field list; with _restrict only existing fields are
            // copied, as the parameter summary states.
            MergeStructure( _layer, _restrict, true  ) ;
            macroUpdateStart(  ) ;
            try {
              DRAROVEL_LayerVectorEnumerator enumHlp = _layer.Loop( _extent, _scope ) .GetEnumerator (  ) ;
              try {
                while ( enumHlp.MoveNext() ) {
                  src = enumHlp.GetCurrent();
                  shp = src.PrepareExportShape( CS, _extent, _truncated, true );
                  if ( shp != null ) {
                    try {
                      if (  !shp.IsDeleted ) {
                        // typ never changes here, so an unknown _type admits every shape and any
                        // other _type admits only shapes of that type.
                        if ( ( shp.ShapeType == typ ) || ( typ == DRAROVEL_ShapeType.gisShapeTypeUnknown ) )
                        {
                          if ( skipExtent ) {
                            Extent = shp.Extent ;
                            skipExtent =  false;
                          }
                          else {
                            Extent = GisDefs.GisMaxExtent(Extent, shp.Extent);
                          }

                          macroShapeUpdate( shp, true ) ;
                        }

                      }
                    }
                    finally {
                        if (!object.Equals(src, shp))
                        {
                            object _object = shp;
                            GisDefs.FreeObject( ref _object );
                            shp = _object as DRAROVEL_Shape;
                        }
                    }
                  }

                  // Same progress rhythm as ImportLayer: reports at the 2nd, 102nd, 202nd source
                  // shape, and a cancel leaves the loop.
                  if (cnt % 100 == 1) {
                    if ( _layer.Viewer != null ) {
                      _layer.Viewer.BusyShake( _layer, src.Uid, LastUID, ref isCanceled);
                      if (isCanceled)
                        {
                        break;
                      }

                    }

                    if ( AssignedEventBusy() ) {
                      FireEventBusy( _layer, new DRAROVEL_BusyEventArgs(src.Uid,
                      LastUID, isCanceled ) );
                    }

                  }

                  cnt++ ;
                }
              }
              finally {
                  object _object = enumHlp;
                  GisDefs.FreeObject( ref _object );
                  enumHlp = _object as DRAROVEL_LayerVectorEnumerator;
              }
            }
            finally {
              // Runs on every exit from the loop: master update with Table, update end, and the
              // guarded MSSQL slot 52 statement.
              macroMasterUpdate( Extent, typ, Table ) ;
              macroUpdateEnd(  ) ;
              if ( oGisDB.IsMSSQL ) {
                try {
                  oGisDB.sqlExec( SysUtils.Format( getCmd(52), 
                                                       new object[]
                                                         { currTable} ) ) ;
                }
                catch ( Exception ex )
                {
                  DelphiSystem.ExceptionObject = ex ;
                  DelphiSystem.ExceptionObject = null ;
                }
              }
              FIsModified =  false  ;
            }
          }
          finally {
            if ( _layer.Viewer != null ) {
              _layer.Viewer.BusyRelease( _layer ) ;
            }

            if ( AssignedEventBusy() ) {
              FireEventBusy( _layer, new DRAROVEL_BusyEventArgs( -1, -1, isCanceled ) ) ;
            }
          }
        }
      }

      /// <summary>
      /// Restructure a database to the current shape type, dimension and field
      /// list values. Not used for normal database update. Only for restructure.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public void ReStructure(
      )
      {
        // Only re-reads the field list from the table; nothing is written.
        macroQueryStructure (  ) ;
      }

      /// <summary>
      /// Get a string list containing all available layers on a connection.
      /// </summary>
      /// <returns>
      /// List of layers
      /// </returns>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override Borland.Vcl.TStrings GetAvailableLayers(
      )
      {
        // Lists the layers on the connection as a name with a numeric type: column 0 of each row
        // is the name and column 1 the stored type code. The caller receives a new TStringList.
        // Any error, a failed connect included, is discarded, so an error yields an empty or
        // partial list.
        int tmpType;
        DRAROVEL_ShapeType shapeType;

        var Result = new Borland.Vcl.TStringList (  ) ;

        try {
          macroConnect(  ) ;
          try {
            // Uses the same fallback as setUp: flip isNewVersion, switch to MSACCESS, rebuild
            // and retry once.
            try {
              oGisDB.sqlQueryOpen( getCmd(23), 0 ) ;
            }
            catch ( Exception ex )
            {
              DelphiSystem.ExceptionObject = ex ;
              isNewVersion = ( ! isNewVersion );
              FSQLDialectList.Text = GisDefs.GetSQLDialect( "MSACCESS" ) ;

              if ( isNewVersion ) {
                FSQLDialectList.Text = FSQLDialectList.Text + "OPTIONS.EXISTS=A1,A2" +
                                    "\u000d\u000a"  ;
              }
              else {
                FSQLDialectList.Text = FSQLDialectList.Text + "OPTIONS.EXISTS=E1" +
                                    "\u000d\u000a" ;
              }

              prepareCommandList(  ) ;
              oGisDB.sqlQueryOpen( getCmd(23), 0 ) ;
              DelphiSystem.ExceptionObject = null ;
            }

            while (  ! oGisDB.sqlQueryEof( 0 ) ) {
              string objName = GisDefs.VarToString(oGisDB.sqlQueryGetFieldById(0,
                                                  0)) ;
              tmpType = GisDefs.VarToInt32(oGisDB.sqlQueryGetFieldById(1, 0));
              // Stored codes 5 and 10 map to point, 3 to multipoint, 1 to arc, 2 to polygon, and
              // anything else, 0 included, to point. Unlike setUp, code 3 is read as multipoint
              // here.
              switch ( tmpType ) {
                case 5:
                case 10:
                  {
                    shapeType = DRAROVEL_ShapeType.gisShapeTypePoint ;
                  }
                  break ;
                case 3:
                  {
                    shapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint ;
                  }
                  break ;
                case 1:
                  {
                    shapeType = DRAROVEL_ShapeType.gisShapeTypeArc ;
                  }
                  break ;
                case 2:
                  {
                    shapeType = DRAROVEL_ShapeType.gisShapeTypePolygon ;
                  }
                  break ;
                case 0 :
                default:
                  {
                    shapeType = DRAROVEL_ShapeType.gisShapeTypePoint ;
                  }
                  break ;
              }

              // The shape type is then listed as 1 point, 2 multipoint, 3 arc or 4 polygon; the
              // first mapping never yields complex or unknown, so the 5 and 0 cases are not
              // reached. Stored code 2, for example, becomes polygon and is listed as 4.
              switch ( shapeType ) {
                case DRAROVEL_ShapeType.gisShapeTypePoint :
                {
                  tmpType = 1 ;
                }

                  break ;
                case DRAROVEL_ShapeType.gisShapeTypeMultiPoint :
                {
                  tmpType = 2 ;
                }

                  break ;
                case DRAROVEL_ShapeType.gisShapeTypeArc :
                {
                  tmpType = 3 ;
                }

                  break ;
                case DRAROVEL_ShapeType.gisShapeTypePolygon :
                {
                  tmpType = 4 ;
                }

                  break ;
                case DRAROVEL_ShapeType.gisShapeTypeComplex :
                {
                  tmpType = 5 ;
                }

                  break ;
                default:
                  {
                    tmpType = 0 ;
                  }

                  break ;
              }

              Result.AddObject( objName, tmpType ) ;
              oGisDB.sqlQueryMoveNext( 0 ) ;
            }

          }
          catch ( Exception ex )
          {
            DelphiSystem.ExceptionObject = ex ;
            DelphiSystem.ExceptionObject = null ;
          }
          finally {
            // Once connected, query 0 is closed and the connection dropped on every path.
            oGisDB.sqlQueryClose( 0 ) ;
            macroDisconnect(  ) ;
          }
        }
        catch ( Exception ex )
        {
          DelphiSystem.ExceptionObject = ex ;
          DelphiSystem.ExceptionObject = null ;
        }
        return Result ;
      }

      /// <summary>
      /// Get shape by uid.
      /// </summary>
      /// <param name="_uid">
      /// shape uid
      /// </param>
      /// <param name="_cursor">
      /// additional cursor identifier
      /// It is mandatory for multi-cursor layers or layers whose cursor was not
      /// properly reset to the beginning of the recordset
      /// </param>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override DRAROVEL_Shape GetShape(
        [In] int _uid ,
        [In] int _cursor
      )
      {
        // Searches in widening steps: the base class lookup, the cursor's current shape, the rest
        // of the cursor's rows, and last a fresh cursor query over a key window. The forward scan
        // moves the given cursor, so a caller relying on its position has to save it first.
        DRAROVEL_Shape result;
        result = base.GetShape( _uid, _cursor ) ;
        if ( result == null ) {
          if ( ( cursorShape( _cursor ) != null ) && (
                 ( cursorShape( _cursor ).Uid == _uid ) ) ) {
            result = cursorShape( _cursor ) ;
          }
          else {
            while (  ! cursorEof( _cursor ) ) {
              cursorNext( _cursor ) ;
              if ( ( cursorShape( _cursor ) != null ) && (
                     ( cursorShape( _cursor ).Uid == _uid ) ) ) {
                result = cursorShape( _cursor ) ;
                return result ;
              }

            }

            // IsShapeLookup forces the qualified key as join column while the window query runs
            // and is cleared in finally. Slot 80 receives the key column with _uid and again with
            // _uid + 500, so for uid 120 the values are 120 and 620; only the first shape of that
            // query is compared.
            cursorSql[_cursor].IsShapeLookup =  true  ;
            try {
              cursorFirst( _cursor, false, GisDefs.GisWholeWorld(), SysUtils.Format( getCmd(80), 
                                                        new object[]
                                                          { getCmdGEOUID( 0 ), _uid
                                                                   , getCmdGEOUID( 0 ), _uid + 500} ) , null
                            , "", true ) ;
            }
            finally {
              cursorSql[_cursor].IsShapeLookup =  false  ;
            }

            if ( ( cursorShape( _cursor ) != null ) && (
                   ( cursorShape( _cursor ).Uid == _uid ) ) ) {
              result = cursorShape( _cursor ) ;
            }

          }
        }

        return result ;
      }

      /// <summary>
      /// Get last known UID in this layer.
      /// </summary>
      /// <returns>
      /// Last known UID in table.
      /// </returns>
      /// <remarks>
      /// This function may change the reading cursor,
      /// so save before anything you're doing now (for example record positioning).
      /// <note type="note">
      /// This function gets the last known UID, even if the current user has no write
      /// rights to the modified geodatabase.
      /// </note>
      /// </remarks>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override int GetLastUid(
      )
      {
        // Takes the larger of the stored maximum and the base class value: with 57 stored and 60
        // from the base, 60 is returned. macroUidLast runs first and uses query slot 0.
        int result;

        int macroDB = macroUidLast();

        result = base.GetLastUid () ;
        if ( macroDB > result) {
          result = macroDB;
        }
        return result ;
      }

      /// <summary>
      /// Get new reserved UID. This function is usually much safer and faster
      /// than GetNewUid so see documentation for details.
      /// </summary>
      /// <returns>
      /// New reserved UID.
      /// </returns>
      /// <remarks>
      /// This function should not be used on a transactional editing mode, as the result is not
      /// synchronized with SaveData() calls.
      /// <note type="note">
      /// This function should not be used on a transactional editing mode,
      /// as the result is not synchronized with SaveData() calls.
      /// </note>
      /// </remarks>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override int GetNewUid(
      )
      {
        // Reserves a key by writing a row through macroUidReserve; read-only layers get -1.
        int result;
        result = macroUidReserve (  ) ;
        return result ;
      }

      /// <summary>
      /// Save all data.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void SaveData(
      )
      {
        // Writes the in-memory edits to the table for writable layers: base.SaveData first, then
        // the columns are aligned through macroTableAlter, and each modified item is deleted or
        // updated by uid. The connection opened here is left open afterwards.
        if ( !IsReadOnly ) {
          iCodePage = CodePage;
          iOutCodePage = OutCodePage;
          iJoinCodePage = JoinCodePage;

          base.SaveData (  ) ;
          DRAROVEL_Shape shp;
          int i;
          uint cnt = 0;
          bool skipExtent ;
          int LastUID;
          bool isCanceled = false;

          // Items.Count serves as the progress total, and i + 1 as the position reported.
          LastUID = Items.Count;

          if ( Viewer != null ) {
            Viewer.BusyPrepare( this, SysUtils.Format( GisResource.GIS_RS_BUSY_SAVE, 
                                          new object[]
                                            { Name} ) ) ;
          }
          try {
            macroConnect(  ) ;
            macroTableAlter( this ) ;
            skipExtent =  true  ;
            macroUpdateStart(  ) ;
            try {
              for ( i = 0 ; i <= Items.Count - 1 ; i++ ) {
                shp = Items[i] as DRAROVEL_Shape ;
                if ( shp.IsModified ) {
                  if ( shp.IsDeleted ) {
                    macroShapeDelete( shp.Uid ) ;
                  }
                  else {
                    // The first written shape replaces Extent only when it is unset (no-world or
                    // whole-world); every written shape then widens it.
                    if ( skipExtent ) {
                      if ( GisDefs.GisIsNoWorld(Extent) || GisDefs.GisIsWholeWorld(Extent) ) {
                        Extent = shp.Extent ;
                      }

                      skipExtent =  false  ;
                    }

                    Extent = GisDefs.GisMaxExtent(Extent, shp.Extent);
                    // Modified shapes are written under their own uid; this path never allocates
                    // keys.
                    macroShapeUpdate( shp, false ) ;
                    cnt++ ;
                    // cnt counts written shapes from 1 here, so reports fire at the 1st, 101st,
                    // 201st written shape and so on.
                    if (cnt % 100 == 1) {
                      if ( Viewer != null ) {
                        Viewer.BusyShake( this, i + 1, LastUID, ref isCanceled);
                        if (isCanceled)
                          {
                          break;
                        }

                      }
                    }

                  }

                }

              }
            }
            finally {
              // The master row is updated only when at least one shape was written. Items is
              // cleared on every exit, cancel and errors included, so shapes not yet written are
              // no longer held; the field list is re-read and cursor 0 drops its shape.
              if ( !skipExtent ) {
                macroMasterUpdate( Extent, DefaultShapeType, Table ) ;
              }

              Items.Clear (  ) ;
              macroUpdateEnd(  ) ;
              macroQueryStructure(  ) ;
              FIsModified =  false  ;
              cursorSql[ 0 ].CurrentShape = null ;
            }
          }
          finally {
            if ( Viewer != null ) {
              Viewer.BusyRelease( this ) ;
            }
          }
        }
      }

      /// <summary>
      /// Release a database in a dormant mode.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      public override void Dormant(
      )
      {
        // Keeps the connection but closes query 0 and both table slots after the base class goes
        // dormant.
        base.Dormant (  ) ;
        oGisDB.sqlQueryClose( 0 ) ;
        oGisDB.sqlTableClose( 0 ) ;
        oGisDB.sqlTableClose( 1 ) ;
      }

    #endregion Public

  }
}
