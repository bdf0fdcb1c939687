/*
 * Holds one polygon chain: a list of linked nodes that the chain owns and frees, twice its signed
 * area, and a margin-inflated bounding box for each list slot. ComputeArea follows the Next links
 * to set SignedArea. ClassifyRelation later reads the sign of that value when two nodes meet, so
 * the area must be computed first for the case that depends on orientation. InflateBuild walks the
 * Previous links from the last entry to fill NodeBounds with suffix boxes. Given a positive start
 * index and enough capacity, it instead shifts the stored boxes one slot through ShiftBounds. The
 * nested metaclass creates instances, and the static constructors chain type initialization down
 * to GisTopology.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK;

namespace Geometry
{
    internal class ElementMode : IDisposable
    {
        /// <summary>
        /// Metaclass for ElementMode: its single shared Instance reports ElementMode's type handle
        /// and builds fresh, empty chains through CreateInstance.
        /// </summary>
        public class PolygonChainClass : ComponentClassType
        {
					 public static PolygonChainClass Instance;
            public  PolygonChainClass (
            )
            {
              
                FInstanceTypeHandle = typeof(ElementMode).TypeHandle;
                
            
            }

					 /// <summary>
					 /// Creates the shared Instance, then forces ElementMode's static constructor,
					 /// which in turn runs the GisTopology initializer, so touching the metaclass
					 /// sets up the whole chain of initializers.
					 /// </summary>
					 static PolygonChainClass (
            )
					 {
						 
						 Instance = new PolygonChainClass();
						 RuntimeHelpers.RunClassConstructor(typeof(Geometry.ElementMode).TypeHandle);
					 
					 }
					 
					 public virtual object CreateInstance(
            )
					 {
						 object o = new ElementMode();
						 return o;
					 }
        } /* PolygonChainClass */

        public DRAROVEL_Extent Bounds;
        /// <summary>
        /// Twice the signed enclosed area, filled by ComputeArea; ClassifyRelation reads only its
        /// sign.
        /// </summary>
        public double SignedArea;
        public ElementMode Parent;
        public TList Nodes;
        /// <summary>
        /// NodeBounds[k] holds the margin-inflated bounding box of the nodes from slot k through
        /// the last slot; its length may exceed Nodes.Count because InflateBuild grows it by half
        /// again.
        /// </summary>
        public DRAROVEL_Extent[] NodeBounds;
        public int Depth;
        public bool IsClosed;
        /// <summary>
        /// Set once Dispose has freed the nodes, so any later Dispose call does nothing.
        /// </summary>
        protected internal bool IsDisposed;
        /// <summary>
        /// Compares the two edges leaving node with the two edges leaving other, all seen from
        /// node's start point, by asking on which side of node's previous and next directions each
        /// of other's neighbors falls; the four signs are packed into a decimal code that picks the
        /// relation.
        /// </summary>
        protected internal Relations.EdgeRelation ClassifyRelation([In] global::Points.ColumnInfo node, [In] global::Points.ColumnInfo other)
        {
            Relations.EdgeRelation relation;
            PointHolders.PointHolder origin;
            int code;
            double otherPrevVsPrev, otherNextVsPrev;
            double otherPrevVsNext, otherNextVsNext;
            relation = default(Relations.EdgeRelation);
            origin.Point = node.StartPoint;

            DRAROVEL_Point prevDir = UnitDirection(ref origin, node.Previous.StartPoint);
            DRAROVEL_Point nextDir = UnitDirection(ref origin, node.Next.StartPoint);
            DRAROVEL_Point otherPrevDir = default(DRAROVEL_Point), otherNextDir = default(DRAROVEL_Point);
            bool hasOtherNext;
            bool hasOtherPrev;

            // A node whose Previous is itself has no neighbor on that side, so that direction
            // stays zero and its cross products are forced to zero below.
            if (!object.Equals(other.Previous, other))
            {
                otherPrevDir = UnitDirection(ref origin, other.Previous.StartPoint);
                hasOtherPrev = true;
            }

            else
            {
                hasOtherPrev = false;
            }

            if (!object.Equals(other.Next, other))
            {
                otherNextDir = UnitDirection(ref origin, other.Next.StartPoint);
                hasOtherNext = true;
            }

            else
            {
                hasOtherNext = false;
            }

            // Moving the origin to (0,0) turns Cross(origin, u, v) into the plain cross product
            // u.X*v.Y - v.X*u.Y of two unit directions, whose sign tells to which side of u the
            // vector v points.
            origin.Point.X = 0;
            origin.Point.Y = 0;

            if (hasOtherPrev)
            {
                otherPrevVsPrev = Cross(origin.Point, prevDir, otherPrevDir);
                otherPrevVsNext = Cross(origin.Point, nextDir, otherPrevDir);
            }

            else
            {
                otherPrevVsPrev = 0;
                otherPrevVsNext = 0;
            }

            if (hasOtherNext)
            {
                otherNextVsPrev = Cross(origin.Point, prevDir, otherNextDir);
                otherNextVsNext = Cross(origin.Point, nextDir, otherNextDir);
            } 

            else
            {
                otherNextVsPrev = 0;
                otherNextVsNext = 0;
            }

            // Each comparison becomes one decimal digit, 3 for positive, 2 for negative and 1 for
            // zero, NaN or missing: units for other-previous against previous, tens for other-next
            // against previous, hundreds for other-previous against next, thousands for other-next
            // against next.
            if (otherPrevVsPrev > 0)
                code = 3;
            else if (otherPrevVsPrev < 0)
                code = 2;
            else
                code = 1;
            if (otherNextVsPrev > 0)
                code += 30;
            else if (otherNextVsPrev < 0)
                code += 20;
            else
                code += 10;

            if (otherPrevVsNext > 0)
                code += 300;
            else if (otherPrevVsNext < 0)
                code += 200;
            else
                code += 100;
            if (otherNextVsNext > 0)
                code += 3000;
            else if (otherNextVsNext < 0)
                code += 2000;
            else
                code += 1000;
            // Example: 2332 means other's previous direction is negative against prev and positive
            // against next, while other's next direction is the reverse, so other's two neighbors
            // lie on opposite sides of both of node's edges; only 2332 and 3223 set a relation,
            // and every other code returns the default value.
            switch (code)
            {
                case 2332:
                    if (SignedArea > 0)
                        relation = Relations.EdgeRelation.Crossing;
                    else
                        relation = Relations.EdgeRelation.Crossing;
                    break;
                // 3223 is the mirror pattern, and here the result depends on the chain's
                // orientation: positive SignedArea gives Crossing, zero or negative gives
                // Touching.
                case 3223:
                    if (SignedArea > 0)
                        relation = Relations.EdgeRelation.Crossing;
                    else
                        relation = Relations.EdgeRelation.Touching;
                    break;
            }
            return relation;
        }   /* ClassifyRelation */


        /// <summary>
        /// Starts with an empty node list that this chain owns; NodeBounds stays null until the
        /// first InflateBuild.
        /// </summary>
        public ElementMode (
        )
        {
            SignedArea = 0;
            Parent = null;
            Nodes = new TList();
        } /* ElementMode */

        /// <summary>
        /// Frees each node from the last slot down to slot 0 and then frees the list itself; an
        /// empty list skips straight to freeing the list.
        /// </summary>
        public virtual void Dispose(
        )
        {
            if (!IsDisposed)
            {
					 int i = (this.Nodes.Count-1);
					 if (i>=0)
					 do
					 {
						 global::Points.ColumnInfo node = this.Nodes[i] as global::Points.ColumnInfo;
            				object tmp=node;
							 LorlaRel.NDK.Units.GisDefs. FreeObject(ref tmp) ;
							node = tmp as global::Points.ColumnInfo;
						 i=i-1;
					 } while(i!=-1);
            	object list=this.Nodes;
            	LorlaRel.NDK.Units.GisDefs. FreeObject(ref list) ;
            	this.Nodes = list as TList;
                IsDisposed = true;
            }
        } /* Dispose */

        /// <summary>
        /// Frees the nodes but keeps the emptied list for reuse; nulling NodeBounds makes the next
        /// InflateBuild reallocate and rebuild every box.
        /// </summary>
        public void Reset(
        )
        {
            SignedArea = 0;
            Parent = null;
            int i = (this.Nodes.Count - 1);
				if (i >= 0)
				do
				{
					 LorlaRel.NDK.Units.GisDefs.FreeObjectNotNil((Nodes[i]as global::Points.ColumnInfo));
				 	i=i-1;
				} while(i!=-1);
            Nodes.Clear();
            NodeBounds = null;
        } /* Reset */

        /// <summary>
        /// Points every node's Canvas at the same shape; an empty list is left unchanged.
        /// </summary>
        public void SetSide([In] Collections.Shape shape)
        {
			int i = 0;
			int _to = (Nodes.Count - 1);
			if (i <= _to)
			do
			{
				(Nodes[i] as global::Points.ColumnInfo).Canvas = shape;
			i=i+1;
			} while(i!=_to+1);
        } /* SetSide */

        /// <summary>
        /// A start index of 0 skips the shift path, so all boxes are rebuilt.
        /// </summary>
        public void Inflate([In] double margin)
        {
            InflateBuild(margin, 0, true);
        } /* Inflate */

        /// <summary>
        /// With a positive start index and enough capacity, this only moves the stored boxes one
        /// slot instead of recomputing them.
        /// </summary>
        public void Inflate([In] double margin, [In] int startIndex)
        {
            InflateBuild(margin, startIndex, true);
        } /* Inflate */

        /// <summary>
        /// Walks Previous links from the last list entry toward slot 0, widening a running extent
        /// and storing it inflated by margin at each slot; needs at least one node, because
        /// Nodes[0] is read unconditionally.
        /// </summary>
        public void InflateBuild([In] double margin, [In] int startIndex, [In] bool shiftUp)
        {
            global::Points.ColumnInfo node, first;
            App.Status.StatusFlags flags;
            DRAROVEL_Extent extent;
            int count;
            flags.IsReady = shiftUp;
            first = (global::Points.ColumnInfo)Nodes[0];
            node = (global::Points.ColumnInfo)Nodes[Nodes.Count - 1];
            count = Nodes.Count;
            extent.XMin = node.StartPoint.X;
            extent.XMax = node.StartPoint.X;
            extent.YMin = node.StartPoint.Y;
            extent.YMax = node.StartPoint.Y;
            DRAROVEL_Extent inflated;
            inflated.XMin = extent.XMin - margin;
            inflated.XMax = extent.XMax + margin;
            inflated.YMin = extent.YMin - margin;
            inflated.YMax = extent.YMax + margin;
            // When the last node links back to the first, the first node's point is folded into
            // every box, so each suffix box also covers the closing edge.
            if (object.Equals(node.Next, first))
            {
                if (extent.XMin > first.StartPoint.X)
                {
                    extent.XMin = first.StartPoint.X;
                    inflated.XMin = extent.XMin - margin;
                }
                else if (extent.XMax < first.StartPoint.X)
                {
                    extent.XMax = first.StartPoint.X;
                    inflated.XMax = extent.XMax + margin;
                }
                if (extent.YMin > first.StartPoint.Y)
                {
                    extent.YMin = first.StartPoint.Y;
                    inflated.YMin = extent.YMin - margin;
                }
                else if (extent.YMax < first.StartPoint.Y)
                {
                    extent.YMax = first.StartPoint.Y;
                    inflated.YMax = extent.YMax + margin;
                }
            }
            
            // Example: a null array and 10 nodes resize to 15 slots and force a full rebuild,
            // because Height 0 skips ShiftBounds; stored boxes are reused only when the capacity
            // already covers the count.
            int capacity = (NodeBounds!= null ? NodeBounds.Length : 0);
            if (capacity < count)
            {
                Array.Resize(ref NodeBounds, count + count / 2);
                flags.Height = 0;
            }

            else
            {
                flags.Height = startIndex;
            }
            flags.Width = count - 1;
            // The shift path moves existing boxes through ShiftBounds and reads neither margin nor
            // any node point.
            if (flags.Height > 0)
            {
                ShiftBounds(this, ref flags);
            }

            else
            {
                // Slot count-1 covers the last node alone, plus the first node on a closed ring;
                // each later step adds one more point going backward.
                NodeBounds[flags.Width] = inflated;
                flags.Width--;
				if (flags.Width>= 0)
				do
				{
					node = node.Previous;
                    // An else-if is enough because the running extent always keeps min not above
                    // max, so one coordinate cannot be both below the minimum and above the
                    // maximum.
                    if (extent.XMin > node.StartPoint.X)
                    {
                        extent.XMin = node.StartPoint.X;
                        inflated.XMin = extent.XMin - margin;
                    }
                    else if (extent.XMax < node.StartPoint.X)
                    {
                        extent.XMax = node.StartPoint.X;
                        inflated.XMax = extent.XMax + margin;
                    }
                    if (extent.YMin > node.StartPoint.Y)
                    {
                        extent.YMin = node.StartPoint.Y;
                        inflated.YMin = extent.YMin - margin;
                    }
                    else if (extent.YMax < node.StartPoint.Y)
                    {
                        extent.YMax = node.StartPoint.Y;
                        inflated.YMax = extent.YMax + margin;
                    }
                    NodeBounds[flags.Width] = inflated;
                    flags.Width--;
				} while(flags.Width!=-1);
            }
        } /* InflateBuild */

        /// <summary>
        /// Shoelace sum over Nodes.Count steps, starting at Nodes[0], following Next and using each
        /// node's end point; e.g. the square (0,0),(1,0),(1,1),(0,1) gives 0+1+1+0 = 2, twice its
        /// area, positive for this counterclockwise order in a y-up frame. Nodes[0] is read before
        /// the count check, so the list must not be empty.
        /// </summary>
        public void ComputeArea()
        {
            global::Points.ColumnInfo current, next;
            SignedArea = 0;
            current = (global::Points.ColumnInfo)Nodes[0];
            next = current.Next;
			int i=(Nodes.Count);
			if (i>0)
			do
			{
				SignedArea=SignedArea+current.EndPoint.X * next.EndPoint.Y - current.EndPoint.Y * next.EndPoint.X;
				current = next;
				next = current.Next;
				i=i-1;
			} while(i!=0);
        } /* ComputeArea */

        /// <summary>
        /// This and the following members forward to TObjectHelper, giving the chain and its
        /// metaclass the object and class-reference operations of the Borland runtime.
        /// </summary>
        public void DestroyInstance()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public ComponentClassType GetClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        public static string GetClassName(PolygonChainClass chainClass)
        {
            return TObjectHelper.ClassName(chainClass);
        }

        public static bool IsClassNamed(PolygonChainClass chainClass, [In] string name)
        {
            return TObjectHelper.ClassNameIs(chainClass, name);
        }

        [return: TAliasType(typeof(ComponentClassType))]
        public static ComponentClassType GetClassParent(PolygonChainClass chainClass)
        {
            return TObjectHelper.ClassParent(chainClass);
        }

        public static Type GetClassInfo(PolygonChainClass chainClass)
        {
            return TObjectHelper.ClassInfo(chainClass);
        }

        public static bool InheritsFromClass(PolygonChainClass chainClass, ComponentClassType ancestor)
        {
            return TObjectHelper.InheritsFrom(chainClass, ancestor);
        }

        public static MemberInfo GetMethodAddress(PolygonChainClass chainClass, [In] string methodName)
        {
            return TObjectHelper.MethodAddress(chainClass, methodName);
        }

        public static string GetMethodName(PolygonChainClass chainClass, MemberInfo method)
        {
            return TObjectHelper.MethodName(chainClass, method);
        }

        public object GetFieldAddress([In] string name)
        {
            return TObjectHelper.FieldAddress(this, name);
        }

        public void Dispatch(ref object message)
        {
            TObjectHelper.Dispatch(this, ref message);
        }

					 /// <summary>
					 /// Forces the GisTopology type initializer before ElementMode is first used.
					 /// </summary>
					 static ElementMode (
            )
					 {
						 
						 RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTopology).TypeHandle);
					 
					 }
					 
					/// <summary>
					/// Cross product of (b - a) and (c - a): positive when c lies left of the ray
					/// from a through b in a y-up frame, negative to the right, zero when
					/// collinear.
					/// </summary>
					private static double Cross(DRAROVEL_Point a, DRAROVEL_Point b, DRAROVEL_Point c)
        {
            return (b.X -a.X ) * (c.Y-a.Y)-(c.X - a.X)*(b.Y-a.Y);
        } /* Cross */

        /// <summary>
        /// Scales the vector from origin to target to length 1; a target equal to origin gives zero
        /// length, an infinite scale and NaN components, whose cross products compare neither above
        /// nor below zero.
        /// </summary>
        private static DRAROVEL_Point UnitDirection([In] ref PointHolders.PointHolder origin, [In] DRAROVEL_Point target)
        {
            double scale;
            DRAROVEL_Point result, delta;
            delta.X = target.X - origin.Point.X;
            delta.Y = target.Y - origin.Point.Y;
            scale = 1 / Borland.Delphi.Units.System.Sqrt(delta.X * delta.X + delta.Y * delta.Y);
            result.X = delta.X * scale;
            result.Y = delta.Y * scale;

            return result;
        } /* UnitDirection */

        /// <summary>
        /// With IsReady set, copies slots Height-1 through Width-1 up one place, walking downward
        /// so nothing is overwritten before it is read; e.g. Width 4 and Height 2 set [4]=[3],
        /// [3]=[2], [2]=[1]. Otherwise it copies slots Height+1 through Width+1 down one place,
        /// walking upward.
        /// </summary>
        private static void ShiftBounds([In] ElementMode a, [In] ref App.Status.StatusFlags flags)
        {
					 int i;
            if (flags.IsReady )
            {
                i = flags.Width;
					 int i_to = (flags.Height - 1);
					 if (i>i_to)
					 do
					 {
						 a.NodeBounds[i] =a.NodeBounds[i - 1];
					 i=i-1;
					 } while(i!=i_to);
            }
            
            else
            {
                i = flags.Height;
					 int i_to= flags.Width+1;
					 if (i<i_to)
					 do
					 {
						 a.NodeBounds[i] = a.NodeBounds[i + 1];
					 i=i+1;
					 } while(i!=i_to);
            }
        } /* ShiftBounds */
    }
} /* namespace Geometry */
