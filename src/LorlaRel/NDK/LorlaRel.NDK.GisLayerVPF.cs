/*
 * Reads Vector Product Format feature data as a tiled vector layer. setUp loads a header table
 * (.HTT), value description tables (FACC.FAT, ATT.FAT) and a tile table (TLE.TFT) with per-tile
 * extents, then opens one FileStore per tile and feature file type, each with its record offsets.
 * The cursor methods walk those stores tile by tile. For each record they load points and
 * attribute values into the descriptors of a PointLayer table and build a point or arc shape from
 * them. Walk progress is held in layer-wide fields (CurrentIndex, CurrentTileId), while shapes and
 * flags are held per cursor in CursorState.
 */
using System ;
using System.Runtime.CompilerServices ;
using System.Runtime.InteropServices ;
using System.Text ;
using Borland.Vcl ;
using Borland.Vcl.Units ;
using LorlaRel.NDK.Units ;
using VpfIndexRecords ;
using VpfTiles ;
using FileStreams ;
using Geometry.Points ;
using Layers ;
using StringRecords ;

namespace LorlaRel.NDK
{
    /// <summary>
    ///   <para>
    ///     Class implementing reader for many VPF - Vector Product Format - files.
    ///   </para>
    ///   <para>
    ///     A subclass of DRAROVEL_LayerVector
    ///   </para>
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVPF")]
    public partial class DRAROVEL_LayerVPF : DRAROVEL_LayerVector
    {
        /// <summary>
        /// Per-cursor state, indexed by the id that base.cursorOpen returns; cursorOpen grows this
        /// array and cursorClose trims unused slots off its end.
        /// </summary>
        internal DRAROVEL_LayerVPF.CursorState[] Cursors;
        /// <summary>
        /// Id of the cursor that cursorNext last served.
        /// </summary>
        internal int CurrentCursor;
        /// <summary>
        /// A PointLayer created in the constructor and freed in doDestroy.
        /// </summary>
        internal object ReadTable;
        /// <summary>
        /// PointLayer whose Index holds the feature kind chosen from the file extension (PFG 0, LFG
        /// 1, AFG 2, SFG 3) and whose Order is filled from the layer's own index file; cursorNext
        /// dispatches on that Index.
        /// </summary>
        internal object LayerHeader;
        /// <summary>
        /// Table of the .HTT file; its Lookup holds one LayerVpfItem per row, keyed by the row's
        /// first Int32 column.
        /// </summary>
        internal object HeaderTable;
        /// <summary>
        /// Scratch table reused by LoadAttributeRecords and LoadLayoutRecords, each of which
        /// rereads its header into it, so its descriptors hold only the last file's columns and the
        /// last row read.
        /// </summary>
        internal object AttributeTable;
        /// <summary>
        /// LayerList of tiles; Items[i] holds an id, a label used as sub-directory name, and
        /// bounds, filled by LoadLayoutRecords and LoadExtentFile; LoadTileFiles builds file paths
        /// from these items.
        /// </summary>
        internal object LayoutInfo;
        /// <summary>
        /// Owning list of NameRecord descriptions from the attribute tables, searched by
        /// EnsureField and ResolveAttribute.
        /// </summary>
        internal Borland.Vcl.TObjectList ValueDescriptions;
        /// <summary>
        /// 1-based number of the record within the current tile store; ReadShapeAtCursor copies it
        /// into FileStore.Length before a Load*Points call.
        /// </summary>
        internal int CurrentTileId;
        /// <summary>
        /// Index of the tile store being walked, used both in TileRecords and in LayoutInfo.Items;
        /// shared by all cursors.
        /// </summary>
        internal int CurrentIndex;
        /// <summary>
        /// Set by the Load*Points methods once a record's bytes were parsed; ReadShapeAtCursor
        /// checks it for line features.
        /// </summary>
        internal bool HasReadPart;
        /// <summary>
        /// Cleared at the start of ReadShapeAtCursor and set when a record was parsed; decides
        /// whether a line shape is refreshed and gets attributes.
        /// </summary>
        internal bool Modified;
        /// <summary>
        /// Last uid found by GetLastUid; a negative value makes GetLastUid scan the whole layer
        /// again.
        /// </summary>
        internal int LastUidCache;
        /// <summary>
        /// Set by cursorFirst and by GetShape when the walk is rewound or a uid has been found.
        /// </summary>
        internal bool SeekPending;
        /// <summary>
        /// Owning list of FileStore objects, one per tile and listed file type, added in tile-major
        /// order.
        /// </summary>
        internal Borland.Vcl.TObjectList TileRecords;

        /// <summary>
        /// State of a single cursor.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, Pack = 8)]
        internal struct CursorState
        {
            /// <summary>
            /// Marks a slot as open; cursorClose drops trailing slots where this is false.
            /// </summary>
            public bool                     InUse;
            /// <summary>
            /// Shape handed out by cursorShape; null means the cursor is at its end, which is all
            /// cursorEof tests.
            /// </summary>
            public DRAROVEL_Shape               CurrentShape;
            /// <summary>
            /// Reused for point and node records: PrepareCursorShape refills it with Recreate
            /// instead of making a new shape per record.
            /// </summary>
            public DRAROVEL_ShapePoint          PointShape;
            /// <summary>
            /// Reused for line records in the same way.
            /// </summary>
            public DRAROVEL_ShapeArc            ArcShape;
            /// <summary>
            /// Set by ReadNextFeature when the walk passes the last tile store; cursorNext then
            /// stops.
            /// </summary>
            public bool                     AtEnd;
            /// <summary>
            /// Counts shapes built or records skipped; 0 right after cursorFirst makes
            /// ReadNextFeature restart at the first tile. During a uid seek PrepareCursorShape sets
            /// it to SeekUid instead.
            /// </summary>
            public int                      ShapeIndex;
            /// <summary>
            /// When true, ReadShapeAtCursor copies attribute values into each shape it builds;
            /// GetShape turns it on for its scan.
            /// </summary>
            public bool                     IsFiltering;
            /// <summary>
            /// Set only during GetShape's scan; keeps ReadNextFeature from rewinding and makes
            /// PrepareCursorShape use SeekUid.
            /// </summary>
            public bool                     IsSeekingUid;
            public int                      SeekUid;
            /// <summary>
            /// Buffered read stream over Path, one per cursor; cursorFirst and GetShape rewind it
            /// and cursorClose frees it.
            /// </summary>
            public DRAROVEL_BufferedFileStream  Reader;
        } // struct CursorState

        /// <summary>
        ///   <para>
        ///     Class descriptor of the layer.
        ///   </para>
        /// </summary>
        [System.CLSCompliant(false)]
        [ComVisible(false)]
        public class LayerVpfClass : DRAROVEL_LayerVector.LayerVectorClass
        {
            /// <summary>
            /// Shared class descriptor; CreateInstance on it builds new layers of this type.
            /// </summary>
            public static DRAROVEL_LayerVPF.LayerVpfClass Instance = new DRAROVEL_LayerVPF.LayerVpfClass();

            /// <summary>
            ///   <para>
            ///     Class prototype constructor.
            ///   </para>
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public LayerVpfClass()
            {
                // Records the instance type and links to the vector layer descriptor as parent, so
                // lookups through the descriptor chain reach the base class.
                FInstanceTypeHandle = typeof(DRAROVEL_LayerVPF).TypeHandle;
                FClassParent = DRAROVEL_LayerVector.LayerVectorClass.Instance;
            }

            /// <summary>
            ///   <para>
            ///     Create instance of the component.
            ///   </para>
            /// </summary>
            /// <returns>
            ///   <para>
            ///     Newly created instance of the component.
            ///   </para>
            /// </returns>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance()
            {
                // Builds a new, empty layer; setUp must run before it can deliver shapes.
                return new DRAROVEL_LayerVPF() as object;
            }
        } // class LayerVpfClass

        /// <summary>
        /// Creates the layer.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_LayerVPF()
        {
            // Adds the persistent flag to the inherited subtype set without clearing other flags.
            FSubType |= DRAROVEL_LayerSubType.gisLayerSubTypePersistent;
            // Both lists own their items, so freeing them in doDestroy also frees the FileStore
            // and NameRecord objects they hold.
            TileRecords = new Borland.Vcl.TObjectList(true);
            ValueDescriptions = new Borland.Vcl.TObjectList(true);
            // The tables start empty; setUp fills them and doDestroy frees them.
            LayerHeader = new PointLayer();
            HeaderTable = new PointLayer();
            AttributeTable = new PointLayer();
            ReadTable = new PointLayer();
            LayoutInfo = new LayerList();
        }

        /// <summary>
        /// Reads a coordinate pair (and optionally a third coordinate) from the stream,
        /// increments position with the number of bytes read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadPoint([In] DRAROVEL_Stream stream, out float x, out float y, out float z, [In] bool hasZ, ref int position)
        {
            // Each coordinate is a 4-byte float, so a 2D point advances position by 8 and a 3D one
            // by 12; without hasZ no third float is consumed and z is 0.
            ReadFloat(stream, out x, ref position);
            ReadFloat(stream, out y, ref position);
            if (hasZ)
                ReadFloat(stream, out z, ref position);
            else
                z = 0;
        } // ReadPoint

        /// <summary>
        /// Reads an INT from the given buffer, increments position with the number of bytes read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadInt32([In] DRAROVEL_Stream stream, out int value, ref int position)
        {
            // value is zeroed first so it is defined before ReadBuffer copies into it; position is
            // only a byte counter kept by the caller, while the stream's own Position moves with
            // ReadBuffer.
            value = 0;
            stream.ReadBuffer(ref value, 4);
            position += 4;
        } // ReadInt32

        /// <summary>
        /// Reads a FLOAT from the given buffer, increments position with the number of bytes read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadFloat([In] DRAROVEL_Stream stream, out float value, ref int position)
        {
            // Same pattern as ReadInt32, but the four bytes fill a float.
            value = 0;
            stream.ReadBuffer(ref value, 4);
            position += 4;
        } // ReadFloat

        /// <summary>
        /// Reads a Byte from the given buffer, increments position with the number of bytes read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadByte([In] DRAROVEL_Stream stream, out byte value, ref int position)
        {
            // One byte read, position advances by 1.
            value = 0;
            stream.ReadBuffer(ref value, 1);
            position += 1;
        } // ReadByte

        /// <summary>
        /// Reads a ushort from the given buffer, increments position with the number of bytes read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadUInt16([In] DRAROVEL_Stream stream, out ushort value, ref int position)
        {
            // Two bytes read into an unsigned 16-bit value, position advances by 2.
            value = 0;
            stream.ReadBuffer(ref value, 2);
            position += 2;
        } // ReadUInt16

        /// <summary>
        /// Reads a string from the given buffer, increments position with the number of bytes read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadString([In] DRAROVEL_Stream stream, out string value, [In] int length, ref int position)
        {
            // The byte count requested from the stream is kept within 1..255: a negative length
            // reads one byte and length 300 reads 255. position still advances by the length
            // given.
            int size;
            if (length < 0)
                size = 1;
            else if (length > 255)
                size = 255;
            else
                size = length;

            value = null;
            stream.ReadString(ref value, size);
            position += length;
        } // ReadString

