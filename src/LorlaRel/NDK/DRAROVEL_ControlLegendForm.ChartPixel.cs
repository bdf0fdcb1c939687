/*
 * Moves values between this legend form's controls and a layer's parameter objects: the label
 * settings in VectorParams.Labels, the chart settings in VectorParams.Chart and
 * VectorParams.Render.Chart, and the colour and grid settings in PixelParams.Pixel. Each Load
 * method fills controls between BeginBusy and EndBusy. The chart and pixel loads then call their
 * matching Save method from a finally block, which writes the controls back. The label, chart and
 * pixel save methods copy control values into the params only when IsIdle() returns false. They
 * refresh enabled states and the layer display whether or not they copied anything. Combo indices
 * map to enums by byte casts, and the band combos store a band number offset by one. The
 * Initialize methods only set captions from resource strings.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using LorlaRel.NDK.Units;
using LorlaRel.NDK;
using Borland.Delphi;
using Borland.Vcl;

namespace  LorlaRel.NDK
{
    public partial class DRAROVEL_ControlLegendForm: System.Windows.Forms.Form
    {
        /// <summary>
        /// Copies the label controls into VectorParams.Labels when IsIdle() returns false. Then, in
        /// every case, it re-checks the field buttons against the stored params, recomputes which
        /// controls are enabled, redraws the colour and bitmap buttons, and calls UpdateLayerStyle
        /// and OnParamsSerialChanged. Its (object, EventArgs) signature matches a standard change
        /// handler.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void  ApplyLabelSettings(object   a, System.EventArgs    b                                 )
               {
                   if (!IsIdle())
                   {
                   DRAROVEL_ParamsLabel o_params__ = VectorParams.Labels;

                   // Spin values are rounded to the nearest integer with Math.Round's default
                   // to-even rule, so 4.5 gives 4 and 5.5 gives 6.
                   o_params__.Width                   = (int)System.Math.Round(spinLegendPadding.Value);
                   o_params__.Height                  = (int)System.Math.Round(spinLegendSpacing.Value);

                   // When the auto box is checked, a fixed constant colour is stored instead of
                   // the colour kept in previewRenderButton.Tag. In the other case the Tag must
                   // hold a boxed Color, or the unboxing cast throws.
                   if (checkPreviewAuto.Checked)
                      o_params__.Color                = GisDefs.ConvertColor( (TColor)0x00F9F9F9
                                                   );
                   else
                      o_params__.Color                = (Color)previewRenderButton.Tag;

                   // A non-empty string in previewSaveButton.Tag is used as a bitmap file path;
                   // otherwise the stored fill bitmap is cleared.
                   if (Borland.Delphi.Units.System.CompareStrings(previewSaveButton.Tag as String,  "" ) != 0 )
		 {
                      DRAROVEL_Bitmap bitmap = new DRAROVEL_Bitmap();
                      // The temporary bitmap is freed in finally whether LoadFromFile or
                      // AssignBitmap succeeds or throws. An exception still leaves the method, so
                      // none of the settings below are written.
                      try
                      {
                        bitmap.LoadFromFile( previewSaveButton.Tag as String );

                        o_params__.AssignBitmap( bitmap );
                      }
                      finally
                      {
                        object bitmap_obj = bitmap;
                        GisDefs.FreeObject( ref bitmap_obj );
                      }

		 }
	      else
		          o_params__.Bitmap               = null;

                   // The combo's item order must match DRAROVEL_BrushStyle. With no selection, -1
                   // passes through the unchecked byte cast as 255.
                   o_params__.Pattern                 = (DRAROVEL_BrushStyle)(byte)comboPreviewFormat.SelectedIndex;
                   o_params__.Font                    = new Font(previewCopyButton.Font.Name, previewCopyButton.Font.Size, previewCopyButton.Font.Style, previewCopyButton.Font.Unit, previewCopyButton.Font.GdiCharSet, previewCopyButton.Font.GdiVerticalFont);
                   o_params__.FontColor               = previewCopyButton.ForeColor;
                   o_params__.Field                   = comboPreviewQuality.Text;
                   o_params__.Value                   = textPreviewPath.Text;

                   // spinPreviewHeight holds the angle in degrees; multiplying by pi/180 stores
                   // radians, so 90 becomes about 1.5708.
                   double  angleDegrees = spinPreviewHeight.Value;
                   double  angleRadians = ( angleDegrees ) * 0.017453292519943295;
                   
                   o_params__.Rotate                  = angleRadians;

                   // Each checked box overwrites Position, so if several are checked the last one
                   // in this list wins, checkOptionTen over all the others. With none checked,
                   // Position keeps its earlier value.
                   if (checkOptionOne.Checked)
                       o_params__.Position            = DRAROVEL_LabelPositions.gisLabelPositionUpLeft;
                   if (checkOptionTwo.Checked)
                       o_params__.Position            = DRAROVEL_LabelPositions.gisLabelPositionUpCenter;
                   if (checkOptionThree.Checked)
                       o_params__.Position            = DRAROVEL_LabelPositions.gisLabelPositionUpRight;
                   if (checkOptionFour.Checked)
                       o_params__.Position            = DRAROVEL_LabelPositions.gisLabelPositionMiddleLeft;
                   if (checkOptionFive.Checked)
                       o_params__.Position              = DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter;
                   if (checkOptionSix.Checked)
                       o_params__.Position            = DRAROVEL_LabelPositions.gisLabelPositionMiddleRight;
                   if (checkOptionSeven.Checked)
                       o_params__.Position            = DRAROVEL_LabelPositions.gisLabelPositionDownLeft;
                   if (checkOptionEight.Checked)
                       o_params__.Position            = DRAROVEL_LabelPositions.gisLabelPositionDownCenter;
                   if (checkOptionNine.Checked)
                       o_params__.Position            = DRAROVEL_LabelPositions.gisLabelPositionDownRight;
                   if (checkOptionTen.Checked)
                       o_params__.Position            = DRAROVEL_LabelPositions.gisLabelPositionFlow;

                   // Unlike the position boxes, this else-if chain takes the first checked radio
                   // button: radioAlignLeft gives Single and radioAlignBottom gives Follow. With
                   // none checked, Alignment keeps its earlier value.
                   if (radioAlignLeft.Checked)
                       o_params__.Alignment          = DRAROVEL_LabelAlignment.gisLabelAlignmentSingle;
                   else if (radioAlignCenter.Checked)
                       o_params__.Alignment          = DRAROVEL_LabelAlignment.gisLabelAlignmentLeftJustify;
                   else if (radioAlignRight.Checked)
                       o_params__.Alignment          = DRAROVEL_LabelAlignment.gisLabelAlignmentCenter;
                   else if (radioAlignTop.Checked)
                       o_params__.Alignment          = DRAROVEL_LabelAlignment.gisLabelAlignmentRightJustify;
                   else if (radioAlignBottom.Checked)
                       o_params__.Alignment          = DRAROVEL_LabelAlignment.gisLabelAlignmentFollow;

                   o_params__.Allocator               = checkAboutShow.Checked;
                   // Duplicates is the inverse of the box: a checked checkOptionEleven stores
                   // false.
                   o_params__.Duplicates             = !checkOptionEleven.Checked;
                   // The combo order must match DRAROVEL_PenStyle, the same byte-cast rule as the
                   // pattern combo.
                   o_params__.OutlineStyle            = (DRAROVEL_PenStyle)(byte)comboExportFormat.SelectedIndex;

                   // The fixed constant replaces the spin value when checkExportEmbed is checked.
                   // SaveChartParams and LoadChartParams use the same constant for chart Size.
                   if (checkExportEmbed.Checked)
                       o_params__.OutlineWidth        = -268435455;
                   else
                       o_params__.OutlineWidth        = (int)System.Math.Round(spinLegendOffset.Value);

                   // Same colour rule as the fill: the constant when the box is checked, otherwise
                   // the Color boxed in exportBrowseButton.Tag.
                   if (checkExportTransparent.Checked)
                      o_params__.OutlineColor         = GisDefs.ConvertColor( (TColor)0x00F9F9F9
                                                   );
                   else
                      o_params__.OutlineColor         = (Color)exportBrowseButton.Tag;

                   // The outline bitmap path comes from exportStartButton.Tag and is handled like
                   // the fill bitmap above, with the temporary bitmap freed in finally.
                   if (Borland.Delphi.Units.System.CompareStrings(exportStartButton.Tag as String,  "" ) != 0 )
		 {
                      DRAROVEL_Bitmap bitmap = new DRAROVEL_Bitmap();
                      try
                      {
                        bitmap.LoadFromFile( exportStartButton.Tag as String );

                        o_params__.AssignOutlineBitmap( bitmap );
                      }
                      finally
                      {
                        object bitmap_obj = bitmap;
                        GisDefs.FreeObject( ref bitmap_obj );
                      }

		 }
	      else
		          o_params__.OutlineBitmap        = null;

                   // Same byte-cast rule as the fill pattern combo: no selection stores 255.
                   o_params__.OutlinePattern          = (DRAROVEL_BrushStyle)(byte)comboExportSize.SelectedIndex;
                   o_params__.SmartSize              = (int)System.Math.Round(spinPreviewWidth.Value);
                   o_params__.SmartSizeField        = comboPrintOrientation.Text;
                   o_params__.ShowLegend              = checkOptionTwelve.Checked;
                   o_params__.Visible                 = checkOptionThirteen.Checked;
                   }


                // From here on the code runs whether or not the params were written, so the field
                // buttons and enabled states follow the current VectorParams.Labels.
                if (fieldButtonLegend != null)
                   fieldButtonLegend.CheckField( VectorParams.Labels.ColorEx        ,  false,  true );        
                if (fieldButtonPreview != null)
                   fieldButtonPreview.CheckField( VectorParams.Labels.OutlineColorEx        ,  false,  true );        
                 
                if (fieldButtonKey != null)
                   fieldButtonKey.CheckField( VectorParams.Labels.FontColorEx       ,  false,  true );        
                if (fieldButtonExport != null)
                   fieldButtonExport.CheckField( VectorParams.Labels.PositionEx );        
                if (fieldButtonPrint != null)
                   fieldButtonPrint.CheckField( VectorParams.Labels.RotateEx, false );

               // hasLabel is true when either Field or Value is non-empty, because the two are
               // joined before the comparison. For example, Field "" and Value "x" give "x", so
               // hasLabel is true.
               bool hasLabel = Borland.Delphi.Units.System.CompareStrings(VectorParams.Labels.Field + VectorParams.Labels.Value,  "" ) != 0 ;
               DRAROVEL_ParamsLabel labelParams = VectorParams.Labels;
               // notFollow is false only for Follow alignment, which disables every position box
               // except the middle-centre one.
               bool notFollow = DRAROVEL_LabelAlignment.gisLabelAlignmentFollow != labelParams.Alignment;
               // ActiveLayer must be a DRAROVEL_LayerVector here; the result of the cast is
               // dereferenced directly.
               bool supportsArcs = ((ActiveLayer as DRAROVEL_LayerVector).SupportedShapes & DRAROVEL_ShapeSet.gisShapeTypeArc) != 0;

                // Nine of the ten position boxes need a label and non-Follow alignment.
                // checkOptionFive, which sets MiddleCenter, needs only a label, so it stays usable
                // under Follow.
                checkOptionOne.Enabled               = hasLabel && notFollow;
                checkOptionTwo.Enabled               = hasLabel && notFollow;
                checkOptionThree.Enabled              = hasLabel && notFollow;
                checkOptionFour.Enabled            = hasLabel && notFollow;
                checkOptionFive.Enabled              = hasLabel;
                checkOptionSix.Enabled             = hasLabel && notFollow;
                checkOptionSeven.Enabled               = hasLabel && notFollow;
                checkOptionEight.Enabled              = hasLabel && notFollow;
                checkOptionNine.Enabled             = hasLabel && notFollow;
                checkOptionTen.Enabled           = hasLabel && notFollow;
                fieldButtonExport.Enabled              = hasLabel && notFollow;
                // The colour field buttons are also disabled while the matching auto box is
                // checked, since the constant colour is stored then.
                fieldButtonLegend.Enabled               = hasLabel && notFollow && !checkPreviewAuto.Checked;
                fieldButtonPreview.Enabled        = hasLabel && notFollow && !checkExportTransparent.Checked;
                fieldButtonKey.Enabled            = hasLabel && notFollow;
                radioAlignLeft.Enabled             = hasLabel;
                radioAlignCenter.Enabled           = hasLabel;
                radioAlignRight.Enabled           = hasLabel;
                radioAlignTop.Enabled          = hasLabel;
                // radioAlignBottom sets Follow alignment and is offered only when the active
                // layer's supported shapes include arcs.
                radioAlignBottom.Enabled           = hasLabel && supportsArcs;
                checkAboutShow.Enabled             = hasLabel;
                checkOptionEleven.Enabled              = hasLabel;
                labelPreviewBackground.Enabled          = hasLabel;
                spinLegendPadding.Enabled         = hasLabel;
                labelPreviewWidth.Enabled             = hasLabel;
                spinLegendSpacing.Enabled             = hasLabel;
                // The fill colour controls are usable only when there is no fill bitmap and the
                // auto box is unchecked. checkPreviewAuto itself only needs the bitmap to be
                // absent.
                labelPreviewHeight.Enabled                 = hasLabel && VectorParams.Labels.Bitmap == null && !checkPreviewAuto.Checked;
                previewRenderButton.Enabled                 = hasLabel && VectorParams.Labels.Bitmap == null && !checkPreviewAuto.Checked;
                checkPreviewAuto.Enabled           = hasLabel && VectorParams.Labels.Bitmap == null;
                labelPreviewDpi.Enabled              = hasLabel;
                previewSaveButton.Enabled         = hasLabel;
                labelPreviewMargin.Enabled      = hasLabel && VectorParams.Labels.Bitmap == null;
                comboPreviewFormat.Enabled      = hasLabel && VectorParams.Labels.Bitmap == null;
                labelPreviewBorder.Enabled                 = hasLabel;
                previewCopyButton.Enabled               = hasLabel;
                // The Field combo and its caption are enabled only while the Value text is empty,
                // whatever hasLabel is. The Value box and its caption are always enabled, so a
                // label can be started when both are empty.
                labelPreviewNote.Enabled         = Borland.Delphi.Units.System.CompareStrings(textPreviewPath.Text,  "" ) == 0;
                comboPreviewQuality.Enabled              = Borland.Delphi.Units.System.CompareStrings(textPreviewPath.Text,  "" ) == 0;
                labelPreviewCaption.Enabled                  = ( true);
                textPreviewPath.Enabled                = ( true);
                labelExportFormat.Enabled          = hasLabel;
                comboExportFormat.Enabled         = hasLabel;
                labelExportPath.Enabled             = hasLabel;
                spinLegendOffset.Enabled          = hasLabel;
                checkExportEmbed.Enabled             = hasLabel;
                // The outline controls follow the same rules as the fill ones, keyed on
                // OutlineBitmap and checkExportTransparent.
                labelExportSize.Enabled = hasLabel && VectorParams.Labels.OutlineBitmap == null && !checkExportTransparent.Checked;
                exportBrowseButton.Enabled         = hasLabel && VectorParams.Labels.OutlineBitmap == null && !checkExportTransparent.Checked;
                checkExportTransparent.Enabled         = hasLabel && VectorParams.Labels.OutlineBitmap == null;
                labelExportDpi.Enabled             = hasLabel;
                exportStartButton.Enabled        = hasLabel;
                labelExportQuality.Enabled = hasLabel && VectorParams.Labels.OutlineBitmap == null;
                comboExportSize.Enabled = hasLabel && VectorParams.Labels.OutlineBitmap == null;
                // The SmartSize spin and its caption are enabled only while no SmartSize field is
                // chosen.
                labelPrintOrientation.Enabled      = hasLabel && (Borland.Delphi.Units.System.CompareStrings(comboPrintOrientation.Text,  "" ) == 0);
                spinPreviewWidth.Enabled         = hasLabel && (Borland.Delphi.Units.System.CompareStrings(comboPrintOrientation.Text,  "" ) == 0);
                labelPrintTitle.Enabled           = hasLabel;
                comboPrintOrientation.Enabled              = hasLabel;
                checkOptionTwelve.Enabled             = hasLabel;
                checkOptionThirteen.Enabled               = hasLabel;
                fieldButtonPrint.Enabled              = hasLabel;
                spinPreviewHeight.Enabled         = hasLabel;
                labelAboutText.Enabled             = hasLabel;



                // Button images are set after the Enabled flags because they depend on them: an
                // enabled button shows the stored colour or bitmap, and a disabled one has its
                // image cleared.
                if (previewRenderButton.Enabled == true)
                  FillButtonWithColor(previewRenderButton,  VectorParams.Labels.Color);
                else
                  previewRenderButton.Image = null;


                if (previewSaveButton.Enabled == true)
                  SetButtonBitmap(previewSaveButton,  VectorParams.Labels.RestoreBitmap() );
                else
                  previewSaveButton.Image = null;


                if (exportBrowseButton.Enabled == true)
                  FillButtonWithColor(exportBrowseButton,  VectorParams.Labels.OutlineColor);
                else
                  exportBrowseButton.Image = null;


                if (exportStartButton.Enabled == true)
                  SetButtonBitmap(exportStartButton,  VectorParams.Labels.RestoreOutlineBitmap() );
                else
                  exportStartButton.Image = null;
                   

        // Both calls run even when the params were not written.
        UpdateLayerStyle ( a    );
        OnParamsSerialChanged ( a   );

        } // ApplyLabelSettings



        // Update strings for UI
        // <returns>
        // none
        // </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void  InitializeChartTexts ( object a  )
               {

                  // Tab captions pass through PrepareLabel; the other captions are set from
                  // resource strings directly.
                  filterListPage.Text =  LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_CHART ); ;
                  sortPage.Text =  LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_VALUES14 ); ;
                  miscPage.Text =  LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_VALUES58 ); ;

                  labelFilterValue.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_STYLE; ;

                  // The two items must stay in DRAROVEL_ChartStyle order, because SelectedIndex is
                  // cast to that enum.
                  System.Windows.Forms.ComboBox.ObjectCollection   styleItems = comboFilterField.Items;
                  // Clearing first keeps repeated calls from adding the two style items twice.
                  styleItems.Clear(); 
                  styleItems.Add( Strings.ResourceStrings.ResolveString(612994) ); 
                  styleItems.Add( Strings.ResourceStrings.ResolveString(613004) ); 

                  labelFilterLogic.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SIZE; ;
                  checkFilterNot.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER; ;
                  // These two captions belong to the minimum and maximum controls, which
                  // SaveChartParams enables only for bar charts.
                  labelFilterField.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MINIMUM; ;
                  labelFilterOperator.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MAXIMUM; ;
                  labelSortField.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_VALUES; ;
                  labelSortOrder.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_LEGENDS; ;
                  labelMiscName.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_VALUES; ;
                  labelMiscValue.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_LEGENDS; ;
                  checkSummaryShow.Text =  LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_INCLUDEINLEGEND; ;

                  // The pages are removed and re-added so the sub-tabs always appear in this
                  // order, whatever order they had before.
                  filterSubTabs.Controls.Clear(); 
                  filterSubTabs.Controls.Add( filterListPage );
                  filterSubTabs.Controls.Add( sortPage );
                  filterSubTabs.Controls.Add( miscPage );


             } // InitializeChartTexts

        
        /// <summary>
        /// Fills the chart controls from VectorParams.Chart and VectorParams.Render.Chart, and does
        /// nothing when VectorParams is null. Loading runs between BeginBusy and EndBusy. The
        /// finally block then calls SaveChartParams, which writes the controls back and sets the
        /// enabled states, even if a load step throws.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void  LoadChartParams ( object a   )
               {  

                    if (VectorParams != null)
                    {
                       BeginBusy();
                       try
                       {


                    DRAROVEL_ParamsChart   chartParams = VectorParams.Chart;

                   // The enum goes through byte and then sbyte. A stored 255, which is what
                   // SaveChartParams writes for no selection, becomes -1 and clears the selection;
                   // values up to 127 pass through unchanged.
                   comboFilterField.SelectedIndex = (sbyte)(byte)chartParams.Style;
                   // The fixed constant in Size checks the box. The spin is loaded only otherwise,
                   // so it keeps its previous value while the box is checked.
                   checkFilterNot.Checked = chartParams.Size ==  -268435455;

                  if (checkFilterNot.Checked != true)
                     spinExportDpi.Value = chartParams.Size;

                  checkSummaryShow.Checked = chartParams.ShowLegend;

                   DRAROVEL_ParamsRender   renderParams = VectorParams.Render;

                  // Render.Chart holds ten fields read by index 0 to 9. SaveChartParams writes
                  // them back from the same controls in the same order, so the two lists must
                  // change together.
                  textFilterValue.Text = ExtractColonField(renderParams.Chart       , 0);
                  textFilterExpression.Text = ExtractColonField(renderParams.Chart       , 1);
                  comboSortField.Text = ExtractColonField(renderParams.Chart       , 2);
                  comboSortOrder.Text = ExtractColonField(renderParams.Chart       , 3);
                  comboLabelsField.Text = ExtractColonField(renderParams.Chart      , 4);
                  comboTooltipField.Text = ExtractColonField(renderParams.Chart      , 5);
                  comboMiscType.Text = ExtractColonField(renderParams.Chart      , 6);
                  comboExtraType.Text = ExtractColonField(renderParams.Chart       , 7);
                  comboDetailType.Text = ExtractColonField(renderParams.Chart       , 8);
                  comboSummaryType.Text = ExtractColonField(renderParams.Chart       , 9);


                   DRAROVEL_ParamsChart   legendParams = VectorParams.Chart;

                  // Legend fields 0 and 1 are not loaded; SaveChartParams writes them empty and
                  // puts the eight text boxes in fields 2 to 9.
                  textSortValue.Text = ExtractColonField(legendParams.Legend       , 2);
                  textSortFilter.Text = ExtractColonField(legendParams.Legend       , 3);
                  textLabelsFormat.Text = ExtractColonField(legendParams.Legend       , 4);
                  textTooltipFormat.Text = ExtractColonField(legendParams.Legend      , 5);
                  textMiscValue.Text = ExtractColonField(legendParams.Legend      , 6);
                  textExtraValue.Text = ExtractColonField(legendParams.Legend      , 7);
                  textDetailValue.Text = ExtractColonField(legendParams.Legend      , 8);
                  textSummaryValue.Text = ExtractColonField(legendParams.Legend      , 9);

                    }
         finally
         {
                       // EndBusy runs before SaveChartParams, so the save runs after the busy
                       // state has ended.
                       EndBusy();
                       SaveChartParams(this, new System.EventArgs() );
         }
         } 
         }  // LoadChartParams


        /// <summary>
        /// Writes the chart controls into VectorParams.Chart and VectorParams.Render.Chart when
        /// IsIdle() returns false. In every case it then refreshes the enabled states and calls
        /// UpdateLayerStyle and OnParamsSerialChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void  SaveChartParams(object   a, System.EventArgs     b )
               {
                   if (!IsIdle())
                   {
                   DRAROVEL_ParamsChart o_params__ = VectorParams.Chart;
                   // As with the label combos, no selection (-1) becomes 255 through the byte
                   // cast.
                   o_params__.Style = (DRAROVEL_ChartStyle)(byte)comboFilterField.SelectedIndex;


                  if (checkFilterNot.Checked == true)
                     o_params__.Size =  -268435455;
                  else
                     o_params__.Size = (int)System.Math.Round(spinExportDpi.Value);

                  o_params__.ShowLegend = checkSummaryShow.Checked;


                  // The ten values are joined with AppendSuffix in the order LoadChartParams reads
                  // indices 0 to 9.
                  VectorParams.Render.Chart = AppendSuffix(textFilterValue.Text)+ AppendSuffix(textFilterExpression.Text)+ AppendSuffix(comboSortField.Text)+ AppendSuffix(comboSortOrder.Text)+ AppendSuffix(comboLabelsField.Text)+ AppendSuffix(comboTooltipField.Text)+ AppendSuffix(comboMiscType.Text)+ AppendSuffix(comboExtraType.Text)+ AppendSuffix(comboDetailType.Text)+ AppendSuffix(comboSummaryType.Text);


                DRAROVEL_ParamsRender  renderParams = VectorParams.Render;
                   // Chart.Values receives the same string just built for Render.Chart.
                   VectorParams.Chart.Values = renderParams.Chart;                                                          

                  // Two empty leading fields keep the eight text boxes at indices 2 to 9, where
                  // LoadChartParams reads them.
                  VectorParams.Chart.Legend = AppendSuffix(String.Empty )+ 
                                       AppendSuffix(String.Empty )+ 
                                        AppendSuffix(textSortValue.Text)+ 
                                        AppendSuffix(textSortFilter.Text)+ 
                                        AppendSuffix(textLabelsFormat.Text)+ 
                                        AppendSuffix(textTooltipFormat.Text)+ 
                                        AppendSuffix(textMiscValue.Text)+ 
                                        AppendSuffix(textExtraValue.Text)+ 
                                        AppendSuffix(textDetailValue.Text)+ 
                                        AppendSuffix(textSummaryValue.Text);
                   }

                                        // The size spin and its caption are usable only when the
                                        // fixed-constant box is unchecked.
                                        labelFilterLogic.Enabled = checkFilterNot.Checked != true;
                   spinExportDpi.Enabled = checkFilterNot.Checked != true;

                
                        checkFilterNot.Enabled = true;
                // The minimum and maximum controls are enabled only for bar charts, judged from
                // the stored Style rather than from the combo.
                labelFilterField.Enabled                   = (VectorParams.Chart.Style == DRAROVEL_ChartStyle.gisChartStyleBar) ? ( true) : ( false);
                textFilterValue.Enabled        = (VectorParams.Chart.Style == DRAROVEL_ChartStyle.gisChartStyleBar) ? ( true) : ( false);
                labelFilterOperator.Enabled            = (VectorParams.Chart.Style == DRAROVEL_ChartStyle.gisChartStyleBar) ? ( true) : ( false);
                textFilterExpression.Enabled        = (VectorParams.Chart.Style == DRAROVEL_ChartStyle.gisChartStyleBar) ? ( true) : ( false);

            

                UpdateLayerStyle ( a    );
                OnParamsSerialChanged ( a   );

             } // SaveChartParams

 
     
            
            

        // Update strings for UI
        // <returns>
        // none
        // </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void  InitializeColorTexts ( object a   )
               {

                 // Captions for the colour adjustment spins, the three band combos, the three
                 // option boxes and the reset button come straight from resource strings.
                 labelFooterName.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_RED; ;
                 labelFooterType.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_GREEN; ;
                 labelFooterValue.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_BLUE; ;
                labelFooterColor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_BRIGHTNESS; ;
                labelFooterSize.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_CONTRAST; ;
                labelFooterNote.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_REDBAND; ;
                labelFooterFormat.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_GREENBAND; ;
                labelFooterAlign.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_BLUEBAND; ;
                checkFooterShow.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_INVERSION; ;
                checkFooterBold.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_GRAYSCALE; ;
                checkFooterItalic.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_HISTOGRAM; ;
                footerApplyButton.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_RESET; ;

            } // InitializeColorTexts


        /// <summary>
        /// Fills the colour and band controls from PixelParams.Pixel. It returns before any busy
        /// state or save when the params are null or the image is a grid. ActiveLayer must be a
        /// DRAROVEL_LayerPixel.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void  LoadPixelParams (  object a               )
               {


                if (PixelParams == null)
                    return;

                DRAROVEL_LayerPixel pixelLayer = ActiveLayer as DRAROVEL_LayerPixel;

                if (pixelLayer.IsGridImage)
                    return;
                    

            // From here, EndBusy and SavePixelParams run in finally even if filling a control
            // throws.
            BeginBusy();
            try
            {


                   DRAROVEL_ParamsPixel o_params__ = PixelParams.Pixel;

                   // The spins take the stored integer values as they are.
                   spinExportQuality.Value = o_params__.Red;
                   spinExportMargin.Value = o_params__.Green;
                  spinExportBorder.Value = o_params__.Blue;
                  spinPrintMargin.Value = o_params__.Brightness;
                 spinPrintScale.Value = o_params__.Contrast;
                   checkFooterShow.Checked = o_params__.Inversion;
                 checkFooterBold.Checked = o_params__.GrayScale;
                 checkFooterItalic.Checked = o_params__.Histogram;
                   // The band rows are made visible every time, since grid images have already
                   // returned above.
                   labelFooterNote.Visible = true;
                labelFooterFormat.Visible = true;
                labelFooterAlign.Visible = true;
                 comboFooterType.Visible = true;
                   comboFooterFormat.Visible = true;
                 comboFooterAlign.Visible = true;

              // The combos are cleared before being refilled, so repeated loads do not accumulate
              // items.
              comboFooterType.Items.Clear(); 
              comboFooterFormat.Items.Clear(); 
            comboFooterAlign.Items.Clear(); 
                    // Each band combo gets Off at index 0, Default at index 1 and one numbered
                    // item per band from index 2. For example, three bands give Off, Default, "1",
                    // "2", "3".
                    if (ActiveLayer is DRAROVEL_LayerPixel)
                    {
                        comboFooterType.Items.Add( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_OFF); 
                          comboFooterFormat.Items.Add( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_OFF); 
                        comboFooterAlign.Items.Add( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_OFF); 

                        comboFooterType.Items.Add( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_DEFAULT); 
                          comboFooterFormat.Items.Add( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_DEFAULT); 
                        comboFooterAlign.Items.Add( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_DEFAULT); 

                           int bandsCount = pixelLayer.BandsCount;
                           for (int band = 0; band < bandsCount; band++)
                           {
                              comboFooterType.Items.Add( System.Convert.ToString( band + 1 ) ); 
                                comboFooterFormat.Items.Add( System.Convert.ToString( band + 1 ) ); 
                              comboFooterAlign.Items.Add( System.Convert.ToString( band + 1 ) ); 
                           }
              

                    // Adding 1 maps the stored band onto that list: -1 selects Off, 0 selects
                    // Default, and 2 selects index 3, the item "2". SavePixelParams subtracts 1 to
                    // reverse this.
                    comboFooterType.SelectedIndex = o_params__.RedBand + 1;
                      comboFooterFormat.SelectedIndex = o_params__.GreenBand + 1;
                    comboFooterAlign.SelectedIndex = o_params__.BlueBand + 1;

                    }



            }
         finally
         {
                    // SavePixelParams runs after EndBusy, even when loading threw.
                    EndBusy();
                    SavePixelParams(this, new System.EventArgs() );
	}
            
        } // LoadPixelParams
        
               



        /// <summary>
        /// Writes the colour controls into PixelParams.Pixel when IsIdle() returns false, then
        /// refreshes the display. Unlike the label and chart saves, it does not call
        /// OnParamsSerialChanged.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void  SavePixelParams(object   a, System.EventArgs     b )
               {
                bool manyBands = false;

                   if (!IsIdle())
                   {
                   DRAROVEL_ParamsPixel o_params__ = PixelParams.Pixel;

                   // Each spin value is rounded to an integer with Math.Round's to-even rule.
                   o_params__.Red = (int)System.Math.Round(spinExportQuality.Value);
                   o_params__.Green = (int)System.Math.Round(spinExportMargin.Value);
                   o_params__.Blue = (int)System.Math.Round(spinExportBorder.Value);
                   o_params__.Brightness = (int)System.Math.Round(spinPrintMargin.Value);
                   o_params__.Contrast = (int)System.Math.Round(spinPrintScale.Value);
                   o_params__.Inversion = checkFooterShow.Checked;
                   o_params__.GrayScale = checkFooterBold.Checked;
                   o_params__.Histogram = checkFooterItalic.Checked;


                   // Subtracting 1 reverses LoadPixelParams: Off gives -1, Default gives 0, and
                   // item "2" at index 3 gives 2. No selection (-1) gives -2.
                   o_params__.RedBand = comboFooterType.SelectedIndex - 1;
                    o_params__.GreenBand = comboFooterFormat.SelectedIndex - 1;
                    o_params__.BlueBand = comboFooterAlign.SelectedIndex - 1;

                    // manyBands is set only inside the guard, so when the params were not written
                    // the method takes the UpdateLayerStyle branch.
                    if ((ActiveLayer as DRAROVEL_LayerPixel).BandsCount > 3)
                        manyBands = true;
                   }

                    if (manyBands)
                    {

                              // For layers with more than three bands, the edited bands go into
                              // the layer's own params only while BuildPreviewLayer runs. The
                              // layer's earlier band values are then put back, so the preview
                              // shows the new choice while the layer keeps its settings.
                              DRAROVEL_LayerPixel pixelLayer = ActiveLayer as DRAROVEL_LayerPixel;
                          int RedBand = pixelLayer.Params.Pixel.RedBand;
                        int GreenBand = pixelLayer.Params.Pixel.GreenBand;
                         int BlueBand = pixelLayer.Params.Pixel.BlueBand;
                        pixelLayer.Params.Pixel.RedBand = PixelParams.Pixel.RedBand;
                        pixelLayer.Params.Pixel.GreenBand = PixelParams.Pixel.GreenBand;
                        pixelLayer.Params.Pixel.BlueBand = PixelParams.Pixel.BlueBand;
                        BuildPreviewLayer(null, new System.EventArgs() );
                        pixelLayer.Params.Pixel.RedBand = RedBand;
                        pixelLayer.Params.Pixel.GreenBand = GreenBand;
                        pixelLayer.Params.Pixel.BlueBand = BlueBand;
                        
                    }
                    else
                        UpdateLayerStyle ( a    );


            } // SavePixelParams


        // Update strings for UI
        // <returns>
        // none
        // </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void  InitializeGridTexts (  object a    )
               {

                   // Captions for the grid minimum, maximum, legend, shadow and band controls.
                   labelHeaderName.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MIN; ;
                   labelHeaderType.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MAX; ;
                labelHeaderValue.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_LEGEND; ;

                   checkHeaderShow.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SHADOW; ;
                labelHeaderNote.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_GRIDBAND; ;


            } // InitializeGridTexts

        
        /// <summary>
        /// Fills the grid controls from PixelParams.Pixel between BeginBusy and EndBusy, and does
        /// nothing when PixelParams is null. It calls ApplyZoneChanges before EndBusy, whereas the
        /// chart and pixel loads call their save after it.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void  LoadGridParams (object a   )
               {

             if (PixelParams == null )   // if the params are nil, then it is nothing for us then quit
              return;

              BeginBusy();
              try 
              {

                   DRAROVEL_ParamsPixel o_params__ = PixelParams.Pixel;

                   checkHeaderShow.Checked = o_params__.GridShadow;

                   // The list is rebuilt from AltitudeMapZones in order, one item per zone; an
                   // empty collection leaves it empty.
                   headerList.Items.Clear(); 
                   int zonesCount = o_params__.AltitudeMapZones.Count;
                   for (int zone = 0; zone < zonesCount; zone++)
                   {
					      headerList.Items.Add ( o_params__.AltitudeMapZones[zone] ) ;
                   }

                   labelHeaderNote.Visible = true;
                   comboHeaderAlign.Visible = true;

                    comboHeaderAlign.Items.Clear();


                    // The band combo is filled only for a pixel layer; otherwise it stays empty
                    // but visible.
                    if (    (ActiveLayer as DRAROVEL_LayerPixel) != null )
                    {

                        
                       // Same Off, Default and numbered-band layout as the pixel tab, with
                       // GridBand + 1 as the selected index, so -1 selects Off.
                       comboHeaderAlign.Items.Add( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_OFF); 
                       comboHeaderAlign.Items.Add( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_DEFAULT); 

                           int bandsCount = (ActiveLayer as DRAROVEL_LayerPixel).BandsCount;
                           for (int band = 0; band < bandsCount; band++)
                           {
                              comboHeaderAlign.Items.Add( System.Convert.ToString( band + 1 ) ); 
                           }
                     
                      comboHeaderAlign.SelectedIndex = o_params__.GridBand + 1;
                    }

                  // ApplyZoneChanges runs while the form is still busy.
                  ApplyZoneChanges (a    , new System.EventArgs() );

            
   }
         finally
         {
                    // Only EndBusy runs in finally; no save follows.
                    EndBusy();
         }
         } // LoadGridParams
    } // DRAROVEL_ControlLegendForm
}
