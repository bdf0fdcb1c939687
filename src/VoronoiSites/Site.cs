/*
 * A point used both for the sites a Bisector separates and for the crossings
 * HalfEdge.IntersectWith returns. Location holds its coordinates, and Bisectors holds four slots
 * that Bisector.AttachEndpoint fills as bisectors end here. The nested metaclass and static
 * helpers forward class queries to TObjectHelper.
 */
using System;

using VoronoiSites;
using Borland.Delphi;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using VoronoiGeometry;
using LorlaRel.NDK.Units;

namespace VoronoiSites
{
	internal class Site
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class SiteMetaclass : ComponentClassType
		{
			public static Site.SiteMetaclass SharedInstance;

			public SiteMetaclass()
			{
				FInstanceTypeHandle = typeof(Site).TypeHandle;
			}

			static SiteMetaclass()
			{
				Site.SiteMetaclass.SharedInstance = new Site.SiteMetaclass();
				RuntimeHelpers.RunClassConstructor(typeof(Site).TypeHandle);
			}

			public virtual object CreateInstance()
			{
				return new Site();
			}
		}

		public DRAROVEL_Point3D Location;

		public int SiteIndex;

		/// <summary>
		/// AttachEndpoint fills slot 1 - side first and slot 3 - side once that one is taken. For
		/// example, side 1 uses slot 0 and then slot 2.
		/// </summary>
		public Bisector[] Bisectors;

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
		public static ComponentClassType GetClassParent(SiteMetaclass metaclass)
		{
			return TObjectHelper.ClassParent(metaclass);
		}

		[TMethod(4u)]
		public static bool IsClassNamed(SiteMetaclass metaclass, [In] string name)
		{
			return TObjectHelper.ClassNameIs(metaclass, name);
		}

		[TMethod(4u)]
		public static string GetClassName(SiteMetaclass metaclass)
		{
			return TObjectHelper.ClassName(metaclass);
		}

		[TMethod(4u)]
		public static Type GetClassInfo(SiteMetaclass metaclass)
		{
			return TObjectHelper.ClassInfo(metaclass);
		}

		[TMethod(4u)]
		public static bool IsSubclassOf(SiteMetaclass metaclass, ComponentClassType parent)
		{
			return TObjectHelper.InheritsFrom(metaclass, parent);
		}

		[TMethod(4u)]
		public static MemberInfo FindMethod(SiteMetaclass metaclass, [In] string name)
		{
			return TObjectHelper.MethodAddress(metaclass, name);
		}

		[TMethod(4u)]
		public static string GetMethodName(SiteMetaclass metaclass, MemberInfo method)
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
		/// Forces GisTriangulation's static initialization before Site is first used.
		/// </summary>
		static Site()
		{
			RuntimeHelpers.RunClassConstructor(typeof(GisTriangulation).TypeHandle);
		}

		/// <summary>
		/// Every Site gets its array here, so AttachEndpoint can index it without a null check.
		/// SiteIndex stays 0.
		/// </summary>
		public Site()
		{
			this.Bisectors = new Bisector[4];
		}
	}
}