        /// <summary>
        /// Reads a size byte followed by two values whose sizes it describes,
        /// skips a third value, increments position with the number of bytes read.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadSizedValues([In] DRAROVEL_Stream stream, ref int position, out int first, out int second)
        {
            byte sizes;
            byte tmp;
            ushort tmpI;
            int tmpO;

            first = 0;
            second = 0;

            // The leading byte packs three 2-bit size codes: bits 7-6 for the first value, 5-4 for
            // the second, 3-2 for a third that is read and dropped; bits 1-0 are ignored. Code 0
            // means absent (value 0), 1 a byte, 2 a UInt16, 3 an Int32. Example: 0x64 is 01 10 01
            // 00, giving a byte, a UInt16 and a skipped byte, five bytes with the size byte.
            ReadByte(stream, out sizes, ref position);
            uint sizeX = (uint)sizes >> 6 & 3u;
            switch (sizeX)
            {
                case 0: first = 0; break;
                case 1: ReadByte(stream, out tmp, ref position); first = tmp; break;
                case 2: ReadUInt16(stream, out tmpI, ref position); first = tmpI; break;
                case 3: ReadInt32(stream, out tmpO, ref position); first = tmpO; break;
            }
            uint sizeY = (uint)sizes >> 4 & 3u;
            switch (sizeY)
            {
                case 0: second = 0; break;
                case 1: ReadByte(stream, out tmp, ref position); second = tmp; break;
                case 2: ReadUInt16(stream, out tmpI, ref position); second = tmpI; break;
                case 3: ReadInt32(stream, out tmpO, ref position); second = tmpO; break;
            }

            // The third value is consumed only so the stream ends on the next column; code 0 reads
            // nothing.
            uint sizeZ = (uint)sizes >> 2 & 3u;
            switch (sizeZ)
            {
                case 1: ReadByte(stream, out tmp, ref position); break;
                case 2: ReadUInt16(stream, out tmpI, ref position); break;
                case 3: ReadInt32(stream, out tmpO, ref position); break;
            }
        } // ReadSizedValues

        /// <summary>
        /// Reads the record of the given file store: its points and attribute values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadRecordPoints([In] object _store)
        {
            // Parses one record of a line feature table: store.Length is its 1-based number and
            // store.Codes holds the record offsets. Coordinate columns append to layer.Points, and
            // other columns overwrite their descriptor's DefaultValue, which later serves as the
            // record's attribute value. HasReadPart starts false so callers can tell a record that
            // was not read.
            int position = 0;
            HasReadPart = false;
            var store = (FileStore)_store;

            if (store.Length > 0)
            {
                // The record must have an offset: for Length 3, Codes needs at least 3 entries and
                // the stream seeks to Codes[2]. Otherwise nothing is read and HasReadPart stays
                // false.
                if (store.Length <= (store.Codes == null ? 0 : store.Codes.Length))
                    store.Stream.Position = store.Codes[store.Length - 1];
                else
                    return;

                // An offset at or past the end of the stream leaves the record unread.
                if (store.Stream.Position < store.Stream.Size)
                {
                    var layer = (PointLayer)store.Layer;
                    int fieldCount = layer.Fields == null ? 0 : layer.Fields.Length;

                    for (int i = 0; i < fieldCount; i++)
                    {
                        int count, value, second;
                        float x, y, z;
                        string text;

                        switch (layer.Fields[i].Kind)
                        {
                            case 'C':
                            case 'Z':
                                // Coordinate columns begin with an Int32 count.
                                ReadInt32(store.Stream, out count, ref position);
                                // With alias "UTIL" the count just read gives the number of
                                // points. For any other alias, the alias is a number and twice it
                                // gives the point count: alias "3" reads 6 points, and the count
                                // read before is not used for the loop.
                                if (Borland.Delphi.Units.System.CompareStrings(layer.Fields[i].Alias, "UTIL") == 0)
                                {
                                    for (int k = 0; k < count; k++)
                                    {
                                        // Z-kind columns consume a third float per point, which is
                                        // dropped; only x and y go into Points.
                                        ReadPoint(store.Stream, out x, out y, out z,
                                            layer.Fields[i].Kind == 'Z', ref position);
                                        layer.Points.Add(GisDefs.GisPoint(x, y));
                                    } // for
                                }
                                else
                                {
                                    int pointCount = 2 * SysUtils.StrToInt(layer.Fields[i].Alias);
                                    for (int k = 0; k < pointCount; k++)
                                    {
                                        ReadPoint(store.Stream, out x, out y, out z,
                                            layer.Fields[i].Kind == 'Z', ref position);
                                        layer.Points.Add(GisDefs.GisPoint(x, y));
                                    } // for
                                }
                            break;

                            case 'I':
                                ReadInt32(store.Stream, out value, ref position);
                                // Int32 columns keep their value as the descriptor's default, the
                                // record's value for that column.
                                layer.Fields[i].DefaultValue = VariantHelper.op_Implicit(value);
                            break;

                            case 'K':
                                // Of the packed values only the first is kept.
                                ReadSizedValues(store.Stream, ref position, out value, out second);
                                layer.Fields[i].DefaultValue = VariantHelper.op_Implicit(value);
                            break;

                            case 'T':
                                // Text columns have a fixed width taken from the alias, bounded by
                                // ReadString as described there.
                                ReadString(store.Stream, out text,
                                    SysUtils.StrToInt(layer.Fields[i].Alias), ref position);
                                layer.Fields[i].DefaultValue = VariantHelper.op_Implicit(text);
                            break;
                        }
                    } // for
                    // Both flags are set once any bytes were parsed, even with no coordinate
                    // column, so ReadShapeAtCursor still refreshes the shape.
                    HasReadPart = true;
                    Modified = true;
                } // if
            }
        } // LoadRecordPoints

        /// <summary>
        /// Action: spatial query.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadIndexedPoints([In] object _store)
        {
            // Finds the row whose UNI_ID column equals store.Length by scanning rows from a start
            // offset, and adds only that row's coordinate columns to layer.Points. Id and key
            // columns are read so the stream stays on column boundaries.
            int position, currentId;
            HasReadPart = false;
            var store = (FileStore)_store;
            if (store.Length > 0)
            {
                // Start offset: Codes[Length-1] when the index has that entry and it is non-zero.
                // A zero entry leaves the stream where it is. When Length is beyond the index, the
                // scan starts at store.Count, the first byte after the table header as set by
                // LoadTileFiles.
                if (store.Length <= (store.Codes == null ? 0 : store.Codes.Length))
                {
                    if (store.Codes[store.Length - 1] != 0)
                        store.Stream.Position = store.Codes[store.Length - 1];
                }
                else
                    store.Stream.Position = store.Count;

                if (store.Stream.Position < store.Stream.Size)
                {
                    var layer = (PointLayer)store.Layer;
                    position = 0;
                    currentId = 0;
                    // Each pass parses one full row. Coordinate columns are compared with the id
                    // read so far, so the UNI_ID column must come before them in the row for the
                    // match to refer to that same row.
                    do
                    {
                        int value, second;
                        float x, y, z;
                        int fieldCount = layer.Fields == null ? 0 : layer.Fields.Length;

                        for (int i = 0; i < fieldCount; i++)
                        {
                            switch (layer.Fields[i].Kind)
                            {
                                case 'I':
                                    ReadInt32(store.Stream, out value, ref position);
                                    if (Borland.Delphi.Units.System.CompareStrings(layer.Fields[i].Name, "UNI_ID") == 0)
                                        currentId = value;
                                break;

                                case 'K':
                                    ReadSizedValues(store.Stream, ref position, out value, out second);
                                break;

                                case 'C':
                                case 'Z':
                                    ReadPoint(store.Stream, out x, out y, out z,
                                        layer.Fields[i].Kind == 'Z', ref position);
                                    if (currentId == store.Length)
                                        layer.Points.Add(GisDefs.GisPoint(x, y));
                                break;
                            }
                        } /* for */
                    } while (store.Stream.Position < store.Stream.Size && currentId != store.Length);
                    HasReadPart = true;
                    Modified = true;
                } // if
            } // if
        } // LoadIndexedPoints

        /// <summary>
        /// Reads the points and the text attributes of the record of the given file store.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadLinkedPoints([In] object _store)
        {
            // Reads the node or text record numbered store.Length by scanning rows until the
            // UTIL_ID column equals it. Coordinate columns carry an Int32 point count, and text
            // columns are stored trimmed in their descriptors as the record's values.
            int position, currentId;
            HasReadPart = false;
            var store = (FileStore)_store;
            int count, length;
            int value = 0;
            string text = null;
            float x, y, z;

            if (store.Length > 0)
            {
                // Without an index entry for Length, the scan starts wherever the stream currently
                // is.
                if (store.Length <= (store.Codes == null ? 0 : store.Codes.Length))
                    store.Stream.Position = store.Codes[store.Length - 1];
                if (store.Stream.Position < store.Stream.Size)
                {
                    var layer = (PointLayer)store.Layer;

                    position = 0;
                    currentId = 0;
                    do
                    {
                        int fieldCount = layer.Fields == null ? 0 : layer.Fields.Length;
                        for (int i = 0; i < fieldCount; i++)
                        {
                            switch (layer.Fields[i].Kind)
                            {
                                case 'C':
                                case 'Z':
                                    // Every row's points are read to move past them, but they are
                                    // kept only when the row's id already matches.
                                    ReadInt32(store.Stream, out count, ref position);
                                    // value doubles as the loop counter here, so after a
                                    // coordinate column it holds that column's point count.
                                    for (value = 0; value < count; value++)
                                    {
                                        ReadPoint(store.Stream, out x, out y, out z,
                                            layer.Fields[i].Kind == 'Z', ref position);
                                        if (currentId == store.Length)
                                            layer.Points.Add(GisDefs.GisPoint(x, y));
                                    } /* for */
                                break;

                                case 'I':
                                    // Only 'I' columns at positions 0, 1 and 2 consume an Int32;
                                    // an 'I' column further right reads nothing and leaves value
                                    // as it was.
                                    switch (i)
                                    {
                                        case 0:
                                            ReadInt32(store.Stream, out value, ref position);
                                        break;

                                        case 1:
                                            ReadInt32(store.Stream, out value, ref position);
                                        break;

                                        case 2:
                                            ReadInt32(store.Stream, out value, ref position);
                                        break;
                                    }
                                    if (Borland.Delphi.Units.System.CompareStrings(layer.Fields[i].Name, "UTIL_ID") == 0)
                                        currentId = value;
                                break;

                                case 'T':
                                    // Text columns with alias "UTIL" carry an Int32 length before
                                    // the text; others have the fixed width given by the alias. A
                                    // zero or negative length reads nothing, and the text from the
                                    // previous text column is stored again.
                                    if (Borland.Delphi.Units.System.CompareStrings(layer.Fields[i].Alias, "UTIL") != 0)
                                        ReadString(store.Stream, out text,
                                            SysUtils.StrToInt(layer.Fields[i].Alias), ref position);
                                    else
                                    {
                                        ReadInt32(store.Stream, out length, ref position);
                                        if (length > 0)
                                            ReadString(store.Stream, out text, length, ref position);
                                    }
                                    layer.Fields[i].DefaultValue = VariantHelper.op_Implicit(SysUtils.Trim(text));
                                break;
                            }
                        } /* for */
                    } while (store.Stream.Position < store.Stream.Size && currentId != store.Length);
                    HasReadPart = true;
                    Modified = true;
                } // if
            } // if
        } // LoadLinkedPoints

