/*
 * Runs a modal dialog for adding, modifying or deleting one attribute field of a vector layer,
 * with controls for name, type, width and decimal places. A caller invokes ShowAdd, ShowModify or
 * ShowDelete. Each sets EditMode and Layer, fills EditedField (defaults for add, a copy of the
 * layer's field otherwise), pushes it to the controls through CopyFieldToControls and shows the
 * dialog. Every edit runs ControlChanged, which reapplies the per-type width and decimal limits
 * and enables Ok only for a nonblank name with valid spins. OkClick writes the controls back into
 * EditedField, renaming where needed so the name is unique in the layer, and the caller then reads
 * the result through XField.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using LorlaRel.NDK;

namespace LorlaRel.NDK
{
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlAttributesWinForm")]
	public class DRAROVEL_ControlAttributesFrm : System.Windows.Forms.Form
	{
		private System.ComponentModel.Container components;
		private Label lblName;
		private Label lblType;
		private Label lblWidth;
		private Label lblDecimal;
		private TextBox edtName;
		private ComboBox cmbType;
		private Button btnCancel;
		private Button btnOk;
		private Button btnHelp;
		/// <summary>
		/// The two spin edits are built in InitializeSpinEdits rather than InitializeComponent, so
		/// they exist only after the constructor has run both methods.
		/// </summary>
		internal DRAROVEL_SpinEdit SpinWidth;
		internal DRAROVEL_SpinEdit SpinDecimal;
		/// <summary>
		/// Working copy of the field that the dialog edits and returns through XField; it is
		/// created in InitializeSpinEdits and freed in Dispose.
		/// </summary>
		internal DRAROVEL_FieldInfo EditedField;
		/// <summary>
		/// Set to 0 by ShowAdd, 1 by ShowModify and 2 by ShowDelete; OkClick uses 0 to always check
		/// the name for collisions.
		/// </summary>
		internal int EditMode;
		internal DRAROVEL_LayerVector Layer;
		/// <summary>
		/// Help callback passed to the Show methods; when it is null the Help button is hidden and
		/// HelpClick does nothing.
		/// </summary>
		protected internal DRAROVEL_HelpEvent fnHelp;
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.lblName = new Label();
			this.lblType = new Label();
			this.lblWidth = new Label();
			this.lblDecimal = new Label();
			this.edtName = new TextBox();
			this.cmbType = new ComboBox();
			this.btnCancel = new Button();
			this.btnOk = new Button();
			this.btnHelp = new Button();
			this.SuspendLayout();
			this.lblName.Location = new System.Drawing.Point(8, 8);
			this.lblName.Name = "lblName";
			this.lblName.Size = new System.Drawing.Size(38, 13);
			this.lblName.TabIndex = 0;
			this.lblName.Text = "Name:";
			this.lblType.Location = new System.Drawing.Point(128, 8);
			this.lblType.Name = "lblType";
			this.lblType.Size = new System.Drawing.Size(34, 13);
			this.lblType.TabIndex = 2;
			this.lblType.Text = "Type:";
			this.lblWidth.Location = new System.Drawing.Point(200, 8);
			this.lblWidth.Name = "lblFactor";
			this.lblWidth.Size = new System.Drawing.Size(38, 13);
			this.lblWidth.TabIndex = 4;
			this.lblWidth.Text = "Width:";
			this.lblDecimal.Location = new System.Drawing.Point(248, 8);
			this.lblDecimal.Name = "lblDecimal";
			this.lblDecimal.Size = new System.Drawing.Size(48, 13);
			this.lblDecimal.TabIndex = 6;
			this.lblDecimal.Text = "Decimal:";
			this.edtName.AutoSize = false;
			this.edtName.Location = new System.Drawing.Point(8, 24);
			this.edtName.Name = "edtName";
			this.edtName.Size = new System.Drawing.Size(121, 21);
			this.edtName.TabIndex = 1;
			this.edtName.Text = "";
			this.edtName.TextChanged += new System.EventHandler(this.ControlChanged);
			this.cmbType.DropDownStyle = ComboBoxStyle.DropDownList;
			this.cmbType.Location = new System.Drawing.Point(128, 24);
			this.cmbType.Name = "cmbType";
			this.cmbType.Size = new System.Drawing.Size(73, 21);
			this.cmbType.TabIndex = 3;
			this.cmbType.SelectedIndexChanged += new System.EventHandler(this.ControlChanged);
			this.btnCancel.DialogResult = DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(144, 56);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(73, 25);
			this.btnCancel.TabIndex = 10;
			this.btnCancel.Text = "Cancel";
			this.btnCancel.Click += new System.EventHandler(this.CancelClick);
			this.btnOk.DialogResult = DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(224, 56);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(73, 25);
			this.btnOk.TabIndex = 9;
			this.btnOk.Text = "Ok";
			this.btnOk.Click += new System.EventHandler(this.OkClick);
			this.btnHelp.Location = new System.Drawing.Point(8, 56);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(73, 25);
			this.btnHelp.TabIndex = 8;
			this.btnHelp.Text = "Help";
			this.btnHelp.Click += new System.EventHandler(this.HelpClick);
			this.AcceptButton = this.btnOk;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(307, 88);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.cmbType);
			this.Controls.Add(this.edtName);
			this.Controls.Add(this.lblDecimal);
			this.Controls.Add(this.lblWidth);
			this.Controls.Add(this.lblType);
			this.Controls.Add(this.lblName);
			this.FormBorderStyle = FormBorderStyle.FixedDialog;
			this.Location = new System.Drawing.Point(359, 254);
			this.Name = "DRAROVEL_ControlAttributesFrm";
			this.StartPosition = FormStartPosition.CenterScreen;
			this.Text = "Modify Field";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.FormKeyDown);
			this.ResumeLayout(false);
		}
		/// <summary>
		/// Maps Escape, Return and F1 to the Cancel, Ok and Help handlers and marks the key
		/// handled; any other key is left to normal processing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void FormKeyDown(object sender, KeyEventArgs e)
		{
			if (e.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				this.CancelClick(sender, e);
				e.Handled = true;
			}
			else
			{
				if (e.KeyCode == System.Windows.Forms.Keys.Return)
				{
					this.OkClick(sender, e);
					e.Handled = true;
				}
				else
				{
					if (e.KeyCode == System.Windows.Forms.Keys.F1)
					{
						this.HelpClick(sender, e);
						e.Handled = true;
					}
				}
			}
		}
		
		
		/// <summary>
		/// Handler shared by the name box, type combo and both spins, so any edit revalidates the
		/// whole dialog.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void ControlChanged(object sender, System.EventArgs e)
		{
			// Limits are applied first, so the Valid checks below see the ranges for the currently
			// selected type.
			this.UpdateFieldTypeLimits();
			// Ok is enabled only when the trimmed name is not empty and both spins report a valid
			// value; a name of only spaces counts as empty.
			this.btnOk.Enabled = ((Borland.Delphi.Units.System.CompareStrings(Borland.Vcl.Units.SysUtils.Trim(this.edtName.Text), "") == 0) || (!this.SpinWidth.Valid() || !this.SpinDecimal.Valid()) ? false : true);
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void CancelClick(object sender, System.EventArgs e)
		{
			// Escape reaches this handler through FormKeyDown, so the Enabled check keeps the key
			// from cancelling while the button is disabled.
			if (this.btnCancel.Enabled)
			{
				base.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			}
		}
		
		
		/// <summary>
		/// Copies the controls back into EditedField; btnOk's DialogResult of OK then closes the
		/// dialog.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void OkClick(object sender, System.EventArgs e)
		{
			int num = 0;
			string value = Borland.Vcl.Units.SysUtils.Trim(this.edtName.Text);
			// Case-insensitive test of whether the typed name still equals the field's current new
			// name.
			bool flag = Borland.Vcl.Units.SysUtils.CompareText(value, this.EditedField.NewName) == 0;
			this.EditedField.NewName = value;
			// The collision search runs when adding, or when a modified name differs from the old
			// one; an unchanged name in modify mode keeps its own entry in the layer from being
			// counted as a clash.
			if (!flag || this.EditMode == 0)
			{
				// The bare name is checked first, and then suffixes from _0 upward. Example: with
				// "Area" and "Area_0" taken, the loop sets "Area_0" (num becomes 1), finds it,
				// sets "Area_1" and stops.
				while (this.Layer.FindField(this.EditedField.NewName) >= 0)
				{
					this.EditedField.NewName = Borland.Vcl.Units.SysUtils.Format("%s_%d", new object[]
					{
						value,
						num
					});
					num++;
				}
			}
			// The combo index is cast straight to DRAROVEL_FieldType, so the item order added in
			// InitializeSpinEdits must match the enum order: string, number, float, boolean, date.
			this.EditedField.FieldType = (DRAROVEL_FieldType)((byte)this.cmbType.SelectedIndex);
			// Spin values are doubles, so they are rounded to whole widths and decimal counts.
			this.EditedField.NewWidth = (int)System.Math.Round(this.SpinWidth.Value);
			this.EditedField.NewDecimal = (int)System.Math.Round(this.SpinDecimal.Value);
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void HelpClick(object sender, System.EventArgs e)
		{
			if (this.fnHelp != null)
			{
				// The form's Name is passed as the help context.
				this.fnHelp(this, new DRAROVEL_HelpEventArgs(this.Name));
			}
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool Disposing)
		{
			// FreeObject takes an object by reference, so the field goes through a local and
			// whatever the call leaves there is cast back into EditedField.
			object tObject = this.EditedField;
			LorlaRel.NDK.Units.GisDefs.FreeObject(ref tObject);
			this.EditedField = (tObject as DRAROVEL_FieldInfo);
			if (Disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(Disposing);
		}
		
		
		/// <summary>
		/// Called once from the constructor after InitializeComponent. It creates both spins,
		/// applies localized captions and the localized charset font, fills the type list and
		/// allocates EditedField.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void InitializeSpinEdits()
		{
			this.SpinWidth = new DRAROVEL_SpinEdit();
			this.SpinWidth.ForeColor = System.Drawing.Color.Red;
			this.SpinWidth.Increment = 1.0;
			this.SpinWidth.Location = new System.Drawing.Point(200, 24);
			// Initial range for the default number type; UpdateFieldTypeLimits replaces it
			// whenever the type changes.
			this.SpinWidth.MaxVal = 19.0;
			this.SpinWidth.MinVal = 1.0;
			this.SpinWidth.Mode = DRAROVEL_SpinEditMode.spinVALUE;
			this.SpinWidth.Precision = 0;
			this.SpinWidth.Size = new System.Drawing.Size(49, 21);
			(this.SpinWidth).TabIndex = 5;
			this.SpinWidth.TextChanged += new System.EventHandler(this.ControlChanged);
			this.Controls.Add(this.SpinWidth);
			this.SpinDecimal = new DRAROVEL_SpinEdit();
			this.SpinDecimal.Increment = 1.0;
			this.SpinDecimal.Location = new System.Drawing.Point(248, 24);
			this.SpinDecimal.MaxVal = 18.0;
			this.SpinDecimal.Mode = DRAROVEL_SpinEditMode.spinVALUE;
			this.SpinDecimal.Precision = 0;
			this.SpinDecimal.Size = new System.Drawing.Size(49, 21);
			(this.SpinDecimal).TabIndex = 7;
			this.SpinDecimal.TextChanged += new System.EventHandler(this.ControlChanged);
			this.Controls.Add(this.SpinDecimal);
			// Rebuilds the form font from the name box font with the charset from
			// GisLocalizedCharset, so localized captions render in that charset.
			base.Font = new System.Drawing.Font(this.edtName.Font.Name, this.edtName.Font.Size, this.edtName.Font.Style, this.edtName.Font.Unit, unchecked((byte)LorlaRel.NDK.Units.GisResource.GisLocalizedCharset()), this.edtName.Font.GdiVerticalFont);
			this.lblName.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_LBLNAME;
			this.lblType.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_LBLTYPE;
			// Keep this order in step with DRAROVEL_FieldType; OkClick and UpdateFieldTypeLimits read
			// the selected index as the type.
			this.cmbType.Items.Add(LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_CMBTYPE_STRING);
			this.cmbType.Items.Add(LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_CMBTYPE_NUMBER);
			this.cmbType.Items.Add(LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_CMBTYPE_FLOAT);
			this.cmbType.Items.Add(LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_CMBTYPE_BOOLEAN);
			this.cmbType.Items.Add(LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_CMBTYPE_DATE);
			this.lblWidth.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_LBLWIDTH;
			this.lblDecimal.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_LBLDECIMAL;
			this.btnOk.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_OK;
			this.btnCancel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_CANCEL;
			this.btnHelp.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_HELP;
			this.EditedField = new DRAROVEL_FieldInfo();
		}
		
		
		/// <summary>
		/// Copies every property of the layer's field into the form's own EditedField (XField
		/// returns it), so edits do not touch the layer's object. If the name is not found,
		/// EditedField keeps its earlier contents.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void LoadFieldInfo([System.Runtime.InteropServices.In] DRAROVEL_LayerVector layer, [System.Runtime.InteropServices.In] string name)
		{
			DRAROVEL_FieldInfo draroVel_FieldInfo = null;
			int num = layer.FindField(name);
			if (num >= 0)
			{
				draroVel_FieldInfo = layer.FieldInfo(num);
				// Fields flagged FileFormat cannot be edited here; an EGIS_Exception with the
				// read-only message and the field name is thrown before the dialog is shown.
				if (draroVel_FieldInfo.FileFormat)
				{
					throw new EGIS_Exception(LorlaRel.NDK.Units.GisResource.GIS_RS_ERR_FIELDREADONLY, name, 0);
				}
				this.XField.Deleted = draroVel_FieldInfo.Deleted;
				this.XField.Saved = draroVel_FieldInfo.Saved;
				this.XField.FieldType = draroVel_FieldInfo.FieldType;
				this.XField.Name = draroVel_FieldInfo.Name;
				this.XField.Width = draroVel_FieldInfo.Width;
				this.XField.Decimal = draroVel_FieldInfo.Decimal;
				this.XField.NewName = draroVel_FieldInfo.NewName;
				this.XField.NewWidth = draroVel_FieldInfo.NewWidth;
				this.XField.NewDecimal = draroVel_FieldInfo.NewDecimal;
				this.XField.Binary = draroVel_FieldInfo.Binary;
				this.XField.ExportName = draroVel_FieldInfo.ExportName;
				this.XField.Hidden = draroVel_FieldInfo.Hidden;
				this.XField.ReadOnly = draroVel_FieldInfo.ReadOnly;
				this.XField.FileFormat = draroVel_FieldInfo.FileFormat;
			}
		}
		
		
		/// <summary>
		/// Setting the name and type fires their change events, and ControlChanged is also called
		/// explicitly so the limits for the type are in place before the spin values are assigned.
		/// Limits are then applied again so the loaded values get clamped, for example a decimal
		/// count above the new maximum.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void CopyFieldToControls()
		{
			this.edtName.Text = this.EditedField.NewName;
			// The enum value is used as the combo index, which depends on the item order set in
			// InitializeSpinEdits.
			this.cmbType.SelectedIndex = ((sbyte)((byte)this.EditedField.FieldType));
			this.ControlChanged(this, new System.EventArgs());
			this.SpinWidth.Value = this.EditedField.NewWidth;
			this.SpinDecimal.Value = this.EditedField.NewDecimal;
			this.UpdateFieldTypeLimits();
		}
		
		
		/// <summary>
		/// Sets the enabled state, range and forced values of the width and decimal spins from the
		/// selected type. An index outside the five types changes nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		internal void UpdateFieldTypeLimits()
		{
			switch ((DRAROVEL_FieldType)((byte)this.cmbType.SelectedIndex))
			{
			case DRAROVEL_FieldType.gisFieldTypeString:
				// Width controls follow edtName.Enabled, so in delete mode, where the name box is
				// disabled, they are disabled too.
				this.lblWidth.Enabled = this.edtName.Enabled;
				this.SpinWidth.Enabled = this.edtName.Enabled;
				this.lblDecimal.Enabled = false;
				this.SpinDecimal.Enabled = false;
				this.SpinWidth.MinVal = 1.0;
				this.SpinWidth.MaxVal = 254.0;
				this.SpinDecimal.MinVal = 0.0;
				this.SpinDecimal.MaxVal = 0.0;
				this.SpinDecimal.Value = 0.0;
				return;
			case DRAROVEL_FieldType.gisFieldTypeNumber:
				this.lblWidth.Enabled = this.edtName.Enabled;
				this.SpinWidth.Enabled = this.edtName.Enabled;
				this.lblDecimal.Enabled = this.edtName.Enabled;
				this.SpinDecimal.Enabled = this.edtName.Enabled;
				this.SpinWidth.MinVal = 1.0;
				this.SpinWidth.MaxVal = 19.0;
				if (this.SpinWidth.Value > 19.0)
				{
					this.SpinWidth.Value = 19.0;
				}
				this.SpinDecimal.MinVal = 0.0;
				// The decimal maximum is the width, capped at 19, minus 2, and never below 0.
				// Example: width 10 gives 8, and width 1 gives max(0, -1) = 0.
				this.SpinDecimal.MaxVal = System.Math.Max(0L, System.Math.Min(19L, (long)System.Math.Round(this.SpinWidth.Value)) - 2L);
				// A decimal value left over from a wider field is pulled down to the new maximum.
				if (this.SpinDecimal.Value > this.SpinDecimal.MaxVal)
				{
					this.SpinDecimal.Value = this.SpinDecimal.MaxVal;
					return;
				}
				break;
			// The float, boolean and date cases lock both spins to a fixed width (8, 1 and 8) with
			// zero decimals.
			case DRAROVEL_FieldType.gisFieldTypeFloat:
				this.lblWidth.Enabled = false;
				this.SpinWidth.Enabled = false;
				this.lblDecimal.Enabled = false;
				this.SpinDecimal.Enabled = false;
				this.SpinWidth.MinVal = 8.0;
				this.SpinWidth.MaxVal = 8.0;
				this.SpinDecimal.MinVal = 0.0;
				this.SpinDecimal.MaxVal = 0.0;
				this.SpinWidth.Value = 8.0;
				this.SpinDecimal.Value = 0.0;
				return;
			case DRAROVEL_FieldType.gisFieldTypeBoolean:
				this.lblWidth.Enabled = false;
				this.SpinWidth.Enabled = false;
				this.lblDecimal.Enabled = false;
				this.SpinDecimal.Enabled = false;
				this.SpinWidth.MinVal = 1.0;
				this.SpinWidth.MaxVal = 1.0;
				this.SpinDecimal.MinVal = 0.0;
				this.SpinDecimal.MaxVal = 0.0;
				this.SpinWidth.Value = 1.0;
				this.SpinDecimal.Value = 0.0;
				return;
			case DRAROVEL_FieldType.gisFieldTypeDate:
				this.lblWidth.Enabled = false;
				this.SpinWidth.Enabled = false;
				this.lblDecimal.Enabled = false;
				this.SpinDecimal.Enabled = false;
				this.SpinWidth.MinVal = 8.0;
				this.SpinWidth.MaxVal = 8.0;
				this.SpinDecimal.MinVal = 0.0;
				this.SpinDecimal.MaxVal = 0.0;
				this.SpinWidth.Value = 8.0;
				this.SpinDecimal.Value = 0.0;
				return;
			default:
				return;
			}
		}
		
		
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_ControlAttributesFrm()
		{
			this.InitializeComponent();
			this.InitializeSpinEdits();
		}
		
		
		/// <summary>
		/// Prepares a new string field with the localized default name and width 64 and shows the
		/// dialog. With a null layer it returns DialogResult.None and shows nothing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Windows.Forms.DialogResult ShowAdd([System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer, [System.Runtime.InteropServices.In] DRAROVEL_HelpEvent _help)
		{
			System.Windows.Forms.DialogResult none = System.Windows.Forms.DialogResult.None;
			this.EditMode = 0;
			if (_layer != null)
			{
				this.Layer = _layer;
				this.fnHelp = _help;
				this.btnHelp.Visible = (this.fnHelp != null);
				this.lblName.Enabled = true;
				// The name box takes the layer's GDI charset so field names display in the layer's
				// encoding.
				this.edtName.Font = new System.Drawing.Font(this.edtName.Font.Name, this.edtName.Font.Size, this.edtName.Font.Style, this.edtName.Font.Unit, _layer.GdiCharset, this.edtName.Font.GdiVerticalFont);
				this.edtName.Enabled = true;
				this.lblType.Enabled = true;
				this.cmbType.Enabled = true;
				this.EditedField.NewName = LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_NEWFIELD;
				this.EditedField.FieldType = DRAROVEL_FieldType.gisFieldTypeString;
				// Width 64 lies within the 1..254 string range; the decimal count is forced to 0
				// by the string limits.
				this.EditedField.NewWidth = 64;
				this.CopyFieldToControls();
				this.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_ADD;
				none = this.ShowDialog();
			}
			return none;
		}
		
		
		/// <summary>
		/// Loads the named field and shows the dialog with the type combo disabled, so only the
		/// name, width and decimals can change. A null layer returns None without showing.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Windows.Forms.DialogResult ShowModify([System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] DRAROVEL_HelpEvent _help)
		{
			System.Windows.Forms.DialogResult none = System.Windows.Forms.DialogResult.None;
			this.EditMode = 1;
			if (_layer != null)
			{
				this.Layer = _layer;
				this.fnHelp = _help;
				this.btnHelp.Visible = (this.fnHelp != null);
				this.lblName.Enabled = true;
				this.edtName.Font = new System.Drawing.Font(this.edtName.Font.Name, this.edtName.Font.Size, this.edtName.Font.Style, this.edtName.Font.Unit, _layer.GdiCharset, this.edtName.Font.GdiVerticalFont);
				this.edtName.Enabled = true;
				this.lblType.Enabled = false;
				this.cmbType.Enabled = false;
				// LoadFieldInfo may throw for a read-only field, in which case the dialog is never
				// shown.
				this.LoadFieldInfo(_layer, _name);
				this.CopyFieldToControls();
				this.Text = Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_MODIFY, new object[]
				{
					_name
				});
				none = this.ShowDialog();
			}
			return none;
		}
		
		
		/// <summary>
		/// Shows the named field with the name and type disabled; through UpdateFieldTypeLimits the
		/// width and decimal spins are disabled as well, so the dialog serves only to confirm.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Windows.Forms.DialogResult ShowDelete([System.Runtime.InteropServices.In] DRAROVEL_LayerVector _layer, [System.Runtime.InteropServices.In] string _name, [System.Runtime.InteropServices.In] DRAROVEL_HelpEvent _help)
		{
			System.Windows.Forms.DialogResult none = System.Windows.Forms.DialogResult.None;
			this.EditMode = 2;
			if (_layer != null)
			{
				this.Layer = _layer;
				this.fnHelp = _help;
				this.btnHelp.Visible = (this.fnHelp != null);
				this.lblName.Enabled = false;
				this.edtName.Font = new System.Drawing.Font(this.edtName.Font.Name, this.edtName.Font.Size, this.edtName.Font.Style, this.edtName.Font.Unit, _layer.GdiCharset, this.edtName.Font.GdiVerticalFont);
				this.edtName.Enabled = false;
				this.lblType.Enabled = false;
				this.cmbType.Enabled = false;
				this.LoadFieldInfo(_layer, _name);
				this.CopyFieldToControls();
				this.Text = Borland.Vcl.Units.SysUtils.Format(LorlaRel.NDK.Units.GisResource.GIS_RS_ATTRIBUTES_DLG_DELETE, new object[]
				{
					_name
				});
				none = this.ShowDialog();
			}
			return none;
		}
		
		
		/// <summary>
		/// Gives callers the edited field after the dialog closes; it is the same object as
		/// EditedField, not a copy.
		/// </summary>
		[Browsable(false)]
		public DRAROVEL_FieldInfo XField
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return this.EditedField;
			}
		}

		/// <summary>
		/// Forces the class constructor of the GisControlAttributesWinForm unit type to run before
		/// this form is used.
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		static DRAROVEL_ControlAttributesFrm()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlAttributesWinForm).TypeHandle);
		}

		
		/// <summary>
		/// Factory object recording this form's type handle so forms can be created from a class
		/// reference.
		/// </summary>
		[System.Runtime.InteropServices.ComVisible(false), System.CLSCompliant(false)]
		public class ControlAttributesFrmFactory : Borland.Delphi.ComponentClassType
		{
			public static DRAROVEL_ControlAttributesFrm.ControlAttributesFrmFactory Instance;

			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public ControlAttributesFrmFactory()
			{
				base.FInstanceTypeHandle = typeof(DRAROVEL_ControlAttributesFrm).TypeHandle;
			}

		
			/// <summary>
			/// Creates the single shared Instance and makes sure the form's own class constructor
			/// has run.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			static ControlAttributesFrmFactory()
			{
				DRAROVEL_ControlAttributesFrm.ControlAttributesFrmFactory.Instance = new DRAROVEL_ControlAttributesFrm.ControlAttributesFrmFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ControlAttributesFrm).TypeHandle);
			}

			/// <summary>
			/// Returns a new dialog each time, built by the constructor that runs
			/// InitializeComponent and then InitializeSpinEdits.
			/// </summary>
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			public virtual object CreateForm()
			{
				object result = new DRAROVEL_ControlAttributesFrm();
				return result;
			}
		}
	}
}
