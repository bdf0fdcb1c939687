using System;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using ControlItems;

namespace Borland.Vcl
{
  //========================================================================//
  // TControlItem = class(TCollectionItem)
  //------------------------------------------------------------------------//
  [TUnitName("Borland.Vcl.ExtCtrls")]
  public class TControlItem : TCollectionItem
  {
    #region Interface
    protected internal TCustomGridPanel GridPanel { [MethodImpl(MethodImplOptions.NoInlining)] get
                                                      => OwnerGridPanel();
                                                  }
    /// <summary>
    /// True while the item has been moved aside by pushes more often than moved back plainly.
    /// </summary>
    protected internal bool Pushed { [MethodImpl(MethodImplOptions.NoInlining)] get
                                        => IsPushedState();
                                   }
    /// <summary>
    /// Both spans start at the minimum, and the span setters reject anything below 1.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public TControlItem (TCollection Collection) : base(Collection)
    {
      rowSpan = TCellSpan.MinValue;
      columnSpan = TCellSpan.MinValue;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public override void Dispose()
    {
      if (!Disposed_)
      {
        // The control is freed only in normal operation; while the panel is loading, updating or
        // being destroyed it is left alone.
        if (cellControl != null && (TComponentHelper.get_ComponentState(GridPanel) & TComponentState.csLoading) == 0 && (TComponentHelper.get_ComponentState(GridPanel) & TComponentState.csUpdating) == 0 && (TComponentHelper.get_ComponentState(GridPanel) & TComponentState.csDestroying) == 0)
        {
          // The field is cleared before removal, so this item no longer refers to the control
          // while it is removed and freed.
          TControl aControl = cellControl;
          cellControl = null;
          GridPanel.RemoveControl(aControl);
          aControl.Free();
        }
        base.Dispose();
        // Disposed_ makes later calls do nothing.
        Disposed_ = true;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public void SetLocation(int AColumn, int ARow, bool APushed=false)
    {
      InternalSetLocation(AColumn, ARow, APushed, true);
    }

    [System.ComponentModel.Browsable(true)]
    public int Column { [MethodImpl(MethodImplOptions.NoInlining)] get
                          => column;
                        [MethodImpl(MethodImplOptions.NoInlining)] set
                          => SetColumn(value);
                      }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(1)]
    public TCellSpan ColumnSpan { [MethodImpl(MethodImplOptions.NoInlining)] get
                                    => columnSpan;
                                  [MethodImpl(MethodImplOptions.NoInlining)] set
                                    => SetColumnSpan(value);
                                }

    [System.ComponentModel.Browsable(true)]
    public TControl Control { [MethodImpl(MethodImplOptions.NoInlining)] get
                                => cellControl;
                              [MethodImpl(MethodImplOptions.NoInlining)] set
                                => SetControl(value);
                            }

    [System.ComponentModel.Browsable(true)]
    public int Row { [MethodImpl(MethodImplOptions.NoInlining)] get
                       => row;
                     [MethodImpl(MethodImplOptions.NoInlining)] set
                       => SetRow(value);
                   }

    [System.ComponentModel.Browsable(true)]
    [System.ComponentModel.DefaultValue(1)]
    public TCellSpan RowSpan { [MethodImpl(MethodImplOptions.NoInlining)] get
                                 => rowSpan;
                               [MethodImpl(MethodImplOptions.NoInlining)] set
                                 => SetRowSpan(value);
                             }
    #endregion Interface

    #region Implementation
    #region Fields
    internal TControl cellControl;
    internal int column;
    internal int row;
    internal TCellSpan columnSpan;
    internal TCellSpan rowSpan;
    internal int pushCount;
    #endregion Fields

    #region Methods
    /// <summary>
    /// Factory that makes each new item of a control collection a TControlItem.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public class ControlItemClass : TCollectionItem.CollectionItemFactory
    {
      public static TControlItem.ControlItemClass Instance147 = new TControlItem.ControlItemClass();

      [MethodImpl(MethodImplOptions.NoInlining)] public ControlItemClass()
      {
        FInstanceTypeHandle = typeof(TControlItem).TypeHandle;
        FClassParent = TCollectionItem.CollectionItemFactory.Instance;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]  static ControlItemClass()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TControlItem).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)] public override object CreateInstance(TCollection Collection)
      {
        object gVar = new TControlItem(Collection);
        return gVar;
      }
    }

