/*
 * Holds one column record. It carries two state flags, outline and fill edge kinds, 2D and 3D
 * start and end points, a drawing shape and an item list. It also links to the edge and node
 * objects and to neighbouring ColumnInfo records through Parent, Previous and Next. The nested
 * EditorMeta metaclass creates instances and answers class queries. All behaviour is delegated to
 * Borland.Delphi.TObjectHelper.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using LorlaRel.NDK;

using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Points
{
	internal class ColumnInfo
	{
		#region EditorMeta

		/// <summary>
		/// Class reference for ColumnInfo. CreateInstance always calls the empty constructor, so
		/// Items, Canvas and every link start as null.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class EditorMeta : Borland.Delphi.ComponentClassType
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				ColumnInfo instance = new ColumnInfo();
				return instance;
			}
			public static EditorMeta Instance;

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public EditorMeta()
			{
				FInstanceTypeHandle = typeof(ColumnInfo).TypeHandle;
			}

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			static EditorMeta()
			{
				Instance = new EditorMeta();
				// Instance is assigned first, then ColumnInfo's static constructor is forced, so
				// GisTopology is initialized whenever EditorMeta is first touched.
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColumnInfo).TypeHandle);
			}
		}
		#endregion
		/// <summary>
		/// The two flags are only stored here. Nothing in this class sets or checks them.
		/// </summary>
		public bool IsModified;
		public bool IsReadOnly;
		public Marks.EdgeKind Outline;
		public Marks.EdgeKind Fill;
		public ColumnInfo Parent;
		/// <summary>
		/// The 2D and 3D point pairs are separate fields, and nothing here keeps them in step.
		/// Updating one pair leaves the other unchanged.
		/// </summary>
		public DRAROVEL_Point StartPoint;
		public DRAROVEL_Point EndPoint;
		public DRAROVEL_Point3D StartPoint3D;
		public DRAROVEL_Point3D EndPoint3D;
		public Collections.Shape Canvas;
		/// <summary>
		/// Items is never created by the constructor, so it stays null until a caller assigns a
		/// list.
		/// </summary>
		public Borland.Vcl.TList Items;
		/// <summary>
		/// StartNode and EndNode point to NodeRecord objects, and FirstEdge and LastEdge to the
		/// ends of a LayerItem chain. Because NodeRecord.Session and LayerItem.Session point back
		/// to ColumnInfo, the objects form reference cycles.
		/// </summary>
		public Ordering.NodeRecord StartNode;
		public Ordering.NodeRecord EndNode;
		public Edges.LayerItem FirstEdge;
		public Edges.LayerItem LastEdge;
		/// <summary>
		/// Previous and Next allow a doubly linked sequence of columns, while Parent gives a
		/// separate upward link. Callers must keep both directions consistent.
		/// </summary>
		public ColumnInfo Previous;
		public ColumnInfo Next;
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ReleaseInstance()
		{
			// Frees the object through the helper. The objects it links to are not freed by this
			// call.
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Static queries take EditorMeta instead of an instance, and each forwards to
		/// TObjectHelper.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(EditorMeta metaClass)
		{
			return Borland.Delphi.TObjectHelper.ClassName(metaClass);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(EditorMeta metaClass, [In] string name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(metaClass, name);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetParentClass(EditorMeta metaClass)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(metaClass);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type GetClassInfo(EditorMeta metaClass)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(metaClass);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFromClass(EditorMeta metaClass, Borland.Delphi.ComponentClassType ancestor)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(metaClass, ancestor);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(EditorMeta metaClass, [In] string name)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(metaClass, name);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(EditorMeta metaClass, MemberInfo member)
		{
			return Borland.Delphi.TObjectHelper.MethodName(metaClass, member);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string name)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
		}

		/// <summary>
		/// Passing the message by reference lets the reached handler replace it for the caller.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		static ColumnInfo()
		{
			// Initialize class constructors
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTopology).TypeHandle);
		}

		/// <summary>
		/// Leaves all fields at their defaults: references null and both flags false.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public ColumnInfo()
		{
		}

	}
}
