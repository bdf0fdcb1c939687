/*
 * ListBoxItems maps the TStrings string-list interface onto a list box. For ordinary styles, each
 * read and write becomes a message sent to OwnerListBox's window handle, or a call on the owner.
 * For the virtual styles (lbVirtual through lbVirtualOwnerDraw), reads go to the owner's
 * DoGetData, DoGetDataObject and DoFindData callbacks, while Add, Insert, PutObject, Exchange and
 * Move do nothing. Put, Exchange and Move rebuild entries by delete-and-insert and carry each
 * item's data object across by hand. StyleBitTables only holds small static lookup arrays.
 */
namespace App.ListBoxes
{
	using System;
	using System.Runtime.InteropServices;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	internal class ListBoxItems : TStrings
	{
		/// <summary>
		/// Class info for ListBoxItems, parented to the TStrings class info. CreateInstance builds
		/// a new ListBoxItems whose OwnerListBox is not yet set.
		/// </summary>
		[ComVisible(false)]
		[CLSCompliant(false)]
		public class ListBoxItemsMetadata : TStrings.StringsClassInfo
		{
			public static ListBoxItems.ListBoxItemsMetadata SharedInstance;
			public ListBoxItemsMetadata()
			{
				FInstanceTypeHandle = typeof(ListBoxItems).TypeHandle;
				FClassParent = TStrings.StringsClassInfo.StringsClassInstance;
			}
			
			/// <summary>
			/// Creates SharedInstance once, so it is populated before the metadata type is first
			/// used.
			/// </summary>
			static ListBoxItemsMetadata()
			{
				SharedInstance = new ListBoxItems.ListBoxItemsMetadata();
			}

			public virtual object CreateInstance()
			{
				ListBoxItems items = new ListBoxItems();
				return items;
			}
		}


		/// <summary>
		/// The owning list box. Every override below dereferences it, so it must be assigned before
		/// the list is used.
		/// </summary>
		internal TCustomListBox OwnerListBox;

		/// <summary>
		/// Replaces the text at index while keeping the item's data object and the selection. The
		/// data is read and cleared on the owner before Delete, then reattached after InsertObject
		/// at the same index. ItemIndex is saved first and written back last because the row is
		/// deleted and recreated.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void Put(int index, [System.Runtime.InteropServices.In] string s)
		{
			int itemIndex = OwnerListBox.ItemIndex;
			object data = OwnerListBox.InternalGetItemData(index);
			OwnerListBox.InternalSetItemData(index, null);
			Delete(index);
			InsertObject(index, s, null);
			OwnerListBox.InternalSetItemData(index, data);
			OwnerListBox.ItemIndex = itemIndex;
		}

		/// <summary>
		/// Virtual styles take the text from the owner's DoGetData. Otherwise a first message
		/// returns the item's length. A length of -1 is reported through Error with the index, and
		/// 0 yields "" without a second message. Any other length is passed to SendGetTextMessage,
		/// which fills result, so a 5-character item requests 5 characters.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override string Get(int index)
		{
			string result = default;
			TListBoxStyle style = OwnerListBox.Style;
			if (style >= TListBoxStyle.lbVirtual && style <= TListBoxStyle.lbVirtualOwnerDraw)
			{
				return OwnerListBox.DoGetData(index);
			}
			int length = (int)global::Interop.NativeMethods.SendMessage(OwnerListBox.Handle, 394, (IntPtr)index, default);
			if (length == -1)
			{
				Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), global::Strings.ResourceStrings.ResolveString(628180)), index);
			}
			if (length != 0)
			{
				Messages.SendGetTextMessage(OwnerListBox.Handle, 393, (IntPtr)index, ref result, length, false);
			}
			else
			{
				result = "";
			}
			return result;
		}

		/// <summary>
		/// The count is asked of the window on every call; nothing is cached here.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override int GetCount()
		{
			return (int)global::Interop.NativeMethods.SendMessage(OwnerListBox.Handle, 395, default, default);
		}

		/// <summary>
		/// Virtual styles ask DoGetDataObject. Otherwise index must lie in 0 to Count-1 before
		/// GetItemData is called, so index 3 in a 3-item list is reported through Error.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override object GetObject(int index)
		{
			TListBoxStyle style = OwnerListBox.Style;
			if (style >= TListBoxStyle.lbVirtual && style <= TListBoxStyle.lbVirtualOwnerDraw)
			{
				return OwnerListBox.DoGetDataObject(index);
			}
			if (index < 0 || index >= Count)
			{
				Error(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), global::Strings.ResourceStrings.ResolveString(628258)), index);
			}
			return OwnerListBox.GetItemData(index);
		}
		
		/// <summary>
		/// An index of -1 is ignored, and virtual styles store nothing here. Only ordinary styles
		/// pass obj to SetItemData.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void PutObject(int index, object obj)
		{
			if (index != -1)
			{
				TListBoxStyle style = OwnerListBox.Style;
				if (style < TListBoxStyle.lbVirtual || style > TListBoxStyle.lbVirtualOwnerDraw)
				{
					OwnerListBox.SetItemData(index, obj);
				}
			}
		}
		
		/// <summary>
		/// Sends a message whose argument is 0 while updating and 1 when updating ends. On the
		/// closing call it also refreshes the owner so changes made in between are shown.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal override void SetUpdateState(bool updating)
		{
			global::Interop.NativeMethods.SendMessage(OwnerListBox.Handle, 11, (IntPtr)(updating ? 0 : 1), default);
			if (!updating)
			{
				OwnerListBox.Refresh();
			}
		}
		
		/// <summary>
		/// A null string is sent as "". A negative reply raises EOutOfResources, otherwise the
		/// reply is returned as the new index. Virtual styles send nothing and return -1.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int Add([System.Runtime.InteropServices.In] string s)
		{
			int result = -1;
			TListBoxStyle style = OwnerListBox.Style;
			if (style < TListBoxStyle.lbVirtual || style > TListBoxStyle.lbVirtualOwnerDraw)
			{
				if (s == null)
				{
					result = (int)Messages.SendTextMessage(OwnerListBox.Handle, 384, IntPtr.Zero, "");
				}
				else
				{
					result = (int)Messages.SendTextMessage(OwnerListBox.Handle, 384, IntPtr.Zero, s);
				}
				if (result < 0)
				{
					throw new EOutOfResources(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(628336)));
				}
			}
			return result;
		}
		
		/// <summary>
		/// Delegates entirely to the owner's ResetContent, for every style.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Clear()
		{
			OwnerListBox.ResetContent();
		}
		
		/// <summary>
		/// Delegates to the owner's DeleteString with no style check, unlike Add and Insert.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Delete(int index)
		{
			OwnerListBox.DeleteString(index);
		}

		/// <summary>
		/// Swaps the text and data of two rows inside BeginUpdate/EndUpdate, with EndUpdate in
		/// finally so an exception cannot leave updates suspended. Text is swapped through the
		/// indexer and data through InternalGetItemData/InternalSetItemData. A selection on either
		/// row follows it: swapping rows 2 and 5 with ItemIndex 2 leaves ItemIndex 5.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Exchange(int index1, int index2)
		{
			TListBoxStyle style = OwnerListBox.Style;
			if (style < TListBoxStyle.lbVirtual || style > TListBoxStyle.lbVirtualOwnerDraw)
			{
				object data;
				string s;
				BeginUpdate();
				try
				{
					s = this[index1];
					data = OwnerListBox.InternalGetItemData(index1);
					this[index1] = this[index2];
					OwnerListBox.InternalSetItemData(index1, OwnerListBox.InternalGetItemData(index2));
					this[index2] = s;
					OwnerListBox.InternalSetItemData(index2, data);
					if (OwnerListBox.ItemIndex == index1)
					{
						OwnerListBox.ItemIndex = index2;
					}
					else if (OwnerListBox.ItemIndex == index2)
					{
						OwnerListBox.ItemIndex = index1;
					}
				}
				finally
				{
					EndUpdate();
				}
			}
		}
		
		/// <summary>
		/// Virtual styles search through DoFindData. Otherwise a search message is sent with -1 as
		/// its first argument, and its reply is returned as the index.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override int IndexOf([System.Runtime.InteropServices.In] string s)
		{
			TListBoxStyle style = OwnerListBox.Style;
			if (style >= TListBoxStyle.lbVirtual && style <= TListBoxStyle.lbVirtualOwnerDraw)
			{
				return OwnerListBox.DoFindData(s);
			}
			return (int)Messages.SendTextMessage(OwnerListBox.Handle, 418, (IntPtr)(-1), s);
		}

		/// <summary>
		/// Like Add but at index, with null sent as "". The reply is checked only for failure, and
		/// virtual styles are left unchanged.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Insert(int index, [System.Runtime.InteropServices.In] string s)
		{
			int result;
			TListBoxStyle style = OwnerListBox.Style;
			if (style < TListBoxStyle.lbVirtual || style > TListBoxStyle.lbVirtualOwnerDraw)
			{
				if (s == null)
				{
					result = (int)Messages.SendTextMessage(OwnerListBox.Handle, 385, (IntPtr)index, "");
				}
				else
				{
					result = (int)Messages.SendTextMessage(OwnerListBox.Handle, 385, (IntPtr)index, s);
				}
				if (result < 0)
				{
					throw new EOutOfResources(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), global::Strings.ResourceStrings.ResolveString(628410)));
				}
			}
		}
		
		/// <summary>
		/// Inside an update, with the owner's FMoving set, the row at curIndex is read and its data
		/// saved and cleared. The row is then deleted, the text inserted at newIndex and the data
		/// reattached there. Equal indexes change nothing. FMoving is cleared and EndUpdate called
		/// in finally, so both are reset even on an exception.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public override void Move(int curIndex, int newIndex)
		{
			TListBoxStyle style = OwnerListBox.Style;
			if (style < TListBoxStyle.lbVirtual || style > TListBoxStyle.lbVirtualOwnerDraw)
			{
				object data;
				string s;
				BeginUpdate();
				OwnerListBox.FMoving = true;
				try
				{
					if (curIndex != newIndex)
					{
						s = Get(curIndex);
						data = OwnerListBox.InternalGetItemData(curIndex);
						OwnerListBox.InternalSetItemData(curIndex, null);
						Delete(curIndex);
						Insert(newIndex, s);
						OwnerListBox.InternalSetItemData(newIndex, data);
					}
				}
				finally
				{
					OwnerListBox.FMoving = false;
					EndUpdate();
				}
			}
		}
		
		static ListBoxItems()
		{
		}
		
		public ListBoxItems()
		{
		}
	}
}

