/*
 * Reads nested binary shape records out of a ShapeFileRecord buffer into one shape object, and
 * offers byte, integer and double writers for a byte array. ReadShapeRecord is the entry point: it
 * reads a length prefix, peeks the record type, creates the shape while record.IsVisible is set,
 * hands off to one type-specific reader, then jumps the cursor past the record. Container readers
 * (parts, flagged parts, pair, added parts) call ReadShapeRecord again for each child, so one
 * record tree fills a single shape, and record.HasLayer tells leaf readers to open a new part per
 * child. Each typed reader sets record.IsDeleted to true, which the ReadUInt16, ReadUInt32,
 * ReadDouble and ReadPoint3D switches take as a choice of little-endian or native reads over
 * big-endian. IsClockwise gives the orientation of a ring from a shoelace sum.
 */
namespace LorlaRel.NDK.Units {

    using System;
    using System.Runtime.CompilerServices;

    using LorlaRel.NDK;
    using App.ShapeRecords;

    #region Units.GisGeometryFactory

    /// <summary>
    ///   Unit LorlaRel.NDK.Units.GisGeometryFactory
    /// </summary>
    public sealed partial class GisGeometryFactory
    {
        static GisGeometryFactory()
        {
            Placeholder();
        }

        /// <summary>
        /// Copies count bytes from source at offset into the start of target and advances offset by
        /// count; offset plus count must lie within source and count within target, else
        /// Buffer.BlockCopy throws.
        /// </summary>
        internal static void ReadBytes(byte[] source, ref int offset, ref byte[] target, uint count)
        {
            Buffer.BlockCopy(source, offset, target, 0, (int)count);
            offset += (int)count;
        }

        /// <summary>
        /// Copies the first count bytes of source into target at offset and advances offset, so
        /// consecutive writes append; target is not grown, so it must already hold offset plus
        /// count bytes.
        /// </summary>
        internal static void WriteBytes(ref byte[] target, ref int offset, byte[] source, uint count)
        {
            Buffer.BlockCopy(source, 0, target, offset, (int)count);
            offset += (int)count;
        }

        /// <summary>
        /// A count of zero writes nothing and leaves offset alone; otherwise a fresh zero-filled
        /// array is appended through WriteBytes.
        /// </summary>
        internal static void WriteZeros(ref byte[] target, ref int offset, uint count)
        {
            if (count > 0u)
            {
                byte[] zeros = new byte[count];
                WriteBytes(ref target, ref offset, zeros, count);
            }
        }

        /// <summary>
        /// Same copy-and-advance as ReadBytes; the record readers below use this one, passing
        /// record.Index as the cursor.
        /// </summary>
        internal static void ReadRaw(byte[] source, ref int offset, ref byte[] target, uint count)
        {
            Buffer.BlockCopy(source, offset, target, 0, (int)count);
            offset += (int)count;
        }

        /// <summary>
        /// Append step shared by WriteUInt32, WriteDouble and WritePoint.
        /// </summary>
        internal static void WriteRawBytes(ref byte[] target, ref int offset, byte[] source, uint count)
        {
            Buffer.BlockCopy(source, 0, target, offset, (int)count);
            offset += (int)count;
        }

        /// <summary>
        /// Writes the value least significant byte first whatever the host order, e.g. 0x01020304
        /// becomes 04 03 02 01 and offset grows by 4.
        /// </summary>
        internal static void WriteUInt32(ref byte[] target, ref int offset, uint value)
        {
            byte[] bytes = new byte[4];
            bytes[0] = (byte)value;
            bytes[1] = (byte)(value >> 8);
            bytes[2] = (byte)(value >> 16);
            bytes[3] = (byte)(value >> 24);
            WriteRawBytes(ref target, ref offset, bytes, 4u);
        }

        /// <summary>
        /// Writes the eight bytes BitConverter yields, in host byte order; the 8-byte buffer bounds
        /// the copy so exactly 8 bytes are appended.
        /// </summary>
        internal static void WriteDouble(ref byte[] target, ref int offset, double value)
        {
            byte[] bytes = new byte[8];
            byte[] converted = BitConverter.GetBytes(value);
            Array.Copy(converted, bytes, Math.Min(converted.Length, 8));
            WriteRawBytes(ref target, ref offset, bytes, 8u);
        }

