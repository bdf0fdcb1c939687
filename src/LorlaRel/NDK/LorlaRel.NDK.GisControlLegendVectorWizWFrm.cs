namespace LorlaRel.NDK
{
	using System;
	using System.Data;
	using System.Drawing;
	using System.Runtime.CompilerServices;
	using System.Runtime.InteropServices;
	using System.Windows.Forms;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using LorlaRel.NDK.Units;
	using App.StringLists;

	#region DRAROVEL_ControlLegendVectorWiz

	[Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlLegendVectorWizWFrm")]

	/// <summary>
	///   Form for the legend vector rendering wizard.
	/// </summary>
	public partial class DRAROVEL_ControlLegendVectorWiz : Form
	{
		#region Private Declarations
		private  System.ComponentModel.Container components = null;
		#if CF
		#else
			private  System.Windows.Forms.Button btnCancel;
			private  System.Windows.Forms.Button btnHelp;
		#endif
		private  System.Windows.Forms.Panel panelAttributes;
		private  System.Windows.Forms.Label lblFormula;
		private  System.Windows.Forms.ComboBox cmbFormula;
		private  System.Windows.Forms.Panel panelMode;
		private  System.Windows.Forms.Label lblUnique;
		private  System.Windows.Forms.TextBox edtUnique;
		private  System.Windows.Forms.CheckBox chkLog;
		private  System.Windows.Forms.CheckBox chkAvg;
		private  System.Windows.Forms.Label lblMax;
		private  System.Windows.Forms.Label lblMin;
		private  DRAROVEL_SpinEdit edtCount ;
		private  DRAROVEL_SpinEdit edtMin ;
		private  DRAROVEL_SpinEdit edtMax ;
		private  System.Windows.Forms.Panel panelType;
		private  System.Windows.Forms.GroupBox grbVisible;
		private  System.Windows.Forms.RadioButton chkMarker;
		private  System.Windows.Forms.RadioButton chkLine;
		private  System.Windows.Forms.RadioButton chkArea;
		private  System.Windows.Forms.GroupBox grbValueType;
		private  System.Windows.Forms.RadioButton chkRangeValue;
		private  System.Windows.Forms.RadioButton chkRangeContinuous;
		private  System.Windows.Forms.RadioButton chkRangeSize;
		private  System.Windows.Forms.RadioButton chkRangeColor;
		private  System.Windows.Forms.RadioButton chkRangeOutlineWidth;
		private  System.Windows.Forms.RadioButton chkRangeOutlineColor;
		private  System.Windows.Forms.Button btnPrev;
		private  System.Windows.Forms.Button btnNext;
		private  System.Windows.Forms.Button btnApply;
		#endregion

		#region Internal Declarations
		/// <summary>
		///   Event for request the Help.
		/// </summary>
		protected internal DRAROVEL_HelpEvent pOnHelp ;
		internal DRAROVEL_LayerVector layer;
		internal DRAROVEL_ParamsList paramsList ;
		internal int wizType;
		internal object stateObject;
		internal object auxiliaryObject;
		internal int auxiliaryCount;
		internal bool quoteValues;
		internal DRAROVEL_VariantList uniqueValues;
		internal bool valueLimitReached;
		internal bool hasExtraLegend;
		internal DRAROVEL_ShapeType lType;
		#endregion // Internal Declarations

		#region Private Methods
		[MethodImpl(MethodImplOptions.NoInlining)]
		private void InitializeComponent()
		{
			#if CF
			#else
				this.btnCancel = new System.Windows.Forms.Button();
				this.btnHelp = new System.Windows.Forms.Button();
			#endif
			this.panelAttributes = new System.Windows.Forms.Panel();
			this.cmbFormula = new System.Windows.Forms.ComboBox();
			this.lblFormula = new System.Windows.Forms.Label();
			this.panelMode = new System.Windows.Forms.Panel();
			this.chkLog = new System.Windows.Forms.CheckBox();
			this.chkAvg = new System.Windows.Forms.CheckBox();
			this.lblMax = new System.Windows.Forms.Label();
			this.lblMin = new System.Windows.Forms.Label();
			this.lblUnique = new System.Windows.Forms.Label();
			this.edtUnique = new System.Windows.Forms.TextBox();
			this.chkRangeContinuous = new System.Windows.Forms.RadioButton();
			this.chkRangeValue = new System.Windows.Forms.RadioButton();
			this.panelType = new System.Windows.Forms.Panel();
			this.grbValueType = new System.Windows.Forms.GroupBox();
			this.chkRangeOutlineColor = new System.Windows.Forms.RadioButton();
			this.chkRangeOutlineWidth = new System.Windows.Forms.RadioButton();
			this.chkRangeColor = new System.Windows.Forms.RadioButton();
			this.chkRangeSize = new System.Windows.Forms.RadioButton();
			this.grbVisible = new System.Windows.Forms.GroupBox();
			this.chkArea = new System.Windows.Forms.RadioButton();
			this.chkLine = new System.Windows.Forms.RadioButton();
			this.chkMarker = new System.Windows.Forms.RadioButton();
			this.btnPrev = new System.Windows.Forms.Button();
			this.btnNext = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.panelAttributes.SuspendLayout();
			this.panelMode.SuspendLayout();
			this.panelType.SuspendLayout();
			this.grbValueType.SuspendLayout();
			this.grbVisible.SuspendLayout();
			this.SuspendLayout();

			#if CF
			#else
				this.btnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
				this.btnCancel.Location = new System.Drawing.Point(368, 8 );
				this.btnCancel.Name = "btnCancel";
				this.btnCancel.Size = new System.Drawing.Size(73, 25);
				this.btnCancel.TabIndex = 0;
				this.btnCancel.Text = "Cancel";
				this.btnCancel.Click += new EventHandler( btnCancelClick );

				this.btnHelp.Location = new System.Drawing.Point(368, 40 );
				this.btnHelp.Name = "btnHelp";
				this.btnHelp.Size = new System.Drawing.Size(73, 25);
				this.btnHelp.TabIndex = 1;
				this.btnHelp.Text = "Help";
				this.btnHelp.Click += new EventHandler( btnHelpClick );
			#endif

			this.panelAttributes.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle ;
			this.panelAttributes.Controls.Add( this.cmbFormula ) ;
			this.panelAttributes.Controls.Add( this.lblFormula ) ;
			this.panelAttributes.Location = new System.Drawing.Point(8, 8 );
			this.panelAttributes.Name = "panelAttributes";
			this.panelAttributes.Size = new System.Drawing.Size(353, 217 );
			this.panelAttributes.TabIndex = 2 ;

			this.cmbFormula.Location = new System.Drawing.Point(8, 32 );
			this.cmbFormula.Name = "cmbFormula" ;
			this.cmbFormula.Size = new System.Drawing.Size(337, 21 ) ;
			this.cmbFormula.TabIndex = 1 ;

			this.lblFormula.Location = new System.Drawing.Point(8, 16 ) ;
			this.lblFormula.Name = "lblFormula" ;
			this.lblFormula.Size = new System.Drawing.Size(336, 13 ) ;
			this.lblFormula.TabIndex = 0 ;
			this.lblFormula.Text = "Please select attribute for formula field";

			this.panelMode.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle ;
			this.panelMode.Controls.Add( this.chkLog ) ;
			this.panelMode.Controls.Add( this.chkAvg ) ;
			this.panelMode.Controls.Add( this.lblMax ) ;
			this.panelMode.Controls.Add( this.lblMin ) ;
			this.panelMode.Controls.Add( this.chkRangeContinuous ) ;
			this.panelMode.Controls.Add( this.edtUnique ) ;
			this.panelMode.Controls.Add( this.lblUnique ) ;
			this.panelMode.Controls.Add( this.chkRangeValue ) ;
			this.panelMode.Location = new System.Drawing.Point(488, 8 ) ;
			this.panelMode.Name = "panelMode" ;
			this.panelMode.Size = new System.Drawing.Size(353, 217 ) ;
			this.panelMode.TabIndex = 3 ;

			this.chkLog.Location = new System.Drawing.Point(208, 152 ) ;
			this.chkLog.Name = "chkLog" ;
			this.chkLog.Size = new System.Drawing.Size(137, 17 ) ;
			this.chkLog.TabIndex = 10 ;
			this.chkLog.Text = "Use 5 Logarithmic ranges";

			this.chkAvg.Location = new System.Drawing.Point(208, 112 ) ;
			this.chkAvg.Name = "chkAvg" ;
			this.chkAvg.Size = new System.Drawing.Size(137, 17 ) ;
			this.chkAvg.TabIndex = 8 ;
			this.chkAvg.Text = "Use average value";
			this.chkAvg.Click += new EventHandler( chkRangeContinuousClick );

			this.lblMax.Location = new System.Drawing.Point(208, 72 ) ;
			this.lblMax.Name = "lblMax" ;
			this.lblMax.Size = new System.Drawing.Size(67, 13 ) ;
			this.lblMax.TabIndex = 6 ;
			this.lblMax.Text = "Maximum value";

			this.lblMin.Location = new System.Drawing.Point(208, 32 ) ;
			this.lblMin.Name = "lblMin" ;
			this.lblMin.Size = new System.Drawing.Size(64, 13 ) ;
			this.lblMin.TabIndex = 4 ;
			this.lblMin.Text = "Minimum value";

			this.chkRangeContinuous.Location = new System.Drawing.Point(184, 8 ) ;
			this.chkRangeContinuous.Name = "chkRangeContinuous" ;
			this.chkRangeContinuous.Size = new System.Drawing.Size(161, 17 ) ;
			this.chkRangeContinuous.TabIndex = 3 ;
			this.chkRangeContinuous.Text = "Continuous value rendering";
			this.chkRangeContinuous.Click += new EventHandler( chkRangeContinuousClick );

			this.lblUnique.Location = new System.Drawing.Point(40, 32 ) ;
			this.lblUnique.Name = "lblUnique" ;
			this.lblUnique.Size = new System.Drawing.Size(81, 13 ) ;
			this.lblUnique.TabIndex = 1 ;
			this.lblUnique.Text = "Unique values";

			this.edtUnique.Location = new System.Drawing.Point(40, 48 ) ;
			this.edtUnique.Multiline = true ;
			this.edtUnique.Name = "edtUnique" ;
			this.edtUnique.ReadOnly = true ;
			this.edtUnique.RightToLeft = System.Windows.Forms.RightToLeft.No ;
			this.edtUnique.ScrollBars = System.Windows.Forms.ScrollBars.Vertical ;
			this.edtUnique.Size = new System.Drawing.Size(137, 113 ) ;
			this.edtUnique.TabIndex = 2 ;
			this.edtUnique.Text = "" ;

			this.chkRangeValue.Location = new System.Drawing.Point(16, 8 ) ;
			this.chkRangeValue.Name = "chkRangeValue" ;
			this.chkRangeValue.Size = new System.Drawing.Size(161, 17 ) ;
			this.chkRangeValue.TabIndex = 0 ;
			this.chkRangeValue.Text = "Unique value rendering";
			this.chkRangeValue.Click += new EventHandler( chkRangeValueClick );

			this.panelType.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle ;
			this.panelType.Controls.Add( this.grbValueType ) ;
			this.panelType.Controls.Add( this.grbVisible ) ;
			this.panelType.Location = new System.Drawing.Point(488, 232 ) ;
			this.panelType.Name = "panelType" ;
			this.panelType.Size = new System.Drawing.Size(353, 217 ) ;
			this.panelType.TabIndex = 4 ;

			this.grbValueType.Controls.Add( this.chkRangeOutlineColor ) ;
			this.grbValueType.Controls.Add( this.chkRangeOutlineWidth ) ;
			this.grbValueType.Controls.Add( this.chkRangeColor ) ;
			this.grbValueType.Controls.Add( this.chkRangeSize ) ;
			this.grbValueType.Location = new System.Drawing.Point(184, 8 ) ;
			this.grbValueType.Name = "grbValueType" ;
			this.grbValueType.Size = new System.Drawing.Size(153, 121 ) ;
			this.grbValueType.TabIndex = 1 ;
			this.grbValueType.TabStop = false ;
			this.grbValueType.Text = "Value to map" ;

			this.chkRangeOutlineColor.Location = new System.Drawing.Point(8, 96 ) ;
			this.chkRangeOutlineColor.Name = "chkRangeOutlineColor" ;
			this.chkRangeOutlineColor.Size = new System.Drawing.Size(137, 17 ) ;
			this.chkRangeOutlineColor.TabIndex = 3 ;
			this.chkRangeOutlineColor.Text = "Outline color";

			this.chkRangeOutlineWidth.Location = new System.Drawing.Point(8, 72 ) ;
			this.chkRangeOutlineWidth.Name = "chkRangeOutlineWidth" ;
			this.chkRangeOutlineWidth.Size = new System.Drawing.Size(137, 17 ) ;
			this.chkRangeOutlineWidth.TabIndex = 2 ;
			this.chkRangeOutlineWidth.Text = "Marker/Pen/Brush outline width";

			this.chkRangeColor.Checked = true ;
			this.chkRangeColor.Location = new System.Drawing.Point(8, 48 ) ;
			this.chkRangeColor.Name = "chkRangeColor" ;
			this.chkRangeColor.Size = new System.Drawing.Size(137, 17 ) ;
			this.chkRangeColor.TabIndex = 1 ;
			this.chkRangeColor.TabStop = true ;
			this.chkRangeColor.Text = "Marker/Pen/Brush color";

			this.chkRangeSize.Location = new System.Drawing.Point(8, 24 ) ;
			this.chkRangeSize.Name = "chkRangeSize" ;
			this.chkRangeSize.Size = new System.Drawing.Size(137, 17 ) ;
			this.chkRangeSize.TabIndex = 0 ;
			this.chkRangeSize.Text = "Marker/Pen/Brush size";

			this.grbVisible.Controls.Add( this.chkArea ) ;
			this.grbVisible.Controls.Add( this.chkLine ) ;
			this.grbVisible.Controls.Add( this.chkMarker ) ;
			this.grbVisible.Location = new System.Drawing.Point(16, 8 ) ;
			this.grbVisible.Name = "grbVisible" ;
			this.grbVisible.Size = new System.Drawing.Size(153, 121 ) ;
			this.grbVisible.TabIndex = 0 ;
			this.grbVisible.TabStop = false ;
			this.grbVisible.Text = "Shape type" ;

			this.chkArea.Location = new System.Drawing.Point(8, 72 ) ;
			this.chkArea.Name = "chkArea" ;
			this.chkArea.Size = new System.Drawing.Size(137, 17 ) ;
			this.chkArea.TabIndex = 2 ;
			this.chkArea.Text = "Area (brush) rendering";

			this.chkLine.Location = new System.Drawing.Point(8, 48 ) ;
			this.chkLine.Name = "chkLine" ;
			this.chkLine.Size = new System.Drawing.Size(137, 17 ) ;
			this.chkLine.TabIndex = 1 ;
			this.chkLine.Text = "Line (pen) rendering";

			this.chkMarker.Location = new System.Drawing.Point(8, 24 ) ;
			this.chkMarker.Name = "chkMarker" ;
			this.chkMarker.Size = new System.Drawing.Size(137, 17 ) ;
			this.chkMarker.TabIndex = 0 ;
			this.chkMarker.Text = "Marker rendering";

			#if CF
			#else
				this.btnPrev.Location = new System.Drawing.Point(200, 192 ) ;
				this.btnPrev.Name = "btnPrev" ;
				this.btnPrev.Size = new System.Drawing.Size(73, 25 ) ;
				this.btnPrev.TabIndex = 5 ;
				this.btnPrev.Text = "< Previous" ;
				this.btnPrev.Click += new EventHandler( btnPrevClick );

				this.btnNext.Location = new System.Drawing.Point(280, 192) ;
				this.btnNext.Name = "btnNext" ;
				this.btnNext.Size = new System.Drawing.Size(73, 25) ;
				this.btnNext.TabIndex = 6 ;
				this.btnNext.Text = "Next >" ;
				this.btnNext.Click += new EventHandler( btnNextClick );

				this.btnApply.Location = new System.Drawing.Point(280, 232) ;
				this.btnApply.Name = "btnApply" ;
				this.btnApply.Size = new System.Drawing.Size(73, 25) ;
				this.btnApply.TabIndex = 7 ;
				this.btnApply.Text = "Apply";
				this.btnApply.Click += new EventHandler( btnApplyClick );
			#endif

			this.AcceptButton = this.btnApply ;
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13) ;
			this.CancelButton = this.btnCancel ;
			this.ClientSize = new System.Drawing.Size(896, 462) ;
			#if CF
			#else
				this.Controls.Add( this.btnApply ) ;
				this.Controls.Add( this.btnNext ) ;
				this.Controls.Add( this.btnPrev ) ;
			#endif
			this.Controls.Add( this.panelType ) ;
			this.Controls.Add( this.panelMode ) ;
			this.Controls.Add( this.panelAttributes ) ;
			#if CF
			#else
				this.Controls.Add( this.btnHelp ) ;
				this.Controls.Add( this.btnCancel ) ;
			#endif
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.KeyPreview = true;
			this.Location = new System.Drawing.Point(115, 127) ;
			this.MaximizeBox = false ;
			this.MinimizeBox = false ;
			this.Name = "DRAROVEL_ControlLegendVectorWiz";
			this.ShowInTaskbar = false ;
			this.StartPosition = FormStartPosition.CenterScreen ;
			this.Text = "Render wizard";
			this.KeyDown                 += new KeyEventHandler( DRAROVEL_ControlLegendVectorWizKeyDown);
			this.Load                    += new EventHandler( DRAROVEL_ControlLegendVectorWizCreate);
			this.panelAttributes.ResumeLayout(false);
			this.panelMode.ResumeLayout(false);
			this.panelType.ResumeLayout(false);
			this.grbValueType.ResumeLayout(false);
			this.grbVisible.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnCancelClick(object _sender, EventArgs _e)
		{
			this.DialogResult = DialogResult.Cancel;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnHelpClick(object _sender, EventArgs _e)
		{
			if ( pOnHelp != null )
				pOnHelp( this, new DRAROVEL_HelpEventArgs(this.Name));
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnPrevClick(object _sender, EventArgs _e)
		{
			MovePrevious(_sender, _e);

			UpdateControlStates() ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnNextClick(object _sender, EventArgs _e)
		{
			MoveNext(_sender, _e);

			UpdateControlStates() ;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void btnApplyClick(object _sender, EventArgs _e)
		{
			DRAROVEL_ParamsSectionVector attr;
			DRAROVEL_ParamsList pParams;
			int iSel;
			int lp;
			System.Drawing.Color col;

			pParams = new DRAROVEL_ParamsList();
			try
			{
				pParams.Assign( paramsList ) ;
				iSel = pParams.Count - 1;
				if ( iSel >= 1 )
				{
					do
					{
						pParams.Selected = iSel;
						pParams.Delete();
						--iSel;
					}
					while (!( iSel == 0 )) ;
				}

				if ( chkRangeValue.Checked )
				{
					attr = (pParams[0] as DRAROVEL_ParamsSectionVector);
					attr.Visible = true ;
					attr.Render.Expression = "";
					for( iSel = 0; iSel <= uniqueValues.Count - 1; iSel++)
					{
						String sQueryNew = "";
						pParams.Add();
						attr = (pParams[pParams.Count - 1] as DRAROVEL_ParamsSectionVector);
						attr.Visible = true ;
						attr.Render.Expression = "";
                        if (quoteValues) {
                            sQueryNew = SysUtils.Format(GisResource.GIS_RS_LEGEND_WIZARD_QUERYUNIQUE,
                                                        new object[] { cmbFormula.Text,
                                                                       SysUtils.QuotedStr(System.Convert.ToString(uniqueValues[iSel]),
                                                                                          '\'') });
                        }
                        else {
                            sQueryNew = SysUtils.Format(GisResource.GIS_RS_LEGEND_WIZARD_QUERYCOUNT,
                                                        new object[] { cmbFormula.Text,
                                                                       GisDefs.DotFloatToStr(System.Convert.ToDouble(uniqueValues[iSel])) });
                        }

						lp = System.Math.Max(1, (iSel * 250) / uniqueValues.Count);
						col = System.Drawing.ColorTranslator.FromWin32((Borland.Delphi.Units.System.Random(255) << 16) +
						                                               (Borland.Delphi.Units.System.Random(255) << 8) +
						                                               Borland.Delphi.Units.System.Random(255));

						if ( chkMarker.Checked )
						{
							if ( chkRangeSize.Checked )
								attr.Marker.Size = lp + 15;
							else if ( chkRangeColor.Checked )
								attr.Marker.Color = col;
							else if ( chkRangeOutlineWidth.Checked )
								attr.Marker.OutlineWidth = lp;
							else if ( chkRangeOutlineColor.Checked )
								attr.Marker.OutlineColor = col;
							attr.Marker.ShowLegend = true;
						}
						else if ( chkLine.Checked )
						{
							if ( chkRangeSize.Checked )
								attr.Line.Width = lp;
							else if ( chkRangeColor.Checked )
								attr.Line.Color = col;
							else if ( chkRangeOutlineWidth.Checked )
								attr.Line.OutlineWidth = lp;
							else if ( chkRangeOutlineColor.Checked )
								attr.Line.OutlineColor = col;
							attr.Line.ShowLegend = true;
						}
						else if ( chkArea.Checked )
						{
							if ( chkRangeColor.Checked )
								attr.Area.Color = col;
							else if ( chkRangeOutlineWidth.Checked )
								attr.Area.OutlineWidth = lp;
							else if ( chkRangeOutlineColor.Checked )
								attr.Area.OutlineColor = col;
							attr.Area.ShowLegend = true;
						}
						attr.Legend = System.Convert.ToString(uniqueValues[iSel]) ;
						if ( Borland.Delphi.Units.System.CompareStrings(attr.Query, "") != 0 && Borland.Delphi.Units.System.CompareStrings(sQueryNew, "") != 0 )
							attr.Query = SysUtils.Format(GisResource.GIS_RS_LEGEND_WIZARD_MERGEQUETY, new object[] { attr.Query, sQueryNew }) ;
						else
							attr.Query = sQueryNew;
					}
					attr = (pParams[0] as DRAROVEL_ParamsSectionVector);
					if ( chkRangeSize.Checked )
					{
						if ( chkMarker.Checked )
							attr.Marker.Size = 150;
						else if ( chkLine.Checked )
							attr.Line.Width = 1;
					}
					else if ( chkRangeColor.Checked )
					{
						if ( chkMarker.Checked )
							attr.Marker.Color = System.Drawing.Color.Red;
						else if ( chkLine.Checked )
							attr.Line.Color = System.Drawing.Color.Black;
						else if ( chkArea.Checked )
							attr.Area.Color = System.Drawing.Color.Gray;
					}
					else if ( chkRangeOutlineWidth.Checked )
					{
						if ( chkMarker.Checked )
							attr.Marker.OutlineWidth = 0;
						else if ( chkLine.Checked )
							attr.Line.OutlineWidth = 0;
						else if ( chkArea.Checked )
							attr.Area.OutlineWidth = 1;
					}
					else if ( chkRangeOutlineColor.Checked )
					{
						if ( chkMarker.Checked )
							attr.Marker.OutlineColor = System.Drawing.Color.Black;
						else if ( chkLine.Checked )
							attr.Line.OutlineColor = System.Drawing.Color.Black;
						else if ( chkArea.Checked )
							attr.Area.OutlineColor = System.Drawing.Color.Black;
					}
					if ( chkMarker.Checked )
						attr.Marker.ShowLegend = (valueLimitReached || hasExtraLegend);
					else if ( chkLine.Checked )
						attr.Line.ShowLegend = (valueLimitReached || hasExtraLegend);
					else if ( chkArea.Checked )
						attr.Area.ShowLegend = (valueLimitReached || hasExtraLegend);
					attr.Legend = GisResource.GIS_RS_LEGEND_TEXT_OTHER;
				} // chkRangeValue.Checked
				else
				{
					attr = (pParams[pParams.Count - 1] as DRAROVEL_ParamsSectionVector);
					attr.Visible = true ;
					attr.Render.Expression = "";
					attr.Render.Expression = cmbFormula.Text;
					if ( chkAvg.Checked )
					{
						attr.Render.MinVal = GisDefs.DotStrToFloat(edtCount.Text);
						attr.Render.MaxVal = GisDefs.DotStrToFloat(edtMax.Text);
						if ( chkLog.Checked )
							attr.Render.Zones = -5;
						else
							attr.Render.Zones = 5;
						attr.Render.MinValEx = GisDefs.DotStrToFloat(edtMin.Text);
						attr.Render.MaxValEx = GisDefs.DotStrToFloat(edtCount.Text);
						if ( chkLog.Checked )
							attr.Render.ZonesEx = -5;
						else
							attr.Render.ZonesEx = 5;
					}
					else
					{
						attr.Render.MinVal = GisDefs.DotStrToFloat(edtMin.Text);
						attr.Render.MaxVal = GisDefs.DotStrToFloat(edtMax.Text);
						if ( chkLog.Checked )
							attr.Render.Zones = -5;
						else
							attr.Render.Zones = 5;
						attr.Render.MinValEx = 0;
						attr.Render.MaxValEx = 0;
						attr.Render.ZonesEx = 0;
					}
					lp = -268435455;
					col = System.Drawing.ColorTranslator.FromWin32(16382457);
					if ( chkMarker.Checked )
					{
						if ( chkRangeSize.Checked )
							attr.Marker.Size = lp + 15;
						else if ( chkRangeColor.Checked )
							attr.Marker.Color = col;
						else if ( chkRangeOutlineWidth.Checked )
							attr.Marker.OutlineWidth = lp;
						else if ( chkRangeOutlineColor.Checked )
							attr.Marker.OutlineColor = col;
						attr.Marker.ShowLegend = true;
					}
					else if ( chkLine.Checked )
					{
						if ( chkRangeSize.Checked )
							attr.Line.Width = lp;
						else if ( chkRangeColor.Checked )
							attr.Line.Color = col;
						else if ( chkRangeOutlineWidth.Checked )
							attr.Line.OutlineWidth = lp;
						else if ( chkRangeOutlineColor.Checked )
							attr.Line.OutlineColor = col;
						attr.Line.ShowLegend = true;
					}
					else if ( chkArea.Checked )
					{
						if ( chkRangeColor.Checked )
							attr.Area.Color = col;
						else if ( chkRangeOutlineWidth.Checked )
							attr.Area.OutlineWidth = lp;
						else if ( chkRangeOutlineColor.Checked )
							attr.Area.OutlineColor = col;
						attr.Area.ShowLegend = true;
					}
				} // !chkRangeValue.Checked
				paramsList.Assign( pParams) ;
			}
			finally
			{
				pParams.Free();
			}
			this.DialogResult = DialogResult.OK;
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DRAROVEL_ControlLegendVectorWizKeyDown(object _sender, KeyEventArgs _e)
		{
			if ( _e.KeyCode == Keys.Escape)
				btnCancelClick(_sender, _e);
			else if ( _e.KeyCode == Keys.Return)
				MoveNext(_sender, _e);
			else if ( _e.KeyCode == Keys.F1)
				btnHelpClick(_sender, _e);
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkRangeValueClick(object _sender, EventArgs _e)
		{
			UpdateControlStates();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void chkRangeContinuousClick(object _sender, EventArgs _e)
		{
			UpdateControlStates();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		private void DRAROVEL_ControlLegendVectorWizCreate(object _sender, EventArgs _e)
		{

		}		

		[MethodImpl(MethodImplOptions.NoInlining)]
		protected override void Dispose( bool Disposing )
		{
			object o;

			o = uniqueValues;
			GisDefs.FreeObject( ref o ) ;
			uniqueValues = o as DRAROVEL_VariantList;

			if( Disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( Disposing );
		}

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void UpdateControlStates()
        {
            switch (wizType) {
                case 0:
                    btnNext.Enabled = Borland.Delphi.Units.System.CompareStrings(cmbFormula.Text.Trim(), "") != 0;
                    break;
                case 1:
                    bool flag = chkRangeValue.Enabled;
                    lblUnique.Visible = flag;
                    edtUnique.Visible = flag;
                    flag = chkRangeValue.Checked;
                    lblUnique.Enabled = flag;
                    edtUnique.Enabled = flag;
                    flag = chkRangeContinuous.Enabled;
                    lblMin.Visible = flag;
                    edtMin.Visible = flag;
                    lblMax.Visible = flag;
                    edtMax.Visible = flag;
                    chkAvg.Visible = flag;
                    edtCount.Visible = chkAvg.Checked;
                    chkLog.Visible = flag;
                    flag = chkRangeContinuous.Checked;
                    lblMin.Enabled = flag;
                    edtMin.Enabled = flag;
                    lblMax.Enabled = flag;
                    edtMax.Enabled = flag;
                    chkAvg.Enabled = flag;
                    edtCount.Enabled = flag;
                    chkLog.Enabled = flag;
                    break;
                case 2:
                    RadioButton rb = chkMarker;
                    bool _bEnab = (layer.SupportedShapes & DRAROVEL_ShapeSet.gisShapeTypePoint) != 0 ||
                                    (layer.SupportedShapes & DRAROVEL_ShapeSet.gisShapeTypeMultiPoint) != 0;
                    rb.Enabled = _bEnab;
                    chkLine.Enabled = (layer.SupportedShapes & DRAROVEL_ShapeSet.gisShapeTypeArc) != 0;
                    chkArea.Enabled = (layer.SupportedShapes & DRAROVEL_ShapeSet.gisShapeTypePolygon) != 0;
                    RadioButton rb2 = chkRangeSize;
                    _bEnab = (chkMarker.Checked || chkLine.Checked);
                    rb2.Enabled = _bEnab;
                    break;
            }
            btnPrev.Enabled = wizType > 0;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MoveNext(object _sender, EventArgs _e)
        {
            StringListState state = default(StringListState);
            switch (wizType) {
                case 0:
                    prepareValueDistribution(this, ref state);
                    wizType++;
                    panelAttributes.Visible = false;
                    panelMode.Visible = true;
                    break;
                case 1:
                    switch (lType) {
                        case DRAROVEL_ShapeType.gisShapeTypePoint:
                        case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
                            chkMarker.Checked = true;
                            break;
                        case DRAROVEL_ShapeType.gisShapeTypeArc:
                            chkLine.Checked = true;
                            break;
                        case DRAROVEL_ShapeType.gisShapeTypePolygon:
                            chkArea.Checked = true;
                            break;
                    }
                    wizType++;
                    panelMode.Visible = false;
                    panelType.Visible = true;
                    btnNext.Visible = false;
                    btnApply.Visible = true;
                    break;
                default: break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void MovePrevious(object _sender, EventArgs _e)
        {
            switch (wizType) {
                case 0:
                    break;
                case 1:
                    wizType--;
                    panelMode.Visible = false;
                    panelAttributes.Visible = true;
                    break;
                case 2:
                    wizType--;
                    panelType.Visible = false;
                    panelMode.Visible = true;
                    btnApply.Visible = false;
                    btnNext.Visible = true;
                    break;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void CreateSpinEdits() {
            edtMin = new DRAROVEL_SpinEdit();
            edtMin.Increment = 0;
            edtMin.Location = new System.Drawing.Point(208, 48) ;
            edtMin.MinVal = -1e+308;
            edtMin.MaxVal = 1e+308;
            edtMin.Mode = DRAROVEL_SpinEditMode.spinVALUE;
            edtMin.Precision = 20;
            edtMin.Size = new System.Drawing.Size(121, 21) ;
            edtMin.TabIndex = 5 ;
            panelMode.Controls.Add( edtMin );

            edtMax = new DRAROVEL_SpinEdit();
            edtMax.Increment = 0;
            edtMax.Location = new System.Drawing.Point(208, 88) ;
            edtMax.MinVal = -1e+308;
            edtMax.MaxVal = 1e+308;
            edtMax.Mode = DRAROVEL_SpinEditMode.spinVALUE;
            edtMax.Precision = 20;
            edtMax.Size = new System.Drawing.Size(121, 21) ;
            edtMax.TabIndex = 7 ;
            panelMode.Controls.Add( edtMax );

            edtCount = new DRAROVEL_SpinEdit();
            edtCount.Increment = 0;
            edtCount.Location = new System.Drawing.Point(208, 128) ;
            edtCount.MinVal = -1e+308;
            edtCount.MaxVal = 1e+308;
            edtCount.Mode = DRAROVEL_SpinEditMode.spinVALUE;
            edtCount.Precision = 20;
            edtCount.Size = new System.Drawing.Size(121, 21) ;
            edtCount.TabIndex = 9 ;
            panelMode.Controls.Add( edtCount );
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void InitializeLocalization() {
            uniqueValues = new DRAROVEL_VariantList();
            wizType = 0;
            Font = new Font( Font.Name, Font.Size, Font.Style, Font.Unit, (byte)GisResource.GisLocalizedCharset(), Font.GdiVerticalFont );
            Text = GisResource.GIS_RS_LEGEND_WIZARD_RENDER;
            btnHelp.Text = GisResource.GIS_RS_BTN_HELP;
            btnCancel.Text = GisResource.GIS_RS_BTN_CANCEL;
            btnApply.Text = GisResource.GIS_RS_BTN_APPLY;
            btnNext.Text = GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_BTN_NEXT);
            btnPrev.Text = GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_BTN_PREVIOUS);
            lblFormula.Text = GisResource.GIS_RS_LEGEND_WIZARD_FORMULA;
            chkRangeValue.Text = GisResource.GIS_RS_LEGEND_WIZARD_RDBUNIQUE;
            chkRangeContinuous.Text = GisResource.GIS_RS_LEGEND_WIZARD_RDBCONTINOUS;
            lblUnique.Text = GisResource.GIS_RS_LEGEND_WIZARD_LBLUNIQUE;
            lblMin.Text = GisResource.GIS_RS_LEGEND_WIZARD_LBLMIN;
            lblMax.Text = GisResource.GIS_RS_LEGEND_WIZARD_LBLMAX;
            chkAvg.Text = GisResource.GIS_RS_LEGEND_WIZARD_CHKAVG;
            chkLog.Text = GisResource.GIS_RS_LEGEND_WIZARD_CHKLOG;
            grbVisible.Text = GisResource.GIS_RS_LEGEND_WIZARD_GRPSHAPE;
            grbValueType.Text = GisResource.GIS_RS_LEGEND_WIZARD_GRPVALUE;
            chkMarker.Text = GisResource.GIS_RS_LEGEND_WIZARD_RDBMARKER;
            chkLine.Text = GisResource.GIS_RS_LEGEND_WIZARD_RDBLINE;
            chkArea.Text = GisResource.GIS_RS_LEGEND_WIZARD_RDBAREA;
            chkRangeSize.Text = GisResource.GIS_RS_LEGEND_WIZARD_RBDSIZE;
            chkRangeColor.Text = GisResource.GIS_RS_LEGEND_WIZARD_RBDCOLOR;
            chkRangeOutlineWidth.Text = GisResource.GIS_RS_LEGEND_WIZARD_OUTLINEWIDTH;
            chkRangeOutlineColor.Text = GisResource.GIS_RS_LEGEND_WIZARD_OUTLINECOLOR;
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private static int AddUniqueValue([In] DRAROVEL_ControlLegendVectorWiz _wizard,
                                          [In] ref StringListState _state, [In][Variant] object _val ) {
            int result;
            int i = 0;
            string s;

            s = System.Convert.ToString(_val);
            if (!_state.Items.Find(s, ref i)) {
                if (_state.Items.Count < 99) {
                    _state.Items.Add(s);
                    _wizard.uniqueValues.Add(_val);
                }
                else
                    _wizard.valueLimitReached = true;
            }
            result = _wizard.uniqueValues.Count;
            return result;
        }

        /// <summary>
        /// Reads the values of the chosen field (cmbFormula) from every shape of the layer: the
        /// distinct ones go to uniqueValues through AddUniqueValue (at most 99, then
        /// valueLimitReached), and the numeric ones give the minimum, maximum and mean shown in
        /// edtMin, edtMax and edtCount for ranges. Any value that is not a number makes the
        /// unique-value queries quote their values. edtUnique shows the number of distinct values.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void prepareValueDistribution([In] DRAROVEL_ControlLegendVectorWiz _wizard,
                                                     [In] ref StringListState _state) {
            double min = double.MaxValue;
            double max = double.MinValue;
            double sum = 0;
            int count = 0;
            string field = _wizard.cmbFormula.Text;

            _wizard.uniqueValues.Clear();
            _wizard.valueLimitReached = false;
            _wizard.quoteValues = false;
            _state.Items = new TStringList();
            _state.Items.Sorted = true;
            try {
                for (DRAROVEL_Shape shp = _wizard.layer.FindFirst(GisDefs.GisWholeWorld());
                     shp != null; shp = _wizard.layer.FindNext()) {
                    object val = shp.GetField(field);
                    if ((val == null) || (val is System.DBNull))
                        continue;
                    AddUniqueValue(_wizard, ref _state, val);
                    if ((val is string) || (val is bool) || (val is System.DateTime)) {
                        _wizard.quoteValues = true;
                        continue;
                    }
                    double d;
                    try {
                        d = System.Convert.ToDouble(val, System.Globalization.CultureInfo.InvariantCulture);
                    }
                    catch (System.Exception) {
                        _wizard.quoteValues = true;
                        continue;
                    }
                    min = System.Math.Min(min, d);
                    max = System.Math.Max(max, d);
                    sum += d;
                    count++;
                }
            }
            finally {
                _state.Items.Free();
                _state.Items = null;
            }
            if (count > 0) {
                _wizard.edtMin.Value = min;
                _wizard.edtMax.Value = max;
                _wizard.edtCount.Value = sum / count;
            }
            _wizard.edtUnique.Text = _wizard.uniqueValues.Count.ToString();
        }

		#endregion // Private Methods

		#region Public Methods
		
		/// <summary>
		///   Constructs a rendering wizard form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DRAROVEL_ControlLegendVectorWiz()
			: base()
		{
			InitializeComponent();
			CreateSpinEdits();
			InitializeLocalization();
		}

		[MethodImpl(MethodImplOptions.NoInlining)]
		static DRAROVEL_ControlLegendVectorWiz()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(GisControlLegendVectorWizWFrm).TypeHandle);
		}

		/// <summary>Frees the dialog (Delphi Free).</summary>
		public void Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}

		/// <summary>
		///   Executes modal form.
		/// </summary>
		[MethodImpl(MethodImplOptions.NoInlining)]
		public DialogResult Execute( [In] DRAROVEL_LayerVector _layer,
											[In] DRAROVEL_ShapeType _type,
											[In] DRAROVEL_ParamsList _params,
											[In] DRAROVEL_HelpEvent _onhelp )
		{

            DRAROVEL_LayerVector layerVector;
            int i;
            TStringList fieldList;

			layer = _layer;
            cmbFormula.Font = new Font(cmbFormula.Font.Name, cmbFormula.Font.Size, cmbFormula.Font.Style, cmbFormula.Font.Unit, _layer.GdiCharset, cmbFormula.Font.GdiVerticalFont); 
            edtUnique.Font = new Font(edtUnique.Font.Name, edtUnique.Font.Size, edtUnique.Font.Style, edtUnique.Font.Unit, _layer.GdiCharset, edtUnique.Font.GdiVerticalFont); 
			if ( (int) _type == (int) DRAROVEL_ShapeType.gisShapeTypeUnknown )
				lType = layer.DefaultShapeType;
			else
				lType = _type;
			paramsList = _params;
			pOnHelp = _onhelp ;
			#if CF
			#else
				btnHelp.Visible = (pOnHelp != null);
			#endif

            fieldList = new TStringList();
			try 
			{
                fieldList.Text = ""; //clear the list
                layerVector = layer;
                for (i = 0; i <= layerVector.Fields.Count - 1; i++) {
                    if (!layerVector.FieldInfo(i).Deleted &&
                            !layerVector.FieldInfo(i).Hidden &&
                            !layerVector.FieldInfo(i).FileFormat)
                        fieldList.Add(GisDefs.NormalizedSQLName(layerVector.FieldInfo(i).NewName));
                }
                DataTable joinTable;
                bool fatt = false;
                if (!fatt && (layerVector.JoinDB != null)) {
                    fatt = true;
                    for (i = 0; i <= layerVector.JoinDB.FieldCount - 1; i++) {
                        if (GisDefs.JoinFieldInfo(layerVector.JoinDB.Fields[i]))
                            fieldList.Add(GisDefs.ToJoinFieldName(layerVector.JoinDB.Fields[i].DisplayName));
                    }
                }
                if (!fatt && (layerVector.JoinNET != null)) {
                    fatt = true;
                    joinTable = (DataTable)layerVector.JoinNET;
                    for (i = 0; i <= joinTable.Columns.Count - 1; i++) {
                        if (GisDefs.JoinFieldInfo(joinTable.Columns[i].DataType))
                            fieldList.Add(GisDefs.ToJoinFieldName(joinTable.Columns[i].ColumnName));
                    }
                }
                if (!fatt && (layerVector.JoinADO != null)) {
                    for (i = 0; i <= layerVector.JoinADO.Fields.Count - 1; i++) {
                        if (GisDefs.JoinFieldInfo(layerVector.JoinADO.Fields[i]))
                            fieldList.Add(GisDefs.ToJoinFieldName(layerVector.JoinADO.Fields[i].Name));
                    }
                }
                cmbFormula.Font = new Font(cmbFormula.Font.Name, cmbFormula.Font.Size, cmbFormula.Font.Style, cmbFormula.Font.Unit, layer.GdiCharset, cmbFormula.Font.GdiVerticalFont);
                cmbFormula.Items.Clear();
                for (i = 0; i <= fieldList.Count - 1; i++) {
                    cmbFormula.Items.Add(fieldList.get_Strings(i));
                }
                if (cmbFormula.Items.Count > 0)
                    cmbFormula.SelectedIndex = System.Math.Min(0, cmbFormula.Items.Count - 1);
            }
            finally {
                fieldList.Free();
            }
            panelMode.Visible = false ;
            panelMode.Left = panelAttributes.Left;
            panelMode.Top = panelAttributes.Top;

            panelType.Visible = false ;
            panelType.Left = panelAttributes.Left;
            panelType.Top = panelAttributes.Top;

            btnApply.Visible = false ;
            btnApply.Left = btnNext.Left;
            btnApply.Top = btnNext.Top;

            this.ClientSize = new System.Drawing.Size(btnCancel.Left + btnCancel.Width + panelAttributes.Left,
                                                        panelAttributes.Top + panelAttributes.Height + panelAttributes.Top) ;
            UpdateControlStates();

            DialogResult result;
            result = ShowDialog();
			return result;
		}

		#endregion // Public Methods

		[ComVisible(false)]
		[CLSCompliant(false)]
        public class WizardFactory : Borland.Delphi.ComponentClassType
		{
			public static WizardFactory Instance;

			[MethodImpl(MethodImplOptions.NoInlining)]
			public WizardFactory() : base()
			{
				FInstanceTypeHandle = typeof(DRAROVEL_ControlLegendVectorWiz).TypeHandle;
			}

			[MethodImpl(MethodImplOptions.NoInlining)]
			static WizardFactory() 
			{
				Instance = new WizardFactory();
				System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ControlLegendVectorWiz).TypeHandle);
			}

			[MethodImpl(MethodImplOptions.NoInlining)] 
			public virtual object CreateInstance()
			{
				object result;
				result = new DRAROVEL_ControlLegendVectorWiz();
				return result;
			}
		}
    }

#endregion
} // LorlaRel.NDK
