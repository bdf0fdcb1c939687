/*
 * Event handlers and load/save routines for a legend-editing form. They move values between the
 * form's controls, its own state properties, the active layer and the parameter sections in
 * VectorParams and CurrentSection. Loaders and resetters wrap their control writes in
 * BeginBusy/EndBusy and then run a single refresh or save at the end. Write-back paths such as
 * SaveParamsToLayer and UpdateScaleControls act only when IsIdle() returns false. List edits end
 * in ApplyZoneChanges. Field-button assignments end in the marker, line, area or label refresh for
 * their section.
 */
namespace LorlaRel.NDK {
    using System.Windows.Forms;
    using System.Drawing;
    using System;
    using Borland.Delphi;
    using LorlaRel.NDK;
    using LorlaRel.NDK.Units;

    /// <summary>
    ///   Legend edition form.
    /// </summary>
    public partial class DRAROVEL_ControlLegendForm : System.Windows.Forms.Form {
        /// <summary>
        /// Refreshes the extra-type text box from its combo and then saves the chart parameters.
        /// The five handlers that follow share this shape: they alternate UpdateTextBoxTag and
        /// SyncTextBoxFromCombo over the extra, detail and summary pairs. The text box step runs
        /// first, so whatever it changes is already in place when SaveChartParams runs.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMoveUpEnabledChanged(object sender, System.EventArgs e) {
            UpdateTextBoxTag(comboExtraType, textExtraValue);
            SaveChartParams(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMoveDownEnabledChanged(object sender, System.EventArgs e) {
            SyncTextBoxFromCombo(comboDetailType, textDetailValue);
            SaveChartParams(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMoveUpDisabledChanged(object sender, System.EventArgs e) {
            UpdateTextBoxTag(comboDetailType, textDetailValue);
            SaveChartParams(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMoveDownDisabledChanged(object sender, System.EventArgs e) {
            SyncTextBoxFromCombo(comboSummaryType, textSummaryValue);
            SaveChartParams(sender, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnRemoveEnabledChanged(object sender, System.EventArgs e) {
            UpdateTextBoxTag(comboSummaryType, textSummaryValue);
            SaveChartParams(sender, e);
        }

        /// <summary>
        /// Puts the five export/print spinners back to 0 and clears the three footer check boxes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void ResetParameters(object sender, System.EventArgs e) {
            BeginBusy();
            try {
                spinExportQuality.Value = 0;
                spinExportMargin.Value = 0;
                spinExportBorder.Value = 0;
                spinPrintMargin.Value = 0;
                spinPrintScale.Value = 0;
                checkFooterShow.Checked = false;
                checkFooterBold.Checked = false;
                checkFooterItalic.Checked = false;
            }
            finally {
                // EndBusy and SavePixelParams run in the finally block, so the busy bracket is
                // closed and one save happens even if a setter throws partway through. The save
                // follows all eight resets, not each one.
                EndBusy();
                SavePixelParams(this, e);
            }
        }

        /// <summary>
        /// Applies zone changes only when PickButtonColor returns true. A false result leaves the
        /// zones untouched.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnItemsEditedCheck(object sender, System.EventArgs e) {
            if (PickButtonColor(sender)) {
                ApplyZoneChanges(sender, e);
            }
        }

        /// <summary>
        /// Owner-draws one row of headerList. Each item string is split into up to four tokens:
        /// minimum, maximum, colour and caption. Missing tokens keep their defaults of 0, 0, white
        /// and "". For example, an item with only two tokens draws both numbers, a white swatch and
        /// no caption.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDrawLegendItem(object sender, System.Windows.Forms.DrawItemEventArgs e) {
            // Index -1 is skipped because there is no item to read for it.
            if (e.Index != -1) {
                DRAROVEL_Tokenizer tokenizer;
                double minValue;
                double maxValue;
                System.Drawing.Rectangle rect;
                System.Drawing.Color color = System.Drawing.Color.White;
                minValue = 0;
                maxValue = 0;
                String caption = "";
                tokenizer = new DRAROVEL_Tokenizer();
                try {
                    // The tokenizer is created per row and released in the finally block, even if
                    // parsing or colour conversion throws.
                    tokenizer.ExecuteEx(headerList.Items[e.Index].ToString());
                    if (tokenizer.Result.Count > 0) {
                        minValue = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tokenizer.Result.get_Strings(0));
                    }

                    if (tokenizer.Result.Count > 1) {
                        maxValue = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(tokenizer.Result.get_Strings(1));
                    }

                    if (tokenizer.Result.Count > 2) {
                        // The colour token is parsed with clWhite as its fallback and then
                        // converted to a System.Drawing.Color for the fill below.
                        color = LorlaRel.NDK.Units.GisDefs.ConvertColor(LorlaRel.NDK.Units.GisParams.ParamColor(tokenizer.Result.get_Strings(2), Borland.Vcl.TColor.clWhite));
                    }

                    if (tokenizer.Result.Count > 3) {
                        caption = tokenizer.Result.get_Strings(3);
                    }
                }
                finally {
                    tokenizer.Free();
                }

                e.DrawBackground();
                System.Drawing.Brush brush = new System.Drawing.SolidBrush(e.ForeColor);
                try {
                    // Column x positions come from the Left of the guide controls
                    // spinAboutVersion, spinAboutRevision and textHeaderValue, offset by
                    // headerList.Left and 1 pixel. Moving those controls in the designer therefore
                    // moves the columns.
                    rect = new System.Drawing.Rectangle(spinAboutVersion.Left - headerList.Left - 1, e.Bounds.Top, spinAboutRevision.Left - headerList.Left, e.Bounds.Bottom);
                    e.Graphics.DrawString(LorlaRel.NDK.Units.GisDefs.DotFloatToStr(minValue), e.Font, brush, rect);
                    rect = new System.Drawing.Rectangle(spinAboutRevision.Left - headerList.Left - 1, e.Bounds.Top, textHeaderValue.Left - headerList.Left, e.Bounds.Bottom);
                    e.Graphics.DrawString(LorlaRel.NDK.Units.GisDefs.DotFloatToStr(maxValue), e.Font, brush, rect);
                    rect = new System.Drawing.Rectangle(textHeaderValue.Left - headerList.Left - 1, e.Bounds.Top, e.Bounds.Right, e.Bounds.Bottom);
                    // The caption uses headerList.Font, while the number columns use e.Font.
                    e.Graphics.DrawString(caption, headerList.Font, brush, rect);
                    {
                        System.Drawing.Rectangle bounds = e.Bounds;
                        rect = new System.Drawing.Rectangle(bounds.Left, e.Bounds.Top, spinAboutVersion.Left - headerList.Left, e.Bounds.Bottom);
                        // The first column shows a resource string rather than item data.
                        e.Graphics.DrawString(Strings.ResourceStrings.ResolveString(611044), e.Font, brush, rect);
                    }
                }
                finally {
                    // FreeObject takes its argument by ref as an object, so the brush goes through
                    // an object local and is cast back afterwards.
                    object brushObject = brush;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref brushObject);

                    brush = brushObject as System.Drawing.Brush;
                }

                // Computes the colour swatch: inset 2 pixels from the row's left edge, 1 pixel
                // from top and bottom, and ending 4 pixels before the first guide column. For
                // example, with a row at Left 0, Top 20, Bottom 36 and the guide 60 pixels right
                // of the list, the swatch is x 2, y 21, width 54, height 14.
                int markLeft; int markTop; int markWidth; int markBottom;
                {
                    System.Drawing.Rectangle itemBounds = e.Bounds;
                    markLeft = itemBounds.Left + 2;
                    markTop = e.Bounds.Top + 1;
                    markWidth = spinAboutVersion.Left - headerList.Left - 4 - (e.Bounds.Left + 2);
                    markBottom = e.Bounds.Bottom - 1;
                    {
                        System.Drawing.Rectangle boundsCopy = e.Bounds;
                        rect = new System.Drawing.Rectangle(markLeft, markTop, markWidth, markBottom - (boundsCopy.Top + 1));
                    }
                }

                brush = new System.Drawing.SolidBrush(color);
                try {
                    // The swatch is filled after the text, so it lies over anything drawn earlier
                    // in that area.
                    e.Graphics.FillRectangle(brush, rect);
                }
                finally {
                    object fillObject = brush;
                    LorlaRel.NDK.Units.GisDefs.FreeObject(ref fillObject);

                    brush = fillObject as System.Drawing.Brush;
                }

                // The focus rectangle is drawn last so it stays on top of the text and the swatch.
                e.DrawFocusRectangle();
            }
        }

        /// <summary>
        /// Duplicates an item in headerList. A selected item is copied and inserted at its own
        /// index. With no selection but a non-empty list, the first item is copied to index 0. An
        /// empty list gets one empty item, which is then selected. ApplyZoneChanges runs in all
        /// three cases.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnInsertItem(object sender, System.EventArgs e) {
            if (headerList.SelectedIndex >= 0) {
                headerList.Items.Insert(headerList.SelectedIndex, headerList.Items[headerList.SelectedIndex]);
            }
            else if (headerList.Items.Count > 0) {
                headerList.Items.Insert(0, headerList.Items[0]);
            }
            else {
                headerList.Items.Add("");
                headerList.SelectedIndex = 0;
            }

            ApplyZoneChanges(sender, e);
        }

        /// <summary>
        /// Removes the selected item and moves the selection to the same index, clamped to the new
        /// last item. For example, deleting index 2 of three items selects index 1. Deleting the
        /// only item gives Min(0, -1) = -1, so nothing is selected. With nothing selected, index
        /// stays -1, nothing is removed and the selection stays cleared.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnDeleteItem(object sender, System.EventArgs e) {
            int index = headerList.SelectedIndex;
            if (index >= 0) {
                headerList.Items.RemoveAt(index);
            }

            int lastIndex = headerList.Items.Count - 1;
            int newIndex = System.Math.Min(index, lastIndex);
            headerList.SelectedIndex = newIndex;
            ApplyZoneChanges(sender, e);
        }

