/*
 * Implements a combo box over a native combo window. The constructor builds the item list through
 * GetItemsClass, CreateParams turns Style, Sorted and CharCase into window style bits, and
 * CreateWnd finds and subclasses the edit and list child windows. Those bits only take effect when
 * the window is created, so the Style, Sorted and CharCase setters call RecreateWnd, and
 * DestroyWnd and CreateWnd carry the items and selected index across the rebuild through
 * SavedItems and FSaveIndex. Owner-draw notifications go from CNDrawItem and CNMeasureItem to
 * DrawItem and MeasureItem, which call the OnDrawItem and OnMeasureItem handlers when set.
 * KeyPress drives auto-completion, keeping TypedText and LastKeyTime between keys and matching
 * them through SelectItem.
 */
using System;

namespace Borland.Vcl
{
  /// <summary>
  /// <para>
  /// Base ancestor class for a many kinds of combo boxes.
  /// </para>
  /// <para>
  /// Descendants: TComboBox
  /// </para>
  /// </summary>
  [Borland.Delphi.TUnitName("Borland.Vcl.StdCtrls")]
  public class TCustomComboBox : TCustomCombo
  {
    /// <summary>
    /// Holds the value of the property: AutoComplete.
    /// </summary>
    internal bool AutoCompleteEnabled;
    /// <summary>
    /// Holds the value of the property: AutoDropDown.
    /// </summary>
    internal bool AutoDropDownEnabled;
    /// <summary>
    /// Holds the text typed so far for auto-completion.
    /// </summary>
    internal string TypedText;
    /// <summary>
    /// Holds the tick count of the last key press.
    /// </summary>
    internal uint LastKeyTime;
    /// <summary>
    /// Holds the value of the property: CharCase.
    /// </summary>
    internal TEditCharCase CharCaseMode;
    /// <summary>
    /// Holds the value of the property: Sorted.
    /// </summary>
    internal bool SortedEnabled;
    /// <summary>
    /// Holds the value of the property: Style.
    /// </summary>
    internal TComboBoxStyle StyleValue;
    /// <summary>
    /// Holds the items saved while the window is recreated.
    /// </summary>
    internal TStringList SavedItems;
    /// <summary>
    /// Holds the value of the property: OnDrawItem.
    /// </summary>
    internal TDrawItemEvent DrawItemHandler;
    /// <summary>
    /// Holds the value of the property: OnMeasureItem.
    /// </summary>
    internal TMeasureItemEvent MeasureItemHandler;
    /// <summary>
    /// Holds the value of the property: AutoCloseUp.
    /// </summary>
    internal bool AutoCloseUpEnabled;
    /// <summary>
    /// Holds the value of the property: AutoCompleteDelay.
    /// </summary>
    internal uint AutoCompleteDelayValue;

    /// <summary>
    /// Internal setter for <see cref="P:Borland.Vcl.TCustomComboBox.CharCase"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetCharCase(
      TEditCharCase Value)
    {
      // Assigning the current value again returns early, so the window is not rebuilt for nothing.
      if (this.CharCaseMode == Value)
      {
        return;
      }
      this.CharCaseMode = Value;
      // CreateParams reads CharCaseMode only when the window is created, so the window has to be
      // rebuilt before the new case mode applies.
      this.RecreateWnd();
    }

    /// <summary>
    /// Internal setter for <see cref="P:Borland.Vcl.TCustomComboBox.SelText"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetSelText([System.Runtime.InteropServices.In] string Value)
    {
      // Styles with an ordinal of 2 or more get no edit handle in CreateWnd, so there is no edit
      // text to replace and the call does nothing.
      if ((byte) this.StyleValue >= 2)
      {
        return;
      }
      // Forces the window, and with it FEditHandle, to exist before a message is sent to the edit
      // control.
      this.HandleNeeded();
      // A null Value is sent as an empty string, so the edit control never receives a null text
      // pointer.
      if (Value == null)
      {
        Borland.Vcl.Units.Messages.SendTextMessage(this.FEditHandle, 194U, IntPtr.Zero, "");
        return;
      }
      Borland.Vcl.Units.Messages.SendTextMessage(this.FEditHandle, 194U, IntPtr.Zero, Value);
    }

    /// <summary>
    /// Internal setter for <see cref="P:Borland.Vcl.TCustomComboBox.Sorted"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    internal void SetSorted(bool Value)
    {
      // Skips the rebuild when Sorted does not change.
      if (this.SortedEnabled == Value)
      {
        return;
      }
      this.SortedEnabled = Value;
      // Sorting is one of the window style bits that CreateParams picks from SortedEnabled, so it
      // only takes effect on a new window.
      this.RecreateWnd();
    }

