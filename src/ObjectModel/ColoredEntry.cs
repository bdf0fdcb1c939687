/*
 * Holds one parsed style. Label carries the style's id with a leading '#', or null when the style
 * had none. PointColor, LineColor and AreaColor are integer colors that the KML handler casts to
 * TColor when it colors point, line and polygon shapes. The nested ClassMeta serves as a class
 * reference whose Instance can create entries. The remaining methods pass either this object or a
 * ClassMeta straight to TObjectHelper for freeing, naming and type queries.
 */
using System;
using System.Windows.Forms;
using System.Web;
using System.Runtime.InteropServices;

using Borland.Delphi;

namespace ObjectModel
{
	internal class ColoredEntry
	{
		// Nested Types
		[ComVisible(false), CLSCompliant(false)]
		public class ClassMeta : ComponentClassType
		{
			// Fields
			public static ClassMeta Instance;

			// Methods
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ClassMeta() : base()
			{
				FInstanceTypeHandle = typeof(ColoredEntry).TypeHandle;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ClassMeta()
			{
				// Instance exists before ColoredEntry's class constructor is forced to run, and
				// that constructor in turn initializes GisLayerKML.
				Instance = new ClassMeta();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ColoredEntry).TypeHandle);
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Returns a default entry: Label is null and all three colors are 0.
				object j = new ColoredEntry();
				return j;
			}

		}
		
		// Fields
		public string Label;
		/// <summary>
		/// Plain ints, cast to TColor only when read, with no range check here; a color never
		/// written stays 0.
		/// </summary>
		public int PointColor;
		public int LineColor;
		public int AreaColor;

		// Methods
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static ColoredEntry()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerKML).TypeHandle);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
            // Freeing is delegated to TObjectHelper with this entry as the target.
            TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These static helpers take the metaclass, not an entry, and forward it unchanged to
		/// TObjectHelper.
		/// </summary>
		[TMethod(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetClassName(ClassMeta a)
		{
			return TObjectHelper.ClassName(a);
		}
		
		[TMethod(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool ClassNameIs(ClassMeta a, [In] string b)
		{
			return TObjectHelper.ClassNameIs(a, b);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static ComponentClassType GetClassParent(ClassMeta a)
		{
			return TObjectHelper.ClassParent(a);
		}

		[TMethod(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Type GetClassInfo(ClassMeta a)
		{
			return TObjectHelper.ClassInfo(a);
		}

		[TMethod(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom(ClassMeta a, ComponentClassType b)
		{
			return TObjectHelper.InheritsFrom(a, b);
		}

		[TMethod(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo GetMethodAddress(ClassMeta a, [In] string b)
		{
			return TObjectHelper.MethodAddress(a, b);
		}

		[TMethod(4)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetMethodName(ClassMeta a, System.Reflection.MemberInfo b)
		{
			return TObjectHelper.MethodName(a, b);
		}

		/// <summary>
		/// The instance-level lookups forward this entry itself, along with the given name or
		/// argument.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string a)
		{
			return TObjectHelper.FieldAddress(this, a);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object a)
		{
			TObjectHelper.Dispatch(this, ref a);
		}

	}
}
