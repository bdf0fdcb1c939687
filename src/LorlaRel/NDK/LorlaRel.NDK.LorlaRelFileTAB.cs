/*
 * Reads the text header of a TAB file and writes vector layers out as TAB exports. Prerecognize
 * loads the whole file into SourceLines and trims every line. It then consumes lines from the
 * front, recording a file path, a coordinate-system line and a type line; the type line's second
 * token sets RecognizedType and may set the code page. That type picks a structure reader, which
 * moves the lines that follow into BufferLines and records LineNumber, so ReadFieldsStructure or
 * ReadRaster must run after Prerecognize, and each of them drains the buffer. Write builds every
 * output under a temporary name, moves any existing files to backup names, renames the temporaries
 * into place, and restores the backups if one of those renames fails.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Strings;

namespace LorlaRel.NDK
{
  /// <summary>
  ///   Class to manage tabular data (attributes) from the MapInfo Tab file source.
  /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisFileTAB")]
  public class DRAROVEL_FileTAB : DRAROVEL_BaseObjectDisposable
  {
    /// <summary>
    /// The whole file after trimming. Prerecognize and the structure readers consume it from the
    /// front, deleting each line once it has been read, so its contents depend on how far parsing
    /// got.
    /// </summary>
    internal Borland.Vcl.TStringList SourceLines;
    /// <summary>
    /// Lines collected by readCountedStructure or readIndentedStructure. ReadFieldsStructure or
    /// ReadRaster then empty it one line at a time from index 0.
    /// </summary>
    internal Borland.Vcl.TStringList BufferLines;
    /// <summary>
    /// Tokenizer position when the structure block began. The readers count up from it so that an
    /// EGIS_Exception can report the line that failed.
    /// </summary>
    internal Int32 LineNumber;
    internal String FileName;
    /// <summary>
    /// Starts at 1 in Prerecognize. parseCharset resets it to 0 and then sets 1 to 4 when the type
    /// word matches. Prerecognize returns it cast to DRAROVEL_FileTABPrerecognition.
    /// </summary>
    internal Int32 RecognizedType;
    /// <summary>
    /// Holds the system default ANSI code page from the constructor. parseCharset replaces it only
    /// with 1252 or 1250.
    /// </summary>
    internal Int32 codePage;
    /// <summary>
    /// Second space-separated token of the file-path line. It is empty when that line has fewer
    /// than two tokens, and null when no such line was seen.
    /// </summary>
    internal String filePath;
    /// <summary>
    /// The trimmed coordinate-system line, kept verbatim. ReadRaster passes it to doCoordSys.
    /// </summary>
    internal String coordSysDefinition;
    /// <summary>
    /// Assigned only for a type-4 line whose third token matches the table keyword. The value is
    /// upper case, because parseCharset uppercases the line before tokenizing it.
    /// </summary>
    internal String tableName;


    #region mapinfo

    #region doCoordSys

    /// <summary>
    ///   Set CS accordinly to MI CS-descriptor.
    /// </summary>
    /// <param name="_param">
    ///   MI CS-descriptor string
    /// </param>
    /// <param name="_layer">
    ///   Processed layer
    /// </param>
    protected internal void doCoordSys(
      String _param,
      DRAROVEL_LayerPixel _layer
    )
    {
      // If building the coordinate system fails, the layer is first given the unknown coordinate
      // system and the exception is then rethrown. Callers that catch it therefore still find a
      // defined CS on the layer.
      try
      {
        _layer.CS = Units.GisCsMapInfo.GisMapinfoBuildCs(_param);
      }
      catch (Exception ex)
      {
        Borland.Delphi.Units.System.ExceptionObject = ex;
        _layer.CS = Units.GisCsSystems.CSUnknownCoordinateSystem();
        throw;
      }
    }

      #endregion

    #region prepareTABFields

    /// <summary>
    ///   Prepare tab fields for writing.
    /// </summary>
    /// <param name="_layer">
    ///   layer
    /// </param>
    /// <returns>
    ///   count of supported fields
    /// </returns>
    protected internal Int32 prepareTABFields(DRAROVEL_LayerVector _layer)
    {
      DRAROVEL_FieldInfo fld;
      Int32 i;
      Int32 cnt;

      // Counts the fields that will be exported, skipping temporary and deleted ones. As a side
      // effect, each date field gets Binary set to 4 before the structure is written.
      cnt = 0;
      for (i = 0; i <= _layer.Fields.Count - 1; i++)
      {
        fld = _layer.FieldInfo(i);
        if (fld.Temporary || fld.Deleted)
          continue;

        if (fld.FieldType == DRAROVEL_FieldType.gisFieldTypeDate)
          fld.Binary = 4;
        cnt++;
      }
      
      // This count is written into the header line that announces how many field lines follow.
      return cnt;
    }

    #endregion

    #region writeTABStructure

    /// <summary>
    ///   Write TAB structure for particular layer into file.
    /// </summary>
    /// <param name="_layer">
    ///   layer
    /// </param>
    protected internal void writeTABStructure(DRAROVEL_LayerVector _layer)
    {
      DRAROVEL_FieldInfo fld;
      Int32 i;
      Int32 cnt;
      // The list is freed in the finally block whether or not building or saving it succeeds.
      Borland.Vcl.TStringList fst = new Borland.Vcl.TStringList();
      String fldName;


      try
      {
        // The header lines come from fixed resource strings. The version slot is filled with the
        // number 300 and the other slots with further resource strings.
        fst.Add(ResourceStrings.ResolveString(61798));
        fst.Add(Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(61814),
                new Object[] { (UInt16)300 }));
        fst.Add(Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(61840),
                new Object[] { ResourceStrings.ResolveString(61866) }));
        fst.Add("");
        fst.Add(ResourceStrings.ResolveString(61884));
        fst.Add(Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(61920),
                new Object[] { ResourceStrings.ResolveString(61954),
                               ResourceStrings.ResolveString(61966),
                               ResourceStrings.ResolveString(61982),
                               ResourceStrings.ResolveString(62000) }));

        // Must run before the field lines are written: it supplies the count for the header and
        // sets the binary size on date fields.
        cnt = prepareTABFields(_layer);
        fst.Add(Borland.Vcl.Units.SysUtils.Format(ResourceStrings.ResolveString(62018),
                        new Object[] { ResourceStrings.ResolveString(62034), cnt }));

        for (i = 0; i <= _layer.Fields.Count - 1; i++)
        {
          fld = _layer.FieldInfo( i );
          if ((fld.Temporary) || (fld.FDeleted))
            continue;

          // Replaces every occurrence of one resource substring in the export name with another,
          // so each name is written in a form the structure line can hold.
          fldName = Borland.Vcl.Units.SysUtils.StringReplace( fld.NewName,
                                                       ResourceStrings.ResolveString(62052),
                                                       ResourceStrings.ResolveString(62058),
                                                       Borland.Vcl.TReplaceFlags.rfReplaceAll
                                                     );

          // Each field line is a prefix, the name, a separator, the type text from
          // fieldTypeDefinition and a suffix. A null type text concatenates as empty.
          fst.Add(ResourceStrings.ResolveString(62064) +
                  fldName +
                  ResourceStrings.ResolveString(62076) +
                  fieldTypeDefinition(fld.FFieldType, fld.FNewWidth, fld.FNewDecimal, fld.FBinary) +
                  ResourceStrings.ResolveString(62082));
        }

        // Saved under the temporary name derived from the layer path, not the path itself, so
        // Write can swap files in only after the whole export has succeeded.
        fst.SaveToFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(_layer.Path));
      }
      finally
      {
        Object TempObj2 = fst;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj2);
        fst = TempObj2 as Borland.Vcl.TStringList;
      }
    }

    #endregion

    #endregion

    #region base

      #region Prerecognize

    /// <summary>
    ///   Prerecognize tab file to get essential parameters.
    /// </summary>
    /// <returns>
    ///   structure type
    /// </returns>
    public DRAROVEL_FileTABPrerecognition Prerecognize()
    {
      App.Tokenizing.TokenizerState locals = default(App.Tokenizing.TokenizerState);
      Int32 nResult;
      String key;

      // With no file on disk, the method returns type 1 without reading anything.
      RecognizedType = 1;
      nResult = RecognizedType;

      if (!LorlaRel.NDK.Units.GisDefs.SafeFileExists(FileName))
        return (DRAROVEL_FileTABPrerecognition)nResult;      

        // The tokenizer lives in locals so that the static helpers can share it. It is freed in
        // the finally block.
        locals.Tokenizer = new DRAROVEL_Tokenizer();
        try
        {
          // Stays at -1 if loading fails, so the error then reports position -1.
          locals.Position = -1;
          SourceLines.LoadFromFile(FileName);
          try
          {
            // Trimming is needed because every key test below is a prefix test: leading blanks
            // would stop keys from matching at the first character.
            for (int index = 0; index < SourceLines.Count; index++)
              SourceLines.set_Strings(index, Borland.Vcl.Units.SysUtils.Trim(SourceLines.get_Strings(index)));


            // read strings until struct begins
            locals.Position = 0;
            // Discards leading lines. If a line starts with the first key, it is kept in
            // SourceLines and the loop stops; if a line starts with the second key, it is removed
            // and the loop stops. Position counts the lines discarded.
            while (SourceLines.Count > 0)
            {
              locals.Source = SourceLines.get_Strings(0);

              // The key is a resource string, with an uppercased resource prefix put in front when
              // the prefix resolves to a non-null value. All matching is done against the
              // uppercased line.
              key = (Borland.Delphi.Units.System.CompareStrings(ResourceStrings.ResolveString(62090), null) != 0
                      ? ResourceStrings.ResolveString(62108).ToUpper()
                      : "") + ResourceStrings.ResolveString(62126);
              // Pos returning StringFirst means the key occurs at the very start of the line, not
              // just somewhere inside it.
              if (Borland.Delphi.Units.System.Pos(key, upperText(locals.Source)) ==
                  LorlaRel.NDK.Units.GisDefs.StringFirst())
              {
                break;
              }
              SourceLines.Delete(0);
              locals.Position = locals.Position + 1;
              key = Borland.Delphi.Units.System.CompareStrings(ResourceStrings.ResolveString(62132), null) != 0
                      ? ResourceStrings.ResolveString(62168).ToUpper()
                      : "";
              if (Borland.Delphi.Units.System.Pos(key, upperText(locals.Source)) ==
                  LorlaRel.NDK.Units.GisDefs.StringFirst())
              {
                break;
              }
            }

            // read entry header
            while (SourceLines.Count > 0)
            {
              locals.Source = SourceLines.get_Strings(0);
              SourceLines.Delete(0);
              locals.Position = locals.Position + 1;

              key = Borland.Delphi.Units.System.CompareStrings(ResourceStrings.ResolveString(62204), null) != 0
                      ? ResourceStrings.ResolveString(62216).ToUpper()
                      : "";
              if (Borland.Delphi.Units.System.Pos(key, upperText(locals.Source)) ==
                  LorlaRel.NDK.Units.GisDefs.StringFirst())
              {
                // Records the path token from this line in filePath.
                readFilePath(this, ref locals, locals.Source);
              }
              else
              {
                key = Borland.Delphi.Units.System.CompareStrings(ResourceStrings.ResolveString(62228), null) != 0
                        ? ResourceStrings.ResolveString(62240).ToUpper()
                        : "";
                if (Borland.Delphi.Units.System.Pos(key, upperText(locals.Source)) ==
                    LorlaRel.NDK.Units.GisDefs.StringFirst())
                {
                  // parseCharset sets RecognizedType from this line. Types 1 and 2 use the counted
                  // reader, type 3 uses the indented reader, and type 4 ends the scan. Type 0
                  // triggers no reader, and scanning continues.
                  parseCharset(ref locals, this, locals.Source);
                  if (RecognizedType == 1)
                    readCountedStructure(ref locals, this);
                  else if (RecognizedType == 2)
                    readCountedStructure(ref locals, this);
                  else if (RecognizedType == 3)
                    readIndentedStructure(ref locals, this);
                  else if (RecognizedType == 4)
                    break;
                }
                else
                {
                  key = Borland.Delphi.Units.System.CompareStrings(ResourceStrings.ResolveString(62252), null) != 0
                          ? ResourceStrings.ResolveString(62270).ToUpper()
                          : "";
                  if (Borland.Delphi.Units.System.Pos(key, upperText(locals.Source)) ==
                      LorlaRel.NDK.Units.GisDefs.StringFirst())
                  {
                    // The line is pushed back so that readCountedStructure reads its count from
                    // this same line.
                    SourceLines.Insert(0, locals.Source);
                    readCountedStructure(ref locals, this);
                  }
                  else
                  {
                    key = Borland.Delphi.Units.System.CompareStrings(ResourceStrings.ResolveString(62288), null) != 0
                            ? ResourceStrings.ResolveString(62308).ToUpper()
                            : "";
                    if (Borland.Delphi.Units.System.Pos(key, upperText(locals.Source)) ==
                        LorlaRel.NDK.Units.GisDefs.StringFirst())
                    {
                      // A later matching line overwrites an earlier one.
                      setCoordSys(this, locals.Source);
                    }
                  }
                }
              }
            }
          }
          catch (Exception ex)
          {
            Borland.Delphi.Units.System.ExceptionObject = ex;
            // Any failure during loading or parsing becomes an EGIS_Exception carrying the file
            // name and the position reached.
            throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT, FileName, locals.Position);
          }
        }
        finally
        {
          Object TempObj7 = locals.Tokenizer;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj7);
          locals.Tokenizer = TempObj7 as DRAROVEL_Tokenizer;
          // Read in the finally block, so the result reflects parseCharset's last setting. That
          // can be 0 when the type word was not recognised.
          nResult = RecognizedType;
        }
        

      return (DRAROVEL_FileTABPrerecognition)nResult;
    }

      #endregion

      #region ReadFieldsStructure

    /// <summary>
    ///   Read all fields recognized by Prerecognize() and
    ///   convert them to the layer structure.
    /// </summary>
    /// <param name="_layer">
    ///   destination layer
    /// </param>
    /// <exception cref="T:LorlaRel.NDK.EGIS_Exception">
    ///   General GIS exception.
    /// </exception>
    public void ReadFieldsStructure(DRAROVEL_LayerVector _layer)
    {
      SqlFields.SqlFieldSet fieldDef = default(SqlFields.SqlFieldSet);
      Int32 cnt;
      #region local

      DRAROVEL_Tokenizer tknF;
      String fName;
      String sTemp;
      #endregion

      tknF = new DRAROVEL_Tokenizer();
      try
      {
        // cnt starts from the structure's first line, so error reports point into the original
        // file.
        cnt = LineNumber;
        try
        {
          // Existing fields are cleared first. An empty BufferLines therefore leaves the layer
          // with no fields.
          _layer.Fields.Clear();
          while (BufferLines.Count > 0)
          {
            sTemp = BufferLines.get_Strings(0);
            BufferLines.Delete(0);
            cnt = cnt + 1;

            fName = "";
            fieldDef.Name = "";
            fieldDef.Type = "";
            fieldDef.Table = "";
            // Splits on blanks, parentheses, commas and semicolons. Token 0 is read as the field
            // name, token 1 as the type word (stored in Name), token 2 as the width (in Type) and
            // token 3 as the decimals (in Table).
            tknF.Execute( sTemp,
                         new Char[]
                          { ' ', '(', ')', ',', ';' }, true );
            if (tknF.Result.Count > 0)
              fName = tknF.Result.get_Strings(0);
            else
              fName = "";

            if (tknF.Result.Count > 1)
              fieldDef.Name = tknF.Result.get_Strings(1);
            else
              fieldDef.Name = "";

            if (tknF.Result.Count > 2)
              fieldDef.Type = tknF.Result.get_Strings(2);
            else
              fieldDef.Type = "";

            if (tknF.Result.Count > 3)
              fieldDef.Table = tknF.Result.get_Strings(3);
            else
              fieldDef.Table = "";

            // The type word is matched case-insensitively against each resource string in turn,
            // and the first match wins. A line whose type word matches none of them adds no field.
            if (isFieldType(ref fieldDef, ResourceStrings.ResolveString(62328)))
            {
              // The width and decimals come from the tokens, defaulting to 10 and 2 when a token
              // is missing or not an integer. A width token of "x" therefore gives width 10.
              _layer.AddFieldInternal(fName, DRAROVEL_FieldType.gisFieldTypeNumber, fieldWidth(ref fieldDef),
                                      fieldDecimal(ref fieldDef));
            }
            else if (isFieldType(ref fieldDef, ResourceStrings.ResolveString(62346)))
            {
              // Boolean fields always get width 1 and no decimals.
              _layer.AddFieldInternal(fName, DRAROVEL_FieldType.gisFieldTypeBoolean, 1, 0);
            }
            else if (isFieldType(ref fieldDef, ResourceStrings.ResolveString(62364)))
            {
              // These types ignore any width in the file. They get fixed widths, and the extra
              // arguments pass a flag and a binary size (2, 4 or 8).
              _layer.AddFieldInternal(fName, DRAROVEL_FieldType.gisFieldTypeNumber, 4, 0, true, 2);
            }
            else if (isFieldType(ref fieldDef, ResourceStrings.ResolveString(62384)))
            {
              _layer.AddFieldInternal(fName, DRAROVEL_FieldType.gisFieldTypeNumber, 10, 0, true, 4);
            }
            else if (isFieldType(ref fieldDef, ResourceStrings.ResolveString(62402)))
            {
              _layer.AddFieldInternal(fName, DRAROVEL_FieldType.gisFieldTypeFloat, 20, 5, true, 8);
            }
            else if (isFieldType(ref fieldDef, ResourceStrings.ResolveString(62416)))
            {
              // String width comes from the token, defaulting to 10, and decimals are always 0.
              _layer.AddFieldInternal(fName, DRAROVEL_FieldType.gisFieldTypeString, fieldWidth(ref fieldDef), 0);
            }
            else if (isFieldType(ref fieldDef, ResourceStrings.ResolveString(62428)))
            {
              _layer.AddFieldInternal(fName, DRAROVEL_FieldType.gisFieldTypeDate, 10, 0, true, 4);
            }
          }
        }
        catch (Exception ex)
        {
          Borland.Delphi.Units.System.ExceptionObject = ex;
          throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT, FileName, cnt);
        }
      }
      finally
      {
        Object TempObj8 = tknF;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj8);
        tknF = TempObj8 as DRAROVEL_Tokenizer;
      }
    }

      #endregion

      #region ReadRaster

    /// <summary>
    ///   Read TAB file into Grid.
    /// </summary>
    /// <param name="_layer">
    ///   destination layer
    /// </param>
    /// <exception cref="T:LorlaRel.NDK.EGIS_Exception">
    ///   General GIS exception.
    /// </exception>
    public void ReadRaster(DRAROVEL_LayerPixel _layer)
    {
      #region local

      DRAROVEL_Tokenizer tknF;
      Int32 cnt;
      String sTemp;
      Int32 xFrom, yFrom;
      Int32 minX, minY, maxX, maxY;
      Double xRPt, yRPt;
      Double xAtMinX, xAtMaxX, yAtMinY, yAtMaxY;
      Double w, h;
      DRAROVEL_Extent extent = default(DRAROVEL_Extent);

      #endregion

      tknF = new DRAROVEL_Tokenizer();
      try
      {
        cnt = LineNumber;
        try
        {
          // Missing tokens on a line keep the values from the previous line, so every variable is
          // initialised before the loop.
          xFrom = 0;
          yFrom = 0;
          xRPt = 0;
          yRPt = 0;
          xAtMinX = 0;
          yAtMinY = 0;
          xAtMaxX = 0;
          yAtMaxY = 0;
          // Minimums start at Int32.MaxValue and maximums at -Int32.MaxValue, so the first control
          // point replaces all four.
          minX = Int32.MaxValue;
          minY = Int32.MaxValue;
          maxX = -Int32.MaxValue;
          maxY = -Int32.MaxValue;
          while (BufferLines.Count > 0)
          {
            sTemp = BufferLines.get_Strings(0);
            BufferLines.Delete(0);
            cnt = cnt + 1;
            // Only the part of the line from index 2 on is tokenized, on blanks, parentheses and
            // commas. Tokens 0 and 1 are world X and Y; tokens 2 and 3 are the pixel column and
            // row, rounded to integers.
            tknF.Execute(Borland.Delphi.Units.System.CopyStringPart(sTemp, 2, 1024), new Char[] { ' ', '(', ')', ',' }, true);

            if (tknF.Result.Count > 0)
              xRPt = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tknF.Result.get_Strings(0));
            
            if (tknF.Result.Count > 1)
              yRPt = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tknF.Result.get_Strings(1));

            if (tknF.Result.Count > 2)
              xFrom = (int)Math.Round(LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tknF.Result.get_Strings(2)));


            if (tknF.Result.Count > 3)
              yFrom = (int)Math.Round(LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tknF.Result.get_Strings(3)));

            // Every point is checked against both the minimum and the maximum, so any ordering of
            // the control points sets all four bounds.
            if ((xFrom < minX))
            {
              // Remembers the world X of the control point with the smallest pixel column. Because
              // the comparison is strict, the first of several tied points is kept.
              xAtMinX = xRPt;
              minX = xFrom;
            }
            {
              if (xFrom > maxX)
              {
                xAtMaxX = xRPt;
                maxX = xFrom;
              }
            }

            if ((yFrom < minY))
            {
              // Likewise remembers the world Y of the point with the smallest pixel row, which
              // becomes the top edge.
              yAtMinY = yRPt;
              minY = yFrom;
            }
            {
              if (yFrom > maxY)
              {
                yAtMaxY = yRPt;
                maxY = yFrom;
              }
            }
          }

          // Scales the world span between the extreme control points up to the full bitmap.
          // Example: BitWidth 1000, with pixel 0 at x 100 and pixel 500 at x 200, gives w =
          // 1000/500*100 = 200.
          w = (Double)_layer.BitWidth / (maxX - minX) * (xAtMaxX - xAtMinX);
          h = (Double)_layer.BitHeight / (maxY - minY) * (yAtMaxY - yAtMinY);

          // Extrapolates from the minimum-column point back to pixel 0. With the numbers above,
          // XMin = 100 - 0/1000*200 = 100 and XMax = 300.
          extent.XMin = xAtMinX - (Double)minX / _layer.BitWidth * w;
          extent.XMax = extent.XMin + w;

          // The smallest row marks the top, so YMax is found first and h is added to it. Example:
          // BitHeight 500, row 0 at y 50, row 250 at y 25 gives h = 500/250*(-25) = -50, so YMax =
          // 50 and YMin = 0.
          extent.YMax = yAtMinY - (Double)minY / _layer.BitHeight * h;
          extent.YMin = extent.YMax + h;

          _layer.Extent = extent;
          // The coordinate system is applied after the extent. If it fails, the layer keeps the
          // unknown CS and the catch block raises EGIS_Exception.
          doCoordSys(coordSysDefinition, _layer);
        }
        catch (Exception ex)
        {
          Borland.Delphi.Units.System.ExceptionObject = ex;
          throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_TXTFILESTRUCT, FileName, cnt);
        }
      }
      finally
      {
        Object TempObj9 = tknF;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj9);
        tknF = TempObj9 as DRAROVEL_Tokenizer;
      }
    }

      #endregion

      #region doDestroy

    /// <inheritdoc/>
    protected internal override void doDestroy()
    {
      Object o;
      // Both line lists are freed before the base teardown runs.
      o = SourceLines;
      LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
      SourceLines = o as Borland.Vcl.TStringList;
      o = BufferLines;
      LorlaRel.NDK.Units.GisDefs.FreeObject(ref o);
      BufferLines = o as Borland.Vcl.TStringList;
      base.doDestroy();
    }

      #endregion

      #region DRAROVEL_FileTAB(String _path, Boolean _write)

    /// <summary>
    ///   Create an instance of DRAROVEL_FileTAB.
    /// </summary>
    /// <param name="_path">
    ///   filename (full path)
    /// </param>
    /// <param name="_write">
    ///   True if is opened as writable
    /// </param>
    public DRAROVEL_FileTAB( String _path, Boolean _write )
      : base()
    {
      // Both line lists exist from construction onward, so Prerecognize can load into SourceLines
      // straight away.
      SourceLines = new Borland.Vcl.TStringList();
      BufferLines = new Borland.Vcl.TStringList();
      FileName = _path;
      codePage = System.Text.Encoding.Default.CodePage;
    }

      #endregion

      #region Write

    /// <summary>
    ///   Export .tab file.
    ///   Note: this object should be opened in writable mode.
    /// </summary>
    /// <param name="_self">
    ///   destination layer
    /// </param>
    /// <param name="_layer">
    ///   source layer for export
    /// </param>
    /// <param name="_extent">
    ///   exported extent
    /// </param>
    /// <param name="_type">
    ///   type of shape to export
    /// </param>
    /// <param name="_scope">
    ///   additional conditions to export
    /// </param>
    /// <param name="_truncated">
    ///   if True then cut to the extent; if False, preserve
    /// </param>
    /// <exception cref="T:LorlaRel.NDK.EGIS_Exception">
    ///   General GIS exception.
    /// </exception>
    public void Write(
 DRAROVEL_LayerVector _self,
 DRAROVEL_LayerVector _layer,
 DRAROVEL_Extent _extent,
 DRAROVEL_ShapeType _type,
 String _scope,
 bool _truncated
                     )
    {
      App.Ellipsoids.EllipsoidHolder locals = default(App.Ellipsoids.EllipsoidHolder);
      #region altWrite

      MapRendering.TabShapeRenderer thePart;
      uint shpNo;
      DRAROVEL_ShapeType shpType;
      DRAROVEL_FileDBF filetmp;
      DRAROVEL_Extent localextent;
      Int32 lastUid;
      Boolean cancel;
      DRAROVEL_Shape shp;
      DRAROVEL_Shape shpExp;
      String oldscp = null;
      Boolean isAlreadyThere;
      DRAROVEL_RTree rtree = null;
      Int32 id;
      String tmp1 = null;
      String tmp2 = null;
      DRAROVEL_LayerVectorEnumerator enumerator;
      Boolean hasRtree;
      String rName;
      Boolean completed = false;

      #endregion

      // With a null source layer the method does nothing.
      if (_layer != null)
      {

        shpNo = 0;
        id = 1;
        // lastUid is the upper bound given to BusyShake for progress.
        lastUid = _layer.GetLastUid();
        cancel = false;

        if (_layer.Viewer != null)
        {
          // The busy state started here is released in the outer finally block, even when the
          // export fails.
          _layer.Viewer.BusyPrepare(
                 _layer, Borland.Vcl.Units.SysUtils.Format( LorlaRel.NDK.Units.GisResource.GIS_RS_BUSY_SAVE,
                                   new Object[] { FileName }));
        }

        try
        {
          // The destination takes the source field structure and prepares export names with the
          // argument 11 before anything is written.
          _self.ImportStructure(_layer);
          _self.PrepareExportFieldNames(11);
          // Record data goes to the temporary name of the destination's PathDAT, which requires
          // _self to be a DRAROVEL_LayerTAB.
          filetmp = new DRAROVEL_FileDBF(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(((DRAROVEL_LayerTAB)_self).PathDAT), _self, DRAROVEL_StreamMode.gisStreamCreate, null, null);
          filetmp.CodePage = _layer.CodePage;
          filetmp.OutCodePage = _layer.OutCodePage;
          filetmp.WriteHeader();
          // Date fields get their binary size before the DBF structure is written;
          // writeTABStructure repeats the same preparation.
          prepareTABFields(_self);
          filetmp.WriteStructure();
          
          writeTABStructure(_self);

          // True when source and destination resolve to the same absolute path (compared
          // case-insensitively). The source's scope is then cleared during the loop, and its files
          // are closed before the renames.
          isAlreadyThere = (Borland.Vcl.Units.SysUtils.CompareText(LorlaRel.NDK.Units.GisDefs.GetPathAbsolute( "", FileName),
                                LorlaRel.NDK.Units.GisDefs.GetPathAbsolute( "", _layer.Path)
                               ) == 0);
          shpType = _type;
          // Intersects the requested extent with the layer extent, converts the result to the
          // destination CS, and gives it to the writer as its bounds.
          localextent = LorlaRel.NDK.Units.GisDefs.GisCommonExtent(_extent, _layer.Extent);

          hasRtree = _layer.UseRTree;

          // The index file name is FileName plus a resource suffix. Its temporary name is used
          // while writing, and the plain name after the swap.
          rName = (FileName + ResourceStrings.ResolveString(62440));

          locals.Ellipsoid = new GisTabWriters.TabWriter();
          locals.Ellipsoid.SourceLayer = _layer;
          try
          {
            if (hasRtree)
              rtree = new DRAROVEL_RTree(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(rName));
            else
              rtree = null;

            locals.Ellipsoid.Open(FileName);
            localextent = _layer.CS.ExtentToCS(_self.CS, localextent);
            locals.Ellipsoid.SetBounds(ref localextent);
            oldscp = _layer.Scope;
            if (isAlreadyThere)
              _layer.Scope = "";

            // The enumeration filters shapes by the requested extent and scope.
            enumerator = _layer.Loop(_extent, _scope).GetEnumerator();
            try
            {
              while (enumerator.MoveNext())
              {
                shp = enumerator.GetCurrent();
                // Returns null, the same shape, or a new copy converted to the destination CS and
                // optionally cut to the extent. Shapes that come back null are skipped without
                // advancing id.
                shpExp = shp.PrepareExportShape(_self.CS, _extent, _truncated
                                              , true
                                               );
                if (shpExp != null)
                {
                  try
                  {
                    if (!shpExp.IsDeleted)
                    {
                      // gisShapeTypeUnknown matches every shape type.
                      if (((shpExp.ShapeType == shpType) || (shpType == DRAROVEL_ShapeType.gisShapeTypeUnknown)))
                      {
                        // The converted part is freed after writing, even if WriteShape throws.
                        thePart = locals.Ellipsoid.ConvertShape(shpExp);
                        try
                        {
                          locals.Ellipsoid.WriteShape(thePart);
                        }
                        finally
                        {
                          Object TempObj10 = thePart;
                          LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj10);
                          thePart = TempObj10 as MapRendering.TabShapeRenderer;
                        }

                        if (rtree != null)
                          rtree.Insert(shpExp.Extent, id);

                        filetmp.AddRecord(shpExp);
                      }
                    }
                  }
                  finally
                  {
                    id++;
                    // A new copy is freed here. When PrepareExportShape returned the source shape
                    // itself, the enumerator keeps ownership of it.
                    if (!Object.Equals(shp, shpExp))
                    {
                      Object TempObj11 = shpExp;
                      LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj11);
                      shpExp = TempObj11 as DRAROVEL_Shape;
                    }
                  }
                }

                // Progress is reported on shapes 1, 101, 201 and so on, and only when a viewer
                // exists. A cancel request there breaks out of the loop.
                if ((shpNo % 100 == 1))
                { // report progress
                  if (_layer.Viewer != null)
                  {
                    _layer.Viewer.BusyShake(_layer, shp.Uid, lastUid, ref cancel);
                    if ((cancel))
                      break;
                  }
                }
                shpNo++;
              }
            }
            finally
            {
              Object TempObj17 = enumerator;
              LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj17);
              enumerator = TempObj17 as DRAROVEL_LayerVectorEnumerator;
            }
            // Reached only when the loop ends without an exception. A cancel still gets here, and
            // the cancel flag then selects the cleanup branch.
            completed = true;
          }
          finally
          {
            // The source layer's scope is restored before either branch runs.
            _layer.Scope = oldscp;

            // On cancel or an incomplete export only the temporary outputs are deleted, and the
            // original files are not touched.
            if ((cancel) || (!completed))
            {
              // clear all tmp files
              Object TempObj12 = filetmp;
              LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj12);
              filetmp = TempObj12 as DRAROVEL_FileDBF;
              Object TempObj13 = rtree;
              LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj13);
              rtree = TempObj13 as DRAROVEL_RTree;
              // Deletes every temporary output. tmp1 and tmp2 are still null on this path, because
              // they are captured only in the success branch.
              Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(FileName));

              Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(tmp1));

              Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(tmp2));

              Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(((DRAROVEL_LayerTAB)_self).PathDAT));

              Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(rName));
            }
            else
            {
              // close index tmp files
              if (rtree != null)
              {

                // The R-tree is committed and freed before the renames, so its temporary file is
                // complete on disk.
                rtree.Commit(true);
                Object TempObj14 = rtree;
                LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj14);
                rtree = TempObj14 as DRAROVEL_RTree;
              }
              // save tmp filenames
              tmp1 = locals.Ellipsoid.FileName;
              tmp2 = locals.Ellipsoid.StreamName;
              // close tmp TMP file
              filetmp.WriteHeader();
              Object TempObj15 = filetmp;
              LorlaRel.NDK.Units.GisDefs.FreeObject(ref TempObj15);
              filetmp = TempObj15 as DRAROVEL_FileDBF;
              // When overwriting its own source, the source TAB layer must release its files so
              // that they can be renamed.
              if ((isAlreadyThere) && (_layer is DRAROVEL_LayerTAB))
                ((DRAROVEL_LayerTAB)_layer).CloseFiles();

              // backup original file
              Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(FileName));
              Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(tmp1));
              Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(tmp2));
              Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(
                ((DRAROVEL_LayerTAB)_self).PathDAT));
              // Copies the destination CS parameters into the writer's header before Close writes
              // it out.
              applyCoordSys(ref locals, _self.CS);
              // close original TAB file
              locals.Ellipsoid.Close();
              if (hasRtree)
                Borland.Vcl.Units.SysUtils.DeleteFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(rName));

              // Moves the current files to backup names. The results of these renames are not
              // checked.
              Borland.Vcl.Units.SysUtils.RenameFile(FileName, LorlaRel.NDK.Units.GisDefs.GetBackupName(FileName));
              Borland.Vcl.Units.SysUtils.RenameFile(tmp1, LorlaRel.NDK.Units.GisDefs.GetBackupName(tmp1));
              Borland.Vcl.Units.SysUtils.RenameFile(tmp2, LorlaRel.NDK.Units.GisDefs.GetBackupName(tmp2));
              Borland.Vcl.Units.SysUtils.RenameFile(((DRAROVEL_LayerTAB)_self).PathDAT,
                                               LorlaRel.NDK.Units.GisDefs.GetBackupName(((DRAROVEL_LayerTAB)_self).PathDAT));
              if (hasRtree)
                Borland.Vcl.Units.SysUtils.RenameFile(rName, LorlaRel.NDK.Units.GisDefs.GetBackupName(rName));

              try
              {
                // Moves each temporary file to its final name. The first failure throws
                // EGIS_Exception with the OS error code.
                if (!Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(FileName), FileName))
                  throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, FileName, Borland.Delphi.Units.System.GetLastError());
                if (!Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(tmp1), tmp1))
                  throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, tmp1, Borland.Delphi.Units.System.GetLastError());
                if (!Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(tmp2), tmp2))
                  throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, tmp2, Borland.Delphi.Units.System.GetLastError());
                if (!Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(
                  ((DRAROVEL_LayerTAB)_self).PathDAT), ((DRAROVEL_LayerTAB)_self).PathDAT))
                  throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, ((DRAROVEL_LayerTAB)_self).PathDAT, 
                    Borland.Delphi.Units.System.GetLastError());

                if (hasRtree)
                {
                  if (!Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetTemporaryName(rName), rName))
                    throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, rName, Borland.Delphi.Units.System.GetLastError());
                }
              }
              catch (Exception ex)
              {
                // Renames the backups back over the final names and rethrows. After a successful
                // swap, the backups are left on disk.
                Borland.Delphi.Units.System.ExceptionObject = ex;
                // something goes wrong
                // restore backup
                Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(FileName), FileName);
                Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(tmp1), tmp1);
                Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(tmp2), tmp2);
                Borland.Vcl.Units.SysUtils.RenameFile(LorlaRel.NDK.Units.GisDefs.GetBackupName(((DRAROVEL_LayerTAB)_self).PathDAT),
                                                ((DRAROVEL_LayerTAB)_self).PathDAT);
                if (hasRtree)
                  Borland.Vcl.Units.SysUtils.RenameFile(
                    LorlaRel.NDK.Units.GisDefs.GetBackupName(rName), rName);

                throw;
              }
            }
            // The writer is released last, once Close has run on the success path.
            Object TempObj16 = locals.Ellipsoid;
            Borland.Vcl.Units.SysUtils.FreeAndNil(ref TempObj16);
            locals.Ellipsoid = TempObj16 as GisTabWriters.TabWriter;
          }
        }
        finally
        {
          // _layer is known to be non-null here because of the outer guard.
          if (_layer.Viewer != null)
            _layer.Viewer.BusyRelease(_layer);
        }
      }
    }

      #endregion

      #region Properties

        #region FilePath

    /// <summary>
    ///   File path.
    /// </summary>
    [Browsable(false)]
        public String FilePath
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
            String result;
            // Empty or null until Prerecognize meets a file-path line.
            result = filePath;
            return result;

          }
        }

        #endregion

        #region CodePage

    /// <summary>
    ///   Default DBF codepage.
    /// </summary>
    [Browsable(false)]
        public Int32 CodePage
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
            Int32 result;
            // The default code page until a type line names one of the two recognised character
            // sets.
            result = codePage;
            return result;

          }
        }

        #endregion

        #region TableName

    /// <summary>
    ///   Tab file table
    /// </summary>
    [Browsable(false)]
        public String TableName
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
          get
          {
            String result;
            // Null unless Prerecognize parsed a type-4 line that carries a table name.
            result = tableName;
            return result;

          }
        }

        #endregion

      #endregion

    #endregion 

    [MethodImpl(MethodImplOptions.NoInlining)]
    static DRAROVEL_FileTAB()
    {
      // Forces the static initializer of the GisFileTAB units class to run before this type is
      // first used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileTAB).TypeHandle);
    }

    #region applyCoordSys
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void applyCoordSys(
      ref App.Ellipsoids.EllipsoidHolder _holder,
      DRAROVEL_CSCoordinateSystem
     _param
     )
    {
      Int32 idx;
      Int32 dest = 0, i1 = 0, i = 0, i2 = 0;
      Double[] tmp3 = null;
      Double[] tmpdbl4 = null;

      // Splits the coordinate system into a datum id, a parameter count, a unit id, a projection
      // id, an affine array and a parameter array. These are narrowed to Byte or UInt16 when
      // stored.
      LorlaRel.NDK.Units.GisCsMapInfo.GisMapinfoParseCs(_param, ref dest,
                                                        ref i1, ref i, ref i2,
                                                        ref tmp3, ref tmpdbl4
                                                       );
      _holder.Ellipsoid.TabFile.Header.Projection.DatumId = (Byte)dest;
      _holder.Ellipsoid.TabFile.Header.Projection.ParamCount = (UInt16)i1;
      _holder.Ellipsoid.TabFile.Header.Projection.UnitId = (Byte)i;
      _holder.Ellipsoid.TabFile.Header.Projection.ProjectionId = (Byte)i2;

      // Copies the affine parameters that the parse returned. The loop below zero-fills slots up
      // to index 5, so six slots are always set, even when the array is null.
      for (idx = 0;
           idx <=
           (tmp3 != null ? tmp3.Length : 0) - 1;
           idx++)
      {
        _holder.Ellipsoid.TabFile.Header.Projection.AffineParams[idx] = tmp3[idx];
      }

      idx = (tmp3 != null ? tmp3.Length : 0);
      while (idx <= 5)
      {
        _holder.Ellipsoid.TabFile.Header.Projection.AffineParams[idx] = 0;
        idx++;
      }
      // Parameter indices 0 to 6 map to scale, false easting, false northing and the four spheroid
      // values, so the array must have at least seven entries.
      _holder.Ellipsoid.TabFile.Header.Projection.Scale = tmpdbl4[0];
      _holder.Ellipsoid.TabFile.Header.Projection.FalseEasting = tmpdbl4[1];
      _holder.Ellipsoid.TabFile.Header.Projection.FalseNorthing = tmpdbl4[2];
      _holder.Ellipsoid.TabFile.Header.Projection.SpheroidParams[0] = tmpdbl4[3];
      _holder.Ellipsoid.TabFile.Header.Projection.SpheroidParams[1] = tmpdbl4[4];
      _holder.Ellipsoid.TabFile.Header.Projection.SpheroidParams[2] = tmpdbl4[5];
      _holder.Ellipsoid.TabFile.Header.Projection.SpheroidParams[3] = tmpdbl4[6];
    }
    #endregion

    #region upperText
    private static String upperText(String _text)
    {
      // A null string yields an empty string, so the Pos calls in Prerecognize never receive null.
      if (Borland.Delphi.Units.System.CompareStrings(_text, null) != 0)
        return _text.ToUpper();
      return "";
    }
    #endregion

    #region readFilePath
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void readFilePath(DRAROVEL_FileTAB _tab,
      ref App.Tokenizing.TokenizerState _state,
      String
     _line)
    {
      // Splits on blanks only. The second token is taken as the path, and any later tokens are
      // ignored.
      _state.Tokenizer.Execute(_line, new Char[] { ' ' }, true);
      if (_state.Tokenizer.Result.Count < 2)
        _tab.filePath = "";       
      else
        _tab.filePath = _state.Tokenizer.Result.get_Strings(1);       
    }
    #endregion

    #region parseCharset
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void parseCharset(ref App.Tokenizing.TokenizerState _state, 
      DRAROVEL_FileTAB _tab,
      String
     _line)
    {
      // Resets to 0 first, so a line with fewer than two tokens, or an unknown type word, leaves
      // type 0.
      _tab.RecognizedType = 0;
      String tmp36;
      if (Borland.Delphi.Units.System.CompareStrings(_line, null) != 0)
        tmp36 = _line.ToUpper();
      else
        tmp36 = "";
      
      // The line is uppercased before tokenizing, so every comparison below is against upper-case
      // text.
      _state.Tokenizer.Execute(tmp36, new Char[] { ' ' }, true);
      
      if ((_state.Tokenizer.Result.Count >= 2))
      {

        // Token 1 names the structure type. Each resource string maps to a fixed number from 1 to
        // 4.
        if (Borland.Delphi.Units.System.CompareStrings(_state.Tokenizer.Result.get_Strings(1), ResourceStrings.ResolveString(62456)) == 0)
          _tab.RecognizedType = 1;
        else if (Borland.Delphi.Units.System.CompareStrings(_state.Tokenizer.Result.get_Strings(1), ResourceStrings.ResolveString(62472)) == 0)
          _tab.RecognizedType = 2;
        else if (Borland.Delphi.Units.System.CompareStrings(_state.Tokenizer.Result.get_Strings(1), ResourceStrings.ResolveString(62482)) == 0)
          _tab.RecognizedType = 3;
        else if (Borland.Delphi.Units.System.CompareStrings(_state.Tokenizer.Result.get_Strings(1), ResourceStrings.ResolveString(62498)) == 0)
          _tab.RecognizedType = 4;
        if (_tab.RecognizedType != 4)
        {
          // For types 0 to 3, token 3 chooses code page 1252 or 1250 when it matches one of two
          // resource strings. Otherwise codePage is left as it was.
          if (_state.Tokenizer.Result.Count >= 4)
          {
            if (Borland.Delphi.Units.System.CompareStrings(_state.Tokenizer.Result.get_Strings(3), ResourceStrings.ResolveString(62514)) == 0)
              _tab.codePage = 1252;            
            else
              if (Borland.Delphi.Units.System.CompareStrings(_state.Tokenizer.Result.get_Strings(3), ResourceStrings.ResolveString(62544)) == 0)
                _tab.codePage = 1250;
              
          }
        }
        else
        {
          // A type-4 line needs at least four tokens, with token 2 matching the table keyword.
          // Token 3 is the table name, and with six tokens, token 5 selects the code page.
          if ((_state.Tokenizer.Result.Count >= 4) &&
              (Borland.Delphi.Units.System.CompareStrings(_state.Tokenizer.Result.get_Strings(2), ResourceStrings.ResolveString(62574)) == 0))
          {
            _tab.tableName = _state.Tokenizer.Result.get_Strings(3);
            if (_state.Tokenizer.Result.Count >= 6)
            {
              if (Borland.Delphi.Units.System.CompareStrings(_state.Tokenizer.Result.get_Strings(5), ResourceStrings.ResolveString(62588)) == 0)
              {
                _tab.codePage = 1252;
              }
              else
              {
                if (Borland.Delphi.Units.System.CompareStrings(_state.Tokenizer.Result.get_Strings(5), ResourceStrings.ResolveString(62618)) == 0)
                  _tab.codePage = 1250;
              }
            }
          }
        }
      }
    }
    #endregion

    #region setCoordSys
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void setCoordSys(DRAROVEL_FileTAB _tab, String _line)
    {
      // The line is stored raw; a later matching line replaces it.
      _tab.coordSysDefinition = _line;
    }
    #endregion

    #region readIndentedStructure
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void readIndentedStructure(ref App.Tokenizing.TokenizerState _state, 
      DRAROVEL_FileTAB _tab
     )
    {
      // The block starts where Prerecognize stood. Lines moved here do not advance Position.
      _tab.BufferLines.Clear();
      _tab.LineNumber = _state.Position;
      while (_tab.SourceLines.Count > 0)
      {
        _state.Source = _tab.SourceLines.get_Strings(0);
        // Collects consecutive lines that begin with a resource prefix at the first character. The
        // first line that does not is left in SourceLines for Prerecognize to dispatch.
        if (Borland.Delphi.Units.System.Pos(ResourceStrings.ResolveString(62648), _state.Source) != 1)
        {
          break;
        }
        _tab.SourceLines.Delete(0);
        _tab.BufferLines.Add(_state.Source);
      }
    }
    #endregion

    #region readCountedStructure
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static void readCountedStructure(ref App.Tokenizing.TokenizerState _state, 
      DRAROVEL_FileTAB _tab
     )
    {
      // The loop runs at most once: the first line either supplies the count or ends the method
      // with an empty buffer.
      Int32 cnt = 0;
      _tab.BufferLines.Clear();
      while (_tab.SourceLines.Count > 0)
      {
        _state.Source = _tab.SourceLines.get_Strings(0);
        _tab.SourceLines.Delete(0);
        String tmp69 = _state.Source;
        String tmp70;
        if (Borland.Delphi.Units.System.CompareStrings(tmp69, null) != 0)
          tmp70 = tmp69.ToUpper();
        else
          tmp70 = "";
        
        // Splits the uppercased line on blanks and colons. Token 1 must be an integer: a line like
        // "KEY 3" gives a count of 3.
        _state.Tokenizer.Execute(tmp70, new Char[] { ' ', ':' }, false);
        
        // With fewer than two tokens the method returns without touching LineNumber, leaving
        // BufferLines empty.
        if (_state.Tokenizer.Result.Count < 2)
          return;

        try
        {
          cnt = Borland.Vcl.Units.SysUtils.StrToInt(_state.Tokenizer.Result.get_Strings(1));
        }
        catch (Exception ex)
        {
          // A non-integer count is swallowed, and the method returns with an empty buffer.
          Borland.Delphi.Units.System.ExceptionObject = ex;
          Borland.Delphi.Units.System.ExceptionObject = null;
          return;
        }
        break;
      }

      _tab.LineNumber = _state.Position;
      // Moves up to cnt following lines into the buffer. It stops early if the file runs out, and
      // a zero or negative count moves nothing.
      for (; cnt > 0
               && _tab.SourceLines.Count > 0;
           cnt--)
      {
        _state.Source = _tab.SourceLines.get_Strings(0);
        _tab.SourceLines.Delete(0);
        _tab.BufferLines.Add(_state.Source);
      }      
    }
    #endregion

    #region isFieldType
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Boolean isFieldType(ref SqlFields.SqlFieldSet _field, String _type)
    {
      Boolean result;
      // The type word is held in Name. The comparison ignores case.
      result = Borland.Vcl.Units.SysUtils.CompareText(_field.Name, _type) == 0;
      return result;

    }
    #endregion

    #region fieldWidth
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Int32 fieldWidth(ref SqlFields.SqlFieldSet _field)
    {
      Int32 result;
      try
      {
        // The width token is held in Type. Empty or unparsable text gives 10, so "25" gives 25 and
        // "abc" gives 10.
        if (Borland.Delphi.Units.System.CompareStrings(_field.Type, "") == 0)
          result = 10;
        else
          result = Borland.Vcl.Units.SysUtils.StrToInt(_field.Type);
      }
      catch (Exception ex)
      {
        Borland.Delphi.Units.System.ExceptionObject = ex;
        result = 10;
        Borland.Delphi.Units.System.ExceptionObject = null;
      }
      return result;

    }
    #endregion

    #region fieldDecimal
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static Int32 fieldDecimal(ref SqlFields.SqlFieldSet _field)
    {
      Int32 result;
      try
      {
        // The decimals token is held in Table, and its default is 2 under the same rules as
        // fieldWidth.
        if (Borland.Delphi.Units.System.CompareStrings(_field.Table, "") == 0)
          result = 2;
        else
          result = Borland.Vcl.Units.SysUtils.StrToInt(_field.Table);
      }
      catch (Exception ex)
      {
        Borland.Delphi.Units.System.ExceptionObject = ex;
        result = 2;
        Borland.Delphi.Units.System.ExceptionObject = null;
      }
      return result;

    }
    #endregion

    #region fieldTypeDefinition
    [MethodImpl(MethodImplOptions.NoInlining)]
    private static String fieldTypeDefinition(
      DRAROVEL_FieldType _type, Int32 _width, Int32 _decimal, Int32 _binary)
    {
      String result = null;
      // Types with no case here return null, which writeTABStructure concatenates as an empty type
      // text.
      switch (_type)
      {
        case DRAROVEL_FieldType.gisFieldTypeString:
          result = Borland.Vcl.Units.SysUtils.Format(
                   ResourceStrings.ResolveString(62654),
                   new Object[] { ResourceStrings.ResolveString(62672), _width });
          break;
        case DRAROVEL_FieldType.gisFieldTypeNumber:
          // Whole numbers with binary size 2 or 4 get fixed definitions; otherwise the width is
          // written with 0 decimals. Example: width 8 with binary 4 uses the second fixed text,
          // while binary 0 writes width 8.
          if ((_decimal == 0))
          {
            if ((_binary == 2))
              result = Borland.Vcl.Units.SysUtils.Format(
                       ResourceStrings.ResolveString(62684),
                       new Object[] { ResourceStrings.ResolveString(62692) });
            else
              if ((_binary == 4))
                result = Borland.Vcl.Units.SysUtils.Format(
                         ResourceStrings.ResolveString(62712),
                         new Object[] { ResourceStrings.ResolveString(62720) });
              else
                result = Borland.Vcl.Units.SysUtils.Format(
                         ResourceStrings.ResolveString(62738),
                         new Object[] { ResourceStrings.ResolveString(62762), _width, (Byte)0 });
          }
          else
            if ((_binary == 8))
              result = Borland.Vcl.Units.SysUtils.Format(
                       ResourceStrings.ResolveString(62780),
                       new Object[] { ResourceStrings.ResolveString(62788) });
            else
              result = Borland.Vcl.Units.SysUtils.Format(
                       ResourceStrings.ResolveString(62802),
                       new Object[] { ResourceStrings.ResolveString(62826), _width, _decimal });
          break;

        // Float, boolean and date fields use fixed text that ignores width and decimals.
        case DRAROVEL_FieldType.gisFieldTypeFloat:
          result = Borland.Vcl.Units.SysUtils.Format(
                   ResourceStrings.ResolveString(62844),
                   new Object[] { ResourceStrings.ResolveString(62852) });
          break;

        case DRAROVEL_FieldType.gisFieldTypeBoolean:
          result = Borland.Vcl.Units.SysUtils.Format(
                   ResourceStrings.ResolveString(62866),
                   new Object[] { ResourceStrings.ResolveString(62874) });
          break;

        case DRAROVEL_FieldType.gisFieldTypeDate:
          result = Borland.Vcl.Units.SysUtils.Format(
                   ResourceStrings.ResolveString(62892),
                   new Object[] { ResourceStrings.ResolveString(62900) });
          break;
      }
      return result;

    }
    #endregion

    #region nested types
    [ComVisible(false)]
    [CLSCompliant(false)]
    public class DRAROVEL_FileTABFactory : DRAROVEL_BaseObjectDisposable.DisposableClassInfo
    {
      /// <summary>
      /// The shared instance, created by the static constructor below.
      /// </summary>
      public static DRAROVEL_FileTABFactory Instance;
      [MethodImpl(MethodImplOptions.NoInlining)]
      public DRAROVEL_FileTABFactory()
      {
        // Records which type this factory produces and links to the parent class information.
        FInstanceTypeHandle = typeof(DRAROVEL_FileTAB).TypeHandle;
        FClassParent = DRAROVEL_BaseObjectDisposable.DisposableClassInfo.DisposableClassInstance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      static DRAROVEL_FileTABFactory()
      {
        // Creates the shared factory and forces DRAROVEL_FileTAB static initialization.
        Instance = new DRAROVEL_FileTABFactory();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_FileTAB).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)]
      public virtual Object CreateObject(String _path, Boolean _write)
    {
        // Passes the path and the write flag straight to the constructor.
        Object result = new DRAROVEL_FileTAB(_path, _write);
        return result;

      }
    }
    #endregion
  }
}