    /// <summary>
    /// Handles the message ERASEBKGND.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(20)]
    public virtual void WMEraseBkgnd(ref TWMEraseBkgnd Message)
    {
      // In the simple style the area around the list and edit is painted with the parent's brush,
      // and returning 1 tells the system the background is already erased.
      if (this.Style == TComboBoxStyle.csSimple)
      {
        IntPtr dc = Message.DeviceContext;
        TRect clientRect = this.ClientRect;
        Interop.NativeMethods.FillRect(dc, ref clientRect, this.Parent.Brush.Handle);
        Message.Result = (IntPtr) 1;
      }
      else
      {
        TCustomComboBox tcustomComboBox = this;
        // DefaultHandler takes an object by reference, so the message is boxed, passed on, and
        // unboxed back into Message afterwards so that any result it set is kept.
        object message = Message;
        (tcustomComboBox).DefaultHandler(ref message);
        Message = message as TWMEraseBkgnd;
      }
    }

    /// <summary>
    /// Handles the message MSG_CMParentColorChanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(45065)]
    public virtual void CMParentColorChanged(ref TMessage Message)
    {
      base.CMParentColorChanged(ref Message);
      // Only old-style controls with an edit-bearing style (ordinal below 2) repaint here, because
      // WndProc answers their color messages with the parent's brush and a new parent color has to
      // show.
      if (Borland.Vcl.Units.Controls.NewStyleControls || (byte) this.Style >= 2)
        return;
      this.Invalidate();
    }

    /// <summary>
    /// Handles the message WM_CN_DRAWITEM.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(48171)]
    public virtual void CNDrawItem(ref TWMDrawItem Message)
    {
      var drawItemStruct = Message.DrawItemStruct;
      // Builds the owner-draw state from the native item state bits, then adds the two flags that
      // the shift leaves out: bit 4096 becomes odComboBoxEdit and bit 32 becomes odDefault.
      TOwnerDrawState State = (TOwnerDrawState) (ushort) Borland.Delphi.Units.System.ShiftSetBits((ushort) drawItemStruct.itemState, 2, 0, 2, 0);
      if (((int) drawItemStruct.itemState & 4096) != 0)
        State |= TOwnerDrawState.odComboBoxEdit;
      if (((int) drawItemStruct.itemState & 32) != 0)
        State |= TOwnerDrawState.odDefault;
      // The shared canvas is pointed at the device context for this one item only and is set back
      // to zero at the end, so it never keeps a context the system has already released.
      this.FCanvas.Handle = drawItemStruct.hDC;
      this.FCanvas.Font = this.Font;
      this.FCanvas.Brush = this.Brush;
      // Highlight colors are used only for a real, selected item; a negative itemID means no item,
      // such as an empty list, and gets no highlight.
      if ((int) drawItemStruct.itemID >= 0 && (State & TOwnerDrawState.odSelected) != 0)
      {
        this.FCanvas.Brush.Color = TColor.clHighlight;
        this.FCanvas.Font.Color = TColor.clHighlightText;
      }
      // With a valid index the item is drawn through DrawItem, so the OnDrawItem handler can take
      // over; without one only the rectangle is filled with the brush.
      if ((int) drawItemStruct.itemID >= 0)
        this.DrawItem((int) drawItemStruct.itemID, drawItemStruct.rcItem, State);
      else
        this.FCanvas.FillRect(drawItemStruct.rcItem);
      // The focus rectangle is drawn straight onto the device context after the item, so it also
      // shows over an item that a custom handler painted.
      if ((State & TOwnerDrawState.odFocused) != 0)
        Interop.NativeMethods.DrawFocusRect(drawItemStruct.hDC, ref drawItemStruct.rcItem);
      // Detaches the canvas from the borrowed device context, as described above.
      this.FCanvas.Handle = IntPtr.Zero;
    }

    /// <summary>
    /// Handles the message WM_CN_MEASUREITEM.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(48172)]
    public virtual void CNMeasureItem(ref TWMMeasureItem Message)
    {
      var measureItemStruct = Message.MeasureItemStruct;
      // Every item gets the default height first; base.FItemHeight is 16 from the constructor.
      measureItemStruct.itemHeight = (uint) base.FItemHeight;
      // Only the variable owner-draw style asks MeasureItem for each item; every other style keeps
      // the default height set just before.
      if (this.StyleValue == TComboBoxStyle.csOwnerDrawVariable)
      {
        // The handler starts from the default height, so an OnMeasureItem handler that leaves
        // Height alone gives the same result as the fixed styles.
        int Height = base.FItemHeight;
        this.MeasureItem((int) measureItemStruct.itemID, ref Height);
        measureItemStruct.itemHeight = (uint) Height;
      }
      // Writes the record, with any changed height, back into the message so that the native side
      // sees it.
      Message.MeasureItemStruct = measureItemStruct;
    }