        /// <summary>
        /// Reads the header of a table: its length, byte order, description,
        /// narrative table and field definitions.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadTableHeader([In] DRAROVEL_Stream stream, [In] object table, out int position)
        {
            // The stream is rewound to 0 first, so this works from any position; on return the
            // stream sits on the first row. This is what lets each caller use it as the first step
            // on a fresh or reused stream.
            var layer = (PointLayer)table;
            position = 0;
            stream.Position = 0;
            ReadInt32(stream, out layer.Header.Code, ref position);
            // A one-character marker follows the Int32. If it is "B" it is stored as "T" and
            // nothing is skipped; any other marker skips one more byte before the ';'-terminated
            // strings.
            ReadString(stream, out layer.Header.Title, 1, ref position);
            if (Borland.Delphi.Units.System.CompareStrings(layer.Header.Title, "B") == 0)
                layer.Header.Title = "T";
            else
                stream.Position = stream.Position + 1;
            // Each ReadDelimitedString call overwrites position with its colon count, so on return
            // position holds the number of ':' in the column definitions, not a byte offset.
            layer.Header.Description = ReadDelimitedString(stream, out position);
            layer.Header.Source = ReadDelimitedString(stream, out position);

            // Fields is cleared so ParseFieldDefinitions builds fresh descriptors instead of
            // copying the previous table's.
            layer.Fields = null;

            ParseFieldDefinitions(
                ReadDelimitedString(stream, out position),
                table);
        } // ReadTableHeader

        /// <summary>
        /// Reads the records of the header table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadIndexRecords([In] DRAROVEL_Stream stream)
        {
            int headerSize;

            // Rows follow the header directly; each is parsed by column position into a
            // LayerVpfItem and stored in HeaderTable.Lookup under its first column's value.
            ReadTableHeader(stream, HeaderTable, out headerSize);
            var table = (PointLayer)HeaderTable;

            do
            {
                int position = 0;
                var item = new LayerVpfItem();
                try
                {
                    int fieldCount = table.Fields == null ? 0 : table.Fields.Length;
                    for (int i = 0; i < fieldCount; i++)
                    {
                        ushort code;
                        switch (table.Fields[i].Kind)
                        {
                            case 'I':
                                // Int32 columns are mapped by position: 0, 1 and 3 fill
                                // FirstValue, SecondValue and FourthValue; an Int32 column at any
                                // other position consumes no bytes.
                                if (i == 0)
                                    ReadInt32(stream, out item.FirstValue, ref position);
                                else
                                if (i == 1)
                                    ReadInt32(stream, out item.SecondValue, ref position);
                                else
                                if (i == 3)
                                    ReadInt32(stream, out item.FourthValue, ref position);
                            break;

                            case 'S':
                                // UInt16 columns are always consumed; only the one at position 2
                                // is kept, as ThirdValue.
                                ReadUInt16(stream, out code, ref position);
                                if (i == 2)
                                    item.ThirdValue = code;
                            break;
                        }
                    } /* for */
                    table.Lookup.Add(VariantHelper.op_Implicit(item.FirstValue), item);
                }
                catch (System.Exception)
                {
                    // If parsing or the add throws, the item is freed, and the loop goes on with
                    // the next row while bytes remain.
                    object obj = item;
                    GisDefs.FreeObject(ref obj);
                    item = obj as LayerVpfItem;
                }
            } while (stream.Position < stream.Size); /* while */
        } // LoadIndexRecords

        /// <summary>
        /// Reads value descriptions from an attribute table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadAttributeRecords([In] DRAROVEL_Stream stream)
        {
            // Scans a value description table row by row and keeps only rows whose key column
            // equals this layer's file name in upper case; each kept row becomes a NameRecord in
            // ValueDescriptions. Between parsing and matching, the row's values live in
            // AttributeTable's field descriptors.
            int position;
            int intValue, keyField, length, headerSize;
            ushort shortValue;
            string text = null;
            string upperText;

            ReadTableHeader(stream, AttributeTable, out headerSize);

            // The layer file name is uppercased for the row match; a null name compares as "".
            string fileName = GisDefs.GetFileName(Path);

            string upperName = (Borland.Delphi.Units.System.CompareStrings(fileName, null) != 0)
                ? fileName.ToUpper() : "";

            do
            {
                position = 0;
                // Column 1 is the key column unless a text column named FACC is found in the row.
                keyField = 1;
                var table = (PointLayer)AttributeTable;
                int fieldCount = table.Fields == null ? 0 : table.Fields.Length;

                // find a feature id

                for (int i = 0; i < fieldCount; i++)
                {
                    switch (table.Fields[i].Kind)
                    {
                        case 'I':
                            // Int32 columns are read only to move past them.
                            ReadInt32(stream, out intValue, ref position);
                        break;

                        case 'S':
                            ReadUInt16(stream, out shortValue, ref position);
                            table.Fields[i].DefaultValue = VariantHelper.op_Implicit(shortValue);
                        break;

                        case 'T':
                            // Alias "B" marks a text column with an Int32 length prefix; any other
                            // alias is the fixed width. A zero length leaves text from the
                            // previous text column or row.
                            if (Borland.Delphi.Units.System.CompareStrings(table.Fields[i].Alias, "B") != 0)
                                ReadString(stream, out text, SysUtils.StrToInt(table.Fields[i].Alias),
                                    ref position);
                            else
                            {
                                ReadInt32(stream, out length, ref position);
                                if (length > 0)
                                    ReadString(stream, out text, length, ref position);
                            }

                            upperText = (Borland.Delphi.Units.System.CompareStrings(text, null) != 0)
                                   ? text.ToUpper() : "";

                            // Text is stored uppercased and trimmed, so the match with the file
                            // name below, and the matches with uppercased names and values in
                            // ResolveAttribute, ignore case.
                            table.Fields[i].DefaultValue = VariantHelper.op_Implicit(SysUtils.Trim(upperText));

                            if (Borland.Delphi.Units.System.CompareStrings(table.Fields[i].Name, "FACC") == 0)
                                keyField = i;
                        break;
                    }
                } /* for */

                if (Borland.Delphi.Units.System.CompareStrings(
                        GisDefs.VarToString(table.Fields[keyField].DefaultValue), upperName) == 0)
                {
                    // Field mapping of the record: Key comes from VALUE, which is the replacement
                    // ResolveAttribute returns. Tag and Suffix take VALUE's alias and kind letter,
                    // which EnsureField reads as width and type. Value comes from
                    // TABLE_DESCRIPTION, matched against field names, and Prefix from
                    // LABEL_ATTRIBUTES, matched against raw values.
                    var record = new NameRecord();
                    try
                    {
                        for (int i = 0; i < fieldCount; i++)
                        {
                            if (Borland.Delphi.Units.System.CompareStrings(table.Fields[i].Name, "VALUE") == 0)
                            {
                                record.Key = GisDefs.VarToString(table.Fields[i].DefaultValue);
                                record.Tag = table.Fields[i].Alias;
                                record.Suffix = Borland.Delphi.Units.System.CharToString(table.Fields[i].Kind);
                            }
                            else
                            if (Borland.Delphi.Units.System.CompareStrings(table.Fields[i].Name, "TABLE_DESCRIPTION") == 0)
                                record.Value = GisDefs.VarToString(table.Fields[i].DefaultValue);
                            else
                            if (Borland.Delphi.Units.System.CompareStrings(table.Fields[i].Name, "LABEL_ATTRIBUTES") == 0)
                                record.Prefix = GisDefs.VarToString(table.Fields[i].DefaultValue);
                        } /* for */
                    }
                    catch (System.Exception)
                    {
                        // If filling throws, the partly filled record is freed.
                        object obj = record;
                        GisDefs.FreeObject(ref obj);
                        record = obj as NameRecord;
                    }

                    ValueDescriptions.Add(record);
                }
            } while (stream.Position < stream.Size); /* while */
        } // LoadAttributeRecords

        /// <summary>
        /// Reads the tile layout records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadLayoutRecords([In] DRAROVEL_Stream stream)
        {
            // Reads the tile table: for each row, column 0 is the tile id and the label column
            // (TEXT_ID, else column 1) gives the tile's label, stored at LayoutInfo.Items[id].
            int position;
            int id, headerSize;
            string text, upperText;

            // Reuses AttributeTable, replacing the columns left there by LoadAttributeFiles.
            ReadTableHeader(stream, AttributeTable, out headerSize);
            var table = (PointLayer)AttributeTable;

            int labelField = 1;
            int fieldCount = table.Fields == null ? 0 : table.Fields.Length;
            // The label column is found once from the header; the first column named TEXT_ID wins.
            for (int i = 0; i < fieldCount; i++)
            {
                if (Borland.Delphi.Units.System.CompareStrings(table.Fields[i].Name, "TEXT_ID") == 0)
                {
                    labelField = i;
                    break;
                }
            } /* for */

            do
            {
                position = 0;

                fieldCount = table.Fields == null ? 0 : table.Fields.Length;
                for (int i = 0; i < fieldCount; i++)
                {
                    switch (table.Fields[i].Kind)
                    {
                        case 'I':
                            ReadInt32(stream, out id, ref position);
                            table.Fields[i].DefaultValue = VariantHelper.op_Implicit(id);
                        break;

                        case 'T':
                            // Text here is always fixed width from the alias, then uppercased and
                            // trimmed, so labels used as directory names are upper case.
                            ReadString(stream, out text,
                                SysUtils.StrToInt(table.Fields[i].Alias), ref position);
                            upperText = (Borland.Delphi.Units.System.CompareStrings(text, null) != 0)
                                ? text.ToUpper() : "";

                            table.Fields[i].DefaultValue = VariantHelper.op_Implicit(SysUtils.Trim(upperText));
                        break;
                    }
                } // FOR

                // The id comes from column 0 whatever that column is named.
                id = GisDefs.VarToInt32(table.Fields[0].DefaultValue);
                // Ids below 0 or above the file size skip the row; continue in a do-while jumps to
                // the loop test, so reading goes on with the next row.
                if (id < 0 || id > stream.Size)
                    continue;
                var layout = LayoutInfo as LayerList;

                LayerItem[] items = layout.Items;
                // The array is reallocated to exactly id+1 entries on each row, keeping the first
                // min(old, new) entries. Ids 1, 2, 3 in that order give length 4 with slot 0 left
                // for LoadExtentFile. A row with a lower id after a higher one cuts off the higher
                // slots.
                LayerItem[] resized = new LayerItem[System.Math.Max(id + 1, 0)];
                if (items != null)
                    System.Array.Copy(items, resized, System.Math.Min(items.Length, resized.Length));
                layout.Items = resized;

                (LayoutInfo as LayerList).Items[id].Id = id;
                (LayoutInfo as LayerList).Items[id].Label =
                    GisDefs.VarToString(table.Fields[labelField].DefaultValue);
            } while (stream.Position < stream.Size); /* while */
        } // LoadLayoutRecords

