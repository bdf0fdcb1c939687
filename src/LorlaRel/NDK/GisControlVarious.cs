/*
 * Builds a two-column attribute table on the WinForms DataGrid from three classes.
 * DRAROVEL_StringGrid is the grid. DRAROVEL_DataGridROnlyColumn is a read-only column drawn as
 * index 0, and DRAROVEL_DataGridEditColumn is an editable column drawn as index 1. Neither column
 * draws its own text: every Paint overload ends in the full overload, which reaches the grid's
 * Parent as a DRAROVEL_ControlAttributes and calls DrawCell. The edit column's EditEnabled,
 * EditRow and IsEditing fields are shared by its Edit, Commit, Paint and HideEditor methods and
 * drive the two-step open. Each class has a nested metaclass whose static constructor creates a
 * shared Instance and forces the class's own and the GisControlVarious unit's class constructors
 * to run.
 */
using System;
using Borland.Vcl;
using Borland.Delphi;



namespace LorlaRel.NDK
{
	/// <summary>
	/// Attribute grid whose cells are drawn by the parent control. Several members assume
	/// TableStyles[0] holds at least two column styles, that column 1 is a DRAROVEL_DataGridEditColumn,
	/// and that Parent is a DRAROVEL_ControlAttributes. A missing column or another parent type ends in
	/// an exception.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlVarious")]
	[global::System.ComponentModel.ToolboxItem(false)]
	public class DRAROVEL_StringGrid : System.Windows.Forms.DataGrid
	{
		/// <summary>
		/// Width in pixels that the vertical scroll bar takes from the client area: its Width while
		/// it is visible and 0 otherwise, so a visible bar 17 pixels wide yields 17 and a hidden
		/// one yields 0.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal int getScrollBarMargin()
		{
			int scrollBarMargin;
			if (VertScrollBar.Visible)
				scrollBarMargin = VertScrollBar.Width;
			else
				scrollBarMargin = 0;
			return scrollBarMargin;
		}

