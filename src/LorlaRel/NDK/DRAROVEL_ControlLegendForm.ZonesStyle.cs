/*
 * Edits a pixel layer's altitude zones and refreshes the preview layer from the selected parameter
 * section. ApplyZoneChanges writes the edited fields back into the selected headerList entry, then
 * copies every entry into PixelParams.Pixel.AltitudeMapZones. LoadSelectedZone does the reverse:
 * it tokenizes the selected entry and fills the spin boxes, color button and text box.
 * PopulateParamsList rebuilds uniqueValuesList from ParamsList. UpdateLayerStyle loads the
 * selected section into the viewer's first layer and adjusts it for the active tab. The handlers
 * share headerList, PixelParams, ParamsList, ActiveLayer and viewerControl.
 */
namespace LorlaRel.NDK {
  using System ;
  using System.Windows.Forms ;
  using System.Drawing ;
  using System.Data ;
  using Borland.Delphi ;
  using Borland.Vcl ;
  using Borland.Vcl.Units ;
  using LorlaRel.NDK.Units ;

//##########################################################################}
//                          class DRAROVEL_ControlLegendForm
//##########################################################################

  /// <summary>
  ///   Legend visual component based on .NET WinForm.
  /// </summary>
  public partial class DRAROVEL_ControlLegendForm : System.Windows.Forms.Form {

    /// <summary>
    /// Params change only when IsIdle() returns false; the control enabling and the final refresh
    /// run in either case.
    /// </summary>
    internal void ApplyZoneChanges(object a, System.EventArgs b) {
      int i;
      DRAROVEL_ParamsPixel p;
      bool modifyGrid;
      int oldBand;
      modifyGrid = false;
      if( !IsIdle() ) {
        p = PixelParams.Pixel ;
        p.GridShadow = checkHeaderShow.Checked;
        if( headerList.SelectedIndex >= 0 ) {
          string zone;
          // headerAddButton.Tag holds the picked color; when it is null the entry is built with
          // black.
          if( headerAddButton.Tag != null) {
            zone = GisDefs.DotFloatToStr(spinAboutVersion.Value)+global::Strings.ResourceStrings.ResolveString(613014)+GisDefs.DotFloatToStr(spinAboutRevision.Value)+
              global::Strings.ResourceStrings.ResolveString(613020)+GisParams.ConstructParamColor(GisDefs.ConvertColor((System.Drawing.Color)headerAddButton.Tag));
          } else {
            zone = GisDefs.DotFloatToStr(spinAboutVersion.Value)+global::Strings.ResourceStrings.ResolveString(613026)+GisDefs.DotFloatToStr(spinAboutRevision.Value)+
              global::Strings.ResourceStrings.ResolveString(613032)+GisParams.ConstructParamColor(GisDefs.ConvertColor(System.Drawing.Color.Black));
          }
          // The text part is appended only when the trimmed text is non-empty, so an entry has
          // three or four parts, matching the four tokens LoadSelectedZone reads.
          if( Borland.Delphi.Units.System.CompareStrings(SysUtils.Trim(textHeaderValue.Text), "") != 0 ) {
             zone = zone + global::Strings.ResourceStrings.ResolveString(613038)+SysUtils.Trim(textHeaderValue.Text);
          }
          // The selected item is rewritten before the copy loop below, so the edit is part of the
          // zones saved to params.
          headerList.Items[headerList.SelectedIndex] = zone;
        }
        // Zones are cleared and re-added from the list, so their order follows the list and an
        // empty list leaves no zones.
        p.AltitudeMapZones.Clear() ;
        for( i=(0); i<=headerList.Items.Count  - 1; i++ ) {
          p.AltitudeMapZones.Add(headerList.Items[i].ToString()) ;
        }
        // The combo index is offset by one: index 0 gives band -1 and index 3 gives band 2.
        // modifyGrid is set only when the band actually changes.
        if( p.GridBand!=comboHeaderAlign.SelectedIndex - 1 ) {
          modifyGrid = true;
          p.GridBand = comboHeaderAlign.SelectedIndex - 1;
        }
      }
      headerAddButton.Enabled = headerList.SelectedIndex >= 0;
      spinAboutVersion.Enabled = headerList.SelectedIndex >= 0;
      spinAboutRevision.Enabled = headerList.SelectedIndex >= 0;
      textHeaderValue.Enabled = headerList.SelectedIndex >= 0;
      headerMoveUpButton.Enabled = headerList.SelectedIndex >= 0;
      headerMoveDownButton.Enabled = headerList.Items.Count > 0;
      if( modifyGrid ) {
        {
          DRAROVEL_LayerPixel layer = ActiveLayer as DRAROVEL_LayerPixel;
          // The active layer's band is swapped only for the preview rebuild and then restored. A
          // band below 1, such as -1 or 0, is previewed as band 1.
          oldBand = layer.GridBand;
          if( PixelParams.Pixel.GridBand<1 ) {
            layer.GridBand = 1 ;
          } else {
            layer.GridBand = PixelParams.Pixel.GridBand;
          }
          BuildPreviewLayer( null , new System.EventArgs() );
          layer.GridBand = oldBand;
        }
      } else {
        // When the band is unchanged, the lighter UpdateLayerStyle refresh is used instead of
        // rebuilding the preview layer.
        UpdateLayerStyle(a);
      }
    }

