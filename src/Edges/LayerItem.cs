/*
 * Holds one edge entry: two ColumnInfo references, an edge kind, a selection flag and a Next link
 * for chaining entries. The nested metaclass EdgeMeta creates LayerItem objects and answers class
 * queries through a class reference, with no instance needed. Every helper forwards straight to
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

namespace Edges
{
	internal class LayerItem
	{
		#region EdgeMeta

		/// <summary>
		/// Class reference for LayerItem. CreateInstance runs only the empty constructor, so
		/// callers must fill the fields after creation.
		/// </summary>
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class EdgeMeta : Borland.Delphi.ComponentClassType
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				LayerItem instance = new LayerItem();
				return instance;
			}
			/// <summary>
			/// Shared metaclass object, assigned once by the static constructor below.
			/// </summary>
			public static EdgeMeta Instance;

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public EdgeMeta()
			{
				FInstanceTypeHandle = typeof(LayerItem).TypeHandle;
			}
			
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			static EdgeMeta()
			{
				Instance = new EdgeMeta();
                // Instance is set before LayerItem's static constructor is forced, so the first
                // use of EdgeMeta also runs GisTopology's initialization.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LayerItem).TypeHandle);
			}
		}
		#endregion
		public Points.ColumnInfo Session;
		public Points.ColumnInfo Node;
		/// <summary>
		/// Next lets LayerItem objects form a singly linked chain. ColumnInfo keeps FirstEdge and
		/// LastEdge of this type, but nothing in this class maintains the links.
		/// </summary>
		public LayerItem Next;
		public Marks.EdgeKind Shape;
		public bool IsSelected;
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ReleaseInstance()
		{
			// Passes the object to the helper's Free, so it must not be used afterwards.
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The class-level queries take the metaclass instead of an instance, so they work before
		/// any LayerItem exists. Each forwards to the matching TObjectHelper call.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(EdgeMeta metaClass)
		{
			return Borland.Delphi.TObjectHelper.ClassName(metaClass);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(EdgeMeta metaClass, [In] string name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(metaClass, name);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetParentClass(EdgeMeta metaClass)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(metaClass);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type GetClassInfo(EdgeMeta metaClass)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(metaClass);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFromClass(EdgeMeta metaClass, Borland.Delphi.ComponentClassType ancestor)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(metaClass, ancestor);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(EdgeMeta metaClass, [In] string name)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(metaClass, name);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(EdgeMeta metaClass, MemberInfo member)
		{
			return Borland.Delphi.TObjectHelper.MethodName(metaClass, member);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string name)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
		}

		/// <summary>
		/// The message is passed by reference, so whatever Dispatch reaches can change the value
		/// the caller sees.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		static LayerItem()
		{
			// Initialize class constructors
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTopology).TypeHandle);
		}
		
		/// <summary>
		/// Leaves every field at its default: references null and IsSelected false.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
        public LayerItem()
		{
		}

	}
}