        /// <summary>
        /// Parses the field definitions of a table header: one column per ":"-separated item,
        /// each "NAME=TYPE,LENGTH,...", the name before "=" and the type letter after it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ParseFieldDefinitions([In] string definition, [In] object table)
        {
            int separator;
            var tkns = new DRAROVEL_Tokenizer();
            var tk = new DRAROVEL_Tokenizer();
            var layer = (PointLayer)table;
            object obj;
            try
            {
                // Example: "ID=I,1,N:NAME=T,20,N" splits at ':' into two column items, and each
                // item splits at ',' into tokens such as "ID=I", "1" and "N".
                tkns.Execute(definition, new char[] { ':' });

                int count = tkns.Result.Count;
                PointLayer.FieldDescriptor[] fields = layer.Fields;
                // Fields is resized to the number of ':' items, keeping existing descriptors;
                // after ReadTableHeader has nulled it, all start blank.
                PointLayer.FieldDescriptor[] resized = new PointLayer.FieldDescriptor[System.Math.Max(count, 0)];
                if (count > 0 && fields != null)
                    System.Array.Copy(fields, resized, System.Math.Min(fields.Length, count));
                layer.Fields = resized;

                for (int i = 0; i < tkns.Result.Count; i++)
                {
                    tk.Execute(tkns.Result.get_Strings(i), new char[] { ',' });
                    // An empty item leaves its descriptor blank.
                    if (tk.Result.Count != 0)
                    {
                        // Pos gives the 1-based place of "=", 3 in "ID=I". The name is the text
                        // before it, "ID". Because .NET strings index from 0, indexing with that
                        // same number picks the character after "=", the kind letter 'I'.
                        separator = Borland.Delphi.Units.System.Pos("=", tk.Result.get_Strings(0));
                        layer.Fields[i].Name = Borland.Delphi.Units.System.CopyStringPart(
                            tk.Result.get_Strings(0),
                            GisDefs.StringFirst(),
                            separator - GisDefs.StringFirst());
                        layer.Fields[i].Kind = tk.Result.get_Strings(0)[separator];
                        // The second comma token becomes the alias: a width or count for text and
                        // coordinate columns, or a marker such as "UTIL" or "B" that the readers
                        // check.
                        layer.Fields[i].Alias = tk.Result.get_Strings(1);
                    }
                } /* for */
            }
            finally
            {
                // Both tokenizers are freed in finally, also when parsing throws.
                obj = tkns;
                GisDefs.FreeObject(ref obj);
                tkns = obj as DRAROVEL_Tokenizer;
                obj = tk;
                GisDefs.FreeObject(ref obj);
                tk = obj as DRAROVEL_Tokenizer;
            }
        } // ParseFieldDefinitions

        /// <summary>
        /// Reads a string which begins at the current position
        /// and ends with a ";" divider, then skips the divider.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal string ReadDelimitedString([In] DRAROVEL_Stream stream, out int colonCount)
        {
            string result = null;

            int length;
            // ScanDelimited measures the text up to the delimiter and puts the stream back at its
            // start. The text is then read, and the delimiter byte is skipped so the stream lands
            // on the next item.
            ScanDelimited(stream, (int)stream.Position, out colonCount, out length, ';');
            stream.ReadString(ref result, length);
            stream.Position = stream.Position + 1;
            return result;
        } // ReadDelimitedString

        /// <summary>
        /// Calculates the position of the
        /// first divider character in an attribute table
        /// and counts the ":" characters before it.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ScanDelimited
        (
                [In] DRAROVEL_Stream stream,
                [In] int start,
                out int colonCount,
                out int length,
                [In] [DefaultParameterValue(';')] char delimiter
        )
        {
            // Bytes are read one at a time into a char, counting ':' along the way, until the
            // delimiter or the end of the stream.
            colonCount = 0;
            stream.Position = start;
            char current = default(char);
            do
            {
                stream.ReadBuffer(ref current, 1);
                if (current == ':')
                    colonCount += 1;
            } while (current != delimiter && stream.Position < stream.Size);
            // length excludes the delimiter: starting at 10 with "ab;", the stream ends at 13 and
            // length is 13-10-1 = 2. If the end is reached without a delimiter, the last byte is
            // excluded as well.
            length = (int)(stream.Position - start - 1);
            // The stream goes back to start so the caller can read the measured text.
            stream.Position = start;
        } // ScanDelimited

        /// <summary>
        /// Fills the list of feature groups to be read, based on the file extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillFileTypes([In] Borland.Vcl.TStrings list)
        {
            // Maps the file extension, ignoring case, to the feature group names. LoadTileFiles
            // uses each name as a file name per tile, and the sbyte tag becomes each FileStore's
            // Version. The method also sets LayerHeader.Index and, except for AFG,
            // SupportedShapes.
            string extension;
            string fileExt = GisDefs.GetFileExt(Path);
            extension = (Borland.Delphi.Units.System.CompareStrings(fileExt, null) != 0)
                ? fileExt.ToUpper() : "";

            // An unknown extension adds no names, so LoadTileFiles opens no stores and the layer
            // yields no shapes.
            if (Borland.Delphi.Units.System.CompareStrings(extension, "PFG") == 0)
            {
                // LoadTileFiles appends this text to each tile's directory to form a file path.
                list.AddObject("Point Feature Group", VariantHelper.op_Implicit((sbyte)0));
                (LayerHeader as PointLayer).Index = 0;
                SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint;
            }
            else
            if (Borland.Delphi.Units.System.CompareStrings(extension, "LFG") == 0)
            {
                list.AddObject("Line Feature Group", VariantHelper.op_Implicit((sbyte)1));
                (LayerHeader as PointLayer).Index = 1;
                SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypeArc;
            }
            else
            if (Borland.Delphi.Units.System.CompareStrings(extension, "AFG") == 0)
            {
                // Area groups list three file types, so each tile gets three stores in
                // TileRecords.
                list.AddObject("Area Feature Group", VariantHelper.op_Implicit((sbyte)2));
                list.AddObject("Face Feature Group", VariantHelper.op_Implicit((sbyte)3));
                list.AddObject("Text Feature Group", VariantHelper.op_Implicit((sbyte)4));
                (LayerHeader as PointLayer).Index = 2;
            }
            else
            if (Borland.Delphi.Units.System.CompareStrings(extension, "SFG") == 0)
            {
                // Entity node groups get Index 3, read by cursorNext as node features, while their
                // tag is 5.
                list.AddObject("Entity Node Feature Group", VariantHelper.op_Implicit((sbyte)5));
                (LayerHeader as PointLayer).Index = 3;
                SupportedShapes = DRAROVEL_ShapeSet.gisShapeTypePoint;
            } // if
        } // FillFileTypes

        /// <summary>
        /// Prepares the shape of the cursor for the given feature kind.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void PrepareCursorShape([In] int kind, [In] int cursor)
        {
            // Normal walks number shapes 1, 2, 3… through ShapeIndex; while GetShape seeks a uid,
            // every shape gets SeekUid instead.
            if (!Cursors[cursor].IsSeekingUid)
                Cursors[cursor].ShapeIndex += 1;
            else
                Cursors[cursor].ShapeIndex = Cursors[cursor].SeekUid;

            // Kinds 0 and 3 refill the cursor's point shape and kind 1 its arc shape, passing
            // ShapeIndex and this layer to Recreate.
            switch (kind)
            {
                case 0:
                    Cursors[cursor].PointShape.Recreate(null, null, false, Cursors[cursor].ShapeIndex, this);
                    Cursors[cursor].CurrentShape = Cursors[cursor].PointShape;
                break;

                case 1:
                    Cursors[cursor].ArcShape.Recreate(null, null, false, Cursors[cursor].ShapeIndex, this);
                    Cursors[cursor].CurrentShape = Cursors[cursor].ArcShape;
                break;

                case 3:
                    Cursors[cursor].PointShape.Recreate(null, null, false, Cursors[cursor].ShapeIndex, this);
                    Cursors[cursor].CurrentShape = Cursors[cursor].PointShape;
                break;
            } /* switch */

            // This projection lock is released by Unlock in RefreshCursorShape, so each call here
            // is followed by RefreshCursorShape once the points are added.
            Cursors[cursor].CurrentShape.Lock(DRAROVEL_Lock.gisLockProjection);
            Cursors[cursor].CurrentShape.Reset();
        } // PrepareCursorShape

        /// <summary>
        /// Sets a field value of the current shape of a cursor.
        /// </summary>
        /// <param name="name"> field name </param>
        /// <param name="_val"> field value </param>
        /// <param name="type"> field type </param>
        /// <param name="cursor"> cursor id </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetAttributeField
        (
            [In] string name,
            [In] [Borland.Vcl.Variant] object _val,
            [In] DRAROVEL_FieldType type,
            [In] int cursor
        )
        {
            // The type argument is not passed on; the value goes to the shape as given.
            Cursors[cursor].CurrentShape.SetField(name, _val);
        } // SetAttributeField

        /// <summary>
        /// Adds a field to the layer if it does not exist yet.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void EnsureField([In] string name, [In] char kind, [In] string width)
        {
            // With descriptions loaded, each one whose Value equals the name in upper case
            // supplies the type from Suffix and the width from Tag. With no match, or no
            // descriptions, the kind letter and width text are used. AddFieldIfMissing ignores
            // names already present, so several matching descriptions still add the field once.
            if (ValueDescriptions.Count > 0)
            {
                bool found = false;

                for (int i = 0; i < ValueDescriptions.Count; i++)
                {
                    string upperName = (Borland.Delphi.Units.System.CompareStrings(name, null) != 0)
                        ? name.ToUpper() : "";

                    if (Borland.Delphi.Units.System.CompareStrings(
                            (ValueDescriptions[i] as NameRecord).Value, upperName) == 0)
                    {
                        AddFieldIfMissing(this, name,
                            ParseFieldType((ValueDescriptions[i] as NameRecord).Suffix),
                            ParseFieldWidth((ValueDescriptions[i] as NameRecord).Tag));
                        found = true;
                    }
                } // for

                if (!found)
                    AddFieldIfMissing(this, name,
                        ParseFieldType(Borland.Delphi.Units.System.CharToString(kind)),
                        ParseFieldWidth(width));
            }
            else
                AddFieldIfMissing(this, name,
                    ParseFieldType(Borland.Delphi.Units.System.CharToString(kind)),
                    ParseFieldWidth(width));
        } // EnsureField

