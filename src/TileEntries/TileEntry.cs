/*
 * Holds one cached tile: an integer level, an origin point and a memory stream with the serialized
 * image, which the constructor creates and Dispose frees once, guarded by isDisposed. The
 * remaining instance and static methods hand this object or its metaclass to TObjectHelper to
 * provide Delphi-style class queries, freeing and message dispatch. The nested TileEntryMeta
 * records the type handle, keeps one shared instance created by its static constructor and can
 * construct new entries.
 */
using System;

namespace TileEntries
{
	internal class TileEntry : System.IDisposable
	{
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public TileEntry()
		{
			// Every entry owns a stream from creation, so SaveToEntry and TryRestore can use Data
			// without a null check.
			Data = new LorlaRel.NDK.DRAROVEL_MemoryStream();
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			// The flag makes repeated Dispose calls do nothing; FreeObject receives the field's
			// value by reference, and its result is written back into Data.
			if (!(isDisposed)) {
				object tempObject1;
				tempObject1 = Data;
				LorlaRel.NDK.Units.GisDefs.FreeObject(
					ref tempObject1
				);
				Data = tempObject1 as LorlaRel.NDK.DRAROVEL_MemoryStream;
				isDisposed = true;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void FreeSelf()
		{
			// Delegates to TObjectHelper.Free with this object, the Delphi-style way to release
			// it.
			Borland.Delphi.TObjectHelper.Free(
				this
			);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			Borland.Delphi.ComponentClassType result;
			
			// Returns the runtime metaclass of this instance as reported by TObjectHelper.
			result = Borland.Delphi.TObjectHelper.ClassType(this);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetClassName([System.Runtime.InteropServices.In] TileEntry.TileEntryMeta a)
		{
			string result;
			
			result = Borland.Delphi.TObjectHelper.ClassName(a);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool IsClassNamed([System.Runtime.InteropServices.In] TileEntries.TileEntry.TileEntryMeta a, [System.Runtime.InteropServices.In] string b)
		{
			bool result;
			
			result = Borland.Delphi.TObjectHelper.ClassNameIs(a, b);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static Borland.Delphi.ComponentClassType GetClassParent([System.Runtime.InteropServices.In] TileEntry.TileEntryMeta a)
		{
			Borland.Delphi.ComponentClassType result;
			
			result = Borland.Delphi.TObjectHelper.ClassParent(a);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Type GetClassInfo([System.Runtime.InteropServices.In] TileEntry.TileEntryMeta a)
		{
			System.Type result;
			
			result = Borland.Delphi.TObjectHelper.ClassInfo(a);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static bool InheritsFrom([System.Runtime.InteropServices.In] TileEntry.TileEntryMeta a, [System.Runtime.InteropServices.In] Borland.Delphi.ComponentClassType b)
		{
			bool result;
			
			result = Borland.Delphi.TObjectHelper.InheritsFrom(a, b);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static System.Reflection.MemberInfo GetMethodAddress([System.Runtime.InteropServices.In] TileEntry.TileEntryMeta a, [System.Runtime.InteropServices.In] string b)
		{
			System.Reflection.MemberInfo result;
			
			result = Borland.Delphi.TObjectHelper.MethodAddress(a, b);
			return result;
		}
		
		[Borland.Delphi.TMethodAttribute(4u)]
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public static string GetMethodName([System.Runtime.InteropServices.In] TileEntry.TileEntryMeta a, [System.Runtime.InteropServices.In] System.Reflection.MemberInfo b)
		{
			string result;
			
			result = Borland.Delphi.TObjectHelper.MethodName(a, b);
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public object GetFieldAddress([System.Runtime.InteropServices.In] string a)
		{
			object result;
			
			result = Borland.Delphi.TObjectHelper.FieldAddress(this, a);
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref object a)
		{
			Borland.Delphi.TObjectHelper.Dispatch(
				this, ref a
			);
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class TileEntryMeta : Borland.Delphi.ComponentClassType
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public TileEntryMeta()
			{
				FInstanceTypeHandle = typeof(TileEntries.TileEntry).TypeHandle;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static TileEntryMeta()
			{
				// Created once when the type is first used and shared through Instance.
				Instance = new TileEntries.TileEntry.TileEntryMeta();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance()
			{
				object result;
				
				object tempObject1 = default(object);
				
				tempObject1 = 
					new TileEntries.TileEntry(
				); 
				result = tempObject1;
				return result;
			}
			
			public static TileEntries.TileEntry.TileEntryMeta
				Instance;
		}
		
		/// <summary>
		/// Level part of the cache key; lookups compare it for equality.
		/// </summary>
		public int Level;
		/// <summary>
		/// Origin coordinates that complete the key; X and Y are compared separately.
		/// </summary>
		public Borland.Vcl.TPoint Origin;
		/// <summary>
		/// Serialized grid or bitmap bytes, rewound by PixelTileCache before every save and load.
		/// </summary>
		public LorlaRel.NDK.DRAROVEL_MemoryStream Data;
		/// <summary>
		/// Set by Dispose so the stream is freed at most once.
		/// </summary>
		protected internal bool isDisposed;
	}
}