        /// <summary>
        /// Appends X then Y as two host-order doubles, 16 bytes in all; one buffer serves both
        /// because each copy overwrites all eight bytes before they are written.
        /// </summary>
        internal static void WritePoint(ref byte[] target, ref int offset, DRAROVEL_Point point)
        {
            byte[] bytes = new byte[8];
            byte[] converted = BitConverter.GetBytes(point.X);
            Array.Copy(converted, bytes, Math.Min(converted.Length, 8));
            WriteRawBytes(ref target, ref offset, bytes, 8u);
            converted = BitConverter.GetBytes(point.Y);
            Array.Copy(converted, bytes, Math.Min(converted.Length, 8));
            WriteRawBytes(ref target, ref offset, bytes, 8u);
        }

        /// <summary>
        /// Sums the shoelace terms cur.X*next.Y minus next.X*cur.Y over consecutive points of the
        /// part, from point 0 to the last point, and a negative sum means clockwise. Coordinates
        /// are first moved by minus the projected extent minimum so products stay near the origin.
        /// Example: (0,0),(0,1),(1,1),(1,0),(0,0) gives 0-1-1+0 = -2, so true. A part with fewer
        /// than two points sums to 0 and returns false.
        /// </summary>
        internal static bool IsClockwise(DRAROVEL_Shape shape, int part)
        {
            DRAROVEL_Point shift = default(DRAROVEL_Point);
            shift.X = -shape.ProjectedExtent.XMin;
            shift.Y = -shape.ProjectedExtent.YMin;
            double area = 0d;
            int size = shape.GetPartSize(part);
            for (int i = 0; i <= size - 2; i++)
            {
                DRAROVEL_Point current = shape.GetPoint(part, i);
                current.X = current.X + shift.X;
                current.Y = current.Y + shift.Y;
                DRAROVEL_Point next = shape.GetPoint(part, i + 1);
                next.X = next.X + shift.X;
                next.Y = next.Y + shift.Y;
                area += next.Y * current.X - current.Y * next.X;
            }
            return area < 0d;
        }

        /// <summary>
        /// True when the ring of the given part runs counterclockwise, the opposite of
        /// IsClockwise. The polygon exports reverse an outer ring that does and a hole that
        /// does not.
        /// </summary>
        internal static bool IsPolygonVertexOrderCcw(DRAROVEL_Shape shape, int part)
        {
            return !IsClockwise(shape, part);
        }

        /// <summary>
        /// Moves the cursor forward by count without reading; ReadRecordType uses it to pass the
        /// rest of a header.
        /// </summary>
        internal static void SkipBytes(ref int offset, uint count)
        {
            offset += (int)count;
        }

        /// <summary>
        /// Reads one byte at record.Index and advances by 1; byte order plays no part, so IsDeleted
        /// is not consulted.
        /// </summary>
        internal static byte ReadByte(ref ShapeFileRecord record)
        {
            byte[] bytes = new byte[1];
            ReadRaw(record.Data, ref record.Index, ref bytes, 1u);
            return bytes[0];
        }

        /// <summary>
        /// Example: bytes 34 12 give 0x1234.
        /// </summary>
        internal static ushort ReadUInt16LittleEndian(ref ShapeFileRecord record)
        {
            byte[] bytes = new byte[2];
            ReadRaw(record.Data, ref record.Index, ref bytes, 2u);
            return (ushort)(bytes[0] | bytes[1] << 8);
        }

        /// <summary>
        /// Example: bytes 12 34 give 0x1234.
        /// </summary>
        internal static ushort ReadUInt16BigEndian(ref ShapeFileRecord record)
        {
            byte[] bytes = new byte[2];
            ReadRaw(record.Data, ref record.Index, ref bytes, 2u);
            return (ushort)(bytes[1] | bytes[0] << 8);
        }

        /// <summary>
        /// record.IsDeleted selects the byte order: true reads little-endian, false big-endian.
        /// Each typed reader sets it to true before its first read, so only reads made before that,
        /// such as the first length prefix and peek in ReadShapeRecord, can take the big-endian
        /// path.
        /// </summary>
        internal static ushort ReadUInt16(ref ShapeFileRecord record)
        {
            if (record.IsDeleted)
                return ReadUInt16LittleEndian(ref record);
            return ReadUInt16BigEndian(ref record);
        }

        internal static uint ReadUInt32LittleEndian(ref ShapeFileRecord record)
        {
            byte[] bytes = new byte[4];
            ReadRaw(record.Data, ref record.Index, ref bytes, 4u);
            // Example: bytes 04 03 02 01 give 0x01020304.
            return (uint)(bytes[0] | bytes[1] << 8 | bytes[2] << 16 | bytes[3] << 24);
        }

