/*
 * Wraps a native list box window as a control. Property setters store settings in fields and
 * usually recreate the window, and CreateParams turns those fields into window style bits. Items
 * are kept in a string list for the standard and owner-draw styles. The virtual styles keep only a
 * count and get text, objects and search matches from the OnData, OnDataObject and OnDataFind
 * handlers. DestroyWnd and CreateWnd share the saved* fields and oldCount to carry items, count,
 * scroll width, top index and selected index across a window recreate. Owner drawing runs through
 * CNMeasureItem and CNDrawItem, and PaintToDC also drives these directly when a paint message
 * brings its own DC.
 */
namespace Borland.Vcl {
using System;
using System.Collections;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Integer = System.Int32;
using Int32 = System.Int32;
using UInt16 = System.UInt16;
using UInt32 = System.UInt32;
using Boolean = System.Boolean;
using NativeMethods = global::Interop.NativeMethods;
using StyleBitTables = global::App.ListBoxStyleTables.StyleBitTables;
using ListBoxItems = global::App.ListBoxes.ListBoxItems;
using DwmApi = global::Compositing.Dwm.DwmApi;
using MarginsLoader = global::Gdi.MarginsLoader;
using GcHandleHashtable = global::GcHandleCollections.GcHandleHashtable;
[Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
public class TCustomListBox
    : Borland.Vcl.TCustomMultiSelectListControl {
  #region Static
  /// <summary>
  /// Runs the StdCtrls unit's class constructor before any list box is used, so unit-level data
  /// such as WindowFlagValues (read in CreateParams) is ready.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]static TCustomListBox() {
    RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
  }
  #endregion
  #region Nested Types
  /// <summary>
  /// Metadata object for the list box class. It records the list box's type handle and its parent
  /// metadata, and creates new list boxes for an owner.
  /// </summary>
  [global::System.Runtime.InteropServices.ComVisible(false), global::System.CLSCompliant(false)]
  public class ListBoxFactory
      : Borland.Vcl.TCustomMultiSelectListControl.MultiSelectListMetadata {
    public static readonly Borland.Vcl.TCustomListBox.ListBoxFactory Instance137 = new Borland.Vcl.TCustomListBox.ListBoxFactory();
    [MethodImpl(MethodImplOptions.NoInlining)]public ListBoxFactory() {
      FInstanceTypeHandle = typeof(Borland.Vcl.TCustomListBox).TypeHandle;
      FClassParent = Borland.Vcl.TCustomMultiSelectListControl.MultiSelectListMetadata.SharedInstance;
    }
    /// <summary>
    /// Running the list box's class constructor here chains on to the StdCtrls unit initialization
    /// before the factory is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)]static ListBoxFactory() {
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCustomListBox).TypeHandle);
    }
    [MethodImpl(MethodImplOptions.NoInlining)]public override object CreateInstance(System.ComponentModel.Component AOwner) {
      return new Borland.Vcl.TCustomListBox(AOwner);
    }
  }
  #endregion
  #region Static Methods
  [MethodImpl(MethodImplOptions.NoInlining)]private static void PaintBuffered( [In] Borland.Vcl.TCustomListBox ListBox, [THandle]System.IntPtr DC, TRect R) {
    IntPtr PaintDC = System.IntPtr.Zero;
    // Opens a paint buffer over R on DC; the list box then renders into PaintDC rather than
    // straight to the target.
    IntPtr PaintBuffer = MarginsLoader.BeginBufferedPaintChecked(DC, ref R, 2u, System.IntPtr.Zero, ref PaintDC);
    try {
      // Asks the list box window to paint its client area into the buffer DC by sending message
      // 792 with flag 4.
      NativeMethods.SendMessage(ListBox.Handle, 792u, PaintDC, new System.IntPtr(4));
      // Sets every pixel in R to alpha 255, so the buffered image is fully opaque when it is
      // copied out.
      MarginsLoader.BufferedPaintSetAlphaChecked(PaintBuffer, R, 255);
    }
    finally {
      // Runs in finally, so the buffer is always ended. The -1 LongBool is true, so the buffer
      // contents are written to DC.
      MarginsLoader.EndBufferedPaintChecked(PaintBuffer, (Borland.Delphi.LongBool)(-1));
    }
  }
  /// <summary>
  /// Draws the visible items into the DC carried by a paint message, without the window's own paint
  /// cycle. Each item is measured and then drawn by dispatching hand-built messages to this
  /// control's own handlers.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]private static void PaintToDC([In] ref TWMPaint Message, [In] Borland.Vcl.TCustomListBox ListBox) {
    Integer _Index_ = 0, Pos = 0;
    TWMDrawItem DrawItem = null;
    TWMMeasureItem MeasureItem = null;
    tagDRAWITEMSTRUCT DIS = default(tagDRAWITEMSTRUCT);
    tagMEASUREITEMSTRUCT MIS = default(tagMEASUREITEMSTRUCT);
    TRect SaveRect;
    Int32 SaveTop, SaveWidth;
    TMessage M;
    IntPtr DIP = System.IntPtr.Zero, MIP = System.IntPtr.Zero;
    // With no items there is nothing to draw, so the whole client area is filled with the
    // control's Color.
    if (ListBox.Items.Count == 0) {
      TBrush lbBrush = new TBrush();
      try {
        lbBrush.Color = ListBox.Color;
        TRect ClientR = ListBox.ClientRect;
        NativeMethods.FillRect(Message.DC, ref ClientR, lbBrush.Handle);
      }
      finally{
        lbBrush.Free();
      }
    }
    else {try {
        DrawItem = new TWMDrawItem();
        // The draw and measure structures go into unmanaged memory because the messages carry them
        // by pointer in LParam. Both blocks are freed in the finally.
        DIP = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagDRAWITEMSTRUCT)));
        DrawItem.OriginalMessage.LParam = DIP;
        // 48171 and 48172 are the numbers CNDrawItem and CNMeasureItem are registered for, so
        // dispatching these messages runs those handlers.
        DrawItem.Msg = 48171;
        DrawItem.Ctl = ListBox.Handle;
        // These fields of the draw structure are set once and reused for every item; each pass
        // changes only the item ID, data and rectangle.
        DIS.CtlType = 2u;
        DIS.itemAction = 1u;
        DIS.itemState = 0u;
        DIS.hDC = Message.DC;
        DIS.CtlID = (UInt32)(long)ListBox.Handle;
        DIS.hwndItem = ListBox.Handle;
        MeasureItem = new TWMMeasureItem();
        MIP = System.Runtime.InteropServices.Marshal.AllocHGlobal(System.Runtime.InteropServices.Marshal.SizeOf(typeof(tagMEASUREITEMSTRUCT)));
        MeasureItem.OriginalMessage.LParam = MIP;
        MeasureItem.Msg = 48172;
        MeasureItem.IDCtl = ListBox.Handle;
        MIS.CtlType = 2u;
        MIS.CtlID = (UInt32)(long)ListBox.Handle;
        Pos = 0;
        // Drawing starts at the first visible item and stacks items downward from y = 0.
        _Index_ = ListBox.TopIndex;
        NativeMethods.GetClipBox(Message.DC, out SaveRect);
        SaveTop = ListBox.Height;
        SaveWidth = ListBox.Width;
        // This is false only when the control's height is zero or less, and then nothing is drawn.
        // Otherwise the loop runs until the next item would start at or below the height or the
        // items run out.
        if (Pos < SaveTop) {
          do{
            MIS.itemID = (UInt32)_Index_;
            // Item data carries the item's index only when that item has an associated object.
            if (_Index_ < ListBox.Items.Count && ListBox.Items.get_Objects(_Index_) != null)
              MIS.itemData = new System.IntPtr(_Index_);
            MIS.itemWidth = (UInt32)SaveWidth;
            MIS.itemHeight = (UInt32)ListBox.itemHeight;
            DIS.itemData = MIS.itemData;
            DIS.itemID = (UInt32)_Index_;
            // The structure is copied out, the message is dispatched, and the structure is read
            // back, so a handler's change to itemHeight (lbOwnerDrawVariable) is picked up.
            System.Runtime.InteropServices.Marshal.StructureToPtr(MIS, MIP, false);
            M = MeasureItem.OriginalMessage;
            object MeasureMsg = M;
            ListBox.Dispatch(ref MeasureMsg);
            M = MeasureMsg as TMessage;
            MIS = (tagMEASUREITEMSTRUCT)System.Runtime.InteropServices.Marshal.PtrToStructure(MIP, typeof(tagMEASUREITEMSTRUCT));
            // Example: with items 16 and 20 pixels high, the first is drawn in (0,0)-(w,16) and
            // the second in (0,16)-(w,36). Pos then becomes 36.
            DIS.rcItem = Borland.Vcl.Units.Types.Rect(0, Pos, (int)MIS.itemWidth, Pos + (int)MIS.itemHeight);
            System.Runtime.InteropServices.Marshal.StructureToPtr(DIS, DIP, false);
            M = DrawItem.OriginalMessage;
            object DrawMsg = M;
            ListBox.Dispatch(ref DrawMsg);
            M = DrawMsg as TMessage;
            Pos += (int)MIS.itemHeight;
            _Index_++;
          } while (!(_Index_ >= ListBox.Items.Count || Pos >= SaveTop));
        }
      }
      finally{
        // Each block is freed only if its allocation was reached, so an exception part-way through
        // setup never frees a zero pointer.
        if (!(DrawItem == null) && DIP != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(DIP);
        if (!(MeasureItem == null) && MIP != System.IntPtr.Zero) System.Runtime.InteropServices.Marshal.FreeHGlobal(MIP);
      }
    }
  }
  /// <summary>
  /// Moves the selection to the item matching the incremental search text and fires Click.
  /// Afterwards it consumes the key unless the key is one of three control characters.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]private static void SelectSearchMatch( [In] ref char Key, [In] Borland.Vcl.TCustomListBox ListBox) {
    Int32 i = 0;
    // Styles ordered before lbVirtual let the native list search for searchText, starting from
    // index -1. Virtual styles ask OnDataFind through DoFindData, which yields -1 when no handler
    // is set.
    if (ListBox.Style < Borland.Vcl.TListBoxStyle.lbVirtual)
      i = (Int32)(long)Borland.Vcl.Units.Messages.SendTextMessage(ListBox.Handle, 399u, new System.IntPtr(-1), ListBox.searchText);
    else 
      i = ListBox.DoFindData(ListBox.searchText);
    if (i != -1) {
      // In multi-select mode the old selection is cleared and only the match is selected. The
      // index is packed into both 16-bit halves of LParam, so i = 5 gives 0x00050005; indexes
      // above 65535 lose their high bits.
      if (ListBox.MultiSelect) {
        ListBox.ClearSelection();
        NativeMethods.SendMessage(ListBox.Handle, 411u, new System.IntPtr(1), new System.IntPtr((UInt16)i | (UInt16)i << 16));
      }
      ListBox.ItemIndex = i;
      ListBox.Click();
    }
    // Keys 8, 13 and 27 pass through unchanged. Every other key is replaced by '\0' after the
    // search.
    switch (Key) {
      case (Char)(8):
        break;
      case (Char)(13):
        break;
      case (Char)(27):
        break;
      default:
        Key = '\0';
        break;
    }
  }
  #endregion 
  #region Constructors
  [MethodImpl(MethodImplOptions.NoInlining)]public TCustomListBox(System.ComponentModel.Component AOwner) : base(AOwner) {
    // With new-style controls, csFramed is left out of the control style; otherwise it is
    // included.
    if (Borland.Vcl.Units.Controls.NewStyleControls)
      {
        this.ControlStyle = TControlStyle.csSetCaption | TControlStyle.csOpaque | TControlStyle.csDoubleClicks | TControlStyle.csPannable;
      }
    else this.ControlStyle = TControlStyle.csFramed | TControlStyle.csSetCaption | TControlStyle.csOpaque | TControlStyle.csDoubleClicks | TControlStyle.csPannable;
    this.Width = 121;
    this.Height = 97;
    this.TabStop = true;
    this.ParentColor = false;
    autoCompleteEnabled = true;
    itemList = new ListBoxItems();
    ((ListBoxItems)itemList).OwnerListBox = this;
    itemDataHandles = new GcHandleHashtable();
    // The canvas is bound to this control. CNDrawItem points it at each item's DC while drawing.
    canvas = new TControlCanvas();
    ((TControlCanvas)canvas).Control = this;
    itemHeight = 16;
    borderStyle = TBorderStyle.bsSingle;
    extendedSelect = true;
    // -1 is the idle value: DestroyWnd has saved no virtual count, and WndProc has no buffered
    // repaint pending.
    oldCount = -1;
    // Keystrokes more than 500 ms apart start a new incremental search (see KeyPress).
    autoCompleteDelay = 500;
  }
  #endregion 
  #region Destructor
  /// <summary>
  /// Guarded by Disposed_, so a second call does nothing. It frees the canvas, the item list and
  /// any copy saved for a recreate, then empties the GCHandle table before the base dispose.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public override void Dispose() {
    if (!Disposed_) {
      canvas.Free();
      itemList.Free();
      savedItems.Free();
      itemDataHandles.Clear();
      GC.SuppressFinalize(itemDataHandles);
      base.Dispose();
      Disposed_ = true;
    }
  }
  #endregion
  /// <summary>
  /// For lbStandard with a live window, the height is read from item 0's actual rectangle, so the
  /// value matches what the window uses. Otherwise the stored itemHeight is returned.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal int ComputeItemHeight() {
    int Result = itemHeight;
    if (HandleAllocated() && style == TListBoxStyle.lbStandard) {
      TRect R = GetItemRect(0);
      Result = R.Bottom - R.Top;
    }
    return Result;
  }
  /// <summary>
  /// Fills a rectangle for Index by sending message 408 through Perform. The rectangle is boxed so
  /// Perform can write into it, then unboxed.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal TRect GetItemRect(Integer Index) {
    TRect Result = default(TRect);
    object Boxed = Result;
    Perform(408u, new System.IntPtr(Index), ref Boxed);
    Result = (TRect)Boxed;
    return Result;
  }
  [MethodImpl(MethodImplOptions.NoInlining)]internal Integer GetTopIndex() {
    return (Integer)(long)NativeMethods.SendMessage(Handle, 398u, System.IntPtr.Zero, System.IntPtr.Zero);
  }
  /// <summary>
  /// For the virtual styles, text requests are answered from OnData. The text is converted to
  /// platform bytes and copied into the buffer at LParam, and Result is the text's character count.
  /// An index outside 0..Count-1, or no OnData handler, gives -1. Other styles fall through to the
  /// default handler.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)][MessageMethod(393)]public virtual void LBGetText(ref TMessage Message) {
    if (Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw) {
      if (dataHandler != null && (long)Message.WParam > -1 && (long)Message.WParam < Count) {
        String Text = "";
        get_OnData().Invoke(this, (Int32)(long)Message.WParam, ref Text);
        byte[] Bytes = Borland.Delphi.Units.System.PlatformBytesOf(Text);
        System.Runtime.InteropServices.Marshal.Copy(Bytes, 0, Message.LParam, Bytes == null ? 0 : Bytes.Length);
        Message.Result = new System.IntPtr(Text?.Length ?? 0);
      }
      else 
        Message.Result = new System.IntPtr(-1);
    }
    else {
      object Msg = Message;
      DefaultHandler(ref Msg);
      Message = Msg as TMessage;
    }
  }
  /// <summary>
  /// Routes requests the same way as LBGetText, but only reports the length of the OnData text, or
  /// -1 for a bad index or a missing handler.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)][MessageMethod(394)]public virtual void LBGetTextLen(ref TMessage Message) {
    if (Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw) {
      if (dataHandler != null && (long)Message.WParam > -1 && (long)Message.WParam < Count) {
        String Text = "";
        get_OnData().Invoke(this, (Int32)(long)Message.WParam, ref Text);
        Message.Result = new System.IntPtr(Text?.Length ?? 0);
      }
      else 
        Message.Result = new System.IntPtr(-1);
    }
    else {
      object Msg = Message;
      DefaultHandler(ref Msg);
      Message = Msg as TMessage;
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]public override void AddItem( string Item, object AObject) {
    int First = 1;
    int Last = Item?.Length ?? 0;
    int I = First;
    if (Last >= I) {
      Last++;
      do {if (Item[I - 1] == '\0') {
          if (Item == null) Item = String.Empty;
          if (I > Item.Length) Item = Item.PadRight(I);
          else 
            Item = Item.Substring(0, I);
          break;
        }
        I++;
      } while (I != Last);
    }
    Items.AddObject(Item, AObject);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]public override void Clear() {
    itemList.Clear();
  }
  /// <summary>
  /// Multi-select deselects every item one at a time through the Selected indexer, which sends a
  /// message per item. Single-select simply sets ItemIndex to -1.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public override  void ClearSelection() {
    if (MultiSelect) {
      System.Int32 First = 0;
      System.Int32 Last = Items.Count - 1;
      System.Int32 I = First;
      if (Last >= First) {
        Last += 1;
        do {this[I] = false;
          I++;
        } while (!(I == Last));
      }
    }
    else 
      ItemIndex = -1;
  }
  /// <summary>
  /// Appends each selected item's text and object to Destination in index order. In single-select
  /// mode only the current item is copied, and nothing is copied when ItemIndex is -1.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public override  void CopySelection( Borland.Vcl.TCustomListControl Destination) {
    if (MultiSelect) {
      System.Int32 First = 0;
      System.Int32 I;
      System.Int32 Last = Items.Count - 1;
      I = First;
      if (Last >= First) {
        Last += 1;
        do {if (this[I])
            Destination.AddItem(Items.get_Strings(I), Items.get_Objects(I));
          I++;
        } while (!(I == Last));
      }
    }
    else if (ItemIndex != -1)
      Destination.AddItem(Items.get_Strings(ItemIndex), Items.get_Objects(ItemIndex));
  }
  /// <summary>
  /// Walks from the last index down, so deleting an item never shifts an index that is still to be
  /// checked.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public override  void DeleteSelected() {
    if (MultiSelect) {
      System.Int32 I = Items.Count - 1;
      if (I >= 0) {
        do {if (this[I])
            Items.Delete(I);
          I--;
        } while (I != -1);
      }
    }
    else if (ItemIndex != -1)
      Items.Delete(ItemIndex);
  }
  /// <summary>
  /// Virtual styles report the count last accepted by SetCount; the other styles count the stored
  /// strings.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public override  int GetCount() {
    int Result = 0;
    if (!(Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw))
      Result = Items.Count;
    else 
      Result = virtualCount;
    return Result;
  }
  /// <summary>
  /// Tests item rectangles from TopIndex upward and returns the first index whose rectangle
  /// contains Pos. A point inside the client area but below all items gives Items.Count when
  /// Existing is false and -1 when it is true. A point outside the client area always gives -1.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public int ItemAtPos( TPoint Pos, System.Boolean Existing) {
    if (Borland.Vcl.Units.Types.PtInRect(ClientRect, Pos)) {
      int Result = TopIndex;
      Integer _Limit_ = Items.Count;
      while (Result < _Limit_) {
        TRect R = GetItemRect(Result);
        if (Borland.Vcl.Units.Types.PtInRect(R, Pos))
          return Result;
        Result++;
      }
      if (!Existing)
        return Result;
    }
    return -1;
  }
  /// <summary>
  /// Indexes below the count, and index 0 even in an empty list, get the window's rectangle. Index
  /// equal to the count gets a slot one past the end: the last item's rectangle moved down by its
  /// own height, so (0,32,100,48) becomes (0,48,100,64). Larger indexes give an empty rectangle.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public TRect ItemRect( int Index) {
    TRect Result;
    Int32 ItemCount = Items.Count;
    if (Index == 0 || Index < ItemCount)
      Result = GetItemRect(Index);
    else 
      if (Index == ItemCount) {
        Result = GetItemRect(Index - 1);
        Borland.Vcl.Units.Types.OffsetRect(ref Result, 0, Result.Bottom - Result.Top);
      }
      else 
        Result = Borland.Vcl.Units.Types.Rect(0, 0, 0, 0);
    return Result;
  }
  /// <summary>
  /// Only acts in multi-select mode, selecting items one by one; a single-select list is left
  /// unchanged.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]public override  void SelectAll() {if (FMultiSelect) {
      System.Int32 First = 0;
      System.Int32 Last = Items.Count - 1;
      System.Int32 I = First;
      if (Last >= First) {
        Last++;
        do {this[I] = true;
          I++;
        } while (I != Last);
      }
    }
  }
  /// <summary>
  /// The border style is built into the window style in CreateParams, so a change recreates the
  /// window.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetBorderStyle(Borland.Vcl.TBorderStyle Value) {
    if (borderStyle != Value) {
      borderStyle = Value;
      RecreateWnd();
    }
  }
  /// <summary>
  /// Splits the client width evenly among the columns, truncating and never going below 1 pixel:
  /// ClientWidth 117 with 2 columns gives 58. Does nothing when columnCount is 0 or the width is 0.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void UpdateColumnWidth() {
    if (columnCount > 0 && Width > 0) {
      int ColumnWidth = (Int32)Borland.Delphi.Units.System.TruncToInt64((ClientWidth) / (double)(columnCount));
      if (ColumnWidth < 1) ColumnWidth = 1;
      NativeMethods.SendMessage(Handle, 405u, new System.IntPtr(ColumnWidth), System.IntPtr.Zero);
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetColumns(Integer Value) {
    if (columnCount != Value) {
      // Going between zero and non-zero columns flips a style bit chosen in CreateParams, so the
      // window is rebuilt. A change between two non-zero counts only needs new column widths.
      if (columnCount == 0 || Value == 0) {
        columnCount = Value;
        this.RecreateWnd();
      }
      else {
        columnCount = Value;
        if (HandleAllocated()) {
          UpdateColumnWidth();
        }
      }
    }
  }
  /// <summary>
  /// Only virtual styles accept a count. A window reply of -1 or -2 is treated as a refusal and
  /// raises an exception naming the control, and virtualCount changes only on success. Other styles
  /// always raise.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetCount( [In] Int32 Value) {
    Int32 i;
    if (Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw) {
      i = (Int32)(long)NativeMethods.SendMessage(Handle, 423u, new System.IntPtr(Value), System.IntPtr.Zero);
      if (i != -1 && i != -2) {
        virtualCount = Value;
      }
      else 
        throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "cantSetOwnerCount"), new object[]{Name});
    }
    else 
      throw ExceptionHelper.CreateFmt(Borland.Delphi.Units.System.GetClassInfo(typeof(System.Exception).TypeHandle), Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "canSetCount"), new object[]{Name});
  }
  /// <summary>
  /// The selection-mode bits in CreateParams depend on extendedSelect, so the window is recreated.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetExtendedSelect(System.Boolean Value) {
    if (Value != extendedSelect) {
      extendedSelect = Value;
      RecreateWnd();
    }
  }
  /// <summary>
  /// Recreates the window for the new style bit and then requests a new alignment pass.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetIntegralHeight(System.Boolean Value) {
    if (Value != integralHeight) {
      integralHeight = Value;
      RecreateWnd();
      RequestAlign();
    }
  }
  /// <summary>
  /// Zero or negative heights are ignored. A change recreates the window, so CNMeasureItem hands
  /// out the new height.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetItemHeight(Integer Value) {
    if (itemHeight != Value && Value > 0) {
      itemHeight = Value;
      RecreateWnd();
    }
  }
  /// <summary>
  /// Assigning strings first switches a virtual style to its non-virtual counterpart: lbVirtual
  /// becomes lbStandard and lbVirtualOwnerDraw becomes lbOwnerDrawFixed.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetItems(Borland.Vcl.TStrings Value) {
    if (Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw) {
      switch (Style) {
        case TListBoxStyle.lbVirtual:
          Style = TListBoxStyle.lbStandard;
          break;
        case TListBoxStyle.lbVirtualOwnerDraw:
          Style = TListBoxStyle.lbOwnerDrawFixed;
          break;
      }
    }
    Items.Assign(Value);
  }
  /// <summary>
  /// Multi-select sets or clears one item's selection, and a -1 reply raises EListError with the
  /// index. Single-select selects Index and raises on a -1 reply; when Value is false it clears the
  /// current selection, whatever Index is.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetSelected( Integer Index,  Boolean Value) {
    if (FMultiSelect) {
      if ((long)NativeMethods.SendMessage(Handle, 389u, new System.IntPtr(Value == true ? 1 : 0), new System.IntPtr(Index)) == -1) throw EListError.CreateResFmt(EListError.EListErrorMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SListIndexError"), new object[]{Index});
    }
    else 
      if (Value) {
        if ((long)NativeMethods.SendMessage(Handle, 390u, new System.IntPtr(Index), System.IntPtr.Zero) == -1) throw EListError.CreateResFmt(EListError.EListErrorMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SListIndexError"), new object[]{Index});
      }
      else 
        NativeMethods.SendMessage(Handle, 390u, new System.IntPtr(-1), System.IntPtr.Zero);
  }
  /// <summary>
  /// Ignored for the virtual styles, which SetStyle2 keeps unsorted.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetSorted(Boolean Value) {
    if (!(Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw)) {
      if (sorted != Value) {
        sorted = Value;
        RecreateWnd();
      }
    }
  }
  /// <summary>
  /// Entering a virtual style empties the items and turns sorting off before the window is
  /// recreated with the new style.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetStyle2(Borland.Vcl.TListBoxStyle Value) {
    if (style != Value) {
      if (Value == TListBoxStyle.lbVirtual || Value == TListBoxStyle.lbVirtualOwnerDraw) {
        Items.Clear();
        Sorted = false;
      }
      style = Value;
      RecreateWnd();
    }
  }
  /// <summary>
  /// Negative widths are clamped to 0; at 0 CreateWnd sends no tab stops and CreateParams picks the
  /// other table bit.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetTabWidth(Integer Value) {
    if (Value < 0) Value = 0;
    if (tabWidth != Value) {
      tabWidth = Value;
      RecreateWnd();
    }
  }
  /// <summary>
  /// Skips the message when the window already shows Value at the top.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetTopIndex( Int32 Value) {
    if (GetTopIndex() != Value) {
      NativeMethods.SendMessage(Handle, 407u, new System.IntPtr(Value), System.IntPtr.Zero);
    }
  }
  #region Event Handlers
  /// <summary>
  /// A paint message that carries a DC is drawn item by item through PaintToDC; otherwise the
  /// inherited handler paints.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)][MessageMethod(15)]public virtual void WMPaint( ref TWMPaint Message) {
    if (Message.DC != System.IntPtr.Zero) {
      PaintToDC(ref Message, this);
    }
    else 
      base.WMPaint(ref Message);
  }
  /// <summary>
  /// Column widths depend on ClientWidth, so they are recomputed after every resize.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)][MessageMethod(5)]public virtual void WMSize( ref TWMSize Message) {
    base.WMSize(ref Message);
    UpdateColumnWidth();
  }
  /// <summary>
  /// Notify code 1 fires Changed then Click, and code 2 fires DblClick; other codes are ignored.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)][MessageMethod(48401)]public virtual void CNCommand( ref TWMCommand Message) {
    switch (Message.NotifyCode) {
      case 1:
        Changed();
        Click();
        break;
      case 2:
        DblClick();
        break;
    }
  }
  /// <summary>
  /// Points the shared canvas at the item's DC and sets the control's font and brush. It switches
  /// to highlight colors for a selected real item, then calls DrawItem, or only fills the rectangle
  /// when itemID is negative. A focused item gets a focus rectangle on top. The canvas handle is
  /// reset to zero afterwards, so the canvas keeps no DC it was only lent.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)][MessageMethod(48171)]public virtual void CNDrawItem( ref TWMDrawItem Message) {
    TOwnerDrawState S = default(TOwnerDrawState);
    tagDRAWITEMSTRUCT DIS = Message.DrawItemStruct;
    // Converts the native itemState bits into the TOwnerDrawState set layout.
    S = (TOwnerDrawState)(UInt16)Borland.Delphi.Units.System.ShiftSetBits((UInt16)DIS.itemState, 2, 0, 2, 0);
    canvas.Handle = DIS.hDC;
    canvas.Font = Font;
    canvas.Brush = Brush;
    // itemID is cast to int, so the unsigned value 0xFFFFFFFF reads as -1.
    if ((int)DIS.itemID >= 0 && ((S & TOwnerDrawState.odSelected) != 0)) {
      canvas.Brush.Color = TColor.clHighlight;
      canvas.Font.Color = TColor.clHighlightText;
    }
    if ((int)DIS.itemID >= 0) {
      DrawItem((Int32)DIS.itemID, DIS.rcItem, S);
    }
    else 
      canvas.FillRect(DIS.rcItem);
    if ((S & TOwnerDrawState.odFocused) != 0) {
      NativeMethods.DrawFocusRect(DIS.hDC, ref DIS.rcItem);
    }
    canvas.Handle = System.IntPtr.Zero;
  }
  /// <summary>
  /// Every item gets itemHeight by default. Only lbOwnerDrawVariable asks MeasureItem, and through
  /// it OnMeasureItem, for a per-item height, starting from that default.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)][MessageMethod(48172)]public virtual void CNMeasureItem( ref TWMMeasureItem Message) {
    Integer i = 0;
    tagMEASUREITEMSTRUCT MIS = Message.MeasureItemStruct;
    MIS.itemHeight = (UInt32)itemHeight;
    if (style == TListBoxStyle.lbOwnerDrawVariable) {
      i = (int)MIS.itemHeight;
      MeasureItem((int)MIS.itemID, ref i);
      MIS.itemHeight = (UInt32)i;
    }
    Message.MeasureItemStruct = MIS;
  }
  [MethodImpl(MethodImplOptions.NoInlining)][MessageMethod(513)]public override void WMLButtonDown( ref TWMMouse Message) {
    TShiftState Keys = Borland.Vcl.Units.Forms.KeysToShiftState((UInt16)(long)Message.Keys);
    if (DragMode == Borland.Vcl.TDragMode.dmAutomatic && FMultiSelect) {
      // Unless Shift is held without Ctrl, a press on an already selected item starts dragging at
      // once and skips the base handler, so the click does not replace the existing
      // multi-selection.
      if (((Keys & TShiftState.ssShift) == 0) || ((Keys & TShiftState.ssCtrl) != 0)) {
        System.Int32 i = 0;
        TPoint P = default(TPoint);
        P.X = Message.Pos.X;
        P.Y = Message.Pos.Y;
        i = ItemAtPos(P, true);
        if (i >= 0 && this[i]) {
          BeginDrag(false, -1);
          return;
        }
      }
    }
    base.WMLButtonDown(ref Message);
    // After normal click handling, automatic drag begins, except in multi-select mode with Ctrl or
    // Shift held.
    if (DragMode == TDragMode.dmAutomatic) {
      if (FMultiSelect == false || ((Keys & TShiftState.ssCtrl) == 0 && (Keys & TShiftState.ssShift) == 0)) {
        BeginDrag(false, -1);
      }
    }
  }
  /// <summary>
  /// With new-style controls and a single border, CreateParams picks style bits based on Ctl3D, so
  /// the window is recreated before the base handler runs.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)][MessageMethod(45072)]public virtual void CMCtl3DChanged( ref TMessage Message) {
    if (Borland.Vcl.Units.Controls.NewStyleControls && borderStyle == TBorderStyle.bsSingle) {
      RecreateWnd();
    }
    base.CMCtl3DChanged(ref Message);
  }
  #endregion 
  /// <summary>
  /// ScrollWidth lives only in the window, not in a field, so reading or writing it needs a handle.
  /// DestroyWnd saves it in savedScrollWidth for the recreate.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]internal Integer GetScrollWidth() {
    return (Integer)(long)NativeMethods.SendMessage(Handle, 403u, System.IntPtr.Zero, System.IntPtr.Zero);
  }
  [MethodImpl(MethodImplOptions.NoInlining)]internal void SetScrollWidth( [In] Int32 Value) {
    if (Value != ScrollWidth) {
      NativeMethods.SendMessage(Handle, 404u, new System.IntPtr(Value), System.IntPtr.Zero);
    }
  }
  /// <summary>
  /// Subclasses the system LISTBOX window class and ORs in style bits picked from tables by each
  /// setting: virtual or not, style, sorted, selection mode, integral height, columns, border style
  /// and tab stops. The selection bits come from one of two tables, chosen by extendedSelect and
  /// indexed by multi-select.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal override  void CreateParams(ref TCreateParams Params) {
    base.CreateParams(ref Params);
    CreateSubClass(ref Params, "LISTBOX");
    UInt32 SelectStyle;
    if (extendedSelect)
      SelectStyle = StyleBitTables.BitsPair2048[FMultiSelect ? 1 : 0];
    else 
      SelectStyle = StyleBitTables.BitsPairEight[FMultiSelect ? 1 : 0];
    Boolean IsVirtual = Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw;
    Params.Style = Params.Style | (3145728u | StyleBitTables.BitsFlags64[IsVirtual ? 1 : 0] | 1u) | StyleBitTables.StyleIndexBits[(Int32)style] | StyleBitTables.BitsPairTwo[sorted ? 1 : 0] | SelectStyle | StyleBitTables.BitsPair256[integralHeight ? 1 : 0] | StyleBitTables.BitsPair512[columnCount != 0 ? 1 : 0] | Borland.Vcl.Units.StdCtrls.WindowFlagValues[(Int32)borderStyle] | StyleBitTables.BitsPair128[tabWidth != 0 ? 1 : 0];
    // Applies only when new-style controls, Ctl3D and a single border are all in effect.
    // CMCtl3DChanged recreates the window so this test is run again.
    if (Borland.Vcl.Units.Controls.NewStyleControls && this.Ctl3D && borderStyle == TBorderStyle.bsSingle) {
      Params.Style = Params.Style & 4286578687u;
      Params.ExStyle = Params.ExStyle | 512u;
    }
    Params.WindowClass.style = Params.WindowClass.style & ~(StyleBitTables.BitsTwoZero[UseRightToLeftAlignment() ? 1 : 0] | 1u);
  }
  /// <summary>
  /// Builds the window and then reapplies everything DestroyWnd saved during a recreate.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)][System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]protected internal override  void CreateWnd() {
    Int32 SaveWidth = this.Width;
    Int32 SaveHeight = this.Height;
    base.CreateWnd();
    // Width and Height were read before the base call; reapplying them undoes any size change made
    // while the window was created.
    NativeMethods.SetWindowPos(Handle, System.IntPtr.Zero, Left, Top, SaveWidth, SaveHeight, 20u);
    // Tab stops are sent only when set, with tabWidth passed by reference and WParam 1.
    if (tabWidth != 0)
      Borland.Vcl.Units.StdCtrls.SendMessage(Handle, 402u, new System.IntPtr(1), ref tabWidth);
    UpdateColumnWidth();
    // Restores the scroll width saved by DestroyWnd; 0 means nothing to restore.
    if (savedScrollWidth != 0)
      ScrollWidth = savedScrollWidth;
    // On the restore path, virtual styles get their count back and other styles reload the saved
    // strings. Then the top and selected indexes are restored and oldCount returns to -1.
    // savedItems is freed and nulled, so a later recreate starts fresh.
    if (oldCount != -1 || savedItems != null) {
      if (Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw)
        Count = oldCount;
      if (savedItems != null) {
        LoadRecreateItems(savedItems);
        object Items = savedItems;
        // FreeAndNil takes an object reference, so savedItems is boxed into Items and read back as
        // null.
        Borland.Vcl.Units.SysUtils.FreeAndNil(ref Items);
        savedItems = Items as TStringList;
      }
      SetTopIndex(savedTopIndex);
      SetItemIndex(savedItemIndex);
      oldCount = -1;
    }
  }
  /// <summary>
  /// State is saved only while csRecreating is set; a final destroy saves nothing. Each recreate
  /// saves the scroll width. When there are items, virtual styles store itemList.Count in oldCount
  /// and other styles copy the strings into a new savedItems, and the top and selected indexes are
  /// kept for CreateWnd.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal override  void DestroyWnd() {
    if ((ControlState & TControlState.csRecreating) != 0) {
      savedScrollWidth = ScrollWidth;
      if (itemList.Count > 0) {
        if (Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw) {
          oldCount = itemList.Count;
        }
        else {
          savedItems = new TStringList();
          SaveRecreateItems(savedItems);
        }
        savedTopIndex = GetTopIndex();
        savedItemIndex = GetItemIndex();
      }
    }
    base.DestroyWnd();
  }
  /// <summary>
  /// Returns null when no OnData handler is set.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal String DoGetData( [In] Int32 Index) {
    String Result = null;
    if (dataHandler != null) {
      dataHandler(this, Index, ref Result);
    }
    return Result;
  }
  /// <summary>
  /// Returns null when no OnDataObject handler is set.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal object DoGetDataObject( [In] Int32 Index) {
    object AObject = null;
    if (dataObjectHandler != null) {
      dataObjectHandler(this, Index, ref AObject);
    }
    return AObject;
  }
  /// <summary>
  /// Returns -1, meaning no match, when no OnDataFind handler is set.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal Int32 DoFindData( [In] String Data) {
    if (dataFindHandler != null) {
      return dataFindHandler(this, Data);
    }
    return -1;
  }
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal override  void WndProc(ref TMessage Message) {
    TCustomForm F;
    IntPtr DC;
    // Outside design mode, a left press or double-click with automatic drag and no drag in
    // progress is sent straight to the message handlers, bypassing the base WndProc, after
    // csLButtonDown is set. When IsControlMouseMsg returns true the message goes no further here.
    if ((TComponentHelper.get_ComponentState(this) & TComponentState.csDesigning) == 0) {
      if (Message.Msg == Borland.Vcl.Units.Messages.WM_LBUTTONDOWN || Message.Msg == Borland.Vcl.Units.Messages.WM_LBUTTONDBLCLK) {
        if (!Dragging() && DragMode == TDragMode.dmAutomatic) {
          TWMMouse Msg = new TWMMouse(Message);
          if (IsControlMouseMsg(ref Msg)) return;
          ControlState = ControlState | TControlState.csLButtonDown;
          object Boxed = Message;
          Dispatch(ref Boxed);
          Message = Boxed as TMessage;
          return;
        }
      }
    }
    switch (Message.Msg) {
      // On message 48436, a double-buffered list box under an enabled Aero glass frame that
      // overlaps it schedules one buffered repaint. This happens only while oldCount is -1:
      // oldCount becomes 0 as a pending marker and message 45133 is posted.
      case 48436:
        if (DoubleBuffered && DwmApi.IsAeroEnabled() && oldCount == -1) {
          F = Borland.Vcl.Units.Forms.GetParentForm(this, true);
          if (F?.GlassFrame.FrameExtended() == true && F.GlassFrame.IntersectsControl(this)) {
            oldCount = 0;
            NativeMethods.PostMessage(Handle, 45133u, System.IntPtr.Zero, System.IntPtr.Zero);
          }
        }
        break;
      // Handles the posted repaint by painting the client area through PaintBuffered into a window
      // DC. In finally it sets the marker back to -1 and releases the DC. Both messages still
      // reach the base WndProc.
      case 45133:
        if (oldCount == 0) {
          DC = NativeMethods.GetDC(Handle);
          try {
            PaintBuffered(this, DC, ClientRect);
          }
          finally{
            oldCount = -1;
            NativeMethods.ReleaseDC(Handle, DC);
          }
        }
        break;
    }
    base.WndProc(ref Message);
  }
  /// <summary>
  /// Replays a left-button press to the default handler at the current cursor position, with no
  /// keys held, and then message 514. 513 is the number WMLButtonDown handles.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal override  void DragCanceled() {
    TWMMouse M = new TWMMouse();
    M.Msg = 513;
    TPoint ScreenPos;
    NativeMethods.GetCursorPos(out ScreenPos);
    // The cursor position is converted to client coordinates and narrowed to 16-bit values.
    TPoint Pos = ScreenToClient(ScreenPos);
    TSmallPoint SmallPos = default(TSmallPoint);
    SmallPos.X = (short)(Pos.X);
    SmallPos.Y = (short)(Pos.Y);
    M.Pos = SmallPos;
    M.Keys = 0;
    M.Result = System.IntPtr.Zero;
    object Msg = M;
    DefaultHandler(ref Msg);
    M = Msg as TWMMouse;
    M.Msg = 514;
    Msg = M;
    DefaultHandler(ref Msg);
    M = Msg as TWMMouse;
  }
  /// <summary>
  /// With an OnDrawItem handler, all drawing is left to it. Otherwise the rectangle is filled, and
  /// for an index below Count the text is drawn 2 pixels in from the leading side (left, or right
  /// in right-to-left layout). Virtual styles fetch the text through OnData; the others read Items.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  void DrawItem( int Index, TRect Rect, TOwnerDrawState State) {
    if (drawItemHandler != null) drawItemHandler(this, Index, Rect, State);
    else {
      canvas.FillRect(Rect);
      if (Index < Count) {
        Integer Flags = DrawTextBiDiModeFlags(2084);
        if (!UseRightToLeftAlignment()) Rect.Left = Rect.Left + 2;
        else 
          Rect.Right = Rect.Right - 2;
        String _Str_ = "";
        if (Style >= TListBoxStyle.lbVirtual)
          _Str_ = DoGetData(Index);
        else 
          _Str_ = Items.get_Strings(Index);
        // A null text from DoGetData is drawn with length 0.
        NativeMethods.DrawText(canvas.Handle, _Str_, _Str_?.Length ?? 0, ref Rect, (UInt32)Flags);
      }
    }
  }
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal override  int GetSelCount() {
    Integer _Result_;
    _Result_ = (Integer)(long)NativeMethods.SendMessage(Handle, 400u, System.IntPtr.Zero, System.IntPtr.Zero);
    return _Result_;
  }
  /// <summary>
  /// Leaves Height unchanged when no OnMeasureItem handler is set, so CNMeasureItem's default
  /// itemHeight stands.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  void MeasureItem( int Index, ref Int32 Height) {
    if (measureItemHandler != null) measureItemHandler(this, Index, ref Height);
  }
  /// <summary>
  /// This and InternalSetItemData forward to GetItemData and SetItemData; descendants can override
  /// either layer.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  object InternalGetItemData( int Index) {
    object _Result_;
    _Result_ = GetItemData(Index);
    return _Result_;
  }
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  void InternalSetItemData( int Index,  object AData) {
    SetItemData(Index, AData);
  }
  /// <summary>
  /// The window holds an integer key per item. A non-zero key is looked up in itemDataHandles and
  /// the GCHandle's target is returned; key 0 gives null.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  object GetItemData( int Index) {
    object _Result_;
    Int32 i = 0;
    i = (Int32)(long)NativeMethods.SendMessage(Handle, 409u, new System.IntPtr(Index), System.IntPtr.Zero);
    if (i != 0) {
      GCHandle h = (GCHandle)itemDataHandles[i];
      _Result_ = h.Target;
    }
    else 
      _Result_ = null;
    return _Result_;
  }
  /// <summary>
  /// Single-select returns the window's current selection. Multi-select asks with a different
  /// message and maps any reply not below Count to -1; for example a reply of 0 while Count is 0
  /// becomes -1.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal override  int GetItemIndex() {
    Integer _Result_;
    if (MultiSelect == false) {
      _Result_ = (Integer)(long)NativeMethods.SendMessage(Handle, 392u, System.IntPtr.Zero, System.IntPtr.Zero);
    }
    else {
      _Result_ = (Integer)(long)NativeMethods.SendMessage(Handle, 415u, System.IntPtr.Zero, System.IntPtr.Zero);
      if (_Result_ >= Count)
        _Result_ = -1;
    }
    return _Result_;
  }
  /// <summary>
  /// A -1 reply raises EListError with the index; any other non-zero reply means selected.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal  System.Boolean GetSelected( Integer Index) {
    Integer i = (Integer)(long)NativeMethods.SendMessage(Handle, 391u, new System.IntPtr(Index), System.IntPtr.Zero);
    if (i == -1) throw EListError.CreateResFmt(EListError.EListErrorMetaclass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.RTLConsts), "SListIndexError"), new object[]{Index});
    return i != 0;
  }
  /// <summary>
  /// Incremental search. If at least autoCompleteDelay ms have passed since the previous key, the
  /// search text restarts. Key 8 drops the last character and any other key is appended. Non-empty
  /// text goes to SelectSearchMatch; text emptied by key 8 selects item 0 and fires Click. With
  /// delay 500, "b" then "o" 200 ms later searches "b" then "bo", and a key 700 ms later starts
  /// over. base.KeyPress runs first, so a handler that changes Key changes the search.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal override  void KeyPress( ref System.Char Key) {
    base.KeyPress(ref Key);
    if (autoCompleteEnabled) {
      if (NativeMethods.GetTickCount() - lastKeyTick >= autoCompleteDelay) {
        searchText = "";
      }
      lastKeyTick = NativeMethods.GetTickCount();
      if (Key != (char)8) {
        searchText = searchText + Borland.Delphi.Units.System.CharToString(Key);
      }
      else 
        Borland.Delphi.Units.System.DeleteFromString(ref searchText, searchText?.Length ?? 0, 1);
      string Text = searchText;
      if ((Text?.Length ?? 0) > 0) SelectSearchMatch(ref Key, this);
      else {
        ItemIndex = 0;
        Click();
      }
    }
  }
  /// <summary>
  /// Overridable hook CreateWnd uses to put the copied strings back after a recreate.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  void LoadRecreateItems( Borland.Vcl.TStrings RecreateItems) {
    itemList.Assign(RecreateItems);
  }
  /// <summary>
  /// Replaces the object for Index. Any GCHandle behind the current key is freed and dropped, and a
  /// new handle is allocated for AData (even when AData is null). The new handle is stored under
  /// its hash code, and that hash code is written to the window as the item's key for GetItemData.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  void SetItemData( int Index,  object AData) {
    Int32 i = (Int32)(long)NativeMethods.SendMessage(Handle, 409u, new System.IntPtr(Index), System.IntPtr.Zero);
    GCHandle h;
    if (i != 0) {
      h = (GCHandle)itemDataHandles[i];
      if (h.IsAllocated)
        h.Free();
      itemDataHandles.Remove(i);
    }
    h = System.Runtime.InteropServices.GCHandle.Alloc(AData);
    itemDataHandles.Add(h.GetHashCode(), h);
    NativeMethods.SendMessage(Handle, 410u, new System.IntPtr(Index), new System.IntPtr(h.GetHashCode()));
  }
  /// <summary>
  /// Non-virtual styles empty the window and drop all GCHandle entries; virtual styles are left
  /// untouched.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  void ResetContent() {
    if (!(Style == TListBoxStyle.lbVirtual || Style == TListBoxStyle.lbVirtualOwnerDraw)) {
      NativeMethods.SendMessage(Handle, 388u, System.IntPtr.Zero, System.IntPtr.Zero);
      itemDataHandles.Clear();
    }
  }
  /// <summary>
  /// Overridable hook DestroyWnd uses to copy the current strings before a recreate.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  void SaveRecreateItems(Borland.Vcl.TStrings RecreateItems) {
    RecreateItems.Assign(itemList);
  }
  /// <summary>
  /// The item's key is read and its GCHandle freed while the item still exists; only then is the
  /// item removed from the window.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal virtual  void DeleteString(int Index) {
    Integer i = (Integer)(long)NativeMethods.SendMessage(Handle, 409u, new System.IntPtr(Index), System.IntPtr.Zero);
    if (i != 0) {
      GCHandle h = (GCHandle)itemDataHandles[i];
      if (h.IsAllocated)
        h.Free();
      itemDataHandles.Remove(i);
    }
    NativeMethods.SendMessage(Handle, 386u, new System.IntPtr(Index), System.IntPtr.Zero);
  }
  /// <summary>
  /// Multi-select is a window style bit, so a change recreates the window.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal override  void SetMultiSelect( System.Boolean Value) {if (FMultiSelect != Value) {
      FMultiSelect = Value;
      RecreateWnd();
    }
  }
  /// <summary>
  /// Sends only when the value differs from GetItemIndex, using the message that matches the
  /// selection mode, just as GetItemIndex does.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining)]protected internal override  void SetItemIndex( [In] Int32 Value) {
    if (GetItemIndex() != Value) {
      if (MultiSelect)
        NativeMethods.SendMessage(Handle, 414u, new System.IntPtr(Value), System.IntPtr.Zero);
      else 
        NativeMethods.SendMessage(Handle, 390u, new System.IntPtr(Value), System.IntPtr.Zero);
    }
  }
  #region Protected Properties
  protected internal Borland.Vcl.TBorderStyle BorderStyle {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Borland.Vcl.TBorderStyle _Result_;
        _Result_ = borderStyle;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetBorderStyle(value);
      }
  }
  protected internal Int32 Columns {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Int32 _Result_;
        _Result_ = columnCount;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetColumns(value);
      }
  }
  protected internal Boolean ExtendedSelect {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Boolean _Result_;
        _Result_ = extendedSelect;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetExtendedSelect(value);
      }
  }
  protected internal Boolean IntegralHeight {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Boolean _Result_;
        _Result_ = integralHeight;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetIntegralHeight(value);
      }
  }
  /// <summary>
  /// Reads through ComputeItemHeight, so a standard list with a window reports its real row height
  /// rather than the stored value.
  /// </summary>
  protected internal Int32 ItemHeight {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Int32 _Result_;
        _Result_ = ComputeItemHeight();
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetItemHeight(value);
      }
  }
  protected internal new Boolean ParentColor {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Boolean _Result_;
        _Result_ = base.ParentColor;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        base.ParentColor = value;
      }
  }
  protected internal Boolean Sorted {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Boolean _Result_;
        _Result_ = sorted;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetSorted(value);
      }
  }
  protected internal Borland.Vcl.TListBoxStyle Style {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Borland.Vcl.TListBoxStyle _Result_;
        _Result_ = style;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetStyle2(value);
      }
  }
  protected internal Int32 TabWidth {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Int32 _Result_;
        _Result_ = tabWidth;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetTabWidth(value);
      }
  }
  #endregion 
  #region Events
  /// <summary>
  /// Each of these events holds a single handler: add replaces any existing handler, and remove
  /// clears it only when the same delegate is passed. The accessors are synchronized on the
  /// instance.
  /// </summary>
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal TDrawItemEvent get_OnDrawItem() {
    TDrawItemEvent _Result_;
    _Result_ = drawItemHandler;
    return _Result_;
  }
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal void set_OnDrawItem( Borland.Vcl.TDrawItemEvent Value) {
    drawItemHandler = Value;
  }
  [Browsable(false)]protected internal event TDrawItemEvent OnDrawItem {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]add
      {
        set_OnDrawItem(value);
      }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]remove
      {
        if (get_OnDrawItem() == value) set_OnDrawItem(null);
      }
  }
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal TMeasureItemEvent get_OnMeasureItem() {
    TMeasureItemEvent _Result_;
    _Result_ = measureItemHandler;
    return _Result_;
  }
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal void set_OnMeasureItem( Borland.Vcl.TMeasureItemEvent Value) {
    measureItemHandler = Value;
  }
  [Browsable(false)]protected internal event TMeasureItemEvent OnMeasureItem {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]add
      {
        set_OnMeasureItem(value);
      }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]remove
      {
        if (get_OnMeasureItem() == value) set_OnMeasureItem(null);
      }
  }
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal TLBGetDataEvent get_OnData() {
    TLBGetDataEvent _Result_;
    _Result_ = dataHandler;
    return _Result_;
  }
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal void set_OnData( Borland.Vcl.TLBGetDataEvent Value) {
    dataHandler = Value;
  }
  [Browsable(false)]protected internal event TLBGetDataEvent OnData {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]add
      {
        set_OnData(value);
      }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]remove
      {
        if (get_OnData() == value) set_OnData(null);
      }
  }
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal TLBGetDataObjectEvent get_OnDataObject() {
    TLBGetDataObjectEvent _Result_;
    _Result_ = dataObjectHandler;
    return _Result_;
  }
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal void set_OnDataObject( Borland.Vcl.TLBGetDataObjectEvent Value) {
    dataObjectHandler = Value;
  }
  [Browsable(false)]protected internal event TLBGetDataObjectEvent OnDataObject {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]add
      {
        set_OnDataObject(value);
      }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]remove
      {
        if (get_OnDataObject() == value) set_OnDataObject(null);
      }
  }
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal TLBFindDataEvent get_OnDataFind() {
    TLBFindDataEvent _Result_;
    _Result_ = dataFindHandler;
    return _Result_;
  }
  [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]protected internal void set_OnDataFind( Borland.Vcl.TLBFindDataEvent Value) {
    dataFindHandler = Value;
  }
  [Browsable(false)]protected internal event TLBFindDataEvent OnDataFind {
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]add
      {
        set_OnDataFind(value);
      }
    [MethodImpl(MethodImplOptions.NoInlining | MethodImplOptions.Synchronized)]remove
      {
        if (get_OnDataFind() == value) set_OnDataFind(null);
      }
  }
  #endregion
  #region Public Properties
  /// <summary>
  /// Milliseconds between keystrokes after which KeyPress restarts the search text.
  /// </summary>
  [Browsable(false)]public UInt32 AutoCompleteDelay {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        UInt32 _Result_;
        _Result_ = autoCompleteDelay;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        autoCompleteDelay = value;
      }
  }
  [Browsable(false)]public System.Boolean AutoComplete {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        bool _Result_;
        _Result_ = autoCompleteEnabled;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        autoCompleteEnabled = value;
      }
  }
  /// <summary>
  /// While OnDrawItem runs, the canvas is attached to the item's DC; CNDrawItem detaches it
  /// afterwards.
  /// </summary>
  [Browsable(false)]public TCanvas Canvas {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        TCanvas _Result_;
        _Result_ = canvas;
        return _Result_;
      }
  }
  /// <summary>
  /// Setting Count is allowed only for the virtual styles; other styles raise (see SetCount).
  /// </summary>
  [Browsable(false)]public Int32 Count {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Int32 _Result_;
        _Result_ = GetCount();
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)][param: In]set
      {
        SetCount(value);
      }
  }
  [Browsable(false)]public Borland.Vcl.TStrings Items {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Borland.Vcl.TStrings _Result_;
        _Result_ = itemList;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetItems(value);
      }
  }
  /// <summary>
  /// Selected indexer. Reading an index the window rejects raises EListError, and so does setting
  /// one, except when clearing in single-select mode.
  /// </summary>
  [IndexerName("Selected")][Browsable(false)]public  bool this[System.Int32 Index]
  {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        bool _Result_;
        _Result_ = GetSelected(Index);
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetSelected(Index, value);
      }
  }
  [Browsable(false)]public Int32 ScrollWidth {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Int32 _Result_;
        _Result_ = GetScrollWidth();
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)][param: In]set
      {
        SetScrollWidth(value);
      }
  }
  [Browsable(false)]public Int32 TopIndex {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        Int32 _Result_;
        _Result_ = GetTopIndex();
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        SetTopIndex(value);
      }
  }
  [Browsable(true)][DefaultValue((short)(-1))]public new bool TabStop {
    [MethodImpl(MethodImplOptions.NoInlining)]get
      {
        bool _Result_;
        _Result_ = base.TabStop;
        return _Result_;
      }
    [MethodImpl(MethodImplOptions.NoInlining)]set
      {
        base.TabStop = value;
      }
  }
  #endregion
  internal bool autoCompleteEnabled;
  /// <summary>
  /// Item count for the virtual styles, changed only when the window accepts it in SetCount.
  /// </summary>
  internal int virtualCount;
  internal Borland.Vcl.TStrings itemList;
  /// <summary>
  /// Text typed so far for the incremental search; restarted when keys come more than
  /// autoCompleteDelay apart.
  /// </summary>
  internal String searchText;
  /// <summary>
  /// GetTickCount value at the last key handled by the search.
  /// </summary>
  internal UInt32 lastKeyTick;
  internal Borland.Vcl.TBorderStyle borderStyle;
  internal TCanvas canvas;
  internal Int32 columnCount;
  internal Int32 itemHeight;
  /// <summary>
  /// -1 when idle. DestroyWnd stores a virtual item count here for CreateWnd, and WndProc uses 0 to
  /// mark a buffered repaint that is posted but not yet done.
  /// </summary>
  internal Int32 oldCount;
  internal Borland.Vcl.TListBoxStyle style;
  internal System.Boolean integralHeight;
  internal System.Boolean sorted;
  internal System.Boolean extendedSelect;
  internal System.Int32 tabWidth;
  /// <summary>
  /// Copy of the strings, held only between DestroyWnd and CreateWnd during a recreate; null
  /// otherwise.
  /// </summary>
  internal TStringList savedItems;
  /// <summary>
  /// This and the next two fields hold the top index, item index and scroll width saved across a
  /// recreate.
  /// </summary>
  internal Int32 savedTopIndex;
  internal Int32 savedItemIndex;
  internal Int32 savedScrollWidth;
  internal TDrawItemEvent drawItemHandler;
  internal TMeasureItemEvent measureItemHandler;
  internal TLBGetDataEvent dataHandler;
  internal TLBFindDataEvent dataFindHandler;
  internal TLBGetDataObjectEvent dataObjectHandler;
  internal UInt32 autoCompleteDelay;
  /// <summary>
  /// Maps the integer key stored as each item's data in the window to the GCHandle that keeps that
  /// item's object alive.
  /// </summary>
  internal Hashtable itemDataHandles;
  protected internal bool FMoving;
}
}
