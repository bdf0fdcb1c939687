/*
 * Builds a multipart polyline shape and works out how it behaves against a rectangular extent.
 * getSmartSize takes the smoothing point count either from a named attribute field or from the
 * line parameters. getIntersectInternal returns a copy of the shape when it lies fully inside the
 * extent. Otherwise it passes every vertex pair of each part through clipSegment, using one shared
 * clip record, and collects the clipped pieces into a new locked shape. getIntersectInternal3D
 * hands the same job to a shared core routine.
 */
using System;
using System.Windows.Forms;
using System.Drawing.Imaging;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Multiline polyline shape.
    /// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisLayerVector")]
    public partial class DRAROVEL_ShapeArc : 
    DRAROVEL_Shape
    {
        /// <summary>
        /// Get number of points in part smoothing. 
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected internal override int getSmartSize()
        {
            DRAROVEL_ParamsLine prm;
int result_;
            prm = Params.Line;
            // If a field name is set, it takes priority over the fixed SmartSize value.
            if(!GisDefs.IsStringEmpty(prm.SmartSizeField)) {
                try {
                    // A field value that cannot be parsed as an integer gives 0 rather than
                    // raising an exception.
                    result_ = Borland.Vcl.Units.SysUtils.StrToInt(GisDefs.VarToString(GetField(prm.SmartSizeField)));
                }
                catch (Exception exc){
                    Borland.Delphi.Units.System.ExceptionObject = exc;
                    result_ = 0;
                }
                finally{
                    // ExceptionObject holds the caught exception only while the handler runs, and
                    // is always cleared afterwards.
                    Borland.Delphi.Units.System.ExceptionObject = null;
                }
            }
            else {
                result_ = prm.SmartSize;
            }
            return result_;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected internal override DRAROVEL_Shape getIntersectInternal(DRAROVEL_Extent _extent, bool _lockInternal2)
        {
Gis.ShapeData.ShapeGeometry clip = new Gis.ShapeData.ShapeGeometry();
clip.Extent = _extent;
DRAROVEL_Shape result_ = null;
                int e ;
                DRAROVEL_Shape x;
                int w;
                int h;
                object obj;
                // When the shape is fully inside the extent, no clipping is needed and each part
                // is copied point for point.
                if (IsInsideExtent(clip.Extent,DRAROVEL_InsideType.gisInsideTypeFull)) {
                    x = new DRAROVEL_ShapeArc(null,null,false,Uid,Layer) ;
                    // The lock level depends on the caller's flag, and the shape stays locked
                    // while points are added.
                    if (_lockInternal2)
                        x.Lock(DRAROVEL_Lock.gisLockInternal2);
                    else
                        x.Lock(DRAROVEL_Lock.gisLockInternal);
                    for (w=0;w<GetNumParts();++w){
                        x.AddPart();
                        h = GetPartSize(w);
                        for (e=0;e<=h-1;++e){
                            x.AddPoint(GetPoint(w,e));
                        }
                    }
                    x.Unlock();
                    result_ = x ;
                }
                else {
                    // The clip record carries the target shape, a point buffer and the current
                    // segment ends across all calls to clipSegment and addClippedLines.
                    clip.Shape = new DRAROVEL_ShapeArc(null,null,false,Uid,Layer) ;
                    if (_lockInternal2)
                        clip.Shape.Lock(DRAROVEL_Lock.gisLockInternal2);
                    else
                        clip.Shape.Lock(DRAROVEL_Lock.gisLockInternal);
                    for (w=0;w<GetNumParts();++w){
                        h = GetPartSize(w);
                        if (h > 0) {
                            // The buffer is sized per part, so a part of 5 points gets 12 slots.
                            clip.Points = new DRAROVEL_Point[2*h+2];
                            clip.PointCount = 0;
                            clip.EndPoint = GetPoint(w,0);
                            // Vertices with X or Y above 1e+30 are not clipped; if the first
                            // vertex fails this test, the whole part is skipped.
                            if ((clip.EndPoint.X<=1e+30) && (clip.EndPoint.Y<=1e+30) ) {
                                clip.StartPoint = GetPoint(w,0);
                                if ((clip.StartPoint.X<=1e+30) && (clip.StartPoint.Y<=1e+30) ) {
                                    // StartPoint and EndPoint are both the first vertex here, so
                                    // this first call gets a zero-length segment.
                                    clipSegment(ref clip);
                                    for (e=1;e<=h-1;++e){
                                        clip.StartPoint = GetPoint(w,e);
                                        // A skipped vertex leaves EndPoint unchanged, so the next
                                        // accepted vertex is joined to the last accepted one.
                                        if ((clip.StartPoint.X>1e+30) || (clip.StartPoint.Y>1e+30) ) {
                                            continue ;
                                        }
                                        clipSegment(ref clip);
                                        // The current vertex becomes the end of the next segment.
                                        clip.EndPoint = clip.StartPoint;
                                    }
                                    // Pieces left in the buffer at the end of a part are flushed
                                    // into the shape.
                                    if (clip.PointCount > 0) {
                                        addClippedLines(ref clip);
                                    }
                                }
                            }
                        }
                    }
                    result_ = clip.Shape ;
                    // A non-empty result is unlocked; an empty one is freed, and the reference
                    // left by FreeObject is returned.
                    if (!result_.IsEmpty) {
                        result_.Unlock();
                    }
                    else {
                        obj = result_;
                        GisDefs.FreeObject(ref obj);
                        result_ = obj as DRAROVEL_Shape;
                    }
                }
            return result_;
        }
        
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
protected internal override DRAROVEL_Shape getIntersectInternal3D(DRAROVEL_Extent _extent, bool _lockInternal2)
        {
            // The 3D case uses the shared core routine instead of the 2D clipping above.
            return getIntersectInternal3DCore(_extent, _lockInternal2);
        }
        
        /// <summary>
        /// Create an instance.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
public DRAROVEL_ShapeArc()
            : this(null,null,false,-1,null,default(DRAROVEL_DimensionType)) {
        }
    }
}
