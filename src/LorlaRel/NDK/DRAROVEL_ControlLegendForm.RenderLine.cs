/*
 * Loads, shows and writes back the render and line settings of the legend form. The two
 * localization methods set captions from GisResource and refill combo boxes. LoadLineParams later
 * picks items in those combo boxes by enum position, so their order matters. LoadRenderParams and
 * LoadLineParams copy VectorParams into the controls between BeginBusy and EndBusy, then trigger a
 * refresh from a finally block. ApplyRenderChanges validates the expression and calls
 * SaveParamsToLayer. It copies control values into VectorParams.Render, then enables or repaints
 * the dependent controls from the expression text and zone counts.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using System.Windows.Forms;
using System.Drawing;
namespace LorlaRel.NDK
{
  public partial class DRAROVEL_ControlLegendForm : System.Windows.Forms.Form
  {
    /// <summary>
    /// Sets captions for both render sub-tabs. The range and unique-value label sets receive the
    /// same zone, min, max, color and size strings. The expression and rounding captions go only to
    /// range-side labels. The argument is not used.
    /// </summary>
    internal void ApplyRenderLocalization( object a )
    {
        {
            this.rangeStylePage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_FIRST );
            this.uniqueValuesPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_SECOND );
            this.labelRangeWidth.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_ZONES;
            this.labelRangeFill.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MINVAL;
            this.labelRangeOutline.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MAXVAL;
            this.labelRangeOpacity.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_STARTCOLOR;
            this.labelRangeStyle.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_ENDCOLOR;
            this.labelRangeHint.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_DEFAULTCOLOR;
            this.labelRangeColor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_STARTSIZE;
            this.labelRangeFont.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_ENDSIZE;
            this.labelRangeLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_DEFAULTSIZE;
            this.labelUniqueHint.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_ZONES;
            this.labelUniqueField.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MINVAL;
            this.labelUniqueSymbol.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MAXVAL;
            this.labelUniqueCount.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_STARTCOLOR;
            this.labelUniqueOrder.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_ENDCOLOR;
            this.labelUniqueTotal.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_DEFAULTCOLOR;
            this.labelUniqueColor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_STARTSIZE;
            this.labelUniqueLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_ENDSIZE;
            this.labelUniqueValue.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_DEFAULTSIZE;
            this.labelRangeMax.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_EXPRESSION;
            this.labelRangeMin.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_ROUND;
            // Clearing and re-adding the pages fixes their order, with rangeStylePage first.
            // Because Clear runs first, repeated calls do not add the pages twice.
            this.rangeSubTabs.Controls.Clear();
            this.rangeSubTabs.Controls.Add( this.rangeStylePage );
            this.rangeSubTabs.Controls.Add( this.uniqueValuesPage );
        }
    }
    /// <summary>
    /// Copies VectorParams.Render into the render controls. When VectorParams is null nothing
    /// happens, and the controls keep whatever they showed before.
    /// </summary>
    internal void LoadRenderParams( object a )
    {
        {
            if ( this.VectorParams != null )
            {
                // The finally block runs EndBusy and the refresh even if a setter throws. Any such
                // exception still propagates afterwards.
                BeginBusy(  );
                try
                {
                    DRAROVEL_ParamsRender r = this.VectorParams.Render;
                    this.spinMinimum.Value = r.MinVal;
                    this.spinMaximum.Value = r.MaxVal;
                    // These three buttons act as color swatches: StartColor, EndColor and
                    // ColorDefault. ApplyRenderChanges reads the colors back from their Tag.
                    FillButtonWithColor( this.rangeAddButton, r.StartColor );
                    FillButtonWithColor( this.rangeClearButton, r.EndColor );
                    FillButtonWithColor( this.rangeRemoveButton, r.ColorDefault );
                    this.spinSize.Value = r.StartSize;
                    this.spinMargin.Value = r.EndSize;
                    this.spinBorder.Value = r.SizeDefault;
                    this.spinStep.Value = r.Zones;
                    this.spinDecimals.Value = r.Round;
                    // Font is immutable, so a new one is built. It keeps the old name, size,
                    // style, unit and vertical flag but uses ActiveLayer's GdiCharset, so the
                    // expression text draws in the layer's character set.
                    this.comboRangeField.Font = new System.Drawing.Font( this.comboRangeField.Font.Name, this.comboRangeField.Font.Size, this.comboRangeField.Font.Style, this.comboRangeField.Font.Unit , (ActiveLayer.GdiCharset), this.comboRangeField.Font.GdiVerticalFont );
                    this.comboRangeField.Text = r.Expression;
                    this.spinLeft.Value = r.MinValEx;
                    this.spinRight.Value = r.MaxValEx;
                    FillButtonWithColor( this.uniqueAddButton, r.StartColorEx );
                    FillButtonWithColor( this.uniqueRemoveButton, r.EndColorEx );
                    // uniqueResetButton and spinIndent (below) show the shared ColorDefault and
                    // SizeDefault. ApplyRenderChanges reads those two values back only from the
                    // range-side controls.
                    FillButtonWithColor( this.uniqueResetButton, r.ColorDefault );
                    this.spinSpacing.Value = r.StartSizeEx;
                    this.spinPadding.Value = r.EndSizeEx;
                    this.spinIndent.Value = r.SizeDefault;
                    this.spinTop.Value = r.ZonesEx;
                }
                finally
                {
                    EndBusy(  );
                    // Runs the full refresh with a null sender. It revalidates the loaded
                    // expression, recomputes enabled states and repaints the swatches.
                    this.ApplyRenderChanges( null, new System.EventArgs() );
                }
            }
        }
    }
    /// <summary>
    /// Refresh handler for the render page, also called directly by LoadRenderParams. The steps run
    /// in this order: validate the expression, call SaveParamsToLayer, and copy the controls into
    /// Render when IsIdle is false. Then it sets enabled states, repaints swatches, and passes its
    /// own arguments to UpdateScaleControls and OnParamsSerialChanged.
    /// </summary>
    internal void ApplyRenderChanges( object a, System.EventArgs b )
    {
        {
            {
                // The query object is used only to parse the expression text. Free in the finally
                // block releases it even if Prepare throws.
                DRAROVEL_SqlQuery q = new DRAROVEL_SqlQuery();
                try
                {
                    int errorPos = q.Prepare( this.comboRangeField.Text );
                    // A non-negative result from Prepare marks the text as failing to parse and
                    // turns it red. For example, 3 gives red, while -1 restores the form's
                    // ForeColor.
                    if ( errorPos >= 0 )
                    {
                        this.comboRangeField.ForeColor = System.Drawing.Color.@Red;
                    }
                    else
                    {
                        this.comboRangeField.ForeColor = ForeColor;
                    }
                }
                finally
                {
                    q.Free();
                }
            }
            SaveParamsToLayer( a, b );
            // Values are written back only when IsIdle returns false. Otherwise Render keeps its
            // current values and only the UI state below changes.
            if ( !IsIdle(  ) )
            {
                {
                    DRAROVEL_ParamsRender r = this.VectorParams.Render;
                    r.MinVal = this.spinMinimum.Value;
                    r.MaxVal = this.spinMaximum.Value;
                    // Each cast unboxes the button's Tag, so every swatch must hold a boxed Color
                    // there. A null Tag throws NullReferenceException, and any other type throws
                    // InvalidCastException.
                    r.StartColor = (System.Drawing.Color)( this.rangeAddButton.Tag );
                    r.EndColor = (System.Drawing.Color)( this.rangeClearButton.Tag );
                    // Math.Round rounds halves to even before the int cast. A spin value of 2.5
                    // stores 2, and 3.5 stores 4.
                    r.StartSize = (int)( System.Math.Round( this.spinSize.Value ) );
                    r.EndSize = (int)( System.Math.Round( this.spinMargin.Value ) );
                    r.Zones = (int)( System.Math.Round( this.spinStep.Value ) );
                    r.MinValEx = this.spinLeft.Value;
                    r.MaxValEx = this.spinRight.Value;
                    r.StartColorEx = (System.Drawing.Color)( this.uniqueAddButton.Tag );
                    r.EndColorEx = (System.Drawing.Color)( this.uniqueRemoveButton.Tag );
                    r.StartSizeEx = (int)( System.Math.Round( this.spinSpacing.Value ) );
                    r.EndSizeEx = (int)( System.Math.Round( this.spinPadding.Value ) );
                    r.ZonesEx = (int)( System.Math.Round( this.spinTop.Value ) );
                    // ColorDefault and SizeDefault are taken only from rangeRemoveButton and
                    // spinBorder, never from their unique-side twins.
                    r.ColorDefault = (System.Drawing.Color)( this.rangeRemoveButton.Tag );
                    r.SizeDefault = (int)( System.Math.Round( this.spinBorder.Value ) );
                    r.Round = (int)( System.Math.Round( this.spinDecimals.Value ) );
                    // An exception from setting Expression is swallowed. The fields assigned above
                    // stay written, and the enable and repaint steps still run.
                    try
                    {
                        r.Expression = this.comboRangeField.Text;
                    }
                    catch ( System.Exception )
                    {
                    }
                }
            }
            // Gate for the range tab: an expression that trims to empty disables everything on it.
            // With text "POP" and spinStep 0, only the zone count and rounding controls enable.
            // Once spinStep is nonzero, the min/max, size and color controls enable too.
            bool en = Borland.Delphi.Units.System.CompareStrings( Borland.Vcl.Units.SysUtils.Trim( this.comboRangeField.Text ), "" ) != 0;
            this.labelRangeWidth.Enabled = en;
            this.spinStep.Enabled = en;
            this.labelRangeMin.Enabled = en;
            this.spinDecimals.Enabled = en;
            int rangeFlag = ( en && ( this.spinStep.Value != 0 ) ) ? 1 : 0;
            en = rangeFlag != 0;
            this.labelRangeFill.Enabled = en;
            this.spinMinimum.Enabled = en;
            this.labelRangeOutline.Enabled = en;
            this.spinMaximum.Enabled = en;
            this.labelRangeColor.Enabled = en;
            this.spinSize.Enabled = en;
            this.labelRangeFont.Enabled = en;
            this.spinMargin.Enabled = en;
            this.labelRangeLabel.Enabled = en;
            this.spinBorder.Enabled = en;
            this.labelRangeOpacity.Enabled = en;
            this.rangeAddButton.Enabled = en;
            this.labelRangeStyle.Enabled = en;
            this.rangeClearButton.Enabled = en;
            this.labelRangeHint.Enabled = en;
            this.rangeRemoveButton.Enabled = en;
            // The same empty-text test for the unique-value tab, where spinTop plays the role of
            // spinStep. No rounding control is gated on this side.
            en = Borland.Delphi.Units.System.CompareStrings( Borland.Vcl.Units.SysUtils.Trim( this.comboRangeField.Text ), "" ) != 0;
            this.labelUniqueHint.Enabled = en;
            this.spinTop.Enabled = en;
            int uniqueFlag = ( en && ( this.spinTop.Value != 0 ) ) ? 1 : 0;
            en = uniqueFlag != 0;
            this.labelUniqueField.Enabled = en;
            this.spinLeft.Enabled = en;
            this.labelUniqueSymbol.Enabled = en;
            this.spinRight.Enabled = en;
            this.labelUniqueColor.Enabled = en;
            this.spinSpacing.Enabled = en;
            this.labelUniqueLabel.Enabled = en;
            this.spinPadding.Enabled = en;
            this.labelUniqueValue.Enabled = en;
            this.spinIndent.Enabled = en;
            this.labelUniqueCount.Enabled = en;
            this.uniqueAddButton.Enabled = en;
            this.labelUniqueOrder.Enabled = en;
            this.uniqueRemoveButton.Enabled = en;
            this.labelUniqueTotal.Enabled = en;
            this.uniqueResetButton.Enabled = en;
            // Enabled swatches are repainted from the stored Render colors, not from their Tag.
            // Disabled ones have their image cleared so no color shows.
            if ( this.rangeAddButton.Enabled )
            {
                FillButtonWithColor( rangeAddButton, this.VectorParams.Render.StartColor );
            }
            else
            {
                this.rangeAddButton.@Image = null;
            }
            if ( this.rangeClearButton.Enabled )
            {
                FillButtonWithColor( rangeClearButton, this.VectorParams.Render.EndColor );
            }
            else
            {
                this.rangeClearButton.@Image = null;
            }
            if ( this.rangeRemoveButton.Enabled )
            {
                FillButtonWithColor( rangeRemoveButton, this.VectorParams.Render.ColorDefault );
            }
            else
            {
                this.rangeRemoveButton.@Image = null;
            }
            if ( this.uniqueAddButton.Enabled )
            {
                FillButtonWithColor( uniqueAddButton, this.VectorParams.Render.StartColorEx );
            }
            else
            {
                this.uniqueAddButton.@Image = null;
            }
            if ( this.uniqueRemoveButton.Enabled )
            {
                FillButtonWithColor( uniqueRemoveButton, this.VectorParams.Render.EndColorEx );
            }
            else
            {
                this.uniqueRemoveButton.@Image = null;
            }
            if ( this.uniqueResetButton.Enabled )
            {
                FillButtonWithColor( uniqueResetButton, this.VectorParams.Render.ColorDefault );
            }
            else
            {
                this.uniqueResetButton.@Image = null;
            }
            // Runs last, after enabled states and swatches are set, with the sender and event args
            // this handler received.
            UpdateScaleControls( a, b );
            OnParamsSerialChanged( a );
        }
    }
    /// <summary>
    /// Sets captions and combo items for the line, outline and smart-size tabs. Several captions
    /// share one resource string; for example, both check boxes on the line page and both on the
    /// outline page get USERENDERER.
    /// </summary>
    internal void ApplyLineLocalization( object a )
    {
        {
            this.advancedOptionsPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_LINE );
            this.expressionPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_OUTLINE );
            this.legendPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel( LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_SMART );
            this.labelAdvancedUnits.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_STYLE;
            {
                // Items are cleared before adding, so repeated calls do not duplicate them.
                // LoadLineParams selects an item by casting l.Style to an index, so these six
                // entries must follow that enum's order.
                System.Windows.Forms.ComboBox.ObjectCollection _ = this.comboAdvancedUnits.Items;
                _.Clear();
                _.Add( global::Strings.ResourceStrings.ResolveString( 611050 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611064 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611076 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611086 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611104 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611128 ) );
            }
            this.labelAdvancedScale.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_WIDTH;
            this.checkAdvancedRound.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
            this.labelAdvancedMin.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_COLOR;
            this.checkAdvancedAuto.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
            this.labelAdvancedFormat.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_BITMAP;
            this.labelAdvancedMax.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_PATTERN;
            {
                // Eight entries, selected in LoadLineParams by casting l.Pattern to an index.
                System.Windows.Forms.ComboBox.ObjectCollection _ = this.comboAdvancedFormat.Items;
                _.Clear();
                _.Add( global::Strings.ResourceStrings.ResolveString( 611142 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611156 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611182 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611206 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611226 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611248 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611270 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611284 ) );
            }
            this.labelAdvancedDecimals.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOL;
            this.labelAdvancedPrecision.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOLGAP;
            this.labelAdvancedStep.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SYMBOLROTATE;
            this.labelExpression.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_STYLE;
            {
                // Six entries, selected in LoadLineParams by casting l.OutlineStyle to an index.
                System.Windows.Forms.ComboBox.ObjectCollection _ = this.comboExpressionField.Items;
                _.Clear();
                _.Add( global::Strings.ResourceStrings.ResolveString( 611306 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611320 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611332 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611342 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611360 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611384 ) );
            }
            this.labelExpressionHelp.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_WIDTH;
            this.checkExpressionCase.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
            this.labelExpressionResult.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_COLOR;
            this.checkExpressionTrim.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_USERENDERER;
            this.labelExpressionError.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_BITMAP;
            this.labelExpressionField.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_PATTERN;
            {
                // Eight entries, selected in LoadLineParams by casting l.OutlinePattern to an
                // index.
                System.Windows.Forms.ComboBox.ObjectCollection _ = this.comboExpressionOperator.Items;
                _.Clear();
                _.Add( global::Strings.ResourceStrings.ResolveString( 611398 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611412 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611438 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611462 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611482 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611504 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611526 ) );
                _.Add( global::Strings.ResourceStrings.ResolveString( 611540 ) );
            }
            this.labelLegendTitle.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SIZE;
            this.labelLegendOrder.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_FIELD;
            this.checkLegendVisible.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_INCLUDEINLEGEND;
        }
    }
    /// <summary>
    /// Copies VectorParams.Line into the line, outline and smart-size controls under BeginBusy and
    /// EndBusy, then raises OnLegendChanged. When VectorParams is null nothing happens.
    /// </summary>
    internal void LoadLineParams( object a )
    {
        {
            if ( this.VectorParams != null )
            {
                BeginBusy(  );
                try
                {
                    DRAROVEL_ParamsLine l = this.VectorParams.Line;
                    // SelectedIndex throws ArgumentOutOfRangeException for values below -1 or at
                    // or past the item count. Style must therefore fall within the six items added
                    // by ApplyLineLocalization.
                    this.comboAdvancedUnits.SelectedIndex = (int)( l.Style );
                    // A Width equal to -268435455 ticks checkAdvancedRound and skips spinBottom,
                    // so spinBottom keeps its previous value. Any other width is shown in
                    // spinBottom.
                    this.checkAdvancedRound.Checked = ( l.Width == -268435455 );
                    if ( !this.checkAdvancedRound.Checked )
                    {
                        this.spinBottom.Value = l.Width;
                    }
                    // Likewise, a Color equal to the converted constant ticks checkAdvancedAuto
                    // and skips repainting advancedPickButton. That button then keeps its earlier
                    // swatch.
                    this.checkAdvancedAuto.Checked = ( l.Color == LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor)(16382457) ) );
                    if ( !this.checkAdvancedAuto.Checked )
                    {
                        FillButtonWithColor( advancedPickButton, l.Color );
                    }
                    // advancedResetButton shows the bitmap from RestoreBitmap, and
                    // advancedApplyButton gets a preview of Symbol.
                    SetButtonBitmap( advancedResetButton, l.RestoreBitmap(  ) );
                    this.comboAdvancedFormat.SelectedIndex = (int)( l.Pattern );
                    RenderSymbolPreview( advancedApplyButton, l.Symbol );
                    this.spinDpi.Value = l.SymbolGap;
                    double radians = l.SymbolRotate;
                    // The stored rotation is in radians, and multiplying by 180/π converts it to
                    // degrees for display. For example, 1.5707963 (π/2) becomes 90.
                    double degrees = radians * 57.29577951308232;
                    this.spinRotation.Value = degrees;
                    this.comboExpressionField.SelectedIndex = (int)( l.OutlineStyle );
                    // The outline fields reuse the same width and color equality tests as the line
                    // fields, driving checkExpressionCase and checkExpressionTrim.
                    this.checkExpressionCase.Checked = ( l.OutlineWidth == -268435455 );
                    if ( !this.checkExpressionCase.Checked )
                    {
                        this.spinLabelSize.Value = l.OutlineWidth;
                    }
                    this.checkExpressionTrim.Checked = ( l.OutlineColor == LorlaRel.NDK.Units.GisDefs.ConvertColor( (Borland.Vcl.TColor)(16382457) ) );
                    if ( !this.checkExpressionTrim.Checked )
                    {
                        FillButtonWithColor( expressionBuildButton, l.OutlineColor );
                    }
                    SetButtonBitmap( expressionTestButton, l.RestoreOutlineBitmap(  ) );
                    this.comboExpressionOperator.SelectedIndex = (int)( l.OutlinePattern );
                    this.spinLabelOffset.Value = l.SmartSize;
                    // Assigning Text rather than SelectedIndex lets a field name appear even when
                    // it is not among the combo's items.
                    this.comboLegendOrder.Text = l.SmartSizeField;
                    this.checkLegendVisible.Checked = l.ShowLegend;
                }
                finally
                {
                    EndBusy(  );
                    // Raised in the finally block, so listeners are notified even if a setter
                    // throws. The form itself is the sender here, whereas LoadRenderParams passes
                    // null to ApplyRenderChanges.
                    this.OnLegendChanged( this, new System.EventArgs() );
                }
            }
        }
    }
  }
}
