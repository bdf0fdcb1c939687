/*
 * Bundles a point with two integers, Index and Value, in a plain object whose public fields the
 * constructor fills. The nested IndexedPointClass acts as a metaclass. Its static constructor
 * creates the shared Instance, which stores IndexedPoint's type handle, and then runs
 * IndexedPoint's own static constructor. CreateItem on that metaclass builds items. The other
 * members forward to TObjectHelper. Instance members pass this, and the static members take a
 * metaclass argument, so class-level queries such as name, parent or method lookup need a
 * metaclass rather than an item. PointList.AddPoint calls the constructor directly instead of
 * going through CreateItem.
 */
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using LorlaRel.NDK;
using LorlaRel.NDK.Units;

namespace Indexing
{
	internal class IndexedPoint
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public class IndexedPointClass : ComponentClassType
		{
			public static IndexedPoint.IndexedPointClass Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public IndexedPointClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				this.FInstanceTypeHandle = typeof(IndexedPoint).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static IndexedPointClass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Assigning Instance before forcing IndexedPoint's static constructor means that
				// constructor, and GisGeocoding's after it, run with Instance already set.
				IndexedPoint.IndexedPointClass.Instance = new IndexedPoint.IndexedPointClass();
				RuntimeHelpers.RunClassConstructor(typeof(IndexedPoint).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateItem([In] DRAROVEL_Point point, [In] int index, [In] int value)
			{
				// Builds the item with the same constructor that PointList.AddPoint calls, so both
				// paths give the same result.
				return new IndexedPoint(point, index, value);
			}
		}

		/// <summary>
		/// The fields are public and writable, so Point, Index and Value can change after
		/// construction.
		/// </summary>
		public DRAROVEL_Point Point;

		public int Index;

		public int Value;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public IndexedPoint([In] DRAROVEL_Point point, [In] int index, [In] int value)
		{
			Bootstrap.RuntimeInitializer.Initialize();
			this.Point = point;
			this.Index = index;
			this.Value = value;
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
			// Returns the runtime metaclass of this object, which is not the same thing as the
			// static IndexedPointClass.Instance.
			return TObjectHelper.ClassType(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(IndexedPointClass klass)
		{
			return TObjectHelper.ClassName(klass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool IsClassNamed(IndexedPointClass klass, [In] string class_name)
		{
			// TObjectHelper.ClassNameIs performs the comparison; this method adds no case handling
			// of its own.
			return TObjectHelper.ClassNameIs(klass, class_name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(IndexedPointClass klass)
		{
			return TObjectHelper.ClassParent(klass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type GetClassInfo(IndexedPointClass klass)
		{
			return TObjectHelper.ClassInfo(klass);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool DerivesFrom(IndexedPointClass klass, ComponentClassType klass2)
		{
			// klass2 is a general ComponentClassType, so this can test against metaclasses outside
			// this file.
			return TObjectHelper.InheritsFrom(klass, klass2);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo FindMethod(IndexedPointClass klass, [In] string name)
		{
			return TObjectHelper.MethodAddress(klass, name);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(IndexedPointClass klass, MemberInfo method)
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
			// The message is passed by ref, so the handler TObjectHelper.Dispatch picks can
			// replace it for the caller.
			TObjectHelper.Dispatch(this, ref message);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static IndexedPoint()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Forces GisGeocoding's static constructor to run before IndexedPoint is first used.
			RuntimeHelpers.RunClassConstructor(typeof(GisGeocoding).TypeHandle);
		}
	}
}
