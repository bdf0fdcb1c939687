/*
 * Caches rendered bitmaps for a pixel store and reads binary recordset fields as streams. A
 * pixel-store cell holds a bitmap, an extent, a progress value and a memory stream that the cell
 * owns. RecentBitmapList keeps CachedBitmapEntry objects in most-recently-used order, with index 0
 * the newest. AddOrUpdate serialises the store's current bitmap into an entry keyed by an integer
 * and a point, TryRestore loads a matching entry back into the store's bitmap, and setting the
 * capacity trims the tail. RecordsetStream exposes one recordset field as a read-only TStream by
 * pulling chunks from it. Each type's static constructor first runs the GisPixelStore unit's class
 * constructor, and each nested class-reference type keeps one shared instance and builds new
 * objects through NewInstance.
 */
using System;

using Borland.Delphi;
using Borland.Vcl;


#pragma warning disable 1591

using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Holds one cell's cached bitmap, extent and progress value, plus a memory stream that the
	/// constructor creates and the cell owns. The fields are internal, so code in the same assembly
	/// fills them, while the public properties only read them.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisPixelStore")]
	public class DRAROVEL_PixelStoreCell : System.IDisposable
	{
		internal Borland.Vcl.TBitmap cachedBitmap;
		internal DRAROVEL_Extent cachedExtent;
		/// <summary>
		/// Created by the constructor and released by Dispose. The Stream property hands out this
		/// same object, so callers must not keep using it after the cell is disposed.
		/// </summary>
		internal Borland.Vcl.TMemoryStream dataStream;
		internal double progressValue;
		/// <summary>
		/// Set once Dispose has run, so a second Dispose call does not free dataStream again.
		/// </summary>
		protected internal bool Disposed_;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_PixelStoreCell() : base()
		{
			this.dataStream = new Borland.Vcl.TMemoryStream();
		}

		/// <summary>
		/// Releases only dataStream; cachedBitmap is not touched here. Whatever FreeObject leaves
		/// in the temporary is cast back into the field, so the field matches what FreeObject did
		/// to the reference.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (! Disposed_)
			{
				object _E_tmp1;
            
            
				// A temporary of type object is needed because FreeObject takes an object by ref,
				// and C# does not allow a field of a narrower type to be passed there directly.
				_E_tmp1 = this.dataStream;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref _E_tmp1);
				this.dataStream = _E_tmp1 as Borland.Vcl.TMemoryStream;
				Disposed_ = true;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TBitmap Bitmap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				Borland.Vcl.TBitmap _V_Result;
            
            
				_V_Result = this.cachedBitmap;
				return _V_Result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public LorlaRel.NDK.DRAROVEL_Extent Extent
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				LorlaRel.NDK.DRAROVEL_Extent _V_Result;
            
            
				_V_Result = this.cachedExtent;
				return _V_Result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public Borland.Vcl.TMemoryStream Stream
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				Borland.Vcl.TMemoryStream _V_Result;
            
            
				_V_Result = this.dataStream;
				return _V_Result;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public double Progress
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				double _V_Result;
            
            
				_V_Result = this.progressValue;
				return _V_Result;
			}
		}

		/// <summary>
		/// Routes through TObjectHelper.Free, the same helper that the class-level methods below
		/// forward to.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// These static helpers take the class-reference object instead of an instance and forward
		/// to TObjectHelper. This lets name, parent-class and method lookups be made on the type
		/// without creating a cell.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string ClassName(DRAROVEL_PixelStoreCell.PixelStoreCellClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool ClassNameIs(DRAROVEL_PixelStoreCell.PixelStoreCellClass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_PixelStoreCell.PixelStoreCellClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(DRAROVEL_PixelStoreCell.PixelStoreCellClass Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFrom(DRAROVEL_PixelStoreCell.PixelStoreCellClass Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_PixelStoreCell.PixelStoreCellClass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string MethodName(DRAROVEL_PixelStoreCell.PixelStoreCellClass Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}

        /// <summary>
        /// Forces the GisPixelStore unit's class constructor to run before this type is first used,
        /// so the unit's state is set up first.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static DRAROVEL_PixelStoreCell()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisPixelStore).TypeHandle);
        }

        /// <summary>
        /// Class-reference type for the cell. Its constructor records the cell's type handle, and
        /// NewInstance builds a cell through the parameterless constructor, so each new cell gets
        /// its own empty dataStream.
        /// </summary>
        [System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class PixelStoreCellClass : Borland.Delphi.ComponentClassType
		{
			public static LorlaRel.NDK.DRAROVEL_PixelStoreCell.PixelStoreCellClass Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PixelStoreCellClass() : base()
			{
				this.FInstanceTypeHandle = typeof(DRAROVEL_PixelStoreCell).TypeHandle;
			}
            
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static PixelStoreCellClass()
            {
				// Creates the shared Instance and then forces the cell's own class constructor, so
				// both are initialised whichever type is touched first.
				LorlaRel.NDK.DRAROVEL_PixelStoreCell.PixelStoreCellClass.Instance = new DRAROVEL_PixelStoreCell.PixelStoreCellClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_PixelStoreCell).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object NewInstance()
			{
				System.Object _V_Result;
				_V_Result = new LorlaRel.NDK.DRAROVEL_PixelStoreCell();
				return _V_Result;
			}

		};
	}
}


