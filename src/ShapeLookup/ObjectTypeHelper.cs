/*
 * Holds one shape-lookup record: a layer reference, an index, start and end ShapeBuffer
 * references, left and right bounds, flags, and visible and dirty markers. A nested factory
 * records the type's runtime handle and creates instances. Static constructors run in a chain:
 * touching the factory runs this class's static constructor, which in turn runs GisShortestPath's.
 * The class-info methods are thin wrappers over TObjectHelper.
 */
using Borland.Delphi;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace ShapeLookup
{
	internal class ObjectTypeHelper
	{
		[ComVisible(false), CLSCompliant(false)]
		public class ObjectTypeFactory : ComponentClassType
		{
			public static ObjectTypeFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public ObjectTypeFactory()
			{
				// Stores this outer type's handle in the base ComponentClassType, so the factory
				// describes instances of that type.
				FInstanceTypeHandle = typeof(ObjectTypeHelper).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static ObjectTypeFactory()
			{
				// Instance is assigned before the outer class's static constructor is forced, so
				// code running during that initialization already sees the singleton.
				Instance = new ObjectTypeFactory();
				RuntimeHelpers.RunClassConstructor(typeof(ObjectTypeHelper).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object instance;
				// A new instance is built on every call, with no caching. All fields start at
				// their defaults: null references, zero numbers and false flags.
				instance = new ObjectTypeHelper();
				return instance;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static ObjectTypeHelper()
		{
			// Forces GisShortestPath's static initialization the first time this class is used, so
			// that initialization always comes first.
			RuntimeHelpers.RunClassConstructor(typeof(GisShortestPath).TypeHandle);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public ObjectTypeHelper()
		{
		}

		public DRAROVEL_LayerVector Layer;

		public int Index;

		public ShortestPathNodes.ShapeBuffer StartShape;

		public ShortestPathNodes.ShapeBuffer EndShape;

		public double LeftBound;

		public double RightBound;

		public uint Flags;

		public bool IsVisible;

		public bool IsDirty;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release()
		{
			// Passes this instance to TObjectHelper.Free. The method does not clear any fields
			// itself.
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public ComponentClassType GetClassType()
		{
			ComponentClassType result;
			result = TObjectHelper.ClassType(this);
			return result;
		}

		/// <summary>
		/// Each static class-info method takes the factory object as the class reference and passes
		/// it unchanged to the matching TObjectHelper call, returning that call's result directly.
		/// </summary>
		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetClassName(ObjectTypeFactory classType)
		{
			string result;
			result = TObjectHelper.ClassName(classType);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(ObjectTypeFactory classType, [In] string name)
		{
			bool result;
			result = TObjectHelper.ClassNameIs(classType, name);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(ObjectTypeFactory classType)
		{
			ComponentClassType result;
			result = TObjectHelper.ClassParent(classType);
			return result;
		}

		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static Type GetClassInfo(ObjectTypeFactory classType)
		{
			Type type;
			type = TObjectHelper.ClassInfo(classType);
			return type;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool DerivesFrom(ObjectTypeFactory classType, ComponentClassType ancestor)
		{
			bool result;
			result = TObjectHelper.InheritsFrom(classType, ancestor);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(ObjectTypeFactory classType, [In] string name)
		{
			MemberInfo result;
			result = TObjectHelper.MethodAddress(classType, name);
			return result;
		}

		[TMethod(4u)]
		[MethodImpl(MethodImplOptions.NoInlining)]
		public static string GetMethodName(ObjectTypeFactory classType, MemberInfo method)
		{
			string result;
			result = TObjectHelper.MethodName(classType, method);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string name)
		{
			object result;
			result = TObjectHelper.FieldAddress(this, name);
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			// message is passed by reference, so TObjectHelper.Dispatch can replace the caller's
			// object.
			TObjectHelper.Dispatch(this, ref message);
		}
	}
}
