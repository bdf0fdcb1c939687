/*
 * Manages a shape's internal byte buffers, its stored extent, label text and screen drawing.
 * reallocGeometry creates or grows the FParts, FPoints, FPointsZ and FPointsM byte buffers before
 * more data is written. setExtentByPoint keeps the shape extent as four doubles at the start of
 * FParts and merges it into the layer extent. The label methods parse a template and read field
 * values through GetFieldEx. getTruncatedShape and isTruncatedPoint choose one of three clip
 * extents from the viewer, and freeTruncatedShape releases only a shape that is not this one. The
 * editing and draw-buffer methods turn map coordinates into pixels on the viewer's canvas and its
 * shared DrawBuf, PartsBuf and HolesBuf arrays.
 */
namespace LorlaRel.NDK
{
    using System ;
    using LorlaRel.NDK.Units ;
    using int32   = System.Int32   ;

    /// <summary>
	///   Shape class.
	/// </summary>
    public abstract partial class DRAROVEL_Shape
        : LorlaRel.NDK.DRAROVEL_ShapeAbstract
    {
        /// <summary>
        ///   Reallocate internal memory structures.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal unsafe void reallocGeometry(
        )
        {
            // dymmy holds the buffer most recently created in this call, starting as null. Each
            // branch that builds a fresh buffer copies the leading bytes of dymmy into it; on the
            // first creation nothing is copied and the new array stays zeroed.
            byte[] dymmy = default( byte[] ) ;

            // base_ is the number of bytes already in use in a buffer. grow_ is that buffer's
            // length minus one; a value of zero or less means there is no usable buffer to grow.
            int base_ ;
            int grow_ ;
            // Each buffer follows the same three-way rule. A missing buffer is created, and so is
            // a buffer whose Memory is null or one byte long at most. Otherwise the buffer is
            // enlarged by half, to no less than a minimum size, once its free space reaches a
            // threshold.
            if ( FParts is not null )
            {
                // getPartsSize gives the bytes already used in FParts, and the free-space test
                // compares against this value.
                base_ = getPartsSize() ;
                byte[] temp_ = FParts.Memory ;
                // A null Memory counts as length 0, so grow_ becomes -1 and the buffer is
                // recreated rather than grown.
                grow_ = ( temp_ is not null ? temp_.Length : 0 ) - 1 ;
                if ( grow_ > 0 )
                {
                    // Example: with a 64-byte buffer, grow_ is 63. If base_ is 60, the free space
                    // is 3, which is at most 4, so ReallocMem(Math.Max(64, 63 * 3 / 2)) enlarges
                    // it to 94 bytes.
                    if ( ( grow_ - base_ ) <= 4 )
                        FParts.ReallocMem( Math.Max( 64, ( grow_ * 3 ) / 2 ) ) ;
                }
                else
                {
                    // This branch covers a buffer whose Memory is null or holds one byte at most.
                    // It is replaced by a new 64-byte DRAROVEL_Bytes at offset 0, and the old
                    // object is dropped.
                    byte[] src_ = dymmy ;
                    byte[] dst_ = new byte [ 64 ];
                    if ( src_ is not null )
                        Array.Copy( src_, dst_, Math.Min( src_.Length, 64 ) ) ;
                    dymmy = dst_ ;
                    FParts = new DRAROVEL_Bytes( dymmy, 0 ) ;
                }
            }
            else
            {
                // With no FParts yet, the same 64-byte starting buffer is created.
                byte[] src_ = dymmy ;
                byte[] dst_ = new byte [ 64 ];
                if ( src_ is not null )
                    Array.Copy( src_, dst_, Math.Min( src_.Length, 64 ) ) ;
                dymmy = dst_ ;
                FParts = new DRAROVEL_Bytes( dymmy, 0 ) ;
            }

            // The point buffer starts at 256 bytes and grows in the same way. Its threshold,
            // however, is the size of one more point, worked out below, and not a fixed 4 bytes.
            if ( FPoints is not null )
            {
                // getPointsSize gives the bytes already holding point data.
                base_ = getPointsSize() ;
                byte[] temp_ = FPoints.Memory ;
                grow_ = ( temp_ is not null ? temp_.Length : 0 ) - 1 ;
                if ( grow_ > 0 )
                {
                    // This is the free space needed for one more point: one DRAROVEL_Point, plus one
                    // double each for Z and M. The extra doubles count only for point shapes;
                    // other shape types keep the single-point threshold.
                    int j = sizeof( DRAROVEL_Point ) ;

                    /* calculate how many bytes need to be added for 3D or ZM support */
                    if ( ShapeType == DRAROVEL_ShapeType.gisShapeTypePoint )
                    {
                        if ( ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ ) ||
                             ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM )
                           )
                        {
                            j += sizeof( double ) ;
                        }

                        if ( ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeM ) ||
                             ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM )
                           )
                        {
                            j += sizeof( double ) ;
                        }
                    }

                    // If the free bytes are no more than one point's worth, the buffer grows by
                    // half, to at least 256. Example: length 256 gives grow_ 255 and a new size of
                    // Math.Max(256, 382), which is 382.
                    if ( ( grow_ - base_ ) <= j )
                        FPoints.ReallocMem( Math.Max( 256, ( grow_ * 3 ) / 2 ) ) ;
                }
                else
                {
                    byte[] src_ = dymmy ;
                    // FPoints is set to wrap dst_, the same array that dymmy now refers to.
                    byte[] dst_ = new byte[ 256 ];
                    if ( src_ is not null )
                        Array.Copy( src_, dst_, Math.Min( src_.Length, 256 ) ) ;
                    dymmy = dst_ ;
                    FPoints = new DRAROVEL_Bytes( dst_, 0 ) ;
                }
            }
            else
            {
                byte[] src_ = dymmy ;
                byte[] dst_ = new byte [ 256 ];
                if ( src_ is not null )
                    Array.Copy( src_, dst_, Math.Min( src_.Length, 256 ) ) ;
                dymmy = dst_ ;
                FPoints = new DRAROVEL_Bytes( dst_, 0 ) ;
            }

            // The Z buffer is managed only for Z and ZM dimensions. For XY and M shapes, FPointsZ
            // is left exactly as it is.
            if ( ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZ ) ||
                 ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM )
               )
            {
                // Each Z value takes one double, so the buffer grows once 8 free bytes or fewer
                // remain. It is created at 256 bytes when missing.
                if ( FPointsZ is not null )
                {
                    base_ = getPointsZSize() ;
                    byte[] temp_ = FPointsZ.Memory ;
                    grow_ = ( temp_ is not null ? temp_.Length : 0 ) - 1 ;
                    if ( grow_ > 0 )
                    {
                        // Example: a 256-byte Z buffer with 250 bytes used has 255 - 250 = 5 free
                        // bytes, which is at most 8, so it grows to 382.
                        if ( ( grow_ - base_ ) <= sizeof( double ) )
                            FPointsZ.ReallocMem( Math.Max( 256, ( grow_ * 3 ) / 2 ) ) ;
                    }
                    else
                    {
                        byte[] src_ = dymmy ;
                        byte[] dst_ = new byte [ 256 ];
                        if ( src_ is not null )
                            Array.Copy( src_, dst_, Math.Min( src_.Length, 256 ) ) ;
                        dymmy = dst_ ;
                        FPointsZ = new DRAROVEL_Bytes( dst_, 0 ) ;
                    }
                }
                else
                {
                    byte[] src_ = dymmy ;
                    byte[] dst_ = new byte [ 256 ];
                    if ( src_ is not null )
                        Array.Copy( src_, dst_, Math.Min( src_.Length, 256 ) ) ;
                    dymmy = dst_ ;
                    FPointsZ = new DRAROVEL_Bytes( dst_, 0 ) ;
                }
            }

            // The M buffer follows the same rule as Z, but applies only for the M and ZM
            // dimensions.
            if ( ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeM ) ||
                 ( FDimension == DRAROVEL_DimensionType.gisDimensionTypeZM )
               )
            {
                if ( FPointsM is not null )
                {
                    base_ = getPointsMSize() ;
                    byte[] temp_ = FPointsM.Memory ;
                    grow_ = ( temp_ is not null ? temp_.Length : 0 ) - 1 ;
                    if ( grow_ > 0 )
                    {
                        // Same one-double threshold as the Z buffer. Example: grow_ 255 with base_
                        // 247 leaves 8 free bytes, which still triggers growth.
                        if ( ( grow_ - base_ ) <= sizeof( double ) )
                            FPointsM.ReallocMem( Math.Max( 256, ( grow_ * 3 ) / 2 ) ) ;
                    }
                    else
                    {
                        byte[] src_ = dymmy ;
                        byte[] dst_ = new byte [ 256 ];
                        if ( src_ is not null )
                            Array.Copy( src_, dst_, Math.Min( src_.Length, 256 ) ) ;
                        dymmy = dst_ ;
                        FPointsM = new DRAROVEL_Bytes( dst_, 0 ) ;
                    }
                }
                else
                {
                    byte[] src_ = dymmy ;
                    byte[] dst_ = new byte [ 256 ];
                    if ( src_ is not null )
                        Array.Copy( src_, dst_, Math.Min( src_.Length, 256 ) ) ;
                    dymmy = dst_ ;
                    FPointsM = new DRAROVEL_Bytes( dst_, 0 ) ;
                }
            }
        }

        /// <summary>
        ///   Mark layer as a modified one.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void layerModified(
        )
        {
            // The shape's own flags are always set. Only the layer flag depends on the extent
            // lock.
            FIsModified = true ;
            HasPendingChanges = true;
            if ( Layer is not null ) {
                    // While ExtentLock is at gisLockInternal or above, the layer's FIsModified is
                    // left unchanged, and only the shape records the change.
                    if ( ExtentLock < DRAROVEL_Lock.gisLockInternal )
                    Layer.FIsModified = true ;
                }
        }

        /// <summary>
        ///   Set shape extent like it contains specified point only.
        /// </summary>
        /// <param name="_ptg">
        ///   point for extent
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setExtentByPoint(
            [System.Runtime.InteropServices.In] DRAROVEL_Point _ptg
        )
        {
            // ext is a local copy used to merge into the layer extent; the shape's own extent
            // lives only in FParts.
            DRAROVEL_Extent ext = new DRAROVEL_Extent() ;

            // When the shape has no points yet, the extent shrinks to the given point. Otherwise
            // it is widened to include that point.
            if ( GetNumPoints() == 0 )
            {
                ext.XMin = _ptg.X;
                ext.YMin = _ptg.Y;
                ext.XMax = _ptg.X;
                ext.YMax = _ptg.Y;
                // The extent takes the first 32 bytes of FParts: XMin at 0, YMin at 8, XMax at 16
                // and YMax at 24. FParts must already exist; reallocGeometry creates it with 64
                // bytes.
                FParts.WriteDouble( 0,  ext.XMin ) ;
                FParts.WriteDouble( 8,  ext.YMin ) ;
                FParts.WriteDouble( 16, ext.XMax ) ;
                FParts.WriteDouble( 24, ext.YMax ) ;
            }
            else
            {
                // The stored extent is read back so that only a side that actually moves is
                // rewritten.
                ext.XMin = FParts.ReadDouble( 0  ) ;
                ext.YMin = FParts.ReadDouble( 8  ) ;
                ext.XMax = FParts.ReadDouble( 16 ) ;
                ext.YMax = FParts.ReadDouble( 24 ) ;
                // X is tested with else-if, so for an extent with XMin ≤ XMax at most one X side
                // moves. Example: extent (0,0)-(10,10) and point (12,-3) give XMax 12 and YMin -3.
                if ( _ptg.X < ext.XMin )
                {
                    ext.XMin = _ptg.X;
                    FParts.WriteDouble( 0, ext.XMin );
                }
                else if (_ptg.X > ext.XMax)
                {
                    ext.XMax = _ptg.X ;
                    FParts.WriteDouble( 16, ext.XMax ) ;
                }

                // Y is handled the same way, with YMin at offset 8 and YMax at offset 24.
                if ( _ptg.Y < ext.YMin )
                {
                    ext.YMin = _ptg.Y ;
                    FParts.WriteDouble( 8, ext.YMin ) ;
                }
                else if ( _ptg.Y > ext.YMax )
                {
                    ext.YMax = _ptg.Y ;
                    FParts.WriteDouble( 24, ext.YMax ) ;
                }
            }

            // A shape with no layer updates only its own stored extent.
            if ( Layer is not null )
            {
                // The layer extent is combined with this shape's extent through GisMaxExtent
                // before UpdateIndex is called, so the index update runs after both extents are
                // current.
                Layer.Extent = GisDefs.GisMaxExtent( Layer.Extent, ext ) ;
                UpdateIndex() ;
            }
        }

        /// <summary>
        ///   Set shape extent like it contains specified point only.
        /// </summary>
        /// <param name="_ptg">
        ///   point for extent
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual void setExtentByPoint3D(
            [System.Runtime.InteropServices.In] DRAROVEL_Point3D _ptg
        )
        {
            // Only the 2D form of the point, from GisPoint2DFrom3D, reaches setExtentByPoint, so Z
            // plays no part in the extent.
            setExtentByPoint( GisDefs.GisPoint2DFrom3D ( _ptg ) ) ;
        }

        /// <summary>
        ///   Get intersection of a shape with extent. Only one file (Shp or Tab
        ///   which is included) must be opened.
        /// </summary>
        /// <param name="_extent">
        ///   extent
        /// </param>
        /// <param name="_lockInternal2">
        ///   if true, then use Lock(Projection). Use it only when getIntersect
        ///   is used in getTruncatedShape
        /// </param>
        /// <returns>
        ///   new temporary shape or null if not intersection
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual DRAROVEL_Shape getIntersectInternal(
            [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
            [System.Runtime.InteropServices.In] bool        _lockInternal2
        )
        {
            // In this class the method always returns null, the value for no intersection. It is
            // virtual, so subclasses can return a clipped shape.
            return null;
        }

        /// <summary>
        ///   Get intersection of a shape with extent. Only one file (Shp or Tab
        ///   which is included) must be opened.
        /// </summary>
        /// <param name="_extent">
        ///   extent
        /// </param>
        /// <param name="_lockInternal2">
        ///   if true, then use Lock(Projection). Use it only when getIntersect
        ///   is used in getTruncatedShape
        /// </param>
        /// <returns>
        ///   new temporary shape or null if not intersection
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual DRAROVEL_Shape getIntersectInternal3D(
            [System.Runtime.InteropServices.In] DRAROVEL_Extent _extent,
            [System.Runtime.InteropServices.In] bool        _lockInternal2
        )
        {
            // Like getIntersectInternal, the 3D form returns null in this class.
            return null;
        }

        /// <summary>
        ///   Gets value of given parameter using old label<br/>
        ///  Value = Name:Field;
        /// </summary>
        /// <returns>
        ///   string containing visible text.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string getLabelOld(
        )
        {
            // buffers_ carries three StringBuilders. Suffix collects the label text, Body the text
            // inside a tag before ':', and Prefix the text after ':' inside a tag.
            FieldFormatting.FieldFormatRequest buffers_ = default( FieldFormatting.FieldFormatRequest ) ;
            char    c_          ;
            int32   x_          ;
            int32   i_, j_      ;
            object  field_      ;
            bool    stop_       ;

            string label_ = "" ;
            // The label settings supply either Value, a template, or Field, a plain field name.
            DRAROVEL_ParamsLabel pL_ = Params.Labels ;

            string arg_ ;
            // A non-empty Value whose first character differs from resource string 34414 is
            // returned unchanged as the label. If that first character matches, Value is parsed as
            // a template. An empty Value makes Field the text to parse.
            if ( !GisDefs.IsStringEmpty ( pL_.Value ) )
            {
                arg_ = pL_.Value ;
                if ( Borland.Delphi.Units.System.CompareStrings(
                       Borland.Delphi.Units.System.CopyStringPart( arg_, GisDefs.StringFirst(), 1 ),
                       Strings.ResourceStrings.ResolveString( 34414 ) ) != 0 )
                {
                    label_ = arg_ ;
                    return label_ ;
                }
            }
            else
                arg_ = pL_.Field ;

            // x_ is the parser state: 0 = start, 1 = literal text, 2 = after a backslash, 3 =
            // inside a tag before ':', 4 = inside a tag after ':'.
            x_ = 0;
            stop_ = false ;
            buffers_.Body = new System.Text.StringBuilder() ;
            buffers_.Prefix = new System.Text.StringBuilder() ;
            buffers_.Suffix = new System.Text.StringBuilder() ;
            try
            {
                // Positions run from StringFirst to StringLast inclusive. The string index
                // subtracts one from each position.
                j_ = GisDefs.StringFirst(  ) ;
                i_ = GisDefs. StringLast( arg_ );
                // An empty arg_ skips the loop, so the label comes out empty.
                if ( i_ >= j_ )
                {
                  // i_ is moved one past the last position so the loop can stop when j_ reaches
                  // it.
                  i_ = i_ + 1 ;
                  do {
                      c_ = arg_[j_ - 1] ;
                      switch ( x_ )
                      {
                        // Only the first character decides the mode. A leading ':' starts template
                        // parsing. Anything else treats the whole of arg_ as a field name, writes
                        // its value to Suffix and stops the loop.
                        case 0: if ( c_ == ':' ) x_ = 1 ;
                                else {
                                        // Example: Field "NAME" gives the text of that field's
                                        // value. A null or empty field gives an empty label.
                                        field_ = GetFieldEx( arg_ );
                                        if ( Borland.Vcl.Units.Variants.VarIsNull( field_ ) )
                                            buffers_.Suffix.Length = 0 ;
                                        else if ( Borland.Vcl.Units.Variants.VarIsEmpty( field_ ) )
                                            buffers_.Suffix.Length = 0 ;
                                        else {
                                            buffers_.Suffix.Length = 0 ;
                                            buffers_.Suffix.Append( Borland.Vcl.VariantHelper.ToString( field_ ) ) ;
                                        }
                                        Borland.Delphi.Units.System.ExceptionObject = null ;
                                        stop_ = true ;
                                     }
                                break;
                        // Literal text goes straight to Suffix. '<' opens a tag and a backslash
                        // starts an escape.
                        case 1: { if ( c_ == '<' ) x_ = 3 ;
                                  else if ( c_ == '\\' ) x_ = 2 ;
                                  else buffers_.Suffix.Append( c_ ) ;
                                  break ;
                                }
                        // After a backslash, 'n' or a carriage return turns into "<BR>", and any
                        // other character is copied literally. Example: ":a\nb" gives "a<BR>b".
                        case 2: { if ( c_ == 'n' ) {
                                   buffers_.Suffix.Append( '<' ) ;
                                   buffers_.Suffix.Append( 'B' ) ;
                                   buffers_.Suffix.Append( 'R' ) ;
                                   buffers_.Suffix.Append( '>' ) ;
                                 }
                                 else if ( c_ == '\r' ) {
                                   buffers_.Suffix.Append( '<' ) ;
                                   buffers_.Suffix.Append( 'B' ) ;
                                   buffers_.Suffix.Append( 'R' ) ;
                                   buffers_.Suffix.Append( '>' ) ;
                                 }
                                 else
                                   buffers_.Suffix.Append( c_ ) ;
                                 x_ = 1 ;
                                 break ;
                        }
                        // Tag text before ':' goes into Body. A '>' before any ':' closes the tag,
                        // leaves Body as collected and adds nothing to Suffix.
                        case 3: { switch ( c_ )
                                  {
                                    case ':':
                                      { x_ = 4 ;
                                        break ;
                                      }
                                    case '>':
                                      { x_ = 1 ;
                                        break ;
                                      }
                                    default:
                                      { buffers_.Body.Append( c_ ) ;
                                        break ;
                                      }
                                  }
                                  break ;
                        }
                        // After ':', spaces are skipped and other characters go into Prefix until
                        // '>'.
                        case 4: { switch ( c_ )
                                  {
                                    case ' ':
                                      break ;
                                    // At '>', AppendFieldText receives the collected buffers
                                    // together with this shape. Body and Prefix are then cleared
                                    // so the next tag starts empty.
                                    case '>':
                                      { AppendFieldText( ref buffers_, this ) ;
                                        buffers_.Body.Length   = 0 ;
                                        buffers_.Prefix.Length = 0 ;
                                        x_          = 1 ;
                                        break ;
                                      }
                                    default:
                                      { buffers_.Prefix.Append( c_ ) ;
                                        break ;
                                      }
                                  }
                                  break ;
                        }
                      }
                    // The loop also ends early once state 0 has resolved a plain field name.
                    j_ = ( j_ + 1 ) ;
                  } while ( !stop_ && ( j_ != i_ ) );
                }
            }
            finally
            {
                // The finally block reads Suffix before freeing it, so the text built so far still
                // becomes the label if parsing throws.
                label_ = buffers_.Suffix.ToString() ;
                // Each StringBuilder goes through FreeObject by ref, and whatever the reference
                // holds afterwards is written back into buffers_.
                object release_ = buffers_.Body ;
                GisDefs.FreeObject( ref release_ ) ;
                buffers_.Body = release_ as System.Text.StringBuilder ;
                release_ = buffers_.Prefix ;
                GisDefs.FreeObject( ref release_ ) ;
                buffers_.Prefix = release_ as System.Text.StringBuilder ;
                release_ = buffers_.Suffix ;
                GisDefs.FreeObject( ref release_ ) ;
                buffers_.Suffix = release_ as System.Text.StringBuilder ;
            }

            // Returns the Suffix text, or arg_ itself in the early-return case above.
            return label_ ;
        }

        /// <summary>
        ///   Gets value of given parameter using a label template with
        ///   {Field:Format} entries.
        /// </summary>
        /// <returns>
        ///   string containing visible text.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal string getLabelInternal(
        )
        {
            Messages.MessageRecord state_ = default( Messages.MessageRecord ) ;
            char    c_          ;
            int32   x_          ;
            object  field_      ;
            System.Text.StringBuilder format_, name_, buf_ ;

            // An empty template, or one whose first character matches resource string 34420, is
            // passed to getLabelOld. Any other template is parsed here.
            string label_ = "" ;
            DRAROVEL_ParamsLabel pL_ = Params.Labels ;

            // With no Value, getLabelOld falls back to the Field setting.
            if ( GisDefs.IsStringEmpty ( pL_.Value ) )
            {
                label_ = getLabelOld() ;
            }
            else
            {
                // state_ carries the template in Text and the read position in Code; NextChar
                // advances through it.
                state_.Text = pL_.Value ;
                if ( Borland.Delphi.Units.System.CompareStrings(
                       Borland.Delphi.Units.System.CopyStringPart( state_.Text, GisDefs.StringFirst(), 1 ),
                       Strings.ResourceStrings.ResolveString( 34420 ) ) == 0 )
                {
                    label_ = getLabelOld() ;
                }
                else
                {
                    x_ = 0 ;
                    format_ = new System.Text.StringBuilder() ;
                    name_   = new System.Text.StringBuilder() ;
                    buf_    = new System.Text.StringBuilder() ;
                    try
                    {
                        // Code starts one before the first position, so the first NextChar call
                        // returns the first character.
                        state_.Code = GisDefs.StringFirst() - 1 ;
                        c_ = NextChar( ref state_ ) ;
                        // NextChar returns '\0' at the end of the text, which ends parsing. An
                        // empty template therefore gives an empty label.
                        if ( c_ != '\0' )
                        {
                            do {
                                switch ( x_ )
                                {
                                  // States: 0 copies text, 1 collects a field name after '{', 2
                                  // collects a format after ':', and 3 inserts the value once '}'
                                  // is reached.
                                  case 0: { if ( c_ == '{' ) {
                                              x_ = 1 ;
                                              c_ = NextChar( ref state_ ) ;
                                            }
                                            else {
                                              buf_.Append( c_ ) ;
                                              c_ = NextChar( ref state_ ) ;
                                            }
                                            break ;
                                  }
                                  // A '}' in state 1 or 2 is not consumed there. State 3 consumes
                                  // it after the value is inserted.
                                  case 1: { if ( c_ == ':' ) {
                                              x_ = 2 ;
                                              c_ = NextChar( ref state_ ) ;
                                            }
                                            else if ( c_ == '}' )
                                              x_ = 3 ;
                                            else {
                                              name_.Append( c_ ) ;
                                              c_ = NextChar( ref state_ ) ;
                                            }
                                            break ;
                                  }
                                  // Everything up to '}', colons included, becomes the format
                                  // string.
                                  case 2: { if ( c_ == '}' )
                                              x_ = 3 ;
                                            else {
                                              format_.Append( c_ ) ;
                                              c_ = NextChar( ref state_ ) ;
                                            }
                                            break ;
                                  }
                                  // Example: "Pop {POP:N0}!" appends "Pop ", then the formatted
                                  // value of POP with format "N0", then "!". "{X}" uses an empty
                                  // format.
                                  case 3: { x_ = 0 ;
                                            // The field name is the collected name text, passed to
                                            // GetFieldEx as it stands.
                                            field_ = GetFieldEx( name_.ToString() ) ;
                                            // A null or empty field value adds nothing, but the
                                            // text around it is kept.
                                            if ( !Borland.Vcl.Units.Variants.VarIsNull( field_ ) &&
                                                 !Borland.Vcl.Units.Variants.VarIsEmpty( field_ ) )
                                              buf_.Append( DRAROVEL_StringFormat.Format( format_.ToString(), field_ ) ) ;
                                            // Name and format are reset so each {…} entry is read
                                            // independently.
                                            format_.Length = 0 ;
                                            name_.Length   = 0 ;
                                            // This NextChar moves past the closing '}'. A template
                                            // that ends inside "{…" leaves the loop at '\0'
                                            // without inserting that field.
                                            c_ = NextChar( ref state_ ) ;
                                            break ;
                                  }
                                }
                            } while ( c_ != '\0' ) ;
                        }
                    }
                    finally
                    {
                        // The label is taken in finally, so the text built up to an exception is
                        // still returned.
                        label_ = buf_.ToString() ;
                        object release_ = format_ ;
                        GisDefs.FreeObject( ref release_ ) ;
                        format_ = release_ as System.Text.StringBuilder ;
                        release_ = name_ ;
                        GisDefs.FreeObject( ref release_ ) ;
                        name_ = release_ as System.Text.StringBuilder ;
                        release_ = buf_ ;
                        GisDefs.FreeObject( ref release_ ) ;
                        buf_ = release_ as System.Text.StringBuilder ;
                    }
                }
            }

            return label_ ;
        }

        /// <summary>
        ///   Draw a marker.
        /// </summary>
        /// <param name="_size">
        ///   object size
        /// </param>
        /// <param name="_pt">
        ///   point of draw
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void drawMarker(
            [System.Runtime.InteropServices.In] int32    _size,
            [System.Runtime.InteropServices.In] Borland.Vcl.TPoint _pt
        )
        {
            // Draws the marker in the normal, not-selected mode.
            drawMarker( _size, _pt, false ) ;
        }

        /// <summary>
        ///   Draw a marker.
        /// </summary>
        /// <param name="_size">
        ///   object size
        /// </param>
        /// <param name="_pt">
        ///   point of draw
        /// </param>
        /// <param name="_asselected">
        ///   should be drawn as selected
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void drawMarker(
            [System.Runtime.InteropServices.In] int32    _size,
            [System.Runtime.InteropServices.In] Borland.Vcl.TPoint _pt,
            [System.Runtime.InteropServices.In] bool     _asselected
        )
        {
            // marker_ carries the screen location and, in Order, the marker size handed to
            // DrawMarker.
            PointOrdering.IndexedPoint marker_ = default( PointOrdering.IndexedPoint ) ;
            int             w;

            marker_.Location = _pt;
            // A size of 0 draws nothing, not even the selection frame.
            if ( _size != 0 ) {
                marker_.Order = _size;
                DRAROVEL_Viewer     oViewer = Viewer;
                    // The marker itself is drawn only in the normal mode. Drawing as selected adds
                    // just the frame.
                    if
                    ( !_asselected ) {
                            // Background mode 1 is set for the marker call, and the mode returned
                            // by SetBkMode is put back afterwards.
                            w = Viewer.Canvas.SetBkMode( 1 /* transparent */ );
                            DrawMarker( ref marker_, this );
                            Viewer.Canvas.SetBkMode(w);
                    }

                // A frame is drawn when the caller asks for selected mode or the shape itself is
                // selected.
                if ( _asselected || IsSelected ) {
                        // w is the viewer's selection width converted from twips to pixels. Half
                        // of it is added beyond the marker's half size on each side.
                        w = Viewer.TwipsToPixels( ( oViewer ).SelectionWidth )  ;
                        // Example: point (100,50), size 10 and w 2 give the rectangle from (94,44)
                        // to (106,56).
                        Borland.Vcl.TRect rect_ = GisDefs.ConvertRectEx(
                                            marker_.Location.X - ( marker_.Order / 2 ) - ( w / 2 ),
                                            marker_.Location.Y - ( marker_.Order / 2 ) - ( w / 2 ),
                                            marker_.Location.X + ( marker_.Order / 2 ) + ( w / 2 ),
                                            marker_.Location.Y + ( marker_.Order / 2 ) + ( w / 2 ) ) ;
                        oViewer.Canvas.DrawSelectionRectangle(
                                    rect_,
                                    oViewer.SelectionColor,
                                    oViewer.SelectionOutlineOnly ) ;
                }
            }
        }

        /// <summary>
        ///   Get a fast copy of a shape which is restricted to a visible area or
        ///    to a current viewer area. This function is meant to speed up
        ///    painting. Cached shape index will not be prepared to allow speed
        ///    improvements in opening shape.
        /// </summary>
        /// <param name="_restrictive">
        ///   if 1 then get a shape which is restricted to a visible area;
        ///   if 0 then get a shape which is restricted to current viewer area;
        ///   if 2 then get entire visible area
        /// </param>
        /// <returns>
        ///   shape copy
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal DRAROVEL_Shape getTruncatedShape(
            [System.Runtime.InteropServices.In] int32 _restrictive
        )
        {
            // Returns this shape when it fits the chosen extent. Otherwise it returns the result
            // of getIntersectInternal, which is null in this class. freeTruncatedShape releases
            // only a result that is not this shape.
            DRAROVEL_Viewer oViewer = Viewer;
            DRAROVEL_Extent ext_;
            double d_ ;

            // Any value other than 1 or 2 falls to the screen-based default.
            switch ( _restrictive ) {
                    case 1:  /* GIS_RESTRICT_EXTENT, extent + 1 inch */
                            // d_ is one inch (1440 twips) in pixels divided by Zoom, the pixels
                            // per map unit, which gives map units. Example: 96 pixels at zoom 2
                            // widens each side by 48.
                            d_ = oViewer.TwipsToPixels( 1440 ) / oViewer.Zoom;

                            ext_ = oViewer.VisibleExtent ;
                            ext_.XMin -= d_ ;
                            ext_.YMin -= d_ ;
                            ext_.XMax += d_ ;
                            ext_.YMax += d_ ;
                            break ;
                    // Mode 2 uses the visible extent exactly, with no margin.
                    case 2:
                            ext_ = oViewer.VisibleExtent;
                            break;
                    default: /* GIS_RESTRICT_SCREEN, restrict to screen */
                            {
                                    // A shape spanning under 16000 pixels in both X and Y is
                                    // returned whole, without any extent test.
                                    DRAROVEL_Extent extent_ = ProjectedExtent;
                                    if ( ( ( extent_.XMax - extent_.XMin ) * Viewer.Zoom ) < 16000.0f &&
                                         ( ( extent_.YMax - extent_.YMin ) * Viewer.Zoom ) < 16000.0f
                                       )
                                    return this;

                                    // Larger shapes are clipped to the canvas clip rectangle grown
                                    // by 16000 pixels on every side, converted back to map
                                    // coordinates.
                                    System.Drawing.Rectangle clip_ = Viewer.Canvas.ClipRect ;
                                    ext_ = oViewer.ScreenToMapRect(
                                           GisDefs.ConvertRect(
                                              ( clip_.Left - 16000 ),
                                              ( clip_.Top - 16000 ),
                                              ( clip_.Right + 16000 ),
                                              ( clip_.Bottom + 16000 ) ) ) ;
                                    break;
                            }
            }

            // A shape lying fully inside the chosen extent is returned as is. Otherwise the
            // intersection is requested with the lock flag set to true.
            if ( IsInsideExtent( ext_, DRAROVEL_InsideType.gisInsideTypeFull ) )
            return this;
            else
                return getIntersectInternal( ext_, true );
        }

        /// <summary>
        ///   Check if the point is outside the visible envelope of the shape
        ///   (+/- 16000, +/- 16000).
        /// </summary>
        /// <param name="_ptg">
        ///   point to be tested
        /// </param>
        /// <param name="_restrictive">
        /// 	 if 1 then get a shape which is restricted to a visible extent;
        /// 	 if 0 then get a shape which is restricted to current viewer
        ///   extent;
        /// 	 if 2 then get entire visible area
        /// </param>
        /// <returns>
        ///   If True, then point is to be omitted during drawing.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal bool isTruncatedPoint(
            [System.Runtime.InteropServices.In] DRAROVEL_Point _ptg,
            [System.Runtime.InteropServices.In] int32       _restrictive
        )
        {
            DRAROVEL_Viewer oViewer;

            double d_;

            // With no viewer, the point counts as truncated and is omitted.
            bool result_ = true;
            oViewer = Viewer;
            if ( ( oViewer ) is not null ) {
                    switch ( _restrictive )
                    {
                        case 1:  /* GIS_RESTRICT_EXTENT, extent + 1 inch */
                            {
                                // Mode 1 adds one inch, converted to map units as in
                                // getTruncatedShape, around the visible extent.
                                d_ = oViewer.TwipsToPixels( 1440 ) / oViewer.Zoom;
                                DRAROVEL_Extent extent_ = oViewer.VisibleExtent ;
                                extent_.XMin -= d_ ;
                                extent_.YMin -= d_ ;
                                extent_.XMax += d_ ;
                                extent_.YMax += d_ ;

                                // The result is the inverse of the inside test, so true means the
                                // point lies outside and is skipped.
                                result_ = !GisLayerVector.GisIsPointInsideExtent ( _ptg, extent_ );
                                break ;
                            }
                        // Mode 2 tests against the visible extent without a margin.
                        case 2:
                            {
                                DRAROVEL_Extent extent_ = oViewer.VisibleExtent;
                                result_ = !GisLayerVector.GisIsPointInsideExtent ( _ptg, extent_ );
                                break ;
                            }
                        // Any other mode uses the clip rectangle grown by 16000 pixels on each
                        // side, the same box getTruncatedShape uses for large shapes.
                        default: /* GIS_RESTRICT_SCREEN, restrict to screen */
                            {
                                System.Drawing.Rectangle clip_ = oViewer.Canvas.ClipRect ;
                                DRAROVEL_Extent extent_ = oViewer.ScreenToMapRect(
                                            GisDefs.ConvertRect(
                                            ( clip_.Left - 16000 ),
                                            ( clip_.Top - 16000 ),
                                            ( clip_.Right + 16000 ),
                                            ( clip_.Bottom + 16000 ) ) );

                                result_ = !GisLayerVector.GisIsPointInsideExtent ( _ptg, extent_ );
                                break ;
                            }
                    }
            }

            // result_ stays true only when there is no viewer or the point is outside the chosen
            // extent.
            return result_ ;
        }

        /// <summary>
        ///   Free shape obtain using getTruncatedShape.
        /// </summary>
        /// <param name="_shape">
        ///   obtained shape
        /// </param>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void freeTruncatedShape(
            ref DRAROVEL_Shape _shape
        )
        {
            // Null, and this shape itself as returned by getTruncatedShape, are left alone. Only a
            // separate copy is freed.
            if ( ( _shape != null ) && ( !object.Equals( _shape, this) ) )
            {
                object release_ = _shape;
                // FreeObject works on the ref variable, and the caller's reference is then set
                // from what that variable holds afterwards.
                LorlaRel.NDK.Units.GisDefs.FreeObject( ref release_ );
                _shape = release_ as DRAROVEL_Shape;
            }
        }

        /// <summary>
        ///   Prepare canvas for tracking points drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void prepareTrackingPoints(
        )
        {
            // Each prepare method resets brush and pen first, then copies style, colour and pen
            // width from one editor style. Any attribute not copied is therefore left in its reset
            // state.
            Viewer.Canvas.Brush.Reset() ;
            Viewer.Canvas.Brush.Style = Viewer.Editor.EditingPointsStyle.TrackingPoints.BrushStyle ;
            Viewer.Canvas.Brush.Color = Viewer.Editor.EditingPointsStyle.TrackingPoints.BrushColor ;
            Viewer.Canvas.Pen.Reset() ;
            Viewer.Canvas.Pen.Style = Viewer.Editor.EditingPointsStyle.TrackingPoints.PenStyle ;
            Viewer.Canvas.Pen.Color = Viewer.Editor.EditingPointsStyle.TrackingPoints.PenColor ;
            Viewer.Canvas.Pen.Width = Viewer.Editor.EditingPointsStyle.TrackingPoints.PenWidth ;
        }

        /// <summary>
        ///   Prepare canvas for editing lines drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void prepareEditingLines(
        )
        {
            // Uses the editor's EditingLinesStyle instead of one of the point styles.
            Viewer.Canvas.Brush.Reset() ;
            Viewer.Canvas.Brush.Style = Viewer.Editor.EditingLinesStyle.BrushStyle ;
            Viewer.Canvas.Brush.Color = Viewer.Editor.EditingLinesStyle.BrushColor ;
            Viewer.Canvas.Pen.Reset() ;
            Viewer.Canvas.Pen.Style = Viewer.Editor.EditingLinesStyle.PenStyle ;
            Viewer.Canvas.Pen.Color = Viewer.Editor.EditingLinesStyle.PenColor ;
            Viewer.Canvas.Pen.Width = Viewer.Editor.EditingLinesStyle.PenWidth ;
        }

        /// <summary>
        ///   Prepare canvas for editing points active drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void prepareEditingPointsActive(
        )
        {
            // Active points are the points of the part whose index equals Editor.Part.
            Viewer.Canvas.Brush.Reset() ;
            Viewer.Canvas.Brush.Style = Viewer.Editor.EditingPointsStyle.ActivePoints.BrushStyle ;
            Viewer.Canvas.Brush.Color = Viewer.Editor.EditingPointsStyle.ActivePoints.BrushColor ;
            Viewer.Canvas.Pen.Reset() ;
            Viewer.Canvas.Pen.Style = Viewer.Editor.EditingPointsStyle.ActivePoints.PenStyle ;
            Viewer.Canvas.Pen.Color = Viewer.Editor.EditingPointsStyle.ActivePoints.PenColor ;
            Viewer.Canvas.Pen.Width = Viewer.Editor.EditingPointsStyle.ActivePoints.PenWidth ;
        }

        /// <summary>
        ///   Prepare canvas for editing points inactive drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void prepareEditingPointsInactive(
        )
        {
            // Used for points of every part other than Editor.Part.
            Viewer.Canvas.Brush.Reset() ;
            Viewer.Canvas.Brush.Style = Viewer.Editor.EditingPointsStyle.InactivePoints.BrushStyle ;
            Viewer.Canvas.Brush.Color = Viewer.Editor.EditingPointsStyle.InactivePoints.BrushColor ;
            Viewer.Canvas.Pen.Reset() ;
            Viewer.Canvas.Pen.Style = Viewer.Editor.EditingPointsStyle.InactivePoints.PenStyle ;
            Viewer.Canvas.Pen.Color = Viewer.Editor.EditingPointsStyle.InactivePoints.PenColor ;
            Viewer.Canvas.Pen.Width = Viewer.Editor.EditingPointsStyle.InactivePoints.PenWidth ;
        }

        /// <summary>
        ///   Prepare canvas for editing points selected drawing.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void prepareEditingPointsSelected(
        )
        {
            // Used only for the single point at Editor.PointPos, which is drawn last.
            Viewer.Canvas.Brush.Reset() ;
            Viewer.Canvas.Brush.Style = Viewer.Editor.EditingPointsStyle.SelectedPoints.BrushStyle ;
            Viewer.Canvas.Brush.Color = Viewer.Editor.EditingPointsStyle.SelectedPoints.BrushColor ;
            Viewer.Canvas.Pen.Reset() ;
            Viewer.Canvas.Pen.Style = Viewer.Editor.EditingPointsStyle.SelectedPoints.PenStyle ;
            Viewer.Canvas.Pen.Color = Viewer.Editor.EditingPointsStyle.SelectedPoints.PenColor ;
            Viewer.Canvas.Pen.Width = Viewer.Editor.EditingPointsStyle.SelectedPoints.PenWidth ;
        }

        /// <summary>
        ///   Draw a shape editing points.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal void drawEditingPointsWithoutLines(
        )
        {
            // X_ and Y_ receive each point's map coordinates from GetPointEx. pt_ supplies Z for
            // the optional Z label.
            double X_ = 0, Y_ = 0 ;

            int32 i_, j_, last_, parts_, x_, y_, px_, py_, szx_, szy_, dszx_, dszy_ ;
            double f_, f2_, f3_ ;
            DRAROVEL_Extent ext_ ;
            DRAROVEL_Point3D pt_ ;

            int wsize_, wwsize_;
            // Hidden, deleted and empty shapes draw nothing.
            if ( IsHidden || IsDeleted || IsEmpty )
                return;

            DRAROVEL_Viewer oViewer = Viewer;

            // Only points inside the viewer's visible extent are drawn.
            ext_ = oViewer.VisibleExtent ;
            // wsize_ is the marker half-size in pixels, converted from the twip value given here.
            wsize_ = Viewer.TwipsToPixels( -3 ) ;
            // The font is set once, up front, for the point number and Z labels.
            oViewer.Canvas.Font.Name = Strings.ResourceStrings.ResolveString( 34486 ) ;
            oViewer.Canvas.Font.Size = 7 ;
            oViewer.Canvas.Font.Color = GisDefs.ConvertColor( GisDefs.GisSafeColor( ( Borland.Vcl.TColor )16777215));
            f3_ = oViewer.Zoom;
            // A zoom of zero or less would break the pixel conversion, so drawing is stopped
            // through Abort.
            if ( f3_ <= 0 )
                Borland.Vcl.Units.SysUtils.Abort();

            // The pixel origin x_ and y_ add the viewport offset and the print shift.
            System.Drawing.Point point_ = oViewer.ViewportOffset ;
            Borland.Vcl.TPoint shift_ = oViewer.PrintShiftPt ;
            x_ = ( point_.X + shift_.X) ;
            System.Drawing.Point point2_ = oViewer.ViewportOffset ;
            Borland.Vcl.TPoint shift2_ = oViewer.PrintShiftPt ;
            y_ = ( point2_.Y + shift2_.Y) ;
            // f_ and f2_ shift map coordinates relative to the extent's left and top edges, less
            // the viewport. Y is mirrored because screen Y grows downwards.
            f_  = -oViewer.Extent.XMin - oViewer.Viewport.X ;
            f2_ = oViewer.Extent.YMax - oViewer.Viewport.Y ;

            // Parts are drawn in order, and empty parts are skipped.
            parts_ = GetNumParts() ;
            for ( i_ = 0 ; i_ < parts_ ; i_++ ) {
                if ( GetPartSize( i_ ) > 0 ) {
                        // For polygons the final point of each part is not drawn. Other shapes
                        // draw every point.
                        if ( ( this ) is DRAROVEL_ShapePolygon ) {
                                last_ = (GetPartSize( i_ ) - 2 );
                            }
                            else {
                                last_ = ( GetPartSize( i_ ) - 1 ) ;
                            }
                            // The last-drawn positions start at -1000 so the first point of a part
                            // is never treated as too close.
                            szx_ = -1000 ;
                            szy_ = -1000 ;
                            dszx_ = -1000 ;
                            dszy_ = -1000 ;
                            for ( j_ = 0 ; j_ <= last_ ; j_++ ) {
                                // GetPointEx gives the point's 2D coordinates, and GetPoint3D
                                // supplies the Z used for the optional label.
                                GetPointEx( i_, j_, ref X_, ref Y_ );
                                pt_ = GetPoint3D( i_, j_ );
                                // Points outside the visible extent are skipped before any pixel
                                // conversion.
                                if ( ( ( X_ < ext_.XMin ) ||
                                       ( X_ > ext_.XMax ) ) ||
                                     ( ( Y_ < ext_.YMin ) ||
                                       ( Y_ > ext_.YMax ) )
                                   )
                                    continue;
                                // Example: extent XMin 0, viewport X 0, zoom 2 and no offsets turn
                                // X = 10 into px 20. Y is handled the same way from YMax
                                // downwards.
                                px_ = ( int32 )( Borland.Delphi.Units.System.TruncToInt64( ( X_ + f_ ) * f3_ ) + x_ ) ;
                                py_ = ( int32 )( Borland.Delphi.Units.System.TruncToInt64( ( -Y_ + f2_ ) * f3_ ) + y_ ) ;

                                // The style is chosen for each point, because the Z label below
                                // changes the brush colour.
                                if ( i_ == oViewer.Editor.Part )
                                    prepareEditingPointsActive() ;
                                else
                                    prepareEditingPointsInactive() ;

                                // A point whose Manhattan distance from the last drawn marker is
                                // less than twice wsize_ is skipped to avoid overlapping markers.
                                if (
                                        ( Math.Abs( szx_ - px_ ) +
                                          Math.Abs( py_  - szy_ ) ) < ( 2 * wsize_ )
                                   )
                                    continue;
                                // Only a point that gets drawn updates the reference position for
                                // this spacing test.
                                szx_ = px_ ;
                                szy_ = py_ ;
                                oViewer.Canvas.Ellipse(
                                            ( px_ - wsize_ ),
                                            ( py_ - wsize_ ),
                                            ( px_ + wsize_ ),
                                            ( py_ + wsize_ ) );

                                // Labels use a wider spacing, twice the font height, so numbers do
                                // not overlap even where markers still fit.
                                if
                                (
                                ( Math.Abs( dszx_ - px_ ) +
                                        Math.Abs( py_  - dszy_ ) ) <
                                    ( 2 * Math.Abs(oViewer.Canvas.Font.Height) )
                                )
                                    continue;

                                dszx_ = px_;
                                dszy_ = py_;
                                // Numbers show the point's index j_ within its part, placed to the
                                // lower right of the marker.
                                if ( Viewer.Editor.ShowPointsNumbers ) {
                                    oViewer.Canvas.TextOut(
                                            px_ + wsize_ ,
                                            py_ + wsize_ ,
                                            Convert.ToString( j_ ) );
                                    /* show the Z coordinate */
                                    if ( Viewer.Editor.ShowPoints3D ) {

                                        // Z values with an absolute size above 1e-15 get one brush
                                        // colour, and values at or near zero another.
                                        if ( Math.Abs( pt_.Z ) > 1.0e-15 )
                                            oViewer.Canvas.Brush.Color = GisDefs.ConvertColor( ( Borland.Vcl.TColor )32896);
                                        else
                                            oViewer.Canvas.Brush.Color = GisDefs.ConvertColor( ( Borland.Vcl.TColor )255);

                                        // The text width, measured with format 34500, places the Z
                                        // label to the left of the marker so that it ends before
                                        // it.
                                        wwsize_ = oViewer.Canvas.TextWidth(
                                            Borland.Vcl.Units.SysUtils.Format(
                                                Strings.ResourceStrings.ResolveString( 34500 ),
                                                new object[] { pt_.Z } ) );
                                        // The drawn Z text uses format 34512 and sits above and
                                        // left of the marker by twice wsize_.
                                        oViewer.Canvas.TextOut(
                                            ( px_ - ( wsize_ << 1 ) - wwsize_) ,
                                            ( py_ - ( wsize_ << 1 ) ) ,
                                            Borland.Vcl.Units.SysUtils.Format(
                                                Strings.ResourceStrings.ResolveString( 34512 ),
                                                new object[] { pt_.Z } ) );

                                    }
                                }
                            }
                    }
            }

            // The selected point is drawn only if PointPos is a valid index in the editor's
            // current part.
            if
            (
                ( oViewer.Editor.PointPos >= 0 ) &&
                ( oViewer.Editor.PointPos <
                    GetPartSize( oViewer.Editor.Part )
                )
            )
            {
                // The selected style is applied after all other markers have been drawn, so the
                // selected point is painted over them.
                prepareEditingPointsSelected();
                GetPointEx(
                    oViewer.Editor.Part,
                    oViewer.Editor.PointPos,
                    ref X_,
                    ref Y_
                );
                // The selected point also has to lie inside the visible extent to be drawn.
                if
                (
                    ( X_ >= ext_.XMin ) &&
                    ( X_ <= ext_.XMax ) &&
                    ( Y_ >= ext_.YMin ) &&
                    ( Y_ <= ext_.YMax )
                )
                {
                    // Uses the same map-to-pixel conversion as the main loop.
                    px_ = ( int32 )( Borland.Delphi.Units.System.TruncToInt64( ( X_ + f_ ) * f3_ ) + x_ ) ;
                    py_ = ( int32 )( Borland.Delphi.Units.System.TruncToInt64( ( -Y_ + f2_ ) * f3_ ) + y_ ) ;
                    oViewer.Canvas.Ellipse(
                        px_ - wsize_,
                        py_ - wsize_,
                        px_ + wsize_,
                        py_ + wsize_
                    );
                }
            }
        }

        /// <summary>
		/// Prepare local buffer for faster drawing. Inner method for testing purposes.
		/// Every part goes through prepareDrawBufPart, one after the other, into the viewer's
		/// DrawBuf; PartsBuf gets the number of screen points of each part and HolesBuf 1 for a
		/// part that left any point to draw, 0 for one that left none.
		/// </summary>
		/// <param name="_max_tlrnc">
        /// maximum generalization tolerance (in pixels, as prepareDrawBufPart takes it)
        /// </param>
		/// <param name="_act_part_no">
        /// index of part currently prepared (when returned False); when returned True, the
        /// number of parts prepared
        /// </param>
        /// <returns>
        /// True if preparation of all part is completed
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected internal virtual bool prepareDrawBuf(
            [System.Runtime.InteropServices.In]  int32  _max_tlrnc,
            ref int32 _act_part_no
        )
        {
            // Parts are written one after another into one shared DrawBuf, and size_ is the
            // running point count across all parts.
            DRAROVEL_Viewer oViewer = Viewer ;
            int32 parts_ = GetNumParts() ;
            // size_ starts at 0, so the first part is written from the start of DrawBuf.
            int32 size_ = 0 ;
            int32 start_ ;
            bool result_ = true ;

            // The part buffers only grow; the drawing code reads the first parts_ entries.
            if ( ( oViewer.PartsBuf == null ) || ( oViewer.PartsBuf.Length < parts_ ) )
                Array.Resize( ref oViewer.PartsBuf, parts_ ) ;
            if ( ( oViewer.HolesBuf == null ) || ( oViewer.HolesBuf.Length < parts_ ) )
                Array.Resize( ref oViewer.HolesBuf, parts_ ) ;

            // The ref parameter is the loop counter itself. After a failure it holds the failing
            // part's index, and after success it equals parts_.
            for ( _act_part_no = 0 ; _act_part_no < parts_ ; _act_part_no++ )
            {
                // start_ records where this part begins, so its point count can be taken
                // afterwards.
                start_ = size_ ;
                // Stops at the first part that cannot get buffer space. Entries for later parts
                // keep whatever they held before.
                if ( !prepareDrawBufPart( _max_tlrnc, _act_part_no, ref size_ ) )
                {
                    result_ = false ;
                    break ;
                }
                // Example: parts of 5 and 3 points with nothing dropped give PartsBuf [5, 3] and a
                // total of 8.
                oViewer.PartsBuf[ _act_part_no ] = size_ - start_ ;
                if ( size_ > start_ )
                    oViewer.HolesBuf[ _act_part_no ] = 1 ;
                else
                    oViewer.HolesBuf[ _act_part_no ] = 0 ;
            }
            // True only when every part was prepared.
            return result_ ;
        }

        /// <summary>
		/// Size of updated curve part buffer.
		/// The points of part _part_no are converted with the viewer's MapToScreen and written to
		/// the viewer's DrawBuf from index _cur_size on (DrawBuf grows when too short). A point
		/// within _max_tlrnc pixels (in X and in Y) of the last point written for the part is
		/// left out, so 0 drops only repeats of the same screen point; the last point of the part
		/// is still written unless it is that same screen point, taking the place of a skipped
		/// neighbour. Points marked as gaps (a coordinate above 1e+30) are left out.
		/// </summary>
		/// <param name="_max_tlrnc">
        /// maximum generalization tolerance
        /// </param>
        /// <param name="_part_no">
        /// part number
        /// </param>
		/// <param name="_cur_size">
        /// size of curve: on entry the number of DrawBuf points already in use (where the part
        /// starts), on return that number plus the points of the part
        /// </param>
		/// <returns>
        /// if false then out of memory error
        /// </returns>
         [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
         protected internal virtual bool prepareDrawBufPart(
             [System.Runtime.InteropServices.In]  int32  _max_tlrnc,
             [System.Runtime.InteropServices.In]  int32  _part_no,
             ref int32 _cur_size
         )
         {
             DRAROVEL_Viewer oViewer = Viewer ;
             int32 size_ = GetPartSize( _part_no ) ;
             // start_ keeps the entry value of _cur_size. The tolerance test applies only to
             // points written after it, and a part's first point is never replaced.
             int32 start_ = _cur_size ;
             int32 i_, dx_, dy_ ;
             double x_ = 0, y_ = 0 ;
             System.Drawing.Point pt_ ;

             try
             {
                 // DrawBuf is resized to start_ plus the part's full point count, an upper bound
                 // because points are only ever dropped. It never shrinks.
                 if ( ( oViewer.DrawBuf == null ) || ( oViewer.DrawBuf.Length < start_ + size_ ) )
                     Array.Resize( ref oViewer.DrawBuf, start_ + size_ ) ;
             }
             catch ( OutOfMemoryException )
             {
                 // On running out of memory, _cur_size is still unchanged and nothing from this
                 // part has been written.
                 return false ;
             }

             // Every point is visited, whether it is kept or not, so the last index can be
             // recognised.
             for ( i_ = 0 ; i_ < size_ ; i_++ )
             {
                 GetPointEx( _part_no, i_, ref x_, ref y_ ) ;
                 if ( ( x_ > 1e+30 ) || ( y_ > 1e+30 ) )
                     continue ;
                 pt_ = oViewer.MapToScreen( GisDefs.GisPoint( x_, y_ ) ) ;

                 // The first point written for a part is always kept, because there is no earlier
                 // point of the part to compare with.
                 if ( _cur_size > start_ )
                 {
                     dx_ = Math.Abs( pt_.X - oViewer.DrawBuf[ _cur_size - 1 ].X ) ;
                     dy_ = Math.Abs( pt_.Y - oViewer.DrawBuf[ _cur_size - 1 ].Y ) ;
                     // Example with tolerance 2: after (10,10), the point (11,12) has dx 1 and dy
                     // 2 and counts as close.
                     if ( ( dx_ <= _max_tlrnc ) && ( dy_ <= _max_tlrnc ) )
                     {
                         // A close point is skipped unless it is the part's last point and differs
                         // from the previous point. In that case it is written instead of the
                         // previous point.
                         if ( ( i_ < size_ - 1 ) || ( ( dx_ == 0 ) && ( dy_ == 0 ) ) )
                             continue ;
                         // The end of the part replaces the close point before it, but never
                         // the first point of the part.
                         if ( _cur_size - start_ > 1 )
                             _cur_size-- ;
                     }
                 }

                 // DrawBuf entries are TPoint values copied from the MapToScreen result.
                 oViewer.DrawBuf[ _cur_size ] = Borland.Vcl.TPoint.Create( pt_.X, pt_.Y ) ;
                 _cur_size++ ;
             }
             // Returns true whenever DrawBuf could be sized, even if every point of the part was a
             // gap.
             return true ;
         }
    }
}
