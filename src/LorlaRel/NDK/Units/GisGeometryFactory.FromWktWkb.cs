/*
 * Builds shape objects from WKT text and from WKB byte buffers. For WKT, GisCreateShapeFromWKT
 * packs its arguments into a ShapeRecord and hands it by reference to ParseWktShape. That record
 * carries the text, the end position and the moving cursor FirstIndex through every helper, so
 * each helper resumes where the previous one stopped. ParseWktShape matches the leading keyword,
 * picks the shape class and dimension type, and recurses for complex shapes. For WKB,
 * GisCreateShapeFromWKB delegates to CreateFromWKB on a throwaway point. The binary readers share
 * a VectorLayerState whose IsDirty flag selects byte order and whose Version selects which extra
 * ordinates follow X and Y.
 */
namespace LorlaRel.NDK.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using LorlaRel.NDK;
    using ShapeRecords;
    using Gis.LayerVectorData;
    
    
    // A concrete geometry factory for creating DRAROVEL_Shape from a WKT.
    public sealed partial class GisGeometryFactory
    {
        /// <summary>
        /// Recursive WKT dispatcher. It reads the keyword at the cursor, then compares it in turn
        /// against 28 resource strings. These form seven groups of four, and within each group the
        /// only difference is the dimension type passed to the constructor: none, Z, M or ZM. Each
        /// branch builds the shape from the layer, source shape, buffer, mapped flag and uid held
        /// in _fields. It fills the shape between Lock and Unlock, then leaves the cursor just past
        /// the text it consumed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DRAROVEL_Shape ParseWktShape(
            ref ShapeRecord _fields)
        {
            // ReadKeyword runs before any comparison, so every branch below tests the keyword it
            // leaves in _fields.Description.
            ReadKeyword(ref _fields);
            // Each matching branch replaces this value and an unmatched keyword throws, so this
            // default is never what the method returns.
            DRAROVEL_Shape result = default(DRAROVEL_Shape);
            // CompareStrings returning 0 means the texts are equal. The numbers passed to
            // ResolveString are resource ids whose texts are looked up at run time.
            if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753118)) == 0) {
                // This constructor call passes no dimension argument, unlike the Z, M and ZM
                // branches that follow it.
                result = new DRAROVEL_ShapePoint(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer);
                // The shape is locked with gisLockInternal while its geometry is appended and
                // unlocked once the reader returns. Every branch uses this same bracket.
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                // ReadPart continues from the cursor left after the keyword and fills the new
                // shape.
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753132)) == 0) {
                result = new DRAROVEL_ShapePoint(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753148)) == 0) {
                result = new DRAROVEL_ShapePoint(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753164)) == 0) {
                result = new DRAROVEL_ShapePoint(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753182)) == 0) {
                // The DRAROVEL_ShapeMultiPoint group uses the same four-way dimension pattern and
                // the same ReadPart call as the point group.
                result = new DRAROVEL_ShapeMultiPoint(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753206)) == 0) {
                result = new DRAROVEL_ShapeMultiPoint(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753232)) == 0) {
                result = new DRAROVEL_ShapeMultiPoint(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753258)) == 0) {
                result = new DRAROVEL_ShapeMultiPoint(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753286)) == 0) {
                // First DRAROVEL_ShapeArc group: the body is read with ReadPart, just as for the
                // point classes.
                result = new DRAROVEL_ShapeArc(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753310)) == 0) {
                result = new DRAROVEL_ShapeArc(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753336)) == 0) {
                result = new DRAROVEL_ShapeArc(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753362)) == 0) {
                result = new DRAROVEL_ShapeArc(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadPart(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753390)) == 0) {
                // Second DRAROVEL_ShapeArc group: the shape class is the same as above, but these
                // keywords are read with ReadParts instead of ReadPart.
                result = new DRAROVEL_ShapeArc(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadParts(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753424)) == 0) {
                result = new DRAROVEL_ShapeArc(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadParts(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753460)) == 0) {
                result = new DRAROVEL_ShapeArc(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadParts(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753496)) == 0) {
                result = new DRAROVEL_ShapeArc(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadParts(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753534)) == 0) {
                // First DRAROVEL_ShapePolygon group, with the body read by ReadParts.
                result = new DRAROVEL_ShapePolygon(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadParts(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753552)) == 0) {
                result = new DRAROVEL_ShapePolygon(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadParts(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753572)) == 0) {
                result = new DRAROVEL_ShapePolygon(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadParts(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753592)) == 0) {
                result = new DRAROVEL_ShapePolygon(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadParts(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753614)) == 0) {
                // Second DRAROVEL_ShapePolygon group: these keywords send the body to
                // ReadGeometryBody rather than ReadParts.
                result = new DRAROVEL_ShapePolygon(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadGeometryBody(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753642)) == 0) {
                result = new DRAROVEL_ShapePolygon(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadGeometryBody(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753672)) == 0) {
                result = new DRAROVEL_ShapePolygon(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadGeometryBody(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753702)) == 0) {
                result = new DRAROVEL_ShapePolygon(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ReadGeometryBody(ref _fields, result);
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753734)) == 0) {
                // DRAROVEL_ShapeComplex group: the body is parsed here instead of in a helper, by
                // calling ParseWktShape recursively once for each member.
                result = new DRAROVEL_ShapeComplex(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                // The opening bracket is consumed before the member loop, so each recursive call
                // starts right at a member keyword.
                ExpectOpenParen(ref _fields);
                // If the cursor already sits at or past SecondIndex after the bracket, no member
                // is parsed and the complex shape stays without children.
                if (_fields.FirstIndex < _fields.SecondIndex) {
                    do {
                        (result as DRAROVEL_ShapeComplex).AddShape(ParseWktShape(ref _fields));
                        // After a member returns, the cursor is on the character that follows it.
                        // Title is indexed at FirstIndex minus one, matching the position scheme
                        // that GisDefs.StringFirst sets up for the cursor.
                        if (_fields.Title[(_fields.FirstIndex)-1] == ')') {
                            // A closing bracket ends this complex shape. The cursor steps past it
                            // and past any whitespace so an enclosing parser can continue. For
                            // example, with two members, the first ends on a separator and the
                            // second ends on ')', which stops the loop.
                            _fields.FirstIndex = _fields.FirstIndex + 1;
                            SkipWhitespace(ref _fields);
                            break;
                        } else {
                            // Any other single character is treated as a member separator and
                            // skipped without being checked. The loop then goes on while text
                            // remains before SecondIndex.
                            _fields.FirstIndex = _fields.FirstIndex + 1;
                            SkipWhitespace(ref _fields);
                        }
                    }
                    while (_fields.FirstIndex < _fields.SecondIndex);
                }
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753774)) == 0) {
                result = new DRAROVEL_ShapeComplex(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZ);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                // Same member loop as the first complex branch. Only the Z dimension type given to
                // the constructor differs.
                ExpectOpenParen(ref _fields);
                if (_fields.FirstIndex < _fields.SecondIndex) {
                    do {
                        (result as DRAROVEL_ShapeComplex).AddShape(ParseWktShape(ref _fields));
                        if (_fields.Title[(_fields.FirstIndex)-1] == ')') {
                            _fields.FirstIndex = _fields.FirstIndex + 1;
                            SkipWhitespace(ref _fields);
                            break;
                        } else {
                            _fields.FirstIndex = _fields.FirstIndex + 1;
                            SkipWhitespace(ref _fields);
                        }
                    }
                    while (_fields.FirstIndex < _fields.SecondIndex);
                }
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753816)) == 0) {
                result = new DRAROVEL_ShapeComplex(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ExpectOpenParen(ref _fields);
                if (_fields.FirstIndex < _fields.SecondIndex) {
                    do {
                        (result as DRAROVEL_ShapeComplex).AddShape(ParseWktShape(ref _fields));
                        if (_fields.Title[(_fields.FirstIndex)-1] == ')') {
                            _fields.FirstIndex = _fields.FirstIndex + 1;
                            SkipWhitespace(ref _fields);
                            break;
                        } else {
                            _fields.FirstIndex = _fields.FirstIndex + 1;
                            SkipWhitespace(ref _fields);
                        }
                    }
                    while (_fields.FirstIndex < _fields.SecondIndex);
                }
                result.Unlock();
            } else if (Borland.Delphi.Units.System.CompareStrings(_fields.Description, Strings.ResourceStrings.ResolveString(753858)) == 0) {
                result = new DRAROVEL_ShapeComplex(_fields.Shape, _fields.Payload, _fields.HasData, 
                    _fields.Count, _fields.Layer, DRAROVEL_DimensionType.gisDimensionTypeZM);
                result.Lock(DRAROVEL_Lock.gisLockInternal);
                ExpectOpenParen(ref _fields);
                if (_fields.FirstIndex < _fields.SecondIndex) {
                    do {
                        (result as DRAROVEL_ShapeComplex).AddShape(ParseWktShape(ref _fields));
                        if (_fields.Title[(_fields.FirstIndex)-1] == ')') {
                            _fields.FirstIndex = _fields.FirstIndex + 1;
                            SkipWhitespace(ref _fields);
                            break;
                        } else {
                            _fields.FirstIndex = _fields.FirstIndex + 1;
                            SkipWhitespace(ref _fields);
                        }
                    }
                    while (_fields.FirstIndex < _fields.SecondIndex);
                }
                result.Unlock();
            } else {
                // No keyword matched. The exception carries the unsupported-WKT resource message
                // and the keyword text that was read.
                throw new EGIS_Exception(
                    GisResource.GIS_RS_ERR_UNSUPPORTEDWKT, 
                    _fields.Description, 
                    0);
            }

            // Reached only after a branch has built and unlocked a shape.
            return result;
        }
        

        /// <summary>
        ///   Return a concrete shape from a WKT.
        /// </summary>
        /// <param name="_wkt">
        ///   input WKT
        /// </param>
        /// <param name="_source">
        ///   shape from which factory is performed
        /// </param>
        /// <param name="_ptr">
        ///   byte buffer for import from database
        /// </param>
        /// <param name="_mapped">
        ///   True if buffer points to mapped file
        /// </param>
        /// <param name="_uid">
        ///   UID of shape in its layer
        /// </param>
        /// <param name="_layer">
        ///   layer owning this shape
        /// </param>
        /// <returns>
        ///   a new shape or null
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DRAROVEL_Shape GisCreateShapeFromWKT(
             string _wkt, 
             DRAROVEL_Shape _source, 
             DRAROVEL_Bytes _ptr, 
             bool _mapped, 
             int _uid, 
             DRAROVEL_LayerVector _layer)
        {
            // Sets up the parse state that ParseWktShape and its helpers share by reference. The
            // input string becomes Title, and the other arguments are stored so that each
            // constructed shape, nested members included, receives them.
            ShapeRecord _fields = default(ShapeRecord);
            _fields.Layer = _layer;
            _fields.Count = _uid;
            _fields.HasData = _mapped;
            _fields.Payload = _ptr;
            _fields.Shape = _source;
            _fields.Title = _wkt;
            // SecondIndex marks the end of the text, and every cursor loop stops before it.
            _fields.SecondIndex = GisDefs.StringLast(_fields.Title);
            // The cursor starts at the position GisDefs.StringFirst returns, and ParseWktShape
            // reads the keyword from there.
            _fields.FirstIndex = GisDefs.StringFirst();
            // Exceptions raised while parsing, including the unsupported-keyword one, are not
            // caught here and reach the caller.
            return ParseWktShape(ref _fields);
        }
        
        
        /// <summary>
        ///   Return a concrete shape from a WKB.
        /// </summary>
        /// <param name="_wkb">
        ///   input WKB
        /// </param>
        /// <returns>
        ///   a new shape or null
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public static DRAROVEL_Shape GisCreateShapeFromWKB(
             [OleVariant] object _wkb)
        {
            // A temporary point with no source, buffer, layer or uid, created only so
            // CreateFromWKB can be called on it. The finally block frees it.
            DRAROVEL_ShapePoint dummy_shape = new DRAROVEL_ShapePoint(
                null,
                null,
                false,
                0,
                null);
            
            DRAROVEL_Shape result; 
            try {
                // A null variant gives a null result without calling CreateFromWKB.
                if (Variants.VarIsNull((OleVariant)(_wkb)))
                {
                    result = null;
                }
                else
                {
                    // The shape returned by CreateFromWKB becomes the result, while dummy_shape
                    // itself is freed below.
                    result = dummy_shape.CreateFromWKB(
                        _wkb
                    );
                }
            } 
            catch (System.Exception e) {
                // Any exception is swallowed and turned into a null result. ExceptionObject holds
                // the exception only for the duration of this handler and is cleared before
                // leaving it.
                Borland.Delphi.Units.System.ExceptionObject = e;
                result = null;
                Borland.Delphi.Units.System.ExceptionObject = null;
            } finally { object obj = dummy_shape;
               // FreeObject takes an object reference, so the point is passed through a local of
               // type object and cast back afterwards.
               LorlaRel.NDK.Units.GisDefs.FreeObject(ref obj ); dummy_shape = obj as DRAROVEL_ShapePoint; }
            return result;
        }
        

        /// <summary>
        ///   Get byte from buffer.
        /// </summary>
        /// <param name="a">
        ///   a block of temporary variables
        /// </param>
        /// <returns>
        ///   value from buffer
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static byte ReadByte(
            ref VectorLayerState a
        )
        {
            byte result = default(byte);
            // ReadBytes fills an array, so a one-element buffer is used to fetch the single byte.
            byte[] temp = new byte[1];

            // a.Length is passed by reference, so consecutive reads through ReadBytes see whatever
            // value the previous read left in it.
            ReadBytes(a.Data, ref a.Length, ref temp, 1u); 
            result = temp[0];
            return result;
        }
        

        /// <summary>
        ///   Get little endian 32-bit value from buffer.
        /// </summary>
        /// <param name="a">
        ///   a block of temporary variables
        /// </param>
        /// <returns>
        ///   value from buffer
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ReadUInt32LittleEndian(
            ref VectorLayerState a
        )
        {
            uint result = default(uint);
            byte[] temp = new byte[4];
            ReadBytes(a.Data, ref a.Length, ref temp, 4u); 
            // The first byte is the least significant. For example, bytes 01 02 03 04 give
            // 0x04030201.
            result = (uint)((temp[0]) | ((temp[1]) << 8) | ((temp[2]) << 16) | ((temp[3]) << 24));
            return result;
        }

        
        /// <summary>
        ///   Get big endian 32-bit value from buffer.
        /// </summary>
        /// <param name="a">
        ///   a block of temporary variables
        /// </param>
        /// <returns>
        ///   value from buffer
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ReadUInt32BigEndian(
            ref VectorLayerState a
        )
        {
            uint result = default(uint);
            byte[] temp = new byte[4];

            ReadBytes(a.Data, ref a.Length, ref temp, 4u); 
            // The first byte is the most significant. For example, bytes 01 02 03 04 give
            // 0x01020304.
            result = (uint)((temp[3]) | ((temp[2]) << 8) | ((temp[1]) << 16) | ((temp[0]) << 24));
            return result;
        }
        
        
        /// <summary>
        ///   Get 32-bit value from buffer in the current byte order.
        /// </summary>
        /// <param name="a">
        ///   a block of temporary variables
        /// </param>
        /// <returns>
        ///   value from buffer
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static uint ReadUInt32(
            ref VectorLayerState a
        )
        {
            uint result;
            // IsDirty selects the byte order. When true, the value is read little-endian,
            // otherwise big-endian. AppendWkbPoint and AppendWkbPoints set this flag from the
            // byte-order byte they read.
            if (a.IsDirty)
            {
                result = ReadUInt32LittleEndian(ref a);
            }
            else
            {
                result = ReadUInt32BigEndian(ref a);
            }
            return result;
        }
        
        
        /// <summary>
        ///   Get double from buffer.
        /// </summary>
        /// <param name="a">
        ///   a block of temporary variables
        /// </param>
        /// <returns>
        ///   value from buffer
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ReadDouble(
            ref VectorLayerState a
        )
        {
            double result = default(double);
            byte[] t = new byte[8];

            ReadBytes(a.Data, ref a.Length, ref t, 8u);
            result = BitConverter.ToDouble(t, 0);

            return result;
        }
        
        
        /// <summary>
        ///   Get double with swapping from buffer.
        /// </summary>
        /// <returns>
        ///   value from buffer
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static double ReadDoubleBigEndian(
            ref VectorLayerState a
        )
        {
            int k; 
            byte b;
            double result = default(double);
            byte[] t = new byte[8];

            ReadBytes(a.Data, ref a.Length, ref t, 8u);
            for (k = 0; k <= 3; k++) {
                b = t[k];
                t[k] = t[7-k];
                t[7-k] = b;
            }
            result = BitConverter.ToDouble(t, 0);

            return result;
        }
        

        /// <summary>
        ///   Get a point from buffer.
        /// </summary>
        /// <returns>
        ///   requested point
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DRAROVEL_Point ReadPointLittleEndian(
            ref VectorLayerState a
        )
        {
            DRAROVEL_Point result;

            // X is read before Y, so the buffer must hold the coordinates in that order.
            result.X = ReadDouble(ref a);
            result.Y = ReadDouble(ref a);

            return result;
        }
        

        /// <summary>
        ///   Get a point from buffer.
        /// </summary>
        /// <returns>
        ///   requested point
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DRAROVEL_Point ReadPointBigEndian(
            ref VectorLayerState a
        )
        {
            DRAROVEL_Point result;

            // Same X then Y order as the little-endian reader, using the byte-reversing double
            // reader.
            result.X = ReadDoubleBigEndian(ref a);
            result.Y = ReadDoubleBigEndian(ref a);

            return result;
        }
        

        /// <summary>
        ///   Get a point from buffer.
        /// </summary>
        /// <returns>
        ///   requested point
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DRAROVEL_Point ReadPoint(
            ref VectorLayerState a
        )
        {
            DRAROVEL_Point result;
            // Uses the same IsDirty byte-order choice as ReadUInt32.
            if (a.IsDirty) {
                result = ReadPointLittleEndian(ref a);
            } else {
                result = ReadPointBigEndian(ref a);
            }
            return result;
        }
        

        /// <summary>
        ///   Get a 3D point from buffer.
        /// </summary>
        /// <returns>
        ///   requested 3D point
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DRAROVEL_Point3D ReadPoint3DLittleEndian(
            ref VectorLayerState a
        )
        {
            DRAROVEL_Point3D result = default(DRAROVEL_Point3D);

            result.X = ReadDouble(ref a);
            result.Y = ReadDouble(ref a);
            // Version decides what follows X and Y: 1 adds Z, 2 adds M, 3 adds Z then M. Any other
            // value reads only X and Y, leaving Z and M at their default of zero.
            switch (a.Version) 
            {
                case 1: 
                    result.Z = ReadDouble(ref a); break;
                case 2: 
                    result.M = ReadDouble(ref a); break;
                case 3: { 
                    result.Z = ReadDouble(ref a);
                    result.M = ReadDouble(ref a);
                    break;
                }
            }

            return result;
        }
        

        /// <summary>
        ///   Get a 3D point from buffer.
        /// </summary>
        /// <returns>
        ///   requested 3D point
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DRAROVEL_Point3D ReadPoint3DBigEndian(
            ref VectorLayerState a
        )
        {
            DRAROVEL_Point3D result = default(DRAROVEL_Point3D);

            result.X = ReadDoubleBigEndian(ref a);
            result.Y = ReadDoubleBigEndian(ref a);
            // Same Version-to-ordinate mapping as the little-endian reader: 1 is Z, 2 is M, 3 is Z
            // followed by M.
            switch (a.Version)
            {
                
                case 1 : 
                    result.Z = ReadDoubleBigEndian(ref a); break;
                
                case 2 : 
                    result.M = ReadDoubleBigEndian(ref a); break;
                
                case 3 : {
                    result.Z = ReadDoubleBigEndian(ref a);
                    result.M = ReadDoubleBigEndian(ref a);
                    break;
                }
            }

            return result;
        }
        

        /// <summary>
        ///   Get a 3D point from buffer.
        /// </summary>
        /// <returns>
        ///   requested 3D point
        /// </returns>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static DRAROVEL_Point3D ReadPoint3D(
            ref VectorLayerState a
        )
        {
            DRAROVEL_Point3D result;

            // Uses the same IsDirty byte-order choice as the 2D ReadPoint.
            if (a.IsDirty) {
                result = ReadPoint3DLittleEndian(ref a);
            } else {
                result = ReadPoint3DBigEndian(ref a);
            }

            return result;
        }
        

        /// <summary>
        ///   Import a WKB point from buffer.
        /// </summary>
        /// <param name="a">
        ///   Block of temporary variables
        /// </param>
        /// <param name="result">
        ///   Shape being filled
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendWkbPoint(
            ref VectorLayerState a,
            DRAROVEL_Shape result
        )
        {
            // A byte-order byte comes first. A value of 1 selects little-endian for every read
            // that follows, and any other value selects big-endian.
            a.IsDirty = ReadByte(ref a) == 1; 
            // The 32-bit word after the byte-order byte is read in the order just chosen and kept
            // in a.Flags. The coordinate layout below is chosen by a.Version, not by this word.
            a.Flags = ReadUInt32(ref a);
            
            // A part is added only when the shape is still empty, so repeated calls on the same
            // shape gather all their points into one part.
            if (result.IsEmpty)
            {
                result.AddPart();
            }

            // Version 0 reads a plain X and Y point. Any other version goes through ReadPoint3D,
            // which reads extra ordinates for Version 1 to 3.
            if (a.Version == 0)
            {
                result.AddPoint(
                    ReadPoint(ref a)
                );
            }
            else
            {
                result.AddPoint3D(
                    ReadPoint3D(ref a)
                );
            }
        }
        

        /// <summary>
        ///   Import a WKB point list as a new part from buffer.
        /// </summary>
        /// <param name="a">
        ///   Block of temporary variables
        /// </param>
        /// <param name="result">
        ///   Shape being filled
        /// </param>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal static void AppendWkbPoints(
            ref VectorLayerState a,
            DRAROVEL_Shape result
        )
        {
            int n; 
            int i;
            
            // Each point list carries its own byte-order byte and 32-bit flag word, so lists in
            // one buffer may use different byte orders.
            a.IsDirty = ReadByte(ref a) == 1; 
            a.Flags = ReadUInt32(ref a);
            
            // Unlike AppendWkbPoint, this always opens a new part, so each call yields a separate
            // part even when the count read next is zero.
            result.AddPart();
            // The point count is read in the chosen byte order and cast to int. A count above
            // int.MaxValue becomes negative, and then the loop below reads no points.
            n = (int)ReadUInt32(ref a);
            // The index only counts iterations, giving n in total. Points are still appended in
            // buffer order, each one 2D or with extra ordinates depending on a.Version.
            for (i = n - 1; i >= 0; i--)
            {
                if (a.Version == 0)
                {
                    result.AddPoint(
                        ReadPoint(ref a)
                    );
                }
                else
                {
                    result.AddPoint3D(
                        ReadPoint3D(ref a)
                    );
                }
            }
        }
    }
}
