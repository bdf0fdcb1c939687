/*
 * Private static helpers for a vector shape cover joined-table lookup, field text formatting,
 * marker drawing, extent calculation, angle math and label placement. Each helper takes the shape
 * and a by-ref context struct, so results and cursor positions persist in the caller's struct
 * between calls. Label drawing reads a field-driven size and position first, then passes the
 * chosen position to DrawLabel2. DrawLabel2 lets a layer event move the label, reserves its
 * corners with the viewer's label register, then draws the frame and text. Marker drawing builds
 * each corner from the point's location offset by its Order divided by small signed divisors.
 */
using System;
using System.Diagnostics.CodeAnalysis;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using LorlaRel.NDK;
using LorlaRel.NDK.Units;
namespace LorlaRel.NDK {
    public abstract partial class DRAROVEL_Shape : DRAROVEL_ShapeAbstract {

        /// <summary>
        /// Prepares the join cursor only on the first call for a context, when Ordinal is zero or
        /// negative; later calls change nothing and return false. On that first call, Restart
        /// starts as true and is cleared only when the current foreign-key value is not greater
        /// than __ctx.Previous. Otherwise the join recordset is rewound to its first record and
        /// LastKey is cleared. When afield_know is false, or the recordset reports EOF, the rewind
        /// always happens.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static bool SeekJoinedRecord(
    [In] DRAROVEL_Shape     _self,
    [In] ref DataReaders.DataReaderCache  __ctx,
    [In] bool     afield_know
) {
    DRAROVEL_LayerVector      layer;
    bool      result_ = false;
    int       cmp;

    if ( __ctx.Ordinal <= 0 ) {
        // Bumping Ordinal past zero makes every later call with the same context skip the setup.
        __ctx.Ordinal =  __ctx.Ordinal + 1;
        result_ = true;
        layer = _self.Layer;

        layer.joinState.Restart   = true;

        if ( afield_know ) {
            // The foreign-key field object is cached in joinState so later reads use it without
            // looking it up by name again.
            layer.joinState.ADOField =
                layer.JoinADO.Fields[layer.JoinForeign];

            if (

                   layer.JoinADO.EOF
               ==
               0
            ) {
                __ctx.IsOpen =
                    false;
                // Converts the key value from the join table's code page to the output code page
                // so it compares like the layer's own values.
                __ctx.Current =
                    LorlaRel.NDK.Units.GisDefs.ConvertADOFieldCP(
                        layer.joinState.ADOField,
                        layer.JoinCodePage,
                        layer.OutCodePage
                    );
                // Wide strings are compared by their text, not with variant operators; other types
                // use variant less-than and greater-than. Either way cmp ends up as -1, 0 or 1.
                if (
                   LorlaRel.NDK.Units.GisDefs.GetVariantType(
                        __ctx.Current
                   ) ==
                        DRAROVEL_VariantType.gisVarWideString
                ) {
                    if (
                        Borland.Delphi.Units.System.CompareStrings(
                            LorlaRel.NDK.Units.GisDefs.VarToString(
                               __ctx.Current),
                            LorlaRel.NDK.Units.GisDefs.VarToString(
                                __ctx.Previous
                            )
                        ) <
                        0
                    ) {
                        cmp =-1;
                    } else
                    if (
                        Borland.Delphi.Units.System.CompareStrings(
                            LorlaRel.NDK.Units.GisDefs.VarToString(
                               __ctx.Current),
                            LorlaRel.NDK.Units.GisDefs.VarToString(
                                __ctx.Previous
                            )
                        ) >
                        0
                    ) {
                        cmp =1;
                    } else
                    {
                        cmp =0;
                    }
                } else
                if ( Borland.Vcl.VariantHelper.op_LessThan(__ctx.Current,__ctx.Previous) ) {
                    cmp =-1;
                } else
                if ( Borland.Vcl.VariantHelper.op_GreaterThan(__ctx.Current,__ctx.Previous) ) {
                    cmp =1;
                } else
                {
                    cmp =0;
                }

                // A current key at or below the previous one keeps the cursor where it is. A
                // larger key leaves Restart set and forces a rewind.
                if ( cmp <= 0 ) {
                    layer.joinState.Restart =false;
                }
            }
        }

        if ( layer.joinState.Restart ) {
            // After MoveFirst the field is fetched again from the recordset, so the cached
            // reference matches the repositioned cursor.
            layer.JoinADO.MoveFirst();

            layer.joinState.ADOField =
                layer.JoinADO.Fields[layer.JoinForeign];

            layer.joinState.Restart =false;
            layer.joinState.LastKey =Borland.Vcl.Units.Variants.Unassigned();
        }
    }

    return result_ ;
}