    /// <summary>
    /// Does nothing without a selection; BeginBusy is paired with EndBusy in finally, so it is
    /// balanced even on the early return.
    /// </summary>
    internal void LoadSelectedZone(object a, System.EventArgs b) {
      DRAROVEL_Tokenizer ls;
      if( headerList.SelectedIndex >= 0 ) {
        BeginBusy();
        try {
          ls = new DRAROVEL_Tokenizer() ;
          try {
            // Tokens map by position: 0 to spinAboutVersion, 1 to spinAboutRevision, 2 to the
            // button color and 3 to the text box. An empty result leaves every control unchanged.
            ls.ExecuteEx(headerList.Items[headerList.SelectedIndex].ToString());
            if( ls.Result.Count==0 ) {
              return;
            }
            if( ls.Result.Count>0 ) {
              spinAboutVersion.Value = GisDefs.DotStrToFloat(ls.Result[0]) ;
            } else {
              spinAboutVersion.Value = 0;
            }
            if( ls.Result.Count>1 ) {
              spinAboutRevision.Value = GisDefs.DotStrToFloat(ls.Result[1]) ;
            } else {
              spinAboutRevision.Value = 0;
            }
            if( ls.Result.Count>2 ) {
              // ParamColor falls back to clWhite, matching the white used when no third token
              // exists.
              FillButtonWithColor(headerAddButton, GisDefs.ConvertColor(
                                         GisParams.ParamColor(ls.Result[2], TColor.clWhite))
                        ) ;
            } else {
              FillButtonWithColor(headerAddButton, System.Drawing.Color.White);
            }
            if( ls.Result.Count>3 ) {
              textHeaderValue.Text = ls.Result[3] ;
            } else {
              textHeaderValue.Text = "" ;
            }
          }
          finally {
             // The tokenizer is freed in finally even if parsing or a value conversion throws.
             ls.Free() ;
          }
        }
        finally {
          EndBusy();
        }
      }
    }

    internal void PopulateParamsList(object a) {
      int i;
      DRAROVEL_ParamsSection prm;
      double minScale;
      double maxScale;
      double zoomScale;
      double zoomExScale;
      string query;
      string expression;
      // BeginUpdate is matched by EndUpdate in finally, so the list repaints once even if building
      // a title throws.
      uniqueValuesList.BeginUpdate() ;
      try {
        uniqueValuesList.Items.Clear();
        for( i=0; i<=ParamsList.Count - 1; i++ ) {
          bool visible = ParamsList[i].Visible;
          // Query and render expression exist only on vector sections; other layer types get empty
          // strings in the title.
          if( ActiveLayer is DRAROVEL_LayerVector ) {
            query = ((DRAROVEL_ParamsSectionVector)ParamsList[i]).Query;
            expression = ((DRAROVEL_ParamsSectionVector)ParamsList[i]).Render.Expression;
          } else {
            query = "" ;
            expression = "" ;
          }
          prm = ParamsList[i];
          // Zoom limits are converted to scales only when the scale limits are unset (MinScale 0
          // and MaxScale above 8.5e+307) and at least one zoom limit is set.
          if( prm.MinScale == 0 && prm.MaxScale > 8.5e+307 &&
              ( prm.MinZoom != 0 || prm.MaxZoom < 8.5e+307 ) ) {
            zoomScale = ActiveLayer.Viewer.ScaleAsFloat / ActiveLayer.Viewer.Zoom;
            zoomExScale = ActiveLayer.Viewer.ScaleAsFloat / ActiveLayer.Viewer.ZoomEx;
            // The sign picks the base: a non-negative zoom uses ScaleAsFloat/ZoomEx, a negative
            // one uses ScaleAsFloat/Zoom negated. For example, ScaleAsFloat 0.001 and ZoomEx 2
            // give 0.0005, so MinZoom 4 yields 0.002. With Zoom 0.5 and MinZoom -3 the result is
            // 0.006.
            if( prm.MinZoom >= 0 ) {
              minScale = zoomExScale * prm.MinZoom;
            } else {
              minScale = -zoomScale * prm.MinZoom;
            }
            if( prm.MaxZoom >= 0 ) {
              maxScale = zoomExScale * prm.MaxZoom;
            } else {
              maxScale = -zoomScale * prm.MaxZoom;
            }
          } else {
            minScale = prm.MinScale;
            maxScale = prm.MaxScale;
          }
          uniqueValuesList.Items.Add(BuildSectionTitle(visible, FormatScale(minScale), FormatScale(maxScale), query, expression));
        }
        // The selection handler is called explicitly after the selection is restored;
        // OnParamsSerialChanged runs only after EndUpdate.
        uniqueValuesList.SetSelected(ParamsList.Selected, true);
        HandleParamsSelectionChanged(a, new System.EventArgs() );
      } finally {
        uniqueValuesList.EndUpdate();
      }
      OnParamsSerialChanged(a);
    }