namespace App.ListBoxStyleTables
{
	using System.Runtime.InteropServices;

	/// <summary>
	/// Static lookup arrays read by index; StyleIndexBits has five entries and each other array has
	/// two. The struct holds no instance data.
	/// </summary>
	[StructLayout(LayoutKind.Sequential, Pack = 1, Size = 1)]
	internal struct StyleBitTables
	{
		internal static readonly uint[] StyleIndexBits;
		internal static readonly uint[] BitsPairTwo;
		internal static readonly uint[] BitsPairEight;
		internal static readonly uint[] BitsPair2048;
		internal static readonly uint[] BitsPair256;
		internal static readonly uint[] BitsPair512;
		internal static readonly uint[] BitsPair128;
		internal static readonly uint[] BitsTwoZero;
		internal static readonly uint[] BitsFlags64;
		static StyleBitTables()
		{
			StyleIndexBits = new uint[] {0, 16, 32, 16, 16};
			BitsPairTwo = new uint[] {0, 2};
			BitsPairEight = new uint[] {0, 8};
			BitsPair2048 = new uint[] {0, 2048};
			BitsPair256 = new uint[] {256, 0};
			BitsPair512 = new uint[] {0, 512};
			BitsPair128 = new uint[] {0, 128};
			BitsTwoZero = new uint[] {2, 0};
			BitsFlags64 = new uint[] {64, 8192};
		}
	}
}
