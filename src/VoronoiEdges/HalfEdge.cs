/*
 * Models the half-edges that refer to the perpendicular bisectors between pairs of sites. Each
 * half-edge points at one Bisector and chooses one of its two orientations through Side. Previous
 * and Next join half-edges into a doubly linked list, which InsertAfter splices. IntersectWith
 * solves two bisector lines for their crossing and returns it as a new Site. IsPointInside tells
 * which side of a half-edge a point lies on.
 */
using System;

using VoronoiSites;
using Borland.Delphi;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using VoronoiEdges;
using VoronoiGeometry;
using LorlaRel.NDK.Units;

namespace VoronoiEdges
{
	internal class HalfEdge
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class HalfEdgeMetaclass : ComponentClassType
		{
			public static HalfEdge.HalfEdgeMetaclass SharedInstance;

			public HalfEdgeMetaclass()
			{
				FInstanceTypeHandle = typeof(HalfEdge).TypeHandle;
			}

			/// <summary>
			/// Runs once. It builds SharedInstance first and then forces HalfEdge's static
			/// constructor, which in turn initializes GisTriangulation.
			/// </summary>
			static HalfEdgeMetaclass()
			{
				HalfEdge.HalfEdgeMetaclass.SharedInstance = new HalfEdge.HalfEdgeMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(HalfEdge).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new HalfEdge();
			}
		}

		public HalfEdge Previous;

		public HalfEdge Next;

		public Bisector Edge;

		/// <summary>
		/// IntersectWith and IsPointInside treat 0 and 1 as opposite orientations of Edge. Any
		/// other value slips past their early side checks.
		/// </summary>
		public int Side;

		public Site Vertex;

		public double SortKey;

		public HalfEdge Sibling;

		/// <summary>
		/// When set, IsPointInside returns true before Edge is ever dereferenced.
		/// </summary>
		public bool IsOutside;

