namespace LorlaRel.NDK
{
	/// <summary>
	///   Dialog BMP Legend legend.
	/// </summary>
	/// <remarks>
	///   Dialog for changing legend style BMP.
	/// </remarks>
	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlLegendBMPWinForm")]
#if !CS_EXECUTABLE
	public class DRAROVEL_ControlLegendBMP : System.Windows.Forms.Form
#else
	internal class DRAROVEL_ControlLegendBMP : System.Windows.Forms.Form
#endif
	{
		private System.ComponentModel.Container components;
		private System.Windows.Forms.Panel pnlBox;
		private System.Windows.Forms.PictureBox bmpExample;
		private System.Windows.Forms.Button btnSelect;
		private System.Windows.Forms.Button btnOk;
		private System.Windows.Forms.Button btnCancel;
		private System.Windows.Forms.Button btnReset;
		private System.Windows.Forms.Button btnHelp;
		private System.Windows.Forms.OpenFileDialog dlgFile;
		private System.Windows.Forms.Label lblNoImage;
		internal DRAROVEL_Bitmap bitmap = null;
		protected internal DRAROVEL_HelpEvent pOnHelp;

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			this.pnlBox = new System.Windows.Forms.Panel();
			this.lblNoImage = new System.Windows.Forms.Label();
			this.bmpExample = new System.Windows.Forms.PictureBox();
			this.btnSelect = new System.Windows.Forms.Button();
			this.btnOk = new System.Windows.Forms.Button();
			this.btnCancel = new System.Windows.Forms.Button();
			this.btnReset = new System.Windows.Forms.Button();
			this.btnHelp = new System.Windows.Forms.Button();
			this.dlgFile = new System.Windows.Forms.OpenFileDialog();
			this.pnlBox.SuspendLayout();
			this.SuspendLayout();
			this.pnlBox.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.pnlBox.Controls.Add(this.lblNoImage);
			this.pnlBox.Controls.Add(this.bmpExample);
			this.pnlBox.DockPadding.All = 1;
			this.pnlBox.Location = new System.Drawing.Point(8, 8);
			this.pnlBox.Name = "pnlBox";
			this.pnlBox.Size = new System.Drawing.Size(153, 137);
			this.pnlBox.TabIndex = 5;
			this.lblNoImage.Dock = System.Windows.Forms.DockStyle.Fill;
			this.lblNoImage.Location = new System.Drawing.Point(1, 1);
			this.lblNoImage.Name = "lblNoImage";
			this.lblNoImage.Size = new System.Drawing.Size(149, 133);
			this.lblNoImage.TabIndex = 1;
			this.lblNoImage.Text = "no image";
			this.lblNoImage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.bmpExample.Dock = System.Windows.Forms.DockStyle.Fill;
			this.bmpExample.Location = new System.Drawing.Point(1, 1);
			this.bmpExample.Name = "bitmapShow";
			this.bmpExample.Size = new System.Drawing.Size(149, 133);
			this.bmpExample.TabIndex = 0;
			this.bmpExample.TabStop = false;
			this.btnSelect.Location = new System.Drawing.Point(8, 152);
			this.btnSelect.Name = "btnSelect";
			this.btnSelect.Size = new System.Drawing.Size(75, 21);
			this.btnSelect.TabIndex = 1;
			this.btnSelect.Text = "&Select...";
			this.btnSelect.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnSelect.Click += new System.EventHandler(this.btnSelect_OnClick);
			this.btnOk.DialogResult = System.Windows.Forms.DialogResult.OK;
			this.btnOk.Location = new System.Drawing.Point(168, 8);
			this.btnOk.Name = "btnOk";
			this.btnOk.Size = new System.Drawing.Size(75, 25);
			this.btnOk.TabIndex = 3;
			this.btnOk.Text = "OK";
			this.btnOk.Click += new System.EventHandler(this.btnOk_OnClick);
			this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.btnCancel.Location = new System.Drawing.Point(168, 40);
			this.btnCancel.Name = "btnCancel";
			this.btnCancel.Size = new System.Drawing.Size(75, 25);
			this.btnCancel.TabIndex = 0;
			this.btnCancel.Text = "&Cancel";
			this.btnCancel.Click += new System.EventHandler(this.btnCancel_OnClick);
			this.btnReset.Location = new System.Drawing.Point(88, 152);
			this.btnReset.Name = "btnReset";
			this.btnReset.Size = new System.Drawing.Size(75, 21);
			this.btnReset.TabIndex = 2;
			this.btnReset.Text = "R&eset";
			this.btnReset.TextAlign = System.Drawing.ContentAlignment.BottomCenter;
			this.btnReset.Click += new System.EventHandler(this.btnReset_OnClick);
			this.btnHelp.Location = new System.Drawing.Point(168, 72);
			this.btnHelp.Name = "btnHelp";
			this.btnHelp.Size = new System.Drawing.Size(75, 25);
			this.btnHelp.TabIndex = 4;
			this.btnHelp.Text = "He&lp";
			this.btnHelp.Click += new System.EventHandler(this.btnHelp_OnClick);
			this.dlgFile.Filter = "Bitmap files|*.bmp";
			AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.ClientSize = new System.Drawing.Size(249, 182);
			this.Controls.Add(this.btnHelp);
			this.Controls.Add(this.btnReset);
			this.Controls.Add(this.btnCancel);
			this.Controls.Add(this.btnOk);
			this.Controls.Add(this.btnSelect);
			this.Controls.Add(this.pnlBox);
			FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(374, 362);
			MaximizeBox = false;
			MinimizeBox = false;
			this.Name = "DRAROVEL_ControlLegendBMP";
			ShowInTaskbar = false;
			StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "GisControlLegendBMP";
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.DRAROVEL_ControlLegendBMP_OnKeyDown);
			this.Load += new System.EventHandler(this.DRAROVEL_ControlLegendBMP_OnLoad);
			this.Leave += new System.EventHandler(this.DRAROVEL_ControlLegendBMP_OnLeave);
			this.pnlBox.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DRAROVEL_ControlLegendBMP_OnLoad(object a, System.EventArgs b)
		{
			this.Font = new System.Drawing.Font(this.Font.Name, this.Font.Size, this.Font.Style, this.Font.Unit, (byte)(int)LorlaRel.NDK.Units.GisResource.GisLocalizedCharset(), this.Font.GdiVerticalFont);
			this.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_DLGBITMAP;
			btnOk.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_OK;
			btnCancel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_CANCEL;
			btnHelp.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_HELP;
			btnCancel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_CANCEL;
			btnReset.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_RESET;
			btnSelect.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_SELECT;
			lblNoImage.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_NONE;
			dlgFile.Filter = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_DLGBITMAP_FILTER;
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DRAROVEL_ControlLegendBMP_OnLeave(object a, System.EventArgs b)
		{
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void DRAROVEL_ControlLegendBMP_OnKeyDown(object a, System.Windows.Forms.KeyEventArgs b)
		{
			if (b.KeyCode == System.Windows.Forms.Keys.Escape)
			{
				// Esc key
				btnCancel_OnClick(this, b);
			}
			else if (b.KeyCode == System.Windows.Forms.Keys.Return)
			{
				// Enter key
				btnOk_OnClick(this, b);
			}
			else if (b.KeyCode == System.Windows.Forms.Keys.F1)
			{
				// Help F1
				btnHelp_OnClick(this, b);
			}
		}

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnSelect_OnClick(object sender, System.EventArgs e)
		{
			if (dlgFile.ShowDialog() == System.Windows.Forms.DialogResult.OK)
				try
				{
					var _bitmap = new DRAROVEL_Bitmap(); var bitmap = _bitmap;
					try
					{
						bitmap.LoadFromFile(dlgFile.FileName);
						setBitmap(bitmap);
					}
					finally
					{
						bitmap.Free();
					}
				}
				catch (System.Exception ex)
				{
					Borland.Delphi.Units.System.ExceptionObject = ex;
					// ignore
					setBitmap(null);
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
		} // btnSelect_OnClick

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnOk_OnClick(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.OK;
		} // btnOk_OnClick

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnCancel_OnClick(object sender, System.EventArgs e)
		{
			this.DialogResult = System.Windows.Forms.DialogResult.Cancel;
		} // btnCancel_OnClick

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnReset_OnClick(object sender, System.EventArgs e)
		{
			setBitmap(null);
		} // btnReset_OnClick

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		private void btnHelp_OnClick(object sender, System.EventArgs e)
		{
			if (this.pOnHelp != null)
			{
				this.pOnHelp(this, new DRAROVEL_HelpEventArgs(this.Name));
			}
		} // btnHelp_OnClick

		/// <summary>
		///   Clean up any resources being used 
		/// </summary>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected override void Dispose(bool Disposing)
		{
			if (Disposing && this.components != null)
			{
				this.components.Dispose();
			}
			base.Dispose(Disposing);
		} // Dispose

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		protected internal void setBitmap([System.Runtime.InteropServices.In] DRAROVEL_Bitmap _value)
		{
			if (bitmap != null)
			{
				object tempRef_FreeObject = bitmap;
				LorlaRel.NDK.Units.GisDefs.FreeObject(ref tempRef_FreeObject);
				bitmap = tempRef_FreeObject as DRAROVEL_Bitmap;
			}
			if (_value == null)
			{
				lblNoImage.Visible = true;
				bmpExample.Visible = false;
				bmpExample.Image = null;
			}
			else
			{
				bitmap = new DRAROVEL_Bitmap(_value);
				lblNoImage.Visible = false;
				bmpExample.Visible = true;
				bmpExample.Image = bitmap.Bitmap;
				bmpExample.Update();
			}
		} // setBitmap

		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public DRAROVEL_ControlLegendBMP() : base()
		{
			InitializeComponent();
		}

		/// <summary>
		///   Create and execute dialog and set its properties.
		/// </summary>
		/// <param name="_path">
		///   "" if exist unknown
		/// </param>
		/// <param name="_onhelp">
		///   callback to call if help button press
		/// </param>
		/// <returns>
		///   OK - if user approved
		/// </returns>
		[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
		public System.Windows.Forms.DialogResult Execute([System.Runtime.InteropServices.In] string _path, [System.Runtime.InteropServices.In]  DRAROVEL_HelpEvent _onhelp)
		{
			System.Windows.Forms.DialogResult result = default(System.Windows.Forms.DialogResult);
			pOnHelp = _onhelp;
			btnHelp.Visible = pOnHelp != null;
			dlgFile.FileName = _path;
			var _bitmap = new DRAROVEL_Bitmap(); var bitmap = _bitmap;
			try
			{
				try
				{
					if (Borland.Delphi.Units.System.CompareStrings(_path, System.String.Empty) != 0)
					{
						bitmap.LoadFromFile(_path);
						setBitmap(bitmap);
					}
					else
					{
						setBitmap(null);
					}
				}
				catch (System.Exception ex)
				{
					Borland.Delphi.Units.System.ExceptionObject = ex;
					// ignore
					setBitmap(null);
					Borland.Delphi.Units.System.ExceptionObject = null;
				}
			}
			finally
			{
				bitmap.Free();
			}
			result = ShowDialog();
			return result;
		} // Execute

		/// <summary>
		///   Bitmap.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public LorlaRel.NDK.DRAROVEL_Bitmap Bitmap
		{
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			get
			{
				return bitmap;
			}
			[System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
			[param: System.Runtime.InteropServices.In]
			set
			{
				setBitmap(value);
			}
		}
	} // DRAROVEL_ControlLegendBMP
} // namespace LorlaRel.NDK
