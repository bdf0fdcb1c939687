/*
 * Dialog that collects a three-point color ramp and applies it to a pixel layer. The ramp has
 * minimum, average and maximum colors and values, a flag for the average, and graph and legend
 * step sizes. The constructor builds the designer controls, adds the five spin edits to the panel,
 * then sets localized captions and seeds the three color buttons. Each button's Tag holds its
 * chosen Color. Execute stores the layer, legend params and help handler in fields, seeds the spin
 * edits from the layer's height range, refreshes control states and shows the form modally. Apply
 * reads the colors from the button Tags, passes them with the spin values and Params to
 * Layer.GenerateRamp, and closes with OK.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using LorlaRel.NDK;

using LorlaRel.NDK.Units;

namespace LorlaRel.NDK
{
	/// <summary>
	///   Form for ControlLegend grid wizard component.
	/// </summary>
    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlLegendGridWizWFrm")]
    public class DRAROVEL_ControlLegendGridWiz : Form
    {
        /// <summary>
        /// Disposed in Dispose when it is not null.
        /// </summary>
        private System.ComponentModel.Container components = null;
        private Button BtnCancel;
        private Button Button1;
        private Panel GroupBox1;
        private Label Label1;
        private Button pbMin;
        private CheckBox cbAverage;
        private Button pbAvg;
        private Button pbMax;
        private Label Label3;
        private Label Label5;
        private Label Label6;
        private Button bCalc;
        private Button bNext;
        private Button btnApply;
        private ColorDialog ColorDialog1;
        /// <summary>
        /// The five spin edits are created in InitializeSpinEdits, not in InitializeComponents, so
        /// they exist only after the constructor has called both in that order.
        /// </summary>
        private DRAROVEL_SpinEdit seMinVal;
        private DRAROVEL_SpinEdit seAvgVal;
        private DRAROVEL_SpinEdit seMaxVal;
        private DRAROVEL_SpinEdit seStepGraph;
        private DRAROVEL_SpinEdit seStepLegend;
        /// <summary>
        /// Help handler stored by Execute; doHelpClick invokes it only when it is not null.
        /// </summary>
        protected internal DRAROVEL_HelpEvent pOnHelp;

        // layer being modiffied
        internal DRAROVEL_LayerPixel Layer;

        // param list
        internal DRAROVEL_ParamsSectionPixel Params;

        /// <summary>
        /// Wizard step read by UpdateControlStates and left at its default of 0 in this class,
        /// which selects the one case handled there.
        /// </summary>
        internal int SelectionIndex ;

        #region Windows Form Designer generated code

        /// <summary>
        /// Intialize all component.
        /// </summary>
        private void InitializeComponents()
        {
			this.BtnCancel = new System.Windows.Forms.Button();
			this.Button1 = new System.Windows.Forms.Button();
			this.GroupBox1 = new System.Windows.Forms.Panel();
			this.Label6 = new System.Windows.Forms.Label();
			this.Label5 = new System.Windows.Forms.Label();
			this.Label3 = new System.Windows.Forms.Label();
			this.pbMax = new System.Windows.Forms.Button();
			this.pbAvg = new System.Windows.Forms.Button();
			this.cbAverage = new System.Windows.Forms.CheckBox();
			this.pbMin = new System.Windows.Forms.Button();
			this.Label1 = new System.Windows.Forms.Label();
			this.bCalc = new System.Windows.Forms.Button();
			this.bNext = new System.Windows.Forms.Button();
			this.btnApply = new System.Windows.Forms.Button();
			this.ColorDialog1 = new System.Windows.Forms.ColorDialog();
			// Layout is suspended on the panel and the form while children are added and resumed
			// at the end, so positions are worked out once.
			this.GroupBox1.SuspendLayout();
			this.SuspendLayout();
			// 
			// BtnCancel
			// 
			this.BtnCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
			this.BtnCancel.Location = new System.Drawing.Point(368, 8);
			// Names and captions come from the resource table by numeric id. ApplyLocalizedTexts
			// later overwrites the captions of the buttons, labels and checkbox, so those Text
			// values are replaced before the form shows.
			this.BtnCancel.Name = Strings.ResourceStrings.ResolveString(591460);
			this.BtnCancel.Size = new System.Drawing.Size(73, 25);
			this.BtnCancel.TabIndex = 0;
			this.BtnCancel.Text = Strings.ResourceStrings.ResolveString(591482);
			this.BtnCancel.Click += new System.EventHandler(this.doCancelClick);
			// 
			// Button1
			// 
			this.Button1.Location = new System.Drawing.Point(368, 40);
			// Button1 is the Help button: its click goes to doHelpClick, the same path F1 takes in
			// doKeyDown.
			this.Button1.Name = Strings.ResourceStrings.ResolveString(591504);
			this.Button1.Size = new System.Drawing.Size(73, 25);
			this.Button1.TabIndex = 1;
			this.Button1.Text = Strings.ResourceStrings.ResolveString(591522);
			this.Button1.Click += new System.EventHandler(this.doHelpClick);
			// 
			// GroupBox1
			// 
			this.GroupBox1.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
			this.GroupBox1.Controls.Add(this.Label6);
			this.GroupBox1.Controls.Add(this.Label5);
			this.GroupBox1.Controls.Add(this.Label3);
			this.GroupBox1.Controls.Add(this.pbMax);
			this.GroupBox1.Controls.Add(this.pbAvg);
			this.GroupBox1.Controls.Add(this.cbAverage);
			this.GroupBox1.Controls.Add(this.pbMin);
			this.GroupBox1.Controls.Add(this.Label1);
			this.GroupBox1.ForeColor = System.Drawing.SystemColors.ControlText;
			this.GroupBox1.Location = new System.Drawing.Point(8, 8);
			this.GroupBox1.Name = Strings.ResourceStrings.ResolveString(591540);
			this.GroupBox1.Size = new System.Drawing.Size(353, 217);
			this.GroupBox1.TabIndex = 2;
			// 
			// Label6
			// 
			this.Label6.Location = new System.Drawing.Point(240, 64);
			this.Label6.Name = Strings.ResourceStrings.ResolveString(591560);
			this.Label6.Size = new System.Drawing.Size(46, 13);
			this.Label6.TabIndex = 10;
			this.Label6.Text = Strings.ResourceStrings.ResolveString(591582);
            // 
            // Label5
            // 
            this.Label5.Location = new System.Drawing.Point(240, 16);
            this.Label5.Name = Strings.ResourceStrings.ResolveString(591604);
            this.Label5.Size = new System.Drawing.Size(32, 13);
            this.Label5.TabIndex = 9;
            this.Label5.Text = Strings.ResourceStrings.ResolveString(591622);
            // 
            // Label3
            // 
            this.Label3.Location = new System.Drawing.Point(16, 112);
            this.Label3.Name = Strings.ResourceStrings.ResolveString(591640);
            this.Label3.Size = new System.Drawing.Size(30, 13);
            this.Label3.TabIndex = 7;
            this.Label3.Text = Strings.ResourceStrings.ResolveString(591656);
            // 
            // pbMax
            // 
            this.pbMax.Location = new System.Drawing.Point(128, 128);
            this.pbMax.Name = Strings.ResourceStrings.ResolveString(591672);
            this.pbMax.Size = new System.Drawing.Size(33, 21);
            this.pbMax.TabIndex = 6;
            // All three color buttons share OnColorButtonClick; the sender tells which swatch to
            // change.
            this.pbMax.Click += new System.EventHandler(this.OnColorButtonClick);
            // 
            // pbAvg
            // 
            this.pbAvg.Location = new System.Drawing.Point(128, 80);
            this.pbAvg.Name = Strings.ResourceStrings.ResolveString(591688);
            this.pbAvg.Size = new System.Drawing.Size(33, 21);
            this.pbAvg.TabIndex = 5;
            this.pbAvg.Click += new System.EventHandler(this.OnColorButtonClick);
            // 
            // cbAverage
            // 
            this.cbAverage.Checked = true;
            this.cbAverage.CheckState = System.Windows.Forms.CheckState.Checked;
            this.cbAverage.Location = new System.Drawing.Point(16, 64);
            this.cbAverage.Name = Strings.ResourceStrings.ResolveString(591704);
            this.cbAverage.Size = new System.Drawing.Size(145, 17);
            this.cbAverage.TabIndex = 3;
            this.cbAverage.Text = Strings.ResourceStrings.ResolveString(591720);
            // 
            // pbMin
            // 
            this.pbMin.Location = new System.Drawing.Point(128, 32);
            this.pbMin.Name = Strings.ResourceStrings.ResolveString(591736);
            this.pbMin.Size = new System.Drawing.Size(33, 21);
            this.pbMin.TabIndex = 2;
            this.pbMin.Click += new System.EventHandler(this.OnColorButtonClick);
            // 
            // Label1
            // 
            this.Label1.Location = new System.Drawing.Point(16, 16);
            this.Label1.Name = Strings.ResourceStrings.ResolveString(591752);
            this.Label1.Size = new System.Drawing.Size(27, 13);
            this.Label1.TabIndex = 0;
            this.Label1.Text = Strings.ResourceStrings.ResolveString(591768);
            // 
            // bCalc
            // 
            this.bCalc.Location = new System.Drawing.Point(200, 192);
            this.bCalc.Name = Strings.ResourceStrings.ResolveString(591784);
            this.bCalc.Size = new System.Drawing.Size(73, 25);
            this.bCalc.TabIndex = 3;
            this.bCalc.Text = Strings.ResourceStrings.ResolveString(591818);
            // This button is the Previous step: it is wired to doPrevious and gets the previous
            // caption in ApplyLocalizedTexts.
            this.bCalc.Click += new System.EventHandler(this.doPrevious);
            // 
            // bNext
            // 
            this.bNext.Location = new System.Drawing.Point(280, 192);
            this.bNext.Name = Strings.ResourceStrings.ResolveString(591852);
            this.bNext.Size = new System.Drawing.Size(73, 25);
            this.bNext.TabIndex = 4;
            this.bNext.Text = Strings.ResourceStrings.ResolveString(591878);
            this.bNext.Click += new System.EventHandler(this.doNext);
            // 
            // btnApply
            // 
            this.btnApply.Location = new System.Drawing.Point(280, 232);
            this.btnApply.Name = Strings.ResourceStrings.ResolveString(591904);
            this.btnApply.Size = new System.Drawing.Size(73, 25);
            this.btnApply.TabIndex = 5;
            this.btnApply.Text = Strings.ResourceStrings.ResolveString(591924);
            this.btnApply.Click += new System.EventHandler(this.doApply);
            // 
            // DRAROVEL_ControlLegendGridWiz
            // 
            this.AcceptButton = this.btnApply;
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.CancelButton = this.BtnCancel;
            // Execute replaces this size with one fitted to the panel and the button column.
            this.ClientSize = new System.Drawing.Size(656, 438);
            this.Controls.Add(this.btnApply);
            this.Controls.Add(this.bNext);
            this.Controls.Add(this.bCalc);
            this.Controls.Add(this.GroupBox1);
            this.Controls.Add(this.Button1);
            this.Controls.Add(this.BtnCancel);
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            // KeyPreview lets doKeyDown see keys pressed while a child control has focus.
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(242, 245);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = Strings.ResourceStrings.ResolveString(591944);
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;

            this.Text = Strings.ResourceStrings.ResolveString(591998);
			this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.doKeyDown);
			this.GroupBox1.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		
        /// <summary>
        /// Maps Escape to cancel, Return to ValidateStep and F1 to help; other keys pass through
        /// untouched.
        /// </summary>
        private void doKeyDown(object oSender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                doCancelClick(oSender, e);
            else if (e.KeyCode == Keys.Return)
                ValidateStep(oSender);
            else if (e.KeyCode == Keys.F1)
                doHelpClick(oSender, e);
        }

        private void doCancelClick(object sender, System.EventArgs e)
        {
            // Setting DialogResult on a modal form closes it, so ShowDialog, and with it Execute,
            // returns Cancel.
            DialogResult = DialogResult.Cancel;
        }

        private void doHelpClick(object sender, System.EventArgs e)
        {
            // Without a handler, help does nothing. The event args carry the form Name set from
            // the resource table.
            if(pOnHelp != null)
                pOnHelp(this, new LorlaRel.NDK.DRAROVEL_HelpEventArgs(Name));
        }

        private void doApply(object sender, System.EventArgs e)
        {
            // Colors come from each button's Tag, which SetButtonColor sets to a Color, and are
            // turned into Win32 color values for the TColor parameters. The three spin values, the
            // average flag, both steps and Params follow.
            Layer.GenerateRamp(
                (Borland.Vcl.TColor)System.Drawing.ColorTranslator.ToWin32((Color)pbMin.Tag),
                (Borland.Vcl.TColor)System.Drawing.ColorTranslator.ToWin32((Color)pbAvg.Tag),
                (Borland.Vcl.TColor)System.Drawing.ColorTranslator.ToWin32((Color)pbMax.Tag),
                seMinVal.Value,
                seAvgVal.Value,
                seMaxVal.Value,
                cbAverage.Checked,
                seStepLegend.Value,
                seStepGraph.Value,
                Params,
                true);

            // Set only after GenerateRamp has run, so Execute returns OK once the ramp call has
            // completed.
            DialogResult = DialogResult.OK;
        }

        private void doNext(object sender, System.EventArgs e)
        {
            ValidateStep(sender);
            UpdateControlStates(sender);
        }

        private void doPrevious(object sender, System.EventArgs e)
        {
            doPreviousClick(sender);
            UpdateControlStates(sender);
        }

        /// <summary>
        ///  Free the memory.
        /// </summary>
        /// <param name="disposing">
        /// if true to dispose.
        /// </param>
        protected override void Dispose(bool disposing)
        {
            // Owned components are released only when disposing; base.Dispose runs in both cases
            // to release the form itself.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
               

        #region ClickProcedures

        internal void ValidateStep(object sender)
        {
        }

        internal void doPreviousClick(object sender)
        {
        }

        /// <summary>
        /// For SelectionIndex 0, Next is enabled but hidden and Apply is shown in its place, which
        /// Execute relies on after hiding Apply. Other values skip the switch and leave those two
        /// buttons as they are.
        /// </summary>
        internal void UpdateControlStates(object sender)
        {
            switch (SelectionIndex)
            {
                case 0 :
                    bNext.Enabled = true;
                    btnApply.Visible = true;
                    bNext.Visible = false;
                    break ;
            }

            // Previous is available only past the first step, so at index 0 it is disabled.
            bCalc.Enabled = SelectionIndex > 0;

            // The average value and color are editable only while the average box is checked. This
            // is recomputed each time the method runs, from Execute, doNext and doPrevious.
            seAvgVal.Enabled = cbAverage.Checked;
            pbAvg.Enabled = cbAverage.Checked;        

        }
        #endregion

        #region Local methods

        internal void OnColorButtonClick(object sender, EventArgs e)
        {
            // The bool from PickColor is not needed here, since the swatch and Tag are already
            // updated when the dialog returns OK.
            PickColor(sender);
        }
         /// <summary>
        /// Initialize SpinEdit components.
        /// </summary>
        internal void InitializeSpinEdits()
        {

            // Increment 0, limits of plus or minus 1e308 and precision 20 are set the same way on
            // all five spin edits. Each is added to the panel, which InitializeComponents must
            // have created first.
            this.seMinVal = new DRAROVEL_SpinEdit();
            this.seMinVal.Increment = 0;
            this.seMinVal.Location = new System.Drawing.Point(16, 32);
            this.seMinVal.MinVal = -1e+308;
            this.seMinVal.MaxVal = 1e+308;
            this.seMinVal.Mode = DRAROVEL_SpinEditMode.spinVALUE;
            this.seMinVal.Precision = 20;
            this.seMinVal.Size = new System.Drawing.Size(105, 21);
            this.seMinVal.TabIndex = 1;
            this.GroupBox1.Controls.Add(this.seMinVal);

            this.seAvgVal = new DRAROVEL_SpinEdit();
            this.seAvgVal.Increment = 0;
            this.seAvgVal.Location = new System.Drawing.Point(16, 80);
            this.seAvgVal.MinVal = -1e+308;
            this.seAvgVal.MaxVal = 1e+308;
            this.seAvgVal.Mode = DRAROVEL_SpinEditMode.spinVALUE;
            this.seAvgVal.Precision = 20;
            this.seAvgVal.Size = new System.Drawing.Size(105, 21);
            this.seAvgVal.TabIndex = 4;
            this.GroupBox1.Controls.Add(this.seAvgVal);

            this.seMaxVal = new DRAROVEL_SpinEdit();
            this.seMaxVal.Increment = 0;
            this.seMaxVal.Location = new System.Drawing.Point(16, 128);
            this.seMaxVal.MinVal = -1e+308;
            this.seMaxVal.MaxVal = 1e+308;
            this.seMaxVal.Mode = DRAROVEL_SpinEditMode.spinVALUE;
            this.seMaxVal.Precision = 20;
            this.seMaxVal.Size = new System.Drawing.Size(105, 21);
            this.seMaxVal.TabIndex = 8;
            this.GroupBox1.Controls.Add(this.seMaxVal);

            // The two step edits sit in the panel's right column at x 240, below Label5 and Label6
            // respectively.
            this.seStepGraph = new DRAROVEL_SpinEdit();
            this.seStepGraph.Increment = 0;
            this.seStepGraph.Location = new System.Drawing.Point(240, 32);
            this.seStepGraph.MinVal = -1e+308;
            this.seStepGraph.MaxVal = 1e+308;
            this.seStepGraph.Mode = DRAROVEL_SpinEditMode.spinVALUE;
            this.seStepGraph.Precision = 20;
            this.seStepGraph.Size = new System.Drawing.Size(105, 21);
            this.seStepGraph.TabIndex = 10;
            this.GroupBox1.Controls.Add(this.seStepGraph);

            this.seStepLegend = new DRAROVEL_SpinEdit();
            this.seStepLegend.Increment = 0;
            this.seStepLegend.Location = new System.Drawing.Point(240, 80);
            this.seStepLegend.MinVal = -1e+308;
            this.seStepLegend.MaxVal = 1e+308;
            this.seStepLegend.Mode = DRAROVEL_SpinEditMode.spinVALUE;
            this.seStepLegend.Precision = 20;
            this.seStepLegend.Size = new System.Drawing.Size(105, 21);
            this.seStepLegend.TabIndex = 12;
            this.GroupBox1.Controls.Add(this.seStepLegend);

        }

        /// <summary> 
        /// To ensure proper localization even if no control refers to UI.
        /// </summary>
        internal void ApplyLocalizedTexts()
        {
            // The font keeps its face, size, style, unit and vertical flag but takes the charset
            // from GisLocalizedCharset, so localized captions use that character set.
            this.Font = new Font(this.Font.Name, this.Font.Size, this.Font.Style,
                                 this.Font.Unit,(byte)GisResource.GisLocalizedCharset(),
                                 this.Font.GdiVerticalFont);
            this.Text = GisResource.GIS_RS_LEGEND_WIZARD_GRID;
            Button1.Text = GisResource.GIS_RS_BTN_HELP;
            BtnCancel.Text = GisResource.GIS_RS_BTN_CANCEL;
            btnApply.Text = GisResource.GIS_RS_BTN_APPLY;
            // Next and Previous captions go through PrepareLabel, while the other captions are
            // used as the resource gives them.
            bNext.Text = GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_BTN_NEXT);
            bCalc.Text = GisControlLegendWinForm.PrepareLabel(GisResource.GIS_RS_BTN_PREVIOUS);
            Label1.Text = GisResource.GIS_RS_LEGEND_WIZARD_LBLMIN;
            cbAverage.Text = GisResource.GIS_RS_LEGEND_WIZARD_CHKAVG; this.Label3.Text = GisResource.GIS_RS_LEGEND_WIZARD_LBLMAX;
            Label5.Text = GisResource.GIS_RS_LEGEND_WIZARD_LBLSTEP;
            Label6.Text = GisResource.GIS_RS_LEGEND_WIZARD_LBLLEGSTEP;
            // Seeding the swatches also stores default Colors in the Tags that PickColor and
            // doApply cast, so this must run before either can.
            SetButtonColor(pbMin, Color.Blue);
            SetButtonColor(pbAvg, Color.Green);
            SetButtonColor(pbAvg, Color.Green);
            SetButtonColor(pbMax, Color.Red);
        }

        /// <summary>
        ///  Draw the square button of color c.
        /// </summary>
        /// <param name="pb">
        /// Button to draw
        /// </param>
        /// <param name="c">
        /// Color in square button.
        /// </param>
        internal void SetButtonColor([In]Button pb, [In]Color c)
        {
            int width;
            int height;
            Bitmap img;
            Brush br;
            Pen pn;
            Graphics gr;

            // The swatch is the display rectangle shrunk by 12 pixels each way: a 33 by 21
            // rectangle gives a 21 by 9 bitmap. A rectangle of 12 pixels or less in either
            // direction makes the Bitmap constructor throw.
            Rectangle b = pb.DisplayRectangle;
            width = b.Width - 12;
            height = pb.DisplayRectangle.Height - 12;
            img = new Bitmap(width, height);
            br = new SolidBrush(c);
            if (ColorTranslator.ToWin32( c) == 67606)
                pn = new Pen(ColorTranslator.FromWin32(67605), 1);
            else
                pn = new Pen(ColorTranslator.FromWin32(67606), 1);

            gr = Graphics.FromImage(img);
            // The whole bitmap is filled with the color and then shown centered on the button.
            gr.FillRectangle(br, 0, 0, width, height);

            pb.Image = img;
            pb.ImageAlign = ContentAlignment.MiddleCenter;
            // Tag keeps the Color itself; PickColor and doApply read it back from here.
            pb.Tag = c;

        }

        /// <summary>
        ///  Open Color Dialog.
        /// </summary>
        /// <param name="pb">
        /// Button to draw
        /// </param>
        /// <returns>
        /// If done then return true.
        /// </returns>
        internal Boolean PickColor([In]Object pb)
        {
            Boolean Result = false;
            // The dialog opens on the button's current color. The sender must be a Button whose
            // Tag holds a Color, which SetButtonColor ensures.
            ColorDialog1.Color = (Color)(pb as Button).Tag;
            // On cancel, the swatch and Tag stay unchanged and false is returned.
            if (ColorDialog1.ShowDialog() == DialogResult.OK)
            {
                SetButtonColor(pb as Button, ColorDialog1.Color);
                Result = true;
            }

            return Result;
        }
        #endregion

        #region public
        /// <summary>
        /// Create an instance of DRAROVEL_ControlLegendGridWiz component object.
        /// </summary>
        public DRAROVEL_ControlLegendGridWiz()
            : base()
        {
            // Order matters: the spin edits go into the panel built by InitializeComponents.
            // ApplyLocalizedTexts then overwrites the captions and sets the color Tags.
            InitializeComponents();
            InitializeSpinEdits();
            ApplyLocalizedTexts();
        }

        /// <summary>Frees the dialog (Delphi Free).</summary>
        public void Free()
        {
            Borland.Delphi.TObjectHelper.Free(this);
        }

        /// <summary>
        /// Opens the form (component) to be executed.
        /// </summary>
        /// <param name="_layer">
        /// Pixel layer which will have ramp applied.
        /// </param>
        /// <param name="_params">
        /// Current legend settings.
        /// </param>
        /// <param name="_onhelp">
        /// Event called when user ask for help.
        /// </param>
        /// <returns>
        /// Button that has been used to close the form.
        /// </returns>
        public DialogResult Execute([In]DRAROVEL_LayerPixel _layer,
                                    [In]DRAROVEL_ParamsSectionPixel _params,
                                    [In]DRAROVEL_HelpEvent _onhelp)
        {
            // These fields are read later by doApply and doHelpClick.
            Layer = _layer;
            Params = _params;
            pOnHelp = _onhelp;


            // Apply is hidden and stacked on Next's position; UpdateControlStates then shows it in
            // place of Next.
            btnApply.Visible = false;
            btnApply.Left = bNext.Left;
            btnApply.Top = bNext.Top;

            // The client area fits the panel and the button column, with a right and bottom margin
            // equal to the panel's offset. With the designer values this is 368 + 73 + 8 = 449
            // wide and 8 + 217 + 8 = 233 high.
            ClientSize = new System.Drawing.Size(BtnCancel.Left + BtnCancel.Width + GroupBox1.Left,
                                                 GroupBox1.Top + GroupBox1.Height + GroupBox1.Top);

            // Defaults come from the layer's height range: with MinHeight 0 and MaxHeight 100, the
            // average is 50, the graph step 1 and the legend step 10.
            seMinVal.Value = _layer.MinHeight;
            seAvgVal.Value = (_layer.MaxHeight - _layer.MinHeight) / 2 + _layer.MinHeight;
            seMaxVal.Value = _layer.MaxHeight;
            seStepGraph.Value = (_layer.MaxHeight - _layer.MinHeight) / 100;
            seStepLegend.Value = (_layer.MaxHeight - _layer.MinHeight) / 10;
            // The null sender is fine because UpdateControlStates does not read it.
            UpdateControlStates(null);
            // The form stays modal until a button sets DialogResult; the result tells the caller
            // whether Apply ran.
            return ShowDialog();
        }
        #endregion
    }
}
