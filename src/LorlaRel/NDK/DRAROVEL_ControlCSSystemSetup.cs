/*
 * Modal dialog for editing a coordinate system. It has three tabs: datum, prime meridian and unit
 * combos on a geodetic tab; a projection combo, a units combo and a scrolling panel of parameter
 * boxes on a projected tab; and a WKT view with import and export on an advanced tab. Execute
 * stores the incoming system in coordinateSystem, builds the tabs with RebuildTabs, renders WKT
 * with RefreshWkt and shows the form modally, and CS exposes the field afterwards. The system is
 * rebuilt from the combo helpers' selected EPSG codes plus the parsed parameter boxes, both on
 * refresh and on OK. Writing the WKT box raises WktTextChanged, which reparses the text into
 * coordinateSystem and pushes it back into the combos and boxes. Those box writes rerun
 * ParameterTextChanged, which enables OK only while every box the chosen projection uses parses.
 */
namespace LorlaRel.NDK
{
    using System;
    using System.Drawing;
    using System.ComponentModel;
    using System.Windows.Forms;
    using System.Resources;
    using LorlaRel.NDK.Units;
    using Borland.Delphi;
    using Texts = System.Resources.ResourceManager;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;

    [Borland.Delphi.TUnitName("LorlaRel.NDK.GisControlCsSystemSetupWinForm")]
    public class DRAROVEL_ControlCSSystemSetup
        : Form
    {
        [CLSCompliant(false), ComVisible(false)]
        public class SetupDialogFactory : ComponentClassType
        {
            /// <summary>
            /// Shared factory object, created exactly once by the static constructor below and
            /// readable by any caller that needs a factory for this dialog type.
            /// </summary>
            public static DRAROVEL_ControlCSSystemSetup.SetupDialogFactory Instance;

            [MethodImpl(MethodImplOptions.NoInlining)]
            public SetupDialogFactory()
            {
                // Stores the dialog's type handle, not the factory's own, in the inherited
                // FInstanceTypeHandle field.
                base.FInstanceTypeHandle = typeof(DRAROVEL_ControlCSSystemSetup).TypeHandle;
            }

            /// <summary>
            /// Runs once before the factory is first used: it fills Instance and then forces the
            /// dialog class's static constructor to run, which in turn runs the static initializer
            /// of GisControlCsSystemSetupWinForm.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            static SetupDialogFactory()
            {
                Instance = new DRAROVEL_ControlCSSystemSetup.SetupDialogFactory();
                System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DRAROVEL_ControlCSSystemSetup).TypeHandle);
            }

