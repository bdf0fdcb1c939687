/*
 * Keeps recently used tile images of a pixel store in memory, with the most recently used at index
 * 0 and each entry keyed by a level and an origin point. StoreTile serializes the store's current
 * grid or bitmap into a matching or new entry, and TryRestore loads a matching entry back into the
 * store. Both move the hit to the front, so the last entry is the one evicted when the list
 * reaches TileLimit. The limit starts from the screen size and can be changed through TileLimit,
 * which frees surplus entries from the end.
 */
using System;

namespace PixelStoreCache
{
	internal class PixelTileCache : Borland.Vcl.TList
	{
		/// <summary>
		/// Maximum entry count; TrimTo keeps it non-negative.
		/// </summary>
		internal int capacityLimit;
		internal LorlaRel.NDK.DRAROVEL_FilePixelStoreAbstract2 pixelStore;
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void TrimTo([System.Runtime.InteropServices.In] int a)
		{
			TileEntries.TileEntry entry;
			int index = default(int);
			int end_ = default(int);
			// Negative limits are clamped to 0, which empties the list.
			if (a < 0)
			{
				capacityLimit = 0;
			}
			else
			{
				capacityLimit = a;
			}
			end_ = TileLimit;
			index = Count - 1;
			if (end_ <= index)
			{
				// Deletes from the end down to index TileLimit; e.g. Count 10 and limit 6 frees
				// indices 9, 8, 7 and 6, leaving 6 entries. If Count is already within the limit
				// the loop is skipped.
				end_--;
				do
				{
					object tempObject1;
					tempObject1 = this[index];
					entry = tempObject1 as TileEntries.TileEntry;
					object tempObject2;
					tempObject2 = entry;
					LorlaRel.NDK.Units.GisDefs.FreeObject(
						ref tempObject2
					);
					entry = tempObject2 as TileEntries.TileEntry;
					Delete(index);
					index--;
				}
				while (!(index == end_));
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void MoveToFront([System.Runtime.InteropServices.In] int a)
		{
			TileEntries.TileEntry entry;
			// Index 0 is already the front; otherwise the entry is taken out and reinserted at 0,
			// shifting the entries before it back by one.
			if (a != 0)
			{
				object tempObject1;
				tempObject1 = this[a];
				entry = tempObject1 as TileEntries.TileEntry;
				Delete(a);
				Insert(0, entry);
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public PixelTileCache([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_FilePixelStoreAbstract2 a)
		{
			double widthRatio = default(double);
			int tilesAcross = default(int);
			double heightRatio = default(double);
			int tilesDown = default(int);
			
			pixelStore = a;
			// Screen width and height (system metrics 0 and 1) are divided into 512-pixel tiles
			// and rounded up; e.g. 1920x1080 gives 4 and 3 tiles, so (5*4) << 1 = 40 entries, and
			// no screen yields fewer than 15.
			widthRatio = Interop.NativeMethods.GetSystemMetrics(0) / (double) 512;
			tilesAcross = System.Convert.ToInt32(System.Math.Ceiling(widthRatio));
			heightRatio = Interop.NativeMethods.GetSystemMetrics(1) / (double) 512;
			tilesDown = System.Convert.ToInt32(System.Math.Ceiling(heightRatio));
			capacityLimit = System.Math.Max(15, (tilesAcross + 1) * (tilesDown + 1) << 1);
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			TileEntries.TileEntry entry;
			int index = default(int);
			
			if (!(Disposed_)) {
				// Each entry is freed before it is removed so its memory stream is released.
				index = Count - 1;
				if (0 <= index) {
					do {
						object tempObject1;
						tempObject1 = this[index];
						entry = tempObject1 as TileEntries.TileEntry;
						object tempObject2;
						tempObject2 = entry;
						LorlaRel.NDK.Units.GisDefs.FreeObject(
							ref tempObject2
						);
						entry = tempObject2 as TileEntries.TileEntry;
						Delete(index);
						index--;
					}
					while (!(index == -1));
				}
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool TryRestore([System.Runtime.InteropServices.In] int a, [System.Runtime.InteropServices.In] Borland.Vcl.TPoint b)
		{
			TileEntries.TileEntry buffer = default(TileEntries.TileEntry);
			int index = default(int);
			bool result;
			result = false;
			for ( index = 0 ; index <= Count - 1 ; index++ )
			{
				object tempObject1;
				tempObject1 = this[index];
				buffer = tempObject1 as TileEntries.TileEntry;
				// A match needs the level and both origin coordinates to be equal; the first match
				// wins.
				if ((buffer.Level == a) && (buffer.Origin.X == b.X) && (buffer.Origin.Y == b.Y)) {
					if (pixelStore.FIsGrid) {
						// Data is rewound before loading, since its position is left wherever the
						// last save or load ended.
						buffer.Data.Position = 0;
						pixelStore.CellGrid.LoadFromStream(
							buffer.Data
						);
					}
					else {
						object tempObject2;
						tempObject2 = pixelStore.CellBitmap;
						// The old bitmap is freed and replaced with a fresh one before loading.
						LorlaRel.NDK.Units.GisDefs.FreeObject(
							ref tempObject2
						);
						pixelStore.CellBitmap = tempObject2 as Borland.Vcl.TBitmap;
						pixelStore.CellBitmap = new Borland.Vcl.TBitmap();
						buffer.Data.Position = 0;
						pixelStore.CellBitmap.LoadFromStream(
							buffer.Data
						);
					}
					MoveToFront(index);
					result = true;
					break;
				}
			}
			// False means no entry matched and the store's cell is left unchanged.
			return result;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public bool StoreTile([System.Runtime.InteropServices.In] int a, [System.Runtime.InteropServices.In] Borland.Vcl.TPoint b)
		{
			global::TaggedPoint _currentTempVariable;
			_currentTempVariable.Location = b;
			_currentTempVariable.Tag = a;
			int index = default(int);
			bool result;
			result = false;
			TileEntries.TileEntry buffer = default(TileEntries.TileEntry);
			for ( index = 0 ; index <= Count - 1 ; index++ )
			{
				object tempObject1;
				tempObject1 = this[index];
				buffer = tempObject1 as TileEntries.TileEntry;
				// An existing entry for the same key is overwritten in place and moved to the
				// front; true reports that no new entry was made.
				if ((buffer.Level == _currentTempVariable.Tag) && (buffer.Origin.X == _currentTempVariable.Location.X) && (buffer.Origin.Y == _currentTempVariable.Location.Y)) {
					SaveToEntry(
						this, ref _currentTempVariable, buffer
					);
					result = true;
					MoveToFront(index);
					return result;
				}
			}
			// When the list is full, only the last, least recently used entry is evicted. With a
			// limit of 0, an empty list still receives one entry.
			if ((Count > 0) && (Count >= TileLimit)) {
				object tempObject2;
				tempObject2 = this[Count - 1];
				buffer = tempObject2 as TileEntries.TileEntry;
				object tempObject3;
				tempObject3 = buffer;
				LorlaRel.NDK.Units.GisDefs.FreeObject(
					ref tempObject3
				);
				buffer = tempObject3 as TileEntries.TileEntry;
				Delete(Count - 1);
			}
			buffer = new TileEntries.TileEntry();
			SaveToEntry(this, ref _currentTempVariable, buffer);
			Insert(0, buffer);
			
			// Returns false whenever a new entry was created.
			return result;
		}
		
		[System.ComponentModel.Browsable(false)]
		public int TileLimit {
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get {
				int result;
				
				result = capacityLimit;
				return result;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set {
				TrimTo(
					value
				);
			}
		}
		
		[System.Runtime.InteropServices.ComVisible(false)]
		[System.CLSCompliant(false)]
		public class PixelTileCacheMeta : Borland.Vcl.TList.TListMetaclass
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public PixelTileCacheMeta()
			{
				FInstanceTypeHandle = typeof(PixelStoreCache.PixelTileCache).TypeHandle;
				FClassParent = Borland.Vcl.TList.TListMetaclass.Instance;
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static PixelTileCacheMeta()
			{
				Instance256 = new PixelStoreCache.PixelTileCache.PixelTileCacheMeta();
			}
			
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([System.Runtime.InteropServices.In] LorlaRel.NDK.DRAROVEL_FilePixelStoreAbstract2 a)
			{
				object result;
				
				object tempObject1 = default(object);
				
				tempObject1 = 
					new PixelStoreCache.PixelTileCache(
					a
				); 
				result = tempObject1;
				return result;
			}
			
			public static PixelStoreCache.PixelTileCache.PixelTileCacheMeta
				Instance256;
		}
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private static void SaveToEntry([System.Runtime.InteropServices.In] PixelStoreCache.PixelTileCache a, [System.Runtime.InteropServices.In] ref global::TaggedPoint b, [System.Runtime.InteropServices.In] TileEntries.TileEntry c)
		{
			// Copies the key, then rewinds Data so the grid or bitmap is written from its start.
			c.Level = b.Tag;
			c.Origin.X = b.Location.X;
			c.Origin.Y = b.Location.Y;
			c.Data.Position = 0;
			if (a.pixelStore.FIsGrid) {
				a.pixelStore.CellGrid.SaveToStream(
					c.Data
				);
			}
			else {
				a.pixelStore.CellBitmap.SaveToStream(
					c.Data
				);
			}
		}
	}
}
