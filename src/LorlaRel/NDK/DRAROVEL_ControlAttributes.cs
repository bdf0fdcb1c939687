using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	/// Attribute table of one shape: a DRAROVEL_StringGrid with the field names (read-only
	/// column 0, a DRAROVEL_DataGridROnlyColumn) and their values (column 1, a
	/// DRAROVEL_DataGridEditColumn). The grid's columns draw their cells through DrawCell, and a
	/// committed edit of a value is written back to the shape through SetEditText.
	/// </summary>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlAttributes")]
	public partial class DRAROVEL_ControlAttributes : System.Windows.Forms.UserControl
	{
		internal DRAROVEL_StringGrid grid;
		internal DataTable table;
		internal DRAROVEL_Shape shape;

		static DRAROVEL_ControlAttributes()
		{
			RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlAttributes).TypeHandle);
		}

		public DRAROVEL_ControlAttributes() : base()
		{
			table = new DataTable();
			table.Columns.Add("Name", typeof(string));
			table.Columns.Add("Value", typeof(string));

			grid = new DRAROVEL_StringGrid();
			grid.Dock = DockStyle.Fill;
			grid.CaptionVisible = false;
			grid.RowHeadersVisible = false;
			grid.AllowNavigation = false;

			DataGridTableStyle style = new DataGridTableStyle();
			style.MappingName = table.TableName;
			DRAROVEL_DataGridROnlyColumn nameColumn = new DRAROVEL_DataGridROnlyColumn();
			nameColumn.MappingName = "Name";
			nameColumn.Width = 100;
			DRAROVEL_DataGridEditColumn valueColumn = new DRAROVEL_DataGridEditColumn();
			valueColumn.MappingName = "Value";
			valueColumn.Width = 150;
			valueColumn.EditRow = -1;
			style.GridColumnStyles.Add(nameColumn);
			style.GridColumnStyles.Add(valueColumn);
			grid.TableStyles.Add(style);
			grid.DataSource = table;
			Controls.Add(grid);
		}

		/// <summary>Shape whose attributes are shown.</summary>
		[Browsable(false)]
		public DRAROVEL_Shape Shape
		{
			[MethodImpl(MethodImplOptions.NoInlining)]
			get { return shape; }
		}

		/// <summary>
		/// Shows the visible fields of _shape with their values; values are editable when
		/// _editable is set. A null shape empties the table.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void ShowShape(DRAROVEL_Shape _shape, bool _editable)
		{
			shape = _shape;
			table.Rows.Clear();
			(grid.TableStyles[0].GridColumnStyles[1] as DRAROVEL_DataGridEditColumn).CanEdit = _editable;
			if ((shape == null) || (shape.Layer == null))
				return;
			for (int i = 0; i < shape.Layer.Fields.Count; i++) {
				DRAROVEL_FieldInfo fld = shape.Layer.Fields[i] as DRAROVEL_FieldInfo;
				if ((fld == null) || fld.Deleted || fld.Hidden)
					continue;
				object val = shape.GetField(fld.NewName);
				table.Rows.Add(fld.NewName, (val == null) ? "" : Convert.ToString(val, System.Globalization.CultureInfo.CurrentCulture));
			}
		}

		/// <summary>Text of cell (_row, _col) of the grid's data.</summary>
		internal static string CellText(CurrencyManager _dataSource, int _row, int _col)
		{
			if ((_dataSource == null) || (_row < 0) || (_row >= _dataSource.List.Count))
				return "";
			DataRowView view = _dataSource.List[_row] as DataRowView;
			if (view == null)
				return "";
			object val = view[_col];
			return (val == null || val == DBNull.Value) ? "" : val.ToString();
		}

		/// <summary>
		/// Draws cell (_row, _col): the background, then the text; a value's edit box, while
		/// shown, lies over it. _readOnly is as the columns pass it and changes nothing here.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void DrawCell(Graphics _g, Rectangle _bounds, CurrencyManager _dataSource, int _row, int _col,
		                     Brush _backBrush, Brush _foreBrush, bool _alignToRight, bool _readOnly)
		{
			_g.FillRectangle(_backBrush, _bounds);
			using (StringFormat fmt = new StringFormat()) {
				fmt.Alignment = _alignToRight ? StringAlignment.Far : StringAlignment.Near;
				fmt.LineAlignment = StringAlignment.Center;
				fmt.FormatFlags = StringFormatFlags.NoWrap;
				fmt.Trimming = StringTrimming.EllipsisCharacter;
				_g.DrawString(CellText(_dataSource, _row, _col), Font, _foreBrush, _bounds, fmt);
			}
		}

		/// <summary>
		/// Writes the edited text of cell (_row, _col) to the field of that row of the shape.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public void SetEditText(CurrencyManager _dataSource, int _col, int _row)
		{
			if (shape == null)
				return;
			string field = CellText(_dataSource, _row, 0);
			if (GisDefs.IsStringEmpty(field))
				return;
			shape.SetField(field, CellText(_dataSource, _row, _col));
		}

		[CLSCompliant(false)]
		[ComVisible(false)]
		public class MetaClass : Borland.Delphi.ComponentClassType
		{
			public static MetaClass Instance = new MetaClass();

			public MetaClass()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ControlAttributes).TypeHandle;
			}

			public virtual object CreateInstance()
			{
				return new DRAROVEL_ControlAttributes();
			}
		}
	}
}