        /// <summary>
        /// Appends the value of the field named by __ctx.Prefix to __ctx.Suffix. __ctx.Body serves
        /// as the format specification. With an empty Body, the value's plain string form is
        /// appended. Otherwise the variant type picks a resource-string prefix, which is joined
        /// with Body and passed to Format. Date-time values use Body as a date-time format instead,
        /// and wide strings ignore Body. Types not listed in the switch append nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static void AppendFieldText(
    [In] ref FieldFormatting.FieldFormatRequest  __ctx,
    [In] DRAROVEL_Shape     _self
) {
    string          s_format = null;
    object          ofield;
    Int64           it;            
    string          strArg;
    
    ofield =
        _self.GetField(__ctx.Prefix.ToString());

    strArg = __ctx.Body.ToString();

    try {
        if ( GisDefs.IsStringEmpty( strArg ) ) {
            // The empty-spec path applies to every variant type, so no Format call can fail here
            // on a missing specification.
            __ctx.Suffix.Append(( GisDefs.GetVariantAsString( ofield ) ));
        }
        else
        {
            switch ( GisDefs.GetVariantType( ofield ) ) {
                case DRAROVEL_VariantType.gisVarFixed :
                    __ctx.Suffix.Append(Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(34840) + strArg,
                            new object[] {
                                ofield
                            }  ));
                    break;
                case DRAROVEL_VariantType.gisVarFloat :
                    __ctx.Suffix.Append(Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(34828) + strArg,
                            new object[] {
                                ofield
                            }  ));
                    break;
                case DRAROVEL_VariantType.gisVarUInt64 :
                    // Unsigned 64-bit values are converted explicitly before formatting. Signed
                    // 64-bit values go through VarToInt64, while the other numeric types pass the
                    // variant as is.
                    UInt64 uit = Convert.ToUInt64(ofield);
                    __ctx.Suffix.Append(Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(34846) + strArg,
                            new object[] {
                                uit
                            }  ));
                    break;
                case DRAROVEL_VariantType.gisVarInt64 :
                    it = GisDefs.VarToInt64(ofield);
                    __ctx.Suffix.Append(Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(34852) + strArg,
                            new object[] {
                                it
                            }  ));
                    break;
                case DRAROVEL_VariantType.gisVarInt :
                    __ctx.Suffix.Append(Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(34858) + strArg,
                            new object[] {
                                ofield
                            }  ));
                    break;
                case DRAROVEL_VariantType.gisVarAnsiString :
                    __ctx.Suffix.Append(Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(34834) + strArg,
                            new object[] {
                                ofield
                            }  ));
                    break;
                case DRAROVEL_VariantType.gisVarDateTime :
                    // DateTimeToString writes into s_format through the ref parameter; that buffer
                    // is what gets appended.
                    Borland.Vcl.Units.SysUtils.DateTimeToString( ref  s_format, strArg, GisDefs.VarToDateTime(ofield) );
                    __ctx.Suffix.Append(( s_format ));
                    break;
                case DRAROVEL_VariantType.gisVarWideString :
                    __ctx.Suffix.Append(( GisDefs.GetVariantAsString( ofield ) ));
                    break;
                case DRAROVEL_VariantType.gisVarBoolean :
                    __ctx.Suffix.Append(Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(34816) + strArg,
                            new object[] {
                                ofield
                            }  ));
                    break;
                case DRAROVEL_VariantType.gisVarUInt :
                    __ctx.Suffix.Append(Borland.Vcl.Units.SysUtils.Format( Strings.ResourceStrings.ResolveString(34822) + strArg,
                            new object[] {
                                ofield
                            }  ));
                    break;
                default :
                    break;
            }
        }
    }
    catch (Exception e) {
        // Any exception from conversion or formatting is caught here and discarded. Because Append
        // runs only after Format returns, nothing is added to Suffix for that field.
        Borland.Delphi.Units.System.ExceptionObject = e;
        Borland.Delphi.Units.System.ExceptionObject = null;
    }
}

        /// <summary>
        /// Advances __ctx.Code by one, then returns the character at zero-based index Code-1, or
        /// '\0' once Code has passed GisDefs.StringLast of the text. Code therefore works as a
        /// one-based position. Starting from 0, the first call returns Text[0] and leaves Code at
        /// 1.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static char NextChar(
    [In] ref Messages.MessageRecord  __ctx
) {
    __ctx.Code =  __ctx.Code + 1;

    if ( __ctx.Code <= GisDefs.StringLast( __ctx.Text ) ) {
        return
                  __ctx.Text[ __ctx.Code -1];
    } else
    {
        return
            '\0';
    }
}

        /// <summary>
        /// Returns Location.X shifted by Order divided by nodiv using integer division, which
        /// truncates toward zero. A zero divisor means no shift and avoids division by zero. With X
        /// 50, Order 10 and nodiv -2, the result is 45.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static int ScaledPointX(
    [In] ref PointOrdering.IndexedPoint  __ctx,
    [In] int     nodiv
) {

    if ( nodiv != 0 ) {
        return
                  __ctx.Location.X + __ctx.Order / nodiv ;
    } else
    {
        return
                  __ctx.Location.X ;
    }
}

        /// <summary>
        /// Same rule as ScaledPointX applied to Y, and the offset is added. With Y 50, Order 10 and
        /// nodiv 2, the result is 55.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static int ScaledPointY(
    [In] ref PointOrdering.IndexedPoint  __ctx,
    [In] int     nodiv
) {

    if ( nodiv != 0 ) {
        return
                  __ctx.Location.Y + __ctx.Order / nodiv ;
    } else
    {
        return
                  __ctx.Location.Y ;
    }
}

        /// <summary>
        /// Builds a polygon vertex from the point's location. X adds Order/nodiv_x, but Y subtracts
        /// Order/nodiv_y, the opposite sign from ScaledPointY. With Location (100,100), Order 8 and
        /// divisors (-8,-2): px = 100 + 8/-8 = 99 and py = 100 - 8/-2 = 104. Either divisor set to
        /// zero leaves that coordinate unshifted.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static Borland.Vcl.TPoint MakeScaledPoint(
    [In] ref PointOrdering.IndexedPoint  __ctx,
    [In] int     nodiv_x,
    [In] int     nodiv_y
) {
    int         px;
    int         py;

    if ( nodiv_x != 0 ) {
        px =  __ctx.Location.X + __ctx.Order / nodiv_x ;
    } else
    {
        px =  __ctx.Location.X ;
    }
    if ( nodiv_y != 0 ) {
        py =  __ctx.Location.Y - __ctx.Order / nodiv_y ;
    } else
    {
        py =  __ctx.Location.Y ;
    }

    return Borland.Vcl.Units.Types.Point(
            px, py
        );
}

        /// <summary>
        /// Draws the shape's marker style centred on __ctx.Location, with __ctx.Order as the
        /// overall size. Divisors of ±2 place edges at half the size from the centre. Box and
        /// circle share the same bounding rectangle: Order 10 at (50,50) gives corners (45,45) and
        /// (55,55). Pen and brush are used as already set on the viewer's canvas, and unlisted
        /// styles draw nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static void DrawMarker(
    [In] ref PointOrdering.IndexedPoint  __ctx,
    [In] DRAROVEL_Shape     _self
) {
    DRAROVEL_Viewer     viewer;
    DRAROVEL_MarkerStyle case_var;

    viewer     = _self.Viewer;

    case_var = _self.Params.Marker.Style;

    switch ( case_var ) {
        case DRAROVEL_MarkerStyle.gisMarkerStyleBox :
            viewer.Canvas.Rectangle(ScaledPointX(ref  __ctx,-2), ScaledPointY(ref  __ctx,-2), ScaledPointX(ref  __ctx,2), ScaledPointY(ref  __ctx,2));
            break;
        case DRAROVEL_MarkerStyle.gisMarkerStyleCircle :
            viewer.Canvas.Ellipse(ScaledPointX(ref  __ctx,-2), ScaledPointY(ref  __ctx,-2), ScaledPointX(ref  __ctx,2), ScaledPointY(ref  __ctx,2));
            break;
        case DRAROVEL_MarkerStyle.gisMarkerStyleCross :
            // A twelve-vertex plus shape: divisors ±8 give each arm a half-width of Order/8, and
            // ±2 give a half-length of Order/2.
            viewer.Canvas.Polygon(new Borland.Vcl.TPoint[] {  MakeScaledPoint(ref  __ctx,-8,-2),  MakeScaledPoint(ref  __ctx,-8,-8),  MakeScaledPoint(ref  __ctx,-2,-8),  MakeScaledPoint(ref  __ctx,-2,8),  MakeScaledPoint(ref  __ctx,-8,8),  MakeScaledPoint(ref  __ctx,-8,2),  MakeScaledPoint(ref  __ctx,8,2), MakeScaledPoint(ref  __ctx,8,8), MakeScaledPoint(ref  __ctx,2,8), MakeScaledPoint(ref  __ctx,2,-8), MakeScaledPoint(ref  __ctx,8,-8), MakeScaledPoint(ref  __ctx,8,-2) }) ;
            break;
        case DRAROVEL_MarkerStyle.gisMarkerStyleDiagCross :
            // Twelve vertices alternating between divisors ±4 and ±2, with some coordinates
            // unshifted through a zero divisor.
            viewer.Canvas.Polygon(new Borland.Vcl.TPoint[] {  MakeScaledPoint(ref  __ctx,-4,-2),  MakeScaledPoint(ref  __ctx,-2,-4),  MakeScaledPoint(ref  __ctx,-4,0),  MakeScaledPoint(ref  __ctx,-2,4),  MakeScaledPoint(ref  __ctx,-4,2),  MakeScaledPoint(ref  __ctx,0,4),  MakeScaledPoint(ref  __ctx,4,2), MakeScaledPoint(ref  __ctx,2,4), MakeScaledPoint(ref  __ctx,4,0), MakeScaledPoint(ref  __ctx,2,-4), MakeScaledPoint(ref  __ctx,4,-2), MakeScaledPoint(ref  __ctx,0,-4) }) ;
            break;
        case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleUp :
            // Each triangle style uses three vertices at half-size offsets; its direction comes
            // from which vertex uses a zero divisor on one axis.
            viewer.Canvas.Polygon(new Borland.Vcl.TPoint[] {  MakeScaledPoint(ref  __ctx,-2,-2),  MakeScaledPoint(ref  __ctx,0,2),  MakeScaledPoint(ref  __ctx,2,-2) }) ;
            break;
        case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleDown :
            viewer.Canvas.Polygon(new Borland.Vcl.TPoint[] {  MakeScaledPoint(ref  __ctx,0,-2),  MakeScaledPoint(ref  __ctx,-2,2),  MakeScaledPoint(ref  __ctx,2,2) }) ;
            break;
        case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleLeft :
            viewer.Canvas.Polygon(new Borland.Vcl.TPoint[] {  MakeScaledPoint(ref  __ctx,-2,0),  MakeScaledPoint(ref  __ctx,2,2),  MakeScaledPoint(ref  __ctx,2,-2) }) ;
            break;
        case DRAROVEL_MarkerStyle.gisMarkerStyleTriangleRight :
            viewer.Canvas.Polygon(new Borland.Vcl.TPoint[] {  MakeScaledPoint(ref  __ctx,-2,2),  MakeScaledPoint(ref  __ctx,2,0),  MakeScaledPoint(ref  __ctx,-2,-2) }) ;
            break;
        default :
            break;
    }
}

        /// <summary>
        /// Scans every point of every part and stores the running bounding box both in __ctx.Extent
        /// and in the first 32 bytes of FParts. The layout is four doubles: XMin at 0, YMin at 8,
        /// XMax at 16 and YMax at 24. The loops run part from 0 to GetNumParts()-1 and i from 0 to
        /// GetPartSize(part)-1, with the upper bound made exclusive by adding one. Counts of zero
        /// skip a loop entirely.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static void UpdateExtent(
    [In] ref ExtentHolders.ExtentHolder  __ctx,
    [In] DRAROVEL_Shape     _self
) {
    int         part;
    int         i;
    int         j;
    int         cnt;
    DRAROVEL_Point         ptg;
                        
        part =0;
        j =_self.GetNumParts()-1;
        if ( part <= j ) {
            j =j+1;
            do {
                i =0;
                cnt =_self.GetPartSize(part)-1;
                if ( i <= cnt ) {
                    cnt =cnt+1;
                    do {
                        ptg =_self.GetPoint(part,i);
                        // Only the first point of part 0 seeds the box. If part 0 has no points,
                        // no seeding happens and the comparisons start from whatever __ctx.Extent
                        // already holds.
                        if ( ( part == 0 ) && ( i == 0 ) ) {
                            __ctx.Extent.XMin =ptg.X;
                            __ctx.Extent.XMax =ptg.X;
                            __ctx.Extent.YMin =ptg.Y;
                            __ctx.Extent.YMax =ptg.Y;
                            _self.FParts.WriteDouble( 0, __ctx.Extent.XMin );
                            _self.FParts.WriteDouble( 8, __ctx.Extent.YMin );
                            _self.FParts.WriteDouble( 16, __ctx.Extent.XMax );
                            _self.FParts.WriteDouble( 24, __ctx.Extent.YMax );
                        }
                        // The else-if is enough here: once the box is seeded, a single coordinate
                        // cannot be both below the minimum and above the maximum.
                        if ( ptg.X < __ctx.Extent.XMin ) {
                            __ctx.Extent.XMin =ptg.X;
                            _self.FParts.WriteDouble( 0, __ctx.Extent.XMin );
                        } else if ( ptg.X > __ctx.Extent.XMax ) {
                            __ctx.Extent.XMax =ptg.X;
                            _self.FParts.WriteDouble( 16, __ctx.Extent.XMax );
                        }
                        if ( ptg.Y < __ctx.Extent.YMin ) {
                            __ctx.Extent.YMin =ptg.Y;
                            _self.FParts.WriteDouble( 8, __ctx.Extent.YMin );
                        } else if ( ptg.Y > __ctx.Extent.YMax ) {
                            __ctx.Extent.YMax =ptg.Y;
                            _self.FParts.WriteDouble( 24, __ctx.Extent.YMax );
                        }
                        i=i+1;
                    } while (i != cnt);
                }
                part=part+1;
            } while (part != j);
        }
}

        /// <summary>
        /// Adds or subtracts 2π until theta lies in (-π, π]; the loop handles values many turns
        /// away. For example, 4.0 becomes about -2.283, and -π becomes π because the lower bound is
        /// open.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static double NormalizeAngle(
    [In] double     theta
) {

    do {
        if ( theta <= -3.141592653589793 ) {
            theta = theta + 6.283185307179586 ;
        }
        if ( theta > 3.141592653589793 ) {
            theta = theta - 6.283185307179586 ;
        }
    } while ( !(
        ( theta > -3.141592653589793 ) &&
        ( theta <= 3.141592653589793 )
    ) ) ;
    return
              theta;
}

        /// <summary>
        /// Returns the angle of the vector (_x, _y) measured from the positive Y axis, with
        /// positive angles toward positive X. This matches a two-argument arctangent with _x as the
        /// first argument. It works from arctan(|x/y|) and fixes the quadrant by the signs. For
        /// example, _x = 1, _y = -1 gives π - π/4 = 3π/4. A zero _y gives π/2 when _x is zero or
        /// positive and -π/2 otherwise.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static double ArcTangent2(
    [In] double     _x,
    [In] double     _y
) {
    double         angle;

    if ( _y == 0.0 ) {
        if ( _x >= 0.0 ) {
            return
                      1.5707963267948966 ;
        } else
        {
            return
                    -1.5707963267948966 ;
        }
    } else
    {
        angle =
            Borland.Delphi.Units.System.ArcTan(
                Math.Abs( _x / _y )
            );
        if ( _y > 0.0 ) {
            if ( _x > 0.0 ) {
                return
                          angle;
            } else
            {
                return
                              NormalizeAngle(
                            -angle );
            }
        } else
        if ( _x > 0.0 ) {
            return
                              NormalizeAngle(
                             3.141592653589793 - angle )
                    ;
        } else
        {
            // With both values non-positive the result is -π + angle. For _x = 0 this is -π, which
            // NormalizeAngle turns into π.
            return
                              NormalizeAngle(
                            -3.141592653589793 + angle )
                    ;
        }

    }
}

        /// <summary>
        /// Label size from the SmartSizeField when one is named, otherwise the fixed SmartSize. The
        /// field value is read as text and parsed as an integer, so "12" gives 12. Any failure to
        /// read or parse yields 0 instead of raising.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static int GetSmartSize(
    [In] DRAROVEL_Shape     _self,
    [In] ref global::LabelDrawState  __ctx
) {
    int result_ ;

    if ( !LorlaRel.NDK.Units.GisDefs.IsStringEmpty( __ctx.LabelParams.SmartSizeField ) ) {
        try {
            result_ = 
                Borland.Vcl.Units.SysUtils.StrToInt(
                    GisDefs.VarToString(
                        _self.GetField(__ctx.LabelParams.SmartSizeField)
                    )
                );
            
            // The shared ExceptionObject is cleared on both paths, so no exception state is left
            // behind for later code.
            Borland.Delphi.Units.System.ExceptionObject = null;
        } catch (Exception e) {
            Borland.Delphi.Units.System.ExceptionObject = e;
            
            result_ =0;
            Borland.Delphi.Units.System.ExceptionObject = null;
        }
    } else
    {
        result_ =__ctx.LabelParams.SmartSize;
    }

    return result_ ;
}

        /// <summary>
        /// Label position from the PositionEx field when one is named, otherwise the fixed
        /// Position. The field text goes to ParamPosition with UpRight as its default. An exception
        /// while reading the field also falls back to UpRight. This reads with GetFieldEx, unlike
        /// GetSmartSize, which uses GetField.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static DRAROVEL_LabelPositions GetLabelPosition(
    [In] DRAROVEL_Shape     _self,
    [In] ref global::LabelDrawState  __ctx
) {
    DRAROVEL_LabelPositions result_ ;

    if ( !LorlaRel.NDK.Units.GisDefs.IsStringEmpty( __ctx.LabelParams.PositionEx.Field ) ) {
        try{
            result_ =
                LorlaRel.NDK.Units.GisParams.ParamPosition(
                    LorlaRel.NDK.Units.GisDefs.VarToString(
                        _self.GetFieldEx(__ctx.LabelParams.PositionEx.Field)
                    ),  DRAROVEL_LabelPositions.gisLabelPositionUpRight
                );
            
            Borland.Delphi.Units.System.ExceptionObject = null;
        } catch (Exception e) {
            Borland.Delphi.Units.System.ExceptionObject = e;
            
            result_ =DRAROVEL_LabelPositions.gisLabelPositionUpRight;
            Borland.Delphi.Units.System.ExceptionObject = null;
        }
    } else
    {
        result_ =__ctx.LabelParams.Position;
    }

    return result_ ;
}

        /// <summary>
        /// Places and draws one label and returns false only when the label register rejects its
        /// area. With Distance zero, the anchor (cx, cy) is (Offset, Rotation). Otherwise it is (0,
        /// 0), and the rotated corners are moved by Offset and Rotation afterwards. Bounds.Right
        /// and Bottom act as the text width and height, and Flags as the gap from the anchor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static bool DrawLabel2(
    [In] DRAROVEL_Shape     _self,
    [In] ref global::LabelDrawState  __ctx,
      DRAROVEL_LabelPositions lctx
) {
    double         x;
    double         y;
    double         ybottom;
    double         ytop;

    int         cx;
    int         cy;

    int         x0;
    int         y0;

    int         x1;
    int         y1;

    int         sin;
    int         sline;

    int         noparamslabel;
    DRAROVEL_Point         ptg;
    DRAROVEL_Point         ptgr;
    DRAROVEL_Point         ptgel;
    DRAROVEL_Point         ptgrr;

    DRAROVEL_ShapePosEventArgs evt;

    if ( __ctx.Distance == 0.0 ) {
        cx =__ctx.Offset;
        cy =__ctx.Rotation;
    } else {cx =0; cy =0;
    }

    x0 =0;
    y0 =0;

    // For example, UpRight with anchor (100,50), Bounds.Bottom 20 and Flags 3 gives x0 = 103 and
    // y0 = 50 - 20 - 3 = 27. Center positions subtract half the width or height, and unknown
    // positions leave (0,0).
    switch ( lctx ) {
        case DRAROVEL_LabelPositions.gisLabelPositionUpLeft :
            x0 = cx - __ctx.Bounds.Right - __ctx.Flags ;
            y0 = cy - __ctx.Bounds.Bottom - __ctx.Flags ;
            break;
        case DRAROVEL_LabelPositions.gisLabelPositionUpCenter :
            x0 = cx - ( __ctx.Bounds.Right / 2 ) ;
            y0 = cy - __ctx.Bounds.Bottom - __ctx.Flags ;
            break;
        case DRAROVEL_LabelPositions.gisLabelPositionUpRight :
            x0 = cx + __ctx.Flags ;
            y0 = cy - __ctx.Bounds.Bottom - __ctx.Flags ;
            break;
        case DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft :
            x0 = cx - __ctx.Bounds.Right - __ctx.Flags ;
            y0 = cy - ( __ctx.Bounds.Bottom / 2 ) ;
            break;
        case DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter :
            x0 = cx - ( __ctx.Bounds.Right / 2 ) ;
            y0 = cy - ( __ctx.Bounds.Bottom / 2 ) ;
            break;
        case DRAROVEL_LabelPositions.gisLabelPositionMiddleRight :
            x0 = cx + __ctx.Flags ;
            y0 = cy - ( __ctx.Bounds.Bottom / 2 ) ;
            break;
        case DRAROVEL_LabelPositions.gisLabelPositionDownLeft :
            x0 = cx - __ctx.Bounds.Right - __ctx.Flags ;
            y0 = cy + __ctx.Flags ;
            break;
        case DRAROVEL_LabelPositions.gisLabelPositionDownCenter :
            x0 = cx - ( __ctx.Bounds.Right / 2 ) ;
            y0 = cy + __ctx.Flags ;
            break;
        case DRAROVEL_LabelPositions.gisLabelPositionDownRight :
            x0 = cx + __ctx.Flags ;
            y0 = cy + __ctx.Flags ;
            break;
        default :
            break;
    }

    evt =
        new DRAROVEL_ShapePosEventArgs(_self, lctx, new System.Drawing.Point(x0,y0), new System.Drawing.Rectangle(__ctx.Bounds.Left,__ctx.Bounds.Top,__ctx.Bounds.Right-__ctx.Bounds.Left,__ctx.Bounds.Bottom-__ctx.Bounds.Top) );
    try {
        // The handler can change evt.Point. The point is read back in finally, before the event
        // object is freed, so an adjusted position is kept even if the handler throws.
        _self.Layer.FireEventLabelPos(__ctx.Viewer,evt);
    } finally {
        System.Drawing.Point    ret = evt.Point;                                            
                                                                                                       x0                       =    ret.X;
                                                                                                       y0                       =    ret.Y;
        
        object ___objectHandleFree1 = evt;
        LorlaRel.NDK.Units.GisDefs.FreeObject(ref ___objectHandleFree1);
        evt = ___objectHandleFree1 as DRAROVEL_ShapePosEventArgs;
    }


    // (x1, y1) is the label's top-left and (sin, sline) its bottom-right in canvas units. These
    // names are used as they stand.
    x1 =__ctx.Bounds.Left +x0;
    y1 =__ctx.Bounds.Top  +y0;

    sin =__ctx.Bounds.Right+x0;
    sline =__ctx.Bounds.Bottom+y0;

    if ( __ctx.Distance !=0 )    {
        // Scale and Padding hold the sine and cosine of Distance, and each corner is rotated about
        // (cx, cy) by the usual 2D rotation formula.
        __ctx.Scale =Borland.Delphi.Units.System.Sin(__ctx.Distance);
        __ctx.Padding =Borland.Delphi.Units.System.Cos(__ctx.Distance);

        x                =x1-cx;
        y                =y1-cy;
        ptg.X            =cx+(x*__ctx.Padding-y*__ctx.Scale);
        ptg.Y            =cy+(x*__ctx.Scale+y*__ctx.Padding);

        x                =x1-cx;
        y                =sline-cy;
        ptgr.X            =cx+(x*__ctx.Padding-y*__ctx.Scale);
        ptgr.Y            =cy+(x*__ctx.Scale+y*__ctx.Padding);

        x                =sin-cx;
        y                =y1-cy;
        ptgel.X            =cx+(x*__ctx.Padding-y*__ctx.Scale);
        ptgel.Y            =cy+(x*__ctx.Scale+y*__ctx.Padding);

        x                =sin-cx;
        y                =sline-cy;
        ptgrr.X            =cx+(x*__ctx.Padding-y*__ctx.Scale);
        ptgrr.Y            =cy+(x*__ctx.Scale+y*__ctx.Padding);

        x                =ptg.X  +__ctx.Offset;
        y                =ptg.Y  +__ctx.Rotation;
        // Converts a canvas point to map units: subtract Priority, divide by Zoom, then subtract
        // Height. Y is negated before Spacing is added, so map Y increases upward.
        ptg.X            =(x-__ctx.Priority)/__ctx.Zoom-__ctx.Height;
        ptg.Y            =-(y-__ctx.Layer)/__ctx.Zoom+__ctx.Spacing;

        x                =ptgr.X  +__ctx.Offset;
        y                =ptgr.Y  +__ctx.Rotation;
        ptgr.X            =(x-__ctx.Priority)/__ctx.Zoom-__ctx.Height;
        ptgr.Y            =-(y-__ctx.Layer)/__ctx.Zoom+__ctx.Spacing;

        x                =ptgel.X+__ctx.Offset;
        y                =ptgel.Y+__ctx.Rotation;
        ptgel.X             =(x-__ctx.Priority)/__ctx.Zoom-__ctx.Height;
        ptgel.Y             =-(y-__ctx.Layer)/__ctx.Zoom+__ctx.Spacing;

        x                =ptgrr.X+__ctx.Offset;
        y                =ptgrr.Y+__ctx.Rotation;
        ptgrr.X            =(x-__ctx.Priority)/__ctx.Zoom-__ctx.Height;
        ptgrr.Y            =-(y-__ctx.Layer)/__ctx.Zoom+__ctx.Spacing;
    }
    else
    {
        // Without rotation the four corners are converted directly. Here ptg and ptgel take the
        // bottom edge and ptgr and ptgrr the top, while the rotated branch pairs ptg with y1.
        x        =(x1-__ctx.Priority)/__ctx.Zoom-__ctx.Height;
        y        =(sin-__ctx.Priority)/__ctx.Zoom-__ctx.Height;
        ybottom           =-(sline-__ctx.Layer)/__ctx.Zoom+__ctx.Spacing;
        ytop           =-(y1-__ctx.Layer)/__ctx.Zoom+__ctx.Spacing;

        ptg.X           =x;
        ptg.Y           =ybottom;
        ptgr.X          =x;
        ptgr.Y          =ytop;
        ptgel.X         =y;
        ptgel.Y         =ybottom;
        ptgrr.X         =y;
        ptgrr.Y         =ytop;
    }
    // The four map-unit corners are reserved only on a full paint with the allocator enabled. A
    // refusal means the label overlaps an existing one, so nothing is drawn.
    if ( ( __ctx.Viewer.FullPaint ) && __ctx.LabelParams.Allocator ) {
        if (
            !__ctx.Viewer.LabelsReg.AllocateEx(
                ptg, ptgr, ptgel, ptgrr
                )
                
        ) {
            return false;
        }
    }

    if ( ( __ctx.Viewer.FullPaint ) && ( !_self.Params.Labels.Duplicates ) ) {
        // Registering the text lets later labels with the same text be recognised while duplicates
        // are turned off.
        __ctx.Viewer.LabelsReg.AddDuplicated(__ctx.Text);
    }

    
            // The frame extends 3 pixels left and right and 1 pixel up and down, plus half the
            // outline width converted from twips. With a 4-pixel outline, that comes to 5 and 3
            // pixels.
            noparamslabel =__ctx.Viewer.TwipsToPixels(__ctx.LabelParams.OutlineWidth)/2;
            __ctx.Viewer.Canvas.Rectangle(
                x1-3-noparamslabel,y1-1-noparamslabel,
                sin+3+noparamslabel,sline+1+noparamslabel
            );
            // Only a clear brush with no bitmap, and a label colour that differs in RGB from the
            // font colour, takes the branch that sets the pen to the label colour and calls
            // TextOut with true. Every other case calls TextOut with false.
            if (
                (__ctx.LabelParams.Pattern == DRAROVEL_BrushStyle.gisBsClear)&&
                (__ctx.LabelParams.Bitmap == null)&&
                (
                    Borland.Vcl.Units.Graphics.ColorToRGB(
                        LorlaRel.NDK.Units.GisDefs.GisSafeColor(
                        LorlaRel.NDK.Units.GisParams.GetParamColor(_self,__ctx.LabelParams.Color,
                                __ctx.LabelParams.ColorEx))
                    )
                    !=
                    Borland.Vcl.Units.Graphics.ColorToRGB(
                        LorlaRel.NDK.Units.GisDefs.GisSafeColor(
                        LorlaRel.NDK.Units.GisParams.GetParamColor(_self,__ctx.LabelParams.FontColor,
                                __ctx.LabelParams.FontColorEx))
                    )
                )
            ) {
                __ctx.Viewer.Canvas.Pen.Color =
                LorlaRel.NDK.Units.GisParams.GetParamColor(_self,__ctx.LabelParams.Color, __ctx.LabelParams.ColorEx);
                __ctx.Viewer.LabelsReg.TextOut(__ctx.Viewer.Canvas,
                    __ctx.Text, Borland.Vcl.Units.Types.Rect(x1,y1,sin,sline),
                    true, __ctx.Alignment
                );
            }
            else {
                    __ctx.Viewer.LabelsReg.TextOut(__ctx.Viewer.Canvas,
                        __ctx.Text,
                    Borland.Vcl.Units.Types.Rect( x1, y1, sin, sline ),
                    false, __ctx.Alignment
                );
            }

    return true ;
}

        /// <summary>
        /// Case-insensitive comparison of the held name with s using CompareText; true only on a
        /// zero result.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static bool MatchesName(
    [In] ref FieldNames.FieldNameHolder  __ctx,
    [In] string     s
) {
    bool result_ ;

    result_ = Borland.Vcl.Units.SysUtils.CompareText(__ctx.Name, s)  == 0 ;

    return result_ ;
}

        /// <summary>
        /// Same case-insensitive test as MatchesName, applied to the holder's Caption.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        [SuppressMessage("Microsoft.Usage", "CA1806")]
        private static bool FieldNameEquals(
    [In] ref CaptionModels.CaptionHolder  __ctx,
    [In] string     s
) {
    bool result_ ;

    result_ = Borland.Vcl.Units.SysUtils.CompareText(__ctx.Caption,s)  == 0 ;

    return result_ ;
}
    }
}