        /// <summary>
        /// Empties headerList and applies zone changes. No selection handling is needed because no
        /// items remain.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnClearItems(object sender, System.EventArgs e) {
            headerList.Items.Clear();
            ApplyZoneChanges(sender, e);
        }

        /// <summary>
        /// Copies spinBorder into spinIndent when their values differ. The values are compared, but
        /// the Text is copied. The guard means ApplyRenderChanges does not run when the two already
        /// match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnSyncValueChanged(object sender, System.EventArgs e) {
            if (spinBorder.Value != spinIndent.Value) {
                spinIndent.Text = spinBorder.Text;
                ApplyRenderChanges(sender, e);
            }
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMarkerSizeAssign(object sender, System.EventArgs e) {
            // These handlers are shared. Only a DRAROVEL_FieldButton sender carries a Field to assign,
            // and any other sender is ignored. The same rule holds for every Assign handler below.
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            // The button's Field is passed to Assign on the marker's SizeEx. The marker refresh
            // then runs with the form, not the button, as sender.
            VectorParams.Marker.SizeEx.Assign((sender as DRAROVEL_FieldButton).Field);
            UpdateMarkerParams(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMarkerColorAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Marker.ColorEx.Assign((sender as DRAROVEL_FieldButton).Field);
            UpdateMarkerParams(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMarkerSymbolRotateAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Marker.SymbolRotateEx.Assign((sender as DRAROVEL_FieldButton).Field);
            UpdateMarkerParams(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnMarkerOutlineColorAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Marker.OutlineColorEx.Assign((sender as DRAROVEL_FieldButton).Field);
            UpdateMarkerParams(this, e);
        }

        /// <summary>
        /// The four line handlers follow the same pattern as the marker ones. After assigning to
        /// the matching VectorParams.Line member, they refresh through OnLegendChanged instead of
        /// UpdateMarkerParams.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLineOutlineColorAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Line.OutlineColorEx.Assign((sender as DRAROVEL_FieldButton).Field);
            OnLegendChanged(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLineColorAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Line.ColorEx.Assign((sender as DRAROVEL_FieldButton).Field);
            OnLegendChanged(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLineSymbolRotateAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Line.SymbolRotateEx.Assign((sender as DRAROVEL_FieldButton).Field);
            OnLegendChanged(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLineWidthAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Line.WidthEx.Assign((sender as DRAROVEL_FieldButton).Field);
            OnLegendChanged(this, e);
        }

        /// <summary>
        /// The area handlers assign into VectorParams.Area and refresh through UpdateAreaParams,
        /// with the form as sender.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAreaColorAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Area.ColorEx.Assign((sender as DRAROVEL_FieldButton).Field);
            UpdateAreaParams(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAreaOutlineColorAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Area.OutlineColorEx.Assign((sender as DRAROVEL_FieldButton).Field);
            UpdateAreaParams(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnAreaSymbolRotateAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Area.SymbolRotateEx.Assign((sender as DRAROVEL_FieldButton).Field);
            UpdateAreaParams(this, e);
        }

        /// <summary>
        /// The five label handlers assign into VectorParams.Labels and refresh through
        /// ApplyLabelSettings.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLabelsColorAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Labels.ColorEx.Assign((sender as DRAROVEL_FieldButton).Field);
            ApplyLabelSettings(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLabelsOutlineColorAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Labels.OutlineColorEx.Assign((sender as DRAROVEL_FieldButton).Field);
            ApplyLabelSettings(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLabelsFontColorAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Labels.FontColorEx.Assign((sender as DRAROVEL_FieldButton).Field);
            ApplyLabelSettings(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLabelsPositionAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Labels.PositionEx.Assign((sender as DRAROVEL_FieldButton).Field);
            ApplyLabelSettings(this, e);
        }

        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        private void OnLabelsRotateAssign(object sender, System.EventArgs e) {
            if (sender == null || !(sender is DRAROVEL_FieldButton)) {
                return;
            }

            VectorParams.Labels.RotateEx.Assign((sender as DRAROVEL_FieldButton).Field);
            ApplyLabelSettings(this, e);
        }

        /// <summary>
        /// Disposes the designer components only on the disposing path. ParamsList is released
        /// through FreeObject on both the disposing and the finalizer paths, before the base class
        /// runs its own Dispose.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        protected override void Dispose(bool Disposing) {
            if (Disposing) {
                if (components != null) {
                    components.Dispose();
                }
            }

            object paramsObject = ParamsList;
            LorlaRel.NDK.Units.GisDefs.FreeObject(ref paramsObject);

            ParamsList = paramsObject as DRAROVEL_ParamsList;
            base.Dispose(Disposing);
        }

        /// <summary>
        /// Loads captions for the parameter and info tabs and their controls from GisResource. Only
        /// the two tab page texts go through PrepareLabel; the other controls take the resource
        /// strings unchanged. Each control gets the resource string assigned to it, whatever the
        /// control's name suggests.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ApplyParamsLabels(object sender) {
            layerGeneralPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_PARAMS);
            symbolsPage.Text = LorlaRel.NDK.Units.GisControlLegendWinForm.PrepareLabel(LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_TAB_INFO);
            labelStyle.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_PATH;
            labelColor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_NAME;
            labelName.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_CAPTION;
            labelWidth.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_CS;
            pickColorButton.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SELECT;
            checkVisible.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_CACHEDPAINT;
            checkEnabled.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_INCREMENTALPAINT;
            checkLabels.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_LABELSONTOP;
            labelTitle.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_TRANSPARENCY;
            labelCaption.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_ADDITION;
            labelSymbolSize.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_INFO;
            labelSymbolOffset.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_COMMENTS;
            labelSymbolRotation.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_CODEPAGE;
            labelSymbolOpacity.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_OUTCODEPAGE;
            checkSymbolVisible.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_IGNORESHAPEPARAMS;
            // Clearing and re-adding the pages leaves layerSubTabs with exactly these two pages,
            // layerGeneralPage first, whatever pages it held before.
            layerSubTabs.Controls.Clear();
            layerSubTabs.Controls.Add(layerGeneralPage);
            layerSubTabs.Controls.Add(symbolsPage);
        }

        /// <summary>
        /// Fills the parameter tab from ActiveLayer and from the form's own state properties. It
        /// then refreshes the scale controls once after the busy bracket closes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LoadParamsFromLayer(object sender) {
            BeginBusy();
            try {
                // The layer path is shown through GetSafeSQLPath rather than as stored.
                textCaption.Text = LorlaRel.NDK.Units.GisDefs.GetSafeSQLPath(ActiveLayer.Path);
                // Each text font is rebuilt with every property kept except GdiCharset, which is
                // taken from the layer so the layer's text shows in its character set. The same is
                // done for textName, textSymbolSize and textSymbolOffset.
                textWidth.Font = new System.Drawing.Font(textWidth.Font.Name, textWidth.Font.Size, textWidth.Font.Style, textWidth.Font.Unit, ActiveLayer.GdiCharset, textWidth.Font.GdiVerticalFont);
                textWidth.Text = ActiveLayer.Name;
                textName.Font = new System.Drawing.Font(textName.Font.Name, textName.Font.Size, textName.Font.Style, textName.Font.Unit, ActiveLayer.GdiCharset, textName.Font.GdiVerticalFont);
                textName.Text = SavedTitle;
                textScale.Text = ActiveLayer.CS.FriendlyName;
                // These check boxes and spinners mirror form properties rather than the layer.
                // SaveParamsToLayer writes the same properties back. The layer-derived boxes
                // filled here (caption, width, scale and symbol size) are not written back by it.
                checkVisible.Checked = IsDirty;
                checkEnabled.Checked = IsLoading;
                checkLabels.Checked = IsUpdating;
                spinScale.Value = LastIndex;
                spinOpacity.Value = LastCount;
                textSymbolSize.Font = new System.Drawing.Font(textSymbolSize.Font.Name, textSymbolSize.Font.Size, textSymbolSize.Font.Style, textSymbolSize.Font.Unit, ActiveLayer.GdiCharset, textSymbolSize.Font.GdiVerticalFont);
                textSymbolSize.Text = ActiveLayer.FileInfo;
                textSymbolOffset.Font = new System.Drawing.Font(textSymbolOffset.Font.Name, textSymbolOffset.Font.Size, textSymbolOffset.Font.Style, textSymbolOffset.Font.Unit, ActiveLayer.GdiCharset, textSymbolOffset.Font.GdiVerticalFont);
                textSymbolOffset.Text = SavedKey;
                spinOffset.Value = RowHeight;
                spinWidth.Value = ColumnWidth;
                checkSymbolVisible.Checked = IsVisibleAll;
            }
            finally {
                EndBusy();
                // A fresh EventArgs is passed because this method has no event of its own to
                // forward.
                UpdateScaleControls(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Copies the editable parameter controls back into the form properties that
        /// LoadParamsFromLayer read. Nothing is written while IsIdle() returns true.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void SaveParamsToLayer(object sender, System.EventArgs e) {
            if (IsIdle()) {
                return;
            }

            BeginBusy();
            try {
                SavedTitle = textName.Text;
                IsDirty = checkVisible.Checked;
                IsLoading = checkEnabled.Checked;
                IsUpdating = checkLabels.Checked;
                // Spinner values are rounded with Math.Round, which by default rounds halves to
                // even. For example, 2.5 becomes 2 and 3.5 becomes 4. The result is narrowed
                // through long to int.
                LastIndex = (int)((long)System.Math.Round(spinScale.Value));
                LastCount = (int)((long)System.Math.Round(spinOpacity.Value));
                SavedKey = textSymbolOffset.Text;
                RowHeight = (int)((long)System.Math.Round(spinOffset.Value));
                ColumnWidth = (int)((long)System.Math.Round(spinWidth.Value));
                IsVisibleAll = checkSymbolVisible.Checked;
            }
            finally {
                EndBusy();
            }
        }

        /// <summary>
        /// Records ParamsList.Serial as SelectedTab. IsVisibleAll is forced to true only when the
        /// serial differs from the recorded one, so repeated calls with the same serial keep the
        /// user's choice. The check box is then set to match.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void OnParamsSerialChanged(object sender) {
            if (SelectedTab != ParamsList.Serial) {
                IsVisibleAll = true;
            }

            SelectedTab = ParamsList.Serial;
            checkSymbolVisible.Checked = IsVisibleAll;
        }

        /// <summary>
        /// Loads captions for the visibility/scale tab. Both scale buttons get the same "current
        /// scale" string.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void ApplyVisibilityLabels(object sender) {
            checkChartLegend.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_VISIBLE;
            labelChartType.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MINSCALE;
            chartRemoveButton.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SCALE_CURRENT;
            labelChartItems.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_MAXSCALE;
            chartAddButton.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_SCALE_CURRENT;
            labelChartColor.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_QUERY;
            labelChartSize.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_LEGEND_PRM_LEGEND;
        }

        /// <summary>
        /// Fills the scale tab from CurrentSection, plus the query from VectorParams when there is
        /// one. It then refreshes the scale controls after the busy bracket closes.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void LoadScaleSection(object sender) {
            BeginBusy();
            try {
                DRAROVEL_ParamsSection section;
                double zoomScale;
                double zoomExScale;
                if (VectorParams != null) {
                    DRAROVEL_ParamsSectionVector vectorParams;
                    vectorParams = VectorParams;
                    comboChartType.Font = new System.Drawing.Font(comboChartType.Font.Name, comboChartType.Font.Size, comboChartType.Font.Style, comboChartType.Font.Unit, ActiveLayer.GdiCharset, comboChartType.Font.GdiVerticalFont);
                    comboChartType.Text = vectorParams.Query;
                }

                section = CurrentSection;
                checkChartLegend.Checked = section.Visible;
                // The zoom limits are converted into scales only when the section has no scale
                // limits of its own and at least one zoom limit is set. No scale limits means
                // MinScale is 0 and MaxScale is above 8.5E307. The value 1.7E308, which
                // UpdateScaleControls stores as MaxZoom, counts as unset under this threshold.
                if ((section.MinScale == 0) && (section.MaxScale > (8.5E307)) && ((section.MinZoom != 0) || (section.MaxZoom < (8.5E307)))) {
                    // A non-negative zoom limit is scaled by ScaleAsFloat/ZoomEx. A negative one
                    // is scaled by ScaleAsFloat/Zoom with its sign flipped, so both give a
                    // positive scale. For example, with ScaleAsFloat 0.001, Zoom 2 and ZoomEx 4,
                    // MinZoom 8 gives 0.002 and MinZoom -8 gives 0.004.
                    zoomScale = ActiveLayer.Viewer.ScaleAsFloat / ActiveLayer.Viewer.Zoom;
                    zoomExScale = ActiveLayer.Viewer.ScaleAsFloat / ActiveLayer.Viewer.ZoomEx;
                    if (section.MinZoom >= 0) {
                        spinHeight.Value = zoomExScale * section.MinZoom;
                    }
                    else {
                        spinHeight.Value = -zoomScale * section.MinZoom;
                    }

                    if (section.MaxZoom >= 0) {
                        spinAngle.Value = zoomExScale * section.MaxZoom;
                    }
                    else {
                        spinAngle.Value = -zoomScale * section.MaxZoom;
                    }
                }
                else {
                    // When scale limits are present, or no zoom limit is set, the stored scales
                    // are shown directly.
                    spinHeight.Value = section.MinScale;
                    spinAngle.Value = section.MaxScale;
                }

                textChartField.Font = new System.Drawing.Font(textChartField.Font.Name, textChartField.Font.Size, textChartField.Font.Style, textChartField.Font.Unit, ActiveLayer.GdiCharset, textChartField.Font.GdiVerticalFont);
                textChartField.Text = section.Legend;
            }
            finally {
                EndBusy();
                UpdateScaleControls(this, new System.EventArgs());
            }
        }

        /// <summary>
        /// Runs when scale-tab controls change. When IsIdle() is false, it rebuilds the selected
        /// section's title in uniqueValuesList and writes the controls back into CurrentSection and
        /// VectorParams. It then always updates the two scale buttons and the vector-only controls.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        internal void UpdateScaleControls(object sender, System.EventArgs e) {
            if (!IsIdle()) {
                BeginBusy();
                DRAROVEL_ParamsSectionVector vectorParams;
                try {
                    // Falls back to the first item when nothing is selected, so the title
                    // assignment below has a row to replace.
                    if (uniqueValuesList.SelectedIndex < 0) {
                        uniqueValuesList.SelectedIndex = 0;
                    }

                    String query;
                    String field;
                    // Query and field appear in the title only for vector layers. Other layers
                    // pass empty strings.
                    if (ActiveLayer is DRAROVEL_LayerVector) {
                        query = comboChartType.Text;
                        field = comboRangeField.Text;
                    }
                    else {
                        query = "";
                        field = "";
                    }

                    uniqueValuesList.Items[uniqueValuesList.SelectedIndex] = BuildSectionTitle(checkChartLegend.Checked, spinHeight.Text, spinAngle.Text, query, field);
                }
                finally {
                    EndBusy();
                }

                CurrentSection.Visible = checkChartLegend.Checked;
                // The comparison must come before MinScale and MaxScale are overwritten below.
                // When either scale changed, the zoom limits are reset to 0 and 1.7E308.
                // LoadScaleSection then takes its scale branch for this section from then on.
                if (((CurrentSection.MinScale != spinHeight.Value) || (CurrentSection.MaxScale != spinAngle.Value))) {
                    CurrentSection.MinZoom = 0;
                    CurrentSection.MaxZoom = 1.7E308;
                }

                CurrentSection.MinScale = spinHeight.Value;
                CurrentSection.MaxScale = spinAngle.Value;
                CurrentSection.Legend = textChartField.Text;
                if (VectorParams != null) {
                    vectorParams = VectorParams;
                    try {
                        // Any exception from setting Query is swallowed. It is stored in
                        // ExceptionObject and cleared at once, and the handler carries on with the
                        // button updates.
                        vectorParams.Query = comboChartType.Text;
                    }
                    catch (System.Exception error) {
                        Object caught = error;
                        Borland.Delphi.Units.System.ExceptionObject = ((System.Exception)caught);
                        Borland.Delphi.Units.System.ExceptionObject = null;
                    }
                }
            }

            // CompareStrings returns 0 for equal strings, so each button is enabled whenever its
            // spinner text is non-empty. An ImageIndex of -1 shows no image on a disabled button.
            chartMoveUpButton.Enabled = 0 != Borland.Delphi.Units.System.CompareStrings(spinHeight.Text, "");
            if (chartMoveUpButton.Enabled) {
                chartMoveUpButton.ImageIndex = 2;
            }
            else {
                chartMoveUpButton.ImageIndex = -1;
            }

            chartMoveDownButton.Enabled = 0 != Borland.Delphi.Units.System.CompareStrings(spinAngle.Text, "");
            if (chartMoveDownButton.Enabled) {
                chartMoveDownButton.ImageIndex = 2;
            }
            else {
                chartMoveDownButton.ImageIndex = -1;
            }

            // The query and legend controls are shown only while the active layer is a
            // DRAROVEL_LayerVector.
            labelChartColor.Visible = ActiveLayer is DRAROVEL_LayerVector;
            comboChartType.Visible = ActiveLayer is DRAROVEL_LayerVector;
            labelChartSize.Visible = ActiveLayer is DRAROVEL_LayerVector;
            textChartField.Visible = ActiveLayer is DRAROVEL_LayerVector;
        }
    }
}
