/*
 * Keeps a most-recently-used cache of georaster cells. Each cell is a CellEntry whose memory
 * stream holds one band's block data, keyed by level, origin and band. TouchCell copies the
 * georaster's current block for a key into the cache: it reuses a matching entry, or inserts a new
 * one at index 0 and evicts the last entry once the list is full. TryLoadCell copies a cached
 * block back into a georaster band. Both move the hit to index 0, so the list runs from most to
 * least recently used, and Capacity3 sets the size limit and trims the tail.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace GeorasterCache
{
	internal class GeorasterCellList : TList
	{
		/// <summary>
		/// Maximum number of entries kept: at least 15 after construction, and clamped to zero or
		/// more whenever Trim sets it.
		/// </summary>
		internal int cellLimit;

		/// <summary>
		/// Source and target of cell data: its isGrid flag, blockWidth, blockHeight and blockBytes
		/// decide how much each entry stores, and its indexer selects the band.
		/// </summary>
		internal LorlaRel.NDK.DRAROVEL_FileGeoraster georaster;

		/// <summary>
		/// Clamps the new limit at zero, then releases and deletes entries from the end until Count
		/// equals the limit, so the least recently used cells go first. With 20 entries and a limit
		/// of 15, c becomes 14 and indices 19 down to 15 are removed, leaving 15; with Count at or
		/// below the limit nothing is removed.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Trim([In] int a)
		{
			if (a < 0)
			{
				this.cellLimit = 0;
			}
			else
			{
				this.cellLimit = a;
			}
			int e = base.Count - 1;
			int b;
			// Capacity3 returns the value just clamped, so a negative argument empties the whole
			// list.
			int c = this.Capacity3;
			b = e;
			if (c <= b)
			{
				// Lowering c by one makes it the stop index, so the entry at index equal to the
				// limit is still removed.
				c -= 1;
				do
				{
					((GeorasterCells.CellEntry)base[b]).Release();
					base.Delete(b);
					b -= 1;
				}
				while (b != c);
			}
		}

		/// <summary>
		/// Moves the entry at index a to index 0 and shifts the ones before it back by one; an
		/// entry already at index 0 is left in place.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MoveToFront([In] int a)
		{
			if (a != 0)
			{
				GeorasterCells.CellEntry b = (GeorasterCells.CellEntry)base[a];
				base.Delete(a);
				base.Insert(0, b);
			}
		}

		/// <summary>
		/// Sizes the cache in 256-pixel screen tiles: GetSystemMetrics(0) and (1) give the primary
		/// screen width and height, each divided by 256 and rounded up. The product is doubled,
		/// since shift binds looser than multiplication. A 1920 × 1080 screen gives 8 × 5 = 40
		/// tiles, doubled to 80; a small screen still gets 15.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public GeorasterCellList([In] LorlaRel.NDK.DRAROVEL_FileGeoraster a)
		{
			georaster = a;
			double b = Interop.NativeMethods.GetSystemMetrics(0) / 256.0;
			int c = Convert.ToInt32(Math.Ceiling(b));
			double e = Interop.NativeMethods.GetSystemMetrics(1) / 256.0;
			int f = Convert.ToInt32(Math.Ceiling(e));
			cellLimit = Math.Max(15, c * f << 1);
		}

		/// <summary>
		/// Releases the entries from front to back before disposing the list itself; Disposed_
		/// makes a second call do nothing.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public override void Dispose()
		{
			if (!Disposed_)
			{
				int c = 0;
				int a = base.Count - 1;
				int b = c;
				if (a >= b)
				{
					a++;
					do
					{
						((GeorasterCells.CellEntry)base[b]).Release();
						b++;
					}
					while (b != a);
				}
				base.Dispose();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Finds the entry keyed by level a, origin b and band c by a linear scan. On a hit it
		/// copies the stored bytes into band e of the georaster (1-based, hence e - 1) and moves
		/// the entry to the front. Returns false and leaves the georaster untouched when nothing
		/// matches.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool TryLoadCell([In] int a, [In] TPoint b, [In] int c, [In] int e)
		{
			int f;
			GeorasterCells.CellEntry h;
			int i;
			int l;
			bool n = false;
			for (int o = 0; o <= base.Count - 1; o++)
			{
				h = (GeorasterCells.CellEntry)base[o];
				if (h.Level == a && h.Band == c && h.Origin.X == b.X && h.Origin.Y == b.Y)
				{
					// Rewinds first, since StoreCell leaves the position at the end of the written
					// data.
					h.DataStream.Position = 0L;
					// Grid data is read back one 4-byte float at a time, blockHeight rows of
					// blockWidth values, in the same order StoreCell wrote it.
					if (georaster.isGrid)
					{
						int r = 0;
						int p = georaster.blockHeight - 1;
						l = r;
						if (p >= l)
						{
							p++;
							do
							{
								int s = 0;
								f = georaster.blockWidth - 1;
								i = s;
								if (f >= i)
								{
									f++;
									do
									{
										h.DataStream.Read(ref georaster[e - 1].Grid[l][i], 4);
										i++;
									}
									while (i != f);
								}
								l++;
							}
							while (l != p);
						}
					}
					else
					{
						// Non-grid bands take blockBytes bytes into the band's own buffer in one
						// call; ReadBuffer raises an error instead of returning short.
						h.DataStream.ReadBuffer(georaster[e - 1].CellBuffer, georaster.blockBytes);
					}
					// Moving the hit to index 0 puts it furthest from eviction; the break also
					// stops the scan, whose index is now stale.
					this.MoveToFront(o);
					n = true;
					break;
				}
			}
			return n;
		}

		/// <summary>
		/// Stores the georaster's current block for level a, origin b and band c. A matching entry
		/// is overwritten, moved to the front and the method returns true; otherwise a new entry is
		/// filled, inserted at index 0 and false is returned. The key reaches StoreCell in a
		/// CursorState: Kind holds the level, Position the origin and Button the band.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool TouchCell([In] int a, [In] TPoint b, [In] int c)
		{
			App.Cursors.CursorState e;
			e.Button = c;
			e.Position = b;
			e.Kind = a;
			GeorasterCells.CellEntry f;
			int h;
			bool i = false;
			for (h = 0; h <= base.Count - 1; h++)
			{
				f = (GeorasterCells.CellEntry)base[h];
				if (f.Level == e.Kind && f.Band == e.Button && f.Origin.X == e.Position.X && f.Origin.Y == e.Position.Y)
				{
					GeorasterCellList.StoreCell(this, ref e, f);
					i = true;
					this.MoveToFront(h);
					break;
				}
			}
			if (!i)
			{
				// At the limit the last, least recently used entry is released and removed first.
				// With a limit of 0 and an empty list nothing is evicted and the new entry is
				// still added.
				if (base.Count > 0 && base.Count >= this.Capacity3)
				{
					((GeorasterCells.CellEntry)base[base.Count - 1]).Release();
					base.Delete(base.Count - 1);
				}
				f = new GeorasterCells.CellEntry();
				GeorasterCellList.StoreCell(this, ref e, f);
				base.Insert(0, f);
			}
			return i;
		}

		/// <summary>
		/// Reads the current limit; assigning goes through Trim, which clamps negatives to zero and
		/// evicts entries beyond the new size at once.
		/// </summary>
		[Browsable(false)]
		public int Capacity3
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return this.cellLimit;
			}
			[MethodImpl(MethodImplOptions.NoInlining)]
			[param: In]
			set
			{
				this.Trim(value);
			}
		}

		/// <summary>
		/// Makes the GisFileGeoraster unit's class constructor run before this class is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static GeorasterCellList()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisFileGeoraster).TypeHandle);
		}

		/// <summary>
		/// Copies the key from the CursorState into entry c, rewinds its stream and writes band
		/// Button - 1 of the georaster into it. Grid rasters are written as blockHeight ×
		/// blockWidth floats of 4 bytes each, row by row; other rasters as blockBytes bytes of the
		/// band's Buffer. A 256 × 256 grid block would take 262,144 bytes.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		private static void StoreCell([In] GeorasterCellList a, [In] ref App.Cursors.CursorState b, [In] GeorasterCells.CellEntry c)
		{
			c.Level = b.Kind;
			c.Origin.X = b.Position.X;
			c.Origin.Y = b.Position.Y;
			c.Band = b.Button;
			// Writing from position 0 overwrites a reused entry from its start.
			c.DataStream.Position = 0L;
			if (a.georaster.isGrid)
			{
				int l = 0;
				int e;
				int f;
				int h;
				int i = a.georaster.blockHeight - 1;
				h = l;
				if (i >= h)
				{
					i++;
					do
					{
						int n = 0;
						e = a.georaster.blockWidth - 1;
						f = n;
						if (e >= f)
						{
							e++;
							do
							{
								c.DataStream.Write(a.georaster[b.Button - 1].Grid[h][f], 4);
								f++;
							}
							while (f != e);
						}
						h++;
					}
					while (h != i);
				}
			}
			else
			{
				c.DataStream.Write(a.georaster[b.Button - 1].Buffer, a.georaster.blockBytes);
			}
		}

		/// <summary>
		/// Delphi class reference for GeorasterCellList; Instance450 is created by the static
		/// constructor, and CreateInstance builds a cache for a given georaster.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class GeorasterCellListClass : TList.TListMetaclass
		{
			public static GeorasterCellList.GeorasterCellListClass Instance450;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public GeorasterCellListClass()
			{
				FInstanceTypeHandle = typeof(GeorasterCellList).TypeHandle;
				// Records TList's class reference as the parent, so class-parent queries go from
				// this cache to TList.
				FClassParent = TList.TListMetaclass.Instance;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static GeorasterCellListClass()
			{
				GeorasterCellList.GeorasterCellListClass.Instance450 = new GeorasterCellList.GeorasterCellListClass();
				RuntimeHelpers.RunClassConstructor(typeof(GeorasterCellList).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] LorlaRel.NDK.DRAROVEL_FileGeoraster a)
			{
				object obj = new GeorasterCellList(a);
				return obj;
			}
		}
	}
}