namespace App.Caching.Lists
{
	/// <summary>
	/// Most-recently-used list of CachedBitmapEntry objects for one pixel store: index 0 is the
	/// newest and the last index is evicted first. The list owns its entries and releases each one
	/// it deletes, trims or still holds when it is disposed.
	/// </summary>
	internal class RecentBitmapList : Borland.Vcl.TList
	{
		/// <summary>
		/// Maximum number of entries, 15 by default, kept non-negative by TrimToCapacity.
		/// AddOrUpdate compares Count against it before inserting.
		/// </summary>
		internal int capacity;
		internal LorlaRel.NDK.DRAROVEL_PixelStore pixelStore;
		/// <summary>
		/// Sets the capacity, clamping negative values to 0, then releases and deletes entries from
		/// the tail down to index capacity. Example: with Count 20 and newCapacity 15, last is 19
		/// and lowBound is 15. lowBound is lowered to 14, and the loop removes indexes 19 through
		/// 15, five entries, stopping when index reaches 14. When the capacity is at least Count,
		/// the test fails and nothing is removed.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void TrimToCapacity([System.Runtime.InteropServices.In] int newCapacity)
		{
			int lowBound;
			int index;
			int last;
			if (newCapacity < 0)
				this.capacity = 0;
			else
				this.capacity = newCapacity;
			last = this.Count - 1;
			lowBound = this.Capacity2;
			index = last;
			if (lowBound <= index)
			{
				// Lowering the bound by one makes the do-while remove the entry at index capacity
				// before it stops. With capacity 0 the bound becomes -1, so every entry is
				// removed.
				lowBound--;
				do
				{
					((App.Caching.Entries.CachedBitmapEntry) this[index]).Release();
					Delete(index);
					index--;
				}
				while (index != lowBound);
			}
		}

		/// <summary>
		/// Reorders without freeing anything: the entry at index is removed and reinserted at 0,
		/// and entries 0 to index-1 shift down by one. Example: A,B,C with index 2 becomes C,A,B.
		/// An entry already at index 0 is left alone.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void MoveToFront([System.Runtime.InteropServices.In] int index)
		{
			App.Caching.Entries.CachedBitmapEntry entry;
			if (index != 0)
			{
				entry = (App.Caching.Entries.CachedBitmapEntry) this[index];
				Delete(index);
				Insert(0, entry);
			}
		}

		/// <summary>
		/// Keeps the pixel store whose bitmap field AddOrUpdate reads and TryRestore replaces. The
		/// list starts empty with room for 15 entries.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RecentBitmapList([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_PixelStore store) : base()
		{
			this.pixelStore = store;
			this.capacity = 15;
		}