		/// <summary>
		/// Returns null when other or either Edge is null, or when both bisectors share the same
		/// BoundSites[1]. It also returns null when the lines are nearly parallel, or when the
		/// crossing lies on the wrong side of the lower half-edge.
		/// </summary>
		public Site IntersectWith([In] HalfEdge other)
		{
			Site result;
			if (other == null)
			{
				result = null;
			}
			else
			{
				if (this.Edge == null || other.Edge == null)
				{
					result = null;
				}
				else
				{
					Bisector ownEdge = this.Edge;
					Bisector otherEdge = other.Edge;
					if (object.Equals(ownEdge.BoundSites[1], otherEdge.BoundSites[1]))
					{
						result = null;
					}
					else
					{
						// Applies Cramer's rule to XWeight*x + YWeight*y = Offset for both lines.
						// For example, x = 1 (1,0,1) and y = 2 (0,1,2) give determinant 1 and the
						// point (1, 2).
						double determinant = ownEdge.XWeight * otherEdge.YWeight - ownEdge.YWeight * otherEdge.XWeight;
						if (determinant > -1.0E-08 && determinant < 1.0E-08)
						{
							result = null;
						}
						else
						{
							double x = (ownEdge.Offset * otherEdge.YWeight - otherEdge.Offset * ownEdge.YWeight) / determinant;
							double y = (otherEdge.Offset * ownEdge.XWeight - ownEdge.Offset * otherEdge.XWeight) / determinant;
							Bisector lowerEdge;
							HalfEdge lowerHalf;
							// The half-edge whose BoundSites[1] is lower (smaller Y, ties broken
							// by smaller X) decides. A crossing right of that site is rejected for
							// Side 0, and one left of it is rejected for Side 1. An x equal to the
							// site's X counts as right.
							if (ownEdge.BoundSites[1].Location.Y < otherEdge.BoundSites[1].Location.Y || (ownEdge.BoundSites[1].Location.Y == otherEdge.BoundSites[1].Location.Y && ownEdge.BoundSites[1].Location.X < otherEdge.BoundSites[1].Location.X))
							{
								lowerHalf = this;
								lowerEdge = ownEdge;
							}
							else
							{
								lowerHalf = other;
								lowerEdge = otherEdge;
							}
							bool isRight = x >= lowerEdge.BoundSites[1].Location.X;
							if (isRight && lowerHalf.Side == 0 || !isRight && lowerHalf.Side == 1)
							{
								result = null;
							}
							else
							{
								result = new Site();
								result.Location.X = x;
								result.Location.Y = y;
							}
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// A point right of BoundSites[1] settles Side 0 as true, and a point left of it settles
		/// Side 1 as false. Otherwise an above-the-bisector test decides, returned as is for Side 0
		/// and negated for Side 1.
		/// </summary>
		public bool IsPointInside([In] DRAROVEL_Point3D point)
		{
			Bisector edge = this.Edge;
			bool result;
			if (this.IsOutside)
			{
				result = true;
			}
			else
			{
				Site topSite = edge.BoundSites[1];
				bool isRight = point.X > topSite.Location.X;
				if (isRight && this.Side == 0)
				{
					result = true;
				}
				else
				{
					if (!isRight && this.Side == 1)
					{
						result = false;
					}
					else
					{
						bool above;
						// When XWeight is exactly 1, cheap slope tests try to settle the answer
						// before the exact quadratic comparison. The first test can only confirm
						// above, and the second can only confirm not above.
						if (edge.XWeight == 1f)
						{
							double dy = point.Y - topSite.Location.Y;
							double dx = point.X - topSite.Location.X;
							bool decided = false;
							if ((!isRight && edge.YWeight < 0f) || (isRight && edge.YWeight >= 0f))
							{
								above = (dy >= edge.YWeight * dx);
								decided = above;
							}
							else
							{
								above = (point.X + point.Y * edge.YWeight > edge.Offset);
								if (edge.YWeight < 0f)
								{
									above = !above;
								}
								if (!above)
								{
									decided = true;
								}
							}
							if (!decided)
							{
								double siteDx = topSite.Location.X - edge.BoundSites[0].Location.X;
								double left = edge.YWeight * (dx * dx - dy * dy);
								double right = siteDx * dy;
								double factor = 1.0 + 2.0 * dx / siteDx;
								double slope = edge.YWeight;
								above = (left < right * (factor + slope * slope));
								if (edge.YWeight < 0f)
								{
									above = !above;
								}
							}
						}
						else
						{
							// A Bisector built with XWeight other than 1 has YWeight 1, so lineY
							// is the bisector's Y at the point's X. The point counts as above when
							// its squared vertical gap from that line point exceeds the line
							// point's squared distance to the top site.
							double lineY = edge.Offset - edge.XWeight * point.X;
							double t1 = point.Y - lineY;
							double t2 = point.X - topSite.Location.X;
							double t3 = lineY - topSite.Location.Y;
							above = (t1 * t1 > t2 * t2 + t3 * t3);
						}
						if (this.Side == 0)
						{
							result = above;
						}
						else
						{
							result = !above;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		/// halfEdge must not be null. Any links it already had are overwritten rather than
		/// unlinked, and the old Next gets its back link repointed.
		/// </summary>
		public void InsertAfter([In] HalfEdge halfEdge)
		{
			halfEdge.Previous = this;
			halfEdge.Next = this.Next;
			if (this.Next != null)
			{
				this.Next.Previous = halfEdge;
			}
			this.Next = halfEdge;
		}

		public void Dispose()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		[TMethod(4u)]
		public static ComponentClassType GetClassParent(HalfEdgeMetaclass metaclass)
		{
			return TObjectHelper.ClassParent(metaclass);
		}

		[TMethod(4u)]
		public static bool IsClassNamed(HalfEdgeMetaclass metaclass, [In] string name)
		{
			return TObjectHelper.ClassNameIs(metaclass, name);
		}

		[TMethod(4u)]
		public static string GetClassName(HalfEdgeMetaclass metaclass)
		{
			return TObjectHelper.ClassName(metaclass);
		}

		[TMethod(4u)]
		public static Type GetClassInfo(HalfEdgeMetaclass metaclass)
		{
			return TObjectHelper.ClassInfo(metaclass);
		}

		[TMethod(4u)]
		public static bool IsSubclassOf(HalfEdgeMetaclass metaclass, ComponentClassType parent)
		{
			return TObjectHelper.InheritsFrom(metaclass, parent);
		}

		[TMethod(4u)]
		public static MemberInfo FindMethod(HalfEdgeMetaclass metaclass, [In] string name)
		{
			return TObjectHelper.MethodAddress(metaclass, name);
		}

		[TMethod(4u)]
		public static string GetMethodName(HalfEdgeMetaclass metaclass, MemberInfo method)
		{
			return TObjectHelper.MethodName(metaclass, method);
		}

		public object GetFieldAddress([In] string name)
		{
			return TObjectHelper.FieldAddress(this, name);
		}

		public void DispatchMessage(ref object message)
		{
			TObjectHelper.Dispatch(this, ref message);
		}

		/// <summary>
		/// Forces GisTriangulation's static initialization before HalfEdge is first used.
		/// </summary>
		static HalfEdge()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisTriangulation).TypeHandle);
		}
	}
}