    /// <summary>
    /// Handles the message MSG_WMLButtonDown.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(513)]
    public override void WMLButtonDown(ref TWMMouse Message)
    {
      // With automatic dragging in the drop-down-list style, a click left of the button area
      // (Width minus a system metric) focuses the control and starts a drag instead of opening the
      // list.
      if (this.DragMode == TDragMode.dmAutomatic && this.Style == TComboBoxStyle.csDropDownList && Message.XPos < this.Width - Interop.NativeMethods.GetSystemMetrics(21))
      {
        this.SetFocus();
        this.BeginDrag(false, -1);
      }
      else
      {
        // After default handling, mouse capture is released when the parent form's active control
        // is some other control, so the combo box does not keep the mouse while another control
        // has focus.
        base.WMLButtonDown(ref Message);
        if (!this.MouseCapture)
          return;
        TCustomForm parentForm = Borland.Vcl.Units.Forms.GetParentForm(this, true);
        if (parentForm == null)
          return;
        object activeControl = parentForm.ActiveControl;
        TCustomComboBox tcustomComboBox = this;
        if (object.Equals(activeControl, tcustomComboBox))
          return;
        this.MouseCapture = false;
      }
    }

    /// <summary>
    /// Handles the message LM_WMPAINT.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [Borland.Delphi.MessageMethod(15)]
    public virtual void WMPaint(ref TWMPaint Message)
    {
      // With a device context supplied in the message, painting goes straight to the original
      // window procedure with that context instead of through the normal paint path.
      if (Message.DC != IntPtr.Zero)
        Message.Result = Interop.NativeMethods.CallWindowProc(this.get_DefWndProc(), this.Handle, 791U, Message.DC, (IntPtr) 20);
      else
        base.WMPaint(ref Message);
      if (this.BevelKind == 0)
        return;
      // A temporary control canvas is used to draw the bevel over the native painting; the finally
      // block frees it on every path, the early returns included.
      TControlCanvas tcontrolCanvas = new TControlCanvas();
      try
      {
        tcontrolCanvas.Control = this;
        TRect clientRect1 = this.ClientRect;
        // Two 1-pixel frames in the control's color, one inside the other, cover the two outer
        // pixel rings of the client area before the edge is drawn.
        tcontrolCanvas.Brush.Color = this.Color;
        tcontrolCanvas.FrameRect(clientRect1);
        Interop.NativeMethods.InflateRect(ref clientRect1, -1, -1);
        tcontrolCanvas.FrameRect(clientRect1);
        if (this.BevelKind == 0)
          return;
        // Adds BevelWidth once for each bevel side that is set; for example an inner and an outer
        // bevel with width 2 give 4.
        int num = 0;
        if (this.BevelInner != 0)
          num += (int) this.BevelWidth;
        if (this.BevelOuter != 0)
          num += (int) this.BevelWidth;
        if (num == 0)
        {
          TRect clientRect2 = this.ClientRect;
          tcontrolCanvas.Brush.Color = this.Color;
          tcontrolCanvas.FrameRect(clientRect2);
          Interop.NativeMethods.InflateRect(ref clientRect2, -1, -1);
          tcontrolCanvas.FrameRect(clientRect2);
        }
        TRect Rect = this.ClientRect;
        // The edge style is built by OR-ing table entries picked by BevelInner and BevelOuter, and
        // the edge flags by OR-ing BevelEdges with entries picked by BevelKind and Ctl3D plus a
        // fixed bit.
        Interop.NativeMethods.DrawEdge(tcontrolCanvas.Handle, ref Rect, (uint) (ControlStyleTables.StyleFlagTables.AlignmentFlags[(byte) this.BevelInner] | ControlStyleTables.StyleFlagTables.ScrollFlags[(byte) this.BevelOuter]), (uint) ((byte) this.BevelEdges | ControlStyleTables.StyleFlagTables.ListStyleFlags[(byte) this.BevelKind] | ControlStyleTables.StyleFlagTables.ComboStyleFlags[this.Ctl3D ? 1 : 0] | 8192));
        // Narrows the rectangle to a strip at the right edge, one system metric wide, where the
        // drop-down button is drawn.
        Rect.Left = Rect.Right - Interop.NativeMethods.GetSystemMetrics(10);
        // The simple style has no drop-down button, so nothing more is drawn for it.
        if (this.Style == TComboBoxStyle.csSimple)
          return;
        if (this.DroppedDown)
          Interop.NativeMethods.DrawFrameControl(tcontrolCanvas.Handle, ref Rect, 3U, 16389U);
        else
          Interop.NativeMethods.DrawFrameControl(tcontrolCanvas.Handle, ref Rect, 3U, 16389U);
      }
      finally
      {
        tcontrolCanvas.Free();
      }
    }