        internal static uint ReadUInt32BigEndian(ref ShapeFileRecord record)
        {
            byte[] bytes = new byte[4];
            ReadRaw(record.Data, ref record.Index, ref bytes, 4u);
            // Example: bytes 01 02 03 04 give 0x01020304.
            return (uint)(bytes[3] | bytes[2] << 8 | bytes[1] << 16 | bytes[0] << 24);
        }

        internal static uint ReadUInt32(ref ShapeFileRecord record)
        {
            if (record.IsDeleted)
                return ReadUInt32LittleEndian(ref record);
            return ReadUInt32BigEndian(ref record);
        }

        /// <summary>
        /// BitConverter reads in host byte order, so this matches what WriteDouble produces on the
        /// same machine.
        /// </summary>
        internal static double ReadDoubleNative(ref ShapeFileRecord record)
        {
            byte[] bytes = new byte[8];
            ReadRaw(record.Data, ref record.Index, ref bytes, 8u);
            return BitConverter.ToDouble(bytes, 0);
        }

        /// <summary>
        /// Reverses all eight bytes (0 with 7, 1 with 6, 2 with 5, 3 with 4) before converting,
        /// which turns a big-endian double into host order on a little-endian host.
        /// </summary>
        internal static double ReadDoubleBigEndian(ref ShapeFileRecord record)
        {
            byte[] bytes = new byte[8];
            ReadRaw(record.Data, ref record.Index, ref bytes, 8u);
            for (int i = 0; i < 4; i++)
            {
                byte swap = bytes[i];
                bytes[i] = bytes[7 - i];
                bytes[7 - i] = swap;
            }
            return BitConverter.ToDouble(bytes, 0);
        }

        internal static double ReadDouble(ref ShapeFileRecord record)
        {
            if (record.IsDeleted)
                return ReadDoubleNative(ref record);
            return ReadDoubleBigEndian(ref record);
        }

        /// <summary>
        /// Reads the 2-byte type and skips the 14 bytes after it, so each record header is 16 bytes
        /// long and the cursor ends at the record's body.
        /// </summary>
        internal static ushort ReadRecordType(ref ShapeFileRecord record)
        {
            ushort type = ReadUInt16(ref record);
            SkipBytes(ref record.Index, 14u);
            return type;
        }

        /// <summary>
        /// Reads X, Y and Z as three consecutive doubles, 24 bytes; M is not in the data and is set
        /// to zero.
        /// </summary>
        internal static DRAROVEL_Point3D ReadPoint3DNative(ref ShapeFileRecord record)
        {
            DRAROVEL_Point3D point;
            point.X = ReadDoubleNative(ref record);
            point.Y = ReadDoubleNative(ref record);
            point.Z = ReadDoubleNative(ref record);
            point.M = 0d;
            return point;
        }

        internal static DRAROVEL_Point3D ReadPoint3DBigEndian(ref ShapeFileRecord record)
        {
            DRAROVEL_Point3D point;
            point.X = ReadDoubleBigEndian(ref record);
            point.Y = ReadDoubleBigEndian(ref record);
            point.Z = ReadDoubleBigEndian(ref record);
            point.M = 0d;
            return point;
        }

        internal static DRAROVEL_Point3D ReadPoint3D(ref ShapeFileRecord record)
        {
            if (record.IsDeleted)
                return ReadPoint3DNative(ref record);
            return ReadPoint3DBigEndian(ref record);
        }

        /// <summary>
        /// Copies length bytes from record.Index and turns them into a string through
        /// BytesToStringAll; the range check throws ArgumentOutOfRangeException when the bytes
        /// would run past the data. Unlike the other readers it leaves record.Index unchanged.
        /// </summary>
        internal static string ReadString(ref ShapeFileRecord record, int length)
        {
            byte[] bytes = null;
            if (length > 0)
            {
                if (record.Index < 0 || record.Index > record.Data.Length
                    || length > record.Data.Length - record.Index)
                    throw new ArgumentOutOfRangeException("length");
                bytes = new byte[length];
            }
            Buffer.BlockCopy(record.Data, record.Index, bytes, 0, length);
            return Borland.Delphi.Units.System.BytesToStringAll(bytes);
        }