            /// <summary>
            /// Builds a fresh dialog on every call; the dialog is not shown, so the caller still
            /// has to call Execute on the returned object.
            /// </summary>
            [MethodImpl(MethodImplOptions.NoInlining)]
            public virtual Object CreateInstance()
            {
                Object result;
                result = new DRAROVEL_ControlCSSystemSetup();
                return result;
            }

        }

        #region PrivateDeclarations

        /// <summary>
        /// Designer container, disposed in Dispose only when Disposing is true.
        /// </summary>
        private System.ComponentModel.Container components;
        private TabControl tabControl;
        private TabPage geographicPage;
        private TabPage projectedPage;
        private TabPage wktPage;
        private Label datumLabel;
        private Label primeMeridianLabel;
        private Label geographicUnitsLabel;
        private ComboBox geographicUnitsCombo;
        private ComboBox datumCombo;
        private ComboBox primeMeridianCombo;
        private Label projectedUnitsLabel;
        private ComboBox projectedUnitsCombo;
        private Label projectionLabel;
        private ComboBox projectionCombo;
        private Panel parametersPanel;
        private Label centralMeridianLabel;
        private TextBox centralMeridianBox;
        private Label latitudeOfOriginLabel;
        private TextBox latitudeOfOriginBox;
        private Label falseEastingLabel;
        private TextBox falseEastingBox;
        private Label falseNorthingLabel;
        private TextBox falseNorthingBox;
        private Label standardParallel1Label;
        private TextBox standardParallel1Box;
        private Label standardParallel2Label;
        private TextBox standardParallel2Box;
        private Label pseudoStandardParallel1Label;
        private TextBox pseudoStandardParallel1Box;
        private Label zoneLabel;
        private TextBox zoneBox;
        private Label scaleFactorLabel;
        private TextBox scaleFactorBox;
        private Label azimuthLabel;
        private TextBox azimuthBox;
        private Label longitudeOfCenterLabel;
        private TextBox longitudeOfCenterBox;
        private Label latitudeOfCenterLabel;
        private TextBox latitudeOfCenterBox;
        private Label longitudeOfPoint1Label;
        private TextBox longitudeOfPoint1Box;
        private Label latitudeOfPoint1Label;
        private TextBox latitudeOfPoint1Box;
        private Label longitudeOfPoint2Label;
        private TextBox longitudeOfPoint2Box;
        private Label latitudeOfPoint2Label;
        private TextBox latitudeOfPoint2Box;
        private Label xScaleLabel;
        private TextBox xScaleBox;
        private Label yScaleLabel;
        private TextBox yScaleBox;
        private Label xyPlaneRotationLabel;
        private TextBox xyPlaneRotationBox;
        private Label centralParallelLabel;
        private TextBox centralParallelBox;
        private TextBox wktBox;
        private Button okButton;
        private Button cancelButton;
        private Button helpButton;
        private Button importButton;
        private Button exportButton;
        private OpenFileDialog openDialog;
        private SaveFileDialog saveDialog;
        private CheckBox prettyWktCheck;
        /// <summary>
        /// The system being edited and the value returned by CS. It is always replaced as a whole,
        /// never changed in place, by OkButtonClick, RefreshWkt, WktTextChanged and
        /// ImportButtonClick, and it becomes null when WKT text fails to parse.
        /// </summary>
        internal DRAROVEL_CSCoordinateSystem coordinateSystem;
        /// <summary>
        /// Help callback passed to Execute; while it is null the Help button is hidden and both the
        /// button click and F1 do nothing.
        /// </summary>
        internal DRAROVEL_HelpEvent helpEvent;
        /// <summary>
        /// Helpers that bind each combo to a list from GisCsBase or GisCsProjections. Their
        /// SelectedObject.EPSG values are the inputs to the Prepare calls in OkButtonClick and
        /// RefreshWkt, and SelectByEpsg on them is how SyncListSelections moves a system back into
        /// the combos. They are created in the constructor and freed in Dispose.
        /// </summary>
        internal DRAROVEL_CSAbstractListHelper datumHelper;
        internal DRAROVEL_CSAbstractListHelper primeMeridianHelper;
        /// <summary>
        /// Bound to geographicUnitsCombo on the Geodetic tab; its EPSG is the last argument of the
        /// geographic Prepare call.
        /// </summary>
        internal DRAROVEL_CSAbstractListHelper linearUnitHelper;
        /// <summary>
        /// Bound to projectedUnitsCombo on the Projected tab; its EPSG is the unit argument of the
        /// projected Prepare call.
        /// </summary>
        internal DRAROVEL_CSAbstractListHelper angularUnitHelper;
        internal DRAROVEL_CSAbstractListHelper projectionHelper;

        /// <summary>
        /// Creates and lays out every control, and wires the handlers that drive the dialog:
        /// projection combo and WKT box TextChanged, the Import, Export, pretty, OK, Cancel and
        /// Help clicks, and the form's KeyDown and Leave. The parameter panel puts its pairs in two
        /// columns at x 10 and 170, 40 pixels apart, and its height is 140 with AutoScroll, so
        /// lower rows scroll. The OK and Cancel buttons carry DialogResult values, so a click on
        /// either closes the modal form. The form Name is the string HelpButtonClick sends, and the
        /// constructor overwrites the captions from resources.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void InitializeComponent()
        {
            components = new System.ComponentModel.Container();
            Texts resources = new Texts(typeof(DRAROVEL_ControlCSSystemSetup));

            this.tabControl = new TabControl();
            this.geographicPage = new TabPage();
            this.projectedPage = new TabPage();
            this.wktPage = new TabPage();
            this.datumLabel = new Label();
            this.primeMeridianLabel = new Label();
            this.geographicUnitsLabel = new Label();
            this.geographicUnitsCombo = new ComboBox();
            this.datumCombo = new ComboBox();
            this.primeMeridianCombo = new ComboBox();
            this.projectedUnitsLabel = new Label();
            this.projectedUnitsCombo = new ComboBox();
            this.projectionLabel = new Label();
            this.projectionCombo = new ComboBox();
            this.parametersPanel = new Panel();
            this.centralMeridianLabel = new Label();
            this.latitudeOfOriginLabel = new Label();
            this.falseEastingLabel = new Label();
            this.falseNorthingLabel = new Label();
            this.standardParallel1Label = new Label();
            this.standardParallel2Label = new Label();
            this.pseudoStandardParallel1Label = new Label();
            this.zoneLabel = new Label();
            this.scaleFactorLabel = new Label();
            this.longitudeOfCenterLabel = new Label();
            this.latitudeOfCenterLabel = new Label();
            this.azimuthLabel = new Label();
            this.latitudeOfOriginBox = new TextBox();
            this.falseNorthingBox = new TextBox();
            this.azimuthBox = new TextBox();
            this.zoneBox = new TextBox();
            this.standardParallel2Box = new TextBox();
            this.scaleFactorBox = new TextBox();
            this.latitudeOfCenterBox = new TextBox();
            this.centralMeridianBox = new TextBox();
            this.falseEastingBox = new TextBox();
            this.standardParallel1Box = new TextBox();
            this.pseudoStandardParallel1Box = new TextBox();
            this.longitudeOfCenterBox = new TextBox();
            this.longitudeOfPoint1Label = new Label();
            this.latitudeOfPoint1Label = new Label();
            this.longitudeOfPoint1Box = new TextBox();
            this.latitudeOfPoint1Box = new TextBox();
            this.longitudeOfPoint2Label = new Label();
            this.latitudeOfPoint2Label = new Label();
            this.longitudeOfPoint2Box = new TextBox();
            this.latitudeOfPoint2Box = new TextBox();
            this.yScaleLabel = new Label();
            this.xScaleLabel = new Label();
            this.yScaleBox = new TextBox();
            this.xScaleBox = new TextBox();
            this.xyPlaneRotationLabel = new Label();
            this.centralParallelLabel = new Label();
            this.xyPlaneRotationBox = new TextBox();
            this.centralParallelBox = new TextBox();
            this.wktBox = new TextBox();
            this.okButton = new Button();
            this.cancelButton = new Button();
            this.helpButton = new Button();
            this.importButton = new Button();
            this.exportButton = new Button();
            this.openDialog = new OpenFileDialog();
            this.saveDialog = new SaveFileDialog();
            this.prettyWktCheck = new CheckBox();
            this.tabControl.SuspendLayout();
            this.geographicPage.SuspendLayout();
            this.wktPage.SuspendLayout();
            this.SuspendLayout();
            this.tabControl.Controls.Add(this.geographicPage);
            this.tabControl.Controls.Add(this.projectedPage);
            this.tabControl.Controls.Add(this.wktPage);
            this.tabControl.Location = new System.Drawing.Point(8, 8);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(369, 289);
            this.tabControl.TabIndex = 0;
            this.geographicPage.Controls.Add(this.geographicUnitsCombo);
            this.geographicPage.Controls.Add(this.geographicUnitsLabel);
            this.geographicPage.Controls.Add(this.primeMeridianCombo);
            this.geographicPage.Controls.Add(this.primeMeridianLabel);
            this.geographicPage.Controls.Add(this.datumCombo);
            this.geographicPage.Controls.Add(this.datumLabel);
            this.geographicPage.Location = new System.Drawing.Point(4, 22);
            this.geographicPage.Name = "geographicPage";
            this.geographicPage.Size = new System.Drawing.Size(337, 247);
            this.geographicPage.TabIndex = 0;
            this.geographicPage.Text = "Geodetic";
            this.datumLabel.Location = new System.Drawing.Point(3, 3);
            this.datumLabel.Name = "datumLabel";
            this.datumLabel.Size = new System.Drawing.Size(75, 13);
            this.datumLabel.TabIndex = 0;
            this.datumLabel.Text = "Datum";
            this.datumCombo.Location = new System.Drawing.Point(3, 22);
            this.datumCombo.Name = "datumCombo";
            this.datumCombo.Size = new System.Drawing.Size(355, 21);
            this.datumCombo.TabIndex = 1;
            this.primeMeridianLabel.Location = new System.Drawing.Point(3, 57);
            this.primeMeridianLabel.Name = "primeMeridianLabel";
            this.primeMeridianLabel.Size = new System.Drawing.Size(75, 13);
            this.primeMeridianLabel.TabIndex = 2;
            this.primeMeridianLabel.Text = "Prime Meridian";
            this.primeMeridianCombo.Location = new System.Drawing.Point(3, 76);
            this.primeMeridianCombo.Name = "primeMeridianCombo";
            this.primeMeridianCombo.Size = new System.Drawing.Size(164, 21);
            this.primeMeridianCombo.TabIndex = 3;
            this.geographicUnitsLabel.Location = new System.Drawing.Point(3, 111);
            this.geographicUnitsLabel.Name = "geographicUnitsLabel";
            this.geographicUnitsLabel.Size = new System.Drawing.Size(75, 13);
            this.geographicUnitsLabel.TabIndex = 4;
            this.geographicUnitsLabel.Text = "Units";
            this.geographicUnitsCombo.Location = new System.Drawing.Point(3, 130);
            this.geographicUnitsCombo.Name = "geographicUnitsCombo";
            this.geographicUnitsCombo.Size = new System.Drawing.Size(164, 21);
            this.geographicUnitsCombo.TabIndex = 5;
            this.projectedPage.Controls.Add(this.parametersPanel);
            this.projectedPage.Controls.Add(this.projectionCombo);
            this.projectedPage.Controls.Add(this.projectionLabel);
            this.projectedPage.Controls.Add(this.projectedUnitsCombo);
            this.projectedPage.Controls.Add(this.projectedUnitsLabel);
            this.projectedPage.Location = new System.Drawing.Point(4, 22);
            this.projectedPage.Name = "projectedPage";
            this.projectedPage.Size = new System.Drawing.Size(337, 247);
            this.projectedPage.TabIndex = 0;
            this.projectedPage.Text = "Projected";
            this.projectedUnitsLabel.Location = new System.Drawing.Point(3, 216);
            this.projectedUnitsLabel.Name = "projectedUnitsLabel";
            this.projectedUnitsLabel.Size = new System.Drawing.Size(75, 13);
            this.projectedUnitsLabel.TabIndex = 0;
            this.projectedUnitsLabel.Text = "Units";
            this.projectedUnitsCombo.Location = new System.Drawing.Point(3, 235);
            this.projectedUnitsCombo.Name = "projectedUnitsCombo";
            this.projectedUnitsCombo.Size = new System.Drawing.Size(164, 21);
            this.projectedUnitsCombo.TabIndex = 1;
            this.projectionLabel.Location = new System.Drawing.Point(3, 3);
            this.projectionLabel.Name = "projectionLabel";
            this.projectionLabel.Size = new System.Drawing.Size(75, 13);
            this.projectionLabel.TabIndex = 2;
            this.projectionLabel.Text = "Projection";
            this.projectionCombo.Location = new System.Drawing.Point(3, 22);
            this.projectionCombo.Name = "projectionCombo";
            this.projectionCombo.Size = new System.Drawing.Size(355, 21);
            this.projectionCombo.TabIndex = 3;
            this.projectionCombo.TextChanged += new EventHandler(ProjectionTextChanged);
            this.parametersPanel.Controls.Add(this.centralParallelBox);
            this.parametersPanel.Controls.Add(this.centralParallelLabel);
            this.parametersPanel.Controls.Add(this.xyPlaneRotationBox);
            this.parametersPanel.Controls.Add(this.xyPlaneRotationLabel);
            this.parametersPanel.Controls.Add(this.yScaleBox);
            this.parametersPanel.Controls.Add(this.yScaleLabel);
            this.parametersPanel.Controls.Add(this.xScaleBox);
            this.parametersPanel.Controls.Add(this.xScaleLabel);
            this.parametersPanel.Controls.Add(this.latitudeOfPoint2Box);
            this.parametersPanel.Controls.Add(this.latitudeOfPoint2Label);
            this.parametersPanel.Controls.Add(this.longitudeOfPoint2Box);
            this.parametersPanel.Controls.Add(this.longitudeOfPoint2Label);
            this.parametersPanel.Controls.Add(this.latitudeOfPoint1Box);
            this.parametersPanel.Controls.Add(this.latitudeOfPoint1Label);
            this.parametersPanel.Controls.Add(this.longitudeOfPoint1Box);
            this.parametersPanel.Controls.Add(this.longitudeOfPoint1Label);
            this.parametersPanel.Controls.Add(this.latitudeOfCenterBox);
            this.parametersPanel.Controls.Add(this.latitudeOfCenterLabel);
            this.parametersPanel.Controls.Add(this.longitudeOfCenterBox);
            this.parametersPanel.Controls.Add(this.longitudeOfCenterLabel);
            this.parametersPanel.Controls.Add(this.azimuthBox);
            this.parametersPanel.Controls.Add(this.azimuthLabel);
            this.parametersPanel.Controls.Add(this.scaleFactorBox);
            this.parametersPanel.Controls.Add(this.scaleFactorLabel);
            this.parametersPanel.Controls.Add(this.zoneBox);
            this.parametersPanel.Controls.Add(this.zoneLabel);
            this.parametersPanel.Controls.Add(this.pseudoStandardParallel1Box);
            this.parametersPanel.Controls.Add(this.pseudoStandardParallel1Label);
            this.parametersPanel.Controls.Add(this.standardParallel2Box);
            this.parametersPanel.Controls.Add(this.standardParallel2Label);
            this.parametersPanel.Controls.Add(this.standardParallel1Box);
            this.parametersPanel.Controls.Add(this.standardParallel1Label);
            this.parametersPanel.Controls.Add(this.falseNorthingBox);
            this.parametersPanel.Controls.Add(this.falseNorthingLabel);
            this.parametersPanel.Controls.Add(this.falseEastingBox);
            this.parametersPanel.Controls.Add(this.falseEastingLabel);
            this.parametersPanel.Controls.Add(this.latitudeOfOriginBox);
            this.parametersPanel.Controls.Add(this.latitudeOfOriginLabel);
            this.parametersPanel.Controls.Add(this.centralMeridianBox);
            this.parametersPanel.Controls.Add(this.centralMeridianLabel);
            this.parametersPanel.AutoScroll = true;
            this.parametersPanel.BorderStyle = BorderStyle.FixedSingle;
            this.parametersPanel.Location = new System.Drawing.Point(3, 57);
            this.parametersPanel.Name = "parametersPanel";
            this.parametersPanel.Size = new System.Drawing.Size(355, 140);
            this.parametersPanel.TabIndex = 4;
            this.centralMeridianLabel.Location = new System.Drawing.Point(10, 5);
            this.centralMeridianLabel.Name = "centralMeridianLabel";
            this.centralMeridianLabel.Size = new System.Drawing.Size(114, 13);
            this.centralMeridianLabel.TabIndex = 0;
            this.centralMeridianLabel.Text = "Central Meridian (X0)";
            this.centralMeridianBox.Location = new System.Drawing.Point(10, 20);
            this.centralMeridianBox.Name = "centralMeridianBox";
            this.centralMeridianBox.Size = new System.Drawing.Size(150, 20);
            this.centralMeridianBox.TabIndex = 1;
            this.centralMeridianBox.Text = "";
            this.latitudeOfOriginLabel.Location = new System.Drawing.Point(170, 5);
            this.latitudeOfOriginLabel.Name = "latitudeOfOriginLabel";
            this.latitudeOfOriginLabel.Size = new System.Drawing.Size(118, 13);
            this.latitudeOfOriginLabel.TabIndex = 2;
            this.latitudeOfOriginLabel.Text = "Latitude of Origin (Y0)";
            this.latitudeOfOriginBox.Location = new System.Drawing.Point(170, 20);
            this.latitudeOfOriginBox.Name = "latitudeOfOriginBox";
            this.latitudeOfOriginBox.Size = new System.Drawing.Size(150, 20);
            this.latitudeOfOriginBox.TabIndex = 3;
            this.latitudeOfOriginBox.Text = "";
            this.falseEastingLabel.Location = new System.Drawing.Point(10, 45);
            this.falseEastingLabel.Name = "falseEastingLabel";
            this.falseEastingLabel.Size = new System.Drawing.Size(99, 13);
            this.falseEastingLabel.TabIndex = 4;
            this.falseEastingLabel.Text = "False Easting (X0)";
            this.falseEastingBox.Location = new System.Drawing.Point(10, 60);
            this.falseEastingBox.Name = "falseEastingBox";
            this.falseEastingBox.Size = new System.Drawing.Size(150, 20);
            this.falseEastingBox.TabIndex = 5;
            this.falseEastingBox.Text = "";
            this.falseNorthingLabel.Location = new System.Drawing.Point(170, 45);
            this.falseNorthingLabel.Name = "falseNorthingLabel";
            this.falseNorthingLabel.Size = new System.Drawing.Size(105, 13);
            this.falseNorthingLabel.TabIndex = 6;
            this.falseNorthingLabel.Text = "False Nothing (Y0)";
            this.falseNorthingBox.Location = new System.Drawing.Point(170, 60);
            this.falseNorthingBox.Name = "falseNorthingBox";
            this.falseNorthingBox.Size = new System.Drawing.Size(150, 20);
            this.falseNorthingBox.TabIndex = 7;
            this.falseNorthingBox.Text = "";
            this.standardParallel1Label.Location = new System.Drawing.Point(10, 85);
            this.standardParallel1Label.Name = "standardParallel1Label";
            this.standardParallel1Label.Size = new System.Drawing.Size(129, 13);
            this.standardParallel1Label.TabIndex = 8;
            this.standardParallel1Label.Text = "1st Standard Parallel (Y1)";
            this.standardParallel1Box.Location = new System.Drawing.Point(10, 100);
            this.standardParallel1Box.Name = "standardParallel1Box";
            this.standardParallel1Box.Size = new System.Drawing.Size(150, 20);
            this.standardParallel1Box.TabIndex = 9;
            this.standardParallel1Box.Text = "";
            this.standardParallel2Label.Location = new System.Drawing.Point(170, 85);
            this.standardParallel2Label.Name = "standardParallel2Label";
            this.standardParallel2Label.Size = new System.Drawing.Size(129, 13);
            this.standardParallel2Label.TabIndex = 10;
            this.standardParallel2Label.Text = "2nd Standard Parallel (Y0)";
            this.standardParallel2Box.Location = new System.Drawing.Point(170, 100);
            this.standardParallel2Box.Name = "standardParallel2Box";
            this.standardParallel2Box.Size = new System.Drawing.Size(150, 20);
            this.standardParallel2Box.TabIndex = 11;
            this.standardParallel2Box.Text = "";
            this.pseudoStandardParallel1Label.Location = new System.Drawing.Point(10, 125);
            this.pseudoStandardParallel1Label.Name = "pseudoStandardParallel1Label";
            this.pseudoStandardParallel1Label.Size = new System.Drawing.Size(164, 13);
            this.pseudoStandardParallel1Label.TabIndex = 12;
            this.pseudoStandardParallel1Label.Text = "Pseudo 1st Standard Parallel (Y1)";
            this.pseudoStandardParallel1Box.Location = new System.Drawing.Point(10, 140);
            this.pseudoStandardParallel1Box.Name = "pseudoStandardParallel1Box";
            this.pseudoStandardParallel1Box.Size = new System.Drawing.Size(150, 20);
            this.pseudoStandardParallel1Box.TabIndex = 13;
            this.pseudoStandardParallel1Box.Text = "";
            this.zoneLabel.Location = new System.Drawing.Point(170, 125);
            this.zoneLabel.Name = "zoneLabel";
            this.zoneLabel.Size = new System.Drawing.Size(63, 13);
            this.zoneLabel.TabIndex = 14;
            this.zoneLabel.Text = "Zone";
            this.zoneBox.Location = new System.Drawing.Point(170, 140);
            this.zoneBox.Name = "zoneBox";
            this.zoneBox.Size = new System.Drawing.Size(150, 20);
            this.zoneBox.TabIndex = 15;
            this.zoneBox.Text = "";
            this.scaleFactorLabel.Location = new System.Drawing.Point(10, 165);
            this.scaleFactorLabel.Name = "scaleFactorLabel";
            this.scaleFactorLabel.Size = new System.Drawing.Size(95, 13);
            this.scaleFactorLabel.TabIndex = 16;
            this.scaleFactorLabel.Text = "Scale Factor (S)";
            this.scaleFactorBox.Location = new System.Drawing.Point(10, 180);
            this.scaleFactorBox.Name = "scaleFactorBox";
            this.scaleFactorBox.Size = new System.Drawing.Size(150, 20);
            this.scaleFactorBox.TabIndex = 17;
            this.scaleFactorBox.Text = "";
            this.azimuthLabel.Location = new System.Drawing.Point(170, 165);
            this.azimuthLabel.Name = "azimuthLabel";
            this.azimuthLabel.Size = new System.Drawing.Size(77, 13);
            this.azimuthLabel.TabIndex = 18;
            this.azimuthLabel.Text = "Azimuth";
            this.azimuthBox.Location = new System.Drawing.Point(170, 180);
            this.azimuthBox.Name = "azimuthBox";
            this.azimuthBox.Size = new System.Drawing.Size(150, 20);
            this.azimuthBox.TabIndex = 19;
            this.azimuthBox.Text = "";
            this.longitudeOfCenterLabel.Location = new System.Drawing.Point(10, 205);
            this.longitudeOfCenterLabel.Name = "longitudeOfCenterLabel";
            this.longitudeOfCenterLabel.Size = new System.Drawing.Size(131, 13);
            this.longitudeOfCenterLabel.TabIndex = 20;
            this.longitudeOfCenterLabel.Text = "Longitude of Center CMa";
            this.longitudeOfCenterBox.Location = new System.Drawing.Point(10, 220);
            this.longitudeOfCenterBox.Name = "longitudeOfCenterBox";
            this.longitudeOfCenterBox.Size = new System.Drawing.Size(150, 20);
            this.longitudeOfCenterBox.TabIndex = 21;
            this.longitudeOfCenterBox.Text = "";
            this.latitudeOfCenterLabel.Location = new System.Drawing.Point(170, 205);
            this.latitudeOfCenterLabel.Name = "latitudeOfCenterLabel";
            this.latitudeOfCenterLabel.Size = new System.Drawing.Size(123, 13);
            this.latitudeOfCenterLabel.TabIndex = 22;
            this.latitudeOfCenterLabel.Text = "Latitude of Center LOrg1";
            this.latitudeOfCenterBox.Location = new System.Drawing.Point(170, 220);
            this.latitudeOfCenterBox.Name = "latitudeOfCenterBox";
            this.latitudeOfCenterBox.Size = new System.Drawing.Size(150, 20);
            this.latitudeOfCenterBox.TabIndex = 23;
            this.latitudeOfCenterBox.Text = "";
            this.longitudeOfPoint1Label.Location = new System.Drawing.Point(10, 245);
            this.longitudeOfPoint1Label.Name = "longitudeOfPoint1Label";
            this.longitudeOfPoint1Label.Size = new System.Drawing.Size(134, 13);
            this.longitudeOfPoint1Label.TabIndex = 24;
            this.longitudeOfPoint1Label.Text = "Longitude of Point 1 LAzM1";
            this.longitudeOfPoint1Box.Location = new System.Drawing.Point(10, 260);
            this.longitudeOfPoint1Box.Name = "longitudeOfPoint1Box";
            this.longitudeOfPoint1Box.Size = new System.Drawing.Size(150, 20);
            this.longitudeOfPoint1Box.TabIndex = 25;
            this.longitudeOfPoint1Box.Text = "";
            this.latitudeOfPoint1Label.Location = new System.Drawing.Point(170, 245);
            this.latitudeOfPoint1Label.Name = "latitudeOfPoint1Label";
            this.latitudeOfPoint1Label.Size = new System.Drawing.Size(126, 13);
            this.latitudeOfPoint1Label.TabIndex = 26;
            this.latitudeOfPoint1Label.Text = "Latitude of Point 1 LOrgM1";
            this.latitudeOfPoint1Box.Location = new System.Drawing.Point(170, 260);
            this.latitudeOfPoint1Box.Name = "latitudeOfPoint1Box";
            this.latitudeOfPoint1Box.Size = new System.Drawing.Size(150, 20);
            this.latitudeOfPoint1Box.TabIndex = 27;
            this.latitudeOfPoint1Box.Text = "";
            this.longitudeOfPoint2Label.Location = new System.Drawing.Point(10, 285);
            this.longitudeOfPoint2Label.Name = "longitudeOfPoint2Label";
            this.longitudeOfPoint2Label.Size = new System.Drawing.Size(134, 13);
            this.longitudeOfPoint2Label.TabIndex = 28;
            this.longitudeOfPoint2Label.Text = "Longitude of Point 2 (LAzM2)";
            this.longitudeOfPoint2Box.Location = new System.Drawing.Point(10, 300);
            this.longitudeOfPoint2Box.Name = "longitudeOfPoint2Box";
            this.longitudeOfPoint2Box.Size = new System.Drawing.Size(150, 20);
            this.longitudeOfPoint2Box.TabIndex = 29;
            this.longitudeOfPoint2Box.Text = "";
            this.latitudeOfPoint2Label.Location = new System.Drawing.Point(170, 285);
            this.latitudeOfPoint2Label.Name = "latitudeOfPoint2Label";
            this.latitudeOfPoint2Label.Size = new System.Drawing.Size(126, 13);
            this.latitudeOfPoint2Label.TabIndex = 30;
            this.latitudeOfPoint2Label.Text = "Latitude of Point 2";
            this.latitudeOfPoint2Box.Location = new System.Drawing.Point(170, 300);
            this.latitudeOfPoint2Box.Name = "latitudeOfPoint2Box";
            this.latitudeOfPoint2Box.Size = new System.Drawing.Size(150, 20);
            this.latitudeOfPoint2Box.TabIndex = 31;
            this.latitudeOfPoint2Box.Text = "";
            this.xScaleLabel.Location = new System.Drawing.Point(10, 325);
            this.xScaleLabel.Name = "xScaleLabel";
            this.xScaleLabel.Size = new System.Drawing.Size(70, 13);
            this.xScaleLabel.TabIndex = 32;
            this.xScaleLabel.Text = "X Scale (Fe)";
            this.xScaleBox.Location = new System.Drawing.Point(10, 340);
            this.xScaleBox.Name = "xScaleBox";
            this.xScaleBox.Size = new System.Drawing.Size(150, 20);
            this.xScaleBox.TabIndex = 33;
            this.xScaleBox.Text = "";
            this.yScaleLabel.Location = new System.Drawing.Point(170, 325);
            this.yScaleLabel.Name = "yScaleLabel";
            this.yScaleLabel.Size = new System.Drawing.Size(70, 13);
            this.yScaleLabel.TabIndex = 34;
            this.yScaleLabel.Text = "Y Scale (Fn)";
            this.yScaleBox.Location = new System.Drawing.Point(170, 340);
            this.yScaleBox.Name = "yScaleBox";
            this.yScaleBox.Size = new System.Drawing.Size(150, 20);
            this.yScaleBox.TabIndex = 35;
            this.yScaleBox.Text = "";
            this.xyPlaneRotationLabel.Location = new System.Drawing.Point(10, 365);
            this.xyPlaneRotationLabel.Name = "xyPlaneRotationLabel";
            this.xyPlaneRotationLabel.Size = new System.Drawing.Size(118, 13);
            this.xyPlaneRotationLabel.TabIndex = 36;
            this.xyPlaneRotationLabel.Text = "XY Plane Rotation (θ)";
            this.xyPlaneRotationBox.Location = new System.Drawing.Point(10, 380);
            this.xyPlaneRotationBox.Name = "xyPlaneRotationBox";
            this.xyPlaneRotationBox.Size = new System.Drawing.Size(150, 20);
            this.xyPlaneRotationBox.TabIndex = 37;
            this.xyPlaneRotationBox.Text = "";
            this.centralParallelLabel.Location = new System.Drawing.Point(10, 405);
            this.centralParallelLabel.Name = "centralParallelLabel";
            this.centralParallelLabel.Size = new System.Drawing.Size(108, 13);
            this.centralParallelLabel.TabIndex = 38;
            this.centralParallelLabel.Text = "Central Parallel (φ0)";
            this.centralParallelBox.Location = new System.Drawing.Point(10, 420);
            this.centralParallelBox.Name = "centralParallelBox";
            this.centralParallelBox.Size = new System.Drawing.Size(150, 20);
            this.centralParallelBox.TabIndex = 39;
            this.centralParallelBox.Text = "";
            this.wktPage.Controls.Add(this.prettyWktCheck);
            this.wktPage.Controls.Add(this.exportButton);
            this.wktPage.Controls.Add(this.importButton);
            this.wktPage.Controls.Add(this.wktBox);
            this.wktPage.Location = new System.Drawing.Point(4, 22);
            this.wktPage.Name = "wktPage";
            this.wktPage.Size = new System.Drawing.Size(337, 247);
            this.wktPage.TabIndex = 0;
            this.wktPage.Text = "Advanced";
            this.wktBox.Location = new System.Drawing.Point(3, 5);
            this.wktBox.Multiline = true;
            this.wktBox.Name = "wktBox";
            this.wktBox.ReadOnly = true;
            this.wktBox.ScrollBars = ScrollBars.Vertical;
            this.wktBox.Size = new System.Drawing.Size(355, 220);
            this.wktBox.TabIndex = 0;
            this.wktBox.Text = "";
            this.wktBox.TextChanged += new EventHandler(WktTextChanged);
            this.importButton.Location = new System.Drawing.Point(203, 231);
            this.importButton.Name = "importButton";
            this.importButton.Size = new System.Drawing.Size(75, 25);
            this.importButton.TabIndex = 1;
            this.importButton.Text = "Import";
            this.importButton.Click += new EventHandler(ImportButtonClick);
            this.openDialog.DefaultExt = "*.wkt";
            this.openDialog.Filter = "OpenGIS WKT files (*.wkt)|*.wkt";
            this.exportButton.Location = new System.Drawing.Point(284, 231);
            this.exportButton.Name = "exportButton";
            this.exportButton.Size = new System.Drawing.Size(75, 25);
            this.exportButton.TabIndex = 2;
            this.exportButton.Text = "Export";
            this.exportButton.Click += new EventHandler(ExportButtonClick);
            this.saveDialog.DefaultExt = "*.wkt";
            this.saveDialog.Filter = "OpenGIS WKT files (*.wkt)|*.wkt";
            this.saveDialog.OverwritePrompt = true;
            this.prettyWktCheck.Location = new System.Drawing.Point(3, 235);
            this.prettyWktCheck.Name = "prettyWktCheck";
            this.prettyWktCheck.Size = new System.Drawing.Size(182, 17);
            this.prettyWktCheck.TabIndex = 3;
            this.prettyWktCheck.Text = "Pretty OpenGIS Format";
            this.prettyWktCheck.Click += new EventHandler(PrettyWktClick);
            this.okButton.DialogResult = DialogResult.OK;
            this.okButton.Location = new System.Drawing.Point(392, 8);
            this.okButton.Name = "okButton";
            this.okButton.Size = new System.Drawing.Size(75, 25);
            this.okButton.TabIndex = 1;
            this.okButton.Text = "OK";
            this.okButton.Click += new EventHandler(OkButtonClick);
            this.cancelButton.DialogResult = DialogResult.Cancel;
            this.cancelButton.Location = new System.Drawing.Point(392, 39);
            this.cancelButton.Name = "cancelButton";
            this.cancelButton.Size = new System.Drawing.Size(75, 25);
            this.cancelButton.TabIndex = 2;
            this.cancelButton.Text = "Cancel";
            this.cancelButton.Click += new EventHandler(CancelButtonClick);
            this.helpButton.Location = new System.Drawing.Point(392, 70);
            this.helpButton.Name = "helpButton";
            this.helpButton.Size = new System.Drawing.Size(75, 25);
            this.helpButton.TabIndex = 3;
            this.helpButton.Text = "Help";
            this.helpButton.Click += new EventHandler(HelpButtonClick);
            this.ClientSize = new System.Drawing.Size(475, 308);
            this.Controls.Add(this.helpButton);
            this.Controls.Add(this.cancelButton);
            this.Controls.Add(this.okButton);
            this.Controls.Add(this.tabControl);
            this.ActiveControl = this.okButton;
            this.FormBorderStyle = FormBorderStyle.FixedDialog;
            this.KeyPreview = true;
            this.Location = new System.Drawing.Point(0, 0);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GisControlCsSystemSetupWinForm";
            this.ShowInTaskbar = false;
            this.StartPosition = FormStartPosition.CenterScreen;
            this.Text = "Coordinate System";
            this.KeyDown += new KeyEventHandler(FormKeyDown);
            this.Leave += new EventHandler(FormLeave);
            this.tabControl.ResumeLayout(false);
            this.geographicPage.ResumeLayout(false);
            this.projectedPage.ResumeLayout(false);
            this.wktPage.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        /// <summary>
        /// KeyPreview, set in InitializeComponent, lets the form see these keys before the focused
        /// control. Escape cancels, F1 asks for help, and Return uses PerformClick. That way
        /// OkButtonClick runs and the button's DialogResult of OK is applied as well, exactly as
        /// with a mouse click.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormKeyDown(Object a, KeyEventArgs b)
        {
            if (b.KeyCode == Keys.Escape)
                CancelButtonClick(a, b);
            else if (b.KeyCode == Keys.Return)
                okButton.PerformClick();
            else if (b.KeyCode == Keys.F1)
                HelpButtonClick(a, b);
        }

        /// <summary>
        /// Attached to the form's Leave event in InitializeComponent; it has no body.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void FormLeave(Object a, EventArgs b)
        {

        }

        /// <summary>
        /// Commits the combo selections and parameter boxes into coordinateSystem. The form then
        /// closes because okButton carries DialogResult.OK.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void OkButtonClick(Object a, EventArgs b)
        {
            // Empty holder that ReadProjectionParameters fills by reference before the projected
            // Prepare call reads holder.ProjectionParameters.
            ProjectionModels.ProjectionHolder holder = default(ProjectionModels.ProjectionHolder);
            // The geographic system is built even when the edited system is projected, because the
            // projected Prepare call below needs its EPSG. The first two arguments are -1 and a
            // placeholder name.
            DRAROVEL_CSGeographicCoordinateSystem geographicCs = GisCsSystems.CSGeographicCoordinateSystemList().Prepare(-1, "not valid KEY", datumHelper.SelectedObject.EPSG, primeMeridianHelper.SelectedObject.EPSG, linearUnitHelper.SelectedObject.EPSG);
            // Only the two known kinds are rebuilt. Any other value of coordinateSystem, including
            // null after a WKT parse failure, is left as it is.
            if (coordinateSystem is DRAROVEL_CSGeographicCoordinateSystem)
                coordinateSystem = geographicCs;
            else if (coordinateSystem is DRAROVEL_CSProjectedCoordinateSystem)
            {
                // Parses every box that the selected projection uses. A box that does not parse
                // raises an exception out of this handler; ParameterTextChanged keeps OK disabled
                // while any such box is marked.
                ReadProjectionParameters(ref holder, this);

                // Combines the new geographic system, the projected units combo, the selected
                // projection and the parsed parameters into the replacement system.
                DRAROVEL_CSProjectedCoordinateSystem projectedCs = GisCsSystems.CSProjectedCoordinateSystemList().Prepare(-1, "unnamed", geographicCs.EPSG, angularUnitHelper.SelectedObject.EPSG, projectionHelper.SelectedObject.EPSG, holder.ProjectionParameters);
                coordinateSystem = projectedCs;
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void HelpButtonClick(Object a, EventArgs b)
        {
            // With no callback registered, Help and F1 are silent.
            if (helpEvent != null)
            {
                // Passes the form's Name, which InitializeComponent sets, so the handler can tell
                // which dialog asked for help; the sender is forwarded unchanged.
                helpEvent(a, new DRAROVEL_HelpEventArgs(this.Name));
            }

        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void CancelButtonClick(Object a, EventArgs b)
        {
            // Setting DialogResult on a modal form closes it, so Escape and the Cancel button end
            // the same way. coordinateSystem is not restored, so CS keeps whatever RefreshWkt or
            // WKT edits have put there.
            DialogResult = DialogResult.Cancel;
        }

        /// <summary>
        /// Shows or hides one label/box pair and positions it only when shown, with the box
        /// labelOffset pixels below its label. It returns the shown flag so callers can OR it into
        /// their row test, and hidden pairs keep their old Top.
        /// </summary>
        private static bool PlaceParameter(Label label, TextBox box, bool shown, int top, int labelOffset)
        {
            label.Visible = shown;
            box.Visible = shown;
            if (shown)
            {
                label.Top = top;
                box.Top = top + labelOffset;
            }
            return shown;
        }

        /// <summary>
        /// Re-lays out the parameter panel for the projection now selected. Only pairs whose flag
        /// is in ParametersSet stay visible, and they are packed upward row by row, so no gaps are
        /// left for hidden rows. It then loads the projection's own values into the boxes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ProjectionTextChanged(Object a, EventArgs b)
        {
            bool rowUsed;
            int top;
            DRAROVEL_CSProjAbstract projection;

            // projectionHelper stays null until the constructor assigns it, so a change raised
            // before then can only get a projection from a sender that is itself a list helper.
            // Any other sender is ignored.
            if (projectionHelper == null)
            {
                if (a is DRAROVEL_CSAbstractListHelper)
                    projection = ((DRAROVEL_CSAbstractListHelper)a).SelectedObject as DRAROVEL_CSProjAbstract;
                else
                    return;
            }
            else
            {
                projection = projectionHelper.SelectedObject as DRAROVEL_CSProjAbstract;
                // Leaves the layout alone unless the combo text exactly matches the selected
                // projection's FriendlyName, so intermediate or mismatched text never reshuffles
                // the panel.
                if (Borland.Delphi.Units.System.CompareStrings(projectionCombo.Text, projection.FriendlyName) != 0)
                    return;
            }

            // Row spacing comes from the real control heights. With the 13-pixel label and
            // 20-pixel box set in InitializeComponent, labelOffset is 15 and rowHeight is 41. For
            // a projection with only central meridian, false easting and false northing, row one
            // sits at 5 with its box at 20, row two at 46 with its boxes at 61, and top ends at
            // 87.
            int labelOffset = centralMeridianLabel.Height + 2;
            int rowHeight = centralMeridianBox.Height + labelOffset + 6;
            // Scrolls back to the origin first so the Top values assigned below are measured from
            // the unscrolled panel.
            parametersPanel.VerticalScroll.Value = 0;
            top = 5;
            DRAROVEL_CSProjParameterSet parameters = projection.ParametersSet;

            // Each block places one pair that shares a top. The non-short-circuit | makes both
            // PlaceParameter calls run, so a hidden member is still hidden, and top advances one
            // row only when at least one of the pair is shown.
            rowUsed = false;
            rowUsed = PlaceParameter(centralMeridianLabel, centralMeridianBox, (parameters & DRAROVEL_CSProjParameterSet.gppCentralMeridian) != 0, top, labelOffset) | rowUsed;
            rowUsed = PlaceParameter(latitudeOfOriginLabel, latitudeOfOriginBox, (parameters & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            rowUsed = false;
            rowUsed = PlaceParameter(falseEastingLabel, falseEastingBox, (parameters & DRAROVEL_CSProjParameterSet.gppFalseEasting) != 0, top, labelOffset) | rowUsed;
            rowUsed = PlaceParameter(falseNorthingLabel, falseNorthingBox, (parameters & DRAROVEL_CSProjParameterSet.gppFalseNorthing) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            rowUsed = false;
            rowUsed = PlaceParameter(standardParallel1Label, standardParallel1Box, (parameters & DRAROVEL_CSProjParameterSet.gppStandardParallel_1) != 0, top, labelOffset) | rowUsed;
            rowUsed = PlaceParameter(standardParallel2Label, standardParallel2Box, (parameters & DRAROVEL_CSProjParameterSet.gppStandardParallel_2) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            rowUsed = false;
            rowUsed = PlaceParameter(pseudoStandardParallel1Label, pseudoStandardParallel1Box, (parameters & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1) != 0, top, labelOffset) | rowUsed;
            rowUsed = PlaceParameter(zoneLabel, zoneBox, (parameters & DRAROVEL_CSProjParameterSet.gppZone) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            rowUsed = false;
            rowUsed = PlaceParameter(scaleFactorLabel, scaleFactorBox, (parameters & DRAROVEL_CSProjParameterSet.gppScaleFactor) != 0, top, labelOffset) | rowUsed;
            rowUsed = PlaceParameter(azimuthLabel, azimuthBox, (parameters & DRAROVEL_CSProjParameterSet.gppAzimuth) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            rowUsed = false;
            rowUsed = PlaceParameter(longitudeOfCenterLabel, longitudeOfCenterBox, (parameters & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter) != 0, top, labelOffset) | rowUsed;
            rowUsed = PlaceParameter(latitudeOfCenterLabel, latitudeOfCenterBox, (parameters & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            rowUsed = false;
            rowUsed = PlaceParameter(longitudeOfPoint1Label, longitudeOfPoint1Box, (parameters & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1) != 0, top, labelOffset) | rowUsed;
            rowUsed = PlaceParameter(latitudeOfPoint1Label, latitudeOfPoint1Box, (parameters & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            rowUsed = false;
            rowUsed = PlaceParameter(longitudeOfPoint2Label, longitudeOfPoint2Box, (parameters & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2) != 0, top, labelOffset) | rowUsed;
            rowUsed = PlaceParameter(latitudeOfPoint2Label, latitudeOfPoint2Box, (parameters & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            rowUsed = false;
            rowUsed = PlaceParameter(xScaleLabel, xScaleBox, (parameters & DRAROVEL_CSProjParameterSet.gppXScale) != 0, top, labelOffset) | rowUsed;
            rowUsed = PlaceParameter(yScaleLabel, yScaleBox, (parameters & DRAROVEL_CSProjParameterSet.gppYScale) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            // The rotation parameter has no partner, so this row holds a single pair.
            rowUsed = false;
            rowUsed = PlaceParameter(xyPlaneRotationLabel, xyPlaneRotationBox, (parameters & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation) != 0, top, labelOffset) | rowUsed;
            if (rowUsed)
                top += rowHeight;

            // No parameter flag is tested for the central parallel pair, so it is hidden for every
            // projection.
            centralParallelLabel.Visible = false;
            centralParallelBox.Visible = false;

            // The scroll range ends 5 pixels below the last row when the rows overflow the panel,
            // and at top otherwise. With the 87 from the example above, which is below the
            // 140-pixel panel, Maximum becomes 87.
            if (top + 5 > parametersPanel.Height)
            {
                parametersPanel.VerticalScroll.Minimum = 0;
                parametersPanel.VerticalScroll.Maximum = top + 5;
            }
            else
            {
                parametersPanel.VerticalScroll.Minimum = 0;
                parametersPanel.VerticalScroll.Maximum = top;
            }

            // Filling the boxes raises ParameterTextChanged, so the new projection's values are
            // validated and the OK state is recomputed.
            FillParameterBoxes(projection);
        }

        /// <summary>
        /// Shared TextChanged handler for every parameter box; whichever box changed, it rechecks
        /// all the boxes the selected projection uses. Each validator returns true on error and
        /// colours its own box, and OK ends enabled only if none failed.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ParameterTextChanged(Object a, EventArgs b)
        {
            bool hasError = false;
            DRAROVEL_CSProjAbstract projection = projectionHelper.SelectedObject as DRAROVEL_CSProjAbstract;

            // The validator is the left operand of ||, so it always runs and recolours its box
            // even after an earlier box has failed.
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppCentralMeridian) != 0)
                hasError = ValidateLongitude(centralMeridianBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin) != 0)
                hasError = ValidateLatitude(latitudeOfOriginBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting) != 0)
                hasError = ValidateFloat(falseEastingBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseNorthing) != 0)
                hasError = ValidateFloat(falseNorthingBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_1) != 0)
                hasError = ValidateLatitude(standardParallel1Box) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_2) != 0)
                hasError = ValidateLatitude(standardParallel2Box) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1) != 0)
                hasError = ValidateLatitude(pseudoStandardParallel1Box) || hasError;
            // Zone is checked as an integer, matching the StrToInt call in
            // ReadProjectionParameters and the integer written by FillParameterBoxes.
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppZone) != 0)
                hasError = ValidateInteger(zoneBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppScaleFactor) != 0)
                hasError = ValidateFloat(scaleFactorBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter) != 0)
                hasError = ValidateLongitude(longitudeOfCenterBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter) != 0)
                hasError = ValidateLatitude(latitudeOfCenterBox) || hasError;
            // Azimuth and XY plane rotation are checked as angles, not latitudes or longitudes.
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppAzimuth) != 0)
                hasError = ValidateAngle(azimuthBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1) != 0)
                hasError = ValidateLongitude(longitudeOfPoint1Box) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1) != 0)
                hasError = ValidateLatitude(latitudeOfPoint1Box) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2) != 0)
                hasError = ValidateLongitude(longitudeOfPoint2Box) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2) != 0)
                hasError = ValidateLatitude(latitudeOfPoint2Box) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppXScale) != 0)
                hasError = ValidateFloat(xScaleBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppYScale) != 0)
                hasError = ValidateFloat(yScaleBox) || hasError;
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation) != 0)
                hasError = ValidateAngle(xyPlaneRotationBox) || hasError;

            // A parameter that fails but is hidden for this projection is never checked here, so
            // it cannot block OK.
            okButton.Enabled = !hasError;
        }

        /// <summary>
        /// Rebuilds coordinateSystem from the combos and parameter boxes, like OkButtonClick, and
        /// then shows its WKT in the pretty or the full form.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void RefreshWkt()
        {
            App.CoordinateSystems.CoordinateSystemHolder holder = default(App.CoordinateSystems.CoordinateSystemHolder);
            // Passes the current system's WKT as the second Prepare argument, where OkButtonClick
            // passes a placeholder. It is read through CS before coordinateSystem is replaced.
            DRAROVEL_CSGeographicCoordinateSystem geographicCs = GisCsSystems.CSGeographicCoordinateSystemList().Prepare(-1, CS.WKT, datumHelper.SelectedObject.EPSG, primeMeridianHelper.SelectedObject.EPSG, linearUnitHelper.SelectedObject.EPSG);
            if (coordinateSystem is DRAROVEL_CSGeographicCoordinateSystem)
                coordinateSystem = geographicCs;
            else if (coordinateSystem is DRAROVEL_CSProjectedCoordinateSystem)
            {
                // Same parsing as ReadProjectionParameters, but into a CoordinateSystemHolder; an
                // unparsable visible box raises out of this method.
                ReadCsProjParameters(ref holder, this);

                // CS here is still the projected system being replaced, because only the
                // geographic branch has reassigned coordinateSystem so far.
                DRAROVEL_CSProjectedCoordinateSystem projectedCs = GisCsSystems.CSProjectedCoordinateSystemList().Prepare(-1, CS.WKT, geographicCs.EPSG, angularUnitHelper.SelectedObject.EPSG, projectionHelper.SelectedObject.EPSG, holder.CsProjParameters);
                coordinateSystem = projectedCs;
            }

            // The pretty form is shown without wrapping and with both scroll bars so its line
            // structure stays intact; the full form wraps with a vertical bar only.
            if (prettyWktCheck.Checked)
            {
                wktBox.ScrollBars = ScrollBars.Both;
                wktBox.WordWrap = false;
                // Assigning Text raises WktTextChanged, which reparses this text into
                // coordinateSystem and resyncs the combos and boxes from it.
                wktBox.Text = CS.PrettyWKT;
            }
            else
            {
                wktBox.ScrollBars = ScrollBars.Vertical;
                wktBox.WordWrap = true;
                wktBox.Text = CS.FullWKT;
            }
        }

        /// <summary>
        /// Raised for every write to the read-only WKT box, whether from RefreshWkt, PrettyWktClick
        /// or ImportButtonClick. The box text becomes the source of coordinateSystem.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void WktTextChanged(Object a, EventArgs b)
        {
            // A null result marks the text as unparsable; coordinateSystem stays null until valid
            // text arrives.
            coordinateSystem = DRAROVEL_CSFactory.ByWKT(wktBox.Text);
            if (coordinateSystem != null)
            {
                // Pushes the parsed system into the combos and, for a projected system, into the
                // parameter boxes.
                SyncListSelections();
                wktBox.ForeColor = Color.Black;
                prettyWktCheck.Enabled = true;
                okButton.Enabled = true;
            }
            else
            {
                // Red text flags the failure, OK is disabled, and the pretty toggle is disabled
                // because there is no system whose WKT it could show.
                wktBox.ForeColor = Color.Red;
                prettyWktCheck.Enabled = false;
                okButton.Enabled = false;
            }
        }

        /// <summary>
        /// Loads a WKT file into the box and reparses it. Cancelling the open dialog leaves
        /// everything unchanged.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ImportButtonClick(Object a, EventArgs b)
        {
            if (openDialog.ShowDialog() == DialogResult.OK)
            {
                Borland.Vcl.TStringList lines = new Borland.Vcl.TStringList();
                try
                {
                    // If loading throws, the finally block still frees the list, and the exception
                    // leaves the handler before the box or coordinateSystem changes.
                    lines.LoadFromFile(openDialog.FileName);
                    // This write already raises WktTextChanged, which parses and syncs once.
                    wktBox.Text = lines.Text;
                }
                finally
                {
                    // FreeObject takes an object by reference, so the list passes through an
                    // object local and is read back with as.
                    object freed = lines;
                    GisDefs.FreeObject(ref freed);
                    lines = freed as Borland.Vcl.TStringList;
                }

                // Parses and syncs a second time with the same text. A null result reaches
                // SyncListSelections, which then selects nothing because neither type test
                // matches.
                coordinateSystem = DRAROVEL_CSFactory.ByWKT(wktBox.Text);
                SyncListSelections();
            }
        }

        /// <summary>
        /// Saves the box text to the chosen file; the save dialog's OverwritePrompt asks before
        /// replacing an existing file.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private void ExportButtonClick(Object a, EventArgs b)
        {
            if (saveDialog.ShowDialog() == DialogResult.OK)
            {
                Borland.Vcl.TStringList lines = new Borland.Vcl.TStringList();
                try
                {
                    // Writes the text exactly as displayed, so the file holds the pretty or the
                    // full WKT according to prettyWktCheck.
                    lines.Text = wktBox.Text;
                    lines.SaveToFile(saveDialog.FileName);
                }
                finally
                {
                    object
                    freed = lines;
                    GisDefs.FreeObject(ref freed);
                    lines = freed as Borland.Vcl.TStringList;
                }
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        private void PrettyWktClick(Object a, EventArgs b)
        {
            // Same display switch as the end of RefreshWkt but without rebuilding the system. The
            // null check covers a CS left null by unparsable text, and the new text again goes
            // through WktTextChanged.
            if (CS != null)
                if (prettyWktCheck.Checked)
                {
                    wktBox.ScrollBars = ScrollBars.Both;
                    wktBox.WordWrap = false;
                    wktBox.Text = CS.PrettyWKT;
                }
                else
                {
                    wktBox.ScrollBars = ScrollBars.Vertical;
                    wktBox.WordWrap = true;
                    wktBox.Text = CS.FullWKT;
                }
        }

        /// <summary>
        /// Moves coordinateSystem's component EPSG codes into the helpers so the combos show the
        /// system. A value of neither kind, or null, changes nothing.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void SyncListSelections()
        {
            DRAROVEL_CSGeographicCoordinateSystem geogcs;
            if (CS is DRAROVEL_CSGeographicCoordinateSystem)
            {
                geogcs = (DRAROVEL_CSGeographicCoordinateSystem)CS;
                datumHelper.SelectByEpsg(geogcs.Datum.EPSG);
                primeMeridianHelper.SelectByEpsg(geogcs.PrimeMeridian.EPSG);
                linearUnitHelper.SelectByEpsg(geogcs.Units.EPSG);
            }
            else if (CS is DRAROVEL_CSProjectedCoordinateSystem)
            {
                DRAROVEL_CSProjectedCoordinateSystem prjcs = (DRAROVEL_CSProjectedCoordinateSystem)CS;
                // A projected system's datum, prime meridian and geographic units come from its
                // embedded geographic system.
                geogcs = prjcs.Geocs;
                datumHelper.SelectByEpsg(geogcs.Datum.EPSG);
                primeMeridianHelper.SelectByEpsg(geogcs.PrimeMeridian.EPSG);
                linearUnitHelper.SelectByEpsg(geogcs.Units.EPSG);

                angularUnitHelper.SelectByEpsg(prjcs.Units.EPSG);
                projectionHelper.SelectByEpsg(prjcs.Projection.EPSG);
                // Loads the stored projection's parameter values into the boxes, which revalidates
                // them through ParameterTextChanged.
                FillParameterBoxes(prjcs.Projection);
            }
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void RebuildTabs()
        {
            // Clearing first keeps the Geodetic, Projected, Advanced order on every call.
            // Projected is added only for a projected system, so a geographic one shows two tabs.
            tabControl.Controls.Clear();
            tabControl.Controls.Add(geographicPage);
            if (CS is DRAROVEL_CSProjectedCoordinateSystem)
                tabControl.Controls.Add(projectedPage);
            tabControl.Controls.Add(wktPage);

            // Syncs after the tabs exist so the combos reflect the new system before RefreshWkt
            // rebuilds it from them.
            SyncListSelections();
        }

        /// <summary>
        /// Writes a projection's values into the boxes whose flags it has. Other boxes keep their
        /// previous or default text. Each write can raise ParameterTextChanged through the handlers
        /// attached in the constructor.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        internal void FillParameterBoxes(/* [In] */ DRAROVEL_CSProjAbstract a)
        {
            // Longitudes, latitudes and angles are formatted with the GisDefs routines whose
            // parsing counterparts the validators and Read methods use, and plain numbers with
            // DotFloatToStr.
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppCentralMeridian) != 0)
                centralMeridianBox.Text = GisDefs.GisLongitudeToStr(a.CentralMeridian);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin) != 0)
                latitudeOfOriginBox.Text = GisDefs.GisLatitudeToStr(a.LatitudeOfOrigin);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting) != 0)
                falseEastingBox.Text = GisDefs.DotFloatToStr(a.FalseEasting);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseNorthing) != 0)
                falseNorthingBox.Text = GisDefs.DotFloatToStr(a.FalseNorthing);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_1) != 0)
                standardParallel1Box.Text = GisDefs.GisLatitudeToStr(a.StandardParallel_1);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_2) != 0)
                standardParallel2Box.Text = GisDefs.GisLatitudeToStr(a.StandardParallel_2);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1) != 0)
                pseudoStandardParallel1Box.Text = GisDefs.GisLatitudeToStr(a.PseudoStandardParallel_1);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppZone) != 0)
            {
                // Zone is an integer, written in the plain form StrToInt reads back in
                // ValidateInteger and ReadProjectionParameters.
                int zone = a.Zone;
                string zoneText = Convert.ToString(zone);

                zoneBox.Text = zoneText;
            }
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppScaleFactor) != 0)
                scaleFactorBox.Text = GisDefs.DotFloatToStr(a.ScaleFactor);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter) != 0)
                longitudeOfCenterBox.Text = GisDefs.GisLongitudeToStr(a.LongitudeOfCenter);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter) != 0)
                latitudeOfCenterBox.Text = GisDefs.GisLatitudeToStr(a.LatitudeOfCenter);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppAzimuth) != 0)
                azimuthBox.Text = GisDefs.GisAngleToStr(a.Azimuth);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1) != 0)
                longitudeOfPoint1Box.Text = GisDefs.GisLongitudeToStr(a.LongitudeOfPoint_1);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1) != 0)
                latitudeOfPoint1Box.Text = GisDefs.GisLatitudeToStr(a.LatitudeOfPoint_1);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2) != 0)
                longitudeOfPoint2Box.Text = GisDefs.GisLongitudeToStr(a.LongitudeOfPoint_2);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2) != 0)
                latitudeOfPoint2Box.Text = GisDefs.GisLatitudeToStr(a.LatitudeOfPoint_2);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppXScale) != 0)
                xScaleBox.Text = GisDefs.DotFloatToStr(a.XScale);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppYScale) != 0)
                yScaleBox.Text = GisDefs.DotFloatToStr(a.YScale);
            if ((a.ParametersSet & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation) != 0)
                xyPlaneRotationBox.Text = GisDefs.GisAngleToStr(a.XYPlaneRotation);
        }

        /// <summary>
        /// Frees the five list helpers on every call, whatever the value of Disposing. Each goes
        /// through an object local because FreeObject takes a reference, and its field is
        /// reassigned from what FreeObject leaves there.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        protected override void Dispose(bool Disposing)
        {
            object freed;
            freed = datumHelper;
            GisDefs.FreeObject(ref freed);
            datumHelper = freed as DRAROVEL_CSAbstractListHelper;

            freed = primeMeridianHelper;
            GisDefs.FreeObject(ref freed);
            primeMeridianHelper = freed as DRAROVEL_CSAbstractListHelper;

            freed = linearUnitHelper;
            GisDefs.FreeObject(ref freed);
            linearUnitHelper = freed as DRAROVEL_CSAbstractListHelper;

            freed = angularUnitHelper;
            GisDefs.FreeObject(ref freed);
            angularUnitHelper = freed as DRAROVEL_CSAbstractListHelper;

            freed = projectionHelper;
            GisDefs.FreeObject(ref freed);
            projectionHelper = freed as DRAROVEL_CSAbstractListHelper;

            // The designer container is disposed only on the explicit disposing path.
            if (Disposing && components != null)
                components.Dispose();

            base.Dispose(Disposing);
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DRAROVEL_ControlCSSystemSetup()
        {
            // InitializeComponent must come first because every statement below writes to controls
            // it creates; its design-time captions are then replaced by resource strings.
            InitializeComponent();

            this.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_DLG;
            okButton.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_OK;
            cancelButton.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_CANCEL;
            helpButton.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_BTN_HELP;
            geographicPage.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_GEOGCS;
            projectedPage.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_PROJCS;
            wktPage.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_PROJCS_WKT;
            datumLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_DATUM;
            primeMeridianLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_PRIME_MERIDIAN;
            geographicUnitsLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_UNIT;
            projectionLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_PROJECTION;
            projectedUnitsLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_UNIT;
            centralMeridianLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_CENTRAL_MERIDIAN;
            latitudeOfOriginLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_LATITUDE_OF_ORIGIN;
            falseEastingLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_FALSE_EASTING;
            falseNorthingLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_FALSE_NOTHING;
            standardParallel1Label.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_STANDARD_PARELLEL_1;
            standardParallel2Label.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_STANDARD_PARALLEL_2;
            pseudoStandardParallel1Label.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_PSEUDO_STANDARD_PARALLEL_1;
            zoneLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_ZONE;
            scaleFactorLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_SCALE_FACTOR;
            longitudeOfCenterLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_LONGITUDE_OF_CENTER;
            latitudeOfCenterLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_LATITUDE_OF_CENTER;
            azimuthLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_AZIMUTH;
            longitudeOfPoint1Label.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_LONGITUDE_OF_POINT_1;
            latitudeOfPoint1Label.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_LATITUDE_OF_POINT_1;
            longitudeOfPoint2Label.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_LONGITUDE_OF_POINT_2;
            latitudeOfPoint2Label.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_LATITUDE_OF_POINT_2;
            xScaleLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_X_SCALE;
            yScaleLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_Y_SCALE;
            xyPlaneRotationLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_XY_PLANE_ROATATION;
            centralParallelLabel.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_CENTRAL_PARALLEL;
            importButton.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_IMPORT;
            exportButton.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_EXPORT;
            prettyWktCheck.Text = LorlaRel.NDK.Units.GisResource.GIS_RS_CSSETUP_PRETTY_WKT;

            // The dialog always opens on the Geodetic tab.
            tabControl.SelectedTab = geographicPage;

            // ProjectionTextChanged is already attached, so a projection combo change raised while
            // these helpers are built arrives with projectionHelper still null and takes the
            // sender branch there.
            datumHelper = new DRAROVEL_CSAbstractListHelper(datumCombo, LorlaRel.NDK.Units.GisCsBase.CSDatumList());
            primeMeridianHelper = new DRAROVEL_CSAbstractListHelper(primeMeridianCombo, LorlaRel.NDK.Units.GisCsBase.CSPrimeMeridianList());
            linearUnitHelper = new DRAROVEL_CSAbstractListHelper(geographicUnitsCombo, LorlaRel.NDK.Units.GisCsBase.CSUnitsList());
            // Both unit helpers read CSUnitsList; they differ only in which Show flag is cleared,
            // the geographic one clearing ShowUnitsLinear and the projected one ShowUnitsAngular.
            linearUnitHelper.ShowUnitsLinear = false;
            angularUnitHelper = new DRAROVEL_CSAbstractListHelper(projectedUnitsCombo, LorlaRel.NDK.Units.GisCsBase.CSUnitsList());
            angularUnitHelper.ShowUnitsAngular = false;

            projectionHelper = new DRAROVEL_CSAbstractListHelper(projectionCombo, GisCsProjections.CSProjList());
            // Sets the two Show flags for the projection list.
            projectionHelper.ShowProjRevertible = true;
            projectionHelper.ShowProjStandard = true;

            // Starting values used until FillParameterBoxes writes a projection's values: 0.0 for
            // angles, offsets and scales, 1.0 for scale factor, 90 for azimuth and 0 for zone.
            centralMeridianBox.Text = "0.0";
            latitudeOfOriginBox.Text = "0.0";
            falseEastingBox.Text = "0.0";
            falseNorthingBox.Text = "0.0";
            standardParallel1Box.Text = "0.0";
            standardParallel2Box.Text = "0.0";
            pseudoStandardParallel1Box.Text = "0.0";
            zoneBox.Text = "0";
            scaleFactorBox.Text = "1.0";
            longitudeOfCenterBox.Text = "0.0";
            latitudeOfCenterBox.Text = "0.0";
            azimuthBox.Text = "90";
            longitudeOfPoint1Box.Text = "0.0";
            latitudeOfPoint1Box.Text = "0.0";
            longitudeOfPoint2Box.Text = "0.0";
            latitudeOfPoint2Box.Text = "0.0";
            xScaleBox.Text = "0.0";
            yScaleBox.Text = "0.0";
            xyPlaneRotationBox.Text = "0.0";
            centralParallelBox.Text = "0.0";

            // Attached only after the defaults above, so setting them does not run validation. All
            // boxes, central parallel included, share one handler that rechecks every used box at
            // once.
            this.centralMeridianBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.latitudeOfOriginBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.falseEastingBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.falseNorthingBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.standardParallel1Box.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.standardParallel2Box.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.pseudoStandardParallel1Box.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.zoneBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.scaleFactorBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.longitudeOfCenterBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.latitudeOfCenterBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.azimuthBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.longitudeOfPoint1Box.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.latitudeOfPoint1Box.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.longitudeOfPoint2Box.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.latitudeOfPoint2Box.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.xScaleBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.yScaleBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.xyPlaneRotationBox.TextChanged += new EventHandler(this.ParameterTextChanged);
            this.centralParallelBox.TextChanged += new EventHandler(this.ParameterTextChanged);
        }

        #endregion

        #region PublicDeclarations

        /// <summary>
        /// The order matters: coordinateSystem must be set before RebuildTabs and RefreshWkt read
        /// it through CS. RefreshWkt then runs after RebuildTabs has synced the combos, because it
        /// rebuilds the system from their selections.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult Execute( /* [In] */ DRAROVEL_CSCoordinateSystem _cs, /* [In] */ DRAROVEL_HelpEvent _onhelp)
        {
            helpEvent = _onhelp;
            helpButton.Visible = helpEvent != null;

            coordinateSystem = _cs;
            RebuildTabs();
            RefreshWkt();

            // Blocks until the form closes. CS then holds the current system, whether the result
            // is OK or Cancel.
            return ShowDialog();
        }

        [MethodImpl(MethodImplOptions.NoInlining)]
        public DialogResult Execute( /* [In] */ DRAROVEL_CSCoordinateSystem _cs)
        {
            // Same as the two-argument form with no help handler, so the Help button is hidden.
            return Execute(_cs, null);
        }

        /// <summary>
        /// Read-only view of coordinateSystem and hidden from the property browser; callers read
        /// the edited system here after Execute returns.
        /// </summary>
        [Browsable(false)]
        public DRAROVEL_CSCoordinateSystem CS
        {
            [MethodImpl(MethodImplOptions.NoInlining)]
            get
            {
                return coordinateSystem;
            }
        }

        #endregion

        #region StaticDeclarations

        [MethodImpl(MethodImplOptions.NoInlining)]
        static DRAROVEL_ControlCSSystemSetup()
        {
            // Forces the static initializer of GisControlCsSystemSetupWinForm to run before this
            // class is first used.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(LorlaRel.NDK.Units.GisControlCsSystemSetupWinForm).TypeHandle);
        }

        /// <summary>
        /// Collects the projection parameters from the form's boxes into the holder. The projection
        /// is looked up again by EPSG in CSProjList rather than taken from the helper. Every field
        /// starts as NaN, and Zone as 0, so unused parameters read as unset; then only the boxes
        /// flagged in ParametersSet are parsed. Parse errors propagate to the caller.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadProjectionParameters(/* [In] */ ref ProjectionModels.ProjectionHolder a, /* [In] */ DRAROVEL_ControlCSSystemSetup b)
        {
            DRAROVEL_CSProjAbstract projection = LorlaRel.NDK.Units.GisCsProjections.CSProjList().ByEPSG(b.projectionHelper.SelectedObject.EPSG);

            a.ProjectionParameters.CentralMeridian = double.NaN;
            a.ProjectionParameters.LatitudeOfOrigin = double.NaN;
            a.ProjectionParameters.FalseEasting = double.NaN;
            a.ProjectionParameters.FalseNorthing = double.NaN;
            a.ProjectionParameters.StandardParallel_1 = double.NaN;
            a.ProjectionParameters.StandardParallel_2 = double.NaN;
            a.ProjectionParameters.PseudoStandardParallel_1 = double.NaN;
            a.ProjectionParameters.Zone = 0;
            a.ProjectionParameters.ScaleFactor = double.NaN;
            a.ProjectionParameters.LongitudeOfCenter = double.NaN;
            a.ProjectionParameters.LatitudeOfCenter = double.NaN;
            a.ProjectionParameters.Azimuth = double.NaN;
            a.ProjectionParameters.LongitudeOfPoint_1 = double.NaN;
            a.ProjectionParameters.LatitudeOfPoint_1 = double.NaN;
            a.ProjectionParameters.LongitudeOfPoint_2 = double.NaN;
            a.ProjectionParameters.LatitudeOfPoint_2 = double.NaN;
            a.ProjectionParameters.XScale = double.NaN;
            a.ProjectionParameters.YScale = double.NaN;
            a.ProjectionParameters.XYPlaneRotation = double.NaN;

            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppCentralMeridian) != 0)
                a.ProjectionParameters.CentralMeridian = LorlaRel.NDK.Units.GisDefs.GisStrToLongitude(b.centralMeridianBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin) != 0)
                a.ProjectionParameters.LatitudeOfOrigin = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.latitudeOfOriginBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting) != 0)
                a.ProjectionParameters.FalseEasting = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.falseEastingBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseNorthing) != 0)
                a.ProjectionParameters.FalseNorthing = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.falseNorthingBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_1) != 0)
                a.ProjectionParameters.StandardParallel_1 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.standardParallel1Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_2) != 0)
                a.ProjectionParameters.StandardParallel_2 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.standardParallel2Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1) != 0)
                a.ProjectionParameters.PseudoStandardParallel_1 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.pseudoStandardParallel1Box.Text);
            // Zone uses StrToInt, so the same text that fails ValidateInteger raises here.
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppZone) != 0)
                a.ProjectionParameters.Zone = Borland.Vcl.Units.SysUtils.StrToInt(b.zoneBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppScaleFactor) != 0)
                a.ProjectionParameters.ScaleFactor = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.scaleFactorBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter) != 0)
                a.ProjectionParameters.LongitudeOfCenter = LorlaRel.NDK.Units.GisDefs.GisStrToLongitude(b.longitudeOfCenterBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter) != 0)
                a.ProjectionParameters.LatitudeOfCenter = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.latitudeOfCenterBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppAzimuth) != 0)
                a.ProjectionParameters.Azimuth = LorlaRel.NDK.Units.GisDefs.GisStrToAngle(b.azimuthBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1) != 0)
                a.ProjectionParameters.LongitudeOfPoint_1 = LorlaRel.NDK.Units.GisDefs.GisStrToLongitude(b.longitudeOfPoint1Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1) != 0)
                a.ProjectionParameters.LatitudeOfPoint_1 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.latitudeOfPoint1Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2) != 0)
                a.ProjectionParameters.LongitudeOfPoint_2 = LorlaRel.NDK.Units.GisDefs.GisStrToLongitude(b.longitudeOfPoint2Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2) != 0)
                a.ProjectionParameters.LatitudeOfPoint_2 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.latitudeOfPoint2Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppXScale) != 0)
                a.ProjectionParameters.XScale = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.xScaleBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppYScale) != 0)
                a.ProjectionParameters.YScale = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.yScaleBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation) != 0)
                a.ProjectionParameters.XYPlaneRotation = LorlaRel.NDK.Units.GisDefs.GisStrToAngle(b.xyPlaneRotationBox.Text);
        }

        /// <summary>
        /// Returns true when the text fails to parse as a longitude, which is the reverse of an
        /// IsValid test, and paints that box red. On success it restores the window colour and
        /// discards the parsed value. Any exception from the parser counts as invalid.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateLongitude( /* [In] */ TextBox a)
        {
            bool result;
            try
            {
                LorlaRel.NDK.Units.GisDefs.GisStrToLongitude(a.Text);
                a.BackColor = SystemColors.Window;
                result = false;
            }
            catch (Exception
                error)
            {
                object
                exceptionObject = error;
                // The exception is published through ExceptionObject only while the handler runs
                // and is cleared before returning.
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                a.BackColor = Color.Red;
                result = true;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }


            return result;
        }

        /// <summary>
        /// Same pattern as ValidateLongitude with GisStrToLatitude; it serves the
        /// latitude-of-origin, standard parallel, pseudo standard parallel, latitude-of-center and
        /// point-latitude boxes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateLatitude( /* [In] */ TextBox a)
        {
            bool result;
            try
            {
                LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(a.Text);
                a.BackColor = SystemColors.Window;
                result = false;
            }
            catch (Exception
                error)
            {
                object
                exceptionObject = error;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                a.BackColor = Color.Red;
                result = true;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }


            return result;
        }

        /// <summary>
        /// Same pattern with GisStrToAngle, used for azimuth and XY plane rotation.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateAngle( /* [In] */ TextBox a)
        {
            bool result;
            try
            {
                LorlaRel.NDK.Units.GisDefs.GisStrToAngle(a.Text);
                a.BackColor = SystemColors.Window;
                result = false;
            }
            catch (Exception
                error)
            {
                object
                exceptionObject = error;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                a.BackColor = Color.Red;
                result = true;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }


            return result;
        }

        /// <summary>
        /// Same pattern with DotStrToFloat, used for the false easting, false northing, scale
        /// factor and X and Y scale boxes.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateFloat( /* [In] */ TextBox a)
        {
            bool result;
            try
            {
                LorlaRel.NDK.Units.GisDefs.DotStrToFloat(a.Text);
                a.BackColor = SystemColors.Window;
                result = false;
            }
            catch (Exception
                error)
            {
                object
                exceptionObject = error;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                a.BackColor = Color.Red;
                result = true;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }


            return result;
        }

        /// <summary>
        /// Same pattern with StrToInt, used only for the zone box.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static bool ValidateInteger( /* [In] */ TextBox a)
        {
            bool result;
            try
            {
                Borland.Vcl.Units.SysUtils.StrToInt(a.Text);
                a.BackColor = SystemColors.Window;
                result = false;
            }
            catch (Exception
                error)
            {
                object
                exceptionObject = error;
                Borland.Delphi.Units.System.ExceptionObject = exceptionObject;
                a.BackColor = Color.Red;
                result = true;
                Borland.Delphi.Units.System.ExceptionObject = null;
            }


            return result;
        }

        /// <summary>
        /// Same steps as ReadProjectionParameters but fills a CoordinateSystemHolder's
        /// CsProjParameters, which RefreshWkt passes to the projected Prepare call. Unused fields
        /// are NaN, Zone is 0, and parse errors propagate.
        /// </summary>
        [MethodImpl(MethodImplOptions.NoInlining)]
        private static void ReadCsProjParameters( /* [In] */ ref App.CoordinateSystems.CoordinateSystemHolder a, /* [In] */ DRAROVEL_ControlCSSystemSetup b)
        {
            DRAROVEL_CSProjAbstract projection = LorlaRel.NDK.Units.GisCsProjections.CSProjList().ByEPSG(b.projectionHelper.SelectedObject.EPSG);

            a.CsProjParameters.CentralMeridian = double.NaN;
            a.CsProjParameters.LatitudeOfOrigin = double.NaN;
            a.CsProjParameters.FalseEasting = double.NaN;
            a.CsProjParameters.FalseNorthing = double.NaN;
            a.CsProjParameters.StandardParallel_1 = double.NaN;
            a.CsProjParameters.StandardParallel_2 = double.NaN;
            a.CsProjParameters.PseudoStandardParallel_1 = double.NaN;
            a.CsProjParameters.Zone = 0;
            a.CsProjParameters.ScaleFactor = double.NaN;
            a.CsProjParameters.LongitudeOfCenter = double.NaN;
            a.CsProjParameters.LatitudeOfCenter = double.NaN;
            a.CsProjParameters.Azimuth = double.NaN;
            a.CsProjParameters.LongitudeOfPoint_1 = double.NaN;
            a.CsProjParameters.LatitudeOfPoint_1 = double.NaN;
            a.CsProjParameters.LongitudeOfPoint_2 = double.NaN;
            a.CsProjParameters.LatitudeOfPoint_2 = double.NaN;
            a.CsProjParameters.XScale = double.NaN;
            a.CsProjParameters.YScale = double.NaN;
            a.CsProjParameters.XYPlaneRotation = double.NaN;

            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppCentralMeridian) != 0)
                a.CsProjParameters.CentralMeridian = LorlaRel.NDK.Units.GisDefs.GisStrToLongitude(b.centralMeridianBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfOrigin) != 0)
                a.CsProjParameters.LatitudeOfOrigin = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.latitudeOfOriginBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseEasting) != 0)
                a.CsProjParameters.FalseEasting = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.falseEastingBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppFalseNorthing) != 0)
                a.CsProjParameters.FalseNorthing = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.falseNorthingBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_1) != 0)
                a.CsProjParameters.StandardParallel_1 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.standardParallel1Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppStandardParallel_2) != 0)
                a.CsProjParameters.StandardParallel_2 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.standardParallel2Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppPseudoStandardParallel_1) != 0)
                a.CsProjParameters.PseudoStandardParallel_1 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.pseudoStandardParallel1Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppZone) != 0)
                a.CsProjParameters.Zone = Borland.Vcl.Units.SysUtils.StrToInt(b.zoneBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppScaleFactor) != 0)
                a.CsProjParameters.ScaleFactor = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.scaleFactorBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfCenter) != 0)
                a.CsProjParameters.LongitudeOfCenter = LorlaRel.NDK.Units.GisDefs.GisStrToLongitude(b.longitudeOfCenterBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfCenter) != 0)
                a.CsProjParameters.LatitudeOfCenter = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.latitudeOfCenterBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppAzimuth) != 0)
                a.CsProjParameters.Azimuth = LorlaRel.NDK.Units.GisDefs.GisStrToAngle(b.azimuthBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_1) != 0)
                a.CsProjParameters.LongitudeOfPoint_1 = LorlaRel.NDK.Units.GisDefs.GisStrToLongitude(b.longitudeOfPoint1Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_1) != 0)
                a.CsProjParameters.LatitudeOfPoint_1 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.latitudeOfPoint1Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLongitudeOfPoint_2) != 0)
                a.CsProjParameters.LongitudeOfPoint_2 = LorlaRel.NDK.Units.GisDefs.GisStrToLongitude(b.longitudeOfPoint2Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppLatitudeOfPoint_2) != 0)
                a.CsProjParameters.LatitudeOfPoint_2 = LorlaRel.NDK.Units.GisDefs.GisStrToLatitude(b.latitudeOfPoint2Box.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppXScale) != 0)
                a.CsProjParameters.XScale = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.xScaleBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppYScale) != 0)
                a.CsProjParameters.YScale = LorlaRel.NDK.Units.GisDefs.DotStrToFloat(b.yScaleBox.Text);
            if ((projection.ParametersSet & DRAROVEL_CSProjParameterSet.gppXYPlaneRotation) != 0)
                a.CsProjParameters.XYPlaneRotation = LorlaRel.NDK.Units.GisDefs.GisStrToAngle(b.xyPlaneRotationBox.Text);
        }

        #endregion StaticDeclarations
    }
}
