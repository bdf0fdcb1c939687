/*
 * Keeps a legend dialog's line and area style settings in step with its controls. OnLegendChanged
 * copies the line tab's controls into VectorParams.Line, then enables, shows and redraws those
 * controls to suit the chosen symbol or bitmap, and ends by calling UpdateLayerStyle and
 * OnParamsSerialChanged. LocalizeControls sets the area, outline and smart-size captions and the
 * combo items, and fixes the order of the tab pages. LoadParams works the other way for the area
 * tab, reading VectorParams.Area into the controls between BeginBusy and EndBusy.
 */
namespace LorlaRel.NDK
{

#region DRAROVEL_ControlLegendForm

     public partial class DRAROVEL_ControlLegendForm : System.Windows.Forms.Form

    {

      /// <summary>
      /// Runs when a line-tab control changes. It writes control values into the line parameters,
      /// then sets enabled and visible states and button images from the stored parameters.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void OnLegendChanged(object a, System.EventArgs b)
     {
        DRAROVEL_ParamsLine lLineProps ;
        bool lHasOutline;
        bool lIsCgm;

     bool lIsMarker;

     bool lIsPicture;

     bool lHasLineBitmap;
     // Values are written only when IsIdle returns false; the enabling and redrawing below run in
     // every case.
     if (!IsIdle())
      {
      lLineProps = VectorParams.Line;
     // The combo position becomes the pen style through a byte cast, so item order must match the
     // enum order. A SelectedIndex of -1 becomes 255 under the default unchecked cast.
     lLineProps.Style = (DRAROVEL_PenStyle)(byte)(this.comboAdvancedUnits.SelectedIndex);
     // -268435455 is a marker width stored when the check box is ticked. LoadParams tests
     // OutlineWidth against the same number to tick its own check box again.
     if (this.checkAdvancedRound.Checked)
         lLineProps.Width = -268435455;

      else
         lLineProps.Width = (int)System.Math.Round(this.spinBottom.Value);
     // When ticked, the converted fixed color is stored instead of the picked color. LoadParams
     // compares colors with the same value to restore its check boxes. Otherwise the picked color
     // is read from the button's Tag, which must hold a Color.
     if (this.checkAdvancedAuto.Checked)
      lLineProps.Color = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)16382457);
      else
       lLineProps.Color = (System.Drawing.Color)this.advancedPickButton.Tag;

      DRAROVEL_Bitmap lBmpL;
      object lObj;
     // The button's Tag holds a bitmap file path; appending "" makes a null Tag count as empty, so
     // both null and "" clear the bitmap.
     if (((this.advancedResetButton.Tag as string) + "") != "")
     {
      lBmpL = new DRAROVEL_Bitmap();
      // The file is loaded into a temporary bitmap and handed to AssignBitmap. The finally block
      // frees the temporary even if loading or assigning throws.
      try
      {
          lBmpL.LoadFromFile(this.advancedResetButton.Tag as string);
          lLineProps.AssignBitmap(lBmpL);
      }
      finally {
          // FreeObject takes an object by ref, so the bitmap goes through lObj and is read back
          // from it afterwards.
          lObj = lBmpL;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref lObj);
          lBmpL = lObj as DRAROVEL_Bitmap;
      }
     }
     else
       lLineProps.Bitmap = null;

     // Pattern is taken from a combo position by the same byte cast, so this combo's items must
     // follow the brush style enum order.
     lLineProps.Pattern = (DRAROVEL_BrushStyle)(byte)(this.comboAdvancedFormat.SelectedIndex);

     // The symbol is looked up from the name kept in the apply button's Tag through the shared
     // symbol list's Prepare.
     lLineProps.Symbol = LorlaRel.NDK.Units.GisSymbol.SymbolList().Prepare(this.advancedApplyButton.Tag as string);
     lLineProps.SymbolGap = (int)System.Math.Round(this.spinDpi.Value);

          {
          double TmpR193;
          TmpR193 = this.spinRotation.Value;
          // Converts the spin's degrees to radians by multiplying by pi/180, so 90 becomes about
          // 1.5708. LoadParams converts back the same way.
          double l19 = TmpR193 * 0.017453292519943295;
          lLineProps.SymbolRotate = l19;
          }

