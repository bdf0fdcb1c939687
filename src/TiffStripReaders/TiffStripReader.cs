/*
 * Holds per-image strip-reading state: integer dimensions, a decoder, an array of strip offset and
 * byte-count pairs, a sample bit depth, a compression code, a flag and a fill callback. The
 * object-model methods each forward to TObjectHelper, passing either this instance or a class
 * reference. The nested class reference can build new instances.
 */
using Borland.Delphi;
using System;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using LorlaRel.NDK;
namespace TiffStripReaders
{
	internal class DelphiObject
	{
		public int Width;

		public int Height;

		public DRAROVEL_FileTIFFDecoder Decoder;

		/// <summary>
		/// The constructor sets this to a single zeroed entry, so index 0 is readable right after
		/// construction.
		/// </summary>
		public DRAROVEL_FileTIFF_StripInfo64[] StripInfos;

		public int BitsPerSample;

		public byte Compression;

		public bool Flag;

		public Callbacks.ArrayFillCallback State;

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: TAliasType(typeof(ComponentClassType))]
		public ComponentClassType GetClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// The class-level helpers take the class reference as an explicit first argument instead
		/// of an instance, and each returns TObjectHelper's result unchanged.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetClassName(DelphiObjectClass a)
		{
			return TObjectHelper.ClassName(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool ClassNameIs(DelphiObjectClass a, [In] string b)
		{
			return TObjectHelper.ClassNameIs(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		[return: TAliasType(typeof(ComponentClassType))]
		public static ComponentClassType GetClassParent(DelphiObjectClass a)
		{
			return TObjectHelper.ClassParent(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static Type GetClassInfo(DelphiObjectClass a)
		{
			return TObjectHelper.ClassInfo(a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static bool InheritsFrom(DelphiObjectClass a, ComponentClassType b)
		{
			return TObjectHelper.InheritsFrom(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static MemberInfo GetMethodAddress(DelphiObjectClass a, [In] string b)
		{
			return TObjectHelper.MethodAddress(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		[TMethod(4u)]
		public static string GetMethodName(DelphiObjectClass a, MemberInfo b)
		{
			return TObjectHelper.MethodName(a, b);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public object GetFieldAddress([In] string a)
		{
			return TObjectHelper.FieldAddress(this, a);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object a)
		{
			TObjectHelper.Dispatch(this, ref a);
		}

		[ComVisible(false)]
		[CLSCompliant(false)]
		public class DelphiObjectClass : ComponentClassType
		{
			/// <summary>
			/// A shared class reference, usable as the first argument to the static helpers above.
			/// </summary>
			public static DelphiObjectClass ClassInstance = new DelphiObjectClass();

			[MethodImpl(MethodImplOptions.NoInlining)]
			public DelphiObjectClass()
			{
				// Binds this class reference to the DelphiObject type through the inherited
				// FInstanceTypeHandle field.
				FInstanceTypeHandle = typeof(DelphiObject).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				// Goes through the parameterless constructor, so each returned instance starts
				// with its one-element StripInfos array.
				object value = new DelphiObject();
				return value;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public DelphiObject()
		{
			// Allocates exactly one entry with offset 0 and byte count 0. The other fields keep
			// their defaults: zero, null or false.
			StripInfos = new DRAROVEL_FileTIFF_StripInfo64[1];
		}
	}
}
