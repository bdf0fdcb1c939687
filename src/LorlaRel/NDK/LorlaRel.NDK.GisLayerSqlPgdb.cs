/*
 * Implements an abstract SQL-backed vector layer that keeps its features in a layer table and a
 * separate grid index table, and writes layer settings such as shape type, extent, grid and
 * spatial reference through further statements. All SQL text comes from numbered command slots
 * filled by prepareCommandList and read through getCmd, so most methods only pick a slot and
 * format it with table, column and value arguments. Connecting through macroConnect and setUp
 * resolves the geometry and uid column names, the index table name, the grid origin and cell size
 * and the coordinate settings that later writes and spatial queries reuse. Writes go through
 * macroShapeUpdate, which posts the feature row on table handle 0 and its grid cell range on
 * handle 1; reads go through cursorFirst and cursorNext, which choose a query by extent and filter
 * and turn each row into a shape. Subclasses supply geometry reading and writing through the
 * abstract sql* methods.
 */
namespace LorlaRel.NDK
{
  #region Interface

    /// <summary>
    /// Abstract base of the layer: it keeps per-cursor SQL state in cursorSql, indexed like the
    /// base cursorState, caches the resolved table and column names, and leaves geometry encoding
    /// and uid reading to subclasses through the abstract sql* members.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerSqlPgdb")]
    public abstract class DRAROVEL_LayerSqlPgdbAbstract : DRAROVEL_LayerVectorSqlAbstract
    {
      #region public/protected fields

      /// <summary>
      ///   GEOUID cache.
      /// </summary>
      protected internal int memGID;

      /// <summary>
      ///   Internal use only.
      /// </summary>
      protected internal DRAROVEL_LayerSqlPgdbAbstract.CursorSqlState[] cursorSql;

      /// <summary>
      ///   Is Z present in geometry?
      /// </summary>
      protected internal bool hasElevation;

      /// <summary>
      ///   Is M present in geometry?
      /// </summary>
      protected internal bool hasMeasure;

      /// <summary>
      ///   The minimum Z of the layer.
      /// </summary>
      protected internal double ZLow;
      /// <summary>
      ///   The maximum Z of the layer.
      /// </summary>
      protected internal double ZHigh;
      /// <summary>
      ///   The minimum M of the layer.
      /// </summary>
      protected internal double MLow;
      /// <summary>
      ///   The maximum M of the layer.
      /// </summary>
      protected internal double MHigh;
      /// <summary>
      /// Origin X of the grid behind the index table; a cell column is floor((x - idxOriginX) /
      /// idxGridSize). setUp reads it and macroTableCreate zeroes it.
      /// </summary>
      protected internal double idxOriginX;
      /// <summary>
      /// Origin Y of the same grid; a cell row is floor((y - idxOriginY) / idxGridSize).
      /// </summary>
      protected internal double idxOriginY;
      /// <summary>
      /// Side length of one grid cell. Zero or less means no grid: cursorFirst then opens queries
      /// that do not filter by cell, and macroShapeUpdate writes the cell range 0..0 for every
      /// shape. macroMasterUpdate computes a new value.
      /// </summary>
      protected internal double idxGridSize;
      /// <summary>
      /// Integer read in setUp through slots 43 and 111; macroMasterUpdate reads the same value
      /// again and rebuilds the grid when the two differ.
      /// </summary>
      protected internal int idxCount;
      /// <summary>
      /// False origins X, Y, Z and M are written into the spatial-reference row by macroTableCreate
      /// (all reset to 0 first) and read back in setUp, each with 0 as the fallback when its column
      /// cannot be read.
      /// </summary>
      protected internal double falseX;
      protected internal double falseY;
      protected internal double falseZ;
      protected internal double falseM;
      /// <summary>
      /// XY, Z and M scales go with the false origins: macroTableCreate writes 1 for each, and
      /// setUp falls back to 1 when a column cannot be read.
      /// </summary>
      protected internal double scaleXY;
      protected internal double scaleZ;
      protected internal double scaleM;
      /// <summary>
      /// Feature-id column found by macroConnect; when the lookup gives nothing it becomes the text
      /// of slot 107. It is the key for deletes, record fetches and uid writes.
      /// </summary>
      protected internal string nameColumnUID;
      /// <summary>
      /// Geometry column resolved by macroConnect, defaulting to slot 112; it is also one of the
      /// parts the index table name is built from.
      /// </summary>
      protected internal string nameColumnGeometry;
      /// <summary>
      /// Raw layer parameter taken from FSQLParameters; parseConfigLayerName splits it into the
      /// table and the optional dataset.
      /// </summary>
      protected internal string nameLayer;
      /// <summary>
      /// Dataset name, the optional second token of nameLayer; empty means macroTableCreate
      /// registers the layer without a dataset.
      /// </summary>
      protected internal string nameDataset;
      /// <summary>
      /// Name of the grid index table, built in macroConnect from Table, the geometry column and
      /// slot 110; it holds one row per shape with the uid and the four cell bounds.
      /// </summary>
      protected internal string nameTableIndex;
      /// <summary>
      /// Spatial reference id used in the layer registration; it comes from an existing dataset,
      /// from the row appended in macroTableCreate, or from setUp, with 0 when reading fails.
      /// </summary>
      protected internal int srId;
      protected internal int fixGEOUID;
      /// <summary>
      /// Last uid handed out during a batch. -1 means not loaded yet: macroShapeUpdate then fetches
      /// it once through macroUidLast and counts up locally. macroUpdateStart resets it.
      /// </summary>
      protected internal int lastUid;

      #endregion public/protected fields

      #region protected internal methods/functions

      /// <summary>
      ///   Make a new Query Command.
      /// </summary>
      /// <param name="_uid">
      ///   uid
      /// </param>
      /// <param name="_type">
      ///   shape type
      /// </param>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      protected internal abstract void sqlQueryGetGeometry([System.Runtime.InteropServices.In] int _uid, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type, [System.Runtime.InteropServices.In] int _cursor);

      /// <summary>
      ///   Make a new Geometry UID name.
      /// </summary>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      protected internal abstract string sqlQueryNameGEOUID([System.Runtime.InteropServices.In] int _cursor);

      /// <summary>
      ///   Read the GEOUID of the current record.
      /// </summary>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      [return: Borland.Vcl.OleVariant]
      protected internal abstract object sqlQueryGetGEOUID([System.Runtime.InteropServices.In] int _cursor);

      /// <summary>
      ///   Make a new Table Append Command.
      /// </summary>
      /// <param name="_id">
      ///   id
      /// </param>
      /// <param name="_table">
      ///   table
      /// </param>
      /// <param name="_type">
      ///   shape type
      /// </param>
      protected internal abstract void sqlTableAppend([System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] string _table, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type);

      /// <summary>
      ///   Make a new Table Open Write Command.
      /// </summary>
      /// <param name="_id">
      ///   id
      /// </param>
      /// <param name="_table">
      ///   table
      /// </param>
      /// <param name="_uidCol">
      ///   uid col.
      /// </param>
      /// <param name="_uidVal">
      ///   uid val.
      /// </param>
      protected internal abstract void sqlTableOpenWrite([System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] string _table, [System.Runtime.InteropServices.In] string _uidCol, [System.Runtime.InteropServices.In] int _uidVal);

      /// <summary>
      ///   Make a new Table Set Geometry Command.
      /// </summary>
      /// <param name="_id">
      ///   id
      /// </param>
      /// <param name="_name">
      ///   geometry table column name
      /// </param>
      /// <param name="_shp">
      ///   shape
      /// </param>
      protected internal abstract void sqlTableSetGeometry([System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] DRAROVEL_Shape _shp);

      /// <summary>
      ///   Make a new Table Master.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string getTableMaster()
      {
        string result;

        // Returns the text of slot 92 as stored; the TableMaster property exposes it.
        result = getCmd(92);
        return result;
      }

      /// <summary>
      ///   Prepare base for editing/spatial_index clause.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override string getViewFeatures()
      {
        string result;

        // An empty FViewFeatures falls back to Table, so every query formatted with ViewFeatures
        // always has a source name.
        if ( Borland.Delphi.Units.System.CompareStrings( FViewFeatures, "" ) != 0 )
        {
          result = FViewFeatures;
        }
        else
        {
          result = Table;
        }

        return result;
      }

      /// <summary>
      ///   Fetch the geometry to DbShape.
      /// </summary>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal void readShape([System.Runtime.InteropServices.In] int _cursor)
      {
        int uid;
        DRAROVEL_ShapeType type;

        // Reads the GEOUID of the current row and asks the subclass to build the geometry into
        // cursorSql[_cursor].CurrentShape, always using the layer's DefaultShapeType rather than a
        // per-row type.
        uid = LorlaRel.NDK.Units.GisDefs.VarToInt32( sqlQueryGetGEOUID( _cursor ) );
        type = DefaultShapeType;
        sqlQueryGetGeometry( uid, type, _cursor );
        // The built shape is passed through getEdited and the return value replaces it; cursorNext
        // skips the row when the final CurrentShape is null.
        cursorSql[_cursor].CurrentShape = getEdited( cursorSql[_cursor].CurrentShape );
      }

      /// <summary>
      ///   Prepare commands list.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void prepareCommandList()
      {
        // Fills the command table from resource strings. Every slot from 0 to 129 is assigned
        // exactly once and by index, so the out-of-order lines (40 before 39, 60 to 63 after 70,
        // 105 and 106 near the end) still land in the right slots. Every getCmd(n) in this class
        // reads slot n, and macroConnect calls this again after resolving column names.
        initializeCommandList( 129 );
        FSQLCommands.set_Strings( 0, Strings.ResourceStrings.ResolveString( 468474 ) );
        FSQLCommands.set_Strings( 1, Strings.ResourceStrings.ResolveString( 468616 ) );
        FSQLCommands.set_Strings( 2, Strings.ResourceStrings.ResolveString( 468934 ) );
        FSQLCommands.set_Strings( 3, Strings.ResourceStrings.ResolveString( 469118 ) );
        FSQLCommands.set_Strings( 4, Strings.ResourceStrings.ResolveString( 469414 ) );
        FSQLCommands.set_Strings( 5, Strings.ResourceStrings.ResolveString( 469780 ) );
        FSQLCommands.set_Strings( 6, Strings.ResourceStrings.ResolveString( 470318 ) );
        FSQLCommands.set_Strings( 7, Strings.ResourceStrings.ResolveString( 470752 ) );
        FSQLCommands.set_Strings( 8, Strings.ResourceStrings.ResolveString( 470986 ) );
        FSQLCommands.set_Strings( 9, Strings.ResourceStrings.ResolveString( 471424 ) );
        FSQLCommands.set_Strings( 10, Strings.ResourceStrings.ResolveString( 471760 ) );
        FSQLCommands.set_Strings( 11, Strings.ResourceStrings.ResolveString( 472404 ) );
        FSQLCommands.set_Strings( 12, Strings.ResourceStrings.ResolveString( 473258 ) );
        FSQLCommands.set_Strings( 13, Strings.ResourceStrings.ResolveString( 473980 ) );
        FSQLCommands.set_Strings( 14, Strings.ResourceStrings.ResolveString( 474360 ) );
        FSQLCommands.set_Strings( 15, Strings.ResourceStrings.ResolveString( 475016 ) );
        FSQLCommands.set_Strings( 16, Strings.ResourceStrings.ResolveString( 475256 ) );
        FSQLCommands.set_Strings( 17, Strings.ResourceStrings.ResolveString( 475526 ) );
        FSQLCommands.set_Strings( 18, Strings.ResourceStrings.ResolveString( 476708 ) );
        FSQLCommands.set_Strings( 19, Strings.ResourceStrings.ResolveString( 477228 ) );
        FSQLCommands.set_Strings( 20, Strings.ResourceStrings.ResolveString( 477454 ) );
        FSQLCommands.set_Strings( 21, Strings.ResourceStrings.ResolveString( 477890 ) );
        FSQLCommands.set_Strings( 22, Strings.ResourceStrings.ResolveString( 478542 ) );
        FSQLCommands.set_Strings( 23, Strings.ResourceStrings.ResolveString( 478960 ) );
        FSQLCommands.set_Strings( 24, Strings.ResourceStrings.ResolveString( 479152 ) );
        FSQLCommands.set_Strings( 25, Strings.ResourceStrings.ResolveString( 479456 ) );
        FSQLCommands.set_Strings( 26, Strings.ResourceStrings.ResolveString( 479876 ) );
        FSQLCommands.set_Strings( 27, Strings.ResourceStrings.ResolveString( 480298 ) );
        FSQLCommands.set_Strings( 28, Strings.ResourceStrings.ResolveString( 481026 ) );
        FSQLCommands.set_Strings( 29, Strings.ResourceStrings.ResolveString( 481404 ) );
        FSQLCommands.set_Strings( 30, Strings.ResourceStrings.ResolveString( 481794 ) );
        FSQLCommands.set_Strings( 31, Strings.ResourceStrings.ResolveString( 482144 ) );
        FSQLCommands.set_Strings( 32, Strings.ResourceStrings.ResolveString( 482380 ) );
        FSQLCommands.set_Strings( 33, Strings.ResourceStrings.ResolveString( 482672 ) );
        FSQLCommands.set_Strings( 34, Strings.ResourceStrings.ResolveString( 483016 ) );
        FSQLCommands.set_Strings( 35, Strings.ResourceStrings.ResolveString( 483384 ) );
        FSQLCommands.set_Strings( 36, Strings.ResourceStrings.ResolveString( 483414 ) );
        FSQLCommands.set_Strings( 37, Strings.ResourceStrings.ResolveString( 483522 ) );
        FSQLCommands.set_Strings( 38, Strings.ResourceStrings.ResolveString( 483790 ) );
        FSQLCommands.set_Strings( 40, Strings.ResourceStrings.ResolveString( 484068 ) );
        FSQLCommands.set_Strings( 39, Strings.ResourceStrings.ResolveString( 484802 ) );
        FSQLCommands.set_Strings( 41, Strings.ResourceStrings.ResolveString( 485094 ) );
        FSQLCommands.set_Strings( 42, Strings.ResourceStrings.ResolveString( 485198 ) );
        FSQLCommands.set_Strings( 43, Strings.ResourceStrings.ResolveString( 485320 ) );
        FSQLCommands.set_Strings( 44, Strings.ResourceStrings.ResolveString( 485428 ) );
        FSQLCommands.set_Strings( 45, Strings.ResourceStrings.ResolveString( 485464 ) );
        FSQLCommands.set_Strings( 46, Strings.ResourceStrings.ResolveString( 485518 ) );
        FSQLCommands.set_Strings( 47, Strings.ResourceStrings.ResolveString( 485578 ) );
        FSQLCommands.set_Strings( 48, Strings.ResourceStrings.ResolveString( 485988 ) );
        FSQLCommands.set_Strings( 49, Strings.ResourceStrings.ResolveString( 486380 ) );
        FSQLCommands.set_Strings( 50, Strings.ResourceStrings.ResolveString( 486492 ) );
        FSQLCommands.set_Strings( 51, Strings.ResourceStrings.ResolveString( 486724 ) );
        FSQLCommands.set_Strings( 52, Strings.ResourceStrings.ResolveString( 486974 ) );
        FSQLCommands.set_Strings( 53, Strings.ResourceStrings.ResolveString( 487030 ) );
        FSQLCommands.set_Strings( 54, Strings.ResourceStrings.ResolveString( 487062 ) );
        FSQLCommands.set_Strings( 55, Strings.ResourceStrings.ResolveString( 487312 ) );
        FSQLCommands.set_Strings( 56, Strings.ResourceStrings.ResolveString( 487538 ) );
        FSQLCommands.set_Strings( 57, Strings.ResourceStrings.ResolveString( 487742 ) );
        FSQLCommands.set_Strings( 58, Strings.ResourceStrings.ResolveString( 487842 ) );
        FSQLCommands.set_Strings( 59, Strings.ResourceStrings.ResolveString( 487934 ) );
        FSQLCommands.set_Strings( 64, Strings.ResourceStrings.ResolveString( 488028 ) );
        FSQLCommands.set_Strings( 65, Strings.ResourceStrings.ResolveString( 488144 ) );
        FSQLCommands.set_Strings( 66, Strings.ResourceStrings.ResolveString( 488290 ) );
        FSQLCommands.set_Strings( 67, Strings.ResourceStrings.ResolveString( 488534 ) );
        FSQLCommands.set_Strings( 68, Strings.ResourceStrings.ResolveString( 488838 ) );
        FSQLCommands.set_Strings( 69, Strings.ResourceStrings.ResolveString( 488998 ) );
        FSQLCommands.set_Strings( 70, Strings.ResourceStrings.ResolveString( 489182 ) );
        FSQLCommands.set_Strings( 63, Strings.ResourceStrings.ResolveString( 489552 ) );
        FSQLCommands.set_Strings( 60, Strings.ResourceStrings.ResolveString( 489856 ) );
        FSQLCommands.set_Strings( 61, Strings.ResourceStrings.ResolveString( 490194 ) );
        FSQLCommands.set_Strings( 62, Strings.ResourceStrings.ResolveString( 490250 ) );
        FSQLCommands.set_Strings( 71, Strings.ResourceStrings.ResolveString( 490312 ) );
        FSQLCommands.set_Strings( 72, Strings.ResourceStrings.ResolveString( 490366 ) );
        FSQLCommands.set_Strings( 73, Strings.ResourceStrings.ResolveString( 490424 ) );
        FSQLCommands.set_Strings( 74, Strings.ResourceStrings.ResolveString( 490512 ) );
        FSQLCommands.set_Strings( 75, Strings.ResourceStrings.ResolveString( 490606 ) );
        FSQLCommands.set_Strings( 76, Strings.ResourceStrings.ResolveString( 490724 ) );
        FSQLCommands.set_Strings( 77, Strings.ResourceStrings.ResolveString( 490850 ) );
        FSQLCommands.set_Strings( 78, Strings.ResourceStrings.ResolveString( 490972 ) );
        FSQLCommands.set_Strings( 79, Strings.ResourceStrings.ResolveString( 491104 ) );
        FSQLCommands.set_Strings( 80, Strings.ResourceStrings.ResolveString( 491242 ) );
        FSQLCommands.set_Strings( 81, Strings.ResourceStrings.ResolveString( 491316 ) );
        FSQLCommands.set_Strings( 82, Strings.ResourceStrings.ResolveString( 491444 ) );
        FSQLCommands.set_Strings( 83, Strings.ResourceStrings.ResolveString( 491522 ) );
        FSQLCommands.set_Strings( 84, Strings.ResourceStrings.ResolveString( 491644 ) );
        FSQLCommands.set_Strings( 85, Strings.ResourceStrings.ResolveString( 491708 ) );
        FSQLCommands.set_Strings( 86, Strings.ResourceStrings.ResolveString( 491778 ) );
        FSQLCommands.set_Strings( 87, Strings.ResourceStrings.ResolveString( 491848 ) );
        FSQLCommands.set_Strings( 88, Strings.ResourceStrings.ResolveString( 491916 ) );
        FSQLCommands.set_Strings( 89, Strings.ResourceStrings.ResolveString( 491958 ) );
        FSQLCommands.set_Strings( 90, Strings.ResourceStrings.ResolveString( 491972 ) );
        FSQLCommands.set_Strings( 91, Strings.ResourceStrings.ResolveString( 492018 ) );
        FSQLCommands.set_Strings( 92, Strings.ResourceStrings.ResolveString( 492058 ) );
        FSQLCommands.set_Strings( 93, Strings.ResourceStrings.ResolveString( 492098 ) );
        FSQLCommands.set_Strings( 94, Strings.ResourceStrings.ResolveString( 492120 ) );
        FSQLCommands.set_Strings( 95, Strings.ResourceStrings.ResolveString( 492142 ) );
        FSQLCommands.set_Strings( 96, Strings.ResourceStrings.ResolveString( 492164 ) );
        FSQLCommands.set_Strings( 97, Strings.ResourceStrings.ResolveString( 492186 ) );
        FSQLCommands.set_Strings( 98, Strings.ResourceStrings.ResolveString( 492218 ) );
        FSQLCommands.set_Strings( 99, Strings.ResourceStrings.ResolveString( 492252 ) );
        FSQLCommands.set_Strings( 101, Strings.ResourceStrings.ResolveString( 492288 ) );
        FSQLCommands.set_Strings( 102, Strings.ResourceStrings.ResolveString( 492320 ) );
        FSQLCommands.set_Strings( 103, Strings.ResourceStrings.ResolveString( 492352 ) );
        FSQLCommands.set_Strings( 100, Strings.ResourceStrings.ResolveString( 492386 ) );
        FSQLCommands.set_Strings( 104, Strings.ResourceStrings.ResolveString( 492416 ) );
        FSQLCommands.set_Strings( 107, Strings.ResourceStrings.ResolveString( 492446 ) );
        FSQLCommands.set_Strings( 108, Strings.ResourceStrings.ResolveString( 492474 ) );
        FSQLCommands.set_Strings( 109, Strings.ResourceStrings.ResolveString( 492516 ) );
        FSQLCommands.set_Strings( 110, Strings.ResourceStrings.ResolveString( 492544 ) );
        FSQLCommands.set_Strings( 111, Strings.ResourceStrings.ResolveString( 492566 ) );
        FSQLCommands.set_Strings( 112, Strings.ResourceStrings.ResolveString( 492582 ) );
        FSQLCommands.set_Strings( 113, Strings.ResourceStrings.ResolveString( 492604 ) );
        FSQLCommands.set_Strings( 114, Strings.ResourceStrings.ResolveString( 492640 ) );
        FSQLCommands.set_Strings( 115, Strings.ResourceStrings.ResolveString( 492672 ) );
        FSQLCommands.set_Strings( 116, Strings.ResourceStrings.ResolveString( 492690 ) );
        FSQLCommands.set_Strings( 117, Strings.ResourceStrings.ResolveString( 492710 ) );
        FSQLCommands.set_Strings( 118, Strings.ResourceStrings.ResolveString( 492746 ) );
        FSQLCommands.set_Strings( 119, Strings.ResourceStrings.ResolveString( 492770 ) );
        FSQLCommands.set_Strings( 120, Strings.ResourceStrings.ResolveString( 492794 ) );
        FSQLCommands.set_Strings( 121, Strings.ResourceStrings.ResolveString( 492818 ) );
        FSQLCommands.set_Strings( 122, Strings.ResourceStrings.ResolveString( 492842 ) );
        FSQLCommands.set_Strings( 123, Strings.ResourceStrings.ResolveString( 492866 ) );
        FSQLCommands.set_Strings( 124, Strings.ResourceStrings.ResolveString( 492892 ) );
        FSQLCommands.set_Strings( 125, Strings.ResourceStrings.ResolveString( 492916 ) );
        FSQLCommands.set_Strings( 105, Strings.ResourceStrings.ResolveString( 492940 ) );
        FSQLCommands.set_Strings( 106, Strings.ResourceStrings.ResolveString( 492972 ) );
        FSQLCommands.set_Strings( 126, Strings.ResourceStrings.ResolveString( 493002 ) );
        FSQLCommands.set_Strings( 127, Strings.ResourceStrings.ResolveString( 493058 ) );
        FSQLCommands.set_Strings( 128, Strings.ResourceStrings.ResolveString( 493128 ) );
        FSQLCommands.set_Strings( 129, Strings.ResourceStrings.ResolveString( 493218 ) );
        finalizeCommandList();
      }

