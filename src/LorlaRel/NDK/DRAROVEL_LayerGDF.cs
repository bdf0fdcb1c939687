/*
 * Loads a file of fixed-width 80-column text records into an in-memory 3D vector layer, and later
 * reads attribute values back from the same file. setUp reads the file line by line through
 * ReadNextLine and dispatches on each line's two-character tag. Header records fill widths,
 * aliases, comments and field definitions. Index records store file offsets in hash lists, and
 * shape records seek back to those offsets to read coordinates through ReadPoints. Every column is
 * cut out of LineBuffer by ReadString or ReadInt64 through ReadField, which may pull in a
 * continuation line. The stream stays open after loading because getFieldInternal seeks back into
 * it; doDestroy closes it.
 */
namespace LorlaRel.NDK {
  using System;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;
  using System.Runtime.InteropServices;
  using SysUtils = Borland.Vcl.Units.SysUtils;
  using Variants = Borland.Vcl.Units.Variants;
  using DelphiSystem = Borland.Delphi.Units.System;
  using GisDefs = LorlaRel.NDK.Units.GisDefs;
  using GisResource = LorlaRel.NDK.Units.GisResource;

    /// <summary>
    ///   Vector layer of type GDF.
    /// </summary>
  [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerGDF")]
  public class DRAROVEL_LayerGDF : DRAROVEL_LayerVector {
    #region fields
      /// <summary>
      /// Class metadata for the layer. CreateInstance builds a new DRAROVEL_LayerGDF. The static
      /// constructor publishes one shared Instance whose parent is the vector-layer metadata, then
      /// forces the layer's own static constructor to run.
      /// </summary>
      [ComVisibleAttribute( false )]
      [CLSCompliantAttribute( false )]
      public class LayerGdfClassInfo : DRAROVEL_LayerVector.LayerVectorClass {
        public static LayerGdfClassInfo Instance;
        public override object CreateInstance() {
          return new DRAROVEL_LayerGDF() ;
        }
        public LayerGdfClassInfo() {
          Bootstrap.RuntimeInitializer.Initialize();
          // Links this metadata to the layer type and to the parent metadata; FClassParent takes
          // whatever LayerVectorClass.Instance holds when this constructor runs.
          FInstanceTypeHandle = typeof(DRAROVEL_LayerGDF).TypeHandle;
          FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
        }
        static LayerGdfClassInfo() {
          Bootstrap.RuntimeInitializer.Initialize();
          Instance = new LayerGdfClassInfo();
          RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_LayerGDF).TypeHandle);
        }
      }
          /// <summary>
          /// Buffered read stream opened in setUp. It is kept after loading because
          /// getFieldInternal seeks back to remembered offsets; doDestroy frees it.
          /// </summary>
          internal DRAROVEL_BufferedFileStream FileStream ;
          /// <summary>
          /// Set once a read leaves the stream position at or past the stream size. ReadNextLine
          /// leaves LineBuffer untouched while this is true.
          /// </summary>
          internal bool AtEnd  ;
          /// <summary>
          /// Number of lines read so far. It is passed into the structure-error exceptions so the
          /// failing record can be reported.
          /// </summary>
          internal int RecordIndex  ;
          /// <summary>
          /// Running maximum of RecordIndex; each time it lands on a multiple of 1000, the viewer's
          /// busy callback is given a chance to run.
          /// </summary>
          internal int ProgressCounter  ;
          /// <summary>
          /// Stream position before the most recent line read by setUp's loops, reported to the
          /// viewer as progress.
          /// </summary>
          internal long LastPosition  ;
          /// <summary>
          /// Current record text. All column readers work on this buffer, so any call that reads a
          /// new line replaces the data they parse.
          /// </summary>
          internal string LineBuffer  ;
          /// <summary>
          /// Count of CR/LF bytes that follow each 80-character record, measured once by
          /// CountLineBreaks. ReadNextLine skips this many bytes, and the offset readers subtract
          /// it to find where the current line began.
          /// </summary>
          internal int LineBreakSize  ;
          /// <summary>
          /// Shape being filled between BeginShape and UnlockShape. SetShapeField and the
          /// RecordsById keys use it right after unlocking.
          /// </summary>
          internal DRAROVEL_Shape CurrentShape  ;
          internal string InfoText  ;
          /// <summary>
          /// Record key to start offset of a coordinate record. ReadReferenceRecord and ReadUidLink
          /// resolve keys through it.
          /// </summary>
          internal DRAROVEL_HashList ShapeOffsets  ;
          /// <summary>
          /// Maps a uid to the coordinate-record offset that its linked key had in ShapeOffsets.
          /// </summary>
          internal DRAROVEL_HashList UidMap  ;
          /// <summary>
          /// Multipoint header name to coordinate-record offset, filled by WriteMultiPoint and used
          /// by SeekCompositeShape.
          /// </summary>
          internal DRAROVEL_HashList CompositeOffsets  ;
          /// <summary>
          /// Key to the offset of a reference record. Such a record names one shape key and two uid
          /// keys.
          /// </summary>
          internal DRAROVEL_HashList ReferenceOffsets  ;
          /// <summary>
          /// Arc instance name to the offset of its arc header line, used later by SeekObjectShape.
          /// All five offset lists are cleared after each shape section.
          /// </summary>
          internal DRAROVEL_HashList ObjectOffsets  ;
          /// <summary>
          /// Name=value pairs from attribute records, also exposed through AttributeNames and the
          /// indexer.
          /// </summary>
          internal Borland.Vcl.TStringList AttributeValues  ;
          /// <summary>
          /// Sorted name to record offset. getFieldInternal seeks to these offsets to reread field
          /// tables.
          /// </summary>
          internal Borland.Vcl.TStringList ShapeNames  ;
          internal Borland.Vcl.TStringList KeyedLines  ;
          /// <summary>
          /// Sorted list keyed by a shape's uid as text. Each entry owns a NameList of the names
          /// whose field tables hold that shape's attributes.
          /// </summary>
          internal Borland.Vcl.TStringList RecordsById  ;
          internal Borland.Vcl.TStringList Aliases  ;
          internal Borland.Vcl.TStringList Extras  ;
          internal Borland.Vcl.TStringList Comments  ;
          /// <summary>
          /// Sorted field-layout blocks keyed by record code as text. ReadFieldRecord only stores
          /// blocks for code 44.
          /// </summary>
          internal Borland.Vcl.TStringList FieldDefinitions  ;
          /// <summary>
          /// The four state objects below are reusable scratch records typed as object and cast on
          /// each use. Every parse overwrites the previous contents.
          /// </summary>
          internal object HeaderState  ;
          internal object ArcState  ;
          internal object ReservedState  ;
          internal object MultiPointState  ;
          internal object FieldState  ;
          /// <summary>
          /// Reused point that receives each coordinate triple before it is handed to the shape or
          /// to PointBuffer.
          /// </summary>
          internal DRAROVEL_Point3D CurrentPoint  ;
          internal DRAROVEL_Point3DList PointBuffer  ;
          /// <summary>
          /// Column widths of the X, Y and Z coordinates, starting at 10. ReadPoints may widen all
          /// three once by auto-detection.
          /// </summary>
          internal int WidthX  ;
          internal int WidthY  ;
          internal int WidthZ  ;
          /// <summary>
          /// Width of the reference-count column in arc headers, starting at 5. ReadArcHeader grows
          /// it by 5 each time that column is blank.
          /// </summary>
          internal int TitleWidth  ;
          internal int Precision  ;
          /// <summary>
          /// True until the first ReadPoints call has run coordinate-width detection; it is set
          /// false after that single attempt.
          /// </summary>
          internal bool DetectDimension  ;
          /// <summary>
          /// Copied from the layer's CodePage and OutCodePage at the start of setUp.
          /// </summary>
          internal int SourceCodePage  ;
          internal int OutputCodePage  ;
          /// <summary>
          /// Set when a code-18 record reports a version above 4. From then on, ReadComment skips 3
          /// extra columns before the comment text.
          /// </summary>
          internal bool HasExtraOffset  ;
    #endregion fields