    /// <summary>
    /// Makes sure the ExtCtrls unit initializer has run before this type is used.
    /// </summary>
    [MethodImpl(MethodImplOptions.NoInlining)] static TControlItem()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void AssignTo(System.MarshalByRefObject Dest)
    {
      // Copies control, row and column onto another control item, which then refers to the same
      // control. Other destinations are ignored.
      if (Dest is TControlItem)
      {
        TControlItem gVar = Dest as TControlItem;
        gVar.cellControl = Control;
        gVar.row = Row;
        gVar.column = Column;
        gVar.Changed(false);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] protected internal void InternalSetLocation(int AColumn, int ARow, bool APushed, bool MoveExisting)
    {
      // When the location is unchanged, nothing happens, not even a push count change.
      if (AColumn != column || ARow != row)
      {
        // The item already at the target cell is sent to this item's old cell, so the two swap.
        // That move passes MoveExisting false and is not pushed, so it displaces nothing further.
        if (MoveExisting)
        {
          TControlItem byExistingColumnOnRow = ((GetOwner() as TControlCollection)?.get_ControlItems(AColumn, ARow));
          byExistingColumnOnRow?.InternalSetLocation(column, row, false, false);
        }
        column = AColumn;
        row = ARow;
        // Each pushed move adds one to pushCount and each other move takes one away, down to 0. An
        // item pushed twice therefore needs two plain moves before Pushed turns false.
        if (APushed)
          pushCount += 1;
        else if (pushCount > 0)
          pushCount -= 1;
        Changed(false);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal TCustomGridPanel OwnerGridPanel()
    {
      return (GetOwner() as TControlCollection)?.Owner();
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal bool IsPushedState()
    {
      return pushCount > 0;
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal void SetColumn(int a)
    {
      if (column != a)
      {
        // While the panel is loading, the value is stored as is, with no range check and no swap.
        // Otherwise the column must lie in 0 to column count minus 1, and moving onto an occupied
        // cell swaps with its item.
        if ((TComponentHelper.get_ComponentState(GridPanel) & TComponentState.csLoading) == 0)
        {
          if (a < 0 || a > GridPanel.ColumnCollection.Count - 1)
            throw EGridPanelException.CreateFmt(EGridPanelException.EGridPanelExceptionClass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SEGRIDPANELBADCOLSET"), new object[] { a });
          InternalSetLocation(a, row, false, true);
        }
        else
          column = a;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal void SetColumnSpan(TCellSpan a)
    {
      if (columnSpan != a)
      {
        // A span below 1 raises the span error with the rejected value.
        if ((uint)a < 1u)
          throw EGridPanelException.CreateFmt(EGridPanelException.EGridPanelExceptionClass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SEGRIDPANELSPANERROR"), new object[] { a });
        TControlCollection gridControls = GetOwner() as TControlCollection;
        // An item outside a TControlCollection ignores the change, and the span is not stored.
        if (gridControls != null)
        {
          // Alignment stays off for all moves and added columns. The finally blocks turn it back
          // on and release the helper even when an exception leaves early.
          GridPanel.DisableAlign();
          try
          {
            ControlList spanEditHelper = new ControlList();
            try
            {
              if ((uint)columnSpan > (uint)a)
              {
                // removedSpanCount is the number of cells given up; for example, span 3 to 1 frees
                // 2.
                int removedSpanCount = (int)(uint)columnSpan - (int)(uint)a;
                columnSpan = a;
                if (GridPanel.ExpandStyle == TExpandStyle.emAddColumns || GridPanel.ExpandStyle == TExpandStyle.emFixedSize)
                {
                  int colCellCount2 = GridPanel.ColumnCollection.Count;
                  // Scanning starts right after the old span. Pushed items shift left by the freed
                  // count, empty cells are skipped, and the first item that was not pushed ends
                  // the scan. For example, at column 1 with span 3 to 1, a pushed item at column 5
                  // goes to column 3.
                  for (int i = column + (int)(uint)columnSpan + removedSpanCount, var0 = colCellCount2 - 1; i <= var0; i++)
                  {
                    TControlItem controlItem = gridControls.get_ControlItems(i, row);
                    if (controlItem != null)
                    {
                      if (controlItem.Pushed)
                        spanEditHelper.Add(controlItem, i - removedSpanCount, row, false);
                      else
                        break;
                    }
                  }
                  spanEditHelper.Apply();
                  // Drops automatic columns left empty by the shift.
                  GridPanel.RemoveEmptyAutoAddColumns();
                }
                else
                {
                  // Walks cells in cell-index order from this item's own cell to the last cell.
                  int firstBehindRowSpanIdx = GridPanel[column, row];
                  int firstBehindRowSpanCol = 0;
                  int firstBehindRowSpanRow = 0;
                  for (int j = firstBehindRowSpanIdx, var11 = GridPanel.CellCount - 1; j <= var11; j++)
                  {
                    GridPanel.CellIndexToCell(j, ref firstBehindRowSpanCol, ref firstBehindRowSpanRow);
                    TControlItem controlItem2 = gridControls.get_ControlItems(firstBehindRowSpanCol, firstBehindRowSpanRow);
                    if (controlItem2 != null)
                    {
                      if (controlItem2.Pushed)
                      {
                        // Only pushed items found at their own top-left cell move back by the
                        // freed count in cell order.
                        if (controlItem2.Column == firstBehindRowSpanCol && controlItem2.Row == firstBehindRowSpanRow)
                        {
                          GridPanel.CellIndexToCell(j - removedSpanCount, ref firstBehindRowSpanCol, ref firstBehindRowSpanRow);
                          // If a moved item would run past the last column, the offset grows by
                          // the overflow so the item ends on the last column. The larger offset
                          // then applies to every later item too.
                          if (firstBehindRowSpanCol > 0 && firstBehindRowSpanCol + (int)(uint)controlItem2.ColumnSpan > GridPanel.ColumnCollection.Count)
                          {
                            removedSpanCount += firstBehindRowSpanCol + (int)(uint)controlItem2.ColumnSpan - GridPanel.ColumnCollection.Count;
                            GridPanel.CellIndexToCell(j - removedSpanCount, ref firstBehindRowSpanCol, ref firstBehindRowSpanRow);
                          }
                          spanEditHelper.Add(controlItem2, firstBehindRowSpanCol, firstBehindRowSpanRow, false);
                        }
                      }
                      else
                      {
                        // An item that was not pushed ends the scan, except this item, which is
                        // recorded where it was found.
                        if (!object.Equals(controlItem2, this))
                          break;
                        spanEditHelper.Add(controlItem2, firstBehindRowSpanCol, firstBehindRowSpanRow, false);
                      }
                    }
                  }
                  spanEditHelper.Apply();
                  GridPanel.RemoveEmptyAutoAddRows();
                }
              }
              else
              {
                int colCellCount3 = GridPanel.ColumnCollection.Count;
                int expandColWidthCount2 = (int)(uint)a - (int)(uint)columnSpan;
                // Each empty cell directly right of the current span lowers the need by one, and
                // the first occupied cell ends the scan. For example, span 1 to 3 at column 0
                // needs 2; an empty column 1 and an occupied column 2 leave 1.
                for (int k = Math.Min(column + (int)(uint)columnSpan, colCellCount3), var22 = Math.Min(column + (int)(uint)a - 1, colCellCount3 - 1); k <= var22; k++)
                {
                  if (gridControls[k, row] == null)
                    expandColWidthCount2--;
                  else
                    break;
                }
                // endExpColWidthCount is the need left after the free cells next to the item.
                int endExpColWidthCount = expandColWidthCount2;
                // Empty cells at the right end of the row, up to that need, lower it again. What
                // remains in cellSpan2 has to come from new columns or from moving items.
                for (int l = colCellCount3 - 1, var25 = colCellCount3 - endExpColWidthCount; l >= var25; l--)
                {
                  if (gridControls[l, row] == null)
                    expandColWidthCount2--;
                  else
                    break;
                }
                int cellSpan2 = expandColWidthCount2;
                if (GridPanel.ExpandStyle == TExpandStyle.emAddColumns || GridPanel.ExpandStyle == TExpandStyle.emFixedSize)
                {
                  // A fixed-size panel accepts growth only when free cells cover it. Any shortfall
                  // raises the fixed-width error before anything moves.
                  if (GridPanel.ExpandStyle == TExpandStyle.emFixedSize && cellSpan2 > 0)
                    throw new EGridPanelException(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SEGRIDPANELFIXEDWIDTH"));
                  if (cellSpan2 > 0)
                  {
                    do
                    {
                      GridPanel.AutoAddColumn();
                      cellSpan2--;
                    }
                    while (cellSpan2 > 0);
                  }
                  colCellCount3 = GridPanel.ColumnCollection.Count;
                  // For each of the last expandColWidthCount2 columns, the item
                  // endExpColWidthCount columns to its left is recorded as moving into it, marked
                  // pushed. This item is never recorded.
                  for (int m = colCellCount3 - 1, var32 = colCellCount3 - expandColWidthCount2; m >= var32; m--)
                  {
                    TControlItem helperItem = gridControls.get_ControlItems(m - endExpColWidthCount, row);
                    if (helperItem != null)
                    {
                      if (!object.Equals(helperItem, this))
                        spanEditHelper.Add(helperItem, m, row, true);
                    }
                  }
                  spanEditHelper.Apply();
                }
                else if (cellSpan2 + endExpColWidthCount > 0)
                {
                  // i is the number of cells every later anchored item moves forward in cell
                  // order. It is at least the columns still missing, and at least the trailing
                  // free cells capped at the column count.
                  int i = Math.Max(cellSpan2, Math.Min(endExpColWidthCount, colCellCount3));
                  int firstBehindColSpanIdx = GridPanel[column, row];
                  int firstBehindColSpanCol = 0;
                  int firstBehindColSpanRow = 0;
                  for (int n = firstBehindColSpanIdx, var40 = GridPanel.CellCount - 1; n <= var40; n++)
                  {
                    GridPanel.CellIndexToCell(n, ref firstBehindColSpanCol, ref firstBehindColSpanRow);
                    TControlItem helperItem2 = gridControls.get_ControlItems(firstBehindColSpanCol, firstBehindColSpanRow);
                    // Only an item's own top-left cell is handled, so an item covering several
                    // cells is recorded once.
                    if (helperItem2 != null && helperItem2.Column == firstBehindColSpanCol && helperItem2.Row == firstBehindColSpanRow)
                    {
                      TCellSpan ht;
                      // This item is checked at its own cell against the new span. Any other item
                      // targets the cell i places further on.
                      if (object.Equals(helperItem2, this))
                      {
                        ht = a;
                        firstBehindColSpanCol = column;
                        firstBehindColSpanRow = row;
                      }
                      else
                      {
                        ht = helperItem2.ColumnSpan;
                        GridPanel.CellIndexToCell(n + i, ref firstBehindColSpanCol, ref firstBehindColSpanRow);
                      }
                      // If the target would run past the last column and starts above column 0,
                      // the offset grows by the cells left in that row. For example, with 4
                      // columns, a target at column 3 with span 2 adds 1 to i. At column 0,
                      // another item wider than the row adds its span, capped at the column count.
                      if (firstBehindColSpanCol + (int)(uint)ht > GridPanel.ColumnCollection.Count)
                      {
                        if (firstBehindColSpanCol > 0)
                        {
                          i += GridPanel.ColumnCollection.Count - firstBehindColSpanCol;
                          GridPanel.CellIndexToCell(n + i - cellSpan2, ref firstBehindColSpanCol, ref firstBehindColSpanRow);
                        }
                        else if (!object.Equals(helperItem2, this))
                        {
                          int colCellCount4 = GridPanel.ColumnCollection.Count;
                          int colSpan = Math.Min((int)(uint)ht, colCellCount4);
                          i += colSpan;
                          GridPanel.CellIndexToCell(n + i, ref firstBehindColSpanCol, ref firstBehindColSpanRow);
                        }
                        else if (object.Equals(helperItem2, this) && firstBehindColSpanCol == 0)
                        {
                          Borland.Delphi.Units.System.ExceptionObject = null;
                          return;
                        }
                      }
                      // Only the first anchored item's recalculation subtracts the missing count;
                      // later items use the plain offset.
                      cellSpan2 = 0;
                      spanEditHelper.Add(helperItem2, firstBehindColSpanCol, firstBehindColSpanRow, true);
                    }
                  }
                  // Each recorded target beyond the last row adds one automatic row before Apply,
                  // so the target rows exist when the moves run.
                  for (int num = 0, var57 = spanEditHelper.Count - 1; num <= var57; num++)
                  {
                    if (spanEditHelper.Slots[num].Top > GridPanel.RowCollection.Count - 1)
                      GridPanel.AutoAddRow();
                  }
                  spanEditHelper.Apply();
                }
                // The stored span changes only after the moves, and not at all on the dropped path
                // above.
                columnSpan = a;
              }
              Changed(false);
            }
            finally
            {
              spanEditHelper.ReleaseInstance();
            }
          }
          finally
          {
            GridPanel.EnableAlign();
          }
        }
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal void SetControl(TControl a)
    {
      if (!object.Equals(cellControl, a))
      {
        // A panel cannot be its own cell control; null is accepted and empties the cell.
        if (a != null && a.Equals(GridPanel))
          throw new EGridPanelException(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SEGRIDPANELSELFCELL"));
        cellControl = a;
        Changed(false);
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal void SetRow(int a)
    {
      if (row != a)
      {
        // While loading, the row is stored as is. Otherwise it must lie in 0 to row count minus 1,
        // and an occupied target cell swaps.
        if ((TComponentHelper.get_ComponentState(GridPanel) & TComponentState.csLoading) == 0)
        {
          if (a < 0 || a > GridPanel.RowCollection.Count - 1)
            throw EGridPanelException.CreateFmt(EGridPanelException.EGridPanelExceptionClass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SEGRIDPANELBADROWSET"), new object[] { a });
          InternalSetLocation(column, a, false, true);
        }
        else
          row = a;
      }
    }

    [MethodImpl(MethodImplOptions.NoInlining)] internal void SetRowSpan(TCellSpan a)
    {
      if (rowSpan != a)
      {
        if ((uint)a < 1u)
          throw EGridPanelException.CreateFmt(EGridPanelException.EGridPanelExceptionClass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SEGRIDPANELSPANERROR"), new object[] { a });
        TControlCollection gridControls = (GetOwner() as TControlCollection);
        if (gridControls != null)
        {
          GridPanel.DisableAlign();
          try
          {
            ControlList spanEditHelper = new ControlList();
            try
            {
              if ((uint)rowSpan > (uint)a)
              {
                int removedSpanCount = (int)(uint)rowSpan - (int)(uint)a;
                rowSpan = a;
                // Same steps as SetColumnSpan, with rows and columns exchanged.
                if (GridPanel.ExpandStyle == TExpandStyle.emAddRows || GridPanel.ExpandStyle == TExpandStyle.emFixedSize)
                {
                  int rowCellCount2 = GridPanel.RowCollection.Count;
                  for (int i = row + (int)(uint)rowSpan + removedSpanCount, var0 = rowCellCount2 - 1; i <= var0; i++)
                  {
                    TControlItem controlItem = gridControls.get_ControlItems(column, i);
                    if (controlItem != null)
                    {
                      if (controlItem.Pushed)
                        spanEditHelper.Add(controlItem, column, i - removedSpanCount, false);
                      else
                        break;
                    }
                  }
                  spanEditHelper.Apply();
                  GridPanel.RemoveEmptyAutoAddRows();
                }
                else
                {
                  // Cells are walked from the index get_RowSpanIndex gives for this item.
                  int firstBehindColSpanIdx = GridPanel.get_RowSpanIndex(column, row);
                  int firstBehindColSpanCol = 0;
                  int firstBehindColSpanRow = 0;
                  for (int j = firstBehindColSpanIdx, var11 = GridPanel.CellCount - 1; j <= var11; j++)
                  {
                    GridPanel.CellIndexToCell(j, ref firstBehindColSpanCol, ref firstBehindColSpanRow);
                    TControlItem controlItem2 = gridControls.get_ControlItems(firstBehindColSpanCol, firstBehindColSpanRow);
                    if (controlItem2 != null)
                    {
                      if (controlItem2.Pushed)
                      {
                        if (controlItem2.Column == firstBehindColSpanCol && controlItem2.Row == firstBehindColSpanRow)
                        {
                          GridPanel.CellIndexToCell(j - removedSpanCount, ref firstBehindColSpanCol, ref firstBehindColSpanRow);
                          if (firstBehindColSpanRow > 0 && firstBehindColSpanRow + (int)(uint)controlItem2.RowSpan > GridPanel.RowCollection.Count)
                          {
                            removedSpanCount += firstBehindColSpanRow + (int)(uint)controlItem2.RowSpan - GridPanel.RowCollection.Count;
                            GridPanel.CellIndexToCell(j - removedSpanCount, ref firstBehindColSpanCol, ref firstBehindColSpanRow);
                          }
                          spanEditHelper.Add(controlItem2, firstBehindColSpanCol, firstBehindColSpanRow, false);
                        }
                      }
                      else
                      {
                        if (!object.Equals(controlItem2, this))
                          break;
                        spanEditHelper.Add(controlItem2, firstBehindColSpanCol, firstBehindColSpanRow, false);
                      }
                    }
                  }
                  spanEditHelper.Apply();
                  GridPanel.RemoveEmptyAutoAddRows();
                }
              }
              else
              {
                int rowCellCount3 = GridPanel.RowCollection.Count;
                int expandRowHeightCount2 = (int)(uint)a - (int)(uint)rowSpan;
                for (int k = Math.Min(row + (int)(uint)rowSpan, rowCellCount3), var22 = Math.Min(row + (int)(uint)a - 1, rowCellCount3 - 1); k <= var22; k++)
                {
                  if (gridControls[column, k] == null)
                    expandRowHeightCount2--;
                  else
                    break;
                }
                int endExpRowHeightCount = expandRowHeightCount2;
                for (int l = rowCellCount3 - 1, var25 = rowCellCount3 - endExpRowHeightCount; l >= var25; l--)
                {
                  if (gridControls[column, l] == null)
                    expandRowHeightCount2--;
                  else
                    break;
                }
                int rowSpan2 = expandRowHeightCount2;
                if (GridPanel.ExpandStyle == TExpandStyle.emAddRows || GridPanel.ExpandStyle == TExpandStyle.emFixedSize)
                {
                  // Growth in a fixed-size panel beyond the free cells raises the fixed-height
                  // error.
                  if (GridPanel.ExpandStyle == TExpandStyle.emFixedSize && rowSpan2 > 0)
                    throw new EGridPanelException(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SEGRIDPANELFIXEDHEIGHT"));
                  if (rowSpan2 > 0)
                  {
                    do
                    {
                      GridPanel.AutoAddRow();
                      rowSpan2--;
                    }
                    while (rowSpan2 > 0);
                  }
                  rowCellCount3 = GridPanel.RowCollection.Count;
                  for (int m = rowCellCount3 - 1, var32 = rowCellCount3 - expandRowHeightCount2; m >= var32; m--)
                  {
                    TControlItem controlItem3 = gridControls.get_ControlItems(column, m - endExpRowHeightCount);
                    if (controlItem3 != null)
                    {
                      if (!object.Equals(controlItem3, this))
                        spanEditHelper.Add(controlItem3, column, m, true);
                    }
                  }
                  spanEditHelper.Apply();
                }
                else if (rowSpan2 + endExpRowHeightCount > 0)
                {
                  int i = Math.Max(rowSpan2, Math.Min(endExpRowHeightCount, rowCellCount3));
                  int firstBehindRowSpanIdx = GridPanel.get_RowSpanIndex(column, row);
                  int firstBehindRowSpanCol = 0;
                  int firstBehindRowSpanRow = 0;
                  for (int n = firstBehindRowSpanIdx, var40 = GridPanel.CellCount - 1; n <= var40; n++)
                  {
                    GridPanel.CellIndexToCell(n, ref firstBehindRowSpanCol, ref firstBehindRowSpanRow);
                    TControlItem controlItem3 = gridControls.get_ControlItems(firstBehindRowSpanCol, firstBehindRowSpanRow);
                    if (controlItem3 != null && controlItem3.Column == firstBehindRowSpanCol && controlItem3.Row == firstBehindRowSpanRow)
                    {
                      TCellSpan ht;
                      if (object.Equals(controlItem3, this))
                      {
                        ht = a;
                        firstBehindRowSpanCol = column;
                        firstBehindRowSpanRow = row;
                      }
                      else
                      {
                        ht = controlItem3.RowSpan;
                        GridPanel.CellIndexToCell(n + i, ref firstBehindRowSpanCol, ref firstBehindRowSpanRow);
                      }
                      if (firstBehindRowSpanRow + (int)(uint)ht > GridPanel.RowCollection.Count)
                      {
                        if (firstBehindRowSpanRow > 0)
                        {
                          i += GridPanel.RowCollection.Count - firstBehindRowSpanRow;
                          GridPanel.CellIndexToCell(n + i - rowSpan2, ref firstBehindRowSpanCol, ref firstBehindRowSpanRow);
                        }
                        else if (!object.Equals(controlItem3, this))
                        {
                          int rowCellCount4 = GridPanel.RowCollection.Count;
                          int rowSpan = Math.Min((int)(uint)ht, rowCellCount4);
                          i += rowSpan;
                          GridPanel.CellIndexToCell(n + i, ref firstBehindRowSpanCol, ref firstBehindRowSpanRow);
                        }
                        else if (object.Equals(controlItem3, this) && firstBehindRowSpanRow == 0)
                        {
                          Borland.Delphi.Units.System.ExceptionObject = null;
                          return;
                        }
                      }
                      rowSpan2 = 0;
                      spanEditHelper.Add(controlItem3, firstBehindRowSpanCol, firstBehindRowSpanRow, true);
                    }
                  }
                  // Each recorded target beyond the last column adds one automatic column before
                  // Apply.
                  for (int num = 0, var57 = spanEditHelper.Count - 1; num <= var57; num++)
                  {
                    if (spanEditHelper.Slots[num].Left > GridPanel.ColumnCollection.Count - 1)
                      GridPanel.AutoAddColumn();
                  }
                  spanEditHelper.Apply();
                }
                rowSpan = a;
              }
              Changed(false);
            }
            finally
            {
              spanEditHelper.ReleaseInstance();
            }
          }
          finally
          {
            GridPanel.EnableAlign();
          }
        }
      }
    }
    #endregion Methods
    #endregion Implementation
  }

  //========================================================================//
  // TColumnCollection = class(TCellCollection)
  //------------------------------------------------------------------------//
  [TUnitName("Borland.Vcl.ExtCtrls")]
  public partial class TColumnCollection : TCellCollection
  {
    /// <summary>A collection of TColumnItem owned by AOwner (a grid panel).</summary>
    [MethodImpl(MethodImplOptions.NoInlining)] public TColumnCollection(System.MarshalByRefObject AOwner) : base(AOwner, TColumnItem.ColumnItemClass.Instance141)
    {
    }

    #region Interface
    #region Classes
    /// <summary>
    /// Factory that creates TColumnCollection instances for an owner.
    /// </summary>
    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
    public class ColumnCollectionClass : TCellCollection.CellCollectionClass
    {
      public static TColumnCollection.ColumnCollectionClass Instance140 = new TColumnCollection.ColumnCollectionClass();

      [MethodImpl(MethodImplOptions.NoInlining)] public ColumnCollectionClass()
      {
        FInstanceTypeHandle = typeof(TColumnCollection).TypeHandle;
        FClassParent = TCellCollection.CellCollectionClass.Instance128;
      }

      [MethodImpl(MethodImplOptions.NoInlining)]  static ColumnCollectionClass()
      {
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TColumnCollection).TypeHandle);
      }

      [MethodImpl(MethodImplOptions.NoInlining)] public virtual object CreateCollection(System.MarshalByRefObject AOwner)
      {
        object gVar = new TColumnCollection(AOwner);
        return gVar;
      }
    }
    #endregion Classes

    #region Methods
    [MethodImpl(MethodImplOptions.NoInlining)] static TColumnCollection()
    {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
    }

    [MethodImpl(MethodImplOptions.NoInlining)] public TColumnItem Add()
    {
      return base.Add() as TColumnItem;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    protected internal override void Notify(TCollectionItem Item, TCollectionNotification Action)
    {
      base.Notify(Item, Action);
      // Runs after the base notification. Removing a column that still holds a control raises the
      // in-use error, except while the panel is being destroyed or updating.
      if (Action == TCollectionNotification.cnExtracting && (TComponentHelper.get_ComponentState(Owner()) & TComponentState.csDestroying) == 0 && (TComponentHelper.get_ComponentState(Owner()) & TComponentState.csUpdating) == 0 && !Owner().IsColumnEmpty(Item.Index))
        throw new EGridPanelException(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SEGRIDPANELINUSE"));
    }

    [MethodImpl(MethodImplOptions.NoInlining)] protected internal override string GetItemAttr(int Index, int ItemIndex)
    {
      string gVar;
      // Attribute 0 is the column label, formatted from a resource string with the item index;
      // other attributes come from the base.
      if (Index == 0)
        gVar = Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), "SEGRIDPCOLUMROW"), new object[] { ItemIndex });
      else
        gVar = base.GetItemAttr(Index, ItemIndex);
      return gVar;
    }
    #endregion Methods
    #endregion Interface
  }
}