      /// <summary>
      ///   Fetch the existing uid field command.
      /// </summary>
      /// <param name="_id">
      ///   id
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string getCmdGEOUID([System.Runtime.InteropServices.In] int _id)
      {
        string result;

        result = null;

        // Selector 0 returns the bare uid column text from slot 107; selector 1 prefixes it with
        // slot 115 and a resource separator. Any other selector returns null. cursorFirst compares
        // JoinPrimary with both forms and substitutes form 1 into user queries; GetShape builds
        // its uid query from form 0.
        if ( _id == 0 )
        {
          result = getCmd( 107 );
        }
        else if ( _id == 1 )
        {
          result = getCmd( 115 ) + Strings.ResourceStrings.ResolveString( 493322 ) + getCmd( 107 );
        }
        return result;
      }

      /// <summary>
      ///   Fetch the existing shape type command.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string getCmdSHAPETYPE()
      {
        string result;

        // Slot 104 is also the field name setUp reads the stored shape type code from.
        result = getCmd(104);
        return result;
      }

      /// <summary>
      ///   Fetch the existing extend xmin command.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string getCmdXMIN()
      {
        string result;

        // Slot 93 also names the index-table column holding a shape's lowest cell column, as
        // written by macroShapeUpdate and macroMasterUpdate.
        result = getCmd( 93 );
        return result;
      }

      /// <summary>
      ///   Fetch the existing extend ymin command.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string getCmdYMIN()
      {
        string result;

        // Slot 95 also names the index-table column holding the lowest cell row.
        result = getCmd( 95 );
        return result;
      }

      /// <summary>
      ///   Fetch the existing geometry command.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string getCmdGEOMETRY()
      {
        string result;

        result = getCmd( 109 );
        return result;
      }

      /// <summary>
      ///   Prepare commands list for append operation.
      /// </summary>
      /// <param name="_table">
      ///   table
      /// </param>
      /// <param name="_type">
      ///   type of shapetype
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string prepareAppendCommand([System.Runtime.InteropServices.In] string _table, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type)
      {
        int i, iStop;
        string result;
        string defShape;
        string values;

        // For a table that is neither the index table nor the layer table both lists stay null,
        // and the final Format receives null for them.
        defShape = null;
        values = null;

        // The index table gets its fixed column and value lists from slots 77 and 78; the layer
        // table gets a shape-type-specific prefix plus one entry per stored field.
        if ( Borland.Delphi.Units.System.CompareStrings( _table, nameTableIndex ) == 0 )
        {
          defShape = getCmd( 77 );
          values = getCmd( 78 );
        }
        else if ( Borland.Delphi.Units.System.CompareStrings( _table, Table ) == 0 )
        {
          // Arcs use slots 73 and 74 and polygons 75 and 76; every other type, including point,
          // multipoint and unknown, uses 71 and 72.
          if ( _type == DRAROVEL_ShapeType.gisShapeTypeArc )
          {
            defShape = getCmd( 73 );
            values = getCmd( 74 );
          }
          else if ( _type == DRAROVEL_ShapeType.gisShapeTypePolygon )
          {
            defShape = getCmd( 75 );
            values = getCmd( 76 );
          }
          else
          {
            defShape = getCmd( 71 );
            values = getCmd( 72 );
          }

          i = 0;
          iStop = Fields.Count - 1;
          if ( iStop >= i )
          {
            iStop++;
            do
            {
              // Only fields stored in the table take part: deleted, file-format (such as the uid
              // column flagged by macroAddField) and temporary fields are skipped.
              if ( !FieldInfo( i ).Deleted && !FieldInfo( i ).FileFormat && !FieldInfo( i ).Temporary )
              {
                // A separator is added only when something precedes it, so an empty prefix slot
                // gives no leading separator. Example with prefix P and fields A and B: the column
                // list becomes P, separator, A, separator, B.
                if ( Borland.Delphi.Units.System.CompareStrings( defShape, "" ) != 0 )
                {
                  defShape = defShape + Strings.ResourceStrings.ResolveString( 493328 );
                }

                defShape = defShape + FieldInfo( i ).ExportName;
                if ( Borland.Delphi.Units.System.CompareStrings( values, "" ) != 0 )
                {
                  values = values + Strings.ResourceStrings.ResolveString( 493334 );
                }

                // Each value entry is a resource prefix followed by the field's export name, so
                // value entries stay in the same order as the column entries.
                values = values + Strings.ResourceStrings.ResolveString( 493340 ) + FieldInfo( i ).ExportName;
              }
              i++;
            }
            while ( i != iStop );
          }
        }

        // Slot 80 receives the table name, the column list and the value list, in that order.
        result = Borland.Vcl.Units.SysUtils.Format( getCmd( 80 ), new object[] { _table, defShape, values } );

        return result;
      }

      /// <summary>
      ///   Prepare commands list for update operation.
      /// </summary>
      /// <param name="_table">
      ///   table
      /// </param>
      /// <param name="_column">
      ///   column
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string prepareUpdateCommand([System.Runtime.InteropServices.In] string _table, [System.Runtime.InteropServices.In] string _column)
      {
        int i, iStop;
        string result;
        string values;

        values = "";

        // For the layer table the assignment list is the fixed slot 61; for any other table it is
        // built from the stored fields, each written as export name, resource separator, export
        // name.
        if ( Borland.Delphi.Units.System.CompareStrings( _table, Table ) == 0 )
        {
          values = getCmd( 61 );
        }
        else
        {
          i = 0;
          iStop = Fields.Count - 1;
          if ( iStop >= i )
          {
            iStop++;
            do
            {
              if ( !FieldInfo( i ).Deleted && !FieldInfo( i ).FileFormat && !FieldInfo( i ).Temporary )
              {
                if ( Borland.Delphi.Units.System.CompareStrings( values, "" ) != 0 )
                {
                  values = values + Strings.ResourceStrings.ResolveString( 493346 );
                }
                values = values + FieldInfo( i ).ExportName + Strings.ResourceStrings.ResolveString( 493352 ) + FieldInfo( i ).ExportName;
              }
              i++;
            }
            while ( i != iStop );
          }
        }

        // Slot 62 is formatted with the table, the assignment list and the key column twice.
        result = Borland.Vcl.Units.SysUtils.Format( getCmd( 62 ), new object[] { _table, values, _column, _column } );
        return result;
      }

      /// <summary>
      ///   Prepare commands list for select operation.
      /// </summary>
      /// <param name="_table">
      ///   table
      /// </param>
      /// <param name="_filter">
      ///   query filter
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string prepareSelectCommand([System.Runtime.InteropServices.In] string _table, [System.Runtime.InteropServices.In] string _filter)
      {
        string result;

        // A non-empty filter selects slot 45 with table and filter; otherwise slot 44 gets the
        // table only. setUp formats the same slot 45 to open its structure query.
        if ( Borland.Delphi.Units.System.CompareStrings( _filter, "" ) != 0 )
        {
          result = Borland.Vcl.Units.SysUtils.Format( getCmd( 45 ), new object[] { _table, _filter } );
        }
        else
        {
          result = Borland.Vcl.Units.SysUtils.Format( getCmd( 44 ), new object[] { _table } );
        }

        return result;
      }

      /// <summary>
      ///   Prepare command line with UID field for given table.
      /// </summary>
      /// <param name="_table">
      ///   table
      /// </param>
      /// <param name="_uid">
      ///   UID
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal string prepareFilterUid([System.Runtime.InteropServices.In] string _table, [System.Runtime.InteropServices.In] int _uid)
      {
        string result;

        // For the layer table the filter uses nameColumnUID, or slot 107 when no uid column was
        // resolved; for the index table it uses slot 108. Any other table yields an empty string,
        // so callers must be ready for no filter.
        if ( Borland.Delphi.Units.System.CompareStrings( _table, Table ) == 0 )
        {
          if ( Borland.Delphi.Units.System.CompareStrings( nameColumnUID, "" ) == 0 )
          {
            // Example: with no resolved uid column and uid 42, slot 89 is formatted with the slot
            // 107 text and 42.
            result = Borland.Vcl.Units.SysUtils.Format( getCmd( 89 ), new object[] { getCmd( 107 ), _uid } );
          }
          else
          {
            result = Borland.Vcl.Units.SysUtils.Format( getCmd( 89 ), new object[] { nameColumnUID, _uid } );
          }

        }
        else if ( Borland.Delphi.Units.System.CompareStrings( _table, nameTableIndex ) == 0 )
        {
          result = Borland.Vcl.Units.SysUtils.Format( getCmd( 89 ), new object[] { getCmd( 108 ), _uid } );
        }
        else
        {
          result = "";
        }

        return result;
      }

      /// <summary>
      ///   Make a new connection attempt.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroConnect()
      {
        System.Exception ex;

        string cdir;
        string odir;

        // Prepares the connection, then reads this layer's name parameter, which
        // parseConfigLayerName below splits.
        initializeConnect( true );
        nameLayer = FSQLParameters.get_Values( Strings.ResourceStrings.ResolveString( 493360 ) );

        // Only a database reporting IsMSJET is accepted; anything else raises an
        // unsupported-dialect error carrying the configured dialect value, before any connection
        // is attempted.
        if ( !oGisDB.IsMSJET )
          throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNSUPPORTEDDIALECT, FSQLDialectList.get_Values( Strings.ResourceStrings.ResolveString( 493374 ) ), 0 );

        // Sets currTable and nameDataset from nameLayer; an empty parameter throws here, before
        // the working directory changes.
        parseConfigLayerName();

        // When Path is set, the working directory is switched to the folder of its absolute form
        // while connecting; odir keeps the old directory so the finally block can switch back.
        if ( Borland.Delphi.Units.System.CompareStrings( Path, "" ) != 0 )
        {
          cdir = LorlaRel.NDK.Units.GisDefs.GetFilePath( LorlaRel.NDK.Units.GisDefs.GetPathAbsolute( "", Path ) );
        }
        else
        {
          cdir = "";
        }

        odir = "";
        // The switch happens only if the folder exists; otherwise odir stays empty and the finally
        // block restores nothing.
        if ( Borland.Delphi.Units.System.CompareStrings( cdir, "" ) != 0 && System.IO.Directory.Exists( cdir ) )
        {
          Borland.Delphi.Units.System.GetCurrentDirString( 0, ref odir );
          Borland.Delphi.Units.System.ChDir( cdir );
        }

