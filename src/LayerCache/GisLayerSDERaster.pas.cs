/*
 * Keeps a most-recently-used list of CacheEntry objects that copy tile data out of a
 * RasterSubLayer and back into it. FindOrAdd writes a tile of the layout into the entry whose
 * Zoom, Band and Origin match, or into a new entry at the front, evicting the tail entry when the
 * list is full. TryRead copies a matching entry's bytes back into the layout. Both methods move
 * the hit to index 0, so the tail holds the least recently used entry, which is the one that
 * eviction and TrimTo remove.
 */
namespace LayerCache
{
	using System;
	using System.ComponentModel;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using LorlaRel.NDK;
    using Borland.Vcl;
    using Borland.Delphi;
    using App.SdeRaster;
    using EntryCache;
    using HitTestModels;

	internal class EntryList : global::Borland.Vcl.TList
	{
	    internal int limit;
	    /// <summary>
	    /// Source and target of every copy; it supplies IsGridRaster, the tile dimensions,
	    /// tileBufferSize and the indexed tiles.
	    /// </summary>
	    internal RasterSubLayer layout;

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      internal void TrimTo([In] int val) 
	     {
	       if (val < 0) 
	       {
	         limit = 0 ;
	       }
	       else
	       {
	         limit = val ;
	       }

	      int index = this.Count - 1;
	      int stop = MaxCount;
	      // For example, with 20 entries and a limit of 15, index is 19 and stop becomes 14, so
	      // entries 19 down to 15 are released and deleted, which leaves the 15 most recent
	      // entries.
	      if (stop <= index)  
	       {
	         stop--;
	         do 
	         {
	           (this[index] as CacheEntry).Release();
	           this.Delete(index);
	           index--;
	         }
	         while (index != stop);
	       }
	     }

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      internal void MoveToFront([In] int idx) 
	     {
	       // When idx is not 0, the entry is removed and reinserted at the front, and the entries
	       // that were before it each shift back by one.
	       if (idx != 0) 
	       {
	         CacheEntry o = this[idx] as CacheEntry;
	         this.Delete(idx);
	         this.Insert(0, o);
	      }
	     }

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public EntryList([In] RasterSubLayer Header) 
	     {
	       layout = Header;
	      // Each metric is divided by 256 and rounded up; for example, metrics of 1920 and 1080
	      // give 8 and 5.
	      int tilesWidthCount = Convert.ToInt32(Math.Ceiling(Interop.NativeMethods.GetSystemMetrics(0) / 256d));
	      int tilesHeightCount = Convert.ToInt32(Math.Ceiling(Interop.NativeMethods.GetSystemMetrics(1) / 256d));
	      // The shift doubles the product, so 8 by 5 gives 80; a product of 4 doubles to 8, which
	      // the floor raises to 15.
	      limit = Math.Max(15, tilesWidthCount*tilesHeightCount<<1);
	     }

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public override void Dispose() 
	     {
	       if (!Disposed_)
	       {
	         // The list owns its entries, so it releases each one before disposing itself, and
	         // Disposed_ turns a repeated call into a no-op.
	         for(int i = 0; i < this.Count; i++) 
	         {
	           (this[i] as CacheEntry).Release();
	         }
	         base.Dispose();
	         Disposed_ = true  ;
	       }
	     }

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public bool TryRead([In] int tileH, [In] TPoint ptTJ, [In] int tileSize, [In] int tileIndex) 
	     {
	       CacheEntry element;
	       bool Result_;
	      Result_ = false ;
	      for (int b = 0; b <= Count - 1; b++) 
	       {
	           element = this[b] as CacheEntry;
	          if ((((element.Zoom == tileH) 
	                && (element.Band == tileSize)) 
	                && (element.Origin.X == ptTJ.X)) 
	                && (element.Origin.Y == ptTJ.Y)) 
	           {
	             // Rewinding makes the read start at the first cached byte, wherever the last
	             // write left the stream.
	             element.Data.Position = 0  ;
	             // The read must mirror SetCachedObject's write: 4 bytes per sample in the same
	             // width-then-height order for grid rasters, and otherwise a single block of
	             // tileBufferSize bytes.
	             if (layout.IsGridRaster) 
	             {
	               for (int h = 0; h <= layout.SdeTileWidth - 1; h++) 
	               {
	                 for (int i = 0; i <= layout.SdeTileHeight - 1; i++) 
	                 {
	                   // The target tile is layout[tileIndex - 1], so tileIndex is 1-based.
	                   element.Data.Read(ref layout[tileIndex - 1].Samples[h][i], 4);
	                 }
	               }
	             }
	             else
	             {
	               element.Data.ReadBuffer(layout[tileIndex - 1].Buffer, layout.tileBufferSize);
	             }
	             
	             this.MoveToFront(b);
	             Result_ = true ;
	             break;
	           }
	       }
	      return Result_;
	     }

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public bool FindOrAdd([In] int tileH, [In] TPoint ptTJ, [In] int tileSize) 
	     {
	       // HitTestInfo only carries the key here: HitCode holds tileH, HitPart holds the band
	       // passed as tileSize, and HitPoint holds the origin.
	       HitTestInfo prms = new HitTestInfo();
	       prms.HitPart = tileSize;
	       prms.HitPoint = ptTJ;
	       prms.HitCode = tileH;
	       CacheEntry element;
	       for (int h = 0; h <= Count - 1; h++) 
	       {
	         element = this[h] as CacheEntry;
	         if ((((element.Zoom == prms.HitCode) 
	               && (element.Band == prms.HitPart)) 
	               && (element.Origin.X == prms.HitPoint.X)) 
	               && (element.Origin.Y == prms.HitPoint.Y)) 
	         {
	           // On a hit, the entry's stream is overwritten with the layout's current data before
	           // the entry is promoted, and true reports that the entry already existed.
	           SetCachedObject(this, ref prms, element);
	           this.MoveToFront(h);
	           return true;
	         }
	       }
	       // At most one entry, the tail, is evicted per call; because of the Count > 0 test, a
	       // MaxCount of 0 still lets the list hold one entry.
	       if ((Count > 0) && (Count >= MaxCount)) 
	       {
	         (this[Count - 1] as CacheEntry).Release();
	         this.Delete(Count - 1);
	       }
	       element = new CacheEntry();
	       SetCachedObject(this, ref prms, element);
	       this.Insert(0, element);
	       // False marks the entry as new, although its stream already holds the layout's data.
	       return false;
	     }