    // The outline settings follow the same rules as the line settings above, with their own
    // controls, the same width marker and the same fixed color.
    lLineProps.OutlineStyle = (DRAROVEL_PenStyle)(byte)(this.comboExpressionField.SelectedIndex);
     if (this.checkExpressionCase.Checked)

       lLineProps.OutlineWidth = -268435455;
      else
       lLineProps.OutlineWidth = (int)System.Math.Round(this.spinLabelSize.Value);
     if (this.checkExpressionTrim.Checked)
         lLineProps.OutlineColor = LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)16382457);
     else
       lLineProps.OutlineColor = (System.Drawing.Color)this.expressionBuildButton.Tag;
     // A missing or empty outline path clears OutlineBitmap; otherwise a temporary bitmap is
     // loaded, assigned and freed as above.
     if (((this.expressionTestButton.Tag as string) + "") != "")
     {
         lBmpL = new DRAROVEL_Bitmap();
      try
      {
          lBmpL.LoadFromFile(this.expressionTestButton.Tag as string);
          lLineProps.AssignOutlineBitmap(lBmpL);
      }
      finally {
          lObj = lBmpL;
          LorlaRel.NDK.Units.GisDefs.FreeObject(ref lObj);
          lBmpL = lObj as DRAROVEL_Bitmap;
      }
     }
     else
       lLineProps.OutlineBitmap = null;
     lLineProps.OutlinePattern = (DRAROVEL_BrushStyle)(byte)(this.comboExpressionOperator.SelectedIndex);
     lLineProps.SmartSize = (int)System.Math.Round(this.spinLabelOffset.Value);
     // The smart-size field name is copied as typed; further down, a non-empty name disables the
     // fixed smart-size spin.
     lLineProps.SmartSizeField = this.comboLegendOrder.Text;
     lLineProps.ShowLegend = this.checkLegendVisible.Checked;

      }

      // Each field button is optional and checked for null before use. Each one checks the
      // matching expression property and is disabled while its check box is ticked.
      if (this.fieldButtonLabel != null)
      {
          this.fieldButtonLabel.CheckField(this.VectorParams.Line.WidthEx);
           this.fieldButtonLabel.Enabled = !this.checkAdvancedRound.Checked;
      }
     if (this.fieldButtonStyle != null)
     {
         this.fieldButtonStyle.CheckField(this.VectorParams.Line.ColorEx, false, true);
         this.fieldButtonStyle.Enabled = !this.checkAdvancedAuto.Checked;
     }

      if (this.fieldButtonColor != null)
          this.fieldButtonColor.CheckField(this.VectorParams.Line.SymbolRotateEx, false);

      if (this.fieldButtonFont != null)
      {
          this.fieldButtonFont.CheckField(this.VectorParams.Line.OutlineColorEx, false, true);
          this.fieldButtonFont.Enabled = !this.checkExpressionTrim.Checked;
      }
      // Sorts the stored symbol into a font or CGM symbol, a picture symbol, or none, and the
      // branches below choose control states from that.
      lIsMarker = (this.VectorParams.Line.Symbol != null) && (this.VectorParams.Line.Symbol is DRAROVEL_SymbolFont);
      lIsCgm = (this.VectorParams.Line.Symbol != null) && (this.VectorParams.Line.Symbol is DRAROVEL_SymbolCGM);
      lIsPicture = (this.VectorParams.Line.Symbol != null) && (this.VectorParams.Line.Symbol is DRAROVEL_SymbolPicture);

      // A line bitmap counts only when there is no symbol, so a symbol takes priority over a
      // bitmap.
      lHasLineBitmap = (this.VectorParams.Line.Bitmap != null) && (this.VectorParams.Line.Symbol == null);
      lHasOutline = this.VectorParams.Line.OutlineBitmap != null;


    // Font or CGM symbol: pen style, bitmap and pattern are off, while symbol, gap and rotation
    // are on. Of the outline controls, only the color and its check box stay usable.
    if (lIsMarker || lIsCgm)

     {
    this.labelAdvancedUnits.Enabled = false ;
    this.comboAdvancedUnits.Enabled = false ;
    this.labelAdvancedScale.Enabled = !this.checkAdvancedRound.Checked ;
    this.spinBottom.Enabled = !this.checkAdvancedRound.Checked ;
    // The width spin is shown only when WidthEx names no field. Appending "" treats a null field
    // as empty.
    this.spinBottom.Visible = ((this.VectorParams.Line.WidthEx.Field + "") == "") ;
    this.checkAdvancedRound.Enabled = true ;
    this.labelAdvancedMin.Enabled = !this.checkAdvancedAuto.Checked ;
       this.advancedPickButton.Enabled = !this.checkAdvancedAuto.Checked;
    this.checkAdvancedAuto.Enabled = true ;
    this.labelAdvancedFormat.Enabled = false ;
    this.advancedResetButton.Enabled = false ;
    this.labelAdvancedMax.Enabled = false ;
    this.comboAdvancedFormat.Enabled = false ;
    this.labelAdvancedDecimals.Enabled = true ;
       this.advancedApplyButton.Enabled = true;
    this.labelAdvancedPrecision.Enabled = true ;
    this.spinDpi.Enabled = true ;
    this.labelAdvancedStep.Enabled = true ;
    this.spinRotation.Enabled = true ;
    this.fieldButtonColor.Enabled = true ;
    this.labelExpression.Enabled = false ;
    this.comboExpressionField.Enabled = false ;
    this.labelExpressionHelp.Enabled = false ;
    this.spinLabelSize.Enabled = false ;
    this.checkExpressionCase.Enabled = false ;
    this.labelExpressionResult.Enabled = !this.checkExpressionTrim.Checked ;
    this.expressionBuildButton.Enabled = !this.checkExpressionTrim.Checked ;
    this.checkExpressionTrim.Enabled = true ;
    this.labelExpressionError.Enabled = false ;
    this.expressionTestButton.Enabled = false ;
    this.labelExpressionField.Enabled = false ;
    this.comboExpressionOperator.Enabled = false ;
    }

      else if (lIsPicture)

      {

    // Picture symbol: same as the font case, except the line color controls and every outline
    // control are off, as a picture supplies its own colors.
    this.labelAdvancedUnits.Enabled = false ;
    this.comboAdvancedUnits.Enabled = false ;
    this.labelAdvancedScale.Enabled = !this.checkAdvancedRound.Checked ;
    this.spinBottom.Enabled = !this.checkAdvancedRound.Checked ;
    this.spinBottom.Visible = ((this.VectorParams.Line.WidthEx.Field + "") == "") ;
    this.checkAdvancedRound.Enabled = true ;
    this.labelAdvancedMin.Enabled = false ;
    this.advancedPickButton.Enabled = false ;
    this.checkAdvancedAuto.Enabled = false ;
    this.labelAdvancedFormat.Enabled = false ;
    this.advancedResetButton.Enabled = false ;
    this.labelAdvancedMax.Enabled = false ;
    this.comboAdvancedFormat.Enabled = false ;
    this.labelAdvancedDecimals.Enabled = true ;
    this.advancedApplyButton.Enabled = true ;
    this.labelAdvancedPrecision.Enabled = true ;
    this.spinDpi.Enabled = true ;
    this.labelAdvancedStep.Enabled = true ;
    this.spinRotation.Enabled = true ;
    this.fieldButtonColor.Enabled = true ;
    this.labelExpression.Enabled = false ;
    this.comboExpressionField.Enabled = false ;
    this.labelExpressionHelp.Enabled = false ;
    this.spinLabelSize.Enabled = false ;
    this.checkExpressionCase.Enabled = false ;
    this.labelExpressionResult.Enabled = false ;
    this.expressionBuildButton.Enabled = false ;
    this.checkExpressionTrim.Enabled = false ;
    this.labelExpressionError.Enabled = false ;
    this.expressionTestButton.Enabled = false ;
    this.labelExpressionField.Enabled = false ;
    this.comboExpressionOperator.Enabled = false ;
      }

      else if (lHasLineBitmap)

    {
    // Line bitmap without a symbol: pen style and bitmap are on, while color, pattern, gap and
    // rotation are off. An outline bitmap disables the outline color, its check box and the
    // outline pattern.
    this.labelAdvancedUnits.Enabled = true ;
    this.comboAdvancedUnits.Enabled = true ;
    this.labelAdvancedScale.Enabled = !this.checkAdvancedRound.Checked ;
    this.spinBottom.Enabled = !this.checkAdvancedRound.Checked ;
    this.spinBottom.Visible = ((this.VectorParams.Line.WidthEx.Field + "") == "") ;
    this.checkAdvancedRound.Enabled = true ;
    this.labelAdvancedMin.Enabled = false ;
    this.advancedPickButton.Enabled = false ;
    this.checkAdvancedAuto.Enabled = false ;
    this.labelAdvancedFormat.Enabled = true ;
    this.advancedResetButton.Enabled = true ;
    this.labelAdvancedMax.Enabled = false ;
    this.comboAdvancedFormat.Enabled = false ;
    this.labelAdvancedDecimals.Enabled = true ;
    this.advancedApplyButton.Enabled = true ;
    this.labelAdvancedPrecision.Enabled = false ;
    this.spinDpi.Enabled = false ;
    this.labelAdvancedStep.Enabled = false ;
    this.spinRotation.Enabled = false ;
    this.fieldButtonColor.Enabled = false ;
    this.labelExpression.Enabled = true ;
    this.comboExpressionField.Enabled = true ;
    this.labelExpressionHelp.Enabled = !this.checkExpressionCase.Checked ;
    this.spinLabelSize.Enabled = !this.checkExpressionCase.Checked ;
    this.checkExpressionCase.Enabled = true ;
    // Outline color is usable only when there is no outline bitmap and the fixed-color box is
    // unticked.
    this.labelExpressionResult.Enabled = !lHasOutline && !this.checkExpressionTrim.Checked ;
    this.expressionBuildButton.Enabled = !lHasOutline && !this.checkExpressionTrim.Checked ;
    this.checkExpressionTrim.Enabled = !lHasOutline ;
    this.labelExpressionError.Enabled = true ;
    this.expressionTestButton.Enabled = true ;
    this.labelExpressionField.Enabled = !lHasOutline ;
    this.comboExpressionOperator.Enabled = !lHasOutline ;
     }
      else
          {
         // Plain line with no symbol or bitmap: all line controls except gap and rotation are on.
         // The outline follows the bitmap case, but its fixed-color check box stays enabled.
         this.labelAdvancedUnits.Enabled = true ;
    this.comboAdvancedUnits.Enabled = true ;
    this.labelAdvancedScale.Enabled = !this.checkAdvancedRound.Checked ;
    this.spinBottom.Enabled = !this.checkAdvancedRound.Checked ;
    this.spinBottom.Visible = ((this.VectorParams.Line.WidthEx.Field + "") == "") ;
    this.checkAdvancedRound.Enabled = true ;
    this.labelAdvancedMin.Enabled = !this.checkAdvancedAuto.Checked ;
       this.advancedPickButton.Enabled = !this.checkAdvancedAuto.Checked;
    this.checkAdvancedAuto.Enabled = true ;
    this.labelAdvancedFormat.Enabled = true ;
    this.advancedResetButton.Enabled = true ;
    this.labelAdvancedMax.Enabled = true ;
    this.comboAdvancedFormat.Enabled = true ;
    this.labelAdvancedDecimals.Enabled = true ;
       this.advancedApplyButton.Enabled = true;
    this.labelAdvancedPrecision.Enabled = false ;
    this.spinDpi.Enabled = false ;
    this.labelAdvancedStep.Enabled = false ;
    this.spinRotation.Enabled = false ;
    this.fieldButtonColor.Enabled = false ;
    this.labelExpression.Enabled = true ;
    this.comboExpressionField.Enabled = true ;
    this.labelExpressionHelp.Enabled = !this.checkExpressionCase.Checked ;
    this.spinLabelSize.Enabled = !this.checkExpressionCase.Checked ;
    this.checkExpressionCase.Enabled = true ;
    this.labelExpressionResult.Enabled = !lHasOutline && !this.checkExpressionTrim.Checked ;
    this.expressionBuildButton.Enabled = !lHasOutline && !this.checkExpressionTrim.Checked ;
    this.checkExpressionTrim.Enabled = true ;
    this.labelExpressionError.Enabled = true ;
    this.expressionTestButton.Enabled = true ;
    this.labelExpressionField.Enabled = !lHasOutline ;
    this.comboExpressionOperator.Enabled = !lHasOutline ;
          }

     // The fixed smart-size value is editable only while no smart-size field is chosen.
     this.spinLabelOffset.Enabled = (this.comboLegendOrder.Text + "") == "";

     // Button images are refreshed only after the Enabled flags are set. Enabled buttons are drawn
     // from the stored parameters, and disabled ones have their image cleared.
     if (this.advancedPickButton.Enabled)
            FillButtonWithColor(this.advancedPickButton, this.VectorParams.Line.Color);
     else
      this.advancedPickButton.Image = null;
     if (this.advancedResetButton.Enabled)
            SetButtonBitmap(this.advancedResetButton, this.VectorParams.Line.RestoreBitmap());
     else
      this.advancedResetButton.Image = null;
     if (this.advancedApplyButton.Enabled)
            RenderSymbolPreview(this.advancedApplyButton, this.VectorParams.Line.Symbol);
     else
      this.advancedApplyButton.Image = null;
     if (this.expressionBuildButton.Enabled)
            FillButtonWithColor(this.expressionBuildButton, this.VectorParams.Line.OutlineColor);
     else
      this.expressionBuildButton.Image = null;
     if (this.expressionTestButton.Enabled)
            SetButtonBitmap(this.expressionTestButton, this.VectorParams.Line.RestoreOutlineBitmap());
     else
      this.expressionTestButton.Image = null;
     // Hands the original sender on to the layer style update and the change notification once the
     // controls reflect the new settings.
     this.UpdateLayerStyle(a);
     this.OnParamsSerialChanged(a);
   }

      /// <summary>
      /// Sets the area, outline and smart-size tab captions, labels and combo items from resources.
      /// It then rebuilds the tab page list in a fixed order.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void LocalizeControls(object a)
     {
          this.scaleRangePage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_AREA);
          this.scaleLabelsPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_OUTLINE);
          this.ticksPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_SMART);

     this.labelScaleStep.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_PATTERN;
         System.Windows.Forms.ComboBox.ObjectCollection lItems ;
          lItems = this.comboScaleMode.Items;
          // Items are cleared before adding, so repeated calls do not duplicate entries.
          // LoadParams uses item positions as pattern values, so the order of these eight matters.
          lItems.Clear();
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611562));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611576));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611602));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611626));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611646));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611668));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611690));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611704));

     // Several labels and check boxes on different tabs share the same resource string, such as
     // the renderer option on three check boxes.
     this.labelScaleMax.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_BITMAP;
     this.labelScaleMin.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_COLOR;
     this.checkScaleAuto.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
     this.labelScaleUnit.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOL;
     this.labelScaleFactor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOLGAP;
     this.labelScaleOffset.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOLROTATE;
     this.labelScaleNote.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOLSIZE;
     this.labelScaleLabelFont.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_STYLE;

      lItems = this.comboScaleLabelFont.Items;
          lItems.Clear();
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611726));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611740));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611752));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611762));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611780));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611804));

     this.labelScaleLabelColor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_WIDTH;
     this.checkScaleLabelBold.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
     this.labelScaleLabelSize.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_COLOR;
     this.checkScaleLabelItalic.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
     this.labelScaleLabelFormat.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_BITMAP;
     this.labelScaleLabelAngle.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_PATTERN;

      lItems = this.comboScaleLabelAlign.Items;
          lItems.Clear();
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611818));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611832));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611858));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611882));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611902));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611924));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611946));
      lItems.Add(global::Strings.ResourceStrings.ResolveString(611960));

     this.labelScaleLabelOffset.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOL;
     this.labelScaleLabelStyle.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOLGAP;
     this.labelScaleLabelAlign.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOLROTATE;
     this.labelTickSize.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SIZE;
     this.labelTickColor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_FIELD;
     this.checkTickVisible.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_INCLUDEINLEGEND;


      // Clearing and re-adding the pages fixes the tab order as area, outline, smart size, and
      // drops any other page in the control.
      this.scaleSubTabs.Controls.Clear();
      this.scaleSubTabs.Controls.Add(this.scaleRangePage);
      this.scaleSubTabs.Controls.Add(this.scaleLabelsPage);
      this.scaleSubTabs.Controls.Add(this.ticksPage);
     }

      /// <summary>
      /// Copies VectorParams.Area into the area-tab controls; nothing happens when VectorParams is
      /// null.
      /// </summary>
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
      internal void LoadParams(object a)
        {
            // Writes are bracketed by BeginBusy and EndBusy. The finally block ends busy mode and
            // calls UpdateAreaParams even if a control assignment throws.
            if (this.VectorParams != null)
            {
                this.BeginBusy();
                try
                {
                DRAROVEL_ParamsArea lAreaProps ;
                lAreaProps = this.VectorParams.Area;
                // The enum goes through byte and sbyte to an index, so a pattern value of 2
                // selects item 2. A value outside the item count makes the ComboBox throw
                // ArgumentOutOfRangeException.
                this.comboScaleMode.SelectedIndex = (sbyte)(byte)(lAreaProps.Pattern);

               this.SetButtonBitmap(this.scaleAddButton, lAreaProps.RestoreBitmap());

               // The check box is ticked when the stored color equals the converted fixed color.
               // The color button is only repainted when it is not, so it keeps its earlier image
               // otherwise.
               this.checkScaleAuto.Checked = lAreaProps.Color == LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)16382457);
               if (!this.checkScaleAuto.Checked)
                   this.FillButtonWithColor(this.scaleResetButton, lAreaProps.Color);

               this.RenderSymbolPreview(this.scaleRemoveButton, lAreaProps.Symbol);
               this.spinLabelAngle.Value = lAreaProps.SymbolGap;
               double TmpR211;
               TmpR211 = lAreaProps.SymbolRotate;
               // Converts stored radians to degrees for display by multiplying by 180/pi, so
               // 1.5708 shows as about 90.
               double l19 = TmpR211 * 57.29577951308232;
               this.spinTickLength.Value = l19;

               // SymbolSize is rounded to the nearest whole number before it reaches the spin.
               this.spinTickCount.Value = (long)System.Math.Round((double)(lAreaProps.SymbolSize));

               this.comboScaleLabelFont.SelectedIndex = (sbyte)(byte)(lAreaProps.OutlineStyle);
               // The width marker -268435455 ticks the check box, and the width spin is then left
               // unchanged rather than showing the marker.
               this.checkScaleLabelBold.Checked = lAreaProps.OutlineWidth == -268435455;
               if (!this.checkScaleLabelBold.Checked)
                   this.spinGridWidth.Value = lAreaProps.OutlineWidth;

               this.checkScaleLabelItalic.Checked = lAreaProps.OutlineColor == LorlaRel.NDK.Units.GisDefs.ConvertColor((Borland.Vcl.TColor)16382457);
               if (!this.checkScaleLabelItalic.Checked)
                   this.FillButtonWithColor(this.scaleLabelPickButton, lAreaProps.OutlineColor);

               this.SetButtonBitmap(this.scaleLabelApplyButton, lAreaProps.RestoreOutlineBitmap());
               this.comboScaleLabelAlign.SelectedIndex = (sbyte)(byte)(lAreaProps.OutlinePattern);
               this.RenderSymbolPreview(this.scaleLabelResetButton, lAreaProps.OutlineSymbol);
               this.spinGridSpacing.Value = lAreaProps.OutlineSymbolGap;
               double TmpR212;
               TmpR212 = lAreaProps.OutlineSymbolRotate;
               double l20 = TmpR212 * 57.29577951308232;
               this.spinGridOpacity.Value = l20;

               // The smart-size value and field name are restored together; the field name is set
               // as the combo's text rather than by index.
               this.spinScaleMin.Value = lAreaProps.SmartSize;
               this.comboTickStyle.Text = lAreaProps.SmartSizeField;
               this.checkTickVisible.Checked = lAreaProps.ShowLegend;
               }
               finally {
                 this.EndBusy();
                 this.UpdateAreaParams(a, new System.EventArgs());
               }
            }
        }
    }
#endregion DRAROVEL_ControlLegendForm
}
