/*
 * Reads and writes point layers stored as delimited text. Opening a file makes two passes over it.
 * The first pass picks the delimiter from the header line and narrows each column's type from
 * integer to float to string. The second pass creates fields from the header and one point shape
 * per data row. The Delimiter, FieldTypes, LineNumber and FileStream fields carry state from the
 * first pass to the second and to the row parsers, so ScanFieldTypes must run before LoadShapes.
 * Saving goes through ImportLayer, which streams a header and one line per point into a temporary
 * file, swaps it in for Path while keeping a backup, and then reopens the layer from the new file;
 * Build and SaveData both import the layer into itself to reach that path.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Text;

using Borland.Delphi;

using Borland.Vcl;
using Borland.Vcl.Units;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
/// <summary>
///   GIS component encapsulation CSV file.
/// </summary>
[TUnitName("LorlaRel.NDK.GisLayerCSV")]
public class DRAROVEL_LayerCSV: DRAROVEL_LayerVector
{
    /// <summary>
    /// Per-column type guesses, indexed by header column position. ScanFieldTypes sizes the array
    /// from the header token count and starts every entry as Number. RefineFieldTypes only ever
    /// demotes entries, and LoadShapes reads them once to choose each new field's type and width.
    /// </summary>
    internal DRAROVEL_FieldType[] FieldTypes ;
    /// <summary>
    /// Read stream shared by the two loading passes. ScanFieldTypes and LoadShapes each open a
    /// fresh stream on Path here and free it in their own finally block, so it is live only during
    /// one pass.
    /// </summary>
    internal DRAROVEL_BufferedFileStream FileStream ;
    internal int LineNumber ;
    /// <summary>
    /// Input separator chosen by ScanFieldTypes from the header line and reused by every later
    /// tokenization of the same file. Output separators are resolved strings instead, so a file is
    /// not necessarily written back with the delimiter it was read with.
    /// </summary>
    internal string Delimiter ;

    /// <summary>
    /// Narrows column types using one data row. While a column is still Number, its token is tried
    /// as a 64-bit integer; while it is Float, the token is tried as a dot-decimal float. A failed
    /// parse demotes the column one step. Types never move back up, so after the whole file a
    /// column stays Number only if every row's token parsed as an integer.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefineFieldTypes(
           System.String line
        )
        {
            System.Int32 index ;
            DRAROVEL_Tokenizer tokenizer ;
            // Any failure here surfaces as a text-structure EGIS_Exception carrying Path and the
            // current LineNumber, including an index error when a row has more tokens than
            // FieldTypes has entries.
            try
                {
                    tokenizer = new DRAROVEL_Tokenizer(  ) ;
                    try
                        {
                            // The tokenizer takes a single separator character, read from
                            // Delimiter at position StringFirst() - 1.
                            tokenizer.ExecuteEx(
                                  line ,
                                  Delimiter[GisDefs.StringFirst() - 1]
                            ) ;
                            // Columns beyond this row's token count keep their current type, so a
                            // short row never changes the trailing columns.
                            for( index = 0 ; index <= tokenizer.Result.Count - 1 ; index ++ )
                                {
                                    System.String token ;
                                    token = tokenizer.Result.get_Strings(
                                          index
                                    ) ;
                                    if( FieldTypes[index] == DRAROVEL_FieldType.gisFieldTypeNumber )
                                        {
                                            try
                                                {
                                                    // Only success or failure of the parse matters here;
                                                    // the parsed value itself is discarded.
                                                    SysUtils.StrToInt64(
                                                          token
                                                    ) ;
                                                }
                                                catch( System.Exception DelphiException )
                                                {
                                                    // The parse error is swallowed: the column is
                                                    // demoted and ExceptionObject is cleared again, so
                                                    // processing goes on to the float check and the next
                                                    // token.
                                                    Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                                                    FieldTypes[index] = DRAROVEL_FieldType.gisFieldTypeFloat ;
                                                    Borland.Delphi.Units.System.ExceptionObject = null ;
                                                }
                                        }
                                    // This also runs for a column demoted from Number just above,
                                    // so the same token is tested as a float in the same pass. For
                                    // example, the token abc fails both parses and moves a Number
                                    // column straight to String, while 12 leaves a Number column
                                    // unchanged.
                                    if( FieldTypes[index] == DRAROVEL_FieldType.gisFieldTypeFloat )
                                        {
                                            try
                                                {
                                                    GisDefs.DotStrToFloat(
                                                          token
                                                    ) ;
                                                }
                                                catch( System.Exception DelphiException )
                                                {
                                                    Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                                                    FieldTypes[index] = DRAROVEL_FieldType.gisFieldTypeString ;
                                                    Borland.Delphi.Units.System.ExceptionObject = null ;
                                                }
                                        }
                                }
                    }
                    finally
                    {
                        // The tokenizer is released through FreeObject on both the normal and the
                        // error path, before the outer handler raises its own exception.
                        Object DisposableObject = ( tokenizer ) ;
                        GisDefs.FreeObject(
                              ref DisposableObject
                        ) ;
                        tokenizer = (DRAROVEL_Tokenizer)( DisposableObject ) ;
                    }
            }
            catch( System.Exception DelphiException )
            {
                // The original exception is replaced by a structural error and is only kept in
                // ExceptionObject; callers see the path and line number, not the underlying cause.
                Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                throw new EGIS_Exception(
                      GisResource.GIS_RS_ERR_TXTFILESTRUCT ,
                      Path ,
                      LineNumber
                ) ;
            }
    }

    /// <summary>
    /// Turns one data row into a point shape. A new point shape with one part is created and
    /// locked. Each token is then either stored as an attribute under its field's NewName or, for
    /// fields flagged FileFormat, parsed as a coordinate. The point is added only if exactly two
    /// coordinate columns were matched. The column position is used directly as the field index, so
    /// field i must be the field LoadShapes created from header column i.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadShapeLine(
           System.String line
        )
        {
            DRAROVEL_Shape shape ;
            System.Int32 index ;
            DRAROVEL_FieldInfo fieldInfo ;
            DRAROVEL_Tokenizer tokenizer ;
            System.String token ;
            System.Int32 coordCount ;
            // Coordinates accumulate in this point while the tokens are read; the point is added
            // to the shape only after the whole row has been scanned.
            DRAROVEL_Point point = new DRAROVEL_Point( ) ;
            try
                {
                    shape = CreateShape(
                          DRAROVEL_ShapeType.gisShapeTypePoint
                    ) ;
                    shape.AddPart(
                    ) ;
                    // The internal lock is released in the finally block below, even when parsing
                    // throws.
                    shape.Lock(
                          DRAROVEL_Lock.gisLockInternal
                    ) ;
                    try
                        {
                            // Counts the coordinate assignments made from this row; the count is
                            // checked against 2 after the loop.
                            coordCount = 0 ;
                            tokenizer = new DRAROVEL_Tokenizer(  ) ;
                            try
                                {
                                    tokenizer.ExecuteEx(
                                          line ,
                                          Delimiter[GisDefs.StringFirst() - 1]
                                    ) ;
                                    for( index = 0 ; index <= tokenizer.Result.Count - 1 ; index ++ )
                                        {
                                            token = tokenizer.Result.get_Strings(
                                                  index
                                            ) ;
                                            fieldInfo = FieldInfo(
                                                  index
                                            ) ;
                                            // FileFormat fields are the hidden coordinate columns
                                            // flagged by LoadShapes or ImportLayer; their tokens
                                            // go only into the point, never into the shape's
                                            // attributes.
                                            if( fieldInfo.FileFormat )
                                                {
                                                    // Four resolved names are compared in turn. The
                                                    // first and third write X, the second and fourth
                                                    // write Y, and each match increments coordCount and
                                                    // skips to the next token. A FileFormat field that
                                                    // matches none of them is ignored without storing
                                                    // anything.
                                                    if( Borland.Delphi.Units.System.CompareStrings(
                                                          fieldInfo.NewName , Strings.ResourceStrings.ResolveString(
                                                                315216
                                                          )
                                                    ) == 0 )
                                                        {
                                                            // Parsed with DotStrToFloat, the reading counterpart
                                                            // of the DotFloatToStr used when writing. A parse
                                                            // failure ends the row through the outer catch.
                                                            point.X = GisDefs.DotStrToFloat(
                                                                  token
                                                            ) ;
                                                            coordCount ++ ;
                                                            continue ;
                                                        }
                                                    if( Borland.Delphi.Units.System.CompareStrings(
                                                          fieldInfo.NewName , Strings.ResourceStrings.ResolveString(
                                                                315222
                                                          )
                                                    ) == 0 )
                                                        {
                                                            point.Y = GisDefs.DotStrToFloat(
                                                                  token
                                                            ) ;
                                                            coordCount ++ ;
                                                            continue ;
                                                        }
                                                    if( Borland.Delphi.Units.System.CompareStrings(
                                                          fieldInfo.NewName , Strings.ResourceStrings.ResolveString(
                                                                315228
                                                          )
                                                    ) == 0 )
                                                        {
                                                            point.X = GisDefs.DotStrToFloat(
                                                                  token
                                                            ) ;
                                                            coordCount ++ ;
                                                            continue ;
                                                        }
                                                    if( Borland.Delphi.Units.System.CompareStrings(
                                                          fieldInfo.NewName , Strings.ResourceStrings.ResolveString(
                                                                315238
                                                          )
                                                    ) == 0 )
                                                        {
                                                            point.Y = GisDefs.DotStrToFloat(
                                                                  token
                                                            ) ;
                                                            coordCount ++ ;
                                                        }
                                                }
                                                else
                                                {
                                                    // Attribute values are stored as the raw token text,
                                                    // whatever type the column was given during
                                                    // scanning; type handling is left to the field
                                                    // definition.
                                                    shape.SetField(
                                                          FieldInfo(
                                                                index
                                                          ).NewName ,
                                                          VariantHelper.op_Implicit( token )
                                                    ) ;
                                                }
                                        }
                            }
                            finally
                            {
                                Object DisposableObject = ( tokenizer ) ;
                                GisDefs.FreeObject(
                                      ref DisposableObject
                                ) ;
                                tokenizer = (DRAROVEL_Tokenizer)( DisposableObject ) ;
                            }
                            // Exactly two matched coordinate columns are required. For example, a
                            // file whose header has only one coordinate-named column gives
                            // coordCount 1 for every row. Abort then raises an exception, which
                            // the outer handler turns into a structural error for this LineNumber.
                            if( coordCount != 2 )
                                {
                                    SysUtils.Abort(
                                    ) ;
                                }
                            shape.AddPoint(
                                  point
                            ) ;
                    }
                    finally
                    {
                        // Unlock runs after AddPoint on success and also when the row fails part
                        // way.
                        shape.Unlock(
                        ) ;
                    }
            }
            catch( System.Exception DelphiException )
            {
                // Every failure in this row is reported as the same structural error with the
                // current LineNumber, including the Abort above, float parse errors and an index
                // past the field list.
                Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                throw new EGIS_Exception(
                      GisResource.GIS_RS_ERR_TXTFILESTRUCT ,
                      Path ,
                      LineNumber
                ) ;
            }
    }

    /// <summary>
    /// Writes the header line from the non-deleted fields in field order. Each NewName is wrapped
    /// in a resolved prefix and suffix, fields are separated by a resolved separator, and the line
    /// ends with a line break.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteHeaderLine(
           DRAROVEL_Stream stream
        )
        {
            System.Int32 charIndex ;
            System.Int32 index ;
            DRAROVEL_FieldInfo fieldInfo ;
            System.Int32 count ;
            System.Int32 written ;
            System.String name ;
            System.Text.StringBuilder builder ;
            // Both counters start at zero. count is the number of non-deleted fields; written
            // tracks how many have been emitted so far.
            count = 0 ;
            written = 0 ;
            for( index = 0 ; index <= Fields.Count - 1 ; index ++ )
                {
                    fieldInfo = FieldInfo(
                          index
                    ) ;
                    if( !fieldInfo.Deleted )
                        {
                            count ++ ;
                        }
                }
            // The first loop only counts the fields to be written. This second loop can then tell
            // which field is last and end the line there instead of writing a separator.
            for( index = 0 ; index <= Fields.Count - 1 ; index ++ )
                {
                    fieldInfo = FieldInfo(
                          index
                    ) ;
                    if( !fieldInfo.Deleted )
                        {
                            name = fieldInfo.NewName ;
                            // Double quotes inside a name are replaced with single quotes before
                            // wrapping, so a name containing a double-quote character is written
                            // with a single quote in its place.
                            builder = new System.Text.StringBuilder( name ) ;
                            try
                                {
                                    // A null name gives an upper bound of -1, so the loop body
                                    // does not run for it.
                                    for( charIndex = 0 ; charIndex <= ( name == null ? 0 : name.Length ) - 1 ; charIndex ++ )
                                        {
                                            if( builder[charIndex] == '\"' )
                                                {
                                                    builder[charIndex] = '\'' ;
                                                }
                                        }
                                    name = builder.ToString(
                                    ) ;
                            }
                            finally
                            {
                                Object DisposableObject = ( builder ) ;
                                GisDefs.FreeObject(
                                      ref DisposableObject
                                ) ;
                                builder = (System.Text.StringBuilder)( DisposableObject ) ;
                            }
                            // The same resolved prefix and suffix surround every header name;
                            // WriteShapeFields wraps non-null string values the same way but with
                            // its own resolved strings.
                            stream.WriteString(
                                  Strings.ResourceStrings.ResolveString(
                                        315248
                                  ) + name + Strings.ResourceStrings.ResolveString(
                                        315254
                                  )
                            ) ;
                            // written counts only emitted fields. When it reaches count, the line
                            // is ended. If every field is deleted, count is 0 and nothing is
                            // written, not even a line break.
                            written ++ ;
                            if( written < count )
                                {
                                    stream.WriteString(
                                          Strings.ResourceStrings.ResolveString(
                                                315260
                                          )
                                    ) ;
                            }
                            else
                            {
                                stream.WriteLine(
                                      ""
                                ) ;
                            }
                        }
                }
    }

    /// <summary>
    /// Writes one point record. The centroid is taken from exportShape, which has gone through
    /// PrepareExportShape with this layer's CS, while attribute values are read from sourceShape.
    /// The projection lock around Centroid is released in the finally block even when writing a
    /// field throws.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        internal void WriteRecord(
           DRAROVEL_Stream stream ,
           DRAROVEL_Shape exportShape ,
           DRAROVEL_Shape sourceShape
        )
        {
            // record bundles the source shape, the output stream and the point for the static
            // WriteShapeFields, which receives it by reference.
            PointShapeModels.PointShapeData record ;
            record.Shape = sourceShape ;
            record.Stream = stream ;
            exportShape.Lock(
                  DRAROVEL_Lock.gisLockProjection
            ) ;
            try
                {
                    // Every exported shape becomes a single point, its centroid, so non-point
                    // input is reduced to one coordinate pair per line.
                    record.Point = exportShape.Centroid(
                    ) ;
                    WriteShapeFields(
                          ref record ,
                          this
                    ) ;
            }
            finally
            {
                exportShape.Unlock(
                ) ;
            }
    }

    /// <summary>
    /// Opens an existing file. After the base setup, a non-empty Path triggers the two passes,
    /// ScanFieldTypes then LoadShapes, inside a viewer busy section when a viewer is attached. The
    /// order matters because LoadShapes reads Delimiter and FieldTypes, which only the scan sets.
    /// Afterwards the file age is recorded if the file exists, and FFileInfo is set to a resolved
    /// description string.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void setUp(
        )
        {
            base.setUp(
            ) ;
            if( Borland.Delphi.Units.System.CompareStrings(
                  Path , ""
            ) != 0 )
                {
                    if( Viewer != null )
                        {
                            // BusyPrepare here and BusyRelease in the finally block are paired, so
                            // the viewer leaves the busy state even if reading throws.
                            Viewer.BusyPrepare(
                                  this ,
                                  SysUtils.Format(
                                        GisResource.GIS_RS_BUSY_READ ,
                                        new System.Object[]{ Name }
                                  )
                            ) ;
                    }
                    try
                        {
                            // Both passes read the file from the start. Between them, progress
                            // moves through the first and then the second half of the range.
                            ScanFieldTypes(
                                  this
                            ) ;
                            LoadShapes(
                                  this
                            ) ;
                    }
                    finally
                    {
                        if( Viewer != null )
                            {
                                Viewer.BusyRelease(
                                      this
                                ) ;
                        }
                    }
            }
            // Checked separately from the Path test, so FAge is set only when the file is actually
            // on disk.
            if( GisDefs.SafeFileExists(
                  Path
            ) )
                {
                    FAge = (System.DateTime)( GisDefs.GisFileAge(
                                  Path
                            )
                        ) ;
            }
            FFileInfo = Strings.ResourceStrings.ResolveString(
                  315266
            ) ;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void doDestroy(
        )
        {
            // No file-specific cleanup is needed here, because each loading pass frees FileStream
            // in its own finally block.
            base.doDestroy(
            ) ;
    }

    /// <summary>
    ///   Create an instance.
    /// </summary>
    /// <code>
    ///   var layer : DRAROVEL_LayerCSV;
    ///
    ///   layer := DRAROVEL_LayerCSV.Create;
    /// </code>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerCSV(
        )
        {
            // Adds the persistent, exportable and in-memory flags to whatever subtype flags are
            // already set, rather than replacing them.
            FSubType = FSubType | ( DRAROVEL_LayerSubType.gisLayerSubTypePersistent |
                  DRAROVEL_LayerSubType.gisLayerSubTypeExportable |
                  DRAROVEL_LayerSubType.gisLayerSubTypeInMemory
            ) ;
            // Only points are supported, which matches ReadShapeLine creating point shapes and
            // WriteRecord writing a single centroid per shape.
            FSupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint ;
    }

    /// <summary>
    ///   Create new CSV file.
    /// </summary>
    /// <param name="_path">
    ///   full path to the file
    /// </param>
    /// <param name="_extent">
    ///   file extent
    /// </param>
    /// <param name="_type">
    ///   file shape type
    /// </param>
    /// <param name="_dim">
    ///   file dimension type
    /// </param>
    /// <exception cref="EGIS_Exception">
    ///   thrown in case of any GIS problem
    /// </exception>
    /// <code>
    ///   var layer : DRAROVEL_LayerCSV;
    ///
    ///   layer := DRAROVEL_LayerCSV.Create;
    ///     try
    ///       layer.Build( 'd:\test.csv', GisWholeWorld(), DRAROVEL_ShapeType.gisShapeTypePoint, DRAROVEL_DimensionType.gisDimension2D );
    ///       // set the output coordinate system
    ///       layer.CS := FactoryCS.ByEPSG( 2176 );
    ///       for I:=0 to Shapes.Count-1 do
    ///       begin
    ///         shIn := DRAROVEL_ShapePolygon(Shapes[I]);
    ///         shOut := DRAROVEL_ShapeArc(layer.CreateShape(DRAROVEL_ShapeType.gisShapeTypePoint));
    ///         // set the coordinates
    ///         shOut.AddPart;
    ///         shOut.AddPoint(GisPoint(ptOut.X, ptOut.Y));
    ///       end;
    ///       // apply changes
    ///       layer.SaveData;
    ///     finally
    ///       FreeObject( layer );
    ///     end;
    /// </code>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Build(
              System.String _path ,
              DRAROVEL_Extent _extent ,
              DRAROVEL_ShapeType _type ,
              DRAROVEL_DimensionType _dim
        )
        {
            // Base Build runs first. An existing file at _path is then refused with a file-exists
            // error, so Build never overwrites a file.
            base.Build(
                  _path ,
                  _extent ,
                  _type ,
                  _dim
            ) ;
            if( GisDefs.SafeFileExists(
                  _path
            ) )
                {
                    throw new EGIS_Exception(
                          GisResource.GIS_RS_ERR_FILEEXIST ,
                          _path ,
                          0
                    ) ;
            }
            // The new file is produced by importing the layer into itself over the whole world,
            // with no type or scope filter. This writes the header for the current fields through
            // a temporary file and reopens the layer.
            ImportLayer(
                  this ,
                  GisDefs.GisWholeWorld() ,
                  DRAROVEL_ShapeType.gisShapeTypeUnknown ,
                  "" ,
                  false
            ) ;
    }

    /// <summary>
    ///   Create new CSV file from an existing layer.
    /// </summary>
    /// <param name="_layer">
    ///   layer from which structure and shape should be used
    /// </param>
    /// <param name="_extent">
    ///   file extent
    /// </param>
    /// <param name="_type">
    ///   file shape type
    /// </param>
    /// <param name="_scope">
    ///   file scope
    /// </param>
    /// <param name="_truncated">
    ///   True if layer should be truncated
    /// </param>
    /// <exception cref="EGIS_Exception">
    ///   tf case GIS layer error occurs
    /// </exception>
    /// <code>
    ///   var layer : DRAROVEL_LayerCSV;
    ///  src : DRAROVEL_LayerSHP;
    ///  extent : DRAROVEL_Extent;
    ///
    ///   src := DRAROVEL_LayerSHP.Create;
    ///   layer := DRAROVEL_LayerCSV.Create;
    ///     try
    ///   src.CS := FactoryCS.ByEPSG( 4326 );
    ///   src.Open( 'd:\myCadastre.shp' );
    ///       layer.CS := FactoryCS.ByEPSG( 2176 );
    ///   layer.Open;
    ///   extent := GisExtent( 3.35, 40, 2.75,  42);
    ///       layer.ImportLayer( src, extent, DRAROVEL_ShapeType.gisShapeTypeUnknown, '', False );
    ///     finally
    ///       FreeObject( layer );
    ///       FreeObject( src );
    ///     end;
    /// </code>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public override void ImportLayer(
              DRAROVEL_LayerVector _layer ,
              DRAROVEL_Extent _extent ,
              DRAROVEL_ShapeType _type ,
              System.String _scope ,
              System.Boolean _truncated
        )
        {
            // Rewrites Path from a source layer, which is this layer itself when called from Build
            // and SaveData. The hidden coordinate fields are ensured, the source structure is
            // imported, and each matching shape is written to a temporary file. The temporary file
            // then replaces Path, with the previous file kept as a backup. Afterwards items and
            // fields are cleared and the layer is reopened, so the in-memory state is rebuilt from
            // the file on disk. A null _layer does nothing.
            DRAROVEL_Shape shape ;
            System.UInt32 counter ;
            System.String oldScope = null ;
            DRAROVEL_Shape exportShape ;
            DRAROVEL_FieldInfo fieldInfo ;
            DRAROVEL_BufferedFileStream fileStream ;
            System.Int32 lastUid ;
            System.Boolean aborted ;
            DRAROVEL_LayerVectorEnumerator enumerator ;
            System.Object shapeObject ;
            System.Object enumeratorObject ;
            System.Object streamObject ;
            if( _layer != null )
                {
                    // Write access to Path is checked before anything is changed; a failure raises
                    // a layer-save error and leaves the layer untouched.
                    if( !GisDefs.CheckFileWriteAccessEx(
                          Path , true , true , true
                    ) )
                        {
                            throw new EGIS_Exception(
                                  GisResource.GIS_RS_ERR_LAYERSAVERROR ,
                                  Path ,
                                  0
                            ) ;
                    }
                    counter = 0 ;
                    // lastUid is the upper bound passed to BusyShake alongside each shape's Uid.
                    lastUid = _layer.GetLastUid() ;
                    aborted = false ;
                    if( _layer.Viewer != null )
                        {
                            _layer.Viewer.BusyPrepare(
                                  _layer ,
                                  SysUtils.Format(
                                        GisResource.GIS_RS_BUSY_READ ,
                                        new System.Object[]{ Name }
                                  )
                            ) ;
                    }
                    try
                        {
                            // Two string coordinate fields of width 1 are added when missing and
                            // flagged FileFormat, ReadOnly and Hidden, so ReadShapeLine later
                            // treats them as coordinate columns. The lookup, creation and flag
                            // steps each use separately resolved names.
                            if( FindField(
                                  Strings.ResourceStrings.ResolveString( 315350 )
                            ) < 0 )
                                {
                                    AddFieldInternal(
                                          Strings.ResourceStrings.ResolveString(
                                                315356
                                          ) ,
                                          DRAROVEL_FieldType.gisFieldTypeString ,
                                          1 ,
                                          0
                                    ) ;
                                    fieldInfo = FieldInfo(
                                          FindField(
                                                Strings.ResourceStrings.ResolveString(
                                                      315362
                                                )
                                          )
                                    ) ;
                                    // Setting the flags on the fetched FieldInfo changes the
                                    // layer's field definition in place.
                                    fieldInfo.FileFormat = true ;
                                    fieldInfo.ReadOnly = true ;
                                    fieldInfo.Hidden = true ;
                            }
                            if( FindField(
                                  Strings.ResourceStrings.ResolveString( 315368 )
                            ) < 0 )
                                {
                                    AddFieldInternal(
                                          Strings.ResourceStrings.ResolveString(
                                                315374
                                          ) ,
                                          DRAROVEL_FieldType.gisFieldTypeString ,
                                          1 ,
                                          0
                                    ) ;
                                    fieldInfo = FieldInfo(
                                          FindField(
                                                Strings.ResourceStrings.ResolveString(
                                                      315380
                                                )
                                          )
                                    ) ;
                                    fieldInfo.FileFormat = true ;
                                    fieldInfo.ReadOnly = true ;
                                    fieldInfo.Hidden = true ;
                            }
                            ImportStructure(
                                  _layer
                            ) ;
                            // Called with 32 after ImportStructure and before the header is
                            // written, so the NewName values printed by WriteHeaderLine are
                            // already prepared.
                            PrepareExportFieldNames(
                                  32
                            ) ;
                            try
                                {
                                    // Output goes to a temporary name derived from Path and uses
                                    // the layer's code pages. If creation fails, the error names
                                    // the temporary file and carries the system error code, and
                                    // nothing has been written or renamed yet.
                                    fileStream = new DRAROVEL_BufferedFileStream(
                                          GisDefs.GetTemporaryName(
                                                Path
                                          ) ,
                                          DRAROVEL_StreamMode.gisStreamCreate
                                    ) ;
                                    fileStream.CodePage = CodePage ;
                                    fileStream.OutCodePage = OutCodePage ;
                            }
                            catch( System.Exception DelphiException )
                            {
                                Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                                // This is raised inside the outer try, so the viewer busy state is
                                // still released, but the Scope restore and file swap below are
                                // not reached.
                                throw new EGIS_Exception(
                                      GisResource.GIS_RS_ERR_FILEWRITE ,
                                      GisDefs.GetTemporaryName(
                                            Path
                                      ) ,
                                      Borland.Delphi.Units.System.GetLastError()
                                ) ;
                            }
                            // The header is written once, from this layer's fields, before any
                            // record.
                            WriteHeaderLine(
                                  fileStream
                            ) ;
                            try
                                {
                                    // The source layer's Scope is saved and set to empty for the
                                    // loop; the finally block below puts it back whether or not
                                    // the export succeeds.
                                    oldScope = _layer.Scope ;
                                    _layer.Scope = "" ;
                                    // Loop receives the caller's _extent and _scope, and the
                                    // enumerator is freed in the finally block after the loop.
                                    enumerator = _layer.Loop(
                                          _extent ,
                                          _scope
                                    ).GetEnumerator(
                                    ) ;
                                    try
                                        {
                                            while( enumerator.MoveNext(
                                            ) )
                                                {
                                                    shape = enumerator.GetCurrent(
                                                    ) ;
                                                    // PrepareExportShape receives this layer's CS,
                                                    // _extent and _truncated. The result can be the
                                                    // shape object itself, which is why it is freed
                                                    // below only when the two differ.
                                                    exportShape = shape.PrepareExportShape(
                                                          CS , _extent , _truncated , true
                                                    ) ;
                                                    try
                                                        {
                                                            // A null export shape, or one marked deleted, is
                                                            // skipped. _type Unknown accepts every shape type;
                                                            // any other value writes only shapes of exactly that
                                                            // type.
                                                            if( exportShape?.IsDeleted == false )
                                                                {
                                                                    if( _type == exportShape.ShapeType || _type == DRAROVEL_ShapeType.gisShapeTypeUnknown )
                                                                        {
                                                                            WriteRecord(
                                                                                  fileStream , exportShape , shape
                                                                            ) ;
                                                                    }
                                                            }
                                                    }
                                                    finally
                                                    {
                                                        // Only a separate export copy is freed. When
                                                        // exportShape is the source shape itself, freeing it
                                                        // would destroy a shape still owned by the source
                                                        // layer.
                                                        if( !Object.Equals(
                                                              shape , exportShape
                                                        ) )
                                                            {
                                                                shapeObject = ( exportShape ) ;
                                                                GisDefs.FreeObject(
                                                                      ref shapeObject
                                                                ) ;
                                                                exportShape = ( shapeObject as DRAROVEL_Shape ) ;
                                                        }
                                                    }
                                                    // counter is tested before it is incremented, so
                                                    // progress is reported on the 2nd, 102nd, 202nd
                                                    // shape and so on. When the viewer reports an abort,
                                                    // the loop stops and the finally block below deletes
                                                    // the temporary file instead of replacing Path.
                                                    if( ( counter % 100 == 1 ) && _layer.Viewer != null )
                                                        {
                                                            _layer.Viewer.BusyShake(
                                                                  _layer ,
                                                                  shape.Uid ,
                                                                  lastUid ,
                                                                  ref aborted
                                                            ) ;
                                                            if( aborted )
                                                                {
                                                                    break ;
                                                            }
                                                    }
                                                    // counter is unsigned and counts every shape
                                                    // returned by the enumerator, including skipped
                                                    // ones.
                                                    counter ++ ;
                                                }
                                    }
                                    finally
                                    {
                                        enumeratorObject = ( enumerator ) ;
                                        GisDefs.FreeObject(
                                              ref enumeratorObject
                                        ) ;
                                        enumerator = ( enumeratorObject as DRAROVEL_LayerVectorEnumerator ) ;
                                    }
                            }
                            catch( System.Exception DelphiException )
                            {
                                Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                                // A failed export is treated like an abort, so the partial
                                // temporary file never replaces Path.
                                aborted = true ;
                                // The exception reaches the caller only after the finally block
                                // has removed the temporary file and reloaded the layer from Path.
                                throw ;
                            }
                            finally
                            {
                                // The cleanup order is: restore the source Scope, close the
                                // temporary stream before any rename or delete touches it, then
                                // discard or swap the file.
                                _layer.Scope = oldScope ;
                                streamObject = ( fileStream ) ;
                                GisDefs.FreeObject(
                                      ref streamObject
                                ) ;
                                fileStream = ( streamObject as DRAROVEL_BufferedFileStream ) ;
                                // This cleanup also runs when an exception is propagating.
                                if( aborted )
                                    {
                                        SysUtils.DeleteFile(
                                              GisDefs.GetTemporaryName(
                                                    Path
                                              )
                                        ) ;
                                }
                                else
                                {
                                    // Swap: the old backup is deleted, the current file becomes
                                    // the backup, then the temporary file is renamed to Path. If
                                    // that last rename fails, the backup is renamed back to Path
                                    // and the error is rethrown, so Path ends up holding either
                                    // the new file or the previous one.
                                    SysUtils.DeleteFile(
                                          GisDefs.GetBackupName(
                                                Path
                                          )
                                    ) ;
                                    SysUtils.RenameFile(
                                          Path , GisDefs.GetBackupName(
                                                Path
                                          )
                                    ) ;
                                    try
                                        {
                                            // RenameFile reports failure through its result rather
                                            // than an exception, so the failure is turned into a
                                            // file-write error with the system error code.
                                            if( !SysUtils.RenameFile(
                                                  GisDefs.GetTemporaryName(
                                                        Path
                                                  ) , Path
                                            ) )
                                                {
                                                    throw new EGIS_Exception(
                                                          GisResource.GIS_RS_ERR_FILEWRITE ,
                                                          Path ,
                                                          Borland.Delphi.Units.System.GetLastError()
                                                    ) ;
                                            }
                                    }
                                    catch( System.Exception DelphiException )
                                    {
                                        Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                                        // Restores the previous file from the backup before the
                                        // error propagates.
                                        SysUtils.RenameFile(
                                              GisDefs.GetBackupName(
                                                    Path
                                              ) , Path
                                        ) ;
                                        throw ;
                                    }
                                }
                                // The layer is rebuilt from disk: items and fields are cleared,
                                // the modified and opened flags are reset, and Open reloads from
                                // Path. This also runs after an abort or an error, so any
                                // in-memory changes that were not written are dropped.
                                Items.Clear(
                                ) ;
                                Fields.Clear(
                                ) ;
                                FIsModified = false ;
                                FIsOpened = false ;
                                Open(
                                ) ;
                            }
                    }
                    finally
                    {
                        // Releases the busy state set on the source layer's viewer, on every exit
                        // path after BusyPrepare.
                        if( _layer.Viewer != null )
                            {
                                _layer.Viewer.BusyRelease(
                                      _layer
                                ) ;
                        }
                    }
            }
    }

    /// <summary>
    ///   Save all data without destroying a layer.
    /// </summary>
    /// <remarks>
    ///   Added in version 7.20.
    /// </remarks>
    /// <exception cref="EGIS_Exception">
    ///   If an error occurs
    /// </exception>
    [MethodImpl(MethodImplOptions.NoInlining)]
        public override void SaveData(
        )
        {
            // After the base save, the file is rewritten only when MustSave reports pending
            // changes. The rewrite imports this layer into itself over the whole world, with no
            // type or scope filter and no truncation. ImportLayer reopens the layer afterwards, so
            // its shapes are reloaded from the file just written.
            base.SaveData(
            ) ;
            if( MustSave(
            ) )
                {
                    ImportLayer(
                          this ,
                          GisDefs.GisWholeWorld() ,
                          DRAROVEL_ShapeType.gisShapeTypeUnknown ,
                          "" ,
                          false
                    ) ;
            }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_LayerCSV(
        )
        {
            // Forces the class constructor of the GisLayerCSV units type to run before this class
            // is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                  typeof( LorlaRel.NDK.Units.GisLayerCSV ).TypeHandle
            ) ;
    }

    /// <summary>
    ///   Component's encapsulation root class.
    /// </summary>
    [ComVisible(false)]
    [global::System.CLSCompliant(false)]
    public class CsvLayerFactory: DRAROVEL_LayerVector.LayerVectorClass
    {
        /// <summary>
        /// Single shared factory, created in the static constructor below.
        /// </summary>
        public static DRAROVEL_LayerCSV.CsvLayerFactory Instance ;
        [MethodImpl(MethodImplOptions.NoInlining)]
            public CsvLayerFactory(
            )
            {
                    // Links the factory to the layer type it creates and to the parent
                    // vector-layer factory.
                    FInstanceTypeHandle = typeof( DRAROVEL_LayerCSV ).TypeHandle ;
                    FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance ;
            }

        [MethodImpl(MethodImplOptions.NoInlining)]
            static CsvLayerFactory(
            )
            {
                // Instance is assigned before the layer class's static constructor is forced to
                // run.
                Instance = new DRAROVEL_LayerCSV.CsvLayerFactory(
                ) ;
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(
                      typeof( DRAROVEL_LayerCSV ).TypeHandle
                ) ;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
            public override System.Object CreateInstance(
            )
            {
                    // Each call returns a new, unopened layer whose flags come from the public
                    // constructor.
                    return new DRAROVEL_LayerCSV(  ) ;
            }
    }

    /// <summary>
    /// Writes one data line for a record, walking the non-deleted fields in the same order as
    /// WriteHeaderLine so that values line up with the header. Fields whose Name matches the two
    /// resolved coordinate names get the point's X and Y in dot notation. Every other field's value
    /// is fetched from the source shape by NewName and formatted according to the field type.
    /// Conversion failures fall back to an empty string, 0 or false, except for dates, whose
    /// conversion error propagates and ends the export.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        private static void WriteShapeFields(
           ref PointShapeModels.PointShapeData record ,
           DRAROVEL_LayerCSV layer
        )
        {
            System.Int32 charIndex ;
            System.Int32 index ;
            DRAROVEL_FieldInfo fieldInfo ;
            System.Int32 count ;
            System.Int32 written ;
            System.Boolean boolValue ;
            System.Double numberValue ;
            TDateTime dateValue ;
            System.Object value ;
            System.String text ;
            // dateText starts null and is filled by DateTimeToString through its ref parameter.
            System.String dateText = null ;
            System.Text.StringBuilder builder ;
            System.Object builderObject ;
            count = 0 ;
            written = 0 ;
            // As in WriteHeaderLine, the count of non-deleted fields lets the loop put a separator
            // after every field except the last, which ends the line instead.
            for( index = 0 ; index <= layer.Fields.Count - 1 ; index ++ )
                {
                    fieldInfo = layer.FieldInfo(
                          index
                    ) ;
                    if( !fieldInfo.Deleted )
                        {
                            count ++ ;
                        }
                }
            for( index = 0 ; index <= layer.Fields.Count - 1 ; index ++ )
                {
                    fieldInfo = layer.FieldInfo(
                          index
                    ) ;
                    if( !fieldInfo.Deleted )
                        {
                            // Coordinate columns are matched by Name, whereas the header printed
                            // NewName. Their values come from the centroid in record.Point, not
                            // from stored attributes.
                            if( Borland.Delphi.Units.System.CompareStrings(
                                  fieldInfo.Name , Strings.ResourceStrings.ResolveString(
                                        315386
                                  )
                            ) == 0 )
                                {
                                    record.Stream.WriteString(
                                          GisDefs.DotFloatToStr(
                                                record.Point.X
                                          )
                                    ) ;
                                }
                            else if( Borland.Delphi.Units.System.CompareStrings(
                                  fieldInfo.Name , Strings.ResourceStrings.ResolveString(
                                        315392
                                  )
                            ) == 0 )
                                {
                                    record.Stream.WriteString(
                                          GisDefs.DotFloatToStr(
                                                record.Point.Y
                                          )
                                    ) ;
                                }
                            else
                                {
                                    // GetFieldEx is looked up by NewName, the same name
                                    // ReadShapeLine stores attributes under.
                                    value = ( record.Shape.GetFieldEx(
                                                fieldInfo.NewName
                                          )
                                    ) ;
                                    switch( fieldInfo.FieldType )
                                       {
                                            case DRAROVEL_FieldType.gisFieldTypeString:
                                                try
                                                    {
                                                        if( Variants.VarIsNull(
                                                              value
                                                        ) )
                                                            {
                                                                // A null string is written as an empty cell without
                                                                // prefix or suffix, which distinguishes it from a
                                                                // wrapped empty string.
                                                                text = "" ;
                                                            }
                                                            else
                                                            {
                                                                // If converting the value to a string throws, the
                                                                // handler below falls back to an empty string, which
                                                                // is still wrapped because the value is not null.
                                                                text = VariantHelper.op_Implicit( value ) ;
                                                            }
                                                    }
                                                    catch( System.Exception DelphiException )
                                                    {
                                                        Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                                                        text = "" ;
                                                        Borland.Delphi.Units.System.ExceptionObject = null ;
                                                    }
                                                // Double quotes in the value are replaced with
                                                // single quotes, as with header names in
                                                // WriteHeaderLine.
                                                builder = new System.Text.StringBuilder( text ) ;
                                                try
                                                    {
                                                        for( charIndex = 0 ; charIndex <= ( text == null ? 0 : text.Length ) - 1 ; charIndex ++ )
                                                            {
                                                                if( builder[charIndex] == '\"' )
                                                                    {
                                                                        builder[charIndex] = '\'' ;
                                                                    }
                                                            }
                                                        text = builder.ToString(
                                                        ) ;
                                                    }
                                                    finally
                                                    {
                                                        builderObject = ( builder ) ;
                                                        GisDefs.FreeObject(
                                                              ref builderObject
                                                        ) ;
                                                        builder = (System.Text.StringBuilder)( builderObject ) ;
                                                    }
                                                if( Variants.VarIsNull(
                                                      value
                                                ) )
                                                    {
                                                        record.Stream.WriteString(
                                                              text
                                                        ) ;
                                                    }
                                                    else
                                                    {
                                                        record.Stream.WriteString(
                                                              Strings.ResourceStrings.ResolveString(
                                                                    315398
                                                              ) + text + Strings.ResourceStrings.ResolveString(
                                                                    315404
                                                              )
                                                        ) ;
                                                    }
                                                break ;
                                            case DRAROVEL_FieldType.gisFieldTypeNumber:
                                                // Null numbers, floats, booleans and dates write
                                                // nothing, but the separator after the field is
                                                // still written, leaving an empty cell in that
                                                // position.
                                                if( !Variants.VarIsNull(
                                                      value
                                                ) )
                                                    {
                                                        try
                                                            {
                                                                // A value that cannot be converted is written as 0
                                                                // rather than stopping the export.
                                                                numberValue = VariantHelper.op_Implicit( value ) ;
                                                            }
                                                            catch( System.Exception DelphiException )
                                                            {
                                                                Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                                                                numberValue = 0 ;
                                                                Borland.Delphi.Units.System.ExceptionObject = null ;
                                                            }
                                                        // Number fields are formatted with the field's
                                                        // NewWidth and NewDecimal through a resolved format
                                                        // string, and the padding is trimmed.
                                                        text = SysUtils.Trim(
                                                              SysUtils.Format(
                                                                    Strings.ResourceStrings.ResolveString(
                                                                          315442
                                                                    ) ,
                                                                    new System.Object[]{
                                                                          fieldInfo.NewWidth ,
                                                                          fieldInfo.NewDecimal ,
                                                                          numberValue
                                                                    }
                                                              )
                                                        ) ;
                                                        // One resolved substring is then replaced by another
                                                        // throughout the formatted text. The empty
                                                        // TReplaceFlags means all occurrences are not
                                                        // replaced, only the first, and the match is
                                                        // case-sensitive.
                                                        text = SysUtils.StringReplace(
                                                              text , Strings.ResourceStrings.ResolveString(
                                                                    315456
                                                              ) , Strings.ResourceStrings.ResolveString(
                                                                    315462
                                                              ) , new TReplaceFlags(
                                                              )
                                                        ) ;
                                                        record.Stream.WriteString(
                                                              text
                                                        ) ;
                                                    }
                                                break ;
                                            case DRAROVEL_FieldType.gisFieldTypeFloat:
                                                if( !Variants.VarIsNull(
                                                      value
                                                ) )
                                                    {
                                                        try
                                                            {
                                                                numberValue = VariantHelper.op_Implicit( value ) ;
                                                            }
                                                            catch( System.Exception DelphiException )
                                                            {
                                                                Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                                                                numberValue = 0 ;
                                                                Borland.Delphi.Units.System.ExceptionObject = null ;
                                                            }
                                                        // Float values use DotFloatToStr, the writing
                                                        // counterpart of the DotStrToFloat used when reading
                                                        // coordinates.
                                                        record.Stream.WriteString(
                                                              GisDefs.DotFloatToStr(
                                                                    numberValue
                                                              )
                                                        ) ;
                                                    }
                                                break ;
                                            case DRAROVEL_FieldType.gisFieldTypeBoolean:
                                                if( !Variants.VarIsNull(
                                                      value
                                                ) )
                                                    {
                                                        try
                                                            {
                                                                boolValue = VariantHelper.op_Implicit( value ) ;
                                                            }
                                                            catch( System.Exception DelphiException )
                                                            {
                                                                Borland.Delphi.Units.System.ExceptionObject = DelphiException ;
                                                                boolValue = false ;
                                                                Borland.Delphi.Units.System.ExceptionObject = null ;
                                                            }
                                                        // Booleans are written as 1 or 0 using the invariant
                                                        // culture, so true becomes 1 and a value that fails
                                                        // conversion becomes 0.
                                                        record.Stream.WriteString(
                                                              System.Convert.ToString(
                                                                    boolValue ? 1 : 0 , System.Globalization.CultureInfo.InvariantCulture
                                                              )
                                                        ) ;
                                                    }
                                                break ;
                                            case DRAROVEL_FieldType.gisFieldTypeDate:
                                                if( !Variants.VarIsNull(
                                                      value
                                                ) )
                                                    {
                                                        // The date conversion has no handler, so a value
                                                        // that cannot become a date raises out of this
                                                        // method. In ImportLayer this marks the export
                                                        // aborted, and the temporary file is deleted.
                                                        dateValue = VariantHelper.op_Implicit( value ) ;
                                                        SysUtils.DateTimeToString(
                                                              ref dateText , Strings.ResourceStrings.ResolveString(
                                                                    315410
                                                              ) , dateValue
                                                        ) ;
                                                        // The formatted date is wrapped in its own resolved
                                                        // prefix and suffix, separate from those used for
                                                        // strings.
                                                        record.Stream.WriteString(
                                                              Strings.ResourceStrings.ResolveString(
                                                                    315430
                                                              ) + dateText + Strings.ResourceStrings.ResolveString(
                                                                    315436
                                                              )
                                                        ) ;
                                                    }
                                                break ;
                                            default:
                                                // Any other field type stops the export with a
                                                // wrong-field error, raised through the same abort
                                                // path as a date failure.
                                                throw new EGIS_Exception(
                                                      GisResource.GIS_RS_ERR_WRONGFIELD ,
                                                      "" ,
                                                      0
                                                ) ;
                                       }
                                }
                            written ++ ;
                            if( written < count )
                                {
                                    record.Stream.WriteString(
                                          Strings.ResourceStrings.ResolveString(
                                                315468
                                          )
                                    ) ;
                            }
                            else
                            {
                                // Ends the record after the last non-deleted field; if every field
                                // is deleted, the record produces no output at all.
                                record.Stream.WriteLine(
                                      ""
                                ) ;
                            }
                        }
                }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
        private static System.Boolean SameText(
           System.String first ,
           System.String second
        )
        {
            System.Boolean result ;
            // Case-insensitive comparison through CompareText; LoadShapes uses it for header
            // names, including the check for an empty name.
            result = SysUtils.CompareText(
                  first , second
            ) == 0 ;
            return result ;
    }

    /// <summary>
    /// First loading pass. It reads the whole file once, picks the delimiter from the header line,
    /// starts every header column as Number, and lets each non-empty data line narrow the types
    /// through RefineFieldTypes. Progress is reported as half the stream position against the full
    /// size, covering the first half of the range; LoadShapes covers the second half.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ScanFieldTypes(
           DRAROVEL_LayerCSV layer
        )
        {
            // The stream is created before the try, so a failure to open Path propagates directly;
            // once it is created, the outer finally always frees it.
            layer.FileStream = new DRAROVEL_BufferedFileStream(
                  layer.Path , DRAROVEL_StreamMode.gisStreamRead
            ) ;
            System.Int32 index ;
            System.Int32 commaCount ;
            System.Int32 semicolonCount ;
            System.String line ;
            System.Boolean aborted ;
            DRAROVEL_Tokenizer tokenizer ;
            System.Object tokenizerObject ;
            System.Object streamObject ;
            try
                {
                    // LineNumber is reset so that the header check and error line numbers refer to
                    // this pass.
                    layer.LineNumber = 0 ;
                    tokenizer = new DRAROVEL_Tokenizer(  ) ;
                    try
                        {
                            while( !layer.FileStream.Eof(
                            ) )
                                {
                                    line = layer.FileStream.ReadLine(
                                    ) ;
                                    layer.LineNumber ++ ;
                                    if( ( layer.LineNumber % 100 == 1 ) && layer.Viewer != null )
                                        {
                                            aborted = false ;
                                            layer.Viewer.BusyShake(
                                                  layer , ( System.Int32 )( layer.FileStream.Position / 2L ) , ( System.Int32 )( layer.FileStream.Size ) , ref aborted
                                            ) ;
                                            // An abort only ends this scan; setUp still goes on to
                                            // LoadShapes with whatever Delimiter and FieldTypes
                                            // were set so far.
                                            if( aborted )
                                                {
                                                    break ;
                                            }
                                    }
                                    if( Borland.Delphi.Units.System.CompareStrings(
                                          line , ""
                                    ) != 0 )
                                        {
                                            if( layer.LineNumber == 1 )
                                                {
                                                    // The header is split on both candidate characters
                                                    // and the one giving more tokens wins. For example,
                                                    // a header that splits into 4 tokens on a comma and
                                                    // 1 on a semicolon selects the first resolved
                                                    // delimiter. A tie, including a line containing
                                                    // neither character, selects the second.
                                                    tokenizer.ExecuteEx(
                                                          line , ','
                                                    ) ;
                                                    commaCount = tokenizer.Result.Count ;
                                                    tokenizer.ExecuteEx(
                                                          line , ';'
                                                    ) ;
                                                    semicolonCount = tokenizer.Result.Count ;
                                                    if( commaCount > semicolonCount )
                                                        {
                                                            layer.Delimiter = Strings.ResourceStrings.ResolveString(
                                                                  315474
                                                            ) ;
                                                        }
                                                        else
                                                        {
                                                            layer.Delimiter = Strings.ResourceStrings.ResolveString(
                                                                  315480
                                                            ) ;
                                                    }
                                                    // The header is split once more with the chosen
                                                    // delimiter, so the length of FieldTypes matches the
                                                    // column count LoadShapes will see on the same line.
                                                    tokenizer.ExecuteEx(
                                                          line , layer.Delimiter[GisDefs.StringFirst() - 1]
                                                    ) ;
                                                    layer.FieldTypes = new DRAROVEL_FieldType[ tokenizer.Result.Count ] ;
                                                    for( index = 0 ; index <= tokenizer.Result.Count - 1 ; index ++ )
                                                        {
                                                            // Every column starts at the narrowest type; data
                                                            // rows can only widen it toward Float or String.
                                                            layer.FieldTypes[index] = DRAROVEL_FieldType.gisFieldTypeNumber ;
                                                    }
                                            }
                                            else
                                            {
                                                // Each non-empty data line can demote columns; a
                                                // line that fails structurally raises out of the
                                                // scan, and setUp does not reach LoadShapes.
                                                layer.RefineFieldTypes(
                                                      line
                                                ) ;
                                        }
                                    }
                                }
                    }
                    finally
                    {
                        tokenizerObject = ( tokenizer ) ;
                        GisDefs.FreeObject(
                              ref tokenizerObject
                        ) ;
                        tokenizer = (DRAROVEL_Tokenizer)( tokenizerObject ) ;
                }
            }
            finally
            {
                streamObject = ( layer.FileStream ) ;
                GisDefs.FreeObject(
                      ref streamObject
                ) ;
                layer.FileStream = ( streamObject as DRAROVEL_BufferedFileStream ) ;
        }
    }

    /// <summary>
    /// Second loading pass. It rereads the file from the start, turns the header into fields using
    /// the types from ScanFieldTypes, and passes every later non-empty line to ReadShapeLine.
    /// Fields are created in header order, which ReadShapeLine relies on when it maps column
    /// positions to fields.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]
        private static void LoadShapes(
           DRAROVEL_LayerCSV layer
        )
        {
            layer.FileStream = new DRAROVEL_BufferedFileStream(
                  layer.Path , DRAROVEL_StreamMode.gisStreamRead
            ) ;
            System.Int32 index ;
            DRAROVEL_FieldInfo fieldInfo ;
            System.String fieldName ;
            System.String line ;
            System.Boolean aborted ;
            DRAROVEL_Tokenizer tokenizer ;
            System.Object tokenizerObject ;
            System.Object streamObject ;
            try
                {
                    // LineNumber is reset again, so errors raised by ReadShapeLine report the
                    // physical line within this pass.
                    layer.LineNumber = 0 ;
                    tokenizer = new DRAROVEL_Tokenizer(  ) ;
                    try
                        {
                            while( !layer.FileStream.Eof(
                            ) )
                                {
                                    line = layer.FileStream.ReadLine(
                                    ) ;
                                    layer.LineNumber ++ ;
                                    if( ( layer.LineNumber % 100 == 1 ) && layer.Viewer != null )
                                        {
                                            aborted = false ;
                                            // Position/2 + Size/2 maps this pass onto the second
                                            // half of the range. With Size 1000 and position 400,
                                            // the reported value is 700.
                                            layer.Viewer.BusyShake(
                                                  layer , ( System.Int32 )( layer.FileStream.Position / 2L + layer.FileStream.Size / 2L ) , ( System.Int32 )( layer.FileStream.Size ) , ref aborted
                                            ) ;
                                            if( aborted )
                                                {
                                                    break ;
                                            }
                                    }
                                    if( Borland.Delphi.Units.System.CompareStrings(
                                          line , ""
                                    ) != 0 )
                                        {
                                            if( layer.LineNumber == 1 )
                                                {
                                                    // The header is split with the Delimiter chosen
                                                    // during the scan, giving the same tokens that sized
                                                    // FieldTypes.
                                                    tokenizer.ExecuteEx(
                                                          line , layer.Delimiter[GisDefs.StringFirst() - 1]
                                                    ) ;
                                                    for( index = 0 ; index <= tokenizer.Result.Count - 1 ; index ++ )
                                                        {
                                                            fieldName = tokenizer.Result.get_Strings(
                                                                  index
                                                            ) ;
                                                            // An empty header cell gets a name built from a
                                                            // resolved format and the column index, so two empty
                                                            // cells at different positions get different names.
                                                            if( SameText(
                                                                  "" , fieldName
                                                            ) )
                                                                {
                                                                    fieldName = SysUtils.Format(
                                                                          Strings.ResourceStrings.ResolveString(
                                                                                315486
                                                                          ) , new System.Object[]{
                                                                                index
                                                                          }
                                                                    ) ;
                                                                }
                                                            else if( SameText(
                                                                  Strings.ResourceStrings.ResolveString( 315510 ) , fieldName
                                                            ) )
                                                                {
                                                                    // Four header names, compared case-insensitively,
                                                                    // are replaced by fixed resolved names instead of
                                                                    // being passed through GetUniqueFieldName.
                                                                    fieldName = Strings.ResourceStrings.ResolveString(
                                                                          315516
                                                                    ) ;
                                                                }
                                                            else if( SameText(
                                                                  Strings.ResourceStrings.ResolveString( 315522 ) , fieldName
                                                            ) )
                                                                {
                                                                    fieldName = Strings.ResourceStrings.ResolveString(
                                                                          315528
                                                                    ) ;
                                                                }
                                                            else if( SameText(
                                                                  Strings.ResourceStrings.ResolveString( 315534 ) , fieldName
                                                            ) )
                                                                {
                                                                    fieldName = Strings.ResourceStrings.ResolveString(
                                                                          315544
                                                                    ) ;
                                                                }
                                                            else if( SameText(
                                                                  Strings.ResourceStrings.ResolveString( 315554 ) , fieldName
                                                            ) )
                                                                {
                                                                    fieldName = Strings.ResourceStrings.ResolveString(
                                                                          315564
                                                                    ) ;
                                                                }
                                                            else
                                                                {
                                                                    // Every other name is made unique against the
                                                                    // existing fields, so duplicate header names do not
                                                                    // collide.
                                                                    fieldName = layer.GetUniqueFieldName(
                                                                          fieldName
                                                                    ) ;
                                                                }
                                                            // Field type and width come from the scan: Number
                                                            // columns get width 20, Float columns width 0 with 0
                                                            // decimals, and any other type becomes a String of
                                                            // width 1.
                                                            switch( layer.FieldTypes[index] )
                                                               {
                                                                    case DRAROVEL_FieldType.gisFieldTypeNumber:
                                                                        layer.AddFieldInternal(
                                                                              fieldName , DRAROVEL_FieldType.gisFieldTypeNumber , 20 , 0
                                                                        ) ;
                                                                        break ;
                                                                    case DRAROVEL_FieldType.gisFieldTypeFloat:
                                                                        layer.AddFieldInternal(
                                                                              fieldName , DRAROVEL_FieldType.gisFieldTypeFloat , 0 , 0
                                                                        ) ;
                                                                        break ;
                                                                    default:
                                                                        layer.AddFieldInternal(
                                                                              fieldName , DRAROVEL_FieldType.gisFieldTypeString , 1 , 0
                                                                        ) ;
                                                                        break ;
                                                               }
                                                            // Fields whose final name matches certain resolved
                                                            // names are flagged FileFormat, ReadOnly and Hidden,
                                                            // which makes ReadShapeLine read them as
                                                            // coordinates.
                                                            if( SameText(
                                                                  Strings.ResourceStrings.ResolveString( 315574 ) , fieldName
                                                            ) )
                                                                {
                                                                    fieldInfo = layer.FieldInfo(
                                                                          layer.FindField(
                                                                                Strings.ResourceStrings.ResolveString(
                                                                                      315580
                                                                                )
                                                                          )
                                                                    ) ;
                                                                    fieldInfo.FileFormat = true ;
                                                                    fieldInfo.ReadOnly = true ;
                                                                    fieldInfo.Hidden = true ;
                                                                }
                                                            else if( SameText(
                                                                  Strings.ResourceStrings.ResolveString( 315586 ) , fieldName
                                                            ) )
                                                                {
                                                                    fieldInfo = layer.FieldInfo(
                                                                          layer.FindField(
                                                                                Strings.ResourceStrings.ResolveString(
                                                                                      315592
                                                                                )
                                                                          )
                                                                    ) ;
                                                                    fieldInfo.FileFormat = true ;
                                                                    fieldInfo.ReadOnly = true ;
                                                                    fieldInfo.Hidden = true ;
                                                                }
                                                            else if( SameText(
                                                                  Strings.ResourceStrings.ResolveString( 315598 ) , fieldName
                                                            ) )
                                                                {
                                                                    // For these two names, the flags are set only when a
                                                                    // different resolved name is not already present as
                                                                    // a field; the field then flagged is found by a
                                                                    // third resolved name.
                                                                    if( layer.FindField(
                                                                          Strings.ResourceStrings.ResolveString(
                                                                                315608
                                                                          )
                                                                    ) < 0 )
                                                                        {
                                                                            fieldInfo = layer.FieldInfo(
                                                                                  layer.FindField(
                                                                                        Strings.ResourceStrings.ResolveString(
                                                                                              315614
                                                                                        )
                                                                                  )
                                                                            ) ;
                                                                            fieldInfo.FileFormat = true ;
                                                                            fieldInfo.ReadOnly = true ;
                                                                            fieldInfo.Hidden = true ;
                                                                        }
                                                                }
                                                            else if( SameText(
                                                                  Strings.ResourceStrings.ResolveString( 315624 ) , fieldName
                                                            ) )
                                                                {
                                                                    if( layer.FindField(
                                                                          Strings.ResourceStrings.ResolveString(
                                                                                315634
                                                                          )
                                                                    ) < 0 )
                                                                        {
                                                                            fieldInfo = layer.FieldInfo(
                                                                                  layer.FindField(
                                                                                        Strings.ResourceStrings.ResolveString(
                                                                                              315640
                                                                                        )
                                                                                  )
                                                                            ) ;
                                                                            fieldInfo.FileFormat = true ;
                                                                            fieldInfo.ReadOnly = true ;
                                                                            fieldInfo.Hidden = true ;
                                                                        }
                                                                }
                                                        }
                                                }
                                            else
                                            {
                                                // Data rows go to ReadShapeLine, which raises a
                                                // structural error for the first row it cannot
                                                // parse; that error leaves this loop after the
                                                // tokenizer and stream are freed.
                                                layer.ReadShapeLine(
                                                      line
                                                ) ;
                                        }
                                    }
                                }
                    }
                    finally
                    {
                        tokenizerObject = ( tokenizer ) ;
                        GisDefs.FreeObject(
                              ref tokenizerObject
                        ) ;
                        tokenizer = (DRAROVEL_Tokenizer)( tokenizerObject ) ;
                }
            }
            finally
            {
                // Cleared after loading so the shapes just added are not reported as unsaved
                // changes; this also runs when loading stops part way through.
                layer.FIsModified = false ;
                streamObject = ( layer.FileStream ) ;
                GisDefs.FreeObject(
                      ref streamObject
                ) ;
                layer.FileStream = ( streamObject as DRAROVEL_BufferedFileStream ) ;
        }
    }
}
}