        /// <summary>
        /// Handles the three point types. Each point opens a new part when the shape is empty or a
        /// parent container has set HasLayer, so sibling points under a parts record become
        /// separate parts.
        /// </summary>
        internal static void ReadPointRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            if (record.Flags == 65472 || record.Flags == 65480)
            {
                if (record.Shape.IsEmpty || record.HasLayer)
                    record.Shape.AddPart();
                record.Shape.AddPoint3D(ReadPoint3D(ref record));
            }
            else if (record.Flags == 65481)
            {
                if (record.Shape.IsEmpty || record.HasLayer)
                    record.Shape.AddPart();
                record.Shape.AddPoint3D(ReadPoint3D(ref record));
                // Converts the stored angle from degrees to radians (the factor is pi/180) and
                // negates it, so 90 becomes a label rotation of -pi/2.
                double angle = ReadDouble(ref record) * 0.017453292519943295;
                double rotate = -angle;
                // Skips 26 bytes the reader does not use; a following flag byte of 1 means label
                // data comes next.
                SkipBytes(ref record.Index, 26u);
                if (ReadByte(ref record) == 1)
                {
                    // Any exception while reading the label is caught and dropped, keeping the
                    // point already added; ReadShapeRecord later repositions the cursor from the
                    // record length, so later records are still found.
                    try
                    {
                        // Label settings from the record apply only when the record has a layer
                        // whose own label text is empty and which does not ignore per-shape
                        // parameters; otherwise the position byte is read and discarded.
                        if (record.Layer != null
                            && GisDefs.IsStringEmpty(record.Layer.Params.Labels.Value)
                            && !record.Layer.IgnoreShapeParams)
                        {
                            DRAROVEL_ParamsSectionVector parameters = record.Shape.Params;
                            parameters.Labels.Rotate = rotate;
                            // The cases put horizontal placement in the low bits (0 center, 1
                            // left, 2 right) and vertical in the next ones (0 middle, 4 up, 8
                            // down), e.g. 9 = 8 + 1 is down-left; any other value leaves Position
                            // as it was.
                            switch (ReadByte(ref record))
                            {
                                case 0:
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter;
                                    break;
                                case 1:
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft;
                                    break;
                                case 2:
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionMiddleRight;
                                    break;
                                case 4:
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionUpCenter;
                                    break;
                                case 5:
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionUpLeft;
                                    break;
                                case 6:
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionUpRight;
                                    break;
                                case 8:
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionDownCenter;
                                    break;
                                case 9:
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionDownLeft;
                                    break;
                                case 10:
                                    parameters.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionDownRight;
                                    break;
                            }
                            parameters.Labels.Width = -1000;
                            // The label text follows as a 4-byte length and that many bytes.
                            parameters.Labels.Value = ReadString(ref record, (int)ReadUInt32(ref record));
                        }
                        else
                        {
                            ReadByte(ref record);
                        }
                    }
                    catch (Exception)
                    {
                    }
                }
            }
        }

        /// <summary>
        /// Reads start, end and a direction point plus a radius, finds the circle center from the
        /// chord, and strokes the arc into the current or a new part; a negative radius loses its
        /// sign.
        /// </summary>
        internal static void ReadArcRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            if (record.Shape.IsEmpty || record.HasLayer)
                record.Shape.AddPart();

            DRAROVEL_Point3D start = ReadPoint3D(ref record);
            DRAROVEL_Point3D end = ReadPoint3D(ref record);
            DRAROVEL_Point3D direction = ReadPoint3D(ref record);
            double radius = Math.Abs(ReadDouble(ref record));

            double deltaX = end.X - start.X;
            double deltaY = end.Y - start.Y;
            double chord = Borland.Delphi.Units.System.Sqrt(deltaX * deltaX + deltaY * deltaY);

            DRAROVEL_Point3D middle = default(DRAROVEL_Point3D);
            middle.X = (start.X + end.X) / 2d;
            middle.Y = (start.Y + end.Y) / 2d;

            double halfChord = chord / 2d;
            // Distance from the chord midpoint to the center by Pythagoras; the absolute value
            // keeps the root defined when the radius is shorter than half the chord.
            double distance = Borland.Delphi.Units.System.Sqrt(Math.Abs(radius * radius - halfChord * halfChord));