		/// <summary>
		/// Hidden from the designer's property grid; read-only and recomputed on every get, so it
		/// follows the scroll bar as it appears and disappears.
		/// </summary>
		[global::System.ComponentModel.Browsable(false)]
		public int ScrollBarMargin
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return getScrollBarMargin();
			}
		}

		/// <summary>
		/// Holds the handler most recently added through ColumnResize; the columns' WidthChanged
		/// events hold the actual subscriptions, so this field records only the last handler.
		/// </summary>
		internal System.EventHandler ColumnResizeHandler;

        
		/// <summary>
		/// Wires one handler to WidthChanged on both column styles of the first table style, so
		/// resizing either column raises it; adding the same handler twice subscribes it twice to
		/// each column.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void setOnColumnResize(System.EventHandler _event)
		{
			this.ColumnResizeHandler = _event;
			this.TableStyles[0].GridColumnStyles[0].WidthChanged += _event;
			this.TableStyles[0].GridColumnStyles[1].WidthChanged += _event;
		}

		/// <summary>
		/// Synchronized takes a lock on this grid instance, so it serialises with set_ColumnResize
		/// and the add accessor.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public System.EventHandler get_ColumnResize()
		{
			return this.ColumnResizeHandler;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
		public void set_ColumnResize(System.EventHandler _event)
		{
			this.setOnColumnResize(_event);
		}

        /// <summary>
        /// Custom accessors store no delegate list on the grid: add goes through set_ColumnResize
        /// into setOnColumnResize, and remove detaches from the column styles directly.
        /// </summary>
        [global::System.ComponentModel.Browsable(false)]
		public event System.EventHandler ColumnResize
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining | global::System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
			add
			{
				this.set_ColumnResize(value);
			}
			// Unsubscribes from both column styles, then clears ColumnResizeHandler only when it
			// still refers to this same handler, so removing an older handler leaves the most
			// recent one recorded.
			remove
			{
				this.TableStyles[0].GridColumnStyles[0].WidthChanged -= value;
				this.TableStyles[0].GridColumnStyles[1].WidthChanged -= value;
				if (this.ColumnResizeHandler == value)
					this.ColumnResizeHandler = null;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void OnMouseWheel(System.Windows.Forms.MouseEventArgs _e)
		{
			// Sends one scroll message per call whatever the size of Delta. 120 and 240 both send
			// a single message with wParam 0, while zero or a negative Delta sends wParam 1. The
			// base handler is not called, so the grid's own wheel handling and the MouseWheel
			// event do not run.
			if (_e.Delta > 0)
				Interop.NativeMethods.SendMessage(this.Handle, 277u, IntPtr.Zero, IntPtr.Zero);
			else
				Interop.NativeMethods.SendMessage(this.Handle, 277u, Borland.Vcl.THandleHelper.op_Implicit((byte)1), IntPtr.Zero);
		}

		/// <summary>
		/// DoubleBuffer makes the grid draw into an off-screen buffer before showing the result,
		/// which avoids flicker while the parent repaints cells; UpdateStyles applies the style
		/// change to the existing control.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_StringGrid()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			SetStyle(System.Windows.Forms.ControlStyles.DoubleBuffer, true);			
			this.UpdateStyles();
		}

		/// <summary>
		/// Metaclass for the grid: it records the grid's type handle and can create new grids
		/// through CreateInstance.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class StringGridMetaclass : Borland.Delphi.ComponentClassType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public StringGridMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_StringGrid).TypeHandle;
			}

			public static DRAROVEL_StringGrid.StringGridMetaclass Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static StringGridMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				// Instance is created before the grid's class constructor is forced, so the field
				// is already set while that constructor runs.
				Instance = new DRAROVEL_StringGrid.StringGridMetaclass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_StringGrid).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object result = new DRAROVEL_StringGrid();
				return result;
			}
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void DeleteRowEx(int _arow)
		{
		}

		/// <summary>
		/// Closes the value column's editor. Throws NullReferenceException if column 1 is not a
		/// DRAROVEL_DataGridEditColumn.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideEditor()
		{
			(this.TableStyles[0].GridColumnStyles[1] as DRAROVEL_DataGridEditColumn)
				.HideEditor();
		}

		/// <summary>
		/// Forces the GisControlVarious unit's class constructor, so first use of the grid also
		/// sets up that unit.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_StringGrid()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlVarious).TypeHandle);
		}

	}


	/// <summary>
	/// Value column that opens its edit box only on the second Edit for the same row; the first
	/// call just records the row in EditRow. Painting and saving are handed to the parent
	/// DRAROVEL_ControlAttributes with column index 1.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlVarious")]
	[global::System.ComponentModel.ToolboxItem(false)]
	public class DRAROVEL_DataGridEditColumn : System.Windows.Forms.DataGridTextBoxColumn
	{
		/// <summary>
		/// When false, Edit closes any open editor instead of opening one, Commit saves nothing,
		/// and Paint passes true as DrawCell's last argument.
		/// </summary>
		internal bool EditEnabled;

		[global::System.ComponentModel.Browsable(false)]
		public bool CanEdit
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.EditEnabled;
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			set
			{
				this.EditEnabled = value;
			}
		}
        
		/// <summary>
		/// Adds nothing to the base behaviour; it leaves the saved value as it is and leaves
		/// EditRow and IsEditing unchanged.
		/// </summary>
		protected override void Abort(int _row)
        {
            base.Abort(_row);
        }
        
		/// <summary>
		/// Saves only when editing is enabled, the edit box is open and the row matches EditRow:
		/// base.Commit writes the box text to the data source first, then the parent's SetEditText
		/// is called for column 1. With EditRow 3, a commit for row 5 saves nothing. The method
		/// returns true on every path, so the grid treats each commit as accepted.
		/// </summary>
		protected override bool Commit(System.Windows.Forms.CurrencyManager _dataSource, int _row)
		{
			if (this.EditEnabled)
			{
				if (this.IsEditing)
				{
					if (_row == this.EditRow)
					{
						base.Commit(_dataSource, _row);
                        ((this.DataGridTableStyle.DataGrid as DRAROVEL_StringGrid).Parent as DRAROVEL_ControlAttributes).SetEditText(_dataSource, 1, _row);
					}
				}
			}
			return true;
		}

		/// <summary>
		/// True only while the edit box is open on EditRow; Edit clears it when a new row is chosen
		/// and HideEditor clears it when the box closes.
		/// </summary>
		internal bool IsEditing;

		/// <summary>
		/// Opening takes two calls on the same row. With EditRow at -1, Edit for row 2 only sets
		/// EditRow to 2 and clears IsEditing. A second Edit for row 2 sets IsEditing and shows the
		/// box through base.Edit. An Edit for row 4 then moves EditRow to 4 without opening the
		/// box. While editing is disabled, every call closes the editor instead.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Edit(System.Windows.Forms.CurrencyManager _dataSource, int _row, System.Drawing.Rectangle _bounds, bool _readOnly, string _text, bool _isVisible)
		{
			if (this.EditEnabled)
			{
				if (this.EditRow == _row)
				{
					this.IsEditing = true;
					base.Edit(_dataSource, _row, _bounds, _readOnly, _text, _isVisible);
				}
				else
				{
					this.IsEditing = false;
					this.EditRow = _row;
				}
			}
			else
				HideEditor();
		}

		/// <summary>
		/// Shorter overloads pass isVisible as true, and this one passes on the caller's text, so
		/// every path goes through the two-step logic above.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Edit(System.Windows.Forms.CurrencyManager _dataSource, int _row, System.Drawing.Rectangle _bounds, bool _readOnly, string _text)
		{
			Edit(_dataSource, _row, _bounds, _readOnly, _text, true);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Edit(System.Windows.Forms.CurrencyManager _dataSource, int _row, System.Drawing.Rectangle _bounds, bool _readOnly)
		{
			Edit(_dataSource, _row, _bounds, _readOnly, "", true);
		}

		/// <summary>
		/// Starts at -1, which no real row index matches, so the first Edit after construction
		/// always just records its row.
		/// </summary>
		internal int EditRow;

		/// <summary>
		/// All three size methods return the grid's PreferredRowHeight, so every row keeps the same
		/// height whatever the cell holds; the preferred width is fixed at 60.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override int GetMinimumHeight()
		{
			return this.DataGridTableStyle.DataGrid.PreferredRowHeight;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override int GetPreferredHeight(System.Drawing.Graphics _g, object _value)
		{
			return this.DataGridTableStyle.DataGrid.PreferredRowHeight;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override System.Drawing.Size GetPreferredSize(System.Drawing.Graphics _g, object _value)
		{
			return new System.Drawing.Size(60, this.DataGridTableStyle.DataGrid.PreferredRowHeight);
		}

        
		/// <summary>
		/// DrawCell receives column index 1 and, as its last argument, true unless editing is
		/// enabled and the box is open; for example, enabled but not yet editing gives true.
		/// </summary>
		protected override void Paint(System.Drawing.Graphics _g, System.Drawing.Rectangle _bounds, System.Windows.Forms.CurrencyManager _dataSource, int _row, System.Drawing.Brush _backBrush, System.Drawing.Brush _foreBrush, bool _alToRight)
		{
			((this.DataGridTableStyle.DataGrid as DRAROVEL_StringGrid).Parent as DRAROVEL_ControlAttributes)
				.DrawCell(_g, _bounds, _dataSource, _row, 1, _backBrush, _foreBrush, _alToRight, ((this.EditEnabled) && (this.IsEditing)) == false);
		}

		/// <summary>
		/// Shorter Paint overloads fill in a white background brush, a black foreground brush and,
		/// when not given, left-to-right layout, then call the full overload.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Paint(System.Drawing.Graphics _g, System.Drawing.Rectangle _bounds, System.Windows.Forms.CurrencyManager _dataSource, int _row, bool _alToRight)
		{
			Paint(_g, _bounds, _dataSource, _row, System.Drawing.Brushes.White, System.Drawing.Brushes.Black, _alToRight);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Paint(System.Drawing.Graphics _g, System.Drawing.Rectangle _bounds, System.Windows.Forms.CurrencyManager _dataSource, int _row)
		{
			Paint(_g, _bounds, _dataSource, _row, System.Drawing.Brushes.White, System.Drawing.Brushes.Black, false);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_DataGridEditColumn()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Header text and mapping name come from resource strings looked up by numeric id; the
			// mapping name selects which data member the column binds to.
			this.HeaderText = Strings.ResourceStrings.ResolveString(631012);
			this.MappingName = Strings.ResourceStrings.ResolveString(631034);
			this.ReadOnly = false;
			this.EditEnabled = true;
			// EditRow -1 and IsEditing false start the column with no row chosen and no box open.
			this.EditRow = -1;
			this.IsEditing = false;
		}
        
		/// <summary>
		/// Hides the edit box only when one is open, then clears IsEditing in every case, so
		/// calling it twice is harmless.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public void HideEditor()
		{
			if (this.IsEditing)
				HideEditBox();
			this.IsEditing = false;
		}

		/// <summary>
		/// Metaclass for the edit column: it records the column's type handle and can create new
		/// columns through CreateInstance.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class DataGridEditColumnMetaclass : Borland.Delphi.ComponentClassType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public DataGridEditColumnMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_DataGridEditColumn).TypeHandle;
			}

			public static DRAROVEL_DataGridEditColumn.DataGridEditColumnMetaclass Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static DataGridEditColumnMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new DRAROVEL_DataGridEditColumn.DataGridEditColumnMetaclass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_DataGridEditColumn).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object result = new DRAROVEL_DataGridEditColumn();
				return result;
			}
		}

		/// <summary>
		/// Forces the GisControlVarious unit's class constructor before the edit column is first
		/// used.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_DataGridEditColumn()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlVarious).TypeHandle);
		}

	}


	/// <summary>
	/// Column that never edits: Abort and all three Edit overloads do nothing, Commit reports
	/// success without saving, and painting goes to the parent's DrawCell as column index 0.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlVarious")]
	[global::System.ComponentModel.ToolboxItem(false)]
	public class DRAROVEL_DataGridROnlyColumn : System.Windows.Forms.DataGridColumnStyle
	{
        
		protected override void Abort(int _row)
        {
        }
        
		/// <summary>
		/// Returns true with nothing written back, so the grid never sees a failed commit for this
		/// column.
		/// </summary>
		protected override bool Commit(System.Windows.Forms.CurrencyManager _dataSource, int _row)
		{
			return true;
		}

        
		/// <summary>
		/// With empty Edit overloads the grid gets no editing control for this column, even if
		/// ReadOnly were later set to false.
		/// </summary>
		protected override void Edit(System.Windows.Forms.CurrencyManager _dataSource, int _row, System.Drawing.Rectangle _bounds, bool _readOnly, string _text, bool _isVisible)
        {
        }

        
		protected override void Edit(System.Windows.Forms.CurrencyManager _dataSource, int _row, System.Drawing.Rectangle _bounds, bool _readOnly, string _text)
        {
        }
        
		protected override void Edit(System.Windows.Forms.CurrencyManager _dataSource, int _row, System.Drawing.Rectangle _bounds, bool _readOnly)
        {
        }

		/// <summary>
		/// Returns the same heights as the edit column, so both columns give the grid one shared
		/// row height.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override int GetMinimumHeight()
		{
			return this.DataGridTableStyle.DataGrid.PreferredRowHeight;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override int GetPreferredHeight(System.Drawing.Graphics _g, object _value)
		{
			return this.DataGridTableStyle.DataGrid.PreferredRowHeight;
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override System.Drawing.Size GetPreferredSize(System.Drawing.Graphics _g, object _value)
		{
			return new System.Drawing.Size(60, this.DataGridTableStyle.DataGrid.PreferredRowHeight);
		}


		/// <summary>
		/// DrawCell receives column index 0 and false as its last argument in every case, because
		/// this column has no edit state.
		/// </summary>
		protected override void Paint(System.Drawing.Graphics _g, System.Drawing.Rectangle _bounds, System.Windows.Forms.CurrencyManager _dataSource, int _row, System.Drawing.Brush _backBrush, System.Drawing.Brush _foreBrush, bool _alToRight)
		{
			((this.DataGridTableStyle.DataGrid as DRAROVEL_StringGrid).Parent as DRAROVEL_ControlAttributes)
				.DrawCell(_g, _bounds, _dataSource, _row, 0, _backBrush, _foreBrush, _alToRight, false);
		}

		/// <summary>
		/// Like the edit column, the shorter overloads default to a white background, black text
		/// and, when not given, left-to-right layout.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Paint(System.Drawing.Graphics _g, System.Drawing.Rectangle _bounds, System.Windows.Forms.CurrencyManager _dataSource, int _row, bool _alToRight)
		{
			Paint(_g, _bounds, _dataSource, _row, System.Drawing.Brushes.White, System.Drawing.Brushes.Black, _alToRight);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Paint(System.Drawing.Graphics _g, System.Drawing.Rectangle _bounds, System.Windows.Forms.CurrencyManager _dataSource, int _row)
		{
			Paint(_g, _bounds, _dataSource, _row, System.Drawing.Brushes.White, System.Drawing.Brushes.Black, false);
		}

		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_DataGridROnlyColumn()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			// Header text and mapping name come from resource strings looked up by id; the width
			// starts at 60, matching GetPreferredSize.
			this.HeaderText = Strings.ResourceStrings.ResolveString(631056);
			this.MappingName = Strings.ResourceStrings.ResolveString(631066);
			this.Width = 60;
			this.ReadOnly = true;
		}

		/// <summary>
		/// Metaclass for the read-only column: it records the column's type handle and can create
		/// new columns through CreateInstance.
		/// </summary>
		[global::System.Runtime.InteropServices.ComVisible(false)]
		[global::System.CLSCompliant(false)]
		public class ReadOnlyColumnMetaclass : Borland.Delphi.ComponentClassType
		{
			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ReadOnlyColumnMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				FInstanceTypeHandle = typeof(LorlaRel.NDK.DRAROVEL_DataGridROnlyColumn).TypeHandle;
			}

			public static DRAROVEL_DataGridROnlyColumn.ReadOnlyColumnMetaclass Instance;

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ReadOnlyColumnMetaclass()
			{
				Bootstrap.RuntimeInitializer.Initialize();
				Instance = new DRAROVEL_DataGridROnlyColumn.ReadOnlyColumnMetaclass();
				global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_DataGridROnlyColumn).TypeHandle);
			}

			[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual System.Object CreateInstance()
			{
				System.Object result = new DRAROVEL_DataGridROnlyColumn();
				return result;
			}
		}

		/// <summary>
		/// Forces the GisControlVarious unit's class constructor before the read-only column is
		/// first used.
		/// </summary>
		[global::System.Runtime.CompilerServices.MethodImpl(global::System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_DataGridROnlyColumn()
		{
			Bootstrap.RuntimeInitializer.Initialize();
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlVarious).TypeHandle);
		}

	}

}