    /// <summary>
    /// Sets up the window creation parameters of the combo box.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void CreateParams(ref TCreateParams Params)
    {
      // After the inherited parameters, the window is subclassed from a class whose name is
      // resolved from a resource string.
      base.CreateParams(ref Params);
      this.CreateSubClass(ref Params, Strings.ResourceStrings.ResolveString(627326));
      // Each table is indexed by a property value: one entry for the style ordinal, one for Sorted
      // (0 or 1) and one for the char case ordinal; a fixed set of bits is OR-ed in as well.
      Params.Style |= ComboBoxStyleTables.FlagTables2.StyleFlags[((byte) this.StyleValue)] | ComboBoxStyleTables.FlagTables2.ExtraFlags[this.SortedEnabled ? 1 : 0] | ComboBoxStyleTables.FlagTables2.OptionFlags[((byte) this.CharCaseMode)] | 2097728U;
    }

    /// <summary>
    /// Creates the window, restores saved items and subclasses the edit and list controls.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
    protected internal override void CreateWnd()
    {
      base.CreateWnd();
      // The combo window itself is used as the drop handle.
      this.FDropHandle = this.Handle;
      // SavedItems is only set by DestroyWnd during a rebuild, so this block refills the new
      // window with the items it had before.
      if (this.SavedItems != null)
      {
        base.FItems.Assign(this.SavedItems);
        this.SavedItems.Free();
        this.SavedItems = null;
        // FSaveIndex is -1 when no selection was carried over; otherwise it is clamped to the item
        // count, so a saved index of 7 with 5 items becomes 5, and is then sent to the window and
        // reset to -1.
        if (this.FSaveIndex != -1)
        {
          if (base.FItems.Count < this.FSaveIndex)
            this.FSaveIndex = this.Items.Count;
          Interop.NativeMethods.SendMessage(this.Handle, 334U, (IntPtr) this.FSaveIndex, IntPtr.Zero);
          this.FSaveIndex = -1;
        }
      }
      TComboBoxStyle tcomboBoxStyle = this.StyleValue;
      // Only styles with an ordinal below 2 look for child windows, so for the others FEditHandle
      // and FListHandle are not set here.
      if ((byte) tcomboBoxStyle < 2)
      {
        IntPtr handle = Interop.NativeMethods.GetWindow(this.Handle, 5U);
        if (handle != IntPtr.Zero)
        {
          // In the simple style the first child found is the list, which gets its own window
          // procedure, and the window after it is the edit; in the other edit styles the first
          // child is the edit.
          if (this.StyleValue == TComboBoxStyle.csSimple)
          {
            this.FListHandle = handle;
            // SetWindowLong returns the previous window procedure, which is kept in FDefListProc
            // (and FDefEditProc for the edit) so the default behavior can still be called.
            this.FDefListProc = Interop.NativeMethods.SetWindowLong(this.FListHandle, -4, this.FListInstance);
            handle = Interop.NativeMethods.GetWindow(handle, 2U);
          }
          this.FEditHandle = handle;
          this.FDefEditProc = Interop.NativeMethods.SetWindowLong(this.FEditHandle, -4, this.FEditInstance);
        }
      }
      // The message to the edit control is sent only with new-style controls and when an edit
      // handle was found.
      if (!Borland.Vcl.Units.Controls.NewStyleControls || this.FEditHandle == IntPtr.Zero)
        return;
      Interop.NativeMethods.SendMessage(this.FEditHandle, 211U, (IntPtr) (byte) 3, IntPtr.Zero);
    }

    /// <summary>
    /// Undoes operations performed by the create wnd.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void DestroyWnd()
    {
      // Items are saved only during a rebuild and only when there are any, so a final destroy or
      // an empty list leaves SavedItems null and CreateWnd restores nothing.
      if (base.FItems.Count > 0 && (this.ControlState & TControlState.csRecreating) != 0)
      {
        // The index and a copy of the items are taken before base.DestroyWnd runs, while the
        // window still exists.
        this.FSaveIndex = this.ItemIndex;
        this.SavedItems = new TStringList();
        this.SavedItems.Assign(base.FItems);
      }
      base.DestroyWnd();
    }

    /// <summary>
    /// Draws an item of the list, or calls OnDrawItem when it is assigned.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void DrawItem(int Index, TRect Rect, TOwnerDrawState State)
    {
      (this.FCanvas as TControlCanvas).UpdateTextFlags();
      // An assigned OnDrawItem handler replaces the default drawing entirely, including the
      // background fill.
      if (this.DrawItemHandler != null)
      {
        this.DrawItemHandler(this, Index, Rect, State);
      }
      else
      {
        // Default drawing fills the item rectangle, then writes the item's string 2 pixels in from
        // the left edge at the top of the rectangle; a negative index only clears.
        this.FCanvas.FillRect(Rect);
        if (Index < 0)
          return;
        this.FCanvas.TextOut(Rect.Left + 2, Rect.Top, this.Items.get_Strings(Index));
      }
    }