    #region internal methods

        /// <summary>
        /// Works like a length-setting resize: returns a new array of the requested length, with
        /// the first min(old, new) elements copied. A negative length gives an empty array. A null
        /// source gives all default elements. Example: source of 3 and length 5 gives those 3
        /// values followed by 2 defaults.
        /// </summary>
        private static T[] ResizeArray<T>(T[] source, int length) {
          if (length < 0)
          {
            length = 0;
          }
          T[] result = new T[length];
          if ((length > 0) && (source != null))
          {
            int count = System.Math.Min(source.Length, length);
            if (count > 0)
            {
              Array.Copy(source, result, count);
            }
          }
          return result;
        }

        /// <summary>
        /// Parses the current line into FieldState. If FieldDefinitions holds a layout block under
        /// the looked-up key, the columns are read in the order the block's Items name them.
        /// Otherwise the default order below is used. Reading starts at StringFirst() rather than
        /// two columns in, so the first two-wide value covers the line's own tag columns.
        /// </summary>
        internal void ReadFieldTable() {
          int index = 0;
          int item;
          ConfigModel.ConfigBlock block;
          int position = GisDefs.StringFirst();
          item = 0;
          GdfAttributeRecords.DelphiObject state = (GdfAttributeRecords.DelphiObject)(FieldState);
          if(FieldDefinitions.Find(Strings.ResourceStrings.ResolveString(358076),ref index))
          {
            block = FieldDefinitions.get_Objects(index) as ConfigModel.ConfigBlock;
            // Each item name selects which column comes next. Item names that match no case are
            // skipped, and their columns are not consumed.
            while (item < ((block.Items != null) ? block.Items.Length : 0))
            {
              if(DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358084)) == 0)
              {
                state.Tag=(int)ReadInt64(ref position,0,2);
              }
              else if(DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358106)) == 0)
              {
                state.Flags=(uint)ReadInt64(ref position,0,10);
              }
              else if(DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358124)) == 0)
              {
                state.Size=(int)ReadInt64(ref position,0,5);
              }
              else if(DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358136)) == 0)
              {
                state.Version=(int)ReadInt64(ref position,0,5);
              }
              else if(DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358144)) == 0)
              {
                state.Title=ReadString(ref position,0,1);
              }
              else if(DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358162)) == 0)
              {
                state.Path=ReadString(ref position,0,1);
              }
              else if(DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358180)) == 0)
              {
                // After the entry count, item points at the first per-entry item name. The three
                // names are checked in the fixed order key, kind, label.
                state.Index=(int)ReadInt64(ref position,0,5);
                item++;
                if (state.Index > 0)
                {
                  state.Entries=ResizeArray(state.Entries,state.Index);
                  int count = state.Index;
                  for (int entry = 0; entry < count; entry++)
                  {
                    if((item < block.Items.Length) && (DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358198)) == 0))
                    {
                      state.Entries[entry].Key=ReadString(ref position,0,2);
                      item++;
                    }
                    if((item < block.Items.Length) && (DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358222)) == 0))
                    {
                      state.Entries[entry].Kind=(int)ReadInt64(ref position,0,5);
                      item++;
                    }
                    if((item < block.Items.Length) && (DelphiSystem.CompareStrings(block.Items[item], Strings.ResourceStrings.ResolveString(358244)) == 0))
                    {
                      state.Entries[entry].Label=ReadString(ref position,0,10);
                    }
                    // The label match does not advance item. Stepping back two puts item on the
                    // key name for the next entry; this relies on key and kind having matched.
                    // Trace with items [count, K, T, L] and 2 entries: item goes to K, to T, then
                    // stays on L; it steps back to K, repeats, and the outer item++ finally moves
                    // past L.
                    if (entry < (state.Index - 1))
                    {
                      item -= 2;
                    }
                  }
                }
              }
              item++;
            }
          }
          else
          {
            // With no layout block, the fixed order is: tag 2, flags 10, size 5, version 5, title
            // 1, path 1, entry count 5, then per entry a key 2, kind 5 and label 10 columns.
            state.Tag=(int)ReadInt64(ref position,0,2);
            state.Flags=(uint)ReadInt64(ref position,0,10);
            state.Size=(int)ReadInt64(ref position,0,5);
            state.Version=(int)ReadInt64(ref position,0,5);
            state.Title=ReadString(ref position,0,1);
            state.Path=ReadString(ref position,0,1);
            state.Index=(int)ReadInt64(ref position,0,5);
            if (state.Index > 0)
            {
              state.Entries=ResizeArray(state.Entries,state.Index);
              int count = state.Index;
              for (int entry = 0; entry < count; entry++)
              {
                state.Entries[entry].Key=ReadString(ref position,0,2);
                state.Entries[entry].Kind=(int)ReadInt64(ref position,0,5);
                state.Entries[entry].Label=ReadString(ref position,0,10);
              }
            }
          }
        }

        /// <summary>
        /// The key sits 10 columns wide right after the tag. ReadNextLine has already moved past
        /// the line, so the line's start is the position minus 80 minus the line break. Example: a
        /// line at 1640 with a 2-byte break leaves the position at 1722, and 1722 − 80 − 2 = 1640.
        /// </summary>
        internal void ReadShapeOffset() {
          long offset = 0 ;
          int position = GisDefs.StringFirst() + (2);
          offset=((FileStream.Position-(80L))-LineBreakSize);
          ShapeOffsets.Add(ReadString(ref position,0,10),offset);
        }

        internal void ReadReferenceOffset() {
          long offset = 0 ;
          int position = GisDefs.StringFirst() + (2);
          offset=((FileStream.Position-(80L))-LineBreakSize);
          ReferenceOffsets.Add(ReadString(ref position,0,10),offset);
        }

        /// <summary>
        /// Links a uid to the offset stored for a key. If the key is not yet in ShapeOffsets,
        /// nothing is added, so the key's offset record has to come earlier in the section.
        /// </summary>
        internal void ReadUidLink() {
          int position = GisDefs.StringFirst() + (2);
          string uid = ReadString(ref position,0,10);
          string key = ReadString(ref position,0,10);
          object offset = null ;
          if(ShapeOffsets.Find(key,out offset))
          {
            UidMap.Add(uid,offset);
          }
        }

        /// <summary>
        /// Records where this named record starts. Its field table is reread on demand by
        /// getFieldInternal.
        /// </summary>
        internal void ReadShapeNameOffset() {
          long offset = 0 ;
          int position = GisDefs.StringFirst() + (2);
          string name = ReadString(ref position,0,10);
          offset=((FileStream.Position-(80L))-LineBreakSize);
          ShapeNames.AddObject(name,offset);
        }

        /// <summary>
        /// The name is the 2 columns after the tag. The value is taken from a fixed column 43
        /// places past StringFirst() with width 80, which ReadField clamps to the end of the line.
        /// Each name also becomes a string field of the layer.
        /// </summary>
        internal void ReadAttributeField() {
          int position = GisDefs.StringFirst() + (2);
          string name = ReadString(ref position,2,-1);
          position=(GisDefs.StringFirst() + (43));
          string value = ReadString(ref position,80,-1);
          AttributeValues.set_Values(name,value);
          AddFieldInternal(name,DRAROVEL_FieldType.gisFieldTypeString,1,0);
        }

        internal void ReadExtra() {
          int position = GisDefs.StringFirst() + (2);
          string name = ReadString(ref position,0,2);
          string value = ReadString(ref position,0,10);
          Extras.set_Values(name,value);
        }

        /// <summary>
        /// The key joins a 2-column prefix and a 10-column code. Comments read after a code-18
        /// record with version above 4 start 3 columns later. The 80-column text width is clamped
        /// to the line end.
        /// </summary>
        internal void ReadComment() {
          int position = GisDefs.StringFirst() + (2);
          string prefix = ReadString(ref position,0,2);
          string code = ReadString(ref position,0,10);
          string key = prefix + code;
          if (HasExtraOffset)
          {
            position += 3;
          }
          string text = ReadString(ref position,0,80);
          Comments.set_Values(key,text);
        }

        /// <summary>
        /// Aliases map a 4-column code to a 20-column value; SetShapeField uses this to translate
        /// shape codes during loading.
        /// </summary>
        internal void ReadAlias() {
          int position = GisDefs.StringFirst() + (2);
          string name = ReadString(ref position,0,4);
          string value = ReadString(ref position,0,20);
          Aliases.set_Values(name,value);
        }

        /// <summary>
        /// Reads a 10-column setting name and a 2-column number, then stores the number in the
        /// matching width setting. A value equal to the resource-string marker gives 0. Otherwise
        /// StrToInt parses it, and non-numeric text throws, which setUp turns into a structure
        /// error.
        /// </summary>
        internal void ReadWidths() {
          int width = 0 ;
          int position = GisDefs.StringFirst() + (2);
          string name = SysUtils.Trim(ReadString(ref position,10,-1));
          string text = ReadString(ref position,2,-1);
          if(DelphiSystem.CompareStrings(SysUtils.Trim(text),Strings.ResourceStrings.ResolveString(358266)) != 0)
          {
            width=(SysUtils.StrToInt(text));
          }
          else
          {
            width = 0;
          }
          if(DelphiSystem.CompareStrings(name,Strings.ResourceStrings.ResolveString(358272)) == 0)
          {
            WidthX=width;
          }
          else if(DelphiSystem.CompareStrings(name,Strings.ResourceStrings.ResolveString(358290)) == 0)
          {
            WidthY=width;
          }
          else if(DelphiSystem.CompareStrings(name,Strings.ResourceStrings.ResolveString(358308)) == 0)
          {
            WidthZ=width;
          }
          else if(DelphiSystem.CompareStrings(name,Strings.ResourceStrings.ResolveString(358326)) == 0)
          {
            TitleWidth=width;
          }
          else if(DelphiSystem.CompareStrings(name,Strings.ResourceStrings.ResolveString(358346)) == 0)
          {
            Precision=width;
          }
        }

        /// <summary>
        /// Builds one multipoint from the current header line. Every point record named by the
        /// header is appended to a single part. The stream position is saved because ReadPoints
        /// seeks elsewhere, and restoring it in finally lets setUp's loop continue right after this
        /// header.
        /// </summary>
        internal void WriteMultiPoint() {
          long position = FileStream.Position;
          ItemModel.ItemBlock header = (ItemModel.ItemBlock)(HeaderState);
          try
          {
            // Must come before any ReadPoints call, because reading points overwrites LineBuffer.
            ReadHeader();
            BeginShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint);
            try {
              int count = header.Level;
              for (int index = 0; index < count; index++)
              {
                object offset = null;
                // Names without a uid link add no points. Every found offset is also stored under
                // the header's own name, so ReplayShapeSteps can rebuild the shape later by that
                // name.
                if(UidMap.Find(header.Names[index],out offset))
                {
                  ReadPoints((long)(offset),false);
                  CompositeOffsets.Add(header.Header,offset);
                }
              }
            }
            finally {
              UnlockShape();
            }
            SetShapeField(header.Footer);
            // When the header lists value names, a copy of them is stored under the new shape's
            // uid; getFieldInternal later uses these names to find the shape's attribute records.
            if (header.Mode > 0)
            {
              NameModel.NameList names = new NameModel.NameList();
              names.Headers=ResizeArray(names.Headers,header.Mode);
              int count = header.Mode;
              for (int index = 0; index < count; index++)
              {
                names.Headers[index]=header.Values[index];
              }
              int uid = CurrentShape.Uid;
              string key = System.Convert.ToString(uid);
              RecordsById.AddObject(key,names);
            }
          }
          finally {
            FileStream.Position=position;
          }
        }

        /// <summary>
        /// Header layout after the tag, in columns: name 10, offset 5, footer code 4, point-name
        /// count 5, that many 10-column names, value count 5, that many 10-column values. A count
        /// of zero leaves the old array untouched, so only the count fields tell how many entries
        /// are current.
        /// </summary>
        internal void ReadHeader() {
          int position = GisDefs.StringFirst() + (2);
          ItemModel.ItemBlock header = (ItemModel.ItemBlock)(HeaderState);
          header.Header=ReadString(ref position,0,10);
          header.Offset=(int)ReadInt64(ref position,0,5);
          header.Footer=ReadString(ref position,0,4);
          header.Level=(int)ReadInt64(ref position,0,5);
          if (header.Level > 0)
          {
            header.Names=ResizeArray(header.Names,header.Level);
            int count = header.Level;
            for (int index = 0; index < count; index++)
            {
              header.Names[index]=ReadString(ref position,0,10);
            }
          }
          header.Mode=(int)ReadInt64(ref position,0,5);
          if (header.Mode > 0)
          {
            header.Values=ResizeArray(header.Values,header.Mode);
            int count = header.Mode;
            for (int index = 0; index < count; index++)
            {
              header.Values[index]=ReadString(ref position,0,10);
            }
          }
        }

        /// <summary>
        /// Builds one arc from the current arc header. Each reference contributes a start segment,
        /// a shape segment and an end segment. A direction value of 0 reads start, shape, end in
        /// stored order. Any other value reads end, the shape points reversed, then start. Missing
        /// offsets come back as 0, and ReadPoints skips those.
        /// </summary>
        internal void WriteArc() {
          long firstOffset = 0;
          long startOffset = 0;
          long endOffset = 0;
          long position = FileStream.Position;
          GdfLineObjects.DelphiObject arc = (GdfLineObjects.DelphiObject)(ArcState);
          long offset;
          try
          {
            ReadArcHeader();
            BeginShape(DRAROVEL_ShapeType.gisShapeTypeArc);
            try {
              int count = arc.Reserved;
              for (int index = 0; index < count; index++)
              {
                if(ReadReferenceRecord(arc.FieldTable[index].Name,ref firstOffset,ref startOffset,ref endOffset))
                {
                  if (arc.FieldTable[index].Value == 0)
                  {
                    ReadPoints(startOffset,false);
                    ReadPoints(firstOffset,false);
                    ReadPoints(endOffset,false);
                  }
                  else
                  {
                    ReadPoints(endOffset,false);
                    ReadPoints(firstOffset,true);
                    ReadPoints(startOffset,false);
                  }
                }
              }
            }
            finally {
              // Unlocking in finally keeps the shape from staying locked when a point read throws.
              UnlockShape();
            }
            SetShapeField(arc.UnitName);
            if (arc.NameCount > 0)
            {
              NameModel.NameList names = new NameModel.NameList();
              names.Headers=ResizeArray(names.Headers,arc.NameCount);
              int count = arc.NameCount;
              for (int index = 0; index < count; index++)
              {
                names.Headers[index]=arc.FieldNames[index];
              }
              int uid = CurrentShape.Uid;
              string key = System.Convert.ToString(uid);
              RecordsById.AddObject(key,names);
            }
          }
          finally {
            // Runs even on failure: the position is restored, then the start of the header line is
            // worked out from it and saved under the instance name for SeekObjectShape.
            FileStream.Position=position;
            offset=((FileStream.Position-(80L))-LineBreakSize);
            ObjectOffsets.Add(arc.InstanceName,offset);
          }
        }

        /// <summary>
        /// Parses an arc header into ArcState: instance name 10, size 5, unit code 4, flags 1,
        /// reference count, then per reference a 10-column key and a 2-column direction, then a
        /// name count 5 and that many 10-column names.
        /// </summary>
        internal void ReadArcHeader() {
          int count = 0;
          int position = GisDefs.StringFirst() + (2);
          GdfLineObjects.DelphiObject arc = (GdfLineObjects.DelphiObject)(ArcState);
          arc.InstanceName=ReadString(ref position,0,10);
          arc.InstanceSize=(int)ReadInt64(ref position,0,5);
          arc.UnitName=ReadString(ref position,0,4);
          arc.Flags=(int)ReadInt64(ref position,0,1);
          string text = SysUtils.Trim(ReadString(ref position,TitleWidth,5));
          // A blank count column widens TitleWidth for all later headers and reads the count from
          // the next 5 columns instead. Example: with TitleWidth 5 and blank columns, TitleWidth
          // becomes 10.
          if(DelphiSystem.CompareStrings(text,"") != 0)
          {
            count=(SysUtils.StrToInt(text));
          }
          else
          {
            TitleWidth += 5;
            count=(int)ReadInt64(ref position,5,5);
          }
          // Each reference needs at least 12 bytes of file. Example: a count of 1000 needs 12000
          // bytes, so with 5000 bytes left plus 80 the file is rejected as badly structured. The
          // 12L keeps the product in 64-bit arithmetic.
          if ((count * 12L) > ((FileStream.Size - FileStream.Position) + 80L))
          {
            throw (new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT,Path,RecordIndex));
          }
          // FieldTable only ever grows; Reserved holds how many of its entries belong to the
          // current header.
          if (count > arc.Reserved)
          {
            arc.FieldTable=ResizeArray(arc.FieldTable,count);
          }
          arc.Reserved=(count);
          int references = arc.Reserved;
          for (int index = 0; index < references; index++)
          {
            arc.FieldTable[index].Name=ReadString(ref position,0,10);
            arc.FieldTable[index].Value=(int)ReadInt64(ref position,0,2);
          }
          arc.NameCount=(int)ReadInt64(ref position,0,5);
          if (arc.NameCount > 0)
          {
            arc.FieldNames=ResizeArray(arc.FieldNames,arc.NameCount);
            int names = arc.NameCount;
            for (int index = 0; index < names; index++)
            {
              arc.FieldNames[index]=ReadString(ref position,0,10);
            }
          }
        }

        /// <summary>
        /// Rebuilds shapes from a symbol table, one new shape per entry. Kind 1 reuses the points
        /// stored for a multipoint name. Kinds 2 and 3 reread an arc from its header offset. Kind 4
        /// stops processing the remaining entries. The table lives in MultiPointState, so the
        /// ArcState and LineBuffer changes made by the seeks do not disturb this loop.
        /// </summary>
        internal void ReplayShapeSteps() {
          LegacyModel.LegacyObject state = null;
          long position = FileStream.Position;
          try
          {
            state=(LegacyModel.LegacyObject)(MultiPointState);
            ReadMultiPointHeader();
            int count = state.ClassFlags;
            for (int index = 0; index < count; index++)
            {
              switch(state.SymbolTable[index].Kind)
              {
                case 1:
                  BeginShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint);
                  try {
                    SeekCompositeShape(state.SymbolTable[index].Name);
                  }
                  finally {
                    UnlockShape();
                  }
                  break;
                case 2:
                  BeginShape(DRAROVEL_ShapeType.gisShapeTypeArc);
                  try {
                    SeekObjectShape(state.SymbolTable[index].Name);
                  }
                  finally {
                    UnlockShape();
                  }
                  break;
                case 3:
                  BeginShape(DRAROVEL_ShapeType.gisShapeTypeArc);
                  try {
                    SeekObjectShape(state.SymbolTable[index].Name);
                  }
                  finally {
                    UnlockShape();
                  }
                  break;
                // The return still runs the finally block, so the stream position is restored.
                case 4:
                  return ;
              }
              // For kinds not handled above, no new shape is begun, so the field is written to
              // whichever shape CurrentShape still holds.
              SetShapeField(state.ParentName);
            }
          }
          finally {
            FileStream.Position=position;
          }
        }

        /// <summary>
        /// Layout after the tag: offset 10, unit index 5, parent code 4, reserved 1, entry count 5,
        /// then per entry a 2-column kind and a 10-column name, then a 5-column name count and that
        /// many 10-column names.
        /// </summary>
        internal void ReadMultiPointHeader() {
          int position = GisDefs.StringFirst() + (2);
          LegacyModel.LegacyObject state = (LegacyModel.LegacyObject)(MultiPointState);
          state.Offset=(uint)ReadInt64(ref position,0,10);
          state.UnitIndex=(int)ReadInt64(ref position,0,5);
          state.ParentName=ReadString(ref position,0,4);
          state.Reserved=(int)ReadInt64(ref position,0,1);
          state.ClassFlags=(int)ReadInt64(ref position,0,5);
          if (state.ClassFlags > 0)
          {
            state.SymbolTable=ResizeArray(state.SymbolTable,state.ClassFlags);
            int count = state.ClassFlags;
            for (int index = 0; index < count; index++)
            {
              state.SymbolTable[index].Kind=(int)ReadInt64(ref position,2,-1);
              state.SymbolTable[index].Name=ReadString(ref position,0,10);
            }
          }
          state.NameCount=(int)ReadInt64(ref position,5,-1);
          if (state.NameCount > 0)
          {
            state.SymbolNames=ResizeArray(state.SymbolNames,state.NameCount);
            int count = state.NameCount;
            for (int index = 0; index < count; index++)
            {
              state.SymbolNames[index]=ReadString(ref position,0,10);
            }
          }
        }

        /// <summary>
        /// Parses the info line into a scratch record from column StringFirst(), tag included. The
        /// widths 2, 20, 10, 4, 6, 10, 10, 4, 4 and 10 add up to the full 80 columns. InfoText
        /// joins four of the fields with resource-string separators. Any parse error is swallowed,
        /// so InfoText keeps its previous value.
        /// </summary>
        internal void ReadFileInfo() {
          ObjectModel.MethodTables.VirtualMethodTable info = default(ObjectModel.MethodTables.VirtualMethodTable);
          int position = GisDefs.StringFirst();
          try {
            info.RecordCode=(int)ReadInt64(ref position,2,-1);
            info.ClassTypeSlot=ReadString(ref position,20,-1);
            info.ClassNameSlot=ReadString(ref position,10,-1);
            info.ClassNameIsSlot=ReadString(ref position,4,-1);
            info.ClassParentSlot=ReadString(ref position,6,-1);
            info.ClassInfoSlot=ReadString(ref position,10,-1);
            info.InheritsFromSlot=(int)ReadInt64(ref position,10,-1);
            info.MethodAddressSlot=(int)ReadInt64(ref position,4,-1);
            info.MethodNameSlot=(int)ReadInt64(ref position,4,-1);
            info.FieldAddressSlot=ReadString(ref position,10,-1);
            InfoText=string.Concat(new string[] { info.ClassNameSlot, Strings.ResourceStrings.ResolveString(358364), info.ClassNameIsSlot, Strings.ResourceStrings.ResolveString(358370), info.ClassParentSlot, Strings.ResourceStrings.ResolveString(358380), info.ClassTypeSlot, Strings.ResourceStrings.ResolveString(358386) });
          }
          catch( Exception ) {
          }
        }

        /// <summary>
        /// Reads the next record of up to 80 characters and skips the line break after it. Example:
        /// a 164-byte file with 2-byte breaks reads 0–79, moves to 82, then reads 82–161, moves to
        /// 164 and sets AtEnd. The progress check below runs even when nothing was read.
        /// </summary>
        internal void ReadNextLine() {
          if (!(AtEnd))
          {
            if ((FileStream.Position + 80L) <= FileStream.Size)
            {
              FileStream.ReadString(ref LineBuffer,80);
            }
            else
            {
              FileStream.ReadString(ref LineBuffer,(int)( FileStream.Size - FileStream.Position ));
            }
            FileStream.Position=(FileStream.Position + LineBreakSize);
            RecordIndex=(RecordIndex + 1);
            AtEnd=(FileStream.Position >= FileStream.Size);
          }
          {
            int current = ProgressCounter;
            int index = RecordIndex;
            int maximum = System.Math.Max(current,index);
            ProgressCounter=(maximum);
          }
          if ((0 == (ProgressCounter % 1000)) && ( Viewer != null ))
          {
            bool abort = false;
            {
              if (Viewer.BusyLevel > 0)
              {
                // Reports progress only while the viewer is inside a busy operation.
                Viewer.BusyShake(this,(int)( LastPosition ),(int)( FileStream.Size ),ref abort);
              }
            }
          }
        }

        /// <summary>
        /// Pairs with the Lock in BeginShape; every BeginShape call in this class is followed by
        /// UnlockShape in a finally block.
        /// </summary>
        internal void UnlockShape() {
          CurrentShape.Unlock();
        }

        /// <summary>
        /// Registers one string field, named by a resource string, before any record is read;
        /// SetShapeField later writes to a field named through a resource string.
        /// </summary>
        internal void AddDefaultField() {
          AddFieldInternal(Strings.ResourceStrings.ResolveString(358394),DRAROVEL_FieldType.gisFieldTypeString,1,0);
        }

        /// <summary>
        /// If the current line carries the section-start tag, lines are consumed as long as they
        /// carry the second tag. The first line that does not carry it becomes the current line for
        /// setUp's next loop.
        /// </summary>
        internal void ReadSectionBlock() {
          if(IsSameTag(Strings.ResourceStrings.ResolveString(358412),LineBuffer))
          {
            do{
              ReadNextLine();
            }
            while(IsSameTag(Strings.ResourceStrings.ResolveString(358420),LineBuffer));
          }
        }

        /// <summary>
        /// Creates the working lists. The sorted ones allow the binary-search Find used by
        /// getFieldInternal and ReadFieldTable. The hash lists use hash level 16 with fast adding.
        /// </summary>
        internal void InitializeLists() {
          this.Aliases=new Borland.Vcl.TStringList();
          this.Extras=new Borland.Vcl.TStringList();
          this.Comments=new Borland.Vcl.TStringList();
          this.FieldDefinitions=new Borland.Vcl.TStringList();
          this.FieldDefinitions.Sorted=(true);
          this.AttributeValues=new Borland.Vcl.TStringList();
          this.KeyedLines=new Borland.Vcl.TStringList();
          this.KeyedLines.Sorted=(true);
          this.ShapeNames=new Borland.Vcl.TStringList();
          this.ShapeNames.Sorted=(true);
          this.RecordsById=new Borland.Vcl.TStringList();
          this.RecordsById.Sorted=(true);
          this.ShapeOffsets=new DRAROVEL_HashList();
          this.ShapeOffsets.HashLevel=(16);
          this.ShapeOffsets.FastAdding=(true);
          this.UidMap=new DRAROVEL_HashList();
          this.UidMap.HashLevel=(16);
          this.UidMap.FastAdding=(true);
          this.ReferenceOffsets=new DRAROVEL_HashList();
          this.ReferenceOffsets.HashLevel=(16);
          this.ReferenceOffsets.FastAdding=(true);
          this.CompositeOffsets=new DRAROVEL_HashList();
          this.CompositeOffsets.HashLevel=(16);
          this.CompositeOffsets.FastAdding=(true);
          this.ObjectOffsets=new DRAROVEL_HashList();
          this.ObjectOffsets.HashLevel=(16);
          this.ObjectOffsets.FastAdding=(true);
          this.HeaderState=(new ItemModel.ItemBlock());
          this.ArcState=(new GdfLineObjects.DelphiObject());
          this.MultiPointState=(new LegacyModel.LegacyObject());
          this.FieldState=(new GdfAttributeRecords.DelphiObject());
          // Forces LineBuffer to exactly 80 characters, so HasContinuation and IsSameTag can index
          // it before the first read. Example: an empty buffer becomes 80 spaces, and a
          // 100-character buffer keeps its first 80.
          if (LineBuffer == null)
          {
            LineBuffer=string.Empty;
          }
          if (80 > LineBuffer.Length)
          {
            LineBuffer=(LineBuffer.PadRight(80));
          }
          else
          {
            LineBuffer=(LineBuffer.Substring(0,80));
          }
        }

        /// <summary>
        /// Frees the state needed only while loading: aliases, extras, the five offset lists and
        /// the header, arc, reserved and multipoint state. The lists and state used by
        /// getFieldInternal and the public members stay alive until doDestroy.
        /// </summary>
        internal void FreeLists() {
          object aliases = Aliases;GisDefs.FreeObject(ref aliases);Aliases = aliases as Borland.Vcl.TStringList;
          object extras = Extras;GisDefs.FreeObject(ref extras);Extras = extras as Borland.Vcl.TStringList;
          object shapeOffsets = ShapeOffsets;GisDefs.FreeObject(ref shapeOffsets);ShapeOffsets = shapeOffsets as DRAROVEL_HashList;
          object uidMap = UidMap;GisDefs.FreeObject(ref uidMap);UidMap = uidMap as DRAROVEL_HashList;
          object referenceOffsets = ReferenceOffsets;GisDefs.FreeObject(ref referenceOffsets);ReferenceOffsets = referenceOffsets as DRAROVEL_HashList;
          object compositeOffsets = CompositeOffsets;GisDefs.FreeObject(ref compositeOffsets);CompositeOffsets = compositeOffsets as DRAROVEL_HashList;
          object objectOffsets = ObjectOffsets;GisDefs.FreeObject(ref objectOffsets);ObjectOffsets = objectOffsets as DRAROVEL_HashList;
          object headerState = HeaderState;GisDefs.FreeObject(ref headerState);HeaderState = headerState;
          object arcState = ArcState;GisDefs.FreeObject(ref arcState);ArcState = arcState;
          object reservedState = ReservedState;GisDefs.FreeObject(ref reservedState);ReservedState = reservedState;
          object multiPointState = MultiPointState;GisDefs.FreeObject(ref multiPointState);MultiPointState = multiPointState;
        }

        /// <summary>
        /// Handles field-definition records by their 2-column code. Code 44 builds a layout block
        /// with a count, a trimmed 10-column name, a 2-column item count and that many trimmed
        /// 10-column item names. The block is stored under the key "44". If parsing fails, the
        /// block is freed and nothing is stored.
        /// </summary>
        internal void ReadFieldRecord() {
          ConfigModel.ConfigBlock block = null;
          int position = GisDefs.StringFirst() + (2);
          int code = (int)ReadInt64(ref position,2,-1);
          int version = 0;
          if (code == 44)
          {
            block=(new ConfigModel.ConfigBlock());
            try {
              block.Tag=(code);
              block.Count=(int)ReadInt64(ref position,2,-1);
              block.Name=(SysUtils.Trim(ReadString(ref position,10,-1)));
              block.Items=ResizeArray(block.Items,(int)ReadInt64(ref position,2,-1));
              int count = (block.Items != null) ? block.Items.Length : 0;
              for (int index = 0; index < count; index++)
              {
                block.Items[index]=(SysUtils.Trim(ReadString(ref position,10,-1)));
              }
              string key = System.Convert.ToString(block.Tag);
              FieldDefinitions.AddObject(key,block);
            } catch( Exception ) {
                object instance = block;GisDefs.FreeObject(ref instance);block = instance as ConfigModel.ConfigBlock;
            }
          }
          else if (code == 18)
          {
            ReadInt64(ref position,2,-1);
            ReadString(ref position,10,-1);
            version=(int)ReadInt64(ref position,2,-1);
            if (version > 4)
            {
              HasExtraOffset = true;
            }
          }
        }

        /// <summary>
        /// Looks the name up among the attribute name=value pairs; a name that is not present gives
        /// an empty string.
        /// </summary>
        internal string GetAttributeNameByType([In] string typeName) {
          return AttributeValues.get_Values(typeName);
        }

        /// <summary>
        /// Appends the points stored for a multipoint name to CurrentShape in forward order. An
        /// unknown name adds nothing.
        /// </summary>
        internal void SeekCompositeShape([In] string name) {
          object offset = null;
          if(CompositeOffsets.Find(name,out offset))
          {
            ReadPoints((long)(offset),false);
          }
        }

        /// <summary>
        /// Seeks to a stored arc header, loads and reparses it, then appends each reference's
        /// start, shape and end points in forward order without looking at the direction value. The
        /// stream position is not restored here; ReplayShapeSteps restores it.
        /// </summary>
        internal void SeekObjectShape([In] string name) {
          GdfLineObjects.DelphiObject arc = null;
          object offset = null;
          long firstOffset = 0 ;
          long startOffset = 0 ;
          long endOffset = 0 ;
          if(ObjectOffsets.Find(name,out offset))
          {
            FileStream.Position=(long)(offset);
            arc=(GdfLineObjects.DelphiObject)(ArcState);
            ReadNextLine();
            ReadArcHeader();
            int count = arc.Reserved;
            for (int index = 0; index < count; index++)
            {
              if(ReadReferenceRecord(arc.FieldTable[index].Name,ref firstOffset,ref startOffset,ref endOffset))
              {
                ReadPoints(startOffset,false);
                ReadPoints(firstOffset,false);
                ReadPoints(endOffset,false);
              }
            }
          }
        }

        /// <summary>
        /// Loads the reference record for a key and resolves its three 10-column keys, found 12
        /// columns past StringFirst(). The shape key goes through ShapeOffsets and the two uid keys
        /// through UidMap. Each lookup that fails gives 0, which ReadPoints treats as no points. An
        /// unknown reference key returns false and leaves all three outputs unchanged.
        /// </summary>
        internal bool ReadReferenceRecord([In] string key, ref long shapeOffset, ref long startOffset, ref long endOffset) {
          bool found = false;
          object value = null;
          if(ReferenceOffsets.Find(key,out value))
          {
            FileStream.Position=(long)(value);
            ReadNextLine();
            int position = GisDefs.StringFirst() + (12);
            string shapeKey = ReadString(ref position,0,10);
            string startKey = ReadString(ref position,0,10);
            string endKey = ReadString(ref position,0,10);
            if(ShapeOffsets.Find(shapeKey,out value))
            {
              shapeOffset=(long)(value);
            }
            else
            {
              shapeOffset = 0;
            }
            if(UidMap.Find(startKey,out value))
            {
              startOffset=(long)(value);
            }
            else
            {
              startOffset = 0;
            }
            if(UidMap.Find(endKey,out value))
            {
              endOffset=(long)(value);
            }
            else
            {
              endOffset = 0;
            }
            found=(true);
          }
          return found;
        }

        /// <summary>
        /// Writes the shape's code field, translated through Aliases when an alias exists; with no
        /// alias, or an empty alias value, the raw code is stored.
        /// </summary>
        internal void SetShapeField([In] string code) {
          string value = Aliases.get_Values(code);
          if (DelphiSystem.CompareStrings(value,"") == 0)
          {
            value=(code);
          }
          CurrentShape.SetField(Strings.ResourceStrings.ResolveString(358428),value);
        }

        /// <summary>
        /// Appends the coordinate triples of the record at the given offset to CurrentShape. Offset
        /// 0 means absent and adds nothing. The count sits 5 columns wide, 20 columns past
        /// StringFirst(). Coordinates are parsed as whole numbers through ReadInt64, and ReadField
        /// follows continuation lines when a triple runs past column 80.
        /// </summary>
        internal void ReadPoints([In] long offset, [In] bool reversed = false) {
          if (offset != 0L)
          {
            FileStream.Position=(offset);
            ReadNextLine();
            int position = GisDefs.StringFirst() + (20);
            int count = (int)ReadInt64(ref position,0,5);
            // One-time width detection. It widens X, Y and Z together by one until the first X and
            // Y both parse as numbers or WidthX passes 20. Starting at 10, a record that never
            // parses stops with all widths at 21. Detection is switched off after this first try,
            // whatever the result.
            if (DetectDimension)
            {
              int start = position;
              while (true)
              {
                string x = ReadString(ref position,WidthX,10);
                string y = ReadString(ref position,WidthY,10);
                try {
                  SysUtils.StrToFloat(x);
                  SysUtils.StrToFloat(y);
                  break;
                }
                catch( Exception ) {
                }
                if (WidthX > 20)
                {
                  break;
                }
                position=(start);
                WidthX++;
                WidthY++;
                WidthZ++;
              }
              position=(start);
              DetectDimension=(false);
            }
            if (!reversed)
            {
              for (int index = 0; index < count; index++)
              {
                CurrentPoint.X = ReadInt64(ref position,WidthX,10);
                CurrentPoint.Y = ReadInt64(ref position,WidthY,10);
                CurrentPoint.Z = ReadInt64(ref position,WidthZ,10);
                CurrentShape.AddPoint3D(CurrentPoint);
              }
            }
            else
            {
              PointBuffer.Clear();
              for (int index = 0; index < count; index++)
              {
                CurrentPoint.X = ReadInt64(ref position,WidthX,10);
                CurrentPoint.Y = ReadInt64(ref position,WidthY,10);
                CurrentPoint.Z = ReadInt64(ref position,WidthZ,10);
                PointBuffer.Add(CurrentPoint);
              }
              for (int index = PointBuffer.Count - 1; index >= 0; index--)
              {
                CurrentShape.AddPoint3D(PointBuffer[index]);
              }
            }
          }
        }

        /// <summary>
        /// Starts a new 3D shape with one part. Every point added before UnlockShape goes into that
        /// part, and the caller must unlock it.
        /// </summary>
        internal void BeginShape([In] DRAROVEL_ShapeType shapeType) {
          CurrentShape = CreateShape(shapeType,DRAROVEL_DimensionType.gisDimensionTypeZ);
          CurrentShape.Lock(DRAROVEL_Lock.gisLockInternal);
          CurrentShape.AddPart();
        }

        /// <summary>
        /// Reads the continuation flag from .NET index 80 + StringFirst() − 2, which is the 80th
        /// character when StringFirst() is 1. LineBuffer must be at least that long.
        /// </summary>
        internal bool HasContinuation([In] string line) {
          return (line[80 + GisDefs.StringFirst() - 1 - 1]=='1');
        }

        /// <summary>
        /// Compares the characters at .NET indexes StringFirst() − 1 and StringFirst() of both
        /// strings; when StringFirst() is 1 these are the first two characters. Both characters
        /// must match for the result to be true.
        /// </summary>
        internal bool IsSameTag([In] string tag, [In] string line) {
          bool result = false;
          if ((tag[GisDefs.StringFirst() - 1] != line[GisDefs.StringFirst() - 1]) || (tag[GisDefs.StringFirst()] != line[GisDefs.StringFirst()]))
          {
            result=(false);
          }
          else
          {
            result=(true);
          }
          return result;
        }

        /// <summary>
        /// Cuts one field of the given width from LineBuffer at position; lineEnd is the last
        /// column, 80 when StringFirst() is 1. When a field passes lineEnd and the line has a
        /// continuation flag, the text before the flag column is joined with text from column 3 of
        /// the next line. Example: position 75, width 10 takes "12345" from columns 75–79 and
        /// "67890" from columns 3–7, and position stays at 3 for the caller to advance.
        /// </summary>
        internal string ReadField(ref int position, ref int width) {
          string result;
          string rest;
          int lineEnd = 80 + GisDefs.StringFirst() - 1;
          if (((position + width) > lineEnd) && HasContinuation(LineBuffer))
          {
            rest=(SysUtils.Trim(DelphiSystem.CopyStringPart(LineBuffer,position,lineEnd - position)));
            ReadNextLine();
            position=(3 + GisDefs.StringFirst() - 1);
            if (DelphiSystem.CompareStrings(rest,"") == 0)
            {
              result=(SysUtils.Trim(DelphiSystem.CopyStringPart(LineBuffer,position,width)));
            }
            else
            {
              result=SysUtils.Trim(rest + DelphiSystem.CopyStringPart(LineBuffer,position,width - (rest?.Length ?? 0)));
            }
          }
          else if (((position + width) == lineEnd) || (((position + width) > lineEnd) && !HasContinuation(LineBuffer)))
          {
            width=(lineEnd - position);
            result=(SysUtils.Trim(DelphiSystem.CopyStringPart(LineBuffer,position,width)));
          }
          else
          {
            result=(SysUtils.Trim(DelphiSystem.CopyStringPart(LineBuffer,position,width)));
          }
          return result;
        }

        /// <summary>
        /// A width of 0 means use defaultWidth. The position then moves past the width that
        /// ReadField actually used.
        /// </summary>
        internal string ReadString(ref int position, [In] int width, [In] int defaultWidth = -1) {
          string result;
          int length = 0;
          if (width == 0)
          {
            length=(defaultWidth);
          }
          else
          {
            length=(width);
          }
          result=(ReadField(ref position,ref length));
          position += length;
          return result;
        }

        /// <summary>
        /// Same column handling as ReadString. Blank text gives 0, and non-numeric text makes
        /// StrToInt64 throw.
        /// </summary>
        internal long ReadInt64(ref int position, [In] int width, [In] int defaultWidth = -1) {
          long result = 0;
          string text = null;
          int length = 0;
          if (width == 0)
          {
            length=(defaultWidth);
          }
          else
          {
            length=(width);
          }
          text=(ReadField(ref position,ref length));
          if (DelphiSystem.CompareStrings(text,"") != 0)
          {
            result=(SysUtils.StrToInt64(text));
          }
          else
          {
            result = 0;
          }
          position += length;
          return result;
        }

        /// <summary>
        /// Measures the line-break size by jumping 80 bytes past the current position and counting
        /// consecutive CR or LF bytes. For example, CRLF gives 2 and LF alone gives 1. The jump is
        /// only made when more than 82 bytes remain. The position is restored in finally, so the
        /// first ReadNextLine still starts at the beginning.
        /// </summary>
        internal int CountLineBreaks() {
          int count = 0;
          int position = (int)(FileStream.Position);
          char c = default(char);
          try {
            if ((FileStream.Position + 80L + 2L) < FileStream.Size)
            {
              FileStream.Position=(FileStream.Position + 80L);
            }
            while (true)
            {
              FileStream.ReadBuffer(ref c,1);
              if ((c == '\r') || (c == '\n'))
              {
                count += 1;
              }
              else
              {
                break;
              }
            }
          }
          finally {
            FileStream.Position=(position);
          }
          return count;
        }

        /// <summary>
        /// Stores a 10-column key and the text from 20 columns past StringFirst() to the line end
        /// as one entry joined by a separator in the sorted KeyedLines.
        /// </summary>
        internal void ReadKeyedLine() {
          int position = GisDefs.StringFirst() + (2);
          string key = ReadString(ref position,0,10);
          position=(GisDefs.StringFirst() + (20));
          string value = ReadString(ref position,0,80);
          KeyedLines.Add(key + Strings.ResourceStrings.ResolveString(358446) + value);
        }
    #endregion internal methods

    #region protected methods

        /// <summary>
        /// Loads the file: opens the stream, prepares the busy display and creates the working
        /// lists, then scans every record. Any exception during the scan is rethrown as a
        /// text-structure error carrying the current record count. The finally block always
        /// releases the busy display and frees the working lists. FFileInfo is set only when
        /// loading succeeds.
        /// </summary>
        protected internal override void setUp() {
          base.setUp();
          FileStream=(new DRAROVEL_BufferedFileStream(Path,DRAROVEL_StreamMode.gisStreamRead));
          if (Viewer != null)
          {
            Viewer.BusyPrepare(this,SysUtils.Format(GisResource.GIS_RS_BUSY_READ,new object[] { Name }));
          }
          InitializeLists();
          try {
            RecordIndex=(0);
            ProgressCounter=(0);
            LastPosition=(0);
            AtEnd=(FileStream.Position >= FileStream.Size);
            // Has to run before the first ReadNextLine, because every read skips LineBreakSize
            // bytes and every offset calculation subtracts it.
            LineBreakSize=(CountLineBreaks());
            WidthX=(10);
            WidthY=(10);
            WidthZ=(10);
            TitleWidth=(5);
            Precision=(0);
            DetectDimension=(true);
            SourceCodePage=(CodePage);
            OutputCodePage=(OutCodePage);
            HasExtraOffset=(false);
            ReadNextLine();
            AddDefaultField();
            try {
              while (!AtEnd)
              {
                // Header phase: handles info, width, field-definition, attribute, alias, extra and
                // comment records until one of two section tags appears. Lines with other tags are
                // skipped.
                while (!IsSameTag(Strings.ResourceStrings.ResolveString(358508),LineBuffer) && !IsSameTag(Strings.ResourceStrings.ResolveString(358516),LineBuffer) && !AtEnd)
                {
                  if (IsSameTag(Strings.ResourceStrings.ResolveString(358452),LineBuffer))
                  {
                    ReadFileInfo();
                  }
                  else if (IsSameTag(Strings.ResourceStrings.ResolveString(358460),LineBuffer))
                  {
                    ReadWidths();
                  }
                  else if (IsSameTag(Strings.ResourceStrings.ResolveString(358468),LineBuffer))
                  {
                    ReadFieldRecord();
                  }
                  else if (IsSameTag(Strings.ResourceStrings.ResolveString(358476),LineBuffer))
                  {
                    ReadAttributeField();
                  }
                  else if (IsSameTag(Strings.ResourceStrings.ResolveString(358484),LineBuffer))
                  {
                    ReadAlias();
                  }
                  else if (IsSameTag(Strings.ResourceStrings.ResolveString(358492),LineBuffer))
                  {
                    ReadExtra();
                  }
                  else if (IsSameTag(Strings.ResourceStrings.ResolveString(358500),LineBuffer))
                  {
                    ReadComment();
                  }
                  LastPosition=(FileStream.Position);
                  ReadNextLine();
                }
                ReadSectionBlock();
                // Each pass first gathers the offset-index records, then builds shapes from them.
                // The line that stops one phase is not consumed, so the next phase's loop sees it
                // first. Index records must come before the shape records that use them, because
                // lookups that miss add no points.
                while (!AtEnd)
                {
                  while (!IsSameTag(Strings.ResourceStrings.ResolveString(358548),LineBuffer) && !IsSameTag(Strings.ResourceStrings.ResolveString(358556),LineBuffer) && !IsSameTag(Strings.ResourceStrings.ResolveString(358564),LineBuffer) && !IsSameTag(Strings.ResourceStrings.ResolveString(358572),LineBuffer) && !AtEnd)
                  {
                    if (IsSameTag(Strings.ResourceStrings.ResolveString(358524),LineBuffer))
                    {
                      ReadShapeOffset();
                    }
                    else if (IsSameTag(Strings.ResourceStrings.ResolveString(358532),LineBuffer))
                    {
                      ReadUidLink();
                    }
                    else if (IsSameTag(Strings.ResourceStrings.ResolveString(358540),LineBuffer))
                    {
                      ReadReferenceOffset();
                    }
                    LastPosition=(FileStream.Position);
                    ReadNextLine();
                  }
                  while (!AtEnd && !IsSameTag(Strings.ResourceStrings.ResolveString(358620),LineBuffer) && !IsSameTag(Strings.ResourceStrings.ResolveString(358628),LineBuffer))
                  {
                    if (IsSameTag(Strings.ResourceStrings.ResolveString(358580),LineBuffer))
                    {
                      WriteMultiPoint();
                    }
                    else if (IsSameTag(Strings.ResourceStrings.ResolveString(358588),LineBuffer))
                    {
                      WriteArc();
                    }
                    else if (IsSameTag(Strings.ResourceStrings.ResolveString(358596),LineBuffer))
                    {
                      ReplayShapeSteps();
                    }
                    else if (IsSameTag(Strings.ResourceStrings.ResolveString(358604),LineBuffer))
                    {
                      ReadKeyedLine();
                    }
                    else if (IsSameTag(Strings.ResourceStrings.ResolveString(358612),LineBuffer))
                    {
                      ReadShapeNameOffset();
                    }
                    // The shape handlers restore the stream to just after their own line, so this
                    // read continues with the next record.
                    LastPosition=(FileStream.Position);
                    ReadNextLine();
                  }
                  // Clearing the indexes between sections keeps keys from one section from
                  // resolving to offsets in another.
                  ShapeOffsets.Clear();
                  UidMap.Clear();
                  ReferenceOffsets.Clear();
                  CompositeOffsets.Clear();
                  ObjectOffsets.Clear();
                }
              }
            } catch( Exception ) {
                throw (new EGIS_Exception(GisResource.GIS_RS_ERR_TXTFILESTRUCT,Path,RecordIndex));
            }
          } finally {
            // AtEnd is reset so later getFieldInternal calls are not stopped by the end-of-file
            // flag left by loading.
            FIsModified=(false);
            AtEnd=(false);
            if( Viewer!=null ){
               Viewer.BusyRelease(this);
            }
            FreeLists();
          }
          FFileInfo=(Strings.ResourceStrings.ResolveString(358636)+InfoText);
        }

        /// <summary>
        /// Returns the value of one attribute for a shape, or Null. The shape's uid finds its list
        /// of names, each name finds a field-table record offset, and that record is reread from
        /// the file. A match in a later name overwrites an earlier one, because the break only
        /// leaves the entry loop. Each call moves the stream position and raises RecordIndex.
        /// </summary>
        protected internal override object getFieldInternal([In] int _uid, [In] string _field, [In] int _cursor) {
          GdfAttributeRecords.DelphiObject state = null;
          object result = Variants.Null();
          int index = 0 , nameIndex = 0 ;
          if(RecordsById.Find(System.Convert.ToString(_uid),ref index))
          {
            NameModel.NameList names = RecordsById.get_Objects(index) as NameModel.NameList;
            int count = (names.Headers != null) ? names.Headers.Length : 0;
            for (int header = 0; header < count; header++)
            {
              if(ShapeNames.Find(names.Headers[header],ref nameIndex))
              {
                FileStream.Position=(long)(ShapeNames.get_Objects(nameIndex));
                // AtEnd is recomputed before reading, because ReadNextLine does nothing once AtEnd
                // is set.
                AtEnd=(FileStream.Position >= FileStream.Size);
                state=(GdfAttributeRecords.DelphiObject)(FieldState);
                ReadNextLine();
                ReadFieldTable();
                int entries = state.Index;
                for (int entry = 0; entry < entries; entry++)
                {
                  if (DelphiSystem.CompareStrings(_field,state.Entries[entry].Key) == 0)
                  {
                    result=(AttributeValueOf(state.Entries[entry].Key,state.Entries[entry].Label));
                    break;
                  }
                }
              }
            }
          }
          return result;
        }

        /// <summary>
        /// Value of one attribute entry for getFieldInternal: the stored text without its padding,
        /// or Null when the entry holds nothing.
        /// </summary>
        internal object AttributeValueOf([In] string key, [In] string label) {
          string value = (label == null) ? "" : SysUtils.Trim(label);
          if (DelphiSystem.CompareStrings(value, "") == 0)
            return Variants.Null();
          return value;
        }

        /// <summary>
        /// Frees the NameList and layout-block objects owned by RecordsById and FieldDefinitions
        /// before freeing those lists. It then frees the other lists, the stream, the field state
        /// and the point buffer, and finally calls the base class.
        /// </summary>
        protected internal override void doDestroy() {
          if (RecordsById != null)
          {
            for(int index = 0, last=(RecordsById.Count - 1); index <= last; index++)
              GisDefs.FreeObjectNotNil(RecordsById.get_Objects(index));
          }
          if (FieldDefinitions != null)
          {
            for(int index = 0, last=(FieldDefinitions.Count - 1); index <= last; index++)
              GisDefs.FreeObjectNotNil(FieldDefinitions.get_Objects(index));
          }
          object recordsById = RecordsById;GisDefs.FreeObject(ref recordsById);RecordsById = recordsById as Borland.Vcl.TStringList;
          object shapeNames = ShapeNames;GisDefs.FreeObject(ref shapeNames);ShapeNames = shapeNames as Borland.Vcl.TStringList;
          object fileStream = FileStream;GisDefs.FreeObject(ref fileStream);FileStream = fileStream as DRAROVEL_BufferedFileStream;
          object fieldState = FieldState;GisDefs.FreeObject(ref fieldState);FieldState = fieldState;
          object comments = Comments;GisDefs.FreeObject(ref comments);Comments = comments as Borland.Vcl.TStringList;
          object fieldDefinitions = FieldDefinitions;GisDefs.FreeObject(ref fieldDefinitions);FieldDefinitions = fieldDefinitions as Borland.Vcl.TStringList;
          object attributeValues = AttributeValues;GisDefs.FreeObject(ref attributeValues);AttributeValues = attributeValues as Borland.Vcl.TStringList;
          object keyedLines = KeyedLines;GisDefs.FreeObject(ref keyedLines);KeyedLines = keyedLines as Borland.Vcl.TStringList;
          object pointBuffer = PointBuffer;GisDefs.FreeObject(ref pointBuffer);PointBuffer = pointBuffer as DRAROVEL_Point3DList;
          base.doDestroy();
        }
    #endregion protected methods

    #region public methods
      /// <summary>
      /// Marks the layer as persistent and in-memory. PointBuffer is created here rather than in
      /// InitializeLists, so FreeLists does not free it and it lasts until doDestroy.
      /// </summary>
      public DRAROVEL_LayerGDF() {
        Bootstrap.RuntimeInitializer.Initialize();
        FSubType |= (DRAROVEL_LayerSubType.gisLayerSubTypePersistent|DRAROVEL_LayerSubType.gisLayerSubTypeInMemory);
        PointBuffer=(new DRAROVEL_Point3DList());
      }


        /// <summary>
        ///   Available codes.
        /// </summary>
        /// <returns>
        ///   Collection with codes.
        /// </returns>
        [Browsable(false)]
        public Borland.Vcl.TStringList AttributeNames {
          get  {
            // Returns the layer's own list object, so changes made through it change the stored
            // pairs.
            return AttributeValues;
          }
        }

        /// <summary>
        ///   Gets attribute name by type.
        /// </summary>
        /// <param name="_tname">
        ///   Feature type name (numeric)
        /// </param>
        /// <returns>
        ///   Name of the attribute.
        /// </returns>
      [System.Runtime.CompilerServices.IndexerName("AttributeNameByType")]
        [Browsable(false)]
        public string this [ [In] string _tname ] {
          get  {
            return GetAttributeNameByType(_tname) ;
          }
        }
    #endregion public methods

    #region private code
      /// <summary>
      /// Runs the runtime initializer, then makes sure the type initializer of the GisLayerGDF unit
      /// type has run before the layer is used.
      /// </summary>
      [MethodImpl(MethodImplOptions.NoInlining)]
      static DRAROVEL_LayerGDF() {
        Bootstrap.RuntimeInitializer.Initialize();
        RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerGDF).TypeHandle);
      }
    #endregion
  }

} // LorlaRel.NDK
