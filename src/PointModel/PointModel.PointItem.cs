/*
 * Pairs a point with a single integer Index, the same shape as IndexedPoint without its Value
 * field. The nested PointItemClass is a metaclass. Its static constructor makes the shared
 * Instance, stores PointItem's type handle and then triggers PointItem's own static constructor.
 * CreateItem builds items through that metaclass. The other members hand their work to
 * TObjectHelper: Release, GetClassType, FindField and DispatchMessage pass this, and the static
 * class queries need a PointItemClass argument. The static constructors call the runtime
 * initializer before anything else.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace PointModel
{
	internal class PointItem
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class PointItemClass : ComponentClassType
		{
			public static PointItem.PointItemClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public PointItemClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Unlike PointListClass, no parent metaclass is assigned here.
				this.FInstanceTypeHandle = typeof(PointItem).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static PointItemClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is stored before PointItem's static constructor is forced, so code run
				// from there finds it already set.
				PointItem.PointItemClass.Instance = new PointItem.PointItemClass();
				RuntimeHelpers.RunClassConstructor(typeof(PointItem).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateItem([In] DRAROVEL_Point point, [In] int index)
			{
				// CreateItem takes two arguments, where IndexedPointClass.CreateItem takes three.
				return new PointItem(point, index);
			}
		}

		/// <summary>
		/// Point and Index are public fields with no checks, so any value, including a negative
		/// Index, is kept as given.
		/// </summary>
		public DRAROVEL_Point Point;

		public int Index;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public PointItem([In] DRAROVEL_Point point, [In] int index)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			this.Point = point;
			this.Index = index;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Release()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(PointItemClass klass)
		{
			return TObjectHelper.ClassName(klass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(PointItemClass klass, [In] string class_name)
		{
			return TObjectHelper.ClassNameIs(klass, class_name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(PointItemClass klass)
		{
			// Takes a metaclass, not an item; call GetClassType on an instance first to get one.
			return TObjectHelper.ClassParent(klass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type GetClassInfo(PointItemClass klass)
		{
			return TObjectHelper.ClassInfo(klass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool DerivesFrom(PointItemClass klass, ComponentClassType klass2)
		{
			return TObjectHelper.InheritsFrom(klass, klass2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo FindMethod(PointItemClass klass, [In] string name)
		{
			// The lookup goes by name through TObjectHelper.MethodAddress. What it returns when no
			// method matches depends on that helper.
			return TObjectHelper.MethodAddress(klass, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(PointItemClass klass, MemberInfo method)
		{
			return TObjectHelper.MethodName(klass, method);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FindField([In] string field)
		{
			return TObjectHelper.FieldAddress(this, field);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref object message)
		{
			// message is passed by ref, so the caller sees any replacement the dispatched handler
			// makes.
			TObjectHelper.Dispatch(this, ref message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static PointItem()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// GisGeocoding's static constructor is forced here too, before PointItem is first
			// used.
			RuntimeHelpers.RunClassConstructor(typeof(GisGeocoding).TypeHandle);
		}
	}
}