	      [Browsable(false)]
	      public int MaxCount 
	      {
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        get 
	        {
	            return limit;
	        }
	        [MethodImpl(MethodImplOptions.NoInlining)]
	        [param: In]
	        set 
	        {
	          // Setting the capacity trims the list at once, so lowering it releases the least
	          // recently used entries.
	          this.TrimTo(value);
	        }

	      }

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      private static void SetCachedObject([In] EntryList it, [In] ref HitTestInfo prms, [In] CacheEntry co) 
	     {
	      co.Zoom = prms.HitCode ;
	      co.Origin.X = prms.HitPoint.X ;
	      co.Origin.Y = prms.HitPoint.Y ;
	      co.Band = prms.HitPart ;
	      // A cached entry is rewritten from the start, not appended to.
	      co.Data.Position = 0 ;
	      if (it.layout.IsGridRaster) 
	       {
	         for (int p = 0; p <= it.layout.SdeTileWidth - 1; p++) 
	         {
	           for (int i = 0; i <= it.layout.SdeTileHeight - 1; i++) 
	           {
	             // The tile is layout[HitPart - 1], which uses the band value as a 1-based index,
	             // and each sample takes 4 bytes.
	             co.Data.Write(it.layout[prms.HitPart - 1].Samples[p][i], 4);
	           }
	         }
	       }
	       else
	       {
	         co.Data.Write(it.layout[prms.HitPart - 1].RawBuffer, it.layout.tileBufferSize);
	       }
	     }

	      [MethodImpl(MethodImplOptions.NoInlining)]
	      static EntryList() { RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisLayerSDERaster).TypeHandle); }


	    [CLSCompliant(false), ComVisible(false)]
	    public class EntryListClass : TList.TListMetaclass
	    {
	      public  static EntryListClass Instance470;


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public EntryListClass() 
	     {
	      this.FInstanceTypeHandle = typeof(EntryList).TypeHandle ;
	      // Links this metaclass to TList's, so class-parent queries lead to TList.
	      this.FClassParent = TList.TListMetaclass.Instance ;
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      static EntryListClass() 
	     {
	     Instance470 = new EntryListClass();
	     RuntimeHelpers.RunClassConstructor(typeof(EntryList).TypeHandle);
	     }


	      [MethodImpl(MethodImplOptions.NoInlining)]
	      public virtual object CreateInstance([In] RasterSubLayer layer) 
	     {
	       // The new list takes the given layer as its layout.
	       return new EntryList(layer);
	     }

	    }

	}
}
