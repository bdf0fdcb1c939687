/*
 * Holds one node entry: an arc direction, a ColumnInfo session and a numeric weight. The nested
 * metaclass NodeMeta creates NodeRecord objects and answers class queries without needing an
 * instance. Each member delegates to Borland.Delphi.TObjectHelper, and the static constructors
 * make sure GisTopology is initialized first.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using LorlaRel.NDK;

using Borland.Delphi;
using Borland.Vcl;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;

namespace Ordering
{
	internal class NodeRecord
	{
		#region NodeMeta

		/// <summary>
		/// Class reference for NodeRecord. CreateInstance uses the empty constructor, so Weight
		/// starts at 0.0 and Session at null until a caller sets them.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class NodeMeta : Borland.Delphi.ComponentClassType
		{
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				NodeRecord instance = new NodeRecord();
				return instance;
			}
			/// <summary>
			/// Shared metaclass object, created once by the static constructor.
			/// </summary>
			public static NodeMeta Instance;

			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			public NodeMeta()
			{
				FInstanceTypeHandle = typeof(NodeRecord).TypeHandle;
			}
			
			[MethodImplAttribute(MethodImplOptions.NoInlining)]
			static NodeMeta()
			{
				Instance = new NodeMeta();
                // Forcing NodeRecord's static constructor right after Instance is built ties
                // GisTopology's initialization to the first use of NodeMeta.
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NodeRecord).TypeHandle);
			}
		}
		#endregion
		public Arcs.ArcDirection Shape;
		public Points.ColumnInfo Session;
		/// <summary>
		/// Weight is a plain double with no range check, so negative values, zero and NaN are all
		/// stored as given.
		/// </summary>
		public double Weight;
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void ReleaseInstance()
		{
			// After Free the object must not be used again.
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// Static queries take NodeMeta so they can be called without an object. Each returns
		/// whatever the TObjectHelper call returns.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(NodeMeta metaClass)
		{
			return Borland.Delphi.TObjectHelper.ClassName(metaClass);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(NodeMeta metaClass, [In] string name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(metaClass, name);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetParentClass(NodeMeta metaClass)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(metaClass);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type GetClassInfo(NodeMeta metaClass)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(metaClass);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFromClass(NodeMeta metaClass, Borland.Delphi.ComponentClassType ancestor)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(metaClass, ancestor);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(NodeMeta metaClass, [In] string name)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(metaClass, name);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(NodeMeta metaClass, MemberInfo member)
		{
			return Borland.Delphi.TObjectHelper.MethodName(metaClass, member);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string name)
		{
			// Looks a field up by its name string, so renaming a field changes what this lookup
			// finds.
			return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
		}

		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			// The ref parameter lets the handler replace the message object seen by the caller.
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}
		/// <summary>
		/// Runs GisTopology's class constructor before any NodeRecord code runs.
		/// </summary>
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
		static NodeRecord()
		{
			// Initialize class constructors
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisTopology).TypeHandle);
		}
		
		[MethodImplAttribute(MethodImplOptions.NoInlining)]
        public NodeRecord()
		{
		}

	}
}
