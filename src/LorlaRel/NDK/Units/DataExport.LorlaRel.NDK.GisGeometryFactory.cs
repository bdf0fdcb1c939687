/*
 * Static export routines turn a DRAROVEL_Shape, either a line shape of one or more parts or a
 * point set held in part 0, into WKB byte arrays, WKT, GML and JSON text, fixed-layout GDO records
 * and a raw copy of the shape's own buffers. Most routines read coordinates through GetNumParts,
 * GetPartSize, GetPoint and GetPoint3D, and pick Z, M or both from Dimension. Most also lock the
 * shape while reading and unlock it in a finally block. The binary writers first compute an exact
 * byte count, allocate an array of that size and then move a single write offset through it, so
 * each size formula and its write sequence must change together. GisExportWKB2Hex turns whatever
 * the shape's ExportToWKB yields into hexadecimal text.
 */
namespace LorlaRel.NDK.Units
{
    using LorlaRel.NDK;
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    using System.Text;
    using Borland.Vcl.Units;
    /// <summary>
    /// Utility class for GisGeometryFactory.
    /// </summary>
    public sealed partial class GisGeometryFactory
    {
        /// <summary>
        /// Convert shape Arc export to WKB vector of bytes - internal version.
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <param name="_wkb">
        ///   vector of bytes representing WKB eg. geometry.STGeomFromWKB( _wkb, YourSRID )
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void GisExportArcToWKB(
            [In] DRAROVEL_Shape _shp,
            ref Object _wkb
        )
        {
            // A null or empty shape returns before anything is assigned, so _wkb keeps whatever
            // the caller passed in and callers must not assume it was replaced.
            if (_shp == null) return;
            if (_shp.IsEmpty) return;
            // Lock is called before the try block, so the Unlock in finally runs only once Lock
            // has returned, and every point read below happens while the shape is locked.
            _shp.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                Int32 i, j;
                uint wkbPartType;
                uint wkbGType; uint wkbSize;
                Byte wkbByteOrder;
                Byte[] body;
                Int32 pointer;
                DRAROVEL_Point pt;
                DRAROVEL_Point3D pt3d;
                uint cnt;
                // Exactly one part becomes a plain LineString record. Any other part count takes
                // the multi-part branch and becomes a MultiLineString whose members are LineString
                // records.
                uint partsCnt = (uint)_shp.GetNumParts();
                if ( partsCnt == 1 )
                {

                    cnt = (uint)_shp.GetPartSize(0);
                    // The type follows the WKB scheme: base code 2 for a LineString, plus 1000 for
                    // Z, 2000 for M and 3000 for ZM. The byte count set with it must equal exactly
                    // what the point loop below writes for that type.
                    switch (_shp.Dimension)
                    {
                        case DRAROVEL_DimensionType.gisDimensionTypeZ: //1002
                            wkbPartType = 1002;
                            // The 9 header bytes are byte order (1), type (4) and point count (4).
                            // Z and M each add one double per point, e.g. 3 points with a
                            // two-double DRAROVEL_Point give 9 + 3*(16+8) = 81 bytes.
                            wkbSize = 9 + cnt * (uint)(sizeof(DRAROVEL_Point) + sizeof(Double));
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeM: //2002
                            wkbPartType = 2002;
                            wkbSize = 9 + cnt * (uint)(sizeof(DRAROVEL_Point) + sizeof(Double));
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeZM://3002
                            wkbPartType = 3002;
                            // This size relies on DRAROVEL_Point3D being the four doubles X, Y, Z and
                            // M written below.
                            wkbSize = 9 + cnt * (uint)(sizeof(DRAROVEL_Point3D));
                            break;
                        default: //2
                            wkbPartType = 2;
                            // With a two-double DRAROVEL_Point, a 2D line of 3 points gives 9 + 3*16 =
                            // 57 bytes.
                            wkbSize = 9 + cnt * (uint)(sizeof(DRAROVEL_Point));
                            break;
                    }

                    // VarArrayCreate takes inclusive bounds, so 0 to wkbSize-1 gives exactly
                    // wkbSize elements. The result is then taken as a byte array, and every write
                    // below lands in it at pointer.
                    _wkb = Variants.VarArrayCreate(new int[2] { 0, (int)wkbSize - 1 }, 17);
                    body = _wkb as byte[];
                    pointer = 0;

                    wkbByteOrder = 1; //wkbXDR:=0 wkbNDR:=1;
                    // BitConverter produces bytes in the host's byte order. The flag value 1,
                    // which WKB reads as little-endian, therefore describes the coordinate bytes
                    // correctly on a little-endian host.
                    System.Buffer.BlockCopy(new byte[] { wkbByteOrder }, 0, body, pointer, sizeof(Byte)); pointer += sizeof(Byte);
                    // WKB fixes the header order: the byte-order byte, then the 4-byte type, then
                    // the 4-byte point count, 9 bytes in all before the first coordinate.
                    System.Buffer.BlockCopy(BitConverter.GetBytes(wkbPartType), 0, body, pointer, sizeof(UInt32)); pointer += sizeof(UInt32);
                    System.Buffer.BlockCopy(BitConverter.GetBytes(cnt), 0, body, pointer, sizeof(UInt32)); pointer += sizeof(UInt32);

                    // Points are written in their order within part 0, each taking the same fields
                    // that the size case above counted.
                    for (j = 0; j <= cnt - 1; j++)
                    {
                        // The switch tests the type code chosen above rather than Dimension again,
                        // which ties the fields written to the size that was allocated.
                        switch (wkbPartType)
                        {
                            case 2:
                                pt = _shp.GetPoint(0, j);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                break;
                            case 1002:
                                // For Z shapes only X, Y and Z are written and M is not, giving
                                // three doubles per point.
                                pt3d = _shp.GetPoint3D(0, j);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double); //64bits
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Z), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                break;
                            case 2002:
                                // M shapes put M in the third double. WKB marks that value as a
                                // measure through type 2002, not by its position.
                                pt3d = _shp.GetPoint3D(0, j);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.M), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                break;
                            case 3002:
                                // ZM points write four doubles in X, Y, Z, M order, the order the
                                // WKB 3000 series expects.
                                pt3d = _shp.GetPoint3D(0, j);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Z), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.M), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);

                                break;
                        }
                    }
                    
                }
                else
                {
                    // The outer header is 9 bytes: byte order, MultiLineString type and part
                    // count. Each part then adds its own 9-byte LineString header plus its points.
                    wkbSize = sizeof(Byte) + sizeof(UInt32) + sizeof(UInt32);
                    switch (_shp.Dimension)
                    {
                        case DRAROVEL_DimensionType.gisDimensionTypeZ: //1005
                            wkbGType = 1005;
                            // Sizes are summed over every part here, and the same GetPartSize
                            // values are read again in the write loop below. The two passes must
                            // agree, or the writes will not fill the array exactly.
                            for (i = 0; i <= partsCnt - 1; i++)
                            {
                                cnt = (uint)_shp.GetPartSize(i);
                                // The literal 8 is one extra double, the same amount as the
                                // sizeof(Double) used in the single-part branch.
                                wkbSize += 9 + cnt * (uint)(sizeof(DRAROVEL_Point) + 8);
                            }
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeM: //2005
                            wkbGType = 2005;
                            for (i = 0; i <= partsCnt - 1; i++)
                            {
                                cnt = (uint)_shp.GetPartSize(i);
                                wkbSize += 9 + cnt * (uint)(sizeof(DRAROVEL_Point) + 8);
                            }
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeZM://3005
                            wkbGType = 3005;
                            for (i = 0; i <= partsCnt - 1; i++)
                            {
                                cnt = (uint)_shp.GetPartSize(i);
                                wkbSize += 9 + cnt * (uint)(sizeof(DRAROVEL_Point3D));
                            }
                            break;
                        default: //5
                            wkbGType = 5;
                            // For example, a 2D shape with parts of 2 and 3 points and a
                            // two-double DRAROVEL_Point gives 9 + (9 + 32) + (9 + 48) = 107 bytes.
                            for (i = 0; i <= partsCnt - 1; i++)
                            {
                                cnt = (uint)_shp.GetPartSize(i);
                                wkbSize += 9 + cnt * (uint)(sizeof(DRAROVEL_Point));
                            }
                            break;
                    }
                    // This is the same allocation as in the single-part branch, now sized for the
                    // outer header plus every part record.
                    _wkb = Variants.VarArrayCreate(new int[2] { 0, (int)wkbSize - 1 }, 17);
                    body = _wkb as byte[];
                    pointer = 0;

                    wkbByteOrder = 1;
                    System.Buffer.BlockCopy(new byte[] { wkbByteOrder }, 0, body, pointer, sizeof(Byte)); pointer += sizeof(Byte);
                    // The outer type is 5 for MultiLineString plus the dimension offset. The count
                    // written after it is the number of parts, not points.
                    System.Buffer.BlockCopy(BitConverter.GetBytes(wkbGType), 0, body, pointer, sizeof(UInt32)); pointer += sizeof(UInt32);
                    System.Buffer.BlockCopy(BitConverter.GetBytes(partsCnt), 0, body, pointer, sizeof(UInt32)); pointer += sizeof(UInt32);
                    // Each part is written as a complete LineString record carrying its own
                    // byte-order byte, type and point count, since WKB requires members of a multi
                    // geometry to be full geometries.
                    for (i = 0; i <= partsCnt - 1; i++)
                    {
                        cnt = (uint)_shp.GetPartSize(i);
                        wkbByteOrder = 1;
                        // The member type is recomputed for each part from Dimension. Because
                        // Dimension is the same for every part, every member gets the same type,
                        // which is the outer code minus three, e.g. 1005 outer and 1002 per part.
                        switch (_shp.Dimension)
                        {
                            case DRAROVEL_DimensionType.gisDimensionTypeZ: //1002
                                wkbPartType = 1002;
                                break;
                            case DRAROVEL_DimensionType.gisDimensionTypeM: //2002
                                wkbPartType = 2002;
                                break;
                            case DRAROVEL_DimensionType.gisDimensionTypeZM: //3002
                                wkbPartType = 3002;
                                break;
                            default: //2
                                wkbPartType = 2;
                                break;
                        }

                        System.Buffer.BlockCopy(new byte[] { wkbByteOrder }, 0, body, pointer, sizeof(Byte)); pointer += sizeof(Byte);
                        System.Buffer.BlockCopy(BitConverter.GetBytes(wkbPartType), 0, body, pointer, sizeof(UInt32)); pointer += sizeof(UInt32);
                        System.Buffer.BlockCopy(BitConverter.GetBytes(cnt), 0, body, pointer, sizeof(UInt32)); pointer += sizeof(UInt32);
                        // Point reads use part index i here, whereas the single-part branch always
                        // reads part 0.
                        for (j = 0; j <= cnt - 1; j++)
                        {
                            switch (wkbPartType)
                            {
                                case 2:
                                    pt = _shp.GetPoint(i, j);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    break;
                                case 1002:
                                    pt3d = _shp.GetPoint3D(i, j);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Z), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    break;
                                case 2002:
                                    pt3d = _shp.GetPoint3D(i, j);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.M), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    break;
                                case 3002:
                                    pt3d = _shp.GetPoint3D(i, j);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Z), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.M), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                                    break;
                            }
                        }
                        
                    }
                }
            }
            finally
            {
                // Unlock runs even when a read or copy throws, so this method does not leave the
                // shape locked.
                _shp.Unlock();
            }
        }

        /// <summary>
        /// Convert shape Arc export to WKT string
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <returns>
        ///   string representing WKT eg. geometry::STGeomFromText (_description, _srid)
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GisExportArcToWKT(
            [In] DRAROVEL_Shape _shp
            )
        {
            int j, k, part_last, parts_last;
            // A null or empty shape gives the empty string rather than an empty WKT geometry.
            string result = "";

            if ( _shp == null ) return result;
            if ( _shp.IsEmpty ) return result;
            StringBuilder sb = new StringBuilder();
            _shp.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                // parts_last is the index of the last part, so 0 means one part and any larger
                // value means several.
                parts_last = _shp.GetNumParts() - 1;
                if (parts_last > 0)
                {
                    // {0} is a placeholder that the switch below fills with the dimension suffix
                    // before any coordinates are appended.
                    result = @"MULTICURVE{0}(";
                } else
                {
                    result = @"CURVESTRING{0}(";
                }

                // The suffix chosen here is spliced into the tag. For example, a 2D single part
                // gives CURVESTRING( and a ZM shape with several parts gives MULTICURVE ZM(.
                switch (_shp.Dimension)
                {
                    case DRAROVEL_DimensionType.gisDimensionTypeZ:
                        result = string.Format(result, new object[] { 'Z' });
                        break;
                    case DRAROVEL_DimensionType.gisDimensionTypeM:
                        result = string.Format(result, new object[] { 'M' });
                        break;
                    case DRAROVEL_DimensionType.gisDimensionTypeZM:
                        result = string.Format(result, new object[] { " ZM" });
                        break;
                    default:
                        result = string.Format(result, new object[] { "" });
                        break;
                }
                sb.Append(result);
                // Each part is wrapped in its own parentheses only when there are several parts. A
                // single part writes its coordinates straight inside the outer parenthesis opened
                // with the tag.
                for (j = 0; j <= parts_last; j++)
                {
                    if (parts_last > 0)
                    {
                        sb.Append('(');
                    }
                    part_last = _shp.GetPartSize(j) - 1;
                    for (k = 0; k <= part_last; k++)
                    {
                        // Values within one point are separated by single spaces, and
                        // DotFloatToStr formats each one. The number of values follows Dimension,
                        // and M takes the third place for M shapes.
                        switch (_shp.Dimension)
                        {
                            case DRAROVEL_DimensionType.gisDimensionTypeZ:
                                DRAROVEL_Point3D pt3dz = _shp.GetPoint3D(j, k);
                                sb.Append(string.Format(@"{0:F} {1:F} {2:F}"
                                    , new object[] { GisDefs.DotFloatToStr(pt3dz.X), GisDefs.DotFloatToStr(pt3dz.Y), GisDefs.DotFloatToStr(pt3dz.Z) })
                                );
                                break;
                            case DRAROVEL_DimensionType.gisDimensionTypeM:
                                DRAROVEL_Point3D pt3dm = _shp.GetPoint3D(j, k);
                                sb.Append(
                                    string.Format(@"{0:F} {1:F} {2:F}",
                                    new object[] { GisDefs.DotFloatToStr(pt3dm.X), GisDefs.DotFloatToStr(pt3dm.Y), GisDefs.DotFloatToStr(pt3dm.M) })
                                );
                                break;
                            case DRAROVEL_DimensionType.gisDimensionTypeZM:
                                DRAROVEL_Point3D pt3dzm = _shp.GetPoint3D(j, k);
                                sb.Append(
                                    string.Format(@"{0:F} {1:F} {2:F} {3:F}",
                                    new object[] { GisDefs.DotFloatToStr(pt3dzm.X), GisDefs.DotFloatToStr(pt3dzm.Y), GisDefs.DotFloatToStr(pt3dzm.Z), GisDefs.DotFloatToStr(pt3dzm.M) })
                                );
                                break;
                            default:
                                DRAROVEL_Point ptd = _shp.GetPoint(j, k);
                                sb.Append(
                                    string.Format(@"{0:F} {1:F}",
                                    new object[] { GisDefs.DotFloatToStr(ptd.X), GisDefs.DotFloatToStr(ptd.Y) })
                                );
                                break;
                        }
                        
                        // Commas go between points and between parts but never after the last one.
                        // Two 2D parts of two points each therefore give MULTICURVE((x y, x y), (x
                        // y, x y)).
                        if (k != part_last)
                        {
                            sb.Append(", ");
                        }
                    }
                    if (parts_last > 0)
                    {
                        sb.Append(')');
                    }
                    if (j != parts_last)
                    {
                        sb.Append(", ");
                    }
                }
                // This closes the parenthesis opened together with the tag.
                sb.Append(')');
                // result is copied out of the builder here, before the finally block hands the
                // builder to FreeObject.
                result = sb.ToString();
            }
            finally
            {
                // The builder passes through an object variable because FreeObject takes its
                // argument by ref. sb is then read back from oSB.
                Object oSB = sb; GisDefs.FreeObject(ref oSB); sb = oSB as System.Text.StringBuilder;
                _shp.Unlock();
            }
            return result;
        }


        /// <summary>
        /// Convert shape Arc export to easyGDO Vector.
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <param name="_var">
        ///   vector of easyGDO values
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GisExportArcToVAR(
            [In] DRAROVEL_Shape _shp,
            ref Object _var
        )
        {
            // An empty shape returns at once and leaves _var as the caller passed it.
            if ( _shp.IsEmpty ) return;
            // The size starts at GeometrySize and grows, for each extra block written after Parts
            // and Points, by a 16-byte range pair (minimum and maximum as two doubles) plus the
            // value array. Z shapes reserve M room as well, because an M block of zeros is written
            // for them.
            Int32 cnt = _shp.GeometrySize;
            double v;
            switch (_shp.Dimension)
            {
                case DRAROVEL_DimensionType.gisDimensionTypeZ:
                case DRAROVEL_DimensionType.gisDimensionTypeZM:
                    cnt += 16 + _shp.PointsZSize + 16 + _shp.PointsMSize;
                    break;
                case DRAROVEL_DimensionType.gisDimensionTypeM:
                    cnt += 16 + _shp.PointsMSize;
                    break;
            }

            // The array created here is taken as byte[] and filled in order through pointer.
            _var = Variants.VarArrayCreate(new int[2] { 0, cnt }, 17);
            byte[] body = _var as byte[];
            int pointer = 0;

            // The Parts buffer is copied first and the Points buffer second, byte for byte, using
            // the lengths PartsSize and PointsSize.
            System.Buffer.BlockCopy(_shp.Parts, 0, body, pointer, _shp.PartsSize); pointer += _shp.PartsSize;
            System.Buffer.BlockCopy(_shp.Points, 0, body, pointer, _shp.PointsSize); pointer += _shp.PointsSize;
            // The Z block consists of the minimum, the maximum and then the raw Z values. 2D and M
            // shapes skip it.
            switch ( _shp.Dimension )
            {
                case DRAROVEL_DimensionType.gisDimensionTypeZ:
                case DRAROVEL_DimensionType.gisDimensionTypeZM:
                    v = _shp.PointsZMin; System.Buffer.BlockCopy(BitConverter.GetBytes(v), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                    v = _shp.PointsZMax; System.Buffer.BlockCopy(BitConverter.GetBytes(v), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                    System.Buffer.BlockCopy(_shp.PointsZ, 0, body, pointer, _shp.PointsZSize); pointer += _shp.PointsZSize;
                    break;
            }

            // The M block follows the Z block. M and ZM shapes write their real range and values,
            // while Z shapes write a zero range and zero-filled values, so a Z shape still carries
            // an M block after its Z block.
            switch ( _shp.Dimension )
            {
                case DRAROVEL_DimensionType.gisDimensionTypeM:
                case DRAROVEL_DimensionType.gisDimensionTypeZM:
                    v = _shp.PointsMMin; System.Buffer.BlockCopy(BitConverter.GetBytes(v), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                    v = _shp.PointsMMax; System.Buffer.BlockCopy(BitConverter.GetBytes(v), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                    System.Buffer.BlockCopy(_shp.PointsM, 0, body, pointer, _shp.PointsMSize); pointer += _shp.PointsMSize;
                    break;
                case DRAROVEL_DimensionType.gisDimensionTypeZ:
                    v = 0; System.Buffer.BlockCopy(BitConverter.GetBytes(v), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                    v = 0; System.Buffer.BlockCopy(BitConverter.GetBytes(v), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                    // The number of zero bytes written equals the Z value byte count, one
                    // placeholder per stored Z value.
                    WriteZeros(ref body, ref pointer, (uint)_shp.PointsZSize);
                    break;
            }
        }

        /// <summary>
        /// Convert shape Arc export to easyGDO Vector - internal version.
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <param name="_gdo">
        ///   output vector
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GisExportArcToGDO(
            [In] DRAROVEL_Shape _shp,
            ref Object _gdo
        )
        {
            // One part is written as a single polyline record: four fixed words, the point count
            // and three doubles per point. Several parts are written as a collection whose header
            // carries the part count, each part following as a length-prefixed polyline record,
            // the layout the GDO reader takes back as one arc with a part per record.
            if (_shp == null) return;
            // A null or empty shape leaves _gdo as passed in.
            if (_shp.IsEmpty) return;
            // The shape stays locked for the sizing and writing below and is unlocked in the
            // finally block even if a write throws.
            _shp.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                Int32 i, j;
                uint wkbSize, cnt;
                Byte[] body;
                Int32 pointer;
                // A part count of exactly one selects the bare polyline record. Every other count
                // takes the collection layout.
                uint partsCnt = (uint)_shp.GetNumParts();

                if (partsCnt == 1)
                {
                    cnt = (uint)_shp.GetPartSize(0);
                    // 20 header bytes and 24 per point, e.g. 3 points give 20 + 3*24 = 92 bytes.
                    wkbSize = 20 + cnt * 24;
                }
                else
                {
                    // 20 bytes of collection header, then per part a 4-byte length and a polyline
                    // record of 20 + 24 per point.
                    wkbSize = 20;
                    // For example, two parts of 2 and 3 points give 20 + (4 + 20 + 48) + (4 + 20 +
                    // 72) = 188 bytes.
                    for (i = 0; i < partsCnt; i++)
                    {
                        cnt = (uint)_shp.GetPartSize(i);
                        wkbSize += 4 + 20 + cnt * 24;
                    }
                }
                // The writes below must fill this array exactly, in order, through pointer.
                _gdo = Variants.VarArrayCreate(new int[2] { 0, (int)wkbSize - 1 }, 17);
                body = _gdo as byte[];
                pointer = 0;

                if (partsCnt != 1)
                {
                    // Four fixed words open the collection header and are kept as given, and the
                    // fifth word is the part count. Only the first of the four differs from the
                    // words that open each polyline record.
                    WriteUInt32(ref body, ref pointer, 265486278);
                    WriteUInt32(ref body, ref pointer, 298814652);
                    WriteUInt32(ref body, ref pointer, 581291);
                    WriteUInt32(ref body, ref pointer, 1773601078);
                    WriteUInt32(ref body, ref pointer, partsCnt);
                }

                for (i = 0; i < partsCnt; i++)
                {
                    cnt = (uint)_shp.GetPartSize(i);
                    // The length prefix 20 + cnt * 24 equals the size of the record that follows:
                    // four fixed words, the 4-byte point count and 24 bytes per point, so a
                    // two-point part gets 68.
                    if (partsCnt != 1)
                        WriteUInt32(ref body, ref pointer, 20 + cnt * 24);

                    // Each polyline record opens with four fixed words followed by its point
                    // count. A single-part shape writes only this record, with no collection
                    // header or length prefix.
                    WriteUInt32(ref body, ref pointer, 265486274);
                    WriteUInt32(ref body, ref pointer, 298814652);
                    WriteUInt32(ref body, ref pointer, 581291);
                    WriteUInt32(ref body, ref pointer, 1773601078);
                    WriteUInt32(ref body, ref pointer, cnt);

                    for (j = 0; j < cnt; j++)
                    {
                        // As for the other kinds, the third double holds M for M shapes, Z for Z
                        // and ZM shapes and zero for 2D shapes.
                        switch (_shp.Dimension)
                        {
                            case DRAROVEL_DimensionType.gisDimensionTypeZ:
                            case DRAROVEL_DimensionType.gisDimensionTypeM:
                            case DRAROVEL_DimensionType.gisDimensionTypeZM:
                                DRAROVEL_Point3D pt3d = _shp.GetPoint3D(i, j);
                                WriteDouble(ref body, ref pointer, pt3d.X);
                                WriteDouble(ref body, ref pointer, pt3d.Y);
                                if (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeM)
                                    WriteDouble(ref body, ref pointer, pt3d.M);
                                else
                                    WriteDouble(ref body, ref pointer, pt3d.Z);
                                break;
                            default:
                                WritePoint(ref body, ref pointer, _shp.GetPoint(i, j));
                                // For 2D shapes the third double is a literal zero, so the record
                                // still holds three doubles per point as the size formula counted.
                                WriteDouble(ref body, ref pointer, 0);
                                break;
                        }
                    }
                }
            }
            finally
            {
                // Unlock runs whether or not the writes succeed, so this routine does not leave
                // the shape locked.
                _shp.Unlock();
            }
        }

        /// <summary>
        /// Convert shape Arc export to GML string.
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <returns>
        ///   string representing GML
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GisExportArcToGML(
            [In] DRAROVEL_Shape _shp
            )
        {
            int j, k, part_last, parts_last;
            DRAROVEL_Point pt;
            string result = "";
            // Like the point and multipoint exports, only X and Y are written. One part gives a
            // LineString, several parts a MultiLineString with a member per part.
            if (_shp == null) return result;
            // A null or empty shape gives the empty string.
            if (_shp.IsEmpty) return result;
            StringBuilder sb = new StringBuilder();
            _shp.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                // As in the WKT export, parts_last > 0 decides between a bare LineString and a
                // MultiLineString wrapper with one lineStringMember per part.
                parts_last = _shp.GetNumParts() - 1;
                if (parts_last > 0)
                    sb.Append("<gml:MultiLineString>");
                for (j = 0; j <= parts_last; j++)
                {
                    if (parts_last > 0)
                        sb.Append("<gml:lineStringMember>");
                    // The cs and ts attributes declare the separators used below: a comma between
                    // X and Y and a space between points, e.g. x1,y1 x2,y2 inside the coordinates
                    // element.
                    sb.Append("<gml:LineString><gml:coordinates cs=\",\" ts=\" \">");
                    part_last = _shp.GetPartSize(j) - 1;
                    for (k = 0; k <= part_last; k++)
                    {
                        pt = _shp.GetPoint(j, k);
                        sb.Append(GisDefs.DotFloatToStr(pt.X));
                        sb.Append(',');
                        sb.Append(GisDefs.DotFloatToStr(pt.Y));
                        // A space goes between points but not after the last one, matching the ts
                        // separator declared above.
                        if (k != part_last)
                            sb.Append(' ');
                    }
                    sb.Append("</gml:coordinates></gml:LineString>");
                    if (parts_last > 0)
                        sb.Append("</gml:lineStringMember>");
                }
                if (parts_last > 0)
                    sb.Append("</gml:MultiLineString>");
                // The text is taken from the builder inside the try block. The finally block only
                // unlocks the shape.
                result = sb.ToString();
            }
            finally
            {
                _shp.Unlock();
            }
            return result;
        }

        /// <summary>
        /// Convert shape Arc export to JSON string.
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <returns>
        ///   string representing JSON, e.g. "type": "LineString", "coordinates": [[30, 10], [10, 30]]
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GisExportArcToJSON(
            [In] DRAROVEL_Shape _shp
            )
        {
            int j, k, part_last, parts_last;
            DRAROVEL_Point3D pt;
            string result = "";
            // A fragment like the point export's: a LineString for one part, a MultiLineString
            // with an array per part otherwise. Coordinates carry Z, M or both as the dimension
            // says, the way the JSON reader takes them back.
            if (_shp == null) return result;
            StringBuilder sb = new StringBuilder();
            // parts_last > 0 selects MultiLineString, which opens an outer bracket that is closed
            // after the loop. For a single part, its coordinate array is written directly after
            // the coordinates key.
            parts_last = _shp.GetNumParts() - 1;
            if (parts_last > 0)
                sb.Append("\"type\": \"MultiLineString\", \"coordinates\": [");
            else
                sb.Append("\"type\": \"LineString\", \"coordinates\": ");
            // Each part is a bracketed array of points, and each point is a bracketed list of X, Y
            // and any Z or M. Two 2D parts therefore give "type": "MultiLineString",
            // "coordinates": [[[x, y], [x, y]], [[x, y]]].
            for (j = 0; j <= parts_last; j++)
            {
                sb.Append('[');
                part_last = _shp.GetPartSize(j) - 1;
                for (k = 0; k <= part_last; k++)
                {
                    // GetPoint3D is read for every dimension. For 2D shapes only X and Y are
                    // appended, because the switch below has no default branch.
                    pt = _shp.GetPoint3D(j, k);
                    sb.Append('[');
                    sb.Append(GisDefs.DotFloatToStr(pt.X));
                    sb.Append(", ");
                    sb.Append(GisDefs.DotFloatToStr(pt.Y));
                    switch (_shp.Dimension)
                    {
                        case DRAROVEL_DimensionType.gisDimensionTypeZ:
                            sb.Append(", ");
                            sb.Append(GisDefs.DotFloatToStr(pt.Z));
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeM:
                            sb.Append(", ");
                            sb.Append(GisDefs.DotFloatToStr(pt.M));
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeZM:
                            sb.Append(", ");
                            sb.Append(GisDefs.DotFloatToStr(pt.Z));
                            sb.Append(", ");
                            sb.Append(GisDefs.DotFloatToStr(pt.M));
                            break;
                    }
                    sb.Append(']');
                    if (k != part_last)
                        sb.Append(", ");
                }
                sb.Append(']');
                if (j != parts_last)
                    sb.Append(", ");
            }
            // This closes the outer array opened for MultiLineString. The single-part form has no
            // outer array to close.
            if (parts_last > 0)
                sb.Append(']');
            // The result is a fragment of key-value pairs with no enclosing braces, for the caller
            // to place inside a JSON object.
            result = sb.ToString();
            return result;
        }

        /// <summary>
        /// Convert shape export to WKB written as hexadecimal text, two digits per byte, as
        /// the SQL layers send geometry in a statement.
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <returns>
        ///   hexadecimal WKB; empty for a null shape or one that gives no WKB
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GisExportWKB2Hex(
            [In] DRAROVEL_Shape _shp
            )
        {
            string result = "";
            if (_shp == null) return result;
            object wkb = null;
            // ExportToWKB fills wkb through ref. Anything left there that is not a byte array,
            // null included, gives the empty string.
            _shp.ExportToWKB(ref wkb);
            byte[] body = wkb as byte[];
            if (body == null) return result;
            // The capacity is twice the byte count, because each byte becomes exactly two
            // characters.
            StringBuilder sb = new StringBuilder(body.Length * 2);
            for (int i = 0; i < body.Length; i++)
                sb.Append(body[i].ToString("X2", System.Globalization.CultureInfo.InvariantCulture));
            result = sb.ToString();
            return result;
        }

        /// <summary>
        /// Convert shape MultiPoint export to easyGDO Vector - internal version
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <param name="_gdo">
        ///   output vector
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static void GisExportMultiPointToGDO(
            [In] DRAROVEL_Shape _shp,
            ref Object _gdo
        )
        {
            // A null or empty shape leaves _gdo as passed in.
            if (_shp == null) return;
            if (_shp.IsEmpty) return;
            _shp.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                Int32 j;
                uint wkbGType, wkbSize;
                Byte[] body;
                Int32 pointer;
                DRAROVEL_Point pt;
                DRAROVEL_Point3D pt3d;

                // Only part 0 is read, and its size is the number of points exported.
                uint cnt = (uint)_shp.GetPartSize(0);

                // Each point costs 44 bytes: a length word, four fixed words and three doubles
                // (5*4 + 3*8). After the 20-byte header, 3 points give 20 + 3*44 = 152 bytes.
                wkbSize = 20 + cnt * (5 * sizeof(UInt32) + 3 * sizeof(Double));
                _gdo = Variants.VarArrayCreate(new int[2] { 0, (int)wkbSize - 1 }, 17);
                body = _gdo as byte[];
                pointer = 0;

                // Four fixed words open the header and are kept as given. The fifth word written
                // after them is the point count.
                wkbGType = 0x0FD2FFC6; WriteUInt32(ref body, ref pointer, wkbGType);
                wkbGType = 0x11CF8CBC; WriteUInt32(ref body, ref pointer, wkbGType);
                wkbGType = 0x0008DEAB; WriteUInt32(ref body, ref pointer, wkbGType);
                wkbGType = 0x69B70136; WriteUInt32(ref body, ref pointer, wkbGType);

                wkbGType = cnt; WriteUInt32(ref body, ref pointer, wkbGType);
                for (j = 0; j <= cnt - 1; j++)
                {
                    // 40 is the byte length of what follows for this point: four fixed words (16
                    // bytes) plus three doubles (24 bytes).
                    wkbGType = 40; WriteUInt32(ref body, ref pointer, wkbGType);
                    // Each point record opens with its own four fixed words. Only the first of
                    // them differs from the header's first word.
                    wkbGType = 0x0FD2FFC0; WriteUInt32(ref body, ref pointer, wkbGType);
                    wkbGType = 0x11CF8CBC; WriteUInt32(ref body, ref pointer, wkbGType);
                    wkbGType = 0x0008DEAB; WriteUInt32(ref body, ref pointer, wkbGType);
                    wkbGType = 0x69B70136; WriteUInt32(ref body, ref pointer, wkbGType);
                    switch (_shp.Dimension)
                    {
                        case DRAROVEL_DimensionType.gisDimensionTypeZ:
                        case DRAROVEL_DimensionType.gisDimensionTypeM:
                        case DRAROVEL_DimensionType.gisDimensionTypeZM:
                            pt3d = _shp.GetPoint3D(0, j);
                            // M shapes carry M in the third double, while Z and ZM shapes carry Z
                            // there, so a ZM point's M is not written.
                            if (_shp.Dimension == DRAROVEL_DimensionType.gisDimensionTypeM)
                            {
                                WriteDouble(ref body, ref pointer, pt3d.X);
                                WriteDouble(ref body, ref pointer, pt3d.Y);
                                WriteDouble(ref body, ref pointer, pt3d.M);
                            }
                            else
                            {
                                WriteDouble(ref body, ref pointer, pt3d.X);
                                WriteDouble(ref body, ref pointer, pt3d.Y);
                                WriteDouble(ref body, ref pointer, pt3d.Z);
                            }
                            break;
                        default:
                            pt = _shp.GetPoint(0, j); WritePoint(ref body, ref pointer, pt);
                            // 2D points get a zero third double, so every point record keeps the
                            // 44 bytes counted in the size.
                            WriteDouble(ref body, ref pointer, 0);
                            break;
                    }
                }
            }
            finally
            {
                _shp.Unlock();
            }
        }

        /// <summary>
        /// Convert shape MultiPoint export to GML string.
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <returns>
        ///   string representing GML
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GisExportMultiPointToGML(
            [In] DRAROVEL_Shape _shp
            )
        {
            int j, part_last;
            DRAROVEL_Point pt;
            string result = "";
            if (_shp == null) return result;
            // A null or empty shape gives the empty string.
            if (_shp.IsEmpty) return result;
            _shp.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                // part_last indexes the last point of part 0, and no other part is read.
                part_last = _shp.GetPartSize(0) - 1;
                // The doubled quotes in the verbatim string produce the quotes around the xmlns
                // value. All points sit inside this single MultiPoint element.
                result = @"<MultiPoint xmlns=""www.opengis.net/gml"">";
                for (j = 0; j <= part_last; j++)
                {
                    pt = _shp.GetPoint(0, j);
                    // Each point becomes its own coordinates element holding X,Y, so two points
                    // give <coordinates>x1,y1</coordinates><coordinates>x2,y2</coordinates>. Z and
                    // M are not written.
                    result = result + string.Format(@"<coordinates>{0:F},{1:F}</coordinates>", new object[] { GisDefs.DotFloatToStr(pt.X), GisDefs.DotFloatToStr(pt.Y) });
                }
                result = result + "</MultiPoint>";
            }
            finally
            {
                _shp.Unlock();
            }
            return result;
        }

        /// <summary>
        /// Convert shape MultiPoint export to JSON string.
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <returns>
        ///   string representing JSON
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static string GisExportMultiPointToJSON(
            [In] DRAROVEL_Shape _shp
            )
        {
            int i, part_last;
            DRAROVEL_Point3D pt;
            string result = "";
            if (_shp == null) return result;
            // temp accumulates the comma-separated point arrays and is wrapped in a single pair of
            // brackets at the end.
            string temp = "";

            part_last = _shp.GetPartSize(0) - 1;

            for (i = 0; i <= part_last; i++)
            {
                // GetPoint3D is read for every dimension, and the switch decides which of its
                // fields appear.
                pt = _shp.GetPoint3D(0, i);
                switch (_shp.Dimension)
                {
                    case DRAROVEL_DimensionType.gisDimensionTypeZ:
                        temp = temp + string.Format(@"[{0:F}, {1:F}, {2:F}]", new object[] { GisDefs.DotFloatToStr(pt.X), GisDefs.DotFloatToStr(pt.Y), GisDefs.DotFloatToStr(pt.Z) });
                        break;
                    case DRAROVEL_DimensionType.gisDimensionTypeM:
                        // For M shapes M takes the third place, the same place Z takes for Z
                        // shapes.
                        temp = temp + string.Format(@"[{0:F}, {1:F}, {2:F}]", new object[] { GisDefs.DotFloatToStr(pt.X), GisDefs.DotFloatToStr(pt.Y), GisDefs.DotFloatToStr(pt.M) });
                        break;
                    case DRAROVEL_DimensionType.gisDimensionTypeZM:
                        temp = temp + string.Format(@"[{0:F}, {1:F}, {2:F}, {3:F}]", new object[] { GisDefs.DotFloatToStr(pt.X), GisDefs.DotFloatToStr(pt.Y), GisDefs.DotFloatToStr(pt.Z), GisDefs.DotFloatToStr(pt.M) });
                        break;
                    default:
                        temp = temp + string.Format(@"[{0:F}, {1:F}]", new object[] { GisDefs.DotFloatToStr(pt.X), GisDefs.DotFloatToStr(pt.Y) });
                        break;
                }
                if (i != part_last)
                {
                    temp = temp + ", ";
                }
            }
            // Only the bracketed array is returned, e.g. [[x1, y1], [x2, y2]] for two 2D points,
            // with no type member, unlike the arc JSON export.
            result = string.Format("[{0}]", new object[] { temp });
            return result;
        }

        /// <summary>
        /// Convert shape MultiPoint export to WKB vector of bytes - internal version.
        /// </summary>
        /// <param name="_shp">
        ///   shape to export
        /// </param>
        /// <param name="_wkb">
        ///   vector of bytes representing WKB eg. geometry.STGeomFromWKB( _wkb, YourSRID )
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static unsafe void GisExportMultiPointToWKB(
            [In] DRAROVEL_Shape _shp,
            ref Object _wkb
        )
        {
            if (_shp == null) return;
            if (_shp.IsEmpty) return;
            _shp.Lock(DRAROVEL_Lock.gisLockProjection);
            try
            {
                Int32 j;
                uint wkbPartType; uint wkbGType; uint wkbSize;
                Byte wkbByteOrder;
                Byte[] body;
                Int32 pointer;
                DRAROVEL_Point pt;
                DRAROVEL_Point3D pt3d;
                // All points come from part 0, and cnt is both the outer count and the number of
                // Point records written.
                uint cnt = (uint)_shp.GetPartSize(0);
                // The outer type is the WKB MultiPoint code 4 plus 1000, 2000 or 3000 for Z, M and
                // ZM. Each point below is a full Point record of the matching type 1, 1001, 2001
                // or 3001.
                switch (_shp.Dimension)
                {
                    case DRAROVEL_DimensionType.gisDimensionTypeZ:
                        wkbGType = 1004;
                        // Each point takes 5 bytes of byte order and type, two doubles, and one
                        // more 8-byte value for Z or M. With a two-double DRAROVEL_Point that is
                        // 29 bytes, so 3 points give 9 + 87 = 96 bytes.
                        wkbSize = 9 + cnt * (UInt32)(5 + sizeof(DRAROVEL_Point) + sizeof(UInt64));
                        break;
                    case DRAROVEL_DimensionType.gisDimensionTypeM:
                        wkbGType = 2004;
                        wkbSize = 9 + cnt * (UInt32)(5 + sizeof(DRAROVEL_Point) + sizeof(UInt64));
                        break;
                    case DRAROVEL_DimensionType.gisDimensionTypeZM:
                        wkbGType = 3004;
                        wkbSize = 9 + cnt * (UInt32)(5 + sizeof(DRAROVEL_Point3D));
                        break;
                    default:
                        wkbGType = 4; //wkbMultiPoint
                        // With a two-double DRAROVEL_Point, 3 points give 9 + 3*(5+16) = 72 bytes.
                        wkbSize = 9 + cnt * (UInt32)(5 + sizeof(DRAROVEL_Point));
                        break;
                }
                // VarArrayCreate's inclusive bounds give exactly wkbSize bytes, which the writes
                // below fill in order through pointer.
                _wkb = Variants.VarArrayCreate(new int[2] { 0, (int)wkbSize - 1 }, 17);
                body = _wkb as byte[];
                pointer = 0;

                wkbByteOrder = 1; //wkbXDR:=0 wkbNDR:=1;
                System.Buffer.BlockCopy(new byte[] { wkbByteOrder }, 0, body, pointer, sizeof(Byte)); pointer += sizeof(Byte);
                System.Buffer.BlockCopy(BitConverter.GetBytes(wkbGType), 0, body, pointer, sizeof(UInt32)); pointer += sizeof(UInt32);
                // The count after the type is the number of points, and each point follows as its
                // own Point record.
                System.Buffer.BlockCopy(BitConverter.GetBytes(cnt), 0, body, pointer, sizeof(UInt32)); pointer += sizeof(UInt32);

                for (j = 0; j <= cnt - 1; j++)
                {
                    
                    // The member type is chosen inside the loop but depends only on Dimension, so
                    // every Point record gets the same type.
                    switch (_shp.Dimension)
                    {
                        case DRAROVEL_DimensionType.gisDimensionTypeZ: //1001
                            wkbPartType = 1001;
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeM: //2001
                            wkbPartType = 2001;
                            break;
                        case DRAROVEL_DimensionType.gisDimensionTypeZM://3001
                            wkbPartType = 3001;
                            break;
                        default: //1
                            wkbPartType = 1;
                            break;
                    }

                    // Each Point record repeats the byte-order byte and its type, 5 bytes, before
                    // its coordinates. No count is written, since a Point holds a single
                    // coordinate.
                    wkbByteOrder = 1; System.Buffer.BlockCopy(new byte[] { wkbByteOrder }, 0, body, pointer, sizeof(Byte)); pointer += sizeof(Byte);
                    System.Buffer.BlockCopy(BitConverter.GetBytes(wkbPartType), 0, body, pointer, sizeof(UInt32)); pointer += sizeof(UInt32);

                    // The fields written follow the member type, so each record matches the
                    // per-point size counted above.
                    switch (wkbPartType)
                    {
                        case 1001:
                            pt3d = _shp.GetPoint3D(0, j);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double); //64bits
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Z), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            break;
                        case 2001:
                            pt3d = _shp.GetPoint3D(0, j);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.M), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            break;
                        case 3001:
                            pt3d = _shp.GetPoint3D(0, j);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.Z), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt3d.M), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            break;
                        default:
                            pt = _shp.GetPoint(0, j);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt.X), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            System.Buffer.BlockCopy(BitConverter.GetBytes(pt.Y), 0, body, pointer, sizeof(Double)); pointer += sizeof(Double);
                            break;
                    }
                    
                }
            }
            finally
            {
                // Unlock runs even if a write throws, releasing the lock taken before the try
                // block.
                _shp.Unlock();
            }
        }
    }
}