        /// <summary>
        /// Retrieves the attribute value for a selected shape,
        /// replacing a coded value by its description.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant]
        internal object ResolveAttribute
        (
            [In] string name,
            [In] [Borland.Vcl.Variant] object _val,
            [In] char kind,
            [In] int cursor,
            [In] [DefaultParameterValue(true)] bool assign
        )
        {
            // The type derived from the kind letter is used only when no descriptions are loaded;
            // with descriptions the value is always assigned as string.
            bool found = false;
            DRAROVEL_FieldType type;
            switch (kind)
            {
                case 'I':
                case 'S':
                case 'K':
                    type = DRAROVEL_FieldType.gisFieldTypeNumber;
                break;
                case 'T':
                    type = DRAROVEL_FieldType.gisFieldTypeString;
                break;
                case 'F':
                    type = DRAROVEL_FieldType.gisFieldTypeFloat;
                break;
                case 'D':
                    type = DRAROVEL_FieldType.gisFieldTypeDate;
                break;
                default:
                    type = DRAROVEL_FieldType.gisFieldTypeString;
                break;
            } // switch
            object result = _val;

            // A description applies when its Value equals the field name and its Prefix equals the
            // value text, both uppercased. Example: name "use" with value 7 matches a record with
            // Value "USE" and Prefix "7", and the result is that record's Key. The first matching
            // record wins.
            if (ValueDescriptions.Count > 0)
            {
                for (int i = 0; i < ValueDescriptions.Count; i++)
                {
                    string upperName = (Borland.Delphi.Units.System.CompareStrings(name, null) != 0)
                        ? name.ToUpper() : "";

                    if (Borland.Delphi.Units.System.CompareStrings(
                            (ValueDescriptions[i] as NameRecord).Value, upperName) == 0)
                    {
                        string valueText = GisDefs.VarToString(_val);
                        string upperValue = (Borland.Delphi.Units.System.CompareStrings(valueText, null) != 0)
                            ? valueText.ToUpper() : "";

                        if (Borland.Delphi.Units.System.CompareStrings(
                                (ValueDescriptions[i] as NameRecord).Prefix, upperValue) == 0)
                        {
                            found = true;

                            if (assign)
                                SetAttributeField(name,
                                    VariantHelper.op_Implicit((ValueDescriptions[i] as NameRecord).Key),
                                    DRAROVEL_FieldType.gisFieldTypeString, cursor);

                            result = VariantHelper.op_Implicit((ValueDescriptions[i] as NameRecord).Key);
                            break;
                        }
                    }
                } // for

                // Without a matching description the raw value is assigned, typed as string.
                if (!found && assign)
                    SetAttributeField(name, _val, DRAROVEL_FieldType.gisFieldTypeString, cursor);
            }
            else if (assign)
                SetAttributeField(name, _val, type, cursor); // if not found

            // With assign false nothing is written to the shape and only the resolved value comes
            // back, which is how getFieldInternal uses it.
            return result;
        } // ResolveAttribute

        /// <summary>
        /// Moves the cursor to the next feature record: the next record of the current tile,
        /// else the first record of the next tile (CurrentIndex is the tile, CurrentTileId the
        /// 1-based record in it). At the first call after cursorFirst (ShapeIndex 0) the walk
        /// starts at the first tile. Past the last tile the cursor is at its end; otherwise the
        /// record is read as a feature of the given kind (0 point, 1 line, 2 area, 3 node).
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadNextFeature([In] int kind, [In] int cursor)
        {
            // The reset is skipped while seeking a uid, so a seek carries on from the current tile
            // and record.
            if (Cursors[cursor].ShapeIndex == 0 && !Cursors[cursor].IsSeekingUid)
            {
                CurrentIndex = 0;
                CurrentTileId = 0;
            }
            CurrentTileId += 1;
            // Example: two stores with 3 and 2 offsets give (CurrentIndex, CurrentTileId) = (0,1),
            // (0,2), (0,3), (1,1), (1,2) over five calls; the sixth finds 3 > 2, moves to index 2
            // and sets AtEnd. A store without Codes counts as empty and is passed over.
            while (CurrentIndex < TileRecords.Count)
            {
                FileStore store = TileRecords[CurrentIndex] as FileStore;
                int records = (store == null || store.Codes == null) ? 0 : store.Codes.Length;
                if (CurrentTileId <= records)
                    break;
                CurrentIndex += 1;
                CurrentTileId = 1;
            }
            if (CurrentIndex >= TileRecords.Count)
            {
                Cursors[cursor].AtEnd = true;
                return;
            }
            ReadShapeAtCursor(kind, cursor);
        }

