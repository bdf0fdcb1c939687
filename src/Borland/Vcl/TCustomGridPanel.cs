using System;
using System.Runtime.CompilerServices;

namespace Borland.Vcl
{
    [Borland.Delphi.TUnitName("Borland.Vcl.ExtCtrls")]
    public class TCustomGridPanel : Borland.Vcl.TCustomPanel
    {
        internal Borland.Vcl.TRowCollection rows;
        internal Borland.Vcl.TColumnCollection columns;
        internal Borland.Vcl.TControlCollection controls;
        internal bool layoutPending;
        internal Borland.Vcl.TExpandStyle expandStyle;
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [Borland.Delphi.MessageMethod(71)]
        public virtual void WMWindowPosChanged(ref Borland.Vcl.TWMWindowPosMsg Message)
        {
            // WM_WINDOWPOSCHANGED (message 71) means the panel may have been resized. The layout
            // is marked pending before the base handler, whose resize realigns the panel, so that
            // AlignControls redistributes the sizes.
            layoutPending = true;
            base.WMWindowPosChanged(ref Message);
        }
        
        /// <summary>
        /// Counts every cell regardless of spans.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int ComputeCellCount()
        {
            int Result = default(int);
            Result = rows.Count * columns.Count;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TPoint ComputeCellSize(int AColumn, int ARow)
        {
            Borland.Vcl.TPoint Result = default(Borland.Vcl.TPoint);
            Result = Borland.Vcl.Units.Types.Point(columns[AColumn].Size, rows[ARow].Size);
            return Result;
        }
        
        /// <summary>
        /// Sums the sizes of the preceding columns and rows. The result is measured from 0, not
        /// from the client origin or padding. With column sizes 50 and 80, column 1 spans from 50
        /// to 130.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal Borland.Vcl.TRect ComputeCellRect(int AColumn, int ARow)
        {
            Borland.Vcl.TRect Result = default(Borland.Vcl.TRect);
            int i = 0;
            int g = 0;
            
            Result.Left = 0;
            Result.Top = 0;
            {
                g = AColumn;
                i = g - 1;
                for (int k1 = 0; k1 <= i; k1++)
                {
                    Result.Left = Result.Left + columns[k1].Size;
                }
            }
            {
                g = ARow;
                i = g - 1;
                for (int k1 = 0; k1 <= i; k1++)
                {
                    Result.Top = Result.Top + rows[k1].Size;
                }
            }
            // The cell size is first stored in BottomRight and then offset by Top and Left to make
            // absolute edges.
            Result.BottomRight = get_CellSize(AColumn, ARow);
            Result.Bottom = Result.Bottom + Result.Top;
            Result.Right = Result.Right + Result.Left;
            return Result;
        }
        
        /// <summary>
        /// AColumn + ARow * columns.Count, e.g. with 3 columns cell (2, 1) gives 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetColumnMajorIndex(int AColumn, int ARow)
        {
            int Result = default(int);
            Result = AColumn + (ARow * columns.Count);
            return Result;
        }
        
        /// <summary>
        /// ARow + AColumn * rows.Count, e.g. with 2 rows cell (2, 1) gives 5.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal int GetRowMajorIndex(int AColumn, int ARow)
        {
            int Result = default(int);
            Result = ARow + (AColumn * rows.Count);
            return Result;
        }
        
        /// <summary>
        /// Assign copies the items into the panel's own collection and keeps that instance, so the
        /// reference held in columns never changes. SetControls and SetRows do the same.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetColumns(Borland.Vcl.TColumnCollection Value)
        {
            columns.Assign(Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetControls(Borland.Vcl.TControlCollection Value)
        {
            controls.Assign(Value);
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SetRows(Borland.Vcl.TRowCollection Value)
        {
            rows.Assign(Value);
        }
        
        private static double CheckFinite(double Value)
        {
            if (double.IsNaN(Value) || double.IsInfinity(Value))
            {
                throw new System.OverflowException();
            }
            return Value;
        }
        
        /// <summary>
        /// Recomputes Size for percent and auto rows and columns from the given client rectangle,
        /// and clears layoutPending. Absolute entries are only subtracted from the space left for
        /// percent entries. Percent Values are rewritten in place to shares that sum to 100.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void DistributeSizes(Borland.Vcl.TRect ARect)
        {
            int LDeltaW = 0;
            int LDeltaH = 0;
            int i = 0;
            int g = 0;
            int e = 0;
            Borland.Vcl.TControlItem LItem = default(Borland.Vcl.TControlItem);
            int k = 0;
            int l = 0;
            
            LDeltaW = ARect.Right - ARect.Left;
            LDeltaH = ARect.Bottom - ARect.Top;
            int LPercentColumnCount = default(int);
            int LPercentRowCount = default(int);
            double LPercentColumnSum = default(double);
            double LPercentRowSum = default(double);
            
            LPercentColumnCount = 0;
            LPercentRowCount = 0;
            {
                e = 0;
                g = columns.Count - 1;
                for (int k1 = e; k1 <= g; k1++)
                {
                    var LColumnItem = columns[k1];
                    if (LColumnItem.SizeStyle == Borland.Vcl.TSizeStyle.ssAbsolute)
                    {
                        // TruncToInt64 drops the fraction toward zero, so an absolute Value of
                        // 40.9 takes 40 pixels.
                        LDeltaW = LDeltaW - (int) Borland.Delphi.Units.System.TruncToInt64(LColumnItem.Value);
                    }
                    else if (LColumnItem.SizeStyle == Borland.Vcl.TSizeStyle.ssPercent)
                    {
                        // CheckFinite turns a NaN or infinite running sum into an
                        // OverflowException, so a bad Value never reaches the size arithmetic.
                        LPercentColumnSum = CheckFinite(LPercentColumnSum + LColumnItem.Value);
                        LPercentColumnCount = LPercentColumnCount + 1;
                    }
                    else
                    {
                        int LColSize = 0;
                        {
                            i = rows.Count - 1;
                            for (int k2 = 0; k2 <= i; k2++)
                            {
                                // Only a control whose own Column and Row equal this cell counts,
                                // so a spanning control adds to the auto size of its first column
                                // only. Panel padding is added on both sides because ApplyPadding
                                // later takes it off every cell.
                                LItem = controls.get_ControlItems(k1, k2);
                                if (LItem != null && LItem.Control != null && LItem.Column == k1 && LItem.Row == k2)
                                {
                                    k = LItem.Control.Margins.ControlWidth + (int) Padding.Left + (int) Padding.Right;
                                    if (k > LColSize)
                                    {
                                        LColSize = k;
                                    }
                                }
                            }
                        }
                        LDeltaW = LDeltaW - LColSize;
                        LColumnItem.Size = LColSize;
                    }
                }
            }
            {
                e = 0;
                g = rows.Count - 1;
                for (int k1 = e; k1 <= g; k1++)
                {
                    var LRowItem = rows[k1];
                    if (LRowItem.SizeStyle == Borland.Vcl.TSizeStyle.ssAbsolute)
                    {
                        LDeltaH = LDeltaH - (int) Borland.Delphi.Units.System.TruncToInt64(LRowItem.Value);
                    }
                    else if (LRowItem.SizeStyle == Borland.Vcl.TSizeStyle.ssPercent)
                    {
                        LPercentRowSum = CheckFinite(LPercentRowSum + LRowItem.Value);
                        LPercentRowCount = LPercentRowCount + 1;
                    }
                    else
                    {
                        int LRowSize = 0;
                        {
                            l = columns.Count - 1;
                            for (int k2 = 0; k2 <= l; k2++)
                            {
                                LItem = controls.get_ControlItems(k2, k1);
                                if (LItem != null && LItem.Control != null && LItem.Column == k2 && LItem.Row == k1)
                                {
                                    k = LItem.Control.Margins.ControlHeight + (int) Padding.Top + (int) Padding.Bottom;
                                    if (k > LRowSize)
                                    {
                                        LRowSize = k;
                                    }
                                }
                            }
                        }
                        LDeltaH = LDeltaH - LRowSize;
                        LRowItem.Size = LRowSize;
                    }
                }
            }
            int LRemainingW = LDeltaW;
            int LRemainingH = LDeltaH;
            {
                e = 0;
                g = columns.Count - 1;
                for (int k1 = e; k1 <= g; k1++)
                {
                    var LColumnItem = columns[k1];
                    if (LColumnItem.SizeStyle == Borland.Vcl.TSizeStyle.ssPercent)
                    {
                        // When every percent Value is zero they share the space equally, e.g. four
                        // columns get 25 each. LPercentColumnCount is at least one here, since
                        // this branch only runs for a percent column.
                        if (Borland.Vcl.Units.Math.IsZero(LPercentColumnSum, 0))
                        {
                            LColumnItem.Value = CheckFinite(100.0 / LPercentColumnCount);
                        }
                        else
                        {
                            // Normalises against the sum, e.g. Values 30 and 10 give 75 and 25.
                            // With LDeltaW = 203 the sizes truncate to 152 and 50.
                            LColumnItem.Value = CheckFinite((LColumnItem.Value / LPercentColumnSum) * 100);
                        }
                        LColumnItem.Size = (int) Borland.Delphi.Units.System.TruncToInt64(LDeltaW * (LColumnItem.Value / 100));
                        LRemainingW = LRemainingW - LColumnItem.Size;
                        // The pixels lost to truncation go to the last column, and only when that
                        // column is itself a percent column. In the example it gets 1 more, so the
                        // sizes total 203.
                        if ((LRemainingW > 0) && (k1 == columns.Count - 1))
                        {
                            LColumnItem.Size = LColumnItem.Size + LRemainingW;
                        }
                    }
                }
            }
            {
                e = 0;
                g = rows.Count - 1;
                for (int k1 = e; k1 <= g; k1++)
                {
                    var LRowItem = rows[k1];
                    if (LRowItem.SizeStyle == Borland.Vcl.TSizeStyle.ssPercent)
                    {
                        if (Borland.Vcl.Units.Math.IsZero(LPercentRowSum, 0))
                        {
                            LRowItem.Value = CheckFinite(100.0 / LPercentRowCount);
                        }
                        else
                        {
                            LRowItem.Value = CheckFinite((LRowItem.Value / LPercentRowSum) * 100);
                        }
                        LRowItem.Size = (int) Borland.Delphi.Units.System.TruncToInt64(LDeltaH * (LRowItem.Value / 100));
                        LRemainingH = LRemainingH - LRowItem.Size;
                        if ((LRemainingH > 0) && (k1 == rows.Count - 1))
                        {
                            LRowItem.Size = LRowItem.Size + LRemainingH;
                        }
                    }
                }
            }
            layoutPending = false;
        }
        
        /// <summary>
        /// A column added by auto-expansion is auto-sized and flagged, so RemoveEmptyAutoAddColumns
        /// may delete it later. AutoAddRow does the same for rows.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.TColumnItem AutoAddColumn()
        {
            Borland.Vcl.TColumnItem Result = default(Borland.Vcl.TColumnItem);
            Result = columns.Add();
            Result.SizeStyle = Borland.Vcl.TSizeStyle.ssAuto;
            Result.AutoAdded = true;
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal Borland.Vcl.TRowItem AutoAddRow()
        {
            Borland.Vcl.TRowItem Result = default(Borland.Vcl.TRowItem);
            Result = rows.Add();
            Result.SizeStyle = Borland.Vcl.TSizeStyle.ssAuto;
            Result.AutoAdded = true;
            return Result;
        }
        
        /// <summary>
        /// Maps a cell to a linear index whose order depends on ExpandStyle, the inverse of
        /// CellIndexToCell. emAddColumns and emFixedSize use RowSpanIndex, and every other style
        /// uses ColumnSpanIndex.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal int CellToCellIndex(int AColumn, int ARow)
        {
            int Result = default(int);
            if (expandStyle == Borland.Vcl.TExpandStyle.emAddColumns || expandStyle == Borland.Vcl.TExpandStyle.emFixedSize)
            {
                Result = get_RowSpanIndex(AColumn, ARow);
            }
            else
            {
                Result = this[AColumn, ARow];
            }
            return Result;
        }
        
        /// <summary>
        /// With emAddColumns or emFixedSize: column = AIndex / rows.Count and row = AIndex %
        /// rows.Count, e.g. 2 rows and index 5 give column 2, row 1. Otherwise row = AIndex /
        /// columns.Count. A collection with zero items raises DivideByZeroException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void CellIndexToCell(int AIndex, ref int AColumn, ref int ARow)
        {
            if (expandStyle == Borland.Vcl.TExpandStyle.emAddColumns || expandStyle == Borland.Vcl.TExpandStyle.emFixedSize)
            {
                AColumn = AIndex / rows.Count;
                ARow = AIndex % rows.Count;
            }
            else
            {
                ARow = AIndex / columns.Count;
                AColumn = AIndex % columns.Count;
            }
        }
        
        /// <summary>
        /// AdjustClientRect must run first so sizes are distributed over the inner client area.
        /// Sizes are recomputed only when a change has marked the layout pending.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void AlignControls(Borland.Vcl.TControl AControl, ref Borland.Vcl.TRect Rect)
        {
            AdjustClientRect(ref Rect);
            if (layoutPending)
            {
                DistributeSizes(Rect);
            }
            if (ControlCount > 0)
            {
                ArrangeCellControls(this, ref Rect);
            }
        }
        
        /// <summary>
        /// Runs after streaming, when ControlChange had skipped every child. Each item is placed
        /// again at its stored Column and Row.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Loaded()
        {
            base.Loaded();
            Borland.Vcl.TCollectionEnumerator LEnumerator = default(Borland.Vcl.TCollectionEnumerator);
            
            LEnumerator = ControlCollection.GetEnumerator();
            try
            {
                while (LEnumerator.MoveNext())
                {
                    var LItem = LEnumerator.Current;
                    Borland.Vcl.TControlItem LControlItem = LItem as Borland.Vcl.TControlItem;
                    LControlItem.InternalSetLocation(LControlItem.Column, LControlItem.Row, false, true);
                }
            }
            finally
            {
                System.IDisposable LEnumeratorIDisposable = LEnumerator as System.IDisposable;
                if (LEnumeratorIDisposable != null)
                {
                    LEnumeratorIDisposable.Dispose();
                }
                LEnumeratorIDisposable = null;
                LEnumerator = default(Borland.Vcl.TCollectionEnumerator);
            }
        }
        
        /// <summary>
        /// Grid lines are drawn only at design time. The loops stop one short of the last column
        /// and row, so lines fall only between cells and never on the far edge.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void Paint()
        {
            base.Paint();
            if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csDesigning) != 0)
            {
                int LSize = 0;
                int LPos = 0;
                int g = 0;
                int e = 0;
                
                LPos = 0;
                Canvas.Pen.Style = Borland.Vcl.TPenStyle.psDot;
                Canvas.Pen.Color = Borland.Vcl.TColor.clBlack;
                Borland.Vcl.TRect LClientRect = GetClientRect();
                {
                    g = 0;
                    e = columns.Count - 2;
                    for (int k1 = g; k1 <= e; k1++)
                    {
                        LSize = columns[k1].Size;
                        // Line positions are cumulative sizes from 0 and are not offset by the
                        // client rectangle's left or top.
                        Canvas.MoveTo(LPos + LSize, LClientRect.Top);
                        Canvas.LineTo(LPos + LSize, LClientRect.Bottom);
                        LPos = LPos + LSize;
                    }
                }
                LPos = 0;
                {
                    g = 0;
                    e = rows.Count - 2;
                    for (int k1 = g; k1 <= e; k1++)
                    {
                        LSize = rows[k1].Size;
                        Canvas.MoveTo(LClientRect.Left, LPos + LSize);
                        Canvas.LineTo(LClientRect.Right, LPos + LSize);
                        LPos = LPos + LSize;
                    }
                }
            }
        }
        
        /// <summary>
        /// Deletes only trailing auto-added empty columns. It stops at the first column that is
        /// user-defined or occupied, so the indices of occupied columns never shift.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void RemoveEmptyAutoAddColumns()
        {
            for (int i = columns.Count - 1; i >= 0; i--)
            {
                if ((columns[i].AutoAdded) && (IsColumnEmpty(i)))
                {
                    columns.Delete(i);
                }
                else
                {
                    break;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal void RemoveEmptyAutoAddRows()
        {
            for (int i = rows.Count - 1; i >= 0; i--)
            {
                if ((rows[i].AutoAdded) && (IsRowEmpty(i)))
                {
                    rows.Delete(i);
                }
                else
                {
                    break;
                }
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void UpdateControlOriginalParentSize(Borland.Vcl.TControl AControl, ref Borland.Vcl.TPoint AOriginalParentSize)
        {
            int LIndex = 0;
            
            if (layoutPending && HandleAllocated())
            {
                Borland.Vcl.TRect R = GetClientRect();
                AdjustClientRect(ref R);
                DistributeSizes(R);
            }
            LIndex = controls.IndexOf(AControl);
            if (LIndex > -1)
            {
                var LItem = controls.get_Items(LIndex);
                AOriginalParentSize = get_CellSize(LItem.Column, LItem.Row);
            }
            else
            {
                base.UpdateControlOriginalParentSize(AControl, ref AOriginalParentSize);
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected internal override void ControlChange(bool Inserting, Borland.Vcl.TControl Child)
        {
            base.ControlChange(Inserting, Child);
            if ((TComponentHelper.get_ComponentState(this) & Borland.Vcl.TComponentState.csLoading) == 0)
            {
                if (Inserting && Equals(Child.Parent, this))
                {
                    // Alignment is suspended while the child is added, so the panel realigns once
                    // when EnableAlign runs in the finally block. Anchors are cleared because the
                    // cell, not the panel edges, decides placement.
                    DisableAlign();
                    try
                    {
                        Child.Anchors = 0;
                        controls.AddControl(Child, -1, -1);
                    }
                    finally
                    {
                        EnableAlign();
                    }
                }
                else
                {
                    controls.RemoveControl(Child);
                }
            }
        }
        
        /// <summary>
        /// A new panel starts as a 2 x 2 grid with the layout pending, so the first alignment
        /// distributes the sizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public TCustomGridPanel(System.ComponentModel.Component AOwner)
        : base(AOwner)
        {
            rows = new Borland.Vcl.TRowCollection(this);
            columns = new Borland.Vcl.TColumnCollection(this);
            controls = new Borland.Vcl.TControlCollection(this);
            layoutPending = true;
            rows.Add();
            rows.Add();
            columns.Add();
            columns.Add();
        }
        
        /// <summary>
        /// The Disposed_ guard makes a second call do nothing. The three collections are released
        /// before the inherited dispose.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public override void Dispose()
        {
            if (!Disposed_)
            {
                object rowsObject = rows;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref rowsObject);
                rows = rowsObject as Borland.Vcl.TRowCollection;
                object columnsObject = columns;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref columnsObject);
                columns = columnsObject as Borland.Vcl.TColumnCollection;
                object controlsObject = controls;
                Borland.Vcl.Units.SysUtils.FreeAndNil(ref controlsObject);
                controls = controlsObject as Borland.Vcl.TControlCollection;
                base.Dispose();
                Disposed_ = true;
            }
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        [System.Security.Permissions.UIPermissionAttribute(System.Security.Permissions.SecurityAction.LinkDemand, Window = System.Security.Permissions.UIPermissionWindow.AllWindows)]
        protected internal override void GetChildren(Borland.Vcl.TGetChildProc Proc, System.ComponentModel.Component Root)
        {
            int i = 0;
            Borland.Vcl.TControlItem LItem = default(Borland.Vcl.TControlItem);
            
            {
                i = controls.Count - 1;
                for (int k1 = 0; k1 <= i; k1++)
                {
                    LItem = controls.get_Items(k1);
                    if (LItem.Control != null && Equals(TComponentHelper.get_Owner(LItem.Control), Root))
                    {
                        Proc(LItem.Control);
                    }
                }
            }
        }
        
        /// <summary>
        /// True when no cell in the column returns an item. An index outside 0..columns.Count - 1
        /// raises EGridPanelException, formatted with that index.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsColumnEmpty(int AColumn)
        {
            bool Result = default(bool);
            int i = 0;
            int g = 0;
            
            Result = false;
            if (AColumn > -1 && AColumn < columns.Count)
            {
                Result = true;
                {
                    g = 0;
                    i = rows.Count - 1;
                    for (int k1 = g; k1 <= i; k1++)
                    {
                        if (ControlCollection[AColumn, k1] != null)
                        {
                            Result = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                throw Borland.Vcl.EGridPanelException.CreateFmt(Borland.Vcl.EGridPanelException.EGridPanelExceptionClass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(625772)), new object[] {AColumn});
            }
            return Result;
        }
        
        /// <summary>
        /// The same check for a row. An index outside 0..rows.Count - 1 raises EGridPanelException.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public bool IsRowEmpty(int ARow)
        {
            bool Result = default(bool);
            int i = 0;
            int g = 0;
            
            Result = false;
            if (ARow > -1 && ARow < rows.Count)
            {
                Result = true;
                {
                    g = 0;
                    i = columns.Count - 1;
                    for (int k1 = g; k1 <= i; k1++)
                    {
                        if (ControlCollection[k1, ARow] != null)
                        {
                            Result = false;
                            break;
                        }
                    }
                }
            }
            else
            {
                throw Borland.Vcl.EGridPanelException.CreateFmt(Borland.Vcl.EGridPanelException.EGridPanelExceptionClass.Instance, Borland.Delphi.Units.System.LoadResStringForType(typeof(Borland.Vcl.Units.Consts), Strings.ResourceStrings.ResolveString(625852)), new object[] {ARow});
            }
            return Result;
        }
        
        [System.Runtime.CompilerServices.IndexerName("ColumnSpanIndex")]
        [System.ComponentModel.Browsable(false)]
        
        public int this[int AColumn, int ARow]
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int Result = default(int);
                Result = GetColumnMajorIndex(AColumn, ARow);
                return Result;
            }
        }

        [System.ComponentModel.Browsable(false)]
        
        public int CellCount
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                int Result = default(int);
                Result = ComputeCellCount();
                return Result;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public Borland.Vcl.TPoint get_CellSize(int AColumn, int ARow)
        {
            Borland.Vcl.TPoint Result = default(Borland.Vcl.TPoint);
            Result = ComputeCellSize(AColumn, ARow);
            return Result;
        }
        
        [MethodImpl(MethodImplOptions.NoInlining)]
        public Borland.Vcl.TRect get_CellRect(int AColumn, int ARow)
        {
            Borland.Vcl.TRect Result = default(Borland.Vcl.TRect);
            Result = ComputeCellRect(AColumn, ARow);
            return Result;
        }

        [System.ComponentModel.Browsable(false)]
        
        public Borland.Vcl.TColumnCollection ColumnCollection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Vcl.TColumnCollection Result = default(Borland.Vcl.TColumnCollection);
                Result = columns;
                return Result;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetColumns(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        
        public Borland.Vcl.TControlCollection ControlCollection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Vcl.TControlCollection Result = default(Borland.Vcl.TControlCollection);
                Result = controls;
                return Result;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetControls(value);
            }
        }

        [System.ComponentModel.Browsable(false)]
        
        public Borland.Vcl.TExpandStyle ExpandStyle
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Vcl.TExpandStyle Result = default(Borland.Vcl.TExpandStyle);
                Result = expandStyle;
                return Result;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                expandStyle = value;
            }
        }

        [System.ComponentModel.Browsable(false)]
        
        public Borland.Vcl.TRowCollection RowCollection
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                Borland.Vcl.TRowCollection Result = default(Borland.Vcl.TRowCollection);
                Result = rows;
                return Result;
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            set
            {
                SetRows(value);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public int get_RowSpanIndex(int AColumn, int ARow)
        {
            int Result = default(int);
            Result = GetRowMajorIndex(AColumn, ARow);
            return Result;
        }
        
        /// <summary>
        /// Makes sure the ExtCtrls unit's class constructor has run before this type is used.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        static TCustomGridPanel()
        {
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
        }
        
        /// <summary>
        /// A control with an Align value is handed to the panel's normal alignment inside the cell
        /// rectangle. Otherwise its anchors choose the position within the cell.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ArrangeCellControl(Borland.Vcl.TCustomGridPanel AGridPanel, Borland.Vcl.TControl AChild, Borland.Vcl.TRect ARect, Borland.Vcl.TAlignInfo AInfo)
        {
            Borland.Vcl.TRect R = default(Borland.Vcl.TRect);
            int LWidth = 0;
            int LHeight = 0;
            int LLeft = 0;
            int LTop = 0;
            Borland.Vcl.TAnchors ValidAnchors = default(Borland.Vcl.TAnchors);
            
            if (AChild.Align != Borland.Vcl.TAlign.alNone)
            {
                AGridPanel.ArrangeControl(AChild, Borland.Vcl.Units.Types.Point(ARect.Right - ARect.Left, ARect.Bottom - ARect.Top), AChild.Align, AInfo, ref ARect, true);
            }
            else
            {
                // Left only pins the left edge. Right only pins the right edge but never goes left
                // of the cell. Both or neither centre the control, e.g. a 40-wide control in a
                // cell from 10 to 110 gets left 10 + (100 - 40) / 2 = 40.
                ValidAnchors = AChild.Anchors & (Borland.Vcl.TAnchors.akLeft | Borland.Vcl.TAnchors.akRight);
                if (ValidAnchors == Borland.Vcl.TAnchors.akLeft)
                {
                    LLeft = ARect.Left;
                }
                else if (ValidAnchors == Borland.Vcl.TAnchors.akRight)
                {
                    LLeft = System.Math.Max(ARect.Left, ARect.Right - AChild.Margins.ExplicitWidth);
                }
                else
                {
                    LLeft = System.Math.Max(ARect.Left, ARect.Left + ((ARect.Right - ARect.Left - AChild.Margins.ControlWidth) / 2));
                }
                LWidth = ARect.Right - ARect.Left;
                // The width is capped at the cell width so a large control cannot spill into the
                // neighbouring cell. The height below is capped the same way.
                LWidth = System.Math.Min(LWidth, AChild.Margins.ExplicitWidth);
                R.Left = LLeft;
                R.Right = R.Left + LWidth;
                ValidAnchors = AChild.Anchors & (Borland.Vcl.TAnchors.akTop | Borland.Vcl.TAnchors.akBottom);
                if (ValidAnchors == Borland.Vcl.TAnchors.akTop)
                {
                    LTop = ARect.Top;
                }
                else if (ValidAnchors == Borland.Vcl.TAnchors.akBottom)
                {
                    LTop = System.Math.Max(ARect.Top, ARect.Bottom - AChild.Margins.ExplicitHeight);
                }
                else
                {
                    LTop = System.Math.Max(ARect.Top, ARect.Top + ((ARect.Bottom - ARect.Top - AChild.Margins.ControlHeight) / 2));
                }
                LHeight = ARect.Bottom - ARect.Top;
                LHeight = System.Math.Min(LHeight, AChild.Margins.ExplicitHeight);
                R.Top = LTop;
                R.Bottom = R.Top + LHeight;
                AChild.Margins.SetControlBounds(R, true);
            }
        }
        
        /// <summary>
        /// Shrinks a cell rectangle by the panel padding on every side, matching the padding that
        /// auto sizes add in DistributeSizes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ApplyPadding(Borland.Vcl.TCustomGridPanel AGridPanel, ref Borland.Vcl.TRect ARect)
        {
            ARect.Left = ARect.Left + (int) AGridPanel.Padding.Left;
            ARect.Top = ARect.Top + (int) AGridPanel.Padding.Top;
            ARect.Right = ARect.Right - (int) AGridPanel.Padding.Right;
            ARect.Bottom = ARect.Bottom - (int) AGridPanel.Padding.Bottom;
        }
        
        /// <summary>
        /// Walks rows and then columns, building each cell rectangle from the accumulated sizes,
        /// starting at ARect's top-left corner. A control is placed only when the loop reaches its
        /// origin cell. Later cells it spans are skipped by the same Column/Row test.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ArrangeCellControls(Borland.Vcl.TCustomGridPanel AGridPanel, ref Borland.Vcl.TRect ARect)
        {
            int i = 0;
            int k = 0;
            int g = 0;
            Borland.Vcl.TControlItem LItem = default(Borland.Vcl.TControlItem);
            int l = 0;
            Borland.Vcl.TRect R = default(Borland.Vcl.TRect);
            Borland.Vcl.TRect LRect = default(Borland.Vcl.TRect);
            Borland.Vcl.TAlignInfo LInfo = default(Borland.Vcl.TAlignInfo);
            
            LInfo.ControlIndex = 0;
            LInfo.AlignList = new Borland.Vcl.TList();
            try
            {
                R.Top = ARect.Top;
                {
                    l = 0;
                    i = AGridPanel.rows.Count - 1;
                    for (int k1 = l; k1 <= i; k1++)
                    {
                        R.Left = ARect.Left;
                        R.Bottom = R.Top + AGridPanel.rows[k1].Size;
                        {
                            g = 0;
                            k = AGridPanel.columns.Count - 1;
                            for (int k2 = g; k2 <= k; k2++)
                            {
                                LItem = AGridPanel.controls.get_ControlItems(k2, k1);
                                R.Right = R.Left + AGridPanel.columns[k2].Size;
                                if (LItem != null && LItem.Control != null && LItem.Column == k2 && LItem.Row == k1)
                                {
                                    // The one TAlignInfo list is reused for every control. It
                                    // holds just the current control, so ArrangeControl sees one
                                    // control at a time.
                                    LInfo.AlignList.Clear();
                                    LInfo.AlignList.Add(LItem.Control);
                                    LInfo.Align = LItem.Control.Align;
                                    LRect = R;
                                    // A span is widened by the following column sizes but clamped
                                    // to the last column. A span that runs past the grid is cut at
                                    // its edge.
                                    if ((int) LItem.ColumnSpan > 1)
                                    {
                                        int k3 = System.Math.Min(k2 + (int) LItem.ColumnSpan - 1, AGridPanel.columns.Count - 1);
                                        for (int l1 = k2 + 1; l1 <= k3; l1++)
                                        {
                                            LRect.Right = LRect.Right + AGridPanel.columns[l1].Size;
                                        }
                                    }
                                    if ((int) LItem.RowSpan > 1)
                                    {
                                        int k3 = System.Math.Min(k1 + (int) LItem.RowSpan - 1, AGridPanel.rows.Count - 1);
                                        for (int l1 = k1 + 1; l1 <= k3; l1++)
                                        {
                                            LRect.Bottom = LRect.Bottom + AGridPanel.rows[l1].Size;
                                        }
                                    }
                                    ApplyPadding(AGridPanel, ref LRect);
                                    ArrangeCellControl(AGridPanel, LItem.Control, LRect, LInfo);
                                }
                                // Advances even for an empty cell so that later columns keep their
                                // positions.
                                R.Left = R.Right;
                            }
                        }
                        R.Top = R.Bottom;
                    }
                }
            }
            finally
            {
                LInfo.AlignList.Free();
            }
        }
        
        [System.Runtime.InteropServices.ComVisible(false)]
        [System.CLSCompliant(false)]
        public class GridPanelClassInfo : Borland.Vcl.TCustomPanel.PanelFactory
        {
            public static Borland.Vcl.TCustomGridPanel.GridPanelClassInfo Instance151;
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public GridPanelClassInfo()
            {
                FInstanceTypeHandle = typeof(Borland.Vcl.TCustomGridPanel).TypeHandle;
                FClassParent = Borland.Vcl.TCustomPanel.PanelFactory.Instance;
            }
            
            /// <summary>
            /// Creates the shared factory instance and then forces the panel's class constructor to
            /// run.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static GridPanelClassInfo()
            {
                Instance151 = new Borland.Vcl.TCustomGridPanel.GridPanelClassInfo();
                RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.TCustomGridPanel).TypeHandle);
            }
            
            [MethodImpl(MethodImplOptions.NoInlining)]
            public override object CreateInstance(System.ComponentModel.Component AOwner)
            {
                object Result = default(object);
                Result = new Borland.Vcl.TCustomGridPanel(AOwner);
                return Result;
            }
        }

    }

}