    internal void UpdateLayerStyle(object a) {
      // The timer is stopped first and restarted only when the viewer holds a layer.
      refreshTimer.Enabled = false;
      // The layers page hides the section list and its buttons. On other tabs checkSymbolVisible
      // is shown only for vector layers.
      if( object.Equals(mainTabs.SelectedTab, layersPage)) {
        uniqueSortButton.Visible = false;
        uniqueMoveUpButton.Visible = false;
        uniqueMoveDownButton.Visible = false;
        uniqueValuesList.Visible = false;
        checkSymbolVisible.Visible = false;
      } else {
        uniqueSortButton.Visible = true;
        uniqueMoveUpButton.Visible = true;
        uniqueMoveDownButton.Visible = true;
        uniqueValuesList.Visible = true;
        checkSymbolVisible.Visible = ActiveLayer is DRAROVEL_LayerVector;
      }
      if( !viewerControl.IsEmpty ) {
        int i;
        string sa_val = null;
        DRAROVEL_LayerAbstract tmpl;
        DRAROVEL_ParamsSectionVector prm1;
        DRAROVEL_ParamsSection prm2;
        DRAROVEL_ParamsSectionVector prm3;
        refreshTimer.Enabled = true;
        tmpl = viewerControl.Items[0] as DRAROVEL_LayerAbstract ;
        // The selected section is loaded into the first viewer item's Params. The edits below go
        // to tmpl.Params, not to ParamsList.
        tmpl.Params.Assign(ParamsList[ParamsList.Selected]) ;
        if( tmpl is DRAROVEL_LayerPixel ) {
          ((DRAROVEL_LayerPixel)tmpl).Params.Pixel.GridNoValue = 32768;
        }
        // prm1 is set only for vector layers; every tab branch below reads it.
        prm1 = null ;
        if( ActiveLayer is DRAROVEL_LayerVector ) {
          prm1 = (DRAROVEL_ParamsSectionVector)tmpl.Params ;
        }
        // Each of the three tabs that follow clears the label value and field and the render
        // chart. Its check boxes switch on a gray fill, black outline, width 1 outline or fixed
        // size for lines, markers or areas.
        if( object.Equals(mainTabs.SelectedTab, advancedPage)) {
          prm1.Labels.Value = "" ;
          prm1.Labels.Field = "" ;
          if( checkAdvancedAuto.Checked ) {
            prm1.Line.Color = System.Drawing.Color.Gray;
          }
          if( checkAdvancedRound.Checked ) {
            prm1.Line.Width = -3;
          }
          if( checkExpressionTrim.Checked ) {
            prm1.Line.OutlineColor = System.Drawing.Color.Black;
          }
          if( checkExpressionCase.Checked ) {
            prm1.Line.OutlineWidth = 1;
          }
          prm1.Render.Chart = "" ;
          prm1.Chart.Values = "" ;
        } else if( object.Equals(mainTabs.SelectedTab, gridPage)) {
          prm1.Labels.Value = "" ;
          prm1.Labels.Field = "" ;
          if( checkGridSnap.Checked ) {
            prm1.Marker.Color = System.Drawing.Color.Gray;
          }
          if( checkGridVisible.Checked ) {
            prm1.Marker.Size = -5;
          }
          if( checkGridLabelItalic.Checked ) {
            prm1.Marker.OutlineColor = System.Drawing.Color.Black;
          }
          if( checkGridLabelBold.Checked ) {
            prm1.Marker.OutlineWidth = 1;
          }
          prm1.Render.Chart = "" ;
          prm1.Chart.Values = "" ;
        } else if( object.Equals(mainTabs.SelectedTab, scalePage)) {
          prm1.Labels.Value = "" ;
          prm1.Labels.Field = "" ;
          if( checkScaleAuto.Checked ) {
            prm1.Area.Color = System.Drawing.Color.Gray;
          }
          if( checkScaleLabelItalic.Checked ) {
            prm1.Area.OutlineColor = System.Drawing.Color.Black;
          }
          if( checkScaleLabelBold.Checked ) {
            prm1.Area.OutlineWidth = 1;
          }
          prm1.Render.Chart = "" ;
          prm1.Chart.Values = "" ;
        } else if( object.Equals(mainTabs.SelectedTab, previewPage)) {
          prm1.Marker.Size = 0;
          prm1.Labels.Position = DRAROVEL_LabelPositions.gisLabelPositionMiddleCenter;
          prm1.Labels.Value = prm1.Labels.Value;
          // If either a label value or a field is set, the value is replaced by a fixed resource
          // text, so the preview does not depend on layer data.
          if( Borland.Delphi.Units.System.CompareStrings(prm1.Labels.Value, "") != 0 || Borland.Delphi.Units.System.CompareStrings(prm1.Labels.Field, "") != 0 ) {
            prm1.Labels.Value = global::Strings.ResourceStrings.ResolveString(613044);
          }
          if( prm1.Labels.Alignment == DRAROVEL_LabelAlignment.gisLabelAlignmentFollow ) {
            prm1.Labels.Pattern = DRAROVEL_BrushStyle.gisBsClear;
            prm1.Labels.OutlineWidth = 0;
            prm1.Labels.Rotate = System.Math.PI / 4;
          }
          if( checkPreviewAuto.Checked ) {
            prm1.Labels.Color = System.Drawing.Color.Gray;
          }
          if( checkExportTransparent.Checked ) {
            prm1.Labels.OutlineColor = System.Drawing.Color.Black;
          }
          if( checkExportEmbed.Checked ) {
            prm1.Labels.OutlineWidth = 1;
          }
          prm1.Render.Chart = "" ;
          // sa_val is still null in this branch, so Chart.Values is set to null.
          prm1.Chart.Values = sa_val ;
        } else if( object.Equals(mainTabs.SelectedTab, filterPage)) {
          prm1.Marker.Size = 0;
          // One resource piece is appended for each ChartObj entry from index 2 on, chosen by
          // whether that entry is null. A Count of 5 appends three pieces; a Count of 2 or less
          // appends none.
          sa_val = global::Strings.ResourceStrings.ResolveString(613072);
          if( VectorParams.Render.ChartObj!=null ) {
            for( i=2; i<=VectorParams.Render.ChartObj.Count - 1; i++ ) {
              if( VectorParams.Render.ChartObj[i]!=null ) {
                sa_val = sa_val + global::Strings.ResourceStrings.ResolveString(613082);
              } else {
                sa_val = sa_val + global::Strings.ResourceStrings.ResolveString(613090);
              }
            }
          }
          prm1.Render.Chart = "" ;
          prm1.Chart.Values = sa_val ;
          // This exact size value is replaced by minus half the viewer width, so a 300-pixel
          // viewer gives -150.
          if( prm1.Chart.Size == -268435455 ) {
            prm1.Chart.Size = -(viewerControl.Width / 2);
          }
        }
        // The section query is cleared on vector layers.
        if( ActiveLayer is DRAROVEL_LayerVector ) {
          prm3 = (DRAROVEL_ParamsSectionVector)tmpl.Params;
          prm3.Query = "";
        }
        // Zoom and scale limits are reset to 0 and 1.7e+308. The upper value lies above the
        // 8.5e+307 threshold that PopulateParamsList treats as unset.
        prm2 = tmpl.Params;
        prm2.MinZoom = 0;
        prm2.MaxZoom = 1.7e+308;
        prm2.MinScale = 0;
        prm2.MaxScale = 1.7e+308;
      }
    }

  }
}
// end unit LorlaRel.NDK.GisControlLegendWinForm