        /// <summary>
        /// Each of the four wrappers forwards to ReadNextFeature with its kind number; records come
        /// from the tile stores' own streams, not from the reader passed in.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadPointFeatures([In] DRAROVEL_BufferedFileStream reader, [In] int cursor)
        {
            ReadNextFeature(0, cursor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadLineFeatures([In] DRAROVEL_BufferedFileStream reader, [In] int cursor)
        {
            ReadNextFeature(1, cursor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadAreaFeatures([In] DRAROVEL_BufferedFileStream reader, [In] int cursor)
        {
            ReadNextFeature(2, cursor);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadNodeFeatures([In] DRAROVEL_BufferedFileStream reader, [In] int cursor)
        {
            ReadNextFeature(3, cursor);
        }

        /// <summary>
        /// Reads the shape of the current tile record into the cursor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadShapeAtCursor([In] int kind, [In] int cursor)
        {
            var header = (PointLayer)LayerHeader;
            // Modified is cleared so that only a record parsed in this call marks the line shape
            // for refresh.
            Modified = false;

            // A CurrentIndex outside the set built from 0 to TileRecords.Count only advances
            // ShapeIndex, and nothing is read.
            if (!Borland.Delphi.Units.System.SetContains(
                    Borland.Delphi.Units.System.MakeRangeSet(0, TileRecords.Count, 32), CurrentIndex, 32))
            {
                Cursors[cursor].ShapeIndex += 1;
                return;
            }

            FileStore store;
            PointLayer layer;
            int fieldCount;

            // The handled kinds share one pattern: select the record through store.Length, check
            // the tile, load, build the shape, refresh it, then fill attributes while filtering.
            switch (header.Index)
            {
                case 0:
                    store = TileRecords[CurrentIndex] as FileStore;
                    // The Load*Points methods read the record whose number is in store.Length.
                    store.Length = CurrentTileId;

                    // A tile whose bounds miss the cursor's query extent, or whose file did not
                    // open, is skipped without reading and only ShapeIndex advances. The bounds
                    // come from LayoutInfo.Items at the same index used in TileRecords.
                    if (!GisDefs.GisIsCommonExtent((LayoutInfo as LayerList).Items[CurrentIndex].Bounds,
                            cursorState[cursor].Extent) || store.Stream == null)
                    {
                        Cursors[cursor].ShapeIndex += 1;
                        break;
                    }

                    LoadIndexedPoints(store);
                    layer = (PointLayer)store.Layer;
                    // A point feature takes only the first point read.
                    if (layer.Points.Count > 0)
                    {
                        PrepareCursorShape(layer.Index, cursor);
                        Cursors[cursor].CurrentShape.AddPart();
                        Cursors[cursor].CurrentShape.AddPoint(layer.Points[0]);
                        RefreshCursorShape(cursor);
                        // Points must be cleared here because the Load*Points methods append to
                        // the list.
                        layer.Points.Clear();

                        // Each header column's value is resolved through the descriptions and
                        // written to the shape.
                        if (Cursors[cursor].IsFiltering)
                        {
                            fieldCount = header.Fields == null ? 0 : header.Fields.Length;
                            for (int i = 0; i < fieldCount; i++)
                                ResolveAttribute(header.Fields[i].Name, header.Fields[i].DefaultValue,
                                    header.Fields[i].Kind, cursor, true);
                        }
                    }
                break;

                case 3:
                    store = TileRecords[CurrentIndex] as FileStore;
                    store.Length = CurrentTileId;

                    if (!GisDefs.GisIsCommonExtent((LayoutInfo as LayerList).Items[CurrentIndex].Bounds,
                            cursorState[cursor].Extent) || store.Stream == null)
                    {
                        Cursors[cursor].ShapeIndex += 1;
                        break;
                    }

                    LoadLinkedPoints(store);
                    layer = (PointLayer)store.Layer;
                    if (layer.Points.Count > 0)
                    {
                        PrepareCursorShape(layer.Index, cursor);
                        Cursors[cursor].CurrentShape.AddPart();
                        Cursors[cursor].CurrentShape.AddPoint(layer.Points[0]);

                        // Label direction is the angle from the first to the second point, moved
                        // into 0..2π. Example: (0,0) then (0,-1) gives Atan2 = -π/2, stored as
                        // 3π/2 ≈ 4.712.
                        if (layer.Points.Count >= 2)
                        {
                            DRAROVEL_Point first = layer.Points[0];
                            DRAROVEL_Point second = layer.Points[1];
                            double dy = second.Y - first.Y;
                            double dx = second.X - first.X;
                            double angle = System.Math.Atan2(dy, dx);
                            if (angle < 0)
                                angle = 6.283185307179586 + angle;
                            Cursors[cursor].CurrentShape.Params.Labels.Rotate = angle;
                        }

                        // Labels show the ABSTRACT_FEATURE_CLASS field.
                        Cursors[cursor].CurrentShape.Params.Labels.Field = "ABSTRACT_FEATURE_CLASS";
                        RefreshCursorShape(cursor);
                        layer.Points.Clear();

                        if (Cursors[cursor].IsFiltering)
                        {
                            fieldCount = header.Fields == null ? 0 : header.Fields.Length;
                            for (int i = 0; i < fieldCount; i++)
                                ResolveAttribute(header.Fields[i].Name, header.Fields[i].DefaultValue,
                                    header.Fields[i].Kind, cursor, true);

                            // Besides the header columns, a record column named LABEL_DESCRIPTION,
                            // in any case, is copied from the store's own table as a string.
                            fieldCount = layer.Fields == null ? 0 : layer.Fields.Length;
                            for (int i = 0; i < fieldCount; i++)
                            {
                                string fieldName = layer.Fields[i].Name;
                                string upperName = (Borland.Delphi.Units.System.CompareStrings(fieldName, null) != 0)
                                    ? fieldName.ToUpper() : "";
                                if (Borland.Delphi.Units.System.CompareStrings(upperName, "LABEL_DESCRIPTION") == 0)
                                    SetAttributeField(layer.Fields[i].Name, layer.Fields[i].DefaultValue,
                                        DRAROVEL_FieldType.gisFieldTypeString, cursor);
                            }
                        }
                    }
                break;

                case 1:
                    store = TileRecords[CurrentIndex] as FileStore;
                    store.Length = CurrentTileId;

                    if (!GisDefs.GisIsCommonExtent((LayoutInfo as LayerList).Items[CurrentIndex].Bounds,
                            cursorState[cursor].Extent) || store.Stream == null)
                    {
                        Cursors[cursor].ShapeIndex += 1;
                    }
                    else
                    {
                        LoadRecordPoints(store);
                        // HasReadPart is false when the record had no index offset or its offset
                        // was past the end; then no points are added here.
                        if (HasReadPart)
                        {
                            layer = (PointLayer)store.Layer;
                            if (layer.Points.Count > 0)
                            {
                                // Line shapes take their kind from LayerHeader.Index rather than
                                // from the store's table; all points of the record form one part.
                                PrepareCursorShape(header.Index, cursor);
                                Cursors[cursor].CurrentShape.AddPart();
                            }
                            for (int i = 0; i < layer.Points.Count; i++)
                                Cursors[cursor].CurrentShape.AddPoint(layer.Points[i]);
                            layer.Points.Clear();
                        }

                        // Modified is true only when LoadRecordPoints parsed the record in this
                        // call.
                        if (Modified)
                        {
                            RefreshCursorShape(cursor);
                            if (Cursors[cursor].IsFiltering)
                            {
                                fieldCount = header.Fields == null ? 0 : header.Fields.Length;
                                for (int i = 0; i < fieldCount; i++)
                                    ResolveAttribute(header.Fields[i].Name, header.Fields[i].DefaultValue,
                                        header.Fields[i].Kind, cursor, true);
                            }
                        }
                    }
                break;
            } // switch
        } // ReadShapeAtCursor

        /// <summary>
        /// Reads the index file which belongs to the given file: the offsets of its records.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void ReadIndexHeader([In] string fileName, [In] object target,
            [In] [DefaultParameterValue(true)] bool isStore)
        {
            // Reads the offset index of a table, kept in the file whose name is the given one with
            // its last character replaced by 'X'. Its header holds an entry count and one more
            // Int32. Each 8-byte entry then gives an offset Int32 and a second Int32 that is
            // skipped. Offsets go to FileStore.Codes when isStore is true, else to
            // PointLayer.Order.
            int index;
            DRAROVEL_Stream stream;
            string indexFile;
            var builder = new StringBuilder(fileName);
            int position = 0, entry, count = 0;
            FileStore store = null;
            PointLayer layer = null;
            object obj;

            try
            {
                // Replaces the last character: "A.BCD" becomes "A.BCX".
                builder[(fileName == null ? 0 : fileName.Length) - 1] = 'X';
                indexFile = builder.ToString();
            }
            finally
            {
                obj = builder;
                GisDefs.FreeObject(ref obj);
                builder = obj as StringBuilder;
            }

            if (isStore)
                store = target as FileStore;
            else
                layer = target as PointLayer;

            // A missing index file leaves Codes or Order as they were.
            if (GisDefs.SafeFileExists(indexFile))
                stream = new DRAROVEL_BufferedFileStream(indexFile, DRAROVEL_StreamMode.gisStreamRead);
            else
                stream = null;

            if (stream != null)
            {
                try
                {
                    if (isStore)
                        ReadInt32(stream, out store.Capacity, ref position);
                    else
                        ReadInt32(stream, out count, ref position);

                    ReadInt32(stream, out entry, ref position);

                    // A zero count ends the read; the return still runs the finally, which frees
                    // the stream.
                    if (isStore)
                    {
                        if ((target as FileStore).Capacity == 0)
                            return;
                    }
                    else if (count == 0)
                        return;

                    if (isStore)
                    {
                        int[] codes = store.Codes;
                        // The length is the count capped at the file size over 8, since each entry
                        // takes 8 bytes: a count of 1000 in a 4,008-byte file gives 501 slots.
                        int[] resized = new int[(int)System.Math.Min(
                            System.Math.Max(store.Capacity, 0), stream.Size / 8)];
                        if (resized.Length > 0 && codes != null)
                            System.Array.Copy(codes, resized, System.Math.Min(codes.Length, resized.Length));
                        store.Codes = resized;
                    }
                    else
                    {
                        int[] order = layer.Order;
                        int[] resized = new int[(int)System.Math.Min(
                            System.Math.Max(count, 0), stream.Size / 8)];
                        if (resized.Length > 0 && order != null)
                            System.Array.Copy(order, resized, System.Math.Min(order.Length, resized.Length));
                        layer.Order = resized;
                    }

                    int limit = isStore ? store.Codes.Length : layer.Order.Length;
                    index = 0;
                    // Reading also stops at the end of the stream, so a short file leaves the
                    // trailing slots at 0.
                    while (index < limit && stream.Position < stream.Size)
                    {
                        if (isStore)
                            ReadInt32(stream, out (target as FileStore).Codes[index], ref position);
                        else
                            ReadInt32(stream, out (target as PointLayer).Order[index], ref position);

                        // The second Int32 of each entry is read only to move past it.
                        ReadInt32(stream, out entry, ref position);
                        index++;
                    }
                }
                finally
                {
                    obj = stream;
                    GisDefs.FreeObject(ref obj);
                    stream = obj as DRAROVEL_Stream;
                }
            } // if
        } // ReadIndexHeader

        /// <summary>
        /// Reads the extents of all tiles from the given file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadExtentFile([In] string fileName)
        {
            // Reads the tile extent table: after its header, each row is an Int32 id and two 2D
            // points, min then max. Row 0 is skipped. Row n sets the bounds of LayoutInfo.Items[n]
            // by row position, not by the id read, and every later row's box is merged into the
            // layer Extent.
            int index;
            DRAROVEL_Stream stream;

            if (GisDefs.SafeFileExists(fileName))
                stream = new DRAROVEL_BufferedFileStream(fileName, DRAROVEL_StreamMode.gisStreamRead);
            else
                stream = null;

            float xmin, ymin, zmin, xmax, ymax, zmax;
            int position = 0;
            if (stream != null)
            {
                index = 0;
                int recordId;
                object table = new PointLayer();
                try
                {
                    ReadTableHeader(stream, table, out recordId);

                    while (stream.Position < stream.Size)
                    {
                        ReadInt32(stream, out recordId, ref position);
                        ReadPoint(stream, out xmin, out ymin, out zmin, false, ref position);
                        ReadPoint(stream, out xmax, out ymax, out zmax, false, ref position);

                        if (index == 0)
                            index += 1;
                        else
                        {
                            // Coordinates within 1e-10 of zero are snapped to exactly 0.
                            if (System.Math.Abs((double)xmin) < 1e-10)
                                xmin = 0;
                            if (System.Math.Abs((double)ymin) < 1e-10)
                                ymin = 0;
                            if (System.Math.Abs((double)xmax) < 1e-10)
                                xmax = 0;
                            if (System.Math.Abs((double)ymax) < 1e-10)
                                ymax = 0;

                            // Extent grows to cover each tile box.
                            Extent = GisDefs.GisMaxExtent(Extent,
                                GisDefs.GisExtent(xmin, ymin, xmax, ymax));

                            LayerItem[] tiles = (LayoutInfo as LayerList).Items;
                            // Rows beyond the number of tiles still widen Extent but set no
                            // bounds.
                            if (tiles != null && index < tiles.Length)
                                tiles[index].Bounds =
                                    GisDefs.GisExtent(xmin, ymin, xmax, ymax);

                            index += 1;
                        } // if
                    } // while
                }
                finally
                {
                    // Even when reading throws, tile 0 becomes the whole-layer entry: id 0, an
                    // empty label so that LoadTileFiles uses the base directory for it, and the
                    // merged Extent as bounds.
                    LayerItem[] tiles = (LayoutInfo as LayerList).Items;
                    if (tiles != null && tiles.Length > 0)
                    {
                        tiles[0].Id = 0;
                        tiles[0].Label = "";
                        tiles[0].Bounds = Extent;
                    }
                    object obj = table;
                    GisDefs.FreeObject(ref obj);
                    table = obj;
                    obj = stream;
                    GisDefs.FreeObject(ref obj);
                    stream = obj as DRAROVEL_Stream;
                }
            } // if
        } // LoadExtentFile

        /// <summary>
        /// Reads the header table.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadHeaderFile()
        {
            // The count passed is two less than Path's length, and ".HTT" is appended; a missing
            // file leaves HeaderTable empty.
            string fileName = Borland.Delphi.Units.System.CopyStringPart(Path, 1,
                (Path == null ? 0 : Path.Length) - 2) + ".HTT";

            if (GisDefs.SafeFileExists(fileName))
            {
                DRAROVEL_Stream stream = new DRAROVEL_BufferedFileStream(fileName, DRAROVEL_StreamMode.gisStreamRead);
                try
                {
                    LoadIndexRecords(stream);
                }
                finally
                {
                    object obj = stream;
                    GisDefs.FreeObject(ref obj);
                    stream = obj as DRAROVEL_Stream;
                }
            } // if
        } // LoadHeaderFile

        /// <summary>
        /// Reads value descriptions from the attribute tables.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadAttributeFiles()
        {
            DRAROVEL_Stream stream;
            // Both tables sit in the layer's directory and feed the same ValueDescriptions list;
            // either may be missing. FACC.FAT is read first, so its matches come first when
            // ResolveAttribute takes the first matching record.
            string fileName = GisDefs.GetFileDir(Path) + @"\FACC.FAT";

            if (GisDefs.SafeFileExists(fileName))
            {
                stream = new DRAROVEL_BufferedFileStream(fileName, DRAROVEL_StreamMode.gisStreamRead);
                try
                {
                    LoadAttributeRecords(stream);
                }
                finally
                {
                    object obj = stream;
                    GisDefs.FreeObject(ref obj);
                    stream = obj as DRAROVEL_Stream;
                }
            }

            fileName = GisDefs.GetFileDir(Path) + @"\ATT.FAT";

            if (GisDefs.SafeFileExists(fileName))
            {
                stream = new DRAROVEL_BufferedFileStream(fileName, DRAROVEL_StreamMode.gisStreamRead);
                try
                {
                    LoadAttributeRecords(stream);
                }
                finally
                {
                    object obj = stream;
                    GisDefs.FreeObject(ref obj);
                    stream = obj as DRAROVEL_Stream;
                }
            } // if
        } // LoadAttributeFiles

        /// <summary>
        /// Reads the tile layout and the tile extents.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadLayoutAndExtent()
        {
            DRAROVEL_Stream stream;
            // The tile table TLE.TFT in the layer's directory is required: without it setUp fails
            // with a file-mapping error.
            string fileName = GisDefs.GetPathAbsolute(GisDefs.GetFileDir(Path), @"TLE.TFT");

            if (GisDefs.SafeFileExists(fileName))
            {
                stream = new DRAROVEL_BufferedFileStream(fileName, DRAROVEL_StreamMode.gisStreamRead);
                try
                {
                    LoadLayoutRecords(stream);
                }
                finally
                {
                    object obj = stream;
                    GisDefs.FreeObject(ref obj);
                    stream = obj as DRAROVEL_Stream;
                }

                // The extent file name is built from the tile table's path plus ".LAB". It must be
                // read after the layout, since bounds are stored into the Items array that
                // LoadLayoutRecords sized.
                fileName = GisDefs.GetFilePath(fileName) + ".LAB";
                LoadExtentFile(fileName);
            }
            else
                throw new EGIS_Exception(SysUtils.Format(
                    GisResource.GIS_RS_ERR_FILEMAPPING,
                    new object[] { @"TLE.TFT", (byte)0 }),
                    "",
                    0);
        } // LoadLayoutAndExtent

        /// <summary>
        /// Sets the feature kind of the layer based on the file extension.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DetectFileKind()
        {
            // Same extension mapping as FillFileTypes, without the group list or SupportedShapes;
            // an unknown extension leaves Index unchanged.
            string fileExt = GisDefs.GetFileExt(Path);
            string extension = (Borland.Delphi.Units.System.CompareStrings(fileExt, null) != 0)
                ? fileExt.ToUpper() : "";

            if (Borland.Delphi.Units.System.CompareStrings(extension, "PFG") == 0)
                (LayerHeader as PointLayer).Index = 0;
            else
            if (Borland.Delphi.Units.System.CompareStrings(extension, "LFG") == 0)
                (LayerHeader as PointLayer).Index = 1;
            else
            {
                string upperExtension = (Borland.Delphi.Units.System.CompareStrings(extension, null) != 0)
                    ? extension.ToUpper() : "";
                if (Borland.Delphi.Units.System.CompareStrings(upperExtension, "AFG") == 0)
                    (LayerHeader as PointLayer).Index = 2;
                else
                if (Borland.Delphi.Units.System.CompareStrings(extension, "SFG") == 0)
                    (LayerHeader as PointLayer).Index = 3;
            }
        } // DetectFileKind

        /// <summary>
        /// Opens the feature files of all tiles.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void LoadTileFiles()
        {
            int headerSize;
            FileStore store = null;
            string fileName;
            string label;
            // Absolute directory part of Path; all tile files are looked up below it.
            string basePath = GisDefs.GetPathAbsolute("", GisDefs.GetFilePath(Path));

            Borland.Vcl.TStrings fileTypes = new Borland.Vcl.TStringList();

            try
            {
                FillFileTypes(fileTypes);

                // The layer's own index file fills LayerHeader.Order.
                ReadIndexHeader(Path, LayerHeader, false);

                LayerItem[] items = (LayoutInfo as LayerList).Items;
                int tileCount = items == null ? 0 : items.Length;
                // One FileStore per tile and listed file type, in tile-major order, so with a
                // single file type TileRecords[i] lines up with LayoutInfo.Items[i].
                for (int tileIndex = 0; tileIndex < tileCount; tileIndex++)
                {
                    for (int fileIndex = 0; fileIndex < fileTypes.Count; fileIndex++)
                    {
                        label = (LayoutInfo as LayerList).Items[tileIndex].Label;
                        // Tile 0 has an empty label, so its files are looked up in basePath
                        // itself, and other tiles in basePath + label + "\". Example: label "A"
                        // with type "Line Feature Group" gives basePath + "A\Line Feature Group".
                        if (Borland.Delphi.Units.System.CompareStrings(label, "") == 0)
                            fileName = basePath + fileTypes.get_Strings(fileIndex);
                        else
                            fileName = basePath + label + @"\" + fileTypes.get_Strings(fileIndex);

                        try
                        {
                            store = new FileStore(fileName);

                            // Version keeps the group's sbyte tag, and Position keeps the tile
                            // index.
                            store.Version = VariantHelper.op_Implicit(fileTypes.get_Objects(fileIndex));
                            store.Position = tileIndex;
                            if (store.Stream != null)
                            {
                                // After the header the stream sits on the first row; that offset
                                // is kept in Count, the start that LoadIndexedPoints falls back
                                // to.
                                ReadTableHeader(store.Stream, store.Layer, out headerSize);
                                store.Count = (int)store.Stream.Position;

                                ReadIndexHeader(fileName, store, true);
                            } // if
                            // A store whose file did not open is still added; ReadShapeAtCursor
                            // skips it through its null Stream.
                            TileRecords.Add(store);
                        }
                        catch (System.Exception)
                        {
                            // A store that throws while being set up is freed and left out of
                            // TileRecords.
                            object obj = store;
                            GisDefs.FreeObject(ref obj);
                            store = obj as FileStore;
                        }
                    } // for
                } // for
            }
            finally
            {
                object obj = fileTypes;
                GisDefs.FreeObject(ref obj);
                fileTypes = obj as Borland.Vcl.TStrings;
            }
        } // LoadTileFiles

        /// <summary>
        /// Replaces the current shape of the cursor with its edited version.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RefreshCursorShape([In] int cursor)
        {
            // Unlock releases the projection lock from PrepareCursorShape; the shape is then
            // swapped for what getEdited returns for it.
            Cursors[cursor].CurrentShape.Unlock();
            Cursors[cursor].CurrentShape = getEdited(Cursors[cursor].CurrentShape);
        } // RefreshCursorShape

        /// <summary>
        ///   <para>
        ///     Prepares the layer: opens the readers and reads headers,
        ///     attribute tables, tile layout and tile files.
        ///   </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void setUp()
        {
            // After the base setup, every existing cursor slot gets its own reader on Path.
            base.setUp();

            int cursorCount = Cursors == null ? 0 : Cursors.Length;
            for (int i = 0; i < cursorCount; i++)
                Cursors[i].Reader = new DRAROVEL_BufferedFileStream(Path, DRAROVEL_StreamMode.gisStreamRead);

            // Loading follows the dependencies: header and attribute tables first, then the
            // required tile layout and its extents, the feature kind, and last the tile stores,
            // which need both the layout items and the extension.
            LoadHeaderFile();
            LoadAttributeFiles();
            LoadLayoutAndExtent();
            DetectFileKind();
            LoadTileFiles();
            FFileInfo = @"VPF file";
        } // setUp

        /// <summary>
        ///   <para>
        ///     Set ON/OFF creation of RTree index.
        ///   </para>
        /// </summary>
        /// <param name="_value">
        ///   True if RTree index should be created.
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void setUseRTree([In] bool _value)
        {
        } // setUseRTree

        /// <summary>
        ///   <para>
        ///     Open a cursor. Used internally by GetNextShape.
        ///   </para>
        /// </summary>
        /// <returns>
        ///   Opened cursor reference
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override int cursorOpen()
        {
            // The base allocates the cursor id; the array grows to at least id+1 entries, keeping
            // the existing slots.
            int cursor = base.cursorOpen();

            DRAROVEL_LayerVPF.CursorState[] resized = new DRAROVEL_LayerVPF.CursorState[System.Math.Max(cursor + 1, Cursors == null ? 0 : Cursors.Length)];
            if (Cursors != null)
                System.Array.Copy(Cursors, resized, System.Math.Min(Cursors.Length, resized.Length));
            Cursors = resized;

            Cursors[cursor].InUse = true;
            // Each cursor owns one point shape and one arc shape, created with index -1 and
            // refilled per record by PrepareCursorShape.
            Cursors[cursor].PointShape = new DRAROVEL_ShapePoint(null, null, false, -1, null);
            Cursors[cursor].ArcShape = new DRAROVEL_ShapeArc(null, null, false, -1, null);
            Cursors[cursor].IsFiltering = false;
            Cursors[cursor].IsSeekingUid = false;
            // Only cursors above 0 get a reader here; cursor 0 uses the one opened for its slot in
            // setUp.
            if (cursor > 0)
                Cursors[cursor].Reader = new DRAROVEL_BufferedFileStream(Path, DRAROVEL_StreamMode.gisStreamRead);

            return cursor;
        } // cursorOpen

        /// <summary>
        ///   <para>
        ///     Close a cursor.
        ///   </para>
        /// </summary>
        /// <param name="_cursor">
        ///   cursor to be closed
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void cursorClose([In] int _cursor)
        {
            // Frees the cursor's shapes and reader, then trims closed slots off the end. Example:
            // with slots [open, closed, open], closing 2 leaves [open] because slot 1 is trimmed
            // too; closing 1 instead leaves all three slots.
            Cursors[_cursor].InUse = false;
            object obj = Cursors[_cursor].PointShape;
            GisDefs.FreeObject(ref obj);
            Cursors[_cursor].PointShape = obj as DRAROVEL_ShapePoint;
            obj = Cursors[_cursor].ArcShape;
            GisDefs.FreeObject(ref obj);
            Cursors[_cursor].ArcShape = obj as DRAROVEL_ShapeArc;
            obj = Cursors[_cursor].Reader;
            GisDefs.FreeObject(ref obj);
            Cursors[_cursor].Reader = obj as DRAROVEL_BufferedFileStream;

            for (int i = (Cursors == null ? 0 : Cursors.Length) - 1; i >= 0; i--)
            {
                if (!Cursors[i].InUse)
                {
                    DRAROVEL_LayerVPF.CursorState[] resized = new DRAROVEL_LayerVPF.CursorState[i];
                    System.Array.Copy(Cursors, resized, i);
                    Cursors = resized;
                }
                else
                    break;
            } // for

            // The base close runs last, after this layer's own resources are freed.
            base.cursorClose(_cursor);
        } // cursorClose

        /// <summary>
        ///   <para>
        ///     Locate first record. Should be called first when fetching
        ///     data. Used internally by GetNextShape.
        ///   </para>
        /// </summary>
        /// <param name="_cursor">
        ///   cursor to be used
        /// </param>
        /// <param name="_viewerCS">
        ///   True if extent is in viewer coordinates
        /// </param>
        /// <param name="_extent">
        ///   query extent
        /// </param>
        /// <param name="_query">
        ///   query expression
        /// </param>
        /// <param name="_shape">
        ///   An instance of DRAROVEL_Shape, on which query operation should
        ///   be proceeded
        /// </param>
        /// <param name="_de9i">
        ///   Spatial Reference Operator code
        /// </param>
        /// <param name="_skipDeleted">
        ///   if true, then skip from processing shapes with Deleted==True
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void cursorFirst([In] int _cursor, [In] bool _viewerCS,
            [In] DRAROVEL_Extent _extent, [In] string _query, [In] DRAROVEL_Shape _shape,
            [In] string _de9i, [In] bool _skipDeleted)
        {
            // The shape is cleared before the base sets up the query, so cursorEof reports the end
            // until a shape is found.
            Cursors[_cursor].CurrentShape = null;
            base.cursorFirstInternal(_cursor, _viewerCS, _extent, _query, _shape, _de9i, _skipDeleted);

            Cursors[_cursor].Reader.Position = 0;

            // ShapeIndex 0 and AtEnd false make the next ReadNextFeature start at the first tile,
            // unless a uid seek is active.
            Cursors[_cursor].ShapeIndex = 0;
            Cursors[_cursor].AtEnd = false;

            SeekPending = true;

            // The first accepted shape is fetched right away, so cursorEof and cursorShape are
            // valid as soon as this returns.
            cursorNext(_cursor);
        } // cursorFirst

        /// <summary>
        ///   <para>
        ///     Locate next record. Should be called when one wants to
        ///     get data sequentially. Used internally by GetNextShape.
        ///   </para>
        /// </summary>
        /// <param name="_cursor">
        ///   cursor to be used
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void cursorNext([In] int _cursor)
        {
            // Loops until a shape is accepted or the walk ends; if hourglassShake returns true,
            // the loop stops with a null shape, which cursorEof reports as the end.
            while (true)
            {
                if (hourglassShake())
                {
                    Cursors[_cursor].CurrentShape = null;
                    break;
                }

                Cursors[_cursor].CurrentShape = null;

                CurrentCursor = _cursor;
                if (!Cursors[_cursor].AtEnd)
                {
                    // Reads one record for the feature kind held in LayerHeader.Index.
                    switch ((LayerHeader as PointLayer).Index)
                    {
                        case 0:
                            ReadPointFeatures(Cursors[_cursor].Reader, _cursor);
                        break;
                        case 1:
                            ReadLineFeatures(Cursors[_cursor].Reader, _cursor);
                        break;
                        case 2:
                            ReadAreaFeatures(Cursors[_cursor].Reader, _cursor);
                        break;
                        case 3:
                            ReadNodeFeatures(Cursors[_cursor].Reader, _cursor);
                        break;
                    }
                }
                else
                    break;

                // While the base's internal cursor still has shapes, its shape replaces the one
                // read from the file and the base cursor moves on.
                if (!base.cursorEofInternal(_cursor))
                {
                    Cursors[_cursor].CurrentShape = base.cursorShapeInternal(_cursor);
                    base.cursorNextInternal(_cursor);
                }

                // No shape and not at the end means the record was skipped, for example because it
                // lay outside the extent or had no points, so the next record is tried.
                if (Cursors[_cursor].CurrentShape == null)
                {
                    if (!Cursors[_cursor].AtEnd)
                        continue;
                    break;
                }

                // A shape is accepted unless deleted shapes are skipped and this one is deleted,
                // and only if isInScope passes; otherwise the loop reads on.
                if ((!cursorState[_cursor].SkipDeleted || !Cursors[_cursor].CurrentShape.IsDeleted)
                    && isInScope(Cursors[_cursor].CurrentShape, _cursor))
                    break;
            } // while
        } // cursorNext

        /// <summary>
        ///   <para>
        ///     Test for end-of-file. Should be called prior read operation
        ///     to avoid unnecessary exception. Used internally by GetNextShape.
        ///   </para>
        /// </summary>
        /// <param name="_cursor">
        ///   cursor to be used
        /// </param>
        /// <returns>
        ///   True if end of file reached
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override bool cursorEof([In] int _cursor)
        {
            return Cursors[_cursor].CurrentShape == null;
        } // cursorEof

        /// <summary>
        ///   <para>
        ///     Read a shape from the stream. Should be called after cursorNext.
        ///     Used internally by GetNextShape.
        ///   </para>
        /// </summary>
        /// <param name="_cursor">
        ///   cursor to be used
        /// </param>
        /// <returns>
        ///   Next shape or null if no more shapes present
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override DRAROVEL_Shape cursorShape([In] int _cursor)
        {
            DRAROVEL_Shape result;

            // Falls back to the base cursor's shape when the file walk has none.
            if (Cursors[_cursor].CurrentShape != null)
                result = Cursors[_cursor].CurrentShape;
            else
                result = base.cursorShape(_cursor);

            return result;
        } // cursorShape

        /// <summary>
        ///   <para>
        ///     Free resources.
        ///   </para>
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void doDestroy()
        {
            // Frees the tables, lists and layout; the owning lists free their FileStore and
            // NameRecord items too. The base teardown runs last.
            object obj = HeaderTable;
            GisDefs.FreeObject(ref obj);
            HeaderTable = obj;
            obj = AttributeTable;
            GisDefs.FreeObject(ref obj);
            AttributeTable = obj;
            obj = ValueDescriptions;
            GisDefs.FreeObject(ref obj);
            ValueDescriptions = obj as Borland.Vcl.TObjectList;
            obj = LayerHeader;
            GisDefs.FreeObject(ref obj);
            LayerHeader = obj;
            obj = ReadTable;
            GisDefs.FreeObject(ref obj);
            ReadTable = obj;
            obj = TileRecords;
            GisDefs.FreeObject(ref obj);
            TileRecords = obj as Borland.Vcl.TObjectList;
            obj = LayoutInfo;
            GisDefs.FreeObject(ref obj);
            LayoutInfo = obj;
            base.doDestroy();
        } // doDestroy

        /// <summary>
        /// Returns a shape on a base of a given UID
        /// </summary>
        /// <param name="_uid">shape UID</param>
        /// <param name="_cursor">cursor to be used</param>
        /// <returns>Found shape or null in case of error</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override DRAROVEL_Shape GetShape([In] int _uid, [In] int _cursor)
        {
            DRAROVEL_Shape result = null;
            // Uids of 0 or below return null.
            if (_uid > 0)
                if ((Cursors[_cursor].CurrentShape != null) && _uid == Cursors[_cursor].CurrentShape.Uid)
                    result = Cursors[_cursor].CurrentShape;
                else
                {
                    // The base lookup goes first; only when it returns null is the layer scanned.
                    result = base.GetShape(_uid, _cursor);
                    if (result == null)
                    {
                        Cursors[_cursor].Reader.Position = 0;
                        SeekPending = true;

                        Cursors[_cursor].ShapeIndex = 0;
                        Cursors[_cursor].AtEnd = false;

                        // Seek mode: filtering fills each shape's attributes, and IsSeekingUid
                        // makes every built shape use SeekUid and keeps ReadNextFeature from
                        // rewinding to the first tile.
                        Cursors[_cursor].IsFiltering = true;
                        Cursors[_cursor].IsSeekingUid = true;
                        Cursors[_cursor].SeekUid = _uid;

                        // Scans the whole world, skipping deleted shapes, and compares each
                        // shape's uid.
                        cursorFirst(_cursor, false, GisDefs.GisWholeWorld(), "",
                            null, "", true);
                        try
                        {
                            while (!cursorEof(_cursor))
                            {
                                if (cursorShape(_cursor).Uid == _uid)
                                {
                                    result = cursorShape(_cursor);
                                    SeekPending = true;
                                    break;
                                } // if
                                cursorNext(_cursor);
                            } // while
                        }
                        finally
                        {
                            // The finally restores normal mode even when the scan throws.
                            Cursors[_cursor].IsFiltering = false;
                            Cursors[_cursor].IsSeekingUid = false;
                        }
                    } // if result = null
                }

            return result;
        } // GetShape

        /// <summary>
        /// Returns the UID of the latest shape to be read.
        /// </summary>
        /// <returns>UID of the last shape or 0 if the file is empty</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetLastUid()
        {
            int result;

            DRAROVEL_Shape tmpShape;
            // Scope is saved and restored because the scan runs through cursor 0 with its own
            // query.
            string oldScope = Scope;
            try
            {
                // The full scan runs only while the cache is negative; the last shape's uid is
                // kept, or 0 for an empty layer.
                if (LastUidCache < 0)
                {
                    tmpShape = null;
                    cursorFirst(0, false, GisDefs.GisWholeWorld(), "", null,
                        "", true);
                    while (!cursorEof(0))
                    {
                        tmpShape = cursorShape(0);
                        cursorNext(0);
                    }

                    if (tmpShape != null)
                        LastUidCache = tmpShape.Uid;
                    else
                        LastUidCache = 0;
                }

                result = LastUidCache;
            }
            finally
            {
                Scope = oldScope;
            }
            return result;
        } // GetLastUid

        /// <summary>
        /// Returns UID that will be assigned to the new (added) shape.
        /// </summary>
        /// <returns>UID of the new shape</returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override int GetNewUid()
        {
            int result;

            // GetLastUid refreshes the cache first when needed; a cached last uid of 42 gives 43.
            GetLastUid();
            result = LastUidCache + 1;

            return result;
        } // GetNewUid

        /// <summary>
        ///   <para>
        ///     Get a field value of a shape.
        ///   </para>
        /// </summary>
        /// <param name="_uid">
        ///   UID of the shape
        /// </param>
        /// <param name="_field">
        ///   field name
        /// </param>
        /// <param name="_cursor">
        ///   cursor to be used
        /// </param>
        /// <returns>
        ///   Field value
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [return: Borland.Vcl.Variant]
        protected internal override object getFieldInternal([In] int _uid, [In] string _field,
            [In] [DefaultParameterValue(0)] int _cursor)
        {
            PointLayer table;
            // One field name, given by a resource string, is looked up in the current tile store's
            // table while CurrentIndex is in range; every other name is looked up in LayerHeader's
            // table.
            if (Borland.Delphi.Units.System.CompareStrings(_field,
                    global::Strings.ResourceStrings.ResolveString(357944)) == 0
                && Borland.Delphi.Units.System.SetContains(
                    Borland.Delphi.Units.System.MakeRangeSet(0, TileRecords.Count, 32), CurrentIndex, 32))
                table = (TileRecords[CurrentIndex] as FileStore).Layer as PointLayer;
            else
                table = (PointLayer)LayerHeader;

            // _uid is not consulted: values are whatever the latest record read left in the
            // descriptors. The result stays Unassigned when no column matches.
            object result = Variants.Unassigned();
            int fieldCount = table.Fields == null ? 0 : table.Fields.Length;
            for (int i = 0; i < fieldCount; i++)
            {
                string fieldName = table.Fields[i].Name;

                string upperName = (Borland.Delphi.Units.System.CompareStrings(fieldName, null) != 0)
                    ? fieldName.ToUpper() : "";

                string upperField = (Borland.Delphi.Units.System.CompareStrings(_field, null) != 0)
                    ? _field.ToUpper() : "";

                // Names are compared ignoring case, and with several matches the last one wins;
                // assign false leaves the shape unchanged.
                if (Borland.Delphi.Units.System.CompareStrings(upperName, upperField) == 0)
                    result = ResolveAttribute(table.Fields[i].Name, table.Fields[i].DefaultValue,
                        table.Fields[i].Kind, _cursor, false);
            } // for

            return result;
        } // getFieldInternal

        /// <summary>
        /// Adds a field to the layer unless a field of this name exists.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void AddFieldIfMissing([In] DRAROVEL_LayerVPF layer, [In] string name,
            [In] DRAROVEL_FieldType type, [In] int width)
        {
            // Float fields get 4 decimals and dates a fixed width of 15; any other type adds no
            // field.
            if (layer.FindField(name) < 0)
                switch (type)
                {
                    case DRAROVEL_FieldType.gisFieldTypeString:
                        layer.AddFieldInternal(name, type, width, 0);
                    break;
                    case DRAROVEL_FieldType.gisFieldTypeNumber:
                        layer.AddFieldInternal(name, type, width, 0);
                    break;
                    case DRAROVEL_FieldType.gisFieldTypeFloat:
                        layer.AddFieldInternal(name, type, width, 4);
                    break;
                    case DRAROVEL_FieldType.gisFieldTypeDate:
                        layer.AddFieldInternal(name, type, 15, 0);
                    break;
                } // switch
        } // AddFieldIfMissing

        /// <summary>
        /// Converts an attribute type description to DRAROVEL_FieldType.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static DRAROVEL_FieldType ParseFieldType([In] string text)
        {
            DRAROVEL_FieldType result;
            // Anything not listed, including null, maps to string.
            if (Borland.Delphi.Units.System.CompareStrings(text, "SMALLINT") == 0
                || Borland.Delphi.Units.System.CompareStrings(text, "INT") == 0
                || Borland.Delphi.Units.System.CompareStrings(text, "UNIQUE-ID") == 0)
                result = DRAROVEL_FieldType.gisFieldTypeNumber;
            else
            if (Borland.Delphi.Units.System.CompareStrings(text, "LSTRING") == 0)
                result = DRAROVEL_FieldType.gisFieldTypeString;
            else
            if (Borland.Delphi.Units.System.CompareStrings(text, "DOUBLE") == 0)
                result = DRAROVEL_FieldType.gisFieldTypeFloat;
            else
            if (Borland.Delphi.Units.System.CompareStrings(text, "DATETIME") == 0)
                result = DRAROVEL_FieldType.gisFieldTypeDate;
            else
                result = DRAROVEL_FieldType.gisFieldTypeString;

            return result;
        } // ParseFieldType

        /// <summary>
        /// Converts an attribute width description to a field width.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int ParseFieldWidth([In] string text)
        {
            int result;
            // "VALUE" gives 255; any other text is converted with StrToInt.
            if (Borland.Delphi.Units.System.CompareStrings(text, "VALUE") != 0)
                result = SysUtils.StrToInt(text);
            else
                result = 255;

            return result;
        } // ParseFieldWidth
    }
}