    /// <summary>
    /// Returns the height of an item in the list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override int GetItemHt()
    {
      // Styles with ordinals 3 and 4 use the stored FItemHeight; for all others the height is
      // asked from the window through Perform.
      TComboBoxStyle tcomboBoxStyle = this.StyleValue;
      if ((byte) tcomboBoxStyle >= 3 && (byte) tcomboBoxStyle < 5)
        return base.FItemHeight;
      else
        return (int) this.Perform(340U, IntPtr.Zero, IntPtr.Zero);
    }

    /// <summary>
    /// Overrider for <see cref="M:Borland.Vcl.TCustomCombo.GetItemsClass"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    [return: Borland.Delphi.TAliasType(typeof (TCustomComboBoxStrings.ComboBoxStringsClassInfo))]
    protected internal override TCustomComboBoxStrings.ComboBoxStringsClassInfo GetItemsClass()
    {
      // The constructor calls this method to create FItems, so the factory returned here decides
      // which string list class holds the items.
      return ComboBoxes.ComboBoxStringList.ComboBoxStringListFactory.Instance;
    }

    /// <summary>
    /// Getter for the property <see cref="P:Borland.Vcl.TCustomComboBox.SelText"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal string GetSelText()
    {
      // Styles without an edit control always return an empty string.
      string str = "";
      if ((byte) this.StyleValue < 2)
        str = Borland.Delphi.Units.System.CopyStringPart(this.Text, this.GetSelStart() + 1, this.GetSelLength());
      return str;
    }

    /// <summary>
    /// Handles a method call KEYPRESS adding AutoComplete feature.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void KeyPress(ref char Key)
    {
      base.KeyPress(ref Key);
      // With AutoComplete off, only the inherited key handling runs.
      if (!this.AutoComplete)
        return;
      int StartPos = 0;
      int EndPos = 0;
      TComboBoxStyle tcomboBoxStyle = this.Style;
      // Edit styles take the typed text from the edit contents; the other styles build TypedText
      // from key presses and start again after a pause.
      if ((byte) tcomboBoxStyle < 2)
      {
        this.TypedText = this.Text;
      }
      else
      {
        // Unsigned subtraction keeps the elapsed time right even when the tick counter wraps; with
        // delay 500, last key at 1000 and now 1600, 600 is at least 500, so TypedText is cleared.
        if (Interop.NativeMethods.GetTickCount() - this.LastKeyTime >= this.AutoCompleteDelayValue)
          this.TypedText = "";
        this.LastKeyTime = Interop.NativeMethods.GetTickCount();
      }
      switch ((int) Key)
      {
        // Key code 8 deletes backward: a selected range in the edit is removed, or else one
        // character before the caret, or for list-only styles the last character of TypedText.
        case 8:
          if (TCustomComboBox.HasSelection(this, ref StartPos, ref EndPos))
          {
            TCustomComboBox.DeleteSelection(this, (uint) StartPos, (uint) EndPos);
          }
          else
          {
            bool textDeleted = false;
            TComboBoxStyle style = this.Style;
            // With no selection, EndPos is not larger than StartPos; for Text "abcd" with the
            // caret at 2, the part before is "a", the rest is "cd", the text becomes "acd" and the
            // caret moves to 1.
            if ((byte) style < 2)
            {
              string text = this.Text;
              int num = text == null ? 0 : text.Length;
              if (num > 0)
              {
                string str1 = this.Text;
                int StartIndex = StartPos;
                int val2 = StartIndex - 1;
                string str2 = Borland.Delphi.Units.System.CopyStringPart(str1, 1, val2);
                // The current list selection is cleared (index -1) before the text is replaced,
                // and the caret is then put at val2 in both halves of the packed value.
                Interop.NativeMethods.SendMessage(this.Handle, 334U, (IntPtr) (-1), IntPtr.Zero);
                this.Text = str2 + Borland.Delphi.Units.System.CopyStringPart(str1, EndPos + 1, int.MaxValue);
                Interop.NativeMethods.SendMessage(this.Handle, 322U, IntPtr.Zero, (IntPtr) ((ushort) val2 | (ushort) val2 << 16));
                this.TypedText = this.Text;
                textDeleted = true;
              }
            }
            // For styles without an edit, or an empty edit, only the typed search text gets
            // shorter by its last character.
            if (!textDeleted)
            {
              string str = this.TypedText;
              int length = str == null ? 0 : str.Length;
              Borland.Delphi.Units.System.DeleteFromString(ref this.TypedText, length, 1);
            }
          }
          // The key is consumed so the native control does not act on it again, and Change reports
          // the new text.
          Key = char.MinValue;
          this.Change();
          break;
        // Key code 9 only closes a list that AutoDropDown opened; the key itself is not consumed.
        case 9:
          if (!(this.AutoDropDownEnabled && this.DroppedDown))
            break;
          this.DroppedDown = false;
          break;
        // Key code 27 is left untouched for the base control to handle.
        case 27:
          break;
        default:
          // With AutoDropDown set, any other key opens the list before matching.
          if (this.AutoDropDownEnabled && !this.DroppedDown)
            this.DroppedDown = true;
          // With a selection, the candidate is the first StartPos characters of TypedText plus the
          // key, so the auto-completed tail is replaced; for "apple" with "ple" selected at 2 and
          // key 'r' the candidate is "apr".
          string AnItem = !TCustomComboBox.HasSelection(this, ref StartPos, ref EndPos) ? this.TypedText + Borland.Delphi.Units.System.CharToString(Key) : Borland.Delphi.Units.System.CopyStringPart(this.TypedText, 1, StartPos) + Borland.Delphi.Units.System.CharToString(Key);
          // When a match is found the key is consumed, because SelectItem has already written the
          // text; with no match the key goes on to the control.
          if (!this.SelectItem(AnItem))
            break;
          Key = char.MinValue;
          break;
      }
    }

