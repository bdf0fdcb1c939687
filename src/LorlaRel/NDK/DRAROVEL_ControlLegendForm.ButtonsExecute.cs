/*
 * Drives the legend editor form: it localizes captions at construction, paints buttons as previews
 * of a chosen color, bitmap, symbol or font, and prepares and shows the modal dialog for one
 * layer. Each preview helper stores the chosen value in the button's Tag, and the matching picker
 * reads that Tag back as the dialog's starting selection. Execute needs the form built first,
 * because the constructor's LocalizeControls creates the ParamsList that Execute copies the
 * layer's parameters into. Execute then fills the field lists from the layer and at most one
 * joined source, picks which tabs appear, copies layer properties into form fields and shows the
 * dialog. A counter with BeginBusy/EndBusy/IsIdle and a message-pumping wait support change
 * handling elsewhere in the class.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Vcl;
using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
    /// <summary>
    /// Specialized form for Legend Component.
    /// </summary>
    public partial class DRAROVEL_ControlLegendForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Localize forms according to languages.
        /// </summary>
        internal void LocalizeControls()
        {
            // Each tab control starts on a fixed page; Execute later overrides only the mainTabs
            // selection.
            this.mainTabs.SelectedTab = this.layersPage;
            this.layerSubTabs.SelectedTab = this.layerGeneralPage;
            this.rangeSubTabs.SelectedTab = this.rangeStylePage;
            this.advancedSubTabs.SelectedTab = this.advancedOptionsPage;
            this.scaleSubTabs.SelectedTab = this.scaleRangePage;
            this.gridSubTabs.SelectedTab = this.gridLinesPage;
            this.previewSubTabs.SelectedTab = this.previewSizePage;
            this.filterSubTabs.SelectedTab = this.filterListPage;
            // The charset comes back from GisResource and is cast to byte, the type
            // Font.GdiCharSet uses.
            byte fi = (byte)GisResource.GisLocalizedCharset();
            // System.Drawing fonts are immutable, so a new Font is built only when the charset
            // differs, keeping name, size, style, unit and vertical flag.
            if (this.Font.GdiCharSet != fi)
            {
                this.Font = new Font(this.Font.Name, this.Font.Size, this.Font.Style, this.Font.Unit, fi, this.Font.GdiVerticalFont);
            }
            // Button and tab captions are plain assignments from GisResource string properties.
            this.helpButton.Text = GisResource.GIS_RS_BTN_OK;
            this.applyButton.Text = GisResource.GIS_RS_BTN_CANCEL;
            this.uniqueSaveButton.Text = GisResource.GIS_RS_BTN_HELP;
            this.closeButton.Text = GisResource.GIS_RS_BTN_APPLY;
            this.uniqueClearButton.Text = GisResource.GIS_RS_BTN_WIZARD;
            this.layersPage.Text = GisResource.GIS_RS_LEGEND_PAG_LAYER;
            this.chartsPage.Text = GisResource.GIS_RS_LEGEND_PAG_SECTION;
            this.rangesPage.Text = GisResource.GIS_RS_LEGEND_PAG_RENDERER;
            this.advancedPage.Text = GisResource.GIS_RS_LEGEND_PAG_LINE;
            this.scalePage.Text = GisResource.GIS_RS_LEGEND_PAG_AREA;
            this.gridPage.Text = GisResource.GIS_RS_LEGEND_PAG_MARKER;
            this.previewPage.Text = GisResource.GIS_RS_LEGEND_PAG_LABEL;
            this.filterPage.Text = GisResource.GIS_RS_LEGEND_PAG_CHART;
            this.footerPage.Text = GisResource.GIS_RS_LEGEND_PAG_PIXEL;
            this.headerPage.Text = GisResource.GIS_RS_LEGEND_PAG_GRID;
            // The remaining pages are localized by helpers that receive this form;
            // LocalizeControls(this) is an overload that takes an argument, not a recursive call
            // to this parameterless method.
            this.ApplyParamsLabels(this);
            this.ApplyVisibilityLabels(this);
            this.ApplyRenderLocalization(this);
            this.ApplyLineLocalization(this);
            this.LocalizeControls(this);
            this.InitMarkerLabels(this);
            this.LocalizeControls2(this);
            this.InitializeChartTexts(this);
            this.InitializeColorTexts(this);
            this.InitializeGridTexts(this);
            // ParamsList is created once per form here; Execute later fills it with Assign, so it
            // must exist before Execute runs.
            this.ParamsList = new DRAROVEL_ParamsList();
            // Hidden by default; Execute shows it only for vector layers and grid pixel layers.
            this.uniqueClearButton.Visible = false;
        }

        /// <summary>
        /// Set color to button
        /// </summary>
        /// <param name="_button">
        /// button to set color to
        /// </param>
        /// <param name="_color">
        /// color to be set
        /// </param>
        internal void FillButtonWithColor(System.Windows.Forms.Button _button, Color _color)
        {
            int w;
            int h;
            Bitmap bmp;
            Brush brush;
            Pen pen;
            Graphics canvas;

            // The swatch is 12 pixels smaller than the display rectangle in each direction,
            // leaving a border: an 80x30 rectangle gives a 68x18 bitmap. A rectangle of 12 pixels
            // or less in either direction gives a zero or negative size, which the Bitmap
            // constructor rejects with ArgumentException.
            w = _button.DisplayRectangle.Width - 12;
            h = _button.DisplayRectangle.Height - 12;
            bmp = new Bitmap(w, h);
            brush = new SolidBrush(_color);
            pen = new Pen(ColorTranslator.FromWin32(67606), 1);
            canvas = Graphics.FromImage(bmp);
            // The whole bitmap is filled with the requested color.
            canvas.FillRectangle(brush, 0, 0, w, h);

            _button.Image = bmp;
            _button.ImageAlign = ContentAlignment.MiddleCenter;
            // Tag keeps the Color itself; PickButtonColor unboxes it as the dialog's starting
            // color, so this must run on a button before PickButtonColor is used on it.
            _button.Tag = _color;
        }

        /// <summary>
        /// Select color.
        /// </summary>
        /// <param name="_sender">
        /// the sender of the event
        /// </param>
        /// <returns>
        /// <b>true</b> - if OK clicked.
        /// </returns>
        internal bool PickButtonColor(object _sender)
        {
            bool result;

            result = false;
            // The unboxing cast needs Tag to hold a Color, as FillButtonWithColor leaves it; a
            // sender that is not a Button gives null here and a NullReferenceException.
            this.colorPickerDialog.Color = (Color)(_sender as System.Windows.Forms.Button).Tag;
            // Only OK repaints the button; Cancel leaves image and Tag unchanged and returns
            // false.
            if (this.colorPickerDialog.ShowDialog() == System.Windows.Forms.DialogResult.OK)
            {
                this.FillButtonWithColor(_sender as System.Windows.Forms.Button, this.colorPickerDialog.Color);
                result = true;
            }

            return result;
        }

        /// <summary>
        /// Set bitmap to button
        /// </summary>
        /// <param name="_button">
        /// button to set bitmap to
        /// </param>
        /// <param name="_bitmap">
        /// bitmap to be set
        /// </param>
        internal void SetButtonBitmap(System.Windows.Forms.Button _button, DRAROVEL_Bitmap _bitmap)
        {
            Bitmap bmp;
            int w;
            int h;
            Brush brush;
            Pen pen;
            Graphics canvas;

            if (_bitmap != null)
            {
                // A new Bitmap is made from the source, so the button gets its own image instead
                // of the DRAROVEL_Bitmap's.
                bmp = new Bitmap(_bitmap.Bitmap);
                // A real bitmap is drawn from the top-left corner, while blank swatches are
                // centered.
                _button.Image = bmp;
                _button.ImageAlign = ContentAlignment.TopLeft;
                // Tag holds the bitmap's path so EditButtonBitmap can reopen with it; a null path
                // is stored as "" so the Tag stays a string.
                if (_bitmap.Path != null)
                {
                    _button.Tag = _bitmap.Path;
                }
                else
                {
                    _button.Tag = "";
                }
            }
            else
            {
                // With no bitmap the button gets a blank swatch in the form's BackColor, with the
                // same 12-pixel inset as FillButtonWithColor, and an empty Tag.
                w = _button.DisplayRectangle.Width - 12;
                h = _button.DisplayRectangle.Height - 12;
                bmp = new Bitmap(w, h);
                brush = new SolidBrush(BackColor);
                pen = new Pen(ColorTranslator.FromWin32(67606), 1);
                canvas = Graphics.FromImage(bmp);
                canvas.FillRectangle(brush, 0, 0, w, h);

                _button.Image = bmp;
                _button.ImageAlign = ContentAlignment.MiddleCenter;
                _button.Tag = "";
            }
        }

        /// <summary>
        /// Select bitmap.
        /// </summary>
        /// <param name="_sender">
        /// the sender of the event
        /// </param>
        /// <returns>
        /// <b>true</b> - if OK clicked.
        /// </returns>
        internal bool EditButtonBitmap(object _sender)
        {
            DRAROVEL_ControlLegendBMP frm;
            System.Windows.Forms.Button btn;
            string tt;
            bool result;

            result = false;
            // A new bitmap dialog is created for each call and freed in finally, even if Execute
            // throws.
            frm = new DRAROVEL_ControlLegendBMP();
            try
            {
                btn = (_sender as System.Windows.Forms.Button);
                // "as string" gives null when the Tag is not a string, for example a Color left
                // there by FillButtonWithColor; that null is passed as the current selection.
                tt = btn.Tag as string;
                // pOnHelp is the help callback stored by Execute, so the child dialog can raise
                // help requests.
                if (frm.Execute(tt, this.pOnHelp) == System.Windows.Forms.DialogResult.OK)
                {
                    // Both branches end in SetButtonBitmap, so a null Bitmap after OK clears the
                    // button to a blank swatch with an empty Tag, and the method still returns
                    // true.
                    if (frm.Bitmap != null)
                    {
                        this.SetButtonBitmap(_sender as System.Windows.Forms.Button, frm.Bitmap);
                    }
                    else
                    {
                        this.SetButtonBitmap(_sender as System.Windows.Forms.Button, null);
                    }
                    result = true;
                }
            }
            finally
            {
                Borland.Delphi.TObjectHelper.Free(frm);
            }
            
            return result;
        }

        /// <summary>
        /// Set symbord to button
        /// </summary>
        /// <param name="_button">
        /// button to set symbol to
        /// </param>
        /// <param name="_symbol">
        /// symbol to be set
        /// </param>
        internal void RenderSymbolPreview(System.Windows.Forms.Button _button, DRAROVEL_SymbolAbstract _symbol)
        {
            DRAROVEL_ViewerBmp v;
            DRAROVEL_Shape shp;
            DRAROVEL_GDI g;
            int w;
            int h;
            DRAROVEL_LayerVector sl;
            Bitmap bmp;
            Brush brush;
            Pen pen;
            Graphics canvas;

            // Same 12-pixel inset as the other previews, so the symbol image matches the swatch
            // size.
            w = _button.DisplayRectangle.Width - 12;
            h = _button.DisplayRectangle.Height - 12;
            if (_symbol != null)
            {
                // The symbol is drawn off-screen by a viewer of the swatch's size, holding one
                // vector layer with one point.
                v = new DRAROVEL_ViewerBmp(w, h);
                try
                {
                    sl = new DRAROVEL_LayerVector();
                    v.Add(sl);
                    // The extent runs from -50 to 50 around the origin and the only point sits at
                    // (0,0), so after FullExtent the marker is drawn at the center of the image.
                    sl.Extent = GisDefs.GisExtent(-50, -50, 50, 50);
                    shp = sl.CreateShape(DRAROVEL_ShapeType.gisShapeTypeMultiPoint);
                    // The point is added between Lock and Unlock, with the extent lock flag in
                    // force while the shape is edited.
                    shp.Lock(DRAROVEL_Lock.gisLockExtent);
                    shp.AddPart();
                    shp.AddPoint(GisDefs.GisPoint(0, 0));
                    shp.Unlock();
                    v.BackColor = SystemColors.Control;
                    v.FullExtent();
                    // The marker's symbol, color and size are set after FullExtent and before
                    // Draw, so they take effect in this render.
                    shp.Params.Marker.Symbol = _symbol;
                    shp.Params.Marker.Color = Color.Black;
                    shp.Params.Marker.Size = -15;
                    v.Draw();
                    g = v.Canvas;
                    g.Brush.Style = DRAROVEL_BrushStyle.gisBsClear;
                    g.Pen.Style = DRAROVEL_PenStyle.gisPsSolid;
                    g.Pen.Width = 1;
                    g.Pen.Color = ColorTranslator.FromWin32(67606);

                    // The viewer's bitmap is copied before the viewer is freed in finally, so the
                    // button keeps a usable image.
                    _button.Image = new Bitmap(v.Bitmap);
                    _button.ImageAlign = ContentAlignment.TopLeft;
                }
                finally
                {
                    Borland.Delphi.TObjectHelper.Free(v);
                }

                // Tag takes the symbol's name, which EditButtonSymbol hands back to the symbol
                // dialog as the current selection.
                _button.Tag = _symbol.Name;
            }
            else
            {
                // With no symbol the button gets a blank swatch in BackColor, centered, with an
                // empty Tag.
                bmp = new Bitmap(w, h);
                brush = new SolidBrush(BackColor);
                pen = new Pen(ColorTranslator.FromWin32(67606), 1);
                canvas = Graphics.FromImage(bmp);
                canvas.FillRectangle(brush, 0, 0, w, h);

                _button.Image = bmp;
                _button.ImageAlign = ContentAlignment.MiddleCenter;
                _button.Tag = "";
            }
        }

        /// <summary>
        /// Select symbol.
        /// </summary>
        /// <param name="_sender">
        /// the sender of the event
        /// </param>
        /// <returns>
        /// <b>true</b> - if OK clicked.
        /// </returns>
        internal bool EditButtonSymbol(object _sender)
        {
            DRAROVEL_ControlLegendSYM frm;
            string tt;
            bool result;
            
            result = false;
            frm = new DRAROVEL_ControlLegendSYM();
            try
            {
                // The Tag is read "as string", so a non-string Tag reaches the dialog as null.
                tt = (_sender as System.Windows.Forms.Button).Tag as string;
                if (frm.Execute(tt, this.pOnHelp) == System.Windows.Forms.DialogResult.OK)
                {
                    // The dialog's Symbol goes straight through, so a null Symbol after OK clears
                    // the button to a blank swatch.
                    this.RenderSymbolPreview(_sender as System.Windows.Forms.Button, frm.Symbol);
                    result = true;
                }
            }
            finally
            {
                Borland.Delphi.TObjectHelper.Free(frm);
            }
            return result;
        }

        /// <summary>
        /// Set font
        /// </summary>
        /// <param name="_button">
        /// button to set font to
        /// </param>
        /// <param name="_font">
        /// font to be set
        /// </param>
        /// <param name="_color">
        /// color to be set
        /// </param>
        internal void ApplyButtonStyle(System.Windows.Forms.Button _button, System.Drawing.Font _font, Color _color)
        {
            // The button previews the font itself: a new Font built from the given one, the given
            // color as ForeColor and the font's name as text.
            _button.Font = new Font(_font, _font.Style);
            _button.ForeColor = _color;
            _button.Text = _font.Name;
        }

        /// <summary>
        /// Select font
        /// </summary>
        /// <param name="_sender">
        /// the sender of the event
        /// </param>
        /// <returns>
        /// <b>true</b> - if OK clicked.
        /// </returns>
        internal bool PickButtonFont(object _sender)
        {
            bool result;

            result = false;
            // The dialog starts with a copy of the button's font and its ForeColor; ShowColor is
            // on so the dialog returns a color along with the font.
            this.fontPickerDialog.Font = new Font((_sender as System.Windows.Forms.Button).Font, (_sender as System.Windows.Forms.Button).Font.Style);
            this.fontPickerDialog.ShowColor = true;
            this.fontPickerDialog.Color = (_sender as System.Windows.Forms.Button).ForeColor;
            // On OK the button is restyled the same way as ApplyButtonStyle: a font copy, the
            // picked color, and the font name as its text.
            if (
                this.fontPickerDialog.ShowDialog()
                ==
                System.Windows.Forms.DialogResult.OK
               )
            {
                (_sender as System.Windows.Forms.Button).Font = new Font(this.fontPickerDialog.Font, this.fontPickerDialog.Font.Style);
                (_sender as System.Windows.Forms.Button).ForeColor = this.fontPickerDialog.Color;
                (_sender as System.Windows.Forms.Button).Text = this.fontPickerDialog.Font.Name;
                result = true;
            }

            return result;
        }

        /// <summary>
        /// looking for changes
        /// </summary>
        /// <param name="_cb">
        /// Combobox to assign changes from
        /// </param>
        /// <param name="_et">
        /// Edit to assign changes to
        /// </param>
        internal void UpdateTextBoxTag(System.Windows.Forms.ComboBox _cb, System.Windows.Forms.TextBox _et)
        {
            // CompareStrings returns 0 for equal strings, so Tag becomes byte 0 when the text box
            // matches the combo and byte 1 when it differs.
            if (Borland.Delphi.Units.System.CompareStrings(_et.Text, _cb.Text) == 0 )
            {
                _et.Tag = (byte)0;
            }
            else
            {
                _et.Tag = (byte)1;
            }
        }

        /// <summary>
        /// assign changes
        /// </summary>
        /// <param name="_cb">
        /// Combobox to assign changes from
        /// </param>
        /// <param name="_et">
        /// Edit to assign changes to
        /// </param>
        internal void SyncTextBoxFromCombo(System.Windows.Forms.ComboBox _cb, System.Windows.Forms.TextBox _et)
        {
            // The text box follows the combo only when its Tag is null or its text form equals the
            // resolved resource string; any other Tag keeps the box's current text.
            if (
                        (_et.Tag == null)
                        ||
                        ( Borland.Delphi.Units.System.CompareStrings(_et.Tag.ToString(), Strings.ResourceStrings.ResolveString(613558) ) == 0)
               )
            {
                _et.Text = _cb.Text;
            }
            // When the texts match after the copy, Tag is set to the char '0'; its ToString()
            // gives "0", the same text as the byte 0 that UpdateTextBoxTag stores.
            if (Borland.Delphi.Units.System.CompareStrings(_et.Text, _cb.Text) == 0)
            {
                _et.Tag = '0';
            }
        }

        /// <summary>
        /// increase block ignore of changes flag
        /// </summary>
        internal void BeginBusy()
        {
            // DefaultIndex is a counter rather than a flag, so nested BeginBusy/EndBusy pairs
            // balance: two BeginBusy calls and one EndBusy leave it at 1.
            this.DefaultIndex++;
        }

        /// <summary>
        /// decrease block ignore of changes flag
        /// </summary>
        internal void EndBusy()
        {
            // Each EndBusy must match an earlier BeginBusy; an extra call takes the counter below
            // zero.
            this.DefaultIndex--;
        }

        /// <summary>
        /// check if ignore of changes flag is on
        /// </summary>
        /// <returns></returns>
        internal bool IsIdle()
        {
            bool result;

            // True while any BeginBusy is still open or while no CurrentSection is set; only when
            // both conditions clear does it return false.
            result = (this.DefaultIndex > 0)
                     || (this.CurrentSection == null);

            return result;
        }

        /// <summary>
        /// DoEvents with verification
        /// </summary>
        internal void WaitUntilIdle()
        {
            // Each loop pumps messages at least once. The first repeats until refreshTimer is
            // disabled and the second until PendingIndex is zero, so the method returns only after
            // both conditions clear.
            do
            {
                System.Windows.Forms.Application.DoEvents();
            }
            while (this.refreshTimer.Enabled);
            do
            {
                System.Windows.Forms.Application.DoEvents();
            }
            while (this.PendingIndex != 0);
        }

        /// <summary>
        /// create format line
        /// </summary>
        /// <param name="_visible">
        /// visibility
        /// </param>
        /// <param name="_minZ">
        /// Minimum zoom in current cs units
        /// </param>
        /// <param name="_maxZ">
        /// Max zoom in current cs units
        /// </param>
        /// <param name="_query">
        /// Query clause for current section from layer
        /// </param>
        /// <param name="_renderer">
        /// Renderer clause for current section from layer
        /// </param>
        /// <returns>format string</returns>
        internal string BuildSectionTitle(bool _visible, string _minZ, string _maxZ, string _query, string _renderer)
        {
            string result;

            // The title always starts with the visible or hidden text, and the other parts are
            // appended in a fixed order: scale, query, renderer.
            if (_visible)
            {
                result = GisResource.GIS_RS_LEGEND_SEC_VISIBLE;
            }
            else
            {
                result = GisResource.GIS_RS_LEGEND_SEC_HIDDEN;
            }
            // The scale part is added when either bound is non-empty, so a minimum of "" with a
            // maximum of "1000" still adds it, with an empty minimum.
            if (
                        (Borland.Delphi.Units.System.CompareStrings(_minZ, "") != 0)
                        ||
                        (Borland.Delphi.Units.System.CompareStrings(_maxZ, "") != 0)
               )
            {
                result = result + Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(613564), new object[] { GisResource.GIS_RS_LEGEND_SEC_SCALE, _minZ, _maxZ });
            }
            // Query and renderer parts each appear only when their text is non-empty; with every
            // string empty the result is just the visibility text.
            if (Borland.Delphi.Units.System.CompareStrings(_query, "") != 0)
            {
                result = result + Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(613594), new object[] { GisResource.GIS_RS_LEGEND_SEC_QUERY, _query });
            }
            if (Borland.Delphi.Units.System.CompareStrings(_renderer, "") != 0)
            {
                result = result + Borland.Vcl.Units.SysUtils.Format(Strings.ResourceStrings.ResolveString(613616), new object[] { GisResource.GIS_RS_LEGEND_SEC_RENDERER, _renderer });
            }
            return result;
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DRAROVEL_ControlLegendForm() : base()
        {
            // The designer setup runs first and then InitializeComponent2, because
            // LocalizeControls assigns to controls that both must have created.
            InitializeComponent();
            this.InitializeComponent2();
            this.LocalizeControls();
        }

        /// <summary>
        /// Display a modal legend editor dialog with given Layer and Legend.
        /// </summary>
        /// <param name="_layer">
        /// layer to be modified
        /// </param>
        /// <param name="_legend">
        /// Legend reference for repaint purposes;
        /// may be <c>null</c>.
        /// </param>
        /// <param name="_onhelp">
        /// call back for a help request
        /// </param>
        /// <returns>
        /// <b>DialogResult.Cancel</b> - if canceled.
        /// </returns>
        [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.NoInlining)]
        public DialogResult Execute(DRAROVEL_LayerAbstract _layer, DRAROVEL_ControlLegend _legend, DRAROVEL_HelpEvent _onhelp)
        {
            int i;
            int l;
            int n;
            int o;
            int p;
            int r;
            DialogResult result;

            // The layer, legend and help callback are kept in fields; pOnHelp is later passed to
            // the bitmap and symbol child dialogs.
            this.ActiveLayer = _layer;
            this.LegendControl = _legend;
            this.pOnHelp = _onhelp;

            // The button is shown only when a help callback is supplied, and every field button
            // gets the same callback.
            this.uniqueSaveButton.Visible = this.pOnHelp != null;
            this.fieldButtonLabel.set_OnHelp(this.pOnHelp);
            this.fieldButtonStyle.set_OnHelp(this.pOnHelp);
            this.fieldButtonColor.set_OnHelp(this.pOnHelp);
            this.fieldButtonFont.set_OnHelp(this.pOnHelp);
            this.fieldButtonUnits.set_OnHelp(this.pOnHelp);
            this.fieldButtonFormat.set_OnHelp(this.pOnHelp);
            this.fieldButtonGrid.set_OnHelp(this.pOnHelp);
            this.fieldButtonScale.set_OnHelp(this.pOnHelp);
            this.fieldButtonMeta.set_OnHelp(this.pOnHelp);
            this.fieldButtonSource.set_OnHelp(this.pOnHelp);
            this.fieldButtonWidth.set_OnHelp(this.pOnHelp);
            this.fieldButtonLegend.set_OnHelp(this.pOnHelp);
            this.fieldButtonKey.set_OnHelp(this.pOnHelp);
            this.fieldButtonPreview.set_OnHelp(this.pOnHelp);
            this.fieldButtonExport.set_OnHelp(this.pOnHelp);
            this.fieldButtonPrint.set_OnHelp(this.pOnHelp);
            // The list's font keeps its name, size and style but takes the layer's GdiCharset, so
            // values display in the layer's character set.
            this.uniqueValuesList.Font = new Font(this.uniqueValuesList.Font.Name, this.uniqueValuesList.Font.Size,
                                         this.uniqueValuesList.Font.Style, this.uniqueValuesList.Font.Unit,
                                         this.ActiveLayer.GdiCharset, this.uniqueValuesList.Font.GdiVerticalFont);
            {
                // sl collects resource items plus field names for the combo boxes, while slN
                // collects field names only for the field buttons; both are freed in finally.
                Borland.Vcl.TStringList sl = new Borland.Vcl.TStringList();
                Borland.Vcl.TStringList slN = new Borland.Vcl.TStringList();

                try
                {
                    // Assigning Text to a TStringList splits it into one item per line, giving the
                    // fixed entries that precede the field names.
                    sl.Text = Strings.ResourceStrings.ResolveString(613640);

                    if (this.ActiveLayer is DRAROVEL_LayerVector)
                    {
                        DRAROVEL_LayerVector vl = (DRAROVEL_LayerVector)this.ActiveLayer;

                        for (i = 0, l = vl.Fields.Count - 1; i <= l; i++)
                        {
                            // Only fields that are not deleted, not hidden and not FileFormat are
                            // listed, each under its normalized NewName.
                            if (
                                       (!vl.FieldInfo(i).Deleted)
                                       &&
                                       (!vl.FieldInfo(i).Hidden)
                                       &&
                                       (!vl.FieldInfo(i).FileFormat)
                               )
                            {
                                sl.Add(GisDefs.NormalizedSQLName(vl.FieldInfo(i).NewName));
                                slN.Add(GisDefs.NormalizedSQLName(vl.FieldInfo(i).NewName));
                            }
                        }

                        // The joined flag makes the join sources exclusive, checked in the order
                        // JoinDB, JoinNET, JoinADO; if JoinDB and JoinADO are both set, only
                        // JoinDB's fields are listed.
                        bool joined = false;
                        if (!joined)
                        {
                            if (vl.JoinDB != null)
                            {
                                joined = true;
                                for (i = 0, n = vl.JoinDB.FieldCount - 1; i <= n; i++)
                                {
                                    // JoinFieldInfo filters which joined fields are listed, and
                                    // ToJoinFieldName turns each display name into its joined
                                    // form.
                                    if (GisDefs.JoinFieldInfo(vl.JoinDB.Fields[i]))
                                    {
                                        sl.Add(GisDefs.ToJoinFieldName(vl.JoinDB.Fields[i].DisplayName));
                                        slN.Add(GisDefs.ToJoinFieldName(vl.JoinDB.Fields[i].DisplayName));
                                    }
                                }
                            }
                        }
                        if (!joined)
                        {
                            if (vl.JoinNET != null)
                            {
                                joined = true;
                                // JoinNET is cast directly to DataTable, so any other object there
                                // throws InvalidCastException.
                                System.Data.DataTable joint = (System.Data.DataTable)vl.JoinNET;
                                for (i = 0, o = joint.Columns.Count - 1; i <= o; i++)
                                {
                                    if (GisDefs.JoinFieldInfo(joint.Columns[i].DataType))
                                    {
                                        sl.Add(GisDefs.ToJoinFieldName(joint.Columns[i].ColumnName));
                                        slN.Add(GisDefs.ToJoinFieldName(joint.Columns[i].ColumnName));
                                    }
                                }
                            }
                        }
                        if (
                                   (!joined)
                                   &&
                                   (vl.JoinADO != null)
                           )
                        {
                            for (i = 0, p = vl.JoinADO.Fields.Count - 1; i <= p; i++)
                            {
                                if (GisDefs.JoinFieldInfo(vl.JoinADO.Fields[i]))
                                {
                                    sl.Add(GisDefs.ToJoinFieldName(vl.JoinADO.Fields[i].Name));
                                    slN.Add(GisDefs.ToJoinFieldName(vl.JoinADO.Fields[i].Name));
                                }
                            }
                        }
                    }
                    // The combos are cleared first, so calling Execute again on the same form does
                    // not pile up items.
                    this.comboChartType.Items.Clear();
                    this.comboRangeField.Items.Clear();
                    this.comboLegendOrder.Items.Clear();
                    this.comboTickStyle.Items.Clear();
                    this.comboMetaLanguage.Items.Clear();
                    this.comboPreviewQuality.Items.Clear();
                    this.comboPrintOrientation.Items.Clear();
                    this.comboSortField.Items.Clear();
                    this.comboSortOrder.Items.Clear();
                    this.comboLabelsField.Items.Clear();
                    this.comboTooltipField.Items.Clear();
                    this.comboMiscType.Items.Clear();
                    this.comboExtraType.Items.Clear();
                    this.comboDetailType.Items.Clear();
                    this.comboSummaryType.Items.Clear();
                    // All fifteen combo boxes receive the same items from sl, in the same order.
                    for (i = 0, r = sl.Count - 1; i <= r; i++)
                    {
                        this.comboChartType.Items.Add(sl.get_Strings(i));
                        this.comboRangeField.Items.Add(sl.get_Strings(i));
                        this.comboLegendOrder.Items.Add(sl.get_Strings(i));
                        this.comboTickStyle.Items.Add(sl.get_Strings(i));
                        this.comboMetaLanguage.Items.Add(sl.get_Strings(i));
                        this.comboPreviewQuality.Items.Add(sl.get_Strings(i));
                        this.comboPrintOrientation.Items.Add(sl.get_Strings(i));
                        this.comboSortField.Items.Add(sl.get_Strings(i));
                        this.comboSortOrder.Items.Add(sl.get_Strings(i));
                        this.comboLabelsField.Items.Add(sl.get_Strings(i));
                        this.comboTooltipField.Items.Add(sl.get_Strings(i));
                        this.comboMiscType.Items.Add(sl.get_Strings(i));
                        this.comboExtraType.Items.Add(sl.get_Strings(i));
                        this.comboDetailType.Items.Add(sl.get_Strings(i));
                        this.comboSummaryType.Items.Add(sl.get_Strings(i));
                    }
                    // Assign copies the strings into each button's own list, so freeing slN in
                    // finally does not empty them.
                    this.fieldButtonScale.FieldsList.Assign(slN);
                    this.fieldButtonMeta.FieldsList.Assign(slN);
                    this.fieldButtonSource.FieldsList.Assign(slN);
                    this.fieldButtonWidth.FieldsList.Assign(slN);
                    this.fieldButtonLabel.FieldsList.Assign(slN);
                    this.fieldButtonStyle.FieldsList.Assign(slN);
                    this.fieldButtonColor.FieldsList.Assign(slN);
                    this.fieldButtonFont.FieldsList.Assign(slN);
                    this.fieldButtonUnits.FieldsList.Assign(slN);
                    this.fieldButtonFormat.FieldsList.Assign(slN);
                    this.fieldButtonGrid.FieldsList.Assign(slN);
                    this.fieldButtonLegend.FieldsList.Assign(slN);
                    this.fieldButtonKey.FieldsList.Assign(slN);
                    this.fieldButtonPreview.FieldsList.Assign(slN);
                    this.fieldButtonExport.FieldsList.Assign(slN);
                    this.fieldButtonPrint.FieldsList.Assign(slN);
                }
                finally
                {
                    Borland.Delphi.TObjectHelper.Free(sl);
                    Borland.Delphi.TObjectHelper.Free(slN);
                }
            }

            // The caption has the layer's Caption inserted into a vector, pixel or general format
            // chosen by layer type.
            if ((this.ActiveLayer is DRAROVEL_LayerVector))
            {
                this.Text = Borland.Vcl.Units.SysUtils.Format(GisResource.GIS_RS_LEGEND_DLGVECTOR, new object[] { this.ActiveLayer.Caption });
            }
            else
            {
                if ((this.ActiveLayer is DRAROVEL_LayerPixel))
                {
                    this.Text = Borland.Vcl.Units.SysUtils.Format(GisResource.GIS_RS_LEGEND_DLGPIXEL, new object[] { this.ActiveLayer.Caption });
                }
                else
                {
                    this.Text = Borland.Vcl.Units.SysUtils.Format(GisResource.GIS_RS_GENERAL_ALLPROJECT + Strings.ResourceStrings.ResolveString(613730), new object[] { this.ActiveLayer.Caption });
                }
            }
            // The tab set is rebuilt on every call: the layers and charts pages always appear, and
            // the rest depend on the layer type.
            this.mainTabs.Controls.Clear();
            this.mainTabs.Controls.Add(this.layersPage);
            this.mainTabs.Controls.Add(this.chartsPage);
            if ((this.ActiveLayer is DRAROVEL_LayerVector))
            {
                this.mainTabs.Controls.Add(this.rangesPage);
                DRAROVEL_LayerVector vla = (DRAROVEL_LayerVector)this.ActiveLayer;
                // SupportedShapes is tested as bit flags: a layer supporting arcs and polygons
                // gets advancedPage and scalePage but not gridPage.
                if ((((int)vla.SupportedShapes & (int)DRAROVEL_ShapeSet.gisShapeTypeArc)) != 0)
                {
                    this.mainTabs.Controls.Add(this.advancedPage);
                }
                if ((((int)vla.SupportedShapes & (int)DRAROVEL_ShapeSet.gisShapeTypePolygon)) != 0)
                {
                    this.mainTabs.Controls.Add(this.scalePage);
                }
                if (
                           (((int)vla.SupportedShapes & (int)DRAROVEL_ShapeSet.gisShapeTypePoint)) != 0
                           ||
                           (((int)vla.SupportedShapes & (int)DRAROVEL_ShapeSet.gisShapeTypeMultiPoint)) != 0
                   )
                {
                    this.mainTabs.Controls.Add(this.gridPage);
                }
                this.mainTabs.Controls.Add(this.previewPage);
                this.mainTabs.Controls.Add(this.filterPage);
            }
            else if ((this.ActiveLayer is DRAROVEL_LayerPixel))
            {
                // A pixel layer gets one extra page, headerPage for grid images and footerPage for
                // other images.
                if (((DRAROVEL_LayerPixel)this.ActiveLayer).IsGridImage)
                {
                    this.mainTabs.Controls.Add(this.headerPage);
                }
                else
                {
                    this.mainTabs.Controls.Add(this.footerPage);
                }
            }
            // VectorParams and PixelParams are reset, then the layer's parameters are copied into
            // the form's own ParamsList, so edits go to the copy.
            this.VectorParams = null;
            this.PixelParams = null;
            this.ParamsList.Assign(this.ActiveLayer.ParamsList);
            this.SelectedTab = this.ParamsList.Serial;
            // Layer properties go into form fields named differently, for example CachedPaint into
            // IsDirty and Transparency into LastIndex.
            this.SavedTitle = this.ActiveLayer.Caption;
            this.SavedPath = this.ActiveLayer.Category;
            this.IsDirty = this.ActiveLayer.CachedPaint;
            this.IsLoading = this.ActiveLayer.IncrementalPaint;
            this.IsUpdating = this.ActiveLayer.LabelsOnTop;
            this.LastIndex = this.ActiveLayer.Transparency;
            this.LastCount = this.ActiveLayer.Addition;
            this.SavedKey = this.ActiveLayer.Comments;
            this.RowHeight = this.ActiveLayer.CodePage;
            this.ColumnWidth = this.ActiveLayer.OutCodePage;
            if ((this.ActiveLayer is DRAROVEL_LayerVector))
            {
                this.IsVisibleAll = ((DRAROVEL_LayerVector)this.ActiveLayer).IgnoreShapeParams;
            }
            if ((this.ActiveLayer is DRAROVEL_LayerVector))
            {
                this.uniqueClearButton.Visible = true;
                // The starting tab follows DefaultShapeType: point and multipoint open gridPage,
                // arc opens advancedPage, polygon opens scalePage and any other type opens
                // layersPage.
                switch (((DRAROVEL_LayerVector)this.ActiveLayer).DefaultShapeType)
                {
                    case DRAROVEL_ShapeType.gisShapeTypePoint:
                        this.mainTabs.SelectedTab = this.gridPage;
                        break;
                    case DRAROVEL_ShapeType.gisShapeTypeMultiPoint:
                        this.mainTabs.SelectedTab = this.gridPage;
                        break;
                    case DRAROVEL_ShapeType.gisShapeTypeArc:
                        this.mainTabs.SelectedTab = this.advancedPage;
                        break;
                    case DRAROVEL_ShapeType.gisShapeTypePolygon:
                        this.mainTabs.SelectedTab = this.scalePage;
                        break;
                    default:
                        this.mainTabs.SelectedTab = this.layersPage;
                        break;
                }
            }
            else if ((this.ActiveLayer is DRAROVEL_LayerPixel))
            {
                // Grid pixel layers also show uniqueClearButton; other pixel layers leave it
                // hidden.
                if (((DRAROVEL_LayerPixel)this.ActiveLayer).IsGridImage)
                {
                    this.uniqueClearButton.Visible = true;
                    this.mainTabs.SelectedTab = this.headerPage;
                }
                else
                {
                    this.mainTabs.SelectedTab = this.footerPage;
                }
            }
            else
            {
                this.mainTabs.SelectedTab = this.layersPage;
            }
            // The preview layer and parameter lists are built only after all layer state is
            // copied, and before the dialog is shown.
            this.BuildPreviewLayer(this, EventArgs.Empty);
            this.PopulateParamsList(this);
            this.LoadParamsFromLayer(this);

            // The dialog runs modally and its DialogResult is returned as it stands.
            result = this.ShowDialog();
            return result;
        }
    }
}
