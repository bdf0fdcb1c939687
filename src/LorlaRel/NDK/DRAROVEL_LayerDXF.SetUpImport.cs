/*
 * Loads a text file named by Path into this layer and writes a vector layer's shapes back out as a
 * file of the same kind. setUp reads the stream in two passes: a loop that runs before the
 * entities, handing matching groups to table, block, extent and layer-type readers, and then an
 * entity loop that hands each group code 0 match to a shape reader. After the second pass, setUp
 * merges sub-layer extents and fields, can clip items to the header extent, and fills FlagsByName.
 * ImportLayer writes to a temporary file and swaps it into place, keeping a backup. The
 * constructor creates the sorted lookup lists that setUp uses and then frees; doDestroy frees
 * whatever is left. The indexer and Layers give callers access to the same FlagsByName list.
 */
using System.Runtime.InteropServices;
using Borland.Vcl;
namespace LorlaRel.NDK
{
    /// <summary>
    /// DXF vector layer class.
    /// </summary>
    public partial class DRAROVEL_LayerDXF : DRAROVEL_LayerVector
    {
        /// <summary>
        /// Adds up to nine attribute fields to _layer: four strings of width 1, one number of width
        /// 18 with 6 decimals, and four numbers of width 5. A field is added only when FindField
        /// returns a negative index for its lookup name. Each check resolves one resource id for
        /// the lookup and a different id for the name it adds. setUp calls this before any shape is
        /// read, so the fields exist when shapes are created.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void AddDefaultFields([System.Runtime.InteropServices.In]DRAROVEL_LayerVector _layer)
        {
            if (_layer.FindField(Strings.ResourceStrings.ResolveString(351392)) < 0)
            {
                _layer.AddFieldInternal(Strings.ResourceStrings.ResolveString(351416), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            }
            if (_layer.FindField(Strings.ResourceStrings.ResolveString(351440)) < 0)
            {
                _layer.AddFieldInternal(Strings.ResourceStrings.ResolveString(351460), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            }
            if (_layer.FindField(Strings.ResourceStrings.ResolveString(351480)) < 0)
            {
                _layer.AddFieldInternal(Strings.ResourceStrings.ResolveString(351502), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            }
            if (_layer.FindField(Strings.ResourceStrings.ResolveString(351524)) < 0)
            {
                _layer.AddFieldInternal(Strings.ResourceStrings.ResolveString(351554), DRAROVEL_FieldType.gisFieldTypeNumber, 18, 6);
            }
            if (_layer.FindField(Strings.ResourceStrings.ResolveString(351584)) < 0)
            {
                _layer.AddFieldInternal(Strings.ResourceStrings.ResolveString(351606), DRAROVEL_FieldType.gisFieldTypeString, 1, 0);
            }
            if (_layer.FindField(Strings.ResourceStrings.ResolveString(351628)) < 0)
            {
                _layer.AddFieldInternal(Strings.ResourceStrings.ResolveString(351662), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
            }
            if (_layer.FindField(Strings.ResourceStrings.ResolveString(351696)) < 0)
            {
                _layer.AddFieldInternal(Strings.ResourceStrings.ResolveString(351718), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
            }
            if (_layer.FindField(Strings.ResourceStrings.ResolveString(351740)) < 0)
            {
                _layer.AddFieldInternal(Strings.ResourceStrings.ResolveString(351764), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
            }
            if (_layer.FindField(Strings.ResourceStrings.ResolveString(351788)) < 0)
            {
                _layer.AddFieldInternal(Strings.ResourceStrings.ResolveString(351824), DRAROVEL_FieldType.gisFieldTypeNumber, 5, 0);
            }
        }

        /// <inheritdoc/>
        protected internal override void setUp()
        {
            int idx, subLast, itemLast;
            bool entitiesFound;
            // Object locals that hold each field while FreeObject, which takes an object by ref,
            // releases it.
            object streamObj, stylesObj, colorsObj, lineStylesObj, brushesObj, blocksObj;
            // The base setup runs first, so inherited state is ready before any parsing touches
            // the layer.
            base.setUp();
            // Parsing only happens when Path is not empty. With an empty path the layer keeps only
            // the base setup, but the file age and FFileInfo steps at the end still run.
            if (Borland.Delphi.Units.System.CompareStrings( Path, string.Empty ) != 0)
            {
                // The default fields are added to this same layer before the stream is opened, so
                // the shape readers below find them in place.
                AddDefaultFields( this );
                // The stream is kept in a field rather than a local; none of the helper readers
                // below take a stream argument.
                DataStream = new DRAROVEL_BufferedFileStream( Path, DRAROVEL_StreamMode.gisStreamRead );
                // Both code pages are copied from the layer so the text is decoded the same way
                // the layer is set to.
                DataStream.CodePage = CodePage;
                DataStream.OutCodePage = OutCodePage;
                if (Viewer != null)
                {
                    // The busy message names the layer. The matching BusyRelease is in the outer
                    // finally, so it is called even when parsing fails.
                    Viewer.BusyPrepare( this, Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_READ, new object[] { Name } ) );
                }
                try
                {
                    // All parse state is reset here, so every setUp starts from a clean cursor and
                    // zeroed counters.
                    LineNumber = 0;
                    ShapeCount = 0;
                    AuxCounter = 0;
                    // AtEnd is computed up front. For an empty file, Position 0 is at least Size
                    // 0, so AtEnd is true and both parse loops are skipped.
                    AtEnd = DataStream.Position >= DataStream.Size;
                    CurrentValue = string.Empty;
                    HasHeader = false;
                    // The identity values are copied into the 4x4 arrays the constructor
                    // allocated; 16 is their total element count, so the arrays must exist before
                    // setUp.
                    System.Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.CreateIdentityMatrix(), ExtentMatrix, 16 );
                    System.Array.Copy( LorlaRel.NDK.Units.GisLayerDXF.CreateIdentityMatrix(), TransformMatrix, 16 );
                    // WorldExtent3D starts as the no-world value. The clipping step after parsing
                    // then does nothing unless an extent reader replaces it.
                    WorldExtent3D = LorlaRel.NDK.Units.GisDefs.GisNoWorld3D();
                    // The first line is read and compared with a resource string. On a match the
                    // stream jumps to byte 32. Otherwise it rewinds to 0, so that first line is
                    // parsed again as ordinary data.
                    if (Borland.Delphi.Units.System.CompareStrings( DataStream.ReadLine(), Strings.ResourceStrings.ResolveString( 351860 ) ) == 0)
                    {
                        HasHeader = true;
                        DataStream.Position = 32L;
                    }
                    else
                    {
                        DataStream.Position = 0L;
                    }
                    try
                    {
                        // The first loop scans until a group code 0 terminator or the end of the
                        // stream. A group code 2 match sets entitiesFound and leaves the loop at
                        // once, before ReadGroupValue runs.
                        entitiesFound = false;
                        while (!AtEnd && !IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352006 ) ))
                        {
                            // After any branch except the break, the loop still calls
                            // ReadGroupValue, so every pass moves forward at least one group.
                            if (IsGroupMatch( 9, Strings.ResourceStrings.ResolveString( 351900 ) ))
                            {
                                ParseLayerType();
                            }
                            else if (IsGroupMatch( 2, Strings.ResourceStrings.ResolveString( 351920 ) ))
                            {
                                ReadTables();
                            }
                            else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 351936 ) ))
                            {
                                IndexBlock();
                            }
                            else if (IsGroupMatch( 9, Strings.ResourceStrings.ResolveString( 351950 ) ))
                            {
                                ReadExtentMin();
                            }
                            else if (IsGroupMatch( 9, Strings.ResourceStrings.ResolveString( 351968 ) ))
                            {
                                ReadExtentMax();
                            }
                            else if (IsGroupMatch( 2, Strings.ResourceStrings.ResolveString( 351986 ) ))
                            {
                                entitiesFound = true;
                                break;
                            }
                            ReadGroupValue();
                        }
                        // If no reader filled PendingLines, it starts as a copy of FlagsByName.
                        // Because the list is sorted and ignores duplicates, copying and adding
                        // never create repeated names.
                        if (PendingLines.Count == 0)
                        {
                            PendingLines.AddStrings( FlagsByName );
                        }
                        if (PendingLines.Count > 0)
                        {
                            // One extra fixed entry is added with object 1, but only when the list
                            // already holds at least one name.
                            PendingLines.AddObject( Strings.ResourceStrings.ResolveString( 352016 ), 1 );
                        }
                        // CreateSubLayers is called once: after the pass before the entities has
                        // gathered its tables and blocks, and before any entity is read.
                        CreateSubLayers();
                        if (entitiesFound)
                        {
                            // This moves past the group that matched the section name when the
                            // first loop broke out.
                            ReadGroupValue();
                            // Three different names go to ReadText, and any group with no match is
                            // consumed by ReadGroupValue. Matched branches do not call
                            // ReadGroupValue afterwards, so progress through the stream depends on
                            // each reader moving the stream on.
                            while (!AtEnd && !IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352288 ) ))
                            {
                                if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352022 ) ))
                                {
                                    ReadPoint();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352036 ) ))
                                {
                                    ReadText();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352048 ) ))
                                {
                                    ReadText();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352062 ) ))
                                {
                                    ReadText();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352078 ) ))
                                {
                                    // The insert reader gets an empty string for this top-level
                                    // call.
                                    ReadInsert( string.Empty );
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352094 ) ))
                                {
                                    ReadFace3D();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352108 ) ))
                                {
                                    Read3DFace();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352124 ) ))
                                {
                                    ReadPolyline2();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352140 ) ))
                                {
                                    ReadLine();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352152 ) ))
                                {
                                    ReadPolyline();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352166 ) ))
                                {
                                    ReadArc();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352176 ) ))
                                {
                                    ReadEllipse();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352194 ) ))
                                {
                                    ReadCircle();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352210 ) ))
                                {
                                    ReadEntity();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352230 ) ))
                                {
                                    ReadLine2();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352254 ) ))
                                {
                                    ReadPoints3D();
                                }
                                else if (IsGroupMatch( 0, Strings.ResourceStrings.ResolveString( 352274 ) ))
                                {
                                    ReadPolygons();
                                }
                                else
                                {
                                    ReadGroupValue();
                                }
                            }
                        }
                        // Each sub-layer's extent is widened into the layer Extent, and its fields
                        // are merged into this layer's structure. subLast is raised to an
                        // exclusive bound for the do-while. For example, with 3 sub-layers subLast
                        // goes from 2 to 3 and idx runs 0, 1, 2. With none, subLast is -1 and the
                        // loop is skipped.
                        if (SubLayers != null)
                        {
                            subLast = SubLayers.Count - 1;
                            idx = 0;
                            if (subLast >= idx)
                            {
                                subLast++;
                                do
                                {
                                    Extent = LorlaRel.NDK.Units.GisDefs.GisMaxExtent( (( DRAROVEL_LayerVector )SubLayers[idx]).Extent, Extent );
                                    MergeStructure( (( DRAROVEL_LayerVector )SubLayers[idx]), false );
                                    idx++;
                                } while (idx != subLast);
                            }
                        }
                        // Clipping needs both ForceExtentFlag and a real header extent. Extent is
                        // intersected with the X/Y part of WorldExtent3D, and items whose extent
                        // does not touch the result are deleted.
                        if (ForceExtentFlag && !LorlaRel.NDK.Units.GisDefs.GisIsNoWorld3D( WorldExtent3D ))
                        {
                            Extent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent( Extent, LorlaRel.NDK.Units.GisDefs.GisExtent( WorldExtent3D.XMin, WorldExtent3D.YMin, WorldExtent3D.XMax, WorldExtent3D.YMax ) );
                            // The loop walks backwards, so Delete never shifts an index that has
                            // not yet been visited.
                            for (idx = Items.Count - 1; idx >= 0 ; --idx)
                            {
                                if (!LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent( (( DRAROVEL_Shape )Items[idx]).Extent, Extent ))
                                {
                                    Items.Delete( idx );
                                }
                            }
                        }
                        // If FlagsByName is still empty, it is filled with each item's value of
                        // one field as a string, each with object 1. Because the list is sorted
                        // and ignores duplicates, four shapes with values A, B, A, C leave three
                        // entries.
                        if (FlagsByName.Count == 0)
                        {
                            itemLast = Items.Count - 1;
                            idx = 0;
                            if (itemLast >= idx)
                            {
                                itemLast++;
                                do
                                {
                                    FlagsByName.AddObject( LorlaRel.NDK.Units.GisDefs.VarToString( (( DRAROVEL_Shape )Items[idx]).GetField( Strings.ResourceStrings.ResolveString( 352298 ) ) ), 1 );
                                    idx++;
                                } while (idx != itemLast);
                            }
                        }
                    }
                    catch (System.Exception ex)
                    {
                        // Any parse failure is recorded as the current exception object and then
                        // replaced by an EGIS_Exception that carries Path and the LineNumber
                        // reached, so the caller sees where reading stopped.
                        System.Object exObj = ex;
                        Borland.Delphi.Units.System.ExceptionObject = exObj;
                        throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT, Path, LineNumber );
                    }
                }
                finally
                {
                    // This cleanup runs on success and on failure alike: the layer is marked
                    // unmodified, the busy state is released, and the stream and five lookup lists
                    // are freed. FlagsByName and PendingLines are kept; doDestroy frees them.
                    FIsModified = false;
                    if (Viewer != null)
                    {
                        Viewer.BusyRelease( this );
                    }
                    // Each field is copied into an object local, freed through the ref parameter,
                    // and then cast back. The field ends up holding whatever FreeObject leaves in
                    // the local.
                    streamObj = DataStream;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref streamObj );
                    DataStream = streamObj as DRAROVEL_BufferedStream;
                    stylesObj = StyleNames;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref stylesObj );
                    StyleNames = stylesObj as Borland.Vcl.TStringList;
                    colorsObj = ColorIndexes;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref colorsObj );
                    ColorIndexes = colorsObj as Borland.Vcl.TStringList;
                    lineStylesObj = LineStyleNames;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref lineStylesObj );
                    LineStyleNames = lineStylesObj as Borland.Vcl.TStringList;
                    brushesObj = BrushStyles;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref brushesObj );
                    BrushStyles = brushesObj as Borland.Vcl.TStringList;
                    blocksObj = BlockNames;
                    LorlaRel.NDK.Units.GisDefs.FreeObject( ref blocksObj );
                    BlockNames = blocksObj as Borland.Vcl.TStringList;
                }
            }
            // The file age is taken only when the file exists, whatever the Path check above
            // decided.
            if (LorlaRel.NDK.Units.GisDefs.SafeFileExists( Path ))
            {
                FAge = (System.DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge( Path );
            }
            // The file description is built from two resource strings placed around FileLabel.
            FFileInfo = Strings.ResourceStrings.ResolveString( 352320 ) + FileLabel + Strings.ResourceStrings.ResolveString( 352356 );
        }

        /// <inheritdoc/>
        protected internal override void doDestroy()
        {
            // This uses the same ref pattern as setUp to free both name lists, the stream and the
            // five lookup lists. Items that setUp already freed go through FreeObject again in
            // whatever state it left them. The base teardown runs last, after this class's own
            // fields are handled.
            object obj;
            obj = FlagsByName;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
            FlagsByName = obj as Borland.Vcl.TStringList;
            obj = PendingLines;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
            PendingLines = obj as Borland.Vcl.TStringList;
            obj = DataStream;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
            DataStream = obj as DRAROVEL_BufferedStream;
            obj = StyleNames;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
            StyleNames = obj as Borland.Vcl.TStringList;
            obj = ColorIndexes;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
            ColorIndexes = obj as Borland.Vcl.TStringList;
            obj = LineStyleNames;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
            LineStyleNames = obj as Borland.Vcl.TStringList;
            obj = BrushStyles;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
            BrushStyles = obj as Borland.Vcl.TStringList;
            obj = BlockNames;
            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
            BlockNames = obj as Borland.Vcl.TStringList;
            base.doDestroy();
        }

        /// <summary>
        /// DRAROVEL_LayerDXF
        /// </summary>
        public DRAROVEL_LayerDXF() : base()
        {
            // The matrices are allocated here because setUp copies 16 values into each of them.
            ExtentMatrix = new double[4, 4];
            TransformMatrix = new double[4, 4];
            // The sub-type flags are added with OR to whatever the base constructor set, not put
            // in its place.
            FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent | DRAROVEL_LayerSubType.gisLayerSubTypeExportable | DRAROVEL_LayerSubType.gisLayerSubTypeInMemory;
            // All seven lists are sorted and ignore duplicates, so adding a string already present
            // is silently dropped and lookups can use the sorted order.
            StyleNames = new Borland.Vcl.TStringList();
            StyleNames.Sorted = true;
            StyleNames.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
            ColorIndexes = new Borland.Vcl.TStringList();
            ColorIndexes.Sorted = true;
            ColorIndexes.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
            LineStyleNames = new Borland.Vcl.TStringList();
            LineStyleNames.Sorted = true;
            LineStyleNames.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
            BrushStyles = new Borland.Vcl.TStringList();
            BrushStyles.Sorted = true;
            BrushStyles.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
            BlockNames = new Borland.Vcl.TStringList();
            BlockNames.Sorted = true;
            BlockNames.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
            FlagsByName = new Borland.Vcl.TStringList();
            FlagsByName.Sorted = true;
            FlagsByName.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
            PendingLines = new Borland.Vcl.TStringList();
            PendingLines.Sorted = true;
            PendingLines.Duplicates = Borland.Vcl.TDuplicates.dupIgnore;
            ImportMode = 0;
            // Clipping to the header extent is on by default.
            ForceExtentFlag = true;
        }

        /// <inheritdoc/>
        public override void Build([System.Runtime.InteropServices.In]string _path, [System.Runtime.InteropServices.In]DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In]DRAROVEL_ShapeType _type, [System.Runtime.InteropServices.In]DRAROVEL_DimensionType _dim)
        {
            // The base build runs first. If a file already exists at _path the call is refused
            // with GIS_RS_ERR_FILEEXIST; otherwise the layer's own content is written to its Path
            // over the whole world with no type filter.
            base.Build( _path, _extent, _type, _dim );
            if (LorlaRel.NDK.Units.GisDefs.SafeFileExists( _path ))
            {
                throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEEXIST, _path, 0 );
            }
            ImportLayer( this, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, string.Empty, false );
        }

        /// <inheritdoc/>
        public override void ImportLayer([System.Runtime.InteropServices.In]DRAROVEL_LayerVector _layer, [System.Runtime.InteropServices.In]DRAROVEL_Extent _extent, [System.Runtime.InteropServices.In]DRAROVEL_ShapeType _type, [System.Runtime.InteropServices.In]string _scope, [System.Runtime.InteropServices.In]bool _truncated)
        {
            // Does nothing when _layer is null. Otherwise it checks write access to Path, copies
            // the source's fields, and writes the matching shapes to a temporary file. Only after
            // the closing lines are written does it replace Path, keeping the previous file as a
            // backup.
            DRAROVEL_Shape shape;
            DRAROVEL_BufferedStream stream;
            uint counter;
            DRAROVEL_Shape exportShape;
            bool sameFile;
            DRAROVEL_Extent extent;
            int lastUid;
            bool aborted;
            object obj;
            string oldScope = default( string );
            if ( _layer != null ) {
                if (!LorlaRel.NDK.Units.GisDefs.CheckFileWriteAccessEx( Path, true, true, true ))
                {
                    throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_LAYERSAVERROR, Path, 0 );
                }
                counter = 0u;
                // lastUid and counter only feed the progress calls to BusyShake; they do not limit
                // which shapes are written.
                lastUid = _layer.GetLastUid();
                aborted = false;
                if (_layer.Viewer != null)
                {
                    _layer.Viewer.BusyPrepare( _layer, Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE, new object[] { Name } ) );
                }
                try
                {
                    ImportStructure( _layer );
                    PrepareExportFieldNames( 32 );
                    // Both paths are made absolute and compared with CompareText, which ignores
                    // case. A match means the source layer is being written over its own file.
                    sameFile = Borland.Vcl.Units.SysUtils.CompareText( LorlaRel.NDK.Units.GisDefs.GetPathAbsolute( string.Empty, Path ), LorlaRel.NDK.Units.GisDefs.GetPathAbsolute( string.Empty, _layer.Path ) ) == 0;
                    // The header extent is the intersection of the source extent and the requested
                    // _extent, not the extent of the shapes actually written.
                    extent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent( _layer.Extent, _extent );
                    try
                    {
                        // A failure to create the temporary file is reported with the temporary
                        // name and the last OS error code, not with Path.
                        stream = new DRAROVEL_BufferedFileStream( LorlaRel.NDK.Units.GisDefs.GetTemporaryName( Path ), DRAROVEL_StreamMode.gisStreamCreate );
                        stream.CodePage = CodePage;
                        stream.OutCodePage = OutCodePage;
                    }
                    catch (System.Exception createError)
                    {
                        System.Object errorObj = createError;
                        Borland.Delphi.Units.System.ExceptionObject = errorObj;
                        throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, LorlaRel.NDK.Units.GisDefs.GetTemporaryName( Path ), Borland.Delphi.Units.System.GetLastError() );
                    }
                    // Fixed header lines are written in this exact order, with the extent values
                    // placed between them as XMin, YMin, XMax, then YMax, using dot-decimal
                    // formatting.
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352370 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352380 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352398 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352408 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352424 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352434 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352452 ) );
                    stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( extent.XMin ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352462 ) );
                    stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( extent.YMin ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352472 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352482 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352500 ) );
                    stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( extent.XMax ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352510 ) );
                    stream.WriteLine( LorlaRel.NDK.Units.GisDefs.DotFloatToStr( extent.YMax ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352520 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352530 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352546 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352556 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352574 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352586 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352602 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352612 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352626 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352638 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352652 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352662 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352678 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352688 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352702 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352712 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352722 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352732 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352748 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352758 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352774 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352784 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352800 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352810 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352828 ) );
                    stream.WriteLine( Strings.ResourceStrings.ResolveString( 352838 ) );
                    try
                    {
                        // The source's Scope is saved, cleared only in the same-file case, and
                        // restored in the finally below. The _scope argument is still passed to
                        // Loop either way.
                        oldScope = _layer.Scope;
                        if (sameFile)
                        {
                            _layer.Scope = string.Empty;
                        }
                        DRAROVEL_LayerVectorEnumerator enumerator;
                        enumerator = _layer.Loop( _extent, _scope ).GetEnumerator();
                        try
                        {
                            while (true)
                            {
                                if (!enumerator.MoveNext())
                                {
                                    break;
                                }
                                shape = enumerator.GetCurrent();
                                // PrepareExportShape may return the shape itself or a separate
                                // object. The finally frees it only when it is a different object,
                                // so the source layer's own shape is never freed.
                                exportShape = shape.PrepareExportShape( CS, _extent, _truncated, true );
                                try
                                {
                                    if (exportShape != null && !exportShape.IsDeleted)
                                    {
                                        // gisShapeTypeUnknown turns off type filtering; any other
                                        // value writes only shapes of exactly that type.
                                        if (_type == exportShape.ShapeType || _type == DRAROVEL_ShapeType.gisShapeTypeUnknown)
                                        {
                                            WriteShape( stream, exportShape );
                                        }
                                    }
                                }
                                finally
                                {
                                    if (!object.Equals( shape, exportShape ))
                                    {
                                        obj = exportShape;
                                        LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
                                        exportShape = obj as DRAROVEL_Shape;
                                    }
                                }
                                // Progress is reported when counter mod 5000 is 1, that is at
                                // counts 1, 5001, 10001 and so on. An abort from the viewer ends
                                // the loop, and the finally below then discards the temporary
                                // file.
                                if (counter % 5000u == 1u && (_layer.Viewer != null))
                                {
                                    _layer.Viewer.BusyShake( _layer, shape.Uid, lastUid, ref aborted );
                                    if (aborted)
                                    {
                                        break;
                                    }
                                }
                                // The counter includes shapes that were skipped as deleted, null
                                // or of the wrong type.
                                counter++;
                            }
                        }
                        finally
                        {
                            obj = enumerator;
                            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
                            enumerator = obj as DRAROVEL_LayerVectorEnumerator;
                        }
                    }
                    catch
                    {
                        // Any error during the loop sets aborted, so the finally deletes the
                        // temporary file instead of swapping it in, and the error is then
                        // rethrown.
                        aborted = true;
                        throw;
                    }
                    finally
                    {
                        // The source's scope is restored on every exit path, including aborts and
                        // errors.
                        _layer.Scope = oldScope;
                        if (aborted)
                        {
                            obj = stream;
                            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
                            stream = obj as DRAROVEL_BufferedStream;
                            Borland.Vcl.Units.SysUtils.DeleteFile( LorlaRel.NDK.Units.GisDefs.GetTemporaryName( Path ) );
                        }
                        else
                        {
                            // The closing lines are written and the stream is freed before any
                            // rename, so the temporary file is complete when it is moved.
                            stream.WriteLine( Strings.ResourceStrings.ResolveString( 352858 ) );
                            stream.WriteLine( Strings.ResourceStrings.ResolveString( 352868 ) );
                            stream.WriteLine( Strings.ResourceStrings.ResolveString( 352884 ) );
                            stream.WriteLine( Strings.ResourceStrings.ResolveString( 352894 ) );
                            obj = stream;
                            LorlaRel.NDK.Units.GisDefs.FreeObject( ref obj );
                            stream = obj as DRAROVEL_BufferedStream;
                            // The old backup is deleted, the current file becomes the new backup,
                            // and then the temporary file takes its place. If that last rename
                            // fails, the catch renames the backup back to Path and rethrows.
                            Borland.Vcl.Units.SysUtils.DeleteFile( LorlaRel.NDK.Units.GisDefs.GetBackupName( Path ) );
                            Borland.Vcl.Units.SysUtils.RenameFile( Path, LorlaRel.NDK.Units.GisDefs.GetBackupName( Path ) );
                            try
                            {
                                if (!Borland.Vcl.Units.SysUtils.RenameFile( LorlaRel.NDK.Units.GisDefs.GetTemporaryName( Path ), Path ))
                                {
                                    throw new EGIS_Exception( LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, Path, Borland.Delphi.Units.System.GetLastError() );
                                }
                            }
                            catch (System.Exception renameError)
                            {
                                System.Object errorObj = renameError;
                                Borland.Delphi.Units.System.ExceptionObject = errorObj;
                                Borland.Vcl.Units.SysUtils.RenameFile( LorlaRel.NDK.Units.GisDefs.GetBackupName( Path ), Path );
                                throw;
                            }
                        }
                    }
                }
                finally
                {
                    // The busy state belongs to the source layer's viewer, which matches the
                    // BusyPrepare call above.
                    if (_layer.Viewer != null)
                    {
                        _layer.Viewer.BusyRelease( _layer );
                    }
                }
            }
        }

        /// <inheritdoc/>
        public override void SaveData()
        {
            // The base save runs first. The file is rewritten only when MustSave is true, by
            // writing this layer's own shapes to its own Path, which is the same-file case in
            // ImportLayer.
            base.SaveData();
            if (MustSave())
            {
                ImportLayer( this, LorlaRel.NDK.Units.GisDefs.GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypeUnknown, string.Empty, false );
            }
        }
        /// <summary>
        /// An indexer keyed by name and exposed under the name LayerVisibility. Its get and set
        /// pass straight to GetFlag and SetFlag with the same name.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("LayerVisibility")]
        [System.ComponentModel.Browsable(false)]

        /// <summary>
        /// Property defines layer visibility
        /// </summary>
        public bool this[[System.Runtime.InteropServices.In]string _name]
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                return GetFlag( _name );
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            [param: System.Runtime.InteropServices.In]
            set {
                SetFlag( _name, value );
            }
        }

        /// <summary>
        /// List of layers stored in DXF.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public Borland.Vcl.TStringList Layers
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // This returns the FlagsByName list itself, so changes a caller makes to it change
                // the layer's list. setUp fills it from field values when it is empty after
                // parsing.
                return FlagsByName;
            }
        }

        /// <summary>
        /// If true, shapes are limited to the extent stored in the DXF header.
        /// </summary>
        [System.ComponentModel.Browsable(false)]
        public bool ForceExtent
        {
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            get {
                // setUp reads this flag after parsing to decide whether items outside the header
                // extent are deleted; the constructor sets it to true.
                return ForceExtentFlag;
            }
            [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            set {
                ForceExtentFlag = value;
            }
        }
    }
}