            // The two candidate centers lie on either side of the chord along its normal
            // (start.Y-end.Y, end.X-start.X)/chord, with centerA to the left of the start-to-end
            // direction. Example: start (0,0), end (2,0), radius sqrt 2 give chord 2, midpoint
            // (1,0), distance 1, centerA (1,1) and centerB (1,-1).
            DRAROVEL_Point3D centerA = default(DRAROVEL_Point3D);
            centerA.X = middle.X + distance * (start.Y - end.Y) / chord;
            centerA.Y = middle.Y + distance * (end.X - start.X) / chord;

            DRAROVEL_Point3D centerB = default(DRAROVEL_Point3D);
            centerB.X = middle.X - distance * (start.Y - end.Y) / chord;
            centerB.Y = middle.Y - distance * (end.X - start.X) / chord;

            double startAngle, endAngle;
            // A direction Z of exactly 1 picks centerA, any other value centerB. Angles are taken
            // in degrees from the center and negated; the first branch lifts a negative start
            // angle by 360, the second a negative end angle, and both go back to radians for
            // StrokeArc. Continuing the example with centerA (1,1): start gives 135 and end gives
            // 45.
            if (direction.Z == 1d)
            {
                startAngle = -1d * Math.Atan2(start.Y - centerA.Y, start.X - centerA.X) * 180d / Math.PI;
                endAngle = -1d * Math.Atan2(end.Y - centerA.Y, end.X - centerA.X) * 180d / Math.PI;
                if (startAngle < 0d)
                    startAngle += 360d;
                record.Shape.StrokeArc(centerA, radius, radius,
                    startAngle * 0.017453292519943295, endAngle * 0.017453292519943295, 0d);
            }
            else
            {
                startAngle = -1d * Math.Atan2(start.Y - centerB.Y, start.X - centerB.X) * 180d / Math.PI;
                endAngle = -1d * Math.Atan2(end.Y - centerB.Y, end.X - centerB.X) * 180d / Math.PI;
                if (endAngle < 0d)
                    endAngle += 360d;
                record.Shape.StrokeArc(centerB, radius, radius,
                    startAngle * 0.017453292519943295, endAngle * 0.017453292519943295, 0d);
            }
        }

        /// <summary>
        /// Adds the segment's two end points, Z included, to the current or a new part.
        /// </summary>
        internal static void ReadLineRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            if (record.Shape.IsEmpty || record.HasLayer)
                record.Shape.AddPart();
            for (int i = 0; i < 2; i++)
                record.Shape.AddPoint3D(ReadPoint3D(ref record));
        }

        /// <summary>
        /// The point count is a 4-byte prefix, followed by that many 24-byte points.
        /// </summary>
        internal static void ReadPointsRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            if (record.Shape.IsEmpty || record.HasLayer)
                record.Shape.AddPart();
            int count = (int)ReadUInt32(ref record);
            for (int i = 0; i < count; i++)
                record.Shape.AddPoint3D(ReadPoint3D(ref record));
        }

        /// <summary>
        /// Unlike ReadPointsRecord, always opens a new part whatever IsEmpty and HasLayer say.
        /// </summary>
        internal static void ReadAddedPointsRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            record.Shape.AddPart();
            int count = (int)ReadUInt32(ref record);
            for (int i = 0; i < count; i++)
                record.Shape.AddPoint3D(ReadPoint3D(ref record));
        }

        /// <summary>
        /// Builds four corners from origin, width and height, moving along X first: origin (0,0),
        /// width 2, height 1 give (0,0),(2,0),(2,1),(0,1). A part is opened only on an empty shape,
        /// HasLayer is not consulted, and the origin's Z is dropped.
        /// </summary>
        internal static void ReadRectangleRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            if (record.Shape.IsEmpty)
                record.Shape.AddPart();
            DRAROVEL_Point3D origin = ReadPoint3D(ref record);
            double width = ReadDouble(ref record);
            double height = ReadDouble(ref record);
            record.Shape.AddPoint(GisDefs.GisPoint(origin.X, origin.Y));
            record.Shape.AddPoint(GisDefs.GisPoint(origin.X + width, origin.Y));
            record.Shape.AddPoint(GisDefs.GisPoint(origin.X + width, origin.Y + height));
            record.Shape.AddPoint(GisDefs.GisPoint(origin.X, origin.Y + height));
        }

        /// <summary>
        /// Reads count child records with HasLayer set, so each leaf child starts its own part, and
        /// clears HasLayer when done.
        /// </summary>
        internal static void ReadPartsRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            record.HasLayer = true;
            int count = (int)ReadUInt32(ref record);
            for (int i = 0; i < count; i++)
                ReadShapeRecord(ref record);
            record.HasLayer = false;
        }

        /// <summary>
        /// Opens one part, then reads count child records into the shape without touching HasLayer.
        /// </summary>
        internal static void ReadAddedPartsRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            record.Shape.AddPart();
            int count = (int)ReadUInt32(ref record);
            for (int i = 0; i < count; i++)
                ReadShapeRecord(ref record);
        }

        /// <summary>
        /// Sets HasLayer only while no shape has been created yet (IsVisible still true) and there
        /// is more than one child; clears it at the end either way.
        /// </summary>
        internal static void ReadFlaggedPartsRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            int count = (int)ReadUInt32(ref record);
            if (record.IsVisible && count > 1)
                record.HasLayer = true;
            for (int i = 0; i < count; i++)
                ReadShapeRecord(ref record);
            record.HasLayer = false;
        }

        /// <summary>
        /// Reads exactly two child records, whatever their types.
        /// </summary>
        internal static void ReadPairRecord(ref ShapeFileRecord record)
        {
            record.IsDeleted = true;
            record.Flags = ReadRecordType(ref record);
            for (int i = 0; i < 2; i++)
                ReadShapeRecord(ref record);
        }

        /// <summary>
        /// Reads one length-prefixed record and leaves record.Index just past it. The stack check
        /// throws InsufficientExecutionStackException before deeply nested container records can
        /// overflow the stack.
        /// </summary>
        internal static void ReadShapeRecord(ref ShapeFileRecord record)
        {
            RuntimeHelpers.EnsureSufficientExecutionStack();
            int length = (int)ReadUInt32(ref record);
            // start marks the header; the type is peeked and the cursor rewound so the chosen
            // reader can read the header again through ReadRecordType.
            int start = record.Index;
            record.Flags = ReadRecordType(ref record);
            record.Index = start;

            // Only the first record read while IsVisible is true chooses the shape class; clearing
            // the flag makes each nested record add to that same shape. Types outside these lists,
            // such as the flagged-parts type, leave IsVisible set so a child can make the choice.
            if (record.IsVisible)
            {
                switch (record.Flags)
                {
                    case 65472:
                    case 65480:
                    case 65481:
                        record.Shape = new DRAROVEL_ShapeMultiPoint(record.ClippedShape, record.Bytes, record.IsCached,
                            record.Offset, record.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                        record.Shape.Lock(DRAROVEL_Lock.gisLockInternal);
                        record.IsVisible = false;
                        break;
                    case 65473:
                    case 65474:
                    case 65482:
                    case 65483:
                        record.Shape = new DRAROVEL_ShapeArc(record.ClippedShape, record.Bytes, record.IsCached,
                            record.Offset, record.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                        record.Shape.Lock(DRAROVEL_Lock.gisLockInternal);
                        record.IsVisible = false;
                        break;
                    case 65475:
                    case 65477:
                    case 65479:
                    case 65484:
                        record.Shape = new DRAROVEL_ShapePolygon(record.ClippedShape, record.Bytes, record.IsCached,
                            record.Offset, record.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                        record.Shape.Lock(DRAROVEL_Lock.gisLockInternal);
                        record.IsVisible = false;
                        break;
                }
            }

            // A type with no case here reads nothing beyond the peeked header.
            switch (record.Flags)
            {
                case 65472:
                case 65480:
                case 65481:
                    ReadPointRecord(ref record);
                    break;
                case 65473:
                    ReadLineRecord(ref record);
                    break;
                case 65474:
                    ReadPointsRecord(ref record);
                    break;
                case 65475:
                    ReadAddedPointsRecord(ref record);
                    break;
                case 65477:
                    ReadPairRecord(ref record);
                    break;
                case 65478:
                    ReadFlaggedPartsRecord(ref record);
                    break;
                case 65479:
                    ReadRectangleRecord(ref record);
                    break;
                case 65482:
                    ReadArcRecord(ref record);
                    break;
                case 65483:
                    ReadPartsRecord(ref record);
                    break;
                case 65484:
                    ReadAddedPartsRecord(ref record);
                    break;
            }

            // Jumps from start by the length prefix, so the next record begins there however many
            // bytes the reader consumed. Example: start 104 and length 40 put the cursor at 144.
            record.Index = start;
            SkipBytes(ref record.Index, (uint)length);
        }
    }

    #endregion
} // end of namespace LorlaRel.NDK.Units
