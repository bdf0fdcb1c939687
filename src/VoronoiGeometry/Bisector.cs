/*
 * Builds the perpendicular bisector of two sites as a normalized line XWeight*x + YWeight*y =
 * Offset and hands out HalfEdge views of it. AttachEndpoint records the vertex at either end and
 * links the bisector into that vertex's Bisectors slots. Once both ends are known, AttachEndpoint
 * asks the FortuneTriangulator to clip the bisector and adds it to Spares. IsLeftOf tests a point
 * against the segment in Endpoints.
 */
using System;

using VoronoiSites;
using Borland.Delphi;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using VoronoiEdges;
using Triangulation;
using LorlaRel.NDK.Units;

namespace VoronoiGeometry
{
	internal class Bisector
	{
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class BisectorMetaclass : ComponentClassType
		{
			public static Bisector.BisectorMetaclass SharedInstance;

			public BisectorMetaclass()
			{
				FInstanceTypeHandle = typeof(Bisector).TypeHandle;
			}

			static BisectorMetaclass()
			{
				BisectorMetaclass.SharedInstance = new Bisector.BisectorMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(Bisector).TypeHandle);
			}

			public virtual object CreateInstance([In] Site first, [In] Site second)
			{
				return new Bisector(first, second);
			}
		}

		/// <summary>
		/// The constructor only allocates these two slots; IsLeftOf reads both.
		/// </summary>
		public DRAROVEL_Point3D[] Endpoints;

		public bool[] EndpointFlags;

		public double XWeight;

		public double YWeight;

		public double Offset;

		public Site[] EndVertices;

		/// <summary>
		/// Holds the two separated sites in constructor order. HalfEdge works from index 1.
		/// </summary>
		public Site[] BoundSites;

		public bool IsBounded;

		public byte Marker;

		public bool IsHidden;

		/// <summary>
		/// Setting Offset to first·d + |d|²/2 places the line through the midpoint, perpendicular
		/// to d = second - first. Everything is then divided by whichever of dx and dy is larger in
		/// magnitude (dy on ties), so that weight becomes exactly 1. For example, (0,0) and (2,0)
		/// give 1, 0, 1, the line x = 1. Coincident sites make the second branch divide zero by
		/// zero, yielding NaN.
		/// </summary>
		public Bisector([In] Site first, [In] Site second)
		{
			this.Endpoints = new DRAROVEL_Point3D[2];
			this.EndpointFlags = new bool[]
			{
				false,
				false
			};
			this.EndVertices = new Site[2];
			this.BoundSites = new Site[]
			{
				first,
				second
			};
			this.EndVertices[0] = null;
			this.EndVertices[1] = null;
			double dx = second.Location.X - first.Location.X;
			double dy = second.Location.Y - first.Location.Y;
			double absDx = System.Math.Abs(dx);
			double absDy = System.Math.Abs(dy);
			this.Offset = first.Location.X * dx + first.Location.Y * dy + (dx * dx + dy * dy) * 0.5;
			if (absDx > absDy)
			{
				this.XWeight = 1.0;
				this.YWeight = dy / dx;
				this.Offset /= dx;
				return;
			}
			this.XWeight = dx / dy;
			this.YWeight = 1.0;
			this.Offset /= dy;
		}

		/// <summary>
		/// The new half-edge has no neighbours, Vertex or Sibling, and IsOutside stays false.
		/// </summary>
		public HalfEdge CreateHalfEdge([In] int side)
		{
			HalfEdge halfEdge = new HalfEdge();
			halfEdge.Edge = this;
			halfEdge.Side = side;
			halfEdge.Sibling = null;
			halfEdge.Vertex = null;
			return halfEdge;
		}

		/// <summary>
		/// side must be 0 or 1 and site must be non-null. The bisector goes into site.Bisectors[1 -
		/// side] if that slot is empty, otherwise into slot 3 - side, overwriting whatever is
		/// there. For example, side 0 uses slot 1 and then slot 3.
		/// </summary>
		public void AttachEndpoint([In] int side, [In] Site site, [In] FortuneTriangulator triangulator)
		{
			this.EndVertices[side] = site;
			if (site.Bisectors[1 - side] == null)
			{
				site.Bisectors[1 - side] = this;
			}
			else
			{
				if (!object.Equals(site.Bisectors[1 - side], this))
				{
					site.Bisectors[1 - side + 2] = this;
				}
				else
				{
					site.Bisectors[1 - side + 2] = this;
				}
			}
			// Clipping and adding to Spares happen on every call made while both ends are set.
			if (this.EndVertices[1 - side] != null)
			{
				triangulator.ClipBisector(this);
				triangulator.Spares.Add(this);
				this.IsBounded = true;
			}
		}

		/// <summary>
		/// Uses the cross product of Endpoints[1] - Endpoints[0] with point - Endpoints[0]. For
		/// example, (0,0), (1,0) and point (0,1) give 1, so the result is true; collinear points
		/// give 0 and false.
		/// </summary>
		public bool IsLeftOf([In] DRAROVEL_Point3D point)
		{
			return (this.Endpoints[1].X - this.Endpoints[0].X) * (point.Y - this.Endpoints[0].Y) - (point.X - this.Endpoints[0].X) * (this.Endpoints[1].Y - this.Endpoints[0].Y) > 0.0;
		}

		public void Release()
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
		public static ComponentClassType GetClassParent(BisectorMetaclass metaclass)
		{
			return TObjectHelper.ClassParent(metaclass);
		}

		[TMethod(4u)]
		public static bool IsClassNamed(BisectorMetaclass metaclass, [In] string name)
		{
			return TObjectHelper.ClassNameIs(metaclass, name);
		}

		[TMethod(4u)]
		public static string GetClassName(BisectorMetaclass metaclass)
		{
			return TObjectHelper.ClassName(metaclass);
		}

		[TMethod(4u)]
		public static Type GetClassInfo(BisectorMetaclass metaclass)
		{
			return TObjectHelper.ClassInfo(metaclass);
		}

		[TMethod(4u)]
		public static bool IsSubclassOf(BisectorMetaclass metaclass, ComponentClassType parent)
		{
			return TObjectHelper.InheritsFrom(metaclass, parent);
		}

		[TMethod(4u)]
		public static MemberInfo FindMethod(BisectorMetaclass metaclass, [In] string name)
		{
			return TObjectHelper.MethodAddress(metaclass, name);
		}

		[TMethod(4u)]
		public static string GetMethodName(BisectorMetaclass metaclass, MemberInfo method)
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

		static Bisector()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisTriangulation).TypeHandle);
		}
	}
}
