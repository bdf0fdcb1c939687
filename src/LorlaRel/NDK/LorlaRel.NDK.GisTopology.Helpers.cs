/*
 * Static helpers behind a topology object: they free the node, edge and face lists it builds, pick
 * the shape with the largest extent, turn headings into angles, build buffer polygons around a
 * segment, rebuild arcs from node lists, and prepare the two overlay operands. The buffer helpers
 * share one PolygonData2: BuildCirclePoints fills Vertices with a ring of points around the
 * origin, and EmitOffsetPoints and BuildRoundedEnd read that ring shifted to MinPoint or MaxPoint,
 * while Perimeter, Scale and Rotation serve as scratch angle, sine and cosine. TryBuildOverlay
 * sets OperandA and OperandB and keeps the CachedShape and CachedTopology pair, and IsShortChain
 * and CountCrossings then inspect the rings of OperandA.
 */
using System;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    public partial class DRAROVEL_Topology : System.IDisposable
    {
        /// <summary>
        /// Frees each edge item from the last index down to 0, then the Edges list itself, and
        /// stores back whatever FreeObject leaves in the list reference. Each item passes through
        /// state.Layers as a LayerItem so FreeObject can take it by reference; an item that is not
        /// a LayerItem becomes null in the cast, so FreeObject receives null for it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void FreeItems([System.Runtime.InteropServices.In] ref ArcShapes.ArcShapeSet state, [System.Runtime.InteropServices.In] DRAROVEL_Topology topology)
        {
            System.Object item;
            // Counting down from Count - 1 means an empty list skips the loop and goes straight to
            // freeing the list.
            int i = topology.Edges.Count - 1;
            if (i >= 0)
                 {
                do
                     {
                    state.Layers = topology.Edges[i] as global::Edges.LayerItem;
                    item = state.Layers;
                    GisDefs.FreeObject(ref item);
                    // Only the local and state.Layers get what FreeObject leaves behind; the list
                    // entry itself is not changed here.
                    state.Layers = item as global::Edges.LayerItem;
                    i--;
                    } while (i != -1);
             }
            System.Object list = topology.Edges;
            GisDefs.FreeObject(ref list);
            topology.Edges = list as Borland.Vcl.TList;
        }


        /// <summary>
        /// Copies Vertices[from] through Vertices[VertexCount - 1] to the slots after start,
        /// optionally preceded by Anchor at start + 1, then sets VertexCount to one past the last
        /// written slot. Example: start 2, from 5, VertexCount 8 and withAnchor true put Anchor at
        /// 3, move 5, 6 and 7 to 4, 5 and 6, and leave VertexCount 7. Copying runs forward, so
        /// every source is read before it can be overwritten as long as target stays at or below i.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void AppendPoints([System.Runtime.InteropServices.In] ref App.PointPaths.PointPath path, int start, int from, [System.Runtime.InteropServices.In, System.Runtime.InteropServices.DefaultParameterValue(false)] bool withAnchor)
        {
            int target = (start + 1);
            if (withAnchor)
                 {
                ref LorlaRel.NDK.DRAROVEL_Point point = ref path.Vertices[target];
                point = path.Anchor;
                target++;
             }
            int first = (from);
            // If from is past the last vertex the loop is skipped, and VertexCount still becomes
            // start + 1, or start + 2 with the anchor, which truncates the path.
            int last = (path.VertexCount - 1);
            int i = (first);
            if (i <= last)
                 {
                last++;
                do
                     {
                    ref LorlaRel.NDK.DRAROVEL_Point point = ref path.Vertices[target];
                    point = path.Vertices[i];
                    target++;
                    i++;
                    } while (i != last);
             }
            path.VertexCount = target;
        }


        /// <summary>
        /// Unlocks the start and end of the pair, each only when its Layer is set, so a pair with
        /// one empty end is handled; IsDirty is cleared afterwards no matter which ends were
        /// unlocked.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void UnlockLayers([System.Runtime.InteropServices.In] DRAROVEL_Topology topology, [System.Runtime.InteropServices.In] ref global::ShapePair pair)
        {
            if (pair.Start.Layer != null)
                 {
                pair.Start.Unlock();
             }

            if (pair.End.Layer != null)
                 {
                pair.End.Unlock();
             }

            topology.IsDirty = false;
        }


        /// <summary>
        /// Sets SourceArc to the item with the largest extent, measured as the greater of width and
        /// height. Items[0] is read without a check, so the list needs at least one entry, and a
        /// later shape replaces the current one only when strictly larger, so ties keep the earlier
        /// index. Example: extents 4x2, 3x5 and 5x1 give sizes 4, 5 and 5, and the second item
        /// wins.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void FindLargestShape([System.Runtime.InteropServices.In] ref Gis.ListHolders.ListHolder holder, [System.Runtime.InteropServices.In] DRAROVEL_Topology topology)
        {
            LorlaRel.NDK.DRAROVEL_Shape shape;
            double size;
            int i;
            double maxSize;
            topology.SourceArc = (holder.Items[0]) as LorlaRel.NDK.DRAROVEL_Shape;
            // Seeding with item 0 lets the loop start at index 1; with one item the loop is
            // skipped.
            maxSize = (System.Math.Max(topology.SourceArc.Extent.XMax - topology.SourceArc.Extent.XMin, topology.SourceArc.Extent.YMax - topology.SourceArc.Extent.YMin));
            int first = (1);
            int last = (holder.Items.Count - 1);
            i = (first);
            if (i <= last)
                 {
                last++;
                do
                     {
                    shape = (holder.Items[i]) as LorlaRel.NDK.DRAROVEL_Shape;
                    size = (System.Math.Max(shape.Extent.XMax - shape.Extent.XMin, shape.Extent.YMax - shape.Extent.YMin));
                    if (size > maxSize)
                         {
                        topology.SourceArc = shape;
                        maxSize = size;
                     }

                    i++;
                    } while (i != last);
             }

        }


        /// <summary>
        /// Frees the non-null entries of list from the highest index down, then empties the list
        /// with Clear. The count is first rounded down to an even number: with 5 entries only
        /// indices 3 to 0 go through FreeObject, and entry 4 is removed by Clear alone.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ClearAndFree(Borland.Vcl.TList list)
        {
            int count = list.Count - ((list.Count)&(1));
            int i = (count-1);
            if (i >= 0)
                 {
                do
                     {
                    System.Object item = list[i];
                    if (item != null)
                         {
                        // The value written back goes only to the local item; the list keeps its
                        // entries until Clear runs.
                        System.Object obj = item;
                        GisDefs.FreeObject(ref obj);
                        item = obj;
                     }

                    i--;
                    } while (i != -1);
             }

            list.Clear();
        }
        /// <summary>
        /// For each of Nodes, Edges and Faces that is present, frees its items and then the list.
        /// It then clears IsPrepared and raises the busy event last, so a handler sees the
        /// finished state, with IsAborted passed through.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void ReleaseResults([System.Runtime.InteropServices.In] DRAROVEL_Topology topology, [System.Runtime.InteropServices.In] ref Gis.ListHolders.ListHolder holder)
        {
            System.Object freed;
            System.Object item;
            if (holder.Nodes != null)
                 {
                // Items are freed from the last index down; an empty list skips straight to
                // freeing the list itself.
                int i = holder.Nodes.Count - 1;
                if (i >= 0)
                     {
                    do
                         {
                        item = holder.Nodes[i];
                        // FreeObject takes its argument by reference, so each item goes through
                        // freed; the list entry is left as is, and only the list object is
                        // released after the loop.
                        freed = item;
                        GisDefs.FreeObject(ref freed);
                        item = freed;
                        i--;
                        } while (i != -1);
                 }

                // The holder field takes whatever FreeObject leaves in the reference, cast back to
                // TList.
                freed = holder.Nodes;
                GisDefs.FreeObject(ref freed);
                holder.Nodes = freed as Borland.Vcl.TList;
             }

            // Edges and Faces repeat the same items-then-list pattern, and each block is skipped
            // when its list is null.
            if (holder.Edges != null)
                 {
                int i = holder.Edges.Count - 1;
                if (i >= 0)
                     {
                    do
                         {
                        item = holder.Edges[i];
                        freed = item;
                        GisDefs.FreeObject(ref freed);
                        item = freed;
                        i--;
                        } while (i != -1);
                 }

                freed = holder.Edges;
                GisDefs.FreeObject(ref freed);
                holder.Edges = freed as Borland.Vcl.TList;
             }

            if (holder.Faces != null)
                 {
                int i = holder.Faces.Count - 1;
                if (i >= 0)
                     {
                    do
                         {
                        item = holder.Faces[i];
                        freed = item;
                        GisDefs.FreeObject(ref freed);
                        item = freed;
                        i--;
                        } while (i != -1);
                 }

                freed = holder.Faces;
                GisDefs.FreeObject(ref freed);
                holder.Faces = freed as Borland.Vcl.TList;
             }

            topology.IsPrepared = false;
            topology.FOnBusy(topology, new DRAROVEL_BusyEventArgs(-1, -1, topology.IsAborted));
        }
        /// <summary>
        /// Returns the direction from origin to target in radians, from 0 up to but not including
        /// 2*pi, counted counter-clockwise from the positive X axis. Equal X values are handled
        /// without Atan2: straight up gives pi/2, straight down gives -pi/2, which becomes 3*pi/2,
        /// and identical points give 0. Example: origin (0,0) and target (-1,-1) give Atan2(-1,-1)
        /// = -3*pi/4, raised to 5*pi/4.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static double GetAngle([System.Runtime.InteropServices.In] DRAROVEL_Point origin, [System.Runtime.InteropServices.In] DRAROVEL_Point target)
        {
            double angle;
            if (origin.X == target.X)
                 {
                if (origin.Y < target.Y)
                     {
                    angle = (1.5707963267948966);
                 }
                else if (origin.Y > target.Y)
                     {
                    angle = (-1.5707963267948966);
                 }
                else
                     {
                    angle = (0);
                 }

             }
            else
                 {
                angle = (System.Math.Atan2(target.Y - origin.Y, target.X - origin.X));
             }

            // Adding 2*pi once is enough because Atan2 never returns less than -pi.
            if (angle < 0)
                 {
                angle = (angle + 6.283185307179586);
             }

            return angle;
        }
        /// <summary>
        /// Fills data.Vertices with a ring of points of radius Tolerance around the origin,
        /// starting at the bottom (0, -Tolerance) and going counter-clockwise. The first loop turns
        /// that start point through a quarter turn in PartCount steps, the second reflects that
        /// quarter across the X axis up to the top at index 2*PartCount, and the third reflects
        /// indices below Flags across the Y axis into the slots above Flags. When Flags equals
        /// 2*PartCount this gives 2*Flags evenly spaced points, and Vertices needs that many slots.
        /// Example: PartCount 2, Flags 4, Tolerance 1 give (0,-1), (0.71,-0.71), (1,0),
        /// (0.71,0.71), (0,1), (-0.71,0.71), (-1,0), (-0.71,-0.71).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void BuildCirclePoints([System.Runtime.InteropServices.In] ref PolygonModels.PolygonData2 data)
        {
            int mirrorEnd;
            int i;
            int quarterEnd;
            int halfEnd;
            var start = new DRAROVEL_Point();
            start.X = (0);
            start.Y = (0 - data.Tolerance);
            ref LorlaRel.NDK.DRAROVEL_Point first = ref data.Vertices[0];
            first = start;
            // Area holds the quarter-turn angle pi/2 here; Perimeter, Scale and Rotation then hold
            // each step's angle, sine and cosine.
            data.Area = (1.5707963267948966);
            int quarterStart = (1);
            quarterEnd = (data.PartCount);
            i = (quarterStart);
            if (i <= quarterEnd)
                 {
                quarterEnd++;
                do
                     {
                    data.Perimeter = (data.Area*i/data.PartCount);
                    data.Scale = (System.Math.Sin(data.Perimeter));
                    data.Rotation = (System.Math.Cos(data.Perimeter));
                    // This is a rotation of start by the step angle; since start.X is 0 it reduces
                    // to (Tolerance*sin, -Tolerance*cos).
                    data.Vertices[i].X = (start.X*data.Rotation - start.Y*data.Scale);
                    data.Vertices[i].Y = (start.X*data.Scale + start.Y*data.Rotation);
                    i++;
                    } while (i != quarterEnd);
             }

            int halfStart = (1);
            halfEnd = (data.PartCount);
            i = (halfStart);
            if (i <= halfEnd)
                 {
                halfEnd++;
                do
                     {
                    // Mirroring index PartCount - i into PartCount + i across the X axis turns the
                    // lower-right quarter into the upper-right one.
                    data.Vertices[data.PartCount + i].X = (data.Vertices[data.PartCount - i].X);
                    data.Vertices[data.PartCount + i].Y =  - (data.Vertices[data.PartCount - i].Y);
                    i++;
                    } while (i != halfEnd);
             }

            int mirrorStart = (1);
            mirrorEnd = (data.Flags-1);
            i = (mirrorStart);
            if (i <= mirrorEnd)
                 {
                mirrorEnd++;
                do
                     {
                    // Mirroring across the Y axis around index Flags fills the left half; index
                    // Flags itself, the top point when Flags is 2*PartCount, is its own mirror and
                    // is not rewritten.
                    data.Vertices[data.Flags + i].X =  - (data.Vertices[data.Flags - i].X);
                    data.Vertices[data.Flags + i].Y = (data.Vertices[data.Flags - i].Y);
                    i++;
                    } while (i != mirrorEnd);
             }

        }


        /// <summary>
        /// Adds the circle table to polygon shifted by MinPoint, walking from index 2*Flags - 1
        /// down to 0, so the points come in reverse table order, clockwise for the ring
        /// BuildCirclePoints builds, and then marks the polygon IsFixed. With Flags 0 or less no
        /// point is added, but IsFixed is still set.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void EmitOffsetPoints([System.Runtime.InteropServices.In] ref PolygonModels.PolygonData2 data, LorlaRel.NDK.DRAROVEL_ShapePolygon polygon)
        {
            int i;
            var point = new DRAROVEL_Point();
            i = (2*data.Flags-1);
            if (i >= 0)
                 {
                do
                     {
                    point.X = (data.Vertices[i].X + data.MinPoint.X);
                    point.Y = (data.Vertices[i].Y + data.MinPoint.Y);
                    polygon.AddPoint(point);
                    i--;
                    } while (i != -1);
             }

            polygon.IsFixed = (true);
        }
        /// <summary>
        /// Builds a buffer polygon around the segment from MinPoint to MaxPoint with a rounded cap
        /// at MaxPoint taken from the circle table, and returns false without touching the polygon
        /// when the two points coincide. The heading theta is normalised to 0 up to 2*pi;
        /// HolePoints[0] and HolePoints[count] are the right and left offsets of length Tolerance,
        /// at theta - pi/2 and theta + pi/2. Table index k lies at angle k*pi/Flags - pi/2, so
        /// index = trunc(theta*Flags/pi) is the table point at or just before the right offset, and
        /// count steps reach the left side.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool BuildRoundedEnd([System.Runtime.InteropServices.In] ref PolygonModels.PolygonData2 data)
        {
            int count;
            int startIndex;
            int i;
            int endIndex;
            int index;
            double dx = (data.MaxPoint.X - data.MinPoint.X);
            double dy = (data.MaxPoint.Y - data.MinPoint.Y);
            if (dx == 0)
                 {
                if (dy > 0)
                     {
                    data.Perimeter = (1.5707963267948966);
                 }
                else if (dy < 0)
                     {
                    data.Perimeter = (4.71238898038469);
                 }
                else
                     {
                    return false;
                 }

             }
            else
                 {
                // pi/2 - Atan2(dx, dy) equals the usual heading Atan2(dy, dx) up to a multiple of
                // 2*pi, and the check below brings negative values into range.
                data.Perimeter = (1.5707963267948966 - System.Math.Atan2(dx, dy));
             }

            if (data.Perimeter < 0)
                 {
                data.Perimeter = ((data.Perimeter) + 6.283185307179586);
             }

            data.Scale = (System.Math.Sin(data.Perimeter));
            data.Rotation = (System.Math.Cos(data.Perimeter));
            // Example: Flags 4 and a segment along +X give theta 0, index 0 and an exact fit, so
            // count is 4; a heading of pi/8 gives 0.5, index 0 and count 5, one extra step to get
            // past the left offset.
            index = (int)(System.Math.Truncate(data.Perimeter*(data.Flags/3.141592653589793)));
            if (data.Perimeter*(data.Flags/3.141592653589793) != index)
                 {
                count = (data.Flags + 1);
             }
            else
                 {
                count = (data.Flags);
             }

            startIndex = (index);
            // Both indices are wrapped into 0 to 2*Flags - 1 so they address the table; startIndex
            // is at or before the right offset and endIndex at or past the left one, both used at
            // the MinPoint end.
            while (startIndex >= 2*data.Flags)
                 {
                startIndex = (startIndex - 2*data.Flags);
             }

            endIndex = (index + count);
            while (endIndex >= 2*data.Flags)
                 {
                endIndex = (endIndex - 2*data.Flags);
             }

            var startPoint = new DRAROVEL_Point();
            startPoint.X = (data.Vertices[startIndex].X + data.MinPoint.X);
            startPoint.Y = (data.Vertices[startIndex].Y + data.MinPoint.Y);
            var endPoint = new DRAROVEL_Point();
            endPoint.X = (data.Vertices[endIndex].X + data.MinPoint.X);
            endPoint.Y = (data.Vertices[endIndex].Y + data.MinPoint.Y);
            // The cap takes table points index + 1 through index + count - 1, wrapping to 0 past
            // the last slot, each shifted to MaxPoint, so they fall between the two offsets.
            index++;
            int first = (1);
            int last = (count - 1);
            i = (first);
            if (i <= last)
                 {
                last++;
                do
                     {
                    if (index >= 2*data.Flags)
                         {
                        index = 0;
                     }

                    data.HolePoints[i].X = (data.Vertices[index].X + data.MaxPoint.X);
                    data.HolePoints[i].Y = (data.Vertices[index].Y + data.MaxPoint.Y);
                    index++;
                    i++;
                    } while (i != last);
             }

            // HolePoints[0] and HolePoints[count] first hold the raw offsets so the MinPoint
            // copies at count + 4 and count + 1 can be made before the same slots are shifted to
            // MaxPoint. HolePoints therefore needs count + 5 entries, up to Flags + 6.
            data.HolePoints[0].X = (data.Tolerance*data.Scale);
            data.HolePoints[0].Y = (-data.Tolerance*data.Rotation);
            data.HolePoints[count].X = (-data.Tolerance*data.Scale);
            data.HolePoints[count].Y = (data.Tolerance*data.Rotation);
            data.HolePoints[count + 1].X = (data.HolePoints[count].X + data.MinPoint.X);
            data.HolePoints[count + 1].Y = (data.HolePoints[count].Y + data.MinPoint.Y);
            ref LorlaRel.NDK.DRAROVEL_Point endSlot = ref data.HolePoints[count + 2];
            endSlot = endPoint;
            ref LorlaRel.NDK.DRAROVEL_Point startSlot = ref data.HolePoints[count + 3];
            startSlot = startPoint;
            data.HolePoints[count + 2 + 2].X = (data.HolePoints[0].X + data.MinPoint.X);
            data.HolePoints[count + 2 + 2].Y = (data.HolePoints[0].Y + data.MinPoint.Y);
            data.HolePoints[0].X = (data.HolePoints[0].X + data.MaxPoint.X);
            data.HolePoints[0].Y = (data.HolePoints[0].Y + data.MaxPoint.Y);
            data.HolePoints[count].X = (data.HolePoints[count].X + data.MaxPoint.X);
            data.HolePoints[count].Y = (data.HolePoints[count].Y + data.MaxPoint.Y);
            // Points are added from count + 4 down to 0: right offset, start table point, end
            // table point and left offset at MinPoint, then left offset at MaxPoint, the cap, and
            // last the right offset at MaxPoint.
            i = (count + 2 + 2);
            if (i >= 0)
                 {
                do
                     {
                    data.Polygon.AddPoint(data.HolePoints[i]);
                    i--;
                    } while (i != -1);
             }

            data.Polygon.IsFixed = (true);
            return true;
        }
        /// <summary>
        /// Builds a rectangle of half-width Tolerance around the segment from MinPoint to MaxPoint,
        /// using the same heading and zero-length check as BuildRoundedEnd but with square ends.
        /// Slots 0 and 1 first hold the right and left offsets, slots 3 and 2 take their MinPoint
        /// copies, and only then are slots 0 and 1 shifted to MaxPoint. Example: (0,0) to (10,0)
        /// with Tolerance 1 adds (0,-1), (0,1), (10,1) and (10,-1).
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool BuildFlatEnds([System.Runtime.InteropServices.In] ref PolygonModels.PolygonData2 data)
        {
            int i;
            double dx = (data.MaxPoint.X - data.MinPoint.X);
            double dy = (data.MaxPoint.Y - data.MinPoint.Y);
            if (dx == 0)
                 {
                if (dy > 0)
                     {
                    data.Perimeter = (1.5707963267948966);
                 }
                else if (dy < 0)
                     {
                    data.Perimeter = (4.71238898038469);
                 }
                else
                     {
                    return false;
                 }

             }
            else
                 {
                data.Perimeter = (1.5707963267948966 - System.Math.Atan2(dx, dy));
             }

            if (data.Perimeter < 0)
                 {
                data.Perimeter = ((data.Perimeter) + 6.283185307179586);
             }

            data.Scale = (System.Math.Sin(data.Perimeter));
            data.Rotation = (System.Math.Cos(data.Perimeter));
            data.HolePoints[0].X = (data.Tolerance*data.Scale);
            data.HolePoints[0].Y = (-data.Tolerance*data.Rotation);
            data.HolePoints[1].X = (-data.Tolerance*data.Scale);
            data.HolePoints[1].Y = (data.Tolerance*data.Rotation);
            data.HolePoints[2].X = (data.HolePoints[1].X + data.MinPoint.X);
            data.HolePoints[2].Y = (data.HolePoints[1].Y + data.MinPoint.Y);
            data.HolePoints[3].X = (data.HolePoints[0].X + data.MinPoint.X);
            data.HolePoints[3].Y = (data.HolePoints[0].Y + data.MinPoint.Y);
            data.HolePoints[0].X = (data.HolePoints[0].X + data.MaxPoint.X);
            data.HolePoints[0].Y = (data.HolePoints[0].Y + data.MaxPoint.Y);
            data.HolePoints[1].X = (data.HolePoints[1].X + data.MaxPoint.X);
            data.HolePoints[1].Y = (data.HolePoints[1].Y + data.MaxPoint.Y);
            // Exactly four points are added, so HolePoints needs at least four slots.
            i = (3);
            do
                 {
                data.Polygon.AddPoint(data.HolePoints[i]);
                i--;
                } while (i != -1);
            data.Polygon.IsFixed = (true);
            return true;
        }
        /// <summary>
        /// Copies state.Arc, calls Reset on the copy, and adds one point per node location in
        /// state.Arcs, starting new parts where nodes say so. An interior node with IsOwned starts
        /// a part before its point; one with IsFrozen ends the part at its point and starts the
        /// next part at the same point, so neighbouring parts share it. The first and last nodes
        /// are always added to the current part without checking either flag. Example: nodes A, B
        /// (frozen), C give parts [A, B] and [B, C]; a single node has its location added twice.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static LorlaRel.NDK.DRAROVEL_ShapeArc BuildArcFromParts([System.Runtime.InteropServices.In] ref ArcListModels.ArcListState state)
        {
            int last;
            int i;
            LorlaRel.NDK.DRAROVEL_ShapeArc arc = state.Arc.CreateCopy() as LorlaRel.NDK.DRAROVEL_ShapeArc;
            arc.Reset();
            arc.AddPart();
            arc.AddPoint((state.Arcs[0] as TopologyNodes.ObjectBase).Location);
            int first = (1);
            // The loop covers only indices 1 to Count - 2, so with one or two nodes it is skipped.
            last = (state.Arcs.Count - 2);
            i = (first);
            if (i <= last)
                 {
                last++;
                do
                     {
                    if ((state.Arcs[i] as TopologyNodes.ObjectBase).IsOwned)
                         {
                        arc.AddPart();
                     }

                    arc.AddPoint((state.Arcs[i] as TopologyNodes.ObjectBase).Location);
                    if ((state.Arcs[i] as TopologyNodes.ObjectBase).IsFrozen)
                         {
                        arc.AddPart();
                        arc.AddPoint((state.Arcs[i] as TopologyNodes.ObjectBase).Location);
                     }

                    i++;
                    } while (i != last);
             }

            arc.AddPoint((state.Arcs[state.Arcs.Count - 1] as TopologyNodes.ObjectBase).Location);
            return arc;
        }


        /// <summary>
        /// Prepares OperandA from parts.Outer and OperandB from parts.Inner, then nodes their
        /// intersecting lines and classifies each operand's edges against the other. A part equal
        /// to CachedShape reuses CachedTopology when it exists, or else gets a Shape marked
        /// IsClosed that becomes the new cache; any other part gets a fresh Shape. A built Shape
        /// with no points is freed and rebuilt from CreateNodePolygon of the part, but only if the
        /// MaskLeadingWildcards or MaskSpacedWildcards call on parts.Label returns true; otherwise
        /// false is returned. Any exception, including Abort, frees the operands not marked
        /// IsClosed and also returns false.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool TryBuildOverlay([System.Runtime.InteropServices.In] DRAROVEL_Topology topology, [System.Runtime.InteropServices.In] ref PolygonParts.PolygonPartSet parts)
        {
            bool result=true;
            try
                 {
                if (object.Equals(parts.Outer, topology.CachedShape) && topology.CachedTopology != null)
                     {
                    (topology.CachedTopology as Collections.Shape).ResetPointFlags();
                    topology.OperandA = topology.CachedTopology;
                    if ((topology.CachedTopology as Collections.Shape).PointCount == 0)
                         {
                        Borland.Vcl.Units.SysUtils.Abort();
                     }

                 }
                else
                     {
                    // UpdateTolerance runs here unless Inner matches CachedShape with a cached
                    // topology present, so it is skipped only when OperandB will be reused from
                    // the cache.
                    if (!(object.Equals(parts.Inner, topology.CachedShape)) || topology.CachedTopology == null)
                         {
                        topology.UpdateTolerance();
                     }

                    if (object.Equals(parts.Outer, topology.CachedShape))
                         {
                        topology.OperandA = new Collections.Shape(false, (parts.Outer), topology, true);
                        (topology.OperandA as Collections.Shape).IsClosed = true;
                        topology.CachedTopology = topology.OperandA;
                     }
                    else
                         {
                        topology.OperandA = new Collections.Shape(false, (parts.Outer), topology, false);
                     }

                    if ((topology.OperandA as Collections.Shape).PointCount == 0)
                         {
                        // In this method IsClosed is set only on Shapes stored as the cache, so
                        // parts.IsClosed records whether the empty Shape was the cached one; that
                        // decides below whether the cache is cleared or replaced.
                        parts.IsClosed = (topology.OperandA as Collections.Shape).IsClosed;
                        System.Object operand = topology.OperandA;
                        GisDefs.FreeObject(ref operand);
                        topology.OperandA = operand;
                        result = topology.MaskLeadingWildcards(ref parts.Label);
                        if (!result)
                             {
                            // When the call fails after freeing a cached Shape, both cache fields
                            // are cleared so CachedTopology does not keep referring to the freed
                            // object.
                            if (parts.IsClosed)
                                 {
                                topology.CachedShape = null;
                                topology.CachedTopology = null;
                             }

                            Borland.Delphi.Units.System.ExceptionObject = null;
                            return result;
                         }

                        // The node polygon is used only to build the Shape and is freed right
                        // after; the new Shape replaces the cache when the empty one was cached.
                        parts.Hole = topology.CreateNodePolygon(parts.Outer);
                        topology.OperandA = new Collections.Shape(false, (parts.Hole), topology, false);
                        System.Object hole = parts.Hole;
                        GisDefs.FreeObject(ref hole);
                        parts.Hole = hole as LorlaRel.NDK.DRAROVEL_ShapePolygon;
                        if (parts.IsClosed)
                             {
                            topology.CachedTopology = topology.OperandA;
                            (topology.OperandA as Collections.Shape).IsClosed = parts.IsClosed;
                         }

                     }

                 }

                // OperandB follows the same steps as OperandA, with MaskSpacedWildcards in place
                // of MaskLeadingWildcards. When Outer and Inner are both the CachedShape object
                // and no cache existed, OperandA becomes the cache here, so OperandB ends up as
                // the same Shape.
                if (object.Equals(parts.Inner, topology.CachedShape) && topology.CachedTopology != null)
                     {
                    (topology.CachedTopology as Collections.Shape).ResetPointFlags();
                    topology.OperandB = topology.CachedTopology;
                    if ((topology.CachedTopology as Collections.Shape).PointCount == 0)
                         {
                        Borland.Vcl.Units.SysUtils.Abort();
                     }

                 }
                else
                     {
                    if (object.Equals(parts.Inner, topology.CachedShape))
                         {
                        topology.OperandB = new Collections.Shape(false, (parts.Inner), topology, true);
                        (topology.OperandB as Collections.Shape).IsClosed = true;
                        topology.CachedTopology = topology.OperandB;
                     }
                    else
                         {
                        topology.OperandB = new Collections.Shape(false, (parts.Inner), topology, false);
                     }

                    if ((topology.OperandB as Collections.Shape).PointCount == 0)
                         {
                        parts.IsClosed = (topology.OperandB as Collections.Shape).IsClosed;
                        System.Object operand = topology.OperandB;
                        GisDefs.FreeObject(ref operand);
                        topology.OperandB = operand;
                        result = topology.MaskSpacedWildcards(ref parts.Label);
                        if (!result)
                             {
                            if (parts.IsClosed)
                                 {
                                topology.CachedShape = null;
                                topology.CachedTopology = null;
                             }

                            Borland.Delphi.Units.System.ExceptionObject = null;
                            return result;
                         }

                        parts.Hole = topology.CreateNodePolygon(parts.Inner);
                        topology.OperandB = new Collections.Shape(false, (parts.Hole), topology, false);
                        System.Object hole = parts.Hole;
                        GisDefs.FreeObject(ref hole);
                        parts.Hole = hole as LorlaRel.NDK.DRAROVEL_ShapePolygon;
                        if (parts.IsClosed)
                             {
                            topology.CachedTopology = topology.OperandB;
                            (topology.OperandB as Collections.Shape).IsClosed = parts.IsClosed;
                         }

                     }

                 }

                // Classification runs in both directions, A against B and then B against A, after
                // the lines are noded.
                topology.NodeIntersectingLines();
                (topology.OperandA as Collections.Shape).ClassifyEdges(topology.OperandB);
                (topology.OperandB as Collections.Shape).ClassifyEdges(topology.OperandA);
             }
            catch(System.Exception exception)
                 {
                // ExceptionObject holds the exception only while cleanup runs and is cleared
                // before returning. Operands marked IsClosed are not freed here because
                // CachedTopology refers to them.
                Borland.Delphi.Units.System.ExceptionObject = exception;
                if (topology.OperandA != null && !((topology.OperandA as Collections.Shape).IsClosed))
                     {
                    System.Object operand = topology.OperandA;
                    GisDefs.FreeObject(ref operand);
                    topology.OperandA = operand;
                 }

                if (topology.OperandB != null && !((topology.OperandB as Collections.Shape).IsClosed))
                     {
                    System.Object operand = topology.OperandB;
                    GisDefs.FreeObject(ref operand);
                    topology.OperandB = operand;
                 }

                result = (false);
                Borland.Delphi.Units.System.ExceptionObject = null;
             }

            return result;
        }
        /// <summary>
        /// Returns true when the first and last nodes of ring index in OperandA lie within
        /// SnapDistance, with the bound included; a one-node ring always returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static bool IsShortChain([System.Runtime.InteropServices.In] DRAROVEL_Topology topology, [System.Runtime.InteropServices.In] int index)
        {
            // Nodes are compared by their StartPoint values with GisPoint2Point, and index must be
            // a valid ring index of OperandA.
            Geometry.ElementMode ring = (topology.OperandA as Collections.Shape).rings[index] as Geometry.ElementMode;
            Points.ColumnInfo first = ring.Nodes[0] as Points.ColumnInfo;
            Points.ColumnInfo last = ring.Nodes[ring.Nodes.Count - 1] as Points.ColumnInfo;
            bool result;
            if (GisDefs.GisPoint2Point(first.StartPoint, last.StartPoint) <= topology.SnapDistance)
                 {
                result = (true);
             }
            else
                 {
                result = (false);
             }

            return result;
        }
        /// <summary>
        /// Sets Kind to the number of OperandA rings in which exactly one of the first and last
        /// nodes is IsModified, and always leaves IsClosed false. IsClosed serves as a scratch flag
        /// for the first node: if the last node is also modified the flag is cleared without
        /// counting, and if only the first was, the check after the pair adds one. Example: rings
        /// with modified ends (first only), (both) and (last only) give Kind 2. A one-node ring has
        /// the same node at both ends and never counts.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void CountCrossings([System.Runtime.InteropServices.In] DRAROVEL_Topology topology, [System.Runtime.InteropServices.In] ref ArcPolygonModels.ArcPolygonState state)
        {
            state.Kind = (0);
            state.IsClosed = (false);
            Points.ColumnInfo node;
            int first = (0);
            Geometry.ElementMode ring;
            int last = (topology.OperandA as Collections.Shape).RingCount - 1;
            int i = (first);
            if (i <= last)
                 {
                last++;
                do
                     {
                    ring = (topology.OperandA as Collections.Shape).rings[i] as Geometry.ElementMode;
                    node = ring.Nodes[0] as Points.ColumnInfo;
                    if (node.IsModified)
                         {
                        state.IsClosed = true;
                     }

                    node = ring.Nodes[ring.Nodes.Count - 1] as Points.ColumnInfo;
                    if (node.IsModified)
                         {
                        if (state.IsClosed)
                             {
                            state.IsClosed = false;
                         }
                        else
                             {
                            state.Kind = state.Kind + 1;
                         }

                     }

                    if (state.IsClosed)
                         {
                        state.Kind = state.Kind+1;
                        state.IsClosed = false;
                     }

                    i++;
                    } while (i != last);
             }

        }
    }
}