    /// <summary>
    /// Event for measuring the height of a variable-height item in a combo box.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void MeasureItem(int Index, ref int Height)
    {
      // With no handler the height passed in stays unchanged.
      if (this.MeasureItemHandler == null)
        return;
      this.MeasureItemHandler(this, Index, ref Height);
    }

    /// <summary>
    /// Select the item using the specification item in the list.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal bool SelectItem([System.Runtime.InteropServices.In] string AnItem)
    {
      string str1 = AnItem;
      int num = str1 == null ? 0 : str1.Length;
      bool flag;
      // An empty candidate clears the selection, reports Change and returns false.
      if (num == 0)
      {
        flag = false;
        this.ItemIndex = -1;
        this.Change();
      }
      else
      {
        // The window looks up a matching item from the start of the list (-1) and returns -1 when
        // none is found.
        int index = (int) Borland.Vcl.Units.Messages.SendTextMessage(this.Handle, 332U, (IntPtr) (-1), AnItem);
        flag = index != -1;
        if (flag)
        {
          // Click and Select only fire when the match differs from the current ItemIndex.
          bool clicked = index != this.ItemIndex;
          // With AutoCloseUp, the list is closed only when the candidate is an exact entry in
          // Items, not just a prefix of one.
          if (this.AutoCloseUp && this.Items.IndexOf(AnItem) != -1)
            Interop.NativeMethods.SendMessage(this.Handle, 335U, IntPtr.Zero, IntPtr.Zero);
          Interop.NativeMethods.SendMessage(this.Handle, 334U, (IntPtr) index, IntPtr.Zero);
          TComboBoxStyle style = this.Style;
          if ((byte) style < 2)
          {
            string str2 = AnItem;
            string str3 = this.Items.get_Strings(index);
            string str4 = AnItem;
            int num1 = str4 == null ? 0 : str4.Length;
            // The typed prefix is kept as typed and the rest of the item is appended: "ap"
            // matching "Apple" gives "apple", and the packed selection of low 2 and high 5 selects
            // "ple" so the next key replaces it.
            this.Text = str2 + Borland.Delphi.Units.System.CopyStringPart(str3, num1 + 1, int.MaxValue);
            string text = this.Text;
            int num2 = text == null ? 0 : text.Length;
            Interop.NativeMethods.SendMessage(this.Handle, 322U, IntPtr.Zero, (IntPtr) ((ushort) num1 | (ushort) num2 << 16));
          }
          else
          {
            // List-only styles select the item directly and remember the candidate as TypedText
            // for the next key.
            this.ItemIndex = index;
            this.TypedText = AnItem;
          }
          if (clicked)
          {
            this.Click();
            this.Select();
          }
        }
      }
      return flag;
    }

    /// <summary>
    /// Setter for the property <see cref="P:Borland.Vcl.TCustomComboBox.Style"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal virtual void SetStyle(TComboBoxStyle Value)
    {
      // Setting the same style again returns at once.
      if (this.StyleValue == Value)
        return;
      this.StyleValue = Value;
      // The simple style clears the control style bit of value 512; every other style sets
      // csFixedHeight.
      if (Value == TComboBoxStyle.csSimple)
        this.ControlStyle = (TControlStyle) (uint) ((int) this.ControlStyle & -513);
      else
        this.ControlStyle |= TControlStyle.csFixedHeight;
      // The style bits come from CreateParams, so the window has to be rebuilt; items and
      // selection are kept through DestroyWnd and CreateWnd.
      this.RecreateWnd();
    }