		/// <summary>
		/// Releases every entry from 0 to Count-1 before the base TList disposal runs, since the
		/// base list does not free the objects it points to. The bound is raised by one so the
		/// do-while stops after the last index, and an empty list skips the loop entirely.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			int last;
			int index;
			if (! Disposed_)
			{
				index = 0;
				last = this.Count - 1;
				if (index <= last)
				{
					last++;
					do
					{
						((App.Caching.Entries.CachedBitmapEntry) this[index]).Release();
						index++;
					}
					while (index != last);
				}
				
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Searches front to back for the first entry with the same key and the same X and Y. On a
		/// match, the store's bitmap is freed and replaced by a new TBitmap loaded from the entry's
		/// bytes, the entry moves to the front, and true is returned. With no match, the store's
		/// bitmap is left as it is and false is returned.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool TryRestore([System.Runtime.InteropServices.In] int key, [System.Runtime.InteropServices.In] Borland.Vcl.TPoint location)
		{
			bool found;
			App.Caching.Entries.CachedBitmapEntry entry;
			int index;
			found = false;
			
			index = 0;
			for (int last = this.Count - 1; index <= last; index++)
			{
				entry = (App.Caching.Entries.CachedBitmapEntry) this[index];
				if ((entry.Key == key) && (entry.Location.X == location.X) && (entry.Location.Y == location.Y))
				{
					this.pixelStore.bitmap.Free();
					this.pixelStore.bitmap = new Borland.Vcl.TBitmap();
					// Rewinds the stream, which SaveToStream left at its end, so LoadFromStream
					// reads the whole image instead of nothing.
					entry.Data.Position = 0;
					this.pixelStore.bitmap.LoadFromStream(entry.Data);
					// Moving the entry inside the loop is fine because the loop breaks straight
					// after, so the shifted indexes are never read.
					MoveToFront(index);
					found = true;
					break;
				}
			}
			
			return found;
		}

		/// <summary>
		/// Saves the store's current bitmap under the given key and location. If an entry already
		/// matches, its bytes are overwritten, it moves to the front and true is returned.
		/// Otherwise the tail entry is evicted when the list is full, a new entry is filled and
		/// inserted at index 0, and false is returned. The result therefore tells whether an
		/// existing entry was reused.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool AddOrUpdate([System.Runtime.InteropServices.In] int key, [System.Runtime.InteropServices.In] Borland.Vcl.TPoint location)
		{
			bool found;
			App.Anchors.AnchorPoint anchor;
			App.Caching.Entries.CachedBitmapEntry entry;
			int index;
			// Key and point are packed into an AnchorPoint because StoreBitmap takes them in that
			// form.
			anchor = new App.Anchors.AnchorPoint();
			anchor.Point = location;
			anchor.Index = key;
			found = false;
			
			index = 0;
			for (int last = this.Count - 1; index <= last; index++)
			{
				entry = (App.Caching.Entries.CachedBitmapEntry) this[index];
				if ((entry.Key == anchor.Index) && (entry.Location.X == anchor.Point.X) && (entry.Location.Y == anchor.Point.Y))
				{
					App.Caching.Lists.RecentBitmapList.StoreBitmap(this, ref anchor, entry);
					found = true;
					MoveToFront(index);
					break;
				}
			}
			
			if (! found)
			{
				// Eviction example: with capacity 15 and Count 15, the entry at index 14 (the
				// least recently used) is released and deleted, and inserting the new entry brings
				// Count back to 15. The Count > 0 test means an empty list never evicts, so a list
				// with capacity 0 still ends up holding one entry.
				if (this.Count > 0)
					if (this.Count >= this.Capacity2)
					{
						((App.Caching.Entries.CachedBitmapEntry) this[this.Count - 1]).Release();
						Delete(this.Count - 1);
					}
				
				entry = new App.Caching.Entries.CachedBitmapEntry();
				App.Caching.Lists.RecentBitmapList.StoreBitmap(this, ref anchor, entry);
				Insert(0, entry);
			}
			return found;
		}

		/// <summary>
		/// Reading returns the stored limit. Writing goes through TrimToCapacity, so shrinking the
		/// limit frees the surplus tail entries at once, while growing it frees nothing.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public int Capacity2
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				int _V_Result;
				_V_Result = this.capacity;
				return _V_Result;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				TrimToCapacity(value);
			}

		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RecentBitmapList()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisPixelStore).TypeHandle);
        }

        /// <summary>
        /// Writes the key and location into the entry, then replaces its bytes with the store's
        /// current bitmap. Clear empties the stream first, so a smaller image does not leave bytes
        /// from a larger earlier one behind. The store's bitmap must already exist, because
        /// SaveToStream is called on it without a check.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private static void StoreBitmap([System.Runtime.InteropServices.In]RecentBitmapList list, [System.Runtime.InteropServices.In]ref App.Anchors.AnchorPoint anchor, [System.Runtime.InteropServices.In]App.Caching.Entries.CachedBitmapEntry entry)
        {
            entry.Key = anchor.Index;
            entry.Location.X = anchor.Point.X;
            entry.Location.Y = anchor.Point.Y;
            entry.Data.Clear();
            list.pixelStore.bitmap.SaveToStream(entry.Data);
        }

        /// <summary>
        /// Class-reference type for the list, with the TList class reference set as its parent.
        /// NewInstance needs the pixel store because the list constructor does.
        /// </summary>
        [System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class RecentBitmapListClass : Borland.Vcl.TList.TListMetaclass
		{
			public static App.Caching.Lists.RecentBitmapList.RecentBitmapListClass Instance443;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public RecentBitmapListClass() : base()
			{
				this.FInstanceTypeHandle = typeof(RecentBitmapList).TypeHandle;
				this.FClassParent = Borland.Vcl.TList.TListMetaclass.Instance;
			}

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static RecentBitmapListClass()
            {
				App.Caching.Lists.RecentBitmapList.RecentBitmapListClass.Instance443 = new RecentBitmapList.RecentBitmapListClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(App.Caching.Lists.RecentBitmapList).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object NewInstance([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_PixelStore store)
			{
				System.Object _V_Result;
				_V_Result = new RecentBitmapList(store);
				return _V_Result;
			}

		};
	}
}


namespace App.Caching.Entries
{
	/// <summary>
	/// One cached image: the key and point it was saved under, and the serialised bitmap in Data, a
	/// stream created with the entry and owned by it.
	/// </summary>
	internal class CachedBitmapEntry : System.IDisposable
	{
		public int Key;
		public Borland.Vcl.TPoint Location;
		public Borland.Vcl.TMemoryStream Data;
		protected internal bool Disposed;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public CachedBitmapEntry() : base()
		{
			this.Data = new Borland.Vcl.TMemoryStream();
		}

		/// <summary>
		/// Frees Data once; the Disposed flag makes any later call do nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (! Disposed)
			{
				this.Data.Free();
				Disposed = true;
			}
		}

		/// <summary>
		/// RecentBitmapList calls this on every entry it deletes, trims or clears when disposed. It
		/// hands the entry to TObjectHelper.Free.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void Release()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType GetClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}

		/// <summary>
		/// As with the cell, these class-level helpers take the class reference and forward to
		/// TObjectHelper.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string GetClassName(App.Caching.Entries.CachedBitmapEntry.CachedBitmapEntryClass classRef)
		{
			return Borland.Delphi.TObjectHelper.ClassName(classRef);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool IsClassNamed(App.Caching.Entries.CachedBitmapEntry.CachedBitmapEntryClass classRef, [System.Runtime.InteropServices.In] string name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(classRef, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType GetClassParent(App.Caching.Entries.CachedBitmapEntry.CachedBitmapEntryClass classRef)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(classRef);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type GetClassInfo(App.Caching.Entries.CachedBitmapEntry.CachedBitmapEntryClass classRef)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(classRef);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static bool InheritsFromClass(App.Caching.Entries.CachedBitmapEntry.CachedBitmapEntryClass classRef, Borland.Delphi.ComponentClassType parentClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(classRef, parentClass);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo GetMethodAddress(App.Caching.Entries.CachedBitmapEntry.CachedBitmapEntryClass classRef, [System.Runtime.InteropServices.In] string name)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(classRef, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4u)]
		public static string GetMethodName(App.Caching.Entries.CachedBitmapEntry.CachedBitmapEntryClass classRef, System.Reflection.MemberInfo code)
		{
			return Borland.Delphi.TObjectHelper.MethodName(classRef, code);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Object GetFieldAddress([System.Runtime.InteropServices.In] string name)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, name);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DispatchMessage(ref System.Object message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref message);
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static CachedBitmapEntry()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisPixelStore).TypeHandle);
        }

        /// <summary>
        /// Class-reference type for the entry. NewInstance builds an entry with a fresh, empty Data
        /// stream.
        /// </summary>
        [System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class CachedBitmapEntryClass : Borland.Delphi.ComponentClassType
		{
			public static App.Caching.Entries.CachedBitmapEntry.CachedBitmapEntryClass Instance;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public CachedBitmapEntryClass() : base()
			{
				this.FInstanceTypeHandle = typeof(CachedBitmapEntry).TypeHandle;
			}
            
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static CachedBitmapEntryClass()
            {
				App.Caching.Entries.CachedBitmapEntry.CachedBitmapEntryClass.Instance = new CachedBitmapEntry.CachedBitmapEntryClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(App.Caching.Entries.CachedBitmapEntry).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object NewInstance()
			{
				System.Object _V_Result;
				_V_Result = new App.Caching.Entries.CachedBitmapEntry();
				return _V_Result;
			}

		};
	}
}


namespace App.Data.Recordsets
{
	/// <summary>
	/// Read-only TStream over one field of a recordset, chosen by fieldName. The bytes come from
	/// the field's GetChunk calls, and position is a counter that this class keeps itself.
	/// </summary>
	internal class RecordsetStream : Borland.Vcl.TStream
	{
		internal string fieldName;
		internal Borland.Vcl._Recordset recordset;
		internal int position;
		/// <summary>
		/// Left empty: the field's size cannot be changed through this stream.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetSize(long newSize)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public RecordsetStream([System.Runtime.InteropServices.In] Borland.Vcl._Recordset source, [System.Runtime.InteropServices.In] string field) : base()
		{
			this.fieldName = field;
			this.recordset = source;
		}

		/// <summary>
		/// Asks the field for up to count bytes with GetChunk and copies them into buffer starting
		/// at offset. If the chunk is not a byte array (for example, if it is null), nothing is
		/// copied and 0 is returned, the usual TStream signal that no more data came. Example:
		/// count 4096 and a 1000-byte chunk copy 1000 bytes, advance position by 1000 and return
		/// 1000.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int Read(ref byte[] buffer, int offset, int count)
		{
			object chunk;
			int result;
			byte[] bytes;
			
			// position is not passed to GetChunk, so where the bytes come from depends on the
			// field's own reading state, not on this stream's counter.
			chunk = this.recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(this.fieldName)].GetChunk(count);
			bytes = chunk as byte[];
			result = 0;
			if (bytes != null)
			{
				result = System.Math.Min(bytes.Length, count);
				System.Buffer.BlockCopy(bytes, 0, buffer, offset, result);
			}
			
			this.position = this.position + result;
			return result;
		}

		/// <summary>
		/// Writing is refused: every call throws EGIS_Exception with the unimplemented resource
		/// message, so the stream stays read-only.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int Write([System.Runtime.InteropServices.In] byte[] buffer, int offset, int count)
		{
			throw new LorlaRel.NDK.EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_UNIMPLEMENTED, "", 0);
		}

		/// <summary>
		/// Only updates the position counter and returns it; the field is not touched, so a seek
		/// does not change what the next Read returns. soEnd subtracts offset from the field's
		/// ActualSize, so size 1000 with offset 10 gives 990. Offsets are cast to int, so values
		/// beyond int range are truncated. An origin outside the three cases leaves position
		/// unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override long Seek([System.Runtime.InteropServices.In] long offset, Borland.Vcl.TSeekOrigin origin)
		{
			long result;
			switch (origin)
			{
				case Borland.Vcl.TSeekOrigin.soBeginning:
				{
					this.position = (int) offset;
					break;
				}
				
				case Borland.Vcl.TSeekOrigin.soCurrent:
				{
					this.position = this.position + (int) offset;
					break;
				}
				
				case Borland.Vcl.TSeekOrigin.soEnd:
				{
					this.position = (int) (this.recordset.Fields[Borland.Vcl.OleVariantHelper.op_Implicit(this.fieldName)].ActualSize - offset);
					break;
				}
				
			}
			
			result = this.position;
			return result;
		}

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        static RecordsetStream()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisPixelStore).TypeHandle);
        }

        /// <summary>
        /// Class-reference type for the stream, with the TStream class reference set as its parent.
        /// NewInstance passes the recordset and field name straight to the constructor.
        /// </summary>
        [System.CLSCompliant(false)]
		[System.Runtime.InteropServices.ComVisible(false)]
		public class RecordsetStreamClass : Borland.Vcl.TStream.StreamMetaclass
		{

			public static App.Data.Recordsets.RecordsetStream.RecordsetStreamClass Instance460;
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public RecordsetStreamClass() : base()
			{
				this.FInstanceTypeHandle = typeof(RecordsetStream).TypeHandle;
				this.FClassParent = Borland.Vcl.TStream.StreamMetaclass.Instance;
			}
            
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
            static RecordsetStreamClass()
            {
				App.Data.Recordsets.RecordsetStream.RecordsetStreamClass.Instance460 = new RecordsetStream.RecordsetStreamClass();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(App.Data.Recordsets.RecordsetStream).TypeHandle);
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object NewInstance([System.Runtime.InteropServices.In] Borland.Vcl._Recordset source, [System.Runtime.InteropServices.In] string field)
			{
				System.Object _V_Result;
				_V_Result = new App.Data.Recordsets.RecordsetStream(source, field);
				return _V_Result;
			}

		};
	}
}

#pragma warning restore 1591