        try
        {
          try
          {
            oGisDB.sqlConnect( FSQLParameters );
            try
            {
              // Looks up the geometry column of this table through slot 37, reading the field
              // named by slot 105. A failing lookup is swallowed after closing query 0.
              oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 37 ), new object[] { Table } ), 0 );
              if ( !oGisDB.sqlQueryEof( 0 ) )
              {
                nameColumnGeometry = LorlaRel.NDK.Units.GisDefs.VarToString( oGisDB.sqlQueryGetField( getCmd( 105 ), 0 ) );
              }
              oGisDB.sqlQueryClose( 0 );
            }
            catch ( System.Exception exce )
            {
              ex = exce;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              oGisDB.sqlQueryClose( 0 );
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            // Falls back to slot 112 when the geometry column name is still empty after the
            // lookup.
            if ( Borland.Delphi.Units.System.CompareStrings( nameColumnGeometry, "" ) == 0 )
            {
              nameColumnGeometry = getCmd( 112 );
            }
            // Records the resolved name in the dialect list under a resource key;
            // updateDialectList removes the entry when name and value are equal.
            updateDialectList( Strings.ResourceStrings.ResolveString( 493390 ), nameColumnGeometry );
            try
            {
              // The uid column lookup (slot 40, field slot 106) takes the geometry column as its
              // second argument, so the geometry name must be resolved first.
              oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 40 ), new object[] { Table, nameColumnGeometry } ), 0 );
              if ( !oGisDB.sqlQueryEof( 0 ) )
              {
                nameColumnUID = LorlaRel.NDK.Units.GisDefs.VarToString( oGisDB.sqlQueryGetField( getCmd( 106 ), 0 ) );
              }
              oGisDB.sqlQueryClose( 0 );
            }
            catch ( System.Exception exception )
            {
              ex = exception;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              oGisDB.sqlQueryClose( 0 );
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            if ( Borland.Delphi.Units.System.CompareStrings( nameColumnUID, "" ) == 0 )
            {
              nameColumnUID = getCmd( 107 );
            }
            // Same dialect-list update for the uid column, after falling back to slot 107.
            updateDialectList( Strings.ResourceStrings.ResolveString( 493410 ), nameColumnUID );
            // The command slots are rebuilt only after both column names are recorded in the
            // dialect list.
            prepareCommandList();
            // The index table name is derived from the table, the geometry column and slot 110, so
            // it changes whenever either name changes.
            nameTableIndex = Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 493430 ), new object[] { Table, nameColumnGeometry, getCmd( 110 ) } );
          }
          catch ( System.Exception exceptionline )
          {
            Borland.Delphi.Units.System.ExceptionObject = exceptionline;
            ex = exceptionline;
            // Any failure while connecting or looking up columns is rethrown as a layer SQL error
            // naming the table when Path is empty, or the path passed through GetSafeSQLPath
            // otherwise, plus the original message.
            if ( Borland.Delphi.Units.System.CompareStrings( Path, "" ) == 0 )
              throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR,
                Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 493450 ), new object[] { Table, ex.Message } ), 0 );
            else
              throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSQLERROR,
                Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString( 493466 ), new object[] { LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath( Path ), ex.Message } ), 0 );
          }
        }
        finally
        {
          // Restores the previous working directory whether or not connecting succeeded.
          if ( Borland.Delphi.Units.System.CompareStrings( odir, "" ) != 0 )
          {
            Borland.Delphi.Units.System.ChDir( odir );
          }
        }

      }

      /// <summary>
      ///   Close the existing connection.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroDisconnect()
      {
        // Closes the connection opened by macroConnect.
        oGisDB.sqlDisconnect();
      }

      /// <summary>
      ///   Prepare internals for batch operation.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroUpdateStart()
      {
        // Makes the next imported shape in macroShapeUpdate reload the last uid from the table
        // instead of trusting a counter left from an earlier batch.
        lastUid = -1;
      }

      /// <summary>
      ///   Clear internals for batch operation.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroUpdateEnd()
      {
        // Closes both table handles used by batches: 0 for the layer table and 1 for the index
        // table.
        oGisDB.sqlTableClose( 0 );
        oGisDB.sqlTableClose( 1 );
      }

      /// <summary>
      ///   Make a new Master Table Layer.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroMasterCreate()
      {
        System.Exception ex;

        // Read-only layers run none of these statements.
        if ( !IsReadOnly )
        {
          // All statements run inside one restructuring transaction that the finally block commits
          // even when groups fail.
          oGisDB.sqlTransactRestructStart();
          try
          {
            // Each group runs one command slot from 0 to 30 followed by statements built from
            // templates 126 to 129. Every group has its own try, so a failing statement only skips
            // the rest of its own group and the next group still runs.
            try
            {
              oGisDB.sqlExec( getCmd( 0 ) );
              // Template 127 takes three arguments; here and in the following groups all three are
              // resource strings, so each statement's text is fixed.
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 493482 ),
                Strings.ResourceStrings.ResolveString( 493498 ),
                Strings.ResourceStrings.ResolveString( 493532 ) } ) );
            }
            catch ( System.Exception exce )
            {
              ex = exce;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 1 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 493540 ),
                Strings.ResourceStrings.ResolveString( 493586 ),
                Strings.ResourceStrings.ResolveString( 493616 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 2 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 493632 ),
                Strings.ResourceStrings.ResolveString( 493666 ),
                Strings.ResourceStrings.ResolveString( 493702 ) } ) );
            }
            catch ( System.Exception exceptio )
            {
              ex = exceptio;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 3 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 493722 ),
                Strings.ResourceStrings.ResolveString( 493750 ),
                Strings.ResourceStrings.ResolveString( 493788 ) } ) );
            }
            catch ( System.Exception exce )
            {
              ex = exce;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 4 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 493804 ),
                Strings.ResourceStrings.ResolveString( 493838 ),
                Strings.ResourceStrings.ResolveString( 493876 ) } ) );
            }
            catch ( System.Exception excep )
            {
              ex = excep;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 5 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 129 ), new object[] {
                Strings.ResourceStrings.ResolveString( 493894 ),
                Strings.ResourceStrings.ResolveString( 493922 ),
                Strings.ResourceStrings.ResolveString( 493948 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 493984 ),
                Strings.ResourceStrings.ResolveString( 494000 ),
                Strings.ResourceStrings.ResolveString( 494026 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 6 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494034 ),
                Strings.ResourceStrings.ResolveString( 494078 ),
                Strings.ResourceStrings.ResolveString( 494116 ) } ) );
            }
            catch ( System.Exception except )
            {
              ex = except;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 7 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494132 ),
                Strings.ResourceStrings.ResolveString( 494170 ),
                Strings.ResourceStrings.ResolveString( 494202 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494216 ),
                Strings.ResourceStrings.ResolveString( 494252 ),
                Strings.ResourceStrings.ResolveString( 494284 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494296 ),
                Strings.ResourceStrings.ResolveString( 494312 ),
                Strings.ResourceStrings.ResolveString( 494344 ) } ) );
            }
            catch ( System.Exception except )
            {
              ex = except;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 8 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 128 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494352 ),
                Strings.ResourceStrings.ResolveString( 494410 ),
                Strings.ResourceStrings.ResolveString( 494450 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 128 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494480 ),
                Strings.ResourceStrings.ResolveString( 494526 ),
                Strings.ResourceStrings.ResolveString( 494566 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494584 ),
                Strings.ResourceStrings.ResolveString( 494642 ),
                Strings.ResourceStrings.ResolveString( 494682 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 9 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494712 ),
                Strings.ResourceStrings.ResolveString( 494728 ),
                Strings.ResourceStrings.ResolveString( 494768 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 129 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494776 ),
                Strings.ResourceStrings.ResolveString( 494820 ),
                Strings.ResourceStrings.ResolveString( 494860 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 494910 ),
                Strings.ResourceStrings.ResolveString( 494954 ),
                Strings.ResourceStrings.ResolveString( 494994 ) } ) );
            }
            catch ( System.Exception except )
            {
              ex = except;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 10 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 495006 ),
                Strings.ResourceStrings.ResolveString( 495046 ),
                Strings.ResourceStrings.ResolveString( 495076 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 495094 ),
                Strings.ResourceStrings.ResolveString( 495138 ),
                Strings.ResourceStrings.ResolveString( 495168 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 11 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                  Strings.ResourceStrings.ResolveString( 495190 ),
                  Strings.ResourceStrings.ResolveString( 495214 ),
                  Strings.ResourceStrings.ResolveString( 495248 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                  Strings.ResourceStrings.ResolveString( 495260 ),
                  Strings.ResourceStrings.ResolveString( 495294 ),
                  Strings.ResourceStrings.ResolveString( 495328 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 12 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 495350 ),
                Strings.ResourceStrings.ResolveString( 495390 ),
                Strings.ResourceStrings.ResolveString( 495424 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 13 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 129 ), new object[] {
                Strings.ResourceStrings.ResolveString( 495440 ),
                Strings.ResourceStrings.ResolveString( 495456 ),
                Strings.ResourceStrings.ResolveString( 495490 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 495540 ),
                Strings.ResourceStrings.ResolveString( 495556 ),
                Strings.ResourceStrings.ResolveString( 495590 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 14 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 495598 ),
                Strings.ResourceStrings.ResolveString( 495614 ),
                Strings.ResourceStrings.ResolveString( 495652 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 128 ), new object[] {
                Strings.ResourceStrings.ResolveString( 495660 ),
                Strings.ResourceStrings.ResolveString( 495708 ),
                Strings.ResourceStrings.ResolveString( 495746 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 128 ), new object[] {
                Strings.ResourceStrings.ResolveString( 495768 ),
                Strings.ResourceStrings.ResolveString( 495816 ),
                Strings.ResourceStrings.ResolveString( 495854 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 129 ), new object[] {
                Strings.ResourceStrings.ResolveString( 495876 ),
                Strings.ResourceStrings.ResolveString( 495914 ),
                Strings.ResourceStrings.ResolveString( 495952 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 15 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496002 ),
                Strings.ResourceStrings.ResolveString( 496036 ),
                Strings.ResourceStrings.ResolveString( 496072 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 16 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496092 ),
                Strings.ResourceStrings.ResolveString( 496152 ),
                Strings.ResourceStrings.ResolveString( 496192 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 17 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496222 ),
                Strings.ResourceStrings.ResolveString( 496238 ),
                Strings.ResourceStrings.ResolveString( 496270 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 129 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496278 ),
                Strings.ResourceStrings.ResolveString( 496316 ),
                Strings.ResourceStrings.ResolveString( 496348 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            // This group runs slot 19 and then slot 79 without formatting, and it comes before the
            // group for slot 18; the groups for slots 28 and 27 are likewise run in that order.
            try
            {
              oGisDB.sqlExec( getCmd( 19 ) );
              oGisDB.sqlExec( getCmd( 79 ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 18 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496398 ),
                Strings.ResourceStrings.ResolveString( 496450 ),
                Strings.ResourceStrings.ResolveString( 496478 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 20 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496494 ),
                Strings.ResourceStrings.ResolveString( 496510 ),
                Strings.ResourceStrings.ResolveString( 496552 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496560 ),
                Strings.ResourceStrings.ResolveString( 496588 ),
                Strings.ResourceStrings.ResolveString( 496630 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 21 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496652 ),
                Strings.ResourceStrings.ResolveString( 496668 ),
                Strings.ResourceStrings.ResolveString( 496696 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496704 ),
                Strings.ResourceStrings.ResolveString( 496736 ),
                Strings.ResourceStrings.ResolveString( 496764 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 22 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496776 ),
                Strings.ResourceStrings.ResolveString( 496800 ),
                Strings.ResourceStrings.ResolveString( 496834 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 23 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496846 ),
                Strings.ResourceStrings.ResolveString( 496882 ),
                Strings.ResourceStrings.ResolveString( 496920 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 24 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496940 ),
                Strings.ResourceStrings.ResolveString( 496956 ),
                Strings.ResourceStrings.ResolveString( 496984 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 496992 ),
                Strings.ResourceStrings.ResolveString( 497032 ),
                Strings.ResourceStrings.ResolveString( 497060 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 25 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497078 ),
                Strings.ResourceStrings.ResolveString( 497094 ),
                Strings.ResourceStrings.ResolveString( 497124 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497132 ),
                Strings.ResourceStrings.ResolveString( 497166 ),
                Strings.ResourceStrings.ResolveString( 497196 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 26 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497208 ),
                Strings.ResourceStrings.ResolveString( 497256 ),
                Strings.ResourceStrings.ResolveString( 497290 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497308 ),
                Strings.ResourceStrings.ResolveString( 497362 ),
                Strings.ResourceStrings.ResolveString( 497396 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 28 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497420 ),
                Strings.ResourceStrings.ResolveString( 497436 ),
                Strings.ResourceStrings.ResolveString( 497468 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 126 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497476 ),
                Strings.ResourceStrings.ResolveString( 497518 ),
                Strings.ResourceStrings.ResolveString( 497550 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497572 ),
                Strings.ResourceStrings.ResolveString( 497600 ),
                Strings.ResourceStrings.ResolveString( 497632 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497640 ),
                Strings.ResourceStrings.ResolveString( 497672 ),
                Strings.ResourceStrings.ResolveString( 497704 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 27 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497716 ),
                Strings.ResourceStrings.ResolveString( 497756 ),
                Strings.ResourceStrings.ResolveString( 497786 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497806 ),
                Strings.ResourceStrings.ResolveString( 497850 ),
                Strings.ResourceStrings.ResolveString( 497880 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 29 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497896 ),
                Strings.ResourceStrings.ResolveString( 497912 ),
                Strings.ResourceStrings.ResolveString( 497948 ) } ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 129 ), new object[] {
                Strings.ResourceStrings.ResolveString( 497956 ),
                Strings.ResourceStrings.ResolveString( 497996 ),
                Strings.ResourceStrings.ResolveString( 498032 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              oGisDB.sqlExec( getCmd( 30 ) );
              oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 127 ), new object[] {
                Strings.ResourceStrings.ResolveString( 498106 ),
                Strings.ResourceStrings.ResolveString( 498122 ),
                Strings.ResourceStrings.ResolveString( 498154 ) } ) );
            }
            catch ( System.Exception excepti )
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
          }
          finally
          {
            // The commit runs after failures too, so whatever groups succeeded are kept.
            oGisDB.sqlTransactRestructCommit();
          }
        }
      }

      /// <summary>
      ///   Update Master Table Layer.
      /// </summary>
      /// <param name="_extent">
      ///   layer extent
      /// </param>
      /// <param name="_type">
      ///   layer shape type
      /// </param>
      /// <param name="_name">
      ///   table name (optional)
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroMasterUpdate([System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type, [System.Runtime.InteropServices.In] string _name)
      {
        int val;
        int shapeType;
        double grid;
        uint busyAll;
        int busyThis;
        bool busyBreak;
        DRAROVEL_Extent rbox;
        DRAROVEL_Extent ebox;

        // Read-only layers skip both the grid rebuild and the settings update.
        if (!IsReadOnly)
        {
          // Adds _type to SupportedShapes by setting the bit 1 << _type through ShiftSetBits, then
          // makes it the default type.
          SupportedShapes = (DRAROVEL_ShapeSet)(byte)((byte)SupportedShapes | (byte)Borland.Delphi.Units.System.ShiftSetBits( (uint)(1 << (byte)_type), 1, 0, 1, 0 ));
          DefaultShapeType = _type;
          // Closes the shared query and both table handles, because the count query and the
          // rebuild below reuse them.
          oGisDB.sqlQueryClose( 0 );

          oGisDB.sqlTableClose( 0 );
          oGisDB.sqlTableClose( 1 );

          try
          {
            // Reads an integer through slots 43 and 111; if reading the field fails, val is 0,
            // which disables the rebuild below. A failure to open the query is not caught here.
            oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 43 ), new object[] { Table } ), 0 );
            try { val = LorlaRel.NDK.Units.GisDefs.VarToInt32( oGisDB.sqlQueryGetField( getCmd( 111 ), 0 ) ); }
            catch ( System.Exception exception )
            {
              Borland.Delphi.Units.System.ExceptionObject = exception;
              val = 0;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
          }
          finally
          {
            oGisDB.sqlQueryClose( 0 );
          }
          // The grid is rebuilt when the value read differs from idxCount or when the stored
          // Extent does not contain the new extent.
          if ( idxCount != val || !LorlaRel.NDK.Units.GisDefs.GisIsContainExtent( Extent, _extent ) )
          {
            if ( val > 0 )
            {
              // The cell side is chosen so that val square cells cover the new extent. Example:
              // extent 0..1000 by 0..400 with val 100 gives sqrt(400000 / 100), about 63.25. A
              // zero-area extent gives 0 and skips the rebuild.
              grid = Borland.Delphi.Units.System.Sqrt( ( _extent.XMax - _extent.XMin ) * ( _extent.YMax - _extent.YMin ) / val );
              if ( grid > 0.0 )
              {
                busyAll = 0;
                // busyThis is the total shown by BusyShake; busyAll counts visited rows.
                busyThis = GetLastUid();
                busyBreak = false;
                macroUpdateStart();
                try
                {
                  // IsUpdating makes cursorFirst open slot 49, which is formatted with
                  // ViewFeatures only and not with the index table, while slot 53 has just been
                  // run on the index table.
                  cursorSql[0].IsUpdating = true;
                  oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 53 ), new object[] { nameTableIndex } ) );
                  // Walks every shape of the whole world on cursor 0, with deleted shapes skipped.
                  cursorFirst( 0, false, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(),
                                      "", null,
                                      "", true );

                  while ( !cursorEof( 0 ) )
                  {
                    try
                    {
                      // Each live shape gets a new index row on handle 1 holding its uid and the
                      // cell range of its extent.
                      if ( cursorShape( 0 ) != null && !cursorShape( 0 ).IsDeleted )
                      {
                        sqlTableAppend( 1, nameTableIndex, _type );
                        rbox = cursorShape( 0 ).Extent;

                        {
                          // Example: XMin 150 with origin 0 and cell 63.25 gives floor(2.37) = 2;
                          // a coordinate left of the origin gives a negative index, such as
                          // floor(-0.5) = -1.
                          double _temp_indexRealValue = ( rbox.XMin - idxOriginX ) / grid;
                          int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
                          ebox.XMin = _temp_indexIntValue;
                        };

                        rbox = cursorShape( 0 ).Extent;

                        {
                          double _temp_indexRealValue = ( rbox.XMax - idxOriginX ) / grid;
                          int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
                          ebox.XMax = _temp_indexIntValue;
                        };

                        rbox = cursorShape( 0 ).Extent;

                        {
                          double _temp_indexRealValue = ( rbox.YMin - idxOriginY ) / grid;
                          int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
                          ebox.YMin = _temp_indexIntValue;
                        };

                        rbox = cursorShape( 0 ).Extent;

                        {
                          double _temp_indexRealValue = ( rbox.YMax - idxOriginY ) / grid;
                          int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
                          ebox.YMax = _temp_indexIntValue;
                        };

                        macroTableSetField( 1, getCmd( 108 ), Borland.Vcl.OleVariantHelper.op_Implicit( cursorShape( 0 ).Uid ) );
                        macroTableSetField( 1, getCmd( 93 ), Borland.Vcl.OleVariantHelper.op_Implicit( Borland.Delphi.Units.System.TruncToInt64( ebox.XMin ) ) );
                        macroTableSetField( 1, getCmd( 94 ), Borland.Vcl.OleVariantHelper.op_Implicit( Borland.Delphi.Units.System.TruncToInt64( ebox.XMax ) ) );
                        macroTableSetField( 1, getCmd( 95 ), Borland.Vcl.OleVariantHelper.op_Implicit( Borland.Delphi.Units.System.TruncToInt64( ebox.YMin ) ) );
                        macroTableSetField( 1, getCmd( 96 ), Borland.Vcl.OleVariantHelper.op_Implicit( Borland.Delphi.Units.System.TruncToInt64( ebox.YMax ) ) );

                        // Rows are posted one by one; macroUpdateEnd in the finally block closes
                        // the handle.
                        oGisDB.sqlTablePost( 1 );
                      }
                      busyAll++;
                      // Progress is reported when busyAll is 1, 101, 201 and so on; a break
                      // request leaves the loop, and the finally blocks still run.
                      if ( ( busyAll % 100 ) == 1 )
                      {
                        if ( Viewer != null )
                        {
                          Viewer.BusyShake( this, cursorShape( 0 ).Uid, busyThis, ref busyBreak );
                          if ( busyBreak )
                          {
                            Borland.Delphi.Units.System.ExceptionObject = null;
                            break;
                          }
                        }
                      }
                    }
                    finally
                    {
                      // Runs on every exit from the body, including the break and an exception,
                      // which still leaves the loop afterwards.
                      cursorNext( 0 );
                    }
                  }
                }
                finally
                {
                  macroUpdateEnd();
                  // The new cell size is stored after the walk whether it completed or was broken
                  // off.
                  idxGridSize = grid;
                  cursorSql[0].IsUpdating = false;
                }
              }
            }
          }
          // Maps the shape type to the stored code: multipoint 2, arc 3, polygon 4, complex 5, and
          // anything else, point included, 1. setUp and GetAvailableLayers map codes back and turn
          // 5 into unknown.
          switch ( _type )
          {
            case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: shapeType = 2; break;
            case DRAROVEL_ShapeType.gisShapeTypeArc: shapeType = 3; break;
            case DRAROVEL_ShapeType.gisShapeTypePolygon: shapeType = 4; break;
            case DRAROVEL_ShapeType.gisShapeTypeComplex: shapeType = 5; break;
            default: shapeType = 1; break;
          }
          try
          {
            // Slot 60 gets the code, the extent, the grid origin, the cell size and Table, with
            // numbers formatted by DotFloatToStr; a failure is swallowed.
            oGisDB.sqlExec( Borland.Vcl.Units.SysUtils.Format( getCmd( 60 ), new object[] {
              shapeType,
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.XMin ),
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.YMin ),
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.XMax ),
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr( _extent.YMax ),
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr( idxOriginX ),
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr( idxOriginY ),
              LorlaRel.NDK.Units.GisDefs.DotFloatToStr( idxGridSize ),
              Table } )
            );
          }
          catch ( System.Exception ex )
          {
            Borland.Delphi.Units.System.ExceptionObject = ex;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
      }

      /// <summary>
      ///   Create a new Table Layer.
      /// </summary>
      /// <param name="_extent">
      ///   layer extent
      /// </param>
      /// <param name="_type">
      ///   shape type
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroTableCreate([System.Runtime.InteropServices.In] DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type)
      {
        System.Exception ex;
        string cs;
        int shapeType;
        bool restore;

        if (!IsReadOnly)
        {
          // shapeType starts at 1, which complex and unknown types keep.
          shapeType = 1;
          oGisDB.sqlTransactRestructStart();
          try
          {
            try
            {
              // Points, multipoints and any other type create the table with slot 31, arcs use 32
              // and polygons 33. A failure is swallowed so the index table is still attempted.
              if (_type == DRAROVEL_ShapeType.gisShapeTypePoint)
              {
                oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(31), new object[] { Table }));
                shapeType = 1;
              }
              else if (_type == DRAROVEL_ShapeType.gisShapeTypeMultiPoint)
              {
                oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(31), new object[] { Table }));
                shapeType = 2;
              }
              else if (_type == DRAROVEL_ShapeType.gisShapeTypeArc)
              {
                oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(32), new object[] { Table }));
                shapeType = 3;
              }
              else if (_type == DRAROVEL_ShapeType.gisShapeTypePolygon)
              {
                oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(33), new object[] { Table }));
                shapeType = 4;
              }
              else
              {
                oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(31), new object[] { Table }));
              }
            }
            catch (System.Exception exception)
            {
              ex = exception;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try
            {
              // Creates the index table with slot 34, then runs template 126 five times with
              // resource arguments around nameTableIndex.
              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(34), new object[] { nameTableIndex }));
              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(126), new object[] {
              Strings.ResourceStrings.ResolveString(498162), nameTableIndex, Strings.ResourceStrings.ResolveString(498208)
              }));

              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(126), new object[] {
              Strings.ResourceStrings.ResolveString(498242), nameTableIndex, Strings.ResourceStrings.ResolveString(498268)
              }));

              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(126), new object[] {
              Strings.ResourceStrings.ResolveString(498282), nameTableIndex, Strings.ResourceStrings.ResolveString(498308)
              }));

              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(126), new object[] {
              Strings.ResourceStrings.ResolveString(498322), nameTableIndex, Strings.ResourceStrings.ResolveString(498348)
              }));

              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(126), new object[] {
              Strings.ResourceStrings.ResolveString(498362), nameTableIndex, Strings.ResourceStrings.ResolveString(498388)
              }));
            }
            catch (System.Exception exceptionb)
            {
              ex = exceptionb;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
          }
          finally
          {
            // Both creations are committed before the settings rows below are written.
            oGisDB.sqlTransactRestructCommit();
          }

          try
          {
            // A new layer starts without Z or M, with a zero grid (so no cell filtering until
            // macroMasterUpdate sets one), false origins 0 and scales 1.
            hasElevation = false;
            hasMeasure = false;
            idxOriginX = 0.0;
            idxOriginY = 0.0;
            idxGridSize = 0.0;
            falseX = 0.0;
            falseY = 0.0;
            scaleXY = 1.0;
            falseZ = 0.0;
            scaleZ = 1.0;
            falseM = 0.0;
            scaleM = 1.0;
            // restore stays true unless a named dataset already exists; then the dataset's srId is
            // read from slot 116 and no new spatial-reference row is written.
            if (Borland.Delphi.Units.System.CompareStrings(nameDataset, "") != 0)
            {
              restore = true;
              try
              {
                oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(36), new object[] { nameDataset }), 0);
                if (!oGisDB.sqlQueryEof(0))
                {
                  restore = false;
                  srId = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlQueryGetField(getCmd(116), 0));
                }
              }
              finally
              {
                oGisDB.sqlQueryClose(0);
              }
            }
            else
            {
              restore = true;
            }

            // An EPSG of 0 writes a fixed resource text in place of WKT; otherwise the full WKT of
            // the layer CS is written.
            if (CS.EPSG == 0)
            {
              cs = Strings.ResourceStrings.ResolveString(498402);
            }
            else
            {
              cs = CS.FullWKT;
            }

            if (restore)
            {
              try
              {
                // Table handle 0 is reused to append the spatial-reference row, so it is closed
                // first.
                oGisDB.sqlTableClose(0);
                try
                {
                  // Appends to a resource-named table, writes the CS text and the false origins
                  // and scales as strings, posts, and reads back the generated id from slot 116.
                  sqlTableAppend(0, Strings.ResourceStrings.ResolveString(498482), _type);
                  macroTableSetField(0, getCmd(118), Borland.Vcl.OleVariantHelper.op_Implicit(cs));
                  macroTableSetField(0, getCmd(119), Borland.Vcl.OleVariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.DotFloatToStr(falseX)));
                  macroTableSetField(0, getCmd(120), Borland.Vcl.OleVariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.DotFloatToStr(falseY)));
                  macroTableSetField(0, getCmd(123), Borland.Vcl.OleVariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.DotFloatToStr(scaleXY)));
                  macroTableSetField(0, getCmd(121), Borland.Vcl.OleVariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.DotFloatToStr(falseZ)));
                  macroTableSetField(0, getCmd(124), Borland.Vcl.OleVariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.DotFloatToStr(scaleZ)));
                  macroTableSetField(0, getCmd(122), Borland.Vcl.OleVariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.DotFloatToStr(falseM)));
                  macroTableSetField(0, getCmd(125), Borland.Vcl.OleVariantHelper.op_Implicit(LorlaRel.NDK.Units.GisDefs.DotFloatToStr(scaleM)));
                  oGisDB.sqlTablePost(0);
                  srId = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlTableGetField(0, getCmd(116)));
                  oGisDB.sqlTableClose(0);
                }
                catch (System.Exception exc)
                {
                  ex = exc;
                  Borland.Delphi.Units.System.ExceptionObject = ex;
                  // Fallback when appending fails: insert the same eight values through slot 63,
                  // then read the id through slots 42 and 111, using 0 when the field cannot be
                  // read.
                  oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(63), new object[] {
                    cs,
                   LorlaRel.NDK.Units.GisDefs.DotFloatToStr(falseX),
                   LorlaRel.NDK.Units.GisDefs.DotFloatToStr(falseY),
                   LorlaRel.NDK.Units.GisDefs.DotFloatToStr(scaleXY),
                   LorlaRel.NDK.Units.GisDefs.DotFloatToStr(falseZ),
                   LorlaRel.NDK.Units.GisDefs.DotFloatToStr(scaleZ),
                   LorlaRel.NDK.Units.GisDefs.DotFloatToStr(falseM),
                   LorlaRel.NDK.Units.GisDefs.DotFloatToStr(scaleM)
                   }));
                  oGisDB.sqlQueryOpen(getCmd(42), 0);
                  try
                  {
                    try
                    {
                      srId = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlQueryGetField(getCmd(111), 0));
                    }
                    catch (System.Exception excep)
                    {
                      ex = excep;
                      Borland.Delphi.Units.System.ExceptionObject = ex;
                      srId = 0;
                      Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                  }
                  finally
                  {
                    oGisDB.sqlQueryClose(0);
                  }

                  Borland.Delphi.Units.System.ExceptionObject = null;
                }
              }
              catch (System.Exception exceptio)
              {
                // If the fallback also fails, srId becomes 0 and the handle is closed.
                ex = exceptio;
                Borland.Delphi.Units.System.ExceptionObject = ex;
                srId = 0;
                oGisDB.sqlTableClose(0);
                Borland.Delphi.Units.System.ExceptionObject = null;
              }
            }

            // Without a dataset the layer is registered through slot 65; with one, the dataset row
            // (slot 64, only when it was new) is written before slot 66 links the table to the
            // dataset.
            if (Borland.Delphi.Units.System.CompareStrings(nameDataset, "") == 0)
            {
              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(65), new object[] { Table, Strings.ResourceStrings.ResolveString(498516), Strings.ResourceStrings.ResolveString(498596) }));
            }
            else
            {
              if (restore)
              {
                try
                {
                  oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(64), new object[] { nameDataset, srId }));
                }
                catch (System.Exception except)
                {
                  ex = except;
                  Borland.Delphi.Units.System.ExceptionObject = ex;
                  Borland.Delphi.Units.System.ExceptionObject = null;
                }
              }
              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(66), new object[] { Table, Strings.ResourceStrings.ResolveString(498608), nameDataset }));
            }

            // Slot 67 gets 1, the type code, the default geometry column from slot 112, and Table.
            oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(67), new object[] { 1, shapeType, getCmd(112), Table }));
            try
            {
              // Slot 69 writes the full registration including the Z and M ranges; if it fails,
              // slot 68 writes the same values without the four range numbers.
              oGisDB.sqlExec
              (Borland.Vcl.Units.SysUtils.Format(getCmd(69), new object[] { Table, getCmd(112), shapeType,
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMin),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMin),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMax),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMax),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(idxOriginX),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(idxOriginY),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(idxGridSize),
                 srId, hasElevation ? 1 : 0, hasMeasure ? 1 : 0,
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(ZLow),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(ZHigh),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(MLow),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(MHigh)
  }));
            }
            catch (System.Exception executeException)
            {
              ex = executeException;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(68), new object[] { Table, getCmd(112), shapeType,
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMin),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMin),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.XMax),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(_extent.YMax),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(idxOriginX),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(idxOriginY),
                 LorlaRel.NDK.Units.GisDefs.DotFloatToStr(idxGridSize),
                 srId, hasElevation ? 1 : 0, hasMeasure ? 1 : 0
                 }));
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
          }
          catch (System.Exception except)
          {
            ex = except;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            // Any failure in this whole block falls back to macroMasterUpdate with the given
            // extent and type.
            macroMasterUpdate(_extent, _type, "");
            Borland.Delphi.Units.System.ExceptionObject = null;
          }

          try
          {
            // Registers columns with template 70: the uid column (slot 107) with last flag 0, the
            // geometry column (slot 112) with 1, plus slot 113 for arcs and polygons and slot 114
            // for polygons; macroShapeUpdate fills these with Length() and Area().
            oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(70), new object[] {
                 getCmd(107), getCmd(107), getCmd(107), 1, 0, 0, Table }));
            oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(70), new object[] {
                 getCmd(112), getCmd(112), getCmd(112), 1, 0, 1, Table }));

            if (_type == DRAROVEL_ShapeType.gisShapeTypeArc || _type == DRAROVEL_ShapeType.gisShapeTypePolygon)
            {
              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(70), new object[] {
                 getCmd(113), getCmd(113), getCmd(113), 1, 0, 0, Table }));
            }

            if (_type == DRAROVEL_ShapeType.gisShapeTypePolygon)
            {
              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(70), new object[] {
               getCmd(114), getCmd(114), getCmd(114), 1, 0, 0, Table }));
            }
          }
          catch (System.Exception exeption)
          {
            ex = exeption;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
      }

      /// <summary>
      ///   Alter a new Table Layer.
      /// </summary>
      /// <param name="_layer">
      ///   layer
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroTableAlter([System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer)
      {
        System.Exception ex;
        DRAROVEL_FieldInfo fi;
        int i, iStop;
        int attempt;
        string n;
        string fieldName;
        int maxWidth;
        int nameWidth;

        if (!IsReadOnly)
        {
          // Closes the query and table handle 0 before changing the table they may be reading.
          oGisDB.sqlQueryClose(0);
          oGisDB.sqlTableClose(0);
          // Slot 91 holds the maximum column name width; a non-numeric value falls back to 16.
          try { maxWidth = Borland.Vcl.Units.SysUtils.StrToInt(getCmd(91)); }
          catch (System.Exception exception)
          {
            ex = exception;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            maxWidth = 16;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
          // Export names are fitted to that width; the second argument is true only when the
          // fields come from a different layer.
          _layer.PrepareExportFieldNames(maxWidth, !object.Equals(this, _layer));

          n = Table;
          // All column changes share one restructuring transaction, committed in finally even
          // after an error.
          oGisDB.sqlTransactRestructStart();
          try
          {
            i = 0;
            iStop = _layer.Fields.Count - 1;
            if (iStop >= i)
            {
              iStop++;
              do
              {
                fi = _layer.FieldInfo(i);
                fieldName = fi.ExportName;
                // Width budget for renames on collision: name length plus 2, capped at maxWidth.
                // Example: a 10-character name with maxWidth 16 gives 12, so retries keep all 10
                // characters; a 20-character name gives 16 and retries keep its first 14.
                nameWidth = System.Math.Min( ( fieldName != null ? fieldName.Length : 0 ) + 2, maxWidth );
                // Temporary fields never reach the table.
                if (!fi.Temporary)
                {
                  if (fi.Deleted)
                  {
                    // Drops the column with slot 81 (failure ignored), then removes its metadata
                    // through deleteFieldInfo, whose failure is not caught.
                    try { oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(81), new object[] { n, fieldName })); }
                    catch (System.Exception excep)
                    {
                      ex = excep;
                      Borland.Delphi.Units.System.ExceptionObject = ex;
                      Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                    deleteFieldInfo(this, fieldName);
                  }
                  else
                  {
                    // Fields already saved in this same layer are not added again; only a pending
                    // rename is undone and a string width change is tried.
                    if (fi.Saved && object.Equals(_layer, this))
                    {
                      // change outname
                      if (Borland.Delphi.Units.System.CompareStrings(fi.NewName, fi.Name) != 0)
                      {
                        // The column keeps its saved name: NewName and ExportName are reset to
                        // Name, so renames are not carried to the database here.
                        fi.NewName = fi.Name;
                        fi.ExportName = fi.Name;
                      }
                      if (fi.FieldType == DRAROVEL_FieldType.gisFieldTypeString && fi.NewWidth != fi.Width)
                      {
                        try
                        {
                          oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(83), new object[] { n, fieldName, fi.NewWidth }));
                        }
                        catch (System.Exception exce)
                        {
                          ex = exce;
                          Borland.Delphi.Units.System.ExceptionObject = ex;
                          // If resizing fails, NewWidth goes back to Width so the field
                          // description matches the column.
                          fi.NewWidth = fi.Width;
                          Borland.Delphi.Units.System.ExceptionObject = null;
                        }
                      }
                    }
                    else
                    {
                      // Adds the column, retrying under a new name up to 256 times while the add
                      // statement fails.
                      attempt = 0;
                      do
                      {
                        try
                        {
                          switch (fi.FieldType)
                          {
                            case DRAROVEL_FieldType.gisFieldTypeString:
                              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(82), new object[] { n, fieldName, fi.NewWidth }));
                              registerFieldInfo(this, fieldName, fi.FieldType);
                              break;
                            case DRAROVEL_FieldType.gisFieldTypeDate:
                              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(84), new object[] { n, fieldName }));
                              registerFieldInfo(this, fieldName, fi.FieldType);
                              break;
                            case DRAROVEL_FieldType.gisFieldTypeBoolean:
                              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(85), new object[] { n, fieldName }));
                              registerFieldInfo(this, fieldName, fi.FieldType);
                              break;
                            case DRAROVEL_FieldType.gisFieldTypeNumber:
                              // A number without decimals uses slot 86 and is registered as
                              // Number; with decimals it uses the float command, slot 87, and is
                              // registered as Float.
                              if (fi.NewDecimal == 0)
                              {
                                oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(86), new object[] { n, fieldName }));
                                registerFieldInfo(this, fieldName, DRAROVEL_FieldType.gisFieldTypeNumber);
                              }
                              else
                              {
                                oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(87), new object[] { n, fieldName }));
                                registerFieldInfo(this, fieldName, DRAROVEL_FieldType.gisFieldTypeFloat);
                              }
                              break;
                            case DRAROVEL_FieldType.gisFieldTypeFloat:
                              oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(87), new object[] { n, fieldName }));
                              registerFieldInfo(this, fieldName, fi.FieldType);
                              break;
                            default:
                              throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0);
                          }
                          Borland.Delphi.Units.System.ExceptionObject = null;
                          // Leaves the retry loop on success; each successful add has already been
                          // registered through template 70.
                          break;
                        }
                        catch (System.Exception excepti)
                        {
                          ex = excepti;
                          Borland.Delphi.Units.System.ExceptionObject = ex;
                          // On failure the next name is the first nameWidth - 2 characters of the
                          // current name formatted with the attempt number, so each retry tries a
                          // different name.
                          fieldName = Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(498688), new object[] {
                            Borland.Delphi.Units.System.CopyStringPart(fieldName, 1, nameWidth - 2), attempt });
                          // After the failure at attempt 255 the error propagates, and the finally
                          // block still commits.
                          if (attempt == 255)
                          {
                            throw;
                          }
                          Borland.Delphi.Units.System.ExceptionObject = null;
                        }
                        attempt++;
                      }
                      while (attempt != 256);
                      // Records the name actually used and adopts the new width and decimals as
                      // the saved values.
                      fi.Saved = true;
                      fi.ExportName = fieldName;
                      fi.Name = fi.ExportName;
                      fi.Width = fi.NewWidth;
                      fi.Decimal = fi.NewDecimal;
                    }
                  }
                }
                i++;
              }
              while (i != iStop);
            }
          }
          finally
          {
            oGisDB.sqlTransactRestructCommit();
          }
        }
      }

      /// <summary>
      ///   Destroy Table Layer.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroTableDrop()
      {
        System.Exception ex;
        if (!IsReadOnly)
        {
          // Runs slots 55 to 59 on the table, then slot 35 on the layer table and on the index
          // table. Every statement is tried even if earlier ones fail, and the transaction is
          // committed regardless.
          oGisDB.sqlTransactRestructStart();
          try
          {
            try { oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(55), new object[] { Table })); }
            catch (System.Exception excepti)
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              // do not check
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try { oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(56), new object[] { Table })); }
            catch (System.Exception excepti)
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              // do not check
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try { oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(57), new object[] { Table })); }
            catch (System.Exception excepti)
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              // do not check
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try { oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(58), new object[] { Table })); }
            catch (System.Exception excepti)
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              // do not check
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try { oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(59), new object[] { Table })); }
            catch (System.Exception excepti)
            {
              ex = excepti;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              // do not check
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try { oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(35), new object[] { Table })); }
            catch (System.Exception except)
            {
              ex = except;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              // do not check
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            try { oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(35), new object[] { nameTableIndex })); }
            catch (System.Exception except)
            {
              ex = except;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              // do not check
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
          }
          finally
          {
            oGisDB.sqlTransactRestructCommit();
          }
        }
      }

      /// <summary>
      ///   Update table field.
      /// </summary>
      /// <param name="_id">
      ///   id
      /// </param>
      /// <param name="_name">
      ///   field name
      /// </param>
      /// <param name="_val">
      ///   value
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroTableSetField([System.Runtime.InteropServices.In] int _id, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In, Borland.Vcl.OleVariant] object _val)
      {
        System.Exception ex;
        int fld;

        if (!IsReadOnly)
        {
          // Known fields that are not file-format are written under their export name with their
          // pending width; any other name, such as index-table columns or the uid column, is
          // written as given with width 1.
          fld = FindField(_name);
          try
          {
            if (fld >= 0 && !FieldInfo(fld).FileFormat)
            {
              oGisDB.sqlTableSetField(_id, FieldInfo(fld).ExportName, _val, FieldInfo(fld).NewWidth);
            }
            else
            {
              oGisDB.sqlTableSetField(_id, _name, _val, 1);
            }
          }
          catch (System.Exception exception)
          {
            // Errors are swallowed, so a failed assignment leaves the column unset while the
            // caller's post still runs.
            ex = exception;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            // do not error
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
      }

      /// <summary>
      ///   Delete shape from the table.
      /// </summary>
      /// <param name="_uid">
      ///   uid of deleted shape
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroShapeDelete([System.Runtime.InteropServices.In] int _uid)
      {
        System.Exception ex;
        if (!IsReadOnly)
        {
          try
          {
            // Deletes the feature row by nameColumnUID and then, separately, its index row by slot
            // 108; a failure in one does not stop the other.
            oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(52), new object[] { Table, nameColumnUID, _uid }));
          }
          catch (System.Exception exc)
          {
            ex = exc;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
          try
          {
            oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(getCmd(52), new object[] { nameTableIndex, getCmd(108), _uid }));
          }
          catch (System.Exception exceptio)
          {
            ex = exceptio;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
      }

      /// <summary>
      ///   Update, if given, or import otherwise, a shape into a table.
      /// </summary>
      /// <param name="_shp">
      ///   a shape to imported/update
      /// </param>
      /// <param name="_import">
      ///   true if new uid neends to be given
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual void macroShapeUpdate([System.Runtime.InteropServices.In] DRAROVEL_Shape _shp, [System.Runtime.InteropServices.In] bool _import)
      {
        System.Exception ex;
        DRAROVEL_FieldInfo fi;
        int iter;
        object val;
        string str;
        int i, iStop;
        int uid;
        DRAROVEL_Extent ebox, rbox;

        if (!IsReadOnly)
        {
          // uid is set inside the loop; the index write after it uses the value from the last
          // attempt.
          uid = -1;
          // The feature write runs in an update transaction committed in finally; the index write
          // after it runs outside that transaction.
          oGisDB.sqlTransactUpdateStart();
          try
          {
            // iter counts down from 999 on failures; it equals 999 only on the first attempt and
            // is set to 0 on success, which ends the loop.
            iter = 999;
            do
            {
              try
              {

                if (_import)
                {
                  // lastUid is loaded from the table once per batch, after macroUpdateStart set it
                  // to -1, and then incremented locally. Example: a stored maximum of 41 gives uid
                  // 42, then 43 for the next imported shape.
                  if (lastUid < 0)
                  {
                    lastUid = macroUidLast();
                  }
                  lastUid = lastUid + 1;
                  uid = lastUid;
                  // The row is appended only on the first attempt; retries reuse the pending row
                  // and only write a new uid.
                  if (iter == 999)
                  {
                    sqlTableAppend(0, Table, _shp.ShapeType);
                  }
                  // Without a resolved uid column the slot 107 name is used.
                  if (Borland.Delphi.Units.System.CompareStrings(nameColumnUID, "") == 0)
                  {
                    macroTableSetField(0, getCmd(107), Borland.Vcl.OleVariantHelper.op_Implicit(uid));
                  }
                  else
                  {
                    macroTableSetField(0, nameColumnUID, Borland.Vcl.OleVariantHelper.op_Implicit(uid));
                  }
                }
                else
                {
                  // Existing shapes keep their uid and have their row opened for writing instead
                  // of appended.
                  uid = _shp.Uid;
                  sqlTableOpenWrite(0, Table, nameColumnUID, uid);
                }

                // Geometry encoding is left to the subclass.
                sqlTableSetGeometry(0, nameColumnGeometry, _shp);

                i = 0;
                iStop = Fields.Count - 1;
                if (iStop >= i)
                {
                  iStop++;
                  do
                  {
                    fi = FieldInfo(i);
                    // Only stored fields are written; a uid field is read from the shape under the
                    // slot 107 name, other fields under NewName.
                    if (!fi.Deleted && !fi.FileFormat && !fi.Temporary)
                    {
                      if (fi.IsUID)
                      {
                        val = _shp.GetFieldEx(getCmd(107));
                      }
                      else
                      {
                        val = _shp.GetFieldEx(fi.NewName);
                      }
                      switch (fi.FieldType)
                      {
                        case DRAROVEL_FieldType.gisFieldTypeString:
                          // Null strings are passed on as null; other values are converted to
                          // string first.
                          if (Borland.Vcl.Units.Variants.VarIsNull(val))
                          {
                            macroTableSetField(0, fi.NewName, val);
                          }
                          else
                          {
                            str = LorlaRel.NDK.Units.GisDefs.VarToString(val);
                            macroTableSetField(0, fi.NewName, Borland.Vcl.OleVariantHelper.op_Implicit(str));
                          }
                          break;
                        case DRAROVEL_FieldType.gisFieldTypeNumber:
                          macroTableSetField(0, fi.NewName, val); break;
                        case DRAROVEL_FieldType.gisFieldTypeFloat:
                          macroTableSetField(0, fi.NewName, val); break;
                        case DRAROVEL_FieldType.gisFieldTypeBoolean:
                          macroTableSetField(0, fi.NewName, val); break;
                        case DRAROVEL_FieldType.gisFieldTypeDate:
                          macroTableSetField(0, fi.NewName, val); break;
                        // Any other field type raises a wrong-field error, which the catch below
                        // handles like a failed post.
                        default:
                          throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_WRONGFIELD, "", 0);
                      }
                    }
                    i++;
                  }
                  while (i != iStop);
                }

                // Arcs and polygons also store Length() in the slot 113 column and polygons Area()
                // in slot 114, matching the columns registered in macroTableCreate.
                if (_shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypeArc || _shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
                    macroTableSetField(0, getCmd(113), Borland.Vcl.OleVariantHelper.op_Implicit(_shp.Length()));

                if (_shp.ShapeType == DRAROVEL_ShapeType.gisShapeTypePolygon)
                    macroTableSetField(0, getCmd(114), Borland.Vcl.OleVariantHelper.op_Implicit(_shp.Area()));

                oGisDB.sqlTablePost(0);
                iter = 0;
              }
              catch (System.Exception excepti)
              {
                // On failure iter drops by one and the error is rethrown once it reaches 0, after
                // 998 retries; otherwise the loop waits a random 0 to 9 ms and reloads lastUid
                // through GetLastUid, so the next attempt uses a uid above the current maximum.
                ex = excepti;
                Borland.Delphi.Units.System.ExceptionObject = ex;
                iter = iter - 1;
                if (iter <= 0)
                {
                  throw;
                }
                else
                {
                  Interop.NativeMethods.Sleep((uint)Borland.Delphi.Units.System.Random(10));
                  lastUid = GetLastUid();
                  Borland.Delphi.Units.System.ExceptionObject = null;
                }
              }
            }
            while (iter > 0);
          }
          finally
          {
            oGisDB.sqlTransactUpdateCommit();
          }

          try
          {
            // Imported or new shapes get a new index row with their uid; other shapes update the
            // row found by uid through slot 108.
            if (_import || _shp.IsNewShape)
            {
              sqlTableAppend(1, nameTableIndex, _shp.ShapeType);
              macroTableSetField(1, getCmd(108), Borland.Vcl.OleVariantHelper.op_Implicit(uid));
            }
            else
            {
              sqlTableOpenWrite(1, nameTableIndex, getCmd(108), uid);
            }
            // With a grid, each side of the extent becomes a cell index by flooring; without one
            // all four values are 0. Example: X from 150 to 300 with origin 0 and cell 100 gives
            // columns 1 to 3.
            if (idxGridSize > 0)
            {
              rbox = _shp.Extent;

              {
                double _temp_indexRealValue = ( rbox.XMin - idxOriginX ) / idxGridSize;
                int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
                ebox.XMin = _temp_indexIntValue;
              };

              rbox = _shp.Extent;

              {
                double _temp_indexRealValue = ( rbox.XMax - idxOriginX ) / idxGridSize;
                int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
                ebox.XMax = _temp_indexIntValue;
              };

              rbox = _shp.Extent;

              {
                double _temp_indexRealValue = ( rbox.YMin - idxOriginY ) / idxGridSize;
                int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
                ebox.YMin = _temp_indexIntValue;
              };

              rbox = _shp.Extent;

              {
                double _temp_indexRealValue = ( rbox.YMax - idxOriginY ) / idxGridSize;
                int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
                ebox.YMax = _temp_indexIntValue;
              };

              macroTableSetField(1, getCmd(93), Borland.Vcl.OleVariantHelper.op_Implicit(ebox.XMin));
              macroTableSetField(1, getCmd(94), Borland.Vcl.OleVariantHelper.op_Implicit(ebox.XMax));
              macroTableSetField(1, getCmd(95), Borland.Vcl.OleVariantHelper.op_Implicit(ebox.YMin));
              macroTableSetField(1, getCmd(96), Borland.Vcl.OleVariantHelper.op_Implicit(ebox.YMax));
            }
            else
            {
              macroTableSetField(1, getCmd(93), Borland.Vcl.OleVariantHelper.op_Implicit(0));
              macroTableSetField(1, getCmd(94), Borland.Vcl.OleVariantHelper.op_Implicit(0));
              macroTableSetField(1, getCmd(95), Borland.Vcl.OleVariantHelper.op_Implicit(0));
              macroTableSetField(1, getCmd(96), Borland.Vcl.OleVariantHelper.op_Implicit(0));
            }
            // Failures in the index write are swallowed; the feature row has already been
            // committed.
            oGisDB.sqlTablePost(1);
          }
          catch (System.Exception exceptio)
          {
            ex = exceptio;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
      }

      /// <summary>
      ///   Get last UID by hard access.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual int macroUidLast()
      {
        int result;
        // Runs slot 41 on Table and reads the slot 111 field; an unreadable field gives 0, so
        // macroUidNew then returns 1.
        oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(41), new object[] { Table }), 0);
        try
        {
          try { result = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlQueryGetField(getCmd(111), 0)); }
          catch (System.Exception exceptio)
          {
            Borland.Delphi.Units.System.ExceptionObject = exceptio;
            result = 0;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
        finally
        {
          oGisDB.sqlQueryClose(0);
        }

        return result;
      }

      /// <summary>
      ///   Provide a next uid number by hard access.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual int macroUidNew()
      {
        int result;
        // Returns one past the stored maximum without writing anything; macroUidReserve writes a
        // row to hold the number.
        result = macroUidLast() + 1;
        return result;
      }

      /// <summary>
      ///   Reserve a next uid number.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual int macroUidReserve()
      {
        System.Exception ex;

        int result;
        int uid;
        int iter;

        // Read-only layers get -1.
        result = -1;
        if (!IsReadOnly)
        {
          // Starts a batch so lastUid is reset; macroUpdateEnd closes the table handles
          // afterwards.
          macroUpdateStart();
          try
          {
            uid = -1;
            iter = 999;
            do
            {
              try
              {
                // The first attempt takes macroUidNew and every retry tries the next number.
                // Example: a stored maximum of 41 tries 42, then 43 after one failure.
                if (uid < 0)
                {
                  uid = macroUidNew();
                }
                else
                {
                  uid = uid + 1;
                }

                if (iter == 999)
                {
                  // A row of unknown shape type is appended once; retries only change its uid
                  // before posting again.
                  sqlTableAppend(0, Table, DRAROVEL_ShapeType.gisShapeTypeUnknown);
                }

                if (Borland.Delphi.Units.System.CompareStrings(nameColumnUID, "") == 0)
                {
                  macroTableSetField(0, getCmd(107), Borland.Vcl.OleVariantHelper.op_Implicit(uid));
                }
                else
                {
                  macroTableSetField(0, nameColumnUID, Borland.Vcl.OleVariantHelper.op_Implicit(uid));
                }

                oGisDB.sqlTablePost(0);
                iter = 0;
              }
              catch (System.Exception exception)
              {
                ex = exception;
                Borland.Delphi.Units.System.ExceptionObject = ex;
                iter = iter - 1;
                if (iter <= 0)
                {
                  // Gives up with the last error after 998 retries; between tries it waits a
                  // random 0 to 9 ms.
                  throw;
                }
                else
                {
                  Interop.NativeMethods.Sleep((uint)Borland.Delphi.Units.System.Random(10));
                  lastUid = GetLastUid();
                  Borland.Delphi.Units.System.ExceptionObject = null;
                }
              }
            }
            while (iter > 0);
            result = uid;
          }
          finally
          {
            macroUpdateEnd();
          }
        }
        return result;
      }

      /// <summary>
      ///   Call back event to handle field structure.
      /// </summary>
      /// <param name="_uidname">
      ///   UID field name
      /// </param>
      /// <param name="_name">
      ///   the name of the field
      /// </param>
      /// <param name="_type">
      ///   the type of the field
      /// </param>
      /// <param name="_width">
      ///   the maximum width of the field
      /// </param>
      /// <param name="_decimal">
      ///   the decimal part of the field (for float types)
      /// </param>
      /// <param name="_saved">
      ///   True, if field is set as a part of the layer
      /// </param>
      /// <param name="_binary">
      ///   internal use
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal void macroAddField(
        [System.Runtime.InteropServices.In] string _uidname,
        [System.Runtime.InteropServices.In] string _name,
        [System.Runtime.InteropServices.In] DRAROVEL_FieldType _type,
        [System.Runtime.InteropServices.In] int _width,
        [System.Runtime.InteropServices.In] int _decimal,
        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(true)] bool _saved,
        [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(0)] int _binary)
      {
        // Called once per column by sqlQueryStructure in setUp. The column whose name matches the
        // uid column, ignoring case, is flagged file-format, read-only, hidden and IsUID, which
        // keeps it out of the field lists built by prepareAppendCommand, prepareUpdateCommand and
        // macroShapeUpdate.
        AddFieldInternal(_name, _type, _width, _decimal, _saved, _binary);
        // Fields.Count > 0 guards the index Fields.Count - 1 against an empty list.
        if (Borland.Vcl.Units.SysUtils.CompareText(_name, _uidname) == 0 && Fields.Count > 0)
        {
          DRAROVEL_FieldInfo fi = FieldInfo(Fields.Count - 1);
          fi.FileFormat = true;
          fi.ReadOnly = true;
          fi.Hidden = true;
          fi.IsUID = true;
        }
      }

      /// <summary>
      ///   Update settings for connection list.
      /// </summary>
      /// <param name="_name">
      ///   name
      /// </param>
      /// <param name="_value">
      ///   value
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal void updateDialectList([System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] string _value)
      {
        int i;

        // Keeps only real renames in FSQLDialectList: an existing entry is rewritten when value
        // differs from name and deleted when they match, and a missing entry is added only when
        // they differ. Example: name X with value X removes any X entry; value Y stores an entry
        // joining X and Y with a resource separator.
        i = FSQLDialectList.IndexOfName(_name);
        if (i != -1)
        {
          if (Borland.Delphi.Units.System.CompareStrings(_name, _value) != 0)
          {
            FSQLDialectList.set_Strings(i, _name + Strings.ResourceStrings.ResolveString(498704) + _value );
          }
          else
          {
            FSQLDialectList.Delete(i);
          }
        }
        else if (Borland.Delphi.Units.System.CompareStrings(_name, _value) != 0)
        {
          FSQLDialectList.Add(_name + Strings.ResourceStrings.ResolveString(498710) + _value );
        }
      }

      /// <summary>
      ///   Fetch a record.
      /// </summary>
      /// <param name="_uid">
      ///   uid
      /// </param>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal virtual bool macroFetchRecord([System.Runtime.InteropServices.In] int _uid, [System.Runtime.InteropServices.In] int _cursor)
      {
        bool result;
        bool idip;

        // Reuses the cursor's open query when it still sits on a row with the requested GEOUID;
        // otherwise reopens the cursor with slot 46 on ViewFeatures, nameColumnUID and the uid.
        // Returns true when it reopened, so reading several fields of one record costs one query.
        idip = true;
        if (!oGisDB.sqlQueryEof(_cursor) && LorlaRel.NDK.Units.GisDefs.VarToInt32(sqlQueryGetGEOUID(_cursor)) == _uid)
        {
          idip = false;
        }
        if (idip)
        {
          oGisDB.sqlQueryClose( _cursor );
          oGisDB.sqlQueryOpen( Borland.Vcl.Units.SysUtils.Format( getCmd( 46 ), new object[] {
            ViewFeatures, nameColumnUID, _uid } ), _cursor );
        }
        result = idip;
        return result;
      }

      /// <summary>
      ///   Parse CFG layer name parameter.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal void parseConfigLayerName()
      {
        DRAROVEL_Tokenizer tkz;

        tkz = new DRAROVEL_Tokenizer();
        try
        {
          tkz.ExecuteEx( nameLayer, ';', ' ' );
          // An empty parameter or an empty first token is a bad-parameter error.
          if ( tkz.Result.Count == 0 || Borland.Delphi.Units.System.CompareStrings( tkz.Result.get_Strings( 0 ), "" ) == 0 )
            throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_BADPARAM, Strings.ResourceStrings.ResolveString( 498716 ), 0 );

          // One token sets the table and clears the dataset; two tokens set both. With three or
          // more tokens neither currTable nor nameDataset is assigned here.
          switch ( tkz.Result.Count )
          {
            case 1:
              {
                currTable = tkz.Result.get_Strings( 0 );
                nameDataset = "";
              }
              break;
            case 2:
              {
                currTable = tkz.Result.get_Strings( 0 );
                nameDataset = tkz.Result.get_Strings( 1 );
              }
              break;
          }
        }
        finally
        {
          // The tokenizer is released through FreeObject in finally on every path.
          object cderef_tkz;
          cderef_tkz = tkz;
          LorlaRel.NDK.Units.GisDefs.FreeObject( ref cderef_tkz );
          tkz = cderef_tkz as DRAROVEL_Tokenizer;
        }
      }

      /// <summary>
      ///   Get field value.
      /// </summary>
      /// <param name="_uid">
      ///   UID of the record
      /// </param>
      /// <param name="_field">
      ///   a field name
      /// </param>
      /// <param name="_cursor">
      ///   a cursor number
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      [return: Borland.Vcl.Variant]
      protected internal override object getFieldInternal([System.Runtime.InteropServices.In] int _uid, [System.Runtime.InteropServices.In] string _field, [System.Runtime.InteropServices.In] int _cursor)
      {
        object result;

        // Positions the cursor on _uid, reopening if needed, then reads the field; the end of the
        // query and a failed read both give Unassigned rather than an error.
        macroFetchRecord(_uid, _cursor);
        if (!oGisDB.sqlQueryEof(_cursor))
        {
          try { result = oGisDB.sqlQueryGetField(_field, _cursor); }
          catch (System.Exception exc)
          {
            System.Exception ex;
            ex = exc;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            result = Borland.Vcl.Units.Variants.Unassigned();
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
        else
        {
          result = Borland.Vcl.Units.Variants.Unassigned();
        }
        return result;
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void setUp()
      {
        object val;
        int shapeType;
        DRAROVEL_Extent box;

        // FUseRTree is cleared before base.setUp runs; spatial filtering in cursorFirst uses the
        // grid index table.
        FUseRTree = false;
        base.setUp();
        // Connects first, which resolves the table, the column names, the index table name and the
        // command slots used below.
        macroConnect();
        // Slot 38 opens the layer's settings row; no row means the layer does not exist, reported
        // after closing the query.
        oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(38), new object[] { Table }), 0);
        if (oGisDB.sqlQueryEof(0))
        {
          oGisDB.sqlQueryClose(0);

          throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERNOEXIST, Table, 0);
        }

        try
        {
          // Maps the stored code back: 1 point, 2 multipoint, 3 arc, 4 polygon; any other code or
          // a read failure gives unknown.
          shapeType = Borland.Vcl.VariantHelper.op_Implicit(oGisDB.sqlQueryGetField(getCmd(104), 0));
          switch (shapeType)
          {
            case 1: DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePoint; break;
            case 2: DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeMultiPoint; break;
            case 3: DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeArc; break;
            case 4: DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypePolygon; break;
            default: DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeUnknown; break;
          }
        }
        catch (System.Exception exe)
        {
          System.Exception ex;
          ex = exe;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          DefaultShapeType = DRAROVEL_ShapeType.gisShapeTypeUnknown;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }

        // Each setting below is read in its own try with a fallback (srId 0, false origins 0,
        // scales 1), so one missing column does not stop the layer from opening.
        try { srId = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlQueryGetField(getCmd(117), 0)); }
        catch (System.Exception exceptio)
        {
          System.Exception ex;
          ex = exceptio;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          srId = 0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
        try
        {
          falseX = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(119), 0));
        }
        catch (System.Exception exce)
        {
          System.Exception ex;
          ex = exce;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          falseX = 0.0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
        try
        {
          falseY = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(120), 0));
        }
        catch (System.Exception excep)
        {
          System.Exception ex;
          ex = excep;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          falseY = 0.0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
        try
        {
          falseZ = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(121), 0));
        }
        catch (System.Exception except)
        {
          System.Exception ex;
          ex = except;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          falseZ = 0.0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
        try
        {
          falseM = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(122), 0));
        }
        catch (System.Exception excepti)
        {
          System.Exception ex;
          ex = excepti;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          falseM = 0.0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
        try
        {
          scaleXY = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(123), 0));
        }
        catch (System.Exception excep)
        {
          System.Exception ex;
          ex = excep;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          scaleXY = 1.0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
        try
        {
          scaleZ = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(124), 0));
        }
        catch (System.Exception exce)
        {
          System.Exception ex;
          ex = exce;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          scaleZ = 1.0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
        try
        {
          scaleM = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(125), 0));
        }
        catch (System.Exception exce)
        {
          System.Exception ex;
          ex = exce;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          scaleM = 1.0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }

        try
        {
          // All four extent values must be readable; otherwise Extent becomes GisNoWorld.
          box.XMin = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(97), 0));
          box.XMax = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(98), 0));
          box.YMin = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(99), 0));
          box.YMax = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(100), 0));
          Extent = box;
        }
        catch (System.Exception exception9)
        {
          System.Exception ex;
          ex = exception9;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          Extent = LorlaRel.NDK.Units.GisDefs.GisNoWorld();
          Borland.Delphi.Units.System.ExceptionObject = null;
        }

        try
        {
          // Grid origin and cell size fall back to 0 together; a zero cell size makes cursorFirst
          // skip cell filtering.
          idxOriginX = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(101), 0));
          idxOriginY = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(102), 0));
          idxGridSize = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(getCmd(103), 0));
        }
        catch (System.Exception excepti)
        {
          System.Exception ex;
          ex = excepti;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          idxOriginX = 0.0;
          idxOriginY = 0.0;
          idxGridSize = 0.0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }

        // A non-null, non-empty, non-zero Z flag sets dimension Z and hasElevation and loads the Z
        // range; a failed range read leaves ZLow and ZHigh unchanged.
        val = oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(498730), 0);
        if (!Borland.Vcl.Units.Variants.VarIsNull(val) && !Borland.Vcl.Units.Variants.VarIsEmpty(val) && LorlaRel.NDK.Units.GisDefs.VarToInt32(val) != 0)
        {
          DefaultDimension = DRAROVEL_DimensionType.gisDimensionTypeZ;
          hasElevation = true;
          try
          {
            ZLow = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(498742), 0));
            ZHigh = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(498754), 0));
          }
          catch (System.Exception exception4)
          {
            System.Exception ex;
            ex = exception4;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
        // A set M flag switches the dimension to ZM even when no Z flag was found.
        val = oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(498768), 0);
        if (!Borland.Vcl.Units.Variants.VarIsNull(val) && !Borland.Vcl.Units.Variants.VarIsEmpty(val) && LorlaRel.NDK.Units.GisDefs.VarToInt32(val) != 0)
        {
          DefaultDimension = DRAROVEL_DimensionType.gisDimensionTypeZM;
          hasMeasure = true;
          try
          {
            MLow = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(498780), 0));
            MHigh = LorlaRel.NDK.Units.GisDefs.VarToDouble(oGisDB.sqlQueryGetField(Strings.ResourceStrings.ResolveString(498792), 0));
          }
          catch (System.Exception execp)
          {
            System.Exception ex;
            ex = execp;
            Borland.Delphi.Units.System.ExceptionObject = ex;
            Borland.Delphi.Units.System.ExceptionObject = null;
          }
        }
        // A stored WKT, when present, sets the layer CS.
        val = oGisDB.sqlQueryGetField(getCmd(118), 0);
        if (!Borland.Vcl.Units.Variants.VarIsNull(val) && !Borland.Vcl.Units.Variants.VarIsEmpty(val))
        {
          SetCSByWKT(LorlaRel.NDK.Units.GisDefs.VarToString(val));
        }

        oGisDB.sqlQueryClose(0);

        try
        {
          // idxCount is read here so macroMasterUpdate has a value to compare against; 0 on
          // failure.
          oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(43), new object[] { Table }), 0);
          idxCount = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlQueryGetField(getCmd(111), 0));
        }
        catch (System.Exception excepti)
        {
          System.Exception ex;
          ex = excepti;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          idxCount = 0;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
        finally
        {
          oGisDB.sqlQueryClose(0);
        }

        // Opens a query on the layer table with a resource filter on nameColumnUID, used only to
        // describe its columns: macroAddField is called for each column and flags the uid column.
        oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(45), new object[] { Table, Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(498806), new object[] { nameColumnUID }) }), 0);

        oGisDB.sqlQueryStructure(nameColumnUID, new DRAROVEL_OnLayerAddField(macroAddField));
        oGisDB.sqlQueryClose(0);
        fixGEOUID = -1;
        FFileInfo = Strings.ResourceStrings.ResolveString(498818);
      }

      /// <summary>
      ///   Open a cursor by name.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override int cursorOpen()
      {
        int result;
        int component;

        // The base assigns the cursor number; cursorSql is grown to that number plus 1 so both
        // arrays use the same index.
        result = base.cursorOpen();

        component = result + 1;
        if (component < 0)
        {
          component = 0;
        }
        System.Array.Resize( ref cursorSql, component );

        // Each open cursor gets its own empty shape objects, one per geometry kind, and starts
        // with uid search and update mode off.
        cursorSql[result].IsOpen = true;
        cursorSql[result].PointCache = new DRAROVEL_ShapePoint(null, null, false, -1, null);
        cursorSql[result].MultiPointCache = new DRAROVEL_ShapeMultiPoint(null, null, false, -1, null);
        cursorSql[result].ArcCache = new DRAROVEL_ShapeArc(null, null, false, -1, null);
        cursorSql[result].PolygonCache = new DRAROVEL_ShapePolygon(null, null, false, -1, null);
        cursorSql[result].IsUidSearch = false;
        cursorSql[result].IsUpdating = false;

        // Cursor 0 is not opened in oGisDB here, matching cursorClose, which closes only cursors
        // above 0 there.
        if (result > 0)
        {
          oGisDB.cursorOpen(result);
        }
        return result;
      }

      /// <summary>
      ///   Close a cursor by number.
      /// </summary>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void cursorClose([System.Runtime.InteropServices.In] int _cursor)
      {
        object el;
        int i;

        // Marks the cursor closed and releases its four shape objects through FreeObject, storing
        // back the reference it returns.
        cursorSql[_cursor].IsOpen = false;

        el = (cursorSql[_cursor].PointCache);
        LorlaRel.NDK.Units.GisDefs.FreeObject( ref el );
        cursorSql[_cursor].PointCache = el as DRAROVEL_ShapePoint;

        el = (cursorSql[_cursor].MultiPointCache);
        LorlaRel.NDK.Units.GisDefs.FreeObject( ref el );
        cursorSql[_cursor].MultiPointCache = el as DRAROVEL_ShapeMultiPoint;

        el = (cursorSql[_cursor].ArcCache);
        LorlaRel.NDK.Units.GisDefs.FreeObject( ref el );
        cursorSql[_cursor].ArcCache = el as DRAROVEL_ShapeArc;

        el = (cursorSql[_cursor].PolygonCache);
        LorlaRel.NDK.Units.GisDefs.FreeObject( ref el );
        cursorSql[_cursor].PolygonCache = el as DRAROVEL_ShapePolygon;

        // Trims closed entries from the end of cursorSql and stops at the first open one. Example:
        // with cursors 0, 1 and 2 open, closing 2 shrinks the array to length 2; closing 1 while 2
        // is open leaves the length at 3.
        i = ( cursorSql != null ? cursorSql.Length : 0 ) - 1;
        if (i >= 0)
        {
          do
          {
            if (!cursorSql[i].IsOpen)
            {
              System.Array.Resize( ref cursorSql, i );
            }
            else
            {
              break;
            }
            i--;
          }
          while (i != -1);
        }

        // Only cursors above 0 have an oGisDB cursor to close, and only while oGisDB exists.
        if (_cursor > 0 && oGisDB != null)
        {
          oGisDB.cursorClose(_cursor);
        }

        base.cursorClose(_cursor);
      }

      /// <summary>
      ///   Initiate a spatial query loop.
      /// </summary>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      /// <param name="_viewerCS">
      ///   if CS of the viewer is needed
      /// </param>
      /// <param name="_extent">
      ///   extent to search in
      /// </param>
      /// <param name="_query">
      ///   query string or empty for whole table
      /// </param>
      /// <param name="_shape">
      ///   shape or null
      /// </param>
      /// <param name="_de9i">
      ///   define 9-intersection
      /// </param>
      /// <param name="_skipDeleted">
      ///   if deleted shape currently will be excluded
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void cursorFirst(
        [System.Runtime.InteropServices.In] int _cursor,
        [System.Runtime.InteropServices.In] bool _viewerCS,
        [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
        [System.Runtime.InteropServices.In] string _query,
        [System.Runtime.InteropServices.In] DRAROVEL_Shape _shape,
        [System.Runtime.InteropServices.In] string _de9i,
        [System.Runtime.InteropServices.In] bool _skipDeleted
        )
      {
        System.Exception ex;
        string query;
        string cuid;

        // Copies the layer's current code pages into the database object before any query is
        // opened.
        iCodePage = CodePage;
        iOutCodePage = OutCodePage;
        iJoinCodePage = JoinCodePage;
        oGisDB.iCodePage = iCodePage;
        oGisDB.iOutCodePage = iOutCodePage;

        // Clears the shape first so a failure below leaves no stale shape behind.
        cursorSql[_cursor].CurrentShape = null;
        try
        {
          // The base stores extent, query and filters in cursorState; prepareCandidates then
          // prepares the candidates that cursorNext takes through nextCandidate once the database
          // rows run out.
          base.cursorFirstInternal(_cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted);
          prepareCandidates(_cursor);
          // Expands dialect macros in the query, replaces a resource token with the qualified uid
          // column, then checks for tokens that mark custom SQL.
          query = LorlaRel.NDK.Units.GisDefs.ExpandSQLMacros(cursorState[_cursor].Query, FSQLDialectList);
          query = LorlaRel.NDK.Units.GisDefs.ReplaceSQLToken(query, Strings.ResourceStrings.ResolveString(498888), getCmdGEOUID(1));
          cursorSql[_cursor].HasCustomSql = LorlaRel.NDK.Units.GisDefs.TestSQLTokens(query, Strings.ResourceStrings.ResolveString(498906));

          // The join key is the qualified uid column during a uid search, when JoinPrimary is
          // empty, or when JoinPrimary equals a resource name or either uid column form, ignoring
          // case; otherwise JoinPrimary itself is used.
          if (cursorSql[_cursor].IsUidSearch || Borland.Delphi.Units.System.CompareStrings( JoinPrimary , "" ) == 0 || Borland.Vcl.Units.SysUtils.CompareText( JoinPrimary , Strings.ResourceStrings.ResolveString( 498996 ) ) == 0 || Borland.Vcl.Units.SysUtils.CompareText( JoinPrimary , getCmdGEOUID( 0 ) ) == 0 || Borland.Vcl.Units.SysUtils.CompareText( JoinPrimary , getCmdGEOUID( 1 ) ) == 0 )
          {
            cuid = getCmdGEOUID(1);
          }
          else
          {
            cuid = JoinPrimary;
          }

          // Without a bounded extent or a grid there is no cell range to filter by: slot 49 while
          // the grid is being rebuilt, slot 50 joined with the index table, or slot 51 with a
          // plain SQL filter.
          if ((LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(cursorState[_cursor].RawExtent) || idxGridSize <= 0.0))
          {
            if (Borland.Delphi.Units.System.CompareStrings(query, "") == 0 || cursorSql[_cursor].HasCustomSql)
            {
              memGID = 0;
              if (cursorSql[_cursor].IsUpdating)
              {
                oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(49), new object[] { ViewFeatures }), _cursor);
              }
              else
              {
                oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(50), new object[] { ViewFeatures, nameTableIndex, cuid }), _cursor);
              }
            }
            else
            {
              memGID = 0;
              oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(51), new object[] { ViewFeatures, nameTableIndex, query, cuid }), _cursor);
           }
          }
          else
          {
            DRAROVEL_Extent rbox;
            DRAROVEL_Extent ebox;

            // With a grid, the search extent is clipped to ±1e37 and turned into a cell range the
            // same way index rows are written. Example: X from -50 to 250 with origin 0 and cell
            // 100 gives columns -1 to 2.
            rbox = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(cursorState[_cursor].Extent,
                        LorlaRel.NDK.Units.GisDefs.GisExtent(-1.0e+37, -1.0e+37, 1.0e+37, 1.0e+37));

            {
              double _temp_indexRealValue = ( rbox.XMin - idxOriginX ) / idxGridSize;
              int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
              ebox.XMin = _temp_indexIntValue;
            };

            {
              double _temp_indexRealValue = ( rbox.XMax - idxOriginX ) / idxGridSize;
              int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
              ebox.XMax = _temp_indexIntValue;
            };

            {
              double _temp_indexRealValue = ( rbox.YMin - idxOriginY ) / idxGridSize;
              int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
              ebox.YMin = _temp_indexIntValue;
            };

            {
              double _temp_indexRealValue = ( rbox.YMax - idxOriginY ) / idxGridSize;
              int _temp_indexIntValue = System.Convert.ToInt32( System.Math.Floor( _temp_indexRealValue ) );
              ebox.YMax = _temp_indexIntValue;
            };

            // Slot 48 adds the SQL filter to the cell-range query; slot 47 is used when there is
            // no filter or the filter is custom SQL.
            if (Borland.Delphi.Units.System.CompareStrings(query, "") != 0 && !cursorSql[_cursor].HasCustomSql)
            {
              memGID = 0;
              oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(48), new object[] { ViewFeatures, nameTableIndex, query,
                Borland.Delphi.Units.System.TruncToInt64(ebox.XMin), Borland.Delphi.Units.System.TruncToInt64(ebox.XMax),
                Borland.Delphi.Units.System.TruncToInt64(ebox.YMin), Borland.Delphi.Units.System.TruncToInt64(ebox.YMax), cuid }), _cursor);
            }
            else
            {
              memGID = 0;
              oGisDB.sqlQueryOpen(Borland.Vcl.Units.SysUtils.Format(getCmd(47), new object[] { ViewFeatures, nameTableIndex,
                Borland.Delphi.Units.System.TruncToInt64(ebox.XMin), Borland.Delphi.Units.System.TruncToInt64(ebox.XMax),
                Borland.Delphi.Units.System.TruncToInt64(ebox.YMin), Borland.Delphi.Units.System.TruncToInt64(ebox.YMax) }), _cursor);
            }
          }
          // SkipAdvance makes the first cursorNext read the current row instead of moving past it.
          cursorSql[_cursor].AtEnd = false;
          cursorSql[_cursor].SkipAdvance = true;
          cursorNext(_cursor);
        }
        catch (System.Exception exce)
        {
          ex = exce;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          // Any failure ends the cursor at once: it reports end instead of raising.
          cursorSql[_cursor].AtEnd = true;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }
      }

      /// <summary>
      ///   Advances to the next shape in query.
      /// </summary>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void cursorNext([System.Runtime.InteropServices.In] int _cursor)
      {
        System.Exception ex;

        try
        {
          // Loops until a shape passes the checks, the rows and candidates run out, or
          // hourglassShake asks to stop; in that last case the loop exits with no shape while
          // AtEnd stays as it was.
          while (!cursorEof(_cursor))
          {
            if (hourglassShake())
            {
              cursorSql[_cursor].CurrentShape = null;
              break;
            }

            cursorSql[_cursor].CurrentShape = null;
            // Moves to the next row unless this call comes straight from cursorFirst.
            if (!oGisDB.sqlQueryEof(_cursor) && !cursorSql[_cursor].SkipAdvance)
            {
              oGisDB.sqlQueryMoveNext(_cursor);
            }
            cursorSql[_cursor].SkipAdvance = false;
            if (!oGisDB.sqlQueryEof(_cursor))
            {
              // A row that produces no shape is skipped and the loop goes on to the next row.
              readShape(_cursor);

              if (cursorSql[_cursor].CurrentShape == null)
                continue;
            }
            // After the last database row, remaining candidates are returned; when none is left
            // the cursor ends.
            if (cursorSql[_cursor].CurrentShape == null)
            {
              cursorSql[_cursor].CurrentShape = nextCandidate(_cursor);
              if (cursorSql[_cursor].CurrentShape == null)
              {
                cursorSql[_cursor].AtEnd = true;
                Borland.Delphi.Units.System.ExceptionObject = null;
                return;
              }
            }

            // The shape is taken out of the candidate set before it is tested.
            removeCandidate(_cursor, cursorSql[_cursor].CurrentShape);
            // A shape is returned without the scope test only when all of these hold: it is not
            // editable, there is no custom SQL, Shape is null, and no viewer is painting (or
            // the shape's SmartSize is 0). Every other shape must pass isInScope. With SkipDeleted
            // set, deleted shapes never pass.
            if ((!cursorState[_cursor].SkipDeleted || !cursorSql[_cursor].CurrentShape.IsDeleted)
                && ((!cursorSql[_cursor].CurrentShape.IsEditable && !cursorSql[_cursor].HasCustomSql
                    && cursorState[_cursor].Shape == null && (Viewer == null || !Viewer.InPaint || cursorSql[_cursor].CurrentShape.SmartSize == 0))
                || (isInScope(cursorSql[_cursor].CurrentShape, _cursor))))
            {
              Borland.Delphi.Units.System.ExceptionObject = null;
              return;
            }
          }
        }
        catch (System.Exception excepti)
        {
          ex = excepti;
          Borland.Delphi.Units.System.ExceptionObject = ex;

          // Errors end the cursor instead of propagating.
          cursorSql[_cursor].AtEnd = true;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }

      }

      /// <summary>
      ///   Tests if end of query.
      /// </summary>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override bool cursorEof([System.Runtime.InteropServices.In] int _cursor)
      {
        bool result;
        // AtEnd is set by cursorFirst on failure and by cursorNext when rows and candidates are
        // exhausted or an error occurs.
        result = cursorSql[_cursor].AtEnd;
        return result;
      }

      /// <summary>
      ///   Provides read access to the Shape object for current cursor position.
      /// </summary>
      /// <param name="_cursor">
      ///   cursor number
      /// </param>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override DRAROVEL_Shape cursorShape([System.Runtime.InteropServices.In] int _cursor)
      {
        DRAROVEL_Shape result;

        // Returns the shape read by this class when there is one; otherwise the base cursor's
        // shape.
        if (cursorSql[_cursor].CurrentShape != null)
        {
          result = cursorSql[_cursor].CurrentShape;
        }
        else
        {
          result = base.cursorShape(_cursor);
        }
        return result;
      }

      /// <summary>
      ///   Disposes an instance of the class.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      protected internal override void doDestroy()
      {
        base.doDestroy();
      }

    #endregion protected internal methods/functions

    #region public implementation

      /// <summary>
      ///   Initializes a new instance of the <see cref="DRAROVEL_LayerSqlPgdbAbstract"/> class.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public DRAROVEL_LayerSqlPgdbAbstract()
      {
        // Adds the persistent and exportable subtypes to those set by the base.
        FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable;
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Build( [System.Runtime.InteropServices.In] string _path,
                                  [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
                                  [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type,
                                  [System.Runtime.InteropServices.In] DRAROVEL_DimensionType _dim
                                )
      {
        DRAROVEL_LayerSqlPgdbAbstract tmpLayer;

        // Creates storage after base.Build; read-only layers create nothing.
        base.Build( _path, _extent, _type, _dim );
        if (!IsReadOnly)
        {
          // With a path, a new instance of the same runtime type does the work on that path, with
          // a copy of the SQL parameters, the SQL-execute event and the CS, so this layer's own
          // connection settings are not touched.
          if (Borland.Delphi.Units.System.CompareStrings(_path, "") != 0)
          {
            tmpLayer = System.Activator.CreateInstance(GetType()) as DRAROVEL_LayerSqlPgdbAbstract;
            tmpLayer.FSQLParameters.Assign(FSQLParameters);
            tmpLayer.oGisDB.set_OnSQLExecute(oGisDB.get_OnSQLExecute());
            try
            {
              tmpLayer.CS = CS;
              tmpLayer.Path = _path;
              tmpLayer.macroConnect();
              try
              {
                // Creation of the shared tables runs first with failures ignored; then any
                // existing layer table is dropped, again ignoring failures, and created anew.
                try { tmpLayer.macroMasterCreate(); }
                catch (System.Exception ex)
                {
                  Borland.Delphi.Units.System.ExceptionObject = ex;
                  Borland.Delphi.Units.System.ExceptionObject = null;
                }
                try { tmpLayer.macroTableDrop(); }
                catch (System.Exception exception)
                {
                  Borland.Delphi.Units.System.ExceptionObject = exception;
                  Borland.Delphi.Units.System.ExceptionObject = null;
                }
                tmpLayer.macroTableCreate( _extent, _type );
              }
              finally
              {
                // The helper always disconnects and is freed, even when table creation throws.
                tmpLayer.macroDisconnect();
              }
            }
            finally
            {
              object cderef_tmpLayer;
              cderef_tmpLayer = tmpLayer;
              LorlaRel.NDK.Units.GisDefs.FreeObject( ref cderef_tmpLayer );
              tmpLayer = cderef_tmpLayer as DRAROVEL_LayerSqlPgdbAbstract;
            }
          }
          else
          {
            // Without a path the layer itself connects; nothing is dropped on this path, and
            // errors from macroMasterCreate are ignored.
            macroConnect();
            try
            {
              try { macroMasterCreate(); }
              catch (System.Exception exc)
              {
                System.Exception ex;
                ex = exc;
                Borland.Delphi.Units.System.ExceptionObject = ex;
                Borland.Delphi.Units.System.ExceptionObject = null;
              }
              macroTableCreate( _extent, _type );
            }
            finally
            {
              macroDisconnect();
            }
          }
        }
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void ImportLayer( [System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer,
                                        [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
                                        [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type,
                                        [System.Runtime.InteropServices.In] string _scope,
                                        [System.Runtime.InteropServices.In] bool _truncated
                                      )
      {
        DRAROVEL_Shape shp;
        uint busyAll;
        DRAROVEL_ShapeType shapeType;
        int busyThis;
        DRAROVEL_Shape res;
        DRAROVEL_LayerVectorEnumerator iter;
        bool isFirst;
        int maxWidth;
        bool busyBreak;
        string fi;
        object cderef_res;
        object cderef_iter;

        busyBreak = false;

        // Replaces this layer's contents with the shapes of _layer inside _extent and _scope;
        // read-only layers and a null source do nothing.
        if (!IsReadOnly && _layer != null)
        {
          busyAll = 0;
          busyThis = _layer.GetLastUid();
          Extent = _layer.Extent;
          shapeType = _type;
          isFirst = true;
          // An unknown _type means take the source's default type; if that is unknown too, every
          // shape type is accepted below.
          if (shapeType == DRAROVEL_ShapeType.gisShapeTypeUnknown)
          {
            shapeType = _layer.DefaultShapeType;
          }

          if (_layer.Viewer != null)
          {
            _layer.Viewer.BusyPrepare(_layer, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name }));
          }
          if (AssignedEventBusy())
          {
            FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, busyBreak));
          }

          // The view name is kept so the outer finally can restore it after the rebuild, which
          // runs with ViewFeatures cleared.
          fi = FViewFeatures;

          try
          {
            // Drops the existing layer table on its own connection; any failure there is ignored.
            try
            {
              macroConnect();
              macroTableDrop();
              macroDisconnect();
            }
            catch (System.Exception exce)
            {
              System.Exception ex;
              ex = exce;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            ViewFeatures = "";

            // Rebuilds an empty layer with a zero extent; macroMasterUpdate at the end writes the
            // real extent.
            Build( Path, LorlaRel.NDK.Units.GisDefs.GisExtent( 0.0, 0.0, 0.0, 0.0 ), shapeType, _layer.DefaultDimension );
            macroConnect();
            ViewFeatures = "";

            // The field list is rebuilt from the source and the table altered to add those columns
            // before any shape is written.
            Fields.Clear();
            ImportStructure(_layer);
            try { maxWidth = Borland.Vcl.Units.SysUtils.StrToInt(getCmd(91)); }
            catch (System.Exception exception)
            {
              System.Exception ex;
              ex = exception;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              maxWidth = 16;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            PrepareExportFieldNames(maxWidth);
            macroTableAlter(this);
            macroUpdateStart();
            try
            {
              iter = _layer.Loop(_extent, _scope).GetEnumerator();
              try
              {
                while (iter.MoveNext())
                {
                  shp = iter.GetCurrent();
                  {
                    // Each shape is prepared for this layer with PrepareExportShape, given the CS,
                    // the extent and the truncation flag; a null result skips the shape.
                    res = shp.PrepareExportShape(CS, _extent, _truncated, true);
                    if (res != null)
                    {
                      try
                      {
                        if (!res.IsDeleted)
                        {
                          {
                            // Only shapes of the chosen type are written, as new rows with fresh
                            // uids; the first sets Extent and later ones grow it.
                            if (res.ShapeType == shapeType ||
                                shapeType == DRAROVEL_ShapeType.gisShapeTypeUnknown)
                            {
                              if (isFirst)
                              {
                                Extent = res.Extent;
                                isFirst = false;
                              }
                              else
                              {
                                Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, res.Extent);
                              }
                              macroShapeUpdate(res, true);
                            }
                          }
                        }
                      }
                      finally
                      {
                        // The prepared shape is freed only when it is a different object from the
                        // source shape.
                        if (!object.Equals(shp, res))
                        {
                          cderef_res = res;
                          LorlaRel.NDK.Units.GisDefs.FreeObject( ref cderef_res );
                          res = cderef_res as DRAROVEL_Shape;
                        }
                      }
                    }
                    if (_layer.Viewer != null)
                    {
                      // Progress goes out when busyAll is 1, 101, 201 and so on; a break request
                      // from the viewer stops the import.
                      if ((busyAll %
                          100) == 1)
                      {
                        _layer.Viewer.BusyShake(_layer, shp.Uid,
                          busyThis, ref busyBreak);
                        if (busyBreak)
                          break;
                      }
                    }
                    if (AssignedEventBusy())
                    {
                      if ((busyAll % 100) == 1)
                      {
                        FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(shp.Uid, busyThis, busyBreak));
                      }
                    }
                  }
                  busyAll++;
                }
              }
              finally
              {
                cderef_iter = iter;
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref cderef_iter );
                iter = cderef_iter as DRAROVEL_LayerVectorEnumerator;
              }
            }
            finally
            {
              // Runs after a break or an error too: writes the settings and rebuilds the grid for
              // the final extent, closes the table handles and clears the modified flag.
              macroMasterUpdate(Extent, shapeType, "");
              macroUpdateEnd();
              FIsModified = false;
            }
          }
          finally
          {
            try
            {
              // Disconnect errors are ignored so the view name is still restored and the busy
              // state released.
              macroDisconnect();
            }
            catch (System.Exception exceptio)
            {
              System.Exception ex;
              ex = exceptio;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            ViewFeatures = fi;

            if (_layer.Viewer != null)
            {
              _layer.Viewer.BusyRelease(_layer);
            }
            if (AssignedEventBusy())
            {
              FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, busyBreak));
            }
          }
        }
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void MergeLayer([System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer,
                                      [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
                                      [System.Runtime.InteropServices.In] DRAROVEL_ShapeType _type,
                                      [System.Runtime.InteropServices.In] string _scope,
                                      [System.Runtime.InteropServices.In] bool _truncated,
                                      [System.Runtime.InteropServices.In] bool _restrict)
      {
        DRAROVEL_Shape shp;
        uint busyAll;
        DRAROVEL_ShapeType shapeType;
        int busyThis;
        DRAROVEL_Shape res;
        DRAROVEL_LayerVectorEnumerator iter;
        bool isFirst;
        int maxWidth;
        bool busyBreak;
        object cderef_res;
        object cderef_iter;

        busyBreak = false;

        if (!IsReadOnly && _layer != null)
        {
          // Appends the source's shapes to the existing table without dropping or rebuilding it.
          macroConnect();
          busyThis = _layer.GetLastUid();
          Extent = Extent;
          // A whole-world extent counts as unset, so the first merged shape replaces it; otherwise
          // shapes grow the current extent.
          if (LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(Extent))
          {
            isFirst = true;
          }
          else
          {
            isFirst = false;
          }
          busyAll = 0;
          shapeType = _type;

          if (_layer.Viewer != null)
          {
            _layer.Viewer.BusyPrepare(_layer, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name }));
          }
          if (AssignedEventBusy())
          {
            FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, busyBreak));
          }

          try
          {
            try { maxWidth = Borland.Vcl.Units.SysUtils.StrToInt(getCmd(91)); }
            catch (System.Exception exce)
            {
              System.Exception ex;
              ex = exce;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              maxWidth = 16;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
            // Both layers get export names for the same width before MergeStructure aligns the
            // field lists.
            PrepareExportFieldNames(maxWidth);
            _layer.PrepareExportFieldNames(maxWidth, !object.Equals(this, _layer));

            MergeStructure( _layer, _restrict, true );

            macroUpdateStart();
            try
            {
              iter = _layer.Loop(_extent, _scope).GetEnumerator();
              try
              {
                while (iter.MoveNext())
                {
                  shp = iter.GetCurrent();
                  {
                    res = shp.PrepareExportShape(CS, _extent, _truncated, true);
                    if (res != null)
                    {
                      try
                      {
                        if (!res.IsDeleted)
                        {
                          {
                            if (res.ShapeType == shapeType ||
                                shapeType == DRAROVEL_ShapeType.gisShapeTypeUnknown)
                            {
                              if (isFirst)
                              {
                                Extent = res.Extent;
                                isFirst = false;
                              }
                              else
                              {
                                Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, res.Extent);
                              }
                              macroShapeUpdate(res, true);
                            }
                          }
                        }
                      }
                      finally
                      {
                        if (!object.Equals(shp, res))
                        {
                          cderef_res = res;
                          LorlaRel.NDK.Units.GisDefs.FreeObject( ref cderef_res );
                          res = cderef_res as DRAROVEL_Shape;
                        }
                      }
                    }
                    if (_layer.Viewer != null)
                    {
                      if ((busyAll %
                          100) == 1)
                      {
                        _layer.Viewer.BusyShake(_layer, shp.Uid,
                          busyThis, ref busyBreak);
                        if (busyBreak)
                          break;
                      }
                    }
                    if (AssignedEventBusy())
                    {
                      if ((busyAll % 100) == 1)
                      {
                        FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(shp.Uid, busyThis, busyBreak));
                      }
                    }
                  }
                  busyAll++;
                }
              }
              finally
              {
                cderef_iter = iter;
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref cderef_iter );
                iter = cderef_iter as DRAROVEL_LayerVectorEnumerator;
              }
            }
            finally
            {
              // Same closing steps as ImportLayer, passing Table as the name.
              macroMasterUpdate(Extent, shapeType, Table);
              macroUpdateEnd();
              FIsModified = false;
            }
          }
          finally
          {
            if (_layer.Viewer != null)
            {
              _layer.Viewer.BusyRelease(_layer);
            }
            if (AssignedEventBusy())
            {
              FireEventBusy(_layer, new DRAROVEL_BusyEventArgs(-1, -1, busyBreak));
            }
          }
        }
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override Borland.Vcl.TStrings GetAvailableLayers()
      {
        Borland.Vcl.TStrings result;
        int i;
        DRAROVEL_ShapeType gtype;
        Borland.Vcl.TStrings tmp;
        string nam;

        // Lists layers from slot 39: column 0 is the name and column 1 the type code, stored as
        // the object of each entry.
        tmp = new Borland.Vcl.TStringList();
        try
        {
          macroConnect();
          try
          {
            try
            {
              oGisDB.sqlQueryOpen(getCmd(39), 0);
              while (!oGisDB.sqlQueryEof(0))
              {
                nam = LorlaRel.NDK.Units.GisDefs.VarToString(oGisDB.sqlQueryGetFieldById(0, 0));
                i = LorlaRel.NDK.Units.GisDefs.VarToInt32(oGisDB.sqlQueryGetFieldById(1, 0));
                // The code goes through the shape type and back, so 1 to 4 are kept and any other
                // code becomes 0. Example: 5 maps to unknown and is stored as 0.
                switch (i)
                {
                  case 1: gtype = DRAROVEL_ShapeType.gisShapeTypePoint; break;
                  case 2: gtype = DRAROVEL_ShapeType.gisShapeTypeMultiPoint; break;
                  case 3: gtype = DRAROVEL_ShapeType.gisShapeTypeArc; break;
                  case 4: gtype = DRAROVEL_ShapeType.gisShapeTypePolygon; break;
                  default: gtype = DRAROVEL_ShapeType.gisShapeTypeUnknown; break;
                }
                switch (gtype)
                {
                  case DRAROVEL_ShapeType.gisShapeTypePoint: i = 1; break;
                  case DRAROVEL_ShapeType.gisShapeTypeMultiPoint: i =
                        2; break;
                  case DRAROVEL_ShapeType.gisShapeTypeArc: i =
                        3; break;
                  case DRAROVEL_ShapeType.gisShapeTypePolygon: i =
                        4; break;
                  case DRAROVEL_ShapeType.gisShapeTypeComplex: i =
                        5; break;
                  case DRAROVEL_ShapeType.gisShapeTypeUnknown: i =
                        0; break;
                  default:
                    i = 0; break;
                }
                tmp.AddObject(nam, i);
                oGisDB.sqlQueryMoveNext(0);
              }
            }
            catch (System.Exception exceptio)
            {
              // Query errors are swallowed; entries read so far are kept.
              System.Exception ex;
              ex = exceptio;
              Borland.Delphi.Units.System.ExceptionObject = ex;
              Borland.Delphi.Units.System.ExceptionObject = null;
            }
          }
          finally
          {
            oGisDB.sqlQueryClose(0);
            macroDisconnect();
          }
        }
        catch (System.Exception except)
        {
          // Connection errors are swallowed too, giving an empty list.
          System.Exception ex;
          ex = except;
          Borland.Delphi.Units.System.ExceptionObject = ex;
          Borland.Delphi.Units.System.ExceptionObject = null;
        }

        result = tmp;

        return result;
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override DRAROVEL_Shape GetShape([System.Runtime.InteropServices.In] int _uid, [System.Runtime.InteropServices.In] int _cursor)
      {
        DRAROVEL_Shape result;
        DRAROVEL_Extent rbox;

        // Lookup order: the base layer, the cursor's current shape, a forward scan of the cursor,
        // and finally a new uid query.
        result = base.GetShape(_uid, _cursor);

        if (result == null)
        {
          if (cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid)
          {
            result = cursorShape(_cursor);
          }
          else
          {
            // Scans forward from the current position; shapes before it are not revisited.
            while( !cursorEof( _cursor ) )
            {
              cursorNext( _cursor );
              if (cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid)
              {
                result = cursorShape(_cursor);
                break;
              }
            }

            if (result == null)
            {
              // IsUidSearch makes cursorFirst use the qualified uid column as join key while this
              // query opens; the finally block clears it even if opening fails.
              cursorSql[_cursor].IsUidSearch =
                  true;
              try
              {
                {
                  rbox = LorlaRel.NDK.Units.GisDefs.GisWholeWorld();
                }
                // Slot 90 is formatted with the uid column and _uid, then the same column and _uid
                // + 500; only the first shape returned is compared with _uid.
                cursorFirst(_cursor, false, rbox, Borland.Vcl.Units.SysUtils.Format(getCmd(90), new object[] { getCmdGEOUID(0), _uid, getCmdGEOUID(0), _uid + 500 }), null, "", true);
              }
              finally
              {
                cursorSql[_cursor].IsUidSearch = false;
              }
              if (cursorShape(_cursor) != null && cursorShape(_cursor).Uid == _uid)
              {
                result = cursorShape(_cursor);
              }
            }
          }
        }

        return result;
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override int GetLastUid()
      {
        int result;
        int val;
        // Returns the larger of the value from macroUidLast and the base value. Example: table 40
        // and base 45 give 45.
        val = macroUidLast();

        result = base.GetLastUid();
        if (val > result)
        {
          result = val;
        }

        return result;
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override int GetNewUid()
      {
        int result;
        // Each call writes a row, so the returned number is held in the table.
        result = macroUidReserve();
        return result;
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void SaveData()
      {
        int i;
        int iter;
        DRAROVEL_Shape shp;
        uint busyAll;
        int count;
        bool isFirst;
        int iStop;
        bool succeeded;
        bool busyBreak;

        if (!IsReadOnly)
        {
          // Copies the current code pages before saving, as cursorFirst also does.
          iCodePage = CodePage;
          iOutCodePage = OutCodePage;
          iJoinCodePage = JoinCodePage;
          base.SaveData();

          busyAll = 0;
          count = Items.Count;
          busyBreak = false;

          if (Viewer != null)
          {
            Viewer.BusyPrepare(this, Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name }));
          }

          try
          {
            // Connects and brings the table columns in line with the field list before writing
            // rows.
            macroConnect();
            macroTableAlter(this);
            isFirst = true;
            succeeded = false;

            macroUpdateStart();
            try
            {
              iStop = 0;
              iter = Items.Count - 1;
              i = iStop;
              if (iter >= i)
              {
                iter++;
                do
                {
                  shp = Items[i] as DRAROVEL_Shape;
                  // Only modified shapes are written: deleted ones are removed by uid, others
                  // updated in place under their own uid.
                  if (shp.IsModified)
                  {
                    if (shp.IsModified)
                    {
                      if (shp.IsDeleted)
                      {
                        macroShapeDelete(shp.Uid);
                      }
                      else
                      {
                        if (isFirst)
                        {
                          // The first updated shape replaces an unset (no-world or whole-world)
                          // extent; every updated shape then grows it.
                          if (LorlaRel.NDK.Units.GisDefs.GisIsNoWorld(Extent) || LorlaRel.NDK.Units.GisDefs.GisIsWholeWorld(Extent))
                          {
                            Extent = shp.Extent;
                          }
                          isFirst = false;
                        }
                        Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent(Extent, shp.Extent);
                        macroShapeUpdate(shp, false);
                        busyAll++;
                        // Progress uses the item position and the item count; a break stops
                        // writing the remaining items.
                        if ((busyAll % 100) == 1)
                        {
                          if (Viewer != null)
                          {
                            Viewer.BusyShake(this, i + 1, count, ref busyBreak);
                            if (busyBreak)
                              break;
                          }
                        }
                      }
                    }
                  }
                  i++;
                }
                while (i != iter);
              }
              // succeeded stays false after a break or an exception.
              succeeded = !busyBreak;
            }
            finally
            {
              // Only a completed save writes the new extent (when at least one shape was updated)
              // and clears the pending items; otherwise Items keep their changes.
              if (succeeded)
              {
                if (!isFirst)
                {
                  macroMasterUpdate(Extent, DefaultShapeType, Table);
                }
                Items.Clear();
              }
              // Handles are closed, the modified flag cleared and cursor 0's current shape dropped
              // on every exit.
              macroUpdateEnd();
              FIsModified = false;
              cursorSql[0].CurrentShape = null;
            }
          }
          finally
          {
            if (Viewer != null)
            {
              Viewer.BusyRelease(this);
            }
          }
        }
      }

      /// <inheritdoc />
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override void Dormant()
      {
        // Besides the base work, closes the shared query and both table handles.
        base.Dormant();
        oGisDB.sqlQueryClose(0);
        oGisDB.sqlTableClose(0);
        oGisDB.sqlTableClose(1);
      }

      /// <summary> 
      ///   Table for master meta-layer.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public string TableMaster
      { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
          string result;

          result = getTableMaster();
          return result;
        }
      }
      /// <summary> 
      ///   Name of the dataset.
      /// </summary>
      [System.ComponentModel.Browsable(false)]
      public string Dataset
      { [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        get {
          string result;
          result = nameDataset;
          return result;
        }
      }

    #endregion public implementation

    #region internal functions
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static DRAROVEL_LayerSqlPgdbAbstract()
    {
      // Runs the GisLayerSqlPgdb unit's class constructor before this type is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlPgdb ).TypeHandle );
    }
    /// <summary>
    ///   Remove the field metadata of a column.
    /// </summary>
    /// <param name="_layer">
    ///   layer
    /// </param>
    /// <param name="_name">
    ///   name of the field
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void deleteFieldInfo([System.Runtime.InteropServices.In] DRAROVEL_LayerSqlPgdbAbstract _layer, [System.Runtime.InteropServices.In] string _name)
    {
      // Removes a column's metadata with slot 54, formatted with the name and the table;
      // exceptions propagate to the caller.
      _layer.oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(_layer.getCmd(54), new object[] { _name, _layer.Table }));
    }
    /// <summary>
    ///   Register the field metadata of a new column.
    /// </summary>
    /// <param name="_layer">
    ///   layer
    /// </param>
    /// <param name="_name">
    ///   name of the new column
    /// </param>
    /// <param name="_type">
    ///   field type
    /// </param>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void registerFieldInfo([System.Runtime.InteropServices.In] DRAROVEL_LayerSqlPgdbAbstract _layer, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] DRAROVEL_FieldType _type)
    {
      // Registers a new column with template 70: the name three times, then 1, 0, 1 and the table,
      // the same flags macroTableCreate uses for the geometry column.
      _layer.oGisDB.sqlExec(Borland.Vcl.Units.SysUtils.Format(_layer.getCmd(70), new object[]
    {
      _name,
      _name,
      _name,
      1,
      0,
      1,
      _layer.Table
    }));
    }
    #endregion internal functions

    #region internal nested types/structures
        /// <summary>
        /// Class metadata for this layer type, with the SQL-abstract class info as its parent.
        /// </summary>
        [System.CLSCompliant(false), System.Runtime.InteropServices.ComVisible(false)]
        public class PgdbLayerClassInfo : DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType
        {

          /// <summary>
          /// Shared instance created by the static constructor.
          /// </summary>
          public static DRAROVEL_LayerSqlPgdbAbstract.PgdbLayerClassInfo Instance409;
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public PgdbLayerClassInfo()
          {
            FInstanceTypeHandle = typeof(DRAROVEL_LayerSqlPgdbAbstract).TypeHandle;
            FClassParent = DRAROVEL_LayerVectorSqlAbstract.SqlAbstractClassType.Instance;
          }
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] static PgdbLayerClassInfo()
          {
            Instance409 = new DRAROVEL_LayerSqlPgdbAbstract.PgdbLayerClassInfo();
            // Also forces the layer type's static constructor to run.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerSqlPgdbAbstract).TypeHandle);
          }
          /// <inheritdoc />
          [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] public override object CreateInstance()
          {
            // Returns null; the described class is abstract.
            return null;
          }
        }

    #endregion internal nested types/structures
    #region internal nested types/structures

      /// <summary>
      ///   Inner cursor state.
      /// </summary>
      [System.Runtime.InteropServices.StructLayout( System.Runtime.InteropServices.LayoutKind.Sequential, Pack = 8 )]
      public struct CursorSqlState
      {
        #region public fields
        /// <summary>
        /// Set by cursorOpen and cleared by cursorClose, which trims closed entries from the end of
        /// the array.
        /// </summary>
        public bool IsOpen;
        /// <summary>
        /// True right after cursorFirst so the first cursorNext reads the current row.
        /// </summary>
        public bool SkipAdvance;
        public bool AtEnd;
        /// <summary>
        /// Set by GetShape during its uid query to change the join key chosen in cursorFirst.
        /// </summary>
        public bool IsUidSearch;
        /// <summary>
        /// Set during the grid rebuild in macroMasterUpdate so cursorFirst opens a query without
        /// the index table.
        /// </summary>
        public bool IsUpdating;
        /// <summary>
        /// Set when the expanded query contains custom-SQL tokens; such a query is not used as the
        /// SQL filter, and its shapes always go through isInScope in cursorNext.
        /// </summary>
        public bool HasCustomSql;
        public DRAROVEL_Shape CurrentShape;
        /// <summary>
        /// Per-cursor shape objects, created in cursorOpen and released in cursorClose.
        /// </summary>
        public DRAROVEL_ShapePoint PointCache;
        public DRAROVEL_ShapeArc ArcCache;
        public DRAROVEL_ShapePolygon PolygonCache;
        public DRAROVEL_ShapeMultiPoint MultiPointCache;
        #endregion

        #region internal implementation
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static CursorSqlState()
        {
          // Runs the same unit initialization as the enclosing class.
          System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor( typeof( LorlaRel.NDK.Units.GisLayerSqlPgdb ).TypeHandle );
        }
        #endregion
      }
    #endregion internal nested types/structures
    }

  #endregion Interface
}//ns
