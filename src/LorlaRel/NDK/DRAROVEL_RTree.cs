/*
 * Stores an R-tree of extent and uid entries in 512-byte pages, either in a file or, when the path
 * is empty, in a memory stream. Page 0 holds a header with the root page, page and item counts,
 * the head of a free-page chain and a commit marker. Insert and Delete walk down from the root and
 * keep the path in the page object's stack, so that splits and extent changes can be carried back
 * up through the parents. Each change first writes the header as uncommitted, and Commit(true)
 * writes the committed marker again. Cursors keep a stack of page numbers, so that FindFirst and
 * FindNext can go through the matches one call at a time.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;

namespace LorlaRel.NDK
{
	/// <summary>
	///   R-Tree index class.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisRTree")]
	public class DRAROVEL_RTree : System.IDisposable
	{
		/// <summary>
		/// Opens or creates the tree at _path. An empty path gives an in-memory tree.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_RTree([In] string _path)
		{
			filePath = _path;
			Open();
			// Cleared after Open, so any MarkUncommitted calls made while a new file was being
			// formatted leave nothing pending.
			commitPending = false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HasNoItems()
		{
			bool result = false;
			result = header.ItemCount <= 0;
			return result;
		}
	
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool HeaderCommitted()
		{
			bool result = false;
			// 73 is the marker that MarkCommitted writes. Any other value counts as uncommitted.
			result = header.Commited == 73;
			return result;
		}
	
		/// <summary>
		/// Builds the stream and the header for the current filePath. A file that exists but cannot
		/// be read as a committed header is caught below and formatted again from scratch. Cursor 0
		/// is always made ready at the end.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void Open()
		{
			stream = null;
			ReleaseCursors();
			if (!LorlaRel.NDK.Units.GisDefs.IsStringEmpty(filePath))
			{
				/// file mode
				if (LorlaRel.NDK.Units.GisDefs.SafeFileExists(filePath))
				{
					/// existing file
					fileAge = (DateTime)LorlaRel.NDK.Units.GisDefs.GisFileAge(filePath);
					try
					{
						// Denying others write access means a second read-write open of a file
						// that is already held fails, and the catch below then falls back to
						// read-only.
						stream = new DRAROVEL_FileStream(filePath, fmOpenReadWrite | fmShareDenyWrite);
						stream.Seek(0, TSeekOrigin.soBeginning);
						readOnly = false;
					}
					catch (Exception)
					{
						// The read-only fallback. Insert, Delete and Clear then do nothing, and
						// FlushHeader writes nothing.
						stream = new DRAROVEL_FileStream(filePath, fmOpenRead);
						readOnly = true;
					}
				}
				else
				{
					/// new file
					stream = new DRAROVEL_FileStream(filePath, fmCreate);
					fileAge = (DateTime)Borland.Delphi.TDateTime.Now();
					FormatFile();
					readOnly = false;
				}
				try
				{

					// ReadHeader throws EGIS_Exception for a bad magic value, a bad size or a
					// newer version, and those errors pass through to the caller. An older version
					// or an uncommitted header truncates the stream and calls Abort, whose
					// exception lands in the general catch and leads to a fresh format.
					ReadHeader();
				}
				catch (EGIS_Exception)
				{
					throw;
				}
				catch (Exception)
				{
					// Rebuilds the file as an empty tree. Every entry that was in it before is
					// lost.
					fileAge = (DateTime)Borland.Delphi.TDateTime.Now();
					FormatFile();
					readOnly = false;
					ReadHeader();
				}
				isInMemory = false;
			}
			else
			{
				/// in-memory mode
				stream = new TMemoryStream();
				FormatFile();
				isInMemory = true;
				readOnly = false;
			}
			EnsureCursor(0);
		}

		/// <summary>
		/// Every page and header transfer must move exactly 512 bytes. The header read and write
		/// pass their own size, so they only succeed when DRAROVEL_RTreeHeader.SizeOf() is 512.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void CheckIoResult([In] int count)
		{
			if (count != 512)
			{
				throw new EGIS_Exception(Strings.ResourceStrings.ResolveString(46212) + filePath, "", 0);
			}
		}

		/// <summary>
		/// Resets the header and the stream to an empty tree.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FormatFile()
		{
			header.Clear();
			AllocatePage(false);
			header.Magic = 0x4407AAD;
			header.Version = 6;
			header.Subversion = 2;
			header.Copyright = Strings.ResourceStrings.ResolveString(46232);
			header.Commited = 0;
			// PageCount is forced to 1, so the AllocatePage(true) below raises it to 2 and, since
			// LastFree is 0, returns page 1 as the root. That is why ReadHeader requires at least
			// 1024 bytes.
			header.PageCount = 1;
			header.ItemCount = 0;
			header.LastFree = 0;
			isDirty = true;
			AllocatePage(true);
			// Takes effect only if an AllocatePage call set commitPending. It writes the committed
			// marker so the new file reads back as valid.
			MarkCommitted();
		}

		#region Dispose

		/// <summary>
		/// Only flushes the header; it does not mark the tree committed. After changes made without
		/// Commit(true), the stored marker stays 0, and the next Open truncates and rebuilds the
		/// file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public virtual void Dispose()
		{
			if (Disposed_)
				return;

			FlushHeader();
			FreeObject(ref stream);
			// The stream is freed before the cursors, and the cursor array is then dropped, so a
			// second Dispose returns at once through Disposed_.
			ReleaseCursors();
			cursors = null;
			Disposed_ = true;
		}

		#endregion Dispose
	
		/// <summary>
		/// Loads the header from offset 0 and checks it. Any failure leaves by an exception.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadHeader()
		{
			stream.Seek(0, TSeekOrigin.soBeginning);
			int size = DRAROVEL_RTreeHeader.SizeOf();
			byte[] buff = new byte[size];
			CheckIoResult(stream.Read(ref buff, size));
			header.BytesToStructure(buff);
			isDirty = false;
			// The file must carry the expected magic value and consist of whole 512-byte pages, at
			// least two of them: the header page and the root.
			if ((header.Magic != 0x4407AAD) || (stream.Size < 1024) || (stream.Size % 512 != 0))
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEBADFORMAT, Path, 0);
			}
			if (header.Version > 6)
			{
				throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILENEWERVERSION, Path, 0);
			}
			// A version 6 file with subversion 2 or higher passes this check, as does any file
			// with a higher version that the check above already rejected.
			if ((header.Version < 6) || (header.Subversion < 2))
			{
				try
				{
					stream.Size = 0;
				}
				catch (Exception)
				{
				}
				Borland.Vcl.Units.SysUtils.Abort();
			}
			// A stored marker of 0 means MarkUncommitted ran without a later MarkCommitted. The
			// file is emptied so that Open formats it again.
			if (header.Commited == 0)
			{
				/// 4 corruption caused by bad exit
				try
				{
					stream.Size = 0;
				}
				catch (Exception)
				{
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FILEWRITE, Path, 0);
				}
				Borland.Vcl.Units.SysUtils.Abort();
			}
		}

		/// <summary>
		/// Takes the head of the free-page chain and returns 0 when the chain is empty. Page 0 is
		/// the header, so 0 can never be a free page.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int PopFreePage()
		{
			int result = 0;
			DRAROVEL_RTreePage page = new DRAROVEL_RTreePage();
			result = header.LastFree;
			if (result != 0)
			{
				ReadPage(ref page, result);
				// Free pages link to one another through their PageType field, which FreePage
				// fills with the previous chain head.
				header.LastFree = page.Data.PageType;
				isDirty = true;
			}
			FreeObject(ref page);
			return result;
		}

		/// <summary>
		/// Returns a page number for a new page, reusing a freed page when there is one, and grows
		/// the stream when no page is free. With asRoot, the page becomes header.Root.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal int AllocatePage([In] bool asRoot)
		{
			int result = 0;
			header.PageCount = header.PageCount + 1;
			isDirty = true;
			DRAROVEL_RTreePage page = new DRAROVEL_RTreePage();
			try
			{
				result = PopFreePage();
				if (result == 0)
				{
					// With no free page, the new page is the last one. For example, PageCount
					// going from 5 to 6 gives page 5, which covers bytes 2560 to 3071.
					result = header.PageCount - 1;
					if (isInMemory)
					{
						((TMemoryStream)stream).SetSize(stream.Size + 512);
					}
					else
					{
						// The file is already long enough for PageCount pages, so nothing is
						// written and the number is returned straight away.
						if ((header.PageCount << 9) <= stream.Size)
						{
							return result;
						}
						// Fills the new space in the file with a blank page of type 2 at the end
						// of the stream.
						page.Data.PageType = 2;
						stream.Seek(0, TSeekOrigin.soEnd);
						CheckIoResult(page.Data.Write(stream));
					}
				}
			}
			finally
			{
				FreeObject(ref page);
			}
			if (asRoot)
			{
				header.Root = result;
				isDirty = true;
			}
			// Any allocation writes the header as uncommitted, and records that a later
			// MarkCommitted must restore the marker.
			MarkUncommitted();
			return result;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReadPage(ref DRAROVEL_RTreePage page, [In] int pageNo)
		{
			// A page's byte offset is its number times 512.
			stream.Seek(pageNo << 9, TSeekOrigin.soBeginning);
			CheckIoResult(page.Data.Read(stream));
			page.PageNo = pageNo;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void WritePage(ref DRAROVEL_RTreePage page)
		{
			stream.Seek(page.PageNo << 9, TSeekOrigin.soBeginning);
			CheckIoResult(page.Data.Write(stream));
		}

		/// <summary>
		/// Pushes pageNo onto the free chain by writing the old chain head into the page's PageType
		/// field.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FreePage([In] int pageNo)
		{
			DRAROVEL_RTreePage page = new DRAROVEL_RTreePage();
			page.PageNo = pageNo;
			page.Data.PageType = header.LastFree;
			WritePage(ref page);
			FreeObject(ref page);
			header.LastFree = pageNo;
			header.PageCount = header.PageCount - 1;
			isDirty = true;
		}

		/// <summary>
		/// Splits a page that has become full into sourcePage and a newly allocated page, then
		/// records both in the parent. A root split adds a new root one level up, and a full parent
		/// is split in turn.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void SplitPage([In] DRAROVEL_RTreeItem item, ref DRAROVEL_RTreePage sourcePage)
		{
			int I = 0;
			DRAROVEL_RTreeItem newBrunch;
			DRAROVEL_RTreeItem tmpBranch = default(DRAROVEL_RTreeItem);
			DRAROVEL_RTreePage page;
			DRAROVEL_RTreePage newPage = new DRAROVEL_RTreePage();
			newPage.Data.PageType = sourcePage.Data.PageType;
			newPage.PageNo = AllocatePage(false);
			newPage.Stack.Assign(sourcePage.Stack);
			// Split divides the entries between the two pages. Both pages are written before their
			// extents are read for the parent entries.
			sourcePage.Split(newPage);
			WritePage(ref sourcePage);
			WritePage(ref newPage);
			newBrunch.Extent = sourcePage.MaxExtent();
			newBrunch.Uid = sourcePage.PageNo;
			DRAROVEL_RTreeItem newBrunch2 = default(DRAROVEL_RTreeItem);
			newBrunch2.Extent = newPage.MaxExtent();
			newBrunch2.Uid = newPage.PageNo;
			// A root split makes a new branch root (type 1) holding both halves. Both are inserted
			// at position 0, so newBrunch ends up first and newBrunch2 second.
			if (sourcePage.IsRoot)
			{
				page = new DRAROVEL_RTreePage();
				page.Data.PageType = 1;
				page.PageNo = AllocatePage(true);
				// The stacks of both halves are reset to the new root alone, so later upward walks
				// from either half reach the new root.
				page.InsertOnPos(newBrunch2, 0);
				page.InsertOnPos(newBrunch, 0);
				WritePage(ref page);
				page.Stack.Push(page.PageNo);
				sourcePage.Stack.Clear();
				sourcePage.Stack.Push(page.PageNo);
				newPage.Stack.Clear();
				newPage.Stack.Push(page.PageNo);
				FreeObject(ref page);
			}
			else
			{
				// The parent's number is the top of sourcePage's stack, and its entry for
				// sourcePage is replaced in place by the two new branch entries.
				page = new DRAROVEL_RTreePage();
				page.Data.PageType = 1;
				page.Stack.Assign(sourcePage.Stack);
				ReadPage(ref page, page.Stack.Pop());
				tmpBranch.Uid = sourcePage.PageNo;
				I = page.FindUid(tmpBranch);
				page.DeleteOnPos(I);
				page.InsertOnPos(newBrunch2, I);
				page.InsertOnPos(newBrunch, I);
				if (page.IsFull)
				{
					// When the parent splits, it is given the branch entry whose page holds item,
					// so the recursive split follows the path of the entry being inserted.
					if (sourcePage.FindUid(item) >= 0)
					{
						SplitPage(newBrunch, ref page);
					}
					else
					{
						SplitPage(newBrunch2, ref page);
					}
					// After the parent has split, the stacks of both halves are rebuilt from the
					// parent's updated path, with each half's own number pushed on top.
					sourcePage.Stack.Assign(page.Stack);
					sourcePage.Stack.Push(sourcePage.PageNo);
					newPage.Stack.Assign(page.Stack);
					newPage.Stack.Push(newPage.PageNo);
				}
				else
				{
					WritePage(ref page);
					UpdateParentExtent(ref page);
				}
				FreeObject(ref page);
			}
			FreeObject(ref newPage);
		}

		/// <summary>
		/// Removes item from page and writes the page back. An emptied non-root page is freed, and
		/// its entry is removed from the parent by recursion; otherwise the new extent is passed
		/// upward.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void DeleteItem(ref DRAROVEL_RTreePage page, [In] DRAROVEL_RTreeItem item)
		{
			int I = 0;
			int pageNo = 0;
			int parentPageNo = 0;
			// The extent is taken before the removal and is used to build the entry that refers to
			// this page in its parent.
			DRAROVEL_Extent prev = page.MaxExtent();
			I = page.FindUid(item);
			page.DeleteOnPos(I);
			WritePage(ref page);
			// An emptied root is turned back into a leaf (type 2), so the next Insert starts from
			// an empty leaf root.
			if (page.Count <= 0)
			{
				if (page.IsRoot)
				{
					page.Data.PageType = 2;
					WritePage(ref page);
				}
				else
				{
					pageNo = page.PageNo;
					parentPageNo = page.Stack.Pop();
					// The stack can hold the page's own number on top, for example after a split
					// pushed it. That entry is skipped to reach the real parent.
					if (parentPageNo == pageNo)
					{
						parentPageNo = page.Stack.Pop();
					}
					ReadPage(ref page, parentPageNo);
					FreePage(pageNo);
					DRAROVEL_RTreeItem newBrunch = default(DRAROVEL_RTreeItem);
					newBrunch.Extent = prev;
					newBrunch.Uid = pageNo;
					// The page object now holds the parent, and its stack has already been popped
					// past the freed page, so the recursion continues one level up.
					DeleteItem(ref page, newBrunch);
				}
			}
			else
			{
				UpdateParentExtent(ref page);
			}
		}

		/// <summary>
		/// Carries a changed extent up the tree. At each level the parent entry for the page is
		/// replaced, and the walk stops at the root or at the first parent whose stored extent is
		/// already the same.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void UpdateParentExtent(ref DRAROVEL_RTreePage page)
		{
			int I = 0;
			int pageNo = 0;
			int parentPageNo = 0;
			DRAROVEL_Extent ext;
			DRAROVEL_RTreeItem item = default(DRAROVEL_RTreeItem);
			if (!page.IsRoot)
			{
				pageNo = page.PageNo;
				parentPageNo = page.Stack.Pop();
				if (parentPageNo != pageNo)
				{
					ext = page.MaxExtent();
					ReadPage(ref page, parentPageNo);
					item.Extent = ext;
					item.Uid = pageNo;
					I = page.FindUid(item);
					// Rewriting stops here when the extent is unchanged, which limits writes to
					// the levels that really grew or shrank.
					if (!LorlaRel.NDK.Units.GisDefs.GisIsSameExtent(page.get_Extent(I), ext))
					{
						page.DeleteOnPos(I);
						page.InsertOnPos(item, I);
						WritePage(ref page);
						UpdateParentExtent(ref page);
					}
				}
			}
		}

		/// <summary>
		/// Writes the header only when it has changed, the tree is writable and a stream exists.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void FlushHeader()
		{
			if ((isDirty) && (!IsReadOnly) && (stream != null))
			{
				try
				{
					stream.Seek(0, TSeekOrigin.soBeginning);
					byte[] ptr = header.StructureToBytes();
					CheckIoResult(stream.Write(ptr, DRAROVEL_RTreeHeader.SizeOf()));
				}
				catch (Exception)
				{
				}
				// Cleared even when the write failed, because any exception from the write is
				// swallowed above.
				isDirty = false;
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MarkCommitted()
		{
			if (commitPending)
			{
				header.Commited = 73;
				isDirty = true;
				FlushHeader();
			}
		}

		/// <summary>
		/// Writes the uncommitted marker to the stream at once, before any page changes, so a crash
		/// in the middle of a change leaves a header that Open rejects.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void MarkUncommitted()
		{
			header.Commited = 0;
			isDirty = true;
			FlushHeader();
			commitPending = true;
		}

		/// <summary>
		/// Grows the cursor array as needed and always gives this cursor a new stack and page
		/// object, so calling FindFirst resets the cursor.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void EnsureCursor([In] int cursor)
		{
			int len = default(int);
			int newlen = 0;
			len = (cursors != null ? cursors.Length : 0);
			newlen = Math.Max(len, cursor + 1);
			// When cursors is null, Array.Resize creates the array. It never shrinks, because
			// newlen is at least len.
			Array.Resize(ref cursors, newlen);
			FreeObject(ref cursors[cursor].NodeStack);
			cursors[cursor].NodeStack = new DRAROVEL_StackInteger();
			FreeObject(ref cursors[cursor].CurrentPage);
			cursors[cursor].CurrentPage = new DRAROVEL_RTreePage();
		}

		/// <summary>
		/// Frees the objects of every cursor but keeps the array itself. EnsureCursor creates new
		/// objects for a cursor when it is used again.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal void ReleaseCursors()
		{
			int count = (cursors != null ? cursors.Length : 0);
			for (int I = 0; I < count; I++)
			{
				FreeObject(ref cursors[I].NodeStack);
				FreeObject(ref cursors[I].CurrentPage);
			}
		}

		/// <summary>
		/// Goes through an object local so that GisDefs.FreeObject can take any class type.
		/// Whatever that call leaves in the local is written back to obj.
		/// </summary>
		private static void FreeObject<T>(ref T obj) where T : class
		{
			object tmp = obj;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref tmp);
			obj = tmp as T;
		}


		/// <summary>
		///   Adds an entry: the leaf is found by descending from the root through the branch
		///   whose extent grows least; a leaf that becomes full is split, and the extents of the
		///   pages above are brought up to date. Does nothing on a read-only tree.
		/// </summary>
		/// <param name="_ext">extent of the indexed object</param>
		/// <param name="_uid">id of the indexed object</param>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Insert([In] DRAROVEL_Extent _ext, [In] int _uid)
		{
			if (readOnly)
			{
				return;
			}
			DRAROVEL_RTreeItem item = default(DRAROVEL_RTreeItem);
			item.Extent = _ext;
			item.Uid = _uid;
			// The tree is marked uncommitted on disk before it changes, as AllocatePage does.
			MarkUncommitted();
			DRAROVEL_RTreePage page = new DRAROVEL_RTreePage();
			try
			{
				ReadPage(ref page, header.Root);
				page.Stack.Clear();
				// An empty root is a leaf, whatever type its page was given.
				if (page.Count == 0)
				{
					page.Data.PageType = 2;
				}
				// Each branch level pushes its page number before reading the child, so when the
				// loop ends the stack holds the path from the root down to the leaf's parent.
				while (!page.IsLeaf)
				{
					int childNo = page.get_Item(page.FindInsertPoint(item)).Uid;
					page.Stack.Push(page.PageNo);
					ReadPage(ref page, childNo);
				}
				page.Insert(item);
				WritePage(ref page);
				header.ItemCount = header.ItemCount + 1;
				isDirty = true;
				// A page that is full after the insert is split. Otherwise, only the extents above
				// the leaf need updating.
				if (page.IsFull)
				{
					SplitPage(item, ref page);
				}
				else
				{
					UpdateParentExtent(ref page);
				}
			}
			finally
			{
				FreeObject(ref page);
			}
		}

		/// <summary>
		///   Removes the entry with the given id that was stored with the given extent.
		/// </summary>
		/// <param name="_ext">extent the entry was inserted with</param>
		/// <param name="_uid">id of the entry</param>
		/// <returns>true if an entry was found and removed</returns>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public bool Delete([In] DRAROVEL_Extent _ext, [In] int _uid)
		{
			bool result = false;
			if (readOnly || HasNoItems())
			{
				return result;
			}
			DRAROVEL_RTreeItem item = default(DRAROVEL_RTreeItem);
			item.Extent = _ext;
			item.Uid = _uid;
			DRAROVEL_RTreePage page = new DRAROVEL_RTreePage();
			try
			{
				page.Stack.Clear();
				// Returns false, and changes nothing, when no leaf holds an entry with the same
				// uid and extent.
				if (LocateLeaf(ref page, header.Root, item))
				{
					// The header is marked uncommitted only after a match is found, so a failed
					// Delete writes nothing.
					MarkUncommitted();
					DeleteItem(ref page, item);
					header.ItemCount = header.ItemCount - 1;
					isDirty = true;
					result = true;
				}
			}
			finally
			{
				FreeObject(ref page);
			}
			return result;
		}

		/// <summary>
		///   Reads into page the leaf under pageNo that holds item (same id and extent), with the
		///   path of branch pages above it in page.Stack. Only branches whose extent meets the
		///   item's are searched.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		internal bool LocateLeaf(ref DRAROVEL_RTreePage page, [In] int pageNo, [In] DRAROVEL_RTreeItem item)
		{
			ReadPage(ref page, pageNo);
			int count = page.Count;
			if (page.IsLeaf || count == 0)
			{
				for (int i = 0; i < count; i++)
				{
					DRAROVEL_RTreeItem entry = page.get_Item(i);
					if ((entry.Uid == item.Uid) && LorlaRel.NDK.Units.GisDefs.GisIsSameExtent(entry.Extent, item.Extent))
					{
						return true;
					}
				}
				return false;
			}
			// The branch entries are copied first, because reading a child overwrites page.
			DRAROVEL_RTreeItem[] branches = new DRAROVEL_RTreeItem[count];
			for (int i = 0; i < count; i++)
			{
				branches[i] = page.get_Item(i);
			}
			for (int i = 0; i < count; i++)
			{
				if (LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent(branches[i].Extent, item.Extent))
				{
					page.Stack.Push(pageNo);
					if (LocateLeaf(ref page, branches[i].Uid, item))
					{
						return true;
					}
					page.Stack.Pop();
				}
			}
			return false;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Commit([In] bool _state)
		{
			if (_state)
			{
				MarkCommitted();
			}
		}

		/// <summary>
		/// Throws away all entries by committing, closing and deleting the file, then opening
		/// filePath again as a new file.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Clear()
		{
			if ((!IsEmpty) && (!readOnly))
			{
				MarkCommitted();
				FreeObject(ref stream);
				ReleaseCursors();
				// If the file cannot be deleted, the path is emptied, and Open then builds an
				// in-memory tree instead.
				if ((LorlaRel.NDK.Units.GisDefs.SafeFileExists(filePath)) && (!Borland.Vcl.Units.SysUtils.DeleteFile(filePath)))
				{
					filePath = "";
				}
				Open();
			}
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int FindFirst([In] int _cursor, [In] DRAROVEL_Extent _ext)
		{
			return FindFirst(_cursor, _ext, -1);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		public int FindFirst([In] int _cursor, [In] DRAROVEL_Extent _ext, [In] int _uid)
		{
			int result = 0;
			EnsureCursor(_cursor);
			cursors[_cursor].NodeStack.Clear();
			cursors[_cursor].Query.Extent = _ext;
			cursors[_cursor].Query.Uid = _uid;
			// Seeds the stack with the root page followed by the -1 marker for nothing taken yet;
			// no entry has a negative uid, while 0 is a valid uid and must not be skipped.
			cursors[_cursor].NodeStack.Push(header.Root);
			cursors[_cursor].NodeStack.Push(-1);
			result = FindNext(_cursor);
			return result;
		}

		/// <summary>
		/// Returns the uid of the next leaf entry whose extent meets the query, or -1 when there
		/// are no more. The cursor's stack lists the pages on the path, and each entry also serves
		/// as the marker of what was last taken from the page below it.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public int FindNext([In] int _cursor)
		{
			int result = -1;
			int tmp = 0;
			int I = 0;
			DRAROVEL_RTreeItem item = default(DRAROVEL_RTreeItem);
			DRAROVEL_RTreeItem tmpBranch = default(DRAROVEL_RTreeItem);
			while (true)
			{
				result = -1;
				// The popped value is the uid last taken on the page now on top of the stack. When
				// that page is used up, the popped value is the page's own number, which then
				// tells the parent where to resume.
				tmp = cursors[_cursor].NodeStack.Pop();
				int topStack = cursors[_cursor].NodeStack.Top();
				// Popping the root when it is used up empties the stack and ends the search with
				// -1.
				if (cursors[_cursor].NodeStack.IsEmpty())
				{
					break;
				}
				ReadPage(ref cursors[_cursor].CurrentPage, topStack);
				tmpBranch.Uid = tmp;
				// The scan resumes just after the entry last taken. For example, if a leaf holds
				// uids 4, 9 and 12 and 9 was returned, the scan starts at 12.
				I = cursors[_cursor].CurrentPage.FindUid(tmpBranch) + 1;
				int stop_ = cursors[_cursor].CurrentPage.Count - 1;
				for (tmp = I; tmp <= stop_; tmp++)
				{
					item = cursors[_cursor].CurrentPage.get_Item(tmp);
					if (LorlaRel.NDK.Units.GisDefs.GisIsCommonExtent(item.Extent, cursors[_cursor].Query.Extent))
					{
						// Branch entries are followed whenever their extent meets the query. The
						// uid filter applies only to leaf entries, and a negative Query.Uid
						// accepts every uid.
						if ((!cursors[_cursor].CurrentPage.IsLeaf) || (cursors[_cursor].Query.Uid < 0) || (item.Uid == cursors[_cursor].Query.Uid))
						{
							result = item.Uid;
							if (cursors[_cursor].CurrentPage.IsLeaf)
							{
								cursors[_cursor].NodeStack.Push(result);
								return result;
							}
							// The child's number is pushed as the parent's marker and then as the
							// page to read, followed by -1, so the next pass scans the child from
							// its first entry.
							cursors[_cursor].NodeStack.Push(result);
							cursors[_cursor].NodeStack.Push(-1);
							break;
						}
					}
				}
			}
			return result;
		}

		/// <summary>
		///   Path to the R-Tree file.
		/// </summary>
		[Browsable(false)]
		public string Path
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return filePath;
			}
		}
	
		/// <summary>
		///   Age of R-Tree file.
		/// </summary>
		[Browsable(false)]
		public DateTime Age
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return fileAge;
			}
		}

		/// <summary>
		///   True if R-Tree is readonly (file already locked by another program).
		/// </summary>
		[Browsable(false)]
		public bool IsReadOnly
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return readOnly;
			}
		}
	
		/// <summary>
		///   True if R-Tree operates in memory.
		/// </summary>
		[Browsable(false)]
		public bool InMemory
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return isInMemory;
			}
		}
	
		/// <summary>
		///   True if R-Tree is empty.
		/// </summary>
		[Browsable(false)]
		public bool IsEmpty
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return HasNoItems();
			}
		}
	
		/// <summary>
		///   True if R-Tree is commited.
		/// </summary>
		[Browsable(false)]
		public bool IsCommited
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get
			{
				return HeaderCommitted();
			}
		}

		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public Borland.Delphi.ComponentClassType ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
			
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static string ClassName(DRAROVEL_RTree.RTreeFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool ClassNameIs(DRAROVEL_RTree.RTreeFactory Self, [In] string Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.ComponentClassType))]
		public static Borland.Delphi.ComponentClassType ClassParent(DRAROVEL_RTree.RTreeFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static Type ClassInfo(DRAROVEL_RTree.RTreeFactory Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static bool InheritsFrom(DRAROVEL_RTree.RTreeFactory Self, Borland.Delphi.ComponentClassType AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static System.Reflection.MemberInfo MethodAddress(DRAROVEL_RTree.RTreeFactory Self, [In] string AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		[Borland.Delphi.TMethodAttribute(4)]
		public static string MethodName(DRAROVEL_RTree.RTreeFactory Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public object FieldAddress([In] string AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
			
		/// <inheritdoc/>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void Dispatch(ref object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
	
		/// <summary>
		/// Running the GisRTree unit's class constructor first makes sure its static setup is done
		/// before this type is used.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_RTree()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRTree).TypeHandle);
		}

		/// <summary>
		/// File-mode flags passed to DRAROVEL_FileStream. Read-write is combined with deny-write
		/// sharing when an existing file is opened.
		/// </summary>
		private const ushort fmOpenRead = 0x0000;
		private const ushort fmOpenReadWrite = 0x0002;
		private const ushort fmShareDenyWrite = 0x0020;
		private const ushort fmCreate = 0xFFFF;
	
		/// <summary>
		/// An empty path selects in-memory mode. Clear may empty the path when the file cannot be
		/// deleted.
		/// </summary>
		internal string filePath;
		internal DateTime fileAge;
		internal bool readOnly;
		internal bool isInMemory;
		internal TStream stream;
		/// <summary>
		/// Kept in memory and written to page 0 only through FlushHeader.
		/// </summary>
		internal DRAROVEL_RTreeHeader header;
		/// <summary>
		/// Set by every change to the header and cleared by FlushHeader.
		/// </summary>
		internal bool isDirty;
		/// <summary>
		/// Set by MarkUncommitted. MarkCommitted only writes the committed marker while this is
		/// true.
		/// </summary>
		internal bool commitPending;
		protected internal bool Disposed_;

		/// <summary>
		/// Search state for one cursor: the stack of pages on its path, the query extent and uid,
		/// and a page buffer reused for each read.
		/// </summary>
		[StructLayout(LayoutKind.Auto)]
		internal struct CursorState
		{
			public DRAROVEL_StackInteger NodeStack;
			public DRAROVEL_RTreeItem Query;
			public DRAROVEL_RTreePage CurrentPage;
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static CursorState()
			{
				RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisRTree).TypeHandle);
			}
		}

		/// <summary>
		/// Indexed by the cursor number given to FindFirst and FindNext, and grown by EnsureCursor.
		/// </summary>
		internal DRAROVEL_RTree.CursorState[] cursors;

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class RTreeFactory : Borland.Delphi.ComponentClassType
		{
			public static DRAROVEL_RTree.RTreeFactory Default;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public RTreeFactory()
			{
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_RTree).TypeHandle;
			}
			
			[MethodImpl(MethodImplOptions.NoInlining)]
			static RTreeFactory()
			{
				Default = new RTreeFactory();
				RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.DRAROVEL_RTree).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			public virtual object CreateInstance([In] string _path)
			{
				object result = new DRAROVEL_RTree(_path);
				return result;
			}
		}
	}
}