    /// <summary>
    /// Alphabetical sorting of elements in a combo box.
    /// </summary>
    protected internal bool Sorted
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.SortedEnabled;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.SetSorted(value);
      }
    }

    /// <summary>
    /// Predefined style of the combo box.
    /// </summary>
    protected internal TComboBoxStyle Style
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        return this.StyleValue;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.SetStyle(value);
      }
    }

    /// <summary>
    /// Event for drawing a single item in an owner-draw combo box.
    /// </summary>
    /// <remarks>
    /// Occurs when an item should be drawn in an owner-draw combo box.
    /// </remarks>
    [System.ComponentModel.Browsable(false)]
    protected internal event TDrawItemEvent OnDrawItem
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add
      {
        // Adding a handler replaces the one stored, so only one OnDrawItem handler is kept at a
        // time.
        this.set_OnDrawItem(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove
      {
        // Removing only clears the stored handler when it is the one passed; any other value is
        // ignored.
        if (this.DrawItemHandler == value)
          this.set_OnDrawItem(null);
      }
    }

    /// <summary>
    /// Getter for the property <see cref="E:Borland.Vcl.TCustomComboBox.OnDrawItem"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected internal TDrawItemEvent get_OnDrawItem()
    {
      return this.DrawItemHandler;
    }

    /// <summary>
    /// Setter for the property <see cref="E:Borland.Vcl.TCustomComboBox.OnDrawItem"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected internal void set_OnDrawItem(TDrawItemEvent Value)
    {
      this.DrawItemHandler = Value;
    }

    /// <summary>
    /// Event for adjusting the height of a variable-height item in a combo box.
    /// </summary>
    /// <remarks>
    /// Occurs when the item's height must be determined in an owner-draw combo box.
    /// </remarks>
    [System.ComponentModel.Browsable(false)]
    protected internal event TMeasureItemEvent OnMeasureItem
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] add
      {
        // Like OnDrawItem, only one OnMeasureItem handler is stored and a new one replaces it.
        this.set_OnMeasureItem(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)] remove
      {
        // Only the stored handler itself can be removed.
        if (this.MeasureItemHandler == value)
          this.set_OnMeasureItem(null);
      }
    }

    /// <summary>
    /// Getter for the property <see cref="E:Borland.Vcl.TCustomComboBox.OnMeasureItem"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected internal TMeasureItemEvent get_OnMeasureItem()
    {
      return this.MeasureItemHandler;
    }

    /// <summary>
    /// Setter for the property <see cref="E:Borland.Vcl.TCustomComboBox.OnMeasureItem"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining | System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    protected internal void set_OnMeasureItem(TMeasureItemEvent Value)
    {
      this.MeasureItemHandler = Value;
    }

    /// <summary>
    /// Answers control color messages with the parent's brush when old-style controls are in use.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override void WndProc(ref TMessage Message)
    {
      int msg = Message.Msg;
      // The unsigned subtraction checks the range 48434 to 48440 in one step, since a smaller msg
      // wraps to a large value; old-style edit combos then get the parent's brush instead of the
      // default answer.
      if ((uint) (msg - 48434) < 7U && !Borland.Vcl.Units.Controls.NewStyleControls && (byte) this.Style < 2)
        Message.Result = this.Parent.Brush.Handle;
      else
        base.WndProc(ref Message);
    }

    /// <summary>
    /// Getter for <see cref="M:Borland.Vcl.TCustomCombo.GetItemCount"/>.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    protected internal override int GetItemCount()
    {
      // The count comes from the item list object, not from the window.
      return base.FItems.Count;
    }

    /// <summary>
    /// Creates a combo box owned by the given component.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public TCustomComboBox(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      // The item list is made by the factory from GetItemsClass and given a link back to this
      // combo box.
      base.FItems = this.GetItemsClass().CreateInstance() as TCustomComboBoxStrings;
      (base.FItems as TCustomComboBoxStrings).ComboBox = this;
      // Defaults: item height 16, drop-down style, AutoComplete on with a 500 ms reset delay,
      // AutoCloseUp off.
      base.FItemHeight = 16;
      this.StyleValue = TComboBoxStyle.csDropDown;
      this.LastKeyTime = 0U;
      this.AutoCompleteEnabled = true;
      this.AutoCloseUpEnabled = false;
      this.AutoCompleteDelayValue = 500U;
    }

    /// <summary>
    /// Releases the item lists.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    public override void Dispose()
    {
      // Disposed_ makes a second Dispose do nothing, so the lists are not freed twice.
      if (this.Disposed_)
        return;
      // Both the item list and any saved copy still held from a rebuild are freed before the base
      // class is disposed.
      base.FItems.Free();
      this.SavedItems.Free();
      base.Dispose();
      this.Disposed_ = true;
    }

    /// <summary>
    /// Determines the delay (in milliseconds) until scan function added (by AutoComplete) is triggered.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public uint AutoCompleteDelay
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // KeyPress reads this delay only for styles without an edit, to decide when TypedText
        // starts again.
        return this.AutoCompleteDelayValue;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.AutoCompleteDelayValue = value;
      }
    }

    /// <summary>
    /// Predefined value indicates whether options will be use automatic search engine.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool AutoComplete
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // When false, KeyPress skips all auto-completion and only the inherited handling runs.
        return this.AutoCompleteEnabled;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.AutoCompleteEnabled = value;
      }
    }

    /// <summary>
    /// Indicates whether options to automatic close up.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool AutoCloseUp
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // SelectItem reads this to close the list once the typed text exactly matches an item.
        return this.AutoCloseUpEnabled;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.AutoCloseUpEnabled = value;
      }
    }

    /// <summary>
    /// Indicates whether options to automatic drop down.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public bool AutoDropDown
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // KeyPress reads this to open the list on a typed character and close it on key code 9.
        return this.AutoDropDownEnabled;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.AutoDropDownEnabled = value;
      }
    }

    /// <summary>
    /// Controls the case of letters in a combo box as they are being entered.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public TEditCharCase CharCase
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Changing the value through the setter rebuilds the window.
        return this.CharCaseMode;
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] set
      {
        this.SetCharCase(value);
      }
    }

    /// <summary>
    /// Selected text within the combo box's edit control.
    /// </summary>
    [System.ComponentModel.Browsable(false)]
    public string SelText
    {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] get
      {
        // Returns an empty string for styles without an edit control.
        return this.GetSelText();
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)] [param: System.Runtime.InteropServices.In] set
      {
        // Ignored for styles without an edit control; a null value is sent as an empty string.
        this.SetSelText(value);
      }
    }

    /// <summary>
    /// Static constructor.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    static TCustomComboBox()
    {
      // Makes sure the StdCtrls unit's class constructor has run before this class is used.
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (Borland.Vcl.Units.StdCtrls).TypeHandle);
    }

    /// <summary>
    /// Asks the window for the edit selection range and reports a selection only when it is not
    /// empty; for styles without an edit it returns false and leaves StartPos and EndPos unchanged.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static bool HasSelection([System.Runtime.InteropServices.In] TCustomComboBox ComboBox, ref int StartPos, ref int EndPos)
    {
      TComboBoxStyle style = ComboBox.Style;
      if ((byte) style >= 2)
        return false;
      Borland.Vcl.Units.Messages.SendGetIntMessage(ComboBox.Handle, 320U, ref StartPos, ref EndPos);
      return EndPos > StartPos;
    }

    /// <summary>
    /// Removes characters StartPos to EndPos from the text, clears the list selection so the text
    /// change sticks, then puts the caret at StartPos; for StartPos 3 the packed value is 3 in both
    /// the low and the high 16 bits.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
    private static void DeleteSelection([System.Runtime.InteropServices.In] TCustomComboBox ComboBox, [System.Runtime.InteropServices.In] uint StartPos, [System.Runtime.InteropServices.In] uint EndPos)
    {
      string text = ComboBox.Text;
      Borland.Delphi.Units.System.DeleteFromString(ref text, (int) StartPos + 1, (int) (EndPos - StartPos));
      Interop.NativeMethods.SendMessage(ComboBox.Handle, 334U, (IntPtr) (-1), IntPtr.Zero);
      ComboBox.Text = text;
      Interop.NativeMethods.SendMessage(ComboBox.Handle, 322U, IntPtr.Zero, (IntPtr) ((ushort) StartPos | (ushort) StartPos << 16));
    }

    /// <summary>
    /// Class reference that creates <see cref="T:Borland.Vcl.TCustomComboBox"/> instances.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [System.CLSCompliant(false)]
    public class ComboBoxClassFactory : TCustomCombo.ClassFactoryBase
    {
      /// <summary>
      /// A class instance.
      /// </summary>
      public static TCustomComboBox.ComboBoxClassFactory Instance134 = new TCustomComboBox.ComboBoxClassFactory();

      /// <summary>
      /// Constructor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public ComboBoxClassFactory()
      {
        // Records the type this factory builds and links to the parent combo factory.
        this.FInstanceTypeHandle = typeof (TCustomComboBox).TypeHandle;
        this.FClassParent = TCustomCombo.ClassFactoryBase.ComboClassInstance;
      }

      /// <summary>
      /// Static constructor.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      static ComboBoxClassFactory()
      {
        // Forces TCustomComboBox's static initialization before the factory is used.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof (TCustomComboBox).TypeHandle);
      }

      /// <summary>
      /// Creates a new combo box owned by the given component.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      public override object CreateInstance(System.ComponentModel.Component AOwner)
      {
        // Each call builds a new combo box owned by AOwner.
        return new TCustomComboBox(AOwner);
      }
    }
  }
}
